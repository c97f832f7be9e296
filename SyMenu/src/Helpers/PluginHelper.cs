/*
 * Loads plugin assemblies from subfolders of the plugin folder, keeps one container per plugin
 * type or per file that failed to load, and connects them to SyMenu in both directions. The static
 * constructor hands SyMenu's item, proxy and configuration callbacks to the plugin library's
 * helper delegates, while the discovery pass fills _loadedPlugins, which menu building, startup,
 * open-folder and save or launch notifications then read. Discovery runs lazily on first use and
 * again only after RefreshDiscovery. Every access to the list happens under _syncLock;
 * notification callbacks run on a snapshot outside it, and exceptions they throw are logged per
 * plugin so one failing plugin does not stop the rest.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyMenu.Controls;
using SyMenu.Entities;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using SyMenu.Plugin.Resources.V01.Entities;
using SyMenu.Plugin.Resources.V01.Interfaces;
using SyMenu.Plugin.Resources.V01.Helpers;

namespace SyMenu.Helpers
{
    public static class PluginHelper
    {
        /// <summary>
        /// Guards _loadedPlugins and _isDiscovered. C# locks are reentrant on the same thread, so
        /// the nested locks taken by ClearCache, LoadPluginAssembly and CreateBrokenPluginEntry
        /// during discovery do not deadlock.
        /// </summary>
        private static readonly object _syncLock = new object();
        /// <summary>
        /// Stays true after a scan even when the plugin folder is missing, so nothing is rescanned
        /// until RefreshDiscovery.
        /// </summary>
        private static bool _isDiscovered = false;
        /// <summary>
        /// One container per instantiated plugin type, plus one per file that failed to load; the
        /// order follows the scan and sets the menu order.
        /// </summary>
        private static readonly List<PluginContainer> _loadedPlugins = new List<PluginContainer>();

        /// <summary>
        /// Raised after a plugin has added, updated or deleted an item and the items are saved, so
        /// the main menu can be built again.
        /// </summary>
        public static event EventHandler SyItemsChangedByPlugin;

        /// <summary>
        /// Wires SyMenu's own implementations into the plugin library's helper delegates, so plugin
        /// calls through those helpers reach GetItemByGuid, GetAllItem, ManageSyProgramItem,
        /// GetProxy and GetConfiguration; it runs before first use of any PluginHelper member.
        /// </summary>
        static PluginHelper()
        {
            SyMenuEntityHelper._GetSyItemByGuidDelegate = GetItemByGuid;
            SyMenuEntityHelper._GetAllSyItemDelegate = GetAllItem;
            SyMenuEntityHelper._ManageSyProgramItemDelegate = ManageSyProgramItem;
            SyMenuServicesHelper._GetSyMenuProxyDelegate = GetProxy;
            SyMenuConfigurationHelper._GetSyMenuConfigurationDelegate = GetConfiguration;
        }

        /// <summary>
        /// Scans only if no scan has happened since start or since the last RefreshDiscovery.
        /// </summary>
        public static void DiscoverPlugins()
        {
            lock (_syncLock)
            {
                DiscoverPluginsInternal();
            }
        }

        /// <summary>
        /// Disposes and drops every container and marks the list unscanned; the next menu build or
        /// startup call scans again.
        /// </summary>
        public static void RefreshDiscovery()
        {
            lock (_syncLock)
            {
                _isDiscovered = false;
                ClearCache();
            }
        }

        /// <summary>
        /// Builds new menu items on every call, discovering first if needed. A broken file gives an
        /// item with the Remove icon that is handed clickEventOnBrokenPlugin; a container without a
        /// main instance gives none.
        /// </summary>
        public static List<SyToolStripMenuItemMarquee> GetPluginMenuItems(AppDelegateGraphicalObjects.ClickForExtendedMenu clickEventOnBrokenPlugin = null)
        {
            lock (_syncLock)
            {
                if (!_isDiscovered)
                    DiscoverPluginsInternal();
                
                var items = new List<SyToolStripMenuItemMarquee>();

                foreach (var plugin in _loadedPlugins)
                {
                    var menuItem = plugin.CreateMenuItem(clickEventOnBrokenPlugin);
                    if (menuItem != null)
                    {
                        items.Add(menuItem);
                    }
                }

                return items;
            }
        }

        private static void DiscoverPluginsInternal()
        {
            if (_isDiscovered)
                return;

            // Disposes anything left over before a fresh scan.
            ClearCache();

            if (Directory.Exists(ConfigurationHelper.PluginFolder))
            {
                // Only immediate subfolders are searched, and only files matching "symenu.*dll"
                // inside them: a file such as <plugin folder>\Clock\SyMenu.Clock.dll is loaded,
                // while a DLL placed directly in the plugin folder is not.
                foreach (var pluginFolder in Directory.GetDirectories(ConfigurationHelper.PluginFolder))
                {
                    foreach (var pluginFileName in Directory.GetFiles(pluginFolder, "symenu.*dll"))
                    {
                        LoadPluginAssembly(pluginFileName);
                    }
                }
            }

            _isDiscovered = true;
        }

        /// <summary>
        /// Discovery happens under the lock, then OnStartup runs on a snapshot outside it; an
        /// exception from one plugin is logged and the loop moves on.
        /// </summary>
        public static void ExecuteStartupPlugins()
        {
            List<PluginContainer> pluginsCopy;
            lock (_syncLock)
            {
                if (!_isDiscovered)
                    DiscoverPluginsInternal();
                pluginsCopy = new List<PluginContainer>(_loadedPlugins);
            }

            foreach (var plugin in pluginsCopy)
            {
                if (plugin.StartupInstance?.OnStartup != null)
                {
                    try
                    {
                        plugin.StartupInstance.OnStartup();
                    }
                    catch (Exception e)
                    {
                        FileLogHelper.WriteError("Error executing OnStartup for plugin " + plugin.PluginName, e);
                    }
                }
            }
        }

        /// <summary>
        /// Each container disposes its icon and, when disposable, its plugin instance before the
        /// list is emptied.
        /// </summary>
        public static void ClearCache()
        {
            lock (_syncLock)
            {
                if (_loadedPlugins != null)
                {
                    foreach (var plugin in _loadedPlugins)
                    {
                        plugin.Dispose();
                    }
                    _loadedPlugins.Clear();
                }
            }
        }

        /// <summary>
        /// Loads one assembly and adds a container for each exported non-abstract class
        /// implementing ISyPluginMain. Any exception stops the remaining types of that file, keeps
        /// containers already added for it and adds a broken entry for the file.
        /// </summary>
        private static void LoadPluginAssembly(string fullFilePath)
        {
            // Logged with generic failures: 0 means the failure came before any plugin type was
            // instantiated, 4 that it came at or after the first CreateInstance.
            int errorLogLevel = 0;

            try
            {
                var library = Assembly.LoadFrom(fullFilePath);
                var exportedTypes = library.GetExportedTypes();

                // An assembly exporting more than 250 types is logged and skipped without a broken
                // entry.
                if (exportedTypes.Length > 250)
                {
                    FileLogHelper.WriteInfo($"Assembly '{fullFilePath}' skipped: exports too many types ({exportedTypes.Length} > 250).");
                    return;
                }

                foreach (Type type in exportedTypes)
                {
                    if (!type.IsClass || type.IsAbstract) continue;
                    if (!typeof(ISyPluginMain).IsAssignableFrom(type)) continue;

                    errorLogLevel = 4;
                    // Needs a public parameterless constructor; otherwise Activator throws and the
                    // file becomes a broken entry.
                    object instance = Activator.CreateInstance(type);

                    if (!(instance is ISyPluginMain PluginMainInstance)) continue;

                    // Plugin-supplied texts pass through TrimAndShortenLongString with limits of
                    // 35, 100, 20 and 10 before they reach the menu and tooltip.
                    var pluginName = StringHelper.TrimAndShortenLongString(PluginMainInstance.Name, 35);
                    var description = StringHelper.TrimAndShortenLongString(PluginMainInstance.Description, 100);
                    var author = StringHelper.TrimAndShortenLongString(PluginMainInstance.Author, 20);
                    var version = StringHelper.TrimAndShortenLongString(PluginMainInstance.Version, 10);
                    Icon pluginIcon = PluginMainInstance.MenuIcon;

                    var container = new PluginContainer
                    {
                        PluginName = pluginName,
                        Instance = instance,
                        MainInstance = PluginMainInstance,
                        PluginIcon = pluginIcon,
                        ToolTip = BuildToolTip(pluginName, version, author, description)
                    };

                    // Optional notification interfaces are recorded separately, so each notifier
                    // only visits plugins that implement its interface.
                    if (instance is ISyPluginNotificationExecution exec)
                        container.ExecutionInstance = exec;
                    if (instance is ISyPluginNotificationSaveConfiguration save)
                        container.SaveConfigInstance = save;
                    if (instance is ISyPluginNotificationOpenFolder openFolder)
                        container.OpenFolderInstance = openFolder;
                    if (instance is ISyPluginNotificationStartup startup)
                        container.StartupInstance = startup;

                    lock (_syncLock)
                    {
                        if (!_loadedPlugins.Contains(container))
                        {
                            _loadedPlugins.Add(container);
                        }
                    }
                }
            }
            catch (NotSupportedException)
            {
                // File blocked by Windows Security Zone
                CreateBrokenPluginEntry(fullFilePath, LangHelper.PluginHelper_BlockedPlugin);
            }
            catch (ReflectionTypeLoadException rtle)
            {
                // CLR failed to load the type (dependency missing)
                if (rtle.LoaderExceptions != null)
                {
                    foreach (var loaderEx in rtle.LoaderExceptions)
                    {
                        if (loaderEx != null)
                            FileLogHelper.WriteError("Type load exception in assembly: " + fullFilePath, loaderEx);
                    }
                }
                CreateBrokenPluginEntry(fullFilePath, LangHelper.PluginHelper_BrokenPlugin);
            }
            catch (Exception e)
            {
                // Corrupted DLL or other runtime failure
                CreateBrokenPluginEntry(fullFilePath, LangHelper.PluginHelper_BrokenPlugin);
                FileLogHelper.WriteError($"Error in PluginHelper.LoadPluginAssembly - errorLogLevel: {errorLogLevel}", e);
            }
        }

        /// <summary>
        /// The message is formatted with the file name as argument 0 and the full path as argument
        /// 1; the entry holds no plugin instance.
        /// </summary>
        private static void CreateBrokenPluginEntry(string fullFilePath, string langKeyMessage)
        {
            string name = new FileInfo(fullFilePath).Name;
            string tooltip = string.Format(langKeyMessage, name, fullFilePath);
            
            lock (_syncLock)
            {
                _loadedPlugins.Add(new PluginContainer
                {
                    PluginName = name,
                    IsBroken = true,
                    ToolTip = tooltip
                });
            }
        }

        /// <summary>
        /// Joins the non-empty parts with new lines, and the version appears only with a name.
        /// Example: name "Clock", version "2.0", empty author and description give the single line
        /// "Clock v2.0".
        /// </summary>
        private static string BuildToolTip(string name, string version, string author, string description)
        {
            var parts = new List<string>();
            if (!string.IsNullOrEmpty(name))
            {
                var line1 = name;
                if (!string.IsNullOrEmpty(version)) line1 += " v" + version;
                parts.Add(line1);
            }
            
            if (!string.IsNullOrEmpty(author))
                parts.Add(LangHelper.PluginHelper_Author + " " + author);
                
            if (!string.IsNullOrEmpty(description))
                parts.Add(description);

            return string.Join(Environment.NewLine, parts);
        }

        /// <summary>
        /// Asks plugins in load order; the first handler returning true ends the search and the
        /// method returns true. A handler that throws is logged and the next one is asked; false
        /// means none took the folder.
        /// </summary>
        public static bool OpenFolder(string fullFolderPath)
        {
            List<PluginContainer> pluginsCopy;
            lock (_syncLock)
            {
                pluginsCopy = _loadedPlugins.ToList();
            }

            foreach (var plugin in pluginsCopy)
            {
                if (plugin.OpenFolderInstance?.OpenFolderEventHandler != null)
                {
                    try
                    {
                        var wasHandled = plugin.OpenFolderInstance.OpenFolderEventHandler(fullFolderPath);
                        if (wasHandled)
                        {
                            return true;
                        }
                    }
                    catch (Exception e)
                    {
                        FileLogHelper.WriteError("Error in OpenFolderEventHandler for plugin " + plugin.PluginName, e);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Like the other notifiers, calls plugins on a snapshot taken under the lock, so list
        /// changes during the callbacks do not disturb the loop, and logs each plugin's exception
        /// separately.
        /// </summary>
        public static void OnSyMenuConfigurationOptionSaved()
        {
            List<PluginContainer> pluginsCopy;
            lock (_syncLock)
            {
                pluginsCopy = new List<PluginContainer>(_loadedPlugins);
            }

            foreach (var plugin in pluginsCopy)
            {
                if (plugin.SaveConfigInstance?.OnSaveSyMenuConfigurationOption != null)
                {
                    try
                    {
                        plugin.SaveConfigInstance.OnSaveSyMenuConfigurationOption();
                    }
                    catch (Exception e)
                    {
                        FileLogHelper.WriteError("Error in OnSaveSyMenuConfigurationOption for plugin " + plugin.PluginName, e);
                    }
                }
            }
        }

        /// <summary>
        /// Also raised by ManageSyProgramItem after a plugin changes an item, so the changing
        /// plugin is notified of its own change.
        /// </summary>
        public static void OnSyItemConfigurationSaved()
        {
            List<PluginContainer> pluginsCopy;
            lock (_syncLock)
            {
                pluginsCopy = new List<PluginContainer>(_loadedPlugins);
            }

            foreach (var plugin in pluginsCopy)
            {
                if (plugin.SaveConfigInstance?.OnSaveSyItemConfiguration != null)
                {
                    try
                    {
                        plugin.SaveConfigInstance.OnSaveSyItemConfiguration();
                    }
                    catch (Exception e)
                    {
                        FileLogHelper.WriteError("Error in OnSaveSyItemConfiguration for plugin " + plugin.PluginName, e);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the launched item's guid and name to every plugin implementing the execution
        /// notification.
        /// </summary>
        public static void OnSyItemLaunched(string guid, string name)
        {
            List<PluginContainer> pluginsCopy;
            lock (_syncLock)
            {
                pluginsCopy = new List<PluginContainer>(_loadedPlugins);
            }

            foreach (var plugin in pluginsCopy)
            {
                if (plugin.ExecutionInstance?.OnLaunchSyItem != null)
                {
                    try
                    {
                        plugin.ExecutionInstance.OnLaunchSyItem(guid, name);
                    }
                    catch (Exception e)
                    {
                        FileLogHelper.WriteError("Error in OnLaunchSyItem for plugin " + plugin.PluginName, e);
                    }
                }
            }
        }

        #region SyMenuHelperDelegate Delegates

        /// <summary>
        /// Returns null for an unknown GUID; the path is set only for path-based entities and the
        /// icon only when the entity yields one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static SyItem? GetItemByGuid(string guid)
        {
            SyBaseEntity? entity = SyItemsService.GetItemFromGuid(guid, false, false);
            if (entity == null) return null;

            string? path = (entity as SyBasePathEntity)?.PathReal;
            var icon = entity.GetIconItem()?.IconObject;

            return new SyItem(entity.Name, entity.Description, entity.Guid, path, icon);
        }

        /// <summary>
        /// Copies every entity of the flat list into a SyItem the same way as GetItemByGuid; a null
        /// list gives an empty result.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static List<SyItem> GetAllItem()
        {
            var list = new List<SyItem>();
            var flatList = SyItemsService.GetFlatSyItemList(false, true, true, true, true);
            if (flatList != null)
            {
                foreach (var entity in flatList)
                {
                    string? path = (entity as SyBasePathEntity)?.PathReal;
                    var icon = entity.GetIconItem()?.IconObject;
                    list.Add(new SyItem(entity.Name, entity.Description, entity.Guid, path, icon));
                }
            }
            return list;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static System.Net.IWebProxy GetProxy(string urlToCall)
        {
            return ProxyHelper.GetProxy(urlToCall);
        }

        /// <summary>
        /// SyMenuAppFolder and SyMenuRelativeDirectory are answered as full paths. Every other value
        /// returns an empty string.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string GetConfiguration(SyMenuConfigurationHelper.ConfigurationElementEnum configuration)
        {
            switch (configuration)
            {
                case SyMenuConfigurationHelper.ConfigurationElementEnum.SyMenuAppFolder:
                    return ConfigurationHelper.RelativePathResolveSyMenuBase(ConfigurationHelper.ProgramFilesFolder);
                case SyMenuConfigurationHelper.ConfigurationElementEnum.SyMenuRelativeDirectory:
                    // The folder the items' relative paths start from.
                    return ConfigurationHelper.AppFolder;
            }
            return string.Empty;
        }

        /// <summary>
        /// Callback exposed to plugins: adds, updates or deletes a program item of SyMenu, saves the
        /// items file as the configuration form does and returns the item as SyMenu now holds it,
        /// or null after a delete. New programs go to the root of the menu, the way dropped files
        /// do; an update of a GUID SyMenu does not hold adds the program.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static SyItem? ManageSyProgramItem(SyItemActionEnum action, SyItem syItem)
        {
            // An empty GUID, or one that is not a program command, leaves program null, which the
            // branches below treat as not held.
            var program = string.IsNullOrEmpty(syItem.Guid) ? null : SyItemsService.GetItemFromGuid(syItem.Guid, false, true) as SyProgramCmd;
            // Stored paths are encoded relative to the SyMenu base, as are the icon paths of new
            // programs.
            string path = ConfigurationHelper.RelativePathEncodeSyMenuBase(syItem.FullPath);

            if (action == SyItemActionEnum.Delete)
            {
                program?.Delete();
            }
            else
            {
                if (action == SyItemActionEnum.Install || program == null)
                {
                    // The icon comes from the program file itself, with AppIconService's default
                    // passed as the fallback.
                    SyIcon icon = AppIconService.Instance.ExtractIconFromFile(syItem.FullPath, AppIconService.Instance.Default);
                    program = new SyProgramCmd(SyRootService.Instance, ConfigurationHelper.AppDrive, syItem.Name, path, ConfigurationHelper.RelativePathEncodeSyMenuBase(icon.FilePathIcon), string.Empty);
                }
                else
                {
                    // An update only changes the path; the name and icon of the existing program
                    // stay.
                    program.PathOriginal = path;
                }

                // The plugin's version wins over the one read from the file.
                if (!string.IsNullOrEmpty(syItem.Version))
                    program.Version = syItem.Version;
            }

            // Saving comes before both notifications, so plugins and the menu rebuild driven by
            // SyItemsChangedByPlugin run after the file is written.
            SyItemsService.SerializeXml();
            SyItemsService.ResetListItems();
            OnSyItemConfigurationSaved();
            SyItemsChangedByPlugin?.Invoke(null, EventArgs.Empty);

            if (program == null || action == SyItemActionEnum.Delete)
                return null;

            // Reads the item back through GetItemByGuid and copies Version, which that SyItem
            // constructor does not carry.
            var result = GetItemByGuid(program.Guid);
            result.Version = program.Version;
            return result;
        }
        #endregion SyMenuHelperDelegate Delegates

        #region Internal classes

        /// <summary>
        /// Holds one plugin instance with its display data, or for a failed file only name, tooltip
        /// and IsBroken; the notification properties stay null unless the instance implements the
        /// matching interface.
        /// </summary>
        private class PluginContainer : IDisposable
        {
            public string PluginName { get; set; }
            public object Instance { get; set; }
            public Icon? PluginIcon { get; set; }
            public string ToolTip { get; set; }
            public bool IsBroken { get; set; }

            public ISyPluginMain? MainInstance { get; set; }
            public ISyPluginNotificationExecution? ExecutionInstance { get; set; }
            public ISyPluginNotificationSaveConfiguration? SaveConfigInstance { get; set; }
            public ISyPluginNotificationOpenFolder? OpenFolderInstance { get; set; }
            public ISyPluginNotificationStartup? StartupInstance { get; set; }

            public SyToolStripMenuItemMarquee? CreateMenuItem(AppDelegateGraphicalObjects.ClickForExtendedMenu clickEventOnBrokenPlugin)
            {
                if (IsBroken)
                {
                    var brokenMenuItem = FormHelper.CreateToolStripMenuItemNative(null, PluginName, AppIconService.Instance.Remove, null, clickEventOnBrokenPlugin, null);
                    brokenMenuItem.ToolTipText = ToolTip;
                    return brokenMenuItem;
                }

                if (MainInstance == null)
                    return null;

                // A plugin without its own icon gets the spacer image.
                var pluginItemIcon = PluginIcon ?? AppIconService.Instance.Spacer;

                // The plugin's handler is wrapped so an exception from it shows a message instead
                // of escaping the menu click.
                var delegateContainer = new NewEventHandler(PluginName, MainInstance.PluginEventHandler);
                var newPluginEvent = delegateContainer.GetSyMenuDelegate();

                var menuItem = FormHelper.CreateToolStripMenuItemNative(null, PluginName, pluginItemIcon, newPluginEvent, null, null);
                if (!string.IsNullOrEmpty(ToolTip))
                {
                    menuItem.ToolTipText = ToolTip;
                }
                return menuItem;
            }

            /// <summary>
            /// Disposes the icon once and nulls it; the instance is disposed only if it implements
            /// IDisposable.
            /// </summary>
            public void Dispose()
            {
                if (PluginIcon != null)
                {
                    PluginIcon.Dispose();
                    PluginIcon = null;
                }
                (Instance as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// Binds a plugin's click handler to its name so a failure can be reported with the plugin
        /// named.
        /// </summary>
        private class NewEventHandler
        {
            #region Constructor

            private readonly EventHandler _pluginDelegate;
            private readonly string _pluginName;

            public NewEventHandler(string pluginName, EventHandler pluginDelegate)
            {
                _pluginDelegate = pluginDelegate;
                _pluginName = pluginName;
            }

            public EventHandler GetSyMenuDelegate()
            {
                return DelegatePluginSyMenu;
            }

            #endregion Constructor

            #region Exception Management

            private void DelegatePluginSyMenu(object sender, EventArgs e)
            {
                try
                {
                    // The plugin receives a null sender and null arguments, not the menu item's
                    // click data; any exception is replaced by a message box naming the plugin.
                    _pluginDelegate?.Invoke(null, null);
                }
                catch
                {
                    var msg = string.Format(LangHelper.PluginHelper_BrokenPlugin, _pluginName);
                    MessageBox.Show(msg, LangHelper.PluginHelper_Plugin);
                    return;
                }
            }
            #endregion Exception Management
        }
        #endregion Internal classes
    }
}
