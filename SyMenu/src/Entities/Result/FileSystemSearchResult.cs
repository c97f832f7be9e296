/*
 * Adds to the file search result a count of folders found and the SearchedInSyFolder flag, which
 * the constructor sets.
 */
using SyMenu.Libraries.Entities;

namespace SyMenu.Entities.Result
{
    public class FileSystemSearchResult : WinItemSearchResult
    {
        public int FolderFound = 0;       
        public bool SearchedInSyFolder = true;

        public FileSystemSearchResult(bool searchInSyFolder)
        {
            SearchedInSyFolder = searchInSyFolder; 
        }
    }
}
