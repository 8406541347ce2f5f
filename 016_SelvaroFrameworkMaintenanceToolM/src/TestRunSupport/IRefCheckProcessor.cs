/*
 * Declares two contracts for refrigerant amount judgement. IRefCheckProcessor raises an event when
 * an individual monitor completes, exposes target address and attribute lists, takes per-cycle
 * monitor tables and offers StopIC. IRefCheckExLib reports graph and ordering capabilities, checks
 * whether a unit is a target OC, is initialised with unit parameters, and builds graph data and
 * per-cycle OC data.
 */
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport
{
    /// <summary>
    /// 冷媒量判定の処理（代表室外機ごとに1つ）
    /// </summary>
    public interface IRefCheckProcessor
    {
        event EventHandler<IndividualMonitorCompletedEventArgs> OnIndividualMonitorCompleted;
        List<int> TargetAddressList { get; }
        List<UnitAttribute> TargetAttributeList { get; }
        IEnumerable<UnitAttribute> TextConvertAttributeList { get; }
        void CycleUpdate(int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl);
        void StopIC();
    }

    /// <summary>
    /// 冷媒量判定の拡張ライブラリ（判定方式ごとの対象判定・グラフ・OCデータ）
    /// </summary>
    public interface IRefCheckExLib
    {
        bool NeedsIndividualMonitorFirst { get; }
        bool CanDispGraph { get; }
        /// <summary>
        /// Callers that omit isNoModelJudge through this interface get false, because C# takes an
        /// optional parameter's default from the declared type at the call site, not from the
        /// implementation.
        /// </summary>
        bool IsTargetOC(UnitAttribute unitAtr, bool isNoModelJudge = false);
        void Init(Dictionary<int, TestRunSupportLib.UnitParam> unitParams);
        Dictionary<int, TestRunGraphData.ocSystemGraphData> CreateGraphData(MainteToolNetLibrary lib, IEnumerable<UnitAttribute> targetUnitAtr);
        OpeData.OC CreateOcData(UnitAttribute unit, int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl);
    }
}
