/*
 * Puts a global low-level keyboard hook in place and turns key-down messages into events for the
 * rest of the menu. Each key press that is not a bare modifier or editing key becomes a
 * KeyEventArgs with Alt, Ctrl and Shift folded in, and is raised through KeyUp. It is also
 * rendered by ConvertKeysToString into text such as "CTRL ALT S". If that text is in
 * ShortcutKeysList, ShortcutPressed fires with its type and the keystroke is swallowed. Presses of
 * Enter, Shift and Control that are not swallowed raise their own ShortcutPressed types. The
 * active flag, module handle and callback delegate are static, while the hook handle belongs to
 * the instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Windows;
using static SyMenu.Libraries.Windows.WindowsAPI;

namespace SyMenu.Services
{
    public class KeyLoggerNew : IDisposable
    {
        public delegate void ShortcutPressedEventHandler(ShortcutKeysPressedEventArgs args);

        /// <summary>
        /// Static, so it is shared by every instance; RefreshCustomShortcutWatcher only
        /// re-registers while it is true.
        /// </summary>
        private static bool _ShouldBeActive = false;

        /// <summary>
        /// WinKey state is saved and sent with the shortcut key combined value
        /// </summary>
        private bool _IsWinPressed = false;

        /// <summary>
        /// Looked up once per process on the first Install and then reused as the hMod argument of
        /// every SetWindowsHookEx call.
        /// </summary>
        private static IntPtr ModuleHandle = IntPtr.Zero;
        /// <summary>
        /// Zero means no hook is registered. Install, Uninstall, Refresh and Dispose all test or
        /// replace it.
        /// </summary>
        private int _HookId = 0;
        /// <summary>
        /// Native code holds only a function pointer to this delegate, so the static field keeps
        /// the delegate reachable while the hook is registered. Without it the GC could collect the
        /// delegate and the next keyboard event would call into freed code.
        /// </summary>
        private static WindowsAPI.HookProc _KeyboardDelegate;

        #region Event

        /// <summary>
        /// Event raised on key press when monitoring key presses
        /// </summary>
        public event EventHandler<KeyEventArgs> KeyUp;

        /// <summary>
        /// Event raised on key press when monitoring shortcut keys
        /// </summary>
        public event ShortcutPressedEventHandler ShortcutPressed;

        #endregion Event

        private void Install()
        {
            // Unhooks first, so calling Start twice does not leave an older hook registered and
            // still receiving input.
            if (_HookId != 0)
            {
                Uninstall();
            }
            // Any failure is swallowed. SetWindowsHookEx returns zero when it fails, so _HookId
            // then reads as not installed.
            try
            {
                _KeyboardDelegate = KeyboardHookCallback;
                GC.KeepAlive(_KeyboardDelegate);

                if (ModuleHandle == IntPtr.Zero)
                {
                    using (var process = Process.GetCurrentProcess())
                    {
                        using (var module = process.MainModule)
                        {
                            ModuleHandle = GetModuleHandle(module.ModuleName);
                        }
                    }
                }

                // A thread id of 0 with WH_KEYBOARD_LL sees keyboard input for every thread on the
                // desktop, not just this application.
                _HookId = SetWindowsHookEx((int)WindowsAPI.HookType.WH_KEYBOARD_LL, _KeyboardDelegate, ModuleHandle, 0);
            }
            catch
            {
            }
        }

        public KeyLoggerNew()
        {

        }

        private void Uninstall()
        {
            if (_HookId != 0)
            {
                try
                {
                    UnhookWindowsHookEx(_HookId);
                    _HookId = 0;
                }
                catch
                {
                }
            }
        }

        #region IDisposable

        private void Dispose(bool disposing)
        {
            if (_HookId != 0)
            {
                UnhookWindowsHookEx(_HookId);
            }
            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion IDisposable

        #region Control functions

        /// <summary>
        /// Start to monitor shortcut keys
        /// </summary>
        public void StartCustomShortcutWatcher()
        {
            _ShouldBeActive = true;
            Install();
            // The list is replaced after installing, so callers must fill it after starting. Until
            // then no shortcut can match.
            ShortcutKeysList = new List<string>();
        }

        /// <summary>
        /// Leave and rejoin hook chain to respect hook chain list
        /// </summary>
        public void RefreshCustomShortcutWatcher()
        {
            if (_ShouldBeActive)
            {
                // Removes the hook and registers it again. A new hook goes to the head of the
                // chain, so this one runs before hooks added since. It reuses the delegate and
                // module handle that Install stored.
                UnhookWindowsHookEx(_HookId);
                _HookId = SetWindowsHookEx((int)WindowsAPI.HookType.WH_KEYBOARD_LL, _KeyboardDelegate, ModuleHandle, 0);
            }
        }

        /// <summary>
        /// For disable monitoring shortcut keys
        /// </summary>
        public void StopCustomShortcutWatcher()
        {
            _ShouldBeActive = false;
            Uninstall();
            // With the list null, the callback's null check skips shortcut matching even if a hook
            // were still running.
            ShortcutKeysList = null;
        }

        /// <summary>
        /// List of shortcuts to be observed
        /// </summary>
        public List<string> ShortcutKeysList { get; set; }

        #endregion Control functions

        protected virtual void OnShortcutPressed(ShortcutKeysPressedEventArgs e)
        {
            if (ShortcutPressed != null)
            {
                ShortcutPressed(e);
            }
        }

        protected virtual void OnKeyUp(KeyEventArgs e)
        {
            // Subscribers get null as the sender. The event is raised from key-down messages.
            KeyUp?.Invoke(null, e);
        }

        #region Methods

        /// <summary>
        /// Callback function to handle keyboard events
        /// https://stackoverflow.com/questions/17917725/get-all-keys-from-keyboard
        /// </summary>
        private int KeyboardHookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {

            bool callNextHook = true; // Can't be readonly


            // Reset on every event, so ConvertKeysToString reflects only the Win state sampled for
            // the current key.
            _IsWinPressed = false;
            try
            {
                int iWParam = wParam.ToInt32();
                Keys key = Keys.None;
                // When nobody is subscribed, key stays None and the message is passed straight on.
                if (KeyUp != null || ShortcutPressed != null)
                {
                    // A negative nCode must be passed on untouched. WM_SYSKEYDOWN covers presses
                    // made while Alt is held.
                    if (nCode >= 0 && (iWParam == (int)WindowsAPI.KeyStates.WM_KEYDOWN || iWParam == (int)WindowsAPI.KeyStates.WM_SYSKEYDOWN))
                    {
                        // The first field of the KBDLLHOOKSTRUCT that lParam points to is the
                        // virtual-key code.
                        key = (Keys)Marshal.ReadInt32(lParam);
                        // Bare modifiers and a few editing or navigation keys never form a
                        // shortcut. Shift and Control still reach the second switch below.
                        switch (key)
                        {
                            case Keys.Back:
                            case Keys.Tab:
                            case Keys.ControlKey:
                            case Keys.ShiftKey:
                            case Keys.CapsLock:
                            case Keys.Escape:
                            case Keys.Next:
                            case Keys.Prior:
                            case Keys.Delete:
                            case Keys.LWin:
                            case Keys.RWin:
                            case Keys.LShiftKey:
                            case Keys.RShiftKey:
                            case Keys.LControlKey:
                            case Keys.RControlKey:
                            case Keys.LMenu:
                            case Keys.RMenu:
                            case Keys.Shift:
                            case Keys.Control:
                            case Keys.Alt:
                                break;

                            default:
                                KeyEventArgs keyEventArgs = new KeyEventArgs(key);

                                // Example: Ctrl held while S is pressed turns KeyData S into
                                // S|Control, which renders as "CTRL S".
                                if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                                {
                                    keyEventArgs = new KeyEventArgs(keyEventArgs.KeyData | Keys.Alt);
                                }
                                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                                {
                                    keyEventArgs = new KeyEventArgs(keyEventArgs.KeyData | Keys.Control);
                                }
                                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                                {
                                    keyEventArgs = new KeyEventArgs(keyEventArgs.KeyData | Keys.Shift);
                                }

                                // GetKeyState sets the high bit, giving a negative short, while
                                // the key is down. Either Win key sets the flag.
                                if (!_IsWinPressed && GetKeyState(VirtualKeyStates.VK_LWIN) < 0)
                                {
                                    _IsWinPressed = true;
                                }

                                if (!_IsWinPressed && GetKeyState(VirtualKeyStates.VK_RWIN) < 0)
                                {
                                    _IsWinPressed = true;
                                }

                                if (KeyUp != null)
                                {
                                    OnKeyUp(keyEventArgs);
                                }
                                if (ShortcutPressed != null)
                                {
                                    string keyPressed = ConvertKeysToString(keyEventArgs);
                                    // The list lookup is an exact, case-sensitive string match.
                                    if (ShortcutKeysList != null && !string.IsNullOrEmpty(keyPressed) && ShortcutKeysList.Contains(keyPressed))
                                    {
                                        callNextHook = false;
                                        EnumShortcutType enumShortcutType = EnumShortcutType.Undefined;
                                        // Both comparisons ignore case. If both configured
                                        // shortcuts equal the pressed text, the search type wins
                                        // because it is checked last. Any other match stays
                                        // Undefined.
                                        if (string.Compare(ConfigurationHelper.ShortcutKeySyMenu, keyPressed, true) == 0)
                                        {
                                            enumShortcutType = EnumShortcutType.SyMenuView;
                                        }
                                        if (string.Compare(ConfigurationHelper.ShortcutKeySyMenuSearch, keyPressed, true) == 0)
                                        {
                                            enumShortcutType = EnumShortcutType.SyMenuSearch;
                                        }

                                        OnShortcutPressed(new ShortcutKeysPressedEventArgs(enumShortcutType, keyPressed));
                                        // A nonzero return from a low-level hook stops the
                                        // keystroke from reaching later hooks and the focused
                                        // window.
                                        return 1;
                                    }
                                }
                                break;
                        }
                    }
                }
                // key holds a value only when the key-down path above read one. Shift and Control
                // come from the modifier cases, and Enter reaches here only if it did not match a
                // shortcut.
                if (callNextHook && ShortcutPressed != null)
                {
                    switch (key)
                    {
                        case Keys.Enter:
                            OnShortcutPressed(new ShortcutKeysPressedEventArgs(EnumShortcutType.Enter, string.Empty));
                            break;

                        case Keys.ShiftKey:
                        case Keys.LShiftKey:
                        case Keys.RShiftKey:
                            OnShortcutPressed(new ShortcutKeysPressedEventArgs(EnumShortcutType.Shift, string.Empty));
                            break;

                        case Keys.ControlKey:
                        case Keys.LControlKey:
                        case Keys.RControlKey:
                            OnShortcutPressed(new ShortcutKeysPressedEventArgs(EnumShortcutType.Control, string.Empty));
                            break;
                    }
                }
            }
            catch { }

            // callNextHook is false here only if a ShortcutPressed handler threw after a match.
            // The keystroke is then still swallowed.
            return callNextHook ? CallNextHookEx(_HookId, nCode, wParam, lParam) : 1;
        }

        /// <summary>
        /// Builds the text in a fixed order: SHIFT, CTRL, ALT, WIN, then the key. Example:
        /// Shift+Win+E gives "SHIFT WIN E". KeyCode None returns an empty string, and the WIN part
        /// uses the state sampled by the last hook callback.
        /// </summary>
        public string ConvertKeysToString(KeyEventArgs keyEventArgs)
        {
            string result = string.Empty;

            if (keyEventArgs.KeyCode == Keys.None)
            {
                return result;
            }


            if (keyEventArgs.Modifiers != Keys.None)
            {
                if ((keyEventArgs.Modifiers & Keys.Shift) == Keys.Shift)
                {
                    result += "SHIFT ";
                }
                if ((keyEventArgs.Modifiers & Keys.Control) == Keys.Control)
                {
                    result += "CTRL ";
                }
                if ((keyEventArgs.Modifiers & Keys.Alt) == Keys.Alt)
                {
                    result += "ALT ";
                }
            }

            if (_IsWinPressed)
            {
                result += "WIN ";
            }

            // Top-row and keypad digits both keep only their last character, so D5 and NumPad5
            // both render as "5".
            if ((keyEventArgs.KeyCode >= Keys.D0 && keyEventArgs.KeyCode <= Keys.D9) || (keyEventArgs.KeyCode >= Keys.NumPad0 && keyEventArgs.KeyCode <= Keys.NumPad9))
            {
                string tmpIs0To9 = keyEventArgs.KeyCode.ToString();
                result += tmpIs0To9.Substring(tmpIs0To9.Length - 1);
            }
            else
            {
                // A Win key on its own adds nothing after the prefix, leaving e.g. "WIN " with its
                // trailing space.
                if (keyEventArgs.KeyCode == Keys.LWin || keyEventArgs.KeyCode == Keys.RWin)
                {
                    // don't want to write anything but the modifier
                }
                else
                {
                    result += keyEventArgs.KeyCode.ToString();
                }
            }

            return result;
        }


        #endregion Methods
    }
}
