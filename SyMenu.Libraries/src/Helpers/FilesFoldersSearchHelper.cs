/*
 * Finds documentation next to an executable. It looks in the executable's own folder for a help
 * file: CHM first, then an HTML page named after the executable, then readme files. Failing that,
 * it looks for a subfolder named like documentation. Each stage runs only when the previous one
 * found nothing, and the first entry as returned by the directory listing wins. Any exception is
 * logged through FileLogHelper and gives a null result, as does finding nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SyMenu.Libraries.Helpers
{
    public class FilesFoldersSearchHelper
    {
        public static string GetHelpFileOrFolder(string fullPathExecutableFile)
        {
            try
            {
                List<FileInfo> listOfFiles;
                List<DirectoryInfo> listOfDirectories;

                FileInfo fileInfo = new FileInfo(fullPathExecutableFile);
                if (!fileInfo.Exists)
                    return null;
                string currentName = Path.GetFileNameWithoutExtension(fileInfo.Name);

                //Chercher les fichiers chm pour SPS 
                listOfFiles = fileInfo.Directory.GetFiles("*.chm", SearchOption.TopDirectoryOnly).ToList();
                // A single CHM is returned whatever its name. With several, the list is narrowed
                // to the ones named after the executable or after the folder, e.g. folder
                // "Tool_sps_(x64)" gives "Tool.chm". If neither name matches, all CHM files are
                // kept.
                if (listOfFiles.Count > 1)
                {
                    string filterExeName = currentName + ".chm";
                    string filterFolderName = fileInfo.Directory.Name;
                    filterFolderName = filterFolderName.Replace("_sps", string.Empty).Replace("_(x64)", string.Empty).Replace("_(x86)", string.Empty);
                    filterFolderName += ".chm";

                    List<FileInfo> filteredList =
                        listOfFiles
                        .Where(i => string.Compare(i.Name, filterExeName, true) == 0 || string.Compare(i.Name, filterFolderName, true) == 0)
                        .ToList();
                    if (filteredList.Count() != 0)
                        listOfFiles = filteredList;

                }

                //Chercher le README
                if (listOfFiles.Count == 0)
                    listOfFiles = fileInfo.Directory.GetFiles(currentName + ".htm*", SearchOption.TopDirectoryOnly).ToList();

                // Named HTML pages such as "Tool.htm" or "Tool.html" come before any readme, and
                // the exact "readme.*" pattern is tried before the looser "readme*.*".
                if (listOfFiles.Count == 0)
                    listOfFiles = fileInfo.Directory.GetFiles("readme.*", SearchOption.TopDirectoryOnly).ToList();
                if (listOfFiles.Count == 0)
                    listOfFiles = fileInfo.Directory.GetFiles("readme*.*", SearchOption.TopDirectoryOnly).ToList();

                if (listOfFiles.Count > 0)
                    return listOfFiles[0].FullName;

                listOfDirectories = fileInfo.Directory.GetDirectories("*", SearchOption.TopDirectoryOnly).ToList();

                // Folder names are matched case-insensitively, so "Docs" or "HELP" also qualify.
                if (listOfDirectories.Count > 0)
                    listOfDirectories =
                           listOfDirectories
                           .Where(i =>
                              string.Compare(i.Name, "help", true) == 0 ||
                              string.Compare(i.Name, "doc", true) == 0 ||
                              string.Compare(i.Name, "docs", true) == 0 ||
                              string.Compare(i.Name, "documentation", true) == 0 )
                           .ToList();

                if (listOfDirectories.Count > 0)
                    return listOfDirectories[0].FullName;
            }
            catch (Exception ex)
            {
                FileLogHelper.WriteError("Error in FilesFoldersSerachHelper.GetHelpFileOrFolder(" + fullPathExecutableFile + ")", ex);
            }
            return null;
        }

    }
}
