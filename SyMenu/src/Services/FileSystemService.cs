using SyMenu.Entities.Result;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SyMenu.Services
{
    /// <summary>
    /// File search service
    /// </summary>
    public static class FileSystemService
    {
        /// <summary>
        /// Search file by filter in the searchable folders.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static FileSystemSearchResult GetFileSystemItemListFromSyFolder(string filter, Guid guid, AppDelegate.CallbackFromSearchThreadFileCanContinue canContinue)
        {
            FileSystemSearchResult result = new FileSystemSearchResult(true);
            // Takes every SyFolder flagged IsSearchable from the flat item list.
            var folders = (SyItemsService.GetFlatSyItemList(true, false).Where(i => i is SyFolder && (i as SyFolder).IsSearchable)).Select(i => i as SyFolder).ToList();
            // Each false from canContinue returns null, which callers must tell apart from an
            // empty result.
            if (!canContinue(guid))
                return null;
            result.FolderFound = folders.Count;
            // No searchable folder gives a result with zero counts, not null.
            if (result.FolderFound == 0)
                return result;
            List<FileInfo> receptacle = new List<FileInfo>();
            foreach (var g in folders)
            {
                FileInfo[] fileInfos = GetFilesFromFolder(g.PathReal, filter, SearchOption.AllDirectories);
                receptacle.AddRange(fileInfos);
                if (!canContinue(guid))
                    return null;
            }
            // Searchable folders can overlap, e.g. a folder and its subfolder, so duplicates are
            // removed by full path ignoring case.
            receptacle = receptacle.DistinctBy(f => f.FullName, StringComparer.OrdinalIgnoreCase).ToList();
            if (!canContinue(guid))
                return null;
            // The total counts every distinct match, even when the list below is capped.
            result.DistinctFileResultTotal = receptacle.Count();
            if (!canContinue(guid))
                return null;
            for (int i = 0; i < receptacle.Count; ++i)
            {
                try
                {
                    WinBaseEntity entity = new WinBaseEntity(receptacle[i].Name, receptacle[i].FullName);
                    entity.AddIcon();
                    result.FileResultList.Add(entity);
                    // Stops once the index reaches the limit, e.g. a limit of 50 stops at i = 49.
                    // A file whose entity or icon fails is skipped but still uses up an index.
                    if (i >= ConfigurationHelper.FileSystemItemsMaxNumberIndexedFolder - 1)
                        break;
                }
                catch { }
                if (!canContinue(guid))
                    return null;
            }
            return result;
        }

        /// <summary>
        /// Search file by path.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static FileSystemSearchResult GetFileSystemItemList(string filter, Guid guid, AppDelegate.CallbackFromSearchThreadFileCanContinue canContinue)
        {
            try
            {
                FileSystemSearchResult searchResult = new FileSystemSearchResult(false);
                // "\test" is rebuilt on ConfigurationHelper.AppDrive, and a filter without a
                // backslash gets one appended so its content is listed.
                int lastIdx = filter.LastIndexOf('\\');
                if (lastIdx == 0) // case: we want the root of the drive selected (\test)
                    filter = ConfigurationHelper.AppDrive + (filter.Length > 1 ? filter.Substring(1) : String.Empty); // get the root of the main drive and the rest except the first '\' char.
                if (lastIdx < 0) // we add a \ at the end to find its content
                    filter = filter + "\\";
                // lastIdx now points just after the last backslash, where the typed partial name
                // starts. E.g. "C:\Win" gives 3 and the pattern "Win*", searched in the parent
                // C:\.
                lastIdx = filter.LastIndexOf("\\") + 1; // 0-based index for the following "
                DirectoryInfo dir = new DirectoryInfo(filter.Replace("*", ""));
                // For an existing folder such as "C:\Windows", a backslash is appended and lastIdx
                // moves past the end, so the pattern is just "*".
                if (dir.Exists)
                {
                    if (filter.Length > lastIdx)
                    {
                        lastIdx = filter.Length + 1; // 0-based index for the following \ for the searchpattern
                        filter += "\\"; // to be sure we have all the files from the root
                    }
                }
                else
                {
                    // A missing path that ends in a backslash has no partial name to match, so
                    // there is no result.
                    if (!filter.EndsWith("\\"))
                        dir = dir.Parent;
                    else
                        return null;
                }
                filter = filter.Substring(lastIdx) + "*";
                DirectoryInfo[] directoryContents = GetDirectoriesFromFolder(dir.FullName, filter, SearchOption.TopDirectoryOnly);
                if (!canContinue(guid))
                    return null; // thread no longer needed
                FileInfo[] fileContents = GetFilesFromFolder(dir.FullName, filter, SearchOption.TopDirectoryOnly);
                if (!canContinue(guid))
                    return null;

                // Counts report everything found, regardless of the caps below.
                searchResult.FolderFound = directoryContents.Length;
                searchResult.DistinctFileResultTotal = fileContents.Length;
                for (int i = 0; i < directoryContents.Length; ++i)
                {
                    WinBaseEntity entity = new WinBaseEntity(directoryContents[i].Name, directoryContents[i].FullName);
                    entity.IconElement = AppIconService.Instance.ClosedFolderMenu;
                    searchResult.FileResultList.Add(entity);
                    // Folders are capped at FileSystemItemsMaxNumberWindows. Files stop once the
                    // combined list holds that limit minus one or more.
                    if (i >= ConfigurationHelper.FileSystemItemsMaxNumberWindows - 1)
                        break;
                    if (!canContinue(guid)) return null;
                }
                for (int i = 0; i < fileContents.Length; ++i)
                {
                    WinBaseEntity entity = new WinBaseEntity(fileContents[i].Name, fileContents[i].FullName);
                    entity.AddIcon();
                    searchResult.FileResultList.Add(entity);
                    if (searchResult.FileResultList.Count >= ConfigurationHelper.FileSystemItemsMaxNumberWindows - 1)
                        break;
                    if (!canContinue(guid)) return null;
                }
                return searchResult;
            }
            catch
            {
                // Any failure, e.g. a null filter, yields null just like a cancelled search.
                return null;
            }
        }

        /// <summary>
        /// Build a tuple with the next directories and files from the physical folder instead of use folders and files under SyMenu folders
        /// </summary>
        /// <param name="baseFolderPath">Full path of the folder / Root folder.</param>
        /// <returns></returns>
        public static Tuple<DirectoryInfo[], FileInfo[]> GetFileSystemItemListFromPhysicalFolder(string baseFolderPath)
        {
            return new Tuple<DirectoryInfo[], FileInfo[]>(
                GetDirectoriesFromFolder(baseFolderPath, "*", SearchOption.TopDirectoryOnly),
                GetFilesFromFolder(baseFolderPath, "*", SearchOption.TopDirectoryOnly));
        }

        /// <summary>
        /// Get Directory contents from folder.
        /// </summary>
        /// <param name="baseFolderPath"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private static DirectoryInfo[] GetDirectoriesFromFolder(String baseFolderPath, string filter, SearchOption searchDepth)
        {
            // Any access or path failure leaves this empty array, so callers never get null.
            DirectoryInfo[] directoryContents = new DirectoryInfo[0];
            try
            {
                DirectoryInfo dir = new DirectoryInfo(baseFolderPath);
                if (dir.Exists)
                {
                    // Only the Hidden attribute is tested, so a folder marked System but not
                    // Hidden still shows.
                    if (ConfigurationHelper.ShowSystemHiddenFileFolder)
                        directoryContents = dir.GetDirectories(filter, searchDepth).OrderBy(f => f.Name).ToArray(); // order by filename
                    else
                        directoryContents = dir.GetDirectories(filter, searchDepth).Where(x => (x.Attributes & FileAttributes.Hidden) == 0).OrderBy(f => f.Name).ToArray(); // hide system/hidden files + order by filename
                }
            }
            catch { }
            return directoryContents;
        }

        /// <summary>
        /// Get File contents from folder.
        /// Can hide Hidden and SHidden files.
        /// </summary>
        /// <param name="baseFolderPath">Base root folder</param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private static FileInfo[] GetFilesFromFolder(string baseFolderPath, string filter, SearchOption searchDepth)
        {
            FileInfo[] fileContents = new FileInfo[0];
            try
            {
                DirectoryInfo dir = new DirectoryInfo(baseFolderPath);
                if (dir.Exists)
                {
                    fileContents = FilesFoldersHelper.GetFilesSafe(dir, filter, searchDepth);
                    // Sorting by name happens only in this branch. With ShowSystemHiddenFileFolder
                    // on, the order is whatever GetFilesSafe returns.
                    if (!ConfigurationHelper.ShowSystemHiddenFileFolder)
                        fileContents = fileContents.Where(x => (x.Attributes & FileAttributes.Hidden) == 0).OrderBy(f => f.Name).ToArray(); // hide system/hidden files + order by filename
                }
            }
            catch { }
            return fileContents;
        }
    }
}
