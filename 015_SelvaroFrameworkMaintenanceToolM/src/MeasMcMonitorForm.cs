/*
 * Reads one unit's monitor settings and measured values through a MeasMcMonitor built on the
 * shared library. It shows them in three tabbed grids (current, cumulative, adjustment) and writes
 * the selected tab to a CSV file. Four delegate arrays, filled in the constructor, are indexed by
 * the selected tab, so clearing, header building, value fetching and file output all dispatch on
 * tabControl.SelectedIndex. The settings held in encodedMonitorSetBuffer are shared state: the
 * header builders and display methods walk its ChPulseSetting in the same order and skip
 * unconfigured inputs, so each value lands on its header row. Each value read runs on a
 * BackgroundWorker behind a modal wait dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// The selected address, the settings buffer and the last monitor time are the form's working
    /// state, and an address change rereads all of them through MonitorMeasMc.
    /// </summary>
    public class MeasMcMonitorForm : Form
    {
        /// <summary>
        /// 区切り文字
        /// </summary>
        private readonly char delimiter = '\n';
        /// <summary>
        /// 現在メーカーから読み出したモニタ設定
        /// </summary>
        private MeasMcSettingModel encodedMonitorSetBuffer = new MeasMcSettingModel();
        /// <summary>
        /// メーカーに保存された設定、現在メーカーから読み出された値を表示するクラス
        /// </summary>
        private MeasMcMonitor measMcMonitor;
        /// <summary>
        /// 移設メーカー監視アドレス
        /// </summary>
        private int selectedUnitAddress;
        /// <summary>
        /// 現在値計測を行った日時
        /// </summary>
        private DateTime currentValueMonitorDate;
        /// <summary>
        /// 表示されたデータを削除する
        /// </summary>
        private clearGridRowsDelegate[] clearGridRows;
        /// <summary>
        /// 伝送ラインに接続された移設メーカーの状態を画面上に表示する
        /// </summary>
        private updateGridDelegate[] updateGridRows;
        /// <summary>
        /// 現在画面に表示されたデータをファイルに出力する
        /// </summary>
        private outputFileDelegate[] outputFile;
        /// <summary>
        /// グリッドヘッダーを更新する
        /// </summary>
        private initGridHeaderDelegate[] initGridHeader;

        #region コントロール

        private IContainer components;
        private GradientLabel lblAddressCaption;
        private GradientLabel lblDispAdress;
        private GradientLabel lblDispName;
        private GradientLabel lblNameCaption;
        private Button btnChangeAdr;
        /// <summary>
        /// Its text is set by UpdateMonitorDateAndTimeLabel. It is shown on screen and is also
        /// copied into each CSV file's header block by CreateMonitorInformation.
        /// </summary>
        private Label lblLatestMonitorDate;
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuUnitSetting;
        private ToolStripMenuItem menuChargeZone;
        private ToolStripMenuItem menuDipSwitch;
        private ToolStripMenuItem menuPowerHistory;
        private ToolStripMenuItem menuPulseUnitPrice;
        private GradientLabel lblMonthDateCaption;
        private GradientLabel lblMonthDate;
        private Button btnClose;
        private Button btnCurrentTimeFetch;
        private Button btnFileOutput;
        /// <summary>
        /// Holds one row per configured input: column 0 is the header text, column 1 the measured
        /// value and column 2 the pulse count.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridViewCurrent;
        private Button btnReload;
        /// <summary>
        /// Has two fixed rows, and row 1 holds the unit-price captions. Each data row holds the
        /// five unit-price values of one configured input.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridViewCurrentUnitPrice;
        /// <summary>
        /// The page order (current, cumulative, adjustment) is the index order that every delegate
        /// array relies on.
        /// </summary>
        private TabControl tabControl;
        private TabPage tabCurrent;
        private TabPage tabAccumulate;
        private TabPage tabAdjustment;
        /// <summary>
        /// Has five data rows per configured input and one column per returned span, with each
        /// span's date in row 0.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridViewAccumulate;
        /// <summary>
        /// Same layout as the cumulative grid, filled from the adjustment read instead.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridViewAdjustment;
        private GradientLabel lblLatestMonitorDateCaption;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 移設メーカー監視の初期化
        /// </summary>
        /// <param name="address">移設メーカーの監視対象アドレス</param>
        public MeasMcMonitorForm(int address)
        {
            // The controls exist after this call, but grid rows and values are only added later,
            // from the Load handler.
            InitializeComponent();

            // The library instance is shared with the rest of the program. It also supplies
            // UnitAttributeInfo, from which the unit name is read by address.
            this.measMcMonitor = new MeasMcMonitor(MainProcess.mtNetLibrary);
            this.selectedUnitAddress = address;
            // Entry 0 serves the current-value tab, entry 1 the cumulative tab and entry 2 the
            // adjustment tab, matching the order in which the pages are added to tabControl. A new
            // tab needs an entry in all four arrays, or dispatching on its index throws
            // IndexOutOfRangeException.
            this.clearGridRows = new clearGridRowsDelegate[]
            {
                ClearCurrentGrid,
                ClearAccumulateGrid,
                ClearAdjustmentGrid
            };
            // Header builders add the data rows that the update delegates later fill. Both callers
            // of updateGridRows therefore call the header builder for the same index first.
            this.initGridHeader = new initGridHeaderDelegate[]
            {
                this.initCurrentValueGridHeader,
                this.initCumulativeValueGridHeader,
                this.initAdjustmentValueGridHeader,
            };
            // Each update returns false when a read fails, and its callers then show a warning.
            this.updateGridRows = new updateGridDelegate[]
            {
                this.UpdateCurrentValueGrid,
                this.UpdateCummulativeValueGrid,
                this.UpdateAdjustmentValueGrid
            };
            // Each output method takes the separator chosen by the user and returns false if
            // writing throws.
            this.outputFile = new outputFileDelegate[]
            {
                this.OutputCurrentFile,
                this.OutputCumulativeFile,
                this.OutputAdjustmentFile
            };
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 各グリッドの初期処理
        /// </summary>
        private void InitializeGrid()
        {
            // C1FlexGridのセルを結合する。
            this.gridViewCurrentUnitPrice.Rows[0].AllowMerging = true;
            // Row 1 is the second fixed row of this grid (Rows.Fixed is 2 in the designer).
            // Copying the row-0 caption into it keeps column 0 labelled on both header rows.
            this.gridViewCurrentUnitPrice[1, 0] = this.gridViewCurrentUnitPrice[0, 0];
            // Columns from 1 on get the unit-price caption plus a running number, so with six
            // columns they read caption1 to caption5. DisplayCurrentCoreMeasuredValueGridView
            // writes table n into column Cols.Fixed + n − 1, so the captions line up when
            // Cols.Fixed is 1.
            for (int i = 1; i < this.gridViewCurrentUnitPrice.Cols.Count; i++)
            {
                this.gridViewCurrentUnitPrice[1, (i)] = Properties.Resources.MeasMcMonitorForm_UnitPriceStr + i.ToString();
            }
            // Row 0 of these grids receives one date per span column from displayMonitorResult.
            // Allowing merging there lets adjacent equal cells in that row display as one.
            this.gridViewAccumulate.Rows[0].AllowMerging = true;
            this.gridViewAdjustment.Rows[0].AllowMerging = true;
        }

        /// <summary>
        /// タブコントロールされたグリッドをクリアする
        /// </summary>
        private void ClearGrid()
        {
            // Clears only the grid or grids on the selected tab, and the other tabs keep their
            // rows.
            int selectIndex = this.tabControl.SelectedIndex;
            this.clearGridRows[selectIndex]();
        }

        /// <summary>
        /// 各グリッドに移設メーカーの情報を取得し、表示する
        /// </summary>
        private void MonitorMeasMc()
        {
            // Clearing first means a failed settings read leaves an empty grid instead of rows
            // left over from the previous address.
            int selectIndex = this.tabControl.SelectedIndex;
            this.clearGridRows[selectIndex]();

            // The settings buffer is passed by ref, so it holds this read's result afterwards, and
            // every later header build, display and fetch reads ChPulseSetting from it. On failure
            // only the warning is shown and the grid stays empty.
            if (this.measMcMonitor.SendSettingMonitor(this.selectedUnitAddress, ref this.encodedMonitorSetBuffer))
            {
                // Headers must come before values, because the display methods write into rows
                // that only exist once the header builder has added them.
                this.initGridHeader[selectIndex]();
                // The adjustment day label is refreshed whether or not the unit reports a
                // configuration.
                this.lblMonthDate.Text = this.encodedMonitorSetBuffer.AdjustmentDayToString();
                // With no configuration the tab keeps just its header rows: no value read is
                // attempted and no message is shown.
                if (this.encodedMonitorSetBuffer.IsConfigured())
                {
                    // A false result shows the failure warning, and anything the update managed to
                    // display stays on screen.
                    if (this.updateGridRows[selectIndex]() == false)
                    {
                        System.Windows.Forms.MessageBox.Show(this, Properties.Resources.MeasMcMonitorForm_Message_MonitorMeasuredValueFailed, Properties.Resources.Message_Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, Properties.Resources.MeasMcMonitorForm_Message_MonitorSettingFailed, Properties.Resources.Message_Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
        }

        /// <summary>
        /// 現在値のグリッドを空にする
        /// </summary>
        private void ClearCurrentGrid()
        {
            // Setting Rows.Count to Rows.Fixed drops every data row but keeps the header rows: two
            // for the unit-price grid and one for the current grid.
            this.gridViewCurrent.Rows.Count = this.gridViewCurrent.Rows.Fixed;
            this.gridViewCurrentUnitPrice.Rows.Count = this.gridViewCurrentUnitPrice.Rows.Fixed;
        }

        /// <summary>
        /// 積算値グリッドのセルを初期化する
        /// </summary>
        private void ClearAccumulateGrid()
        {
            // Besides dropping the data rows, this blanks the date captions in row 0.
            // displayMonitorResult writes one date per span, so a later read with fewer spans
            // would otherwise leave old dates in the extra columns.
            this.gridViewAccumulate.Rows.Count = this.gridViewAccumulate.Rows.Fixed;
            for (int colIndex = this.gridViewAccumulate.Cols.Fixed; colIndex < this.gridViewAccumulate.Cols.Count; colIndex++)
            {
                this.gridViewAccumulate[0, colIndex] = string.Empty;
            }
        }

        /// <summary>
        /// 調定値グリッドのセルを初期化する
        /// </summary>
        private void ClearAdjustmentGrid()
        {
            // Same as the cumulative grid: the data rows are removed and the span dates in row 0
            // are blanked from the first non-fixed column on.
            this.gridViewAdjustment.Rows.Count = this.gridViewAdjustment.Rows.Fixed;
            for (int colIndex = this.gridViewAdjustment.Cols.Fixed; colIndex < this.gridViewAdjustment.Cols.Count; colIndex++)
            {
                this.gridViewAdjustment[0, colIndex] = string.Empty;
            }
        }

        /// <summary>
        /// 現在値グリッドのヘッダー情報の表示
        /// </summary>
        public void initCurrentValueGridHeader()
        {
            // Both counters start right after their grid's fixed rows and advance together, so row
            // r of each grid belongs to the same input.
            int currentGridRowIndex = this.gridViewCurrent.Rows.Fixed;
            int adjustmentGridRowIndex = this.gridViewCurrentUnitPrice.Rows.Fixed;
            // DisplayChMeasuredValueGridView and DisplayCurrentCoreMeasuredValueGridView walk this
            // same dictionary with the same IsConfigured filter, which is what keeps their values
            // on these rows.
            foreach (KeyValuePair<int, PulseSettingModel> pair in this.encodedMonitorSetBuffer.ChPulseSetting)
            {
                if (pair.Value.IsConfigured)
                {
                    //[入力点番号]:[パルス重み],[単位]
                    string headerValue = "[" + pair.Key.ToString() + "] : " + pair.Value.Weight.ToString("0.000") + "," + pair.Value.GetUnitCodeString();
                    this.gridViewCurrent.Rows.Add();
                    this.gridViewCurrent[currentGridRowIndex, 0] = headerValue;
                    this.gridViewCurrentUnitPrice.Rows.Add();
                    this.gridViewCurrentUnitPrice[adjustmentGridRowIndex, 0] = headerValue;
                    currentGridRowIndex++;
                    adjustmentGridRowIndex++;
                }
            }
            // The grid returned by DpiSetting.GetFlexGridStyle is stored back in the field, so
            // later code works with whatever grid it returns.
            this.gridViewCurrent = DpiSetting.GetFlexGridStyle(this, this.gridViewCurrent);
            this.gridViewCurrentUnitPrice = DpiSetting.GetFlexGridStyle(this, this.gridViewCurrentUnitPrice);
        }

        /// <summary>
        /// 積算値グリッドヘッダー情報の表示
        /// </summary>
        public void initCumulativeValueGridHeader()
        {
            int gridRowIndex = this.gridViewAccumulate.Rows.Fixed;
            foreach (KeyValuePair<int, PulseSettingModel> pair in this.encodedMonitorSetBuffer.ChPulseSetting)
            {
                // The header holds this.delimiter ('\n') between the input part and the
                // rate-and-unit part. createLineData later splits column 0 on it into two CSV
                // fields, so the header must contain exactly one delimiter.
                if (pair.Value.IsConfigured)
                {
                    // [入力点番号]:[単価],[単位]
                    string headerValue = Properties.Resources.RoomDataMonitorForm_1_0
                        + pair.Key.ToString()
                        + this.delimiter
                        + Properties.Resources.CaptionSingleRate
                        + pair.Value.GetUnitCodeString()
                        + Properties.Resources.RoomDataMonitorForm_1_1;

                    // Each configured input gets five rows, one per unit-price table 1 to 5:
                    // column 0 repeats the input header and column 1 names the table. With two
                    // configured inputs and one fixed row, the data rows are 1 to 10.
                    for (int unitPriceTable = 1; unitPriceTable <= 5; unitPriceTable++)
                    {
                        this.gridViewAccumulate.Rows.Add();
                        this.gridViewAccumulate[gridRowIndex, 0] = headerValue;
                        this.gridViewAccumulate[gridRowIndex, 1] = Properties.Resources.MeasMcMonitorForm_UnitPriceStr + unitPriceTable.ToString();
                        gridRowIndex++;
                    }
                }
            }
            // As with the current grid, the styled grid that is returned replaces the field.
            this.gridViewAccumulate = DpiSetting.GetFlexGridStyle(this, this.gridViewAccumulate);
        }

        /// <summary>
        /// 調定値グリッドヘッダー情報の表示
        /// </summary>
        public void initAdjustmentValueGridHeader()
        {
            // Builds the same five-rows-per-input layout as the cumulative grid, which
            // displayMonitorResult's step of five relies on.
            int gridRowIndex = this.gridViewAdjustment.Rows.Fixed;
            foreach (KeyValuePair<int, PulseSettingModel> pair in this.encodedMonitorSetBuffer.ChPulseSetting)
            {
                int channelIndex = pair.Key;
                PulseSettingModel pulseSetting = pair.Value;
                if (pulseSetting.IsConfigured)
                {
                    // [入力点番号]:[単価],[単位]
                    string headerValue = Properties.Resources.RoomDataMonitorForm_1_0
                        + pair.Key.ToString()
                        + this.delimiter
                        + Properties.Resources.CaptionSingleRate
                        + pair.Value.GetUnitCodeString()
                        + Properties.Resources.RoomDataMonitorForm_1_1;

                    for (int unitPriceTable = 1; unitPriceTable <= 5; unitPriceTable++)
                    {
                        this.gridViewAdjustment.Rows.Add();
                        this.gridViewAdjustment[gridRowIndex, 0] = headerValue;
                        this.gridViewAdjustment[gridRowIndex, 1] = Properties.Resources.MeasMcMonitorForm_UnitPriceStr + unitPriceTable.ToString();
                        gridRowIndex++;
                    }
                }
            }
            this.gridViewAdjustment = DpiSetting.GetFlexGridStyle(this, this.gridViewAdjustment);
        }

        /// <summary>
        /// 現在値を取得し、現在値グリッドに移設メーカーの状態を表示する
        /// </summary>
        /// <returns>処理の結果(取得失敗時は false)</returns>
        private bool UpdateCurrentValueGrid()
        {
            // 現在値入替機能10面を取得し、表示
            MeasMcChMeasuredValueModel currentDataBuffer = new MeasMcChMeasuredValueModel();
            // The first read fills gridViewCurrent with each input's measured value and pulse
            // count. If it fails, the per-price read is skipped.
            if (this.GetChValueMonitorAndViewModal(ref currentDataBuffer))
            {
                this.DisplayChMeasuredValueGridView(currentDataBuffer);
            }
            else
            {
                // The unit-price grid stays hidden until a later per-price read succeeds, and it
                // is shown again at that point.
                this.gridViewCurrentUnitPrice.Visible = false;
                return false;
            }

            // 現在値の日付、入力点、単価を指定して5パルス(各単位)の現在値を取得し、単価別現在値グリッドに表示
            MeasMcCoreMeasuredValueModel currentCoreDataBuffer = new MeasMcCoreMeasuredValueModel();
            // The second read fetches the five per-price values for each configured input. On
            // failure the first grid stays filled and false is returned, with the unit-price
            // grid's visibility left as it was.
            if (GetCoreValueMonitorAndViewModal(ref currentCoreDataBuffer))
            {
                this.gridViewCurrentUnitPrice.Visible = true;
                this.DisplayCurrentCoreMeasuredValueGridView(currentCoreDataBuffer);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 本日積算指示,累積積算指示を実行し、積算値グリッドに取得した値を表示する
        /// </summary>
        /// <returns>処理の結果(取得失敗時は false)</returns>
        private bool UpdateCummulativeValueGrid()
        {
            List<MeasMcCoreMeasuredValueModel> monitorDataBuffer = new List<MeasMcCoreMeasuredValueModel>();
            // On success each entry of the returned list becomes one date column in the cumulative
            // grid.
            if (this.GetCummulativeValueMonitor(ref monitorDataBuffer))
            {
                this.DisplayCummulativeMeasuredValueGridView(monitorDataBuffer);
            }
            else
            {
                // A failed read may still return some spans. These are displayed before false is
                // returned, so the user sees whatever arrived.
                if (monitorDataBuffer.Count > 0)
                {
                    this.DisplayCummulativeMeasuredValueGridView(monitorDataBuffer);

                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 調定値指示を実行し、調定値グリッドに取得した値を表示する
        /// </summary>
        /// <returns>処理の結果(取得失敗時は false)</returns>
        private bool UpdateAdjustmentValueGrid()
        {
            List<MeasMcCoreMeasuredValueModel> monitorDataBuffer = new List<MeasMcCoreMeasuredValueModel>();
            if (this.GetAdjustmentValueMonitor(ref monitorDataBuffer))
            {
                this.DisplayAdjustmentMeasuredValueGridView(monitorDataBuffer);
            }
            else
            {
                // As with the cumulative read, partial results are shown before the failure is
                // reported.
                if (monitorDataBuffer.Count > 0)
                {
                    this.DisplayAdjustmentMeasuredValueGridView(monitorDataBuffer);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 現在値を取得し、待機モーダル画面を立ち上げる
        /// </summary>
        /// <param name="monitorDataBuffer">取得した現在値</param>
        /// <returns>処理の結果(取得失敗時は false)</returns>
        private bool GetChValueMonitorAndViewModal(ref MeasMcChMeasuredValueModel monitorDataBuffer)
        {
            // This is written by the worker thread and read here only after ShowDialog returns.
            // That happens after the worker has assigned it and closed the dialog.
            bool isGetSuccess = false;

            MeasMcChMeasuredValueModel monitorData = new MeasMcChMeasuredValueModel();
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            BackgroundWorker worker = new BackgroundWorker();
            // The blocking library call runs on a worker thread. The wait dialog is then closed
            // through Invoke, because a form may only be closed from the UI thread that owns it.
            worker.DoWork += (s, arg) =>
            {
                isGetSuccess = this.measMcMonitor.SendValueAndPulseMonitor(this.selectedUnitAddress, ref monitorData);
                // Invoke waits until the UI thread processes it, which only happens once
                // ShowDialog's message loop is running, so the dialog cannot be closed before it
                // is shown.
                this.Invoke((MethodInvoker)delegate
                {
                    waitForm.Close();
                    waitForm.Dispose();
                });
            };
            worker.RunWorkerAsync();
            // ShowDialog blocks this method, while still pumping messages, until the worker closes
            // the dialog, and only then are the results copied out.
            waitForm.ShowDialog(this);
            // The local filled by the library call becomes the caller's buffer. On failure the
            // caller gets whatever the call left in it.
            monitorDataBuffer = monitorData;
            return isGetSuccess;
        }

        /// <summary>
        /// 現在値の、日付・入力点・単価を指定して、5パルスの現在値を取得し、待機モーダル画面を立ち上げる
        /// </summary>
        /// <param name="monitorDataBuffer">取得した現在値</param>
        /// <returns>処理の結果(取得失敗時は false)</returns>
        private bool GetCoreValueMonitorAndViewModal(ref MeasMcCoreMeasuredValueModel monitorDataBuffer)
        {
            // Uses the same worker-and-wait-dialog pattern as GetChValueMonitorAndViewModal.
            bool isGetSuccess = false;

            MeasMcCoreMeasuredValueModel monitorData = new MeasMcCoreMeasuredValueModel();
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, arg) =>
            {
                // The read is made for the address and the input settings that this form holds at
                // the time the worker starts.
                isGetSuccess = this.measMcMonitor.SendCurrentValueMonitor(this.selectedUnitAddress, this.encodedMonitorSetBuffer.ChPulseSetting, ref monitorData);
                this.Invoke((MethodInvoker)delegate
                {
                    waitForm.Close();
                    waitForm.Dispose();
                });
            };
            worker.RunWorkerAsync();
            waitForm.ShowDialog(this);
            monitorDataBuffer = monitorData;
            return isGetSuccess;
        }

        /// <summary>
        /// Runs the cumulative read behind the wait dialog, like GetChValueMonitorAndViewModal. It
        /// hands back the list of spans even when the read reports failure, so callers can show
        /// partial results.
        /// </summary>
        private bool GetCummulativeValueMonitor(ref List<MeasMcCoreMeasuredValueModel> monitorDataBuffer)
        {
            bool isGetSuccess = false;

            List<MeasMcCoreMeasuredValueModel> monitorResult = new List<MeasMcCoreMeasuredValueModel>();
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, arg) =>
            {
                isGetSuccess = this.measMcMonitor.SendCumulativeValueMonitor(this.selectedUnitAddress, this.encodedMonitorSetBuffer.ChPulseSetting, ref monitorResult);
                this.Invoke((MethodInvoker)delegate
                {
                    waitForm.Close();
                    waitForm.Dispose();
                });
            };
            worker.RunWorkerAsync();
            waitForm.ShowDialog(this);
            monitorDataBuffer = monitorResult;
            return isGetSuccess;
        }

        /// <summary>
        /// Adjustment counterpart of GetCummulativeValueMonitor, with the same threading and the
        /// same partial-result behaviour.
        /// </summary>
        private bool GetAdjustmentValueMonitor(ref List<MeasMcCoreMeasuredValueModel> monitorDataBuffer)
        {
            bool isGetSuccess = false;

            List<MeasMcCoreMeasuredValueModel> monitorResult = new List<MeasMcCoreMeasuredValueModel>();
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, arg) =>
            {
                isGetSuccess = this.measMcMonitor.SendAdjustmentValueMonitor(this.selectedUnitAddress, this.encodedMonitorSetBuffer.ChPulseSetting, ref monitorResult);
                this.Invoke((MethodInvoker)delegate
                {
                    waitForm.Close();
                    waitForm.Dispose();
                });
            };
            worker.RunWorkerAsync();
            waitForm.ShowDialog(this);
            monitorDataBuffer = monitorResult;
            return isGetSuccess;
        }

        /// <summary>
        /// 取得した現在値を現在値グリッドに表示
        /// </summary>
        /// <param name="currentDataBuffer">取得した現在値</param>
        private void DisplayChMeasuredValueGridView(MeasMcChMeasuredValueModel currentDataBuffer)
        {
            // Walks the configured inputs in the same order as initCurrentValueGridHeader, so each
            // input's value lands on the row whose header names it. MeasuredValue and PulseValue
            // are indexed by the input key and need an entry for every configured key.
            int currentGridRowIndex = this.gridViewCurrent.Rows.Fixed;
            foreach (KeyValuePair<int, PulseSettingModel> pair in this.encodedMonitorSetBuffer.ChPulseSetting)
            {
                int channelIndex = pair.Key;
                PulseSettingModel pulseSetting = pair.Value;
                if (pulseSetting.IsConfigured)
                {
                    // The format "#0.000" always keeps three decimals and at least one integer
                    // digit: 12.3456 shows as 12.346 and 0.5 as 0.500.
                    this.gridViewCurrent[currentGridRowIndex, 1] = currentDataBuffer.MeasuredValue[channelIndex].ToString("#0.000");
                    this.gridViewCurrent[currentGridRowIndex, 2] = currentDataBuffer.PulseValue[channelIndex].ToString(MepConsts.NUMBER_INT64_FORMAT);
                    currentGridRowIndex++;
                }
            }
        }

        /// <summary>
        /// 取得した現在値(単価x)を単価別現在値グリッドに表示
        /// </summary>
        /// <param name="currentCoreDataBuffer">取得した現在値</param>
        private void DisplayCurrentCoreMeasuredValueGridView(MeasMcCoreMeasuredValueModel currentCoreDataBuffer)
        {
            // Here each configured input has one row, and its five unit-price values go across the
            // columns.
            int pCol = this.gridViewCurrentUnitPrice.Cols.Fixed;
            int gridRowIndex = this.gridViewCurrentUnitPrice.Rows.Fixed;
            foreach (KeyValuePair<int, PulseSettingModel> pair in this.encodedMonitorSetBuffer.ChPulseSetting)
            {
                int channelIndex = pair.Key;
                PulseSettingModel pulseSetting = pair.Value;
                if (pulseSetting.IsConfigured)
                {
                    // Each input's dictionary maps unit-price table numbers 1 to 5 to values, and
                    // all five keys are read.
                    Dictionary<int, double> measuredValues = currentCoreDataBuffer.MeasuredValue[channelIndex];

                    for (int unitPriceTable = 1; unitPriceTable <= 5; unitPriceTable++)
                    {
                        // Table n goes to column Cols.Fixed + n − 1: with Cols.Fixed at 1, table 1
                        // is column 1 and table 5 is column 5.
                        var columnIndex = pCol + unitPriceTable - 1;
                        this.gridViewCurrentUnitPrice[gridRowIndex, columnIndex] = measuredValues[unitPriceTable].ToString("#0.000");
                    }
                    gridRowIndex++;
                }
            }
        }

        /// <summary>
        /// 取得した積算値を積算値グリッドに表示
        /// </summary>
        /// <param name="monitorResultBuffer"></param>
        private void DisplayCummulativeMeasuredValueGridView(List<MeasMcCoreMeasuredValueModel> monitorResultBuffer)
        {
            // The cumulative and adjustment grids share one layout, so both go through
            // displayMonitorResult.
            displayMonitorResult(this.gridViewAccumulate, monitorResultBuffer);
        }

        /// <summary>
        /// 取得した調定値を調定値グリッドに表示
        /// </summary>
        /// <param name="monitorResultBuffer"></param>
        private void DisplayAdjustmentMeasuredValueGridView(List<MeasMcCoreMeasuredValueModel> monitorResultBuffer)
        {
            displayMonitorResult(this.gridViewAdjustment, monitorResultBuffer);
        }

        /// <summary>
        /// Each list entry is one span and becomes one column, starting at Cols.Fixed, with its
        /// date in row 0. Each configured input owns a block of five rows in header order, with
        /// table n at offset n − 1 in its block. The grid must already have a column for every
        /// span.
        /// </summary>
        private void displayMonitorResult(C1.Win.C1FlexGrid.C1FlexGrid grid, List<MeasMcCoreMeasuredValueModel> monitorResultBuffer)
        {
            // グリッドに表示
            int pCol = grid.Cols.Fixed;
            for (int spanIndex = 0; spanIndex < monitorResultBuffer.Count; spanIndex++)
            {
                // Span 0 goes to the first non-fixed column, span 1 to the next, and so on.
                int gridColIndex = pCol + spanIndex;
                MeasMcCoreMeasuredValueModel monitorResult = monitorResultBuffer[spanIndex];
                // Row 0 is the fixed header row, which the clear methods blank before each read.
                grid[0, gridColIndex] = MainteAppliCommon.ToDateString(monitorResult.Date);

                int gridRowIndex = grid.Rows.Fixed;
                foreach (KeyValuePair<int, PulseSettingModel> pair in this.encodedMonitorSetBuffer.ChPulseSetting)
                {
                    int channelIndex = pair.Key;
                    PulseSettingModel pulseSetting = pair.Value;
                    // The row index advances by five for every configured input, whether or not its
                    // data is present in this span, so the rows line up with the header rows.
                    if (pulseSetting.IsConfigured && monitorResult.MeasuredValue.ContainsKey(pair.Key))
                    {
                        Dictionary<int, double> measuredValues = monitorResult.MeasuredValue[channelIndex];

                        for (int unitPriceTable = 1; unitPriceTable <= 5; unitPriceTable++)
                        {
                            var tableRowIndex = gridRowIndex + unitPriceTable - 1;
                            // For example, a block starting at row 6 puts table 3 on row 8.
                            grid[tableRowIndex, gridColIndex] = measuredValues[unitPriceTable].ToString("#0.000");
                        }
                        gridRowIndex+=5;
                    }
                    else if (pulseSetting.IsConfigured)
                    {
                        gridRowIndex += 5;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// 現在画面に表示されたデータをファイルに出力する(現在値用)
        /// </summary>
        private bool OutputCurrentFile(char separator)
        {
            // CSVファイルのフォルダ、名前を指定
            string csvFilePath = string.Format(MtResources.OutputFilePath_MeasMc_CurrentMonitor, this.currentValueMonitorDate.ToString(MepConsts.DATE_TIME_FILGE_LABEL_FORMAT));
            // The file name is built from currentValueMonitorDate, the time set by the last
            // UpdateMonitorDateAndTimeLabel call. Any exception while creating or writing the file
            // is caught and turned into false, which btnFileOutput_Click reports.
            try
            {
                // Layout: the unit information block, a blank line, every row of gridViewCurrent
                // including its header row, another blank line, then every row of
                // gridViewCurrentUnitPrice including both fixed rows.
                using (var csvWriter = new CsvWriter(csvFilePath, separator))
                {
                    // 出力対象移設メーカーの情報を出力
                    csvWriter.Write(this.CreateMonitorInformation(separator));
                    csvWriter.WriteBlankLine();

                    // 選択時刻で測定した10面のデータ
                    for (int rowIndex = 0; rowIndex < this.gridViewCurrent.Rows.Count; rowIndex++)
                    {
                        // GetGridRowData stops at the first empty cell, so a row with a gap is
                        // written with its remaining fields null.
                        object[] csvLine = this.GetGridRowData(this.gridViewCurrent, rowIndex);
                        csvWriter.WriteLine(csvLine);
                    }
                    csvWriter.WriteBlankLine();

                    // 選択時刻で選択面した面の5パルスのデータを出力
                    for (int rowIndex = 0; rowIndex < this.gridViewCurrentUnitPrice.Rows.Count; rowIndex++)
                    {
                        object[] csvLine = this.GetGridRowData(this.gridViewCurrentUnitPrice, rowIndex);
                        csvWriter.WriteLine(csvLine);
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
        /// 現在画面に表示されたデータをファイルに出力する(積算値用)
        /// </summary>
        private bool OutputCumulativeFile(char separator)
        {
            // CSVファイルのフォルダ、名前を指定
            string csvOutputPath = string.Format(MtResources.OutputFilePath_MeasMc_CumulativeMonitor, this.currentValueMonitorDate.ToString(MepConsts.DATE_TIME_FILGE_LABEL_FORMAT));
            // The cumulative and adjustment grids share a layout, so both are written by
            // outputSpanMeasuredValueFile.
            return this.outputSpanMeasuredValueFile(csvOutputPath, separator, this.gridViewAccumulate);
        }

        /// <summary>
        /// 現在画面に表示されたデータをファイルに出力する(調定値用)
        /// </summary>
        private bool OutputAdjustmentFile(char separator)
        {
            // CSVファイルのフォルダ、名前を指定
            string csvOutputPath = string.Format(MtResources.OutputFilePath_MeasMc_AdjustmentMonitor, this.currentValueMonitorDate.ToString(MepConsts.DATE_TIME_FILGE_LABEL_FORMAT));
            return this.outputSpanMeasuredValueFile(csvOutputPath, separator, this.gridViewAdjustment);
        }

        /// <summary>
        /// 現在画面に表示されたデータをファイルに出力する
        /// </summary>
        private bool outputSpanMeasuredValueFile(string csvFilePath, char separator, C1.Win.C1FlexGrid.C1FlexGrid grid)
        {
            // The header line is rebuilt from row 0 so that it lines up with the data lines, which
            // createLineData widens by one column.
            try
            {
                using (var csvWriter = new CsvWriter(csvFilePath, separator))
                {
                    // 出力対象移設メーカーの情報を出力
                    csvWriter.Write(this.CreateMonitorInformation(separator));
                    csvWriter.WriteBlankLine();

                    // ヘッダー行を出力
                    List<object> headers = new List<object>(this.GetGridRowData(grid, 0));
                    // For example, a row 0 of [c0, c1, d1, d2] becomes [c0, unit caption,
                    // unit-price caption, date caption + d1, date caption + d2]. The inserted
                    // field matches the extra column produced by splitting each data row's column
                    // 0 into two.
                    headers[1] = Properties.Resources.CaptionUnit;
                    // Despite its name, rowIndex walks the span columns here and prefixes each
                    // date with the date caption. This runs before the insert at index 2, while
                    // the column positions still match the grid.
                    for (int rowIndex = grid.Cols.Fixed; rowIndex < grid.Cols.Count; rowIndex++)
                    {
                        headers[rowIndex] = Properties.Resources.CaptionDate + headers[rowIndex].ToString();
                    }
                    headers.Insert(2, Properties.Resources.MeasMcMonitorForm_UnitPriceStr);
                    csvWriter.WriteLine(headers);

                    // 選択時刻で測定したmeter,pulseを出力
                    for (int rowIndex = grid.Rows.Fixed; rowIndex < grid.Rows.Count; rowIndex++)
                    {
                        object[] data = GetGridRowData(grid, rowIndex);
                        // Each data row is widened by createLineData: for example, [A\nB, T1,
                        // 1.000] becomes [A, B, T1, 1.000].
                        csvWriter.WriteLine(this.createLineData(data));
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
        /// 監視情報部ヘッダーを作る
        /// </summary>
        /// <returns>出力用のヘッダー情報</returns>
        private string CreateMonitorInformation(char separator)
        {
            // Builds two lines. The first holds the address and the unit name, each as caption,
            // equals text and value, separated by the chosen separator. The second holds the
            // monitor-date caption, the separator and the label text.
            StringBuilder headerBuilder = new StringBuilder();
            headerBuilder.Append(Properties.Resources.MainForm_008)
                .Append(Properties.Resources.CaptionEqual)
                .Append(this.selectedUnitAddress.ToString())
                .Append(separator)
                .Append(Properties.Resources.MainForm_009)
                .Append(Properties.Resources.CaptionEqual)
                .Append(MainProcess.mtNetLibrary.UnitAttributeInfo[this.selectedUnitAddress].AttributeName)
                .AppendLine();

            headerBuilder.Append(Properties.Resources.MonitorDateString)
                .Append(separator)
                .Append(this.lblLatestMonitorDate.Text)
                .AppendLine()
                ;
            return headerBuilder.ToString();
        }

        /// <summary>
        /// グリッドの行データを取得する
        /// </summary>
        /// <param name="grid">取得対象のグリッド</param>
        /// <param name="rowIndex">取得する行のインデックス</param>
        /// <returns>取得したデータ</returns>
        private object[] GetGridRowData(C1.Win.C1FlexGrid.C1FlexGrid grid, int rowIndex)
        {
            // The array has one slot per column. Slots after the first null cell stay null, even
            // if later cells hold values.
            object[] result = new object[grid.Cols.Count];

            for (int colIndex = 0; colIndex < grid.Cols.Count; colIndex++)
            {
                object value = grid[rowIndex, colIndex];
                if (value == null)
                {
                    break;
                }
                result[colIndex] = value;
            }
            return result;
        }

        /// <summary>
        /// 1行分のデータを作成する
        /// </summary>
        /// <param name="data">1行分のデータ</param>
        /// <returns>作成したデータ</returns>
        private object[] createLineData(object[] data)
        {
            // The result is one slot longer than the input because column 0 is expected to split
            // into two pieces on '\n'. With one piece the last slot stays null. With more than
            // two, Array.Copy throws ArgumentException, which the writing method's catch turns
            // into false.
            object[] result = new object[data.Length + 1];
            string[] splits = data[0].ToString().Split(this.delimiter);
            Array.Copy(splits, 0, result, 0, splits.Length);
            Array.Copy(data, 1, result, splits.Length, data.Length - 1);
            return result;
        }

        /// <summary>
        /// 監視時刻を現在時刻に合わせる
        /// </summary>
        private void UpdateMonitorDateAndTimeLabel()
        {
            // The field supplies the time stamp in output file names, while the label text is
            // shown on screen and written into the CSV header block.
            this.currentValueMonitorDate = DateTime.Now;
            this.lblLatestMonitorDate.Text = MainteAppliCommon.ToDateTimeString(DateTime.Now);
        }

        #endregion

        #region イベント

        /// <summary>
        /// メーカー移設データ監視画面ロード時の処理
        /// 画面表示文言の取得と、移設メーカー移設情報の取得および表示を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MeasMcMonitorForm_Load(object sender, EventArgs e)
        {
            // Font sizes are reset through DpiSetting before any texts or grid rows are set.
            DpiSetting.ResetFontSize(this);
            // 接続方式が直結の場合は課金時間帯の項目を非表示にする
            if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.MnConverter)
            {
                this.menuChargeZone.Visible = false;
            }

            // The address and unit name shown here come from the constructor's address, and
            // menuChangeAdr_Click updates both when the address changes.
            this.lblDispAdress.Text = this.selectedUnitAddress.ToString();
            this.lblDispName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.selectedUnitAddress].AttributeName;
            // Tab captions are set in code and painted by tabControl_DrawItem.
            this.tabCurrent.Text = Properties.Resources.MeasMcMonitorForm_Message_TabTextCurrentValue;
            this.tabAccumulate.Text = Properties.Resources.MeasMcMonitorForm_Message_TabTextCumulativeValue;
            this.tabAdjustment.Text = Properties.Resources.MeasMcMonitorForm_Message_TabTextSettlementDay;
            // グリッドのヘッダー部分と1行目を結合し見やすくしている
            this.InitializeGrid();
            // モニター値の表示
            this.MonitorMeasMc();
            // 現在時刻を表示
            this.UpdateMonitorDateAndTimeLabel();
        }

        /// <summary>
        /// アドレス変更ボタン押下時の処理
        /// 移設メーカー移設情報を再取得し、表示を更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuChangeAdr_Click(object sender, EventArgs e)
        {
            // CallChangeAdrForm returns the chosen address. When it equals the current one,
            // nothing is reread.
            int adr = MainteAppliCommon.CallChangeAdrForm(this.selectedUnitAddress);
            // 現在表示している移設メーカーのアドレスと異なるアドレスの場合に処理を行う
            if (this.selectedUnitAddress != adr)
            {
                UnitAttribute attribute = MainProcess.mtNetLibrary.UnitAttributeInfo[adr];
                // The address is accepted only when its attribute's AttributeCode and KisyuCode
                // both equal these fixed values. Otherwise the warning is shown and the form keeps
                // its current address and data.
                if (attribute.AttributeCode == 149 && attribute.KisyuCode == 242)
                {
                    this.selectedUnitAddress = adr;
                    this.lblDispAdress.Text = this.selectedUnitAddress.ToString();
                    this.lblDispName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.selectedUnitAddress].AttributeName;

                    // Performs a full reread for the new address (settings, headers and values of
                    // the selected tab), followed by a new time stamp.
                    this.MonitorMeasMc();
                    this.UpdateMonitorDateAndTimeLabel();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, Properties.Resources.MeasMcMonitorForm_Message_ChangeAddressFailed, Properties.Resources.Message_Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
            }
        }

        /// <summary>
        /// タブ切替時の処理
        /// 選択されたタブの表示を更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReload_Click(object sender, EventArgs e)
        {
            // 表示情報のクリア
            int selectIndex = this.tabControl.SelectedIndex;
            // This handler is wired to tabControl.SelectedIndexChanged, so it runs when the user
            // switches tabs. It clears the newly selected tab and refills it with fresh values,
            // but reuses the settings already in encodedMonitorSetBuffer without reading them
            // again.
            this.clearGridRows[selectIndex]();

            // If the last settings read found no configuration, the tab stays cleared and the time
            // stamp is left unchanged.
            if (this.encodedMonitorSetBuffer.IsConfigured())
            {
                this.initGridHeader[selectIndex]();
                if (!this.updateGridRows[selectIndex]())
                {
                    System.Windows.Forms.MessageBox.Show(this, Properties.Resources.MeasMcMonitorForm_Message_MonitorMeasuredValueFailed, Properties.Resources.Message_Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                // The time stamp is updated even when the value read failed.
                this.UpdateMonitorDateAndTimeLabel();
            }
        }

        /// <summary>
        /// 再計測ボタン押下時の処理
        /// 移設メーカー移設情報を再取得し、表示を更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAccumulateReload_Click(object sender, EventArgs e)
        {
            // This handler is wired to btnReload's Click. Unlike the tab-switch handler, it
            // rereads the settings as well as the selected tab's values.
            this.MonitorMeasMc();
            this.UpdateMonitorDateAndTimeLabel();
        }

        /// <summary>
        /// BtnCurrentTimeFetch押下時の処理。移設メーカーの時刻を取得する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCurrentTimeFetch_Click(object sender, EventArgs e)
        {
            // The time is preset to the PC clock. On a successful read it is overwritten with the
            // unit's time and stored in the settings buffer's Date.
            DateTime currentTime = DateTime.Now;
            if (this.measMcMonitor.SendTimeMonitor(this.selectedUnitAddress, ref currentTime))
            {
                this.encodedMonitorSetBuffer.Date = currentTime;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, Properties.Resources.Message_MonitorTimeFailure, Properties.Resources.Message_Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            // 移設メーカー移設設定(監視)を開く
            MeasMcSettingForm form = new MeasMcSettingForm(this.encodedMonitorSetBuffer);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// ファイル出力ボタン押下時の処理
        /// 選択中のタブに表示されているデータを、CSVファイルに出力する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileOutput_Click(object sender, EventArgs e)
        {
            // CSVファイル区切り文字選択
            CsvSeparatorSelectForm form = new CsvSeparatorSelectForm();
            // Button1 selects a comma and Button2 a semicolon. Any other result, such as closing
            // the dialog, returns without writing a file.
            form.ShowDialog(this);
            char separator;
            switch (form.SelectedButton)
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

            int selectIndex = this.tabControl.SelectedIndex;
            // The separator is passed to the output method of the selected tab. On success,
            // Explorer is opened on MtResources.DirectoryPath_Manual3.
            if (!this.outputFile[selectIndex](separator))
            {
                System.Windows.Forms.MessageBox.Show(this, Properties.Resources.Message_OutputFileFailed, Properties.Resources.Message_Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            System.Diagnostics.Process.Start(@"EXPLORER.EXE", MtResources.DirectoryPath_Manual3);
        }

        /// <summary>
        /// 閉じるボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 課金時間帯設定画面を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuChargeZone_Click(object sender, EventArgs e)
        {
            // The charge time-zone form gets the address and the current settings buffer. It opens
            // from the menu item that Load hides for MnConverter connections.
            MeasMcChargeTimeZoneMonitorForm form = new MeasMcChargeTimeZoneMonitorForm(this.selectedUnitAddress, this.encodedMonitorSetBuffer);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// DIPスイッチ情報画面を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDipSwitch_Click(object sender, EventArgs e)
        {
            // Each submenu opens its form modally for the selected address and disposes the form
            // once it closes.
            DipSwitchSettingForm form = new DipSwitchSettingForm(this.selectedUnitAddress, Properties.Resources.RoomMenuUnitSet);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// 電源履歴画面を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuPowerHistory_Click(object sender, EventArgs e)
        {
            MeasMcPowerHistoryForm form = new MeasMcPowerHistoryForm(this.selectedUnitAddress);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// パルス単価参照画面を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuPulseUnitPrice_Click(object sender, EventArgs e)
        {
            MeasMcPulseUnitHistoryForm form = new MeasMcPulseUnitHistoryForm(this.selectedUnitAddress);
            form.ShowDialog();
            form.Dispose();
        }
        #endregion

        #region TabControlの見え方制御

        /// <summary>
        /// TabPage選択前にタブを描画する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Tabs are owner drawn (DrawMode is OwnerDrawFixed), so this handler paints each tab
            // header, and a sender that is not a TabControl is ignored.
            TabControl tab = sender as TabControl;
            if (tab == null)
            {
                return;
            }

            // e.Index selects the page being drawn. Its BackColor fills the tab bounds, and its
            // ForeColor draws the text centred both horizontally and vertically.
            TabPage p = tab.TabPages[e.Index];
            string s = p.Text;
            Brush background_brush = new SolidBrush(p.BackColor);
            e.Graphics.FillRectangle(background_brush, e.Bounds);
            background_brush.Dispose();
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush foreground_brush = new SolidBrush(p.ForeColor);
            e.Graphics.DrawString(s, p.Font, foreground_brush, e.Bounds, sf);
            foreground_brush.Dispose();
        }
        #region Dispose

        /// <summary>
        /// Disposes the components container if one exists, then lets the base Form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null) this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion

        #region デザイナー

        /// <summary>
        /// Designer-generated setup, with layout and captions taken from the form's resources.
        /// btnReload's Click calls btnAccumulateReload_Click, and tabControl's SelectedIndexChanged
        /// calls btnReload_Click. Only gridViewCurrentUnitPrice has two fixed rows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MeasMcMonitorForm));
            this.btnChangeAdr = new Button();
            this.lblLatestMonitorDate = new Label();
            this.menuStrip = new MenuStrip();
            this.menuUnitSetting = new ToolStripMenuItem();
            this.menuChargeZone = new ToolStripMenuItem();
            this.menuDipSwitch = new ToolStripMenuItem();
            this.menuPowerHistory = new ToolStripMenuItem();
            this.menuPulseUnitPrice = new ToolStripMenuItem();
            this.btnClose = new Button();
            this.btnCurrentTimeFetch = new Button();
            this.btnFileOutput = new Button();
            this.gridViewCurrent = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnReload = new Button();
            this.gridViewCurrentUnitPrice = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabControl = new TabControl();
            this.tabCurrent = new TabPage();
            this.tabAccumulate = new TabPage();
            this.gridViewAccumulate = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabAdjustment = new TabPage();
            this.gridViewAdjustment = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblMonthDate = new GradientLabel();
            this.lblMonthDateCaption = new GradientLabel();
            this.lblDispName = new GradientLabel();
            this.lblNameCaption = new GradientLabel();
            this.lblAddressCaption = new GradientLabel();
            this.lblDispAdress = new GradientLabel();
            this.lblLatestMonitorDateCaption = new GradientLabel();
            this.menuStrip.SuspendLayout();
            ((ISupportInitialize)this.gridViewCurrent).BeginInit();
            ((ISupportInitialize)this.gridViewCurrentUnitPrice).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabCurrent.SuspendLayout();
            this.tabAccumulate.SuspendLayout();
            ((ISupportInitialize)this.gridViewAccumulate).BeginInit();
            this.tabAdjustment.SuspendLayout();
            ((ISupportInitialize)this.gridViewAdjustment).BeginInit();
            this.SuspendLayout();
            // 
            // btnChangeAdr
            // 
            resources.ApplyResources(this.btnChangeAdr, "btnChangeAdr");
            this.btnChangeAdr.Name = "btnChangeAdr";
            this.btnChangeAdr.UseVisualStyleBackColor = true;
            this.btnChangeAdr.Click += new EventHandler(this.menuChangeAdr_Click);
            // 
            // lblLatestMonitorDate
            // 
            this.lblLatestMonitorDate.BackColor = SystemColors.Window;
            resources.ApplyResources(this.lblLatestMonitorDate, "lblLatestMonitorDate");
            this.lblLatestMonitorDate.Name = "lblLatestMonitorDate";
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.menuUnitSetting });
            this.menuStrip.Name = "menuStrip";
            // 
            // menuUnitSetting
            // 
            this.menuUnitSetting.DropDownItems.AddRange(new ToolStripItem[] { this.menuChargeZone, this.menuDipSwitch, this.menuPowerHistory, this.menuPulseUnitPrice });
            this.menuUnitSetting.Name = "menuUnitSetting";
            resources.ApplyResources(this.menuUnitSetting, "menuUnitSetting");
            // 
            // menuChargeZone
            // 
            this.menuChargeZone.Name = "menuChargeZone";
            resources.ApplyResources(this.menuChargeZone, "menuChargeZone");
            this.menuChargeZone.Click += new EventHandler(this.menuChargeZone_Click);
            // 
            // menuDipSwitch
            // 
            this.menuDipSwitch.Name = "menuDipSwitch";
            resources.ApplyResources(this.menuDipSwitch, "menuDipSwitch");
            this.menuDipSwitch.Click += new EventHandler(this.menuDipSwitch_Click);
            // 
            // menuPowerHistory
            // 
            this.menuPowerHistory.Name = "menuPowerHistory";
            resources.ApplyResources(this.menuPowerHistory, "menuPowerHistory");
            this.menuPowerHistory.Click += new EventHandler(this.menuPowerHistory_Click);
            // 
            // menuPulseUnitPrice
            // 
            this.menuPulseUnitPrice.Name = "menuPulseUnitPrice";
            resources.ApplyResources(this.menuPulseUnitPrice, "menuPulseUnitPrice");
            this.menuPulseUnitPrice.Click += new EventHandler(this.menuPulseUnitPrice_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnCurrentTimeFetch
            // 
            resources.ApplyResources(this.btnCurrentTimeFetch, "btnCurrentTimeFetch");
            this.btnCurrentTimeFetch.Name = "btnCurrentTimeFetch";
            this.btnCurrentTimeFetch.UseVisualStyleBackColor = true;
            this.btnCurrentTimeFetch.Click += new EventHandler(this.BtnCurrentTimeFetch_Click);
            // 
            // btnFileOutput
            // 
            resources.ApplyResources(this.btnFileOutput, "btnFileOutput");
            this.btnFileOutput.Name = "btnFileOutput";
            this.btnFileOutput.UseVisualStyleBackColor = true;
            this.btnFileOutput.Click += new EventHandler(this.btnFileOutput_Click);
            // 
            // gridViewCurrent
            // 
            this.gridViewCurrent.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridViewCurrent.AllowEditing = false;
            this.gridViewCurrent.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridViewCurrent.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridViewCurrent.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            resources.ApplyResources(this.gridViewCurrent, "gridViewCurrent");
            this.gridViewCurrent.EditOptions = C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.DelayedCommit | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor;
            this.gridViewCurrent.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.gridViewCurrent.Name = "gridViewCurrent";
            this.gridViewCurrent.Rows.Count = 1;
            this.gridViewCurrent.Rows.DefaultSize = 20;
            this.gridViewCurrent.ScrollBars = ScrollBars.None;
            this.gridViewCurrent.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.gridViewCurrent.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.gridViewCurrent.StyleInfo = resources.GetString("gridViewCurrent.StyleInfo");
            this.gridViewCurrent.TabStop = false;
            this.gridViewCurrent.UseCompatibleTextRendering = true;
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.Name = "btnReload";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new EventHandler(this.btnAccumulateReload_Click);
            // 
            // gridViewCurrentUnitPrice
            // 
            this.gridViewCurrentUnitPrice.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridViewCurrentUnitPrice.AllowEditing = false;
            this.gridViewCurrentUnitPrice.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
            this.gridViewCurrentUnitPrice.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridViewCurrentUnitPrice.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridViewCurrentUnitPrice.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            resources.ApplyResources(this.gridViewCurrentUnitPrice, "gridViewCurrentUnitPrice");
            this.gridViewCurrentUnitPrice.EditOptions = C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.DelayedCommit | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor;
            this.gridViewCurrentUnitPrice.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.gridViewCurrentUnitPrice.Name = "gridViewCurrentUnitPrice";
            this.gridViewCurrentUnitPrice.Rows.Count = 2;
            this.gridViewCurrentUnitPrice.Rows.DefaultSize = 20;
            this.gridViewCurrentUnitPrice.Rows.Fixed = 2;
            this.gridViewCurrentUnitPrice.ScrollBars = ScrollBars.None;
            this.gridViewCurrentUnitPrice.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.gridViewCurrentUnitPrice.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.gridViewCurrentUnitPrice.StyleInfo = resources.GetString("gridViewCurrentUnitPrice.StyleInfo");
            this.gridViewCurrentUnitPrice.TabStop = false;
            this.gridViewCurrentUnitPrice.UseCompatibleTextRendering = true;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabCurrent);
            this.tabControl.Controls.Add(this.tabAccumulate);
            this.tabControl.Controls.Add(this.tabAdjustment);
            this.tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SizeMode = TabSizeMode.Fixed;
            this.tabControl.DrawItem += new DrawItemEventHandler(this.tabControl_DrawItem);
            this.tabControl.SelectedIndexChanged += new EventHandler(this.btnReload_Click);
            // 
            // tabCurrent
            // 
            this.tabCurrent.Controls.Add(this.gridViewCurrent);
            this.tabCurrent.Controls.Add(this.gridViewCurrentUnitPrice);
            resources.ApplyResources(this.tabCurrent, "tabCurrent");
            this.tabCurrent.Name = "tabCurrent";
            this.tabCurrent.UseVisualStyleBackColor = true;
            // 
            // tabAccumulate
            // 
            this.tabAccumulate.Controls.Add(this.gridViewAccumulate);
            resources.ApplyResources(this.tabAccumulate, "tabAccumulate");
            this.tabAccumulate.Name = "tabAccumulate";
            this.tabAccumulate.UseVisualStyleBackColor = true;
            // 
            // gridViewAccumulate
            // 
            this.gridViewAccumulate.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridViewAccumulate.AllowEditing = false;
            this.gridViewAccumulate.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
            this.gridViewAccumulate.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridViewAccumulate.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridViewAccumulate.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            resources.ApplyResources(this.gridViewAccumulate, "gridViewAccumulate");
            this.gridViewAccumulate.EditOptions = C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.DelayedCommit | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor;
            this.gridViewAccumulate.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.gridViewAccumulate.Name = "gridViewAccumulate";
            this.gridViewAccumulate.Rows.Count = 1;
            this.gridViewAccumulate.Rows.DefaultSize = 20;
            this.gridViewAccumulate.ScrollBars = ScrollBars.None;
            this.gridViewAccumulate.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.gridViewAccumulate.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.gridViewAccumulate.StyleInfo = resources.GetString("gridViewAccumulate.StyleInfo");
            // 
            // tabAdjustment
            // 
            this.tabAdjustment.Controls.Add(this.gridViewAdjustment);
            resources.ApplyResources(this.tabAdjustment, "tabAdjustment");
            this.tabAdjustment.Name = "tabAdjustment";
            this.tabAdjustment.UseVisualStyleBackColor = true;
            // 
            // gridViewAdjustment
            // 
            this.gridViewAdjustment.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridViewAdjustment.AllowEditing = false;
            this.gridViewAdjustment.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
            this.gridViewAdjustment.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gridViewAdjustment.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gridViewAdjustment.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            resources.ApplyResources(this.gridViewAdjustment, "gridViewAdjustment");
            this.gridViewAdjustment.EditOptions = C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.DelayedCommit | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor;
            this.gridViewAdjustment.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.gridViewAdjustment.Name = "gridViewAdjustment";
            this.gridViewAdjustment.Rows.Count = 1;
            this.gridViewAdjustment.Rows.DefaultSize = 20;
            this.gridViewAdjustment.ScrollBars = ScrollBars.None;
            this.gridViewAdjustment.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.gridViewAdjustment.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.gridViewAdjustment.StyleInfo = resources.GetString("gridViewAdjustment.StyleInfo");
            // 
            // lblMonthDate
            // 
            this.lblMonthDate.BackColor = SystemColors.Window;
            this.lblMonthDate.BackColor2 = SystemColors.Window;
            resources.ApplyResources(this.lblMonthDate, "lblMonthDate");
            this.lblMonthDate.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblMonthDate.Name = "lblMonthDate";
            // 
            // lblMonthDateCaption
            // 
            this.lblMonthDateCaption.BackColor = SystemColors.Window;
            this.lblMonthDateCaption.BackColor2 = SystemColors.ControlDark;
            resources.ApplyResources(this.lblMonthDateCaption, "lblMonthDateCaption");
            this.lblMonthDateCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblMonthDateCaption.Name = "lblMonthDateCaption";
            // 
            // lblDispName
            // 
            this.lblDispName.BackColor = SystemColors.Window;
            this.lblDispName.BackColor2 = SystemColors.Window;
            this.lblDispName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblDispName, "lblDispName");
            this.lblDispName.Name = "lblDispName";
            // 
            // lblNameCaption
            // 
            this.lblNameCaption.BackColor = SystemColors.Window;
            this.lblNameCaption.BackColor2 = SystemColors.ControlDark;
            resources.ApplyResources(this.lblNameCaption, "lblNameCaption");
            this.lblNameCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblNameCaption.Name = "lblNameCaption";
            // 
            // lblAddressCaption
            // 
            this.lblAddressCaption.BackColor = SystemColors.Window;
            this.lblAddressCaption.BackColor2 = SystemColors.ControlDark;
            resources.ApplyResources(this.lblAddressCaption, "lblAddressCaption");
            this.lblAddressCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblAddressCaption.Name = "lblAddressCaption";
            // 
            // lblDispAdress
            // 
            this.lblDispAdress.BackColor = SystemColors.Window;
            this.lblDispAdress.BackColor2 = SystemColors.Window;
            this.lblDispAdress.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblDispAdress, "lblDispAdress");
            this.lblDispAdress.Name = "lblDispAdress";
            // 
            // lblLatestMonitorDateCaption
            // 
            this.lblLatestMonitorDateCaption.BackColor = SystemColors.Window;
            this.lblLatestMonitorDateCaption.BackColor2 = SystemColors.ControlDark;
            resources.ApplyResources(this.lblLatestMonitorDateCaption, "lblLatestMonitorDateCaption");
            this.lblLatestMonitorDateCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblLatestMonitorDateCaption.Name = "lblLatestMonitorDateCaption";
            // 
            // MeasMcMonitorForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblLatestMonitorDateCaption);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnFileOutput);
            this.Controls.Add(this.btnCurrentTimeFetch);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMonthDate);
            this.Controls.Add(this.lblMonthDateCaption);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.lblLatestMonitorDate);
            this.Controls.Add(this.btnChangeAdr);
            this.Controls.Add(this.lblDispName);
            this.Controls.Add(this.lblNameCaption);
            this.Controls.Add(this.lblAddressCaption);
            this.Controls.Add(this.lblDispAdress);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeasMcMonitorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Load += new EventHandler(this.MeasMcMonitorForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((ISupportInitialize)this.gridViewCurrent).EndInit();
            ((ISupportInitialize)this.gridViewCurrentUnitPrice).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabCurrent.ResumeLayout(false);
            this.tabAccumulate.ResumeLayout(false);
            ((ISupportInitialize)this.gridViewAccumulate).EndInit();
            this.tabAdjustment.ResumeLayout(false);
            ((ISupportInitialize)this.gridViewAdjustment).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region デリゲート処理簡略化
        /// <summary>
        /// 表示されたデータを削除する
        /// </summary>
        private delegate void clearGridRowsDelegate();
        /// <summary>
        /// 現在画面に表示されたデータをファイルに出力する
        /// </summary>
        private delegate bool outputFileDelegate(char separator);
        /// <summary>
        /// 伝送ラインに接続された移設メーカーの状態を画面上に表示する
        /// </summary>
        private delegate bool updateGridDelegate();
        /// <summary>
        /// グリッドヘッダーを更新する
        /// </summary>
        private delegate void initGridHeaderDelegate();
        #endregion
    }
}
