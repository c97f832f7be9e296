/*
 * Launches symenu.exe from this program's own folder with an elevation request, forwarding any
 * arguments; if it is missing, prints a notice and waits for a key.
 */
using System;
using System.Diagnostics;
using System.IO;

class Program
{
    static void Main(string[] args)
    {
        var fi=new FileInfo(System.IO.Path.Combine(AppContext.BaseDirectory, "symenu.exe"));
        if(!fi.Exists)
        {
            Console.WriteLine("This program launches SyMenu in elevated mode.");
            Console.WriteLine("To work properly it needs to be located in the same folder of SyMenu.exe.");
            Console.ReadKey();
            return;    
        }

        // The runas verb only takes effect when UseShellExecute is true.
        ProcessStartInfo psi = new ProcessStartInfo()
        {
            FileName = fi.FullName,
            UseShellExecute = true,
            Verb = "runas",
            ErrorDialog = true,
            WorkingDirectory = fi.DirectoryName,
        };
        if (args != null && args.Length != 0)
         {
            psi.Arguments = string.Join(" ", args);
        } 

        try
        {
            // Declining the elevation prompt throws here, and the empty catch ends the program
            // silently.
            Process.Start(psi);
        }
        catch { }
    }
}
