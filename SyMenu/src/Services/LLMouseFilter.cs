using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Windows;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace SyMenu.Services
{
    /// <summary>
    /// Generic class to manage low level mouse listener.
    /// </summary>
    internal class LLMouseFilter : IDisposable
    {
        /// <summary>
        /// Hook identified
        /// </summary>
        private static int _HookId = 0;
        /// <summary>
        /// Kept in a static field so the delegate given to SetWindowsHookEx is not collected while
        /// Windows still calls it. All hook state is static, so every instance shares one hook.
        /// </summary>
        private static WindowsAPI.HookProc _MouseDelegate;
        private static object lockHook = new object();
        /// <summary>
        /// Looked up once, then reused by Install and Refresh.
        /// </summary>
        private static IntPtr ModuleHandle = IntPtr.Zero;

        /// <summary>
        /// Dispose the low level mouse listener.
        /// </summary>
        /// <param name="disposing"></param>
        protected void Dispose(bool disposing)
        {
            if (_HookId != 0)
                Uninstall();
            if (disposing)
                GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose the low level mouse listener.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// The configured mouse button.
        /// </summary>
        private EnumMouseButton _ConfiguredMouseButton = EnumMouseButton.Middle;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LLMouseFilter()
        {

        }

        /// <summary>
        /// Install the low-level mouse listener.
        /// </summary>
        /// <returns>True if installed false for others</returns>
        public bool Install()
        {
            // Removes the existing hook first so two hooks never run at once. A failed removal
            // aborts the install.
            if (_HookId != 0)
            {
                if (!Uninstall())
                    return false;
            }
            // Read on every install, so a changed setting applies at the next install.
            _ConfiguredMouseButton = ConfigurationHelper.GestureMouseButton;
            try
            {
                _MouseDelegate = new WindowsAPI.HookProc(MouseHookCallback);
                if (ModuleHandle == IntPtr.Zero)
                {
                    using (Process currentProcess = Process.GetCurrentProcess())
                    {
                        using (ProcessModule mainModule = currentProcess.MainModule)
                        {
                            ModuleHandle = WindowsAPI.GetModuleHandle(mainModule.ModuleName);
                        }
                    }
                }
                // Thread id 0 makes the hook global. Windows calls MouseHookCallback on the thread
                // that installed it.
                _HookId = WindowsAPI.SetWindowsHookEx((int)WindowsAPI.HookType.WH_MOUSE_LL, _MouseDelegate, ModuleHandle, 0U);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public void Refresh()
        {
            // Replaces the hook with a new one that uses the same delegate and module.
            WindowsAPI.UnhookWindowsHookEx(_HookId);
            _HookId = WindowsAPI.SetWindowsHookEx((int)WindowsAPI.HookType.WH_MOUSE_LL, _MouseDelegate, ModuleHandle, 0U);
        }

        /// <summary>
        /// Uninstall low level mouse listener.
        /// </summary>
        /// <returns>True if uninstalled false for others</returns>
        public bool Uninstall()
        {
            if (_HookId != 0)
            {
                try
                {
                    WindowsAPI.UnhookWindowsHookEx(_HookId);
                    _HookId = 0;
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~LLMouseFilter()
        {
            Dispose(false);
        }

        /// <summary>
        /// The delegate used for handling the mouse movement.
        /// </summary>
        public event MouseFilterEventHandler MouseMove;

        /// <summary>
        /// The delegate used for handling the mouse button is down.
        /// </summary>
        public event MouseFilterEventHandler ButtonDown;

        /// <summary>
        /// The delegate used for handling the mouse button is up.
        /// </summary>
        public event MouseFilterEventHandler ButtonUp;

        /// <summary>
        /// Attempt to collect the type of mouse event then raise the varyious events.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        private int MouseHookCallback(int code, IntPtr wParam, IntPtr lParam)
        {
            // Serializes callbacks, because handlers and the branches below change the shared hook
            // id through Install and Uninstall.
            lock (lockHook)
            {
                bool isEventHandled = false;
                int message = wParam.ToInt32();

                // Negative codes must be passed on without processing.
                if (code >= 0)
                {
                    try
                    {
                        MouseFilterEventHandler mouseHandler = null;
                        switch (message)
                        {
                            case WindowsAPI.WM_RBUTTONDOWN:
                                if (_ConfiguredMouseButton == EnumMouseButton.Right)
                                    mouseHandler = ButtonDown;
                                break;
                            case WindowsAPI.WM_MBUTTONDOWN:
                                if (_ConfiguredMouseButton == EnumMouseButton.Middle)
                                    mouseHandler = ButtonDown;
                                break;
                            case WindowsAPI.WM_MOUSEMOVE:
                                mouseHandler = MouseMove;
                                break;
                            case WindowsAPI.WM_RBUTTONUP:
                                if (_ConfiguredMouseButton == EnumMouseButton.Right)
                                {
                                    // Unhooks before the click is replayed below, so the replayed
                                    // click is not caught again.
                                    Uninstall(); // call to avoid send of fake right mouse click
                                    mouseHandler = ButtonUp;
                                }
                                break;
                            case WindowsAPI.WM_MBUTTONUP:
                                if (_ConfiguredMouseButton == EnumMouseButton.Middle)
                                {
                                    Uninstall(); // call to avoid send of fake middle mouse click
                                    mouseHandler = ButtonUp;
                                }
                                break;
                        }
                        if (mouseHandler != null)
                        {
                            MouseHookedEventArgs e = new MouseHookedEventArgs();
                            mouseHandler(e);
                            isEventHandled = e.Handled;
                        }
                    }
                    catch { }

                    // Returning -1 swallows the message. The hook removed at button release is
                    // reinstalled first.
                    if (isEventHandled) // all is here
                    {
                        if (_HookId == 0)
                            Install();
                        return -1;
                    }
                    else if (_ConfiguredMouseButton == EnumMouseButton.Middle && message == WindowsAPI.WM_MBUTTONUP) // send the mouse event until all received
                    {
                        WindowsAPIHelper.SendMiddleMouseClick();
                        Install();
                        return -1; // we got the last event
                    }
                    else if (_ConfiguredMouseButton == EnumMouseButton.Right && message == WindowsAPI.WM_RBUTTONUP)
                    {
                        WindowsAPIHelper.SendRightMouseClick(Cursor.Position);
                        Install();
                        return -1; // we got the last event
                    }
                    else if (_HookId == 0)
                    {
                        Install();
                    }
                }
            }
            // Uses the current hook id, which Install above may have replaced.
            return WindowsAPI.CallNextHookEx(_HookId, code, wParam, lParam);
        }

        /// <summary>
        /// The delegate definition
        /// </summary>
        /// <param name="e"></param>
        public delegate void MouseFilterEventHandler(MouseHookedEventArgs e);
    }
}
