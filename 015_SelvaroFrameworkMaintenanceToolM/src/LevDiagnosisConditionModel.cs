namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Judgement conditions of the LEV diagnosis, as kept in the settings file by <see cref="LevDiagCondSettingManager"/>.
    /// </summary>
    public class LevDiagnosisConditionModel
    {
        public int LowerLimitTH1 { get; set; }

        public int SamplingCycle1 { get; set; }

        public int SamplingCycle2 { get; set; }

        public int CloseLockCond1 { get; set; }

        public int CloseLockCond2_1 { get; set; }

        public int CloseLockCond2_2 { get; set; }

        public int CloseLockCond3 { get; set; }

        public int OpenLockCond1 { get; set; }

        public int OpenLockCond2 { get; set; }

        public int OpenLockCond3_1 { get; set; }

        public int OpenLockCond3_2 { get; set; }

        public int OpenLockCond3_3 { get; set; }
    }
}
