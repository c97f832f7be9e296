using System;
using System.ComponentModel;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
using System.Drawing;

namespace SyMenu.Libraries.Windows
{
    public class WindowsAPIHelper
    {
        /// <summary>
        /// Thows the last error returned of a PInvoke method
        /// </summary>
        public static void ThrowLastError()
        {
            // Win32Exception built with no arguments takes the last Win32 error of the calling
            // thread, so this must run straight after the failing PInvoke call, before any other
            // call can overwrite that error.
            throw new Win32Exception();
        }

        /// <summary>
        /// Force the specified window to appear on top of all the opened windows.
        /// </summary>
        /// This method will work only if the calling process owns the foreground window
        /// <param name="isSyMenu">Indicates whether the window passed is SyMenu context menu form</param>
        /// <param name="hWndContextMenu">Handle of the window to be brought to foreground.</param>
        public static bool ForceForegroundWindow(IntPtr hWndContextMenu, bool isSyMenu)
        {
            //Get the handle of the current window, if its foreground.
            IntPtr foregroundhWnd = WindowsAPI.GetForegroundWindow();

            //obtain thread id for the foreground window... We will use that thread to attach the threads.
            uint foregroundProcessId;
            uint foregroundThreadId = WindowsAPI.GetWindowThreadProcessId(foregroundhWnd, out foregroundProcessId);

            //thread owning the window we want to bring in front;
            uint windowThreadId;

            // When the window is this menu, its owning thread is the calling thread, so the lookup
            // by handle is skipped.
            if (isSyMenu)
            {
                windowThreadId = WindowsAPI.GetCurrentThreadId();
            }
            else
            {
                uint windowProcessId;
                windowThreadId = WindowsAPI.GetWindowThreadProcessId(hWndContextMenu, out windowProcessId);
            }


            // The result is kept so the detach below only runs when this attach succeeded.
            bool result = WindowsAPI.AttachThreadInput(windowThreadId, foregroundThreadId, true);
            

            // important: set foreground window must be called after the threads have been attached
            WindowsAPI.SetForegroundWindow(hWndContextMenu);

            // don't do this until after you set the foreground window (or the change will be lost)
            if (result)
            {
                // Detaching is needed so later input on the two threads is processed separately
                // again; the return value is not checked.
                result = WindowsAPI.AttachThreadInput(windowThreadId, foregroundThreadId, false);
            }


            // The result always reports true, whether or not attaching or SetForegroundWindow
            // succeeded.
            return true;
        }
        /// <summary>
        /// Shows the properties dialog of the specified file.
        /// </summary>
        public static void ShowFileProperties(string filename)
        {
            #region Method Body

            WindowsAPI.SHELLEXECUTEINFO info = new WindowsAPI.SHELLEXECUTEINFO();
            // cbSize must hold the marshalled size of the structure or ShellExecuteEx rejects the
            // call.
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "properties";
            info.lpFile = filename; // ex: @"C:\WINDOWS\NOTEPAD.EXE";
            info.nShow = (int)WindowsAPI.ShowWindowCommands.SW_SHOW;
            // INVOKEIDLIST is required for the "properties" verb to reach the shell property
            // sheet; FLAG_NO_UI suppresses the shell's own error dialogs, so failure only shows as
            // a false return.
            info.fMask = (int)(WindowsAPI.ShellExecuteInfoFlag.SEE_MASK_INVOKEIDLIST | WindowsAPI.ShellExecuteInfoFlag.SEE_MASK_FLAG_NO_UI);

            bool result = WindowsAPI.ShellExecuteEx(ref info);
            // A failed call raises a plain Exception carrying no Win32 error code.
            if (!result)
                throw new Exception();

            #endregion
        }

        /// <summary>
        /// Shows the "Open with" dialog of the specified file.
        /// </summary>
        public static void ShowOpenWithDialog(string filename)
        {
            WindowsAPI.OPENASINFO info = new WindowsAPI.OPENASINFO();
            info.cszFile = filename;
            info.cszClass = string.Empty;
            // The chosen program may be registered for the extension and is then run on the file.
            info.oaifInFlags = WindowsAPI.OPEN_AS_INFO_FLAGS.OAIF_ALLOW_REGISTRATION | WindowsAPI.OPEN_AS_INFO_FLAGS.OAIF_REGISTER_EXT | WindowsAPI.OPEN_AS_INFO_FLAGS.OAIF_EXEC;

            int result = WindowsAPI.SHOpenWithDialog(IntPtr.Zero, ref info);
            // A failed (or cancelled) dialog raises the exception for its HRESULT.
            Marshal.ThrowExceptionForHR(result);
        }

        /// <summary>
        /// Initializes common controls for drag & drop. This method must be called exactly once in the program.
        /// </summary>
        public static void DragAndDropInitializer()
        {
            // Must run before any control relying on common controls is created.
            WindowsAPI.InitCommonControls();
        }

        /// <summary>
        /// Sends a MOUSE EVENT in the same position the mouse cursor is, firing a middle button click
        /// </summary>
        public static void SendMiddleMouseClick()
        {
            WindowsAPI.INPUTMOUSE input = new WindowsAPI.INPUTMOUSE();
            input.type = WindowsAPI.INPUTTYPE.INPUT_MOUSE;
            input.mi.dwFlags = WindowsAPI.MOUSEEVENTFLAGS.MOUSEEVENTF_MIDDLEDOWN;
            // The structure has no coordinates set and no MOVE or ABSOLUTE flag, so the click
            // lands at the current cursor position.
            WindowsAPI.SendInput(1, ref input, Marshal.SizeOf(input));
            // The same structure is reused; only the flags change, so down and up are sent at the
            // same spot and in that order.
            input.mi.dwFlags = WindowsAPI.MOUSEEVENTFLAGS.MOUSEEVENTF_MIDDLEUP;
            WindowsAPI.SendInput(1, ref input, Marshal.SizeOf(input));
        }

        /// <summary>
        /// Sends a MOUSE EVENT in the same position the mouse cursor is, firing a left button click
        /// </summary>
        public static void SendLeftMouseClick()
        {
            WindowsAPI.INPUTMOUSE input = new WindowsAPI.INPUTMOUSE();
            input.type = WindowsAPI.INPUTTYPE.INPUT_MOUSE;
            input.mi.dwFlags = WindowsAPI.MOUSEEVENTFLAGS.MOUSEEVENTF_LEFTDOWN;
            WindowsAPI.SendInput(1, ref input, Marshal.SizeOf(input));
            input.mi.dwFlags = WindowsAPI.MOUSEEVENTFLAGS.MOUSEEVENTF_LEFTUP;
            WindowsAPI.SendInput(1, ref input, Marshal.SizeOf(input));
        }

        /// <summary>
        /// Sends a MOUSE EVENT in the same position the mouse cursor is, firing a right button click
        /// </summary>
        public static void SendRightMouseClick()
        {
            WindowsAPI.INPUTMOUSE input = new WindowsAPI.INPUTMOUSE();
            input.type = WindowsAPI.INPUTTYPE.INPUT_MOUSE;
            input.mi.mouseData = 0;

            // SendInput works on physical buttons; with swapped buttons the physical left button
            // is the logical right one, so the left flags give a logical right click.
            if (SystemInformation.MouseButtonsSwapped)
            {
                input.mi.dwFlags = WindowsAPI.MOUSEEVENTFLAGS.MOUSEEVENTF_LEFTDOWN;
                WindowsAPI.SendInput(1, ref input, Marshal.SizeOf(input));
                input.mi.dwFlags = WindowsAPI.MOUSEEVENTFLAGS.MOUSEEVENTF_LEFTUP;
                WindowsAPI.SendInput(1, ref input, Marshal.SizeOf(input));
            }
            else
            {
                input.mi.dwFlags = WindowsAPI.MOUSEEVENTFLAGS.MOUSEEVENTF_RIGHTDOWN;
                WindowsAPI.SendInput(1, ref input, Marshal.SizeOf(input));
                input.mi.dwFlags = WindowsAPI.MOUSEEVENTFLAGS.MOUSEEVENTF_RIGHTUP;
                WindowsAPI.SendInput(1, ref input, Marshal.SizeOf(input));
            }

        }

        /// <summary>
        /// Sends a MOUSE EVENT at the specified screen position, firing a right button click
        /// </summary>
        public static void SendRightMouseClick(Point position)
        {
            // The cursor is put on the position first, so the click below lands there.
            Cursor.Position = position;
            SendRightMouseClick();
        }

        public static string ParseMSIShortcut(string file)
        {
            // A GUID in braces, such as a product or component code, takes 38 characters; one more
            // is added to each buffer for the terminating null.
            int MAX_FEATURE_CHARS = 38;
            int MAX_GUID_CHARS = 38;
            int MAX_CUSTOM_ACTION_CHARS = 1024;

            StringBuilder productCode = new StringBuilder(MAX_GUID_CHARS + 1);
            StringBuilder featureID = new StringBuilder(MAX_FEATURE_CHARS + 1);
            StringBuilder dummyComponentCode = new StringBuilder(MAX_GUID_CHARS + 1);

            // Fills the product, feature and component codes of an advertised installer shortcut;
            // its return value is not checked, so a non-installer file leaves the buffers empty
            // and the lookup below decides the result.
            WindowsAPI.MsiGetShortcutTarget(file, productCode, featureID, dummyComponentCode);

            int pcchPathBuf = MAX_CUSTOM_ACTION_CHARS;
            StringBuilder componentPath = new StringBuilder(pcchPathBuf);
            // pcchPathBuf is passed by reference; on return it holds the length of the path
            // actually written.
            WindowsAPI.InstallState result = WindowsAPI.MsiGetComponentPath(productCode.ToString(), dummyComponentCode.ToString(), componentPath, ref pcchPathBuf);

            // Only a component installed on the local disk gives a usable path; every other
            // install state yields null.
            if (result == WindowsAPI.InstallState.Local)
            {
                return componentPath.ToString();
            }
            else
            {
                return null;
            }
        }

        #region CONTROLS SEND SUSPENDLAYOUT AND RESUMELAYOUT SUCCESSIVE. LOTS OF FLICKERING.

        /// <summary>
        /// SUSPENDLAYOUT CAUSE LOTS OF FLICKERING WHEN ADDONS THAT CREATES CONTROLS ARE LOADING.
        /// THIS METHOD CALLS SENDMESSAGE IN ORDER TO INTERCEPT AN UNTOUCHABLE FORCE LAYOUT ON CONTROLS.
        /// BE EXTREMELY CAREFUL ON USING THIS METHOD.
        /// </summary>
        /// <param name="controlToSuspend"></param>
        public static void SuspendLayoutAPI(Control controlToSuspend)
        {
            // Reading Handle creates the window handle if it does not exist yet.
            HandleRef hWnd = new HandleRef(controlToSuspend, controlToSuspend.Handle);
            uint msg = WindowsAPI.WM_SETREDRAW;
            // A wParam of zero turns redrawing off for the control until ResumeLayoutAPI sends
            // WM_SETREDRAW with one.
            IntPtr wParam = IntPtr.Zero;
            IntPtr lParam = IntPtr.Zero;
            WindowsAPI.SendMessage(hWnd, msg, wParam, lParam.ToString());
        }

        /// <summary>
        /// RESUMELAYOUT CAUSE LOTS OF FLICKERING WHEN ADDONS THAT CREATES CONTROLS ARE LOADING.
        /// THIS METHOD CALLS SENDMESSAGE IN ORDER TO INTERCEPT AN UNTOUCHABLE FORCE LAYOUT ON CONTROLS.
        /// BE EXTREMELY CAREFUL ON USING THIS METHOD.
        /// </summary>
        /// <param name="controlToSuspend"></param>
        public static void ResumeLayoutAPI(Control controlToSuspend)
        {
            HandleRef hWnd = new HandleRef(controlToSuspend, controlToSuspend.Handle);
            uint msg = WindowsAPI.WM_SETREDRAW;
            // A wParam of one turns redrawing back on.
            IntPtr wParam = new IntPtr(1);
            IntPtr lParam = IntPtr.Zero;

            WindowsAPI.SendMessage(hWnd, msg, wParam, lParam.ToString());
            // Turning redrawing on does not repaint anything invalidated while it was off, so a
            // forced refresh follows.
            controlToSuspend.Refresh();
        }

        #endregion
    }
}
