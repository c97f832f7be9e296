/*
 * Decides which item actions are available and builds the shared extension menu that offers them.
 * GetActionsForItem starts with every action allowed and switches some off by item type and by
 * whether the process is elevated. ExtendedMenuHelper creates its menu items once, in a static
 * constructor. Each GetDropDownItemExtension call reconfigures those same instances and stores the
 * item and callback in static fields, which ClickOnItem reads to report the chosen action. A click
 * therefore works only after GetDropDownItemExtension has run, and it refers to the item of the
 * latest call.
 */
using System;
using System.Windows.Forms;
using SyMenu.Controls;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Helpers;

public static class ExtendedActionHelper
{
    #region Generic Action for Items

    /// <summary>
    /// Link folders and documents lose Run as, Elevate and Delete. Hyperlinks also lose Open folder
    /// and Properties, while Windows commands lose only Delete. Elevate is off for every item when
    /// the process is already elevated, and Run is never turned off. A null item matches no type
    /// test, so every action stays allowed apart from Elevate when elevated.
    /// </summary>
    public static ActionsForItem GetActionsForItem(SyBaseEntity currentItem)
    {
        bool isAllowRun = true;
        bool isAllowOpenFolder = true;
        bool isAllowProperties = true;
        bool isAllowRunAs = true;
        bool isAllowElevate = true;
        bool isAllowDelete = true;

        #region Common to TaskBar and TreeView

        // Not allow Run as and Elevate if is LINK Folder

        if (currentItem is SyFolder && (currentItem as SyFolder).IsLink)
        {
            isAllowRunAs = false;
            isAllowElevate = false;
        }

        // Not allow Run as and Elevate if is DOCUMENT
        if (currentItem is SyDocument)
        {
            isAllowRunAs = false;
            isAllowElevate = false;
        }

        // Not allow Open folder, Properties, Run as and Elevate if is HYPERLINK
        if (currentItem is SyLink)
        {
            isAllowOpenFolder = false;
            isAllowProperties = false;
            isAllowRunAs = false;
            isAllowElevate = false;
        }

        // Do not allow Elevate item is SyMenu is already elevated
        if (UacHelper.IsSyMenuElevated)
        {
            isAllowElevate = false;
        }
        #endregion

        #region Only for Delete from TreeView

        // If is a FolderLink or Document, not allow delete
        if (currentItem is SyFolder && (currentItem as SyFolder).IsLink)
        {
            isAllowDelete = false;
        }

        if (currentItem is SyDocument)
        {
            isAllowDelete = false;
        }

        if (currentItem is SyLink)
        {
            isAllowDelete = false;
        }

        if (currentItem is SyWinCmd)
        {
            isAllowDelete = false;
        }

        #endregion

        return new ActionsForItem(
            isAllowRun,
            isAllowOpenFolder,
            isAllowProperties,
            isAllowRunAs,
            isAllowElevate,
            isAllowDelete);
    }
    /// <summary>
    /// Holds the flags as a fixed snapshot: the setters are private and the values come only from
    /// the constructor parameters.
    /// </summary>
    public class ActionsForItem(bool runEnable, bool openFolderEnable, bool propertiesEnable, bool runAsEnable, bool elevateEnable, bool deleteEnable)
    {
        public bool RunEnable { get; private set; } = runEnable;
        public bool OpenFolderEnable { get; private set; } = openFolderEnable;
        public bool PropertiesEnable { get; private set; } = propertiesEnable;
        public bool RunAsEnable { get; private set; } = runAsEnable;
        public bool ElevateEnable { get; private set; } = elevateEnable;
        public bool DeleteEnable { get; private set; } = deleteEnable;
    }


    #endregion
}

public static class ExtendedMenuHelper
{
    #region private variables
    /// <summary>
    /// Each field is a single menu item reused by every drop-down. A ToolStripItem belongs to one
    /// owner at a time, so adding these to a new menu takes them out of the previous one.
    /// </summary>
    private static readonly SyToolStripMenuItemMarquee _ExtensionRun;

    private static readonly SyToolStripMenuItemMarquee _ExtensionOpenFolder;

    private static readonly SyToolStripMenuItemMarquee _ExtensionProperties;

    private static readonly SyToolStripMenuItemMarquee _ExtensionRunAs;

    private static readonly SyToolStripMenuItemMarquee _ExtensionElevate;

    private static readonly SyToolStripMenuItemMarquee _ExtensionConfiguration;

    private static readonly SyToolStripMenuItemMarquee _ExtensionWebPage;

    private static readonly SyToolStripMenuItemMarquee _ExtensionLocalHelp;

    private static readonly SyToolStripMenuItemMarquee _ExtensionDeleteEnabled;

    /// <summary>
    /// Only this Yes entry, inside the enabled Delete item's sub-menu, carries the Delete action
    /// and a click handler.
    /// </summary>
    private static readonly SyToolStripMenuItemMarquee _ExtensionDeleteEnabledConfirm;

    /// <summary>
    /// Shown in place of the enabled Delete item when deletion is not allowed. It has no click
    /// handler.
    /// </summary>
    private static readonly SyToolStripMenuItemMarquee _ExtensionDeleteDisabled;

    // External
    private static SyMenu.Entities.AppDelegateGraphicalObjects.ManageClickOnItem _ManageClickOnItem;
    /// <summary>
    /// Set by GetDropDownItemExtension and read by ClickOnItem. Both stay null until the first
    /// call.
    /// </summary>
    private static SyMenu.Controls.SyToolStripMenuItemMarquee _CurrentClickedItem;
    #endregion

    #region constructor & destructor
    static ExtendedMenuHelper()
    {
        _ExtensionRun = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormTaskBar_Action_Run, SyMenu.Libraries.Services.AppIconService.Instance.Run, new EventHandler(ClickOnItem));
        _ExtensionOpenFolder = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormTaskBar_Action_OpenFolder, SyMenu.Libraries.Services.AppIconService.Instance.ClosedFolderMenu, new EventHandler(ClickOnItem));
        _ExtensionProperties = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormTaskBar_Action_Properties, SyMenu.Libraries.Services.AppIconService.Instance.Properties, new EventHandler(ClickOnItem));
        _ExtensionRunAs = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormTaskBar_Action_RunAs, SyMenu.Libraries.Services.AppIconService.Instance.RunAs, new EventHandler(ClickOnItem));
        _ExtensionElevate = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormConfiguration_chkRunAsAdmin, SyMenu.Libraries.Services.AppIconService.Instance.Uac, new EventHandler(ClickOnItem));
        // When the process is elevated, the item is rebuilt with the UacNotEnabled icon, replacing
        // the instance just created.
        if (UacHelper.IsSyMenuElevated)
        {
            _ExtensionElevate = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormConfiguration_chkRunAsAdmin, SyMenu.Libraries.Services.AppIconService.Instance.UacNotEnabled, new EventHandler(ClickOnItem));
        }

        _ExtensionConfiguration = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormTaskBar_Action_ConfigureItem, SyMenu.Libraries.Services.AppIconService.Instance.Options, new EventHandler(ClickOnItem));
        _ExtensionWebPage = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormTaskBar_Action_WebPage, SyMenu.Libraries.Services.AppIconService.Instance.VisitUrl, new EventHandler(ClickOnItem));
        _ExtensionLocalHelp = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormTaskBar_Action_LocalHelp, SyMenu.Libraries.Services.AppIconService.Instance.Chm, new EventHandler(ClickOnItem));
        _ExtensionDeleteDisabled = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormTaskBar_Action_Delete, SyMenu.Libraries.Services.AppIconService.Instance.Spacer);
        _ExtensionDeleteDisabled.Enabled = false;
        _ExtensionDeleteEnabled = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormTaskBar_Action_Delete, SyMenu.Libraries.Services.AppIconService.Instance.Spacer);
        // The enabled Delete item acts as a two-step confirmation: it opens a sub-menu with a
        // label and a Yes entry, and only the Yes entry acts.
        _ExtensionDeleteEnabled.DropDownItems.Add(FormHelper.CreateLabel(LangHelper.FormTaskBar_Action_DeleteConfirm));
        _ExtensionDeleteEnabledConfirm = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormGeneric_Yes.Replace("&", ""), SyMenu.Libraries.Services.AppIconService.Instance.Trash, new EventHandler(ClickOnItem));
        _ExtensionDeleteEnabled.DropDownItems.Add(_ExtensionDeleteEnabledConfirm);
        // Tags carry the action each item stands for. ClickOnItem casts the Tag back to
        // EnumSyItemAction, so every item wired to ClickOnItem is given one here.
        _ExtensionRun.Tag = SyMenu.Libraries.Entities.EnumSyItemAction.Run;
        _ExtensionOpenFolder.Tag = SyMenu.Libraries.Entities.EnumSyItemAction.Folder;
        _ExtensionProperties.Tag = SyMenu.Libraries.Entities.EnumSyItemAction.Properties;
        _ExtensionRunAs.Tag = SyMenu.Libraries.Entities.EnumSyItemAction.RunAs;
        _ExtensionElevate.Tag = SyMenu.Libraries.Entities.EnumSyItemAction.RunElevated;
        _ExtensionConfiguration.Tag = SyMenu.Libraries.Entities.EnumSyItemAction.Configuration;
        _ExtensionWebPage.Tag = SyMenu.Libraries.Entities.EnumSyItemAction.WebPage;
        _ExtensionLocalHelp.Tag = SyMenu.Libraries.Entities.EnumSyItemAction.LocalHelp;
        _ExtensionDeleteEnabledConfirm.Tag = SyMenu.Libraries.Entities.EnumSyItemAction.Delete;
    }


    #endregion

    #region public methods
    /// <summary>
    /// Returns null for items that are not extensible, leaving the item and callback stored by the
    /// previous call in place. Otherwise it returns ten entries: eight action items, the caller's
    /// separator, and one of the two Delete items.
    /// </summary>
    public static ToolStripItem[] GetDropDownItemExtension(SyMenu.Controls.SyToolStripMenuItemMarquee currentClickedItem, SyMenu.Entities.AppDelegateGraphicalObjects.ManageClickOnItem manageClickOnItem, SyMenu.Controls.SyToolStripSeparator separator)
    {

        if (!currentClickedItem.IsExtensible)
        {
            return null;
        }

        // Overwrites the previous item and callback, so a click always reports to whatever the
        // latest call stored.
        _ManageClickOnItem = manageClickOnItem;
        _CurrentClickedItem = currentClickedItem;

        // Manage Enable or disable actions
        ExtendedActionHelper.ActionsForItem actions = ExtendedActionHelper.GetActionsForItem(currentClickedItem.SyItem);

        // Extend action
        _ExtensionRun.Enabled = actions.RunEnable;
        _ExtensionOpenFolder.Enabled = actions.OpenFolderEnable;
        _ExtensionProperties.Enabled = actions.PropertiesEnable;
        _ExtensionRunAs.Enabled = actions.RunAsEnable;
        _ExtensionElevate.Enabled = actions.ElevateEnable;
        bool _enableDelete = actions.DeleteEnable;

        // By default enable Option menu
        _ExtensionConfiguration.Enabled = true;
        // Web page and Local help are reset on every call because the item instances are shared.
        // The checks below switch them back on only when this item has a URL or a help file.
        _ExtensionWebPage.Enabled = false;
        _ExtensionLocalHelp.Enabled = false;

        // Evaluate if exist a "Help" file or directory to open
        if (currentClickedItem.SyItem is SyWinCmd)
        {
            _ExtensionLocalHelp.Enabled = CheckForLocalHelpDocuments((currentClickedItem.SyItem as SyWinCmd));
        }

        // If is a Windows program, disible Configuration
        if (!(currentClickedItem.SyItem is SyFolder) && currentClickedItem.Tag is WinBaseEntity)
        {
            // An item that is not a folder but whose menu Tag is a WinBaseEntity loses both Delete
            // and Configuration, whatever GetActionsForItem decided for Delete.
            _enableDelete = false;
            _ExtensionConfiguration.Enabled = false;
        }

        // Verify Web URL
        if (currentClickedItem.SyItem is SyProgramCmd)
        {
            SyProgramCmd item = (currentClickedItem.SyItem as SyProgramCmd);
            if (!string.IsNullOrEmpty(item.Url))
            {
                _ExtensionWebPage.Enabled = true;
                _ExtensionWebPage.ToolTipText = LangHelper.SyMenu_Url + ": " + item.Url;
            }

            _ExtensionLocalHelp.Enabled = CheckForLocalHelpDocuments(item);
        }

        // The Delete entry is chosen by the combined flag. The separator passed in sits between
        // the actions and Delete.
        return [_ExtensionRun, _ExtensionOpenFolder, _ExtensionProperties, _ExtensionRunAs, _ExtensionElevate, _ExtensionConfiguration, _ExtensionWebPage, _ExtensionLocalHelp, separator, _enableDelete ? _ExtensionDeleteEnabled : _ExtensionDeleteDisabled];
    }

    #endregion

    #region private methods
    /// <summary>
    /// Looks up a help file or folder from the item's real path. When one is found, it sets the
    /// shared Local help item's icon and tooltip and returns true. A folder gets the folder icon.
    /// .txt, .md, .nfo and extensionless files get the text icon, and .htm, .html and .url get the
    /// web icon. .chm and any other extension get the help icon. When nothing is found or an
    /// exception occurs, it returns false and leaves the icon and tooltip as they were.
    /// </summary>
    private static bool CheckForLocalHelpDocuments(SyBaseCmd item)
    {
        try
        {
            string helpFile = Libraries.Helpers.FilesFoldersSearchHelper.GetHelpFileOrFolder(item.PathReal);
            if (!string.IsNullOrEmpty(helpFile))
            {
                // Set an icon help folder, starting with folder
                if (System.IO.Directory.Exists(helpFile))
                {
                    _ExtensionLocalHelp.Image = SyMenu.Libraries.Helpers.ImageObjectHelper.ToBitmapSafe(SyMenu.Libraries.Services.AppIconService.Instance.ClosedFolderMenu);
                }
                else
                {
                    // Documents types...
                    string ext = System.IO.Path.GetExtension(helpFile);
                    switch (ext.ToLower())
                    {
                        case ".txt":
                        case ".md":
                        case ".nfo":
                        // Path.GetExtension returns an empty string for a name without an
                        // extension, so such files are shown as text.
                        case "":
                            _ExtensionLocalHelp.Image = SyMenu.Libraries.Helpers.ImageObjectHelper.ToBitmapSafe(SyMenu.Libraries.Services.AppIconService.Instance.Text);
                            break;
                        case ".htm":
                        case ".html":
                        case ".url":
                            _ExtensionLocalHelp.Image = SyMenu.Libraries.Helpers.ImageObjectHelper.ToBitmapSafe(SyMenu.Libraries.Services.AppIconService.Instance.Url);
                            break;
                        case ".chm":
                        default:
                            _ExtensionLocalHelp.Image = SyMenu.Libraries.Helpers.ImageObjectHelper.ToBitmapSafe(SyMenu.Libraries.Services.AppIconService.Instance.Chm);
                            break;
                    }
                }

                _ExtensionLocalHelp.ToolTipText = LangHelper.SyMenu_Path + ": " + helpFile;
                return true;
            }
        }
        catch
        {
        }

        return false;
    }

    private static void ClickOnItem(object sender, EventArgs e)
    {
        // Reports the stored item, not the sender, so the action applies to the item of the latest
        // GetDropDownItemExtension call.
        SyMenu.Libraries.Entities.EnumSyItemAction EnumTag = (SyMenu.Libraries.Entities.EnumSyItemAction)((sender as SyMenu.Controls.SyToolStripMenuItemMarquee).Tag);
        // Invocar al delegado asignado
        _ManageClickOnItem.Invoke(_CurrentClickedItem, EnumTag);
    }

    #endregion
}
