/*
 * Hands out two application icons that are read from embedded resources on first access and then
 * kept in static fields for later calls.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace SyMenu.Libraries.Entities
{
    public static class AppIconsFull
    {
        private static Icon _SyMenu;
        private static Icon _Command;

        public static Icon SyMenu
        {
            get
            {
                if (_SyMenu == null)
                {
                    _SyMenu = getFullIconFromResource("symenu.ico");
                }
                return _SyMenu;
            }
        }

        public static Icon Command
        {
            get
            {
                if (_Command == null)
                {
                    _Command = getFullIconFromResource("command.ico");
                }
                return _Command;
            }
        }

        /// <summary>
        /// The resource name is the fixed prefix plus the file name, so "command.ico" becomes
        /// "SyMenu.Libraries.AppFullIcons.command.ico". The stream is closed once the icon has been
        /// built.
        /// </summary>
        private static Icon getFullIconFromResource(string resource)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            using (Stream ms = asm.GetManifestResourceStream("SyMenu.Libraries.AppFullIcons." + resource))
            {
                return new Icon(ms);
            }
        }

    }
}
