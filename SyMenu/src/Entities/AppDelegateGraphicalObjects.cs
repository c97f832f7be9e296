/*
 * Groups delegate types for passing callbacks between menu code: handlers for extended-menu clicks
 * and for item clicks with an action, a separator factory, a search-results callback carrying the
 * search thread's Guid and container item, and a SyTreeNode callback returning nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SyMenu.Controls;
using SyMenu.Libraries.Entities;

namespace SyMenu.Entities
{
    public class AppDelegateGraphicalObjects
    {
        #region ToolStripItem Management

        internal delegate void RecursionSyTreeNodeDelegateVoid(SyTreeNode tn);

        #endregion ToolStripItem Management

        #region Delegates
        public delegate void ClickForExtendedMenu(object sender, ExtendedMenuOpenEventArgs e);

        public delegate SyToolStripSeparator CreateSeparatorDelegate();

        public delegate void CallbackFromSearchThread(System.Guid searchItemCurrentThreadInternal, List<ToolStripItem> itemList, SyToolStripMenuItemMarquee container);

        public delegate void ManageClickOnItem(SyToolStripMenuItemMarquee clickedItem, EnumSyItemAction currentAction);

        #endregion Delegates
    }
}
