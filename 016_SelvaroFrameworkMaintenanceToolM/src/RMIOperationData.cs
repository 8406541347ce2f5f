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

    /// <summary>
    /// IC機能設定項目の監視と設定を行います。
    /// </summary>
    public class ICFunctionItemSetting
    {
        /// <summary>IC機能設定項目_値の値無し</summary>
        public const int FUNCTION_NOT_VALUE = -1;
        /// <summary>IC機能設定項目_IC機能番号を範囲_下限</summary>
        public const int MIN_FUNCTION_NO = 1;
        /// <summary>IC機能設定項目_IC機能番号を範囲_上限</summary>
        public const int MAX_FUNCTION_NO = 255;
        /// <summary>IC機能設定項目_値の下限</summary>
        public const int MIN_FUNCTION_VALUE = 1;
        /// <summary>IC機能設定項目_値の上限</summary>
        public const int MAX_FUNCTION_VALUE = 15;
        /// <summary>IC機能設定項目_チェック用機能番号</summary>
        public const int CHECK_FUNCTION_NO = 32;

        /// <summary>操作クラスのインスタンス</summary>
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// ICFunctionItemSettingクラスのコンストラクタ
        /// </summary>
        /// <param name="mtNetPack">操作クラスのインスタンス</param>
        public ICFunctionItemSetting(MainteToolNetLibrary mtNetPack)
        {
            // Every monitor and setting call goes through MonManager on this instance. It must be
            // non-null before the first call.
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// IC機能設定項目モニタリング
        /// </summary>
        /// <param name="address">IC実アドレス</param>
        /// <param name="functionNo">機能番号</param>
        /// <param name="value">値</param>
        /// <returns>処理結果(成功時 true 、失敗時 false)</returns>
        public bool ICFunctionItemMonitor(int address, int functionNo, out int value)
        {
            bool ret;
            // The function number is sent as plain decimal text with no padding, for example 32
            // becomes "32". The setting request sends hex instead, so the two formats must not be
            // swapped.
            string functionNoString = string.Format(CultureInfo.InvariantCulture, "{0}", functionNo);

            string reqMsg = MnetCommandsGenerator.SetICFunctionItemMonitorReq(address, functionNoString).RequestCommand;
            // Polling is addressed to the same unit named in the request. A reply from another
            // address would not match this exchange.
            string resMsg = _mtNetPack.MonManager.Polling(reqMsg, address);
            // value is whatever the analyzer writes. When the result is false, treat value as
            // undefined; FUNCTION_NOT_VALUE is the value reserved for "no value".
            ret = MnetCommandsAnalyzer.SetICFunctionItemMonitorRes(resMsg, out value);

            return ret;
        }

        /// <summary>
        /// 室内ユニット機能設定
        /// </summary>
        /// <param name="address">室内実アドレス</param>
        /// <param name="functionNo">機能No</param>
        /// <param name="value">機能値</param>
        /// <returns>処理結果(成功時 true 、失敗時 false)</returns>
        public bool ICFunctionItemSettingMonitor(int address, int functionNo, int value)
        {
            bool ret;
            // Each field is packed as two uppercase hex digits. For example, address 5, function
            // 32 and value 2 give "052002".
            string data = string.Format(CultureInfo.InvariantCulture, "{0:X2}{1:X2}{2:X2}", address, functionNo, value);

            string reqMsg = MnetCommandsGenerator.SetICFunctionItemSettingReq(address, data).RequestCommand;
            // This is a write followed by a poll for its acknowledgement. Success depends only on
            // the analyzer accepting the reply.
            string resMsg = _mtNetPack.MonManager.Polling(reqMsg, address);
            // A false result means the unit's setting is unknown. It does not mean the setting was
            // left unchanged.
            ret = MnetCommandsAnalyzer.SetICFunctionItemSettingRes(resMsg);

            return ret;
        }
    }
}
