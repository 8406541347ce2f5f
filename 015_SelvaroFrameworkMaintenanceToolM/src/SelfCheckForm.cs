/*
 * Shows a dialog for running a self-check on one indoor unit at a monitor address the user picks.
 * On load, the unit's attribute code and MSpec are read from
 * MainProcess.mtNetLibrary.UnitAttributeInfo. These two values set the highest address allowed and
 * which digit panels are visible. Each up/down button press shifts monitorAddress by its digit
 * weight and clamps it into 0..monitorAddressMax. The Check button sends indoorAddress and
 * monitorAddress through SelfCheck.SendMonitor, shows the exchanged command when one comes back,
 * and fills up to four caption/value label pairs from the returned list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// セルフチェックフォーム
	/// </summary>
	public class SelfCheckForm : Form
	{
		// メンバ変数
		private SelfCheck selfCheck;		// セルフチェッククラス
		/// <summary>
		/// Set once in the constructor, used as the index into UnitAttributeInfo on load, and
		/// passed unchanged to SendMonitor.
		/// </summary>
		private int indoorAddress;				// 室内IPアドレス
		/// <summary>
		/// Upper bound for monitorAddress, chosen in SetMonitorAddressMax as 4095, 2048, 1024 or
		/// 255.
		/// </summary>
		private int monitorAddressMax;				// 監視アドレスMAX値
		/// <summary>
		/// Reset to 0 on load and kept within 0..monitorAddressMax by buttonAddress_Click.
		/// </summary>
		private int monitorAddress;				// 監視アドレス

		// コントロール
		private IContainer components;
		private ConvexPanel panelMonitorAddress;
		private Label labelMonitorAddress;
		private ConvexPanel panelLed;
		private Label labelLed;
		private Label labelMonitorAddressValue;
		private Label labelLedDisp4;
		private Label labelLedDisp3;
		private Label labelLedDisp2;
		private Label labelLedDisp1;
		private Panel panelDigit1000;
		private Panel panelDigit100;
		private Panel panelDigit10;
		private Panel panelDigit1;
		private Label labelDigit1000;
		private AutoRepeatButton buttonUp1000;
		private AutoRepeatButton buttonDown1000;
		private AutoRepeatButton buttonUp100;
		private AutoRepeatButton buttonDown100;
		private AutoRepeatButton buttonUp10;
		private AutoRepeatButton buttonDown10;
		private AutoRepeatButton buttonUp1;
		private AutoRepeatButton buttonDown1;
		private Label labelAddressInfo1;
		private Label labelAddressInfo2;
		private Label labelDigit1;
		private Label labelDigit10;
		private Label labelDigit100;
		private Label labelLedCaption1;
		private Button buttonCheck;
		private Button buttonClose;
		private Label labelLedCaption4;
		private Label labelLedCaption3;
		private Label labelLedCaption2;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="addr">室内IPアドレス</param>
		public SelfCheckForm(int addr)
		{
			// Creates the controls and wires the Load and Click handlers; indoorAddress is
			// assigned afterwards and is first read only when Load runs.
			InitializeComponent();

			indoorAddress = addr;
			// SelfCheck is built on the shared MainProcess.mtNetLibrary instance rather than a
			// library object of its own.
			selfCheck = new SelfCheck(MainProcess.mtNetLibrary);
		}

		#region イベント
		/// <summary>
		/// フォームロード時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelfCheckForm_Load(System.Object sender, System.EventArgs e)
		{
			// フォントサイズを調整する
			DpiSetting.ResetFontSize(this);

			// Defaults for an out-of-range indoorAddress: 999 is not 0x11 and 0 is not 4, so
			// SetMonitorAddressMax picks the 255 limit with only the ones and tens panels shown.
			AttributeCodes code = (AttributeCodes)999;
			int mspec = 0;

			// The range check stops a negative or too-large address from indexing outside the
			// array.
			if ((indoorAddress >= 0) && (indoorAddress < MainProcess.mtNetLibrary.UnitAttributeInfo.Length))
			{
				code = (AttributeCodes)MainProcess.mtNetLibrary.UnitAttributeInfo[indoorAddress].AttributeCode;
				mspec = MainProcess.mtNetLibrary.UnitAttributeInfo[indoorAddress].MSpec;
			}

			// 監視アドレス入力MAX値の設定
			SetMonitorAddressMax((int)code, mspec);

			// 監視アドレスの初期設定
			monitorAddress = 0;
			labelMonitorAddressValue.Text = monitorAddress.ToString();
		}

		/// <summary>
		/// チェックボタンクリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonCheck_Click(System.Object sender, System.EventArgs e)
		{
			List<SelfCheckDispModel> checkModels;
			ManualCommandModel commandModel;

			// The return value tells whether the LED labels should be refreshed; commandModel may
			// come back null, and then no command is displayed.
			bool reflesh = selfCheck.SendMonitor(indoorAddress, monitorAddress, out checkModels, out commandModel);

            if (commandModel != null)
			{
				// Hands the from/to addresses and the sent and received commands to the shared
				// command display.
				MainteAppliCommon.DispCommand(commandModel.FromAddress, commandModel.ToAddress, commandModel.TxCommand, commandModel.RxCommands);
			}

			// When reflesh is false, the previous LED texts stay on screen unchanged.
			if (reflesh)
			{
				// LED画面表示初期化
				labelLedCaption1.Text = "";
				labelLedDisp1.Text = "";
				labelLedCaption2.Text = "";
				labelLedDisp2.Text = "";
				labelLedCaption3.Text = "";
				labelLedDisp3.Text = "";
				labelLedCaption4.Text = "";
				labelLedDisp4.Text = "";

				// LED設定
				if (checkModels.Count > 0)
				{
					// Only the first four entries are shown and any extra entries are ignored;
					// slots beyond Count stay blank from the clearing above, so three entries fill
					// slots 1 to 3 and leave slot 4 empty.
					labelLedCaption1.Text = checkModels[0].LedCaption;
					labelLedDisp1.Text = checkModels[0].LedDisp;
				}
				if (checkModels.Count > 1)
				{
					labelLedCaption2.Text = checkModels[1].LedCaption;
					labelLedDisp2.Text = checkModels[1].LedDisp;
				}
				if (checkModels.Count > 2)
				{
					labelLedCaption3.Text = checkModels[2].LedCaption;
					labelLedDisp3.Text = checkModels[2].LedDisp;
				}
				if (checkModels.Count > 3)
				{
					labelLedCaption4.Text = checkModels[3].LedCaption;
					labelLedDisp4.Text = checkModels[3].LedDisp;
				}
			}
		}

		/// <summary>
		/// 閉じるボタンクリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonClose_Click(System.Object sender, System.EventArgs e)
		{
			// フォームクローズ
			Close();
		}

		/// <summary>
		/// 監視アドレス増減値ボタンクリック時
		/// AutoRepeatButtonに対応取得
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonAddress_Click(System.Object sender, System.EventArgs e)
		{
			// All eight digit buttons share this handler, so the sender is matched against each
			// button field to find its step; a sender that is not a Button changes nothing.
			System.Windows.Forms.Button button = sender as System.Windows.Forms.Button;
			if (button == null)
			{
				return;
			}

			// クリック対象のボタンごとに監視アドレスを増減させる
			if (button.Equals(buttonUp1000))
			{
				// +増減値のアップ
				monitorAddress += 1000;
			}
			else if (button.Equals(buttonUp100))
			{
				// ++増減値のアップ
				monitorAddress += 100;
			}
			else if (button.Equals(buttonUp10))
			{
				// +++増減値のアップ
				monitorAddress += 10;
			}
			else if (button.Equals(buttonUp1))
			{
				// 1増減値のアップ
				monitorAddress += 1;
			}
			else if (button.Equals(buttonDown1000))
			{
				// +増減値のダウン
				monitorAddress -= 1000;
			}
			else if (button.Equals(buttonDown100))
			{
				// ++増減値のダウン
				monitorAddress -= 100;
			}
			else if (button.Equals(buttonDown10))
			{
				// +++増減値のダウン
				monitorAddress -= 10;
			}
			else if (button.Equals(buttonDown1))
			{
				// 1増減値のダウン
				monitorAddress -= 1;
			}

			// 監視アドレスの値補正(0未満は0、入力アドレスMAX値以上は入力アドレスMAX値)
			if (monitorAddress < 0)
			{
				// Out-of-range values are clamped, not wrapped: at 4090 with a 4095 limit, +10
				// gives 4100 and is set back to 4095; at 3, -10 gives -7 and becomes 0.
				monitorAddress = 0;
			}
			else if (monitorAddress > monitorAddressMax)
			{
				monitorAddress = monitorAddressMax;
			}

			// 監視アドレス表示反映
			labelMonitorAddressValue.Text = monitorAddress.ToString();

			// 再描画
			this.Invalidate();
		}
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// 監視アドレス入力MAX値を設定
		/// </summary>
		/// <param name="attributeCode">機種属性コード</param>
		/// <param name="mSpec">機種仕様</param>
		private void SetMonitorAddressMax(int attributeCode, int mSpec)
		{
			// Code 0x11 allows four digits up to 4095. For other codes, the limit depends on
			// mSpec: any value but 4 allows up to 255, and 4 allows 2048 for codes 0x83 and 0x9B
			// or 1024 for the rest.
			if (attributeCode == 0x11)
			{
				// 空調機の場合
				monitorAddressMax = 4095;
				panelDigit1.Visible = true;
				panelDigit10.Visible = true;
				panelDigit100.Visible = true;
				panelDigit1000.Visible = true;
			}
			else
			{
				if (mSpec != 4)
				{
					// 全熱通常の場合
					monitorAddressMax = 255;
					panelDigit1.Visible = true;
					panelDigit10.Visible = true;
					// Hiding the hundreds and thousands panels leaves only single and ten steps;
					// repeated presses still stop at 255 through clamping.
					panelDigit100.Visible = false;
					panelDigit1000.Visible = false;
				}
				else
				{
                    if ((attributeCode == 0x83) || (attributeCode == 0x9B))
                    {
                        // 全熱スポット、FU-FSの場合

                        monitorAddressMax = 2048;
                        panelDigit1.Visible = true;
                        panelDigit10.Visible = true;
                        panelDigit100.Visible = true;
                        panelDigit1000.Visible = true;
                    }
                    else
                    {
                        // 全熱スポット(上以外)の場合

                        monitorAddressMax = 1024;
                        panelDigit1.Visible = true;
                        panelDigit10.Visible = true;
                        panelDigit100.Visible = true;
                        // The thousands panel is hidden because the 1024 limit can be reached with
                        // the hundreds buttons, and any press beyond it is clamped.
                        panelDigit1000.Visible = false;
                    }
				}
			}
		}
		#endregion

		#region フォームデザイン
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップ
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose call, not on the finalizer path
			// where disposing is false.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SelfCheckForm));
			this.buttonCheck = new Button();
			this.buttonClose = new Button();
			this.panelLed = new ConvexPanel();
			this.labelLedCaption4 = new Label();
			this.labelLedCaption3 = new Label();
			this.labelLedCaption2 = new Label();
			this.labelLedCaption1 = new Label();
			this.labelLedDisp4 = new Label();
			this.labelLedDisp3 = new Label();
			this.labelLedDisp2 = new Label();
			this.labelLedDisp1 = new Label();
			this.labelLed = new Label();
			this.panelMonitorAddress = new ConvexPanel();
			this.labelAddressInfo1 = new Label();
			this.labelAddressInfo2 = new Label();
			this.panelDigit1 = new Panel();
			this.buttonDown1 = new AutoRepeatButton();
			this.buttonUp1 = new AutoRepeatButton();
			this.labelDigit1 = new Label();
			this.panelDigit10 = new Panel();
			this.buttonDown10 = new AutoRepeatButton();
			this.buttonUp10 = new AutoRepeatButton();
			this.labelDigit10 = new Label();
			this.panelDigit100 = new Panel();
			this.buttonDown100 = new AutoRepeatButton();
			this.buttonUp100 = new AutoRepeatButton();
			this.labelDigit100 = new Label();
			this.panelDigit1000 = new Panel();
			this.buttonDown1000 = new AutoRepeatButton();
			this.buttonUp1000 = new AutoRepeatButton();
			this.labelDigit1000 = new Label();
			this.labelMonitorAddressValue = new Label();
			this.labelMonitorAddress = new Label();
			this.panelLed.SuspendLayout();
			this.panelMonitorAddress.SuspendLayout();
			this.panelDigit1.SuspendLayout();
			this.panelDigit10.SuspendLayout();
			this.panelDigit100.SuspendLayout();
			this.panelDigit1000.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCheck
			// 
			resources.ApplyResources(this.buttonCheck, "buttonCheck");
			this.buttonCheck.Name = "buttonCheck";
			this.buttonCheck.UseVisualStyleBackColor = true;
			this.buttonCheck.Click += new EventHandler(this.buttonCheck_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			// 
			// panelLed
			// 
			this.panelLed.Controls.Add(this.labelLedCaption4);
			this.panelLed.Controls.Add(this.labelLedCaption3);
			this.panelLed.Controls.Add(this.labelLedCaption2);
			this.panelLed.Controls.Add(this.labelLedCaption1);
			this.panelLed.Controls.Add(this.labelLedDisp4);
			this.panelLed.Controls.Add(this.labelLedDisp3);
			this.panelLed.Controls.Add(this.labelLedDisp2);
			this.panelLed.Controls.Add(this.labelLedDisp1);
			this.panelLed.Controls.Add(this.labelLed);
			resources.ApplyResources(this.panelLed, "panelLed");
			this.panelLed.Name = "panelLed";
			// 
			// labelLedCaption4
			// 
			resources.ApplyResources(this.labelLedCaption4, "labelLedCaption4");
			this.labelLedCaption4.Name = "labelLedCaption4";
			// 
			// labelLedCaption3
			// 
			resources.ApplyResources(this.labelLedCaption3, "labelLedCaption3");
			this.labelLedCaption3.Name = "labelLedCaption3";
			// 
			// labelLedCaption2
			// 
			resources.ApplyResources(this.labelLedCaption2, "labelLedCaption2");
			this.labelLedCaption2.Name = "labelLedCaption2";
			// 
			// labelLedCaption1
			// 
			resources.ApplyResources(this.labelLedCaption1, "labelLedCaption1");
			this.labelLedCaption1.Name = "labelLedCaption1";
			// 
			// labelLedDisp4
			// 
			this.labelLedDisp4.BorderStyle = BorderStyle.Fixed3D;
			resources.ApplyResources(this.labelLedDisp4, "labelLedDisp4");
			this.labelLedDisp4.Name = "labelLedDisp4";
			// 
			// labelLedDisp3
			// 
			this.labelLedDisp3.BorderStyle = BorderStyle.Fixed3D;
			resources.ApplyResources(this.labelLedDisp3, "labelLedDisp3");
			this.labelLedDisp3.Name = "labelLedDisp3";
			// 
			// labelLedDisp2
			// 
			this.labelLedDisp2.BorderStyle = BorderStyle.Fixed3D;
			resources.ApplyResources(this.labelLedDisp2, "labelLedDisp2");
			this.labelLedDisp2.Name = "labelLedDisp2";
			// 
			// labelLedDisp1
			// 
			this.labelLedDisp1.BorderStyle = BorderStyle.Fixed3D;
			resources.ApplyResources(this.labelLedDisp1, "labelLedDisp1");
			this.labelLedDisp1.Name = "labelLedDisp1";
			// 
			// labelLed
			// 
			resources.ApplyResources(this.labelLed, "labelLed");
			this.labelLed.Name = "labelLed";
			// 
			// panelMonitorAddress
			// 
			this.panelMonitorAddress.Controls.Add(this.labelAddressInfo1);
			this.panelMonitorAddress.Controls.Add(this.labelAddressInfo2);
			this.panelMonitorAddress.Controls.Add(this.panelDigit1);
			this.panelMonitorAddress.Controls.Add(this.panelDigit10);
			this.panelMonitorAddress.Controls.Add(this.panelDigit100);
			this.panelMonitorAddress.Controls.Add(this.panelDigit1000);
			this.panelMonitorAddress.Controls.Add(this.labelMonitorAddressValue);
			this.panelMonitorAddress.Controls.Add(this.labelMonitorAddress);
			resources.ApplyResources(this.panelMonitorAddress, "panelMonitorAddress");
			this.panelMonitorAddress.Name = "panelMonitorAddress";
			// 
			// labelAddressInfo1
			// 
			resources.ApplyResources(this.labelAddressInfo1, "labelAddressInfo1");
			this.labelAddressInfo1.Name = "labelAddressInfo1";
			// 
			// labelAddressInfo2
			// 
			resources.ApplyResources(this.labelAddressInfo2, "labelAddressInfo2");
			this.labelAddressInfo2.Name = "labelAddressInfo2";
			// 
			// panelDigit1
			// 
			this.panelDigit1.Controls.Add(this.buttonDown1);
			this.panelDigit1.Controls.Add(this.buttonUp1);
			this.panelDigit1.Controls.Add(this.labelDigit1);
			resources.ApplyResources(this.panelDigit1, "panelDigit1");
			this.panelDigit1.Name = "panelDigit1";
			// 
			// buttonDown1
			// 
			this.buttonDown1.BackgroundImage = Resources.arrow_down;
			resources.ApplyResources(this.buttonDown1, "buttonDown1");
			this.buttonDown1.Delay = 500;
			this.buttonDown1.Interval = 100;
			this.buttonDown1.Name = "buttonDown1";
			this.buttonDown1.UseVisualStyleBackColor = true;
			this.buttonDown1.Click += new EventHandler(this.buttonAddress_Click);
			// 
			// buttonUp1
			// 
			this.buttonUp1.BackgroundImage = Resources.arrow_up;
			resources.ApplyResources(this.buttonUp1, "buttonUp1");
			this.buttonUp1.Delay = 500;
			this.buttonUp1.Interval = 100;
			this.buttonUp1.Name = "buttonUp1";
			this.buttonUp1.UseVisualStyleBackColor = true;
			this.buttonUp1.Click += new EventHandler(this.buttonAddress_Click);
			// 
			// labelDigit1
			// 
			resources.ApplyResources(this.labelDigit1, "labelDigit1");
			this.labelDigit1.Name = "labelDigit1";
			// 
			// panelDigit10
			// 
			this.panelDigit10.Controls.Add(this.buttonDown10);
			this.panelDigit10.Controls.Add(this.buttonUp10);
			this.panelDigit10.Controls.Add(this.labelDigit10);
			resources.ApplyResources(this.panelDigit10, "panelDigit10");
			this.panelDigit10.Name = "panelDigit10";
			// 
			// buttonDown10
			// 
			this.buttonDown10.BackgroundImage = Resources.arrow_down;
			resources.ApplyResources(this.buttonDown10, "buttonDown10");
			this.buttonDown10.Delay = 500;
			this.buttonDown10.Interval = 100;
			this.buttonDown10.Name = "buttonDown10";
			this.buttonDown10.UseVisualStyleBackColor = true;
			this.buttonDown10.Click += new EventHandler(this.buttonAddress_Click);
			// 
			// buttonUp10
			// 
			this.buttonUp10.BackgroundImage = Resources.arrow_up;
			resources.ApplyResources(this.buttonUp10, "buttonUp10");
			this.buttonUp10.Delay = 500;
			this.buttonUp10.Interval = 100;
			this.buttonUp10.Name = "buttonUp10";
			this.buttonUp10.UseVisualStyleBackColor = true;
			this.buttonUp10.Click += new EventHandler(this.buttonAddress_Click);
			// 
			// labelDigit10
			// 
			resources.ApplyResources(this.labelDigit10, "labelDigit10");
			this.labelDigit10.Name = "labelDigit10";
			// 
			// panelDigit100
			// 
			this.panelDigit100.Controls.Add(this.buttonDown100);
			this.panelDigit100.Controls.Add(this.buttonUp100);
			this.panelDigit100.Controls.Add(this.labelDigit100);
			resources.ApplyResources(this.panelDigit100, "panelDigit100");
			this.panelDigit100.Name = "panelDigit100";
			// 
			// buttonDown100
			// 
			this.buttonDown100.BackgroundImage = Resources.arrow_down;
			resources.ApplyResources(this.buttonDown100, "buttonDown100");
			this.buttonDown100.Delay = 500;
			this.buttonDown100.Interval = 100;
			this.buttonDown100.Name = "buttonDown100";
			this.buttonDown100.UseVisualStyleBackColor = true;
			this.buttonDown100.Click += new EventHandler(this.buttonAddress_Click);
			// 
			// buttonUp100
			// 
			this.buttonUp100.BackgroundImage = Resources.arrow_up;
			resources.ApplyResources(this.buttonUp100, "buttonUp100");
			this.buttonUp100.Delay = 500;
			this.buttonUp100.Interval = 100;
			this.buttonUp100.Name = "buttonUp100";
			this.buttonUp100.UseVisualStyleBackColor = true;
			this.buttonUp100.Click += new EventHandler(this.buttonAddress_Click);
			// 
			// labelDigit100
			// 
			resources.ApplyResources(this.labelDigit100, "labelDigit100");
			this.labelDigit100.Name = "labelDigit100";
			// 
			// panelDigit1000
			// 
			this.panelDigit1000.Controls.Add(this.buttonDown1000);
			this.panelDigit1000.Controls.Add(this.buttonUp1000);
			this.panelDigit1000.Controls.Add(this.labelDigit1000);
			resources.ApplyResources(this.panelDigit1000, "panelDigit1000");
			this.panelDigit1000.Name = "panelDigit1000";
			// 
			// buttonDown1000
			// 
			this.buttonDown1000.BackgroundImage = Resources.arrow_down;
			resources.ApplyResources(this.buttonDown1000, "buttonDown1000");
			this.buttonDown1000.Delay = 500;
			this.buttonDown1000.Interval = 100;
			this.buttonDown1000.Name = "buttonDown1000";
			this.buttonDown1000.UseVisualStyleBackColor = true;
			this.buttonDown1000.Click += new EventHandler(this.buttonAddress_Click);
			// 
			// buttonUp1000
			// 
			this.buttonUp1000.BackgroundImage = Resources.arrow_up;
			resources.ApplyResources(this.buttonUp1000, "buttonUp1000");
			this.buttonUp1000.Delay = 500;
			this.buttonUp1000.Interval = 100;
			this.buttonUp1000.Name = "buttonUp1000";
			this.buttonUp1000.UseVisualStyleBackColor = true;
			this.buttonUp1000.Click += new EventHandler(this.buttonAddress_Click);
			// 
			// labelDigit1000
			// 
			resources.ApplyResources(this.labelDigit1000, "labelDigit1000");
			this.labelDigit1000.Name = "labelDigit1000";
			// 
			// labelMonitorAddressValue
			// 
			this.labelMonitorAddressValue.BackColor = SystemColors.Window;
			this.labelMonitorAddressValue.BorderStyle = BorderStyle.Fixed3D;
			resources.ApplyResources(this.labelMonitorAddressValue, "labelMonitorAddressValue");
			this.labelMonitorAddressValue.Name = "labelMonitorAddressValue";
			// 
			// labelMonitorAddress
			// 
			resources.ApplyResources(this.labelMonitorAddress, "labelMonitorAddress");
			this.labelMonitorAddress.Name = "labelMonitorAddress";
			// 
			// SelfCheckForm
			// 
			this.AcceptButton = this.buttonCheck;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonClose;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonCheck);
			this.Controls.Add(this.panelLed);
			this.Controls.Add(this.panelMonitorAddress);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelfCheckForm";
			this.Load += new EventHandler(this.SelfCheckForm_Load);
			this.panelLed.ResumeLayout(false);
			this.panelLed.PerformLayout();
			this.panelMonitorAddress.ResumeLayout(false);
			this.panelMonitorAddress.PerformLayout();
			this.panelDigit1.ResumeLayout(false);
			this.panelDigit1.PerformLayout();
			this.panelDigit10.ResumeLayout(false);
			this.panelDigit10.PerformLayout();
			this.panelDigit100.ResumeLayout(false);
			this.panelDigit100.PerformLayout();
			this.panelDigit1000.ResumeLayout(false);
			this.panelDigit1000.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
