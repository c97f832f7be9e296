/*
 * Filesystem helpers for listing, locating, copying, moving and deleting files and folders, and
 * for expanding wildcard paths. Copy and move share one recursive routine that skips any file
 * whose bytes already match the target. Moving a whole folder falls back to that routine plus a
 * delete when a direct rename throws. Many methods catch exceptions and report failure through
 * empty strings, empty lists or false. The file-level copy, however, lets CopyTo exceptions reach
 * its caller. The wildcard helpers expand only the last path segment, and
 * ResolveTargetFileNameWithWildcards maps a source file name onto a target mask character by
 * character.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace SyMenu.Libraries.Helpers
{
    public class FilesFoldersHelper
    {
        /// <summary>
        /// Comparison buffer size: eight bytes per read, the size of Int64.
        /// </summary>
        const int BYTES_TO_READ = sizeof(Int64);
        public static FileInfo[] GetFilesSafe(DirectoryInfo baseFolder, string filter, SearchOption searchDepth)
        {
            // Inaccessible entries are skipped rather than throwing. Results are sorted by Name,
            // not by full path, so equal names found in different subfolders keep their
            // enumeration order.
            var enumerable = baseFolder.EnumerateFiles(filter, new EnumerationOptions() { IgnoreInaccessible = true, RecurseSubdirectories = (searchDepth == SearchOption.AllDirectories) }); ;
            return enumerable.OrderBy(f => f.Name).ToArray();
        }

        public static DirectoryInfo[] GetDirectoriesSafe(DirectoryInfo baseFolder, string filter, SearchOption searchDepth)
        {
            // Uses the same options and the same name sort as GetFilesSafe, applied to folders.
            var enumerable = baseFolder.EnumerateDirectories(filter, new EnumerationOptions() { IgnoreInaccessible = true, RecurseSubdirectories = (searchDepth == SearchOption.AllDirectories) }); ;
            return enumerable.OrderBy(f => f.Name).ToArray();
        }

        public static string GetFolderFromFile(string filePath)
        {
            string startinFolder = String.Empty;
            if (String.IsNullOrEmpty(filePath))
                return startinFolder;

            filePath = filePath.Trim();
            // The trimmed path goes through ConfigurationHelper.RelativePathResolveSyMenuBase
            // before the check. A missing file, or a path FileInfo rejects, yields an empty
            // string.
            filePath = ConfigurationHelper.RelativePathResolveSyMenuBase(filePath);
            try
            {
                FileInfo fi = new FileInfo(filePath);
                startinFolder = fi.Exists ? fi.Directory.FullName : String.Empty;
            }
            catch { }
            return startinFolder;
        }

        public static Tuple<string, string> GetFileVersion(string fullPath)
        {
            // Empty input gives (null, null). A missing file, or one whose version data can't be
            // read, gives ("", ""). Otherwise the version fields are passed on as FileVersionInfo
            // returns them.
            if (String.IsNullOrEmpty(fullPath))
                return new Tuple<string, string>(null, null);

            FileInfo fi = new FileInfo(fullPath);
            string version = String.Empty;
            string description = String.Empty;
            if (fi.Exists)
            {
                try
                {
                    var fversion = FileVersionInfo.GetVersionInfo(fi.FullName);
                    version = fversion.FileVersion;
                    description = fversion.FileDescription;
                }
                catch { }
            }
            return new Tuple<string, string>(version, description);
        }

        public static void MoveFilesAndSubFromFolderToFolder(DirectoryInfo sourceFolder, DirectoryInfo targetFolder)
        {
            MoveCopyFilesAndSubFromFolderToFolder(sourceFolder, targetFolder, true);
        }

        /// <summary>
        /// Move a folder to another location
        /// assumption there is no files in use when folder move
        /// </summary>
        /// <param name="sourceFolder"></param>
        /// <param name="targetFolder"></param>
        public static void MoveFolderToAnotherLocation(DirectoryInfo sourceFolder, DirectoryInfo targetFolder)
        {
            // moved starts true, so when the source is missing or the target already exists,
            // nothing is moved and no fallback runs.
            bool moved = true;
            try
            {
                if (sourceFolder.Exists && !targetFolder.Exists)
                    sourceFolder.MoveTo(targetFolder.FullName);
            }
            catch (Exception e)
            {
                Helpers.FileLogHelper.WriteError("SyMenu.Libraries.Helper.FilsFoldersHelper.MoveFolderToAnotherLocation failure because of MsMpEng.exe", e);
                moved = false;
            }

            // If the direct move failed, falls back to copy, a pause, then a delete of the source,
            // so files held briefly by another process get time to be released. A failed copy
            // keeps the source.
            if (!moved && MoveCopyFilesAndSubFromFolderToFolder(sourceFolder, targetFolder, false))
            {
                Thread.Sleep(3000);

                // The result of SafelyDeleteFolder is ignored, so a source that can't be deleted
                // stays alongside the copy.
                SafelyDeleteFolder(sourceFolder);
            }
        }



        public static void CopyFilesAndSubFromFolderToFolder(DirectoryInfo sourceFolder, DirectoryInfo targetFolder)
        {
            MoveCopyFilesAndSubFromFolderToFolder(sourceFolder, targetFolder, false);
        }

        /// <summary>
        /// Recurses through subfolders, creating targets as needed; when moving, each emptied
        /// subfolder is deleted after its contents. Every error is swallowed, so a partial copy is
        /// possible; it returns false when any copy failed.
        /// </summary>
        private static bool MoveCopyFilesAndSubFromFolderToFolder(DirectoryInfo sourceFolder, DirectoryInfo targetFolder, bool deleteOriginal)
        {
            bool copied = true;
            //Copy Files
            try
            {
                if (sourceFolder.Exists)
                {
                    // Refresh updates the cached Exists state after Create, because DirectoryInfo
                    // does not refresh itself.
                    if (!targetFolder.Exists)
                    {
                        targetFolder.Create();
                        targetFolder.Refresh();
                    }

                    // Files at this level are handled before recursion. An exception from a file
                    // copy jumps to the catch below and skips the remaining files and subfolders
                    // of this level.
                    MoveCopyFilesFromFolderToFolder(sourceFolder, targetFolder, deleteOriginal);
                    foreach (DirectoryInfo subDir in sourceFolder.GetDirectories())
                    {
                        DirectoryInfo subTargetDir = new DirectoryInfo(Path.Combine(targetFolder.FullName, subDir.Name));
                        // &= keeps false once any subfolder reports failure, while the sibling
                        // subfolders are still processed.
                        copied &= MoveCopyFilesAndSubFromFolderToFolder(subDir, subTargetDir, deleteOriginal);
                        if (deleteOriginal)
                        {
                            try
                            {
                                // A non-recursive Delete succeeds only if the move emptied the
                                // subfolder. Leftover files keep it in place, and the error is
                                // ignored.
                                subDir.Delete();
                            }
                            catch { }
                        }
                    }
                }

            }
            catch (Exception)
            {
                copied = false;
            }

            return copied;
        }

        public static void MoveFilesFromFolderToFolder(DirectoryInfo sourceFolder, DirectoryInfo targetFolder)
        {
            MoveCopyFilesFromFolderToFolder(sourceFolder, targetFolder, true);
        }
        public static void CopyFilesFromFolderToFolder(DirectoryInfo sourceFolder, DirectoryInfo targetFolder)
        {
            MoveCopyFilesFromFolderToFolder(sourceFolder, targetFolder, false);
        }

        private static void MoveCopyFilesFromFolderToFolder(DirectoryInfo sourceFolder, DirectoryInfo targetFolder, bool deleteOriginal)
        {
            if (sourceFolder.Exists)
            {
                // Each file is copied with overwrite unless the target already holds identical
                // bytes, so repeating a copy rewrites only the files that differ.
                foreach (FileInfo file in sourceFolder.GetFiles())
                {
                    var newFile = Path.Combine(targetFolder.FullName, file.Name);
                    if (!AreSourceAndTargetEqual(file, new FileInfo(newFile)))
                    {
                        // A failing CopyTo throws out of this method and stops the loop; the
                        // public wrappers pass that exception on to their callers.
                        file.CopyTo(newFile, true);
                    }
                    // In move mode the source file is deleted even when its copy was skipped as
                    // identical. A failed delete leaves the file in place silently.
                    if (deleteOriginal)
                    {
                        try
                        {
                            file.Delete();
                        }
                        catch { }
                    }
                }
            }
        }

        private static bool AreSourceAndTargetEqual(FileInfo sourceFile, FileInfo targetFile)
        {
            try
            {
                // The cheap checks come first: a missing target or a different length means not
                // equal, without reading any content.
                if (!targetFile.Exists)
                    return false;
                if (sourceFile.Length != targetFile.Length)
                    return false;

                using (FileStream fs1 = sourceFile.OpenRead())
                {
                    using (FileStream fs2 = targetFile.OpenRead())
                    {
                        byte[] one = new byte[BYTES_TO_READ];
                        byte[] two = new byte[BYTES_TO_READ];
                        int nbrReadOne;
                        // Both files are read in matching eight-byte chunks. The final chunk may
                        // be shorter, so only the bytes actually read are compared.
                        while ((nbrReadOne = fs1.Read(one, 0, one.Length)) > 0)
                        {
                            int nbrReadTwo = fs2.Read(two, 0, two.Length);
                            if (nbrReadOne != nbrReadTwo)
                                return false;

                            if (!((ReadOnlySpan<byte>)one.AsSpan(0, nbrReadOne)).SequenceEqual(two.AsSpan(0, nbrReadTwo)))
                                return false;
                        }
                    }
                }

                return true;

            }
            catch
            {
                // Any read error counts as different, so the caller copies the file instead of
                // skipping it.
                return false;
            }
        }

        public static bool SafelyDeleteFolder(DirectoryInfo folderToDelete)
        {
            // A folder that doesn't exist counts as deleted and returns true.
            if (folderToDelete.Exists)
            {
                try
                {
                    folderToDelete.Delete(true);
                }
                catch (UnauthorizedAccessException)
                {
                    try
                    {
                        //remove readonly attributes
                        foreach (var file in folderToDelete.GetFiles("*", SearchOption.AllDirectories))
                        {
                            // Read-only files make the recursive Delete raise
                            // UnauthorizedAccessException. The flag is therefore cleared on every
                            // file beneath the folder before one retry.
                            File.SetAttributes(file.FullName, File.GetAttributes(file.FullName) & ~FileAttributes.ReadOnly);
                        }
                        folderToDelete.Delete(true);
                    }
                    catch
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }




        /// <summary>
        /// A path without * or ? is returned as given, without checking that it exists. Empty
        /// input, or an exception, yields whatever was collected so far, usually an empty list.
        /// </summary>
        public static List<string> ResolveAbsolutePathWithWilcards(string fullPath)
        {
            List<string> listPossibilities = new List<string>();
            if (!String.IsNullOrEmpty(fullPath))
            {
                try
                {
                    // Only the file name part is expanded; the text before it must be an existing
                    // folder, which is searched one level deep. Example: "C:\tools\*.exe" splits
                    // into "C:\tools\" and "*.exe". Matching files come before matching folders in
                    // the result.
                    if (fullPath.IndexOfAny(new char[] { '*', '?' }, 0) > -1)
                    {
                        string fileName = Path.GetFileName(fullPath);
                        string directory = fullPath.Substring(0, fullPath.Length - fileName.Length);
                        if (System.IO.Directory.Exists(directory))
                        {
                            listPossibilities.AddRange(System.IO.Directory.GetFiles(directory, fileName, SearchOption.TopDirectoryOnly));
                            listPossibilities.AddRange(System.IO.Directory.GetDirectories(directory, fileName, SearchOption.TopDirectoryOnly));
                        }
                    }
                    else
                        listPossibilities.Add(fullPath);
                }
                catch { }

            }
            return listPossibilities;
        }

        public static List<string> ResolveRelativePathWithWilcards(string rootFolder, string relativePath)
        {
            string fullPath = null;
            string relativeDirectory = null;
            // With either argument empty, fullPath stays null and the absolute resolver returns an
            // empty list. The loop then never touches the null relativeDirectory.
            if (!String.IsNullOrEmpty(rootFolder) && !String.IsNullOrEmpty(relativePath))
            {
                string fileName = Path.GetFileName(relativePath);
                fullPath = System.IO.Path.Combine(rootFolder, relativePath);
                relativeDirectory = relativePath.Substring(0, relativePath.Length - fileName.Length);
            }

            List<String> listFullPath = ResolveAbsolutePathWithWilcards(fullPath);
            List<string> listRelativePossibilities = new List<string>();
            foreach (string fullPossibility in listFullPath)
            {
                // Each match keeps the caller's relative folder in front of the matched name.
                // Example: root "C:\r" with "bin\*.dll" searches "C:\r\bin\" and turns
                // "C:\r\bin\a.dll" into "bin\a.dll".
                listRelativePossibilities.Add(Path.Combine(relativeDirectory, Path.GetFileName(fullPossibility)));
            }
            return listRelativePossibilities;
        }

        /// <summary>
        /// Resolve file Name with wildcards from original file to target file
        /// </summary>
        /// <param name="sourcefile">Complete path for original file</param>
        /// <param name="targetMask">File mask for target file</param>
        /// <returns></returns>
        public static string ResolveTargetFileNameWithWildcards(string sourcefile, string targetMask)
        {
            try
            {
                //Detect exit situation even without wildcards in source
                if (String.IsNullOrEmpty(sourcefile) || String.IsNullOrEmpty(targetMask) || sourcefile.Contains("*") || sourcefile.Contains("?"))
                    return targetMask;
                //nothing to do
                if (!targetMask.Contains("*") && !targetMask.Contains("?"))
                    return targetMask;

                // The source file name is placed under the mask's directory so both strings share
                // the same prefix and the character walk lines up from the start. Example: source
                // "C:\a\report.txt" with mask "C:\b\*.bak" becomes "C:\b\report.txt".
                sourcefile = Path.Combine(Path.GetDirectoryName(targetMask), Path.GetFileName(sourcefile));
                var pattern = new StringReader(targetMask);
                var input = new StringReader(sourcefile);
                var output = new StringBuilder();
                // The mask drives the loop: each mask character decides how much of the source to
                // consume and what to emit.
                while (pattern.Peek() != -1)
                {
                    var charReadFromPattern = pattern.Read();
                    var charPeekFromSource = input.Peek();
                    switch (charReadFromPattern)
                    {
                        case '*':
                            // '*' also consumes the next mask character. At the mask's end, or
                            // before '?', the rest of the source is copied. Otherwise the source
                            // is copied up to and including that character's last occurrence.
                            // Example: "*.bak" against "report.txt" emits "report." and leaves
                            // "txt" to be overwritten by "bak", giving "C:\b\report.bak".
                            var patternTwo = pattern.Read();
                            if (patternTwo == -1 || patternTwo == '?')
                            {
                                output.Append(input.ReadToEnd());
                                break;
                            }

                            var sourceString = input.ReadToEnd();
                            var lastIndex = sourceString.LastIndexOf((char)patternTwo);
                            // When that character never occurs, the whole remaining source is
                            // emitted and then the character itself, leaving the source exhausted.
                            if (lastIndex == -1)
                            {
                                output.Append(sourceString);
                                output.Append((char)patternTwo);
                                break;
                            }


                            var replacementString = sourceString.Substring(0, lastIndex + 1);
                            var trailing = sourceString.Substring(lastIndex + 1);

                            input.Dispose();
                            input = new StringReader(trailing);
                            output.Append(replacementString);
                            break;

                        case '?':
                            // '?' copies one source character. At the end of the source, or at a
                            // '.', it emits nothing and does not consume the dot.
                            if (charPeekFromSource == -1 || charPeekFromSource == '.' /* Same situation as EOL */)
                                break;
                            output.Append((char)input.Read());
                            break;

                        case '.':
                            // '.' skips the source up to its next dot, emits one dot and consumes
                            // the source dot, so the name and extension parts line up again.
                            while (charPeekFromSource != -1 && charPeekFromSource != '.')
                            {
                                input.Read();
                                charPeekFromSource = input.Peek();
                            }
                            output.Append('.');
                            if (charPeekFromSource == '.')
                            {
                                input.Read();
                            }
                            break;
                        default:
                            // A literal mask character replaces the source character at the same
                            // position. A source dot is the exception: it is left for the mask's
                            // own '.' to consume.
                            if (charPeekFromSource != '.')
                            {
                                input.Read();
                            }

                            output.Append((char)charReadFromPattern);
                            break;
                    }
                }
                input.Dispose();
                pattern.Dispose();

                // Trailing dots and spaces are trimmed, so an empty extension leaves no dangling
                // dot. Any exception falls through and returns the mask unchanged.
                return output.ToString().TrimEnd('.', ' ');
            }
            catch
            {

            }
            return targetMask;
        }


        /// <summary>
        /// Tests for subdirectory along with parent directory.
        /// </summary>
        /// <param name="parentFullPath">The parent full path.</param>
        /// <param name="childFullPath">The child full path.</param>
        /// <returns>
        ///   <c>true</c> if the specified candidate is sub folder; otherwise, <c>false</c>.
        /// </returns>
        /// <remarks>https://stackoverflow.com/questions/4499807/how-to-check-if-one-path-is-subdirectory-of-another</remarks>
        public static bool IsSubFolderOf(string parentFullPath, string childFullPath)
        {
            // GetRelativePath yields "." for the same folder and a "..\" path when the child lies
            // outside; both are rejected by the dot test. A rooted result means the paths share no
            // root, such as paths on different drives.
            string relative = Path.GetRelativePath(parentFullPath, childFullPath);
            return !relative.StartsWith('.') && !Path.IsPathRooted(relative);
        }
    }
}
