/*
 * Drives the offline FX setting form through its own controls and reads the results back from
 * grids and open forms. Tests show the form, find controls by walking the whole control tree with
 * Find, and fill cells and click buttons. A form that a click opens is handled by a callback
 * registered with FormDriver.WhenOpen before that click. Each form test writes a setting file to a
 * random temp path with FXFileManager before the form is created, and deletes it after the form is
 * disposed. The last test calls the I/O setting model's M-NET check and redundancy check directly,
 * with no form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHCFX;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX;
using Xunit;

namespace MaintenanceTool.Tests.AHCFX
{
    public class FXSettingOfflineTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with a WinForms
        /// synchronization context installed on its thread.
        /// </summary>
        public FXSettingOfflineTests() => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        static List<T> Find<T>(Control parent) where T : Control
        {
            // Depth-first over the tree under parent, without parent itself: each child comes
            // before its own descendants, so the list is in tree order. The recursion asks for
            // Control rather than T, so controls of other types are still searched below.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Find<Control>(c))).OfType<T>().ToList();
        }

        [Fact]
        public void OfflineSettingShowsItsTwoRegisterTablesAndButtons()
        {
            using (var form = new FXSettingOfflineForm())
            {
                form.Show();
                // Handles window messages queued by Show before any control is inspected.
                Application.DoEvents();

                Assert.Equal("FXSettingOfflineForm", form.Name);
                // Find returns tab pages in tree order, so this also fixes the order of the two
                // register tables.
                Assert.Equal(new[] { "集中コントローラ用レジスタ設定", "ユニット操作/モニタ用レジスタ設定" }, Find<TabPage>(form).Select(p => p.Text));
                // The first set is the superset: each of the six texts must be on some button, and
                // the form may have further buttons.
                Assert.Subset(new HashSet<string>(Find<Button>(form).Select(b => b.Text)), new HashSet<string> { "システムチェック", "ヘルプ", "閉じる", "保存", "読込", "印刷" });
                // Exactly one of each grid must exist anywhere in the tree, across both tab pages.
                Assert.Single(Find<FXMonitorOperationDataGrid>(form));
                Assert.Single(Find<FXIODataGrid>(form));
            }
        }

        /// <summary>
        /// System check as its button runs it: the chosen unit's setting file is read and, with every setting complete,
        /// the check window lists the unit with its register counts (display formats, I/O data).
        /// </summary>
        [Fact]
        public void SystemCheckReadsTheChosenFileAndListsTheUnitsRegisterCounts()
        {
            // A random name keeps runs apart; the name ends in FXFileManager.Extension, the
            // extension of the manager's setting files.
            string file = Path.Combine(Path.GetTempPath(), "fx" + Path.GetRandomFileName() + FXFileManager.Extension);
            // A monitor setting with Modbus address 5, which the check counts as complete.
            var io = new FXIODataTable.Model { IONo = 101, MonitorOperation = FXIODataTable.Model.MoniOpeEnum.Monitor, Name = "signal", CommandNo = 1, ModbusAddressList = { 5 } };
            // The file holds no display formats, so the check should report 0 of them and 1 I/O
            // setting.
            Assert.True(new FXFileManager().SaveSettingFile(file, new List<FXDisplayFormatTable.Model>(), new List<FXIODataTable.Model> { io }));
            using (var form = new FXSettingOfflineForm())
            {
                form.Show();
                // Registered before the click opens the file choice: cells (1,0) and (1,1) get
                // unit 201 and the saved file, then OK is pressed.
                FormDriver.WhenOpen<FXSelectFileForm>(select =>
                {
                    var grid = Find<FXSelectFileGrid>(select).Single();
                    grid[1, 0] = "201";
                    grid[1, 1] = file;
                    Find<Button>(select).Single(b => b.Text == "OK").PerformClick();
                });
                Find<Button>(form).Single(b => b.Text == "システムチェック").PerformClick();

                // Only a visible check window is taken; Single fails when none, or more than one,
                // is shown.
                FXSystemCheckForm check = Application.OpenForms.OfType<FXSystemCheckForm>().Single(f => f.Visible);
                var volume = (C1.Win.C1FlexGrid.C1FlexGrid)check.Controls.Find("gridUseVolume", true).Single();
                // Row 2 of gridUseVolume must hold unit 201, 0 display formats and 1 I/O setting.
                // The cells must hold ints, not text, for the object arrays to compare equal.
                Assert.Equal(new object[] { 201, 0, 1 }, new[] { volume[2, 0], volume[2, 1], volume[2, 2] });
                check.Close();
            }
            File.Delete(file);
        }

        /// <summary>
        /// An incomplete setting (no Modbus address) fails the check: its unit and I/O number are listed and the file choice
        /// opens again (cancelled here), and no check window opens.
        /// </summary>
        [Fact]
        public void SystemCheckListsAnIncompleteSettingAndAsksForTheFilesAgain()
        {
            string file = Path.Combine(Path.GetTempPath(), "fx" + Path.GetRandomFileName() + FXFileManager.Extension);
            // An operation setting with no Modbus address, so the check reports it as unit 202,
            // I/O 102.
            var io = new FXIODataTable.Model { IONo = 102, MonitorOperation = FXIODataTable.Model.MoniOpeEnum.Operation, Name = "signal", CommandNo = 1 };
            Assert.True(new FXFileManager().SaveSettingFile(file, new List<FXDisplayFormatTable.Model>(), new List<FXIODataTable.Model> { io }));
            string message = null;
            // Set by the nested callbacks: message takes the text shown, and selections counts how
            // often the file choice opens.
            int selections = 0;
            using (var form = new FXSettingOfflineForm())
            {
                form.Show();
                // The registrations nest in the order the forms open: file choice, the message
                // listing the setting, then the file choice again.
                FormDriver.WhenOpen<FXSelectFileForm>(select =>
                {
                    selections++;
                    var grid = Find<FXSelectFileGrid>(select).Single();
                    grid[1, 0] = "202";
                    grid[1, 1] = file;
                    // Registered before OK is pressed, since the message is expected to open after
                    // it.
                    FormDriver.WhenOpen<ScrollableMessageForm>(shown =>
                    {
                        message = Find<TextBox>(shown).Single().Text;
                        // Registered before the message is closed; Cancel on the second file
                        // choice ends the check.
                        FormDriver.WhenOpen<FXSelectFileForm>(again => { selections++; Find<Button>(again).Single(b => b.Text == "Cancel").PerformClick(); });
                        shown.Close();
                    });
                    Find<Button>(select).Single(b => b.Text == "OK").PerformClick();
                });
                Find<Button>(form).Single(b => b.Text == "システムチェック").PerformClick();

                // 2 means one choice for the first attempt and one after the message.
                Assert.Equal(2, selections);
                // The unit and the I/O number are joined by a colon at the end of the message
                // text.
                Assert.EndsWith("202:102", message);
                // After the cancel, no check window may be visible.
                Assert.DoesNotContain(Application.OpenForms.OfType<FXSystemCheckForm>(), f => f.Visible);
            }
            File.Delete(file);
        }

        /// <summary>
        /// Editing the Modbus address cell of a loaded I/O setting (F2 on the cell) opens the cell's editable drop-down with the
        /// cell's text, held to the address cell's length.
        /// </summary>
        [Fact]
        public void EditingTheModbusCellOfALoadedSettingOpensItsDropDown()
        {
            string file = Path.Combine(Path.GetTempPath(), "fx" + Path.GetRandomFileName() + FXFileManager.Extension);
            var io = new FXIODataTable.Model { IONo = 101, MonitorOperation = FXIODataTable.Model.MoniOpeEnum.Monitor, Name = "signal", CommandNo = 1, ModbusAddressList = { 5 } };
            Assert.True(new FXFileManager().SaveSettingFile(file, new List<FXDisplayFormatTable.Model>(), new List<FXIODataTable.Model> { io }));
            // the load's messages need the edition the start sets, when no start has run before
            if (MainProcess.FunctionBehavior == null)
            {
                // Writes the private static field behind MainProcess.FunctionBehavior through
                // reflection, using the value of FunctionBehaviorFactory.dfk. The static stays set
                // for any later test in the same process.
                typeof(MainProcess).GetField("functionBehavior", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, new FunctionBehaviorFactory().dfk());
            }
            using (var form = new FXSettingOfflineForm())
            {
                form.Show();
                var grid = Find<FXIODataGrid>(form).Single();
                // WhileOpen clicks the load button and takes three further steps:
                // FormDriver.ChooseFile with the saved file, then Answer with Yes, then Answer
                // with OK. Each of the last two must return non-null.
                MaintenanceTool.Tests.MainWindowJobs.MainWindowJobsTests.WhileOpen(() => Find<Button>(form).Single(b => b.Text == "読込").PerformClick(),
                    FormDriver.ChooseFile(file),
                    () => MaintenanceTool.Tests.MainWindowJobs.MainWindowJobsTests.Answer(DialogResult.Yes) != null,
                    () => MaintenanceTool.Tests.MainWindowJobs.MainWindowJobsTests.Answer(DialogResult.OK) != null);

                // Selects row 1 of the I/O grid, in the Modbus column.
                grid.Select(1, (int)FXIODataGrid.ColumnIndex.Modbus);
                // OnKeyDown is protected, so it is invoked through reflection to give F2 straight
                // to the grid, with no keyboard focus needed.
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.F2) });

                // The editor must be a ComboBox showing the stored address 5, with a text limit of
                // 10.
                var editor = Assert.IsType<ComboBox>(grid.Editor);
                Assert.Equal("5", editor.Text);
                Assert.Equal(10, editor.MaxLength);
            }
            File.Delete(file);
        }

        /// <summary>
        /// M-NET addresses of an I/O setting: required ones must be given, lie in the setting's range and not be the unit's own
        /// (the out flag tells a range fault from the own address); settings alike in content and addresses are redundant.
        /// </summary>
        [Fact]
        public void MNetAddressesAreCheckedAgainstRangeAndOwnAddressAndAlikeSettingsAreRedundant()
        {
            // M-NET is required and allowed in 1-50, and no address is listed yet.
            var setting = new FXIODataTable.Model { IsRequiredMNet = true, MNetRange = "1-50" };
            // With no address listed, the setting is not available.
            Assert.False(setting.IsAvailableMNet(201, out bool unique));
            setting.MNetAddressList = new List<int> { 51 };
            // 51 lies outside 1-50: not available, and unique comes back true, marking an
            // out-of-range address.
            Assert.False(setting.IsAvailableMNet(201, out unique));
            Assert.True(unique);
            setting.MNetRange = FXIODataTable.Common.MNetRange.All;
            setting.MNetAddressList = new List<int> { 201 };
            // With the whole range allowed, 201 equals the unit address passed in: not available,
            // and unique is false.
            Assert.False(setting.IsAvailableMNet(201, out unique));
            Assert.False(unique);
            setting.MNetAddressList = new List<int> { 3 };
            // 3 is in range and differs from 201, so it is accepted.
            Assert.True(setting.IsAvailableMNet(201, out unique));

            // 101 and 103 share command 4 and Modbus address 2; 102 differs only in its address.
            var rows = new List<FXIODataTable.Model>
            {
                new FXIODataTable.Model { IONo = 101, CommandNo = 4, ModbusAddressList = { 2 } },
                new FXIODataTable.Model { IONo = 102, CommandNo = 4, ModbusAddressList = { 3 } },
                new FXIODataTable.Model { IONo = 103, CommandNo = 4, ModbusAddressList = { 2 } },
            };
            Assert.True(FXIODataTable.IsRedundantSettings(rows, out var redundant));
            // There is exactly one redundant group, and it holds the I/O numbers 101 and 103 in
            // row order.
            Assert.Equal(new[] { 101, 103 }, Assert.Single(redundant));
        }
    }
}
