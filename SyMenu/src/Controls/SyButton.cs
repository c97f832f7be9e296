/*
 * Flat WinForms button that paints its own silver one-pixel border and a dotted inner focus
 * rectangle, and switches between theme colors and a fixed gray scheme when Enabled is set through
 * this class. The constructor removes the base flat border so the OnPaint outline is the only one
 * drawn.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyMenu.Libraries.Entities;
using static SyMenu.Libraries.Entities.Themes;

namespace SyMenu.Controls
{
    [ToolboxBitmap(typeof(AppIcons), "appl.ico")]
    public class SyButton : Button
    {
        public SyButton()
        {
            InitializeComponent();
            FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
        }

        private ToolTip BtnTooltip;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Tooltip
        {
            // Write-only: each assignment creates a new ToolTip and binds the text to this button.
            set
            {
                BtnTooltip = new ToolTip();
                BtnTooltip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// Hides Button.Enabled rather than overriding it, so only sets made through a SyButton
        /// reference recolor the button; sets through a Control or Button reference skip
        /// SetColorAccordingToEnable.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new bool Enabled
        {
            get => base.Enabled;
            set
            {
                base.Enabled = value;
                SetColorAccordingToEnable();
            }
        }

		private void SetColorAccordingToEnable()
		{
            if (Enabled)
            {
                BackColor = ColorRepository.BackColor;
                ForeColor = ColorRepository.ForeColor;
            }
            else
            {
                BackColor = Color.FromArgb(244, 244, 244);
                ForeColor = Color.Gray;
            }

            Invalidate();
        }

		/// <summary>
		/// Turns off the built-in focus rectangle so only the dotted one drawn in OnPaint appears.
		/// </summary>
		protected override bool ShowFocusCues => false;

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			Graphics g = pevent.Graphics;

			using (Pen p = new Pen(Color.Silver, 1))
			{
				// DrawRectangle covers width plus one pixels, so subtracting 1 keeps the right and
				// bottom edges inside: a 75x23 button gets a 74x22 rectangle spanning pixels 0 to
				// 74 and 0 to 22.
				Rectangle rect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
				g.DrawRectangle(p, rect);
			}

			if (Focused)
			{
				using (Pen p = new Pen(Color.Silver, 1) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
				{
					Rectangle rect = new Rectangle(ClientRectangle.X + 3, ClientRectangle.Y + 3, ClientRectangle.Width - 7, ClientRectangle.Height - 7);
					g.DrawRectangle(p, rect);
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
