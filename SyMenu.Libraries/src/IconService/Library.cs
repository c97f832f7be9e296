using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SyMenu.Libraries.Windows;

namespace SyMenu.IconManager
{
    /// <summary>
    /// A module (.exe or .dll) whose resources are read through the Windows resource API. A module
    /// loaded from a file is freed by Dispose; a handle handed over by a resource enumeration is
    /// only wrapped, unless ownsHandle says otherwise.
    /// </summary>
    public class Library : IDisposable
    {
        private readonly bool _OwnsHandle;

        public IntPtr Handle { get; private set; }

        public Library(string fileName, uint flags)
        {
            Handle = WindowsAPI.LoadLibraryEx(fileName, IntPtr.Zero, flags);
            // A null handle would make the resource calls read the running program's own module.
            if (Handle == IntPtr.Zero)
                throw new Win32Exception(Marshal.GetLastWin32Error());
            _OwnsHandle = true;
        }

        public Library(IntPtr hModule, bool ownsHandle)
        {
            Handle = hModule;
            _OwnsHandle = ownsHandle;
        }

        /// <summary>
        /// Calls callback for each resource of the given type (RT_GROUP_ICON, ...) until it returns
        /// false; false when there is none of that type.
        /// </summary>
        public bool EnumResourceNames(int type, WindowsAPI.EnumResNameProc callback, IntPtr param)
        {
            return WindowsAPI.EnumResourceNames(Handle, (IntPtr)type, callback, param);
        }

        public IntPtr LoadIcon(IntPtr name)
        {
            return WindowsAPI.LoadIcon(Handle, name);
        }

        public void Dispose()
        {
            if (_OwnsHandle && Handle != IntPtr.Zero)
                WindowsAPI.FreeLibrary(Handle);
            Handle = IntPtr.Zero;
        }
    }
}
