using System;
using System.IO;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Tests
{
    /// <summary>
    /// A fresh profile for the test run, set the way the -fc/-fp/-fi/-fl switches set it: before
    /// ConfigurationHelper first runs. Every test class calls Ensure() in its constructor.
    /// </summary>
    internal static class TestProfile
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "symenu-tests-" + Guid.NewGuid().ToString("N"));

        static TestProfile()
        {
            ConfigFolderHelper.GetConfigFolder(Path.Combine(Folder, "Config"));
            ConfigFolderHelper.GetProgramsFolder(Path.Combine(Folder, "ProgramFiles"));
            ConfigFolderHelper.GetIconsFolder(Path.Combine(Folder, "Icons"));
            ConfigFolderHelper.GetLogFolder(Path.Combine(Folder, "Log"));
        }

        public static void Ensure() { }
    }
}
