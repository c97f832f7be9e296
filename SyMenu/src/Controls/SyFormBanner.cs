/*
 * Form that opens centered over its parent, with no maximize or minimize box and no taskbar entry.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    public class SyFormBanner : SyForm
    {
        public SyFormBanner()
        {
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
        }

        private void InitializeComponent()
        {
            SuspendLayout();

            ClientSize = new Size(284, 261);
            Name = "SyFormBanner";
            ResumeLayout(false);

        }
    }
}
