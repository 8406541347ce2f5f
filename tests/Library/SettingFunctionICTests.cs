/*
 * Sends indoor-unit setting functions through SettingFunctionIC after the library's M-NET manager
 * is swapped for one that acknowledges every request. Once SendSetting(5, ...) succeeds, the test
 * checks that item 256, the first extended item, keeps the value set on it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.Library
{
    public class SettingFunctionICTests
    {
        /// <summary>M-NET where every setting request is acknowledged with the command it carried.</summary>
        class AckManager : MonitorManager
        {
            /// <summary>
            /// No real connection: the base gets null collaborators and the MnConverter device
            /// type.
            /// </summary>
            public AckManager() : base(null, null, OperateMode.ConnectDeviceType.MnConverter, null) { }
            /// <summary>
            /// The reply is MnetConst.MNET_CMD_CLASS_JUDGE followed by the listed name in cmd that
            /// is followed only by hex digits up to the end. With no match, the reply is that
            /// constant alone.
            /// </summary>
            public override string Polling(string cmd, int address)
            {
                return MnetConst.MNET_CMD_CLASS_JUDGE + Regex.Match(cmd, "(SettingRmc|SettingIc|SettingNetSensorWithRemocon|SettingNetSensor|N[5-8]RegisterInformation|SettingSmashUnit)(?=[0-9A-F]*$)").Value;
            }
        }

        [Fact]
        public void SendingNormalSettingsKeepsTheFirstExtendedItem()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mttool" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            // MonManager is private, so reflection puts the acknowledging manager in place before
            // SettingFunctionIC is built over the library.
            typeof(MainteToolNetLibrary).GetField("MonManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lib, new AckManager());
            var model = new SettingFunctionICModel();
            model[256].FuncValue = 5;

            Assert.True(new SettingFunctionIC(lib).SendSetting(5, model));
            Assert.Equal(5, model[256].FuncValue);
        }
    }
}
