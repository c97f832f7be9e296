/*
 * Shows one container's entries as a tree in its own window and runs the selected entry through
 * LaunchCommandHelper with the action of the clicked button or Enter key. The constructor builds
 * the tree once, recursing into child containers and appending one icon per shown entry to the
 * shared AppIconService.ImageTreeView. Selecting a node stores its entity in _SelectedEntity and
 * enables only the buttons that ExtendedActionHelper allows for it. RunItem reads that stored
 * entity, so actions act on the last node that carried an entity. A pin picture toggles TopMost,
 * and Escape closes the window.
 */
using SyMenu.Controls;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SyMenu
{
    internal partial class FormSeparateLauncher : SyForm
    {
        private SyContainer _CurrentContainer { get; set; }
        /// <summary>
        /// Reads the Guid of the container given to the constructor, so callers can tell which
        /// container this window shows.
        /// </summary>
        public string SyContainerGuid => _CurrentContainer.Guid;
        private SyBaseEntity _SelectedEntity { get; set; }

        public FormSeparateLauncher(SyContainer container)
        {
            // InitializeComponent must run first: the pin picture, buttons and tree used below are
            // created there.
            InitializeComponent();

            _CurrentContainer = container;
            Text = "SyMenu " + container.Name;
            Icon = container.GetIconItem().IconObject;
            // Setting true and then toggling leaves the window unpinned: TopMost false, with the
            // Unpinned image shown.
            IsPinned = true;
            TogglePinnedStatus();

            btnExecuteItem.Image = AppIconService.Instance.Run.ToBitmapSafe();
            btnExecuteElevatedItem.Image = AppIconService.Instance.Uac.ToBitmapSafe();
            btnOpenFolderItem.Image = AppIconService.Instance.ClosedFolderMenu.ToBitmapSafe();
            btnRunAsItem.Image = AppIconService.Instance.RunAs.ToBitmapSafe();
            btnPropertiesItem.Image = AppIconService.Instance.Properties.ToBitmapSafe();

            // Each button passes its own action to RunItem, which works on the entity last stored
            // by treeViewItems_AfterSelect.
            btnExecuteItem.Click += (o, a) => RunItem(EnumSyItemAction.Execute);
            btnExecuteElevatedItem.Click += (o, a) => RunItem(EnumSyItemAction.Elevate);
            btnOpenFolderItem.Click += (o, a) => RunItem(EnumSyItemAction.OpenFolder);
            btnRunAsItem.Click += (o, a) => RunItem(EnumSyItemAction.RunAs);
            btnPropertiesItem.Click += (o, a) => RunItem(EnumSyItemAction.Properties);

            LoadTree();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handled here at form level, so Escape closes the window whichever control has focus.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void LoadTree()
        {
            // Lock tree
            WindowsAPIHelper.SuspendLayoutAPI(treeViewItems);

            // Add mapped images
            treeViewItems.ImageList = AppIconService.ImageTreeView;
            // The image list is assigned before the nodes are added, so their image indexes refer
            // to it.
            treeViewItems.Nodes.AddRange(RecursiveLoadChildren(_CurrentContainer));

            // Unlock
            WindowsAPIHelper.ResumeLayoutAPI(treeViewItems);
        }

        private TreeNode[] RecursiveLoadChildren(ISyContainer parentSyContainer)
        {
            // 100 is only the starting capacity; the list grows if a container holds more entries.
            var listTreeNodes = new List<TreeNode>(100);

            // Iterate over the container items
            foreach (SyBaseEntity item in parentSyContainer.ListItems)
            {
                // Hidden entries and separators are skipped before an image is added, so no icon
                // is appended for them; a hidden container also drops its whole subtree.
                if (item.IsHided)
                    continue;
                else if (item is SySeparator)
                    continue; // Don't add separators to the tree view
                else if (item is SyMenu.Libraries.Entities.SyLabel)
                    AppIconService.ImageTreeView.Images.Add(AppIconService.Instance.Label);
                else
                    AppIconService.ImageTreeView.Images.Add(item.GetIconItem().IconObject);

                // New nodes, with icon and color for labels
                var entityNode = new SyTreeNode(item, item.Name, AppIconService.ImageTreeView.Images.Count - 1);
                // The node's image index is Count - 1, the icon just appended; for example, if the
                // list held 10 images, the new one sits at index 10. Label entries also get gray
                // text.
                if (item is SyMenu.Libraries.Entities.SyLabel)
                    entityNode.ForeColor = Color.Gray;

                // Recursive for container children
                if (item is SyContainer container && container.HasChild)
                    entityNode.Nodes.AddRange(RecursiveLoadChildren(container));

                // Add the child node
                listTreeNodes.Add(entityNode);
            }

            // Return results
            return listTreeNodes.ToArray();
        }

        private void treeViewItems_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // Enter runs the default Execute action; Handled keeps the tree from
                    // processing the key further.
                    RunItem(EnumSyItemAction.Execute);
                    e.Handled = true;
                    break;
            }
        }

        private void RunItem(EnumSyItemAction runMode)
        {
            // With nothing stored, no command is launched.
            if (_SelectedEntity == default)
                return;

            // Start
            try
            {
                LaunchCommandHelper.LaunchCommand(_SelectedEntity, runMode);
            }
            catch (Exception exrun)
            {
                // A failed launch shows the exception message in an error box instead of
                // propagating out of the click or key handler.
                MessageBox.Show(exrun.Message, LangHelper.LaunchCommandHelper_msg_ErrorInLaunchProgram,
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void treeViewItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // All buttons are disabled first, so when no node or entity is found they stay
            // disabled.
            SuspendLayout();

            // Reset buttons to default
            foreach (var but in pnlFlowExecutionCommands.Controls)
                (but as Button).Enabled = false;

            // Set the other buttons
            var item = treeViewItems.SelectedNode;
            if (item is null)
            {
                ResumeLayout();
                return;
            }

            // Set actions for selected item
            _SelectedEntity = (item as SyTreeNode).SyItem;
            if (_SelectedEntity == default)
            {
                ResumeLayout();
                return;
            }

            // Each button's Enabled state comes from the flags returned for this entity.
            var enableActions = ExtendedActionHelper.GetActionsForItem(_SelectedEntity);
            btnExecuteItem.Enabled = enableActions.RunEnable;
            btnExecuteElevatedItem.Enabled = enableActions.ElevateEnable;
            btnOpenFolderItem.Enabled = enableActions.OpenFolderEnable;
            btnPropertiesItem.Enabled = enableActions.PropertiesEnable;
            btnRunAsItem.Enabled = enableActions.RunAsEnable;
            ResumeLayout();
        }

        public bool IsPinned { get; private set; }

        /// <summary>
        /// Flips IsPinned together with TopMost and the pin image, so all three stay in step.
        /// </summary>
        public void TogglePinnedStatus()
        {
            if (IsPinned)
            {
                picPinWindow.Image = AppIconService.Instance.Unpinned.ToBitmapSafe();
                this.TopMost = false;
                IsPinned = false;
            }
            else
            {
                picPinWindow.Image = AppIconService.Instance.Pinned.ToBitmapSafe();
                this.TopMost = true;
                IsPinned = true;
            }
        }

        private void picPinWindow_Click(object sender, EventArgs e)
        {
            TogglePinnedStatus();
        }


        public override void Translate()
        {
            base.Translate();

            // Tooltips are set after base.Translate, using the current LangHelper strings for each
            // of the five buttons.
            toolTip1.SetToolTip(btnExecuteItem, LangHelper.FormConfiguration_btnExecuteItem);
            toolTip1.SetToolTip(btnExecuteElevatedItem, LangHelper.FormConfiguration_btnExecuteElevatedItem);
            toolTip1.SetToolTip(btnOpenFolderItem, LangHelper.FormConfiguration_btnOpenFolderItem);
            toolTip1.SetToolTip(btnRunAsItem, LangHelper.FormConfiguration_btnRunAsItem);
            toolTip1.SetToolTip(btnPropertiesItem, LangHelper.FormConfiguration_btnPropertiesItem);
        }
    }
}
