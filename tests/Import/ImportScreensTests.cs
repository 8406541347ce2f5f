using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import;
using Xunit;

namespace MaintenanceTool.Tests.Import
{
    /// <summary>
    /// The drive-recorder import on a file in a folder the test makes. The packed-file layout is not in the tree: the reader stops
    /// with the import's own load error, so no unit or cycle is read and nothing is imported.
    /// </summary>
    public class ImportScreensTests
    {
        public ImportScreensTests() => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        static MainteToolNetLibrary Library()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mtimportdb" + Path.GetRandomFileName());
            return new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
        }

        static string RecorderFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mtimport" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "recorder" + MainteToolNetLibrary.EXTENSION_OF_MRC.ToLower());
            File.WriteAllBytes(file, Enumerable.Range(0, 2048).Select(i => (byte)i).ToArray());
            return file;
        }

        static List<T> Find<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Find<Control>(c))).OfType<T>().ToList();
        }

        static void Click(Form form, string button) => ((Button)form.Controls.Find(button, true).Single()).PerformClick();

        /// <summary>
        /// The mode choice opens the cycle extraction for the file; the extraction loads nothing from it (one empty condition, no
        /// table to choose, extraction and OK disabled) and is cancelled back to the choice; the import chosen then stops with the
        /// import error, leaves the request ID as it was and writes nothing beside the file.
        /// </summary>
        [Fact]
        public void ModeChoiceAndCycleExtractionRunOnTheFileAndTheImportStopsAtThePackedFile()
        {
            string file = RecorderFile();
            var importLib = new ImportLibrary(Library(), "1.0.0.0", 0);
            int tables = -1, conditions = -1;
            bool extractEnabled = true, okEnabled = true;
            using (var mode = new SelectImportModeForm(importLib, file))
            {
                WhenOpen<SelectImportModeForm>(choice =>
                {
                    WhenOpen<ImportTargetExtractionForm>(extraction =>
                    {
                        conditions = Find<ImportTargetExtractionCondition>(extraction).Count;
                        tables = ((ComboBox)extraction.Controls.Find("cbxTableAttrName", true).Single()).Items.Count;
                        extractEnabled = extraction.Controls.Find("m_analismButton", true).Single().Enabled;
                        okEnabled = extraction.Controls.Find("m_okButton", true).Single().Enabled;
                        Click(extraction, "m_cancelButton");
                    });
                    Click(choice, "_btnToMaintenanceToolDB_SpecifiedCycles");
                    Assert.True(choice.Visible);
                    Click(choice, "_btnToMaintenanceToolDB");
                });
                Assert.Equal(DialogResult.OK, mode.ShowDialog());
            }
            Assert.Equal(1, conditions);
            // Only the blank choice: no table attribute of a unit was read.
            Assert.Equal(1, tables);
            Assert.False(extractEnabled);
            Assert.False(okEnabled);

            string requestID = "before";
            var errAddressList = new List<string>();
            Assert.False(importLib.ImportStart(file, Path.GetDirectoryName(file), ref requestID, ref errAddressList, out bool isIdError, out ImportLibrary.ImportErrorInfo error, out string outputFileDir));
            Assert.Equal(ImportLibrary.ImportErrorInfo.ImportError, error);
            Assert.Equal(ImportLibrary.ImportFileKinds.DriveRecorder, importLib.ImportFileKind);
            Assert.Equal("before", requestID);
            Assert.Equal("", outputFileDir);
            Assert.Equal(new[] { file }, Directory.GetFileSystemEntries(Path.GetDirectoryName(file)));
        }

        /// <summary>
        /// The progress screen's automatic import runs the file through the import on its worker and closes by itself when the
        /// import stops: the file keeps no request ID.
        /// </summary>
        [Fact]
        public void ProgressScreenImportsTheFileOnItsWorkerAndClosesWithoutARequest()
        {
            string file = RecorderFile();
            MainteToolNetLibrary lib = Library();
            lib.MainThreadCulture = CultureInfo.CurrentUICulture;
            FieldInfo behavior = typeof(MainProcess).GetField("functionBehavior", BindingFlags.Static | BindingFlags.NonPublic);
            object startedBehavior = behavior.GetValue(null);
            behavior.SetValue(null, startedBehavior ?? new FunctionBehaviorFactory().dfk());
            MainteToolNetLibrary startedLibrary = MainProcess.mtNetLibrary;
            MainProcess.ApplicationInfo startedInfo = MainProcess.appInfo;
            MainProcess.mtNetLibrary = lib;
            MainProcess.appInfo = startedInfo ?? new MainProcess.ApplicationInfo();
            // The screen's worker reports to the context it starts under: the Windows Forms one, as on the program's UI thread
            // (xunit runs the test body under its own).
            SynchronizationContext testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                string fileName = file;
                bool canceled = false;
                string[] requestIds;
                using (var form = new ImportForm())
                {
                    Assert.True(form.Run(out requestIds, ref canceled, ref fileName));
                    Assert.False(form.Visible);
                }
                Assert.Equal(new string[] { null }, requestIds);
                Assert.False(canceled);
                Assert.Equal(file, fileName);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(testContext);
                MainProcess.mtNetLibrary = startedLibrary;
                MainProcess.appInfo = startedInfo;
                behavior.SetValue(null, startedBehavior);
            }
        }

        /// <summary>
        /// The EcoCute operation-data download, opened for a unit: its worker starts the download, which ends as an invalid
        /// download (the unit's request is not in the tree); the screen shows that message and closes.
        /// </summary>
        [Fact]
        public void EcoCuteDownloadRunsOnItsWorkerAndClosesWithTheInvalidDownloadMessage()
        {
            MainteToolNetLibrary lib = Library();
            FieldInfo behavior = typeof(MainProcess).GetField("functionBehavior", BindingFlags.Static | BindingFlags.NonPublic);
            object startedBehavior = behavior.GetValue(null);
            behavior.SetValue(null, startedBehavior ?? new FunctionBehaviorFactory().dfk());
            MainteToolNetLibrary startedLibrary = MainProcess.mtNetLibrary;
            MainProcess.ApplicationInfo startedInfo = MainProcess.appInfo;
            MainProcess.mtNetLibrary = lib;
            MainProcess.appInfo = startedInfo ?? new MainProcess.ApplicationInfo();
            SynchronizationContext testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string message = null;
            try
            {
                using (var form = new EcoCuteOperationDataDownloadForm { TargetUnitAddress = 51 })
                {
                    WhenOpen<Form>(box =>
                    {
                        // Mono's message box draws its text itself.
                        message = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box);
                        box.Close();
                    }, f => f.GetType().Name == "MessageBoxForm");
                    form.ShowDialog();
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(testContext);
                MainProcess.mtNetLibrary = startedLibrary;
                MainProcess.appInfo = startedInfo;
                behavior.SetValue(null, startedBehavior);
            }
            Assert.NotNull(message);
            Assert.Contains(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.CreateMessageText(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E02502), message);
        }

        /// <summary>Acts on the first visible form of the type opened from now on (on this thread through a timer), at most 30 s later.</summary>
        private static void WhenOpen<T>(Action<T> action, Func<T, bool> which = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            DateTime end = DateTime.Now.AddSeconds(30);
            T[] before = Application.OpenForms.OfType<T>().ToArray();
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().Except(before).FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (form != null || DateTime.Now > end)
                {
                    timer.Dispose();
                    if (form != null) action(form);
                }
            };
            timer.Start();
        }
    }
}
