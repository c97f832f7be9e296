/*
 * Holds every user-visible text as a public static string field, with English as the initial
 * value, and swaps those values for a chosen culture at runtime. On first use, the static
 * constructor copies the English values into a label list cached under the default culture. If the
 * default culture is active, it also rebuilds the template file `<culture>.txt` in the language
 * folder when that file is missing or its version line differs. OnTranslate then picks a label
 * list for the requested culture, either from the cache or by parsing that culture's text file.
 * LoadValueInFields writes the labels back into the fields through reflection and sets the thread
 * culture, and TranslateEvent then lets subscribed controls reread the fields. The cache and the
 * fields themselves are the shared state, and the English entry must be in the cache before any
 * lookup, because every lookup ends in First().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyMenu.Libraries.Entities;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace SyMenu.Libraries.Helpers
{
    /// <summary>
    /// Every public static field of this class is a translatable label, because the reflection
    /// passes below find fields by visibility rather than by a list. A new public static field is
    /// therefore picked up with no other change, and its name is the key translators write in their
    /// files. Renaming a field drops its existing translations, which then stay in English. A field
    /// must hold a non-null string: the English snapshot calls ToString on each value, and the
    /// loader assigns strings back with SetValue.
    /// </summary>
    public static class LangHelper
    {
        /// <summary>
        /// Language file versions that IsLangFileCompatible accepts, written with a dot separator
        /// and compared as numbers rather than as text.
        /// </summary>
        static string[] compatibleLanguageVersion = new string[] { "8.15", "8.16" };
        public static bool IsLangFileCompatible
        {
            get
            {
                // A dedicated format with '.' as the decimal separator keeps parsing independent
                // of Thread.CurrentCulture. LoadValueInFields changes that culture, and under a
                // culture that uses a comma, "8.16" would otherwise not parse as 8.16.
                System.Globalization.NumberFormatInfo nfi = new NumberFormatInfo();
                nfi.NumberDecimalSeparator = ".";
                // Both sides are parsed with the same format, so equal version texts give equal
                // doubles. "8.150" is also accepted as 8.15, because only the numeric value is
                // compared.
                foreach (string currVersion in compatibleLanguageVersion)
                {
                    if (Convert.ToDouble(LangHelper.SyMenu_LanguageFileVersion, nfi) == Convert.ToDouble(currVersion, nfi))
                        return true;
                }
                // Reached only when the file version equals none of the entries in
                // compatibleLanguageVersion.
                return false;
            }
        }

        /// <summary>
        /// Cache of label lists, one entry per culture read so far. The static constructor adds the
        /// English snapshot under the default culture before anything reads the cache, and
        /// OnTranslate appends each parsed file. Nothing is ever removed, so a culture file edited
        /// on disk is not read again for a culture already in the cache.
        /// </summary>
        private static List<AppLanguageLabelList> _LanguageLabelList = new List<AppLanguageLabelList>();

        #region SyMenu General Entities

        /// <summary>
        /// Field initializers run before the static constructor body, so this already holds the
        /// assembly's short version when the constructor compares it with the template file's
        /// version line. It is also a label like the others, so it is written into the template and
        /// is overwritten by the value in a loaded language file.
        /// </summary>
        public static string SyMenu_LanguageFileVersion = ConfigurationHelper.AssemblyVersionShort;
        public static string SyMenu_SpecifyFolder = "Specify a valid folder";
        public static string SyMenu_EmptyFolder = "Empty folder";
        public static string SyMenu_ExtensionManagerCantStart = "Extension manager can't be started due to a restriction caused by the OS or antivirus program.";
        public static string SyMenu_GenericErrorTitle = "SyMenu - Error";
        public static string SyMenu_GenericError = "Error";
        /// <summary>
        /// Text with a {0} placeholder. LoadValueInFields keeps a translation of it only if the
        /// translation still contains the literal "{0}"; otherwise the field keeps its current
        /// value.
        /// </summary>
        public static string SyMenu_FileCorruptedError = "The file {0} is corrupted";
        /// <summary>
        /// The embedded \r\n is written to the template as the four characters
        /// backslash-r-backslash-n, so the entry stays on one line. The parser turns them back into
        /// real line breaks.
        /// </summary>
        public static string SyMenu_UnauthorizedAccessException = "SyMenu can't access one of its configuration files.\r\nMaybe your drive is in readonly state or you are not authorized to access/modify the file or SyMenu needs to be elevated through Options - Elevate SyMenu.";
        public static string SyMenu_UnauthorizedAccessExceptionCheckFile = "Check this file for permissions:";
        public static string SyMenu_SyContainer_classNameDescription = "Container";
        public static string SyMenu_SyLabel_classNameDescription = "Label";
        public static string SyMenu_SyLabel_defaultName = "<Label>";
        public static string SyMenu_SySeparator_classNameDescription = "Separator";
        public static string SyMenu_SySeparator_defaultName = "<Separator>";
        public static string SyMenu_RootItem = "Main container";
        public static string SyMenu_SyFolder_classNameDescription = "Link to Folder";
        public static string SyMenu_SyLink_classNameDescription = "Web URL";
        public static string SyMenu_SyProgramCmd_classNameDescription = "Program";
        public static string SyMenu_SyDocument_classNameDescription = "Document";
        public static string SyMenu_SyRootItem_classNameDescription = "Root Menu";
        public static string SyMenu_SyWinCmd_classNameDescription = "Windows Command";
        public static string SyMenu_NoPrograms = "No program enabled.";
        public static string SyMenu_Shortcut = "Shortcut";
        public static string SyMenu_Description = "Description";
        public static string SyMenu_Information = "Information";
        public static string SyMenu_Path = "Path";
        public static string SyMenu_Url = "URL";
        public static string SyMenu_Command = "Command";
        public static string SyMenu_Hidden = "Hidden";
        public static string SyMenu_Maximized = "Maximized";
        public static string SyMenu_Minimized = "Minimized";
        /// <summary>
        /// Only double quotes are removed when a file is parsed, so the single quotes around {0}
        /// survive the round trip through a language file.
        /// </summary>
        public static string SyMenu_ReadOnlyDeviceUnavailableFeature = "This feature is unavailable because the SyMenu folder '{0}' is read only.";
        public static string SyMenu_License = "License";
        public static string SyMenu_Login = "Login";
        public static string SyMenu_Logout = "Logout";
        public static string SyMenu_User = "SyMenu user";
        public static string SyMenu_SendMail = "Send email";
        public static string SyMenu_SendMailButton = "Click the button to open your email client or webmail";
        public static string SyMenu_SendMailButtonNotWorking = "If the button does nothing, copy the email directly";
        public static string SyMenu_SendMailButtonError = "The email address has been copied in the system clipboard";
        /// <summary>
        /// In WinForms text, '&amp;' marks the next letter as the keyboard access key, so "O&amp;k"
        /// underlines the k. Translations keep this convention, as the template header explains.
        /// </summary>
        public static string FormGeneric_Ok = "O&k";
        public static string FormGeneric_Exit = "E&xit";
        public static string FormGeneric_ExitWithShift = "E&xit Autoexec disabled";
        public static string FormGeneric_Cancel = "&Cancel";
        public static string FormGeneric_Save = "&Save";
        public static string FormGeneric_Yes = "&Yes";
        public static string FormGeneric_No = "&No";
        public static string FormGeneric_Stop = "S&top";
        public static string FormGeneric_Skip = "S&kip";
        public static string FormGeneric_Mandatory = "This field is required";

        #endregion

        #region Services

        public static string KeyLoggerHook_enableKLLabel = "Enable Key Logger";
        public static string KeyLoggerHook_disableKLLabel = "Disable Key Logger";
        public static string ExtensionManagerService_enableExtManagerLabel = "Enable Extension Manager";
        public static string ExtensionManagerService_disableExtManagerLabel = "Disable Extension Manager";
        public static string ExtensionManager_Tooltip_Title = "Extension Manager enabled programs";
        public static string ExtensionManager_Tooltip_Activated = "Activated:";
        public static string ExtensionManager_Tooltip_NotActivated = "Not activated:";

        #endregion

        #region Form Extension Manager
        public static string FormExtensionManager = "SyMenu Extension Manager";
        public static string FormExtensionManager_lblOpenWithTitle = "How do you want to open this file?";
        public static string FormExtensionManager_extensionManagerErrorTitle = "Extension manager error";
        /// <summary>
        /// Placeholder text. A translation that keeps the surrounding words but drops "{0}" is
        /// rejected as a whole, and the field keeps its previous value.
        /// </summary>
        public static string FormExtensionManager_extensionManagerError = "The Extension manager failed to manage the file: {0}";
        #endregion

        #region Form Config

        public static string Autoexec_TooltipTitle = "Autoexec enabled programs";

        public static string FormConfiguration_ToolTipText_NotImplemented = "Not implemented";

        public static string FormConfiguration_lblWorkingDir = "Working Directory";

        public static string FormConfiguration_lblEnvironmentVariables = "Environment Variables";
        /// <summary>
        /// The value contains '=' signs, as in "TEMP=.". The parser looks for the first "= \"" or
        /// "=\"", and those inner '=' signs are followed by other characters, so the split still
        /// falls right after the label name.
        /// </summary>
        public static string FormConfiguration_lblEnvironmentVariablesTooltip = "You can set here the environment variables for this item.\r\nYou can overwrite the system variable (APPDATA, LOCALAPPDATA, ProgramData, ProgramFiles...) or you can create your own custom ones.\r\nThe universal unit identifier and relative paths are all supported.\r\nYou can comment a line prepending a # character.\r\nEvery variable must be placed in a single line.\r\n\r\n#Example of environment variables\r\nTEMP=.\\Temp\r\nAPPDATA=.\\LocalRoaming";

        public static string FormConfiguration_lblPathIcon = "Icon Path";
        public static string FormConfiguration_btnPathIconTooltip = "Browse for icon";
        public static string FormConfiguration_btnPathTooltip = "Browse for SyItem";
        public static string FormConfiguration_btnVersion = "Reload program version";
        public static string FormConfiguration_btnDescription = "Reload description";
        public static string FormConfiguration_btnFolderSelector = "Select default folder icon";
        public static string FormConfiguration_btnFaviconDownload = "Download favicon from the web site";
        public static string FormConfiguration_lblName = "Name";
        public static string FormConfiguration_chkRunAsAdmin = "Run elevated";
        public static string FormConfiguration_chkOutputCmd = "Output Command";
        /// <summary>
        /// Written to the template with its \r\n escaped. The single-quoted option name stays as it
        /// is, because only double quotes are removed on parsing.
        /// </summary>
        public static string FormConfiguration_chkOutputCmdTooltip = "Show the result of command in a console window\r\nNot compatible with 'Autoexec on close' check";
        public static string FormConfiguration_chkCreateDesktopShortcut = "Desktop shortcut";
        public static string FormConfiguration_chkCreateDesktopShortcutTooltip = "Create temporary shortcut for this program on your desktop on SyMenu start.\r\nThe shortcut will be removed on SyMenu closing";
        public static string FormConfiguration_chkAutoExecuteOnStart = "Autoexec on start";
        public static string FormConfiguration_chkAutoExecuteOnClose = "Autoexec on close";
        public static string FormConfiguration_chkOneInstanceOnly = "Single Instance Only";
        public static string FormConfiguration_chkOneInstanceOnlySuppressNotification = "Suppress notification";
        public static string FormConfiguration_chkOneInstanceOnlyTooltip = "Run this program in single instance";
        public static string FormConfiguration_chkSearchableFolder = "Searchable";
        public static string FormConfiguration_chkSearchableFolderTooltip = "Check to allow search tool to search files in folder and subfolders";
        public static string FormConfiguration_chkLinkableFolder = "Show as a link";
        public static string FormConfiguration_chkLinkableFolderTooltip = "If checked the folder is clickable otherwise its content can be explored directly from the context menu";
        public static string FormConfiguration_chkSeparateLauncher = "Separate launcher";
        public static string FormConfiguration_chkSeparateLauncherTooltip = "Check to open this container's sub-items in an independent window";
        public static string FormConfiguration_lblPath = "Path";
        public static string FormConfiguration_lblWincommand = "Command";
        public static string FormConfiguration_chkAdvanced = "Enable advanced parameters";
        public static string FormConfiguration_chkAdvancedTooltip = "Enable input of advanced parameters to configure item execution environment";
        public static string FormConfiguration_tabPageAdvancedParams = "Advanced";
        public static string FormConfiguration_tabPageAdditionalParams = "Additional Params";
        public static string FormConfiguration_lblParam = "Program arguments (if necessary surround with double quotes)";
        public static string FormConfiguration_lblDescription = "Description";
        public static string FormConfiguration_lblShortcut = "Shortcut";
        public static string FormConfiguration_lblRun = "Executions";
        public static string FormConfiguration_lblVersion = "Version";
        public static string FormConfiguration_lblWindowStyle = "Window style";
        public static string FormConfiguration_lnkProgramUrlVisit = "Visit web site";
        public static string FormConfiguration_picInfoShortcutTitle = "Programs Shortcut";
        /// <summary>
        /// "{0}" appears three times here, but the check only searches for one occurrence of each
        /// index. A translation that keeps one "{0}" and drops the other two is still accepted.
        /// </summary>
        public static string FormConfiguration_picInfoShortcut = "Set focus on textbox and press your preferred shortcut.{0}Allowed keys modifier are: CTRL, ALT, SHIFT and Windows key.{0}Check if Shortcuts manager is enabled in Advanced - Options menu.";
        public static string FormConfiguration_picInfoAutoExecuteOnStartTooltip = "Auto execute the current item during SyMenu startup.\r\nYou can limit the auto execution to specific computers using their names in the\r\ntextbox below (use comma, semicolon or space as a separator).";
        public static string FormConfiguration_picInfoAutoExecuteOnCloseTooltip = "Auto execute the current item during SyMenu closing.\r\nYou can limit the auto execution to specific computers using their names in the\r\ntextbox below (use comma, semicolon or space as a separator).";
        public static string FormConfiguration_chkAutoExecuteUAC = "Defines if the item will be executed in normal or elevated mode.\r\nIf SyMenu runs in elevated mode, the item inherits the privilege regardless this setting.";
        /// <summary>
        /// The apostrophe is kept, because the language file format only treats double quotes and
        /// backslash-r or backslash-n specially.
        /// </summary>
        public static string FormConfiguration_lblFirstStart = "It's your first time on Symenu.\r\nClick on 'Get new apps' from Item manager menu, otherwise drag and drop new items from your system to the left box or import programs through menu 'Item Manager' - 'Batch import' to start enjoying.";
        public static string FormConfiguration_lblEntityDescription = "Entity Description";

        public static string FormConfiguration_fileToolStripMenuItem = "&File";
        public static string FormConfiguration_resetToolStripMenuItem = "&Reset";
        public static string FormConfiguration_saveToolStripMenuItem = "&Save";
        /// <summary>
        /// "&amp;&amp;" shows a literal '&amp;' instead of marking an access key, so this text
        /// shows as "Save &amp; Exit".
        /// </summary>
        public static string FormConfiguration_saveExitToolStripMenuItem = "Save && E&xit";
        public static string FormConfiguration_menuImport = "Batch import";
        public static string FormConfiguration_menuOrphans = "Scan for unlinked";
        public static string FormConfiguration_menuAddLabelContext = "Add Label";
        public static string FormConfiguration_menuAddSeparatorContext = "Add Separator";
        public static string FormConfiguration_itemManagerToolStripMenuItem = "&Item Manager";
        public static string FormConfiguration_advancedToolStripMenuItem = "&Advanced";
        public static string FormConfiguration_helpToolStripMenuItem = "&Help";
        public static string FormConfiguration_autorunInfoToolStripMenuItem = "Create Autorun.inf";
        public static string FormConfiguration_aboutSyMenuToolStripMenuItem = "About SyMenu";
        public static string FormConfiguration_creditsSyMenuToolStripMenuItem = "Credits";
        public static string FormConfiguration_helpSyMenuToolStripMenuItem = "SyMenu Help";
        public static string FormConfiguration_donationToolStripMenuItem = "Donate with Paypal";
        public static string FormConfiguration_facebookToolStripMenuItem = "SyMenu on Facebook";
        public static string FormConfiguration_linkedInToolStripMenuItem = "SyMenu on LinkedIn";
        public static string FormConfiguration_updateSyMenusToolStripMenuItem = "Check for Update";
        public static string FormConfiguration_optionsToolStripMenuItem = "Options";
        public static string FormConfiguration_visitSyMenusToolStripMenuItem = "SyMenu Web Site";
        public static string FormConfiguration_visitForumToolStripMenuItem = "SyMenu Forum";
        public static string FormConfiguration_visitChangelogToolStripMenuItem = "Changelog Web Page";
        public static string FormConfiguration_chkExtensionManager = "Extension Manager";
        public static string FormConfiguration_chkExtensionManagerTooltip = "Enable/disable SyMenu Extension Manager allows you to replace a programs registered file extensions";
        public static string FormConfiguration_btnSave = "Save";
        public static string FormConfiguration_btnSaveTooltip = "Save current menu configuration";
        public static string FormConfiguration_btnResetForm = "Reset";
        public static string FormConfiguration_btnResetTooltip = "Reset to the last saved menu configuration";
        public static string FormConfiguration_btnDonateTooltip = "Make a donation to support SyMenu development";
        public static string FormConfiguration_btnSaveExit = "Save && Exit";
        public static string FormConfiguration_btnSaveExitTooltip = "Save current menu configuration and exit";
        public static string FormConfiguration_btnExecuteItem = "Execute current item";
        public static string FormConfiguration_btnExecuteElevatedItem = "Execute current item in elevated mode";
        public static string FormConfiguration_btnOpenFolderItem = "Open current item container folder";
        public static string FormConfiguration_btnRunAsItem = "Execute current item with different credential";
        public static string FormConfiguration_btnPropertiesItem = "Show current item's properties";
        public static string FormConfiguration_statusLabelDiskSpace_Working = "Working...";
        /// <summary>
        /// The placeholder check searches for the exact text "{1}", and this English value only
        /// contains "{1:0.0}". The loop in LoadValueInFields finds "{0}", then finds no "{1}" and
        /// stops at i = 1. Only "{0}" is therefore required in a translation, and the formatted
        /// placeholders are not checked.
        /// </summary>
        public static string FormConfiguration_statusLabelDiskSpace_DiskSpace = "Free space on {0} {1:0.0}/{2:0.0}GB";
        public static string FormConfiguration_statusLabelNetworkDrive = "Network Drive";
        public static string FormConfiguration_openFileDialog_Icon = "Select file icon or file that contains icon";
        public static string FormConfiguration_openFileDialog_SelectFile = "Select file";
        public static string FormConfiguration_folderBrowserDialog_SelectFolder = "Select folder";
        public static string FormConfiguration_folderBrowserDialog_SelectWorkingDir = "Select working dir folder";
        /// <summary>
        /// A translation must keep "{0}". The single quotes and the question mark can change
        /// freely.
        /// </summary>
        public static string FormConfiguration_msg_RemoveItemAndChildren = "Are you sure to remove '{0}' item and all contained items?";
        public static string FormConfiguration_msg_Remove = "Remove";
        public static string FormConfiguration_msg_HideItemAndChildren = "Are you sure to hide '{0}' item and all contained items?";
        public static string FormConfiguration_msg_Hide = "Hide";
        public static string FormConfiguration_msg_ErrorExt = "Provided extension is not in right form";
        public static string FormConfiguration_msg_ErrorInvalidUrl = "Invalid URL. Accepted URLs start with http:// or https:// or ftp:// or www.";
        public static string FormConfiguration_menuAddProgramContext = "Add Program";
        public static string FormConfiguration_menuAddDocumentContext = "Add Document";
        public static string FormConfiguration_menuAddWinCmdContext = "Add Windows Command";
        public static string FormConfiguration_menuAddFolderContext = "Add Link to Folder";
        public static string FormConfiguration_menuAddUrlContext = "Add Web URL";
        public static string FormConfiguration_menuAddContainerContext = "Add Container";
        public static string FormConfiguration_menuRemoveContext = "Remove item (DEL)";
        public static string FormConfiguration_menuResetContext = "Reset item (DEL)";
        public static string FormConfiguration_menuHideContext = "Hide item (F3)";
        public static string FormConfiguration_menuUnhideContext = "Unhide item (F3)";
        public static string FormConfiguration_menuCloneContext = "Clone item";
        public static string FormConfiguration_menuEmphasizeContext = "Emphasize item (F4)";
        public static string FormConfiguration_menuUnemphasizeContext = "Downplay item (F4)";
        public static string FormConfiguration_menuExpandAll = "Expand all folders (F11)";
        public static string FormConfiguration_menuCompressAll = "Compress all folders (F12)";
        public static string FormConfiguration_menuUpLevel = "Move item up level (F8)";
        public static string FormConfiguration_menuOrderAZ = "Sort items from A to Z (F9)";
        public static string FormConfiguration_menuOrderZA = "Sort items from Z to A (F10)";
        public static string FormConfiguration_msg_UpToDateVersion = "You are using the most recent version";
        public static string FormConfiguration_msg_AutorunInfTitle = "Autorun.inf creation";
        public static string FormConfiguration_msg_AutorunInfTitleError = "Error in Autorun.inf creation";
        public static string FormConfiguration_msg_AutorunInfOnlyInRemovableDrives = "Autorun.inf is only available if SyMenu is executed from a removable drive.";
        public static string FormConfiguration_msg_AutorunInfAlreadyExists = "Autorun.inf already exists on your removable drive. Would you like to overwrite it with the new one?";
        public static string FormConfiguration_msg_AutorunInfCreationSuccessful = "Autorun.inf has been successfully created.";
        public static string FormConfiguration_gesture = "Gesture";
        public static string FormConfiguration_lblSelectGesture = "Select a gesture for the current program";
        /// <summary>
        /// Multi-line text with a single "{0}"; the line breaks are escaped in the template and
        /// restored when parsing.
        /// </summary>
        public static string FormConfiguration_picInfoGestures = "Select a gesture from the list below.\r\nYou'll be able to launch '{0}' clicking the configured mouse button and performing the gesture.\r\nThe activation of this feature could disable some normal behaviour of the mouse button.";
        /// <summary>
        /// The trailing space survives a language file round trip, because the parser trims only
        /// the key and never the value. It only stays if the translator keeps it inside the quotes.
        /// </summary>
        public static string FormConfiguration_Copy = "Copy of ";
        public static string FormConfiguration_CopyTip = "Press CTRL key to create a copy";
        public static string FormConfiguration_DisabledFeature = "The feature will have no effect because it is disabled in the general options form";
        #endregion

        #region Form License

        public static string FormLicense = "SyMenu First configuration";

        public static string FormLicense_btnAccept = "&Accept";
        public static string FormLicense_btnDecline = "&Decline";
        public static string FormLicense_btnNext = "&Next";
        public static string FormLicense_chkAccept = "I a&ccept and agree the license terms";
        public static string FormLicense_lblImportant = "IMPORTANT: By checking the checkbox below and clicking Accept, you accept these license terms and agree to be bound by and to comply with them.";
        public static string FormLicense_chkAcceptPrivacy = "I a&ccept this condition";
        public static string FormLicense_lblImportantPrivacy = "IMPORTANT: By checking the checkbox below and clicking Accept, you accept the privacy policies.";
        public static string FormLicense_lblLangSelection = "Select your preferred language from the list below.";
        public static string FormLicense_chkUpdatedVersion = "Check for a new version at startup";
        public static string FormLicense_lblGenericOptions = "Select your preferred options. It is possible to change these options later, through the SyMenu configuration form.";
        public static string FormLicense_chkEnableShortcut = "Enable shortcuts manager\r\nDefault for SyMenu CTRL+F1, default for search SHIFT+CTRL+F1";
        public static string FormLicense_chkEnableStartMenuButton = "Enable Start menu button replacer";
        public static string FormLicense_chkEnableGestures = "Enable gestures manager\r\nSyMenu default: Right button + move down";
        public static string FormLicense_lblFontSize = "Set your preferred font size";

        #endregion

        #region Form Credential

        public static string FormCredential = "SyMenu Credentials";

        public static string FormCredential_lblUserName = "Username";
        public static string FormCredential_lblPassword = "Password";
        public static string FormCredential_lblDomain = "Domain";
        public static string FormCredential_lblCredentialTitle = "Alternative credential to execute SyItem";
        public static string FormCredential_msg_RunAsWithoutCredentials = "RunAs needs that an alternative credential set has been specified.";


        #endregion

        #region Update process

        public static string FormUpdater = "SyMenu Update Version";

        /// <summary>
        /// Both "{0}" and "{1}" must be in a translation. The loop checks "{0}" first, so a
        /// translation missing it is rejected before "{1}" is looked at.
        /// </summary>
        public static string FormUpdater_lblNewVersion = "Your SyMenu version is: {0}\r\nNew version is: {1}";
        public static string FormUpdater_lblUpdateAdvise = "SyMenu can automatically install the new version into the current folder.\r\n\r\nDo you want to start the update process now?";
        public static string FormUpdater_lblUpdateAdviseOnReadOnlyUnit = "SyMenu can't automatically install the new version because it is currently running in read only mode";

        public static string FormUpdater_error = "Error in update process. Please manually download and install SyMenu.";
        public static string FormUpdater_updaterExeNotFound = "'SyMenu.Updater.exe' not found. The update process can't continue.";
        public static string FormUpdater_versionNotAvailable = "No new version is available.";

        public static string FormUpdater_proxyAuthenticationRequired = "An error has occurred during the on line check for new version. Your proxy server needs authentication. To supply the system with valid credential for current proxy please go to Advanced - Options - Startup - Proxy.";
        public static string FormUpdater_erroInOnlineCheck = "An error has occurred during the on line check for new version.";

        #endregion

        #region Form Option 

        public static string FormOptions = "SyMenu Options";

        public static string FormOptions_btnCancel = "Cancel";
        public static string FormOptions_btnApply = "Apply";
        public static string FormOptions_btnProxy = "Proxy";
        public static string FormOptions_btnStartMenuResetPosition = "Reset";
        public static string FormOptions_chkSplashScreen = "Splash screen";
        public static string FormOptions_chkStartMenuButton = "Start menu button";
        public static string FormOptions_chkStartMenuButtonInTaskbar = "Show in taskbar (experimental)";
        public static string FormOptions_chkUpdatedVersion = "Check Version *";
        public static string FormOptions_chkOverlayedTaskIcon = "Drive letter overlay on task icon";
        public static string FormOptions_chkOverlayRandomColor = "Randomize overlay color";
        public static string FormOptions_chkEnableShortcut = "Enable shortcuts manager";
        public static string FormOptions_chkLogSyMenu = "Log SyMenu";
        public static string FormOptions_chkLogSyMenuTooltip = "Activate the logging of SyMenu.\r\nYou'll find a complete report in a SQLite file located in the Log folder.";
        public static string FormOptions_chkLogActivities = "Log activities";
        public static string FormOptions_chkLogActivitiesTooltip = "Activate the logging of your activities on SyMenu.\r\nYou'll find a complete report in a SQLite file located in the Log folder.";
        public static string FormOptions_chkDPIIssues = "Check this for issues on HD monitors (need restarting)";
        public static string FormOptions_chkDPIIssuesTooltip = "If you are experiencing rendering glitches on a zoomed monitor, flag this option and restart SyMenu.\r\nThis way Windows renders SyMenu in a safer way.";
        public static string FormOptions_chkBackupConfiguration = "Backup configuration files";
        public static string FormOptions_chkTooltipTextTaskbarIcon = "Tooltip text on taskbar icon";
        public static string FormOptions_picTooltipTextTaskbarIconTooltip = "You can set a custom message that will appear as a tooltip on the SyMenu taskbar icon.\r\n\r\nAvailable SyMenu variables (will be replaced at runtime):";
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
        public static string FormOptions_chkConfirmOnClose = "Confirm on close";
        public static string FormOptions_chkIncludeHostMenu = "Search entries from Windows Start Menu (host pc)";
        public static string FormOptions_rdbSearchSyItem = "Search for item names only";
        public static string FormOptions_rdbSearchSyItemAndDescription = "Search for item names and descriptions";
        public static string FormOptions_chkSearchInsideNames = "Search inside the item names";
        public static string FormOptions_chkSearchOrderedByExecutionCounter = "Sort found items by execution counter";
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
        public static string FormOptions_chkAutorunOnWindowsLoginUAC = "Defines if SyMenu will be launched in normal or elevated mode.";
        public static string FormOptions_chkShowSystemHiddenFileFolder = "Show system hidden files and folder";
        public static string FormOptions_tabPageGeneral = "General";
        public static string FormOptions_tabPageEvents = "Events";
        public static string FormOptions_tabPageMainMenu = "Menu";
        public static string FormOptions_tabPageSearch = "Search";
        public static string FormOptions_tabPageLanguage = "Language";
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
        public static string FormOptions_lblUserName = "Username";
        public static string FormOptions_lblProcessor = "Processor";
        public static string FormOptions_lblSyMenuItems = "SyMenu Items";
        public static string FormOptions_lblDelayAutoexec = "Intervals (sec.)";
        public static string FormOptions_lblSyPrograms = "Programs";
        public static string FormOptions_lblSyWinCommand = "Commands";
        public static string FormOptions_lblSyWebLink = "Web Links";
        public static string FormOptions_lblSyFolderLink = "Folder Links";
        public static string FormOptions_lblSyDocument = "Documents";
        public static string FormOptions_lblSySeparator = "Separators";
        public static string FormOptions_lblSyLabel = "Labels";
        public static string FormOptions_lblMenuPosition = "Menu position";
        public static string FormOptions_rdbCenterScreenPosition = "Center screen";
        public static string FormOptions_rdbMousePosition = "Mouse location";
        public static string FormOptions_rdbLeftCenterScreenPosition = "Left center screen";
        public static string FormOptions_rdbLeftUpperScreenPosition = "Left upper screen";
        public static string FormOptions_rdbLeftLowerScreenPosition = "Left bottom screen";
        public static string FormOptions_rdbRightCenterScreenPosition = "Right center screen";
        public static string FormOptions_rdbRightUpperScreenPosition = "Right upper screen";
        public static string FormOptions_rdbRightLowerScreenPosition = "Right bottom screen";
        public static string FormOptions_lblMarquee = "Scroll item right";
        public static string FormOptions_rdbMarqueeNever = "Never";
        public static string FormOptions_rdbMarqueeAlways = "Always";
        public static string FormOptions_rdbMarqueeOnFocus = "On focus";
        public static string FormOptions_MarqueeTooltipTitle = "Scroll items";
        public static string FormOptions_MarqueeTooltip = "The Never option totally avoids scrolling.\r\nAlways option forces all longer items to scroll right and stops them when they are focused.\r\nOn focus option forces the longer items to scroll only when they are focused.";
        public static string FormOptions_btnThemePreset1 = "Gray";
        public static string FormOptions_btnThemePreset2 = "Olive";
        public static string FormOptions_btnThemePreset3 = "Blue";
        public static string FormOptions_btnThemePreset4 = "Black";
        public static string FormOptions_btnThemePreset5 = "Orange";
        public static string FormOptions_btnThemePreset6 = "White";
        public static string FormOptions_grpPresets = "Default themes";
        public static string FormOptions_lblColorTitle = "Title color";
        public static string FormOptions_lblColorForeground = "Item color";
        public static string FormOptions_lblColorLabel = "Label color";
        public static string FormOptions_lblColorBackgroundImage = "Images back color";
        public static string FormOptions_lblColorGradient1 = "Background color 1";
        public static string FormOptions_lblColorGradient2 = "Background color 2";
        public static string FormOptions_lblColorBorder = "Border color";
        public static string FormOptions_lblColorSeparator = "Separator color";
        public static string FormOptions_lblColorSelectorGradient1 = "Selector color 1";
        public static string FormOptions_lblColorSelectorGradient2 = "Selector color 2";
        public static string FormOptions_lblColorSelectorBorder = "Selector border color";
        public static string FormOptions_grpTransparency = "Transparency";
        public static string FormOptions_grpFontSize = "Font size";
        public static string FormOptions_grpBorderThick = "Border thickness";
        /// <summary>
        /// The check looks only for "{0}", so the "ss" suffix and the brackets can be translated
        /// freely as long as "{0}" remains.
        /// </summary>
        public static string FormOptions_tooltipDuration = "Tooltip duration ({0}ss)";
        public static string FormOptions_chkShowMenuShadow = "Show shadow";
        public static string FormOptions_chkSkinOnForms = "Themed forms";
        public static string FormOptions_lblApplicationIcons = "Customizable application icons";
        public static string FormOptions_applicationIcons = "Customizable icons";
        public static string FormOptions_applicationIconDefault = "Click to change default icon (allow sources: .exe, .dll, .ico files).";
        public static string FormOptions_applicationIconCustom = "Click to reset default icon.";
        public static string FormOptions_btnFullListProgram = "Full list";
        public static string FormOptions_saveItemsReport = "Save the report.";
        public static string FormOptions_menuStructure = "Menu structure";
        public static string FormOptions_tabPageStructure = "Structure";
        public static string FormOptions_picInfoMenuStructure = "You can choose your preferred menu structure.\r\nThe base structure shows only the essential built in elements while the advanced one shows everything.";
        public static string FormOptions_rdbMenuStructureBase = "Base";
        public static string FormOptions_rdbMenuStructureAdvanced = "Advanced";
        public static string FormOptions_lblResetStructure = "Reset the menu structure";
        public static string FormOptions_lblMenuStructureLibrary = "Available elements";
        public static string FormOptions_msg_LangFileTitleError = "Language file error";
        /// <summary>
        /// Only "{0}" is required in a translation.
        /// </summary>
        public static string FormOptions_msg_LangFileDefaultError = "A new version of {0} language file has been released.";
        /// <summary>
        /// Same single placeholder as the previous message, but with escaped line breaks in the
        /// template.
        /// </summary>
        public static string FormOptions_msg_LangFileCustomError = "A new version of {0} language file has been released.\r\nPlease download it from SyMenu web site.\r\nClick Yes to visit SyMenu web site now, otherwise Cancel.";
        /// <summary>
        /// Needs both "{0}" and "{1}". A translation with only "{1}" fails at i = 0 and keeps the
        /// previous value.
        /// </summary>
        public static string FormOptions_msg_LangFileNotFound = "'{0}' language file has not been found in SyMenu Lang folder {1}.\r\nPlease download it from SyMenu package.\r\nClick Yes to visit SyMenu web site now, otherwise Cancel.";
        public static string FormOptions_msg_LangNotOfficialTitle = "unofficial language";
        /// <summary>
        /// "{0}" appears twice; the check is satisfied by a single "{0}" in the translation.
        /// </summary>
        public static string FormOptions_msg_LangNotOfficial = "The {0} language is partially outdated. If you speak {0} and English and want to become a SyMenu translator, let us know through SyMenu web site. Thanks!";
        #endregion

        #region Form Proxy

        public static string FormProxy = "SyMenu Proxy";

        public static string FormProxy_picInfoPassword = "Your password will be encrypted in a weak mode and stored in the SyMenu configuration file. Supply it at your own risk.";
        public static string FormProxy_lblTitle = "Manage your proxy credentials";
        public static string FormProxy_btnDeleteSelected = "&Delete selected";
        public static string FormProxy_btnAddNew = "&Add new";
        public static string FormProxy_lblName = "Identifier";
        public static string FormProxy_lblUrl = "Proxy URL";
        public static string FormProxy_lblUserName = "Username";
        public static string FormProxy_lblPassword = "Password";

        #endregion

        #region Form Command
        public static string FormCommand_btnRepeat = "Repeat cmd";
        public static string FormCommand_btnExit = "Close";
        public static string FormCommand_lblExecutionState_Wait = "Executing command. Please wait...";
        public static string FormCommand_lblExecutionState_Completed = "Command completed";
        public static string FormCommand_btnExternalCmd = "Execute on CMD";
        #endregion

        #region Form Main

        public static string FormTaskBar_elevatedModeTooltip = "SyMenu is running in elevated mode.";
        public static string FormTaskBar_notifyIconText = "Right click on icon to access SyMenu";
        public static string FormTaskBar_notifyIcon1Wait = "Wait while SyMenu loads item";
        public static string FormTaskBar_textBoxSearch = "Search...";
        public static string FormTaskBar_textBoxSearchTooltip = "Press F3 to change search mode. You can search in SyMenu items, in SyMenu items and descriptions, and in SyFolder/File system items";
        public static string FormTaskBar_firstTimeOnSyMenu = "It's your first time on SyMenu.\r\nClick on the SyMenu icon and select 'Get new apps' to add new programs from the SyMenu cloud, or select 'Configuration' for more options.";
        public static string FormTaskBar_mainAlert1 = "SyMenu needs .NET Framework 2.0 or higher installed.";
        public static string FormTaskBar_mainAlert2 = "SyMenu is already running.";
        public static string FormTaskBar_mainAlert3 = "SyMenu can't execute from current path.\r\nIf current path is a network location, map it as network drive to work around this limitation.";
        public static string FormTaskBar_mainAlert4 = "SyMenu has just been updated.\r\nClick Ok to visit the changelog on SyMenu web site, otherwise Cancel.";
        public static string FormTaskBar_menuStart = "Search items";
        public static string FormTaskBar_syMenuItems = "SyMenu Items";
        public static string FormTaskBar_mycomputerItems = "My Computer";
        public static string FormTaskBar_hostPcItems = "Host Programs";
        public static string FormTaskBar_controlPanelItems = "Control Panel";
        public static string FormTaskBar_hostPcTools = "Windows tools";
        public static string FormTaskBar_menuTools = "Tools";
        public static string FormTaskBar_menuConfiguration = "Configuration";
        public static string FormTaskBar_menuRecentFiles = "Recent";
        public static string FormTaskBar_menuMostExecutedFile = "Most executed";
        public static string FormTaskBar_menuUpdate = "Check for Update";
        public static string FormTaskBar_menuReload = "Reload";
        public static string FormTaskBar_menuAutoexecOnStart = "Autoexec on start";
        public static string FormTaskBar_menuSPS = "Get new apps";
        public static string FormTaskBar_menuSPSUpdateAvailable = "Updates available";
        public static string FormTaskBar_menuSPSTooltip = "Download new apps and manage installed ones";
        public static string FormTaskBar_menuCheckRunningApplications = "Check for running applications";
        public static string FormTaskBar_menuElevation = "Elevate SyMenu";
        public static string FormTaskBar_menuChangelog = "Changelog";
        public static string FormTaskBar_menuSyMenuTooltip = "Load configuration form.";
        public static string FormTaskBar_menuElevationTooltip = "Allows SyMenu to elevate its privileges in Windows Vista and above.";
        public static string FormTaskBar_menuChangelogTooltip = "Visit SyMenu web site to examine a log of changes made with this version.";
        public static string FormTaskBar_menuUpdateTooltip = "Checks if current SyMenu version is updated.";
        public static string FormTaskBar_menuReloadTooltip = "Reload all SyMenu items from configuration file.";
        public static string FormTaskBar_menuActionModifier = "Action modifier";
        public static string FormTaskBar_menuPlaceholder = "User items placeholder";
        public static string FormTaskBar_menuNoUserItemConfigured = "No program configured";
        public static string FormTaskBar_menuNoUserItemConfigureTooltip = "Click 'Get new apps' to add new programs from the SyMenu cloud, or select 'Configuration' for more options.";
        public static string FormTaskBar_menuExit = "Exit";
        public static string FormTaskBar_msg_NoAutoexecProgramOnStart = "SyMenu Autoexec is enabled on opening but no program is configured to be executed on this step.";
        public static string FormTaskBar_msg_NoAutoexecProgramOnClose = "SyMenu Autoexec is enabled on closing but no program is configured to be executed on this step.";
        public static string FormTaskBar_Action_Run = "Run item";
        public static string FormTaskBar_Action_OpenFolder = "Open folder";
        public static string FormTaskBar_Action_RunAs = "RunAs item";
        public static string FormTaskBar_Action_Properties = "File Properties";
        public static string FormTaskBar_Action_ConfigureItem = "Configure item";
        public static string FormTaskBar_Action_WebPage = "Web page";
        public static string FormTaskBar_Action_LocalHelp = "Documentation";
        public static string FormTaskBar_Action_Delete = "Delete item";
        public static string FormTaskBar_Action_DeleteConfirm = "Confirm delete";

        public static string FormTaskBar_TooltipAction_Run = "Click on any SyItem to execute it.\r\nPress CTRL key to change mode.";
        public static string FormTaskBar_TooltipAction_OpenFolder = "Click on any SyItem to open its container folder.\r\nPress the CTRL key to change mode.";
        public static string FormTaskBar_TooltipAction_RunAs = "Click on any SyItem to execute it with different credential.\r\nPress CTRL key to change mode.";
        public static string FormTaskBar_TooltipAction_Properties = "Click on any SyItem to see its properties.\r\nPress CTRL key to change mode.";
        public static string FormTaskBar_TooltipAction_RunElevated = "Click on any SyItem to execute it with elevated privileges.\r\nPress CTRL key to change mode.";
        public static string FormTaskBar_TooltipAction_RunElevatedDisabled = "Elevated mode is disabled as SyMenu itself is already running in elevated mode.\r\nPress CTRL key to change mode.";
        public static string FormTaskBar_TooltipAction_ConfigureItem = "Click on any SyItem to configure it on the configuration form.\r\nPress CTRL key to change mode.";

        public static string FormTaskBar_recent_NoFile = "No recent file";
        public static string FormTaskBar_mostExecutedFile_NoFile = "No executed file";

        public static string FormTaskBar_searchFileSystem_NoFolder = "No searchable folder found";
        /// <summary>
        /// Two placeholders; a translation may put "{1}" before "{0}", because the check only tests
        /// that each one is present, not their order.
        /// </summary>
        public static string FormTaskBar_searchFileSystemSyFolder_Title = "{0} files found in {1} folders";
        public static string FormTaskBar_searchFileSystemRaw_Title = "{0} files and {1} folders found";

        public static string FormTaskBar_Confirm = "Confirm";
        public static string FormTaskBar_ConfirmExit = "Confirm exit from SyMenu?";

        #endregion

        #region Form Orphans

        public static string FormOrphans = "SyMenu Unlinked Programs";

        public static string FormOrphans_lblTitle = "Programs without linked file";
        public static string FormOrphans_btnExportList = "Export all";
        public static string FormOrphans_btnDeleteSelected = "Delete selected";
        public static string FormOrphans_noOrphansNode = "No unlinked program found";
        public static string FormOrphans_msg_exportFileError = "An error has occurred creating unlinked file list.";
        /// <summary>
        /// Single "{0}" placeholder, checked like the others.
        /// </summary>
        public static string FormOrphans_msg_exportFile = "Unlinked file list has been created in {0}.";

        #endregion

        #region Form Import

        public static string FormImport = "SyMenu Import";

        public static string FormImport_btnRootPathTooltip = "Select the root folder to scan to import programs into SyMenu";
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
        public static string FormImport_picInfoBatchImport = "Specify a root folder to scan for every executable file.\r\nWhen the scan finishes you can select which files to import in SyMenu.\r\n\r\nIgnore pattern allows you to exclude files with certain names.";
        public static string FormImport_msg_noApplication = "Check at least one application to begin import process";

        #endregion

        #region Form Credits

        public static string FormCredits = "SyMenu - Credits";

        #endregion

        #region Launch Command

        /// <summary>
        /// Ends with \r\n, which the template writes as escaped text; the parser turns it back into
        /// a real line ending.
        /// </summary>
        public static string LaunchCommandHelper_msg_FileDoesntExists = "The file {0} doesn't exist in this system.\r\n";
        public static string LaunchCommandHelper_msg_FolderDoesntExists = "The folder {0} doesn't exist in this system.\r\n";
        /// <summary>
        /// The single quotes are kept when parsing, and "{0}" is required in a translation.
        /// </summary>
        public static string LaunchCommandHelper_msg_OnlyOneInstance = "The program {0} is already running.\r\nSince program is tagged with 'Single Instance Only' flag, SyMenu can't allow more than one instance.\r\n";
        public static string LaunchCommandHelper_msg_LinkIncorrect = "The Link {0} isn't in a correct format.";
        public static string LaunchCommandHelper_msg_CmdIncorrect = "The Windows command {0} isn't a correct command.";
        public static string LaunchCommandHelper_msg_UserUnknown = "Specified credential not recognized.";
        public static string LaunchCommandHelper_msg_ErrorInLaunchProgram = "SyMenu - Error in command.";

        #endregion

        #region WebServicesHelper
        public static string WebServicesHelper_msg_ConnectionUnavailable = "Connection to SyMenu web site is not available at the moment";
        #endregion

        #region PluginHelper
        public static string PluginHelper_Plugin = "Plugin";
        public static string PluginHelper_Author = "Author";
        public static string PluginHelper_BrokenPlugin = "The plugin '{0}' is broken.";
        /// <summary>
        /// Requires both "{0}" and "{1}". The many escaped line breaks all sit on one line of the
        /// language file.
        /// </summary>
        public static string PluginHelper_BlockedPlugin = "The plugin '{0}' has been disabled because it is blocked.\r\nOpen the file properties in Windows and click the 'Unblock' button or check the SyMenu manual for further clarifications to solve this issue.\r\n\r\nThe file to unblock is:\r\n{1}";
        public static string PluginHelper_GetMore = "Get more plugins";
        #endregion

        #region

        public static string FormSPS = "SyMenu - Manage SPS Apps";
        public static string FormSPS_ReleasedDate = "Released on";
        public static string FormSPS_btnAddProgram = "Add";
        public static string FormSPS_btnUpdateProgram = "Update";
        public static string FormSPS_btnRemoveProgram = "Remove";
        public static string FormSPS_btnMultiProgram = "&Apply all";
        public static string FormSPS_btnFilterSearch = "Search";
        public static string FormSPS_btnToggleFiltersTooltip = "Open/close the search filters";
        public static string FormSPS_chkLicense = "By installing this program I accept the license";
        public static string FormSPS_chkHashtagsFromCategoryTooltip = "During an installation/update the program category will be added in the form of a hashtag";
        public static string FormSPS_lblDependencies = "Dependencies";
        public static string FormSPS_lblLinkGetAppsOnline = "Update app definitions";
        public static string FormSPS_lblLinkEmptyTrashTooltip = "Empty the trash folder for the current program suite.";
        public static string FormSPS_chkAutoTrashTooltip = "If checked, the trash folder is automatically emptied on exit.";
        public static string FormSPS_lblLinkPublisher = "Click to visit the app web site";
        public static string FormSPS_lblLinkReportBroken = "Contact reviewer";
        public static string FormSPS_lblLinkReportBrokenTooltip = "Click to notify the reviewer that a new version of this program is available\r\nor that this program failed to install";
        public static string FormSPS_lblPublisher = "App publisher";
        public static string FormSPS_lblLinkVirusTotalTooltip = "Click to view the VirusTotal.com detailed detection report";
        public static string FormSPS_lblLinkVirusTotal = "VirusTotal report";
        public static string FormSPS_VirusTotalHederTooltip = "VirusTotal.com detection ratio";
        public static string FormSPS_ActionAddProgram = "is about to be added";
        public static string FormSPS_ActionUpdateProgram = "is about to be updated";
        public static string FormSPS_ActionDeleteProgram = "is about to be deleted";
        public static string FormSPS_ActionCancelProgram = "Click to cancel";
        public static string FormSPS_lblStealth = "Stealth";
        public static string FormSPS_lblDownloadUrl = "Download URL";
        public static string FormSPS_lblNotes = "Notes";
        /// <summary>
        /// Single "{0}" placeholder.
        /// </summary>
        public static string FormSPS_lblNewSPS = "The {0} SPS is a new release";
        public static string FormSPS_rdbInstallInRoot = "Select this option to install all the new programs in your menu root";
        public static string FormSPS_rdbInstallInFolder = "Select this option to install all the new programs in folders named as their category";
        public static string FormSPS_rdbInstallInSuite = "Select this option to install all the new programs in a folder named as the program suite";
        public static string FormSPS_rdbInstallInSuiteAndFolder = "Select this option to install all the new programs in a folder named as the program suite and in subfolders named as their category";
        public static string FormSPS_ProgramStatus = "Status";
        public static string FormSPS_ProgramCategory = "Category";
        public static string FormSPS_ProgramPackageSize = "Size";
        public static string FormSPS_ProgramPackageFile = "Package file";
        public static string FormSPS_ProgramStatusAdded = "Added";
        public static string FormSPS_ProgramStatusDiscontinued = "Discontinued";
        public static string FormSPS_ProgramStatusUpdatable = "Update";
        public static string FormSPS_ProgramStatusAvailable = "Available";
        public static string FormSPS_AddProgram = "Add program";
        public static string FormSPS_RemoveProgram = "Remove program";
        public static string FormSPS_AddProgramOnline = "Add from web site";
        public static string FormSPS_AddProgramOffline = "Add from local package";
        public static string FormSPS_UpdateProgramOnline = "Update from web site";
        public static string FormSPS_UpdateProgramOffline = "Update from local package";
        public static string FormSPS_UpdateProgramSkipVersion = "Skip this update";
        public static string FormSPS_ForceUpdateOnline = "Force update from web site";
        public static string FormSPS_GetOfflinePackage = "Get the offline package";
        public static string FormSPS_ErrorOccurredForProgram = "An error has occurred for {0}";
        public static string FormSPS_ErrorOccurred = "An error has occurred";
        public static string FormSPS_MultiProgramTooltip = "Using the checkboxes below you can create your plan\r\nto update, install and delete multiple programs.\r\nUsing the SHIFT key along with the click you can select multiple rows at a time. One click on this header instead select all the rows.";
        public static string FormSPS_UninstallBatchConfirm = "You are removing a list of programs from SyMenu. Are you sure?\r\nPrograms to be removed:";
        public static string FormSPS_UninstallBatchConfirmEnd = "...and many more";
        public static string FormSPS_InstallBatchConfirm = "You are installing a huge list of programs under the root of your menu and this configuration leads to a well known performance issue.\r\nConversely you can activate a special option forcing SyMenu to install every new program inside a container, named according with its category. This way you'll reduce the number of items in the root.\r\nAre you sure you want to continue with the installation process?";
        public static string FormSPS_ErrorCantFindFolderForUpdateProgram = "The program can't be updated because the folder {0} is not available on the system.";
        public static string FormSPS_ErrorCantFindFolderForDeleteProgram = "The program can't be deleted because the folder {0} is not available on the system.";
        public static string FormSPS_NoProgramAvailable = "No program configured.\r\nGet the available program list by pressing the button 'Update app definitions'";
        /// <summary>
        /// The single quotes around "{0}" are kept when parsing.
        /// </summary>
        public static string FormSPS_UninstallConfirm = "Are you sure you want to remove '{0}' from SyMenu?";
        public static string FormSPS_GetAppListNetworkError = "An error has occurred.\r\nThe suite program list can't be downloaded.\r\nAre you online? Are you behind a firewall or a proxy?";
        public static string FormSPS_UnitNotWritable = "Not writable unit";
        public static string FormSPS_FolderNotWritable = "The action can't be completed.\r\nCheck the available disk space and your permissions on the disk or shut down the program you are trying to update/remove if it is running.";
        public static string FormSPS_FolderExists = "Destination folder '{0}' already exists.";
        /// <summary>
        /// The trailing space is kept inside the quotes in the template, and the parser does not
        /// trim values.
        /// </summary>
        public static string FormSPS_TimeoutDownload = "The web site takes too long to download your package. ";
        public static string FormSPS_SPSInstallStart = "Starting...";
        public static string FormSPS_SPSInstallCheckFS = "Checking the file system";
        public static string FormSPS_SPSInstallConnectWebSite = "Connecting with the web site";
        public static string FormSPS_SPSInstallDownloadFromWebSite = "Downloading from the web site";
        public static string FormSPS_SPSInstallUnpack = "Unpacking";
        public static string FormSPS_SPSInstallScripting = "Scripting";
        public static string FormSPS_SPSInstallScriptingError = "Custom script error";
        public static string FormSPS_SPSInstallRebuild = "Rebuilding";
        public static string FormSPS_SPSInstallWait = "Wait";
        public static string FormSPS_SPSInstallCopying = "Copying";
        public static string FormSPS_SPSStartBatch = "Start process...";
        public static string FormSPS_SPSEndBatch = "Process completed";
        public static string FormSPS_SPSDeleteCompleted = "Deletion completed";
        public static string FormSPS_SPSUpdateCompleted = "Updating completed";
        public static string FormSPS_SPSInstallCancelled = "Cancelled by user";
        public static string FormSPS_SPSInstallSkipped = "Skipped by user";
        public static string FormSPS_SPSInstallCompleted = "Installation completed";
        public static string FormSPS_SPSInstallFailedRetry = "Please retry";
        public static string FormSPS_SPSInstallError = "An error has occurred and your SPS program may not work.";
        public static string FormSPS_SPSAllFiles = "All files";
        public static string FormSPS_SPSRightClickToCopy = "Right click to copy";
        public static string FormSPS_SPSRightClickToDeleteSuite = "This is a discontinued suite. Right click to delete it";
        public static string FormSPS_SPSDeleteSuiteConfirm = "You are about to delete the {0} suite. Are you sure?";
        public static string FormSPS_SPSRemoteSuiteTitle = "Add an online custom program suite";
        public static string FormSPS_SPSRemoteSuiteName = "Suite name";
        public static string FormSPS_SPSRemoteSuiteUrl = "Suite URL";
        public static string FormSPS_SPSRemoteSuiteNameError = "The suite name can contain alphanumeric characters only.";
        public static string FormSPS_SPSRemoteSuiteNameDuplication = "A suite with this name already exists.";
        public static string FormSPS_SPSGridLoading = "Loading in progress. Wait...";
        public static string FormSPS_FolderContainsATooLongPath = "The folder contains a too long path";
        public static string FormSPS_DefinitionOutdated = "Application definitions are outdated";
        public static string FormSPS_DefinitionOutdatedClickToUpdate = "Click to update {0} Suite.";
        public static string FormSPSDefinitionsLastCheck = "Last time the programs definitions have been updated";
        public static string FormSPSDefinitionsNoCheck = "The programs definitions have never been downloaded before. Please update them with the special button.";
        public static string FormSPSDefinitionsAutoCheckDisabled = "You disabled the automatic programs definitions check";
        public static string FormSPS_btnExportMonitorResult = "Copy the process results to clipboard";
        public static string FormSPS_btnExportMonitorResultCopied = "The process details have been copied to your clipboard.";
        public static string FormSPS_OpenSPSFile = "Open the SPS definition file";
        public static string FormSPS_ResetSearchFilter = "Reset search";
        public static string FormSPS_SearchHintTitle = "Search patterns";
        public static string FormSPS_SearchManager = "Manage search patterns";
        /// <summary>
        /// In this group, each hint with "{0}" needs that placeholder in its translation. Hints 01
        /// and 02 have no placeholder, so the check loop ends at once and any translation is
        /// accepted.
        /// </summary>
        public static string FormSPS_SearchHint00 = "Search for the items with the '{0}' words contained into any field";
        public static string FormSPS_SearchHint01 = "Search for the items with an available update";
        public static string FormSPS_SearchHint02 = "Search for all the installed items";
        public static string FormSPS_SearchHint03 = "Search for the items with the '{0}' word contained into their category";
        public static string FormSPS_SearchHint04 = "Search for the items published by {0}";
        /// <summary>
        /// The text inside brackets is kept or translated as the translator writes it. Only "{0}"
        /// is required.
        /// </summary>
        public static string FormSPS_SearchHint05 = "Search for the items with the '{0}' word contained into their description or name (:description OR :name)";
        public static string FormSPS_SearchHint06 = "Search only for installed items whose name contains the word '{0}'(:added AND :name)";

        public static string FormSPSSearchTemplate = "Search patterns";
        public static string FormSPSSearchTemplate_lblTemplate = "&Pattern";
        public static string FormSPSSearchTemplate_lblHint = "Hint";
        public static string FormSPSSearchTemplate_Reset = "Are you sure you want to reset all the search patterns to the default ones?";

        /// <summary>
        /// Single "{0}" placeholder inside single quotes; the single quotes are kept through
        /// parsing.
        /// </summary>
        public static string FormSPS_DataGridHideColumn = "Hide the '{0}' column";
        public static string FormSPS_DataGridHideColumnReset = "Reset columns visibility";
        public static string FormSPS_DataGridHideColumnResetTooltip = "Hidden columns:";
        public static string FormSPS_DataGridHideColumnNotPossible = "Can't hide this column";

        #endregion Form SPS

        #region Form Login

        public static string FormLogin_EmptyField = "Can't be empty";
        public static string FormLogin_Title = "SyMenu login";
        public static string FormLogin_Subtitle = "Sign in\r\nto continue to the app suites";
        public static string FormLogin_Captcha = "Captcha";
        public static string FormLogin_CaptchaRefresh = "Refresh the captcha image";
        public static string FormLogin_CaptchaNotReceived = "Captcha not received. Are you online?";
        public static string FormLogin_ForgotPsw = "Forgot password";
        public static string FormLogin_CreateAccount = "Create account";

        public static string FormLogin_ErrorGeneric = "Login error";
        public static string FormLogin_ErrorUserNamePsw = "Your username or password is incorrect";
        public static string FormLogin_ErrorCaptcha = "The captcha is incorrect";
        public static string FormLogin_ErrorUserDisabled = "This user is either not still activated or disabled";
        public static string FormLogin_ErrorMaximumAttempts = "Sorry. You reached the maximum attemps";
        public static string FormLogin_ErrorSyMenuOutdated = "SyMenu needs to be updated before continuing";

        #endregion

        #region Event Handling

        /// <summary>
        /// Handlers take no arguments. They reread the label fields, which already hold the new
        /// text when the event fires.
        /// </summary>
        public delegate void EventHandlerTranslate();

        /// <summary>
        /// Backing multicast delegate behind the custom add and remove accessors below. OnTranslate
        /// invokes it directly.
        /// </summary>
        private static EventHandlerTranslate _TranslateEvent;
        /// <summary>
        /// Handlers are deduplicated by the Name of the Control that owns them. A form opened again
        /// replaces the handler of its earlier instance, which is not invoked any more. Handlers
        /// must therefore be instance methods on a Control, and two different controls sharing a
        /// Name cannot both subscribe.
        /// </summary>
        public static event EventHandlerTranslate TranslateEvent
        {
            // Example: a form whose Name is "FormOptions" subscribes. Later a new instance with
            // the same Name subscribes, and the first instance's handler is removed before the new
            // one is added, so only one handler per Name remains.
            add
            {
                // GetInvocationList returns a separate array, so removing handlers from the
                // delegate while looping over that array does not disturb the loop. The name check
                // only runs when at least one handler already exists.
                if (_TranslateEvent != null)
                    foreach (Delegate eht in _TranslateEvent.GetInvocationList())
                        if ((eht.Target as Control).Name == (value.Target as Control).Name)
                            _TranslateEvent -= (EventHandlerTranslate)eht;

                // The new handler is added at the end of the invocation list, so it runs after the
                // handlers that were kept.
                _TranslateEvent += value;
            }
            // Plain removal. A handler that a same-named newcomer already replaced is no longer in
            // the list, so removing it again has no effect.
            remove { _TranslateEvent -= value; }
        }

        /// <summary>
        /// Makes the given culture the current language and pushes its labels into the fields, then
        /// notifies subscribers. The label list comes from the cache, or from `&lt;culture&gt;.txt`
        /// in the language folder, or stays the English snapshot when neither is available. The
        /// method returns true on every path.
        /// </summary>
        public static bool OnTranslate(string culture)
        {
            // A null result means the culture is not among the available languages, which is
            // handled below by switching back to the default language.
            AppLanguage currentAppLang = ConfigurationHelper.AvailableLanguages.FindByCulture(culture);
            // Starts from the English snapshot so every fallback path below has a list to load.
            // First() throws InvalidOperationException if no default-culture entry exists, which
            // the static constructor prevents by adding it first.
            AppLanguageLabelList appLanguagLabelList = (from currLabelList in _LanguageLabelList where currLabelList.Culture == ConfigurationHelper.DefaultCulture select currLabelList).First();

            if (currentAppLang == null)
            {
                // An unknown culture switches the current language to the default one, and the
                // English snapshot chosen above is loaded into the fields.
                ConfigurationHelper.CurrentLanguage = ConfigurationHelper.DefaultLanguage;
            }
            else
            {
                // The current language is set before the file is looked for, so it names the
                // requested language even if its file turns out to be missing and English labels
                // are loaded.
                ConfigurationHelper.CurrentLanguage = currentAppLang;

                // A cached list is reused, so a culture's file is parsed at most once per process,
                // as long as it existed when first requested.
                if ((from currLabelList in _LanguageLabelList where currLabelList.Culture == currentAppLang.Culture select currLabelList).Count() > 0)
                {
                    appLanguagLabelList = (from currLabelList in _LanguageLabelList where currLabelList.Culture == currentAppLang.Culture select currLabelList).First();
                }
                else
                {
                    // The file name is the culture name plus ".txt", for example "it-IT.txt" for
                    // the culture "it-IT".
                    FileInfo langFile = new FileInfo(Path.Combine(ConfigurationHelper.LangFolder, currentAppLang.Culture + ".txt"));

                    // When the file is missing, nothing is cached and the English snapshot is
                    // used, so a later call for the same culture looks for the file again.
                    if (langFile.Exists)
                    {
                        appLanguagLabelList = new AppLanguageLabelList(currentAppLang.Culture);
                        // FileInfo.OpenText reads the file as UTF-8, so translations in other
                        // encodings may show the wrong characters.
                        using (StreamReader sr = langFile.OpenText())
                        {
                            while (!sr.EndOfStream)
                            {
                                // The try block covers one line at a time: a line that throws
                                // while being parsed is skipped, and reading continues with the
                                // next line.
                                try
                                {
                                    string line = sr.ReadLine();
                                    // Empty lines and lines that start with ';' are comments. A
                                    // ';' after some leading spaces is not treated as a comment
                                    // here.
                                    if ((string.IsNullOrEmpty(line)) || (line.StartsWith(";")))
                                        continue;

                                    // Example: for the line `X = "Hi"`, index points at the '='.
                                    // If a line has no "= \"" and no "=\"", it is skipped as not
                                    // being a label.
                                    int index = line.IndexOf("= \"");
                                    if (index == -1)
                                    {
                                        // Accepts the form without a space after '=', such as `X
                                        // ="Hi"` or `X="Hi"`, so hand-edited files need not follow
                                        // the template spacing exactly.
                                        index = line.IndexOf("=\"");
                                        if (index == -1)
                                            continue;
                                    }

                                    // Everything before the match is the key, with spaces on both
                                    // sides removed, so `X ="Hi"` gives the key "X" rather than "X
                                    // ".
                                    string key = line.Substring(0, index).Trim();
                                    // For `X = "Hi"`, index + 2 skips "= " and leaves `"Hi"`; for
                                    // `X ="Hi"` it skips '=' and the quote and leaves `Hi"`.
                                    // Removing every double quote gives "Hi" in both cases. A
                                    // label can therefore never contain a double quote, and any
                                    // text after the closing quote stays in the value.
                                    string value = line.Substring(index + 2).Replace("\"", "");
                                    // Reverses the escaping the template writer applies, turning
                                    // backslash-r and backslash-n text into real control
                                    // characters. Any such two-character pair in a translation is
                                    // converted, whether or not a line break was meant.
                                    value = value.Replace("\\r", "\r");
                                    value = value.Replace("\\n", "\n");

                                    // Keys are stored as written in the file; whether a key
                                    // matches a field is decided later in LoadValueInFields, which
                                    // looks labels up by field name.
                                    appLanguagLabelList.AddLabel(key, value);
                                }
                                catch { }
                            }
                        }

                        // The list is cached even if no line in the file produced a label, so an
                        // empty or malformed file is not read again later in the process.
                        _LanguageLabelList.Add(appLanguagLabelList);
                    }
                }
            }

            // Runs on every path, including the fallbacks, so the fields always match the list
            // chosen above before subscribers are notified.
            LoadValueInFields(appLanguagLabelList);

            bool ret = true;
            if (_TranslateEvent != null)
            {
                // Handlers run one after another on the calling thread, in subscription order. An
                // exception in one stops the remaining handlers and propagates out of OnTranslate.
                _TranslateEvent();
            }

            return ret;
        }

        /// <summary>
        /// Copies labels from the given list into the fields, falling back to English text and
        /// checking placeholders, then sets the calling thread's culture. A field whose translation
        /// is rejected keeps whatever value it held before this call. That can be the previously
        /// loaded language rather than English.
        /// </summary>
        private static void LoadValueInFields(AppLanguageLabelList appLanguagLabelList)
        {
            // The English snapshot gives both the fallback text and the reference placeholders for
            // every field.
            AppLanguageLabelList appLanguagLabelListEnUS = (from currLabelList in _LanguageLabelList where currLabelList.Culture == ConfigurationHelper.DefaultCulture select currLabelList).First();
            // Read before the loop so the culture switch at the end uses the list's culture even
            // if the field loop throws.
            string culture = appLanguagLabelList.Culture;
            // Only public static fields are read, which leaves out the private cache, the version
            // array and the event backing field.
            FieldInfo[] fields = typeof(LangHelper).GetFields(BindingFlags.Public | BindingFlags.Static);
            // A single try block surrounds the whole loop: an exception on one field ends the
            // loop, fields after it keep their previous values, and only a console message is
            // written.
            try
            {
                foreach (FieldInfo field in fields)
                {
                    // Asks the chosen list for the field's label, passing the English label as the
                    // second argument. If the English snapshot also has no label for this name, an
                    // empty string is passed instead.
                    string fieldValue = appLanguagLabelList.GetValue(field.Name, appLanguagLabelListEnUS.GetValue(field.Name, string.Empty));
                    // The English snapshot was built from these same fields, so it has an entry
                    // for every field name.
                    string baseFieldValue = appLanguagLabelListEnUS.LabelList[field.Name];
                    // Index of the placeholder being checked. It starts at "{0}" and goes up while
                    // the English text still contains the next one.
                    int i = 0;
                    bool allValueOk = true;
                    // Example: English "Your SyMenu version is: {0}\r\nNew version is: {1}"
                    // contains "{0}" and "{1}" but not "{2}". A translation passes if it contains
                    // both and fails as soon as one is missing. Placeholders with a format suffix,
                    // such as "{1:0.0}", are never checked.
                    while(baseFieldValue.IndexOf("{" + i.ToString() + "}") > -1)
                    {
                        // Presence is enough: each index only has to appear somewhere in the
                        // translation, once, in any order.
                        if(fieldValue.IndexOf("{" + i.ToString() + "}") == -1)
                        {
                            allValueOk = false;
                            break;
                        }
                        i++;
                    }

                    // A rejected translation leaves the field untouched instead of writing English
                    // into it.
                    if (allValueOk)
                        field.SetValue(null, fieldValue);
                }
            }
            catch 
            { 
                // The failure is only written to the console. Execution continues to the culture
                // switch below, and no error reaches OnTranslate.
                Console.WriteLine("Error in translation"); 
            }

            // Building the CultureInfo throws if the name is not a culture .NET recognises. That
            // happens outside the try block above, so the exception reaches OnTranslate.
            CultureInfo culturaInfo = new CultureInfo(culture);
            // Example: "it-IT" is a specific culture and becomes the thread culture directly,
            // while a neutral name such as "it" is replaced by the default culture. Only
            // CurrentCulture on the calling thread changes; CurrentUICulture and other threads do
            // not.
            if ((culturaInfo.CultureTypes & CultureTypes.NeutralCultures) != CultureTypes.NeutralCultures)
                Thread.CurrentThread.CurrentCulture = culturaInfo;
            else
                Thread.CurrentThread.CurrentCulture = new CultureInfo(ConfigurationHelper.DefaultCulture);
        }

        /// <summary>
        /// Builds a label list from the fields' current values. It is called only from the static
        /// constructor before any translation is loaded, so it records the English initial values
        /// under the given culture.
        /// </summary>
        private static AppLanguageLabelList LoadAppLanguage(string culture)
        {
            AppLanguageLabelList retVal = new AppLanguageLabelList(culture);

            FieldInfo[] fields = typeof(LangHelper).GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (FieldInfo field in fields)
            {
                // Throws a NullReferenceException if a public static field is null, and that would
                // fail the static constructor itself.
                retVal.AddLabel(field.Name, field.GetValue(null).ToString());
            }

            return retVal;
        }

        #endregion

        #region Different Language initialization

        /// <summary>
        /// Runs once, on first access to any member of the class. The first read of any label
        /// therefore triggers the English snapshot, possible template file I/O and the first
        /// translation, in that order.
        /// </summary>
        static LangHelper()
        {
            // The snapshot must be taken before OnTranslate at the end overwrites the fields,
            // because switching back to English later reads from this list and not from the
            // fields.
            _LanguageLabelList.Add(LoadAppLanguage(ConfigurationHelper.DefaultCulture));

            // The path uses the current culture. Both template steps below apply only when that
            // culture is also the default one, so translated files of other cultures are never
            // deleted or rewritten here.
            FileInfo fileLang = new FileInfo(Path.Combine(ConfigurationHelper.LangFolder, ConfigurationHelper.CurrentLanguage.Culture + ".txt"));
            // An existing English file is treated as generated output: it is checked for a version
            // line whose value differs from the running version.
            if ((ConfigurationHelper.DefaultCulture == ConfigurationHelper.CurrentLanguage.Culture) && (fileLang.Exists))
            {
                // Stays false when the file has no version line, so such a file is kept as it is.
                bool recreateFile = false;

                using (StreamReader sr = fileLang.OpenText())
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        // Stops at the first line starting with the version key. Comment lines
                        // start with ';' and cannot match.
                        if (line.StartsWith("SyMenu_LanguageFileVersion"))
                        {
                            // Example: for `SyMenu_LanguageFileVersion = "8.16"`, the text after
                            // "= " is `"8.16"`, and removing the quotes gives "8.16". It is
                            // compared as text with the field, which still holds the assembly
                            // version here. Any difference, even "8.160" against "8.16", marks the
                            // file to be rebuilt. The "+ 2" assumes one space after '='.
                            recreateFile = (line.Substring(line.IndexOf("=") + 2).Replace("\"", "") != SyMenu_LanguageFileVersion);
                            break;
                        }
                    }
                }

                if (recreateFile)
                {
                    // The reader above was disposed when its using block ended, so the file is no
                    // longer open when it is deleted.
                    fileLang.Delete();
                    // FileInfo caches the file's state, so without Refresh, Exists would still be
                    // true and the check below would skip writing the new file.
                    fileLang.Refresh();
                }
            }
            // A new template is written only when the default culture is current, no file exists
            // (it was never created, or it was just deleted), and the SyMenu folder is writable.
            // On a read-only unit, a deleted file is not replaced.
            if ((ConfigurationHelper.DefaultCulture == ConfigurationHelper.CurrentLanguage.Culture) && (!fileLang.Exists && !ConfigurationHelper.IsReadOnlyUnit))
            {
                FieldInfo[] fields = typeof(LangHelper).GetFields(BindingFlags.Public | BindingFlags.Static);

                // CreateText writes UTF-8, which matches the encoding OpenText uses when
                // OnTranslate parses the file.
                using (StreamWriter sw = fileLang.CreateText())
                {
                    // Every header line starts with ';' so the parser skips it. The header states
                    // the rules the parser relies on.
                    sw.WriteLine(";Language file model");
                    sw.WriteLine(";Author: Alex Sample");
                    sw.WriteLine();
                    sw.WriteLine(";----------------------------------------------------------------------------");
                    sw.WriteLine(";To translate this file follow next rules:");
                    sw.WriteLine("; 1) replace text inside double quote");
                    sw.WriteLine("; 2) '\\r\\n' are carriage return and new line symbol");
                    sw.WriteLine("; 3) '&' before a letter allows to reach that entry with a keyborad shortcut");
                    sw.WriteLine("; 4) double anpersand simply print a '&' symbol");
                    // This rule matches the check in LoadValueInFields, except that the "{0:xxxx}"
                    // form is not verified there, so a translator can drop it without the
                    // translation being rejected.
                    sw.WriteLine("; 5) {0}, {1}, {0:xxxx} are placeholder and must remain as in English version");
                    sw.WriteLine();
                    sw.WriteLine(";Any row starting with semicolumn is ignored");
                    sw.WriteLine(";Inline comments are not allowed.");
                    // The writer below follows this exact form, but the parser also accepts "=\""
                    // with no space after '='.
                    sw.WriteLine(";Every label name has to be followed by these characters: space-equal-space-double quote [example: label = \"translation\"");
                    sw.WriteLine();
                    sw.WriteLine(";Language : English");
                    sw.WriteLine(";----------------------------------------------------------------------------");

                    // Each label becomes one line `Name = "value"`, in the order reflection
                    // returns the fields.
                    foreach (FieldInfo field in fields)
                    {
                        // A null value would be written as an empty label instead of throwing,
                        // although the snapshot at the start of the constructor would already have
                        // failed on it.
                        string ln = field.Name + " = \"" + field.GetValue(null)?.ToString() + "\"";
                        // The escaping runs over the whole assembled line, but only values contain
                        // line breaks. Each label then fits on one file line, which the
                        // line-by-line parser needs.
                        ln = ln.Replace("\r", "\\r");
                        ln = ln.Replace("\n", "\\n");
                        sw.WriteLine(ln);
                    }

                    sw.Close();
                }
            }

            // Loads the current language into the fields and raises TranslateEvent. Because this
            // runs inside the static constructor, the event has no subscribers at this point.
            OnTranslate(ConfigurationHelper.CurrentLanguage.Culture);
        }

        #endregion
    }
}
