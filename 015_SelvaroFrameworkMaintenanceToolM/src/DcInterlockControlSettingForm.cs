/*
 * Lets a maintenance operator view, edit and send the interlock settings of one unit chosen by its
 * address, and export them to CSV. On load, and after switching to another unit of a matching
 * type, GetInterlockControlSetting reads the settings from the unit on a background worker while a
 * modal wait form blocks the UI thread; only on success are they stored in interlockControlList
 * and SpecialCondition. ShowFlexGrid and SetProhibitionCmdSetting then copy that state into the
 * grid and the checkboxes. Copy, paste, edit and delete change only the local dictionary. The send
 * button reads the checkboxes back and writes everything to the unit in one fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public partial class DcInterlockControlSettingForm : Form, ITransitionableForm
    {
        /// <summary>
        /// Talks to the unit through the shared MainProcess.mtNetLibrary. Every monitor and send
        /// call below goes through this object with the current dcAddress.
        /// </summary>
        private DcInterlockControlSetting DcController;
        /// <summary>
        /// Interlock entries keyed by interlock number (1 to 24, matching grid rows 2 to 25). A
        /// number with no key is an empty row. The grid is always redrawn from this dictionary
        /// rather than read back from it.
        /// </summary>
        private Dictionary<int, MNetInterlockControlModel> interlockControlList = new Dictionary<int, MNetInterlockControlModel>();
        /// <summary>
        /// Run-mode and report flags as last read from the unit. Before a send it is replaced with
        /// the current checkbox state.
        /// </summary>
        private InterlockRunConditionModel SpecialCondition = new InterlockRunConditionModel();

        private int dcAddress;
        private ITransitionableForm nextForm = null;

        /// <summary>
        /// Set by SetDateTime just after each monitor attempt. It is used both for the displayed
        /// time and for the CSV file name, so export and open build the same name from it.
        /// </summary>
        private DateTime monitorTime;

        /// <summary>
        /// Loaded in Load from SettingManager. Its DcTemp and DcFanSpeed flags gate editing and
        /// sending of heat-value and fan-speed entries.
        /// </summary>
        private InterlockOptionSettingModel interlockOption;
        /// <summary>
        /// The heat-value range, converted by DcController to the current temperature display unit
        /// before use. Both bounds are inclusive in IsInterlockHeatValueValid.
        /// </summary>
        private InterlockTemperatureSettingModel interlockTemperature;

        /// <summary>
        /// These four arrays are filled in reverse in the constructor: index 0 holds the controls
        /// numbered 6 and index 5 those numbered 1. A model flag at index n therefore maps to the
        /// controls numbered 7 - n.
        /// </summary>
        private Label[] label = new Label[6];
        private CheckBox[] inProhibition = new CheckBox[6];
        private CheckBox[] inAbnormal = new CheckBox[6];
        private CheckBox[] toReport = new CheckBox[6];

        /// <summary>
        /// Interlock number (not grid row) of the entry marked by Copy; 0 means nothing is marked.
        /// It is reset on load, on delete and on a unit switch, so paste never refers to a number
        /// that may have gone.
        /// </summary>
        private int coppiedRow = 0;     // コピー元の行番号

        /// <summary>
        /// The address must have an entry in UnitAttributeInfo, because Load looks up its name
        /// there without a check.
        /// </summary>
        public DcInterlockControlSettingForm(int address)
        {
            InitializeComponent();
            DcController = new DcInterlockControlSetting(MainProcess.mtNetLibrary);
            dcAddress = address;

            label[0] = lblcond6;
            label[1] = lblcond5;
            label[2] = lblcond4;
            label[3] = lblcond3;
            label[4] = lblcond2;
            label[5] = lblcond1;

            inProhibition[0] = chkInterlockCp6;
            inProhibition[1] = chkInterlockCp5;
            inProhibition[2] = chkInterlockCp4;
            inProhibition[3] = chkInterlockCp3;
            inProhibition[4] = chkInterlockCp2;
            inProhibition[5] = chkInterlockCp1;

            inAbnormal[0] = chkInterlockOpAbn6;
            inAbnormal[1] = chkInterlockOpAbn5;
            inAbnormal[2] = chkInterlockOpAbn4;
            inAbnormal[3] = chkInterlockOpAbn3;
            inAbnormal[4] = chkInterlockOpAbn2;
            inAbnormal[5] = chkInterlockOpAbn1;

            toReport[0] = chkReportInterlockOpAbn6;
            toReport[1] = chkReportInterlockOpAbn5;
            toReport[2] = chkReportInterlockOpAbn4;
            toReport[3] = chkReportInterlockOpAbn3;
            toReport[4] = chkReportInterlockOpAbn2;
            toReport[5] = chkReportInterlockOpAbn1;
        }

        /// <summary>
        /// 行番号を変換（FlexGridの固定行分）
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private int ConvertRowToNumber(int a)
        {
            // Grid row to interlock number. With Rows.Fixed = 2, row 2 gives 1 and row 25 gives
            // 24; the fixed rows 0 and 1 give -1 and 0.
            return a - flexGrid.Rows.Fixed + 1;
        }

        /// <summary>
        /// 空行のの行番号を変換（FlexGridの固定行分）
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private int ConvertNumberToRow(int a)
        {
            // Inverse of ConvertRowToNumber: interlock number 1 gives row 2 and number 24 gives
            // row 25.
            return a + flexGrid.Rows.Fixed - 1;
        }

        /// <summary>
        /// FlexGridをクリア
        /// </summary>
        private void ClearFlexGrid()
        {
            // Blanks columns 1 to 5 of every interlock row while leaving the numbers in column 0.
            // ShowFlexGrid relies on this so that deleted entries disappear.
            for (int a = 1; a <= 24; a++)
            {
                ShowFlexGridItem(a, null);
            }
        }

        /// <summary>
        /// FlexGridヘッダー追加
        /// </summary>
        private void SetGridHeader()
        {
            // Row 0 is allowed to merge. Copying cell [0,0] into [1,0] lets the number column's
            // caption merge across both fixed rows; the grid is set to merge fixed cells only.
            flexGrid.Rows[0].AllowMerging = true;
            flexGrid[1, 0] = flexGrid[0, 0];
            for (int a = 1; a <= 2; a++)
            {
                // The column captions go in the second fixed row, columns 1 to 5.
                flexGrid[1, 1] = Properties.Resources.CaptionChNo;
                flexGrid[1, 2] = Properties.Resources.InterlockCondition;
                flexGrid[1, 3] = Properties.Resources.InterlockTarget;
                flexGrid[1, 4] = Properties.Resources.RegularSendTime;
                flexGrid[1, 5] = Properties.Resources.InterlockOperation;
            }
            // Writes the numbers 1 to 24 into column 0 once. These never change, even for empty
            // rows.
            AddFlexGridNumber();
        }

        /// <summary>
        /// FlexGridのインターロック番号を追加
        /// </summary>
        private void AddFlexGridNumber()
        {
            for (int a = 1; a <= 24; a++)
            {
                int b = ConvertNumberToRow(a);
                flexGrid[b, 0] = a;
            }
        }

        /// <summary>
        /// 居室機器インターロック制御設定モニター
        /// </summary>
        /// <returns></returns>
        private bool GetInterlockControlSetting()
        {
            bool result = false;
            // Results go into local buffers so that a failed read leaves the form's current list
            // and conditions untouched.
            Dictionary<int, MNetInterlockControlModel> interlockControlListBuffer = new Dictionary<int, MNetInterlockControlModel>();
            Dictionary<int, MNetInterlockControlModel> interlockContactListBuffer = new Dictionary<int, MNetInterlockControlModel>();
            InterlockRunConditionModel specialConditionBuffer = new InterlockRunConditionModel();
            // The wait form is shown modally on the UI thread below. The worker's finally block
            // closes it, which releases ShowDialog whether the reads succeed, fail or throw.
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (object sender, DoWorkEventArgs e) =>
            {
                try
                {
                    // 管理モード、禁止指示有効、特殊動作異常時動作を取得
                    if (!DcController.SendInterlockRunModeMonitor(dcAddress, ref specialConditionBuffer.OperationMode))
                    {
                        result = false;
                        return;
                    }
                    // インターロック異常時動作警報出力設定を取得
                    if (!DcController.SendErrorReportSettingMonitor(dcAddress, ref specialConditionBuffer.ReportSetting))
                    {
                        result = false;
                        return;
                    }
                    // 接点インターロックを取得
                    if (!DcController.SendContactInterlockOperationMonitor(dcAddress, ref interlockContactListBuffer))
                    {
                        result = false;
                        return;
                    }
                    // MNET 以降のインターロック動作を取得
                    if (!DcController.SendMNetInterlockOperationMonitor(dcAddress, ref interlockControlListBuffer))
                    {
                        result = false;
                        return;
                    }

                    // リストに追加
                    foreach (KeyValuePair<int, MNetInterlockControlModel> item in interlockContactListBuffer)
                    {
                        if (!interlockControlListBuffer.ContainsKey(item.Key))
                        {
                            item.Value.InterlockOperationCmd.Category = MNetInterlockOperationCmdModel.MnetCmdCategory.Contact;
                            interlockControlListBuffer.Add(item.Key, item.Value);
                        }
                    }

                    result = true;
                }
                finally
                {
                    // Invoke marshals the close back to the UI thread that owns the wait form.
                    Invoke(new MethodInvoker(delegate()
                    {
                        waitForm.Close();
                        waitForm.Dispose();
                    }));
                }
            };
            bw.RunWorkerAsync();
            // Blocks here until the worker closes the wait form, so result is final when it is
            // read below.
            waitForm.ShowDialog(this);

            if (result == true)
            {
                // The buffers are committed only on success.
                interlockControlList = interlockControlListBuffer;
                SpecialCondition = specialConditionBuffer;
            }
            return result;
        }

        /// <summary>
        /// 時刻表示
        /// </summary>
        private void SetDateTime()
        {
            monitorTime = DateTime.Now;
            // The label shows the PC clock time at which the monitor ran, not a time read from the
            // unit.
            lblDateTime.Text = Resources.PcDateTime + MainteAppliCommon.ToDateTimeString(monitorTime);
        }

        /// <summary>
        /// FlexGridに表示
        /// </summary>
        private void ShowFlexGrid()
        {
            // Clearing first ensures that numbers with no dictionary entry end up as blank rows.
            ClearFlexGrid();
            foreach(KeyValuePair<int,MNetInterlockControlModel> item in interlockControlList)
            {
                ShowFlexGridItem(item.Key, item.Value);
            }            
        }

        /// <summary>
        /// FlexGridに表示
        /// </summary>
        /// <param name="a">インターロック番号</param>
        /// <param name="b">インターロック設定</param>
        private void ShowFlexGridItem(int a, MNetInterlockControlModel b)
        {
            // a is an interlock number from 1 to 24; c is its grid row.
            int c = ConvertNumberToRow(a);

            if (b != null)
            {
                // 表示温度単位系取得
                // MNETで設定された機器の温度単位系でインターロック動作の温度設定を表示する。
                ValueDisplayTypeModel.TempDisplayType disp = DcController.GetTempDispType();

                flexGrid[c, 1] = Resources.CaptionCh + b.InterlockOperation.DetectionChNumber.ToString();

                // A contact entry whose target address is this unit is shown by channel in the
                // target column. Any other entry shows its target as a two-digit address, for
                // example 5 as "05".
                if (b.InterlockOperationCmd.Category == MNetInterlockOperationCmdModel.MnetCmdCategory.Contact && dcAddress == b.InterlockOperation.InterlockAddress)
                {
                    flexGrid[c, 2] = b.InterlockOperation.InterlockConditionToString();
                    flexGrid[c, 3] = Resources.CaptionCh + b.InterlockOperation.InterlockChNo.ToString();
                }
                else
                {
                    flexGrid[c, 2] = b.InterlockOperation.InterlockConditionToString(disp);
                    flexGrid[c, 3] = b.InterlockOperation.InterlockAddress.ToString("D2");
                }

                flexGrid[c, 4] = b.InterlockOperation.SendIntervalToString();
                // Uses the same test as above. A local contact entry shows its output text, while
                // any other entry shows its command text with temperatures in the display unit.
                if (b.InterlockOperationCmd.Category == MNetInterlockOperationCmdModel.MnetCmdCategory.Contact && dcAddress == b.InterlockOperation.InterlockAddress)
                {
                    flexGrid[c, 5] = b.InterlockOperation.InterlockOutputTextToString(); // 接点入力は「入力戻り動作」を表示
                }
                else
                {
                    flexGrid[c, 5] = b.InterlockOperationCmd.MnetCmdToString(disp);
                }
            }
            else
            {
                flexGrid[c, 1] = null;
                flexGrid[c, 2] = null;
                flexGrid[c, 3] = null;
                flexGrid[c, 4] = null;
                flexGrid[c, 5] = null;
            }

            // 行の範囲選択解除
            int save = flexGrid.Row;
            flexGrid.Row = -1;
            // スタイル変更
            flexGrid = DpiSetting.GetFlexGridStyle(this, flexGrid);
            // 行選択位置を戻す
            flexGrid.Row = save;
        }

        /// <summary>
        /// 入力禁止動作設定をチェックボックスに反映
        /// </summary>
        /// <param name="a"></param>
        private void SetProhibitionCmdSetting(InterlockRunConditionModel a)
        {
            // The model arrays are used at indexes 1 to 6 and the control arrays at 0 to 5. For
            // example num = 1 sets inProhibition[0], which is chkInterlockCp6.
            for (int num = 1; num <= 6; num++)
            {
                int i = num - 1;

                inProhibition[i].Checked = a.OperationMode.ProhibitionCmdEnabled[num];
                inAbnormal[i].Checked = a.OperationMode.OperationInAbnormalPermitted[num];
                toReport[i].Checked = a.ReportSetting.OperationAbnormalityOutput[num];
            }
        }

        /// <summary>
        /// 居室機器が機器環境運転するかどうか確認
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private bool IsDcTempAvailable(int a)
        {
            // The caller must already have checked that this number is in the dictionary; the
            // indexer is used without a check.
            MNetInterlockControlModel model = interlockControlList[a];

            if (model.InterlockOperationCmd.Category == MNetInterlockOperationCmdModel.MnetCmdCategory.MnetHeatValue)
            {
                // The four characters at index 4 of the command are parsed with Val, cast to int
                // and then divided by 10 as an integer. For example "0255" gives 255 and then 25.
                // The result is converted to the display unit before the range check.
                int value = (int)Microsoft.VisualBasic.Conversion.Val(model.InterlockOperationCmd.MnetCmd.Substring(4, 4)) / 10;
                if (IsInterlockHeatValueValid(EnvMcUtility.ConvertCelToFahUseTable(DcController.GetTempDispType(), value)))
                {
                    // A heat value inside the range needs the DcTemp option. Values outside the
                    // range pass this check.
                    if (interlockOption.DcTemp == false)
                    {
                        MessageBox.Show(this, Resources.DcInterlockControlForm_Message_TemperatureOptNotPermitted,
                            Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }

            // Any fan-speed entry needs the DcFanSpeed option. On refusal the warning is shown
            // here and the caller skips the edit dialog.
            if (model.InterlockOperationCmd.Category == MNetInterlockOperationCmdModel.MnetCmdCategory.MnetFanSpeed)
            {
                if (interlockOption.DcFanSpeed == false)
                {
                    MessageBox.Show(this, Resources.DcInterlockControlForm_Message_FanSpeedOptNotPermitted,
                        Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 機器環境制御マルチが設定されているか確認
        /// </summary>
        /// <param name="dcAddress"></param>
        /// <returns></returns>
        private bool IsMnetConfigured(int dcAddress)
        {
            // Runs the configuration query on a worker behind a modal wait form, like
            // GetInterlockControlSetting, and returns the worker's answer after the form closes.
            bool result = false;
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            bw.DoWork += delegate(object sender, DoWorkEventArgs e)
            {
                result = this.DcController.IsEnvMcConfigured(dcAddress);
                Invoke(new MethodInvoker(delegate()
                {
                    waitForm.Close();
                    waitForm.Dispose();
                }));
            };
            bw.RunWorkerAsync();
            waitForm.ShowDialog(this);

            return result;
        }

        /// <summary>
        /// 機器環境制御マルチが有効な熱量値であるか
        /// </summary>
        /// <param name="a">熱量値</param>
        /// <returns></returns>
        private bool IsInterlockHeatValueValid(double a)
        {
            // Inclusive on both ends; the bounds are already in the display unit set up in Load.
            return interlockTemperature.HeatValueMin <= a && a <= interlockTemperature.HeatValueMax;
        }

        /// <summary>
        /// エコ全開状態かどうかを確認して機器環境制御マルチで熱量固定をしているかどうか確認
        /// </summary>
        /// <returns></returns>
        private bool AreInterlockHeatValuesValid()
        {
            // Returns false at the first heat-value entry that lies within the range but whose
            // target address has no matching power-saving entry. Entries outside the range are not
            // checked here.
            foreach (KeyValuePair<int, MNetInterlockControlModel> item in interlockControlList)
            {
                MNetInterlockControlModel value = item.Value;
                if (value.InterlockOperationCmd.Category == MNetInterlockOperationCmdModel.MnetCmdCategory.MnetHeatValue)
                {
                    int heatValue = (int)Microsoft.VisualBasic.Conversion.Val(value.InterlockOperationCmd.MnetCmd.Substring(4, 4)) / 10;
                    if (IsInterlockHeatValueValid(EnvMcUtility.ConvertCelToFahUseTable(DcController.GetTempDispType(), heatValue)) 
                        && !HasPowerSavingCommand(value.InterlockOperation.InterlockAddress))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 居室機器の省エネ状態を確認
        /// </summary>
        /// <param name="a">居室アドレス</param>
        /// <returns></returns>
        private bool HasPowerSavingCommand(int a)
        {
            // Looks for a power-saving entry aimed at address a whose command has "00" at
            // character positions 4 and 5. Any one match is enough.
            foreach (KeyValuePair<int, MNetInterlockControlModel> item in interlockControlList)
            {
                MNetInterlockControlModel value = item.Value;
                if (value.InterlockOperationCmd.Category == MNetInterlockOperationCmdModel.MnetCmdCategory.PowerSaving 
                    && value.InterlockOperation.InterlockAddress == a 
                    && value.InterlockOperationCmd.MnetCmd.Substring(4, 2) == "00")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// csvでエクスポート
        /// </summary>
        /// <param name="separator"></param>
        /// <returns></returns>
        private bool ExportSettingDataToCSV(char separator)
        {
            // The path is relative to the current directory. btnOutputData builds the same string
            // to open the file, so both must stay in step with monitorTime.
            string text = string.Format(@".\IC_Setting_{0}.csv", monitorTime.ToString("yyyyMMdd_HHmmss"));
            try
            {
                using (CsvWriter csvWriter = new CsvWriter(text, separator))
                {
                    // Layout: the header lines, a blank line, one line per grid row, a blank line,
                    // then the condition table.
                    csvWriter.Write(CreateExportHeader(separator));
                    csvWriter.WriteBlankLine();
                    // Starts at row 1, so the second fixed row with the column captions is written
                    // but row 0 is skipped. Empty interlock rows come out as lines of nulls next
                    // to their number.
                    for (int i = 1; i < flexGrid.Rows.Count; i++)
                    {
                        object[] values = SettingDataToCsvValues(i);
                        csvWriter.WriteLine(values);
                    }
                    csvWriter.WriteBlankLine();
                    csvWriter.Write(CreateExportConditionTable(separator));
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ヘッダー情報表示
        /// </summary>
        /// <param name="separator"></param>
        /// <returns></returns>
        private string CreateExportHeader(char separator)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(Resources.MainForm_008);
            stringBuilder.Append(",");
            // The first line holds the unit address as two digits and then the unit name from
            // UnitAttributeInfo. The second line holds the monitor time.
            stringBuilder.Append(dcAddress.ToString("D2") + separator);
            stringBuilder.Append(Resources.MainForm_009);
            stringBuilder.Append(",");
            stringBuilder.Append(MainProcess.mtNetLibrary.UnitAttributeInfo[dcAddress].AttributeName);
            stringBuilder.AppendLine();
            stringBuilder.Append(Resources.MonitorDateString);
            stringBuilder.Append(separator);
            stringBuilder.Append(MainteAppliCommon.ToDateTimeString(monitorTime));
            stringBuilder.AppendLine();
            return stringBuilder.ToString();
        }

        /// <summary>
        /// 特殊条件値出力
        /// </summary>
        /// <param name="a">区切り文字</param>
        /// <returns></returns>
        private string CreateExportConditionTable(char a)
        {
            // Writes three lines, one per checkbox group. Each line holds the group caption, a
            // separator, the caption and detail text run together, then a separator and the
            // condition label for each checked box.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(gbInterlockCp.Text);
            stringBuilder.Append(a);
            stringBuilder.Append(lblInterlockCp.Text);
            stringBuilder.Append(lblInterlockCpDetail.Text);
            for (int i = 0; i < 6; i++)
            {
                // label[i] and inProhibition[i] come from the same reversed mapping, so each
                // checked box is paired with its own condition label.
                if (inProhibition[i].Checked)
                {
                    stringBuilder.Append(a);
                    stringBuilder.Append(label[i].Text);
                }
            }
            stringBuilder.AppendLine();
            stringBuilder.Append(gbInterlockOpAbn.Text);
            stringBuilder.Append(a);
            stringBuilder.Append(lblInterlockOpAbn.Text);
            stringBuilder.Append(lblInterlockOpAbnDetail.Text);
            for (int j = 0; j < 6; j++)
            {
                if (inAbnormal[j].Checked)
                {
                    stringBuilder.Append(a);
                    stringBuilder.Append(label[j].Text);
                }
            }
            stringBuilder.AppendLine();
            stringBuilder.Append(gbReportInterlockOpAbn.Text);
            stringBuilder.Append(a);
            stringBuilder.Append(lblReportInterlockOpAbn.Text);
            stringBuilder.Append(lblReportInterlockOpAbnDetail.Text);
            for (int k = 0; k < 6; k++)
            {
                if (toReport[k].Checked)
                {
                    stringBuilder.Append(a);
                    stringBuilder.Append(label[k].Text);
                }
            }
            stringBuilder.AppendLine();
            return stringBuilder.ToString();
        }

        /// <summary>
        /// flexGridの位置を csvValues に変換
        /// </summary>
        /// <param name="a">FlexGridの行番号</param>
        /// <returns></returns>
        private object[] SettingDataToCsvValues(int a)
        {
            // Copies every column of grid row a, including the number in column 0. Blank cells
            // stay null.
            object[] array = new object[flexGrid.Cols.Count];
            for (int i = 0; i < flexGrid.Cols.Count; i++)
            {
                array[i] = flexGrid[a, i];
            }
            return array;
        }

        /// <summary>
        /// 入力禁止動作設定をチェックボックスから読み取って返却
        /// </summary>
        /// <returns></returns>
        private InterlockRunConditionModel GetProhibitionCmdSetting()
        {
            // The inverse of SetProhibitionCmdSetting. A fresh model is built, so only the
            // checkbox state at send time is used, not the values last read from the unit.
            InterlockRunConditionModel interlockRunConditionModel = new InterlockRunConditionModel();
            for (int num = 1; num <= 6; num++)
            {
                int i = num - 1;

                interlockRunConditionModel.OperationMode.ProhibitionCmdEnabled[num] = inProhibition[i].Checked;
                interlockRunConditionModel.OperationMode.OperationInAbnormalPermitted[num] = inAbnormal[i].Checked;
                interlockRunConditionModel.ReportSetting.OperationAbnormalityOutput[num] = toReport[i].Checked;
            }
            return interlockRunConditionModel;
        }

        /// <summary>
        /// 設定変更を送信
        /// </summary>
        /// <returns></returns>
        private bool SendInterlockSetting()
        {
            bool result = false;
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            // Same worker and wait-form pattern as the monitor. The three sends below also stop at
            // the first failure, and the sends that already went through are not undone by this
            // method.
            waitForm.SetMessage(Resources.Message_WaitForSetting);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            bw.DoWork += delegate(object sender, DoWorkEventArgs e)
            {
                try
                {
                    // 指令値運転選択
                    if (!DcController.SendInterlockRunModeSetting(dcAddress, SpecialCondition.OperationMode))
                    {
                        result = false;
                        return;
                    }

                    // 異常出力設定
                    if (!DcController.SendErrorReportSetting(dcAddress, SpecialCondition.ReportSetting))
                    {
                        result = false;
                        return;
                    }

                    // インターロック動作設定
                    if (!DcController.SendMNetInterlockOperationSetting(dcAddress, interlockControlList))
                    {
                        result = false;
                        return;
                    }

                    result = true;
                }
                finally
                {
                    Invoke(new MethodInvoker(delegate()
                    {
                        waitForm.Close();
                        waitForm.Dispose();
                    }));
                }
            };
            bw.RunWorkerAsync();
            waitForm.ShowDialog(this);

            return result;
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DcInterlockControlForm_Load(object sender, EventArgs e)
        {
            // Runs before the grid header and the settings are filled in.
            DpiSetting.ResetFontSize(this);
            lblDcAddress.Text = dcAddress.ToString("D2");
            lblDcName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[dcAddress].AttributeName;
            SetGridHeader();

            // 機器設定をモニター
            // mnet インターロック設定
            SettingManager manager = new SettingManager();
            interlockOption = manager.GetInterlockOptionSetting();
            interlockTemperature = manager.GetInterlockTemperatureSetting();
            // The temperature range is converted to the unit's display unit here. Every later
            // range check and the edit dialog use the converted values.
            interlockTemperature = DcController.ConvertTempValue(interlockTemperature);

            // モニター
            if (GetInterlockControlSetting())
            {
                // 表示
                ShowFlexGrid();
                SetProhibitionCmdSetting(SpecialCondition);
            }
            else
            {
                MessageBox.Show(this, Resources.DcInterlockControlForm_Message_MonitorSettingFailed,
                    Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Stamped even after a failed monitor, so an export then carries this time and an
            // empty grid.
            SetDateTime();
            coppiedRow = 0;
            nextForm = null;
        }

        /// <summary>
        /// 戻るボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Click(object sender, EventArgs e)
        {
            // nextForm stays as set earlier, null unless a transition chose another form.
            Close();
        }

        /// <summary>
        /// 遷移ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTransition_Click(object sender, EventArgs e)
        {
            // 居室選択
            int newAddress = MainteAppliCommon.CallChangeAdrForm(dcAddress);

            // 居室間違いチェック
            if (dcAddress != newAddress)
            {
                UnitAttribute attribute = MainProcess.mtNetLibrary.UnitAttributeInfo[newAddress];
                // Units with attribute code 138 and KisyuCode 243 are reloaded in place on this
                // form once IsMnetConfigured confirms them. Code 138 with 244 opens a fresh
                // instance of this form instead. Any other unit is refused with a warning.
                if (attribute.AttributeCode == 138 &&
                   attribute.KisyuCode == 243)
                {
                    // 機器環境制御マルチが設定されているか確認
                    if (IsMnetConfigured(newAddress))
                    {
                        dcAddress = newAddress;
                        // A marked copy source belongs to the previous unit's list, so it is
                        // cleared before that list is replaced.
                        coppiedRow = 0;

                        // アドレス等を更新
                        lblDcAddrNum.Text = dcAddress.ToString("D2");
                        // The in-place switch writes the new unit to lblDcAddrNum and lblDcName2;
                        // the labels filled in Load are not changed here.
                        lblDcName2.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[dcAddress].AttributeName;

                        // 機器設定をモニター
                        if (GetInterlockControlSetting())
                        {
                            // 表示
                            ShowFlexGrid();
                            SetProhibitionCmdSetting(SpecialCondition);
                        }
                        else
                        {
                            MessageBox.Show(this, Resources.DcInterlockControlForm_Message_MonitorSettingFailed,
                                Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        SetDateTime();
                    }
                    else
                    {
                        MessageBox.Show(this, Resources.DcInterlockControlForm_Message_EnvMcNotConfigured,
                            Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (attribute.AttributeCode == 138 &&
                       attribute.KisyuCode == 244)
                {
                    // The new instance is handed out through NextForm after this form closes; this
                    // form does not show it itself.
                    nextForm = new DcInterlockControlSettingForm(newAddress);
                    Close();
                }
                // 上記以外
                else
                {
                    MessageBox.Show(this, Resources.DcInterlockControlForm_Message_ChangeAddressFailed,
                         Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// コピーボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (flexGrid.Row == -1)
            {
                return;
            }

            // Only the number is stored. Paste deep-copies the entry at paste time, so any edit
            // made to the source in between is carried into the pasted copy.
            int row = ConvertRowToNumber(flexGrid.Row);

            // Empty rows and the fixed header rows have no entry, so they cannot become a copy
            // source.
            if (!interlockControlList.ContainsKey(row))
            {
                return;
            }

            coppiedRow = row;
        }

        /// <summary>
        /// 貼付ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            int a = flexGrid.Row;

            if (a == -1)
            {
                return;
            }

            if (coppiedRow == 0)
            {
                return;
            }

            int number = ConvertRowToNumber(a);

            // Pasting onto an empty number needs no confirmation. Pasting over an existing entry
            // asks first, and answering No leaves it unchanged.
            if (interlockControlList.ContainsKey(number))
            {
                DialogResult dialogResult = MessageBox.Show(this, Resources.DcInterlockControlForm_Message_ConfirmOverwrite, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dialogResult == DialogResult.No)
                {
                    return;
                }
            }

            // The deep copy keeps the pasted entry from sharing objects with its source, so
            // editing one later does not change the other.
            interlockControlList[number] = MainteAppliCommon.DeepCopyHelper.DeepCopy<MNetInterlockControlModel>(interlockControlList[coppiedRow]);
            ShowFlexGridItem(number, interlockControlList[number]);
        }

        /// <summary>
        /// 編集ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            int a = flexGrid.Row;

            if (a == -1)
            {
                return;
            }

            int num = ConvertRowToNumber(a);

            if (interlockControlList.ContainsKey(num))
            {
                // IsDcTempAvailable shows its own warning when the needed option is off, so no
                // dialog opens in that case.
                if (IsDcTempAvailable(num))
                {
                    using (DcInterlockOperationSettingForm dialog = new DcInterlockOperationSettingForm(new DcInterlockControlEditModel
                    {
                        InterlockNumber = num,
                        InterlockOption = interlockOption,
                        InterlockTemperature = interlockTemperature,
                        TempDispType = DcController.GetTempDispType(),
                        ProtoType = interlockControlList[num]
                    }, DcController, dcAddress))
                    {
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // The dialog's result replaces the entry, and the full grid is redrawn
                            // from the dictionary.
                            interlockControlList[num] = dialog.GetEditedInterlockControl();
                            ShowFlexGrid();
                        }
                    }
                }
            }
            else
            {
                // A number with no entry opens the dialog with a null ProtoType, and the entry is
                // added to the dictionary only if the user confirms.
                using (DcInterlockOperationSettingForm dialog2 = new DcInterlockOperationSettingForm(new DcInterlockControlEditModel
                {
                    InterlockNumber = num,
                    InterlockOption = interlockOption,
                    InterlockTemperature = interlockTemperature,
                    TempDispType = DcController.GetTempDispType(),
                    ProtoType = null
                }, DcController, dcAddress))
                {
                    if (dialog2.ShowDialog() == DialogResult.OK)
                    {
                        interlockControlList[num] = dialog2.GetEditedInterlockControl();
                        ShowFlexGrid();
                    }
                }
            }
        }

        /// <summary>
        /// 削除ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            int a = flexGrid.Row;

            if (a == -1)
            {
                return;
            }

            int num = ConvertRowToNumber(a);

            if (interlockControlList.ContainsKey(num))
            {
                // The confirmation names the interlock number. Only Yes removes the entry.
                if (MessageBox.Show(this, Resources.DcInterlockControlForm_Message_InterlockNumber + num.ToString() + Environment.NewLine + Resources.DcInterlockControlForm_Message_ConfirmDelete, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    interlockControlList.Remove(num);
                    ShowFlexGrid();
                    // The copy mark is cleared on every delete, whichever entry was removed, so
                    // paste cannot look up a removed key.
                    coppiedRow = 0;
                }
            }
        }

        /// <summary>
        /// 一時禁止ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTempStop_Click(object sender, EventArgs e)
        {
            // Opens modally for the current address with the value 6, and disposes the form when
            // it closes.
            using (InterlockTemporaryProhibitionForm interlockTemporaryProhibitionForm = new InterlockTemporaryProhibitionForm(dcAddress, 6))
            {
                interlockTemporaryProhibitionForm.ShowDialog();
            }
        }

        /// <summary>
        /// 機器へ送信ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendDatatoMC_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Resources.Message_AskSendSetting, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The heat-value check runs only when the DcTemp option is enabled. On failure the
                // warning states the allowed range and nothing is sent.
                if (interlockOption.DcTemp == true && !AreInterlockHeatValuesValid())
                {
                    MessageBox.Show(this, Resources.DcInterlockControlForm_Message_InvalidSetting1 + interlockTemperature.HeatValueMin.ToString() + Resources.DashMark + interlockTemperature.HeatValueMax.ToString() + Resources.DcInterlockControlForm_Message_InvalidSetting2,
                        Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // The checkbox state is taken only now, so checkbox changes are sent together
                    // with the grid entries and are lost if the form closes first.
                    SpecialCondition = GetProhibitionCmdSetting();
                    if (SendInterlockSetting())
                    {
                        MessageBox.Show(this, Resources.Message_SendSettingSuccess, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this, Resources.Message_SendSettingFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// データ出力ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutputData_Click(object sender, EventArgs e)
        {
            CsvSeparatorSelectForm csvSeparatorSelectForm = new CsvSeparatorSelectForm();
            csvSeparatorSelectForm.ShowDialog(this);

            char separator;
            // Button1 selects a comma and Button2 a semicolon. Any other result, such as closing
            // the dialog, exports nothing.
            switch (csvSeparatorSelectForm.SelectedButton)
            {
            case CsvSeparatorSelectForm.eSelectedButton.Button1:
                separator = ',';
                break;
            case CsvSeparatorSelectForm.eSelectedButton.Button2:
                separator = ';';
                break;
            default:
                return;
            }

            if (!ExportSettingDataToCSV(separator))
            {
                MessageBox.Show(this, Resources.Message_OutputFileFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // CSV出力成功時
            Process.Start("excel.exe", string.Format(@".\IC_Setting_{0}.csv", monitorTime.ToString("yyyyMMdd_HHmmss")));
        }

        /// <summary>
        /// 履歴閲覧ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHistory_Click(object sender, EventArgs e)
        {
            // Shows the history of the current address with the DDC attribute, modally, and
            // disposes the form afterwards.
            using (InterlockHistoryForm interlockHistoryForm = new InterlockHistoryForm(dcAddress, MCDDCAttribute.DDC))
            {
                interlockHistoryForm.ShowDialog();
            }
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 遷移先フォーム取得
        /// </summary>
        /// <returns></returns>
        public ITransitionableForm NextForm()
        {
            // This is null unless btnTransition chose a unit for a new instance. Load resets it to
            // null.
            return nextForm;
        }
    }
}
