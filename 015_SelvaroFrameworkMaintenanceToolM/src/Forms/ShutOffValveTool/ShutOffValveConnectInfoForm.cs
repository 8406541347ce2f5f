/*
 * Shows connection details for one shut-off valve address, picked from a 50-button selector
 * covering 51 to 100. Picking an address starts a BackgroundWorker that calls
 * ShutOffValveData.GetConnectInfo while a modal wait form blocks input. After the wait form
 * closes, UpdateSvInfo refills both grids, redraws the circuit image, sets which action buttons
 * are enabled and reports errors. The status flags are written on the worker thread and read on
 * the UI thread only after ShowDialog returns. Every sub-form and the CSV export get the same
 * ShutOffValveData instance, so data they change is visible here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util.BaseControls;
using System.ComponentModel;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ShutOffValveTool;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ShutOffValveTool
{
    /// <summary>
    /// 情報表示（接続情報）画面
    /// </summary>
    public class ShutOffValveConnectInfoForm : AbstractForm
    {
        #region 列インデックス（固定列）列挙型
        /// <summary>
        /// Column indices of grdSvKitInfo. MaxCol is used as the column count in InitializeSvGrid,
        /// so any new column must go before it.
        /// </summary>
        private enum eSvKitInfoCol : int
        {
            SvAddress = 0,
            Attribute,
            TypeName,
            SerialNo,
            SvKitStatus,
            Interlock,
            FreonGasAlarmNum,
            RefSensorNum,
            MaxCol
        }

        /// <summary>
        /// Column indices of grdSensorInfo. As with the kit grid, MaxCol sets the column count and
        /// must stay last.
        /// </summary>
        private enum eSensorInfoCol : int
        {
            SvAddress = 0,
            SensorType,
            No,
            Info,
            Status,
            MaxCol
        }
        #endregion

        #region フィールド
        /// <summary>対象アドレス</summary>
        private int mTargetAddress;
        /// <summary>
        /// One data object for the whole life of the form. GetConnectInfo fills it, and every
        /// sub-form opened from the buttons receives this same reference.
        /// </summary>
        private ShutOffValveData mShutOffValveData;
        /// <summary>
        /// These six flags come back as out parameters from GetConnectInfo. UpdateSvInfo combines
        /// them to enable buttons and to pick which message to show.
        /// </summary>
        bool mIsEchoBack;
        bool mIsTargetDevice;
        bool mIsErrorResponse;
        bool mIsAttTableSmallDischargeTemp;
        bool mIsAttTableSmallSuctionTemp;
        bool mIsAttTableOutdoorSuctionTemp;
        /// <summary>
        /// Set on the worker thread from ReadConnectInfo. It is also true when no address could be
        /// parsed, because ReadConnectInfo then returns false without reading anything.
        /// </summary>
        bool mIsComError = false;
        /// <summary>
        /// Created for each selection in multiToggle1_CheckedChanged, then closed and disposed in
        /// vBackgroundWorker_RunWorkerCompleted. btnReport_Click uses its own local of the same
        /// name.
        /// </summary>
        WaitMonitorForm waitForm;

        /// <summary>
        /// Style created in InitializeSvGrid. It only changes the font to 9 points, keeping the
        /// grid's font family and style. It is reused for English sensor rows.
        /// </summary>
        private CellStyle mstyRightAlign = null;
        #endregion

        #region 初期化処理
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="isSupportTool">サポートツールから起動された場合true</param>
        public ShutOffValveConnectInfoForm(bool isSupportTool = false)
        {
            // Must run before InitializeSvGrid, because the grids and buttons are created here.
            InitializeComponent();

            this.mTargetAddress = 0;
            this.mShutOffValveData = new ShutOffValveData(MainProcess.mtNetLibrary);
            this.mIsEchoBack = false;
            this.mIsTargetDevice = false;
            this.mIsErrorResponse = false;
            this.mIsComError = false;
            this.mIsAttTableSmallDischargeTemp = false;
            this.mIsAttTableSmallSuctionTemp = false;
            this.mIsAttTableOutdoorSuctionTemp = false;

            // グリッドを初期化する。
            this.InitializeSvGrid();

            // Passing false leaves the designer's taskbar setting unchanged.
            if (isSupportTool)
            {
                this.ShowInTaskbar = true;
            }
        }

        /// <summary>
        /// Runs before any address is chosen. It fills the selector with unchecked addresses and
        /// disables every action button until a read completes and UpdateSvInfo enables them.
        /// </summary>
        private void vForm_Load(object sender, EventArgs e)
        {
            this.lblSvAddress.Text = this.mShutOffValveData.DispAddress;
            this.lblSvAttribute.Text = this.mShutOffValveData.DispAttribute;

            Dictionary<string, SelectItemControl.EItemStatus> vTargetSvStatuses = new Dictionary<string, SelectItemControl.EItemStatus>();
            // Range(51, 50) yields the 50 strings "51" to "100". This matches the designer's
            // ButtonCount of 50 with 10 buttons per row.
            List<string> vTargetSvAddresses = Enumerable.Range(51, 50).Select(b => b.ToString()).ToList();
            vTargetSvAddresses.ForEach((a) => { vTargetSvStatuses.Add(a, SelectItemControl.EItemStatus.Unknown); });// 初期値は未確認
            this.multiToggle1.UpdateDisplay(vTargetSvStatuses, vTargetSvAddresses);

            this.btnReport.Enabled = false;
            this.btnElelockInfo.Enabled = false;
            this.btnLevInfo.Enabled = false;
            this.btnSensorInfo.Enabled = false;
            this.btnCircuitInspection.Enabled = false;
            this.btnPairing.Enabled = false;

            // The pairing button is only shown when FunctionBehavior.IsEnglish is true. Otherwise
            // it stays hidden whatever its enabled state.
            if (!MainProcess.FunctionBehavior.IsEnglish)
            {
                this.btnPairing.Visible = false;
            }
            MainProcess.ReInitDispMode();
        }

        /// <summary>
        /// チェック値変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender">呼び元オブジェクト</param>
        /// <param name="e">E</param>
        private void multiToggle1_CheckedChanged(object sender, EventArgs e)
        {
            // If SelectItem is not a number, for example when nothing is selected, the address
            // becomes 0. ReadConnectInfo then skips the device read, and the form reports a
            // communication error.
            if (!int.TryParse(this.multiToggle1.SelectItem, out this.mTargetAddress))
            {
                this.mTargetAddress = 0;
            }

            // The worker is created on the UI thread, so its completion handler is posted back to
            // that thread. The handler can only run once waitForm.ShowDialog below pumps messages,
            // which means this.waitForm is already assigned when RunWorkerCompleted closes it.
            BackgroundWorker vBackgroundWorker = new BackgroundWorker();
            vBackgroundWorker.DoWork += new DoWorkEventHandler(vBackgroundWorker_DoWork);// BackgroundWorkerのスレッド開始時に呼ばれるハンドラ
            vBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(vBackgroundWorker_RunWorkerCompleted);// BackgroundWorkerのスレッド終了時に呼ばれるハンドラ
            vBackgroundWorker.RunWorkerAsync();// 非同期処理開始

            // ShowDialog blocks this handler until the completion handler closes the wait form.
            // This keeps the user from selecting another address mid-read.
            this.waitForm = new WaitMonitorForm(false);
            this.waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            this.waitForm.ShowDialog();
            // Runs only after the dialog has closed, which is after DoWork finished, so all flags
            // and lists are final when the display is rebuilt.
            this.UpdateSvInfo();
        }

        /// <summary>
        /// BackgroundWorkerのスレッド処理
        /// </summary>
        /// <param name="sender">呼び元オブジェクト</param>
        /// <param name="e">DoWorkEventArgs</param>
        void vBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread gets the main thread's culture. Culture-dependent text produced
            // during the read then matches the UI language.
            Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

            // A false return from the read is stored as a communication error. Any exception
            // inside ReadConnectInfo is not caught here; BackgroundWorker passes it to
            // RunWorkerCompleted, which ignores e.Error.
            this.mIsComError = this.ReadConnectInfo() == false;
        }

        /// <summary>
        /// BackgroundWorker処理完了後に呼ばれるハンドラ
        /// </summary>
        /// <param name="sender">呼び元オブジェクト</param>
        /// <param name="e">RunWorkerCompletedEventArgs</param>
        void vBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // ウィンドウを閉じて破棄する。
            this.waitForm.Close();
            // A new WaitMonitorForm is created for each read, so each one is disposed once it has
            // closed.
            this.waitForm.Dispose();
        }

        /// <summary>
        /// 接続情報の読み込み
        /// </summary>
        /// <returns>成否フラグ</returns>
        private bool ReadConnectInfo()
        {
            // With address 0 or below, no request is sent and the result stays false.
            bool vIsSuccess = false;
            if (this.mTargetAddress > 0)
            {
                vIsSuccess = this.mShutOffValveData.GetConnectInfo(this.mTargetAddress,
                    MainProcess.FunctionBehavior.IsEnglish,
                    out this.mIsEchoBack, out this.mIsTargetDevice, out this.mIsErrorResponse,
                    out this.mIsAttTableSmallDischargeTemp,
                    out this.mIsAttTableSmallSuctionTemp,
                    out this.mIsAttTableOutdoorSuctionTemp);
            }
            return vIsSuccess;
        }

        /// <summary>
        /// SV接続情報の表示
        /// </summary>
        private void UpdateSvInfo()
        {
            // The labels are refreshed because GetConnectInfo may have changed DispAddress and
            // DispAttribute.
            this.lblSvAddress.Text = this.mShutOffValveData.DispAddress;
            this.lblSvAttribute.Text = this.mShutOffValveData.DispAttribute;

            this.UpdateSvKitInfoGrid();
            this.UpdateSensorInfoGrid();
            this.UpdateCircuitInfoImage(mTargetAddress);

            // A kit counts as connected only if the list has entries and the responding device was
            // the target. Separately, any kit flagged IsBcBs enables LEV settings even without the
            // target flag.
            bool vIsSvKitConnected = this.mShutOffValveData.ShutOffValveKitInfoList.Any() && this.mIsTargetDevice;
            bool vIsSvDetailInfoConnected = this.mShutOffValveData.ShutOffValveKitInfoList.Any(a => a.IsBcBs);
            // Every button below also requires no error response and no communication error.
            // Example: the kit is connected and there are no errors, but
            // mIsAttTableSmallDischargeTemp is false and no kit is IsBcBs, so LEV is disabled
            // while sensor info is enabled.
            this.btnSensorInfo.Enabled = vIsSvKitConnected && !this.mIsErrorResponse && !this.mIsComError;
            this.btnLevInfo.Enabled = ((vIsSvKitConnected && this.mIsAttTableSmallDischargeTemp) || vIsSvDetailInfoConnected) && !this.mIsErrorResponse && !this.mIsComError;
            this.btnCircuitInspection.Enabled = (vIsSvKitConnected || this.mIsAttTableSmallSuctionTemp) && !this.mIsErrorResponse && !this.mIsComError;
            this.btnElelockInfo.Enabled = (vIsSvKitConnected || this.mIsAttTableOutdoorSuctionTemp) && !this.mIsErrorResponse && !this.mIsComError;
            this.btnReport.Enabled = this.mShutOffValveData.SensorInfoList.Any() && !this.mIsErrorResponse && !this.mIsComError;
            // For each IC address, the units in its connect info are collected. Pairing is enabled
            // when at least one of those units has attribute code 172.
            this.btnPairing.Enabled = this.mShutOffValveData.ICInfoList.SelectMany(b => MainProcess.mtNetLibrary.UnitAttributeInfo[b.AddressInt].ConnectInfo.UnitList).Where(a => a.AttributeCode == 172).Any()  && !this.mIsErrorResponse && !this.mIsComError;
            // Both error texts can appear together, separated by a blank line. When neither error
            // occurred but an echo back came from a non-target device, the not-target message is
            // shown instead.
            if (this.mIsErrorResponse || this.mIsComError)
            {
                // 通信エラー
                StringBuilder vErrorMessage = new StringBuilder();
                if (this.mIsErrorResponse)
                {
                    vErrorMessage.AppendLine(Properties.Resources.ShutOffValveTool_Message_ErrorResponse);
                }
                if (this.mIsComError)
                {
                    if (vErrorMessage.Length > 0)
                    {
                        vErrorMessage.AppendLine("");
                    }
                    vErrorMessage.AppendLine(Properties.Resources.ShutOffValveTool_Message_ComError);
                }
                MessageBox.Show(vErrorMessage.ToString());
            }
            else if (this.mIsEchoBack && !this.mIsTargetDevice)
            {
                // 対象SVキットに接続していない場合
                MessageBox.Show(Properties.Resources.ShutOffValveTool_Message_NotTarget);
            }
        }
        #endregion

        #region 系統図描画
        /// <summary>
        /// 系統図イメージの描画
        /// </summary>
        /// <param name="address"></param>
        private void UpdateCircuitInfoImage(int address)
        {
            // The previous bitmap is disposed before a new one is drawn, so repeated selections do
            // not pile up images. When there is no diagram model, the picture stays hidden and
            // empty.
            this.pictureBoxEx1.Visible = false;
            if (this.pictureBoxEx1.Image != null)
            {
                this.pictureBoxEx1.Image.Dispose();
                this.pictureBoxEx1.Image = null;
            }
            if (this.mShutOffValveData.SystemDiagramModel == null)
            {
                return;
            }
            // The same DPI font ratio sizes the picture box and scales the drawer, so the bitmap
            // matches the control it is placed in.
            float vScaling = DpiSetting.GetFontRatio(this);
            this.pictureBoxEx1.Size = SystemDiagramDrawer.GetDrawFieldSize(this.mShutOffValveData.SystemDiagramModel, false, vScaling);
            SystemDiagramDrawer vSystemDiagramDrawer = new SystemDiagramDrawer(this.pictureBoxEx1.Size, vScaling);
            // The selected address is passed to the drawer along with the model. The returned
            // bitmap becomes owned by the picture box and is disposed on the next redraw.
            Bitmap vReturnBitmap = vSystemDiagramDrawer.Draw(this.mShutOffValveData.SystemDiagramModel, address, false);
            this.pictureBoxEx1.Image = vReturnBitmap;
            this.pictureBoxEx1.Visible = true;

        }
        #endregion

        #region グリッド関連
        /// <summary>
        /// グリッドを初期化する。
        /// </summary>
        private void InitializeSvGrid()
        {
            // A GUID name keeps this style from clashing with any named style already in the
            // grid's style collection.
            CellStyle vstyRightAlign = this.grdSvKitInfo.Styles.Add(System.Guid.NewGuid().ToString());
            vstyRightAlign.Font = new System.Drawing.Font(grdSvKitInfo.Font.FontFamily, 9f, this.grdSvKitInfo.Font.Style);
            this.mstyRightAlign = vstyRightAlign;

            // 設定初期化
            this.grdSvKitInfo.BorderStyle = BorderStyleEnum.FixedSingle;

            // 行：１行目・固定：２行目
            this.grdSvKitInfo.Rows[0].Height = this.grdSvKitInfo.Rows[0].HeightDisplay * 2;
            // Overrides the designer's two rows and two fixed rows, leaving one fixed header row.
            // Data rows are then added from index 1.
            this.grdSvKitInfo.Rows.Count = 1;
            this.grdSvKitInfo.Cols.Count = (int)eSvKitInfoCol.MaxCol;
            this.grdSvKitInfo.Rows.Fixed = 1;
            this.grdSvKitInfo.Cols.Fixed = 0;

            // Each column gets a localized header, an alignment and a pixel width. Numeric columns
            // are right-aligned; text columns are left- or center-aligned.
            this.grdSvKitInfo[0, (int)eSvKitInfoCol.SvAddress] = Properties.Resources.ShutOffValveTool_SvKitInfoGridTitle_SvAddress;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.SvAddress].TextAlign = TextAlignEnum.RightTop;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.SvAddress].Width = 70;

            this.grdSvKitInfo[0, (int)eSvKitInfoCol.Attribute] = Properties.Resources.ShutOffValveTool_SvKitInfoGridTitle_Attribute;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.Attribute].TextAlign = TextAlignEnum.CenterTop;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.Attribute].Width = 70;

            this.grdSvKitInfo[0, (int)eSvKitInfoCol.TypeName] = Properties.Resources.ShutOffValveTool_SvKitInfoGridTitle_TypeName;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.TypeName].TextAlign = TextAlignEnum.LeftTop;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.TypeName].Width = 200;

            this.grdSvKitInfo[0, (int)eSvKitInfoCol.SerialNo] = Properties.Resources.ShutOffValveTool_SvKitInfoGridTitle_SerialNo;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.SerialNo].TextAlign = TextAlignEnum.LeftTop;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.SerialNo].Width = 200;

            this.grdSvKitInfo[0, (int)eSvKitInfoCol.SvKitStatus] = Properties.Resources.ShutOffValveTool_SvKitInfoGridTitle_SvKitStatus;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.SvKitStatus].TextAlign = TextAlignEnum.CenterTop;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.SvKitStatus].Width = 137;

            this.grdSvKitInfo[0, (int)eSvKitInfoCol.Interlock] = Properties.Resources.ShutOffValveTool_SvKitInfoGridTitle_Interlock;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.Interlock].TextAlign = TextAlignEnum.CenterTop;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.Interlock].Width = 100;

            this.grdSvKitInfo[0, (int)eSvKitInfoCol.FreonGasAlarmNum] = Properties.Resources.ShutOffValveTool_SvKitInfoGridTitle_FreonGasAlarmNum;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.FreonGasAlarmNum].TextAlign = TextAlignEnum.RightTop;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.FreonGasAlarmNum].Width = 115;

            this.grdSvKitInfo[0, (int)eSvKitInfoCol.RefSensorNum] = Properties.Resources.ShutOffValveTool_SvKitInfoGridTitle_RefSensorNum;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.RefSensorNum].TextAlign = TextAlignEnum.RightTop;
            this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.RefSensorNum].Width = 145;

            // 英語の場合はヘッダーのフォントと列幅を調整し、インターロック列を非表示にする
            if (MainProcess.FunctionBehavior.IsEnglish)
            {
                // In English, the two count headers get the 9-point style, the alarm column widens
                // from 115 to 155, and the interlock column is hidden but still filled with data.
                this.grdSvKitInfo.SetCellStyle(0, (int)eSvKitInfoCol.RefSensorNum, vstyRightAlign);
                this.grdSvKitInfo.SetCellStyle(0, (int)eSvKitInfoCol.FreonGasAlarmNum, vstyRightAlign);
                this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.FreonGasAlarmNum].Width = 155;
                this.grdSvKitInfo.Cols[(int)eSvKitInfoCol.Interlock].Visible = false;
            }

            // 設定初期化
            this.grdSensorInfo.BorderStyle = BorderStyleEnum.FixedSingle;

            // 行：１行目・固定：２行目
            this.grdSensorInfo.Rows[0].Height = this.grdSensorInfo.Rows[0].HeightDisplay * 2;
            this.grdSensorInfo.Rows.Count = 1;
            this.grdSensorInfo.Cols.Count = (int)eSensorInfoCol.MaxCol;
            this.grdSensorInfo.Rows.Fixed = 1;
            this.grdSensorInfo.Cols.Fixed = 0;

            // Together with the designer's AllowMerging Free, merging on the first four columns
            // lets equal adjacent cells join, for example one SV address spanning several sensor
            // rows. Status is never merged.
            this.grdSensorInfo[0, (int)eSensorInfoCol.SvAddress] = Properties.Resources.ShutOffValveTool_SensorInfoGridTitle_SvAddress;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.SvAddress].Width = 70;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.SvAddress].TextAlign = TextAlignEnum.RightTop;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.SvAddress].AllowMerging = true;

            this.grdSensorInfo[0, (int)eSensorInfoCol.SensorType] = Properties.Resources.ShutOffValveTool_SensorInfoGridTitle_SensorType;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.SensorType].Width = 130;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.SensorType].TextAlign = TextAlignEnum.CenterTop;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.SensorType].AllowMerging = true;

            this.grdSensorInfo[0, (int)eSensorInfoCol.No] = Properties.Resources.ShutOffValveTool_SensorInfoGridTitle_No;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.No].Width = 70;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.No].TextAlign = TextAlignEnum.CenterTop;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.No].AllowMerging = true;

            this.grdSensorInfo[0, (int)eSensorInfoCol.Info] = Properties.Resources.ShutOffValveTool_SensorInfoGridTitle_Info;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.Info].Width = 150;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.Info].TextAlign = TextAlignEnum.CenterTop;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.Info].AllowMerging = true;

            this.grdSensorInfo[0, (int)eSensorInfoCol.Status] = Properties.Resources.ShutOffValveTool_SensorInfoGridTitle_Status;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.Status].Width = 230;
            this.grdSensorInfo.Cols[(int)eSensorInfoCol.Status].TextAlign = TextAlignEnum.CenterTop;
        }

        /// <summary>
        /// Svキット情報更新
        /// </summary>
        private void UpdateSvKitInfoGrid()
        {
            // 行クリア
            this.grdSvKitInfo.Rows.RemoveRange(1, this.grdSvKitInfo.Rows.Count - 1);

            // The previous RemoveRange keeps only header row 0, and rows are then rebuilt from the
            // list on each refresh. Format "00" pads addresses, so 5 shows as "05".
            foreach (ShutOffValveData.ShutOffValveKitInfo vShutOffValveKitInfo in this.mShutOffValveData.ShutOffValveKitInfoList)
            {
                Row vRow = this.grdSvKitInfo.Rows.Add();
                vRow[(int)eSvKitInfoCol.SvAddress] = vShutOffValveKitInfo.Address.ToString("00");
                vRow[(int)eSvKitInfoCol.Attribute] = vShutOffValveKitInfo.Attribute;
                vRow[(int)eSvKitInfoCol.TypeName] = vShutOffValveKitInfo.TypeName;
                vRow[(int)eSvKitInfoCol.SerialNo] = vShutOffValveKitInfo.SerialNo;
                vRow[(int)eSvKitInfoCol.SvKitStatus] = vShutOffValveKitInfo.SvStatus;
                vRow[(int)eSvKitInfoCol.Interlock] = vShutOffValveKitInfo.InterLockStatus;
                // Counts are stored as strings, so the cells show exactly what ToString produced.
                vRow[(int)eSvKitInfoCol.FreonGasAlarmNum] = vShutOffValveKitInfo.FreonGasAlarmNum.ToString();
                vRow[(int)eSvKitInfoCol.RefSensorNum] = vShutOffValveKitInfo.RefSensorNum.ToString();
            }
        }

        /// <summary>
        /// センサー情報更新
        /// </summary>
        private void UpdateSensorInfoGrid()
        {
            // 行クリア
            this.grdSensorInfo.Rows.RemoveRange(1, this.grdSensorInfo.Rows.Count - 1);            
            // Rows are cleared and rebuilt from SensorInfoList. An empty list leaves only the
            // header, which also keeps the report button disabled.
            foreach (ShutOffValveData.SensorInfo vSensorInfo in this.mShutOffValveData.SensorInfoList)
            {
                Row vRow = this.grdSensorInfo.Rows.Add();
                // An address of -1 is shown as "-"; any other value is zero-padded, so 7 becomes
                // "07".
                vRow[(int)eSensorInfoCol.SvAddress] = vSensorInfo.Address != -1 ? vSensorInfo.Address.ToString("00") : "-";
                vRow[(int)eSensorInfoCol.SensorType] = vSensorInfo.SensorKind;
                vRow[(int)eSensorInfoCol.No] = vSensorInfo.No;
                vRow[(int)eSensorInfoCol.Info] = vSensorInfo.Info;
                vRow[(int)eSensorInfoCol.Status] = vSensorInfo.Status;

                // 英語の場合はセンサーの種類・情報のフォントを変更する
                if (MainProcess.FunctionBehavior.IsEnglish)
                {
                    // The English font has to be set per row because every refresh creates the
                    // rows anew.
                    this.grdSensorInfo.SetCellStyle(vRow.Index, (int)eSensorInfoCol.SensorType, mstyRightAlign);
                    this.grdSensorInfo.SetCellStyle(vRow.Index, (int)eSensorInfoCol.Info, mstyRightAlign);
                }
            }
        }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// 「LEV開度設定」ボタンクリック
        /// </summary>
        /// <param name="sender">呼び元オブジェクト</param>
        /// <param name="e">引数</param>
        private void btnLevInfo_Click(object sender, EventArgs e)
        {
            // Each sub-form is modal and works on the shared data object. This form does not
            // reread the device when one closes.
            LevOpenSettingForm vNewForm = new LevOpenSettingForm(this.mShutOffValveData);
            vNewForm.ShowDialog();
        }

        /// <summary>
        /// インターロック解除ボタンクリック
        /// </summary>
        /// <param name="sender">呼び元オブジェクト</param>
        /// <param name="e">引数</param>
        private void btnElelockInfo_Click(object sender, EventArgs e)
        {
            InterlockReleaseForm vNewForm = new InterlockReleaseForm(this.mShutOffValveData);
            vNewForm.ShowDialog();
        }

        /// <summary>
        /// 回路点検ボタンクリック
        /// </summary>
        /// <param name="sender">呼び元オブジェクト</param>
        /// <param name="e">引数</param>
        private void btnCircuitInspection_Click(object sender, EventArgs e)
        {
            CircuitInspectForm vNewForm = new CircuitInspectForm(this.mShutOffValveData);
            vNewForm.ShowDialog();
        }

        /// <summary>
        /// ペアリングボタンクリック
        /// </summary>
        /// <param name="sender">呼び元オブジェクト</param>
        /// <param name="e">引数</param>
        private void btnPairing_Click(object sender, EventArgs e)
        {
            PairingForm pairingForm = new PairingForm(this.mShutOffValveData);
            pairingForm.ShowDialog();
        }

        /// <summary>
        /// 「閉じる」ボタンクリック
        /// </summary>
        /// <param name="sender">呼び元オブジェクト</param>
        /// <param name="e">引数</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 「情報書込」ボタンクリック
        /// </summary>
        /// <param name="sender">呼び元オブジェクト</param>
        /// <param name="e">引数</param>
        private void btnSensorInfo_Click(object sender, EventArgs e)
        {
            // After the writing form closes, only TypeName and SerialNo are copied back from the
            // shared data into the existing rows; no device read is done.
            DeviceInfoWritingForm vNewForm = new DeviceInfoWritingForm(this.mShutOffValveData);
            vNewForm.ShowDialog();

            // 情報書込画面で設定したデバイス情報を画面に反映する
            foreach (C1.Win.C1FlexGrid.Row row in this.grdSvKitInfo.Rows)
            {
                if (row.Index == 0)
                {
                    continue;
                }
                // Column 0 holds the zero-padded address text, so "05" converts to 5 and is
                // matched against Address. First needs a kit with that address for every data row.
                int addr = Convert.ToInt32(row[0]);
                var svKitInfo = this.mShutOffValveData.ShutOffValveKitInfoList.First(a => a.Address == addr);
                row[(int)eSvKitInfoCol.TypeName] = svKitInfo.TypeName;
                row[(int)eSvKitInfoCol.SerialNo] = svKitInfo.SerialNo;
            }
        }

        /// <summary>
        /// 「レポート出力」ボタンクリック
        /// </summary>
        /// <param name="sender">呼び元オブジェクト</param>
        /// <param name="e">引数</param>
        private void btnReport_Click(object sender, EventArgs e)
        {
            // 情報再読み込み
            this.multiToggle1_CheckedChanged(sender, e);
            // The call above rereads through the selection handler, which runs the full worker,
            // wait form and UpdateSvInfo cycle, including its message boxes. The report stops only
            // on a communication error, not on an error response.
            if (this.mIsComError)
            {
                // 通信エラー
                return;
            }

            // データ読み込み中はロック
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            // The export starts from the Shown event, so it begins only once the modal dialog is
            // visible. Its awaits resume on the UI thread inside ShowDialog's loop, and ShowDialog
            // returns when the async code closes the wait form.
            try
            {
                waitForm.Shown += async (s, e2) =>
                {
                    await this.UpdateInterlockInfoAndExportCsv(waitForm);
                };

                waitForm.SetMessage(Properties.Resources.WaitMonitorForm_Message_CsvExporting);
                waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
                waitForm.ShowDialog();
            }
            finally
            {
                // Runs after ShowDialog has returned, which happens after the async path closed
                // the form on success, error or communication failure.
                waitForm?.Dispose();
            }
        }

        /// <summary>
        /// インターロック情報を更新してからCSVを出力する
        /// </summary>
        /// <param name="waitForm">待機画面</param>
        private async Task UpdateInterlockInfoAndExportCsv(WaitMonitorForm waitForm)
        {
            // This form is created only to call UpdateDisplayAsync and read IsComError; it is
            // never shown.
            InterlockReleaseForm vInterlockReleaseForm = new InterlockReleaseForm(this.mShutOffValveData);
            await vInterlockReleaseForm.UpdateDisplayAsync();
            // On a communication error the wait form is closed so ShowDialog returns. No CSV is
            // written and no message is shown here.
            if (vInterlockReleaseForm.IsComError)
            {
                // 通信エラー
                waitForm.Close();
                return;
            }
            await this.ExportCsv(waitForm);
        }

        /// <summary>
        /// The folder and the file share one timestamp in the yyyy_MM_dd_HHmm format, which has
        /// minute precision. Two exports in the same minute therefore target the same folder and
        /// file name.
        /// </summary>
        private async Task ExportCsv(WaitMonitorForm waitForm)
        {
            Exception exception = null;
            DateTime dtNow = DateTime.Now;
            string dateString = dtNow.ToString("yyyy_MM_dd_HHmm");
            string exportDir = Path.Combine(MntFile.DataDirectory, $@"SV必要情報_{dateString}");
            string fileName = $@"SV必要情報_{dateString}.csv";
            string outputFile = Path.Combine(exportDir, fileName);
            // File I/O runs on the thread pool. Any exception is kept in a local instead of
            // thrown, so it can be reported on the UI thread after the await resumes.
            await Task.Run(() =>
            {
                try
                {
                    Directory.CreateDirectory(exportDir);
                    this.mShutOffValveData.CsvOutPut(outputFile, dtNow, MainProcess.FunctionBehavior.IsEnglish);
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            });

            // Closed on both success and failure before any message box appears.
            waitForm.Close();

            if (exception != null)
            {
                // A failed export shows the exception message and stops before Explorer is opened.
                MessageBox.Show(this, exception.Message, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            MessageBox.Show(this, Properties.Resources.SvConnectInfoForm_Message_Output_Complete);
            // The /select switch opens Explorer on the export folder with the new CSV highlighted.
            Process.Start(@"Explorer", $"/select,{outputFile}");

        }

        #endregion

        #region デザイナー
        /// <summary>
        /// The designer fields follow. components stays null unless the designer adds container
        /// components, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSvAddress;
        private System.Windows.Forms.Label lblSvAttribute;
        private System.Windows.Forms.GroupBox grpSvKitInfo;
        private System.Windows.Forms.GroupBox grpSensorInfo;
        private System.Windows.Forms.Panel pnlCircuit;
        private System.Windows.Forms.PictureBox pictureBoxEx1;
        private System.Windows.Forms.Label lblCircuit;
        private System.Windows.Forms.Button btnSensorInfo;
        private System.Windows.Forms.Button btnLevInfo;
        private System.Windows.Forms.Button btnElelockInfo;
        private System.Windows.Forms.Button btnCircuitInspection;
        private C1.Win.C1FlexGrid.C1FlexGrid grdSvKitInfo;
        private C1.Win.C1FlexGrid.C1FlexGrid grdSensorInfo;
        private System.Windows.Forms.Button btnClose;
        private GradientLabel lblSvAddressTitle;
        private GradientLabel lblSvAttributeTitle;
        private SelectItemControl multiToggle1;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnPairing;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal touches components. base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: sizes, positions and text come from the form's resources through
        /// ApplyResources, and the Load, CheckedChanged and Click handlers are wired here. The grid
        /// row counts set here are later replaced by InitializeSvGrid.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShutOffValveConnectInfoForm));
            this.lblSvAddress = new System.Windows.Forms.Label();
            this.lblSvAttribute = new System.Windows.Forms.Label();
            this.grpSvKitInfo = new System.Windows.Forms.GroupBox();
            this.grdSvKitInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grpSensorInfo = new System.Windows.Forms.GroupBox();
            this.grdSensorInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlCircuit = new System.Windows.Forms.Panel();
            this.pictureBoxEx1 = new System.Windows.Forms.PictureBox();
            this.lblCircuit = new System.Windows.Forms.Label();
            this.btnSensorInfo = new System.Windows.Forms.Button();
            this.btnLevInfo = new System.Windows.Forms.Button();
            this.btnElelockInfo = new System.Windows.Forms.Button();
            this.btnCircuitInspection = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblSvAddressTitle = new GradientLabel();
            this.lblSvAttributeTitle = new GradientLabel();
            this.multiToggle1 = new SelectItemControl();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnPairing = new System.Windows.Forms.Button();
            this.grpSvKitInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSvKitInfo)).BeginInit();
            this.grpSensorInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSensorInfo)).BeginInit();
            this.pnlCircuit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSvAddress
            // 
            this.lblSvAddress.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblSvAddress, "lblSvAddress");
            this.lblSvAddress.Name = "lblSvAddress";
            // 
            // lblSvAttribute
            // 
            this.lblSvAttribute.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblSvAttribute, "lblSvAttribute");
            this.lblSvAttribute.Name = "lblSvAttribute";
            // 
            // grpSvKitInfo
            // 
            resources.ApplyResources(this.grpSvKitInfo, "grpSvKitInfo");
            this.grpSvKitInfo.Controls.Add(this.grdSvKitInfo);
            this.grpSvKitInfo.Name = "grpSvKitInfo";
            this.grpSvKitInfo.TabStop = false;
            // 
            // grdSvKitInfo
            // 
            this.grdSvKitInfo.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdSvKitInfo.AllowEditing = false;
            this.grdSvKitInfo.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdSvKitInfo, "grdSvKitInfo");
            this.grdSvKitInfo.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdSvKitInfo.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdSvKitInfo.Name = "grdSvKitInfo";
            this.grdSvKitInfo.Rows.Count = 2;
            this.grdSvKitInfo.Rows.DefaultSize = 22;
            this.grdSvKitInfo.Rows.Fixed = 2;
            this.grdSvKitInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdSvKitInfo.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.grdSvKitInfo.StyleInfo = resources.GetString("grdSvKitInfo.StyleInfo");
            this.grdSvKitInfo.TabStop = false;
            this.grdSvKitInfo.UseCompatibleTextRendering = true;
            // 
            // grpSensorInfo
            // 
            resources.ApplyResources(this.grpSensorInfo, "grpSensorInfo");
            this.grpSensorInfo.Controls.Add(this.grdSensorInfo);
            this.grpSensorInfo.Name = "grpSensorInfo";
            this.grpSensorInfo.TabStop = false;
            // 
            // grdSensorInfo
            // 
            this.grdSensorInfo.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdSensorInfo.AllowEditing = false;
            this.grdSensorInfo.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.grdSensorInfo.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdSensorInfo, "grdSensorInfo");
            this.grdSensorInfo.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdSensorInfo.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdSensorInfo.Name = "grdSensorInfo";
            this.grdSensorInfo.Rows.Count = 2;
            this.grdSensorInfo.Rows.DefaultSize = 22;
            this.grdSensorInfo.Rows.Fixed = 2;
            this.grdSensorInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdSensorInfo.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.grdSensorInfo.StyleInfo = resources.GetString("grdSensorInfo.StyleInfo");
            this.grdSensorInfo.TabStop = false;
            this.grdSensorInfo.UseCompatibleTextRendering = true;
            // 
            // pnlCircuit
            // 
            resources.ApplyResources(this.pnlCircuit, "pnlCircuit");
            this.pnlCircuit.BackColor = System.Drawing.Color.White;
            this.pnlCircuit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCircuit.Controls.Add(this.pictureBoxEx1);
            this.pnlCircuit.Name = "pnlCircuit";
            // 
            // pictureBoxEx1
            // 
            this.pictureBoxEx1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxEx1, "pictureBoxEx1");
            this.pictureBoxEx1.Name = "pictureBoxEx1";
            this.pictureBoxEx1.TabStop = false;
            // 
            // lblCircuit
            // 
            resources.ApplyResources(this.lblCircuit, "lblCircuit");
            this.lblCircuit.BackColor = System.Drawing.SystemColors.Control;
            this.lblCircuit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCircuit.Name = "lblCircuit";
            // 
            // btnSensorInfo
            // 
            resources.ApplyResources(this.btnSensorInfo, "btnSensorInfo");
            this.btnSensorInfo.Name = "btnSensorInfo";
            this.btnSensorInfo.UseVisualStyleBackColor = true;
            this.btnSensorInfo.Click += new System.EventHandler(this.btnSensorInfo_Click);
            // 
            // btnLevInfo
            // 
            resources.ApplyResources(this.btnLevInfo, "btnLevInfo");
            this.btnLevInfo.Name = "btnLevInfo";
            this.btnLevInfo.UseVisualStyleBackColor = true;
            this.btnLevInfo.Click += new System.EventHandler(this.btnLevInfo_Click);
            // 
            // btnElelockInfo
            // 
            resources.ApplyResources(this.btnElelockInfo, "btnElelockInfo");
            this.btnElelockInfo.Name = "btnElelockInfo";
            this.btnElelockInfo.UseVisualStyleBackColor = true;
            this.btnElelockInfo.Click += new System.EventHandler(this.btnElelockInfo_Click);
            // 
            // btnCircuitInspection
            // 
            resources.ApplyResources(this.btnCircuitInspection, "btnCircuitInspection");
            this.btnCircuitInspection.Name = "btnCircuitInspection";
            this.btnCircuitInspection.UseVisualStyleBackColor = true;
            this.btnCircuitInspection.Click += new System.EventHandler(this.btnCircuitInspection_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblSvAddressTitle
            // 
            this.lblSvAddressTitle.BackColor = System.Drawing.SystemColors.Window;
            this.lblSvAddressTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.lblSvAddressTitle, "lblSvAddressTitle");
            this.lblSvAddressTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblSvAddressTitle.Name = "lblSvAddressTitle";
            // 
            // lblSvAttributeTitle
            // 
            this.lblSvAttributeTitle.BackColor = System.Drawing.SystemColors.Window;
            this.lblSvAttributeTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.lblSvAttributeTitle, "lblSvAttributeTitle");
            this.lblSvAttributeTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblSvAttributeTitle.Name = "lblSvAttributeTitle";
            // 
            // multiToggle1
            // 
            this.multiToggle1.ButtonColumn = 10;
            this.multiToggle1.ButtonCount = 50;
            this.multiToggle1.ButtonMargin = new System.Drawing.Size(2, 2);
            this.multiToggle1.ButtonSize = new System.Drawing.Size(40, 25);
            resources.ApplyResources(this.multiToggle1, "multiToggle1");
            this.multiToggle1.MultiSelect = false;
            this.multiToggle1.Name = "multiToggle1";
            this.multiToggle1.CheckedChanged += new System.EventHandler(this.multiToggle1_CheckedChanged);
            // 
            // btnReport
            // 
            resources.ApplyResources(this.btnReport, "btnReport");
            this.btnReport.Name = "btnReport";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnPairing
            // 
            resources.ApplyResources(this.btnPairing, "btnPairing");
            this.btnPairing.Name = "btnPairing";
            this.btnPairing.UseVisualStyleBackColor = true;
            this.btnPairing.Click += new System.EventHandler(this.btnPairing_Click);
            // 
            // ShutOffValveConnectInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnPairing);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.multiToggle1);
            this.Controls.Add(this.lblSvAddressTitle);
            this.Controls.Add(this.lblSvAttributeTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnElelockInfo);
            this.Controls.Add(this.btnCircuitInspection);
            this.Controls.Add(this.btnLevInfo);
            this.Controls.Add(this.btnSensorInfo);
            this.Controls.Add(this.pnlCircuit);
            this.Controls.Add(this.lblCircuit);
            this.Controls.Add(this.grpSensorInfo);
            this.Controls.Add(this.grpSvKitInfo);
            this.Controls.Add(this.lblSvAttribute);
            this.Controls.Add(this.lblSvAddress);
            this.Name = "ShutOffValveConnectInfoForm";
            this.Load += new System.EventHandler(this.vForm_Load);
            this.grpSvKitInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSvKitInfo)).EndInit();
            this.grpSensorInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSensorInfo)).EndInit();
            this.pnlCircuit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
