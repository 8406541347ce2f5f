using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// モニタ終了ダイアログのライブラリ（登録済みモニタ情報の取得）
    /// </summary>
    public partial class MonitorFinishDialog
    {
        /// <summary>
        /// モニタ種別
        /// </summary>
        public enum MonitorTypeEnum
        {
            /// <summary>運転モニタ</summary>
            Monitor,
            /// <summary>運転モニタ（旧画面）</summary>
            FormMonitor,
            /// <summary>モニタ中</summary>
            MONITORING,
            /// <summary>その他（システム情報の保存）</summary>
            Other,
        }

        private readonly MainteToolNetLibrary _mtNetPack;

        public MonitorFinishDialog(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// 同じ種別で登録済みのモニタ情報（地区・顧客・系統名）を取得する
        /// </summary>
        public MonitorFinishDialogModel[] GetMonInfo(MonitorTypeEnum monitorType)
        {
            // Other is saved by SystemInfo with MoniType "9"; the monitors are saved by
            // OperationMonitorLibrary with the monitor-candidate type.
            string moniType = monitorType == MonitorTypeEnum.Other ? NumberString.Nine : CommunicationEngine.Mnet.yu.fvg();
            return _mtNetPack.DBManager.MonitorInfo.GetAll(moniType)
                .Select(model => new MonitorFinishDialogModel { Areaname = model.AreaName, CustomerName = model.CustomerName, SystemName = model.AcSystemName })
                .ToArray();
        }
    }
}
