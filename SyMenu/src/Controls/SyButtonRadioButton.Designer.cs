using System.Drawing;
using System.Windows.Forms;
using SyMenu.Libraries.Entities;
using static SyMenu.Libraries.Entities.Themes;

namespace SyMenu.Controls
{
    [ToolboxBitmap(typeof(AppIcons), "appl.ico")]
    public class SyButtonRadioButton : RadioButton
    {
        public SyButtonRadioButton()
        {
            InitializeComponent();
            FlatStyle = FlatStyle.Flat;
            Appearance = Appearance.Button;
        }

        protected override bool ShowFocusCues => false;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Pen pen = new Pen(Color.Silver, 1))
            {
                Rectangle rect = new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
                e.Graphics.DrawRectangle(pen, rect);
            }

            if (Focused)
            {
                using (Pen p = new Pen(Color.Silver, 1) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                {
                    Rectangle rect = new Rectangle(ClientRectangle.X + 3, ClientRectangle.Y + 3, ClientRectangle.Width - 7, ClientRectangle.Height - 8);
                    e.Graphics.DrawRectangle(p, rect);
                }
            }
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
	}
}
