using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Query;
using SyMenu.Helpers;
using SyMenu;
using SyMenu.Services;

namespace SyMenu.Helpers {
    /// <summary>
    /// This class is used to control the correct working of the system
    /// </summary>
    public static class ProcessHelper {

        /// <summary>
        /// Return the name of all the active processes running from the application drive
        /// </summary>
        public static List<string> GetActiveProcess() {

            // First we get the active processes in order to terminate each of them
            List<string> processToKill = new List<string>();
            List<Process> processList = new List<Process>();
            foreach (Process process in Process.GetProcesses()) {

                // Reading MainModule throws for processes that have exited or whose modules cannot
                // be accessed; those are skipped.
                try {
                    // A case-insensitive prefix match on the application drive selects only
                    // programs started from that drive.
                    if (process.MainModule.FileName.StartsWith(ConfigurationHelper.AppDrive, StringComparison.OrdinalIgnoreCase)) {
                        processList.Add(process);
                    }
                }
                catch {
                    // Ignore dead processes
                }
            }

            // We get all the application setup in order to provde the best message
            SyProgramCmd[] syProgramCmd = SyItemsService.GetFlatSyItemList(false, false)
                .Where(i => i is SyProgramCmd)
                .Select(i => i as SyProgramCmd)
                .ToArray();
            List<SyProgramCmd> syProgramCmdList = new List<SyProgramCmd>(syProgramCmd);


            foreach (Process process in processList) {
                FileInfo fileProcess = new FileInfo(process.MainModule.FileName);

                // Both paths are normalized by FileInfo and lowercased, so matching ignores case
                // and relative forms.
                SyProgramCmd currentCmdItem = syProgramCmdList.Find(delegate(SyProgramCmd currItem) {
                    return new FileInfo(currItem.PathReal).FullName.ToLower() == fileProcess.FullName.ToLower();
                });

                // Falls back to the full executable path when no configured item matches; two
                // running instances of one program produce two entries.
                string detail = currentCmdItem == null ? process.MainModule.FileName : currentCmdItem.Name;
                processToKill.Add(detail);
            }

            return processToKill;
        }
    }
}
