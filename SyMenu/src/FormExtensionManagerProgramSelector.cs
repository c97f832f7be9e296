/*
 * Builds a modal picker that lists candidate programs with their icons and reports the user's
 * choice through SyItemSelected. ShowDialog(list, file) refills the list and icon strip, then
 * opens the base modal dialog. OK and double-click both go through btnOk_Click, which copies the
 * selected item's Tag and closes with OK. Any other way of closing leaves SyItemSelected null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SyMenu.Controls;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;

namespace SyMenu
{
    /// <summary>
    /// Lets the user choose which of several extension-manager programs opens a document.
    /// SyItemSelected is the chosen program, or null when the dialog is closed without a choice.
    /// </summary>
    public class FormExtensionManagerProgramSelector : SyFormBanner
    {
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutSelector;
        private Label lblOpenWithTitle;
        private Label lblFile;
        private ListView listViewPrograms;
        private ImageList imageListPrograms;
        private FlowLayoutPanel flowLayoutButtons;
        private SyMaterialButton btnOk;
        private SyMaterialButton btnCancel;

        public SyProgramCmd SyItemSelected { get; private set; }

        public FormExtensionManagerProgramSelector()
        {
            InitializeComponent();

            AcceptButton = btnOk;
            CancelButton = btnCancel;

            // Must follow InitializeComponent, because it sets text on controls created there.
            Translate();
        }

        /// <summary>
        /// Lists the candidate programs for the document and shows the dialog modally; the first
        /// program starts selected.
        /// </summary>
        public DialogResult ShowDialog(List<SyProgramCmd> syProgList, string fullpathFile)
        {
            // Reset so a reused form never reports the previous choice.
            SyItemSelected = null;
            // Quotes are stripped before taking the name, so "\"C:\\docs\\a.txt\"" shows as a.txt.
            lblFile.Text = Path.GetFileName(fullpathFile.Replace("\"", string.Empty));

            listViewPrograms.Items.Clear();
            // Clearing images with the items keeps each item's image index pointing at its own
            // icon.
            imageListPrograms.Images.Clear();
            foreach (SyProgramCmd syProg in syProgList)
            {
                imageListPrograms.Images.Add(syProg.GetIconItem().IconObject);
                // Count - 1 is the icon just added; Tag carries the program back to btnOk_Click.
                listViewPrograms.Items.Add(new ListViewItem(syProg.Name, imageListPrograms.Images.Count - 1) { Tag = syProg });
            }
            if (listViewPrograms.Items.Count > 0)
            {
                // With an empty list nothing is selected, and OK then leaves the dialog open.
                listViewPrograms.Items[0].Selected = true;
            }

            return ShowDialog();
        }

        public override void Translate()
        {
            base.Translate();

            Text = LangHelper.FormExtensionManager;
            lblOpenWithTitle.Text = LangHelper.FormExtensionManager_lblOpenWithTitle;
            btnOk.Text = LangHelper.FormGeneric_Ok;
            btnCancel.Text = LangHelper.FormGeneric_Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (listViewPrograms.SelectedItems.Count == 0)
            {
                return;
            }
            // The as cast gives null if the Tag holds anything other than a SyProgramCmd.
            SyItemSelected = listViewPrograms.SelectedItems[0].Tag as SyProgramCmd;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void listViewPrograms_DoubleClick(object sender, EventArgs e)
        {
            btnOk_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutSelector = new System.Windows.Forms.TableLayoutPanel();
            this.lblOpenWithTitle = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.listViewPrograms = new System.Windows.Forms.ListView();
            this.imageListPrograms = new System.Windows.Forms.ImageList(this.components);
            this.flowLayoutButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOk = new SyMenu.Controls.SyMaterialButton();
            this.btnCancel = new SyMenu.Controls.SyMaterialButton();
            this.tableLayoutSelector.SuspendLayout();
            this.flowLayoutButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutSelector
            // 
            this.tableLayoutSelector.ColumnCount = 1;
            this.tableLayoutSelector.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutSelector.Controls.Add(this.lblOpenWithTitle, 0, 0);
            this.tableLayoutSelector.Controls.Add(this.lblFile, 0, 1);
            this.tableLayoutSelector.Controls.Add(this.listViewPrograms, 0, 2);
            this.tableLayoutSelector.Controls.Add(this.flowLayoutButtons, 0, 3);
            this.tableLayoutSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutSelector.Name = "tableLayoutSelector";
            this.tableLayoutSelector.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutSelector.RowCount = 4;
            this.tableLayoutSelector.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSelector.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSelector.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutSelector.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSelector.TabIndex = 0;
            // 
            // lblOpenWithTitle
            // 
            this.lblOpenWithTitle.AutoSize = true;
            this.lblOpenWithTitle.Name = "lblOpenWithTitle";
            this.lblOpenWithTitle.TabIndex = 0;
            this.lblOpenWithTitle.Text = "How do you want to open this file?";
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.lblFile.Name = "lblFile";
            this.lblFile.TabIndex = 1;
            // 
            // listViewPrograms
            // 
            this.listViewPrograms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPrograms.HideSelection = false;
            this.listViewPrograms.MultiSelect = false;
            this.listViewPrograms.Name = "listViewPrograms";
            this.listViewPrograms.SmallImageList = this.imageListPrograms;
            this.listViewPrograms.TabIndex = 2;
            this.listViewPrograms.View = System.Windows.Forms.View.List;
            this.listViewPrograms.DoubleClick += new System.EventHandler(this.listViewPrograms_DoubleClick);
            // 
            // imageListPrograms
            // 
            this.imageListPrograms.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListPrograms.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // flowLayoutButtons
            // 
            this.flowLayoutButtons.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutButtons.AutoSize = true;
            this.flowLayoutButtons.Controls.Add(this.btnOk);
            this.flowLayoutButtons.Controls.Add(this.btnCancel);
            this.flowLayoutButtons.Name = "flowLayoutButtons";
            this.flowLayoutButtons.TabIndex = 3;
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
            // FormExtensionManagerProgramSelector
            // 
            this.ClientSize = new System.Drawing.Size(360, 300);
            this.Controls.Add(this.tableLayoutSelector);
            this.MinimumSize = new System.Drawing.Size(360, 300);
            this.Name = "FormExtensionManagerProgramSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SyMenu Extension Manager";
            this.TopMost = true;
            this.tableLayoutSelector.ResumeLayout(false);
            this.tableLayoutSelector.PerformLayout();
            this.flowLayoutButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
