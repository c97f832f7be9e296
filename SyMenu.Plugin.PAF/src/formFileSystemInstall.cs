/*
 * Dialog that installs a PAF package chosen from disk. Browse fills the path and proposes a name
 * and version taken from the file name. Install checks the three fields and builds a SyItemPaf
 * from name and version. It has DownloadInstallHelper.InstallFromFile extract the package into
 * that item's destination folder, then tests the folder with FileSystemHelper.GetRootExecutable.
 * On success it runs LicenseHelper.CheckLicense, stores the item in SyItemInstalled, sets finished
 * and closes with OK. The caller reads both properties once the dialog has closed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SyMenu.Plugin.PAF.Helper;
using SyMenu.Plugin.PAF.Entities;

namespace SyMenu.Plugin.PAF
{
    /// <summary>
    /// Installs a PAF package from a local file into the PAF folder.
    /// </summary>
    public partial class formFileSystemInstall : Form
    {
        #region --- Accessors ---
        /// <summary>
        /// finished only once the package is installed with a single executable in its root;
        /// otherwise undefined or error.
        /// </summary>
        public InstallationStatusEnum InstallationStatusEnumFinal { get; private set; }

        public SyItemPaf SyItemInstalled { get; private set; }
        #endregion --- Accessors ---

        #region --- Constructors ---
        public formFileSystemInstall()
        {
            InitializeComponent();
            this.lblStatus.Text = string.Empty;
            this.InstallationStatusEnumFinal = InstallationStatusEnum.undefined;
        }
        #endregion --- Constructors ---

        #region --- Events ---
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            this.txtFile.Text = this.openFileDialog.FileName;

            // PortableApps.com packages are named "<name>_<version>.paf.exe", e.g.
            // "FooBarPortable_2.1.paf.exe"; the fields stay editable.
            string fileName = Path.GetFileName(this.openFileDialog.FileName);
            // ".paf.exe" is 8 characters and is cut off whole so ".paf" does not stay in the name;
            // any other file loses only its last extension, so "Foo_1.0.zip" becomes "Foo_1.0".
            string baseName = fileName.EndsWith(".paf.exe", StringComparison.InvariantCultureIgnoreCase) ? fileName.Substring(0, fileName.Length - 8) : Path.GetFileNameWithoutExtension(fileName);
            // The last underscore splits name from version: "Foo_Bar_2.1" gives "Foo_Bar" and
            // "2.1". With no underscore, or one at position 0, the whole base becomes the name and
            // the version is empty.
            int underscore = baseName.LastIndexOf('_');

            this.txtName.Text = underscore > 0 ? baseName.Substring(0, underscore) : baseName;
            this.txtVersion.Text = underscore > 0 ? baseName.Substring(underscore + 1) : string.Empty;
        }

        private void btnInstall_Click(object sender, EventArgs e)
        {
            // Name and version are trimmed here and again below, so fields holding only blanks
            // fail this check.
            if (!File.Exists(this.txtFile.Text) || this.txtName.Text.Trim().Length == 0 || this.txtVersion.Text.Trim().Length == 0)
            {
                this.lblStatus.Text = "Choose a package file and give its name and version.";
                return;
            }

            SyItemPaf syItemPaf = SyItemPaf.HydrateSyItemPafWithFileSystem(this.txtName.Text.Trim(), this.txtVersion.Text.Trim());
            string destinationFolder = syItemPaf.GetDestinationFolder();

            this.lblStatus.Text = "Installing...";
            this.Cursor = Cursors.WaitCursor;
            // Refresh paints the status text and wait cursor before InstallFromFile runs on the UI
            // thread.
            this.Refresh();

            DownloadInstallHelper.InstallFromFile(this.txtFile.Text, syItemPaf.OriginalName + ".paf.folder", destinationFolder);

            this.Cursor = Cursors.Default;

            try
            {
                // formMain registers the root executable, so an install without exactly one is a
                // failure.
                FileSystemHelper.GetRootExecutable(new DirectoryInfo(destinationFolder));
            }
            catch
            {
                // DialogResult is not set, so the dialog stays open and the user can correct the
                // fields and try again.
                this.InstallationStatusEnumFinal = InstallationStatusEnum.error;
                this.lblStatus.Text = "An error has occurred: no single program found in the package.";
                return;
            }

            LicenseHelper.CheckLicense(destinationFolder);

            this.SyItemInstalled = syItemPaf;
            this.InstallationStatusEnumFinal = InstallationStatusEnum.finished;
            // Setting DialogResult closes the modal dialog; it comes last, after the properties
            // the caller reads.
            this.DialogResult = DialogResult.OK;
        }
        #endregion --- Events ---
    }
}
