using System;
using System.IO;
using System.Text;
using Ionic.Zip;
using Ionic.Zlib;
using SyMenu.Helpers;

namespace SyMenu.Helpers {
    public class CompressionHelper {
        /// <summary>
        /// Create a zip file from another file
        /// </summary>
        /// <param name="sourceFileFullPath">source file name with path</param>
        /// <param name="zipFileFullPath">target zip file name with path</param>
        public static void CreateZipFile(string sourceFileFullPath, string zipFileFullPath) {

            using (ZipFile zip = new ZipFile()) {
                // The empty directory path stores the entry at the root of the archive under its
                // bare file name, without the source folders.
                zip.AddFile(sourceFileFullPath,"");
                zip.CompressionLevel = CompressionLevel.BestCompression;
                zip.AlternateEncoding = Encoding.Unicode;
                zip.Save(zipFileFullPath);
            }
      
        }

        /// <summary>
        /// We create also a zip file that contains the file name and, not the entire path
        /// </summary>
        /// <param name="sourceFileContent">source file content</param>
        /// <param name="sourceFileName">source file name, the name that will be added to the zip file</param>
        /// <param name="zipFileFullPath">target zip file name with path</param>
        public static void CreateZipFileFromString(string sourceFileContent, string sourceFileName, string zipFileFullPath) {

            using (ZipFile zip = new ZipFile()) {
                // The text is stored as UTF-16 bytes, so whoever reads the entry back has to
                // decode it with the same encoding.
                zip.AddEntry(sourceFileName, sourceFileContent, Encoding.Unicode);
                zip.CompressionLevel = CompressionLevel.BestCompression;
                zip.Save(zipFileFullPath);
            }

        }


        /// <summary>
        /// Expand and Unzip Stream to file
        /// </summary>
        /// <param name="buffer">Zipped configuration file stream</param>
        /// <param name="targetFolder">folder where the expanding file should be placed</param>
        public static void UnzipFile(byte[] buffer, string targetFolder) {

            // The archive is rebuilt in memory and rewound to position 0 before ZipFile.Read,
            // which reads from the stream's current position.
            using (MemoryStream ms = new MemoryStream()) {
                PutByteArrayIntoStream(ms, buffer);

                using (ZipFile zip = ZipFile.Read(ms)) {
                    // Files already in targetFolder are replaced without asking; the library's
                    // default action would throw on the first existing file instead.
                    zip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                    zip.ExtractAll(targetFolder);
                }
            }

        }

        /// <summary>
        /// Expand and Unzip file to string
        /// </summary>
        /// <param name="sourceFileFullPath">Zipped configuration file stream with path</param>
        public static string UnzipFileToString(string sourceFileFullPath) {
            String fileContent = String.Empty;

            // Checks if the file is corrupted
            if (!ZipFile.IsZipFile(sourceFileFullPath)) {

                // A missing or non-zip file shows an error box and returns an empty string, so
                // callers cannot tell a failure from an empty entry.
                string message = String.Format(LangHelper.SyMenu_FileCorruptedError, sourceFileFullPath);
                System.Windows.Forms.MessageBox.Show(message, LangHelper.SyMenu_GenericErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return string.Empty;
            }

            using (ZipFile zip = ZipFile.Read(sourceFileFullPath)) {
                using (MemoryStream ms = new MemoryStream()) {

                    // Only the first entry is read and any others are ignored; an archive with no
                    // entries leaves the stream empty and yields an empty string.
                    foreach (ZipEntry zipEntry in zip) {
                        zipEntry.Extract(ms);

                        // We take only the first file, and we exits from the loop
                        break;
                    }

                    long position = ms.Position;
                    // Extract leaves the stream at its end, so it is rewound before reading or
                    // ReadToEnd would return nothing.
                    ms.Position = 0;
                    StreamReader streamReader = new StreamReader(ms);

                    fileContent = streamReader.ReadToEnd();

                    ms.Position = position;
                }
            }

            return fileContent;

        }

        /// <summary>
        /// Normally it takes the stream from the zip library, and puts it in a readable and exploitable position
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="buffer"></param>
        public static void PutByteArrayIntoStream(Stream stream, byte[] buffer) {
            // A null buffer throws here; the final rewind to 0 lets the next reader start at the
            // first byte.
            for (int i = 0; i < buffer.Length; i++) {
                stream.WriteByte(buffer[i]);
            }

            stream.Position = 0;
        }

    }
}
