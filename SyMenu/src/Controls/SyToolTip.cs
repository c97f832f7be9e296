/*
 * Each colour setter calls RefreshOwnerDraw, which turns owner drawing on or off, and the Draw
 * handler hooked in both constructors paints the tooltip only while owner drawing is on. The
 * handler fills the background, draws a one-pixel border, then centres the text, taking the system
 * colour for any part left null.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    /// <summary>
    /// Tooltip with optional back, border and text colours. Null leaves the system colour for that
    /// part; the tooltip is drawn by hand only while one of them is set.
    /// </summary>
    public class SyToolTip : ToolTip
    {
        private Color? _BackColorCustom;
        private Color? _BorderColorCustom;
        private Color? _ForeColorCustom;

        public SyToolTip() : base()
        {
            Draw += SyToolTip_Draw;
        }

        public SyToolTip(IContainer container) : base(container)
        {
            Draw += SyToolTip_Draw;
        }

        public Color? BackColorCustom
        {
            get { return _BackColorCustom; }
            set { _BackColorCustom = value; RefreshOwnerDraw(); }
        }

        public Color? BorderColorCustom
        {
            get { return _BorderColorCustom; }
            set { _BorderColorCustom = value; RefreshOwnerDraw(); }
        }

        public Color? ForeColorCustom
        {
            get { return _ForeColorCustom; }
            set { _ForeColorCustom = value; RefreshOwnerDraw(); }
        }

        private void RefreshOwnerDraw()
        {
            // Setting all three back to null turns owner drawing off again, so the system draws
            // the tooltip.
            OwnerDraw = _BackColorCustom.HasValue || _BorderColorCustom.HasValue || _ForeColorCustom.HasValue;
        }

        private void SyToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            // With only ForeColorCustom set, the background is still filled with
            // SystemColors.Info.
            using (var back = new SolidBrush(_BackColorCustom ?? SystemColors.Info))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            using (var border = new Pen(_BorderColorCustom ?? SystemColors.WindowFrame))
            {
                // One pixel less in width and height, because DrawRectangle's outline reaches one
                // pixel past the size given; this keeps the right and bottom edges inside
                // e.Bounds.
                e.Graphics.DrawRectangle(border, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1));
            }
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, e.Font, e.Bounds, _ForeColorCustom ?? SystemColors.InfoText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
