/*
 * Progress bar that turns off the native visual style and paints itself. It draws the themed
 * horizontal track, then a solid fill whose width is Value divided by Maximum times the client
 * width, then CustomText in bold, centered on top, when that text is set. SetWindowTheme runs once
 * the window handle exists, and the two styles set in the constructor send all drawing through
 * OnPaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using SyMenu.Libraries.Entities;
using static SyMenu.Libraries.Entities.Themes;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Controls
{
    [ToolboxBitmap(typeof(AppIcons), "appl.ico")]
    public class SyProgressBar : ProgressBar
    {
        [DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme")]
        extern static int SetWindowTheme(IntPtr hWnd, string appname, string idlist);

        private System.ComponentModel.IContainer components = null;
        public SyProgressBar()
        {
            InitializeComponent();
            // UserPaint makes the control call OnPaint instead of letting Windows draw the bar,
            // and AllPaintingInWmPaint skips the separate background erase.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Empty strings for the application name and the id list turn off the visual style for
            // this window.
            SetWindowTheme(Handle, "", "");
            base.OnHandleCreated(e);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string CustomText { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = this.ClientRectangle;
            Graphics g = e.Graphics;

            ProgressBarRenderer.DrawHorizontalBar(g, rect);
            // For example, Value 30, Maximum 120 and a client width of 200 give round(0.25 * 200)
            // = 50 px. A width that rounds to zero is skipped, since the gradient brush cannot be
            // built on an empty rectangle.
            if (this.Value > 0)
            {
                Rectangle rectprogress = new Rectangle(rect.X, rect.Y, (int)Math.Round(((float)this.Value / this.Maximum) * rect.Width), rect.Height);
                if (rectprogress.Width > 0)
                {
                    // Both gradient stops use the same color, so the fill is solid.
                    LinearGradientBrush brushprogress = new LinearGradientBrush(rectprogress, ColorRepository.MediumBlueColor, ColorRepository.MediumBlueColor, LinearGradientMode.Vertical);
                    g.FillRectangle(brushprogress, 0, 0, rectprogress.Width, rectprogress.Height);
                }
            }

            if (!string.IsNullOrEmpty(CustomText))
            {
                var stringprogress = CustomText;
                var f = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.UIText, EnumFontAttributes.Bold);
                SizeF len = g.MeasureString(stringprogress, f);
                // The measured text is centered in the control and moved 2 px down.
                var location = new Point(Convert.ToInt32((Width / 2) - len.Width / 2), Convert.ToInt32((Height / 2) - len.Height / 2) + 2);
                g.DrawString(stringprogress, f, Brushes.Black, location);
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
            SuspendLayout();
            ResumeLayout(false);
        }
    }

}
