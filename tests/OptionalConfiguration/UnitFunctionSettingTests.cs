/*
 * Checks that the step-25 form falls back to unit 1 when monitoring unit 2 fails after an address
 * change. The test swaps the process-wide library and function behaviour for a temporary library
 * holding units 1 and 2, then restores both in a finally block. It sets the form's private fields
 * by reflection and invokes its completion handler directly. It then answers the resulting dialog
 * with OK and checks the restored address and attribute.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;
using static MaintenanceTool.Tests.MainWindowJobs.MainWindowJobsTests;

namespace MaintenanceTool.Tests.OptionalConfiguration
{
    public class UnitFunctionSettingTests
    {
        /// <summary>
        /// Both flag sets reach only non-public members, which is where the form's state and the
        /// shared statics live.
        /// </summary>
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic;
        private const BindingFlags Static = BindingFlags.Static | BindingFlags.NonPublic;

        /// <summary>
        /// The unit address changed from 1 to 2 and monitoring unit 2 failed, or its setting table could not be read (the worker
        /// threw): the address, its attribute and its table go back to unit 1.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FailedMonitorAfterAnAddressChangePutsTheOldUnitsAttributeBack(bool tableUnreadable)
        {
            // Installs a Windows Forms synchronization context on the test thread before any form
            // is built.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // A random folder name keeps runs from sharing library files.
            string dir = Path.Combine(Path.GetTempPath(), "mtstep25" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            lib.UnitInfoManager.CreateUnit(1, (int)AttributeCodes.IC, 1, 1);
            lib.UnitInfoManager.CreateUnit(2, (int)AttributeCodes.IC, 1, 1);
            // The originals are kept because these statics are shared with other tests and must be
            // put back even if the test throws.
            MainteToolNetLibrary startedLibrary = MainProcess.mtNetLibrary;
            object startedBehavior = typeof(MainProcess).GetField("functionBehavior", Static).GetValue(null);
            MainProcess.mtNetLibrary = lib;
            typeof(MainProcess).GetField("functionBehavior", Static).SetValue(null, new FunctionBehaviorFactory().dfk());
            UnitAttribute attribute;
            try
            {
                using (var form = new SettingStep25Form())
                {
                    // the state OnUnitAddressChangeBtnClick leaves for unit 2 before its monitor run
                    Set(form, "lastTargetUnitAddress", 1);
                    Set(form, "nowTargetUnitAddress", 2);
                    Set(form, "nowTargetUnitAttribute", lib.UnitAttributeInfo[2]);
                    Set(form, "initializeStep25ConfigInfo", false);
                    Set(form, "waitMonitorForm", new WaitMonitorForm(false));
                    // With tableUnreadable, Error carries an exception as if the worker threw;
                    // otherwise Result is false, as if monitoring failed.
                    WhileOpen(() => typeof(SettingStep25Form).GetMethod("OnCompletedMonitor", Instance)
                            .Invoke(form, new object[] { form, tableUnreadable
                                ? new RunWorkerCompletedEventArgs(null, new FileNotFoundException(), false)
                                : new RunWorkerCompletedEventArgs(false, null, false) }),
                        () => Answer(DialogResult.OK) != null);
                    Assert.Equal(1, (int)FormDriver.Field(form, "nowTargetUnitAddress"));
                    attribute = (UnitAttribute)FormDriver.Field(form, "nowTargetUnitAttribute");
                }
            }
            finally
            {
                MainProcess.mtNetLibrary = startedLibrary;
                typeof(MainProcess).GetField("functionBehavior", Static).SetValue(null, startedBehavior);
            }
            // The attribute is read inside the using block but checked only after the statics are
            // restored.
            Assert.Equal(1, attribute.Address);
        }

        /// <summary>
        /// GetField returns null for a misspelt name, so the SetValue call would then throw
        /// NullReferenceException.
        /// </summary>
        private static void Set(object owner, string name, object value) => owner.GetType().GetField(name, Instance).SetValue(owner, value);
    }
}
