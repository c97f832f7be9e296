// Stand-in for 7-Zip's 7z.exe (the PAF plugin unpacks packages by running 7z.exe from the current
// folder): passes its arguments to the system 7z (Debian p7zip-full) and returns its exit code.
using System;
using System.Diagnostics;
using System.Linq;

namespace SevenZip
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Quoted for Mono, which splits Arguments like a POSIX shell.
            var arguments = string.Join(" ", args.Select(a => "\"" + a.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\""));
            var startInfo = new ProcessStartInfo("7z", arguments) { UseShellExecute = false };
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
                Console.Error.WriteLine("7z stand-in: cannot run the system 7z (install p7zip-full): " + e.Message);
                return 2;
            }
        }
    }
}
