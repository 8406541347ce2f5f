/*
 * Collects how a finished monitor run is to be saved, writing the user's choices into the
 * MonitorFinishInfoModel given to the constructor so the caller can read them once the form
 * closes. The constructor loads the registered area, customer and system entries from
 * MonitorFinishDialog into a DataTable and fills the three combo boxes from it, starting from the
 * values in CustomerSettingInfo. Editing the area or customer text re-filters the lower combo
 * boxes. Save checks the name, stores every field and writes the file; Cancel stores only the save
 * flag and the two checkbox states.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Reflection;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
    /// <summary>
    /// モニタ終了後ダイアログフォームクラス
    /// </summary>
	internal class MonitorFinishDialogForm : AbstractForm
	{
        #region プロパティ

        /// <summary>
        /// モニタ種別
        /// </summary>
        public MonitorFinishDialog.MonitorTypeEnum MonType
        { get; private set; }

        /// <summary>
        /// モニタ終了情報
        /// </summary>
        private MonitorFinishInfoModel MonFinishModel
        { get; set; }

        /// <summary>
        /// モニタ終了情報
        /// </summary>
        private MonitorFinishDialogModel[] LibModels
        { get; set; }

        /// <summary>
        /// モニタ終了情報Table
        /// </summary>
        private DataTable MonInfoTable
        { get; set; }

        /// <summary>
        /// CancelButton表示状態
        /// </summary>
        internal bool CancelEnabled
        {
            // Acts only on false, where it hides Cancel and moves Save into its place; assigning
            // true does nothing, so a hidden Cancel button is not shown again.
            set
            {
                if (!value)
                {
                    CancelButton.Visible = false;
                    SaveButton.Location = CancelButton.Location;
                }
            }
        }

        /// <summary>
        /// プレエラーデータ表示状態
        /// </summary>
        internal bool PreErrorDataEnabled
        {
            set
            {
                // When enabled, visibility still depends on whether the current online or offline
                // function set supports pre-error data monitoring.
                if (value)
                {
                    // モニタ中の場合、使用できない機能は表示しない
                    if (MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode)
                    {
                        preErrorDataCheckBox.Visible = MainProcess.FunctionBehavior.IFunctionOnlineMain.CanPreErrorDataMonitor();
                    }
                    else
                    {
                        preErrorDataCheckBox.Visible = MainProcess.FunctionBehavior.IFunctionOfflineMain.CanPreErrorDataMonitor();
                    }
                }
                else
                {
                    preErrorDataCheckBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// 警報履歴表示状態
        /// </summary>
        internal bool ErrorHistoryEnabled
        {
            set
            {
                errorHistoryCheckBox.Visible = value;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="aMonitorType">モニタ種別</param>
        /// <param name="aMonInfoModel">モニタ終了情報モデル</param>
        internal MonitorFinishDialogForm(MonitorFinishDialog.MonitorTypeEnum aMonitorType, ref MonitorFinishInfoModel aMonInfoModel)
		{
            //初期化
            this.MonType = aMonitorType;
            // Must run before any control is touched, because the control fields stay null until
            // InitializeComponent assigns them.
            InitializeComponent();

            //モニタ終了情報
            this.MonFinishModel = aMonInfoModel;

            this.nameTextBox.Text = this.MonFinishModel.MonitorName;

            //データ登録済みリスト
            MonitorFinishDialog monitorFinishDialog = new MonitorFinishDialog(MainProcess.mtNetLibrary);
            this.LibModels = monitorFinishDialog.GetMonInfo(aMonitorType);
            // Columns are added without a type, so they default to string; their names must match
            // the column names in the SetMonComboBox filter expressions.
            this.MonInfoTable = new DataTable();
            this.MonInfoTable.Columns.Add("Areaname");
            this.MonInfoTable.Columns.Add("CustomerName");
            this.MonInfoTable.Columns.Add("SystemName");
            foreach (var monInfoModel in this.LibModels)
            {
                var tRow = this.MonInfoTable.NewRow();
                tRow["Areaname"] = monInfoModel.Areaname;
                tRow["CustomerName"] = monInfoModel.CustomerName;
                tRow["SystemName"] = monInfoModel.SystemName;
                this.MonInfoTable.Rows.Add(tRow);
            }

            //AreaName、CustomerName、SystemNameの値(前回のモニタ終了ダイアログのもの)を表示
            CustomerSettingInfoModel customerSettingInfoModel = MainProcess.mtNetLibrary.CustomerSettingInfo;
            // With no stored settings the combo boxes start empty. Setting their Text below can
            // raise the TextChanged handlers, which cascade into the lower boxes before the final
            // rebuild.
            if (customerSettingInfoModel != null)
            {
                areaNameComboBox.Text = customerSettingInfoModel.AreaName;
                this.CustomerNameComboBox.Text = customerSettingInfoModel.CustomerName;
                this.SystemNameComboBox.Text = customerSettingInfoModel.SystemName;
            }

            //モニタ終了情報コンボボックスを設定(カスケードしない)
            this.SetMonComboBox(this.areaNameComboBox, false);
            this.SetMonComboBox(this.CustomerNameComboBox, false);
            this.SetMonComboBox(this.SystemNameComboBox, false);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 保存ボタンのクリックイベントです.
        /// </summary>
        /// <param name="sender">イベント発行元のオブジェクトです.</param>
        /// <param name="e">イベント情報です.</param>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // An empty name shows E01602 and leaves the dialog open without changing the model.
            if (this.nameTextBox.Text.Length <= 0)
            {
                MessageForm.Show(MessageForm.MessageCode.E01602);
                return;
            }

            this.MonFinishModel.SaveMonitor = true;

            // 各チェックボックスの状態をデータモデルへ格納
            this.MonFinishModel.GetPreErrorData = this.preErrorDataCheckBox.Checked;
            this.MonFinishModel.GetErrorHistory = this.errorHistoryCheckBox.Checked;

            this.MonFinishModel.MonitorName = this.nameTextBox.Text;
            this.MonFinishModel.Comment = this.commentTextBox.Text;
            this.MonFinishModel.CustomerName = this.CustomerNameComboBox.Text;
            this.MonFinishModel.AreaName = areaNameComboBox.Text;
            this.MonFinishModel.SystemName = this.SystemNameComboBox.Text;

            // The wait cursor stays on while the file is written.
            Cursor.Current = Cursors.WaitCursor;

            // The data folder sits beside the executing assembly and is created on first use.
            var dirPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), ConstResource.DATA_DIRNAME);
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            // The monitor name becomes part of the saved file, which is why the name box rejects
            // the characters flagged by CheckWindowsNGCharacter.
            MonitorFinishDialog.SaveMTLZFile(dirPath, this.MonFinishModel.MonitorName);
            Cursor.Current = Cursors.Default;
            // モニタ中で破損検知している時はここで破損表示を呼び出す
            if (MonType == MonitorFinishDialog.MonitorTypeEnum.MONITORING && MainProcess.IsMainDbRestoreAvailable() && MainProcess.IsMainDbCorrupted())
            {
                MainProcess.ShowDBError(true);
            }
            Close();
        }

        /// <summary>
        /// キャンセルボタンのクリックイベントです.
        /// </summary>
        /// <param name="sender">イベント発行元のオブジェクトです.</param>
        /// <param name="e">イベント情報です.</param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Cancel still records both checkbox states, so the caller receives them even when
            // nothing is saved.
            this.MonFinishModel.SaveMonitor = false;

            // 各チェックボックスの状態をデータモデルへ格納
            this.MonFinishModel.GetPreErrorData = this.preErrorDataCheckBox.Checked;
            this.MonFinishModel.GetErrorHistory = this.errorHistoryCheckBox.Checked;

            Close();
        }

        /// <summary>
        /// ComboBox(AreaName)の値が変更された時に発生する通知イベント
        /// </summary>
        private void areaNameComboBox_TextChanged(object sender, System.EventArgs e)
        {
            //モニタ終了情報コンボボックス(CustomerName・SystemName)を設定
            this.SetMonComboBox(this.CustomerNameComboBox, true);
            // Customer is rebuilt before System because the System filter reads the Customer text.
            this.SetMonComboBox(this.SystemNameComboBox, true);
        }

        /// <summary>
        /// ComboBox(CustomerName)の値が変更された時に発生する通知イベント
        /// </summary>
        private void CustomerNameComboBox_TextChanged(object sender, System.EventArgs e)
        {
            //モニタ終了情報コンボボックス(SystemName)を設定
            this.SetMonComboBox(this.SystemNameComboBox, true);
        }

        /// <summary>
        /// 文字入力時のイベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">引数</param>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The character is replaced with '\0' so it is never inserted into the box.
            if (MainteAppliCommon.CheckWindowsNGCharacter(e.KeyChar))
            {
                MessageForm.Show(MessageForm.MessageCode.E01601);
                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// Enterフォーカス時のイベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">引数</param>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).Tag = ((TextBox)sender).Text;
        }

        /// <summary>
        /// Leaveフォーカス時のイベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">引数</param>
        private void TextBox_Validating(object sender, CancelEventArgs e)
        {
            // Tag holds the text saved by TextBox_Enter. An invalid value is rolled back to it,
            // and e.Cancel keeps focus in the box.
            TextBox tb = sender as TextBox;
            if (MainteAppliCommon.CheckWindowsNGCharacter(tb.Text))
            {
                MessageForm.Show(MessageForm.MessageCode.E01601);
                tb.Text = (string)tb.Tag;
                e.Cancel = true;
            }
        }

        #endregion

        #region 自作メソッド

        /// <summary>
        /// モニタ情報テーブルの値から、コンボボックスを作成する
        /// </summary>
        /// <param name="aComboBox">コンボボックス</param>
        /// <param name="aCascade">モニタ情報の値でカスケードするか</param>
        private void SetMonComboBox(ComboBox aComboBox, bool aCascade)
        {
            // selectされた/inputされた値
            string tText = aComboBox.Text;

            // ComboBoxの対象列
            string tColumn = "";
            // Any box other than area or customer is treated as the system box.
            if (aComboBox == this.areaNameComboBox)
            {
                tColumn = "Areaname";
            }
            else if (aComboBox == this.CustomerNameComboBox)
            {
                tColumn = "CustomerName";
            }
            else
            {
                tColumn = "SystemName";
            }

            // ComboBoxの値を削除
            aComboBox.Items.Clear();
            // The blank item at index 0 lets the user choose no value, and a cascade falls back to
            // it.
            aComboBox.Items.Add("");

            // モニタ情報テーブルから、ComboBoxに作成する値を抽出して、Itemsに設定
            var tFilter = new StringBuilder();
            // Builds a DataTable.Select expression in which single quotes in user text are
            // doubled; for example, area O'Hara gives Areaname = 'O''Hara'.
            tFilter.Append(tColumn + " IS NOT NULL");
            if ((aComboBox == this.CustomerNameComboBox) && (this.areaNameComboBox.Text != ""))
            {
                tFilter.Append(string.Format(" and {0} = '{1}'", "Areaname", this.areaNameComboBox.Text.Replace("'", "''")));
            }
            // System is filtered by area and by customer when each one is non-empty; for example,
            // area East and customer A give SystemName IS NOT NULL and Areaname = 'East' and
            // CustomerName = 'A'.
            if ((aComboBox == this.SystemNameComboBox) && (this.areaNameComboBox.Text != ""))
            {
                tFilter.Append(string.Format(" and {0} = '{1}'", "Areaname", this.areaNameComboBox.Text.Replace("'", "''")));
            }
            if ((aComboBox == this.SystemNameComboBox) && (this.CustomerNameComboBox.Text != ""))
            {
                tFilter.Append(string.Format(" and {0} = '{1}'", "CustomerName", this.CustomerNameComboBox.Text.Replace("'", "''")));
            }
            // Rows come back sorted by the target column. The Contains check below adds each
            // distinct value only once.
            DataRow[] monInfoRows = this.MonInfoTable.Select(tFilter.ToString(), tColumn);
            foreach (var rows in monInfoRows)
            {
                string comboboxColumnStr = rows[tColumn].ToString();
                if (!aComboBox.Items.Contains(comboboxColumnStr))
                {
                    aComboBox.Items.Add(comboboxColumnStr);
                }
            }

            // ComboBoxに値を設定
            // モニタ情報でカスケードする場合は、selectされた及び値が挿入されている場合はその値を、不整合が発生していたら先頭の値を表示する
            // モニタ情報でカスケードしない場合は、その値をそのまま設定する
            if (aCascade)
            {
                // IndexOf > 0 skips the blank item. If the earlier text is missing from the new
                // list, for example a customer that exists only under West after the area changes
                // to East, the box falls back to blank.
                if (tText != null && aComboBox.Items.IndexOf(tText) > 0)
                {
                    aComboBox.SelectedItem = tText;
                }
                else
                {
                    aComboBox.SelectedIndex = 0;
                }
            }
            else
            {
                // Without cascading, the earlier text is restored as it was, even if it is not in
                // the list.
                aComboBox.Text = tText;
            }
        }

        #endregion

        #region dispose
        /// <summary>
        /// アンマネージリソースの破棄時およびリソースの解放に関連付けられているマネージリソースを個別に破棄する時に、
        /// <see cref="Component.Dispose()"/>メソッドによって呼び出されます。
        /// </summary>
        /// <param name="disposing">マネージリソースとアンマネージリソースの両方の適切な破棄操作を実行する場合は<see langword="true"/>、
        /// アンマネージリソースだけの適切な破棄操作を実行する場合は<see langword="false"/>。
        /// </param>
        protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose, not during
			// finalization.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorFinishDialogForm));
            this.name = new System.Windows.Forms.Label();
            this.comment = new System.Windows.Forms.Label();
            this.CustomerName = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.SaveButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.preErrorDataCheckBox = new System.Windows.Forms.CheckBox();
            this.errorHistoryCheckBox = new System.Windows.Forms.CheckBox();
            this.CustomerNameComboBox = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.areaNameComboBox = new System.Windows.Forms.ComboBox();
            this.SystemNameComboBox = new System.Windows.Forms.ComboBox();
            this.SystemName = new System.Windows.Forms.Label();
            this.cAreaName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // name
            // 
            resources.ApplyResources(this.name, "name");
            this.name.Name = "name";
            // 
            // comment
            // 
            resources.ApplyResources(this.comment, "comment");
            this.comment.Name = "comment";
            // 
            // CustomerName
            // 
            resources.ApplyResources(this.CustomerName, "CustomerName");
            this.CustomerName.Name = "CustomerName";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.nameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.nameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
            // 
            // commentTextBox
            // 
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.commentTextBox.Name = "commentTextBox";
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // preErrorDataCheckBox
            // 
            resources.ApplyResources(this.preErrorDataCheckBox, "preErrorDataCheckBox");
            this.preErrorDataCheckBox.Name = "preErrorDataCheckBox";
            this.preErrorDataCheckBox.UseVisualStyleBackColor = true;
            // 
            // errorHistoryCheckBox
            // 
            resources.ApplyResources(this.errorHistoryCheckBox, "errorHistoryCheckBox");
            this.errorHistoryCheckBox.Name = "errorHistoryCheckBox";
            this.errorHistoryCheckBox.UseVisualStyleBackColor = true;
            // 
            // CustomerNameComboBox
            // 
            resources.ApplyResources(this.CustomerNameComboBox, "CustomerNameComboBox");
            this.CustomerNameComboBox.FormattingEnabled = true;
            this.CustomerNameComboBox.Name = "CustomerNameComboBox";
            this.CustomerNameComboBox.TextChanged += new System.EventHandler(this.CustomerNameComboBox_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SaveButton);
            this.panel1.Controls.Add(this.CancelButton);
            this.panel1.Controls.Add(this.errorHistoryCheckBox);
            this.panel1.Controls.Add(this.preErrorDataCheckBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // areaNameComboBox
            // 
            resources.ApplyResources(this.areaNameComboBox, "areaNameComboBox");
            this.areaNameComboBox.FormattingEnabled = true;
            this.areaNameComboBox.Name = "areaNameComboBox";
            this.areaNameComboBox.TextChanged += new System.EventHandler(this.areaNameComboBox_TextChanged);
            // 
            // SystemNameComboBox
            // 
            resources.ApplyResources(this.SystemNameComboBox, "SystemNameComboBox");
            this.SystemNameComboBox.FormattingEnabled = true;
            this.SystemNameComboBox.Name = "SystemNameComboBox";
            // 
            // SystemName
            // 
            resources.ApplyResources(this.SystemName, "SystemName");
            this.SystemName.Name = "SystemName";
            // 
            // cAreaName
            // 
            resources.ApplyResources(this.cAreaName, "cAreaName");
            this.cAreaName.Name = "cAreaName";
            // 
            // MonitorFinishDialogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.SystemNameComboBox);
            this.Controls.Add(this.SystemName);
            this.Controls.Add(this.areaNameComboBox);
            this.Controls.Add(this.cAreaName);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.CustomerNameComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.commentTextBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.CustomerName);
            this.Controls.Add(this.comment);
            this.Controls.Add(this.name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MonitorFinishDialogForm";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		//**************************************
		// フィールド
		//**************************************
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer controls, created and laid out in InitializeComponent; their text, positions
        /// and sizes come from the form's resources.
        /// </summary>
        private Label name;
        private Label comment;
        private Label CustomerName;
        /// <summary>
        /// Only the name box has the Enter, KeyPress and Validating handlers that check for
        /// disallowed characters.
        /// </summary>
        private TextBox nameTextBox;
        private TextBox commentTextBox;
        private Button SaveButton;
        private Button CancelButton;
        private Label label1;
        private CheckBox preErrorDataCheckBox;
        private CheckBox errorHistoryCheckBox;
        /// <summary>
        /// TextChanged on this box and on the area box drives the cascade through SetMonComboBox.
        /// </summary>
        private ComboBox CustomerNameComboBox;
        private Panel panel1;
        private ComboBox areaNameComboBox;
        private ComboBox SystemNameComboBox;
        private Label SystemName;
        private Label cAreaName;
    }
}
