using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// Runs the database updater (MntToolNetUpdater.exe in the program folder) and waits for it.
    /// Command line: &lt;command&gt; &lt;visible&gt; &lt;x,y&gt; [params]; the message comes back on stdout.
    /// </summary>
    public class MntToolNetUpdaterLibrary
    {
        public const string UpdaterFileName = "MntToolNetUpdater.exe";

        /// <summary>The updater's commands that the main program starts</summary>
        public enum Command
        {
            UpdateSetting,
            Decision_MntDB_And_Verup,
            UpdateAuth,
            RecreateMainDb,
        }

        /// <summary>The updater's exit codes</summary>
        public enum MntUpdateExitCode
        {
            Successful = 0,
            ErrorParams = 1,
            ErrorException = 2,
            Cancel = 3,
        }

        public MntUpdateExitCode CallWaitForExit(Command command, bool visible, Point? location, List<string> parameters, ref string message)
        {
            string exePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), UpdaterFileName);
            Point point = location ?? new Point(0, 0);
            List<string> args = new List<string> { command.ToString(), visible ? "true" : "false", point.X + "," + point.Y };
            args.AddRange(parameters);

            ProcessStartInfo info = new ProcessStartInfo();
            string arguments = string.Join(" ", args.ConvertAll(a => "\"" + a + "\""));
            // Under Mono the managed exe is started through the runtime
            if (Type.GetType("Mono.Runtime") != null)
            {
                info.FileName = "mono";
                info.Arguments = "\"" + exePath + "\" " + arguments;
            }
            else
            {
                info.FileName = exePath;
                info.Arguments = arguments;
            }
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.CreateNoWindow = true;
            using (Process process = Process.Start(info))
            {
                message = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (MntUpdateExitCode)process.ExitCode;
            }
        }
    }
}
