/*
 * Runs a modal dialog that collects test-run options and hands them back as a TestRunSettings
 * object. The options are which checks to run, which addresses in the grid to target, cooling and
 * heating drive durations, a destination name and a save folder. The constructor sets defaults,
 * and Load applies the mode, syncs the address grid with the address radio buttons and fills in
 * the duration captions. A caller may push saved values in with SetSettings before showing the
 * dialog and read them back with GetSettings after OK. OK stays blocked until every validation
 * passes, and m_AddressList keeps the manual selection while "all addresses" is active.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Language;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms
{
	/// <summary>
	/// ダイアログ：試運転ツール設定
	/// </summary>
	public class TestRunSettingForm : AbstractTestrunForm
	{
		#region enum

		/// <summary>ダイアログのモード</summary>
		public enum eMode : int
		{
			TestRun = 0,
			BranchPortCheckOnly = 1,
		}

		#endregion enum

		#region field

		/// <summary>
		/// Key used for every LanguageManager lookup in this form, including the window texts
		/// applied in the constructor.
		/// </summary>
		public static readonly string LangID = "TestRunSetting";

		/// <summary>
		/// Applied only at Load, so in BranchPortCheckOnly mode it overrides check boxes set by
		/// SetSettings before the dialog is shown.
		/// </summary>
		private eMode m_Mode;

		/// <summary>
		/// Manual address selection saved when switching to "all addresses" and written back to the
		/// grid when switching to manual selection.
		/// </summary>
		private List<int> m_AddressList;

		#endregion field

		#region property

		/// <summary>選択するアドレスを設定する</summary>
		public IEnumerable<int> OcAddresses
		{
			set
			{
				// One entry per grid button; with the designer's ButtonStart 51 and ButtonCount 50
				// the keys are 51 to 100. Given {52, 60}, those two become Target and the rest
				// Unknown, and addresses outside the range are ignored.
				var list = new Dictionary<int, MultiSelectAddressControl.EAddressStatus>();
				foreach (int address in Enumerable.Range(this.MultiSelectAddressControl.ButtonStart, this.MultiSelectAddressControl.ButtonCount))
				{
					list.Add(address, value.Contains(address) ? MultiSelectAddressControl.EAddressStatus.Target : MultiSelectAddressControl.EAddressStatus.Unknown);
				}
				// Replaces the whole status map, and GetSettings in all-address mode later keeps
				// every key whose status is not Invalid.
				this.MultiSelectAddressControl.AddressStatusDictionary = list;
			}
		}

		/// <summary>選択されたアドレスのリスト</summary>
		private List<int> AddressList
		{
			get { return m_AddressList; }
			set { m_AddressList = value; }
		}

		#endregion property

		#region constructor

		/// <summary>コンストラクタ</summary>
		public TestRunSettingForm(eMode mode)
		{
			// Must come first, because every later line touches controls it creates.
			this.InitializeComponent();

			// Starts empty, so switching to manual selection before anything was saved leaves the
			// grid with no addresses.
			this.AddressList = new List<int>();

			LanguageManager.Apply(this, LangID);

			// The designer already checks this button, so this assignment raises no
			// CheckedChanged; Load makes the explicit call instead.
			this.radioButton_AllAddressSelect.Checked = true;

			this.checkBox_ConnectionCheck.Checked = true;
			this.checkBox_DriveDataCollection.Checked = true;

			this.m_Mode = mode;
		}
		#endregion constructor

		#region method

		#region event

		/// <summary>フォームロード時のイベント</summary>
		private void TestRunSettingForm_Load( object sender, EventArgs e )
		{
			// Runs before the address sync, so the hidden panels and resized form are in place
			// before the grid is adjusted.
			this.ApplyMode( this.m_Mode );

			// Setting Checked to a value it already holds raises no event, so the handler is
			// invoked by hand to save the current selection, select all and lock the grid (or
			// unlock it) to match the radio state.
			this.onRadioButton_AddressTypeChanged( this.radioButton_AllAddressSelect.Checked ? this.radioButton_AllAddressSelect : this.radioButton_SelectAddress, e );

			// The key is this method's name, and each caption is formatted with its minute count;
			// the cooling and heating pairs get identical texts.
			this.radioButton_Cooling1hRun.Text = LanguageManager.Get( LangID, MethodBase.GetCurrentMethod().Name, TestToolParameter.DriveDataCollection_MonitorMinutes1 ).Text;
			this.radioButton_Cooling2hRun.Text = LanguageManager.Get( LangID, MethodBase.GetCurrentMethod().Name, TestToolParameter.DriveDataCollection_MonitorMinutes2 ).Text;

			this.radioButton_Heating1hRun.Text = LanguageManager.Get( LangID, MethodBase.GetCurrentMethod().Name, TestToolParameter.DriveDataCollection_MonitorMinutes1 ).Text;
			this.radioButton_Heating2hRun.Text = LanguageManager.Get( LangID, MethodBase.GetCurrentMethod().Name, TestToolParameter.DriveDataCollection_MonitorMinutes2 ).Text;
		}
		
		/// <summary>アドレスの選択方式の選択状態が変更された時に呼ばれるメソッド</summary>
		private void onRadioButton_AddressTypeChanged( object sender, EventArgs e )
		{
			var radioButton = sender as RadioButton;
			// Switching radios fires this handler twice, once for the button losing its check and
			// once for the one gaining it; only the second does work.
			if ( !radioButton.Checked )
			{
				return; // いったんチェックが外されたケースのイベントだったら、何もしない
			}

			if ( radioButton.Equals( this.radioButton_AllAddressSelect ) )
			{// 「全アドレス選択」にチェックが入ったイベントだったら、選択中アドレスを記憶後、すべてのアドレスを選択中にする
				// Copies the selection into a new list before SelectAll overwrites it in the grid.
				this.AddressList = this.MultiSelectAddressControl.AddressList.Select( item => item ).ToList();
				this.MultiSelectAddressControl.SelectAll();
				this.MultiSelectAddressControl.CanUserChenged = false; // しかし、ユーザーの操作では切り替わらないようにする
			}
			else if ( radioButton.Equals( this.radioButton_SelectAddress ) )
			{// 「アドレス選択」にチェックが入ったイベントだったら、記憶していた選択中アドレスを反映する
				// Unlocked before the saved list is applied, so the user can edit the restored
				// selection.
				this.MultiSelectAddressControl.CanUserChenged = true;
				this.MultiSelectAddressControl.AddressList = this.AddressList;
			}
		}

		/// <summary>運転データ収集のチェック状態が切り替わった時に呼ばれるメソッド</summary>
		private void onCheckBoxDriveDataCollection_CheckedChanged( object sender, EventArgs e )
		{
			// The details panel appears only while drive data collection is checked.
			this.verticalPanel_DataCollectionDetails.Visible = this.checkBox_DriveDataCollection.Checked;
		}

		/// <summary>ドライブ冷却のチェック状態が切り替わった時に呼ばれるメソッド</summary>
		private void onCheckBoxDriveCooling_CheckedChanged( object sender, EventArgs e )
		{
			var checkBox = sender as CheckBox;
			// Only enablement follows the check box; which duration is selected is kept and still
			// read by GetSettings when the drive is on.
			this.radioButton_Cooling1hRun.Enabled = checkBox.Checked;
			this.radioButton_Cooling2hRun.Enabled = checkBox.Checked;
		}

		/// <summary>ドライブ加熱のチェック状態が切り替わった時に呼ばれるメソッド</summary>
		private void onCheckBoxDriveHeating_CheckedChanged( object sender, EventArgs e )
		{
			var checkBox = sender as CheckBox;
			this.radioButton_Heating1hRun.Enabled = checkBox.Checked;
			this.radioButton_Heating2hRun.Enabled = checkBox.Checked;
		}

		private void onButton_SelectSavePath_Click( object sender, EventArgs e )
		{
			// Pre-selects the current folder only if it still exists; otherwise the browser opens
			// with whatever path it last held.
			if ( Directory.Exists( this.textBox_SaveFolderPath.Text ) )
			{
				this.folderBrowserDialog.SelectedPath = this.textBox_SaveFolderPath.Text;
			}
			this.folderBrowserDialog.Description = LanguageManager.Get( LangID, MethodBase.GetCurrentMethod().Name ).Text;

			DialogResult result = this.folderBrowserDialog.ShowDialog( this );
			// On cancel the text box keeps its old path; since the box is read-only, this dialog
			// and SetSettings are the only ways to set it.
			if ( result != DialogResult.OK )
			{
				return;
			}
			this.textBox_SaveFolderPath.Text = this.folderBrowserDialog.SelectedPath;
		}

		/// <summary>OKボタンの押下イベント</summary>
		private void onButton_OK_Click( object sender, EventArgs e )
		{
			// Every failed check appends one line, so the user sees all problems in a single
			// message.
			var msg = new StringBuilder();

			if ( !this.checkBox_ConnectionCheck.Checked && !this.checkBox_IncorrectAddressCheck.Checked && !this.checkBox_DriveDataCollection.Checked )
			{
				msg.AppendLine( LanguageManager.Get( LangID, "NoTestItem" ).Text );
			}

			if ( !this.MultiSelectAddressControl.AddressList.Any() )
			{
				msg.AppendLine( LanguageManager.Get( LangID, "NoAddress" ).Text );
			}

			// Drive data collection needs at least one of cooling or heating.
			if ( this.checkBox_DriveDataCollection.Checked && !this.checkBox_DriveCooling.Checked && !this.checkBox_DriveHeating.Checked )
			{
				msg.AppendLine( LanguageManager.Get( LangID, "NoDriveItem" ).Text );
			}

			if ( string.IsNullOrEmpty( this.textBox_DestinationName.Text ) )
			{
				msg.AppendLine( LanguageManager.Get( LangID, "EmptyDestinationName" ).Text );
			}

			// An empty name passes this check, because it has no invalid characters and matches no
			// reserved pattern, so it yields only the EmptyDestinationName line.
			if ( !IsValidFileName( this.textBox_DestinationName.Text ) )
			{
				msg.AppendLine( LanguageManager.Get( LangID, "InvalidDestinationName" ).Text );
			}

			// The folder must exist when OK is pressed, not only when it was picked.
			if ( string.IsNullOrEmpty( this.textBox_SaveFolderPath.Text ) || !Directory.Exists( this.textBox_SaveFolderPath.Text ) )
			{
				msg.AppendLine( LanguageManager.Get( LangID, "InvalidSaveFolder" ).Text );
			}

			// A true result means the combined length is too long.
			if ( this.CheckTestRunReportPath( this.textBox_SaveFolderPath.Text, this.textBox_DestinationName.Text ) )
			{
				msg.AppendLine( LanguageManager.Get( LangID, "TooLongReportPath" ).Text );
			}

			// Any message keeps the dialog open with DialogResult unchanged.
			if ( msg.Length > 0 )
			{
				MessageBox.Show( this, msg.ToString(),
					LanguageManager.Get( LangID, "WarningTitle" ).Text,
					MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 );
				return;
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>キャンセルボタンの押下イベント</summary>
		private void onButton_Cancel_Click( object sender, EventArgs e )
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		#endregion event

		/// <summary>設定セーブデータクラス用のインスタンスを返す</summary>
		public TestRunSettings GetSettings()
		{
			var setting = new TestRunSettings();

			setting.IsAddressAllSelect = false;
			// Manual mode reports exactly what is selected in the grid.
			setting.SelectedAddresses = this.MultiSelectAddressControl.AddressList.ToList();

			if ( this.radioButton_AllAddressSelect.Checked )
			{
				setting.IsAddressAllSelect = true;
				// All mode reports every address not marked Invalid, both Target and Unknown,
				// whatever the grid shows as selected.
				setting.SelectedAddresses = this.MultiSelectAddressControl.AddressStatusDictionary.Where( item => item.Value != MultiSelectAddressControl.EAddressStatus.Invalid ).Select( item => item.Key ).ToList(); // 無効でないアドレスをすべて選択する
			}

			setting.DoesConnectionCheck = this.checkBox_ConnectionCheck.Checked;
			setting.DoesIncorrectAddressCheck = this.checkBox_IncorrectAddressCheck.Checked;

			setting.DoesDriveDataCollection = this.checkBox_DriveDataCollection.Checked;
			setting.DdcSettings.DoesDriveCooling = this.checkBox_DriveCooling.Checked;
			setting.DdcSettings.DoesDriveHeating = this.checkBox_DriveHeating.Checked;

			if ( setting.DdcSettings.DoesDriveCooling )
			{
				// The minutes go into TimeSpan's minute field and overflow into hours, e.g. 90
				// gives 1:30:00. Durations are only written for a checked drive.
				setting.DdcSettings.TimeCoolingDrive = new TimeSpan( 0, this.radioButton_Cooling1hRun.Checked ? TestToolParameter.DriveDataCollection_MonitorMinutes1 : TestToolParameter.DriveDataCollection_MonitorMinutes2, 0 );
			}
			if ( setting.DdcSettings.DoesDriveHeating )
			{
				setting.DdcSettings.TimeHeatingDrive = new TimeSpan( 0, this.radioButton_Heating1hRun.Checked ? TestToolParameter.DriveDataCollection_MonitorMinutes1 : TestToolParameter.DriveDataCollection_MonitorMinutes2, 0 );
			}

			setting.CustomerName = this.textBox_DestinationName.Text;
			setting.SaveFolderPath = this.textBox_SaveFolderPath.Text;

			return setting;
		}

		/// <summary>設定セーブデータクラスから設定値を復元し、設定する</summary>
		public void SetSettings( TestRunSettings setting )
		{
			// Checking the manual radio first fires the handler, which restores the old saved
			// list; the block below then replaces it with the loaded addresses.
			this.radioButton_SelectAddress.Checked = !setting.IsAddressAllSelect;
			this.radioButton_AllAddressSelect.Checked = setting.IsAddressAllSelect;

			if ( this.radioButton_SelectAddress.Checked )
			{
				// Sets both the saved list and the grid, so a later round trip through "all
				// addresses" brings these addresses back.
				this.AddressList = setting.SelectedAddresses.ToList();
				this.MultiSelectAddressControl.AddressList = setting.SelectedAddresses.ToList();
			}

			this.checkBox_ConnectionCheck.Checked = setting.DoesConnectionCheck;
			this.checkBox_IncorrectAddressCheck.Checked = setting.DoesIncorrectAddressCheck;
			this.checkBox_DriveDataCollection.Checked = setting.DoesDriveDataCollection;
			this.checkBox_DriveCooling.Checked = setting.DdcSettings.DoesDriveCooling;
			this.checkBox_DriveHeating.Checked = setting.DdcSettings.DoesDriveHeating;

			if ( setting.DdcSettings.DoesDriveCooling )
			{
				// Only an exact match with the first minute setting picks the first radio; any
				// other duration, including zero, falls to the second.
				if ( setting.DdcSettings.TimeCoolingDrive.TotalMinutes == TestToolParameter.DriveDataCollection_MonitorMinutes1 )
				{
					this.radioButton_Cooling1hRun.Checked = true;
				}
				else
				{
					this.radioButton_Cooling2hRun.Checked = true;
				}
			}

			if ( setting.DdcSettings.DoesDriveHeating )
			{
				if ( setting.DdcSettings.TimeHeatingDrive.TotalMinutes == TestToolParameter.DriveDataCollection_MonitorMinutes1 )
				{
					this.radioButton_Heating1hRun.Checked = true;
				}
				else
				{
					this.radioButton_Heating2hRun.Checked = true;
				}
			}

			this.textBox_DestinationName.Text = setting.CustomerName;
			this.textBox_SaveFolderPath.Text = setting.SaveFolderPath;
		}

		/// <summary>モードを反映する</summary>
		private void ApplyMode( eMode mode )
		{
			// TestRun mode keeps the designer layout unchanged.
			if ( mode == eMode.BranchPortCheckOnly )
			{// 「折出アドレス確認のみ」なら以下の反映を行う
				this.ApplyBranchPortCheckOnlyMode();
				return;
			}
		}

		/// <summary>モードを「折出確認のみ」にして反映する</summary>
		private void ApplyBranchPortCheckOnlyMode()
		{
			// 折出アドレス確認以外のチェックは外す
			this.checkBox_ConnectionCheck.Checked = false;
			// Leaves the incorrect-address check as the only test item.
			this.checkBox_IncorrectAddressCheck.Checked = true;
			this.checkBox_DriveDataCollection.Checked = false;

			// 左記以外のユーザーコントロールを非表示に
			this.verticalPanel_TestRunItem.Visible = false;
			this.verticalPanel_DataCollectionDetails.Visible = false;
			// Panels are shifted first; PreferredSize then shrinks the form to the panels still
			// showing.
			this.ResizeTestRunSettingForm();
			this.Size = this.PreferredSize;
		}

		/// <summary>試運転ツール設定ダイアログのサイズを設定する</summary>
		private void ResizeTestRunSettingForm()
		{
			var existenceControls = new List<Panel>();

			// Walks the form's direct child panels from the bottom up. Each hidden panel moves
			// every panel already passed, meaning those below it, up by its height plus vertical
			// margin. Hiding the details panel (height 100) and the test-item panel (height 142)
			// lifts the save and button panels by both amounts.
			foreach ( Panel panel in this.Controls.OfType<Panel>().OrderByDescending( item => item.Top ) )
			{
				if ( !panel.Visible )
				{// 非表示になっていたら、すでに存在しているコントロールを非表示になったコントロールの分だけ上にずらす
					foreach ( Panel addedPanel in existenceControls )
					{
						addedPanel.Top -= panel.Height + panel.Margin.Vertical;
					}
				}
				existenceControls.Add( panel );
			}
		}

		/// <summary>ファイル名にとして使用可能な文字列かをチェック</summary>
		/// <param name="fileName">チェック対象名</param>
		private bool IsValidFileName( string fileName )
		{
			// Any character the file system forbids in a name rejects it outright.
			if ( fileName.IndexOfAny( Path.GetInvalidFileNameChars() ) >= 0 )
			{
				return false;
			}

			// 予約済み文字列
			var reservedFileNames = new List<string>() {
				@"^CON(\.|$)",
				@"^AUX(\.|$)",
				@"^PRN(\.|$)",
				@"^NUL(\.|$)",
				@"^COM[0-9](\.|$)",
				@"^LPT[0-9](\.|$)"
			};

			// Reserved device names are rejected alone or followed by a dot, in any case: "con"
			// and "Com1.txt" fail, while "CONSOLE" passes.
			if ( reservedFileNames.FindAll( pattern => Regex.IsMatch( fileName, pattern, RegexOptions.IgnoreCase ) ).Count != 0 )
			{
				return false;
			}

			return true;
		}

		/// <summary>試運転ツールレポートのパス文字数チェック</summary>
		/// <param name="folderPath">保存先フォルダーパス</param>
		/// <param name="changeFileName">レポートファイル名</param>
		private bool CheckTestRunReportPath( string folderPath, string changeFileName )
		{
			// True when folder and name together reach 207 characters (260 minus 53); e.g. a
			// 200-character folder plus a 7-character name fails.
			var maxPath = 260;

			// フォルダーパスとファイル名の文字数の合計が上限を超えないか
			if ( folderPath.Length + changeFileName.Length >= maxPath - 53 )
			{
				return true;
			}
			return false;
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion method

		#region WindowsFormsDesignerGenerated

		#region variable

		private IContainer components;

		private CheckBox checkBox_IncorrectAddressCheck;
		private RadioButton radioButton_AllAddressSelect, radioButton_SelectAddress;
		/// <summary>
		/// The designer lays out 50 buttons in 10 columns starting at address 51.
		/// </summary>
		private MultiSelectAddressControl MultiSelectAddressControl;
		private Button button_OK;
		private Button button_Cancel;
		private Label label_ConnectionCheck, label_Header_Address;
		private Label label_Header_TestRunItem;
		private Panel verticalPanel_TestRunItem, verticalPanel_DataCollectionDetails;
		private Panel panel_DriveCooling;
		private Panel verticalPanel_AddressItem, verticalAccent_AddressItem;
		private Label label_Header_DriveDataCollection;
		private Panel panel_OKCancelButton;
		private RadioButton radioButton_Cooling1hRun;
		private RadioButton radioButton_Cooling2hRun;
		private CheckBox checkBox_DriveCooling;
		private Panel panel_DriveHeating;
		private RadioButton radioButton_Heating1hRun;
		private RadioButton radioButton_Heating2hRun;
		private CheckBox checkBox_DriveHeating;
		private Label label_DriveDataCollection;
		private Panel verticalAccent_TestRunItem, verticalAccent_DataCollectionDetails;
		private FolderBrowserDialog folderBrowserDialog;
		private Panel verticalPanel_SaveDestination;
		private Label label_Header_SaveDestination;
		private Panel verticalAccent_SaveDestination;
		private Label label_SaveFolderPath, label_DestinationName;
		private TextBox textBox_SaveFolderPath;
		/// <summary>
		/// The designer caps this box at 32 characters.
		/// </summary>
		private TextBox textBox_DestinationName;
		private Button button_SelectSavePath;
		private Label label_IncorrectAddressCheck;
		private CheckBox checkBox_ConnectionCheck;
		private CheckBox checkBox_DriveDataCollection;

		#endregion variable

		#region setting

		/// <summary>
		/// Builds the five stacked panels in the designer layout and wires every event handler this
		/// form uses; the panels' Top values drive ResizeTestRunSettingForm.
		/// </summary>
		private void InitializeComponent()
		{
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.verticalPanel_TestRunItem = new System.Windows.Forms.Panel();
			this.label_IncorrectAddressCheck = new System.Windows.Forms.Label();
			this.checkBox_IncorrectAddressCheck = new System.Windows.Forms.CheckBox();
			this.label_DriveDataCollection = new System.Windows.Forms.Label();
			this.label_ConnectionCheck = new System.Windows.Forms.Label();
			this.checkBox_ConnectionCheck = new System.Windows.Forms.CheckBox();
			this.checkBox_DriveDataCollection = new System.Windows.Forms.CheckBox();
			this.label_Header_TestRunItem = new System.Windows.Forms.Label();
			this.verticalAccent_TestRunItem = new System.Windows.Forms.Panel();
			this.verticalPanel_SaveDestination = new System.Windows.Forms.Panel();
			this.button_SelectSavePath = new System.Windows.Forms.Button();
			this.label_SaveFolderPath = new System.Windows.Forms.Label();
			this.label_DestinationName = new System.Windows.Forms.Label();
			this.textBox_SaveFolderPath = new System.Windows.Forms.TextBox();
			this.textBox_DestinationName = new System.Windows.Forms.TextBox();
			this.label_Header_SaveDestination = new System.Windows.Forms.Label();
			this.verticalAccent_SaveDestination = new System.Windows.Forms.Panel();
			this.verticalPanel_DataCollectionDetails = new System.Windows.Forms.Panel();
			this.panel_DriveHeating = new System.Windows.Forms.Panel();
			this.radioButton_Heating2hRun = new System.Windows.Forms.RadioButton();
			this.radioButton_Heating1hRun = new System.Windows.Forms.RadioButton();
			this.checkBox_DriveHeating = new System.Windows.Forms.CheckBox();
			this.panel_DriveCooling = new System.Windows.Forms.Panel();
			this.radioButton_Cooling2hRun = new System.Windows.Forms.RadioButton();
			this.radioButton_Cooling1hRun = new System.Windows.Forms.RadioButton();
			this.checkBox_DriveCooling = new System.Windows.Forms.CheckBox();
			this.label_Header_DriveDataCollection = new System.Windows.Forms.Label();
			this.verticalAccent_DataCollectionDetails = new System.Windows.Forms.Panel();
			this.verticalPanel_AddressItem = new System.Windows.Forms.Panel();
			this.verticalAccent_AddressItem = new System.Windows.Forms.Panel();
			this.MultiSelectAddressControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.MultiSelectAddressControl();
			this.label_Header_Address = new System.Windows.Forms.Label();
			this.radioButton_AllAddressSelect = new System.Windows.Forms.RadioButton();
			this.radioButton_SelectAddress = new System.Windows.Forms.RadioButton();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.panel_OKCancelButton = new System.Windows.Forms.Panel();
			this.verticalPanel_TestRunItem.SuspendLayout();
			this.verticalPanel_SaveDestination.SuspendLayout();
			this.verticalPanel_DataCollectionDetails.SuspendLayout();
			this.panel_DriveHeating.SuspendLayout();
			this.panel_DriveCooling.SuspendLayout();
			this.verticalPanel_AddressItem.SuspendLayout();
			this.panel_OKCancelButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// verticalPanel_TestRunItem
			// 
			this.verticalPanel_TestRunItem.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
			this.verticalPanel_TestRunItem.Controls.Add( this.label_IncorrectAddressCheck );
			this.verticalPanel_TestRunItem.Controls.Add( this.checkBox_IncorrectAddressCheck );
			this.verticalPanel_TestRunItem.Controls.Add( this.label_DriveDataCollection );
			this.verticalPanel_TestRunItem.Controls.Add( this.label_ConnectionCheck );
			this.verticalPanel_TestRunItem.Controls.Add( this.checkBox_ConnectionCheck );
			this.verticalPanel_TestRunItem.Controls.Add( this.checkBox_DriveDataCollection );
			this.verticalPanel_TestRunItem.Controls.Add( this.label_Header_TestRunItem );
			this.verticalPanel_TestRunItem.Controls.Add( this.verticalAccent_TestRunItem );
			this.verticalPanel_TestRunItem.Location = new System.Drawing.Point( 2, 2 );
			this.verticalPanel_TestRunItem.Name = "verticalPanel_TestRunItem";
			this.verticalPanel_TestRunItem.Size = new System.Drawing.Size( 739, 142 );
			this.verticalPanel_TestRunItem.TabIndex = 0;
			// 
			// label_IncorrectAddressCheck
			// 
			this.label_IncorrectAddressCheck.AutoSize = true;
			this.label_IncorrectAddressCheck.Location = new System.Drawing.Point( 296, 74 );
			this.label_IncorrectAddressCheck.Name = "label_IncorrectAddressCheck";
			this.label_IncorrectAddressCheck.Size = new System.Drawing.Size( 305, 15 );
			this.label_IncorrectAddressCheck.TabIndex = 6;
			this.label_IncorrectAddressCheck.Text = "label_IncorrectAddressCheck";
			// 
			// checkBox_IncorrectAddressCheck
			// 
			this.checkBox_IncorrectAddressCheck.Checked = true;
			this.checkBox_IncorrectAddressCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_IncorrectAddressCheck.Location = new System.Drawing.Point( 28, 63 );
			this.checkBox_IncorrectAddressCheck.Name = "checkBox_IncorrectAddressCheck";
			this.checkBox_IncorrectAddressCheck.Size = new System.Drawing.Size( 275, 40 );
			this.checkBox_IncorrectAddressCheck.TabIndex = 3;
			this.checkBox_IncorrectAddressCheck.Text = "checkBox_IncorrectAddressCheck";
			this.checkBox_IncorrectAddressCheck.UseVisualStyleBackColor = true;
			// 
			// label_DriveDataCollection
			// 
			this.label_DriveDataCollection.AutoSize = true;
			this.label_DriveDataCollection.Location = new System.Drawing.Point( 296, 111 );
			this.label_DriveDataCollection.Name = "label_DriveDataCollection";
			this.label_DriveDataCollection.Size = new System.Drawing.Size( 156, 15 );
			this.label_DriveDataCollection.TabIndex = 7;
			this.label_DriveDataCollection.Text = "label_DriveDataCollection";
			// 
			// label_ConnectionCheck
			// 
			this.label_ConnectionCheck.AutoSize = true;
			this.label_ConnectionCheck.Location = new System.Drawing.Point( 296, 37 );
			this.label_ConnectionCheck.Name = "label_ConnectionCheck";
			this.label_ConnectionCheck.Size = new System.Drawing.Size( 318, 15 );
			this.label_ConnectionCheck.TabIndex = 5;
			this.label_ConnectionCheck.Text = "label_ConnectionCheck";
			// 
			// checkBox_ConnectionCheck
			// 
			this.checkBox_ConnectionCheck.Checked = true;
			this.checkBox_ConnectionCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_ConnectionCheck.Location = new System.Drawing.Point( 28, 26 );
			this.checkBox_ConnectionCheck.Name = "checkBox_ConnectionCheck";
			this.checkBox_ConnectionCheck.Size = new System.Drawing.Size( 275, 40 );
			this.checkBox_ConnectionCheck.TabIndex = 2;
			this.checkBox_ConnectionCheck.Text = "checkBox_ConnectionCheck";
			this.checkBox_ConnectionCheck.UseVisualStyleBackColor = true;
			// 
			// checkBox_DriveDataCollection
			// 
			this.checkBox_DriveDataCollection.Checked = true;
			this.checkBox_DriveDataCollection.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_DriveDataCollection.Location = new System.Drawing.Point( 28, 100 );
			this.checkBox_DriveDataCollection.Name = "checkBox_DriveDataCollection";
			this.checkBox_DriveDataCollection.Size = new System.Drawing.Size( 275, 40 );
			this.checkBox_DriveDataCollection.TabIndex = 4;
			this.checkBox_DriveDataCollection.Text = "checkBox_DriveDataCollection";
			this.checkBox_DriveDataCollection.UseVisualStyleBackColor = true;
			this.checkBox_DriveDataCollection.CheckedChanged += new System.EventHandler( this.onCheckBoxDriveDataCollection_CheckedChanged );
			// 
			// label_Header_TestRunItem
			// 
			this.label_Header_TestRunItem.AutoSize = true;
			this.label_Header_TestRunItem.Location = new System.Drawing.Point( 25, 9 );
			this.label_Header_TestRunItem.Name = "label_Header_TestRunItem";
			this.label_Header_TestRunItem.Size = new System.Drawing.Size( 97, 15 );
			this.label_Header_TestRunItem.TabIndex = 1;
			this.label_Header_TestRunItem.Text = "label_Header_TestRunItem";
			// 
			// verticalAccent_TestRunItem
			// 
			this.verticalAccent_TestRunItem.BackColor = System.Drawing.Color.Black;
			this.verticalAccent_TestRunItem.Location = new System.Drawing.Point( 10, 12 );
			this.verticalAccent_TestRunItem.Name = "verticalAccent_TestRunItem";
			this.verticalAccent_TestRunItem.Size = new System.Drawing.Size( 10, 10 );
			this.verticalAccent_TestRunItem.TabIndex = 0;
			// 
			// verticalPanel_SaveDestination
			// 
			this.verticalPanel_SaveDestination.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
			this.verticalPanel_SaveDestination.Controls.Add( this.button_SelectSavePath );
			this.verticalPanel_SaveDestination.Controls.Add( this.label_SaveFolderPath );
			this.verticalPanel_SaveDestination.Controls.Add( this.label_DestinationName );
			this.verticalPanel_SaveDestination.Controls.Add( this.textBox_SaveFolderPath );
			this.verticalPanel_SaveDestination.Controls.Add( this.textBox_DestinationName );
			this.verticalPanel_SaveDestination.Controls.Add( this.label_Header_SaveDestination );
			this.verticalPanel_SaveDestination.Controls.Add( this.verticalAccent_SaveDestination );
			this.verticalPanel_SaveDestination.Location = new System.Drawing.Point( 2, 473 );
			this.verticalPanel_SaveDestination.Name = "verticalPanel_SaveDestination";
			this.verticalPanel_SaveDestination.Size = new System.Drawing.Size( 739, 96 );
			this.verticalPanel_SaveDestination.TabIndex = 3;
			// 
			// button_SelectSavePath
			// 
			this.button_SelectSavePath.Location = new System.Drawing.Point( 611, 59 );
			this.button_SelectSavePath.Name = "button_SelectSavePath";
			this.button_SelectSavePath.Size = new System.Drawing.Size( 94, 30 );
			this.button_SelectSavePath.TabIndex = 6;
			this.button_SelectSavePath.Text = "button_SelectSavePath";
			this.button_SelectSavePath.UseVisualStyleBackColor = true;
			this.button_SelectSavePath.Click += new System.EventHandler( this.onButton_SelectSavePath_Click );
			// 
			// label_SaveFolderPath
			// 
			this.label_SaveFolderPath.AutoSize = true;
			this.label_SaveFolderPath.Location = new System.Drawing.Point( 35, 65 );
			this.label_SaveFolderPath.Name = "label_SaveFolderPath";
			this.label_SaveFolderPath.Size = new System.Drawing.Size( 95, 15 );
			this.label_SaveFolderPath.TabIndex = 4;
			this.label_SaveFolderPath.Text = "label_SaveFolderPath";
			// 
			// label_DestinationName
			// 
			this.label_DestinationName.AutoSize = true;
			this.label_DestinationName.Location = new System.Drawing.Point( 35, 36 );
			this.label_DestinationName.Name = "label_DestinationName";
			this.label_DestinationName.Size = new System.Drawing.Size( 52, 15 );
			this.label_DestinationName.TabIndex = 2;
			this.label_DestinationName.Text = "label_DestinationName";
			// 
			// textBox_SaveFolderPath
			// 
			this.textBox_SaveFolderPath.BackColor = System.Drawing.SystemColors.Window;
			this.textBox_SaveFolderPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_SaveFolderPath.Location = new System.Drawing.Point( 263, 63 );
			this.textBox_SaveFolderPath.Name = "textBox_SaveFolderPath";
			this.textBox_SaveFolderPath.ReadOnly = true;
			this.textBox_SaveFolderPath.Size = new System.Drawing.Size( 338, 22 );
			this.textBox_SaveFolderPath.TabIndex = 5;
			this.textBox_SaveFolderPath.TabStop = false;
			// 
			// textBox_DestinationName
			// 
			this.textBox_DestinationName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_DestinationName.Location = new System.Drawing.Point( 263, 34 );
			this.textBox_DestinationName.MaxLength = 32;
			this.textBox_DestinationName.Name = "textBox_DestinationName";
			this.textBox_DestinationName.Size = new System.Drawing.Size( 338, 22 );
			this.textBox_DestinationName.TabIndex = 3;
			// 
			// label_Header_SaveDestination
			// 
			this.label_Header_SaveDestination.AutoSize = true;
			this.label_Header_SaveDestination.Location = new System.Drawing.Point( 25, 9 );
			this.label_Header_SaveDestination.Name = "label_Header_SaveDestination";
			this.label_Header_SaveDestination.Size = new System.Drawing.Size( 109, 15 );
			this.label_Header_SaveDestination.TabIndex = 1;
			this.label_Header_SaveDestination.Text = "label_Header_SaveDestination";
			// 
			// verticalAccent_SaveDestination
			// 
			this.verticalAccent_SaveDestination.BackColor = System.Drawing.Color.Black;
			this.verticalAccent_SaveDestination.Location = new System.Drawing.Point( 10, 12 );
			this.verticalAccent_SaveDestination.Name = "verticalAccent_SaveDestination";
			this.verticalAccent_SaveDestination.Size = new System.Drawing.Size( 10, 10 );
			this.verticalAccent_SaveDestination.TabIndex = 0;
			// 
			// verticalPanel_DataCollectionDetails
			// 
			this.verticalPanel_DataCollectionDetails.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
			this.verticalPanel_DataCollectionDetails.Controls.Add( this.panel_DriveHeating );
			this.verticalPanel_DataCollectionDetails.Controls.Add( this.panel_DriveCooling );
			this.verticalPanel_DataCollectionDetails.Controls.Add( this.label_Header_DriveDataCollection );
			this.verticalPanel_DataCollectionDetails.Controls.Add( this.verticalAccent_DataCollectionDetails );
			this.verticalPanel_DataCollectionDetails.Location = new System.Drawing.Point( 2, 372 );
			this.verticalPanel_DataCollectionDetails.Name = "verticalPanel_DataCollectionDetails";
			this.verticalPanel_DataCollectionDetails.Size = new System.Drawing.Size( 739, 100 );
			this.verticalPanel_DataCollectionDetails.TabIndex = 2;
			// 
			// panel_DriveHeating
			// 
			this.panel_DriveHeating.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
			this.panel_DriveHeating.Controls.Add( this.radioButton_Heating2hRun );
			this.panel_DriveHeating.Controls.Add( this.radioButton_Heating1hRun );
			this.panel_DriveHeating.Controls.Add( this.checkBox_DriveHeating );
			this.panel_DriveHeating.Location = new System.Drawing.Point( 28, 63 );
			this.panel_DriveHeating.Name = "panel_DriveHeating";
			this.panel_DriveHeating.Size = new System.Drawing.Size( 697, 29 );
			this.panel_DriveHeating.TabIndex = 3;
			// 
			// radioButton_Heating2hRun
			// 
			this.radioButton_Heating2hRun.AutoSize = true;
			this.radioButton_Heating2hRun.Checked = true;
			this.radioButton_Heating2hRun.Location = new System.Drawing.Point( 349, 6 );
			this.radioButton_Heating2hRun.Name = "radioButton_Heating2hRun";
			this.radioButton_Heating2hRun.Size = new System.Drawing.Size( 56, 19 );
			this.radioButton_Heating2hRun.TabIndex = 2;
			this.radioButton_Heating2hRun.TabStop = true;
			this.radioButton_Heating2hRun.Text = "radioButton1";
			this.radioButton_Heating2hRun.UseVisualStyleBackColor = true;
			// 
			// radioButton_Heating1hRun
			// 
			this.radioButton_Heating1hRun.AutoSize = true;
			this.radioButton_Heating1hRun.Location = new System.Drawing.Point( 206, 6 );
			this.radioButton_Heating1hRun.Name = "radioButton_Heating1hRun";
			this.radioButton_Heating1hRun.Size = new System.Drawing.Size( 56, 19 );
			this.radioButton_Heating1hRun.TabIndex = 1;
			this.radioButton_Heating1hRun.Text = "radioButton2";
			this.radioButton_Heating1hRun.UseVisualStyleBackColor = true;
			// 
			// checkBox_DriveHeating
			// 
			this.checkBox_DriveHeating.AutoSize = true;
			this.checkBox_DriveHeating.Checked = true;
			this.checkBox_DriveHeating.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_DriveHeating.Location = new System.Drawing.Point( 3, 6 );
			this.checkBox_DriveHeating.Name = "checkBox_DriveHeating";
			this.checkBox_DriveHeating.Size = new System.Drawing.Size( 56, 19 );
			this.checkBox_DriveHeating.TabIndex = 0;
			this.checkBox_DriveHeating.Text = "checkBox1";
			this.checkBox_DriveHeating.UseVisualStyleBackColor = true;
			this.checkBox_DriveHeating.CheckedChanged += new System.EventHandler( this.onCheckBoxDriveHeating_CheckedChanged );
			// 
			// panel_DriveCooling
			// 
			this.panel_DriveCooling.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
			this.panel_DriveCooling.Controls.Add( this.radioButton_Cooling2hRun );
			this.panel_DriveCooling.Controls.Add( this.radioButton_Cooling1hRun );
			this.panel_DriveCooling.Controls.Add( this.checkBox_DriveCooling );
			this.panel_DriveCooling.Location = new System.Drawing.Point( 28, 30 );
			this.panel_DriveCooling.Name = "panel_DriveCooling";
			this.panel_DriveCooling.Size = new System.Drawing.Size( 697, 29 );
			this.panel_DriveCooling.TabIndex = 2;
			// 
			// radioButton_Cooling2hRun
			// 
			this.radioButton_Cooling2hRun.AutoSize = true;
			this.radioButton_Cooling2hRun.Checked = true;
			this.radioButton_Cooling2hRun.Location = new System.Drawing.Point( 349, 5 );
			this.radioButton_Cooling2hRun.Name = "radioButton_Cooling2hRun";
			this.radioButton_Cooling2hRun.Size = new System.Drawing.Size( 56, 19 );
			this.radioButton_Cooling2hRun.TabIndex = 2;
			this.radioButton_Cooling2hRun.TabStop = true;
			this.radioButton_Cooling2hRun.Text = "radioButton1";
			this.radioButton_Cooling2hRun.UseVisualStyleBackColor = true;
			// 
			// radioButton_Cooling1hRun
			// 
			this.radioButton_Cooling1hRun.AutoSize = true;
			this.radioButton_Cooling1hRun.Location = new System.Drawing.Point( 206, 5 );
			this.radioButton_Cooling1hRun.Name = "radioButton_Cooling1hRun";
			this.radioButton_Cooling1hRun.Size = new System.Drawing.Size( 56, 19 );
			this.radioButton_Cooling1hRun.TabIndex = 1;
			this.radioButton_Cooling1hRun.Text = "radioButton2";
			this.radioButton_Cooling1hRun.UseVisualStyleBackColor = true;
			// 
			// checkBox_DriveCooling
			// 
			this.checkBox_DriveCooling.AutoSize = true;
			this.checkBox_DriveCooling.Checked = true;
			this.checkBox_DriveCooling.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_DriveCooling.Location = new System.Drawing.Point( 3, 6 );
			this.checkBox_DriveCooling.Name = "checkBox_DriveCooling";
			this.checkBox_DriveCooling.Size = new System.Drawing.Size( 56, 19 );
			this.checkBox_DriveCooling.TabIndex = 0;
			this.checkBox_DriveCooling.Text = "checkBox1";
			this.checkBox_DriveCooling.UseVisualStyleBackColor = true;
			this.checkBox_DriveCooling.CheckedChanged += new System.EventHandler( this.onCheckBoxDriveCooling_CheckedChanged );
			// 
			// label_Header_DriveDataCollection
			// 
			this.label_Header_DriveDataCollection.AutoSize = true;
			this.label_Header_DriveDataCollection.Location = new System.Drawing.Point( 25, 9 );
			this.label_Header_DriveDataCollection.Name = "label_Header_DriveDataCollection";
			this.label_Header_DriveDataCollection.Size = new System.Drawing.Size( 192, 15 );
			this.label_Header_DriveDataCollection.TabIndex = 1;
			this.label_Header_DriveDataCollection.Text = "label_Header_DriveDataCollection";
			// 
			// verticalAccent_DataCollectionDetails
			// 
			this.verticalAccent_DataCollectionDetails.BackColor = System.Drawing.Color.Black;
			this.verticalAccent_DataCollectionDetails.Location = new System.Drawing.Point( 10, 12 );
			this.verticalAccent_DataCollectionDetails.Name = "verticalAccent_DataCollectionDetails";
			this.verticalAccent_DataCollectionDetails.Size = new System.Drawing.Size( 10, 10 );
			this.verticalAccent_DataCollectionDetails.TabIndex = 0;
			// 
			// verticalPanel_AddressItem
			// 
			this.verticalPanel_AddressItem.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
			this.verticalPanel_AddressItem.Controls.Add( this.verticalAccent_AddressItem );
			this.verticalPanel_AddressItem.Controls.Add( this.MultiSelectAddressControl );
			this.verticalPanel_AddressItem.Controls.Add( this.label_Header_Address );
			this.verticalPanel_AddressItem.Controls.Add( this.radioButton_AllAddressSelect );
			this.verticalPanel_AddressItem.Controls.Add( this.radioButton_SelectAddress );
			this.verticalPanel_AddressItem.Location = new System.Drawing.Point( 2, 145 );
			this.verticalPanel_AddressItem.Name = "verticalPanel_AddressItem";
			this.verticalPanel_AddressItem.Size = new System.Drawing.Size( 739, 226 );
			this.verticalPanel_AddressItem.TabIndex = 1;
			// 
			// verticalAccent_AddressItem
			// 
			this.verticalAccent_AddressItem.BackColor = System.Drawing.Color.Black;
			this.verticalAccent_AddressItem.Location = new System.Drawing.Point( 10, 12 );
			this.verticalAccent_AddressItem.Name = "verticalAccent_AddressItem";
			this.verticalAccent_AddressItem.Size = new System.Drawing.Size( 10, 10 );
			this.verticalAccent_AddressItem.TabIndex = 0;
			// 
			// MultiSelectAddressControl
			// 
			this.MultiSelectAddressControl.AutoSize = true;
			this.MultiSelectAddressControl.ButtonColumn = 10;
			this.MultiSelectAddressControl.ButtonCount = 50;
			this.MultiSelectAddressControl.ButtonMargin = new System.Drawing.Size( 2, 2 );
			this.MultiSelectAddressControl.ButtonSize = new System.Drawing.Size( 40, 25 );
			this.MultiSelectAddressControl.ButtonStart = 51;
			this.MultiSelectAddressControl.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.MultiSelectAddressControl.Location = new System.Drawing.Point( 210, 83 );
			this.MultiSelectAddressControl.Name = "MultiSelectAddressControl";
			this.MultiSelectAddressControl.Size = new System.Drawing.Size( 418, 133 );
			this.MultiSelectAddressControl.TabIndex = 4;
			// 
			// label_Header_Address
			// 
			this.label_Header_Address.AutoSize = true;
			this.label_Header_Address.Location = new System.Drawing.Point( 25, 9 );
			this.label_Header_Address.Name = "label_Header_Address";
			this.label_Header_Address.Size = new System.Drawing.Size( 110, 15 );
			this.label_Header_Address.TabIndex = 1;
			this.label_Header_Address.Text = "label_Header_Address";
			// 
			// radioButton_AllAddressSelect
			// 
			this.radioButton_AllAddressSelect.AutoSize = true;
			this.radioButton_AllAddressSelect.Checked = true;
			this.radioButton_AllAddressSelect.Location = new System.Drawing.Point( 28, 33 );
			this.radioButton_AllAddressSelect.Name = "radioButton_AllAddressSelect";
			this.radioButton_AllAddressSelect.Size = new System.Drawing.Size( 83, 19 );
			this.radioButton_AllAddressSelect.TabIndex = 2;
			this.radioButton_AllAddressSelect.TabStop = true;
			this.radioButton_AllAddressSelect.Text = "radioButton_All";
			this.radioButton_AllAddressSelect.UseVisualStyleBackColor = true;
			this.radioButton_AllAddressSelect.CheckedChanged += new System.EventHandler( this.onRadioButton_AddressTypeChanged );
			// 
			// radioButton_SelectAddress
			// 
			this.radioButton_SelectAddress.AutoSize = true;
			this.radioButton_SelectAddress.Location = new System.Drawing.Point( 28, 60 );
			this.radioButton_SelectAddress.Name = "radioButton_SelectAddress";
			this.radioButton_SelectAddress.Size = new System.Drawing.Size( 85, 19 );
			this.radioButton_SelectAddress.TabIndex = 3;
			this.radioButton_SelectAddress.Text = "radioButton_select";
			this.radioButton_SelectAddress.UseVisualStyleBackColor = true;
			this.radioButton_SelectAddress.CheckedChanged += new System.EventHandler( this.onRadioButton_AddressTypeChanged );
			// 
			// button_Cancel
			// 
			this.button_Cancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.button_Cancel.Location = new System.Drawing.Point( 482, 5 );
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size( 120, 40 );
			this.button_Cancel.TabIndex = 4;
			this.button_Cancel.Text = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler( this.onButton_Cancel_Click );
			// 
			// button_OK
			// 
			this.button_OK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.button_OK.Location = new System.Drawing.Point( 608, 5 );
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size( 120, 40 );
			this.button_OK.TabIndex = 5;
			this.button_OK.Text = "button_OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler( this.onButton_OK_Click );
			// 
			// panel_OKCancelButton
			// 
			this.panel_OKCancelButton.Controls.Add( this.button_Cancel );
			this.panel_OKCancelButton.Controls.Add( this.button_OK );
			this.panel_OKCancelButton.Location = new System.Drawing.Point( 2, 570 );
			this.panel_OKCancelButton.Name = "panel_OKCancelButton";
			this.panel_OKCancelButton.Size = new System.Drawing.Size( 739, 50 );
			this.panel_OKCancelButton.TabIndex = 6;
			// 
			// TestRunSettingForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size( 744, 622 );
			this.Controls.Add( this.verticalPanel_TestRunItem );
			this.Controls.Add( this.verticalPanel_AddressItem );
			this.Controls.Add( this.verticalPanel_DataCollectionDetails );
			this.Controls.Add( this.panel_OKCancelButton );
			this.Controls.Add( this.verticalPanel_SaveDestination );
			this.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "TestRunSettingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TestRunStreamSettingForm";
			this.Load += new System.EventHandler( this.TestRunSettingForm_Load );
			this.verticalPanel_TestRunItem.ResumeLayout( false );
			this.verticalPanel_TestRunItem.PerformLayout();
			this.verticalPanel_SaveDestination.ResumeLayout( false );
			this.verticalPanel_SaveDestination.PerformLayout();
			this.verticalPanel_DataCollectionDetails.ResumeLayout( false );
			this.verticalPanel_DataCollectionDetails.PerformLayout();
			this.panel_DriveHeating.ResumeLayout( false );
			this.panel_DriveHeating.PerformLayout();
			this.panel_DriveCooling.ResumeLayout( false );
			this.panel_DriveCooling.PerformLayout();
			this.verticalPanel_AddressItem.ResumeLayout( false );
			this.verticalPanel_AddressItem.PerformLayout();
			this.panel_OKCancelButton.ResumeLayout( false );
			this.ResumeLayout( false );
		}
		#endregion setting

		#endregion WindowsFormsDesignerGenerated
	}
}
