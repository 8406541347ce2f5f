/*
 * Shows the live state of one measurement unit, chosen by address. On load and on request it reads
 * the unit's channel settings and then its measured values through an EnvMcMonitor. Each read runs
 * on a background worker behind a modal wait dialog, and the results fill a grid with one row per
 * channel whose measurement range is set. The settings land in settingInfo, which the
 * measured-value read, the grid fill, and the setting and history dialogs all take, so settings
 * must be read first. Each refresh, whether or not it succeeds, stamps latestMonitorDate, which
 * later names the CSV export file. Changing to another accepted address triggers a full re-read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 汎用計測センサーモニタ画面クラス
    /// </summary>
    public class EnvMcMonitorForm : Form
    {
        #region メンバ

        #region メンバ

        /// <summary>
        /// Sends the setting, measured-value and time requests. It is created once in the
        /// constructor and shared by all three worker methods.
        /// </summary>
        private EnvMcMonitor monitor;
        /// <summary>
        /// Address of the monitored unit. It is the key into UnitAttributeInfo and is passed to
        /// every request and dialog. Only an accepted address change replaces it.
        /// </summary>
        private int address;
        /// <summary>
        /// Set by MonitorFinalTime after every refresh attempt. CreateCsvFile formats it into the
        /// export file name.
        /// </summary>
        private DateTime latestMonitorDate;

        // 汎EV情報
        private EnvMcSettingModel settingInfo;

        // CSVファイル出力先
        private string savePath;

        #endregion

        #region コントロール

        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnAllMonitor;
        private System.Windows.Forms.Button btnCsv;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuDipSwitch;
        private System.Windows.Forms.ToolStripMenuItem mnuPt100Dsct;
        private System.Windows.Forms.ToolStripMenuItem mnuMeasuredValueHistory;
        private System.Windows.Forms.Button btnChangeAddress;
        private GradientLabel lblUnitAttributeValue;
        private GradientLabel lblUnitAttribute;
        private GradientLabel lblAddress;
        private GradientLabel lblAddressValue;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMonitor;
        private System.Windows.Forms.ToolStripMenuItem menuAlarmHistory;
        private System.Windows.Forms.ToolStripMenuItem menuMeasurementCategorySetting;
        private System.Windows.Forms.Label lblMonitorDateValue;
        private GradientLabel lblMonitorDate;

        #endregion

        #region コンストラクター

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">アドレス番号</param>
        public EnvMcMonitorForm(int address)
        {
            // Controls must exist before Load touches the grid and labels. The monitor is built on
            // the shared library instance held by MainProcess.
            InitializeComponent();

            // 汎EVモニタインスタンスの生成
            monitor = new EnvMcMonitor(MainProcess.mtNetLibrary);
            this.address = address;
        }

        #endregion

        #endregion

        #region イベント

        #region Form_Load

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">eventハンドラ</param>
        private void EnvMcMonitorForm_Load(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);
            // Header row 0 may merge equal adjacent cells. Row 1 is the second fixed row: column 0
            // copies row 0's caption, and each data column gets its own caption (1 measured value,
            // 2 alarm status, 3 to 6 upper and lower detection and cancellation).
            // ReflectMonitorData fills the columns in this same order.
            this.grdMonitor.Rows[0].AllowMerging = true;
            this.grdMonitor[1, 0] = this.grdMonitor[0, 0];
            this.grdMonitor[1, 1] = Properties.Resources.MeasuredValue;
            this.grdMonitor[1, 2] = Properties.Resources.AlarmStatus;
            this.grdMonitor[1, 3] = Properties.Resources.UpperDetection;
            this.grdMonitor[1, 4] = Properties.Resources.UpperCancellation;
            this.grdMonitor[1, 5] = Properties.Resources.LowerDetection;
            this.grdMonitor[1, 6] = Properties.Resources.LowerCancellation;

            // アドレス・ユニット名称パネルのアドレス表示
            this.lblAddressValue.Text = this.address.ToString();

            // アドレス・ユニット名称パネルのユニット表示
            this.lblUnitAttributeValue.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.address].AttributeName;

            // モニタデータ取得（上位アプリ審査の場合不要と考えられるが、テストツールとの差分を少なくするためモニタルーチン内で実施）
            this.MonitorSetting();

            // 最終モニター時間表示
            this.MonitorFinalTime();
        }
        
        #endregion

        #region 全モニタボタン

        /// <summary>
        /// 全モニタボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">eventハンドラ</param>
        private void btnAllMonitor_Click(object sender, EventArgs e)
        {
            // モニタデータ取得
            this.MonitorSetting();

            // 最終モニター時間表示
            this.MonitorFinalTime();
        }

        #endregion

        #region アドレス変更ボタン

        /// <summary>
        /// アドレス変更ボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">eventハンドラ</param>
        private void btnChangeAddress_Click(object sender, EventArgs e)
        {
            // アドレス、ユニット名取得
            int newAddr = MainteAppliCommon.CallChangeAdrForm(this.address);

            // アドレス存在チェック
            if (this.address != newAddr)
            {
                // Only reached when the dialog returned a different address. Choosing the same
                // address does nothing at all.
                UnitAttribute unitAttr = MainProcess.mtNetLibrary.UnitAttributeInfo[newAddr];

                // Only a unit whose AttributeCode is 149 and KisyuCode is 243 is accepted. Any
                // other unit leaves the address, labels and grid unchanged and shows a warning
                // instead.
                if (unitAttr.AttributeCode == 149 && unitAttr.KisyuCode == 243)
                {
                    // アドレス・ユニット名称パネルのアドレス更新
                    this.address = newAddr;
                    this.lblAddressValue.Text = this.address.ToString();
                    // アドレス・ユニット名称パネルのユニット更新
                    this.lblUnitAttributeValue.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.address].AttributeName;
                    // モニタデータ取得（上位アプリ審査の場合不要と考えられるが、テストツールとの差分を少なくするためモニタルーチン内で実施）
                    this.MonitorSetting();
                    // 最終モニター時間表示
                    this.MonitorFinalTime();
                }
                else
                {
                    // 存在しないアドレス時は、エラーを表示。
                    MessageBox.Show(this,
                        Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.EnvMcMonitorForm_Message_ChangeAddressFailed,
                        Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
            }
        }

        #endregion

        #region 設定ボタン

        /// <summary>
        /// 設定ボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">eventハンドラ</param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // 時刻取得
            DateTime monitorDate;
            // The unit's clock is read before the dialog opens. On success it overwrites
            // settingInfo.Date. On failure a warning is shown and the dialog still opens with
            // whatever Date settingInfo already held.
            if (MonitorTime(out monitorDate))
            {
                this.settingInfo.Date = monitorDate;
            }
            else
            {
                MessageBox.Show(this,
                    Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_MonitorTimeFailure,
                    Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }

            // The dialog receives this form's settingInfo object itself, not a copy made here.
            EnvMcSettingForm settingForm = new EnvMcSettingForm(this.address, this.settingInfo);
            settingForm.ShowDialog();

            settingForm.Dispose();

            // 設定送信済みであれば再モニタ
            if (settingForm.IsSendSetting())
            {
                // Re-read only when the dialog reports that it sent settings, so the grid then
                // shows what the unit now holds.
                this.MonitorSetting();
                this.MonitorFinalTime();
            }
        }

        #endregion

        #region CSVファイル出力ボタン

        /// <summary>
        /// CSVファイル出力ボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">eventハンドラ</param>
        private void btnCsv_Click(object sender, EventArgs e)
        {
            // Modal choice of field separator, owned by this form.
            CsvSeparatorSelectForm form = new CsvSeparatorSelectForm();
            form.ShowDialog(this);

            char seperatorChar;
            // Button1 selects a comma and Button2 a semicolon. Any other result, such as closing
            // the dialog, returns before any file is written.
            switch (form.SelectedButton)
            {
                case CsvSeparatorSelectForm.eSelectedButton.Button1:
                    seperatorChar = ',';
                    break;
                case CsvSeparatorSelectForm.eSelectedButton.Button2:
                    seperatorChar = ';';
                    break;
                default:
                    return;
            }

            // CreateCsvFile also sets savePath, which the Notepad launch below reuses.
            if (!CreateCsvFile(seperatorChar))
            {
                MessageBox.Show(this,
                        Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_OutputFileFailed,
                        Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                return;
            }

            // Notepad gets the same relative name the file was written under, so both resolve
            // against the same current directory.
            System.Diagnostics.Process.Start("notepad.exe", savePath);
        }

        #endregion

        #region 閉じるボタン

        /// <summary>
        /// 閉じるボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">eventハンドラ</param>
        private void btnClose_Click(object sender, EventArgs e)
        {                  
            // フォームの終了
            this.Close();
        }

        #endregion

        #region 設定情報確認ダイアログの表示

        /// <summary>
        /// 設定情報確認ダイアログの表示
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">eventハンドラ</param>
        private void mnuDipSwitch_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, which is why each menu
            // dialog here is disposed right after ShowDialog returns.
            DipSwitchSettingForm dipswForm = new DipSwitchSettingForm(
                this.address,
                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.EnvMcMonitorForm_Title);
            dipswForm.ShowDialog();

            dipswForm.Dispose();
        }

        #endregion

        #region PT-100検知ダイアログの表示

        /// <summary>
        /// PT-100検知ダイアログの表示
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">eventハンドラ</param>
        private void mnuPt100Dsct_Click(object sender, EventArgs e)
        {
            // Receives only the address; unlike the history dialogs it does not take settingInfo.
            EnvMcPt100DetectionForm pt100Form = new EnvMcPt100DetectionForm(this.address);
            pt100Form.ShowDialog();

            pt100Form.Dispose();
        }

        #endregion

        #region 計測値履歴ダイアログの表示

        /// <summary>
        /// 計測値履歴ダイアログの表示
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">eventハンドラ</param>
        private void mnuMeasuredValueHistory_Click(object sender, EventArgs e)
        {
            // 計測値履歴
            EnvMcMeasuredValueHistoryForm measureValueHistoryForm = new EnvMcMeasuredValueHistoryForm(this.address, this.settingInfo);
            // The history dialogs share this form's settingInfo, so they see the settings from the
            // latest refresh.
            measureValueHistoryForm.ShowDialog();

            measureValueHistoryForm.Dispose();
        }

        #endregion

        #region 上下限検知履歴ダイアログの表示

        /// <summary>
        /// 上下限検知履歴ダイアログの表示
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">eventハンドラ</param>
        private void menuAlarmHistory_Click(object sender, EventArgs e)
        {
            // 上下限検知履歴
            EnvMcOutOfLimitAlarmHistoryForm outOfAlarmHistoryForm = new EnvMcOutOfLimitAlarmHistoryForm(this.address, this.settingInfo);
            outOfAlarmHistoryForm.ShowDialog();

            outOfAlarmHistoryForm.Dispose();
        }

        #endregion

        #region 計測区分出力設定ダイアログの表示

        /// <summary>
        /// 計測区分出力設定ダイアログの表示
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">eventハンドラ</param>
        private void menuMeasurementCategorySetting_Click(object sender, EventArgs e)
        {
            EnvMcMeasurementCategorySettingForm measurementCategorySettingForm = new EnvMcMeasurementCategorySettingForm(this.address);
            measurementCategorySettingForm.ShowDialog();

            measurementCategorySettingForm.Dispose();
        }

        #endregion
        #endregion

        #region プロシージャ

        #region プロシージャ

        #region グリッドのクリア

        /// <summary>
        /// グリッドの表示行をクリアする
        /// </summary>
        private void ClearMonitorGrid()
        {
            // Setting Count to Fixed drops every channel row and keeps both header rows; Fixed is
            // 2 from InitializeComponent.
            grdMonitor.Rows.Count = grdMonitor.Rows.Fixed;
        }

        #endregion

        #region EV用モニタ送信

        /// <summary>
        /// EV用モニタ送信
        /// </summary>
        private void MonitorSetting()
        {
            // Clearing first means a failed read leaves only the headers rather than stale channel
            // rows.
            ClearMonitorGrid();
            // Passing the field itself as the out argument makes MonitorMcSetting write
            // settingInfo directly. Both the success and failure branches assign it, so it is
            // never null once this call returns.
            if (MonitorMcSetting(out this.settingInfo))
            {
                Dictionary<int, EnvMcMeasuredValueModel> monitorDatas;
                // Measured values are requested only after the settings read succeeds, because
                // that request takes settingInfo.
                if (MonitorMeasuredValue(out monitorDatas))
                {
                    ReflectMonitorData(monitorDatas);
                    return;
                }
                // Settings were read but values failed, so the grid keeps only its headers.
                MessageBox.Show(this,
                    Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.EnvMcMonitorForm_Message_MonitorMeasuredValueFailed,
                    Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }
            // The settings read failed; settingInfo now holds the blank two-channel model built in
            // MonitorMcSetting.
            MessageBox.Show(
                this, 
                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.EnvMcMonitorForm_Message_MonitorSettingFailed,
                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// EV用設定モニタ
        /// </summary>
        /// <param name="mcSettingBuffer">EV用設定情報</param>
        /// <returns></returns>
        private bool MonitorMcSetting(out EnvMcSettingModel mcSettingBuffer)
        {
            bool result = false;
            // Because the caller passes the settingInfo field, this line clears the field at once.
            // It stays null until one of the branches below assigns it.
            mcSettingBuffer = null;
            EnvMcSettingModel buffer = new EnvMcSettingModel();
            // Each request follows the same pattern. A worker thread sends it, then closes the
            // wait form through BeginInvoke on the UI thread. ShowDialog blocks until that close, so
            // result and buffer are read only after the worker has finished.
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            // Marquee style, since the request reports no progress to show.
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (_, __) => 
            { 
                result = monitor.SendSettingMonitor(this.address, ref buffer);
                this.BeginInvoke((MethodInvoker)delegate { waitForm.Close();waitForm.Dispose(); });
            };

            worker.RunWorkerAsync();
            waitForm.ShowDialog(this);

            if (result)
            {
                mcSettingBuffer = buffer;
            }
            else
            {
                // 取得失敗時は空の設定情報を用意する
                mcSettingBuffer = new EnvMcSettingModel();
                // On failure, channels 1 and 2 get blank models with MinValue and MaxValue both 0,
                // which IsMeasurementRangeConfigured reports as not set. Code that indexes
                // ChSetting[1] or ChSetting[2], such as the dialogs, therefore finds a model
                // rather than nothing.
                for (int ch = 1; ch <= 2; ch++)
                {
                    mcSettingBuffer.ChSetting[ch] = new ChSettingModel();
                }
            }
            return result;
        }

        /// <summary>
        /// 汎用計測センサー計測値モニタ
        /// </summary>
        /// <param name="monitorDataBuffer">計測値モニタ情報</param>
        /// <returns></returns>
        private bool MonitorMeasuredValue(out Dictionary<int, EnvMcMeasuredValueModel> monitorDataBuffer)
        {
            bool result = false;

            monitorDataBuffer = null;
            Dictionary<int, EnvMcMeasuredValueModel> buffer = new Dictionary<int, EnvMcMeasuredValueModel>();
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (_, __) =>
            {
                // Uses this.settingInfo as just filled by MonitorMcSetting. ReflectMonitorData
                // later indexes the result by channel number 1 or 2.
                result = monitor.SendMeasuredValueMonitor(this.address, this.settingInfo, ref buffer);
                this.BeginInvoke((MethodInvoker)delegate { waitForm.Close(); waitForm.Dispose(); });
            };

            worker.RunWorkerAsync();
            waitForm.ShowDialog(this);

            // 監視データ取得
            if (result)
            {
                monitorDataBuffer = buffer;
            }
            // On failure the out value stays null, so the caller must check the result before
            // reading it.
            return result;
        }

        /// <summary>
        /// 汎用計測センサー時刻取得モニタ
        /// </summary>
        /// <param name="dateBuffer">計測値モニタ情報</param>
        /// <returns></returns>
        private bool MonitorTime(out DateTime dateBuffer)
        {
            bool result = false;

            // Failure leaves default(DateTime) in the out value; btnSetting_Click uses the value
            // only when the method returns true.
            dateBuffer = default(DateTime);
            DateTime buffer = default(DateTime);
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (_, __) =>
            {
                result = monitor.SendTimeMonitor(this.address, ref buffer);
                this.BeginInvoke((MethodInvoker)delegate { waitForm.Close(); waitForm.Dispose(); });                
            };

            worker.RunWorkerAsync();
            waitForm.ShowDialog(this);

            // 監視データ取得
            if (result)
            {
                dateBuffer = buffer;
            }
            return result;
        }

        #endregion

        #region 画面情報の更新

        /// <summary>
        /// 画面項目に監視情報を反映する
        /// </summary>
        /// <param name="monitorDatas">監視情報</param>
        private void ReflectMonitorData(Dictionary<int, EnvMcMeasuredValueModel> monitorDatas)
        {
            // Counts only the rows actually shown, so channel rows pack together with no empty row
            // for a skipped channel.
            int chRowNum = 0;
            // Ch1～Ch2分繰り返す
            for (int ch = 1; ch <= 2; ch++)
            {
                // Ch単位で、レンジなし（min<maxならtrue、min==maxならfalse）
                if (settingInfo.ChSetting[ch].IsMeasurementRangeConfigured())
                {
                    // Ch単位で、画面に表示するグリッドの行が増える
                    chRowNum++;
                    // One new row per configured channel, appended after the header rows.
                    this.grdMonitor.Rows.Add();
                    // 検知レベル、計測レンジの単位が温度(℃/℉)であれば画面の温度単位を反映して表示する
                    string unitStr = settingInfo.ChSetting[ch].getMeasurementCategoryUnitStr((int)this.monitor.GetTempDispType());
                    EnvMcUtility.getMeasurementCategoryUnitStr(this.monitor.GetTempDispType(), monitorDatas[ch].UnitCode);

                    // グリッド表示
                    // Ch1なら2行目(Row固定位置+0) Ch2なら3行目(Row固定位置+1)
                    int gridRow = this.grdMonitor.Rows.Fixed + (chRowNum - 1);

                    // Example: if Ch1 is unset and Ch2 is set, chRowNum is 1, so Ch2 lands on row
                    // Fixed + 0 = 2 with the CaptionCh text followed by 2. If both are set, Ch1
                    // takes row 2 and Ch2 takes row 3.
                    this.grdMonitor[gridRow, 0] = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.CaptionCh + ch;

                    // The value and the thresholds all use unitStr. getMeasurementCategoryUnitStr
                    // looks it up as a resource whose key joins CommonAssign_Unit_String, the
                    // range's MeasurementType, and "C" when GetTempDispType casts to 0, otherwise
                    // "F".
                    this.grdMonitor[gridRow, 1] = String.Concat(
                        monitorDatas[ch].MeasuredValue.ToString(),
                        unitStr);
                    this.grdMonitor[gridRow, 2] = monitorDatas[ch].AlarmDetectionStatusToString();
                    ChSettingModel.AlarmLevelModel alarmLvlInfo = this.settingInfo.ChSetting[ch].AlarmLevel;
                    // Columns 3 to 6 come from the channel's alarm level in the same order as the
                    // header captions. A level whose flag is false shows as blank.
                    this.grdMonitor[gridRow, 3] = ConvertAlarmValue(alarmLvlInfo.IsUpperDetectionConfigured, alarmLvlInfo.UpperDetection, unitStr);
                    this.grdMonitor[gridRow, 4] = ConvertAlarmValue(alarmLvlInfo.IsUpperCancellationConfigured, alarmLvlInfo.UpperCancellation, unitStr);
                    this.grdMonitor[gridRow, 5] = ConvertAlarmValue(alarmLvlInfo.IsLowerDetectionConfigured, alarmLvlInfo.LowerDetection, unitStr);
                    this.grdMonitor[gridRow, 6] = ConvertAlarmValue(alarmLvlInfo.IsLowerCancellationConfigured, alarmLvlInfo.LowerCancellation, unitStr);
                }
            }

            // Runs once, after all rows are in place; the grid it returns is stored back in the
            // field.
            this.grdMonitor = DpiSetting.GetFlexGridStyle(this, this.grdMonitor);
        }

        /// <summary>
        /// アラーム値を検知可否に応じて換算処理を行いそれを返却する
        /// </summary>
        /// <param name="isConfiguredValue">アラーム検知可否</param>
        /// <param name="value">検知値もしくは解除値</param>
        /// <param name="unitStr">単位</param>
        /// <returns>換算した結果</returns>
        private string ConvertAlarmValue(bool isConfiguredValue,double value,string unitStr)
        {
            // Example: configured with 30.5 and unitStr "X" gives "30.5X", and ToString uses the
            // current culture's decimal mark. When not configured the result is an empty string
            // rather than null, so GetLineData copies it and keeps going.
            if (isConfiguredValue)
            {
                return String.Concat(
                    value.ToString(),
                    unitStr);
            }
            else
            {
                return String.Empty;
            }
        }

        #endregion

        #region 最終モニター時間の表示
        /// <summary>
        /// 最終モニター時間の表示
        /// </summary>
        private void MonitorFinalTime()
        {
            // 最終モニター時間更新
            this.latestMonitorDate = DateTime.Now;
            // This label text is also what CreateCsvHeaderText writes into the CSV header.
            this.lblMonitorDateValue.Text = MainteAppliCommon.ToDateTimeString(DateTime.Now);
        }
        #endregion

        #region CSVファイルの作成

        /// <summary>
        /// CSVファイルの作成
        /// </summary>
        private bool CreateCsvFile(char separatorChar)
        {
            // デフォルトフォルダ＋ファイル名を作る。
            savePath = string.Format(@"{0}", latestMonitorDate.ToString("yyyyMMdd_HHmmss"));

            // Any exception while writing, such as a path that cannot be opened, is caught and
            // turned into false. The caller then shows a failure message.
            try
            {
                // savePath holds only the timestamp in yyyyMMdd_HHmmss form, with no folder or
                // extension, so it resolves against the current directory. Exporting twice after
                // one refresh targets the same name.
                using (CsvWriter writer = new CsvWriter(savePath, separatorChar))
                {
                    // 生成したヘッダー部分をCSVファイルに挿入
                    writer.Write(CreateCsvHeaderText(separatorChar));

                    // ブランク行
                    writer.WriteBlankLine();

                    // グリッドの表示部をCSVファイルに出力
                    for (int rowIndex = 1; rowIndex < this.grdMonitor.Rows.Count; rowIndex++)
                    {
                        // Rows are read from index 1, so the first header row is not written,
                        // while the caption row and every channel row are. Example: with one
                        // channel shown, Rows.Count is 3, so rows 1 and 2 are written.
                        object[] cels = GetLineData(rowIndex);

                        // The array can end in null slots when GetLineData stopped early.
                        writer.WriteLine(cels);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// CSVヘッダの作成
        /// </summary>
        private string CreateCsvHeaderText(char separatorChar)
        {
            // The header has two lines. The first is the address caption, a tab, the address, the
            // separator, the unit caption, a tab and the unit name. The second is the date
            // caption, the separator and the shown time. A tab splits each caption from its value,
            // while the chosen separator splits the pairs.
            StringBuilder sb = new StringBuilder();

            sb.Append(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MainForm_008);
            sb.Append(Microsoft.VisualBasic.Constants.vbTab);
            sb.Append(this.address.ToString());
            sb.Append(separatorChar);

            sb.Append(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MainForm_009);
            sb.Append(Microsoft.VisualBasic.Constants.vbTab);
            sb.Append(MainProcess.mtNetLibrary.UnitAttributeInfo[this.address].AttributeName);
            sb.AppendLine();

            sb.Append(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorDateString);
            sb.Append(separatorChar);
            sb.Append(this.lblMonitorDateValue.Text);
            sb.AppendLine();

            return sb.ToString();
        }

        #endregion

        #region GetLineData

        /// <summary>
        /// Returns one slot per grid column, copying cells left to right, and stops at the first
        /// null cell, leaving that slot and all later ones null. Example: with 7 columns and column
        /// 4 null, slots 0 to 3 hold values and slots 4 to 6 are null, even if column 5 has text.
        /// </summary>
        private object[] GetLineData(int rowIdx)
        {
            object[] dataLine = new object[this.grdMonitor.Cols.Count];

            for (int i = 0; i < this.grdMonitor.Cols.Count; i++)
            {
                object cel = this.grdMonitor[rowIdx, i];

                //  CelがNothingだった
                if (cel == null)
                {
                    break;
                }
                dataLine[i] = cel;
            }
            return dataLine;
        }
        #endregion

        #endregion

        #endregion

        #region デザイナ

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components is created only when the designer needs it, hence the null check before
            // disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnvMcMonitorForm));
            this.btnAllMonitor = new System.Windows.Forms.Button();
            this.btnCsv = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDipSwitch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPt100Dsct = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMeasuredValueHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAlarmHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMeasurementCategorySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.btnChangeAddress = new System.Windows.Forms.Button();
            this.grdMonitor = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblMonitorDateValue = new System.Windows.Forms.Label();
            this.lblUnitAttributeValue = new GradientLabel();
            this.lblUnitAttribute = new GradientLabel();
            this.lblAddress = new GradientLabel();
            this.lblAddressValue = new GradientLabel();
            this.lblMonitorDate = new GradientLabel();
            this.mnuMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMonitor)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAllMonitor
            // 
            resources.ApplyResources(this.btnAllMonitor, "btnAllMonitor");
            this.btnAllMonitor.Name = "btnAllMonitor";
            this.btnAllMonitor.UseVisualStyleBackColor = true;
            this.btnAllMonitor.Click += new System.EventHandler(this.btnAllMonitor_Click);
            // 
            // btnCsv
            // 
            resources.ApplyResources(this.btnCsv, "btnCsv");
            this.btnCsv.Name = "btnCsv";
            this.btnCsv.UseVisualStyleBackColor = true;
            this.btnCsv.Click += new System.EventHandler(this.btnCsv_Click);
            // 
            // btnSetting
            // 
            resources.ApplyResources(this.btnSetting, "btnSetting");
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // mnuMain
            // 
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMenu});
            this.mnuMain.Name = "mnuMain";
            // 
            // mnuMenu
            // 
            this.mnuMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDipSwitch,
            this.mnuPt100Dsct,
            this.mnuMeasuredValueHistory,
            this.menuAlarmHistory,
            this.menuMeasurementCategorySetting});
            this.mnuMenu.Name = "mnuMenu";
            resources.ApplyResources(this.mnuMenu, "mnuMenu");
            // 
            // mnuDipSwitch
            // 
            this.mnuDipSwitch.Name = "mnuDipSwitch";
            resources.ApplyResources(this.mnuDipSwitch, "mnuDipSwitch");
            this.mnuDipSwitch.Click += new System.EventHandler(this.mnuDipSwitch_Click);
            // 
            // mnuPt100Dsct
            // 
            this.mnuPt100Dsct.Name = "mnuPt100Dsct";
            resources.ApplyResources(this.mnuPt100Dsct, "mnuPt100Dsct");
            this.mnuPt100Dsct.Click += new System.EventHandler(this.mnuPt100Dsct_Click);
            // 
            // mnuMeasuredValueHistory
            // 
            this.mnuMeasuredValueHistory.Name = "mnuMeasuredValueHistory";
            resources.ApplyResources(this.mnuMeasuredValueHistory, "mnuMeasuredValueHistory");
            this.mnuMeasuredValueHistory.Click += new System.EventHandler(this.mnuMeasuredValueHistory_Click);
            // 
            // menuAlarmHistory
            // 
            this.menuAlarmHistory.Name = "menuAlarmHistory";
            resources.ApplyResources(this.menuAlarmHistory, "menuAlarmHistory");
            this.menuAlarmHistory.Click += new System.EventHandler(this.menuAlarmHistory_Click);
            // 
            // menuMeasurementCategorySetting
            // 
            this.menuMeasurementCategorySetting.Name = "menuMeasurementCategorySetting";
            resources.ApplyResources(this.menuMeasurementCategorySetting, "menuMeasurementCategorySetting");
            this.menuMeasurementCategorySetting.Click += new System.EventHandler(this.menuMeasurementCategorySetting_Click);
            // 
            // btnChangeAddress
            // 
            resources.ApplyResources(this.btnChangeAddress, "btnChangeAddress");
            this.btnChangeAddress.Name = "btnChangeAddress";
            this.btnChangeAddress.UseVisualStyleBackColor = true;
            this.btnChangeAddress.Click += new System.EventHandler(this.btnChangeAddress_Click);
            // 
            // grdMonitor
            // 
            this.grdMonitor.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdMonitor.AllowEditing = false;
            this.grdMonitor.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
            this.grdMonitor.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdMonitor.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdMonitor.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            resources.ApplyResources(this.grdMonitor, "grdMonitor");
            this.grdMonitor.EditOptions = C1.Win.C1FlexGrid.EditFlags.AutoSearch | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck;
            this.grdMonitor.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.grdMonitor.Name = "grdMonitor";
            this.grdMonitor.Rows.Count = 2;
            this.grdMonitor.Rows.DefaultSize = 22;
            this.grdMonitor.Rows.Fixed = 2;
            this.grdMonitor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdMonitor.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.grdMonitor.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.grdMonitor.StyleInfo = resources.GetString("grdMonitor.StyleInfo");
            this.grdMonitor.TabStop = false;
            this.grdMonitor.UseCompatibleTextRendering = true;
            // 
            // lblMonitorDateValue
            // 
            this.lblMonitorDateValue.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.lblMonitorDateValue, "lblMonitorDateValue");
            this.lblMonitorDateValue.Name = "lblMonitorDateValue";
            // 
            // lblUnitAttributeValue
            // 
            this.lblUnitAttributeValue.BackColor = System.Drawing.SystemColors.Window;
            this.lblUnitAttributeValue.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblUnitAttributeValue.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblUnitAttributeValue, "lblUnitAttributeValue");
            this.lblUnitAttributeValue.Name = "lblUnitAttributeValue";
            // 
            // lblUnitAttribute
            // 
            this.lblUnitAttribute.BackColor = System.Drawing.SystemColors.Window;
            this.lblUnitAttribute.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.lblUnitAttribute, "lblUnitAttribute");
            this.lblUnitAttribute.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblUnitAttribute.Name = "lblUnitAttribute";
            // 
            // lblAddress
            // 
            this.lblAddress.BackColor = System.Drawing.SystemColors.Window;
            this.lblAddress.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblAddress.Name = "lblAddress";
            // 
            // lblAddressValue
            // 
            this.lblAddressValue.BackColor = System.Drawing.SystemColors.Window;
            this.lblAddressValue.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblAddressValue.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblAddressValue, "lblAddressValue");
            this.lblAddressValue.Name = "lblAddressValue";
            // 
            // lblMonitorDate
            // 
            this.lblMonitorDate.BackColor = System.Drawing.SystemColors.Window;
            this.lblMonitorDate.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.lblMonitorDate, "lblMonitorDate");
            this.lblMonitorDate.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblMonitorDate.Name = "lblMonitorDate";
            // 
            // EnvMcMonitorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblMonitorDate);
            this.Controls.Add(this.lblMonitorDateValue);
            this.Controls.Add(this.grdMonitor);
            this.Controls.Add(this.btnAllMonitor);
            this.Controls.Add(this.btnCsv);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.btnChangeAddress);
            this.Controls.Add(this.lblUnitAttributeValue);
            this.Controls.Add(this.lblUnitAttribute);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblAddressValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnvMcMonitorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.EnvMcMonitorForm_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMonitor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
