/*
 * Draws a radio button in button appearance as a flat tab: a light grey filled and bordered box
 * when checked, a light blue fill while the mouse is over an unchecked tab, black text on the left
 * and a dotted frame when focused. MouseEnter and MouseLeave set the mouseHover flag and force an
 * immediate repaint, and OnPaint combines that flag with Checked and Focused to decide what to
 * draw.
 */
using SyMenu.Libraries.Entities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    [ToolboxBitmap(typeof(AppIcons), "appl.ico")]
    public class SyButtonTabControl : RadioButton
    {
        private Color borderColorSelected = Color.FromArgb(217, 217, 217);
        private Color backColorSelected = Color.FromArgb(240, 240, 240);
        private Color hoveringColor = Color.FromArgb(216, 234, 249);

        /// <summary>
        /// Set only by the mouse handlers; OnPaint uses it only while the tab is unchecked.
        /// </summary>
        private bool mouseHover = false;
        private IContainer components = null;

        public SyButtonTabControl()
        {
            InitializeComponent();

            // Button appearance turns the radio into a toggle shape; OnPaint then paints over the
            // base rendering.
            Appearance = Appearance.Button;

            this.MouseEnter += SyButtonTabControl_MouseEnter;
            this.MouseLeave += SyButtonTabControl_MouseLeave;

        }

        private void SyButtonTabControl_MouseEnter(object sender, EventArgs e)
        {
            mouseHover = true;
            // Refresh repaints synchronously, so the hover color appears without waiting for a
            // later paint cycle.
            this.Refresh();
        }

        private void SyButtonTabControl_MouseLeave(object sender, EventArgs e)
        {
            mouseHover = false;
            this.Refresh();
        }


        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Graphics g = pevent.Graphics;

            Rectangle r = pevent.ClipRectangle;

            // Covers the base radio rendering drawn just above with white, within the clip area.
            g.FillRectangle(Brushes.White, r);

            if (Checked)
            {
                g.FillRectangle(new SolidBrush(backColorSelected), 0, 0, Width - 1, Height - 2);
                g.DrawRectangle(new Pen(borderColorSelected), 0, 0, Width - 1, Height - 2);
            }

            if ((Checked == false) && mouseHover)
            {
                g.FillRectangle(new SolidBrush(hoveringColor), 0, 0, Width - 1, Height - 2);
            }

            SizeF sz = g.MeasureString(Text, Font);

            // Text starts 5 px from the left and is centered vertically: with Height 30 and a text
            // height of 15 the top is 15 - 7.5 = 7.5, which Convert.ToInt32 rounds to 8.
            Point p = new Point(5, Convert.ToInt32(Height / 2 - sz.Height / 2));

            g.DrawString(Text, Font, Brushes.Black, p);
           
            if (Focused)
            {
                Pen pen = new Pen(Color.Silver, 1);
                pen.DashStyle = DashStyle.Dot;
                using (pen)
                {
                    // Dotted frame inset 2 px from the top-left and shrunk by 5 and 6 px, so it
                    // stays inside the tab box that ends at Width - 1 and Height - 2.
                    Rectangle rect = new Rectangle(ClientRectangle.X + 2, ClientRectangle.Y + 2, ClientRectangle.Width - 5, ClientRectangle.Height - 6);
                    g.DrawRectangle(pen, rect);
                }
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
            // SyButtonTabControl
            this.ResumeLayout(false);

        }
    }
}
