/*
 * Packs a single text into a zip file and unpacks zip archives, either to a folder or as the text
 * of their entries. Archives come from a byte buffer or a file path. Folder extraction first
 * checks every entry name against the target folder and only then writes files, overwriting
 * existing ones. The path-based methods report failure in a message box instead of throwing, while
 * the buffer overload and the list reader throw to their caller.
 */
using Ionic.Zip;
using Ionic.Zlib;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SyMenu.Libraries.Helpers
{
    public class CompressionHelper
    {
        #region public static void CreateZipFileFromString(string sourceFileContent, string sourceFileName, string zipFileFullPath)
        public static void CreateZipFileFromString(string sourceFileContent, string sourceFileName, string zipFileFullPath)
        {
            // On a read-only unit nothing is written and the caller gets no signal that the zip
            // was skipped.
            if (!ConfigurationHelper.IsReadOnlyUnit)
            {
                using (ZipFile zip = new ZipFile())
                {
                    // The text is stored as UTF-16 (Encoding.Unicode), so readers must decode it
                    // with that encoding or a byte-order mark.
                    zip.AddEntry(sourceFileName, sourceFileContent, Encoding.Unicode);
                    zip.CompressionLevel = CompressionLevel.BestCompression;
                    zip.Save(zipFileFullPath);
                }
            }
        }
        #endregion public static void CreateZipFileFromString(string sourceFileContent, string sourceFileName, string zipFileFullPath)

        #region public static void UnzipFileToFolder(byte[] buffer, string targetFolder)
        public static void UnzipFileToFolder(byte[] buffer, string targetFolder)
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                // The helper rewinds the stream to position 0, which ZipFile.Read needs so it
                // reads from the first byte.
                PutByteArrayIntoStream(memStream, buffer);

                using (ZipFile zip = ZipFile.Read(memStream))
                {
                    // Runs before ExtractAll, so one bad entry name stops extraction before any
                    // file is written, and the exception reaches the caller.
                    EnsureEntriesInsideFolder(zip, targetFolder);
                    zip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                    zip.ExtractAll(targetFolder);
                }
            }
        }
        #endregion public static void UnzipFileToFolder(byte[] buffer, string targetFolder)

        #region public static bool UnzipFileToFolder(string sourceFileFullPath, string targetFolder)
        /// <summary>
        /// Returns false after showing the corrupted-file message, both when the file is not a zip
        /// and when reading, validation or extraction throws.
        /// </summary>
        public static bool UnzipFileToFolder(string sourceFileFullPath, string targetFolder)
        {
            var msg = string.Format(LangHelper.SyMenu_FileCorruptedError, sourceFileFullPath);

            if (!ZipFile.IsZipFile(sourceFileFullPath))
            {
                MessageBox.Show(msg, LangHelper.SyMenu_GenericErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                using (ZipFile zip = ZipFile.Read(sourceFileFullPath))
                {
                    // A rejected entry name throws InvalidDataException, which the catch below
                    // reports as a corrupted file.
                    EnsureEntriesInsideFolder(zip, targetFolder);
                    foreach (var item in zip)
                    {
                        item.Extract(targetFolder, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
            }
            catch
            {
                MessageBox.Show(msg, LangHelper.SyMenu_GenericErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        #endregion public static bool UnzipFileToFolder(string sourceFileFullPath, string targetFolder)

        #region public static string UnzipFileToString(string sourceFileFullPath)
        /// <summary>
        /// Gives the text of the first entry only, and an empty string for an archive with no
        /// entries or after any error has been shown in a message box.
        /// </summary>
        public static string UnzipFileToString(string sourceFileFullPath)
        {
            var result = string.Empty;

            try
            {
                var files = UnzipFileToStringFileList(sourceFileFullPath);

                if (files.Count > 0)
                {
                    result = files[0].Item1;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, LangHelper.SyMenu_GenericErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }
        #endregion public static string UnzipFileToString(string sourceFileFullPath)

        #region public static List<Tuple<string, DateTime, DateTime>> UnzipFileToStringFileList(string sourceFileFullPath)
        /// <summary>
        /// Each tuple holds an entry's decoded text, its creation time and its last-modified time,
        /// in archive order.
        /// </summary>
        public static List<Tuple<string, DateTime, DateTime>> UnzipFileToStringFileList(string sourceFileFullPath)
        {
            var result = new List<Tuple<string, DateTime, DateTime>>(500);

            // Unlike the other path-based methods, this throws instead of showing a message, and
            // UnzipFileToString relies on that to show the error itself.
            if (!ZipFile.IsZipFile(sourceFileFullPath))
            {
                throw new Exception(string.Format(LangHelper.SyMenu_FileCorruptedError, sourceFileFullPath));
            }

            using (ZipFile zip = ZipFile.Read(sourceFileFullPath))
            {
                foreach (var item in zip)
                {
                    using (var memStrm = new MemoryStream())
                    {
                        // Extraction leaves the position at the end of the data, so it is reset to
                        // 0 before reading.
                        item.Extract(memStrm);
                        var pos = memStrm.Position;

                        memStrm.Position = 0;
                        // StreamReader detects a byte-order mark and otherwise assumes UTF-8.
                        var t = new Tuple<string, DateTime, DateTime>(new StreamReader(memStrm).ReadToEnd(), item.CreationTime, item.LastModified);
                        result.Add(t);
                        memStrm.Position = pos;
                        memStrm.Close();
                    }
                }
            }

            return result;
        }
        #endregion public static List<Tuple<string, DateTime, DateTime>> UnzipFileToStringFileList(string sourceFileFullPath)

        /// <summary>
        /// Throws if any entry would resolve outside the target folder; an empty target means the
        /// current directory. Example: target "C:\apps" becomes "C:\apps\", and entry "..\x.txt"
        /// resolves to "C:\x.txt", which fails the prefix test.
        /// </summary>
        private static void EnsureEntriesInsideFolder(ZipFile zip, string targetFolder)
        {
            // The trailing separator keeps "C:\apps2" from matching the prefix "C:\apps".
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(targetFolder) ? "." : targetFolder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }

            foreach (var entry in zip)
            {
                var entryPath = Path.GetFullPath(Path.Combine(basePath, entry.FileName));
                // The second test accepts an entry such as "." that resolves to the target folder
                // itself, "C:\apps", which lacks the trailing separator.
                if (!entryPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) &&
                    !string.Equals(entryPath + Path.DirectorySeparatorChar, basePath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidDataException("Invalid archive entry name: " + entry.FileName);
                }
            }
        }

        #region public static void PutByteArrayIntoStream(Stream stream, byte[] buffer)
        /// <summary>
        /// Writes the buffer byte by byte, then rewinds so the caller can read the stream from its
        /// start.
        /// </summary>
        public static void PutByteArrayIntoStream(Stream stream, byte[] buffer)
        {
            for (var i = 0; i < buffer.Length; ++i)
            {
                stream.WriteByte(buffer[i]);
            }

            stream.Position = 0;
        }
        #endregion public static void PutByteArrayIntoStream(Stream stream, byte[] buffer)
    }
}
