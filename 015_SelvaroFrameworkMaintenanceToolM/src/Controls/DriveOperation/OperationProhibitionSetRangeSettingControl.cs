/*
 * Lets the user pick the scope of an operation prohibition (system, group or individual) with
 * three radio buttons and reports each new pick through its own CheckedChanged event, whose
 * arguments carry the scope held before the change. The SetRange setter only checks a radio; the
 * setRange field changes afterwards inside radioButton_CheckedChanged, which maps the checked
 * radio back to a SetRangeEnum value and then raises the event. Subscription to that event uses a
 * compare-and-swap loop on a private delegate field instead of a lock.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
	using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// 操作禁止対象範囲設定コントロールクラスです。
	/// </summary>
	public class OperationProhibitionSetRangeSettingControl : AbstractOperationProhibitionSettingControl
	{
		/// <summary>
		/// 操作禁止対象範囲を定義しています。
		/// </summary>
		public enum SetRangeEnum
		{
			/// <summary>
			/// 系統を設定範囲とします。
			/// </summary>
			All,

			/// <summary>
			/// グループを設定範囲とします。
			/// </summary>
			Series,

			/// <summary>
			/// 個別を設定範囲とします。
			/// </summary>
			Indivisual
		}

		/// <summary>
		/// 操作禁止対象範囲イベント発生時に格納されるデータクラスです。
		/// </summary>
		public class SetRangeSettingCheckedChangedEventArgs : System.EventArgs
		{
			#region フィールドデータ定義

			/// <summary>
			/// 対象範囲を保持するフィールドです。
			/// </summary>
			private SetRangeEnum lastSetRange;

			#endregion フィールドデータ定義

			#region プロパティ定義

			/// <summary>
			/// 対象範囲を設定を取得・設定を行います。
			/// </summary>
			public SetRangeEnum LastSetRange
			{
				get
				{
					return this.lastSetRange;
				}
				set
				{
					this.lastSetRange = value;
				}
			}

			#endregion プロパティ定義
		}

		/// <summary>
		/// 操作禁止範囲イベントハンドラの設定を行います。
		/// </summary>
		/// <param name="sender">イベントを発生したコントロールへの参照を格納します。</param>
		/// <param name="e">イベントを定義しているクラスへの参照を格納します。</param>
		public delegate void SetRangeSettingCheckedChangedEventHandler(object sender, SetRangeSettingCheckedChangedEventArgs e);

		#region フィールドデータ定義

		/// <summary>
		/// 対象範囲を保持するフィールドです。
		/// </summary>
		private SetRangeEnum setRange;

		/// <summary>
		/// 操作禁止対象範囲が変更された時に実行するメソッドを保持するフィールドです。
		/// </summary>
		private SetRangeSettingCheckedChangedEventHandler checkedChangedHandler;

		#endregion フィールドデータ定義

		#region コンポーネント デザイナ変数

		/// <summary>
		/// 使用しているすべてのリソースをクリーンアップします。
		/// </summary>
		private IContainer components = null;
		#endregion コンポーネント デザイナ変数

		#region 宣言

		/// <summary>
		/// グループラジオボタンが格納されます。
		/// </summary>
		private RadioButton groupRadio;

		/// <summary>
		/// 系統ラジオボタンが格納されます。
		/// </summary>
		private RadioButton allRadio;

		/// <summary>
		/// 機器ラジオボタンが格納されます。
		/// </summary>
		private RadioButton machineRadio;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// OperationProhibitionSetRangeSettingControlクラスのインスタンス生成を行います。
		/// </summary>
		public OperationProhibitionSetRangeSettingControl() : base()
		{
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
			// Gives every child radio image 0 of ledImageList, the entry the designer code keys as
			// BtnLedRed_15.png.
			foreach (Control myControl in Controls)
			{
				// ラジオボタンのイメージを設定します。
				RadioButton myRadio = myControl as RadioButton;

				if (myRadio != null)
				{
					myRadio.ImageIndex = 0;
				}
			}

			// Set before the first display call; DisplaySetRange then checks machineRadio, and
			// because the handler field is still null, no CheckedChanged subscriber is called
			// during construction.
			this.setRange = SetRangeEnum.Indivisual;
			this.checkedChangedHandler = null;
	
			// 対象範囲 機器：常時表示 
			this.DisplaySetRange(SetRangeEnum.Indivisual);
		}

#endregion コンストラクタ

#region プロパティ定義

		/// <summary>
		/// 操作禁止対象範囲対象範囲変更のイベント設定を取得・設定を行います。
		/// </summary>
		[Category("プロパティ変更")]
		[Description("操作禁止設定範囲が変更されたときに発生します。")]
		public event SetRangeSettingCheckedChangedEventHandler CheckedChanged
		{
			add
			{
				// Lock-free add: takes a snapshot, combines it with value and stores the result
				// only if the field still holds the snapshot. If another thread changed it
				// meanwhile, CompareExchange returns the newer delegate and the loop retries with
				// it.
				SetRangeSettingCheckedChangedEventHandler myHandler = this.checkedChangedHandler;
				SetRangeSettingCheckedChangedEventHandler myNewHandler;
				do
				{
					myNewHandler = myHandler;
					SetRangeSettingCheckedChangedEventHandler myNewHandlers = (SetRangeSettingCheckedChangedEventHandler)Delegate.Combine(myNewHandler, value);
					myHandler = System.Threading.Interlocked.CompareExchange(ref this.checkedChangedHandler, myNewHandlers, myNewHandler);
				}
				while (!ReferenceEquals(myHandler, myNewHandler));
			}

			remove
			{
				SetRangeSettingCheckedChangedEventHandler myHandler = this.checkedChangedHandler;
				SetRangeSettingCheckedChangedEventHandler myNewHandler;
				do
				{
					myNewHandler = myHandler;
					// Same retry loop as add; Delegate.Remove gives null once the last handler is
					// gone, which is what the raise path tests for.
					SetRangeSettingCheckedChangedEventHandler myNewHandlers = (SetRangeSettingCheckedChangedEventHandler)Delegate.Remove(myNewHandler, value);
					myHandler = System.Threading.Interlocked.CompareExchange(ref this.checkedChangedHandler, myNewHandlers, myNewHandler);
				}
				while (!ReferenceEquals(myHandler, myNewHandler));
			}
		}

		/// <summary>
		/// 操作禁止対象範囲設定範囲を取得・設定を行います。
		/// </summary>
		[Category("表示")]
		[DefaultValue(SetRangeEnum.Indivisual)]
		[Description("操作禁止設定範囲を設定します。")]
		public SetRangeEnum SetRange
		{
			get
			{
				return this.setRange;
			}
			set
			{
				// Only the radio changes here; the setRange field follows through
				// radioButton_CheckedChanged. If the radio is already checked no event fires, and
				// an undefined value clears all radios while the getter keeps returning the
				// previous scope.
				this.DisplaySetRange(value);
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
			RadioButton myRadio = sender as RadioButton;

			// The base handler runs before the Checked test, so it sees both the radio being
			// unchecked and the one being checked.
			base.radioButton_CheckedChanged(sender, e);
			// Only the newly checked radio goes on; the event is raised once per change, not
			// twice.
			if (!myRadio.Checked)
			{
				return;
			}

			SetRangeSettingCheckedChangedEventArgs myEventArg = new SetRangeSettingCheckedChangedEventArgs();
			// Captures the scope before it is overwritten. Example: moving from machineRadio to
			// allRadio gives LastSetRange Indivisual while SetRange already reads All.
			myEventArg.LastSetRange = this.setRange;

			try
			{
				// プロパティで取得した状態値を基に表示変更を行います。
				if (myRadio.Equals(this.allRadio))
				{
					this.setRange = SetRangeEnum.All;
				}
				else if (myRadio.Equals(this.groupRadio))
				{
					this.setRange = SetRangeEnum.Series;
				}
				else if (myRadio.Equals(this.machineRadio))
				{
					this.setRange = SetRangeEnum.Indivisual;
				}
			}
			finally
			{
				// Raised in finally, so subscribers are called even when no radio matched or the
				// mapping throws; the sender passed on is the radio, not this control.
				if (this.checkedChangedHandler != null)
				{
					this.checkedChangedHandler(sender, myEventArg);
				}
			}
		}
#endregion イベントハンドラ定義

#region メソッド定義

		/// <summary>
		/// 操作禁止対象範囲の表示を行います。
		/// </summary>
		private void DisplaySetRange(SetRangeEnum value)
		{
			// プロパティで取得した動作状態値を基に表示変更を行います。
			switch (value)
			{
				case SetRangeEnum.All:
					this.allRadio.Checked = true;
					break;

				case SetRangeEnum.Series:
					this.groupRadio.Checked = true;
					break;

				case SetRangeEnum.Indivisual:
					this.machineRadio.Checked = true;
					break;

				// An undefined value clears every radio among the direct child controls; each
				// uncheck reaches radioButton_CheckedChanged but returns before raising the event.
				default:
					foreach (Control myControl in Controls)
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

#endregion メソッド定義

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
			System.ComponentModel.ComponentResourceManager myResource = new System.ComponentModel.ComponentResourceManager(typeof(OperationProhibitionSetRangeSettingControl));
			groupRadio = new System.Windows.Forms.RadioButton();
			allRadio = new System.Windows.Forms.RadioButton();
			machineRadio = new System.Windows.Forms.RadioButton();
			SuspendLayout();
			// 
			// ledImageList
			// 
			ledImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(myResource.GetObject("ledImageList.ImageStream"));
			ledImageList.Images.SetKeyName(0, "BtnLedRed_15.png");
			ledImageList.Images.SetKeyName(1, "BtnLedGreen_15.png");
			// 
			// groupRadio
			// 
			myResource.ApplyResources(groupRadio, "groupRadio");
			groupRadio.ImageList = ledImageList;
			groupRadio.Name = "groupRadio";
			groupRadio.TabStop = true;
			groupRadio.UseVisualStyleBackColor = true;
			groupRadio.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// allRadio
			// 
			myResource.ApplyResources(allRadio, "allRadio");
			allRadio.ImageList = ledImageList;
			allRadio.Name = "allRadio";
			allRadio.TabStop = true;
			allRadio.UseVisualStyleBackColor = true;
			allRadio.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// machineRadio
			// 
			myResource.ApplyResources(machineRadio, "machineRadio");
			machineRadio.ImageList = ledImageList;
			machineRadio.Name = "machineRadio";
			machineRadio.TabStop = true;
			machineRadio.UseVisualStyleBackColor = true;
			machineRadio.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// OperationProhibitionSetRangeSettingControl
			// 
			myResource.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(machineRadio);
			Controls.Add(groupRadio);
			Controls.Add(allRadio);
			Name = "OperationProhibitionSetRangeSettingControl";
			ResumeLayout(false);
		}
#endregion Windows フォーム デザイナで生成されたコード
	}
}
