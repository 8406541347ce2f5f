/*
 * Covers conversion tables and model-list lookups, and the matching of operation data onto diagram
 * items. Some tests read the tables and model list shipped beside the library. Others write their
 * own table files to a temp folder to test file naming, merging and masking. Fake unit data is
 * built with Data, and OperationDataContainer objects are linked into small systems so that
 * special conditions resolve across units. Two tests set the static
 * RefrigerantCircuitLibrary.RcDataDirectory; the archive test restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using RefrigerantCircuitDiagramLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using Xunit;

namespace MaintenanceTool.Tests.CircuitDiagram
{
    /// <summary>
    /// The refrigerant-circuit diagram's parts that use no WPF type: the shipped conversion tables and model list, and the matching
    /// of a unit's operation data onto the diagram's items (rcCanvas.ApplyOperationData shows what ConvTable.FindMatchData finds).
    /// </summary>
    public class CircuitDiagramTests
    {
        /// <summary>
        /// Builds a dictionary keyed by attribute, table and item. Each entry carries the given
        /// value in both value arguments, an empty string and true; a repeated key overwrites the
        /// earlier entry.
        /// </summary>
        static OperationDataDictionary Data(params (string attr, int table, int item, string value)[] items)
        {
            var data = new OperationDataDictionary();
            foreach (var i in items)
            {
                var id = new ConvTableItemID(i.attr, i.table, i.item);
                data[id] = new OperationData(id, "", i.value, i.value, true);
            }
            return data;
        }

        [Fact]
        public void ShippedConversionTablesLoadFromTheLibraryFolder()
        {
            var all = ConvTableManager.GetAllConvTable();
            // The attributes across all shipped tables must be exactly BC_, OCOSC_ and PE_,
            // compared in ordinal order.
            Assert.Equal(new[] { "BC_", "OCOSC_", "PE_" }, all.Records.Select(r => r.Attribute).Distinct().OrderBy(a => a, StringComparer.Ordinal));
            // Range(33, 16) is items 33 to 48: the branch-controller table lists sixteen items.
            Assert.Equal(Enumerable.Range(33, 16), ConvTableManager.GetBcConvTable().Records.Select(r => r.ID.ItemNo).OrderBy(n => n));
            // Item 50 of the indoor table carries special item BCBS_SVa; the diagram test below
            // reads item 50 as the branch valve.
            Assert.Equal(eSpCondItems.BCBS_SVa, ConvTableManager.GetIcConvTable().Records.Single(r => r.ID.ItemNo == 50).SpecialCondition.SpecialItem);
            // In PE_ table 1, item 6 has pattern 1 and item 8 has pattern 0.
            Assert.Equal(1, ConvTableManager.GetConvPattern(new ConvTableItemID("PE_", 1, 6)));
            Assert.Equal(0, ConvTableManager.GetConvPattern(new ConvTableItemID("PE_", 1, 8)));
            // the mask beside the tables is no conversion table
            Assert.Null(ConvTable.Load(ConvTableManager.GetTablePath("ConvTableMask.csv")));
        }

        [Fact]
        public void TableFileNameGivesAttributeAndNumber_LaterTableWins_MaskHidesListedItems()
        {
            string dir = Path.Combine(Path.GetTempPath(), "convtbl" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // From the name HB_OP2.csv come attribute HB_ and table 2. A line starting with ' is
            // dropped, and so is text after '. The x line (non-numeric item) and the 7,d line (two
            // fields) are skipped, leaving items 5 and 6.
            File.WriteAllText(Path.Combine(dir, "HB_OP2.csv"), "' comment\r\n5,a,1\r\n6,b,2 ' note\r\nx,c,1\r\n7,d\r\n");
            File.WriteAllText(Path.Combine(dir, "HB_OP2b.csv"), "5,a,1\r\n");
            var table = ConvTable.Load(Path.Combine(dir, "HB_OP2.csv"));
            Assert.Equal(new[] { "HB_ 2 5 1", "HB_ 2 6 2" }, table.Records.Select(r => $"{r.Attribute} {r.ID.TableNo} {r.ID.ItemNo} {r.ConvPattern}"));
            // Load gives null for a name with text after the table number.
            Assert.Null(ConvTable.Load(Path.Combine(dir, "HB_OP2b.csv")));

            // The later table lists item 6 with pattern 3 and replaces the first table's entry, so
            // the patterns become 1 for item 5 and 3 for item 6.
            var merged = ConvTable.Merge(new[] { table, new ConvTable(new[] { new ConvTableItem(new ConvTableItemID("HB_", 2, 6), "b2", 3, null) }) });
            Assert.Equal(new[] { 1, 3 }, merged.Records.OrderBy(r => r.ID.ItemNo).Select(r => r.ConvPattern));

            // The mask names table 2 item 6 and table 1 item 5; only the first matches, since the
            // merged item 5 is in table 2.
            File.WriteAllText(Path.Combine(dir, "mask.csv"), "HB_,2,6\r\nHB_,1,5\r\n");
            ConvTableMask.ApplyMask(merged, Path.Combine(dir, "mask.csv"));
            // A mask file that does not exist leaves the table as it was.
            ConvTableMask.ApplyMask(merged, Path.Combine(dir, "missing.csv"));
            // The masked item 6 drops to pattern 0, while item 5 keeps 1.
            Assert.Equal(new[] { 1, 0 }, merged.Records.OrderBy(r => r.ID.ItemNo).Select(r => r.ConvPattern));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void IndoorUnitShowsItsOwnDataAndTheValveOfItsBranchOnItsBranchController()
        {
            var table = ConvTableManager.GetAllConvTable();
            var sh = new ConvTableItemID("PE_", 1, 6);
            var sva = new ConvTableItemID("PE_", 1, 50);
            // Controller 52 holds valve items 35 and 48 and maps itself to units 21 and 22.
            var bc = new OperationDataContainer(52, "BC", "", "", false, Data(("BC_", 1, 35, "open"), ("BC_", 1, 48, "shut")), null, null,
                new Dictionary<int?, List<int?>> { { 52, new List<int?> { 21, 22 } } }, 1);
            // Unit 21 holds item 6 and item 18 = 3; unit 22 holds only item 18 = 0.
            var ic = new OperationDataContainer(21, "", "", "", false, Data(("PE_", 1, 6, "4.5"), ("PE_", 1, 18, "3")), null, null, null, 255);
            var ic0 = new OperationDataContainer(22, "", "", "", false, Data(("PE_", 1, 18, "0")), null, null, null, 255);
            // Each unit lists the controller and its sibling as related units, and the valve item
            // is resolved through this list.
            ic.RelationUnitDatas = new[] { bc, ic0 };
            ic0.RelationUnitDatas = new[] { bc, ic };

            // Item 6 is found in the unit's own data.
            Assert.Equal("4.5", table.FindMatchData(sh, ic).Value);
            // Item 18 = 3 selects controller item 35, which is 32 + 3 within the 33-48 range.
            Assert.Equal("open", table.FindMatchData(sva, ic).Value);
            // branch 0 is the 16th
            Assert.Equal("shut", table.FindMatchData(sva, ic0).Value);

            // Unit 23 is given bc as a constructor argument rather than through RelationUnitDatas,
            // and is not among the units 21 and 22 mapped to 52; the valve item finds nothing.
            var alone = new OperationDataContainer(23, "", "", "", false, Data(("PE_", 1, 18, "3")), new[] { bc }, null, null, 255);
            Assert.Null(table.FindMatchData(sva, alone));
        }

        [Fact]
        public void ConditionWithoutBranchItemReadsTheNthBranchControllerByAddress()
        {
            var vb3 = new ConvTableItemID("PE_", 1, 60);
            // A one-item table whose special condition is HBHS_VB3_2.
            var table = new ConvTable(new[] { new ConvTableItem(vb3, "VB3", 1, new ConvTableItemID_SpecialCondition(eSpCondItems.HBHS_VB3_2)) });
            var hb2 = new OperationDataContainer(60, CMaintenanceConst.CONNECT_APP_NAME_HBH, "", "", false, Data(("HB_", 1, 43, "second")), null, null, null, 255);
            var hb1 = new OperationDataContainer(55, CMaintenanceConst.CONNECT_APP_NAME_HBH, "", "", false, Data(("HB_", 1, 43, "first")), null, null, null, 255);
            // Controllers at 60 and 55 are listed in that order. The match reads "first" from 55,
            // so they are ranked by address, not by list order.
            var ic = new OperationDataContainer(21, "", "", "", false, Data(), new[] { hb2, hb1 }, null, null, 255);

            Assert.Equal("first", table.FindMatchData(vb3, ic).Value);
            // A unit with no related controllers gets null.
            Assert.Null(table.FindMatchData(vb3, new OperationDataContainer(21, "", "", "", false, Data(), null, null, null, 255)));
        }

        [Fact]
        public void ShippedModelListGivesAnIndoorUnitItsTemplate()
        {
            // Points the static library folder at the RefrigerantCircuit folder beside the test
            // assembly.
            RefrigerantCircuitLibrary.RcDataDirectory = Path.Combine(Path.GetDirectoryName(typeof(ConvTable).Assembly.Location), "RefrigerantCircuit");
            string dir = Path.Combine(Path.GetTempPath(), "mtlib" + Path.GetRandomFileName());
            // A library in a fresh temp folder, named MT followed by a yyyyMMddHH stamp of the
            // current time.
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            lib.UnitInfoManager.CreateUnit(51, 131, 18, 3);
            lib.UnitInfoManager.CreateUnit(21, 128, 1, 1);
            lib.UnitInfoManager.CreateUnit(30, 40, 1, 1);
            // 51 serves as the outdoor unit below, 21 as the indoor unit, and 30 as a unit with no
            // template.
            UnitAttribute oc = lib.UnitAttributeInfo[51], ic = lib.UnitAttributeInfo[21], unknown = lib.UnitAttributeInfo[30];

            Assert.True(RefrigerantCircuitLibrary.GetRcUnitContentFilePath(ic, oc, new[] { oc, ic }, out string path));
            // Unit 21 in 51's system maps to the IC content path.
            Assert.Equal(RefrigerantCircuitLibrary.getRcContentPath("IC"), path);
            // Unit 30 gets no template, and the call returns false.
            Assert.False(RefrigerantCircuitLibrary.GetRcUnitContentFilePath(unknown, oc, new[] { oc, unknown }, out path));
            Assert.True(RefrigerantCircuitLibrary.GetRcSystemContentFilePath(oc, out path));
        }

        /// <summary>
        /// The start's table extraction unpacks the circuit-diagram archive into the folder the library reads; without an archive
        /// (none ships) the clear step leaves the shipped files there.
        /// </summary>
        [Fact]
        public void CircuitArchiveUnpacksWhereTheLibraryReads_WithoutOneTheShippedFilesStay()
        {
            // Saved here and restored in finally, so later tests read the shipped data again.
            string started = RefrigerantCircuitLibrary.RcDataDirectory;
            // The archive goes beside this folder as RefrigerantCircuit.zip, since it is saved as
            // dir + ".zip".
            string dir = Path.Combine(Path.GetTempPath(), "rcx" + Path.GetRandomFileName(), "RefrigerantCircuit");
            RefrigerantCircuitLibrary.RcDataDirectory = dir;
            try
            {
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, "ModelList.csv"), "shipped");
                MainteToolNetLibrary.ExtractTables();
                // With no archive beside the folder, ExtractTables leaves the existing file in
                // place.
                Assert.Equal("shipped", File.ReadAllText(Path.Combine(dir, "ModelList.csv")));

                using (var zip = new Ionic.Zip.ZipFile())
                {
                    zip.AddEntry("RcData/OC.xml", "extracted");
                    zip.Save(dir + ".zip");
                }
                MainteToolNetLibrary.ExtractTables();
                // With the archive present, the folder is cleared first, so ModelList.csv is gone,
                // and the entry is unpacked beneath it.
                Assert.False(File.Exists(Path.Combine(dir, "ModelList.csv")));
                Assert.Equal("extracted", File.ReadAllText(Path.Combine(dir, "RcData", "OC.xml")));
            }
            finally
            {
                RefrigerantCircuitLibrary.RcDataDirectory = started;
                // Deletes the random parent folder, which removes both the data folder and the
                // archive.
                Directory.Delete(Path.GetDirectoryName(dir), true);
            }
        }
    }
}
