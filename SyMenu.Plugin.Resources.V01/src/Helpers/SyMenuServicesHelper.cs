using System.Net;

namespace SyMenu.Plugin.Resources.V01.Helpers
{
    public static class SyMenuServicesHelper
    {
        /// <summary>
        /// Assigned by the host; GetProxy has no null check, so calling it before this is set
        /// throws NullReferenceException.
        /// </summary>
        public static GetSyMenuProxyDelegate _GetSyMenuProxyDelegate;
        public delegate IWebProxy GetSyMenuProxyDelegate(string urlToCall);

        /// <summary>
        /// Return current system proxy
        /// </summary>
        /// <param name="urlToCall">Url to call</param>
        public static IWebProxy GetProxy(string urlToCall)
        {
            // The URL is passed through so the host can pick a proxy for each destination.
            return _GetSyMenuProxyDelegate.Invoke(urlToCall);
        }
    }
}
