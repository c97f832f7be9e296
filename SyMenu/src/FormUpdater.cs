/*
 * Shows a dialog offering to install a newer version and, on Yes, hands the install to a separate
 * updater process before ending this one. The constructor builds the controls, applies localized
 * texts through Translate, then fills the version label and hides Yes on a read-only unit.
 * btnYes_Click asks UpdaterHelper for an updater folder, checks that SyMenu.Updater.exe is inside
 * it, starts it with positional arguments and exits. Each failure path shows a message and then
 * restores the cursor and both buttons, so the dialog can be used again.
 */
namespace SyMenu
{
    #region Using directives
    using SyMenu.Controls;
    using SyMenu.Libraries.Entities;
    using static SyMenu.Libraries.Entities.Themes;
    using SyMenu.Libraries.Helpers;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// Dialog that offers to hand the install of a newer version to the separate updater and then
    /// end this process.
    /// </summary>
    public class FormUpdater : SyFormBanner
    {
        #region private Vars
        /// <summary>
        /// Holds the version passed to the constructor; it is read only when the updater arguments
        /// are built, as the fifth argument.
        /// </summary>
        private string _AvailableVersion { get; set; }
        private SyMaterialButton btnYes;
        private SyMaterialButton btnExit;
        private Label lblUpdateAdvise;
        private Label lblNewVersion;
        private TableLayoutPanel tblLayoutContainer;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        /// <summary>
        /// availableVersion is kept and passed on to the updater; currentVersion is only shown in
        /// the version label.
        /// </summary>
        public FormUpdater(string availableVersion, string currentVersion) :
            base()
        {
            // InitializeComponent does not assign this field, so the null check in Dispose skips
            // it.
            components = null;
            InitializeComponent();
            #region fix variables
            _AvailableVersion = availableVersion;
            // Set after InitializeComponent, so this size replaces the designer's ClientSize.
            Size = new System.Drawing.Size(500, 260);
            #endregion

            #region Language stuff           
            // Must come after InitializeComponent, because Translate writes to the labels and
            // buttons it creates. It also replaces the designer's window title.
            Translate();
            // Runs after Translate, which leaves lblNewVersion.Text alone, so this text is kept.
            // The current version is format argument 0 and the available version argument 1, so
            // the localized string decides where each appears.
            lblNewVersion.Text = string.Format(LangHelper.FormUpdater_lblNewVersion, currentVersion, availableVersion); ;
            // On a read-only unit Yes is hidden and Translate turns the other button into Exit, so
            // the dialog can only inform.
            if (ConfigurationHelper.IsReadOnlyUnit)
            {
                btnYes.Visible = false;
            }
            #endregion
        }
        #endregion

        #region Events Subscribe methods
        private void btnYes_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled before DoEvents runs, so clicks already queued are ignored
            // and a second update cannot start while UpdateVersion blocks.
            btnYes.Enabled = btnExit.Enabled = false;
#pragma warning disable WFO5001 // Cursor.Current is obsolete: "Setting this property does not impact the hierarchy of parent controls."
            Cursor.Current = Cursors.WaitCursor;
#pragma warning restore WFO5001 // Cursor.Current is obsolete: "Setting this property does not impact the hierarchy of parent controls."
            // Lets the disabled buttons and the wait cursor paint before UpdateVersion blocks the
            // UI thread.
            Application.DoEvents();
            try
            {
                // If the returned path is null or empty, Directory.Exists returns false and the
                // first error path below is taken.
                string updaterPath = UpdaterHelper.UpdateVersion();
                // A missing folder means no updater was prepared; the cursor and buttons are
                // restored so the user can retry or leave.
                if (!Directory.Exists(updaterPath))
                {
                    MessageBox.Show(LangHelper.FormUpdater_error, LangHelper.FormUpdater, MessageBoxButtons.OK, MessageBoxIcon.Error);
#pragma warning disable WFO5001 // Cursor.Current is obsolete: "Setting this property does not impact the hierarchy of parent controls."
                    Cursor.Current = Cursors.Arrow;
#pragma warning restore WFO5001 // Cursor.Current is obsolete: "Setting this property does not impact the hierarchy of parent controls."
                    btnYes.Enabled = btnExit.Enabled = true;
                    return;
                }
                // The updater must be an executable with this exact name inside the returned
                // folder.
                FileInfo syMenuUpdateExeInfo = new FileInfo(Path.Combine(updaterPath, "SyMenu.Updater.exe"));
                // Exists is also false when the path names a folder rather than a file.
                if (!syMenuUpdateExeInfo.Exists)
                {
                    MessageBox.Show(LangHelper.FormUpdater_updaterExeNotFound, LangHelper.FormUpdater, MessageBoxButtons.OK, MessageBoxIcon.Error);
#pragma warning disable WFO5001 // Cursor.Current is obsolete: "Setting this property does not impact the hierarchy of parent controls."
                    Cursor.Current = Cursors.Arrow;
#pragma warning restore WFO5001 // Cursor.Current is obsolete: "Setting this property does not impact the hierarchy of parent controls."
                    btnYes.Enabled = btnExit.Enabled = true;
                    return;
                }
                // launch SyMenu.Updater.exe
                const string formatString = @"""{0}"" ""{1}"" ""{2}"" ""{3}"" ""{4}"" ""{5}"" ""{6}"" ""{7}""";
                // Eight quoted positional arguments: resolved app folder, updater folder, product
                // name, executable name, target version, then three literal "x" values. The
                // updater reads them by position, so the order is fixed.
                string argument = string.Format(formatString
                                            , ConfigurationHelper.RelativePathResolveSyMenuBase(ConfigurationHelper.AppFolder)
                                            , updaterPath
                                            , "SyMenu"
                                            , "SyMenu.exe"
                                            , _AvailableVersion
                                            , "x"
                                            , "x"
                                            , "x");
                // FullName gives the absolute path of the updater, and UseShellExecute starts it
                // through the shell.
                ProcessStartInfo proc = new ProcessStartInfo(syMenuUpdateExeInfo.FullName)
                {
                    UseShellExecute = true,
                    Arguments = argument
                };
                // Exit(0) ends the process at once, without closing forms normally; the catch
                // below is never reached after it.
                Process.Start(proc);
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                // Any failure while preparing or starting the updater is shown and the dialog
                // becomes usable again.
                MessageBox.Show(ex.Message, LangHelper.FormUpdater, MessageBoxButtons.OK, MessageBoxIcon.Error);
#pragma warning disable WFO5001 // Cursor.Current is obsolete: "Setting this property does not impact the hierarchy of parent controls."
                Cursor.Current = Cursors.Arrow;
#pragma warning restore WFO5001 // Cursor.Current is obsolete: "Setting this property does not impact the hierarchy of parent controls."
                btnYes.Enabled = btnExit.Enabled = true;
            }
        }
        /// <summary>
        /// Escape also reaches here, because btnExit is the form's CancelButton. Close shuts the
        /// dialog whether it was shown modally or not.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Localize controls
        /// <summary>
        /// The advise text and the label of the second button depend on whether the unit is
        /// read-only.
        /// </summary>
        public override void Translate()
        {
            // The base runs first, so the title, texts, font and color set below come after
            // whatever the base applies.
            base.Translate();
            Text = LangHelper.FormUpdater;
            if (ConfigurationHelper.IsReadOnlyUnit)
            {
                lblUpdateAdvise.Text = LangHelper.FormUpdater_lblUpdateAdviseOnReadOnlyUnit;
                btnExit.Text = LangHelper.FormGeneric_Exit;
            }
            else
            {
                lblUpdateAdvise.Text = LangHelper.FormUpdater_lblUpdateAdvise;
                btnExit.Text = LangHelper.FormGeneric_No;
            }
            btnYes.Text = LangHelper.FormGeneric_Yes;
            // specific
            lblNewVersion.Font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.FormsTitle, EnumFontAttributes.Regular);
            lblNewVersion.ForeColor = ColorRepository.ForeColorTitle;

        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Lays out a 4-row, 2-column table. Row 2 takes all spare height, which keeps the button
        /// row at the bottom. Yes sits in the 100% column anchored right, and Exit sits in the
        /// auto-sized column, so the two end up side by side at the right. Enter triggers Yes
        /// through AcceptButton. The title "SyMenu - Credentials" is replaced by Translate.
        /// </summary>
        private void InitializeComponent()
        {
            btnYes = new SyMaterialButton();
            btnExit = new SyMaterialButton();
            lblUpdateAdvise = new Label();
            lblNewVersion = new Label();
            tblLayoutContainer = new TableLayoutPanel();
            tblLayoutContainer.SuspendLayout();
            SuspendLayout();
            // 
            // btnYes
            // 
            btnYes.AllUpperCase = false;
            btnYes.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnYes.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnYes.Depth = 0;
            btnYes.Icon = null;
            btnYes.Location = new System.Drawing.Point(274, 155);
            btnYes.MouseState = MaterialSkin.MouseState.HOVER;
            btnYes.Name = "btnYes";
            btnYes.Primary = false;
            btnYes.Size = new System.Drawing.Size(100, 25);
            btnYes.TabIndex = 2;
            btnYes.Text = "Yes";
            btnYes.Click += btnYes_Click;
            // 
            // btnExit
            // 
            btnExit.AllUpperCase = false;
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnExit.Depth = 0;
            btnExit.DialogResult = DialogResult.Cancel;
            btnExit.Icon = null;
            btnExit.Location = new System.Drawing.Point(380, 155);
            btnExit.MouseState = MaterialSkin.MouseState.HOVER;
            btnExit.Name = "btnExit";
            btnExit.Primary = false;
            btnExit.Size = new System.Drawing.Size(100, 25);
            btnExit.TabIndex = 3;
            btnExit.Text = "No";
            btnExit.Click += btnExit_Click;
            // 
            // lblUpdateAdvise
            // 
            lblUpdateAdvise.BackColor = System.Drawing.Color.White;
            tblLayoutContainer.SetColumnSpan(lblUpdateAdvise, 2);
            lblUpdateAdvise.Location = new System.Drawing.Point(3, 25);
            lblUpdateAdvise.Margin = new Padding(3, 10, 3, 0);
            lblUpdateAdvise.Name = "lblUpdateAdvise";
            lblUpdateAdvise.Size = new System.Drawing.Size(416, 63);
            lblUpdateAdvise.TabIndex = 1;
            lblUpdateAdvise.Text = "SyMenu can automatically install new version on current folder.\r\n\r\nDo you want to start update process now?";
            // 
            // lblNewVersion
            // 
            lblNewVersion.AutoSize = true;
            lblNewVersion.BackColor = System.Drawing.Color.White;
            tblLayoutContainer.SetColumnSpan(lblNewVersion, 2);
            lblNewVersion.Location = new System.Drawing.Point(3, 0);
            lblNewVersion.Name = "lblNewVersion";
            lblNewVersion.Size = new System.Drawing.Size(118, 15);
            lblNewVersion.TabIndex = 0;
            lblNewVersion.Text = "New SyMenu version";
            // 
            // tblLayoutContainer
            // 
            tblLayoutContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tblLayoutContainer.AutoSize = true;
            tblLayoutContainer.ColumnCount = 2;
            tblLayoutContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblLayoutContainer.ColumnStyles.Add(new ColumnStyle());
            tblLayoutContainer.Controls.Add(lblNewVersion, 0, 0);
            tblLayoutContainer.Controls.Add(btnYes, 0, 3);
            tblLayoutContainer.Controls.Add(lblUpdateAdvise, 0, 1);
            tblLayoutContainer.Controls.Add(btnExit, 1, 3);
            tblLayoutContainer.Location = new System.Drawing.Point(12, 48);
            tblLayoutContainer.Name = "tblLayoutContainer";
            tblLayoutContainer.RowCount = 4;
            tblLayoutContainer.RowStyles.Add(new RowStyle());
            tblLayoutContainer.RowStyles.Add(new RowStyle());
            tblLayoutContainer.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblLayoutContainer.RowStyles.Add(new RowStyle());
            tblLayoutContainer.Size = new System.Drawing.Size(483, 183);
            tblLayoutContainer.TabIndex = 0;
            // 
            // FormUpdater
            // 
            AcceptButton = btnYes;
            BackgroundImageLayout = ImageLayout.None;
            CancelButton = btnExit;
            ClientSize = new System.Drawing.Size(507, 243);
            Controls.Add(tblLayoutContainer);
            Name = "FormUpdater";
            ShowInTaskbar = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SyMenu - Credentials";
            tblLayoutContainer.ResumeLayout(false);
            tblLayoutContainer.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Designer generated code 
        #endregion
    }
}
