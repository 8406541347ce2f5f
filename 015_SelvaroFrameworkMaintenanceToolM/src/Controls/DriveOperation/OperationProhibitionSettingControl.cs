/*
 * Shows one yes/no prohibition item as a caption label with a valid and an invalid radio button
 * and holds the choice in isProhibition. The IsProhibition setter checks the matching radio, and
 * the resulting call into radioButton_CheckedChanged writes the value back and raises this
 * control's CheckedChanged event with the original arguments. DisplayProhibition has no clearing
 * branch, since a bool maps to exactly one of the two radios.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
	using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// 操作禁止設定コントロールクラスです。
	/// </summary>
	public class OperationProhibitionSettingControl : AbstractOperationProhibitionSettingControl
	{
		#region フィールドデータ定義

		/// <summary>
		/// 操作禁止有無を保持するフィールドです。
		/// </summary>
		private bool isProhibition;

		/// <summary>
		/// 操作禁止有無が変更されたときに呼び出されるメソッドを保持するフィールドです。
		/// </summary>
		private EventHandler checkedChangedHandler;

		#endregion フィールドデータ定義

		#region コンポーネント デザイナ変数

		/// <summary>
		/// 使用しているすべてのリソースをクリーンアップします。
		/// </summary>
		private IContainer components = null;
		#endregion コンポーネント デザイナ変数

		#region 宣言

		/// <summary>
		/// 有効ラジオボタンが格納されます。
		/// </summary>
		private RadioButton validRadio;

		/// <summary>
		/// 無効ラジオボタンが格納されます。
		/// </summary>
		private RadioButton invalidRadio;

		/// <summary>
		/// 項目名ラベルが格納されます。
		/// </summary>
		private Label itemNameLabel;
		#endregion 宣言

		#region コンストラクタ

		/// <summary>
		/// OperationProhibitionSettingControlクラスのインスタンス生成を行います。
		/// </summary>
		public OperationProhibitionSettingControl() : base()
		{
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
			// Gives each child radio image 0 of ledImageList; the label fails the cast and keeps
			// its settings.
			foreach (Control myControl in Controls)
			{
				// ラジオボタンのイメージを設定します。
				RadioButton myRadio = myControl as RadioButton;

				if (myRadio != null)
				{
					myRadio.ImageIndex = 0;
				}
			}

			// Defaults to prohibited, matching the DefaultValue attribute on IsProhibition; the
			// display call then checks validRadio before any subscriber can be attached.
			this.isProhibition = true;
			this.checkedChangedHandler = null;
			this.DisplayProhibition();
		}
#endregion コンストラクタ

#region プロパティ定義

		/// <summary>
		/// 操作禁止イベントのイベント設定を取得・設定を行います。
		/// </summary>
		[Category("プロパティ変更")]
		[Description("操作禁止有無が変更されたときに発生します。")]
		public event EventHandler CheckedChanged
		{
			add
			{
				// Lock-free add: combines a snapshot with value and stores it only if the field is
				// unchanged; otherwise retries with the delegate CompareExchange returned.
				EventHandler myHandler = this.checkedChangedHandler;
				EventHandler myNewHandler;
				do
				{
					myNewHandler = myHandler;
					EventHandler myNewHandlers = (EventHandler)Delegate.Combine(myNewHandler, value);
					myHandler = System.Threading.Interlocked.CompareExchange(ref this.checkedChangedHandler, myNewHandlers, myNewHandler);
				}
				while (!ReferenceEquals(myHandler, myNewHandler));
			}

			remove
			{
				EventHandler myHandler = this.checkedChangedHandler;
				EventHandler myNewHandler;
				do
				{
					myNewHandler = myHandler;
					// Same retry loop as add; the field becomes null once the last handler is
					// removed.
					EventHandler myNewHandlers = (EventHandler)Delegate.Remove(myNewHandler, value);
					myHandler = System.Threading.Interlocked.CompareExchange(ref this.checkedChangedHandler, myNewHandlers, myNewHandler);
				}
				while (!ReferenceEquals(myHandler, myNewHandler));
			}
		}

		/// <summary>
		/// 操作禁止有無を取得・設定を行います。
		/// </summary>
		[Category("表示")]
		[DefaultValue(true)]
		[Description("操作禁止有無を設定します。")]
		public bool IsProhibition
		{
			get
			{
				return this.isProhibition;
			}

			set
			{
				this.isProhibition = value;
				// Checking a radio here also raises this control's CheckedChanged, through
				// radioButton_CheckedChanged.
				this.DisplayProhibition();
			}
		}

		/// <summary>
		/// 項目名を取得・設定を行います。
		/// </summary>
		[Category("表示")]
		[DefaultValue("")]
		[Description("操作禁止項目キャプションを設定します。")]
		[Localizable(true)]
		public string Caption
		{
			get
			{
				// Stored only in the label's Text; no field backs the caption.
				return this.itemNameLabel.Text;
			}

			set
			{
				this.itemNameLabel.Text = value;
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

			// The base handler runs before the Checked test, for the radio being unchecked as well
			// as the one being checked.
			base.radioButton_CheckedChanged(sender, e);
			// Only the newly checked radio updates the field and raises the event.
			if (!myRadio.Checked)
			{
				return;
			}

			try
			{
				// プロパティで取得した状態値を基に表示変更を行います。
				if (myRadio.Equals(this.validRadio))
				{
					this.isProhibition = true;
				}
				else if (myRadio.Equals(this.invalidRadio))
				{
					this.isProhibition = false;
				}
			}
			finally
			{
				// Raised in finally, so subscribers run even if no radio matched; the sender is
				// the radio and e is passed through unchanged.
				if (this.checkedChangedHandler != null)
				{
					this.checkedChangedHandler(sender, e);
				}
			}
		}

#endregion イベントハンドラ定義

#region メソッド定義

		/// <summary>
		/// 操作禁止設定の表示を行います。
		/// </summary>
		private void DisplayProhibition()
		{
			// プロパティで取得した動作状態値を基に表示変更を行います。
			if (this.isProhibition)
			{
				this.validRadio.Checked = true;
			}
			else
			{
				this.invalidRadio.Checked = true;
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
			// exists.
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
			System.ComponentModel.ComponentResourceManager myResource = new System.ComponentModel.ComponentResourceManager(typeof(OperationProhibitionSettingControl));
			validRadio = new System.Windows.Forms.RadioButton();
			invalidRadio = new System.Windows.Forms.RadioButton();
			itemNameLabel = new System.Windows.Forms.Label();
			SuspendLayout();
			// 
			// ledImageList
			// 
			ledImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(myResource.GetObject("ledImageList.ImageStream"));
			ledImageList.Images.SetKeyName(0, "BtnLedRed_15.png");
			ledImageList.Images.SetKeyName(1, "BtnLedGreen_15.png");
			// 
			// validRadio
			// 
			myResource.ApplyResources(validRadio, "validRadio");
			validRadio.ImageKey = Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
			validRadio.ImageList = ledImageList;
			validRadio.Name = "validRadio";
			validRadio.TabStop = true;
			validRadio.UseVisualStyleBackColor = true;
			validRadio.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// invalidRadio
			// 
			myResource.ApplyResources(invalidRadio, "invalidRadio");
			invalidRadio.ImageKey = Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
			invalidRadio.ImageList = ledImageList;
			invalidRadio.Name = "invalidRadio";
			invalidRadio.TabStop = true;
			invalidRadio.UseVisualStyleBackColor = true;
			invalidRadio.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// itemName
			// 
			myResource.ApplyResources(itemNameLabel, "itemName");
			itemNameLabel.ImageKey = Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
			itemNameLabel.Name = "itemName";
			// 
			// OperationProhibitionSettingControl
			// 
			myResource.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(itemNameLabel);
			Controls.Add(invalidRadio);
			Controls.Add(validRadio);
			Name = "OperationProhibitionSettingControl";
			ResumeLayout(false);
		}
#endregion Windows フォーム デザイナで生成されたコード
	}
}
