#nullable disable

using System;
using System.Drawing;

namespace SyMenu
{
    public partial class FormConfiguration : SyMenu.Controls.SyForm
    {

        #region Windows Form Designer generated code

        public override void Translate()
        {
            base.Translate();

            lblWorkingDir.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblWorkingDir;
            lblEnvironmentVariables.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblEnvironmentVariables;
            lblPathIcon.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblPathIcon;
            lblRun.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblRun;
            chkRunAsAdmin.Text = Libraries.Helpers.LangHelper.FormConfiguration_chkRunAsAdmin;
            chkOutputCmd.Text = Libraries.Helpers.LangHelper.FormConfiguration_chkOutputCmd;
            chkCreateDesktopShortcut.Text = Libraries.Helpers.LangHelper.FormConfiguration_chkCreateDesktopShortcut;
            chkAutoExecuteOnStart.Text = Libraries.Helpers.LangHelper.FormConfiguration_chkAutoExecuteOnStart;
            chkAutoExecuteOnClose.Text = Libraries.Helpers.LangHelper.FormConfiguration_chkAutoExecuteOnClose;
            chkOneInstanceOnly.Text = Libraries.Helpers.LangHelper.FormConfiguration_chkOneInstanceOnly;
            chkOneInstanceOnlySuppressNotification.Text = Libraries.Helpers.LangHelper.FormConfiguration_chkOneInstanceOnlySuppressNotification;
            chkSearchableFolder.Text = Libraries.Helpers.LangHelper.FormConfiguration_chkSearchableFolder;
            chkLinkableFolder.Text = Libraries.Helpers.LangHelper.FormConfiguration_chkLinkableFolder;
            chkSeparateLauncher.Text = Libraries.Helpers.LangHelper.FormConfiguration_chkSeparateLauncher;
            lblUrl.Text = Libraries.Helpers.LangHelper.SyMenu_Url;
            lblPath.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblPath;
            chkAdvanced.Text = Libraries.Helpers.LangHelper.FormConfiguration_chkAdvanced;
            tabPageAdditionalParams.Text = Libraries.Helpers.LangHelper.FormConfiguration_tabPageAdditionalParams;
            tabPageAdvancedParams.Text = Libraries.Helpers.LangHelper.FormConfiguration_tabPageAdvancedParams;
            tabPageGesture.Text = Libraries.Helpers.LangHelper.FormConfiguration_gesture;
            lblParam.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblParam;
            lblDescription.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblDescription;
            lblFirstStart.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblFirstStart;
            lblShortcut.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblShortcut;
            lblUrl.Text = Libraries.Helpers.LangHelper.SyMenu_Url;
            lblVersion.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblVersion;
            lblWindowStyle.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblWindowStyle;

            fileToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_fileToolStripMenuItem;
            resetToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_resetToolStripMenuItem;
            saveToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_saveToolStripMenuItem;
            saveExitToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_saveExitToolStripMenuItem;
            itemManagerToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_itemManagerToolStripMenuItem;
            advancedToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_advancedToolStripMenuItem;
            helpToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_helpToolStripMenuItem;
            extensionManagerToolStripMenuItem.Text = Services.ExtensionManagerService.GetLabelSwitcher;
            autorunInfoToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_autorunInfoToolStripMenuItem;
            proxySyMenusToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormOptions_btnProxy;
            aboutSyMenuToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_aboutSyMenuToolStripMenuItem;
            helpSyMenuToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_helpSyMenuToolStripMenuItem;
            donationToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_donationToolStripMenuItem;

            facebookToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_facebookToolStripMenuItem;
            linkedInToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_linkedInToolStripMenuItem;
            updateSyMenusToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_updateSyMenusToolStripMenuItem;
            orphanScanToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_menuOrphans;

            optionsToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_optionsToolStripMenuItem;
            visitSyMenusToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_visitSyMenusToolStripMenuItem;
            visitForumToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_visitForumToolStripMenuItem;
            visitChangelogToolStripMenuItem.Text = Libraries.Helpers.LangHelper.FormConfiguration_visitChangelogToolStripMenuItem;
            chkExtensionManager.Text = Libraries.Helpers.LangHelper.FormConfiguration_chkExtensionManager;
            lblSelectGesture.Text = Libraries.Helpers.LangHelper.FormConfiguration_lblSelectGesture;

            btnSave.Text = Libraries.Helpers.LangHelper.FormConfiguration_btnSave;
            btnResetForm.Text = Libraries.Helpers.LangHelper.FormConfiguration_btnResetForm;
            btnSaveExit.Text = Libraries.Helpers.LangHelper.FormConfiguration_btnSaveExit;

            toolStripTextboxSearch.WatermarkText = Libraries.Helpers.LangHelper.FormTaskBar_textBoxSearch + " (CTRL + S)";
            toolStripTextboxSearch.ResetWatermark();

            // toolTip1
            toolTip1.SetToolTip(btnSaveExit, Libraries.Helpers.LangHelper.FormConfiguration_btnSaveExitTooltip);
            toolTip1.SetToolTip(chkAdvanced, Libraries.Helpers.LangHelper.FormConfiguration_chkAdvancedTooltip);
            toolTip1.SetToolTip(btnSave, Libraries.Helpers.LangHelper.FormConfiguration_btnSaveTooltip);
            toolTip1.SetToolTip(btnResetForm, Libraries.Helpers.LangHelper.FormConfiguration_btnResetTooltip);
            toolTip1.SetToolTip(btnSaveExit, Libraries.Helpers.LangHelper.FormConfiguration_btnSaveExitTooltip);

            //registering functions
            toolTip1.SetToolTip(btnExecuteItem, Libraries.Helpers.LangHelper.FormConfiguration_btnExecuteItem);
            toolTip1.SetToolTip(btnExecuteElevatedItem, Libraries.Helpers.LangHelper.FormConfiguration_btnExecuteElevatedItem);
            toolTip1.SetToolTip(btnOpenFolderItem, Libraries.Helpers.LangHelper.FormConfiguration_btnOpenFolderItem);
            toolTip1.SetToolTip(btnRunAsItem, Libraries.Helpers.LangHelper.FormConfiguration_btnRunAsItem);
            toolTip1.SetToolTip(btnPropertiesItem, Libraries.Helpers.LangHelper.FormConfiguration_btnPropertiesItem);

            toolTip1.SetToolTip(btnPathIcon, Libraries.Helpers.LangHelper.FormConfiguration_btnPathIconTooltip);
            toolTip1.SetToolTip(btnFolderSelector, Libraries.Helpers.LangHelper.FormConfiguration_btnFolderSelector);
            toolTip1.SetToolTip(btnFaviconDownload, Libraries.Helpers.LangHelper.FormConfiguration_btnFaviconDownload);
            toolTip1.SetToolTip(btnPath, Libraries.Helpers.LangHelper.FormConfiguration_btnPathTooltip);
            toolTip1.SetToolTip(btnVersion, Libraries.Helpers.LangHelper.FormConfiguration_btnVersion);
            toolTip1.SetToolTip(btnDescription, Libraries.Helpers.LangHelper.FormConfiguration_btnDescription);
            toolTip1.SetToolTip(btnVisitUrl, Libraries.Helpers.LangHelper.FormConfiguration_lnkProgramUrlVisit);

            //UAC buttons
            toolTip1.SetToolTip(chkAutoExecuteOnStartUAC, Libraries.Helpers.LangHelper.FormConfiguration_chkAutoExecuteUAC);
            toolTip1.SetToolTip(chkAutoExecuteOnCloseUAC, Libraries.Helpers.LangHelper.FormConfiguration_chkAutoExecuteUAC);
            toolTip1.Active = true;

            // picboxes tooltips
            picInfoShortcut.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_picInfoShortcutTitle, string.Format(Libraries.Helpers.LangHelper.FormConfiguration_picInfoShortcut, Environment.NewLine));
            picInfoGesture.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_gesture, Libraries.Helpers.LangHelper.FormConfiguration_picInfoGestures);
            picInfoAutoexecuteOnStart.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_chkAutoExecuteOnStart, string.Format(Libraries.Helpers.LangHelper.FormConfiguration_picInfoAutoExecuteOnStartTooltip, Environment.NewLine));
            picInfoAutoexecuteOnClose.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_chkAutoExecuteOnClose, string.Format(Libraries.Helpers.LangHelper.FormConfiguration_picInfoAutoExecuteOnCloseTooltip, Environment.NewLine));
            picInfoExtensionManager.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_chkExtensionManager, Libraries.Helpers.LangHelper.FormConfiguration_chkExtensionManagerTooltip);
            picInfoRunAsAdmin.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_chkRunAsAdmin, Libraries.Helpers.LangHelper.FormConfiguration_btnExecuteElevatedItem);
            picInfoOutputCmd.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_chkOutputCmd, Libraries.Helpers.LangHelper.FormConfiguration_chkOutputCmdTooltip);
            picinfoCreateDesktopShortcut.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_chkCreateDesktopShortcut, Libraries.Helpers.LangHelper.FormConfiguration_chkCreateDesktopShortcutTooltip);
            picInfoEnvironmentVariables.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_lblEnvironmentVariables, Libraries.Helpers.LangHelper.FormConfiguration_lblEnvironmentVariablesTooltip);
            picInfoOneInstanceOnly.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_chkOneInstanceOnly, Libraries.Helpers.LangHelper.FormConfiguration_chkOneInstanceOnlyTooltip);
            picInfoSearchableFolder.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_chkSearchableFolder, Libraries.Helpers.LangHelper.FormConfiguration_chkSearchableFolderTooltip);
            picInfoTreeFolder.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_chkLinkableFolder, Libraries.Helpers.LangHelper.FormConfiguration_chkLinkableFolderTooltip);
            picInfoSeparateLauncher.SetTooltip(Libraries.Helpers.LangHelper.FormConfiguration_chkSeparateLauncher, Libraries.Helpers.LangHelper.FormConfiguration_chkSeparateLauncherTooltip);

            //labels seconds tips
            this.picInfoShortcut.Location = new Point(this.lblShortcut.Location.X + this.lblShortcut.Size.Width, this.lblShortcut.Location.Y);

            DisplayDiskSpaceAndFooterTipLabel(false); //quick display the disk space

            //reset the context menu after the language
            itemManagerToolStripMenuItem.DropDown.Items.Clear();
            itemManagerToolStripMenuItem.DropDown.Items.AddRange(CreateContextItemMenu(null));

            // set font style for disabled elements
            itemManagerToolStripMenuItem.DropDown.Opening += itemManagerToolStripMenuItem_Opening;
            ModifyFontForDisabledElement();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
