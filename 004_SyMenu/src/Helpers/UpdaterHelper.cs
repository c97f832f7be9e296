namespace SyMenu.Libraries.Helpers
{
    using System;
    using SyMenu;
    using System.IO;

    public static class UpdaterHelper
    {
        public static string UpdateVersion()
        {
            string str = string.Empty;
            byte[] updaterBuffer = null;
            try
            {
                updaterBuffer = WebServicesHelper.GetDownloadUpdater();
            }
            catch
            {
                throw new Exception(LangHelper.WebServicesHelper_msg_ConnectionUnavailable);
            }
            byte[] newVersionBuffer = null;
            try
            {
                newVersionBuffer = WebServicesHelper.GetDownloadNewVersion();
            }
            catch
            {
                throw new Exception(LangHelper.WebServicesHelper_msg_ConnectionUnavailable);
            }
            try
            {
                str = ConfigurationHelper.RelativePathResolveSyMenuBase(ConfigurationHelper.UpdateFolder);
                if (System.IO.Directory.Exists(str))
                {
                    System.IO.Directory.Delete(str, true);
                }
                System.IO.Directory.CreateDirectory(str);
                using (System.IO.FileStream fileStream = new System.IO.FileStream(System.IO.Path.Combine(str, "SyMenu.Updater.exe"), System.IO.FileMode.Create))
                {
                    CompressionHelper.PutByteArrayIntoStream(fileStream, updaterBuffer);
                    fileStream.Close();
                }
                CompressionHelper.UnzipFileToFolder(newVersionBuffer, str);
            }
            catch
            {
                throw new Exception(LangHelper.FormUpdater_error);
            }
            return str;
        }
    }
}
