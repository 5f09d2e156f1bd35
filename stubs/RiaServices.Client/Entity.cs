// Replacement for WCF RIA Services' client entities (System.ServiceModel.DomainServices.Client): change
// tracking with original values, and validation of a value against its property's attributes.
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;

namespace System.ServiceModel.DomainServices.Client
{
    internal enum EntityState
    {
        Detached,
        Unmodified,
        Modified,
        New,
        Deleted,
    }

    [DataContract(Namespace = "DomainServices")]
    public abstract class Entity : INotifyPropertyChanged
    {
        /// <summary>Set while the serializer or a submit's answer writes the members: no tracking, no validation.</summary>
        bool loading;

        internal EntityState EntityState;

        /// <summary>The values as loaded, taken at the first change of an unmodified entity.</summary>
        internal Entity Original;

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract object GetIdentity();

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaiseDataMemberChanging(string propertyName)
        {
            if (!loading && EntityState == EntityState.Unmodified)
            {
                Original = (Entity)MemberwiseClone();
                EntityState = EntityState.Modified;
            }
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        protected void ValidateProperty(string propertyName, object value)
        {
            if (!loading)
            {
                Validator.ValidateProperty(value, new ValidationContext(this) { MemberName = propertyName });
            }
        }

        /// <summary>Takes the data members of the server's copy, such as an inserted row's generated key.</summary>
        internal void ApplyState(Entity source)
        {
            loading = true;
            foreach (var property in GetType().GetProperties().Where(p => p.IsDefined(typeof(DataMemberAttribute), true)))
            {
                property.SetValue(this, property.GetValue(source));
            }
            loading = false;
        }

        [OnDeserializing]
        void OnDeserializing(StreamingContext context) => loading = true;

        [OnDeserialized]
        void OnDeserialized(StreamingContext context) => loading = false;
    }

    [DataContract(Namespace = "DomainServices")]
    public abstract class ComplexObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>A complex object outside an entity has no change tracking: nothing to record.</summary>
        protected void RaiseDataMemberChanging(string propertyName)
        {
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void ValidateProperty(string propertyName, object value)
        {
            Validator.ValidateProperty(value, new ValidationContext(this) { MemberName = propertyName });
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RoundtripOriginalAttribute : Attribute
    {
    }
}
