using System;
using System.Runtime.InteropServices;

namespace SyMenu.Libraries.Windows
{
    /// <summary>
    /// The common "Open" dialog of comdlg32, used when the managed OpenFileDialog cannot be shown.
    /// </summary>
    public static class WindowsDialogOpenFileAPI
    {
        /// <summary>
        /// OPENFILENAMEW. file is the buffer the chosen path is written into, maxFile its length in
        /// characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class OpenFileName
        {
            public int structSize = 0;
            public IntPtr dlgOwner = IntPtr.Zero;
            public IntPtr instance = IntPtr.Zero;
            public string filter = null;
            public string customFilter = null;
            public int maxCustFilter = 0;
            public int filterIndex = 0;
            public string file = null;
            public int maxFile = 0;
            public string fileTitle = null;
            public int maxFileTitle = 0;
            public string initialDir = null;
            public string title = null;
            public int flags = 0;
            public short fileOffset = 0;
            public short fileExtension = 0;
            public string defExt = null;
            public IntPtr custData = IntPtr.Zero;
            public IntPtr hook = IntPtr.Zero;
            public string templateName = null;
            public IntPtr reservedPtr = IntPtr.Zero;
            public int reservedInt = 0;
            public int flagsEx = 0;
        }

        /// <summary>
        /// True when a file was chosen; false when the dialog was cancelled.
        /// </summary>
        [DllImport("comdlg32.dll", CharSet = CharSet.Unicode)]
        public static extern bool GetOpenFileName([In, Out] OpenFileName ofn);
    }
}
