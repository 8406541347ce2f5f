/*
 * Drives two WinForms screens in-process by finding their controls and clicking them. The
 * compressor monitor comment form runs against a recording monitor, so the test sees which comment
 * and addresses reached the monitor and what was stored. The G-50 remote monitor setting form is
 * filled in, and its OK result is read back through its properties. Controls are found by type and
 * text, and the mail text boxes by their position in control order, so reordering or relabelling
 * controls breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Xunit;

namespace MaintenanceTool.Tests.MainFormScreens
{
    public class MainFormScreensTests
    {
        static List<T> Find<T>(Control parent) where T : Control
        {
            // Walks the control tree depth first, listing each control before its descendants, and
            // keeps those of type T. The parent itself is left out.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Find<Control>(c))).OfType<T>().ToList();
        }

        /// <summary>
        /// Records what the comment form passes to the address-taking SendMonitor and to
        /// StoreDataBase. Every other operation throws NotSupportedException, so a call to any of
        /// them shows up as an exception.
        /// </summary>
        class RecordingCompMonitor : AbstractCompMonitor
        {
            internal string Comment;
            internal IEnumerable<int> Addresses;
            internal AbstractCompMonitorModel Stored;
            public override AbstractCompMonitorModel SendMonitor(string inputComment) { throw new NotSupportedException(); }
            public override AbstractCompMonitorModel SendMonitor(string inputComment, IEnumerable<int> targetAdrs)
            {
                Comment = inputComment;
                Addresses = targetAdrs;
                // The returned model carries the comment, so the stored model can be matched to
                // this call.
                return new CompMonitorModel(1) { Comment = inputComment };
            }
            public override void StoreDataBase(AbstractCompMonitorModel compMonitorData) { Stored = compMonitorData; }
            public override bool isWaitCancelEnable() { return true; }
            public override bool CompressorOperatingDataMonitor(int address, out CompTotalTime cmpTime) { throw new NotSupportedException(); }
            public override bool CompressorStartupNumberMonitor(int address, out CompTotalCount cmpCount) { throw new NotSupportedException(); }
            public override bool CompressorOperatingDataSetting(int address, CompTotalTime cmpTime) { throw new NotSupportedException(); }
            public override bool CompressorStartupNumberSetting(int address, CompTotalCount cmpCount) { throw new NotSupportedException(); }
            public override int DeleteRecord(string requestID) { throw new NotSupportedException(); }
            public override int GetListFromDatabase(out List<AbstractCompMonitorModel> compMonitorDataList) { throw new NotSupportedException(); }
            public override void OutputCsv(string filePath, string requestID) { throw new NotSupportedException(); }
            public override bool IsTargetUnit(UnitAttribute unitAttr) { throw new NotSupportedException(); }
            public override void GetCompressorOperatingCommand(int address, out List<string> txCmd, out List<string> rxCmd) { throw new NotSupportedException(); }
        }

        /// <summary>Start monitors the given units with the typed comment, stores what was read and closes with OK.</summary>
        [Fact]
        public void CompressorMonitorRunsWithTheCommentAndStoresTheResult()
        {
            var monitor = new RecordingCompMonitor();
            using (var form = new CompMonitorCommentForm(monitor) { TargetAddress = new[] { 7 } })
            {
                // PerformClick only acts on a button that can be selected, which needs the form to
                // be shown.
                form.Show();
                // The form holds a single text box: the comment.
                Find<TextBox>(form).Single().Text = "before repair";
                Find<Button>(form).Single(b => b.Text == "Start").PerformClick();
                var watch = Stopwatch.StartNew();
                // Pumps the message queue so any work the Start click leaves queued to the form
                // can finish. The loop stops once DialogResult is set or after 5000 ms, and the
                // assertions then report whatever state was reached.
                while (form.DialogResult == DialogResult.None && watch.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                }
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("before repair", monitor.Comment);
                Assert.Equal(new[] { 7 }, monitor.Addresses);
                Assert.Equal("before repair", monitor.Stored.Comment);
            }
        }

        /// <summary>OK hands back the fixed cycle and the mail setting as entered; blank recipients are dropped.</summary>
        [Fact]
        public void RemoteMonitorSettingReturnsTheEnteredCycleAndMailSetting()
        {
            using (var form = new G50RemoteMonitorSettingForm(true, false))
            {
                form.Show();
                List<CheckBox> checks = Find<CheckBox>(form);
                checks.Single(c => c.Text == "Fixed monitor cycle").Checked = true;
                checks.Single(c => c.Text == "Remote monitoring by mail").Checked = true;
                // Boxes are indexed in control order: 0 is the cycle, 1 the SMTP server and 2 the
                // port. Box 4 stays blank, and only the box 5 address comes back as a recipient.
                List<TextBox> boxes = Find<TextBox>(form);
                // The texts "30" and "587" come back parsed as integers.
                boxes[0].Text = "30";
                boxes[1].Text = "smtp.example.com";
                boxes[2].Text = "587";
                boxes[3].Text = "g50@example.com";
                boxes[5].Text = "service@example.com";
                Find<Button>(form).Single(b => b.Text == "OK").PerformClick();

                // No message pumping is needed here: OK sets DialogResult within the click.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.True(form.IsG50MonIntervalFixed);
                Assert.Equal(30, form.G50MonInterval);
                Assert.True(form.IsRemoteMailMonitor);
                Assert.Equal("smtp.example.com", form.G50MonMailSet.SmtpServer);
                Assert.Equal(587, form.G50MonMailSet.SmtpPortNo);
                Assert.Equal(new[] { "service@example.com" }, form.G50MonMailSet.ToMailAddress);
            }
        }

        /// <summary>Mail monitoring runs on the G-50, so without its licence or token it cannot be chosen.</summary>
        [Fact]
        public void RemoteMailMonitoringNeedsTheG50LicenceOrToken()
        {
            // Neither form is shown, so the Enabled state checked is the one left by construction.
            // Only the second argument differs between the two forms.
            using (var withToken = new G50RemoteMonitorSettingForm(false, true))
            using (var without = new G50RemoteMonitorSettingForm(false, false))
            {
                Assert.True(Find<CheckBox>(withToken).Single(c => c.Text == "Remote monitoring by mail").Enabled);
                Assert.False(Find<CheckBox>(without).Single(c => c.Text == "Remote monitoring by mail").Enabled);
            }
        }
    }
}
