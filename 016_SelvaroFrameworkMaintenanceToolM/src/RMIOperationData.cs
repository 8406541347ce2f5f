using System.Globalization;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// RMI運転データ取得進捗情報のクラス
    /// </summary>
    public class RMIOperationDataDownloadProgressModel
    {
        /// <summary>RMI運転データ取得状態</summary>
        public enum ProgressKind
        {
            /// <summary>
            /// 開始
            /// </summary>
            Starting,

            /// <summary>
            /// システム情報取得応答待
            /// </summary>
            GetSystemDataResWaiting,

            /// <summary>
            /// 日付時間情報取得応答待
            /// </summary>
            GetDateTimeResWaiting,

            /// <summary>
            /// 運転データ取得要求応答待
            /// </summary>
            OrderRMIWriteResWaiting,

            /// <summary>
            /// 運転データ取得中
            /// </summary>
            OrderRMIWriteMonitorResWaiting,

            /// <summary>
            /// 運転データ取得中のタイマー待
            /// </summary>
            OrderRMIWriteMonitorTimerWaiting,

            /// <summary>
            /// ファイルリスト情報待
            /// </summary>
            GetFileListResWaiting,

            /// <summary>
            /// ファイル一覧のうち、ダウンロード中
            /// </summary>
            FileDownloading,

            /// <summary>
            /// ユーザーキャンセルによる中断中
            /// </summary>
            UserCanceling
        }

        /// <summary>
        /// ユーザーに通知する進捗情報の状態
        /// </summary>
        public ProgressKind Status { get; set; }

        /// <summary>
        /// 引数
        /// </summary>
        public object Parameter { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="status">状態</param>
        /// <param name="parameter">補足情報</param>
        public RMIOperationDataDownloadProgressModel(RMIOperationDataDownloadProgressModel.ProgressKind status, object parameter)
        {
            // Status is whichever stage the caller reports. Nothing here enforces the order of the
            // enum values.
            Status = status;
            // Parameter may be any object or null. Its meaning depends on Status, so readers must
            // cast it according to the stage.
            Parameter = parameter;
        }
    }

    /// <summary>
    /// RMI運転データ取得結果情報のクラス
    /// </summary>
    public class RMIOperationDataDownloadResultModel
    {
        /// <summary>RMI運転データ取得の結果要因</summary>
        public enum ResultKind
        {
            /// <summary>保存成功</summary>
            OK,
            /// <summary>機種情報が不正だった</summary>
            InvalidModel,
            /// <summary>システム情報が取得できなかった</summary>
            FailedGetSystemData,
            /// <summary>日付時刻情報が不正だった</summary>
            InvalidDatetime,
            /// <summary>日付時刻情報の取得に失敗した</summary>
            FailedGetDatetime,
            /// <summary>指定したパスにファイル作成ができなかった</summary>
            FailedWrite,
            /// <summary>ファイル取得のリトライ上限を超えていた</summary>
            RetryOver,
            /// <summary>取得不可ファイルのみだった</summary>
            NoDownloadFile,
            /// <summary>キャンセル</summary>
            UserCancel,
            /// <summary>パソコン内に日時フォルダ直下にファイルが無い</summary>
            NoDriveEmpty,
            /// <summary>通信エラー</summary>
            CommError
        }

        /// <summary>
        /// 結果
        /// </summary>
        public RMIOperationDataDownloadResultModel.ResultKind Result { get; set; }

        /// <summary>
        /// キャンセルによる終了
        /// </summary>
        public bool IsCancel { get; set; }
    }

    /// <summary>
    /// FileInformationクラス
    /// </summary>
    public class FileInformation
    {
        /// <summary>
        /// ファイルサイズ取得
        /// </summary>
        public long Size { get; private set; }

        /// <summary>
        /// ファイル名取得
        /// </summary>
        public string Name { get; private set; }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="size">ファイルサイズ</param>
        /// <param name="name">ファイル名</param>
        internal FileInformation(long size, string name)
        {
            // Neither value is checked, so a negative size or a null name is stored as given. Only
            // code in this assembly can create instances, because the constructor is internal.
            Size = size;
            Name = name;
        }
    }
}
