/*
 * Services a monitor-mode form calls back into: building display models for a DispMode, switching
 * forms, moving through offline cycles, starting drive and diagnostic operations, reading item
 * data, and exiting. The Can* flags report which forms and operations are available, so a form can
 * check them before offering a command. Cycle numbers run from CycleNumberMin to CycleNumberMax,
 * and GetCycleNoFromTime maps a time into that range.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    // 監視モードのフォームから呼ばれるMonitorMainのインターフェース
    interface IMonitorMain
    {
        MonitorDispModel[] GetDispModel(MonitorMain.DispMode dspMode, bool online);
        SlimDispModel[] GetSlimDispModel(bool online);
        GraphAndSpreadSheetItemModel[][] GetGraphAndSpreadItemModel();
        void MonitorResultDisplayed();
        void SwitchMonitorForm(MonitorMain.DispMode dspMode);
        bool SetOfflineData( int cycleNumber );
        /// <summary>
        /// 指定したDateTime以下で最大のサイクル番号を得る
        /// </summary>
        /// <param name="key">判定基準時刻</param>
        /// <returns>サイクル番号。見つからない場合はサイクル番号の最小値</returns>
        int GetCycleNoFromTime(DateTime key);
        /// <summary>
        /// 運転操作を行います。
        /// </summary>
        void DriveOperation();
        void DriveOperationAuBu();
        void DriveOperationBc();
        void DriveOperationBs();
        void DriveOperationOcLev();
        void DriveOperationHVRF();
        void ShowLEVDiagSetting();
        void ShowLEVDiag();
        void SendManualCommand();
        bool CanDispTrendForm { get; }
        bool CanDispClassicForm { get; }
        bool CanUseOcLevOperation { get; }
        bool CanUseIcOperation { get; }
        bool CanUseAuBuOperation { get; }
        bool CanUseBcOperation { get; }
        bool CanUseBsOperation { get; }
        bool CanUseHvrfOperation { get; }
        bool CanUseSlimFunction { get; }
        int[] GetSlimUnitAdrs { get; }
        /// <summary>
        /// Returns one value and its time for a single address and item position through out
        /// parameters.
        /// </summary>
        void GetItemsRecentData(int adr, int itemPos, out DateTime txTime, out double values);
        /// <summary>
        /// Multi-address variant: results come back as a time array and a jagged value array, and
        /// progress is reported through the int callback.
        /// </summary>
        void GetItemsOfflineData(int[] adrs, int[] itemPos, out DateTime[] txTime, out double[][] values, Action<int> progress);
        /// <summary>
        /// 現在監視中の時刻
        /// </summary>
        /// <param name="online"></param>
        /// <returns></returns>
        DateTime GetMonitorTime(bool online);
        /// <summary>
        /// オフラインモードのサイクル番号
        /// </summary>
        int CycleNumber { get; }
        /// <summary>
        /// 最小のサイクル番号
        /// </summary>
        int CycleNumberMin { get; }
        /// <summary>
        /// 最大のサイクル番号
        /// </summary>
        int CycleNumberMax { get; }
        /// <summary>
        /// Unlike the other cycle properties this one is settable, so a form can write the offline
        /// cycle position back.
        /// </summary>
        int CycleNumberOffline { get; set; }
        /// <summary>
        /// 監視周期。単位は秒
        /// </summary>
        int MonitorCycle { get; }
        /// <summary>
        /// 監視対象のアドレスのリストを返す
        /// </summary>
        /// <returns></returns>
        int[] UnitAddress { get; }
        /// <summary>
        /// 監視を終了する
        /// </summary>
        /// <returns>終了した場合はtrue、終了しなかった場合はfalse</returns>
        bool Exit();
        /// <summary>
        /// 指定した機種アドレスの機器の取扱説明書のファイル名を返す
        /// </summary>
        /// <param name="adr"></param>
        /// <returns></returns>
        string GetTableFileName(int adr);
        /// <summary>
        /// 監視モード名称
        /// </summary>
        string MonitorName { get; }
    }
}
