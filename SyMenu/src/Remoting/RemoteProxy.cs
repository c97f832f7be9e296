/*
 * Receives command strings inside the running instance and acts on them. "show" posts the main
 * context menu request to the taskbar form's thread with BeginInvoke, because remoting calls
 * arrive on a different thread from the form's.
 */
using System;
using SyMenu.Libraries.Entities;

namespace SyMenu.Remoting
{
    public class RemoteProxy : MarshalByRefObject
    {
        /// <summary>
        /// execute syMenu command
        /// "show" : open main menu
        /// "ping" : check that the instance is running
        /// </summary>
        /// <param name="commandName"></param>
        public Boolean ExecuteCommand(String commandName)
        {
            switch (commandName)
            {
                case "show":
                    try
                    {
                        ShowMenuEventArgs e = new ShowMenuEventArgs(EnumShortcutType.ShowContextMenu);
                        //open main menu
                        FormTaskBar._Instance.BeginInvoke(new ShowPopupDelegate(FormTaskBar._Instance.ContextMainMenuShow), new object[] { e });
                        // True means the request was queued, not that the menu has opened. If
                        // queuing throws, control leaves the case and the method returns the final
                        // false.
                        return true;
                    }
                    catch { }

                    break;
                case "ping":
                    return true;

                default:
                    break;
            }
            return false;

        }

        private delegate void ShowPopupDelegate(ShowMenuEventArgs e);
    }
}
