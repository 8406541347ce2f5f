/*
 * Writes a condition model through one manager and reads it back through a new one, so the values
 * must come from stored settings rather than from the first instance.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Xunit;

namespace MaintenanceTool.Tests.ScreensAL
{
    public class LevDiagCondSettingTests
    {
        [Fact]
        public void SavedConditionReadsBackFromTheR2SectionOnly()
        {
            var saved = new LevDiagnosisConditionModel { LowerLimitTH1 = 42, SamplingCycle1 = 3, SamplingCycle2 = 4, OpenLockCond3_3 = 7 };
            new LevDiagCondSettingManager().SetLevDiagCondSetr2(saved);

            var manager = new LevDiagCondSettingManager();
            var r2 = manager.GetLevDiagCondSetr2();
            Assert.Equal(new[] { 42, 3, 4, 7 }, new[] { r2.LowerLimitTH1, r2.SamplingCycle1, r2.SamplingCycle2, r2.OpenLockCond3_3 });
            // The r1 lower limit still reads 100, which shows the r2 save left r1 unchanged.
            Assert.Equal(100, manager.GetLevDiagCondSetr1().LowerLimitTH1);
        }
    }
}
