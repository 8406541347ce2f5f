/*
 * Top-level container for one diagnostic session, holding every outdoor unit's info and the group
 * list. DiagTargetOcInfos filters OcInfos lazily, so OcInfos must be set before it is read.
 */
using System.Collections.Generic;
using System.Linq;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics
{
    /// <summary>
    /// 試運転診断一式のデータのインスタンスです。
    /// </summary>
    public class diagnosticsData
    {
        /// <summary>
        /// 試運転診断対象、対象外を含む想定される全OC情報です。
        /// </summary>
        public IEnumerable<diagOcInfo> OcInfos { get; set; }
        /// <summary>
        /// 同室化情報のリストです。
        /// </summary>
        public IEnumerable<indoorGroupInfo> GroupInfos { get; set; }
        /// <summary>
        /// 診断処理が完了した目印です。
        /// </summary>
        public bool CompleteFlg;
        /// <summary>
        /// 試運転対象外を除く、試運転診断中のOC情報です。
        /// </summary>
        public IEnumerable<diagOcInfo> DiagTargetOcInfos
        {
            // Where is re-run on each enumeration, so a unit whose Status becomes stopped drops
            // out at the next read.
            get { return OcInfos.Where( a => a.IsDiagTarget ); }
        }

        /// <summary>
        /// A new session always starts marked as not complete.
        /// </summary>
        public diagnosticsData() { CompleteFlg = false; }
    }
}
