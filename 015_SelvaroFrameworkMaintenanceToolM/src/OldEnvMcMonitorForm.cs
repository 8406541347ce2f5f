/*
 * A Windows Forms dialog that reads monitor data for one old-environment unit, chosen by address,
 * and shows it in a grid plus an interlock panel. One OldEnvMcManage instance does the device
 * reads and holds the startup state that decides what is shown. One-shot reads run through
 * OldEnvMcMonitor, which shows a modal wait screen. A Timer drives repeated reads through
 * OldEnvMcRealtimeMonitor, which blocks the UI thread until the worker finishes. Both paths return
 * an OldEnvMcDisplayModel, and MonitorDisp renders it. The address held in showAddr can be changed
 * at runtime, but only to a unit that passes the attribute check.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.OldEnvMcManage;
using C1.Win.C1FlexGrid;
using System.ComponentModel;
using System.Threading;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>画面の表示を行う</summary>
    public class OldEnvMcMonitorForm : Form
    {
        #region フィールド

        /// <summary>リアルタイムモニタ画面の表示間隔(ミリ秒)</summary>
        static readonly int sDispCycle = 5000;

        /// <summary>旧環境対応機器管理クラス</summary>
        private OldEnvMcManage oldEnvMcManage;

        /// <summary>表示中の外部機器アドレス</summary>
        private int showAddr;

        /// <summary>更新間隔制御タイマ</summary>
        private System.Windows.Forms.Timer timMonitorCycle;

        /// <summary>コンポーネント デザイン変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>閉じるボタン</summary>
        private System.Windows.Forms.Button btnFormClose;

        /// <summary>分類変更ボタン</summary>
        private System.Windows.Forms.Button btnClassificationSetting;

        /// <summary>
        /// Holds the grid and the interlock group box, so both move together inside one bordered
        /// area.
        /// </summary>
        private System.Windows.Forms.Panel pnlOperateBase;

        /// <summary>外部機器情報・インターロックグリッド</summary>
        private C1.Win.C1FlexGrid.C1FlexGrid fgdOtherSystemInfo;
        #endregion

        /// <summary>リアルタイムモニタ開始ボタン</summary>
        private System.Windows.Forms.Button btnRealtimeStart;
        /// <summary>リアルタイムモニタ停止ボタン</summary>
        private System.Windows.Forms.Button btnRealtimeStop;
        /// <summary>
        /// Header labels: lblHeadAddr gets the formatted address and lblHeadNo gets the unit's
        /// attribute name; lblHeadAdd and lblHeadName keep their designer captions.
        /// </summary>
        private GradientLabel lblHeadNo;
        private GradientLabel lblHeadAdd;
        private GradientLabel lblHeadName;
        private GradientLabel lblHeadAddr;
        /// <summary>
        /// Shown only when the startup state is Recognized; MonitorDisp toggles the labels inside
        /// it for each interlock channel case.
        /// </summary>
        private System.Windows.Forms.GroupBox grbInterlockInfo;
        private System.Windows.Forms.Label lblValue3;
        private System.Windows.Forms.Label lblValue2;
        private System.Windows.Forms.Label lblHysteresis2;
        private System.Windows.Forms.Label lblValue1;
        private System.Windows.Forms.Label lblHysteresis1;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblGetHysteresis;
        private System.Windows.Forms.Label lblPoint;
        private System.Windows.Forms.Label lblInterlockPoint;
        private System.Windows.Forms.Label lblInterlockSetting;
        private System.Windows.Forms.Label lblInterlockMode;
        private System.Windows.Forms.Label lblInterlockInfo;
        private System.Windows.Forms.Label lblInterlockCh;
        private System.Windows.Forms.Label lblInterlockContent;
        /// <summary>機種情報の変更ボタン</summary>
        private System.Windows.Forms.Button btnChangeHeadInfo;
        /// <summary>認識ボタン</summary>
        private System.Windows.Forms.Button cmdRecognize;
        #region メソッド

        /// <summary>フォームの新しいインスタンスを初期化します</summary>
        /// <param name="address">アドレス</param>
        public OldEnvMcMonitorForm(int address)
        {
            this.InitializeComponent();

            // Every read and the startup state go through this one instance, and the
            // classification dialog is given the same instance.
            oldEnvMcManage = new OldEnvMcManage(MainProcess.mtNetLibrary);

            showAddr = address;

            // The timer is built here rather than in InitializeComponent and is not added to
            // components. It does not run until the start button is pressed; each tick fires 5000
            // ms after the previous tick restarted it.
            this.timMonitorCycle = new System.Windows.Forms.Timer();
            this.timMonitorCycle.Tick += new EventHandler(this.tmrMonitor_Tick);
            this.timMonitorCycle.Interval = sDispCycle;
        }

        /// <summary>
        /// 旧環境対応機器モニタ
        /// </summary>
        /// <param name="a">アドレス</param>
        /// <param name="b">モニタ値情報</param>
        /// <returns>成功/失敗</returns>
        private bool OldEnvMcMonitor(int a, out OldEnvMcDisplayModel b)
        {
            int addr = a;
            OldEnvMcDisplayModel model = new OldEnvMcDisplayModel();
            bool result = false;
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            b = null;
            BackgroundWorker worker = new BackgroundWorker();
            // Runs on a pool thread. The lambda captures the local waitForm variable, so it closes
            // whatever form that variable holds when the finally block runs.
            worker.DoWork += (obj, e) =>
            {
                try
                {
                result = oldEnvMcManage.OldEnvMcMonitor(addr, ref model);
                }
                finally
                {
                // The finally block closes the wait screen even if the read throws, so ShowDialog
                // returns and the UI is not left waiting. BackgroundWorker catches the exception
                // itself, and result stays false.
                this.Invoke((MethodInvoker) delegate ()
                {
                    waitForm.Close();
                    waitForm.Dispose();
                });
                }
            };
            // 非同期処理の実行を開始する。
            worker.RunWorkerAsync();
            // 待合せ画面
            waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            
            // Invoke from the UI thread runs the delegate at once. ShowDialog pumps messages until
            // the worker's Close arrives, so result is read only after the worker has finished.
            this.Invoke((MethodInvoker)delegate () {
                waitForm.ShowDialog(this);
            });
            // On failure the out value stays null, so callers must check the return value before
            // using it.
            if (result == true)
            {
                b = model;
            }
            return result;
        }

        /// <summary>
        /// リアルタイムモニタを行う
        /// </summary>
        /// <param name="a">アドレス</param>
        /// <param name="b">モニタ値情報</param>
        /// <returns>成功/失敗</returns>
        private bool OldEnvMcRealtimeMonitor(int a, out OldEnvMcDisplayModel b)
        {
            int addr = a;
            OldEnvMcDisplayModel model = new OldEnvMcDisplayModel();
            bool result = false;
            // Starts unsignalled. The worker's finally block sets it, so WaitOne below always
            // returns, even when the read throws. A thrown read leaves result false.
            ManualResetEvent waitHdl = new ManualResetEvent(false);
            b = null;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (obj, e) =>
            {
                try
                {
                if(oldEnvMcManage.OldEnvMcRealtimeMonitor(addr, ref model) == true)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                }
                finally
                {
                waitHdl.Set();
                }
            };
            // 非同期処理の実行を開始する。
            this.Enabled = false;
            worker.RunWorkerAsync();
            waitHdl.WaitOne();
            this.Enabled = true;
            if (result == true)
            {
                b = model;
            }

            return result;
        }

        /// <summary>
        /// 取得したモニタ値を画面に表示する
        /// </summary>
        /// <param name="a">モニタ値情報</param>
        private void MonitorDisp(OldEnvMcDisplayModel a)
        {
            // Each key is a grid row index. Rows come from the designer (Rows.Count = 11), so only
            // keys 1 to 10 are drawn. For example, key 3 writes row 3, while key 0 (the header)
            // and key 11 are skipped.
            foreach(var keys in a.Items.Keys)
            {
                var OldMc = a.Items[keys];
                int rowIdx = keys;
                if (rowIdx > 0 && rowIdx < fgdOtherSystemInfo.Rows.Count)
                {
                    // A row is drawn in full when its item is enabled or the unit is in the
                    // NoMeasurement state. Otherwise only the name is written, with the Frozen
                    // style, and columns 1 to 3 keep whatever they held before.
                    if (OldMc.Enabled == true || oldEnvMcManage.StartupState == eStartupState.NoMeasurement)
                    {
                        // The style is reset to Normal first, so a row drawn as Frozen on an
                        // earlier pass goes back to normal.
                        fgdOtherSystemInfo.SetCellStyle(rowIdx, 0, fgdOtherSystemInfo.Styles.Normal);
                        fgdOtherSystemInfo[rowIdx, 0] = OldMc.ItemName;
                        fgdOtherSystemInfo[rowIdx, 1] = OldMc.MonitorValue;
                        fgdOtherSystemInfo[rowIdx, 2] = OldMc.Table;
                        fgdOtherSystemInfo[rowIdx, 3] = OldMc.IsInterlockValue;
                    }
                    else
                    {
                        fgdOtherSystemInfo[rowIdx, 0] = OldMc.ItemName;
                        fgdOtherSystemInfo.SetCellStyle(rowIdx, 0, fgdOtherSystemInfo.Styles.Frozen);
                    }
                }

            }

            eStartupState startup = oldEnvMcManage.StartupState;
            // The recognize and classification buttons share one location, so this swaps which one
            // is visible.
            if(startup == eStartupState.Recognized)
            {
                btnClassificationSetting.Visible = true;
                cmdRecognize.Visible = false;
                grbInterlockInfo.Visible = true;
                // インターロック情報
                if(a.Interlock!=null)
                {
                    // These defaults are set first; the ChNo cases below then hide or fill labels
                    // for each channel kind.
                    this.lblPoint.Text = a.Interlock.ItemName;
                    this.lblInterlockInfo.Text = a.Interlock.InterlockMode;
                    this.lblHysteresis1.Visible = true;
                    this.lblValue1.Visible = true;
                    this.lblValue2.Visible = true;
                    this.lblValue3.Visible = true;
                    this.lblInterlockPoint.Visible = true;
                    this.lblInterlockInfo.Visible = true;
                    // ChNo 0 hides every detail label and replaces the setting name with the
                    // not-found resource text.
                    if(a.Interlock.ChNo==0)
                    {
                        this.lblGetHysteresis.Visible = false;
                        this.lblHysteresis2.Visible = false;
                        this.lblInterlockCh.Visible = false;
                        this.lblInterlockMode.Visible = false;
                        this.lblMode.Visible = false;
                        this.lblInterlockContent.Visible = false;
                        this.lblHysteresis1.Visible = false;
                        this.lblValue1.Visible = false;
                        this.lblValue2.Visible = false;
                        this.lblValue3.Visible = false;
                        this.lblPoint.Text = Properties.Resources.OldEnvMcMonitorForm_Message_NOT_FOUND;
                        this.lblInterlockPoint.Visible = false;
                        this.lblInterlockInfo.Visible = false;
                    }
                    else if (a.Interlock.ChNo == 10) 
                    {
                        this.lblGetHysteresis.Visible = false;
                        this.lblHysteresis2.Visible = false;
                        this.lblInterlockCh.Visible = false;
                        this.lblInterlockMode.Visible = false;
                        this.lblMode.Visible = false;
                        this.lblInterlockContent.Visible = false;
                        this.lblHysteresis1.Visible = false;
                        this.lblValue1.Visible = false;
                        this.lblValue2.Visible = false;
                        this.lblValue3.Visible = false;
                        this.lblInterlockPoint.Visible = false;
                        this.lblInterlockInfo.Visible = false;
                    }
                    else if(a.Interlock.ChNo >= 1 && a.Interlock.ChNo <= 5)
                    {
                        this.lblGetHysteresis.Visible = true;
                        this.lblHysteresis2.Visible = true;
                        this.lblInterlockCh.Visible = false;
                        this.lblInterlockMode.Visible = true;
                        this.lblMode.Visible = true;
                        this.lblInterlockContent.Visible = false;
                        this.lblHysteresis1.Text = a.Interlock.Value1;
                        this.lblValue1.Text = a.Interlock.Hysteresis1;
                        eInterlockMode interlockMode = oldEnvMcManage.GetInterlockMonResult().InterlockMode;
                        switch (interlockMode)
                        {
                            // Plain analog modes show one value pair only, so the second row is
                            // blanked and its caption hidden.
                            case eInterlockMode.Analog_One:
                            case eInterlockMode.Analog_Two:
                            case eInterlockMode.Analog_Three:
                                lblValue2.Text = "";
                                lblValue3.Text = "";
                                lblHysteresis2.Visible = false;
                                break;
                            case eInterlockMode.Analog_One_Diag:
                            case eInterlockMode.Analog_Two_Diag:
                                lblValue2.Text = a.Interlock.Value2;
                                lblValue3.Text = a.Interlock.Hysteresis2;
                                lblHysteresis2.Visible = true;
                                break;
                            // Any other mode keeps both hysteresis captions visible but blanks all
                            // four values.
                            default:
                                lblGetHysteresis.Visible = true;
                                lblHysteresis1.Text = "";
                                lblValue1.Text = "";
                                lblHysteresis2.Visible = true;
                                lblValue2.Text = "";
                                lblValue3.Text = "";
                                break;
                        }
                    }
                    else
                    {
                        // Any other ChNo, such as 6 to 9, negative, or above 10, shows ActiveHiLo
                        // and ReserveTime in the first value row, with the channel captions in
                        // place of the mode captions.
                        this.lblGetHysteresis.Visible = false;
                        this.lblHysteresis1.Text = "";
                        this.lblValue1.Text = "";
                        this.lblHysteresis2.Visible = false;
                        this.lblValue2.Text = "";
                        this.lblValue3.Text = "";
                        this.lblInterlockCh.Visible = true;
                        this.lblInterlockMode.Visible = false;
                        this.lblMode.Visible = false;
                        this.lblInterlockContent.Visible = true;
                        this.lblHysteresis1.Text = a.Interlock.ActiveHiLo;
                        this.lblValue1.Text = a.Interlock.ReserveTime;
                    }
                }
                else
                {
                    // With no interlock data only these six labels are hidden; the others keep
                    // their visibility from the previous pass.
                    this.lblGetHysteresis.Visible = false;
                    this.lblHysteresis2.Visible = false;
                    this.lblInterlockCh.Visible = false;
                    this.lblInterlockMode.Visible = false;
                    this.lblMode.Visible = false;
                    this.lblInterlockContent.Visible = false;
                }
            }
            else
            {
                // Any state other than Recognized hides the interlock panel and offers the
                // recognize button instead of classification.
                this.cmdRecognize.Visible = true;
                this.btnClassificationSetting.Visible = false;
                this.grbInterlockInfo.Visible = false;
            }
        }
        #region 画面に対する操作
        /// <summary>
        /// 画面ロード時の処理
        /// </summary>
        /// <param name="sender">起動オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void frmMonitor_Load(object sender, EventArgs e)
        {
            // Must run before the header is filled so the font scaling applies to every control.
            DpiSetting.ResetFontSize(this);

            // ヘッダーに機種のアドレスを設定する
            this.lblHeadAddr.Text = (showAddr).ToString(Properties.Resources.OldEnvMcMonitorForm_NumberFormat);
            // UnitAttributeInfo is indexed by the address given to the constructor.
            this.lblHeadNo.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[showAddr].AttributeName;

            OldEnvMcDisplayModel p1;
            // The first read runs during Load; if it fails the user is warned and the form closes.
            if (OldEnvMcMonitor(showAddr,out p1) == true)
            {
                MonitorDisp(p1);
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.OldEnvMcMonitorForm_Message_MonitorFailed, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
        }

        /// <summary>
        /// 「機種情報の変更...」ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">起動オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnChangeHeadInfo_Click(object sender, EventArgs e)
        {
            // This local shadows the field, so this.showAddr still holds the current address until
            // a new read succeeds.
            int showAddr;
            showAddr = MainteAppliCommon.CallChangeAdrForm(this.showAddr);

            // Choosing the same address does nothing, so the unit is not re-read.
            if (this.showAddr != showAddr)
            {
                UnitAttribute p2 = MainProcess.mtNetLibrary.UnitAttributeInfo[showAddr];
                // Only a unit with AttributeCode 149 and KisyuCode 241 is accepted; any other unit
                // leaves the current address and display unchanged and shows a warning.
                if (p2.AttributeCode == 149 && p2.KisyuCode == 241)
                {
                    OldEnvMcDisplayModel p1;
                    if (OldEnvMcMonitor(showAddr, out p1)==true)
                    {
                        // The field and header change only after the new read succeeds; a failed
                        // read closes the form instead.
                        this.showAddr = showAddr;

                        // ヘッダーに表示するアドレスの値を見直す
                        this.lblHeadAddr.Text = (this.showAddr).ToString(Properties.Resources.OldEnvMcMonitorForm_NumberFormat);
                        this.lblHeadNo.Text = p2.AttributeName;
                        MonitorDisp(p1);
                    }
                    else
                    {
                        MessageBox.Show(this, Properties.Resources.OldEnvMcMonitorForm_Message_MonitorFailed, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Close();
                    }
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.OldEnvMcMonitorForm_Message_ChangeAddressFailed, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 「リアルタイム開始」ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">起動オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnRealtimeStart_Click(object sender, EventArgs e)
        {
            // Start and stop share one location, so they swap. Every other action, closing
            // included, is disabled while the timer runs, so only stop can end polling.
            this.btnRealtimeStart.Visible = false;
            this.btnRealtimeStop.Visible = true;
            this.btnChangeHeadInfo.Enabled = false;
            this.btnClassificationSetting.Enabled = false;
            this.cmdRecognize.Enabled = false;
            this.btnFormClose.Enabled = false;

            this.timMonitorCycle.Start();
        }

        /// <summary>
        /// 「リアルタイム停止」ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">起動オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnRealtimeStop_Click(object sender, EventArgs e)
        {
            // Stopping the timer first keeps a pending tick from starting another read after the
            // buttons are restored.
            this.timMonitorCycle.Stop();

            this.btnRealtimeStart.Visible = true;
            this.btnRealtimeStop.Visible = false;
            this.btnChangeHeadInfo.Enabled = true;
            this.btnClassificationSetting.Enabled = true;
            this.cmdRecognize.Enabled = true;
            this.btnFormClose.Enabled = true;
        }

        /// <summary>
        /// 表示更新間隔ごとに指定外部機器の情報を更新する
        /// </summary>
        /// <param name="sender">起動オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void tmrMonitor_Tick(object sender, EventArgs e)
        {
            OldEnvMcDisplayModel objItems;
                        
            // The timer pauses during the read so ticks cannot pile up behind a slow call. The
            // stop button is also disabled, because its click would be processed after this
            // handler returns.
            this.timMonitorCycle.Stop();
            this.btnRealtimeStop.Enabled = false;
            try
            {
                if (OldEnvMcRealtimeMonitor(showAddr,out objItems) == true)
                {
                    // Tick runs on the UI thread, so this Invoke runs MonitorDisp at once. A
                    // failed read keeps the last display.
                    this.Invoke((MethodInvoker) delegate ()
                    {
                        MonitorDisp(objItems);
                    });
                }
            }
            finally
            {
                this.btnRealtimeStop.Enabled = true;
                // Restarted in finally so polling continues after a failed or thrown read, with
                // the next read 5000 ms after this one ends.
                this.timMonitorCycle.Start();
            }
        }

        /// <summary>
        /// 「分類設定...」ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">起動オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnClassificationSetting_Click(object sender, EventArgs e)
        {
            // The dialog gets the same manager instance, so a state change it makes is seen by the
            // re-read below.
            OldEnvMcClassificationSettingForm form = new OldEnvMcClassificationSettingForm(this.showAddr, this.oldEnvMcManage);
            DialogResult ret = form.ShowDialog(this);

            // Abort from the dialog closes this form without re-reading.
            if (ret == DialogResult.Abort)
            {
                this.Close();
                return;
            }

            // Re-reads after the dialog closes so the grid and the recognized state reflect any
            // change.
            OldEnvMcDisplayModel p1;
            if (OldEnvMcMonitor(showAddr, out p1)==true)
            {
                MonitorDisp(p1);
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.OldEnvMcMonitorForm_Message_MonitorFailed, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
        }

        private void cmdRecognize_Click(object sender, EventArgs e)
        {
            // Recognize takes the same path as classification: it opens the same dialog and then
            // re-reads.
            this.btnClassificationSetting_Click(sender, e);
        }

        /// <summary>
        /// 「閉じる」ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">起動オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnFormClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only components is released here; the timer is not in that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>デザイナサポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OldEnvMcMonitorForm));
            this.btnFormClose = new System.Windows.Forms.Button();
            this.btnClassificationSetting = new System.Windows.Forms.Button();
            this.pnlOperateBase = new System.Windows.Forms.Panel();
            this.grbInterlockInfo = new System.Windows.Forms.GroupBox();
            this.lblInterlockContent = new System.Windows.Forms.Label();
            this.lblInterlockCh = new System.Windows.Forms.Label();
            this.lblValue3 = new System.Windows.Forms.Label();
            this.lblValue2 = new System.Windows.Forms.Label();
            this.lblHysteresis2 = new System.Windows.Forms.Label();
            this.lblValue1 = new System.Windows.Forms.Label();
            this.lblHysteresis1 = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblGetHysteresis = new System.Windows.Forms.Label();
            this.lblPoint = new System.Windows.Forms.Label();
            this.lblInterlockPoint = new System.Windows.Forms.Label();
            this.lblInterlockSetting = new System.Windows.Forms.Label();
            this.lblInterlockMode = new System.Windows.Forms.Label();
            this.lblInterlockInfo = new System.Windows.Forms.Label();
            this.fgdOtherSystemInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnRealtimeStart = new System.Windows.Forms.Button();
            this.btnChangeHeadInfo = new System.Windows.Forms.Button();
            this.btnRealtimeStop = new System.Windows.Forms.Button();
            this.cmdRecognize = new System.Windows.Forms.Button();
            this.lblHeadNo = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.lblHeadAdd = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.lblHeadName = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.lblHeadAddr = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.pnlOperateBase.SuspendLayout();
            this.grbInterlockInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgdOtherSystemInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFormClose
            // 
            this.btnFormClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFormClose.Location = new System.Drawing.Point(859, 460);
            this.btnFormClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnFormClose.Name = "btnFormClose";
            this.btnFormClose.Size = new System.Drawing.Size(150, 40);
            this.btnFormClose.TabIndex = 10;
            this.btnFormClose.Text = "閉じる";
            this.btnFormClose.UseVisualStyleBackColor = true;
            this.btnFormClose.Click += new System.EventHandler(this.btnFormClose_Click);
            // 
            // btnClassificationSetting
            // 
            this.btnClassificationSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClassificationSetting.Location = new System.Drawing.Point(701, 460);
            this.btnClassificationSetting.Margin = new System.Windows.Forms.Padding(4);
            this.btnClassificationSetting.Name = "btnClassificationSetting";
            this.btnClassificationSetting.Size = new System.Drawing.Size(150, 40);
            this.btnClassificationSetting.TabIndex = 9;
            this.btnClassificationSetting.Text = "分類設定...";
            this.btnClassificationSetting.UseVisualStyleBackColor = true;
            this.btnClassificationSetting.Click += new System.EventHandler(this.btnClassificationSetting_Click);
            // 
            // pnlOperateBase
            // 
            this.pnlOperateBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlOperateBase.Controls.Add(this.grbInterlockInfo);
            this.pnlOperateBase.Controls.Add(this.fgdOtherSystemInfo);
            this.pnlOperateBase.Location = new System.Drawing.Point(10, 76);
            this.pnlOperateBase.Name = "pnlOperateBase";
            this.pnlOperateBase.Size = new System.Drawing.Size(1014, 365);
            this.pnlOperateBase.TabIndex = 5;
            // 
            // grbInterlockInfo
            // 
            this.grbInterlockInfo.Controls.Add(this.lblInterlockContent);
            this.grbInterlockInfo.Controls.Add(this.lblInterlockCh);
            this.grbInterlockInfo.Controls.Add(this.lblValue3);
            this.grbInterlockInfo.Controls.Add(this.lblValue2);
            this.grbInterlockInfo.Controls.Add(this.lblHysteresis2);
            this.grbInterlockInfo.Controls.Add(this.lblValue1);
            this.grbInterlockInfo.Controls.Add(this.lblHysteresis1);
            this.grbInterlockInfo.Controls.Add(this.lblMode);
            this.grbInterlockInfo.Controls.Add(this.lblGetHysteresis);
            this.grbInterlockInfo.Controls.Add(this.lblPoint);
            this.grbInterlockInfo.Controls.Add(this.lblInterlockPoint);
            this.grbInterlockInfo.Controls.Add(this.lblInterlockSetting);
            this.grbInterlockInfo.Controls.Add(this.lblInterlockMode);
            this.grbInterlockInfo.Controls.Add(this.lblInterlockInfo);
            this.grbInterlockInfo.Location = new System.Drawing.Point(529, 33);
            this.grbInterlockInfo.Name = "grbInterlockInfo";
            this.grbInterlockInfo.Size = new System.Drawing.Size(459, 241);
            this.grbInterlockInfo.TabIndex = 1;
            this.grbInterlockInfo.TabStop = false;
            this.grbInterlockInfo.Text = "インターロック情報";
            // 
            // lblInterlockContent
            // 
            this.lblInterlockContent.AutoSize = true;
            this.lblInterlockContent.Location = new System.Drawing.Point(303, 121);
            this.lblInterlockContent.Name = "lblInterlockContent";
            this.lblInterlockContent.Size = new System.Drawing.Size(72, 16);
            this.lblInterlockContent.TabIndex = 10;
            this.lblInterlockContent.Text = "ActiveHiLo";
            // 
            // lblInterlockCh
            // 
            this.lblInterlockCh.AutoSize = true;
            this.lblInterlockCh.Location = new System.Drawing.Point(28, 157);
            this.lblInterlockCh.Name = "lblInterlockCh";
            this.lblInterlockCh.Size = new System.Drawing.Size(40, 16);
            this.lblInterlockCh.TabIndex = 7;
            this.lblInterlockCh.Text = resources.GetString("lblInterlockCh.Text");
            // 
            // lblValue3
            // 
            this.lblValue3.Location = new System.Drawing.Point(279, 196);
            this.lblValue3.Name = "lblValue3";
            this.lblValue3.Size = new System.Drawing.Size(120, 16);
            this.lblValue3.TabIndex = 13;
            this.lblValue3.Text = resources.GetString("lblValue3.Text");
            this.lblValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValue2
            // 
            this.lblValue2.Location = new System.Drawing.Point(122, 196);
            this.lblValue2.Name = "lblValue2";
            this.lblValue2.Size = new System.Drawing.Size(120, 16);
            this.lblValue2.TabIndex = 12;
            this.lblValue2.Text = resources.GetString("lblValue2.Text");
            this.lblValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHysteresis2
            // 
            this.lblHysteresis2.AutoSize = true;
            this.lblHysteresis2.Location = new System.Drawing.Point(19, 196);
            this.lblHysteresis2.Name = "lblHysteresis2";
            this.lblHysteresis2.Size = new System.Drawing.Size(64, 16);
            this.lblHysteresis2.TabIndex = 11;
            this.lblHysteresis2.Text = "ヒステレシス";
            // 
            // lblValue1
            // 
            this.lblValue1.Location = new System.Drawing.Point(279, 157);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Size = new System.Drawing.Size(120, 16);
            this.lblValue1.TabIndex = 9;
            this.lblValue1.Text = resources.GetString("lblValue1.Text");
            this.lblValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHysteresis1
            // 
            this.lblHysteresis1.Location = new System.Drawing.Point(122, 157);
            this.lblHysteresis1.Name = "lblHysteresis1";
            this.lblHysteresis1.Size = new System.Drawing.Size(120, 16);
            this.lblHysteresis1.TabIndex = 8;
            this.lblHysteresis1.Text = resources.GetString("lblHysteresis1.Text");
            this.lblHysteresis1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(307, 121);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(63, 16);
            this.lblMode.TabIndex = 6;
            this.lblMode.Text = "モード :";
            // 
            // lblGetHysteresis
            // 
            this.lblGetHysteresis.AutoSize = true;
            this.lblGetHysteresis.Location = new System.Drawing.Point(19, 157);
            this.lblGetHysteresis.Name = "lblGetHysteresis";
            this.lblGetHysteresis.Size = new System.Drawing.Size(64, 16);
            this.lblGetHysteresis.TabIndex = 6;
            this.lblGetHysteresis.Text = "ヒステレシス";
            // 
            // lblPoint
            // 
            this.lblPoint.AutoSize = true;
            this.lblPoint.Location = new System.Drawing.Point(110, 38);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(40, 16);
            this.lblPoint.TabIndex = 1;
            this.lblPoint.Text = resources.GetString("lblPoint.Text");
            // 
            // lblInterlockPoint
            // 
            this.lblInterlockPoint.AutoSize = true;
            this.lblInterlockPoint.Location = new System.Drawing.Point(19, 69);
            this.lblInterlockPoint.Name = "lblInterlockPoint";
            this.lblInterlockPoint.Size = new System.Drawing.Size(85, 16);
            this.lblInterlockPoint.TabIndex = 2;
            this.lblInterlockPoint.Text = "インターロック点 :";
            // 
            // lblInterlockSetting
            // 
            this.lblInterlockSetting.AutoSize = true;
            this.lblInterlockSetting.Location = new System.Drawing.Point(19, 38);
            this.lblInterlockSetting.Name = "lblInterlockSetting";
            this.lblInterlockSetting.Size = new System.Drawing.Size(85, 16);
            this.lblInterlockSetting.TabIndex = 0;
            this.lblInterlockSetting.Text = "インターロック設定 :";
            // 
            // lblInterlockMode
            // 
            this.lblInterlockMode.AutoSize = true;
            this.lblInterlockMode.Location = new System.Drawing.Point(154, 121);
            this.lblInterlockMode.Name = "lblInterlockMode";
            this.lblInterlockMode.Size = new System.Drawing.Size(56, 16);
            this.lblInterlockMode.TabIndex = 4;
            this.lblInterlockMode.Text = "処理方法 :";
            // 
            // lblInterlockInfo
            // 
            this.lblInterlockInfo.AutoSize = true;
            this.lblInterlockInfo.Location = new System.Drawing.Point(110, 69);
            this.lblInterlockInfo.Name = "lblInterlockInfo";
            this.lblInterlockInfo.Size = new System.Drawing.Size(126, 16);
            this.lblInterlockInfo.TabIndex = 3;
            this.lblInterlockInfo.Text = resources.GetString("lblInterlockInfo.Text");
            // 
            // fgdOtherSystemInfo
            // 
            this.fgdOtherSystemInfo.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdOtherSystemInfo.AllowEditing = false;
            this.fgdOtherSystemInfo.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdOtherSystemInfo.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgdOtherSystemInfo.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            this.fgdOtherSystemInfo.ColumnInfo = resources.GetString("fgdOtherSystemInfo.ColumnInfo");
            this.fgdOtherSystemInfo.EditOptions = (C1.Win.C1FlexGrid.EditFlags)112;
            this.fgdOtherSystemInfo.Font = new System.Drawing.Font("メイリオ", 12F);
            this.fgdOtherSystemInfo.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.fgdOtherSystemInfo.Location = new System.Drawing.Point(30, 33);
            this.fgdOtherSystemInfo.Name = "fgdOtherSystemInfo";
            this.fgdOtherSystemInfo.Rows.Count = 11;
            this.fgdOtherSystemInfo.Rows.DefaultSize = 22;
            this.fgdOtherSystemInfo.Rows.Fixed = 11;
            this.fgdOtherSystemInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fgdOtherSystemInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.fgdOtherSystemInfo.Size = new System.Drawing.Size(481, 241);
            this.fgdOtherSystemInfo.StyleInfo = resources.GetString("fgdOtherSystemInfo.StyleInfo");
            this.fgdOtherSystemInfo.TabIndex = 0;
            this.fgdOtherSystemInfo.TabStop = false;
            this.fgdOtherSystemInfo.UseCompatibleTextRendering = true;
            // 
            // btnRealtimeStart
            // 
            this.btnRealtimeStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRealtimeStart.Location = new System.Drawing.Point(543, 460);
            this.btnRealtimeStart.Margin = new System.Windows.Forms.Padding(4);
            this.btnRealtimeStart.Name = "btnRealtimeStart";
            this.btnRealtimeStart.Size = new System.Drawing.Size(150, 40);
            this.btnRealtimeStart.TabIndex = 7;
            this.btnRealtimeStart.Text = "リアルタイム開始";
            this.btnRealtimeStart.UseVisualStyleBackColor = true;
            this.btnRealtimeStart.Click += new System.EventHandler(this.btnRealtimeStart_Click);
            // 
            // btnChangeHeadInfo
            // 
            this.btnChangeHeadInfo.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.btnChangeHeadInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnChangeHeadInfo.Location = new System.Drawing.Point(343, 20);
            this.btnChangeHeadInfo.Margin = new System.Windows.Forms.Padding(4);
            this.btnChangeHeadInfo.Name = "btnChangeHeadInfo";
            this.btnChangeHeadInfo.Size = new System.Drawing.Size(119, 30);
            this.btnChangeHeadInfo.TabIndex = 4;
            this.btnChangeHeadInfo.Text = "機種情報の変更...";
            this.btnChangeHeadInfo.UseVisualStyleBackColor = true;
            this.btnChangeHeadInfo.Click += new System.EventHandler(this.btnChangeHeadInfo_Click);
            // 
            // btnRealtimeStop
            // 
            this.btnRealtimeStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRealtimeStop.Location = new System.Drawing.Point(543, 460);
            this.btnRealtimeStop.Margin = new System.Windows.Forms.Padding(4);
            this.btnRealtimeStop.Name = "btnRealtimeStop";
            this.btnRealtimeStop.Size = new System.Drawing.Size(150, 40);
            this.btnRealtimeStop.TabIndex = 6;
            this.btnRealtimeStop.Text = "リアルタイム停止";
            this.btnRealtimeStop.UseVisualStyleBackColor = true;
            this.btnRealtimeStop.Visible = false;
            this.btnRealtimeStop.Click += new System.EventHandler(this.btnRealtimeStop_Click);
            // 
            // cmdRecognize
            // 
            this.cmdRecognize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdRecognize.Location = new System.Drawing.Point(701, 460);
            this.cmdRecognize.Margin = new System.Windows.Forms.Padding(4);
            this.cmdRecognize.Name = "cmdRecognize";
            this.cmdRecognize.Size = new System.Drawing.Size(150, 40);
            this.cmdRecognize.TabIndex = 8;
            this.cmdRecognize.Text = "認識する";
            this.cmdRecognize.UseVisualStyleBackColor = true;
            this.cmdRecognize.Click += new System.EventHandler(this.cmdRecognize_Click);
            // 
            // lblHeadNo
            // 
            this.lblHeadNo.BackColor = System.Drawing.SystemColors.Window;
            this.lblHeadNo.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblHeadNo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblHeadNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHeadNo.Location = new System.Drawing.Point(266, 20);
            this.lblHeadNo.Name = "lblHeadNo";
            this.lblHeadNo.Size = new System.Drawing.Size(70, 30);
            this.lblHeadNo.TabIndex = 3;
            this.lblHeadNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeadAdd
            // 
            this.lblHeadAdd.BackColor = System.Drawing.SystemColors.Window;
            this.lblHeadAdd.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblHeadAdd.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblHeadAdd.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblHeadAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHeadAdd.Location = new System.Drawing.Point(186, 20);
            this.lblHeadAdd.Name = "lblHeadAdd";
            this.lblHeadAdd.Size = new System.Drawing.Size(80, 30);
            this.lblHeadAdd.TabIndex = 2;
            this.lblHeadAdd.Text = "号機台数";
            this.lblHeadAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeadName
            // 
            this.lblHeadName.BackColor = System.Drawing.SystemColors.Window;
            this.lblHeadName.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblHeadName.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblHeadName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblHeadName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHeadName.Location = new System.Drawing.Point(30, 20);
            this.lblHeadName.Name = "lblHeadName";
            this.lblHeadName.Size = new System.Drawing.Size(80, 30);
            this.lblHeadName.TabIndex = 0;
            this.lblHeadName.Text = "機種名称";
            this.lblHeadName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeadAddr
            // 
            this.lblHeadAddr.BackColor = System.Drawing.SystemColors.Window;
            this.lblHeadAddr.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblHeadAddr.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblHeadAddr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHeadAddr.Location = new System.Drawing.Point(110, 20);
            this.lblHeadAddr.Name = "lblHeadAddr";
            this.lblHeadAddr.Size = new System.Drawing.Size(70, 30);
            this.lblHeadAddr.TabIndex = 1;
            this.lblHeadAddr.Text = "321";
            this.lblHeadAddr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OldEnvMcMonitorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1006, 519);
            this.ControlBox = false;
            this.Controls.Add(this.btnRealtimeStop);
            this.Controls.Add(this.cmdRecognize);
            this.Controls.Add(this.btnClassificationSetting);
            this.Controls.Add(this.btnFormClose);
            this.Controls.Add(this.pnlOperateBase);
            this.Controls.Add(this.btnRealtimeStart);
            this.Controls.Add(this.btnChangeHeadInfo);
            this.Controls.Add(this.lblHeadNo);
            this.Controls.Add(this.lblHeadAdd);
            this.Controls.Add(this.lblHeadName);
            this.Controls.Add(this.lblHeadAddr);
            this.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldEnvMcMonitorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "旧環境対応機器モニタ";
            this.Load += new System.EventHandler(this.frmMonitor_Load);
            this.pnlOperateBase.ResumeLayout(false);
            this.grbInterlockInfo.ResumeLayout(false);
            this.grbInterlockInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgdOtherSystemInfo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }

}
