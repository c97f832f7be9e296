/*
 * Themed WinForms panels. SyPanel can draw its own border over its painted content, and it can use
 * a diagonal gradient bitmap as a stretched background image. SyPanelPartiallyFilled builds on
 * SyPanel to draw a fixed-size usage bar with a normal share, a trash share and a centered
 * caption. The gradient is built only when HasBackgroundImage is already true as
 * CreateBackgroundImage runs, so callers set that flag and then call UpdateBackgroundImage. When
 * painting, the derived bar draws its fills first and then calls SyPanel.OnPaint, which draws the
 * border on top of them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using static SyMenu.Libraries.Entities.Themes;

namespace SyMenu.Controls
{
    public class SyPanel : Panel
    {
        public SyPanel()
        {
            // Border and gradient colors start from the shared form color helper, so each new
            // panel picks up the current theme values.
            this.BorderWidth = 1;
            this.BorderColor = Libraries.Helpers.ColorsFormsHelper.BorderColor;
            this.GradientColor1 = Libraries.Helpers.ColorsFormsHelper.BackColor1;
            this.GradientColor2 = Libraries.Helpers.ColorsFormsHelper.BackColor2;
            //The following prevents flickering
            this.BorderVisible = false;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // HasBackgroundImage is still false at this point, so this call creates no image. A
            // gradient appears only after a caller sets the flag and calls UpdateBackgroundImage.
            CreateBackgroundImage();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool BorderVisible { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool HasBackgroundImage { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColor { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int BorderWidth { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color GradientColor1 { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color GradientColor2 { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            // In the designer the panel uses plain Panel painting with no custom border.
            if (DesignMode)
            {
                base.OnPaint(e);
                return;
            }

            // The native border is dropped while the custom one is drawn so the two do not stack.
            if (this.BorderVisible) { this.BorderStyle = BorderStyle.None; }
            base.OnPaint(e);
            if (this.BorderVisible)
            {
                // The border is drawn after base.OnPaint, so it sits over anything painted by
                // Paint handlers. Subtracting BorderWidth keeps the right and bottom edges
                // visible: at width 1 on a 100x40 client area the rectangle spans 0..99 and 0..39.
                using var p = new Pen(this.BorderColor, this.BorderWidth);
                e.Graphics.DrawRectangle(p, 0, 0, this.ClientSize.Width - this.BorderWidth, this.ClientSize.Height - this.BorderWidth);
            }

        }

        protected override void OnResize(System.EventArgs eventargs)
        {
            // Repainting on each resize redraws the border at the new edges. The gradient image is
            // not rebuilt here; it is only stretched to the new size.
            Invalidate();
            base.OnResize(eventargs);
        }

        public void UpdateBackgroundImage()
        {
            CreateBackgroundImage();
        }

        private void CreateBackgroundImage()
        {
            if (this.HasBackgroundImage)
            {
                this.BackgroundImage = ContainerPainter(ClientRectangle, GradientColor1, GradientColor2);
                this.BackgroundImageLayout = ImageLayout.Stretch;
            }

        }

        /// <summary>
        /// Returns a bitmap the size of r, filled from background1 at the top-left to background2
        /// at the bottom-right. An empty rectangle makes the brush and Bitmap constructors throw,
        /// so this needs a non-zero client size.
        /// </summary>
        private Image ContainerPainter(Rectangle r, Color background1, Color background2)
        {
            LinearGradientBrush myBrush = new LinearGradientBrush(r, background1, background2, LinearGradientMode.ForwardDiagonal);
            Bitmap b = new Bitmap(r.Width, r.Height);
            Graphics g = Graphics.FromImage(b);
            g.FillRectangle(myBrush, r);
            return b;
        }
    }


    /// <summary>
    /// Bar whose caption label sits centered over a normal-usage fill and a trash fill drawn next
    /// to each other from the left edge.
    /// </summary>
    public class SyPanelPartiallyFilled : SyPanel
    {
        private int _PercentFilled = 0;
        private int _PercentTrash = 0;
        public string Caption { get; private set; } = null;
        /// <summary>
        /// The bar colors are static and shared by every instance.
        /// </summary>
        private static Color _ColorTotalUsageFill = ColorRepository.LightBlueColor;
        private static Color _ColorTotalUsageBorder = ColorRepository.DarkBlueColor;

        private static Color _ColorTrashUsageFill = Libraries.Helpers.ColorsHelper.GetColorFromHtml("#FFD8D8");
        private static Color _ColorTrashUsageBorder = Libraries.Helpers.ColorsHelper.GetColorFromHtml("#9E112D");
  
        public SyPanelPartiallyFilled(string caption, int percentFilled, int percentTrash, int width, int height)
        {
            // percentFilled is clamped to 1..100 (0 becomes 1, 150 becomes 100), and percentTrash
            // is capped at that value, so the trash part never runs past the filled total.
            _PercentFilled = (percentFilled > 0 ? percentFilled : 1);
            _PercentFilled = (_PercentFilled > 100 ? 100 : _PercentFilled);
            _PercentTrash = (percentTrash > _PercentFilled ? _PercentFilled : percentTrash);
            AutoSize = false;
            BorderVisible = true;
            BorderColor = Color.Silver;            
            Height = height;
            Width = width;
            Caption = caption;

            // The label covers the whole panel with a transparent background, so the caption is
            // drawn over the bars.
            Label label = new Label() 
            { 
                Text = caption, 
                AutoSize = false, 
                BackColor = Color.Transparent, 
                Width = width, 
                Height = this.Height, 
                ForeColor = Color.FromArgb(35,35,35), 
                TextAlign = ContentAlignment.MiddleCenter, 
                Margin = new Padding(0,3,0,3)
            };

            Controls.Add(label);

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // e.Graphics belongs to the paint event; it is not disposed here.
            var graphics = e.Graphics;
            {
                // The filled percentage includes the trash share. With Width 200, filled 80 and
                // trash 30, the first bar is 200*50/100 = 100 px wide and the trash bar is
                // 200*30/100 = 60 px, from x = 100 to 160. Integer division rounds each width
                // down.
                int usageFilledWidth = ((Width * (_PercentFilled - _PercentTrash)) / 100);
                RectangleF usageFilledRectangle = new RectangleF(0, 0, usageFilledWidth, Height);
                SolidBrush usageFilledBrush = new SolidBrush(_ColorTotalUsageFill);
                graphics.FillRectangle(usageFilledBrush, usageFilledRectangle);
                using (var usageBorderPen = new Pen(_ColorTotalUsageBorder, 1))
                {
                    graphics.DrawRectangle(usageBorderPen, usageFilledRectangle.X + 1, usageFilledRectangle.Y + 1, usageFilledRectangle.Width - 1, usageFilledRectangle.Height - 3);
                }

                //Print trash
                int usageFilledTrashWidth = ((Width * _PercentTrash) / 100);
                RectangleF usageFilledTrashRectangle = new RectangleF(usageFilledWidth, 0, usageFilledTrashWidth, Height);
                SolidBrush usageFilledTrashBrush = new SolidBrush(_ColorTrashUsageFill);
                graphics.FillRectangle(usageFilledTrashBrush, usageFilledTrashRectangle);
                using (var usageFilledTrashPen = new Pen(_ColorTrashUsageBorder, 1))
                {
                    graphics.DrawRectangle(usageFilledTrashPen, usageFilledTrashRectangle.X, usageFilledTrashRectangle.Y + 1, usageFilledTrashRectangle.Width, usageFilledTrashRectangle.Height - 3);
                }

                // This is called last so that SyPanel's silver border is drawn over both bars.
                base.OnPaint(e);


            }
        }
    }



}
