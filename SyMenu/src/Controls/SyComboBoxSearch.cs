/*
 * Combo box that shows placeholder text through the CB_SETCUEBANNER message. The Watermark setter
 * stores the text and resends it only when it changed, and OnHandleCreated sends it again so text
 * set before the native control exists is applied once it is created.
 */
using SyMenu.Libraries.Windows;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SyMenu.Controls;
public class SyComboBoxSearch : SyComboBox
{
    [Category("Appearance")]
    [Description("The text value to be displayed as a watermark to the user.")]
    [Localizable(true)]
    [DefaultValue("Watermark")]
    public string Watermark
    {
        get => _Watermark;
        set
        {
            // Null is stored as empty, so the getter never returns null.
            value ??= string.Empty;
            if (!_Watermark.Equals(value, StringComparison.CurrentCulture))
            {
                _Watermark = value;
                UpdateWatermark();
            }
        }
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        UpdateWatermark();
        base.OnHandleCreated(e);
    }

    void UpdateWatermark()
    {
        // Without a handle the message is skipped; OnHandleCreated sends it later.
        if (IsHandleCreated)
        {
            WindowsAPI.SendMessage(new HandleRef(this, Handle), WindowsAPI.CB_SETCUEBANNER, IntPtr.Zero,
            	_Watermark);
        }
    }

    string _Watermark = string.Empty;
}
