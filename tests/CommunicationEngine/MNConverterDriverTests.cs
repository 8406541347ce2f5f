using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Selvaro.Framework;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Xunit;

namespace MaintenanceTool.Tests.CommunicationEngine
{
    public class MNConverterDriverTests
    {
        // A unit behind a pseudo-terminal: answers each frame SA DA BC HD CM OP.. with DA SA 03 HD (CM+80) 12.
        private const string UnitScript =
            "import os,pty,tty\n" +
            "m,s=pty.openpty()\n" +
            "tty.setraw(s)\n" +
            "print(os.ttyname(s),flush=True)\n" +
            "b=b''\n" +
            "while True:\n" +
            " b+=os.read(m,256)\n" +
            " while len(b)>=3 and len(b)>=3+b[2]:\n" +
            "  f=b[:3+b[2]];b=b[3+b[2]:]\n" +
            "  os.write(m,bytes([f[1],f[0],3,f[3],(f[4]+0x80)&255,0x12]))\n";

        private static IMnet CreateDriver(int portNo)
        {
            MnetTypeParam param = new MNConverterParam { CommPortNo = portNo };
            return CommunicationEngineKernel.CreateMnet(ref param, "MnDriverTest");
        }

        [Fact]
        public void PollIsAnsweredByTheUnitOnTheChosenPort()
        {
            string script = Path.GetTempFileName();
            File.WriteAllText(script, UnitScript);
            var unit = Process.Start(new ProcessStartInfo("python3", script) { RedirectStandardOutput = true, UseShellExecute = false });
            try
            {
                Environment.SetEnvironmentVariable("MNET_COM7", unit.StandardOutput.ReadLine());
                IMnet mnet = CreateDriver(7);
                mnet.Connect();
                Assert.True(mnet.IsConnect());

                Assert.Equal("01A312", mnet.Poll(51, "0123", mnet.CreateRequestID()));

                mnet.Disconnect();
            }
            finally
            {
                unit.Kill();
                File.Delete(script);
            }
        }

        [Fact]
        public void MissingPortFailsToConnect()
        {
            IMnet mnet = CreateDriver(98);

            var ex = Assert.Throws<MnetException>(() => mnet.Connect());
            Assert.Equal("COM98", ex.Message);
            Assert.False(mnet.IsConnect());
        }

        [Fact]
        public void LogLinesGoToTheTypesFileOnlyWhileOutputIsOn()
        {
            ILogOutput log = LogManager.GetLogOutputInstance(LogType.Office);
            LogManager.IsOutputLog = false;
            log.OutputLog("hidden line");
            LogManager.IsOutputLog = true;
            log.OutputLog("shown line");
            LogManager.StopLogOutput();

            string text = string.Concat(Directory.GetFiles(LogManager.GetLogPath, "Office_*.log").Select(File.ReadAllText));
            Assert.Contains("shown line", text);
            Assert.DoesNotContain("hidden line", text);
        }
    }
}
