/*
 * Carries one program entry with name, icon, description, GUID, path and version; the first four
 * are fixed by the constructor or by derived classes, while path and version can be set by any
 * caller.
 */
using System;
using System.Drawing;

namespace SyMenu.Plugin.Resources.V01.Entities
{
    public class SyItem
    {
        #region Constructor

        /// <summary>
        /// Leaves every property null.
        /// </summary>
        public SyItem()
        {
        }

        public SyItem(string name, string description, string guid, string path, Icon icon)
        {
            Name = name;
            ItemIcon = icon;
            Description = description;
            Guid = guid;
            FullPath = path;
        }

        #endregion

        #region Public property

        public string Name { get; protected set; }

        public Icon ItemIcon { get; protected set; }

        public string Description { get; protected set; }

        public string Guid { get; protected set; }

        public string FullPath { get; set; }

        public string Version { get; set; }

        #endregion
    }
}
