/*
 * Resolves the system proxy for a URL, attaches credentials from the configured proxy list or the
 * user's default credentials, and caches the proxy address for GetProxyAddress. GetProxy returns
 * null when the URL bypasses the proxy, when no address results, or on any exception.
 */
using System;
using System.Net;
using SyMenu.Libraries.Entities;

namespace SyMenu.Libraries.Helpers
{
    public static class ProxyHelper
    {
        private static string _ProxyUri;

        /// <summary>
        /// Restituisce il proxy rispetto all'ambiente di rete attuale
        /// </summary>
        /// <returns></returns>
        public static IWebProxy GetProxy(string urlToCall)
        {

            try
            {
                var proxy = WebRequest.GetSystemWebProxy();
                if (proxy != null)
                {

                    var uri = new Uri(urlToCall);


                    if (!proxy.IsBypassed(uri))
                    {
                        // Lower-casing here pairs with the lower-cased ProxyUrl below so that the
                        // match ignores case.
                        _ProxyUri = proxy.GetProxy(uri)?.ToString().ToLower();

                        if (string.IsNullOrWhiteSpace(_ProxyUri))
                        {
                            _ProxyUri = string.Empty;
                        }
                        else
                        {

                            // Substring match: an entry whose ProxyUrl appears anywhere inside the
                            // resolved address counts, so a host-only entry matches an address
                            // that also has a scheme and port.
                            var detailProxy = ConfigurationHelper.ProxySettingsList.Find(
                                currProxy => _ProxyUri.IndexOf(currProxy.ProxyUrl.ToLower()) > -1);

                            if (detailProxy != null)
                            {
                                proxy.Credentials = new NetworkCredential(detailProxy.UserName, detailProxy.Password);
                            }
                            else
                            {
                                // With no configured entry, the credentials of the logged-on user
                                // are sent.
                                proxy.Credentials = CredentialCache.DefaultCredentials;
                            }


                            return proxy;
                        }
                    }

                }
                else   //No proxy selecetd
                    _ProxyUri = string.Empty;


            }
            catch
            {
               
            }


            return null;
        }




        public static string GetProxyAddress()
        {
            // The cache stays null after a bypassed URL or an exception, so each later call probes
            // again until a value is stored.
            if (_ProxyUri == null)
                GetProxy("https://www.menu-launcher.example");

            return _ProxyUri;
        }
    }
}
