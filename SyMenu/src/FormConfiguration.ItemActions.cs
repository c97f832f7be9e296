/*
 * Handles the item actions of the configuration form: saving and resetting the item tree,
 * launching or inspecting the selected item, adding, deleting, hiding, moving and sorting items,
 * and a search box whose matches drop down in a list. Most handlers read
 * treeViewSyItem.CurrEntity, the tree's current item, and pass it either to the tree or to
 * LaunchCommandHelper. After a save or reset, the side panel is rebuilt through PanelManager and
 * the status bar through DisplayDiskSpaceAndFooterTipLabel. Searching runs on key-up: the text
 * goes to SyItemsService, up to ten matches fill listSearchedItem, arrow events cycle its
 * selection, and Enter or a click selects the matching tree node by its Guid. Checkbox handlers
 * enable or disable dependent controls and copy program options onto the current SyProgramCmd.
 */
using SyMenu.Controls;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Services;
using SyMenu.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyMenu;

public partial class FormConfiguration : SyForm
{
    /// <summary>
    /// Saves the tree and notifies plugins. When reloadForm is true, it also redraws the status
    /// bar, rebuilds the panel for the current item and gives focus back to the tree.
    /// </summary>
    private void Save(bool reloadForm)
    {
        this.Cursor = Cursors.WaitCursor;

        try
        {
            treeViewSyItem.Save(reloadForm);

            PluginHelper.OnSyItemConfigurationSaved();
        }
        catch (UnauthorizedAccessException)
        {
            // The cursor is reset before the message box appears so the box is not shown under a
            // wait cursor. The return then skips the reload, because nothing was saved.
            this.Cursor = Cursors.Arrow;
            MessageBox.Show(LangHelper.SyMenu_UnauthorizedAccessException, LangHelper.SyMenu_GenericErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // With reloadForm false, only the save and the plugin notice happen, and the form is left
        // as it is.
        if (reloadForm)
        {
            DisplayDiskSpaceAndFooterTipLabel(false);
            PanelManager(treeViewSyItem.CurrEntity);
            treeViewSyItem.Focus();
        }

        this.Cursor = Cursors.Arrow;
    }

    private void btnResetForm_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        try
        {
            // If this throws, the error is shown but the refresh below still runs. The panels then
            // show whatever state the tree has after the failed reset.
            treeViewSyItem.Reset();
            pnlGesturePanel.RefreshGestures();
        }
        catch (UnauthorizedAccessException)
        {
            this.Cursor = Cursors.Arrow;
            MessageBox.Show(LangHelper.SyMenu_UnauthorizedAccessException, LangHelper.SyMenu_GenericErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        DisplayDiskSpaceAndFooterTipLabel(false);
        PanelManager(treeViewSyItem.CurrEntity);
        treeViewSyItem.Focus();
        this.Cursor = Cursors.Arrow;
    }

    private void btnExecuteItem_Click(object sender, EventArgs e)
    {
        RunItem(EnumSyItemAction.Run);
    }

    private void btnExecuteElevatedItem_Click(object sender, EventArgs e)
    {
        RunItem(EnumSyItemAction.RunAsAdmin);
    }

    private void btnRunAsItem_Click(object sender, EventArgs e)
    {
        RunItem(EnumSyItemAction.RunAs);
    }

    /// <summary>
    /// Launches the current item in one of the three run modes. After the launch, it shows the
    /// item's updated execution count in lblRunCounter.
    /// </summary>
    private void RunItem(EnumSyItemAction runMode)
    {
        if (treeViewSyItem.CurrEntity == null)
            return;

        // Any other EnumSyItemAction value is ignored, so this method cannot be used for
        // open-folder or properties actions.
        if (runMode != EnumSyItemAction.Run && runMode != EnumSyItemAction.RunAs && runMode != EnumSyItemAction.RunAsAdmin)
            return;

        try
        {
            SyBaseEntity currEntity = treeViewSyItem.CurrEntity;
            LaunchCommandHelper.LaunchCommand(currEntity, runMode);

            // The count is read from SyItemExecutionCounterService by the item's Guid after the
            // launch. If LaunchCommand throws, the label keeps its old value.
            lblRunCounter.Text = $"{SyItemExecutionCounterService.GetExecutionIteration(currEntity.Guid)}";
        }
        catch (Exception exp)
        {
            MessageBox.Show(exp.Message, LangHelper.LaunchCommandHelper_msg_ErrorInLaunchProgram, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void btnOpenFolderItem_Click(object sender, EventArgs e)
    {
        // Only programs, folders and documents have a folder to open. Any other type, or no
        // selection, does nothing.
        if (treeViewSyItem.CurrEntity is not SyProgramCmd && treeViewSyItem.CurrEntity is not SyFolder && treeViewSyItem.CurrEntity is not SyDocument)
            return;

        try
        {
            LaunchCommandHelper.LaunchCommand(treeViewSyItem.CurrEntity as SyBasePathEntity, EnumSyItemAction.OpenFolder);
        }
        catch (Exception exp)
        {
            MessageBox.Show(exp.Message, LangHelper.LaunchCommandHelper_msg_ErrorInLaunchProgram, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void btnPropertiesItem_Click(object sender, EventArgs e)
    {
        try
        {
            LaunchCommandHelper.LaunchCommand(treeViewSyItem.CurrEntity, EnumSyItemAction.ShowProperties);
        }
        catch (Exception exp)
        {
            MessageBox.Show(exp.Message, LangHelper.LaunchCommandHelper_msg_ErrorInLaunchProgram, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Swaps everything up to and including the first directory separator for newDrive. For
    /// example, on Windows, "C:\Tools\a.exe" with "D:\" gives IndexOf 2, removes 3 characters and
    /// returns "D:\Tools\a.exe". A path with no separator gives IndexOf -1, so nothing is removed
    /// and newDrive is simply prepended.
    /// </summary>
    private string ReplaceDriveInPath(string path, string newDrive)
    {
        return newDrive + path.Remove(0, path.IndexOf(Path.DirectorySeparatorChar) + 1);
    }

    private void chkAdvanced_CheckedChanged(object sender, EventArgs e)
    {
        // The entity is only updated while chkProgramOptionsChangedByUser is set. Otherwise the
        // checkbox change is not copied to the item.
        if (!chkProgramOptionsChangedByUser)
            return;

        SyProgramCmd entity = (SyProgramCmd)treeViewSyItem.CurrEntity;

        entity.IsAdvancedParametersEnabled = chkAdvanced.Checked;

        // Rebinds the custom path display so it reflects the new advanced-parameters setting.
        BindSyProgramCustomPath();
    }

    private void chkExtensionManager_CheckedChanged(object sender, EventArgs e)
    {
        if (!chkProgramOptionsChangedByUser)
            return;

        SyProgramCmd entity = (SyProgramCmd)treeViewSyItem.CurrEntity;

        entity.IsExtensionManagerEnabled = (sender as CheckBox).Checked;

        BindSyProgramCustomPath();
    }

    /// <summary>
    /// The computer-name box and the UAC option only matter when auto-execute on start is checked,
    /// so they follow its state.
    /// </summary>
    private void chkAutoExecuteOnStart_CheckedChanged(object sender, EventArgs e)
    {
        txtAutoexecOnStartComputerNames.Enabled = chkAutoExecuteOnStart.Checked;
        chkAutoExecuteOnStartUAC.Enabled = chkAutoExecuteOnStart.Checked;
    }

    private void chkAutoExecuteOnClose_CheckedChanged(object sender, EventArgs e)
    {
        // Auto-execute on close and output-to-command exclude each other: checking either one
        // disables the other (see chkOutputCmd_CheckedChanged).
        chkOutputCmd.Enabled = !chkAutoExecuteOnClose.Checked;
        txtAutoexecOnCloseComputerNames.Enabled = chkAutoExecuteOnClose.Checked;
        chkAutoExecuteOnCloseUAC.Enabled = chkAutoExecuteOnClose.Checked;
    }

    private void chkOutputCmd_CheckedChanged(object sender, EventArgs e)
    {
        chkAutoExecuteOnClose.Enabled = !chkOutputCmd.Checked;
    }

    /// <summary>
    /// Shared by both UAC checkboxes, so it works on the sender. It shows the UAC icon when the box
    /// is checked and the not-enabled icon otherwise.
    /// </summary>
    private void chkAutoExecuteUAC_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox checkBox = sender as CheckBox;
        Image image = ImageObjectHelper.ToBitmapSafe(AppIconService.Instance.UacNotEnabled);

        if (checkBox.Checked)
        {
            image = ImageObjectHelper.ToBitmapSafe(AppIconService.Instance.Uac);
        }

        checkBox.Image = image;
    }

    private void btnVisitUrl_Click(object sender, EventArgs e)
    {
        ISyUrl entity = treeViewSyItem.CurrEntity as ISyUrl;
        // Opens the URL only if it is non-empty and either matches the protocol pattern or starts
        // with "www", in any letter case.
        if (string.IsNullOrEmpty(entity.Url))
            return;

        if (!RegexHelper.CheckProtocolUrlString(entity.Url) && !entity.Url.StartsWith("www", StringComparison.InvariantCultureIgnoreCase))
            return;

        ProcessHelper.ProcessStartCore(entity.Url);
    }

    /// <summary>
    /// Gesture changes are applied only if they belong to the program now shown. An event carrying
    /// another item's guid is ignored.
    /// </summary>
    private void pnlGesturePanel_ChangeGesture(string guid, string gesture)
    {
        SyProgramCmd entity = treeViewSyItem.CurrEntity as SyProgramCmd;

        if (entity != null && entity.Guid == guid)
        {
            entity.Gesture = gesture;
        }
    }

    private void searchedItem_LostFocus(object sender, EventArgs e)
    {
        // Moving focus between the result list and the search box keeps the results open. Only
        // when focus leaves both does the list hide and the search text clear.
        if (!listSearchedItem.Focused && !toolStripTextboxSearch.Focused)
        {
            listSearchedItem.Visible = false;
            listSearchedItem.Items.Clear();
            toolStripTextboxSearch.Clear();
        }
    }

    private void toolStripTextboxSearch_GotFocus(object sender, EventArgs e)
    {
        // Selecting the box gives it the focus again; the flag stops that nested call, where the
        // menu strip takes focus (under Mono) and the two would pass it back and forth forever.
        if (_IsSearchBoxFocusing) return;
        _IsSearchBoxFocusing = true;
        menuStrip1.Focus();
        toolStripTextboxSearch.TextBox.Select();
        _IsSearchBoxFocusing = false;
    }

    private void toolStripTextboxSearch_SyCursorRight(object sender, EventArgs e)
    {
        //Select the first menu item when the cursor is at the end of the text
        if (toolStripTextboxSearch.Text == toolStripTextboxSearch.WatermarkText || toolStripTextboxSearch.TextBox.SelectionStart == toolStripTextboxSearch.Text.Length)
        {
            menuStrip1.Focus();
            menuStrip1.Items[0].Select();
        }
    }

    private void toolStripTextboxSearch_SyCursorLeft(object sender, EventArgs e)
    {
        //Select the last menu item when the cursor is at the beginning of the text
        if (toolStripTextboxSearch.TextBox.SelectionStart == 0)
        {
            menuStrip1.Focus();
            // Selects the item at Count - 2 of the menu strip rather than the last one.
            menuStrip1.Items[menuStrip1.Items.Count - 2].Select();
        }
    }

    /// <summary>
    /// Moves the result selection up one row and wraps around. For example, with 3 rows and row 0
    /// selected, the index becomes -1 and wraps to 2. With nothing selected, row 0 is selected
    /// instead.
    /// </summary>
    private void toolStripTextboxSearch_SyPreviousItem(object sender, EventArgs e)
    {
        if (listSearchedItem.Items.Count == 0)
            return;

        ListView.SelectedIndexCollection selectedIndexCollection = listSearchedItem.SelectedIndices;

        // When several rows are selected, only the first selected index is used. -1 means no row
        // is selected.
        int indexSelected = selectedIndexCollection is not null && selectedIndexCollection.Count > 0 ? selectedIndexCollection[0] : -1;

        if (indexSelected == -1)
        {
            listSearchedItem.Items[0].Selected = true;
        }
        else
        {
            indexSelected--;

            if (indexSelected < 0)
                indexSelected = listSearchedItem.Items.Count - 1;

            listSearchedItem.Items[indexSelected].Selected = true;
        }
    }

    /// <summary>
    /// Moves the selection down one row and wraps around. For example, with 3 rows and row 2
    /// selected, the index becomes 3, which equals Count, so it wraps to 0. With nothing selected,
    /// row 0 is selected.
    /// </summary>
    private void toolStripTextboxSearch_SyNextItem(object sender, EventArgs e)
    {
        if (listSearchedItem.Items.Count == 0)
            return;

        ListView.SelectedIndexCollection selectedIndexCollection = listSearchedItem.SelectedIndices;

        int indexSelected = selectedIndexCollection is not null && selectedIndexCollection.Count > 0 ? selectedIndexCollection[0] : -1;
        if (indexSelected == -1)
        {
            listSearchedItem.Items[0].Selected = true;
        }
        else
        {
            indexSelected++;

            if (listSearchedItem.Items.Count == indexSelected)
                indexSelected = 0;

            listSearchedItem.Items[indexSelected].Selected = true;
        }
    }

    private void listSearchedItem_MouseClick(object sender, MouseEventArgs e)
    {
        FindSearchedItem();
    }

    /// <summary>
    /// Every row is grayed and only the selected rows are drawn in black, so the highlighted match
    /// stands out.
    /// </summary>
    private void listSearchedItem_SelectedIndexChanged(object sender, EventArgs e)
    {
        foreach (ListViewItem item in listSearchedItem.Items)
        {
            item.ForeColor = Color.Gray;

            if (item.Selected)
            {
                item.ForeColor = Color.Black;
            }
        }
    }

    private void toolStripTextboxSearch_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.Escape:
                treeViewSyItem.Select();
                break;
            case Keys.Enter:
                FindSearchedItem();
                // Marks Enter as handled so the text box does no further processing of the key
                // after the tree node has been selected.
                e.Handled = true;
                break;
            case Keys.Space:
                break;
        }
    }

    /// <summary>
    /// Selects the tree node that matches the highlighted result. The item's Name holds the Guid
    /// and its Text holds the display name.
    /// </summary>
    private void FindSearchedItem()
    {
        if (listSearchedItem.SelectedItems.Count == 0)
            return;

        string itemGuid = listSearchedItem.SelectedItems[0].Name;
        string itemName = listSearchedItem.SelectedItems[0].Text;

        // The "..." overflow row is added with text only, so its Name is empty. Clicking or
        // pressing Enter on it does nothing.
        if (itemGuid == string.Empty)
            return;

        if (treeViewSyItem.SelectNodeByGuid(itemName, itemGuid))
        {
            // Once the node is found, an Escape keystroke is sent to the active control and focus
            // moves to the tree.
            SendKeys.Send("{ESC}");
            treeViewSyItem.Focus();
        }
    }

    private void toolStripTextboxSearch_KeyUp(object sender, KeyEventArgs e)
    {
        const int maxSearchResult = 10;
        // Empty text, blank text or the watermark hides the list without searching.
        if (toolStripTextboxSearch.Text.Trim().Length == 0 || toolStripTextboxSearch.Text == toolStripTextboxSearch.WatermarkText)
        {
            listSearchedItem.Visible = false;
            return;
        }

        listSearchedItem.SuspendLayout();

        listSearchedItem.Items.Clear();
        // The image list is cleared together with the items. This keeps each row's image index,
        // the image count minus one at the time it is added, pointing at the icon added just
        // before it.
        listSearchedItem.SmallImageList.Images.Clear();

        string searchTest = toolStripTextboxSearch.Text.TrimStart();

        if (searchTest.Length > 0)
        {
            List<SyBaseEntity> syBaseEntities = SyItemsService.GetFlatSyItemList(searchTest, false, false, true);

            // For example, 15 matches give 10 rows with icons plus a "..." row. Exactly 10 matches
            // give 10 rows and no "..." row.
            foreach (SyBaseEntity syBaseEntity in syBaseEntities.Take(maxSearchResult))
            {
                listSearchedItem.SmallImageList.Images.Add(syBaseEntity.GetIconItem().IconObject);
                listSearchedItem.Items.Add(syBaseEntity.Guid, syBaseEntity.Name, listSearchedItem.SmallImageList.Images.Count - 1);
            }

            if (syBaseEntities.Count > maxSearchResult)
            {
                listSearchedItem.Items.Add("...");
            }
        }

        // The list was just cleared, so nothing is selected and this call selects the first row.
        // With no matches it returns at once.
        toolStripTextboxSearch_SyNextItem(null, null);

        ToolStrip parentToolStrip = toolStripTextboxSearch.GetCurrentParent();
        // pt is the tool strip's top-left corner in the form's client coordinates. The lines below
        // use it to place the list relative to the search box.
        Point pt = parentToolStrip.FindForm().PointToClient(parentToolStrip.Parent.PointToScreen(parentToolStrip.Location));

        // The list's right edge lines up with the box's right edge, and its top sits one pixel
        // above the box's bottom, just under it.
        int xView = toolStripTextboxSearch.Bounds.Location.X + toolStripTextboxSearch.Width - listSearchedItem.Size.Width + pt.X;
        int yView = toolStripTextboxSearch.Bounds.Location.Y + toolStripTextboxSearch.Height - 1 + pt.Y;

        listSearchedItem.Location = new Point(xView, yView);
        listSearchedItem.BringToFront();

        listSearchedItem.Visible = true;
        listSearchedItem.ResumeLayout();
    }

    /// <summary>
    /// Draws disk space and footer tip in the status bar from an x offset based on the tree's
    /// width. It then re-adds the tip label sized to the bar's full height and centred vertically.
    /// </summary>
    private void DisplayDiskSpaceAndFooterTipLabel(bool forceRepaint)
    {
        int startX = treeViewSyItem.Width + 404;
        new GraphicalObjectHelper().DisplayDiskSpaceAndFooterTipLabel(startX, pnlStatusBar, forceRepaint, false);

        lblFooterTipsNotification.MinimumSize = new Size(0, pnlStatusBar.Height);
        lblFooterTipsNotification.MaximumSize = new Size(0, pnlStatusBar.Height);
        lblFooterTipsNotification.TextAlign = ContentAlignment.MiddleLeft;
        pnlStatusBar.Controls.Add(lblFooterTipsNotification);
    }

    private void btnAddProgram_Click(object sender, EventArgs e)
    {
        // Each new item goes under GetCurrentParent, and focus moves to the name box so the item
        // can be named right away.
        treeViewSyItem.AddNewNodeToCurrentSelectedNode(new SyProgramCmd(GetCurrentParent(), ConfigurationHelper.AppDrive, "", "", "", ""));
        txtName.Focus();
    }

    private void btnAddDocument_Click(object sender, EventArgs e)
    {
        treeViewSyItem.AddNewNodeToCurrentSelectedNode(new SyDocument(GetCurrentParent(), ConfigurationHelper.AppDrive, "", "", "", ""));
        txtName.Focus();
    }

    private void btnAddWinCmd_Click(object sender, EventArgs e)
    {
        treeViewSyItem.AddNewNodeToCurrentSelectedNode(new SyWinCmd(GetCurrentParent(), ConfigurationHelper.AppDrive, "", "", "", ""));
        txtName.Focus();
    }

    private void btnAddFolder_Click(object sender, EventArgs e)
    {
        treeViewSyItem.AddNewNodeToCurrentSelectedNode(new SyFolder(GetCurrentParent(), ConfigurationHelper.AppDrive, "", "", "", ""));
        txtName.Focus();
    }

    private void btnAddUrl_Click(object sender, EventArgs e)
    {
        treeViewSyItem.AddNewNodeToCurrentSelectedNode(new SyLink(GetCurrentParent(), ConfigurationHelper.AppDrive, "", "", "", ""));
        txtName.Focus();
    }

    private void btnAddContainer_Click(object sender, EventArgs e)
    {
        treeViewSyItem.AddNewNodeToCurrentSelectedNode(new SyContainer(GetCurrentParent(), ConfigurationHelper.AppDrive, "", "", EnumAppIcon.SyContainerFolder));
        txtName.Focus();
    }

    private void btnAddSeparator_Click(object sender, EventArgs e)
    {
        treeViewSyItem.AddNewNodeToCurrentSelectedNode(new SySeparator(GetCurrentParent(), ConfigurationHelper.AppDrive, LangHelper.SyMenu_SySeparator_defaultName));
        txtName.Focus();
    }

    private void btnAddLabel_Click(object sender, EventArgs e)
    {
        treeViewSyItem.AddNewNodeToCurrentSelectedNode(new SyMenu.Libraries.Entities.SyLabel(GetCurrentParent(), ConfigurationHelper.AppDrive, LangHelper.SyMenu_SyLabel_defaultName));
        txtName.Focus();
    }

    private void menuSPS_Click(object sender, EventArgs e)
    {
        try
        {
            using (FormSPSMainLauncher form = new FormSPSMainLauncher())
            {
                // The login dialog is shown only if the launcher does not already report a
                // successful login. If the login still fails, or anything throws, the menu action
                // ends quietly.
                if (!form.IsLoginSuccessfull)
                    form.ShowDialog();

                if (!form.IsLoginSuccessfull)
                    return;
            }
        }
        catch
        {
            return; // Close if fail
        }

        try
        {
            // The callback and the close handler both reset the form, so the tree reloads whatever
            // the dialog changed, both while it is open and after it closes.
            using (FormSPSMain form = new FormSPSMain(() => { btnResetForm_Click(null, null); }))
            {
                form.ShowInTaskbar = false;
                form.FormClosed += (senderAnonym, eAnonym) =>
                {
                    btnResetForm_Click(null, null);
                };

                form.ShowDialog();
            }
        }
        catch
        {
        }
    }

    private void btnToggleDeleteItem_Click(object sender, EventArgs e)
    {
        if (treeViewSyItem.CurrEntity == null)
            return;

        // Acts as a toggle: a deleted item is restored, and any other item is deleted.
        if (treeViewSyItem.CurrEntity.IsDeleted)
        {
            treeViewSyItem.UndeleteNode();
        }
        else
        {
            // Asks for confirmation only for a container that has children, because those children
            // are removed with it. Cancel leaves everything unchanged.
            if (treeViewSyItem.CurrEntity is SyContainer && (treeViewSyItem.CurrEntity as SyContainer).HasChild)
            {
                if (MessageBox.Show(string.Format(LangHelper.FormConfiguration_msg_RemoveItemAndChildren, treeViewSyItem.CurrEntity.Name), LangHelper.FormConfiguration_msg_Remove, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
            }

            treeViewSyItem.DeleteCurrentNode();
        }

        // If the tree is empty afterwards, the panel is rebuilt with no item.
        if (treeViewSyItem.Nodes.Count == 0)
            PanelManager(null);
    }

    private void btnCloneItem_Click(object sender, EventArgs e)
    {
        if (treeViewSyItem.CurrEntity == null)
            return;

        treeViewSyItem.CloneCurrentNode();
    }

    private void btnToggleHideItem_Click(object sender, EventArgs e)
    {
        if (treeViewSyItem.CurrEntity == null)
            return;

        // Acts as a toggle like delete: a hidden item is shown again, and any other item is
        // hidden. Containers with children ask for confirmation first.
        if (treeViewSyItem.CurrEntity.IsHided)
        {
            treeViewSyItem.UnhideNode();
        }
        else
        {
            if (treeViewSyItem.CurrEntity is SyContainer && (treeViewSyItem.CurrEntity as SyContainer).HasChild)
            {
                if (MessageBox.Show(string.Format(LangHelper.FormConfiguration_msg_HideItemAndChildren, treeViewSyItem.CurrEntity.Name), LangHelper.FormConfiguration_msg_Hide, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
            }

            treeViewSyItem.HideCurrentNode();
        }
    }

    private void btnToggleEmphasizeItem_Click(object sender, EventArgs e)
    {
        if (treeViewSyItem.CurrEntity == null)
            return;

        // Only the IsBold flag is flipped. Refresh redraws the form so the tree shows the new
        // weight.
        treeViewSyItem.CurrEntity.IsBold = !treeViewSyItem.CurrEntity.IsBold;
        this.Refresh();
    }

    private void btnTreeviewItemUpLevel_Click(object sender, EventArgs e)
    {
        treeViewSyItem.MoveCurrentNodeUpLevel();
    }

    private void btnTreeviewItemInsideSiblingFolder_Click(object sender, EventArgs e)
    {
        treeViewSyItem.MoveCurrentNodeInsideSiblingFolder();
    }

    private void btnTreeviewItemUp_Click(object sender, EventArgs e)
    {
        treeViewSyItem.MoveCurrentNodeUp();
    }

    private void btnTreeviewItemDown_Click(object sender, EventArgs e)
    {
        treeViewSyItem.MoveCurrentNodeDown();
    }

    private void btnOrderAZ_Click(object sender, EventArgs e)
    {
        treeViewSyItem.OrderItemAZ();
    }

    private void btnOrderZA_Click(object sender, EventArgs e)
    {
        treeViewSyItem.OrderItemZA();
    }

    private void btnExpandAll_Click(object sender, EventArgs e)
    {
        // BeginUpdate and EndUpdate hold back redrawing while all nodes expand. The earlier
        // selection is then scrolled into view and selected again.
        treeViewSyItem.BeginUpdate();
        TreeNode currentNode = treeViewSyItem.SelectedNode;
        treeViewSyItem.ExpandAll();

        if (currentNode != null)
        {
            currentNode.EnsureVisible();
            treeViewSyItem.SelectedNode = currentNode;
        }

        treeViewSyItem.EndUpdate();
    }

    private void btnCompressAll_Click(object sender, EventArgs e)
    {
        treeViewSyItem.BeginUpdate();
        TreeNode currentNode = treeViewSyItem.SelectedNode;
        treeViewSyItem.CollapseAll();

        // After a full collapse only top-level nodes remain visible, so the selection is restored
        // only when it was a root node.
        if (currentNode != null && currentNode.Parent == null)
        {
            currentNode.EnsureVisible();
            treeViewSyItem.SelectedNode = currentNode;
        }

        treeViewSyItem.EndUpdate();
    }

    private void btnImport_Click(object sender, EventArgs e)
    {
        // The selection is first moved up to a valid parent, so the import target is a container,
        // or the root when nothing is selected.
        treeViewSyItem.MoveCurrentNodeUpToFirstValidParent();
        ISyContainer syContainer = treeViewSyItem.CurrEntity is not null ? treeViewSyItem.CurrEntity as ISyContainer : SyRootService.Instance;
        string syContainerName = syContainer == SyRootService.Instance ? LangHelper.FormImport_rootFolder : treeViewSyItem.CurrEntity.Name;

        using (FormImport formImport = new FormImport(syContainerName))
        {
            formImport.ShowDialog();

            // Nodes are added only if the dialog returned at least one path. Closing the dialog
            // without a choice changes nothing.
            if (formImport.ImportedProgramPaths is not null && formImport.ImportedProgramPaths.Count > 0)
            {
                treeViewSyItem.ImportNewNodesFromFileSystem(formImport.ImportedProgramPaths);
            }
        }
    }

    /// <summary>
    /// Returns where new items are placed. With no selection, that is the root. If a container is
    /// selected, that container is used. For any other item, its parent is used, so the new item
    /// becomes its sibling.
    /// </summary>
    private ISyContainer GetCurrentParent()
    {
        if (treeViewSyItem.CurrEntity == null)
            return SyRootService.Instance;
        else if (treeViewSyItem.CurrEntity is ISyContainer)
            return treeViewSyItem.CurrEntity as ISyContainer;
        else
            return treeViewSyItem.CurrEntity.Parent;
    }

    private void btnPathIcon_Click(object sender, EventArgs e)
    {
        FileInfo fileInfo = null;
        string fileName = null;
        string initialDirectory = null;
        // The icon path may be relative to the SyMenu base. Only when the resolved file exists
        // does the dialog open in its folder with its name preselected; otherwise both are null.
        string pathRouted = ConfigurationHelper.RelativePathResolveSyMenuBase(txtPathIcon.Text);

        if (File.Exists(pathRouted))
        {
            fileInfo = new FileInfo(pathRouted);
            fileName = fileInfo.Name;
            initialDirectory = fileInfo.DirectoryName;
        }

        GraphicalObjectHelper graphicalObjectHelper = new GraphicalObjectHelper();
        List<Tuple<string, string>> filters = new List<Tuple<string, string>>();
        filters.Add(new Tuple<string, string>("Icon file", "*.ico;*.exe;*.dll"));
        filters.Add(new Tuple<string, string>("Image file", "*.jpg;*.jpeg;*.png;*.bmp"));

        string filePath = graphicalObjectHelper.OpenFileDialogAPI(initialDirectory, fileName, filters, LangHelper.FormConfiguration_openFileDialog_Icon, Handle);

        // An empty path means the dialog was cancelled, so no icon is extracted. Layout is
        // suspended and a wait cursor shown while the icon is extracted.
        if (!string.IsNullOrEmpty(filePath))
        {
            Cursor.Current = Cursors.WaitCursor;
            SuspendLayout();

            ExtractIconFromExePathFile(filePath);

            ResumeLayout();
            Cursor.Current = Cursors.Arrow;
        }
    }
}
