/*
 * Turns SPS package descriptions into program items. It builds each program's install folder name,
 * deserializes SPSSchema XML from a file or a string, decodes a base64 icon, and expands one
 * package into one program command per declared executable. Loading parses into an XmlDocument
 * first and then feeds its OuterXml to XmlSerializer, with external resolution switched off on
 * every reader. Failures in loading and decoding are swallowed and reported as null, so callers
 * must treat null as "unusable".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Services;


namespace SyMenu.Libraries.Helpers
{
    /// <summary>
    /// Helper for handle SPSSchema entities
    /// </summary>
    public static class SPSSchemaHelper
    {
        public static string GetProgramRootFolderName(string name)
        {
            // The folder name is the sanitized program name followed by "_sps", with no version,
            // so every version of a program shares one folder.
            return $"{(SPSSuiteUtilitiesHelper.GetValidFileNameFromString(name))}_sps";
        }


        public static string GetProgramRootFolderNameOld(string name, string version)
        {
            // Same name with "_sps_" and the version appended, which gives a separate folder per
            // version.
            return $"{(SPSSuiteUtilitiesHelper.GetValidFileNameFromString(name))}_sps_{version}";
        }

        /// <summary>
        /// Construct the full destination folder for an SPS istance
        /// </summary>
        /// <param name="suiteRootFolder"></param>
        /// <param name="spsItem"></param>
        /// <returns></returns>
        public static string GetDestinationFolder(string suiteRootFolder, SPSSchema spsItem)
        {
            if (spsItem != null)
            {
                return Path.Combine(suiteRootFolder, GetProgramRootFolderName(spsItem.ProgramName));
            }
            // A null schema gives a null folder rather than an exception, so callers must handle
            // null.
            return null;
        }

        public static string GetDestinationFolder(string suiteRootFolder, string programName)
        {
            if (!string.IsNullOrEmpty(programName))
            {
                return Path.Combine(suiteRootFolder, GetProgramRootFolderName(programName));
            }
            return null;
        }


        /// <summary>
        /// Load an SPSSchema object from an xml file
        /// </summary>
        /// <param name="spsFile"></param>
        /// <returns></returns>
        public static SPSSchema LoadSPSFromFile(FileInfo spsFile)
        {
            try
            {
                // A missing file returns null without throwing.
                if (!spsFile.Exists) return null;

                //Create with .NET normal document
                var xmlDocument = new XmlDocument();
                using (XmlTextReader xmlTextReader = new XmlTextReader(spsFile.FullName))
                {
                    // Without a resolver, the reader does not fetch external DTDs or entities that
                    // the file references.
                    xmlTextReader.XmlResolver = null;
                    xmlTextReader.Read();
                    xmlDocument.Load(xmlTextReader);
                }

                //Deserialize using .NET strong deserialization
                var serializer = new XmlSerializer(typeof(SPSSchema));
                // The loaded document is serialized back to text and read again for XmlSerializer.
                // With normalization off, attribute values are not normalized and character-range
                // checks are skipped.
                XmlTextReader textReader = new XmlTextReader(new StringReader(xmlDocument.OuterXml));
                textReader.XmlResolver = null;
                textReader.Normalization = false;
                // Malformed XML or content that does not fit SPSSchema throws, lands in the empty
                // catch below, and yields null.
                return (SPSSchema)serializer.Deserialize(textReader);
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// Return an SPSSchema object from its string representation
        /// </summary>
        /// <param name="sps"></param>
        /// <returns></returns>
        public static SPSSchema LoadSPSFromString(string sps)
        {
            try
            {
                // Null or empty input returns null before any parsing.
                if (string.IsNullOrEmpty(sps)) return null;

                //Create with .NET normal document
                var xmlDocument = new XmlDocument();
                // The parse also runs without a resolver, so external references in the string are
                // not fetched.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(sps);

                //Deserialize using .NET strong deserialization
                var serializer = new XmlSerializer(typeof(SPSSchema));
                XmlTextReader textReader = new XmlTextReader(new StringReader(xmlDocument.OuterXml));
                textReader.XmlResolver = null;
                textReader.Normalization = false;
                return (SPSSchema)serializer.Deserialize(textReader);
            }
            catch
            {

            }
            return null;
        }


        /// <summary>
        /// Convert a base64 image to an image
        /// </summary>
        /// <param name="base64Image"></param>
        /// <returns></returns>
        public static Image GetImageFromBase64String(string base64Image)
        {
            // Empty input returns null; invalid base64 or bytes that are not an image throw and
            // also yield null.
            if (string.IsNullOrEmpty(base64Image)) return null;
            try
            {
                byte[] bitmapData = Convert.FromBase64String(base64Image);
                using (var streamBitmap = new MemoryStream(bitmapData, 0, bitmapData.Length))
                {
                    // Convert byte[] to Image
                    return Image.FromStream(streamBitmap);
                }
            }
            catch
            {

            }
            return null;
        }


        /// <summary>
        /// Convert an Sps Item wich is a collection of multi programs in a collections
        /// of SyMenu program objects 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static List<SyProgramCmd> HidrateSyProgramCmdFromSPSGridItem(SPSGridItem item)
        {
            var result = new List<SyProgramCmd>();


            // One folder serves all executables of the package; each executable's relative path is
            // combined with it below.
            var folderProgram = GetDestinationFolder(item.SuiteRootFolder.FullName, item.SPSItem);
            foreach (var exeItem in item.SPSItem.MainExeNames)
            {
                var fullPathExe = Path.Combine(folderProgram, exeItem.ExeFullRelativePath);
                // Falls back to the shared default icon when nothing more specific is found in the
                // executable, and the next check tests exactly that default.
                var appIcon = AppIconService.Instance.ExtractIconFromFile(fullPathExe, AppIconService.Instance.Default);

                //if icon extracted was the default (not found something more exact) and
                //if exist an icon in the picture dump it
                if (appIcon.IconObject == AppIconService.Instance.Default && !String.IsNullOrEmpty(item.SPSItem.ProgramIconBase64))
                {
                    try
                    {
                        // Reached only when the executable gave just the default icon and the
                        // package embeds one. The decoded image is saved as a bitmap in the temp
                        // folder, named after the normalized program name, and the icon is taken
                        // from that file. Any exception while decoding or saving keeps the default
                        // icon.
                        var bitmap = GetImageFromBase64String(item.SPSItem.ProgramIconBase64) as Bitmap;
                        var filePath = ConfigFolderHelper.TempFolder + item.SPSItem.ProgramNameNormalized + ".bmp"; 
                        bitmap.Save(filePath);
                     
                        appIcon = AppIconService.Instance.ExtractIconFromFile(filePath, AppIconService.Instance.Default);
                    }
                    catch
                    {

                    }
                }

                // Paths are stored relative to the SyMenu base, and the description puts the
                // publisher on the line after the package description.
                var newSycmd = new SyProgramCmd
                {
                    Name = exeItem.ExeName,
                    PathOriginal = ConfigurationHelper.RelativePathEncodeSyMenuBase(fullPathExe),
                    PathIcon = ConfigurationHelper.RelativePathEncodeSyMenuBase(appIcon.FilePathIcon),
                    Param = exeItem.ExeParameters,
                    Version = item.SPSItem.Version,
                    Description = item.SPSItem.Description + Environment.NewLine + item.SPSItem.ProgramPublisherName,
                    Url = item.SPSItem.ProgramPublisherWebSite,

                };

                //init advanced parameters (if present)
                if (!string.IsNullOrEmpty(item.SPSItem.ScriptAfterInstall))
                {
                    // Splitting on both CRLF and LF accepts scripts with either line ending.
                    var scriptRows = item.SPSItem.ScriptAfterInstall.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                    var enVar = "";
                    // "addvar " is 7 characters, so "addvar PATH=x" contributes "PATH=x".
                    // "workingdir" plus one separator is 11 characters, so "workingdir %APP%"
                    // yields "%APP%".
                    var resultEnVar = scriptRows.Where(row => row.StartsWith("addvar ", StringComparison.OrdinalIgnoreCase)).Select(row => row.Substring(7));
                    var resultWorkFolder = scriptRows.Where(row => row.StartsWith("workingdir", StringComparison.OrdinalIgnoreCase)).Select(row => row.Substring(11));

                    // The variables are stored one per line, in script order.
                    enVar = string.Join(Environment.NewLine, resultEnVar.ToArray());

                    newSycmd.EnvironmentVariables = enVar;

                    // Only the first workingdir row is used.
                    if (resultWorkFolder.ToArray().Length > 0)
                        newSycmd.WorkingDirFolder = resultWorkFolder.ToArray()[0];

                    // Advanced parameters are switched on only when the script produced a variable
                    // or a working folder.
                    if (!string.IsNullOrEmpty(newSycmd.EnvironmentVariables) || !string.IsNullOrEmpty(newSycmd.WorkingDirFolder))
                    {
                        newSycmd.IsAdvancedParametersEnabled = true;
                    }
                }


                result.Add(newSycmd);
            }

            return result;

        }
    }
}
