/*
 * Debug launch dialog that builds a maintenance-library session and its connection settings, then
 * hands them out through static properties. On load it selects the first language and connection
 * entries and fills the COM port list. OK creates FunctionBehavior, the MainteToolNetLibrary
 * package and an OperateMode. For the MuteOffLine connection type it picks MN converter, G50 over
 * LAN or MQTT telemetry settings from the radio buttons, then connects, initializes and starts the
 * monitor manager. Write Messages instead dumps every message resource code with its EN and JP
 * texts to messages.txt as comma-separated lines, and MellaNiaEnv turns environment variables into
 * the OperateMode used by the MQTT option.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
	using System;
	using System.IO;
	using System.Text;
	using System.Linq;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using C1.Win.C1FlexGrid;
	using C1.Win.C1Input;
	using C1.Win.C1Command;
	using C1.Win.C1Chart;
	using C1.Win.C1List;
	using static MainProcess;
	using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
	using Selvaro.Framework.MaintenanceTool.UI;
	using static MessageForm;
	using Selvaro.Framework.CommunicationEngine.Mnet;
	using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

	/// <summary>
	/// The static properties carry the dialog's result: OnOk assigns them and, being static, they
	/// outlive the form; when a connection step fails, OnOk returns after they are set, so they
	/// then hold a session that did not connect.
	/// </summary>
	public class DebugSettingForm : Form
	{

		#region プロパティ

		/// <summary>
		/// Mtnetパッケージを取得・設定する
		/// </summary>
		public static MainteToolNetLibrary MtNetPackage { get; set; }

		/// <summary>
		/// システム情報を取得・設定する
		/// </summary>
		public static ApplicationInfo AppInfo { get; set; }

		/// <summary>
		/// 機能処理管理を取得・設定する
		/// </summary>
		internal static FunctionBehavior FunctionBehavior { get; set; }

		/// <summary>
		/// 他ツール連携用の表示設定を取得・設定する
		/// </summary>
		public static ValueDisplayTypeModel SettingValueDisplayType { get; set; }

		/// <summary>
		/// オペレートモードを取得・設定する
		/// </summary>
		public static OperateMode OperateMode { get; set; }

		/// <summary>
		/// モニターマネージャを取得・設定する
		/// </summary>
		public static IMonitorManager MonManager { get; set; }

		#endregion


		#region コンストラクタ

		/// <summary>
		/// DebugSettingFormを初期化する
		/// </summary>
		public DebugSettingForm()
		{
			// InitializeComponent wires OnLoad to Load and OnOk, OnCancel and OnWrite to the three
			// button Click events.
			this.InitializeComponent();
		}

		#endregion


		#region イベントハンドラ

		/// <summary>
		/// フォームロードイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnLoad(object sender, EventArgs e)
		{
			// Index 0 selects "Standard" and the MuteOffLine description, so with no changes OK
			// runs the offline branch with the MN converter radio button, which the designer
			// checks by default.
			this.cmbUiLanguage.SelectedIndex = 0;
			this.cmbConnectType.SelectedIndex = 0;

			// Comポート一覧を取得
			List<string> aryPortName = new List<string>();
			aryPortName.AddRange(System.IO.Ports.SerialPort.GetPortNames());
			// With no serial ports the list stays empty and nothing is selected; the MN converter
			// branch of OnOk then shows the NotSelectPort warning instead of parsing a port.
			if (aryPortName.Count == 0)
			{
				return;
			}
			// This is plain string order, so COM10 comes before COM2.
			aryPortName.Sort();
			this.cmbComport.Items.AddRange(aryPortName.ToArray());

			// 一番上の選択中にする
			this.cmbComport.SelectedIndex = 0;
		}

		/// <summary>
		/// [OK]ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnOk(object sender, EventArgs e)
		{
			// The format string itself starts with an underscore, so the session name ends in two
			// underscores followed by a 14-digit local timestamp.
			string strDate = "EmbeddedDebug_";
			strDate += DateTime.Now.ToString("_yyyyMMddHHmmss");

			FunctionBehaviorFactory factory = new FunctionBehaviorFactory();
			string strMaintemngMtEditionPath = MaintenanceToolNetDefine.MAINTEMNG_MT_EDITION_PATH;
			string unitAssyCode = MaintenanceToolNetDefine.CTM50_UNIT_ASSY_CODE;
			// isUse becomes true only for the second language entry, the UsCanada description,
			// which also sets the thread UI culture to Define.Culture.JP before any library object
			// is built; "Standard" leaves both untouched.
			bool isUse = false;
			//UIがにほんごなら
			if (this.cmbUiLanguage.Text == UI.DebugSettingForm.UiLanguageType.UsCanada.GetEnumDescription())
			{
				//言語をにほんごに
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(Define.Culture.JP.GetStringValue());
				isUse = true;
			}
			// FunctionBehavior must exist before the library is built, because its
			// Options.IsDevelop and Options.IsUS flags go to the constructor and its
			// IFunctionModeSelect supplies the edition later.
			FunctionBehavior = factory.dfk();

			MtNetPackage = new MainteToolNetLibrary(strDate, unitAssyCode,
				strMaintemngMtEditionPath, isUse, FunctionBehavior.Options.IsDevelop, FunctionBehavior.Options.IsUS, false,
				MtNetModeKind.Normal);
			// This first OperateMode is online and is stored in both the static property and the
			// package; for the "Online" entry the method stops below with OK, after creating the
			// monitor data file loader but without connecting.
			OperateMode operateMode = new OperateMode();
				operateMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode;
			OperateMode = operateMode;
			MtNetPackage.SetOperateMode(operateMode);

			AppInfo = new ApplicationInfo();
			SettingValueDisplayType = new ValueDisplayTypeModel(ValueDisplayTypeModel.TempDisplayType.Normal,
    ValueDisplayTypeModel.PressureDisplayType.Normal,
    ValueDisplayTypeModel.CapacityDisplayType.Normal,
    ValueDisplayTypeModel.ProductBrandDisplayType.OSA04071);

			MtNetPackage.CreateMonitorDataFileLoader();

			//ミュートオフラインでなければ
			if (this.cmbConnectType.Text != UI.DebugSettingForm.ConnectionType.MuteOffLine.GetEnumDescription())
			{
				// Reached for any connection type text other than the MuteOffLine description,
				// which here is the "Online" entry.
				DialogResult = DialogResult.OK;
				Close();
				return;
			}

			// In the MQTT branch this object is discarded. createTelemetryParam sets OfflineMode on
			// its own result.
			operateMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OfflineMode;

			// The radio buttons are tested in the order MQTT, then MN converter; anything else,
			// which is the G50 button, falls to the last branch.
			if (radioButton5decide.Checked == true) {
				// 5誤決定Mqtt
				operateMode = new MellaNiaEnv().createTelemetryParam();
			} else if (radioButton4HME.Checked == true) {
				//ミュートメンテ
				//通信ポートが選択されていなかったら
				if (this.cmbConnectType.Text == UI.DebugSettingForm.ConnectionType.MuteOffLine.GetEnumDescription() &&
					string.IsNullOrEmpty(this.cmbComport.Text))
				{
					//警告表示
					MessageBox.Show(Resource.GetString(UI.DebugSettingForm.MessageCode.NotSelectPort));
					// Returning here keeps the dialog open; the static OperateMode still holds the
					// online object set earlier.
					return;
				}
				operateMode.ConnectDevice = OperateMode.ConnectDeviceType.MnConverter;
				operateMode.MnConverterInfo.ConnectType = MNConverterConnect.RS232C;
				operateMode.MnConverterInfo.MNType = MNModeType.Maintenance;
				operateMode.MnConverterInfo.Model = MNConverterModel.PAC_IF013B_USB;
				// "COM3" becomes 3; a port name whose remainder is not an integer would make
				// int.Parse throw outside the try block below.
				operateMode.MnConverterInfo.CommPortNo = int.Parse(this.cmbComport.Text.Replace("COM", ""));			
			}
			else
			{
				// Only the G50 branch turns on log output; the IP text is passed as typed,
				// including an empty box.
				LogManager.IsOutputLog = true;
				operateMode.ConnectDevice = OperateMode.ConnectDeviceType.G50;
				operateMode.G50Info.IsNLC = true;
				operateMode.G50Info.IsNoXmlMnet = false;
				operateMode.G50Info.G50Connect = G50ConnectMode.LAN;
				operateMode.G50Info.G50IPAddress = tbxIPAddress.Text;
			}

			// Storing operateMode again makes the package and the static property see the final
			// object, which the MQTT branch replaced, before CreateMnetParam uses it.
			OperateMode = operateMode;
			MtNetPackage.SetOperateMode(operateMode);

			string strCapacityEdition = "";
			// The edition comes from FunctionBehavior's IFunctionModeSelect, and the library
			// reports a capacity edition through the out parameter.
			MtNetPackage.CreateMnetParam(operateMode, FunctionBehavior.IFunctionModeSelect.GetEditionForLicense(), out strCapacityEdition);

			try
			{
				// The steps run as connect, initialize, initialize the unit info manager, then
				// fetch and start the monitor manager; an exception from any of them shows the
				// FailedTsuushin message and returns with the dialog still open.
				MtNetPackage.Connect();
				MtNetPackage.Initialize();
				MtNetPackage.InitializeUnitInfoManager();

				MonManager = MtNetPackage.GetMonitorManager();
				MonManager.Start();
			}
			catch (Exception ex)
			{
				// 接続失敗
				MessageBox.Show(Resource.GetString(UI.DebugSettingForm.MessageCode.FailedTsuushin));
				return;
			}


			// The dialog closes with OK only once the monitor manager has started.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// [Cancel]ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnCancel(object sender, EventArgs e)
		{
			// Cancel leaves the static properties as an earlier OK left them.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// [書き出し]ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnWrite(object sender, EventArgs e)
		{
			// Both helpers append to this builder, so the file holds the MessageForm codes, a
			// blank line, then the MessageManager codes; each helper leaves the UI culture at
			// Define.Culture.JP, which the line after the write resets to EN, a reset skipped if
			// writing throws.
			StringBuilder sb = new StringBuilder();

			//表示用メッセージ
			MessageFormToText(ref sb);
			//行空ける
			sb.AppendLine("");
			//アプリケーションメッセージ
			ApplicationMessagesToText(ref sb);

			// messages.txt sits beside the executable and is overwritten each time, since append
			// is false, using UTF-8.
			using (StreamWriter wr = new StreamWriter(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "messages.txt"), false, Encoding.UTF8))
			{
				wr.Write(sb.ToString());
			}
			//言語設定戻す
			System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(Define.Culture.EN.GetStringValue());
		}
		#endregion


		#region 内部メソッド
		/// <summary>
		/// 表示用メッセージのリソース取得処理
		/// </summary>
		/// <param name="sb"></param>
		private static void MessageFormToText(ref StringBuilder sb)
		{
			// The enum member name is the resource name, and the UI culture is switched around
			// each lookup so the same name is read once as EN and once as JP.
			foreach (MessageCode code in Enum.GetValues(typeof(MessageCode))) {

				string codeName = Enum.GetName(typeof(MessageCode), code);
				//言語を英語に
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(Define.Culture.EN.GetStringValue());
				//英語取得
				string resourceEN = MessageForm.Resource.GetString(codeName);
				//言語戻す
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(Define.Culture.JP.GetStringValue());
				//日本語取得
				string resource = MessageForm.Resource.GetString(codeName);
				ResourceToText(codeName, resourceEN, resource, ref sb);
			}
		}

		/// <summary>
		/// アプリケーションメッセージのリソース取得処理
		/// </summary>
		/// <param name="sb"></param>
		private static void ApplicationMessagesToText(ref StringBuilder sb)
		{
			// Same lookup as MessageFormToText, but over MessageManager's codes and its own
			// resource set.
			foreach (MaintenanceToolNet.Common.MessageManager.MessageCode code in Enum.GetValues(typeof(MaintenanceToolNet.Common.MessageManager.MessageCode))) {

				string codeName = Enum.GetName(typeof(MaintenanceToolNet.Common.MessageManager.MessageCode), code);
				//言語を英語に
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(Define.Culture.EN.GetStringValue());
				//英語取得
				string resourceEN = MaintenanceToolNet.Common.MessageManager.Resource.GetString(codeName);
				//言語戻す
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(Define.Culture.JP.GetStringValue());
				//日本語取得
				string resource = MaintenanceToolNet.Common.MessageManager.Resource.GetString(codeName);
				ResourceToText(codeName, resourceEN, resource, ref sb);
			}
		}
		/// <summary>
		/// resx→テキスト用変換処理
		/// </summary>
		/// <param name="codeName">コード名</param>
		/// <param name="resourceEN">リソース(EN)</param>
		/// <param name="resource">リソース値</param>
		/// <param name="sb">出力先</param>
		private static void ResourceToText(string codeName, string resourceEN, string resource,ref StringBuilder sb)
		{
			//英語の配列
			List<string> resourceENList = new List<string>(resourceEN.Split(new string[] { "\r\n" }, StringSplitOptions.None));
			//日本語の配列
			List<string> resourceList = new List<string>(resource.Split(new string[] { "\r\n" }, StringSplitOptions.None));

			//行数を最大
			int iMaxLine = resourceENList.Count >= resourceList.Count ? resourceENList.Count : resourceList.Count;
			//不足分に「""」追加
			for (int i = resourceENList.Count; i < iMaxLine; i++) {
				// Padding makes both lists iMaxLine long so every index below is in range; Split
				// returns at least one element, so index 0 exists even for an empty string, but
				// both strings must be non-null.
				resourceENList.Add("");
			}
			for (int i = resourceList.Count; i < iMaxLine; i++) {
				resourceList.Add("");
			}

			//コードと最初の行
			sb.AppendLine(string.Format("{0},{1},{2}", codeName, resourceENList[0], resourceList[0]));
			// For example, EN "Retry\r\nLater" with a one-line JP text gives "Code,Retry,<JP>"
			// then ",Later,"; only CRLF splits lines, so a lone LF stays inside one field.
			for (int i = 1; i < iMaxLine; i++) {
				sb.AppendLine(string.Format("{0},{1},{2}", "", resourceENList[i], resourceList[i]));
			}
		}
		#endregion


		#region デザイナ

		private System.ComponentModel.IContainer components = null;
		private Button btnOk;
		private ComboBox cmbUiLanguage;
		private ComboBox cmbConnectType;
		private Label lblComport;
		private Button btnCancel;
		/// <summary>
		/// Filled by OnLoad; its text becomes CommPortNo only in the MN converter branch.
		/// </summary>
		private ComboBox cmbComport;
		private Label lblConnectType;
		private Label lblUiLanguage;
		private Button btnWrite;
		private Label lblIPAddress;
		/// <summary>
		/// Read only by the G50 branch of OnOk.
		/// </summary>
		private TextBox tbxIPAddress;
		private GroupBox grpConnect;
		private RadioButton radioButtonEthernet;
		private RadioButton radioButton4HME;
		/// <summary>
		/// Selecting this replaces operateMode with the parameters from
		/// MellaNiaEnv.createTelemetryParam.
		/// </summary>
		private RadioButton radioButton5decide;

		/// <summary>
		/// 使用中のリソースを解放する
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on an explicit Dispose, then lets the Form base
			// release its controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// コントロールを初期化する
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOk = new Button();
			this.cmbUiLanguage = new ComboBox();
			this.cmbConnectType = new ComboBox();
			this.lblComport = new Label();
			this.btnCancel = new Button();
			this.cmbComport = new ComboBox();
			this.lblConnectType = new Label();
			this.lblUiLanguage = new Label();
			this.btnWrite = new Button();
			this.lblIPAddress = new Label();
			this.tbxIPAddress = new TextBox();
			this.grpConnect = new GroupBox();
			this.radioButtonEthernet = new RadioButton();
			this.radioButton4HME = new RadioButton();
			this.radioButton5decide = new RadioButton();
			this.grpConnect.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.Location = new System.Drawing.Point(187, 201);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.OnOk);
			// 
			// cmbUiLanguage
			// 
			this.cmbUiLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbUiLanguage.FormattingEnabled = true;
			this.cmbUiLanguage.ImeMode = ImeMode.Off;
			this.cmbUiLanguage.Items.AddRange(new object[] {
				"Standard",
				UI.DebugSettingForm.UiLanguageType.UsCanada.GetEnumDescription()});
			this.cmbUiLanguage.Location = new System.Drawing.Point(140, 12);
			this.cmbUiLanguage.Name = "cmbUiLanguage";
			this.cmbUiLanguage.Size = new System.Drawing.Size(121, 20);
			this.cmbUiLanguage.TabIndex = 1;
			// 
			// cmbConnectType
			// 
			this.cmbConnectType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbConnectType.FormattingEnabled = true;
			this.cmbConnectType.ImeMode = ImeMode.Off;
			this.cmbConnectType.Items.AddRange(new object[] {
				UI.DebugSettingForm.ConnectionType.MuteOffLine.GetEnumDescription(),
				"Online"});
			this.cmbConnectType.Location = new System.Drawing.Point(140, 38);
			this.cmbConnectType.Name = "cmbConnectType";
			this.cmbConnectType.Size = new System.Drawing.Size(121, 20);
			this.cmbConnectType.TabIndex = 3;
			// 
			// lblComport
			// 
			this.lblComport.AutoSize = true;
			this.lblComport.Location = new System.Drawing.Point(51, 41);
			this.lblComport.Name = "lblComport";
			this.lblComport.Size = new System.Drawing.Size(47, 12);
			this.lblComport.TabIndex = 1;
			this.lblComport.Text = "COM Port";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(187, 230);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.OnCancel);
			// 
			// cmbComport
			// 
			this.cmbComport.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbComport.FormattingEnabled = true;
			this.cmbComport.ImeMode = ImeMode.Off;
			this.cmbComport.Location = new System.Drawing.Point(126, 38);
			this.cmbComport.Name = "cmbComport";
			this.cmbComport.Size = new System.Drawing.Size(121, 20);
			this.cmbComport.TabIndex = 2;
			// 
			// lblConnectType
			// 
			this.lblConnectType.AutoSize = true;
			this.lblConnectType.Location = new System.Drawing.Point(12, 41);
			this.lblConnectType.Name = "lblConnectType";
			this.lblConnectType.Size = new System.Drawing.Size(98, 12);
			this.lblConnectType.TabIndex = 2;
			this.lblConnectType.Text = "Connection Type";
			// 
			// lblUiLanguage
			// 
			this.lblUiLanguage.AutoSize = true;
			this.lblUiLanguage.Location = new System.Drawing.Point(12, 15);
			this.lblUiLanguage.Name = "lblUiLanguage";
			this.lblUiLanguage.Size = new System.Drawing.Size(29, 12);
			this.lblUiLanguage.TabIndex = 0;
			this.lblUiLanguage.Text = "UI";
			// 
			// btnWrite
			// 
			this.btnWrite.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnWrite.Location = new System.Drawing.Point(12, 230);
			this.btnWrite.Name = "btnWrite";
			this.btnWrite.Size = new System.Drawing.Size(100, 23);
			this.btnWrite.TabIndex = 5;
			this.btnWrite.Text = "Write Messages";
			this.btnWrite.UseVisualStyleBackColor = true;
			this.btnWrite.Click += new EventHandler(this.OnWrite);
			// 
			// lblIPAddress
			// 
			this.lblIPAddress.AutoSize = true;
			this.lblIPAddress.Location = new System.Drawing.Point(51, 78);
			this.lblIPAddress.Name = "lblIPAddress";
			this.lblIPAddress.Size = new System.Drawing.Size(15, 12);
			this.lblIPAddress.TabIndex = 4;
			this.lblIPAddress.Text = "IP";
			// 
			// tbxIPAddress
			// 
			this.tbxIPAddress.Location = new System.Drawing.Point(126, 75);
			this.tbxIPAddress.Name = "tbxIPAddress";
			this.tbxIPAddress.Size = new System.Drawing.Size(121, 19);
			this.tbxIPAddress.TabIndex = 5;
			this.tbxIPAddress.Text = "";
			// 
			// grpConnect
			// 
			this.grpConnect.Controls.Add(this.radioButton5decide);
			this.grpConnect.Controls.Add(this.radioButtonEthernet);
			this.grpConnect.Controls.Add(this.radioButton4HME);
			this.grpConnect.Controls.Add(this.tbxIPAddress);
			this.grpConnect.Controls.Add(this.lblComport);
			this.grpConnect.Controls.Add(this.lblIPAddress);
			this.grpConnect.Controls.Add(this.cmbComport);
			this.grpConnect.Location = new System.Drawing.Point(14, 66);
			this.grpConnect.Name = "grpConnect";
			this.grpConnect.Size = new System.Drawing.Size(255, 129);
			this.grpConnect.TabIndex = 4;
			this.grpConnect.TabStop = false;
			this.grpConnect.Text = "Connection";
			// 
			// radioButtonEthernet
			// 
			this.radioButtonEthernet.AutoSize = true;
			this.radioButtonEthernet.Location = new System.Drawing.Point(10, 59);
			this.radioButtonEthernet.Name = "radioButtonEthernet";
			this.radioButtonEthernet.Size = new System.Drawing.Size(45, 16);
			this.radioButtonEthernet.TabIndex = 3;
			this.radioButtonEthernet.Text = "G50";
			this.radioButtonEthernet.UseVisualStyleBackColor = true;
			// 
			// radioButton4HME
			// 
			this.radioButton4HME.AutoSize = true;
			this.radioButton4HME.Checked = true;
			this.radioButton4HME.Location = new System.Drawing.Point(10, 18);
			this.radioButton4HME.Name = "radioButton4HME";
			this.radioButton4HME.Size = new System.Drawing.Size(85, 16);
			this.radioButton4HME.TabIndex = 0;
			this.radioButton4HME.Text = "MN Converter";
			this.radioButton4HME.UseVisualStyleBackColor = true;
			// 
			// radioButton5decide
			// 
			this.radioButton5decide.AutoSize = true;
			this.radioButton5decide.Location = new System.Drawing.Point(10, 103);
			this.radioButton5decide.Name = "radioButton5decide";
			this.radioButton5decide.Size = new System.Drawing.Size(54, 16);
			this.radioButton5decide.TabIndex = 6;
			this.radioButton5decide.Text = "MQTT";
			this.radioButton5decide.UseVisualStyleBackColor = true;
			// 
			// DebugSettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(274, 263);
			this.Controls.Add(this.btnWrite);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblUiLanguage);
			this.Controls.Add(this.lblConnectType);
			this.Controls.Add(this.cmbConnectType);
			this.Controls.Add(this.cmbUiLanguage);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.grpConnect);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "DebugSettingForm";
			this.Text = "DebugSettingForm";
			this.Load += new EventHandler(this.OnLoad);
			this.grpConnect.ResumeLayout(false);
			this.grpConnect.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// 例示5誤で使用する環境情報を保持するクラス
		/// </summary>
		public class MellaNiaEnv
        {
			/// <summary>
			/// These initializers repeat the fallbacks in Load, which the constructor runs at once,
			/// so each property ends as either the environment value or this default.
			/// </summary>
			public String MQTT_BROKER_SERVER { get; set; } = "";
			public int MQTT_PORT  { get; set; } = 1883;
			public int MQTT_KEEP_ALIVE { get; set; } = 60;
			public String SEND_TOPIC_MONITOR  { get; set; } = "";
			public String SEND_TOPIC_OPERATE { get; set; } = "";
			public String SEND_TOPIC_REPORT  { get; set; } = "";
			public String RECEIVE_TOPIC_TELEMETRY { get; set; } = "";
			public String RECEIVE_TOPIC_CTRL { get; set; } = "";
			public String RECEIVE_TOPIC_ON_CLIENT_DISCONN  { get; set; } = "";
			public String RMD_SERIAL { get; set; } = "";
			public int RMD_MNET_ADDRESS { get; set; } = 201;
			public String CLOUDWATCH_LOG_GROUP  { get; set; } = "";
			public String AWS_ACCESS_KEY_ID_MellaNia  { get; set; } = "";
			public String AWS_SECRET_ACCESS_KEY_MellaNia  { get; set; } = "";
			public String AWS_REGION_MellaNia { get; set; } = "";

			public MellaNiaEnv() {
				Load();
			}

			/// <summary>環境変数から読み取る。値がない場合は、デフォルト値を使用する。
			/// </summary>
			public void Load() {
				// Empty or whitespace strings fall back; integers fall back when missing or
				// unparsable, so MQTT_PORT set to "abc" gives 1883.
				MQTT_BROKER_SERVER = convertNvlString(Environment.GetEnvironmentVariable("MQTT_BROKER_SERVER"), "");
				MQTT_PORT = convertNvlInt(Environment.GetEnvironmentVariable("MQTT_PORT"), 1883);
				MQTT_KEEP_ALIVE = convertNvlInt(Environment.GetEnvironmentVariable("MQTT_KEEP_ALIVE"), 60);
				SEND_TOPIC_MONITOR = convertNvlString(Environment.GetEnvironmentVariable("SEND_TOPIC_MONITOR"), "");
				SEND_TOPIC_OPERATE = convertNvlString(Environment.GetEnvironmentVariable("SEND_TOPIC_OPERATE"), "");
				SEND_TOPIC_REPORT = convertNvlString(Environment.GetEnvironmentVariable("SEND_TOPIC_REPORT"), "");
				RECEIVE_TOPIC_TELEMETRY = convertNvlString(Environment.GetEnvironmentVariable("RECEIVE_TOPIC_TELEMETRY"), "");
				RECEIVE_TOPIC_CTRL = convertNvlString(Environment.GetEnvironmentVariable("RECEIVE_TOPIC_CTRL"), "");
				RECEIVE_TOPIC_ON_CLIENT_DISCONN = convertNvlString(Environment.GetEnvironmentVariable("RECEIVE_TOPIC_ON_CLIENT_DISCONN"), "");
				RMD_SERIAL = convertNvlString(Environment.GetEnvironmentVariable("RMD_SERIAL"), "");
				RMD_MNET_ADDRESS = convertNvlInt(Environment.GetEnvironmentVariable("RMD_MNET_ADDRESS"), 201);
				CLOUDWATCH_LOG_GROUP = convertNvlString(Environment.GetEnvironmentVariable("CLOUDWATCH_LOG_GROUP"), "");
				AWS_ACCESS_KEY_ID_MellaNia = convertNvlString(Environment.GetEnvironmentVariable("AWS_ACCESS_KEY_ID_MellaNia"), "");
				AWS_SECRET_ACCESS_KEY_MellaNia = convertNvlString(Environment.GetEnvironmentVariable("AWS_SECRET_ACCESS_KEY_MellaNia"), "");
				// The region is the only string here whose fallback is non-empty.
				AWS_REGION_MellaNia = convertNvlString(Environment.GetEnvironmentVariable("AWS_REGION_MellaNia"), "ap-northeast-1");
			}

			/// <summary>
			/// 文字列の値から値がないときのデフォルトを復元する
			/// </summary>
			/// <param name="value">値</param>
			/// <param name="nullValue">デフォルト値</param>
			/// <returns>値、値がない場合はデフォルト値</returns>
			private String convertNvlString(String value, String nullValue) {
				// A whitespace-only value such as "  " returns the fallback; any other value is
				// returned untrimmed.
				if(String.IsNullOrWhiteSpace(value)) {
					return nullValue;
				}
				return value;
			}
			/// <summary>
			/// 整数の値から値がないときのデフォルトを復元する
			/// </summary>
			/// <param name="value">値</param>
			/// <param name="nullValue">デフォルト値</param>
			/// <returns>整数値、変換できない場合はデフォルト値</returns>
			private int convertNvlInt(String value, int nullValue) {
				int valueInt;
				// TryParse fails on null, empty, non-numeric or out-of-range text such as
				// "99999999999", and each gives the fallback; surrounding spaces are accepted, so
				// " 60 " parses to 60.
				if (!Int32.TryParse(value, out valueInt))
				{
					return nullValue;
				}
				return valueInt;
			}

			/// <summary>
			/// 5誤、テレメトリ用の動作パラメータを生成する
			/// </summary>
			/// <returns>動作パラメータ</returns>
			public OperateMode createTelemetryParam() {
				// The nested MnConverterInfo and MqttInfo initializers have no new, so they set
				// properties on the instances OperateMode already holds; of the topics only
				// SEND_TOPIC_MONITOR and RECEIVE_TOPIC_TELEMETRY are used, with QoS fixed at 0 and
				// CommPortNo at 0.
				var op = new OperateMode
				{
					OnOffModeInfo = OperateMode.OnOffModeInfomation.OfflineMode,
					ConnectDevice = OperateMode.ConnectDeviceType.MnConverter, // MnetConverter使用する必要あり
					MnConverterInfo =
					{
						ConnectType = MNConverterConnect.RS232C,
						Model = MNConverterModel.PAC_IF013B_USB,
						CommPortNo = 0,
					},
					MqttInfo = {
						Broker = MQTT_BROKER_SERVER,
            			Port = MQTT_PORT,
            			KeepAlive = MQTT_KEEP_ALIVE,
			            QoS = 0,
                        TxTopic = SEND_TOPIC_MONITOR,
			            RxTopic = RECEIVE_TOPIC_TELEMETRY,
						SelfMnetAddress = RMD_MNET_ADDRESS
                    },
				};
				return op;
			}
		}
	}
}
