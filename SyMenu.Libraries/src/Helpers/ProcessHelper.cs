/*
 * Starts files through the Windows shell and lists running processes whose executable lives on the
 * application's drive. GetActiveProcess first filters all system processes by the drive of their
 * main module, then looks each survivor up in the flat list of program items by full path,
 * compared case-insensitively, and reports the item's name or the raw path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Services;

namespace SyMenu.Libraries.Helpers
{
    public static class ProcessHelper
    {
        /// <summary>
        /// For better enviroment 
        /// https://stackoverflow.com/questions/55971344/error-cannot-find-executable-for-cli-process
        /// </summary>
        /// <param name="fullPathFile"></param>
        public static void ProcessStartCore(string fullPathFile)
        {
            // UseShellExecute lets the shell open the target by its file association, so documents
            // and non-executable files start as well as programs.
            Process.Start(
              new ProcessStartInfo(fullPathFile)
              {
                  UseShellExecute = true
              });
        }

        public static List<string> GetActiveProcess()
        {
            var result = new List<string>();
            var processList = new List<Process>();
            foreach (var item in Process.GetProcesses())
            {
                try
                {
                    // Reading MainModule can throw for processes that cannot be inspected; the
                    // empty catch simply leaves those out of the list.
                    if (item.MainModule.FileName.StartsWith(ConfigurationHelper.AppDrive, StringComparison.OrdinalIgnoreCase))
                    {
                        processList.Add(item);
                    }
                }
                catch
                { 
                    
                }

            }

            var itemToSearch = SyItemsService.GetFlatSyItemList(false, false)
                .OfType<SyProgramCmd>().ToList();

            foreach (var proc in processList)
            {
                var fileProcess = new FileInfo(proc.MainModule.FileName);

                var item = itemToSearch.Find(currItem => new FileInfo(currItem.PathReal).FullName.ToLower() == fileProcess.FullName.ToLower());

                // With no matching item, the raw executable path is listed instead; for example,
                // an untracked C:\Tools\a.exe appears as that full path.
                string text = item == null ? proc.MainModule.FileName : item.Name;

                result.Add(text);
            }

            return result;

        }
    }
}
