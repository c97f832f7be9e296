/*
 * Masked text box that, after the base handles message 0x85, draws a 1 px rectangle over the outer
 * edge of its window through a window DC: silver normally, and white when BorderStyle is None.
 */
using SyMenu.Libraries.Windows;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    public class SyMaskedTextbox : MaskedTextBox
    {
        private IContainer components = null;

        public SyMaskedTextbox()
        { }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x85)
            {
                var hdc = WindowsAPI.GetWindowDC(this.Handle);
                Pen pen = BorderStyle == BorderStyle.None ? Pens.White : System.Drawing.Pens.Silver;

                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
                // The DC from GetWindowDC is released after the Graphics using it is disposed.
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
            // SyMaskedTextbox
            this.ResumeLayout(false);

        }
    }
}
