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

            // Subscribed before the builder's handler, which starts a drag that keeps the button
            // release: the press is ended here, so the tree does not go on tracking it (and
            // highlighting a node that the drag has since cleared) while the drag runs.
            MouseDown += (sender, e) => OnMouseUp(new MouseEventArgs(MouseButtons.None, 0, e.X, e.Y, 0));
        }

        /// <summary>
        /// The designer sets OwnerDrawText: the text is drawn on one line, in the node's colour
        /// (grey for the placeholder), highlighted when selected.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            Color _ForeColor = e.Node.ForeColor.IsEmpty ? ForeColor : e.Node.ForeColor;
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                _ForeColor = SystemColors.HighlightText;
            }
            Font _Font = e.Node.NodeFont ?? Font;
            TextRenderer.DrawText(e.Graphics, e.Node.Text, _Font, new Point(e.Bounds.X, e.Bounds.Y + (e.Bounds.Height - _Font.Height) / 2), _ForeColor, TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
            base.OnDrawNode(e);
        }
    }
}
