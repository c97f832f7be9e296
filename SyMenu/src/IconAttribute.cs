/*
 * Attribute carrying a name and an extension, both set in the constructor and read-only
 * afterwards.
 */
using System;
using System.Windows.Forms;

namespace SyMenu
{
    public class IconAttribute : Attribute
    {
        public string Name { get; private set; }
        public string Extension { get; private set; }

        public IconAttribute(string name, string extension)
        {
            Name = name;
            Extension = extension;
        }
    }
}
