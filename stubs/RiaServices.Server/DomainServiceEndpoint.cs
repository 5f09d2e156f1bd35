// Replacement for the hosting part of WCF RIA Services: an ASP.NET Core endpoint that runs a domain service
// type's queries, invokes and submitted change sets at PATH/OPERATION, in DataContractSerializer XML.
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;

namespace System.ServiceModel.DomainServices.Server
{
    public static class DomainServiceEndpoint
    {
        /// <summary>
        /// A query (a method returning IQueryable) answers a QueryResult, an invoke its value, SubmitChanges
        /// the change set's entries; an error answers status 500 with a DomainServiceFault.
        /// </summary>
        public static IEndpointConventionBuilder MapDomainService<TService>(this IEndpointRouteBuilder endpoints, string path)
            where TService : DomainService
        {
            var knownTypes = typeof(TService).GetMethods().Select(m => m.ReturnType).Where(IsQuery)
                .Select(t => t.GetGenericArguments()[0]).Distinct().ToArray();
            return endpoints.MapMethods(path + "/{operation}", new[] { "GET", "POST" }, async (HttpContext http, string operation) =>
            {
                var request = new MemoryStream();
                await http.Request.Body.CopyToAsync(request);
                request.Position = 0;
                var response = new MemoryStream();
                try
                {
                    var answer = Answer(ActivatorUtilities.CreateInstance<TService>(http.RequestServices), operation, request, knownTypes);
                    new DataContractSerializer(answer.GetType(), knownTypes).WriteObject(response, answer);
                }
                catch (Exception exception)
                {
                    response.SetLength(0);
                    http.Response.StatusCode = StatusCodes.Status500InternalServerError;
                    var error = exception is TargetInvocationException ? exception.InnerException : exception;
                    new DataContractSerializer(typeof(DomainServiceFault)).WriteObject(response, new DomainServiceFault { ErrorMessage = error.Message });
                }
                http.Response.ContentType = "application/xml";
                await http.Response.Body.WriteAsync(response.ToArray());
            });
        }

        static bool IsQuery(Type type) => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IQueryable<>);

        static object Answer(DomainService service, string operation, Stream request, Type[] knownTypes)
        {
            if (operation == "SubmitChanges")
            {
                var entries = (ChangeSetEntry[])new DataContractSerializer(typeof(ChangeSetEntry[]), knownTypes).ReadObject(request);
                service.Submit(new ChangeSet(entries));
                return entries;
            }
            var method = service.GetType().GetMethod(operation);
            // Invokes the method with no arguments, so a query or invoke that declares parameters
            // throws here, whereas WCF RIA Services reads the parameters from the request and
            // passes them on.
            var result = method.Invoke(service, null);
            return IsQuery(method.ReturnType)
                ? Activator.CreateInstance(typeof(QueryResult<>).MakeGenericType(method.ReturnType.GetGenericArguments()), result)
                : result;
        }
    }
}
