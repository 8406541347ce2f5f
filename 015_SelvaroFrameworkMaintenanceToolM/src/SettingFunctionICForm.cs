/*
 * Shows the per-function values of one unit in a two-column grid and lets the user read them from
 * the device, edit them, send them back, or save and load them as a file. All of these paths share
 * tempModel: every read or import replaces it and redraws the grid through SetCellValue, cell
 * edits write into it, and send and export read from it. Device reads and writes run on a
 * BackgroundWorker while a modal wait form blocks the UI, and the worker closes that form when it
 * finishes. Send, export and import are enabled only after a successful read from the device.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 個別電装品設定Form
    /// </summary>
    public partial class SettingFunctionICForm : Form
    {
        #region Constants
        /// <summary>
        /// Placeholders are the three-digit unit address, the unit's attribute name, the date as
        /// yyMMdd and the time as HHmm, filled in when the export dialog opens.
        /// </summary>
        private const string BACKUP_FILE_NAME = "SetBkup_{0}_{1}_{2}_{3}.fsb";
        /// <summary>
        /// This is a relative path, so it resolves against the current directory; import and export
        /// save and restore that directory around their file dialogs.
        /// </summary>
        private const string INITIAL_DIRECTORY = ".\\data";       //ユーザーズデータの格納場所
        #endregion

        #region Field
        /// <summary>
        /// Built on MainProcess.mtNetLibrary; handles device reads and writes as well as file
        /// import and export for this form.
        /// </summary>
        private SettingFunctionIC settingFunctionIC;
        /// <summary>
        /// Address of the unit being shown. btnChange_Click switches it only after a read from the
        /// new address succeeds.
        /// </summary>
        private int unitAddr;

        /// <summary>
        /// Working copy of the function values, indexed by function number. It is shared by the
        /// grid, send, import and export.
        /// </summary>
        private SettingFunctionICModel tempModel = new SettingFunctionICModel();
        #endregion

        #region Constructor
        /// <summary>
        /// addr is later used as an index into UnitAttributeInfo, so it must be a valid unit
        /// address.
        /// </summary>
        public SettingFunctionICForm(int addr)
        {
            this.InitializeComponent();

            unitAddr = addr;
            settingFunctionIC = new SettingFunctionIC(MainProcess.mtNetLibrary);
        }
        #endregion

        #region Events
        private void SettingFunctionICForm_Load(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);

            // Only units with attribute code 0x0080 that also pass CheckCanSettingIc are handled
            // here. The return stops the rest of Load from running on a form that is already
            // closing.
            if (MainProcess.mtNetLibrary.UnitAttributeInfo[unitAddr].AttributeCode != 0x0080 ||
                !settingFunctionIC.CheckCanSettingIc(unitAddr))
            {
                MessageBox.Show(Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting,
                                Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;
            }
            SettingFunctionICModel monitorData = new SettingFunctionICModel();
            // On failure GetCurrentData has already shown the warning, so this branch only decides
            // what the grid displays.
            if (GetCurrentData(unitAddr, ref monitorData))
            {
                tempModel = monitorData;
                btnSend.Enabled = true;
                btnExport.Enabled = true;
                btnImport.Enabled = true;
            }
            else
            {
                // A failed read fills every function number from FUNCTION_NO_MIN to
                // FUNCTION_NO_MAX with 0 so the grid still has rows. The buttons are then disabled
                // so these placeholder zeros cannot be sent or exported.
                tempModel = new SettingFunctionICModel();
                for (int i = SettingFunctionIC.FUNCTION_NO_MIN; i <= SettingFunctionIC.FUNCTION_NO_MAX; i++)
                {
                    tempModel[i].FuncValue = 0;
                }
                btnSend.Enabled = false;
                btnExport.Enabled = false;
                btnImport.Enabled = false;
            }
            SetCellValue(tempModel);

            // Pads the address to three digits, e.g. 7 becomes "007".
            this.lblAddr.Text = unitAddr.ToString("000");
            this.lblUnitName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[unitAddr].AttributeName;
        }

        /// <summary>
        /// 装置アドレスの補正ボタンを実行した際のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChange_Click(object sender, EventArgs e)
        {
            // An unchanged address means the user kept the current unit, so there is nothing to
            // reload.
            int newAddr = MainteAppliCommon.CallChangeAdrForm(unitAddr);
            if (unitAddr == newAddr)
            {
                return;
            }
            //個別電装品情報取得対象装置かを判定する
            if (!MainProcess.mtNetLibrary.UnitAttributeInfo[newAddr].IUnitEnables.CanSettingFunctionIC() ||
                !settingFunctionIC.CheckCanSettingIc(newAddr))
            {
                MessageBox.Show(Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // unitAddr, tempModel and the labels switch only when the read succeeds. On failure
            // the form keeps showing the previous unit and its data.
            SettingFunctionICModel monitorData = new SettingFunctionICModel();
            if (GetCurrentData(newAddr, ref monitorData))
            {
                unitAddr = newAddr;
                tempModel = monitorData;
                SetCellValue(tempModel);

                btnSend.Enabled = true;
                btnExport.Enabled = true;
                btnImport.Enabled = true;

                this.lblAddr.Text = unitAddr.ToString("000");
                this.lblUnitName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[unitAddr].AttributeName;
            }
        }

        /// <summary>
        /// 監視読込ボタンを実行した際のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // On failure the grid and tempModel keep their old contents, but send, export and
            // import stay disabled until the next successful read.
            SettingFunctionICModel monitorData = new SettingFunctionICModel();
            if (GetCurrentData(unitAddr, ref monitorData))
            {
                tempModel = monitorData;
                SetCellValue(tempModel);
                btnSend.Enabled = true;
                btnExport.Enabled = true;
                btnImport.Enabled = true;
            }
            else
            {
                btnSend.Enabled = false;
                btnExport.Enabled = false;
                btnImport.Enabled = false;
            }
        }

        /// <summary>
        /// 設定送信ボタンを実行した際のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Assigned on the worker thread and read after ShowDialog returns. That ordering holds
            // because the dialog ends only when the worker closes it.
            bool sendResult = false;
            using (var waitForm = new WaitMonitorForm(false))
            {
                waitForm.SetMessage(Resources.SettingFunctionICForm_MsgWaitForSetting);
                waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
                var woker = new System.ComponentModel.BackgroundWorker();
                woker.DoWork += delegate
                {
                    // When function 511 is present, SendSettingEx goes first and SendSetting runs
                    // only if it succeeded. Without 511 the flag is preset to true so SendSetting
                    // still runs.
                    if (tempModel.ContainsKey(511))
                    {
                        // F511がある場合は先に送る
                        sendResult = settingFunctionIC.SendSettingEx(unitAddr, tempModel);
                    }
                    else
                    {
                        sendResult = true;
                    }

                    if (sendResult)
                    {
                        sendResult = settingFunctionIC.SendSetting(unitAddr, tempModel);
                    }
                    // The worker thread must not touch the form directly, so BeginInvoke moves the
                    // close onto the UI thread, which ends ShowDialog.
                    BeginInvoke(new MethodInvoker(delegate { waitForm.Close(); waitForm.Dispose(); }));
                };
                // Started before ShowDialog, because the dialog's message loop is what later
                // processes the worker's BeginInvoke.
                woker.RunWorkerAsync();
                waitForm.ShowDialog(this);
            }
            if (sendResult)
            {
                MessageBox.Show(this, Resources.SettingFunctionICForm_MsgSettingCompleted, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, Resources.SettingFunctionICForm_MsgSettingFailed, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 読込ボタンを実行した際のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // The file dialog may change the process's current directory. The finally block
            // restores it, even when the user cancels and the method returns early.
            var currentDirectory = Directory.GetCurrentDirectory();
            string exportFilePath;

            try
            {
                using (OpenFileDialog dlgOpen = new OpenFileDialog())
                {
                    dlgOpen.InitialDirectory = INITIAL_DIRECTORY;
                    dlgOpen.Filter = Resources.SettingFunction_BackupFileExtFilter;
                    if (dlgOpen.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    exportFilePath = dlgOpen.FileName;
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(currentDirectory);
            }

            //ファイル入力
            if (settingFunctionIC.Import(exportFilePath, ref tempModel))
            {
                // Import received tempModel by ref, so the grid is redrawn from whatever it
                // loaded. On failure the grid is left as it was.
                SetCellValue(tempModel);
                MessageBox.Show(this, Resources.SettingFunctionICForm_MsgImportCompleted, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, Resources.SettingFunctionICForm_MsgImoportFailed, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 登録ボタンを実行した際のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            var currentDirectory = Directory.GetCurrentDirectory();
            string importFilePath;

            try
            {
                using (SaveFileDialog dlgSave = new SaveFileDialog())
                {
                    dlgSave.InitialDirectory = INITIAL_DIRECTORY;
                    // Suggests a name such as address 12 giving "SetBkup_012_<attribute
                    // name>_<yyMMdd>_<HHmm>.fsb", built from the current date and time.
                    dlgSave.FileName = string.Format(BACKUP_FILE_NAME,
                       unitAddr.ToString("000"),
                       MainProcess.mtNetLibrary.UnitAttributeInfo[unitAddr].AttributeName,
                       DateTime.Now.ToString("yyMMdd"), DateTime.Now.ToString("HHmm"));
                    dlgSave.Filter = Resources.SettingFunction_BackupFileExtFilter;
                    if (dlgSave.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    importFilePath = dlgSave.FileName;
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(currentDirectory);
            }

            //ファイル書き出し
            if (settingFunctionIC.Export(importFilePath, tempModel))
            {
                MessageBox.Show(this, Resources.SettingFunctionICForm_MsgExportCompleted, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, Resources.SettingFunctionICForm_MsgExoportFailed, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 終了ボタンを押下したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // Only this button closes the form, because the designer hides the control box.
            Close();
        }

        /// <summary>
        /// 編集開始時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            //編集を可能にする
            if (e.ColumnIndex == 1 && dgvDetail.SelectedCells.Count == 1)
            {
                // Column 1 holds the editable values, limited by the designer to 3 characters.
                // Entering a single cell there starts editing at once, with its text selected.
                dgvDetail.BeginEdit(true);
            }
        }

        /// <summary>
        /// セルの数値を代入したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //数値変更対象列のとき
            if (e.ColumnIndex == 1)
            {
                // SetCellValue puts function i in row i-1, so row 0 maps to function 1.
                int funcID = e.RowIndex + 1;
                int value;
                double val;
                // The text is parsed as a double and truncated, so "12.7" becomes 12. Negatives
                // become 0, text that is not a number becomes 0, and anything above MaxValue is
                // clamped, e.g. 250 with MaxValue 100 becomes 100.
                if (double.TryParse(dgvDetail[e.ColumnIndex, e.RowIndex].Value.ToString(), out val))
                {
                    value = (int)val;
                    if (value < 0)
                    {
                        value = 0;
                    }
                    if (value > tempModel[funcID].MaxValue)
                    {
                        value = tempModel[funcID].MaxValue;
                    }
                }
                else
                {
                    value = 0;
                }
                // The corrected value is written back to the cell so the grid matches the model.
                dgvDetail[e.ColumnIndex, e.RowIndex].Value = value;
                tempModel[funcID].FuncValue = value;
            }
        }
        #endregion
        

        #region Method
        /// <summary>
        /// ユニットの個別電装品情報を取得するビジネス処理を取得する。
        /// </summary>
        /// <returns>ユニットの個別電装品情報を取得するビジネス処理の結果</returns>
        private bool GetCurrentData(int monAddr, ref SettingFunctionICModel monResult)
        {
            // A local model is filled on the worker, so the caller's model is replaced only when
            // the read succeeds.
            bool monitorResult = false;
            var monitorData = new SettingFunctionICModel();

            using (var waitForm = new WaitMonitorForm(false))
            {
                waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
                var woker = new System.ComponentModel.BackgroundWorker();
                woker.DoWork += delegate
                {
                    // SendMonitorEx runs only after SendMonitor succeeds and only for units that
                    // report IsMonitorFuncEx. Its result then decides the overall outcome.
                    monitorResult = settingFunctionIC.SendMonitor(monAddr, ref monitorData);
                    if (monitorResult && settingFunctionIC.IsMonitorFuncEx(monAddr))
                    {
                        // F900以降の監視機能を持っていたら監視する
                        monitorResult = settingFunctionIC.SendMonitorEx(monAddr, ref monitorData);
                    }

                    BeginInvoke(new MethodInvoker(delegate { waitForm.Close(); waitForm.Dispose(); }));
                };
                woker.RunWorkerAsync();
                waitForm.ShowDialog(this);
            }
            if (monitorResult)
            {
                monResult = monitorData;
                return true;
            }
            // The warning is shown here, so callers only need to react to the false result.
            MessageBox.Show(Resources.BatchAcquisition_Monitor_Error, Resources.Message_Title,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// 取得した値を表示する
        /// </summary>
        /// <param name="model">監視データ情報</param>
        private void SetCellValue(SettingFunctionICModel model)
        {
            // Clearing first keeps rows from repeating on each refresh. A null model leaves the
            // grid empty.
            dgvDetail.Rows.Clear();

            if (model != null)
            {
                // Creates FUNCTION_NO_MAX rows. Column 0 gets the function number and column 1 its
                // current value.
                dgvDetail.Rows.Add(SettingFunctionIC.FUNCTION_NO_MAX);
                for (int i = SettingFunctionIC.FUNCTION_NO_MIN; i <= SettingFunctionIC.FUNCTION_NO_MAX; i++)
                {
                    dgvDetail.Rows[i - 1].Cells[0].Value = i;
                    dgvDetail.Rows[i - 1].Cells[1].Value = model[i].FuncValue;
                }
            }
        }
        #endregion
    }
}
