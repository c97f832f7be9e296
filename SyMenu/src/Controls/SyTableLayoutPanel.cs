using System.Windows.Forms;

namespace SyMenu.Controls
{
    /// <summary>
    /// Double-buffered table layout panel, so the many rows of the forms do not flicker while resizing.
    /// </summary>
    public class SyTableLayoutPanel : TableLayoutPanel
    {
        public SyTableLayoutPanel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
