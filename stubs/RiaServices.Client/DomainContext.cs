// Replacement for WCF RIA Services' DomainContext and its operations (System.ServiceModel.DomainServices.Client):
// loads, invokes and submits run on the domain client and complete on the caller's synchronization context.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class DomainContext
    {
        readonly DomainClient domainClient;
        EntityContainer entityContainer;

        protected DomainContext(DomainClient domainClient)
        {
            this.domainClient = domainClient;
        }

        public EntityContainer EntityContainer => entityContainer ??= CreateEntityContainer();

        protected abstract EntityContainer CreateEntityContainer();

        /// <summary>Validates the parameters against the validation attributes of the method's parameters.</summary>
        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters)
        {
            var methodParameters = GetType().GetMethods().Where(m => m.Name == methodName).SelectMany(m => m.GetParameters());
            foreach (var parameter in methodParameters.Where(p => parameters != null && parameters.ContainsKey(p.Name)))
            {
                var context = new ValidationContext(this) { MemberName = parameter.Name };
                Validator.ValidateValue(parameters[parameter.Name], context, parameter.GetCustomAttributes(typeof(ValidationAttribute), true).Cast<ValidationAttribute>());
            }
        }

        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable)
            where TEntity : Entity
        {
            return new EntityQuery<TEntity>(queryName);
        }

        /// <summary>Entities fills when the load ends, each loaded entity merged into its entity set by identity.</summary>
        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity
        {
            var operation = new LoadOperation<TEntity>();
            var entitySet = EntityContainer.GetEntitySet<TEntity>();
            return Start(operation, query.QueryName, null, result =>
            {
                foreach (var entity in ((QueryResult<TEntity>)result).RootResults)
                {
                    operation.entities.Add(entitySet.Merge(entity));
                }
            });
        }

        /// <summary>The operation is an InvokeOperation&lt;returnType&gt;.</summary>
        public InvokeOperation InvokeOperation(string operationName, Type returnType, IDictionary<string, object> parameters,
            bool hasSideEffects, Action<InvokeOperation> callback, object userState)
        {
            var operation = (InvokeOperation)Activator.CreateInstance(typeof(InvokeOperation<>).MakeGenericType(returnType), true);
            operation.UserState = userState;
            operation.callback = callback == null ? null : o => callback((InvokeOperation)o);
            return Start(operation, operationName, null, result => operation.Value = result);
        }

        public InvokeOperation<TValue> InvokeOperation<TValue>(string operationName, Type returnType, IDictionary<string, object> parameters,
            bool hasSideEffects, Action<InvokeOperation<TValue>> callback, object userState)
        {
            return (InvokeOperation<TValue>)InvokeOperation(operationName, returnType, parameters, hasSideEffects,
                callback == null ? null : o => callback((InvokeOperation<TValue>)o), userState);
        }

        /// <summary>
        /// Sends the added, modified and removed entities, with their original values, to the service's
        /// SubmitChanges; on success takes the server's values back and counts every entity as unchanged.
        /// </summary>
        public SubmitOperation SubmitChanges()
        {
            var changes = EntityContainer.EntitySets.SelectMany(s => s.Changes).ToList();
            var entries = changes.Select((entity, id) => new ChangeSetEntry
            {
                Id = id,
                Entity = entity,
                OriginalEntity = entity.Original,
                Operation = entity.EntityState == EntityState.New ? EntityOperationType.Insert
                    : entity.EntityState == EntityState.Deleted ? EntityOperationType.Delete : EntityOperationType.Update,
            }).ToArray();
            return Start(new SubmitOperation(), "SubmitChanges", entries, result =>
            {
                foreach (var entry in (IEnumerable<ChangeSetEntry>)result)
                {
                    changes[entry.Id].ApplyState(entry.Entity);
                }
                foreach (var entitySet in EntityContainer.EntitySets)
                {
                    entitySet.AcceptChanges();
                }
            });
        }

        /// <summary>Runs the call off this thread; its end is posted to this thread's synchronization context.</summary>
        TOperation Start<TOperation>(TOperation operation, string operationName, object parameter, Action<object> onResult)
            where TOperation : OperationBase
        {
            var context = SynchronizationContext.Current ?? new SynchronizationContext();
            Task.Run(() => domainClient.Invoke(operationName, parameter))
                .ContinueWith(call => context.Post(_ => operation.Complete(call, onResult), null));
            return operation;
        }
    }

    public sealed class EntityQuery<TEntity> where TEntity : Entity
    {
        internal EntityQuery(string queryName)
        {
            QueryName = queryName;
        }

        public string QueryName { get; }
    }

    public abstract class OperationBase
    {
        bool errorHandled;
        internal Action<OperationBase> callback;

        public event EventHandler Completed;

        public Exception Error { get; private set; }

        public object UserState { get; internal set; }

        public void MarkErrorAsHandled() => errorHandled = true;

        /// <summary>
        /// Ends the operation: its result or Error, then Completed and the callback. An error that neither
        /// marks handled is thrown here, on the synchronization context, where the application sees it.
        /// </summary>
        internal void Complete(Task<object> call, Action<object> onResult)
        {
            Error = call.Exception?.GetBaseException();
            if (Error == null)
            {
                onResult(call.Result);
            }
            Completed?.Invoke(this, EventArgs.Empty);
            callback?.Invoke(this);
            if (Error != null && !errorHandled)
            {
                ExceptionDispatchInfo.Throw(Error);
            }
        }
    }

    public sealed class LoadOperation<TEntity> : OperationBase where TEntity : Entity
    {
        internal readonly ObservableCollection<TEntity> entities = new ObservableCollection<TEntity>();

        internal LoadOperation()
        {
        }

        /// <summary>A live collection: bound before the load ends, it fills when the load ends.</summary>
        public IEnumerable<TEntity> Entities => entities;
    }

    public abstract class InvokeOperation : OperationBase
    {
        public object Value { get; internal set; }
    }

    public sealed class InvokeOperation<TValue> : InvokeOperation
    {
        internal InvokeOperation()
        {
        }

        public new TValue Value => (TValue)base.Value;
    }

    public sealed class SubmitOperation : OperationBase
    {
    }
}
