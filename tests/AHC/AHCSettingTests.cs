/*
 * Tests of the AHC setting code: the IO-data send, the setting file's version handling, the checks
 * for redundant and address-sharing rows, address parsing and range checks, and the grid's port
 * combo box. Rows come from Row, which gives every row the same address count and range. The send
 * test puts a RecordingManager into the library's private MonManager field by reflection, so each
 * request is captured instead of reaching M-NET. The port-combo test swaps the static connector
 * lists and puts them back in finally, because they are shared state.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCMonitor;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCRemoteIOSettingTable;
using Xunit;

namespace MaintenanceTool.Tests.AHC
{
    public class AHCSettingTests
    {
        /// <summary>
        /// Every row allows two addresses in the range "1 - 4", which IsAvailableAddress checks
        /// against; for example, address 5 falls outside it (see
        /// AddressesAreReadAndCheckedAgainstTheirRange).
        /// </summary>
        private static RemoteIOTableModel Row(int ioNo, int keyNo, params int[] addresses)
        {
            return new RemoteIOTableModel { IONo = ioNo, KeyNo = keyNo, AddressList = new List<int>(addresses), SettingAddressCount = 2, SettingAddressRange = "1 - 4" };
        }

        /// <summary>M-NET that records each request and gives no reply.</summary>
        class RecordingManager : MonitorManager
        {
            public readonly List<string> Sent = new List<string>();
            /// <summary>
            /// The base gets nulls and the MnConverter type; because Polling is overridden, nothing
            /// the base would open is used for polling.
            /// </summary>
            public RecordingManager() : base(null, null, OperateMode.ConnectDeviceType.MnConverter, null) { }
            public override string Polling(string cmd, int address)
            {
                Sent.Add(address + ":" + cmd);
                // A null return stands for no reply from the unit.
                return null;
            }
        }

        [Fact]
        public void IODataSettingSendsTheIONumbersInTheBitLayoutTheMonitorReplyHasAndStopsWithoutAReply()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mttool" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            var manager = new RecordingManager();
            // Setting the private MonManager field routes AHCMonitor's polling to the recorder; if
            // that field is renamed, this line throws.
            typeof(MainteToolNetLibrary).GetField("MonManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lib, manager);
            var rows = new List<RemoteIOTableModel> { Row(1, 5), Row(8, 5), Row(100, 5) };

            // The expected result is false because the recorder never replies. Each IO number sets
            // one bit: IO 1 gives 01 in byte 1, IO 8 gives 01 in byte 2, and IO 100 is 100 - 96 =
            // 4, so bit 4 (0x10); with the table bit 7 (0x80) added, byte 13 becomes 0x90. The
            // request goes to address 60.
            Assert.False(new AHCMonitor(lib).SettingIODataSetting(60, ref rows, true));
            // IO 1-7 in bits 0-6 of the first byte, IO 8-95 from the second byte, IO 96-100 in bits 0-4 of the 13th,
            // whose bit 7 marks the flexible table; the send code holds no text here.
            Assert.Equal(new[] { "60:" + "01" + "01" + string.Concat(System.Linq.Enumerable.Repeat("00", 10)) + "90" }, manager.Sent);
        }

        [Fact]
        public void SettingFileKeepsItsVersionAndLoadsOnlyInItsMode()
        {
            string file = Path.GetTempFileName();
            var manager = new AHCFileManager();
            var connections = new List<ConnectionSettingModel> { new ConnectionSettingModel { AttributeCode = (int)AttributeCodes.NonApplicable, Address = "150" } };
            // The file is saved as SINGLE_2 with one connection at address 150 and one row: IO 3,
            // key 7, address 2.
            Assert.True(manager.SelectVersion(AHCFileManager.AHCFileVersion.SINGLE_2).SaveAHCInitializeSettingFile(file, connections, new IOPortSettingModel(), new List<RemoteIOTableModel> { Row(3, 7, 2) }));

            Assert.Equal(AHCFileManager.AHCFileVersion.SINGLE_2, manager.GetFileVersion(file));
            // The SINGLE_2 selection reports false for the false mode argument.
            Assert.False(manager.SelectVersion(AHCFileManager.AHCFileVersion.SINGLE_2).IsValidFile(false));
            Assert.True(manager.LoadAHCInitializeSettingFile(file, out var loaded, out _, out var ioData, out bool isSingle));
            Assert.True(isSingle);
            Assert.Equal(connections, loaded);
            Assert.Equal(new[] { 2 }, ioData[0].AddressList);
            // With EXW151 selected, loading the SINGLE_2 file fails.
            Assert.False(manager.SelectVersion(AHCFileManager.AHCFileVersion.EXW151).LoadAHCInitializeSettingFile(file, out _, out _, out _, out _));
            File.Delete(file);
        }

        [Fact]
        public void SameFunctionSettingsAreFoundRedundantOrSharingAddresses()
        {
            // IO 1 and IO 3 have the same key and the same addresses, so they form the one
            // redundant pair. IO 4 has a different key, so it is neither redundant nor a
            // duplicate. IO 1 shares an address with IO 2 and IO 3, and IO 2 shares address 2 with
            // IO 3. That gives exactly two entries, each listing the higher IO numbers.
            var rows = new List<RemoteIOTableModel> { Row(1, 5, 1, 2), Row(2, 5, 2, 3), Row(3, 5, 1, 2), Row(4, 6, 1, 2) };

            Assert.True(IsRedundantSettings(rows, out var redundant));
            Assert.Equal(new[] { 1, 3 }, Assert.Single(redundant));
            Assert.True(HasDuplicateAddressSettings(rows, out var duplicates));
            Assert.Equal(new[] { 2, 3 }, duplicates.Find(x => x.IONo == 1).DuplicateAddressIONoList);
            Assert.Equal(new[] { 3 }, duplicates.Find(x => x.IONo == 2).DuplicateAddressIONoList);
            Assert.Equal(2, duplicates.Count);
        }

        [Fact]
        public void AddressesAreReadAndCheckedAgainstTheirRange()
        {
            var row = Row(1, 5);
            // "3-5" expands to 3, 4, 5, and "x" is dropped.
            Assert.Equal(new[] { 1, 3, 4, 5 }, row.GetAddressListFromString("1, 3-5,x"));
            row.AddressList = new List<int> { 1, 3 };
            Assert.True(row.IsAvailableAddress(false));
            // Addresses are joined with commas and no spaces.
            Assert.Equal("1,3", row.GetAddressSettingFromList());
            row.AddressList = new List<int> { 5 };
            Assert.False(row.IsAvailableAddress(false));

            var connection = new ConnectionSettingModel { AttributeCode = (int)AttributeCodes.NonApplicable, Address = "99" };
            Assert.False(connection.IsAddressAvailable);
            // The address box and the combo box go by this name, so the code must not share its value with another name.
            Assert.Equal("NonApplicable", connection.AttributeName);
            // The name "Choice" maps to the NONE_UNIT code.
            Assert.Equal((int)AttributeCodes.NONE_UNIT, connection.GetAttributeCode(AttributeCodes.Choice.ToString()));
        }

        /// <summary>The grid, filled as the setting screen fills it, offers an external input the IN connectors and an analog output the OUT connectors as its port.</summary>
        [Theory]
        [InlineData(PropertyKind.ExternalInput, "IN1", "IN2")]
        [InlineData(PropertyKind.AnalogOutDegreeOfOpening, "OUT1", "OUT2")]
        public void PortComboOffersTheConnectorsOfTheRowsOwnDirection(PropertyKind kind, params string[] connectors)
        {
            // The static lists are saved here so finally can restore them for other tests.
            var (inputs, outputs) = (INConnectorList, OUTConnectorList);
            INConnectorList = new List<ContentsModel> { new ContentsModel(PropertyKind.ExternalInput, 1, "IN1"), new ContentsModel(PropertyKind.ExternalInput, 2, "IN2") };
            OUTConnectorList = new List<ContentsModel> { new ContentsModel(PropertyKind.AnalogOutDegreeOfOpening, 1, "OUT1"), new ContentsModel(PropertyKind.AnalogOutDegreeOfOpening, 2, "OUT2") };
            try
            {
                var row = new RemoteIOTableModel { IONo = 1, KeyNo = 5, Contents = new ContentsModel(kind, 1, connectors[0]) };
                using (var grid = new AHCDataGrid())
                {
                    grid.SetGrid(new List<RemoteIOTableModel> { row }, true, false);
                    // The port cell offers only the connectors whose direction matches the row's
                    // kind.
                    Assert.Equal(connectors, ((DataGridViewComboBoxCell)grid[(int)AHCDataGrid.ColumName.PortNo, 0]).Items.Cast<string>());
                }
            }
            finally
            {
                (INConnectorList, OUTConnectorList) = (inputs, outputs);
            }
        }
    }
}
