/*
 * Declares delegate types nested in a class that has no fields or logic, giving named signatures
 * for callbacks that carry bytes, strings, string lists, message-box settings, WinForms controls,
 * tool strip items, tree nodes and folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SyMenu.Libraries.Entities
{
    public class AppDelegate
    {
        /// <summary>
        /// Code refers to the nested delegates as AppDelegate.Name, so they need no instance.
        /// </summary>
        public AppDelegate()
        {
        }

        public delegate void ByteArrayFromSecondaryThread(byte[] byteArray);
        /// <summary>
        /// Returns a bool for the given Guid, which the invoker reads as a go-on signal.
        /// </summary>
        public delegate bool CallbackFromSearchThreadFileCanContinue(Guid guid);
        public delegate void CallbackFromSecondaryThread();
        public delegate void ClickNotification(object sender, MouseEventArgs e);
        public delegate void CurrentItemGestureChange(string guid, string gesture);
        public delegate void MessageFromSecondaryThread(string message);
        public delegate void MessageFromSecondaryThread2(string message1, string message2);
        /// <summary>
        /// Carries MessageBoxButtons and MessageBoxIcon alongside two strings.
        /// </summary>
        public delegate void MessageFromSecondaryThread3(string message1, string message2, MessageBoxButtons buttons, MessageBoxIcon icon);
        public delegate void RecursionControlDelegateVoid(Control sc);
        /// <summary>
        /// Returns a SyProgramCmd for a container, unlike RecursionSyContainerDelegateVoid, which
        /// returns nothing.
        /// </summary>
        public delegate SyProgramCmd RecursionSyContainerDelegate(Interfaces.ISyContainer sc);
        public delegate void RecursionSyContainerDelegateVoid(Interfaces.ISyContainer sc);
        public delegate void RecursiveIterateHoverToolstrip(ToolStripItemCollection toolStripItemCollection);
        public delegate ToolStripItem[] RecursiveLoadChildren(Interfaces.ISyContainer parentSyContainer);
        public delegate void RercursionFoldersDelegate(DirectoryInfo folder, TreeNode node);
        public delegate void RercursionSyTreeNodesDelegate(TreeNodeCollection nodes);
        public delegate void StringListFromSecondaryThread(List<string> list);
    }
}
