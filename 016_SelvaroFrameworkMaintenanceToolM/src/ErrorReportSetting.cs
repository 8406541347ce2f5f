/*
 * Reads and writes the MN converter's error-report settings, test reports, report log and modem
 * options. It works through the IErrorReport held by the shared library. Calls are chained with
 * &&, so the first failing call skips the rest and the method returns false. Out parameters get
 * empty defaults before any call is made. Steps for the telephone number run only when
 * OpeMode.MnConverterInfo.ConnectType is modem.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// エラー情報報告（MNC）の設定・試験通報・通報履歴。MNコンバータのエラー報告機能（IErrorReport）へ要求する。
    /// MNC接続でなければ（ErrorReportIF が無ければ）どの要求も失敗
    /// </summary>
    public class ErrorReportSetting
    {
        /// <summary>
        /// Shared library object; the Converter property reads its ErrorReportIF.
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        public ErrorReportSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// The property is read on every access, so a change to ErrorReportIF on the shared object
        /// is seen by the next request.
        /// </summary>
        private IErrorReport Converter
        {
            get { return _mtNetPack.ErrorReportIF; }
        }

        /// <summary>MNCのソフトウェア識別情報とモードを読む</summary>
        public bool MonMode(out string version, out MNModeType mode)
        {
            // The model returned by MonMode is discarded.
            MNModel model;
            version = string.Empty;
            mode = MNModeType.None;
            // The version is read first; if that read fails, the mode is not requested.
            return Converter != null && Converter.MonVersion(out version) && Converter.MonMode(out mode, out model);
        }

        /// <summary>通報設定（対象コード・表示テキスト・電話番号）を読む</summary>
        public bool MonSetting(out ErrorReportTarget target, out string[] errorCodeList, out string text, out string phoneNo)
        {
            // These locals exist only to receive MonTelNo's other outputs, and their values are
            // discarded.
            MNConverterModemTone tone;
            bool inactivity;
            int register, timeout;
            target = ErrorReportTarget.None;
            errorCodeList = new string[0];
            text = string.Empty;
            phoneNo = string.Empty;
            // Reads go in this order: codes, text, then phone number. For a connection other than
            // modem, the phone number is not read and stays empty.
            return Converter != null
                && Converter.MonErrorCode(out target, out errorCodeList)
                && Converter.MonText(out text)
                && (_mtNetPack.OpeMode.MnConverterInfo.ConnectType != MNConverterConnect.modem
                    || Converter.MonTelNo(out tone, out inactivity, out register, out timeout, out phoneNo));
        }

        /// <summary>エラー報告モードにして通報設定を送る。モデム接続では電話番号も（トーンと無通信処理は読んだまま）</summary>
        public bool SendSetting(ErrorReportTarget target, string[] errorCodeList, string text, string phoneNo)
        {
            // If the codes or the text are rejected, the method returns before any phone or mode
            // command is sent.
            if (Converter == null
                || !Converter.SetErrorCode(target, errorCodeList)
                || !Converter.SetText(text))
            {
                return false;
            }
            // For a modem connection, the current telephone settings are read first. Tone,
            // inactivity, register and timeout are then sent back unchanged with the new number,
            // and the old number is dropped.
            if (_mtNetPack.OpeMode.MnConverterInfo.ConnectType == MNConverterConnect.modem)
            {
                MNConverterModemTone tone;
                bool inactivity;
                int register, timeout;
                string current;
                if (!Converter.MonTelNo(out tone, out inactivity, out register, out timeout, out current)
                    || !Converter.SetTelNo(tone, inactivity, register, timeout, phoneNo))
                {
                    return false;
                }
            }
            // The switch to error-report mode is sent only after every earlier setting has been
            // accepted.
            return Converter.SetMode(MNModeType.ErrorReport);
        }

        /// <summary>自動通報を止め、接続ユニットをクリアしてメンテナンスモードに戻す</summary>
        public bool CancelAll()
        {
            // Reporting is disabled, units are cleared, and then maintenance mode is set; a
            // failure skips the later steps.
            return Converter != null
                && Converter.DisableErrorReport()
                && Converter.ClearUnit()
                && Converter.SetMode(MNModeType.Maintenance);
        }

        /// <summary>試験通報を要求して結果を読む</summary>
        /// <param name="timeout">結果の応答要求間隔</param>
        public bool SendTest(int timeout, out ErrorReportResult result)
        {
            // Result stays None if the converter is missing or the report request fails.
            result = ErrorReportResult.None;
            // The test report must be accepted before its result is requested with the given
            // interval.
            return Converter != null
                && Converter.ReqErrorReport()
                && Converter.MonErrorReport(out result, timeout);
        }

        /// <summary>過去の通報（10件）を読む</summary>
        public bool MonHistory(out ErrorReportHistoryRecord[] history)
        {
            // The array is empty when no converter is present; otherwise the result and history
            // come from MonErrorLog.
            history = new ErrorReportHistoryRecord[0];
            return Converter != null && Converter.MonErrorLog(out history);
        }

        /// <summary>過去の通報をクリアする</summary>
        public bool ClearHistory()
        {
            return Converter != null && Converter.ClearErrorLog();
        }

        /// <summary>モデム通報のオプション（再通報・応答監視・再送・最短発信間隔）を読む</summary>
        public bool MonOption(ErrorReportOptionModel option)
        {
            // serverOrTool is read but not copied into option.
            int callingTime, redialInterval, redialCount, responseTimeout, resendCount, reportTime;
            bool enableRetry;
            ServerOrTool serverOrTool;
            // Both reads must succeed before any field is written, so on false the option object
            // is left as it was.
            if (Converter == null
                || !Converter.MonModem(out callingTime, out redialInterval, out enableRetry, out redialCount, out responseTimeout, out serverOrTool, out resendCount)
                || !Converter.MonReportTime(out reportTime))
            {
                return false;
            }
            // The names differ between call and model: responseTimeout maps to
            // ResponseTimeoutTime, resendCount to DataResendCount, and reportTime to
            // MinimumReportTime.
            option.CallingTime = callingTime;
            option.RedialInterval = redialInterval;
            option.EnableRetry = enableRetry;
            option.RedialCount = redialCount;
            option.ResponseTimeoutTime = responseTimeout;
            option.DataResendCount = resendCount;
            option.MinimumReportTime = reportTime;
            return true;
        }

        /// <summary>モデム通報のオプションを送る</summary>
        public bool SendOption(ErrorReportOptionModel option)
        {
            // SetModem takes no server or tool value. The report time is sent only if SetModem
            // succeeds.
            return Converter != null
                && Converter.SetModem(option.CallingTime, option.RedialInterval, option.EnableRetry, option.RedialCount, option.ResponseTimeoutTime, option.DataResendCount)
                && Converter.SetReportTime(option.MinimumReportTime);
        }
    }

    /// <summary>
    /// エラー情報報告（MNC）のオプション設定
    /// </summary>
    public class ErrorReportOptionModel
    {
        /// <summary>自動アラーム通報までの時間</summary>
        public int CallingTime { get; set; }
        /// <summary>再通報までの時間(5から99)</summary>
        public int RedialInterval { get; set; }
        /// <summary>再通報が有効</summary>
        public bool EnableRetry { get; set; }
        /// <summary>再通報回数</summary>
        public int RedialCount { get; set; }
        /// <summary>応答時間監視時間</summary>
        public int ResponseTimeoutTime { get; set; }
        /// <summary>データの再送回数</summary>
        public int DataResendCount { get; set; }
        /// <summary>最短アラーム発信間隔(分)</summary>
        public int MinimumReportTime { get; set; }
    }
}
