/*
 * Finds the menu items whose target is missing, lists them, lets the user remove checked ones and
 * exports the list. GetOrphanList scans the full item list on every call, so loading, reloading
 * after a delete and exporting each see the file system as it is at that moment. Each orphan
 * becomes a top-level tree node whose Tag holds the item, and the delete handler reads the items
 * back from those Tags. When nothing is missing, a single placeholder node replaces the list and
 * the action buttons are disabled.
 */
using SyMenu.Controls;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyMenu
{
    /// <summary>
    /// Lists the items whose program, document or folder no longer exists as a checkable tree. The
    /// checked ones are removed from the menu (marked deleted until the configuration is saved) and
    /// the whole list can be exported to a text file in the configuration folder.
    /// </summary>
    public class FormOrphans : SyFormBanner
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutMain;
        private Label lblTitle;
        private TreeView treeViewOrphans;
        private SyMaterialButton btnExportList;
        private SyMaterialButton btnDeleteSelected;
        private SyMaterialButton btnExit;

        public FormOrphans()
        {
            InitializeComponent();
            Size = new Size(500, 450);
            // Must run after InitializeComponent, since it fills the tree and enables or disables
            // the buttons created there.
            LoadOrphans();
            Translate();
        }

        /// <summary>
        /// Programs that VerifyCmd cannot find, documents whose file and linked folders whose folder
        /// is missing; items already deleted are left out.
        /// </summary>
        public static List<SyBasePathEntity> GetOrphanList()
        {
            // The type patterns decide which test applies, so an item of any other type never
            // counts as an orphan, and IsDeleted keeps items already removed on this screen out of
            // a rescan.
            return SyItemsService.GetFlatSyItemList(false, true, true, true, true)
                .Where(i => !i.IsDeleted &&
                    ((i is SyProgramCmd p && !p.VerifyCmd()) ||
                     (i is SyDocument d && !File.Exists(d.PathReal)) ||
                     (i is SyFolder f && !Directory.Exists(f.PathReal))))
                .Cast<SyBasePathEntity>()
                .ToList();
        }

        private void LoadOrphans()
        {
            // Redraw is suspended while every node is replaced, and resumed by EndUpdate at the
            // end.
            treeViewOrphans.BeginUpdate();
            treeViewOrphans.Nodes.Clear();
            foreach (SyBasePathEntity entity in GetOrphanList())
            {
                // The node text carries the missing path; its Tag is the item to remove.
                treeViewOrphans.Nodes.Add(new TreeNode(entity.Name + " - " + entity.PathReal) { Tag = entity });
            }

            // With nothing found a single plain node says so and nothing can be removed or exported.
            bool hasOrphans = treeViewOrphans.Nodes.Count > 0;
            if (!hasOrphans)
            {
                treeViewOrphans.Nodes.Add(new TreeNode(LangHelper.FormOrphans_noOrphansNode));
            }
            // Turning checkboxes off for the placeholder means it cannot be checked, and its null
            // Tag would be skipped by the delete loop anyway.
            treeViewOrphans.CheckBoxes = hasOrphans;
            btnDeleteSelected.Enabled = hasOrphans;
            btnExportList.Enabled = hasOrphans;
            treeViewOrphans.EndUpdate();
        }

        private void btnDeleteSelected_Click(object sender, EventArgs e)
        {
            // LoadOrphans only adds root nodes, so walking Nodes reaches every listed item.
            foreach (TreeNode node in treeViewOrphans.Nodes)
            {
                if (node.Checked && node.Tag is SyBaseEntity entity)
                {
                    entity.Delete();
                }
            }
            // A fresh scan drops the items just deleted because GetOrphanList filters out
            // IsDeleted ones; unchecked orphans come back unchecked.
            LoadOrphans();
        }

        private void btnExportList_Click(object sender, EventArgs e)
        {
            string exportFile = Path.Combine(ConfigurationHelper.RelativePathResolveSyMenuBase(ConfigurationHelper.ConfigurationFolder), "SyMenuUnlinked.txt");
            try
            {
                // Rescans rather than reading the tree, so one line per current orphan is written
                // as name, tab, path, for example "Editor\tD:\Apps\editor.exe", overwriting any
                // earlier export.
                File.WriteAllLines(exportFile, GetOrphanList().Select(i => i.Name + "\t" + i.PathReal));
                MessageBox.Show(string.Format(LangHelper.FormOrphans_msg_exportFile, exportFile), LangHelper.FormOrphans_lblTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                // Any failure, such as a missing folder or denied access, gives the same message,
                // and the exception text is not shown.
                MessageBox.Show(LangHelper.FormOrphans_msg_exportFileError, LangHelper.FormOrphans_lblTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        public override void Translate()
        {
            base.Translate();
            Text = LangHelper.FormOrphans_lblTitle;
            lblTitle.Text = LangHelper.FormOrphans_lblTitle;
            btnExportList.Text = LangHelper.FormOrphans_btnExportList;
            btnDeleteSelected.Text = LangHelper.FormOrphans_btnDeleteSelected;
            btnExit.Text = LangHelper.FormGeneric_Exit;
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
        /// The tree spans rows 1 to 4 of the left column, and row 3 takes the spare height, so Exit
        /// stays at the bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutMain = new TableLayoutPanel();
            lblTitle = new Label();
            treeViewOrphans = new TreeView();
            btnExportList = new SyMaterialButton();
            btnDeleteSelected = new SyMaterialButton();
            btnExit = new SyMaterialButton();
            tableLayoutMain.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutMain.ColumnCount = 2;
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.Controls.Add(lblTitle, 0, 0);
            tableLayoutMain.Controls.Add(treeViewOrphans, 0, 1);
            tableLayoutMain.Controls.Add(btnDeleteSelected, 1, 1);
            tableLayoutMain.Controls.Add(btnExportList, 1, 2);
            tableLayoutMain.Controls.Add(btnExit, 1, 4);
            tableLayoutMain.Location = new Point(12, 56);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 5;
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.Size = new Size(460, 340);
            tableLayoutMain.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            tableLayoutMain.SetColumnSpan(lblTitle, 2);
            lblTitle.Margin = new Padding(0, 0, 0, 5);
            lblTitle.Name = "lblTitle";
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Programs without linked file";
            // 
            // treeViewOrphans
            // 
            treeViewOrphans.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            treeViewOrphans.CheckBoxes = true;
            treeViewOrphans.HideSelection = false;
            treeViewOrphans.Margin = new Padding(0, 0, 5, 0);
            treeViewOrphans.Name = "treeViewOrphans";
            tableLayoutMain.SetRowSpan(treeViewOrphans, 4);
            treeViewOrphans.ShowLines = false;
            treeViewOrphans.ShowRootLines = false;
            treeViewOrphans.TabIndex = 1;
            // 
            // btnDeleteSelected
            // 
            btnDeleteSelected.AllUpperCase = false;
            btnDeleteSelected.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDeleteSelected.Name = "btnDeleteSelected";
            btnDeleteSelected.Primary = false;
            btnDeleteSelected.Size = new Size(110, 25);
            btnDeleteSelected.TabIndex = 2;
            btnDeleteSelected.Text = "Delete selected";
            btnDeleteSelected.Click += new EventHandler(btnDeleteSelected_Click);
            // 
            // btnExportList
            // 
            btnExportList.AllUpperCase = false;
            btnExportList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnExportList.Name = "btnExportList";
            btnExportList.Primary = false;
            btnExportList.Size = new Size(110, 25);
            btnExportList.TabIndex = 3;
            btnExportList.Text = "Export all";
            btnExportList.Click += new EventHandler(btnExportList_Click);
            // 
            // btnExit
            // 
            btnExit.AllUpperCase = false;
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExit.Name = "btnExit";
            btnExit.Primary = false;
            btnExit.Size = new Size(110, 25);
            btnExit.TabIndex = 4;
            btnExit.Text = "Exit";
            btnExit.Click += new EventHandler(btnExit_Click);
            // 
            // FormOrphans
            // 
            ClientSize = new Size(484, 411);
            Controls.Add(tableLayoutMain);
            MinimumSize = new Size(400, 300);
            Name = "FormOrphans";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "Programs without linked file";
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
