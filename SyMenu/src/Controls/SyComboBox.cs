/*
 * Flat combo box that paints a 1 px silver border over its whole window after every message it
 * handles. The nested TextValueItem pairs a display text with a value for use as a list entry.
 */
using SyMenu.Libraries.Windows;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    public class SyComboBox : ComboBox
    {
        public class TextValueItem
        {
            public string Text { get; set; }
            public string Value { get; set; }

            public TextValueItem(string text, string value)
            {
                Text = text;
                Value = value;
            }
            /// <summary>
            /// The combo box shows an item's ToString, so only Text appears in the list.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }

        private IContainer components = null;

        public SyComboBox()
        {
            InitializeComponent();
            FlatStyle = FlatStyle.Flat;
        }

        protected override void WndProc(ref Message m)
        {
            // Base handling runs first so the border lands on top of whatever it painted;
            // GetWindowDC covers the full window rather than only the client area, and the DC is
            // released after the Graphics is disposed.
            base.WndProc(ref m);
            var hdc = WindowsAPI.GetWindowDC(this.Handle);
            Pen pen = System.Drawing.Pens.Silver;

            using (Graphics g = Graphics.FromHdc(hdc))
            {
                g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
            WindowsAPI.ReleaseDC(this.Handle, hdc);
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

            this.ResumeLayout(false);
        }
    }
}
