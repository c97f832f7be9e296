/*
 * Saves the menu item tree held by SyRootService.Instance to a zipped XML file and loads it back,
 * and answers lookups over a cached flat copy of that tree. SerializeXml writes an SyRoot
 * document, backs up the old file first when its content differs and backups are on, then saves.
 * DeserializeXml replaces the root, writes an empty document if no file exists, and rebuilds
 * entities recursively by element name. Lookups go through GetFlatSyItemList, whose cache is
 * rebuilt only when forced, empty or cleared by ResetListItems, so callers must reset or force a
 * reload after the tree changes.
 */
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Interfaces;
using System.Linq;
using System.Xml.Linq;

namespace SyMenu.Libraries.Services;

public static class SyItemsService
{
    public static void SerializeXml()
    {
        XDocument xCurrApp = new XDocument(new XDeclaration("1.0", "UTF-16", null));
        XElement xRoot = new XElement("SyRoot");
        SyRootService.Instance.RemoveDeletedItem();
        foreach (var currItem in SyRootService.Instance.ListItems)
            xRoot.Add(currItem.GetXmlElementFromInstance());

        xCurrApp.Add(xRoot);

        // save backup configuration file only if requested
        var currFile = GetItemFileContent();
        // The backup is taken only when a file already exists, its text differs from the new
        // document and backups are enabled; it must run before SaveItemFileContent overwrites the
        // file.
        if (null != currFile && currFile.ToString() != xCurrApp.ToString() && ConfigurationHelper.IsBackupConfigurationEnabled)
            ConfigurationHelper.BackupConfigurationFile(ConfigurationHelper.FileConfigurationItemsZippedFullPath);

        SaveItemFileContent(xCurrApp);
    }

    public static void DeserializeXml()
    {
        // The root is replaced before reading so that no item from an earlier load survives; every
        // top-level element is attached to this new instance.
        SyRootService.Instance = new SyRootItem();
        var xCurrApp = GetItemFileContent();
        if (null == xCurrApp)
        {
            // When no file exists, an empty SyRoot document is written so the next load finds one.
            xCurrApp = new XDocument(new XDeclaration("1.0", "UTF-16", null), new XElement("SyRoot"));
            SaveItemFileContent(xCurrApp);
        }

        var xRootApp = xCurrApp.Element("SyRoot");

        // An empty zip entry yields an empty XDocument with no SyRoot element, so nothing is
        // loaded and no file is rewritten.
        if (xRootApp != null)
            foreach (var currEl in xRootApp.Elements())
                LoadChildInstance(SyRootService.Instance, currEl);
    }

    private static void SaveItemFileContent(XDocument doc)
    {
        // XDocument.ToString omits the declaration, so it is prepended by hand to keep the saved
        // text a full XML document.
        CompressionHelper.CreateZipFileFromString(doc.Declaration + System.Environment.NewLine + doc.ToString(), ConfigurationHelper.FileConfigurationItemsName, ConfigurationHelper.FileConfigurationItemsZippedFullPath.FullName);
        // FileInfo caches file state, so Refresh is needed for Exists and later reads to see the
        // file just written.
        ConfigurationHelper.FileConfigurationItemsZippedFullPath.Refresh();
    }

    private static XDocument GetItemFileContent()
    {
        XDocument res = null;
        if (ConfigurationHelper.FileConfigurationItemsZippedFullPath.Exists)
        {
            var str = CompressionHelper.UnzipFileToString(ConfigurationHelper.FileConfigurationItemsZippedFullPath.FullName);
            if (string.IsNullOrEmpty(str))
                return new XDocument();

            // remove <?xml version="1.0" encoding="utf-16"?>
            int index = str.IndexOf("?>");
            // Everything through the first "?>" is dropped: "<?xml ...?>\r\n<SyRoot/>" becomes
            // "\r\n<SyRoot/>", which parses because leading whitespace is allowed without a
            // declaration. With no "?>", index is -1 and the string is left unchanged.
            if (index > 0)
                str = str.Substring(index + 2);

          res = XDocument.Parse(str);
        }
        return res;
    }

    /// <summary>
    /// Creates the entity type matching the element name under the given parent; an unknown name
    /// returns early, so that element and its whole subtree are skipped.
    /// </summary>
    private static void LoadChildInstance(ISyContainer parent, XElement elChild)
    {
        SyBaseEntity container = null;
        switch (elChild.Name.ToString())
        {
            case "SyFolder":
                container = new SyFolder(parent, ConfigurationHelper.AppDrive, elChild);
                break;
            case "SySeparator":
                container = new SySeparator(parent, ConfigurationHelper.AppDrive, elChild);
                break;
            case "SyLabel":
                container = new SyLabel(parent, ConfigurationHelper.AppDrive, elChild);
                break;
            case "SyDocument":
                container = new SyDocument(parent, ConfigurationHelper.AppDrive, elChild);
                break;
            case "SyProgramCmd":
                container = new SyProgramCmd(parent, ConfigurationHelper.AppDrive, elChild);
                break;
            case "SyWinCmd":
                container = new SyWinCmd(parent, ConfigurationHelper.AppDrive, elChild);
                break;
            case "SyContainer":
                container = new SyContainer(parent, ConfigurationHelper.AppDrive, elChild);
                break;
            case "SyLink":
                container = new SyLink(parent, ConfigurationHelper.AppDrive, elChild);
                break;
            default:
                return;
        }

        // Only entities implementing ISyContainer recurse into child elements; child elements of
        // any other type are ignored.
        if (container is ISyContainer)
            foreach (var oChild in elChild.Elements())
                LoadChildInstance(container as ISyContainer, oChild);
    }
     
    public static SyBaseEntity GetItemFromGuid(string guid, bool excludeHided, bool forceListReload)
    {
        // The search covers containers, separators and labels too, and returns the first item in
        // pre-order whose Guid matches, or null.
        return GetFlatSyItemList(excludeHided, false, false, false, forceListReload).FirstOrDefault(currItem => currItem.Guid == guid);
    }

    public static SyProgramCmd GetItemFromShortcut(string shortcut, bool excludeHided, bool forceListReload)
    {
        if (string.IsNullOrEmpty(shortcut))
            return null;

        // Only launchable items are scanned, and Shortcut is compared case-insensitively, so
        // "CTRL+A" matches "Ctrl+A".
        foreach (var currItem in GetFlatSyItemList(excludeHided, true, true, true, forceListReload))
            if (currItem is SyProgramCmd && string.Compare((currItem as SyProgramCmd).Shortcut, shortcut, true) == 0)
                return currItem as SyProgramCmd;

        return null;
    }


    #region height level services

    public static System.Collections.Generic.List<SyBaseEntity> GetFlatSyItemList(bool excludeHided, bool forceListReload)
    {
        // A null filter is normalized to empty, which every name matches, so this returns all
        // non-container, non-separator, non-label items sorted by name.
        return GetFlatSyItemList(null, false, excludeHided, forceListReload);
    }

    public static System.Collections.Generic.List<SyBaseEntity> GetFlatSyItemList(string filter, bool includeDescription, bool excludeHided, bool forceListReload)
    {
        var list = new System.Collections.Generic.List<SyBaseEntity>();
        var listSource = GetFlatSyItemList(excludeHided, true, true, true, forceListReload);
        // A whitespace-only filter is treated as empty, so every item matches.
        if (string.IsNullOrEmpty(filter) || filter.Trim() == string.Empty)
            filter = string.Empty;

        foreach (var curr in listSource)
        {
            bool isFound = false;
            if (ConfigurationHelper.SearchInsideItemsEnabled)
            {
                if (curr.Name.IndexOf(filter, System.StringComparison.OrdinalIgnoreCase) >= 0)
                    isFound = true;
            }
            else
            {
                // Outside inside-search mode, the filter must start the name or follow a space:
                // "note" matches "Notepad" and "My Notepad" but not "Keynote".
                if (curr.Name.StartsWith(filter, System.StringComparison.OrdinalIgnoreCase) || curr.Name.IndexOf(" " + filter, System.StringComparison.OrdinalIgnoreCase) >= 0)
                    isFound = true;
            }

            // another chance ... try to find into description. All items 
            // without name find in Name and other with find in Description must
            // be catched
            if (!isFound && includeDescription && filter.Split(' ').All(c => curr.Description.IndexOf(c, System.StringComparison.OrdinalIgnoreCase) >= 0))
                isFound = true;

            if (isFound)
                list.Add(curr);
        }

        // Results are sorted by Name using culture-sensitive string.CompareTo.
        list.Sort((e1, e2) => e1.Name.CompareTo(e2.Name));

        return list;
    }

    private delegate void RecursiveLoadFlatItemList(SyBaseEntity item);

    /// <summary>
    /// Flat pre-order cache of every entity in the tree; it is null until the first load and after
    /// ResetListItems.
    /// </summary>
    private static System.Collections.Generic.List<SyBaseEntity> _FlatSyItemList { get; set; }

    public static void ResetListItems()
    {
        _FlatSyItemList = null;
    }

    public static System.Collections.Generic.List<SyBaseEntity> GetFlatSyItemList(bool excludeHided, bool excludeSyContainer, bool excludeSeparator, bool excludeLabel, bool forceListReload)
    {
        // An empty tree leaves the cache empty, so it is rebuilt on every call.
        if (forceListReload || null == _FlatSyItemList || _FlatSyItemList.Count == 0)
        {
            _FlatSyItemList = new System.Collections.Generic.List<SyBaseEntity>();

            // First create delegate so it can call itself
            RecursiveLoadFlatItemList rec = null;
            rec = (item) =>
            {
                // Each parent is added before its children, which gives pre-order; FirstOrDefault
                // lookups rely on this order.
                _FlatSyItemList.Add(item);
                if (item is ISyContainer)
                    foreach (SyBaseEntity currItemLoop in (item as SyContainer).ListItems)
                        rec(currItemLoop);
            };

            foreach (SyBaseEntity curr in SyRootService.Instance.ListItems)
                rec(curr);
        }

        // A new filtered list is returned on each call, so callers can change it without affecting
        // the cache, though the entities themselves are shared.
        return _FlatSyItemList
            .Where(i => 
                    (!excludeSyContainer || !(i is SyContainer)) &&
                    (!excludeSeparator || !(i is SySeparator)) &&
                    (!excludeLabel || !(i is SyLabel)) &&
                    (!excludeHided || !i.IsHided))
            .ToList();
    }
    #endregion
}
