/*
 * Groups the indoor units that share one power system number and derives figures from them. The
 * number and the unit list are fixed at construction, while DiagGroup starts as Unexecuted and can
 * be changed later. The filtered list and the capacity total are recomputed on every read from
 * each unit's current ErrorStatus, so setting a unit's ErrorStatus elsewhere changes both without
 * any call here.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IC_LEVFaultDiagnostics;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics
{
    public class indoorGroupInfo
    {
        private int __groupNo;
        /// <summary>
        /// 同一電源系統番号
        /// </summary>
        public int GroupNo
        {
            get { return __groupNo; }

            private set { __groupNo = value; }
        }

        private IEnumerable<indoorInfo> __targetIndoors;
        /// <summary>
        /// 同一電源系統に接続されている室内機
        /// </summary>
        public IEnumerable<indoorInfo> TargetIndoors
        {
            get
            {
                return __targetIndoors;
            }
            private set
            {
                __targetIndoors = value;
            }
        }

        public IEnumerable<indoorInfo> TargetIndoorsErrorStatusNone
        {
            get
            {
                return TargetIndoors.Where(_ => _.ErrorStatus == eDiagErrorStatusIndoor.None);
            }
        }


        private eDiagGroup __diagGroup;
        /// <summary>
        /// 10:1:1広域診断メンテナンス共通グループ
        /// </summary>
        public eDiagGroup DiagGroup
        {
            get
            {
                return __diagGroup;
            }
            set
            {
                __diagGroup = value;
            }
        }

        public int GroupTotalQj
        {
            get
            {
                // Sums Capacity over the units whose ErrorStatus is None, skipping any that report
                // 999. For capacities 28, 999 and 56 the result is 84, and an empty group gives 0.
                return TargetIndoorsErrorStatusNone.Select(_ => (_.Me as Selvaro.Framework.MaintenanceTool.MtNetLibrary.IOperationStatus).Capacity).Where(_ => _ != 999).Sum();
            }
        }


        public indoorGroupInfo(int gNo, IEnumerable<indoorInfo> targetIcs)
        {
            this.GroupNo = gNo;
            this.TargetIndoors = targetIcs;
            this.DiagGroup = eDiagGroup.Unexecuted;
        }

    }
}
