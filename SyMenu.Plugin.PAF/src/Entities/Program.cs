/*
 * Holds a program's name and version as two plain settable strings.
 */
using System;

namespace SyMenu.Plugin.PAF.Entities
{
    public class Program
    {
        #region --- Accessors ---
        public string Name { get; set; }

        public string Version { get; set; }
        #endregion --- Accessors ---
    }
}
