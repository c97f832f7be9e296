/*
 * Extends the host's menu item with the name and target version of a portable program, and builds
 * such items from three sources: a name and version pair, a remote program record, or an existing
 * menu item whose path lies inside the program folder. The install folder is named from the
 * space-free name, "_paf_" and the version, and the third builder reads that pattern back to
 * recover both parts.
 */
using System;
using System.Linq;
using System.IO;
using SyMenu.Plugin.PAF.WebServicePAF;
using SyMenu.Plugin.PAF.Helper;
using SyMenu.Plugin.Resources.V01.Entities;

namespace SyMenu.Plugin.PAF.Entities
{
    /// <summary>
    /// Un item d'un paf.
    /// </summary>
    public class SyItemPaf : SyItem
    {
        #region --- Accessors ---
        /// <summary>
        /// Nom d'origine du paf (sans la version)
        /// </summary>
        public string OriginalName { get; set; }

        /// <summary>
        /// La prochaine version de du paf.
        /// </summary>
        public string FutureVersion { get; set; }
        #endregion --- Accessors ---

        #region --- Methods ---
        /// <summary>
        /// Retourne le dossier d'installation du paf en fonction de sa version.
        /// </summary>
        public string GetDestinationFolder()
        {
            // Example: OriginalName "FooApp" and FutureVersion "2.1" give "<program
            // folder>\FooApp_paf_2.1".
            return Path.Combine(PAFFolderHelper.PafFolder.FullName, this.OriginalName + "_paf_" + this.FutureVersion);
        }
        #endregion --- Methods ---

        #region --- Static methods ---
        /// <summary>
        /// Spaces are stripped only from OriginalName, so the folder name has none while Name keeps
        /// the display form.
        /// </summary>
        public static SyItemPaf HydrateSyItemPafWithFileSystem(string name, string version)
        {
            SyItemPaf syItem = new SyItemPaf
            {
                Guid = string.Empty,
                Name = name,
                Version = version,
                OriginalName = name.Replace(" ", ""),
                FutureVersion = version
            };

            return syItem;
        }

        public static SyItemPaf HydrateSyItemPafWithRemotePaf(PafProgramSF syItem)
        {
            SyItemPaf syItemPaf = null;
            // A null record yields null, so callers must check the result.
            if (syItem != null)
            {
                syItemPaf = new SyItemPaf
                {
                    Guid = string.Empty,
                    Name = syItem.Name,
                    Version = syItem.Version,
                    OriginalName = syItem.Name.Replace(" ", ""),
                    FutureVersion = syItem.Version
                };
            }

            return syItemPaf;
        }
        

        public static SyItemPaf HydrateSyItemPafWithSyItem(SyItem syItem)
        {
            SyItemPaf syItemPaf = null;

            // Items with no path, lying outside the program folder, or in a folder without "_paf_"
            // all return null.
            if (string.IsNullOrEmpty(syItem.FullPath))
            {
                return syItemPaf;
            }

            FileInfo fileInfoApplication = new FileInfo(syItem.FullPath);

            if (fileInfoApplication.FullName.StartsWith(PAFFolderHelper.PafFolder.FullName, StringComparison.InvariantCultureIgnoreCase) && fileInfoApplication.Directory.Name.ToLower().Contains("_paf_"))
            {
                string fileInfoDirectoryName = fileInfoApplication.Directory.Name;

                syItemPaf = new SyItemPaf
                {
                    Description = syItem.Description,
                    Guid = syItem.Guid,
                    ItemIcon = syItem.ItemIcon,
                    Name = syItem.Name,
                    FullPath = syItem.FullPath
                };

                // Version is everything after the first "_paf_", so "FooApp_paf_2.1" gives "2.1".
                syItemPaf.Version = fileInfoDirectoryName.Substring(fileInfoDirectoryName.IndexOf("_paf_") + 5);
                // OriginalName is everything before the first underscore, giving "FooApp" for the
                // same folder.
                syItemPaf.OriginalName = fileInfoDirectoryName.Substring(0, fileInfoDirectoryName.IndexOf('_'));
            }

            return syItemPaf;
        }
        #endregion --- Static methods ---

    }
}
