/*
 * Asks the web service for the latest published version and compares it with the running short
 * version. The result always comes back in a VersionChecker rather than as an exception. The
 * checker starts out as up to date, and only a strictly higher web number marks it outdated.
 * Errors only fill ErrorInOnLineCheck.
 */
namespace SyMenu.Libraries.Helpers
{
    using SyMenu.Libraries.Entities.Entities;
    using System;
    using System.Globalization;
    using System.Net;

    public static class VersionCheckerHelper
    {
        public static VersionChecker CheckRunningVersion()
        {
            VersionChecker checker = new VersionChecker(true, LangHelper.FormUpdater_versionNotAvailable, ConfigurationHelper.AssemblyVersionShort);
            try
            {
                // A fixed "." separator makes the parse independent of the user's culture, where
                // "6.02" could otherwise fail or read as another number.
                NumberFormatInfo provider = new NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";
                checker.AvailableVersionOnWeb = WebServicesHelper.GetAvailableVersionFromWeb();
                double webVersion = Convert.ToDouble(checker.AvailableVersionOnWeb, provider);
                double runningVersion = Convert.ToDouble(checker.RunningVersion, provider);
                // With web "6.02" and running "6.01", 6.02 > 6.01, so IsVersionUpdated turns
                // false; equal values keep it true.
                if (webVersion > runningVersion)
                {
                    checker.IsVersionUpdated = false;
                }
                checker.IsOnlineCheckSucceded = true;
            }
            catch (WebException wex)
            {
                if (wex.Response == null)
                {
                    checker.ErrorInOnLineCheck = LangHelper.FormUpdater_erroInOnlineCheck;
                }
                else
                {
                    // An HTTP 407 answer means the proxy wants credentials, which gets its own
                    // message; other answers get the generic one.
                    if ((wex.Response as HttpWebResponse).StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    {
                        checker.ErrorInOnLineCheck = LangHelper.FormUpdater_proxyAuthenticationRequired;
                    }
                    else
                    {
                        checker.ErrorInOnLineCheck = LangHelper.FormUpdater_erroInOnlineCheck;
                    }
                }
            }
            catch
            {
                checker.ErrorInOnLineCheck = LangHelper.FormUpdater_erroInOnlineCheck;
            }
            return checker;
        }
    }
}
