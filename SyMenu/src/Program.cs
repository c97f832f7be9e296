/*
 * Starts SyMenu by reading the command-line arguments and forwarding Quit or Show commands over a
 * named pipe, exiting when that is enough. It then makes the user accept the license and privacy
 * terms before either launching a single program or running the main taskbar form. That form is
 * kept in a static property and handed to the named pipe server before the message loop starts.
 * When the loop ends or fails, Quit is sent over the pipe and the session end is logged.
 */
namespace SyMenu
{
    #region Using directives
    using SyMenu.Helpers;
    using SyMenu.Libraries.Helpers;
    using System;
    using System.Windows.Forms;
    #endregion

    /// <summary>SyMenu main program</summary>
    internal class Program
    {
        #region public Properties
        /// <summary>SyMenu singleton instance</summary>
        public static FormTaskBar? syMenuInstance { get; private set; }
        #endregion
        #region Program execution start
        /// <summary>
        /// Every early return here ends the process before the main form exists; only the final
        /// branch reaches Application.Run.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            #region Quit SyMenu
            CommandLineArgsHelper.AnalyzeCommandEnum analyzeResult = CommandLineArgsHelper.AnalyzeCommandArgs(args);
            // A quit request is only forwarded over the pipe; this process never opens a window.
            if (analyzeResult == CommandLineArgsHelper.AnalyzeCommandEnum.QuitSyMenu)
            {
                NamedPipeHelper.SendCommandToServer(NamedPipeHelper.ServerCommandEnum.Quit);
                return;
            }
            #endregion
            #region Check if SyMenu is already running
            // In single-instance mode, a true result from sending Show ends this process, while a
            // false result falls through to a normal start. LaunchProgram starts skip this check
            // entirely.
            if (!ConfigurationHelper.AllowsMultipleSyMenuInstancesFromTheSameFolder && analyzeResult != CommandLineArgsHelper.AnalyzeCommandEnum.LaunchProgram)
            {
                if (NamedPipeHelper.SendCommandToServer(NamedPipeHelper.ServerCommandEnum.Show))
                {
                    return;
                }
            }
            #endregion
            Application.EnableVisualStyles();
            #region DPI problem management
            // The DPI mode has to be chosen before the first window is created. .NET Framework has
            // no Application.SetHighDpiMode: its forms start DPI-unaware (the
            // IsDPIUnawareEnabled mode) and any other mode comes from the application manifest.
            Application.DoEvents();
            #endregion
            #region first start - license not accepted
            // if not accepted yet
            if (!ConfigurationHelper.IsLicenseAccepted || !ConfigurationHelper.IsPrivacyAccepted)
            {
                using (FormLicense frmLic = new FormLicense())
                {
                    frmLic.BringToFront();
                    // The acceptance flags are read again after the modal dialog closes, so
                    // closing it without accepting ends the program.
                    frmLic.ShowDialog();
                    // exit if not accepted!
                    if (!ConfigurationHelper.IsLicenseAccepted || !ConfigurationHelper.IsPrivacyAccepted)
                        return;
                }
            }
            #endregion
            #region LaunchProgram command
            // Runs one program by its stored GUID without the main form; failures are only logged,
            // and the process exits either way.
            if (analyzeResult == CommandLineArgsHelper.AnalyzeCommandEnum.LaunchProgram)
            {
                try
                {
                    // this will launch program without SyMenu environment
                    StandAloneLauncherHelper.LaunchProgram(StandAloneLauncherHelper.ProgramToLaunchGUIDStore);
                }
                catch (Exception ex)
                {
                    FileLogHelper.WriteError("Error in Program.Main", ex);
                }
                return;
            }
            #endregion
            #region Normal startup - SyMenu general launch
            try
            {

                FileLogHelper.WriteInfo("Program.Main - Session start");
                syMenuInstance = new FormTaskBar();
                NamedPipeHelper.StartNamedPipeServer(syMenuInstance);
                Application.Run(syMenuInstance);
            }
            catch (Exception ex)
            {
                // After this message, execution still falls through to the pipe shutdown below.
                string msg = "A serious error occurred and SyMenu has to be closed.";
                msg += Environment.NewLine + Environment.NewLine + "Error message: " + ex.Message;
                MessageBox.Show(msg);
            }
            try
            {
                // Runs after Application.Run returns or throws; the failure log names this step as
                // closing the named pipe server.
                NamedPipeHelper.SendCommandToServer(NamedPipeHelper.ServerCommandEnum.Quit);
            }
            catch (Exception ex)
            {
                FileLogHelper.WriteError("Error in Program.Main - During the named pipe server closing", ex);
            }
            FileLogHelper.WriteInfo("Program.Main - Session end");
            #endregion
        }
        #endregion
    }
}
