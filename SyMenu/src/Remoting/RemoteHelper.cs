/*
 * Builds a lowercase channel name from the application folder, so installs in different folders
 * get different names.
 */
using SyMenu.Helpers;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Remoting
{
    public class RemoteHelper
    {
        public static string GetChannelName()
        {
            string channelName = string.Empty;
            try
            {
                string basePath = ConfigurationHelper.AppFolder;
                // "C:\Tools\SyMenu" gives "symenu_ctoolssymenu"; any failure leaves an empty
                // string.
                basePath = basePath.Replace("\\", string.Empty).Replace(":", string.Empty);
                channelName = string.Format("symenu_{0}", basePath);
            }
            catch { }
            return channelName.ToLower();
        }
    }
}
