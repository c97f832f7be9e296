using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XLinq;
using System.Query;
using SyMenu.Interfaces;
using SyMenu.Helpers;

namespace SyMenu.Services
{
    /// <summary>
    /// Loads and saves the item tree in the zipped configuration file and keeps a cached flat list
    /// of all items for searching.
    /// </summary>
    public static class SyItemsService
    {
        static List<SyBaseEntity> _FlatSyItemList
        { get; set; }

        /// <summary>
        /// Rebuilds the whole XML from the in-memory root, backs up the previous zip when the
        /// content changed, then overwrites the zip.
        /// </summary>
        public static void SerializeXml()
        {
            // create a fresh xml content
            XDocument doc = new XDocument(new XDeclaration("1.0", "UTF-16", null));
            XElement elRoot = new XElement("SyRoot");
            // don't delete this, this is a memory synchronization, not the last deletion
            SyRootService.Instance.RemoveDeletedItem();

            foreach (var item in SyRootService.Instance.ListItems)
            {
                elRoot.Add(item.GetXmlElementFromInstance());
            }
            doc.Add(elRoot);

            // if the new XML is different from the last, make a backup of compressed file
            XDocument lastDoc = GetItemFileContent();
            // The backup is taken before saving, so the .bak.zip always holds the previous
            // content, not the new one; a first save with no existing file makes no backup.
            if (lastDoc != null && lastDoc.Xml != doc.Xml)
            {
                if (ConfigurationHelper.IsBackupConfigurationEnabled)
                    File.Copy(ConfigurationHelper.FileConfigurationItemsZippedFullPath.FullName, ConfigurationHelper.FileConfigurationItemsZippedFullPath.FullName.Replace(".zip", ".bak.zip"),true);
            }

            SaveItemFileContent(doc);
        }

        /// <summary>
        /// Replaces the root instance before reading, so items already in memory are dropped even
        /// when the file holds no SyRoot element.
        /// </summary>
        public static void DeserializeXml()
        {
            // create a fresh new instance
            SyRootService.Instance = new SyRootItem();

            XDocument doc = GetItemFileContent();
            if (doc == null)
            {
                // if no file exists then create a fresh one
                doc = new XDocument(new XDeclaration("1.0", "UTF-16", null), new XElement("SyRoot"));
                // A missing configuration is written out at once as an empty SyRoot, so the next
                // load finds a file.
                SaveItemFileContent(doc);
            }
            XElement elRoot = doc.Element("SyRoot");
            if (elRoot != null)
            {
                // it's a instance item type analyser, he call the good instance type and pass her the corresponding element to the constructor
                // if the new item type is a container, then this code explore and analyse the children
                // with this techniqueof recursivity, all the xml configuration file will be explored
                foreach (var elChild in elRoot.Elements())
                    LoadChildInstance(SyRootService.Instance, elChild);

            }
        }

        private static void SaveItemFileContent(XDocument doc)
        {
            // the declaration is written explicitly to keep double quotes
            string s = doc.Declaration + Environment.NewLine + doc.ToString();
            // The declaration is written by hand because doc.ToString() leaves it out.
            CompressionHelper.CreateZipFileFromString(s, ConfigurationHelper.FileConfigurationItemsName, ConfigurationHelper.FileConfigurationItemsZippedFullPath.FullName);
            ConfigurationHelper.FileConfigurationItemsZippedFullPath.Refresh();
        }

        private static XDocument GetItemFileContent()
        {
            XDocument doc = null;
            if (ConfigurationHelper.FileConfigurationItemsZippedFullPath.Exists)
            {
                string s = CompressionHelper.UnzipFileToString(ConfigurationHelper.FileConfigurationItemsZippedFullPath.FullName);
                // The declaration is stripped before parsing; if no "?>" is found, or it sits at
                // position 0, the whole string is parsed as is.
                int n = s.IndexOf("?>");
                if (n > 0)
                    s = s.Substring(n + 2);
                doc = XDocument.Parse(s);
            }
            // converter from xml file to compressed file
            if (doc == null && ConfigurationHelper.FileConfigurationItemsFullPath.Exists)
            {
                // this simple instuction is a loader for xml files
                using (StreamReader sr = ConfigurationHelper.FileConfigurationItemsFullPath.OpenText())
                {
                    doc = XDocument.Load(sr);
                }
                // and after a correct loading, it convert the xml to compressed container and suppress it
                if (doc != null)
                {
                    SaveItemFileContent(doc);
                    ConfigurationHelper.FileConfigurationItemsFullPath.Delete();
                }
            }
            return doc;
        }

        /// <summary>
        /// Creates the item matching the element name under the given parent and recurses into
        /// containers; unknown element names are skipped together with all their children.
        /// </summary>
        private static void LoadChildInstance(ISyContainer parent, XElement elChild)
        {
            SyBaseEntity item = null;
            

            // the correct item is instantiated corresponding to the XElement type
            switch (elChild.Name.ToString())
            {
                case "SyFolder":
                    item = new SyFolder(parent, ConfigurationHelper.AppDrive, elChild);
                    break;
                case "SySeparator":
                    item = new SySeparator(parent, ConfigurationHelper.AppDrive, elChild);
                    break;
                case "SyDocument":
                    item = new SyDocument(parent, ConfigurationHelper.AppDrive, elChild);
                    break;
                case "SyProgramCmd":
                    item = new SyProgramCmd(parent, ConfigurationHelper.AppDrive, elChild);
                    break;
                case "SyWinCmd":
                    item = new SyWinCmd(parent, ConfigurationHelper.AppDrive, elChild);
                    break;
                case "SyContainer":
                    item = new SyContainer(parent, ConfigurationHelper.AppDrive, elChild);
                    break;
                case "SyLink":
                    item = new SyLink(parent, ConfigurationHelper.AppDrive, elChild);
                    break;
                default:
                    return;
            }

            // We load every child (recursively if the item is a container)
            if (item is ISyContainer)
            {
                foreach (var elChildInContainer in elChild.Elements())
                    LoadChildInstance(item as ISyContainer, elChildInContainer);

            }

        }

        /// <summary>
        /// Calls the GetFlatSyItemList and filter form the guid
        /// </summary>
        /// <param name="guid">the desired guid</param>
        /// <param name="excludeHided">should we exclude hided artifcts</param>
        /// <returns>a SyBaseEntity</returns>
        public static SyBaseEntity GetItemFromGuid(string guid, bool excludeHided, bool forceListReload)
        {
            // Containers and separators are kept here, so a guid can match a folder too.
            List<SyBaseEntity> list = GetFlatSyItemList(excludeHided,false, false, forceListReload);
            return list.FirstOrDefault(currItem => currItem.Guid == guid);
        }

        /// <summary>
        /// Find a given item from the shortcut reference
        /// </summary>
        /// <param name="shortcut"></param>
        /// <param name="excludeHided">should we exclude hided artifcts</param>
        /// <returns></returns>
        public static SyProgramCmd GetItemFromShortcut(string shortcut, bool excludeHided, bool forceListReload)
        {
            if (string.IsNullOrEmpty(shortcut))
                return null;
            // checker is valid with interfaces/classes 
            List<SyBaseEntity> list = GetFlatSyItemList(excludeHided, true,  true, forceListReload);
            foreach (var item in list)
                if (item is SyProgramCmd && string.Compare((item as SyProgramCmd).Shortcut, shortcut, true) == 0)
                    return item as SyProgramCmd;
            return null;
        }

        /// <summary>
        /// Returns a list flatten from all items / it helps to make aggregation for any filter
        /// </summary>
        public static List<SyBaseEntity> GetFlatSyItemList(bool excludeHided, bool forceListReload)
        {
            return GetFlatSyItemList(null, excludeHided, forceListReload);
        }

        /// <summary>
        /// Matches names case-insensitively: anywhere in the name when searching inside items is
        /// enabled, otherwise at the start of the name or of any word after a space. A null or
        /// blank filter matches every item.
        /// </summary>
        public static List<SyBaseEntity> GetFlatSyItemList(string filter, bool excludeHided, bool forceListReload)
        {
            List<SyBaseEntity> list = new List<SyBaseEntity>();
            var tmpFlatItemList = GetFlatSyItemList(excludeHided, true, true, forceListReload);

            if (string.IsNullOrEmpty(filter) || filter.Trim() == string.Empty)
                filter = string.Empty;
            foreach (var item in tmpFlatItemList)
            {
                if (ConfigurationHelper.SearchInsideItemsEnabled)
                {

                    if (item.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0)
                        list.Add(item);
                }
                else
                {
                    if (item.Name.StartsWith(filter, StringComparison.OrdinalIgnoreCase)
                    || item.Name.IndexOf(" " + filter, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        list.Add(item);
                    }
                }
            }

            // order the final list before return
            // order list by item name in order to display tooltip in the right order
            list.Sort(delegate(SyBaseEntity e1, SyBaseEntity e2)
            { return e1.Name.CompareTo(e2.Name); });

            return list;
        }

        #region Private methods to navigate along items

        /// <summary>
        /// This recursive delegate could use all the actions i need
        /// </summary>
        /// <param name="item"></param>
        delegate void RecursiveLoadFlatItemList(SyBaseEntity item);

        /// <summary>
        /// Browse all children of a container recursively
        /// </summary>
        /// <param name="excludeHided">exclude hided items</param>
        /// <param name="excludeSyContainer">exclude Containers</param>
        /// <param name="excludeSeparator">exclude separators</param>
        /// <returns></returns>
        internal static List<SyBaseEntity> GetFlatSyItemList(bool excludeHided, bool excludeSyContainer, bool excludeSeparator, bool forceListReload)
        {
            // The cache is rebuilt only on request or when empty, so after edits callers must pass
            // forceListReload or call ResetListItems.
            if (forceListReload || _FlatSyItemList == null || _FlatSyItemList.Count == 0)
            {
                // close the full list in order to force its reloading
                _FlatSyItemList = new List<SyBaseEntity>();

                RecursiveLoadFlatItemList rec = null;
                rec = delegate(SyBaseEntity item)
                {
                    // we also store the object reference to the item object
                    _FlatSyItemList.Add(item);
                    // if it's a container then recurse descend the children
                    if (item is ISyContainer)
                    {
                        // We could simple declare this local variable
                        SyContainer itemAsContainer = item as SyContainer;
                        foreach (var tn in itemAsContainer.ListItems)
                            rec(tn);
                    }
                };

                // Main code : load from root and loop to children
                foreach (var tn in SyRootService.Instance.ListItems)
                    rec(tn);
            }

            // Filtering works on the cached list and returns a new list, so callers never change
            // the cache itself.
            var query = from i in _FlatSyItemList
                        where
                           (!excludeSyContainer || !(i is SyContainer))
                        && (!excludeSeparator || !(i is SySeparator))
                        && (!excludeHided || !i.IsHided)
                        select i;

            return query.ToList<SyBaseEntity>();

        }

        #endregion

        /// <summary>
        /// Reset the objects list! This method is used by the syncronization mechanism
        /// </summary>
        public static void ResetListItems()
        {
            _FlatSyItemList = null;
        }

    }

}
