/*
 * Drives the monitor screens' forms in process. Each test builds a library over a temp folder and
 * points process-wide state at what it needs: MainProcess's library and function behaviour, and
 * MntFile.TableDirectory. It then works the controls directly, or by reflection on private fields
 * and the protected key handler, reads grids back, and restores the state in finally. Screens that
 * run their own loop are read from a Windows Forms timer, or through Jobs.WhileOpen steps, while
 * that loop runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Xunit;
using Jobs = MaintenanceTool.Tests.MainWindowJobs.MainWindowJobsTests;

namespace MaintenanceTool.Tests.MonitorScreens
{
    public class MonitorScreensTests
    {
        /// <summary>
        /// Installs a Windows Forms synchronization context so work the forms post through it runs
        /// on this thread's message loop.
        /// </summary>
        public MonitorScreensTests() => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        static List<T> Find<T>(Control parent) where T : Control
        {
            // Walks the whole control tree below parent, depth first, leaving parent out, and
            // keeps every control of type T at any depth.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Find<T>(c))).OfType<T>().ToList();
        }

        static MainteToolNetLibrary NewLibrary(string dir)
        {
            // Both data folders are dir; the name is "MT" plus the current hour stamp.
            return new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
        }

        /// <summary>The compressor-monitor result screen shows a stored run of the request it is given, one row per outdoor unit.</summary>
        [Fact]
        public void CompressorResultScreenShowsTheStoredRun()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cmres" + Path.GetRandomFileName());
            var lib = NewLibrary(dir);
            var monitor = new CompMonitor(lib);
            var run = new CompMonitorModel(0) { RequestId = "CM7", MonitorDate = new DateTime(2026, 5, 1, 10, 0, 0), Comment = "after repair" };
            run.Records.Add(new CompMonitorRecord { Address = 51, Attribute = "83", Comp1TotalTime = "1200", Comp2TotalTime = "800" });
            // Stores the run under request CM7, which the result form reads back from the
            // database.
            monitor.StoreDataBase(run);

            // The function behaviour the start has set up by then (it decides the date format).
            FieldInfo behavior = typeof(MainProcess).GetField("functionBehavior", BindingFlags.Static | BindingFlags.NonPublic);
            // Kept so finally can restore exactly what was there, null included.
            object startedBehavior = behavior.GetValue(null);
            // A behaviour is made from the factory only when none has been set yet.
            behavior.SetValue(null, startedBehavior ?? new FunctionBehaviorFactory().dfk());
            try
            {
                using (var form = new CompMonitorResultForm(monitor, true))
                {
                    form.SetRequestID("CM7");
                    form.Show();
                    var grid = Find<C1FlexGrid>(form).Single();
                    // The only row past the fixed header rows, since the run has one record.
                    var row = grid.Rows.Cast<Row>().Single(r => r.Index >= grid.Rows.Fixed);
                    // Every cell as text; a cell holding anything other than a string reads as
                    // null.
                    string[] cells = Enumerable.Range(0, grid.Cols.Count).Select(c => row[c] as string).ToArray();
                    Assert.Equal(new[] { "51", "OC" }, cells.Take(2));
                    Assert.Contains("1200", cells);
                    Assert.Contains("800", cells);
                }
            }
            finally
            {
                // Restores the behaviour found before the test, so later tests see the same start
                // state.
                behavior.SetValue(null, startedBehavior);
            }
        }

        /// <summary>
        /// The OC initial setting's values: a signed item with one decimal place reads its 8-digit hex as -10.0 and writes it back,
        /// the input check refuses text, out-of-range and off-step values, and an exported setting is read back into a new model.
        /// </summary>
        [Fact]
        public void OcInitialSettingConvertsChecksAndReimportsValues()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ocinit" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string tableDirectory = MntFile.TableDirectory;
            // Table files are looked up under TableDirectory, so it points at the temp folder
            // until finally restores it.
            MntFile.TableDirectory = dir;
            try
            {
                // group, name, code, min, max, step, sign, place, unit, conversion
                File.WriteAllLines(Path.Combine(dir, "OCInitSetting" + HWHPInitializeSetting.EXTENSION_HWHPINIT_ITEMTABLE),
                    new[] { "OutdoorUnitSetting,Target temperature,101,-200,300,5,1,1,4,0", "IndoorUnitSetting,Fan step,102,0,3,1,0,0,0,0" });
                // Command-number table keyed by the same item codes, 101 and 102.
                File.WriteAllLines(Path.Combine(dir, "OCInitSetting" + HWHPInitializeSetting.EXTENSION_HWHPINIT_CMDNOTABLE), new[] { "101,11,12", "102,21,22" });
                var oc = new OcInitializeSetting(NewLibrary(dir));
                // Loading for address 51 reads both tables from TableDirectory.
                Assert.True(oc.LoadHWHPInitializeSettingTableFile(51));
                // Only item 101 belongs to the outdoor group.
                Assert.Equal(new[] { "101" }, oc.GetItemCodesInGroup(HWHPInitialSettingGroups.OutdoorUnitSetting));

                // Item 101 is signed with one decimal place: FFFFFF9C as a signed 32-bit number is
                // -100, shown as -10.0. TransInputValue encodes -10.0 back to the same hex.
                Assert.Equal("-10.0", oc.TransMonitorValue("FFFFFF9C", "101"));
                Assert.Equal("FFFFFF9C", oc.TransInputValue("-10.0", "101"));
                Assert.Equal("Temperature", oc.GetUnitString("101"));
                // With one decimal place, the table's -200, 300 and 5 mean -20.0 to 30.0 in steps
                // of 0.5. Text or a second decimal fails the format check, 30.5 fails the range
                // and 0.3 fails the step.
                Assert.Equal(HWHPInitializeSettingCheckInputResult.OK, oc.CheckInputValue("-10.0", "101"));
                Assert.Equal(HWHPInitializeSettingCheckInputResult.NG_Format, oc.CheckInputValue("ten", "101"));
                Assert.Equal(HWHPInitializeSettingCheckInputResult.NG_Format, oc.CheckInputValue("1.25", "101"));
                Assert.Equal(HWHPInitializeSettingCheckInputResult.NG_Range, oc.CheckInputValue("30.5", "101"));
                Assert.Equal(HWHPInitializeSettingCheckInputResult.NG_Step, oc.CheckInputValue("0.3", "101"));

                oc.CreateModel(out HWHPInitializeSettingDataModel model);
                // Set values are held in the hex form TransInputValue produces.
                model["101"].SetValue = oc.TransInputValue("12.5", "101");
                model["102"].MonValue = "00000002";
                string file = Path.Combine(dir, "export.bin");
                Assert.True(oc.SaveHWHPInitializeSettingFile(file, model));
                oc.CreateModel(out HWHPInitializeSettingDataModel imported);
                // Loads the export into a second fresh model, with the first model passed along.
                Assert.True(oc.LoadHWHPInitializeSettingFile(file, model, ref imported));
                Assert.Equal("12.5", oc.TransMonitorValue(imported["101"].SetValue, "101"));
                Assert.Equal("00000002", imported["102"].MonValue);
                // A file whose only line names code 999, which the item table does not list, does
                // not load.
                File.WriteAllText(file, "999,0001\n");
                Assert.False(oc.LoadHWHPInitializeSettingFile(file, model, ref imported));
            }
            finally
            {
                MntFile.TableDirectory = tableDirectory;
            }
        }

        /// <summary>
        /// The OC initial-setting screen opens through its own entry on an outdoor unit whose table loads (under Mono too: its check
        /// column's Popup style is Flat there): one tab per group with items, the first group's items listed with value and range.
        /// </summary>
        [Fact]
        public void OcInitialSettingScreenOpensOnTheUnitsTable()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ocform" + Path.GetRandomFileName());
            // The tables are written, and TableDirectory is set, before the library is made and
            // the screen opens for address 51.
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "OCInitSetting" + HWHPInitializeSetting.EXTENSION_HWHPINIT_ITEMTABLE),
                new[] { "OutdoorUnitSetting,Target temperature,101,-200,300,5,1,1,4,0", "IndoorUnitSetting,Fan step,102,0,3,1,0,0,0,0" });
            File.WriteAllLines(Path.Combine(dir, "OCInitSetting" + HWHPInitializeSetting.EXTENSION_HWHPINIT_CMDNOTABLE), new[] { "101,11,12", "102,21,22" });
            string tableDirectory = MntFile.TableDirectory;
            MntFile.TableDirectory = dir;
            var lib = NewLibrary(dir);
            lib.UnitInfoManager.CreateUnit(51, 131, 18, 3);
            MainteToolNetLibrary startedLibrary = MainProcess.mtNetLibrary;
            // The screen is given no library, so the test's library is swapped into MainProcess
            // and restored in finally.
            MainProcess.mtNetLibrary = lib;
            FieldInfo behavior = typeof(MainProcess).GetField("functionBehavior", BindingFlags.Static | BindingFlags.NonPublic);
            object startedBehavior = behavior.GetValue(null);
            behavior.SetValue(null, startedBehavior ?? new FunctionBehaviorFactory().dfk());
            string[] tabs = null, row = null;
            // While ShowSettingForm runs, a timer reads the screen every 200 ms, for at most 30 s.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            DateTime end = DateTime.Now.AddSeconds(30);
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<OcInitializeSettingForm>().FirstOrDefault(f => f.Visible);
                // Until a visible settings form appears, and before the deadline, a tick does
                // nothing.
                if (form == null && DateTime.Now < end) return;
                // Stops polling either way. On timeout, tabs and row stay null and the assertions
                // below fail.
                timer.Dispose();
                if (form == null) return;
                tabs = Find<TabControl>(form).Single().TabPages.Cast<TabPage>().Select(t => t.Name).ToArray();
                var grid = Find<DataGridView>(form).Single();
                // The grid must hold exactly one row, the first tab's single item.
                row = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value as string).ToArray()).Single();
                // Closing the form lets ShowSettingForm return to the test.
                form.Close();
            };
            try
            {
                using (var form = new OcInitializeSettingForm())
                {
                    timer.Start();
                    form.ShowSettingForm(null, 51);
                }
            }
            finally
            {
                timer.Dispose();
                MainProcess.mtNetLibrary = startedLibrary;
                behavior.SetValue(null, startedBehavior);
                MntFile.TableDirectory = tableDirectory;
            }

            // Only groups holding items get a tab, and the indoor tab comes first.
            Assert.Equal(new[] { "TabIndoor", "TabOutdoor" }, tabs);
            // Item name (unit), code, set and monitored values (none read yet), minimum, maximum, step.
            Assert.StartsWith("Fan step (", row[1]);
            // Item 102 has no decimal place, so its minimum 0, maximum 3 and step 1 show unscaled.
            Assert.Equal(new[] { "102", null, null, "0", "3", "1" }, row.Skip(2));
        }

        /// <summary>A threshold row filled in (item, "&gt;", 10) is confirmed with OK into a highlight condition that matches 12 and not 8.</summary>
        [Fact]
        public void ThresholdSettingConfirmsAFilledRow()
        {
            // Uses the first attribute the display-name list knows as both the table attribute and
            // its name.
            string attr = NodeData.NodeParentData.m_dispNameList.Keys.First();
            var info = new MonitorItemInfo(attr, 3, attr);
            info.Items[7] = new MonitorItemInfo.Item(7, "Discharge temperature", 0, 0);
            var patterns = new DispPatternInfo();
            // Display pattern from the attribute to table 3 to item 7, matching the item set up
            // above.
            patterns.Dict[attr] = new Dictionary<int, Dictionary<int, int>> { { 3, new Dictionary<int, int> { { 7, 0 } } } };
            using (var form = new ThresholdSettingForm())
            {
                form.Initialize(new[] { info }, patterns, new MonConvTable(), new MonitorCalcItem[0]);
                form.Show();
                var row = Find<ThresholdSettingCtrl>(form).First();
                var combos = Find<ComboBox>(row);
                // The drop-downs are taken in tree order. The first two get their first entry, the
                // fourth the comparison and the fifth the limit.
                combos[0].SelectedIndex = 0;
                combos[1].SelectedIndex = 0;
                combos[3].SelectedItem = ">";
                combos[4].Text = "10";
                // OK turns the filled row into a threshold item and sets DialogResult.
                Find<Button>(form).Single(b => b.Name == "btnOk").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                MonitorThresholdItem item = form.ThresholdItems.Single();
                Assert.Equal(new object[] { attr, 3, 7 }, new object[] { item.TableAttr, item.TableNo, item.ItemNo });
                // The value getter returns 12, which is above the limit 10; 8 is not.
                Assert.True(item.IsMatch(null, i => new[] { "12" }, null));
                Assert.False(item.IsMatch(null, i => new[] { "8" }, null));
            }
        }

        /// <summary>
        /// The Graph item's setting screen (built as GraphAndSpreadSheet.Show builds it, over a small item list) takes a unit and item
        /// in the table and the pair in graph 1 through the drop-downs; Save As writes the chosen .gws, Execute saves default.gws in a
        /// Config\Graph the program folder does not have yet and runs with the setting, and Item history reads the .gws into a new screen.
        /// </summary>
        [Fact]
        public void GraphAndSpreadSheetSettingIsSavedAndLoadedBack()
        {
            // Two item groups: outdoor unit 51 with Td and Pd, and indoor unit 1 with TH21.
            var items = new[] { new[] { Item(51, "OC", 3, "Td"), Item(51, "OC", 4, "Pd") }, new[] { Item(1, "IC", 2, "TH21") } };
            string file = Path.Combine(Path.GetTempPath(), "graph" + Path.GetRandomFileName() + ".gws");
            // Config\Graph next to the form's assembly is deleted so that Execute has to create
            // it.
            string graphFolder = Path.Combine(Path.GetDirectoryName(typeof(GraphAndSpreadSheetSettingForm).Assembly.Location), "Config", "Graph");
            if (Directory.Exists(graphFolder)) Directory.Delete(graphFolder, true);
            MonitorSetting run = null;
            using (var form = new GraphAndSpreadSheetSettingForm(new GraphAndSpreadSheet(null, null, true), items, true))
            {
                // Execute raises Run, and the handler keeps the setting the screen would run with.
                form.Run += (sender, e) => run = form.GetSetting();
                form.Show();
                var table = (C1FlexGrid)FormDriver.Field(form, "c1FlexGridMonitorGraphDef");
                Choose(table, 1, 0, "OC(0033)");
                Choose(table, 1, 1, "Td");
                // Graph 1 takes the unit and item as one tab-separated entry, as its drop-down
                // lists them.
                Choose((C1FlexGrid)FormDriver.Field(form, "c1FlexGridMonitorGraph1"), 1, 0, "OC(0033)\tTd");
                ((Control)FormDriver.Field(form, "textBoxMonitorLowerLimitThreshold1")).Text = "90";
                ((Control)FormDriver.Field(form, "textBoxMonitorHighLimitThreshold1")).Text = "10";
                // Save As opens a file dialog that ChooseFile answers with the temp .gws path.
                MainWindowJobs.MainWindowJobsTests.WhileOpen(((Button)FormDriver.Field(form, "buttonSaveAs")).PerformClick, FormDriver.ChooseFile(file));
                MainWindowJobs.MainWindowJobsTests.WhileOpen(((Button)FormDriver.Field(form, "buttonMonitorExecute")).PerformClick);
            }

            // Only graph 1 was filled, so the run's group holds only it.
            Assert.Equal(MonitorSetting.GraphNo.graph1, run.Group.Single());
            Assert.True(File.Exists(Path.Combine(graphFolder, "default.gws")));
            using (var form = new GraphAndSpreadSheetSettingForm(new GraphAndSpreadSheet(null, null, true), items, true))
            {
                form.Show();
                // Item history in a fresh screen reads the saved .gws through the same kind of
                // dialog.
                MainWindowJobs.MainWindowJobsTests.WhileOpen(((Button)FormDriver.Field(form, "buttonItemHistory")).PerformClick, FormDriver.ChooseFile(file));
                var table = (C1FlexGrid)FormDriver.Field(form, "c1FlexGridMonitorGraphDef");
                // Unit, item and the range the chosen item gets (0 to 100), the pair in graph 1 with its warning and display limits.
                Assert.Equal(new object[] { "OC(0033)", "Td", 100d, 0d }, Enumerable.Range(0, 4).Select(c => table[1, c]));
                Assert.Equal("OC(0033)\tTd", ((C1FlexGrid)FormDriver.Field(form, "c1FlexGridMonitorGraph1"))[1, 0]);
                // The thresholds come back as typed; the display limits take the item's 100 and 0.
                Assert.Equal(new[] { "90", "10", "100", "0" }, new[] { "textBoxMonitorLowerLimitThreshold1", "textBoxMonitorHighLimitThreshold1",
                    "textBoxMonitorHighLimitSetDispTarget1", "textBoxMonitorLowerLimitSetDispTarget1" }.Select(b => ((Control)FormDriver.Field(form, b)).Text));
            }
        }

        static Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor.GraphAndSpreadSheetItemModel Item(int adr, string attr, int pos, string name) =>
            new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor.GraphAndSpreadSheetItemModel { Adr = adr, AtrName = attr, DispTblPos = pos, ItemName = name, graphEnabled = true, spreadEnabled = true };

        /// <summary>Picks the item from the cell's drop-down as the keyboard does: F2 opens it, Enter takes the choice.</summary>
        static void Choose(C1FlexGrid grid, int row, int col, string item)
        {
            grid.Select(row, col);
            // F2 on the selected cell opens its drop-down editor.
            Press(grid, Keys.F2);
            var list = (ComboBox)grid.Editor;
            // An item missing from the list gives index -1, and the check below then fails.
            list.SelectedIndex = list.Items.IndexOf(item);
            // Enter commits the choice to the cell.
            Press(list, Keys.Enter);
            Assert.Equal(item, grid[row, col]);
        }

        /// <summary>
        /// Calls the protected OnKeyDown by reflection, so the control handles the key through its
        /// own handlers as if it were typed.
        /// </summary>
        static void Press(Control control, Keys key) =>
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new KeyEventArgs(key) });

        /// <summary>The spread-sheet child shows one column per monitor cycle and highlights the cells whose stored value meets the threshold.</summary>
        [Fact]
        public void SpreadSheetListsCyclesAndHighlightsMatchingCells()
        {
            string dir = Path.Combine(Path.GetTempPath(), "spread" + Path.GetRandomFileName());
            var lib = NewLibrary(dir);
            // Registers unit 51, the address the stored values and the series use.
            lib.UnitInfoManager.CreateUnit(51, 131, 18, 3);
            MainteToolNetLibrary startedLibrary = MainProcess.mtNetLibrary;
            MainProcess.mtNetLibrary = lib;
            try
            {
                var data = new SpreadData();
                // Two cycles, labelled 10:00 and 10:01, store 1 and 2 under the key (51, 3, 7).
                // That key matches the series' address, table and item.
                foreach (var cycle in new[] { ("10:00", "1"), ("10:01", "2") })
                {
                    var dt = new SpreadData.MonitorDT { ColumnLabel = cycle.Item1 };
                    dt.Values[Tuple.Create(51, 3, 7)] = new[] { cycle.Item2 };
                    data.MonitorDTList.Add(dt);
                }
                var series = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.Series(51, "OC", "Discharge temperature", null) { TableAttr = "OC", TableNo = 3, ItemNo = 7 };
                series.DataAsNumber.AddRange(new[] { 1d, 2d });
                // Number comparison "greater than 1.5", shown in the first highlight colour.
                var threshold = new MonitorThresholdItem(true, (int)MonitorThresholdItem.ThreshholdKindList.NumberCompare, "OC", 3, 7, "Discharge temperature", ">",
                    new Value("", 0, 0, 1.5m), "1.5", null, GridStyleSetting.HighlightColors[0], new MonitorCalcItem[0]);
                using (var form = new ChildFormSpreadSheet())
                {
                    form.Initialize(data, new[] { threshold });
                    form.Show();
                    form.AddItem(series);
                    form.UpdateForm();
                    var grid = Find<C1FlexGrid>(form).Single();
                    // Row 0 holds the cycle labels from column 2 on; row 1 is the series.
                    Assert.Equal(new[] { "10:00", "10:01" }, new[] { grid[0, 2], grid[0, 3] });
                    Assert.Equal(new[] { "1", "2" }, new[] { grid[1, 2], grid[1, 3] });
                    // 1 is not above 1.5 and 2 is, so only the second cycle's cell is highlighted.
                    Assert.NotEqual(GridStyleSetting.eCellStyle.Highlight, GridStyleSetting.GetCellStyle(grid, 1, 2));
                    Assert.Equal(GridStyleSetting.eCellStyle.Highlight, GridStyleSetting.GetCellStyle(grid, 1, 3));
                }
            }
            finally
            {
                MainProcess.mtNetLibrary = startedLibrary;
            }
        }

        /// <summary>M-NET whose send fails with a communication error.</summary>
        class FailingManager : MonitorManager
        {
            public FailingManager() : base(null, null, OperateMode.ConnectDeviceType.MnConverter, null) { }
            /// <summary>
            /// Every poll fails, as a dropped line would.
            /// </summary>
            public override string Polling(string cmd, int address) => throw new IOException("line down");
        }

        /// <summary>
        /// The PT100 detection screen whose monitor send throws on the worker closes its wait window, shows the failure message
        /// and, once that is answered, is open to be closed (no hang).
        /// </summary>
        [Fact]
        public void Pt100DetectionScreenShowsTheFailureWhenTheSendThrows()
        {
            var lib = NewLibrary(Path.Combine(Path.GetTempPath(), "pt100" + Path.GetRandomFileName()));
            // Replaces the library's private monitor manager, so every send the screen makes
            // throws.
            typeof(MainteToolNetLibrary).GetField("MonManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lib, new FailingManager());
            MainteToolNetLibrary startedLibrary = MainProcess.mtNetLibrary;
            MainProcess.mtNetLibrary = lib;
            FieldInfo behavior = typeof(MainProcess).GetField("functionBehavior", BindingFlags.Static | BindingFlags.NonPublic);
            object startedBehavior = behavior.GetValue(null);
            behavior.SetValue(null, startedBehavior ?? new FunctionBehaviorFactory().dfk());
            string message = null;
            Form form = null;
            try
            {
                // As the environment monitor's PT100 menu opens it.
                Jobs.WhileOpen(() => { using (var pt100 = new EnvMcPt100DetectionForm(30)) pt100.ShowDialog(); },
                    () => (message = Jobs.Answer(DialogResult.OK)) != null,
                    () => (form = Jobs.Open("EnvMcPt100DetectionForm")) != null && Jobs.Open("WaitMonitorForm") == null,
                    () => { FormDriver.Click(form, "btnCancel"); return true; });
            }
            finally
            {
                MainProcess.mtNetLibrary = startedLibrary;
                behavior.SetValue(null, startedBehavior);
            }

            // The message shown is the resource's monitor-failure text.
            Assert.Equal(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.EnvMcPt100DetectionForm_MonitorFailed, message);
        }
    }
}
