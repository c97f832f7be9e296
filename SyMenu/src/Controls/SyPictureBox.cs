/*
 * Picture box that creates its tooltip on the first SetTooltip call and then reuses that one
 * tooltip, replacing title and text on later calls.
 */
using System;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    public class SyPictureBox : PictureBox
    {
        private SyMenu.Controls.SyToolTip picTooltip = null;

        public SyPictureBox()
        {
        }
        public void SetTooltip(string title, string caption)
        {
            if (picTooltip == null) { picTooltip = new SyToolTip(); }
            picTooltip.ToolTipTitle = title;
            picTooltip.SetToolTip(this, caption + Environment.NewLine);
        }

    }
}
