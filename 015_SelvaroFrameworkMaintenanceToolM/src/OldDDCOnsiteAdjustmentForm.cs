/*
 * Runs a modal on-site adjustment dialog for one unit address, sending requests through an
 * OldDDCOnsiteAdjustment object and keeping the replies in an OldDCOnsiteAdjusetmentModel. Every
 * exchange has the same shape: a BackgroundWorker makes the blocking send, the UI thread waits
 * inside a modal WaitMonitorForm, and the worker closes that form through Invoke; the caller then
 * reads the captured results and updates the labels. The data monitor is read when the form is
 * shown, on refresh and after an address change, and the screen is drawn only when that read
 * succeeds and is not a category mismatch. Button texts also carry state: the switch button's text
 * chooses run or stop, and the second abnormality button's text chooses between the abnormality
 * query and the general input query.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// DDCオンサイト調整のクラスです。
    /// </summary>
    public partial class OldDDCOnsiteAdjustmentForm : Form
    {
        /// <summary>
        /// Built once in the constructor from MainProcess.mtNetLibrary; every Send call in this
        /// form goes through it.
        /// </summary>
        private OldDDCOnsiteAdjustment aodAirOperation = null;	//ＤＤＣオンサイト調整通信ｸﾗｽ
        /// <summary>
        /// Target of every request. Only btnAddressChange_Click changes it, and only after the
        /// selected unit passes the attribute check.
        /// </summary>
        private int aiAddress = 0;              				// 指定アドレス
        /// <summary>
        /// Model fields are passed by ref into worker threads, so they are written off the UI
        /// thread and read only after ShowDialog returns. Each exchange overwrites the fields it
        /// fills.
        /// </summary>
        private OldDCOnsiteAdjusetmentModel aodModel = null;	// DDCオンサイト調整モデル
        /// <summary>
        /// Serves as the loop counter of the reset retry in GetResetMonitor, which sets it back to
        /// 0 on each call.
        /// </summary>
        private int aiRetryCount = 0;                           // リトライする回数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">現在アドレス</param>
        public OldDDCOnsiteAdjustmentForm(int address)
        {
            // Builds the controls only; no request is sent until the Shown event.
            InitializeComponent();

            aodAirOperation = new OldDDCOnsiteAdjustment(MainProcess.mtNetLibrary);
            aiAddress = address;
            aodModel = new OldDCOnsiteAdjusetmentModel();
        }

        #region 運転状態ﾓﾆﾀ/ ﾃﾞﾊﾞｯｸﾃﾞｰﾀﾓﾆﾀ
        /// <summary>
        /// ﾃﾞｰﾀﾓﾆﾀ受信完了処理
        /// </summary>
        /// <returns></returns>
        private bool GetDataMonitor()
        {
            // These locals are captured by the DoWork delegate, filled on the worker thread and
            // read on the UI thread once the modal wait dialog has closed.
            bool bResult = false;
            bool bOperation = false;
            string sOperationText = "";

            WaitMonitorForm of = new WaitMonitorForm(false);
            // A marquee bar is used because the exchange reports no progress; the dialog only
            // blocks input until the worker closes it.
            of.SetProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Marquee);

            //Thread 別スレッド処理
            System.ComponentModel.BackgroundWorker bw1 = new System.ComponentModel.BackgroundWorker();
            bw1.DoWork += delegate (object s, System.ComponentModel.DoWorkEventArgs ev)
            {
                try
                {
                    // The operation status reply gives the enable flag and the caption for the
                    // switch button, applied after the dialog closes.
                    bOperation = aodAirOperation.SendAirOperationStatusMonitor(aiAddress, ref aodModel.RunOperation, ref sOperationText);
                    // The method returns only this debug data result, so a failed status request
                    // alone does not make GetDataMonitor return false.
                    bResult = aodAirOperation.SendDebugDataMonitor(aiAddress, ref aodModel.DebugData);
                }
                finally
                {
                    // The wait form belongs to the UI thread, so it is closed through Invoke.
                    // Because this sits in finally, the dialog also closes when a send throws, and
                    // the flags then keep their initial values.
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        of.Close();
                        of.Dispose();
                    }));
                }
            };
            // The worker is started before ShowDialog, which blocks this method until the worker
            // closes the dialog.
            bw1.RunWorkerAsync();

            of.ShowDialog(this);

            // The caption set here is later compared with the Stop resource in btnAddAdj_Click to
            // decide which mode to send.
            btnAddAdj.Enabled = bOperation;
            btnAddAdj.Text = sOperationText;

            return (bResult);
        }

        /// <summary>
        /// 画面をまっさらにして機種不一致を表示
        /// </summary>
        private void ShowCategoryNoMatch()
        {
            // The screen is blanked before the message so values from an earlier unit are not left
            // in view.
            ResetMonitorMakeBlank();
            MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_CategoryNoMatch, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// 画面をまっさらにして応答なしを表示
        /// </summary>
        private void ShowNoResponse()
        {
            // Same blanking as for a category mismatch, followed by the no-response message.
            ResetMonitorMakeBlank();
            MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_NoRes, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        #endregion

        #region 号機選択処理

        /// <summary>
        /// 現在のデータ破棄し、画面をまっさらにする
        /// </summary>
        private void ResetMonitorMakeBlank()
        {
            // Clears the five value cells of the left group box and the three result cells on the
            // right.
            lblPowerCycleDescriptionTitle.Text = "";
            lblControlVoltageDescriptionValue.Text = "";
            lblTimeDescriptionTitle.Text = "";
            lblDisplayModeValue.Text = "";
            lblResetAbnormalityNumber.Text = "";
            lblDefrostStartResult.Text = "";
            lblError1Result.Text = "";
            lblError2Result.Text = "";

            // The three query buttons stay disabled until SetDebugDataDisplay enables them from
            // the RunOrStop flag.
            btnDefrostStart.Enabled = false;

            btnError1Result.Enabled = false;
            btnError2Result.Text = "";
            btnError2Result.Enabled = false;

            // Both bit panels are reset through Init, so no earlier bit pattern remains.
            biSW33CustomerPhysical.Init();

            biDispMode.Init();
        }


        #endregion

        #region ﾃﾞﾊﾞｯｸﾃﾞｰﾀ
        /// <summary>
        /// 受信したﾃﾞﾊﾞｯｸﾃﾞｰﾀを演算し描く
        /// </summary>
        /// <param name="debugData">ﾃﾞﾊﾞｯｸﾃﾞｰﾀ</param>
        private void SetDebugDataDisplay(DebugDataModel debugData)
        {
            //受信したﾃﾞｰﾀをそれぞれ演算し描く
            aodAirOperation.GetDebugDataMonitor(debugData, ref aodModel.DebugDataText);

            // GetDebugDataMonitor has just filled DebugDataText from the raw data. Each label
            // receives the text assigned here, whatever its name says.
            lblPowerCycleDescriptionTitle.Text = aodModel.DebugDataText.PoweRecoveryText;
            lblControlVoltageDescriptionValue.Text = aodModel.DebugDataText.COSMonitoringTimeText;
            lblTimeDescriptionTitle.Text = aodModel.DebugDataText.ResetAbnormalityText;
            lblDisplayModeValue.Text = aodModel.DebugDataText.DispModeText;  // 表示モードを表示
            lblResetAbnormalityNumber.Text = aodModel.DebugDataText.SW35VText;

            //SW33操作状態用
            biSW33CustomerPhysical.SetValue(Convert.ToString(debugData.SW33OperationValue, 2));			//ビット表示

            //物理状態用
            biDispMode.SetValue(Convert.ToString(debugData.SW33PhysicalValue, 2));

            // btnError2Result_Click compares this caption with the Abnormality2Input resource, so
            // the reply text decides which query that button sends.
            btnError2Result.Text = aodModel.DebugDataText.Abnormality2OrGeneralText;

            // All three query buttons follow the same RunOrStop flag from the decoded data.
            btnDefrostStart.Enabled = aodModel.DebugDataText.RunOrStop;
            btnError1Result.Enabled = aodModel.DebugDataText.RunOrStop;
            btnError2Result.Enabled = aodModel.DebugDataText.RunOrStop;

            //異常１、異常２、自動初期化結果
            lblDefrostStartResult.Text = "";
            // Result cells from earlier queries are cleared, since they belong to the data shown
            // before this refresh.
            lblError1Result.Text = "";
            lblError2Result.Text = "";

            // The warning message is shown only after every label has been updated, so the
            // refreshed screen stays visible behind it.
            if (debugData.DispMode == DebugDataModel.DispModeKind.Warning)
            {
                MessageBox.Show(this, aodModel.DebugDataText.SWMessage, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region 運転制御ﾓﾆﾀ

        /// <summary>
        /// 運転制御ﾓﾆﾀ受信
        /// </summary>
        /// <returns></returns>
        private bool GetAirOperationControlMonitor()
        {
            // Starts as true and is replaced by the send result on the worker thread.
            bool bResult = true;
            string sRunOrStopText = "";

            WaitMonitorForm of = new WaitMonitorForm(false);
            of.SetMessage(Properties.Resources.Message_WaitForSetting);
            of.SetProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Marquee);

            //Thread 別スレッド処理
            System.ComponentModel.BackgroundWorker bw1 = new System.ComponentModel.BackgroundWorker();
            bw1.DoWork += delegate (object s, System.ComponentModel.DoWorkEventArgs ev)
            {
                try
                {
                    // The run state goes into the model by ref, and the text is returned for the
                    // first result cell.
                    bResult = aodAirOperation.SendAirOperationControlMonitor(aiAddress, ref aodModel.RunState, ref sRunOrStopText);
                }
                finally
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        of.Close();
                        of.Dispose();
                    }));
                }
            };
            bw1.RunWorkerAsync();

            of.ShowDialog(this);

            // The text is shown even when the send fails; btnDefrostStart_Click clears the cell in
            // that case.
            lblDefrostStartResult.Text = sRunOrStopText;
            return (bResult);
        }

        #endregion

        #region 異常コードモニタ
        /// <summary>
        /// 【異常コードモニタ】受信
        /// </summary>
        /// <returns></returns>
        private OldDCOnsiteAdjusetmentModel.ResResultKind GetAbnormalCodeMonitor(OldDCOnsiteAdjusetmentModel.AbnormalityCodeKind abnormal)
        {
            // Stays None unless the send sets it. The callers' switch statements have no None
            // case, so they then show only the state text.
            OldDCOnsiteAdjusetmentModel.ResResultKind iResult = OldDCOnsiteAdjusetmentModel.ResResultKind.None;
            AbnormalityCodeModel aodAbnormal = null;

            string stempText = "";

            WaitMonitorForm of = new WaitMonitorForm(false);
            of.SetMessage(Properties.Resources.Message_WaitForSetting);
            of.SetProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Marquee);

            //Thread 別スレッド処理
            System.ComponentModel.BackgroundWorker bw1 = new System.ComponentModel.BackgroundWorker();
            bw1.DoWork += delegate (object s, System.ComponentModel.DoWorkEventArgs ev)
            {
                try
                {
                    // The send fills both the state text and the result kind by ref; callers
                    // branch only on the kind.
                    aodAirOperation.SendAbnormalityCodeMonitor(aiAddress, abnormal, ref stempText, ref iResult);
                }
                finally
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        of.Close();
                        of.Dispose();
                    }));
                }
            };
            bw1.RunWorkerAsync();

            of.ShowDialog(this);

            // The kind selects the model slot. Any kind other than Abnormality1 is written to the
            // second slot.
            if (abnormal == OldDCOnsiteAdjusetmentModel.AbnormalityCodeKind.Abnormality1)
            {
                aodModel.Abnormality1Code = aodAbnormal;
                aodModel.AbnormalityStateText1 = stempText;
            }
            else
            {
                aodModel.Abnormality2Code = aodAbnormal;
                aodModel.AbnormalityStateText2 = stempText;
            }

            // The returned kind is what the button handlers switch on.
            return (iResult);
        }

        #endregion

        #region ﾘｾｯﾄ

        /// <summary>
        /// 異常リセット
        /// </summary>
        /// <returns></returns>
        private bool GetResetMonitor()
        {
            // Remains false when all three attempts return without Complete.
            bool bResult = false;

            WaitMonitorForm of = new WaitMonitorForm(false);
            of.SetMessage(Properties.Resources.Message_WaitForSetting);
            of.SetProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Marquee);

            //Thread 別スレッド処理
            System.ComponentModel.BackgroundWorker bw1 = new System.ComponentModel.BackgroundWorker();
            bw1.DoWork += delegate (object s, System.ComponentModel.DoWorkEventArgs ev)
            {
                try
                {
                    // Resetting the shared field and counting to 3 gives at most three reset
                    // requests per call.
                    aiRetryCount = 0;
                    for (aiRetryCount = 0; aiRetryCount < 3; aiRetryCount++)
                    {
                        //リセット
                        if (aodAirOperation.SendResetAbnormality(aiAddress, ref aodModel.ResetReturn) == false)
                        {
                            // A failed send stops the retries at once; return inside try still
                            // runs the finally that closes the dialog.
                            bResult = false;
                            return;
                        }

                        // The first Complete reply ends the loop with success. Example: replies
                        // other than Complete, then Complete, end after two sends with true.
                        if (aodModel.ResetReturn == OldDCOnsiteAdjusetmentModel.ReturnKind.Complete)
                        {
                            bResult = true;
                            return;
                        }
                    }
                }
                finally
                {
                    // Runs on every exit path: send failure, Complete, or the loop running out.
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        of.Close();
                        of.Dispose();
                    }));
                }
            };
            bw1.RunWorkerAsync();

            of.ShowDialog(this);


            return (bResult);
        }

        #endregion

        #region 現地調整汎用ｲﾝﾌﾟｯﾄﾃﾞｰﾀ送信

        /// <summary>
        /// 現地調整汎用ｲﾝﾌﾟｯﾄﾃﾞｰﾀ送信
        /// </summary>
        /// <returns></returns>
        private bool GeneralInputmonitorGet() 
        {
            bool bResult = false;

            // Filled by the general input monitor and shown in the second result cell after the
            // dialog closes.
            string sGeneralText = "";	// 汎用入力(デジタル/アナログ)値文字列

            WaitMonitorForm of = new WaitMonitorForm(false);
            of.SetMessage(Properties.Resources.Message_WaitForSetting);
            of.SetProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Marquee);

            //Thread 別スレッド処理
            System.ComponentModel.BackgroundWorker bw1 = new System.ComponentModel.BackgroundWorker();
            bw1.DoWork += delegate (object s, System.ComponentModel.DoWorkEventArgs ev)
            {
                try
                {
                    // The option value is written into the model by ref, and the display text
                    // comes back separately.
                    bResult = aodAirOperation.SendGeneralPurposeInputMonitor(aiAddress, ref  sGeneralText
                                    , ref aodModel.OptionValue);
                }
                finally
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        of.Close();
                        of.Dispose();
                    }));
                }
            };
            bw1.RunWorkerAsync();

            of.ShowDialog(this);

            // The text is written even on failure; btnError2Result_Click then only shows the
            // no-response message.
            lblError2Result.Text = sGeneralText;
            return (bResult);
        }

        #endregion

        #region 異常解除確認

        /// <summary>
        /// 異常リセット後に異常コードを再取得し、解除されたか確認する
        /// </summary>
        /// <param name="abnormal">異常１,異常２</param>
        /// <returns></returns>
        private bool AbnormalOccurrenceCodeAcquisition(OldDCOnsiteAdjusetmentModel.AbnormalityCodeKind abnormal)
        {
            OldDCOnsiteAdjusetmentModel.ResResultKind result = OldDCOnsiteAdjusetmentModel.ResResultKind.None;
            bool bResult = false;

            // Sends the reset first, and re-reads the abnormality code only if the reset reached
            // Complete.
            if (GetResetMonitor())
            {
                // This re-read also overwrites the stored state text for the same abnormality
                // kind.
                result = GetAbnormalCodeMonitor(abnormal);
                // Only Normal gives true; Error, NoResponse and None all leave the result false.
                if (result == OldDCOnsiteAdjusetmentModel.ResResultKind.Normal)
                {
                    bResult = true;
                }
                else if (result == OldDCOnsiteAdjusetmentModel.ResResultKind.Error || result == OldDCOnsiteAdjusetmentModel.ResResultKind.NoResponse)
                {
                    bResult = false;
                }
            }
            else
            {
                bResult = false;
            }

            return (bResult);
        }

        #endregion

        #region 現地調整実行/停止ﾓｰﾄﾞ送信 

        /// <summary>
        /// 運転/停止ﾓｰﾄﾞ送信
        /// </summary>
        /// <param name="runMode">運転(制御)モード 0:運転 1:停止</param>
        /// <returns></returns>
        private bool RunBalckOutMonitorSend(int runMode)
        {
            // Stays false if the send throws, because the finally only closes the dialog.
            bool Result = false;

            WaitMonitorForm of = new WaitMonitorForm(false);
            of.SetMessage(Properties.Resources.Message_WaitForSetting);
            of.SetProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Marquee);

            //Thread 別スレッド処理
            System.ComponentModel.BackgroundWorker bw1 = new System.ComponentModel.BackgroundWorker();
            bw1.DoWork += delegate (object s, System.ComponentModel.DoWorkEventArgs ev)
            {
                try
                {
                    //SW33の1ビット目と2ビット目が立っていれば室外機運転制御
                    if (aodModel.DebugData != null && (aodModel.DebugData.SW33OperationValue & 1) == 1 && (aodModel.DebugData.SW33OperationValue & 2) == 2)
                    {
                        // The check reads the last debug data. Example: SW33OperationValue 3
                        // (binary 11) takes this branch; 2 or 1 falls through to the interlocking
                        // device control.
                        Result = aodAirOperation.SendOcOperationControl(aiAddress, runMode, ref aodModel.controlReturn);
                        return;
                    }

                    // Used when no debug data is stored or either of the two low bits is clear.
                    Result = aodAirOperation.SendAirInterlockingDeviceControl(aiAddress, runMode, ref aodModel.controlReturn);
                }
                finally
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        of.Close();
                        of.Dispose();
                    }));
                }
            };
            bw1.RunWorkerAsync();

            of.ShowDialog(this);

            //OK時はボタンも切り替え
            if (Result)
            {
                // The caption changes only when the send succeeds and the reply is Complete; any
                // other reply leaves it unchanged.
                if (aodModel.controlReturn == OldDCOnsiteAdjusetmentModel.ReturnKind.Complete && runMode == 0)
                {
                    // Sending 0 sets the Run caption, so the next click on the switch button sends
                    // 1.
                    btnAddAdj.Text = Properties.Resources.OldDDCOnsiteAdjustmentForm_Run;
                }
                else if (aodModel.controlReturn == OldDCOnsiteAdjusetmentModel.ReturnKind.Complete && runMode == 1)
                {
                    // Sending 1 sets the Stop caption, so the next click sends 0.
                    btnAddAdj.Text = Properties.Resources.OldDDCOnsiteAdjustmentForm_Stop;
                }
            }

            return (Result);
        }

        #endregion

        /// <summary>
        /// Prepares the fixed parts of the screen; no request is sent here.
        /// </summary>
        private void OldDDCOnsiteAdjustmentForm_Load(object sender, EventArgs e)
        {
            //お客様使用のﾌｫﾝﾄにﾘｻｲｽﾞ
            DpiSetting.ResetFontSize(this);

            //表示 号機
            lblAddres.Text = aiAddress.ToString(ConstCommon.Common_DataFormat_Hexadecimal);
            // 対象機種 名称
            lblOutputTitle.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[aiAddress].AttributeName;

            // The caption is assigned before the blanking call below, which clears
            // btnError2Result.Text again.
            btnError2Result.Text = Properties.Resources.OldDDCOnsiteAdjustmentForm_Abnormality2Input;

            //初期化
            ResetMonitorMakeBlank();

        }

        /// <summary>
        /// フォーム表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OldDDCOnsiteAdjustmentForm_Shown(object sender, EventArgs e)
        {
            // Runs once the form is visible, so the wait dialog of the first read appears over it.
            if (!GetDataMonitor())
            {
                ShowNoResponse();
                return;
            }

            // DebugData is checked only after a successful read, so a failed exchange stops the
            // handler before it reaches this point.
            if (aodModel.DebugData.DebugDataState == DebugDataModel.DebugDataStateKind.CategoryNoMatch)
            {
                ShowCategoryNoMatch();
                return;
            }

            // Draws the data only after both the response check and the category check pass.
            SetDebugDataDisplay(aodModel.DebugData);
        }

        #region 号機選択ボタン

        /// <summary>
        /// 号機選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>なし</returns>
        private void btnAddressChange_Click(object sender, EventArgs e)
        {
            // The designer wires btnDebugData to this handler. Picking the current address again
            // does nothing.
            int address = MainteAppliCommon.CallChangeAdrForm(aiAddress);
            if (aiAddress != address)
            {
                // Looks up the selected address before it is committed, so a rejected choice
                // leaves aiAddress and the screen unchanged.
                UnitAttribute utAtr = MainProcess.mtNetLibrary.UnitAttributeInfo[address];

                //現地調整対象機種
                if (utAtr.AttributeCode == 138 && utAtr.KisyuCode == 240)
                {
                    // The new address is committed and shown first, then read with the same checks
                    // as in the Shown handler.
                    aiAddress = address;
                    lblAddres.Text = aiAddress.ToString(ConstCommon.Common_DataFormat_Hexadecimal);
                    lblOutputTitle.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[aiAddress].AttributeName;

                    if (!GetDataMonitor())
                    {
                        ShowNoResponse();
                        return;
                    }

                    if (aodModel.DebugData.DebugDataState == DebugDataModel.DebugDataStateKind.CategoryNoMatch)
                    {
                        ShowCategoryNoMatch();
                        return;
                    }

                    //画面更新
                    SetDebugDataDisplay(aodModel.DebugData);
                    // Returns so the mismatch message below is shown only for units that fail the
                    // attribute check.
                    return;
                }

                MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_UnitAdjustmentNoMatch, 
                    Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        #endregion

        #region 終了ボタン

        /// <summary>
        /// 現地調整終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>なし</returns>
        private void btnRunOrstop_Click(object sender, EventArgs e)
        {
            // Cancel keeps the dialog open. The form has no control box, so this button is its
            // visible way to close.
            if (MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_AdjustmentQuit,
                Properties.Resources.Message_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            Close();
        }
        #endregion


        #region 運転制御ﾓﾆﾀボタン
        /// <summary>
        /// ボタンクリック
        /// 運転制御ﾓﾆﾀ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefrostStart_Click(object sender, EventArgs e)
        {
            // On failure the result cell is cleared after the message, removing any text written
            // by the failed exchange.
            if (!GetAirOperationControlMonitor())
            {
                MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_NoRes,
                    Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                lblDefrostStartResult.Text = "";
            }
        }
        #endregion

        #region 画面更新
        /// <summary>
        /// ﾃﾞｰﾀﾓﾆﾀを取得して画面を更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // The designer wires btnReset to this handler. It repeats the read, check and draw
            // sequence of the Shown handler.
            if (!GetDataMonitor())
            {
                ShowNoResponse();
                return;
            }

            if (aodModel.DebugData.DebugDataState == DebugDataModel.DebugDataStateKind.CategoryNoMatch)
            {
                ShowCategoryNoMatch();
                return;
            }

            SetDebugDataDisplay(aodModel.DebugData);
        }
        #endregion


        #region 異常１リセット結果
        /// <summary>
        /// 【異常１】ボタンクリック      
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnError1Result_Click(object sender, EventArgs e)
        {
            // The query stores its state text in the model; that text is shown first and may then
            // be replaced by the switch below.
            OldDCOnsiteAdjusetmentModel.ResResultKind result = GetAbnormalCodeMonitor(OldDCOnsiteAdjusetmentModel.AbnormalityCodeKind.Abnormality1);
            lblError1Result.Text = aodModel.AbnormalityStateText1;

            switch (result)
            {
                case OldDCOnsiteAdjusetmentModel.ResResultKind.Error:
                    // After telling the user to clear the fault, the handler tries a reset and
                    // re-queries the code.
                    MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_UnitErrorRemove + Environment.NewLine + Properties.Resources.OldDDCOnsiteAdjustmentForm_ErrorReset, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // True only if the reset reached Complete and the re-read reported Normal.
                    if (AbnormalOccurrenceCodeAcquisition(OldDCOnsiteAdjusetmentModel.AbnormalityCodeKind.Abnormality1) == true)
                    {
                        lblError1Result.Text = Properties.Resources.OldDDCOnsiteAdjustmentForm_Normal;
                    }
                    else
                    {

                        // Any other outcome, including a failed reset, marks the cell as Error
                        // after the message.
                        MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_UnitErrorCanNotRemove, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        lblError1Result.Text = Properties.Resources.OldDDCOnsiteAdjustmentForm_Error;
                    }

                    return;

                // No reset is attempted when the first query already reports Normal.
                case OldDCOnsiteAdjusetmentModel.ResResultKind.Normal:
                    lblError1Result.Text = Properties.Resources.OldDDCOnsiteAdjustmentForm_Normal;
                    return;

                // A None result matches no case, so the cell keeps the state text from the query.
                case OldDCOnsiteAdjusetmentModel.ResResultKind.NoResponse:
                    MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_NoRes, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    lblError1Result.Text = "";
                    return;

            }
        }
        #endregion


        #region 異常２または汎用入力データ結果ボタンクリック
        /// <summary>
        /// 【異常２】ボタンクリック       
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnError2Result_Click(object sender, EventArgs e)
        {
            OldDCOnsiteAdjusetmentModel.ResResultKind result = OldDCOnsiteAdjusetmentModel.ResResultKind.None;

            // The caption comes from the last SetDebugDataDisplay. Only an exact match with the
            // Abnormality2Input resource takes the abnormality path.
            if (btnError2Result.Text == Properties.Resources.OldDDCOnsiteAdjustmentForm_Abnormality2Input)
            {
                result = GetAbnormalCodeMonitor(OldDCOnsiteAdjusetmentModel.AbnormalityCodeKind.Abnormality2);
                lblError2Result.Text = aodModel.AbnormalityStateText2;

                switch (result)
                {
                    // Same reset and re-query sequence as for abnormality 1, applied to the second
                    // slot and the second result cell.
                    case OldDCOnsiteAdjusetmentModel.ResResultKind.Error:
                        MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_UnitErrorRemove + Environment.NewLine + Properties.Resources.OldDDCOnsiteAdjustmentForm_ErrorReset,
                            Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        if (AbnormalOccurrenceCodeAcquisition(OldDCOnsiteAdjusetmentModel.AbnormalityCodeKind.Abnormality2) == true)
                        {
                            lblError2Result.Text = Properties.Resources.OldDDCOnsiteAdjustmentForm_Normal;
                        }
                        else
                        {
                            MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_UnitErrorCanNotRemove, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            lblError2Result.Text = Properties.Resources.OldDDCOnsiteAdjustmentForm_Error;
                        }
                        break;

                    case OldDCOnsiteAdjusetmentModel.ResResultKind.Normal:
                        lblError2Result.Text = Properties.Resources.OldDDCOnsiteAdjustmentForm_Normal;
                        break;

                    case OldDCOnsiteAdjusetmentModel.ResResultKind.NoResponse:
                        MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_NoRes,
                            Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        lblError2Result.Text = "";
                        break;

                }
            }
            else
            {
                // Any other caption sends the general input query, whose text already went into
                // the second result cell.
                if (GeneralInputmonitorGet() == false)
                {
                    MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_NoRes, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        #endregion


        #region ｢切替｣ﾎﾞﾀﾝ　
        /// <summary>
        /// 【切替】ﾎﾞﾀﾝ　運転開始または停止ﾓｰﾄﾞに切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>

        private void btnAddAdj_Click(object sender, EventArgs e)
        {
            // The current caption decides the mode: the Stop caption sends 0, any other caption,
            // including an empty one, sends 1.
            bool bResult = false;
            // 現行が停止ならば、運転モードを送信
            if (btnAddAdj.Text == Properties.Resources.OldDDCOnsiteAdjustmentForm_Stop)
            {
                bResult = RunBalckOutMonitorSend(0);
            }
            else
            {
                // 現行が運転ならば、停止モードを送信
                bResult = RunBalckOutMonitorSend(1);
            }
            // A false result covers a failed or throwing send; a reply other than Complete still
            // counts as success here, leaving the caption unchanged.
            if (bResult == false)
            {
                MessageBox.Show(this, Properties.Resources.OldDDCOnsiteAdjustmentForm_NoRes, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

    }
}
