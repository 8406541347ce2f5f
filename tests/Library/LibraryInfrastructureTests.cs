/*
 * Exercises three pieces of library plumbing. The key check is reached by reflection, as its types
 * are not public; a Pdw_cvn.csv conversion table is loaded; and INI values are written and read.
 * The INI test writes through IniFileAccessManager and reads back through a new
 * EncryptIniFileAccessManager on the same plain file, so both must agree on sections, keys and
 * quoting. Each test uses its own random temporary path.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.Library
{
    public class LibraryInfrastructureTests
    {
        /// <summary>
        /// Any public type of the library gives its assembly, from which the internal types are
        /// fetched by full name.
        /// </summary>
        static readonly Assembly Library = typeof(IniFileAccessManager).Assembly;

        /// <summary>
        /// Creates SKManager through its non-public constructor (the true argument to
        /// Activator.CreateInstance). It then calls Check with the MainteToolNetLibraryCreate kind
        /// and the key, returning its verdict.
        /// </summary>
        static bool CheckKey(string key)
        {
            Type manager = Library.GetType("Selvaro.Framework.MaintenanceTool.MtNetLibrary.SKManager");
            Type keyType = Library.GetType("Selvaro.Framework.MaintenanceTool.MtNetLibrary.SKType");
            object create = Enum.Parse(keyType, "MainteToolNetLibraryCreate");
            return (bool)manager.GetMethod("Check").Invoke(Activator.CreateInstance(manager, true), new[] { create, key });
        }

        [Fact]
        public void LibraryKeyAcceptsCallerFormatsAndRefusesOthers()
        {
            // Two stamps are accepted for the current time: MT with yyyyMMddHH and Monitor_ with
            // yyyyMMdd_HHmmss. Refused are a stamp from the day before, MT given the Monitor_
            // format, and an unknown prefix.
            Assert.True(CheckKey("MT" + DateTime.Now.ToString("yyyyMMddHH")));
            Assert.True(CheckKey("Monitor_" + DateTime.Now.ToString("yyyyMMdd_HHmmss")));
            Assert.False(CheckKey("MT" + DateTime.Now.AddDays(-1).ToString("yyyyMMddHH")));
            Assert.False(CheckKey("MT" + DateTime.Now.ToString("yyyyMMdd_HHmmss")));
            Assert.False(CheckKey("XX" + DateTime.Now.ToString("yyyyMMddHH")));
        }

        [Fact]
        public void CvnTableFileGivesOneTablePerLabelAndValueRowPair()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cvn" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "Pdw_cvn.csv");
            // A header row comes first, then two rows under the same unit key and model: the first
            // gives the X labels and the second the values under them.
            File.WriteAllText(path, string.Join(Environment.NewLine, "UnitKey,ModelName,Note,X1,X2", "K1,M1,,10,20", "K1,M1,,0.5,0.8"));
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);

            // The table is looked up for address 1 of a fresh library, where no unit has been
            // created.
            var table = Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation.CvnTables.Load(path).GetTable(lib.UnitAttributeInfo[1]);

            Assert.Equal(new[] { 10.0, 20.0 }, table.LabelX);
            // Row 0, column 1 is the value under label 20.
            Assert.Equal(0.8, table.Value[0, 1]);
        }

        [Fact]
        public void IniSettingsRoundTripKeepOtherSections()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            // The quoted value in [Other] checks that quotes are stripped on reading.
            File.WriteAllText(path, "[Option]\r\nMode=3\r\n\r\n[Other]\r\nName=\"keep me\"\r\n");
            try
            {
                var ini = new IniFileAccessManager(path);
                // The section is named in lower case, yet the write lands in the existing [Option]
                // section, as the lines read back show.
                ini.SetNumber("option", "Count", 12);
                ini.SetString("New", "Text", "abc");

                var reread = new EncryptIniFileAccessManager(path);
                // Key "mode" finds "Mode", so key lookups ignore case.
                Assert.Equal(3, reread.GetNumber("Option", "mode", 0));
                Assert.Equal(12, reread.GetNumber("Option", "Count", 0));
                Assert.Equal("keep me", reread.GetString("Other", "Name", ""));
                Assert.Equal("abc", reread.GetString("New", "Text", ""));
                // Missing keys give back the caller's default, for numbers and reals alike.
                Assert.Equal(7, reread.GetNumber("Option", "Missing", 7));
                Assert.Equal(1.5, reread.GetRealValue("Option", "Missing", 1.5));
                // Count is added after Mode inside [Option], ahead of its blank line, and [Other]
                // keeps its place.
                Assert.Equal(new[] { "[Option]", "Mode=3", "Count=12", "", "[Other]" }, File.ReadAllLines(path).Take(5));
            }
            finally
            {
                // Runs even when an assertion fails, so no file is left behind.
                File.Delete(path);
            }
        }
    }
}
