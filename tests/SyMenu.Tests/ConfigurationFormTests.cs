/*
 * Drives SyMenu's configuration form, and the import, proxy and orphan forms it opens, by calling
 * their private handlers through reflection on items built in code. The constructor points the
 * static ConfigurationHelper item and menu zip paths at a fresh temporary folder and resets the
 * shared root and item list. Dispose undoes all of that, so each test starts from an empty root
 * and leaves no state behind. Items created with SyRootService.Instance as parent appear in its
 * ListItems in creation order, and most assertions read them back from there. Helpers pump window
 * messages after each step, so handler effects are visible before the asserts run.
 */
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SyMenu.Tests
{
    /// <summary>
    /// The configuration form driven through its own handlers, on an item file in a
    /// temporary folder.
    /// </summary>
    public class ConfigurationFormTests : IDisposable
    {
        /// <summary>
        /// A temporary folder unique to this test instance, named with a GUID so it cannot meet
        /// another run's folder; NewFile writes here and Dispose deletes it.
        /// </summary>
        private readonly string _Folder;
        /// <summary>
        /// The item and menu zip paths in force before the test, kept so that Dispose can put the
        /// static settings back for the tests that follow.
        /// </summary>
        private readonly FileInfo _ItemsFile;
        private readonly FileInfo _MenuFile;
        /// <summary>
        /// Set only by OpenForm and disposed in Dispose; it stays null in tests that never open the
        /// configuration form.
        /// </summary>
        private FormConfiguration _Form;

        public ConfigurationFormTests()
        {
            TestProfile.Ensure();
            _Folder = Path.Combine(Path.GetTempPath(), "symenu-conf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_Folder);
            // The original paths must be read before the two assignments below overwrite them, or
            // Dispose would restore the temporary ones.
            _ItemsFile = ConfigurationHelper.FileConfigurationItemsZippedFullPath;
            _MenuFile = ConfigurationHelper.FileConfigurationMenuZippedFullPath;
            ConfigurationHelper.FileConfigurationItemsZippedFullPath = new FileInfo(Path.Combine(_Folder, "SyMenuItem.zip"));
            ConfigurationHelper.FileConfigurationMenuZippedFullPath = new FileInfo(Path.Combine(_Folder, "SyMenuConfig.zip"));
            // A new root and an emptied item list, so items from an earlier test never show up in
            // this one's tree or assertions.
            SyRootService.Instance = new SyRootItem();
            SyItemsService.ResetListItems();
        }

        public void Dispose()
        {
            _Form?.Dispose();
            ConfigurationHelper.FileConfigurationItemsZippedFullPath = _ItemsFile;
            ConfigurationHelper.FileConfigurationMenuZippedFullPath = _MenuFile;
            SyRootService.Instance = new SyRootItem();
            SyItemsService.ResetListItems();
            // Deleting the folder is best effort: any failure is swallowed so that cleanup cannot
            // fail a test that passed.
            try { Directory.Delete(_Folder, true); } catch { }
        }

        #region helpers
        private static string Drive => ConfigurationHelper.AppDrive;

        /// <summary>
        /// Creates any missing parent folders, so names such as "apps/viewer.exe" work, and returns
        /// the full path; the default content "x" only makes the file exist.
        /// </summary>
        private string NewFile(string name, string content = "x")
        {
            string path = Path.Combine(_Folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        private FormConfiguration OpenForm()
        {
            // Show, then DoEvents, so pending window messages are processed and the controls are
            // created before a test reads or sets them.
            _Form = new FormConfiguration(null);
            _Form.Show();
            Application.DoEvents();
            return _Form;
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null,
            // which fails here with a NullReferenceException, and a wrong T fails the cast.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Calls a handler of the form: (sender, e) handlers get a null sender.
        /// </summary>
        private static void Handle(object owner, string handler, EventArgs e = null)
        {
            MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            // Handlers with any other parameter count get e alone, which may be null. For example,
            // Handle(_Form, "btnSave_Click") passes { null, EventArgs.Empty }. An exception thrown
            // by the handler arrives wrapped in a TargetInvocationException.
            object[] args = method.GetParameters().Length == 2 ? new object[] { null, e ?? EventArgs.Empty } : new object[] { e };
            method.Invoke(owner, args);
            Application.DoEvents();
        }

        /// <summary>
        /// Looked up on each use, so it always refers to the tree of the form currently held in
        /// _Form.
        /// </summary>
        private TreeView Tree => Field<TreeView>(_Form, "treeViewSyItem");

        private SyBaseEntity CurrEntity => (SyBaseEntity)Tree.GetType().GetProperty("CurrEntity").GetValue(Tree);

        private void Select(SyBaseEntity entity)
        {
            // The node is found by both name and GUID through the tree's own method. When nothing
            // matches, the cast gives null and the selection is cleared.
            Tree.SelectedNode = Tree.GetType().GetMethod("FindNodeByGuid").Invoke(Tree, new object[] { entity.Name, entity.Guid }) as TreeNode;
            Application.DoEvents();
        }

        private void SelectRoot()
        {
            // Unlike Select, no messages are pumped here; the next handler call pumps them.
            Tree.GetType().GetMethod("SelectRootNode").Invoke(Tree, null);
        }

        /// <summary>
        /// A key pressed in the tree: the focused tree hands it to the form's ProcessCmdKey, as it
        /// does before its own arrow-key navigation.
        /// </summary>
        private void PressOnTree(Keys keys)
        {
            Tree.Focus();
            // 0x100 is the Windows WM_KEYDOWN message. WParam gets only the key code, with the
            // modifiers masked off, while keyData keeps them. For example, Control|Up sends Up in
            // WParam and Control|Up as keyData.
            object[] args = { Message.Create(Tree.Handle, 0x100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero), keys };
            // The method is taken from Control but invoked on the tree, so virtual dispatch runs
            // whatever override the tree's own type has.
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Tree, args);
            Application.DoEvents();
        }

        /// <summary>
        /// A snapshot of the root's item names in list order, used by the ordering assertions.
        /// </summary>
        private static string[] RootNames => SyRootService.Instance.ListItems.Select(i => i.Name).ToArray();

        /// <summary>
        /// Runs the action and closes any message box it opens (so a failure cannot hang the run),
        /// returning the captions of the boxes closed.
        /// </summary>
        private static List<string> ClosingMessageBoxes(Action action)
        {
            List<string> captions = new List<string>();
            // A Windows Forms timer ticks on the UI thread while messages are pumped, which a
            // modal box's own message loop does. Every 300 ms it closes each open form whose type
            // name contains "MessageBox" and records its caption. Boxes that are not listed in
            // Application.OpenForms are not caught.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            captions.Add(form.Text);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                // The timer is disposed as soon as the action returns, so a box opened later is
                // not closed. An empty result means no box was caught during the action.
                action();
            }
            return captions;
        }
        #endregion

        [Fact]
        public void SaveWritesTheEditedItemsToTheItemsZipAndKeepsABackup()
        {
            // Writing the items and reading them back leaves a saved zip on disk, so the save
            // below has an earlier file that it can back up.
            new SyProgramCmd(SyRootService.Instance, Drive, "Editor", NewFile("editor.exe"), string.Empty, string.Empty);
            SyItemsService.SerializeXml();
            SyItemsService.DeserializeXml();
            OpenForm();
            Select(SyRootService.Instance.ListItems[0]);

            TextBox txtName = Field<TextBox>(_Form, "txtName");
            // A name edit goes through Enter, the new text and then KeyUp, as when a user types; R
            // is only an ordinary letter key.
            Handle(_Form, "txtName_Enter");
            txtName.Text = "Text editor";
            Handle(_Form, "txtName_KeyUp", new KeyEventArgs(Keys.R));
            Handle(_Form, "btnSave_Click");

            // Reading the zip again replaces the items in memory, so the assertion sees what the
            // save wrote, not the edited object.
            SyItemsService.DeserializeXml();
            Assert.Equal(new[] { "Text editor" }, RootNames);
            // One save after one earlier write is expected to leave exactly one backup next to the
            // items zip.
            Assert.Single(Directory.GetFiles(_Folder, "SyMenuItem.bak.*.zip"));

            Handle(_Form, "btnSaveAndExit_Click");
            // Save and exit is checked only by the form being hidden.
            Assert.False(_Form.Visible);
        }

        [Fact]
        public void ResetGivesBackTheSavedItems()
        {
            new SyProgramCmd(SyRootService.Instance, Drive, "Editor", NewFile("editor.exe"), string.Empty, string.Empty);
            SyItemsService.SerializeXml();
            SyItemsService.DeserializeXml();
            OpenForm();
            Select(SyRootService.Instance.ListItems[0]);
            Handle(_Form, "btnToggleDeleteItem_Click");

            // Reset is expected to reload the saved zip. The single item it gives back is no
            // longer marked deleted, although the form marked it before the reset.
            Handle(_Form, "btnResetForm_Click");

            Assert.False(SyRootService.Instance.ListItems.Single().IsDeleted);
        }

        [Fact]
        public void AddsEachKindOfItemAndTogglesDelete()
        {
            OpenForm();
            // The eight add handlers are called in this order, and the assertion below expects the
            // new item types in the same order.
            foreach (string handler in new[] { "btnAddProgram_Click", "btnAddDocument_Click", "btnAddWinCmd_Click", "btnAddFolder_Click",
                "btnAddUrl_Click", "btnAddSeparator_Click", "btnAddLabel_Click", "btnAddContainer_Click" })
            {
                Handle(_Form, handler);
            }

            Assert.Equal(new[] { typeof(SyProgramCmd), typeof(SyDocument), typeof(SyWinCmd), typeof(SyFolder), typeof(SyLink),
                typeof(SySeparator), typeof(SyMenu.Libraries.Entities.SyLabel), typeof(SyContainer) },
                SyRootService.Instance.ListItems.Select(i => i.GetType()));

            // New items have no name yet, so the node is picked by position.
            Tree.SelectedNode = Tree.Nodes[0];
            Handle(_Form, "treeViewSyItem_KeyDown", new KeyEventArgs(Keys.Delete));
            Assert.True(SyRootService.Instance.ListItems[0].IsDeleted);
            // Pressing Delete a second time shows that the key toggles the mark rather than only
            // setting it.
            Handle(_Form, "treeViewSyItem_KeyDown", new KeyEventArgs(Keys.Delete));
            Assert.False(SyRootService.Instance.ListItems[0].IsDeleted);
        }

        [Fact]
        public void SortOrdersTheRootItems()
        {
            // The items are created out of order and with empty paths, so each sort visibly
            // changes the order.
            foreach (string name in new[] { "beta", "gamma", "alpha" })
            {
                new SyProgramCmd(SyRootService.Instance, Drive, name, string.Empty, string.Empty, string.Empty);
            }
            OpenForm();
            // The sorts are checked on the root's items, so the root node is selected first.
            SelectRoot();

            Handle(_Form, "btnOrderAZ_Click");
            Assert.Equal(new[] { "alpha", "beta", "gamma" }, RootNames);
            Handle(_Form, "btnOrderZA_Click");
            Assert.Equal(new[] { "gamma", "beta", "alpha" }, RootNames);
        }

        [Fact]
        public void MoveKeysMoveTheItemAmongSiblingsAndIntoAndOutOfAFolder()
        {
            SyProgramCmd first = new SyProgramCmd(SyRootService.Instance, Drive, "first", string.Empty, string.Empty, string.Empty);
            SyProgramCmd second = new SyProgramCmd(SyRootService.Instance, Drive, "second", string.Empty, string.Empty, string.Empty);
            SyContainer box = new SyContainer(SyRootService.Instance, Drive, "box", string.Empty, EnumAppIcon.SyContainerFolder);
            OpenForm();
            Select(second);

            // Second sits at index 1. Control+Up swaps it with the item above: first, second, box
            // becomes second, first, box.
            PressOnTree(Keys.Control | Keys.Up);
            Assert.Equal(new[] { "second", "first", "box" }, RootNames);

            Select(first);
            // First is now right above box. Control+Right is expected to move it into that folder.
            PressOnTree(Keys.Control | Keys.Right);
            Assert.Same(box, first.Parent);

            // F8 goes straight to the KeyDown handler rather than through PressOnTree. The item
            // leaves box and returns to the root just before box, giving second, first, box again.
            Handle(_Form, "treeViewSyItem_KeyDown", new KeyEventArgs(Keys.F8));
            Assert.Same(SyRootService.Instance, first.Parent);
            Assert.Equal(new[] { "second", "first", "box" }, RootNames);
        }

        [Fact]
        public void CloneAddsACopyRightAfterTheItem()
        {
            string exe = NewFile("tool.exe");
            SyProgramCmd tool = new SyProgramCmd(SyRootService.Instance, Drive, "Tool", exe, string.Empty, "-x");
            // A second item, Other, makes "right after the original" distinguishable from "at the
            // end of the list".
            new SyProgramCmd(SyRootService.Instance, Drive, "Other", string.Empty, string.Empty, string.Empty);
            OpenForm();
            Select(tool);

            Handle(_Form, "btnCloneItem_Click");

            // The copy's name is the localized copy prefix followed by the original name. It sits
            // at index 1, between Tool and Other.
            Assert.Equal(new[] { "Tool", LangHelper.FormConfiguration_Copy + "Tool", "Other" }, RootNames);
            SyProgramCmd copy = (SyProgramCmd)SyRootService.Instance.ListItems[1];
            // The clone gets its own GUID but keeps the real path and parameters, checked below.
            Assert.NotEqual(tool.Guid, copy.Guid);
            Assert.Equal(exe, copy.PathReal);
            Assert.Equal("-x", copy.Param);
        }

        [Fact]
        public void AnInvalidUrlIsRefusedWithItsMessage()
        {
            SyLink link = new SyLink(SyRootService.Instance, Drive, "Site", string.Empty, "http://site.example", string.Empty);
            OpenForm();
            Select(link);
            TextBox txtUrl = Field<TextBox>(_Form, "txtUrl");
            ErrorProvider errors = Field<ErrorProvider>(_Form, "errorProvider1");

            // No handler is called: the error and the Url are checked right after Text is set.
            // Text without a protocol is refused, and the link keeps its old address.
            txtUrl.Text = "site without protocol";
            Assert.Equal(LangHelper.FormConfiguration_msg_ErrorInvalidUrl, errors.GetError(txtUrl));
            Assert.Equal("http://site.example", link.Url);

            txtUrl.Text = "www.site.example";
            Assert.Equal(string.Empty, errors.GetError(txtUrl));
            Assert.Equal("www.site.example", link.Url);
        }

        [Fact]
        public void AnEditChangesOnlyTheSelectedItem()
        {
            SyProgramCmd a = new SyProgramCmd(SyRootService.Instance, Drive, "A", NewFile("a.exe"), string.Empty, "-a") { Description = "da", WorkingDirFolder = "wa", EnvironmentVariables = "A=1", IsAdvancedParametersEnabled = true };
            SyLink b = new SyLink(SyRootService.Instance, Drive, "B", string.Empty, "http://b.example", "db");
            SyProgramCmd c = new SyProgramCmd(SyRootService.Instance, Drive, "C", string.Empty, string.Empty, string.Empty);
            SyLink d = new SyLink(SyRootService.Instance, Drive, "D", string.Empty, "http://d.example", string.Empty);
            // PathOriginal is read from a rather than taken from the NewFile path, so the check
            // does not depend on how the constructor stores the path.
            string path = a.PathOriginal;
            OpenForm();
            Select(a);
            // Boxes of a page never shown have no handle, so their bindings stay idle.
            Field<TabControl>(_Form, "tabAdvanced").SelectedTab = Field<TabPage>(_Form, "tabPageAdvancedParams");
            // Selecting b, then c, moves the form's boxes on without typing anything. The first
            // assertion below shows that a's values survive this passage.
            Select(b);
            Select(c);
            // Every advanced box of c, and the URL of d, is set while that item is selected. The
            // assertions then require that only c and d changed, so no edit reached a or b.
            Field<CheckBox>(_Form, "chkAdvanced").Checked = true;
            foreach (string box in new[] { "txtPath", "txtParam", "txtDescription", "txtWorkingDir", "txtEnvironmentVariables" })
            {
                Field<TextBox>(_Form, box).Text = "new";
            }
            Select(d);
            Field<TextBox>(_Form, "txtUrl").Text = "http://new.example";

            Assert.Equal(new[] { path, "-a", "da", "wa", "A=1" }, new[] { a.PathOriginal, a.Param, a.Description, a.WorkingDirFolder, a.EnvironmentVariables });
            Assert.Equal(new[] { "http://b.example", "db" }, new[] { b.Url, b.Description });
            Assert.Equal(new[] { "new", "new", "new", "new", "new" }, new[] { c.PathOriginal, c.Param, c.Description, c.WorkingDirFolder, c.EnvironmentVariables });
            Assert.Equal("http://new.example", d.Url);
        }

        [Fact]
        public void OnlyACommandWithOutputGreysAutoexecOnClose()
        {
            SyWinCmd command = new SyWinCmd(SyRootService.Instance, Drive, "Dir", "dir", string.Empty, string.Empty) { CommandOutput = true };
            SyProgramCmd program = new SyProgramCmd(SyRootService.Instance, Drive, "Tool", string.Empty, string.Empty, string.Empty);
            OpenForm();
            CheckBox autoexecOnClose = Field<CheckBox>(_Form, "chkAutoExecuteOnClose");

            // A command with output turns the "autoexec on close" box off, and a program turns it
            // on again.
            Select(command);
            Assert.False(autoexecOnClose.Enabled);
            Select(program);
            Assert.True(autoexecOnClose.Enabled);
            // Moving the selection away must not clear the command's output flag.
            Assert.True(command.CommandOutput);
        }

        [Fact]
        public void AnEmptyNameIsRefusedWithItsMessage()
        {
            SyProgramCmd tool = new SyProgramCmd(SyRootService.Instance, Drive, "Tool", string.Empty, string.Empty, string.Empty);
            OpenForm();
            Select(tool);
            TextBox txtName = Field<TextBox>(_Form, "txtName");

            Handle(_Form, "txtName_Enter");
            // A single space counts as an empty name. It shows the mandatory-field error and
            // leaves the item's name unchanged.
            txtName.Text = " ";
            Handle(_Form, "txtName_KeyUp", new KeyEventArgs(Keys.Back));

            Assert.Equal(LangHelper.FormGeneric_Mandatory, Field<ErrorProvider>(_Form, "errorProvider1").GetError(txtName));
            Assert.Equal("Tool", tool.Name);
            Handle(_Form, "txtName_Leave");
            // Leaving the box puts the item's current name back into it.
            Assert.Equal("Tool", txtName.Text);
        }

        [Fact]
        public void DropOfFilesFromOutsideBuildsAProgramADocumentAndAnImportContainer()
        {
            string exe = NewFile("apps/viewer.exe");
            string doc = NewFile("notes.txt");

            SyBaseEntity Drop(string path)
            {
                // Each drop carries one path in the FileDrop format, at position 0,0, with Copy
                // allowed and chosen.
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
                return DragAndDropExtractorHelper.ExtractSyEntityFromDropData(new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            }

            Assert.IsType<SyProgramCmd>(Drop(exe));
            Assert.IsType<SyDocument>(Drop(doc));
            // Dropping a folder imports it as a container. Only viewer.exe lies in "apps", so the
            // container holds one program, named after the file without its extension.
            SyContainer import = Assert.IsType<SyContainer>(Drop(Path.GetDirectoryName(exe)));
            Assert.Equal("viewer", Assert.IsType<SyProgramCmd>(import.ListItems.Single()).Name);
        }

        [Fact]
        public void DescriptionAndIconOfAnUrlComeFromThePage()
        {
            using (HttpListener server = new HttpListener())
            {
                // The port is picked at random between 40000 and 59999 for a local listener that
                // stands in for a web page.
                int port = 40000 + new Random().Next(20000);
                string address = $"http://127.0.0.1:{port}/";
                server.Prefixes.Add(address);
                server.Start();
                byte[] png;
                using (Bitmap bitmap = new Bitmap(16, 16))
                using (MemoryStream stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    png = stream.ToArray();
                }
                new Thread(() =>
                {
                    // The serving loop ends once the listener stops listening. The exception
                    // GetContext throws when it is stopped is swallowed by the catch.
                    while (server.IsListening)
                    {
                        try
                        {
                            HttpListenerContext context = server.GetContext();
                            // /logo.png gets a blank 16×16 PNG, and any other address gets a page
                            // whose title contains an entity and whose icon link points to
                            // /logo.png.
                            byte[] body = context.Request.Url.AbsolutePath == "/logo.png" ? png
                                : Encoding.UTF8.GetBytes("<html><head><title>Local &amp; page</title><link rel=\"icon\" href=\"/logo.png\"></head></html>");
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                        catch { }
                    }
                }) { IsBackground = true }.Start();

                SyLink link = new SyLink(SyRootService.Instance, Drive, "Local", string.Empty, address, string.Empty);
                OpenForm();
                Select(link);

                Handle(_Form, "btnDescription_Click");
                Handle(_Form, "btnFaviconDownload_Click");

                // The title's &amp; entity is expected to be decoded in the description, giving
                // "Local & page".
                Assert.Equal("Local & page", link.Description);
                Assert.Contains("127.0.0.1", link.PathIcon);
            }
        }

        [Fact]
        public void ExecuteRunsTheSelectedItem()
        {
            string marker = Path.Combine(_Folder, "ran");
            // The script only creates the marker file. It needs the execute bit, set by chmod
            // below, before it can be started as a program.
            string script = NewFile("run.sh", "#!/bin/sh\ntouch '" + marker + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + script + "'").WaitForExit();
            SyProgramCmd program = new SyProgramCmd(SyRootService.Instance, Drive, "Run", script, string.Empty, string.Empty);
            SyWinCmd command = new SyWinCmd(SyRootService.Instance, Drive, "Cmd", "CMD /C echo", string.Empty, string.Empty);
            OpenForm();
            Select(program);

            List<string> messages = ClosingMessageBoxes(() => Handle(_Form, "btnExecuteItem_Click"));

            // The program runs on its own, so the marker is polled for at most 50 × 100 ms, five
            // seconds.
            for (int i = 0; i < 50 && !File.Exists(marker); i++) Thread.Sleep(100);
            Assert.Empty(messages);
            Assert.True(File.Exists(marker));

            // CMD heads the list of Windows commands, so it is found at index 0.
            Select(command);
            // Executing the command item is expected to finish without opening any message box.
            Assert.Empty(ClosingMessageBoxes(() => Handle(_Form, "btnExecuteItem_Click")));
        }

        [Fact]
        public void ImportAddsTheProgramsFoundInAFolder()
        {
            // Four files are scanned: a program, a .cmd script in a subfolder, a setup program and
            // a text file. Only editor and backup are expected to be imported.
            NewFile("scan/editor.exe");
            NewFile("scan/tools/backup.cmd");
            NewFile("scan/tools/setup-editor.exe");
            NewFile("scan/readme.txt");
            OpenForm();
            SelectRoot();

            List<string> found;
            using (FormImport import = new FormImport(LangHelper.FormImport_rootFolder))
            {
                import.Show();
                Field<TextBox>(import, "txtPath").Text = Path.Combine(_Folder, "scan");
                Handle(import, "btnScanFolders_Click");
                Control btnScan = Field<Control>(import, "btnScanFolders");
                // The scan button is waited on until it is visible again, for at most 100 × 50 ms,
                // while messages are pumped so the form's updates arrive.
                for (int i = 0; i < 100 && !btnScan.Visible; i++) { Thread.Sleep(50); Application.DoEvents(); }
                Handle(import, "chkCheckAll_Click");
                Handle(import, "btnImport_Click");
                found = import.ImportedProgramPaths;
            }
            // The root is selected, so the imported paths handed to the tree become root items.
            Tree.GetType().GetMethod("ImportNewNodesFromFileSystem").Invoke(Tree, new object[] { found });

            // The ignore pattern drops the setup program; .exe gives a program, .cmd a Windows
            // command, both stored relative to the SyMenu folder.
            Assert.Equal(new[] { "backup", "editor" }, RootNames.OrderBy(n => n));
            SyProgramCmd editor = Assert.IsType<SyProgramCmd>(SyRootService.Instance.ListItems.Single(i => i.Name == "editor"));
            SyWinCmd backup = Assert.IsType<SyWinCmd>(SyRootService.Instance.ListItems.Single(i => i.Name == "backup"));
            string editorPath = Path.Combine(_Folder, "scan", "editor.exe");
            Assert.Equal(ConfigurationHelper.RelativePathEncodeSyMenuBase(editorPath), editor.PathOriginal);
            Assert.Equal(editorPath, editor.PathReal);
            Assert.Equal(Path.Combine(_Folder, "scan", "tools", "backup.cmd"), backup.PathReal);
        }

        [Fact]
        public void MenuBarTogglesTheExtensionManagerAndSavesProxies()
        {
            // The static proxy list, menu structure and extension manager state are saved here and
            // restored in finally, for the tests that follow.
            List<ProxySettings> proxies = ConfigurationHelper.ProxySettingsList;
            string structure = ConfigurationHelper.XmlContextualMenuStructure;
            bool started = ExtensionManagerService.IsStarted;
            try
            {
                // A configuration is only saved with a menu structure, which the first start sets.
                ConfigurationHelper.XmlContextualMenuStructure = MenuStructureManager.GetPredefinedMenuStructure(EnumMenuStructure.Base).GetXml();
                OpenForm();
                ToolStripMenuItem toggle = Field<ToolStripMenuItem>(_Form, "extensionManagerToolStripMenuItem");

                Handle(_Form, "extensionManagerToolStripMenuItem_Click");
                // A click toggles the extension manager and updates the menu item's label to match
                // its new state.
                Assert.NotEqual(started, ExtensionManagerService.IsStarted);
                Assert.Equal(ExtensionManagerService.GetLabelSwitcher, toggle.Text);

                using (FormProxy form = new FormProxy())
                {
                    form.Show();
                    Field<TextBox>(form, "txtName").Text = "office";
                    Field<TextBox>(form, "txtUrl").Text = "proxy.office.example:8080";
                    Field<TextBox>(form, "txtUserName").Text = "me";
                    Field<TextBox>(form, "txtPassword").Text = "secret";
                    Handle(form, "btnAddNew_Click");
                    Handle(form, "btnExit_Click");
                }
                // Exit saved the configuration: the proxies are read back from it.
                ConfigurationHelper.ProxySettingsList = new List<ProxySettings>();
                ConfigurationHelper.DeserializeXml();
                ProxySettings proxy = ConfigurationHelper.ProxySettingsList.Single(p => p.Name == "office");
                Assert.Equal(new[] { "proxy.office.example:8080", "me" }, new[] { proxy.ProxyUrl, proxy.UserName });
            }
            finally
            {
                ConfigurationHelper.ProxySettingsList = proxies;
                ConfigurationHelper.XmlContextualMenuStructure = structure;
                // The extension manager is started or stopped only if the test left it in a
                // different state from before.
                if (ExtensionManagerService.IsStarted != started)
                {
                    if (started) ExtensionManagerService.Start(); else ExtensionManagerService.Stop();
                }
            }
        }

        [Fact]
        public void OrphanScanListsAndDeletesItemsWhoseFileIsMissing()
        {
            SyProgramCmd present = new SyProgramCmd(SyRootService.Instance, Drive, "Present", NewFile("present.exe"), string.Empty, string.Empty);
            // This file is never created, so only Missing has no file on disk.
            SyProgramCmd missing = new SyProgramCmd(SyRootService.Instance, Drive, "Missing", Path.Combine(_Folder, "gone.exe"), string.Empty, string.Empty);

            using (FormOrphans form = new FormOrphans())
            {
                form.Show();
                TreeView list = Field<TreeView>(form, "treeViewOrphans");
                // The orphan form is expected to list only Missing, as one node tagged with that
                // very entity.
                Assert.Same(missing, list.Nodes.Cast<TreeNode>().Single().Tag);
                list.Nodes[0].Checked = true;
                Handle(form, "btnDeleteSelected_Click");
            }

            // Deleting the checked orphan marks the item deleted, while the item whose file exists
            // stays unmarked.
            Assert.True(missing.IsDeleted);
            Assert.False(present.IsDeleted);
        }
    }
}
