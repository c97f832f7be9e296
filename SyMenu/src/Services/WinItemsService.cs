/*
 * Builds and caches three lists of programs on the host: a folder tree of system tools and Start
 * Menu shortcuts, a flat list of the same entries, and a list of Control Panel entries. The static
 * constructor first resolves the system folder, control.exe and the Start Menu folders, choosing
 * the API by OS family. Callers start each load through an Initialize method, which clears the
 * cache and runs the loader on a background thread; the loader fills the cache under its own lock
 * and then calls the callback. GetFlatWinItemList then filters the flat list together with the
 * Control Panel list, while the getters just return whatever is cached at the moment, possibly
 * null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using SyMenu.Entities.Result;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;

namespace SyMenu.Services;

public static class WinItemsService
{

    /// <summary>
    /// The three Start Menu paths below stay empty until the static constructor fills them by OS
    /// family; LoadStartMenuItems skips any that are still empty.
    /// </summary>
    private static string pathAllUserPrograms = string.Empty;
    private static string pathUserPrograms = string.Empty;
    private static string pathAdminTool = string.Empty;
    /// <summary>
    /// Unlike its neighbours, this is set inline, so it is scanned on every OS family, including
    /// ones the constructor's switch does not handle.
    /// </summary>
    private static string pathRoaming = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
    private static string pathControlPanelExecutable = string.Empty; // control.exe

    /// <summary>
    /// Shared by the system tools loader and both Control Panel loaders, and also used to build the
    /// control.exe, intl.cpl and perfmon.exe paths.
    /// </summary>
    private static DirectoryInfo directoryInfoSystem32 = null;

    /// <summary>
    /// Known-folder ids passed by ref to SHGetKnownFolderPath in the static constructor; they are
    /// only read on Windows 7 and newer.
    /// </summary>
    private static Guid FOLDERID_CommonStartMenu = new Guid("{A4115719-D62E-491D-AA7C-E74B8BE3B067}");
    private static Guid FOLDERID_StartMenu = new Guid("{625B53C3-AB48-4EC1-BA1F-A1EF4146FC19}");
    private static Guid FOLDERID_CommonAdminTools = new Guid("{D0384E7D-BAC3-4797-8F14-CBA229B392B5}");

    // ### Windows Tools list ###
    private static string _FolderNameWindows = "Windows Tools";
    /// <summary>
    /// Caches filled by the background loaders. Null means "not loaded yet", and the loaders test
    /// for null both outside and inside their lock.
    /// </summary>
    private static WinContainerEntity _HostContainerListFoldered = null;
    private static List<WinBaseEntity> _HostProgramListFlat = null;
    private static List<WinBaseEntity> _ControlPanelList = null;

    /// <summary>
    /// The two loaders use separate locks, so a program load and a Control Panel load can run at
    /// the same time.
    /// </summary>
    private static object lockProgramsThread = new object();
    private static object lockControlPanelThread = new object();

    /// <summary>
    /// Gives the recursive lambdas a named type, so the variable can be declared null first and
    /// then call itself from inside the lambda.
    /// </summary>
    private delegate void RecursiveLoadFlatItemList(WinContainerEntity item);


    #region [    STATIC    ]

    /// <summary>
    /// Runs once before first use, so every path here is fixed for the life of the process.
    /// </summary>
    static WinItemsService()
    {
        //Initialize special windows folder
        // The separator keeps the path valid where the system folder is empty (Mono on Linux): it
        // is then the root folder, which holds none of the Windows tools.
        directoryInfoSystem32 = new DirectoryInfo(Environment.SystemDirectory + Path.DirectorySeparatorChar);

        // control.exe path
        pathControlPanelExecutable = Path.Combine(directoryInfoSystem32.FullName, "control.exe");

        // WindowsXp and WindowsVistaAndEarlier get only the two program folders and leave
        // pathAdminTool empty. Families not listed leave all three paths empty.
        switch (WindowsVersionChecker.GetHostOperatingSystem())
        {
            case WinOperatingSystemFamily.WindowsXp:
            case WinOperatingSystemFamily.WindowsVistaAndEarlier:
                // 260 characters is the classic MAX_PATH buffer that SHGetSpecialFolderPath writes
                // into.
                StringBuilder path = new StringBuilder(260);
                WindowsAPI.SHGetSpecialFolderPath(IntPtr.Zero, path, (int)PathSpecialFolder.CSIDL_COMMON_PROGRAMS, false);
                pathAllUserPrograms = path.ToString();
                pathUserPrograms = Environment.GetFolderPath(Environment.SpecialFolder.Programs);

                break;

            case WinOperatingSystemFamily.Windows7:
            case WinOperatingSystemFamily.Windows8:
            case WinOperatingSystemFamily.Windows81:
            case WinOperatingSystemFamily.Windows10AndNewer:

                // The same pointer is reused for all three calls. Each string the shell returns is
                // copied out with PtrToStringUni and then freed with CoTaskMemFree before the next
                // call.
                nint ptr = default;

                //Known Folder: CommonStartMenu
                WindowsAPI.SHGetKnownFolderPath(ref FOLDERID_CommonStartMenu, 0, 0, ref ptr);
                pathAllUserPrograms = Marshal.PtrToStringUni(ptr);
                WindowsAPI.CoTaskMemFree(ptr);

                //Known Folder: CommonAdminTools
                WindowsAPI.SHGetKnownFolderPath(ref FOLDERID_CommonAdminTools, 0, 0, ref ptr);
                pathAdminTool = Marshal.PtrToStringUni(ptr);
                WindowsAPI.CoTaskMemFree(ptr);

                //Known Folder StartMenu - Feed by Application (per user)
                WindowsAPI.SHGetKnownFolderPath(ref FOLDERID_StartMenu, 0, 0, ref ptr);
                pathUserPrograms = Marshal.PtrToStringUni(ptr);
                WindowsAPI.CoTaskMemFree(ptr);
                break;
        }
    }

    #endregion


    #region [    PUBLIC    ]

    /// <summary>
    /// Create entity from a windows file (lnk, msc url, etc).
    /// </summary>
    /// <param name="fullPathFile">File path.</param>
    /// <returns>Entity</returns>
    public static WinBaseEntity CreateWinBaseEntityFromFile(string fullPathFile)
    {
        // Any failure here, such as an unreadable shortcut, yields null, and callers such as
        // AddWinBaseEntity ignore null entities.
        try
        {
            string name = Path.GetFileName(fullPathFile);
            string path = fullPathFile;
            string param = string.Empty;
            Icon iconFromShortcut = null;

            // Only .lnk files are resolved. Any other file keeps its own path, and its name keeps
            // its extension.
            if (name.EndsWith(".lnk", StringComparison.OrdinalIgnoreCase))
            {
                // Strips the extension case-insensitively, for example "Notepad.LNK" becomes
                // "Notepad".
                name = name.Substring(0, name.ToLower().LastIndexOf(".lnk"));

                // MSI-advertised shortcuts are tried first. When that path is taken, no arguments
                // or shortcut icon are read.
                string targetPath = WindowsAPIHelper.ParseMSIShortcut(path);
                if (string.IsNullOrEmpty(targetPath))
                {
                    using (ShellShortcut sh = new ShellShortcut(path))
                    {
                        targetPath = sh.Path;
                        param = sh.Arguments;
                        iconFromShortcut = sh.Icon;
                    }

                    if (string.IsNullOrEmpty(targetPath))
                    {
                        // With no target, the shortcut file itself is used as the path, so it
                        // still passes the existence check below.
                        targetPath = fullPathFile;
                    }

                    //sometimes in windows the tag "(x86)" only appears on shortcut.
                    if (targetPath.IndexOf("(x86)", StringComparison.InvariantCultureIgnoreCase) > -1)
                    {
                        if (!File.Exists(targetPath))
                        {
                            // Example: "C:\Program Files (x86)\App\app.exe" that does not exist
                            // becomes "C:\Program Files\App\app.exe". The result is still checked
                            // for existence below.
                            targetPath = targetPath.Replace(" (x86)", "");
                        }
                    }
                }

                if (!string.IsNullOrEmpty(targetPath) && (File.Exists(targetPath) || Directory.Exists(targetPath)))
                {
                    path = targetPath;
                }
                else
                {
                    // A shortcut whose target is missing ends up with an empty path, and the
                    // method returns null instead of an entity.
                    path = string.Empty;
                }
            }

            if (!string.IsNullOrEmpty(path))
            {
                WinBaseEntity it = new WinBaseEntity(name, path, iconFromShortcut);
                it.Param = param;
                it.AddIcon();
                return it;
            }
        }
        catch { }

        return null;
    }

    /// <summary>
    /// Sets the localized name for the system tools folder, clears the cached list and starts a
    /// background reload. The callback runs on that background thread, not on the caller's.
    /// </summary>
    public static void InitializeControlPanelList(AppDelegate.CallbackFromSecondaryThread loadEndControlPanelCallback)
    {
        _FolderNameWindows = LangHelper.FormTaskBar_hostPcTools;
        _ControlPanelList = null;

        // The loader skips its work when the cache is not null, which is why the list is reset to
        // null just before.
        Thread newthread = new Thread(() => LoadControlPanelList(loadEndControlPanelCallback));
        newthread.IsBackground = true;
        newthread.Start();
    }

    /// <summary>
    /// Clears both program caches so LoadProgramList rebuilds them; until it finishes,
    /// GetFolderedWinItemList and GetFlatWinItemList see null.
    /// </summary>
    public static void InitializeHostProgramsList(AppDelegate.CallbackFromSecondaryThread loadEndHostProgramsCallback)
    {
        _FolderNameWindows = LangHelper.FormTaskBar_hostPcTools;

        _HostContainerListFoldered = null;
        _HostProgramListFlat = null;

        Thread newthread = new Thread(() => LoadProgramList(loadEndHostProgramsCallback));
        // Only the program loader sets the STA apartment; the Control Panel loader runs with the
        // default apartment.
        newthread.SetApartmentState(ApartmentState.STA);
        newthread.IsBackground = true;
        newthread.Start();
    }

    public static List<WinBaseEntity> GetControlPanelList()
    {
        return _ControlPanelList;
    }
    public static WinContainerEntity GetFolderedWinItemList()
    {
        return _HostContainerListFoldered;
    }

    /// <summary>
    /// Returns null when the flat list is not loaded yet or when canContinue reports the search for
    /// this guid was abandoned. Otherwise it returns matches from both lists, sorted, with icons
    /// loaded, and capped at HostMenuItemsMaxNumber when that is positive.
    /// </summary>
    public static WinItemSearchResult GetFlatWinItemList(string filter, Guid guid, AppDelegate.CallbackFromSearchThreadFileCanContinue canContinue)
    {
        if (_HostProgramListFlat == null) return null;

        // The comparisons below already ignore case, so lowercasing only affects the " " + filter
        // string they build.
        filter = filter.ToLower();

        WinItemSearchResult result = new WinItemSearchResult();
        List<WinBaseEntity> currentResult = new List<WinBaseEntity>();
        // A missing Control Panel list is treated as empty, so a search can run before that loader
        // has finished.
        List<WinBaseEntity> controlPanelList = _ControlPanelList ?? new List<WinBaseEntity>();

        if (ConfigurationHelper.SearchInsideItemsEnabled)
        {
            // Substring mode: "pad" matches "Notepad".
            currentResult = _HostProgramListFlat.Where(i => i.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0)
                                      .Union(controlPanelList.Where(u => u.Name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0))
                                      .ToList();
        }
        else
        {
            // Word-start mode: the filter must begin the name or follow a space. "pan" matches
            // "Control Panel" through " pan", but "pad" does not match "Notepad".
            currentResult = _HostProgramListFlat.Where(i => i.Name.StartsWith(filter, StringComparison.OrdinalIgnoreCase) || i.Name.IndexOf(" " + filter, StringComparison.OrdinalIgnoreCase) >= 0)
                                     .Union(controlPanelList.Where(u => u.Name.StartsWith(filter, StringComparison.OrdinalIgnoreCase) || u.Name.IndexOf(" " + filter, StringComparison.OrdinalIgnoreCase) >= 0))
                                     .ToList();
        }

        // Checked once after the filtering and again after each item is added, so an abandoned
        // search stops early and returns nothing.
        if (!canContinue(guid)) return null;

        // Records the match count before the cap is applied, so it can be larger than the number
        // of items returned.
        result.DistinctFileResultTotal = currentResult.Count;
        currentResult.Sort();
        for (int i = 0; i < currentResult.Count; i++)
        {
            currentResult[i].AddIcon();
            result.FileResultList.Add(currentResult[i]);

            // Example: with a maximum of 5, the loop breaks after i = 4, once five items have been
            // added. A maximum of 0 or less means no cap.
            if (i >= (ConfigurationHelper.HostMenuItemsMaxNumber - 1) && ConfigurationHelper.HostMenuItemsMaxNumber > 0) break; //Shows only the first HostMenuItemsMaxNumber results

            if (!canContinue(guid)) return null;
        }

        return result;
    }

    #endregion


    #region [    STATIC PRIVATE    ]

    /// <summary>
    /// Double-checked lock: a second thread that was waiting finds the tree already built and skips
    /// straight to its callback. Any exception is swallowed, so the callback runs even after a
    /// failed load.
    /// </summary>
    private static void LoadProgramList(AppDelegate.CallbackFromSecondaryThread loadEndCallback)
    {
        if (_HostContainerListFoldered == null)
        {
            lock (lockProgramsThread)
            {
                if (_HostContainerListFoldered == null)
                {
                    try
                    {
                        //Special System32 Folder - Default OS Tools
                        WinContainerEntity container = new WinContainerEntity(_FolderNameWindows);
                        LoadSystem32Tools(container);

                        //Start Menu - Programs
                        WinContainerEntity containerAux = new WinContainerEntity("Programs");
                        // All four Start Menu sources share one root container. Because
                        // LoadStartMenuItems reuses containers by folder name, folders with the
                        // same name from different sources merge into one.
                        LoadStartMenuItems(pathUserPrograms, containerAux, containerAux);
                        LoadStartMenuItems(pathRoaming, containerAux, containerAux);
                        LoadStartMenuItems(pathAllUserPrograms, containerAux, containerAux);
                        LoadStartMenuItems(pathAdminTool, containerAux, containerAux);

                        //Final container list
                        _HostContainerListFoldered = new WinContainerEntity("root");
                        // System tools are added first, then the Start Menu folders. Each
                        // container is flattened into the root by the rules in
                        // AddFolderToContainerList.
                        AddFolderToContainerList(container);
                        AddFolderToContainerList(containerAux);
                        _HostContainerListFoldered.WindowsContainerList.Sort();

                        //Flat list
                        _HostProgramListFlat = new List<WinBaseEntity>(100);

                        // Walks the tree depth first, collecting each container's items, so the
                        // flat list holds every entry no matter how deeply it is nested.
                        RecursiveLoadFlatItemList rec = null;
                        rec = (WinContainerEntity tn) =>
                        {
                            _HostProgramListFlat.AddRange(tn.WindowsItemList);
                            foreach (WinContainerEntity child in tn.WindowsContainerList)
                            {
                                rec(child);
                            }
                        };
                        rec(_HostContainerListFoldered);

                        _HostProgramListFlat.RemoveAll(item => item == null);

                        // Distinct uses WinBaseEntity's equality, so entries that compare equal
                        // across folders are listed only once in the flat list.
                        var distinctItems = _HostProgramListFlat.Distinct();
                        _HostProgramListFlat = distinctItems.ToList();
                    }
                    catch { }
                }
            }
        }

        if (loadEndCallback != null) loadEndCallback();
    }

    /// <summary>
    /// Decides how a built container is placed under the root. A lone subfolder with no items is
    /// unwrapped, recursively. A folder holding only items is added as one child. Any other shape
    /// has its children and items copied straight into the root.
    /// </summary>
    private static void AddFolderToContainerList(WinContainerEntity currentFolder)
    {
        int subfolder = currentFolder.WindowsContainerList.Count;
        int subitem = currentFolder.WindowsItemList.Count;

        // Example: "Programs" holding only a single "Tools" folder is skipped, and "Tools" is
        // placed by the same rules.
        if (subfolder == 1 && subitem == 0)
        {
            AddFolderToContainerList(currentFolder.WindowsContainerList[0]);
        }
        else if (subfolder == 0 && subitem > 0)
        {
            _HostContainerListFoldered.WindowsContainerList.Add(currentFolder);
        }
        else
        {
            // Also reached when a folder is empty; both AddRange calls then add nothing, so an
            // empty folder disappears.
            _HostContainerListFoldered.WindowsContainerList.AddRange(currentFolder.WindowsContainerList);
            _HostContainerListFoldered.WindowsItemList.AddRange(currentFolder.WindowsItemList);
        }
    }

    /// <summary>
    /// Adds the .lnk shortcuts and subfolders found at path into the tree. container is the parent
    /// for a newly created folder, and rootContainer is the tree searched for a folder to reuse.
    /// </summary>
    private static void LoadStartMenuItems(string path, WinContainerEntity container, WinContainerEntity rootContainer)
    {
        if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
        {
            return;
        }

        DirectoryInfo startMenuFolder = new DirectoryInfo(path);

        try
        {
            FileInfo[] files = FilesFoldersHelper.GetFilesSafe(startMenuFolder, "*.lnk", SearchOption.TopDirectoryOnly);
            DirectoryInfo[] folders = FilesFoldersHelper.GetDirectoriesSafe(startMenuFolder, "*", SearchOption.TopDirectoryOnly);

            if (files.Length == 0 && folders.Length == 0)
            {
                return;
            }

            // A folder holding a single subfolder and no shortcuts is skipped, and its subfolder
            // is loaded under the same parent, which removes needless nesting.
            if (files.Length == 0 && folders.Length == 1)
            {
                LoadStartMenuItems(folders[0].FullName, container, rootContainer);
                return;
            }

            WinContainerEntity winContainer = null;

            RecursiveLoadFlatItemList rec = null;
            // Searches the whole tree for a container whose name matches this folder, ignoring
            // case, and stops at the first match. The match is by name only, so a folder called
            // "Programs" matches the root container itself and its content goes straight into the
            // root.
            rec = (WinContainerEntity tn) =>
            {
                if (string.Compare(tn.Name, startMenuFolder.Name, true) == 0)
                {
                    winContainer = tn;
                }
                else
                {
                    foreach (WinContainerEntity child in tn.WindowsContainerList)
                    {
                        rec(child);
                        if (winContainer != null)
                        {
                            return;
                        }
                    }
                }
            };
            rec(rootContainer);

            bool isNew = false;
            if (winContainer == null)
            {
                winContainer = new WinContainerEntity(startMenuFolder.Name);
                isNew = true;
            }

            // Subfolders are loaded before this folder's own shortcuts, and each becomes a child
            // of winContainer, whether reused or new.
            foreach (DirectoryInfo newPath in folders)
            {
                LoadStartMenuItems(newPath.FullName, winContainer, rootContainer);
            }

            foreach (FileInfo file in files)
            {
                WinBaseEntity entity = CreateWinBaseEntityFromFile(file.FullName);
                // Shortcuts that resolve to null are ignored, and duplicates only refresh the icon
                // of the existing entry.
                AddWinBaseEntity(winContainer, entity);
            }

            // Only a new container is attached, and only when it holds shortcuts or subfolders. A
            // new folder left empty is dropped.
            if (isNew && (winContainer.WindowsItemList.Count > 0 || winContainer.WindowsContainerList.Count > 0))
            {
                container.WindowsContainerList.Add(winContainer);
            }
        }
        catch (UnauthorizedAccessException) { }
        catch (Exception ex)
        {
            FileLogHelper.WriteError($"Error in WinItemService.LoadStartMenuItems(path={path})", ex);
        }
    }

    /// <summary>
    /// Same double-checked pattern as LoadProgramList. The returns inside the try leave the method
    /// before the callback at its end, so in those cases the caller is not notified.
    /// </summary>
    private static void LoadControlPanelList(AppDelegate.CallbackFromSecondaryThread loadEndCallback)
    {
        if (_ControlPanelList == null)
        {
            lock (lockControlPanelThread)
            {
                if (_ControlPanelList == null)
                {
                    try
                    {
                        switch (WindowsVersionChecker.GetHostOperatingSystem())
                        {
                            // XP and Windows 7 scan the system folder for .cpl files, while
                            // Windows 8 and newer use a fixed list of control.exe targets. Any
                            // other family, including WindowsVistaAndEarlier, leaves the list
                            // null.
                            case WinOperatingSystemFamily.WindowsXp:
                            case WinOperatingSystemFamily.Windows7:
                                _ControlPanelList = LoadControlPanelOldOS();
                                break;

                            case WinOperatingSystemFamily.Windows8:
                            case WinOperatingSystemFamily.Windows81:
                            case WinOperatingSystemFamily.Windows10AndNewer:
                                _ControlPanelList = LoadControlPanelNewOS();
                                break;

                            default:
                                return;
                        }

                        if (_ControlPanelList == null || _ControlPanelList.Count == 0)
                        {
                            // An empty list stays cached as non-null, so later calls do not reload
                            // it.
                            return;
                        }

                        _ControlPanelList.RemoveAll(item => item == null);
                        // The list is deduplicated with WinBaseEntity's equality and then ordered
                        // by display name.
                        var distinctItems = _ControlPanelList.Distinct().OrderBy(item => item.Name);
                        _ControlPanelList = distinctItems.ToList();
                    }
                    catch { }
                }
            }
        }

        if (loadEndCallback != null) loadEndCallback();
    }

    /// <summary>
    /// Builds entries that open control.exe with a "/name" argument, without checking that each
    /// target exists on this system. Any exception ends the list early and returns the part built
    /// so far.
    /// </summary>
    private static List<WinBaseEntity> LoadControlPanelNewOS()
    {
        List<WinBaseEntity> list = new List<WinBaseEntity>(100);
        try
        {
            list.Add(CreateWinBaseEntityControlPanel("Action Center", "Microsoft.ActionCenter"));
            list.Add(CreateWinBaseEntityControlPanel("Add Hardware", "Microsoft.AdministrativeTools"));
            list.Add(CreateWinBaseEntityControlPanel("AutoPlay", "Microsoft.AutoPlay"));
            list.Add(CreateWinBaseEntityControlPanel("Biometric Devices", "Microsoft.BiometricDevices"));
            list.Add(CreateWinBaseEntityControlPanel("BitLocker Drive Encryption", "Microsoft.BitLockerDriveEncryption"));
            list.Add(CreateWinBaseEntityControlPanel("Color Management", "Microsoft.ColorManagement"));
            list.Add(CreateWinBaseEntityControlPanel("Credential Manager", "Microsoft.CredentialManager"));
            list.Add(CreateWinBaseEntityControlPanel("Date and Time", "Microsoft.DateAndTime"));
            list.Add(CreateWinBaseEntityControlPanel("Default Programs", "Microsoft.DefaultPrograms"));
            list.Add(CreateWinBaseEntityControlPanel("Device Manager", "Microsoft.DeviceManager"));
            list.Add(CreateWinBaseEntityControlPanel("Devices and Printers", "Microsoft.DevicesAndPrinters"));
            list.Add(CreateWinBaseEntityControlPanel("Display", "Microsoft.Display"));
            list.Add(CreateWinBaseEntityControlPanel("Ease of Access Center", "Microsoft.EaseOfAccessCenter"));
            list.Add(CreateWinBaseEntityControlPanel("Folder Options", "Microsoft.FolderOptions"));
            list.Add(CreateWinBaseEntityControlPanel("Fonts", "Microsoft.Fonts"));
            list.Add(CreateWinBaseEntityControlPanel("Game Controllers", "Microsoft.GameControllers"));
            list.Add(CreateWinBaseEntityControlPanel("Get Programs", "Microsoft.GetPrograms"));
            list.Add(CreateWinBaseEntityControlPanel("Home Group", "Microsoft.HomeGroup"));
            list.Add(CreateWinBaseEntityControlPanel("Indexing Options", "Microsoft.IndexingOptions"));
            list.Add(CreateWinBaseEntityControlPanel("Infrared", "Microsoft.Infrared"));
            list.Add(CreateWinBaseEntityControlPanel("Internet Options", "Microsoft.InternetOptions"));
            list.Add(CreateWinBaseEntityControlPanel("iSCSIInitiator", "Microsoft.iSCSIInitiator"));
            list.Add(CreateWinBaseEntityControlPanel("Keyboard", "Microsoft.Keyboard"));
            list.Add(CreateWinBaseEntityControlPanel("Mouse", "Microsoft.Mouse"));
            list.Add(CreateWinBaseEntityControlPanel("Network and Sharing Center", "Microsoft.NetworkAndSharingCenter"));
            list.Add(CreateWinBaseEntityControlPanel("Notification Area Icons", "Microsoft.NotificationAreaIcons"));
            list.Add(CreateWinBaseEntityControlPanel("Offline Files", "Microsoft.OfflineFiles"));
            list.Add(CreateWinBaseEntityControlPanel("Pen and Touch", "Microsoft.PenAndTouch"));
            list.Add(CreateWinBaseEntityControlPanel("Performance Information and Tools", "Microsoft.PerformanceInformationAndTools"));
            list.Add(CreateWinBaseEntityControlPanel("Personalization", "Microsoft.Personalization"));
            list.Add(CreateWinBaseEntityControlPanel("Phone and Modem", "Microsoft.PhoneAndModem"));
            list.Add(CreateWinBaseEntityControlPanel("Power Options", "Microsoft.PowerOptions"));
            list.Add(CreateWinBaseEntityControlPanel("Programs and Features", "Microsoft.ProgramsAndFeatures"));
            list.Add(CreateWinBaseEntityControlPanel("Recovery", "Microsoft.Recovery"));
            list.Add(CreateWinBaseEntityControlPanel("RemoteApp and Desktop Connections", "Microsoft.RemoteAppAndDesktopConnections"));
            list.Add(CreateWinBaseEntityControlPanel("Scanners and Cameras", "Microsoft.ScannersAndCameras"));
            list.Add(CreateWinBaseEntityControlPanel("Sound", "Microsoft.Sound"));
            list.Add(CreateWinBaseEntityControlPanel("Speech Recognition", "Microsoft.SpeechRecognition"));
            list.Add(CreateWinBaseEntityControlPanel("Sync Center", "Microsoft.SyncCenter"));
            list.Add(CreateWinBaseEntityControlPanel("System", "Microsoft.System"));
            list.Add(CreateWinBaseEntityControlPanel("Tablet PC Settings", "Microsoft.TabletPCSettings"));
            list.Add(CreateWinBaseEntityControlPanel("Text to Speech", "Microsoft.TextToSpeech"));
            list.Add(CreateWinBaseEntityControlPanel("Troubleshooting", "Microsoft.Troubleshooting"));
            list.Add(CreateWinBaseEntityControlPanel("User Accounts", "Microsoft.UserAccounts"));
            list.Add(CreateWinBaseEntityControlPanel("Backup And Restore", "Microsoft.BackupAndRestore"));
            list.Add(CreateWinBaseEntityControlPanel("Windows Defender", "Microsoft.WindowsDefender"));
            list.Add(CreateWinBaseEntityControlPanel("Windows Firewall", "Microsoft.WindowsFirewall"));
            list.Add(CreateWinBaseEntityControlPanel("Mobility Center", "Microsoft.MobilityCenter"));
            list.Add(CreateWinBaseEntityControlPanel("Windows SideShow", "Microsoft.WindowsSideShow"));
            list.Add(CreateWinBaseEntityControlPanel("Windows Update", "Microsoft.WindowsUpdate"));

            // These two are not opened through control.exe: one opens intl.cpl directly, and the
            // other runs perfmon.exe with the "/res" argument.
            list.Add(new WinBaseEntity("Regional and Language Settings - intl.cpl", Path.Combine(directoryInfoSystem32.FullName, "intl.cpl"), AppIconService.Instance.ControlPanel));
            WinBaseEntity perfmon = new WinBaseEntity("Reliability and Performance Monitor", Path.Combine(directoryInfoSystem32.FullName, "perfmon.exe"), AppIconService.Instance.ControlPanel);
            perfmon.Param = "/res";
            list.Add(perfmon);
        }
        catch { }

        return list;
    }

    /// <summary>
    /// Lists .cpl files in the system folder and keeps only the names in the switch, giving each a
    /// readable name. An error on one file skips only that file, but an error listing the folder
    /// propagates to the caller.
    /// </summary>
    private static List<WinBaseEntity> LoadControlPanelOldOS()
    {
        List<WinBaseEntity> list = new List<WinBaseEntity>(100);

        string item_name = string.Empty;
        string item_path = string.Empty;
        foreach (FileInfo file in directoryInfoSystem32.GetFiles("*.cpl", SearchOption.TopDirectoryOnly))
        {
            try
            {
                // The file name is lowercased so the switch matches regardless of case on disk.
                item_name = file.Name.ToLower();
                item_path = file.FullName;

                switch (item_name)
                {
                    case "access.cpl":
                        item_name = "Accessibility Options - access.cpl";
                        break;
                    case "appwiz.cpl":
                        item_name = "Programs and Features - appwiz.cpl";
                        break;
                    case "bthprops.cpl":
                        item_name = "Bluetooth Devices - bthprops.cpl";
                        break;
                    case "collab.cpl":
                        item_name = "People Near Me - collab.cpl";
                        break;
                    case "color.cpl":
                        item_name = "Color Management - color.cpl";
                        break;
                    case "desk.cpl":
                        item_name = "Display Properties - desk.cpl";
                        break;
                    case "firewall.cpl":
                        item_name = "Windows Firewall Management";
                        break;
                    case "hdwwiz.cpl":
                        item_name = "Device Manager - hdwwiz.cpl";
                        break;
                    case "inetcpl.cpl":
                        item_name = "Internet Options - inetcpl.cpl";
                        break;
                    case "intl.cpl":
                        item_name = "Regional and Language Settings - intl.cpl";
                        break;
                    case "irprops.cpl":
                        item_name = "Infrared - irprops.cpl";
                        break;
                    case "joy.cpl":
                        item_name = "Game Controllers - joy.cpl";
                        break;
                    case "main.cpl":
                        item_name = "Mouse (control mouse) - main.cpl";
                        break;
                    case "mlcfg.cpl":
                    // Both mail applets get the same display name, so both can appear under one
                    // label when both files exist.
                    case "mlcfg32.cpl":
                        item_name = "Mail - mlcfg32.cpl mlcfg.cpl";
                        break;
                    case "mmsys.cpl":
                        item_name = "Sounds and Audio Devices - mmsys.cpl";
                        break;
                    case "msconfig.cpl":
                        item_name = "Microsoft System Configuration Utility - msconfig.cpl";
                        break;
                    case "modem.cpl":
                        item_name = "Modem - modem.cpl";
                        break;
                    case "netcpl.cpl":
                        item_name = "Network properties - netcpl.cpl";
                        break;
                    case "ncpa.cpl":
                        item_name = "Network Connections - ncpa.cpl";
                        break;
                    case "nusrmgr.cpl":
                        item_name = "User Accounts - nusrmgr.cpl";
                        break;
                    case "nwc.cpl":
                        item_name = "Gateway Services for NetWare properties - nwc.cpl";
                        break;
                    case "odbccp32.cpl":
                        item_name = "Data Sources (32-bit ODBC) - odbccp32.cpl";
                        break;
                    case "password.cpl":
                        item_name = "Password - password.cpl";
                        break;
                    case "powercfg.cpl":
                        item_name = "Power Options - powercfg.cpl";
                        break;
                    case "sapi.cpl":
                        item_name = "Speech - sapi.cpl";
                        break;
                    case "sticpl.cpl":
                        item_name = "Scanners and Cameras - sticpl.cpl";
                        break;
                    case "sysdm.cpl":
                        item_name = "System - sysdm.cpl";
                        break;
                    case "telephon.cpl":
                        item_name = "Phone and Modem Options - telephon.cpl";
                        break;
                    case "themes.cpl":
                        item_name = "Desktop Themes - themes.cpl";
                        break;
                    case "timedate.cpl":
                        item_name = "Date and Time - timedate.cpl";
                        break;
                    case "wscui.cpl":
                        item_name = "Action Center - wscui.cpl";
                        break;
                    case "wuaucpl.cpl":
                        item_name = "Automatic Updates - wuaucpl.cpl";
                        break;

                    default:
                        // "continue" skips any .cpl file not named in the switch, so the switch
                        // works as an allow-list.
                        continue;
                }

                WinBaseEntity it = new WinBaseEntity(item_name, item_path, AppIconService.Instance.ControlPanel);
                list.Add(it);

            }
            catch { }
        }

        return list;
    }

    /// <summary>
    /// Scans the system folder for .exe files and keeps only those named in the switch. Each kept
    /// file goes through CreateWinBaseEntityFromFile and is added to container without duplicates.
    /// </summary>
    private static void LoadSystem32Tools(WinContainerEntity container)
    {
        string item_name = string.Empty;
        string item_path = string.Empty;

        foreach (FileInfo file in directoryInfoSystem32.GetFiles("*.exe", SearchOption.TopDirectoryOnly))
        {
            try
            {
                item_name = file.Name.ToLower();
                item_path = file.FullName;

                switch (item_name)
                {
                    case "dxdiag.exe":
                        item_name = "DirectX Diagnostic Tool - dxdiag.exe";
                        break;
                    case "mmc.exe":
                        item_name = "Microsoft Management console - mmc.exe";
                        break;
                    case "cmd.exe":
                        item_name = "Command Prompt - cmd.exe";
                        break;
                    case "mspaint.exe":
                        item_name = "Paint";
                        break;
                    case "notepad.exe":
                        item_name = "Notepad";
                        break;
                    case "optionalfeatures.exe":
                        item_name = "Windows Features";
                        break;
                    case "perfmon.exe":
                        item_name = "Performance Monitor";
                        break;
                    case "regedit.exe":
                        item_name = "Registry Editor - regedit.exe";
                        break;
                    case "regedt32.exe":
                        item_name = "Registry Editor - regedt32.exe";
                        break;
                    case "taskmgr.exe":
                        item_name = "Windows Task Manager";
                        break;
                    case "write.exe":
                        item_name = "Write";
                        break;
                    case "winver.exe":
                        item_name = "About Windows - winver";
                        break;
                    default:
                        // Any file not listed here is skipped without creating an entity.
                        continue;
                }

                WinBaseEntity it = CreateWinBaseEntityFromFile(file.FullName);
                AddWinBaseEntity(container, it);

            }
            catch { }
        }
    }

    /// <summary>
    /// Example: ("Mouse", "Microsoft.Mouse") becomes control.exe with Param "/name
    /// Microsoft.Mouse".
    /// </summary>
    private static WinBaseEntity CreateWinBaseEntityControlPanel(string description, string param)
    {
        WinBaseEntity it = new WinBaseEntity(description, pathControlPanelExecutable, AppIconService.Instance.ControlPanel);
        it.Param = "/name " + param;
        return it;
    }

    /// <summary>
    /// Ignores null arguments. If an equal entity is already in the list, the one already there is
    /// kept and only takes the new icon when the new one has an icon; otherwise the new entity is
    /// appended.
    /// </summary>
    private static void AddWinBaseEntity(WinContainerEntity container, WinBaseEntity entityToAdd)
    {
        if (container == null || entityToAdd == null) return;

        int index = container.WindowsItemList.IndexOf(entityToAdd);
        if (index >= 0 && entityToAdd.IconElement != null)
        {
            container.WindowsItemList[index].IconElement = entityToAdd.IconElement;
        }

        if (index < 0)
            container.WindowsItemList.Add(entityToAdd);
    }

    #endregion

}
