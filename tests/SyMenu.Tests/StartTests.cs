/*
 * Tests SyMenu's start-up paths by driving forms, helpers and separate mono processes. Each test
 * gets its own temp folder, with the items archive pointed there, the splash screen and version
 * check off, and a fresh root and item list. Dispose puts back the configuration values captured
 * when the fields were built, resets the services, rebuilds the menu structure and deletes the
 * folder. Launches are detected through a marker file that a saved shell-script item writes its
 * parameters into. Process-level tests start SyMenu with switches that point every profile folder
 * into the temp folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using Xunit;

namespace SyMenu.Tests
{
    /// <summary>
    /// SyMenu starts: the licence wizard, the main form and its menu, the single instance
    /// pipe, quit, launch by GUID, the start-up switches and the elevated launcher.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Folder of the assembly holding FormTaskBar; StartMono resolves executables relative to
        /// it.
        /// </summary>
        private static readonly string OutFolder = Path.GetDirectoryName(typeof(FormTaskBar).Assembly.Location);
        private readonly string _Folder = Path.Combine(Path.GetTempPath(), "symenu-start-" + Guid.NewGuid().ToString("N"));
        private readonly string _Marker;
        /// <summary>
        /// These initializers run before the constructor body, so they capture the configuration as
        /// it was before this test changed it; Dispose writes them back.
        /// </summary>
        private readonly FileInfo _ItemsFile = ConfigurationHelper.FileConfigurationItemsZippedFullPath;
        private readonly string _Structure = ConfigurationHelper.XmlContextualMenuStructure;
        private readonly bool _Splash = ConfigurationHelper.SplashScreenEnabled;
        private readonly bool _CheckVersion = ConfigurationHelper.CheckNewVersionEnabled;

        // The profile is set before the fields above first read the configuration.
        static StartTests()
        {
            TestProfile.Ensure();
        }

        public StartTests()
        {
            Directory.CreateDirectory(Path.Combine(_Folder, "Config"));
            _Marker = Path.Combine(_Folder, "launched.txt");
            // Redirects the items archive so SerializeXml in SaveMarkerProgram writes into the
            // temp folder, not the shared profile.
            ConfigurationHelper.FileConfigurationItemsZippedFullPath = new FileInfo(Path.Combine(_Folder, "Config", "SyMenuItem.zip"));
            ConfigurationHelper.SplashScreenEnabled = false;
            ConfigurationHelper.CheckNewVersionEnabled = false;
            // A fresh root and item list keep items saved by earlier tests out of menus and GUID
            // lookups.
            SyRootService.Instance = new SyRootItem();
            SyItemsService.ResetListItems();
        }

        public void Dispose()
        {
            ConfigurationHelper.FileConfigurationItemsZippedFullPath = _ItemsFile;
            ConfigurationHelper.XmlContextualMenuStructure = _Structure;
            ConfigurationHelper.SplashScreenEnabled = _Splash;
            ConfigurationHelper.CheckNewVersionEnabled = _CheckVersion;
            SyRootService.Instance = new SyRootItem();
            SyItemsService.ResetListItems();
            // Tests assign XmlContextualMenuStructure, so the structure is rebuilt from the
            // restored value.
            MenuStructureManager.RefreshStructureFromConfiguration();
            // A failed delete is swallowed so cleanup never throws after the state has been
            // restored.
            try { Directory.Delete(_Folder, true); } catch { }
        }

        #region helpers

        /// <summary>
        /// A saved program item: a script that writes its parameters to the marker file.
        /// </summary>
        private SyProgramCmd SaveMarkerProgram()
        {
            string script = Path.Combine(_Folder, "marker.sh");
            // "$*" joins all arguments with spaces, so an item with the parameter "by-guid" leaves
            // "by-guid" plus a newline, which the tests trim.
            File.WriteAllText(script, "#!/bin/sh\necho \"$*\" > \"" + _Marker + "\"\n");
            // Waiting for chmod ensures the script is executable before any launch tries to start
            // it.
            Process.Start(new ProcessStartInfo("chmod", "+x \"" + script + "\"") { UseShellExecute = false }).WaitForExit();
            // "Marker" is the name the menu test expects for the user item, and "by-guid" is what
            // the launch tests read back from the marker.
            SyProgramCmd program = new SyProgramCmd(SyRootService.Instance, ConfigurationHelper.AppDrive, "Marker", script, string.Empty, "by-guid");
            // Saving the archive lets a separate SyMenu process find the item by its GUID.
            SyItemsService.SerializeXml();
            return program;
        }

        /// <summary>
        /// A profile folder for another SyMenu process: the accepted configuration and the items.
        /// </summary>
        private string[] ProfileSwitches()
        {
            // Copies the current accepted configuration so the other process starts past the
            // licence wizard, overwriting any earlier copy.
            ConfigurationHelper.FileConfigurationMenuZippedFullPath.CopyTo(Path.Combine(_Folder, "Config", "SyMenuConfig.zip"), true);
            // Each switch is followed directly by its path with no space, for example
            // "-fc/tmp/symenu-start-…/Config".
            return new[] { "-fc" + Path.Combine(_Folder, "Config"), "-fp" + Path.Combine(_Folder, "ProgramFiles"), "-fi" + Path.Combine(_Folder, "Icons"), "-fl" + Path.Combine(_Folder, "Log") };
        }

        private static Process StartMono(string exe, params string[] args)
        {
            // The executable path and every argument are each wrapped in quotes so paths with
            // spaces arrive as single arguments.
            return Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(OutFolder, exe) + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false });
        }

        /// <summary>
        /// Reads the form's private menu through reflection; if the field is renamed, GetField
        /// returns null and the call throws.
        /// </summary>
        private static ContextMenuStrip MainMenu(FormTaskBar form) => (ContextMenuStrip)typeof(FormTaskBar).GetField("contextMainMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        #endregion

        [Fact]
        public void LicenceWizardRefusedThenAcceptedIsSaved()
        {
            // A first start: no configuration file, no menu structure, nothing accepted.
            FileInfo menuFile = ConfigurationHelper.FileConfigurationMenuZippedFullPath;
            // Simulates a first start with no configuration file, no structure and neither licence
            // nor privacy accepted.
            ConfigurationHelper.FileConfigurationMenuZippedFullPath = new FileInfo(Path.Combine(_Folder, "Config", "SyMenuConfig.zip"));
            ConfigurationHelper.XmlContextualMenuStructure = null;
            ConfigurationHelper.IsLicenseAccepted = ConfigurationHelper.IsPrivacyAccepted = false;
            try
            {
                using (FormLicense wizard = new FormLicense())
                {
                    wizard.Show();
                    ((Button)wizard.Controls.Find("btnExit", true)[0]).PerformClick();
                    Assert.False(wizard.Visible);
                    Assert.False(ConfigurationHelper.IsLicenseAccepted);
                    Assert.False(ConfigurationHelper.FileConfigurationMenuZippedFullPath.Exists);
                }

                TestProfile.AcceptThroughWizard();

                // Clearing the flags in memory and reloading proves the wizard persisted them, not
                // just set them.
                ConfigurationHelper.IsLicenseAccepted = ConfigurationHelper.IsPrivacyAccepted = false;
                ConfigurationHelper.DeserializeXml();
                Assert.True(ConfigurationHelper.IsLicenseAccepted && ConfigurationHelper.IsPrivacyAccepted);
            }
            finally
            {
                // Restores the real configuration file and reloads it so later tests see accepted
                // settings.
                ConfigurationHelper.FileConfigurationMenuZippedFullPath = menuFile;
                ConfigurationHelper.DeserializeXml();
            }
        }

        [Fact]
        public void MainFormBuildsTheMenuFromTheStructure()
        {
            ConfigurationHelper.XmlContextualMenuStructure = MenuStructureManager.GetPredefinedMenuStructure(EnumMenuStructure.Advanced).GetXml();
            SaveMarkerProgram();

            using (FormTaskBar form = new FormTaskBar())
            {
                ToolStripItemCollection items = MainMenu(form).Items;
                // The expected order maps a separator to "-", the user-item placeholder to the
                // saved item's text "Marker", and every other element to its internal name.
                string[] expected = MenuStructureManager.ContextualMenuStructure.Children.Select(e => e.InternalName == MenuStructureManager.ElementSeparator ? "-" : e.InternalName == MenuStructureManager.ElementUserItemPlaceholder ? "Marker" : e.InternalName).ToArray();
                // A menu item with an empty Name, such as the user item, is compared by Text, and
                // any other item by Name.
                Assert.Equal(expected, items.Cast<ToolStripItem>().Select(i => i is ToolStripSeparator ? "-" : string.IsNullOrEmpty(i.Name) ? i.Text : i.Name));

                ToolStripMenuItem tools = (ToolStripMenuItem)items[MenuStructureManager.ElementTools];
                Assert.Contains(tools.DropDownItems.Cast<ToolStripItem>(), i => i.Name == MenuStructureManager.ElementConfiguration && i.Text == LangHelper.FormTaskBar_menuConfiguration);
                Assert.Equal(LangHelper.FormTaskBar_menuExit, items[MenuStructureManager.ElementExit].Text);
                form.Close();
            }
        }

        [Fact]
        public void SecondStartShowsTheRunningMenu()
        {
            using (FormTaskBar form = new FormTaskBar())
            {
                // Runs the pipe server in this process; the Show command is retried through
                // WaitFor until it is delivered.
                NamedPipeHelper.StartNamedPipeServer(form);
                try
                {
                    Assert.True(TestProfile.WaitFor(() => NamedPipeHelper.SendCommandToServer(NamedPipeHelper.ServerCommandEnum.Show), 10));
                    Assert.True(TestProfile.WaitFor(() => MainMenu(form).Visible, 10));
                    MainMenu(form).Close();
                }
                finally
                {
                    // Sent even when an assertion fails so the server started above is told to
                    // stop before the form closes.
                    NamedPipeHelper.SendCommandToServer(NamedPipeHelper.ServerCommandEnum.Stop);
                    form.Close();
                }
            }
        }

        [Fact]
        public void QuitEndsTheRunningInstance()
        {
            string[] profile = ProfileSwitches();
            using (Process running = StartMono("SyMenu.exe", profile))
            {
                try
                {
                    // -quit reaches the running instance once its pipe server is up; before that it
                    // finds no server and just ends.
                    Assert.True(TestProfile.WaitFor(() =>
                    {
                        using (Process quit = StartMono("SyMenu.exe", "-quit"))
                            quit.WaitForExit(30000);
                        return running.WaitForExit(1000);
                    }, 90));
                    // A normal quit must leave exit code 0, not a crash or kill.
                    Assert.Equal(0, running.ExitCode);
                }
                finally
                {
                    // Kills the process if the quit never arrived, so no SyMenu process outlives
                    // the test.
                    if (!running.HasExited)
                        running.Kill();
                }
            }
        }

        [Fact]
        public void RunSwitchLaunchesTheSavedItemByGuid()
        {
            string guid = SaveMarkerProgram().Guid;

            // "-run" is followed directly by the GUID; the analysis stores the GUID in
            // ProgramToLaunchGUIDStore, which the next line launches.
            Assert.Equal(CommandLineArgsHelper.AnalyzeCommandEnum.LaunchProgram, CommandLineArgsHelper.AnalyzeCommandArgs(new[] { "-run" + guid }));
            StandAloneLauncherHelper.LaunchProgram(StandAloneLauncherHelper.ProgramToLaunchGUIDStore);

            // The script runs in its own process, so the marker is polled for instead of checked
            // once.
            Assert.True(TestProfile.WaitFor(() => File.Exists(_Marker), 10));
            Assert.Equal("by-guid", File.ReadAllText(_Marker).Trim());
        }

        [Fact]
        public void SwitchesChangeTheSession()
        {
            string shortcut = ConfigurationHelper.ShortcutKeySyMenu;
            try
            {
                // A shortcut, a variable whose value itself contains '=', a variable with an empty
                // value, multiple instances and file logging, all in one call.
                Assert.Equal(CommandLineArgsHelper.AnalyzeCommandEnum.NormalExecution, CommandLineArgsHelper.AnalyzeCommandArgs(new[] { "-smalt+ctrl+f5", "-cv\"SYMENU_TEST_VARIABLE=a=b\"", "-cvNOVALUE=", "-mi", "-logger" }));

                // "alt+ctrl+f5" is normalised to upper case with CTRL placed before ALT.
                Assert.Equal("CTRL ALT F5", ConfigurationHelper.ShortcutKeySyMenu);
                // The previous shortcut is kept in ShortcutKeySyMenuBack.
                Assert.Equal(shortcut, ConfigurationHelper.ShortcutKeySyMenuBack);
                // A user variable expands in item paths, as environment variables do.
                Assert.Equal(Path.Combine("a=b", "x.exe"), ConfigurationHelper.RelativePathResolveSyMenuBase(Path.Combine("%SYMENU_TEST_VARIABLE%", "x.exe")));
                // An empty value after '=' must not create an environment variable.
                Assert.Null(Environment.GetEnvironmentVariable("NOVALUE"));
                Assert.True(ConfigurationHelper.AllowsMultipleSyMenuInstancesFromTheSameFolder);
                Assert.True(ConfigurationHelper.IsFileLogEnable);
                // Switches match regardless of case, and -QUIT turns the result into QuitSyMenu
                // even alongside -mi.
                Assert.Equal(CommandLineArgsHelper.AnalyzeCommandEnum.QuitSyMenu, CommandLineArgsHelper.AnalyzeCommandArgs(new[] { "-QUIT", "-mi" }));
            }
            finally
            {
                // Restores every setting and the variable changed above so later tests start from
                // the original session.
                ConfigurationHelper.ShortcutKeySyMenu = shortcut;
                ConfigurationHelper.AllowsMultipleSyMenuInstancesFromTheSameFolder = false;
                ConfigurationHelper.IsFileLogEnable = false;
                Environment.SetEnvironmentVariable("SYMENU_TEST_VARIABLE", null);
            }
        }

        [Fact]
        public void ElevatedLauncherStartsSyMenuBesideItWithTheArguments()
        {
            string guid = SaveMarkerProgram().Guid;
            // The profile switches come first, then the launch-by-GUID switch passed through to
            // SyMenu.
            string[] arguments = ProfileSwitches().Concat(new[] { "-run" + guid }).ToArray();

            // The launcher must exit on its own within 30 seconds after starting SyMenu beside it.
            using (Process launcher = StartMono("SyMenuElevated.exe", arguments))
                Assert.True(launcher.WaitForExit(30000));

            // The wait is longer here because a separate SyMenu process must start before it runs
            // the item.
            Assert.True(TestProfile.WaitFor(() => File.Exists(_Marker), 60));
            Assert.Equal("by-guid", File.ReadAllText(_Marker).Trim());
        }
    }
}
