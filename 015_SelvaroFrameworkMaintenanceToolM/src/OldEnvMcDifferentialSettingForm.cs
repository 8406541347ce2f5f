/*
 * Edits one or two differential-pressure target values in a modal dialog and returns them as
 * integers. Each constructor stores the site object and machine type, then InitEvent maps the type
 * to a unit code, sets the clamp range and decimal mode, and loads the scaled initial values.
 * While the dialog is open, the arrow-button pairs step the values and a shared ValueChanged
 * handler clamps each change to the range. After the dialog closes with OK or Cancel as its
 * DialogResult, the caller reads GetDifferencial1 and GetDifferencial2, which undo the display
 * scaling.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// 差圧設定フォーム
	/// </summary>
	public class OldEnvMcDifferentialSettingForm : Form
	{
		/// <summary>最低値</summary>
		private double _min = 0;

		/// <summary>最大値</summary>
		private double _max = 0;

		/// <summary>拠点情報保持クラス</summary>
		private OldEnvMcManage _lib;

		/// <summary>小数形式かどうか</summary>
		private bool _isDecimalFormat = false;

		/// <summary>モータの種類</summary>
		private OldEnvMcManage.eMcType _mcType;

		private System.ComponentModel.IContainer components;

		private Label lblFLow;
		private Label lblTemp;
		private C1.Win.C1Input.C1TextBox txtFLow;
		private Label label1;
		private AutoRepeatButton btnFLowUp;
		private AutoRepeatButton btnFLowDown;
		private Label lblFLowUnit8;
		private Label lblFLowUnit1;
		private Label label12;
		private AutoRepeatButton btnTempUp;
		private AutoRepeatButton btnTempDown;
		private Panel panel1;
		private Label lblTempUnit2;
		private Label lblTempUnit1;
		private Label label17;
		private AutoRepeatButton button1;
		private AutoRepeatButton button2;
		private Label label18;
		private AutoRepeatButton button3;
		private AutoRepeatButton button4;
		private C1.Win.C1Input.C1TextBox txtTemp;
		private Label label21;
		private Label label22;
		private Button btnOK;
		private Button btnCancel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="lib">拠点情報保持クラス</param>
		/// <param name="mcType">モータの種類</param>
		/// <param name="diff1">差圧値</param>
		public OldEnvMcDifferentialSettingForm(OldEnvMcManage lib, OldEnvMcManage.eMcType mcType, double? diff1)
		{
			this.InitializeComponent();

			this._lib = lib;
			// Only this one-value constructor hides panel1, which holds txtTemp and its buttons,
			// so the second value cannot be edited in this mode.
			this.panel1.Visible = false;

			this._mcType = mcType;

			// Null is passed for the second value, so when InitEvent fills txtTemp it gets the
			// default of 1.
			this.InitEvent(diff1, null);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="lib">拠点情報保持クラス</param>
		/// <param name="mcType">モータの種類</param>
		/// <param name="diff1">差圧値</param>
		/// <param name="diff2">差圧値</param>
		public OldEnvMcDifferentialSettingForm(OldEnvMcManage lib, OldEnvMcManage.eMcType mcType, double? diff1, double? diff2)
		{
			this.InitializeComponent();

			this._lib = lib;

			this._mcType = mcType;

			this.InitEvent(diff1, diff2);
		}

		/// <summary>
		/// 差圧値を返す
		/// </summary>
		public int GetDifferencial1()
		{
			return this.GetDiffValue(this.txtFLow);
		}

		/// <summary>
		/// 差圧値を返す
		/// </summary>
		public int GetDifferencial2()
		{
			return this.GetDiffValue(this.txtTemp);
		}

		/// <summary>
		/// 画面表示している差圧値を返す
		/// </summary>
		/// <param name="t">テキスト</param>
		private int GetDiffValue(C1.Win.C1Input.C1TextBox t)
		{
			// Returns 0 when the box holds no double. In decimal mode the displayed value is
			// multiplied back by 10 and truncated, so 5.5 becomes 55, undoing the 0.1 display
			// factor from InitEvent; otherwise 120.0 simply becomes 120.
			int result = 0;

			if (t.Value is double)
			{
				if (this._isDecimalFormat)
				{
					result = (int)((double)t.Value * 10);
				}
				else
				{
					result = (int)(double)t.Value;
				}
			}

			return result;
		}

		/// <summary>
		/// イベントを設定する
		/// </summary>
		/// <param name="diff1">差圧値</param>
		/// <param name="diff2">差圧値</param>
		private void InitEvent(double? diff1, double? diff2)
		{
			// UndecidedUnit stays for any machine type not listed below, which leads to the 0 to
			// 255 range.
			OldEnvMcManage.eUnitCode code = OldEnvMcManage.eUnitCode.UndecidedUnit;

			// 機器種別によって単位を判断する
			switch (this._mcType)
			{
				case OldEnvMcManage.eMcType.Fan1:
					// The unit comes from the monitor result that _lib returns for the numbered
					// I/O type; Damper2 and TrigPa use fixed units instead.
					code = this._lib.GetIoTypeMonResult(1).UnitCode;
					break;
				case OldEnvMcManage.eMcType.Fan2:
					code = this._lib.GetIoTypeMonResult(2).UnitCode;
					break;
				case OldEnvMcManage.eMcType.Damper1:
					code = this._lib.GetIoTypeMonResult(3).UnitCode;
					break;
				case OldEnvMcManage.eMcType.Damper2:
					code = OldEnvMcManage.eUnitCode.Pa;
					break;
				case OldEnvMcManage.eMcType.TrigPa:
					code = OldEnvMcManage.eUnitCode.UndecidedUnit;
					break;
				case OldEnvMcManage.eMcType.TrigPaAverage:
					code = this._lib.GetIoTypeMonResult(5).UnitCode;
					break;
			}

			// 最低最大値を単位の表示桁数で決定する
			switch (code)
			{
				// The minimum is 0 for every unit; only the maximum depends on it, in display
				// units, e.g. Pa allows 0 to 999 and Fan_Damper 0 to 9.9.
				case OldEnvMcManage.eUnitCode.Fan_Damper:
					this._min = 0;
					this._max = 9.9;
					break;
				// 機器分析と整合性が取れていない定義
				case OldEnvMcManage.eUnitCode.RPM:
					this._min = 0;
					this._max = 99;
					break;
				case OldEnvMcManage.eUnitCode.PaOnDecimal:
					this._min = 0;
					this._max = 99.9;
					break;
				case OldEnvMcManage.eUnitCode.Pa:
					this._min = 0;
					this._max = 999;
					break;
				// 機器分析では扱わない単位（for PopDriver）
				case OldEnvMcManage.eUnitCode.UndecidedUnit:
					this._min = 0;
					this._max = 255;
					break;
				// 念の為
				default:
					this._min = 0;
					this._max = 255;
					break;
			}

			// イベント解除
			this.txtFLow.ValueChanged -= this.txtFLow_ValueChanged;
			// Removing the handler, including the one the designer attached, keeps the initial
			// values below from being clamped; re-adding it at the end leaves exactly one
			// subscription per box.
			this.txtTemp.ValueChanged -= this.txtFLow_ValueChanged;

			// ダンパーまたはファンＶＯＬＴ系かどうか
			if (code == OldEnvMcManage.eUnitCode.Fan_Damper
				|| code == OldEnvMcManage.eUnitCode.PaOnDecimal)
			{
				// Decimal mode shows values in tenths, so a stored 55 appears as 5.5, and sets the
				// unit labels accordingly.
				this._isDecimalFormat = true;

				// ラベル
				this.lblFLowUnit1.Text = "V";
				this.lblFLowUnit8.Text = "0";
				this.lblTempUnit1.Text = "V";
				this.lblTempUnit2.Text = "0";
			}
			else
			{
				this._isDecimalFormat = false;

				// ラベル
				this.lblFLowUnit1.Text = "";
				this.lblFLowUnit8.Text = "0";
				this.lblTempUnit1.Text = "";
				this.lblTempUnit2.Text = "0";
			}

			// 表示
			double displayMagnification = 1d;
			if (this._isDecimalFormat)
			{
				displayMagnification = 0.1;
			}

			// 背圧1
			if (diff1.HasValue)
			{
				this.txtFLow.Value = (double)diff1.Value * displayMagnification;
			}
			else
			{
				// A missing value defaults to 1 in display units and is not multiplied by the
				// factor, so in decimal mode GetDiffValue later returns 10 for it.
				this.txtFLow.Value = 1d;
			}

			// 背圧2
			if (!this.panel1.Visible)
			{
				// 背圧2

				if (diff2.HasValue)
				{
					this.txtTemp.Value = (double)diff2.Value * displayMagnification;
				}
				else
				{
					this.txtTemp.Value = 1d;
				}
			}

			// イベント設定
			this.txtFLow.ValueChanged += this.txtFLow_ValueChanged;
			this.txtTemp.ValueChanged += this.txtFLow_ValueChanged;
		}

		/// <summary>OKボタンをクリック</summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult before Close lets the caller tell which button ended the
			// dialog.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>キャンセルをクリック</summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>風量ボタンアップをクリック</summary>
		private void btnFLowUp_Click(object sender, EventArgs e)
		{
			// Coarse step: adds 1 displayed unit in decimal mode (ten stored tenths, e.g. 5.5 to
			// 6.5) or 10 otherwise; the ValueChanged handler then clamps the result, so 995 plus
			// 10 in Pa ends at 999.
			this.txtFLow.Value = (double)this.txtFLow.Value + (this._isDecimalFormat ? 1 : 10);
		}

		/// <summary>風量ボタンダウンをクリック</summary>
		private void btnFLowDown_Click(object sender, EventArgs e)
		{
			this.txtFLow.Value = (double)this.txtFLow.Value - (this._isDecimalFormat ? 1 : 10);
		}

		/// <summary>風量ボタンアップをクリック</summary>
		private void button2_Click(object sender, EventArgs e)
		{
			// Fine step: the value is first turned into whole tenths, so in decimal mode 5.5
			// becomes 55, plus 1 gives 56, shown as 5.6; otherwise 120 becomes 1200, plus 10 gives
			// 1210, shown as 121, a step of 1.
			int value = ((int)((double)this.txtFLow.Value * 10)) + (this._isDecimalFormat ? 1 : 10);
			this.txtFLow.Value = value * 0.1;	// Lレンジのファンが100%になるように不正確な掛け算に
		}

		/// <summary>風量ボタンダウンをクリック</summary>
		private void button1_Click(object sender, EventArgs e)
		{
			int value = ((int)((double)this.txtFLow.Value * 10)) - (this._isDecimalFormat ? 1 : 10);
			this.txtFLow.Value = value * 0.1;	// Lレンジのファンが100%になるように不正確な掛け算に
		}

		/// <summary>温度レベルボタンアップをクリック</summary>
		private void btnTempUp_Click(object sender, EventArgs e)
		{
			// Same coarse step as the first value's buttons, applied to txtTemp and clamped the
			// same way.
			this.txtTemp.Value = (double)this.txtTemp.Value + (this._isDecimalFormat ? 1 : 10);
		}

		/// <summary>温度ボタンダウンをクリック</summary>
		private void btnTempDown_Click(object sender, EventArgs e)
		{
			this.txtTemp.Value = (double)this.txtTemp.Value - (this._isDecimalFormat ? 1 : 10);
		}

		/// <summary>温度ボタンアップをクリック</summary>
		private void button4_Click(object sender, EventArgs e)
		{
			// Same fine step in tenths as button2_Click, applied to txtTemp.
			int value = ((int)((double)this.txtTemp.Value * 10)) + (this._isDecimalFormat ? 1 : 10);
			this.txtTemp.Value = value * 0.1;	// Lレンジのファンが100%になるように不正確な掛け算に
		}

		/// <summary>温度ボタンダウンをクリック</summary>
		private void button3_Click(object sender, EventArgs e)
		{
			int value = ((int)((double)this.txtTemp.Value * 10)) - (this._isDecimalFormat ? 1 : 10);
			this.txtTemp.Value = value * 0.1;	// Lレンジのファンが100%になるように不正確な掛け算に
		}

		/// <summary>値変更時値を補正する</summary>
		private void txtFLow_ValueChanged(object sender, EventArgs e)
		{
			// Shared by txtFLow and txtTemp, so the sender selects the box; the range is whatever
			// the last InitEvent call set.
			C1.Win.C1Input.C1TextBox txt = (C1.Win.C1Input.C1TextBox)sender;

			if (txt.Value is double)
			{
				double value = (double)txt.Value;

				// 最低値を下回らないかどうか
				value = Math.Max(value, this._min);

				// 最大値を上回らないかどうか
				value = Math.Min(value, this._max);

				// If writing the clamped value back raises ValueChanged again, the value is
				// already in range and stays unchanged.
				txt.Value = value;
			}
		}

		/// <summary>画面初期化</summary>
		private void OldEnvMcDifferentialSettingForm_Load(object sender, EventArgs e)
		{
			// Runs on Load, after the constructor has already set the unit labels and values.
			DpiSetting.ResetFontSize(this);
		}

		/// <summary>
		/// リソースを解放
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when it exists; the child controls are released by the
			// base Form disposal.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblFLowUnit8 = new Label();
			this.lblFLowUnit1 = new Label();
			this.lblTemp = new Label();
			this.lblFLow = new Label();
			this.txtFLow = new C1.Win.C1Input.C1TextBox();
			this.label21 = new Label();
			this.label22 = new Label();
			this.panel1 = new Panel();
			this.lblTempUnit2 = new Label();
			this.lblTempUnit1 = new Label();
			this.label17 = new Label();
			this.button3 = new AutoRepeatButton();
			this.button4 = new AutoRepeatButton();
			this.label18 = new Label();
			this.btnTempDown = new AutoRepeatButton();
			this.btnTempUp = new AutoRepeatButton();
			this.txtTemp = new C1.Win.C1Input.C1TextBox();
			this.label1 = new Label();
			this.label12 = new Label();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.button1 = new AutoRepeatButton();
			this.button2 = new AutoRepeatButton();
			this.btnFLowDown = new AutoRepeatButton();
			this.btnFLowUp = new AutoRepeatButton();
			((System.ComponentModel.ISupportInitialize)(this.txtFLow)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTemp)).BeginInit();
			this.SuspendLayout();
			// 
			// lblFLowUnit8
			// 
			this.lblFLowUnit8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblFLowUnit8.Location = new System.Drawing.Point(289, 75);
			this.lblFLowUnit8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFLowUnit8.Name = "lblFLowUnit8";
			this.lblFLowUnit8.Size = new System.Drawing.Size(35, 16);
			this.lblFLowUnit8.TabIndex = 183;
			this.lblFLowUnit8.Text = "Pa";
			// 
			// lblFLowUnit1
			// 
			this.lblFLowUnit1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblFLowUnit1.Location = new System.Drawing.Point(242, 75);
			this.lblFLowUnit1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFLowUnit1.Name = "lblFLowUnit1";
			this.lblFLowUnit1.Size = new System.Drawing.Size(35, 16);
			this.lblFLowUnit1.TabIndex = 182;
			this.lblFLowUnit1.Text = "0";
			this.lblFLowUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTemp
			// 
			this.lblTemp.AutoSize = true;
			this.lblTemp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTemp.Location = new System.Drawing.Point(327, 54);
			this.lblTemp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTemp.Name = "lblTemp";
			this.lblTemp.Size = new System.Drawing.Size(16, 16);
			this.lblTemp.TabIndex = 181;
			this.lblTemp.Text = ":";
			// 
			// lblFLow
			// 
			this.lblFLow.AutoSize = true;
			this.lblFLow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblFLow.Location = new System.Drawing.Point(327, 36);
			this.lblFLow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFLow.Name = "lblFLow";
			this.lblFLow.Size = new System.Drawing.Size(16, 16);
			this.lblFLow.TabIndex = 178;
			this.lblFLow.Text = ":";
			// 
			// txtFLow
			// 
			this.txtFLow.AutoSize = false;
			this.txtFLow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFLow.CustomFormat = "####";
			this.txtFLow.DataType = typeof(double);
			this.txtFLow.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.NumericCustom;
			this.txtFLow.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
			this.txtFLow.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.KeepValue;
			this.txtFLow.ErrorInfo.ShowErrorMessage = false;
			this.txtFLow.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.txtFLow.Location = new System.Drawing.Point(159, 34);
			this.txtFLow.MaxLength = 4;
			this.txtFLow.Name = "txtFLow";
			this.txtFLow.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.CompatibleWithControl;
			this.txtFLow.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(253));
			this.txtFLow.ParseInfo.NumberStyle = C1.Win.C1Input.NumberStyleFlags.Integer;
			this.txtFLow.PostValidation.AllowDbNull = false;
			this.txtFLow.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            new C1.Win.C1Input.ValueInterval(0d, 7200d, true, true)});
			this.txtFLow.ShortcutsEnabled = false;
			this.txtFLow.ShowContextMenu = false;
			this.txtFLow.Size = new System.Drawing.Size(79, 36);
			this.txtFLow.TabIndex = 175;
			this.txtFLow.Tag = null;
			this.txtFLow.TrimStart = true;
			this.txtFLow.ValueChanged += new System.EventHandler(this.txtFLow_ValueChanged);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(35, 56);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(102, 16);
			this.label21.TabIndex = 1;
			this.label21.Text = "機器２目標値";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(53, 36);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(64, 16);
			this.label22.TabIndex = 0;
			this.label22.Text = "差圧値①";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblTempUnit2);
			this.panel1.Controls.Add(this.lblTempUnit1);
			this.panel1.Controls.Add(this.label17);
			this.panel1.Controls.Add(this.button3);
			this.panel1.Controls.Add(this.button4);
			this.panel1.Controls.Add(this.label18);
			this.panel1.Controls.Add(this.btnTempDown);
			this.panel1.Controls.Add(this.btnTempUp);
			this.panel1.Controls.Add(this.txtTemp);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Location = new System.Drawing.Point(12, 94);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(365, 72);
			this.panel1.TabIndex = 184;
			// 
			// lblTempUnit2
			// 
			this.lblTempUnit2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTempUnit2.Location = new System.Drawing.Point(277, 51);
			this.lblTempUnit2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTempUnit2.Name = "lblTempUnit2";
			this.lblTempUnit2.Size = new System.Drawing.Size(35, 16);
			this.lblTempUnit2.TabIndex = 183;
			this.lblTempUnit2.Text = "0";
			// 
			// lblTempUnit1
			// 
			this.lblTempUnit1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTempUnit1.Location = new System.Drawing.Point(230, 51);
			this.lblTempUnit1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTempUnit1.Name = "lblTempUnit1";
			this.lblTempUnit1.Size = new System.Drawing.Size(35, 16);
			this.lblTempUnit1.TabIndex = 182;
			this.lblTempUnit1.Text = "0";
			this.lblTempUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label17.Location = new System.Drawing.Point(315, 30);
			this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(16, 16);
			this.label17.TabIndex = 181;
			this.label17.Text = ":";
			// 
			// button3
			// 
			this.button3.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
			this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.button3.Delay = 400;
			this.button3.Interval = 100;
			this.button3.Location = new System.Drawing.Point(270, 28);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(40, 20);
			this.button3.TabIndex = 180;
			this.button3.TabStop = false;
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button4
			// 
			this.button4.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
			this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.button4.Delay = 400;
			this.button4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.button4.Interval = 100;
			this.button4.Location = new System.Drawing.Point(270, 8);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(40, 20);
			this.button4.TabIndex = 179;
			this.button4.TabStop = false;
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label18.Location = new System.Drawing.Point(315, 12);
			this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(16, 16);
			this.label18.TabIndex = 178;
			this.label18.Text = ":";
			// 
			// btnTempDown
			// 
			this.btnTempDown.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
			this.btnTempDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnTempDown.Delay = 400;
			this.btnTempDown.Interval = 100;
			this.btnTempDown.Location = new System.Drawing.Point(227, 28);
			this.btnTempDown.Name = "btnTempDown";
			this.btnTempDown.Size = new System.Drawing.Size(40, 20);
			this.btnTempDown.TabIndex = 177;
			this.btnTempDown.TabStop = false;
			this.btnTempDown.UseVisualStyleBackColor = true;
			this.btnTempDown.Click += new System.EventHandler(this.btnTempDown_Click);
			// 
			// btnTempUp
			// 
			this.btnTempUp.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
			this.btnTempUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnTempUp.Delay = 400;
			this.btnTempUp.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.btnTempUp.Interval = 100;
			this.btnTempUp.Location = new System.Drawing.Point(227, 8);
			this.btnTempUp.Name = "btnTempUp";
			this.btnTempUp.Size = new System.Drawing.Size(40, 20);
			this.btnTempUp.TabIndex = 176;
			this.btnTempUp.TabStop = false;
			this.btnTempUp.UseVisualStyleBackColor = true;
			this.btnTempUp.Click += new System.EventHandler(this.btnTempUp_Click);
			// 
			// txtTemp
			// 
			this.txtTemp.AutoSize = false;
			this.txtTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTemp.CustomFormat = "####";
			this.txtTemp.DataType = typeof(double);
			this.txtTemp.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.NumericCustom;
			this.txtTemp.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
			this.txtTemp.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.KeepValue;
			this.txtTemp.ErrorInfo.ShowErrorMessage = false;
			this.txtTemp.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.txtTemp.Location = new System.Drawing.Point(147, 10);
			this.txtTemp.MaxLength = 4;
			this.txtTemp.Name = "txtTemp";
			this.txtTemp.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.CompatibleWithControl;
			this.txtTemp.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(253));
			this.txtTemp.ParseInfo.NumberStyle = C1.Win.C1Input.NumberStyleFlags.Integer;
			this.txtTemp.PostValidation.AllowDbNull = false;
			this.txtTemp.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            new C1.Win.C1Input.ValueInterval(0d, 7200d, true, true)});
			this.txtTemp.ShortcutsEnabled = false;
			this.txtTemp.ShowContextMenu = false;
			this.txtTemp.Size = new System.Drawing.Size(79, 36);
			this.txtTemp.TabIndex = 175;
			this.txtTemp.Tag = null;
			this.txtTemp.TrimStart = true;
			this.txtTemp.ValueChanged += new System.EventHandler(this.txtFLow_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(23, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(102, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "機器２目標値";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(41, 12);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(64, 16);
			this.label12.TabIndex = 0;
			this.label12.Text = "現状値①";
			// 
			// btnCancel
			// 
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point(284, 173);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(95, 30);
			this.btnCancel.TabIndex = 165;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOK.Location = new System.Drawing.Point(172, 173);
			this.btnOK.Margin = new System.Windows.Forms.Padding(4);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(95, 30);
			this.btnOK.TabIndex = 164;
			this.btnOK.Text = "ＯＫ";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// button1
			// 
			this.button1.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
			this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.button1.Delay = 400;
			this.button1.Interval = 100;
			this.button1.Location = new System.Drawing.Point(282, 52);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(40, 20);
			this.button1.TabIndex = 180;
			this.button1.TabStop = false;
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
			this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.button2.Delay = 400;
			this.button2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.button2.Interval = 100;
			this.button2.Location = new System.Drawing.Point(282, 32);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(40, 20);
			this.button2.TabIndex = 179;
			this.button2.TabStop = false;
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// btnFLowDown
			// 
			this.btnFLowDown.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
			this.btnFLowDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnFLowDown.Delay = 400;
			this.btnFLowDown.Interval = 100;
			this.btnFLowDown.Location = new System.Drawing.Point(239, 52);
			this.btnFLowDown.Name = "btnFLowDown";
			this.btnFLowDown.Size = new System.Drawing.Size(40, 20);
			this.btnFLowDown.TabIndex = 177;
			this.btnFLowDown.TabStop = false;
			this.btnFLowDown.UseVisualStyleBackColor = true;
			this.btnFLowDown.Click += new System.EventHandler(this.btnFLowDown_Click);
			// 
			// btnFLowUp
			// 
			this.btnFLowUp.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
			this.btnFLowUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnFLowUp.Delay = 400;
			this.btnFLowUp.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.btnFLowUp.Interval = 100;
			this.btnFLowUp.Location = new System.Drawing.Point(239, 32);
			this.btnFLowUp.Name = "btnFLowUp";
			this.btnFLowUp.Size = new System.Drawing.Size(40, 20);
			this.btnFLowUp.TabIndex = 176;
			this.btnFLowUp.TabStop = false;
			this.btnFLowUp.UseVisualStyleBackColor = true;
			this.btnFLowUp.Click += new System.EventHandler(this.btnFLowUp_Click);
			// 
			// OldEnvMcDifferentialSettingForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(380, 204);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblFLowUnit8);
			this.Controls.Add(this.lblFLowUnit1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblTemp);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.lblFLow);
			this.Controls.Add(this.txtFLow);
			this.Controls.Add(this.btnFLowDown);
			this.Controls.Add(this.btnFLowUp);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OldEnvMcDifferentialSettingForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "差圧設定";
			this.Load += new System.EventHandler(this.OldEnvMcDifferentialSettingForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtFLow)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTemp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
