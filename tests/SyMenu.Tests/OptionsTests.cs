/*
 * Drives the options form, the menu-structure designer, the extension-manager selector and the
 * run-as launch through their private fields and event handlers, which it reaches by reflection.
 * The constructor records the ConfigurationHelper values the tests change and points the items and
 * menu files into a new temporary folder. Dispose puts those values back, rebuilds the menu
 * structure and deletes the folder. AnsweringDialogs lets a test act on the modal dialogs a call
 * opens. NewProgram creates shell scripts that record their arguments, so Output can show whether
 * a launch really ran a program.
 */
using Microsoft.Win32;
using SyMenu.Controls;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SyMenu.Tests
{
    /// <summary>
    /// Options, the menu-structure designer, the extension manager and run as another user,
    /// driven through their own handlers on a configuration in a temporary
    /// folder.
    /// </summary>
    public class OptionsTests : IDisposable
    {
        /// <summary>
        /// Temporary folder for this test instance; it holds the configuration files, scripts and
        /// reports.
        /// </summary>
        private readonly string _Folder;
        private readonly FileInfo _ItemsFile;
        private readonly FileInfo _MenuFile;
        /// <summary>
        /// Configuration values recorded before a test changes them; Dispose writes them back.
        /// </summary>
        private readonly string _Structure;
        private readonly EnumMenuPosition _MenuPosition;
        private readonly EnumFontSize _FontSize;
        private readonly EnumTooltipItem _TooltipItems;
        private readonly string _ShortcutKey;
        private readonly string _ShortcutKeyBack;
        private readonly bool _Splash;
        /// <summary>
        /// The last form opened by OpenOptions, disposed in Dispose; it stays null when a test
        /// opens no options form.
        /// </summary>
        private Form _Form;

        public OptionsTests()
        {
            TestProfile.Ensure();
            // The "N" format gives 32 hex digits with no dashes, so every instance gets its own
            // folder.
            _Folder = Path.Combine(Path.GetTempPath(), "symenu-options-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_Folder);
            _ItemsFile = ConfigurationHelper.FileConfigurationItemsZippedFullPath;
            _MenuFile = ConfigurationHelper.FileConfigurationMenuZippedFullPath;
            _Structure = ConfigurationHelper.XmlContextualMenuStructure;
            _MenuPosition = ConfigurationHelper.MenuPosition;
            _FontSize = ConfigurationHelper.ContextualMenuItemSizeEnum;
            _TooltipItems = ConfigurationHelper.TooltipOnItemsEnum;
            _ShortcutKey = ConfigurationHelper.ShortcutKeySyMenu;
            _ShortcutKeyBack = ConfigurationHelper.ShortcutKeySyMenuBack;
            _Splash = ConfigurationHelper.SplashScreenEnabled;
            ConfigurationHelper.SplashScreenEnabled = false;
            // Saves made by the forms under test go into the temporary folder rather than the
            // profile's files.
            ConfigurationHelper.FileConfigurationItemsZippedFullPath = new FileInfo(Path.Combine(_Folder, "SyMenuItem.zip"));
            ConfigurationHelper.FileConfigurationMenuZippedFullPath = new FileInfo(Path.Combine(_Folder, "SyMenuConfig.zip"));
            // Every test starts from the Advanced predefined structure unless it sets its own.
            ConfigurationHelper.XmlContextualMenuStructure = MenuStructureManager.GetPredefinedMenuStructure(EnumMenuStructure.Advanced).GetXml();
            // An empty root and item list, so items left by earlier tests cannot appear.
            SyRootService.Instance = new SyRootItem();
            SyItemsService.ResetListItems();
        }

        public void Dispose()
        {
            _Form?.Dispose();
            ConfigurationHelper.FileConfigurationItemsZippedFullPath = _ItemsFile;
            ConfigurationHelper.FileConfigurationMenuZippedFullPath = _MenuFile;
            ConfigurationHelper.XmlContextualMenuStructure = _Structure;
            ConfigurationHelper.MenuPosition = _MenuPosition;
            ConfigurationHelper.ContextualMenuItemSizeEnum = _FontSize;
            ConfigurationHelper.TooltipOnItemsEnum = _TooltipItems;
            ConfigurationHelper.ShortcutKeySyMenu = _ShortcutKey;
            ConfigurationHelper.ShortcutKeySyMenuBack = _ShortcutKeyBack;
            ConfigurationHelper.SplashScreenEnabled = _Splash;
            // Rebuilds the structure from the restored XML, so the next test does not see a
            // structure built during this one.
            MenuStructureManager.RefreshStructureFromConfiguration();
            SyRootService.Instance = new SyRootItem();
            SyItemsService.ResetListItems();
            // A failed delete is ignored, so cleanup cannot fail the test.
            try { Directory.Delete(_Folder, true); } catch { }
        }

        #region helpers
        private FormOptions OpenOptions()
        {
            var form = new FormOptions(FormStartPosition.CenterScreen);
            _Form = form;
            form.Show();
            // Handles the pending window messages from showing the form before a test reads its
            // controls.
            Application.DoEvents();
            return form;
        }

        private static T Field<T>(object owner, string name)
        {
            // Finds only non-public instance fields declared on the runtime type. An unknown name
            // gives a null field and then a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static object Invoke(object owner, string method, params object[] args)
        {
            // The args array goes to the handler unchanged; tests pass a null sender and the event
            // arguments.
            object result = owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
            // Handles any UI work the handler queued before the test checks the result.
            Application.DoEvents();
            return result;
        }

        /// <summary>
        /// Raises a control event the way a user action does (OnKeyDown, ...).
        /// </summary>
        private static void Raise(Control control, string onEvent, EventArgs e)
        {
            // Calls the protected On... method of Control, so the control's handlers run as they
            // would for a real key press.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs the action; meanwhile every modal form it opens is handed to answer (once per form).
        /// A form still open after 20 s is closed, so a failure cannot hang the run.
        /// </summary>
        private static void AnsweringDialogs(Action action, Action<Form> answer)
        {
            // Holds each form already handed to answer, so no form is answered twice.
            var answered = new List<Form>();
            var started = DateTime.Now;
            // A Windows Forms timer ticks through the message loop, so it fires while a modal
            // dialog opened by the action is pumping messages.
            using (var timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because answering or closing a form changes
                    // OpenForms while the loop runs.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (!answered.Contains(form))
                        {
                            answered.Add(form);
                            // Answered from the message loop, so that the timer still closes a form the answer opens.
                            form.BeginInvoke(answer, form);
                        }
                        else if ((DateTime.Now - started).TotalSeconds > 20)
                        {
                            // Only forms already answered are closed, and only once 20 seconds
                            // have passed since the start.
                            form.Close();
                        }
                    }
                };
                timer.Start();
                // The action runs on this thread; when it returns, the using block stops and
                // disposes the timer.
                action();
            }
        }

        private string NewFile(string name, string content = "x")
        {
            string path = Path.Combine(_Folder, name);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// A program that writes its arguments to "name.out".
        /// </summary>
        private SyProgramCmd NewProgram(string name)
        {
            // "$@" writes all the arguments on one line into name.out, so an empty line means a
            // run with no arguments.
            string script = NewFile(name + ".sh", "#!/bin/sh\necho \"$@\" > \"" + Path.Combine(_Folder, name + ".out") + "\"\n");
            // Marks the script as executable and waits, so it can be launched as soon as this
            // method returns.
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            // The item attaches itself to the current root, which the constructor sets to an empty
            // one.
            return new SyProgramCmd(SyRootService.Instance, ConfigurationHelper.AppDrive, name, script, string.Empty, string.Empty);
        }

        /// <summary>
        /// What the program wrote, waiting for it a little; null when it did not run.
        /// </summary>
        private string Output(string name)
        {
            string file = Path.Combine(_Folder, name + ".out");
            // Checks up to 20 times, 100 ms apart, so it waits for the program at most about 2
            // seconds.
            for (int i = 0; i < 20 && !File.Exists(file); i++) Thread.Sleep(100);
            // A short extra wait gives the script time to finish writing the file.
            Thread.Sleep(100);
            return File.Exists(file) ? File.ReadAllText(file).Trim() : null;
        }

        private static SyStructureTreeview.TreeNodeCustom Node(SyStructureTreeview tree, string internalName)
        {
            // Flattens the tree depth-first, listing each node before its children.
            IEnumerable<TreeNode> all(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes)));
            // First throws when no node carries that internal name.
            return all(tree.Nodes).OfType<SyStructureTreeview.TreeNodeCustom>().First(n => n.SourceElement?.InternalName == internalName);
        }

        private static string[] Names(MenuStructureElement element)
        {
            // Internal names of the element and all its descendants, listing each parent before
            // its children.
            return new[] { element.InternalName }.Concat(element.Children.SelectMany(Names)).ToArray();
        }
        #endregion

        #region options
        [Fact]
        public void OkSavesTheMenuPositionAndFontSizeToTheConfigurationFile()
        {
            // The saved values start different from the ones chosen below, so the assertions can
            // only pass through a change.
            ConfigurationHelper.MenuPosition = EnumMenuPosition.Mouse;
            ConfigurationHelper.ContextualMenuItemSizeEnum = EnumFontSize.Normal;
            FormOptions form = OpenOptions();

            Field<RadioButton>(form, "rdbCenterScreenPosition").Checked = true;
            Field<TrackBar>(form, "trackBarFontSize").Value = (int)EnumFontSize.Big;
            Invoke(form, "btnOk_Click", null, EventArgs.Empty);

            // OK hides the form after saving.
            Assert.False(form.Visible);
            // The in-memory values are reset, so only reading the file can bring back the saved
            // ones.
            ConfigurationHelper.MenuPosition = EnumMenuPosition.Mouse;
            ConfigurationHelper.ContextualMenuItemSizeEnum = EnumFontSize.Normal;
            ConfigurationHelper.DeserializeXml();
            Assert.Equal(EnumMenuPosition.CenterScreen, ConfigurationHelper.MenuPosition);
            Assert.Equal(EnumFontSize.Big, ConfigurationHelper.ContextualMenuItemSizeEnum);
        }

        [Fact]
        public void EachTooltipBoxReadsAndWritesItsOwnBit()
        {
            ConfigurationHelper.TooltipOnItemsEnum = EnumTooltipItem.Shortcut | EnumTooltipItem.Path;
            FormOptions form = OpenOptions();

            var boxes = new[] { "chkTooltipShortcut", "chkTooltipVersion", "chkExecutionCounter", "chkTooltipDescription", "chkTooltipPath", "chkTooltipUrl", "chkTooltipWindowsCommand" };
            // The boxes are listed in the order of their bits; Shortcut (first) and Path (fifth)
            // start checked.
            Assert.Equal(new[] { true, false, false, false, true, false, false }, boxes.Select(b => Field<CheckBox>(form, b).Checked));

            Field<CheckBox>(form, "chkTooltipShortcut").Checked = false;
            Field<CheckBox>(form, "chkTooltipVersion").Checked = true;
            Invoke(form, "btnApply_Click", null, EventArgs.Empty);

            // Shortcut is cleared and Version is set, while Path keeps its bit.
            Assert.Equal(EnumTooltipItem.Version | EnumTooltipItem.Path, ConfigurationHelper.TooltipOnItemsEnum);
        }

        [Fact]
        public void TheShortcutBoxTakesTheKeysPressedButNotAModifierAlone()
        {
            // No shortcut given on the command line (-sm), so the box can be edited.
            ConfigurationHelper.ShortcutKeySyMenuBack = null;
            FormOptions form = OpenOptions();
            TextBox box = Field<TextBox>(form, "txtShortcutShowMenu");

            // Shift+Ctrl+F5 is shown as "SHIFT CTRL F5".
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.F5 | Keys.Shift | Keys.Control));
            // Ctrl pressed alone arrives as ControlKey with the Control modifier and leaves the
            // text as it was.
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.ControlKey | Keys.Control));
            Assert.Equal("SHIFT CTRL F5", box.Text);

            Invoke(form, "btnApply_Click", null, EventArgs.Empty);
            Assert.Equal("SHIFT CTRL F5", ConfigurationHelper.ShortcutKeySyMenu);
        }

        [Fact]
        public void LoginAutorunWritesAndRemovesTheRunValue()
        {
            const string runKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
            // Returns the "SyMenu" value from the current user's Run key, or null when the key or
            // the value is missing.
            string RunValue()
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(runKey))
                    return key?.GetValue("SyMenu") as string;
            }
            try
            {
                FormOptions form = OpenOptions();
                CheckBox login = Field<CheckBox>(form, "chkAutorunOnWindowsLogin");
                Assert.True(login.Enabled);

                login.Checked = true;
                // With the UAC box also checked, the saved command ends with the quoted
                // SyMenuElevated.exe path.
                Field<CheckBox>(form, "chkAutorunOnWindowsLoginUAC").Checked = true;
                Invoke(form, "btnApply_Click", null, EventArgs.Empty);
                Assert.EndsWith("SyMenuElevated.exe\"", RunValue());

                login.Checked = false;
                Invoke(form, "btnApply_Click", null, EventArgs.Empty);
                // Clearing the login box removes the value itself rather than leaving it empty.
                Assert.Null(RunValue());
            }
            finally
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(runKey))
                    key.DeleteValue("SyMenu", false);
            }
        }

        [Fact]
        public void FullListWritesOneQuotedCsvRowPerItem()
        {
            var editor = NewProgram("editor");
            // Quotes and a line break in the description check how the CSV row escapes them.
            editor.Description = "Edits \"text\"\r\nfiles";
            SyItemsService.ResetListItems();
            string report = Path.Combine(_Folder, "report.csv");
            FormOptions form = OpenOptions();
            // Mono's save dialog opens in the Desktop folder and refuses to save while it is missing, as on a new machine.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));

            // The save dialog (Mono's own form) is answered with the report path and Save.
            AnsweringDialogs(() => Invoke(form, "btnFullListProgram_Click", null, EventArgs.Empty), dialog =>
            {
                // Only dialogs that keep a FileDialog in a private owner field are answered; any
                // other modal form is skipped.
                var fileDialog = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) as FileDialog;
                if (fileDialog == null) return;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fileDialog)).Text = report;
                // Types the report path into the file name box and presses the save button through
                // its handler.
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fileDialog, new object[] { null, EventArgs.Empty });
            });

            string[] lines = File.ReadAllLines(report);
            // The first line names the separator for programs that read the file.
            Assert.Equal("sep=,", lines[0]);
            // Three lines: the separator line, a second line not checked here, and one row for the
            // single item.
            Assert.Equal(3, lines.Length);
            // Embedded quotes are doubled and the CRLF becomes one space: Edits ""text"" files.
            Assert.StartsWith("\"editor\",\"" + LangHelper.SyMenu_SyProgramCmd_classNameDescription + "\",\"Edits \"\"text\"\" files\",", lines[2]);
            // The row ends with the quoted Guid followed by a trailing comma.
            Assert.EndsWith("\"" + editor.Guid + "\",", lines[2]);
        }
        #endregion

        #region menu-structure designer
        [Fact]
        public void AnElementDroppedOnTheLibraryIsSavedAsRemovedAndLeavesTheNextMainMenu()
        {
            FormOptions form = OpenOptions();
            SyStructureBuilder builder = Field<SyStructureBuilder>(form, "syStructureBuilder");
            SyStructureTreeview structure = Field<SyStructureTreeview>(builder, "treeViewMenuStructure");
            SyStructureTreeview library = Field<SyStructureTreeview>(builder, "treeViewMenuLibrary");

            // Setting _NodeInDrag stands in for starting a drag of the Search node from the
            // structure tree.
            builder.GetType().GetField("_NodeInDrag", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(builder, Node(structure, MenuStructureManager.ElementSearch));
            Invoke(builder, "treeViewMenuLibrary_DragDrop", library, null);
            Assert.Contains(library.Nodes.Cast<SyStructureTreeview.TreeNodeCustom>(), n => n.SourceElement.InternalName == MenuStructureManager.ElementSearch);
            // OK saves the changed structure to the temporary configuration file.
            Invoke(form, "btnOk_Click", null, EventArgs.Empty);

            // The in-memory structure is cleared, so the check below sees only what was read from
            // the file.
            ConfigurationHelper.XmlContextualMenuStructure = null;
            ConfigurationHelper.DeserializeXml();
            Assert.DoesNotContain("<search", ConfigurationHelper.XmlContextualMenuStructure);

            // The next main form builds its menu from the saved structure.
            using (FormTaskBar main = new FormTaskBar())
            {
                // Item names of the new main form's context menu.
                string[] menu = Field<ContextMenuStrip>(main, "contextMainMenu").Items.Cast<ToolStripItem>().Select(i => i.Name).ToArray();
                Assert.Contains(MenuStructureManager.ElementTools, menu);
                Assert.DoesNotContain(MenuStructureManager.ElementSearch, menu);
                // Close runs inside the using block, which then disposes the form.
                main.Close();
            }
        }

        [Fact]
        public void AMandatoryElementDroppedOnTheLibraryStays()
        {
            FormOptions form = OpenOptions();
            SyStructureBuilder builder = Field<SyStructureBuilder>(form, "syStructureBuilder");
            // The names are recorded before the drop so the structure can be compared afterwards.
            string[] before = Names(builder.ContextualMenuStructure);

            // Exit is the node dragged from the structure tree to the library.
            builder.GetType().GetField("_NodeInDrag", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(builder, Node(Field<SyStructureTreeview>(builder, "treeViewMenuStructure"), MenuStructureManager.ElementExit));
            Invoke(builder, "treeViewMenuLibrary_DragDrop", null, null);

            // The structure is unchanged after the drop, because Exit stays where it was.
            Assert.Equal(before, Names(builder.ContextualMenuStructure));
        }

        [Fact]
        public void ALibraryElementDroppedBelowTheStructureIsAppendedAndSaved()
        {
            // A three-element structure, made the current one by the refresh so the designer opens
            // with it.
            ConfigurationHelper.XmlContextualMenuStructure = "<menuStructure><title /><placeholder /><exit /></menuStructure>";
            MenuStructureManager.RefreshStructureFromConfiguration();
            FormOptions form = OpenOptions();
            SyStructureBuilder builder = Field<SyStructureBuilder>(form, "syStructureBuilder");
            SyStructureTreeview structure = Field<SyStructureTreeview>(builder, "treeViewMenuStructure");

            builder.GetType().GetField("_NodeInDrag", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(builder, Node(Field<SyStructureTreeview>(builder, "treeViewMenuLibrary"), MenuStructureManager.ElementOptions));
            // A point 5 pixels above the bottom of the structure tree, in screen coordinates,
            // which DragEventArgs carries.
            Point below = structure.PointToScreen(new Point(10, structure.ClientSize.Height - 5));
            // No data and no key state; every effect is allowed and Copy is the current one.
            Invoke(builder, "treeViewMenuStructure_DragDrop", structure, new DragEventArgs(null, 0, below.X, below.Y, DragDropEffects.All, DragDropEffects.Copy));
            Invoke(form, "btnOk_Click", null, EventArgs.Empty);

            ConfigurationHelper.XmlContextualMenuStructure = null;
            ConfigurationHelper.DeserializeXml();
            // With line breaks and double spaces removed, Options appears appended after Exit.
            Assert.Equal("<menuStructure><title /><placeholder /><exit /><options /></menuStructure>", ConfigurationHelper.XmlContextualMenuStructure.Replace("\r", "").Replace("\n", "").Replace("  ", ""));
            // The dropped element is no longer offered in the library.
            Assert.DoesNotContain(Field<SyStructureTreeview>(builder, "treeViewMenuLibrary").Nodes.Cast<SyStructureTreeview.TreeNodeCustom>(), n => n.SourceElement.InternalName == MenuStructureManager.ElementOptions);
        }
        #endregion

        #region extension manager
        [Fact]
        public void TheProgramsOfAnExtensionAreSavedWithTheItemsAndTheSelectorGivesTheOneChosen()
        {
            foreach (string name in new[] { "viewer", "editor", "off" })
            {
                SyProgramCmd program = NewProgram(name);
                program.Extensions.Add(".txt");
                // All three programs claim .txt, but the one named "off" has the extension manager
                // turned off.
                program.IsExtensionManagerEnabled = name != "off";
            }
            // Round-trips the items file, so the extensions and the enabled flag must survive
            // saving.
            SyItemsService.SerializeXml();
            SyItemsService.DeserializeXml();
            // ".TXT" in upper case still finds the programs that registered ".txt".
            List<SyProgramCmd> candidates = ExtensionManagerHelper.GetSyProgramByExtension(".TXT", true);

            string[] offered = null;
            using (var selector = new FormExtensionManagerProgramSelector())
            {
                AnsweringDialogs(() => selector.ShowDialog(candidates, NewFile("report.txt")), dialog =>
                {
                    var list = Field<ListView>(dialog, "listViewPrograms");
                    offered = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    // Selects the second program offered, which is "editor".
                    list.Items[1].Selected = true;
                    Invoke(dialog, "btnOk_Click", null, EventArgs.Empty);
                });
                // Only the enabled programs are offered, in creation order, and "off" is left out.
                Assert.Equal(new[] { "viewer", "editor" }, offered);
                Assert.Equal("editor", selector.SyItemSelected?.Name);
            }
        }
        #endregion

        #region run as another user
        [Fact]
        public void RunAsAsksTheCredentialKeepsItAndShowsTheRefusedLogon()
        {
            var tool = NewProgram("tool");
            // The credential dialog shows this stored user name before the test replaces it.
            tool.UserName = "old";

            Exception error = null;
            string shown = null;
            // Record.Exception captures the error the launch raises, so the assertions can check
            // it.
            AnsweringDialogs(() => error = Record.Exception(() => LaunchCommandHelper.LaunchCommand(tool, EnumSyItemAction.RunAsAlternative)), dialog =>
            {
                shown = Field<TextBox>(dialog, "txtUserName").Text;
                Field<TextBox>(dialog, "txtDomain").Text = "office";
                Field<TextBox>(dialog, "txtUserName").Text = "alice";
                Field<TextBox>(dialog, "txtPassword").Text = "secret";
                Invoke(dialog, "btnOk_Click", null, EventArgs.Empty);
            });

            Assert.Equal("old", shown);
            // The launch ends with the unknown-user message, which is the refused logon.
            Assert.Equal(LangHelper.LaunchCommandHelper_msg_UserUnknown, error?.Message);
            // The credentials typed in the dialog are stored on the item even though the logon
            // failed.
            Assert.Equal(new[] { "office", "alice", "secret" }, new[] { tool.Domain, tool.UserName, tool.Password });
            // No output file means the script never ran.
            Assert.Null(Output("tool"));
        }

        [Fact]
        public void CancellingTheCredentialRunsNothing()
        {
            var tool = NewProgram("tool");

            Exception error = null;
            AnsweringDialogs(() => error = Record.Exception(() => LaunchCommandHelper.LaunchCommand(tool, EnumSyItemAction.RunAsAlternative)),
                dialog => Invoke(dialog, "btnCancel_Click", null, EventArgs.Empty));

            // Cancelling ends the launch without an error, and the program does not run.
            Assert.Null(error);
            Assert.Null(Output("tool"));
        }
        #endregion
    }
}
