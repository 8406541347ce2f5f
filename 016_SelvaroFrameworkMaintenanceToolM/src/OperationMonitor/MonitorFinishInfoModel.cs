namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor
{
    /// <summary>
    /// モニタリング終了ダイアログで保持する情報のモデル格納クラス
    /// </summary>
    public class MonitorFinishInfoModel
    {
        /// <summary>直前エラー情報の取得チェックボックスの値</summary>
        public bool GetPreErrorData = false;

        /// <summary>エラー履歴情報の取得チェックボックスの値</summary>
        public bool GetErrorHistory = false;

        /// <summary>モニタリング結果の保存チェックボックスの値</summary>
        public bool SaveMonitor = false;

        /// <summary>モニタ名文字列</summary>
        public string MonitorName = "";

        /// <summary>コメント文字列</summary>
        public string Comment = "";

        /// <summary>計測地名文字列</summary>
        public string AreaName = "";

        /// <summary>お客様名文字列</summary>
        public string CustomerName = "";

        /// <summary>システム名文字列</summary>
        public string SystemName = "";
    }
}
