/*
 * Shows the shell's folder picker through shell32 and returns the chosen file-system path.
 * SelectFolder owns two unmanaged buffers and a callback that preselects the starting folder once
 * the dialog is ready. It frees those buffers itself on every exit, and frees the item ID list the
 * shell returns.
 */
using System;
using System.Runtime.InteropServices;

namespace SyMenu.Libraries.Windows
{
    /// <summary>
    /// The shell's "Browse for folder" dialog, used when the managed FolderBrowserDialog cannot be
    /// shown.
    /// </summary>
    public class WindowsDialogOpenFolderAPI
    {
        /// <summary>
        /// The count is in characters; the W functions write UTF-16, so each buffer below takes
        /// MAX_PATH * 2 bytes.
        /// </summary>
        private const int MAX_PATH = 260;
        private const uint BIF_RETURNONLYFSDIRS = 0x0001;
        private const uint BIF_NEWDIALOGSTYLE = 0x0040;
        private const uint BFFM_INITIALIZED = 1;
        /// <summary>
        /// WM_USER (0x0400) + 103. A wParam of 1 tells the dialog that lParam is a path string
        /// rather than an item ID list.
        /// </summary>
        private const uint BFFM_SETSELECTIONW = 0x0400 + 103;

        /// <summary>
        /// The shell calls this with BFFM_* messages while the dialog is open.
        /// </summary>
        private delegate int BrowseCallbackProc(IntPtr hwnd, uint msg, IntPtr lParam, IntPtr lpData);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct BrowseInfo
        {
            public IntPtr hwndOwner;
            public IntPtr pidlRoot;
            public IntPtr pszDisplayName;
            public string lpszTitle;
            public uint ulFlags;
            public BrowseCallbackProc lpfn;
            public IntPtr lParam;
            public int iImage;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHBrowseForFolder(ref BrowseInfo bi);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern bool SHGetPathFromIDList(IntPtr pidl, IntPtr pszPath);

        [DllImport("ole32.dll")]
        private static extern void CoTaskMemFree(IntPtr pv);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, string lParam);

        /// <summary>
        /// The chosen folder, or null when the dialog was cancelled. The dialog opens on
        /// startingFolder when it is given.
        /// </summary>
        public string SelectFolder(string title, string startingFolder, IntPtr ownerHandle)
        {
            IntPtr displayName = Marshal.AllocHGlobal(MAX_PATH * 2);
            IntPtr path = Marshal.AllocHGlobal(MAX_PATH * 2);
            // The marshaller turns this delegate into a native function pointer. It must stay
            // reachable until SHBrowseForFolder returns, which the GC.KeepAlive in finally
            // ensures.
            BrowseCallbackProc callback = (hwnd, msg, lParam, lpData) =>
            {
                // BFFM_INITIALIZED comes once, when the dialog window exists; the selection can't
                // be set before that. With no starting folder, the dialog opens at its default.
                if (msg == BFFM_INITIALIZED && !string.IsNullOrEmpty(startingFolder))
                {
                    SendMessage(hwnd, BFFM_SETSELECTIONW, (IntPtr)1, startingFolder);
                }
                return 0;
            };
            try
            {
                BrowseInfo bi = new BrowseInfo
                {
                    hwndOwner = ownerHandle,
                    pszDisplayName = displayName,
                    lpszTitle = title,
                    ulFlags = BIF_RETURNONLYFSDIRS | BIF_NEWDIALOGSTYLE,
                    lpfn = callback
                };
                // Blocks until the dialog closes; a zero item ID list means Cancel.
                IntPtr pidl = SHBrowseForFolder(ref bi);
                if (pidl == IntPtr.Zero)
                {
                    return null;
                }
                // A choice with no file-system path gives null here as well, the same as Cancel.
                string folder = SHGetPathFromIDList(pidl, path) ? Marshal.PtrToStringUni(path) : null;
                // The shell allocates the item ID list with the COM task allocator, so it is freed
                // with CoTaskMemFree, after its path has been copied out.
                CoTaskMemFree(pidl);
                return folder;
            }
            finally
            {
                GC.KeepAlive(callback);
                // The finally also runs on Cancel, so both buffers are always released.
                Marshal.FreeHGlobal(displayName);
                Marshal.FreeHGlobal(path);
            }
        }
    }
}
