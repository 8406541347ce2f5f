namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    // Individual monitors of the OS, HB, HU, CC, RC and SC units. No unit-specific monitoring is
    // given in the tree for them, so each polls what IndividualMonitorUNKNOWN polls: connection
    // information and power status.

    /// <summary>
    /// 個別監視クラス （機種大分類：OS）
    /// </summary>
    internal class IndividualMonitorOS : IndividualMonitorUNKNOWN
    {
        internal IndividualMonitorOS(UnitAttribute a) : base(a) { }
    }

    /// <summary>
    /// 個別監視クラス （機種大分類：HB）
    /// </summary>
    internal class IndividualMonitorHB : IndividualMonitorUNKNOWN
    {
        internal IndividualMonitorHB(UnitAttribute a) : base(a) { }
    }

    /// <summary>
    /// 個別監視クラス （機種大分類：HU）
    /// </summary>
    internal class IndividualMonitorHU : IndividualMonitorUNKNOWN
    {
        internal IndividualMonitorHU(UnitAttribute a) : base(a) { }
    }

    /// <summary>
    /// 個別監視クラス （機種大分類：CC）
    /// </summary>
    internal class IndividualMonitorCC : IndividualMonitorUNKNOWN
    {
        internal IndividualMonitorCC(UnitAttribute a) : base(a) { }
    }

    /// <summary>
    /// 個別監視クラス （機種大分類：RC）
    /// </summary>
    internal class IndividualMonitorRC : IndividualMonitorUNKNOWN
    {
        internal IndividualMonitorRC(UnitAttribute a) : base(a) { }
    }

    /// <summary>
    /// 個別監視クラス （機種大分類：SC）
    /// </summary>
    internal class IndividualMonitorSC : IndividualMonitorUNKNOWN
    {
        internal IndividualMonitorSC(UnitAttribute a) : base(a) { }
    }
}
