namespace SyMenu.Plugin.OpenFolder.Entities
{
    /// <summary>
    /// Représente les paramètres du plugin.
    /// </summary>
    internal class Settings
    {
        #region --- Accessors ---
        internal static int ApplicationToLaunch { get; private set; }

        public static string ConfigurationFilePath { get; private set; }
        #endregion --- Accessors ---
        
        #region --- Constructors ---
        /// <summary>
        /// ApplicationToLaunch defaults to 1 before the file load, which can override it.
        /// </summary>
        static Settings()
        {
            ApplicationToLaunch = 1;

            Settings.LoadSettingFromFile();
        }
        #endregion --- Constructors ---

        #region --- Methods ---
        /// <summary>
        /// Récupère les dernières valeurs des propriétés de la classe en mémoire.
        /// </summary>
        public static void Refresh()
        {
            Settings.LoadSettingFromFile();
        }

        private static void LoadSettingFromFile()
        {
        }
        #endregion --- Methods ---
    }
}
