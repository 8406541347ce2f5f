using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 指定機器個別DIPスイッチ・モニタリング結果クラス。
    /// </summary>
    public class DipSWMonWorkerResult
    {
        /// <summary>
        /// モニタリング結果
        /// </summary>
        public bool MonitorResult { get; set; } = false;


        /// <summary>
        /// 監視したDIPスイッチ情報
        /// </summary>
        public MonitorDipSwitchModel MonitoredDipSwitch { get; set; } = null;

        /// <summary>
        /// 対象情報
        /// </summary>
        public UnitAttribute TargetUnit { get; set; } = null;

        /// <summary>
        /// 基板種類
        /// </summary>
        public BoardKind BoardKind { get; set; }

        /// <summary>
        /// 号機アドレス
        /// </summary>
        public int UnitAddress { get; set; } = 0;

        /// <summary>
        /// 最終接続機器情報チェックの一つ前の情報
        /// </summary>
        public BoardKind LastBoardKind { get; set; }

        /// <summary>
        /// 最終接続機器情報チェックの一つ前の機器の号機アドレス
        /// </summary>
        public int LastUnitAddress { get; set; } = 0;
    }
}
