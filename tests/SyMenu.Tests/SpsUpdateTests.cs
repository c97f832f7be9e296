/*
 * Drives SyMenu's Get new apps forms and its self-update against local server processes started
 * from out/stubs, and checks the status, version, column-list and search rules directly. The
 * static constructor picks two free ports once and writes them into the settings. Each test works
 * on an empty root item; Dispose restores the root, clears the sign-in token and removes the suite
 * folder. Both servers derive from StandIn, which starts a process, gathers its standard output
 * lines and waits for the first. Captchas and download counts are read from those lines. UI steps
 * reach private fields and handlers by reflection, and WaitFor pumps messages while background
 * work finishes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using SyMenu.Controls;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Entities.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using Xunit;

namespace SyMenu.Tests
{
    /// <summary>
    /// Get new apps (sign-in, suite grid, install / update / remove, trash) against the web API
    /// stand-in out/stubs/SpsWebApi.exe, and the self-update against the update service
    /// stand-in out/stubs/UpdateServer.exe; plus the rules they rest on.
    /// </summary>
    public class SpsUpdateTests : IDisposable
    {
        /// <summary>
        /// Passed to the web API server process as the one valid account.
        /// </summary>
        private const string User = "alice";
        private const string Password = "secret";
        private static readonly string OutFolder = Path.GetDirectoryName(new Uri(typeof(SpsUpdateTests).Assembly.CodeBase).LocalPath);
        /// <summary>
        /// Static, so each port is chosen once and shared by every test in the class.
        /// </summary>
        private static readonly int WebApiPort = FreePort();
        private static readonly int UpdateServicePort = FreePort();
        private readonly SyRootItem _savedRoot;

        static SpsUpdateTests()
        {
            TestProfile.Ensure();
            // The settings are read when the clients are first made, so both point at the stand-ins
            // before any test runs.
            SetSetting("SyMenuWebAPIUrl", "http://127.0.0.1:" + WebApiPort + "/api");
            SetSetting("SyMenu_WebServiceSyMenu_SyMenu", "http://127.0.0.1:" + UpdateServicePort + "/WebServiceSyMenu.asmx");
        }

        public SpsUpdateTests()
        {
            // The UI thread, as FormTaskBar records it at start; the forms marshal to it.
            FormHelper.TrackCurrentThread();
            _savedRoot = SyRootService.Instance;
            SyRootService.Instance = new SyRootItem();
            // Reset after swapping in the empty root, so no items of the profile carry over.
            SyItemsService.ResetListItems();
        }

        public void Dispose()
        {
            // Every SyForm still open is disposed; ToList snapshots OpenForms first, because
            // disposing changes it.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f is SyForm).ToList())
                form.Dispose();
            SyRootService.Instance = _savedRoot;
            SyItemsService.SerializeXml();
            SyItemsService.ResetListItems();
            // Clearing the token means the next test starts signed out.
            ConfigurationHelper.UserToken = string.Empty;
            if (Directory.Exists(SPSInstanceService.SuiteSyMenu.SuiteFullPathRoot.FullName))
                Directory.Delete(SPSInstanceService.SuiteSyMenu.SuiteFullPathRoot.FullName, true);
            // Clears the suite's cached state along with its deleted folder.
            SPSInstanceService.SuiteSyMenu.ClearCache();
        }

        [Fact]
        public void GetNewAppsSignsInThenInstallsUpdatesRemovesAProgramAndEmptiesTheTrash()
        {
            using (var server = new WebApiServer())
            {
                var login = new FormSPSMainLauncher();
                login.Show();
                // Index 0 is the first captcha the form requested.
                string captcha = server.Captcha(login, 0);
                Field<TextBox>(login, "txtUsername").Text = User;
                Field<TextBox>(login, "txtPassword").Text = Password;
                Field<TextBox>(login, "txtCaptcha").Text = captcha;
                Click(login, "btnLogin");
                // Sign-in completes in the background; the form is done once the flag is set and
                // it has hidden itself.
                WaitFor(() => login.IsLoginSuccessfull && !login.Visible);

                var main = new FormSPSMain(() => { });
                main.Show();
                var grid = Field<DataGridView>(main, "dataGridSPSPrograms");
                // Before definitions are fetched, the empty-suite label shows.
                WaitFor(() => Field<Label>(main, "lblNoProgramAvailableSyMenu").Visible);
                Click(main, "btnUpdateDefinitions");
                // The served suite holds two programs.
                WaitFor(() => grid.Visible && grid.Rows.Count == 2);
                Assert.Equal(LangHelper.FormSPS_ProgramStatusAvailable, Row(grid, "Tiny Editor").Cells[DataGridViewColumnsOrder.Status].Value);

                SelectRow(main, grid, "Tiny Editor");
                AnsweringDialogs(() => Click(main, "btnSingleAdd"));
                var program = Assert.IsType<SyProgramCmd>(SyRootService.Instance.ListItems.Single());
                // A program folder is the suite root plus the program name and "_sps".
                string programFolder = Path.Combine(SPSInstanceService.SuiteSyMenu.SuiteFullPathRoot.FullName, "Tiny Editor_sps");
                Assert.Equal(Path.Combine(programFolder, "TinyEditor.exe"), program.PathReal);
                Assert.True(File.Exists(program.PathReal));
                Assert.Equal(LangHelper.FormSPS_ProgramStatusAdded, Row(grid, "Tiny Editor").Cells[DataGridViewColumnsOrder.Status].Value);

                // Edits the served .sps file, so the next definitions refresh offers 1.1.
                server.SetVersion("TinyEditor.sps", "1.1");
                Click(main, "btnUpdateDefinitions");
                WaitFor(() => grid.Visible && (string)Row(grid, "Tiny Editor").Cells[DataGridViewColumnsOrder.Version].Value == "1.1");
                Assert.Equal(LangHelper.FormSPS_ProgramStatusUpdatable, Row(grid, "Tiny Editor").Cells[DataGridViewColumnsOrder.Status].Value);
                SelectRow(main, grid, "Tiny Editor");
                AnsweringDialogs(() => Click(main, "btnSingleUpdate"));
                // Same reports reference identity: the update changes the existing SyProgramCmd
                // object rather than replacing it.
                Assert.Same(program, SyRootService.Instance.ListItems.Single());
                Assert.Equal("1.1", program.Version);
                Assert.Equal(LangHelper.FormSPS_ProgramStatusAdded, Row(grid, "Tiny Editor").Cells[DataGridViewColumnsOrder.Status].Value);

                // Removed through Apply all with the one ticked row: its state chooses the removal.
                Tick(main, grid, "Tiny Editor");
                AnsweringDialogs(() => Click(main, "btnMultiProgram"));
                Assert.Empty(SyRootService.Instance.ListItems);
                Assert.False(Directory.Exists(programFolder));
                // One download for the install and one for the update; the removal fetches
                // nothing.
                Assert.Equal(2, server.Downloads);
                Assert.Equal(LangHelper.FormSPS_ProgramStatusAvailable, Row(grid, "Tiny Editor").Cells[DataGridViewColumnsOrder.Status].Value);
                // Removal moves the program folder into the trash rather than only deleting it.
                Assert.NotEmpty(SPSInstanceService.SuiteSyMenu.SuiteFullPathTrash.GetDirectories());

                Click(main, "btnEmptyTrash");
                Assert.Empty(SPSInstanceService.SuiteSyMenu.SuiteFullPathTrash.GetFileSystemInfos());
                // The empty-trash button hides once the trash is empty.
                Assert.False(Field<Control>(main, "btnEmptyTrash").Visible);
            }
        }

        [Fact]
        public void WrongCaptchaAndWrongPasswordShowTheLoginFormsMessages()
        {
            using (var server = new WebApiServer())
            {
                var login = new FormSPSMainLauncher();
                login.Show();
                var error = Field<Control>(login, "lblError");
                string captcha = server.Captcha(login, 0);
                Field<TextBox>(login, "txtUsername").Text = User;
                Field<TextBox>(login, "txtPassword").Text = Password;
                // A trailing X makes the captcha wrong while the credentials are right.
                Field<TextBox>(login, "txtCaptcha").Text = captcha + "X";
                Click(login, "btnLogin");
                WaitFor(() => error.Text == LangHelper.FormLogin_ErrorCaptcha);

                // Each attempt uses up its captcha: the form asks for the next one.
                captcha = server.Captcha(login, 1);
                Field<TextBox>(login, "txtPassword").Text = "wrong";
                Field<TextBox>(login, "txtCaptcha").Text = captcha;
                Click(login, "btnLogin");
                WaitFor(() => error.Text == LangHelper.FormLogin_ErrorUserNamePsw);
                Assert.False(login.IsLoginSuccessfull);
                // No token is kept after the failed attempts.
                Assert.False(ConfigurationHelper.UserTokenExists);
            }
        }

        [Fact]
        public void NewerVersionIsFoundAndDownloadedWithTheUpdaterIntoTheUpdateFolder()
        {
            using (var server = new UpdateServer("99.0"))
            {
                // The server offers 99.0, newer than the running version, so the check succeeds
                // and reports an update.
                VersionChecker check = VersionCheckerHelper.CheckRunningVersion();
                Assert.True(check.IsOnlineCheckSucceded);
                Assert.False(check.IsVersionUpdated);
                Assert.Equal("99.0", check.AvailableVersionOnWeb);

                string updateFolder = UpdaterHelper.UpdateVersion();
                try
                {
                    // UpdateFolder is resolved against SyMenu's base folder.
                    Assert.Equal(ConfigurationHelper.RelativePathResolveSyMenuBase(ConfigurationHelper.UpdateFolder), updateFolder);
                    // The updater must arrive byte for byte as the one the server was given.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(OutFolder, "stubs", "SyMenu.Updater.exe")), File.ReadAllBytes(Path.Combine(updateFolder, "SyMenu.Updater.exe")));
                    Assert.Equal("SyMenu 99.0", File.ReadAllText(Path.Combine(updateFolder, "SyMenu.exe")));
                    Assert.Equal("notes", File.ReadAllText(Path.Combine(updateFolder, "Lang", "notes.txt")));
                }
                finally
                {
                    // Deleted in finally, so a failed assertion does not leave the folder for the
                    // next run.
                    Directory.Delete(updateFolder, true);
                }
            }
        }

        [Fact]
        public void SameVersionOnTheUpdateServiceIsUpToDate()
        {
            // The server offers exactly the running version.
            using (new UpdateServer(ConfigurationHelper.AssemblyVersionShort))
            {
                VersionChecker check = VersionCheckerHelper.CheckRunningVersion();

                Assert.True(check.IsOnlineCheckSucceded);
                Assert.True(check.IsVersionUpdated);
            }
        }

        [Fact]
        public void ItemStateFollowsTheInstalledVersionAndTheSkipMarker()
        {
            var folder = new DirectoryInfo(Path.Combine(TestProfile.Folder, "state_sps"));
            folder.Create();
            // "1.10" against "1.9" compares 10 with 9, so the definition is newer; as plain
            // strings "1.10" would sort first.
            var definition = new SPSSchema { ProgramName = "State", Version = "1.10" };
            var installed = new SyProgramCmd { Version = "1.9" };

            // No installed item means available.
            Assert.Equal(EnumSPSItemStatus.ItemAvailable, SPSSuiteBase.GetItemState(definition, null, folder));
            Assert.Equal(EnumSPSItemStatus.ItemUpdatable, SPSSuiteBase.GetItemState(definition, installed, folder));
            // A marker for 1.10 in the program folder turns the same pair into added.
            SPSSuiteUtilitiesHelper.CreateMarkerVersionOnFileSystem(folder.FullName, "1.10", false);
            Assert.Equal(EnumSPSItemStatus.ItemAdded, SPSSuiteBase.GetItemState(definition, installed, folder));
            definition.BuiltInUpdater = true;
            // A definition with its own updater reports the added-auto state instead.
            Assert.Equal(EnumSPSItemStatus.ItemAddedAuto, SPSSuiteBase.GetItemState(definition, installed, folder));
            // With no definition, an installed item counts as added.
            Assert.Equal(EnumSPSItemStatus.ItemAdded, SPSSuiteBase.GetItemState(null, installed, folder));
        }

        [Fact]
        public void VersionsCompareByNumberPartAfterPart()
        {
            Assert.True(SPSSuiteBase.CompareVersions("1.10", "1.9") > 0);
            // A missing part counts as equal to 0, so "2" equals "2.0".
            Assert.Equal(0, SPSSuiteBase.CompareVersions("2.0", "2"));
            // Trailing text after the numbers makes "1.0 beta" sort after "1.0".
            Assert.True(SPSSuiteBase.CompareVersions("1.0", "1.0 beta") < 0);
            // A null version sorts before any version.
            Assert.True(SPSSuiteBase.CompareVersions(null, "0.1") < 0);
        }

        [Fact]
        public void HiddenColumnListKeepsOnlyHideableColumnsOnce()
        {
            // The non-number "x", the repeated 2 and 9 are dropped, leaving 2 and 6 in input
            // order.
            var hidden = SPSDataGridHiddenColumnList.SPSColumnHidrateList("2,x,2,9,6", DataGridViewColumnsOrder.IsChecked);
            Assert.Equal(new[] { 2, 6 }, hidden);

            // Adding returns true only when the index went in; a duplicate or the checkbox column
            // returns false.
            Assert.True(hidden.SPSColumnAddStringIndex("3"));
            Assert.False(hidden.SPSColumnAddStringIndex("3"));
            Assert.False(hidden.SPSColumnAddStringIndex(DataGridViewColumnsOrder.IsChecked.ToString()));
            // New indexes are appended after the existing ones.
            Assert.Equal("2,6,3", hidden.SPSColumnGetTheCommaSeparatedString());

            hidden.SPSColumnRemoveAllIndex();
            Assert.Equal(string.Empty, hidden.SPSColumnGetTheCommaSeparatedString());
        }

        [Fact]
        public void SearchBoxModifiersBecomeStateAndFieldFiltersAndTheRestIsTheText()
        {
            var search = new SySPSSearch();
            SPSSearchParameters parameters = null;
            search.OnSearchItem += p => parameters = p;

            // Tokens starting with ":" are matched case-insensitively: ADDED and update set status
            // flags, category picks the field to search.
            search.SetSearchText("Zip :ADDED :update :category tool");
            search.LaunchSearch();

            Assert.Equal(SPSSearchParameters.StatusEnum.Added | SPSSearchParameters.StatusEnum.NeedsUpdate, parameters.Status);
            Assert.Equal(SPSSearchParameters.AttributeEnum.Category, parameters.Attribute);
            // The rest is lowercased, and the spaces around the removed tokens stay: "Zip" plus
            // four spaces plus "tool".
            Assert.Equal("zip    tool", parameters.SearchText);
            Assert.True(search.FiltersActive);

            search.SetSearchText(string.Empty);
            search.LaunchSearch();
            // An empty search switches the status filter off.
            Assert.Equal(SPSSearchParameters.StatusEnum.Disabled, parameters.Status);
            Assert.False(search.FiltersActive);
        }

        #region helpers

        /// <summary>What an applicationSettings entry of SyMenu.exe.config sets.</summary>
        private static void SetSetting(string name, string value)
        {
            // Written through the settings indexer in memory only.
            SyMenu.Properties.Settings.Default[name] = value;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Click(Form window, string button)
        {
            Field<Button>(window, button).PerformClick();
        }

        private static DataGridViewRow Row(DataGridView grid, string name)
        {
            // Single requires the name to appear in exactly one row.
            return grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[DataGridViewColumnsOrder.ProgramFullName].Value == name);
        }

        /// <summary>A click on the row, as the user selects a program in the grid.</summary>
        private static void SelectRow(Form window, DataGridView grid, string name)
        {
            var row = Row(grid, name);
            grid.CurrentCell = row.Cells[DataGridViewColumnsOrder.ProgramFullName];
            row.Selected = true;
            // Pumps messages so the grid's selection handlers run before the next step.
            Application.DoEvents();
        }

        /// <summary>A click on the row's checkbox: the box toggles, then the grid's mouse-up plans it.</summary>
        private static void Tick(Form window, DataGridView grid, string name)
        {
            var cell = Row(grid, name).Cells[DataGridViewColumnsOrder.IsChecked];
            // The value is set before the handler runs, which then gets a left-button release at
            // the centre of the checkbox cell.
            cell.Value = true;
            var box = grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
            window.GetType().GetMethod("GridSPSPrograms_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(window, new object[] { grid, new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0) });
        }

        /// <summary>Pumps the UI until condition holds (at most 30 s).</summary>
        private static void WaitFor(Func<bool> condition)
        {
            // Fails the test with "timed out" when the condition does not hold within 30 seconds.
            Assert.True(TestProfile.WaitFor(condition, 30), "timed out");
        }

        /// <summary>
        /// Closes the install dialog once it offers Exit, and answers Yes to a confirmation; a dialog
        /// still open after 60 s is disposed, so a failure cannot hang the run.
        /// </summary>
        private static void AnsweringDialogs(Action action)
        {
            // Measures the 60 s after which a stuck batch dialog is disposed.
            var watch = Stopwatch.StartNew();
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Exit becomes enabled when the batch has finished.
                        if (form is FormSPSDownloadInstallBatch && Field<Button>(form, "btnExit").Enabled)
                            form.Close();
                        else if (form is FormSPSDownloadInstallBatch && watch.Elapsed > TimeSpan.FromSeconds(60))
                            form.Dispose();
                        else if (form.GetType().Name == "MessageBoxForm")
                            form.DialogResult = DialogResult.Yes;
                    }
                };
                timer.Start();
                action();
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the OS choose a free loopback port; stopping the listener frees it for a
            // server process.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// CallerFilePath fills in this source file's path at build time, so SpsData is looked up
        /// beside the source file.
        /// </summary>
        private static string DataFolder([CallerFilePath] string source = null)
        {
            return Path.Combine(Path.GetDirectoryName(source), "SpsData");
        }

        /// <summary>Runs a stand-in of out/stubs and keeps what it prints.</summary>
        private abstract class StandIn : IDisposable
        {
            private readonly Process _process;
            protected readonly List<string> Output = new List<string>();

            protected StandIn(string exe, string arguments)
            {
                // Standard output is redirected so the lines the process prints can be collected.
                _process = new Process { StartInfo = new ProcessStartInfo(Path.Combine(OutFolder, "stubs", exe), arguments) { UseShellExecute = false, RedirectStandardOutput = true } };
                // The handler runs on another thread, hence the lock; a null Data marks the end of
                // the stream and is skipped.
                _process.OutputDataReceived += (sender, e) => { lock (Output) if (e.Data != null) Output.Add(e.Data); };
                _process.Start();
                _process.BeginOutputReadLine();
                // The constructor returns only once the process has printed its first line.
                WaitFor(() => { lock (Output) return Output.Count > 0; });
            }

            public virtual void Dispose()
            {
                _process.Kill();
                _process.WaitForExit();
            }
        }

        /// <summary>The web API stand-in on a copy of SpsData, signing in alice/secret.</summary>
        private sealed class WebApiServer : StandIn
        {
            private static readonly string Suites = Path.Combine(TestProfile.Folder, "suites");

            /// <summary>
            /// Arguments are the quoted suites folder, the user, the password and the web API port.
            /// </summary>
            public WebApiServer() : base("SpsWebApi.exe", Prepare() + " " + User + " " + Password + " " + WebApiPort) { }

            private static string Prepare()
            {
                // The suite files are copied into the profile, so SetVersion edits the copy and
                // not the files under SpsData.
                Directory.CreateDirectory(Path.Combine(Suites, "SyMenuSuite"));
                foreach (var file in Directory.GetFiles(Path.Combine(DataFolder(), "SyMenuSuite")))
                    File.Copy(file, Path.Combine(Suites, "SyMenuSuite", Path.GetFileName(file)), true);
                return "\"" + Suites + "\"";
            }

            /// <summary>
            /// The code of the captcha the login form asked for the index-th time, once the form
            /// shows it, as the user reads it off the image.
            /// </summary>
            public string Captcha(Form login, int index)
            {
                string code = null;
                WaitFor(() =>
                {
                    // Lines of the form "captcha <field> <code>"; Skip picks the index-th request
                    // and the third field is the code.
                    lock (Output) code = Output.Where(line => line.StartsWith("captcha ")).Skip(index).FirstOrDefault()?.Split(' ')[2];
                    return code != null;
                });
                var picture = Field<PictureBox>(login, "picCaptcha");
                // The form shows a progress animation while loading, so this waits for an image
                // that is not that animation.
                WaitFor(() => picture.Image != null && picture.Image != SyMenu.Services.AppImageService.Instance.ProgressIndicatorBlueAnimated);
                return code;
            }

            /// <summary>How many packages were downloaded.</summary>
            public int Downloads
            {
                // Counts the package requests the server printed.
                get { lock (Output) return Output.Count(line => line.StartsWith("GET packages/")); }
            }

            /// <summary>Publishes another version of a program in the suite.</summary>
            public void SetVersion(string spsFile, string version)
            {
                string path = Path.Combine(Suites, "SyMenuSuite", spsFile);
                var sps = System.Xml.Linq.XDocument.Load(path);
                // The Version element lies in the root's namespace, so the name is built from it.
                sps.Root.Element(sps.Root.Name.Namespace + "Version").Value = version;
                sps.Save(path);
            }

            public override void Dispose()
            {
                base.Dispose();
                // Deleted after the base class has killed the process that serves the folder.
                Directory.Delete(Suites, true);
            }
        }

        /// <summary>The update service stand-in offering a version whose files are a SyMenu.exe and Lang/notes.txt.</summary>
        private sealed class UpdateServer : StandIn
        {
            private static readonly string NewVersion = Path.Combine(TestProfile.Folder, "newversion");

            /// <summary>
            /// Arguments are the version, the quoted folder of files, the quoted updater path and
            /// the update service port.
            /// </summary>
            public UpdateServer(string version) : base("UpdateServer.exe", version + " " + Prepare(version) + " \"" + Path.Combine(OutFolder, "stubs", "SyMenu.Updater.exe") + "\" " + UpdateServicePort) { }

            private static string Prepare(string version)
            {
                Directory.CreateDirectory(Path.Combine(NewVersion, "Lang"));
                // The test reads this text back to confirm the version's SyMenu.exe was
                // downloaded.
                File.WriteAllText(Path.Combine(NewVersion, "SyMenu.exe"), "SyMenu " + version);
                File.WriteAllText(Path.Combine(NewVersion, "Lang", "notes.txt"), "notes");
                return "\"" + NewVersion + "\"";
            }

            public override void Dispose()
            {
                base.Dispose();
                Directory.Delete(NewVersion, true);
            }
        }

        #endregion helpers
    }
}
