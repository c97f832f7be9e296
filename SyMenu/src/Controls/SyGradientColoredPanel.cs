/*
 * Draws a bordered panel whose left part is filled with a diagonal white-to-grey gradient, with a
 * caption centred over it. The constructor sets the colours and height and adds a transparent
 * label, so the gradient painted in OnPaint shows behind the text.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SyMenu.Controls {
    public class SyGradientColoredPanel : Panel {

        private int _PercentGradient;
        private Color _GradientStartColor;
        private Color _GradientEndColor;
        private LinearGradientMode _GradientFillMode;

        public SyGradientColoredPanel(string caption, int percentGradient, int width, int height) : base() {

            // Zero or negative percentages become 1, so some gradient is always drawn: 0 gives 3
            // px on a 300 px wide panel.
            _PercentGradient = percentGradient > 0 ? percentGradient : 1;
            _GradientStartColor = Color.White;
            _GradientEndColor = Color.FromArgb(160, 160, 160);
            _GradientFillMode = LinearGradientMode.ForwardDiagonal;

            this.AutoSize = false;
            this.Height = height;
            this.BorderStyle = BorderStyle.FixedSingle;

            Label label = new Label();
            // The label is added before its size is set, because the height below is read from
            // label.Parent, which is the panel whose height was just set.
            this.Controls.Add(label);
            label.Text = caption;
            label.AutoSize = false;
            label.BackColor = Color.Transparent;
            label.Width = width;
            label.Height = label.Parent.Height;
            label.ForeColor = Color.FromArgb(35, 35, 35);
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Margin = new Padding(0, 3, 0, 3);
        }

        protected override void OnPaint(PaintEventArgs e) {
            Graphics g = e.Graphics;
            // Integer math, multiplying before dividing: a width of 300 at 50 percent gives 300 *
            // 50 / 100 = 150 px of gradient.
            int width = this.Width * _PercentGradient / 100;

            RectangleF rf = new RectangleF(0, 0, width, this.Height);
            LinearGradientBrush fillBrush = new LinearGradientBrush(rf, _GradientStartColor, _GradientEndColor, _GradientFillMode);

            g.FillRectangle(fillBrush, rf);

            base.OnPaint(e);

            g.Dispose();
        }


    }
}
