// Replacement for WCF RIA Services' client entity sets (System.ServiceModel.DomainServices.Client): the
// container of a context's sets, each set merging loaded entities by identity and keeping its changes.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    [Flags]
    public enum EntitySetOperations
    {
        None = 0,
        Add = 1,
        Edit = 2,
        Remove = 4,
        All = Add | Edit | Remove,
    }

    public abstract class EntityContainer
    {
        readonly Dictionary<Type, EntitySet> entitySets = new Dictionary<Type, EntitySet>();

        internal IEnumerable<EntitySet> EntitySets => entitySets.Values;

        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity
        {
            return (EntitySet<TEntity>)entitySets[typeof(TEntity)];
        }

        /// <summary>
        /// supportedOperations is ignored here, so Add and Remove work on every set, whereas in WCF
        /// RIA Services a set throws on an operation it was not created to support.
        /// </summary>
        protected void CreateEntitySet<TEntity>(EntitySetOperations supportedOperations) where TEntity : Entity
        {
            entitySets.Add(typeof(TEntity), new EntitySet<TEntity>());
        }
    }

    public abstract class EntitySet
    {
        internal abstract IEnumerable<Entity> Changes { get; }

        internal abstract void AcceptChanges();
    }

    /// <summary>
    /// Unlike the real EntitySet, this one does not implement INotifyCollectionChanged, so a list
    /// bound to it does not refresh on Add, Remove or a load.
    /// </summary>
    public sealed class EntitySet<TEntity> : EntitySet, IEnumerable<TEntity> where TEntity : Entity
    {
        readonly List<TEntity> entities = new List<TEntity>();
        readonly List<TEntity> removed = new List<TEntity>();

        public void Add(TEntity entity)
        {
            entity.EntityState = EntityState.New;
            entities.Add(entity);
        }

        public void Remove(TEntity entity)
        {
            entities.Remove(entity);
            if (entity.EntityState == EntityState.New)
            {
                entity.EntityState = EntityState.Detached;
            }
            else
            {
                entity.EntityState = EntityState.Deleted;
                removed.Add(entity);
            }
        }

        /// <summary>A loaded entity whose identity the set already holds gives way to the instance held.</summary>
        internal TEntity Merge(TEntity loaded)
        {
            var held = entities.FirstOrDefault(e => e.EntityState != EntityState.New && Equals(e.GetIdentity(), loaded.GetIdentity()));
            if (held != null)
            {
                return held;
            }
            loaded.EntityState = EntityState.Unmodified;
            entities.Add(loaded);
            return loaded;
        }

        internal override IEnumerable<Entity> Changes =>
            entities.Where(e => e.EntityState == EntityState.New || e.EntityState == EntityState.Modified).Concat(removed);

        internal override void AcceptChanges()
        {
            removed.ForEach(e => e.EntityState = EntityState.Detached);
            removed.Clear();
            foreach (var entity in entities)
            {
                entity.EntityState = EntityState.Unmodified;
                entity.Original = null;
            }
        }

        public IEnumerator<TEntity> GetEnumerator() => entities.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
