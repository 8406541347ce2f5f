using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public class SettingSoftPowerSaveLevelForm : Form
    {
        /// <summary>表示対象室内アドレスを取得、設定します。</summary>
        private int _displayTargetIndoorAddress;
        
        /// <summary>ソフト省エネレベル設定クラスを取得、設定します。</summary>
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.SettingSoftPowerSaveLevel _softPowerSaveLevelSettingManager;

        /// <summary>室内ソフト省エネレベルを取得、設定します。</summary>
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.SoftPowerSaveLevel _indoorSoftPowerSaveLevel;

        /// <summary>コンポーネントのコンテナです。</summary>
        private System.ComponentModel.IContainer _components;

        /// <summary>
        /// <see cref="SettingSoftPowerSaveLevelForm"/>クラスの新しいインスタンスを生成します。
        /// </summary>
        public SettingSoftPowerSaveLevelForm()
        {
            InitializeComponent();

            _softPowerSaveLevelSettingManager = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.SettingSoftPowerSaveLevel(MainProcess.mtNetLibrary);
        }

        /// <summary>
        /// 指定した室内機のソフト省エネレベル設定画面を表示します。
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="address">表示対象室内アドレス</param>
        /// <returns>ダイアログの結果</returns>
        public System.Windows.Forms.DialogResult ShowSettingSoftPowerSaveLevelForm(System.Windows.Forms.IWin32Window owner, int address)
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Cancel;

            _displayTargetIndoorAddress = address;

            Selvaro.Framework.MaintenanceTool.MtNetLibrary.SoftPowerSaveLevel indoorSoftPowerSaveLevel;

            if (_softPowerSaveLevelSettingManager.CheckCanSettingSoftPowerSaveLevel(address))
            {
                if (_softPowerSaveLevelSettingManager.MonitorSoftPowerSaveLevel(_displayTargetIndoorAddress, out indoorSoftPowerSaveLevel))
                {
                    _indoorSoftPowerSaveLevel = indoorSoftPowerSaveLevel;
                    result = this.ShowDialog(owner);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, Properties.Resources.SettingSoftPowerSaveLevelForm_Message_InvalidUnit,	Properties.Resources.Message_Title,	System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, Properties.Resources.SettingSoftPowerSaveLevelForm_Message_InvalidUnit,	Properties.Resources.Message_Title,	System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            return result;
        }

        #region イベントハンドラメソッド

        /// <summary>Shown イベントのイベント ハンドラです。</summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを格納している System.EventArgs。</param>
        private void SettingSoftPowerSaveLevelForm_Shown(object sender, System.EventArgs e)
        {
            //ソフト省エネレベルを表示
            foreach(var lev in System.Enum.GetValues(typeof(Selvaro.Framework.MaintenanceTool.MtNetLibrary.SoftPowerSaveLevel)))
            {
                this.comboBox_NowIndoorSoftPowerSaveLevel.Items.Add(Selvaro.Framework.MaintenanceTool.MtNetLibrary.EnumStringAttribute.GetString((System.Enum)lev));
            }

            this.comboBox_NowIndoorSoftPowerSaveLevel.SelectedIndex = (int)_indoorSoftPowerSaveLevel;

            this.gradientLabel_IndoorAddress.Text = _displayTargetIndoorAddress.ToString("D2");
            this.gradientLabel_IndoorName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[_displayTargetIndoorAddress].AttributeName;
        }

        /// <summary>Click イベントのイベント ハンドラです。</summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを格納している System.EventArgs。</param>
        private void button_Reflesh_Click(object sender, System.EventArgs e)
        {
            //アドレス変更画面を呼び出す
            var address = MainteAppliCommon.CallChangeAdrForm(_displayTargetIndoorAddress);

            if(_displayTargetIndoorAddress != address)
            {
                //室内機以外は設定しない
                if (MainProcess.mtNetLibrary.UnitAttributeInfo[address].AttributeCode == 131)
                {
                    //カーソルを待ち状態に変更
                    this.Enabled = false;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    //モニタ対象の室内機が変更された場合は再度ソフト省エネレベルを取得する。

                    //室内で電源ONかどうかはソフト省エネレベル監視時に判断する
                    //(この時点で検出しない場合は、選択機室内がON⇔OFFされた場合モニタ中表示がリアルタイムに反映されない
                    if (_softPowerSaveLevelSettingManager.CheckCanSettingSoftPowerSaveLevel(address))
                    {
                        Selvaro.Framework.MaintenanceTool.MtNetLibrary.SoftPowerSaveLevel nextIndoorSoftPowerSaveLevel;

                        if(_softPowerSaveLevelSettingManager.MonitorSoftPowerSaveLevel(address, out nextIndoorSoftPowerSaveLevel))
                        {
                            _displayTargetIndoorAddress = address;
                            this.comboBox_NowIndoorSoftPowerSaveLevel.SelectedIndex = (int)nextIndoorSoftPowerSaveLevel;

                            this.gradientLabel_IndoorAddress.Text = _displayTargetIndoorAddress.ToString("D2");
                            this.gradientLabel_IndoorName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[_displayTargetIndoorAddress].AttributeName;
                        }
                        else
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            System.Windows.Forms.MessageBox.Show(this, Properties.Resources.SettingSoftPowerSaveLevelForm_Message_InvalidUnit,	Properties.Resources.Message_Title,	System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.MessageBox.Show(this, Properties.Resources.SettingSoftPowerSaveLevelForm_Message_InvalidUnit,	Properties.Resources.Message_Title,	System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    //カーソルを通常状態に戻す
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    this.Enabled = true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, Properties.Resources.SettingSoftPowerSaveLevelForm_Message_InvalidUnit,	Properties.Resources.Message_Title,	System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>Click イベントのイベント ハンドラです。</summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを格納している System.EventArgs。</param>
        private void button_Monitor_Click(object sender, System.EventArgs e)
        {
            //カーソルを待ち状態に変更
            this.Enabled = false;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            Selvaro.Framework.MaintenanceTool.MtNetLibrary.SoftPowerSaveLevel nextIndoorSoftPowerSaveLevel;

            if (_softPowerSaveLevelSettingManager.MonitorSoftPowerSaveLevel(_displayTargetIndoorAddress, out nextIndoorSoftPowerSaveLevel))
            {
                this.comboBox_NowIndoorSoftPowerSaveLevel.SelectedIndex = (int)nextIndoorSoftPowerSaveLevel;
            }
            else
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, Properties.Resources.SettingSoftPowerSaveLevelForm_Message_Failed, Properties.Resources.Message_Title,
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            //カーソルを通常状態に戻す
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.Enabled = true;
        }

        /// <summary>Click イベントのイベント ハンドラです。</summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを格納している System.EventArgs。</param>
        private void button_UpDateSetting_Click(object sender, System.EventArgs e)
        {
            //カーソルを待ち状態に変更
            this.Enabled = false;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            Selvaro.Framework.MaintenanceTool.MtNetLibrary.SoftPowerSaveLevel nextIndoorSoftPowerSaveLevel = (Selvaro.Framework.MaintenanceTool.MtNetLibrary.SoftPowerSaveLevel)this.comboBox_NowIndoorSoftPowerSaveLevel.SelectedIndex;

            if (!_softPowerSaveLevelSettingManager.SetSoftPowerSaveLevel(_displayTargetIndoorAddress, nextIndoorSoftPowerSaveLevel))
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, Properties.Resources.SettingSoftPowerSaveLevelForm_Message_Failed, Properties.Resources.Message_Title,
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            //カーソルを通常状態に戻す
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.Enabled = true;
        }

        /// <summary>Click イベントのイベント ハンドラです。</summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを格納している System.EventArgs。</param>
        private void button_Close_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>Load イベントのイベント ハンドラです。</summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを格納している System.EventArgs。</param>
        private void SettingSoftPowerSaveLevelForm_Load(object sender, System.EventArgs e)
        {
            DpiSetting.ResetFontSize(this);
        }
        
        #endregion

        /// <summary>
        /// <see cref="SettingSoftPowerSaveLevelForm"/>クラスで使用されているリソースを解放します。
        /// </summary>
        /// <param name="disposing">
        /// マネージド リソースを破棄する場合は true。破棄しない場合は false です。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナのサポート メソッド  
        /// <summary>
        /// デザイナのサポートに必要なメソッドです。
        /// コード エディタでこのメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(SettingSoftPowerSaveLevelForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gradientLabel6 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.button_Reflesh = new System.Windows.Forms.Button();
            this.gradientLabel_IndoorName = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.gradientLabel_IndoorAddress = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.gradientLabel4 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_NowIndoorSoftPowerSaveLevel = new System.Windows.Forms.ComboBox();
            this.gradientLabel5 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.button_Monitor = new System.Windows.Forms.Button();
            this.button_UpDateSetting = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gradientLabel6);
            this.groupBox1.Controls.Add(this.button_Reflesh);
            this.groupBox1.Controls.Add(this.gradientLabel_IndoorName);
            this.groupBox1.Controls.Add(this.gradientLabel_IndoorAddress);
            this.groupBox1.Controls.Add(this.gradientLabel4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // gradientLabel6
            // 
            this.gradientLabel6.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.gradientLabel6.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabel6, "gradientLabel6");
            this.gradientLabel6.Name = "gradientLabel6";
            // 
            // button_Reflesh
            // 
            resources.ApplyResources(this.button_Reflesh, "button_Reflesh");
            this.button_Reflesh.Name = "button_Reflesh";
            this.button_Reflesh.UseVisualStyleBackColor = true;
            this.button_Reflesh.Click += new System.EventHandler(this.button_Reflesh_Click);
            // 
            // gradientLabel_IndoorName
            // 
            this.gradientLabel_IndoorName.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel_IndoorName.BackColor2 = System.Drawing.SystemColors.Window;
            this.gradientLabel_IndoorName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabel_IndoorName, "gradientLabel_IndoorName");
            this.gradientLabel_IndoorName.Name = "gradientLabel_IndoorName";
            // 
            // gradientLabel_IndoorAddress
            // 
            this.gradientLabel_IndoorAddress.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel_IndoorAddress.BackColor2 = System.Drawing.SystemColors.Window;
            this.gradientLabel_IndoorAddress.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabel_IndoorAddress, "gradientLabel_IndoorAddress");
            this.gradientLabel_IndoorAddress.Name = "gradientLabel_IndoorAddress";
            // 
            // gradientLabel4
            // 
            this.gradientLabel4.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.gradientLabel4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabel4, "gradientLabel4");
            this.gradientLabel4.Name = "gradientLabel4";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox_NowIndoorSoftPowerSaveLevel);
            this.groupBox2.Controls.Add(this.gradientLabel5);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // comboBox_NowIndoorSoftPowerSaveLevel
            // 
            this.comboBox_NowIndoorSoftPowerSaveLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NowIndoorSoftPowerSaveLevel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_NowIndoorSoftPowerSaveLevel, "comboBox_NowIndoorSoftPowerSaveLevel");
            this.comboBox_NowIndoorSoftPowerSaveLevel.Name = "comboBox_NowIndoorSoftPowerSaveLevel";
            // 
            // gradientLabel5
            // 
            this.gradientLabel5.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.gradientLabel5, "gradientLabel5");
            this.gradientLabel5.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientLabel5.Name = "gradientLabel5";
            this.gradientLabel5.Tag = "ソフト省エネレベル";
            // 
            // button_Monitor
            // 
            resources.ApplyResources(this.button_Monitor, "button_Monitor");
            this.button_Monitor.Name = "button_Monitor";
            this.button_Monitor.UseVisualStyleBackColor = true;
            this.button_Monitor.Click += new System.EventHandler(this.button_Monitor_Click);
            // 
            // button_UpDateSetting
            // 
            resources.ApplyResources(this.button_UpDateSetting, "button_UpDateSetting");
            this.button_UpDateSetting.Name = "button_UpDateSetting";
            this.button_UpDateSetting.UseVisualStyleBackColor = true;
            this.button_UpDateSetting.Click += new System.EventHandler(this.button_UpDateSetting_Click);
            // 
            // button_Close
            // 
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // SettingSoftPowerSaveLevelForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_UpDateSetting);
            this.Controls.Add(this.button_Monitor);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingSoftPowerSaveLevelForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SettingSoftPowerSaveLevelForm_Load);
            this.Shown += new System.EventHandler(this.SettingSoftPowerSaveLevelForm_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region コントロール

        private GroupBox groupBox1;

        private GradientLabel gradientLabel6;
        private Button button_Reflesh;
        private GradientLabel gradientLabel_IndoorName;
        private GradientLabel gradientLabel_IndoorAddress;
        private GradientLabel gradientLabel4;

        private GroupBox groupBox2;
        private ComboBox comboBox_NowIndoorSoftPowerSaveLevel;
        private GradientLabel gradientLabel5;
        private Button button_Monitor;
        private Button button_UpDateSetting;
        private Button button_Close; 
        #endregion
    }
}
