/*
 * Checks that the pre-error monitor reads a unit's offline display table. It writes one table line
 * into a temporary directory, under the file name the monitor derives for unit 51, then parses
 * that line through the monitor's non-public methods.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Xunit;

namespace MaintenanceTool.Tests.Library
{
    public class PreErrorDataMonitorTests
    {
        /// <summary>A unit's display table file is found by its extension and each line splits into the item name and its fields.</summary>
        [Fact]
        public void DisplayTableFileIsFoundAndSplitIntoNameAndFields()
        {
            string dir = Path.Combine(Path.GetTempPath(), "preerr" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            lib.CreateMonitorDataFileLoader();
            lib.UnitInfoManager.CreateUnit(51, 131, 18, 3);
            var monitor = new PreErrorDataMonitor(lib, 0, false);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // The unit's attribute entry exists only after the CreateUnit call above.
            string name = (string)typeof(PreErrorDataMonitor).GetMethod("GetOfflineFileName", flags).Invoke(monitor, new object[] { lib.UnitAttributeInfo[51] });
            string tableDirectory = MntFile.TableDirectory;
            // TableDirectory is static, so the finally block restores it for the tests that
            // follow.
            MntFile.TableDirectory = dir;
            try
            {
                File.WriteAllText(Path.Combine(dir, name + ".EXT_DSPFILE"), "Item A START_STRING 1,2,0A,01,3,4,1\r\n");
                var table = (PreErrorDispDataTbl[])typeof(PreErrorDataMonitor).GetMethod("CreateOfflinePersonalPreErrorFrame", flags).Invoke(monitor, new object[] { 51 });
                PreErrorDispDataTbl item = table.Single();
                // The name keeps its inner space, so the name is all the text before the marker.
                Assert.Equal("Item A", item.DispDataName);
                // "0A" gives 10, so the data byte is read as hexadecimal, and the trailing 1 gives
                // ConversionTbl true.
                Assert.Equal(new[] { 1, 2, 10, 1, 3, 4 }, new[] { item.TxFrameTblNo, item.ReadPoint, item.DataByte, item.TrnPtrn, item.DispPtrn, item.DispPosY });
                Assert.True(item.ConversionTbl);
            }
            finally
            {
                MntFile.TableDirectory = tableDirectory;
            }
        }
    }
}
