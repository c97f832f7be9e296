/*
 * Base form that paints itself and its controls with the shared color scheme on load, unless
 * HasCustomStyle is set or the form is open in the designer. ApplyDefaultStyle walks the control
 * tree recursively. Controls with children get only the background color and pass the walk down to
 * their children. Leaf controls get both background and foreground colors, and menu strips also
 * get the foreground color. ForceRedraw runs the same walk on demand, whatever HasCustomStyle
 * says.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyMenu.Libraries.Controls;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Controls;

public partial class SyForm : SyFormBase
{
    private readonly Random rnd = new();
    private System.ComponentModel.IContainer components;

    [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public bool HasCustomStyle { get; set; }

    public SyForm() : this(AppIconsFull.SyMenu)
    {
    }

    public SyForm(Icon icon)
    {
        // InitializeComponent loads an icon from resources; the assignment after it replaces that
        // icon, so the constructor argument is the one that stays.
        InitializeComponent();
        Icon = icon;
    }

    protected override void OnLoad(EventArgs e)
    {
        if (!HasCustomStyle && !DesignMode)
        {
            ApplyDefaultStyle(this);
        }

        base.OnLoad(e);
    }

    public void ForceRedraw()
    {
        ApplyDefaultStyle(this);
    }

    private void ApplyDefaultStyle(Control container)
    {
        container.BackColor = ColorsFormsHelper.BackColor1;
        // Iterates over a snapshot list of the child controls rather than the live collection.
        var controls = container.Controls.Cast<Control>().ToList();
        foreach (var control in controls)
        {
            if (control.HasChildren)
            {
                ApplyDefaultStyle(control);
            }
            else
            {
                control.BackColor = ColorsFormsHelper.BackColor1;
                control.ForeColor = ColorsFormsHelper.ForeColor;
                // A ListBox leaf skips the MenuStrip check below; a control with children always
                // reaches that check.
                if (control is ListBox)
                {
                    continue;
                }
            }

            if (control is MenuStrip strip)
            {
                strip.ForeColor = ColorsFormsHelper.ForeColor;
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

    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(SyForm));
        SuspendLayout();
        ClientSize = new Size(292, 266);
        Icon = (Icon)resources.GetObject("$this.Icon");
        Name = "SyForm";
        ResumeLayout(false);
    }
}
