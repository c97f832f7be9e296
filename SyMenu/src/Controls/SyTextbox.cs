using SyMenu.Libraries.Windows;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    /// <summary>
    /// Text box whose outer edge is overdrawn with a flat 1-pixel frame in BorderColor.
    /// </summary>
    public class SyTextbox : TextBox
    {
        public SyTextbox()
        {
            BorderColor = Color.Silver;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColor { get; set; }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // 0x85 is WM_NCPAINT: the frame is drawn after the base paints the non-client area.
            if (m.Msg == 0x85 && BorderStyle != BorderStyle.None)
            {
                var hdc = WindowsAPI.GetWindowDC(this.Handle);
                if (hdc == System.IntPtr.Zero) return;
                using (Graphics g = Graphics.FromHdc(hdc))
                using (Pen pen = new Pen(BorderColor))
                {
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
                WindowsAPI.ReleaseDC(this.Handle, hdc);
            }
        }
    }
}
