// Stand-in for SyMenu.Updater.exe, the maker's updater program that SyMenu's FormUpdater starts
// from the update folder (SyMenu FormUpdater.cs, Helpers/UpdaterHelper.cs) before it exits.
// Arguments, in FormUpdater's order: "<SyMenu folder>" "<update folder>" "<product>" "<exe name>"
// "<version>" "x" "x" "x".
// Waits until SyMenu (the process that started it) has exited, copies the new version from the
// update folder over the SyMenu folder (all files but itself) and starts <exe name> again from the
// SyMenu folder. The update folder stays: at its next start SyMenu finds it, shows that it was just
// updated and removes it.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace SyMenuUpdater
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 5 || !Directory.Exists(args[0]) || !Directory.Exists(args[1]))
            {
                Console.Error.WriteLine("usage: SyMenu.Updater.exe <SyMenu folder> <update folder> <product> <exe name> <version> x x x");
                return 1;
            }
            string appFolder = Path.GetFullPath(args[0]);
            string updateFolder = Path.GetFullPath(args[1]);
            string exe = Path.Combine(appFolder, args[3]);
            string self = Path.GetFullPath(typeof(Program).Assembly.Location);

            WaitForExit(exe);

            foreach (string file in Directory.GetFiles(updateFolder, "*", SearchOption.AllDirectories))
            {
                if (string.Compare(Path.GetFullPath(file), self, StringComparison.OrdinalIgnoreCase) == 0)
                    continue;
                string target = Path.Combine(appFolder, file.Substring(updateFolder.Length).TrimStart(Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
                Console.WriteLine("updated " + target);
            }
            Console.WriteLine(args[2] + " " + args[4] + " is in place, starting " + exe);

            Process.Start(new ProcessStartInfo(exe) { UseShellExecute = false, WorkingDirectory = appFolder });
            return 0;
        }

        /// <summary>
        /// Waits (at most a minute) until SyMenu, the process that started this one, has ended.
        /// Under Mono it is found as the parent process (/proc/self/status); elsewhere by the name of
        /// exe.
        /// </summary>
        private static void WaitForExit(string exe)
        {
            int parent = ParentProcessId();
            for (int i = 0; i < 120 && (parent > 1 ? IsRunning(parent) : parent < 0 && Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exe)).Any()); i++)
                Thread.Sleep(500);
        }

        /// <summary>
        /// The parent's id, 1 when it has already ended (the process was handed to init), -1 when
        /// there is no /proc.
        /// </summary>
        private static int ParentProcessId()
        {
            if (!File.Exists("/proc/self/status"))
                return -1;
            string line = File.ReadAllLines("/proc/self/status").First(l => l.StartsWith("PPid:"));
            return int.Parse(line.Substring("PPid:".Length).Trim());
        }

        private static bool IsRunning(int processId)
        {
            try
            {
                return !Process.GetProcessById(processId).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
