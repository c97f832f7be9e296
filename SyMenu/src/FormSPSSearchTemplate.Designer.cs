namespace SyMenu
{
    partial class FormSPSSearchTemplate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.btnAddNew = new SyMenu.Controls.SyMaterialButton();
            this.txtHint = new SyMenu.Controls.SyTextbox();
            this.txtTemplate = new SyMenu.Controls.SyTextbox();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.lblHint = new System.Windows.Forms.Label();
            this.btnExit = new SyMenu.Controls.SyMaterialButton();
            this.btnTrash = new SyMenu.Controls.SyMaterialButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tblLayoutContainer = new System.Windows.Forms.TableLayoutPanel();
            this.btnReset = new SyMenu.Controls.SyMaterialButton();
            this.btnInfoHints = new SyMenu.Controls.SyMaterialButton();
            this.txtInformation = new SyMenu.Controls.SyTextbox();
            this.treeViewTemplates = new System.Windows.Forms.TreeView();
            this.tblLayoutEdit = new System.Windows.Forms.TableLayoutPanel();
            this.btnSave = new SyMenu.Controls.SyMaterialButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblLayoutContainer.SuspendLayout();
            this.tblLayoutEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddNew
            // 
            this.btnAddNew.AllUpperCase = false;
            this.btnAddNew.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddNew.Location = new System.Drawing.Point(226, 3);
            this.btnAddNew.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnAddNew.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Primary = false;
            this.btnAddNew.Size = new System.Drawing.Size(25, 25);
            this.btnAddNew.TabIndex = 0;
            this.btnAddNew.Text = "+";
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // txtHint
            // 
            this.txtHint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHint.BorderColor = System.Drawing.Color.Silver;
            this.tblLayoutEdit.SetColumnSpan(this.txtHint, 4);
            this.txtHint.Location = new System.Drawing.Point(3, 90);
            this.txtHint.Multiline = true;
            this.txtHint.Name = "txtHint";
            this.txtHint.Size = new System.Drawing.Size(356, 47);
            this.txtHint.TabIndex = 3;
            // 
            // txtTemplate
            // 
            this.txtTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTemplate.BorderColor = System.Drawing.Color.Silver;
            this.tblLayoutEdit.SetColumnSpan(this.txtTemplate, 4);
            this.txtTemplate.Location = new System.Drawing.Point(3, 30);
            this.txtTemplate.Name = "txtTemplate";
            this.txtTemplate.Size = new System.Drawing.Size(356, 27);
            this.txtTemplate.TabIndex = 1;
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(3, 7);
            this.lblTemplate.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(61, 20);
            this.lblTemplate.TabIndex = 0;
            this.lblTemplate.Text = "&Patterns";
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new System.Drawing.Point(3, 67);
            this.lblHint.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(37, 20);
            this.lblHint.TabIndex = 2;
            this.lblHint.Text = "Hint";
            // 
            // btnExit
            // 
            this.btnExit.AllUpperCase = false;
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnExit.Location = new System.Drawing.Point(376, 378);
            this.btnExit.Name = "btnExit";
            this.btnExit.Primary = false;
            this.btnExit.Size = new System.Drawing.Size(97, 25);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnTrash
            // 
            this.btnTrash.AllUpperCase = false;
            this.btnTrash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTrash.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTrash.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTrash.Location = new System.Drawing.Point(305, 143);
            this.btnTrash.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.btnTrash.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnTrash.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnTrash.Name = "btnTrash";
            this.btnTrash.Primary = false;
            this.btnTrash.Size = new System.Drawing.Size(25, 25);
            this.btnTrash.TabIndex = 0;
            this.btnTrash.Text = "T";
            this.btnTrash.Click += new System.EventHandler(this.btnTrash_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tblLayoutContainer
            // 
            this.tblLayoutContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblLayoutContainer.AutoSize = true;
            this.tblLayoutContainer.ColumnCount = 3;
            this.tblLayoutContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tblLayoutContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblLayoutContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayoutContainer.Controls.Add(this.btnReset, 2, 3);
            this.tblLayoutContainer.Controls.Add(this.btnExit, 2, 4);
            this.tblLayoutContainer.Controls.Add(this.btnInfoHints, 2, 0);
            this.tblLayoutContainer.Controls.Add(this.txtInformation, 1, 1);
            this.tblLayoutContainer.Controls.Add(this.treeViewTemplates, 0, 0);
            this.tblLayoutContainer.Controls.Add(this.btnAddNew, 1, 0);
            this.tblLayoutContainer.Controls.Add(this.tblLayoutEdit, 0, 2);
            this.tblLayoutContainer.Location = new System.Drawing.Point(12, 50);
            this.tblLayoutContainer.Name = "tblLayoutContainer";
            this.tblLayoutContainer.RowCount = 5;
            this.tblLayoutContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblLayoutContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblLayoutContainer.Size = new System.Drawing.Size(476, 406);
            this.tblLayoutContainer.TabIndex = 0;
            // 
            // btnReset
            // 
            this.btnReset.AllUpperCase = false;
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReset.Location = new System.Drawing.Point(376, 347);
            this.btnReset.Name = "btnReset";
            this.btnReset.Primary = false;
            this.btnReset.Size = new System.Drawing.Size(97, 25);
            this.btnReset.TabIndex = 3;
            this.btnReset.Text = "&Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnInfoHints
            // 
            this.btnInfoHints.AllUpperCase = false;
            this.btnInfoHints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfoHints.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnInfoHints.Location = new System.Drawing.Point(448, 3);
            this.btnInfoHints.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnInfoHints.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnInfoHints.Name = "btnInfoHints";
            this.btnInfoHints.Primary = false;
            this.btnInfoHints.Size = new System.Drawing.Size(25, 25);
            this.btnInfoHints.TabIndex = 1;
            this.btnInfoHints.Text = "I";
            this.btnInfoHints.Click += new System.EventHandler(this.btnInfoHints_Click);
            // 
            // txtInformation
            // 
            this.txtInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInformation.BorderColor = System.Drawing.Color.Silver;
            this.txtInformation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tblLayoutContainer.SetColumnSpan(this.txtInformation, 2);
            this.txtInformation.Location = new System.Drawing.Point(226, 34);
            this.txtInformation.MinimumSize = new System.Drawing.Size(110, 0);
            this.txtInformation.Multiline = true;
            this.txtInformation.Name = "txtInformation";
            this.txtInformation.ReadOnly = true;
            this.txtInformation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInformation.Size = new System.Drawing.Size(247, 198);
            this.txtInformation.TabIndex = 2;
            this.txtInformation.Text = "info\r\nsjlkfdsa\r\nklasjòlfka\r\nlkjdsaòlkfjdsa\r\n";
            this.txtInformation.Visible = false;
            // 
            // treeViewTemplates
            // 
            this.treeViewTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewTemplates.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewTemplates.Indent = 19;
            this.treeViewTemplates.Location = new System.Drawing.Point(3, 3);
            this.treeViewTemplates.Name = "treeViewTemplates";
            this.tblLayoutContainer.SetRowSpan(this.treeViewTemplates, 2);
            this.treeViewTemplates.ShowLines = false;
            this.treeViewTemplates.ShowPlusMinus = false;
            this.treeViewTemplates.ShowRootLines = false;
            this.treeViewTemplates.Size = new System.Drawing.Size(217, 229);
            this.treeViewTemplates.TabIndex = 5;
            // 
            // tblLayoutEdit
            // 
            this.tblLayoutEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblLayoutEdit.AutoSize = true;
            this.tblLayoutEdit.ColumnCount = 5;
            this.tblLayoutContainer.SetColumnSpan(this.tblLayoutEdit, 2);
            this.tblLayoutEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayoutEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblLayoutEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblLayoutEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblLayoutEdit.Controls.Add(this.btnTrash, 2, 4);
            this.tblLayoutEdit.Controls.Add(this.btnSave, 3, 4);
            this.tblLayoutEdit.Controls.Add(this.lblTemplate, 0, 0);
            this.tblLayoutEdit.Controls.Add(this.txtTemplate, 0, 1);
            this.tblLayoutEdit.Controls.Add(this.lblHint, 0, 2);
            this.tblLayoutEdit.Controls.Add(this.txtHint, 0, 3);
            this.tblLayoutEdit.Controls.Add(this.flowLayoutPanel1, 0, 4);
            this.tblLayoutEdit.Location = new System.Drawing.Point(0, 235);
            this.tblLayoutEdit.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayoutEdit.Name = "tblLayoutEdit";
            this.tblLayoutEdit.RowCount = 5;
            this.tblLayoutContainer.SetRowSpan(this.tblLayoutEdit, 3);
            this.tblLayoutEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutEdit.Size = new System.Drawing.Size(372, 171);
            this.tblLayoutEdit.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.AllUpperCase = false;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Location = new System.Drawing.Point(335, 143);
            this.btnSave.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnSave.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Primary = false;
            this.btnSave.Size = new System.Drawing.Size(25, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "S";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.tblLayoutEdit.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 140);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(302, 31);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // FormSPSSearchTemplate
            // 
            this.ClientSize = new System.Drawing.Size(500, 468);
            this.Controls.Add(this.tblLayoutContainer);
            this.MinimumSize = new System.Drawing.Size(500, 468);
            this.Name = "FormSPSSearchTemplate";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Search patterns";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblLayoutContainer.ResumeLayout(false);
            this.tblLayoutContainer.PerformLayout();
            this.tblLayoutEdit.ResumeLayout(false);
            this.tblLayoutEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.SyMaterialButton btnAddNew;
        private Controls.SyMaterialButton btnExit;
        private Controls.SyMaterialButton btnTrash;
        private Controls.SyTextbox txtHint;
        private Controls.SyTextbox txtTemplate;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Label lblTemplate;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TableLayoutPanel tblLayoutContainer;
        private System.Windows.Forms.TableLayoutPanel tblLayoutEdit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Controls.SyMaterialButton btnSave;
        private Controls.SyMaterialButton btnReset;
        private System.Windows.Forms.TreeView treeViewTemplates;
        private Controls.SyMaterialButton btnInfoHints;
        private Controls.SyTextbox txtInformation;
    }
}
