/*
 * Loads the two icons embedded in this assembly once, on first use of the class, and keeps them in
 * static properties that only the class itself sets.
 */
using System.Drawing;
using System.Reflection;

namespace SyMenu.Plugin.PAF.Entities
{
    public static class Icons
    {
        #region --- Accessors ---
        public static Icon Paf { get; private set; }

        public static Icon Download { get; private set; }
        #endregion --- Accessors ---

        static Icons()
        {
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();

            // Each resource stream is closed once the Icon is built from it.
            using (System.IO.Stream fileStreamPaf = thisExe.GetManifestResourceStream("SyMenu.Plugin.PAF.AppIcons.paf.ico"))
            {
                Paf = new Icon(fileStreamPaf);
            }

            using (System.IO.Stream fileStreamDownload = thisExe.GetManifestResourceStream("SyMenu.Plugin.PAF.AppIcons.download.ico"))
            {
                Download = new Icon(fileStreamDownload);
            }
        }
    }
}
