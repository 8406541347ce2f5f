/*
 * Collects the options for a test run: which checks to run, the selected addresses, the drive data
 * cooling and heating settings, the customer name and the save folder. Output folder and file
 * names are derived from the start time, so SetStartDateTime has to be called before
 * OutputFolderPath or OutputFileNameHeader are read.
 */
using System.Collections.Generic;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
	public class TestRunSettings
	{
		#region 定数
		/// <summary>
		/// Fixed time estimates: 15 minutes for the faulty wiring check and 5 minutes per group for
		/// the incorrect address check.
		/// </summary>
		public static System.TimeSpan TIME_FAULTY_WIRING_CHECK = new System.TimeSpan(0,15,0);
		public static System.TimeSpan TIME_INCORRECT_ADR_CHECK_PER_GROUP = new System.TimeSpan(0,5,0);
		#endregion

		#region メンバ変数、プロパティ
		//OA器アドレスチェック機能の「選択全て」ボタン押下状態
		private bool isAddressAllSelect;
		public bool IsAddressAllSelect
		{
			get { return this.isAddressAllSelect; }
			set { this.isAddressAllSelect = value; }
		}

		// 配線間違いアドレスチェック機能に記載するアドレスを保管する場所
		private IEnumerable<int> selectedAddresses;
		public IEnumerable<int> SelectedAddresses
		{
			get { return this.selectedAddresses; }
			set { this.selectedAddresses = value; }
		}

		// 以下は、試運転開始チェック時のチェック項目の一覧
		// フォルトウェンストップ状態が止まっているかどうかチェック
		private bool isCheckFWStop;
		/// <summary>
		/// Backed by the isCheckFWStop field, so this flag is the FW stop check described above it.
		/// </summary>
		public bool DoesConnectionCheck
		{
			get { return this.isCheckFWStop; }
			set { this.isCheckFWStop = value; }
		}

		// 配線間違いチェック
		private bool isCheckFaultyWiring;
		public bool DoesIncorrectAddressCheck
		{
			get { return this.isCheckFaultyWiring; }
			set { this.isCheckFaultyWiring = value; }
		}

		// ドライブデータ採取
		private bool isCheckDriveData;
		public bool DoesDriveDataCollection
		{
			get { return this.isCheckDriveData; }
			set { this.isCheckDriveData = value; }
		}

		// ドライブデータ採取のアクションの設定
		private DriveDataCollectionSettings driveDataCollectionSettings;
		/// <summary>
		/// Created in the constructor and never replaced from outside, so callers change its
		/// properties rather than the object.
		/// </summary>
		public DriveDataCollectionSettings DdcSettings
		{
			get { return this.driveDataCollectionSettings; }
			private set {this.driveDataCollectionSettings = value;}
		}

		// お客様名(試運転データカードに記入予定)
		private string customerName;
		public string CustomerName
		{
			get { return this.customerName; }
			set { this.customerName = value; }
		}

		// データ保存場所のフォルダパス。日付のフォルダをsaveFolderPath以下に作成予定
		private string saveFolderPath;
		public string SaveFolderPath
		{
			get { return this.saveFolderPath; }
			set { this.saveFolderPath = value; }
		}

		// 試運転を開始した日時
		// TestItem.Doに入る時に代入する。
		private System.DateTime startDateTime;
		/// <summary>
		/// Holds the default DateTime value until SetStartDateTime runs.
		/// </summary>
		public System.DateTime StartDateTime
		{
			get {return this.startDateTime;}
			private set {this.startDateTime = value;}
		}

		// データ保存場所のフォルダパス。日付のフォルダをsaveFolderPath以下に作成予定
		public string OutputFolderPath
		{
			// Appends a yyyyMMdd_HHmmss folder name built from the start time to SaveFolderPath;
			// Path.Combine throws if SaveFolderPath is null.
			get { return Path.Combine(SaveFolderPath, StartDateTime.ToString("yyyyMMdd_HHmmss"));}
		}
		// 現在は参照されていないが、いずれ参照されて出力される場合がある。
		public string OutputFileNameHeader
		{
			// Same timestamp, an underscore, then CustomerName; a null name leaves nothing after
			// the underscore.
			get { return string.Format("{0}_{1}", StartDateTime.ToString("yyyyMMdd_HHmmss"), CustomerName); }
		}
		#endregion

		public TestRunSettings()
		{
			this.DdcSettings = new DriveDataCollectionSettings();
		}

		// 試運転を開始した日時を記録する
		public void SetStartDateTime()
		{
			this.StartDateTime = System.DateTime.Now;
		}

		/// <summary>
		/// Per-direction drive options; a drive time only matters when its matching Does flag is
		/// set.
		/// </summary>
		public class DriveDataCollectionSettings
		{
			//冷房のアクションあるか
			private bool doesDriveCooling;
			public bool DoesDriveCooling
			{
				get { return this.doesDriveCooling; }
				set { this.doesDriveCooling = value; }
			}

			//冷房ドライブ時間
			private System.TimeSpan timeCoolingDrive;
			public System.TimeSpan TimeCoolingDrive
			{
				get { return this.timeCoolingDrive; }
				set { this.timeCoolingDrive = value; }
			}

			//暖房のアクションあるか
			private bool doesDriveHeating;
			public bool DoesDriveHeating
			{
				get { return this.doesDriveHeating; }
				set { this.doesDriveHeating = value; }
			}

			//暖房ドライブ時間
			private System.TimeSpan timeHeatingDrive;
			public System.TimeSpan TimeHeatingDrive
			{
				get { return this.timeHeatingDrive; }
				set { this.timeHeatingDrive = value; }
			}
		}
	}
}
