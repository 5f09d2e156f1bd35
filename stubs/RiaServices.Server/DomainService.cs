// Replacement for the server side of WCF RIA Services (System.ServiceModel.DomainServices.Server): the domain
// service base that runs a submitted change set through its insert, update and delete methods, and the wire
// types that the client replacement reads under the same data contract names.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace System.ServiceModel.DomainServices.Server
{
    public abstract class DomainService
    {
        protected ChangeSet ChangeSet { get; private set; }

        /// <summary>Calls Insert, Update or Delete followed by the entity's type name for each entry, then persists.</summary>
        public virtual bool Submit(ChangeSet changeSet)
        {
            ChangeSet = changeSet;
            foreach (var entry in changeSet.ChangeSetEntries)
            {
                GetType().GetMethod(entry.Operation.ToString() + entry.Entity.GetType().Name).Invoke(this, new[] { entry.Entity });
            }
            return PersistChangeSet();
        }

        protected virtual bool PersistChangeSet() => true;
    }

    public sealed class ChangeSet
    {
        public ChangeSet(IEnumerable<ChangeSetEntry> changeSetEntries)
        {
            ChangeSetEntries = changeSetEntries.ToList();
        }

        public IEnumerable<ChangeSetEntry> ChangeSetEntries { get; }

        /// <summary>The entity's values as the client loaded them.</summary>
        public TEntity GetOriginal<TEntity>(TEntity clientEntity) where TEntity : class
        {
            return (TEntity)ChangeSetEntries.Single(e => e.Entity == clientEntity).OriginalEntity;
        }
    }

    public enum DomainOperation
    {
        None,
        Insert,
        Update,
        Delete,
    }

    [DataContract(Namespace = "DomainServices")]
    public sealed class ChangeSetEntry
    {
        [DataMember]
        public object Entity { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public DomainOperation Operation { get; set; }

        [DataMember]
        public object OriginalEntity { get; set; }
    }

    [DataContract(Name = "QueryResultOf{0}", Namespace = "DomainServices")]
    public sealed class QueryResult<T>
    {
        public QueryResult(IEnumerable<T> rootResults)
        {
            RootResults = rootResults.ToArray();
        }

        [DataMember]
        public T[] RootResults { get; set; }
    }

    [DataContract(Namespace = "DomainServices")]
    public sealed class DomainServiceFault
    {
        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
