// Replacement for WCF RIA Services' domain clients and wire types (System.ServiceModel.DomainServices.Client,
// System.ServiceModel.Web): each operation of the contract goes to the service over HTTP, its body and answer
// in DataContractSerializer XML, a failure answered as a DomainServiceFault.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel.Web;
using System.Threading.Tasks;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class DomainClient
    {
        /// <summary>Runs the named operation of the service with its parameter, if any, and answers its result.</summary>
        protected internal abstract Task<object> Invoke(string operationName, object parameter);
    }

    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        /// <summary>The AppContext setting that holds the page address, given by the host of the application.</summary>
        const string PageAddressSetting = "PageAddress";

        static readonly HttpClient Http = new HttpClient();

        /// <summary>The entity types of the contract's queries, which a change set carries.</summary>
        static readonly Type[] KnownTypes = typeof(TContract).GetMethods().Select(m => m.ReturnType)
            .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(QueryResult<>))
            .Select(t => t.GetGenericArguments()[0]).Distinct().ToArray();

        readonly Uri serviceUri;

        public WebDomainClient(Uri serviceUri)
        {
            this.serviceUri = serviceUri;
        }

        /// <summary>A relative service address is resolved against the page address.</summary>
        public Uri ServiceUri =>
            serviceUri.IsAbsoluteUri ? serviceUri : new Uri(new Uri((string)AppContext.GetData(PageAddressSetting)), serviceUri);

        /// <summary>The result's type is the return type of the contract's End method.</summary>
        protected internal override async Task<object> Invoke(string operationName, object parameter)
        {
            var contract = typeof(TContract);
            var method = contract.GetMethod("Begin" + operationName).IsDefined(typeof(WebGetAttribute)) ? HttpMethod.Get : HttpMethod.Post;
            var request = new HttpRequestMessage(method, ServiceUri + "/" + operationName);
            if (parameter != null)
            {
                var body = new MemoryStream();
                new DataContractSerializer(parameter.GetType(), KnownTypes).WriteObject(body, parameter);
                request.Content = new ByteArrayContent(body.ToArray());
            }
            using var response = await Http.SendAsync(request);
            var answer = await response.Content.ReadAsStreamAsync();
            if (!response.IsSuccessStatusCode)
            {
                var fault = (DomainServiceFault)new DataContractSerializer(typeof(DomainServiceFault)).ReadObject(answer);
                throw new DomainOperationException(fault.ErrorMessage);
            }
            return new DataContractSerializer(contract.GetMethod("End" + operationName).ReturnType, KnownTypes).ReadObject(answer);
        }
    }

    public sealed class DomainOperationException : Exception
    {
        public DomainOperationException(string message) : base(message)
        {
        }
    }

    [DataContract(Name = "QueryResultOf{0}", Namespace = "DomainServices")]
    public sealed class QueryResult<T>
    {
        [DataMember]
        public IEnumerable<T> RootResults { get; set; }
    }

    public enum EntityOperationType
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
        public Entity Entity { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public EntityOperationType Operation { get; set; }

        [DataMember]
        public Entity OriginalEntity { get; set; }
    }

    [DataContract(Namespace = "DomainServices")]
    public sealed class DomainServiceFault
    {
        [DataMember]
        public string ErrorMessage { get; set; }
    }
}

namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    public class WebContextBase
    {
        public WebContextBase()
        {
            Current = this;
        }

        /// <summary>The context that the application made.</summary>
        public static WebContextBase Current { get; private set; }
    }
}

namespace System.ServiceModel.Web
{
    /// <summary>Marks a query that goes out as an HTTP GET.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class WebGetAttribute : Attribute
    {
    }
}
