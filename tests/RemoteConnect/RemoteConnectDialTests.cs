/*
 * Dials a customer through an MN converter on a modem at COM port 7. The MNET_COM7 environment
 * variable points that port at the address of a StandIn system with unit 51 and modem number
 * 0312345678. A wrong number must fail and the right one must succeed. After that, a poll to unit
 * 51 passes over the call and the modem hangs up.
 */
using System;
using System.IO;
using MaintenanceTool.Tests.CommunicationEngine;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.RemoteConnect
{
    /// <summary>The remote connection (MN converter over a modem): RemoteConnectionSetting.Dial, then a poll over the call; Dial is what the connect setting screen's
    /// dial status window and the customer mode's connection call, over the M-NET stand-in's dial-up line.</summary>
    public class RemoteConnectDialTests : IDisposable
    {
        /// <summary>
        /// Clears the port variable after each test so it does not reach later ones.
        /// </summary>
        public void Dispose() => Environment.SetEnvironmentVariable("MNET_COM7", null);

        [Fact]
        public void DialReachesOnlyTheCustomersNumberAndHangsUp()
        {
            using (var system = new StandIn("MnetSystem", "--units 51 --modem 0312345678"))
            {
                Environment.SetEnvironmentVariable("MNET_COM7", system.Address);
                string dir = Path.Combine(Path.GetTempPath(), "remote" + Path.GetRandomFileName());
                var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
                var mode = new OperateMode();
                mode.MnConverterInfo.ConnectType = MNConverterConnect.modem;
                mode.MnConverterInfo.CommPortNo = 7;
                lib.SetOperateMode(mode);
                // The M-NET parameters must build with result 0 before Connect is called.
                Assert.Equal(0, lib.CreateMnetParam(mode, "", out string message));
                lib.Connect();
                try
                {
                    Assert.False(new RemoteConnectionSetting(lib).Dial("0399999999", MNConverterModemTone.PB, 30000));
                    Assert.True(new RemoteConnectionSetting(lib).Dial("0312345678", MNConverterModemTone.PB, 30000));
                    IMnet mnet = (IMnet)lib.GetMonitorManager().GetMnetConnector();
                    Assert.Equal("01A3AB", mnet.Poll(51, "0123AB", mnet.CreateRequestID()));
                    Assert.True(((IModem)lib.GetMonitorManager().GetMnetConnector()).ModemHangUp());
                }
                finally
                {
                    // The library is disconnected even when a dial or the poll fails.
                    lib.Disconnect();
                }
            }
        }
    }
}
