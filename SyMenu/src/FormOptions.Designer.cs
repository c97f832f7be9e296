#nullable disable

using System;
using System.Linq;

namespace SyMenu
{
    public partial class FormOptions
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutVerticalTabControl;
        private SyMenu.Controls.SyButtonTabControl radioTabGeneral;
        private SyMenu.Controls.SyButtonTabControl radioTabEvents;
        private SyMenu.Controls.SyButtonTabControl radioTabMenu;
        private SyMenu.Controls.SyButtonTabControl radioTabSearch;
        private SyMenu.Controls.SyButtonTabControl radioTabLanguage;
        private SyMenu.Controls.SyButtonTabControl radioTabSystem;
        private SyMenu.Controls.SyButtonTabControl radioTabHotKeys;
        private SyMenu.Controls.SyButtonTabControl radioTabGestures;
        private SyMenu.Controls.SyButtonTabControl radioTabTheme;
        private SyMenu.Controls.SyButtonTabControl radioTabStructure;
        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutGeneral;
        private SyMenu.Controls.SyCheckBox chkSplashScreen;
        private SyMenu.Controls.SyCheckBox chkUpdatedVersion;
        private SyMenu.Controls.SyCheckBox chkBackupConfiguration;
        private SyMenu.Controls.SyCheckBox chkShowSystemHiddenFileFolder;
        private SyMenu.Controls.SyCheckBox chkLogSyMenu;
        private SyMenu.Controls.SyCheckBox chkLogActivities;
        private SyMenu.Controls.SyCheckBox chkDPIIssues;
        private SyMenu.Controls.SyCheckBox chkStartMenuButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutStartMenuButton;
        private SyMenu.Controls.SyCheckBox chkStartMenuButtonInTaskbar;
        private SyMenu.Controls.SyCheckBox chkOverlayedTaskIcon;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutOverlayTaskIcon;
        private SyMenu.Controls.SyCheckBox chkOverlayRandomColor;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutOverlayColor;
        private SyMenu.Controls.SyTextbox txtColorOverlayTaskIcon;
        private SyMenu.Controls.SyPictureBox picOverlayTaskIcon;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutTooltipTextTaskbarIcon;
        private SyMenu.Controls.SyCheckBox chkTooltipTextTaskbarIcon;
        private SyMenu.Controls.SyPictureBox picTooltipTextTaskbarIcon;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutTooltipTextTaskbarIconText;
        private SyMenu.Controls.SyTextbox txtTooltipTextTaskbarIcon;
        private System.Windows.Forms.TabPage tabPageEvents;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutEvents;
        private System.Windows.Forms.Label lblStartupSettings;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutAutoexecOnStart;
        private SyMenu.Controls.SyCheckBox chkAutoexecOnStart;
        private SyMenu.Controls.SyPictureBox picInfoAutoexecOnStart;
        private System.Windows.Forms.FlowLayoutPanel pnlAutoexecTrackBar;
        private System.Windows.Forms.Label lblDelayAutoexec;
        private System.Windows.Forms.TrackBar trackBarAutoexec;
        private System.Windows.Forms.Label lblDelayAutoexecSeconds;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutExtensionManager;
        private SyMenu.Controls.SyCheckBox chkExtensionManager;
        private SyMenu.Controls.SyPictureBox picInfoExtensionManager;
        private System.Windows.Forms.Label lblStartupException;
        private System.Windows.Forms.Label lblWindowsStartupSettings;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutWindowsLogin;
        private SyMenu.Controls.SyCheckBox chkAutorunOnWindowsLogin;
        private SyMenu.Controls.SyButtonCheckBox chkAutorunOnWindowsLoginUAC;
        private System.Windows.Forms.Label lblClosingSettings;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutAutoexecOnClose;
        private SyMenu.Controls.SyCheckBox chkAutoexecOnClose;
        private SyMenu.Controls.SyPictureBox picInfoAutoexecOnClose;
        private SyMenu.Controls.SyCheckBox chkConfirmOnClose;
        private System.Windows.Forms.Label lblClosingException;
        private System.Windows.Forms.TabPage tabPageMainMenu;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutMainMenu;
        private System.Windows.Forms.Label lblMenuPosition;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutMenuPosition;
        private SyMenu.Controls.SyRadioButton rdbMousePosition;
        private SyMenu.Controls.SyRadioButton rdbCenterScreenPosition;
        private SyMenu.Controls.SyRadioButton rdbLeftCenterScreenPosition;
        private SyMenu.Controls.SyRadioButton rdbLeftUpperScreenPosition;
        private SyMenu.Controls.SyRadioButton rdbLeftLowerScreenPosition;
        private SyMenu.Controls.SyRadioButton rdbRightCenterScreenPosition;
        private SyMenu.Controls.SyRadioButton rdbRightUpperScreenPosition;
        private SyMenu.Controls.SyRadioButton rdbRightLowerScreenPosition;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutMarqueeTitle;
        private System.Windows.Forms.Label lblMarquee;
        private SyMenu.Controls.SyPictureBox picInfoMarquee;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutMarquee;
        private SyMenu.Controls.SyRadioButton rdbMarqueeNever;
        private SyMenu.Controls.SyRadioButton rdbMarqueeAlways;
        private SyMenu.Controls.SyRadioButton rdbMarqueeOnFocus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutRecent;
        private SyMenu.Controls.SyCheckBox chkRecentSyItems;
        private SyMenu.Controls.SyPictureBox picInfoRecent;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutRecentItemNumber;
        private System.Windows.Forms.Label lblRecentItemNumber;
        private SyMenu.Controls.SyTextbox txtRecentItemNumber;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutMostExecuted;
        private System.Windows.Forms.Label lblMostExecuted;
        private SyMenu.Controls.SyTextbox txtMostExecuted;
        private SyMenu.Controls.SyPictureBox picInfoMostExecuted;
        private SyMenu.Controls.SyCheckBox chkTooltipOnItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutTooltipOnItem;
        private System.Windows.Forms.Label lblTooltipInformation;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelInformation;
        private SyMenu.Controls.SyCheckBox chkTooltipShortcut;
        private SyMenu.Controls.SyCheckBox chkTooltipVersion;
        private SyMenu.Controls.SyCheckBox chkExecutionCounter;
        private SyMenu.Controls.SyCheckBox chkTooltipDescription;
        private SyMenu.Controls.SyCheckBox chkTooltipPath;
        private SyMenu.Controls.SyCheckBox chkTooltipUrl;
        private SyMenu.Controls.SyCheckBox chkTooltipWindowsCommand;
        private System.Windows.Forms.Label lblTooltipDuration;
        private System.Windows.Forms.TrackBar TrackBarTooltipDuration;
        private System.Windows.Forms.TabPage tabPageSearch;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutSearch;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutSearchHost;
        private SyMenu.Controls.SyCheckBox chkIncludeHostMenu;
        private SyMenu.Controls.SyPictureBox picInfoSearchHost;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutHostItemNumber;
        private System.Windows.Forms.Label lblHostItemNumber;
        private SyMenu.Controls.SyTextbox txtHostItemNumber;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutSearchMode;
        private SyMenu.Controls.SyRadioButton rdbSearchSyItem;
        private SyMenu.Controls.SyRadioButton rdbSearchSyItemAndDescription;
        private SyMenu.Controls.SyCheckBox chkSearchInsideNames;
        private SyMenu.Controls.SyCheckBox chkSearchOrderedByExecutionCounter;
        private SyMenu.Controls.SyCheckBox chkLargeItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutLargeItem;
        private System.Windows.Forms.Label lblLargeItems;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelLargeItems;
        private SyMenu.Controls.SyCheckBox chkLargeSyItem;
        private SyMenu.Controls.SyCheckBox chkLargeHostItem;
        private SyMenu.Controls.SyCheckBox chkLargeIndexedFolder;
        private SyMenu.Controls.SyCheckBox chkLargeFileSystem;
        private System.Windows.Forms.TabPage tabPageLanguage;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutLanguage;
        private System.Windows.Forms.Label lblAvailableLanguages;
        private System.Windows.Forms.ListBox listBoxLang;
        private System.Windows.Forms.TabPage tabPageSystem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutSystem;
        private System.Windows.Forms.Label lblSystemInformation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutSystemInformation;
        private System.Windows.Forms.Label lblComputerName;
        private SyMenu.Controls.SyTextbox txtComputerName;
        private System.Windows.Forms.Label lblOSName;
        private SyMenu.Controls.SyTextbox txtOSName;
        private System.Windows.Forms.Label lblUserName;
        private SyMenu.Controls.SyTextbox txtUserName;
        private System.Windows.Forms.Label lblProcessor;
        private SyMenu.Controls.SyTextbox txtProcessor;
        private System.Windows.Forms.Label lblSyMenuItems;
        private System.Windows.Forms.TableLayoutPanel tableLayoutSyMenuItems;
        private System.Windows.Forms.Label lblSyPrograms;
        private SyMenu.Controls.SyTextbox txtSyPrograms;
        private System.Windows.Forms.Label lblSyWinCommand;
        private SyMenu.Controls.SyTextbox txtSyWinCommand;
        private System.Windows.Forms.Label lblSyWebLink;
        private SyMenu.Controls.SyTextbox txtSyWebLink;
        private System.Windows.Forms.Label lblSyFolderLink;
        private SyMenu.Controls.SyTextbox txtSyFolderLink;
        private System.Windows.Forms.Label lblSyDocument;
        private SyMenu.Controls.SyTextbox txtSyDocument;
        private System.Windows.Forms.Label lblSySeparator;
        private SyMenu.Controls.SyTextbox txtSySeparator;
        private System.Windows.Forms.Label lblSyLabel;
        private SyMenu.Controls.SyTextbox txtSyLabel;
        private SyMenu.Controls.SyMaterialButton btnFullListProgram;
        private System.Windows.Forms.TabPage tabPageHotKeys;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutHotKeys;
        private System.Windows.Forms.Label lblShortcuts;
        private SyMenu.Controls.SyCheckBox chkEnableShortcut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutHotKeysChild;
        private System.Windows.Forms.Label lblShortcutForMenu;
        private SyMenu.Controls.SyTextbox txtShortcutShowMenu;
        private System.Windows.Forms.Label lblShortcutForSearch;
        private SyMenu.Controls.SyTextbox txtShortcutShowSearch;
        private System.Windows.Forms.TabPage tabPageGestures;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutGestures;
        private System.Windows.Forms.Label lblGesture;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutEnableGestures;
        private SyMenu.Controls.SyCheckBox chkEnableGestures;
        private SyMenu.Controls.SyPictureBox picInfoGesture;
        private System.Windows.Forms.TableLayoutPanel tableLayoutGesturesChild;
        private System.Windows.Forms.Label lblMouseButtonGesture;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutMouseButton;
        private SyMenu.Controls.SyRadioButton rdbMouseButtonMiddle;
        private SyMenu.Controls.SyRadioButton rdbMouseButtonRight;
        private SyMenu.Controls.SyGesturePanel pnlGestures;
        private System.Windows.Forms.TabPage tabPageTheme;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutTheme;
        private System.Windows.Forms.Label lblPresetTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPresets;
        private SyMenu.Controls.SyMaterialButton btnThemePreset1;
        private SyMenu.Controls.SyMaterialButton btnThemePreset2;
        private SyMenu.Controls.SyMaterialButton btnThemePreset3;
        private SyMenu.Controls.SyMaterialButton btnThemePreset4;
        private SyMenu.Controls.SyMaterialButton btnThemePreset5;
        private SyMenu.Controls.SyMaterialButton btnThemePreset6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutThemeColors;
        private System.Windows.Forms.TableLayoutPanel tableLayoutThemeColors;
        private System.Windows.Forms.Label lblColorTitle;
        private SyMenu.Controls.SyTextbox txtColorTitle;
        private System.Windows.Forms.Label lblColorForeground;
        private SyMenu.Controls.SyTextbox txtColorForeground;
        private System.Windows.Forms.Label lblColorLabel;
        private SyMenu.Controls.SyTextbox txtColorLabel;
        private System.Windows.Forms.Label lblColorBackgroundImage;
        private SyMenu.Controls.SyTextbox txtColorBackgroundImage;
        private System.Windows.Forms.Label lblColorGradient1;
        private SyMenu.Controls.SyTextbox txtColorGradient1;
        private System.Windows.Forms.Label lblColorGradient2;
        private SyMenu.Controls.SyTextbox txtColorGradient2;
        private System.Windows.Forms.Label lblColorBorder;
        private SyMenu.Controls.SyTextbox txtColorBorder;
        private System.Windows.Forms.Label lblColorSeparator;
        private SyMenu.Controls.SyTextbox txtColorSeparator;
        private System.Windows.Forms.Label lblColorSelectorGradient1;
        private SyMenu.Controls.SyTextbox txtColorSelectorGradient1;
        private System.Windows.Forms.Label lblColorSelectorGradient2;
        private SyMenu.Controls.SyTextbox txtColorSelectorGradient2;
        private System.Windows.Forms.Label lblColorSelectorBorder;
        private SyMenu.Controls.SyTextbox txtColorSelectorBorder;
        private SyMenu.Controls.SyPanel pnlThemeExample;
        private System.Windows.Forms.Label lblTransparency;
        private System.Windows.Forms.TrackBar trackBarOpacity;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.TrackBar trackBarFontSize;
        private System.Windows.Forms.Label lblBorderThickness;
        private System.Windows.Forms.TrackBar trackBarBorderThickness;
        private SyMenu.Controls.SyCheckBox chkShowMenuShadow;
        private SyMenu.Controls.SyCheckBox chkSkinOnForms;
        private System.Windows.Forms.Label lblApplicationIcons;
        private System.Windows.Forms.ListView listViewApplicationIcons;
        private System.Windows.Forms.TabPage tabPageStructure;
        private SyMenu.Controls.SyStructureBuilder syStructureBuilder;
        private SyMenu.Controls.SyPanel pnlThemeImagesExample;
        private SyMenu.Controls.SyPictureBox picThemeExampleItem1;
        private System.Windows.Forms.Label lblThemeExampleTitle;
        private System.Windows.Forms.Label lblThemeExampleItem1;
        private System.Windows.Forms.Label lblThemeExampleSeparator;
        private System.Windows.Forms.Label lblThemeExampleLabel;
        private System.Windows.Forms.Label lblThemeExampleItem2;
        private SyMenu.Controls.SyLinkLabel lblLinkLoginLogout;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutButtons;
        private SyMenu.Controls.SyMaterialButton btnOk;
        private SyMenu.Controls.SyMaterialButton btnCancel;
        private SyMenu.Controls.SyMaterialButton btnApply;
        private System.Windows.Forms.ImageList imageListApplicationIcons;
        private System.Windows.Forms.ToolTip toolTipOptions;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        public override void Translate()
        {
            base.Translate();

            Text = Libraries.Helpers.LangHelper.FormOptions;

            radioTabGeneral.Text = Libraries.Helpers.LangHelper.FormOptions_tabPageGeneral;
            radioTabEvents.Text = Libraries.Helpers.LangHelper.FormOptions_tabPageEvents;
            radioTabMenu.Text = Libraries.Helpers.LangHelper.FormOptions_tabPageMainMenu;
            radioTabSearch.Text = Libraries.Helpers.LangHelper.FormOptions_tabPageSearch;
            radioTabLanguage.Text = Libraries.Helpers.LangHelper.FormOptions_tabPageLanguage;
            radioTabSystem.Text = Libraries.Helpers.LangHelper.FormOptions_tabPageSystem;
            radioTabHotKeys.Text = Libraries.Helpers.LangHelper.FormOptions_tabPageHotKeys;
            radioTabGestures.Text = Libraries.Helpers.LangHelper.FormConfiguration_gesture;
            radioTabTheme.Text = Libraries.Helpers.LangHelper.FormOptions_tabPageTheme;
            radioTabStructure.Text = Libraries.Helpers.LangHelper.FormOptions_tabPageStructure;

            btnOk.Text = Libraries.Helpers.LangHelper.FormGeneric_Ok;
            btnCancel.Text = Libraries.Helpers.LangHelper.FormOptions_btnCancel;
            btnApply.Text = Libraries.Helpers.LangHelper.FormOptions_btnApply;

            // General
            chkSplashScreen.Text = Libraries.Helpers.LangHelper.FormOptions_chkSplashScreen;
            chkUpdatedVersion.Text = Libraries.Helpers.LangHelper.FormOptions_chkUpdatedVersion;
            chkBackupConfiguration.Text = Libraries.Helpers.LangHelper.FormOptions_chkBackupConfiguration;
            chkShowSystemHiddenFileFolder.Text = Libraries.Helpers.LangHelper.FormOptions_chkShowSystemHiddenFileFolder;
            chkLogSyMenu.Text = Libraries.Helpers.LangHelper.FormOptions_chkLogSyMenu;
            chkLogActivities.Text = Libraries.Helpers.LangHelper.FormOptions_chkLogActivities;
            chkDPIIssues.Text = Libraries.Helpers.LangHelper.FormOptions_chkDPIIssues;
            chkStartMenuButton.Text = Libraries.Helpers.LangHelper.FormOptions_chkStartMenuButton;
            chkStartMenuButtonInTaskbar.Text = Libraries.Helpers.LangHelper.FormOptions_chkStartMenuButtonInTaskbar;
            chkOverlayedTaskIcon.Text = Libraries.Helpers.LangHelper.FormOptions_chkOverlayedTaskIcon;
            chkOverlayRandomColor.Text = Libraries.Helpers.LangHelper.FormOptions_chkOverlayRandomColor;
            chkTooltipTextTaskbarIcon.Text = Libraries.Helpers.LangHelper.FormOptions_chkTooltipTextTaskbarIcon;
            toolTipOptions.SetToolTip(chkLogSyMenu, Libraries.Helpers.LangHelper.FormOptions_chkLogSyMenuTooltip);
            toolTipOptions.SetToolTip(chkLogActivities, Libraries.Helpers.LangHelper.FormOptions_chkLogActivitiesTooltip);
            toolTipOptions.SetToolTip(chkDPIIssues, Libraries.Helpers.LangHelper.FormOptions_chkDPIIssuesTooltip);
            picTooltipTextTaskbarIcon.SetTooltip(Libraries.Helpers.LangHelper.FormOptions_chkTooltipTextTaskbarIcon, Libraries.Helpers.LangHelper.FormOptions_picTooltipTextTaskbarIconTooltip);

            // Events
            lblStartupSettings.Text = Libraries.Helpers.LangHelper.FormOptions_lblStartupSettings;
            chkAutoexecOnStart.Text = Libraries.Helpers.LangHelper.FormOptions_chkAutoexec;
            lblDelayAutoexec.Text = Libraries.Helpers.LangHelper.FormOptions_lblDelayAutoexec;
            chkExtensionManager.Text = Libraries.Helpers.LangHelper.FormOptions_chkExtensionManager;
            lblStartupException.Text = Libraries.Helpers.LangHelper.FormOptions_lblStartupException;
            lblWindowsStartupSettings.Text = Libraries.Helpers.LangHelper.FormOptions_lblWindowsStartupSettings;
            chkAutorunOnWindowsLogin.Text = Libraries.Helpers.LangHelper.FormOptions_chkAutorunOnWindowsLogin;
            toolTipOptions.SetToolTip(chkAutorunOnWindowsLoginUAC, Libraries.Helpers.LangHelper.FormOptions_chkAutorunOnWindowsLoginUAC);
            lblClosingSettings.Text = Libraries.Helpers.LangHelper.FormOptions_lblClosingSettings;
            chkAutoexecOnClose.Text = Libraries.Helpers.LangHelper.FormOptions_chkAutoexec;
            chkConfirmOnClose.Text = Libraries.Helpers.LangHelper.FormOptions_chkConfirmOnClose;
            lblClosingException.Text = Libraries.Helpers.LangHelper.FormOptions_lblClosingException;
            picInfoAutoexecOnStart.SetTooltip(Libraries.Helpers.LangHelper.FormOptions_chkAutoexec, Libraries.Helpers.LangHelper.FormOptions_lblStartupException);
            picInfoAutoexecOnClose.SetTooltip(Libraries.Helpers.LangHelper.FormOptions_chkAutoexec, Libraries.Helpers.LangHelper.FormOptions_lblClosingException);
            picInfoExtensionManager.SetTooltip(Libraries.Helpers.LangHelper.FormOptions_chkExtensionManager, Libraries.Helpers.LangHelper.FormConfiguration_chkExtensionManagerTooltip);

            // Menu
            lblMenuPosition.Text = Libraries.Helpers.LangHelper.FormOptions_lblMenuPosition;
            rdbMousePosition.Text = Libraries.Helpers.LangHelper.FormOptions_rdbMousePosition;
            rdbCenterScreenPosition.Text = Libraries.Helpers.LangHelper.FormOptions_rdbCenterScreenPosition;
            rdbLeftCenterScreenPosition.Text = Libraries.Helpers.LangHelper.FormOptions_rdbLeftCenterScreenPosition;
            rdbLeftUpperScreenPosition.Text = Libraries.Helpers.LangHelper.FormOptions_rdbLeftUpperScreenPosition;
            rdbLeftLowerScreenPosition.Text = Libraries.Helpers.LangHelper.FormOptions_rdbLeftLowerScreenPosition;
            rdbRightCenterScreenPosition.Text = Libraries.Helpers.LangHelper.FormOptions_rdbRightCenterScreenPosition;
            rdbRightUpperScreenPosition.Text = Libraries.Helpers.LangHelper.FormOptions_rdbRightUpperScreenPosition;
            rdbRightLowerScreenPosition.Text = Libraries.Helpers.LangHelper.FormOptions_rdbRightLowerScreenPosition;
            lblMarquee.Text = Libraries.Helpers.LangHelper.FormOptions_lblMarquee;
            rdbMarqueeNever.Text = Libraries.Helpers.LangHelper.FormOptions_rdbMarqueeNever;
            rdbMarqueeAlways.Text = Libraries.Helpers.LangHelper.FormOptions_rdbMarqueeAlways;
            rdbMarqueeOnFocus.Text = Libraries.Helpers.LangHelper.FormOptions_rdbMarqueeOnFocus;
            picInfoMarquee.SetTooltip(Libraries.Helpers.LangHelper.FormOptions_MarqueeTooltipTitle, Libraries.Helpers.LangHelper.FormOptions_MarqueeTooltip);
            chkRecentSyItems.Text = Libraries.Helpers.LangHelper.FormOptions_chkRecentSyItems;
            lblRecentItemNumber.Text = Libraries.Helpers.LangHelper.FormOptions_lblRecentItemNumber;
            picInfoRecent.SetTooltip(Libraries.Helpers.LangHelper.FormOptions_chkRecentSyItems, Libraries.Helpers.LangHelper.FormOptions_lblRecentItemNumber);
            lblMostExecuted.Text = Libraries.Helpers.LangHelper.FormTaskBar_menuMostExecutedFile;
            picInfoMostExecuted.SetTooltip(Libraries.Helpers.LangHelper.FormTaskBar_menuMostExecutedFile, Libraries.Helpers.LangHelper.FormOptions_lblHostItemNumber);
            chkTooltipOnItem.Text = Libraries.Helpers.LangHelper.FormOptions_chkTooltipOnItem;
            lblTooltipInformation.Text = Libraries.Helpers.LangHelper.FormOptions_grpTooltipInformation;
            chkTooltipShortcut.Text = Libraries.Helpers.LangHelper.FormOptions_chkTooltipShortcut;
            chkTooltipVersion.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblVersion;
            chkExecutionCounter.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblRun;
            chkTooltipDescription.Text = Libraries.Helpers.LangHelper.FormOptions_chkTooltipDescription;
            chkTooltipPath.Text = Libraries.Helpers.LangHelper.FormOptions_chkTooltipPath;
            chkTooltipUrl.Text = Libraries.Helpers.LangHelper.SyMenu_Url;
            chkTooltipWindowsCommand.Text = Libraries.Helpers.LangHelper.FormOptions_chkTooltipWindowsCommand;
            TrackBarTooltipDuration_Scroll(null, null);

            // Search
            chkIncludeHostMenu.Text = Libraries.Helpers.LangHelper.FormOptions_chkIncludeHostMenu;
            lblHostItemNumber.Text = Libraries.Helpers.LangHelper.FormOptions_lblHostItemNumber;
            picInfoSearchHost.SetTooltip(Libraries.Helpers.LangHelper.FormOptions_chkIncludeHostMenu, Libraries.Helpers.LangHelper.FormOptions_lblHostItemNumber);
            rdbSearchSyItem.Text = Libraries.Helpers.LangHelper.FormOptions_rdbSearchSyItem;
            rdbSearchSyItemAndDescription.Text = Libraries.Helpers.LangHelper.FormOptions_rdbSearchSyItemAndDescription;
            chkSearchInsideNames.Text = Libraries.Helpers.LangHelper.FormOptions_chkSearchInsideNames;
            chkSearchOrderedByExecutionCounter.Text = Libraries.Helpers.LangHelper.FormOptions_chkSearchOrderedByExecutionCounter;
            chkLargeItem.Text = Libraries.Helpers.LangHelper.FormOptions_chkLargeItem;
            lblLargeItems.Text = Libraries.Helpers.LangHelper.FormOptions_grpLargeItemInformation;
            chkLargeSyItem.Text = Libraries.Helpers.LangHelper.FormOptions_chkLargeSyItem;
            chkLargeHostItem.Text = Libraries.Helpers.LangHelper.FormOptions_chkLargeHostItem;
            chkLargeIndexedFolder.Text = Libraries.Helpers.LangHelper.FormOptions_chkLargeIndexedFolder;
            chkLargeFileSystem.Text = Libraries.Helpers.LangHelper.FormOptions_chkLargeFileSystem;

            // Language
            lblAvailableLanguages.Text = Libraries.Helpers.LangHelper.FormOptions_lblAvailableLanguages;

            // System: the information shown is read here, with the labels.
            lblSystemInformation.Text = Libraries.Helpers.LangHelper.FormOptions_lblSystemInformation;
            lblComputerName.Text = Libraries.Helpers.LangHelper.FormOptions_lblComputerName;
            lblOSName.Text = Libraries.Helpers.LangHelper.FormOptions_lblOSName;
            lblUserName.Text = Libraries.Helpers.LangHelper.FormOptions_lblUserName;
            lblProcessor.Text = Libraries.Helpers.LangHelper.FormOptions_lblProcessor;
            txtComputerName.Text = Environment.MachineName;
            txtOSName.Text = Environment.OSVersion.VersionString;
            txtUserName.Text = Environment.UserName;
            txtProcessor.Text = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
            lblSyMenuItems.Text = Libraries.Helpers.LangHelper.FormOptions_lblSyMenuItems;
            lblSyPrograms.Text = Libraries.Helpers.LangHelper.FormOptions_lblSyPrograms;
            lblSyWinCommand.Text = Libraries.Helpers.LangHelper.FormOptions_lblSyWinCommand;
            lblSyWebLink.Text = Libraries.Helpers.LangHelper.FormOptions_lblSyWebLink;
            lblSyFolderLink.Text = Libraries.Helpers.LangHelper.FormOptions_lblSyFolderLink;
            lblSyDocument.Text = Libraries.Helpers.LangHelper.FormOptions_lblSyDocument;
            lblSySeparator.Text = Libraries.Helpers.LangHelper.FormOptions_lblSySeparator;
            lblSyLabel.Text = Libraries.Helpers.LangHelper.FormOptions_lblSyLabel;
            var _SyItemList = Libraries.Services.SyItemsService.GetFlatSyItemList(false, false);
            txtSyPrograms.Text = _SyItemList.OfType<Libraries.Entities.SyProgramCmd>().Count().ToString();
            txtSyWinCommand.Text = _SyItemList.OfType<Libraries.Entities.SyWinCmd>().Count().ToString();
            txtSyWebLink.Text = _SyItemList.OfType<Libraries.Entities.SyLink>().Count().ToString();
            txtSyFolderLink.Text = _SyItemList.OfType<Libraries.Entities.SyFolder>().Count().ToString();
            txtSyDocument.Text = _SyItemList.OfType<Libraries.Entities.SyDocument>().Count().ToString();
            txtSySeparator.Text = _SyItemList.OfType<Libraries.Entities.SySeparator>().Count().ToString();
            txtSyLabel.Text = _SyItemList.OfType<Libraries.Entities.SyLabel>().Count().ToString();
            btnFullListProgram.Text = Libraries.Helpers.LangHelper.FormOptions_btnFullListProgram;

            // Hot keys
            lblShortcuts.Text = Libraries.Helpers.LangHelper.FormOptions_grpPopupMenu;
            chkEnableShortcut.Text = Libraries.Helpers.LangHelper.FormOptions_chkEnableShortcut;
            lblShortcutForMenu.Text = Libraries.Helpers.LangHelper.FormOptions_lblShortcutForMenu;
            lblShortcutForSearch.Text = Libraries.Helpers.LangHelper.FormOptions_lblShortcutForSearch;

            // Gestures
            lblGesture.Text = Libraries.Helpers.LangHelper.FormOptions_grpGestureList;
            chkEnableGestures.Text = Libraries.Helpers.LangHelper.FormOptions_chkEnableGestures;
            picInfoGesture.SetTooltip(Libraries.Helpers.LangHelper.FormOptions_chkEnableGestures, Libraries.Helpers.LangHelper.FormLicense_chkEnableGestures);
            lblMouseButtonGesture.Text = Libraries.Helpers.LangHelper.FormOptions_lblMouseButtonGesture;
            rdbMouseButtonMiddle.Text = Libraries.Helpers.LangHelper.FormOptions_rdbMouseButtonMiddle;
            rdbMouseButtonRight.Text = Libraries.Helpers.LangHelper.FormOptions_rdbMouseButtonRight;

            // Theme
            lblPresetTitle.Text = Libraries.Helpers.LangHelper.FormOptions_grpPresets;
            btnThemePreset1.Text = Libraries.Helpers.LangHelper.FormOptions_btnThemePreset1;
            btnThemePreset2.Text = Libraries.Helpers.LangHelper.FormOptions_btnThemePreset2;
            btnThemePreset3.Text = Libraries.Helpers.LangHelper.FormOptions_btnThemePreset3;
            btnThemePreset4.Text = Libraries.Helpers.LangHelper.FormOptions_btnThemePreset4;
            btnThemePreset5.Text = Libraries.Helpers.LangHelper.FormOptions_btnThemePreset5;
            btnThemePreset6.Text = Libraries.Helpers.LangHelper.FormOptions_btnThemePreset6;
            lblColorTitle.Text = Libraries.Helpers.LangHelper.FormOptions_lblColorTitle;
            lblColorForeground.Text = Libraries.Helpers.LangHelper.FormOptions_lblColorForeground;
            lblColorLabel.Text = Libraries.Helpers.LangHelper.FormOptions_lblColorLabel;
            lblColorBackgroundImage.Text = Libraries.Helpers.LangHelper.FormOptions_lblColorBackgroundImage;
            lblColorGradient1.Text = Libraries.Helpers.LangHelper.FormOptions_lblColorGradient1;
            lblColorGradient2.Text = Libraries.Helpers.LangHelper.FormOptions_lblColorGradient2;
            lblColorBorder.Text = Libraries.Helpers.LangHelper.FormOptions_lblColorBorder;
            lblColorSeparator.Text = Libraries.Helpers.LangHelper.FormOptions_lblColorSeparator;
            lblColorSelectorGradient1.Text = Libraries.Helpers.LangHelper.FormOptions_lblColorSelectorGradient1;
            lblColorSelectorGradient2.Text = Libraries.Helpers.LangHelper.FormOptions_lblColorSelectorGradient2;
            lblColorSelectorBorder.Text = Libraries.Helpers.LangHelper.FormOptions_lblColorSelectorBorder;
            lblTransparency.Text = Libraries.Helpers.LangHelper.FormOptions_grpTransparency;
            lblFontSize.Text = Libraries.Helpers.LangHelper.FormOptions_grpFontSize;
            lblBorderThickness.Text = Libraries.Helpers.LangHelper.FormOptions_grpBorderThick;
            chkShowMenuShadow.Text = Libraries.Helpers.LangHelper.FormOptions_chkShowMenuShadow;
            chkSkinOnForms.Text = Libraries.Helpers.LangHelper.FormOptions_chkSkinOnForms;
            lblApplicationIcons.Text = Libraries.Helpers.LangHelper.FormOptions_lblApplicationIcons;
            toolTipOptions.SetToolTip(listViewApplicationIcons, Libraries.Helpers.LangHelper.FormOptions_applicationIcons);
            RenderApplicationIcons();

            // Structure
            syStructureBuilder.Translate();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutVerticalTabControl = new System.Windows.Forms.TableLayoutPanel();
            this.radioTabGeneral = new SyMenu.Controls.SyButtonTabControl();
            this.radioTabEvents = new SyMenu.Controls.SyButtonTabControl();
            this.radioTabMenu = new SyMenu.Controls.SyButtonTabControl();
            this.radioTabSearch = new SyMenu.Controls.SyButtonTabControl();
            this.radioTabLanguage = new SyMenu.Controls.SyButtonTabControl();
            this.radioTabSystem = new SyMenu.Controls.SyButtonTabControl();
            this.radioTabHotKeys = new SyMenu.Controls.SyButtonTabControl();
            this.radioTabGestures = new SyMenu.Controls.SyButtonTabControl();
            this.radioTabTheme = new SyMenu.Controls.SyButtonTabControl();
            this.radioTabStructure = new SyMenu.Controls.SyButtonTabControl();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.flowLayoutGeneral = new System.Windows.Forms.FlowLayoutPanel();
            this.chkSplashScreen = new SyMenu.Controls.SyCheckBox();
            this.chkUpdatedVersion = new SyMenu.Controls.SyCheckBox();
            this.chkBackupConfiguration = new SyMenu.Controls.SyCheckBox();
            this.chkShowSystemHiddenFileFolder = new SyMenu.Controls.SyCheckBox();
            this.chkLogSyMenu = new SyMenu.Controls.SyCheckBox();
            this.chkLogActivities = new SyMenu.Controls.SyCheckBox();
            this.chkDPIIssues = new SyMenu.Controls.SyCheckBox();
            this.chkStartMenuButton = new SyMenu.Controls.SyCheckBox();
            this.flowLayoutStartMenuButton = new System.Windows.Forms.FlowLayoutPanel();
            this.chkStartMenuButtonInTaskbar = new SyMenu.Controls.SyCheckBox();
            this.chkOverlayedTaskIcon = new SyMenu.Controls.SyCheckBox();
            this.flowLayoutOverlayTaskIcon = new System.Windows.Forms.FlowLayoutPanel();
            this.chkOverlayRandomColor = new SyMenu.Controls.SyCheckBox();
            this.flowLayoutOverlayColor = new System.Windows.Forms.FlowLayoutPanel();
            this.txtColorOverlayTaskIcon = new SyMenu.Controls.SyTextbox();
            this.picOverlayTaskIcon = new SyMenu.Controls.SyPictureBox();
            this.flowLayoutTooltipTextTaskbarIcon = new System.Windows.Forms.FlowLayoutPanel();
            this.chkTooltipTextTaskbarIcon = new SyMenu.Controls.SyCheckBox();
            this.picTooltipTextTaskbarIcon = new SyMenu.Controls.SyPictureBox();
            this.flowLayoutTooltipTextTaskbarIconText = new System.Windows.Forms.FlowLayoutPanel();
            this.txtTooltipTextTaskbarIcon = new SyMenu.Controls.SyTextbox();
            this.tabPageEvents = new System.Windows.Forms.TabPage();
            this.flowLayoutEvents = new System.Windows.Forms.FlowLayoutPanel();
            this.lblStartupSettings = new System.Windows.Forms.Label();
            this.flowLayoutAutoexecOnStart = new System.Windows.Forms.FlowLayoutPanel();
            this.chkAutoexecOnStart = new SyMenu.Controls.SyCheckBox();
            this.picInfoAutoexecOnStart = new SyMenu.Controls.SyPictureBox();
            this.pnlAutoexecTrackBar = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDelayAutoexec = new System.Windows.Forms.Label();
            this.trackBarAutoexec = new System.Windows.Forms.TrackBar();
            this.lblDelayAutoexecSeconds = new System.Windows.Forms.Label();
            this.flowLayoutExtensionManager = new System.Windows.Forms.FlowLayoutPanel();
            this.chkExtensionManager = new SyMenu.Controls.SyCheckBox();
            this.picInfoExtensionManager = new SyMenu.Controls.SyPictureBox();
            this.lblStartupException = new System.Windows.Forms.Label();
            this.lblWindowsStartupSettings = new System.Windows.Forms.Label();
            this.flowLayoutWindowsLogin = new System.Windows.Forms.FlowLayoutPanel();
            this.chkAutorunOnWindowsLogin = new SyMenu.Controls.SyCheckBox();
            this.chkAutorunOnWindowsLoginUAC = new SyMenu.Controls.SyButtonCheckBox();
            this.lblClosingSettings = new System.Windows.Forms.Label();
            this.flowLayoutAutoexecOnClose = new System.Windows.Forms.FlowLayoutPanel();
            this.chkAutoexecOnClose = new SyMenu.Controls.SyCheckBox();
            this.picInfoAutoexecOnClose = new SyMenu.Controls.SyPictureBox();
            this.chkConfirmOnClose = new SyMenu.Controls.SyCheckBox();
            this.lblClosingException = new System.Windows.Forms.Label();
            this.tabPageMainMenu = new System.Windows.Forms.TabPage();
            this.flowLayoutMainMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMenuPosition = new System.Windows.Forms.Label();
            this.flowLayoutMenuPosition = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbMousePosition = new SyMenu.Controls.SyRadioButton();
            this.rdbCenterScreenPosition = new SyMenu.Controls.SyRadioButton();
            this.rdbLeftCenterScreenPosition = new SyMenu.Controls.SyRadioButton();
            this.rdbLeftUpperScreenPosition = new SyMenu.Controls.SyRadioButton();
            this.rdbLeftLowerScreenPosition = new SyMenu.Controls.SyRadioButton();
            this.rdbRightCenterScreenPosition = new SyMenu.Controls.SyRadioButton();
            this.rdbRightUpperScreenPosition = new SyMenu.Controls.SyRadioButton();
            this.rdbRightLowerScreenPosition = new SyMenu.Controls.SyRadioButton();
            this.flowLayoutMarqueeTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMarquee = new System.Windows.Forms.Label();
            this.picInfoMarquee = new SyMenu.Controls.SyPictureBox();
            this.flowLayoutMarquee = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbMarqueeNever = new SyMenu.Controls.SyRadioButton();
            this.rdbMarqueeAlways = new SyMenu.Controls.SyRadioButton();
            this.rdbMarqueeOnFocus = new SyMenu.Controls.SyRadioButton();
            this.flowLayoutRecent = new System.Windows.Forms.FlowLayoutPanel();
            this.chkRecentSyItems = new SyMenu.Controls.SyCheckBox();
            this.picInfoRecent = new SyMenu.Controls.SyPictureBox();
            this.flowLayoutRecentItemNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRecentItemNumber = new System.Windows.Forms.Label();
            this.txtRecentItemNumber = new SyMenu.Controls.SyTextbox();
            this.flowLayoutMostExecuted = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMostExecuted = new System.Windows.Forms.Label();
            this.txtMostExecuted = new SyMenu.Controls.SyTextbox();
            this.picInfoMostExecuted = new SyMenu.Controls.SyPictureBox();
            this.chkTooltipOnItem = new SyMenu.Controls.SyCheckBox();
            this.flowLayoutTooltipOnItem = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTooltipInformation = new System.Windows.Forms.Label();
            this.flowLayoutPanelInformation = new System.Windows.Forms.FlowLayoutPanel();
            this.chkTooltipShortcut = new SyMenu.Controls.SyCheckBox();
            this.chkTooltipVersion = new SyMenu.Controls.SyCheckBox();
            this.chkExecutionCounter = new SyMenu.Controls.SyCheckBox();
            this.chkTooltipDescription = new SyMenu.Controls.SyCheckBox();
            this.chkTooltipPath = new SyMenu.Controls.SyCheckBox();
            this.chkTooltipUrl = new SyMenu.Controls.SyCheckBox();
            this.chkTooltipWindowsCommand = new SyMenu.Controls.SyCheckBox();
            this.lblTooltipDuration = new System.Windows.Forms.Label();
            this.TrackBarTooltipDuration = new System.Windows.Forms.TrackBar();
            this.tabPageSearch = new System.Windows.Forms.TabPage();
            this.flowLayoutSearch = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutSearchHost = new System.Windows.Forms.FlowLayoutPanel();
            this.chkIncludeHostMenu = new SyMenu.Controls.SyCheckBox();
            this.picInfoSearchHost = new SyMenu.Controls.SyPictureBox();
            this.flowLayoutHostItemNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHostItemNumber = new System.Windows.Forms.Label();
            this.txtHostItemNumber = new SyMenu.Controls.SyTextbox();
            this.flowLayoutSearchMode = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbSearchSyItem = new SyMenu.Controls.SyRadioButton();
            this.rdbSearchSyItemAndDescription = new SyMenu.Controls.SyRadioButton();
            this.chkSearchInsideNames = new SyMenu.Controls.SyCheckBox();
            this.chkSearchOrderedByExecutionCounter = new SyMenu.Controls.SyCheckBox();
            this.chkLargeItem = new SyMenu.Controls.SyCheckBox();
            this.flowLayoutLargeItem = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLargeItems = new System.Windows.Forms.Label();
            this.flowLayoutPanelLargeItems = new System.Windows.Forms.FlowLayoutPanel();
            this.chkLargeSyItem = new SyMenu.Controls.SyCheckBox();
            this.chkLargeHostItem = new SyMenu.Controls.SyCheckBox();
            this.chkLargeIndexedFolder = new SyMenu.Controls.SyCheckBox();
            this.chkLargeFileSystem = new SyMenu.Controls.SyCheckBox();
            this.tabPageLanguage = new System.Windows.Forms.TabPage();
            this.flowLayoutLanguage = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAvailableLanguages = new System.Windows.Forms.Label();
            this.listBoxLang = new System.Windows.Forms.ListBox();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.flowLayoutSystem = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSystemInformation = new System.Windows.Forms.Label();
            this.tableLayoutSystemInformation = new System.Windows.Forms.TableLayoutPanel();
            this.lblComputerName = new System.Windows.Forms.Label();
            this.txtComputerName = new SyMenu.Controls.SyTextbox();
            this.lblOSName = new System.Windows.Forms.Label();
            this.txtOSName = new SyMenu.Controls.SyTextbox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new SyMenu.Controls.SyTextbox();
            this.lblProcessor = new System.Windows.Forms.Label();
            this.txtProcessor = new SyMenu.Controls.SyTextbox();
            this.lblSyMenuItems = new System.Windows.Forms.Label();
            this.tableLayoutSyMenuItems = new System.Windows.Forms.TableLayoutPanel();
            this.lblSyPrograms = new System.Windows.Forms.Label();
            this.txtSyPrograms = new SyMenu.Controls.SyTextbox();
            this.lblSyWinCommand = new System.Windows.Forms.Label();
            this.txtSyWinCommand = new SyMenu.Controls.SyTextbox();
            this.lblSyWebLink = new System.Windows.Forms.Label();
            this.txtSyWebLink = new SyMenu.Controls.SyTextbox();
            this.lblSyFolderLink = new System.Windows.Forms.Label();
            this.txtSyFolderLink = new SyMenu.Controls.SyTextbox();
            this.lblSyDocument = new System.Windows.Forms.Label();
            this.txtSyDocument = new SyMenu.Controls.SyTextbox();
            this.lblSySeparator = new System.Windows.Forms.Label();
            this.txtSySeparator = new SyMenu.Controls.SyTextbox();
            this.lblSyLabel = new System.Windows.Forms.Label();
            this.txtSyLabel = new SyMenu.Controls.SyTextbox();
            this.btnFullListProgram = new SyMenu.Controls.SyMaterialButton();
            this.tabPageHotKeys = new System.Windows.Forms.TabPage();
            this.flowLayoutHotKeys = new System.Windows.Forms.FlowLayoutPanel();
            this.lblShortcuts = new System.Windows.Forms.Label();
            this.chkEnableShortcut = new SyMenu.Controls.SyCheckBox();
            this.tableLayoutHotKeysChild = new System.Windows.Forms.TableLayoutPanel();
            this.lblShortcutForMenu = new System.Windows.Forms.Label();
            this.txtShortcutShowMenu = new SyMenu.Controls.SyTextbox();
            this.lblShortcutForSearch = new System.Windows.Forms.Label();
            this.txtShortcutShowSearch = new SyMenu.Controls.SyTextbox();
            this.tabPageGestures = new System.Windows.Forms.TabPage();
            this.flowLayoutGestures = new System.Windows.Forms.FlowLayoutPanel();
            this.lblGesture = new System.Windows.Forms.Label();
            this.flowLayoutEnableGestures = new System.Windows.Forms.FlowLayoutPanel();
            this.chkEnableGestures = new SyMenu.Controls.SyCheckBox();
            this.picInfoGesture = new SyMenu.Controls.SyPictureBox();
            this.tableLayoutGesturesChild = new System.Windows.Forms.TableLayoutPanel();
            this.lblMouseButtonGesture = new System.Windows.Forms.Label();
            this.flowLayoutMouseButton = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbMouseButtonMiddle = new SyMenu.Controls.SyRadioButton();
            this.rdbMouseButtonRight = new SyMenu.Controls.SyRadioButton();
            this.pnlGestures = new SyMenu.Controls.SyGesturePanel();
            this.tabPageTheme = new System.Windows.Forms.TabPage();
            this.flowLayoutTheme = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPresetTitle = new System.Windows.Forms.Label();
            this.flowLayoutPresets = new System.Windows.Forms.FlowLayoutPanel();
            this.btnThemePreset1 = new SyMenu.Controls.SyMaterialButton();
            this.btnThemePreset2 = new SyMenu.Controls.SyMaterialButton();
            this.btnThemePreset3 = new SyMenu.Controls.SyMaterialButton();
            this.btnThemePreset4 = new SyMenu.Controls.SyMaterialButton();
            this.btnThemePreset5 = new SyMenu.Controls.SyMaterialButton();
            this.btnThemePreset6 = new SyMenu.Controls.SyMaterialButton();
            this.flowLayoutThemeColors = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutThemeColors = new System.Windows.Forms.TableLayoutPanel();
            this.lblColorTitle = new System.Windows.Forms.Label();
            this.txtColorTitle = new SyMenu.Controls.SyTextbox();
            this.lblColorForeground = new System.Windows.Forms.Label();
            this.txtColorForeground = new SyMenu.Controls.SyTextbox();
            this.lblColorLabel = new System.Windows.Forms.Label();
            this.txtColorLabel = new SyMenu.Controls.SyTextbox();
            this.lblColorBackgroundImage = new System.Windows.Forms.Label();
            this.txtColorBackgroundImage = new SyMenu.Controls.SyTextbox();
            this.lblColorGradient1 = new System.Windows.Forms.Label();
            this.txtColorGradient1 = new SyMenu.Controls.SyTextbox();
            this.lblColorGradient2 = new System.Windows.Forms.Label();
            this.txtColorGradient2 = new SyMenu.Controls.SyTextbox();
            this.lblColorBorder = new System.Windows.Forms.Label();
            this.txtColorBorder = new SyMenu.Controls.SyTextbox();
            this.lblColorSeparator = new System.Windows.Forms.Label();
            this.txtColorSeparator = new SyMenu.Controls.SyTextbox();
            this.lblColorSelectorGradient1 = new System.Windows.Forms.Label();
            this.txtColorSelectorGradient1 = new SyMenu.Controls.SyTextbox();
            this.lblColorSelectorGradient2 = new System.Windows.Forms.Label();
            this.txtColorSelectorGradient2 = new SyMenu.Controls.SyTextbox();
            this.lblColorSelectorBorder = new System.Windows.Forms.Label();
            this.txtColorSelectorBorder = new SyMenu.Controls.SyTextbox();
            this.pnlThemeExample = new SyMenu.Controls.SyPanel();
            this.lblTransparency = new System.Windows.Forms.Label();
            this.trackBarOpacity = new System.Windows.Forms.TrackBar();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.trackBarFontSize = new System.Windows.Forms.TrackBar();
            this.lblBorderThickness = new System.Windows.Forms.Label();
            this.trackBarBorderThickness = new System.Windows.Forms.TrackBar();
            this.chkShowMenuShadow = new SyMenu.Controls.SyCheckBox();
            this.chkSkinOnForms = new SyMenu.Controls.SyCheckBox();
            this.lblApplicationIcons = new System.Windows.Forms.Label();
            this.listViewApplicationIcons = new System.Windows.Forms.ListView();
            this.tabPageStructure = new System.Windows.Forms.TabPage();
            this.syStructureBuilder = new SyMenu.Controls.SyStructureBuilder();
            this.pnlThemeImagesExample = new SyMenu.Controls.SyPanel();
            this.picThemeExampleItem1 = new SyMenu.Controls.SyPictureBox();
            this.lblThemeExampleTitle = new System.Windows.Forms.Label();
            this.lblThemeExampleItem1 = new System.Windows.Forms.Label();
            this.lblThemeExampleSeparator = new System.Windows.Forms.Label();
            this.lblThemeExampleLabel = new System.Windows.Forms.Label();
            this.lblThemeExampleItem2 = new System.Windows.Forms.Label();
            this.lblLinkLoginLogout = new SyMenu.Controls.SyLinkLabel();
            this.flowLayoutButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOk = new SyMenu.Controls.SyMaterialButton();
            this.btnCancel = new SyMenu.Controls.SyMaterialButton();
            this.btnApply = new SyMenu.Controls.SyMaterialButton();
            this.imageListApplicationIcons = new System.Windows.Forms.ImageList(this.components);
            this.toolTipOptions = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutMain.SuspendLayout();
            this.tableLayoutVerticalTabControl.SuspendLayout();
            this.tabOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.flowLayoutGeneral.SuspendLayout();
            this.flowLayoutStartMenuButton.SuspendLayout();
            this.flowLayoutOverlayTaskIcon.SuspendLayout();
            this.flowLayoutOverlayColor.SuspendLayout();
            this.flowLayoutTooltipTextTaskbarIcon.SuspendLayout();
            this.flowLayoutTooltipTextTaskbarIconText.SuspendLayout();
            this.tabPageEvents.SuspendLayout();
            this.flowLayoutEvents.SuspendLayout();
            this.flowLayoutAutoexecOnStart.SuspendLayout();
            this.pnlAutoexecTrackBar.SuspendLayout();
            this.flowLayoutExtensionManager.SuspendLayout();
            this.flowLayoutWindowsLogin.SuspendLayout();
            this.flowLayoutAutoexecOnClose.SuspendLayout();
            this.tabPageMainMenu.SuspendLayout();
            this.flowLayoutMainMenu.SuspendLayout();
            this.flowLayoutMenuPosition.SuspendLayout();
            this.flowLayoutMarqueeTitle.SuspendLayout();
            this.flowLayoutMarquee.SuspendLayout();
            this.flowLayoutRecent.SuspendLayout();
            this.flowLayoutRecentItemNumber.SuspendLayout();
            this.flowLayoutMostExecuted.SuspendLayout();
            this.flowLayoutTooltipOnItem.SuspendLayout();
            this.flowLayoutPanelInformation.SuspendLayout();
            this.tabPageSearch.SuspendLayout();
            this.flowLayoutSearch.SuspendLayout();
            this.flowLayoutSearchHost.SuspendLayout();
            this.flowLayoutHostItemNumber.SuspendLayout();
            this.flowLayoutSearchMode.SuspendLayout();
            this.flowLayoutLargeItem.SuspendLayout();
            this.flowLayoutPanelLargeItems.SuspendLayout();
            this.tabPageLanguage.SuspendLayout();
            this.flowLayoutLanguage.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.flowLayoutSystem.SuspendLayout();
            this.tableLayoutSystemInformation.SuspendLayout();
            this.tableLayoutSyMenuItems.SuspendLayout();
            this.tabPageHotKeys.SuspendLayout();
            this.flowLayoutHotKeys.SuspendLayout();
            this.tableLayoutHotKeysChild.SuspendLayout();
            this.tabPageGestures.SuspendLayout();
            this.flowLayoutGestures.SuspendLayout();
            this.flowLayoutEnableGestures.SuspendLayout();
            this.tableLayoutGesturesChild.SuspendLayout();
            this.flowLayoutMouseButton.SuspendLayout();
            this.tabPageTheme.SuspendLayout();
            this.flowLayoutTheme.SuspendLayout();
            this.flowLayoutPresets.SuspendLayout();
            this.flowLayoutThemeColors.SuspendLayout();
            this.tableLayoutThemeColors.SuspendLayout();
            this.pnlThemeExample.SuspendLayout();
            this.tabPageStructure.SuspendLayout();
            this.pnlThemeImagesExample.SuspendLayout();
            this.flowLayoutButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Controls.Add(this.tableLayoutVerticalTabControl, 0, 0);
            this.tableLayoutMain.Controls.Add(this.tabOptions, 1, 0);
            this.tableLayoutMain.Controls.Add(this.lblLinkLoginLogout, 0, 1);
            this.tableLayoutMain.Controls.Add(this.flowLayoutButtons, 1, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.TabIndex = 0;
            // 
            // tableLayoutVerticalTabControl
            // 
            this.tableLayoutVerticalTabControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutVerticalTabControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutVerticalTabControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutVerticalTabControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutVerticalTabControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutVerticalTabControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutVerticalTabControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutVerticalTabControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutVerticalTabControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutVerticalTabControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutVerticalTabControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutVerticalTabControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutVerticalTabControl.Controls.Add(this.radioTabGeneral, 0, 0);
            this.tableLayoutVerticalTabControl.Controls.Add(this.radioTabEvents, 0, 1);
            this.tableLayoutVerticalTabControl.Controls.Add(this.radioTabMenu, 0, 2);
            this.tableLayoutVerticalTabControl.Controls.Add(this.radioTabSearch, 0, 3);
            this.tableLayoutVerticalTabControl.Controls.Add(this.radioTabLanguage, 0, 4);
            this.tableLayoutVerticalTabControl.Controls.Add(this.radioTabSystem, 0, 5);
            this.tableLayoutVerticalTabControl.Controls.Add(this.radioTabHotKeys, 0, 6);
            this.tableLayoutVerticalTabControl.Controls.Add(this.radioTabGestures, 0, 7);
            this.tableLayoutVerticalTabControl.Controls.Add(this.radioTabTheme, 0, 8);
            this.tableLayoutVerticalTabControl.Controls.Add(this.radioTabStructure, 0, 9);
            this.tableLayoutVerticalTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutVerticalTabControl.ColumnCount = 1;
            this.tableLayoutVerticalTabControl.RowCount = 11;
            this.tableLayoutVerticalTabControl.Name = "tableLayoutVerticalTabControl";
            this.tableLayoutVerticalTabControl.TabIndex = 0;
            // 
            // radioTabGeneral
            // 
            this.radioTabGeneral.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radioTabGeneral.Size = new System.Drawing.Size(140, 30);
            this.radioTabGeneral.Tag = "0";
            this.radioTabGeneral.Text = "General";
            this.radioTabGeneral.Checked = true;
            this.radioTabGeneral.Name = "radioTabGeneral";
            this.radioTabGeneral.TabIndex = 0;
            // 
            // radioTabEvents
            // 
            this.radioTabEvents.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radioTabEvents.Size = new System.Drawing.Size(140, 30);
            this.radioTabEvents.Tag = "1";
            this.radioTabEvents.Text = "Events";
            this.radioTabEvents.Name = "radioTabEvents";
            this.radioTabEvents.TabIndex = 1;
            // 
            // radioTabMenu
            // 
            this.radioTabMenu.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radioTabMenu.Size = new System.Drawing.Size(140, 30);
            this.radioTabMenu.Tag = "2";
            this.radioTabMenu.Text = "Menu";
            this.radioTabMenu.Name = "radioTabMenu";
            this.radioTabMenu.TabIndex = 2;
            // 
            // radioTabSearch
            // 
            this.radioTabSearch.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radioTabSearch.Size = new System.Drawing.Size(140, 30);
            this.radioTabSearch.Tag = "3";
            this.radioTabSearch.Text = "Search";
            this.radioTabSearch.Name = "radioTabSearch";
            this.radioTabSearch.TabIndex = 3;
            // 
            // radioTabLanguage
            // 
            this.radioTabLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radioTabLanguage.Size = new System.Drawing.Size(140, 30);
            this.radioTabLanguage.Tag = "4";
            this.radioTabLanguage.Text = "Language";
            this.radioTabLanguage.Name = "radioTabLanguage";
            this.radioTabLanguage.TabIndex = 4;
            // 
            // radioTabSystem
            // 
            this.radioTabSystem.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radioTabSystem.Size = new System.Drawing.Size(140, 30);
            this.radioTabSystem.Tag = "5";
            this.radioTabSystem.Text = "System";
            this.radioTabSystem.Name = "radioTabSystem";
            this.radioTabSystem.TabIndex = 5;
            // 
            // radioTabHotKeys
            // 
            this.radioTabHotKeys.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radioTabHotKeys.Size = new System.Drawing.Size(140, 30);
            this.radioTabHotKeys.Tag = "6";
            this.radioTabHotKeys.Text = "Hot Keys";
            this.radioTabHotKeys.Name = "radioTabHotKeys";
            this.radioTabHotKeys.TabIndex = 6;
            // 
            // radioTabGestures
            // 
            this.radioTabGestures.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radioTabGestures.Size = new System.Drawing.Size(140, 30);
            this.radioTabGestures.Tag = "7";
            this.radioTabGestures.Text = "Gesture";
            this.radioTabGestures.Name = "radioTabGestures";
            this.radioTabGestures.TabIndex = 7;
            // 
            // radioTabTheme
            // 
            this.radioTabTheme.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radioTabTheme.Size = new System.Drawing.Size(140, 30);
            this.radioTabTheme.Tag = "8";
            this.radioTabTheme.Text = "Theme";
            this.radioTabTheme.Name = "radioTabTheme";
            this.radioTabTheme.TabIndex = 8;
            // 
            // radioTabStructure
            // 
            this.radioTabStructure.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radioTabStructure.Size = new System.Drawing.Size(140, 30);
            this.radioTabStructure.Tag = "9";
            this.radioTabStructure.Text = "Structure";
            this.radioTabStructure.Name = "radioTabStructure";
            this.radioTabStructure.TabIndex = 9;
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.tabPageGeneral);
            this.tabOptions.Controls.Add(this.tabPageEvents);
            this.tabOptions.Controls.Add(this.tabPageMainMenu);
            this.tabOptions.Controls.Add(this.tabPageSearch);
            this.tabOptions.Controls.Add(this.tabPageLanguage);
            this.tabOptions.Controls.Add(this.tabPageSystem);
            this.tabOptions.Controls.Add(this.tabPageHotKeys);
            this.tabOptions.Controls.Add(this.tabPageGestures);
            this.tabOptions.Controls.Add(this.tabPageTheme);
            this.tabOptions.Controls.Add(this.tabPageStructure);
            this.tabOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabOptions.ItemSize = new System.Drawing.Size(0, 1);
            this.tabOptions.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.TabIndex = 1;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.flowLayoutGeneral);
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.TabIndex = 0;
            // 
            // flowLayoutGeneral
            // 
            this.flowLayoutGeneral.Controls.Add(this.chkSplashScreen);
            this.flowLayoutGeneral.Controls.Add(this.chkUpdatedVersion);
            this.flowLayoutGeneral.Controls.Add(this.chkBackupConfiguration);
            this.flowLayoutGeneral.Controls.Add(this.chkShowSystemHiddenFileFolder);
            this.flowLayoutGeneral.Controls.Add(this.chkLogSyMenu);
            this.flowLayoutGeneral.Controls.Add(this.chkLogActivities);
            this.flowLayoutGeneral.Controls.Add(this.chkDPIIssues);
            this.flowLayoutGeneral.Controls.Add(this.chkStartMenuButton);
            this.flowLayoutGeneral.Controls.Add(this.flowLayoutStartMenuButton);
            this.flowLayoutGeneral.Controls.Add(this.chkOverlayedTaskIcon);
            this.flowLayoutGeneral.Controls.Add(this.flowLayoutOverlayTaskIcon);
            this.flowLayoutGeneral.Controls.Add(this.flowLayoutTooltipTextTaskbarIcon);
            this.flowLayoutGeneral.Controls.Add(this.flowLayoutTooltipTextTaskbarIconText);
            this.flowLayoutGeneral.AutoScroll = true;
            this.flowLayoutGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutGeneral.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutGeneral.WrapContents = false;
            this.flowLayoutGeneral.Name = "flowLayoutGeneral";
            this.flowLayoutGeneral.TabIndex = 0;
            // 
            // chkSplashScreen
            // 
            this.chkSplashScreen.AutoSize = true;
            this.chkSplashScreen.Text = "Splash screen";
            this.chkSplashScreen.Name = "chkSplashScreen";
            this.chkSplashScreen.TabIndex = 0;
            // 
            // chkUpdatedVersion
            // 
            this.chkUpdatedVersion.AutoSize = true;
            this.chkUpdatedVersion.Text = "Check Version *";
            this.chkUpdatedVersion.Name = "chkUpdatedVersion";
            this.chkUpdatedVersion.TabIndex = 1;
            // 
            // chkBackupConfiguration
            // 
            this.chkBackupConfiguration.AutoSize = true;
            this.chkBackupConfiguration.Text = "Backup configuration files";
            this.chkBackupConfiguration.Name = "chkBackupConfiguration";
            this.chkBackupConfiguration.TabIndex = 2;
            // 
            // chkShowSystemHiddenFileFolder
            // 
            this.chkShowSystemHiddenFileFolder.AutoSize = true;
            this.chkShowSystemHiddenFileFolder.Text = "Show system hidden files and folder";
            this.chkShowSystemHiddenFileFolder.Name = "chkShowSystemHiddenFileFolder";
            this.chkShowSystemHiddenFileFolder.TabIndex = 3;
            // 
            // chkLogSyMenu
            // 
            this.chkLogSyMenu.AutoSize = true;
            this.chkLogSyMenu.Text = "Log SyMenu";
            this.chkLogSyMenu.Name = "chkLogSyMenu";
            this.chkLogSyMenu.TabIndex = 4;
            // 
            // chkLogActivities
            // 
            this.chkLogActivities.AutoSize = true;
            this.chkLogActivities.Text = "Log activities";
            this.chkLogActivities.Name = "chkLogActivities";
            this.chkLogActivities.TabIndex = 5;
            // 
            // chkDPIIssues
            // 
            this.chkDPIIssues.AutoSize = true;
            this.chkDPIIssues.Text = "Check this for issues on HD monitors (need restarting)";
            this.chkDPIIssues.Name = "chkDPIIssues";
            this.chkDPIIssues.TabIndex = 6;
            // 
            // chkStartMenuButton
            // 
            this.chkStartMenuButton.AutoSize = true;
            this.chkStartMenuButton.Text = "Start menu button";
            this.chkStartMenuButton.Name = "chkStartMenuButton";
            this.chkStartMenuButton.TabIndex = 7;
            // 
            // flowLayoutStartMenuButton
            // 
            this.flowLayoutStartMenuButton.Controls.Add(this.chkStartMenuButtonInTaskbar);
            this.flowLayoutStartMenuButton.AutoSize = true;
            this.flowLayoutStartMenuButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutStartMenuButton.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutStartMenuButton.WrapContents = false;
            this.flowLayoutStartMenuButton.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.flowLayoutStartMenuButton.Name = "flowLayoutStartMenuButton";
            this.flowLayoutStartMenuButton.TabIndex = 8;
            // 
            // chkStartMenuButtonInTaskbar
            // 
            this.chkStartMenuButtonInTaskbar.AutoSize = true;
            this.chkStartMenuButtonInTaskbar.Text = "Show in taskbar (experimental)";
            this.chkStartMenuButtonInTaskbar.Name = "chkStartMenuButtonInTaskbar";
            this.chkStartMenuButtonInTaskbar.TabIndex = 0;
            // 
            // chkOverlayedTaskIcon
            // 
            this.chkOverlayedTaskIcon.AutoSize = true;
            this.chkOverlayedTaskIcon.Text = "Drive letter overlay on task icon";
            this.chkOverlayedTaskIcon.Name = "chkOverlayedTaskIcon";
            this.chkOverlayedTaskIcon.TabIndex = 9;
            this.chkOverlayedTaskIcon.CheckedChanged += new System.EventHandler(this.chkOverlayedTaskIcon_CheckedChanged);
            // 
            // flowLayoutOverlayTaskIcon
            // 
            this.flowLayoutOverlayTaskIcon.Controls.Add(this.chkOverlayRandomColor);
            this.flowLayoutOverlayTaskIcon.Controls.Add(this.flowLayoutOverlayColor);
            this.flowLayoutOverlayTaskIcon.AutoSize = true;
            this.flowLayoutOverlayTaskIcon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutOverlayTaskIcon.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutOverlayTaskIcon.WrapContents = false;
            this.flowLayoutOverlayTaskIcon.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.flowLayoutOverlayTaskIcon.Name = "flowLayoutOverlayTaskIcon";
            this.flowLayoutOverlayTaskIcon.TabIndex = 10;
            // 
            // chkOverlayRandomColor
            // 
            this.chkOverlayRandomColor.AutoSize = true;
            this.chkOverlayRandomColor.Text = "Randomize overlay color";
            this.chkOverlayRandomColor.Name = "chkOverlayRandomColor";
            this.chkOverlayRandomColor.TabIndex = 0;
            // 
            // flowLayoutOverlayColor
            // 
            this.flowLayoutOverlayColor.Controls.Add(this.txtColorOverlayTaskIcon);
            this.flowLayoutOverlayColor.Controls.Add(this.picOverlayTaskIcon);
            this.flowLayoutOverlayColor.AutoSize = true;
            this.flowLayoutOverlayColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutOverlayColor.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutOverlayColor.WrapContents = false;
            this.flowLayoutOverlayColor.Name = "flowLayoutOverlayColor";
            this.flowLayoutOverlayColor.TabIndex = 1;
            // 
            // txtColorOverlayTaskIcon
            // 
            this.txtColorOverlayTaskIcon.BorderColor = System.Drawing.Color.Silver;
            this.txtColorOverlayTaskIcon.Size = new System.Drawing.Size(80, 23);
            this.txtColorOverlayTaskIcon.Name = "txtColorOverlayTaskIcon";
            this.txtColorOverlayTaskIcon.TabIndex = 0;
            this.txtColorOverlayTaskIcon.TextChanged += new System.EventHandler(this.txtColorOverlayTaskIcon_TextChanged);
            // 
            // picOverlayTaskIcon
            // 
            this.picOverlayTaskIcon.Size = new System.Drawing.Size(32, 32);
            this.picOverlayTaskIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picOverlayTaskIcon.Name = "picOverlayTaskIcon";
            this.picOverlayTaskIcon.TabIndex = 1;
            // 
            // flowLayoutTooltipTextTaskbarIcon
            // 
            this.flowLayoutTooltipTextTaskbarIcon.Controls.Add(this.chkTooltipTextTaskbarIcon);
            this.flowLayoutTooltipTextTaskbarIcon.Controls.Add(this.picTooltipTextTaskbarIcon);
            this.flowLayoutTooltipTextTaskbarIcon.AutoSize = true;
            this.flowLayoutTooltipTextTaskbarIcon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutTooltipTextTaskbarIcon.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutTooltipTextTaskbarIcon.WrapContents = false;
            this.flowLayoutTooltipTextTaskbarIcon.Name = "flowLayoutTooltipTextTaskbarIcon";
            this.flowLayoutTooltipTextTaskbarIcon.TabIndex = 11;
            // 
            // chkTooltipTextTaskbarIcon
            // 
            this.chkTooltipTextTaskbarIcon.AutoSize = true;
            this.chkTooltipTextTaskbarIcon.Text = "Tooltip text on taskbar icon";
            this.chkTooltipTextTaskbarIcon.Name = "chkTooltipTextTaskbarIcon";
            this.chkTooltipTextTaskbarIcon.TabIndex = 0;
            // 
            // picTooltipTextTaskbarIcon
            // 
            this.picTooltipTextTaskbarIcon.Size = new System.Drawing.Size(16, 16);
            this.picTooltipTextTaskbarIcon.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.picTooltipTextTaskbarIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picTooltipTextTaskbarIcon.Name = "picTooltipTextTaskbarIcon";
            this.picTooltipTextTaskbarIcon.TabIndex = 1;
            // 
            // flowLayoutTooltipTextTaskbarIconText
            // 
            this.flowLayoutTooltipTextTaskbarIconText.Controls.Add(this.txtTooltipTextTaskbarIcon);
            this.flowLayoutTooltipTextTaskbarIconText.AutoSize = true;
            this.flowLayoutTooltipTextTaskbarIconText.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutTooltipTextTaskbarIconText.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutTooltipTextTaskbarIconText.WrapContents = false;
            this.flowLayoutTooltipTextTaskbarIconText.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.flowLayoutTooltipTextTaskbarIconText.Name = "flowLayoutTooltipTextTaskbarIconText";
            this.flowLayoutTooltipTextTaskbarIconText.TabIndex = 12;
            // 
            // txtTooltipTextTaskbarIcon
            // 
            this.txtTooltipTextTaskbarIcon.BorderColor = System.Drawing.Color.Silver;
            this.txtTooltipTextTaskbarIcon.Size = new System.Drawing.Size(300, 23);
            this.txtTooltipTextTaskbarIcon.Name = "txtTooltipTextTaskbarIcon";
            this.txtTooltipTextTaskbarIcon.TabIndex = 0;
            // 
            // tabPageEvents
            // 
            this.tabPageEvents.Controls.Add(this.flowLayoutEvents);
            this.tabPageEvents.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEvents.Text = "Events";
            this.tabPageEvents.UseVisualStyleBackColor = true;
            this.tabPageEvents.Name = "tabPageEvents";
            this.tabPageEvents.TabIndex = 1;
            // 
            // flowLayoutEvents
            // 
            this.flowLayoutEvents.Controls.Add(this.lblStartupSettings);
            this.flowLayoutEvents.Controls.Add(this.flowLayoutAutoexecOnStart);
            this.flowLayoutEvents.Controls.Add(this.pnlAutoexecTrackBar);
            this.flowLayoutEvents.Controls.Add(this.flowLayoutExtensionManager);
            this.flowLayoutEvents.Controls.Add(this.lblStartupException);
            this.flowLayoutEvents.Controls.Add(this.lblWindowsStartupSettings);
            this.flowLayoutEvents.Controls.Add(this.flowLayoutWindowsLogin);
            this.flowLayoutEvents.Controls.Add(this.lblClosingSettings);
            this.flowLayoutEvents.Controls.Add(this.flowLayoutAutoexecOnClose);
            this.flowLayoutEvents.Controls.Add(this.chkConfirmOnClose);
            this.flowLayoutEvents.Controls.Add(this.lblClosingException);
            this.flowLayoutEvents.AutoScroll = true;
            this.flowLayoutEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutEvents.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutEvents.WrapContents = false;
            this.flowLayoutEvents.Name = "flowLayoutEvents";
            this.flowLayoutEvents.TabIndex = 0;
            // 
            // lblStartupSettings
            // 
            this.lblStartupSettings.AutoSize = true;
            this.lblStartupSettings.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblStartupSettings.Text = "Functions to enable at SyMenu startup";
            this.lblStartupSettings.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblStartupSettings.Name = "lblStartupSettings";
            this.lblStartupSettings.TabIndex = 0;
            // 
            // flowLayoutAutoexecOnStart
            // 
            this.flowLayoutAutoexecOnStart.Controls.Add(this.chkAutoexecOnStart);
            this.flowLayoutAutoexecOnStart.Controls.Add(this.picInfoAutoexecOnStart);
            this.flowLayoutAutoexecOnStart.AutoSize = true;
            this.flowLayoutAutoexecOnStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutAutoexecOnStart.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutAutoexecOnStart.WrapContents = false;
            this.flowLayoutAutoexecOnStart.Name = "flowLayoutAutoexecOnStart";
            this.flowLayoutAutoexecOnStart.TabIndex = 1;
            // 
            // chkAutoexecOnStart
            // 
            this.chkAutoexecOnStart.AutoSize = true;
            this.chkAutoexecOnStart.Text = "Autoexec *";
            this.chkAutoexecOnStart.Name = "chkAutoexecOnStart";
            this.chkAutoexecOnStart.TabIndex = 0;
            // 
            // picInfoAutoexecOnStart
            // 
            this.picInfoAutoexecOnStart.Size = new System.Drawing.Size(16, 16);
            this.picInfoAutoexecOnStart.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.picInfoAutoexecOnStart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picInfoAutoexecOnStart.Name = "picInfoAutoexecOnStart";
            this.picInfoAutoexecOnStart.TabIndex = 1;
            // 
            // pnlAutoexecTrackBar
            // 
            this.pnlAutoexecTrackBar.Controls.Add(this.lblDelayAutoexec);
            this.pnlAutoexecTrackBar.Controls.Add(this.trackBarAutoexec);
            this.pnlAutoexecTrackBar.Controls.Add(this.lblDelayAutoexecSeconds);
            this.pnlAutoexecTrackBar.AutoSize = true;
            this.pnlAutoexecTrackBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlAutoexecTrackBar.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.pnlAutoexecTrackBar.WrapContents = false;
            this.pnlAutoexecTrackBar.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.pnlAutoexecTrackBar.Name = "pnlAutoexecTrackBar";
            this.pnlAutoexecTrackBar.TabIndex = 2;
            // 
            // lblDelayAutoexec
            // 
            this.lblDelayAutoexec.AutoSize = true;
            this.lblDelayAutoexec.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblDelayAutoexec.Text = "Intervals (sec.)";
            this.lblDelayAutoexec.Name = "lblDelayAutoexec";
            this.lblDelayAutoexec.TabIndex = 0;
            // 
            // trackBarAutoexec
            // 
            this.trackBarAutoexec.Minimum = 0;
            this.trackBarAutoexec.Maximum = 60;
            this.trackBarAutoexec.SmallChange = 1;
            this.trackBarAutoexec.LargeChange = 5;
            this.trackBarAutoexec.TickFrequency = 5;
            this.trackBarAutoexec.Size = new System.Drawing.Size(200, 45);
            this.trackBarAutoexec.Name = "trackBarAutoexec";
            this.trackBarAutoexec.TabIndex = 1;
            this.trackBarAutoexec.Scroll += new System.EventHandler(this.trackBarAutoexec_Scroll);
            // 
            // lblDelayAutoexecSeconds
            // 
            this.lblDelayAutoexecSeconds.AutoSize = true;
            this.lblDelayAutoexecSeconds.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblDelayAutoexecSeconds.Text = "0";
            this.lblDelayAutoexecSeconds.Name = "lblDelayAutoexecSeconds";
            this.lblDelayAutoexecSeconds.TabIndex = 2;
            // 
            // flowLayoutExtensionManager
            // 
            this.flowLayoutExtensionManager.Controls.Add(this.chkExtensionManager);
            this.flowLayoutExtensionManager.Controls.Add(this.picInfoExtensionManager);
            this.flowLayoutExtensionManager.AutoSize = true;
            this.flowLayoutExtensionManager.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutExtensionManager.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutExtensionManager.WrapContents = false;
            this.flowLayoutExtensionManager.Name = "flowLayoutExtensionManager";
            this.flowLayoutExtensionManager.TabIndex = 3;
            // 
            // chkExtensionManager
            // 
            this.chkExtensionManager.AutoSize = true;
            this.chkExtensionManager.Text = "Extension Manager";
            this.chkExtensionManager.Name = "chkExtensionManager";
            this.chkExtensionManager.TabIndex = 0;
            // 
            // picInfoExtensionManager
            // 
            this.picInfoExtensionManager.Size = new System.Drawing.Size(16, 16);
            this.picInfoExtensionManager.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.picInfoExtensionManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picInfoExtensionManager.Name = "picInfoExtensionManager";
            this.picInfoExtensionManager.TabIndex = 1;
            // 
            // lblStartupException
            // 
            this.lblStartupException.AutoSize = true;
            this.lblStartupException.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblStartupException.Text = "* Don't run in case SHIFT key is pressed at SyMenu launch";
            this.lblStartupException.Name = "lblStartupException";
            this.lblStartupException.TabIndex = 4;
            // 
            // lblWindowsStartupSettings
            // 
            this.lblWindowsStartupSettings.AutoSize = true;
            this.lblWindowsStartupSettings.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblWindowsStartupSettings.Text = "Functions to enable at Windows startup (make SyMenu not portable)";
            this.lblWindowsStartupSettings.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblWindowsStartupSettings.Name = "lblWindowsStartupSettings";
            this.lblWindowsStartupSettings.TabIndex = 5;
            // 
            // flowLayoutWindowsLogin
            // 
            this.flowLayoutWindowsLogin.Controls.Add(this.chkAutorunOnWindowsLogin);
            this.flowLayoutWindowsLogin.Controls.Add(this.chkAutorunOnWindowsLoginUAC);
            this.flowLayoutWindowsLogin.AutoSize = true;
            this.flowLayoutWindowsLogin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutWindowsLogin.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutWindowsLogin.WrapContents = false;
            this.flowLayoutWindowsLogin.Name = "flowLayoutWindowsLogin";
            this.flowLayoutWindowsLogin.TabIndex = 6;
            // 
            // chkAutorunOnWindowsLogin
            // 
            this.chkAutorunOnWindowsLogin.AutoSize = true;
            this.chkAutorunOnWindowsLogin.Text = "Launch SyMenu at Windows login";
            this.chkAutorunOnWindowsLogin.Name = "chkAutorunOnWindowsLogin";
            this.chkAutorunOnWindowsLogin.TabIndex = 0;
            // 
            // chkAutorunOnWindowsLoginUAC
            // 
            this.chkAutorunOnWindowsLoginUAC.Size = new System.Drawing.Size(23, 23);
            this.chkAutorunOnWindowsLoginUAC.UseVisualStyleBackColor = false;
            this.chkAutorunOnWindowsLoginUAC.Name = "chkAutorunOnWindowsLoginUAC";
            this.chkAutorunOnWindowsLoginUAC.TabIndex = 1;
            // 
            // lblClosingSettings
            // 
            this.lblClosingSettings.AutoSize = true;
            this.lblClosingSettings.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblClosingSettings.Text = "Functions to enable at SyMenu closing";
            this.lblClosingSettings.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblClosingSettings.Name = "lblClosingSettings";
            this.lblClosingSettings.TabIndex = 7;
            // 
            // flowLayoutAutoexecOnClose
            // 
            this.flowLayoutAutoexecOnClose.Controls.Add(this.chkAutoexecOnClose);
            this.flowLayoutAutoexecOnClose.Controls.Add(this.picInfoAutoexecOnClose);
            this.flowLayoutAutoexecOnClose.AutoSize = true;
            this.flowLayoutAutoexecOnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutAutoexecOnClose.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutAutoexecOnClose.WrapContents = false;
            this.flowLayoutAutoexecOnClose.Name = "flowLayoutAutoexecOnClose";
            this.flowLayoutAutoexecOnClose.TabIndex = 8;
            // 
            // chkAutoexecOnClose
            // 
            this.chkAutoexecOnClose.AutoSize = true;
            this.chkAutoexecOnClose.Text = "Autoexec *";
            this.chkAutoexecOnClose.Name = "chkAutoexecOnClose";
            this.chkAutoexecOnClose.TabIndex = 0;
            // 
            // picInfoAutoexecOnClose
            // 
            this.picInfoAutoexecOnClose.Size = new System.Drawing.Size(16, 16);
            this.picInfoAutoexecOnClose.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.picInfoAutoexecOnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picInfoAutoexecOnClose.Name = "picInfoAutoexecOnClose";
            this.picInfoAutoexecOnClose.TabIndex = 1;
            // 
            // chkConfirmOnClose
            // 
            this.chkConfirmOnClose.AutoSize = true;
            this.chkConfirmOnClose.Text = "Confirm on close";
            this.chkConfirmOnClose.Name = "chkConfirmOnClose";
            this.chkConfirmOnClose.TabIndex = 9;
            // 
            // lblClosingException
            // 
            this.lblClosingException.AutoSize = true;
            this.lblClosingException.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblClosingException.Text = "* Don't run in case SHIFT key is pressed at SyMenu closing";
            this.lblClosingException.Name = "lblClosingException";
            this.lblClosingException.TabIndex = 10;
            // 
            // tabPageMainMenu
            // 
            this.tabPageMainMenu.Controls.Add(this.flowLayoutMainMenu);
            this.tabPageMainMenu.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMainMenu.Text = "Menu";
            this.tabPageMainMenu.UseVisualStyleBackColor = true;
            this.tabPageMainMenu.Name = "tabPageMainMenu";
            this.tabPageMainMenu.TabIndex = 2;
            // 
            // flowLayoutMainMenu
            // 
            this.flowLayoutMainMenu.Controls.Add(this.lblMenuPosition);
            this.flowLayoutMainMenu.Controls.Add(this.flowLayoutMenuPosition);
            this.flowLayoutMainMenu.Controls.Add(this.flowLayoutMarqueeTitle);
            this.flowLayoutMainMenu.Controls.Add(this.flowLayoutMarquee);
            this.flowLayoutMainMenu.Controls.Add(this.flowLayoutRecent);
            this.flowLayoutMainMenu.Controls.Add(this.flowLayoutRecentItemNumber);
            this.flowLayoutMainMenu.Controls.Add(this.flowLayoutMostExecuted);
            this.flowLayoutMainMenu.Controls.Add(this.chkTooltipOnItem);
            this.flowLayoutMainMenu.Controls.Add(this.flowLayoutTooltipOnItem);
            this.flowLayoutMainMenu.AutoScroll = true;
            this.flowLayoutMainMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutMainMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutMainMenu.WrapContents = false;
            this.flowLayoutMainMenu.Name = "flowLayoutMainMenu";
            this.flowLayoutMainMenu.TabIndex = 0;
            // 
            // lblMenuPosition
            // 
            this.lblMenuPosition.AutoSize = true;
            this.lblMenuPosition.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblMenuPosition.Text = "Menu position";
            this.lblMenuPosition.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblMenuPosition.Name = "lblMenuPosition";
            this.lblMenuPosition.TabIndex = 0;
            // 
            // flowLayoutMenuPosition
            // 
            this.flowLayoutMenuPosition.Controls.Add(this.rdbMousePosition);
            this.flowLayoutMenuPosition.Controls.Add(this.rdbCenterScreenPosition);
            this.flowLayoutMenuPosition.Controls.Add(this.rdbLeftCenterScreenPosition);
            this.flowLayoutMenuPosition.Controls.Add(this.rdbLeftUpperScreenPosition);
            this.flowLayoutMenuPosition.Controls.Add(this.rdbLeftLowerScreenPosition);
            this.flowLayoutMenuPosition.Controls.Add(this.rdbRightCenterScreenPosition);
            this.flowLayoutMenuPosition.Controls.Add(this.rdbRightUpperScreenPosition);
            this.flowLayoutMenuPosition.Controls.Add(this.rdbRightLowerScreenPosition);
            this.flowLayoutMenuPosition.AutoSize = true;
            this.flowLayoutMenuPosition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutMenuPosition.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutMenuPosition.WrapContents = false;
            this.flowLayoutMenuPosition.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.flowLayoutMenuPosition.Name = "flowLayoutMenuPosition";
            this.flowLayoutMenuPosition.TabIndex = 1;
            // 
            // rdbMousePosition
            // 
            this.rdbMousePosition.AutoSize = true;
            this.rdbMousePosition.Text = "Mouse location";
            this.rdbMousePosition.Name = "rdbMousePosition";
            this.rdbMousePosition.TabIndex = 0;
            // 
            // rdbCenterScreenPosition
            // 
            this.rdbCenterScreenPosition.AutoSize = true;
            this.rdbCenterScreenPosition.Text = "Center screen";
            this.rdbCenterScreenPosition.Name = "rdbCenterScreenPosition";
            this.rdbCenterScreenPosition.TabIndex = 1;
            // 
            // rdbLeftCenterScreenPosition
            // 
            this.rdbLeftCenterScreenPosition.AutoSize = true;
            this.rdbLeftCenterScreenPosition.Text = "Left center screen";
            this.rdbLeftCenterScreenPosition.Name = "rdbLeftCenterScreenPosition";
            this.rdbLeftCenterScreenPosition.TabIndex = 2;
            // 
            // rdbLeftUpperScreenPosition
            // 
            this.rdbLeftUpperScreenPosition.AutoSize = true;
            this.rdbLeftUpperScreenPosition.Text = "Left upper screen";
            this.rdbLeftUpperScreenPosition.Name = "rdbLeftUpperScreenPosition";
            this.rdbLeftUpperScreenPosition.TabIndex = 3;
            // 
            // rdbLeftLowerScreenPosition
            // 
            this.rdbLeftLowerScreenPosition.AutoSize = true;
            this.rdbLeftLowerScreenPosition.Text = "Left bottom screen";
            this.rdbLeftLowerScreenPosition.Name = "rdbLeftLowerScreenPosition";
            this.rdbLeftLowerScreenPosition.TabIndex = 4;
            // 
            // rdbRightCenterScreenPosition
            // 
            this.rdbRightCenterScreenPosition.AutoSize = true;
            this.rdbRightCenterScreenPosition.Text = "Right center screen";
            this.rdbRightCenterScreenPosition.Name = "rdbRightCenterScreenPosition";
            this.rdbRightCenterScreenPosition.TabIndex = 5;
            // 
            // rdbRightUpperScreenPosition
            // 
            this.rdbRightUpperScreenPosition.AutoSize = true;
            this.rdbRightUpperScreenPosition.Text = "Right upper screen";
            this.rdbRightUpperScreenPosition.Name = "rdbRightUpperScreenPosition";
            this.rdbRightUpperScreenPosition.TabIndex = 6;
            // 
            // rdbRightLowerScreenPosition
            // 
            this.rdbRightLowerScreenPosition.AutoSize = true;
            this.rdbRightLowerScreenPosition.Text = "Right bottom screen";
            this.rdbRightLowerScreenPosition.Name = "rdbRightLowerScreenPosition";
            this.rdbRightLowerScreenPosition.TabIndex = 7;
            // 
            // flowLayoutMarqueeTitle
            // 
            this.flowLayoutMarqueeTitle.Controls.Add(this.lblMarquee);
            this.flowLayoutMarqueeTitle.Controls.Add(this.picInfoMarquee);
            this.flowLayoutMarqueeTitle.AutoSize = true;
            this.flowLayoutMarqueeTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutMarqueeTitle.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutMarqueeTitle.WrapContents = false;
            this.flowLayoutMarqueeTitle.Name = "flowLayoutMarqueeTitle";
            this.flowLayoutMarqueeTitle.TabIndex = 2;
            // 
            // lblMarquee
            // 
            this.lblMarquee.AutoSize = true;
            this.lblMarquee.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblMarquee.Text = "Scroll item right";
            this.lblMarquee.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblMarquee.Name = "lblMarquee";
            this.lblMarquee.TabIndex = 0;
            // 
            // picInfoMarquee
            // 
            this.picInfoMarquee.Size = new System.Drawing.Size(16, 16);
            this.picInfoMarquee.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.picInfoMarquee.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picInfoMarquee.Name = "picInfoMarquee";
            this.picInfoMarquee.TabIndex = 1;
            // 
            // flowLayoutMarquee
            // 
            this.flowLayoutMarquee.Controls.Add(this.rdbMarqueeNever);
            this.flowLayoutMarquee.Controls.Add(this.rdbMarqueeAlways);
            this.flowLayoutMarquee.Controls.Add(this.rdbMarqueeOnFocus);
            this.flowLayoutMarquee.AutoSize = true;
            this.flowLayoutMarquee.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutMarquee.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutMarquee.WrapContents = false;
            this.flowLayoutMarquee.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.flowLayoutMarquee.Name = "flowLayoutMarquee";
            this.flowLayoutMarquee.TabIndex = 3;
            // 
            // rdbMarqueeNever
            // 
            this.rdbMarqueeNever.AutoSize = true;
            this.rdbMarqueeNever.Text = "Never";
            this.rdbMarqueeNever.Name = "rdbMarqueeNever";
            this.rdbMarqueeNever.TabIndex = 0;
            // 
            // rdbMarqueeAlways
            // 
            this.rdbMarqueeAlways.AutoSize = true;
            this.rdbMarqueeAlways.Text = "Always";
            this.rdbMarqueeAlways.Name = "rdbMarqueeAlways";
            this.rdbMarqueeAlways.TabIndex = 1;
            // 
            // rdbMarqueeOnFocus
            // 
            this.rdbMarqueeOnFocus.AutoSize = true;
            this.rdbMarqueeOnFocus.Text = "On focus";
            this.rdbMarqueeOnFocus.Name = "rdbMarqueeOnFocus";
            this.rdbMarqueeOnFocus.TabIndex = 2;
            // 
            // flowLayoutRecent
            // 
            this.flowLayoutRecent.Controls.Add(this.chkRecentSyItems);
            this.flowLayoutRecent.Controls.Add(this.picInfoRecent);
            this.flowLayoutRecent.AutoSize = true;
            this.flowLayoutRecent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutRecent.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutRecent.WrapContents = false;
            this.flowLayoutRecent.Name = "flowLayoutRecent";
            this.flowLayoutRecent.TabIndex = 4;
            // 
            // chkRecentSyItems
            // 
            this.chkRecentSyItems.AutoSize = true;
            this.chkRecentSyItems.Text = "Enable recent";
            this.chkRecentSyItems.Name = "chkRecentSyItems";
            this.chkRecentSyItems.TabIndex = 0;
            // 
            // picInfoRecent
            // 
            this.picInfoRecent.Size = new System.Drawing.Size(16, 16);
            this.picInfoRecent.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.picInfoRecent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picInfoRecent.Name = "picInfoRecent";
            this.picInfoRecent.TabIndex = 1;
            // 
            // flowLayoutRecentItemNumber
            // 
            this.flowLayoutRecentItemNumber.Controls.Add(this.lblRecentItemNumber);
            this.flowLayoutRecentItemNumber.Controls.Add(this.txtRecentItemNumber);
            this.flowLayoutRecentItemNumber.AutoSize = true;
            this.flowLayoutRecentItemNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutRecentItemNumber.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutRecentItemNumber.WrapContents = false;
            this.flowLayoutRecentItemNumber.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.flowLayoutRecentItemNumber.Name = "flowLayoutRecentItemNumber";
            this.flowLayoutRecentItemNumber.TabIndex = 5;
            // 
            // lblRecentItemNumber
            // 
            this.lblRecentItemNumber.AutoSize = true;
            this.lblRecentItemNumber.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblRecentItemNumber.Text = "Number of recent items to show";
            this.lblRecentItemNumber.Name = "lblRecentItemNumber";
            this.lblRecentItemNumber.TabIndex = 0;
            // 
            // txtRecentItemNumber
            // 
            this.txtRecentItemNumber.BorderColor = System.Drawing.Color.Silver;
            this.txtRecentItemNumber.Size = new System.Drawing.Size(50, 23);
            this.txtRecentItemNumber.Name = "txtRecentItemNumber";
            this.txtRecentItemNumber.TabIndex = 1;
            // 
            // flowLayoutMostExecuted
            // 
            this.flowLayoutMostExecuted.Controls.Add(this.lblMostExecuted);
            this.flowLayoutMostExecuted.Controls.Add(this.txtMostExecuted);
            this.flowLayoutMostExecuted.Controls.Add(this.picInfoMostExecuted);
            this.flowLayoutMostExecuted.AutoSize = true;
            this.flowLayoutMostExecuted.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutMostExecuted.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutMostExecuted.WrapContents = false;
            this.flowLayoutMostExecuted.Name = "flowLayoutMostExecuted";
            this.flowLayoutMostExecuted.TabIndex = 6;
            // 
            // lblMostExecuted
            // 
            this.lblMostExecuted.AutoSize = true;
            this.lblMostExecuted.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblMostExecuted.Text = "Most executed";
            this.lblMostExecuted.Name = "lblMostExecuted";
            this.lblMostExecuted.TabIndex = 0;
            // 
            // txtMostExecuted
            // 
            this.txtMostExecuted.BorderColor = System.Drawing.Color.Silver;
            this.txtMostExecuted.Size = new System.Drawing.Size(50, 23);
            this.txtMostExecuted.Name = "txtMostExecuted";
            this.txtMostExecuted.TabIndex = 1;
            // 
            // picInfoMostExecuted
            // 
            this.picInfoMostExecuted.Size = new System.Drawing.Size(16, 16);
            this.picInfoMostExecuted.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.picInfoMostExecuted.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picInfoMostExecuted.Name = "picInfoMostExecuted";
            this.picInfoMostExecuted.TabIndex = 2;
            // 
            // chkTooltipOnItem
            // 
            this.chkTooltipOnItem.AutoSize = true;
            this.chkTooltipOnItem.Text = "Show tooltip on item entries";
            this.chkTooltipOnItem.Name = "chkTooltipOnItem";
            this.chkTooltipOnItem.TabIndex = 7;
            // 
            // flowLayoutTooltipOnItem
            // 
            this.flowLayoutTooltipOnItem.Controls.Add(this.lblTooltipInformation);
            this.flowLayoutTooltipOnItem.Controls.Add(this.flowLayoutPanelInformation);
            this.flowLayoutTooltipOnItem.Controls.Add(this.lblTooltipDuration);
            this.flowLayoutTooltipOnItem.Controls.Add(this.TrackBarTooltipDuration);
            this.flowLayoutTooltipOnItem.AutoSize = true;
            this.flowLayoutTooltipOnItem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutTooltipOnItem.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutTooltipOnItem.WrapContents = false;
            this.flowLayoutTooltipOnItem.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.flowLayoutTooltipOnItem.Name = "flowLayoutTooltipOnItem";
            this.flowLayoutTooltipOnItem.TabIndex = 8;
            // 
            // lblTooltipInformation
            // 
            this.lblTooltipInformation.AutoSize = true;
            this.lblTooltipInformation.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblTooltipInformation.Text = "Information on tooltip";
            this.lblTooltipInformation.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblTooltipInformation.Name = "lblTooltipInformation";
            this.lblTooltipInformation.TabIndex = 0;
            // 
            // flowLayoutPanelInformation
            // 
            this.flowLayoutPanelInformation.Controls.Add(this.chkTooltipShortcut);
            this.flowLayoutPanelInformation.Controls.Add(this.chkTooltipVersion);
            this.flowLayoutPanelInformation.Controls.Add(this.chkExecutionCounter);
            this.flowLayoutPanelInformation.Controls.Add(this.chkTooltipDescription);
            this.flowLayoutPanelInformation.Controls.Add(this.chkTooltipPath);
            this.flowLayoutPanelInformation.Controls.Add(this.chkTooltipUrl);
            this.flowLayoutPanelInformation.Controls.Add(this.chkTooltipWindowsCommand);
            this.flowLayoutPanelInformation.AutoSize = true;
            this.flowLayoutPanelInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelInformation.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelInformation.WrapContents = false;
            this.flowLayoutPanelInformation.Name = "flowLayoutPanelInformation";
            this.flowLayoutPanelInformation.TabIndex = 1;
            // 
            // chkTooltipShortcut
            // 
            this.chkTooltipShortcut.AutoSize = true;
            this.chkTooltipShortcut.Text = "Shortcut";
            this.chkTooltipShortcut.Name = "chkTooltipShortcut";
            this.chkTooltipShortcut.TabIndex = 0;
            // 
            // chkTooltipVersion
            // 
            this.chkTooltipVersion.AutoSize = true;
            this.chkTooltipVersion.Text = "Version";
            this.chkTooltipVersion.Name = "chkTooltipVersion";
            this.chkTooltipVersion.TabIndex = 1;
            // 
            // chkExecutionCounter
            // 
            this.chkExecutionCounter.AutoSize = true;
            this.chkExecutionCounter.Text = "Executions";
            this.chkExecutionCounter.Name = "chkExecutionCounter";
            this.chkExecutionCounter.TabIndex = 2;
            // 
            // chkTooltipDescription
            // 
            this.chkTooltipDescription.AutoSize = true;
            this.chkTooltipDescription.Text = "Description";
            this.chkTooltipDescription.Name = "chkTooltipDescription";
            this.chkTooltipDescription.TabIndex = 3;
            // 
            // chkTooltipPath
            // 
            this.chkTooltipPath.AutoSize = true;
            this.chkTooltipPath.Text = "Path";
            this.chkTooltipPath.Name = "chkTooltipPath";
            this.chkTooltipPath.TabIndex = 4;
            // 
            // chkTooltipUrl
            // 
            this.chkTooltipUrl.AutoSize = true;
            this.chkTooltipUrl.Text = "URL";
            this.chkTooltipUrl.Name = "chkTooltipUrl";
            this.chkTooltipUrl.TabIndex = 5;
            // 
            // chkTooltipWindowsCommand
            // 
            this.chkTooltipWindowsCommand.AutoSize = true;
            this.chkTooltipWindowsCommand.Text = "Windows command";
            this.chkTooltipWindowsCommand.Name = "chkTooltipWindowsCommand";
            this.chkTooltipWindowsCommand.TabIndex = 6;
            // 
            // lblTooltipDuration
            // 
            this.lblTooltipDuration.AutoSize = true;
            this.lblTooltipDuration.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblTooltipDuration.Text = "Tooltip duration ({0}ss)";
            this.lblTooltipDuration.Name = "lblTooltipDuration";
            this.lblTooltipDuration.TabIndex = 2;
            // 
            // TrackBarTooltipDuration
            // 
            this.TrackBarTooltipDuration.Minimum = 0;
            this.TrackBarTooltipDuration.Maximum = 30000;
            this.TrackBarTooltipDuration.SmallChange = 5000;
            this.TrackBarTooltipDuration.LargeChange = 5000;
            this.TrackBarTooltipDuration.TickFrequency = 5000;
            this.TrackBarTooltipDuration.Size = new System.Drawing.Size(250, 45);
            this.TrackBarTooltipDuration.Name = "TrackBarTooltipDuration";
            this.TrackBarTooltipDuration.TabIndex = 3;
            this.TrackBarTooltipDuration.Scroll += new System.EventHandler(this.TrackBarTooltipDuration_Scroll);
            // 
            // tabPageSearch
            // 
            this.tabPageSearch.Controls.Add(this.flowLayoutSearch);
            this.tabPageSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSearch.Text = "Search";
            this.tabPageSearch.UseVisualStyleBackColor = true;
            this.tabPageSearch.Name = "tabPageSearch";
            this.tabPageSearch.TabIndex = 3;
            // 
            // flowLayoutSearch
            // 
            this.flowLayoutSearch.Controls.Add(this.flowLayoutSearchHost);
            this.flowLayoutSearch.Controls.Add(this.flowLayoutHostItemNumber);
            this.flowLayoutSearch.Controls.Add(this.flowLayoutSearchMode);
            this.flowLayoutSearch.Controls.Add(this.chkSearchInsideNames);
            this.flowLayoutSearch.Controls.Add(this.chkSearchOrderedByExecutionCounter);
            this.flowLayoutSearch.Controls.Add(this.chkLargeItem);
            this.flowLayoutSearch.Controls.Add(this.flowLayoutLargeItem);
            this.flowLayoutSearch.AutoScroll = true;
            this.flowLayoutSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutSearch.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutSearch.WrapContents = false;
            this.flowLayoutSearch.Name = "flowLayoutSearch";
            this.flowLayoutSearch.TabIndex = 0;
            // 
            // flowLayoutSearchHost
            // 
            this.flowLayoutSearchHost.Controls.Add(this.chkIncludeHostMenu);
            this.flowLayoutSearchHost.Controls.Add(this.picInfoSearchHost);
            this.flowLayoutSearchHost.AutoSize = true;
            this.flowLayoutSearchHost.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutSearchHost.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutSearchHost.WrapContents = false;
            this.flowLayoutSearchHost.Name = "flowLayoutSearchHost";
            this.flowLayoutSearchHost.TabIndex = 0;
            // 
            // chkIncludeHostMenu
            // 
            this.chkIncludeHostMenu.AutoSize = true;
            this.chkIncludeHostMenu.Text = "Search entries from Windows Start Menu (host pc)";
            this.chkIncludeHostMenu.Name = "chkIncludeHostMenu";
            this.chkIncludeHostMenu.TabIndex = 0;
            // 
            // picInfoSearchHost
            // 
            this.picInfoSearchHost.Size = new System.Drawing.Size(16, 16);
            this.picInfoSearchHost.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.picInfoSearchHost.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picInfoSearchHost.Name = "picInfoSearchHost";
            this.picInfoSearchHost.TabIndex = 1;
            // 
            // flowLayoutHostItemNumber
            // 
            this.flowLayoutHostItemNumber.Controls.Add(this.lblHostItemNumber);
            this.flowLayoutHostItemNumber.Controls.Add(this.txtHostItemNumber);
            this.flowLayoutHostItemNumber.AutoSize = true;
            this.flowLayoutHostItemNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutHostItemNumber.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutHostItemNumber.WrapContents = false;
            this.flowLayoutHostItemNumber.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.flowLayoutHostItemNumber.Name = "flowLayoutHostItemNumber";
            this.flowLayoutHostItemNumber.TabIndex = 1;
            // 
            // lblHostItemNumber
            // 
            this.lblHostItemNumber.AutoSize = true;
            this.lblHostItemNumber.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblHostItemNumber.Text = "Number of items to show";
            this.lblHostItemNumber.Name = "lblHostItemNumber";
            this.lblHostItemNumber.TabIndex = 0;
            // 
            // txtHostItemNumber
            // 
            this.txtHostItemNumber.BorderColor = System.Drawing.Color.Silver;
            this.txtHostItemNumber.Size = new System.Drawing.Size(50, 23);
            this.txtHostItemNumber.Name = "txtHostItemNumber";
            this.txtHostItemNumber.TabIndex = 1;
            // 
            // flowLayoutSearchMode
            // 
            this.flowLayoutSearchMode.Controls.Add(this.rdbSearchSyItem);
            this.flowLayoutSearchMode.Controls.Add(this.rdbSearchSyItemAndDescription);
            this.flowLayoutSearchMode.AutoSize = true;
            this.flowLayoutSearchMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutSearchMode.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutSearchMode.WrapContents = false;
            this.flowLayoutSearchMode.Name = "flowLayoutSearchMode";
            this.flowLayoutSearchMode.TabIndex = 2;
            // 
            // rdbSearchSyItem
            // 
            this.rdbSearchSyItem.AutoSize = true;
            this.rdbSearchSyItem.Text = "Search for item names only";
            this.rdbSearchSyItem.Name = "rdbSearchSyItem";
            this.rdbSearchSyItem.TabIndex = 0;
            // 
            // rdbSearchSyItemAndDescription
            // 
            this.rdbSearchSyItemAndDescription.AutoSize = true;
            this.rdbSearchSyItemAndDescription.Text = "Search for item names and descriptions";
            this.rdbSearchSyItemAndDescription.Name = "rdbSearchSyItemAndDescription";
            this.rdbSearchSyItemAndDescription.TabIndex = 1;
            // 
            // chkSearchInsideNames
            // 
            this.chkSearchInsideNames.AutoSize = true;
            this.chkSearchInsideNames.Text = "Search inside the item names";
            this.chkSearchInsideNames.Name = "chkSearchInsideNames";
            this.chkSearchInsideNames.TabIndex = 3;
            // 
            // chkSearchOrderedByExecutionCounter
            // 
            this.chkSearchOrderedByExecutionCounter.AutoSize = true;
            this.chkSearchOrderedByExecutionCounter.Text = "Sort found items by execution counter";
            this.chkSearchOrderedByExecutionCounter.Name = "chkSearchOrderedByExecutionCounter";
            this.chkSearchOrderedByExecutionCounter.TabIndex = 4;
            // 
            // chkLargeItem
            // 
            this.chkLargeItem.AutoSize = true;
            this.chkLargeItem.Text = "Show large item entries on search menu";
            this.chkLargeItem.Name = "chkLargeItem";
            this.chkLargeItem.TabIndex = 5;
            // 
            // flowLayoutLargeItem
            // 
            this.flowLayoutLargeItem.Controls.Add(this.lblLargeItems);
            this.flowLayoutLargeItem.Controls.Add(this.flowLayoutPanelLargeItems);
            this.flowLayoutLargeItem.AutoSize = true;
            this.flowLayoutLargeItem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutLargeItem.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutLargeItem.WrapContents = false;
            this.flowLayoutLargeItem.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.flowLayoutLargeItem.Name = "flowLayoutLargeItem";
            this.flowLayoutLargeItem.TabIndex = 6;
            // 
            // lblLargeItems
            // 
            this.lblLargeItems.AutoSize = true;
            this.lblLargeItems.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblLargeItems.Text = "Large Items";
            this.lblLargeItems.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblLargeItems.Name = "lblLargeItems";
            this.lblLargeItems.TabIndex = 0;
            // 
            // flowLayoutPanelLargeItems
            // 
            this.flowLayoutPanelLargeItems.Controls.Add(this.chkLargeSyItem);
            this.flowLayoutPanelLargeItems.Controls.Add(this.chkLargeHostItem);
            this.flowLayoutPanelLargeItems.Controls.Add(this.chkLargeIndexedFolder);
            this.flowLayoutPanelLargeItems.Controls.Add(this.chkLargeFileSystem);
            this.flowLayoutPanelLargeItems.AutoSize = true;
            this.flowLayoutPanelLargeItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelLargeItems.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelLargeItems.WrapContents = false;
            this.flowLayoutPanelLargeItems.Name = "flowLayoutPanelLargeItems";
            this.flowLayoutPanelLargeItems.TabIndex = 1;
            // 
            // chkLargeSyItem
            // 
            this.chkLargeSyItem.AutoSize = true;
            this.chkLargeSyItem.Text = "SyItem";
            this.chkLargeSyItem.Name = "chkLargeSyItem";
            this.chkLargeSyItem.TabIndex = 0;
            // 
            // chkLargeHostItem
            // 
            this.chkLargeHostItem.AutoSize = true;
            this.chkLargeHostItem.Text = "Windows Start menu";
            this.chkLargeHostItem.Name = "chkLargeHostItem";
            this.chkLargeHostItem.TabIndex = 1;
            // 
            // chkLargeIndexedFolder
            // 
            this.chkLargeIndexedFolder.AutoSize = true;
            this.chkLargeIndexedFolder.Text = "Indexed folder";
            this.chkLargeIndexedFolder.Name = "chkLargeIndexedFolder";
            this.chkLargeIndexedFolder.TabIndex = 2;
            // 
            // chkLargeFileSystem
            // 
            this.chkLargeFileSystem.AutoSize = true;
            this.chkLargeFileSystem.Text = "File system";
            this.chkLargeFileSystem.Name = "chkLargeFileSystem";
            this.chkLargeFileSystem.TabIndex = 3;
            // 
            // tabPageLanguage
            // 
            this.tabPageLanguage.Controls.Add(this.flowLayoutLanguage);
            this.tabPageLanguage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLanguage.Text = "Language";
            this.tabPageLanguage.UseVisualStyleBackColor = true;
            this.tabPageLanguage.Name = "tabPageLanguage";
            this.tabPageLanguage.TabIndex = 4;
            // 
            // flowLayoutLanguage
            // 
            this.flowLayoutLanguage.Controls.Add(this.lblAvailableLanguages);
            this.flowLayoutLanguage.Controls.Add(this.listBoxLang);
            this.flowLayoutLanguage.AutoScroll = true;
            this.flowLayoutLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutLanguage.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutLanguage.WrapContents = false;
            this.flowLayoutLanguage.Name = "flowLayoutLanguage";
            this.flowLayoutLanguage.TabIndex = 0;
            // 
            // lblAvailableLanguages
            // 
            this.lblAvailableLanguages.AutoSize = true;
            this.lblAvailableLanguages.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblAvailableLanguages.Text = "Available languages";
            this.lblAvailableLanguages.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblAvailableLanguages.Name = "lblAvailableLanguages";
            this.lblAvailableLanguages.TabIndex = 0;
            // 
            // listBoxLang
            // 
            this.listBoxLang.Size = new System.Drawing.Size(350, 300);
            this.listBoxLang.Name = "listBoxLang";
            this.listBoxLang.TabIndex = 1;
            this.listBoxLang.DoubleClick += new System.EventHandler(this.listBoxLang_DoubleClick);
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Controls.Add(this.flowLayoutSystem);
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.Text = "System";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.TabIndex = 5;
            // 
            // flowLayoutSystem
            // 
            this.flowLayoutSystem.Controls.Add(this.lblSystemInformation);
            this.flowLayoutSystem.Controls.Add(this.tableLayoutSystemInformation);
            this.flowLayoutSystem.Controls.Add(this.lblSyMenuItems);
            this.flowLayoutSystem.Controls.Add(this.tableLayoutSyMenuItems);
            this.flowLayoutSystem.Controls.Add(this.btnFullListProgram);
            this.flowLayoutSystem.AutoScroll = true;
            this.flowLayoutSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutSystem.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutSystem.WrapContents = false;
            this.flowLayoutSystem.Name = "flowLayoutSystem";
            this.flowLayoutSystem.TabIndex = 0;
            // 
            // lblSystemInformation
            // 
            this.lblSystemInformation.AutoSize = true;
            this.lblSystemInformation.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblSystemInformation.Text = "System Information";
            this.lblSystemInformation.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblSystemInformation.Name = "lblSystemInformation";
            this.lblSystemInformation.TabIndex = 0;
            // 
            // tableLayoutSystemInformation
            // 
            this.tableLayoutSystemInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSystemInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSystemInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSystemInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSystemInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSystemInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSystemInformation.Controls.Add(this.lblComputerName, 0, 0);
            this.tableLayoutSystemInformation.Controls.Add(this.txtComputerName, 1, 0);
            this.tableLayoutSystemInformation.Controls.Add(this.lblOSName, 0, 1);
            this.tableLayoutSystemInformation.Controls.Add(this.txtOSName, 1, 1);
            this.tableLayoutSystemInformation.Controls.Add(this.lblUserName, 0, 2);
            this.tableLayoutSystemInformation.Controls.Add(this.txtUserName, 1, 2);
            this.tableLayoutSystemInformation.Controls.Add(this.lblProcessor, 0, 3);
            this.tableLayoutSystemInformation.Controls.Add(this.txtProcessor, 1, 3);
            this.tableLayoutSystemInformation.AutoSize = true;
            this.tableLayoutSystemInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutSystemInformation.ColumnCount = 2;
            this.tableLayoutSystemInformation.RowCount = 4;
            this.tableLayoutSystemInformation.Name = "tableLayoutSystemInformation";
            this.tableLayoutSystemInformation.TabIndex = 1;
            // 
            // lblComputerName
            // 
            this.lblComputerName.AutoSize = true;
            this.lblComputerName.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblComputerName.Text = "Computer Name";
            this.lblComputerName.Name = "lblComputerName";
            this.lblComputerName.TabIndex = 0;
            // 
            // txtComputerName
            // 
            this.txtComputerName.BorderColor = System.Drawing.Color.Silver;
            this.txtComputerName.Size = new System.Drawing.Size(300, 23);
            this.txtComputerName.Name = "txtComputerName";
            this.txtComputerName.TabIndex = 1;
            // 
            // lblOSName
            // 
            this.lblOSName.AutoSize = true;
            this.lblOSName.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblOSName.Text = "OS Name";
            this.lblOSName.Name = "lblOSName";
            this.lblOSName.TabIndex = 2;
            // 
            // txtOSName
            // 
            this.txtOSName.BorderColor = System.Drawing.Color.Silver;
            this.txtOSName.Size = new System.Drawing.Size(300, 23);
            this.txtOSName.Name = "txtOSName";
            this.txtOSName.TabIndex = 3;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblUserName.Text = "Username";
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.TabIndex = 4;
            // 
            // txtUserName
            // 
            this.txtUserName.BorderColor = System.Drawing.Color.Silver;
            this.txtUserName.Size = new System.Drawing.Size(300, 23);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.TabIndex = 5;
            // 
            // lblProcessor
            // 
            this.lblProcessor.AutoSize = true;
            this.lblProcessor.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblProcessor.Text = "Processor";
            this.lblProcessor.Name = "lblProcessor";
            this.lblProcessor.TabIndex = 6;
            // 
            // txtProcessor
            // 
            this.txtProcessor.BorderColor = System.Drawing.Color.Silver;
            this.txtProcessor.Size = new System.Drawing.Size(300, 23);
            this.txtProcessor.Name = "txtProcessor";
            this.txtProcessor.TabIndex = 7;
            // 
            // lblSyMenuItems
            // 
            this.lblSyMenuItems.AutoSize = true;
            this.lblSyMenuItems.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblSyMenuItems.Text = "SyMenu Items";
            this.lblSyMenuItems.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblSyMenuItems.Name = "lblSyMenuItems";
            this.lblSyMenuItems.TabIndex = 2;
            // 
            // tableLayoutSyMenuItems
            // 
            this.tableLayoutSyMenuItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSyMenuItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSyMenuItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSyMenuItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSyMenuItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSyMenuItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSyMenuItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSyMenuItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSyMenuItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSyMenuItems.Controls.Add(this.lblSyPrograms, 0, 0);
            this.tableLayoutSyMenuItems.Controls.Add(this.txtSyPrograms, 1, 0);
            this.tableLayoutSyMenuItems.Controls.Add(this.lblSyWinCommand, 0, 1);
            this.tableLayoutSyMenuItems.Controls.Add(this.txtSyWinCommand, 1, 1);
            this.tableLayoutSyMenuItems.Controls.Add(this.lblSyWebLink, 0, 2);
            this.tableLayoutSyMenuItems.Controls.Add(this.txtSyWebLink, 1, 2);
            this.tableLayoutSyMenuItems.Controls.Add(this.lblSyFolderLink, 0, 3);
            this.tableLayoutSyMenuItems.Controls.Add(this.txtSyFolderLink, 1, 3);
            this.tableLayoutSyMenuItems.Controls.Add(this.lblSyDocument, 0, 4);
            this.tableLayoutSyMenuItems.Controls.Add(this.txtSyDocument, 1, 4);
            this.tableLayoutSyMenuItems.Controls.Add(this.lblSySeparator, 0, 5);
            this.tableLayoutSyMenuItems.Controls.Add(this.txtSySeparator, 1, 5);
            this.tableLayoutSyMenuItems.Controls.Add(this.lblSyLabel, 0, 6);
            this.tableLayoutSyMenuItems.Controls.Add(this.txtSyLabel, 1, 6);
            this.tableLayoutSyMenuItems.AutoSize = true;
            this.tableLayoutSyMenuItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutSyMenuItems.ColumnCount = 2;
            this.tableLayoutSyMenuItems.RowCount = 7;
            this.tableLayoutSyMenuItems.Name = "tableLayoutSyMenuItems";
            this.tableLayoutSyMenuItems.TabIndex = 3;
            // 
            // lblSyPrograms
            // 
            this.lblSyPrograms.AutoSize = true;
            this.lblSyPrograms.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblSyPrograms.Text = "Programs";
            this.lblSyPrograms.Name = "lblSyPrograms";
            this.lblSyPrograms.TabIndex = 0;
            // 
            // txtSyPrograms
            // 
            this.txtSyPrograms.BorderColor = System.Drawing.Color.Silver;
            this.txtSyPrograms.Size = new System.Drawing.Size(80, 23);
            this.txtSyPrograms.Name = "txtSyPrograms";
            this.txtSyPrograms.TabIndex = 1;
            // 
            // lblSyWinCommand
            // 
            this.lblSyWinCommand.AutoSize = true;
            this.lblSyWinCommand.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblSyWinCommand.Text = "Commands";
            this.lblSyWinCommand.Name = "lblSyWinCommand";
            this.lblSyWinCommand.TabIndex = 2;
            // 
            // txtSyWinCommand
            // 
            this.txtSyWinCommand.BorderColor = System.Drawing.Color.Silver;
            this.txtSyWinCommand.Size = new System.Drawing.Size(80, 23);
            this.txtSyWinCommand.Name = "txtSyWinCommand";
            this.txtSyWinCommand.TabIndex = 3;
            // 
            // lblSyWebLink
            // 
            this.lblSyWebLink.AutoSize = true;
            this.lblSyWebLink.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblSyWebLink.Text = "Web Links";
            this.lblSyWebLink.Name = "lblSyWebLink";
            this.lblSyWebLink.TabIndex = 4;
            // 
            // txtSyWebLink
            // 
            this.txtSyWebLink.BorderColor = System.Drawing.Color.Silver;
            this.txtSyWebLink.Size = new System.Drawing.Size(80, 23);
            this.txtSyWebLink.Name = "txtSyWebLink";
            this.txtSyWebLink.TabIndex = 5;
            // 
            // lblSyFolderLink
            // 
            this.lblSyFolderLink.AutoSize = true;
            this.lblSyFolderLink.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblSyFolderLink.Text = "Folder Links";
            this.lblSyFolderLink.Name = "lblSyFolderLink";
            this.lblSyFolderLink.TabIndex = 6;
            // 
            // txtSyFolderLink
            // 
            this.txtSyFolderLink.BorderColor = System.Drawing.Color.Silver;
            this.txtSyFolderLink.Size = new System.Drawing.Size(80, 23);
            this.txtSyFolderLink.Name = "txtSyFolderLink";
            this.txtSyFolderLink.TabIndex = 7;
            // 
            // lblSyDocument
            // 
            this.lblSyDocument.AutoSize = true;
            this.lblSyDocument.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblSyDocument.Text = "Documents";
            this.lblSyDocument.Name = "lblSyDocument";
            this.lblSyDocument.TabIndex = 8;
            // 
            // txtSyDocument
            // 
            this.txtSyDocument.BorderColor = System.Drawing.Color.Silver;
            this.txtSyDocument.Size = new System.Drawing.Size(80, 23);
            this.txtSyDocument.Name = "txtSyDocument";
            this.txtSyDocument.TabIndex = 9;
            // 
            // lblSySeparator
            // 
            this.lblSySeparator.AutoSize = true;
            this.lblSySeparator.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblSySeparator.Text = "Separators";
            this.lblSySeparator.Name = "lblSySeparator";
            this.lblSySeparator.TabIndex = 10;
            // 
            // txtSySeparator
            // 
            this.txtSySeparator.BorderColor = System.Drawing.Color.Silver;
            this.txtSySeparator.Size = new System.Drawing.Size(80, 23);
            this.txtSySeparator.Name = "txtSySeparator";
            this.txtSySeparator.TabIndex = 11;
            // 
            // lblSyLabel
            // 
            this.lblSyLabel.AutoSize = true;
            this.lblSyLabel.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblSyLabel.Text = "Labels";
            this.lblSyLabel.Name = "lblSyLabel";
            this.lblSyLabel.TabIndex = 12;
            // 
            // txtSyLabel
            // 
            this.txtSyLabel.BorderColor = System.Drawing.Color.Silver;
            this.txtSyLabel.Size = new System.Drawing.Size(80, 23);
            this.txtSyLabel.Name = "txtSyLabel";
            this.txtSyLabel.TabIndex = 13;
            // 
            // btnFullListProgram
            // 
            this.btnFullListProgram.AllUpperCase = false;
            this.btnFullListProgram.Primary = false;
            this.btnFullListProgram.Size = new System.Drawing.Size(97, 25);
            this.btnFullListProgram.Text = "Full list";
            this.btnFullListProgram.Name = "btnFullListProgram";
            this.btnFullListProgram.TabIndex = 4;
            this.btnFullListProgram.Click += new System.EventHandler(this.btnFullListProgram_Click);
            // 
            // tabPageHotKeys
            // 
            this.tabPageHotKeys.Controls.Add(this.flowLayoutHotKeys);
            this.tabPageHotKeys.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHotKeys.Text = "Hot Keys";
            this.tabPageHotKeys.UseVisualStyleBackColor = true;
            this.tabPageHotKeys.Name = "tabPageHotKeys";
            this.tabPageHotKeys.TabIndex = 6;
            // 
            // flowLayoutHotKeys
            // 
            this.flowLayoutHotKeys.Controls.Add(this.lblShortcuts);
            this.flowLayoutHotKeys.Controls.Add(this.chkEnableShortcut);
            this.flowLayoutHotKeys.Controls.Add(this.tableLayoutHotKeysChild);
            this.flowLayoutHotKeys.AutoScroll = true;
            this.flowLayoutHotKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutHotKeys.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutHotKeys.WrapContents = false;
            this.flowLayoutHotKeys.Name = "flowLayoutHotKeys";
            this.flowLayoutHotKeys.TabIndex = 0;
            // 
            // lblShortcuts
            // 
            this.lblShortcuts.AutoSize = true;
            this.lblShortcuts.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblShortcuts.Text = "SyMenu shortcut";
            this.lblShortcuts.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblShortcuts.Name = "lblShortcuts";
            this.lblShortcuts.TabIndex = 0;
            // 
            // chkEnableShortcut
            // 
            this.chkEnableShortcut.AutoSize = true;
            this.chkEnableShortcut.Text = "Enable shortcuts manager";
            this.chkEnableShortcut.Name = "chkEnableShortcut";
            this.chkEnableShortcut.TabIndex = 1;
            // 
            // tableLayoutHotKeysChild
            // 
            this.tableLayoutHotKeysChild.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutHotKeysChild.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutHotKeysChild.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutHotKeysChild.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutHotKeysChild.Controls.Add(this.lblShortcutForMenu, 0, 0);
            this.tableLayoutHotKeysChild.Controls.Add(this.txtShortcutShowMenu, 1, 0);
            this.tableLayoutHotKeysChild.Controls.Add(this.lblShortcutForSearch, 0, 1);
            this.tableLayoutHotKeysChild.Controls.Add(this.txtShortcutShowSearch, 1, 1);
            this.tableLayoutHotKeysChild.AutoSize = true;
            this.tableLayoutHotKeysChild.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutHotKeysChild.ColumnCount = 2;
            this.tableLayoutHotKeysChild.RowCount = 2;
            this.tableLayoutHotKeysChild.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.tableLayoutHotKeysChild.Name = "tableLayoutHotKeysChild";
            this.tableLayoutHotKeysChild.TabIndex = 2;
            // 
            // lblShortcutForMenu
            // 
            this.lblShortcutForMenu.AutoSize = true;
            this.lblShortcutForMenu.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblShortcutForMenu.Text = "Shortcut for SyMenu";
            this.lblShortcutForMenu.Name = "lblShortcutForMenu";
            this.lblShortcutForMenu.TabIndex = 0;
            // 
            // txtShortcutShowMenu
            // 
            this.txtShortcutShowMenu.BorderColor = System.Drawing.Color.Silver;
            this.txtShortcutShowMenu.Size = new System.Drawing.Size(200, 23);
            this.txtShortcutShowMenu.Name = "txtShortcutShowMenu";
            this.txtShortcutShowMenu.TabIndex = 1;
            // 
            // lblShortcutForSearch
            // 
            this.lblShortcutForSearch.AutoSize = true;
            this.lblShortcutForSearch.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblShortcutForSearch.Text = "Shortcut for search";
            this.lblShortcutForSearch.Name = "lblShortcutForSearch";
            this.lblShortcutForSearch.TabIndex = 2;
            // 
            // txtShortcutShowSearch
            // 
            this.txtShortcutShowSearch.BorderColor = System.Drawing.Color.Silver;
            this.txtShortcutShowSearch.Size = new System.Drawing.Size(200, 23);
            this.txtShortcutShowSearch.Name = "txtShortcutShowSearch";
            this.txtShortcutShowSearch.TabIndex = 3;
            // 
            // tabPageGestures
            // 
            this.tabPageGestures.Controls.Add(this.flowLayoutGestures);
            this.tabPageGestures.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGestures.Text = "Gesture";
            this.tabPageGestures.UseVisualStyleBackColor = true;
            this.tabPageGestures.Name = "tabPageGestures";
            this.tabPageGestures.TabIndex = 7;
            // 
            // flowLayoutGestures
            // 
            this.flowLayoutGestures.Controls.Add(this.lblGesture);
            this.flowLayoutGestures.Controls.Add(this.flowLayoutEnableGestures);
            this.flowLayoutGestures.Controls.Add(this.tableLayoutGesturesChild);
            this.flowLayoutGestures.AutoScroll = true;
            this.flowLayoutGestures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutGestures.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutGestures.WrapContents = false;
            this.flowLayoutGestures.Name = "flowLayoutGestures";
            this.flowLayoutGestures.TabIndex = 0;
            // 
            // lblGesture
            // 
            this.lblGesture.AutoSize = true;
            this.lblGesture.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblGesture.Text = "Select SyMenu gesture";
            this.lblGesture.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblGesture.Name = "lblGesture";
            this.lblGesture.TabIndex = 0;
            // 
            // flowLayoutEnableGestures
            // 
            this.flowLayoutEnableGestures.Controls.Add(this.chkEnableGestures);
            this.flowLayoutEnableGestures.Controls.Add(this.picInfoGesture);
            this.flowLayoutEnableGestures.AutoSize = true;
            this.flowLayoutEnableGestures.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutEnableGestures.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutEnableGestures.WrapContents = false;
            this.flowLayoutEnableGestures.Name = "flowLayoutEnableGestures";
            this.flowLayoutEnableGestures.TabIndex = 1;
            // 
            // chkEnableGestures
            // 
            this.chkEnableGestures.AutoSize = true;
            this.chkEnableGestures.Text = "Enable gestures manager";
            this.chkEnableGestures.Name = "chkEnableGestures";
            this.chkEnableGestures.TabIndex = 0;
            // 
            // picInfoGesture
            // 
            this.picInfoGesture.Size = new System.Drawing.Size(16, 16);
            this.picInfoGesture.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.picInfoGesture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picInfoGesture.Name = "picInfoGesture";
            this.picInfoGesture.TabIndex = 1;
            // 
            // tableLayoutGesturesChild
            // 
            this.tableLayoutGesturesChild.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutGesturesChild.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutGesturesChild.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutGesturesChild.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutGesturesChild.Controls.Add(this.lblMouseButtonGesture, 0, 0);
            this.tableLayoutGesturesChild.Controls.Add(this.flowLayoutMouseButton, 1, 0);
            this.tableLayoutGesturesChild.Controls.Add(this.pnlGestures, 0, 1);
            this.tableLayoutGesturesChild.AutoSize = true;
            this.tableLayoutGesturesChild.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutGesturesChild.ColumnCount = 2;
            this.tableLayoutGesturesChild.RowCount = 2;
            this.tableLayoutGesturesChild.Margin = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.tableLayoutGesturesChild.Name = "tableLayoutGesturesChild";
            this.tableLayoutGesturesChild.TabIndex = 2;
            // 
            // lblMouseButtonGesture
            // 
            this.lblMouseButtonGesture.AutoSize = true;
            this.lblMouseButtonGesture.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblMouseButtonGesture.Text = "Mouse button:";
            this.lblMouseButtonGesture.Name = "lblMouseButtonGesture";
            this.lblMouseButtonGesture.TabIndex = 0;
            // 
            // flowLayoutMouseButton
            // 
            this.flowLayoutMouseButton.Controls.Add(this.rdbMouseButtonMiddle);
            this.flowLayoutMouseButton.Controls.Add(this.rdbMouseButtonRight);
            this.flowLayoutMouseButton.AutoSize = true;
            this.flowLayoutMouseButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutMouseButton.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutMouseButton.WrapContents = false;
            this.flowLayoutMouseButton.Name = "flowLayoutMouseButton";
            this.flowLayoutMouseButton.TabIndex = 1;
            // 
            // rdbMouseButtonMiddle
            // 
            this.rdbMouseButtonMiddle.AutoSize = true;
            this.rdbMouseButtonMiddle.Text = "Middle";
            this.rdbMouseButtonMiddle.Name = "rdbMouseButtonMiddle";
            this.rdbMouseButtonMiddle.TabIndex = 0;
            // 
            // rdbMouseButtonRight
            // 
            this.rdbMouseButtonRight.AutoSize = true;
            this.rdbMouseButtonRight.Text = "Right";
            this.rdbMouseButtonRight.Name = "rdbMouseButtonRight";
            this.rdbMouseButtonRight.TabIndex = 1;
            // 
            // pnlGestures
            // 
            this.tableLayoutGesturesChild.SetColumnSpan(this.pnlGestures, 2);
            this.pnlGestures.Name = "pnlGestures";
            this.pnlGestures.TabIndex = 2;
            // 
            // tabPageTheme
            // 
            this.tabPageTheme.Controls.Add(this.flowLayoutTheme);
            this.tabPageTheme.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTheme.Text = "Theme";
            this.tabPageTheme.UseVisualStyleBackColor = true;
            this.tabPageTheme.Name = "tabPageTheme";
            this.tabPageTheme.TabIndex = 8;
            // 
            // flowLayoutTheme
            // 
            this.flowLayoutTheme.Controls.Add(this.lblPresetTitle);
            this.flowLayoutTheme.Controls.Add(this.flowLayoutPresets);
            this.flowLayoutTheme.Controls.Add(this.flowLayoutThemeColors);
            this.flowLayoutTheme.Controls.Add(this.lblTransparency);
            this.flowLayoutTheme.Controls.Add(this.trackBarOpacity);
            this.flowLayoutTheme.Controls.Add(this.lblFontSize);
            this.flowLayoutTheme.Controls.Add(this.trackBarFontSize);
            this.flowLayoutTheme.Controls.Add(this.lblBorderThickness);
            this.flowLayoutTheme.Controls.Add(this.trackBarBorderThickness);
            this.flowLayoutTheme.Controls.Add(this.chkShowMenuShadow);
            this.flowLayoutTheme.Controls.Add(this.chkSkinOnForms);
            this.flowLayoutTheme.Controls.Add(this.lblApplicationIcons);
            this.flowLayoutTheme.Controls.Add(this.listViewApplicationIcons);
            this.flowLayoutTheme.AutoScroll = true;
            this.flowLayoutTheme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutTheme.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutTheme.WrapContents = false;
            this.flowLayoutTheme.Name = "flowLayoutTheme";
            this.flowLayoutTheme.TabIndex = 0;
            // 
            // lblPresetTitle
            // 
            this.lblPresetTitle.AutoSize = true;
            this.lblPresetTitle.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblPresetTitle.Text = "Default themes";
            this.lblPresetTitle.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblPresetTitle.Name = "lblPresetTitle";
            this.lblPresetTitle.TabIndex = 0;
            // 
            // flowLayoutPresets
            // 
            this.flowLayoutPresets.Controls.Add(this.btnThemePreset1);
            this.flowLayoutPresets.Controls.Add(this.btnThemePreset2);
            this.flowLayoutPresets.Controls.Add(this.btnThemePreset3);
            this.flowLayoutPresets.Controls.Add(this.btnThemePreset4);
            this.flowLayoutPresets.Controls.Add(this.btnThemePreset5);
            this.flowLayoutPresets.Controls.Add(this.btnThemePreset6);
            this.flowLayoutPresets.AutoSize = true;
            this.flowLayoutPresets.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPresets.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutPresets.WrapContents = false;
            this.flowLayoutPresets.Name = "flowLayoutPresets";
            this.flowLayoutPresets.TabIndex = 1;
            // 
            // btnThemePreset1
            // 
            this.btnThemePreset1.AllUpperCase = false;
            this.btnThemePreset1.Primary = false;
            this.btnThemePreset1.Size = new System.Drawing.Size(70, 25);
            this.btnThemePreset1.Text = "Gray";
            this.btnThemePreset1.Name = "btnThemePreset1";
            this.btnThemePreset1.TabIndex = 0;
            this.btnThemePreset1.Click += new System.EventHandler(this.btnThemePreset_Click);
            // 
            // btnThemePreset2
            // 
            this.btnThemePreset2.AllUpperCase = false;
            this.btnThemePreset2.Primary = false;
            this.btnThemePreset2.Size = new System.Drawing.Size(70, 25);
            this.btnThemePreset2.Text = "Olive";
            this.btnThemePreset2.Name = "btnThemePreset2";
            this.btnThemePreset2.TabIndex = 1;
            this.btnThemePreset2.Click += new System.EventHandler(this.btnThemePreset_Click);
            // 
            // btnThemePreset3
            // 
            this.btnThemePreset3.AllUpperCase = false;
            this.btnThemePreset3.Primary = false;
            this.btnThemePreset3.Size = new System.Drawing.Size(70, 25);
            this.btnThemePreset3.Text = "Blue";
            this.btnThemePreset3.Name = "btnThemePreset3";
            this.btnThemePreset3.TabIndex = 2;
            this.btnThemePreset3.Click += new System.EventHandler(this.btnThemePreset_Click);
            // 
            // btnThemePreset4
            // 
            this.btnThemePreset4.AllUpperCase = false;
            this.btnThemePreset4.Primary = false;
            this.btnThemePreset4.Size = new System.Drawing.Size(70, 25);
            this.btnThemePreset4.Text = "Black";
            this.btnThemePreset4.Name = "btnThemePreset4";
            this.btnThemePreset4.TabIndex = 3;
            this.btnThemePreset4.Click += new System.EventHandler(this.btnThemePreset_Click);
            // 
            // btnThemePreset5
            // 
            this.btnThemePreset5.AllUpperCase = false;
            this.btnThemePreset5.Primary = false;
            this.btnThemePreset5.Size = new System.Drawing.Size(70, 25);
            this.btnThemePreset5.Text = "Orange";
            this.btnThemePreset5.Name = "btnThemePreset5";
            this.btnThemePreset5.TabIndex = 4;
            this.btnThemePreset5.Click += new System.EventHandler(this.btnThemePreset_Click);
            // 
            // btnThemePreset6
            // 
            this.btnThemePreset6.AllUpperCase = false;
            this.btnThemePreset6.Primary = false;
            this.btnThemePreset6.Size = new System.Drawing.Size(70, 25);
            this.btnThemePreset6.Text = "White";
            this.btnThemePreset6.Name = "btnThemePreset6";
            this.btnThemePreset6.TabIndex = 5;
            this.btnThemePreset6.Click += new System.EventHandler(this.btnThemePreset_Click);
            // 
            // flowLayoutThemeColors
            // 
            this.flowLayoutThemeColors.Controls.Add(this.tableLayoutThemeColors);
            this.flowLayoutThemeColors.Controls.Add(this.pnlThemeExample);
            this.flowLayoutThemeColors.AutoSize = true;
            this.flowLayoutThemeColors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutThemeColors.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutThemeColors.WrapContents = false;
            this.flowLayoutThemeColors.Name = "flowLayoutThemeColors";
            this.flowLayoutThemeColors.TabIndex = 2;
            // 
            // tableLayoutThemeColors
            // 
            this.tableLayoutThemeColors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutThemeColors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutThemeColors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutThemeColors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutThemeColors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutThemeColors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutThemeColors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutThemeColors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutThemeColors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutThemeColors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutThemeColors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutThemeColors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutThemeColors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutThemeColors.Controls.Add(this.lblColorTitle, 0, 0);
            this.tableLayoutThemeColors.Controls.Add(this.txtColorTitle, 1, 0);
            this.tableLayoutThemeColors.Controls.Add(this.lblColorForeground, 0, 1);
            this.tableLayoutThemeColors.Controls.Add(this.txtColorForeground, 1, 1);
            this.tableLayoutThemeColors.Controls.Add(this.lblColorLabel, 0, 2);
            this.tableLayoutThemeColors.Controls.Add(this.txtColorLabel, 1, 2);
            this.tableLayoutThemeColors.Controls.Add(this.lblColorBackgroundImage, 0, 3);
            this.tableLayoutThemeColors.Controls.Add(this.txtColorBackgroundImage, 1, 3);
            this.tableLayoutThemeColors.Controls.Add(this.lblColorGradient1, 0, 4);
            this.tableLayoutThemeColors.Controls.Add(this.txtColorGradient1, 1, 4);
            this.tableLayoutThemeColors.Controls.Add(this.lblColorGradient2, 0, 5);
            this.tableLayoutThemeColors.Controls.Add(this.txtColorGradient2, 1, 5);
            this.tableLayoutThemeColors.Controls.Add(this.lblColorBorder, 0, 6);
            this.tableLayoutThemeColors.Controls.Add(this.txtColorBorder, 1, 6);
            this.tableLayoutThemeColors.Controls.Add(this.lblColorSeparator, 0, 7);
            this.tableLayoutThemeColors.Controls.Add(this.txtColorSeparator, 1, 7);
            this.tableLayoutThemeColors.Controls.Add(this.lblColorSelectorGradient1, 0, 8);
            this.tableLayoutThemeColors.Controls.Add(this.txtColorSelectorGradient1, 1, 8);
            this.tableLayoutThemeColors.Controls.Add(this.lblColorSelectorGradient2, 0, 9);
            this.tableLayoutThemeColors.Controls.Add(this.txtColorSelectorGradient2, 1, 9);
            this.tableLayoutThemeColors.Controls.Add(this.lblColorSelectorBorder, 0, 10);
            this.tableLayoutThemeColors.Controls.Add(this.txtColorSelectorBorder, 1, 10);
            this.tableLayoutThemeColors.AutoSize = true;
            this.tableLayoutThemeColors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutThemeColors.ColumnCount = 2;
            this.tableLayoutThemeColors.RowCount = 11;
            this.tableLayoutThemeColors.Name = "tableLayoutThemeColors";
            this.tableLayoutThemeColors.TabIndex = 0;
            // 
            // lblColorTitle
            // 
            this.lblColorTitle.AutoSize = true;
            this.lblColorTitle.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblColorTitle.Text = "Title color";
            this.lblColorTitle.Name = "lblColorTitle";
            this.lblColorTitle.TabIndex = 0;
            // 
            // txtColorTitle
            // 
            this.txtColorTitle.BorderColor = System.Drawing.Color.Silver;
            this.txtColorTitle.Size = new System.Drawing.Size(80, 23);
            this.txtColorTitle.Name = "txtColorTitle";
            this.txtColorTitle.TabIndex = 1;
            // 
            // lblColorForeground
            // 
            this.lblColorForeground.AutoSize = true;
            this.lblColorForeground.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblColorForeground.Text = "Item color";
            this.lblColorForeground.Name = "lblColorForeground";
            this.lblColorForeground.TabIndex = 2;
            // 
            // txtColorForeground
            // 
            this.txtColorForeground.BorderColor = System.Drawing.Color.Silver;
            this.txtColorForeground.Size = new System.Drawing.Size(80, 23);
            this.txtColorForeground.Name = "txtColorForeground";
            this.txtColorForeground.TabIndex = 3;
            // 
            // lblColorLabel
            // 
            this.lblColorLabel.AutoSize = true;
            this.lblColorLabel.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblColorLabel.Text = "Label color";
            this.lblColorLabel.Name = "lblColorLabel";
            this.lblColorLabel.TabIndex = 4;
            // 
            // txtColorLabel
            // 
            this.txtColorLabel.BorderColor = System.Drawing.Color.Silver;
            this.txtColorLabel.Size = new System.Drawing.Size(80, 23);
            this.txtColorLabel.Name = "txtColorLabel";
            this.txtColorLabel.TabIndex = 5;
            // 
            // lblColorBackgroundImage
            // 
            this.lblColorBackgroundImage.AutoSize = true;
            this.lblColorBackgroundImage.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblColorBackgroundImage.Text = "Images back color";
            this.lblColorBackgroundImage.Name = "lblColorBackgroundImage";
            this.lblColorBackgroundImage.TabIndex = 6;
            // 
            // txtColorBackgroundImage
            // 
            this.txtColorBackgroundImage.BorderColor = System.Drawing.Color.Silver;
            this.txtColorBackgroundImage.Size = new System.Drawing.Size(80, 23);
            this.txtColorBackgroundImage.Name = "txtColorBackgroundImage";
            this.txtColorBackgroundImage.TabIndex = 7;
            // 
            // lblColorGradient1
            // 
            this.lblColorGradient1.AutoSize = true;
            this.lblColorGradient1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblColorGradient1.Text = "Background color 1";
            this.lblColorGradient1.Name = "lblColorGradient1";
            this.lblColorGradient1.TabIndex = 8;
            // 
            // txtColorGradient1
            // 
            this.txtColorGradient1.BorderColor = System.Drawing.Color.Silver;
            this.txtColorGradient1.Size = new System.Drawing.Size(80, 23);
            this.txtColorGradient1.Name = "txtColorGradient1";
            this.txtColorGradient1.TabIndex = 9;
            // 
            // lblColorGradient2
            // 
            this.lblColorGradient2.AutoSize = true;
            this.lblColorGradient2.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblColorGradient2.Text = "Background color 2";
            this.lblColorGradient2.Name = "lblColorGradient2";
            this.lblColorGradient2.TabIndex = 10;
            // 
            // txtColorGradient2
            // 
            this.txtColorGradient2.BorderColor = System.Drawing.Color.Silver;
            this.txtColorGradient2.Size = new System.Drawing.Size(80, 23);
            this.txtColorGradient2.Name = "txtColorGradient2";
            this.txtColorGradient2.TabIndex = 11;
            // 
            // lblColorBorder
            // 
            this.lblColorBorder.AutoSize = true;
            this.lblColorBorder.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblColorBorder.Text = "Border color";
            this.lblColorBorder.Name = "lblColorBorder";
            this.lblColorBorder.TabIndex = 12;
            // 
            // txtColorBorder
            // 
            this.txtColorBorder.BorderColor = System.Drawing.Color.Silver;
            this.txtColorBorder.Size = new System.Drawing.Size(80, 23);
            this.txtColorBorder.Name = "txtColorBorder";
            this.txtColorBorder.TabIndex = 13;
            // 
            // lblColorSeparator
            // 
            this.lblColorSeparator.AutoSize = true;
            this.lblColorSeparator.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblColorSeparator.Text = "Separator color";
            this.lblColorSeparator.Name = "lblColorSeparator";
            this.lblColorSeparator.TabIndex = 14;
            // 
            // txtColorSeparator
            // 
            this.txtColorSeparator.BorderColor = System.Drawing.Color.Silver;
            this.txtColorSeparator.Size = new System.Drawing.Size(80, 23);
            this.txtColorSeparator.Name = "txtColorSeparator";
            this.txtColorSeparator.TabIndex = 15;
            // 
            // lblColorSelectorGradient1
            // 
            this.lblColorSelectorGradient1.AutoSize = true;
            this.lblColorSelectorGradient1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblColorSelectorGradient1.Text = "Selector color 1";
            this.lblColorSelectorGradient1.Name = "lblColorSelectorGradient1";
            this.lblColorSelectorGradient1.TabIndex = 16;
            // 
            // txtColorSelectorGradient1
            // 
            this.txtColorSelectorGradient1.BorderColor = System.Drawing.Color.Silver;
            this.txtColorSelectorGradient1.Size = new System.Drawing.Size(80, 23);
            this.txtColorSelectorGradient1.Name = "txtColorSelectorGradient1";
            this.txtColorSelectorGradient1.TabIndex = 17;
            // 
            // lblColorSelectorGradient2
            // 
            this.lblColorSelectorGradient2.AutoSize = true;
            this.lblColorSelectorGradient2.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblColorSelectorGradient2.Text = "Selector color 2";
            this.lblColorSelectorGradient2.Name = "lblColorSelectorGradient2";
            this.lblColorSelectorGradient2.TabIndex = 18;
            // 
            // txtColorSelectorGradient2
            // 
            this.txtColorSelectorGradient2.BorderColor = System.Drawing.Color.Silver;
            this.txtColorSelectorGradient2.Size = new System.Drawing.Size(80, 23);
            this.txtColorSelectorGradient2.Name = "txtColorSelectorGradient2";
            this.txtColorSelectorGradient2.TabIndex = 19;
            // 
            // lblColorSelectorBorder
            // 
            this.lblColorSelectorBorder.AutoSize = true;
            this.lblColorSelectorBorder.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblColorSelectorBorder.Text = "Selector border color";
            this.lblColorSelectorBorder.Name = "lblColorSelectorBorder";
            this.lblColorSelectorBorder.TabIndex = 20;
            // 
            // txtColorSelectorBorder
            // 
            this.txtColorSelectorBorder.BorderColor = System.Drawing.Color.Silver;
            this.txtColorSelectorBorder.Size = new System.Drawing.Size(80, 23);
            this.txtColorSelectorBorder.Name = "txtColorSelectorBorder";
            this.txtColorSelectorBorder.TabIndex = 21;
            // 
            // pnlThemeExample
            // 
            this.pnlThemeExample.Controls.Add(this.pnlThemeImagesExample);
            this.pnlThemeExample.Controls.Add(this.picThemeExampleItem1);
            this.pnlThemeExample.Controls.Add(this.lblThemeExampleTitle);
            this.pnlThemeExample.Controls.Add(this.lblThemeExampleItem1);
            this.pnlThemeExample.Controls.Add(this.lblThemeExampleSeparator);
            this.pnlThemeExample.Controls.Add(this.lblThemeExampleLabel);
            this.pnlThemeExample.Controls.Add(this.lblThemeExampleItem2);
            this.pnlThemeExample.BorderVisible = true;
            this.pnlThemeExample.HasBackgroundImage = true;
            this.pnlThemeExample.Size = new System.Drawing.Size(180, 110);
            this.pnlThemeExample.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.pnlThemeExample.Name = "pnlThemeExample";
            this.pnlThemeExample.TabIndex = 1;
            // 
            // lblTransparency
            // 
            this.lblTransparency.AutoSize = true;
            this.lblTransparency.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblTransparency.Text = "Transparency";
            this.lblTransparency.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblTransparency.Name = "lblTransparency";
            this.lblTransparency.TabIndex = 3;
            // 
            // trackBarOpacity
            // 
            this.trackBarOpacity.Minimum = 50;
            this.trackBarOpacity.Maximum = 100;
            this.trackBarOpacity.SmallChange = 1;
            this.trackBarOpacity.LargeChange = 10;
            this.trackBarOpacity.TickFrequency = 10;
            this.trackBarOpacity.Size = new System.Drawing.Size(250, 45);
            this.trackBarOpacity.Name = "trackBarOpacity";
            this.trackBarOpacity.TabIndex = 4;
            this.trackBarOpacity.Scroll += new System.EventHandler(this.trackBarOpacity_Scroll);
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblFontSize.Text = "Font size";
            this.lblFontSize.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.TabIndex = 5;
            // 
            // trackBarFontSize
            // 
            this.trackBarFontSize.Minimum = 0;
            this.trackBarFontSize.Maximum = 4;
            this.trackBarFontSize.SmallChange = 1;
            this.trackBarFontSize.LargeChange = 1;
            this.trackBarFontSize.TickFrequency = 1;
            this.trackBarFontSize.Size = new System.Drawing.Size(250, 45);
            this.trackBarFontSize.Name = "trackBarFontSize";
            this.trackBarFontSize.TabIndex = 6;
            this.trackBarFontSize.Scroll += new System.EventHandler(this.trackBarFontSize_Scroll);
            // 
            // lblBorderThickness
            // 
            this.lblBorderThickness.AutoSize = true;
            this.lblBorderThickness.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblBorderThickness.Text = "Border thickness";
            this.lblBorderThickness.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblBorderThickness.Name = "lblBorderThickness";
            this.lblBorderThickness.TabIndex = 7;
            // 
            // trackBarBorderThickness
            // 
            this.trackBarBorderThickness.Minimum = 1;
            this.trackBarBorderThickness.Maximum = 5;
            this.trackBarBorderThickness.SmallChange = 1;
            this.trackBarBorderThickness.LargeChange = 1;
            this.trackBarBorderThickness.TickFrequency = 1;
            this.trackBarBorderThickness.Size = new System.Drawing.Size(250, 45);
            this.trackBarBorderThickness.Name = "trackBarBorderThickness";
            this.trackBarBorderThickness.TabIndex = 8;
            this.trackBarBorderThickness.Scroll += new System.EventHandler(this.trackBarBorderThickness_Scroll);
            // 
            // chkShowMenuShadow
            // 
            this.chkShowMenuShadow.AutoSize = true;
            this.chkShowMenuShadow.Text = "Show shadow";
            this.chkShowMenuShadow.Name = "chkShowMenuShadow";
            this.chkShowMenuShadow.TabIndex = 9;
            // 
            // chkSkinOnForms
            // 
            this.chkSkinOnForms.AutoSize = true;
            this.chkSkinOnForms.Text = "Themed forms";
            this.chkSkinOnForms.Name = "chkSkinOnForms";
            this.chkSkinOnForms.TabIndex = 10;
            // 
            // lblApplicationIcons
            // 
            this.lblApplicationIcons.AutoSize = true;
            this.lblApplicationIcons.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblApplicationIcons.Text = "Customizable application icons";
            this.lblApplicationIcons.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lblApplicationIcons.Name = "lblApplicationIcons";
            this.lblApplicationIcons.TabIndex = 11;
            // 
            // listViewApplicationIcons
            // 
            this.listViewApplicationIcons.Size = new System.Drawing.Size(450, 160);
            this.listViewApplicationIcons.View = System.Windows.Forms.View.SmallIcon;
            this.listViewApplicationIcons.MultiSelect = false;
            this.listViewApplicationIcons.ShowItemToolTips = true;
            this.listViewApplicationIcons.SmallImageList = this.imageListApplicationIcons;
            this.listViewApplicationIcons.Name = "listViewApplicationIcons";
            this.listViewApplicationIcons.TabIndex = 12;
            this.listViewApplicationIcons.ItemActivate += new System.EventHandler(this.listViewApplicationIcons_ItemActivate);
            // 
            // tabPageStructure
            // 
            this.tabPageStructure.Controls.Add(this.syStructureBuilder);
            this.tabPageStructure.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStructure.Text = "Structure";
            this.tabPageStructure.UseVisualStyleBackColor = true;
            this.tabPageStructure.Name = "tabPageStructure";
            this.tabPageStructure.TabIndex = 9;
            // 
            // syStructureBuilder
            // 
            this.syStructureBuilder.AutoSize = false;
            this.syStructureBuilder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.syStructureBuilder.Name = "syStructureBuilder";
            this.syStructureBuilder.TabIndex = 0;
            // 
            // pnlThemeImagesExample
            // 
            this.pnlThemeImagesExample.HasBackgroundImage = true;
            this.pnlThemeImagesExample.Location = new System.Drawing.Point(1, 1);
            this.pnlThemeImagesExample.Size = new System.Drawing.Size(22, 108);
            this.pnlThemeImagesExample.Name = "pnlThemeImagesExample";
            this.pnlThemeImagesExample.TabIndex = 0;
            // 
            // picThemeExampleItem1
            // 
            this.picThemeExampleItem1.BackColor = System.Drawing.Color.Transparent;
            this.picThemeExampleItem1.Location = new System.Drawing.Point(4, 28);
            this.picThemeExampleItem1.Size = new System.Drawing.Size(16, 20);
            this.picThemeExampleItem1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picThemeExampleItem1.Name = "picThemeExampleItem1";
            this.picThemeExampleItem1.TabIndex = 1;
            // 
            // lblThemeExampleTitle
            // 
            this.lblThemeExampleTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblThemeExampleTitle.Location = new System.Drawing.Point(28, 4);
            this.lblThemeExampleTitle.Size = new System.Drawing.Size(148, 22);
            this.lblThemeExampleTitle.Text = "SyMenu";
            this.lblThemeExampleTitle.Name = "lblThemeExampleTitle";
            this.lblThemeExampleTitle.TabIndex = 2;
            // 
            // lblThemeExampleItem1
            // 
            this.lblThemeExampleItem1.Location = new System.Drawing.Point(26, 28);
            this.lblThemeExampleItem1.Size = new System.Drawing.Size(150, 22);
            this.lblThemeExampleItem1.Text = "Item 1";
            this.lblThemeExampleItem1.Name = "lblThemeExampleItem1";
            this.lblThemeExampleItem1.TabIndex = 3;
            // 
            // lblThemeExampleSeparator
            // 
            this.lblThemeExampleSeparator.Location = new System.Drawing.Point(28, 54);
            this.lblThemeExampleSeparator.Size = new System.Drawing.Size(146, 1);
            this.lblThemeExampleSeparator.Name = "lblThemeExampleSeparator";
            this.lblThemeExampleSeparator.TabIndex = 4;
            // 
            // lblThemeExampleLabel
            // 
            this.lblThemeExampleLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblThemeExampleLabel.Location = new System.Drawing.Point(28, 58);
            this.lblThemeExampleLabel.Size = new System.Drawing.Size(148, 22);
            this.lblThemeExampleLabel.Text = "Label";
            this.lblThemeExampleLabel.Name = "lblThemeExampleLabel";
            this.lblThemeExampleLabel.TabIndex = 5;
            // 
            // lblThemeExampleItem2
            // 
            this.lblThemeExampleItem2.BackColor = System.Drawing.Color.Transparent;
            this.lblThemeExampleItem2.Location = new System.Drawing.Point(28, 82);
            this.lblThemeExampleItem2.Size = new System.Drawing.Size(148, 22);
            this.lblThemeExampleItem2.Text = "Item 2";
            this.lblThemeExampleItem2.Name = "lblThemeExampleItem2";
            this.lblThemeExampleItem2.TabIndex = 6;
            // 
            // lblLinkLoginLogout
            // 
            this.lblLinkLoginLogout.AutoSize = false;
            this.lblLinkLoginLogout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLinkLoginLogout.Size = new System.Drawing.Size(120, 30);
            this.lblLinkLoginLogout.Name = "lblLinkLoginLogout";
            this.lblLinkLoginLogout.TabIndex = 2;
            // 
            // flowLayoutButtons
            // 
            this.flowLayoutButtons.Controls.Add(this.btnOk);
            this.flowLayoutButtons.Controls.Add(this.btnCancel);
            this.flowLayoutButtons.Controls.Add(this.btnApply);
            this.flowLayoutButtons.AutoSize = true;
            this.flowLayoutButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutButtons.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutButtons.WrapContents = false;
            this.flowLayoutButtons.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutButtons.Name = "flowLayoutButtons";
            this.flowLayoutButtons.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.AllUpperCase = false;
            this.btnOk.Primary = false;
            this.btnOk.Size = new System.Drawing.Size(97, 25);
            this.btnOk.Text = "O&k";
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 0;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AllUpperCase = false;
            this.btnCancel.Primary = false;
            this.btnCancel.Size = new System.Drawing.Size(97, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.AllUpperCase = false;
            this.btnApply.Primary = false;
            this.btnApply.Size = new System.Drawing.Size(97, 25);
            this.btnApply.Text = "Apply";
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 2;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // imageListApplicationIcons
            // 
            this.imageListApplicationIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListApplicationIcons.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // FormOptions
            // 
            this.ClientSize = new System.Drawing.Size(780, 600);
            this.Controls.Add(this.tableLayoutMain);
            this.MinimumSize = new System.Drawing.Size(780, 600);
            this.Name = "FormOptions";
            this.Text = "SyMenu Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOptions_FormClosing);
            this.flowLayoutButtons.ResumeLayout(false);
            this.flowLayoutButtons.PerformLayout();
            this.pnlThemeImagesExample.ResumeLayout(false);
            this.tabPageStructure.ResumeLayout(false);
            this.tabPageStructure.PerformLayout();
            this.pnlThemeExample.ResumeLayout(false);
            this.tableLayoutThemeColors.ResumeLayout(false);
            this.tableLayoutThemeColors.PerformLayout();
            this.flowLayoutThemeColors.ResumeLayout(false);
            this.flowLayoutThemeColors.PerformLayout();
            this.flowLayoutPresets.ResumeLayout(false);
            this.flowLayoutPresets.PerformLayout();
            this.flowLayoutTheme.ResumeLayout(false);
            this.flowLayoutTheme.PerformLayout();
            this.tabPageTheme.ResumeLayout(false);
            this.tabPageTheme.PerformLayout();
            this.flowLayoutMouseButton.ResumeLayout(false);
            this.flowLayoutMouseButton.PerformLayout();
            this.tableLayoutGesturesChild.ResumeLayout(false);
            this.tableLayoutGesturesChild.PerformLayout();
            this.flowLayoutEnableGestures.ResumeLayout(false);
            this.flowLayoutEnableGestures.PerformLayout();
            this.flowLayoutGestures.ResumeLayout(false);
            this.flowLayoutGestures.PerformLayout();
            this.tabPageGestures.ResumeLayout(false);
            this.tabPageGestures.PerformLayout();
            this.tableLayoutHotKeysChild.ResumeLayout(false);
            this.tableLayoutHotKeysChild.PerformLayout();
            this.flowLayoutHotKeys.ResumeLayout(false);
            this.flowLayoutHotKeys.PerformLayout();
            this.tabPageHotKeys.ResumeLayout(false);
            this.tabPageHotKeys.PerformLayout();
            this.tableLayoutSyMenuItems.ResumeLayout(false);
            this.tableLayoutSyMenuItems.PerformLayout();
            this.tableLayoutSystemInformation.ResumeLayout(false);
            this.tableLayoutSystemInformation.PerformLayout();
            this.flowLayoutSystem.ResumeLayout(false);
            this.flowLayoutSystem.PerformLayout();
            this.tabPageSystem.ResumeLayout(false);
            this.tabPageSystem.PerformLayout();
            this.flowLayoutLanguage.ResumeLayout(false);
            this.flowLayoutLanguage.PerformLayout();
            this.tabPageLanguage.ResumeLayout(false);
            this.tabPageLanguage.PerformLayout();
            this.flowLayoutPanelLargeItems.ResumeLayout(false);
            this.flowLayoutPanelLargeItems.PerformLayout();
            this.flowLayoutLargeItem.ResumeLayout(false);
            this.flowLayoutLargeItem.PerformLayout();
            this.flowLayoutSearchMode.ResumeLayout(false);
            this.flowLayoutSearchMode.PerformLayout();
            this.flowLayoutHostItemNumber.ResumeLayout(false);
            this.flowLayoutHostItemNumber.PerformLayout();
            this.flowLayoutSearchHost.ResumeLayout(false);
            this.flowLayoutSearchHost.PerformLayout();
            this.flowLayoutSearch.ResumeLayout(false);
            this.flowLayoutSearch.PerformLayout();
            this.tabPageSearch.ResumeLayout(false);
            this.tabPageSearch.PerformLayout();
            this.flowLayoutPanelInformation.ResumeLayout(false);
            this.flowLayoutPanelInformation.PerformLayout();
            this.flowLayoutTooltipOnItem.ResumeLayout(false);
            this.flowLayoutTooltipOnItem.PerformLayout();
            this.flowLayoutMostExecuted.ResumeLayout(false);
            this.flowLayoutMostExecuted.PerformLayout();
            this.flowLayoutRecentItemNumber.ResumeLayout(false);
            this.flowLayoutRecentItemNumber.PerformLayout();
            this.flowLayoutRecent.ResumeLayout(false);
            this.flowLayoutRecent.PerformLayout();
            this.flowLayoutMarquee.ResumeLayout(false);
            this.flowLayoutMarquee.PerformLayout();
            this.flowLayoutMarqueeTitle.ResumeLayout(false);
            this.flowLayoutMarqueeTitle.PerformLayout();
            this.flowLayoutMenuPosition.ResumeLayout(false);
            this.flowLayoutMenuPosition.PerformLayout();
            this.flowLayoutMainMenu.ResumeLayout(false);
            this.flowLayoutMainMenu.PerformLayout();
            this.tabPageMainMenu.ResumeLayout(false);
            this.tabPageMainMenu.PerformLayout();
            this.flowLayoutAutoexecOnClose.ResumeLayout(false);
            this.flowLayoutAutoexecOnClose.PerformLayout();
            this.flowLayoutWindowsLogin.ResumeLayout(false);
            this.flowLayoutWindowsLogin.PerformLayout();
            this.flowLayoutExtensionManager.ResumeLayout(false);
            this.flowLayoutExtensionManager.PerformLayout();
            this.pnlAutoexecTrackBar.ResumeLayout(false);
            this.pnlAutoexecTrackBar.PerformLayout();
            this.flowLayoutAutoexecOnStart.ResumeLayout(false);
            this.flowLayoutAutoexecOnStart.PerformLayout();
            this.flowLayoutEvents.ResumeLayout(false);
            this.flowLayoutEvents.PerformLayout();
            this.tabPageEvents.ResumeLayout(false);
            this.tabPageEvents.PerformLayout();
            this.flowLayoutTooltipTextTaskbarIconText.ResumeLayout(false);
            this.flowLayoutTooltipTextTaskbarIconText.PerformLayout();
            this.flowLayoutTooltipTextTaskbarIcon.ResumeLayout(false);
            this.flowLayoutTooltipTextTaskbarIcon.PerformLayout();
            this.flowLayoutOverlayColor.ResumeLayout(false);
            this.flowLayoutOverlayColor.PerformLayout();
            this.flowLayoutOverlayTaskIcon.ResumeLayout(false);
            this.flowLayoutOverlayTaskIcon.PerformLayout();
            this.flowLayoutStartMenuButton.ResumeLayout(false);
            this.flowLayoutStartMenuButton.PerformLayout();
            this.flowLayoutGeneral.ResumeLayout(false);
            this.flowLayoutGeneral.PerformLayout();
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabOptions.ResumeLayout(false);
            this.tableLayoutVerticalTabControl.ResumeLayout(false);
            this.tableLayoutVerticalTabControl.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
