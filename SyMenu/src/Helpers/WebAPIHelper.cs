using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace SyMenu.Libraries.Helpers
{
    /// <summary>
    /// Calls to the maker's web API of the app suites (sign-in, suite definitions, packages). Its
    /// address is the setting SyMenuWebAPIUrl, ConfigurationHelper.UrlWebSiteAPI by default.
    /// </summary>
    public static class WebAPIHelper
    {
        /// <summary>
        /// The description a remote suite publishes at its URL, as JSON: {"name": .., "description": ..}.
        /// </summary>
        [DataContract]
        public class RemoteSuiteInfo
        {
            [DataMember] public string name { get; set; }
            [DataMember] public string description { get; set; }
        }

        /// <summary>
        /// The answer of the sign-in calls: {"result": SyMenuLoginResultEnum code, "token": ..}.
        /// </summary>
        [DataContract]
        public class LoginResult
        {
            [DataMember] public int result { get; set; }
            [DataMember] public string token { get; set; }
        }

        /// <summary>
        /// Address of an API call, e.g. "captcha" gives "https://www.appsite.example/api/captcha".
        /// </summary>
        public static string GetAPIUrl(string call)
        {
            return global::SyMenu.Properties.Settings.Default.SyMenuWebAPIUrl.TrimEnd('/') + "/" + call;
        }

        /// <summary>
        /// Reads the suite description published at url; an address given as "www..." is taken as
        /// https. Network and format errors are thrown.
        /// </summary>
        public static RemoteSuiteInfo GetRemoteSuiteInfo(string url)
        {
            if (url.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
            {
                url = "https://" + url;
            }
            byte[] json = Call(url, null, out _);
            return FromJson<RemoteSuiteInfo>(json);
        }

        /// <summary>
        /// GET (form null) or POST of form fields to url, with the user's token when there is one;
        /// returns the body and the response headers. HTTP errors are thrown as WebException.
        /// </summary>
        public static byte[] Call(string url, NameValueCollection form, out WebHeaderCollection headers)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = ProxyHelper.GetProxy(url);
            request.Timeout = 60000;
            request.UserAgent = ConfigurationHelper.AppTitle + "/" + ConfigurationHelper.AssemblyVersionShort;
            if (ConfigurationHelper.UserTokenExists)
            {
                request.Headers["X-Token"] = ConfigurationHelper.UserToken;
            }

            if (form != null)
            {
                StringBuilder body = new StringBuilder();
                foreach (string key in form.AllKeys)
                {
                    if (body.Length > 0) body.Append('&');
                    body.Append(Uri.EscapeDataString(key)).Append('=').Append(Uri.EscapeDataString(form[key] ?? string.Empty));
                }
                byte[] data = Encoding.UTF8.GetBytes(body.ToString());
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream result = new MemoryStream())
            {
                stream.CopyTo(result);
                headers = response.Headers;
                return result.ToArray();
            }
        }

        /// <summary>
        /// Downloads url into the file targetFile.
        /// </summary>
        public static void DownloadFile(string url, string targetFile)
        {
            File.WriteAllBytes(targetFile, Call(url, null, out _));
        }

        public static T FromJson<T>(byte[] json)
        {
            using (MemoryStream stream = new MemoryStream(json))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
        }
    }
}
