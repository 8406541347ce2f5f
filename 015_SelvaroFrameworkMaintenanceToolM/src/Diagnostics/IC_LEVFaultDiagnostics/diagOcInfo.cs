/*
 * Holds the diagnostic state of one outdoor unit (the 室外機 of the class summary). It keeps the
 * unit, builds one indoorInfo per indoor unit it is given, and works out subsets of them on
 * demand. TargetIndoors, UngroupedIndoors and IsDiagTarget are recomputed on every read, so
 * changes to indoor error status, group lists or Status show up without any refresh step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IC_LEVFaultDiagnostics;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics
{
    /// <summary>
    /// 1室外機分の単体機診断情報です。制御状態のステータス、同室化情報なども保持。
    /// </summary>
    public class diagOcInfo
    {
        private UnitAttributeOC oc;
        private IEnumerable<indoorInfo> indoors;
        private eDiagMode diagMode;
        private diagStatus status;
        /// <summary>
        /// UngroupedIndoors enumerates this list on every read, so it must hold a list, not null;
        /// the constructor starts it empty.
        /// </summary>
        private List<indoorGroupInfo> indoorGroupInfos_internal;
        /// <summary>
        /// Starts as the unit's own address and is replaced when the unit is assigned to a group.
        /// </summary>
        private int masterUnitAddr;


        /// <summary>
        /// 室外機の情報です。
        /// </summary>
        public UnitAttributeOC Me
        {
            get { return oc; }
            private set { oc = value; }
        }
        /// <summary>
        /// 試運転診断対象となる室内機をすべて含んだ情報です。
        /// 対象外のものも含まれています。
        /// </summary>
        public IEnumerable<indoorInfo> AllIndoors
        {
            get { return indoors; }
            private set { indoors = value; }
        }
        /// <summary>
        /// 試運転診断対象となる室内機のみの情報を一覧で含んでいます。
        /// </summary>
        public IEnumerable<indoorInfo> TargetIndoors { get { return AllIndoors.Where( i => ( i.ErrorStatus == eDiagErrorStatusIndoor.None ) ); } }
        /// <summary>
        /// 同室化されていない室内機の一覧です。
        /// </summary>
        public IEnumerable<indoorInfo> UngroupedIndoors { get { return AllIndoors.Where( i => !indoorGroupInfos.Any( g => g.TargetIndoors.Contains( i ) ) ); } }
        /// <summary>
        /// このOCに対して試運転診断を実施する場合の試運転診断動作モードです。
        /// </summary>
        public eDiagMode DiagnosticsMode
        {
            get { return diagMode; }
            set { diagMode = value; }
        }
        /// <summary>
        /// 試運転診断動作状態のステータスです。ハードウェア通信結果などとは別のものです。
        /// </summary>
        public diagStatus Status
        {
            get { return status; }
            private set { status = value; }
        }
        /// <summary>
        /// 自身が同室情報に含まれているものの一覧を取得または設定します。
        /// </summary>
        public List<indoorGroupInfo> indoorGroupInfos
        {
            get { return indoorGroupInfos_internal; }
            set { indoorGroupInfos_internal = value; }
        }
        /// <summary>
        /// 同室化されている場合に、その同室化の割り当てられているユニットアドレスです。
        /// </summary>
        public int MasterUnitAddr
        {
            get { return masterUnitAddr; }
            set { masterUnitAddr = value; }
        }
        /// <summary>
        /// 試運転診断の対象となっているか取得します。
        /// </summary>
        public bool IsDiagTarget { get { return !Status.IsStopped; } }


        public diagOcInfo(UnitAttributeOC oc, IEnumerable<UnitAttribute> allIcs)
        {
            // Me must be set before AllIndoors, because the Select lambda reads Me when ToList
            // runs.
            Me = oc;
            // ToList builds the indoorInfo objects once, so every enumeration of AllIndoors and
            // its filters sees the same instances instead of creating new ones each time.
            AllIndoors = allIcs.Select(a => new indoorInfo(Me, a)).ToList();
            // A fresh diagStatus starts in eState.None, so IsDiagTarget depends only on whether
            // that state carries the stop bit.
            Status = new diagStatus();
            indoorGroupInfos = new List<indoorGroupInfo>();
            // With no grouping yet, the unit is its own master, so MasterUnitAddr equals
            // Me.Address.
            MasterUnitAddr = oc.Address;
        }
    }
}
