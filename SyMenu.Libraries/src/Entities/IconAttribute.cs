/*
 * Attribute that tags a member with an icon name and a file extension, both fixed by the
 * constructor.
 */
using System;

namespace SyMenu.Libraries.Entities
{
    public class IconAttribute : Attribute
    {
        #region Properties
        public string Name { get; private set; }
        public string Extension { get; private set; }
        #endregion

        #region Constructor
        public IconAttribute(string name, string extension)
        {
            Name = name;
            Extension = extension;
        }
        #endregion
    }
}
