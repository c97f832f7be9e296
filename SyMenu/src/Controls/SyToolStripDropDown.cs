/*
 * A ToolStripDropDown subclass whose constructor adds nothing to the base class.
 */
using System.Windows.Forms;
using SyMenu.Helpers;

namespace SyMenu.Controls
{
    public class SyToolStripDropDown : ToolStripDropDown
    {
        public SyToolStripDropDown()
        {
        }
    }
}
