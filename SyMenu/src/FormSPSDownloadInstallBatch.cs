/*
 * Runs a planned set of SPS installs, updates and removals in order and shows the progress of
 * each. The caller first calls LoadBatch or LoadSingle, and each planned item gets a Job with its
 * own list view row. Showing the form starts a background thread that walks the jobs, routing
 * every control change and every callback through Invoke. A failing job is logged and reported in
 * its row, and the batch goes on with the next one. _IsRunning blocks closing until the worker has
 * finished and enabled Exit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SyMenu.Controls;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;

namespace SyMenu
{
    /// <summary>
    /// Runs the installs, updates and removals of SPS programs planned in FormSPSMain, one after the
    /// other on a worker thread once the dialog is shown, and lists the result of each. Every
    /// program done is reported to the caller on the UI thread; Exit is enabled at the end.
    /// </summary>
    public class FormSPSDownloadInstallBatch : SyFormBanner
    {
        /// <summary>
        /// Called on the UI thread after each job that succeeds; syProgram is null for a removal.
        /// </summary>
        public delegate void CallbakSuccessDelegate(SPSGridItem remoteProgram, SyProgramCmd syProgram);

        /// <summary>
        /// One program to process and what to do with it.
        /// </summary>
        private class Job
        {
            public SPSGridItem Item;
            public EnumSPSItemAction Action;
            public string PackageFullPath;
            /// <summary>
            /// Row whose second column shows the current step or the final result of this job.
            /// </summary>
            public ListViewItem Row;
        }

        /// <summary>
        /// Must be filled before the form is shown: the worker enumerates it, and adding a job
        /// during that loop would make the foreach throw.
        /// </summary>
        private readonly List<Job> _Jobs = new List<Job>();
        /// <summary>
        /// Set by each Load call, so the last call decides the suite used for every job.
        /// </summary>
        private SPSSuiteBase _Suite;
        private CallbakSuccessDelegate _Callback;
        private bool _IsRunning;

        private Label lblStatus;
        private ProgressBar progressBar;
        private SyListView listViewResult;
        private SyMaterialButton btnExit;

        public FormSPSDownloadInstallBatch()
        {
            InitializeComponent();
            Translate();
        }

        /// <summary>
        /// Plans every item with the action its state calls for: available ones are installed,
        /// updatable ones updated, installed ones removed.
        /// </summary>
        public void LoadBatch(string suiteName, List<SPSGridItem> items, CallbakSuccessDelegate callback)
        {
            // An empty list plans no jobs; the worker then finishes at once and only enables Exit.
            _Suite = SPSInstanceService.GetSuiteBaseInstanceByName(suiteName);
            _Callback = callback;
            foreach (SPSGridItem item in items)
            {
                AddJob(item, ActionForState(item), null);
            }
        }

        /// <summary>
        /// Every state other than available or updatable becomes a removal; for example, an
        /// installed item is planned for uninstall.
        /// </summary>
        private static EnumSPSItemAction ActionForState(SPSGridItem item)
        {
            switch (item.SPSItemState)
            {
                case EnumSPSItemStatus.ItemAvailable:
                    return EnumSPSItemAction.Install;
                case EnumSPSItemStatus.ItemUpdatable:
                    return EnumSPSItemAction.Update;
                default:
                    return EnumSPSItemAction.Uninstall;
            }
        }

        /// <summary>
        /// Plans one item; with packageFullPath the package is that local file instead of the
        /// download. With no action (None), the item's state chooses it as in LoadBatch.
        /// </summary>
        public void LoadSingle(string suiteName, SPSGridItem item, string packageFullPath, EnumSPSItemAction action, CallbakSuccessDelegate callback)
        {
            _Suite = SPSInstanceService.GetSuiteBaseInstanceByName(suiteName);
            _Callback = callback;
            // Passing None lets the item's state choose the action, exactly as LoadBatch does.
            AddJob(item, action == EnumSPSItemAction.None ? ActionForState(item) : action, packageFullPath);
        }

        private void AddJob(SPSGridItem item, EnumSPSItemAction action, string packageFullPath)
        {
            // The row is created at planning time with the waiting text, so the whole plan is
            // visible before work starts.
            ListViewItem row = listViewResult.Items.Add(item.Name);
            row.SubItems.Add(LangHelper.FormSPS_SPSInstallWait);
            _Jobs.Add(new Job { Item = item, Action = action, PackageFullPath = packageFullPath, Row = row });
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _IsRunning = true;
            // Max keeps Maximum at least 1 when there are no jobs; with 3 jobs the bar reaches 3
            // after the third step of one per job.
            progressBar.Maximum = Math.Max(_Jobs.Count, 1);
            // Starting here means the window handle exists for the Invoke calls, and a background
            // thread does not keep the process alive once the app exits.
            new Thread(ProcessJobs) { IsBackground = true }.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A running batch can't be left: the program being processed would stay half done.
            if (_IsRunning)
            {
                // Exit also starts disabled, so the worker's final Invoke is the only way out of a
                // running batch.
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Worker thread: every control change goes through Invoke.
        /// </summary>
        private void ProcessJobs()
        {
            foreach (Job job in _Jobs)
            {
                string result;
                try
                {
                    // Stays null for a removal, and that null is what the callback receives.
                    SyProgramCmd syProgram = null;
                    if (job.Action == EnumSPSItemAction.Uninstall)
                    {
                        ShowStep(job, LangHelper.FormSPS_SPSInstallCheckFS);
                        _Suite.RemoveProgram(job.Item);
                        result = LangHelper.FormSPS_SPSDeleteCompleted;
                    }
                    else
                    {
                        syProgram = InstallProgram(job);
                        result = job.Action == EnumSPSItemAction.Install ? LangHelper.FormSPS_SPSInstallCompleted : LangHelper.FormSPS_SPSUpdateCompleted;
                    }
                    // Reached only when the step succeeded; an exception thrown by the callback
                    // comes back through Invoke and is reported like a failure of this job.
                    Invoke(new Action(() => _Callback?.Invoke(job.Item, syProgram)));
                }
                catch (Exception ex)
                {
                    FileLogHelper.WriteError("Error in FormSPSDownloadInstallBatch for " + job.Item.Name, ex);
                    // The row shows the program's error text followed by the exception message.
                    result = string.Format(LangHelper.FormSPS_ErrorOccurredForProgram, job.Item.Name) + ": " + ex.Message;
                }
                ShowStep(job, result);
                // Min keeps the value from passing Maximum.
                Invoke(new Action(() => progressBar.Value = Math.Min(progressBar.Value + 1, progressBar.Maximum)));
            }

            // Clearing _IsRunning on the UI thread, together with enabling Exit, makes the form
            // closable again.
            Invoke(new Action(() =>
            {
                _IsRunning = false;
                lblStatus.Text = LangHelper.FormSPS_SPSEndBatch;
                btnExit.Enabled = true;
                btnExit.Focus();
            }));
        }

        /// <summary>
        /// Downloads the package named by the definition (unless a local one was given), then
        /// installs it into the suite.
        /// </summary>
        private SyProgramCmd InstallProgram(Job job)
        {
            string package = job.PackageFullPath;
            string download = null;
            // A package given by the caller skips the download entirely.
            if (string.IsNullOrEmpty(package))
            {
                ShowStep(job, LangHelper.FormSPS_SPSInstallConnectWebSite);
                string url = job.Item.SPSItem.DownloadUrl;
                // The extension comes from the URL path, so a query string is ignored:
                // ".../app.7z?v=2" gives ".7z", and a path with no extension falls back to ".zip".
                string extension = Path.GetExtension(new Uri(url).AbsolutePath);
                // Downloaded to the temp folder under the program's normalized name, so a later
                // job for the same name reuses that file name.
                download = Path.Combine(ConfigFolderHelper.TempFolder, job.Item.SPSItem.ProgramNameNormalized + (string.IsNullOrEmpty(extension) ? ".zip" : extension));
                ShowStep(job, LangHelper.FormSPS_SPSInstallDownloadFromWebSite);
                WebAPIHelper.DownloadFile(url, download);
                package = download;
            }

            try
            {
                ShowStep(job, LangHelper.FormSPS_SPSInstallUnpack);
                return _Suite.InstallProgramFromPackage(job.Item, package);
            }
            finally
            {
                if (download != null)
                {
                    File.Delete(download);
                }
            }
        }

        private void ShowStep(Job job, string step)
        {
            Invoke(new Action(() =>
            {
                // Index 1 exists because AddJob adds the status subitem to every row.
                job.Row.SubItems[1].Text = step;
                // Columns are refitted to the new text on every step.
                listViewResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        public override void Translate()
        {
            base.Translate();
            Text = LangHelper.FormSPS;
            lblStatus.Text = LangHelper.FormSPS_SPSStartBatch;
            btnExit.Text = LangHelper.FormGeneric_Exit;
        }

        /// <summary>
        /// Exit starts disabled and is enabled only by the worker when it finishes.
        /// </summary>
        private void InitializeComponent()
        {
            lblStatus = new Label();
            progressBar = new ProgressBar();
            listViewResult = new SyListView();
            btnExit = new SyMaterialButton();
            SuspendLayout();
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = false;
            lblStatus.Location = new Point(12, 50);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(476, 20);
            lblStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // progressBar
            // 
            progressBar.Location = new Point(12, 75);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(476, 15);
            progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // listViewResult
            // 
            listViewResult.Location = new Point(12, 98);
            listViewResult.Name = "listViewResult";
            listViewResult.Size = new Size(476, 220);
            listViewResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listViewResult.View = View.Details;
            listViewResult.HeaderStyle = ColumnHeaderStyle.None;
            listViewResult.FullRowSelect = true;
            listViewResult.Columns.Add("Program");
            listViewResult.Columns.Add("Result");
            // 
            // btnExit
            // 
            btnExit.AllUpperCase = false;
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExit.Depth = 0;
            btnExit.Enabled = false;
            btnExit.Icon = null;
            btnExit.Location = new Point(388, 326);
            btnExit.MouseState = MaterialSkin.MouseState.HOVER;
            btnExit.Name = "btnExit";
            btnExit.Primary = false;
            btnExit.Size = new Size(100, 25);
            btnExit.TabIndex = 0;
            btnExit.Text = "E&xit";
            btnExit.Click += btnExit_Click;
            // 
            // FormSPSDownloadInstallBatch
            // 
            ClientSize = new Size(500, 360);
            Controls.Add(lblStatus);
            Controls.Add(progressBar);
            Controls.Add(listViewResult);
            Controls.Add(btnExit);
            MinimumSize = new Size(400, 300);
            Name = "FormSPSDownloadInstallBatch";
            Text = "SyMenu - Manage SPS Apps";
            ResumeLayout(false);
        }
    }
}
