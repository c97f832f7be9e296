/*
 * Toolstrip label that shows an image embedded in the assembly as its background at a fixed size.
 * It puts the hand cursor on its parent while the mouse is over it.
 */
namespace SyMenu.Controls
{
    using SyMenu.Services;
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using System.IO;

    public class SyToolStripBackImage : ToolStripLabel
    {
        public SyToolStripBackImage()
        {
            base.AutoSize = false;
            // 0xba by 0x39 is 186 by 57 pixels; AutoSize is turned off first so this size holds.
            base.Size = new Size(0xba, 0x39);
			System.Reflection.Assembly _assembly = System.Reflection.Assembly.GetExecutingAssembly();
            base.BackgroundImage = new Bitmap(_assembly.GetManifestResourceStream("SyMenu.Resources.Logo.rennovik.png"));
            base.MouseLeave += new EventHandler(this.SyToolStripBackImage_MouseLeave);
            base.MouseEnter += new EventHandler(this.SyToolStripBackImage_MouseEnter);
        }
        private void SyToolStripBackImage_MouseEnter(object sender, EventArgs e)
        {
            // A ToolStripItem has no Cursor of its own, so the parent's cursor is changed.
            base.Parent.Cursor = Cursors.Hand;
        }
        private void SyToolStripBackImage_MouseLeave(object sender, EventArgs e)
        {
            // Leaving always sets the arrow, not whatever cursor the parent had before.
            base.Parent.Cursor = Cursors.Arrow;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
