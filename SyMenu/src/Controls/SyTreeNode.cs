using System.Windows.Forms;
using SyMenu.Libraries.Entities;

namespace SyMenu.Controls
{
    /// <summary>
    /// Tree node that carries the menu item it shows, with the same image when selected.
    /// </summary>
    public class SyTreeNode : TreeNode
    {
        public SyBaseEntity SyItem { get; set; }

        public SyTreeNode(SyBaseEntity syItem, string text, int imageIndex) : base(text, imageIndex, imageIndex)
        {
            SyItem = syItem;
            // The tree finds its nodes by name.
            Name = text;
        }
    }
}
