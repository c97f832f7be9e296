/*
 * Flat material button with a silver 1 px frame, a write-only Tooltip property and an Enabled
 * property that also switches colors. It is white with black text when enabled and light grey with
 * gray text when disabled.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;
using SyMenu.Libraries.Entities;

namespace SyMenu.Controls
{
    [ToolboxBitmap(typeof(AppIcons), "appl.ico")]
    public class SyMaterialButton : MaterialFlatButton
    {

        private ToolTip BtnTooltip;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new string Tooltip
        {
            // Each assignment creates a new ToolTip for this button rather than updating an
            // earlier one.
            set
            {
                BtnTooltip = new ToolTip();
                BtnTooltip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// Only assignments through this shadowing property update the colors; setting Enabled
        /// through a Control or base reference skips them.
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
                BackColor = Color.White;
                ForeColor = Color.Black;
            }
            else
            {
                BackColor = Color.FromArgb(244, 244, 244);
                ForeColor = Color.Gray;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            using (Pen pen = new Pen(Color.Silver, 1))
            {
                // Width and height are reduced by 1 so the right and bottom lines fall inside the
                // client area.
                Rectangle rect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
                pevent.Graphics.DrawRectangle(pen, rect);
            }
        }

        private IContainer components = null;
        public SyMaterialButton()
        {
            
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
            // SyMaterialButton
            this.ResumeLayout(false);

        }
    }
}
