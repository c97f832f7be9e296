/*
 * Gathers icon file names as public string constants, so other code can refer to an icon by a
 * compile-time name instead of repeating a literal. Every value is a bare file name ending in .ico
 * with no directory, and the class has no state and no methods. These are const fields, so C#
 * copies each value into every assembly that references it at compile time. A changed value
 * therefore reaches callers only after they are rebuilt.
 */
using System.Windows.Forms;

namespace SyMenu.Libraries.Entities
{
    public static class AppIconsConstant
    {
        /// <summary>
        /// In this first group each value is the constant's name in lower camel case plus .ico; for
        /// example, ArrowUp holds arrowUp.ico.
        /// </summary>
        public const string Spacer = "spacer.ico";
        public const string Error = "error.ico";
        public const string ArrowUp = "arrowUp.ico";
        public const string ArrowDown = "arrowDown.ico";
        public const string ZoomMinus = "zoomMinus.ico";
        public const string ZoomPlus = "zoomPlus.ico";
        public const string Label = "label.ico";
        public const string Separator = "separator.ico";
        public const string Question = "question.ico";
        public const string SyMenu = "symenu.ico";
        public const string Command = "command.ico";
        public const string Configuration = "configuration.ico";
        public const string Drive = "drive.ico";
        public const string DriveOff = "driveOff.ico";
        public const string DriveOnGreen = "driveOnGreen.ico";
        public const string DriveOnRed = "driveOnRed.ico";
        public const string Recent = "recent.ico";
        public const string Options = "options.ico";
        public const string Tools = "tools.ico";
        public const string Start = "start.ico";
        public const string MonitoringOn = "monitoringOn.ico";
        public const string MonitoringOff = "monitoringOff.ico";
        public const string Autoexec = "autoexec.ico";
        public const string Exit = "exit.ico";
        public const string Reload = "reload.ico";
        public const string ExtMan = "extMan.ico";
        public const string Default = "default.ico";

        /// <summary>
        /// The folder-menu colour variants keep the stem openFolderMenu and add a dot-separated
        /// suffix before .ico; for example, OpenFolderMenuRed holds openFolderMenu.red.ico. The
        /// open variants are listed in the same order as EnumAppIcon values 10 through 18: default,
        /// black, blue, gray, green, red, purple, white, import. No mapping between the two is made
        /// in this class.
        /// </summary>
        public const string ClosedFolderMenu = "closedFolderMenu.ico";
        public const string OpenFolderMenu = "openFolderMenu.ico";
        /// <summary>
        /// Callers must use the name OpenFolderMenubBlack exactly as spelled; its value is
        /// openFolderMenu.black.ico.
        /// </summary>
        public const string OpenFolderMenubBlack = "openFolderMenu.black.ico";
        public const string OpenFolderMenuBlue = "openFolderMenu.blue.ico";
        public const string OpenFolderMenuGray = "openFolderMenu.gray.ico";
        public const string OpenFolderMenuGreen = "openFolderMenu.green.ico";
        public const string OpenFolderMenuRed = "openFolderMenu.red.ico";
        public const string OpenFolderMenuPurple = "openFolderMenu.purple.ico";
        public const string OpenFolderMenuWhite = "openFolderMenu.white.ico";
        public const string OpenFolderMenuImport = "openFolderMenu.import.ico";
        public const string Folder = "folder.ico";
        public const string Program = "program.ico";
        public const string ProgramLittle = "programLittle.ico";
        public const string Programs = "programs.ico";
        public const string Cmd = "cmd.ico";
        public const string Url = "url.ico";

        public const string VisitUrl = "visitUrl.ico";
        public const string Remove = "remove.ico";
        public const string Help = "help.ico";
        public const string HashtagDisabled = "hashtagDisabled.ico";
        public const string Hashtag = "hashtag.ico";
        public const string CheckUpdate = "checkUpdate.ico";
        public const string Proxy = "proxy.ico";

        public const string Note = "note.ico";
        public const string Download = "download.ico";
        public const string Stealth = "stealth.ico";
        public const string Dependency = "dependency.ico";
        public const string Information = "information.ico";
        public const string Installer = "installer.ico";
        public const string Archive = "archive.ico";
        public const string Image = "image.ico";
        public const string Text = "text.ico";
        public const string Copy = "copy.ico";
        public const string Hide = "hide.ico";
        public const string Emphasize = "emphasize.ico";
        public const string Chm = "chm.ico";
        public const string MsWord = "msword.ico";
        public const string MsExcel = "msexcel.ico";
        public const string MsPowerpoint = "mspowerpoint.ico";
        public const string Pdf = "pdf.ico";
        public const string Music = "music.ico";
        public const string Multi = "multi.ico";

        /// <summary>
        /// Several names here are alternatives of one concept, each with its own file, such as
        /// OrderAZ and OrderZA, CompressAll and ExpandAll, and Uac, UacMini and UacNotEnabled.
        /// </summary>
        public const string New = "new.ico";
        public const string Updated = "updated.ico";
        public const string UpdatedAuto = "updatedAuto.ico";
        public const string RunAs = "runAs.ico";
        public const string Run = "run.ico";
        public const string Properties = "properties.ico";
        public const string UpLevel = "upLevel.ico";
        public const string OrderAZ = "orderAZ.ico";
        public const string OrderZA = "orderZA.ico";
        public const string CompressAll = "compressAll.ico";
        public const string ExpandAll = "expandAll.ico";
        public const string Import = "import.ico";
        public const string Unlinked = "unlinked.ico";
        public const string Uac = "uac.ico";
        public const string UacMini = "uacMini.ico";
        public const string UacNotEnabled = "uacNotEnabled.ico";
        public const string ControlPanel = "controlPanel.ico";
        public const string Plugin = "plugin.ico";
        public const string Changelog = "changelog.ico";
        public const string SearchSyMenu = "searchSyMenu.ico";
        public const string SearchFileSystem = "searchFileSystem.ico";
        public const string SearchDescription = "searchDescription.ico";

        /// <summary>
        /// Pinned and Unpinned, and Trash and TrashAuto, follow the same pattern: a base name and a
        /// variant name, each a separate file.
        /// </summary>
        public const string Pinned = "pinned.ico";
        public const string Unpinned = "unpinned.ico";
        public const string Move = "move.ico";
        public const string Lock = "lock.ico";
        public const string LockFile = "lockFile.ico";
        public const string Trash = "trash.ico";
        public const string TrashAuto = "trashAuto.ico";
        public const string Search = "search.ico";

        /// <summary>
        /// Values keep the casing given, which does not always follow the constant name; for
        /// example, VirusTotal holds the all-lower-case virustotal.ico.
        /// </summary>
        public const string Paypal = "paypal.ico";
        public const string Facebook = "facebook.ico";
        public const string LinkedIn = "linkedIn.ico";
        public const string VirusTotal = "virustotal.ico";
        public const string AppSPS = "appSPS.ico";

        /// <summary>
        /// There are four update file names: AppSPSUpdate has no numeric suffix, and the other
        /// three end in 2, 3 and 4.
        /// </summary>
        public const string AppSPSUpdate = "appSPSUpdate.ico";
        public const string AppSPSUpdate2 = "appSPSUpdate2.ico";
        public const string AppSPSUpdate3 = "appSPSUpdate3.ico";
        public const string AppSPSUpdate4 = "appSPSUpdate4.ico";

        /// <summary>
        /// Two file names for one button, one plain and one for hovering.
        /// </summary>
        public const string MinimizeButton = "minimizeButton.ico";
        public const string MinimizeButtonHovering = "minimizeButtonHovering.ico";

        /// <summary>
        /// There are four install-location names, from root through suite and folder. The two
        /// Disabled names below cover only the generic case and the suite case.
        /// </summary>
        public const string InstallInRoot = "installInRoot.ico";
        public const string InstallInFolder = "installInFolder.ico";
        public const string InstallInSuite = "installInSuite.ico";
        public const string InstallInSuiteAndFolder = "installInSuiteAndFolder.ico";

        public const string InstallInDisabled = "installInDisabled.ico";
        public const string InstallInSuiteDisabled = "installInSuiteDisabled.ico";

        /// <summary>
        /// From here on, SPS names begin with an upper-case SPS prefix, as in SPSFile.ico, unlike
        /// the lower camel case used above.
        /// </summary>
        public const string SPSFile = "SPSFile.ico";

        /// <summary>
        /// Each host icon value is the SPSHost prefix followed by the host's name, with one
        /// constant per host.
        /// </summary>
        public const string SPSHostGitHub = "SPSHostGitHub.ico";
        public const string SPSHostNirSoft = "SPSHostNirSoft.ico";
        public const string SPSHostPiriform = "SPSHostPiriform.ico";
        public const string SPSHostPortableApps = "SPSHostPortableApps.ico";
        public const string SPSHostSnapFiles = "SPSHostSnapFiles.ico";
        public const string SPSHostSoftwareOK = "SPSHostSoftwareOK.ico";
        public const string SPSHostSourceForge = "SPSHostSourceForge.ico";
        public const string SPSHostSordum = "SPSHostSordum.ico";
        public const string SPSHostSysinternals = "SPSHostSysinternals.ico";
        public const string SPSHostThumbApps = "SPSHostThumbApps.ico";

        /// <summary>
        /// Two names for where an SPS item is taken from, cloud or local, plus one for skipping a
        /// version.
        /// </summary>
        public const string SPSGetFromCloud = "SPSGetFromCloud.ico";
        public const string SPSGetFromLocal = "SPSGetFromLocal.ico";
        public const string SPSSkipVersion = "SPSSkipVersion.ico";

        /// <summary>
        /// The last general-purpose group covers confirmation, save, add, and the login and logout
        /// pair.
        /// </summary>
        public const string Tick = "tick.ico";
        public const string Save = "save.ico";
        public const string AddNew = "addNew.ico";
        public const string UserLogin = "userLogin.ico";
        public const string UserLogout = "userLogout.ico";
    }
}
