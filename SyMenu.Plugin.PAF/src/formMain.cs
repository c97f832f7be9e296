/*
 * Runs the main window that lists the PAF programs installed in SyMenu and, after an online fetch,
 * those that can be installed or updated. Each grid row keeps its state in cell tags: column 0
 * holds a CurrentItem status, column 1 the installed SyItemPaf and column 2 the remote
 * PafProgramSF. The constructor fills rows from the installed list, and btnCheckUpdate_Click
 * merges the remote list into those rows. ManageAction installs, updates or removes the selected
 * row through formDownloadInstall and SyMenuEntityHelper, then moves the result to the top.
 * ResetForm runs after each change to clear the selection, disable the action buttons and show the
 * empty-state panel when no rows remain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using SyMenu.Plugin.PAF.Entities;
using SyMenu.Plugin.PAF.Helper;
using SyMenu.Plugin.PAF.WebServicePAF;
using SyMenu.Plugin.Resources.V01.Entities;
using SyMenu.Plugin.Resources.V01.Helpers;

namespace SyMenu.Plugin.PAF
{
    public partial class formMain : Form
    {
        #region Enum
        /// <summary>
        /// Per-row state kept in the Tag of cell 0, which decides which action buttons SetButton
        /// enables. Uninstallable marks an installed program, Installable a remote-only one and
        /// Updatable an installed one whose remote version differs; None only drives the buttons
        /// and is never stored on a row.
        /// </summary>
        enum CurrentItem
        {
            None,
            Uninstallable,
            Installable,
            Updatable
        };
        #endregion Enum

        #region Constructor
        /// <summary>
        /// The {0} placeholder takes the full path of the PAF folder that could not be initialized.
        /// </summary>
        readonly string messageReadOnlyUnitError = "I can't write in '{0}' folder." + Environment.NewLine + "Is the SyMenu drive read only? Have you got the permission to write in it?";
        /// <summary>
        /// The {0} placeholder in this message and in the next one takes the program's display
        /// name.
        /// </summary>
        readonly string messageUninstallConfirm = "Are you sure you want to remove '{0}' from SyMenu?";
        readonly string messageUninstallError = "Is '{0}' running? I can't uninstall it.";

        /// <summary>
        /// Shown when the remote list comes back null or empty, so an empty online catalogue shows
        /// the same message as a network failure.
        /// </summary>
        readonly string messageNetworkError = "Are you online? Are you behind a firewall? Are your network behind a proxy?" + Environment.NewLine + "I get no program from SourceForge";

        public formMain()
        {
            InitializeComponent();

            // Resets the helper's installed-program list before it is read further down in the
            // constructor.
            PAFProgramsInstalledHelper.ResetInstalledProgramList();
            lblError.Text = String.Empty;

            // The font is set after InitializeComponent, so it replaces the designer font with the
            // system message-box face at 9 points.
            this.Font = new Font(SystemFonts.MessageBoxFont.Name, 9);

            this.Text = "SyMenu PAF program suite";
            // The panel sits behind the grid and gets the grid's bounds, so it only shows through
            // when ResetForm hides an empty grid.
            pnlNoProgramAvailable.SendToBack();
            pnlNoProgramAvailable.Location = gridPafPrograms.Location;
            pnlNoProgramAvailable.Size = gridPafPrograms.Size;
            this.toolStripLabelVersion.Text = "v1.2";

            this.InitDataGridView();

            // If the folder cannot be written, the grid gets no rows and ResetForm
            // later hides it behind the panel.
            if (PAFFolderHelper.InitializePafFolder() == false)
            {
                lblError.Text = String.Format(messageReadOnlyUnitError, PAFFolderHelper.PafFolder.FullName);
                return;
            }

            // Each installed program becomes one row, and its status and SyItemPaf tags are set
            // right after Rows.Add. GetStatusFromDataRow unboxes the tag, so a row left without a
            // status would throw when it is read.
            List<SyItemPaf> list  = PAFProgramsInstalledHelper.InstalledProgramList;

            foreach (SyItemPaf item in list)
            {
                int newRow = gridPafPrograms.Rows.Add(item.ItemIcon, item.Name, item.Version, String.Empty);
                SetStatusToDataRow(newRow, CurrentItem.Uninstallable);
                SetSyItemToDataRow(newRow, item);
            }
        }
        #endregion Constructor

        #region Form LifeCycle
        private void ManagePrograms_Load(object sender, EventArgs e)
        {
            this.ResetForm();            
        }

        /// <summary>
        /// Clears the selection and disables every action button, because no row is selected after
        /// this call. The grid is made visible first and hidden again only when it has zero rows,
        /// which lets the panel behind it show.
        /// </summary>
        private void ResetForm()
        {
            gridPafPrograms.ClearSelection();
            gridPafPrograms.Visible = true;
            SetButton(CurrentItem.None);
            gridPafPrograms.Focus();

            if (gridPafPrograms.Rows.Count == 0)
            {
                gridPafPrograms.Visible = false;
            }

        }
        #endregion Form LifeCycle

        #region DataGridView Methods
        /// <summary>
        /// The tag getters and setters tie each column index to one kind of object: 0 status, 1
        /// installed item, 2 remote program. They rely on the column order set up in
        /// InitDataGridView.
        /// </summary>
        private CurrentItem GetStatusFromDataRow(int index)
        {
            return (CurrentItem)gridPafPrograms.Rows[index].Cells[0].Tag;
        }

        private void SetStatusToDataRow(int index, CurrentItem currentItem)
        {
            gridPafPrograms.Rows[index].Cells[0].Tag = currentItem;
        }

        private SyItemPaf GetSyItemFromDataRow(int index)
        {
            return (SyItemPaf)gridPafPrograms.Rows[index].Cells[1].Tag;
        }

        private void SetSyItemToDataRow(int index, SyItemPaf currentItem)
        {
            gridPafPrograms.Rows[index].Cells[1].Tag = currentItem;
        }

        private PafProgramSF GetPafProgramSFFromDataRow(int index)
        {
            return (PafProgramSF)gridPafPrograms.Rows[index].Cells[2].Tag;
        }

        private void SetPafProgramSFToDataRow(int index, PafProgramSF currentItem)
        {
            gridPafPrograms.Rows[index].Cells[2].Tag = currentItem;
        }

        /// <summary>
        /// Column order is fixed here because the rest of the form reaches cells by index: 0 icon,
        /// 1 name, 2 version, 3 availability text.
        /// </summary>
        private void InitDataGridView()
        {
            DataGridViewColumn imageColumn = new DataGridViewImageColumn
            {
                DataPropertyName = "ItemIcon",
                Resizable = DataGridViewTriState.False,
                Width = 30
            };
            
            DataGridViewColumn nameColumn = new DataGridViewTextBoxColumn()
            {
                HeaderText = "Name",
                DataPropertyName = "Name",
                Width = 400
            };

            DataGridViewColumn versionColumn = new DataGridViewTextBoxColumn()
            {
                HeaderText = "Version",
                DataPropertyName = "Version"
            };
            
            versionColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            versionColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Stays hidden until btnCheckUpdate_Click has merged a remote list, then shows
            // "Updated", "Version … available" or "Download available".
            DataGridViewColumn availableVersionColumn = new DataGridViewTextBoxColumn()
            {
                HeaderText = "Available programs",
                Resizable = DataGridViewTriState.False,
                Width = 250,
                Visible = false
            };

            availableVersionColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;            

            gridPafPrograms.Columns.AddRange(new DataGridViewColumn[] { imageColumn, nameColumn, versionColumn, availableVersionColumn });

            // Mono's grid cannot paint Icon values (InvalidCastException), so icons are shown as
            // bitmaps.
            gridPafPrograms.CellFormatting += (sender, e) =>
            {
                if (e.Value is Icon icon)
                {
                    e.Value = icon.ToBitmap();
                    e.FormattingApplied = true;
                }
            };
        }
        #endregion DataGridView Methods

        #region Event Handler
        /// <summary>
        /// All three buttons are disabled first and the switch re-enables only those that fit the
        /// state. Updatable enables both Update and Uninstall, because such a row is still
        /// installed.
        /// </summary>
        private void SetButton(CurrentItem currentSelectedItem)
        {
            btnUpdate.Enabled = false;
            btnInstall.Enabled = false;
            btnUninstall.Enabled = false;

            switch (currentSelectedItem)
            {

                case CurrentItem.Uninstallable:
                    btnUninstall.Enabled = true;
                    break;
                case CurrentItem.Updatable:
                    btnUpdate.Enabled = true;
                    btnUninstall.Enabled = true;
                    break;
                case CurrentItem.Installable:
                    btnInstall.Enabled = true;
                    break;
                case CurrentItem.None:
                default:
                    break;
            }
        }
        /// <summary>
        /// Reads CurrentCell rather than the event arguments, which is why other methods can call
        /// it with null sender and args.
        /// </summary>
        private void gridPafPrograms_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = gridPafPrograms.CurrentCell;

            if (cell == null)
            {
                SetButton(CurrentItem.None);
                return;
            }

            CurrentItem currentSelectedItem = GetStatusFromDataRow(cell.RowIndex);                       
            SetButton(currentSelectedItem);

        }
        private void btnCheckUpdate_Click(object sender, EventArgs e)
        {
            lblError.Text = String.Empty;

            // The installed list is read before the network call, so rows are matched against the
            // local state as it was when the button was pressed.
            List<SyItemPaf> installedPrograms = PAFProgramsInstalledHelper.InstalledProgramList;
            List<PafProgramSF> availablePrograms = PAFProgramsRemoteHelper.GetUpdatedProgramList();

            if (availablePrograms == null || availablePrograms.Count == 0)
            {
                lblError.Text = messageNetworkError;                
                return;
            }

            // Earlier remote-only rows are dropped so a repeated fetch does not duplicate them.
            // The loop runs backwards because each RemoveAt shifts the indices of the rows after
            // it.
            for (int i = gridPafPrograms.Rows.Count - 1; i >= 0; i--)
            {
                if (GetStatusFromDataRow(i) == CurrentItem.Installable)
                    gridPafPrograms.Rows.RemoveAt(i);
            }

            foreach (PafProgramSF remoteAsset in availablePrograms)
            {
                // Remote names are compared without spaces and in lower case against the installed
                // OriginalName, also lower-cased. For example, "Foo Bar" becomes "foobar" and
                // matches an OriginalName of "FooBar".
                string originalName = remoteAsset.Name.Replace(" ", "").ToLower();
                bool isAlreadyInDataGrid = false;

                SyItemPaf installedAsset = installedPrograms.Find(delegate(SyItemPaf currItem) { return (currItem.OriginalName.ToLower() == originalName); });

                if (installedAsset != null)
                {
                    foreach (DataGridViewRow row in gridPafPrograms.Rows)
                    {
                        // The grid row is found by its displayed name text, not by its tag, so the
                        // installed item's Name must equal the text in cell 1.
                        if (row.Cells[1].Value.ToString() == installedAsset.Name)
                        {
                            // Versions are compared as plain strings: any difference, including an
                            // older remote version, marks the row Updatable and stores the remote
                            // program for ManageAction. When the strings match, the row keeps its
                            // Uninstallable status.
                            if (installedAsset.Version == remoteAsset.Version)
                            {
                                row.Cells[3].Value = "Updated";
                            }
                            else
                            {
                                // For example, version "2.0" with Size "12 MB" gives "Version 2.0
                                // available - 12 MB". With an empty Size it gives just "Version
                                // 2.0 available".
                                string versionMessage = String.Format("Version {0} available", remoteAsset.Version) +
                                                        (String.IsNullOrEmpty(remoteAsset.Size) ? String.Empty : " - " + remoteAsset.Size);
                                
                                row.Cells[3].Value = versionMessage;
                                SetStatusToDataRow(row.Index, CurrentItem.Updatable);
                                SetPafProgramSFToDataRow(row.Index, remoteAsset);
                                
                            }

                            //Update local information in the grid
                            isAlreadyInDataGrid = true;
                            break;
                        }
                    }

                    if (isAlreadyInDataGrid)
                    {
                        continue;
                    }
                }

                // Reached when no installed program matches, or when a match exists but no grid
                // row shows its name; either way the program gets a new Installable row.
                string availableVersionMessage = "Download available" +
                                                 (String.IsNullOrEmpty(remoteAsset.Size) ? String.Empty : " - " + remoteAsset.Size);

                int newRow = gridPafPrograms.Rows.Add(Icons.Download, remoteAsset.Name, remoteAsset.Version, availableVersionMessage);
                SetStatusToDataRow(newRow, CurrentItem.Installable);

                SetPafProgramSFToDataRow(newRow, remoteAsset);
            }

            gridPafPrograms.Columns[3].Visible = true;
            this.ResetForm();
        }

        private void btnInstall_Click(object sender, EventArgs e)
        {
            this.ManageAction(SyItemActionEnum.Add);
        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {            
            this.ManageAction(SyItemActionEnum.Update);
        }
        /// <summary>
        /// Works only on the first selected row. An empty selection throws on SelectedRows[0] and
        /// lands in the outer catch, which shows the generic error.
        /// </summary>
        private void ManageAction(SyItemActionEnum action)
        {
            try
            {
                int rowIndex = gridPafPrograms.SelectedRows[0].Index;

                PafProgramSF pafProgram = GetPafProgramSFFromDataRow(rowIndex);
                SyItemPaf syItemPaf = null;
                string downloadfolder = null;

                switch (action)
                {
                    case SyItemActionEnum.Delete:
                        syItemPaf = GetSyItemFromDataRow(rowIndex);
                        // The folder to delete is the directory that holds the program's
                        // executable, and the whole tree is removed recursively.
                        downloadfolder = (new FileInfo(syItemPaf.FullPath)).Directory.FullName;
                        if (MessageBox.Show(String.Format(messageUninstallConfirm, syItemPaf.Name), "Uninstall program", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            try
                            {
                                //First delete on the file system. If it goes wrong, the software is not removed from the list
                                if (Directory.Exists(downloadfolder))
                                    Directory.Delete(downloadfolder, true);

                                //Remove from SyMenu
                                SyMenuEntityHelper.ManageSyProgramItem(action, syItemPaf);

                                // The row, the installed list and the buttons are refreshed only
                                // after both the file-system delete and the SyMenu removal have
                                // succeeded. A failure in either one shows the "is it running"
                                // message instead.
                                gridPafPrograms.Rows.RemoveAt(rowIndex);
                                //reset the list of installed program
                                PAFProgramsInstalledHelper.ResetInstalledProgramList();
                                this.ResetForm();

                            }
                            catch
                            {
                                MessageBox.Show(String.Format(messageUninstallError, syItemPaf.Name), "Error");
                            }
                        }

                        return;

                    case SyItemActionEnum.Add:
                        syItemPaf = SyItemPaf.HydrateSyItemPafWithRemotePaf(pafProgram);
                        break;

                    case SyItemActionEnum.Update:
                        syItemPaf = GetSyItemFromDataRow(rowIndex);
                        // For an update the current executable's directory is passed as the
                        // download folder; for an install it stays null.
                        downloadfolder = (new FileInfo(syItemPaf.FullPath)).Directory.FullName;
                        break;

                    default:
                        break;
                }

                // Uses the remote version when the row has a remote program, otherwise the current
                // version. The Delete case returns earlier and never reaches this line.
                syItemPaf.FutureVersion = pafProgram != null ? pafProgram.Version : syItemPaf.Version;

                using (formDownloadInstall diag = new formDownloadInstall(pafProgram, downloadfolder, syItemPaf.GetDestinationFolder()))
                {
                    diag.ShowDialog();
                    if (diag.InstallationStatusEnumFinal == InstallationStatusEnum.finished)
                    {
                        // The executable path is taken from the destination folder after
                        // installation and set on the item before it is registered with SyMenu.
                        // The item is then rebuilt from whatever SyMenu returns.
                        FileInfo file = FileSystemHelper.GetRootExecutable(new DirectoryInfo(syItemPaf.GetDestinationFolder()));
                        syItemPaf.FullPath = file.FullName;

                        switch (action)
                        {
                            case SyItemActionEnum.Update:

                                syItemPaf.Version = syItemPaf.FutureVersion;
                                syItemPaf = SyItemPaf.HydrateSyItemPafWithSyItem(SyMenuEntityHelper.ManageSyProgramItem(action, syItemPaf));                                

                                break;

                            case SyItemActionEnum.Add:

                                syItemPaf = SyItemPaf.HydrateSyItemPafWithSyItem(SyMenuEntityHelper.ManageSyProgramItem(action, syItemPaf));                                

                                break;

                            default:
                                break;
                        }

                        // The row object is taken out and inserted again at index 0 with fresh
                        // values. Its tags are then rewritten: it becomes Uninstallable and its
                        // remote program is cleared, so it no longer counts as installable or
                        // updatable.
                        DataGridViewRow newRow = gridPafPrograms.Rows[rowIndex];
                        gridPafPrograms.Rows.RemoveAt(rowIndex);

                        newRow.SetValues(syItemPaf.ItemIcon, syItemPaf.Name, syItemPaf.Version, String.Empty);

                        gridPafPrograms.Rows.Insert(0, newRow);
                        SetSyItemToDataRow(0, syItemPaf);
                        SetStatusToDataRow(0, CurrentItem.Uninstallable);
                        SetPafProgramSFToDataRow(0, null);
                        // ResetForm clears the selection, so row 0 is re-selected and scrolled
                        // into view afterwards. The final SetButton(None) then leaves every action
                        // button disabled.
                        this.ResetForm();
                        gridPafPrograms.Rows[0].Selected = true;
                        gridPafPrograms.FirstDisplayedScrollingRowIndex = 0;
                        gridPafPrograms_CellClick(null, null);
                        SetButton(CurrentItem.None);                                                
                    }
                }
            }
            catch
            {
                this.lblError.Text = "An error has occurred";
            }
        }

        /// <summary>
        /// Goes through the rows that have a remote program attached and opens one download dialog
        /// per program, one after another; rows with no remote program are skipped.
        /// </summary>
        private void btnMassive_Click(object sender, EventArgs e)
        {
            for (int rowIndex = 0; rowIndex < gridPafPrograms.Rows.Count; rowIndex++)
            {

                PafProgramSF pafProgram = GetPafProgramSFFromDataRow(rowIndex);
                if (pafProgram == null)
                    continue;
                SyItemPaf syItemPaf = SyItemPaf.HydrateSyItemPafWithRemotePaf(pafProgram);

                using (formDownloadInstall diag = new formDownloadInstall(pafProgram, null, Path.Combine(@"D:\Misc\Temp\MassivePAF\", pafProgram.Name)))
                {
                    diag.ShowDialog();
                }

            }
        }


        private void btnUninstall_Click(object sender, EventArgs e)
        {
            this.ManageAction(SyItemActionEnum.Delete);
        }

        /// <summary>
        /// Follows the same path as a successful install in ManageAction: it finds the root
        /// executable, registers the item with SyMenu, and inserts it at the top as Uninstallable
        /// with no remote program.
        /// </summary>
        private void btnInstallFromFile_Click(object sender, EventArgs e)
        {
            using (formFileSystemInstall diag = new formFileSystemInstall())
            {

                diag.ShowDialog();
                if (diag.InstallationStatusEnumFinal == InstallationStatusEnum.finished)
                {
                    SyItemPaf syItemPaf = diag.SyItemInstalled;
                    FileInfo file = FileSystemHelper.GetRootExecutable(new DirectoryInfo(syItemPaf.GetDestinationFolder()));
                    syItemPaf.FullPath = file.FullName;

                    syItemPaf = SyItemPaf.HydrateSyItemPafWithSyItem(SyMenuEntityHelper.ManageSyProgramItem(SyItemActionEnum.Add, syItemPaf));                    

                    gridPafPrograms.Rows.Insert(0, new Object[] { syItemPaf.ItemIcon, syItemPaf.Name, syItemPaf.Version, String.Empty });
                    SetSyItemToDataRow(0, syItemPaf);
                    SetStatusToDataRow(0, CurrentItem.Uninstallable);
                    SetPafProgramSFToDataRow(0, null);
                    this.ResetForm();
                    gridPafPrograms.Rows[0].Selected = true;
                    gridPafPrograms.FirstDisplayedScrollingRowIndex = 0;
                    gridPafPrograms_CellClick(null, null);
                }
            }
        }
        #endregion Event Handler

        #region Inet
        /// <summary>
        /// These handlers pass a fixed address to Process.Start, which opens it with the system's
        /// default handler.
        /// </summary>
        private void lnkSourceForge_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://sourceforge.net/");
        }

        private void linkPortableApps_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://portableapps.com/");
        }

        private void linkReportIssue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.launcher-support.example/ContactMail.aspx?LANG=en");
        }
        #endregion Inet
    }
}
