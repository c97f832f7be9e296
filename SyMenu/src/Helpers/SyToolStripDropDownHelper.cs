using System;
using System.Reflection;
using System.Windows.Forms;

namespace SyMenu.Helpers
{
    /// <summary>
    /// Scrolling of long drop-down menus. WinForms keeps the scroll buttons and the scroll step of
    /// a ToolStripDropDownMenu internal, so they are reached by name; where they do not exist
    /// nothing happens.
    /// </summary>
    public static class SyToolStripDropDownHelper
    {
        private const int ScrollButtonsHeight = 20;
        private const BindingFlags InternalMember = BindingFlags.Instance | BindingFlags.NonPublic;

        public static void IncreaseScrollButtonsSize(ToolStripDropDown dropDown)
        {
            foreach (string buttonName in new[] { "UpScrollButton", "DownScrollButton" })
            {
                if (dropDown.GetType().GetProperty(buttonName, InternalMember)?.GetValue(dropDown, null) is ToolStripItem scrollButton)
                {
                    scrollButton.AutoSize = false;
                    scrollButton.Height = ScrollButtonsHeight;
                }
            }
        }

        /// <summary>
        /// One menu step per wheel notch: up when the wheel turns away from the user.
        /// </summary>
        public static void ScrollMenuWithMouseWheel(ToolStripDropDown dropDown, MouseEventArgs e)
        {
            MethodInfo scrollInternal = dropDown.GetType().GetMethod("ScrollInternal", InternalMember, null, new[] { typeof(bool) }, null);
            if (scrollInternal == null)
            {
                return;
            }

            for (int notch = 0; notch < Math.Abs(e.Delta / SystemInformation.MouseWheelScrollDelta); notch++)
            {
                scrollInternal.Invoke(dropDown, new object[] { e.Delta > 0 });
            }
        }
    }
}
