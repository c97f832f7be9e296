/*
 * Loads every option from ConfigurationHelper into the form's controls, previews edits live, and
 * writes all options back when ApplyChanges runs. The constructor fills the controls, then hooks
 * the preview handlers, then draws each preview once. As the user edits, the handlers redraw the
 * theme sample, font size, task icon and labels. The Apply button, the OK button and a
 * double-click on a language all call ApplyChanges. ApplyChanges copies the controls into
 * ConfigurationHelper, writes or removes the Windows Run registry value, saves the configuration
 * and notifies plugins. Closing the form always stores its size and current tab for the next
 * opening, even when nothing was applied.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Win32;
using SyMenu.Controls;
using SyMenu.Helpers;
using SyMenu.Libraries;
using SyMenu.Libraries.Controls;
using SyMenu.Libraries.Entities;
using static SyMenu.Libraries.Entities.Themes;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Services;

namespace SyMenu
{
    public partial class FormOptions : SyFormBanner
    {
        #region Ctor
        /// <summary>
        /// Only the stored size is reused; the stored location is read but never applied, so
        /// placement always follows startPosition.
        /// </summary>
        public FormOptions(FormStartPosition startPosition)
        {
            // Reloads the menu structure from the saved configuration before any control exists;
            // ApplyChanges makes the same call after writing the edited structure back.
            MenuStructureManager.RefreshStructureFromConfiguration();

            InitializeComponent();

            // Stops the custom shortcut watcher while options are edited; the two shortcut boxes
            // capture keys through their own KeyDown handler instead.
            KeyLoggerService.Instance.StopCustomShortcutWatcher();

            // Starts at the minimum size; a size saved by FormOptions_FormClosing replaces it
            // below.
            Size = MinimumSize;

            StartPosition = startPosition;
            // Uses the same "formOptions" key that FormOptions_FormClosing saves under, so the
            // size from the last closing comes back here.
            var _windowsLocationSize = ConfigurationHelper.GetCurrentGenericFormLocationAndSize("formOptions");
            if (_windowsLocationSize != null)
            {
                if (_windowsLocationSize.Size.HasValue)
                {
                    Size = _windowsLocationSize.Size.Value;
                }
            }

            // The vertical tab strip is expected to hold only radio buttons, each with a Tag
            // naming a page index; every button gets the same handler.
            foreach (Control _radioControl in tableLayoutVerticalTabControl.Controls)
            {
                (_radioControl as System.Windows.Forms.RadioButton).CheckedChanged += radioTab_CheckedChanged;
            }

            // A non-empty ShortcutKeySyMenuBack disables the box and hooks no key handlers.
            // ApplyChanges checks the same condition before saving, so the stored key survives an
            // apply.
            if (string.IsNullOrEmpty(ConfigurationHelper.ShortcutKeySyMenuBack))
            {
                txtShortcutShowMenu.Enter += txtShortcut_Enter;
                txtShortcutShowMenu.Leave += txtShortcut_Leave;
                txtShortcutShowMenu.KeyDown += txtShortcut_KeyDown;
                txtShortcutShowMenu.KeyPress += txtShortcut_KeyPress;
            }
            else
            {
                txtShortcutShowMenu.Enabled = false;
            }

            // The same rule applies to the search shortcut, keyed on ShortcutKeySyMenuSearchBack.
            if (string.IsNullOrEmpty(ConfigurationHelper.ShortcutKeySyMenuSearchBack))
            {
                txtShortcutShowSearch.Enter += txtShortcut_Enter;
                txtShortcutShowSearch.Leave += txtShortcut_Leave;
                txtShortcutShowSearch.KeyDown += txtShortcut_KeyDown;
                txtShortcutShowSearch.KeyPress += txtShortcut_KeyPress;
            }
            else
            {
                txtShortcutShowSearch.Enabled = false;
            }

            picInfoAutoexecOnStart.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoExtensionManager.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoAutoexecOnClose.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoGesture.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoSearchHost.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoRecent.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoMostExecuted.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoMarquee.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picTooltipTextTaskbarIcon.Image = AppIconService.Instance.Information.ToBitmapSafe();

            // Texts are translated before the language list and values are loaded; ApplyChanges
            // calls Translate again after switching language.
            Translate();

            AddLangItems();
            chkShowSystemHiddenFileFolder.Checked = ConfigurationHelper.ShowSystemHiddenFileFolder;

            chkEnableShortcut.Checked = ConfigurationHelper.ShortcutManager;
            chkEnableGestures.Checked = ConfigurationHelper.GestureManager;

            txtShortcutShowMenu.Text = ConfigurationHelper.ShortcutKeySyMenu;
            txtShortcutShowSearch.Text = ConfigurationHelper.ShortcutKeySyMenuSearch;

            chkAutoexecOnStart.Checked = ConfigurationHelper.AutoexecOnStartEnabled;
            chkAutoexecOnClose.Checked = ConfigurationHelper.AutoexecOnCloseEnabled;
            chkConfirmOnClose.Checked = ConfigurationHelper.ConfirmOnCloseEnabled;
            chkSplashScreen.Checked = ConfigurationHelper.SplashScreenEnabled;

            chkTooltipTextTaskbarIcon.Checked = ConfigurationHelper.TooltipTextTaskbarIconEnabled;
            txtTooltipTextTaskbarIcon.Text = ConfigurationHelper.TooltipTextTaskbarIconMessage;
            // Binds the message box's Enabled to the checkbox's Checked, so the message can be
            // edited only while the taskbar tooltip is on. The binding follows each later click.
            txtTooltipTextTaskbarIcon.DataBindings.Add(nameof(txtTooltipTextTaskbarIcon.Enabled), chkTooltipTextTaskbarIcon, nameof(chkTooltipTextTaskbarIcon.Checked));

            chkExtensionManager.Checked = ConfigurationHelper.ExtensionManagerEnabled;

            chkLogSyMenu.Checked = ConfigurationHelper.IsLogSyMenuEnabled;
            chkLogActivities.Checked = ConfigurationHelper.IsLogActivitiesEnabled;

            chkDPIIssues.Checked = ConfigurationHelper.IsDPIUnawareEnabled;

            chkBackupConfiguration.Checked = ConfigurationHelper.IsBackupConfigurationEnabled;

            chkUpdatedVersion.Checked = ConfigurationHelper.CheckNewVersionEnabled;

            chkIncludeHostMenu.Checked = ConfigurationHelper.HostMenuItemsEnabled;
            // Two radio buttons share one flag, so exactly one of them starts checked.
            rdbSearchSyItem.Checked = !ConfigurationHelper.SearchItemsAndDescriptionEnabled;
            rdbSearchSyItemAndDescription.Checked = ConfigurationHelper.SearchItemsAndDescriptionEnabled;
            chkSearchInsideNames.Checked = ConfigurationHelper.SearchInsideItemsEnabled;
            chkSearchOrderedByExecutionCounter.Checked = ConfigurationHelper.SearchOrderedByExecutionCounter;

            chkRecentSyItems.Checked = ConfigurationHelper.RecentSyItemsRecordingEnabled;
            // The numbers are shown as plain text; ApplyChanges reads them back with int.TryParse
            // and keeps the stored value when a text is not a number.
            txtHostItemNumber.Text = ConfigurationHelper.HostMenuItemsMaxNumber.ToString();
            txtRecentItemNumber.Text = ConfigurationHelper.RecentSyItemsNumber.ToString();
            txtMostExecuted.Text = ConfigurationHelper.MostExecutedSyItemsNumber.ToString();

            chkTooltipOnItem.Checked = ConfigurationHelper.TooltipOnItemsEnabled;
            // Each tooltip checkbox tests one bit of the stored flags. For example, a value
            // holding Shortcut and Path checks only those two boxes. ApplyChanges rebuilds the
            // value by OR-ing the checked boxes.
            chkTooltipShortcut.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.Shortcut) == EnumTooltipItem.Shortcut;
            chkTooltipVersion.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.Version) == EnumTooltipItem.Version;
            chkExecutionCounter.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.ExecutionCounter) == EnumTooltipItem.ExecutionCounter;
            chkTooltipDescription.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.Description) == EnumTooltipItem.Description;
            chkTooltipPath.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.Path) == EnumTooltipItem.Path;
            chkTooltipUrl.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.Url) == EnumTooltipItem.Url;
            chkTooltipWindowsCommand.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.WindowsCommand) == EnumTooltipItem.WindowsCommand;

            chkLargeItem.Checked = ConfigurationHelper.LargeItemsEnabled;
            // The large-item checkboxes test bits of LargeItemsEnum the same way, one flag per
            // box.
            chkLargeSyItem.Checked = (ConfigurationHelper.LargeItemsEnum & EnumLargeItem.LargeSyItem) == EnumLargeItem.LargeSyItem;
            chkLargeHostItem.Checked = (ConfigurationHelper.LargeItemsEnum & EnumLargeItem.LargeHostItem) == EnumLargeItem.LargeHostItem;
            chkLargeIndexedFolder.Checked = (ConfigurationHelper.LargeItemsEnum & EnumLargeItem.LargeIndexedFolderItem) == EnumLargeItem.LargeIndexedFolderItem;
            chkLargeFileSystem.Checked = (ConfigurationHelper.LargeItemsEnum & EnumLargeItem.LargeFileSystemItem) == EnumLargeItem.LargeFileSystemItem;

            chkStartMenuButton.Checked = ConfigurationHelper.StartMenuButtonEnabled;
            chkStartMenuButtonInTaskbar.Checked = ConfigurationHelper.StartMenuButtonInTaskbar;

            chkOverlayedTaskIcon.Checked = ConfigurationHelper.IsTaskIconOverlayed;
            chkOverlayRandomColor.Checked = ConfigurationHelper.IsTaskIconOverlayRandomColor;
            // The random colour option can be changed only while the overlay itself is on.
            chkOverlayRandomColor.DataBindings.Add(nameof(chkOverlayRandomColor.Enabled), chkOverlayedTaskIcon, nameof(chkOverlayedTaskIcon.Checked));

            chkShowMenuShadow.Checked = ConfigurationHelper.ThemeShowMenuShadow;
            chkSkinOnForms.Checked = ConfigurationHelper.SkinOnForms;

            txtColorOverlayTaskIcon.Text = ConfigurationHelper.TaskIconOverlayMainBackColor;

            // The UAC box starts with the "not enabled" image. Its handler is hooked before
            // GetFlagLaunchOnWindowsStartup sets Checked from the registry, so the image matches
            // the stored value.
            chkAutorunOnWindowsLoginUAC.Image = AppIconService.Instance.UacNotEnabled.ToBitmapSafe();
            chkAutorunOnWindowsLoginUAC.Enabled = false;
            chkAutorunOnWindowsLoginUAC.CheckedChanged += ChkAutorunOnWindowsLoginUAC_CheckedChanged;

            // TrackBar.Value throws outside Minimum..Maximum, so the stored delay is clamped
            // first. For example, with a Maximum of 60, a stored 90 shows and is later saved as
            // 60.
            int _AutoexecOnStartDelaySeconds = ConfigurationHelper.AutoexecOnStartDelaySeconds;
            if (_AutoexecOnStartDelaySeconds > trackBarAutoexec.Maximum) _AutoexecOnStartDelaySeconds = trackBarAutoexec.Maximum;
            if (_AutoexecOnStartDelaySeconds < trackBarAutoexec.Minimum) _AutoexecOnStartDelaySeconds = trackBarAutoexec.Minimum;
            trackBarAutoexec.Value = _AutoexecOnStartDelaySeconds;
            lblDelayAutoexecSeconds.Text = _AutoexecOnStartDelaySeconds.ToString();

            // Any stored button other than Middle selects the right button.
            if (ConfigurationHelper.GestureMouseButton == EnumMouseButton.Middle)
            {
                rdbMouseButtonMiddle.Checked = true;
            }
            else
            {
                rdbMouseButtonRight.Checked = true;
            }

            // A position with no case here leaves the position radio buttons as
            // InitializeComponent set them.
            switch (ConfigurationHelper.MenuPosition)
            {
                case EnumMenuPosition.Mouse:
                    rdbMousePosition.Checked = true;
                    break;

                case EnumMenuPosition.CenterScreen:
                    rdbCenterScreenPosition.Checked = true;
                    break;

                case EnumMenuPosition.LeftCenterScreen:
                    rdbLeftCenterScreenPosition.Checked = true;
                    break;

                case EnumMenuPosition.LeftUpperScreen:
                    rdbLeftUpperScreenPosition.Checked = true;
                    break;

                case EnumMenuPosition.LeftLowerScreen:
                    rdbLeftLowerScreenPosition.Checked = true;
                    break;

                case EnumMenuPosition.RightCenterScreen:
                    rdbRightCenterScreenPosition.Checked = true;
                    break;

                case EnumMenuPosition.RightUpperScreen:
                    rdbRightUpperScreenPosition.Checked = true;
                    break;

                case EnumMenuPosition.RightLowerScreen:
                    rdbRightLowerScreenPosition.Checked = true;
                    break;
            }

            // A marquee value with no case leaves those radio buttons untouched in the same way.
            switch (ConfigurationHelper.ToolStripMenuMarqueeEnum)
            {
                case EnumMarquee.Never:
                    rdbMarqueeNever.Checked = true;
                    break;

                case EnumMarquee.Always:
                    rdbMarqueeAlways.Checked = true;
                    break;

                case EnumMarquee.OnFocus:
                    rdbMarqueeOnFocus.Checked = true;
                    break;
            }

            // Each binding enables a group of dependent controls only while its parent checkbox is
            // checked; the bindings follow later clicks without any extra handler.
            tableLayoutHotKeysChild.DataBindings.Add(nameof(tableLayoutHotKeysChild.Enabled), chkEnableShortcut, nameof(chkEnableShortcut.Checked));
            tableLayoutGesturesChild.DataBindings.Add(nameof(tableLayoutGesturesChild.Enabled), chkEnableGestures, nameof(chkEnableGestures.Checked));
            txtHostItemNumber.DataBindings.Add(nameof(txtHostItemNumber.Enabled), chkIncludeHostMenu, nameof(chkIncludeHostMenu.Checked));
            flowLayoutPanelInformation.DataBindings.Add(nameof(flowLayoutPanelInformation.Enabled), chkTooltipOnItem, nameof(chkTooltipOnItem.Checked));
            flowLayoutPanelLargeItems.DataBindings.Add(nameof(flowLayoutPanelLargeItems.Enabled), chkLargeItem, nameof(chkLargeItem.Checked));
            txtRecentItemNumber.DataBindings.Add(nameof(txtRecentItemNumber.Enabled), chkRecentSyItems, nameof(chkRecentSyItems.Checked));
            pnlAutoexecTrackBar.DataBindings.Add(nameof(pnlAutoexecTrackBar.Enabled), chkAutoexecOnStart, nameof(chkAutoexecOnStart.Checked));
            // Clears any earlier binding before adding one. With OnPropertyChanged, a change of
            // the UAC box's Enabled is also written back to chkAutorunOnWindowsLogin.Checked at
            // once, not on validation.
            chkAutorunOnWindowsLoginUAC.DataBindings.Clear();
            var _WindowsLoginDataBinding = chkAutorunOnWindowsLoginUAC.DataBindings.Add(nameof(chkAutorunOnWindowsLoginUAC.Enabled), chkAutorunOnWindowsLogin, nameof(chkAutorunOnWindowsLogin.Checked));
            _WindowsLoginDataBinding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Walks only the System page, so text boxes on other pages keep their normal look.
            RedefineTextboxLayout(tabPageSystem);

            // Sets the login link's image and tooltip from the current token. A single space as
            // text leaves the image as the visible content.
            SetLoginLogoutButton();
            lblLinkLoginLogout.Click += LblLinkLoginLogout_Click;
            lblLinkLoginLogout.Text = " ";
            lblLinkLoginLogout.TabStop = true;

            // Opacity is stored as a fraction and shown as a percentage: 0.85 gives 85.
            // ApplyChanges divides by 100 again.
            trackBarOpacity.Value = Convert.ToInt32(ConfigurationHelper.Opacity * 100d);
            // The trackbar value is the integer behind EnumFontSize; ApplyChanges casts it back.
            trackBarFontSize.Value = Convert.ToInt32(ConfigurationHelper.ContextualMenuItemSizeEnum);
            trackBarBorderThickness.Value = Convert.ToInt32(ConfigurationHelper.BorderThickness);

            // Calls the scroll handler with nulls to fill the duration label at load; the handler
            // ignores both arguments.
            TrackBarTooltipDuration.Value = Convert.ToInt32(ConfigurationHelper.TooltipOnItemsDuration);
            TrackBarTooltipDuration_Scroll(null, null);

            // The colour texts are set before their TextChanged handlers are hooked, so loading
            // does not redraw the preview eleven times. One explicit RenderThemeListView follows.
            txtColorGradient1.Text = ConfigurationHelper.ColorBackGradient1;
            txtColorGradient2.Text = ConfigurationHelper.ColorBackGradient2;
            txtColorForeground.Text = ConfigurationHelper.ColorForeground;
            txtColorLabel.Text = ConfigurationHelper.ColorLabel;
            txtColorBackgroundImage.Text = ConfigurationHelper.ColorBackImage;
            txtColorTitle.Text = ConfigurationHelper.ColorTitle;
            txtColorBorder.Text = ConfigurationHelper.ColorBorder;
            txtColorSeparator.Text = ConfigurationHelper.ColorSeparator;
            txtColorSelectorGradient1.Text = ConfigurationHelper.ColorSelectorGradient1;
            txtColorSelectorGradient2.Text = ConfigurationHelper.ColorSelectorGradient2;
            txtColorSelectorBorder.Text = ConfigurationHelper.ColorSelectorBorder;

            txtColorGradient1.TextChanged += txtColors_TextChanged;
            txtColorGradient2.TextChanged += txtColors_TextChanged;
            txtColorForeground.TextChanged += txtColors_TextChanged;
            txtColorLabel.TextChanged += txtColors_TextChanged;
            txtColorBackgroundImage.TextChanged += txtColors_TextChanged;
            txtColorTitle.TextChanged += txtColors_TextChanged;
            txtColorBorder.TextChanged += txtColors_TextChanged;
            txtColorSeparator.TextChanged += txtColors_TextChanged;
            txtColorSelectorGradient1.TextChanged += txtColors_TextChanged;
            txtColorSelectorGradient2.TextChanged += txtColors_TextChanged;
            txtColorSelectorBorder.TextChanged += txtColors_TextChanged;

            picThemeExampleItem1.Image = AppIconService.Instance.DefaultBitmap;

            RenderThemeListView();

            ModifyFontSize();

            DrawOverlayTaskIcon();

            // When the Run key cannot be read, the login option is disabled. ApplyChanges then
            // skips the registry, because it checks this Enabled flag.
            if (!GetFlagLaunchOnWindowsStartup())
            {
                chkAutorunOnWindowsLogin.Enabled=false;
            }

            // ApplyChanges reads the gesture back through GetCurrentItemGesture; an empty result
            // keeps the stored gesture key.
            pnlGestures.SetCurrentItem("SyMenu","SyMenu");

            // Records the language in use at opening, so switching to it again raises no
            // not-official warning.
            _LastAlertForNotOfficialLanguage = ConfigurationHelper.CurrentLanguage;

            lblStartupSettings.ForeColor = ColorRepository.ForeColorTitle;
            lblWindowsStartupSettings.ForeColor = ColorRepository.ForeColorTitle;
            lblClosingSettings.ForeColor = ColorRepository.ForeColorTitle;
            lblTooltipInformation.ForeColor = ColorRepository.ForeColorTitle;
            lblLargeItems.ForeColor = ColorRepository.ForeColorTitle;
            lblAvailableLanguages.ForeColor = ColorRepository.ForeColorTitle;
            lblSystemInformation.ForeColor = ColorRepository.ForeColorTitle;
            lblSyMenuItems.ForeColor = ColorRepository.ForeColorTitle;
            lblShortcuts.ForeColor = ColorRepository.ForeColorTitle;
            lblMenuPosition.ForeColor = ColorRepository.ForeColorTitle;
            lblGesture.ForeColor = ColorRepository.ForeColorTitle;
            lblPresetTitle.ForeColor = ColorRepository.ForeColorTitle;
            lblTransparency.ForeColor = ColorRepository.ForeColorTitle;
            lblFontSize.ForeColor = ColorRepository.ForeColorTitle;
            lblApplicationIcons.ForeColor = ColorRepository.ForeColorTitle;

            // Hides the gestures tab button when gestures are not to be shown; the page itself
            // stays in tabOptions.
            radioTabGestures.Visible=ConfigurationHelper.GestureManagerVisible;

            // Reopens the page that was showing at the last closing. Checking the radio whose Tag
            // equals the saved index selects that page through radioTab_CheckedChanged. For
            // example, closing on page 3 stores 3, and the radio tagged "3" is checked next time.
            // Index 0 leaves the page InitializeComponent chose.
            string _Temp_OpenedFormOptionTab = ConfigurationHelper.Temp_FormOptionOpenedTab.ToString();
            if (_Temp_OpenedFormOptionTab!="0")
            {
                foreach (Control _cntl in tableLayoutVerticalTabControl.Controls)
                {
                    if (_cntl.Tag.ToString()==_Temp_OpenedFormOptionTab)
                    {
                        (_cntl as System.Windows.Forms.RadioButton).Checked=true;
                        break;
                    }
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs on every close, including Cancel, so the size and tab are kept even when the
        /// options were never applied.
        /// </summary>
        void FormOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConfigurationHelper.SetCurrentGenericFormLocationAndSize("formOptions", Location, Size);
            ConfigurationHelper.Temp_FormOptionOpenedTab = tabOptions.SelectedIndex;
        }

        private void trackBarOpacity_Scroll(object sender, EventArgs e)
        {
            // Casts to double before dividing, so a value of 85 gives 0.85 instead of the integer
            // 0. This only previews the opacity on the form; ApplyChanges stores it.
            Opacity = (double) trackBarOpacity.Value / 100;
        }

        private void trackBarFontSize_Scroll(object sender, EventArgs e)
        {
            ModifyFontSize();
        }

        private void trackBarBorderThickness_Scroll(object sender, EventArgs e)
        {
            RenderThemeListView();
        }

        private void TrackBarTooltipDuration_Scroll(object sender, EventArgs e)
        {
            // Uses integer division, so a value of 2500 shows as 2 and 999 shows as 0.
            lblTooltipDuration.Text = string.Format(LangHelper.FormOptions_tooltipDuration, TrackBarTooltipDuration.Value / 1000);
        }

        /// <summary>
        /// Builds the sample font from the base SyMenu font, truncated to whole points, plus the
        /// trackbar offset. For example, a base of 9.75 and a value of 2 give 11 points. The top
        /// padding is 4 minus the value, so a value of 2 gives a padding of 2.
        /// </summary>
        private void ModifyFontSize()
        {
            Font _Font = FontHelper.GetSyMenuNormalFont();

            int _FontSize = (int) _Font.Size;
            _Font = new Font(_Font.FontFamily, _FontSize + trackBarFontSize.Value);

            lblThemeExampleTitle.Font = _Font;
            lblThemeExampleItem1.Font = _Font;
            lblThemeExampleLabel.Font = _Font;
            lblThemeExampleItem2.Font = _Font;

            Padding _Padding = new Padding(0, 4 - trackBarFontSize.Value, 0, 0);
            lblThemeExampleTitle.Padding = _Padding;
            lblThemeExampleItem1.Padding = _Padding;
            lblThemeExampleLabel.Padding = _Padding;
            lblThemeExampleItem2.Padding = _Padding;
            picThemeExampleItem1.Padding = _Padding;
        }

        /// <summary>
        /// Applies the options and keeps the form open.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyChanges();
        }

        /// <summary>
        /// Applies first and then closes, so the closing handler saves the tab and size after the
        /// options.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            ApplyChanges();

            Close();
        }

        /// <summary>
        /// Closes without copying anything into ConfigurationHelper; only the size and tab are kept
        /// by the closing handler.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A double-click on a language applies every option on the form, not only the language.
        /// </summary>
        private void listBoxLang_DoubleClick(object sender, EventArgs e)
        {
            ApplyChanges();
        }
        #endregion

        #region Helpers

        /// <summary>
        /// The language the form last warned about as not official, so the warning is shown once
        /// per change of language.
        /// </summary>
        private AppLanguage _LastAlertForNotOfficialLanguage;

        /// <summary>
        /// Run value under HKCU that starts SyMenu at Windows login.
        /// </summary>
        private const string _RegistryRunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// The Run value name is shared by GetFlagLaunchOnWindowsStartup and
        /// SetFlagLaunchOnWindowsStartup, so reading, writing and deleting all touch the same
        /// entry.
        /// </summary>
        private const string _RegistryRunValue = "SyMenu";
        /// <summary>
        /// The elevated launcher (SyMenuElevated) beside SyMenu.exe, started at login when the UAC option is set.
        /// </summary>
        private const string _ElevatedLauncher = "SyMenuElevated.exe";

        /// <summary>
        /// Each tab button's Tag holds the index of its page.
        /// </summary>
        private void radioTab_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the previous button also raises CheckedChanged; only the newly checked
            // button changes the page.
            var _radio = sender as System.Windows.Forms.RadioButton;
            if (_radio.Checked)
            {
                tabOptions.SelectedIndex = Convert.ToInt32(_radio.Tag);
            }
        }

        private void txtColors_TextChanged(object sender, EventArgs e)
        {
            RenderThemeListView();
        }

        private void txtColorOverlayTaskIcon_TextChanged(object sender, EventArgs e)
        {
            DrawOverlayTaskIcon();
        }

        private void chkOverlayedTaskIcon_CheckedChanged(object sender, EventArgs e)
        {
            DrawOverlayTaskIcon();
        }

        private void trackBarAutoexec_Scroll(object sender, EventArgs e)
        {
            // Mirrors the delay in the label while dragging; the value is stored only by
            // ApplyChanges.
            lblDelayAutoexecSeconds.Text = trackBarAutoexec.Value.ToString();
        }

        private void txtShortcut_Enter(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        /// <summary>
        /// A box left empty gets its stored shortcut back.
        /// </summary>
        private void txtShortcut_Leave(object sender, EventArgs e)
        {
            var _TextBox = sender as TextBox;
            if (string.IsNullOrWhiteSpace(_TextBox.Text))
            {
                // Chooses the stored key by which box lost focus; any box other than the menu box
                // gets the search shortcut.
                _TextBox.Text = _TextBox == txtShortcutShowMenu ? ConfigurationHelper.ShortcutKeySyMenu : ConfigurationHelper.ShortcutKeySyMenuSearch;
            }
        }

        /// <summary>
        /// The box shows the key combination pressed, in the form the shortcut watcher compares,
        /// e.g. "SHIFT CTRL F1". A modifier pressed alone changes nothing.
        /// </summary>
        private void txtShortcut_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppresses the key before the switch, so neither a modifier nor any other key types
            // a character. Returning on a bare modifier keeps the box showing the last full
            // combination while Ctrl or Shift is held.
            e.SuppressKeyPress = true;
            switch (e.KeyCode)
            {
                case Keys.ShiftKey:
                case Keys.ControlKey:
                case Keys.Menu:
                case Keys.LWin:
                case Keys.RWin:
                    return;
            }
            (sender as TextBox).Text = KeyLoggerService.Instance.ConvertKeysToString(e);
        }

        private void txtShortcut_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Also drops every typed character, so only the text set by KeyDown ever reaches the
            // box.
            e.Handled = true;
        }

        private void LblLinkLoginLogout_Click(object sender, EventArgs e)
        {
            // Clears the stored token and user name after TryLogoutToken returns, whatever result
            // it returns.
            if (ConfigurationHelper.UserTokenExists)
            {
                new LoginService().TryLogoutToken();
                ConfigurationHelper.UserToken = string.Empty;
                ConfigurationHelper.Username = string.Empty;
            }
            else
            {
                // Shows the login dialog only if the launcher did not already report a successful
                // login when it was created.
                using (FormSPSMainLauncher _FormLogin = new FormSPSMainLauncher())
                {
                    if (!_FormLogin.IsLoginSuccessfull)
                    {
                        _FormLogin.ShowDialog(this);
                    }
                }
            }
            // Refreshes the link's image and tooltip after either branch, so it shows the state
            // just reached.
            SetLoginLogoutButton();
        }

        private void ChkAutorunOnWindowsLoginUAC_CheckedChanged(object sender, EventArgs e)
        {
            chkAutorunOnWindowsLoginUAC.Image = chkAutorunOnWindowsLoginUAC.Checked ? AppIconService.Instance.Uac.ToBitmapSafe() : AppIconService.Instance.UacNotEnabled.ToBitmapSafe();
        }

        private void btnFullListProgram_Click(object sender, EventArgs e)
        {
            new ReportService().GetFullListSyItem();
        }

        /// <summary>
        /// A preset fills the colour boxes; it is applied with the other options.
        /// </summary>
        private void btnThemePreset_Click(object sender, EventArgs e)
        {
            // Each comparison matches at most one button. Filling the eleven boxes fires
            // TextChanged for each, so the preview is redrawn once per box.
            if (sender == btnThemePreset1) SetThemeColors(Preset1.ColorTitle, Preset1.ColorForeground, Preset1.ColorLabel, Preset1.ColorBackImage, Preset1.ColorGradient1, Preset1.ColorGradient2, Preset1.ColorBorder, Preset1.ColorSeparator, Preset1.ColorSelectorGradient1, Preset1.ColorSelectorGradient2, Preset1.ColorSelectorBorder);
            if (sender == btnThemePreset2) SetThemeColors(Preset2.ColorTitle, Preset2.ColorForeground, Preset2.ColorLabel, Preset2.ColorBackImage, Preset2.ColorGradient1, Preset2.ColorGradient2, Preset2.ColorBorder, Preset2.ColorSeparator, Preset2.ColorSelectorGradient1, Preset2.ColorSelectorGradient2, Preset2.ColorSelectorBorder);
            if (sender == btnThemePreset3) SetThemeColors(Preset3.ColorTitle, Preset3.ColorForeground, Preset3.ColorLabel, Preset3.ColorBackImage, Preset3.ColorGradient1, Preset3.ColorGradient2, Preset3.ColorBorder, Preset3.ColorSeparator, Preset3.ColorSelectorGradient1, Preset3.ColorSelectorGradient2, Preset3.ColorSelectorBorder);
            if (sender == btnThemePreset4) SetThemeColors(Preset4.ColorTitle, Preset4.ColorForeground, Preset4.ColorLabel, Preset4.ColorBackImage, Preset4.ColorGradient1, Preset4.ColorGradient2, Preset4.ColorBorder, Preset4.ColorSeparator, Preset4.ColorSelectorGradient1, Preset4.ColorSelectorGradient2, Preset4.ColorSelectorBorder);
            if (sender == btnThemePreset5) SetThemeColors(Preset5.ColorTitle, Preset5.ColorForeground, Preset5.ColorLabel, Preset5.ColorBackImage, Preset5.ColorGradient1, Preset5.ColorGradient2, Preset5.ColorBorder, Preset5.ColorSeparator, Preset5.ColorSelectorGradient1, Preset5.ColorSelectorGradient2, Preset5.ColorSelectorBorder);
            if (sender == btnThemePreset6) SetThemeColors(Preset6.ColorTitle, Preset6.ColorForeground, Preset6.ColorLabel, Preset6.ColorBackImage, Preset6.ColorGradient1, Preset6.ColorGradient2, Preset6.ColorBorder, Preset6.ColorSeparator, Preset6.ColorSelectorGradient1, Preset6.ColorSelectorGradient2, Preset6.ColorSelectorBorder);
        }

        private void SetThemeColors(string title, string foreground, string label, string backImage, string gradient1, string gradient2, string border, string separator, string selectorGradient1, string selectorGradient2, string selectorBorder)
        {
            txtColorTitle.Text = title;
            txtColorForeground.Text = foreground;
            txtColorLabel.Text = label;
            txtColorBackgroundImage.Text = backImage;
            txtColorGradient1.Text = gradient1;
            txtColorGradient2.Text = gradient2;
            txtColorBorder.Text = border;
            txtColorSeparator.Text = separator;
            txtColorSelectorGradient1.Text = selectorGradient1;
            txtColorSelectorGradient2.Text = selectorGradient2;
            txtColorSelectorBorder.Text = selectorBorder;
        }

        /// <summary>
        /// Activating an icon with the default picture asks for a file (.exe, .dll or .ico) to take
        /// it from; activating a customized one resets it to the default.
        /// </summary>
        private void listViewApplicationIcons_ItemActivate(object sender, EventArgs e)
        {
            // Activation with nothing selected does nothing.
            if (listViewApplicationIcons.SelectedItems.Count == 0)
            {
                return;
            }
            var _IconConfiguration = listViewApplicationIcons.SelectedItems[0].Tag as SyIconConfiguration;
            string _Path = string.Empty;
            // For a customized icon the dialog is skipped and _Path stays empty, which is the path
            // passed to AddIcon. Cancelling the dialog returns without any change.
            if (string.IsNullOrEmpty(_IconConfiguration.FullPath))
            {
                using (OpenFileDialog _Dialog = new OpenFileDialog())
                {
                    _Dialog.Title = LangHelper.FormOptions_applicationIcons;
                    _Dialog.Filter = "Icons (*.ico;*.exe;*.dll)|*.ico;*.exe;*.dll";
                    if (_Dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    _Path = _Dialog.FileName;
                }
            }
            // The new entry keeps the name and extension list and changes only the path. It goes
            // into ConfigurationHelper at once, not through ApplyChanges, and the list is redrawn
            // from it.
            ConfigurationHelper.IconConfigurationList.AddIcon(new SyIconConfiguration(_IconConfiguration.Name, _Path, _IconConfiguration.GetCommaSeparatedStringFromExtensionList()), true);
            RenderApplicationIcons();
        }

        private void RenderApplicationIcons()
        {
            // Clears both lists together, so each item's image index (Count - 1 right after its
            // Add) points at its own image. For example, the third icon gets index 2.
            listViewApplicationIcons.Items.Clear();
            imageListApplicationIcons.Images.Clear();
            foreach (SyIconConfiguration _IconConfiguration in ConfigurationHelper.IconConfigurationList)
            {
                imageListApplicationIcons.Images.Add(AppIconService.Instance.GetIconFromSyIconConfiguration(_IconConfiguration, false).IconObject);
                listViewApplicationIcons.Items.Add(new ListViewItem(_IconConfiguration.Name, imageListApplicationIcons.Images.Count - 1)
                {
                    Tag = _IconConfiguration,
                    ToolTipText = string.IsNullOrEmpty(_IconConfiguration.FullPath) ? LangHelper.FormOptions_applicationIconDefault : LangHelper.FormOptions_applicationIconCustom,
                });
            }
        }

        /// <summary>
        /// The list shows every available language, with the current one selected.
        /// </summary>
        private void AddLangItems()
        {
            // The current language is read before DataSource is assigned. FindIndex gives -1 when
            // no culture matches, which leaves nothing selected; ApplyChanges then skips the
            // language because SelectedItem is null.
            AppLanguage _CurrentLanguage = ConfigurationHelper.CurrentLanguage;
            listBoxLang.DataSource = ConfigurationHelper.AvailableLanguages;
            listBoxLang.DisplayMember = nameof(AppLanguage.Description);
            listBoxLang.SelectedIndex = ConfigurationHelper.AvailableLanguages.FindIndex(_Language => _Language.Culture == _CurrentLanguage?.Culture);
        }

        /// <summary>
        /// Read-only text boxes that show information look like labels whose text can be copied.
        /// </summary>
        private void RedefineTextboxLayout(Control container)
        {
            // Recurses only into controls that are not text boxes and have children. Each text box
            // takes the BackColor of its direct container.
            foreach (Control _Control in container.Controls)
            {
                if (_Control is TextBox _TextBox)
                {
                    _TextBox.ReadOnly = true;
                    _TextBox.BorderStyle = BorderStyle.None;
                    _TextBox.BackColor = container.BackColor;
                }
                else if (_Control.HasChildren)
                {
                    RedefineTextboxLayout(_Control);
                }
            }
        }

        /// <summary>
        /// Paints the theme example with the colours typed in the boxes and the chosen border
        /// thickness; a colour that can't be read keeps the current one.
        /// </summary>
        private void RenderThemeListView()
        {
            pnlThemeExample.GradientColor1 = ColorsHelper.GetColorFromHtml(txtColorGradient1.Text, pnlThemeExample.GradientColor1);
            pnlThemeExample.GradientColor2 = ColorsHelper.GetColorFromHtml(txtColorGradient2.Text, pnlThemeExample.GradientColor2);
            pnlThemeExample.BorderColor = ColorsHelper.GetColorFromHtml(txtColorBorder.Text, pnlThemeExample.BorderColor);
            pnlThemeExample.BorderWidth = trackBarBorderThickness.Value;
            pnlThemeExample.UpdateBackgroundImage();

            pnlThemeImagesExample.GradientColor1 = ColorsHelper.GetColorFromHtml(txtColorBackgroundImage.Text, pnlThemeImagesExample.GradientColor1);
            // Both gradient colours are set to the background-image colour, so that sample is
            // flat.
            pnlThemeImagesExample.GradientColor2 = pnlThemeImagesExample.GradientColor1;
            pnlThemeImagesExample.UpdateBackgroundImage();

            lblThemeExampleTitle.ForeColor = ColorsHelper.GetColorFromHtml(txtColorTitle.Text, lblThemeExampleTitle.ForeColor);
            lblThemeExampleItem1.ForeColor = ColorsHelper.GetColorFromHtml(txtColorForeground.Text, lblThemeExampleItem1.ForeColor);
            // The second item copies the first item's text colour, so both items show the
            // foreground colour.
            lblThemeExampleItem2.ForeColor = lblThemeExampleItem1.ForeColor;
            lblThemeExampleLabel.ForeColor = ColorsHelper.GetColorFromHtml(txtColorLabel.Text, lblThemeExampleLabel.ForeColor);
            lblThemeExampleSeparator.BackColor = ColorsHelper.GetColorFromHtml(txtColorSeparator.Text, lblThemeExampleSeparator.BackColor);
            // Item 1 is drawn as the selected item.
            lblThemeExampleItem1.BackColor = ColorsHelper.GetColorFromHtml(txtColorSelectorGradient1.Text, lblThemeExampleItem1.BackColor);
            // A single border marks item 1 as the selected row.
            lblThemeExampleItem1.BorderStyle = BorderStyle.FixedSingle;

            // Passing true invalidates the child labels too, so their new colours are painted
            // together with the panel.
            pnlThemeExample.Invalidate(true);
        }

        /// <summary>
        /// Draws the task icon as it will look: the drive letter of SyMenu on a box of the overlay
        /// colour, when the overlay is on.
        /// </summary>
        private void DrawOverlayTaskIcon()
        {
            // Draws a 32×32 icon, and when the overlay is on, a 16×16 box in its top-left corner.
            // The first letter of AppDrive is drawn upper-cased in the box, so "e:\" shows "E". An
            // empty AppDrive draws no letter, and an unreadable colour falls back to blue.
            Bitmap _Bitmap = new Bitmap(32, 32);
            using (Graphics _Graphics = Graphics.FromImage(_Bitmap))
            {
                _Graphics.DrawIcon(AppIconsFull.SyMenu, new Rectangle(0, 0, 32, 32));
                if (chkOverlayedTaskIcon.Checked)
                {
                    string _Drive = string.IsNullOrEmpty(ConfigurationHelper.AppDrive) ? string.Empty : ConfigurationHelper.AppDrive.Substring(0, 1).ToUpper();
                    _Graphics.FillRectangle(new SolidBrush(ColorsHelper.GetColorFromHtml(txtColorOverlayTaskIcon.Text, Color.Blue)), 0, 0, 16, 16);
                    _Graphics.DrawRectangle(Pens.WhiteSmoke, 0, 0, 16, 16);
                    _Graphics.DrawString(_Drive, new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold), Brushes.White, 2, 1);
                }
            }
            picOverlayTaskIcon.Image = _Bitmap;
        }

        /// <summary>
        /// Reads the Run value of SyMenu under HKCU into the two login checkboxes. False when the
        /// registry can't be read, and the option then stays unavailable.
        /// </summary>
        private bool GetFlagLaunchOnWindowsStartup()
        {
            try
            {
                // Opens the key read-only. A missing key leaves _Key null, which unchecks both
                // boxes but still returns true. For example, a value containing
                // "\SyMenuElevated.exe" checks both boxes, in any letter case.
                using (RegistryKey _Key = Registry.CurrentUser.OpenSubKey(_RegistryRunKey, false))
                {
                    string _Value = _Key?.GetValue(_RegistryRunValue) as string;
                    chkAutorunOnWindowsLogin.Checked = !string.IsNullOrEmpty(_Value);
                    chkAutorunOnWindowsLoginUAC.Checked = !string.IsNullOrEmpty(_Value) && _Value.IndexOf(_ElevatedLauncher, StringComparison.OrdinalIgnoreCase) >= 0;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes or removes the Run value: SyMenu.exe, or the elevated launcher beside it when
        /// the UAC option is set.
        /// </summary>
        private void SetFlagLaunchOnWindowsStartup()
        {
            // CreateSubKey opens the key for writing, creating it if needed. The path is quoted so
            // a folder with spaces stays one command: a folder "D:\Sy Menu" gives "\"D:\Sy
            // Menu\SyMenu.exe\"". DeleteValue with false raises nothing when the value is absent.
            using (RegistryKey _Key = Registry.CurrentUser.CreateSubKey(_RegistryRunKey))
            {
                if (chkAutorunOnWindowsLogin.Checked)
                {
                    string _Executable = System.IO.Path.Combine(ConfigurationHelper.AppFolder, chkAutorunOnWindowsLoginUAC.Checked ? _ElevatedLauncher : "SyMenu.exe");
                    _Key.SetValue(_RegistryRunValue, "\"" + _Executable + "\"");
                }
                else
                {
                    _Key.DeleteValue(_RegistryRunValue, false);
                }
            }
        }

        /// <summary>
        /// The link shows the login icon, or the logout icon with the user name as tooltip.
        /// </summary>
        private void SetLoginLogoutButton()
        {
            if (ConfigurationHelper.UserTokenExists)
            {
                lblLinkLoginLogout.Image = AppIconService.Instance.UserLogout.ToBitmapSafe();
                toolTipOptions.SetToolTip(lblLinkLoginLogout, LangHelper.SyMenu_Logout + " " + ConfigurationHelper.Username);
            }
            else
            {
                lblLinkLoginLogout.Image = AppIconService.Instance.UserLogin.ToBitmapSafe();
                toolTipOptions.SetToolTip(lblLinkLoginLogout, LangHelper.SyMenu_Login);
            }
        }

        /// <summary>
        /// Copies every option into ConfigurationHelper, saves the configuration file and tells the
        /// plugins. A new language is applied at once.
        /// </summary>
        private void ApplyChanges()
        {
            // Language
            var _SelectedLanguage = listBoxLang.SelectedItem as AppLanguage;
            // Switches language only when a different culture is selected; a null selection is
            // skipped.
            if (_SelectedLanguage != null && _SelectedLanguage.Culture != ConfigurationHelper.CurrentLanguage?.Culture)
            {
                LangHelper.OnTranslate(_SelectedLanguage.Culture);
                Translate();
                // Tests whatever CurrentLanguage holds after OnTranslate. For example, switching
                // to unofficial X warns; a later switch to official Y records Y; switching back to
                // X warns again.
                if (!ConfigurationHelper.CurrentLanguage.IsOfficial && ConfigurationHelper.CurrentLanguage.Culture != _LastAlertForNotOfficialLanguage?.Culture)
                {
                    MessageBox.Show(string.Format(LangHelper.FormOptions_msg_LangNotOfficial, ConfigurationHelper.CurrentLanguage.LanguageOriginalName), LangHelper.FormOptions_msg_LangNotOfficialTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                _LastAlertForNotOfficialLanguage = ConfigurationHelper.CurrentLanguage;
            }

            // General
            ConfigurationHelper.SplashScreenEnabled = chkSplashScreen.Checked;
            ConfigurationHelper.CheckNewVersionEnabled = chkUpdatedVersion.Checked;
            ConfigurationHelper.IsBackupConfigurationEnabled = chkBackupConfiguration.Checked;
            ConfigurationHelper.ShowSystemHiddenFileFolder = chkShowSystemHiddenFileFolder.Checked;
            ConfigurationHelper.IsLogSyMenuEnabled = chkLogSyMenu.Checked;
            ConfigurationHelper.IsLogActivitiesEnabled = chkLogActivities.Checked;
            ConfigurationHelper.IsDPIUnawareEnabled = chkDPIIssues.Checked;
            ConfigurationHelper.StartMenuButtonEnabled = chkStartMenuButton.Checked;
            ConfigurationHelper.StartMenuButtonInTaskbar = chkStartMenuButtonInTaskbar.Checked;
            ConfigurationHelper.IsTaskIconOverlayed = chkOverlayedTaskIcon.Checked;
            ConfigurationHelper.IsTaskIconOverlayRandomColor = chkOverlayRandomColor.Checked;
            ConfigurationHelper.TaskIconOverlayMainBackColor = txtColorOverlayTaskIcon.Text;
            ConfigurationHelper.TooltipTextTaskbarIconEnabled = chkTooltipTextTaskbarIcon.Checked;
            ConfigurationHelper.TooltipTextTaskbarIconMessage = txtTooltipTextTaskbarIcon.Text;
            // Drops the cached overlaid icons after the overlay options are stored.
            AppIconService.Instance.ResetOverlayedIconsCaching();

            // Events
            ConfigurationHelper.AutoexecOnStartEnabled = chkAutoexecOnStart.Checked;
            ConfigurationHelper.AutoexecOnStartDelaySeconds = trackBarAutoexec.Value;
            ConfigurationHelper.ExtensionManagerEnabled = chkExtensionManager.Checked;
            ConfigurationHelper.AutoexecOnCloseEnabled = chkAutoexecOnClose.Checked;
            ConfigurationHelper.ConfirmOnCloseEnabled = chkConfirmOnClose.Checked;
            // Touches the registry only if the Run key could be read at load. A failure is logged,
            // not shown, and the remaining options are still applied and saved.
            if (chkAutorunOnWindowsLogin.Enabled)
            {
                try
                {
                    SetFlagLaunchOnWindowsStartup();
                }
                catch (Exception ex)
                {
                    FileLogHelper.WriteError("Error in SyMenu.FormOptions.SetFlagLaunchOnWindowsStartup", ex);
                }
            }

            // Menu
            if (rdbMousePosition.Checked) ConfigurationHelper.MenuPosition = EnumMenuPosition.Mouse;
            if (rdbCenterScreenPosition.Checked) ConfigurationHelper.MenuPosition = EnumMenuPosition.CenterScreen;
            if (rdbLeftCenterScreenPosition.Checked) ConfigurationHelper.MenuPosition = EnumMenuPosition.LeftCenterScreen;
            if (rdbLeftUpperScreenPosition.Checked) ConfigurationHelper.MenuPosition = EnumMenuPosition.LeftUpperScreen;
            if (rdbLeftLowerScreenPosition.Checked) ConfigurationHelper.MenuPosition = EnumMenuPosition.LeftLowerScreen;
            if (rdbRightCenterScreenPosition.Checked) ConfigurationHelper.MenuPosition = EnumMenuPosition.RightCenterScreen;
            if (rdbRightUpperScreenPosition.Checked) ConfigurationHelper.MenuPosition = EnumMenuPosition.RightUpperScreen;
            if (rdbRightLowerScreenPosition.Checked) ConfigurationHelper.MenuPosition = EnumMenuPosition.RightLowerScreen;
            if (rdbMarqueeNever.Checked) ConfigurationHelper.ToolStripMenuMarqueeEnum = EnumMarquee.Never;
            if (rdbMarqueeAlways.Checked) ConfigurationHelper.ToolStripMenuMarqueeEnum = EnumMarquee.Always;
            if (rdbMarqueeOnFocus.Checked) ConfigurationHelper.ToolStripMenuMarqueeEnum = EnumMarquee.OnFocus;
            ConfigurationHelper.RecentSyItemsRecordingEnabled = chkRecentSyItems.Checked;
            // A text that is not an integer keeps the stored count. This check has no range, so
            // any value int.TryParse accepts is stored.
            if (int.TryParse(txtRecentItemNumber.Text, out int _RecentItemNumber)) ConfigurationHelper.RecentSyItemsNumber = _RecentItemNumber;
            if (int.TryParse(txtMostExecuted.Text, out int _MostExecutedNumber)) ConfigurationHelper.MostExecutedSyItemsNumber = _MostExecutedNumber;
            ConfigurationHelper.TooltipOnItemsEnabled = chkTooltipOnItem.Checked;
            // Starts from 0, so every unchecked box clears its bit. For example, checking only
            // Shortcut and Path stores Shortcut | Path.
            EnumTooltipItem _TooltipItems = 0;
            if (chkTooltipShortcut.Checked) _TooltipItems |= EnumTooltipItem.Shortcut;
            if (chkTooltipVersion.Checked) _TooltipItems |= EnumTooltipItem.Version;
            if (chkExecutionCounter.Checked) _TooltipItems |= EnumTooltipItem.ExecutionCounter;
            if (chkTooltipDescription.Checked) _TooltipItems |= EnumTooltipItem.Description;
            if (chkTooltipPath.Checked) _TooltipItems |= EnumTooltipItem.Path;
            if (chkTooltipUrl.Checked) _TooltipItems |= EnumTooltipItem.Url;
            if (chkTooltipWindowsCommand.Checked) _TooltipItems |= EnumTooltipItem.WindowsCommand;
            ConfigurationHelper.TooltipOnItemsEnum = _TooltipItems;
            ConfigurationHelper.TooltipOnItemsDuration = TrackBarTooltipDuration.Value;

            // Search
            ConfigurationHelper.HostMenuItemsEnabled = chkIncludeHostMenu.Checked;
            // The host item count is parsed even while its box is disabled.
            if (int.TryParse(txtHostItemNumber.Text, out int _HostItemNumber)) ConfigurationHelper.HostMenuItemsMaxNumber = _HostItemNumber;
            ConfigurationHelper.SearchItemsAndDescriptionEnabled = rdbSearchSyItemAndDescription.Checked;
            ConfigurationHelper.SearchInsideItemsEnabled = chkSearchInsideNames.Checked;
            ConfigurationHelper.SearchOrderedByExecutionCounter = chkSearchOrderedByExecutionCounter.Checked;
            ConfigurationHelper.LargeItemsEnabled = chkLargeItem.Checked;
            // Starts from 0 like the tooltip flags, so only the checked large-item boxes end up
            // set.
            EnumLargeItem _LargeItems = 0;
            if (chkLargeSyItem.Checked) _LargeItems |= EnumLargeItem.LargeSyItem;
            if (chkLargeHostItem.Checked) _LargeItems |= EnumLargeItem.LargeHostItem;
            if (chkLargeIndexedFolder.Checked) _LargeItems |= EnumLargeItem.LargeIndexedFolderItem;
            if (chkLargeFileSystem.Checked) _LargeItems |= EnumLargeItem.LargeFileSystemItem;
            ConfigurationHelper.LargeItemsEnum = _LargeItems;

            // Hot keys and gestures: a shortcut replaced from the command line stays as it is.
            ConfigurationHelper.ShortcutManager = chkEnableShortcut.Checked;
            // A non-empty backup key means the box was disabled at load, and the stored shortcut
            // is kept.
            if (string.IsNullOrEmpty(ConfigurationHelper.ShortcutKeySyMenuBack)) ConfigurationHelper.ShortcutKeySyMenu = txtShortcutShowMenu.Text;
            if (string.IsNullOrEmpty(ConfigurationHelper.ShortcutKeySyMenuSearchBack)) ConfigurationHelper.ShortcutKeySyMenuSearch = txtShortcutShowSearch.Text;
            ConfigurationHelper.GestureManager = chkEnableGestures.Checked;
            ConfigurationHelper.GestureMouseButton = rdbMouseButtonMiddle.Checked ? EnumMouseButton.Middle : EnumMouseButton.Right;
            // An empty gesture from the panel keeps the stored gesture key.
            string _GestureKey = pnlGestures.GetCurrentItemGesture();
            if (!string.IsNullOrEmpty(_GestureKey)) ConfigurationHelper.GestureKeySyMenu = _GestureKey;

            // Theme
            ConfigurationHelper.ColorBackGradient1 = txtColorGradient1.Text;
            ConfigurationHelper.ColorBackGradient2 = txtColorGradient2.Text;
            ConfigurationHelper.ColorForeground = txtColorForeground.Text;
            ConfigurationHelper.ColorLabel = txtColorLabel.Text;
            ConfigurationHelper.ColorBackImage = txtColorBackgroundImage.Text;
            ConfigurationHelper.ColorTitle = txtColorTitle.Text;
            ConfigurationHelper.ColorBorder = txtColorBorder.Text;
            ConfigurationHelper.ColorSeparator = txtColorSeparator.Text;
            ConfigurationHelper.ColorSelectorGradient1 = txtColorSelectorGradient1.Text;
            ConfigurationHelper.ColorSelectorGradient2 = txtColorSelectorGradient2.Text;
            ConfigurationHelper.ColorSelectorBorder = txtColorSelectorBorder.Text;
            ConfigurationHelper.Opacity = trackBarOpacity.Value / 100d;
            // Casts the trackbar value straight back to EnumFontSize, which mirrors the
            // Convert.ToInt32 in the constructor.
            ConfigurationHelper.ContextualMenuItemSizeEnum = (EnumFontSize)trackBarFontSize.Value;
            ConfigurationHelper.BorderThickness = trackBarBorderThickness.Value;
            ConfigurationHelper.ThemeShowMenuShadow = chkShowMenuShadow.Checked;
            ConfigurationHelper.SkinOnForms = chkSkinOnForms.Checked;

            // Structure: the main menu is built from it the next time it is shown.
            ConfigurationHelper.XmlContextualMenuStructure = syStructureBuilder.ContextualMenuStructure.GetXml();
            MenuStructureManager.RefreshStructureFromConfiguration();

            // Only UnauthorizedAccessException is caught and shown; any other exception leaves
            // ApplyChanges before the plugins are notified. The values already copied into
            // ConfigurationHelper stay in memory either way.
            try
            {
                ConfigurationHelper.SaveXmlConfig();
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(LangHelper.SyMenu_UnauthorizedAccessException, LangHelper.SyMenu_GenericErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Plugins are notified even after a save that failed with UnauthorizedAccessException.
            PluginHelper.OnSyMenuConfigurationOptionSaved();
        }
        #endregion
    }
}
