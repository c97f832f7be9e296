namespace SyMenu.Plugin.PAF.WebServicePAF
{
    /// <summary>
    /// A program of the remote PAF catalogue.
    /// </summary>
    public class PafProgramSF
    {
        #region --- Accessors ---
        public string Name { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// Size of the package as shown to the user, e.g. "1.4 MB".
        /// </summary>
        public string Size { get; set; }

        public string DownloadUrlProgram { get; set; }
        #endregion --- Accessors ---
    }
}
