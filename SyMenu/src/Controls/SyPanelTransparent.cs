/*
 * Panel with a transparent background, so its parent shows through, and with double buffering
 * turned on.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{

    public class SyPanelTransparent : Panel
    {

        public SyPanelTransparent()
        {
            // The transparent-back-color style must be set before BackColor is assigned
            // Color.Transparent, or the setter throws.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.DoubleBuffered = true;
        }
    }

}
