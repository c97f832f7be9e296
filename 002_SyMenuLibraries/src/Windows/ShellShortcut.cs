using System;
using System.Drawing;

namespace SyMenu.Libraries.Windows
{
    /// <summary>
    /// Stand-in for the IShellLink wrapper over a .lnk file, which is not in the tree. It reads
    /// nothing and Save writes nothing: every value stays as set, Path and the other strings start
    /// empty, IconIndex -1 and Icon null, so callers fall back to their no-shortcut paths.
    /// </summary>
    public class ShellShortcut : IDisposable
    {
        public string Path { get; set; } = string.Empty;
        public string Arguments { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string WorkingDirectory { get; set; } = string.Empty;
        public string IconPath { get; set; } = string.Empty;
        public int IconIndex { get; set; } = -1;
        public Icon Icon { get { return null; } }

        public ShellShortcut(string linkPath)
        {
        }

        public void Save()
        {
        }

        public void Dispose()
        {
        }
    }
}
