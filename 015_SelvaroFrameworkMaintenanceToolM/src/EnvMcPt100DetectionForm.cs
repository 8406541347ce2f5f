/*
 * Shows the temperatures read from one unit's three ambient PT100 sensors in a read-only grid, and
 * can save them to a CSV file. When the form loads, it labels the grid rows and then runs
 * EnvMcPt100Detection's send on a BackgroundWorker while a modal wait dialog blocks the UI. It
 * copies the returned values into the grid only when the send reports success. The
 * envMcPt100DetectedTemperature array is filled by that send and read by both the grid fill and
 * the CSV export. The date field is set after the read finishes and is used for the on-screen
 * label, the file name and the monitor-date line of the file.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 周囲温度検知（PT100）画面クラス。
    /// </summary>
    public class EnvMcPt100DetectionForm : Form
    {
        #region メンバ変数

        /// <summary>
        /// 周囲温度センサ検出温度のグリッド行数
        /// </summary>
        private const int EnvMcPt100DetectionGridRowCount = 3;

        /// <summary>
        /// 周囲温度検知（PT100）情報
        /// </summary>
        private EnvMcPt100Detection detection;

        /// <summary>
        /// 対象ユニットの送信先アドレス
        /// </summary>
        private int address;

        /// <summary>
        /// 監視日時
        /// </summary>
        private DateTime date;

        /// <summary>
        /// 周囲温度センサ検出温度
        /// </summary>
        string[] envMcPt100DetectedTemperature = new string[EnvMcPt100DetectionGridRowCount];

        /// <summary>
        /// デザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// Has 4 rows: row 0 is the header and rows 1 to 3 are the sensors, with labels in column 0
        /// and temperatures in column 1. Editing, sorting and dragging are turned off.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid envMcPt100DetectionGrid;
        private System.Windows.Forms.Label detectDateLabel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnCsvOutput;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 周囲温度検知（PT100）画面コンストラクタ。
        /// </summary>
        /// <param name="addr">対象一体の送信先アドレス</param>
        public EnvMcPt100DetectionForm(int addr)
        {
            // Must run first, because the grid and label fields are only created here and Load
            // uses them.
            InitializeComponent();
            this.address = addr;
            // Wraps the library instance shared through MainProcess, so the monitor request goes
            // through that common object.
            this.detection = new EnvMcPt100Detection(MainProcess.mtNetLibrary);
        }

        #endregion

        #region イベント

        /// <summary>
        /// 周囲温度検知（PT100）画面ロード時のイベントハンドラ。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void EnvMcPt100DetectionFormLoad(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);

            // Starts at 1 because row 0 is the header, so rows 1 to 3 map to sensors 1 to 3.
            for (int i = 1; i <= EnvMcPt100DetectionGridRowCount; ++i)
            {
                // Row i gets Resources.CaptionNo followed by i. The CSV body rebuilds the same
                // label text.
                this.envMcPt100DetectionGrid[i, 0] = Resources.CaptionNo + i.ToString();

            }

            // Returns only after the wait dialog closes, so the grid already holds the result (or
            // the failure message has been shown) before styling is applied.
            GetDateEnvMcPt100DetectionMonitorGrid();
            // Later code uses the grid reference returned here, not the one InitializeComponent
            // created.
            envMcPt100DetectionGrid = DpiSetting.GetFlexGridStyle(this, envMcPt100DetectionGrid);

            // 監視日時=当日日時をセットする
            this.date = System.DateTime.Now;
            // Because this is set after the read, the displayed time and the CSV file name both
            // reflect the moment the read finished.
            this.detectDateLabel.Text = Resources.PcDateTime + MainteAppliCommon.ToDateTimeString(this.date);
        }

        /// <summary>
        /// キャンセルボタン押下時のイベントハンドラ。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnCancelClick(object sender, EventArgs e)
        {
            // 周囲温度検知（PT100）画面を閉じる。
            this.Close();
        }

        /// <summary>
        /// CSV保存ボタンクリック時のイベントハンドラ。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnCsvOutputClick(object sender, EventArgs e)
        {
            // CSVファイルの出力先パスを指定
            string constTargetDir = string.Format(@"{0}", this.date.ToString("yyyyMMddHHmmss")); ;

            // ---区切り文字ダイアログ表示 -------------
            CsvSeparatorSelectForm csvSeparatorSelectForm = new CsvSeparatorSelectForm();
            csvSeparatorSelectForm.ShowDialog(this);
            char csvSeparator;
            // Only the first two buttons map to a separator. For example, Button1 gives ','.
            switch (csvSeparatorSelectForm.SelectedButton)
            {
                case CsvSeparatorSelectForm.eSelectedButton.Button1:
                    csvSeparator = ',';
                    break;

                case CsvSeparatorSelectForm.eSelectedButton.Button2:
                    csvSeparator = ';';
                    break;

                default:
                    // Closing the dialog any other way cancels the export, so no file is written.
                    return;
            }

            // ファイル出力
            try
            {
                // The target is just the 14-digit yyyyMMddHHmmss text of the monitor time.
                using (CsvWriter csvWriter = new CsvWriter(constTargetDir, csvSeparator))
                {
                    // Writes the address padded to three digits (5 becomes "005") and the
                    // attribute name looked up with the same address as the index.
                    csvWriter.WriteLine(
                     Resources.MainForm_008 + ":" + address.ToString("000"),
                     Resources.MainForm_009 + ":" + MainProcess.mtNetLibrary.UnitAttributeInfo[this.address].AttributeName);

                    csvWriter.WriteLine(Resources.MonitorDateString, MainteAppliCommon.ToDateTimeString(this.date));
                    csvWriter.WriteBlankLine();

                    // ヘッダ行
                    csvWriter.WriteLine(envMcPt100DetectionGrid.Cols[0].Caption, envMcPt100DetectionGrid.Cols[1].Caption);

                    // 項目内容
                    for (int row = 0; row < EnvMcPt100DetectionGridRowCount; ++row)
                    {
                        // Reads the array, not the grid cells. Index 0 to 2 corresponds to grid
                        // rows 1 to 3.
                        csvWriter.WriteLine(Resources.CaptionNo + (row + 1), envMcPt100DetectedTemperature[row]);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while writing ends up here, and the return at the end of this
                // block means Explorer is not opened.
                MessageBox.Show(
                    this,
                    Resources.Message_OutputFileFailed,
                    Resources.Message_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation
                    );

                return;
            }

            // エクスプローラを開く
            System.Diagnostics.Process.Start(
                "Explorer",
                System.IO.Path.GetDirectoryName(constTargetDir));

            // 処理修了
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// 周囲温度検知（PT100）のモニタを行い、結果を表示する。
        /// </summary>
        private void GetDateEnvMcPt100DetectionMonitorGrid()
        {
            // The lambda captures this flag. It is written on the worker thread and read only
            // after ShowDialog returns.
            bool monResult = false;
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            // Marquee style is used because the send reports no progress.
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, eva) =>
            {
                try
                {
                    // The field is passed by ref, so the send fills or replaces the array that
                    // both the grid fill and the CSV export read.
                    monResult = this.detection.SendPt100DetectionMonitor(address, ref envMcPt100DetectedTemperature);
                }
                finally
                {
                    // Closing the wait form has to be marshalled to the UI thread. Closing it is what
                    // ends the modal ShowDialog call and lets the caller continue, also when the send
                    // throws (monResult then stays false and the failure is shown).
                    this.BeginInvoke(new MethodInvoker(delegate () { waitForm.Close(); waitForm.Dispose(); }));
                }
            };
            // Started before ShowDialog. The close is queued with BeginInvoke, so it is handled by
            // the dialog's modal message loop even if the send finishes very quickly.
            worker.RunWorkerAsync();

            // WaitForm画面を表示する
            waitForm.ShowDialog(this);

            // Reached only after the wait form has closed, which happens after the worker's send
            // has ended.
            if (monResult)
            {
                // On success column 1 is filled. On failure it stays empty and the form remains
                // open.
                SetDateEnvMcPt100DetectionMonitorGrid();

            }
            else
            {
                MessageBox.Show(
                            this,
                            Resources.EnvMcPt100DetectionForm_MonitorFailed,
                            Resources.Message_Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 検知温度をFlexGridの表に設定します。
        /// </summary>
        private void SetDateEnvMcPt100DetectionMonitorGrid()
        {
            // Grid row r takes array index r - 1, so row 1 takes index 0.
            for (int row = 1; row <= EnvMcPt100DetectionGridRowCount; ++row)
            {
                this.envMcPt100DetectionGrid[row, 1] =
                    this.envMcPt100DetectedTemperature[row - 1];
            }
        }
        #endregion

        #region デザイナ

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnvMcPt100DetectionForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.envMcPt100DetectionGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.detectDateLabel = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCsvOutput = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.envMcPt100DetectionGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // envMcPt100DetectionGrid
            // 
            this.envMcPt100DetectionGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.envMcPt100DetectionGrid.AllowEditing = false;
            this.envMcPt100DetectionGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.envMcPt100DetectionGrid, "envMcPt100DetectionGrid");
            this.envMcPt100DetectionGrid.Name = "envMcPt100DetectionGrid";
            this.envMcPt100DetectionGrid.Rows.Count = 4;
            this.envMcPt100DetectionGrid.Rows.DefaultSize = 21;
            this.envMcPt100DetectionGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.envMcPt100DetectionGrid.StyleInfo = resources.GetString("envMcPt100DetectionGrid.StyleInfo");
            this.envMcPt100DetectionGrid.TabStop = false;
            this.envMcPt100DetectionGrid.UseCompatibleTextRendering = true;
            // 
            // detectDateLabel
            // 
            resources.ApplyResources(this.detectDateLabel, "detectDateLabel");
            this.detectDateLabel.Name = "detectDateLabel";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // btnCsvOutput
            // 
            resources.ApplyResources(this.btnCsvOutput, "btnCsvOutput");
            this.btnCsvOutput.Name = "btnCsvOutput";
            this.btnCsvOutput.UseVisualStyleBackColor = true;
            this.btnCsvOutput.Click += new System.EventHandler(this.BtnCsvOutputClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EnvMcPt100DetectionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.detectDateLabel);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCsvOutput);
            this.Controls.Add(this.envMcPt100DetectionGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnvMcPt100DetectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.EnvMcPt100DetectionFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.envMcPt100DetectionGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
