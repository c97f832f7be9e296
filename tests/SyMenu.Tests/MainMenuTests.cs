/*
 * Tests the main form FormTaskBar, its context menu and the services behind it, using real items
 * saved in a fresh temporary folder. The constructor records every static ConfigurationHelper
 * value and the PATH variable that the tests change, then points the items, recent and counter
 * files into that folder and empties the item tree. Dispose puts all of them back. Because this
 * state is static, AssemblySetup turns off parallel tests. Most tests build items, call
 * StartSyMenu, which saves them and builds the form, then drive private handlers through
 * reflection and check the marker file, the menu or the saved files. The rules region calls the
 * services directly and builds no form.
 */
using SyMenu.Controls;
using SyMenu.Entities;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;
using SyMenu.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SyMenu.Tests
{
    /// <summary>
    /// The main menu's jobs through the main form FormTaskBar and the
    /// services behind its elements, on items saved in the items file of a temporary folder. The
    /// items are shell scripts that append a line to a marker file.
    /// </summary>
    public class MainMenuTests : IDisposable
    {
        /// <summary>
        /// Per-test folder, unique by a new guid; Dispose deletes it.
        /// </summary>
        private readonly string _Folder;
        /// <summary>
        /// Every item script appends a line to this file; Launched reads it back.
        /// </summary>
        private readonly string _Marker;
        /// <summary>
        /// This field and those down to _Theme hold values from before the test, so Dispose can
        /// restore them; a setting newly changed by a test must be saved here and restored in
        /// Dispose.
        /// </summary>
        private readonly FileInfo _ItemsFile;
        private readonly FileInfo _RecentFile;
        private readonly FileInfo _CounterFile;
        private readonly string _Structure;
        private readonly string _ShortcutKey;
        private readonly string _Path;
        private readonly bool _Splash;
        private readonly bool _CheckVersion;
        private readonly bool _LogActivities;
        private readonly bool _AutoexecOnStart;
        private readonly bool _AutoexecOnClose;
        private readonly bool _Gestures;
        private readonly bool _ConfirmOnClose;
        private readonly bool _SearchInside;
        private readonly int _RecentNumber;
        private readonly EnumMouseButton _GestureButton;
        /// <summary>
        /// Tuple order matches the deconstruction in Dispose: gradient 1, gradient 2, label colour,
        /// opacity, start button enabled, start button location.
        /// </summary>
        private readonly (string, string, string, double, bool, Point?) _Theme;
        /// <summary>
        /// Set by StartSyMenu; stays null in tests that never build the form, which CloseForm
        /// allows for.
        /// </summary>
        private FormTaskBar _Form;

        public MainMenuTests()
        {
            TestProfile.Ensure();
            _Folder = Path.Combine(Path.GetTempPath(), "symenu-menu-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_Folder);
            _Marker = Path.Combine(_Folder, "launched.txt");

            // The originals are read before any of them is overwritten below; swapping these two
            // blocks would save the test values instead.
            _ItemsFile = ConfigurationHelper.FileConfigurationItemsZippedFullPath;
            _RecentFile = ConfigurationHelper.FileRecentZippedFullPath;
            _CounterFile = ConfigurationHelper.FileExecutionCounterZippedFullPath;
            _Structure = ConfigurationHelper.XmlContextualMenuStructure;
            _ShortcutKey = ConfigurationHelper.ShortcutKeySyMenu;
            _Path = Environment.GetEnvironmentVariable("PATH");
            _Splash = ConfigurationHelper.SplashScreenEnabled;
            _CheckVersion = ConfigurationHelper.CheckNewVersionEnabled;
            _LogActivities = ConfigurationHelper.IsLogActivitiesEnabled;
            _AutoexecOnStart = ConfigurationHelper.AutoexecOnStartEnabled;
            _AutoexecOnClose = ConfigurationHelper.AutoexecOnCloseEnabled;
            _Gestures = ConfigurationHelper.GestureManager;
            _ConfirmOnClose = ConfigurationHelper.ConfirmOnCloseEnabled;
            _SearchInside = ConfigurationHelper.SearchInsideItemsEnabled;
            _RecentNumber = ConfigurationHelper.RecentSyItemsNumber;
            _GestureButton = ConfigurationHelper.GestureMouseButton;
            _Theme = (ConfigurationHelper.ColorBackGradient1, ConfigurationHelper.ColorBackGradient2, ConfigurationHelper.ColorLabel, ConfigurationHelper.Opacity, ConfigurationHelper.StartMenuButtonEnabled, ConfigurationHelper.StartMenuButtonLocation);

            // The items, recent and counter files move into the test folder, so saving and loading
            // never touch the profile's own files.
            ConfigurationHelper.FileConfigurationItemsZippedFullPath = new FileInfo(Path.Combine(_Folder, "SyMenuItem.zip"));
            ConfigurationHelper.FileRecentZippedFullPath = new FileInfo(Path.Combine(_Folder, "SyMenuRecent.zip"));
            ConfigurationHelper.FileExecutionCounterZippedFullPath = new FileInfo(Path.Combine(_Folder, "SyMenuExecutionCounter.zip"));
            // Tests look up elements such as Tools, Search, Reload and Exit by name, and Element
            // throws if one is missing from this structure.
            ConfigurationHelper.XmlContextualMenuStructure = MenuStructureManager.GetPredefinedMenuStructure(EnumMenuStructure.Advanced).GetXml();
            ConfigurationHelper.SplashScreenEnabled = false;
            ConfigurationHelper.CheckNewVersionEnabled = false;
            // The click test reads the ItemExecutions table of the activity log, which needs
            // logging on.
            ConfigurationHelper.IsLogActivitiesEnabled = true;
            // Windows commands run through cmd.exe, whose stand-in is built beside SyMenu.exe.
            Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(typeof(FormTaskBar).Assembly.Location) + Path.PathSeparator + _Path);
            // Each test starts from an empty root and item list, with no hotkey subscribers left
            // by the forms of earlier tests.
            SyRootService.Instance = new SyRootItem();
            SyItemsService.ResetListItems();
            ForgetHotkeyListeners();
        }

        public void Dispose()
        {
            // The form closes first. Separate launchers and splash windows a failed test left open
            // are closed next; ToList copies the list so closing does not alter the collection
            // being walked.
            CloseForm();
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is FormSeparateLauncher || f is FormSplash).ToList())
            {
                form.Close();
            }
            ConfigurationHelper.FileConfigurationItemsZippedFullPath = _ItemsFile;
            ConfigurationHelper.FileRecentZippedFullPath = _RecentFile;
            ConfigurationHelper.FileExecutionCounterZippedFullPath = _CounterFile;
            ConfigurationHelper.XmlContextualMenuStructure = _Structure;
            ConfigurationHelper.ShortcutKeySyMenu = _ShortcutKey;
            Environment.SetEnvironmentVariable("PATH", _Path);
            ConfigurationHelper.SplashScreenEnabled = _Splash;
            ConfigurationHelper.CheckNewVersionEnabled = _CheckVersion;
            ConfigurationHelper.IsLogActivitiesEnabled = _LogActivities;
            ConfigurationHelper.AutoexecOnStartEnabled = _AutoexecOnStart;
            ConfigurationHelper.AutoexecOnCloseEnabled = _AutoexecOnClose;
            ConfigurationHelper.GestureManager = _Gestures;
            ConfigurationHelper.ConfirmOnCloseEnabled = _ConfirmOnClose;
            ConfigurationHelper.SearchInsideItemsEnabled = _SearchInside;
            ConfigurationHelper.RecentSyItemsNumber = _RecentNumber;
            ConfigurationHelper.GestureMouseButton = _GestureButton;
            (ConfigurationHelper.ColorBackGradient1, ConfigurationHelper.ColorBackGradient2, ConfigurationHelper.ColorLabel, ConfigurationHelper.Opacity, ConfigurationHelper.StartMenuButtonEnabled, ConfigurationHelper.StartMenuButtonLocation) = _Theme;
            // After the restore, the tree is emptied again and the menu structure is read from the
            // restored setting, so the next test starts from the saved state.
            SyRootService.Instance = new SyRootItem();
            SyItemsService.ResetListItems();
            MenuStructureManager.RefreshStructureFromConfiguration();
            // A failed delete is ignored, so cleanup cannot fail the test.
            try { Directory.Delete(_Folder, true); } catch { }
        }

        #region helpers
        /// <summary>
        /// Passed as the drive argument to every item this class creates.
        /// </summary>
        private static string Drive => ConfigurationHelper.AppDrive;

        /// <summary>
        /// A program item: a script that appends its name (and its parameters) to the marker file.
        /// </summary>
        private SyProgramCmd NewProgram(Libraries.Interfaces.ISyContainer parent, string name, string param = "")
        {
            // Spaces become underscores in the script name: "Notes writer" gives Notes_writer.sh.
            string script = Path.Combine(_Folder, name.Replace(' ', '_') + ".sh");
            // The script echoes the quoted name followed by "$@", so parameters land on the same
            // line: "Editor" started with --new writes "Editor --new".
            File.WriteAllText(script, "#!/bin/sh\necho \"" + name + "\" \"$@\" >> \"" + _Marker + "\"\n");
            // The script is run directly, so it must be executable before any launch.
            Chmod(script);
            return new SyProgramCmd(parent, Drive, name, script, string.Empty, param);
        }

        private static void Chmod(string file)
        {
            // Waits for chmod to end, so the mode is set before the item can be started.
            using (var chmod = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chmod", "+x \"" + file + "\"") { UseShellExecute = false }))
            {
                chmod.WaitForExit();
            }
        }

        /// <summary>
        /// Saves the items into the items file and starts the main form on it, as Program.Main does.
        /// </summary>
        private FormTaskBar StartSyMenu()
        {
            SyItemsService.SerializeXml();
            _Form = new FormTaskBar();
            // Lets the new form handle its queued messages before the test goes on.
            Application.DoEvents();
            return _Form;
        }

        private void CloseForm()
        {
            // Lets Dispose call this whether or not the test built a form or has already disposed
            // it.
            if (_Form == null || _Form.IsDisposed)
                return;
            ForgetHotkeyListeners();
            _Form.Close();
            _Form.Dispose();
        }

        /// <summary>
        /// The keyboard listener is one for the process; main forms of earlier tests stay
        /// subscribed to it, so they are dropped.
        /// </summary>
        private static void ForgetHotkeyListeners()
        {
            // Sets the private ShortcutPressed field, the delegate behind the event, to null on
            // the shared instance, which drops every subscriber at once. If the field is renamed,
            // GetField returns null and this line throws.
            typeof(KeyLoggerNew).GetField("ShortcutPressed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(KeyLoggerService.Instance, null);
        }

        /// <summary>
        /// Read on each use, so it always belongs to the current _Form.
        /// </summary>
        private ContextMenuStrip MainMenu => (ContextMenuStrip)typeof(FormTaskBar).GetField("contextMainMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Form);

        /// <summary>
        /// Depth first: each item comes before the items of its drop-down, and only
        /// ToolStripMenuItem entries are descended into.
        /// </summary>
        private static IEnumerable<ToolStripItem> AllItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripMenuItem menuItem)
                    foreach (ToolStripItem child in AllItems(menuItem.DropDownItems))
                        yield return child;
            }
        }

        /// <summary>
        /// Matches on the Name of the element; First throws InvalidOperationException when no
        /// element matches.
        /// </summary>
        private ToolStripMenuItem Element(string name) => AllItems(MainMenu.Items).OfType<ToolStripMenuItem>().First(i => i.Name == name);

        /// <summary>
        /// Matches on the item's Guid; entries that carry no item are skipped.
        /// </summary>
        private SyToolStripMenuItemMarquee Entry(SyBaseEntity item) => AllItems(MainMenu.Items).OfType<SyToolStripMenuItemMarquee>().First(i => i.SyItem != null && i.SyItem.Guid == item.Guid);

        private static void RightClick(ToolStripItem entry)
        {
            // Calls the protected OnMouseDown and OnMouseUp handlers directly, in that order, with
            // the right button at 0,0 and one click.
            MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
            Call(entry, "OnMouseDown", right);
            Call(entry, "OnMouseUp", right);
        }

        /// <summary>
        /// Containers get a new guid at each load, so their entry is found by name.
        /// </summary>
        private SyToolStripMenuItemMarquee EntryByName(string name) => AllItems(MainMenu.Items).OfType<SyToolStripMenuItemMarquee>().First(i => i.SyItem != null && i.SyItem.Name == name);

        /// <summary>
        /// One line per launch, in the order the scripts wrote them; an empty array until the first
        /// launch.
        /// </summary>
        private string[] Launched => File.Exists(_Marker) ? File.ReadAllLines(_Marker) : new string[0];

        /// <summary>
        /// Keeps the message loop going until the condition holds (launched programs run on their
        /// own, search results come back from a worker thread).
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            // Fails the test when TestProfile.WaitFor returns false.
            Assert.True(TestProfile.WaitFor(condition, 10));
        }

        private static object Call(object owner, string method, params object[] args)
        {
            // A Type as owner means a static method, invoked with a null target; otherwise the
            // owner's runtime type is searched. The name must not be overloaded there, or
            // GetMethod throws AmbiguousMatchException, and private methods of a base class are
            // not found.
            Type type = owner as Type ?? owner.GetType();
            return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(owner is Type ? null : owner, args);
        }

        /// <summary>
        /// Runs the action and closes the modal windows it opens (message boxes, dialogs), returning
        /// their captions.
        /// </summary>
        private static List<string> ClosingDialogs(Action action)
        {
            List<string> captions = new List<string>();
            // A Forms timer ticks on the UI thread, so it fires inside the message loop that a
            // modal window runs while action waits on it. Dialogs that open after action returns
            // are missed, because the timer is disposed by then.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open forms, since closing one changes
                    // Application.OpenForms. Captions are collected in the order the windows are
                    // closed.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal || f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        captions.Add(form.Text);
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        /// <summary>
        /// What the low-level keyboard hook would deliver for a key pressed alone.
        /// </summary>
        private static void PressKeyThroughTheHook(Keys key)
        {
            // The block stands for the hook's data, whose first 32-bit field is the virtual-key
            // code, as in the Windows low-level keyboard structure.
            IntPtr keyboardData = Marshal.AllocHGlobal(32);
            try
            {
                Marshal.WriteInt32(keyboardData, (int)key);
                // Code 0 and WM_KEYDOWN are passed as the hook's code and message. The block is
                // freed in finally even when the callback throws.
                Call(KeyLoggerService.Instance, "KeyboardHookCallback", 0, (IntPtr)(int)WindowsAPI.KeyStates.WM_KEYDOWN, keyboardData);
            }
            finally
            {
                Marshal.FreeHGlobal(keyboardData);
            }
        }
        #endregion

        [Fact]
        public void TheHotkeyThroughTheKeyboardHookShowsTheMainMenu()
        {
            ConfigurationHelper.ShortcutKeySyMenu = "F12";
            NewProgram(SyRootService.Instance, "Editor");
            StartSyMenu();

            PressKeyThroughTheHook(Keys.F12);

            // Checked right after the call, with no wait. The menu is then closed so later steps
            // do not find it open.
            Assert.True(MainMenu.Visible);
            MainMenu.Close();
        }

        [Fact]
        public void GesturesThroughTheMouseHookShowTheMenuOrLaunchTheLinkedItem()
        {
            ConfigurationHelper.GestureManager = true;
            ConfigurationHelper.GestureMouseButton = EnumMouseButton.Right;
            SyProgramCmd editor = NewProgram(SyRootService.Instance, "Editor");
            editor.Gesture = "R";
            StartSyMenu();
            // The mouse filter is a private field of the form.
            object mouseFilter = typeof(FormTaskBar).GetField("_MouseFilter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Form);
            // The point reaches the filter only through Cursor.Position, set just before each
            // call; lParam is zero.
            Action<int, Point> hook = (message, point) =>
            {
                Cursor.Position = point;
                Call(mouseFilter, "MouseHookCallback", 0, (IntPtr)message, IntPtr.Zero);
            };

            // Right button down, a move to the right, button up: the gesture "R" of the item.
            hook(WindowsAPI.WM_RBUTTONDOWN, new Point(300, 300));
            // From 300,300 to 400,305 is 100 right and 5 down, mostly to the right, which forms
            // the gesture "R" linked to Editor.
            hook(WindowsAPI.WM_MOUSEMOVE, new Point(400, 305));
            hook(WindowsAPI.WM_RBUTTONUP, new Point(400, 305));
            WaitFor(() => Launched.Contains("Editor"));

            // A move down is SyMenu's own gesture.
            hook(WindowsAPI.WM_RBUTTONDOWN, new Point(300, 300));
            // From 300,300 to 305,400 is 5 right and 100 down, a move down.
            hook(WindowsAPI.WM_MOUSEMOVE, new Point(305, 400));
            hook(WindowsAPI.WM_RBUTTONUP, new Point(305, 400));
            Assert.True(MainMenu.Visible);
            MainMenu.Close();
        }

        [Fact]
        public void AnItemHotkeyThroughTheKeyboardHookLaunchesTheItem()
        {
            NewProgram(SyRootService.Instance, "Editor").Shortcut = "F11";
            StartSyMenu();

            PressKeyThroughTheHook(Keys.F11);

            WaitFor(() => Launched.Contains("Editor"));
        }

        [Fact]
        public void AClickOnAnItemRunsItAndRecordsRecentCounterAndActivityLog()
        {
            SyProgramCmd editor = NewProgram(SyRootService.Instance, "Editor", " --new");
            // This command is run through cmd, which the PATH set in the constructor finds beside
            // SyMenu.exe; it appends the line "wincmd" to the marker.
            SyWinCmd command = new SyWinCmd(SyRootService.Instance, Drive, "Echo", "echo wincmd >> " + _Marker, string.Empty, string.Empty);
            StartSyMenu();
            // Read before the click, so the check is relative to any count already stored.
            int before = SyItemExecutionCounterService.GetExecutionIteration(editor.Guid);

            Entry(editor).PerformClick();
            Entry(command).PerformClick();

            WaitFor(() => Launched.Contains("Editor --new") && Launched.Contains("wincmd"));
            // Echo was clicked last, so it comes first in the recent list.
            Assert.Equal(new[] { "Echo", "Editor" }, SyItemRecentService.RecentFileList.Select(i => i.Name).Take(2));
            Assert.Equal(before + 1, SyItemExecutionCounterService.GetExecutionIteration(editor.Guid));
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + ConfigurationHelper.FileLogActivitiesFullPath.FullName + ";Version=3;"))
            {
                connection.Open();
                // Limited to this item's guid by a parameter; one click must leave exactly one
                // row.
                var count = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM ItemExecutions WHERE Guid = @guid", connection);
                count.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@guid", editor.Guid));
                Assert.Equal(1L, Convert.ToInt64(count.ExecuteScalar()));
            }
        }

        [Fact]
        public void TheRightClickActionMenuDeletesTheItemAfterConfirmation()
        {
            SyProgramCmd editor = NewProgram(SyRootService.Instance, "Editor");
            SyDocument readme = new SyDocument(SyRootService.Instance, Drive, "Readme", Path.Combine(_Folder, "readme.txt"), string.Empty, string.Empty);
            StartSyMenu();
            Point place = MainMenu.Location;
            // A right-button press, release and move on the menu itself, with the move 100 right
            // and 50 down of the press at 5,5, must not drag the menu.
            Call(MainMenu, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Call(MainMenu, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Call(MainMenu, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 105, 55, 0));
            Assert.Equal(place, MainMenu.Location);

            SyToolStripMenuItemMarquee document = Entry(readme);
            RightClick(document);
            ToolStripItem[] actions = document.DropDownItems.Cast<ToolStripItem>().ToArray();
            // For a document, Run As is disabled, and so is the last action.
            Assert.False(actions.Single(a => Equals(a.Tag, EnumSyItemAction.RunAs)).Enabled);
            Assert.False(actions.Last().Enabled);

            SyToolStripMenuItemMarquee program = Entry(editor);
            RightClick(program);
            // The last drop-down entry is a submenu, and the confirmation is the DeleteItem entry
            // inside it, so no dialog needs closing.
            ToolStripMenuItem delete = (ToolStripMenuItem)program.DropDownItems[program.DropDownItems.Count - 1];
            delete.DropDownItems.OfType<ToolStripMenuItem>().Single(i => Equals(i.Tag, EnumSyItemAction.DeleteItem)).PerformClick();

            // Reads the items file back, so the check covers what was saved, not only the tree in
            // memory.
            SyItemsService.DeserializeXml();
            Assert.Equal(new[] { "Readme" }, SyRootService.Instance.ListItems.Select(i => i.Name));
        }

        [Fact]
        public void TheActionMenuMovesBetweenEntriesWithoutDisposingItsSharedItems()
        {
            SyProgramCmd editor = NewProgram(SyRootService.Instance, "Editor");
            SyProgramCmd viewer = NewProgram(SyRootService.Instance, "Viewer");
            StartSyMenu();

            // Two rounds, so the action items move from Editor to Viewer and back again. The
            // emptied Editor entry and the undisposed Viewer actions show the items are moved, not
            // disposed.
            for (int round = 0; round < 2; round++)
            {
                RightClick(Entry(editor));
                _Form.ContextMainMenuShow(new ShowMenuEventArgs(EnumShortcutType.NoKey));
                RightClick(Entry(viewer));
                RightClick(Entry(viewer));
                Assert.Empty(Entry(editor).DropDownItems);
                Assert.DoesNotContain(Entry(viewer).DropDownItems.Cast<ToolStripItem>(), a => a.IsDisposed);
            }
            MainMenu.Close();
        }

        [Fact]
        public void ALeftClickOnAPlainFolderLaunchesIt()
        {
            // The folder path does not exist, so the launch shows up as the single generic error
            // box it raises.
            string missing = Path.Combine(_Folder, "missing");
            new SyFolder(SyRootService.Instance, Drive, "Docs", missing, string.Empty, string.Empty);
            StartSyMenu();

            // Found by name, because containers get a new guid at each load.
            List<string> messages = ClosingDialogs(() => EntryByName("Docs").PerformClick());

            Assert.Equal(new[] { LangHelper.SyMenu_GenericErrorTitle }, messages);
        }

        [Fact]
        public void TheMenuIsPaintedInTheThemeColoursAndEmphasizedItemsAreBold()
        {
            // Both gradient colours are equal, so the middle pixel must be exactly 0x10,0x20,0x30
            // whatever the gradient's direction.
            ConfigurationHelper.ColorBackGradient1 = ConfigurationHelper.ColorBackGradient2 = "#102030";
            ConfigurationHelper.Opacity = 0.8;
            ConfigurationHelper.ColorLabel = "#FF0000";
            NewProgram(SyRootService.Instance, "Editor").IsBold = true;
            NewProgram(SyRootService.Instance, "Viewer");
            new SyMenu.Libraries.Entities.SyLabel(SyRootService.Instance, Drive, "Tools");
            StartSyMenu();

            ToolStripMenuItem tools = Element(MenuStructureManager.ElementTools);
            tools.ShowDropDown();
            using (Bitmap bitmap = new Bitmap(tools.DropDown.Width, tools.DropDown.Height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                tools.DropDown.Renderer.DrawToolStripBackground(new ToolStripRenderEventArgs(graphics, tools.DropDown));
                Assert.Equal(Color.FromArgb(0x10, 0x20, 0x30).ToArgb(), bitmap.GetPixel(bitmap.Width / 2, bitmap.Height / 2).ToArgb());

                // A label is a disabled entry, which the toolkit hands over grey; it keeps the theme's label colour.
                SyToolStripLabel label = AllItems(MainMenu.Items).OfType<SyToolStripLabel>().Single(i => i.Text == "Tools");
                // SystemColors.GrayText is passed in; the renderer must ignore it and draw red.
                tools.DropDown.Renderer.DrawItemText(new ToolStripItemTextRenderEventArgs(graphics, label, label.Text, new Rectangle(Point.Empty, bitmap.Size), SystemColors.GrayText, label.Font, TextFormatFlags.Left));
                // Passes if any pixel in the label's height is red.
                Assert.Contains(Enumerable.Range(0, bitmap.Width), x => Enumerable.Range(0, label.Height).Any(y => bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()));
            }
            // Compared to two decimal places.
            Assert.Equal(0.8, tools.DropDown.Opacity, 2);
            Assert.Equal(new[] { true, false }, new[] { "Editor", "Viewer" }.Select(n => EntryByName(n).Font.Bold));
            tools.HideDropDown();
        }

        [Fact]
        public void TheStartMenuButtonShowsTheMenuKeepsItsDraggedPlaceAndFollowsItsSetting()
        {
            ConfigurationHelper.StartMenuButtonEnabled = true;
            ConfigurationHelper.StartMenuButtonLocation = null;
            StartSyMenu();
            FormStartMenuButton button = (FormStartMenuButton)typeof(FormTaskBar).GetField("_StartMenuButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Form);
            // A null location puts the button at the bottom left of the primary screen: x 0, y the
            // screen's bottom minus the button's height.
            Assert.Equal(new Point(0, Screen.PrimaryScreen.Bounds.Bottom - button.Height), button.Location);

            // A press and release with no move in between is a click, which shows the menu.
            Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.True(MainMenu.Visible);
            MainMenu.Close();

            Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // Moving from 5,5 to 105,-95 drags the button 100 right and 100 up.
            Call(button, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 105, -95, 0));
            Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 105, -95, 0));
            Point dragged = button.Location;
            // The location is cleared in memory and the configuration is read back, so the equal
            // result shows that the drag was saved.
            ConfigurationHelper.StartMenuButtonLocation = null;
            ConfigurationHelper.DeserializeXml();
            Assert.Equal(dragged, ConfigurationHelper.StartMenuButtonLocation);

            ConfigurationHelper.StartMenuButtonEnabled = false;
            // With the button turned off, Reload must close its window.
            Element(MenuStructureManager.ElementReload).PerformClick();
            Assert.Empty(Application.OpenForms.OfType<FormStartMenuButton>());
        }

        [Fact]
        public void TheActionModifierCyclesTheSixActionsAndSkipsElevationWhenElevated()
        {
            SyToolStripMenuItemActionModifier modifier = new SyToolStripMenuItemActionModifier();
            List<EnumSyItemAction> seen = new List<EnumSyItemAction>();
            for (int i = 0; i < 6; i++)
            {
                seen.Add(modifier.CurrentAction);
                modifier.NextAction();
            }

            List<EnumSyItemAction> expected = new List<EnumSyItemAction> { EnumSyItemAction.Run, EnumSyItemAction.OpenFolderContainer, EnumSyItemAction.Properties, EnumSyItemAction.RunAs, EnumSyItemAction.RunElevated, EnumSyItemAction.ConfigureItem };
            // When elevated, RunElevated is skipped, so the cycle runs Run, OpenFolderContainer,
            // Properties, RunAs, ConfigureItem and wraps to Run as the sixth value.
            if (UacHelper.IsSyMenuElevated)
            {
                expected.Remove(EnumSyItemAction.RunElevated);
                expected.Add(EnumSyItemAction.Run);
            }
            Assert.Equal(expected, seen);
        }

        [Fact]
        public void SearchFindsItemsByNameThenByDescriptionThenInSearchableFolders()
        {
            NewProgram(SyRootService.Instance, "Notes writer").Description = "writes a marker line";
            NewProgram(SyRootService.Instance, "Marker two");
            Directory.CreateDirectory(Path.Combine(_Folder, "docs", "sub"));
            File.WriteAllText(Path.Combine(_Folder, "docs", "sub", "budget.txt"), "x");
            SyFolder docs = new SyFolder(SyRootService.Instance, Drive, "Docs", Path.Combine(_Folder, "docs"), string.Empty, string.Empty) { IsSearchable = true };
            StartSyMenu();
            ToolStripTextBox searchBox = (ToolStripTextBox)typeof(FormTaskBar).GetField("_SearchTextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Form);
            ToolStripMenuItem results = Element(MenuStructureManager.ElementSearch);
            // The first drop-down entry is not a result and is skipped.
            Func<string[]> found = () => results.DropDownItems.Cast<ToolStripItem>().Skip(1).Select(i => i.Text).ToArray();

            // "mar" matches the name "Marker two".
            searchBox.Text = "mar";
            Assert.Contains("Marker two", found());
            // "line" appears only in the description of "Notes writer", so it is not found while
            // descriptions are not searched.
            searchBox.Text = "line";
            Assert.DoesNotContain("Notes writer", found());

            // The first F3 adds descriptions to the search.
            Call(_Form, "SearchTextBox_KeyDown", searchBox, new KeyEventArgs(Keys.F3));
            Assert.Contains("Notes writer", found());

            // A second F3 moves on to the searchable folders. "*budget*" must find budget.txt in a
            // subfolder of Docs, and the result arrives from a worker thread, hence WaitFor.
            Call(_Form, "SearchTextBox_KeyDown", searchBox, new KeyEventArgs(Keys.F3));
            searchBox.Text = "*budget*";
            WaitFor(() => found().Contains("budget.txt"));
        }

        [Fact]
        public void MyComputerListsTheShortcutsOfTheStartMenuFolder()
        {
            string startMenu = Path.Combine(_Folder, "StartMenu");
            Directory.CreateDirectory(Path.Combine(startMenu, "Programs", "Accessories"));
            SyProgramCmd tool = NewProgram(SyRootService.Instance, "Tool");
            using (ShellShortcut shortcut = new ShellShortcut(Path.Combine(startMenu, "Programs", "Accessories", "Marker tool.lnk")))
            {
                shortcut.Path = tool.PathReal;
                shortcut.Arguments = "-x";
                shortcut.Save();
            }
            using (ShellShortcut shortcut = new ShellShortcut(Path.Combine(startMenu, "Programs", "Gone.lnk")))
            {
                shortcut.Path = Path.Combine(_Folder, "missing.exe");
                shortcut.Save();
            }
            // A folder that holds only subfolders is listed with them.
            foreach (string game in new[] { "Cards", "Chess" })
            {
                Directory.CreateDirectory(Path.Combine(startMenu, "Programs", "Games", game));
                using (ShellShortcut shortcut = new ShellShortcut(Path.Combine(startMenu, "Programs", "Games", game, game + ".lnk")))
                {
                    shortcut.Path = tool.PathReal;
                    shortcut.Save();
                }
            }
            // The Start Menu folder is read once, when the service starts; it is started again here
            // on the folder of this test.
            Environment.SetEnvironmentVariable("SYMENU_STARTMENU", startMenu);
            // Invoking the type initializer runs the static constructor again, which now reads
            // this variable. The variable is cleared right after, so later code does not see it.
            typeof(WinItemsService).TypeInitializer.Invoke(null, null);
            Environment.SetEnvironmentVariable("SYMENU_STARTMENU", null);

            ManualResetEvent loaded = new ManualResetEvent(false);
            WinItemsService.InitializeHostProgramsList(() => loaded.Set());
            // The callback sets the event when loading ends; the test waits at most 10 seconds for
            // it.
            Assert.True(loaded.WaitOne(10000));

            WinContainerEntity accessories = WinItemsService.GetFolderedWinItemList().WindowsContainerList.Single(c => c.Name == "Accessories");
            WinBaseEntity markerTool = accessories.WindowsItemList.Single();
            // The shortcut's name without .lnk, its target and its arguments are kept.
            Assert.Equal(new[] { "Marker tool", tool.PathReal, "-x" }, new[] { markerTool.Name, markerTool.Path, markerTool.Param });
            Assert.Equal(new[] { "Marker tool" }, WinItemsService.GetFlatWinItemList("tool", Guid.NewGuid(), g => true).FileResultList.Select(i => i.Name));
            // Games holds only the subfolders Cards and Chess, and both are listed under it;
            // OrderBy makes the check independent of listing order.
            Assert.Equal(new[] { "Cards", "Chess" }, WinItemsService.GetFolderedWinItemList().WindowsContainerList.Single(c => c.Name == "Games").WindowsContainerList.Select(c => c.Name).OrderBy(c => c));
        }

        [Fact]
        public void RecentAndMostExecutedAreSavedInConfigAndReadBack()
        {
            SyProgramCmd editor = NewProgram(SyRootService.Instance, "Editor");
            SyProgramCmd viewer = NewProgram(SyRootService.Instance, "Viewer");
            StartSyMenu();
            // Viewer is run once and Editor twice, so Editor is both the latest and the most used.
            Entry(viewer).PerformClick();
            Entry(editor).PerformClick();
            Entry(editor).PerformClick();
            int editorRuns = SyItemExecutionCounterService.GetExecutionIteration(editor.Guid);

            SyItemRecentService.SaveRecentFiles();
            SyItemExecutionCounterService.SaveExecutionCounterFiles();
            // The list is saved and read back, so the order checked below comes from the file.
            SyItemRecentService.InitializeRecentFileList();

            Assert.True(ConfigurationHelper.FileExecutionCounterZippedFullPath.Exists);
            Assert.Equal(new[] { "Editor", "Viewer" }, SyItemRecentService.RecentFileList.Select(i => i.Name));
            // The counter file is zipped xml, with one guid and counter attribute pair per item.
            Assert.Contains($"guid=\"{editor.Guid}\" counter=\"{editorRuns}\"", CompressionHelper.UnzipFileToString(ConfigurationHelper.FileExecutionCounterZippedFullPath.FullName));
        }

        [Fact]
        public void ALinkedFolderOpensAsASubmenuOfItsContent()
        {
            Directory.CreateDirectory(Path.Combine(_Folder, "linked", "sub"));
            File.WriteAllText(Path.Combine(_Folder, "linked", "a.txt"), "a");
            SyFolder linked = new SyFolder(SyRootService.Instance, Drive, "Linked", Path.Combine(_Folder, "linked"), string.Empty, string.Empty) { IsLink = true };
            StartSyMenu();

            SyToolStripMenuItemMarquee entry = Entry(linked);
            entry.ShowDropDown();

            // The subfolder is listed before the file.
            Assert.Equal(new[] { "sub", "a.txt" }, entry.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            entry.HideDropDown();
        }

        [Fact]
        public void AContainerMarkedSeparateOpensItsOwnWindowThatRunsItsItems()
        {
            SyContainer box = new SyContainer(SyRootService.Instance, Drive, "Box", string.Empty, EnumAppIcon.FolderOpenedYellow) { IsSeparateLauncher = true };
            NewProgram(box, "Inside");
            new Libraries.Entities.SyLabel(box, Drive, "Caption");
            StartSyMenu();

            EntryByName("Box").PerformClick();

            // Single fails if the click opened no launcher window or more than one.
            FormSeparateLauncher launcher = Application.OpenForms.OfType<FormSeparateLauncher>().Single();
            TreeView tree = (TreeView)typeof(FormSeparateLauncher).GetField("treeViewItems", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(launcher);
            // The tree keeps the order the items were added in, including the label.
            Assert.Equal(new[] { "Inside", "Caption" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            tree.SelectedNode = tree.Nodes[0];
            // Enter on the selected first node runs "Inside".
            Call(launcher, "treeViewItems_KeyDown", tree, new KeyEventArgs(Keys.Enter));
            WaitFor(() => Launched.Contains("Inside"));
            launcher.Close();
        }

        [Fact]
        public void AutoexecRunsTheMarkedItemsInOrderOnStartAndFromTheMenuElement()
        {
            // The items are created as Third, First, Second, but each has an autoexecOnStartOrder,
            // so the marker must read First, Second, Third: the runs follow the order value, not
            // creation order.
            foreach (var (name, order) in new[] { ("Third", 3), ("First", 1), ("Second", 2) })
            {
                string script = Path.Combine(_Folder, name + ".sh");
                File.WriteAllText(script, "#!/bin/sh\necho " + name + " >> \"" + _Marker + "\"\n");
                Chmod(script);
                new SyProgramCmd(SyRootService.Instance, Drive, new XElement("SyProgramCmd", new XAttribute("autoexecOnStart", "True"), new XAttribute("autoexecOnStartOrder", order),
                    new XElement("name", name), new XElement("path", script)));
            }
            ConfigurationHelper.AutoexecOnStartEnabled = true;
            StartSyMenu();
            WaitFor(() => Launched.Length == 3);
            Assert.Equal(new[] { "First", "Second", "Third" }, Launched);

            Element(MenuStructureManager.ElementAutoexecOnStart).PerformClick();
            // The menu element runs the same three items again, making six lines.
            WaitFor(() => Launched.Length == 6);
        }

        [Fact]
        public void ReloadReadsTheItemsAgainAndRunningApplicationsAreListed()
        {
            NewProgram(SyRootService.Instance, "Editor");
            StartSyMenu();
            // Viewer is added and saved after the form has started, so only Reload can bring it
            // into the menu.
            NewProgram(SyRootService.Instance, "Viewer");
            SyItemsService.SerializeXml();

            Element(MenuStructureManager.ElementReload).PerformClick();
            Assert.Contains("Viewer", AllItems(MainMenu.Items).Select(i => i.Text));

            List<string> captions = ClosingDialogs(() => AllItems(MainMenu.Items).First(i => i.Text == LangHelper.FormTaskBar_menuCheckRunningApplications).PerformClick());
            // The running-applications element opens one window whose caption is the element's own
            // text.
            Assert.Equal(new[] { LangHelper.FormTaskBar_menuCheckRunningApplications }, captions);
            // The Elevate element is present only when SyMenu is not elevated.
            Assert.Equal(!UacHelper.IsSyMenuElevated, AllItems(MainMenu.Items).Any(i => i.Name == MenuStructureManager.ElementElevate));
        }

        [Fact]
        public void ExitAsksWhenConfirmIsOnAndClosingSavesRecentAndCounter()
        {
            SyProgramCmd editor = NewProgram(SyRootService.Instance, "Editor");
            ConfigurationHelper.ConfirmOnCloseEnabled = true;
            StartSyMenu();
            Entry(editor).PerformClick();

            // The confirmation window is closed rather than answered, so SyMenu does not exit and
            // the recent file is not written.
            List<string> captions = ClosingDialogs(() => Element(MenuStructureManager.ElementExit).PerformClick());
            Assert.Equal(new[] { LangHelper.FormTaskBar_Confirm }, captions);
            Assert.False(ConfigurationHelper.FileRecentZippedFullPath.Exists);

            ConfigurationHelper.ConfirmOnCloseEnabled = false;
            Element(MenuStructureManager.ElementExit).PerformClick();
            // Refresh is needed because FileInfo caches Exists from the first time it was read.
            ConfigurationHelper.FileRecentZippedFullPath.Refresh();
            ConfigurationHelper.FileExecutionCounterZippedFullPath.Refresh();
            Assert.True(ConfigurationHelper.FileRecentZippedFullPath.Exists);
            Assert.True(ConfigurationHelper.FileExecutionCounterZippedFullPath.Exists);
        }

        [Fact]
        public void AboutShowsTheSplashWithTheVersionAndItsCredits()
        {
            StartSyMenu();

            string version = null;
            string[] credits = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                // The same timer technique as ClosingDialogs: on the UI thread, it reads the
                // splash's version link, clicks the credits link and copies the scroller's texts
                // before closing it. credits stays null, and the test fails, if the scroller is
                // hidden.
                timer.Tick += (s, e) =>
                {
                    foreach (FormSplash splash in Application.OpenForms.OfType<FormSplash>().ToList())
                    {
                        version = splash.Controls.Find("linkWebSite", true)[0].Text;
                        Call(splash, "linkCredits_LinkClicked", null, null);
                        Control scroller = splash.Controls.Find("pnlScroller", true)[0];
                        credits = scroller.Visible ? scroller.Controls.Cast<Control>().Select(c => c.Text).ToArray() : null;
                        splash.Close();
                    }
                };
                timer.Start();
                Element(MenuStructureManager.ElementAbout).PerformClick();
            }

            Assert.Equal("SyMenu v." + ConfigurationHelper.AssemblyVersion, version);
            Assert.Contains("Translators", credits);
        }

        #region rules

        [Fact]
        public void SearchFilterMatchesWordStartsUnlessInsideSearchIsOnAndDescriptionsOnRequest()
        {
            new SyProgramCmd(SyRootService.Instance, Drive, "Notepad", string.Empty, string.Empty, string.Empty);
            new SyProgramCmd(SyRootService.Instance, Drive, "My notes", string.Empty, string.Empty, string.Empty);
            new SyProgramCmd(SyRootService.Instance, Drive, "Keynote", string.Empty, string.Empty, string.Empty) { Description = "slides and talks" };
            SyItemsService.ResetListItems();

            ConfigurationHelper.SearchInsideItemsEnabled = false;
            // With inside search off, "note" must start a word: "Notepad" and "My notes" match,
            // "Keynote" does not. Results are in name order.
            Assert.Equal(new[] { "My notes", "Notepad" }, SyItemsService.GetFlatSyItemList("note", false, true, true).Select(i => i.Name));
            // With descriptions on, each word of "talks slides" matches Keynote's description,
            // whatever their order.
            Assert.Equal(new[] { "Keynote" }, SyItemsService.GetFlatSyItemList("talks slides", true, true, true).Select(i => i.Name));
            ConfigurationHelper.SearchInsideItemsEnabled = true;
            // With inside search on, "note" inside "Keynote" matches too.
            Assert.Equal(new[] { "Keynote", "My notes", "Notepad" }, SyItemsService.GetFlatSyItemList("note", false, true, true).Select(i => i.Name));
        }

        [Fact]
        public void RecentPutsTheLastLaunchFirstKeepsTheLimitAndSkipsContainers()
        {
            SyProgramCmd a = new SyProgramCmd(SyRootService.Instance, Drive, "A", string.Empty, string.Empty, string.Empty);
            SyProgramCmd b = new SyProgramCmd(SyRootService.Instance, Drive, "B", string.Empty, string.Empty, string.Empty);
            SyProgramCmd c = new SyProgramCmd(SyRootService.Instance, Drive, "C", string.Empty, string.Empty, string.Empty);
            SyContainer box = new SyContainer(SyRootService.Instance, Drive, "Box", string.Empty, EnumAppIcon.FolderOpenedYellow);
            ConfigurationHelper.RecentSyItemsNumber = 2;
            SyItemRecentService.ResetRecentFileList();
            SyItemRecentService.StartRecording();

            // Trace with a limit of 2: A gives [A], B gives [B,A], A again gives [A,B], Box is
            // skipped as a container, and C gives [C,A], dropping B.
            foreach (SyBaseEntity item in new SyBaseEntity[] { a, b, a, box, c })
            {
                SyItemRecentService.AddFileToRecent(item);
            }

            Assert.Equal(new[] { "C", "A" }, SyItemRecentService.RecentFileList.Select(i => i.Name));
        }

        [Fact]
        public void MostExecutedOrdersByCounterThenByName()
        {
            SyItemExecutionCounterService.InitializeExecutionCounterFileList();
            List<SyBaseEntity> items = new[] { "Beta", "Alpha", "Gamma" }.Select(n => (SyBaseEntity)new SyProgramCmd(SyRootService.Instance, Drive, n, string.Empty, string.Empty, string.Empty)).ToList();
            // Gamma (index 2) gets two runs and Beta (index 0) gets one here plus two below, three
            // in all; Alpha gets none. The order is therefore Beta 3, Gamma 2, Alpha 0.
            foreach (int i in new[] { 2, 2, 0 })
            {
                SyItemExecutionCounterService.AddExecutionIteration(items[i].Guid);
            }
            SyItemExecutionCounterService.AddExecutionIteration(items[0].Guid);
            SyItemExecutionCounterService.AddExecutionIteration(items[0].Guid);

            Assert.Equal(new[] { "Beta", "Gamma", "Alpha" }, SyItemExecutionCounterService.OrderSyItemListByExecutionIteration(items).Select(i => i.Name));
        }

        [Fact]
        public void AutoexecListsFlaggedItemsOfEveryContainerByOrderButNotContainers()
        {
            XElement Item(string kind, string name, int order, params XElement[] children) =>
                new XElement(kind, new XAttribute("autoexecOnStart", "True"), new XAttribute("autoexecOnStartOrder", order), new XElement("name", name), children);
            // The items file is written directly in place of the old one. Box, a flagged container
            // with order 0, must be left out, and the three flagged items, at orders 1, 3 and 5,
            // are listed across containers in that order.
            File.Delete(ConfigurationHelper.FileConfigurationItemsZippedFullPath.FullName);
            XElement root = new XElement("SyRoot",
                Item("SyProgramCmd", "Late", 5),
                Item("SyContainer", "Box", 0, Item("SyDocument", "Early", 1), Item("SyProgramCmd", "Middle", 3)));
            CompressionHelper.CreateZipFileFromString(root.ToString(), ConfigurationHelper.FileConfigurationItemsName, ConfigurationHelper.FileConfigurationItemsZippedFullPath.FullName);
            // Refresh is needed so the FileInfo sees the file just created.
            ConfigurationHelper.FileConfigurationItemsZippedFullPath.Refresh();
            SyItemsService.DeserializeXml();

            Assert.Equal(new[] { "Early", "Middle", "Late" }, AutoexecHelper.GetAllAutoexecEnabledItem(true).Select(i => i.Name));
        }

        #endregion
    }
}
