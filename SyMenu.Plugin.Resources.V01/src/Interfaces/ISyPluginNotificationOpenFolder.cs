using System;

namespace SyMenu.Plugin.Resources.V01.Interfaces
{
    /// <summary>
    /// Delegate called when a folder has to be opened
    /// </summary>
    /// <param name="fullFolderPath">Folder path</param>
    /// <returns>If the delegate was successfully called</returns>
    public delegate bool OpenFolderDelegate(string fullFolderPath);

    public interface ISyPluginNotificationOpenFolder
    {
        /// <summary>
        /// The bool result says whether the delegate call succeeded; it stays null until the host
        /// assigns it.
        /// </summary>
        OpenFolderDelegate OpenFolderEventHandler { get; set; }
    }
}
