using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Tests
{
    /// <summary>
    /// A fresh profile for the test run, set the way the -fc/-fp/-fi/-fl switches set it: before
    /// ConfigurationHelper first runs. Its licence is accepted once through the first-start wizard,
    /// as Program.Main asks for, so every test begins behind it. Every test class calls Ensure() in
    /// its constructor.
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
            AcceptThroughWizard();
        }

        public static void Ensure() { }

        /// <summary>
        /// Keeps the message loop going until the condition holds; false when it does not within
        /// the given seconds.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// Accepts licence and privacy as a user does: the check box of the page shown, then Next,
        /// until the wizard closes. The wizard's update check is left off, so no SyMenu of the run
        /// asks the maker's update service.
        /// </summary>
        public static void AcceptThroughWizard()
        {
            using (FormLicense wizard = new FormLicense())
            {
                wizard.Show();
                ((CheckBox)wizard.Controls.Find("chkUpdatedVersion", true)[0]).Checked = false;
                for (int step = 0; step < 6 && wizard.Visible; step++)
                {
                    foreach (CheckBox accept in new[] { "chkAccept", "chkAcceptPrivacy" }.SelectMany(name => wizard.Controls.Find(name, true)).Cast<CheckBox>().Where(c => c.Visible))
                        accept.Checked = true;
                    Application.DoEvents();
                    ((Button)wizard.Controls.Find("btnNext", true)[0]).PerformClick();
                    Application.DoEvents();
                }
            }
        }
    }
}
