/*
 * Resolves configured folder paths into real paths and caches them in static fields. Each folder
 * getter resolves its suggested path on the first call that yields a non-empty result, after which
 * later suggestions are ignored. The temp folder falls back to the system temp path and accepts a
 * new value only if that directory exists. Resolution handles surrounding quotes, paths relative
 * to the application's startup folder, a caret prefix, the virtual drive and environment
 * variables, in that order.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SyMenu.Libraries.Helpers
{
    public static class ConfigFolderHelper
    {
        private static string _ConfigurationFolderPath;
        private static string _ProgramsFolderPath;
        private static string _LogFolderPath;
        private static string _IconsFolderPath;
        private static string _TempFolderPath;

        private static string VirtualDrive
        {
            get { return "#:\\"; } // settings and program references may use the #: virtual drive, which stands for the root of the drive the application runs from
        }

        /// <summary>
        /// Once cached, the value is returned regardless of suggestedPath; a null or empty result
        /// is not cached and is resolved again on the next call.
        /// </summary>
        public static string GetConfigFolder(string suggestedPath)
        {
            if (string.IsNullOrEmpty(_ConfigurationFolderPath))
            {
                // initialize locations
                _ConfigurationFolderPath = RelativePathResolve(suggestedPath);
            }
            return _ConfigurationFolderPath;
        }

        public static string GetProgramsFolder(string suggestedPath)
        {
            if (string.IsNullOrEmpty(_ProgramsFolderPath))
            {
                // initialize locations
                _ProgramsFolderPath = RelativePathResolve(suggestedPath);
            }
            return _ProgramsFolderPath;
        }

        public static string GetLogFolder(string suggestedPath)
        {
            if (string.IsNullOrEmpty(_LogFolderPath))
            {
                // initialize folders
                _LogFolderPath = RelativePathResolve(suggestedPath);
            }
            return _LogFolderPath;
        }

        public static string GetIconsFolder(string suggestedPath)
        {
            if (string.IsNullOrEmpty(_IconsFolderPath))
            {
                // initialize folders
                _IconsFolderPath = RelativePathResolve(suggestedPath);
            }
            return _IconsFolderPath;
        }

        public static string TempFolder
        {
            get 
            {
                // A whitespace-only value also counts as unset and is replaced by the system temp
                // path.
                if (string.IsNullOrEmpty(_TempFolderPath) ||
                    _TempFolderPath.Trim().Length == 0)
                {
                    _TempFolderPath = Path.GetTempPath();
                }
                return _TempFolderPath; 
            }
            set
            {
                // A value that does not resolve to an existing directory is ignored, keeping the
                // previous path or the fallback.
                var temp = RelativePathResolve(value);
                if (Directory.Exists(temp))
                {
                    _TempFolderPath = temp; 
                }
            }
        }

        /// <summary>
        /// Any exception is swallowed, and the path is returned as far as it had been transformed
        /// when the failure happened.
        /// </summary>
        private static string RelativePathResolve(string relativePath)
        {
            try
            {
                if(string.IsNullOrEmpty(relativePath))
                {
                    return relativePath;
                }

                var quotedString = false;
                // Every quote in the string is removed, not only the outer pair, and one pair is
                // put back around the result at the end.
                if(relativePath.StartsWith("\""))
                {
                    quotedString = true;
                    relativePath = relativePath.Replace("\"", "");
                }

                var info = new DirectoryInfo(Application.StartupPath);
                var rootPath = Directory.GetDirectoryRoot(info.FullName);

                // Example with startup folder "C:\SyMenu": ".\Config" becomes "C:\SyMenu\Config",
                // and "\Icons" loses its leading backslash and becomes "C:\SyMenu\Icons". If that
                // fails, the path is kept as it was.
                if (relativePath.StartsWith(".") || relativePath.StartsWith(@"\"))
                {
                    try
                    {
                        relativePath = new DirectoryInfo(Path.Combine(info.FullName, relativePath.TrimStart('\\'))).FullName;
                    }
                    catch { }
                }

                // Only the caret is dropped, so "^.\x" comes out as ".\x", because the
                // relative-path step above has already run.
                if (relativePath.StartsWith(@"^.") || relativePath.StartsWith(@"^^."))
                {
                    relativePath = relativePath.Substring(1);
                }

                // With the application on drive D:, "#:\Programs" becomes "D:\Programs".
                if(relativePath.Contains(VirtualDrive))
                {
                    relativePath = relativePath.Replace(VirtualDrive, rootPath);
                }

                // Variables such as %APPDATA% are expanded, and any name that is not defined stays
                // in the text as written.
                if (relativePath.Contains("%"))
                {
                    relativePath = Environment.ExpandEnvironmentVariables(relativePath);
                }

                if(quotedString)
                {
                    relativePath = "\"" + relativePath + "\"";
                }
            }
            catch{}
            return relativePath;
        }
    }
}
