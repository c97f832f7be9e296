/*
 * Flow layout panel with a white background and an optional border drawn in OnPaint. When
 * BorderVisible is true, the native BorderStyle is switched off and a rectangle in BorderColor and
 * BorderWidth is painted over the base content; in the designer only the base painting runs.
 */
using SyMenu.Libraries.Helpers;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    public class SyFlowLayoutPanel : FlowLayoutPanel
    {
        public SyFlowLayoutPanel()
        {
            BackColor = Color.White;
            BorderWidth = 1;
            BorderColor = ColorsFormsHelper.BorderColor;
            BorderVisible = false;
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColor { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool BorderVisible { get; set; }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int BorderWidth
        {
            get;
            set;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (DesignMode)
            {
                base.OnPaint(e);
            }
            else
            {
                if (BorderVisible)
                {
                    // Turning off the native border keeps it from showing alongside the drawn one.
                    BorderStyle = BorderStyle.None;
                }

                base.OnPaint(e);

                if (BorderVisible)
                {
                    using (var pen = new Pen(BorderColor, BorderWidth))
                    {
                        // The rectangle is pulled in by BorderWidth so its far edges stay visible:
                        // with a 200 px client width and a width of 1 it spans x 0 to 199.
                        e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - BorderWidth, ClientSize.Height - BorderWidth);
                    }
                }
            }
        }
    }
}
