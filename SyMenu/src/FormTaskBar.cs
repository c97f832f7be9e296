/*
 * Runs SyMenu from a hidden main form: a tray icon, global hotkeys, mouse gestures and an optional
 * Start menu button all open one context menu built from the configured structure and the user's
 * items. The constructor loads items, recent and execution-count lists, builds the menu and starts
 * the configured services. Reload rebuilds the menu, the watchers and the button after any screen
 * or plugin may have changed items or settings. Work done on worker threads (host programs,
 * Control Panel, file-system search, version check) returns to the UI thread through BeginInvoke
 * on this form's handle. A single set of action items is lent to whichever item was right-clicked
 * and taken back before that item is cleared or disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SyMenu.Controls;
using SyMenu.Entities;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;
using SyMenu.Services;

namespace SyMenu
{
    /// <summary>
    /// The main form. It is never shown: SyMenu lives in its tray icon, and the main menu is built
    /// by MenuStructureManager from the configured structure, one ToolStripItem per element name,
    /// with the user's items in place of the placeholder.
    /// </summary>
    public class FormTaskBar : Form
    {
        private System.ComponentModel.IContainer components;
        private NotifyIcon notifyIcon;
        /// <summary>
        /// The main menu. BuildMainMenu refills it and ReleaseMainMenu empties it; the menu itself
        /// lives as long as the form.
        /// </summary>
        private SyContextMenuStrip contextMainMenu;

        /// <summary>
        /// Rebuilt on every BuildMainMenu; its ItemListForSearch is read by Search.
        /// </summary>
        private MenuStructureManager _MenuStructureManager;
        /// <summary>
        /// Its CurrentAction decides what a left click on an item does, when the structure offers
        /// the modifier; the Control shortcut steps it with NextAction.
        /// </summary>
        private SyToolStripMenuItemActionModifier _ActionModifier;
        private SyToolStripMenuItemMarquee _SearchMenu;
        private SyToolStripTextBox _SearchTextBox;
        /// <summary>
        /// Cycled by F3 in the search box; its numeric value wraps from 2 back to 0.
        /// </summary>
        private EnumSearchMode _SearchMode = EnumSearchMode.SyMenuItem;
        /// <summary>
        /// Replaced by a new Guid at every keystroke; worker searches and their callbacks compare
        /// against it, so only the newest search can show results.
        /// </summary>
        private Guid _SearchGuid = Guid.Empty;
        /// <summary>
        /// The entry whose submenu currently holds the shared action items, or null when no entry
        /// holds them.
        /// </summary>
        private SyToolStripMenuItemMarquee _ExtendedMenuItem;
        /// <summary>
        /// Starts as an empty array so ReleaseMainMenu can concatenate it on the first build.
        /// </summary>
        private ToolStripItem[] _MenuElements = new ToolStripItem[0];
        /// <summary>
        /// Exists only while gestures are enabled; StartWatchers disposes and recreates it.
        /// </summary>
        private LLMouseFilter _MouseFilter;
        /// <summary>
        /// Null while the button setting is off; ShowStartMenuButton creates it or closes it.
        /// </summary>
        private FormStartMenuButton _StartMenuButton;
        // The running main form, for Remoting/RemoteProxy.
        internal static FormTaskBar _Instance;

        public FormTaskBar()
        {
            // Set before anything else so code reached from the steps below can already find the
            // instance.
            _Instance = this;
            // Creates the menu and the tray icon that BuildMainMenu and StartUp use.
            InitializeComponent();
            // Called before the service and menu setup below run.
            FormHelper.TrackCurrentThread();
            // The handle exists before the message loop, so the pipe server can already post to it.
            CreateHandle();

            // Items are read before gestures, recent files and the menu, because each of those is
            // built from the items.
            SyItemsService.DeserializeXml();
            GestureList.LoadFromSyItems();
            SyItemRecentService.InitializeRecentFileList();
            SyItemRecentService.StartRecording();
            SyItemExecutionCounterService.InitializeExecutionCounterFileList();
            // StartUp follows it, since its watchers and hotkeys read the same items.
            BuildMainMenu();
            // Subscribed once the menu exists, since the handler rebuilds it; Dispose
            // unsubscribes.
            PluginHelper.SyItemsChangedByPlugin += PluginHelper_SyItemsChangedByPlugin;
            StartUp();
        }

        #region Main menu

        /// <summary>
        /// Shows the main menu where the settings place it; callable from any thread.
        /// </summary>
        public void ContextMainMenuShow(ShowMenuEventArgs e)
        {
            // Hotkeys, gestures and plugins may call from other threads; BeginInvoke re-enters
            // this method on the UI thread and returns at once.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<ShowMenuEventArgs>(ContextMainMenuShow), e);
                return;
            }

            // The recent and most executed lists are refilled before the menu is measured and
            // placed.
            FillRecentElements();
            // Called before the menu opens, each time it is shown.
            _ActionModifier.ResetIcons();
            // GetMenuLocation reads the menu's size, so the items must already be in place.
            contextMainMenu.Show(GetMenuLocation(e.HotKeyPressed));
            // Called right after Show with the menu's own handle.
            WindowsAPIHelper.ForceForegroundWindow(contextMainMenu.Handle, true);

            // Only the search shortcut opens the search submenu directly, and only when the
            // structure contains the search element; focus then lets the user type at once.
            if (e.HotKeyPressed == EnumShortcutType.SyMenuSearch && MenuStructureManager.IsSearchDropdownAvailable())
            {
                _SearchMenu.ShowDropDown();
                _SearchTextBox.Focus();
            }
        }

        /// <summary>
        /// Builds the elements, lets MenuStructureManager place them, then puts the user's items in
        /// place of the placeholder and fills the elements whose content is read at run time.
        /// </summary>
        private void BuildMainMenu()
        {
            // Disposes the former menu before anything new is created, so no old entry stays
            // behind.
            ReleaseMainMenu();
            // The structure is read again here, so a changed configuration takes effect on each
            // rebuild.
            MenuStructureManager.RefreshStructureFromConfiguration();

            _MenuElements = CreateMenuElements();
            // Each build gets a new manager over the fresh elements, with a factory for separators
            // so it can make as many as the structure asks for.
            _MenuStructureManager = new MenuStructureManager(_MenuElements, () => new SyToolStripSeparator(), MenuStructureManager.ContextualMenuStructure.GetXml());
            List<ToolStripItem> mainMenuItems = _MenuStructureManager.BuildContextMenu();
            // The placeholder element, wherever the structure put it, is swapped for the user's
            // top-level items.
            _MenuStructureManager.ReplacePlaceholderWithSyItems(LoadSyItems(SyRootService.Instance), mainMenuItems);
            contextMainMenu.Items.AddRange(mainMenuItems.ToArray());
            contextMainMenu.Opacity = ConfigurationHelper.Opacity;
            contextMainMenu.DropShadowEnabled = ConfigurationHelper.ThemeShowMenuShadow;

            // The search box is added as the first item of its submenu; Search clears everything
            // after index 0 and Enter clicks index 1.
            _SearchMenu.DropDownItems.Add(_SearchTextBox);
            // These run after AddRange because they locate their elements with FindElement inside
            // the built menu; an element the structure left out is skipped.
            FillPluginElement();
            FillMyComputerElements();
            FillRecentElements();
        }

        /// <summary>
        /// The former menu, and the elements the structure left out, are disposed on this thread:
        /// a shown hosted control left to the finalizer would reach the window system from another
        /// thread. The shared action items are taken out first.
        /// </summary>
        private void ReleaseMainMenu()
        {
            // Taken back first, so disposing the entry that holds them does not dispose them too.
            if (_ExtendedMenuItem != null)
                ReleaseExtendedMenu(_ExtendedMenuItem);
            _MenuStructureManager?.Dispose();
            // ToList takes a snapshot: disposing an item removes it from its owner's collection,
            // which would break an enumeration over the live collection. Elements never placed by
            // the structure are disposed here as well.
            foreach (ToolStripItem item in contextMainMenu.Items.Cast<ToolStripItem>().Concat(_MenuElements).ToList())
                item.Dispose();
            contextMainMenu.Items.Clear();
        }

        /// <summary>
        /// The shared action items leave their entry first, undisposed: a disposed entry would
        /// dispose them with it.
        /// </summary>
        private void ClearDropDown(ToolStripDropDownItem item, int keepFirst)
        {
            // Same reason as in ReleaseMainMenu: the action items must not be disposed with the
            // entry's old children.
            if (_ExtendedMenuItem != null)
                ReleaseExtendedMenu(_ExtendedMenuItem);
            // Disposing the item at keepFirst removes it from the collection, so the count drops
            // each round; with keepFirst 1 the search box at index 0 survives.
            while (item.DropDownItems.Count > keepFirst)
                item.DropDownItems[keepFirst].Dispose();
        }

        /// <summary>
        /// One item per element name of MenuStructureManager; the caption and icon of each are the
        /// element's own.
        /// </summary>
        private ToolStripItem[] CreateMenuElements()
        {
            // The title shows the app name and short version in bold, plus a tooltip only when
            // SyMenu runs elevated.
            SyToolStripMenuItemMarquee title = CreateElement(MenuStructureManager.ElementTitle, null);
            title.Text = ConfigurationHelper.AppTitle + " " + ConfigurationHelper.AssemblyVersionShort;
            title.Image = AppIconsFull.SyMenu.ToBitmapSafe();
            title.Font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.MenuItem, EnumFontAttributes.Bold);
            title.ToolTipText = UacHelper.IsSyMenuElevated ? LangHelper.FormTaskBar_elevatedModeTooltip : string.Empty;

            // Created directly rather than by CreateElement; its Name ties it to the modifier
            // element of the structure.
            _ActionModifier = new SyToolStripMenuItemActionModifier { Name = MenuStructureManager.ElementActionModifier };

            _SearchMenu = CreateElement(MenuStructureManager.ElementSearch, null);
            _SearchTextBox = new SyToolStripTextBox { WatermarkText = LangHelper.FormTaskBar_textBoxSearch, ToolTipText = LangHelper.FormTaskBar_textBoxSearchTooltip };
            // Every change of text starts a new search, which also cancels the display of any
            // running one.
            _SearchTextBox.TextChanged += (s, e) => Search();
            _SearchTextBox.KeyDown += SearchTextBox_KeyDown;
            // Called once the box is set up, after its watermark text is assigned.
            _SearchTextBox.ResetWatermark();

            SyToolStripMenuItemMarquee extensionManager = CreateElement(MenuStructureManager.ElementExtensionManager, null);
            // Toggles the service, stores the new state, saves the configuration and relabels the
            // entry from the service's current state, so the caption always matches what is
            // running.
            extensionManager.Click += (s, e) =>
            {
                if (ExtensionManagerService.IsStarted) ExtensionManagerService.Stop(); else ExtensionManagerService.Start();
                ConfigurationHelper.ExtensionManagerEnabled = ExtensionManagerService.IsStarted;
                ConfigurationHelper.SaveXmlConfig();
                extensionManager.Text = ExtensionManagerService.GetLabelSwitcher;
            };

            // The same launch as at start-up, with the start-up delay and elevation rules applied.
            SyToolStripMenuItemMarquee autoexecOnStart = CreateElement(MenuStructureManager.ElementAutoexecOnStart, (s, e) => LaunchAutoexecItems(true));
            // Filled once per build; it reflects the autoexec items as they were when the menu was
            // built.
            autoexecOnStart.ToolTipText = AutoexecHelper.GetAutoexecItemNamesAndStatus(true);

            // The order here does not decide the menu's layout; MenuStructureManager places each
            // element by its name.
            return new ToolStripItem[]
            {
                title,
                _ActionModifier,
                _SearchMenu,
                CreateElement(MenuStructureManager.ElementMyComputer, null),
                CreateElement(MenuStructureManager.ElementHostPrograms, null),
                CreateElement(MenuStructureManager.ElementTools, null),
                CreateElement(MenuStructureManager.ElementOptions, (s, e) => ShowDialogAndRebuild(new FormOptions(FormStartPosition.CenterScreen))),
                CreateElement(MenuStructureManager.ElementUserItemPlaceholder, null),
                CreateElement(MenuStructureManager.ElementPlugin, null),
                CreateElement(MenuStructureManager.ElementExit, (s, e) => ExitSyMenu()),
                CreateElement(MenuStructureManager.ElementConfiguration, (s, e) => ShowConfiguration(null)),
                CreateElement(MenuStructureManager.ElementAddSPS, (s, e) => ShowGetNewApps()),
                extensionManager,
                autoexecOnStart,
                CreateElement(MenuStructureManager.ElementCheckUpdate, (s, e) => new Thread(() => CheckNewVersion(true)) { IsBackground = true }.Start()),
                CreateElement(MenuStructureManager.ElementElevate, (s, e) => LaunchCommandHelper.ReRunSyMenuForElevation()),
                CreateElement(MenuStructureManager.ElementReload, (s, e) => Reload()),
                CreateElement(MenuStructureManager.ElementAbout, (s, e) => new FormSplash().ShowDialog()),
                CreateElement(MenuStructureManager.ElementRecent, null),
                CreateElement(MenuStructureManager.ElementMostExecuted, null),
            };
        }

        private SyToolStripMenuItemMarquee CreateElement(string elementName, EventHandler click)
        {
            // The element name is passed along with the text and icon that MenuStructureManager
            // gives for that name.
            return FormHelper.CreateToolStripMenuItemNative(elementName, MenuStructureManager.GetElementTranslateTextByInternalName(elementName), MenuStructureManager.GetElementIconByInternalName(elementName), click);
        }

        /// <summary>
        /// The entries of a container: sub-containers become submenus (or open their own window),
        /// linked folders list the folder, labels and separators are drawn as such. Hidden items
        /// are left out.
        /// </summary>
        private ToolStripItem[] LoadSyItems(ISyContainer container)
        {
            List<ToolStripItem> entries = new List<ToolStripItem>();
            // Hidden items produce no entry at all, so they are also absent from the submenus
            // below them.
            foreach (SyBaseEntity syItem in container.ListItems.Where(i => !i.IsHided))
            {
                if (syItem is SySeparator)
                {
                    entries.Add(new SyToolStripSeparator());
                }
                else if (syItem is Libraries.Entities.SyLabel)
                {
                    entries.Add(FormHelper.CreateLabel(syItem.Name));
                }
                else if (syItem is SyContainer syContainer)
                {
                    // Sub-containers are built recursively and at once, unlike linked folders,
                    // which are read on demand.
                    SyToolStripMenuItemMarquee entry = FormHelper.CreateToolStripMenuItem(syContainer, true, null, null, null);
                    // A separate-launcher container opens its own window on click instead of
                    // getting a submenu.
                    if (syContainer.IsSeparateLauncher)
                        entry.Click += (s, e) => new FormSeparateLauncher(syContainer).Show();
                    else
                        entry.DropDownItems.AddRange(LoadSyItems(syContainer));
                    entries.Add(entry);
                }
                else
                {
                    SyToolStripMenuItemMarquee entry = CreateSyItemEntry(syItem);
                    if (syItem is SyFolder syFolder && syFolder.IsLink)
                    {
                        // The folder is read when its submenu opens; one disabled line makes the
                        // submenu exist until then.
                        entry.DropDownItems.Add(FormHelper.CreateLabel(LangHelper.FormTaskBar_notifyIcon1Wait));
                        // The check skips reloading while the entry holds the action items after a
                        // right click, so the actions are not replaced by the folder listing.
                        entry.DropDownOpening += (s, e) => { if (entry != _ExtendedMenuItem) LoadLinkedFolder(entry, syFolder.PathReal); };
                    }
                    entries.Add(entry);
                }
            }

            return entries.ToArray();
        }

        private SyToolStripMenuItemMarquee CreateSyItemEntry(SyBaseEntity syItem)
        {
            return FormHelper.CreateToolStripMenuItem(syItem, true, SyItem_Click, SyItem_OpenExtendedMenu, SyItem_DropDownClosing);
        }

        private SyToolStripMenuItemMarquee CreateWinItemEntry(WinBaseEntity winItem)
        {
            return FormHelper.CreateToolStripMenuItem(winItem, SyItem_Click, SyItem_OpenExtendedMenu, SyItem_DropDownClosing);
        }

        private void LoadLinkedFolder(SyToolStripMenuItemMarquee entry, string folderPath)
        {
            // Clears the wait label or the previous listing, so each opening reads the folder
            // afresh.
            ClearDropDown(entry, 0);
            Tuple<System.IO.DirectoryInfo[], System.IO.FileInfo[]> content = FileSystemService.GetFileSystemItemListFromPhysicalFolder(folderPath);
            // When no content comes back the submenu is left empty.
            if (content == null)
                return;
            foreach (System.IO.DirectoryInfo folder in content.Item1)
            {
                // Each subfolder gets the same lazy pattern as its parent: a wait label until it
                // opens, then its own listing, recursively.
                SyToolStripMenuItemMarquee folderEntry = CreateWinItemEntry(new WinBaseEntity(folder.Name, folder.FullName, AppIconService.Instance.ClosedFolderMenu));
                folderEntry.DropDownItems.Add(FormHelper.CreateLabel(LangHelper.FormTaskBar_notifyIcon1Wait));
                folderEntry.DropDownOpening += (s, e) => { if (folderEntry != _ExtendedMenuItem) LoadLinkedFolder(folderEntry, folder.FullName); };
                entry.DropDownItems.Add(folderEntry);
            }
            foreach (System.IO.FileInfo file in content.Item2)
            {
                WinBaseEntity winItem = new WinBaseEntity(file.Name, file.FullName);
                // Called on each file entity before its menu entry is built.
                winItem.AddIcon();
                entry.DropDownItems.Add(CreateWinItemEntry(winItem));
            }
        }

        private void FillPluginElement()
        {
            ToolStripMenuItem plugin = FindElement(MenuStructureManager.ElementPlugin);
            // Each plugin entry's click shows its tooltip text in a message box; nothing is added
            // when the structure has no plugin element.
            plugin?.DropDownItems.AddRange(PluginHelper.GetPluginMenuItems((s, e) => MessageBox.Show((s as ToolStripItem).ToolTipText, LangHelper.PluginHelper_Plugin)).ToArray());
        }

        /// <summary>
        /// Host programs and the Control Panel are read on worker threads; their submenus are filled
        /// when each list is ready. "Check for running applications" closes the tools submenu.
        /// </summary>
        private void FillMyComputerElements()
        {
            // This entry is added whether or not host items are enabled.
            FindElement(MenuStructureManager.ElementTools)?.DropDownItems.Add(FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormTaskBar_menuCheckRunningApplications, AppIconService.Instance.Search, (s, e) =>
                MessageBox.Show(string.Join(Environment.NewLine, ProcessHelper.GetActiveProcess()), LangHelper.FormTaskBar_menuCheckRunningApplications)));

            if (!ConfigurationHelper.HostMenuItemsEnabled)
                return;

            // The callback comes from the worker thread, so BeginInvoke moves the submenu work
            // onto the UI thread.
            WinItemsService.InitializeHostProgramsList(() => BeginInvoke(new Action(() =>
            {
                ToolStripMenuItem hostPrograms = FindElement(MenuStructureManager.ElementHostPrograms);
                // The element may be missing from the structure and the list may be null, so the
                // submenu is filled only when both exist.
                if (hostPrograms != null && WinItemsService.GetFolderedWinItemList() != null)
                    hostPrograms.DropDownItems.AddRange(LoadWinItems(WinItemsService.GetFolderedWinItemList()));
            })));
            WinItemsService.InitializeControlPanelList(() => BeginInvoke(new Action(() =>
            {
                ToolStripMenuItem myComputer = FindElement(MenuStructureManager.ElementMyComputer);
                if (myComputer == null || WinItemsService.GetControlPanelList() == null)
                    return;
                // Control Panel entries go under their own submenu inside the My Computer element.
                SyToolStripMenuItemMarquee controlPanel = FormHelper.CreateToolStripMenuItemNative(null, LangHelper.FormTaskBar_controlPanelItems, AppIconService.Instance.Options);
                controlPanel.DropDownItems.AddRange(WinItemsService.GetControlPanelList().Select(i => (ToolStripItem)CreateWinItemEntry(i)).ToArray());
                myComputer.DropDownItems.Add(controlPanel);
            })));
        }

        private ToolStripItem[] LoadWinItems(WinContainerEntity container)
        {
            List<ToolStripItem> entries = new List<ToolStripItem>();
            // Subfolders come first as submenus, built recursively, then the container's own
            // items; for example a folder with two subfolders and three programs gives two
            // submenus followed by three entries.
            foreach (WinContainerEntity subContainer in container.WindowsContainerList)
            {
                SyToolStripMenuItemMarquee entry = FormHelper.CreateToolStripMenuItemNative(null, subContainer.Name, AppIconService.Instance.ClosedFolderMenu);
                entry.DropDownItems.AddRange(LoadWinItems(subContainer));
                entries.Add(entry);
            }
            entries.AddRange(container.WindowsItemList.Select(CreateWinItemEntry));
            return entries.ToArray();
        }

        /// <summary>
        /// Recent and most executed change with every launch, so they are filled at each show.
        /// </summary>
        private void FillRecentElements()
        {
            FillElement(MenuStructureManager.ElementRecent, SyItemRecentService.RecentFileList, LangHelper.FormTaskBar_recent_NoFile);
            // Every item is ranked by execution count, then only those with TemporaryVariableInt
            // above zero are kept, up to MostExecutedSyItemsNumber; with 12 such items and a
            // setting of 10, the first 10 in the returned order are shown.
            List<SyBaseEntity> executed = SyItemExecutionCounterService.OrderSyItemListByExecutionIteration(SyItemsService.GetFlatSyItemList(true, true, true, true, false));
            FillElement(MenuStructureManager.ElementMostExecuted, executed.Where(i => i.TemporaryVariableInt > 0).Take(ConfigurationHelper.MostExecutedSyItemsNumber), LangHelper.FormTaskBar_mostExecutedFile_NoFile);
        }

        private void FillElement(string elementName, IEnumerable<SyBaseEntity> syItems, string noItemText)
        {
            ToolStripMenuItem element = FindElement(elementName);
            if (element == null)
                return;
            // The old entries are disposed, so an element shown many times does not accumulate
            // them.
            ClearDropDown(element, 0);
            element.DropDownItems.AddRange(syItems.Select(i => (ToolStripItem)CreateSyItemEntry(i)).ToArray());
            // An empty list gets a single label instead, so the submenu never opens blank.
            if (element.DropDownItems.Count == 0)
                element.DropDownItems.Add(FormHelper.CreateLabel(noItemText));
        }

        private ToolStripMenuItem FindElement(string elementName)
        {
            return FindElement(contextMainMenu.Items, elementName);
        }

        /// <summary>
        /// Walks the submenus itself: Mono's Items.Find(name, true) does not look into them.
        /// </summary>
        private static ToolStripMenuItem FindElement(ToolStripItemCollection items, string elementName)
        {
            // Depth-first: the first entry with the name wins, checked before its own submenu is
            // searched.
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                if (item.Name == elementName)
                    return item;
                ToolStripMenuItem found = FindElement(item.DropDownItems, elementName);
                if (found != null)
                    return found;
            }
            return null;
        }

        private Point GetMenuLocation(EnumShortcutType shortcutType)
        {
            Size size = contextMainMenu.Size;
            // The screen is the one under the cursor, so on several monitors the menu opens on the
            // screen in use.
            Rectangle area = Screen.FromPoint(Cursor.Position).WorkingArea;
            // Example: a working area of 1920 by 1040 at the origin and a menu of 300 by 400 give
            // centerX 810, right 1620, centerY 320 and bottom 640.
            int left = area.Left, centerX = area.Left + (area.Width - size.Width) / 2, right = area.Right - size.Width;
            int top = area.Top, centerY = area.Top + (area.Height - size.Height) / 2, bottom = area.Bottom - size.Height;

            // A tray click, a gesture or an item hotkey opens the menu where the mouse is.
            if (shortcutType != EnumShortcutType.ShowContextMenu && shortcutType != EnumShortcutType.ShowContextMenuSearch && shortcutType != EnumShortcutType.ShowContextMenuForceMenuPosition)
                return Cursor.Position;

            // A value not listed below falls back to the cursor position.
            switch (ConfigurationHelper.MenuPosition)
            {
                case EnumMenuPosition.CenterScreen: return new Point(centerX, centerY);
                case EnumMenuPosition.LeftCenterScreen: return new Point(left, centerY);
                case EnumMenuPosition.LeftUpperScreen: return new Point(left, top);
                case EnumMenuPosition.LeftLowerScreen: return new Point(left, bottom);
                case EnumMenuPosition.RightCenterScreen: return new Point(right, centerY);
                case EnumMenuPosition.RightUpperScreen: return new Point(right, top);
                case EnumMenuPosition.RightLowerScreen: return new Point(right, bottom);
                default: return Cursor.Position;
            }
        }

        #endregion

        #region Items: click, action menu, search

        private void SyItem_Click(object sender, EventArgs e)
        {
            // Without the modifier in the structure a left click always runs the item.
            EnumSyItemAction action = MenuStructureManager.IsActionModifierAvailable() ? _ActionModifier.CurrentAction : EnumSyItemAction.Run;
            ManageClickOnItem(sender as SyToolStripMenuItemMarquee, action);
        }

        /// <summary>
        /// A right click shows the item's actions as its submenu.
        /// </summary>
        private void SyItem_OpenExtendedMenu(object sender, ExtendedMenuOpenEventArgs e)
        {
            SyToolStripMenuItemMarquee entry = sender as SyToolStripMenuItemMarquee;
            // A null result leaves the submenu untouched and the menu not opened.
            ToolStripItem[] actions = ExtendedMenuHelper.GetDropDownItemExtension(entry, ManageClickOnItem, new SyToolStripSeparator());
            if (actions == null)
                return;
            // Any previous holder gives the actions back first, then this entry's own children are
            // disposed before the actions move in.
            ClearDropDown(entry, 0);
            _ExtendedMenuItem = entry;
            entry.DropDownItems.AddRange(actions);
            // Tells the caller to open the submenu now that it holds the actions.
            e.OpenMenu = true;
        }

        /// <summary>
        /// The actions are shared by every item, so they leave the item when its submenu has closed.
        /// </summary>
        private void SyItem_DropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Only the current holder's closing matters; the release is posted with BeginInvoke so
            // the items are not removed while the dropdown is still closing.
            if ((sender as ToolStripDropDown).OwnerItem is SyToolStripMenuItemMarquee owner && owner == _ExtendedMenuItem)
                BeginInvoke(new Action(() => ReleaseExtendedMenu(owner)));
        }

        private void ReleaseExtendedMenu(SyToolStripMenuItemMarquee owner)
        {
            // A later right click may already have moved the actions to another entry; then
            // nothing is done here.
            if (owner != _ExtendedMenuItem)
                return;
            _ExtendedMenuItem = null;
            // Clear, not dispose: the items leave the entry but stay usable for the next right
            // click.
            owner.DropDownItems.Clear();
        }

        private void ManageClickOnItem(SyToolStripMenuItemMarquee clickedItem, EnumSyItemAction currentAction)
        {
            SyBaseEntity syItem = clickedItem.SyItem;
            try
            {
                switch (currentAction)
                {
                    // Configure opens or activates the configuration window on this item.
                    case EnumSyItemAction.ConfigureItem:
                        ShowConfiguration(syItem);
                        break;
                    // The item is removed, the item file written, and the whole menu rebuilt so
                    // the entry disappears.
                    case EnumSyItemAction.DeleteItem:
                        syItem.Delete();
                        SyItemsService.SerializeXml();
                        Reload();
                        break;
                    case EnumSyItemAction.OpenWebPage:
                        ProcessHelper.ProcessStartCore((syItem as SyProgramCmd).Url);
                        break;
                    case EnumSyItemAction.OpenLocalHelp:
                        ProcessHelper.ProcessStartCore(FilesFoldersSearchHelper.GetHelpFileOrFolder((syItem as SyBaseCmd).PathReal));
                        break;
                    default:
                        // Host programs, files and folders carry their WinBaseEntity in Tag; other
                        // entries launch their SyItem.
                        if (clickedItem.Tag is WinBaseEntity winItem)
                            LaunchCommandHelper.LaunchCommand(winItem, currentAction);
                        else
                            LaunchCommandHelper.LaunchCommand(syItem, currentAction);
                        break;
                }
            }
            catch (Exception ex)
            {
                FileLogHelper.WriteError("Error in FormTaskBar.ManageClickOnItem", ex);
                MessageBox.Show(ex.Message, LangHelper.SyMenu_GenericErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// F3 changes the search mode (items, items and descriptions, file system); Enter runs the
        /// first result.
        /// </summary>
        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                // Example: mode 2 plus 1 is 3, and 3 modulo 3 gives 0, so the cycle starts over;
                // the search reruns at once in the new mode.
                _SearchMode = (EnumSearchMode)(((int)_SearchMode + 1) % 3);
                Search();
            }
            else if (e.KeyCode == Keys.Enter && _SearchMenu.DropDownItems.Count > 1)
            {
                _SearchMenu.DropDownItems[1].PerformClick();
            }
        }

        /// <summary>
        /// Lists under the search box the items, the searchable menu elements and the host programs
        /// that match; the file system is searched on a worker thread, and only the newest search
        /// may show its result.
        /// </summary>
        private void Search()
        {
            // The watermark counts as an empty filter, and surrounding spaces are ignored.
            string filter = _SearchTextBox.Text == _SearchTextBox.WatermarkText ? string.Empty : _SearchTextBox.Text.Trim();
            // The new Guid is stored before anything else, so any running worker sees at once that
            // it is outdated.
            Guid searchGuid = _SearchGuid = Guid.NewGuid();
            // Keeps the search box at index 0 and disposes the former results.
            ClearDropDown(_SearchMenu, 1);
            if (filter.Length == 0)
                return;

            if (_SearchMode == EnumSearchMode.FileSystem)
            {
                new Thread(() =>
                {
                    // A filter containing a backslash is searched as a path; other text is looked
                    // up from the item folders. The predicate reads the field each time, so the
                    // service can tell a search has been superseded.
                    var result = filter.Contains('\\') ? FileSystemService.GetFileSystemItemList(filter, searchGuid, g => g == _SearchGuid) : FileSystemService.GetFileSystemItemListFromSyFolder(filter, searchGuid, g => g == _SearchGuid);
                    // Null ends the thread with nothing shown.
                    if (result == null)
                        return;
                    // The title says no folder was found when an item-folder search found none;
                    // otherwise it reports the distinct files and folders found.
                    string title = result.SearchedInSyFolder && result.FolderFound == 0 ? LangHelper.FormTaskBar_searchFileSystem_NoFolder
                        : string.Format(result.SearchedInSyFolder ? LangHelper.FormTaskBar_searchFileSystemSyFolder_Title : LangHelper.FormTaskBar_searchFileSystemRaw_Title, result.DistinctFileResultTotal, result.FolderFound);
                    List<ToolStripItem> found = new List<ToolStripItem> { FormHelper.CreateLabel(title) };
                    found.AddRange(result.FileResultList.Select(CreateWinItemEntry));
                    // The entries are built on the worker and posted together with the Guid they
                    // belong to.
                    BeginInvoke(new AppDelegateGraphicalObjects.CallbackFromSearchThread(CallbackFromSearchThread), searchGuid, found, _SearchMenu);
                }) { IsBackground = true }.Start();
                return;
            }

            // Items match by name, and by description too in that mode.
            List<SyBaseEntity> syItems = SyItemsService.GetFlatSyItemList(filter, _SearchMode == EnumSearchMode.SyMenuItemAndDescription, true, false);
            if (ConfigurationHelper.SearchOrderedByExecutionCounter)
                syItems = SyItemExecutionCounterService.OrderSyItemListByExecutionIteration(syItems);
            List<ToolStripItem> results = syItems.Select(i => (ToolStripItem)CreateSyItemEntry(i)).ToList();
            // Menu elements that are searchable join when their text contains the filter, ignoring
            // case; clones are added so the originals stay in their own menu.
            results.AddRange(_MenuStructureManager.ItemListForSearch.OfType<SyToolStripMenuItemBase>().Where(i => i.Text.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0).Select(i => i.Clone()));
            // Host programs are searched only when enabled; a null result adds nothing.
            var winItems = ConfigurationHelper.HostMenuItemsEnabled ? WinItemsService.GetFlatWinItemList(filter, searchGuid, g => g == _SearchGuid) : null;
            if (winItems != null)
                results.AddRange(winItems.FileResultList.Select(CreateWinItemEntry));
            // All kinds of result together are capped at ContextualMenuItemsMaxNumber; items come
            // first, so they are kept over elements and host programs.
            _SearchMenu.DropDownItems.AddRange(results.Take(ConfigurationHelper.ContextualMenuItemsMaxNumber).ToArray());
        }

        /// <summary>
        /// Runs on the UI thread; a result of an older search is dropped.
        /// </summary>
        private void CallbackFromSearchThread(Guid searchItemCurrentThreadInternal, List<ToolStripItem> itemList, SyToolStripMenuItemMarquee container)
        {
            // Compared on the UI thread, where _SearchGuid is written, so a search typed since
            // then wins.
            if (searchItemCurrentThreadInternal == _SearchGuid)
                container.DropDownItems.AddRange(itemList.ToArray());
        }

        #endregion

        #region Start, elements' screens, exit

        /// <summary>
        /// The start-up work the settings ask for.
        /// </summary>
        private void StartUp()
        {
            // Steps run in this order, on the UI thread, while the form is being constructed.
            if (ConfigurationHelper.SplashScreenEnabled)
                new FormSplash().ShowWithAutoClose();

            if (ConfigurationHelper.IsFirstTimeOnSyMenu)
                notifyIcon.ShowBalloonTip(10000, ConfigurationHelper.AppTitle, LangHelper.FormTaskBar_firstTimeOnSyMenu, ToolTipIcon.Info);

            // After an update the user may choose to open the changelog page.
            if (ConfigurationHelper.IsSyMenuJustUpdated && MessageBox.Show(LangHelper.FormTaskBar_mainAlert4, ConfigurationHelper.AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                ProcessHelper.ProcessStartCore(ConfigurationHelper.UrlWebSiteChangelog);

            // With a start delay configured, each item's wait happens here before the menu is
            // first shown.
            if (ConfigurationHelper.AutoexecOnStartEnabled)
                LaunchAutoexecItems(true);

            if (ConfigurationHelper.ExtensionManagerEnabled)
                ExtensionManagerService.Start();

            PluginHelper.ExecuteStartupPlugins();
            // Watchers start after the items and the menu exist, since hotkeys and gestures open
            // that menu.
            StartWatchers();
            ShowStartMenuButton();

            // Runs on a background thread; CheckNewVersion returns its result to the UI thread
            // itself.
            if (ConfigurationHelper.CheckNewVersionEnabled)
                new Thread(() => CheckNewVersion(false)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Hotkeys: SyMenu's two shortcuts and the items' own; gestures with the configured mouse
        /// button.
        /// </summary>
        private void StartWatchers()
        {
            // Called again by each Reload, so the handler is removed and the watcher stopped
            // first; otherwise every reload would add another subscription.
            KeyLoggerService.Instance.ShortcutPressed -= KeyLogger_ShortcutPressed;
            KeyLoggerService.Instance.StopCustomShortcutWatcher();
            if (ConfigurationHelper.ShortcutManager)
            {
                KeyLoggerService.Instance.StartCustomShortcutWatcher();
                // SyMenu's own two shortcuts are registered alongside every program item that has
                // a shortcut, upper-cased.
                KeyLoggerService.Instance.ShortcutKeysList.AddRange(new[] { ConfigurationHelper.ShortcutKeySyMenu, ConfigurationHelper.ShortcutKeySyMenuSearch });
                KeyLoggerService.Instance.ShortcutKeysList.AddRange(SyItemsService.GetFlatSyItemList(true, true).OfType<SyProgramCmd>().Where(i => !string.IsNullOrEmpty(i.Shortcut)).Select(i => i.Shortcut.ToUpper()));
                KeyLoggerService.Instance.ShortcutPressed += KeyLogger_ShortcutPressed;
            }

            // The former filter is disposed even when gestures stay on; a new one is then created
            // and installed.
            _MouseFilter?.Dispose();
            _MouseFilter = null;
            if (ConfigurationHelper.GestureManager)
            {
                _MouseFilter = new LLMouseFilter();
                // A gesture shows the main menu through ContextMainMenuShow, which handles calls
                // from other threads.
                MouseGestureService.Instance.StartListening(_MouseFilter, ContextMainMenuShow);
                _MouseFilter.Install();
            }
        }

        private void KeyLogger_ShortcutPressed(ShortcutKeysPressedEventArgs args)
        {
            switch (args.ShortcutType)
            {
                case EnumShortcutType.SyMenuView:
                case EnumShortcutType.SyMenuSearch:
                    ContextMainMenuShow(new ShowMenuEventArgs(args.ShortcutType));
                    break;
                case EnumShortcutType.Control:
                    // Control steps the action modifier only while the menu is open and the
                    // structure contains the modifier.
                    if (contextMainMenu.Visible && MenuStructureManager.IsActionModifierAvailable())
                        _ActionModifier.NextAction();
                    break;
                case EnumShortcutType.Undefined:
                    // Any other key combination is looked up among the items' shortcuts; no match
                    // does nothing.
                    SyProgramCmd syItem = SyItemsService.GetItemFromShortcut(args.ShortcutString, true, false);
                    if (syItem != null)
                        LaunchCommandHelper.LaunchCommand(syItem, EnumSyItemAction.Run);
                    break;
            }
        }

        /// <summary>
        /// Items marked to run at start (or at close), limited to the computers they name (comma,
        /// semicolon or space separated); at start each waits the configured delay.
        /// </summary>
        private void LaunchAutoexecItems(bool onStart)
        {
            // An empty name list means every computer; otherwise the machine name must be one of
            // the entries, ignoring case, so "pc1; PC2" matches a machine named PC2.
            List<SyBaseEntity> autoexecItems = AutoexecHelper.GetAllAutoexecEnabledItem(onStart).Where(i => string.IsNullOrEmpty(i.AutoExecuteOnStartComputerNames)
                || i.AutoExecuteOnStartComputerNames.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Contains(Environment.MachineName, StringComparer.OrdinalIgnoreCase)).ToList();
            // With nothing to run the user is told by a tray balloon instead.
            if (autoexecItems.Count == 0)
            {
                notifyIcon.ShowBalloonTip(5000, ConfigurationHelper.AppTitle, onStart ? LangHelper.FormTaskBar_msg_NoAutoexecProgramOnStart : LangHelper.FormTaskBar_msg_NoAutoexecProgramOnClose, ToolTipIcon.Info);
                return;
            }

            foreach (SyBaseEntity syItem in autoexecItems)
            {
                // The delay is per item and blocks the calling thread: three items with a 5-second
                // delay start after 5, 10 and 15 seconds.
                if (onStart && ConfigurationHelper.AutoexecOnStartDelaySeconds > 0)
                    Thread.Sleep(ConfigurationHelper.AutoexecOnStartDelaySeconds * 1000);
                // Only at start can an item ask for elevation; at close every item simply runs.
                LaunchCommandHelper.LaunchCommand(syItem, onStart && syItem.AutoExecuteOnStartUACEnabled ? EnumSyItemAction.RunElevated : EnumSyItemAction.Run);
            }
        }

        /// <summary>
        /// Runs on a worker thread; a newer version opens FormUpdater, and when asked from the menu
        /// the user also hears that the version is current or why the check failed.
        /// </summary>
        private void CheckNewVersion(bool reportUpToDate)
        {
            try
            {
                // The online check runs here on the worker; only its result is passed to the UI
                // thread.
                Libraries.Entities.Entities.VersionChecker versionCheck = VersionCheckerHelper.CheckRunningVersion();
                BeginInvoke(new Action(() =>
                {
                    // An update is offered only when the online check worked and found a newer
                    // version.
                    if (versionCheck.IsOnlineCheckSucceded && !versionCheck.IsVersionUpdated)
                    {
                        using (FormUpdater form = new FormUpdater(versionCheck.AvailableVersionOnWeb, versionCheck.RunningVersion))
                            form.ShowDialog();
                    }
                    else if (reportUpToDate)
                    {
                        // Asked from the menu, the user gets either the up-to-date message or the
                        // error text of the check.
                        MessageBox.Show(versionCheck.IsOnlineCheckSucceded ? LangHelper.FormConfiguration_msg_UpToDateVersion : versionCheck.ErrorInOnLineCheck, ConfigurationHelper.AppTitle);
                    }
                }));
            }
            catch (Exception ex)
            {
                // Errors are only logged, so an automatic check at start-up stays silent.
                FileLogHelper.WriteError("Error in FormTaskBar.CheckNewVersion", ex);
            }
        }

        private void ShowConfiguration(SyBaseEntity itemToShow)
        {
            // Only one configuration window at a time: an open one is brought forward and no
            // rebuild follows.
            Form opened = FormHelper.GetOpenedForm(typeof(FormConfiguration));
            if (opened != null)
                opened.Activate();
            else
                ShowDialogAndRebuild(new FormConfiguration(itemToShow));
        }

        /// <summary>
        /// Items, options and structure may change in these screens, so the menu is built again
        /// when they close.
        /// </summary>
        private void ShowDialogAndRebuild(Form form)
        {
            // The form is disposed as soon as its dialog closes, then the menu is rebuilt.
            using (form)
                form.ShowDialog();
            Reload();
        }

        /// <summary>
        /// As the configuration form does: the login form only while no login has succeeded, then
        /// the app catalogue.
        /// </summary>
        private void ShowGetNewApps()
        {
            using (FormSPSMainLauncher launcher = new FormSPSMainLauncher())
            {
                // The login dialog is shown only when the launcher is not already logged in.
                if (!launcher.IsLoginSuccessfull)
                    launcher.ShowDialog();
                // Checked again after the dialog: a cancelled or failed login ends here without
                // opening the catalogue.
                if (!launcher.IsLoginSuccessfull)
                    return;
            }
            // The catalogue can also trigger a Reload itself, and one more follows when it closes.
            ShowDialogAndRebuild(new FormSPSMain(() => Reload()));
        }

        private void Reload()
        {
            // The item file is read again, so changes written by other screens are picked up.
            SyItemsService.DeserializeXml();
            SyItemsService.ResetListItems();
            BuildMainMenu();
            // Hotkeys depend on the items' shortcuts and settings, so the watchers restart with
            // the menu.
            StartWatchers();
            ShowStartMenuButton();
        }

        /// <summary>
        /// The Start menu button follows its setting: shown when it is on, closed when it is off.
        /// </summary>
        private void ShowStartMenuButton()
        {
            // Creates the button only when it is enabled and not yet open; its click opens the
            // menu as a tray click would.
            if (ConfigurationHelper.StartMenuButtonEnabled && _StartMenuButton == null)
            {
                _StartMenuButton = new FormStartMenuButton(() => ContextMainMenuShow(new ShowMenuEventArgs(EnumShortcutType.NoKey)));
                _StartMenuButton.Show();
            }
            else if (!ConfigurationHelper.StartMenuButtonEnabled && _StartMenuButton != null)
            {
                // Close disposes a modeless form, so the field is cleared and a new button is made
                // if the setting comes back on.
                _StartMenuButton.Close();
                _StartMenuButton = null;
            }
        }

        private void ExitSyMenu()
        {
            // With confirmation on, anything but Yes cancels the exit.
            if (ConfigurationHelper.ConfirmOnCloseEnabled && MessageBox.Show(LangHelper.FormTaskBar_ConfirmExit, LangHelper.FormTaskBar_Confirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Close-time autoexec items run before the lists are saved and the application exits.
            if (ConfigurationHelper.AutoexecOnCloseEnabled)
                LaunchAutoexecItems(false);
            // Application.Exit does not close the hidden main form under Mono, so these are saved here.
            SyItemRecentService.SaveRecentFiles();
            SyItemExecutionCounterService.SaveExecutionCounterFiles();
            Application.Exit();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The lists are saved, and watchers, services and the menu stopped, before the base
            // handler runs.
            SyItemRecentService.SaveRecentFiles();
            SyItemExecutionCounterService.SaveExecutionCounterFiles();
            KeyLoggerService.Instance.ShortcutPressed -= KeyLogger_ShortcutPressed;
            KeyLoggerService.Instance.StopCustomShortcutWatcher();
            _MouseFilter?.Dispose();
            ExtensionManagerService.Stop();
            _StartMenuButton?.Close();
            ReleaseMainMenu();
            // The icon is hidden explicitly so it does not linger in the tray after exit.
            notifyIcon.Visible = false;
            base.OnFormClosed(e);
        }

        #endregion

        /// <summary>
        /// The form itself is hidden as soon as the message loop shows it.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The handle already exists from the constructor, so hiding leaves BeginInvoke from
            // other threads working.
            Hide();
        }

        private void PluginHelper_SyItemsChangedByPlugin(object sender, EventArgs e)
        {
            // Plugins may raise this from another thread; the rebuild is posted to the UI thread.
            BeginInvoke(new Action(Reload));
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribed from the static event, so the closed form is no longer referenced or
            // called by it.
            PluginHelper.SyItemsChangedByPlugin -= PluginHelper_SyItemsChangedByPlugin;
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container, the menu with its renderer and the tray icon; NotifyIcon.Text
        /// accepts at most 63 characters, so a custom tooltip is expanded and shortened to that
        /// length, and any mouse button released on the icon shows the menu at the cursor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            contextMainMenu = new SyContextMenuStrip(components);
            notifyIcon = new NotifyIcon(components);
            SuspendLayout();
            // 
            // contextMainMenu
            // 
            contextMainMenu.Name = "contextMainMenu";
            contextMainMenu.Renderer = new SyToolStripRenderer();
            // 
            // notifyIcon
            // 
            notifyIcon.Icon = AppIconsFull.SyMenu;
            notifyIcon.Text = ConfigurationHelper.TooltipTextTaskbarIconEnabled ? StringHelper.ShortenLongString(Environment.ExpandEnvironmentVariables(ConfigurationHelper.TooltipTextTaskbarIconMessage), 63) : LangHelper.FormTaskBar_notifyIconText;
            notifyIcon.Visible = true;
            notifyIcon.MouseUp += (s, e) => ContextMainMenuShow(new ShowMenuEventArgs(EnumShortcutType.NoKey));
            // 
            // FormTaskBar
            // 
            ClientSize = new Size(0, 0);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormTaskBar";
            ShowInTaskbar = false;
            Text = ConfigurationHelper.AppTitle;
            ResumeLayout(false);
        }
    }
}
