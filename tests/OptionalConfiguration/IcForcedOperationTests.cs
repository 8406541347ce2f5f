/*
 * Drives the indoor unit's forced operation dialog end to end. A recording M-NET manager goes into
 * a library that knows one indoor unit at address 1, and that library becomes the program's shared
 * one for the test. The dialog is then opened, its forced fan step toggled on, the fan stepped
 * down and the dialog confirmed. The one request this produces is compared with the expected
 * command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;
using static MaintenanceTool.Tests.MainWindowJobs.MainWindowJobsTests;

namespace MaintenanceTool.Tests.OptionalConfiguration
{
    public class IcForcedOperationTests
    {
        /// <summary>M-NET that records each request and gives no reply.</summary>
        class RecordingManager : MonitorManager
        {
            public readonly List<string> Sent = new List<string>();
            public RecordingManager() : base(null, null, OperateMode.ConnectDeviceType.MnConverter, null) { }
            public override int SelfMnetAddress => 201;
            public override string Polling(string cmd, int address)
            {
                Sent.Add(address + ":" + cmd);
                return null;
            }
        }

        /// <summary>The indoor unit's forced fan step, with the forced toggle on, sends the chosen value with the forced flag set.</summary>
        [Fact]
        public void ForcedFanStepSendsTheForcedFlagWhenTheToggleIsOn()
        {
            // Gives the test thread a Windows Forms synchronization context before the dialog is
            // created, as Program.Main does for the main thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string dir = Path.Combine(Path.GetTempPath(), "mtforced" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            var manager = new RecordingManager();
            typeof(MainteToolNetLibrary).GetField("MonManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lib, manager);
            // Registers an indoor unit at address 1, the address the form is opened for and the
            // one the request goes to.
            lib.UnitInfoManager.CreateUnit(1, (int)AttributeCodes.IC, 1, 1);
            // The shared library in MainProcess is swapped for this one, and the old one is put
            // back in finally even if the dialog run fails.
            MainteToolNetLibrary startedLibrary = MainProcess.mtNetLibrary;
            MainProcess.mtNetLibrary = lib;
            try
            {
                using (var form = new IcForcedOperationForm(1))
                {
                    // WhileOpen gets the dialog call, a check that the form is open, the clicks to
                    // make, and a check that exactly one request was recorded.
                    WhileOpen(() => form.ShowDialog(),
                        () => Open("IcForcedOperationForm") != null,
                        () =>
                        {
                            ((CheckBox)form.Controls.Find("checkBoxForcedFanStep", true).Single()).Checked = true;
                            Click(form, "buttonFanDown");
                            Click(form, "buttonOK");
                            return true;
                        },
                        () => manager.Sent.Count == 1);
                }
            }
            finally
            {
                MainProcess.mtNetLibrary = startedLibrary;
            }
            // the send code is a hidden text (empty): the value 100, then the forced flag
            Assert.Equal(new[] { "1:006401" }, manager.Sent);
        }
    }
}
