/*
 * Extends the context menu strip so it can be dragged across the screen and scrolled with the
 * mouse wheel. Any button press records the press point. While the button stays down, mouse moves
 * shift the menu by the offset from that point, but only when the press landed in the top 25
 * pixels. Scroll-button sizing and wheel scrolling are handed to a shared drop-down helper.
 */
using System.Drawing;
using System.Windows.Forms;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Controls;

[ToolboxBitmap(typeof(AppIcons), "appl.ico")]
public class SyContextMenuStrip : ContextMenuStrip
{
    /// <summary>
    /// Press point in client coordinates, read by OnMouseMove to compute drag offsets.
    /// </summary>
    private int mX;
    private int mY;
    private bool IsMouseUp = true;
    private System.ComponentModel.IContainer components = null;

    public SyContextMenuStrip(System.ComponentModel.IContainer container) : base(container)
    {
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        IsMouseUp = false;
        mX = e.X;
        mY = e.Y;
        base.OnMouseDown(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        // Any release ends the drag state; a right-button release does not reach base handling.
        IsMouseUp = true;
        if (e.Button == MouseButtons.Right)
        {
            return;
        }

        base.OnMouseUp(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        // Example: after a press at (10, 5), a move reported at (14, 7) shifts the menu 4 right
        // and 2 down, keeping the grab point under the cursor; a press at y 30 never drags.
        if (!IsMouseUp && mY < 25)
        {
            Left += e.X - mX;
            Top += e.Y - mY;
        }

        base.OnMouseMove(e);
    }

    protected override void OnVisibleChanged(System.EventArgs e)
    {
        base.OnVisibleChanged(e);
        SyToolStripDropDownHelper.IncreaseScrollButtonsSize(this);
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        base.OnMouseWheel(e);
        SyToolStripDropDownHelper.ScrollMenuWithMouseWheel(this, e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        ResumeLayout(false);
    }
}
