/*
 * A variant of the RMI operation data download that overrides two of its base class's state steps.
 * Starting prepares a one-shot XML timeout timer and requests the file list. Once the RMI file
 * path is set, the download of the first listed file begins.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.Threading;
using System.Timers;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    public class RMIOperationDataDownloadMfCLib 
        : RMIOperationDataDownloadLib
    {
        public RMIOperationDataDownloadMfCLib(MainteToolNetLibrary mtNetPack)
            : base(mtNetPack, false)
        {
        }

        protected override void s01e01_Starting_Start()
        {
            //タイマオブジェクト作成
            XMLCommTimeoutTimer = new System.Timers.Timer();
            // Created disabled and one-shot with a 60 s interval (60 * 1000 ms); it is not started
            // in this method.
            XMLCommTimeoutTimer.Enabled = false;
            //タイマにインターバル値を設定する
            XMLCommTimeoutTimer.Interval = 60 * 1000;
            //タイマは1回のみで再度呼び出す必要がない。
            XMLCommTimeoutTimer.AutoReset = false;
            //最初にタイマから呼び出される関数を指定する
            XMLCommTimeoutTimer.Elapsed += new ElapsedEventHandler(XMLCommTimeoutTimer_Elapsed);

            SendFileListReq();
        }

        protected override void s09e70_SetRMIFilePathWaiting_NotifyRMIFilePathSet()
        {
            // Always starts at index 0, so FileInfoList must have at least one entry. The progress
            // value counts the file being started; for example, the first of four files reports
            // 25.
            DownloadFileIndex = 0;
            Thread.Sleep(100);
            _httpClient.GetFile(_httpFileDirectory, FileInfoList[DownloadFileIndex].Name);
            FileCommTimeoutTimer.Start();
            reportProgress((int)(((DownloadFileIndex + 1) / (double)FileInfoList.Count) * 100)
                , new RMIOperationDataDownloadProgressModel() { Status = RMIOperationDataDownloadProgressModel.ProgressKind.FileDownloading, Parameter = FileInfoList[DownloadFileIndex].Name });
            State = RMIOperationDataDownloadState.s08_FileDownloading;
        }
    }
}
