using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SyMenu.Plugin.PAF.Helper;
using SyMenu.Plugin.PAF.Entities;
using SyMenu.Plugin.PAF.WebServicePAF;

namespace SyMenu.Plugin.PAF
{
    /// <summary>
    /// Une fenêtre qui affiche le processus de téléchargement et d'installation d'un paf.
    /// </summary>
    public partial class formDownloadInstall : Form
    {
        #region --- Accessors ---
        public InstallationStatusEnum InstallationStatusEnumCurrent { get; set; }

        public InstallationStatusEnum InstallationStatusEnumFinal
        {
            get { return _InstallationStatusEnumFinal; }
            set
            {
                // First writer wins: once an outcome is set, later assignments are ignored, so the
                // worker's completion cannot overwrite stopped, error or timeout with finished.
                if (this._InstallationStatusEnumFinal == InstallationStatusEnum.undefined)
                {
                    this._InstallationStatusEnumFinal = value;
                }
            }
        }
        #endregion --- Accessors ---

        #region --- Members ---
        /// <summary>
        /// permet de réaliser le traîtement de téléchargement et d'installation dans un thread séparé.
        /// </summary>
        BackgroundWorker worker = new BackgroundWorker();

        /// <summary>
        /// Le paf à télécharger et installer.
        /// </summary>
        private PafProgramSF _RemoteProgram = null;

        /// <summary>
        /// Le dossier où est installé la précédente version du paf.
        /// </summary>
        private string _PreviousFolder = null;

        /// <summary>
        /// Le dossier ou il faut installer le paf.
        /// </summary>
        private string _DestinationFolder = null;

        /// <summary>
        /// Indique si l'utilisateur peut fermer le formulaire.
        /// </summary>
        private bool _CanClose = false;

        private InstallationStatusEnum _InstallationStatusEnumFinal = InstallationStatusEnum.undefined;
        #endregion --- Members ---

        #region --- Constructors ---
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="formDownloadInstall"/>.
        /// </summary>
        /// <param name="remoteProgram">Le paf à télécharger et installer.</param>
        /// <param name="previousFolder">Le dossier où est installé la précédente version du paf.</param>
        /// <param name="destinationFolder">Le dossier ou il faut installer le paf.</param>
        public formDownloadInstall(PafProgramSF remoteProgram, string previousFolder, string destinationFolder)
        {
            InitializeComponent();
            this._RemoteProgram = remoteProgram;
            this._PreviousFolder = previousFolder;
            this._DestinationFolder = destinationFolder;
            this.lblName.Text = remoteProgram.Name + " " + remoteProgram.Version;
            this.lblPercentage.Text = string.Empty;
            // Stop and Exit share one position and only one is visible at a time; the form cannot
            // be closed until Exit appears.
            this.btnStop.Location = this.btnExit.Location;
            this.btnExit.Visible = this._CanClose = false;
        }
        #endregion --- Constructors ---

        #region --- Overridden Methods ---
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.lblStatus.Text = "Starting...";

            // paramètre du Thread qui va s'occuper du téléchargement et de l'installation.
            this.worker.WorkerReportsProgress = true;
            // Needed for CancelAsync from the Abort button to be accepted; otherwise it throws
            // InvalidOperationException.
            this.worker.WorkerSupportsCancellation = true;
            this.worker.ProgressChanged += (sender, eventArgs) =>
            {
                // ProgressChanged is raised on the UI thread, so WorkTick may touch controls
                // directly.
                this.WorkTick(eventArgs);
            };
            this.worker.DoWork += (sender, eventArgs) =>
            {
                // The worker thread only reports through ReportProgress, and each report's
                // UserState must be an InstallationStatus for WorkTick to read it.
                DownloadInstallHelper.DownloadAndInstall(this._RemoteProgram.DownloadUrlProgram, this._RemoteProgram.Name, this._PreviousFolder, this._DestinationFolder, this.worker);
            };
            this.worker.RunWorkerCompleted += (sender, eventArgs) =>
            {
                // Only takes effect if nothing set an outcome earlier; after an abort, error or
                // timeout the final state stays as it was.
                this.InstallationStatusEnumFinal = InstallationStatusEnum.finished;
                this.WorkEnd(this._DestinationFolder);
            };

            // lance le processus de téléchargment
            this.worker.RunWorkerAsync();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Blocks every close, including the title bar button, until WorkEnd allows it.
            e.Cancel = !this._CanClose;
        }
        #endregion --- Overridden Methods ---

        #region --- Methods ---
        /// <summary>
        /// Gère l'état du traîtement de téléchargement et d'installation.
        /// </summary>
        /// <param name="eventArgs">les arguments envoyés par le Thread qui gère le traîtement de téléchargement et d'installation.</param>
        private void WorkTick(ProgressChangedEventArgs eventArgs)
        {
            // A UserState that is not an InstallationStatus makes this cast yield null and the
            // read throw.
            this.InstallationStatusEnumCurrent = (eventArgs.UserState as InstallationStatus).Status;

            switch (this.InstallationStatusEnumCurrent)
            {
                case InstallationStatusEnum.checkingFileSystem:
                case InstallationStatusEnum.checkedFileSystem:
                    this.lblStatus.Text = "Checking file system...";
                    break;

                case InstallationStatusEnum.connecting:
                    this.lblStatus.Text = "Connecting with SourceForge web site...";
                    break;

                case InstallationStatusEnum.downloading:
                    this.lblStatus.Text = "Downloading from SourceForge web site...";
                    // Reports at zero percent leave the bar and label unchanged, so an early zero
                    // does not reset the display.
                    if (eventArgs.ProgressPercentage > 0)
                    {
                        this.progressBarDownload.Maximum = 100;
                        this.progressBarDownload.Minimum = 0;
                        this.progressBarDownload.Value = eventArgs.ProgressPercentage;
                        this.lblPercentage.Text = (eventArgs.UserState as InstallationStatus).Message;
                    }
                    break;

                case InstallationStatusEnum.unpacking:
                    this.lblStatus.Text = "Unpacking...";
                    break;

                case InstallationStatusEnum.installing:
                    // Abort is disabled once installing starts, so cancellation can only happen
                    // during earlier steps.
                    this.btnStop.Enabled = false;
                    this.lblStatus.Text = "Installing...";
                    break;

                case InstallationStatusEnum.error:
                    // Error and timeout only record the outcome here; the message is shown by
                    // WorkEnd once the worker completes.
                    this.InstallationStatusEnumFinal = InstallationStatusEnum.error;
                    break;

                case InstallationStatusEnum.timeout:
                    this.InstallationStatusEnumFinal = InstallationStatusEnum.timeout;
                    break;
            }
        }

        /// <summary>
        /// Gère la fin de traîtement de téléchargement et d'installation.
        /// </summary>
        /// <param name="finalDestinationFolder">Le dossier où a été installé le paf si tout c'est bien passé.</param>
        private void WorkEnd(string finalDestinationFolder)
        {
            this.pictureAnimation.Visible = false;
            // Statuses not listed leave Exit hidden, and closing stays blocked.
            switch (this.InstallationStatusEnumFinal)
            {
                case InstallationStatusEnum.stopped:
                    this.lblStatus.Text = "Cancelled by user";
                    this.pictureAnimation.Visible = false;
                    this.btnStop.Visible = false;
                    this.btnExit.Visible = true;
                    break;

                case InstallationStatusEnum.finished:
                    this.lblStatus.Text = "Installation completed";
                    // The licence is checked only on success, in the folder the package was
                    // installed into.
                    LicenseHelper.CheckLicense(finalDestinationFolder);
                    this.btnStop.Visible = false;
                    this.btnExit.Visible = true;
                    break;

                case InstallationStatusEnum.error:
                    this.lblStatus.Text = "An error has occurred. Please retry.";
                    this.pictureAnimation.Visible = false;
                    this.btnStop.Visible = false;
                    this.btnExit.Visible = true;
                    break;

                case InstallationStatusEnum.timeout:
                    this.lblStatus.Text = "Timeout in connection. Please retry.";
                    this.pictureAnimation.Visible = false;
                    this.btnStop.Visible = false;
                    this.btnExit.Visible = true;
                    break;
            }

            // Closing is allowed exactly when Exit is shown.
            this._CanClose = this.btnExit.Visible;
        }
        #endregion --- Methods ---

        #region --- Events ---
        /// <summary>
        /// Handles the Click event of the btnExit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the btnStop control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Recorded before cancelling so the stopped outcome wins over the finished value set
            // at completion.
            this.InstallationStatusEnumFinal = InstallationStatusEnum.stopped;
            this.btnStop.Enabled = false;
            // Only requests cancellation; the form waits for RunWorkerCompleted to show the result
            // and re-enable closing.
            this.worker.CancelAsync();
        }
        #endregion --- Events ---
    }
}
