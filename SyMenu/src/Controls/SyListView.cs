/*
 * List view with double buffering, a light steel blue highlight on selected items, and a silver 1
 * px border drawn over the window after message 0x85. Setting BackColor also fills the background
 * with a tiled 1×1 bitmap in the parent's back color. The public BackgroundImage setter ignores
 * values, so only that path can change the image.
 */
using SyMenu.Libraries.Windows;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    public class SyListView : ListView
    {
        /// <summary>
        /// Holds the parent color last used for the background bitmap, so the bitmap is rebuilt
        /// only when the parent's color differs.
        /// </summary>
        private Color DisableColor;

        private IContainer components = null;

        public SyListView()
        {
            this.DoubleBuffered = true;
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;

                // Nothing happens while the control has no parent, so a BackColor set before
                // parenting leaves the background image unchanged.
                if (base.Parent != null && base.Parent.BackColor != DisableColor)
                {
                    DisableColor = base.Parent.BackColor;
                    Bitmap background = new Bitmap(1, 1);
                    background.SetPixel(0, 0, DisableColor);
                    base.BackgroundImage = background;
                    base.BackgroundImageTiled = true;
                }
            }
        }

        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Every item is recolored on each selection change: selected items get the highlight,
            // and all others go back to the list's BackColor.
            foreach (ListViewItem item in this.Items)
            {
                if (item.Selected)
                {
                    item.BackColor = System.Drawing.Color.LightSteelBlue;
                }
                else
                {
                    item.BackColor = this.BackColor;
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x85)
            {
                var hdc = WindowsAPI.GetWindowDC(this.Handle);
                // With no border style the edge is painted white, otherwise silver.
                Pen pen = BorderStyle == BorderStyle.None ? Pens.White : System.Drawing.Pens.Silver;

                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
                WindowsAPI.ReleaseDC(this.Handle, hdc);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // SyListView
            this.ResumeLayout(false);

        }
    }
}
