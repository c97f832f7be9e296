/*
 * A named node in a tree of Windows items: it holds a list of items and a list of child
 * containers, both starting empty, and sorts by name.
 */
using System;
using System.Collections.Generic;

namespace SyMenu.Libraries.Entities
{
    public class WinContainerEntity : IComparable<WinContainerEntity>
    {
        public string Name { get; private set; }
        public List<WinBaseEntity> WindowsItemList { get; set; }
        public List<WinContainerEntity> WindowsContainerList { get; set; }

        public WinContainerEntity(string name)
        {
            this.Name = name;
            this.WindowsItemList = new List<WinBaseEntity>();
            this.WindowsContainerList = new List<WinContainerEntity>();
        }

        /// <summary>
        /// Uses the culture-sensitive string comparison of Name.
        /// </summary>
        public int CompareTo(WinContainerEntity other)
        {
            return this.Name.CompareTo(other.Name);
        }
    }
}
