/*
 * Coordinates a one-shot download between the caller and a worker:
 * EcoCuteOperationDataDownloadMain blocks on a manual-reset event until Start, Cancel or
 * SetLicense signals it. If Cancel has set its flag, the result is marked cancelled. Otherwise one
 * indeterminate progress event carrying the target address is raised, and the result is
 * ErrorInvalidDownload.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    /// <summary>
    /// エコキュート運転データのダウンロード
    /// </summary>
    /// <remarks>
    /// The unit's operation-data request, its reply layout and its licence setting are not in the
    /// tree: after the start the download ends as an invalid download, and no licence is asked for.
    /// </remarks>
    public class EcoCuteOperationDataDownloadLib
    {
        /// <summary>ライセンス設定要求のイベントハンドラ</summary>
        public delegate void SetLicenseRequestEventHandler(object sender, EventArgs e);

        /// <summary>進捗(負の値：進捗不明)</summary>
        public event ProgressChangedEventHandler OnProgressChanged;

        /// <summary>ユニットにライセンスの設定が要るとき(ユーザーの確認後 SetLicense か Cancel)</summary>
        public event SetLicenseRequestEventHandler OnSetLicenseRequested;

        /// <summary>
        /// Manual-reset and never reset, so once it is signalled every later WaitOne returns at
        /// once, and a second Main call does not wait.
        /// </summary>
        private readonly ManualResetEvent started = new ManualResetEvent(false);
        private int targetUnitAddress;
        private bool isCancel;

        public EcoCuteOperationDataDownloadLib(MainteToolNetLibrary mtNetPack, OperationMonitorLibrary.Edition edition, CultureInfo culture, string version)
        {
        }

        /// <summary>ダウンロードを始める(主処理はこれを待つ)</summary>
        public void Start(int targetUnitAddress)
        {
            // The address is stored before signalling, so Main reads the address given here.
            this.targetUnitAddress = targetUnitAddress;
            this.started.Set();
        }

        /// <summary>中断する</summary>
        public void Cancel()
        {
            // The flag is set before the event so the waiting Main sees the cancel when it wakes;
            // a Cancel after Main has passed its check does not change that run.
            this.isCancel = true;
            this.started.Set();
        }

        /// <summary>ライセンスを設定して続ける</summary>
        public void SetLicense()
        {
            this.started.Set();
        }

        /// <summary>主処理</summary>
        public EcoCuteOperationDataDownloadResultModel EcoCuteOperationDataDownloadMain()
        {
            this.started.WaitOne();
            EcoCuteOperationDataDownloadResultModel result = new EcoCuteOperationDataDownloadResultModel();
            if (this.isCancel)
            {
                result.IsCancel = true;
                return result;
            }
            // The target address travels as UserState, and the event is raised on the thread
            // running Main.
            this.OnProgressChanged?.Invoke(this, new ProgressChangedEventArgs(-1, this.targetUnitAddress));
            result.Result = EcoCuteOperationDataDownloadResultModel.ResultKind.ErrorInvalidDownload;
            return result;
        }
    }

    /// <summary>エコキュート運転データのダウンロード結果</summary>
    public class EcoCuteOperationDataDownloadResultModel
    {
        /// <summary>結果</summary>
        public enum ResultKind
        {
            Success,
            ErrorInvalidInput,
            ErrorInvalidDownload,
            ErrorExport,
            ErrorInvalidLicense,
            ErrorInternal,
        }

        /// <summary>中断されたか</summary>
        public bool IsCancel { get; set; }
        /// <summary>結果</summary>
        public ResultKind Result { get; set; }
        /// <summary>出力ファイル</summary>
        public string OutputFilePath { get; set; }
    }
}
