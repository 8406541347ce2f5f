using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// データ収集分析支援（サーバーPC）の接続処理クラス。
    /// The device's protocol is not in the tree: the library builds no Mnet driver for a
    /// DataStorageParam, so Initialize ends "not connected" (Error) and the monitor setting handed
    /// over is only held here; nothing sends it to a device.
    /// </summary>
    public class DataStorageManager
    {
        private readonly MainteToolNetLibrary _mtNetLibrary;
        private MonTxFrame[] _txFrames;
        private MonRxFrame[] _rxFrames;
        private int _monitorCycle;
        private int[] _unitAdrs;
        private MonitorDispTbl[][] _displayList;

        /// <summary>
        /// 接続中かどうか（Initializeの結果で呼び出し元が設定する）
        /// </summary>
        public bool IsConnect { get; set; }

        public DataStorageManager(MainteToolNetLibrary mtNetLibrary)
        {
            _mtNetLibrary = mtNetLibrary;
        }

        /// <summary>
        /// データ収集装置との通信を初期化する。The flag's meaning is not known from the only
        /// caller (true); it is not used.
        /// </summary>
        public DataStorageState Initialize(bool isOnline)
        {
            MnetTypeParam param = new DataStorageParam();
            return _mtNetLibrary.CreateMnet(ref param) ? DataStorageState.Ok : DataStorageState.Error;
        }

        /// <summary>
        /// モニターの送受信フレームを設定する
        /// </summary>
        public void SetTxRxFrame(MonTxFrame[] txFrames, MonRxFrame[] rxFrames)
        {
            _txFrames = txFrames;
            _rxFrames = rxFrames;
        }

        /// <summary>
        /// モニター周期・対象ユニット・表示項目を設定する
        /// </summary>
        public void SetMonitorSetting(int monitorCycle, int[] unitAdrs, MonitorDispTbl[][] displayList)
        {
            _monitorCycle = monitorCycle;
            _unitAdrs = unitAdrs;
            _displayList = displayList;
        }
    }
}
