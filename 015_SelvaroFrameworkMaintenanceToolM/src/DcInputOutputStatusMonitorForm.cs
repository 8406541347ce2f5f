/*
 * Shows the DO, DI and operating-time status of one unit address, and lets the operator refresh
 * it, switch to another address, save it as CSV or open related setting dialogs. Every fetch,
 * whether from load, retry or an address change, goes through GetDcIoOperationStatus. That method
 * runs three monitor requests on a background worker behind a modal wait window, then fills six
 * channel rows of the grid. OutputMonitorDate stamps the fetch time. A CSV save then reads both
 * that stamp and the current grid contents, so the file reflects the last fetch.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Text;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// DO/DI/動作時間モニタの画面
    /// </summary>
    public partial class DcInputOutputStatusMonitorForm : Form
    {
        /// <summary>
        /// Created once in the constructor and reused for every fetch; its three Send calls perform
        /// the actual requests.
        /// </summary>
        private DcInputOutputStatusMonitor dcInputOutputStatusMonitor; // DO/DI/動作時間モニタ処理クラス
        /// <summary>
        /// Address of the unit on display, passed to every sub-dialog; only OnClick_ChangeButton
        /// changes it, and only after the new unit passes the attribute check.
        /// </summary>
        private int targetAddress;                                     // 取得先アドレス
        /// <summary>
        /// Time of the last fetch, used to build the CSV file name.
        /// </summary>
        private DateTime monitorDateValue;                             // 最終取得時間

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">取得するアドレス</param>
        public DcInputOutputStatusMonitorForm(int address)
        {
            InitializeComponent();
            
            // Uses the shared MainProcess.mtNetLibrary instance, the same one this form reads unit
            // attributes from.
            dcInputOutputStatusMonitor = new DcInputOutputStatusMonitor(MainProcess.mtNetLibrary);
            targetAddress = address;
        }

        /// <summary>
        /// OnLoadイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoad(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);

            // Zero-padded to three digits, so address 5 becomes "005"; the CSV header uses the
            // same format.
            labelAddress.Text = targetAddress.ToString("D3");
            // UnitAttributeInfo is indexed directly by the address.
            labelAddressName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[targetAddress].AttributeName;


            // The initial fetch; if it fails, only a warning appears, the grid keeps just its
            // fixed rows and the form still opens.
            GetDcIoOperationStatus();
            OutputMonitorDate();
        }

        /// <summary>
        /// 変更ボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClick_ChangeButton(object sender, EventArgs e)
        {
            // The dialog returns an address; when it equals the current one, nothing is checked or
            // fetched.
            int newAddress = MainteAppliCommon.CallChangeAdrForm(targetAddress);

            if (targetAddress != newAddress)
            {
                // A unit is accepted only when its AttributeCode is 138 and its KisyuCode is 244;
                // any other unit keeps the current address and shows a warning.
                if (MainProcess.mtNetLibrary.UnitAttributeInfo[newAddress].AttributeCode == 138 &&
                    MainProcess.mtNetLibrary.UnitAttributeInfo[newAddress].KisyuCode == 244)
                {
                    // The address is set before the refetch so that both the requests and the
                    // labels use the new unit.
                    targetAddress = newAddress;
                    labelAddress.Text = targetAddress.ToString("D3");
                    labelAddressName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[targetAddress].AttributeName;
                    GetDcIoOperationStatus();
                    OutputMonitorDate();
                }
                else
                {
                    MessageBox.Show(this,
                                    Properties.Resources.DcStatusMonitorForm_Message_ChangeAddressFailed,
                                    Properties.Resources.Message_Title,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 再モニタボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClick_RetryButton(object sender, EventArgs e)
        {
            GetDcIoOperationStatus();
            OutputMonitorDate();
        }

        /// <summary>
        /// タイマ設定ボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClick_TimeSetting(object sender, EventArgs e)
        {
            DcTimeSettingForm dcTimeSettingForm = new DcTimeSettingForm(targetAddress);
            // Closing a form shown with ShowDialog does not dispose it, so each modal sub-dialog
            // is disposed explicitly afterwards.
            dcTimeSettingForm.ShowDialog();
            dcTimeSettingForm.Dispose();
        }

        /// <summary>
        /// DO制御ボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClick_OutPutControl(object sender, EventArgs e)
        {
            DcOutputControlForm dcOutputControlForm = new DcOutputControlForm(targetAddress);
            dcOutputControlForm.ShowDialog();
            dcOutputControlForm.Dispose();
        }

        /// <summary>
        /// CSV保存ボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClick_CsvSaveButton(object sender, EventArgs e)
        {
            CsvSeparatorSelectForm csvSeparatorSelectForm = new CsvSeparatorSelectForm();
            // The selector is shown modally, and its SelectedButton is read after it closes.
            csvSeparatorSelectForm.ShowDialog(this);

            char separator;
            // Button1 gives a comma and Button2 a semicolon; any other result ends the save
            // without writing a file.
            switch (csvSeparatorSelectForm.SelectedButton)
            {
                case CsvSeparatorSelectForm.eSelectedButton.Button1:
                    {
                        separator = ',';
                        break;
                    }
                case CsvSeparatorSelectForm.eSelectedButton.Button2:
                    {
                        separator = ';';
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
            // On failure only a warning appears, and the folder is not opened.
            if (!OutputCsvFile(separator))
            {
                MessageBox.Show(this,
                                Properties.Resources.Message_OutputFileFailed,
                                Properties.Resources.Message_Title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }
            // Reached only after a successful write; opens the current working directory.
            Process.Start(Environment.CurrentDirectory);
        }

        /// <summary>
        /// 閉じるボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClick_CloseButton(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// DIPスイッチ設定表示のクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes a fixed model string along with the address.
            DipSwitchSettingForm dipSwitchSettingForm = new DipSwitchSettingForm(targetAddress, "INTELLIGENT II-V4B");
            dipSwitchSettingForm.ShowDialog();
            dipSwitchSettingForm.Dispose();
        }

        /// <summary>
        /// 動作時間リセット表示のクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemOperationTimeReset_Click(object sender, EventArgs e)
        {
            DcOperationTimeResetForm dcOperationTimeResetForm = new DcOperationTimeResetForm(targetAddress);
            dcOperationTimeResetForm.ShowDialog();
            dcOperationTimeResetForm.Dispose();
        }

        /// <summary>
        /// Formの終了処理を行います。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Container-owned components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DO/DI/動作時間モニタ状態を取得します。
        /// </summary>
        private void GetDcIoOperationStatus()
        {
            // Drops all data rows but keeps the fixed rows, so a failed fetch leaves an empty
            // table instead of stale values.
            flexGridDoDiInfo.Rows.Count = flexGridDoDiInfo.Rows.Fixed;

            // The worker delegate captures result and monitorResult; the UI thread reads them only
            // after the wait dialog has closed.
            var result = false;
            var monitorResult = new DcIOStatusModel();

            // モニタ中ウィンドウを表示させながら情報取得
            var waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            var backgroundWorker = new BackgroundWorker();
            // The three requests are chained with &&, so they run in the order DO, DI, operating
            // time, and a failure skips the rest; result becomes true only when all three succeed.
            backgroundWorker.DoWork +=
                delegate (object sender, DoWorkEventArgs args)
                {
                    // DO状態の取得と
                    if (dcInputOutputStatusMonitor.SendDcOutputOperationMonitor(targetAddress, out monitorResult.OutputStatus) &&
                        dcInputOutputStatusMonitor.SendDcInputOperationMonitor(targetAddress, out monitorResult.InputStatus) &&
                        dcInputOutputStatusMonitor.SendOperationTimeMonitor(targetAddress, out monitorResult.OperationTime))
                    {
                        result = true;
                    }
                    // The wait window has to be closed on the UI thread, so the close is posted
                    // with BeginInvoke; this is what ends the ShowDialog call below.
                    BeginInvoke(new MethodInvoker(
                        delegate ()
                        {
                            waitForm.Close();
                            waitForm.Dispose();
                        }));
                };
            backgroundWorker.RunWorkerAsync();
            // ShowDialog blocks here while still pumping messages, so execution resumes only after
            // the worker's posted close has run.
            waitForm.ShowDialog(this);

            if (result)
            {
                // Six channels: grid row i holds channel i, read from array index k = i - 1, so
                // row 1 shows index 0 and row 6 shows index 5; each of the three arrays must hold
                // at least six entries.
                for (int i = 1;i <= 6;i++)
                {
                    flexGridDoDiInfo.Rows.Add();
                    var k = i - 1;
                    flexGridDoDiInfo[i, 0] = Properties.Resources.CaptionCh + i;
                    flexGridDoDiInfo[i, 1] = monitorResult.OutputStatus[k].OutputStateToString();
                    flexGridDoDiInfo[i, 2] = monitorResult.InputStatus[k].IntputStateToString();
                    flexGridDoDiInfo[i, 3] = monitorResult.InputStatus[k].AbnormalStateToString();
                    if (monitorResult.InputStatus[k].AbnormalState == DcOperationInputStatusModel.AbnormalStatus.Abnormal)
                    {
                        // Abnormal cells in column 3 get a red text style; normal cells keep the
                        // grid's default style.
                        var cellstyle = flexGridDoDiInfo.Styles.Add(MethodBase.GetCurrentMethod().Name);
                        cellstyle.ForeColor = Color.Red;
                        flexGridDoDiInfo.SetCellStyle(i, 3, cellstyle);
                    }
                    // F0 formats with no decimal places, so a value of 12.6 would show as 13.
                    flexGridDoDiInfo[i, 4] = monitorResult.OperationTime[k].OutputTime.ToString("F0");
                    flexGridDoDiInfo[i, 5] = monitorResult.OperationTime[k].InputTime.ToString("F0");
                }
                    // The field is replaced by whatever DpiSetting.GetFlexGridStyle returns for
                    // this form.
                    flexGridDoDiInfo= DpiSetting.GetFlexGridStyle(this, flexGridDoDiInfo);
            }
            else
            {
                MessageBox.Show(this,
                                Properties.Resources.DcStatusMonitorForm_Message_MonitorIOStatusFailed,
                                Properties.Resources.Message_Title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
            // The stamp is updated whether or not the fetch succeeded.
            OutputMonitorDate();
        }

        /// <summary>
        /// 最終取得時間の表示更新
        /// </summary>
        private void OutputMonitorDate()
        {
            // monitorDateValue feeds the CSV file name, while the label text feeds the CSV header
            // line.
            monitorDateValue = DateTime.Now;
            labelDateTime.Text = MainteAppliCommon.ToDateTimeString(DateTime.Now);
        }

        /// <summary>
        /// CSV ファイルを出力します。
        /// </summary>
        /// <param name="separator">区切り文字</param>
        /// <returns>作成の結果 (成功なら true)</returns>
        private bool OutputCsvFile(char separator)
        {
            // The name carries the fetch time to the minute, so saving again before another fetch
            // yields the same name.
            string filename = String.Format(Properties.Resources.DiStatusHistoryFileName, monitorDateValue.ToString("yyyyMMddHHmm"));

            // Any exception while creating or writing the file is turned into false, which makes
            // the caller show a warning.
            try
            {
                using (CsvWriter csvWriter = new CsvWriter(filename, separator))
                {
                    // ヘッダ
                    csvWriter.Write(GetHeaderString(separator));
                    // A blank line separates the header block from the table.
                    csvWriter.WriteBlankLine();
                    // リスト内容
                    for (int i = 0; i < flexGridDoDiInfo.Rows.Count; i++)
                    {
                        // The loop starts at row 0, so the fixed caption row is written before the
                        // channel rows.
                        object[] items = GetGridItems(i);
                        csvWriter.WriteLine(items);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ヘッダー文字列を取得します。
        /// </summary>
        /// <param name="separator">CSV区切り文字</param>
        /// <returns>ヘッダー文字列</returns>
        private string GetHeaderString(char separator)
        {
            // Builds two lines: the address and unit name separated by the chosen separator, then
            // the monitor-date caption and the label's date text.
            var builder = new StringBuilder();
            builder.Append(Properties.Resources.MainForm_008);
            builder.Append(":");
            builder.Append(targetAddress.ToString("D3"));
            builder.Append(separator);

            builder.Append(Properties.Resources.MainForm_009);
            builder.Append(":");
            builder.Append(MainProcess.mtNetLibrary.UnitAttributeInfo[targetAddress].AttributeName);
            builder.AppendLine();

            builder.Append(Properties.Resources.MonitorDateString);
            builder.Append(separator);
            builder.Append(labelDateTime.Text);
            builder.AppendLine();

            return builder.ToString();
        }

        /// <summary>
        /// FlexGrid の行 row を文字列で取得します。
        /// </summary>
        /// <param name="row">得る行番号 (0 オリジン)</param>
        /// <returns>列データを格納した配列</returns>
        private object[] GetGridItems(int row)
        {
            // One value per grid column, in column order; cell contents are passed through as
            // objects without conversion here.
            object[] items = new object[flexGridDoDiInfo.Cols.Count];
            for (int col = 0; col < flexGridDoDiInfo.Cols.Count; col++)
            {
                items[col] = flexGridDoDiInfo[row, col];
            }
            return items;
        }
    }
}
