/*
 * Holds the application's global settings as static state: folder and file locations, feature
 * switches, limits, theme colors, shortcut keys and the language list. The static constructor sets
 * defaults, builds and creates the folder tree under the startup folder, and stores most folders
 * as paths relative to AppFolder. It then writes a default configuration file if none exists and
 * reads it back. SerializeXmlConfig and DeserializeXml mirror each other over one XML layout,
 * which is kept zipped in the Config folder. The rest of the class turns settings into derived
 * values, encodes and resolves relative paths, and converts flag enums to and from comma-separated
 * text.
 */
namespace SyMenu.Helpers {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Management;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.XLinq;

    /// <summary>
    /// Every member is static, so the first touch of any member runs the static constructor. That
    /// constructor creates folders, may delete an update folder, and reads or writes the
    /// configuration zip, so the first access does disk I/O.
    /// </summary>
    public static class ConfigurationHelper {

        #region Strings

        public const string AppTitle = "SyMenu";
        private const string _FileConfigurationRecent = "SyMenuRecent";
        private const string _FileConfigurationItemsName = "SyMenuItem";
        private const string _FileConfigurationMenuName = "SyMenuConfig";
        /// <summary>
        /// Combined with the application folder in the static constructor to build SyMenuLogFile.
        /// </summary>
        private const string _SyMenuLogFile = "SyMenu.log";
        public const string UpdaterExecutableFile = "SyMenu.Updater.exe";

        // public web site urls
        public const string UrlWebSite = @"http://www.launcher-vendor.example/symenu.aspx";
        public const string UrlWebSiteDownload = @"http://www.launcher-vendor.example/symenudownload.aspx";
        public const string UrlWebSiteManual = @"http://www.launcher-vendor.example/SyMenuManual.aspx";
        public const string UrlWebSiteSymo = @"http://launcher-docs.example/home2";
        public const string UrlWebSiteForum = @"http://www.launcher-vendor.example/forum/default.aspx";
        public const string UrlWebSiteChangelog = @"http://www.launcher-vendor.example/SyMenuDownload.aspx#changelog";
        public const string UrlWebSiteForumPlugin = @"http://www.launcher-vendor.example/forum/topics.aspx?ForumID=5";
        public const string UrlWebSiteDonate = @"http://www.launcher-vendor.example/symenudonate.aspx";
        public const string UrlWebSiteContact = @"http://www.launcher-vendor.example/ContactMail.aspx?lang=en";

        #endregion
        #region Strings (private)

        public static string AppFolder { get; private set; }
        public static string AppDrive { get; private set; }
        public static string ProgramFilesFolder { get; private set; }
        public static string UserProfilesFolder { get; private set; }
        /// <summary>
        /// After the static constructor, this folder and most of the folder properties beside it
        /// hold paths relative to AppFolder, such as ".\Config". Pass them through
        /// RelativePathResolve before any file system call. AppFolder, AppDrive, PluginFolder and
        /// LangFolder stay absolute.
        /// </summary>
        public static string ConfigurationFolder { get; private set; }
        public static string AppDataFolder { get; private set; }        
        public static string PluginFolder { get; private set; }
        public static string HomePathFolder { get; private set; }
        public static string LangFolder { get; private set; }
        public static string UpdateFolder { get; private set; }
        public static string UserIconsFolder { get; private set; }
        
        /// <summary>
        /// Set once in the static constructor as Major.Minor.Build, with Minor padded to two
        /// digits, for example "5.07.1234".
        /// </summary>
        public static string AssemblyVersion { get; private set; }
        private static string _ShortcutKeySyMenu = "WIN S";
        private static string _ShortcutKeySyMenuSearch = "SHIFT WIN S";
        private static string _GestureKeySyMenu = "D";
        /// <summary>
        /// These backing fields start the settings with their defaults. DeserializeXml also passes
        /// several of them as fallbacks when an attribute is missing.
        /// </summary>
        private static int _HostMenuItemsMaxNumber = 20;
        private static int _FSMaxItemIndexedFolderLarge = 15;
        private static int _FSMaxItemIndexedFolder = 29;
        private static int _FileSystemItemsMaxNumberWindows = 50;
        private static int _AutoexecOnStartDelaySeconds = 0;
        private static int _RecentSyItemsNumber = 12;
        /// <summary>
        /// Raw stored value. The Opacity getter replaces anything outside 0.5 to 1 with 1, so this
        /// field can hold values the UI never sees.
        /// </summary>
        private static double _Opacity = 0.95;
        /// <summary>
        /// Comma-separated list of color codes. It is the default for TaskIconOverlayBackColorList
        /// and the fallback when the backColors attribute is missing.
        /// </summary>
        private static string _TaskIconOverlayBackColorList = "486A95,AA1A1D,007200,000000,6F55CC,E27900,7F4100,606060";
        private static string _TaskIconOverlayMainBackColor = "486A95";

        #endregion
        #region Bool

        public static bool CheckNewVersionEnabled { get; set; }
        public static bool ShortcutManager { get; set; }
        public static bool GestureManager { get; set; }
        public static bool ExtensionManagerEnabled { get; set; }        
        public static bool AutoexecOnStartEnabled { get; set; }        
        public static bool AutoexecOnCloseEnabled { get; set; }        
        /// <summary>
        /// Set to true only in the static constructor, when no configuration file (zipped or plain)
        /// is found at startup.
        /// </summary>
        public static bool IsFirstTimeOnSyMenu { get; private set; }
        public static bool IsTaskIconOverlayed { get; set; }
        public static bool IsTaskIconOverlayRandomColor { get; set; }
        public static string TaskIconOverlayMainBackColor { get; set; }
        /// <summary>
        /// Only this class assigns it, from the constant default or from the taskIconOverlay
        /// element's backColors attribute.
        /// </summary>
        public static string TaskIconOverlayBackColorList { get; private set; }
        public static bool SplashScreenEnabled { get; set; }        
        public static bool IsBackupConfigurationEnabled { get; set; }        
        public static bool HostMenuItemsEnabled { get; set; }        
        public static bool IsMenuMinimized { get; set; }        
        public static bool SearchInsideItemsEnabled { get; set; }        
        public static bool TooltipOnItemsEnabled { get; set; }
        public static EnumTootipItem TooltipOnItemsEnum { get; set; }        
        public static bool LargeItemsEnabled { get; set; }
        public static EnumLargeItem LargeItemsEnum { get; set; }              
        public static bool RecentSyItemsRecordingEnabled { get; set; }        
        public static bool IsLicenseAccepted { get; set; }        
        /// <summary>
        /// The static constructor sets this to true when the update folder exists at startup.
        /// </summary>
        public static bool IsSyMenuJustUpdated { get; set; }

        #endregion
        #region Object

        /// <summary>
        /// Built-in language list, filled by the field initializer before the static constructor
        /// body runs. The static constructor later appends a language for each culture file found
        /// in the Lang folder that is not listed here.
        /// </summary>
        private static AppLanguageList _AvailableLanguages = new AppLanguageList(new[] {
                new AppLanguage("en-US", "English"),
                new AppLanguage("zh-CN", "Chinese Simplified - 简体中文"),
                new AppLanguage("zh-TW", "Chinese Traditional - 繁體中文"),
                new AppLanguage("nl-NL", "Dutch - Nederlands"),
                new AppLanguage("fi-FI", "Finnish - Suomi"),
                new AppLanguage("fr-FR", "French - Français"),
                new AppLanguage("de-DE", "German - Deutsch"),
                new AppLanguage("hu-HU", "Hungarian - Magyar"),
                new AppLanguage("it-IT", "Italian - Italiano"),
                new AppLanguage("pl-PL", "Polish - Polski"),
                new AppLanguage("pt-BR", "Portuguese - Português"),
                new AppLanguage("ru-RU", "Russian - Русский"),
                new AppLanguage("sk-SK", "Slovak - Slovenský"),
                new AppLanguage("es-ES", "Spanish - Español"),
                new AppLanguage("sv-SE", "Swedish - Svenskt"),
                new AppLanguage("tr-TR", "Turkish - Türkçe")});

        public static AppLanguage CurrentLanguage { get; set; }
        public static EnumMenuPosition MenuPosition { get; set; }
        public static SyIconConfigurationList IconConfigurationList { get; set; }
        /// <summary>
        /// Computed on first read from the drive that holds the executing assembly, then cached in
        /// _IsRemovableDrive for the rest of the process.
        /// </summary>
        public static bool IsRemovableDrive {
            get {
                if (_IsRemovableDrive == null) {
                    DriveInfo drive = new DriveInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    _IsRemovableDrive = drive.DriveType == DriveType.Removable;
                }
                return _IsRemovableDrive.Value;
            }
        }
        /// <summary>
        /// Null means not yet computed. UserGuid, AvailableSystemDrive and IsRemovableDrive each
        /// fill their cache lazily on first access.
        /// </summary>
        private static Guid? _UserGuid = null;
        private static string[] _AvailableSystemDrive = null;
        private static bool? _IsRemovableDrive = null;
        public static List<ProxySettings> ProxySettingsList { get; set; }

        #endregion
        #region Color

        public static string ColorBackGradient1 { get; set; }
        public static string ColorBackGradient2 { get; set; }
        public static string ColorForeground { get; set; }
        public static string ColorBackImage { get; set; }
        public static string ColorTitle { get; set; }
        public static string ColorBorder { get; set; }
        public static string ColorSeparator { get; set; }
        public static string ColorSelectorGradient1 { get; set; }
        public static string ColorSelectorGradient2 { get; set; }
        public static string ColorSelectorBorder { get; set; }

        #endregion
        #region Opacity

        /// <summary>
        /// A stored 0.3 or 1.2 reads back as 1, while 0.95 reads back unchanged. The setter stores
        /// any value, so the range check happens only on read.
        /// </summary>
        public static double Opacity {
            get {
                return (_Opacity > 1 || _Opacity < 0.50) ? 1 : _Opacity;
            }
            set {
                _Opacity = value;
            }
        }

        #endregion
        #region FileInfo

        /// <summary>
        /// Plain XML location. ExistConfigurationFile uses it only to move an existing plain file
        /// into FileConfigurationMenuZippedFullPath.
        /// </summary>
        [Obsolete("From version 1.14 SyMenu uses FileConfigurationItemsZippedFullPath")]
        public static FileInfo FileConfigurationItemsFullPath { get; set; }
        public static FileInfo FileConfigurationItemsZippedFullPath { get; set; }

        public static string FileConfigurationItemsName { get; set; }

        [Obsolete("From version 1.14 SyMenu uses FileConfigurationMenuZippedFullPath")]
        public static FileInfo FileConfigurationMenuFullPath { get; set; }
        public static FileInfo FileConfigurationMenuZippedFullPath { get; set; }
        public static string FileConfigurationMenuName { get; set; }
        public static FileInfo SyMenuLogFile { get; set; }

        public static FileInfo FileRecentZippedFullPath { get; set; }
        public static string FileRecentName { get; set; }

        #endregion
        #region const

        /// <summary>
        /// Returns a new AppLanguage on every call, so compare by Culture rather than by reference.
        /// </summary>
        internal static AppLanguage DefaultLanguage {
            get {
                return new AppLanguage("en-US", "English");
            }
        }

        #endregion
        #region readonly

        internal static string DefaultCulture {
            get {
                return DefaultLanguage.Culture;
            }
        }
        /// <summary>
        /// The first read without a stored value creates a random GUID and keeps it for the
        /// process. DeserializeXml replaces it with the guid from the licenseKey element, and
        /// SerializeXmlConfig writes it back. On a first run, the GUID created during the initial
        /// save is therefore the one read back.
        /// </summary>
        public static Guid UserGuid {
            get {
                if (_UserGuid == null) {
                    _UserGuid = Guid.NewGuid();
                }
                return _UserGuid.Value;
            }
            set {
                _UserGuid = value;
            }
        }

        #endregion
        #region Version

        /// <summary>
        /// Cuts AssemblyVersion at the first dot found from index 3 on. This skips the major/minor
        /// dot for one- or two-digit majors: "5.07.1234" gives "5.07" and "10.07.1" gives "10.07".
        /// </summary>
        public static string AssemblyVersionShort {
            get {
                return AssemblyVersion.Substring(0,AssemblyVersion.IndexOf(".",3));
            }
        }

        #endregion
        #region ShortcutKeySyMenu

        /// <summary>
        /// Key text is uppercased both when stored and when read, so "win s" and "WIN S" are held
        /// as the same value. A null value throws from ToUpper.
        /// </summary>
        public static string ShortcutKeySyMenu {
            get {
                return _ShortcutKeySyMenu.ToUpper();
            }
            set {
                _ShortcutKeySyMenu = value.ToUpper();
            }
        }       

        public static string ShortcutKeySyMenuSearch {
            get {
                return _ShortcutKeySyMenuSearch.ToUpper();
            }
            set {
                _ShortcutKeySyMenuSearch = value.ToUpper();
            }
        }

        public static string GestureKeySyMenu {
            get {
                return _GestureKeySyMenu.ToUpper();
            }
            set {
                _GestureKeySyMenu = value.ToUpper();
            }
        }

        public static EnumMouseButton GestureMouseButton { get; set; }

       

        #endregion
        #region MaxNumberSyItems
        /// <summary>
        /// The value is kept when RegexHelper.IsNumber accepts its decimal text; otherwise the
        /// limit becomes 0. AutoexecOnStartDelaySeconds and RecentSyItemsNumber use the same rule.
        /// </summary>
        public static int HostMenuItemsMaxNumber {
            get {
                return _HostMenuItemsMaxNumber;
            }
            set {
                _HostMenuItemsMaxNumber = RegexHelper.IsNumber(value.ToString()) ? value : 0;
            }
        }

        /// <summary>
        /// Returns the smaller limit (15) only when large items are enabled and the FileSystem flag
        /// is set in LargeItemsEnum; in every other case it returns 29.
        /// </summary>
        public static int FileSystemItemsMaxNumberIndexedFolder {
            get {
                if (LargeItemsEnabled && (LargeItemsEnum & EnumLargeItem.FileSystem) == EnumLargeItem.FileSystem) {
                    return _FSMaxItemIndexedFolderLarge;
                }
                else {
                    return _FSMaxItemIndexedFolder;
                }
            }
        }

        public static int FileSystemItemsMaxNumberWindows {
            get {
                return _FileSystemItemsMaxNumberWindows;
            }
        }

        public static int AutoexecOnStartDelaySeconds {
            get {
                return _AutoexecOnStartDelaySeconds;
            }
            set {
                _AutoexecOnStartDelaySeconds = RegexHelper.IsNumber(value.ToString()) ? value : 0;
            }
        }

        public static int RecentSyItemsNumber {
            get {
                return _RecentSyItemsNumber;
            }
            set {
                _RecentSyItemsNumber = RegexHelper.IsNumber(value.ToString()) ? value : 0;
            }
        }

        #endregion
        #region AvailableSystemDrive

        /// <summary>
        /// Lists the root names (such as "C:\") of fixed and RAM drives on the first read, then
        /// returns the same cached array. Drives attached later do not appear until restart.
        /// </summary>
        public static string[] AvailableSystemDrive {
            get {
                if (_AvailableSystemDrive == null) {
                    List<string> drives = new List<string>(10);
                    foreach (DriveInfo drive in DriveInfo.GetDrives()) {
                        if (drive.DriveType == DriveType.Fixed || drive.DriveType == DriveType.Ram) drives.Add(drive.Name);
                    }
                    _AvailableSystemDrive = drives.ToArray();
                }
                return _AvailableSystemDrive;
            }
        }

        #endregion
        #region AvailableLanguages

        public static AppLanguageList AvailableLanguages {
            get {
                return _AvailableLanguages;
            }
        }

        #endregion
        #region RelativePathEncode
        /// <summary>
        /// Makes a path relative to AppFolder, comparing segments case-insensitively. With
        /// AppFolder "E:\SyMenu", the path "E:\SyMenu\Profiles" gives ".\Profiles" and
        /// "E:\Tools\x.exe" gives "..\Tools\x.exe". A path on another drive shares no first segment
        /// and is returned unchanged.
        /// </summary>
        public static string RelativePathEncode(string absolutePath) {
            // Text already starting with "." is treated as relative and passed through, so
            // encoding a value twice is harmless.
            if (!String.IsNullOrEmpty(absolutePath) && absolutePath.StartsWith(".")) {
                return absolutePath;
            }
            // Only AppFolder is lowercased up front. Each segment of the input is lowercased just
            // for the comparison, so the segments copied into the result keep their original
            // casing.
            string currentPath = ConfigurationHelper.AppFolder.ToLower();
            string[] cpaths = currentPath.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
            string[] paths = absolutePath.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
            int eqCount = 0;
            for (int i = 0; i < Math.Min(cpaths.Length, paths.Length); i++) {
                if (!cpaths[i].Equals(paths[i].ToLower()))
                    break;
                eqCount++;
            }
            // No common leading segment, usually a different drive: no relative form is possible,
            // so the absolute path is kept.
            if (eqCount == 0) {
                return absolutePath;
            }
            string result = string.Empty;

            // Adds one ".." for each AppFolder segment beyond the shared prefix, joined by
            // separators. For "e:\symenu" against "E:\Tools" this gives a single "..".
            for (int i = eqCount; i < cpaths.Length; i++) {
                if (i > eqCount)
                    result += Path.DirectorySeparatorChar;
                result += "..";
            }

            // The path lies at or under AppFolder, so it starts from "." instead of "..".
            if (result.Length == 0)
                result = ".";

            // Appends the input's remaining segments after the shared prefix, each preceded by a
            // separator.
            for (int i = eqCount; i < paths.Length; i++) {
                result += Path.DirectorySeparatorChar;
                result += paths[i];
            }
            return result;
        }
        #endregion
        #region RelativePathResolve
        /// <summary>
        /// Reverses RelativePathEncode and expands the other placeholders in three steps, in this
        /// order: dot paths, the virtual drive marker, then environment variables.
        /// </summary>
        public static string RelativePathResolve(string relativePath) {
            if (relativePath.StartsWith(".")) {
                try {
                    // Combines with AppFolder and normalizes through DirectoryInfo.FullName, which
                    // collapses "." and "..". If this throws, the relative text is kept and the
                    // later steps still run.
                    DirectoryInfo di = new DirectoryInfo(Path.Combine(AppFolder, relativePath));
                    relativePath = di.FullName;
                }
                catch {}
            }
            // Replaces the marker with the drive the application runs from, so "#:\Apps\tool.exe"
            // with AppDrive "E:\" becomes "E:\Apps\tool.exe".
            if (relativePath.Contains(ConfigurationHelper.VirtualDrive)) {
                relativePath = relativePath.Replace(ConfigurationHelper.VirtualDrive, ConfigurationHelper.AppDrive);
            }
            // Expansion runs only when a '%' is present. Environment.ExpandEnvironmentVariables
            // leaves unknown variables as written.
            if (relativePath.Contains("%")) {
                relativePath = Environment.ExpandEnvironmentVariables(relativePath);
            }
            return relativePath;
        }
        #endregion

        #region internal const readonly vars


        /// <summary>
        /// Placeholder for the application's own drive, replaced in RelativePathResolve by
        /// AppDrive.
        /// </summary>
        public static string VirtualDrive {
            get {
                return "#:\\";
            }
        }

        #endregion

        /// <summary>
        /// Builds the new document before touching disk, so a backup of the old file can be taken
        /// before the save overwrites it.
        /// </summary>
        internal static void SaveXmlConfig() {
            XDocument doc = SerializeXmlConfig(new DirectoryInfo(LangFolder));

            // create bak
            if (IsBackupConfigurationEnabled
                && ExistConfigurationFile()) {
                    XDocument oldDoc = GetItemFileContent();
                    // The backup copy is made only when the stored document's XML text differs
                    // from the new one, so saving unchanged settings keeps the previous backup.
                    if (oldDoc != null
                        && oldDoc.Xml != doc.Xml) {
                        // Copies the current zip beside itself with ".bak" before ".zip",
                        // overwriting any earlier backup. For example, "SyMenuConfig.zip" becomes
                        // "SyMenuConfig.bak.zip".
                        File.Copy(FileConfigurationMenuZippedFullPath.FullName,
                            FileConfigurationMenuZippedFullPath.FullName.Replace(".zip", ".bak.zip"),
                            true);
                    }                
            }

            SaveItemFileContent(doc);
        }

        /// <summary>
        /// Returns null when no configuration file exists. Otherwise it unzips the file to a string
        /// and parses it. Reading it may first move a plain XML file into the zip through
        /// ExistConfigurationFile.
        /// </summary>
        internal static XDocument GetItemFileContent() {
            XDocument doc = null;
            if (ExistConfigurationFile()) {
                string contentFromZipFile = CompressionHelper.UnzipFileToString(FileConfigurationMenuZippedFullPath.FullName);
                // Drops everything through the first "?>", which is the XML declaration written by
                // SaveItemFileContent, and parses only the root element. A match at index 0 is not
                // treated as a declaration.
                int index = contentFromZipFile.IndexOf("?>");
                if (index > 0) {
                    contentFromZipFile = contentFromZipFile.Substring(index + 2);
                }
                doc = XDocument.Parse(contentFromZipFile);
            }
            return doc;
        }

        /// <summary>
        /// Not a pure check: when only the plain XML file exists, it zips that file into the Config
        /// folder, deletes the original and reports true.
        /// </summary>
        internal static bool ExistConfigurationFile() {
            if (FileConfigurationMenuZippedFullPath.Exists) {
                return true;
            }
            else if (FileConfigurationMenuFullPath.Exists) {
                CompressionHelper.CreateZipFile(FileConfigurationMenuFullPath.FullName, FileConfigurationMenuZippedFullPath.FullName);
                // FileInfo caches its state, so Refresh is needed for Exists to see the zip just
                // written.
                FileConfigurationMenuZippedFullPath.Refresh();
                FileConfigurationMenuFullPath.Delete();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prefixes the document text with a UTF-16 XML declaration and a newline, then zips it
        /// under FileConfigurationMenuName. The Refresh keeps later Exists checks on this FileInfo
        /// current.
        /// </summary>
        internal static void SaveItemFileContent(XDocument doc) {
            var docContent = new XDeclaration("1.0", "UTF-16", null) + Environment.NewLine + doc;
            CompressionHelper.CreateZipFileFromString(docContent, FileConfigurationMenuName, FileConfigurationMenuZippedFullPath.FullName);
            FileConfigurationMenuZippedFullPath.Refresh();
        }

        /// <summary>
        /// Writes every setting as an element under "configuration". The element and attribute
        /// names must match what DeserializeXml reads, or a renamed setting silently falls back to
        /// its default on the next start. Booleans are written with ToString, as "True" or "False".
        /// </summary>
        private static XDocument SerializeXmlConfig(DirectoryInfo langFolder) {
            XDocument doc = new XDocument(new XDeclaration("1.0", "UTF-16", null), new object[0]);
            XElement xElement1 = new XElement("configuration");
            // generic nodes
            XElement xElement2 = new XElement("language");
            // The current language goes in attributes, and each entry of AvailableLanguages
            // becomes a child element. This includes cultures added from the Lang folder at
            // startup.
            xElement2.Add(new XAttribute("currentLanguage",CurrentLanguage.Culture));
            xElement2.Add(new XAttribute("description", CurrentLanguage.Description));
            foreach (AppLanguage language in AvailableLanguages) {
                xElement2.Add(ConfigurationXmlHelper.AddLanguageXElement(language.Culture, language.Description));
            }
            xElement1.Add(xElement2);
            XElement xElement3 = new XElement("icons");
            foreach (SyIconConfiguration iconConfiguration in IconConfigurationList) {
                xElement3.Add(ConfigurationXmlHelper.AddIconXElement(iconConfiguration));
            }
            xElement1.Add(xElement3);
            XElement xElement4 = new XElement("proxies");
            foreach (ProxySettings proxySettings in ProxySettingsList) {
                xElement4.Add(ConfigurationXmlHelper.AddProxyXElement(proxySettings));
            }
            xElement1.Add(xElement4);
            XElement xElement5 = new XElement("licenseKey");
            xElement5.Add(new XAttribute("accepted", IsLicenseAccepted.ToString()));
            // Reading UserGuid here creates the GUID on a first run, so the value saved is the one
            // DeserializeXml reads back.
            xElement5.Add(new XAttribute("guid", UserGuid.ToString()));
            xElement1.Add(xElement5);
            XElement xElement6 = new XElement("shortCut");
            xElement6.Add(new XAttribute("enabled", ShortcutManager.ToString()));
            xElement6.Add(new XAttribute("keys", ShortcutKeySyMenu));
            xElement6.Add(new XAttribute("keysSearch", ShortcutKeySyMenuSearch));
            xElement6.Add(new XAttribute("menuPosition", MenuPosition.ToString()));
            xElement1.Add(xElement6);
            XElement xElement7 = new XElement("gesture");
            xElement7.Add(new XAttribute("enabled", GestureManager.ToString()));
            xElement7.Add(new XAttribute("button", GestureMouseButton.ToString()));
            xElement7.Add(new XAttribute("keys", GestureKeySyMenu));
            xElement1.Add(xElement7);
            XElement xElement8 = new XElement("hostMenuItems");
            xElement8.Add(new XAttribute("enabled", HostMenuItemsEnabled.ToString()));
            xElement8.Add(new XAttribute("maxNumber", HostMenuItemsMaxNumber.ToString()));
            xElement1.Add(xElement8);
            XElement xElement9 = new XElement("contextualMenu");
            xElement9.Add(new XAttribute("isMinimized", IsMenuMinimized.ToString()));

            xElement1.Add(xElement9);
            XElement xElement10 = new XElement("search");
            xElement10.Add(new XAttribute("searchInsideEnabled", SearchInsideItemsEnabled.ToString()));
            xElement1.Add(xElement10);
            XElement xElement12 = new XElement("tooltipItems");
            xElement12.Add(new XAttribute("enabled", TooltipOnItemsEnabled.ToString()));
            // Flag enums are stored as comma-separated member names through
            // ConvertEnumFlagToString, which ConvertStringToEnumFlag parses on load.
            xElement12.Add(new XAttribute("tooltip", ConvertEnumFlagToString(TooltipOnItemsEnum)));
            xElement1.Add(xElement12);
            XElement xElement13 = new XElement("largeItems");
            xElement13.Add(new XAttribute("enabled", LargeItemsEnabled.ToString()));
            xElement13.Add(new XAttribute("flags", ConvertEnumFlagToString(LargeItemsEnum)));
            xElement1.Add(xElement13);
            XElement xElement15 = new XElement("recentItems");
            xElement15.Add(new XAttribute("enabled", RecentSyItemsRecordingEnabled.ToString()));
            xElement15.Add(new XAttribute("maxNumber", RecentSyItemsNumber.ToString()));
            xElement1.Add(xElement15);
            XElement xElement16 = new XElement("autoexecOnStart");
            xElement16.Add(new XAttribute("enabled", AutoexecOnStartEnabled.ToString()));
            xElement16.Add(new XAttribute("delay", AutoexecOnStartDelaySeconds.ToString()));
            xElement1.Add(xElement16);
            XElement xElement17 = new XElement("autoexecOnClose");
            xElement17.Add(new XAttribute("enabled", AutoexecOnCloseEnabled.ToString()));
            xElement1.Add(xElement17);
            XElement xElement18 = new XElement("taskIconOverlay");
            xElement18.Add(new XAttribute("enabled", IsTaskIconOverlayed.ToString()));
            xElement18.Add(new XAttribute("randomColor", IsTaskIconOverlayRandomColor.ToString()));
            xElement18.Add(new XAttribute("mainBackColor", TaskIconOverlayMainBackColor));
            xElement18.Add(new XAttribute("backColors", TaskIconOverlayBackColorList));
            xElement1.Add(xElement18);

            
            XElement xElement26 = new XElement("system");
            xElement26.Add(new XAttribute("backupConfiguration", IsBackupConfigurationEnabled.ToString()));
            xElement1.Add(xElement26);
            // These three settings use a helper that builds an element with one attribute.
            // DeserializeXml reads the same element names with an "enabled" attribute.
            xElement1.Add(ConfigurationXmlHelper.AddGenericItem("extensionManager", "enabled", ExtensionManagerEnabled.ToString()));
            xElement1.Add(ConfigurationXmlHelper.AddGenericItem("splashScreen", "enabled", SplashScreenEnabled.ToString()));
            xElement1.Add(ConfigurationXmlHelper.AddGenericItem("checkNewVersion", "enabled", CheckNewVersionEnabled.ToString()));


            XElement xElement36 = new XElement("theme");
            // Opacity is saved as an integer percentage of the clamped getter value, and
            // DeserializeXml divides it by 100.0 on load.
            xElement36.Add(new XAttribute("opacity", (int)(Opacity * 100)));
            xElement36.Add(new XAttribute("gradientColor1", ColorBackGradient1));
            xElement36.Add(new XAttribute("gradientColor2", ColorBackGradient2));
            xElement36.Add(new XAttribute("foreColor", ColorForeground));
            xElement36.Add(new XAttribute("imageBackColor", ColorBackImage));
            xElement36.Add(new XAttribute("titleColor", ColorTitle));
            xElement36.Add(new XAttribute("borderColor", ColorBorder));
            xElement36.Add(new XAttribute("separatorColor", ColorSeparator));
            xElement36.Add(new XAttribute("selectorGradient1Color", ColorSelectorGradient1));
            xElement36.Add(new XAttribute("selectorGradient2Color", ColorSelectorGradient2));
            xElement36.Add(new XAttribute("selectorBorderColor", ColorSelectorBorder));
            xElement1.Add(xElement36);

            doc.Add(xElement1);
            return doc;
        }

        /// <summary>
        /// Assigns settings from the stored document. For most optional elements, a missing element
        /// leaves the constructor default in place. The language element and its two attributes are
        /// read without null checks, and so are the gesture keys, tooltip and flags attributes.
        /// </summary>
        public static void DeserializeXml() {
            XDocument doc = GetItemFileContent();
            XElement configXml = ((XContainer)doc).Element("configuration");
            if (configXml != null) {
                // generic nodes
                XElement langXml = ((XContainer)configXml).Element("language");
                string currentLanguage = langXml.Attribute("currentLanguage").Value;
                string currentDescription = ((XContainer)configXml).Element("language").Attribute("description").Value;
                CurrentLanguage = new AppLanguage(currentLanguage, currentDescription);
                
                // The proxy list is replaced rather than appended to, so loading twice does not
                // duplicate entries. The password comes from the "psw" attribute.
                ProxySettingsList = new List<ProxySettings>();
                XElement proxiesXml = ((XContainer)configXml).Element("proxies");
                if (proxiesXml != null) {
                    foreach (XElement xelement in ((XContainer)proxiesXml).Elements()) {
                        XElement proxyXml = (XElement)xelement;
                        string name = ConfigurationXmlHelper.StringFromAttribute("name", proxyXml, string.Empty);
                        string url = ConfigurationXmlHelper.StringFromAttribute("url", proxyXml, string.Empty);
                        string userName = ConfigurationXmlHelper.StringFromAttribute("userName", proxyXml, string.Empty);
                        string password = ConfigurationXmlHelper.StringFromAttribute("psw", proxyXml, string.Empty);
                        ProxySettingsList.Add(new ProxySettings(name, url, userName, password, true));
                    }
                }
                proxiesXml = ((XContainer)configXml).Element("licenseKey");
                if (proxiesXml != null) {
                    // Parses the stored guid text with the Guid constructor, which throws on
                    // malformed text.
                    UserGuid = new Guid(proxiesXml.Attribute("guid").Value);
                    IsLicenseAccepted = ConfigurationXmlHelper.BoolFromAttribute("accepted", proxiesXml, false);
                }
                proxiesXml = ((XContainer)configXml).Element("shortCut");
                if (proxiesXml != null) {
                    ShortcutManager = ConfigurationXmlHelper.BoolFromAttribute("enabled", proxiesXml, false);
                    ShortcutKeySyMenu = ConfigurationXmlHelper.StringFromAttribute("keys", proxiesXml, string.Empty);
                    ShortcutKeySyMenuSearch = ConfigurationXmlHelper.StringFromAttribute("keysSearch", proxiesXml, string.Empty);
                    // Each typed attribute read passes a default for a missing attribute, here
                    // LeftCenterScreen.
                    MenuPosition = ConfigurationXmlHelper.EnumFromAttribute<EnumMenuPosition>("menuPosition", proxiesXml, EnumMenuPosition.LeftCenterScreen);
                }
                proxiesXml = ((XContainer)configXml).Element("gesture");
                if (proxiesXml != null) {
                    GestureManager = ConfigurationXmlHelper.BoolFromAttribute("enabled", proxiesXml, false);
                    // The gesture key is read straight from the attribute, unlike the shortcut
                    // keys, and the setter uppercases it.
                    GestureKeySyMenu = proxiesXml.Attribute("keys").Value;
                    GestureMouseButton = ConfigurationXmlHelper.EnumFromAttribute<EnumMouseButton>("button", proxiesXml, EnumMouseButton.Right);
                }
                proxiesXml = ((XContainer)configXml).Element("hostMenuItems");
                if (proxiesXml != null) {
                    HostMenuItemsEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", proxiesXml, true);
                    // The current field value is the fallback, so a missing maxNumber keeps the
                    // limit that was in effect before loading.
                    HostMenuItemsMaxNumber = ConfigurationXmlHelper.IntFromAttribute("maxNumber", proxiesXml, _HostMenuItemsMaxNumber);
                }
                proxiesXml = ((XContainer)configXml).Element("contextualMenu");
                if (proxiesXml != null) {
                    IsMenuMinimized = ConfigurationXmlHelper.BoolFromAttribute("isMinimized",proxiesXml,false);                    
                }
                proxiesXml = ((XContainer)configXml).Element("search");
                if (proxiesXml != null) {
                    SearchInsideItemsEnabled = ConfigurationXmlHelper.BoolFromAttribute("searchInsideEnabled",proxiesXml, true);
                    // An "enabled" attribute, if present, overrides "searchInsideEnabled". Without
                    // one, the value read from "searchInsideEnabled" (default true) stays.
                    SearchInsideItemsEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled",proxiesXml, SearchInsideItemsEnabled);
                }
                proxiesXml = ((XContainer)configXml).Element("tooltipItems");
                if (proxiesXml != null) {
                    TooltipOnItemsEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled",proxiesXml, true);
                    var tootipXmll = proxiesXml.Attribute("tooltip").Value;
                    TooltipOnItemsEnum = ConvertStringToEnumFlag<EnumTootipItem>(tootipXmll);
                }
                proxiesXml = ((XContainer)configXml).Element("largeItems");
                if (proxiesXml != null) {
                    LargeItemsEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled",proxiesXml, true);
                    var value = proxiesXml.Attribute("flags").Value;
                    LargeItemsEnum = ConvertStringToEnumFlag<EnumLargeItem>(value);                    
                }
                proxiesXml = ((XContainer)configXml).Element("recentItems");
                if (proxiesXml != null) {
                    RecentSyItemsRecordingEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", proxiesXml, true);
                    RecentSyItemsNumber = ConfigurationXmlHelper.IntFromAttribute("maxNumber", proxiesXml, _RecentSyItemsNumber);
                }
                // An "autoexec" element is still read, but "autoexecOnStart" is read after it and
                // wins when both exist. Saving writes only "autoexecOnStart".
                proxiesXml = ((XContainer)configXml).Element("autoexec");
                if (proxiesXml != null) {
                    AutoexecOnStartEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", proxiesXml, false);
                    AutoexecOnStartDelaySeconds = ConfigurationXmlHelper.IntFromAttribute("delay", proxiesXml, 0);
                }
                proxiesXml = ((XContainer)configXml).Element("autoexecOnStart");
                if (proxiesXml != null) {
                    AutoexecOnStartEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", proxiesXml, false);
                    AutoexecOnStartDelaySeconds = ConfigurationXmlHelper.IntFromAttribute("delay", proxiesXml, 0);
                }
                proxiesXml = ((XContainer) configXml).Element("autoexecOnClose");
                if (proxiesXml != null) {
                    AutoexecOnCloseEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", proxiesXml, false);
                }                
                proxiesXml = ((XContainer)configXml).Element("taskIconOverlay");
                if (proxiesXml != null) {
                    IsTaskIconOverlayed = ConfigurationXmlHelper.BoolFromAttribute("enabled", proxiesXml, true);
                    IsTaskIconOverlayRandomColor = ConfigurationXmlHelper.BoolFromAttribute("randomColor", proxiesXml, true);
                    TaskIconOverlayBackColorList = ConfigurationXmlHelper.StringFromAttribute("backColors", proxiesXml, _TaskIconOverlayBackColorList);
                    TaskIconOverlayMainBackColor = ConfigurationXmlHelper.StringFromAttribute("mainBackColor", proxiesXml, _TaskIconOverlayMainBackColor);                    
                }
                proxiesXml = ((XContainer)configXml).Element("system");
                if (proxiesXml != null) {
                    IsBackupConfigurationEnabled = ConfigurationXmlHelper.BoolFromAttribute("backupConfiguration", proxiesXml, true);
                }
                proxiesXml = ((XContainer)configXml).Element("extensionManager");
                if (proxiesXml != null)
                    ExtensionManagerEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", proxiesXml, false);
                proxiesXml = ((XContainer)configXml).Element("splashScreen");
                if (proxiesXml != null)
                    SplashScreenEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", proxiesXml, false);
                proxiesXml = ((XContainer)configXml).Element("checkNewVersion");
                if (proxiesXml != null)
                    CheckNewVersionEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", proxiesXml, false);
                proxiesXml = ((XContainer)configXml).Element("theme");
                if (proxiesXml != null) {
                    // A stored percentage becomes a fraction, so 95 gives 0.95. A stored 40 is
                    // kept as 0.4 but reads back as 1 through the Opacity getter.
                    Opacity = ConfigurationXmlHelper.IntFromAttribute("opacity",proxiesXml, 95) / 100.0;
                    ColorBackGradient1 = ConfigurationXmlHelper.StringFromAttribute("gradientColor1", proxiesXml, "#F4F4F4");
                    ColorBackGradient2 = ConfigurationXmlHelper.StringFromAttribute("gradientColor2", proxiesXml, "#DCE1E5");
                    ColorForeground = ConfigurationXmlHelper.StringFromAttribute("foreColor",proxiesXml, "#003363");
                    ColorBackImage = ConfigurationXmlHelper.StringFromAttribute("imageBackColor", proxiesXml, "#FAFAFA");
                    ColorTitle = ConfigurationXmlHelper.StringFromAttribute("titleColor", proxiesXml, "#6B6B6B");
                    ColorBorder = ConfigurationXmlHelper.StringFromAttribute("borderColor", proxiesXml, "#84C3FF");
                    ColorSeparator= ConfigurationXmlHelper.StringFromAttribute("separatorColor", proxiesXml, "#84C3FF");
                    ColorSelectorGradient1 = ConfigurationXmlHelper.StringFromAttribute("selectorGradient1Color",proxiesXml, "#FFCB88");
                    ColorSelectorGradient2 = ConfigurationXmlHelper.StringFromAttribute("selectorGradient2Color", proxiesXml, "#FFFFFF");
                    ColorSelectorBorder = ConfigurationXmlHelper.StringFromAttribute("selectorBorderColor",proxiesXml, "#C49B6A");
                } 
                // default icons
                IconConfigurationList = AppIcons.GetDefaultSyIconConfigurationList();
                // Icons start from the application defaults assigned just above, and each stored
                // icon is added on top through AddIcon.
                proxiesXml = ((XContainer)configXml).Element("icons");
                if (proxiesXml != null) {                    
                    foreach (XElement xelement in ((XContainer)proxiesXml).Elements()) {
                        XElement element = (XElement)xelement;
                        // Entries named "word" or "excel" are skipped, so they disappear from the
                        // file on the next save.
                        string name = ConfigurationXmlHelper.StringFromAttribute("name", element, string.Empty);
                        // no more word and excel available
                        if (name == "word" || name == "excel") continue;
                        string filePath = ConfigurationXmlHelper.StringFromAttribute("path", element, string.Empty);
                        string extension = ConfigurationXmlHelper.StringFromAttribute("extension", element, string.Empty);
                        IconConfigurationList.AddIcon(new SyIconConfiguration(name, filePath, extension));
                    }
                }
            }
        }

        #region Utils
        /// <summary>
        /// Tests bit values 1, 2, 4 up to 64 and joins the enum text of each set bit with ",". For
        /// a value of 5, bits 1 and 4 give "A,C" for members A=1 and C=4. Any exception ends the
        /// loop and returns the text built so far.
        /// </summary>
        static string ConvertEnumFlagToString<T>(this T value) where T : struct {
            string result = string.Empty;
            string separator = string.Empty;
            try {
                for (int i = 1; i <= 64; i *= 2) {
                    if ((Convert.ToInt32(value) & i) == i) {
                        // Enum.Parse on the numeric text returns the member with that value. A set
                        // bit with no named member shows as its number.
                        result += separator + Enum.Parse(typeof(T), i.ToString());
                        separator = ",";
                    }
                }
            }
            catch { }
            return result;
        }
        /// <summary>
        /// Parses comma-separated member names and ORs their values together. Null or empty text
        /// yields 0, and "A,C" for A=1 and C=4 yields 5.
        /// </summary>
        static T ConvertStringToEnumFlag<T>(string value) where T : struct {
            int result = 0;
            if (!string.IsNullOrEmpty(value)) {
                try {
                    string[] values = value.Split(new[] { ",", }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < values.Length; i++) {
                        // Names that do not exactly match a defined member, such as a wrong case
                        // or surrounding spaces, are skipped and do not raise an error.
                        if (!Enum.IsDefined(typeof(T), values[i])) continue;
                        result |= (int)Enum.Parse(typeof(T), values[i]);
                    }
                }
                catch {
                    // If parsing throws, the result becomes 1, which discards any flags already
                    // collected.
                    result = (int)1;
                }
            }
            // Boxing the int and unboxing to T works only when T's underlying type is int.
            return (T)(object)result;
        }
        #endregion

        /// <summary>
        /// Runs in a fixed order. Defaults come first, then the absolute folders are built and
        /// created, then most folders are made relative. File paths are resolved from those
        /// folders, the configuration is saved if missing and then loaded, and finally the language
        /// list is extended. Field initializers have already run, so the private defaults are
        /// available here.
        /// </summary>
        static ConfigurationHelper() {

            SplashScreenEnabled = true;
            IsLicenseAccepted = false;

            IsSyMenuJustUpdated = false;

            IsTaskIconOverlayed = true;

            IsTaskIconOverlayRandomColor = false;
            TaskIconOverlayBackColorList = _TaskIconOverlayBackColorList;
            TaskIconOverlayMainBackColor = _TaskIconOverlayMainBackColor;

            ExtensionManagerEnabled = false;

            ShortcutManager = true;
            GestureManager = true;

            AutoexecOnStartEnabled = false;
            AutoexecOnCloseEnabled = false;

            IsBackupConfigurationEnabled = true;

            HostMenuItemsEnabled = true;

            IsMenuMinimized = false;
            SearchInsideItemsEnabled = true;

            TooltipOnItemsEnabled = true;
            TooltipOnItemsEnum = EnumTootipItem.Shortcut | EnumTootipItem.Path;

            LargeItemsEnabled = true;
            LargeItemsEnum = EnumLargeItem.FileSystem | EnumLargeItem.HostItem | EnumLargeItem.IndexedFolder;

            RecentSyItemsRecordingEnabled = true;
            // Assigned through the property, so the initial value goes through the same
            // RegexHelper.IsNumber check as loaded values.
            RecentSyItemsNumber = _RecentSyItemsNumber;

            CurrentLanguage = DefaultLanguage;

            MenuPosition = EnumMenuPosition.LeftCenterScreen;

            GestureMouseButton = EnumMouseButton.Right;


            // Only Major, Minor and Build are used; Revision is dropped.
            Version myAssemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            AssemblyVersion = string.Format("{0}.{1:00}.{2}",
                myAssemblyVersion.Major,
                myAssemblyVersion.Minor,
                myAssemblyVersion.Build);

            IconConfigurationList = new SyIconConfigurationList();
            ProxySettingsList = new List<ProxySettings>();

            ColorBackGradient1 = "#F4F4F4";
            ColorBackGradient2 = "#DCE1E5";
            ColorForeground = "#003363";
            ColorBackImage = "#FAFAFA";
            ColorTitle = "#6B6B6B";
            ColorBorder = "#84C3FF";
            ColorSeparator = "#84C3FF";
            ColorSelectorGradient1 = "#FFCB88";
            ColorSelectorGradient2 = "#FFFFFF";
            ColorSelectorBorder = "#C49B6A";

            // Every folder is built from the startup path while it is still absolute.
            // RelativePathEncode reads AppFolder, so AppFolder must be set before the encoding
            // step below.
            DirectoryInfo di = new DirectoryInfo(Application.StartupPath);
            AppFolder = di.FullName;
            AppDrive = Directory.GetDirectoryRoot(AppFolder);
            UserProfilesFolder = Path.Combine(AppFolder, "Profiles");
            ConfigurationFolder = Path.Combine(AppFolder, "Config");
            AppDataFolder = Path.Combine(UserProfilesFolder, "AppData");
            PluginFolder = Path.Combine(AppFolder, "Plugin");
            LangFolder = Path.Combine(AppFolder, "Lang");
            UserIconsFolder = Path.Combine(AppFolder, "Icons");
            ProgramFilesFolder = Path.Combine(AppFolder, "ProgramFiles");
            HomePathFolder = UserProfilesFolder;
            UpdateFolder = Path.Combine(AppFolder, "~Update");
            // Missing folders are created before any configuration file is read or written in
            // them.
            if (!Directory.Exists(UserProfilesFolder)) Directory.CreateDirectory(UserProfilesFolder);
            if (!Directory.Exists(ConfigurationFolder)) Directory.CreateDirectory(ConfigurationFolder);
            if (!Directory.Exists(AppDataFolder)) Directory.CreateDirectory(AppDataFolder);
            if (!Directory.Exists(PluginFolder)) Directory.CreateDirectory(PluginFolder);
            if (!Directory.Exists(UserIconsFolder)) Directory.CreateDirectory(UserIconsFolder);
            if (!Directory.Exists(ProgramFilesFolder)) Directory.CreateDirectory(ProgramFilesFolder);
            if (!Directory.Exists(LangFolder)) Directory.CreateDirectory(LangFolder);
            // delete update dir if exists
            if (Directory.Exists(UpdateFolder)) {
                // it means we are back from an update
                IsSyMenuJustUpdated = true;
                // The one-second wait comes before the recursive delete. Any failure is swallowed,
                // the folder is left in place, and IsSyMenuJustUpdated stays true either way.
                try {
                    System.Threading.Thread.Sleep(1000);
                    Directory.Delete(UpdateFolder, true);                    
                }
                catch { }
            }

            // Only these folders are stored relative to AppFolder. PluginFolder and LangFolder
            // stay absolute, and SaveXmlConfig relies on LangFolder being absolute.
            UserProfilesFolder = RelativePathEncode(UserProfilesFolder);
            ConfigurationFolder = RelativePathEncode(ConfigurationFolder);            
            AppDataFolder = RelativePathEncode(AppDataFolder);
            UserIconsFolder = RelativePathEncode(UserIconsFolder);
            ProgramFilesFolder = RelativePathEncode(ProgramFilesFolder);
            HomePathFolder = RelativePathEncode(HomePathFolder);
            UpdateFolder = RelativePathEncode(UpdateFolder);


            // Each file location resolves its folder back to an absolute path before combining it
            // with the file name, so the FileInfo objects never depend on the current directory.
            FileConfigurationItemsFullPath = new FileInfo(Path.Combine(RelativePathResolve(AppFolder), "SyMenuItem.xml"));
            FileConfigurationItemsName = "SyMenuItem.xml";
            FileConfigurationItemsZippedFullPath = new FileInfo(Path.Combine(RelativePathResolve(ConfigurationFolder), "SyMenuItem.zip"));

            FileConfigurationMenuFullPath = new FileInfo(Path.Combine(RelativePathResolve(AppFolder), "SyMenuConfig.xml"));
            FileConfigurationMenuName = "SyMenuConfig.xml";
            FileConfigurationMenuZippedFullPath = new FileInfo(Path.Combine(RelativePathResolve(ConfigurationFolder), "SyMenuConfig.zip"));

            SyMenuLogFile = new FileInfo(Path.Combine(RelativePathResolve(AppFolder), _SyMenuLogFile));

            FileRecentZippedFullPath = new FileInfo(Path.Combine(RelativePathResolve(ConfigurationFolder), "SyMenuRecent.zip"));
            FileRecentName = "SyMenuRecent.xml";

           

            // On a first run the default settings are written before anything is read.
            // DeserializeXml then always loads from the file, so a first run and later runs follow
            // the same path.
            if (!ExistConfigurationFile()) {
                IsFirstTimeOnSyMenu =  true;

                SaveXmlConfig();
            }
            DeserializeXml();

            try {
                // Each text file in the Lang folder matching "??*.txt" is treated as a culture
                // name taken from its file name. Files whose names are not valid cultures are
                // skipped by the inner catch. The outer catch covers failures listing the folder.
                string[] files = Directory.GetFiles(LangFolder, "??*.txt", SearchOption.TopDirectoryOnly);
                foreach (string file in files) {
                    string culture = Path.GetFileNameWithoutExtension(file);
                    if (!AvailableLanguages.ExistsByCulture(culture)) {
                        try {
                            System.Globalization.CultureInfo info = System.Globalization.CultureInfo.GetCultureInfo(culture);
                            string eng = info.EnglishName;
                            string nat = info.NativeName;
                            // Strips a parenthesized suffix, so a name of the form "Language
                            // (Region)" becomes "Language" in both the English and native parts of
                            // the description.
                            if (eng.IndexOf(" (") > -1)
                                eng = eng.Substring(0, eng.IndexOf(" ("));
                            if (nat.IndexOf(" (") > -1)
                                nat = nat.Substring(0, nat.IndexOf(" ("));
                            AvailableLanguages.Add(new AppLanguage(info.Name,
                                String.Format("{0} - {1}", eng, nat), false)
                            );
                        }
                        catch { }
                    }

                }
            }
            catch { }
        }


    }
}
