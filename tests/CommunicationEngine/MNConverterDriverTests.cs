using System;
using System.IO;
using System.Linq;
using Selvaro.Framework;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Xunit;

namespace MaintenanceTool.Tests.CommunicationEngine
{
    public class MNConverterDriverTests
    {
        private static IMnet CreateDriver(int portNo)
        {
            // CreateMnet takes the parameter by ref; the driver it returns is not yet connected.
            MnetTypeParam param = new MNConverterParam { CommPortNo = portNo };
            return CommunicationEngineKernel.CreateMnet(ref param, "MnDriverTest");
        }

        [Fact]
        public void PollIsAnsweredByTheUnitOnTheChosenPort()
        {
            using (StandIn system = new StandIn("MnetSystem", "--units 51,1,2"))
            {
                Environment.SetEnvironmentVariable("MNET_COM7", system.Address);
                IMnet mnet = CreateDriver(7);
                mnet.Connect();
                Assert.True(mnet.IsConnect());

                // Unit 51 answers the poll.
                Assert.Equal("01A3AB", mnet.Poll(51, "0123AB", mnet.CreateRequestID()));
                // Transmit to unit 1 must end in an acknowledgement.
                Assert.Equal((int)AckState.Ack_Rcv, mnet.Transmit(1, "0123", null, false));
                mnet.SetTimeoutTime(52, 300);
                // Unit 52 is not simulated, so after its 300 timeout its poll returns an empty
                // string.
                Assert.Equal("", mnet.Poll(52, "0123", mnet.CreateRequestID()));

                mnet.Disconnect();
            }
        }

        /// <summary>
        /// A command the driver can't encode (a constant that holds its own name) fails its request on the monitor manager's send
        /// thread, which goes on to send the next request.
        /// </summary>
        [Fact]
        public void ACommandThatIsNotHexFailsItsRequestAndTheNextIsSent()
        {
            using (StandIn system = new StandIn("MnetSystem", "--units 51"))
            {
                Environment.SetEnvironmentVariable("MNET_COM9", system.Address);
                IMnet mnet = CreateDriver(9);
                mnet.Connect();
                // The manager wraps the connected driver; Start runs its send thread, and Close
                // stops it before the driver disconnects.
                var manager = new Selvaro.Framework.CommunicationEngine.Mnet.MonitorManager(mnet, null, Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperateMode.ConnectDeviceType.MnConverter, null);
                manager.Start();
                try
                {
                    // The first request fails with null; the second still gets its reply, so the
                    // send thread went on.
                    Assert.Null(manager.Polling("SETTING_STEP15_MON", 51));
                    Assert.Equal("01A3AB", manager.Polling("0123AB", 51));
                }
                finally
                {
                    manager.Close();
                    mnet.Disconnect();
                }
            }
        }

        /// <summary>The converter's model is the one the converter reports when the driver initializes it, not the chosen type's.</summary>
        [Fact]
        public void InitializeDeviceTakesTheModelTheConverterReports()
        {
            using (StandIn system = new StandIn("MnetSystem", "--units 51 --model CMS_MNG_E"))
            {
                Environment.SetEnvironmentVariable("MNET_COM8", system.Address);
                var param = new MNConverterParam { CommPortNo = 8, Model = MNConverterModel.QE13 };
                MnetTypeParam typeParam = param;
                IMnet mnet = CommunicationEngineKernel.CreateMnet(ref typeParam, "MnDriverTest");
                mnet.Connect();

                mnet.InitializeDevice();

                Assert.Equal(MNModel.CMS_MNG_E, param.MNConverterModel);
                mnet.Disconnect();
            }
        }

        [Fact]
        public void MissingPortFailsToConnect()
        {
            IMnet mnet = CreateDriver(98);

            // No device is on port 98: Connect throws with the port name as its message, and the
            // driver stays disconnected.
            var ex = Assert.Throws<MnetException>(() => mnet.Connect());
            Assert.Equal("COM98", ex.Message);
            Assert.False(mnet.IsConnect());
        }

        [Fact]
        public void LogLinesGoToTheTypesFileOnlyWhileOutputIsOn()
        {
            ILogOutput log = LogManager.GetLogOutputInstance(LogType.Office);
            LogManager.IsOutputLog = false;
            // Written while IsOutputLog is false, this line must not reach the file.
            log.OutputLog("hidden line");
            LogManager.IsOutputLog = true;
            log.OutputLog("shown line");
            LogManager.StopLogOutput();

            // Reads all Office_*.log files in the log folder together, after StopLogOutput.
            string text = string.Concat(Directory.GetFiles(LogManager.GetLogPath, "Office_*.log").Select(File.ReadAllText));
            Assert.Contains("shown line", text);
            Assert.DoesNotContain("hidden line", text);
        }
    }
}
