using System;

namespace SyMenu.Plugin.Resources.V01.Interfaces
{
    /// <summary>
    /// Delegate called when a plugin had to save a syItem configuration
    /// </summary>
    public delegate void SaveSyItemConfigurationDelegate();

    /// <summary>
    /// Delegate called when a plugin had to save the main configuration options
    /// </summary>
    public delegate void SaveSyMenuConfigurationOptionDelegate();

    public interface ISyPluginNotificationSaveConfiguration
    {
        /// <summary>
        /// Both save callbacks take no arguments, so the host decides what to save; each is null
        /// until the host assigns it.
        /// </summary>
        SaveSyItemConfigurationDelegate OnSaveSyItemConfiguration { get; set; }

        SaveSyMenuConfigurationOptionDelegate OnSaveSyMenuConfigurationOption { get; set; }
    }
}
