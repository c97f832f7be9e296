using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using SyMenu.Libraries.Entities;

namespace SyMenu.Libraries.Helpers;

/// <summary>
/// This class wrap all app settings located in applicazion configuration file (usually located on app.config or web.config
/// </summary>
public static class ConfigurationHelper
{
    #region Public constant

    public const  string AppTitle = "SyMenu";
    public const string UpdaterExecutableFile = "SyMenu.Updater.exe";
    public const string UrlWebSite = "https://www.appsite.example";
    public const string UrlWebSiteAPI = "https://www.appsite.example/api";
    public const string UrlWebSiteDownload = "https://www.appsite.example/symenudownload";
    public const string UrlWebSiteManual = "https://www.appsite.example/manual";
    public const string UrlWebSiteForum = "https://www.appsite.example/forum";
    public const string UrlWebSiteChangelog = "https://www.appsite.example/symenudownload#changelog";
    public const string UrlWebSiteDonate = "https://www.appsite.example/donations";
    public const string UrlFacebook = "https://www.facebook.com/symenu/";
    public const string UrlLinkedIn = "https://www.linkedin.com/company/symenu/";
    public const string UrlWebSiteContact = "https://www.appsite.example/contact";
    private const string _FileConfigurationRecent = "SyMenuRecent";
    private const string _FileConfigurationExecutionCounter = "SyMenuExecutionCounter";
    private const string _FileConfigurationItemsName = "SyMenuItem";
    private const string _FileConfigurationMenuName = "SyMenuConfig";
    private const string _SyMenuLogFile = "SyMenu.log";
    private const string _FileLogActivitiesName = "SyMenu.LogActivities.sqlite3";
    private const int _TooltipOnItemsDurationDefault = 5000;
    private const int FileConfigurationBackupToMaintain = 10;
    #endregion

    #region External drive mapping
    private const string VirtualDrive = "#:\\";
    #endregion

    #region *** Relative Path ***

    /// <summary>
    /// From absolute path to relative path
    /// </summary>
    public static string RelativePathEncodeSyMenuBase(string absolutePath)
    {
        // Relative paths are always computed against the folder the executable runs from, so the
        // configuration keeps working when the portable unit moves to another drive letter.
        return RelativePathEncodeCustomBase(absolutePath, AppFolder);
    }

    /// <summary>
    /// From absolute path to relative path
    /// </summary>
    public static string RelativePathEncodeCustomBase(string absolutePath, string folderBase)
    {
        // Null and empty input are returned unchanged.
        if (string.IsNullOrEmpty(absolutePath))
        {
            return absolutePath;
        }

        // if path is already relative no action
        if (absolutePath.StartsWith("."))
        {
            return absolutePath;
        }

        // The base may be a file path or a missing folder; normalization turns it into an existing
        // folder, falling back to AppFolder.
        folderBase = FolderBaseNormalization(folderBase);

        // The base tokens are lowered here and the path tokens are lowered in the loop, so
        // matching ignores case while the output keeps the original casing of the absolute path.
        string[] folderPathToken = folderBase.ToLower().Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
        string[] absolutePathToken = absolutePath.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);

        int numCommonFolder = 0;

        for (int i = 0; i < Math.Min(folderPathToken.Length, absolutePathToken.Length); i++)
        {
            if (!folderPathToken[i].Equals(absolutePathToken[i].ToLower()))
            {
                break;
            }
            else
            {
                numCommonFolder += 1;
            }
        }

        // With no shared leading segment (for example a different drive), no relative form exists
        // and the absolute path is returned.
        if (numCommonFolder == 0)
        {
            return absolutePath;
        }
        else
        {
            // One ".." is emitted for each base segment below the common part. Example: base
            // C:\Apps\SyMenu and path C:\Apps\Tools\x.exe share 2 segments, giving "..", then
            // "\Tools\x.exe", so the result is "..\Tools\x.exe".
            string relativePath = string.Empty;
            for (int i = numCommonFolder; i < folderPathToken.Length; i++)
            {
                if (i > numCommonFolder)
                {
                    relativePath += Path.DirectorySeparatorChar;
                }
                relativePath += "..";
            }

            // When the path lies inside the base there are no ".." steps, so the result starts
            // with ".". Example: C:\Apps\SyMenu\Icons gives ".\Icons", which keeps it recognised
            // as relative on later calls.
            if (relativePath.Length == 0)
            {
                relativePath = ".";
            }

            for (int i = numCommonFolder; i < absolutePathToken.Length; i++)
            {
                relativePath += Path.DirectorySeparatorChar;
                relativePath += absolutePathToken[i];
            }
            return relativePath;
        }
    }

    /// <summary>
    /// Get absolute path from relative path
    /// </summary>
    public static string RelativePathResolveSyMenuBase(string relativePath)
    {
        // Inverse of RelativePathEncodeSyMenuBase; it also expands the virtual drive and
        // environment variables, so the result may differ from the stored string even when the
        // string is not relative.
        return RelativePathResolveCustomBase(relativePath, AppFolder);
    }

    /// <summary>
    /// Get absolute path from relative path
    /// </summary>
    public static string RelativePathResolveCustomBase(string relativePath, string folderBase)
    {
        if (string.IsNullOrEmpty(relativePath))
        {
            return relativePath;
        }

        // Every double quote in the string is removed, not only the outer pair, and a single pair
        // is put back around the result at the end.
        bool wrappedIntoQuote = false;
        if (relativePath.StartsWith("\""))
        {
            wrappedIntoQuote = true;
            relativePath = relativePath.Replace("\"", "");
        }

        // A leading backslash is also combined with the base. Path.Combine drops the base for a
        // rooted second argument, so "\x" resolves against the current drive root.
        if (relativePath.StartsWith(".") || relativePath.StartsWith("\\"))
        {
            try
            {
                folderBase = FolderBaseNormalization(folderBase);
                // DirectoryInfo.FullName collapses ".." segments into a canonical absolute path.
                // Any failure (invalid characters, too long) leaves the input unchanged.
                var d = new DirectoryInfo(Path.Combine(folderBase, relativePath));
                relativePath = d.FullName;
            }
            catch
            {
            }
        }

        //Removed the first dot char for those that added an intermediate dot. So that windows take the real extension only
        if (relativePath.StartsWith("^.") || relativePath.StartsWith("^^."))
        {
            relativePath = relativePath.Substring(1);
        }

        // Replace the virtual drive with the real path
        if (relativePath.Contains(VirtualDrive))
        {
            relativePath = relativePath.Replace(VirtualDrive, AppDrive);
        }

        // Expansion only runs when a "%" is present; unknown variables are left as written by
        // Environment.ExpandEnvironmentVariables.
        if (relativePath.Contains("%"))
        {
            relativePath = Environment.ExpandEnvironmentVariables(relativePath);
        }

        if (wrappedIntoQuote)
        {
            relativePath = "\"" + relativePath + "\"";
        }
        return relativePath;
    }

    /// <summary>
    /// Always returns a folder: an empty or missing base becomes AppFolder, and a file path becomes
    /// its containing folder.
    /// </summary>
    private static string FolderBaseNormalization(string folderBase)
    {
        if (string.IsNullOrEmpty(folderBase))
        {
            folderBase = AppFolder;
        }

        if (!Directory.Exists(folderBase) && File.Exists(folderBase))
        {
            folderBase = Path.GetDirectoryName(folderBase);
        }

        if (!Directory.Exists(folderBase))
        {
            folderBase = AppFolder;
        }

        return folderBase;
    }

    #endregion

    #region Save/Deserialize screen and size of Generic form

    /// <summary>
    /// Returns null when nothing was saved for this form at the current primary screen resolution.
    /// Form names match case-insensitively. The location and size may be cleared one by one, so
    /// callers must handle each being null.
    /// </summary>
    public static GenericFormLocationAndSizeSettings GetCurrentGenericFormLocationAndSize(string formName)
    {
        int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
        int screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

        GenericFormLocationAndSizeSettings v = GenericFormLocationAndSizeSettingsList.Find(curr => curr.ScreenWidth == screenWidth && curr.ScreenHeight == screenHeight && curr.FormName.ToLower() == formName.ToLower());
        if (v == null)
        {
            return null;
        }

        if (v.Location != null)
        {
            // The form may hang off the left edge by up to half its width (200 px when the size is
            // unknown). Example: a 600 px wide form may start at X = -300. It must start at least
            // 100 px inside the right and bottom edges, and never above the top.
            int marginX = v.Size == null ? 200 : v.Size.Value.Width / 2;
            //Prevent form not visible because is too on the limit of the screen
            if (v.Location.Value.X < 0 - marginX || v.Location.Value.X > screenWidth - 100 || v.Location.Value.Y < 0 || v.Location.Value.Y > screenHeight - 100)
            {
                // This clears the stored entry itself, not a copy, so the rejected value is also
                // dropped on the next save.
                v.Location = null;
            }
        }

        if (v.Size != null)
        {
            //Prevent form not displayed correctly because current screen dimension aren't defined inside the settings
            if (v.Size.Value.Width < 200 || v.Size.Value.Width > screenWidth || v.Size.Value.Height < 200 || v.Size.Value.Height > screenHeight)
            {
                v.Size = null;
            }
        }

        return v;
    }

    /// <summary>
    /// Replaces any earlier entry for the same form and resolution, so there is at most one entry
    /// per form name (any case) per screen size.
    /// </summary>
    public static void SetCurrentGenericFormLocationAndSize(string formName, Point formLocation, Size formSize)
    {
        int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
        int screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

        GenericFormLocationAndSizeSettingsList.RemoveAll(curr => curr.ScreenWidth == screenWidth && curr.ScreenHeight == screenHeight && curr.FormName.ToLower() == formName.ToLower());
        GenericFormLocationAndSizeSettingsList.Add(new GenericFormLocationAndSizeSettings(screenWidth, screenHeight, formName, formLocation, formSize));
    }
    #endregion

    #region internal settings
    public static int Temp_FormOptionOpenedTab { get; set; }
    #endregion

    #region folder paths
    
    /// <summary>
    /// True if the app is executed with a readonly folder either by file system or by a flag file (READONLY)
    /// </summary>
    public static bool IsReadOnlyUnit { get; private set; } = false;

    /// <summary>
    /// True if the app is executed with a readonly folder by a flag file (READONLY)
    /// </summary>
    public static bool IsReadOnlyUnitBecauseFlagFile { get; set; } = false;

    /// <summary>
    /// Root of the app
    /// </summary>
    public static string AppFolder { get; private set; } = string.Empty;
    public static string AppDrive { get; private set; } = string.Empty;
    public static string LogFolder { get; private set; } = string.Empty;
    public static string ProgramFilesFolder { get; private set; } = string.Empty;


    /// <summary>
    /// Folder where the user profile are stored
    /// Default value => App/Profiles
    /// </summary>
    public static string UserProfilesFolder { get; private set; } = string.Empty;

    /// <summary>
    /// Folder where the configuration files are stored
    /// Default folder => App/Config
    /// </summary>
    public static string ConfigurationFolder { get; private set; } = string.Empty;

    /// <summary>
    /// The folder where are saved files and registry used by application and that can be modified normally by the user (like item icon files)
    /// </summary>
    public static string AppDataFolder { get; private set; } = string.Empty;

    /// <summary>
    /// The folder where are saved all plugin installed from official SyMenu website
    /// </summary>
    public static string PluginFolder { get; private set; } = string.Empty;

    /// <summary>
    /// The folder where are saved user files and registry;
    /// Default folder => App/Profiles
    /// </summary>
    public static string HomePathFolder { get; private set; } = string.Empty;

    /// <summary>
    /// The folder where are saved all the translation
    /// </summary>
    public static string LangFolder { get; private set; } = string.Empty;
    public static string UpdateFolder { get; private set; } = string.Empty;
    public static string UserIconsFolder { get; private set; } = string.Empty;
    #endregion

    #region assembly info
    public static string AssemblyVersion { get; private set; }


    /// <summary>
    /// Indicate if SyMenu was executed for the first time
    /// </summary>                
    public static bool IsFirstTimeOnSyMenu { get; private set; }
    #endregion

    #region SPS property



    /// <summary>
    /// The check interval for SPS Definitions updates
    /// </summary>
    public static int SPSDefinitionCheckInterval => 1;
    #endregion


    /// <summary>
    /// On True multiple instance of SyMenu can be executed from the same working folder. Otherwise only the first SyMenu instance can be executed from the same working dir
    /// </summary>
    public static bool AllowsMultipleSyMenuInstancesFromTheSameFolder { get; set; } = false;

    /// <summary>
    /// True if the current SyMenu process has been started because of an update installed from previous process 
    /// </summary>                
    public static bool IsSyMenuJustUpdated { get; set; } = false;

    /// <summary>
    ///  Log file
    /// </summary>
    public static bool IsFileLogEnable { get; set; } = false;

    /// <summary>
    /// The language that will be used when user selects "Application Language - System Code"
    /// </summary>
    public static AppLanguage DefaultLanguage
    {
        get
        {
            return new AppLanguage("en-US", "English");
        }
    }

    /// <summary>
    /// Default culture info that will be used by all ci formatted value when an instance of the ci does not provide any custom value
    /// </summary>
    public static string DefaultCulture
    {
        get
        {
            return DefaultLanguage.Culture;
        }
    }

    public static string FileConfigurationItemsName { get; set; } = string.Empty;
    public static FileInfo FileConfigurationItemsZippedFullPath { get; set; }
    public static string FileConfigurationMenuName { get; set; } = string.Empty;
    public static FileInfo FileConfigurationMenuZippedFullPath { get; set; }
    public static FileInfo SyMenuLogFile { get; set; }
    public static FileInfo FileLogActivitiesFullPath { get; set; }
    public static FileInfo FileRecentZippedFullPath { get; set; }
    public static string FileRecentName { get; set; } = string.Empty;
    public static FileInfo FileExecutionCounterZippedFullPath { get; set; }
    public static string FileExecutionCounterName { get; set; } = string.Empty;
    public static string File7ZipExecutableFullPath { get; set; } = string.Empty;
    public static string FileInnounpExecutableFullPath { get; set; } = string.Empty;
    public static string FileInnoextractExecutableFullPath { get; set; } = string.Empty;

    /// <summary>
    /// Keeps only major and minor. Example: "6.01.8123" becomes "6.1", because Version parsing
    /// turns "01" into 1. If the string cannot be parsed it is returned whole.
    /// </summary>
    public static string AssemblyVersionShort
    {
        get
        {
            if (System.Version.TryParse(AssemblyVersion, out Version v))
            {
                return $"{v.Major}.{v.Minor}";
            }
            else
            {
                return AssemblyVersion;
            }

        }
    }

    /// <summary>
    /// Previous shortcut key combination for diaplay SyMenu
    /// </summary>
    public static string ShortcutKeySyMenuBack
    {
        get; set;
    }

    /// <summary>
    /// Previous shortcut key combination for display SyMenu Search    
    /// </summary>
    public static string ShortcutKeySyMenuSearchBack
    {
        get; set;
    }

    public static int FileSystemItemsMaxNumberIndexedFolder
    {
        get
        {
            // The large item limit applies only when large items are on and the FileSystem flag is
            // set.
            if (LargeItemsEnabled && (LargeItemsEnum & EnumLargeItem.FileSystem) == EnumLargeItem.FileSystem)
            {
                return _FSMaxItemIndexedFolderLarge;
            }
            else
            {
                return _FSMaxItemIndexedFolder;
            }
        }
    }

    public static int FileSystemItemsMaxNumberWindows
    {
        get
        {
            return _FileSystemItemsMaxNumberWindows;
        }
    }

    /// <summary>
    /// Check if the SyMenu program folder is on a removable drive
    /// </summary>
    public static bool IsRemovableDrive
    {
        // Computed once from the executable's location and cached for the life of the process.
        get
        {
            if (!_IsRemovableDrive.HasValue)
            {
                DriveInfo d = new DriveInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                _IsRemovableDrive = (d.DriveType == DriveType.Removable);
            }
            return _IsRemovableDrive.Value;
        }
    }

    /// <summary>
    /// Get a drives array with all the fixed drives
    /// </summary>
    public static string[] AvailableSystemDrive
    {
        // Fixed and RAM drives are collected once and cached, so drives added later are not seen.
        // The backup count constant is only the initial list capacity.
        get
        {
            if (_AvailableSystemDrive == null)
            {
                List<string> a = new List<string>(FileConfigurationBackupToMaintain);

                foreach (DriveInfo d in DriveInfo.GetDrives())
                {
                    if (d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Ram)
                    {
                        a.Add(d.Name);
                    }
                }
                _AvailableSystemDrive = a.ToArray();
            }
            return _AvailableSystemDrive;
        }
    }

    /// <summary>
    /// Get a language array with all the available language
    /// </summary>
    public static AppLanguageList AvailableLanguages
    {
        get
        {
            return _AvailableLanguages;
        }
    }

    /// <summary>
    /// True for always show the files and folder with the "hidden" attribute and the protected system file and folder
    /// </summary>
    public static bool ShowSystemHiddenFileFolder { get; set; } = true;

    public static bool CheckNewVersionEnabled { get; set; } = false;

    /// <summary>
    /// Is shortcut manager active for showing SyMenu
    /// </summary>
    public static bool ShortcutManager { get; set; } = true;

    /// <summary>
    /// Is gesture manager visible (need refresh the menu with a different skin to be active)
    /// </summary>
    public static bool GestureManagerVisible { get; private set; } = false;

    /// <summary>
    /// On True the gesture are active from a mouse button for showing SyMenu
    /// </summary>
    public static bool GestureManager { get; set; } = false;

    /// <summary>
    /// On True the executable SyMenu.Extension is executed for activating additional function from a SyMenu.Extension plugin
    /// </summary>
    public static bool ExtensionManagerEnabled { get; set; } = false;

    /// <summary>
    /// On True one item into the AutoexecOnStart menu will be executed at the start of SyMenu
    /// </summary>
    public static bool AutoexecOnStartEnabled { get; set; } = false;

    /// <summary>
    /// On True One item into the AutoexecOnClose menu will be executed before the closing of SyMenu
    /// </summary>
    public static bool AutoexecOnCloseEnabled { get; set; } = false;

    /// <summary>
    /// Indicate if the user want a message box close SyMenu when the user is closing SyMenu
    /// </summary>
    public static bool ConfirmOnCloseEnabled { get; set; } = false;

    /// <summary>
    /// On True the system tray icon is overlapped by the current Host icon
    /// </summary>
    public static bool IsTaskIconOverlayed { get; set; } = true;

    /// <summary>
    /// On True the system tray icon is overlapped when is possible a random color choosen from the color list will be choosen,
    /// Otherwise a list of color is rotated for each time the Host icon is changed
    /// </summary>
    public static bool IsTaskIconOverlayRandomColor { get; set; } = false;

    /// <summary>
    /// Main background of the system tray icon when group by color is active
    /// </summary>
    public static string TaskIconOverlayMainBackColor { get; set; }
    public static string TaskIconOverlayBackColorList { get; private set; }

    /// <summary>
    /// The splash screen is visible when a script is running
    /// </summary>                    
    public static bool SplashScreenEnabled { get; set; } = true;

    /// <summary>
    /// On True the definition check is done at the first access to S Strategy Wizard form every SPSDefinitionCheckInterval
    /// </summary>
    public static bool SPSDefinitionsAutoUpdate { get; private set; } = true;

    /// <summary>
    /// On True add keyword added on the S Strategy Wizard form into the current script description if the name field is void
    /// </summary>           
    public static bool SPSAddHashtagsToDescription { get; set; } = true;

    /// <summary>
    /// On True the default search folder on the S Strategy Wizard form is the current SyMenu folder otherwhise is set to the root folder
    /// </summary>
    public static bool SPSInstallInFolder { get; set; } = false;

    /// <summary>
    /// On true the path added into the trash list will be deleted from the system and the trash list when the S Strategy Wizard form is opened
    /// </summary>
    public static bool SPSAutoCleanTrash { get; set; } = false;

    /// <summary>
    /// Comma seperated string indicating the columns of the grid that are not visible
    /// </summary>
    public static string SPSDataGridHiddenColumns { get; set; } = string.Empty;

    /// <summary>
    /// On True more configuration backup is executed at each item change.
    /// Max backup number = 10
    /// </summary>                
    public static bool IsBackupConfigurationEnabled { get; set; } = true;

    /// <summary>
    /// On True some logging info will be writed into log file (defined by LogSyMenuFile)
    /// </summary>
    public static bool IsLogSyMenuEnabled { get; set; } = false;

    /// <summary>
    /// On True some user activity log info (like SPSEdit script update, SPSEdit script install) will be writed into log file (defined by FileLogActivitiesFullPath)
    /// </summary>
    public static bool IsLogActivitiesEnabled { get; set; } = false;

    /// <summary>
    /// On True SyMenu set itself as DPI unware with is a common default settings for Windows programs
    /// </summary>
    public static bool IsDPIUnawareEnabled { get; set; } = true;

    /// <summary>
    /// On True the window, menu, item of some program called HOST will be added as an item of SyMenu
    /// </summary>
    public static bool HostMenuItemsEnabled { get; set; } = true;

    /// <summary>
    /// Item size for the contextual menu
    /// </summary>
    public static EnumFontSize ContextualMenuItemSizeEnum { get; set; } = EnumFontSize.Normal;

    /// <summary>
    /// On True orphan item (item that result as !Exist not currently available) are hided from the SyMenu contextual menu
    /// </summary>
    public static bool HideOrphanItems { get; set; } = false;

    /// <summary>
    /// On True the dir can be searched also without Template syntax
    /// </summary>
    public static bool SearchItemsAndDescriptionEnabled { get; set; } = true;

    /// <summary>
    /// On True the dir can be entered when this folder is the result of a search operation
    /// </summary>
    public static bool SearchInsideItemsEnabled { get; set; } = true;

    /// <summary>
    /// On True in the search result list the item that was executed more times is located at the first
    /// </summary>
    public static bool SearchOrderedByExecutionCounter { get; set; } = true;
    
    /// <summary>
    /// On True for each item will be shown a tooltipo with a flag (or visible/notvisible/orphan) choose which children of this flag must be visible into the tooltip
    /// </summary>     
    public static bool TooltipOnItemsEnabled { get; set; } = true;

    /// <summary>
    /// Flag that is used to identify which tooltip must be visible
    /// </summary>
    public static EnumTooltipItem TooltipOnItemsEnum { get; set; } = EnumTooltipItem.Shortcut | EnumTooltipItem.Path;

    /// <summary>
    /// The duration that the tooltip will be visible. If value set 0 the duration from OS setting is used
    /// </summary>                            
    public static int TooltipOnItemsDuration { get; set; } = _TooltipOnItemsDurationDefault;

    /// <summary>
    /// On True show into the contextual menu the large item thant contains descripion,icon and shortcut together 
    /// </summary>
    public static bool LargeItemsEnabled { get; set; } = true;

    /// <summary>
    /// Flag for enable the item large view for some particular type of items
    /// </summary>
    public static EnumLargeItem LargeItemsEnum { get; set; } = EnumLargeItem.FileSystem | EnumLargeItem.HostItem | EnumLargeItem.IndexedFolder;

    /// <summary>
    /// When a marquee effect will be activate for scplling all from right to left the toolstrip items that cannot be fully fitted on the MDI area
    /// </summary>
    public static EnumMarquee ToolStripMenuMarqueeEnum { get; set; } = EnumMarquee.OnFocus;

    /// <summary>
    /// On True when marquee effect reaches the end of the toolstrip item the effect will be startef from the right to left again
    /// </summary>
    public static bool ToolStripMenuMarqueeReenterFromRight { get; set; } = false;

    /// <summary>
    /// An amount of milliseconds of initial pause for the marquee effect
    /// </summary>
    public static int ToolStripMenuMarqueeInitialPause { get; set; } = 2000;

    /// <summary>
    /// The number of pixel the toolstrip area go on shifts
    /// </summary>
    public static int ToolStripMenuMarqueeScrollStep { get; set; } = 1;

    /// <summary>
    /// On True a RecentSyItem menu is visible; all the item inside RecentSyItem menu are new item added to the SyMenu
    /// If a new item is added to the SyMenu a Recently Added Item message tooltip could be shown
    /// </summary>
    public static bool RecentSyItemsRecordingEnabled { get; set; } = true;

    /// <summary>
    /// The max number of item inside the RecentSyItem menu
    /// </summary>
    public static int RecentSyItemsNumber
    {
        get
        {
            return _RecentSyItemsNumber;
        }
        set
        {
            // Negative values are stored as 0.
            _RecentSyItemsNumber = RegexHelper.IsIntegerPositiveNumber(value.ToString()) ? value : 0;
        }
    }

    /// <summary>
    /// The max number of item inside the MostExecutedItem menu
    /// </summary>
    public static int MostExecutedSyItemsNumber
    {
        get
        {
            return _MostExecutedSyItemsNumber;
        }
        set
        {
            _MostExecutedSyItemsNumber = RegexHelper.IsIntegerPositiveNumber(value.ToString()) ? value : 0;
        }
    }


    /// <summary>
    /// On True the license message for SyMenu program is accepted by user
    /// </summary>
    public static bool IsLicenseAccepted { get; set; } = false;

    /// <summary>
    /// On True the privacy policy for SyMenu program is accepted by user
    /// </summary>
    public static bool IsPrivacyAccepted { get; set; } = false;


    //Application language configuration    
    public static AppLanguage CurrentLanguage { get; set; }

    /// <summary>
    /// Popup Menu show from top, bottom or center of the screen
    /// </summary>
    public static EnumMenuPosition MenuPosition { get; set; }
    //Gesture detection mouse key and keys to combine    

    /// <summary>
    /// List of the icons paired with a token that are choosen by the user for overriding the one that are displayed from a branch or a diectory item
    /// </summary>     
    public static SyIconConfigurationList IconConfigurationList { get; set; }

    public static List<ProxySettings> ProxySettingsList { get; set; }
    public static List<SPSSearchTemplateSettings> SPSSearchTemplateSettingsList { get; set; }
    private static List<StartMenuLocationSettings> StartMenuButtonLocationList { get; set; }
    private static List<GenericFormLocationAndSizeSettings> GenericFormLocationAndSizeSettingsList { get; set; }

    /// <summary>
    /// On True SyMenu is startable by a location selected by the user
    /// </summary>
    public static bool StartMenuButtonEnabled { get; set; } = true;

    /// <summary>
    /// On True SyMenu startmenu button is added on the taskbar instead of the desktop
    /// </summary>
    public static bool StartMenuButtonInTaskbar { get; set; } = false;

    /// <summary>
    /// On True the showing of the system tray icon is accompained by a small balloon with a message
    /// </summary>
    public static bool TooltipTextTaskbarIconEnabled { get; set; } = false;
    public static string TooltipTextTaskbarIconMessage { get; set; } = string.Empty;

    /// <summary>
    /// The location of the virtual button that is usually used in place of the Start Menu Button
    /// </summary>
    public static Point? StartMenuButtonLocation { get; set; }

    /// <summary>
    /// Property descriptor for theme ------------------------------------------------------------
    /// </summary>         
    public static string ColorBackGradient1 { get; set; }
    public static string ColorBackGradient2 { get; set; }
    public static string ColorForeground { get; set; }
    public static string ColorLabel { get; set; }
    public static string ColorBackImage { get; set; }
    public static string ColorTitle { get; set; }
    public static string ColorBorder { get; set; }
    public static string ColorSeparator { get; set; }
    public static string ColorSelectorGradient1 { get; set; }
    public static string ColorSelectorGradient2 { get; set; }
    public static string ColorSelectorBorder { get; set; }

    public static int BorderThickness
    {
        get
        {
            // Values outside 1 to 5 read back as 1, while the raw value is kept as set.
            if (_BorderThickness >= 1 && _BorderThickness <= 5)
            {
                return _BorderThickness;
            }
            else
            {
                return 1;
            }
        }
        set
        {
            _BorderThickness = value;
        }
    }

    /// <summary>
    /// Opacity of the contextualmenu
    /// </summary>
    public static double Opacity
    {
        get
        {
            // Values outside 0.5 to 1.0 read back as fully opaque. The saved file stores this
            // clamped value times 100.
            if (_Opacity > 1.0 || _Opacity < 0.5)
            {
                return 1.0;
            }
            else
            {
                return _Opacity;
            }
        }
        set
        {
            _Opacity = value;
        }
    }

    /// <summary>
    /// On True show a small shadow bottom right to the menu position
    /// </summary>
    public static bool ThemeShowMenuShadow { get; set; } = false;

    /// <summary>
    /// On True all SyMenu windows assume the theme colors of the Menu
    /// </summary>
    public static bool SkinOnForms { get; set; } = false;

    /// <summary>
    /// User information
    /// </summary>
    private static Guid? _UserGuid = null;

    public static Guid UserGuid
    {
        get
        {
            if (!_UserGuid.HasValue)
            {
                // Reading the property creates and keeps a new Guid the first time, and clears the
                // token because a token belongs to a specific Guid.
                _UserGuid = System.Guid.NewGuid();
                UserToken = string.Empty;
            }
            return _UserGuid.Value;
        }
        set
        {
            // A Guid refused by BannedGuid is replaced with a fresh one and the token is cleared,
            // so the pair never refers to a refused identity.
            if (BannedGuid.IsGuidAllowed(value))
            {
                _UserGuid = value;
            }
            else
            {
                _UserGuid = System.Guid.NewGuid();
                UserToken = string.Empty;
            }
        }
    }
    public static string UserToken { get; set; } = string.Empty;
    public static string Username { get; set; } = string.Empty;

    /// <summary>
    /// Check if the userGuid was added to the SyMenu backend and a token for using the SyMenu web services is already registered for this user
    /// </summary>
    public static bool UserTokenExists
    {
        get
        {
            return !string.IsNullOrWhiteSpace(UserToken);
        }
    }

    /// <summary>
    /// Shortcut key combination for diaplay SyMenu    
    /// </summary>
    public static string ShortcutKeySyMenu
    {
        get
        {
            // Keys are kept upper case on both get and set, so comparisons need not care about
            // case. Setting null throws.
            return _ShortcutKeySyMenu.ToUpper();
        }
            
        set
        {
            _ShortcutKeySyMenu = value.ToUpper();
        }
    }

    /// <summary>
    /// Shortcut key combination for display SyMenu Search    
    /// </summary>
    public static string ShortcutKeySyMenuSearch
    {
        get
        {
            return _ShortcutKeySyMenuSearch.ToUpper();
        }
            
        set
        {
            _ShortcutKeySyMenuSearch = value.ToUpper();
        }
    }
    private static string _ShortcutKeySyMenu { get; set; } = "CTRL F1";
    private static string _ShortcutKeySyMenuSearch { get; set; } = "SHIFT CTRL F1";

    /// <summary>
    /// Selected keys for gesture activation
    /// </summary>
    public static string GestureKeySyMenu
    {
        get { return _GestureKeySyMenu.ToUpper(); }
        set { _GestureKeySyMenu = value.ToUpper(); }
    }

    /// <summary>
    /// Selected mouse button for gesture activation
    /// </summary>
    public static EnumMouseButton GestureMouseButton { get; set; }
        

    private static string _GestureKeySyMenu { get; set; } = "D";
    private static int _HostMenuItemsMaxNumber { get; set; } = 20;
    private static int _ContextualMenuItemsMaxNumber { get; set; } = 25;

    /// <summary>
    /// Max number of root item displayed inside the contextual menu                
    /// </summary>
    public static int ContextualMenuItemsMaxNumber
    {
        get
        {
            return _ContextualMenuItemsMaxNumber;
        }
        set
        {
            // Negative values become 0, then the minimum of 5 applies, so the value is always 5 or
            // more.
            _ContextualMenuItemsMaxNumber = RegexHelper.IsIntegerPositiveNumber(value.ToString()) ? value : 0;
            if (_ContextualMenuItemsMaxNumber < 5)
            {
                _ContextualMenuItemsMaxNumber = 5;
            }
        }
    }
    private static int _ContextualMenuRootItemsMaxNumber { get; set; } = 35;

    /// <summary>
    /// Max number of root item displayed inside the first level of the contextual menu' tree 
    /// </summary>
    public static int ContextualMenuRootItemsMaxNumber { get; set; }

    /// <summary>
    /// Max number of Host item to displayed into the contextual menu
    /// </summary>
    public static int HostMenuItemsMaxNumber
    {
        get
        {
            return _HostMenuItemsMaxNumber;
        }
        set
        {
            _HostMenuItemsMaxNumber = RegexHelper.IsIntegerPositiveNumber(value.ToString()) ? value : 0;
        }
    }

    private static int _FSMaxItemIndexedFolderLarge { get; set; } = 15;
    private static int _FSMaxItemIndexedFolder { get; set; } = 29;
    private static int _FileSystemItemsMaxNumberWindows { get; set; } = 50;
    private static int _AutoexecOnStartDelaySeconds { get; set; } = 0;
    private static int _RecentSyItemsNumber { get; set; } = 12;
    private static int _MostExecutedSyItemsNumber { get; set; } = 12;
    private static double _Opacity { get; set; } = 0.95;
    private static int _BorderThickness { get; set; } = 1;
    private static string _TaskIconOverlayBackColorList { get; set; } = "486A95,AA1A1D,007200,000000,6F55CC,E27900,7F4100,606060";
    private static string _TaskIconOverlayMainBackColor { get; set; } = "486A95";
    private static string[] _AvailableSystemDrive = null;
    private static bool? _IsRemovableDrive = null;

    /// <summary>
    /// In seconds the delay before the execution of one of the selected item into the AutoexecOnStart menu
    /// </summary>
    public static int AutoexecOnStartDelaySeconds
    {
        get
        {
            return _AutoexecOnStartDelaySeconds;
        }
        set
        {
            _AutoexecOnStartDelaySeconds = RegexHelper.IsIntegerPositiveNumber(value.ToString()) ? value : 0;
        }
    }
    private static AppLanguageList _AvailableLanguages = new AppLanguageList(new[] {
            new AppLanguage("en-US","English"),
            new AppLanguage("zh-TW","Chinese Traditional - 正體中文 (台灣)"),
            new AppLanguage("cs-CZ","Czech - Čeština"),            
            new AppLanguage("fr-FR","French - Français"),            
            new AppLanguage("de-DE","German - Deutsch"),            
            new AppLanguage("el-GR","Greek - Ελληνικά"),
            new AppLanguage("hu-HU","Hungarian - Magyar"),
            new AppLanguage("it-IT","Italian - Italiano"),
            new AppLanguage("pl-PL","Polish - Polski"),
            new AppLanguage("pt-PT","Portuguese - Português (Portugal)"),
            new AppLanguage("pt-BR","Portuguese - Português (Brazil)"),            
            new AppLanguage("es-ES","Spanish - Español"),
            new AppLanguage("tr-TR","Turkish - Türkçe"),
            new AppLanguage("ja-JP","Japanese - 日本語"),
            });

    /// <summary>
    /// Order matters here: folders are computed as absolute paths, the write probe and folder
    /// creation run on them, then they are re-encoded relative to AppFolder, and only then are file
    /// paths resolved back and the configuration loaded. Loading needs
    /// FileConfigurationMenuZippedFullPath, so it must stay after the file paths are built.
    /// </summary>
    static ConfigurationHelper()
    {
        TaskIconOverlayBackColorList = _TaskIconOverlayBackColorList;
        TaskIconOverlayMainBackColor = _TaskIconOverlayMainBackColor;
        CurrentLanguage = DefaultLanguage;
        MenuPosition = EnumMenuPosition.LeftCenterScreen;
        GestureMouseButton = EnumMouseButton.Right;

        Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        AssemblyVersion = string.Format("{0}.{1:00}.{2}", version.Major, version.Minor, version.Build);

        IconConfigurationList = new SyIconConfigurationList();
        ProxySettingsList = new List<ProxySettings>();
        SPSSearchTemplateSettingsList = new List<SPSSearchTemplateSettings>();
        // The current host has an entry from the start, so a first session keeps its button location.
        StartMenuButtonLocationList = new List<StartMenuLocationSettings>() { new StartMenuLocationSettings() };
        GenericFormLocationAndSizeSettingsList = new List<GenericFormLocationAndSizeSettings>();
        ContextualMenuRootItemsMaxNumber = _ContextualMenuRootItemsMaxNumber;

        ColorBackGradient1 = "#F4F4F4";
        ColorBackGradient2 = "#DCE1E5";
        ColorForeground = "#003363";
        ColorLabel = "#6B6B6B";
        ColorBackImage = "#FAFAFA";
        ColorTitle = "#6B6B6B";
        ColorBorder = "#84C3FF";
        ColorSeparator = "#84C3FF";
        ColorSelectorGradient1 = "#FFCB88";
        ColorSelectorGradient2 = "#FFFFFF";
        ColorSelectorBorder = "#C49B6A";

        AppFolder = new DirectoryInfo(System.Windows.Forms.Application.StartupPath).FullName;
        AppDrive = Directory.GetDirectoryRoot(AppFolder);
        UserProfilesFolder = Path.Combine(AppFolder, "Profiles");
        ConfigurationFolder = ConfigFolderHelper.GetConfigFolder(Path.Combine(AppFolder, "Config"));
        AppDataFolder = Path.Combine(UserProfilesFolder, "AppData");
        PluginFolder = Path.Combine(AppFolder, "Plugin");
        LangFolder = Path.Combine(AppFolder, "Lang");
        UserIconsFolder = ConfigFolderHelper.GetIconsFolder(Path.Combine(AppFolder, "Icons"));
        LogFolder = ConfigFolderHelper.GetLogFolder(Path.Combine(AppFolder, "Log"));
        ProgramFilesFolder = ConfigFolderHelper.GetProgramsFolder(Path.Combine(AppFolder, "ProgramFiles"));
        HomePathFolder = UserProfilesFolder;
        UpdateFolder = Path.Combine(AppFolder, "~Update");

        // Check if the app folder is writable
        try
        {
            // A random file name opened with DeleteOnClose probes writability without leaving
            // anything behind; any exception here, for whatever reason, marks the unit read-only
            // and skips all folder creation below.
            using (File.Create(Path.Combine(AppFolder, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose))
            {
            }
        }
        catch
        {
            IsReadOnlyUnit = true;
        }

        if (!IsReadOnlyUnit)
        {
            if (!Directory.Exists(UserProfilesFolder))
            {
                Directory.CreateDirectory(UserProfilesFolder);
            }
            if (!Directory.Exists(ConfigurationFolder))
            {
                Directory.CreateDirectory(ConfigurationFolder);
            }
            if (!Directory.Exists(AppDataFolder))
            {
                Directory.CreateDirectory(AppDataFolder);
            }
            if (!Directory.Exists(PluginFolder))
            {
                Directory.CreateDirectory(PluginFolder);
            }
            if (!Directory.Exists(UserIconsFolder))
            {
                Directory.CreateDirectory(UserIconsFolder);
            }
            if (!Directory.Exists(LogFolder))
            {
                Directory.CreateDirectory(LogFolder);
            }
            if (!Directory.Exists(ProgramFilesFolder))
            {
                Directory.CreateDirectory(ProgramFilesFolder);
            }
            if (!Directory.Exists(LangFolder))
            {
                Directory.CreateDirectory(LangFolder);
            }

            // Clean up the files left by a previous update
            if (Directory.Exists(UpdateFolder))
            {
                string placeholderUpdateFile = Path.Combine(UpdateFolder, "updateNotification");
                // The placeholder is created by the cleanup thread below, so its absence means
                // this is the first start since the update folder appeared. Later starts that find
                // the folder still present (for example because deletion failed) see the
                // placeholder and do not report a fresh update again.
                IsSyMenuJustUpdated = !File.Exists(placeholderUpdateFile);
                // Cleanup runs on a background thread after a 5 second pause so startup is not
                // blocked; being a background thread, it dies with the process if the app exits
                // first. Both steps swallow errors, so a locked folder or updater executable is
                // simply retried on a later start.
                new Thread(() =>
                {
                    Thread.Sleep(5000);
                    try
                    {
                        if (!File.Exists(placeholderUpdateFile))
                        {
                            using (File.Create(placeholderUpdateFile))
                            {
                            }
                        }
                        Directory.Delete(UpdateFolder, true);
                    }
                    catch
                    {
                    }
                    try
                    {
                        File.Delete(Path.Combine(AppFolder, UpdaterExecutableFile));
                    }
                    catch
                    {
                    }
                })
                { IsBackground = true }.Start();
            }
        }

        // A READONLY flag file makes the unit readonly, unless a flag file exists for the current machine
        if (!IsReadOnlyUnit && Directory.GetFiles(AppFolder, "READONLY*", SearchOption.TopDirectoryOnly).Length != 0 && !File.Exists(Path.Combine(AppFolder, "READONLY." + Environment.MachineName)))
        {
            IsReadOnlyUnit = IsReadOnlyUnitBecauseFlagFile = true;
        }

        // From here on these folder properties hold paths relative to AppFolder (for example
        // ".\Profiles"), so callers must pass them through RelativePathResolveSyMenuBase before
        // touching the disk. PluginFolder and LangFolder are not re-encoded and stay absolute.
        UserProfilesFolder = RelativePathEncodeSyMenuBase(UserProfilesFolder);
        ConfigurationFolder = RelativePathEncodeSyMenuBase(ConfigurationFolder);
        AppDataFolder = RelativePathEncodeSyMenuBase(AppDataFolder);
        UserIconsFolder = RelativePathEncodeSyMenuBase(UserIconsFolder);
        LogFolder = RelativePathEncodeSyMenuBase(LogFolder);
        ProgramFilesFolder = RelativePathEncodeSyMenuBase(ProgramFilesFolder);
        HomePathFolder = RelativePathEncodeSyMenuBase(HomePathFolder);
        UpdateFolder = RelativePathEncodeSyMenuBase(UpdateFolder);

        string configFolder = RelativePathResolveSyMenuBase(ConfigurationFolder);
        FileConfigurationItemsName = _FileConfigurationItemsName + ".xml";
        FileConfigurationItemsZippedFullPath = new FileInfo(Path.Combine(configFolder, _FileConfigurationItemsName + ".zip"));
        FileConfigurationMenuName = _FileConfigurationMenuName + ".xml";
        FileConfigurationMenuZippedFullPath = new FileInfo(Path.Combine(configFolder, _FileConfigurationMenuName + ".zip"));
        SyMenuLogFile = new FileInfo(Path.Combine(RelativePathResolveSyMenuBase(AppFolder), _SyMenuLogFile));
        FileRecentZippedFullPath = new FileInfo(Path.Combine(configFolder, _FileConfigurationRecent + ".zip"));
        FileRecentName = _FileConfigurationRecent + ".xml";
        FileExecutionCounterZippedFullPath = new FileInfo(Path.Combine(configFolder, _FileConfigurationExecutionCounter + ".zip"));
        FileLogActivitiesFullPath = new FileInfo(Path.Combine(RelativePathResolveSyMenuBase(LogFolder), _FileLogActivitiesName));
        FileExecutionCounterName = _FileConfigurationExecutionCounter + ".xml";
        File7ZipExecutableFullPath = Path.Combine(AppFolder, "lib\\7z.exe");
        FileInnounpExecutableFullPath = Path.Combine(AppFolder, "lib\\Innounp.exe");
        FileInnoextractExecutableFullPath = Path.Combine(AppFolder, "lib\\Innoextract.exe");
        // SerializeXmlConfig parses this value as XML, so while it is null the first-run save
        // below throws and lands in the outer catch; it only gets a value once DeserializeXml
        // finds a menuStructure element.
        XmlContextualMenuStructure = null;

        // Load, then save straight away so the file on disk is rewritten in the current format. A
        // failure of that second save marks the unit read-only. Any failure in the first-run save
        // or in the load is swallowed and leaves the defaults in place.
        try
        {
            if (!ExistConfigurationFile())
            {
                IsFirstTimeOnSyMenu = true;
                SaveXmlConfig();
            }
            DeserializeXml();
            try
            {
                SaveXmlConfig();
            }
            catch
            {
                IsReadOnlyUnit = true;
            }
        }
        catch
        {
        }

        // Add the languages found as translation files inside the language folder
        try
        {
            List<AppLanguage> newLanguages = new List<AppLanguage>();
            // The pattern needs at least two characters before ".txt"; the file name without
            // extension is treated as a culture name. Names that CultureInfo rejects are skipped
            // one by one, so a single bad file does not stop the scan.
            foreach (string langFile in Directory.GetFiles(LangFolder, "??*.txt", SearchOption.TopDirectoryOnly))
            {
                string culture = Path.GetFileNameWithoutExtension(langFile);
                if (!AvailableLanguages.ExistsByCulture(culture))
                {
                    try
                    {
                        CultureInfo cultureInfo = CultureInfo.GetCultureInfo(culture);
                        string englishName = cultureInfo.EnglishName;
                        string nativeName = cultureInfo.NativeName;
                        // The bracketed region is stripped from both names, so "English (United
                        // States)" becomes "English". For en-GB that would leave "English -
                        // English", so the native part is replaced to keep it distinct from en-US.
                        if (englishName.IndexOf(" (") > -1)
                        {
                            englishName = englishName.Substring(0, englishName.IndexOf(" ("));
                        }
                        if (nativeName.IndexOf(" (") > -1)
                        {
                            nativeName = nativeName.Substring(0, nativeName.IndexOf(" ("));
                        }
                        if (culture == "en-GB")
                        {
                            nativeName = "United Kingdom";
                        }
                        // cultureInfo.Name is used rather than the file name, so the stored
                        // culture takes the canonical casing. The third argument marks these
                        // entries apart from the built-in list.
                        newLanguages.Add(new AppLanguage(cultureInfo.Name, string.Format("{0} - {1}", englishName, nativeName), false));
                    }
                    catch
                    {
                    }
                }
            }
            if (newLanguages.Count > 0)
            {
                AvailableLanguages.AddRange(newLanguages);
                // Sorting happens only when something was added, so the built-in order above is
                // kept when the folder has no extra languages.
                AvailableLanguages.Sort();
            }
        }
        catch
        {
        }
    }


    #region Some XML element that cannot be serialized automatically
    /// <summary>
    /// The XML structure of the entire X Menu that contain the menu structure created by the user
    /// </summary>
    public static string XmlContextualMenuStructure { get; set; }
    #endregion

    /// <summary>
    /// Does nothing on a read-only unit. When backups are on, the current file is copied only if
    /// its content differs from what is about to be written, so saves that change nothing do not
    /// rotate the backups.
    /// </summary>
    public static void SaveXmlConfig()
    {
        if (IsReadOnlyUnit)
        {
            return;
        }

        XDocument doc = SerializeXmlConfig(new DirectoryInfo(LangFolder));

        //Backup old configuration
        if (IsBackupConfigurationEnabled && ExistConfigurationFile())
        {
            XDocument docOld = GetItemFileContent();
            if (docOld != null && docOld.ToString() != doc.ToString())
            {
                BackupConfigurationFile(FileConfigurationMenuZippedFullPath);
            }
        }

        //Save new configuration
        SaveItemFileContent(doc);
    }

    public static void BackupConfigurationFile(FileInfo configFileToBackup)
    {
        // A timestamp to the second goes into the name, e.g.
        // SyMenuConfig.bak.20240101-10h05m07s.zip. The fixed-width format makes name order equal
        // time order, which the pruning below relies on.
        string backupNewFilename = configFileToBackup.FullName.Replace(".zip", ".bak." + DateTime.Now.ToString("yyyyMMdd-HH\\hmm\\mss\\s") + ".zip");
        // The copy is outside the try, so a failure here reaches the caller and stops the save in
        // SaveXmlConfig.
        File.Copy(configFileToBackup.FullName, backupNewFilename, true);
        try
        {
            string backupFileLike = configFileToBackup.Name.Replace(".zip", ".bak.*.zip");
            var backupFilesList = Directory.GetFiles(Path.GetDirectoryName(configFileToBackup.FullName), backupFileLike, SearchOption.TopDirectoryOnly);
            if (backupFilesList.Length > FileConfigurationBackupToMaintain)
            {
                // The oldest names by ordinal order are deleted until 10 remain. Example: 13
                // backups means the first 3 are removed. Pruning errors are ignored.
                foreach (var file in backupFilesList.OrderBy(file => file).Take(backupFilesList.Length - FileConfigurationBackupToMaintain).ToList())
                {
                    File.Delete(file);
                }
            }
        }
        catch
        {

        }
    }


    /// <summary>
    /// Return the uncompressed content of the configuration file
    /// </summary>
    public static XDocument GetItemFileContent()
    {
        XDocument doc = new XDocument();
        if (ExistConfigurationFile())
        {
            // Returns an empty document when the file is missing. The XML declaration is cut off
            // before parsing, presumably because it names UTF-16 while the text is already a
            // string.
            string content = CompressionHelper.UnzipFileToString(FileConfigurationMenuZippedFullPath.FullName);
            int indexOf = content.IndexOf("?>");
            if (indexOf > 0)
            {
                content = content.Substring(indexOf + 2);
            }
            doc = XDocument.Parse(content);
        }
        return doc;
    }

    /// <summary>
    /// Check if a configuration file exists
    /// </summary>
    public static bool ExistConfigurationFile()
    {
        return FileConfigurationMenuZippedFullPath.Exists;
    }

    /// <summary>
    /// Save XML document into the appropriate parameter
    /// </summary>
    public static void SaveItemFileContent(XDocument doc)
    {
        // The declaration is written by hand because XDocument.ToString omits it. The stored entry
        // name is the .xml name inside the .zip.
        CompressionHelper.CreateZipFileFromString(new XDeclaration("1.0", "UTF-16", null) + Environment.NewLine + doc.ToString(), FileConfigurationMenuName, FileConfigurationMenuZippedFullPath.FullName);
        // Refresh makes the cached Exists and other FileInfo data reflect the file just written.
        FileConfigurationMenuZippedFullPath.Refresh();
    }

    /// <summary>
    /// Serialize main configuration from configuration fields
    /// </summary>
    private static XDocument SerializeXmlConfig(DirectoryInfo langFolder)
    {
        XDocument doc = new XDocument(new XDeclaration("1.0", "UTF-16", null));
        XElement configurationTag = new XElement("configuration");

        XElement languageTag = new XElement("language");
        languageTag.Add(new XAttribute("currentLanguage", CurrentLanguage.Culture));
        languageTag.Add(new XAttribute("description", CurrentLanguage.Description));
        foreach (AppLanguage lang in AvailableLanguages)
        {
            languageTag.Add(ConfigurationXmlHelper.AddLanguageXElement(lang.Culture, lang.Description));
        }
        configurationTag.Add(languageTag);

        XElement iconTag = new XElement("icons");
        foreach (SyIconConfiguration o in IconConfigurationList)
        {
            iconTag.Add(ConfigurationXmlHelper.AddIconXElement(o));
        }
        configurationTag.Add(iconTag);

        XElement proxyListTag = new XElement("proxies");
        foreach (ProxySettings proxy in ProxySettingsList)
        {
            proxyListTag.Add(ConfigurationXmlHelper.AddProxyXElement(proxy));
        }
        configurationTag.Add(proxyListTag);

        XElement startMenuButtonTag = new XElement("startMenuLocations");
        foreach (StartMenuLocationSettings o in StartMenuButtonLocationList)
        {
            // The entry for the current host takes the live button location before it is written
            // out.
            if (o.IsCurrentHost)
            {
                o.Location = StartMenuButtonLocation;
            }
            startMenuButtonTag.Add(ConfigurationXmlHelper.AddStartMenuLocationElement(o));
        }
        configurationTag.Add(startMenuButtonTag);

        XElement formlocationAndSizeTag = new XElement("formLocationAndSize");
        foreach (var o in GenericFormLocationAndSizeSettingsList)
        {
            formlocationAndSizeTag.Add(ConfigurationXmlHelper.AddGenericFormLocationAndSizeSettingsElement(o));
        }
        configurationTag.Add(formlocationAndSizeTag);

        XElement identityTag = new XElement("identity");
        identityTag.Add(new XAttribute("guid", UserGuid.ToString()));
        identityTag.Add(new XAttribute("loginToken", UserToken));
        identityTag.Add(new XAttribute("username", Username));
        configurationTag.Add(identityTag);

        XElement licenseKeyTag = new XElement("licenseKey605");
        licenseKeyTag.Add(new XAttribute("accepted", IsLicenseAccepted.ToString()));            
        configurationTag.Add(licenseKeyTag);
        
        XElement privacyPolicyTag = new XElement("privacyPolicy605");
        privacyPolicyTag.Add(new XAttribute("accepted", IsPrivacyAccepted.ToString()));
        configurationTag.Add(privacyPolicyTag);

        XElement showSysFilesFolderTag = new XElement("hiddenFileFolder");
        showSysFilesFolderTag.Add(new XAttribute("enabled", ShowSystemHiddenFileFolder.ToString()));
        configurationTag.Add(showSysFilesFolderTag);

        XElement shortcutTag = new XElement("shortCut");
        shortcutTag.Add(new XAttribute("enabled", ShortcutManager.ToString()));
        // A non-empty "Back" value is written in place of the live shortcut, so the saved keys are
        // the previous combination while one is set.
        if (string.IsNullOrEmpty(ShortcutKeySyMenuBack))
        {
            shortcutTag.Add(new XAttribute("keys", ShortcutKeySyMenu));
        }
        else
        {
            shortcutTag.Add(new XAttribute("keys", ShortcutKeySyMenuBack));
        }
        if (string.IsNullOrEmpty(ShortcutKeySyMenuSearchBack))
        {
            shortcutTag.Add(new XAttribute("keysSearch", ShortcutKeySyMenuSearch));
        }
        else
        {
            shortcutTag.Add(new XAttribute("keysSearch", ShortcutKeySyMenuSearchBack));
        }
        shortcutTag.Add(new XAttribute("menuPosition", MenuPosition));
        configurationTag.Add(shortcutTag);

        XElement gestureTag = new XElement("gesture");
        gestureTag.Add(new XAttribute("visible", GestureManagerVisible.ToString()));
        gestureTag.Add(new XAttribute("enabled", GestureManager.ToString()));
        gestureTag.Add(new XAttribute("button", GestureMouseButton.ToString()));
        gestureTag.Add(new XAttribute("keys", GestureKeySyMenu));
        configurationTag.Add(gestureTag);

        XElement itemCntxMenuTag = new XElement("contextualMenuItems");
        itemCntxMenuTag.Add(new XAttribute("maxNumber", ContextualMenuItemsMaxNumber.ToString()));
        configurationTag.Add(itemCntxMenuTag);

        XElement itemCntxMenuRootTag = new XElement("contextualMenuRootItems");
        itemCntxMenuRootTag.Add(new XAttribute("maxNumber", ContextualMenuRootItemsMaxNumber.ToString()));                            
        configurationTag.Add(itemCntxMenuRootTag);

        XElement itemHostTag = new XElement("hostMenuItems");
        itemHostTag.Add(new XAttribute("enabled", HostMenuItemsEnabled.ToString()));
        itemHostTag.Add(new XAttribute("maxNumber", HostMenuItemsMaxNumber.ToString()));
        configurationTag.Add(itemHostTag);

        XElement contextualMenuTag = new XElement("contextualMenu");
        contextualMenuTag.Add(new XAttribute("itemSize", ContextualMenuItemSizeEnum.ToString()));
        contextualMenuTag.Add(new XAttribute("hideOrphanItems", HideOrphanItems.ToString()));
        configurationTag.Add(contextualMenuTag);

        XElement searchTag = new XElement("search");
        searchTag.Add(new XAttribute("searchInsideEnabled", SearchInsideItemsEnabled.ToString()));
        searchTag.Add(new XAttribute("executionCounterActive", SearchOrderedByExecutionCounter.ToString()));
        searchTag.Add(new XAttribute("searchItemsAndDescriptionEnabled", SearchItemsAndDescriptionEnabled.ToString()));
        configurationTag.Add(searchTag);

        XElement tooltipTag = new XElement("tooltipItems");
        tooltipTag.Add(new XAttribute("enabled", TooltipOnItemsEnabled.ToString()));
        tooltipTag.Add(new XAttribute("tooltip", ConvertEnumFlagToString(TooltipOnItemsEnum)));
        tooltipTag.Add(new XAttribute("duration", TooltipOnItemsDuration.ToString()));
        configurationTag.Add(tooltipTag);

        XElement largeItemTag = new XElement("largeItems");
        largeItemTag.Add(new XAttribute("enabled", LargeItemsEnabled.ToString()));
        largeItemTag.Add(new XAttribute("flags", ConvertEnumFlagToString(LargeItemsEnum)));
        configurationTag.Add(largeItemTag);

        XElement marqueeTag = new XElement("marqueeItems");
        marqueeTag.Add(new XAttribute("enabled", ConvertEnumFlagToString(ToolStripMenuMarqueeEnum)));
        marqueeTag.Add(new XAttribute("reenterFromRight", ToolStripMenuMarqueeReenterFromRight.ToString()));
        marqueeTag.Add(new XAttribute("initialPause", ToolStripMenuMarqueeInitialPause.ToString()));
        marqueeTag.Add(new XAttribute("scrollStep", ToolStripMenuMarqueeScrollStep.ToString()));
        configurationTag.Add(marqueeTag);

        XElement itemRecentTag = new XElement("recentItems");
        itemRecentTag.Add(new XAttribute("enabled", RecentSyItemsRecordingEnabled.ToString()));
        itemRecentTag.Add(new XAttribute("maxNumber", RecentSyItemsNumber.ToString()));
        configurationTag.Add(itemRecentTag);

        XElement itemExecutedTag = new XElement("mostExecutedItems");
        itemExecutedTag.Add(new XAttribute("maxNumber", MostExecutedSyItemsNumber.ToString()));
        configurationTag.Add(itemExecutedTag);

        XElement autoExecOnStartTag = new XElement("autoexecOnStart");
        autoExecOnStartTag.Add(new XAttribute("enabled", AutoexecOnStartEnabled.ToString()));
        autoExecOnStartTag.Add(new XAttribute("delay", AutoexecOnStartDelaySeconds.ToString()));
        configurationTag.Add(autoExecOnStartTag);

        XElement autoExecOnCloseTag = new XElement("autoexecOnClose");
        autoExecOnCloseTag.Add(new XAttribute("enabled", AutoexecOnCloseEnabled.ToString()));
        configurationTag.Add(autoExecOnCloseTag);

        XElement confirmOnCloseTag = new XElement("confirmOnClose");
        confirmOnCloseTag.Add(new XAttribute("enabled", ConfirmOnCloseEnabled.ToString()));
        configurationTag.Add(confirmOnCloseTag);

        XElement tooltipMessageTag = new XElement("tooltipTextTaskbarIcon");
        tooltipMessageTag.Add(new XAttribute("enabled", TooltipTextTaskbarIconEnabled.ToString()));
        tooltipMessageTag.Add(new XAttribute("message", TooltipTextTaskbarIconMessage));
        configurationTag.Add(tooltipMessageTag);

        XElement taskIconOverlayTag = new XElement("taskIconOverlay");
        taskIconOverlayTag.Add(new XAttribute("enabled", IsTaskIconOverlayed.ToString()));
        taskIconOverlayTag.Add(new XAttribute("randomColor", IsTaskIconOverlayRandomColor.ToString()));
        taskIconOverlayTag.Add(new XAttribute("mainBackColor", TaskIconOverlayMainBackColor));
        taskIconOverlayTag.Add(new XAttribute("backColors", TaskIconOverlayBackColorList));
        configurationTag.Add(taskIconOverlayTag);

        XElement systemTag = new XElement("system");
        systemTag.Add(new XAttribute("backupConfiguration", IsBackupConfigurationEnabled.ToString()));
        systemTag.Add(new XAttribute("logSyMenu", IsLogSyMenuEnabled.ToString()));
        systemTag.Add(new XAttribute("logActivities", IsLogActivitiesEnabled.ToString()));
        systemTag.Add(new XAttribute("DPIUnware", IsDPIUnawareEnabled.ToString()));
        configurationTag.Add(systemTag);

        XElement startMenuButtonSett = new XElement("startMenuButton");
        startMenuButtonSett.Add(new XAttribute("enabled", StartMenuButtonEnabled.ToString()));
        startMenuButtonSett.Add(new XAttribute("inTaskbar", StartMenuButtonInTaskbar.ToString()));
        configurationTag.Add(startMenuButtonSett);

        configurationTag.Add(ConfigurationXmlHelper.AddGenericItem("extensionManager", "enabled", ExtensionManagerEnabled.ToString()));
        configurationTag.Add(ConfigurationXmlHelper.AddGenericItem("splashScreen", "enabled", SplashScreenEnabled.ToString()));

        configurationTag.Add(ConfigurationXmlHelper.AddGenericItem("spsDefinitionsAutoUpdate", "enabled", SPSDefinitionsAutoUpdate.ToString()));
        configurationTag.Add(ConfigurationXmlHelper.AddGenericItem("spsAddHashtags", "enabled", SPSAddHashtagsToDescription.ToString()));
        configurationTag.Add(ConfigurationXmlHelper.AddGenericItem("spsInstallInFolder", "enabled", SPSInstallInFolder.ToString()));
        configurationTag.Add(ConfigurationXmlHelper.AddGenericItem("spsAutoCleanTrash", "enabled", SPSAutoCleanTrash.ToString()));
        configurationTag.Add(ConfigurationXmlHelper.AddGenericItem("spsGridHiddenColumn", "columnIndexes", SPSDataGridHiddenColumns.ToString()));

        XElement spsSearchTemplate = new XElement("spsSearchTemplate");
        foreach (var v in SPSSearchTemplateSettingsList)
        {
            spsSearchTemplate.Add(ConfigurationXmlHelper.AddSPSSearchTemplateXElement(v));
        }
        configurationTag.Add(spsSearchTemplate);

        configurationTag.Add(ConfigurationXmlHelper.AddGenericItem("checkNewVersion", "enabled", CheckNewVersionEnabled.ToString()));

        XElement themeTag = new XElement("theme");
        // Opacity is stored as a whole percentage. Example: 0.95 is written as 95 and read back as
        // 0.95.
        themeTag.Add(new XAttribute("opacity", (int)(Opacity * 100)));
        themeTag.Add(new XAttribute("gradientColor1", ColorBackGradient1));
        themeTag.Add(new XAttribute("gradientColor2", ColorBackGradient2));
        themeTag.Add(new XAttribute("foreColor", ColorForeground));
        themeTag.Add(new XAttribute("labelColor", ColorLabel));
        themeTag.Add(new XAttribute("imageBackColor", ColorBackImage));
        themeTag.Add(new XAttribute("titleColor", ColorTitle));
        themeTag.Add(new XAttribute("borderColor", ColorBorder));
        themeTag.Add(new XAttribute("separatorColor", ColorSeparator));
        themeTag.Add(new XAttribute("selectorGradient1Color", ColorSelectorGradient1));
        themeTag.Add(new XAttribute("selectorGradient2Color", ColorSelectorGradient2));
        themeTag.Add(new XAttribute("selectorBorderColor", ColorSelectorBorder));
        themeTag.Add(new XAttribute("showMenuShadow", ThemeShowMenuShadow));
        themeTag.Add(new XAttribute("skinOnForms", SkinOnForms));
        themeTag.Add(new XAttribute("borderThickness", BorderThickness));
        configurationTag.Add(themeTag);


        // Throws when XmlContextualMenuStructure is null or not valid XML, so a save cannot
        // proceed until a menu structure has been loaded.
        XElement menuStructure = XElement.Parse(XmlContextualMenuStructure);
        configurationTag.Add(new XComment("The xml tags describing the menu structure are managed directly by SyMenu, change it at your own risk. To reset a messed up menu structure you can remove completely the manuStructure tag or launch the SyMenu with a special command line argument. For further info read the manual."));
        configurationTag.Add(menuStructure);
        doc.Add(configurationTag);

        return doc;
    }
    



    /// <summary>
    ///  Deserialize the main configuration from the common XML file to the configuration
    /// </summary>
    public static void DeserializeXml()
    {
        // Sections missing from the file keep their current values, except the lists this method
        // rebuilds. A few attributes are read without a null check (language, identity guid,
        // gesture keys, tooltip, flags, marquee enabled), so their absence throws out of the whole
        // load.
        if (!ExistConfigurationFile())
        {
            return;
        }

        XElement rootTag = GetItemFileContent().Element("configuration");
        if (rootTag == null)
        {
            return;
        }

        string langCulture = rootTag.Element("language").Attribute("currentLanguage").Value;
        string langDesc = rootTag.Element("language").Attribute("description").Value;
        CurrentLanguage = new AppLanguage(langCulture, langDesc);

        ProxySettingsList = new List<ProxySettings>();
        XElement currentTag = rootTag.Element("proxies");
        if (currentTag != null)
        {
            foreach (XElement currentNode in currentTag.Elements())
            {
                string name = ConfigurationXmlHelper.StringFromAttribute("name", currentNode, string.Empty);
                string url = ConfigurationXmlHelper.StringFromAttribute("url", currentNode, string.Empty);
                string username = ConfigurationXmlHelper.StringFromAttribute("userName", currentNode, string.Empty);
                string psw = ConfigurationXmlHelper.StringFromAttribute("psw", currentNode, string.Empty);

                ProxySettingsList.Add(new ProxySettings(name, url, username, psw, true));
            }
        }

        StartMenuButtonLocationList = new List<StartMenuLocationSettings>();
        bool isStartMenuButtonLocationList_IsCurrentHostExists = false;
        currentTag = rootTag.Element("startMenuLocations");
        if (currentTag != null)
        {
            foreach (XElement currentNode in currentTag.Elements())
            {
                string host = ConfigurationXmlHelper.StringFromAttribute("host", currentNode, string.Empty);
                // -99999 means "not stored"; the location is left null unless both coordinates are
                // present.
                int x = ConfigurationXmlHelper.IntFromAttribute("x", currentNode, -99999);
                int y = ConfigurationXmlHelper.IntFromAttribute("y", currentNode, -99999);

                Point? p = null;
                if (x != -99999 && y != -99999)
                {
                    p = new Point(x, y);
                }

                var newItem = new StartMenuLocationSettings(host, p);
                // Only the entry for the current host sets the live start button location.
                if (newItem.IsCurrentHost)
                {
                    StartMenuButtonLocation = newItem.Location;
                    isStartMenuButtonLocationList_IsCurrentHostExists = true;
                }
                StartMenuButtonLocationList.Add(newItem);
            }
        }

        GenericFormLocationAndSizeSettingsList = new List<GenericFormLocationAndSizeSettings>();
        currentTag = rootTag.Element("formLocationAndSize");
        if (currentTag != null)
        {
            foreach (XElement currentNode in currentTag.Elements())
            {
                string formName = ConfigurationXmlHelper.StringFromAttribute("name", currentNode, string.Empty);
                int x = ConfigurationXmlHelper.IntPositiveFromAttribute("x", currentNode, -99999);
                int y = ConfigurationXmlHelper.IntPositiveFromAttribute("y", currentNode, -99999);
                int width = ConfigurationXmlHelper.IntPositiveFromAttribute("width", currentNode, -99999);
                int height = ConfigurationXmlHelper.IntPositiveFromAttribute("height", currentNode, -99999);
                int scrWidth = ConfigurationXmlHelper.IntPositiveFromAttribute("screenWidth", currentNode, -99999);
                int scrHeight = ConfigurationXmlHelper.IntPositiveFromAttribute("screenHeight", currentNode, -99999);
                Size scrSize = new Size(scrWidth, scrHeight);

                Point? p = null;
                if (x != -99999 && y != -99999)
                {
                    p = new Point(x, y);
                }
                Size? s = null;
                if (width != -99999 && height != -99999)
                {
                    s = new Size(width, height);
                }

                var newItem = new GenericFormLocationAndSizeSettings(scrSize, formName, p, s);
                GenericFormLocationAndSizeSettingsList.Add(newItem);
            }
        }
        // Ensures the current host always has an entry, so the location is written on the next
        // save.
        if (!isStartMenuButtonLocationList_IsCurrentHostExists)
        {
            StartMenuButtonLocationList.Add(new StartMenuLocationSettings());
        }
        currentTag = rootTag.Element("identity");
        if (currentTag != null)
        {
            // The value passes through the UserGuid setter, so a refused Guid is replaced and the
            // token cleared; the token read next then overwrites that cleared value.
            UserGuid = new Guid(currentTag.Attribute("guid").Value);
            UserToken = ConfigurationXmlHelper.StringFromAttribute("loginToken", currentTag, string.Empty);
            Username = ConfigurationXmlHelper.StringFromAttribute("username", currentTag, string.Empty);
        }

        currentTag = rootTag.Element("licenseKey605");
        if (currentTag != null)
        {
            IsLicenseAccepted = ConfigurationXmlHelper.BoolFromAttribute("accepted", currentTag, false);
        }

        currentTag = rootTag.Element("privacyPolicy605");
        if (currentTag != null)
        {
            IsPrivacyAccepted = ConfigurationXmlHelper.BoolFromAttribute("accepted", currentTag, false);
        }

        currentTag = rootTag.Element("hiddenFileFolder");
        if (currentTag != null)
        {
            ShowSystemHiddenFileFolder = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, true);
        }

        currentTag = rootTag.Element("shortCut");
        if (currentTag != null)
        {
            ShortcutManager = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, false);
            ShortcutKeySyMenu = ConfigurationXmlHelper.StringFromAttribute("keys", currentTag, string.Empty);
            ShortcutKeySyMenuSearch = ConfigurationXmlHelper.StringFromAttribute("keysSearch", currentTag, string.Empty);
            MenuPosition = ConfigurationXmlHelper.EnumFromAttribute<EnumMenuPosition>("menuPosition", currentTag, EnumMenuPosition.LeftCenterScreen);
        }

        currentTag = rootTag.Element("gesture");
        if (currentTag != null)
        {
            // Gesture visible initialization
            GestureManagerVisible = ConfigurationXmlHelper.BoolFromAttribute("visible", currentTag, false);

            GestureManager = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, false);
            // Gestures can only be enabled when the gesture feature is visible.
            if (!GestureManagerVisible)
            {
                GestureManager = false;
            }

            GestureKeySyMenu = currentTag.Attribute("keys").Value;

            GestureMouseButton = ConfigurationXmlHelper.EnumFromAttribute<EnumMouseButton>("button", currentTag, EnumMouseButton.Right);
        }

        currentTag = rootTag.Element("contextualMenuItems");
        if (currentTag != null)
        {
            ContextualMenuItemsMaxNumber = ConfigurationXmlHelper.IntPositiveFromAttribute("maxNumber", currentTag, _ContextualMenuItemsMaxNumber);
        }
        currentTag = rootTag.Element("contextualMenuRootItems");
        if (currentTag != null)
        {
            ContextualMenuRootItemsMaxNumber = ConfigurationXmlHelper.IntPositiveFromAttribute("maxNumber", currentTag, _ContextualMenuRootItemsMaxNumber);
        }
        currentTag = rootTag.Element("hostMenuItems");
        if (currentTag != null)
        {
            HostMenuItemsEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, true);
            HostMenuItemsMaxNumber = ConfigurationXmlHelper.IntPositiveFromAttribute("maxNumber", currentTag, _HostMenuItemsMaxNumber);
        }
        currentTag = rootTag.Element("contextualMenu");
        if (currentTag != null)
        {
            ContextualMenuItemSizeEnum = ConvertStringToEnum(ConfigurationXmlHelper.StringFromAttribute("itemSize", currentTag, string.Empty), EnumFontSize.Normal);
            HideOrphanItems = ConfigurationXmlHelper.BoolFromAttribute("hideOrphanItems", currentTag, false);
        }

        currentTag = rootTag.Element("search");
        if (currentTag != null)
        {
            SearchInsideItemsEnabled = ConfigurationXmlHelper.BoolFromAttribute("searchInsideEnabled", currentTag, true);
            SearchOrderedByExecutionCounter = ConfigurationXmlHelper.BoolFromAttribute("executionCounterActive", currentTag, true);
            SearchItemsAndDescriptionEnabled = ConfigurationXmlHelper.BoolFromAttribute("searchItemsAndDescriptionEnabled", currentTag, true);
        }

        currentTag = rootTag.Element("tooltipItems");
        if (currentTag != null)
        {
            TooltipOnItemsEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, true);
            TooltipOnItemsEnum = ConvertStringToEnumFlag<EnumTooltipItem>(currentTag.Attribute("tooltip").Value);
            TooltipOnItemsDuration = ConfigurationXmlHelper.IntPositiveFromAttribute("duration", currentTag, TooltipOnItemsDuration);

            // A non-zero duration below 5000 ms is raised to 5000. Above 30000 ms it becomes 0,
            // which means the OS duration is used. Example: 2000 becomes 5000 and 40000 becomes 0.
            if (TooltipOnItemsDuration < _TooltipOnItemsDurationDefault && TooltipOnItemsDuration != 0)
            {
                TooltipOnItemsDuration = _TooltipOnItemsDurationDefault;
            }
            else if (TooltipOnItemsDuration > (30 * 1000))
            {
                TooltipOnItemsDuration = 0;
            }

        }

        currentTag = rootTag.Element("largeItems");
        if (currentTag != null)
        {
            LargeItemsEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, true);
            LargeItemsEnum = ConvertStringToEnumFlag<EnumLargeItem>(currentTag.Attribute("flags").Value);
        }

        currentTag = rootTag.Element("marqueeItems");
        if (currentTag != null)
        {
            ToolStripMenuMarqueeEnum = ConvertStringToEnum(currentTag.Attribute("enabled").Value, EnumMarquee.Never);
            ToolStripMenuMarqueeReenterFromRight = ConfigurationXmlHelper.BoolFromAttribute("reenterFromRight", currentTag, false);
            ToolStripMenuMarqueeInitialPause = ConfigurationXmlHelper.IntPositiveFromAttribute("initialPause", currentTag, 2000);
            ToolStripMenuMarqueeScrollStep = ConfigurationXmlHelper.IntPositiveFromAttribute("scrollStep", currentTag, 1);
        }

        currentTag = rootTag.Element("recentItems");
        if (currentTag != null)
        {
            RecentSyItemsRecordingEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, true);
            RecentSyItemsNumber = ConfigurationXmlHelper.IntPositiveFromAttribute("maxNumber", currentTag, _RecentSyItemsNumber);
        }

        currentTag = rootTag.Element("mostExecutedItems");
        if (currentTag != null)
        {
            MostExecutedSyItemsNumber = ConfigurationXmlHelper.IntPositiveFromAttribute("maxNumber", currentTag, _MostExecutedSyItemsNumber);
        }

        currentTag = rootTag.Element("autoexecOnStart");
        if (currentTag != null)
        {
            AutoexecOnStartEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, false);
            AutoexecOnStartDelaySeconds = ConfigurationXmlHelper.IntPositiveFromAttribute("delay", currentTag, 0);
        }

        currentTag = rootTag.Element("autoexecOnClose");
        if (currentTag != null)
        {
            AutoexecOnCloseEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, false);
        }

        currentTag = rootTag.Element("confirmOnClose");
        if (currentTag != null)
        {
            ConfirmOnCloseEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, false);
        }

        currentTag = rootTag.Element("tooltipTextTaskbarIcon");
        if (currentTag != null)
        {
            TooltipTextTaskbarIconEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, false);
            TooltipTextTaskbarIconMessage = ConfigurationXmlHelper.StringFromAttribute("message", currentTag, string.Empty);
            if (string.IsNullOrEmpty(TooltipTextTaskbarIconMessage))
            {
                TooltipTextTaskbarIconEnabled = false;
            }
        }

        currentTag = rootTag.Element("taskIconOverlay");
        if (currentTag != null)
        {
            IsTaskIconOverlayed = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, true);

            IsTaskIconOverlayRandomColor = ConfigurationXmlHelper.BoolFromAttribute("randomColor", currentTag, true);

            TaskIconOverlayBackColorList = ConfigurationXmlHelper.StringFromAttribute("backColors", currentTag, _TaskIconOverlayBackColorList);
            TaskIconOverlayMainBackColor = ConfigurationXmlHelper.StringFromAttribute("mainBackColor", currentTag, _TaskIconOverlayMainBackColor);
        }

        currentTag = rootTag.Element("system");
        if (currentTag != null)
        {
            IsBackupConfigurationEnabled = ConfigurationXmlHelper.BoolFromAttribute("backupConfiguration", currentTag, true);
            IsLogSyMenuEnabled = ConfigurationXmlHelper.BoolFromAttribute("logSyMenu", currentTag, false);
            IsLogActivitiesEnabled = ConfigurationXmlHelper.BoolFromAttribute("logActivities", currentTag, false);
            IsDPIUnawareEnabled = ConfigurationXmlHelper.BoolFromAttribute("DPIUnware", currentTag, true);
        }

        currentTag = rootTag.Element("extensionManager");
        if (currentTag != null)
        {
            ExtensionManagerEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, false);
        }

        currentTag = rootTag.Element("splashScreen");
        if (currentTag != null)
        {
            SplashScreenEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, false);
        }

        currentTag = rootTag.Element("spsDefinitionsAutoUpdate");
        if (currentTag != null)
        {
            SPSDefinitionsAutoUpdate = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, true);
        }

        currentTag = rootTag.Element("spsAddHashtags");
        if (currentTag != null)
        {
            SPSAddHashtagsToDescription = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, true);
        }

        currentTag = rootTag.Element("spsInstallInFolder");
        if (currentTag != null)
        {
            SPSInstallInFolder = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, false);
        }

        currentTag = rootTag.Element("spsAutoCleanTrash");
        if (currentTag != null)
        {
            SPSAutoCleanTrash = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, false);
        }

        currentTag = rootTag.Element("spsGridHiddenColumn");
        if (currentTag != null)
        {
            SPSDataGridHiddenColumns = ConfigurationXmlHelper.StringFromAttribute("columnIndexes", currentTag, string.Empty);
        }

        SPSSearchTemplateSettingsList = new List<SPSSearchTemplateSettings>();
        currentTag = rootTag.Element("spsSearchTemplate");
        if (currentTag == null)
        {
            SPSSearchTemplateSettingsList = SPSSearchTemplateSettings.HidrateDefaultSPSTemplateSettings();
        }
        else
        {
            foreach (XElement currentNode in currentTag.Elements())
            {
                string template = ConfigurationXmlHelper.StringFromAttribute("template", currentNode, string.Empty);
                string hint = ConfigurationXmlHelper.StringFromAttribute("hint", currentNode, string.Empty);
                if (!string.IsNullOrEmpty(template))
                {
                    SPSSearchTemplateSettingsList.Add(new SPSSearchTemplateSettings(template, hint));
                }
            }
        }

        currentTag = rootTag.Element("startMenuButton");
        if (currentTag != null)
        {
            StartMenuButtonEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, true);
            StartMenuButtonInTaskbar = ConfigurationXmlHelper.BoolFromAttribute("inTaskbar", currentTag, false);
        }

        currentTag = rootTag.Element("checkNewVersion");
        if (currentTag != null)
        {
            CheckNewVersionEnabled = ConfigurationXmlHelper.BoolFromAttribute("enabled", currentTag, false);
        }

        currentTag = rootTag.Element("theme");
        if (currentTag != null)
        {
            // Example: 80 gives 0.8. Values outside 50 to 100 read back as 1.0 through the Opacity
            // getter.
            Opacity = ConfigurationXmlHelper.IntPositiveFromAttribute("opacity", currentTag, 95) / 100.0;
            ColorBackGradient1 = ConfigurationXmlHelper.StringFromAttribute("gradientColor1", currentTag, "#F4F4F4");
            ColorBackGradient2 = ConfigurationXmlHelper.StringFromAttribute("gradientColor2", currentTag, "#DCE1E5");
            ColorForeground = ConfigurationXmlHelper.StringFromAttribute("foreColor", currentTag, "#003363");
            ColorLabel = ConfigurationXmlHelper.StringFromAttribute("labelColor", currentTag, "#6B6B6B");
            ColorBackImage = ConfigurationXmlHelper.StringFromAttribute("imageBackColor", currentTag, "#FAFAFA");
            ColorTitle = ConfigurationXmlHelper.StringFromAttribute("titleColor", currentTag, "#6B6B6B");
            ColorBorder = ConfigurationXmlHelper.StringFromAttribute("borderColor", currentTag, "#84C3FF");
            ColorSeparator = ConfigurationXmlHelper.StringFromAttribute("separatorColor", currentTag, "#84C3FF");
            ColorSelectorGradient1 = ConfigurationXmlHelper.StringFromAttribute("selectorGradient1Color", currentTag, "#FFCB88");
            ColorSelectorGradient2 = ConfigurationXmlHelper.StringFromAttribute("selectorGradient2Color", currentTag, "#FFFFFF");
            ColorSelectorBorder = ConfigurationXmlHelper.StringFromAttribute("selectorBorderColor", currentTag, "#C49B6A");
            ThemeShowMenuShadow = ConfigurationXmlHelper.BoolFromAttribute("showMenuShadow", currentTag, false);
            SkinOnForms = ConfigurationXmlHelper.BoolFromAttribute("skinOnForms", currentTag, false);
            BorderThickness = ConfigurationXmlHelper.IntPositiveFromAttribute("borderThickness", currentTag, 1);
        }

        // The defaults are loaded first and the stored icons are added on top of them. An icon
        // counts as custom only when it has a path.
        IconConfigurationList = AppIcons.GetDefaultSyIconConfigurationList();
        currentTag = rootTag.Element("icons");
        if (currentTag != null)
        {
            foreach (XElement currentNode in currentTag.Elements())
            {
                string iconName = ConfigurationXmlHelper.StringFromAttribute("name", currentNode, string.Empty);
                string iconPath = ConfigurationXmlHelper.StringFromAttribute("path", currentNode, string.Empty);
                string iconExtension = ConfigurationXmlHelper.StringFromAttribute("extension", currentNode, string.Empty);
                bool isCustom = iconPath != string.Empty;

                IconConfigurationList.AddIcon(new SyIconConfiguration(iconName, iconPath, iconExtension), isCustom);
            }
        }

        currentTag = rootTag.Element("menuStructure");
        if (currentTag != null)
        {
            // Stored as raw XML text, including the element itself, and parsed again on save.
            XmlContextualMenuStructure = currentTag.ToString();
        }
    }


    /// <summary>
    /// Create a comma separed string from an enum with FlagsAttribute
    /// </summary>
    private static string ConvertEnumFlagToString<T>(this T value) where T : struct
    {
        string result = string.Empty;
        string joinChar = string.Empty;
        // Only bits 1 to 128 are looked at; higher flags are reported in a message box and
        // otherwise left out of the result.
        if (System.Convert.ToInt32(value) > 255)
        {
            System.Windows.Forms.MessageBox.Show("Admin: the converter is currently supporting enumeration with a value up to 255");
        }

        try
        {
            for (int i = 1; i <= 128; i *= 2)
            {
                if ((System.Convert.ToInt32(value) & i) == i)
                {
                    // The bit value is parsed as a number, so a bit that has no named member is
                    // written as its number. Any failure stops the loop and returns the names
                    // collected so far.
                    result += joinChar + System.Enum.Parse(typeof(T), i.ToString()).ToString();
                    joinChar = ",";
                }
            }
        }
        catch
        {

        }

        return result;
    }

    /// <summary>
    /// Create an enum from a string
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="value"></param>
    private static T ConvertStringToEnum<T>(string value, T defaultValue) where T : struct
    {
        try
        {
            // Parsing ignores case. Null, empty or unknown names give the default value.
            return (T)System.Enum.Parse(typeof(T), value, true);
        }
        catch
        {

        }
        return defaultValue;
    }

    /// <summary>
    /// Create an enum from a comma separed string
    /// </summary>
    private static T ConvertStringToEnumFlag<T>(string value) where T : struct
    {
        int result = 0;
        if (!string.IsNullOrEmpty(value))
        {
            try
            {
                string[] tmp = value.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < tmp.Length; i++)
                {
                    // Names are matched with case and without trimming, so " Path" or "path" is
                    // skipped silently. Example: "Shortcut,Path" gives Shortcut | Path.
                    if (System.Enum.IsDefined(typeof(T), tmp[i]))
                    {
                        result |= (int)System.Enum.Parse(typeof(T), tmp[i]);
                    }
                }
            }
            catch
            {
                // Any failure gives the flag with value 1, not 0. Empty input gives 0.
                result = 1;
            }
        }
        return (T)(object)result;
    }
}
