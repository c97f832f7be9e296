/*
 * A modal dialog that asks for the domain, user name and password to run an item as another user,
 * prefilled from the constructor's arguments. After it closes, the caller reads Domain, Username
 * and Password; only Ok copies the boxes into them, and Username stays null after any other way of
 * closing.
 */
using System;
using System.Windows.Forms;
using SyMenu.Controls;
using SyMenu.Libraries.Helpers;

namespace SyMenu
{
    /// <summary>
    /// Asks the alternative credential used to run an item as another user. The fields start with
    /// the credential stored on the item. Ok returns what was typed; Cancel returns a null
    /// Username, which the launcher takes as "do not run".
    /// </summary>
    public class FormCredential : SyFormBanner
    {
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutCredential;
        private Label lblCredentialTitle;
        private Label lblDomain;
        private SyTextbox txtDomain;
        private Label lblUserName;
        private SyTextbox txtUserName;
        private Label lblPassword;
        private SyTextbox txtPassword;
        private FlowLayoutPanel flowLayoutButtons;
        private SyMaterialButton btnOk;
        private SyMaterialButton btnCancel;

        public string Domain { get; private set; }
        public string Username { get; private set; }
        public string Password { get; private set; }

        public FormCredential(string domain, string user, string psw)
        {
            InitializeComponent();

            Domain = domain;
            // Domain and Password keep their starting values, so after Cancel the caller reads
            // back exactly what it passed in.
            Password = psw;
            // Closing the dialog any other way than Ok leaves Username null.
            Username = null;

            txtDomain.Text = domain;
            txtUserName.Text = user;
            txtPassword.Text = psw;

            // Enter triggers Ok and Esc triggers Cancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            // Runs after InitializeComponent, so the translated texts replace the designer's
            // default captions.
            Translate();
        }

        public override void Translate()
        {
            base.Translate();

            Text = LangHelper.FormCredential;
            lblCredentialTitle.Text = LangHelper.FormCredential_lblCredentialTitle;
            lblDomain.Text = LangHelper.FormCredential_lblDomain;
            lblUserName.Text = LangHelper.FormCredential_lblUserName;
            lblPassword.Text = LangHelper.FormCredential_lblPassword;
            btnOk.Text = LangHelper.FormGeneric_Ok;
            btnCancel.Text = LangHelper.FormGeneric_Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The boxes are read only here, so an empty user name is returned as an empty string,
            // not null.
            Domain = txtDomain.Text;
            Username = txtUserName.Text;
            Password = txtPassword.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components, if any, before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutCredential = new System.Windows.Forms.TableLayoutPanel();
            this.lblCredentialTitle = new System.Windows.Forms.Label();
            this.lblDomain = new System.Windows.Forms.Label();
            this.txtDomain = new SyMenu.Controls.SyTextbox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new SyMenu.Controls.SyTextbox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new SyMenu.Controls.SyTextbox();
            this.flowLayoutButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOk = new SyMenu.Controls.SyMaterialButton();
            this.btnCancel = new SyMenu.Controls.SyMaterialButton();
            this.tableLayoutCredential.SuspendLayout();
            this.flowLayoutButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutCredential
            // 
            this.tableLayoutCredential.ColumnCount = 2;
            this.tableLayoutCredential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCredential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutCredential.Controls.Add(this.lblCredentialTitle, 0, 0);
            this.tableLayoutCredential.Controls.Add(this.lblDomain, 0, 1);
            this.tableLayoutCredential.Controls.Add(this.txtDomain, 1, 1);
            this.tableLayoutCredential.Controls.Add(this.lblUserName, 0, 2);
            this.tableLayoutCredential.Controls.Add(this.txtUserName, 1, 2);
            this.tableLayoutCredential.Controls.Add(this.lblPassword, 0, 3);
            this.tableLayoutCredential.Controls.Add(this.txtPassword, 1, 3);
            this.tableLayoutCredential.Controls.Add(this.flowLayoutButtons, 0, 4);
            this.tableLayoutCredential.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutCredential.Name = "tableLayoutCredential";
            this.tableLayoutCredential.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutCredential.RowCount = 5;
            this.tableLayoutCredential.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutCredential.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutCredential.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutCredential.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutCredential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutCredential.TabIndex = 0;
            // 
            // lblCredentialTitle
            // 
            this.lblCredentialTitle.AutoSize = true;
            this.tableLayoutCredential.SetColumnSpan(this.lblCredentialTitle, 2);
            this.lblCredentialTitle.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.lblCredentialTitle.Name = "lblCredentialTitle";
            this.lblCredentialTitle.TabIndex = 0;
            this.lblCredentialTitle.Text = "Alternative credential to execute SyItem";
            // 
            // lblDomain
            // 
            this.lblDomain.AutoSize = true;
            this.lblDomain.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.TabIndex = 1;
            this.lblDomain.Text = "Domain";
            // 
            // txtDomain
            // 
            this.txtDomain.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDomain.BorderColor = System.Drawing.Color.Silver;
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.TabIndex = 2;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.TabIndex = 3;
            this.lblUserName.Text = "Username";
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtUserName.BorderColor = System.Drawing.Color.Silver;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.TabIndex = 4;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPassword.BorderColor = System.Drawing.Color.Silver;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.TabIndex = 6;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // flowLayoutButtons
            // 
            this.flowLayoutButtons.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutButtons.AutoSize = true;
            this.tableLayoutCredential.SetColumnSpan(this.flowLayoutButtons, 2);
            this.flowLayoutButtons.Controls.Add(this.btnOk);
            this.flowLayoutButtons.Controls.Add(this.btnCancel);
            this.flowLayoutButtons.Name = "flowLayoutButtons";
            this.flowLayoutButtons.TabIndex = 7;
            // 
            // btnOk
            // 
            this.btnOk.AllUpperCase = false;
            this.btnOk.Name = "btnOk";
            this.btnOk.Primary = false;
            this.btnOk.Size = new System.Drawing.Size(97, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "O&k";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AllUpperCase = false;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Primary = false;
            this.btnCancel.Size = new System.Drawing.Size(97, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormCredential
            // 
            this.ClientSize = new System.Drawing.Size(380, 210);
            this.Controls.Add(this.tableLayoutCredential);
            this.MinimumSize = new System.Drawing.Size(380, 240);
            this.Name = "FormCredential";
            this.Text = "SyMenu Credentials";
            this.tableLayoutCredential.ResumeLayout(false);
            this.tableLayoutCredential.PerformLayout();
            this.flowLayoutButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
