/*
 * Edits a list of search patterns shown in a tree, where each node's text is a template and its
 * Tag holds the matching SPSSearchTemplateSettings entry. The constructor loads the list from
 * ConfigurationHelper, restores a saved size and fills the tree. Add, save, trash and reset change
 * _SettingList and then rebuild the tree with FeedTreeView. isNewTemplate decides whether save
 * appends a new entry or replaces the selected one. Exit hands the list back to
 * ConfigurationHelper and stores the form's size and location.
 */
using SyMenu.Controls;
using SyMenu.Libraries;
using SyMenu.Libraries.Controls;
using SyMenu.Libraries.Entities;
using static SyMenu.Libraries.Entities.Themes;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu
{
    public partial class FormSPSSearchTemplate : SyFormBanner
    {
        #region Private Properties

        /// <summary>
        /// True only from an Add click until the next rebuild; it tells save to append instead of
        /// replacing the selected node's entry.
        /// </summary>
        private bool isNewTemplate;
        /// <summary>
        /// Source of every tree node, in order; reset replaces the whole list rather than editing
        /// it.
        /// </summary>
        private List<SPSSearchTemplateSettings> _SettingList;
        private Font _NodeFont;

        #endregion Private Properties


        #region Constructors

        public FormSPSSearchTemplate()
        {
            isNewTemplate = false;
            _SettingList = new ();
            _NodeFont = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.TreeView, EnumFontAttributes.Regular);

            InitializeComponent();

            _SettingList = ConfigurationHelper.SPSSearchTemplateSettingsList;
            // Default size, which is replaced below only when a saved size exists; a saved
            // location is not applied here.
            Size = new Size(500, 468);

            GenericFormLocationAndSizeSettings _Settings = ConfigurationHelper.GetCurrentGenericFormLocationAndSize("formSPSSearchTemplate");
            if (_Settings != null)
            {
                if (_Settings.Size != null && _Settings.Size.HasValue)
                {
                    Size = _Settings.Size.Value;
                }
            }

            // Icons replace the placeholder letters set in the designer.
            btnAddNew.Text = string.Empty;
            btnAddNew.Image = AppIconService.Instance.AddNew.ToBitmapSafe();
            btnSave.Text = string.Empty;
            btnSave.Image = AppIconService.Instance.Save.ToBitmapSafe();
            btnTrash.Text = string.Empty;
            btnTrash.Image = AppIconService.Instance.Trash.ToBitmapSafe();
            btnInfoHints.Text = string.Empty;
            btnInfoHints.Image = AppIconService.Instance.Information.ToBitmapSafe();

            // Attached before FeedTreeView, which detaches and reattaches it around the rebuild.
            treeViewTemplates.AfterSelect += TreeViewTemplates_AfterSelect;
            treeViewTemplates.ForeColor = ColorRepository.DarkBlueColor;
            FeedTreeView();
            Translate();
        }

        #endregion Constructors


        #region Protected Methods

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            btnExit.Focus();
        }

        #endregion Protected Methods


        #region Private Methods

        /// <summary>
        /// Rebuilds the tree from _SettingList and resets the edit state: empty boxes, hidden edit
        /// panel and isNewTemplate false. The selection handler is detached so that clearing and
        /// adding nodes cannot fire it and refill the edit boxes.
        /// </summary>
        private void FeedTreeView()
        {
            treeViewTemplates.AfterSelect -= TreeViewTemplates_AfterSelect;

            treeViewTemplates.SuspendLayout();

            isNewTemplate = false;
            treeViewTemplates.Nodes.Clear();
            txtTemplate.Clear();
            txtHint.Clear();
            tblLayoutEdit.Visible = false;

            foreach (var item in _SettingList)
            {
                TreeNode _Node = treeViewTemplates.Nodes.Add(item.Template);
                
                _Node.NodeFont = _NodeFont;
                // A null hint becomes an empty tooltip.
                _Node.ToolTipText = item.Hint == null ? string.Empty : item.Hint;
                // Links the node to the exact list entry, so trash and save can remove that entry
                // by reference.
                _Node.Tag = item;
            }

            treeViewTemplates.ResumeLayout();

            treeViewTemplates.AfterSelect += TreeViewTemplates_AfterSelect;
        }

        #endregion Private Methods


        #region EventHandlers

        /// <summary>
        /// Loads the selected entry into the edit boxes and shows the panel in edit mode, not new
        /// mode.
        /// </summary>
        private void TreeViewTemplates_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeViewTemplates.SelectedNode != null)
            {
                var _Config = treeViewTemplates.SelectedNode.Tag as SPSSearchTemplateSettings;

                txtTemplate.Text = _Config.Template;
                txtHint.Text = _Config.Hint;

                tblLayoutEdit.Visible = true;

                isNewTemplate = false;
            }
        }

        private void btnInfoHints_Click(object sender, EventArgs e)
        {
            txtInformation.Visible = !txtInformation.Visible;
        }

        /// <summary>
        /// Removes the selected node's entry; with no selection it only rebuilds the tree. The
        /// rebuild also hides the edit panel.
        /// </summary>
        private void btnTrash_Click(object sender, EventArgs e)
        {
            treeViewTemplates.BeginUpdate();

            TreeNode _Node = treeViewTemplates.SelectedNode;
            if (_Node != null)
            {
                var _Config = _Node.Tag as SPSSearchTemplateSettings;
                if (_Config != null)
                {
                    _SettingList.Remove(_Config);
                }
            }

            FeedTreeView();

            btnExit.Focus();

            treeViewTemplates.EndUpdate();
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            FeedTreeView();
            // Set after FeedTreeView, because the rebuild resets the flag to false.
            isNewTemplate = true;
            tblLayoutEdit.Visible = true;
            txtTemplate.Focus();
        }

        /// <summary>
        /// Rejects a blank or whitespace-only template. The edit panel holding this button is shown
        /// only by a tree selection or by Add, so in edit mode a node is selected.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();

            if (txtTemplate.Text.Trim().Length == 0)
            {
                txtTemplate.Focus();
                errorProvider1.SetError(txtTemplate, LangHelper.FormGeneric_Mandatory);
                return;
            }

            int _IndxInsert = -1;
            if (!isNewTemplate)
            {
                // Keeps the old position: with five entries and index 2 selected, the old entry is
                // removed, leaving four, and the new one is inserted back at index 2.
                _IndxInsert = treeViewTemplates.SelectedNode.Index;
                _SettingList.Remove(treeViewTemplates.SelectedNode.Tag as SPSSearchTemplateSettings);
            }
            // Creates a new entry instead of changing the old one, so the node Tag and the list
            // entry stay the same object after the rebuild.
            var _Config = new SPSSearchTemplateSettings(txtTemplate.Text.Trim(), txtHint.Text.Trim());

            if (_IndxInsert > -1)
            {
                _SettingList.Insert(_IndxInsert, _Config);
            }
            else
            {
                _SettingList.Add(_Config);
            }

            FeedTreeView();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Asks for confirmation only when there is something to lose; an empty list is reset
            // at once.
            bool _Accept = (_SettingList.Count == 0) || (MessageBox.Show(LangHelper.FormSPSSearchTemplate_Reset, LangHelper.FormSPSSearchTemplate_lblTemplate.ToStringClean(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
            if (_Accept)
            {
                _SettingList = SPSSearchTemplateSettings.HidrateDefaultSPSTemplateSettings();
                FeedTreeView();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Uses the same key the constructor reads, so the size saved here is restored the next
            // time the form opens.
            ConfigurationHelper.SetCurrentGenericFormLocationAndSize("formSPSSearchTemplate", Location, Size);
            ConfigurationHelper.SPSSearchTemplateSettingsList = _SettingList;
            Close();
        }

        /// <summary>
        /// Called from the constructor after the tree is filled; it overwrites the designer's text
        /// and placeholder help.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            Text = LangHelper.FormSPSSearchTemplate;

            btnExit.Text = LangHelper.FormGeneric_Exit;
            btnAddNew.Tooltip = LangHelper.FormProxy_btnAddNew.ToStringClean();
            btnSave.Tooltip = LangHelper.FormGeneric_Save.ToStringClean();
            btnTrash.Tooltip = LangHelper.FormTaskBar_Action_Delete.ToStringClean();
            btnInfoHints.Tooltip = LangHelper.SyMenu_Information;

            btnReset.Text = LangHelper.FormConfiguration_resetToolStripMenuItem;
            lblTemplate.Text = LangHelper.FormSPSSearchTemplate_lblTemplate;
            lblHint.Text = LangHelper.FormSPSSearchTemplate_lblHint;

            // Fixed help text describing the search filter modifiers; it is not taken from
            // LangHelper like the other strings.
            txtInformation.Text = @"
Write any text for simple searches or couples it with filter modifiers.
Two or more words work in AND.

This filter group works in OR.
  :name  [search the text in the program name]
  :category|:cat [search the text in the program category]
  :description|:descr [search the text in the program description]
  :publisher|:pub [search the text in the program publisher name]

This filter group works in OR.
  :available  [search for available items not yet added]
  :update  [search for items that needs to be updated]
  :newest  [search for the newest item releases]
  :added  [search for items already added]
  :auto  [search for items that auto updates]

Every filter group works in AND with any other group.
";
        }

        #endregion EventHandlers
    }
}
