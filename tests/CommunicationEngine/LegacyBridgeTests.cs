using System;
using Selvaro.Framework;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.CommunicationEngine
{
    public class LegacyBridgeTests
    {
        // The legacy program's part (README "Legacy bridge"): it is handed the bridge over this program's M-NET connection.
        [Fact]
        public void LegacyProgramPollsUnitsThroughTheBridge()
        {
            using (StandIn system = new StandIn("MnetSystem", "--units 51,1,2"))
            {
                Environment.SetEnvironmentVariable("MNET_COM6", system.Address);
                MnetTypeParam param = new MNConverterParam { CommPortNo = 6 };
                IMnet mnet = CommunicationEngineKernel.CreateMnet(ref param, "BridgeTest");
                mnet.Connect();
                try
                {
                    IBridge bridge = new Bridge();
                    bridge.SetMonitorManagerInstance(mnet);

                    // Poll returns the unit's reply to the command sent.
                    Assert.Equal("01A3AB", bridge.Poll(51, "0123AB"));

                    // the legacy program's arrays are 1-based: slot 0 is no unit
                    object addresses = new short[] { 0, 1, 2 };
                    object txCommands = new string[] { null, "0124", "0125" };
                    object rxCommands = null;
                    // Slots 1 and 2 are polled with 0124 and 0125, and the answers land in the
                    // same slots; slot 0 stays null.
                    bridge.MultiPoll(ref addresses, ref txCommands, ref rxCommands);
                    Assert.Equal(new string[] { null, "01A4", "01A5" }, (string[])rxCommands);
                }
                finally
                {
                    mnet.Disconnect();
                }
            }
        }

        [Fact]
        public void LegacyScreenGetsTheUnitTableWithTheControllerInFront()
        {
            Mt32UnitState[] units = new Mt32UnitState[70];
            // Only slot 3 of the 70 is filled: attribute 12, with one connected unit of attribute
            // 5 at address 51.
            units[3] = new Mt32UnitState { Atr = 12, HalfStepEnabled = true, Conect_Qnty = 2 };
            units[3].Conect_Atr[0] = 5;
            units[3].Conect_Adr[0] = 51;

            ManualCommandModel model = new MtNet2Mt32Bridge().ShowMemoryMonitor(0, 201, 3, ref units);

            Assert.Equal(201, model.FromAddress);
            Assert.Equal(12, units[3].Atr);
            Assert.True(units[3].HalfStepEnabled);
            // 999 is put in front of both connection arrays, moving the existing entry to index 1.
            Assert.Equal(new short[] { 999, 5 }, new[] { units[3].Conect_Atr[0], units[3].Conect_Atr[1] });
            Assert.Equal(new short[] { 999, 51 }, new[] { units[3].Conect_Adr[0], units[3].Conect_Adr[1] });
            // Slot 0, null before the call, is filled by it.
            Assert.NotNull(units[0]);
        }
    }
}
