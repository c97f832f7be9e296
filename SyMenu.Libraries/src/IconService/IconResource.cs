using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using SyMenu.Libraries.Windows;

namespace SyMenu.IconManager
{
    /// <summary>
    /// One icon group (RT_GROUP_ICON resource) of a library.
    /// </summary>
    public class IconResource
    {
        private readonly Library _Library;
        private readonly IntPtr _Name;

        public IconResource(Library library, IntPtr name)
        {
            _Library = library;
            _Name = name;
            // A name up to 0xFFFF is an integer identifier (MAKEINTRESOURCE), written "#id".
            Text = ((long)name >> 16) == 0 ? "#" + (long)name : Marshal.PtrToStringUni(name);
        }

        public string Text { get; private set; }

        /// <summary>
        /// The image of the group that best fits 16x16; throws when the group cannot be read.
        /// </summary>
        public Icon GetSingleIcon16x16()
        {
            int id = WindowsAPI.LookupIconIdFromDirectoryEx(ReadResource(_Name, WindowsAPI.RT_GROUP_ICON), true, 16, 16, 0);
            byte[] image = ReadResource((IntPtr)id, WindowsAPI.RT_ICON);
            IntPtr hIcon = WindowsAPI.CreateIconFromResourceEx(image, (uint)image.Length, true, 0x00030000, 16, 16, 0);
            if (hIcon == IntPtr.Zero)
                throw new Win32Exception(Marshal.GetLastWin32Error());
            return Icon.FromHandle(hIcon);
        }

        private byte[] ReadResource(IntPtr name, int type)
        {
            IntPtr hResInfo = WindowsAPI.FindResource(_Library.Handle, name, (IntPtr)type);
            IntPtr data = WindowsAPI.LockResource(WindowsAPI.LoadResource(_Library.Handle, hResInfo));
            uint size = WindowsAPI.SizeofResource(_Library.Handle, hResInfo);
            if (data == IntPtr.Zero || size == 0)
                throw new Win32Exception(Marshal.GetLastWin32Error());
            byte[] bytes = new byte[size];
            Marshal.Copy(data, bytes, 0, (int)size);
            return bytes;
        }
    }
}
