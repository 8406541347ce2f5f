/*
 * A modal dialog fetches one unit's measurement category send history when it loads, shows it in a
 * grid of fixed height, and can export it to CSV. MonSendHistoryGrid runs the request on a
 * BackgroundWorker while a marquee wait dialog blocks the form. The worker closes that dialog
 * through Invoke, and the grid is then filled from _historyModels. inquiryTime is taken after the
 * fetch and is used for both the on-screen label and the CSV file name. The export writes header
 * lines, a blank line, column titles and one line per history entry, then opens Explorer on the
 * output folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public class EnvMcMeasurementCategorySettingForm : Form
    {
        /// <summary>
        /// Built on the shared MainProcess.mtNetLibrary; it issues the history request and turns
        /// unit codes into display text for both the grid and the CSV.
        /// </summary>
        EnvMcMeasurementCategorySetting _envMcMeasurementCategorySetting;
        /// <summary>
        /// The unit number from the caller, used for the request, the CSV header and the
        /// UnitAttributeInfo lookup.
        /// </summary>
        int _address;
        /// <summary>
        /// Starts as an empty list, so an export made before any data arrives writes only the
        /// header lines.
        /// </summary>
        List<MeasureCategorySetHistoryModel> _historyModels = new List<MeasureCategorySetHistoryModel>();
        /// <summary>
        /// Set once on load, after the fetch returns; the label and the CSV file name both read it.
        /// </summary>
        DateTime inquiryTime;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="addr"></param>
        public EnvMcMeasurementCategorySettingForm(int addr)
        {
            this.InitializeComponent();

            _address = addr;

            this._envMcMeasurementCategorySetting = new EnvMcMeasurementCategorySetting(MainProcess.mtNetLibrary);
        }

        void EnvMcMeasurementCategorySettingForm_Load(object sender, EventArgs e)
        {
            // DPI対応
            DpiSetting.ResetFontSize(this);

            // Rows must exist before MonSendHistoryGrid writes cells by index; any rows beyond the
            // history count stay blank.
            _dgvList.RowCount = _DisplayCount;

            MonSendHistoryGrid();
            inquiryTime = DateTime.Now;

            this._lblDateTime.Text = Resources.PcDateTime + MainteAppliCommon.ToDateTimeString(inquiryTime);
        }

        void _btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        void _btnOutputCsv_Click(object sender, EventArgs e)
        {
            string fileName = string.Format(@"EnvMcMeasurementCategorySetting{0}.csv", inquiryTime.ToString("yyyyMMdd_HHmmss"));
            CsvSeparatorSelectForm selectForm = new CsvSeparatorSelectForm();
            selectForm.ShowDialog(this);

            char separator;
            // Button1 gives a comma and Button2 a semicolon; any other result, such as closing the
            // dialog, cancels without creating a file.
            switch (selectForm.SelectedButton)
            {
                case CsvSeparatorSelectForm.eSelectedButton.Button1: separator = ','; break;
                case CsvSeparatorSelectForm.eSelectedButton.Button2: separator = ';'; break;
                default: return;
            }

            try
            {
                // CSV書き込みクラスを取得
                using (CsvWriter writer = new CsvWriter(fileName, separator))
                {
                    // ヘッダ部を書く
                    writer.WriteLine(new object[] {
                        Resources.MainForm_008 + @":" + _address.ToString(),  // ユニット使用番号
                        Resources.MainForm_009 + @":" + MainProcess.mtNetLibrary.UnitAttributeInfo[_address].AttributeName});  // ユニット属性名称
                    // 日付
                    writer.WriteLine(new object[] { Resources.MonitorDateString, MainteAppliCommon.ToDateTimeString(inquiryTime) });

                    // 改行
                    writer.WriteBlankLine();

                    // データ部を書く
                    // 見出し
                    writer.WriteLine(new object[] {
                    _dgvList.Columns[0].HeaderText,
                    _dgvList.Columns[1].HeaderText,
                    _dgvList.Columns[2].HeaderText
                    });

                    // 明細
                    for (int row = 0; row < _historyModels.Count; row++)
                    {
                        // Reads _historyModels rather than grid cells, formatted the same way as
                        // the grid fill, so every entry is written even if the grid shows fewer.
                        writer.WriteLine(new object[] {
                            MainteAppliCommon.ToDateTimeString(_historyModels[row].Time),
                            Resources.CaptionCh + _historyModels[row].ChNo.ToString(),
                            _envMcMeasurementCategorySetting.UnitCodeToString(_historyModels[row].UnitCode)
                            });
                    }

                }
            }
            catch (Exception)
            {
                // Any failure to create or write the file lands here, and the return skips opening
                // Explorer.
                MessageBox.Show(this, Resources.Message_OutputFileFailed,
                    Resources.Message_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);

                return;

            }

            System.Diagnostics.Process.Start("EXPLORER.EXE", Path.GetDirectoryName(Path.GetFullPath(fileName)));
        }

        // 環境調整制御:計測カテゴリ制限設定:送信履歴表示の画面表示行数
        private static int _DisplayCount = 10;
        // 送信履歴内容モニタリンググリッド描画データ作成
        /// <summary>
        /// 送信履歴内容モニタリンググリッド描画データ作成
        /// </summary>
        private void MonSendHistoryGrid()
        {
            // 計測カテゴリ制限設定で取得
            bool result = false;
            // Created with false and set to Marquee, since the request reports no progress;
            // ShowDialog below blocks the UI thread until the worker closes it.
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (m, n) =>
            {
                // Runs on a worker thread; the ref parameter lets the call replace the list, so
                // later reads must go through the field.
                result = this._envMcMeasurementCategorySetting.SendMeasureUnitHistoryMonitor(this._address, ref this._historyModels);
                // The worker thread cannot touch the dialog directly, so closing and disposing are
                // marshalled to the UI thread.
                this.Invoke((MethodInvoker)(() =>
                {
                    waitForm.Close();
                    waitForm.Dispose();
                }));
            };
            bw.RunWorkerAsync();
            waitForm.ShowDialog(this);

            // Read only after ShowDialog returns, which happens once the worker has set result and
            // closed the dialog.
            if (result)
            {
                for (int i = 0; i < this._historyModels.Count; i++)
                {
                    this._dgvList[0, i].Value = MainteAppliCommon.ToDateTimeString(this._historyModels[i].Time);
                    this._dgvList[1, i].Value = Resources.CaptionCh + this._historyModels[i].ChNo.ToString();
                    this._dgvList[2, i].Value = _envMcMeasurementCategorySetting.UnitCodeToString(this._historyModels[i].UnitCode);
                }
            }
            else
            {
                // On failure the grid keeps its empty rows and the form stays open.
                MessageBox.Show(this, Resources.EnvMcMeasurementCategorySettingForm_MonitorFailed,
                    Resources.Message_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the Form and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><b>true</b> to release both managed and unmanaged resources; <b>false</b> to
        /// release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if the designer added container-owned components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnvMcMeasurementCategorySettingForm));
            this._dgvList = new System.Windows.Forms.DataGridView();
            this._col_DateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._col_Channel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._col_JudgCondition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._col_UnitAttName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._btnOutputCsv = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            this._lblDateTime = new System.Windows.Forms.Label();
            this._col_DateTimes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._col_Channels = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._col_JudgCondition1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._col_UnitAttName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // _dgvList
            // 
            this._dgvList.AllowUserToAddRows = false;
            this._dgvList.AllowUserToDeleteRows = false;
            this._dgvList.AllowUserToResizeColumns = false;
            this._dgvList.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this._dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._col_DateTime,
            this._col_Channel,
            this._col_JudgCondition,
            this._col_UnitAttName});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvList.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this._dgvList, "_dgvList");
            this._dgvList.MultiSelect = false;
            this._dgvList.Name = "_dgvList";
            this._dgvList.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this._dgvList.RowHeadersVisible = false;
            this._dgvList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._dgvList.RowTemplate.Height = 21;
            this._dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this._dgvList.TabStop = false;
            // 
            // _col_DateTime
            // 
            resources.ApplyResources(this._col_DateTime, "_col_DateTime");
            this._col_DateTime.Name = "_col_DateTime";
            this._col_DateTime.ReadOnly = true;
            this._col_DateTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._col_DateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _col_Channel
            // 
            resources.ApplyResources(this._col_Channel, "_col_Channel");
            this._col_Channel.Name = "_col_Channel";
            this._col_Channel.ReadOnly = true;
            this._col_Channel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._col_Channel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _col_JudgCondition
            // 
            resources.ApplyResources(this._col_JudgCondition, "_col_JudgCondition");
            this._col_JudgCondition.Name = "_col_JudgCondition";
            this._col_JudgCondition.ReadOnly = true;
            this._col_JudgCondition.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._col_JudgCondition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _col_UnitAttName
            // 
            resources.ApplyResources(this._col_UnitAttName, "_col_UnitAttName");
            this._col_UnitAttName.Name = "_col_UnitAttName";
            this._col_UnitAttName.ReadOnly = true;
            this._col_UnitAttName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._col_UnitAttName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _btnOutputCsv
            // 
            resources.ApplyResources(this._btnOutputCsv, "_btnOutputCsv");
            this._btnOutputCsv.Name = "_btnOutputCsv";
            this._btnOutputCsv.UseVisualStyleBackColor = true;
            this._btnOutputCsv.Click += new System.EventHandler(this._btnOutputCsv_Click);
            // 
            // _btnClose
            // 
            resources.ApplyResources(this._btnClose, "_btnClose");
            this._btnClose.Name = "_btnClose";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // _lblDateTime
            // 
            resources.ApplyResources(this._lblDateTime, "_lblDateTime");
            this._lblDateTime.Name = "_lblDateTime";
            // 
            // _col_DateTimes
            // 
            resources.ApplyResources(this._col_DateTimes, "_col_DateTimes");
            this._col_DateTimes.Name = "_col_DateTimes";
            this._col_DateTimes.ReadOnly = true;
            this._col_DateTimes.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._col_DateTimes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _col_Channels
            // 
            resources.ApplyResources(this._col_Channels, "_col_Channels");
            this._col_Channels.Name = "_col_Channels";
            this._col_Channels.ReadOnly = true;
            this._col_Channels.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._col_Channels.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _col_JudgCondition1
            // 
            resources.ApplyResources(this._col_JudgCondition1, "_col_JudgCondition1");
            this._col_JudgCondition1.Name = "_col_JudgCondition1";
            this._col_JudgCondition1.ReadOnly = true;
            this._col_JudgCondition1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._col_JudgCondition1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _col_UnitAttName1
            // 
            this._col_UnitAttName1.Name = "_col_UnitAttName1";
            this._col_UnitAttName1.ReadOnly = true;
            this._col_UnitAttName1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._col_UnitAttName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this._col_UnitAttName1, "_col_UnitAttName1");
            // 
            // EnvMcMeasurementCategorySettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._lblDateTime);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._btnOutputCsv);
            this.Controls.Add(this._dgvList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnvMcMeasurementCategorySettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.EnvMcMeasurementCategorySettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this._dgvList)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView _dgvList;

        private System.Windows.Forms.Button _btnOutputCsv;
        private System.Windows.Forms.Button _btnClose;


        private System.Windows.Forms.DataGridViewTextBoxColumn _col_DateTime;

        private System.Windows.Forms.DataGridViewTextBoxColumn _col_Channel;
        private System.Windows.Forms.DataGridViewTextBoxColumn _col_JudgCondition;
        /// <summary>
        /// A fourth column added to the grid; the fill and export code write only columns 0 to 2,
        /// so this column stays empty.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn _col_UnitAttName;
        private System.Windows.Forms.Label _lblDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn _col_DateTimes;
        private System.Windows.Forms.DataGridViewTextBoxColumn _col_Channels;
        private System.Windows.Forms.DataGridViewTextBoxColumn _col_JudgCondition1;
        private System.Windows.Forms.DataGridViewTextBoxColumn _col_UnitAttName1;
    }
}
