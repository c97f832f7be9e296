/*
 * Holds two file lookups that never throw. One gives the folder of a path after its SyMenu-base
 * alias is resolved. The other gives a file's version and description.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using SyMenu.Libraries.Helpers;

using File = System.IO.File;
using Path = System.IO.Path;

namespace SyMenu.Helpers
{
    public class FilesFolderHelper
    {
        public static string GetFolderFromFile(string filePath)
        {
            string res = string.Empty;
            // A null or empty path returns an empty string straight away, before any resolution.
            if (string.IsNullOrEmpty(filePath))
                return res;
            filePath = filePath.Trim();
            
            // Check alias (@) also
            filePath = ConfigurationHelper.RelativePathResolveSyMenuBase(filePath);

            try
            {
                // An invalid path makes FileInfo throw; the catch below then leaves res empty.
                FileInfo fi = new FileInfo(filePath);
                res = fi.Directory.FullName;
            }
            catch { }

            return res;
        }

        public static Tuple<string, string> GetFileVersion(string fullPath)
        {
            // Empty input yields (null, null). A missing or unreadable file instead yields two
            // empty strings.
            if (string.IsNullOrEmpty(fullPath))
                return new Tuple<string, string>(null, null);

            var fi = new FileInfo(fullPath);
            var fileVersion = string.Empty;
            var fileDesc = string.Empty;

            if (fi.Exists)
            {
                try
                {
                    FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(fi.FullName);
                    // Either field can be null when the file has no version resource.
                    fileVersion = fileVersionInfo.FileVersion;
                    fileDesc = fileVersionInfo.FileDescription;
                }
                catch
                {
                }
            }
            return new Tuple<string, string>(fileVersion,fileDesc);
        }
    }
}
