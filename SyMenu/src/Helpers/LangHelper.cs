/*
 * Holds the program's user-visible strings as public static fields that start out with English
 * text, and swaps them to another language at run time. The static constructor first copies the
 * English values into an in-memory label list. It then regenerates the default-culture text file
 * in the language folder from the fields, using reflection, when that file is missing or carries
 * another version. Finally it calls OnTranslate for the configured culture. OnTranslate parses and
 * caches a language file, writes its values into the fields through LoadValueInFields, sets the
 * thread culture and raises TranslateEvent so subscribed controls can read the fields again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SyMenu.Helpers
{
    /// <summary>
    /// Every public static field of this class is treated as a translatable label. The constructor,
    /// OnTranslate and LoadAppLanguage find them all by reflection, so a new public static string
    /// field automatically appears in the generated file and can be translated. LoadValueInFields
    /// assigns a string to each such field, so any public static field added here must be of type
    /// string. Helpers that are not labels must stay private, like compatibleLanguageVersion.
    /// </summary>
    internal static class LangHelper
    {
        /// <summary>
        /// Version strings that IsLangFileCompatible accepts. The field is private, so the
        /// reflection scans for public static fields skip it, and it never appears in the language
        /// file.
        /// </summary>
        private static string[] compatibleLanguageVersion = new string[] { "2.05" };

        #region Variables

        /// <summary>
        /// Cache of parsed label lists, at most one per culture. The static constructor adds the
        /// English snapshot first. OnTranslate appends each language file it reads and never
        /// removes one, so a file is read at most once per process, and later edits to it are not
        /// picked up until restart.
        /// </summary>
        private static List<AppLanguageLabelList> _LanguageLabelList = new List<AppLanguageLabelList>();

        /// <summary>
        /// Written into the generated default file and compared against that file's own version
        /// line by the static constructor. Because it is a public static field, LoadValueInFields
        /// overwrites it with the version line of whatever language file was loaded, and that
        /// loaded value is what IsLangFileCompatible checks.
        /// </summary>
        public static string SyMenu_LanguageFileVersion = ConfigurationHelper.AssemblyVersionShort;
        public static string SyMenu_SpecifyFolder = "Specify a valid folder";
        public static string SyMenu_ExtensionManagerCantStart = "Extension manager can't be start because of a restriction due to OS or antivirus program.";
        public static string SyMenu_GenericErrorTitle = "SyMenu - Error";
        public static string SyMenu_FileCorruptedError = "The file {0} is corrupted";
        public static string SyMenu_UnauthorizedAccessException = "SyMenu can't write on its configuration files. Maybe your drive is a readonly unit or you are not authorized to modify files. In case of Windows Vista and upper maybe SyMenu needs to elevate its privileges through menu Options - Elevate SyMenu.";
        public static string SyMenu_SyContainer_classNameDescription = "Container";
        public static string SyMenu_SySeparator_classNameDescription = "Separator";
        public static string SyMenu_SySeparator_defaultName = "<Separator>";
        public static string SyMenu_RootItem = "Main container";
        public static string SyMenu_SyFolder_classNameDescription = "Link to Folder";
        public static string SyMenu_SyLink_classNameDescription = "Web Url";
        public static string SyMenu_SyProgramCmd_classNameDescription = "Program";
        public static string SyMenu_SyDocument_classNameDescription = "Document";
        public static string SyMenu_SyRootItem_classNameDescription = "Root Menu";
        public static string SyMenu_SyWinCmd_classNameDescription = "Windows Command";
        public static string SyMenu_NoPrograms = "No program enabled.";
        public static string SyMenu_Shortcut = "Shortcut";
        public static string SyMenu_Description = "Description";
        public static string SyMenu_Path = "Path";
        public static string SyMenu_Url = "Url";
        public static string SyMenu_Command = "Command";
        public static string SyMenu_Hidden = "Hidden";

        /// <summary>
        /// In these button captions, '&amp;' marks the following letter as the keyboard mnemonic
        /// (for example Alt+K for "O&amp;k"). A doubled '&amp;&amp;', as in the Save &amp;&amp;
        /// Exit entries, shows a literal ampersand.
        /// </summary>
        public static string FormGeneric_Ok = "O&k";
        public static string FormGeneric_Exit = "E&xit";
        public static string FormGeneric_Cancel = "&Cancel";
        public static string FormGeneric_Save = "&Save";
        public static string FormGeneric_Yes = "&Yes";
        public static string FormGeneric_No = "&No";

        public static string KeyLoggerHook_enableKLLabel = "Enable Key Logger";
        public static string KeyLoggerHook_disableKLLabel = "Disable Key Logger";

        public static string ExtensionManagerService_enableExtManagerLabel = "Enable Extension Manager";
        public static string ExtensionManagerService_disableExtManagerLabel = "Disable Extension Manager";

        public static string ExtensionManager_Tooltip_Title = "Extension Manager enabled programs";
        public static string ExtensionManager_Tooltip_Activated = "Activated:";
        public static string ExtensionManager_Tooltip_NotActivated = "Not activated:";

        public static string Autoexec_TooltipTitle = "Autoexec enabled programs";

        public static string FormConfiguration_ToolTipText_NotImplemented = "Not implemented";
        public static string FormConfiguration_lblWorkingDir = "Working Directory";
        public static string FormConfiguration_lblHomePath = "HomePath";
        public static string FormConfiguration_lblProgramFiles = "ProgramFiles";
        public static string FormConfiguration_btnDefaultValue = "Default values";
        public static string FormConfiguration_btnDefaultValueTooltip = "Reset to to default values";
        public static string FormConfiguration_lblHomeDrive = "Home drive for folders";
        public static string FormConfiguration_lblUserProfile = "UserProfile";
        public static string FormConfiguration_lblAppData = "AppData";
        public static string FormConfiguration_lblPathIcon = "Icon Path";
        public static string FormConfiguration_btnPathIconTooltip = "Browse for icon";
        public static string FormConfiguration_btnPathTooltip = "Browse for SyItem";
        public static string FormConfiguration_btnVersion = "Reload program version";
        public static string FormConfiguration_btnDescription = "Reload program description";
        public static string FormConfiguration_btnFolderSelector = "Select default folder icon";
        public static string FormConfiguration_lblName = "Name";
        public static string FormConfiguration_chkOutputCmd = "Output Command";
        /// <summary>
        /// Embedded CR/LF pairs like this one are written to the language file as the two-character
        /// sequences \r and \n, so each entry stays on one line. OnTranslate turns them back into
        /// real line breaks when it reads the file.
        /// </summary>
        public static string FormConfiguration_chkOutputCmdTooltip = "Show the result of command in a console window\r\nNot compatible with 'Autoexec on close' check";
        public static string FormConfiguration_chkAutoExecuteOnStart = "Autoexec on start";
        public static string FormConfiguration_chkAutoExecuteOnClose = "Autoexec on close";
        public static string FormConfiguration_chkAutoExecuteOnStartTooltip = "This feature makes current item auto executes on SyMenu startup";
        public static string FormConfiguration_chkAutoExecuteOnCloseTooltip = "This feature makes current item auto executes on SyMenu closing\r\nNot compatible with 'Output Command' check";
        public static string FormConfiguration_chkOneInstanceOnly = "One Instance Only";
        public static string FormConfiguration_chkOneInstanceOnlyTooltip = "If checked this program can execute only in one instance";
        public static string FormConfiguration_chkSearchableFolder = "Searchable";
        public static string FormConfiguration_chkSearchableFolderTooltip = "If checked the file in this folder and subfolders could be searched by the search tool";
        public static string FormConfiguration_lblPath = "Path";
        public static string FormConfiguration_lblWincommand = "Windows command";
        public static string FormConfiguration_chkAdvanced = "Enable advanced params";
        public static string FormConfiguration_chkAdvancedTooltip = "Enable input of advanced params to configure item execution environment";
        public static string FormConfiguration_tabPageAdvancedParams = "Advanced";
        public static string FormConfiguration_tabPageAdditionalParams = "Additional Params";
        public static string FormConfiguration_lblParam = "Program arguments (if necessary surround with double quotes)";
        public static string FormConfiguration_lblDescription = "Description";
        public static string FormConfiguration_lblShortcut = "Shortcut";
        public static string FormConfiguration_lblVersion = "Version";
        public static string FormConfiguration_lnkProgramUrlVisit = "Visit web site";
        public static string FormConfiguration_picInfoShortcutTitle = "Programs Shortcut";
        public static string FormConfiguration_picInfoShortcut = "{0}Set focus on textbox and press your preferred shortcut.{0}Allowed keys modifier are: CTRL, ALT, SHIFT and Windows key.{0}Check if Shortcuts manager is enabled in Advanced - Options menu.";
        public static string FormConfiguration_lblFirstStart = "It's your first time on Symenu.\r\nDrag and drop new items from your system to the left box or \r\nimport programs through menu 'Item Manager' - 'Batch import' to start enjoying.";
        public static string FormConfiguration_lblEntityDescription = "Entity Description";
        public static string FormConfiguration_fileToolStripMenuItem = "&File";
        public static string FormConfiguration_resetToolStripMenuItem = "&Reset";
        public static string FormConfiguration_saveToolStripMenuItem = "&Save";
        public static string FormConfiguration_saveExitToolStripMenuItem = "Save && E&xit";
        public static string FormConfiguration_menuImport = "Batch import";
        public static string FormConfiguration_menuOrphans = "Scan for unlinked";
        public static string FormConfiguration_menuAddSeparatorContext = "Add Separator";
        public static string FormConfiguration_itemManagerToolStripMenuItem = "&Item Manager";
        public static string FormConfiguration_advancedToolStripMenuItem = "&Advanced";
        public static string FormConfiguration_helpToolStripMenuItem = "&Help";
        public static string FormConfiguration_autorunInfoToolStripMenuItem = "Create Autorun.inf";
        public static string FormConfiguration_aboutSyMenuToolStripMenuItem = "About SyMenu";
        public static string FormConfiguration_creditsSyMenuToolStripMenuItem = "Credits";
        public static string FormConfiguration_helpSyMenuToolStripMenuItem = "SyMenu Help";
        public static string FormConfiguration_updateSyMenusToolStripMenuItem = "Check for Update";
        public static string FormConfiguration_optionsToolStripMenuItem = "Options";
        public static string FormConfiguration_visitSyMenusToolStripMenuItem = "Visit SyMenu Web Site";
        public static string FormConfiguration_visitForumToolStripMenuItem = "Visit SyMenu Forum";
        public static string FormConfiguration_visitChangelogToolStripMenuItem = "Visit Changelog Web Page";
        public static string FormConfiguration_chkExtensionManager = "Extension Manager";
        public static string FormConfiguration_chkExtensionManagerTooltip = "Enable/disable SyMenu Extension Manager that allows to replace programs linked to registred extensions";
        public static string FormConfiguration_btnSave = "Save";
        public static string FormConfiguration_btnSaveTooltip = "Save current menu configuration";
        public static string FormConfiguration_btnResetForm = "Reset";
        public static string FormConfiguration_btnResetTooltip = "Reset to the last saved menu configuration";
        public static string FormConfiguration_btnDonateTooltip = "Make a donation to support SyMenu develop";
        public static string FormConfiguration_btnSaveExit = "Save && Exit";
        public static string FormConfiguration_btnSaveExitTooltip = "Save current menu configuration and exit";
        public static string FormConfiguration_btnExecuteItem = "Execute current item";
        public static string FormConfiguration_btnOpenFolderItem = "Open current item container folder";
        public static string FormConfiguration_btnRunAsItem = "Execute current item with different credential";
        public static string FormConfiguration_btnPropertiesItem = "Show current item's properties";
        public static string FormConfiguration_statusLabelDiskSpace_Working = "Working...";
        /// <summary>
        /// Composite format with three arguments. For example, with "C:", 12.345 and 100.0 the
        /// {1:0.0} and {2:0.0} items round to one decimal place, giving "Free space on C:
        /// 12.3/100.0GB". A translation has to keep the same placeholders and format specifiers.
        /// </summary>
        public static string FormConfiguration_statusLabelDiskSpace_DiskSpace = "Free space on {0} {1:0.0}/{2:0.0}GB";
        public static string FormConfiguration_openFileDialog_Icon = "Select file icon or file that contains icon";
        public static string FormConfiguration_openFileDialog_SelectFile = "Select file";
        public static string FormConfiguration_folderBrowserDialog_SelectFolder = "Select folder";
        public static string FormConfiguration_folderBrowserDialog_SelectUserFolder = "Select user profile folder";
        public static string FormConfiguration_folderBrowserDialog_SelectAppDataFolder = "Select app data folder";
        public static string FormConfiguration_folderBrowserDialog_SelectHomePathFolder = "Select home path folder";
        public static string FormConfiguration_folderBrowserDialog_SelectProgramFolder = "Select program files folder";
        public static string FormConfiguration_msg_RemoveItemAndChildren = "Are you sure to remove '{0}' item and all his children?";
        public static string FormConfiguration_msg_Remove = "Remove";
        public static string FormConfiguration_msg_HideItemAndChildren = "Are you sure to hide '{0}' item and all his children?";
        public static string FormConfiguration_msg_Hide = "Hide";
        public static string FormConfiguration_msg_ErrorExt = "Provided extension is not in right form";
        public static string FormConfiguration_msg_ErrorExtAssociation = "Provided extension is already associates with {0} item";
        public static string FormConfiguration_msg_ErrorInvalidUrl = "Invalid url. Accepted urls start with http:// or https:// or ftp:// or www.";
        public static string FormConfiguration_cmbSystemDrive_Drive = "Select Drive";
        public static string FormConfiguration_cmbSystemDrive_RemovableDrive = "Removable Drive";
        public static string FormConfiguration_menuAddProgramContext = "Add Program";
        public static string FormConfiguration_menuAddDocumentContext = "Add Document";
        public static string FormConfiguration_menuAddWinCmdContext = "Add Windows Command";
        public static string FormConfiguration_menuAddFolderContext = "Add Link To Folder";
        public static string FormConfiguration_menuAddUrlContext = "Add Web Url";
        public static string FormConfiguration_menuAddContainerContext = "Add Container";
        public static string FormConfiguration_menuRemoveContext = "Remove item (DEL)";
        public static string FormConfiguration_menuResetContext = "Reset item (DEL)";
        public static string FormConfiguration_menuHideContext = "Hide item (F3)";
        public static string FormConfiguration_menuUnhideContext = "Unhide item (F3)";
        public static string FormConfiguration_menuExpandAll = "Expand all folders (F11)";
        public static string FormConfiguration_menuCompressAll = "Compress all folders (F12)";
        public static string FormConfiguration_menuUpLevel = "Move item up level";
        public static string FormConfiguration_menuOrderAZ = "Sort items from A to Z";
        public static string FormConfiguration_menuOrderZA = "Sort items from Z to A";
        public static string FormConfiguration_msg_UpToDateVersion = "You are using the most recent version";
        public static string FormConfiguration_msg_AutorunInfTitle = "Autorun.inf creation";
        public static string FormConfiguration_msg_AutorunInfTitleError = "Error in Autorun.inf creation";
        public static string FormConfiguration_msg_AutorunInfOnlyInRemovableDrives = "Autorun.inf is available only if SyMenu executed from removable drives.";
        public static string FormConfiguration_msg_AutorunInfAlreadyExists = "Autorun.inf already exists on your removable drive. Would you like to overwrite it with the new one?";
        public static string FormConfiguration_msg_AutorunInfCreationSuccessful = "Autorun.inf has been successfully created.";
        public static string FormConfiguration_gesture = "Gesture";
        public static string FormConfiguration_lblSelectGesture = "Select a gesture for the current program";
        public static string FormConfiguration_picInfoGestures = "Select a gesture from the list below.\r\nYou'll be able to launch '{0}' clicking the configured mouse button and doing the gesture.\r\nThe activation of this feature could disable some normal behaviour of the mouse button.";
        public static string FormConfiguration_Copy = "Copy of ";
        public static string FormConfiguration_CopyTip = "Press CTRL key to create a copy";

        public static string FormLicense = "SyMenu - First configuration";
        public static string FormLicense_btnAccept = "&Accept";
        public static string FormLicense_btnDecline = "&Decline";
        public static string FormLicense_btnNext = "&Next";
        public static string FormLicense_chkAccept = "I a&ccept and agree the licence terms";
        public static string FormLicense_lblImportant = "IMPORTANT: By checking the checkbox below, you accept these license terms and agree to be bound by and to comply with them.";
        public static string FormLicense_lblLangSelection = "Select your preferred language from the list below.";
        public static string FormLicense_chkUpdatedVersion = "Check for a new version at startup";
        public static string FormLicense_lblGenericOptions = "Select your preferred options. It is possible to change these options later, through SyMenu configuration form.";
        public static string FormLicense_chkEnableShortcut = "Enable shortcuts manager\r\nDefault for SyMenu WIN+S, default for search WIN+SHIFT+S";
        public static string FormLicense_chkEnableGestures = "Enable gestures manager\r\nSyMenu default: Right button + move down";

        public static string FormCredential = "SyMenu - Credentials";
        public static string FormCredential_lblUserName = "User Name";
        public static string FormCredential_lblPassword = "Password";
        public static string FormCredential_lblDomain = "Domain";
        public static string FormCredential_lblCredentialTitle = "Alternative credential to execute SyItem";
        public static string FormCredential_msg_RunAsWithoutCredentials = "RunAs needs that an alternative credential set has been specified.";

        public static string FormUpdater = "SyMenu - Update Version";
        public static string FormUpdater_lblNewVersion = "Your SyMenu version is: {0}\r\nNew version is: {1}";
        public static string FormUpdater_lblUpdateAdvise = "SyMenu can automatically install new version on current folder.\r\n\r\nDo you want to start update process now?";
        public static string FormUpdater_error = "Error in update process. Please manual download and install SyMenu.";
        public static string FormUpdater_updaterExeNotFound = "'SyMenu.Updater.exe' not found. The update process can't continue.";
        public static string FormUpdater_versionNotAvailable = "No new version is available.";
        public static string FormUpdater_proxyAuthenticationRequired = "An error has occurred during the on line check for new version. Your proxy server needs authentication. To supply the system with valid credential for current proxy please go to Advanced - Options - Startup - Proxy.";
        public static string FormUpdater_erroInOnlineCheck = "An error has occurred during the on line check for new version.";

        public static string FormOptions = "SyMenu - Options";
        public static string FormOptions_btnCancel = "Cancel";
        public static string FormOptions_btnApply = "Apply";
        public static string FormOptions_btnProxy = "Proxy";
        public static string FormOptions_chkSplashScreen = "Splash screen";
        public static string FormOptions_chkCompactMenu = "Compact contextual menu";
        public static string FormOptions_chkUpdatedVersion = "Check Version *";
        public static string FormOptions_chkOverlayedTaskIcon = "Drive letter overlay on task icon";
        public static string FormOptions_chkOverlayRandomColor = "Randomize overlay color";
        public static string FormOptions_chkEnableShortcut = "Enable shortcuts manager";
        public static string FormOptions_chkBackupConfiguration = "Backup configuration files";
        public static string FormOptions_chkEnableGestures = "Enable gestures manager";
        public static string FormOptions_lblMouseButtonGesture = "Mouse button:";
        public static string FormOptions_rdbMouseButtonMiddle = "Middle";
        public static string FormOptions_rdbMouseButtonRight = "Right";
        public static string FormOptions_grpGestureList = "Select SyMenu gesture";
        public static string FormOptions_grpPopupMenu = "SyMenu shortcut";
        public static string FormOptions_lblShortcutForMenu = "Shortcut for SyMenu";
        public static string FormOptions_lblShortcutForSearch = "Shortcut for search";
        public static string FormOptions_chkExtensionManager = "Extension Manager";
        public static string FormOptions_chkAutoexec = "Autoexec *";
        public static string FormOptions_chkIncludeHostMenu = "Search entries from Windows Start Menu (host pc)";
        public static string FormOptions_chkSearchInsideNames = "Search inside the item names";
        public static string FormOptions_lblHostItemNumber = "Number of items to show";
        public static string FormOptions_chkTooltipOnItem = "Show tooltip on item entries";
        public static string FormOptions_grpTooltipInformation = "Information on tooltip";
        public static string FormOptions_chkLargeItem = "Show large item entries on search menu";
        public static string FormOptions_grpLargeItemInformation = "Large Items";
        public static string FormOptions_chkLargeSyItem = "SyItem";
        public static string FormOptions_chkLargeHostItem = "Windows Start menu";
        public static string FormOptions_chkLargeIndexedFolder = "Indexed folder";
        public static string FormOptions_chkLargeFileSystem = "File system";
        public static string FormOptions_chkRecentSyItems = "Enable recent";
        public static string FormOptions_lblRecentItemNumber = "Number of recent items to show";
        public static string FormOptions_chkTooltipShortcut = "Shortcut";
        public static string FormOptions_chkTooltipDescription = "Description";
        public static string FormOptions_chkTooltipPath = "Path";
        public static string FormOptions_chkTooltipWindowsCommand = "Windows command";
        public static string FormOptions_chkAutorunOnWindowsLogin = "Launch SyMenu at Windows login";
        public static string FormOptions_tabPageMainMenu = "Menu";
        public static string FormOptions_tabPageLanguage = "Language";
        public static string FormOptions_tabPageStartup = "Startup";
        public static string FormOptions_tabPageClosing = "Closing";
        public static string FormOptions_tabPageSystem = "System";
        public static string FormOptions_tabPageHotKeys = "Hot Keys";
        public static string FormOptions_tabPageTheme = "Theme";
        public static string FormOptions_lblAvailableLanguages = "Available languages";
        public static string FormOptions_lblStartupSettings = "Functions to enable at SyMenu startup";
        public static string FormOptions_lblWindowsStartupSettings = "Functions to enable at Windows startup (make SyMenu not portable)";
        public static string FormOptions_lblClosingSettings = "Functions to enable at SyMenu closing";
        public static string FormOptions_lblStartupException = "* Don't run in case SHIFT key is pressed at SyMenu launch";
        public static string FormOptions_lblClosingException = "* Don't run in case SHIFT key is pressed at SyMenu closing";
        public static string FormOptions_lblSystemInformation = "System Information";
        public static string FormOptions_lblComputerName = "Computer Name";
        public static string FormOptions_lblOSName = "OS Name";
        public static string FormOptions_lblUserName = "User Name";
        public static string FormOptions_lblProcessor = "Processor";
        public static string FormOptions_lblSyMenuItems = "SyMenu Items";
        public static string FormOptions_lblDelayAutoexec = "Intervals (sec.)";
        public static string FormOptions_lblSyPrograms = "Programs";
        public static string FormOptions_lblSyWinCommand = "Commands";
        public static string FormOptions_lblSyWebLink = "Web Links";
        public static string FormOptions_lblSyFolderLink = "Folder Links";
        public static string FormOptions_lblSyDocument = "Documents";
        public static string FormOptions_lblSySeparator = "Separators";
        public static string FormOptions_lblMenuPosition = "Menu position:";
        public static string FormOptions_rdbCenterScreenPosition = "Center screen";
        public static string FormOptions_rdbMousePosition = "Mouse location";
        public static string FormOptions_rdbLeftCenterScreenPosition = "Left center screen";
        public static string FormOptions_rdbLeftUpperScreenPosition = "Left upper screen";
        public static string FormOptions_rdbLeftLowerScreenPosition = "Left lower screen";
        public static string FormOptions_btnThemePreset1 = "Gray";
        public static string FormOptions_btnThemePreset2 = "Olive";
        public static string FormOptions_btnThemePreset3 = "Blue";
        public static string FormOptions_btnThemePreset4 = "Black";
        public static string FormOptions_grpPresets = "Default themes";
        public static string FormOptions_lblColorTitle = "Title color";
        public static string FormOptions_lblColorForeground = "Item color";
        public static string FormOptions_lblColorBackgroundImage = "Images back color";
        public static string FormOptions_lblColorGradient1 = "Background color 1";
        public static string FormOptions_lblColorGradient2 = "Background color 2";
        public static string FormOptions_lblColorBorder = "Border color";
        public static string FormOptions_lblColorSeparator = "Separator color";
        public static string FormOptions_lblColorSelectorGradient1 = "Selector color 1";
        public static string FormOptions_lblColorSelectorGradient2 = "Selector color 2";
        public static string FormOptions_lblColorSelectorBorder = "Selector border color";
        public static string FormOptions_grpTransparency = "Transparency";
        public static string FormOptions_lblApplicationIcons = "Customizable application icons";
        public static string FormOptions_applicationIcons = "Customizable icons";
        public static string FormOptions_applicationIconDefault = "Click to change default icon (allow sources: .exe, .dll, .ico files).";
        public static string FormOptions_applicationIconCustom = "Click to reset default icon.";
        public static string FormOptions_btnFullListProgram = "Full list";
        public static string FormOptions_saveItemsReport = "Save the report.";
        public static string FormOptions_msg_LangFileTitleError = "Language file error";
        public static string FormOptions_msg_LangFileDefaultError = "A new version of {0} language file has been released.\r\nPlease go to SyMenu Lang folder '{1}'\r\nand delete language file '{2}'.\r\nSyMenu provides to update language file.";
        public static string FormOptions_msg_LangFileCustomError = "A new version of {0} language file has been released.\r\nPlease download it from SyMenu web site.\r\nIf you want to go to SyMenu web site now, press Yes otherwise Cancel.";
        public static string FormOptions_msg_LangFileNotFound = "'{0}' language file has not been found in SyMenu Lang folder {1}.\r\nPlease download it from SyMenu web site.\r\nIf you want to go to SyMenu web site now, press Yes otherwise Cancel.";

        public static string FormProxy_picInfoPassword = "Your password will be crypted in a weak mode and stored in the SyMenu configuration file. Supply it at your own risk.";
        public static string FormProxy_lblTitle = "Manage your proxy credentials";
        public static string FormProxy_btnDeleteSelected = "Delete selected";
        public static string FormProxy_btnAddNew = "Add new";
        public static string FormProxy_lblName = "Identifier";
        public static string FormProxy_lblUrl = "Proxy url";
        public static string FormProxy_lblUserName = "User name";
        public static string FormProxy_lblPassword = "Password";

        public static string FormCommand_btnRepeat = "Repeat cmd";
        public static string FormCommand_btnExit = "Close";
        public static string FormCommand_lblExecutionState_Wait = "Executing command. Wait please...";
        public static string FormCommand_lblExecutionState_Completed = "Command completed";

        public static string FormTaskBar_compactMode = "[compact]";
        public static string FormTaskBar_notifyIconText = "Right click on icon to access SyMenu";
        public static string FormTaskBar_notifyIcon1Wait = "Wait while SyMenu loads item";
        public static string FormTaskBar_textBoxSearch = "Start Search";
        public static string FormTaskBar_textBoxSearchTooltip = "Press F3 to toggle between SyMenu items search and SyFolder/File system items search";
        public static string FormTaskBar_firstTimeOnSyMenu = "It's your first time on SyMenu. Right click SyMenu icon and select 'Tools - Configuration' to customize your items.";
        public static string FormTaskBar_mainAlert1 = "SyMenu needs .NET Framework 2.0 or higher installed.";
        public static string FormTaskBar_mainAlert2 = "SyMenu is already running.";
        public static string FormTaskBar_mainAlert3 = "SyMenu can't execute from current path.\r\nIf current path is a network location, map it as network drive to work around this limitation.";
        public static string FormTaskBar_mainAlert4 = "SyMenu has just been updated.\r\nIf you want to visit the changelog on SyMenu web site press Ok otherwise Cancel.";
        public static string FormTaskBar_menuStart = "Search items";
        public static string FormTaskBar_syMenuItems = "SyMenu Items";
        public static string FormTaskBar_hostPcItems = "Host Programs";
        public static string FormTaskBar_menuTools = "Tools";
        public static string FormTaskBar_menuConfiguration = "Configuration";
        public static string FormTaskBar_menuRecentFiles = "Recent";
        public static string FormTaskBar_menuUpdate = "Check for Update";
        public static string FormTaskBar_menuReload = "Reload";
        public static string FormTaskBar_menuAutoexecOnStart = "Autoexec on start";
        public static string FormTaskBar_menuCheckRunningApplications = "Check for running applications";
        public static string FormTaskBar_menuElevation = "Elevate SyMenu";
        public static string FormTaskBar_menuChangelog = "Changelog";
        public static string FormTaskBar_menuSyMenuTooltip = "Load configuration form.";
        public static string FormTaskBar_menuElevationTooltip = "Allows SyMenu to elevate its privileges in Windows Vista and upper.";
        public static string FormTaskBar_menuChangelogTooltip = "Visit SyMenu web site to examine a log of changes made with this version.";
        public static string FormTaskBar_menuUpdateTooltip = "Checks if current SyMenu version is updated.";
        public static string FormTaskBar_menuReloadTooltip = "Reload all SyMenu items from configuration file.";
        public static string FormTaskBar_menuExit = "Exit";
        public static string FormTaskBar_msg_NoAutoexecProgramOnStart = "Autoexec on SyMenu opening is enabled but no program is configured to be executed on this step.";
        public static string FormTaskBar_msg_NoAutoexecProgramOnClose = "Autoexec on SyMenu closing is enabled but no program is configured to be executed on this step.";
        public static string FormTaskBar_Action_Run = "Run item";
        public static string FormTaskBar_Action_OpenFolder = "Open folder";
        public static string FormTaskBar_Action_RunAs = "RunAs item";
        public static string FormTaskBar_Action_Properties = "File Properties";
        public static string FormTaskBar_TooltipAction_Run = "Click on any SyItem to execute it (press CTRL key to change mode)";
        public static string FormTaskBar_TooltipAction_OpenFolder = "Click on any SyItem to open its container folder (press CTRL key to change mode)";
        public static string FormTaskBar_TooltipAction_RunAs = "Click on any SyItem to execute with different credential (press CTRL key to change mode)";
        public static string FormTaskBar_TooltipAction_Properties = "Click on any SyItem to see its properties (press CTRL key to change mode)";
        public static string FormTaskBar_recent_NoFile = "No recent file";
        public static string FormTaskBar_searchFileSystem_NoFolder = "No searchable folder found";
        public static string FormTaskBar_searchFileSystemSyFolder_Title = "{0} files found in {1} folders";
        public static string FormTaskBar_searchFileSystemRaw_Title = "{0} files and {1} folders found";

        public static string FormOrphans = "SyMenu - Unlinked Programs";
        public static string FormOrphans_lblTitle = "Programs without linked file";
        public static string FormOrphans_btnExportList = "Export all";
        public static string FormOrphans_btnDeleteSelected = "Delete selected";
        public static string FormOrphans_noOrphansNode = "No unlinked program found";
        public static string FormOrphans_msg_exportFileError = "An error has occurred creating unlinked file list.";
        public static string FormOrphans_msg_exportFile = "Unlinked file list has been created in {0}.";

        public static string FormImport = "SyMenu - Import";
        public static string FormImport_btnRootPathTooltip = "Select the root folder from where SyMenu has to discover programs to import";
        public static string FormImport_folderBrowserDialog_SelectFolder = "Select folder to scan";
        public static string FormImport_chkCheckAll = "Check all";
        public static string FormImport_chkUncheckAll = "Uncheck all";
        public static string FormImport_chkCheckUpToLevel = "Check up to level ->";
        public static string FormImport_btnScanFolders = "&Start scan";
        public static string FormImport_btnImport = "&Import Items";
        public static string FormImport_lblDestinationContainer = "Destination SyMenu container:";
        public static string FormImport_rootFolder = "Root folder";
        public static string FormImport_lblPathToScan = "Path to scan:";
        public static string FormImport_lblIgnorePattern = "Ignore pattern:";
        public static string FormImport_lblBatchImport = "Batch import items in SyMenu";
        public static string FormImport_picInfoBatchImport = "Specify a root folder to scan for every executable file.\r\nWhen scan finish you can select files that you want to be imported in SyMenu.\r\n\r\nIgnore pattern allows to exclude files with certain names.";
        public static string FormImport_msg_noApplication = "Check at least one application to begin import process";

        public static string FormCredits = "SyMenu - Credits";

        public static string LaunchCommandHelper_msg_FileDoesntExists = "The file {0} doesn't exist in this system.\r\n";
        public static string LaunchCommandHelper_msg_FolderDoesntExists = "The folder {0} doesn't exist in this system.\r\n";
        public static string LaunchCommandHelper_msg_OnlyOneInstance = "The program {0} is already running.\r\nSince program is tagged with 'One Instance Only' flag, SyMenu can't allow more than one instance per time.\r\n";
        public static string LaunchCommandHelper_msg_LinkIncorrect = "The Link {0} isn't in a correct format.";
        public static string LaunchCommandHelper_msg_CmdIncorrect = "The Windows command {0} isn't a correct command.";
        public static string LaunchCommandHelper_msg_UserUnknown = "Specified credential are not recognized.";
        public static string LaunchCommandHelper_msg_ErrorInLaunchProgram = "SyMenu - Error in command.";

        public static string WebServicesHelper_msg_ConnectionUnavailable = "Connection to SyMenu web site is not available at the moment";

        public static string PluginHelper_Plugin = "Plugin";
        public static string PluginHelper_Author = "Author";
        public static string PluginHelper_BrokenPlugin = "The plugin '{0}' is broken.";
        public static string PluginHelper_GetMore = "Get more plugins";

        #endregion

        /// <summary>
        /// Parameterless callback type used for TranslateEvent. Handlers get no culture argument
        /// and are expected to read the static fields again after the switch.
        /// </summary>
        public delegate void EventHandlerTranslate();

        /// <summary>
        /// Runs once, before any static member of this class is first used, and after the field
        /// initialisers have already set the English text. The order matters. The snapshot must be
        /// taken before OnTranslate overwrites the fields, and the default file must be written
        /// from the English values before any translation is applied.
        /// </summary>
        static LangHelper()
        {
            // Captures the compiled-in English values under DefaultCulture. OnTranslate and
            // LoadValueInFields use this list as the fallback for labels that a translation lacks
            // or a file cannot supply.
            _LanguageLabelList.Add(LangHelper.LoadAppLanguage(ConfigurationHelper.DefaultCulture));

            // Path of the file for the configured language, named after its culture; for example
            // "it-IT" gives "it-IT.txt" inside the language folder. Both blocks below check this
            // one FileInfo.
            FileInfo langFile = new FileInfo(Path.Combine(ConfigurationHelper.LangFolder, ConfigurationHelper.CurrentLanguage.Culture + ".txt"));

            //Controllo se va cancellato il file di lingua di default perché deve essere aggiornato
            if (ConfigurationHelper.DefaultCulture == ConfigurationHelper.CurrentLanguage.Culture
                && langFile.Exists)
            {
                // Stays false when the file has no version line, so such a file is kept as it is.
                bool deleteFile = false;
                using (StreamReader langStreamReader = langFile.OpenText())
                {
                    // Scans line by line and stops at the first line starting with the version
                    // label. Only that first occurrence decides whether the file is deleted.
                    while (!langStreamReader.EndOfStream)
                    {
                        string readLine = langStreamReader.ReadLine();

                        if (readLine.StartsWith("SyMenu_LanguageFileVersion"))
                        {
                            // Skips two characters past the first '=' to step over "= ". For
                            // example, SyMenu_LanguageFileVersion = "2.05" leaves "2.05" with its
                            // quotes, which the next line removes. This relies on the exact "label
                            // = value" spacing that the generator writes.
                            string langFileVersion = readLine.Substring(readLine.IndexOf("=") + 2);
                            langFileVersion = langFileVersion.Replace("\"", "");

                            // Any difference from the running version, older or newer, marks the
                            // default file as outdated. Deleting it lets the next block rewrite it
                            // with the current English labels.
                            deleteFile = (langFileVersion != SyMenu_LanguageFileVersion);
                            break;
                        }
                    }
                }

                // Deletion happens only after the reader is disposed, because the file is still
                // open inside the using block.
                if (deleteFile)
                {
                    langFile.Delete();
                    // FileInfo caches its state, so without Refresh the Exists check below would
                    // still report the deleted file. The file would then not be regenerated.
                    langFile.Refresh();
                }
            }

            //Check if file en-US.txt exists, otherwise create it
            if (ConfigurationHelper.DefaultCulture == ConfigurationHelper.CurrentLanguage.Culture
                && !langFile.Exists)
            {
                // The field values read here are still the English initialisers, because
                // OnTranslate has not yet run in this constructor.
                FieldInfo[] fis = typeof(LangHelper).GetFields(BindingFlags.Static | BindingFlags.Public);
                using (StreamWriter langStreamWriter = langFile.CreateText())
                {
                    // Every header line starts with a semicolon, and OnTranslate skips such lines
                    // when it parses the file.
                    langStreamWriter.WriteLine(";Language file model");
                    langStreamWriter.WriteLine(";Author: Jane Sample");
                    langStreamWriter.WriteLine();

                    langStreamWriter.WriteLine(";----------------------------------------------------------------------------");
                    langStreamWriter.WriteLine(";To translate this file follow next rules:");
                    langStreamWriter.WriteLine("; 1) replace text inside double quote");
                    langStreamWriter.WriteLine("; 2) '\\r\\n' are carriage return and new line symbol");
                    langStreamWriter.WriteLine("; 3) '&' before a letter allows to reach that entry with a keyborad shortcut");
                    langStreamWriter.WriteLine("; 4) double anpersand simply print a '&' symbol");
                    langStreamWriter.WriteLine("; 5) {0}, {1}, {0:xxxx} are placeholder and must remain as in English version");
                    langStreamWriter.WriteLine();

                    langStreamWriter.WriteLine(";Any row starting with semicolumn is ignored");
                    langStreamWriter.WriteLine(";Every label name has to be followed by these characters: space-equal-space-double quote [example: label = \"translation\"");
                    langStreamWriter.WriteLine();

                    langStreamWriter.WriteLine(";Language : English");
                    langStreamWriter.WriteLine(";----------------------------------------------------------------------------");

                    // Tracks the first five characters of the previous field name. Every public
                    // static field name must therefore be at least five characters long, which the
                    // shown fields all satisfy.
                    string lastLabel = String.Empty;
                    foreach (FieldInfo fi in fis)
                    {
                        // Writes a blank line whenever the five-character prefix changes, grouping
                        // entries roughly by form. For example, going from a SyMenu_ field to a
                        // FormGeneric_ field changes "SyMen" to "FormG" and inserts a separator.
                        // The parser ignores blank lines.
                        if (lastLabel != fi.Name.Substring(0, 5))
                            langStreamWriter.WriteLine();
                        lastLabel = fi.Name.Substring(0, 5);

                        // Produces label = "value" with spaces on both sides of the equals sign,
                        // matching the " = " separator that OnTranslate searches for. Double
                        // quotes inside a value are not escaped, and the parser removes every
                        // quote character, so label text should not depend on containing one.
                        string fieldValue = fi.Name + " = \"" + fi.GetValue(null) + "\"";
                        // CR and LF are replaced separately, so a "\r\n" pair becomes the four
                        // characters \r\n. OnTranslate reverses each replacement in the same
                        // order.
                        fieldValue = fieldValue.Replace("\r", "\\r");
                        fieldValue = fieldValue.Replace("\n", "\\n");

                        langStreamWriter.WriteLine(fieldValue);
                    }

                    langStreamWriter.Close();
                }
            }

            // Applies the configured language. No handler can be subscribed yet, because
            // subscribing would itself have triggered this constructor first, so this call only
            // loads the fields and sets the thread culture.
            OnTranslate(ConfigurationHelper.CurrentLanguage.Culture);

        }

        #region Properties

        /// <summary>
        /// Reports whether the version currently in SyMenu_LanguageFileVersion equals one of the
        /// entries in compatibleLanguageVersion. After a translation is loaded, that field holds
        /// the loaded file's version line, not the assembly version.
        /// </summary>
        public static bool IsLangFileCompatible
        {
            get
            {
                // Forces "." as the decimal separator so the comparison does not depend on the
                // thread culture, which LoadValueInFields may have changed. For example, under a
                // culture that uses a comma, "2.05" would otherwise not parse as 2.05.
                NumberFormatInfo provider = new NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";

                foreach (string currentCompatibleLanguageVersion in compatibleLanguageVersion)
                {
                    if (Convert.ToDouble(SyMenu_LanguageFileVersion, provider) == Convert.ToDouble(currentCompatibleLanguageVersion, provider))
                        return true;
                }

                return false;
            }
        }
        #endregion

        /// <summary>
        /// Private backing delegate. The custom accessors below control what goes into it, and
        /// OnTranslate invokes it directly.
        /// </summary>
        private static event EventHandlerTranslate _TranslateEvent;
        public static event EventHandlerTranslate TranslateEvent
        {
            // Subscribers must be instance methods on Controls. A handler already subscribed that
            // belongs to a control with the same Name is replaced by the new one. Reopening a form
            // therefore does not add a second callback, but two different controls sharing a Name
            // get only one.
            add
            {
                if (null != _TranslateEvent)
                {
                    // Iterates over a copy of the invocation list taken before any removal, so
                    // removing handlers inside the loop does not change the sequence being
                    // enumerated.
                    List<Delegate> DelegateItemsBoundToThisEvent = new List<Delegate>(_TranslateEvent.GetInvocationList());
                    foreach (Delegate eht in DelegateItemsBoundToThisEvent)
                        if ((eht.Target as Control).Name == (value.Target as Control).Name)
                            _TranslateEvent -= (EventHandlerTranslate)eht;
                }

                // Any earlier handler for a control with this Name has been removed at this point.
                _TranslateEvent += value;
            }
            // Removes exactly the given delegate. Unlike add, it does no Name matching.
            remove
            {
                _TranslateEvent -= value;
            }
        }

        /// <summary>
        /// Switches every label field to the given culture and notifies subscribers. Choosing the
        /// label list: an unknown culture falls back to DefaultLanguage with the English list. A
        /// known culture reuses its cached list if one exists. Otherwise its file is parsed and
        /// cached. A known culture whose file is missing keeps the English list but still becomes
        /// CurrentLanguage. Every path that returns yields true.
        /// </summary>
        public static bool OnTranslate(string culture)
        {
            bool result = false;

            AppLanguageLabelList currentAppLanguageLabelList;

            // Looks up the requested culture among the configured languages. A null result means
            // the culture is not offered and triggers the fallback branch.
            AppLanguage currentAppLang = ConfigurationHelper.AvailableLanguages.FindByCulture(culture);
            // Preselects the English list, so if neither a cached list nor a file is found below,
            // the fields are reset to English.
            currentAppLanguageLabelList = _LanguageLabelList.Find(currLabelList => currLabelList.Culture == ConfigurationHelper.DefaultCulture);

            if (null == currentAppLang)
            {
                // The requested culture is unknown, so the default language becomes current and
                // the English list preselected above is used.
                ConfigurationHelper.CurrentLanguage = ConfigurationHelper.DefaultLanguage;
            }
            else
            {
                // CurrentLanguage is set even if the culture's file turns out to be missing, so
                // the setting and the loaded text can then differ.
                ConfigurationHelper.CurrentLanguage = currentAppLang;

                if (_LanguageLabelList.Exists(currLabelList => currLabelList.Culture == currentAppLang.Culture))
                {
                    currentAppLanguageLabelList = _LanguageLabelList.Find(currLabelList => currLabelList.Culture == currentAppLang.Culture);
                }
                else
                {
                    // The file name is derived from the culture in the same way as the static
                    // constructor does, <culture>.txt in the language folder.
                    FileInfo currentAppLangFile = new FileInfo(Path.Combine(ConfigurationHelper.LangFolder, currentAppLang.Culture + ".txt"));
                    if (currentAppLangFile.Exists)
                    {
                        // A new list is created only when the file exists, so a missing file
                        // leaves the English preselection in place and caches nothing.
                        currentAppLanguageLabelList = new AppLanguageLabelList(currentAppLang.Culture);
                        using (StreamReader appLangSR = currentAppLangFile.OpenText())
                        {
                            while (!appLangSR.EndOfStream)
                            {
                                // Each line is parsed inside its own try block, so an exception on
                                // one line skips only that line and reading continues.
                                try
                                {
                                    string appLangLine = appLangSR.ReadLine();

                                    // Skips blank lines and the semicolon comment lines that the
                                    // generator writes as headers.
                                    if (String.IsNullOrEmpty(appLangLine) || appLangLine.StartsWith(";"))
                                    {
                                        continue;
                                    }

                                    // The first occurrence of space-equals-space separates the
                                    // label from its value. Lines without it are ignored.
                                    int index = appLangLine.IndexOf(" = ");
                                    if (index == -1)
                                    {
                                        continue;
                                    }
                                    // For example, FormGeneric_Ok = "O&k" yields label
                                    // FormGeneric_Ok and, after the quotes are stripped, value
                                    // O&k.
                                    string newLabel = appLangLine.Substring(0, index);
                                    // Removes every double quote in the value, not only the
                                    // enclosing pair, so a quote inside the translated text is
                                    // lost as well.
                                    string newValue = appLangLine.Substring(index + 3).Replace("\"", "");
                                    // Turns the escaped \r and \n sequences written by the
                                    // generator back into real control characters, for example
                                    // restoring multi-line tooltips.
                                    newValue = newValue.Replace("\\r", "\r");
                                    newValue = newValue.Replace("\\n", "\n");

                                    // Labels that match no field are stored anyway and simply
                                    // never used by LoadValueInFields.
                                    currentAppLanguageLabelList.AddLabel(newLabel, newValue);

                                }
                                catch { }
                            }
                        }
                        // Caches the parsed list so that switching back to this culture later
                        // skips the file read. The list is added even if every line failed to
                        // parse.
                        _LanguageLabelList.Add(currentAppLanguageLabelList);
                    }
                }
            }

            // Overwrites all label fields and sets the thread culture before the event fires, so
            // handlers read the new text.
            LoadValueInFields(currentAppLanguageLabelList);

            result = true;

            // Handlers run synchronously on the calling thread, one per control Name because of
            // the add accessor. Each is expected to reapply the fields to its own control.
            if (_TranslateEvent != null)
            {
                _TranslateEvent();
            }

            return result;
        }

        /// <summary>
        /// Assigns every public static field from the chosen list, with the English snapshot as
        /// fallback, and then sets the calling thread's culture to match.
        /// </summary>
        private static void LoadValueInFields(AppLanguageLabelList appLanguagLabelList)
        {
            // The English list built by the static constructor. It is always present, because that
            // list is the first one added to the cache.
            AppLanguageLabelList defaultLanguageLabelList = _LanguageLabelList.Find(currLabelList => currLabelList.Culture == ConfigurationHelper.DefaultCulture);
            string culture = appLanguagLabelList.Culture;

            // The same field scan as the generator and the snapshot, so every label that can be
            // written or cached can also be assigned back here.
            FieldInfo[] fis = typeof(LangHelper).GetFields(BindingFlags.Static | BindingFlags.Public);

            // A single try block wraps the whole loop. If an exception occurs, the fields already
            // assigned keep their new values, the remaining fields keep their previous ones, and
            // the method still goes on to set the culture.
            try
            {
                foreach (FieldInfo fi in fis)
                {
                    // Passes the English entry as the second argument of the lookup in the chosen
                    // list, and String.Empty as the second argument of the English lookup. A label
                    // missing from a translation can therefore resolve to the English text. When
                    // the chosen list is itself the English list, the English value is simply
                    // reapplied.
                    string valueToSet = appLanguagLabelList.GetValue(fi.Name, defaultLanguageLabelList.GetValue(fi.Name, String.Empty));
                    // A null target is used because the fields are static. This assignment is what
                    // changes the version field too, since it is one of the scanned fields.
                    fi.SetValue(null, valueToSet);
                }

            }
            catch
            {
                // Only logs to the console. The caller is not told, and OnTranslate still returns
                // true and raises the event.
                Console.WriteLine("errore in translation");
            }

            // Builds the culture from the label list's own culture name. That name can differ from
            // CurrentLanguage when OnTranslate fell back to the English list.
            CultureInfo currentAppCultureInfo = new CultureInfo(culture);
            // Only a specific culture such as "it-IT" is applied as the thread culture. A neutral
            // one such as "it" fails this test and DefaultCulture is used instead. Only
            // CurrentCulture on the calling thread changes, which affects number and date
            // formatting; CurrentUICulture is left alone.
            if ((currentAppCultureInfo.CultureTypes & CultureTypes.NeutralCultures) != CultureTypes.NeutralCultures)
            {
                Thread.CurrentThread.CurrentCulture = currentAppCultureInfo;
            }
            else
                Thread.CurrentThread.CurrentCulture = new CultureInfo(ConfigurationHelper.DefaultCulture);
        }

        /// <summary>
        /// Builds a label list from the fields' current values. It is called only from the static
        /// constructor, before any translation, so the result holds the English initialisers.
        /// </summary>
        private static AppLanguageLabelList LoadAppLanguage(string culture)
        {
            AppLanguageLabelList result = new AppLanguageLabelList(culture);

            FieldInfo[] fis = typeof(LangHelper).GetFields(BindingFlags.Static | BindingFlags.Public);
            foreach (FieldInfo fi in fis)
            {
                // ToString is called on each value, which assumes every public static field is
                // non-null at this point. The initialisers shown guarantee this.
                result.AddLabel(fi.Name, fi.GetValue(null).ToString());
            }

            // The caller stores this list first in _LanguageLabelList, where OnTranslate and
            // LoadValueInFields look it up by DefaultCulture.
            return result;
        }
    }
}
