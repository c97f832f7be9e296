/*
 * Drives the window that edits the menu's entities. The constructor restores the saved window
 * geometry, stops the custom shortcut watcher, sets icons and fonts on the controls, hooks up the
 * handlers, drops the gesture tab when gestures are hidden, fills the window-style list and
 * translates the labels. On Load, the tree is filled from the entity passed in, which stays in
 * _ItemToShow, and the tree takes focus. On closing, the window's position and size are stored
 * under the same key the constructor reads. After closing, the item lists are reset and the
 * process working set is trimmed. ProcessCmdKey gives Ctrl+arrow keys on the tree to the tree's
 * own handler, and Ctrl+S moves focus to the search box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using SyMenu.Libraries.Controls;
using SyMenu.Controls;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Services;
using SyMenu.Libraries;
using System.Xml.Linq;

namespace SyMenu
{
    public partial class FormConfiguration : SyForm
    {
        /// <summary>
        /// Starts true, so a change of a program option checkbox counts as the user's by default.
        /// </summary>
        bool chkProgramOptionsChangedByUser = true;

        /// <summary>
        /// Starts true, so a text change counts as the user's by default.
        /// </summary>
        bool txtChangedByUser = true;

        /// <summary>
        /// Entity passed to the constructor; it is held until Load, where it is handed to the tree
        /// so that entity is the one shown first.
        /// </summary>
        private SyBaseEntity _ItemToShow = null;

        /// <summary>
        /// AutoSize makes the label grow and shrink to fit whatever tip text it is given.
        /// </summary>
        Label lblFooterTipsNotification = new Label() { AutoSize = true };

        /// <summary>
        /// Starts false, meaning the description is not being set by code when the form opens.
        /// </summary>
        bool _IsEnteringDescriptionByCode = false;

        /// <summary>
        /// Container for the form's designer components, null until it is assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SyToolTip toolTip1;
        private SyTextbox txtName;
        private SyTextbox txtPathIcon;
        private System.Windows.Forms.Label lblPathIcon;
        private SyButton btnIconPath;
        private SyButton btnPathIcon;
        private System.Windows.Forms.Label lblPath;
        private SyTextbox txtPath;
        private SyButton btnPath;
        private System.Windows.Forms.Label lblParam;
        private SyTextbox txtParam;
        private SyMaterialButton btnSaveExit;
        private SyMaterialButton btnResetForm;
        private SyMaterialButton btnSave;
        private SyCheckBox chkAdvanced;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private SyTreeViewV2 treeViewSyItem;
        private SyButton btnRemoveExtension;
        private SyButton btnAddExtension;
        private SyCheckBox chkExtensionManager;
        private SyListView listExtensionManager;
        private System.Windows.Forms.ToolStripMenuItem aboutSyMenuToolStripMenuItem;
        private SyTextbox txtExtension;
        private System.Windows.Forms.ToolStripMenuItem extensionManagerToolStripMenuItem;
        private SyCheckBox chkOutputCmd;
        private SyCheckBox chkAutoExecuteOnStart;
        private System.Windows.Forms.Label lblFirstStart;
        private System.Windows.Forms.ToolStripMenuItem autorunInfoToolStripMenuItem;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ColumnHeader Extension;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem visitSyMenusToolStripMenuItem;
        private SyToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem helpSyMenuToolStripMenuItem;
        private SyToolStripSeparator toolStripSeparator2;
        private SyCheckBox chkOneInstanceOnly;
        private System.Windows.Forms.Label lblDescription;
        private SyTextbox txtDescription;
        private SyButton btnExecuteItem;
        private SyButton btnRunAsItem;
        private SyButton btnOpenFolderItem;
        private SyButton btnPropertiesItem;
        private SyToolStripTextBox toolStripTextboxSearch;
        private System.Windows.Forms.ListView listSearchedItem;
        private SyListView listFolderSelection;
        private SyButton btnFolderSelector;
        private System.Windows.Forms.ToolStripMenuItem visitForumToolStripMenuItem;
        private System.Windows.Forms.Label lblShortcut;
        private SyTextbox txtShortcut;
        private SyPictureBox picInfoShortcut;
        private System.Windows.Forms.Panel pnlFirstStart;
        private SyCheckBox chkAutoExecuteOnClose;
        private SyTextbox txtWorkingDir;
        private SyButton btnWorkingDir;
        private System.Windows.Forms.Label lblWorkingDir;
        private SyTabControl tabAdvanced;
        private System.Windows.Forms.TabPage tabPageAdvancedParams;
        private System.Windows.Forms.TabPage tabPageAdditionalParams;
        private SyTextbox txtVersion;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TabPage tabPageGesture;
        SyGesturePanel pnlGesturePanel;
        System.Windows.Forms.Label lblSelectGesture;
        System.Windows.Forms.FlowLayoutPanel flowLayoutPanelChkGesture;
        private SyPictureBox picInfoGesture;
        private System.Windows.Forms.Label lblSyItemType;

        private System.Windows.Forms.ToolStripMenuItem orphanScanToolStripMenuItem;
        private SyTextbox txtUrl;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.Panel pnlSySpacer;
        private System.Windows.Forms.ToolStripMenuItem visitChangelogToolStripMenuItem;
        private SyCheckBox chkSearchableFolder;
        private SyButton btnVersion;
        private SyButton btnDescription;
        private System.Windows.Forms.Label lblRun;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutExecutionCounter;
        private System.Windows.Forms.Label lblRunCounter;
        private SyTextbox txtAutoexecOnStartComputerNames;
        private SyTextbox txtAutoexecOnCloseComputerNames;
        private SyPictureBox picInfoAutoexecuteOnStart;
        private SyPictureBox picInfoAutoexecuteOnClose;
        private SyPictureBox picInfoOutputCmd;
        private SyPictureBox picInfoExtensionManager;
        private SyPictureBox picInfoSearchableFolder;
        private SyPictureBox picInfoOneInstanceOnly;
        private System.Windows.Forms.ToolStripMenuItem donationToolStripMenuItem;
        private SyCheckBox chkOneInstanceOnlySuppressNotification;
        private SyCheckBox chkLinkableFolder;
        private SyPictureBox picInfoTreeFolder;
        private System.Windows.Forms.ToolStripMenuItem proxySyMenusToolStripMenuItem;
        private SyButton btnFaviconDownload;
        private SyButtonCheckBox chkAutoExecuteOnCloseUAC;
        private System.Windows.Forms.ToolStripMenuItem facebookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linkedInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateSyMenusToolStripMenuItem;
        private SyToolStripSeparator toolStripSeparator3;
        private SyTextbox txtDescriptionExtended;
        private SyButton btnExecuteElevatedItem;
        private SyTextbox txtEnvironmentVariables;
        private System.Windows.Forms.Label lblEnvironmentVariables;
        private SyPictureBox picInfoEnvironmentVariables;
        private SyCheckBox chkRunAsAdmin;
        private SyPictureBox picInfoRunAsAdmin;
        private SyCheckBox chkSeparateLauncher;
        private SyPictureBox picInfoSeparateLauncher;
        private SyCheckBox chkCreateDesktopShortcut;
        private SyPictureBox picinfoCreateDesktopShortcut;

        /// <summary>
        /// Table layout panels that hold groups of the editing controls below the tree.
        /// </summary>
        private SyTableLayoutPanel pnlSyBaseEntityName;
        private SyTableLayoutPanel pnlSyBaseEntityIcon;
        private SyTableLayoutPanel pnlSyUrl;
        private SyTableLayoutPanel pnlSyBasePathEntity;
        private SyTableLayoutPanel pnlSyDescription;
        private SyTableLayoutPanel pnlSyShortcut;
        private SyTableLayoutPanel pnlAdditionalParams;
        private SyTableLayoutPanel pnlGesture;
        private SyTableLayoutPanel pnlAdvancedParams;
        private SyTableLayoutPanel syTableItemConfig;
        private SyTableLayoutPanel syTableFlowFlags;
        private System.Windows.Forms.SplitContainer splitDetails;
        private SyTableLayoutPanel pnlFlowAutoexecuteOnStart;
        private SyTableLayoutPanel pnlFlowAutoexecuteOnClose;
        private SyTableLayoutPanel pnlFlowExtensionManagerControl;
        private SyTableLayoutPanel pnlFlowRunAsAdmin;
        private SyTableLayoutPanel pnlFlowOutputCmd;
        private SyTableLayoutPanel pnlFlowOneInstanceOnly;
        private SyTableLayoutPanel pnlFlowSearchableFolder;
        private SyTableLayoutPanel pnlFlowSeparateLauncher;
        private SyTableLayoutPanel pnlFlowCreateDesktopShortcut;
        private System.Windows.Forms.TableLayoutPanel pnlClosingButtons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private SyFlowLayoutPanel pnlStatusBar;
        private SyButton btnVisitUrl;
        private System.Windows.Forms.Label lblWindowStyle;
        private SyComboBox cmbWindowStyle;
        private SyTableLayoutPanel pnlFlowWindowStyle;
        private SyTableLayoutPanel pnlFlowExtensionManager;
        private SyButtonCheckBox chkAutoExecuteOnStartUAC;

        #region Constructor
        /// <summary>
        /// Builds and wires the whole window; the entity to show is kept but only loaded into the
        /// tree when the form's Load event runs.
        /// </summary>
        public FormConfiguration(SyBaseEntity itemToShow)
        {
            // Must run first: every later line sets properties or attaches handlers on controls
            // that this call creates, and using them before it would hit null fields.
            InitializeComponent();
            
            // The custom shortcut watcher is stopped as soon as the form is built.
            KeyLoggerService.Instance.StopCustomShortcutWatcher();

            // The window starts at its minimum size; a saved size, if one exists, replaces it
            // below.
            Size = MinimumSize;

            _ItemToShow = itemToShow;

            // Settings are read under the key "formConfiguration", the same key FormClosing
            // writes, so the window reopens with the size and position it had when it was last
            // closed. If the settings are null, or a part has no value, that part keeps its
            // default.
            GenericFormLocationAndSizeSettings genericFormParams = ConfigurationHelper.GetCurrentGenericFormLocationAndSize("formConfiguration");

            if (genericFormParams != null && genericFormParams.Size.HasValue)
            {
                Size = genericFormParams.Size.Value;
            }

            if (genericFormParams != null && genericFormParams.Location.HasValue)
            {
                // Location is only obeyed when StartPosition is Manual; under any other start
                // position Windows Forms places the window itself and the saved point is ignored.
                StartPosition = FormStartPosition.Manual;
                Location = genericFormParams.Location.Value;
            }

            // The caption shows the version and the first two characters of the application drive,
            // e.g. "C:\Apps" gives "SyMenu [C:] - v.<version>"; a one-character root ("/") is shown
            // whole.
            Text = string.Format("{0} [{2}] - v.{1}", "SyMenu", ConfigurationHelper.AssemblyVersion, ConfigurationHelper.AppDrive.Substring(0, Math.Min(2, ConfigurationHelper.AppDrive.Length)));
            ShowInTaskbar = true;

            // Centres the first-start panel horizontally at a fixed height of 100, using the size
            // just restored. For example, a window 800 wide and a panel 300 wide give x = 400 -
            // 150 = 250.
            pnlFirstStart.Location = new Point(Size.Width / 2 - pnlFirstStart.Size.Width / 2, 100);
            listSearchedItem.Size = new Size(250, 203);
            lblSyItemType.Text = string.Empty;

            // FormClosing runs before FormClosed, so the geometry is saved before the item lists
            // are reset.
            FormClosed += FormConfiguration_FormClosed;
            FormClosing += FormConfiguration_FormClosing;

            // Sets the detail panels for no entity, because nothing is selected yet.
            PanelManager(null);

            extensionManagerToolStripMenuItem.Text = ExtensionManagerService.GetLabelSwitcher;
            aboutSyMenuToolStripMenuItem.Image = AppIconService.Instance.DriveOff.ToBitmapSafe();
            helpSyMenuToolStripMenuItem.Image = AppIconService.Instance.Help.ToBitmapSafe();
            donationToolStripMenuItem.Image = AppIconService.Instance.Paypal.ToBitmapSafe();
            facebookToolStripMenuItem.Image = AppIconService.Instance.Facebook.ToBitmapSafe();
            linkedInToolStripMenuItem.Image = AppIconService.Instance.LinkedIn.ToBitmapSafe();
            orphanScanToolStripMenuItem.Image = AppIconService.Instance.Unlinked.ToBitmapSafe();
            updateSyMenusToolStripMenuItem.Image = AppIconService.Instance.CheckUpdate.ToBitmapSafe();
            proxySyMenusToolStripMenuItem.Image = AppIconService.Instance.Proxy.ToBitmapSafe();
            extensionManagerToolStripMenuItem.Image = AppIconService.Instance.ExtMan.ToBitmapSafe();
            optionsToolStripMenuItem.Image = AppIconService.Instance.Options.ToBitmapSafe();
            picInfoShortcut.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoGesture.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoAutoexecuteOnStart.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoAutoexecuteOnClose.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoExtensionManager.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoOneInstanceOnly.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoRunAsAdmin.Image = AppIconService.Instance.Uac.ToBitmapSafe();
            picInfoOutputCmd.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picinfoCreateDesktopShortcut.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoEnvironmentVariables.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoSearchableFolder.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoTreeFolder.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoSeparateLauncher.Image = AppIconService.Instance.Information.ToBitmapSafe();
            btnExecuteItem.Image = AppIconService.Instance.Run.ToBitmapSafe();
            btnExecuteElevatedItem.Image = AppIconService.Instance.Uac.ToBitmapSafe();
            btnOpenFolderItem.Image = AppIconService.Instance.ClosedFolderMenu.ToBitmapSafe();
            btnRunAsItem.Image = AppIconService.Instance.RunAs.ToBitmapSafe();
            btnPropertiesItem.Image = AppIconService.Instance.Properties.ToBitmapSafe();
            btnVersion.Image = AppIconService.Instance.Reload.ToBitmapSafe();
            btnDescription.Image = AppIconService.Instance.Reload.ToBitmapSafe();
            btnVisitUrl.Image = AppIconService.Instance.VisitUrl.ToBitmapSafe();

            // The error provider takes an Icon directly, so this one is not converted to a bitmap
            // like the others.
            errorProvider1.Icon = AppIconService.Instance.Error;

            treeViewSyItem.BorderStyle = BorderStyle.None;
            // A context menu is built once with no entity. Its Opening handler runs each time the
            // menu is about to show.
            treeViewSyItem.ContextMenuStrip = new ContextMenuStrip();
            treeViewSyItem.ContextMenuStrip.Items.AddRange(CreateContextItemMenu(null));
            treeViewSyItem.ContextMenuStrip.Opening += ContextMenuStrip_Opening;
            treeViewSyItem.ChangeCurrentEntity += treeViewSyItem_ChangeCurrentEntity;

            listExtensionManager.Font = FontHelper.GetSyMenuNormalFont();

            // The search result list gets an empty image list and a single column as wide as the
            // list itself. It starts hidden.
            listSearchedItem.SmallImageList = new ImageList();
            listSearchedItem.Visible = false;
            listSearchedItem.Columns.Add("item", listSearchedItem.Width);
            listSearchedItem.Font = FontHelper.GetSyMenuNormalFont();
            // The result list and the search box share one LostFocus handler.
            listSearchedItem.LostFocus += searchedItem_LostFocus;

            toolStripTextboxSearch.KeyUp += toolStripTextboxSearch_KeyUp;
            toolStripTextboxSearch.KeyDown += toolStripTextboxSearch_KeyDown;
            toolStripTextboxSearch.SyNextItem += toolStripTextboxSearch_SyNextItem;
            toolStripTextboxSearch.SyPreviousItem += toolStripTextboxSearch_SyPreviousItem;
            toolStripTextboxSearch.SyCursorRight += toolStripTextboxSearch_SyCursorRight;
            toolStripTextboxSearch.SyCursorLeft += toolStripTextboxSearch_SyCursorLeft;
            toolStripTextboxSearch.LostFocus += searchedItem_LostFocus;
            toolStripTextboxSearch.GotFocus += toolStripTextboxSearch_GotFocus;

            // Enter, Leave and KeyDown handlers are attached to the shortcut box.
            txtShortcut.Leave += txtShortcut_Leave;
            txtShortcut.Enter += txtShortcut_Enter;
            txtShortcut.KeyDown += txtShortcut_KeyDown;
            txtDescription.Enter += TxtDescription_Enter;
            txtDescriptionExtended.KeyDown += TxtDescriptionExtended_KeyDown;
            txtDescriptionExtended.LostFocus += TxtDescriptionExtended_LostFocus;
            txtName.Enter += txtName_Enter;
            txtName.Leave += txtName_Leave;
            txtName.KeyUp += txtName_KeyUp;
            treeViewSyItem.DraggingElement += treeViewSyItem_DraggingElement;

            // When the gesture manager is not visible, the gesture tab is removed from the tab
            // control. The gesture panel's handler is still attached below, but its tab is no
            // longer shown.
            if (!ConfigurationHelper.GestureManagerVisible)
            {
                tabAdvanced.TabPages.Remove(tabPageGesture);
            }

            pnlGesturePanel.ChangeGesture += pnlGesturePanel_ChangeGesture;

            InitializeFolderSelector();

            toolTip1.ShowAlways = true;

            // Both UAC toggles start disabled, with the not-enabled image. They share one
            // CheckedChanged handler, so that handler receives either control as sender.
            chkAutoExecuteOnStartUAC.Image = AppIconService.Instance.UacNotEnabled.ToBitmapSafe();
            chkAutoExecuteOnCloseUAC.Image = AppIconService.Instance.UacNotEnabled.ToBitmapSafe();
            chkAutoExecuteOnStartUAC.Enabled = false;
            chkAutoExecuteOnCloseUAC.Enabled = false;
            chkAutoExecuteOnStartUAC.CheckedChanged += chkAutoExecuteUAC_CheckedChanged;
            chkAutoExecuteOnCloseUAC.CheckedChanged += chkAutoExecuteUAC_CheckedChanged;

            // Window style choices: value "0" is shown as "-", "1" as maximized and "2" as
            // minimized.
            cmbWindowStyle.Items.Add(new SyComboBox.TextValueItem("-", "0"));
            cmbWindowStyle.Items.Add(new SyComboBox.TextValueItem(LangHelper.SyMenu_Maximized, "1"));
            cmbWindowStyle.Items.Add(new SyComboBox.TextValueItem(LangHelper.SyMenu_Minimized, "2"));

            // Translation runs last, after every control and list item above has been created.
            Translate();
        }
        #endregion

        #region Events
        /// <summary>
        /// The tree is filled from the stored entity only once the form loads. Selecting the tree
        /// gives it keyboard focus straight away. The footer is drawn with true here, while Resize
        /// passes false.
        /// </summary>
        private void FormConfiguration_Load(object sender, EventArgs e)
        {
            treeViewSyItem.LoadTree(_ItemToShow);
            treeViewSyItem.Select();
            DisplayDiskSpaceAndFooterTipLabel(true);
        }
        /// <summary>
        /// Each resize redraws the footer with false and hides the extended description box.
        /// </summary>
        private void FormConfiguration_Resize(object sender, EventArgs e)
        {
            DisplayDiskSpaceAndFooterTipLabel(false);
            txtDescriptionExtended.Visible = false;
        }
        /// <summary>
        /// Saves the window's current Location and Size under the same key the constructor reads.
        /// </summary>
        private void FormConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConfigurationHelper.SetCurrentGenericFormLocationAndSize("formConfiguration", Location, Size);
        }
        /// <summary>
        /// Runs after the window has closed: it clears the shared item lists and then trims memory.
        /// The empty catch swallows any exception from either step, so closing never raises an
        /// error from here.
        /// </summary>
        private void FormConfiguration_FormClosed(object sender, FormClosedEventArgs e)
        {
             try
            {
                SyItemsService.ResetListItems();
                using (Process proc = Process.GetCurrentProcess())
                {
                    // Assigning MaxWorkingSet its own value makes the process set its working-set
                    // limits again. Windows then trims the pages the process holds.
                    proc.MaxWorkingSet = proc.MaxWorkingSet;
                }
            }
            catch{}
        }
        /// <summary>
        /// Catches keys before the focused control sees them. A Ctrl key on the focused tree goes
        /// to the tree handler first. Ctrl+S from anywhere moves focus to the search box. Every
        /// other key follows the default path.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The tree moves its selection on an arrow key before raising KeyDown, so its Ctrl+arrow
            // keys are handled here first, on the item the user chose.
            if (treeViewSyItem.Focused && (keyData & Keys.Control) == Keys.Control)
            {
                // A new KeyEventArgs is built from keyData so the tree's KeyDown handler can be
                // called directly. If the handler sets Handled, returning true stops the key from
                // reaching the tree. Otherwise the check falls through, so Ctrl+S on the tree
                // still reaches the search branch.
                KeyEventArgs args = new KeyEventArgs(keyData);
                treeViewSyItem_KeyDown(treeViewSyItem, args);
                if (args.Handled) return true;
            }
            // This tests for an exact match, so Ctrl+Shift+S or Ctrl+Alt+S do not match and follow
            // the default path.
            if (keyData == (Keys.Control | Keys.S))
            {
                toolStripTextboxSearch.Focus();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        /// <summary>
        /// Uses a regular checkbox font when the matching global feature is on and an italic one
        /// when it is off, for auto-execute on start, auto-execute on close and the extension
        /// manager.
        /// </summary>
        private void ModifyFontForDisabledElement()
        {
            Font fontEnable = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.CheckBox, EnumFontAttributes.REGULAR);
            Font fontDisable = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.CheckBox, EnumFontAttributes.ITALIC);

            chkAutoExecuteOnStart.Font = ConfigurationHelper.AutoexecOnStartEnabled ? fontEnable : fontDisable;
            chkAutoExecuteOnClose.Font = ConfigurationHelper.AutoexecOnCloseEnabled ? fontEnable : fontDisable;
            chkExtensionManager.Font = ConfigurationHelper.ExtensionManagerEnabled ? fontEnable : fontDisable;

            string addInfoWhenNotEnabled = LangHelper.FormConfiguration_DisabledFeature;

            // An empty string clears the tooltip when the feature is on. Only a checkbox whose
            // feature is off shows the disabled-feature text.
            toolTip1.SetToolTip(chkAutoExecuteOnStart, ConfigurationHelper.AutoexecOnStartEnabled ? string.Empty : addInfoWhenNotEnabled);
            toolTip1.SetToolTip(chkAutoExecuteOnClose, ConfigurationHelper.AutoexecOnCloseEnabled ? string.Empty : addInfoWhenNotEnabled);
            toolTip1.SetToolTip(chkExtensionManager, ConfigurationHelper.ExtensionManagerEnabled ? string.Empty : addInfoWhenNotEnabled);
        }
        #endregion
    }
}
