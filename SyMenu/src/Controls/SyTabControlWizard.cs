using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    /// <summary>
    /// Tab control for wizards: the tab headers are not shown, the code moves from page to page.
    /// </summary>
    public class SyTabControlWizard : TabControl
    {
        public SyTabControlWizard()
        {
            Appearance = TabAppearance.FlatButtons;
            ItemSize = new Size(0, 1);
            SizeMode = TabSizeMode.Fixed;
        }
    }
}
