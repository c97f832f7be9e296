/*
 * Link label that acts on its Url itself. A left click opens the Url, using the email client for
 * mailto links and the process helper for anything else. When EnableCopyOnRightClick is set, a
 * right click copies the Url to the clipboard. Enter also raises Click. The shadowing LinkColor,
 * dark blue by default, and the skin's Roboto medium 10 font are applied in OnCreateControl.
 */
using MaterialSkin;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using static SyMenu.Libraries.Entities.Themes;
using SyMenu.Libraries.Helpers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    [ToolboxBitmap(typeof(AppIcons), "appl.ico")]
    internal class SyLinkLabel : LinkLabel
    {
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MaterialSkinManager SkinManager => MaterialSkinManager.Instance;

        [Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public String Url { get; set; }

        [Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableCopyOnRightClick { get; set; }

        /// <summary>
        /// Shadows the base LinkColor; the stored value reaches the base only in OnCreateControl,
        /// so a change made after the control is created is not shown.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new Color LinkColor { get; set; } = ColorRepository.DarkBlueColor;

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Enter)
            {
                base.OnClick(e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs args)
        {
            // With no Url the base mouse handling runs. With a Url it is replaced, so other
            // buttons, and a right click while copying is off, do nothing.
            if (string.IsNullOrEmpty(Url))
            {
                base.OnMouseDown(args);
            }
            else
            {
                try
                {
                    if (EnableCopyOnRightClick
                        && args.Button == MouseButtons.Right)
                    {
                        Clipboard.SetText(Url.ToString());
                    }
                    else if (args.Button == MouseButtons.Left)
                    {
                        if (Url.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
                        {
                            LaunchCommandHelper.LaunchEmailClient(Url, null);
                        }
                        else
                        {
                            ProcessHelper.ProcessStartCore(Url.ToString());
                        }
                    }
                }
                catch
                {
                    // Any failure to copy or launch shows a generic error message instead of
                    // propagating.
                    MessageBox.Show(LangHelper.FormSPS_ErrorOccurred, LangHelper.SyMenu_GenericErrorTitle);
                }
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            base.LinkColor = LinkColor;
            // Replaces any Font set earlier, including one from the designer.
            Font = SkinManager.ROBOTO_MEDIUM_10;
        }
    }
}
