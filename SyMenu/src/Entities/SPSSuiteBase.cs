using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Services;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// A suite of portable programs: a folder (SuiteFullPathRoot) holding the SPS definitions of its
    /// programs in _Definitions, the installed programs in "{name}_sps" folders and the replaced
    /// or removed ones in _Trash. Each installed program is a SyMenu item whose path lies in its
    /// program folder.
    /// </summary>
    public class SPSSuiteBase
    {
        public const string DefinitionsFolderName = "_Definitions";
        public const string TrashFolderName = "_Trash";
        private const string MarkerVersionExtension = ".version";

        /// <summary>
        /// Definitions read from _Definitions, kept until ClearCache.
        /// </summary>
        private List<SPSSchema> _Definitions;

        /// <summary>
        /// Programs whose definition came new or with another version at the last definitions
        /// update.
        /// </summary>
        protected HashSet<string> NewPrograms = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        protected HashSet<string> UpdatedPrograms = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public SPSSuiteBase(string name, DirectoryInfo suiteFullPathRoot)
        {
            Name = name;
            SuiteFullPathRoot = suiteFullPathRoot;
            SuiteFullPathTrash = new DirectoryInfo(Path.Combine(suiteFullPathRoot.FullName, TrashFolderName));
            SuiteFullPathDefinitions = new DirectoryInfo(Path.Combine(suiteFullPathRoot.FullName, DefinitionsFolderName));
        }

        public string Name { get; private set; }

        /// <summary>
        /// Native suites are the maker's, whose definitions are downloaded from the web API.
        /// </summary>
        public virtual bool IsNative => false;

        public DirectoryInfo SuiteFullPathRoot { get; private set; }
        public DirectoryInfo SuiteFullPathTrash { get; private set; }
        public DirectoryInfo SuiteFullPathDefinitions { get; private set; }

        /// <summary>
        /// Bytes in the trash folder at the last RecalculateTrashFolderSize.
        /// </summary>
        public long FolderTrashSize { get; private set; }

        /// <summary>
        /// The trash size for the user, e.g. "0 KB", "350 KB", "1.5 MB".
        /// </summary>
        public string FolderTrashSizeFormatted => FormatSize(FolderTrashSize);

        public void RecalculateTrashFolderSize()
        {
            SuiteFullPathTrash.Refresh();
            FolderTrashSize = SuiteFullPathTrash.Exists ? SuiteFullPathTrash.GetFiles("*", SearchOption.AllDirectories).Sum(file => file.Length) : 0;
        }

        /// <summary>
        /// Forgets the definitions read, so the next program list reads them again.
        /// </summary>
        public void ClearCache()
        {
            _Definitions = null;
        }

        /// <summary>
        /// One row per program of the suite, sorted by name: every program defined, with the menu
        /// item it is installed as and its state, plus the programs still installed whose
        /// definition is gone (discontinued, SPSItem null).
        /// </summary>
        public List<SPSGridItem> GetSuiteCompleteProgramList()
        {
            if (_Definitions == null)
            {
                _Definitions = LoadDefinitions();
            }

            List<SyProgramCmd> installedPrograms = SyItemsService.GetFlatSyItemList(false, true, true, true, true)
                .OfType<SyProgramCmd>().Where(program => !program.IsDeleted).ToList();

            List<SPSGridItem> result = new List<SPSGridItem>();
            foreach (SPSSchema definition in _Definitions)
            {
                SPSGridItem item = NewGridItem(definition.ProgramName, installedPrograms);
                item.SPSItem = definition;
                item.Version = definition.Version;
                item.Description = definition.Description;
                item.Category = definition.Category;
                item.Size = FormatSize(definition.DownloadSizeKb * 1024L);
                item.ReleasedData = definition.ReleaseDate.ToString("yyyy/MM/dd");
                item.ProgramIcon = SPSSchemaHelper.GetImageFromBase64String(definition.ProgramIconBase64);
                item.IsNewSPS = NewPrograms.Contains(definition.ProgramName);
                item.IsUpdatedSPS = UpdatedPrograms.Contains(definition.ProgramName);
                item.IsAutoUpdatable = definition.BuiltInUpdater;
                item.SPSItemState = GetItemState(definition, item.SyItem, item.SyItemRootFolder);
                result.Add(item);
            }

            SuiteFullPathRoot.Refresh();
            if (SuiteFullPathRoot.Exists)
            {
                foreach (DirectoryInfo programFolder in SuiteFullPathRoot.GetDirectories("*_sps"))
                {
                    if (result.Exists(item => string.Compare(item.SyItemRootFolder.Name, programFolder.Name, true) == 0))
                    {
                        continue;
                    }
                    SPSGridItem discontinued = NewGridItem(programFolder.Name.Substring(0, programFolder.Name.Length - "_sps".Length), installedPrograms);
                    if (discontinued.SyItem != null)
                    {
                        discontinued.Name = discontinued.SyItem.Name;
                        discontinued.Version = discontinued.SyItem.Version;
                        discontinued.Description = discontinued.SyItem.Description;
                        discontinued.SPSItemState = GetItemState(null, discontinued.SyItem, discontinued.SyItemRootFolder);
                        result.Add(discontinued);
                    }
                }
            }

            result.Sort((item1, item2) => string.Compare(item1.Name, item2.Name, StringComparison.OrdinalIgnoreCase));
            return result;
        }

        /// <summary>
        /// The state of a program against what is installed: not installed gives ItemAvailable; a
        /// program that updates itself gives ItemAddedAuto; a newer version in the definition gives
        /// ItemUpdatable, unless the user skipped that version (a "{version}.version" marker in the
        /// program folder); else ItemAdded. Installed without definition gives ItemAdded.
        /// </summary>
        public static EnumSPSItemStatus GetItemState(SPSSchema definition, SyProgramCmd installed, DirectoryInfo programRootFolder)
        {
            if (installed == null)
            {
                return definition == null ? EnumSPSItemStatus.ItemNotFound : EnumSPSItemStatus.ItemAvailable;
            }
            if (definition == null)
            {
                return EnumSPSItemStatus.ItemAdded;
            }
            if (definition.BuiltInUpdater)
            {
                return EnumSPSItemStatus.ItemAddedAuto;
            }
            bool isSkipped = File.Exists(Path.Combine(programRootFolder.FullName, SPSSuiteUtilitiesHelper.GetValidFileNameFromString(definition.Version) + MarkerVersionExtension));
            if (CompareVersions(definition.Version, installed.Version) > 0 && !isSkipped)
            {
                return EnumSPSItemStatus.ItemUpdatable;
            }
            return EnumSPSItemStatus.ItemAdded;
        }

        /// <summary>
        /// Compares versions part by part, numbers as numbers: "1.10" is newer than "1.9", "2.0" equals
        /// "2", "1.0 beta" is newer than "1.0". Null or empty is the oldest.
        /// </summary>
        public static int CompareVersions(string version1, string version2)
        {
            char[] separators = new char[] { '.', ',', '-', '_', ' ' };
            string[] parts1 = (version1 ?? string.Empty).Split(separators, StringSplitOptions.RemoveEmptyEntries);
            string[] parts2 = (version2 ?? string.Empty).Split(separators, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < Math.Max(parts1.Length, parts2.Length); i++)
            {
                string part1 = i < parts1.Length ? parts1[i] : null;
                string part2 = i < parts2.Length ? parts2[i] : null;
                int compare;
                if (long.TryParse(part1 ?? "0", out long number1) && long.TryParse(part2 ?? "0", out long number2))
                {
                    compare = number1.CompareTo(number2);
                }
                else
                {
                    compare = string.Compare(part1, part2, StringComparison.OrdinalIgnoreCase);
                }
                if (compare != 0)
                {
                    return compare;
                }
            }
            return 0;
        }

        /// <summary>
        /// Installs or updates the program of item from the package file (a .zip is unpacked, another
        /// file is copied as it is); the previous folder of the program goes to the trash. On install the
        /// menu items of its executables are added, to the menu root or to the container of its
        /// category (ConfigurationHelper.SPSInstallInFolder); on update the installed items are
        /// pointed at the new version. Returns the program's (first) menu item.
        /// </summary>
        public SyProgramCmd InstallProgramFromPackage(SPSGridItem item, string packageFullPath)
        {
            DirectoryInfo programFolder = item.SyItemRootFolder;
            programFolder.Refresh();
            if (programFolder.Exists)
            {
                MoveToTrash(programFolder);
            }
            programFolder.Create();

            if (string.Compare(Path.GetExtension(packageFullPath), ".zip", true) == 0)
            {
                CompressionHelper.UnzipFileToFolder(File.ReadAllBytes(packageFullPath), programFolder.FullName);
            }
            else
            {
                File.Copy(packageFullPath, Path.Combine(programFolder.FullName, Path.GetFileName(packageFullPath)), true);
            }
            SPSSuiteUtilitiesHelper.CreateMarkerVersionOnFileSystem(programFolder.FullName, item.SPSItem.Version, true);

            List<SyProgramCmd> newPrograms = SPSSchemaHelper.HidrateSyProgramCmdFromSPSGridItem(item);
            string hashtag = ConfigurationHelper.SPSAddHashtagsToDescription && !string.IsNullOrWhiteSpace(item.SPSItem.Category)
                ? Environment.NewLine + "#" + item.SPSItem.Category.Replace(" ", string.Empty)
                : string.Empty;
            List<SyProgramCmd> installedPrograms = GetInstalledPrograms(programFolder);

            SyProgramCmd first = null;
            foreach (SyProgramCmd newProgram in newPrograms)
            {
                SyProgramCmd installed = installedPrograms.Find(program => string.Compare(program.PathReal, ConfigurationHelper.RelativePathResolveSyMenuBase(newProgram.PathOriginal), true) == 0);
                if (installed != null)
                {
                    installed.Version = newProgram.Version;
                    installed.Description = HashtagHelper.ReplaceTextPreservingHashtags(installed.Description, newProgram.Description + hashtag);
                }
                else
                {
                    newProgram.Description += hashtag;
                    GetInstallContainer(item.SPSItem.Category).AddChild(newProgram);
                    installed = newProgram;
                }
                first = first ?? installed;
            }
            return first;
        }

        /// <summary>
        /// Removes the menu items of the program and moves its folder to the trash.
        /// </summary>
        public void RemoveProgram(SPSGridItem item)
        {
            foreach (SyProgramCmd installed in GetInstalledPrograms(item.SyItemRootFolder))
            {
                installed.Delete();
            }
            item.SyItemRootFolder.Refresh();
            if (item.SyItemRootFolder.Exists)
            {
                MoveToTrash(item.SyItemRootFolder);
            }
        }

        /// <summary>
        /// The definitions in _Definitions (*.sps files); unreadable files are skipped.
        /// </summary>
        protected List<SPSSchema> LoadDefinitions()
        {
            SuiteFullPathDefinitions.Refresh();
            if (!SuiteFullPathDefinitions.Exists)
            {
                return new List<SPSSchema>();
            }
            return SuiteFullPathDefinitions.GetFiles("*.sps")
                .Select(file => SPSSchemaHelper.LoadSPSFromFile(file))
                .Where(definition => definition != null && !string.IsNullOrEmpty(definition.ProgramName))
                .ToList();
        }

        private SPSGridItem NewGridItem(string programName, List<SyProgramCmd> installedPrograms)
        {
            DirectoryInfo programFolder = new DirectoryInfo(SPSSchemaHelper.GetDestinationFolder(SuiteFullPathRoot.FullName, programName));
            return new SPSGridItem
            {
                Name = programName,
                SuiteRootFolder = SuiteFullPathRoot,
                SyItemRootFolder = programFolder,
                SyItem = installedPrograms.FirstOrDefault(program => IsInFolder(programFolder, program)),
            };
        }

        private static List<SyProgramCmd> GetInstalledPrograms(DirectoryInfo programFolder)
        {
            return SyItemsService.GetFlatSyItemList(false, true, true, true, true)
                .OfType<SyProgramCmd>().Where(program => !program.IsDeleted && IsInFolder(programFolder, program)).ToList();
        }

        private static bool IsInFolder(DirectoryInfo programFolder, SyProgramCmd program)
        {
            string path = program.PathReal;
            return !string.IsNullOrEmpty(path) && FilesFoldersHelper.IsSubFolderOf(programFolder.FullName, path);
        }

        /// <summary>
        /// The menu root, or with ConfigurationHelper.SPSInstallInFolder the root container named as
        /// the category (created when missing).
        /// </summary>
        private static ISyContainer GetInstallContainer(string category)
        {
            if (!ConfigurationHelper.SPSInstallInFolder || string.IsNullOrWhiteSpace(category))
            {
                return SyRootService.Instance;
            }
            SyContainer container = SyRootService.Instance.ListItems.OfType<SyContainer>()
                .FirstOrDefault(currContainer => !currContainer.IsDeleted && string.Compare(currContainer.Name, category, true) == 0);
            return container ?? new SyContainer(SyRootService.Instance, ConfigurationHelper.AppDrive, category, string.Empty, EnumAppIcon.SyContainerFolder);
        }

        /// <summary>
        /// Moves folder into the trash as "{folder}_{time}", so several copies can wait there.
        /// </summary>
        private void MoveToTrash(DirectoryInfo folder)
        {
            SuiteFullPathTrash.Create();
            DirectoryInfo target = new DirectoryInfo(Path.Combine(SuiteFullPathTrash.FullName, folder.Name + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff")));
            // A copy is moved, since DirectoryInfo.MoveTo repoints the object it is called on.
            FilesFoldersHelper.MoveFolderToAnotherLocation(new DirectoryInfo(folder.FullName), target);
            folder.Refresh();
            if (folder.Exists)
            {
                throw new IOException(LangHelper.FormSPS_FolderNotWritable);
            }
        }

        /// <summary>
        /// E.g. 0 gives "0 KB", 358400 gives "350 KB", 1572864 gives "1.5 MB".
        /// </summary>
        private static string FormatSize(long bytes)
        {
            if (bytes < 1024L * 1024L)
            {
                return string.Format(CultureInfo.InvariantCulture, "{0:0} KB", Math.Ceiling(bytes / 1024.0));
            }
            if (bytes < 1024L * 1024L * 1024L)
            {
                return string.Format(CultureInfo.InvariantCulture, "{0:0.#} MB", bytes / 1048576.0);
            }
            return string.Format(CultureInfo.InvariantCulture, "{0:0.#} GB", bytes / 1073741824.0);
        }
    }
}
