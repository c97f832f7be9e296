using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Win32;
using SyMenu.Controls;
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
        public FormOptions(FormStartPosition startPosition)
        {
            // The menu structure is reloaded from the saved configuration before any control is
            // built, so the tabs read current data rather than whatever was cached in memory.
            MenuStructureManager.RefreshStructureFromConfiguration();

            InitializeComponent();

            // The global custom shortcut watcher is stopped while this dialog is open, so key
            // combinations typed into the shortcut boxes are not also handled as live shortcuts.
            KeyLoggerService.Instance.StopCustomShortcutWatcher();

            // The form starts at its minimum size. A saved size replaces it only when one was
            // stored for "formOptions", and the saved location is not applied here.
            Size = MinimumSize;

            StartPosition = startPosition;
            var _windowsLocationSize = ConfigurationHelper.GetCurrentGenericFormLocationAndSize("formOptions");
            if (_windowsLocationSize != null)
            {
                if (_windowsLocationSize.Size.HasValue)
                {
                    Size = _windowsLocationSize.Size.Value;
                }
            }

            // Every control in the vertical tab strip is cast to a RadioButton. Adding any other
            // control type to that layout would make the handler subscription fail.
            foreach (Control _radioControl in tableLayoutVerticalTabControl.Controls)
            {
                (_radioControl as System.Windows.Forms.RadioButton).CheckedChanged += radioTab_CheckedChanged;
            }

            // The show-menu shortcut box can only be edited when ShortcutKeySyMenuBack is null or
            // empty. Otherwise it is disabled and gets no key handlers.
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

            // The search shortcut follows the same rule, using ShortcutKeySyMenuSearchBack.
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
            // Through the binding, the tooltip text box becomes enabled or disabled whenever its
            // checkbox is ticked or cleared, with no extra event code.
            txtTooltipTextTaskbarIcon.DataBindings.Add(nameof(txtTooltipTextTaskbarIcon.Enabled), chkTooltipTextTaskbarIcon, nameof(chkTooltipTextTaskbarIcon.Checked));

            chkExtensionManager.Checked = ConfigurationHelper.ExtensionManagerEnabled;

            chkLogSyMenu.Checked = ConfigurationHelper.IsLogSyMenuEnabled;
            chkLogActivities.Checked = ConfigurationHelper.IsLogActivitiesEnabled;

            chkDPIIssues.Checked = ConfigurationHelper.IsDPIUnawareEnabled;

            chkBackupConfiguration.Checked = ConfigurationHelper.IsBackupConfigurationEnabled;

            chkUpdatedVersion.Checked = ConfigurationHelper.CheckNewVersionEnabled;

            chkIncludeHostMenu.Checked = ConfigurationHelper.HostMenuItemsEnabled;
            // These two radio buttons are set as complements, so exactly one of them starts
            // checked.
            rdbSearchSyItem.Checked = !ConfigurationHelper.SearchItemsAndDescriptionEnabled;
            rdbSearchSyItemAndDescription.Checked = ConfigurationHelper.SearchItemsAndDescriptionEnabled;
            chkSearchInsideNames.Checked = ConfigurationHelper.SearchInsideItemsEnabled;
            chkSearchOrderedByExecutionCounter.Checked = ConfigurationHelper.SearchOrderedByExecutionCounter;

            chkRecentSyItems.Checked = ConfigurationHelper.RecentSyItemsRecordingEnabled;
            txtHostItemNumber.Text = ConfigurationHelper.HostMenuItemsMaxNumber.ToString();
            txtRecentItemNumber.Text = ConfigurationHelper.RecentSyItemsNumber.ToString();
            txtMostExecuted.Text = ConfigurationHelper.MostExecutedSyItemsNumber.ToString();

            chkTooltipOnItem.Checked = ConfigurationHelper.TooltipOnItemsEnabled;
            // Each tooltip checkbox tests its own bit in the flags value. For example, if the
            // flags hold ShowShortcut | ShowPath, only the shortcut and path boxes start checked.
            chkTooltipShortcut.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumInformation.ShowShortcut) == EnumInformation.ShowShortcut;
            chkTooltipVersion.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumInformation.ShowVersion) == EnumInformation.ShowVersion;
            chkExecutionCounter.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumInformation.ShowExecutionCounter) == EnumInformation.ShowExecutionCounter;
            chkTooltipDescription.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumInformation.ShowDescription) == EnumInformation.ShowDescription;
            chkTooltipPath.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumInformation.ShowPath) == EnumInformation.ShowPath;
            chkTooltipUrl.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumInformation.ShowUrl) == EnumInformation.ShowUrl;
            chkTooltipWindowsCommand.Checked = (ConfigurationHelper.TooltipOnItemsEnum & EnumInformation.ShowWindowsCommand) == EnumInformation.ShowWindowsCommand;

            chkLargeItem.Checked = ConfigurationHelper.LargeItemsEnabled;
            // Large-item checkboxes use the same bit test on LargeItemsEnum.
            chkLargeSyItem.Checked = (ConfigurationHelper.LargeItemsEnum & EnumLargeItem.LargeSyItem) == EnumLargeItem.LargeSyItem;
            chkLargeHostItem.Checked = (ConfigurationHelper.LargeItemsEnum & EnumLargeItem.LargeHostItem) == EnumLargeItem.LargeHostItem;
            chkLargeIndexedFolder.Checked = (ConfigurationHelper.LargeItemsEnum & EnumLargeItem.LargeIndexedFolderItem) == EnumLargeItem.LargeIndexedFolderItem;
            chkLargeFileSystem.Checked = (ConfigurationHelper.LargeItemsEnum & EnumLargeItem.LargeFileSystemItem) == EnumLargeItem.LargeFileSystemItem;

            chkStartMenuButton.Checked = ConfigurationHelper.StartMenuButtonEnabled;
            chkStartMenuButtonInTaskbar.Checked = ConfigurationHelper.StartMenuButtonInTaskbar;

            chkOverlayedTaskIcon.Checked = ConfigurationHelper.IsTaskIconOverlayed;
            chkOverlayRandomColor.Checked = ConfigurationHelper.IsTaskIconOverlayRandomColor;
            // The random-colour option can only be changed while the overlay itself is enabled.
            chkOverlayRandomColor.DataBindings.Add(nameof(chkOverlayRandomColor.Enabled), chkOverlayedTaskIcon, nameof(chkOverlayedTaskIcon.Checked));

            chkShowMenuShadow.Checked = ConfigurationHelper.ThemeShowMenuShadow;
            chkSkinOnForms.Checked = ConfigurationHelper.SkinOnForms;

            txtColorOverlayTaskIcon.Text = ConfigurationHelper.TaskIconOverlayMainBackColor;

            // The UAC checkbox starts disabled. Its Enabled state is then driven by the
            // Windows-login binding set up further down.
            chkAutorunOnWindowsLoginUAC.Image = AppIconService.Instance.UacNotEnabled.ToBitmapSafe();
            chkAutorunOnWindowsLoginUAC.Enabled = false;
            chkAutorunOnWindowsLoginUAC.CheckedChanged += ChkAutorunOnWindowsLoginUAC_CheckedChanged;

            // TrackBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so the
            // stored delay is clamped first. For example, a stored 500 with a maximum of 60 shows
            // as 60.
            int _AutoexecOnStartDelaySeconds = ConfigurationHelper.AutoexecOnStartDelaySeconds;
            if (_AutoexecOnStartDelaySeconds > trackBarAutoexec.Maximum) _AutoexecOnStartDelaySeconds = trackBarAutoexec.Maximum;
            if (_AutoexecOnStartDelaySeconds < trackBarAutoexec.Minimum) _AutoexecOnStartDelaySeconds = trackBarAutoexec.Minimum;
            trackBarAutoexec.Value = _AutoexecOnStartDelaySeconds;
            lblDelayAutoexecSeconds.Text = _AutoexecOnStartDelaySeconds.ToString();

            // Any mouse button value other than Middle selects the right button.
            if (ConfigurationHelper.GestureMouseButton == EnumMouseButton.Middle)
            {
                rdbMouseButtonMiddle.Checked = true;
            }
            else
            {
                rdbMouseButtonRight.Checked = true;
            }

            // If the stored position matches none of these cases, no position radio button starts
            // checked.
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

            // If the stored marquee value matches none of these cases, no marquee radio button
            // starts checked.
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

            // Each child panel or text box stays enabled only while its controlling checkbox is
            // ticked.
            tableLayoutHotKeysChild.DataBindings.Add(nameof(tableLayoutHotKeysChild.Enabled), chkEnableShortcut, nameof(chkEnableShortcut.Checked));
            tableLayoutGesturesChild.DataBindings.Add(nameof(tableLayoutGesturesChild.Enabled), chkEnableGestures, nameof(chkEnableGestures.Checked));
            txtHostItemNumber.DataBindings.Add(nameof(txtHostItemNumber.Enabled), chkIncludeHostMenu, nameof(chkIncludeHostMenu.Checked));
            flowLayoutPanelInformation.DataBindings.Add(nameof(flowLayoutPanelInformation.Enabled), chkTooltipOnItem, nameof(chkTooltipOnItem.Checked));
            flowLayoutPanelLargeItems.DataBindings.Add(nameof(flowLayoutPanelLargeItems.Enabled), chkLargeItem, nameof(chkLargeItem.Checked));
            txtRecentItemNumber.DataBindings.Add(nameof(txtRecentItemNumber.Enabled), chkRecentSyItems, nameof(chkRecentSyItems.Checked));
            pnlAutoexecTrackBar.DataBindings.Add(nameof(pnlAutoexecTrackBar.Enabled), chkAutoexecOnStart, nameof(chkAutoexecOnStart.Checked));
            // Existing bindings are removed first, because adding a second binding for the same
            // property throws.
            chkAutorunOnWindowsLoginUAC.DataBindings.Clear();
            var _WindowsLoginDataBinding = chkAutorunOnWindowsLoginUAC.DataBindings.Add(nameof(chkAutorunOnWindowsLoginUAC.Enabled), chkAutorunOnWindowsLogin, nameof(chkAutorunOnWindowsLogin.Checked));
            // OnPropertyChanged pushes the value through as soon as the checkbox changes, instead
            // of waiting for validation.
            _WindowsLoginDataBinding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            RedefineTextboxLayout(tabPageSystem);

            SetLoginLogoutButton();
            lblLinkLoginLogout.Click += LblLinkLoginLogout_Click;
            lblLinkLoginLogout.Text = " ";
            lblLinkLoginLogout.TabStop = true;

            // The stored opacity is a fraction, so 0.85 becomes 85 on the track bar.
            trackBarOpacity.Value = Convert.ToInt32(ConfigurationHelper.Opacity * 100d);
            trackBarFontSize.Value = Convert.ToInt32(ConfigurationHelper.ContextualMenuItemSizeEnum);
            trackBarBorderThickness.Value = Convert.ToInt32(ConfigurationHelper.BorderThickness);

            TrackBarTooltipDuration.Value = Convert.ToInt32(ConfigurationHelper.TooltipOnItemsDuration);
            // The handler is called directly, with null arguments it never reads, so the duration
            // label is filled in before the first scroll.
            TrackBarTooltipDuration_Scroll(null, null);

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

            // When the launch-on-startup flag is false, the Windows-login option cannot be ticked.
            if (!GetFlagLaunchOnWindowsStartup())
            {
                chkAutorunOnWindowsLogin.Enabled=false;
            }

            pnlGestures.SetCurrentItem("SyMenu","SyMenu");

            // The current language is remembered so that changing the language can be compared
            // against the language loaded here.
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

            // The gestures tab button is shown only when gesture management is marked visible.
            radioTabGestures.Visible=ConfigurationHelper.GestureManagerVisible;

            // A stored tab index of "0" keeps the default tab. Any other value selects the tab
            // button whose Tag text matches it, and checking that button runs the CheckedChanged
            // handler hooked up above.
            string _Temp_OpenedFormOptionTab = ConfigurationHelper.Temp_FormOptionOpenedTab.ToString();
            if (_Temp_OpenedFormOptionTab!="0")
            {
                foreach (Control _cntl in tableLayoutVerticalTabControl.Controls)
                {
                    // Every control in the strip must have a non-null Tag, or ToString throws.
                    if (_cntl.Tag.ToString()==_Temp_OpenedFormOptionTab)
                    {
                        (_cntl as System.Windows.Forms.RadioButton).Checked=true;
                        // Only the first button with a matching Tag is selected.
                        break;
                    }
                }
            }
        }
        #endregion

        #region Events

        void FormOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The size and selected tab are saved on every close, including Cancel, so the next
            // opening restores them.
            ConfigurationHelper.SetCurrentGenericFormLocationAndSize("formOptions", Location, Size);
            ConfigurationHelper.Temp_FormOptionOpenedTab = tabOptions.SelectedIndex;
        }

        private void trackBarOpacity_Scroll(object sender, EventArgs e)
        {
            // This reverses the load conversion, so a value of 85 gives an Opacity of 0.85 for
            // live preview.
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
            // Integer division turns milliseconds into whole seconds, so 2500 shows as 2.
            lblTooltipDuration.Text = string.Format(LangHelper.FormOptions_tooltipDuration, TrackBarTooltipDuration.Value / 1000);
        }

        /// <summary>
        /// This rebuilds the preview font from the normal menu font, adding the track bar offset to
        /// its size.
        /// </summary>
        private void ModifyFontSize()
        {
            Font _Font = FontHelper.GetSyMenuNormalFont();

            // The base size is truncated before the offset is added, so 9.75 with an offset of 2
            // gives 11.
            int _FontSize = (int) _Font.Size;
            _Font = new Font(_Font.FontFamily, _FontSize + trackBarFontSize.Value);

            lblThemeExampleTitle.Font = _Font;
            lblThemeExampleItem1.Font = _Font;
            lblThemeExampleLabel.Font = _Font;
            lblThemeExampleItem2.Font = _Font;

            // The top padding shrinks as the font grows, so an offset of 1 gives a top padding of
            // 3.
            Padding _Padding = new Padding(0, 4 - trackBarFontSize.Value, 0, 0);
            lblThemeExampleTitle.Padding = _Padding;
            lblThemeExampleItem1.Padding = _Padding;
            lblThemeExampleLabel.Padding = _Padding;
            lblThemeExampleItem2.Padding = _Padding;
            picThemeExampleItem1.Padding = _Padding;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyChanges();
        }

        /// <summary>
        /// Changes are applied before the form closes, so closing always follows a completed apply.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            ApplyChanges();

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void listBoxLang_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a language applies all pending changes immediately, not just the
            // language.
            ApplyChanges();
        }
        #endregion
    }
}
