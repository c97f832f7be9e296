using System.Collections.Generic;
using System.Xml.Linq;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;

namespace SyMenu.Services
{
    /// <summary>
    /// Keeps a most-recent-first list of launched items, with its length limited by
    /// RecentSyItemsNumber.
    /// </summary>
    public static class SyItemRecentService
    {
        public static bool _IsActive { get; set; }

        #region Serialization

        private static void SerializeXml()
        {
            /// A bit of explanation
            /// Here we want to have a linq xdocument to build it without having an xml file in the first place
            /// Then we create the root linq xelement
            /// With the root element we call the add method
            /// We don't use xelement.load(path) because of custom encoding with byte order mark
            /// Because of utf16, string object are used so there is not unicode slashes (&#353 => š) nor "//?+12" added in the begining
            /// We create a zip file to compress the generated xml file

            XDocument xDocument = new XDocument(
                new XDeclaration("1.0", "UTF-16", null));

            XElement xElement = new XElement("SyRoot");

            foreach (var item in RecentFileList)
            {
                // Only GUIDs are saved, and they are resolved back to items when the list is
                // loaded.
                xElement.Add(new XElement("SyItem", item.Guid));
            }
            xDocument.Add(xElement);

            string temp = xDocument.Declaration?.ToString() + System.Environment.NewLine + xDocument;

            CompressionHelper.CreateZipFileFromString(temp, ConfigurationHelper.FileRecentName,
               ConfigurationHelper.FileRecentZippedFullPath.FullName);
            // FileInfo caches its state; without this a later load would still see no file.
            ConfigurationHelper.FileRecentZippedFullPath.Refresh();

        }

        private static void DeserializeXml()
        {
            var fileInfo = ConfigurationHelper.FileRecentZippedFullPath;

            if (!fileInfo.Exists)
            {
                return;
            }
         
            string tmpStrXml = CompressionHelper.UnzipFileToString(ConfigurationHelper.FileRecentZippedFullPath.FullName);
            if (!string.IsNullOrEmpty(tmpStrXml))
            {
                int tmpXmlHeaderEndIndex = tmpStrXml.IndexOf(@"?>");
                if (tmpXmlHeaderEndIndex > 0)
                {
                    tmpStrXml = tmpStrXml.Substring(tmpXmlHeaderEndIndex + 2);

                }

                XDocument xDocumentLoaded = XDocument.Parse(tmpStrXml);
                XElement xElementRoot = xDocumentLoaded.Element(@"SyRoot");
                if (xElementRoot != null)
                {
                    // Only entries that still resolve to an item count toward the limit; missing
                    // items are skipped. A limit of zero loads nothing.
                    int iteration = ConfigurationHelper.RecentSyItemsNumber;

                    foreach (XElement item in xElementRoot.Elements())
                    {
                        if (iteration == 0)
                        {
                            break;
                        }

                        var strGuid = item.Value;
                       

                        var foundSyBase = SyItemsService.GetItemFromGuid(strGuid, true, false);
                       
                        if (foundSyBase != null)
                        {
                            RecentFileList.Add(foundSyBase);
                            iteration--;
                        }
                    }

                }

            }

        }

        #endregion

        public static void StartRecording()
        {
            if (ConfigurationHelper.RecentSyItemsRecordingEnabled)
            {
                _IsActive = true;
            }
               
        }

        public static void StopRecording()
        {
            _IsActive = false;
        }

        public static void AddFileToRecent(SyBaseEntity syItem)
        {
            // Containers and hidden items are never recorded.
            if (syItem == null || !_IsActive || (syItem is SyContainer) || syItem.IsHided)
            {
                return;
            }

            string guid = syItem.Guid;

            // The item is removed first so a repeated launch moves it to the front instead of
            // creating a duplicate.
            RecentFileList.Remove(syItem);
            // The check for a count above zero stops RemoveAt(-1) on an empty list when the limit
            // is zero or negative.
            if (RecentFileList.Count >= ConfigurationHelper.RecentSyItemsNumber
                && RecentFileList.Count > 0)
            {
                RecentFileList.RemoveAt(RecentFileList.Count - 1);
            }
            RecentFileList.Insert(0, syItem);
        }

        public static List<SyBaseEntity> RecentFileList { get; private set; }

        public static void ResetRecentFileList()
        {
            RecentFileList = new List<SyBaseEntity>();
        }

        public static void SaveRecentFiles()
        {
            SerializeXml();
        }

        public static void InitializeRecentFileList()
        {
            RecentFileList = new List<SyBaseEntity>();
            DeserializeXml();
        }
	}
}
