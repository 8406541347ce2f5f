/*
 * Shows and edits which display items the unit at one address has enabled, and sends the edited
 * set back through the shared OldEnvMcManage instance. LoadForm fills the address and unit-name
 * labels and picks one of two button sets from the manager's StartupState. It then copies the
 * manager's model into the checkboxes. Items are keyed 1 to 9 when read back. Key 4 is held by two
 * mutually exclusive checkboxes, and which of them is checked also picks the eMcType passed to
 * Boot or Setting. Closing returns DialogResult.OK, while buttonHookInOut returns Abort so the
 * caller can tell the two exits apart.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 旧環境負荷種別画面
    /// </summary>
    public class OldEnvMcClassificationSettingForm : Form
    {
        /// <summary>
        /// 旧環境負荷管理
        /// </summary>
        private OldEnvMcManage oldEnvMcManage;

        /// <summary>
        /// unitAddress
        /// </summary>
        private int unitAddress;

        /// <summary>
        /// Stays null because InitializeComponent never creates it, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonDisplayItemInt;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button buttonHookInOut;
        private GradientLabel labelValueunitName;
        private GradientLabel labelUnitName;
        private GradientLabel labelAddress;
        private GradientLabel labelValueAddress;
        /// <summary>
        /// Holds the item checkboxes; its only numbered meaning comes from SetDisplayState and
        /// GetDisplayState, not from layout or tab order.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxDisplayItem;
        private System.Windows.Forms.CheckBox checkBoxGeneralPurpose;
        private System.Windows.Forms.CheckBox checkBoxRefrigerantLeak;
        private System.Windows.Forms.CheckBox checkBoxHumanBody;
        private System.Windows.Forms.CheckBox checkBoxAbnormalAirFlow;
        private System.Windows.Forms.CheckBox checkBoxPmv;
        /// <summary>
        /// Together with checkBoxCo2Ga this stands for item 4, and checking it selects
        /// eMcType.UnitGroup. Its CheckedChanged is wired to CheckedChanged_CheckBoxCo2Ga, which
        /// unchecks and disables checkBoxCo2Ga while this box is checked.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxCoGa;
        /// <summary>
        /// Checking this selects eMcType.CoUnitGroup for item 4. Its CheckedChanged is wired to
        /// CheckedChanged_CheckBoxCoGa, which unchecks and disables checkBoxCoGa, so at most one of
        /// the pair is ever checked.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxCo2Ga;
        private System.Windows.Forms.CheckBox checkBoxItemAirFlow;
        private System.Windows.Forms.CheckBox checkBoxItemHumidity;
        private System.Windows.Forms.CheckBox checkBoxItemTemperature;
        /// <summary>
        /// Hidden by the designer; LoadForm shows it only when StartupState is not UnitSelect, and
        /// then hides the send, interlock-settings and buttonHookInOut buttons instead.
        /// </summary>
        private System.Windows.Forms.Button buttonBoot;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="lib">旧環境負荷管理</param>
        public OldEnvMcClassificationSettingForm(int address, OldEnvMcManage lib)
        {
            // Controls must exist before anything else, but they are filled only in LoadForm, so
            // the manager and address just have to be stored before the form is shown.
            InitializeComponent();
            this.oldEnvMcManage = lib;

            this.unitAddress = address;
        }

        #region プライベート・メソッド

        /// <summary>
        /// 表示状態を設定する
        /// </summary>
        /// <param name="model">決められた順で表示状態が格納された旧環境負荷表示モデルのコレクション</param>
        private void SetDisplayState(OldEnvMcManage.OldEnvMcDisplayModel model)
        {
            // Only keys present in the model are visited; a missing key leaves its checkbox in its
            // designer state (unchecked), and a key outside 1 to 10 matches no case and is
            // ignored.
            foreach (var itemNo in model.Items.Keys)
            {
                OldEnvMcManage.OldEnvMcDisplayModel.Item item = model.Items[itemNo];

                // 表示状態を設定する
                switch (itemNo)
                {
                    case 1:
                        {
                            // 温度
                            this.checkBoxItemTemperature.Checked = item.Enabled;
                        }

                        break;

                    case 2:
                        {
                            // 湿度
                            this.checkBoxItemHumidity.Checked = item.Enabled;
                        }

                        break;

                    case 3:
                        {
                            // 風量
                            this.checkBoxItemAirFlow.Checked = item.Enabled;
                        }

                        break;

                    // Item 4 is split across two checkboxes, and the manager's channel-4 type
                    // decides which one represents it.
                    case 4:
                        {
                            // GA設定
                            if (item.Enabled)
                            {
                                // Example: Enabled is true and GetCh4Type returns UnitGroup, so
                                // checkBoxCoGa is checked; its handler then unchecks and disables
                                // checkBoxCo2Ga. With any other type, checkBoxCo2Ga is checked and
                                // checkBoxCoGa ends up unchecked and disabled.
                                if (this.oldEnvMcManage.GetCh4Type() == OldEnvMcManage.eMcType.UnitGroup)
                                    {
                                        this.checkBoxCoGa.Checked = true;
                                        this.checkBoxCo2Ga.Checked = false;
                                    }
                                    else
                                    {
                                        this.checkBoxCoGa.Checked = false;
                                        this.checkBoxCo2Ga.Checked = true;
                                    }
                            }
                            else
                            {
                                // Clearing both boxes runs both handlers' else branches, so both
                                // boxes end up enabled and the user can pick either.
                                this.checkBoxCoGa.Checked = false;
                                this.checkBoxCo2Ga.Checked = false;
                            }
                        }

                        break;

                    case 5:
                        {
                            // V設定
                            this.checkBoxPmv.Checked = item.Enabled;
                        }

                        break;

                    case 6:
                        {
                            // 異常風量
                            this.checkBoxAbnormalAirFlow.Checked = item.Enabled;
                        }

                        break;

                    case 7:
                        {
                            // 人体インターロック
                            this.checkBoxHumanBody.Checked = item.Enabled;
                        }

                        break;

                    case 8:
                        {
                            // 冷媒漏洩インターロック
                            this.checkBoxRefrigerantLeak.Checked = item.Enabled;
                        }

                        break;

                    case 9:
                        {
                            // 汎用入力
                            this.checkBoxGeneralPurpose.Checked = item.Enabled;
                        }

                        break;

                    // Key 10 has no checkbox on this form; it is neither shown nor returned by
                    // GetDisplayState.
                    case 10:
                        {
                            // リモコンセンサ
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 表示状態を取得する
        /// </summary>
        /// <returns>決められた順で表示状態が格納された旧環境負荷表示モデルのコレクション</returns>
        private Dictionary<int, bool> GetDisplayState()
        {
            // Builds a fresh map with keys 1 to 9 on every call, reading the checkboxes as they
            // are now. Key 4 is true when either GA box is checked; which box it was is passed
            // separately as the eMcType argument. Example: only checkBoxCo2Ga checked gives key 4
            // = true and, in the callers, CoUnitGroup.
            return new Dictionary<int, bool>()
            {
                // 温度
                { 1, this.checkBoxItemTemperature.Checked },
                
                // 湿度
                { 2, this.checkBoxItemHumidity.Checked },

                // 風量
                { 3, this.checkBoxItemAirFlow.Checked },

                // GA設定
                { 4, this.checkBoxCoGa.Checked | this.checkBoxCo2Ga.Checked },
                
                // V設定
                { 5, this.checkBoxPmv.Checked },

                // 異常風量
                { 6, this.checkBoxAbnormalAirFlow.Checked },

                // 人体インターロック
                { 7, this.checkBoxHumanBody.Checked },

                // 冷媒漏洩インターロック
                { 8, this.checkBoxRefrigerantLeak.Checked },

                // 汎用入力
                { 9, this.checkBoxGeneralPurpose.Checked }
            };
        }

        /// <summary>
        /// フォームのロード
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント データを格納しているオブジェクト</param>
        private void LoadForm(object sender, EventArgs e)
        {
            // フォントを設定
            DpiSetting.ResetFontSize(this);

            // アドレス
            this.labelValueAddress.Text = this.unitAddress.ToString(CultureInfo.CurrentCulture);

            // ユニット名
            this.labelValueunitName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.unitAddress].AttributeName;

            // 起動状態が機種選択画面ならば
            if (this.oldEnvMcManage.StartupState == OldEnvMcManage.eStartupState.UnitSelect)
            {
                // 表示「番組搭載」ボタン
                this.buttonHookInOut.Visible = true;

                // 表示「送信」ボタン
                this.buttonSend.Visible = true;

                // 表示「表示項目Int設定」ボタン
                this.buttonDisplayItemInt.Visible = true;

                // 表示「閉じる」ボタン
                this.buttonClose.Visible = true;

                // 非表示「起動」ボタン
                this.buttonBoot.Visible = false;
            }
            else
            {
                // 表示「起動」ボタン
                this.buttonBoot.Visible = true;

                // 表示「閉じる」ボタン
                this.buttonClose.Visible = true;

                // 非表示「番組搭載」ボタン
                this.buttonHookInOut.Visible = false;

                // 非表示「送信」ボタン
                this.buttonSend.Visible = false;

                // 非表示「表示項目Int設定」ボタン
                this.buttonDisplayItemInt.Visible = false;
            }

            // GetModelを使って、取り出したディクショナリのデータをチェックボックスに表示させる
            var model = this.oldEnvMcManage.GetModel();
            // Filling the checkboxes fires the GA pair's CheckedChanged handlers, so their Enabled
            // states are also derived from the loaded model.
            this.SetDisplayState(model);
        }

        /// <summary>
        /// CheckedChangedイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント データを格納しているオブジェクト</param>
        private void CheckedChanged_CheckBoxCoGa(object sender, EventArgs e)
        {
            // 「CO2取込」がチェックされているならば
            if (((CheckBox)sender).Checked)
            {
                // 「HP制御」を解除する
                this.checkBoxCoGa.Checked = false;

                // 「HP制御」を非活性にする
                this.checkBoxCoGa.Enabled = false;
            }
            else
            {
                // 「HP制御」を活性にする
                this.checkBoxCoGa.Enabled = true;
            }
        }

        /// <summary>
        /// CheckedChangedイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント データを格納しているオブジェクト</param>
        private void CheckedChanged_CheckBoxCo2Ga(object sender, EventArgs e)
        {
            // 「HP制御」がチェックされているならば
            if (((CheckBox)sender).Checked)
            {
                // 「CO2取込」を解除する
                this.checkBoxCo2Ga.Checked = false;

                // 「CO2取込」を非活性にする
                this.checkBoxCo2Ga.Enabled = false;
            }
            else
            {
                // 「CO2取込」を活性にする
                this.checkBoxCo2Ga.Enabled = true;
            }
        }

        /// <summary>
        /// 起動ボタンがクリックされた
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント データを格納しているオブジェクト</param>
        private void ClickButtonBoot(object sender, EventArgs e)
        {
            // 「起動」を送信するか確認
            DialogResult resCheck = MessageBox.Show(
                    this,
                    Resources.OldEnvMcClassificationSettingForm_Message_BootConfirm,
                    Resources.Message_Title,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information);

            // Any answer other than Yes returns before anything is sent.
            if (resCheck != DialogResult.Yes)
            {
                return;
            }

            // 起動状態の機種選択結果を格納
            OldEnvMcManage.eMcType mcType = OldEnvMcManage.eMcType.CoUnitGroup;
            // Example: checkBoxCoGa checked gives UnitGroup. Either checkBoxCo2Ga checked or
            // neither box checked leaves CoUnitGroup; in those two cases key 4 is true or false
            // respectively. This mirrors the mapping SetDisplayState reads from GetCh4Type.
            if (this.checkBoxCoGa.Checked)
            {
                mcType = OldEnvMcManage.eMcType.UnitGroup;
            }

            // 起動
            if (this.oldEnvMcManage.Boot(this.unitAddress, mcType, this.GetDisplayState()))
            {
                // 起動を送信できましたら、送信確認の表示
                MessageBox.Show(
                this,
                Resources.OldEnvMcClassificationSettingForm_Message_BootOk,
                Resources.Message_Title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            }
            else
            {
                // 起動を送信できない場合、送信失敗する
                MessageBox.Show(
                this,
                Resources.OldEnvMcClassificationSettingForm_Message_BootNg,
                Resources.Message_Title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 送信ボタンがクリックされた
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント データを格納しているオブジェクト</param>
        private void ClickButtonSend(object sender, EventArgs e)
        {
            // 「設定」を送信するか確認
            DialogResult resCheck = MessageBox.Show(
                    this,
                    Resources.OldEnvMcClassificationSettingForm_Message_SendConfirm,
                    Resources.OldEnvMcClassificationSettingForm_MessageTitleSendConfirm,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
            // Declining the confirmation leaves the form unchanged and sends nothing.
            if (resCheck != DialogResult.Yes)
            {
                return;
            }

            // 機種選択の結果を格納
            OldEnvMcManage.eMcType ch4Type = OldEnvMcManage.eMcType.CoUnitGroup;
            // Same mapping as in ClickButtonBoot: only checkBoxCoGa selects UnitGroup, anything
            // else sends CoUnitGroup.
            if (this.checkBoxCoGa.Checked)
            {
                ch4Type = OldEnvMcManage.eMcType.UnitGroup;
            }

            // 待機フォームの初期化
            bool setResult = false;
            // Created before the worker starts so the worker's closure can close and dispose this
            // same instance.
            var waitForm = new WaitMonitorForm(false);
            waitForm.SetMessage(Resources.Message_WaitForSetting);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            // 待機フォームを起動して、送信を開始させる
            System.ComponentModel.BackgroundWorker bgWorker = new System.ComponentModel.BackgroundWorker();

            // Setting runs on a worker thread so the modal wait form keeps repainting its marquee
            // while the send is in progress. setResult is a captured local that is written here
            // and read after ShowDialog returns.
            bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(
                    (_s, _e) =>
                    {
                        // 送信
                        setResult = this.oldEnvMcManage.Setting(this.unitAddress, ch4Type, this.GetDisplayState());

                        // 待機フォームを終了
                        this.Invoke(
                            new MethodInvoker(
                                () =>
                                {
                                    // Invoke runs this on the UI thread, which at that point is
                                    // inside waitForm's modal loop. Closing the form here is what
                                    // ends ShowDialog, and disposing it is done here because
                                    // nothing else keeps a reference.
                                    waitForm.Close();
                                    waitForm.Dispose();
                                }));
                    });
            // The worker must be started before ShowDialog, because ShowDialog blocks this thread
            // until the worker closes the wait form.
            bgWorker.RunWorkerAsync();
            // Returns only after the worker's Invoke has run. setResult was assigned before that
            // Invoke, so it holds the final outcome of Setting when read below.
            waitForm.ShowDialog(this);

            // A false result shows a warning; nothing on the form is rolled back, so the
            // checkboxes keep the values the user tried to send.
            if (setResult)
            {
                // 送信できた場合、送信成功するダイアログを表示
                MessageBox.Show(
                    this,
                    Resources.OldEnvMcClassificationSettingForm_Message_SendOk,
                    Resources.OldEnvMcClassificationSettingForm_MessageTitleSendSuccess,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else
            {
                // 送信できない場合、送信失敗する
                MessageBox.Show(
                    this,
                    Resources.OldEnvMcClassificationSettingForm_Message_SendNg,
                    Resources.OldEnvMcClassificationSettingForm_MessageTitleSendFailed,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 表示項目Int設定ボタンがクリックされた
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント データを格納しているオブジェクト</param>
        private void ClickButtonDisplayItemInt(object sender, EventArgs e)
        {
            // インターロック設定表示オプションに表示状態を表示するため
            var oldenvMcInterlockOption = new OldEnvMcInterlockSettingForm.ItemState()
            {
                StateTemperature = this.checkBoxItemTemperature.Checked,
                StateHumidity = this.checkBoxItemHumidity.Checked,
                StateFanSpeed = this.checkBoxItemAirFlow.Checked,
                StateGeneralA = this.checkBoxCoGa.Checked,
                StateCO2 = this.checkBoxCo2Ga.Checked,
                StateGeneralV = this.checkBoxPmv.Checked,
                StateAbnormalFanSpeed = this.checkBoxAbnormalAirFlow.Checked,
                StateHumanBody = this.checkBoxHumanBody.Checked,
                StateRefrigerantLeak = this.checkBoxRefrigerantLeak.Checked,
                StateGeneralInput = this.checkBoxGeneralPurpose.Checked
            };

            // 「表示項目Int設定」画面へ遷移（モーダル）
            var dispItemInt = new OldEnvMcInterlockSettingForm(this.unitAddress, this.oldEnvMcManage, oldenvMcInterlockOption);
            // Modal, so this form waits until the interlock setting form closes. Its DialogResult
            // is ignored, and the checkbox states passed in are a snapshot taken before it opened.
            dispItemInt.ShowDialog(this);
        }

        /// <summary>
        /// 番組搭載ボタンがクリックされた
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント データを格納しているオブジェクト</param>
        private void ClickButtonHookInOut(object sender, EventArgs e)
        {
            // Abort, as opposed to the OK set by ClickCloseButton, is the only signal that tells
            // whoever showed this form that the buttonHookInOut path was chosen.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// 閉じるボタンがクリックされた
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント データを格納しているオブジェクト</param>
        private void ClickCloseButton(object sender, EventArgs e)
        {
            // OK marks an ordinary close; unsent checkbox changes are dropped, since nothing is
            // written back to the manager here.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion プライベート・メソッド

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls are released by base.Dispose; this block only handles the designer
            // container, which is null on this form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Always called, with the same disposing flag, so the Form base class releases its own
            // resources whether or not the container existed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonDisplayItemInt = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.groupBoxDisplayItem = new System.Windows.Forms.GroupBox();
            this.checkBoxGeneralPurpose = new System.Windows.Forms.CheckBox();
            this.checkBoxRefrigerantLeak = new System.Windows.Forms.CheckBox();
            this.checkBoxHumanBody = new System.Windows.Forms.CheckBox();
            this.checkBoxAbnormalAirFlow = new System.Windows.Forms.CheckBox();
            this.checkBoxPmv = new System.Windows.Forms.CheckBox();
            this.checkBoxCoGa = new System.Windows.Forms.CheckBox();
            this.checkBoxCo2Ga = new System.Windows.Forms.CheckBox();
            this.checkBoxItemAirFlow = new System.Windows.Forms.CheckBox();
            this.checkBoxItemHumidity = new System.Windows.Forms.CheckBox();
            this.checkBoxItemTemperature = new System.Windows.Forms.CheckBox();
            this.buttonHookInOut = new System.Windows.Forms.Button();
            this.buttonBoot = new System.Windows.Forms.Button();
            this.labelValueunitName = new GradientLabel();
            this.labelUnitName = new GradientLabel();
            this.labelAddress = new GradientLabel();
            this.labelValueAddress = new GradientLabel();
            this.panelMain.SuspendLayout();
            this.groupBoxDisplayItem.SuspendLayout();
            this.SuspendLayout();

            // buttonSend
            this.buttonSend.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSend.Location = new System.Drawing.Point(504, 460);
            this.buttonSend.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(105, 40);
            this.buttonSend.TabIndex = 6;
            this.buttonSend.Text = "送信";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.ClickButtonSend);

            // buttonDisplayItemInt
            this.buttonDisplayItemInt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonDisplayItemInt.Location = new System.Drawing.Point(617, 460);
            this.buttonDisplayItemInt.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDisplayItemInt.Name = "buttonDisplayItemInt";
            this.buttonDisplayItemInt.Size = new System.Drawing.Size(240, 40);
            this.buttonDisplayItemInt.TabIndex = 7;
            this.buttonDisplayItemInt.Text = "表示項目Int設定";
            this.buttonDisplayItemInt.UseVisualStyleBackColor = true;
            this.buttonDisplayItemInt.Click += new System.EventHandler(this.ClickButtonDisplayItemInt);

            // buttonClose
            this.buttonClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonClose.Location = new System.Drawing.Point(872, 460);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(105, 40);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ClickCloseButton);

            // panelMain
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMain.Controls.Add(this.groupBoxDisplayItem);
            this.panelMain.Location = new System.Drawing.Point(12, 76);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1014, 365);
            this.panelMain.TabIndex = 4;

            // groupBoxDisplayItem
            this.groupBoxDisplayItem.Controls.Add(this.checkBoxGeneralPurpose);
            this.groupBoxDisplayItem.Controls.Add(this.checkBoxRefrigerantLeak);
            this.groupBoxDisplayItem.Controls.Add(this.checkBoxHumanBody);
            this.groupBoxDisplayItem.Controls.Add(this.checkBoxAbnormalAirFlow);
            this.groupBoxDisplayItem.Controls.Add(this.checkBoxPmv);
            this.groupBoxDisplayItem.Controls.Add(this.checkBoxCoGa);
            this.groupBoxDisplayItem.Controls.Add(this.checkBoxCo2Ga);
            this.groupBoxDisplayItem.Controls.Add(this.checkBoxItemAirFlow);
            this.groupBoxDisplayItem.Controls.Add(this.checkBoxItemHumidity);
            this.groupBoxDisplayItem.Controls.Add(this.checkBoxItemTemperature);
            this.groupBoxDisplayItem.Location = new System.Drawing.Point(21, 24);
            this.groupBoxDisplayItem.Name = "groupBoxDisplayItem";
            this.groupBoxDisplayItem.Size = new System.Drawing.Size(966, 317);
            this.groupBoxDisplayItem.TabIndex = 0;
            this.groupBoxDisplayItem.TabStop = false;
            this.groupBoxDisplayItem.Text = "表示項目";

            // checkBoxGeneralPurpose
            this.checkBoxGeneralPurpose.Location = new System.Drawing.Point(48, 277);
            this.checkBoxGeneralPurpose.Name = "checkBoxGeneralPurpose";
            this.checkBoxGeneralPurpose.Size = new System.Drawing.Size(120, 20);
            this.checkBoxGeneralPurpose.TabIndex = 9;
            this.checkBoxGeneralPurpose.Text = "汎用入力";
            this.checkBoxGeneralPurpose.UseVisualStyleBackColor = true;

            // checkBoxRefrigerantLeak
            this.checkBoxRefrigerantLeak.Location = new System.Drawing.Point(48, 250);
            this.checkBoxRefrigerantLeak.Name = "checkBoxRefrigerantLeak";
            this.checkBoxRefrigerantLeak.Size = new System.Drawing.Size(120, 20);
            this.checkBoxRefrigerantLeak.TabIndex = 8;
            this.checkBoxRefrigerantLeak.Text = "冷媒漏洩インターロック";
            this.checkBoxRefrigerantLeak.UseVisualStyleBackColor = true;

            // checkBoxHumanBody
            this.checkBoxHumanBody.Location = new System.Drawing.Point(48, 223);
            this.checkBoxHumanBody.Name = "checkBoxHumanBody";
            this.checkBoxHumanBody.Size = new System.Drawing.Size(120, 20);
            this.checkBoxHumanBody.TabIndex = 7;
            this.checkBoxHumanBody.Text = "人体インターロック";
            this.checkBoxHumanBody.UseVisualStyleBackColor = true;

            // checkBoxAbnormalAirFlow
            this.checkBoxAbnormalAirFlow.Location = new System.Drawing.Point(48, 196);
            this.checkBoxAbnormalAirFlow.Name = "checkBoxAbnormalAirFlow";
            this.checkBoxAbnormalAirFlow.Size = new System.Drawing.Size(120, 20);
            this.checkBoxAbnormalAirFlow.TabIndex = 6;
            this.checkBoxAbnormalAirFlow.Text = "異常風量";
            this.checkBoxAbnormalAirFlow.UseVisualStyleBackColor = true;

            // checkBoxPmv
            this.checkBoxPmv.Location = new System.Drawing.Point(48, 169);
            this.checkBoxPmv.Name = "checkBoxPmv";
            this.checkBoxPmv.Size = new System.Drawing.Size(120, 20);
            this.checkBoxPmv.TabIndex = 5;
            this.checkBoxPmv.Text = "V設定";
            this.checkBoxPmv.UseVisualStyleBackColor = true;

            // checkBoxCoGa
            this.checkBoxCoGa.Location = new System.Drawing.Point(48, 141);
            this.checkBoxCoGa.Name = "checkBoxCoGa";
            this.checkBoxCoGa.Size = new System.Drawing.Size(120, 20);
            this.checkBoxCoGa.TabIndex = 4;
            this.checkBoxCoGa.Text = "HP制御";
            this.checkBoxCoGa.UseVisualStyleBackColor = true;
            this.checkBoxCoGa.CheckedChanged += new System.EventHandler(this.CheckedChanged_CheckBoxCo2Ga);

            // checkBoxCo2Ga
            this.checkBoxCo2Ga.Location = new System.Drawing.Point(48, 114);
            this.checkBoxCo2Ga.Name = "checkBoxCo2Ga";
            this.checkBoxCo2Ga.Size = new System.Drawing.Size(120, 20);
            this.checkBoxCo2Ga.TabIndex = 3;
            this.checkBoxCo2Ga.Text = "CO2取込";
            this.checkBoxCo2Ga.UseVisualStyleBackColor = true;
            this.checkBoxCo2Ga.CheckedChanged += new System.EventHandler(this.CheckedChanged_CheckBoxCoGa);

            // checkBoxItemAirFlow
            this.checkBoxItemAirFlow.Location = new System.Drawing.Point(48, 87);
            this.checkBoxItemAirFlow.Name = "checkBoxItemAirFlow";
            this.checkBoxItemAirFlow.Size = new System.Drawing.Size(120, 20);
            this.checkBoxItemAirFlow.TabIndex = 2;
            this.checkBoxItemAirFlow.Text = "風量";
            this.checkBoxItemAirFlow.UseVisualStyleBackColor = true;

            // checkBoxItemHumidity
            this.checkBoxItemHumidity.Location = new System.Drawing.Point(48, 60);
            this.checkBoxItemHumidity.Name = "checkBoxItemHumidity";
            this.checkBoxItemHumidity.Size = new System.Drawing.Size(120, 20);
            this.checkBoxItemHumidity.TabIndex = 1;
            this.checkBoxItemHumidity.Text = "湿度";
            this.checkBoxItemHumidity.UseVisualStyleBackColor = true;

            // checkBoxItemTemperature
            this.checkBoxItemTemperature.Location = new System.Drawing.Point(48, 33);
            this.checkBoxItemTemperature.Name = "checkBoxItemTemperature";
            this.checkBoxItemTemperature.Size = new System.Drawing.Size(120, 20);
            this.checkBoxItemTemperature.TabIndex = 0;
            this.checkBoxItemTemperature.Text = "温度";
            this.checkBoxItemTemperature.UseVisualStyleBackColor = true;

            // buttonHookInOut
            this.buttonHookInOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonHookInOut.Location = new System.Drawing.Point(391, 460);
            this.buttonHookInOut.Margin = new System.Windows.Forms.Padding(4);
            this.buttonHookInOut.Name = "buttonHookInOut";
            this.buttonHookInOut.Size = new System.Drawing.Size(105, 40);
            this.buttonHookInOut.TabIndex = 5;
            this.buttonHookInOut.Text = "番組搭載";
            this.buttonHookInOut.UseVisualStyleBackColor = true;
            this.buttonHookInOut.Click += new System.EventHandler(this.ClickButtonHookInOut);

            // buttonBoot
            this.buttonBoot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonBoot.Location = new System.Drawing.Point(752, 460);
            this.buttonBoot.Margin = new System.Windows.Forms.Padding(4);
            this.buttonBoot.Name = "buttonBoot";
            this.buttonBoot.Size = new System.Drawing.Size(105, 40);
            this.buttonBoot.TabIndex = 8;
            this.buttonBoot.Text = "起動";
            this.buttonBoot.UseVisualStyleBackColor = true;
            this.buttonBoot.Visible = false;
            this.buttonBoot.Click += new System.EventHandler(this.ClickButtonBoot);

            // labelValueunitName
            this.labelValueunitName.BackColor = System.Drawing.SystemColors.Window;
            this.labelValueunitName.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelValueunitName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelValueunitName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelValueunitName.Location = new System.Drawing.Point(268, 20);
            this.labelValueunitName.Name = "labelValueunitName";
            this.labelValueunitName.Size = new System.Drawing.Size(70, 30);
            this.labelValueunitName.TabIndex = 3;
            this.labelValueunitName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // labelUnitName
            this.labelUnitName.BackColor = System.Drawing.SystemColors.Window;
            this.labelUnitName.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelUnitName.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelUnitName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelUnitName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelUnitName.Location = new System.Drawing.Point(188, 20);
            this.labelUnitName.Name = "labelUnitName";
            this.labelUnitName.Size = new System.Drawing.Size(80, 30);
            this.labelUnitName.TabIndex = 2;
            this.labelUnitName.Text = "ユニット名";
            this.labelUnitName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // labelAddress
            this.labelAddress.BackColor = System.Drawing.SystemColors.Window;
            this.labelAddress.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelAddress.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelAddress.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAddress.Location = new System.Drawing.Point(32, 20);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(80, 30);
            this.labelAddress.TabIndex = 0;
            this.labelAddress.Text = "アドレス";
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // labelValueAddress
            this.labelValueAddress.BackColor = System.Drawing.SystemColors.Window;
            this.labelValueAddress.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelValueAddress.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelValueAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelValueAddress.Location = new System.Drawing.Point(112, 20);
            this.labelValueAddress.Name = "labelValueAddress";
            this.labelValueAddress.Size = new System.Drawing.Size(70, 30);
            this.labelValueAddress.TabIndex = 1;
            this.labelValueAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // OldEnvMcClassificationSettingForm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(982, 504);
            this.ControlBox = false;
            this.Controls.Add(this.buttonBoot);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.buttonHookInOut);
            this.Controls.Add(this.labelValueunitName);
            this.Controls.Add(this.labelUnitName);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.labelValueAddress);
            this.Controls.Add(this.buttonDisplayItemInt);
            this.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldEnvMcClassificationSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "旧環境負荷種別";
            this.Load += new System.EventHandler(this.LoadForm);
            this.panelMain.ResumeLayout(false);
            this.groupBoxDisplayItem.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
