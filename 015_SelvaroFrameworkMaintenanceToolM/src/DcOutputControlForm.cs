/*
 * Reads and sets the run/stop state of six DC outputs on one unit. Each output has an ON/OFF radio
 * pair and a checkbox that marks it for sending; both are reached through _controlRadio and
 * _chkbox, indexed 0 to 5. On Load, DCMonitor reads the current states on a background worker
 * behind a modal wait dialog, then shows them with DispState. Radio clicks are handled by hand and
 * also tick the output's checkbox. The Set button confirms, builds the states with GetState and
 * sends them all in one SendDcOutputOperation call.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// 直流出力制御画面
	/// </summary>
	public class DcOutputControlForm : Form
	{
		/// <summary>
		/// 入直流運転・停止コントロール
		/// </summary>
		private DcOutputControl _dcControl;

		/// <summary>
		/// ユニットアドレス
		/// </summary>
		private int _unitaddr;

		/// <summary>
		/// デザイナ内部で使用するコンテナ
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 「閉じる」ボタン
		/// </summary>
		private System.Windows.Forms.Button button1;

		/// <summary>
		/// 「設定」ボタン
		/// </summary>
		private System.Windows.Forms.Button button2;
		private FlowLayoutPanel flowLayoutPanel1;
		private RadioButton 直流フレーム1OFFRadioButton;
		private RadioButton 直流フレーム1ONRadioButton;
		private CheckBox 直流フレーム1CheckBox;
		private CheckBox 直流フレーム2CheckBox;
		private CheckBox 直流フレーム3CheckBox;
		private CheckBox 直流フレーム4CheckBox;
		private CheckBox 直流フレーム5CheckBox;
		private CheckBox 直流フレーム6CheckBox;
		private FlowLayoutPanel flowLayoutPanel2;
		private RadioButton 直流フレーム2OFFRadioButton;
		private RadioButton 直流フレーム2ONRadioButton;
		private FlowLayoutPanel flowLayoutPanel3;
		private RadioButton 直流フレーム3OFFRadioButton;
		private RadioButton 直流フレーム3ONRadioButton;
		private FlowLayoutPanel flowLayoutPanel4;
		private RadioButton 直流フレーム4OFFRadioButton;
		private RadioButton 直流フレーム4ONRadioButton;
		private FlowLayoutPanel flowLayoutPanel5;
		private RadioButton 直流フレーム5OFFRadioButton;
		private RadioButton 直流フレーム5ONRadioButton;
		private FlowLayoutPanel flowLayoutPanel6;
		private RadioButton 直流フレーム6OFFRadioButton;
		private RadioButton 直流フレーム6ONRadioButton;
		/// <summary>
		/// Row i holds output i+1's buttons, with column 0 for ON and column 1 for OFF. _chkbox
		/// below uses the same index.
		/// </summary>
		private RadioButton[,] _controlRadio = new RadioButton[6, 2];
		private CheckBox[] _chkbox = new CheckBox[6];


		/// <summary>
		/// 直流出力制御画面を初期化します
		/// </summary>
		/// <param name="addr">設定対象ユニットのアドレス</param>
		public DcOutputControlForm(int addr)
		{
			InitializeComponent();
			_unitaddr = addr;
			_dcControl = new DcOutputControl(MainProcess.mtNetLibrary);
			// The row index must match the Tag strings "0" to "5" set on each pair in
			// InitializeComponent, because the click handlers parse the Tag to find the row.
			_controlRadio[0, 0] = 直流フレーム1ONRadioButton;
			_controlRadio[0, 1] = 直流フレーム1OFFRadioButton;

			_controlRadio[1, 0] = 直流フレーム2ONRadioButton;
			_controlRadio[1, 1] = 直流フレーム2OFFRadioButton;

			_controlRadio[2, 0] = 直流フレーム3ONRadioButton;
			_controlRadio[2, 1] = 直流フレーム3OFFRadioButton;

			_controlRadio[3, 0] = 直流フレーム4ONRadioButton;
			_controlRadio[3, 1] = 直流フレーム4OFFRadioButton;

			_controlRadio[4, 0] = 直流フレーム5ONRadioButton;
			_controlRadio[4, 1] = 直流フレーム5OFFRadioButton;

			_controlRadio[5, 0] = 直流フレーム6ONRadioButton;
			_controlRadio[5, 1] = 直流フレーム6OFFRadioButton;

			_chkbox[0] = 直流フレーム1CheckBox;
			_chkbox[1] = 直流フレーム2CheckBox;
			_chkbox[2] = 直流フレーム3CheckBox;
			_chkbox[3] = 直流フレーム4CheckBox;
			_chkbox[4] = 直流フレーム5CheckBox;
			_chkbox[5] = 直流フレーム6CheckBox;
		}

		/// <summary>
		/// 「Load」イベント内のイベントハンドラ
		/// 画面オープン時の処理を行います
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void Form_Load(object sender, EventArgs e)
		{
			// フォントサイズ(標準サイズは9)を変更
			DpiSetting.ResetFontSize(this);

			this.DCMonitor();
		}

		/// <summary>
		/// 「Click」イベント内のイベントハンドラ
		/// 閉じるボタンをクリックした場合の処理を行います
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void Button1_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 「Click」イベント内のイベントハンドラ
		/// 設定ボタンをクリックした場合の処理を行います
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void Button2_Click(object sender, EventArgs e)
		{
			// If no output is ticked, no confirmation is shown and nothing is sent.
			if (直流フレーム1CheckBox.Checked ||
				直流フレーム2CheckBox.Checked ||
				直流フレーム3CheckBox.Checked ||
				直流フレーム4CheckBox.Checked ||
				直流フレーム5CheckBox.Checked ||
				直流フレーム6CheckBox.Checked)
			{
				if (MessageBox.Show(this, Resources.DcOutputControlForm_SendSettingConfirm,
					Resources.Message_Title, MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes)
				{
					this.SettingProcess();
				}
			}
		}

		private void RadioButton_Click(object sender, EventArgs e)
		{
			RadioButton rdoButton = sender as RadioButton;

			if (rdoButton == null)
			{
				return;
			}

			// AutoCheck is off on these buttons, so a click does not toggle them; this handler
			// sets both buttons itself. Clicking a button that is already selected changes
			// nothing. For example, clicking ON for output 3 (Tag "2") selects [2,0], clears [2,1]
			// and ticks _chkbox[2].
			if (rdoButton.Checked == false)
			{
				// A button without a numeric Tag would make int.Parse throw.
				int index = int.Parse(rdoButton.Tag.ToString());

				_controlRadio[index, 0].Checked = true;
				_controlRadio[index, 1].Checked = false;
				_chkbox[index].Checked = true;
			}
		}

		private void RadioButton_Click2(object sender, EventArgs e)
		{
			RadioButton rdoButton = sender as RadioButton;

			if (rdoButton == null)
			{
				return;
			}

			// Same pattern as for ON, with the selection reversed: OFF is selected and ON cleared.
			if (rdoButton.Checked == false)
			{
				int index = int.Parse(rdoButton.Tag.ToString());

				_controlRadio[index, 0].Checked = false;
				_controlRadio[index, 1].Checked = true;
				_chkbox[index].Checked = true;
			}
		}


		/// <summary>
		/// 直流出力の状態をモニタします
		/// </summary>
		private void DCMonitor()
		{
			// The wait form is shown modally below and is closed by the worker once the monitor
			// call returns.
			WaitMonitorForm form = new WaitMonitorForm(false);
			form.SetProgressBarStyle(ProgressBarStyle.Marquee);

			var monResult = false;
			DcOperationOutputStatusModel[] chRunStopState = new DcOperationOutputStatusModel[6];
			for (int i = 0; i < chRunStopState.Length; i++)
			{
				chRunStopState[i] = new DcOperationOutputStatusModel();
			}


			System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
			worker.DoWork += delegate (object sender, DoWorkEventArgs e)
			{
				// Runs on the worker thread and fills the captured monResult and chRunStopState.
				// The close is marshalled back to the UI thread through Invoke.
				monResult = _dcControl.SendDcOutputOperationMonitor(this._unitaddr, ref chRunStopState);

				this.Invoke((MethodInvoker)delegate ()
				{
					form.Close();
					form.Dispose();
				});
			};
			worker.RunWorkerAsync();
			// ShowDialog returns only after the worker closes the wait form, which happens after
			// the monitor call has stored its result. So monResult and chRunStopState are read
			// below only once the worker is done.
			form.ShowDialog(this);

			if (monResult)
			{

				// Only the radio buttons are updated; checkboxes stay as they are, so the loaded
				// states are not marked for sending.
				this.DispState(chRunStopState);

			}
			else
			{
				MessageBox.Show(this, Resources.DcOutputControlForm_MonitorFailed,
						Resources.Message_Title, MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// DC切り替えを行います
		/// </summary>
		private void SettingProcess()
		{
			// 設定されている値を取得
			DcOperationOutputStatusModel[] chRunStopState = this.GetState();


			// 切り替え成功メッセージ
			if (_dcControl.SendDcOutputOperation(this._unitaddr, chRunStopState))
			{
				// Unlike monitoring, this send runs directly on the UI thread with no wait dialog.
				MessageBox.Show(this, Resources.DcOutputControlForm_SendSettingSuccess,
					Resources.Message_Title, MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show(this, Resources.DcOutputControlForm_SendSettingFailed,
						Resources.Message_Title, MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// 使用されているリソースに、すべてクリーンアップを実行します
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcOutputControlForm));
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.直流フレーム1ONRadioButton = new System.Windows.Forms.RadioButton();
			this.直流フレーム1OFFRadioButton = new System.Windows.Forms.RadioButton();
			this.直流フレーム1CheckBox = new System.Windows.Forms.CheckBox();
			this.直流フレーム2CheckBox = new System.Windows.Forms.CheckBox();
			this.直流フレーム3CheckBox = new System.Windows.Forms.CheckBox();
			this.直流フレーム4CheckBox = new System.Windows.Forms.CheckBox();
			this.直流フレーム5CheckBox = new System.Windows.Forms.CheckBox();
			this.直流フレーム6CheckBox = new System.Windows.Forms.CheckBox();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.直流フレーム2ONRadioButton = new System.Windows.Forms.RadioButton();
			this.直流フレーム2OFFRadioButton = new System.Windows.Forms.RadioButton();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.直流フレーム3ONRadioButton = new System.Windows.Forms.RadioButton();
			this.直流フレーム3OFFRadioButton = new System.Windows.Forms.RadioButton();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.直流フレーム4ONRadioButton = new System.Windows.Forms.RadioButton();
			this.直流フレーム4OFFRadioButton = new System.Windows.Forms.RadioButton();
			this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
			this.直流フレーム5ONRadioButton = new System.Windows.Forms.RadioButton();
			this.直流フレーム5OFFRadioButton = new System.Windows.Forms.RadioButton();
			this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
			this.直流フレーム6ONRadioButton = new System.Windows.Forms.RadioButton();
			this.直流フレーム6OFFRadioButton = new System.Windows.Forms.RadioButton();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			this.flowLayoutPanel5.SuspendLayout();
			this.flowLayoutPanel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.Button1_Click);
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.Button2_Click);
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Controls.Add(this.直流フレーム1ONRadioButton);
			this.flowLayoutPanel1.Controls.Add(this.直流フレーム1OFFRadioButton);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// 直流フレーム1ONRadioButton
			// 
			resources.ApplyResources(this.直流フレーム1ONRadioButton, "直流フレーム1ONRadioButton");
			this.直流フレーム1ONRadioButton.AutoCheck = false;
			this.直流フレーム1ONRadioButton.Name = "直流フレーム1ONRadioButton";
			this.直流フレーム1ONRadioButton.Tag = "0";
			this.直流フレーム1ONRadioButton.UseVisualStyleBackColor = true;
			this.直流フレーム1ONRadioButton.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// 直流フレーム1OFFRadioButton
			// 
			resources.ApplyResources(this.直流フレーム1OFFRadioButton, "直流フレーム1OFFRadioButton");
			this.直流フレーム1OFFRadioButton.AutoCheck = false;
			this.直流フレーム1OFFRadioButton.Name = "直流フレーム1OFFRadioButton";
			this.直流フレーム1OFFRadioButton.Tag = "0";
			this.直流フレーム1OFFRadioButton.UseVisualStyleBackColor = true;
			this.直流フレーム1OFFRadioButton.Click += new System.EventHandler(this.RadioButton_Click2);
			// 
			// 直流フレーム1CheckBox
			// 
			resources.ApplyResources(this.直流フレーム1CheckBox, "直流フレーム1CheckBox");
			this.直流フレーム1CheckBox.Name = "直流フレーム1CheckBox";
			this.直流フレーム1CheckBox.UseVisualStyleBackColor = true;
			// 
			// 直流フレーム2CheckBox
			// 
			resources.ApplyResources(this.直流フレーム2CheckBox, "直流フレーム2CheckBox");
			this.直流フレーム2CheckBox.Name = "直流フレーム2CheckBox";
			this.直流フレーム2CheckBox.UseVisualStyleBackColor = true;
			// 
			// 直流フレーム3CheckBox
			// 
			resources.ApplyResources(this.直流フレーム3CheckBox, "直流フレーム3CheckBox");
			this.直流フレーム3CheckBox.Name = "直流フレーム3CheckBox";
			this.直流フレーム3CheckBox.UseVisualStyleBackColor = true;
			// 
			// 直流フレーム4CheckBox
			// 
			resources.ApplyResources(this.直流フレーム4CheckBox, "直流フレーム4CheckBox");
			this.直流フレーム4CheckBox.Name = "直流フレーム4CheckBox";
			this.直流フレーム4CheckBox.UseVisualStyleBackColor = true;
			// 
			// 直流フレーム5CheckBox
			// 
			resources.ApplyResources(this.直流フレーム5CheckBox, "直流フレーム5CheckBox");
			this.直流フレーム5CheckBox.Name = "直流フレーム5CheckBox";
			this.直流フレーム5CheckBox.UseVisualStyleBackColor = true;
			// 
			// 直流フレーム6CheckBox
			// 
			resources.ApplyResources(this.直流フレーム6CheckBox, "直流フレーム6CheckBox");
			this.直流フレーム6CheckBox.Name = "直流フレーム6CheckBox";
			this.直流フレーム6CheckBox.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel2
			// 
			resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
			this.flowLayoutPanel2.Controls.Add(this.直流フレーム2ONRadioButton);
			this.flowLayoutPanel2.Controls.Add(this.直流フレーム2OFFRadioButton);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			// 
			// 直流フレーム2ONRadioButton
			// 
			resources.ApplyResources(this.直流フレーム2ONRadioButton, "直流フレーム2ONRadioButton");
			this.直流フレーム2ONRadioButton.AutoCheck = false;
			this.直流フレーム2ONRadioButton.Name = "直流フレーム2ONRadioButton";
			this.直流フレーム2ONRadioButton.Tag = "1";
			this.直流フレーム2ONRadioButton.UseVisualStyleBackColor = true;
			this.直流フレーム2ONRadioButton.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// 直流フレーム2OFFRadioButton
			// 
			resources.ApplyResources(this.直流フレーム2OFFRadioButton, "直流フレーム2OFFRadioButton");
			this.直流フレーム2OFFRadioButton.AutoCheck = false;
			this.直流フレーム2OFFRadioButton.Name = "直流フレーム2OFFRadioButton";
			this.直流フレーム2OFFRadioButton.Tag = "1";
			this.直流フレーム2OFFRadioButton.UseVisualStyleBackColor = true;
			this.直流フレーム2OFFRadioButton.Click += new System.EventHandler(this.RadioButton_Click2);
			// 
			// flowLayoutPanel3
			// 
			resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
			this.flowLayoutPanel3.Controls.Add(this.直流フレーム3ONRadioButton);
			this.flowLayoutPanel3.Controls.Add(this.直流フレーム3OFFRadioButton);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			// 
			// 直流フレーム3ONRadioButton
			// 
			resources.ApplyResources(this.直流フレーム3ONRadioButton, "直流フレーム3ONRadioButton");
			this.直流フレーム3ONRadioButton.AutoCheck = false;
			this.直流フレーム3ONRadioButton.Name = "直流フレーム3ONRadioButton";
			this.直流フレーム3ONRadioButton.Tag = "2";
			this.直流フレーム3ONRadioButton.UseVisualStyleBackColor = true;
			this.直流フレーム3ONRadioButton.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// 直流フレーム3OFFRadioButton
			// 
			resources.ApplyResources(this.直流フレーム3OFFRadioButton, "直流フレーム3OFFRadioButton");
			this.直流フレーム3OFFRadioButton.AutoCheck = false;
			this.直流フレーム3OFFRadioButton.Name = "直流フレーム3OFFRadioButton";
			this.直流フレーム3OFFRadioButton.Tag = "2";
			this.直流フレーム3OFFRadioButton.UseVisualStyleBackColor = true;
			this.直流フレーム3OFFRadioButton.Click += new System.EventHandler(this.RadioButton_Click2);
			// 
			// flowLayoutPanel4
			// 
			resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
			this.flowLayoutPanel4.Controls.Add(this.直流フレーム4ONRadioButton);
			this.flowLayoutPanel4.Controls.Add(this.直流フレーム4OFFRadioButton);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			// 
			// 直流フレーム4ONRadioButton
			// 
			resources.ApplyResources(this.直流フレーム4ONRadioButton, "直流フレーム4ONRadioButton");
			this.直流フレーム4ONRadioButton.AutoCheck = false;
			this.直流フレーム4ONRadioButton.Name = "直流フレーム4ONRadioButton";
			this.直流フレーム4ONRadioButton.Tag = "3";
			this.直流フレーム4ONRadioButton.UseVisualStyleBackColor = true;
			this.直流フレーム4ONRadioButton.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// 直流フレーム4OFFRadioButton
			// 
			resources.ApplyResources(this.直流フレーム4OFFRadioButton, "直流フレーム4OFFRadioButton");
			this.直流フレーム4OFFRadioButton.AutoCheck = false;
			this.直流フレーム4OFFRadioButton.Name = "直流フレーム4OFFRadioButton";
			this.直流フレーム4OFFRadioButton.Tag = "3";
			this.直流フレーム4OFFRadioButton.UseVisualStyleBackColor = true;
			this.直流フレーム4OFFRadioButton.Click += new System.EventHandler(this.RadioButton_Click2);
			// 
			// flowLayoutPanel5
			// 
			resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
			this.flowLayoutPanel5.Controls.Add(this.直流フレーム5ONRadioButton);
			this.flowLayoutPanel5.Controls.Add(this.直流フレーム5OFFRadioButton);
			this.flowLayoutPanel5.Name = "flowLayoutPanel5";
			// 
			// 直流フレーム5ONRadioButton
			// 
			resources.ApplyResources(this.直流フレーム5ONRadioButton, "直流フレーム5ONRadioButton");
			this.直流フレーム5ONRadioButton.AutoCheck = false;
			this.直流フレーム5ONRadioButton.Name = "直流フレーム5ONRadioButton";
			this.直流フレーム5ONRadioButton.Tag = "4";
			this.直流フレーム5ONRadioButton.UseVisualStyleBackColor = true;
			this.直流フレーム5ONRadioButton.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// 直流フレーム5OFFRadioButton
			// 
			resources.ApplyResources(this.直流フレーム5OFFRadioButton, "直流フレーム5OFFRadioButton");
			this.直流フレーム5OFFRadioButton.AutoCheck = false;
			this.直流フレーム5OFFRadioButton.Name = "直流フレーム5OFFRadioButton";
			this.直流フレーム5OFFRadioButton.Tag = "4";
			this.直流フレーム5OFFRadioButton.UseVisualStyleBackColor = true;
			this.直流フレーム5OFFRadioButton.Click += new System.EventHandler(this.RadioButton_Click2);
			// 
			// flowLayoutPanel6
			// 
			resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
			this.flowLayoutPanel6.Controls.Add(this.直流フレーム6ONRadioButton);
			this.flowLayoutPanel6.Controls.Add(this.直流フレーム6OFFRadioButton);
			this.flowLayoutPanel6.Name = "flowLayoutPanel6";
			// 
			// 直流フレーム6ONRadioButton
			// 
			resources.ApplyResources(this.直流フレーム6ONRadioButton, "直流フレーム6ONRadioButton");
			this.直流フレーム6ONRadioButton.AutoCheck = false;
			this.直流フレーム6ONRadioButton.Name = "直流フレーム6ONRadioButton";
			this.直流フレーム6ONRadioButton.Tag = "5";
			this.直流フレーム6ONRadioButton.UseVisualStyleBackColor = true;
			this.直流フレーム6ONRadioButton.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// 直流フレーム6OFFRadioButton
			// 
			resources.ApplyResources(this.直流フレーム6OFFRadioButton, "直流フレーム6OFFRadioButton");
			this.直流フレーム6OFFRadioButton.AutoCheck = false;
			this.直流フレーム6OFFRadioButton.Name = "直流フレーム6OFFRadioButton";
			this.直流フレーム6OFFRadioButton.Tag = "5";
			this.直流フレーム6OFFRadioButton.UseVisualStyleBackColor = true;
			this.直流フレーム6OFFRadioButton.Click += new System.EventHandler(this.RadioButton_Click2);
			// 
			// DcOutputControlForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.flowLayoutPanel6);
			this.Controls.Add(this.flowLayoutPanel5);
			this.Controls.Add(this.flowLayoutPanel4);
			this.Controls.Add(this.flowLayoutPanel3);
			this.Controls.Add(this.flowLayoutPanel2);
			this.Controls.Add(this.直流フレーム6CheckBox);
			this.Controls.Add(this.直流フレーム5CheckBox);
			this.Controls.Add(this.直流フレーム4CheckBox);
			this.Controls.Add(this.直流フレーム3CheckBox);
			this.Controls.Add(this.直流フレーム2CheckBox);
			this.Controls.Add(this.直流フレーム1CheckBox);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DcOutputControlForm";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.Form_Load);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel4.ResumeLayout(false);
			this.flowLayoutPanel5.ResumeLayout(false);
			this.flowLayoutPanel6.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void DispState(DcOperationOutputStatusModel[] chRunStopState)
		{
			// The loop runs over outputs 1 to 6, and array element i-1 belongs to output i.
			for (int i = 1; i <= 6; i++)
			{
				// Run selects the first button and Stop the second. Any other state clears both, so
				// that output shows no selection.
				if (chRunStopState[i - 1].State == DcOperationOutputStatusModel.OutputStatus.Run)
				{
					_controlRadio[i - 1, 0].Checked = true;
				}
				else if (chRunStopState[i - 1].State == DcOperationOutputStatusModel.OutputStatus.Stop)
				{
					_controlRadio[i - 1, 1].Checked = true;
				}
				else
				{
					_controlRadio[i - 1, 0].Checked = false;
					_controlRadio[i - 1, 1].Checked = false;
				}
			}
		}

		/// <summary>
		/// Builds a fresh array of six states from the controls. For example, if only output 2 is
		/// ticked with OFF selected, the result is Nothing, Stop, Nothing, Nothing, Nothing,
		/// Nothing.
		/// </summary>
		private DcOperationOutputStatusModel[] GetState()
		{
			DcOperationOutputStatusModel[] chRunStopState = new DcOperationOutputStatusModel[6];
			for (int i = 0; i < chRunStopState.Length; i++)
			{
				chRunStopState[i] = new DcOperationOutputStatusModel();
			}

			for (int i = 1; i <= 6; i++)
			{
				if (_chkbox[i - 1].Checked)
				{
					if (_controlRadio[i - 1, 0].Checked)
					{
						chRunStopState[i - 1].State = DcOperationOutputStatusModel.OutputStatus.Run;
					}
					else if (_controlRadio[i - 1, 1].Checked)
					{
						chRunStopState[i - 1].State = DcOperationOutputStatusModel.OutputStatus.Stop;
					}
					else
					{
						// A ticked output with neither button selected is sent as Stop.
						chRunStopState[i - 1].State = DcOperationOutputStatusModel.OutputStatus.Stop;
					}
				}
				else
				{
					// Unticked outputs are sent as Nothing whatever their radio buttons show.
					chRunStopState[i - 1].State = DcOperationOutputStatusModel.OutputStatus.Nothing;
				}
			}

			return chRunStopState;
		}
	}
}
