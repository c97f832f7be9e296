/*
 * Downloads the updater program and the new version package from the web service and lays them out
 * in the update folder under the SyMenu base path, returning that folder. Both downloads finish
 * before the disk is touched, so a failed download leaves any earlier update folder as it was.
 */
namespace SyMenu.Libraries.Helpers
{
    using System;
    using SyMenu;
    using System.IO;

    public static class UpdaterHelper
    {
        public static string UpdateVersion()
        {
            string updateFolder = string.Empty;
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
                // The folder is deleted with its contents and recreated, so files from an earlier
                // update never mix with the new ones.
                updateFolder = ConfigurationHelper.RelativePathResolveSyMenuBase(ConfigurationHelper.UpdateFolder);
                if (System.IO.Directory.Exists(updateFolder))
                {
                    System.IO.Directory.Delete(updateFolder, true);
                }
                System.IO.Directory.CreateDirectory(updateFolder);
                using (System.IO.FileStream fileStream = new System.IO.FileStream(System.IO.Path.Combine(updateFolder, "SyMenu.Updater.exe"), System.IO.FileMode.Create))
                {
                    CompressionHelper.PutByteArrayIntoStream(fileStream, updaterBuffer);
                    fileStream.Close();
                }
                // The package is extracted into the same folder, next to SyMenu.Updater.exe.
                CompressionHelper.UnzipFileToFolder(newVersionBuffer, updateFolder);
            }
            catch
            {
                // Any disk or extraction error, even after a partial write, is reported with the
                // single updater error text.
                throw new Exception(LangHelper.FormUpdater_error);
            }
            return updateFolder;
        }
    }
}
