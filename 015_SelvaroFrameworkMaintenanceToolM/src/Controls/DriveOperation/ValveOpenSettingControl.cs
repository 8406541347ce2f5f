/*
 * Edits the opening of a flow-control valve with a fixed/any radio pair and a NumericUpDown for
 * the opening level. Monitor reads level and mode from the DriveOperationLibrary for a given valve
 * number, and SendIfSet writes them back when the base IsSetting flag is set. Changing the level,
 * by the user or by code, sets IsSetting and switches the mode to Any; selecting a radio stores
 * the mode and forwards to radioButton_CheckedChanged. Bounds, step and level live on the
 * NumericUpDown itself rather than in fields.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
	using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
	using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
	using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
	using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
	using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/// <summary>
	/// 流量調整弁開度設定コントロールクラスです。
	/// </summary>
	public class ValveOpenSettingControl : AbstractDriveOperationSettingControl
	{
		#region フィールドデータ定義

		/// <summary>
		/// 流量調整弁固定開度を保持するフィールドです。
		/// </summary>
		private DriveOperationDisplayModel.LevFix valveStatus;

		#endregion フィールドデータ定義

		#region コンポーネント デザイナ変数

		/// <summary>
		/// 使用しているすべてのリソースをクリーンアップします。
		/// </summary>
		private IContainer components = null;
		#endregion コンポーネント デザイナ変数

		#region 宣言

		/// <summary>
		/// グラデーションラベルが格納されます。
		/// </summary>
		private GradientLabel titleLabel;

		/// <summary>
		/// 固定ラジオボタンが格納されます。
		/// </summary>
		private RadioButton fixedRadio;

		/// <summary>
		/// 任意ラジオボタンが格納されます。
		/// </summary>
		private RadioButton anyRadio;

		/// <summary>
		/// 開度ヌメリックアップダウンが格納されます。
		/// </summary>
		private NumericUpDown valveOpenNumericUpDown;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// ValveOpenSettingControlクラスのインスタンス生成を行います。
		/// </summary>
		public ValveOpenSettingControl() : base()
		{
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
		}
#endregion コンストラクタ

#region プロパティ定義

		/// <summary>
		/// 運転操作項目名を取得・設定を行います。
		/// </summary>
		[Category("表示")]
		[Localizable(true)]
		public string Title
		{
			get
			{
				return this.titleLabel.Text;
			}

			set
			{
				this.titleLabel.Text = value;
			}
		}

		/// <summary>
		/// 運転操作流量調整弁開度最大値を取得・設定を行います。
		/// </summary>
		[Category("表示")]
		[DefaultValue(770)]
		[Description("流量調整弁開度最大値を設定します。")]
		public int ValveLevelMax
		{
			get
			{
				// Maximum is a decimal; the cast drops any fraction, so 770.9 would read as 770.
				return (int)this.valveOpenNumericUpDown.Maximum;
			}
			set
			{
				this.valveOpenNumericUpDown.Maximum = value;
			}
		}

		/// <summary>
		/// 運転操作流量調整弁開度最小値を取得・設定を行います。
		/// </summary>
		[Category("表示")]
		[DefaultValue(85)]
		[Description("流量調整弁開度最小値を設定します。")]
		public int ValveLevelMin
		{
			get
			{
				// Same decimal-to-int cast as ValveLevelMax.
				return (int)this.valveOpenNumericUpDown.Minimum;
			}
			set
			{
				this.valveOpenNumericUpDown.Minimum = value;
			}
		}

		/// <summary>
		/// 運転操作流量調整弁開度ステップ値を取得・設定を行います。
		/// </summary>
		[Category("表示")]
		[Description("流量調整弁開度ステップ値を設定します。")]
		public int ValveLevelStep
		{
			get
			{
				return (int)this.valveOpenNumericUpDown.Increment;
			}
			set
			{
				this.valveOpenNumericUpDown.Increment = value;
			}
		}

		/// <summary>
		/// 流量調整弁開度を取得・設定を行います。
		/// </summary>
		[Category("表示")]
		[DefaultValue(85)]
		[Description("流量調整弁開度を設定します。")]
		public int ValveLevel
		{
			get
			{
				return (int)this.valveOpenNumericUpDown.Value;
			}

			set
			{
				// Clamped first because NumericUpDown.Value throws ArgumentOutOfRangeException
				// outside Minimum..Maximum. With Min 85 and Max 770, 900 becomes 770 and 40
				// becomes 85.
				int myValue = value;
				if (this.ValveLevelMax < myValue)
				{
					myValue = this.ValveLevelMax;
				}
				else if (myValue < this.ValveLevelMin)
				{
					myValue = this.ValveLevelMin;
				}

				// A value different from the current one raises ValueChanged, which marks
				// IsSetting and forces the mode to Any.
				this.valveOpenNumericUpDown.Value = myValue;
			}
		}

		/// <summary>
		/// 運転操作流量調整弁開度状態を取得・設定を行います。
		/// </summary>
		[Category("表示")]
		[DefaultValue(default(DriveOperationDisplayModel.LevFix))]
		[Description("流量調整弁開度状態を設定します。")]
		public DriveOperationDisplayModel.LevFix ValveStatus
		{
			get
			{
				return this.valveStatus;
			}

			set
			{
				this.valveStatus = value;
				// Only Any and Fix check a radio; any other value is stored but leaves the radios
				// as they were. Checking a radio raises valveRadio_CheckedChanged, which stores
				// the same value again.
				switch (this.valveStatus)
				{
					case DriveOperationDisplayModel.LevFix.Any:
						this.anyRadio.Checked = true;
						break;

					case DriveOperationDisplayModel.LevFix.Fix:
						this.fixedRadio.Checked = true;
						break;
				}
			}
		}

#endregion プロパティ定義

#region イベントハンドラ定義

		/// <summary>
		/// ラジオボタンが押されたときに発生するイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベントを発生したコントロールへの参照。</param>
		/// <param name="e">イベント情報。</param>
		private void valveRadio_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton selectRadio = sender as RadioButton;

			// Checked is not tested, so this runs for the radio being unchecked as well as the one
			// being checked, and valveStatus ends as set by whichever event comes last.
			if (selectRadio == null)
			{
				return;
			}

			// プロパティで取得した状態値を基に表示変更を行います。
			// H) 流量調整弁        ビット0:0  0:固定     1:任意
			if (selectRadio.Equals(this.anyRadio))
			{
				this.valveStatus = DriveOperationDisplayModel.LevFix.Any;
				// Passes the radio explicitly as sender and null for the event arguments.
				this.radioButton_CheckedChanged(this.anyRadio, null);
				return;
			}
			else if (selectRadio.Equals(this.fixedRadio))
			{
				this.valveStatus = DriveOperationDisplayModel.LevFix.Fix;
				this.radioButton_CheckedChanged(this.fixedRadio, null);
				return;
			}
		}

		/// <summary>
		/// ValueChangedイベント発生時に実行されるメソッドです。
		/// </summary>
		/// <param name="sender">イベントを発生したコントロールへの参照</param>
		/// <param name="e">イベントを定義しているクラスへの参照</param>
		private void valveOpenNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// Any level change, including one made by the ValveLevel setter during Monitor, marks
			// a pending setting and forces Any; the ReadOnly box blocks typing, but its up/down
			// buttons still change the value.
			this.IsSetting = true;
			this.ValveStatus = DriveOperationDisplayModel.LevFix.Any;
		}

		/// <summary>
		/// 運転操作流量弁の監視を行います。
		/// </summary>
		/// <param name="lib"><c>DriveOperationLibrary</c>クラスのインスタンス。</param>
		/// <param name="unit">ユニット構成。</param>
		/// <param name="valveNo">弁番号</param>
		/// <returns>成功したか</returns>
		public bool Monitor(DriveOperationLibrary lib, UnitAttribute unit, int valveNo)
		{
			if (!lib.GetLev(unit.Address, valveNo, out int valveLevel, out var valveStatus))
			{
				return false;
			}

			// Level first, status second: a changed level raises ValueChanged, which forces Any,
			// and the next assignment replaces it with the status read from the unit.
			this.ValveLevel = valveLevel;
			this.ValveStatus = valveStatus;

			return true;
		}

		/// <summary>
		/// 運転操作流量弁の設定を行います。
		/// </summary>
		/// <param name="unit">ユニット構成。</param>
		/// <param name="lib"><c>DriveOperationLibrary</c>クラスのインスタンス。</param>
		/// <param name="valveNo">弁番号</param>
		/// <returns>成功したか</returns>
		public bool? SendIfSet(DriveOperationLibrary lib, UnitAttribute unit, int valveNo)
		{
			// null means nothing is pending, as in OnOffSettingControl.SendIfSet.
			if (!this.IsSetting)
			{
				return null;
			}

			// Sends the level and mode as currently shown by the controls.
			lib.SendLevSetting(unit.Address, valveNo, this.ValveLevel, this.ValveStatus);

			return true;
		}

#endregion イベントハンドラ定義

#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">リソースを破棄する場合 true、破棄しない場合は false。</param>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose and only if it
			// exists; base disposal runs in both cases.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager myResource = new System.ComponentModel.ComponentResourceManager(typeof(ValveOpenSettingControl));
			titleLabel = new GradientLabel();
			fixedRadio = new System.Windows.Forms.RadioButton();
			anyRadio = new System.Windows.Forms.RadioButton();
			valveOpenNumericUpDown = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(valveOpenNumericUpDown)).BeginInit();
			SuspendLayout();
			// 
			// ledImageList
			// 
			ledImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(myResource.GetObject("ledImageList.ImageStream"));
			ledImageList.Images.SetKeyName(0, "BtnLedRed_15.png");
			ledImageList.Images.SetKeyName(1, "BtnLedGreen_15.png");
			// 
			// label1
			// 
			titleLabel.BackColor = System.Drawing.SystemColors.Window;
			titleLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			titleLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			myResource.ApplyResources(titleLabel, "label1");
			titleLabel.Name = "label1";
			// 
			// fixedRadioBtn
			// 
			myResource.ApplyResources(fixedRadio, "fixedRadioBtn");
			fixedRadio.ImageList = ledImageList;
			fixedRadio.Name = "fixedRadioBtn";
			fixedRadio.TabStop = true;
			fixedRadio.UseVisualStyleBackColor = true;
			fixedRadio.CheckedChanged += new System.EventHandler(this.valveRadio_CheckedChanged);
			// 
			// anyRadioBtn
			// 
			myResource.ApplyResources(anyRadio, "anyRadioBtn");
			anyRadio.ImageList = ledImageList;
			anyRadio.Name = "anyRadioBtn";
			anyRadio.TabStop = true;
			anyRadio.UseVisualStyleBackColor = true;
			anyRadio.CheckedChanged += new System.EventHandler(this.valveRadio_CheckedChanged);
			// 
			// valveOpenNumericUpDown
			// 
			valveOpenNumericUpDown.BackColor = System.Drawing.SystemColors.Window;
			myResource.ApplyResources(valveOpenNumericUpDown, "valveOpenNumericUpDown");
			valveOpenNumericUpDown.Name = "valveOpenNumericUpDown";
			valveOpenNumericUpDown.ReadOnly = true;
			valveOpenNumericUpDown.ValueChanged += new System.EventHandler(this.valveOpenNumericUpDown_ValueChanged);
			// 
			// OperationValveOpenSettingControl
			// 
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(valveOpenNumericUpDown);
			Controls.Add(fixedRadio);
			Controls.Add(anyRadio);
			Controls.Add(titleLabel);
			Name = "OperationValveOpenSettingControl";
			myResource.ApplyResources(this, "$this");
			Controls.SetChildIndex(titleLabel, 0);
			Controls.SetChildIndex(anyRadio, 0);
			Controls.SetChildIndex(fixedRadio, 0);
			Controls.SetChildIndex(valveOpenNumericUpDown, 0);
			((System.ComponentModel.ISupportInitialize)(valveOpenNumericUpDown)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
#endregion Windows フォーム デザイナで生成されたコード
	}
}
