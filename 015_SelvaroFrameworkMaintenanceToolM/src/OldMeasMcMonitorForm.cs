/*
 * Monitors the integrated power readings of a device with four circuits, each with an in value and
 * an out value, and shows them in a grid of ten day columns. On load and after some dialogs,
 * ExeGetConnectAndStart asks the device for its start time on a BackgroundWorker while a modal
 * wait dialog blocks the UI thread. If no start time comes back, State becomes STOPPING and one
 * stop value per circuit is fetched; otherwise State becomes SETTING, the circuit settings are
 * read and ten days of power are fetched. The shared arrays connectDevice and chPowerDatas, with
 * getDateTime, wkFirstDate and ommMana.State, carry data from the fetch methods to the display
 * methods and the button handlers. A 5000 ms timer, started and stopped by btnSendData, repeats
 * the fetch and display for the current State.
 */
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    /// <summary>
    /// 室内外送風機モニタフォーム
    /// </summary>
    public partial class OldMeasMcMonitorForm : Form {
        // グリッド内における「消費電力」の行数
        private const int TOTAL_POWERVALUE_ROWS = 4;

        // 計測monitorの管理クラスのインスタンス変数
        private OldMeasMcManage ommMana;

        // 装置アドレスを格納する
        private int deviceAddress;

        // 室内外送風機モニタの取得日付(YY/MM/DD) null：計測停止中
        private DateTime? getDateTime;

        // 室内外送風機モニタの取得日付(YY/MM/DD 9日前)
        private DateTime wkFirstDate;

        // コンストラクタのStartDateをセットするために定義した変数
        private readonly DateTime startDateYY = new DateTime(1996, 01, 01, 00, 00, 00);

        // 4回路分の子機情報を格納 0 - 3
        private ConnectDeviceModel[] connectDevice = new ConnectDeviceModel[4];

        // 4回路分の積算電力データを格納 0 - 3
        private ChPowerDataModel[] chPowerDatas = new ChPowerDataModel[4];


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OldMeasMcMonitorForm(int address) {
            // InitializeComponent must run first because the later steps and the Load handler use
            // the controls it creates.
            InitializeComponent();

            // 当形式のインスタンスを取得する
            ommMana = new OldMeasMcManage(MainProcess.mtNetLibrary);

            // 装置アドレスをセットする
            deviceAddress = address;

            // Fills all four slots of each array with empty models, so that later code can pass or
            // read slot i - 1 for circuit i (1 to 4) without null checks.
            for (int id = 1; id <= TOTAL_POWERVALUE_ROWS; id++) {
                // collecttimeに関するデータの初期化を行う
                connectDevice[id - 1] = new ConnectDeviceModel();

                // chPowerMeterに関するデータの初期化を行う
                chPowerDatas[ (id - 1) ] = new ChPowerDataModel();
            }
        }

        #region ■データ受信用メソッド

        /// <summary>
        /// 【UIスレッド専用】通信開始時刻、子機種別・検出方法・パルス単位取得の非同期処理
        /// </summary>
        private void ExeGetConnectAndStart() {
            // Written by the worker and read on the UI thread after ShowDialog returns; the dialog
            // only closes at the end of DoWork, so the read sees the final value.
            bool monResult = false;
            // The modal wait dialog keeps the user away from the form while the device is queried;
            // the worker closes it at the end.
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            // The device calls run off the UI thread; only closing the wait dialog is marshalled
            // back with Invoke.
            BackgroundWorker monThread = new BackgroundWorker();
            // A false result from SendTimeMonitor skips all further queries and, after the dialog
            // closes, leads to the error message and Close.
            monThread.DoWork += (sender, e) => {
                // 通信開始時刻を取得する
                monResult = ommMana.SendTimeMonitor(deviceAddress, ref this.getDateTime);

                // getDateTime is passed by ref, so the query itself decides which branch runs:
                // null means the unit is stopped, a value means measurement is running.
                if ( monResult ) {
                    // In the stopped branch monResult stays as SendTimeMonitor returned it,
                    // because the return value of SettgenFormsTenDayStopPower is not checked.
                    if ( !this.getDateTime.HasValue ) {
                        ommMana.State = OldMeasMcManage.StartupState.STOPPING;

                        // 停止中の積算電力量を取得する
                        SettgenFormsTenDayStopPower();

                    } else {
                        // wkFirstDate is set to nine days before the start date, so the ten-day
                        // window ends on that date; for example, a start of 3/10 gives 3/1 to
                        // 3/10.
                        ommMana.State = OldMeasMcManage.StartupState.SETTING;

                        // 測定開始日の9日前の日付をセットする
                        this.wkFirstDate = this.getDateTime.Value.AddDays(-9);

                        // 子機種別・検出方法・パルス単位を取得する
                        monResult = ExeGetTypAndPulseU();

                        // Power is fetched only if every circuit's settings were read, because the
                        // header and display steps on the UI thread depend on connectDevice.
                        if ( monResult ) {
                            // 積算電力量を取得する
                            SetGenFormsTenDayPower(this.wkFirstDate);
                        }
                    }
                }

                // モニタウィンドウを閉じる
                Invoke(new MethodInvoker(() => {
                    // Closing the dialog makes ShowDialog return on the UI thread. Invoke waits
                    // until the modal loop handles the call, so the worker does not finish first.
                    waitForm.Close();
                    waitForm.Dispose();
                }));
            };

            // 非同期処理を開始する
            monThread.RunWorkerAsync();

            // モニタウィンドウを表示する
            waitForm.ShowDialog(this);

            // 時刻取得を実行した結果からデータを設定する
            if ( monResult ) {
                // State was set by the worker, so this branch matches the data fetched: the
                // ten-day grid for SETTING, or the single stop value column for STOPPING.
                if ( ommMana.State == OldMeasMcManage.StartupState.SETTING ) {
                    // 通信開始時刻の値をセットする
                    this.lblMonitorTime.Text = Resources.DateTime + MainteAppliCommon.ToDateTimeString(getDateTime.Value);

                    // 補正ボタンを有効にし、期間変更ボタンの表示と設定ボタン名を変更する
                    this.btnCorrect.Enabled = true;
                    this.btnFixedTerm.Visible = true;
                    this.btnSetting.Text = Resources.OldMeasMcMonitorForm_BtnLabelChangeSetting;

                    // 子機種別・検出方法を記載する
                    SetInitialHedder();

                    // 積算電力量を表示する
                    SetTenDayPowerDisplay(wkFirstDate);

                } else {
                    // 停止中の時刻をセットする
                    this.lblMonitorTime.Text = Resources.DateTime + MainteAppliCommon.ToDateTimeString(startDateYY);

                    // 補正ボタンを無効にし、期間変更ボタンの非表示と設定ボタン名を変更する
                    this.btnCorrect.Enabled = false;
                    this.btnFixedTerm.Visible = false;
                    this.btnSetting.Text = Resources.OldMeasMcMonitorForm_BtnLabelTestRun;

                    // 回路番号を記載する
                    SetInitialHedder_Dental();

                    // 停止中の積算電力量を表示する
                    SetStatusDisplay();
                }

            } else {
                // Any failed query ends in this message and closes the form, since nothing on it
                // can be shown without a reply from the device.
                MessageBox.Show(
                                       this
                                     , Resources.OldMeasMcMonitorForm_MessageResponseError
                                     , Resources.OldMeasMcMonitorForm_MessageTitleResponseError
                                     , MessageBoxButtons.OK
                                     , MessageBoxIcon.Exclamation
                               );

                // オフ電源時のため、フォームを閉じる
                Close();
            }
        }

        /// <summary>
        /// 【UIスレッド専用】日付変更後の測定開始時刻から以降データ取得処理
        /// </summary>
        private void ExeGetStartDate(DateTime startDate) {
            // Starts as true because only ExeGetTypAndPulseU can fail here; the start time is not
            // queried again.
            bool monResult = true;
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            // Same worker and wait-dialog pattern as ExeGetConnectAndStart, except that startDate
            // comes from the caller.
            BackgroundWorker monThread = new BackgroundWorker();
            monThread.DoWork += (sender, e) => {
                // 子機種別・検出方法・パルス単位を取得する
                monResult = ExeGetTypAndPulseU();

                if ( monResult ) {
                    // 積算電力量を取得する
                    SetGenFormsTenDayPower(startDate);
                }

                // モニタウィンドウを閉じる
                BeginInvoke(new MethodInvoker(() => {
                    // This uses BeginInvoke, so the worker does not wait for the dialog to close.
                    // The UI thread still reads monResult only after ShowDialog returns.
                    waitForm.Close();
                    waitForm.Dispose();
                }));
            };

            // 非同期処理を開始する
            monThread.RunWorkerAsync();

            // モニタウィンドウを表示する
            waitForm.ShowDialog(this);

            // On success the headers are rebuilt because the circuit settings were just read
            // again.
            if ( monResult ) {
                // 子機種別・検出方法を記載する
                SetInitialHedder();

                // 積算電力量を表示する
                SetTenDayPowerDisplay(startDate);

            } else {
                MessageBox.Show(
                                       this
                                     , Resources.OldMeasMcMonitorForm_MessageResponseError
                                     , Resources.OldMeasMcMonitorForm_MessageTitleResponseError
                                     , MessageBoxButtons.OK
                                     , MessageBoxIcon.Exclamation
                               );

                // オフ電源時のため、フォームを閉じる
                Close();
            }
        }

        /// <summary>
        /// 子機種別・検出方法・パルス単位を取得する
        /// </summary>
        private bool ExeGetTypAndPulseU() {
            // Circuits are numbered 1 to 4 on the device and stored at index i - 1.
            for (int i = 1; i <= TOTAL_POWERVALUE_ROWS; i++) {
                // Stops at the first circuit that fails, so later circuits keep their previous
                // settings.
                if ( !ommMana.SendIOClassificationMonitor(deviceAddress, i, ref connectDevice[ i - 1 ]) ) {
                    return false;
                }
            }

            // Reached only when all four circuit queries succeeded.
            return true;
        }

        /// <summary>
        /// 開始日以降10日間の積算電力量を取得する
        /// </summary>
        private void SetGenFormsTenDayPower(DateTime firstDate) {
            // 開始日降10日間の積算電力を取得する
            DateTime endDate = firstDate.AddDays(9);

            // The window is inclusive, firstDate plus nine days; for example, 3/1 gives 3/1 to
            // 3/10. The return values of both calls are ignored, so a failed call leaves that list
            // as it was.
            for (int i = 1; i <= TOTAL_POWERVALUE_ROWS; i++) {
                // 室内電力値の取得
                ommMana.SendPhotocalorieMonitor( deviceAddress, i, firstDate, endDate, PowerTimeClassification.inTime, ref this.chPowerDatas[i - 1].inTimePower );

                // 室外電力値の取得
                ommMana.SendPhotocalorieMonitor( deviceAddress, i, firstDate, endDate, PowerTimeClassification.outTime, ref this.chPowerDatas[i - 1].outTimePower );
            }
        }

        /// <summary>
        /// 停止中の積算電力量を取得する
        /// </summary>
        private void SettgenFormsTenDayStopPower() {
            // Stopped units are queried with the fixed date startDateYY as both start and end.
            // Only the out list is fetched, which is the one SetStatusDisplay reads.
            DateTime startDate = startDateYY;
            DateTime endDate = startDateYY;

            for (int i = 1; i <= TOTAL_POWERVALUE_ROWS; i++) {
                // The in list of each circuit is not touched here, so it keeps whatever an earlier
                // ten-day fetch left.
                ommMana.SendPhotocalorieMonitor( deviceAddress, i, startDate, endDate, PowerTimeClassification.outTime, ref this.chPowerDatas[i - 1].outTimePower );
            }
        }

        #endregion

        #region ■表示系メソッド

        /// <summary>
        /// 開始日以降10日間の積算電力量を表に記載する
        /// </summary>
        private void SetTenDayPowerDisplay(DateTime firstDate) {
            // endDate is the newest day of the window. Column Fixed + 0 holds endDate, and later
            // columns go back one day each, so the newest day is on the left.
            DateTime endDate = firstDate.AddDays(9);

            // 日付の見出しをセットし、値をクリアする
            for (int day = 0; day < 10; day++) {
                // For example, with firstDate 3/1 and endDate 3/10, day 0 is 3/10 and day 9 is
                // 3/1.
                int colIndex = this.F_flexGrid.Cols.Fixed + day;
                // Row 0 is the date header; the Load handler allows merging on that row.
                this.F_flexGrid[ 0, colIndex ] = endDate.AddDays(-day).ToShortDateString();

                // Clears rows 1 to 8, the two rows of each of the four circuits under the header
                // (the grid has nine rows), so old values do not stay on screen.
                for (int row = 1; row <= TOTAL_POWERVALUE_ROWS * 2; row++) {
                    this.F_flexGrid[ row, colIndex ] = string.Empty;
                }
            }

            // 回路ごとの室内・室外電力値をセットする
            for (int i = 1; i <= TOTAL_POWERVALUE_ROWS; i++) {
                // Circuit i uses two rows: rowIndex holds the in values and rowIndex + 1 the out
                // values. For example, if Rows.Fixed is 1, circuit 3 uses rows 5 and 6.
                int rowIndex = this.F_flexGrid.Rows.Fixed + (i - 1) * 2;

                // The column of each reading comes from its own date, not its place in the list,
                // so readings can come in any order or skip days.
                for (int j = 0; j < this.chPowerDatas[ ( i - 1 ) ].inTimePower.Count; j++) {
                    // A reading dated 3/8 with endDate 3/10 gives a span of 2 days.
                    TimeSpan span = endDate - this.chPowerDatas[ ( i - 1 ) ].inTimePower[ j ].Date;
                    // That reading goes to column Cols.Fixed + 2, the column headed 3/8.
                    int colIndex = this.F_flexGrid.Cols.Fixed + span.Days;
                    this.F_flexGrid[ rowIndex, colIndex ] = this.chPowerDatas[ ( i - 1 ) ].inTimePower[ j ].PowerValue.ToString();
                }

                // Out readings use the same date-to-column mapping, one row below the in readings.
                for (int j = 0; j < this.chPowerDatas[ ( i - 1 ) ].outTimePower.Count; j++) {
                    TimeSpan span = endDate - this.chPowerDatas[ ( i - 1 ) ].outTimePower[ j ].Date;
                    int colIndex = this.F_flexGrid.Cols.Fixed + span.Days;
                    this.F_flexGrid[ rowIndex + 1, colIndex ] = this.chPowerDatas[ ( i - 1 ) ].outTimePower[ j ].PowerValue.ToString();
                }
            }
        }

        /// <summary>
        /// ステータスの記載方法
        /// </summary>
        private void SetStatusDisplay() {
            // The stopped display uses column 2 only. Its date header and the in rows are blanked,
            // because only one out value per circuit is fetched.
            this.F_flexGrid[ 0, 2 ] = string.Empty;

            // Rows are paired per circuit in the same way as in SetTenDayPowerDisplay.
            for (int i = 1; i <= TOTAL_POWERVALUE_ROWS; i++) {
                int rowIndex = this.F_flexGrid.Rows.Fixed + (i - 1) * 2;
                this.F_flexGrid[ rowIndex, 2 ] = string.Empty;
                // Reads element 0, so this needs SettgenFormsTenDayStopPower to have filled at
                // least one out reading for every circuit.
                this.F_flexGrid[ rowIndex + 1, 2 ] = this.chPowerDatas[ ( i - 1 ) ].outTimePower[ 0 ].PowerValue.ToString();
            }
        }

        /// <summary>
        /// 子機種別・検出方法の記載
        /// </summary>
        private void SetInitialHedder() {
            // Builds the label in column 0 of both rows of each circuit from the settings read by
            // ExeGetTypAndPulseU.
            for (int i = 1; i <= TOTAL_POWERVALUE_ROWS; i++) {
                int rowIndex = this.F_flexGrid.Rows.Fixed + (i - 1) * 2;

                // A circuit with this IO classification gets only its number, and the in row's
                // label is drawn gray.
                if ( connectDevice[ ( i - 1 ) ].IOClassification == ConnectDeviceModel.IoClassification.INDISOPECIFIED ) {
                    this.F_flexGrid[ rowIndex, 0 ] = Resources.LoopNumber + i.ToString();
                    this.F_flexGrid[ rowIndex + 1, 0 ] = this.F_flexGrid[ rowIndex, 0 ];

                    // The style is added under the name Resources.ValueTextColor and applied to
                    // the in row's label cell only.
                    CellStyle cs = this.F_flexGrid.Styles.Add(Resources.ValueTextColor);
                    cs.ForeColor = Color.Gray;
                    this.F_flexGrid.SetCellStyle(rowIndex, 0, cs);

                } else if ( connectDevice[ ( i - 1 ) ].DeviceClassification != ConnectDeviceModel.ConnectDeviceName.NOTFOUND ) {
                    // 文字列連結クラスを生成する
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    // For a found device the label joins the circuit number, the device type, the
                    // pulse value and the pulse unit. For a NOTFOUND device neither branch runs,
                    // so both cells keep their earlier text.
                    sb.Append(Resources.LoopNumber);
                    sb.Append(i.ToString());
                    sb.Append(Resources.HeaderInformationSeparator);
                    sb.Append(connectDevice[ ( i - 1 ) ].DeviceClassificationToStr());
                    sb.Append(Resources.HeaderInformationParenthesesOpen);
                    sb.Append(Resources.HaderInformationPulseBase);
                    sb.Append(connectDevice[ ( i - 1 ) ].PulseValue.ToString());
                    sb.Append(Resources.UnitText);
                    sb.Append(connectDevice[ ( i - 1 ) ].PulseUnitToStr());

                    // Both rows of the circuit get the same label.
                    this.F_flexGrid[ rowIndex, 0 ] = sb.ToString();
                    this.F_flexGrid[ rowIndex + 1, 0 ] = sb.ToString();
                }
            }
        }

        /// <summary>
        /// 回路番号のみを記載する
        /// </summary>
        private void SetInitialHedder_Dental() {
            // Used in the stopped state, when no circuit settings were read, so each pair of rows
            // shows only its circuit number.
            for (int i = 1; i <= TOTAL_POWERVALUE_ROWS; i++) {
                int rowIndex = this.F_flexGrid.Rows.Fixed + (i - 1) * 2;
                this.F_flexGrid[ rowIndex, 0 ] = Resources.LoopNumber + i.ToString();
                this.F_flexGrid[ rowIndex + 1, 0 ] = this.F_flexGrid[ rowIndex, 0 ];
            }
        }

        #endregion

        #region ■イベント処理

        /// <summary>
        /// 【UIスレッド専用】モニタ対象情報を読込する時の処理（Formのロードイベント）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ommMonitorForm_Load(object sender, EventArgs e) {
            // 解像度によって設定する
            DpiSetting.ResetFontSize(this);

            // 列を結合できるようにする
            this.F_flexGrid.Rows[ 0 ].AllowMerging = true;

            // 室内外送風機動作状況を表示する
            this.F_flexGrid[1, 1] = Resources.InTime;
            // Column 1 labels the two rows of each circuit: rows 1, 3, 5 and 7 are in, and rows 2,
            // 4, 6 and 8 are out. This matches the rowIndex and rowIndex + 1 pairs used by the
            // display methods.
            this.F_flexGrid[2, 1] = Resources.OutTime;

            this.F_flexGrid[3, 1] = Resources.InTime;
            this.F_flexGrid[4, 1] = Resources.OutTime;

            this.F_flexGrid[5, 1] = Resources.InTime;
            this.F_flexGrid[6, 1] = Resources.OutTime;

            this.F_flexGrid[7, 1] = Resources.InTime;
            this.F_flexGrid[8, 1] = Resources.OutTime;

            // 装置アドレスを表示する
            this.lblAddress.Text = deviceAddress.ToString();

            // 装置アドレス名を表示する
            this.lblAttributeName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[ deviceAddress ].AttributeName;

            // 非同期で通信接続、真空測定開始時刻、子機種別を取得する
            ExeGetConnectAndStart();

            // モニタ計測の状態によって、ボタンの状態を切り替える
            if ( ommMana.State == OldMeasMcManage.StartupState.SETTING ) {
                // 補正ボタンを有効にする
                this.btnCorrect.Enabled = true;

                // 期間変更ボタンの表示と設定ボタン名の変更
                this.btnFixedTerm.Visible = true;
                // This repeats the button setup that ExeGetConnectAndStart has already applied. It
                // runs only after that method's modal wait dialog has closed, so State is final
                // here.
                this.btnSetting.Text = Resources.OldMeasMcMonitorForm_BtnLabelChangeSetting;

            } else {
                // 補正ボタンを無効にする
                this.btnCorrect.Enabled = false;

                // 期間変更ボタンの非表示と設定ボタン名の変更
                this.btnFixedTerm.Visible = false;
                // In the stopped state the setting button becomes the test-run entry and the
                // correction and period buttons are unavailable.
                this.btnSetting.Text = Resources.OldMeasMcMonitorForm_BtnLabelTestRun;
            }

            // 列名の解像度変更
            this.F_flexGrid = DpiSetting.GetFlexGridStyle(this, this.F_flexGrid);
        }

        /// <summary>
        /// 【UIスレッド専用】戻る場合の処理（フォームの「戻る」ボタンクリックイベント）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e) {
            // エラー時の文言を設定する
            string errMsg;
            // The confirmation text depends on State, so the user is asked about the mode the unit
            // is in now.
            string errMsgTitle;

            // The text is chosen from State, which the last start query or btnSendData_Click set.
            if ( ommMana.State == OldMeasMcManage.StartupState.SETTING ) {
                errMsg = Resources.OldMeasMcMonitorForm_Message_StopMcSetting;
                errMsgTitle = Resources.OldMeasMcMonitorForm_Message_Title_StopMcSetting;
            } else {
                errMsg = Resources.OldMeasMcMonitorForm_Message_StopMcAdjustment;
                errMsgTitle = Resources.OldMeasMcMonitorForm_Message_Title_StopMcAdjustment;
            }

            // 確認メッセージを画面に表示する
            if ( MessageBox.Show(
                    this
                    , errMsg
                    , errMsgTitle
                    , MessageBoxButtons.OKCancel
                    , MessageBoxIcon.Asterisk
                    ) == DialogResult.OK ) {
                // The form closes only on OK; Cancel leaves everything running.
                Close();
            }
        }

        /// <summary>
        /// 【UIスレッド専用】参照Add変更用の処理（フォームの「変更」ボタンクリックイベント）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectNewAddress_Click(object sender, EventArgs e) {
            // Returns the chosen address. If it equals the current one, nothing happens.
            int newAddress = MainteAppliCommon.CallChangeAdrForm(deviceAddress);

            // An unchanged address skips both the attribute check and the reload.
            if ( deviceAddress != newAddress ) {
                // アドレス情報を取得する
                UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[ newAddress ];

                // 選択した装置が室内外送風機か判定する
                if ( unitAttribute.AttributeCode == 149
                  && unitAttribute.KisyuCode == 240 ) {
                    // Only a unit whose attribute code is 149 and whose kisyu code is 240 is
                    // accepted. The address labels are updated before the reload so they match the
                    // device being queried.
                    deviceAddress = newAddress;
                    this.lblAddress.Text = deviceAddress.ToString();
                    this.lblAttributeName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[ deviceAddress ].AttributeName;

                    // 非同期で通信接続、真空測定開始時刻、子機種別、膨張弁開度、ヒストリデータを取得する
                    ExeGetConnectAndStart();

                } else {
                    // For any other unit the current address and data stay as they were.
                    MessageBox.Show(
                                           this
                                         , Resources.OldMeasMcMonitorForm_Message_ChangeAddressFailed
                                         , Resources.Message_Title_ChangeAddressFailed
                                         , MessageBoxButtons.OK
                                         , MessageBoxIcon.Exclamation
                                   );

                }
            }
        }

        /// <summary>
        /// 【UIスレッド専用】モニタ停止から開始時の処理（画面上部の「リアルタイムモニタ」ボタンクリックイベント）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendData_Click(object sender, EventArgs e) {
            // 通信開始時刻を取得する
            ommMana.SendTimeMonitor(deviceAddress, ref this.getDateTime);

            // 室内外送風機が停止中か判定する
            if ( this.getDateTime == null ) {
                // The time query's return value is ignored, so a failed query leaves getDateTime
                // as it was before the call, and that value decides the branch.
                ommMana.State = OldMeasMcManage.StartupState.STOPPING;

                this.btnSendData.Text = Resources.OldMeasMcMonitorForm_BtnLabelStopMonitor;
                // The handlers are swapped so the same button stops the monitor next time.
                // Removing works with a new delegate because delegates to the same method on the
                // same object compare equal.
                this.btnSendData.Click -= new EventHandler(btnSendData_Click);
                this.btnSendData.Click += new EventHandler(btnSendData_Stop_Click);

                // All other buttons are disabled while the timer runs, so no dialog or reload can
                // start between ticks.
                this.btnSelectNewAddress.Enabled = false;
                this.btnCorrect.Enabled = false;
                this.btnFixedTerm.Enabled = false;
                this.btnSetting.Enabled = false;
                this.btnClose.Enabled = false;

                // 計測用タイマをスタートする
                this.oldMeasMcUpdateTimer.Start();

            } else {
                // State is switched to SETTING before the window check, even if monitoring does
                // not start.
                ommMana.State = OldMeasMcManage.StartupState.SETTING;

                // 測定開始日が表示中の10日間に含まれる場合のみモニタを開始する
                for (int i = 0; i <= 9; i++) {
                    // Checks whether the start date falls on one of the ten days from wkFirstDate,
                    // comparing only month and day. For example, wkFirstDate 3/1 and a start of
                    // 3/5 match at i = 4; if no day matches, monitoring does not start.
                    if ( this.getDateTime.Value.Month == wkFirstDate.AddDays(i).Month ) {
                        if ( this.getDateTime.Value.Day == wkFirstDate.AddDays(i).Day ) {
                            this.btnSendData.Text = Resources.OldMeasMcMonitorForm_BtnLabelStopMonitor;
                            this.btnSendData.Click -= new EventHandler(btnSendData_Click);
                            this.btnSendData.Click += new EventHandler(btnSendData_Stop_Click);

                            this.btnSelectNewAddress.Enabled = false;
                            this.btnCorrect.Enabled = false;
                            this.btnFixedTerm.Enabled = false;
                            this.btnSetting.Enabled = false;
                            this.btnClose.Enabled = false;

                            // 計測用タイマをスタートする
                            this.oldMeasMcUpdateTimer.Start();
                            // Stops after the first matching day, so the handlers are swapped only
                            // once.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 【UIスレッド専用】モニタ実行中から停止時の処理（「モニタ停止」ボタンクリックイベント）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendData_Stop_Click(object sender, EventArgs e) {
            // 計測用タイマを停止する
            this.oldMeasMcUpdateTimer.Stop();

            // モニターボタンの設定
            this.btnSendData.Text = Resources.OldMeasMcMonitorForm_BtnLabelRealTimeMonitor;
            // This reverses the swap in btnSendData_Click, so the next click starts monitoring
            // again.
            this.btnSendData.Click -= new EventHandler(btnSendData_Stop_Click);
            this.btnSendData.Click += new EventHandler(btnSendData_Click);

            // 他ボタンの制御を戻す
            if ( ommMana.State == OldMeasMcManage.StartupState.SETTING ) {
                // In SETTING every button disabled at start is enabled again.
                this.btnSelectNewAddress.Enabled = true;
                this.btnCorrect.Enabled = true;
                this.btnFixedTerm.Enabled = true;
                this.btnSetting.Enabled = true;
                this.btnClose.Enabled = true;

            } else {
                // In STOPPING the correction and period buttons stay disabled, matching the
                // stopped layout from ExeGetConnectAndStart.
                this.btnSelectNewAddress.Enabled = true;
                this.btnSetting.Enabled = true;
                this.btnClose.Enabled = true;
            }
        }

        /// <summary>
        /// 【UIスレッド専用】補正確認画面へ遷移する時の処理（フォームの「補正」ボタンクリックイベント）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCorrect_Click(object sender, EventArgs e) {
            // getDateTime.Value throws if getDateTime is null. The button is enabled only in
            // SETTING, when the start time has a value. ommMana is passed by ref, so the dialog
            // may replace the manager this form uses.
            OldMeasMcChargeCorrectForm chargeCorrectForm = new OldMeasMcChargeCorrectForm(
                                                                   deviceAddress
                                                                 , connectDevice
                                                                 , chPowerDatas
                                                                 , this.getDateTime.Value
                                                                 , ref ommMana
                                                               );
            // The dialog is modal, so its results in ommMana are complete when it returns.
            chargeCorrectForm.ShowDialog();
            chargeCorrectForm.Dispose();

            // 修正後の積算電力量を再取得する。
            if ( ommMana.ExistPowerSetting ) {
                // Corrected values are written into the first data column, which
                // SetTenDayPowerDisplay uses for endDate, the newest day shown.
                int colIndex = this.F_flexGrid.Cols.Fixed;

                for (int i = 1; i <= TOTAL_POWERVALUE_ROWS; i++) {
                    int rowIndex = this.F_flexGrid.Rows.Fixed + (i - 1) * 2;

                    // A null entry means that value was not corrected, so the cell keeps its
                    // current text.
                    if ( ommMana.PowerSetting[ i - 1 ].inTimePower != null ) {
                        this.F_flexGrid[rowIndex, colIndex] = ommMana.PowerSetting[i - 1].inTimePower;
                    }

                    if ( ommMana.PowerSetting[ i - 1 ].outTimePower != null ) {
                        this.F_flexGrid[rowIndex + 1, colIndex] = ommMana.PowerSetting[i - 1].outTimePower;
                    }
                }
            }
        }

        /// <summary>
        /// 【UIスレッド専用】通信開始時刻変更画面へ遷移する時の処理（フォームの「通信開始時刻変更」ボタンクリックイベント）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFixedTerm_Click(object sender, EventArgs e) {
            // The dialog starts from the current window start and returns the chosen start date.
            OldMeasMcFixTermForm fixedTermForm = new OldMeasMcFixTermForm(wkFirstDate);
            fixedTermForm.ShowDialog();
            // Read before Dispose, while the dialog object is still usable.
            DateTime newStartUtcDateTime = fixedTermForm.GetSetDate();
            fixedTermForm.Dispose();

            // 通信開始時刻を変更されていたら、データを取得
            if ( newStartUtcDateTime != this.wkFirstDate ) {
                // wkFirstDate is updated before the fetch, so later timer ticks and
                // btnSendData_Click use the new window.
                this.wkFirstDate = newStartUtcDateTime;
                // Reloads circuit settings and ten days of power for the new window without asking
                // for the start time again.
                ExeGetStartDate(newStartUtcDateTime);
            }
        }

        /// <summary>
        /// 【UIスレッド専用】設定操作画面へ遷移する時の処理（フォームの「設定」ボタンクリックイベント）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetting_Click(object sender, EventArgs e) {
            // ommMana is passed by ref, so the settings dialog may change or replace it.
            OldMeasMcSettingMenuForm settingMenuForm = new OldMeasMcSettingMenuForm(deviceAddress, ref ommMana);
            settingMenuForm.ShowDialog();
            // OK from the settings dialog closes this form; any other result reloads it.
            DialogResult result = settingMenuForm.DialogResult;
            settingMenuForm.Dispose();

            // After any other result the device may have changed, so the whole start query runs
            // again, including the choice between SETTING and STOPPING.
            if ( result == DialogResult.OK ) {
                Close();
            } else {
                // 子機設定からの戻りで、非同期で通信接続、真空測定開始時刻を取得する
                ExeGetConnectAndStart();
            }
        }

        /// <summary>
        /// 【Timerスレッド専用】タイマースレッドの呼び出しメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMonTimer_Tick(object sender, EventArgs e) {
            // 計測用タイマを停止する
            this.oldMeasMcUpdateTimer.Stop();

            // A System.Windows.Forms.Timer raises Tick on the UI thread, so the device calls below
            // block the form. The timer is stopped first so that no tick is handled while this one
            // runs.
            this.btnSendData.Enabled = false;

            // The wait cursor shows that the form is busy during the blocking fetch.
            Cursor.Current = Cursors.WaitCursor;

            // Refreshes the same view that the start query chose: ten days of power in SETTING, or
            // the single stop value column in STOPPING.
            if ( ommMana.State == OldMeasMcManage.StartupState.SETTING ) {
                // 積算電力量を求める処理を実行する
                SetGenFormsTenDayPower(wkFirstDate);

                // 積算電力量を表示する
                SetTenDayPowerDisplay(wkFirstDate);

            } else {
                // 積算電力量を求める処理を実行する
                SettgenFormsTenDayStopPower();

                // ステータスを表示する
                SetStatusDisplay();
            }

            // 計測用タイマをスタートする
            oldMeasMcUpdateTimer.Start();
            // Restarting only after the fetch means the 5000 ms interval counts from the end of
            // each refresh.
            this.btnSendData.Enabled = true;

            Cursor.Current = Cursors.Default;
        }
        #endregion
    }
}
