using SyMenu.Libraries.Helpers;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace SyMenu.Helpers
{
    /// <summary>
    /// Reads the title and the favicon of a web page, through the proxy that applies to the
    /// address.
    /// </summary>
    public static class WebPageDownloaderHelper
    {
        /// <summary>
        /// The text of the page's &lt;title&gt;, decoded and trimmed; empty when the page has none
        /// or cannot be read.
        /// </summary>
        public static string DownloadTitle(string url)
        {
            try
            {
                Match match = Regex.Match(DownloadPage(url), @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (match.Success)
                {
                    return Regex.Replace(WebUtility.HtmlDecode(match.Groups[1].Value), @"\s+", " ").Trim();
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Saves the page's icon (the &lt;link rel="icon"&gt; of the page, else /favicon.ico of the
        /// site) into a temporary file named after the host, .ico or .png after its content, and
        /// returns its path; null when there is no icon.
        /// </summary>
        public static string DownloadFavicon(string url)
        {
            Uri pageUri = new Uri(url);
            Uri iconUri = new Uri(pageUri, "/favicon.ico");
            try
            {
                Match link = Regex.Match(DownloadPage(url), @"<link[^>]+rel\s*=\s*[""'](?:shortcut )?icon[""'][^>]*>", RegexOptions.IgnoreCase);
                Match href = Regex.Match(link.Value, @"href\s*=\s*[""']([^""']+)[""']", RegexOptions.IgnoreCase);
                if (href.Success)
                {
                    iconUri = new Uri(pageUri, WebUtility.HtmlDecode(href.Groups[1].Value));
                }
            }
            catch
            {
            }

            try
            {
                byte[] icon;
                using (WebClient client = NewWebClient(iconUri.AbsoluteUri))
                {
                    icon = client.DownloadData(iconUri);
                }
                if (icon == null || icon.Length < 4)
                {
                    return null;
                }

                // PNG files start with 0x89 'P' 'N' 'G'; anything else is taken as an icon file.
                bool isPng = icon[0] == 0x89 && icon[1] == 'P' && icon[2] == 'N' && icon[3] == 'G';
                string tempFile = Path.Combine(Path.GetTempPath(), pageUri.Host + (isPng ? ".png" : ".ico"));
                File.WriteAllBytes(tempFile, icon);
                return tempFile;
            }
            catch
            {
                return null;
            }
        }

        private static string DownloadPage(string url)
        {
            using (WebClient client = NewWebClient(url))
            {
                return client.DownloadString(url);
            }
        }

        private static WebClient NewWebClient(string url)
        {
            WebClient client = new WebClient { Encoding = Encoding.UTF8 };
            client.Proxy = ProxyHelper.GetProxy(url);
            client.Headers[HttpRequestHeader.UserAgent] = "SyMenu";
            return client;
        }
    }
}
