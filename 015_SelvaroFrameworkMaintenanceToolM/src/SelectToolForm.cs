/*
 * Lets the user pick a converter model and a COM port, and returns the choice as an OperateMode.
 * The constructor builds the port list, with an auto-select entry first and then one entry per
 * enumerated COM port, fills the model list from the supported models, and restores the last saved
 * model and port from SettingManager. OK fills m_operateMode as an online RS232C converter
 * connection, turns the selected entry into a port number (0 for the auto entry) and saves the
 * model index; Cancel ends the dialog with Abort. ShowDialog(out, out) returns m_operateMode
 * together with port numbers parsed from every entry in the list, not only the selected one.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 機能選択クラスです。
    /// </summary>
    internal partial class SelectToolForm : Form
    {
        /// <summary>
        /// 動作機能情報です。
        /// </summary>
        private OperateMode m_operateMode = new OperateMode();

        /// <summary>
        /// 機器接続状態を表すチェック状態
        /// </summary>
        private enum checkedStatus
        {
            /// <summary>
            /// チェックオフ
            /// </summary>
            OFF,
            /// <summary>
            /// チェックオン
            /// </summary>
            ON
        };

        /// <summary>
        /// COMポート一覧の表示文字列
        /// </summary>
        private string[] selectedPortList;

        /// <summary>
        /// ポート名の接頭辞
        /// </summary>
        private const string COMPORT = "COM";

        /// <summary>
        /// ポート名の前後の区切り(COM3がCOM31に一致しないように)
        /// </summary>
        private const string go = @"\b";

        /// <summary>
        /// USB接続機器の表示(M-NET機器、PIHC機器)と表示書式({0}:ポート名 {1}:機器)
        /// </summary>
        private const string USBMNETGROUP = "M-NET";
        private const string USBPIHCGROUP = "PIHC";
        private const string USBDEVICENAME = "{0} - {1}";

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button oldDriveDataBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        /// <summary>
        /// Index 0 is always the auto-select entry from MakeComPortList; OkBtn_Click maps it to
        /// port 0.
        /// </summary>
        private System.Windows.Forms.ComboBox pihcComboBox;
        /// <summary>
        /// Image 0 is the OFF picture and image 1 the ON picture, matching the checkedStatus values
        /// that ShowOnOffMode uses as indexes.
        /// </summary>
        private System.Windows.Forms.ImageList onOffImagesIls;
        private System.Windows.Forms.PictureBox onOffImgPb;
        private System.Windows.Forms.Panel onOffPanel;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// setOnOfflineGui hides it and ShowOnOffMode leaves it hidden, yet OkBtn_Click still reads
        /// its selection to pick the model.
        /// </summary>
        private System.Windows.Forms.ComboBox modelComboBox;
        private System.Windows.Forms.LinkLabel onlineModeLbl;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        internal SelectToolForm()
        {
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // Must run before the combo is filled and before setOnOfflineGui, which matches the
            // saved port against this array.
            selectedPortList = MakeComPortList();

            this.pihcComboBox.Items.AddRange(this.selectedPortList);

            // These model names are what setOnOfflineGui matches the saved panel kind against, and
            // what OkBtn_Click parses back into MNConverterModel.
            foreach (MNConverterModel item in MainProcess.FunctionBehavior.IFunctionModeSelect.SupportMnModels())
            {
                modelComboBox.Items.Add(item.ToModelName());
            }

            setOnOfflineGui(); // オンライン/オフライン画面
        }
        #endregion

        #region 内部処理

        /// <summary>
        /// オンライン/オフライン画面の初期設定を行います。
        /// </summary>
        private void setOnOfflineGui()
        {
            SettingManager mng = new SettingManager();

            // 初期状態
            modelComboBox.Visible = false;
            pihcComboBox.Visible = false;

            // マシン情報設定
            string lastPanel = ((MNConverterModel)mng.GetPanelKind()).ToModelName();
            // A saved model that is not among the supported ones falls back to the first model.
            if (!modelComboBox.Items.Contains(lastPanel))
            {
                modelComboBox.SelectedIndex = 0;
            }
            else
            {
                modelComboBox.SelectedItem = lastPanel;
            }

            // コネクション情報設定
            bool onOffStatus = mng.GetPihcOffStatus();
            int port = mng.GetPihcPortNo();

            // onOffStatus = true:オフライン 	false:オンライン(PIHC)
            // port = COMの値(COMx)
            if (!onOffStatus)
            {
                // ポート番号の書式変換 通常は"COM"が大文字だが書式に対して
                //一致するかを自動判定するのである程度書式が一致していれば
                //正常に弾きます
                string compPortStr = COMPORT + port.ToString();

                // Every entry is tested and the loop does not break, so when several entries
                // match, the last one's index is kept.
                foreach (string s in this.selectedPortList)
                {
                    // With port 3 the pattern is \bCOM3\b, which matches "COM3" and "COM3 - PIHC"
                    // but not "COM31", because the boundary after the 3 fails when another digit
                    // follows.
                    if (Regex.Match(s, go + compPortStr + go).Success)
                    {
                        this.pihcComboBox.SelectedIndex = Array.IndexOf(this.selectedPortList, s);
                    }
                }
            }
            // Covers the offline flag and a saved port that is no longer listed: the selection
            // falls back to index 0, the auto-select entry.
            if (this.pihcComboBox.SelectedIndex < 0 && this.pihcComboBox.Items.Count > 0)
            {
                this.pihcComboBox.SelectedIndex = 0;
            }

            // 表示処理
            ShowOnOffMode(onlineModeLbl.Name);
        }

        #endregion

        #region public
        /// <summary>
        /// フォームを表示します。
        /// </summary>
        /// <param name="opeMode">機能情報</param>
        /// <param name="portNoList">ポート番号</param>
        /// <returns>ダイアログボックス</returns>
        public DialogResult ShowDialog(out OperateMode opeMode, out List<int> portNoList)
        {
            // Blocks until OkBtn_Click sets DialogResult or CancelBtn_Click closes the form with
            // Abort.
            DialogResult ret = ShowDialog();

            opeMode = m_operateMode;
            portNoList = new List<int>();

            foreach (string item in this.selectedPortList)
            {
                // Entries the resource pattern does not match add nothing; for the others, the
                // named group of the first match supplies the number.
                MatchCollection matches = Regex.Matches(item,
                    Resources.SelectToolForm_regex);

                if (0 < matches.Count)
                {
                    portNoList.Add(int.Parse(matches[0].Groups[Resources.SelectToolForm_port].Value));
                }
            }

            return ret;
        }
        #endregion

        #region event

        /// <summary>
        /// COMポート情報の作成
        /// </summary>
        /// <returns>COMポート情報</returns>
        private string[] MakeComPortList()
        {
            // The auto-select text goes first, so port entries start at index 1 and index 0 means
            // no explicit port.
            List<string> comList = new List<string>() { Resources.SelectToolForm_AutoSelectPort };

            foreach (ComPortInfo info in ComPorts.GetEnumrator())
            {
                string val = "";
                // Non-USB entries show the port name alone (info.Name as {0}).
                string showingCOM = "{0}";

                if (info.IsUsbPort)
                {
                    // USB ports of device type CMS_MNG are labelled M-NET, and every other USB
                    // port is labelled PIHC.
                    if (info.DeviceType == eDeviceType.CMS_MNG)
                    {
                        val = USBMNETGROUP;
                    }
                    else
                    {
                        val = USBPIHCGROUP;
                    }
                    showingCOM = USBDEVICENAME;
                }

                // A USB M-NET device on COM5 gives "COM5 - M-NET"; for a non-USB port the format
                // has no {1}, so val is ignored and the text is just "COM5".
                string cboStr = string.Format(showingCOM, info.Name, val);
                comList.Add(cboStr);
            }

            return (string[])comList.ToArray().Clone();
        }

        /// <summary>
        /// キャンセル ボタン押下処理
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // Abort rather than Cancel, so callers must compare against Abort to detect this
            // button.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// 運転情報過去版ボタン押下
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void OldDriveDataBtn_Click(object sender, EventArgs e)
        {
            // Opens a separate modal dialog; this form stays open and its DialogResult is
            // unaffected.
            SelectDisplaySettingForm input = new SelectDisplaySettingForm();
            input.UpdateDisplayForSupportTool();
            input.ShowDialog();
        }

        /// <summary>
        /// OK ボタン押下処理
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            SettingManager mng = new SettingManager();

            // Returning without setting DialogResult keeps the dialog open.
            if (this.pihcComboBox.SelectedIndex == -1)
            {
                return;
            }

            // オンライン/オフライン
            m_operateMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode;

            // 通信方式
            m_operateMode.ConnectDevice = OperateMode.ConnectDeviceType.MnConverter;

            // 機器接続
            m_operateMode.MnConverterInfo.ConnectType = MNConverterConnect.RS232C;

            // 機種
            m_operateMode.MnConverterInfo.Model = (MNConverterModel)Enum.Parse(typeof(MNConverterModel),
                ((string)this.modelComboBox.SelectedItem).Replace('-', '_'));

            // pihcポートNO
            int portNo = 0;

            // Index 0 is the auto-select entry, so portNo stays 0; any other entry takes its
            // number from the "port" group of the first match of the resource pattern.
            if (0 < this.pihcComboBox.SelectedIndex)
            {
                portNo = int.Parse(Regex.Matches((string)this.pihcComboBox.SelectedItem, Resources.SelectToolForm_regex)[0].Groups["port"].Value);
            }
            m_operateMode.MnConverterInfo.CommPortNo = portNo;

            // The form closes only after this handler returns, so the model index below is still
            // saved.
            this.DialogResult = DialogResult.OK;

            // Stores the combo index; setOnOfflineGui later casts GetPanelKind back to
            // MNConverterModel to reselect that model.
            mng.SetPanelKind(modelComboBox.SelectedIndex);
        }

        /// <summary>
        /// フォーム ロード イベントを処理します。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void SelectToolForm_Load(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        /// フォーム Shown イベントを処理します。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void SelectToolForm_Shown(object sender, EventArgs e)
        {
            // Logs the selected version and calls MainProcess.InitWindow when the form is shown.
            MainProcess.AddToOperationLog(string.Format(Resources.Selected_Version,
                MainProcess.appInfo.AppVersion));
            MainProcess.InitWindow();

            // TopMostをTrue→Falseとすることで、最前面表示された状態をBackGround扱いに変更
            this.TopMost = true;
            // Blocks the UI thread for 100 ms so the form is raised on top before TopMost is
            // cleared.
            System.Threading.Thread.Sleep(100);
            this.TopMost = false;
        }
        /// <summary>
        /// オンライン/オフライン モードのリンク ラベル クリック処理を行います。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void OnOffModeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel target = (LinkLabel)sender;

            this.ShowOnOffMode(target.Name);
        }

        /// <summary>
        /// オンライン/オフライン モード イベントを処理します。
        /// </summary>
        /// <param name="name">オンライン/オフラインのリンク ラベルの名前</param>
        private void ShowOnOffMode(string name)
        {
            // 画面に残ったimageを解放する
            if (this.onOffImgPb.Image != null)
            {
                // Releases the image the picture box currently holds before a new one is assigned.
                this.onOffImgPb.Image.Dispose();
                this.onOffImgPb.Image = null;
            }

            // 画像設定
            System.Drawing.Image tmpImg = name.Equals(this.onlineModeLbl.Name) ?
                  this.onOffImagesIls.Images[(int)checkedStatus.ON] :
                  this.onOffImagesIls.Images[(int)checkedStatus.OFF];

            // Both callers pass onlineModeLbl's name: setOnOfflineGui does so directly, and the
            // LinkClicked handler passes it as the sender's name. The ON image at index 1 is
            // therefore chosen.
            this.onOffImgPb.Image = tmpImg;

            // オンライン表示
            this.pihcComboBox.Visible = true;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the two ImageLists created in InitializeComponent, so disposing it
            // releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(SelectToolForm));
            this.onOffImagesIls = new System.Windows.Forms.ImageList(
            this.components);
            this.oldDriveDataBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.pihcComboBox = new System.Windows.Forms.ComboBox();
            this.onOffImgPb = new System.Windows.Forms.PictureBox();
            this.onOffPanel = new System.Windows.Forms.Panel();
            this.onlineModeLbl = new System.Windows.Forms.LinkLabel();
            this.modelComboBox = new System.Windows.Forms.ComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(
            this.components);
            ((System.ComponentModel.ISupportInitialize)(this.onOffImgPb)).
                BeginInit();
            this.onOffPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // onOffImagesIls
            // 
            this.onOffImagesIls.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(
                    "onOffImagesIls.ImageStream")));
            this.onOffImagesIls.TransparentColor = System.Drawing.Color.Transparent;
            this.onOffImagesIls.Images.SetKeyName(0, "Off_mode.jpg");
            this.onOffImagesIls.Images.SetKeyName(1, "online_image2.jpg");
            // 
            // OLD_DRIVE_DATA_BTN
            // 
            resources.ApplyResources(this.oldDriveDataBtn, "oldDriveDataBtn");
            this.oldDriveDataBtn.Name = "oldDriveDataBtn";
            this.oldDriveDataBtn.UseVisualStyleBackColor = true;
            this.oldDriveDataBtn.Click += new System.EventHandler(
                this.OldDriveDataBtn_Click);
            // 
            // CANCEL_BTN
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // OK_BTN
            // 
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // PIHC_COMOBOBOX
            // 
            this.pihcComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pihcComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.pihcComboBox, "pihcComboBox");
            this.pihcComboBox.Name = "pihcComboBox";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.onOffImgPb, "pictureBox1");
            this.onOffImgPb.Name = "onOffImgPb";
            this.onOffImgPb.TabStop = false;
            // 
            // panel1
            // 
            this.onOffPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.onOffPanel.Controls.Add(this.onlineModeLbl);
            this.onOffPanel.Controls.Add(this.modelComboBox);
            this.onOffPanel.Controls.Add(this.onOffImgPb);
            this.onOffPanel.Controls.Add(this.pihcComboBox);
            resources.ApplyResources(this.onOffPanel, "panel1");
            this.onOffPanel.Name = "onOffPanel";
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.onlineModeLbl, "onlineModeLbl");
            this.onlineModeLbl.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.onlineModeLbl.Name = "onlineModeLbl";
            this.onlineModeLbl.TabStop = true;
            this.onlineModeLbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOffModeLinkLabel_LinkClicked);
            // 
            // modelComboBox
            // 
            this.modelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modelComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.modelComboBox, "modelComboBox");
            this.modelComboBox.Name = "modelComboBox";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SelectToolForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.onOffPanel);
            this.Controls.Add(this.oldDriveDataBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectToolForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.SelectToolForm_Load);
            this.Shown += new System.EventHandler(this.SelectToolForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.onOffImgPb)).
                EndInit();
            this.onOffPanel.ResumeLayout(false);
            this.onOffPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
