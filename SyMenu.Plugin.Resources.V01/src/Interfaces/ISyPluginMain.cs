/*
 * Declares the descriptive properties every plugin exposes, namely name, description, author,
 * version, menu icon and an event handler, all of them readable and settable.
 */
using System;
using System.Drawing;

namespace SyMenu.Plugin.Resources.V01.Interfaces
{
    public interface ISyPluginMain
    {
        #region Public Properties

        /// <summary>
        /// Plugin name
        /// </summary>
        String Name { get; set; }

        String Description { get; set; }

        String Author { get; set; }

        String Version { get; set; }

        Icon MenuIcon { get; set; }

        EventHandler PluginEventHandler { get; set; }

        #endregion
    
    }
}
