// Stand-in for the host program: not the platform's own code.
using System;

namespace BelnoTor.Host
{
    /// <summary>
    /// Host.exe JOB.xml [cycles] [--dialog NAME | --copy SOURCE NEW | --remove NAME]
    /// Loads the job, runs it (1 cycle by default), then opens a tool's property dialog, copies
    /// a tool or removes one, saving the job file after a change, and prints every tool.
    /// Host.exe --light DIR PREFIX brings up a camera's lights (settings in DIR, files named with
    /// PREFIX), opens their dialog, then closes them.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Host.exe JOB.xml [cycles] [--dialog NAME | --copy SOURCE NEW | --remove NAME]");
                Console.Error.WriteLine("Host.exe --light DIR PREFIX");
                return 2;
            }
            if (args[0] == "--light")
            {
                var lights = new BelnoTor.LightControl.LightControlManager(args[1], args[2]);
                Console.WriteLine("light dialog: " + (lights.ShowFormDlg() ? "OK" : "cancelled"));
                lights.CloseLightSoure();
                return 0;
            }
            // --auto (anywhere after the job file): run as in production, in automatic mode.
            bool auto = Array.IndexOf(args, "--auto") > 0;
            if (auto) args = Array.FindAll(args, a => a != "--auto");
            var job = Job.Load(args[0]);
            job.Output = Console.Out;
            job.SetRunStatus(auto);
            int cycles = 1, at = 1;
            if (args.Length > 1 && int.TryParse(args[1], out cycles)) at = 2;
            else cycles = 1;
            job = job.Run(cycles);
            if (args.Length <= at) return 0;
            switch (args[at])
            {
                case "--dialog":
                    Console.WriteLine(args[at + 1] + " dialog: " + (job.ShowDialog(args[at + 1]) ? "OK, saved" : "cancelled"));
                    break;
                case "--copy":
                    job.Copy(args[at + 1], args[at + 2]);
                    Console.WriteLine("copied " + args[at + 1] + " to " + args[at + 2] + ", saved");
                    break;
                case "--remove":
                    job.Remove(args[at + 1]);
                    Console.WriteLine("removed " + args[at + 1] + ", saved");
                    break;
                default:
                    Console.Error.WriteLine("Unknown option " + args[at]);
                    return 2;
            }
            job.Print();
            return 0;
        }
    }
}
