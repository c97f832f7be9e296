using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    /// <summary>
    /// Tree of the menu-structure designer. Its nodes are TreeNodeCustom, which remember the
    /// structure element they show and the tree they were built in; the icons of the nodes are
    /// appended to its own ImageList by SyStructureBuilder.
    /// </summary>
    public class SyStructureTreeview : TreeView
    {
        /// <summary>
        /// The tree a node was built in: the active menu structure or the library of elements.
        /// </summary>
        public enum SourceTreeviewEnum
        {
            MenuStructure,
            ItemLibrary
        }

        /// <summary>
        /// A node carrying its element. A null SourceElement marks the "..." placeholder of an
        /// empty container.
        /// </summary>
        public class TreeNodeCustom : TreeNode
        {
            public SourceTreeviewEnum SourceTreeview { get; private set; }

            public MenuStructureElement SourceElement { get; private set; }

            public TreeNodeCustom(SourceTreeviewEnum sourceTreeview, MenuStructureElement sourceElement)
            {
                SourceTreeview = sourceTreeview;
                SourceElement = sourceElement;
            }
        }

        public SyStructureTreeview()
        {
            ImageList = new ImageList
            {
                ColorDepth = ColorDepth.Depth32Bit,
                ImageSize = new Size(16, 16)
            };
        }

        /// <summary>
        /// The designer sets OwnerDrawText; the text is drawn the default way.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawNode(e);
        }
    }
}
