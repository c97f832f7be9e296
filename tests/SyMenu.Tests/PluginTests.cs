/*
 * Exercises the PAF plugin through SyMenu's plugin host. The constructor copies the built plugin
 * files into the profile's Plugin folder and rediscovers plugins. Tests then drive the plugin's
 * formMain by reflection on its private buttons, grid and click handler, and Dispose undoes the
 * setup. Catalogue tests start a local HTTP server process over zip packages and point the plugin
 * at it through SYMENU_PAF_CATALOGUE_URL. The root menu item is replaced by an empty one for each
 * test and restored afterwards, so assertions on ListItems see only what the test added. Dialogs
 * raised during install or uninstall are answered by a UI timer that polls the open forms.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Plugin.Resources.V01.Entities;
using SyMenu.Plugin.Resources.V01.Helpers;
using Xunit;

namespace SyMenu.Tests
{
    /// <summary>
    /// Plugin hosting and the PAF plugin built into out/Plugin/PAF, copied into SyMenu's Plugin folder,
    /// loaded by PluginHelper and opened from its menu element; the catalogue is the stand-in
    /// out/stubs/PafServer.exe, the unpacking the 7z.exe stand-in in out/.
    /// </summary>
    public class PluginTests : IDisposable
    {
        /// <summary>
        /// Menu text of the plugin element; the lookups use Single, so exactly one plugin element
        /// must carry this text.
        /// </summary>
        private const string PafPluginName = "SyMenu PAF program suite";
        /// <summary>
        /// Folder the test assembly was loaded from, taken from CodeBase; the built plugin, the
        /// stubs folder and 7z.exe are all resolved against it.
        /// </summary>
        private static readonly string OutFolder = Path.GetDirectoryName(new Uri(typeof(PluginTests).Assembly.CodeBase).LocalPath);
        private readonly string _pluginCopy;
        private readonly string _pafFolder;
        private readonly SyRootItem _savedRoot;
        /// <summary>
        /// Captured at construction so Dispose can put it back after PafServer or the network-error
        /// test overwrite it; when it was unset, the null written back removes the variable again.
        /// </summary>
        private readonly string _savedCatalogue = Environment.GetEnvironmentVariable("SYMENU_PAF_CATALOGUE_URL");

        public PluginTests()
        {
            // Called before the ConfigurationHelper folders are read below.
            TestProfile.Ensure();
            _savedRoot = SyRootService.Instance;
            // An empty root lets the tests assert Single or Empty on ListItems regardless of the
            // profile's own items.
            SyRootService.Instance = new SyRootItem();
            // Apps installed by the plugin land under AppFolder\PAF, as the install-path test
            // checks; Dispose deletes this folder.
            _pafFolder = Path.Combine(ConfigurationHelper.AppFolder, "PAF");
            _pluginCopy = Path.Combine(ConfigurationHelper.PluginFolder, "PAF");
            Directory.CreateDirectory(_pluginCopy);
            // Overwrite is on, so files left by an earlier run do not make the copy throw.
            foreach (var file in Directory.GetFiles(Path.Combine(OutFolder, "Plugin", "PAF")))
                File.Copy(file, Path.Combine(_pluginCopy, Path.GetFileName(file)), true);
            // Rediscovery after the copy is what makes GetPluginMenuItems list the PAF plugin.
            PluginHelper.RefreshDiscovery();
        }

        public void Dispose()
        {
            // ToList takes a snapshot first, because closing a form removes it from OpenForms
            // while it is being enumerated.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "formMain").ToList())
                form.Close();
            PluginHelper.RefreshDiscovery();
            Environment.SetEnvironmentVariable("SYMENU_PAF_CATALOGUE_URL", _savedCatalogue);
            // The root is restored before SerializeXml, so what gets written is the saved root
            // rather than the items the test installed.
            SyRootService.Instance = _savedRoot;
            SyItemsService.SerializeXml();
            SyItemsService.ResetListItems();
            Directory.Delete(_pluginCopy, true);
            // The folder exists only when a test installed or faked an app.
            if (Directory.Exists(_pafFolder))
                Directory.Delete(_pafFolder, true);
        }

        [Fact]
        public void PluginElementListsThePafPluginAndItsClickOpensItsWindow()
        {
            // Single also checks that the plugin was discovered exactly once.
            var item = PluginHelper.GetPluginMenuItems().Single(i => i.Text == PafPluginName);
            // The tooltip carries the plugin's version.
            Assert.Contains("v1.2", item.ToolTipText);

            item.PerformClick();

            Assert.Equal(PafPluginName, Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "formMain").Text);
        }

        [Fact]
        public void PafWindowInstallsACatalogueAppIntoSyMenuAndUninstallRemovesIt()
        {
            // One package "Foo Bar_2.1": the server gets Foo Bar_2.1.zip holding FooBar.exe.
            using (new PafServer("Foo Bar_2.1"))
            {
                var window = OpenPafWindow();
                Click(window, "btnCheckUpdate");
                SelectRow(window, "Foo Bar");
                // Expected target: the name with its space removed, then "_paf_", then the
                // version.
                string exe = Path.Combine(_pafFolder, "FooBar_paf_2.1", "FooBar.exe");

                // The install runs with the current directory at the output folder, where 7z.exe
                // lies; the finally block puts the old directory back even if the click throws.
                string savedCurrent = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(OutFolder);
                try
                {
                    AnsweringDialogs(() => Click(window, "btnInstall"));
                }
                finally
                {
                    Directory.SetCurrentDirectory(savedCurrent);
                }

                Assert.True(File.Exists(exe));
                // The install adds exactly one SyProgramCmd to the root, pointing at the unpacked
                // exe.
                var inMenu = Assert.IsType<SyProgramCmd>(SyRootService.Instance.ListItems.Single());
                Assert.Equal(exe, inMenu.PathReal);
                // Reloading from the saved XML and finding the same Guid shows the item was
                // persisted, not only held in memory.
                SyItemsService.DeserializeXml();
                Assert.Equal(inMenu.Guid, SyRootService.Instance.ListItems.Single().Guid);

                // The row is selected again so the uninstall acts on it in its new, installed
                // state.
                SelectRow(window, "Foo Bar");
                AnsweringDialogs(() => Click(window, "btnUninstall"));

                // Uninstall removes the whole versioned folder, not just the exe.
                Assert.False(Directory.Exists(Path.GetDirectoryName(exe)));
                Assert.Empty(SyRootService.Instance.ListItems);
                // The removal is persisted as well.
                SyItemsService.DeserializeXml();
                Assert.Empty(SyRootService.Instance.ListItems);
            }
        }

        [Fact]
        public void CatalogueCheckMarksInstalledAppsUpdatedOrUpdatableByExactVersionAndOthersDownloadable()
        {
            // Fake installs named name_paf_version, each with a one-line exe, which the catalogue
            // check compares against.
            foreach (var installed in new[] { "Foo_paf_1.0/Foo.exe", "Bar_paf_2.0/Bar.exe", "Qux_paf_1.0/Qux.exe" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(_pafFolder, installed)));
                File.WriteAllText(Path.Combine(_pafFolder, installed), "app");
            }

            // Foo 1.1 against installed 1.0 is updatable; Bar 2.0 equals its install; Qux 1.0.0
            // differs from installed 1.0 as a string, so it is updatable; Baz is not installed.
            using (new PafServer("Foo_1.1", "Bar_2.0", "Qux_1.0.0", "Baz_1.0"))
            {
                var window = OpenPafWindow();
                Click(window, "btnCheckUpdate");
                // A second check lists each catalogue app once.
                Click(window, "btnCheckUpdate");

                var grid = Field<DataGridView>(window, "gridPafPrograms");
                // Maps the name in column 1 to the state tag of column 0 plus the text of column
                // 3; ToDictionary throws on a duplicate name, which is how a doubled listing after
                // the second check would fail.
                var states = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[1].Value, r => r.Cells[0].Tag.ToString() + ": " + r.Cells[3].Value);
                Assert.Equal("Updatable: Version 1.1 available - 1 KB", states["Foo"]);
                Assert.Equal("Uninstallable: Updated", states["Bar"]);
                Assert.Equal("Updatable: Version 1.0.0 available - 1 KB", states["Qux"]);
                Assert.Equal("Installable: Download available - 1 KB", states["Baz"]);
            }
        }

        [Fact]
        public void UnreachableCatalogueShowsThePluginsNetworkError()
        {
            // The port was just freed and nothing listens on it, so the connection is refused.
            Environment.SetEnvironmentVariable("SYMENU_PAF_CATALOGUE_URL", "http://127.0.0.1:" + FreePort() + "/");
            var window = OpenPafWindow();

            Click(window, "btnCheckUpdate");

            Assert.StartsWith("Are you online?", Field<Label>(window, "lblError").Text);
            // A failed check leaves the grid without rows.
            Assert.Equal(0, Field<DataGridView>(window, "gridPafPrograms").Rows.Count);
        }

        [Fact]
        public void AppInstallsUnderPafOfSyMenusFolderAndItsItemIsStoredRelativeToIt()
        {
            // Opening the window first makes sure the plugin assembly is loaded before PafType
            // searches the AppDomain.
            OpenPafWindow();
            // The plugin's types are reached only by reflection, so the remote record is built and
            // filled that way.
            var remote = Activator.CreateInstance(PafType("WebServicePAF.PafProgramSF"));
            remote.GetType().GetProperty("Name").SetValue(remote, "Foo Bar");
            remote.GetType().GetProperty("Version").SetValue(remote, "2.1");
            // Static method, so the invoke target is null.
            var item = (SyItem)PafType("Entities.SyItemPaf").GetMethod("HydrateSyItemPafWithRemotePaf").Invoke(null, new[] { remote });
            string folder = (string)item.GetType().GetMethod("GetDestinationFolder").Invoke(item, null);
            // The spaces are dropped from the name: "Foo Bar" with 2.1 gives FooBar_paf_2.1.
            Assert.Equal(Path.Combine(ConfigurationHelper.AppFolder, "PAF", "FooBar_paf_2.1"), folder);
            item.FullPath = Path.Combine(folder, "FooBar.exe");

            // Install adds the item to SyMenu's root and returns it, then the plugin converts it
            // back to its own item type.
            var inSyMenu = PafType("Entities.SyItemPaf").GetMethod("HydrateSyItemPafWithSyItem").Invoke(null, new object[] { SyMenuEntityHelper.ManageSyProgramItem(SyItemActionEnum.Install, item) });

            char s = Path.DirectorySeparatorChar;
            // PathOriginal is stored relative to SyMenu's folder with a leading ".", while
            // PathReal holds the absolute path.
            Assert.Equal("." + s + "PAF" + s + "FooBar_paf_2.1" + s + "FooBar.exe", ((SyProgramCmd)SyRootService.Instance.ListItems.Single()).PathOriginal);
            Assert.Equal("2.1", ((SyItem)inSyMenu).Version);
            Assert.Equal("FooBar", inSyMenu.GetType().GetProperty("OriginalName").GetValue(inSyMenu));
        }

        [Fact]
        public void UpdateKeepsTheSyMenuItemAndPointsItAtTheNewVersion()
        {
            // Installs Foo 1.0, then moves the same item to the 1.1 folder and version, as an
            // update would.
            var installed = SyMenuEntityHelper.ManageSyProgramItem(SyItemActionEnum.Install, new SyItem("Foo", null, string.Empty, Path.Combine(ConfigurationHelper.AppFolder, "PAF", "Foo_paf_1.0", "Foo.exe"), null) { Version = "1.0" });
            installed.FullPath = Path.Combine(ConfigurationHelper.AppFolder, "PAF", "Foo_paf_1.1", "Foo.exe");
            installed.Version = "1.1";

            var updated = SyMenuEntityHelper.ManageSyProgramItem(SyItemActionEnum.Update, installed);

            var program = Assert.IsType<SyProgramCmd>(SyRootService.Instance.ListItems.Single());
            // The same Guid together with Single shows the update changed the existing entry
            // instead of adding one.
            Assert.Equal(installed.Guid, updated.Guid);
            Assert.Equal(installed.FullPath, program.PathReal);
            Assert.Equal("1.1", program.Version);
        }

        #region helpers

        private static Type PafType(string name)
        {
            // Single throws unless the plugin assembly is loaded exactly once, and throwOnError
            // makes a missing type throw instead of returning null.
            return AppDomain.CurrentDomain.GetAssemblies().Single(a => a.GetName().Name == "symenu.Plugin.PAF").GetType("SyMenu.Plugin.PAF." + name, true);
        }

        /// <summary>Opens the plugin the way the main menu does: a click on its element.</summary>
        private static Form OpenPafWindow()
        {
            PluginHelper.GetPluginMenuItems().Single(i => i.Text == PafPluginName).PerformClick();
            return Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "formMain");
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name; a missing field gives null from GetField and
            // so a NullReferenceException here.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Click(Form window, string button)
        {
            Field<Button>(window, button).PerformClick();
        }

        /// <summary>A click on the row, as the user selects a program in the grid.</summary>
        private static void SelectRow(Form window, string name)
        {
            var grid = Field<DataGridView>(window, "gridPafPrograms");
            // Matches on the name text in column 1; the first match wins.
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == name);
            // Current cell and selection are set before the private handler runs, as a real click
            // would leave them.
            grid.CurrentCell = row.Cells[1];
            row.Selected = true;
            window.GetType().GetMethod("gridPafPrograms_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { grid, new DataGridViewCellEventArgs(1, row.Index) });
        }

        /// <summary>Closes the download dialog once it offers Exit, and answers Yes to a confirmation.</summary>
        private static void AnsweringDialogs(Action action)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it keeps firing
            // inside the modal loops the action opens.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // The Exit button turns visible when the download dialog has finished its
                        // work.
                        if (form.GetType().Name == "formDownloadInstall" && Field<Button>(form, "btnExit").Visible)
                            form.Close();
                        else if (form.GetType().Name == "MessageBoxForm")
                            form.DialogResult = DialogResult.Yes;
                    }
                };
                // Started before the action, because the action blocks in the dialogs the timer
                // has to answer.
                timer.Start();
                action();
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the OS choose a free loopback port; the listener is stopped so the
            // server process can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Runs the catalogue stand-in on a folder of one zip package per "name_version", each holding one exe.</summary>
        private sealed class PafServer : IDisposable
        {
            /// <summary>
            /// Zip packages are written under the test profile and deleted in Dispose.
            /// </summary>
            private readonly string _packages = Path.Combine(TestProfile.Folder, "packages");
            private readonly Process _process;

            public PafServer(params string[] packages)
            {
                Directory.CreateDirectory(_packages);
                foreach (var package in packages)
                    CompressionHelper.CreateZipFileFromString("app", package.Substring(0, package.LastIndexOf('_')).Replace(" ", "") + ".exe", Path.Combine(_packages, package + ".zip"));

                string url = "http://127.0.0.1:" + FreePort() + "/";
                // Arguments are the quoted packages folder and the port.
                _process = Process.Start(new ProcessStartInfo(Path.Combine(OutFolder, "stubs", "PafServer.exe"), "\"" + _packages + "\" " + new Uri(url).Port) { UseShellExecute = false });
                Environment.SetEnvironmentVariable("SYMENU_PAF_CATALOGUE_URL", url);
                // Polls the root URL up to 100 times, 100 ms apart, and returns as soon as one
                // request succeeds.
                for (int i = 0; i < 100; i++)
                {
                    try
                    {
                        using (var client = new WebClient())
                            client.DownloadString(url);
                        return;
                    }
                    catch (WebException)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }
            }

            public void Dispose()
            {
                // Kill and wait for exit before deleting, so the server no longer holds the
                // packages folder.
                _process.Kill();
                _process.WaitForExit();
                Directory.Delete(_packages, true);
            }
        }

        #endregion helpers
    }
}
