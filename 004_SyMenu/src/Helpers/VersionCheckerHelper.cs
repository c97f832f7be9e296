namespace SyMenu.Libraries.Helpers
{
    using SyMenu.Libraries.Entities.Entities;
    using System;
    using System.Globalization;
    using System.Net;

    public static class VersionCheckerHelper
    {
        public static VersionChecker IsRunningVersionUpToDate()
        {
            VersionChecker checker = new VersionChecker(true, LangHelper.FormUpdater_versionNotAvailable, ConfigurationHelper.AssemblyVersionShort);
            try
            {
                NumberFormatInfo provider = new NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";
                checker.AvailableVersionOnWeb = WebServicesHelper.GetAvailableVersionFromWeb();
                double num = Convert.ToDouble(checker.AvailableVersionOnWeb, provider);
                double num2 = Convert.ToDouble(checker.RunningVersion, provider);
                if (num > num2)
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
