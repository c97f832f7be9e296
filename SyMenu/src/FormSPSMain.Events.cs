using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms.Layout;
using SyMenu.Controls;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;

namespace SyMenu
{
    /// <summary>
    /// FormSPSMain
    /// Main form Portable Software Suite
    /// </summary>
    public partial class FormSPSMain : SyForm
    {
        #region Main events

        /// <summary>
        /// Saving Localisation and size of the SPS form : Restorable
        /// Empty the trash folders if auto trash is checked
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void FormSPSMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves position and size under the "formSPSMain" key so the next opening can restore
            // them.
            ConfigurationHelper.SetCurrentGenericFormLocationAndSize("formSPSMain", this.Location, this.Size);
            // Cleared first, so a batch dialog still finishing during close finds no refresh
            // delegate to call.
            _ForceRefreshDelegate = null;

            if (chkAutoTrash.Checked)
            {
                // Runs on a separate thread that the close does not wait for, so the form can
                // finish closing while trash folders are deleted. This thread touches no controls
                // because the form may already be gone.
                new Thread(() =>
                {
                    // The two built-in suites are emptied first, then every custom suite. Each
                    // trash size is recalculated straight after its own deletion.
                    AutoTrashFolder(SPSInstanceService.SuiteSyMenu.SuiteFullPathTrash);
                    SPSInstanceService.SuiteSyMenu.RecalculateTrashFolderSize();

                    AutoTrashFolder(SPSInstanceService.SuiteNirSoft.SuiteFullPathTrash);
                    SPSInstanceService.SuiteNirSoft.RecalculateTrashFolderSize();

                    List<SPSSuiteBase> customSuites = SPSInstanceService.GetCustomSuites();
                    foreach (SPSSuiteBase spsSuite in customSuites)
                    {
                        AutoTrashFolder(spsSuite.SuiteFullPathTrash);
                        spsSuite.RecalculateTrashFolderSize();
                    }
                }).Start();
            }
        }

        /// <summary>
        /// Auto trash folder if required
        /// </summary>
        /// <param name="trashFolder">directory to delete.</param>
        private void AutoTrashFolder(DirectoryInfo trashFolder)
        {
            // A suite without a trash folder is skipped.
            if (trashFolder != null)
            {
                // The folder is recreated only when the deletion succeeded. After a success the
                // trash folder exists and is empty. After a failure it is left as it was.
                if (FilesFoldersHelper.SafelyDeleteFolder(trashFolder))
                {
                    trashFolder.Create();
                }
            }
        }

        /// <summary>
        /// Redim footer
        /// </summary>
        /// <param name="forceRepaint">If TRUE, forces a repaint when changing.</param>
        private void ResizeFreeSpaceToolbar(bool forceRepaint = false)
        {
            // The footer width is the form width minus 20 pixels. A 900-pixel form gives a
            // 880-pixel margin.
            int margin = this.Width - 20;
            new Helpers.GraphicalObjectHelper().DisplayDiskSpaceAndFooterTipLabel(margin, pnlStatusBar, forceRepaint, true);

            // On read-only media a warning label is added to the status bar after the footer has
            // been drawn.
            if (!this.IsMediaWritable)
            {
                Label lblNotWritable = new Label()
                {
                    Text = LangHelper.FormSPS_UnitNotWritable,
                    TextAlign = ContentAlignment.MiddleLeft
                };

                pnlStatusBar.Controls.Add(lblNotWritable);
            }
        }

        /// <summary>
        /// Launch search / Clear selection on SPS table / Hide details / Press button escape.
        /// During an after update for example, no need to refresh whole grid items.
        ///  GRID / DETAILS / PICTURE
        /// </summary>
        private void ResetForm()
        {
            // The details panel is hidden and pending messages are pumped before drawing is
            // suspended, so the panel disappears before the grid redraw is frozen.
            tableLayoutItemDetails.Visible = false;
            Application.DoEvents();
            this.SuspendDrawing(splitGridAndData);

            dataGridSPSPrograms.Visible = true;
            dataGridSPSPrograms.ClearSelection();
            picProgramDetail.Image = null;

            // _NULL means no item is selected, so the license box stays hidden.
            InitializeButtons(EnumSPSItemStatus._NULL);

            // Focus on the grid, hide it when empty
            dataGridSPSPrograms.Focus();
            // An empty result hides the grid, after it has already taken focus.
            if (dataGridSPSPrograms.Rows.Count == 0)
            {
                dataGridSPSPrograms.Visible = false;
            }

            // Only the text boxes in the details layout are cleared. Other controls keep their
            // content.
            foreach (Control ctrl in tableLayoutItemDetails.Controls)
            {
                // Initialiser les zones du formulaire
                if (ctrl is TextBox)
                {
                    (ctrl as TextBox).Clear();
                }
            }

            this.ResumeDrawing(splitGridAndData);
        }

        /// <summary>
        /// Suspend grid layout for setting images
        /// </summary>
        private void SuspendLayoutGridSPS()
        {
            // Repeated calls do nothing. This pairing with ResumeLayoutGridSPS ensures the
            // handlers are never attached twice.
            if (_GridSPSIsSuspended)
                return;

            _GridSPSIsSuspended = true;
            this.SuspendDrawing(dataGridSPSPrograms);
            // Selection and paint handlers are detached while images are set, so bulk row changes
            // do not fire one event per row.
            dataGridSPSPrograms.SelectionChanged -= new EventHandler(GridSPSPrograms_SelectionChanged);
            dataGridSPSPrograms.CellPainting -= new DataGridViewCellPaintingEventHandler(GridSPSPrograms_CellPainting);
            Application.DoEvents();
        }

        /// <summary>
        /// Resume grid layout after images set
        /// </summary>
        private void ResumeLayoutGridSPS()
        {
            // Resuming without a prior suspend is ignored, which also keeps the handlers from
            // being added a second time.
            if (!_GridSPSIsSuspended)
                return;

            // The handlers are reattached before drawing resumes, so the first repaint already
            // uses the custom cell painting.
            dataGridSPSPrograms.SelectionChanged += new EventHandler(GridSPSPrograms_SelectionChanged);
            dataGridSPSPrograms.CellPainting += new DataGridViewCellPaintingEventHandler(GridSPSPrograms_CellPainting);
            this.ResumeDrawing(dataGridSPSPrograms);
            _GridSPSIsSuspended = false;
		}

		/// <summary>
		/// Suspend search events
		/// </summary>
		private void SuspendLayoutSearch()
		{
			// The flag makes the suspend idempotent, matching ResumeLayoutSearch.
			if (_SearchIsSuspended)
				return;

			_SearchIsSuspended = true;
			searchTools.SuspendEvents();

			Application.DoEvents();
		}

		/// <summary>
		/// Resume search events
		/// </summary>
		private void ResumeLayoutSearch()
		{
			if (!_SearchIsSuspended)
				return;

			searchTools.ResumeEvents();
			_SearchIsSuspended = false;
		}

		/// <summary>
		/// Keyboard shortcut: focus on the search box
		/// </summary>
		/// <param name="msg">The Windows Message to process.</param>
		/// <param name="keyData">One of the values from the <see cref="Keys"/> class.</param>
		/// <returns>
		/// true if the message was processed by the control; otherwise, false.
		/// </returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Ctrl+S is taken by the form before any child control sees it, and moves focus to
                // the search box.
                case (Keys.Control | Keys.S):
                    searchTools.FocusOnSearch();
                    return true;

                default:
                    // All other keys keep the default processing.
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Enable or Disable buttons depending on the current Suite
        /// </summary>
        /// <param name="currentSelectedItem">State of the selected item</param>
        private void InitializeButtons(EnumSPSItemStatus currentSelectedItem)
        {
            this.SuspendDrawing(splitGridAndData);

            // Everything starts disabled, so on read-only media all of these controls stay off.
            btnUpdateDefinitions.Enabled = false;
            btnEmptyTrash.Enabled = false;

            chkAutoTrash.Enabled = false;
            chkLicense.Visible = false;

            if (this.IsMediaWritable)
            {
                btnUpdateDefinitions.Enabled = true;
                btnEmptyTrash.Enabled = true;
                chkAutoTrash.Enabled = true;

                switch (currentSelectedItem)
                {
                    // The license box is shown only for items that can be installed or updated,
                    // meaning Removed or Outdated.
                    case EnumSPSItemStatus.Removed:
                    case EnumSPSItemStatus.Outdated:
                        chkLicense.Visible = true;
                        break;
                }
            }

            this.ResumeDrawing(splitGridAndData);
        }

        /// <summary>
        /// Update Definitions and Reload Suite.
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void BtnUpdateDefinitions_Click(object sender, EventArgs e)
        {
            CheckForSuiteUpdate();
        }

        /// <summary>
        /// Empty the trash folder of the current suite, then refresh the trash size label.
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void BtnEmptyTrash_Click(object sender, EventArgs e)
        {
            // An unknown suite name gives null through the null-conditional operator, and then
            // nothing is deleted.
            DirectoryInfo trashPath = SPSInstanceService.GetSuiteBaseInstanceByName(this._CurrentSuiteName)?.SuiteFullPathTrash;
            if (trashPath != null)
            {
                // The trash folder is recreated only after a successful deletion.
                if (FilesFoldersHelper.SafelyDeleteFolder(trashPath))
                {
                    trashPath.Create();
                }

                // The size label is refreshed even when the deletion failed.
                TrashSizeMessageUpdate(true);
            }
        }

        /// <summary>
        /// Quit and logout token
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void LblLinkLogout_Click(object sender, EventArgs e)
        {
            // The logout runs on its own thread. The form exits at once without waiting for the
            // token call or the clearing of the stored credentials.
            new Thread(() =>
            {
                new LoginService().TryLogoutToken();
                ConfigurationHelper.UserToken = String.Empty;
                ConfigurationHelper.Username = String.Empty;
            }).Start();

            BtnExit_Click(null, null);
        }

        #endregion

        #region SPS Readable file view

        /// <summary>
        /// Open informations of the current package file 
        /// Shows readable update file (.ini.new.xml / .ini.local.xml
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void PicInfoSPS_Click(object sender, EventArgs e)
        {
            if (dataGridSPSPrograms.SelectedRows.Count == 0)
                return;

            // Only the first selected row is used.
            int currentGridRow = dataGridSPSPrograms.SelectedRows[0].Index;
            SPSGridItem currentProgram = GetSPSElementFromDataRow(currentGridRow);

            // The file is written to the temp folder under the normalized program name with a
            // ".sps" extension, so opening the same program again overwrites the earlier file.
            string SPSReaderFile = string.Empty;

            if (currentProgram != null)
            {
                SPSSchema SPSObjectProgram = currentProgram.SPSItem;

                SPSReaderFile = Path.Combine(Path.GetTempPath(), SPSObjectProgram.ProgramNameNormalized + ".sps");

                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SPSSchema));
                    using (TextWriter writer = new StreamWriter(SPSReaderFile))
                    {
                        serializer.Serialize(writer, SPSObjectProgram);
                    }
                }
                catch
                {
                    // If serialization fails, nothing is opened.
                    return;
                }

                try
                {
                    ProcessHelper.ProcessStartCore(SPSReaderFile);
                }
                catch
                {
                    // If cannot start process : => open with
                    try
                    {
                        // When no application can start the file, the Windows "open with" dialog
                        // is offered. Any failure there is ignored.
                        WindowsAPIHelper.ShowOpenWithDialog(SPSReaderFile);
                    }
                    catch { }
                }
            }
        }

        #endregion

        #region Single actions

        /// <summary>
        /// Action Single File Install from package
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void btnAddProgram_Click(object sender, EventArgs e)
        {
            // Each button sends an action, a local-package flag and a dialog title to one shared
            // routine.
            ActionOnSingleFile(EnumSPSItemAction.Install, false, null);
        }

        /// <summary>
        /// Action Single File Update from package
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void btnUpdateProgram_Click(object sender, EventArgs e)
        {
            ActionOnSingleFile(EnumSPSItemAction.Update, false, null);
        }

        /// <summary>
        /// Action Single Force Update from package
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void btnForceUpdateProgram_Click(object sender, EventArgs e)
        {
            ActionOnSingleFile(EnumSPSItemAction.ForceUpdate, false, null);
        }

        /// <summary>
        /// Action Single Remove Program from package
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void btnRemoveProgram_Click(object sender, EventArgs e)
        {
            ActionOnSingleFile(EnumSPSItemAction.UnInstall, false, null);
        }

        /// <summary>
        /// Action Single File Offline from package
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void btnUpdateFromFile_Click(object sender, EventArgs e)
        {
            ActionOnSingleFile(EnumSPSItemAction.Update, true, LangHelper.FormSPS_UpdateProgramOffline);
        }

        /// <summary>
        /// Action Single File Skip Update
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void btnSkipUpdate_Click(object sender, EventArgs e)
        {
            ActionOnSingleFile(EnumSPSItemAction.Skip, false, LangHelper.FormSPS_UpdateProgramSkipVersion);
        }

        /// <summary>
        /// Action Single Install From Offline Package
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void btnAddFromFile_Click(object sender, EventArgs e)
        {
            ActionOnSingleFile(EnumSPSItemAction.Install, true, LangHelper.FormSPS_AddProgramOffline);
        }

        /// <summary>
        /// Action Multiple Files
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void btnMultiProgram_Click(object sender, EventArgs e)
        {
            ActionOnMultipleFiles();
        }

        /// <summary>
        /// Install / Update a file
        /// </summary>
        /// <param name="action">Action Type</param>
        /// <param name="fromLocalPackage">From local package</param>
        /// <param name="description">File selection dialog description</param>
        private void ActionOnSingleFile(EnumSPSItemAction action, bool fromLocalPackage, string description)
        {
            if (dataGridSPSPrograms.SelectedRows.Count == 0)
                return;

            // Only the first selected row is acted on.
            int currentGridRow = dataGridSPSPrograms.SelectedRows[0].Index;
            string programToInstallLocalPath = null;

            // Force offline mode: select file
            if (fromLocalPackage)
            {
                var helper = new Helpers.GraphicalObjectHelper();
                List<Tuple<string, string>> extensiontList = new List<Tuple<string, string>>();
                // Local packages are filtered to zip, rar, 7z and exe files, with an all-files
                // fallback.
                extensiontList.Add(new Tuple<string, string>(LangHelper.FormSPS_ProgramPackageFile, "*.zip;*.rar;*.7z;*.exe"));
                extensiontList.Add(new Tuple<string, string>(LangHelper.FormSPS_SPSAllFiles, "*.*"));

                programToInstallLocalPath = helper.OpenFileDialogAPI(null, null, extensiontList, description + " - " + LangHelper.FormSPS_GetOfflinePackage, this.Handle);

                // A cancelled dialog or a path that no longer exists stops the action before
                // anything changes.
                if (String.IsNullOrEmpty(programToInstallLocalPath) || !File.Exists(programToInstallLocalPath))
                    return;
            }

            // Skip downloads nothing. It writes a version marker in the program's root folder and
            // then updates the grid as a single, non-batch result.
            if (action == EnumSPSItemAction.Skip)
            {
                SPSGridItem spsProgram = GetSPSElementFromDataRow(currentGridRow);

                SPSSuiteUtilitiesHelper.CreateMarkerVersionOnFileSystem(spsProgram.SyItemRootFolder.FullName, spsProgram.SPSItem.Version, false);

                callbackProgramSuccessfullyProcessed(spsProgram, spsProgram.SyItem, false);
            }
            else
            {
                // Every other action goes through the same pipeline as batches, with a one-item
                // list.
                ProcessProgramItems(new List<SPSGridItem>() { GetSPSElementFromDataRow(currentGridRow) }, action, programToInstallLocalPath);
            }
        }

        #endregion

        #region Multi actions

        /// <summary>
        /// User can select a set of ActionPlanned (add / Delete / Update available)
        /// If empty, just RETURN
        /// </summary>
        private void ActionOnMultipleFiles()
        {
            // Multi selection restrict certainActions
            List<SPSGridItem> multipleSelectedItems = new List<SPSGridItem>();

            // Fill the programs list from ActionPlan
            foreach (ListViewItem programToAdd in listViewSPSActionPlan.Items)
            {
                // Each action-plan entry carries its grid item in Tag.
                multipleSelectedItems.Add(programToAdd.Tag as SPSGridItem);
            }

            // Process selection
            if (multipleSelectedItems.Count > 0)
            {
                // Batches pass None as the action, so each item is handled by its own state.
                ProcessProgramItems(multipleSelectedItems, EnumSPSItemAction.None, null);
            }
        }

        /// <summary>
        /// Action on a single or multi selection
        /// </summary>
        /// <param name="gridItemList">List of Programs to add</param>
        /// <param name="action">Action Type</param>
        /// <param name="packageFullPath">Offline package path if required</param>
        private void ProcessProgramItems(List<SPSGridItem> gridItemList, EnumSPSItemAction action, string packageFullPath)
        {
            // An empty list returns before any dialog is shown.
            if (gridItemList.Count == 0)
                return;

            // More than one item means batch mode. The flag is captured by the callback so each
            // success is reported with the same mode.
            bool isInBatch = gridItemList.Count > 1;
            FormSPSDownloadInstallBatch.CallbakSuccessDelegate callback = (SPSGridItem remoteProgram, SyProgramCmd syProgram) =>
            {
                callbackProgramSuccessfullyProcessed(remoteProgram, syProgram, isInBatch);
            };

            try
            {
                // DL & add or Uninstall
                List<SPSGridItem> cmdlistUninstall = new List<SPSGridItem>();
                List<SPSGridItem> cmdlistInstall = new List<SPSGridItem>();

                foreach (SPSGridItem item in gridItemList)
                {
                    // Items that failed earlier are reset to Available so they can be retried.
                    if (item.SPSItemState == EnumSPSItemStatus.ActionPlanned_Error)
                    {
                        item.SPSItemState = EnumSPSItemStatus.Available;
                    }

                    // A forced update on an up-to-date item is turned into an ordinary update by
                    // marking the item Outdated. The action variable itself becomes Update for
                    // every item that follows in this loop.
                    if (item.SPSItemState == EnumSPSItemStatus.Available && action == EnumSPSItemAction.ForceUpdate)
                    {
                        item.SPSItemState = EnumSPSItemStatus.Outdated;
                        action = EnumSPSItemAction.Update;
                    }

                    // Available items, or any item when the action is UnInstall, count as removals
                    // and need confirmation.
                    if (item.SPSItemState == EnumSPSItemStatus.Available || action == EnumSPSItemAction.UnInstall)
                    {
                        cmdlistUninstall.Add(item);
                    }

                    // Removed items count as new installs for the root menu limit check.
                    if (item.SPSItemState == EnumSPSItemStatus.Removed)
                    {
                        cmdlistInstall.Add(item);
                    }
                }

                // Confirm the removal
                if (cmdlistUninstall.Count > 0)
                {
                    string msgunin = string.Empty;

                    // A single removal names the program in the confirmation message.
                    if (cmdlistUninstall.Count == 1)
                    {
                        msgunin = string.Format(LangHelper.FormSPS_UninstallConfirm, cmdlistUninstall[0].Name);
                    }

                    // Between 2 and 10 removals, every name is listed.
                    if (cmdlistUninstall.Count > 1 && cmdlistUninstall.Count <= 10)
                    {
                        msgunin = LangHelper.FormSPS_UninstallBatchConfirm;
                        foreach (SPSGridItem app in cmdlistUninstall)
                        {
                            msgunin += _Newline + "- " + app.Name;
                        }
                    }

                    // Above 10 removals, only the first 5 names are listed, followed by a closing
                    // line. For 12 items, 5 names are shown.
                    if (cmdlistUninstall.Count > 1 && cmdlistUninstall.Count > 10)
                    {
                        msgunin = LangHelper.FormSPS_UninstallBatchConfirm;
                        for (int i = 0; i < 5; i++)
                        {
                            msgunin += _Newline + "- " + cmdlistUninstall[i].Name;
                        }
                        msgunin += _Newline + LangHelper.FormSPS_UninstallBatchConfirmEnd;
                    }

                    // Answering No aborts everything, including the installs in the same batch.
                    if (MessageBox.Show(msgunin, LangHelper.FormSPS_RemoveProgram, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }

                if (cmdlistInstall.Count > 0)
                {
                    // The limit applies only when programs go to the menu root, not into a folder.
                    if (!ConfigurationHelper.SPSInstallInFolder)
                    {
                        // The current root count is added to the pending installs. For example, 48
                        // existing items plus 5 installs gives 53, which asks for confirmation if
                        // the configured maximum is 50.
                        int newTotalElements = SyRootService.Instance.ListItems.Count() + cmdlistInstall.Count;
                        if (newTotalElements > ConfigurationHelper.ContextualMenuRootItemsMaxNumber)
                        {
                            // Contrôle du nombre d'éléments dans le menu principal pour les items à la racine
                            if (MessageBox.Show(LangHelper.FormSPS_InstallBatchConfirm, LangHelper.FormSPS_AddProgram, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                }

                // The dialog is modal and is disposed as soon as it closes. The package path and
                // the action reach it only for a single item.
                using (FormSPSDownloadInstallBatch dl = new FormSPSDownloadInstallBatch())
                {
                    if (isInBatch)
                    {
                        dl.LoadBatch(this._CurrentSuiteName, gridItemList, callback);
                    }
                    else
                    {
                        dl.LoadSingle(this._CurrentSuiteName, gridItemList[0], packageFullPath, action, callback);
                    }

                    dl.ShowDialog(this);
                }

                // Force Grid refresh after new install/uninstall
                if (_ForceRefreshDelegate != null)
                {
                    _ForceRefreshDelegate.Invoke();
                }

                // The trash size is refreshed because uninstalling can move files into the trash.
                TrashSizeMessageUpdate(true);
            }
            catch { }
        }

		#endregion

		#region Remote suites

		/// <summary>
		/// Toggle descriptions hashtags on import
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnAddHashtag_Click(object sender, EventArgs e)
		{
			// The setting is toggled, and the icon then mirrors the new value.
			ConfigurationHelper.SPSAddHashtagsToDescription = !ConfigurationHelper.SPSAddHashtagsToDescription;
			btnAddHashtag.Image = ConfigurationHelper.SPSAddHashtagsToDescription ? AppIconService.Instance.Hashtag.ToBitmapSafe() : AppIconService.Instance.HashtagDisabled.ToBitmapSafe();
		}

        /// <summary>
        /// Show/hide controls on remote suite tab according they are visibled or not.
        /// </summary>
        /// <param name="controlsVisible"></param>
        private void RemoteSuiteTabControlsVisibility(bool controlsVisible)
        {
            // Forcer la cohésion entre les controles visibles/cachés
            foreach (Control ctrl in tableLayoutRemoteSuite.Controls)
            {
                // Cases à cocher
                if (ctrl.Tag is bool && (bool)ctrl.Tag)
                {
                    // Controls whose Tag is true stay visible in every state.
                    continue;
                }

                ctrl.Visible = controlsVisible;
            }

        }

        /// <summary>
        /// Add a new suite on placeholder
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void BtnRemoteSuiteAdd_Click(object sender, EventArgs e)
        {
            // Result controls stay hidden until the suite info has been fetched successfully.
            RemoteSuiteTabControlsVisibility(false);
            errorProvider1.SetError(txtRemoteSuiteUrl, string.Empty);
            bool control = true;

            if (!RegexHelper.CheckProtocolUrlString(txtRemoteSuiteUrl.Text) && !txtRemoteSuiteUrl.Text.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
            {
                errorProvider1.SetError(txtRemoteSuiteUrl, LangHelper.FormConfiguration_msg_ErrorInvalidUrl);
                control = false;
            }

            // Stops here when the address check failed, before any request is made.
            if (!control)
            {
                return;
            }

            try
            {
                WebAPIHelper.RemoteSuiteInfo suiteInfo = WebAPIHelper.GetRemoteSuiteInfo(txtRemoteSuiteUrl.Text);
                if (suiteInfo != null)
                {
                    // A null result leaves the controls hidden and shows no error.
                    RemoteSuiteTabControlsVisibility(true);

                    lblRemoteSuiteDescriptionJson.Text = suiteInfo.description;
                    lblRemoteSuiteNameJson.Text = suiteInfo.name;
                    // The fetched info is stored on the save button's Tag for the save step.
                    btnRemoteSuiteSave.Tag = suiteInfo;
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as the exception message next to the address box.
                errorProvider1.SetError(txtRemoteSuiteUrl, ex.Message);
            }
        }

        #endregion

        #region Install mode & Context

        /// <summary>
        /// Install mode management (Suite / Root)
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
		private void RdbInstall_CheckedChanged(object sender, EventArgs e)
		{
			// All four icons are reset to their disabled images first, then only the checked radio
			// gets its active image. The two suite radios never receive an active image here.
			rdbInstallInRoot.Image = rdbInstallInFolder.Image = AppIconService.Instance.InstallInDisabled.ToBitmapSafe();
			rdbInstallInSuite.Image = rdbInstallInSuiteAndFolder.Image = AppIconService.Instance.InstallInSuiteDisabled.ToBitmapSafe();

			if (rdbInstallInRoot.Checked)
			{
				rdbInstallInRoot.Image = AppIconService.Instance.InstallInRoot.ToBitmapSafe();
				// Only these two radios change the install-in-folder setting.
				ConfigurationHelper.SPSInstallInFolder = false;
			}

			if (rdbInstallInFolder.Checked)
			{
				rdbInstallInFolder.Image = AppIconService.Instance.InstallInFolder.ToBitmapSafe();
				ConfigurationHelper.SPSInstallInFolder = true;
			}
		}

        /// <summary>
        /// COntext dynamic right click event for hide columns
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void contextHideColumnClick(object sender, EventArgs e)
        {
            // The column index travels as the menu item's Tag string. Columns are redrawn only
            // when the index was newly added.
            var index = (sender as ToolStripItem)?.Tag?.ToString();
            if (dataGridHiddenColumnList.SPSColumnAddStringIndex(index))
            {
                DataGridColumnVisibility();
            }
        }

        /// <summary>
        /// Reset on Context dynamic right click event for hide columns
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void contextHideColumnReset(object sender, EventArgs e)
        {
            dataGridHiddenColumnList.SPSColumnRemoveAllIndex();
            DataGridColumnVisibility();
        }

        /// <summary>
        /// Save Hidden columns configuration and exit.
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            // The hidden columns are saved before Close, which then runs FormClosing.
            ConfigurationHelper.SPSDataGridHiddenColumns = dataGridHiddenColumnList.SPSColumnGetTheCommaSeparatedString();
            Close();
        }

        #endregion

        #region Tab and grid events

        /// <summary>
        /// Selected suite changed : reload the grid for the new suite
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void TabControlSuites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The action plan and its panel are cleared, because planned items belong to the
            // previous suite.
            listViewSPSActionPlan.Items.Clear();
            splitSPSGrids.Panel2Collapsed = true;

            this.SuspendDrawing(tabControlSuites);
            // The handler is detached while switching, so changes made here cannot re-enter it. It
            // is attached again at the end.
            tabControlSuites.SelectedIndexChanged -= new EventHandler(TabControlSuites_SelectedIndexChanged);
            tabControlSuites.Enabled = false;
            lblNoProgramAvailableSyMenu.Visible = false;

            TabPage currentTab = tabControlSuites.SelectedTab;
            // Each tab's Tag holds the suite name and must not be null.
            _CurrentSuiteName = currentTab.Tag.ToString();

            SPSSuiteBase newSuite = SPSInstanceService.GetSuiteBaseInstanceByName(this._CurrentSuiteName);
            // An unknown suite leaves the grid and the shared split container where they were.
            if (newSuite == null)
            {
                _CurrentSuiteIsNative = false;
                lblDefinitionDate.Visible = false;
            }
            else
            {
                _CurrentSuiteIsNative = newSuite.IsNative;

                dataGridSPSPrograms.Rows.Clear();
                // The single split container is moved into the newly selected tab.
                currentTab.Controls.Add(splitSPSGrids);

                // Lance la recherche puis rafraichit la grille
                searchTools.LaunchSearch();

                if (IsMediaWritable)
                {
                    btnUpdateDefinitions.Enabled = true;
                }
            }

            // The tab control is re-enabled and the handler reattached on both branches.
            tabControlSuites.Enabled = true;
            tabControlSuites.SelectedIndexChanged += new EventHandler(TabControlSuites_SelectedIndexChanged);
            this.ResumeDrawing(tabControlSuites);
            tabControlSuites.Focus();
        }

        /// <summary>
        /// Custom Suite Deletion
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void TabControlSuites_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Only a right-click on a tab header is handled, and the loop stops at the
                    // first tab that contains the click.
                    for (int i = 0; i < tabControlSuites.TabCount; i++)
                    {
                        if (tabControlSuites.GetTabRect(i).Contains(e.Location))
                        {
                            string suiteName = tabControlSuites.TabPages[i].Text;

                            // Sysinternals Suite Removal confirm
                            if (suiteName == "Sysinternals Suite")
                            {
                                if (MessageBox.Show(string.Format(LangHelper.FormSPS_SPSDeleteSuiteConfirm, suiteName), LangHelper.FormTaskBar_Action_Delete, MessageBoxButtons.OKCancel) == DialogResult.OK)
                                {
                                    List<SPSSuiteBase> customSuites = SPSInstanceService.GetCustomSuites();
                                    foreach (SPSSuiteBase spsSuite in customSuites)
                                    {
                                        if (spsSuite.Name.ToLower() == "sysinternalssuite")
                                        {
                                            // The whole suite folder is deleted recursively.
                                            spsSuite.SuiteFullPathRoot.Delete(true);
                                            // The strike-out index is dropped before the page is
                                            // removed, then the first tab is selected.
                                            tabControlSuites.TabPageIndexStrikeout.RemoveAll(currEl => currEl == i);
                                            tabControlSuites.TabPages.RemoveAt(i);
                                            tabControlSuites.SelectTab(0);
                                            tabControlSuites.Invalidate();
                                        }
                                    }
                                }
                            }

                            // Break out since we've found the tab
                            break;
                        }
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Disable datagrid painting hightlight (Removing blue paint for actions planned)
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void GridSPSPrograms_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // The focus rectangle is never painted on any row.
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// Force selection -> Focus
        /// </summary>
        /// <param name="sender">Default sender parameter.</param>
        /// <param name="e">Default event parameter.</param>
        private void DataGridSPSPrograms_GotFocus(object sender, EventArgs e)
        {
            // When the grid gains focus with no row selected, the row of the current cell becomes
            // selected, so the actions have a target.
            if (dataGridSPSPrograms.SelectedRows.Count == 0)
            {
                DataGridViewCell focusedCell = dataGridSPSPrograms.CurrentCell;
                if (focusedCell != null)
                {
                    // The current cell is moved to the first column of that row.
                    dataGridSPSPrograms.CurrentCell = dataGridSPSPrograms.Rows[focusedCell.RowIndex].Cells[0];
                    dataGridSPSPrograms.Rows[focusedCell.RowIndex].Selected = true;
                }
            }
        }
        #endregion
    }
}
