using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MaintenanceTool.Tests.CommunicationEngine;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;
using static MaintenanceTool.Tests.MainWindowJobs.MainWindowJobsTests;
using MainFormType = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.MainForm;

namespace MaintenanceTool.Tests.MainWindowJobs
{
    /// <summary>The main window's error-report screens against the MN converter of stubs/MnetSystem, reached as the program connects:
    /// the library builds the converter parameter from the operate mode, connects and initializes the driver, which is the converter's
    /// error-report interface.</summary>
    public class ErrorReportConverterTests : IDisposable
    {
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly StandIn system = new StandIn("MnetSystem", "--units 51");
        private readonly MainteToolNetLibrary library;
        private readonly MainFormType main;

        public ErrorReportConverterTests()
        {
            // The forms' posted completions come back to the thread that made this context, here
            // the test thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // The variable name carries port 12, the same number set as CommPortNo below.
            Environment.SetEnvironmentVariable("MNET_COM12", system.Address);
            string dir = Path.Combine(Path.GetTempPath(), "mterr" + Path.GetRandomFileName());
            library = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            var mode = new OperateMode { OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode, ConnectDevice = OperateMode.ConnectDeviceType.MnConverter };
            mode.MnConverterInfo.CommPortNo = 12;
            mode.MnConverterInfo.ConnectType = MNConverterConnect.RS232C;
            library.SetOperateMode(mode);
            MainProcess.mtNetLibrary = library;
            // The private static field is set by reflection before MainProcess.FunctionBehavior is
            // used in the next statement.
            typeof(MainProcess).GetField("functionBehavior", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new FunctionBehaviorFactory().dfk());
            // Any result other than 0 fails the constructor before Connect is tried.
            Assert.Equal(0, library.CreateMnetParam(mode, MainProcess.FunctionBehavior.IFunctionModeSelect.GetEditionForLicense(), out string message));
            library.Connect();
            library.Initialize();
            main = new MainFormType(true, false);
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
            library.Disconnect();
            system.Dispose();
        }

        /// <summary>
        /// Every handler is called with the window as sender and EventArgs.Empty.
        /// </summary>
        private void Handler(string name) =>
            main.GetType().GetMethod(name, Instance).Invoke(main, new object[] { main, EventArgs.Empty });

        /// <summary>
        /// Searches all descendants and takes the first match; a missing name throws rather than
        /// returning null.
        /// </summary>
        private static Control Find(Form form, string name) => form.Controls.Find(name, true)[0];

        /// <summary>The converter starts with no setting (mode not set, target all codes, no text); the setting sent puts it in the
        /// error-report mode, and what the screen reads back is what the converter kept.</summary>
        [Fact]
        public void ModeSettingSendsTheSettingAndReadsItBackFromTheConverter()
        {
            string message = null;
            Form form = null;
            // The screen counts as ready once the status label is non-empty, which is after its
            // first read from the converter.
            WhileOpen(() => Handler("ErrorReportModeSettingMenuItem_Click"),
                () => (form = Open("ErrorReportModeSettingForm")) != null && Find(form, "lblStatus").Text.Length != 0,
                () =>
                {
                    Assert.Equal("ErrorReportModeSettingForm_StatusBar_MNCver2_MaintMode", Find(form, "lblStatus").Text);
                    Assert.True(((RadioButton)Find(form, "rdoTargetAll")).Checked);
                    Assert.Equal("", Find(form, "txtSiteName").Text);
                    ((RadioButton)Find(form, "rdoTargetErrorCode")).Checked = true;
                    Find(form, "txtErrorCode1").Text = "1302";
                    Find(form, "txtErrorCode2").Text = "4115";
                    Find(form, "txtSiteName").Text = "Site 7";
                    Click(form, "btnSendSetting");
                    return true;
                },
                () => Answer(DialogResult.Yes) != null,
                () => (message = Answer(DialogResult.OK)) != null,
                () =>
                {
                    Assert.Equal("ErrorReportModeSettingForm_MsgSendSettingCompleted1", message);
                    Assert.Equal("ErrorReportModeSettingForm_StatusBar_MNCver2_ErrMode", Find(form, "lblStatus").Text);
                    ((RadioButton)Find(form, "rdoTargetAll")).Checked = true;
                    // The fields are reset before the read, so the values that come back can only
                    // come from the converter.
                    Find(form, "txtErrorCode1").Text = Find(form, "txtErrorCode2").Text = Find(form, "txtSiteName").Text = "";
                    Click(form, "btnRead");
                    return true;
                },
                () => Find(form, "txtSiteName").Text.Length != 0,
                () =>
                {
                    Assert.Equal("Site 7", Find(form, "txtSiteName").Text);
                    Assert.True(((RadioButton)Find(form, "rdoTargetErrorCode")).Checked);
                    // The third code stays empty because only two were sent.
                    Assert.Equal(new[] { "1302", "4115", "" }, new[] { Find(form, "txtErrorCode1").Text, Find(form, "txtErrorCode2").Text, Find(form, "txtErrorCode3").Text });
                    return true;
                });
        }

        /// <summary>A test report from the mode setting screen fails (no report line behind the converter) and the converter logs it;
        /// the history screen lists it from the converter and clears the converter's log.</summary>
        [Fact]
        public void BulletinHistoryListsTheConvertersReportAndClearsTheLog()
        {
            string message = null;
            Form form = null;
            WhileOpen(() => Handler("ErrorReportModeSettingMenuItem_Click"),
                () => (form = Open("ErrorReportModeSettingForm")) != null && Find(form, "lblStatus").Text.Length != 0,
                () =>
                {
                    Click(form, "btnSendTest");
                    return true;
                },
                () => Answer(DialogResult.Yes) != null,
                () => (message = Answer(DialogResult.OK)) != null);
            Assert.Equal("ErrorReportModeSettingForm_MsgTestReportErrorModem", message);

            DataGridView grid = null;
            WhileOpen(() => Handler("ErrorReportBulletinHistoryRegistrationMenuItem_Clcik"),
                () => (form = Open("ErrorReportBulletinHistoryForm")) != null && (grid = (DataGridView)Find(form, "dgvHistory")).Rows.Count == 1,
                () =>
                {
                    Assert.Equal(new object[] { 1, 201, "", ErrorReportResult.ErrorModem },
                        new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value, grid.Rows[0].Cells[2].Value, grid.Rows[0].Cells[3].Value });
                    // Clearing asks a question answered Yes and ends with a message answered OK;
                    // an empty grid after that shows the converter's log was cleared.
                    Click(form, "btnLogClear");
                    return true;
                },
                () => Answer(DialogResult.Yes) != null,
                () => (message = Answer(DialogResult.OK)) != null,
                () => grid.Rows.Count == 0);
            Assert.Equal("ErrorReportBulletinHistoryForm_LogClearCompleted", message);
        }
    }
}
