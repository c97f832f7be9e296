/*
 * Pairs each supported language with a display label and a culture name, and declares enums shared
 * by the library. Each ...Lang constant is a readable label, usually the English name, a dash and
 * the native name. The matching ...Culture constant is a language-region code such as it-IT. Many
 * enums below give several names to one value, so comparisons and switch statements see only the
 * number. When names share a value, Enum.ToString may return any one of them.
 */
using System;

namespace SyMenu.Libraries.Entities
{
    public static class AppLanguageConstant
    {

        public const string EnglishLang = @"English";
        public const string EnglishCulture = "en-US";

        public const string ItalianLang = @"Italian - Italiano";
        public const string ItalianCulture = "it-IT";

        public const string ChineseTraditionalLang = @"Chinese Traditional - 正體中文 (台灣)";
        public const string ChineseTraditionalCulture = "zh-TW";

        public const string SpanishLang = @"Spanish - Español";
        public const string SpanishCulture = "es-ES";

        /// <summary>
        /// The two Portuguese entries differ only by region, pt-BR versus pt-PT, and their labels
        /// differ only by the bracketed country.
        /// </summary>
        public const string PortugueseBrazilLang = @"Portuguese - Português (Brazil)";
        public const string PortugueseBrazilCulture = "pt-BR";

        public const string PortugueseLang = @"Portuguese - Português (Portugal)";
        public const string PortugueseCulture = "pt-PT";

        public const string FrenchLang = @"French - Français";
        public const string FrenchCulture = "fr-FR";

        public const string PolishLang = @"Polish - Polski";
        public const string PolishCulture = "pl-PL";

        public const string TurkishLang = @"Turkish - Türkçe";
        public const string TurkishCulture = "tr-TR";

        public const string HungarianLang = @"Hungarian - Magyar";
        public const string HungarianCulture = "hu-HU";

        public const string GermanLang = @"German - Deutsch";
        public const string GermanCulture = "de-DE";

        public const string GreekLang = @"Greek - Ελληνικά";
        public const string GreekCulture = "el-GR";

        public const string CzechLang = @"Czech - Čeština";
        public const string CzechCulture = "cs-CZ";

        public const string JapaneseLang = @"Japanese - 日本語";
        public const string JapaneseCulture = "ja-JP";
    }

    #region enums
    /// <summary>
    /// Flag bits start at 1, so Undefined is a set bit and the value 0 has no name. For example,
    /// FileSystem|SyItem gives 10. Each Large... name is an alias for one single bit.
    /// </summary>
    [Flags]
    public enum EnumLargeItem
    {
        Undefined = 1,
        FileSystem = 2,
        HostItem = 4,
        SyItem = 8,
        IndexedFolder = 16,
        LargeSyItem = SyItem,
        LargeHostItem = HostItem,
        LargeIndexedFolderItem = IndexedFolder,
        LargeFileSystemItem = FileSystem
    }
    /// <summary>
    /// Values begin at 10, so default(EnumAppIcon), which is 0, matches no member. OpenFolderMenu
    /// and SyContainerFolder both equal FolderOpenedYellow (10).
    /// </summary>
    public enum EnumAppIcon
    {
        FolderOpenedYellow = 10,
        FolderOpenedBlack = 11,
        FolderOpenedBlue = 12,
        FolderOpenedGray = 13,
        FolderOpenedGreen = 14,
        FolderOpenedRed = 15,
        FolderOpenedPurple = 16,
        FolderOpenedWhite = 17,
        FolderOpenImport = 18,
        OpenFolderMenu = FolderOpenedYellow,
        OpenFolderMenuBlack = FolderOpenedBlack,
        OpenFolderMenuBlue = FolderOpenedBlue,
        OpenFolderMenuGray = FolderOpenedGray,
        OpenFolderMenuGreen = FolderOpenedGreen,
        OpenFolderMenuRed = FolderOpenedRed,
        OpenFolderMenuPurple = FolderOpenedPurple,
        OpenFolderMenuWhite = FolderOpenedWhite,
        SyContainerFolder = FolderOpenedYellow,
    }
    /// <summary>
    /// The bits 1, 2 and 4 can be combined; ReadOnly|ReadOnlyFlagFile is 6, and HasFlag(ReadOnly)
    /// on that value returns true.
    /// </summary>
    [Flags]
    public enum EnumReadOnly
    {
        WriteEnabled = 1,
        ReadOnly = 2,
        ReadOnlyFlagFile = 4,
    }
    public enum EnumMouseButton
    {
        Middle,
        Right
    }
    public enum EnumMenuStructure
    {
        Base,
        Advanced,
        Custom
    }
    public enum EnumLogErrorLevel
    {
        INFO,
        SUCCESS,
        WARNING,
        FAILURE,
        UNDEFINED
    }
    /// <summary>
    /// Mouse is another name for CursorPosition, whose value 0 is also the enum's default.
    /// </summary>
    public enum EnumMenuPosition
    {
        CursorPosition,
        CenterScreen,
        LeftCenterScreen,
        LeftUpperScreen,
        LeftLowerScreen,
        RightCenterScreen,
        RightUpperScreen,
        RightLowerScreen,
        Mouse = CursorPosition,
    }
    public enum EnumSearchMode
    {
        SyMenuItem,
        SyMenuItemAndDescription,
        FileSystem,
    }
    public enum EnumMarquee
    {
        Never,
        Always,
        OnFocus
    }
    /// <summary>
    /// Each tooltip part is one bit; for example, Path|Version is 68. All eight members together
    /// make 255, or 254 without Undefined.
    /// </summary>
    [Flags]
    public enum EnumTooltipItem
    {
        Undefined = 1,
        Shortcut = 2,
        Path = 4,
        WindowsCommand = 8,
        Url = 16,
        Description = 32,
        Version = 64,
        ExecutionCounter = 128
    }

    /// <summary>
    /// Members are numbered 0 to 8 in order. Undefined, an alias of NoKey, is therefore 8, while
    /// default(EnumShortcutType) is UserCustomKey (0). Show and SyMenuView both equal
    /// ShowContextMenu (1).
    /// </summary>
    public enum EnumShortcutType
    {
        UserCustomKey,

        ShowContextMenu,
        ShowContextMenuForceMenuPosition,
        ShowContextMenuSearch,

        ControlKey,
        ShiftKey,
        EnterKey,

        MouseGesture,
        NoKey,
        Show = ShowContextMenu,
        SyMenuView = ShowContextMenu,
        SyMenuSearch = ShowContextMenuSearch,
        Control = ControlKey,
        Shift = ShiftKey,
        Enter = EnterKey,
        Undefined = NoKey,
    }

    public enum EnumFontSize
    {
        Small,
        Normal,
        Medium,
        Big,
        Huge,
    }

    /// <summary>
    /// There are only three distinct values. MenuItem and ContextualMenu equal
    /// ContextualMenuElements (0), and every other alias equals Others (2). So TreeView == CheckBox
    /// is true, and a switch cannot list both as separate case labels.
    /// </summary>
    public enum EnumFontGraphicalObjects
    {
        ContextualMenuElements,
        SmallElements,
        Others,
        ContextualMenu = ContextualMenuElements,
        MenuItem = ContextualMenuElements,
        CheckBox = Others,
        ControlButton = Others,
        FORM_CONFIGURATION_SECTION_HEADER_TITLE = Others,
        FormPortableSuiteAppShortcut = Others,
        FormsTitle = Others,
        GlobalContentApp = Others,
        LabelNormalContent = Others,
        SyStructureBuilder_FontBig = Others,
        TreeView = Others,
        TreeViewNode = Others,
        UIText = Others,
    }

    /// <summary>
    /// Hided equals ItalicFont (1) and Deleted equals ItalicStrikeoutFont (3). Regular and REGULAR
    /// both equal NormalFont (0).
    /// </summary>
    public enum EnumFontAttributes
    {
        NormalFont,
        ItalicFont,
        BoldFont,
        ItalicStrikeoutFont,
        Regular = NormalFont,
        REGULAR = NormalFont,
        Bold = BoldFont,
        ITALIC = ItalicFont,
        Hided = ItalicFont,
        Deleted = ItalicStrikeoutFont,
    }

    /// <summary>
    /// Values are implicit and run from 0 in declaration order, so downloaded is 4 and downloading
    /// is 5. Inserting a member renumbers every later one.
    /// </summary>
    public enum EnumSPSInstallationStatus
    {
        undefined,

        checkingFileSystem,
        checkedFileSystem,

        connecting,
        downloaded,
        downloading,

        scripting,
        unpacking,
        reorganizing,

        installing,
        skipped,

        stopped,
        error,
        errorNotReported,

        finished,
    }

    /// <summary>
    /// Six values, 0 to 5, carry many aliases. Removed and MissingSystem equal Installable (2),
    /// MissingPortableAndSystem equals Installed (1), and Unknown and _NULL equal None (0). Once
    /// assigned, these names cannot be told apart.
    /// </summary>
    public enum EnumSPSItemStatus
    {
        None,
        Installed,
        Installable,
        Updatable,
        AutoUpdatable,
        ActionPlanned_Error,
        ItemAvailable = Installable,
        ItemAdded = Installed,
        ItemAddedAuto = AutoUpdatable,
        ItemUpdatable = Updatable,
        ItemNotFound = None,
        Available = Installed,
        Removed = Installable,
        Outdated = Updatable,
        InstalledSystem = Updatable,
        MissingSystem = Installable,
        MissingPortableAndSystem = Installed,
        SkippedRemoval = AutoUpdatable,
        Unknown = None,
        _NULL = None,
    }

    public enum EnumSPSItemAction
    {
        Undefined,
        Install,
        Uninstall,
        Update,
        ForceUpdate,
        SkipUpdate,
        None = Undefined,
        UnInstall = Uninstall,
        Skip = SkipUpdate,
    }

    /// <summary>
    /// Undefined is -1 and Run starts at 1, so 0, the default of an unassigned field, is neither
    /// None nor Run. Every alias below maps to one of the eleven named values.
    /// </summary>
    public enum EnumSyItemAction
    {
        Undefined = -1,

        Run = 1,
        OpenFolderContainer = 2,
        Properties = 3,
        RunAs = 4,
        RunElevated = 5,

        ConfigureItem = 6,
        OpenWebPage = 7,
        OpenLocalHelp = 8,
        DeleteItem = 9,
        ShowCmdPath = 10,

        None = Undefined,
        Execute = Run,
        Launch = Run,
        ActivatedByClick = Run,
        OpenFolder = OpenFolderContainer,
        FileLocation = OpenFolderContainer,
        Folder = OpenFolderContainer,
        ShowProperties = Properties,
        RunAsAlternative = RunAs,
        RunAsAdmin = RunElevated,
        RunAsElevated = RunElevated,
        Elevate = RunElevated,
        Configuration = ConfigureItem,
        WebPage = OpenWebPage,
        LocalHelp = OpenLocalHelp,
        Delete = DeleteItem,
    }
    #endregion
}
