/*
 * Builds the library as the main process does, in a fresh temporary folder with an MT key stamped
 * with an hour. It checks what a valid key opens: the main database and a table of 256 unit slots,
 * addressed 0 to 255 and all empty at first. UnitInfoManager.CreateUnit turns an attribute code
 * into a unit class in its address slot, and InitializeUnit clears the slot again. SetUnitAttrRes
 * decodes an attribute reply into the fields GetUnitAtrInfo returns, and the last test checks how
 * a response header is derived from a request.
 */
using System;
using System.IO;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.Library
{
    public class MainteToolNetLibraryTests
    {
        /// <summary>The library built as MainProcess builds it: database folder and analysis path are the same when the analysis tool is not authorised.</summary>
        static MainteToolNetLibrary Build(string dir, DateTime keyTime)
        {
            // The key carries the hour, so a keyTime from another hour gives a key stamp that no
            // longer matches the clock.
            return new MainteToolNetLibrary("MT" + keyTime.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
        }

        static string NewDir()
        {
            // A random name per call, so no test sees another test's database.
            return Path.Combine(Path.GetTempPath(), "mtlib" + Path.GetRandomFileName());
        }

        [Fact]
        public void LibraryBuiltWithTheCurrentKeyOpensItsDatabaseAndAnExpiredKeyLeavesItUnusable()
        {
            string dir = NewDir();
            MainteToolNetLibrary lib = Build(dir, DateTime.Now);
            // With a valid key, OrganizeBackupFiles runs without error and the main database
            // exists afterwards.
            lib.OrganizeBackupFiles();
            Assert.True(MainteToolNetLibrary.MainDbExists(dir));
            Assert.Equal(Enumerable.Range(0, 256), lib.UnitAttributeInfo.Select(u => u.Address));
            Assert.All(lib.UnitAttributeInfo, u => Assert.IsType<UnitAttributeNONE>(u));

            string oldDir = NewDir();
            // Three hours back, the key stamp does not match the current hour. The library is
            // still constructed, but no database is made and UnitInfoManager stays null, so
            // OrganizeBackupFiles throws.
            MainteToolNetLibrary old = Build(oldDir, DateTime.Now.AddHours(-3));
            Assert.False(MainteToolNetLibrary.MainDbExists(oldDir));
            Assert.Null(old.UnitInfoManager);
            Assert.Throws<NullReferenceException>(() => old.OrganizeBackupFiles());
        }

        [Fact]
        public void UnitsAreCreatedAsTheClassOfTheirAttributeCodeAndRegisteredByAddress()
        {
            UnitInfoManager units = Build(NewDir(), DateTime.Now).UnitInfoManager;
            // Code 131 gives an outdoor unit, 132 a BC and 250 an UNKNOWN unit.
            units.CreateUnit(9, 131, 18, 3);
            units.CreateUnit(3, 132, 18, 3);
            units.CreateUnit(4, 250, 1, 1);

            UnitAttribute oc = units.UnitAttributeInfo[9];
            Assert.IsType<UnitAttributeOC>(oc);
            Assert.Equal(new[] { 131, 18 }, new[] { oc.AttributeCode, oc.KisyuCode });
            // The operation-status view of address 9 is the very object kept in the slot.
            Assert.Same(oc, units.GetIOperationStatus(9));
            Assert.IsType<UnitAttributeBC>(units.GetIBranchController(3));
            Assert.IsType<UnitAttributeUNKNOWN>(units.UnitAttributeInfo[4]);
            Assert.Equal(256, units.UnitAttributeInfo.Length);
            // Monitoring counts as complete only at an address where a unit was created.
            Assert.True(units.IsUnitAttributeMonitorCompleted(9));
            Assert.False(units.IsUnitAttributeMonitorCompleted(10));

            // Initializing puts a NONE unit back in the slot and clears its completion.
            units.InitializeUnit(9);
            Assert.IsType<UnitAttributeNONE>(units.UnitAttributeInfo[9]);
            Assert.False(units.IsUnitAttributeMonitorCompleted(9));
        }

        [Fact]
        public void UnitAttributeReplyIsDecodedByAttribute()
        {
            UnitInfoManager units = Build(NewDir(), DateTime.Now).UnitInfoManager;
            units.CreateUnit(3, 132, 18, 3);
            UnitAttribute bc = units.UnitAttributeInfo[3];

            // OP1 attribute, OP2 model, OP3 factory, OP5 spec (BC: also the BC version); OP12 bit 0 is the flow control valve.
            bc.SetUnitAttrRes("1190" + "84" + "12" + "03" + "00" + "05" + "00000000" + "0000" + "01");
            UnitAtrInfo info = bc.GetUnitAtrInfo();
            // 0x84 is 132 and 0x12 is 18. OP3 gives factory 3, and OP5 gives 5 both as the spec
            // and, for a BC, as its version.
            Assert.Equal(new[] { 132, 18, 3, 5, 5 }, new[] { info.AttributeCode, info.KisyuCode, info.FactoryPlaceCode, info.SpecVersion, info.BCVer });
            Assert.True(info.HasFlowControlValve);

            // A short reply is padded with FF: no BC version and the spec reads FF.
            bc.SetUnitAttrRes("11908412");
            Assert.Equal(new[] { 255, 0 }, new[] { bc.GetUnitAtrInfo().SpecVersion, bc.GetUnitAtrInfo().BCVer });

            // Attribute 138 reads its software version from the two digits of OP5.
            bc.SetUnitAttrRes("1190" + "8A" + "00" + "00" + "00" + "23");
            Assert.Equal("2.3", bc.GetUnitAtrInfo().SWVer);

            // FF in OP1 means no attribute: nothing is read.
            bc.SetUnitAttrRes("1190FF120300");
            Assert.Equal(0, bc.GetUnitAtrInfo().AttributeCode);
        }

        [Fact]
        public void ResponseHeaderIsTheRequestHeaderPlus80()
        {
            // CM 0A plus 0x80 is 8A, and HD and the operands are copied unchanged. The request is
            // parsed into HD, CM and two-character operands numbered from 1.
            Assert.Equal("018A0102", MnetCommand.CreateResponseFromRequest("010A0102", out MnetCommand request));
            Assert.Equal(new[] { "01", "0A", "01", "02" }, new[] { request.HD, request.CM, request.OP[1], request.OP[2] });
        }
    }
}
