/*
 * Shows the on/off operating state of a unit as three radio buttons (on, off, test run) and keeps
 * the selected state in onOffStatus. Monitor reads the state from the DriveOperationLibrary and
 * pushes it through OnOffStatus, whose setter checks the matching radio. That check raises
 * radioButton_CheckedChanged, which writes the same value back and also runs the base handler, so
 * selection by code and by the user take one path. SendIfSet writes the held state back to the
 * unit only when the base IsSetting flag is set, and returns null otherwise. HasTestRun decides
 * whether the test-run choice is offered.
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
	/// 発停操作設定コントロールクラスです。
	/// </summary>
	public class OnOffSettingControl : AbstractDriveOperationSettingControl
	{
		#region フィールドデータ定義

		/// <summary>
		/// 発停状態を保持するフィールドです。
		/// </summary>
		private DriveOperationDisplayModel.OnOff onOffStatus;

		/// <summary>
		/// 試運転有無を保持するフィールドです。
		/// </summary>
		private bool hasTestRun;

		/// <summary>
		/// ビューフラグを保持するフィールドです。
		/// </summary>
		private int viewFlag;

		#endregion フィールドデータ定義

		#region 宣言

		/// <summary>
		/// コンポーネント デザイナ変数の設定が行われます。
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// グラデーションラベルが格納されます。
		/// </summary>
		private GradientLabel titleLabel;

		/// <summary>
		/// 停止ラジオボタンが格納されます。
		/// </summary>
		private RadioButton offRadio;

		/// <summary>
		/// 発停ラジオボタンが格納されます。
		/// </summary>
		private RadioButton onRadio;

		/// <summary>
		/// 試運転ラジオボタンが格納されます。
		/// </summary>
		private RadioButton testRunRadio;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// OnOffSettingControlクラスのインスタンス生成を行います。
		/// </summary>
		public OnOffSettingControl() : base()
		{
			// このコードはフォーム デザイナで必要です。
			InitializeComponent();

			// B) 発停        ビット1:3  0:停止 1:発停 2:停止 3:試運転
			this.onOffStatus = default(DriveOperationDisplayModel.OnOff);
			// The test-run radio keeps the visibility given by the designer resources here;
			// UpdateTestRunVisible only runs once HasTestRun is assigned.
			this.hasTestRun = true;
			// Syncs the radios with default(OnOff); if that value matches none of the three
			// handled states, every radio is cleared instead.
			this.DisplayOnOffStatus();
		}

#endregion コンストラクタ

#region プロパティ定義

		/// <summary>
		/// イベントの設定を行います。
		/// </summary>
		public override event EventHandler IsSettingChanged
		{
			// Only forwards to the base event, so handlers added here and on the base share one
			// invocation list.
			add
			{
				base.IsSettingChanged += value;
			}
			remove
			{
				base.IsSettingChanged -= value;
			}
		}

		/// <summary>
		/// 発停操作発停状態設定を設定します。
		/// </summary>
		[Category("表示")]
		[DefaultValue(default(DriveOperationDisplayModel.OnOff))]
		[Description("運転操作 発停 を設定します。")]
		public DriveOperationDisplayModel.OnOff OnOffStatus
		{
			get
			{
				return this.onOffStatus;
			}
			set
			{
				this.onOffStatus = value;
				// Checking a radio here raises radioButton_CheckedChanged, which stores the same
				// value again and runs the base handler as a user click would.
				this.DisplayOnOffStatus();
			}
		}

		/// <summary>
		/// 発停操作試運転有無を設定します。
		/// </summary>
		[Category("表示")]
		[DefaultValue(true)]
		[Description("運転操作 試運転有無 を設定します。")]
		public bool HasTestRun
		{
			get
			{
				return this.hasTestRun;
			}
			set
			{
				this.hasTestRun = value;
				this.UpdateTestRunVisible();
				// Re-applies the current status after the visibility change; hiding the test-run
				// radio does not change onOffStatus, so a TestRun status keeps the hidden radio
				// checked.
				this.DisplayOnOffStatus();
			}
		}

#endregion プロパティ定義

#region イベントハンドラ定義

		/// <summary>
		/// ラジオボタンの選択状態が変更されたときに発生するイベントです。
		/// </summary>
		/// <param name="sender">イベントを発生したコントロールへの参照を格納します。</param>
		/// <param name="e">イベントを定義しているクラスへの参照を格納します。</param>
		protected override void radioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton selectRadio = sender as RadioButton;

			// The base handler runs before the Checked test, so it sees both the radio losing its
			// check and the one gaining it.
			base.radioButton_CheckedChanged(sender, e);
			// Only the newly checked radio updates the status; the radio being unchecked returns
			// here.
			if (!selectRadio.Checked)
			{
				return;
			}

			// プロパティで取得した状態値を基に表示変更を行います。
			if (selectRadio.Equals(this.onRadio))
			{
				this.onOffStatus = DriveOperationDisplayModel.OnOff.On;
			}
			else if (selectRadio.Equals(this.offRadio))
			{
				this.onOffStatus = DriveOperationDisplayModel.OnOff.Off;
			}
			else if (selectRadio.Equals(this.testRunRadio))
			{
				this.onOffStatus = DriveOperationDisplayModel.OnOff.TestRun;
			}
		}

#endregion イベントハンドラ定義

#region メソッド定義

		/// <summary>
		/// 発停操作の表示を変更を行います。
		/// </summary>
		private void UpdateTestRunVisible()
		{
			// The finally block makes sure EndUpdate, the IsActive restore and the repaint happen
			// even if a step in between throws.
			WndMsg.BeginUpdate(this);
			bool myActive = this.IsActive;

			try
			{
				// IsActive is forced true only while the radios change and is restored to its
				// saved value afterward.
				this.IsActive = true;

				this.onRadio.Visible = true;
				this.offRadio.Visible = true;

				// Hidden first and shown only when hasTestRun is true; the on and off radios are
				// made visible in every case.
				this.testRunRadio.Visible = false;
				if (this.hasTestRun)
				{
					this.testRunRadio.Visible = true;
				}
			}
			finally
			{
				this.IsActive = myActive;
				WndMsg.EndUpdate(this);
				this.Refresh();
			}
		}


		/// <summary>
		/// プロパティで設定した状態値を基に発停操作の表示を行います。
		/// </summary>
		private void DisplayOnOffStatus()
		{
			// プロパティで取得した動作状態値を基に表示変更を行います。
			// B) 発停        ビット1:3  0:停止 1:発停 2:停止 3:試運転
			switch (this.onOffStatus)
			{
				case DriveOperationDisplayModel.OnOff.On:
					this.onRadio.Checked = true;
					break;

				case DriveOperationDisplayModel.OnOff.Off:
					this.offRadio.Checked = true;
					break;

				case DriveOperationDisplayModel.OnOff.TestRun:
					this.testRunRadio.Checked = true;
					break;

				// Any value outside the three handled states clears every radio among the direct
				// child controls; the title label fails the cast and is skipped. Each uncheck
				// still raises radioButton_CheckedChanged, which returns after the base handler.
				default:
					foreach (Control myControl in this.Controls)
					{
						RadioButton myRadio = myControl as RadioButton;

						if (myRadio != null)
						{
							myRadio.Checked = false;
						}
					}

					break;
			}
		}

		/// <summary>
		/// 運転操作の監視を行います。
		/// </summary>
		/// <param name="unit">ユニット構成。</param>
		/// <param name="lib"><c>DriveOperationLibrary</c>クラスのインスタンス。</param>
		/// <returns>成功したか</returns>
		public bool Monitor(DriveOperationLibrary lib, UnitAttribute unit)
		{
			// viewFlag is filled through out and kept in the field between calls. On failure the
			// display keeps its previous status.
			if (!lib.GetDriveOnOff(unit.Address, out this.viewFlag, out var myOnOffStatus))
			{
				return false;
			}

			// Assigned through the property, not the field, so the radios follow the state just
			// read.
			this.OnOffStatus = myOnOffStatus;
			return true;
		}

		/// <summary>
		/// 運転操作の設定を行います。
		/// </summary>
		/// <param name="unit">ユニット構成。</param>
		/// <param name="lib"><c>DriveOperationLibrary</c>クラスのインスタンス。</param>
		/// <returns>成功したか</returns>
		public bool? SendIfSet(DriveOperationLibrary lib, UnitAttribute unit)
		{
			// null means nothing is pending; it differs from false, which means a send was made
			// and the library did not answer OK.
			if (!this.IsSetting)
			{
				return null;
			}

			// True only for MnetCommandAnalyzerResult.OK, false for every other result; IsSetting
			// is not cleared here.
			return lib.SendOnOffSetting(unit.Address, this.OnOffStatus) == MnetCommandAnalyzerResult.OK;
		}

#endregion メソッド定義
#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">リソースを破棄する場合 true、破棄しない場合は false。</param>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose and only if one was
			// created; base disposal runs in both cases.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容をメ コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager myResource = new System.ComponentModel.ComponentResourceManager(typeof(OnOffSettingControl));
			titleLabel = new GradientLabel();
			offRadio = new System.Windows.Forms.RadioButton();
			onRadio = new System.Windows.Forms.RadioButton();
			testRunRadio = new System.Windows.Forms.RadioButton();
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
			myResource.ApplyResources(titleLabel, "label1");
			titleLabel.BackColor = System.Drawing.SystemColors.Window;
			titleLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			titleLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			titleLabel.ImageKey = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
			titleLabel.Name = "label1";
			// 
			// testRunRBtn
			// 
			myResource.ApplyResources(offRadio, "testRunRBtn");
			offRadio.ImageKey = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
			offRadio.ImageList = ledImageList;
			offRadio.Name = "testRunRBtn";
			offRadio.TabStop = true;
			offRadio.UseVisualStyleBackColor = true;
			offRadio.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton1
			// 
			myResource.ApplyResources(onRadio, "radioButton1");
			onRadio.ImageKey = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
			onRadio.ImageList = ledImageList;
			onRadio.Name = "radioButton1";
			onRadio.TabStop = true;
			onRadio.UseVisualStyleBackColor = true;
			onRadio.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton2
			// 
			myResource.ApplyResources(testRunRadio, "radioButton2");
			testRunRadio.ImageKey = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
			testRunRadio.ImageList = ledImageList;
			testRunRadio.Name = "radioButton2";
			testRunRadio.TabStop = true;
			testRunRadio.UseVisualStyleBackColor = true;
			testRunRadio.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// OnOffSettingControl
			// 
			myResource.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(testRunRadio);
			Controls.Add(onRadio);
			Controls.Add(offRadio);
			Controls.Add(titleLabel);
			Name = "OnOffSettingControl";
			Controls.SetChildIndex(titleLabel, 0);
			Controls.SetChildIndex(offRadio, 0);
			Controls.SetChildIndex(onRadio, 0);
			Controls.SetChildIndex(testRunRadio, 0);
			ResumeLayout(false);
			PerformLayout();
		}

#endregion Windows フォーム デザイナで生成されたコード 
	}
}
