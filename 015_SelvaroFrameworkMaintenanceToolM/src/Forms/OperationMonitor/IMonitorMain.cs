using System;
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    // 監視モードのフォーム・コントロールから呼ばれるMonitorMainのインターフェース
    internal interface IMonitorMain
    {
        OperationMonitorLibrary MonitorLib { get; }
        int[] UnitAddress { get; }
        List<int> GetSlimUnitAdrs { get; }
        string MonitorName { get; }
        int MonitorCycle { get; }
        int CycleNumber { get; }
        int CycleNumberMin { get; }
        int CycleNumberMax { get; }
        /// <summary>
        /// CycleNumberOffline is the only member here that callers may set; all other state is
        /// read-only through this interface.
        /// </summary>
        int CycleNumberOffline { get; set; }
        bool CanUseSlimFunction { get; }
        bool CanUseIcOperation { get; }
        bool CanUseAuBuOperation { get; }
        bool CanUseBcOperation { get; }
        bool CanUseBsOperation { get; }
        bool CanUseHvrfOperation { get; }
        bool CanUseOcLevOperation { get; }
        bool CanDispTrendForm { get; }
        bool CanDispClassicForm { get; }
        List<MonitorDispModel> GetDispModel(MonitorMain.DispMode dispType, bool online);
        SlimDispModel[] GetSlimDispModel(bool online);
        DateTime GetMonitorTime(bool online);
        int GetCycleNoFromTime(DateTime key);
        bool SetOfflineData(int cycleNumber);
        void SwitchMonitorForm(MonitorMain.DispMode dspMode);
        void MonitorResultDisplayed();
        bool Exit();
        void DriveOperation();
        void DriveOperationAuBu();
        void DriveOperationBc();
        void DriveOperationBs();
        void DriveOperationHVRF();
        void DriveOperationOcLev();
        void CompFrequencyOperation();
        void ShowLEVDiagSetting();
        void ShowLEVDiag();
        void ShowBCAutoDiag();
        void SendManualCommand();
        /// <summary>
        /// Report output takes its library as a parameter, of a different type from MonitorLib.
        /// </summary>
        void OutputReportDataFile(MainteToolNetLibrary mtNetLib, string requestID, IEnumerable<int> targetAddressList, IEnumerable<DateTime> outputTimeList, string outputDirPath, string filename);
        void AppendAdditionalReportData(MainteToolNetLibrary mtNetLib, string requestID, string path, TsvAdditionalInfo info);
    }
}
