namespace SyMenu.Plugin.PAF.Entities
{
    public class Constants
    {
        public const string PluginVersion = "1.2";
        public const string PluginName = "SyMenu PAF program suite";

        /// <summary>
        /// <see cref="bool"/> pour empêcher les téléchargements de masse depuis le SourceForge pour ne pas rendre le cloud indisponible.
        /// </summary>
        public const bool MassiveDownload = false;
    }
}
