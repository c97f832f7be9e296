using System;
using System.IO;
using System.Linq;

namespace SyMenu.Libraries.Helpers
{
    /// <summary>
    /// File system helpers shared by the SPS suites.
    /// </summary>
    public static class SPSSuiteUtilitiesHelper
    {
        /// <summary>
        /// Extension of the empty files that record a program version inside its root folder.
        /// </summary>
        private const string MarkerVersionExtension = ".version";

        /// <summary>
        /// Drops the characters Windows refuses in file names, so the folders stay valid on every
        /// system a portable suite travels to; e.g. "Foo: Bar?" gives "Foo Bar".
        /// </summary>
        public static string GetValidFileNameFromString(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            char[] invalidChars = Path.GetInvalidFileNameChars().Union("<>:\"/\\|?*").ToArray();
            return new string(value.Where(c => !invalidChars.Contains(c) && !char.IsControl(c)).ToArray()).Trim();
        }

        /// <summary>
        /// Writes the empty file "{version}.version" in the program root folder, e.g. after the
        /// user skipped that update. With removeOtherMarkers the markers of other versions go.
        /// Failures are logged, not thrown.
        /// </summary>
        public static void CreateMarkerVersionOnFileSystem(string programRootFolder, string version, bool removeOtherMarkers)
        {
            try
            {
                Directory.CreateDirectory(programRootFolder);
                string markerFile = Path.Combine(programRootFolder, GetValidFileNameFromString(version) + MarkerVersionExtension);
                if (removeOtherMarkers)
                {
                    foreach (string oldMarker in Directory.GetFiles(programRootFolder, "*" + MarkerVersionExtension))
                    {
                        if (string.Compare(oldMarker, markerFile, true) != 0)
                        {
                            File.Delete(oldMarker);
                        }
                    }
                }
                File.WriteAllText(markerFile, string.Empty);
            }
            catch (Exception ex)
            {
                FileLogHelper.WriteError("Error in SPSSuiteUtilitiesHelper.CreateMarkerVersionOnFileSystem", ex);
            }
        }
    }
}
