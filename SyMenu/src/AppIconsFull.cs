using System.Windows.Forms;
using System.Drawing;
using System.IO;
using SyMenu;
using System.Reflection;


namespace SyMenu {
    /// <summary>
    /// This class contains the icons that are used by the application when setting up items.
    /// They are located in the AppFullIcons folder and are embedded in the assembly
    /// </summary>
    public static class AppIconsFull {
        /// <summary>
        /// Loaded on first access and cached for the life of the application, so every caller gets
        /// the same Icon instance and must not dispose it.
        /// </summary>
        private static Icon _SyMenu = null;
        public static Icon SyMenu {
            get {
                if (_SyMenu == null) {
                    _SyMenu = getFullIconFromResource("symenu.ico");
                }
                return _SyMenu;
            }
        }

        /// <summary>
        /// Loads the default windows command icon
        /// </summary>
        private static Icon _Command = null;
        /// <summary>
        /// Same lazy pattern as SyMenu: the resource is read once and the cached instance is
        /// shared.
        /// </summary>
        public static Icon Command {
            get {
                if (_Command == null) {
                    _Command = getFullIconFromResource("command.ico");
                }
                return _Command;
            }
        }

        /// <summary>
        /// Load an embedded icon
        /// </summary>
        /// <param name="resource">The name of the icon to be loaded.</param>
        private static Icon getFullIconFromResource(string resource) {
            // Manifest resource names are case-sensitive and built as namespace, folder and file
            // name, so the argument must match the embedded file name exactly.
            using (Stream resStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SyMenu.AppFullIcons." + resource)) {
                return new Icon(resStream);
            }

        }

    }
}
