using System;
using System.Diagnostics;
using System.IO;

namespace MaintenanceTool.Tests.CommunicationEngine
{
    /// <summary>A device stand-in of stubs/ run by mono: its first output line tells where to reach it; it stops when its input closes.</summary>
    internal sealed class StandIn : IDisposable
    {
        private readonly Process process;
        public readonly string Address;

        public StandIn(string name, string arguments)
        {
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../stubs", name, "bin", name + ".exe"));
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            Address = process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            process.StandardInput.Close();
            if (!process.WaitForExit(10000))
            {
                process.Kill();
            }
        }
    }
}
