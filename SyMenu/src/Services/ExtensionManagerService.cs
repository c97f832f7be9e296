using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace SyMenu.Services
{
    /// <summary>
    /// Services to scan background opened programs.
    /// Used to find if the user open a document from file manager.
    /// In this case, we try to open the document with SyMenu.
    /// </summary>
    public static class ExtensionManagerService
    {
        static private bool _ServiceStarted = false;
        static ManagementEventWatcher watcher;

        /// <summary>
        /// Constructor
        /// </summary>
        static ExtensionManagerService()
        {
            // If creation fails, watcher stays null and every member checks for that, so nothing
            // is watched while IsStarted can still turn true.
            try
            {
                // Asks WMI, polling every second, for each new Win32_Process instance;
                // watcher_EventArrived reads TargetInstance from each event.
                watcher = new ManagementEventWatcher(new ManagementScope(@"\\.\root\cimv2"),
                        new WqlEventQuery("__InstanceCreationEvent", new TimeSpan(0, 0, 0, 1), "TargetInstance ISA 'Win32_Process'"));
                watcher.Scope.Options.EnablePrivileges = true;
                watcher.EventArrived += watcher_EventArrived;
            }
            catch(Exception ex)
            {
                Libraries.Helpers.FileLogHelper.WriteError("Error in SyMenu.Services.ExtensionManagerService.ExtensionManagerService", ex);
            }
        }

        /// <summary>
        /// Start the service. Seems mandatory if the user didn't want it when he launch SyMenu.
        /// </summary>
        public static void Start()
        {
            // The flag keeps repeated Start calls from starting the watcher twice.
            if (_ServiceStarted == false)
            {
                if (watcher != null)
                    watcher.Start();
                _ServiceStarted = true;
            }
        }

        /// <summary>
        /// Stop the extension management service.
        /// </summary>
        public static void Stop()
        {
            if (_ServiceStarted)
            {
                if (watcher != null)
                    watcher.Stop();
                _ServiceStarted = false;
            }
        }

        /// <summary>
        /// Is the service is started?
        /// </summary>
        public static bool IsStarted { get { return _ServiceStarted; } }

        /// <summary>
        /// Return the label to en/disable the extension managment.
        /// </summary>
        public static string GetLabelSwitcher { get { return (IsStarted ? Libraries.Helpers.LangHelper.ExtensionManagerService_disableExtManagerLabel : Libraries.Helpers.LangHelper.ExtensionManagerService_enableExtManagerLabel); } }

        /// <summary>
        /// Return the full path (without quotes) of the managed document from SyMenu to avoid mandatory relaunch document opened by SyMenu.
        /// </summary>
        static string? _IsFileAlreadyManaged = null;

        /// <summary>
        /// Entrypoint. Check if parameters file can be opened with SyMenu.
        /// Stop the service, create the process and restart it.
        /// </summary>
        /// <param name="fullpathFile">Full path of the file to check</param>
        /// <returns></returns>
        public static bool ManageDocumentOpenedFromSyMenu(string fullpathFile)
        {
            // Cleared first so that an early return leaves no stale path behind.
            _IsFileAlreadyManaged = null;
            if (watcher == null || !IsStarted || String.IsNullOrEmpty(fullpathFile) || !File.Exists(fullpathFile))
                return false;
            try
            {
                // The watcher is paused while the document is opened here, so the launch below is
                // not handled as a new outside process. The finally block restarts it on every
                // path, including the early returns.
                watcher.Stop(); // stop the service to be sure to not doing something SyMenu wont to do
                FileInfo fi = new FileInfo(fullpathFile);
                // Stored lowercased so watcher_EventArrived can compare it with the lowercased
                // path it parses from the next command line.
                _IsFileAlreadyManaged = fi.FullName.ToLower();
                // Extension includes the leading dot, e.g. ".txt" for "C:\a\b.txt", and is empty
                // when the name has none.
                List<Libraries.Entities.SyProgramCmd> syProgList = Libraries.Helpers.ExtensionManagerHelper.GetSyProgramByExtension(fi.Extension, true);
                Libraries.Entities.SyProgramCmd syProgSelected = null;
                if (syProgList == null || syProgList.Count == 0) // no program item
                    return false;
                else if (syProgList.Count == 1) // only one program found
                {
                    syProgSelected = syProgList[0];
                    System.Diagnostics.Debug.WriteLine("SyMenu.ExtensionManagerService.ManageDocumentOpenedFromSyMenu one SyProgram: " + syProgSelected.PathReal);
                }
                // With several candidates the user picks one. If the selector yields no item,
                // nothing is launched and false is returned.
                if (syProgList.Count > 1) // several candidates.
                {
                    try
                    {
                        using (FormExtensionManagerProgramSelector extensionSyProgramSelector = new FormExtensionManagerProgramSelector())
                        {
                            extensionSyProgramSelector.ShowDialog(syProgList, fullpathFile);
                            syProgSelected = extensionSyProgramSelector.SyItemSelected;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format(Libraries.Helpers.LangHelper.FormExtensionManager_extensionManagerError, fullpathFile), Libraries.Helpers.LangHelper.FormExtensionManager_extensionManagerErrorTitle);
                    }
                }
                // final step: the user selected a SyProgram, so we can launch it ...
                if (syProgSelected != null)
                {
                    // Quotes a path containing a space so it reaches the program as one argument,
                    // e.g. C:\My Docs\a.txt becomes "C:\My Docs\a.txt".
                    if ((fullpathFile.IndexOf(" ") > 0) && !fullpathFile.StartsWith("\""))
                        fullpathFile = "\"" + fullpathFile + "\"";
                    try
                    {
                        Helpers.LaunchCommandHelper.LaunchCommand(syProgSelected, fullpathFile);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message, Libraries.Helpers.LangHelper.FormExtensionManager_extensionManagerErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                watcher.Start();
            }
            return false;
        }

        /// <summary>
        /// A process started
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void watcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                // Paused while this event is handled so that the program launched below is not
                // processed in turn. The finally block restarts it.
                watcher.Stop(); // stop the service to be sure to not doing something SyMenu wont to do
                ManagementBaseObject newMgtEvent = (System.Management.ManagementBaseObject)e.NewEvent["TargetInstance"];
                object exePath = newMgtEvent.GetPropertyValue("ExecutablePath");
                object cmdLine = newMgtEvent.GetPropertyValue("CommandLine");
                if (exePath == null || cmdLine == null || String.IsNullOrEmpty(exePath.ToString()) || String.IsNullOrEmpty(cmdLine.ToString()))
                    return;
                string exeProc = exePath.ToString().ToLower();
                string cmdLineProc = cmdLine.ToString().ToLower();
                // Removes the executable path and one separator. E.g. exe "c:\app\x.exe" with
                // command line "c:\app\x.exe c:\d\f.txt" leaves "c:\d\f.txt". A command line no
                // longer than the path throws here, and the outer catch ends handling.
                cmdLineProc = cmdLineProc.Substring(exeProc.Length + 1);
                cmdLineProc = Libraries.Helpers.RegexHelper.ExtractFullPathFromString(cmdLineProc);
                if (cmdLineProc == String.Empty)
                    return;
                cmdLineProc = cmdLineProc.Replace("\"", "");
                FileInfo fi = new FileInfo(cmdLineProc);
                // Skips the document just opened by ManageDocumentOpenedFromSyMenu, which stored
                // its path before launching.
                if(fi.FullName.ToLower() == _IsFileAlreadyManaged) // protect to remanage the already managed file from SyMenu
                    return;
                List<Libraries.Entities.SyProgramCmd> syProgList = Libraries.Helpers.ExtensionManagerHelper.GetSyProgramByExtension(new FileInfo(cmdLineProc).Extension, true);
                Libraries.Entities.SyProgramCmd syProgSelected = null;

                if (syProgList == null || syProgList.Count == 0) // no program item
                    return;
                else if (syProgList.Count == 1) // only one program found
                {
                    syProgSelected = syProgList[0];
                    // A single candidate that is the very process just started already holds the
                    // document, so it is left alone.
                    if (Path.GetFullPath(exeProc).ToLower() == Path.GetFullPath(syProgSelected.PathReal).ToLower())
                        return; // this is same program so no try to manage it
                }

                // Optimum case: kill the process before is open to avoid repatching priority autoit to open this process to SyMenu
                var processToKill = Process.GetProcessById(Convert.ToInt32(newMgtEvent["processId"]));
                // Asks the process to close its window, waits at most 100 ms, then kills it so
                // only the chosen program opens the document. A process already gone makes
                // GetProcessById throw, and the outer catch ends handling.
                processToKill.CloseMainWindow();
                processToKill.WaitForExit(100);
                if (!processToKill.HasExited)
                {
                    processToKill.Kill();
                }

                if (syProgList.Count > 1) // several candidates.
                {
                    try
                    {
                        using (FormExtensionManagerProgramSelector extensionSyProgramSelector = new FormExtensionManagerProgramSelector())
                        {
                            extensionSyProgramSelector.ShowDialog(syProgList, cmdLineProc);
                            syProgSelected = extensionSyProgramSelector.SyItemSelected;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format(Libraries.Helpers.LangHelper.FormExtensionManager_extensionManagerError, cmdLineProc), Libraries.Helpers.LangHelper.FormExtensionManager_extensionManagerErrorTitle);
                        return;
                    }
                }
                // final step: the user selected a SyProgram, so we can launch it ...
                if (syProgSelected != null)
                {
                    if ((cmdLineProc.IndexOf(" ") > 0) && !cmdLineProc.StartsWith("\""))
                        cmdLineProc = "\"" + cmdLineProc + "\"";
                    try
                    {
                        Helpers.LaunchCommandHelper.LaunchCommand(syProgSelected, cmdLineProc);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Libraries.Helpers.LangHelper.FormExtensionManager_extensionManagerErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    System.Threading.Thread.Sleep(1000); // try to wait 1s to let the SyProgram to properly start to avoid a relaunch by the AutoIt patching notification code
                }

            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Cleared after each handled event, so the already-managed check applies to one
                // creation event only.
                _IsFileAlreadyManaged = null;
                watcher.Start();
            }
        }
    }
}
