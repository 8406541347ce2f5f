/*
 * Shows and edits the SV and LEV settings of one unit address through the DriveOperationHVRF
 * library object. The constructor gathers the designer's lettered SV controls and the three LEV
 * panels into arrays indexed by SV or LEV number. On load, and whenever the address changes,
 * SetFormInfo checks the unit and reads both data sets into monSvData and monLevData. The Get
 * buttons re-read the device. The Set buttons first copy control states into those cached models,
 * then send them. Every device call runs on a BackgroundWorker while a modal wait form blocks the
 * UI until the call returns.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using System.ComponentModel;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.Text;
using Microsoft.VisualBasic;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    public partial class DriveOperationHVRFForm : Form {
        public DriveOperationHVRFForm(int addr) {
            InitializeComponent();
            this.monAddr = addr;
            // inf wraps MainProcess.ief; every monitor and send call below goes through it and
            // takes monAddr as the target.
            inf = new DriveOperationHVRF(MainProcess.ief);

            //機能に合わせたコンロト読み込み
            for (int i = 0; i < SvDataModel.SV_NUM; i++) {
                // Index i maps to a letter suffix, so 0 gives "a" and 1 gives "b". Controls named
                // stbSva, nudSva and stbSvLevela therefore land in slot 0.
                string name = ( (char)( 'a' + i ) ).ToString();
                // ControlCollection's string indexer returns null when no child has that name, so
                // the slot is left unset. Later loops index these arrays without null checks, so
                // gbxSv needs a suffixed control for every SV number up to SV_NUM.
                StateButton stb = (StateButton)this.gbxSv.Controls["stbSv" + name];
                if (stb != null) {
                    // Every SV state button takes its state texts from stbSva, so the texts only
                    // have to be set on that one button.
                    stb.StateText = this.stbSva.StateText;
                    stbSvSts[i] = stb;
                }

                NumericUpDown nud = (NumericUpDown)this.gbxSv.Controls["nudSv" + name];
                if (nud != null) {
                    // The range is applied before any Value is assigned, because NumericUpDown
                    // throws when Value falls outside Minimum..Maximum.
                    nud.Minimum = SvDataModel.FCV_LEVEL_MIN;
                    nud.Maximum = SvDataModel.FCV_LEVEL_MAX;
                    nudSvLev[i] = nud;
                }

                StateButton stbFixed = (StateButton)this.gbxSv.Controls["stbSvLevel" + name];
                if (stbFixed != null) {
                    // The fixed/cancel texts are shared the same way, taken from stbSvLevelb.
                    stbFixed.StateText = this.stbSvLevelb.StateText;
                    stbSvLevFixeds[i] = stbFixed;
                }

                stbLev2Open.StateText = stbLev1Open.StateText;
                stbLev3Open.StateText = stbLev1Open.StateText;

                // Array index 0..2 matches LEV numbers 1..3, which SetLevDsp and CvtLevDsp2Lev
                // convert with levBtnNo - 1.
                lblLevMaxLevs[0] = lblLev1Level;
                lblLevMaxLevs[1] = lblLev2Level;
                lblLevMaxLevs[2] = lblLev3Level;

                // The fixed buttons follow the same order. btnSetAllRelease_Click,
                // GetSetLevSetting and SetDataSetLevSetting rely on that order.
                stbLevFixeds[0] = stbLev1Open;
                stbLevFixeds[1] = stbLev2Open;
                stbLevFixeds[2] = stbLev3Open;
            }

        }

        #region イベント

        /// <summary>
        /// フォーム読み込みイベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void DriveOperationHVRFForm_Load(object sender, EventArgs e) {
            // If the address is not a supported unit, the form closes itself right after
            // SetFormInfo has shown its message.
            if (!SetFormInfo(monAddr)) {
                this.Close();
                return;
            }

        }

        /// <summary>
        /// ユニット変更イベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void OnClickBtnChangeAdr(object sender, EventArgs e) {
            // SetFormInfo runs only when a different address is chosen. If it rejects the new
            // address, monAddr and the shown data stay as they were.
            int addr = MainteAppliCommon.CallChangeAdrForm(monAddr);
            if (monAddr != addr) {
                this.SetFormInfo(addr);
            }

        }

        /// <summary>
        /// SV 設定取得イベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void OnClickBtnGetSvSetting(object sender, EventArgs e) {
            //SV モニター
            bool rt = this.GetSenddFcvSettingSv(monAddr, ref monSvData);
            // On failure the error message has already been shown, and the controls keep their
            // previous states.
            if (rt) {
                GetSetMvSetting(monSvData);
            }

        }

        /// <summary>
        /// SV 設定送信イベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void OnClickBtnSetSvSetting(object sender, EventArgs e) {
            //SV設定
            StringBuilder errMsgBldr;
            bool result = false;
            string errMsg = "";

            // The cached model from the last read is updated from the controls and then sent.
            // Fields the form does not edit go out exactly as last read.
            this.SetDataSetMvSetting(ref monSvData);
            // With true, the wait form shows the setting message. result and errMsg are captured
            // by the lambda and read only after the modal wait ends.
            this.ExecuteSendDataAccess(true, (obj) => {
                result = inf.SendSettingSv(monAddr, monSvData, ref errMsg);
            });

            // The message shows the form's own failure text on the first line and the library's
            // errMsg on the next.
            if (!result) {
                errMsgBldr = new StringBuilder();
                errMsgBldr.AppendLine(Resources.DriveOperationHVRFForm_MsgSvSettingFailed);
                errMsgBldr.AppendLine(errMsg);
                MessageBox.Show(this,
                                errMsgBldr.ToString(),
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// SV 固定全解除イベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void btnSetAllMvOpen_Click(object sender, EventArgs e) {
            // Only the buttons change here; nothing reaches the device until btnSendSvSetting is
            // pressed.
            for (int i = 0; i < this.stbSvLevFixeds.Length; i++) {
                StateButton cl = this.stbSvLevFixeds[i];
                cl.State = (int)eStateLevFixed.Cancel;
            }

        }

        /// <summary>
        /// LEV 設定取得イベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void OnClickBtnGetLev(object sender, EventArgs e) {
            //LEV モニター
            bool rt = this.GetSendLevSetting(monAddr, ref monLevData);
            if (rt) {
                GetSetLevSetting(monLevData);
            }

        }

        /// <summary>
        /// LEV 設定送信イベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void OnClickBtnSetLev(object sender, EventArgs e) {
            //LEV設定
            StringBuilder errMsgBldr;
            bool result = false;
            string errMsg = "";

            // The LEV send follows the same pattern as the SV send: controls go into monLevData,
            // the model is sent, and a failure is reported with the library's errMsg.
            this.SetDataSetLevSetting(ref monLevData);
            this.ExecuteSendDataAccess(true, (obj) => {
                result = inf.SendSettingLev(monAddr, monLevData, ref errMsg);
            });

            if (!result) {
                errMsgBldr = new StringBuilder();
                errMsgBldr.AppendLine(Resources.DriveOperationHVRFForm_MsgLevSettingFailed);
                errMsgBldr.AppendLine(errMsg);
                MessageBox.Show(this,
                                errMsgBldr.ToString(),
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// LEV最大 解除全設定イベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void btnSetAllRelease_Click(object sender, EventArgs e) {
            // This changes the LEV fixed buttons on screen only, just as the SV version does.
            for (int i = 0; i < this.stbLevFixeds.Length; i++) {
                var cl = this.stbLevFixeds[i];
                cl.State = (int)eStateLevFixed.Cancel;
            }

        }

        /// <summary>
        /// 戻るイベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void btnReturn_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// LEV(1) ボタンイベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void btnLev1Big_Click(object sender, EventArgs e) {
            // The Tag strings set in the designer are "50", "-50", "1000" and "-1000".
            // Conversion.Val parses the Tag into a number, which is added to the value on the
            // label. For example, a label of "300" with the "50" button gives 350, and SetLevDsp
            // then rounds it through RoundLevLevel before showing it.
            int tag = (int)Conversion.Val(((Button)sender).Tag);
            int lev = this.CvtLevDsp2Lev(1) + tag;
            this.SetLevDsp(1, lev);
        }

        /// <summary>
        /// LEV(2) ボタンイベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void btnLev2Big_Click(object sender, EventArgs e) {
            // This does the same for LEV 2; all four LEV 2 buttons share this handler and differ
            // only by Tag.
            int tag = (int)Conversion.Val(((Button)sender).Tag);
            int lev = this.CvtLevDsp2Lev(2) + tag;
            this.SetLevDsp(2, lev);
        }

        /// <summary>
        /// LEV(3) ボタンイベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void btnLev3Big_Click(object sender, EventArgs e) {
            // This does the same for LEV 3, through panel1's buttons.
            int tag = (int)Conversion.Val(((Button)sender).Tag);
            int lev = this.CvtLevDsp2Lev(3) + tag;
            this.SetLevDsp(3, lev);
        }

        #endregion


        #region privateメソッド

        /// <summary>
        /// 機器情報の設定
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <returns>true:設定成功,false:設定失敗</returns>
        private bool SetFormInfo(int addr) {
            // The range test runs first, so that UnitAttributeInfo is never indexed with an
            // out-of-range address. Only units whose AttributeCode equals 167 are accepted.
            if (addr >= 0 && addr < MainProcess.ief.UnitAttributeInfo.Length && MainProcess.ief.UnitAttributeInfo[addr].AttributeCode == 167) {
                monAddr = addr;
                // The address is shown padded to three digits, so 5 becomes "005".
                lblLev.Text = addr.ToString("000");
                lblSvName1.Text = MainProcess.ief.UnitAttributeInfo[addr].AttributeName;
                // The two reads are independent. A failed SV or LEV read shows its own message,
                // but the method still returns true because the address itself was accepted.
                if (GetSenddFcvSettingSv(addr, ref monSvData)) {
                    GetSetMvSetting(monSvData);
                }

                if (GetSendLevSetting(addr, ref monLevData)) {
                    GetSetLevSetting(monLevData);
                }

            }
            else {
                //対象機器以外
                MessageBox.Show(this,
                                Resources.DriveOperationHVRFForm_MsgNotSupported,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// SV データ取得
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="monData">モニター SVデータ取得</param>
        /// <returns>取得結果（true : 成功、false : 失敗）</returns>
        private bool GetSenddFcvSettingSv(int addr, ref SvDataModel monData) {
            // result stays false unless the worker sets it. A fresh model is filled so that the
            // caller's monData is replaced only on success.
            bool result = false;
            SvDataModel outsvModel = new SvDataModel();
            this.ExecuteSendDataAccess(false, (obj) => {
                result = inf.SendMonitorSv(addr, ref outsvModel);
            });

            if (result) {
                monData = outsvModel;
                return true;
            }
            else {
                MessageBox.Show(this,
                                Resources.DriveOperationHVRFForm_MsgSvMonitorFailed,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>
        /// LEV データ取得
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="monData">モニター LEVデータ取得</param>
        /// <returns>取得結果（true : 成功、false : 失敗）</returns>
        private bool GetSendLevSetting(int addr, ref LevDataModel monData) {
            // This uses the same pattern as the SV read, for LEV data.
            bool result = false;
            LevDataModel outLevModel = new LevDataModel();
            this.ExecuteSendDataAccess(false, (obj) => {
                result = inf.SendMonitorLev(addr, ref outLevModel);
            });

            if (result) {
                monData = outLevModel;
                return true;
            }
            else {
                MessageBox.Show(this,
                                Resources.DriveOperationHVRFForm_MsgLevMonitorFailed,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>
        /// 読み込みデータ実行
        /// </summary>
        /// <param name="dataWait">実行中WAIT(true ： WAIT有、false : WAIT無)</param>
        /// <param name="sendFunc">実行メソッド</param>
        private void ExecuteSendDataAccess(bool dataWait, Action<object> sendFunc) {
            // dataWait changes only the message. Reads pass false and sends pass true.
            WaitMonitorForm waitForm = new WaitMonitorForm();
            if (dataWait) {
                waitForm.SetMessage(Resources.SettingFunctionICForm_MsgWaitForSetting);
            }

            waitForm.SetProgress(ProgressBarStyle.Marquee);
            var bgWorker = new BackgroundWorker();
            // sendFunc runs on a worker thread, so it must not touch controls. Closing the wait
            // form is marshalled back to the UI thread with Invoke.
            bgWorker.DoWork += (sender_dowork, e_dowork) => {
                sendFunc(null);
                this.Invoke((MethodInvoker)delegate () {
                    waitForm.Close();
                    waitForm.Dispose();
                } );
            };

            // The worker starts before ShowDialog. ShowDialog blocks the caller until the worker
            // closes the form, so callers can read their captured results on the next line.
            bgWorker.RunWorkerAsync();
            waitForm.ShowDialog(this);
        }

        /// <summary>
        /// SV データ取得反映
        /// </summary>
        /// <param name="monSvData">モニター SVデータ</param>
        private void GetSetMvSetting(SvDataModel monSvData) {
            for (int i = 0; i < SvDataModel.SV_NUM; i++) {
                SettingModel svLevel = monSvData.MvData[i];
                // A read level maps to three states: 1600 or more is Open, 86 to 1599 is Mid, and
                // 85 or less is Close. For example, a level of 1200 shows as Mid.
                if (svLevel.Level >= 1600) {
                    //開
                    stbSvSts[i].State = (int)eStateMvLevel.Open;
                }
                else if (svLevel.Level > 85) {
                    //中間
                    stbSvSts[i].State = (int)eStateMvLevel.Mid;
                }
                else {
                    //閉
                    stbSvSts[i].State = (int)eStateMvLevel.Close;
                }

                //固定
                if (svLevel.IsLevelFixed) {
                    // Each SV's fixed flag sets its fixed button.
                    stbSvLevFixeds[i].State = (int)eStateLevFixed.Fixed;
                }
                else {
                    stbSvLevFixeds[i].State = (int)eStateLevFixed.Cancel;
                }

                SettingModel fcvLevel = monSvData.FcvData[i];
                // The FCV level is rounded before display. It has to lie within
                // FCV_LEVEL_MIN..FCV_LEVEL_MAX, or the NumericUpDown throws.
                nudSvLev[i].Value = SvDataModel.RoundFCV3Level(fcvLevel.Level);
            }

        }

        /// <summary>
        /// SV データ送信反映
        /// </summary>
        /// <param name="monSvData">モニター SVデータ</param>
        private void SetDataSetMvSetting(ref SvDataModel monSvData) {
            //SV設定
            for (int i = 0; i < SvDataModel.SV_NUM; i++) {
                // The MV level sent is one of three fixed values, so a read of 1200 shows as Mid
                // and goes back as 800.
                SettingModel svLevel = monSvData.MvData[i];

                //MV開度
                switch (stbSvSts[i].State) {
                    // A State other than these three, such as the -1 the designer gives the
                    // buttons, leaves the level as it was last read.
                    case (int)eStateMvLevel.Open:
                        svLevel.Level = 1600;
                        break;

                    case (int)eStateMvLevel.Mid:
                        svLevel.Level = 800;
                        break;

                    case (int)eStateMvLevel.Close:
                        svLevel.Level = 85;
                        break;
                }

                SettingModel fcvLevel = monSvData.FcvData[i];
                // The spinner value is rounded again before being sent, in the same way as on
                // display.
                fcvLevel.Level = SvDataModel.RoundFCV3Level((int)nudSvLev[i].Value);
                //固定解除
                switch (stbSvLevFixeds[i].State) {
                    // One fixed button governs both the MV entry and the FCV entry of the same SV.
                    case (int)eStateLevFixed.Fixed:
                        svLevel.IsLevelFixed = true;
                        fcvLevel.IsLevelFixed = true;
                        break;

                    case (int)eStateLevFixed.Cancel:
                        svLevel.IsLevelFixed = false;
                        fcvLevel.IsLevelFixed = false;
                        break;

                }


            }

        }

        /// <summary>
        /// LEV データ取得反映
        /// </summary>
        /// <param name="monLevData">モニター LEVデータ</param>
        private void GetSetLevSetting(LevDataModel monLevData) {
            //LEV設定
            for (int i = 0; i < LevDataModel.LEV_NUM; i++) {
                // The LEV label is numbered from 1, so slot i is shown in label i + 1.
                SettingModel level = monLevData.LevData[i];
                // 最大レベル
                SetLevDsp(i + 1, level.Level);

                //固定解除
                if (level.IsLevelFixed) {
                    // Each LEV's fixed flag sets its fixed button.
                    stbLevFixeds[i].State = (int)eStateLevFixed.Fixed;
                }
                else {
                    stbLevFixeds[i].State = (int)eStateLevFixed.Cancel;
                }

            }

        }

        /// <summary>
        /// LEV 設定データ送信反映
        /// </summary>
        /// <param name="monLevData">モニター LEV設定データ</param>
        private void SetDataSetLevSetting(ref LevDataModel monLevData) {
            // The level is read back from the label text, so what was last shown, including +/-
            // button changes, is what gets sent.
            for (int i = 0; i < LevDataModel.LEV_NUM; i++) {
                SettingModel level = monLevData.LevData[i];
                // 最大レベル
                level.Level = CvtLevDsp2Lev(i + 1);

                //固定解除
                switch (stbLevFixeds[i].State) {
                    case (int)eStateLevFixed.Fixed:
                        level.IsLevelFixed = true;
                        break;

                    case (int)eStateLevFixed.Cancel:
                        level.IsLevelFixed = false;
                        break;

                }

            }

        }

        /// <summary>
        /// LEV最大値表示処理
        /// </summary>
        /// <param name="levBtnNo">LEV番号</param>
        /// <param name="setVal">LEVEL設定値</param>
        private void SetLevDsp(int levBtnNo, int setVal) {
            // LEV numbers outside 1..3 are ignored. The "#" format prints no digits for zero, so a
            // rounded value of 0 leaves the label empty.
            if (levBtnNo > 0 && levBtnNo <= this.lblLevMaxLevs.Length) {
                lblLevMaxLevs[levBtnNo - 1].Text = LevDataModel.RoundLevLevel(setVal).ToString("#");
            }

        }

        /// <summary>
        /// LEV DSPデータ取得
        /// </summary>
        /// <param name="levBtnNo">LEVELマーク値</param>
        private int CvtLevDsp2Lev(int levBtnNo) {
            // An out-of-range LEV number returns -1.
            int lev = -1;
            if (levBtnNo > 0 && levBtnNo <= this.lblLevMaxLevs.Length) {
                // 最大レベル
                lev = (int)Conversion.Val(lblLevMaxLevs[levBtnNo - 1].Text);
                // Conversion.Val reads the label's leading number, and an empty label reads as 0.
                // The value is rounded the same way as on display, so a label's value round-trips
                // unchanged.
                lev = LevDataModel.RoundLevLevel(lev);
            }

            return lev;
        }

        #endregion
    }
}
