/*
 * Groups flag-file base names. READONLY and updateNotification are internal to this assembly,
 * while splash and mainIcon are public for other assemblies.
 */
using System.Windows.Forms;

namespace SyMenu.Libraries.Entities
{
    public static class FileFlagConstant
    {
        #region Local constant
        internal const string FileFlagReadOnly = "READONLY";
        internal const string FileUpdateNotification = "updateNotification";
        #endregion

        #region Public constant
        public const string FileAlternativeSplashScreen = "splash";
        public const string FileAlternativeFloatingIcon = "mainIcon";
        #endregion
    }
}
