/*
 * Handles the follow-up work in the SPS form after a program is installed or updated: it saves the
 * item list, rebuilds that program's grid row and keeps the trash button and tooltip current. It
 * also refreshes suite definitions off the UI thread, checks for a newer SyMenu version and
 * applies localized texts. A definitions refresh starts in CheckForSuiteUpdate, which locks
 * controls and suspends the grid layout. A background thread then calls back through BeginInvoke,
 * either to CheckForSuiteUpdateAsyncEnd or to ShowMessageErrorFromCheckForSuite. The shared state
 * is _CurrentSuiteName, _CurrentSuiteIsNative and _SyMenuNewVersionChecked.
 */
using System;
using System.Windows.Forms;
using SyMenu.Controls;

namespace SyMenu
{
    public partial class FormSPSMain : SyForm
    {
        /// <summary>
        /// Called once a program has been processed. It saves and resets the item list, swaps the
        /// new program data into gridItem and rebuilds that program's row in place. It then chooses
        /// which row to select: outside a batch, the rebuilt row, but only when
        /// AddGridItemToDataGrid returns true; inside a batch, the row that was selected before.
        /// </summary>
        private void callbackProgramSuccessfullyProcessed(Libraries.Entities.SPSGridItem gridItem, Libraries.Entities.SyProgramCmd syProgram, bool isInBatch)
        {
            try
            {
                // SerializeXml runs before ResetListItems, so the list is written out before it is
                // reset.
                Libraries.Services.SyItemsService.SerializeXml();
                Libraries.Services.SyItemsService.ResetListItems();
                Application.DoEvents();
                gridItem.ReplaceSyItem(syProgram);

                SuspendLayoutGridSPS();
                // The selected index is read before the list view and grid are changed, so a batch
                // can return the selection to the same position.
                int fromRow = -1;
                if (dataGridSPSPrograms.SelectedRows.Count > 0)
                    fromRow = dataGridSPSPrograms.SelectedRows[0].Index;
                AddRemoveSPSElementToListView(gridItem, false);

                int fromIndex = -1;
                // Rows are matched case-insensitively on the full-name column, and the first match
                // wins. With no match, fromIndex stays -1 and no row is rebuilt.
                foreach (DataGridViewRow dr in dataGridSPSPrograms.Rows)
                {
                    if (string.Compare(dr.Cells[DataGridViewColumnsOrder.ProgramFullName].Value.ToString(), gridItem.Name, true) == 0)
                    {
                        fromIndex = dr.Index;
                        break;
                    }
                }

                if (fromIndex > -1)
                {
                    // Removing the row and inserting it again at the same index keeps its
                    // position. For example, a row at 5 is rebuilt at 5.
                    dataGridSPSPrograms.Rows.RemoveAt(fromIndex);
                    bool refresh = AddGridItemToDataGrid(gridItem, fromIndex, false);
                    if (!isInBatch && refresh)
                        dataGridSPSPrograms.CurrentCell = dataGridSPSPrograms.Rows[fromIndex].Cells[0]; // Cause grid selected line changed event
                    if (isInBatch && fromRow > -1)
                        dataGridSPSPrograms.CurrentCell = dataGridSPSPrograms.Rows[fromRow].Cells[0]; // Cause grid selected line changed event
                }

                ResumeLayoutGridSPS();

                if (!isInBatch)
                {
                    // Outside a batch, the selection handler is run directly, so the detail panel
                    // refreshes even if the selection did not move.
                    GridSPSPrograms_SelectionChanged(null, null);
                }

                ResizeFreeSpaceToolbar(true);
            }
            catch (Exception ex)
            {
                Libraries.Helpers.FileLogHelper.WriteError("Error in FormSPSMain.SaveSyItemAndRefreshGrid", ex);
            }
        }
        /// <summary>
        /// Shows the empty-trash button and the auto-trash checkbox only when the formatted trash
        /// size exists and does not start with "0". For example, "12 MB" shows them with the
        /// tooltip suffix " (12 MB)", while "0 KB" hides them. An unknown suite gives a null size,
        /// which also hides them.
        /// </summary>
        private void TrashSizeMessageUpdate(bool resetSize)
        {
            Libraries.Entities.SPSSuiteBase suiteBase = Libraries.Services.SPSInstanceService.GetSuiteBaseInstanceByName(this._CurrentSuiteName);
            // Only resetSize forces the folder size to be measured again; otherwise the cached
            // formatted value is used.
            if (resetSize)
                suiteBase?.RecalculateTrashFolderSize();
            string size = suiteBase?.FolderTrashSizeFormatted;
            if (size != null && !size.StartsWith("0"))
            {
                btnEmptyTrash.Visible = true;
                btnEmptyTrash.Tooltip = Libraries.Helpers.LangHelper.FormSPS_lblLinkEmptyTrashTooltip + string.Format(System.Globalization.CultureInfo.InvariantCulture, " ({0})", size);
                chkAutoTrash.Visible = true;
            }
            else
            {
                btnEmptyTrash.Visible = false;
                chkAutoTrash.Visible = false;
            }
            ResizeFreeSpaceToolbar(resetSize);
        }

        #region SPS SUITE
        /// <summary>
        /// Takes one of three paths. Read-only media does nothing. A non-native suite is only
        /// reloaded through the tab handler. A native suite locks the UI and refreshes its
        /// definitions on a background thread.
        /// </summary>
        private void CheckForSuiteUpdate()
        {
            if (!this.IsMediaWritable)
            { }
            else if (!_CurrentSuiteIsNative)
                TabControlSuites_SelectedIndexChanged(null, null);
            else
            {
                btnUpdateDefinitions.Enabled = false;
                picAppOnlineWorking.Visible = true;

                lblDefinitionDate.Visible = false;
                tabControlSuites.Enabled = false;
                SuspendLayoutGridSPS();

                // The flag is set only after an online check succeeds, so a failed check is tried
                // again on the next refresh.
                if (!_SyMenuNewVersionChecked)
                {
                    System.Threading.Thread versionCheckThread = new System.Threading.Thread(CheckNewVersion);
                    versionCheckThread.IsBackground = true;
                    versionCheckThread.Start();
                }

                var backgroundWorker = new System.ComponentModel.BackgroundWorker();
                var thread = new System.Threading.Thread(() => CheckForSuiteUpdateAsyncStart(backgroundWorker));
                thread.IsBackground = true;
                thread.Start();
            }
        }
        /// <summary>
        /// Runs on the UI thread after a successful refresh and turns back on the controls that
        /// CheckForSuiteUpdate turned off. A non-native suite has its cache cleared before the tab
        /// handler reloads the grid.
        /// </summary>
        private void CheckForSuiteUpdateAsyncEnd()
        {
            btnUpdateDefinitions.Enabled = true;
            picAppOnlineWorking.Visible = false;
            lblDefinitionDate.Visible = true;

            if (_CurrentSuiteIsNative)
            { }
            else
            {
                Libraries.Services.SPSInstanceService.GetSuiteBaseInstanceByName(this._CurrentSuiteName).ClearCache();
            }
            TabControlSuites_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Runs on a background thread, so it reaches the form only through BeginInvoke. Only a
        /// native suite has its definitions forced to update. On an exception, the error message is
        /// posted and the method returns, so the completion callback never runs. Any failure of
        /// BeginInvoke itself is swallowed.
        /// </summary>
        private void CheckForSuiteUpdateAsyncStart(System.ComponentModel.BackgroundWorker worker)
        {
            try
            {
                if (this._CurrentSuiteIsNative)
                {
                    Libraries.Services.SPSInstanceService.GetSuiteNativeInstanceByName(this._CurrentSuiteName).ForceUpdateDefinitions();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    BeginInvoke(new Libraries.Entities.AppDelegate.MessageFromSecondaryThread(ShowMessageErrorFromCheckForSuite), new object[] { ex.Message });
                }
                catch
                {
                }
                return;
            }
            try
            {
                BeginInvoke(new Libraries.Entities.AppDelegate.CallbackFromSecondaryThread(CheckForSuiteUpdateAsyncEnd));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs on the UI thread instead of the completion callback. It enables the tab control
        /// again and resumes the grid layout that CheckForSuiteUpdate suspended. DoEvents lets the
        /// form repaint before the modal error box opens. An empty message restores the controls
        /// without showing a dialog.
        /// </summary>
        private void ShowMessageErrorFromCheckForSuite(string messageError)
        {
            btnUpdateDefinitions.Enabled = true;
            picAppOnlineWorking.Visible = false;

            lblDefinitionDate.Visible = true;
            tabControlSuites.Enabled = true;
            ResumeLayoutGridSPS();
            Application.DoEvents();

            if (!string.IsNullOrEmpty(messageError))
            {
                MessageBox.Show(messageError, Libraries.Helpers.LangHelper.SyMenu_GenericErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region CHECK NEW VERSION
        /// <summary>
        /// Runs on its own background thread, and every exception is swallowed. The updater dialog
        /// is posted to the UI thread only when the online check succeeded and the running version
        /// is not the latest.
        /// </summary>
        private void CheckNewVersion()
        {
            try
            {
                Libraries.Entities.Entities.VersionChecker versionCheck = Libraries.Helpers.VersionCheckerHelper.CheckRunningVersion();
                if (versionCheck.IsOnlineCheckSucceded)
                {
                    _SyMenuNewVersionChecked = true;
                    if (!versionCheck.IsVersionUpdated)
                        BeginInvoke(new Libraries.Entities.AppDelegate.MessageFromSecondaryThread2(ShowMessageUpdateVersionAvailable), new object[] { versionCheck.AvailableVersionOnWeb, versionCheck.RunningVersion });
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows the updater modally; the using block disposes the form once it closes.
        /// </summary>
        private void ShowMessageUpdateVersionAvailable(string availableVersion, string currentVersion)
        {
            using (FormUpdater form = new FormUpdater(availableVersion, currentVersion))
            {
                form.ShowDialog();
            }
        }
        #endregion


        /// <summary>
        /// Applies the current language's texts to labels, tooltips and buttons, so calling it
        /// again after a language change refreshes them.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            Text = Libraries.Helpers.LangHelper.FormSPS;

            lblNoProgramAvailableSyMenu.Text = Libraries.Helpers.LangHelper.FormSPS_NoProgramAvailable;
            btnExit.Text = Libraries.Helpers.LangHelper.FormGeneric_Exit;
            btnMultiProgram.Text = Libraries.Helpers.LangHelper.FormSPS_btnMultiProgram;
            lblWaitLoading.Text = Libraries.Helpers.LangHelper.FormSPS_SPSGridLoading;
            lblWaitLoading.Font = Libraries.Helpers.FontHelper.GetSyMenuCustomFont(Libraries.Entities.EnumFontGraphicalObjects.LabelNormalContent, Libraries.Entities.EnumFontAttributes.Bold);

            toolTip1.SetToolTip(btnUpdateDefinitions, Libraries.Helpers.LangHelper.FormSPS_lblLinkGetAppsOnline);
            toolTip1.SetToolTip(rdbInstallInRoot, Libraries.Helpers.LangHelper.FormSPS_rdbInstallInRoot);
            toolTip1.SetToolTip(rdbInstallInFolder, Libraries.Helpers.LangHelper.FormSPS_rdbInstallInFolder);
            toolTip1.SetToolTip(rdbInstallInSuite, Libraries.Helpers.LangHelper.FormSPS_rdbInstallInSuite);
            toolTip1.SetToolTip(rdbInstallInSuiteAndFolder, Libraries.Helpers.LangHelper.FormSPS_rdbInstallInSuiteAndFolder);
            toolTip1.SetToolTip(btnAddHashtag, Libraries.Helpers.LangHelper.FormSPS_chkHashtagsFromCategoryTooltip);
            toolTip1.SetToolTip(lblVirusTotalDetection, Libraries.Helpers.LangHelper.FormSPS_VirusTotalHederTooltip);
            toolTip1.SetToolTip(btnSingleAdd, Libraries.Helpers.LangHelper.FormSPS_AddProgramOnline);
            toolTip1.SetToolTip(btnSingleUpdate, Libraries.Helpers.LangHelper.FormSPS_UpdateProgramOnline);
            toolTip1.SetToolTip(btnSingleRemove, Libraries.Helpers.LangHelper.FormSPS_btnRemoveProgram);
            toolTip1.SetToolTip(chkAutoTrash, Libraries.Helpers.LangHelper.FormSPS_chkAutoTrashTooltip);

            lblRemoteSuiteTitle.Text = Libraries.Helpers.LangHelper.FormSPS_SPSRemoteSuiteTitle;
            lblRemoteSuiteName.Text = Libraries.Helpers.LangHelper.FormSPS_SPSRemoteSuiteName;
            lblRemoteSuiteDescription.Text = Libraries.Helpers.LangHelper.SyMenu_Description;
            lblRemoteSuiteUrl.Text = Libraries.Helpers.LangHelper.FormSPS_SPSRemoteSuiteUrl;

            lblPublisher.Text = Libraries.Helpers.LangHelper.FormSPS_lblPublisher;
            lblSPSPublisher.Text = Libraries.Helpers.LangHelper.FormSPS_lblLinkReportBroken;
            lblLinkPublisher.Text = Libraries.Helpers.LangHelper.FormSPS_lblPublisher;
            lblLinkSPSPublisher.Text = Libraries.Helpers.LangHelper.FormSPS_lblLinkReportBroken;
            lblLinkVirusTotalReport.Text = Libraries.Helpers.LangHelper.FormSPS_lblLinkVirusTotal;

            // The logout label also shows the configured user name after the localized word.
            lblLinkLogout.Text = Libraries.Helpers.LangHelper.SyMenu_Logout + " " + SyMenu.Libraries.Helpers.ConfigurationHelper.Username;
            chkLicense.Text = Libraries.Helpers.LangHelper.FormSPS_chkLicense;
            // Passing false rebuilds the trash tooltip in the current language without measuring
            // the folder size again.
            TrashSizeMessageUpdate(false);
            string message = Libraries.Helpers.LangHelper.FormSPSDefinitionsLastCheck;
            // When automatic definition updates are off, a second line saying so is added to the
            // definition-date tooltip.
            if (!Libraries.Helpers.ConfigurationHelper.SPSDefinitionsAutoUpdate)
                message += this._Newline + Libraries.Helpers.LangHelper.FormSPSDefinitionsAutoCheckDisabled;
            toolTip1.SetToolTip(lblDefinitionDate, message);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
