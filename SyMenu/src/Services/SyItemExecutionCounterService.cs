/*
 * Keeps a per-GUID count of how often each menu item has run, in a static list shared by the whole
 * program. InitializeExecutionCounterFileList creates the list and loads it once from a zipped
 * UTF-16 XML file. AddExecutionIteration and GetExecutionIteration then update and read it, and
 * OrderSyItemListByExecutionIteration sorts items by it. SaveExecutionCounterFiles writes it back
 * and drops counts whose GUID no longer resolves to an item. Before initialization the list is
 * null: adds do nothing and reads return 0.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;

namespace SyMenu.Services
{
    public static class SyItemExecutionCounterService
    {
        /// <summary>
        /// Stops repeated initialization from reloading the file and adding duplicate entries.
        /// </summary>
        private static bool IsInitialized;

        public static List<SyExecutionCounterEntity> ExecutionCounterList { get; private set; }

        public static void AddExecutionIteration(string guid)
        {
            if (ExecutionCounterList == null) { return; }

            // A linear search that returns the first entry with an equal GUID.
            SyExecutionCounterEntity syExecutionCounterEntity = ExecutionCounterList.Find(currItem => currItem.Guid == guid);

            if (syExecutionCounterEntity != null)
            {
                syExecutionCounterEntity.ExecutionCounter += 1;
            }
            else
            {
                // A GUID seen for the first time gets a new entry instead of an increment.
                ExecutionCounterList.Add(new SyExecutionCounterEntity(guid));
            }
        }

        public static int GetExecutionIteration(string guid)
        {
            if (ExecutionCounterList == null) { return 0; }

            SyExecutionCounterEntity syExecutionCounterEntity = ExecutionCounterList.Find(currItem => currItem.Guid == guid);

            if (syExecutionCounterEntity != null)
            {
                return syExecutionCounterEntity.ExecutionCounter;
            }

            return 0;
        }
                
        public static void SaveExecutionCounterFiles()
        {
            SerializeXml();
        }

        /// <summary>
        /// Needs the list to be initialized, since Find is called on it directly. Each item's count
        /// is written into its TemporaryVariableInt, so the items passed in are changed.
        /// </summary>
        public static List<SyBaseEntity> OrderSyItemListByExecutionIteration(List<SyBaseEntity> listItems)
        {
            foreach (var item in listItems)
            {
                SyExecutionCounterEntity syExecutionCounterEntity = ExecutionCounterList.Find(currItem => currItem.Guid == item.Guid);
                if (syExecutionCounterEntity == null)
                {
                    item.TemporaryVariableInt = 0;
                }
                else
                {
                    item.TemporaryVariableInt = syExecutionCounterEntity.ExecutionCounter;
                }
            }

            // Returns a new list sorted by count, highest first, then by name. Example: Cat 5,
            // Beta 0, Alpha 5 becomes Alpha, Cat, Beta.
            return listItems.OrderByDescending(x => x.TemporaryVariableInt).ThenBy(x => x.Name).ToList();
        }

        #region Serialization

        private static void SerializeXml()
        {
            /// A bit of explanation
            /// Here we want to have a linq xdocument to build it without having xml file in the first place
            /// The we create a linq xelement based on an xml file, the root element
            /// With xml file element we call the add method
            /// We don't use xelement.load(path) because of custom encoding with byte order mark
            /// Because of utf16, string object are used so there is not unicode slashes (&#353 => š) nor "//?+12" added in the begining
            /// We create a zip file to compress the generated xml file


            if (ExecutionCounterList == null)
            { 
                return; 
            }

            XDocument xDocument = new XDocument(
                new XDeclaration(@"1.0", @"UTF-16", null)
                );
            XElement xElementSyRoot = new XElement(@"SyRoot");

            foreach (var currItem in ExecutionCounterList)
            {
                // Entries with no GUID, or for items that no longer exist, are left out, so their
                // counts are lost at the next save.
                if (currItem.Guid == null || SyItemsService.GetItemFromGuid(currItem.Guid, false, false)==null)
                {
                    continue;
                }
                XElement xElementItem = new XElement("SyItem");
                xElementItem.Add(new XAttribute("guid", currItem.Guid));
                xElementItem.Add(new XAttribute("counter", currItem.ExecutionCounter));
                xElementSyRoot.Add(xElementItem);
            }
            
            xDocument.Add(xElementSyRoot);

            // XDocument.ToString() leaves out the declaration, so it is prepended by hand with a
            // newline.
            string temp=xDocument.Declaration?.ToString() + System.Environment.NewLine + xDocument;

            CompressionHelper.CreateZipFileFromString(temp, ConfigurationHelper.FileExecutionCounterName,
                ConfigurationHelper.FileExecutionCounterZippedFullPath.FullName);
            // FileInfo caches its state; without this a later load would still see no file.
            ConfigurationHelper.FileExecutionCounterZippedFullPath.Refresh();
        }

        private static void DeserializeXml()
        {

            FileInfo fileInfo = ConfigurationHelper.FileExecutionCounterZippedFullPath;

            // With no saved file, the list stays empty.
            if (!fileInfo.Exists)
            {
                return;
            }
         
            string tmpStrXml = CompressionHelper.UnzipFileToString(ConfigurationHelper.FileExecutionCounterZippedFullPath.FullName);
            if (!string.IsNullOrEmpty(tmpStrXml))
            {
                // Removes everything up to and including the first "?>", so only the root element
                // is parsed. Text without it is parsed whole.
                int tmpXmlHeaderEndIndex = tmpStrXml.IndexOf(@"?>");
                if (tmpXmlHeaderEndIndex > 0)
                {
                    tmpStrXml = tmpStrXml.Substring(tmpXmlHeaderEndIndex + 2);

                }

                XDocument xDocumentLoaded = XDocument.Parse(tmpStrXml);
                XElement xElementRoot = xDocumentLoaded.Element(@"SyRoot");
                if (xElementRoot != null)
                {
                    foreach (XElement item in xElementRoot.Elements())
                    {
                        string guid = XDocumentHelper.ValueFromAttribute("guid", item, string.Empty);
                        // Missing attributes fall back to an empty GUID or a count of 0. Rows
                        // without a GUID are dropped, and a duplicated GUID is added twice, with
                        // Find later using the first.
                        int counter = XDocumentHelper.ValueFromAttribute("counter", item, 0);
                        if (!string.IsNullOrEmpty(guid))
                        {
                            ExecutionCounterList.Add(new SyExecutionCounterEntity(guid, counter));
                        }
                    }
                }

            }

        }

        #endregion

        public static void InitializeExecutionCounterFileList()
        {
            if (!IsInitialized)
            {
                // The list must exist before DeserializeXml runs, because that method adds the
                // loaded entries to it.
                ExecutionCounterList = new List<SyExecutionCounterEntity>();
                DeserializeXml();
                IsInitialized = true;
            }
        }
    }
}
