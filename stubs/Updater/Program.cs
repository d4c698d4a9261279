// A STAND-IN for updater.exe, not the real one: the small program the JalviLia update server
// hands out. Updater.PerformUpdate starts it as `updater.exe <process id> <folder>` from the
// program's working folder after downloading the new assembly files into <folder>. It waits for
// that process to exit, copies the files of <folder> (but itself) into the folder that holds
// <folder>, and starts JalviLia.exe there again.
using System;
using System.Diagnostics;
using System.IO;

namespace UpdaterStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int processID = int.Parse(args[0]);
            string folder = Path.GetFullPath(args[1]);
            string programFolder = Path.GetDirectoryName(folder);
            try
            {
                Process.GetProcessById(processID).WaitForExit();
            }
            catch (ArgumentException)
            {
                // Already gone.
            }

            foreach (string file in Directory.GetFiles(folder))
            {
                if (!Path.GetFileName(file).Equals("updater.exe", StringComparison.OrdinalIgnoreCase))
                {
                    File.Copy(file, Path.Combine(programFolder, Path.GetFileName(file)), true);
                    Console.WriteLine("updated " + Path.GetFileName(file));
                }
            }

            // Mono runs a managed .exe started this way through itself.
            Process.Start(new ProcessStartInfo(Path.Combine(programFolder, "JalviLia.exe")) { WorkingDirectory = programFolder, UseShellExecute = false });
            return 0;
        }
    }
}
