using System.Windows.Forms;

namespace SyMenu.Controls
{
    /// <summary>
    /// Menu separator; the second constructor hooks a mouse-up handler, so a click on the line can
    /// be handled like a click on an item.
    /// </summary>
    public class SyToolStripSeparator : ToolStripSeparator
    {
        public SyToolStripSeparator()
        {
        }

        public SyToolStripSeparator(MouseEventHandler mouseUpEventHandler) : this()
        {
            MouseUp += mouseUpEventHandler;
        }
    }
}
