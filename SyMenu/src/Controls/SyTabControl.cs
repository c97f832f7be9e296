/*
 * Tab control that paints its own tab headers. With OwnerDrawFixed the base calls OnDrawItem for
 * each tab. That method fills the tab rectangle with ButtonsBackColor and draws the caption
 * centred in ButtonsForeColor, bold for the selected page.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    /// <summary>
    /// Tab control that draws its tab buttons in ButtonsBackColor / ButtonsForeColor; the pages whose
    /// index is in TabPageIndexStrikeout get a struck-out caption.
    /// </summary>
    public class SyTabControl : TabControl
    {
        public SyTabControl()
        {
            ButtonsBackColor = Color.White;
            ButtonsForeColor = SystemColors.ControlText;
            // Without OwnerDrawFixed the base never calls OnDrawItem, and the colour properties
            // would have no effect.
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ButtonsBackColor { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ButtonsForeColor { get; set; }

        /// <summary>
        /// Filled from code only; changing the list does not repaint the tabs by itself.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> TabPageIndexStrikeout { get; } = new List<int>();

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Indexes outside TabPages draw nothing.
            if (e.Index < 0 || e.Index >= TabPages.Count) return;
            Rectangle r = GetTabRect(e.Index);
            using (var back = new SolidBrush(ButtonsBackColor))
            {
                e.Graphics.FillRectangle(back, r);
            }
            bool strikeout = TabPageIndexStrikeout.Contains(e.Index);
            // Styles are added to the control font's own; FontStyle.Regular is 0 and adds nothing,
            // so a struck-out selected page gets Strikeout | Bold.
            FontStyle style = Font.Style | (strikeout ? FontStyle.Strikeout : FontStyle.Regular) | (e.Index == SelectedIndex ? FontStyle.Bold : FontStyle.Regular);
            // A new Font is made and disposed for each tab because its style can differ from Font.
            using (var font = new Font(Font, style))
            {
                TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, font, r, ButtonsForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
