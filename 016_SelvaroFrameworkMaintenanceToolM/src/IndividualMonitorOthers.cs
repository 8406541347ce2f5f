using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommandsGenerator;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    // Individual monitors of the OS, HB, HU, CC, RC and SC units. No unit-specific monitoring is
    // given in the tree for them, so each polls what IndividualMonitorUNKNOWN polls: connection
    // information and power status.

    /// <summary>
    /// 個別監視クラス （機種大分類：OS）
    /// </summary>
    internal class IndividualMonitorOS : IndividualMonitorBase, IIndividualMonitor
    {
        internal IndividualMonitorOS(UnitAttribute a) : base(a) { }

        public void IndividualMonitorSimple()
        {
            IndividualMonitor(IndividualMonitorMode.Simple);
        }

        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            this.UpdateUnitPowerStatus(RcvMax._18);
            this.UnitAtr.SetIndividualComplete(monitorMode);
        }
    }

    /// <summary>
    /// 個別監視クラス （機種大分類：HB）
    /// </summary>
    internal class IndividualMonitorHB : IndividualMonitorBase, IIndividualMonitor
    {
        internal IndividualMonitorHB(UnitAttribute a) : base(a) { }

        public void IndividualMonitorSimple()
        {
            IndividualMonitor(IndividualMonitorMode.Simple);
        }

        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            this.UpdateUnitPowerStatus(RcvMax._18);
            this.UnitAtr.SetIndividualComplete(monitorMode);
        }
    }

    /// <summary>
    /// 個別監視クラス （機種大分類：HU）
    /// </summary>
    internal class IndividualMonitorHU : IndividualMonitorBase, IIndividualMonitor
    {
        internal IndividualMonitorHU(UnitAttribute a) : base(a) { }

        public void IndividualMonitorSimple()
        {
            IndividualMonitor(IndividualMonitorMode.Simple);
        }

        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            this.UpdateUnitPowerStatus(RcvMax._18);
            this.UnitAtr.SetIndividualComplete(monitorMode);
        }
    }

    /// <summary>
    /// 個別監視クラス （機種大分類：CC）
    /// </summary>
    internal class IndividualMonitorCC : IndividualMonitorBase, IIndividualMonitor
    {
        internal IndividualMonitorCC(UnitAttribute a) : base(a) { }

        public void IndividualMonitorSimple()
        {
            IndividualMonitor(IndividualMonitorMode.Simple);
        }

        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            this.UpdateUnitPowerStatus(RcvMax._18);
            this.UnitAtr.SetIndividualComplete(monitorMode);
        }
    }

    /// <summary>
    /// 個別監視クラス （機種大分類：RC）
    /// </summary>
    internal class IndividualMonitorRC : IndividualMonitorBase, IIndividualMonitor
    {
        internal IndividualMonitorRC(UnitAttribute a) : base(a) { }

        public void IndividualMonitorSimple()
        {
            IndividualMonitor(IndividualMonitorMode.Simple);
        }

        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            this.UpdateUnitPowerStatus(RcvMax._18);
            this.UnitAtr.SetIndividualComplete(monitorMode);
        }
    }

    /// <summary>
    /// 個別監視クラス （機種大分類：SC）
    /// </summary>
    internal class IndividualMonitorSC : IndividualMonitorBase, IIndividualMonitor
    {
        internal IndividualMonitorSC(UnitAttribute a) : base(a) { }

        public void IndividualMonitorSimple()
        {
            IndividualMonitor(IndividualMonitorMode.Simple);
        }

        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            this.UpdateUnitPowerStatus(RcvMax._18);
            this.UnitAtr.SetIndividualComplete(monitorMode);
        }
    }
}
