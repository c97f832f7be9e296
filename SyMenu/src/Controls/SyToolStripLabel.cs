using System.Windows.Forms;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Controls
{
    /// <summary>
    /// Text line inside a menu: the caption of a SyLabel item or the path line under a large item.
    /// </summary>
    public class SyToolStripLabel : ToolStripLabel
    {
        public SyToolStripLabel(string text, bool enabled) : base(text)
        {
            Enabled = enabled;
            ForeColor = ColorsHelper.LabelColor;
        }
    }
}
