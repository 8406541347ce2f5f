/*
 * Starts an external terminal program from a folder beside the executable and passes it a
 * series-dependent prefix followed by the COM port number. It also keeps an older flow that probes
 * unit addresses. That flow refuses to continue if any found unit is of an unsupported kind, and
 * otherwise opens an operation monitor hosted on a hidden form. The caller is blocked while
 * messages are pumped until the monitor reports its end. System standby is disabled for the length
 * of the monitoring and restored in a finally block. Exit returns mode selection unconditionally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.UsbSerialConversion
{
    //<summary>
    //シリアル変換通信装置取扱説明書画面クラス
    //</summary>
    class UsbSerialConversionMain
    {
        private MainteToolNetLibrary _lib;
        private static ILogOutput _log = LogManager.GetLogOutputInstance(LogType.Debug);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lib">メンテツールネットライブラリのインスタンス</param>
        public UsbSerialConversionMain(MainteToolNetLibrary lib)
        {
            _lib = lib;
        }


        /// <summary>
        /// 終了時の遷移先（モード選択）を返す
        /// </summary>
        /// <returns></returns>
        internal MainProcess.ExitSelection Exit()
        {
            return MainProcess.ExitSelection.SelectMode;
        }

        /// <summary>
        /// シリアル変換通信装置取扱説明書画面を起動する
        /// </summary>
        /// <returns></returns>
        public static Process RunConversionApp(UsbSerialConversionInformation dcInfo)
        {
            string basePath;
            basePath = System.IO.Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),"IsItToUseANoIppo"); //シリアル変換通信装置取扱説明書（いっぽ）
            string option = "";

            // Series E puts a fixed prefix before the port number. Series F and any other value
            // add nothing. For example, E on port 3 gives "U9YK563B3", and F on port 3 gives "3".
            switch (dcInfo.Series)
            {
                case UsbSerialConversionInformation.eSeries.E:
                    option += "U9YK563B";
                    break;
                case UsbSerialConversionInformation.eSeries.F:
                    option += "";
                    break;
            }
            option += dcInfo.ComPortNo.ToString();

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.WorkingDirectory = basePath;
            // Windows finds a relative name in WorkingDirectory (shell execute), Mono only in the process's folder: the full path serves both.
            startInfo.FileName = Path.Combine(basePath, "hh_terminal_v1_00.exe");
            startInfo.Arguments = option;
            try
            {
                // Path.Combine returns FileName unchanged when it is already rooted, so this logs
                // the full executable path directly followed by the arguments, with no space
                // between them.
                _log.OutputLog(string.Format("{0}{1}", Path.Combine(startInfo.WorkingDirectory, startInfo.FileName), option));
                return Process.Start(startInfo);
            }
            catch (Exception e)
            {
                _log.OutputLog("シリアル変換通信装置起動時エラー。");
                _log.OutputLog(e.ToString());
                // The exception is rethrown after logging, so the caller still receives the
                // original failure.
                throw;
            }
        }

        #region 旧シリアル変換通信機能
        /// <summary>
        /// 旧シリアル変換通信機能
        /// </summary>
        public void Run()
        {
            var addressList = GetTargetUnitAddressList();

            // A true result means at least one found unit is not a supported kind, so a message is
            // shown and nothing starts. An empty list passes this check and is then rejected in
            // RunMonitor, because no address can be monitored.
            if (CheckExistsTargetUnit(addressList))
            {
                MessageForm.Show(MessageForm.MessageCode.C00112);
                return;
            }

            MainProcess.RunProcess();
            RunMonitor(addressList);
        }

        private IEnumerable<int> GetTargetUnitAddressList()
        {
            List<int> addressList = new List<int>();

            // Address 1 is probed first. Addresses 2 to 6 are probed only when unit 1 exists and
            // has KisyuCode 124. If unit 1 is missing, the list stays empty.
            if (GetUnitInfoAsAddress(1))
            {
                addressList.Add(1);
                if (_lib.UnitAttributeInfo[1].KisyuCode == 124)
                {
                    for (var adr = 2; adr <= 6; adr++)
                    {
                        if (GetUnitInfoAsAddress(adr))
                        {
                            addressList.Add(adr);
                        }
                    }
                }
            }

            return addressList;
        }

        private bool GetUnitInfoAsAddress(int address)
        {
            // CreateUnit must run before the attribute is read. An AttributeCode of 999 is treated
            // as no unit; any other code also starts an individual monitor in Normal mode as a
            // side effect.
            _lib.UnitInfoManager.CreateUnit(address);
            if (_lib.UnitInfoManager.UnitAttributeInfo[address].AttributeCode != 999)
            {
                _lib.UnitAttributeInfo[address].IndividualMonitor(IndividualMonitorMode.Normal);
                return true;
            }
            return false;
        }

        private bool CheckExistsTargetUnit(IEnumerable<int> addressList)
        {
            return addressList.Any(address => !IsTranslateTargetUnit(_lib.UnitAttributeInfo[address]));
        }

        private bool IsTranslateTargetUnit(UnitAttribute attribute)
        {
            // The supported kinds are any UnitAttributeAIC, and a UnitAttributeIC only when its
            // KisyuCode is 124.
            return attribute is UnitAttributeAIC || 
                (attribute is UnitAttributeIC && attribute.KisyuCode == 124);
        }

        private void RunMonitor(IEnumerable<int> addressList)
        {
            var monitorLib = new OperationMonitorLibrary(_lib);

            var monitoringAddressListSources = monitorLib.GetAddressListForMonitor(addressList.ToList(), false);
            var sorted = monitorLib.GetSortedAddressListForMonitor(monitoringAddressListSources);

            // The sorted groups are flattened into one array, keeping only addresses whose unit
            // supports status monitoring.
            var CanMonitorAddressList = sorted.SelectMany(l => l).Where(CanMonitor).ToArray();

            if (!CanMonitorAddressList.Any())
            {
                MessageForm.Show(MessageForm.MessageCode.C00107, Resources.MonitorMain_002);
                return;
            }

            using (var dummyForm = new Form())
            {
                bool isFinished = false;

                // The form has zero size and no taskbar entry, and the VisibleChanged handler
                // hides it again whenever it is shown. It serves only as the host passed to
                // MonitorMain and PowerSaving.
                dummyForm.Size = new System.Drawing.Size();
                dummyForm.ShowInTaskbar = false;
                dummyForm.StartPosition = FormStartPosition.CenterScreen;
                dummyForm.VisibleChanged += (sender, e) => { dummyForm.Visible = false; };

                var monMain =
                    new Forms.OperationMonitor.MonitorMain(CanMonitorAddressList.ToArray(), dummyForm);

                monMain.MonitorFormShown += (sender, e) =>
                {
                    var trendForm = (MonitorTrendForm)sender;
                    // When the monitor shows the trend form, the trend form's own Resize handler
                    // is detached from it.
                    trendForm.Resize -= trendForm.TrendForm_Visible;
                };

                var pSaving = new PowerSaving(dummyForm);
                pSaving.DisableSystemStandby();

                try
                {
                    // Both handlers are attached before Show, so the Shown event starts the
                    // monitor and the end signal cannot be missed.
                    monMain.EndMoitor += () => { isFinished = true; };

                    dummyForm.Shown += (sender, e) => { monMain.InitMonitorStart(); };
                    dummyForm.Show();
                    // Polls every 100 ms and pumps messages with DoEvents until EndMoitor sets the
                    // flag.
                    while (!isFinished)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                }
                finally
                {
                    // Runs even if the loop throws, so standby is never left disabled.
                    pSaving.EnableSystemStandby();
                }
            }
        }

        private bool CanMonitor(int targetAddress)
        {
            return _lib.UnitAttributeInfo[targetAddress].IUnitEnables.CanStatusMonitor();
        }
        #endregion
    }
}
