// Stand-in for the Windows command interpreter cmd.exe: "cmd /C command" and "cmd /K command" run
// the command line with the system shell (/bin/sh -c) in the current folder and return its exit
// code. /K cannot keep a console open here, so it ends like /C once the command ends. Mono hands
// the command line over already split into words, so commands chained on several lines run as one.
using System;
using System.Diagnostics;
using System.Linq;

namespace Cmd
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Mono has already split the command line into words; they are joined back with spaces.
            var switchIndex = Array.FindIndex(args, a => a.Equals("/C", StringComparison.OrdinalIgnoreCase) || a.Equals("/K", StringComparison.OrdinalIgnoreCase));
            var commandLine = string.Join(" ", args.Skip(switchIndex + 1));
            if (commandLine.Trim().Length == 0)
            {
                return 0;
            }

            // Quoted for Mono, which splits Arguments like a POSIX shell.
            var startInfo = new ProcessStartInfo("/bin/sh", "-c \"" + commandLine.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"") { UseShellExecute = false };
            try
            {
                using (var process = Process.Start(startInfo))
                {
                    process.WaitForExit();
                    return process.ExitCode;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("cmd stand-in: cannot run /bin/sh: " + e.Message);
                return 1;
            }
        }
    }
}
