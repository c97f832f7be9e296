using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Controls
{
    /// <summary>
    /// Paints the main menu and its submenus in the theme colours of the configuration
    /// (ColorsHelper); the colours are read at each paint, so a saved theme shows at once.
    /// </summary>
    public class SyToolStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            Rectangle bounds = new Rectangle(Point.Empty, e.ToolStrip.Size);
            using (LinearGradientBrush brush = new LinearGradientBrush(bounds, ColorsHelper.BackColor1, ColorsHelper.BackColor2, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, bounds);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            using (Pen pen = new Pen(ColorsHelper.BorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(ColorsHelper.ImageBackColor))
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Selected || !e.Item.Enabled)
                return;
            Rectangle bounds = new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height - 1);
            using (LinearGradientBrush brush = new LinearGradientBrush(bounds, ColorsHelper.SelectorColor1, ColorsHelper.SelectorColor2, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, bounds);
            using (Pen pen = new Pen(ColorsHelper.SelectorBorderColor))
                e.Graphics.DrawRectangle(pen, bounds);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            int y = e.Item.Height / 2;
            using (Pen pen = new Pen(ColorsHelper.SeparatorColor))
                e.Graphics.DrawLine(pen, 30, y, e.Item.Width - 4, y);
        }

        /// <summary>
        /// Entries are given the theme's fore colour, which would hide that an action is disabled;
        /// a label is disabled too but keeps its own colour, which the toolkit would grey.
        /// </summary>
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (e.Item is SyToolStripLabel)
                e.TextColor = e.Item.ForeColor;
            else if (!e.Item.Enabled)
                e.TextColor = ColorsHelper.ForeColorDisabled;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.ArrowColor = ColorsHelper.ForeColor;
            base.OnRenderArrow(e);
        }
    }
}
