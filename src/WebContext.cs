using System.Windows;
using System.Windows.Controls;

namespace OA.SL.RIA.StoredProc
{
    /// <summary>
    /// Typed access to the RIA Services application context. It adds no members beyond Current.
    /// </summary>
    public sealed class WebContext : System.ServiceModel.DomainServices.Client.ApplicationServices.WebContextBase
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="WebContext"/> class.
        /// </summary>
        public WebContext()
        {
        }

        /// <summary>
        /// Gets the current instance of the <see cref="WebContext"/> object.
        /// </summary>
        public static new WebContext Current
        {
            get
            {
                // The explicit cast throws if the registered context is not a WebContext. A null
                // context yields null.
                return ((WebContext)(System.ServiceModel.DomainServices.Client.ApplicationServices.WebContextBase.Current));
            }
        }

    }
}
