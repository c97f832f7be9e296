/*
 * Edits the proxy entries on a private copy of the configured list and writes the copy back only
 * when Exit is pressed. The list box and _ProxyList stay aligned by index because FeedList
 * rebuilds the box from the list in order. Selecting a row fills the fields from the entry at that
 * index. Add new validates the fields, then replaces or appends by identifier and refreshes.
 * Delete removes the selected index. Edits reach ConfigurationHelper only through the Exit button.
 */
using SyMenu.Controls;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu
{
    /// <summary>
    /// Edits the proxy credentials (ConfigurationHelper.ProxySettingsList). "Add new" stores the
    /// fields as an entry, replacing the one with the same identifier; Exit writes the list to the
    /// configuration file.
    /// </summary>
    public class FormProxy : SyFormBanner
    {
        /// <summary>
        /// Working copy; item i of listProxies is always entry i here.
        /// </summary>
        private List<ProxySettings> _ProxyList;

        private System.ComponentModel.IContainer components = null;
        private ErrorProvider errorProvider1;
        private TableLayoutPanel tableLayoutMain;
        private Label lblTitle;
        private ListBox listProxies;
        private Label lblName;
        private SyTextbox txtName;
        private Label lblUrl;
        private SyTextbox txtUrl;
        private Label lblUserName;
        private SyTextbox txtUserName;
        private Label lblPassword;
        private SyPictureBox picInfoPassword;
        private SyTextbox txtPassword;
        private SyMaterialButton btnAddNew;
        private SyMaterialButton btnDeleteSelected;
        private SyMaterialButton btnExit;

        public FormProxy()
        {
            InitializeComponent();
            Size = new Size(450, 460);
            // Copying keeps the configured list untouched until Exit assigns this one back.
            _ProxyList = new List<ProxySettings>(ConfigurationHelper.ProxySettingsList);
            picInfoPassword.Image = AppIconService.Instance.Information.ToBitmapSafe();
            FeedList();
            Translate();
        }

        private void FeedList()
        {
            listProxies.Items.Clear();
            foreach (ProxySettings proxy in _ProxyList)
            {
                listProxies.Items.Add(proxy.Name);
            }
        }

        private void listProxies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, for example after FeedList clears the
            // items, and indexing the list with it would throw.
            if (listProxies.SelectedIndex < 0) return;
            ProxySettings proxy = _ProxyList[listProxies.SelectedIndex];
            txtName.Text = proxy.Name;
            txtUrl.Text = proxy.ProxyUrl;
            txtUserName.Text = proxy.UserName;
            txtPassword.Text = proxy.Password;
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            // Clears earlier error marks so only the field that fails now is flagged; the
            // identifier is checked before the address.
            errorProvider1.Clear();
            // Identifier and address are required: the address picks the entry for a proxy.
            if (txtName.Text.Trim().Length == 0)
            {
                errorProvider1.SetError(txtName, LangHelper.FormGeneric_Mandatory);
                return;
            }
            if (txtUrl.Text.Trim().Length == 0)
            {
                errorProvider1.SetError(txtUrl, LangHelper.FormGeneric_Mandatory);
                return;
            }

            // Identifier, address and user name are trimmed, but the password is stored exactly as
            // typed, spaces included.
            ProxySettings proxy = new ProxySettings(txtName.Text.Trim(), txtUrl.Text.Trim(), txtUserName.Text.Trim(), txtPassword.Text, false);
            // The identifier match ignores case, so saving "Office" over an existing "office"
            // replaces that entry, which then takes the new spelling.
            int index = _ProxyList.FindIndex(p => string.Compare(p.Name, proxy.Name, true) == 0);
            if (index >= 0)
            {
                _ProxyList[index] = proxy;
            }
            else
            {
                _ProxyList.Add(proxy);
            }
            // The rebuild drops the selection, and the fields are emptied for the next entry.
            FeedList();
            txtName.Clear();
            txtUrl.Clear();
            txtUserName.Clear();
            txtPassword.Clear();
        }

        private void btnDeleteSelected_Click(object sender, EventArgs e)
        {
            if (listProxies.SelectedIndex < 0) return;
            // Only the working copy changes; nothing is written until Exit.
            _ProxyList.RemoveAt(listProxies.SelectedIndex);
            FeedList();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Hands over the working list itself, then saves the configuration before closing.
            ConfigurationHelper.ProxySettingsList = _ProxyList;
            ConfigurationHelper.SaveXmlConfig();
            Close();
        }

        public override void Translate()
        {
            base.Translate();
            Text = LangHelper.FormOptions_btnProxy;
            lblTitle.Text = LangHelper.FormProxy_lblTitle;
            lblName.Text = LangHelper.FormProxy_lblName;
            lblUrl.Text = LangHelper.FormProxy_lblUrl;
            lblUserName.Text = LangHelper.FormProxy_lblUserName;
            lblPassword.Text = LangHelper.FormProxy_lblPassword;
            btnAddNew.Text = LangHelper.FormProxy_btnAddNew;
            btnDeleteSelected.Text = LangHelper.FormProxy_btnDeleteSelected;
            btnExit.Text = LangHelper.FormGeneric_Exit;
            picInfoPassword.SetTooltip(LangHelper.FormProxy_lblPassword, LangHelper.FormProxy_picInfoPassword);
            lblTitle.Font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.GlobalContentApp, EnumFontAttributes.Bold);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list spans two columns in row 1, which takes the spare height; rows 2 to 5 hold the
        /// fields, each limited to 250 characters.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider1 = new ErrorProvider(components);
            tableLayoutMain = new TableLayoutPanel();
            lblTitle = new Label();
            listProxies = new ListBox();
            lblName = new Label();
            txtName = new SyTextbox();
            lblUrl = new Label();
            txtUrl = new SyTextbox();
            lblUserName = new Label();
            txtUserName = new SyTextbox();
            lblPassword = new Label();
            picInfoPassword = new SyPictureBox();
            txtPassword = new SyTextbox();
            btnAddNew = new SyMaterialButton();
            btnDeleteSelected = new SyMaterialButton();
            btnExit = new SyMaterialButton();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picInfoPassword).BeginInit();
            tableLayoutMain.SuspendLayout();
            SuspendLayout();
            errorProvider1.ContainerControl = this;
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutMain.ColumnCount = 3;
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.Controls.Add(lblTitle, 0, 0);
            tableLayoutMain.Controls.Add(listProxies, 0, 1);
            tableLayoutMain.Controls.Add(btnDeleteSelected, 2, 1);
            tableLayoutMain.Controls.Add(lblName, 0, 2);
            tableLayoutMain.Controls.Add(txtName, 1, 2);
            tableLayoutMain.Controls.Add(lblUrl, 0, 3);
            tableLayoutMain.Controls.Add(txtUrl, 1, 3);
            tableLayoutMain.Controls.Add(lblUserName, 0, 4);
            tableLayoutMain.Controls.Add(txtUserName, 1, 4);
            tableLayoutMain.Controls.Add(lblPassword, 0, 5);
            tableLayoutMain.Controls.Add(txtPassword, 1, 5);
            tableLayoutMain.Controls.Add(picInfoPassword, 2, 5);
            tableLayoutMain.Controls.Add(btnAddNew, 2, 6);
            tableLayoutMain.Controls.Add(btnExit, 2, 7);
            tableLayoutMain.Location = new Point(12, 56);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 8;
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.Size = new Size(410, 350);
            tableLayoutMain.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            tableLayoutMain.SetColumnSpan(lblTitle, 3);
            lblTitle.Margin = new Padding(0, 0, 0, 5);
            lblTitle.Name = "lblTitle";
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Manage your proxy credentials";
            // 
            // listProxies
            // 
            listProxies.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutMain.SetColumnSpan(listProxies, 2);
            listProxies.IntegralHeight = false;
            listProxies.Margin = new Padding(0, 0, 5, 5);
            listProxies.Name = "listProxies";
            listProxies.TabIndex = 1;
            listProxies.SelectedIndexChanged += new EventHandler(listProxies_SelectedIndexChanged);
            // 
            // labels and text boxes
            // 
            foreach (Label label in new Label[] { lblName, lblUrl, lblUserName, lblPassword })
            {
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
            }
            lblName.Name = "lblName";
            lblName.Text = "Identifier";
            lblUrl.Name = "lblUrl";
            lblUrl.Text = "Proxy URL";
            lblUserName.Name = "lblUserName";
            lblUserName.Text = "Username";
            lblPassword.Name = "lblPassword";
            lblPassword.Text = "Password";
            foreach (SyTextbox textbox in new SyTextbox[] { txtName, txtUrl, txtUserName, txtPassword })
            {
                textbox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                textbox.BorderColor = Color.Silver;
                textbox.MaxLength = 250;
                textbox.Margin = new Padding(0, 0, 5, 5);
            }
            txtName.Name = "txtName";
            txtName.TabIndex = 2;
            txtUrl.Name = "txtUrl";
            txtUrl.TabIndex = 3;
            txtUserName.Name = "txtUserName";
            txtUserName.TabIndex = 4;
            txtPassword.Name = "txtPassword";
            txtPassword.TabIndex = 5;
            txtPassword.UseSystemPasswordChar = true;
            // 
            // picInfoPassword
            // 
            picInfoPassword.Anchor = AnchorStyles.Left;
            picInfoPassword.Name = "picInfoPassword";
            picInfoPassword.Size = new Size(16, 16);
            picInfoPassword.TabStop = false;
            // 
            // buttons
            // 
            foreach (SyMaterialButton button in new SyMaterialButton[] { btnDeleteSelected, btnAddNew, btnExit })
            {
                button.AllUpperCase = false;
                button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                button.Primary = false;
                button.Size = new Size(110, 25);
            }
            btnDeleteSelected.Name = "btnDeleteSelected";
            btnDeleteSelected.TabIndex = 7;
            btnDeleteSelected.Text = "&Delete selected";
            btnDeleteSelected.Click += new EventHandler(btnDeleteSelected_Click);
            btnAddNew.Name = "btnAddNew";
            btnAddNew.TabIndex = 6;
            btnAddNew.Text = "&Add new";
            btnAddNew.Click += new EventHandler(btnAddNew_Click);
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExit.Name = "btnExit";
            btnExit.TabIndex = 8;
            btnExit.Text = "Exit";
            btnExit.Click += new EventHandler(btnExit_Click);
            // 
            // FormProxy
            // 
            ClientSize = new Size(434, 421);
            Controls.Add(tableLayoutMain);
            MinimumSize = new Size(400, 350);
            Name = "FormProxy";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "Proxy";
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ((System.ComponentModel.ISupportInitialize)picInfoPassword).EndInit();
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
