/*
 * Shows a borderless, topmost splash form that works in two modes. If a "splash.*" image exists in
 * the configuration folder, that image replaces the background and a clickable "powered by"
 * picture is shown. Otherwise a credits list is built into a panel that scrolls upward once the
 * credits link is clicked, and the user can pause it or scroll it by hand with the mouse wheel.
 * The form opens either as a modal dialog that closes when it loses activation, or through
 * ShowWithAutoClose, which fades it in and then closes it.
 */
#region Usings

using SyMenu.Controls;
using SyMenu.Helpers;
using SyMenu.Libraries.Controls;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.Versioning;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace SyMenu
{
    [SupportedOSPlatform("windows")]
    [SuppressMessage("Interoperability", "CA1416:Convalida compatibilità della piattaforma", Justification = "Progetto esclusivamente windows")]

    public partial class FormSplash : SyFormBase
    {
        #region SplashTableLayoutPanel

        /// <summary>
        /// Table layout used by the designer as the form's root container, with custom
        /// double-buffered painting turned on.
        /// </summary>
        private class SplashTableLayoutPanel : TableLayoutPanel
        {
            /// <summary>
            /// Turns on user painting, painting only during WM_PAINT and optimized double
            /// buffering, so the transparent cells over the form's background image are drawn from
            /// one off-screen buffer.
            /// </summary>
            public SplashTableLayoutPanel()
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.UserPaint, true);
            }
        }

        #endregion

        /// <summary>
        /// True once a custom splash image has been applied; the credits scroller is then never
        /// wired up.
        /// </summary>
        private bool IsCustomized;
        /// <summary>
        /// Read by OnShown to decide whether losing activation closes the form; ShowWithAutoClose
        /// clears it before calling Show.
        /// </summary>
        private bool checkDeactivate;
        /// <summary>
        /// Auto-scroll timer (System.Timers, so Elapsed runs off the UI thread) and the timer that
        /// resumes auto-scroll after a wheel pause.
        /// </summary>
        private System.Timers.Timer timer;
        private System.Timers.Timer timerMouseScroll;

        #region FormSplash(

        public FormSplash()
        {
            IsCustomized = false;
            checkDeactivate = true;
            // Both timers are created before InitializeComponent because the designer's Dispose
            // disposes them on every path, including the customized one where they are never
            // started.
            timer = new System.Timers.Timer();
            timerMouseScroll = new System.Timers.Timer();
            InitializeComponent();
            Opacity = 0.0;
            Size = new Size(550, 350);
            lblScrollingCredits.Text = string.Empty;
            pnlScrollerParent.Visible = false;
            // The credits start 5 px below the visible window (93 + 5 = 98 with the designer's
            // panel height), so they scroll in from the bottom.
            _PositionY = pnlScrollerParent.Height + 5;
            Image backgroundImage = ImageObjectHelper.GetImageFromPathIfExists(ConfigurationHelper.RelativePathResolveSyMenuBase(ConfigurationHelper.ConfigurationFolder), "splash.*");
            if (backgroundImage != null)
            {
                // If assigning the image throws, the remaining lines are skipped and IsCustomized
                // stays false, so the default credits setup below still runs.
                try
                {
                    BackgroundImage = backgroundImage;
                    picPoweredBy.Visible = true;
                    linkWebSite.Visible = false;
                    linkCredits.Visible = false;
                    IsCustomized = true;
                }
                catch
                {
                }
            }
            if (!IsCustomized)
            {
                // Builds the credits labels, then wires scrolling: 1 px every 40 ms while running,
                // and a 500 ms wait after the last wheel event before auto-scroll resumes.
                ResetPanelLocation();
                AddElements();
                MouseWheel += FormCredits_MouseWheel;
                timer.Elapsed += timer_Elapsed;
                timer.Interval = 40;
                timerMouseScroll.Elapsed += timerMouseScroll_Elapsed;
                timerMouseScroll.Interval = 500;
            }
        }

        #endregion

        /// <inheritdoc />
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<In sospeso>")]
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Deactivate is hooked only after the form is shown, and only in dialog mode.
            if (checkDeactivate)
            {
                Deactivate += (object s, EventArgs args) =>
                {
                    // The check is posted to the UI queue so it runs after activation has settled;
                    // if the form still has focus and is the active form, it stays open, otherwise
                    // it closes.
                    BeginInvoke(new Action(() =>
                    {
                        if (ContainsFocus && Form.ActiveForm == this)
                        {
                            return;
                        }
                        Close();
                    }));
                };
            }
        }

        private void timerFadeInAndCloseForm_Tick(object sender, EventArgs e)
        {
            // Raises opacity from 0 by 0.05 per tick, so it is fully opaque after 20 ticks; the
            // form is then held visible for one second before closing.
            Opacity += 0.05;
            if (Opacity >= 1)
            {
                timerFadeInAndCloseForm.Stop();
                Thread.Sleep(1000);
                Close();
            }
        }

        private void FormSplash_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                timerFadeInAndCloseForm.Stop();
                Close();
            }
        }

        private void FormSplash_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void ShowWithAutoClose()
        {
            // Auto-close mode: centred by Windows, fast fade-in, links hidden, and the deactivate
            // handler skipped because checkDeactivate is false before Show raises OnShown.
            StartPosition = FormStartPosition.CenterScreen;
            timerFadeInAndCloseForm.Interval = 5;
            timerFadeInAndCloseForm.Start();
            linkWebSite.Visible = false;
            linkCredits.Visible = false;
            checkDeactivate = false;
            Show();
        }

        public void ShowDialog(Point centerPoint)
        {
            linkWebSite.Text = "SyMenu v." + ConfigurationHelper.AssemblyVersion;
            linkCredits.Text = LangHelper.FormConfiguration_creditsSyMenuToolStripMenuItem;
            // Dialog mode skips the fade and is shown fully opaque at once.
            Opacity = 1.0;
            // Centres the form on the given point. With a 550×350 form and a centre of (960,540),
            // the top-left corner is (685,365).
            Location = new Point(centerPoint.X - Width / 2, centerPoint.Y - Height / 2);
            base.ShowDialog();
        }

        /// <summary>
        /// Centres on the primary screen's full bounds, measured from its origin.
        /// </summary>
        public void ShowDialog()
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Point centerPoint = new Point(screen.Width / 2, screen.Height / 2);
            ShowDialog(centerPoint);
        }

        private void linkWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessHelper.ProcessStartCore("https://www.cyravex.example");
            Close();
        }

        private void picPoweredBy_Click(object sender, EventArgs e)
        {
            ProcessHelper.ProcessStartCore("https://www.cyravex.example");
            Close();
        }

        private void picPoweredBy_MouseHover(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void picPoweredBy_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        private void linkCredits_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Runs only on the first click; later clicks while scrolling do nothing because the
            // link is hidden and the timer is already running.
            if (!timer.Enabled)
            {
                timer.Start();
                lblScrollingCredits.Text = string.Empty;
                linkCredits.Visible = false;
                pnlScrollerParent.Visible = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is caught here before key events reach child controls, so it closes the form
            // whatever has focus.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Next free vertical offset in the scroller; AddControl places each control here and uses
        /// it as the scroller's height.
        /// </summary>
        private int _PositionY { get; set; }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The tick arrives on a thread-pool thread, so the scroll is marshalled to the UI
            // thread, and only once a handle exists for BeginInvoke to target.
            if (pnlScroller.IsHandleCreated)
            {
                BeginInvoke(new AppDelegate.CallbackFromSecondaryThread(ScrollPanelAuto));
            }
        }

        private void timerMouseScroll_Elapsed(object sender, ElapsedEventArgs e)
        {
            // One-shot: after the wheel has been idle for 500 ms, auto-scroll restarts.
            timerMouseScroll.Stop();
            timer.Start();
        }

        private void FormCredits_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel event pauses auto-scroll and restarts the 500 ms countdown. A delta of
            // -120 scrolls forward 12 px, and +120 moves the content back 12 px.
            timer.Stop();
            timerMouseScroll.Stop();
            timerMouseScroll.Start();
            ScrollPanel(-e.Delta / 10);
        }

        private void link_Click(object sender, EventArgs e)
        {
            // The Tag is the target set by AddLink; any value containing "@" is treated as an
            // e-mail address, and anything else is started as a link or path.
            string href = (sender as Label).Tag.ToString();
            if (href.Contains("@"))
            {
                LaunchCommandHelper.LaunchEmailClient(href, null);
            }
            else
            {
                ProcessHelper.ProcessStartCore(href);
            }
        }

        private void ResetPanelLocation()
        {
            pnlScroller.Location = new Point(0, 0);
        }

        private void ScrollPanel(int pointToScroll)
        {
            lblScrollingCredits.Text = string.Empty;
            // Positive values move the content up. The result is kept at 0 or below, so the top
            // never goes past the start. Past the end it wraps to the top: with a 600 px scroller
            // in a 93 px parent the lowest position is -507, and one more step returns to 0.
            int newPositionY = pnlScroller.Location.Y - pointToScroll;
            if (newPositionY > 0)
            {
                newPositionY = 0;
            }
            if (newPositionY < -(pnlScroller.Size.Height - pnlScroller.Parent.Size.Height))
            {
                newPositionY = 0;
            }
            SuspendDrawing(pnlScrollerParent);
            pnlScroller.Location = new Point(0, newPositionY);
            ResumeDrawing(pnlScrollerParent);
        }

        private void ScrollPanelAuto()
        {
            // While the cursor is over a link inside the visible area, that link's target is shown
            // in the status label, the cursor becomes a hand and scrolling pauses for this tick.
            if (pnlScrollerParent.RectangleToScreen(pnlScrollerParent.ClientRectangle).Contains(Cursor.Position))
            {
                // Only controls with a Tag are links, so plain labels and empty space fall through
                // to the arrow cursor and scrolling goes on.
                Control childAtPoint = pnlScroller.GetChildAtPoint(pnlScroller.PointToClient(Cursor.Position));
                if (childAtPoint != null && childAtPoint.Tag != null)
                {
                    lblScrollingCredits.Text = (childAtPoint as Label).Tag.ToString();
                    Cursor = Cursors.Hand;
                    return;
                }
                Cursor = Cursors.Arrow;
            }
            ScrollPanel(1);
        }

        private void AddElements()
        {
            // Credits are stacked in call order; each spacer unit adds 10 px and titles use the
            // bold section-header font.
            AddSpacer(1);
            AddLabel("SyMenu by CyraVex.it");
            AddSpacer(4);
            AddLabel("Translators", true);
            AddLabel("CyraVex.it - English and Italian");
            AddLink("Wei Lin - Chinese Traditional - 正體中文 (台灣)", "http://translator-zh.example", false);
            AddLink("Paulo Santos - Portuguese - Português (Brazil)", "http://translator-ptbr.example", false);
            AddLabel("Jan Nowicki - Polish - Polski");
            AddLabel("Klaus M. - German - Deutsch");
            AddLink("Pavel Novak - Czech - Čeština", "translator.cs@mail.example", false);
            AddLabel("João Costa - Portuguese - Português (Portugal)");
            AddLink("Nikos Pappas - Greek - Ελληνικά", "translator.el@mail.example", false);
            AddLabel("Mehmet Yilmaz - Turkish - Türkçe");
            AddLink("Hunor - Hungarian - Magyar", "translator.hu@mail.example", false);
            AddLink("kumo - Japanese - 日本語", "https://translator-ja.example", false);
            AddLink("Carlos Ruiz - Spanish - Español", "translator.es@mail.example", false);
            AddLabel("Pierre Dubois - French - Français");
            AddSpacer(4);
            AddLabel("Icon set", true);
            AddLink("Alex Moran - FamFamFam silk icon", "http://www.famfamfam.com/lab/icons/silk", false);
            AddLink("Ken Sato - Fugue Icons", "http://fugue-icons.example", false);
            AddSpacer(4);
            AddLabel("Software components", true);
            AddLink("7-Zip", "http://www.7-zip.org/license.txt", false);
            AddLink("Innounp", "http://innounp.sourceforge.net", false);
            AddLink("Innoextract", "https://constexpr.org/innoextract/", false);
            AddLink("Material Skin", "https://raw.githubusercontent.com/IgnaceMaes/MaterialSkin/master/LICENSE", false);
            AddSpacer(8);
            // The trailing empty label gets no text or colour but is still laid out, and its
            // height is added after the last entry.
            AddLabel("");
        }

        private void AddSpacer(int numberOfSpacer)
        {
            _PositionY += 10 * numberOfSpacer;
        }

        private void AddLabel(string text)
        {
            AddLabel(text, false);
        }

        private void AddLabel(string text, bool isTitle)
        {
            AddControl(new Label(), text, isTitle, null);
        }

        private void AddLink(string text, string url, bool isTitle)
        {
            AddControl(new Label(), text, isTitle, url);
        }

        private void AddControl(Control c, string text, bool? isTitle, object tag)
        {
            // A null isTitle leaves the control's default font; AddLabel and AddLink always pass a
            // value.
            if (isTitle != null)
            {
                c.Font = isTitle.Value ? FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.FORM_CONFIGURATION_SECTION_HEADER_TITLE, EnumFontAttributes.Bold) : FontHelper.GetSyMenuNormalFont();
            }
            if (!string.IsNullOrEmpty(text))
            {
                c.ForeColor = Color.FromArgb(234, 234, 234);
                c.Text = text;
            }
            // A tag makes the label clickable through link_Click and underlines its current font.
            if (tag != null)
            {
                c.Tag = tag;
                c.Click += new EventHandler(link_Click);
                c.Font = new Font(c.Font, FontStyle.Underline);
            }
            if (c is Label)
            {
                Label d = c as Label;
                d.TextAlign = ContentAlignment.MiddleCenter;
                d.AutoSize = true;
            }
            // The label is centred in the visible width at _PositionY. The offset then moves past
            // its auto-sized height, and the scroller grows to match, so its height always equals
            // the bottom of the last entry.
            pnlScroller.Controls.Add(c);
            c.Location = new Point((pnlScroller.Parent.Width - c.Size.Width) / 2, _PositionY);
            _PositionY += c.Size.Height;
            pnlScroller.Size = new Size(pnlScroller.Size.Width, _PositionY);
        }
    }
}
