namespace SyMenu.Plugin.PAF
{
    partial class formMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMain));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripCopyright = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnCheckUpdate = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.gridPafPrograms = new System.Windows.Forms.DataGridView();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnInstall = new System.Windows.Forms.Button();
            this.btnUninstall = new System.Windows.Forms.Button();
            this.btnMassive = new System.Windows.Forms.Button();
            this.btnInstallFromFile = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblDiscaimer1 = new System.Windows.Forms.Label();
            this.lnkSourceForge = new System.Windows.Forms.LinkLabel();
            this.linkPortableApps = new System.Windows.Forms.LinkLabel();
            this.lblDisclaimer2 = new System.Windows.Forms.Label();
            this.lblNoProgramAvailable = new System.Windows.Forms.Label();
            this.pnlNoProgramAvailable = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.linkReportIssue = new System.Windows.Forms.LinkLabel();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPafPrograms)).BeginInit();
            this.pnlNoProgramAvailable.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelVersion,
            this.toolStripCopyright});
            this.statusStrip1.Location = new System.Drawing.Point(0, 389);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(734, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripLabelVersion
            // 
            this.toolStripLabelVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabelVersion.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelVersion.Name = "toolStripLabelVersion";
            this.toolStripLabelVersion.Size = new System.Drawing.Size(34, 17);
            this.toolStripLabelVersion.Text = "v0.00";
            // 
            // toolStripCopyright
            // 
            this.toolStripCopyright.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripCopyright.Name = "toolStripCopyright";
            this.toolStripCopyright.Size = new System.Drawing.Size(40, 17);
            this.toolStripCopyright.Text = "by JD";
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckUpdate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckUpdate.Location = new System.Drawing.Point(516, 7);
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Size = new System.Drawing.Size(100, 38);
            this.btnCheckUpdate.TabIndex = 14;
            this.btnCheckUpdate.Text = "Get apps online";
            this.btnCheckUpdate.UseVisualStyleBackColor = true;
            this.btnCheckUpdate.Click += new System.EventHandler(this.btnCheckUpdate_Click);
            // 
            // lblError
            // 
            this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblError.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(119, 357);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(498, 31);
            this.lblError.TabIndex = 15;
            this.lblError.Text = "lblError";
            this.lblError.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gridPafPrograms
            // 
            this.gridPafPrograms.AllowUserToAddRows = false;
            this.gridPafPrograms.AllowUserToDeleteRows = false;
            this.gridPafPrograms.AllowUserToResizeRows = false;
            this.gridPafPrograms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPafPrograms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPafPrograms.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridPafPrograms.Location = new System.Drawing.Point(12, 51);
            this.gridPafPrograms.MultiSelect = false;
            this.gridPafPrograms.Name = "gridPafPrograms";
            this.gridPafPrograms.ReadOnly = true;
            this.gridPafPrograms.RowHeadersVisible = false;
            this.gridPafPrograms.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPafPrograms.Size = new System.Drawing.Size(710, 259);
            this.gridPafPrograms.TabIndex = 17;
            this.gridPafPrograms.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPafPrograms_CellClick);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new System.Drawing.Point(12, 316);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 38);
            this.btnUpdate.TabIndex = 14;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnInstall
            // 
            this.btnInstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInstall.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInstall.Location = new System.Drawing.Point(224, 316);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(100, 38);
            this.btnInstall.TabIndex = 14;
            this.btnInstall.Text = "Install";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // btnUninstall
            // 
            this.btnUninstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUninstall.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUninstall.Location = new System.Drawing.Point(118, 316);
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.Size = new System.Drawing.Size(100, 38);
            this.btnUninstall.TabIndex = 14;
            this.btnUninstall.Text = "Uninstall";
            this.btnUninstall.UseVisualStyleBackColor = true;
            this.btnUninstall.Click += new System.EventHandler(this.btnUninstall_Click);
            // 
            // btnMassive
            // 
            this.btnMassive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMassive.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMassive.Location = new System.Drawing.Point(622, 348);
            this.btnMassive.Name = "btnMassive";
            this.btnMassive.Size = new System.Drawing.Size(100, 38);
            this.btnMassive.TabIndex = 14;
            this.btnMassive.Text = "Massive download";
            this.btnMassive.UseVisualStyleBackColor = true;
            this.btnMassive.Visible = false;
            this.btnMassive.Click += new System.EventHandler(this.btnMassive_Click);
            // 
            // btnInstallFromFile
            // 
            this.btnInstallFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInstallFromFile.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInstallFromFile.Location = new System.Drawing.Point(622, 7);
            this.btnInstallFromFile.Name = "btnInstallFromFile";
            this.btnInstallFromFile.Size = new System.Drawing.Size(100, 38);
            this.btnInstallFromFile.TabIndex = 14;
            this.btnInstallFromFile.Text = "Install PAF from file system";
            this.btnInstallFromFile.UseVisualStyleBackColor = true;
            this.btnInstallFromFile.Click += new System.EventHandler(this.btnInstallFromFile_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lblDiscaimer1
            // 
            this.lblDiscaimer1.AutoSize = true;
            this.lblDiscaimer1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscaimer1.Location = new System.Drawing.Point(0, 0);
            this.lblDiscaimer1.Margin = new System.Windows.Forms.Padding(0);
            this.lblDiscaimer1.Name = "lblDiscaimer1";
            this.lblDiscaimer1.Size = new System.Drawing.Size(99, 15);
            this.lblDiscaimer1.TabIndex = 18;
            this.lblDiscaimer1.Text = "The PAF suite is a";
            // 
            // lnkSourceForge
            // 
            this.lnkSourceForge.AutoSize = true;
            this.lnkSourceForge.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSourceForge.Location = new System.Drawing.Point(304, 0);
            this.lnkSourceForge.Margin = new System.Windows.Forms.Padding(0);
            this.lnkSourceForge.Name = "lnkSourceForge";
            this.lnkSourceForge.Size = new System.Drawing.Size(93, 15);
            this.lnkSourceForge.TabIndex = 19;
            this.lnkSourceForge.TabStop = true;
            this.lnkSourceForge.Text = "SourceForge.net";
            this.lnkSourceForge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSourceForge_LinkClicked);
            // 
            // linkPortableApps
            // 
            this.linkPortableApps.AutoSize = true;
            this.linkPortableApps.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkPortableApps.Location = new System.Drawing.Point(99, 0);
            this.linkPortableApps.Margin = new System.Windows.Forms.Padding(0);
            this.linkPortableApps.Name = "linkPortableApps";
            this.linkPortableApps.Size = new System.Drawing.Size(105, 15);
            this.linkPortableApps.TabIndex = 19;
            this.linkPortableApps.TabStop = true;
            this.linkPortableApps.Text = "PortableApps.com";
            this.linkPortableApps.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPortableApps_LinkClicked);
            // 
            // lblDisclaimer2
            // 
            this.lblDisclaimer2.AutoSize = true;
            this.lblDisclaimer2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisclaimer2.Location = new System.Drawing.Point(204, 0);
            this.lblDisclaimer2.Margin = new System.Windows.Forms.Padding(0);
            this.lblDisclaimer2.Name = "lblDisclaimer2";
            this.lblDisclaimer2.Size = new System.Drawing.Size(100, 15);
            this.lblDisclaimer2.TabIndex = 21;
            this.lblDisclaimer2.Text = "project hosted on";
            // 
            // lblNoProgramAvailable
            // 
            this.lblNoProgramAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoProgramAvailable.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoProgramAvailable.Location = new System.Drawing.Point(3, 32);
            this.lblNoProgramAvailable.Name = "lblNoProgramAvailable";
            this.lblNoProgramAvailable.Size = new System.Drawing.Size(596, 33);
            this.lblNoProgramAvailable.TabIndex = 22;
            this.lblNoProgramAvailable.Text = "No program available.\r\nPress the button 'Get apps online' for new programs.";
            this.lblNoProgramAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlNoProgramAvailable
            // 
            this.pnlNoProgramAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNoProgramAvailable.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlNoProgramAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNoProgramAvailable.Controls.Add(this.lblNoProgramAvailable);
            this.pnlNoProgramAvailable.Location = new System.Drawing.Point(82, 164);
            this.pnlNoProgramAvailable.Name = "pnlNoProgramAvailable";
            this.pnlNoProgramAvailable.Size = new System.Drawing.Size(604, 100);
            this.pnlNoProgramAvailable.TabIndex = 23;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblDiscaimer1);
            this.flowLayoutPanel1.Controls.Add(this.linkPortableApps);
            this.flowLayoutPanel1.Controls.Add(this.lblDisclaimer2);
            this.flowLayoutPanel1.Controls.Add(this.lnkSourceForge);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(498, 33);
            this.flowLayoutPanel1.TabIndex = 24;
            // 
            // linkReportIssue
            // 
            this.linkReportIssue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkReportIssue.AutoSize = true;
            this.linkReportIssue.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkReportIssue.Location = new System.Drawing.Point(617, 316);
            this.linkReportIssue.Margin = new System.Windows.Forms.Padding(0);
            this.linkReportIssue.Name = "linkReportIssue";
            this.linkReportIssue.Size = new System.Drawing.Size(99, 15);
            this.linkReportIssue.TabIndex = 19;
            this.linkReportIssue.TabStop = true;
            this.linkReportIssue.Text = "Report a problem";
            this.linkReportIssue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkReportIssue_LinkClicked);
            // 
            // formMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 411);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.linkReportIssue);
            this.Controls.Add(this.pnlNoProgramAvailable);
            this.Controls.Add(this.gridPafPrograms);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnUninstall);
            this.Controls.Add(this.btnInstallFromFile);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnMassive);
            this.Controls.Add(this.btnCheckUpdate);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(750, 450);
            this.Name = "formMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SyMenu PAF program suite";
            this.Load += new System.EventHandler(this.ManagePrograms_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPafPrograms)).EndInit();
            this.pnlNoProgramAvailable.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabelVersion;
        private System.Windows.Forms.ToolStripStatusLabel toolStripCopyright;
        private System.Windows.Forms.Button btnCheckUpdate;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.DataGridView gridPafPrograms;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.Button btnUninstall;
        private System.Windows.Forms.Button btnMassive;
        private System.Windows.Forms.Button btnInstallFromFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lblDiscaimer1;
        private System.Windows.Forms.LinkLabel lnkSourceForge;
        private System.Windows.Forms.LinkLabel linkPortableApps;
        private System.Windows.Forms.Label lblDisclaimer2;
        private System.Windows.Forms.Label lblNoProgramAvailable;
        private System.Windows.Forms.Panel pnlNoProgramAvailable;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel linkReportIssue;
    }
}
