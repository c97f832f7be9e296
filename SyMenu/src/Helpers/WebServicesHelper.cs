/*
 * Wraps one shared SOAP client of the SyMenu web service, routed through the system proxy, for the
 * version check and the two update downloads. The static constructor builds the client and sets
 * its proxy once, and RefreshProxy repeats that step on demand. Each call sends the same XML,
 * which names the running version, the user's GUID and the current culture.
 */
namespace SyMenu.Libraries.Helpers
{
    using SyMenu.Libraries.Entities;
    using System;
    using System.Globalization;
    using System.Net;

    public static class WebServicesHelper
    {
        private static SyMenu.WebServiceSyMenu.SyMenu _WebService;
        /// <summary>
        /// Address of the proxy in use, lowercased; it stays empty until a proxy is found for the
        /// service address.
        /// </summary>
        private static string _ProxyUri;
        static WebServicesHelper()
        {
            _WebService = null;
            _ProxyUri = string.Empty;
            _WebService = new SyMenu.WebServiceSyMenu.SyMenu();
            GetProxy();
        }
        private static void GetProxy()
        {
            // Any failure here is swallowed, leaving the client with the proxy it had before.
            try
            {
                IWebProxy systemWebProxy = System.Net.WebRequest.GetSystemWebProxy();
                if (systemWebProxy != null)
                {
                    Uri destination = new Uri(_WebService.Url);
                    if (!systemWebProxy.IsBypassed(destination))
                    {
                        _ProxyUri = systemWebProxy.GetProxy(destination).ToString().ToLower();
                        ProxySettings item = ConfigurationHelper.ProxySettingsList.Find(delegate(ProxySettings currProxy)
                        {
                            return _ProxyUri.IndexOf(currProxy.ProxyUrl.ToLower()) > -1;
                        });
                        if (item != null)
                        {
                            systemWebProxy.Credentials = new NetworkCredential(item.UserName, item.Password);
                        }
                        else
                        {
                            // Without a saved entry, the current Windows logon is offered to the
                            // proxy.
                            systemWebProxy.Credentials = CredentialCache.DefaultCredentials;
                        }
                        _WebService.Proxy = systemWebProxy;
                    }
                }
            }
            catch
            {
            }
        }
        public static string GetProxyAddress()
        {
            return _ProxyUri;
        }
        public static void RefreshProxy()
        {
            GetProxy();
        }
        public static string GetAvailableVersionFromWeb()
        {
            return _WebService.CheckVersion(PrepareXml());
        }
        public static byte[] GetDownloadUpdater()
        {
            return _WebService.GetUpdater(PrepareXml());
        }
        public static byte[] GetDownloadNewVersion()
        {
            return _WebService.GetNewVersion(PrepareXml());
        }
        private static string PrepareXml()
        {
            string str2 = string.Format("<symenu version=\"{0}\"><license guid=\"{1}\"/><lang culture=\"{2}\"/></symenu>", ConfigurationHelper.AssemblyVersionShort, ConfigurationHelper.UserGuid, ConfigurationHelper.CurrentLanguage.Culture);
            return str2;
        }
    }
}
