/*
 * Drives the configuration form's detail area beside the item tree, the item context menu, name
 * and shortcut editing, and the menu bar commands. Whenever the tree reports a new current entity,
 * PanelManager shows only the panels for that entity's kind and binds their controls straight to
 * it, so edits land in the entity as they are typed. The tree's context menu and the Item Manager
 * menu are rebuilt from CreateContextItemMenu each time one opens, and the tree's shortcut keys
 * call the same click handlers as the menu entries. The txtChangedByUser and
 * chkProgramOptionsChangedByUser flags are false while PanelManager rebinds and true once it has
 * finished.
 */
using SyMenu.Controls;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Services;
using SyMenu.Services;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SyMenu;

public partial class FormConfiguration : SyForm
{
    /// <summary>
    /// The name the item had when the name box got focus; an empty name is refused and this one
    /// is shown again.
    /// </summary>
    private string _NameBeforeEditing = string.Empty;

    /// <summary>
    /// Set while the search box hands the focus on to its text box (toolStripTextboxSearch_GotFocus).
    /// </summary>
    private bool _IsSearchBoxFocusing = false;

    #region Save
    private void btnSave_Click(object sender, EventArgs e)
    {
        Save(true);
    }

    private void btnSaveAndExit_Click(object sender, EventArgs e)
    {
        // Save runs to its end before Close, so the form closes only after saving.
        Save(false);
        Close();
    }
    #endregion

    #region Detail panels
    /// <summary>
    /// Shows the panels that belong to the kind of the entity and binds their controls to it; with
    /// no entity only the closing buttons stay, and the first-start hint shows while the menu is
    /// empty.
    /// </summary>
    private void PanelManager(SyBaseEntity entity)
    {
        // Paired with ResumeLayout at the end, so the many visibility changes below cause one
        // layout pass instead of one per panel.
        SuspendLayout();
        // Both flags stay false until the end of the method, so every control write done while
        // rebinding happens with them off.
        chkProgramOptionsChangedByUser = false;
        txtChangedByUser = false;
        // Clears errors left by the previous entity's boxes, such as a refused name or address.
        errorProvider1.Clear();

        bool isEntity = entity != null;
        bool isPath = entity is SyBasePathEntity;
        bool isCmd = entity is SyBaseCmd;
        bool isProgram = entity is SyProgramCmd;
        bool isContainer = entity is SyContainer;
        bool isLabelOrSeparator = entity is SySeparator || entity is SyMenu.Libraries.Entities.SyLabel;
        // Everything but containers, labels and separators can be run and auto-executed.
        bool isExecutable = isEntity && !isContainer && !isLabelOrSeparator;

        // Depends on the whole menu, not on the selected entity: the hint shows only while the
        // root holds no items.
        pnlFirstStart.Visible = SyRootService.Instance.ListItems.Count == 0;
        if (pnlFirstStart.Visible) pnlFirstStart.BringToFront();

        // Old bindings point at the previous entity, so they all go before the new ones are made;
        // they stop writing first, as Mono's Clear leaves them listening to the control.
        foreach (Control c in new Control[] { txtPathIcon, txtUrl, txtPath, txtDescription, txtParam, txtVersion, cmbWindowStyle,
            chkAutoExecuteOnStart, txtAutoexecOnStartComputerNames, chkAutoExecuteOnStartUAC, chkAutoExecuteOnClose, txtAutoexecOnCloseComputerNames,
            chkAutoExecuteOnCloseUAC, chkRunAsAdmin, chkOutputCmd, chkOneInstanceOnly, chkOneInstanceOnlySuppressNotification, chkSearchableFolder,
            chkLinkableFolder, chkSeparateLauncher, chkCreateDesktopShortcut })
        {
            foreach (Binding binding in c.DataBindings) binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            c.DataBindings.Clear();
        }
        // Only a Windows command binds the output box, which greys "Autoexec on close" while ticked.
        if (!(entity is SyWinCmd)) chkOutputCmd.Checked = false;

        // With a null entity every test here is false, because "is" never matches null, so all
        // these panels hide together.
        pnlSyBaseEntityName.Visible = isEntity;
        pnlSyBaseEntityIcon.Visible = isEntity && !isLabelOrSeparator;
        pnlSyUrl.Visible = entity is ISyUrl;
        pnlSyBasePathEntity.Visible = isPath;
        pnlSyDescription.Visible = isEntity && !isLabelOrSeparator;
        pnlSyShortcut.Visible = isProgram;
        tabAdvanced.Visible = isCmd;
        pnlFlowAutoexecuteOnStart.Visible = isExecutable;
        pnlFlowAutoexecuteOnClose.Visible = isExecutable;
        pnlFlowExtensionManager.Visible = isProgram;
        pnlFlowRunAsAdmin.Visible = isCmd;
        pnlFlowOutputCmd.Visible = entity is SyWinCmd;
        pnlFlowOneInstanceOnly.Visible = isProgram;
        pnlFlowSearchableFolder.Visible = entity is SyFolder;
        pnlFlowSeparateLauncher.Visible = isContainer;
        pnlFlowCreateDesktopShortcut.Visible = isProgram;
        pnlFlowWindowStyle.Visible = isPath;

        if (isEntity)
        {
            // The heading shows the kind's description; the name box is filled by hand, not bound,
            // and is written back by txtName_KeyUp.
            lblSyItemType.Text = GetClassDescription(entity);
            txtName.Text = entity.Name;

            btnExecuteItem.Visible = isExecutable;
            flowLayoutExecutionCounter.Visible = isExecutable;
            btnExecuteElevatedItem.Visible = isCmd;
            btnRunAsItem.Visible = isCmd;
            btnOpenFolderItem.Visible = entity is SyProgramCmd || entity is SyFolder || entity is SyDocument;
            btnPropertiesItem.Visible = isPath;
            // The run counter is looked up by the entity's Guid and shown as a plain number.
            lblRunCounter.Text = $"{SyItemExecutionCounterService.GetExecutionIteration(entity.Guid)}";

            btnFolderSelector.Visible = isContainer;
            btnFaviconDownload.Visible = entity is SyLink;
            btnDescription.Visible = isProgram || entity is SyLink;
            // Labels and separators have no icon or description, so those boxes are left unbound
            // for them.
            if (!isLabelOrSeparator)
            {
                BindText(txtPathIcon, entity, "PathIcon");
                BindText(txtDescription, entity, "Description");
                // A null icon returns early in ConvertIconToBitmap, so the button keeps whatever
                // image it already showed.
                ConvertIconToBitmap(entity.GetIconItem().IconObject);
            }

            if (entity is ISyUrl)
            {
                // The binding is returned so the address can get its own Format and Parse
                // handlers; Parse runs before each write to the entity and can replace the value.
                Binding bindingUrl = BindText(txtUrl, entity, "Url");
                bindingUrl.Format += SyElementUrlProtocolBinding_Format;
                bindingUrl.Parse += SyElementUrlProtocolBinding_Parse;
            }

            if (isPath)
            {
                // A Windows command is typed as a command line, so it has no file picker.
                lblPath.Text = entity is SyWinCmd ? LangHelper.FormConfiguration_lblWincommand : LangHelper.FormConfiguration_lblPath;
                btnPath.Visible = !(entity is SyWinCmd);
                BindText(txtPath, entity, "PathOriginal");
                // SelectedIndex is bound directly to WindowStyle, so the order of the combo's
                // items has to match the numbering of WindowStyle.
                BindValue(cmbWindowStyle, "SelectedIndex", entity, "WindowStyle");
            }

            if (isExecutable)
            {
                // Start and close each have a checkbox, a box of computer names and a UAC flag,
                // bound as three parallel properties.
                BindValue(chkAutoExecuteOnStart, "Checked", entity, "AutoExecuteOnStart");
                BindText(txtAutoexecOnStartComputerNames, entity, "AutoExecuteOnStartComputerNames");
                BindValue(chkAutoExecuteOnStartUAC, "Checked", entity, "AutoExecuteOnStartUACEnabled");
                BindValue(chkAutoExecuteOnClose, "Checked", entity, "AutoExecuteOnClose");
                BindText(txtAutoexecOnCloseComputerNames, entity, "AutoExecuteOnCloseComputerNames");
                BindValue(chkAutoExecuteOnCloseUAC, "Checked", entity, "AutoExecuteOnCloseUACEnabled");
            }

            if (isCmd)
            {
                BindText(txtParam, entity, "Param");
                BindValue(chkRunAsAdmin, "Checked", entity, "RunAsAdmin");
                // Only a Windows command binds CommandOutput; for other kinds the box was unticked
                // earlier and stays unbound.
                if (entity is SyWinCmd) BindValue(chkOutputCmd, "Checked", entity, "CommandOutput");

                // Version, gesture and the advanced parameters belong to programs only.
                lblVersion.Visible = isProgram;
                txtVersion.Visible = isProgram;
                btnVersion.Visible = isProgram;
                // Calls run in this order so the indexes hold: the additional page goes to 0,
                // gesture to 1 after it, and advanced to the current end.
                ShowTabPage(tabPageAdditionalParams, true, 0);
                // The gesture page also depends on the global setting, so a program can still have
                // no gesture page.
                ShowTabPage(tabPageGesture, isProgram && ConfigurationHelper.GestureManagerVisible, 1);
                // Passing Count puts the page last, whichever of the other two pages are present.
                ShowTabPage(tabPageAdvancedParams, isProgram, tabAdvanced.TabPages.Count);
            }

            if (entity is SyProgramCmd program)
            {
                BindText(txtVersion, entity, "Version");
                // The shortcut is not bound; txtShortcut_KeyDown writes it to the program, and a
                // null shortcut shows as an empty box.
                txtShortcut.Text = program.Shortcut ?? string.Empty;
                chkExtensionManager.Checked = program.IsExtensionManagerEnabled;
                // The extension list is filled by hand each time, so it is cleared first or the
                // previous program's extensions would remain.
                listExtensionManager.Items.Clear();
                foreach (string extension in program.Extensions)
                {
                    listExtensionManager.Items.Add(extension);
                }
                BindValue(chkOneInstanceOnly, "Checked", entity, "OneInstanceOnly");
                BindValue(chkOneInstanceOnlySuppressNotification, "Checked", entity, "OneInstanceOnlySuppressNotification");
                // Enabled follows the other checkbox, so the notification option greys out while
                // one instance only is off; this box is in the cleared list above, so the next
                // call removes this binding as well.
                chkOneInstanceOnlySuppressNotification.DataBindings.Add("Enabled", chkOneInstanceOnly, "Checked");
                BindValue(chkCreateDesktopShortcut, "Checked", entity, "DesktopShortcut");
                // The advanced checkbox is set once from the program, not bound like its
                // neighbours.
                chkAdvanced.Checked = program.IsAdvancedParametersEnabled;
                BindSyProgramCustomPath();
                // The gesture panel is told which program it is editing, by Guid and name.
                pnlGesturePanel.SetCurrentItem(program.Guid, program.Name);
            }

            if (entity is SyFolder)
            {
                BindValue(chkSearchableFolder, "Checked", entity, "IsSearchable");
                BindValue(chkLinkableFolder, "Checked", entity, "IsLink");
            }

            if (isContainer)
            {
                BindValue(chkSeparateLauncher, "Checked", entity, "IsSeparateLauncher");
            }
        }

        // Set back only after all bindings exist, since adding a binding writes the entity's value
        // into its control.
        txtChangedByUser = true;
        chkProgramOptionsChangedByUser = true;
        ResumeLayout();
    }

    /// <summary>
    /// Returns the binding so callers can attach more handlers, as the address box does; the extra
    /// Format handler runs each time the entity value is shown in the box.
    /// </summary>
    private Binding BindText(Control control, object entity, string dataMember)
    {
        Binding binding = BindValue(control, "Text", entity, dataMember);
        binding.Format += NotNullStringBinding_Format;
        return binding;
    }

    /// <summary>
    /// The entity is written as soon as the control changes, so a save needs no extra step.
    /// </summary>
    private Binding BindValue(Control control, string propertyName, object entity, string dataMember)
    {
        // Each call adds a new binding; PanelManager clears the old ones first, so a control never
        // holds two bindings to the same property.
        Binding binding = control.DataBindings.Add(propertyName, entity, dataMember);
        // OnPropertyChanged writes on every change of the control's property; the default of
        // OnValidation would write only when focus leaves the control.
        binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        return binding;
    }

    /// <summary>
    /// An address that is neither empty nor valid is refused: the item keeps its previous address
    /// while the box shows the error.
    /// </summary>
    private void SyElementUrlProtocolBinding_Parse(object sender, ConvertEventArgs e)
    {
        // A null value is treated as an empty address.
        string url = e.Value == null ? string.Empty : e.Value.ToString();
        // The visit button is enabled only when the validator accepts the address, and that same
        // result decides whether the value is kept.
        btnVisitUrl.Enabled = SetValidatorOnUrlTextbox(url, txtUrl, true);
        // An empty address passes through, so clearing the box clears the item's address; typing
        // "abc" fails validation and puts the current Url back into the value, so the entity is
        // unchanged.
        if (url.Length > 0 && !btnVisitUrl.Enabled)
        {
            e.Value = (treeViewSyItem.CurrEntity as ISyUrl)?.Url;
        }
    }

    private void ShowTabPage(TabPage page, bool show, int index)
    {
        // The Contains checks make each call safe to repeat: a page already shown is not added
        // twice, and a hidden page is not removed twice.
        if (show && !tabAdvanced.TabPages.Contains(page))
        {
            // The index is clamped to the page count, so asking for index 1 while the control has
            // no pages inserts at 0.
            tabAdvanced.TabPages.Insert(Math.Min(index, tabAdvanced.TabPages.Count), page);
        }
        if (!show && tabAdvanced.TabPages.Contains(page))
        {
            tabAdvanced.TabPages.Remove(page);
        }
    }

    /// <summary>
    /// Arms are tried in order and the first match wins; a null entity or an unlisted kind falls to
    /// the last arm and gets an empty string.
    /// </summary>
    private static string GetClassDescription(SyBaseEntity entity)
    {
        // ClassDescription is redeclared by each kind, so it is read through the concrete type.
        return entity switch
        {
            SyProgramCmd e => e.ClassDescription,
            SyWinCmd e => e.ClassDescription,
            SyDocument e => e.ClassDescription,
            SyFolder e => e.ClassDescription,
            SyLink e => e.ClassDescription,
            SyContainer e => e.ClassDescription,
            SyMenu.Libraries.Entities.SyLabel e => e.ClassDescription,
            SySeparator e => e.ClassDescription,
            _ => string.Empty
        };
    }

    /// <summary>
    /// Shows the item icon on the icon button.
    /// </summary>
    private void ConvertIconToBitmap(Icon icon)
    {
        if (icon == null) return;
        // The icon is always drawn at 16 by 16, whatever its own size.
        btnPathIcon.Image = new Bitmap(icon.ToBitmapSafe(), 16, 16);
    }
    #endregion

    #region Name and shortcut
    private void txtName_Enter(object sender, EventArgs e)
    {
        // Kept so txtName_Leave can put the old name back if the box is left empty.
        _NameBeforeEditing = txtName.Text;
    }

    private void txtName_KeyUp(object sender, KeyEventArgs e)
    {
        // With nothing selected there is no entity to rename.
        if (treeViewSyItem.CurrEntity == null) return;

        // An empty name is refused: the item keeps its name and the box shows why.
        if (txtName.Text.Trim().Length == 0)
        {
            errorProvider1.SetError(txtName, LangHelper.FormGeneric_Mandatory);
            return;
        }

        errorProvider1.SetError(txtName, string.Empty);
        // The name is written on every key release exactly as typed, spaces included, and the tree
        // node's caption follows at once.
        treeViewSyItem.CurrEntity.Name = txtName.Text;
        treeViewSyItem.ChangeCurrentEntityName(treeViewSyItem.CurrEntity.Name);
    }

    private void txtName_Leave(object sender, EventArgs e)
    {
        // A new item has no name yet, so the error stays until one is typed.
        if (treeViewSyItem.CurrEntity != null && txtName.Text.Trim().Length == 0 && _NameBeforeEditing.Trim().Length > 0)
        {
            // Only the box needs resetting: KeyUp refused the empty name, so the entity still
            // holds the old one.
            txtName.Text = _NameBeforeEditing;
            errorProvider1.SetError(txtName, string.Empty);
        }
    }

    private void txtShortcut_Enter(object sender, EventArgs e)
    {
        // The footer explains how to enter a shortcut while the box has focus and is cleared again
        // on Leave.
        lblFooterTipsNotification.Text = LangHelper.FormConfiguration_picInfoShortcutTitle;
    }

    private void txtShortcut_Leave(object sender, EventArgs e)
    {
        lblFooterTipsNotification.Text = string.Empty;
    }

    /// <summary>
    /// The pressed combination becomes the shortcut, written as the keyboard watcher compares it
    /// (e.g. "CTRL ALT F5"); Back and Delete clear it, a modifier alone changes nothing.
    /// </summary>
    private void txtShortcut_KeyDown(object sender, KeyEventArgs e)
    {
        // Every key is swallowed, so the box never receives typed characters and only shows the
        // text set below.
        e.SuppressKeyPress = true;
        e.Handled = true;

        // Only programs have a shortcut; for any other kind the keys are swallowed and nothing
        // changes.
        if (!(treeViewSyItem.CurrEntity is SyProgramCmd program)) return;

        switch (e.KeyCode)
        {
            case Keys.Back:
            case Keys.Delete:
                program.Shortcut = string.Empty;
                break;
            case Keys.Tab:
            case Keys.ControlKey:
            case Keys.ShiftKey:
            case Keys.Menu:
            case Keys.CapsLock:
            case Keys.Escape:
            case Keys.LWin:
            case Keys.RWin:
                // These keys return before the box is refreshed, so the shown shortcut stays as it
                // was.
                return;
            default:
                program.Shortcut = KeyLoggerService.Instance.ConvertKeysToString(e);
                break;
        }

        // The box always shows the entity's value, which is empty after Back or Delete.
        txtShortcut.Text = program.Shortcut;
    }
    #endregion

    #region Tree view
    private void treeViewSyItem_ChangeCurrentEntity(SyBaseEntity entity)
    {
        // Each selection in the tree, including a change to no entity, rebuilds and rebinds the
        // whole detail area.
        PanelManager(entity);
    }

    private void treeViewSyItem_DraggingElement(DragDropEffects effect, bool isClonable)
    {
        // While an item that can be copied is moved, the status bar tells how to copy it instead.
        lblFooterTipsNotification.Text = (effect == DragDropEffects.Move && isClonable) ? LangHelper.FormConfiguration_CopyTip : string.Empty;
    }

    /// <summary>
    /// The keys named in the item menu captions, plus CTRL + arrows to move the item.
    /// </summary>
    private void treeViewSyItem_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyData includes the modifiers, so only the exact combination matches: Ctrl+F3 falls to
        // the default case and does nothing here.
        switch (e.KeyData)
        {
            case Keys.Delete:
                // The handlers are shared with the menu entries and buttons, so the key and the
                // click run the same code.
                btnToggleDeleteItem_Click(sender, e);
                break;
            case Keys.F3:
                btnToggleHideItem_Click(sender, e);
                break;
            case Keys.F4:
                btnToggleEmphasizeItem_Click(sender, e);
                break;
            case Keys.F8:
            case Keys.Control | Keys.Left:
                btnTreeviewItemUpLevel_Click(sender, e);
                break;
            case Keys.F9:
                btnOrderAZ_Click(sender, e);
                break;
            case Keys.F10:
                btnOrderZA_Click(sender, e);
                break;
            case Keys.F11:
                btnExpandAll_Click(sender, e);
                break;
            case Keys.F12:
                btnCompressAll_Click(sender, e);
                break;
            case Keys.Control | Keys.Up:
                btnTreeviewItemUp_Click(sender, e);
                break;
            case Keys.Control | Keys.Down:
                btnTreeviewItemDown_Click(sender, e);
                break;
            case Keys.Control | Keys.Right:
                btnTreeviewItemInsideSiblingFolder_Click(sender, e);
                break;
            default:
                // Unmatched keys return without being marked handled, so the tree still processes
                // them normally, for example plain arrows moving the selection.
                return;
        }
        // Marked handled so the tree does not also act on the key; otherwise Ctrl+Up could move
        // the selection as well as the item.
        e.Handled = true;
        e.SuppressKeyPress = true;
    }

    /// <summary>
    /// A right click selects the node under the mouse before the item menu opens; a click on the
    /// empty area selects the root, where new items then go.
    /// </summary>
    private void treeViewSyItem_MouseUp(object sender, MouseEventArgs e)
    {
        // Finds the node at the release point; null means the click was on empty space.
        TreeNode node = treeViewSyItem.GetNodeAt(e.Location);
        if (node == null)
        {
            // Any button on empty space selects the root, left clicks included.
            treeViewSyItem.SelectRootNode();
        }
        else if (e.Button == MouseButtons.Right && treeViewSyItem.SelectedNode != node)
        {
            // A left click already selects the node, so only a right click needs it; the
            // comparison skips the assignment when the node is already selected.
            treeViewSyItem.SelectedNode = node;
        }
    }
    #endregion

    #region Item menu
    /// <summary>
    /// The item menu, shared by the tree's context menu and the Item Manager menu; captions and
    /// enabled states follow the given entity (null is the root).
    /// </summary>
    private ToolStripItem[] CreateContextItemMenu(SyBaseEntity entity)
    {
        // A null entity stands for the root, which counts as a container for sorting.
        bool isEntity = entity != null;
        bool isContainerOrRoot = !isEntity || entity is ISyContainer;

        // Entries are created new on each call, in display order; the add entries are always
        // enabled, while the toggles and moves depend on the entity.
        return new ToolStripItem[]
        {
            NewItemMenuEntry(LangHelper.FormConfiguration_menuAddProgramContext, AppIconService.Instance.Program, btnAddProgram_Click, true),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuAddDocumentContext, AppIconService.Instance.Text, btnAddDocument_Click, true),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuAddWinCmdContext, AppIconService.Instance.Command, btnAddWinCmd_Click, true),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuAddFolderContext, AppIconService.Instance.Directory, btnAddFolder_Click, true),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuAddUrlContext, AppIconService.Instance.Url, btnAddUrl_Click, true),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuAddContainerContext, AppIconService.Instance.ClosedFolderMenu, btnAddContainer_Click, true),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuAddSeparatorContext, AppIconService.Instance.Separator, btnAddSeparator_Click, true),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuAddLabelContext, AppIconService.Instance.Label, btnAddLabel_Click, true),
            new SyToolStripSeparator(),
            NewItemMenuEntry(isEntity && entity.IsDeleted ? LangHelper.FormConfiguration_menuResetContext : LangHelper.FormConfiguration_menuRemoveContext, AppIconService.Instance.Remove, btnToggleDeleteItem_Click, isEntity),
            NewItemMenuEntry(isEntity && entity.IsHided ? LangHelper.FormConfiguration_menuUnhideContext : LangHelper.FormConfiguration_menuHideContext, AppIconService.Instance.Hide, btnToggleHideItem_Click, isEntity),
            // Containers are not cloned, as in drag and drop.
            NewItemMenuEntry(LangHelper.FormConfiguration_menuCloneContext, AppIconService.Instance.Copy, btnCloneItem_Click, isEntity && !(entity is SyContainer)),
            NewItemMenuEntry(isEntity && entity.IsBold ? LangHelper.FormConfiguration_menuUnemphasizeContext : LangHelper.FormConfiguration_menuEmphasizeContext, AppIconService.Instance.Emphasize, btnToggleEmphasizeItem_Click, isEntity),
            new SyToolStripSeparator(),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuUpLevel, AppIconService.Instance.UpLevel, btnTreeviewItemUpLevel_Click, isEntity && !(entity.Parent is SyRootItem)),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuOrderAZ, AppIconService.Instance.OrderAZ, btnOrderAZ_Click, isContainerOrRoot),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuOrderZA, AppIconService.Instance.OrderZA, btnOrderZA_Click, isContainerOrRoot),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuExpandAll, AppIconService.Instance.ExpandAll, btnExpandAll_Click, true),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuCompressAll, AppIconService.Instance.CompressAll, btnCompressAll_Click, true),
            new SyToolStripSeparator(),
            NewItemMenuEntry(LangHelper.FormConfiguration_menuImport, AppIconService.Instance.Import, btnImport_Click, true),
            NewItemMenuEntry(LangHelper.FormTaskBar_menuSPS, AppIconService.Instance.AppSPS, menuSPS_Click, true),
        };
    }

    /// <summary>
    /// Each entry gets a bitmap made from the icon, the click handler, and its enabled state.
    /// </summary>
    private static ToolStripMenuItem NewItemMenuEntry(string text, Icon icon, EventHandler click, bool enabled)
    {
        ToolStripMenuItem item = new ToolStripMenuItem(text, icon.ToBitmapSafe(), click);
        item.Enabled = enabled;
        return item;
    }

    private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
    {
        // The menu is rebuilt on every opening, so its captions and enabled states follow the
        // current selection, such as Remove becoming Reset for a deleted item.
        RefreshItemMenu(sender as ToolStripDropDown);
    }

    private void itemManagerToolStripMenuItem_Opening(object sender, CancelEventArgs e)
    {
        RefreshItemMenu(sender as ToolStripDropDown);
    }

    /// <summary>
    /// The old entries are cleared and replaced with new ones each time, not updated in place; both
    /// menus go through here.
    /// </summary>
    private void RefreshItemMenu(ToolStripDropDown dropDown)
    {
        dropDown.Items.Clear();
        dropDown.Items.AddRange(CreateContextItemMenu(treeViewSyItem.CurrEntity));
    }
    #endregion

    #region Menu bar
    private void extensionManagerToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Flips the service on or off, then reads the caption back from the service so it shows
        // the state actually reached.
        if (ExtensionManagerService.IsStarted)
        {
            ExtensionManagerService.Stop();
        }
        else
        {
            ExtensionManagerService.Start();
        }
        extensionManagerToolStripMenuItem.Text = ExtensionManagerService.GetLabelSwitcher;
    }

    private void orphanScanToolStripMenuItem_Click(object sender, EventArgs e)
    {
        using (FormOrphans form = new FormOrphans())
        {
            form.ShowDialog(this);
        }
        // Items removed there are only marked as deleted, so a repaint shows them struck out.
        treeViewSyItem.RefreshTree();
    }

    /// <summary>
    /// Writes an autorun.inf at the root of the removable drive SyMenu runs from, so the drive
    /// shows SyMenu's icon and offers to start it.
    /// </summary>
    private void AutorunInf_Click(object sender, EventArgs e)
    {
        try
        {
            // Any drive type other than removable is refused; errors such as a drive that is not
            // ready or a failed write end in the catch below and are shown as a message.
            if (new DriveInfo(ConfigurationHelper.AppDrive).DriveType != DriveType.Removable)
            {
                MessageBox.Show(LangHelper.FormConfiguration_msg_AutorunInfOnlyInRemovableDrives, LangHelper.FormConfiguration_msg_AutorunInfTitleError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string autorunPath = Path.Combine(ConfigurationHelper.AppDrive, "autorun.inf");
            // The question is asked only when the file already exists, and only Yes goes on to
            // overwrite it.
            if (File.Exists(autorunPath) && MessageBox.Show(LangHelper.FormConfiguration_msg_AutorunInfAlreadyExists, LangHelper.FormConfiguration_msg_AutorunInfTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Strips the drive part so the path is relative to the drive root; if AppDrive were
            // "E:\", "E:\Apps\SyMenu.exe" would give "Apps\SyMenu.exe".
            string exePath = Application.ExecutablePath.Substring(ConfigurationHelper.AppDrive.Length);
            // Written with CRLF line ends; open and icon both point at the running executable.
            File.WriteAllText(autorunPath, $"[autorun]\r\nopen={exePath}\r\nicon={exePath}\r\naction=SyMenu\r\nlabel=SyMenu\r\n");
            MessageBox.Show(LangHelper.FormConfiguration_msg_AutorunInfCreationSuccessful, LangHelper.FormConfiguration_msg_AutorunInfTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, LangHelper.FormConfiguration_msg_AutorunInfTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void proxySyMenusToolStripMenuItem_Click(object sender, EventArgs e)
    {
        using (FormProxy form = new FormProxy())
        {
            form.ShowDialog(this);
        }
    }

    private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        using (FormOptions form = new FormOptions(FormStartPosition.CenterParent))
        {
            form.ShowDialog(this);
        }
        // The language and the enabled features may have changed there.
        Translate();
        // Running it again with the same entity rebuilds labels and tab pages, such as the gesture
        // page that depends on ConfigurationHelper.GestureManagerVisible.
        PanelManager(treeViewSyItem.CurrEntity);
    }

    private void helpSyMenuToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // These handlers only pass a fixed address from ConfigurationHelper to ProcessStartCore.
        ProcessHelper.ProcessStartCore(ConfigurationHelper.UrlWebSiteManual);
    }

    private void visitSyMenusToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ProcessHelper.ProcessStartCore(ConfigurationHelper.UrlWebSite);
    }

    private void visitForumToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ProcessHelper.ProcessStartCore(ConfigurationHelper.UrlWebSiteForum);
    }

    private void visitChangelogStripMenuItem_Click(object sender, EventArgs e)
    {
        ProcessHelper.ProcessStartCore(ConfigurationHelper.UrlWebSiteChangelog);
    }

    private void facebookToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ProcessHelper.ProcessStartCore(ConfigurationHelper.UrlFacebook);
    }

    private void linkedInToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ProcessHelper.ProcessStartCore(ConfigurationHelper.UrlLinkedIn);
    }

    private void donationToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ProcessHelper.ProcessStartCore(ConfigurationHelper.UrlWebSiteDonate);
    }

    private void updateSyMenusToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The check runs on the UI thread, so the wait cursor shows while the form is blocked and
        // is reset before any message appears.
        Cursor = Cursors.WaitCursor;
        SyMenu.Libraries.Entities.Entities.VersionChecker versionCheck = VersionCheckerHelper.CheckRunningVersion();
        Cursor = Cursors.Arrow;

        // Three outcomes: the online check failed, the running version is current, or a newer
        // version exists and the updater opens.
        if (!versionCheck.IsOnlineCheckSucceded)
        {
            MessageBox.Show(versionCheck.ErrorInOnLineCheck, LangHelper.SyMenu_GenericErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else if (versionCheck.IsVersionUpdated)
        {
            MessageBox.Show(LangHelper.FormConfiguration_msg_UpToDateVersion, "SyMenu", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
            // The updater receives both the version found online and the running one.
            using (FormUpdater form = new FormUpdater(versionCheck.AvailableVersionOnWeb, versionCheck.RunningVersion))
            {
                form.ShowDialog(this);
            }
        }
    }

    private void menuAboutSyMenu_Click(object sender, EventArgs e)
    {
        using (FormSplash form = new FormSplash())
        {
            // The splash is centred on this form, at half its width and height from its top-left
            // corner.
            form.ShowDialog(new Point(Location.X + Width / 2, Location.Y + Height / 2));
        }
    }
    #endregion
}
