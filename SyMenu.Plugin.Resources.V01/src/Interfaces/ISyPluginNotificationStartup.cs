using System;

namespace SyMenu.Plugin.Resources.V01.Interfaces
{
    /// <summary>
    /// Delegate called once when SyMenu has started
    /// </summary>
    public delegate void StartupDelegate();

    public interface ISyPluginNotificationStartup
    {
        /// <summary>
        /// The host calls this once after its start; it stays null when the plugin has nothing to
        /// do then.
        /// </summary>
        StartupDelegate OnStartup { get; set; }
    }
}
