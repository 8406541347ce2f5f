/*
 * Provides name helpers for MNConverterModel enum values and a parameter holder for the MN
 * converter connection that derives from MnetTypeParam. The extension methods turn an enum member
 * name into display text. The parameter class only stores connection choices (COM port, modem,
 * MQTT, modes) and interface references set by callers. MqttInfo is the only member given a
 * non-default initial value.
 */
using System;
using System.CodeDom.Compiler;
using System.IO.Ports;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	/// <summary>
	/// MnetUtil
	/// </summary>
	public static class MNConverterModelExtensions
	{
		/// <summary>
		/// Derives the model name from the enum member name by swapping each underscore for a
		/// hyphen, e.g. PAC_USCMS_MN becomes PAC-USCMS-MN.
		/// </summary>
		public static string ToModelName(this MNConverterModel model)
		{
			return model.ToString().Replace('_', '-');
		}

		/// <summary>
		/// Starts from the model name; for the two PAC_USCMS_MN variants with isEnglish false it
		/// substitutes a fixed literal instead, and every other case returns the hyphenated model
		/// name unchanged.
		/// </summary>
		public static string ToProductName(this MNConverterModel model, bool isEnglish)
		{
			string text = model.ToModelName();
			if (!isEnglish && model == MNConverterModel.PAC_USCMS_MN)
			{
				text = "";
			}
			else if (!isEnglish && model == MNConverterModel.PAC_USCMS_MN_1)
			{
				text = "";
			}
			return text;
		}
	}

	/// <summary>
	/// MNコンバータパラメータ格納クラス
	/// </summary>
	public sealed class MNConverterParam : MnetTypeParam
	{
		#region プロパティ格納変数

		// コンバータ機器モデル
		private MNConverterModel model;
		// 接続タイプ
		private MNConverterConnect connectType;
		// MnetMNStorageインスタンス
		private IMnetMNStorage mnetMNStorage;
		// コンバータ通信COM番号
		private int commPortNo;
		// 高速接続指定
		private bool fastConnect;
		// モデム電話番号
		private string modemTelNo;
		// モデムトーン
		private MNConverterModemTone modemTone;
		// MODEMモジュールインスタンス
		private IModem modemIF;
		// 機器警報インスタンス
		private IErrorReport errorReportIF;
		// イニシャライズモード指定
		private MNModeType mnMode;
		// USBケーブル利用（USB-RS変換器使用）指定
		private bool isUsbSerialConversion;
		// MQTT経由のMnet通信指定
		private bool isMnetOverMqtt;
		// MNのモデル指定
		private MNModel mnModel;
	    

        // MQTT　クライアントライブラリ情報
        private MqttInformation mqttInfo = new MqttInformation();
		
		
		#endregion

		#region プロパティ

		/// <summary>
		/// コンバータ機器モデルプロパティ
		/// </summary>
		public MNConverterModel Model
		{
			get { return model; }
			set { model = value; }
		}

		/// <summary>
		/// コンバータ先末機器通信法プロパティ
		/// </summary>
		public MNConverterConnect ConnectType
		{
			get { return connectType; }
			set { connectType = value; }
		}

		/// <summary>
		/// MnetMNStorageラッパーオブジェクトプロパティ
		/// </summary>
		public IMnetMNStorage MnetMNStorage
		{
			get { return mnetMNStorage; }
			set { mnetMNStorage = value; }
		}

		/// <summary>
		/// コンバータ通信COM番号
		/// </summary>
		public int CommPortNo
		{
			// Stored as a plain integer with no range check; it reads zero until a caller assigns
			// a port.
			get { return commPortNo; }
			set { commPortNo = value; }
		}

		/// <summary>
		/// 高速接続指定プロパティ
		/// </summary>
		public bool FastConnect
		{
			get { return fastConnect; }
			set { fastConnect = value; }
		}

		/// <summary>
		/// モデム電話番号プロパティ
		/// </summary>
		public string ModemTelNo
		{
			get { return modemTelNo; }
			set { modemTelNo = value; }
		}

		/// <summary>
		/// モデムトーンプロパティ
		/// </summary>
		public MNConverterModemTone ModemTone
		{
			get { return modemTone; }
			set { modemTone = value; }
		}

		/// <summary>
		/// IModemオブジェクトプロパティ
		/// </summary>
		public IModem ModemIF
		{
			get { return modemIF; }
			set { modemIF = value; }
		}

		/// <summary>
		/// IErrorReportオブジェクトプロパティ
		/// </summary>
		public IErrorReport ErrorReportIF 
		{ 
			get { return errorReportIF; } 
			set { errorReportIF = value; } 
		}


		/// <summary>
		/// イニシャライズモード指定プロパティ
		/// </summary>
		public MNModeType MNMode
		{
			get { return this.mnMode; }
			set { this.mnMode = value; }
		}

		/// <summary>
		/// USBケーブル利用（USB-RS変換器使用）指定プロパティ
		/// </summary>
		public bool IsUsbSerialConversion 
		{ 
			get 
			{ 
				return this.isUsbSerialConversion;
			} 
			set 
			{
				this.isUsbSerialConversion = value; 
			} 
		}

		/// <summary>
	    /// MQTT経由のMnet通信指定プロパティ
	    /// </summary>
	    public bool IsMnetOverMqtt
	    {
		    // Stored independently of MqttInfo; setting it neither creates nor checks any MQTT
		    // settings.
		    get => this.isMnetOverMqtt;
		    set => this.isMnetOverMqtt = value;
	    }

		/// <summary>
		/// MQTTクライアントライブラリ情報プロパティ
		/// </summary>
		public MqttInformation MqttInfo
		{
			// Starts as a fresh MqttInformation holding its defaults; the setter replaces the
			// whole instance, so assigning null leaves no defaults to fall back on.
			get => mqttInfo;
			set => this.mqttInfo = value;
		}
	

		/// <summary>
	    /// MNのモデル
	    /// </summary>
	    public MNModel MNConverterModel { get => this.mnModel; set => this.mnModel = value; }
		
		

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MNConverterParam()
		{
		}
	}
}
