using System.CodeDom.Compiler;
using System.IO.Ports;
using XMLDRIVER = Selvaro.Framework.CommunicationEngine;
using MAIL = Selvaro.Framework.CommunicationEngine.Kernel.Mnet.G50Family;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	/// <summary>
	/// G50ファミリ通信パラメータ格納クラス
	/// </summary>
	public sealed class G50FamilyParam : MnetTypeParam
	{
		#region プロパティ格納変数

		// G50接続区分
		private G50ConnectMode g50Connect;
		// IMnetMail
		private IMnetMailStorage mnetMailStorage;
		// 機器IPアドレス（VPN, HTTP）
		private string g50IPAddress;
		// VPNゲートウェイ
		private string vpnIPAddress;
		// SMTPサーバー起動指示
		private bool isCreateSMTPServer;
		// XML対応制御
		private bool canRecvXmlResponce;
		// G50製品番号（機器登録時に自動取得する）
		private string g50ProductNumber;
		// G50ネットアドレス（機器登録時に自動取得する）
		private int g50MnetAddress;
		// SMTPサーバ名（G50機器起動用）
		private string smtpServer;
		// 送信メールのサブジェクト（G50機器起動用）
		private string smtpSubject;
		// G50設定ファイルの送信者名（G50機器起動用）
		private string smtpFromName;
		// G50設定ファイルの送信者アドレス（G50機器起動用）
		private string smtpFromAddress;
		// G50設定ファイルの送信先アドレス（G50機器起動用）
		private string smtpToAddress;
		// PopServer（HTTPのSMTP受信用）
		private string popServer;
		// PopUserName（HTTPのSMTP受信用）
		private string popUser;
		// PopPassword（HTTPのSMTP受信用）
		private string popPassword;
		// メール定周期送信間隔、メール通知周期（5-60分）
		private int intervalSec;
		// IXmlCommManager
		private XMLDRIVER.IXmlCommManager xmlCommManager;
		// IMnetMail
		private MAIL.IMnetMail mnetMail;
		// G50MESからのHTTPポート番号
		private int portNo;
		// HTTPS対応フラグ
		private bool useHTTPS;
		// クラウド経由フラグ
		private bool isViaCloud;

		#endregion

		#region プロパティ

		/// <summary>
		/// G50接続形態プロパティ
		/// </summary>
		public G50ConnectMode G50Connect
		{
			// Every field here starts at its type default: null strings and interfaces, false
			// flags and zero numbers, until a caller sets it.
			get { return g50Connect; }
			set { g50Connect = value; }
		}

		/// <summary>
		/// IMnetMailラッパークラスプロパティ
		/// </summary>
		public IMnetMailStorage MnetMailStorage
		{
			get { return mnetMailStorage; }
			set { mnetMailStorage = value; }
		}

		/// <summary>
		/// 機器IPアドレスプロパティ（VPN, HTTP）
		/// </summary>
		public string G50IPAddress
		{
			get { return g50IPAddress; }
			set { g50IPAddress = value; }
		}

		/// <summary>
		/// HTTPポート番号プロパティ
		/// </summary>
		public int PortNo
		{
			get { return portNo; }
			set { portNo = value; }
		}

		/// <summary>
		/// VPNゲートウェイプロパティ
		/// </summary>
		public string VPNIPAddress
		{
			get { return vpnIPAddress; }
			set { vpnIPAddress = value; }
		}

		/// <summary>
		/// SMTPサーバー起動指示プロパティ
		/// </summary>
		public bool IsCreateSMTPServer
		{
			get { return isCreateSMTPServer; }
			set { isCreateSMTPServer = value; }
		}

		/// <summary>
		/// XML対応制御
		/// </summary>
		public bool CanRecvXmlResponce
		{
			// true: 通信プロトコル処理以外のXML処理
			// false:通信プロトコル処理、かつ
			//      一部のXML処理（サーバーMailからのMnetアドレス取得のみ）
			get { return canRecvXmlResponce; }
			set { canRecvXmlResponce = value; }
		}

		/// <summary>
		/// HTTPS対応により、新マルチ通信が可能かを指定するプロパティ
		/// </summary>
		public bool UseHTTPS
		{
			// UseHTTPS alone, or IsViaCloud alone, is enough to make CanSendNewMnetRouter true.
			get { return useHTTPS; }
			set { useHTTPS = value; }
		}

		/// <summary>
		/// クラウド経由の接続かを指定するプロパティ
		/// </summary>
		public bool IsViaCloud
		{
			get { return isViaCloud; }
			set { isViaCloud = value; }
		}

		/// <summary>
		///HTTPでG50とやり取りする際、新マルチ通信が可能かを返すプロパティ
		/// </summary>
		public bool CanSendNewMnetRouter => UseHTTPS || IsViaCloud;

		/// <summary>
		/// G50製品番号プロパティ
		/// </summary>
		public string G50ProductNumber
		{
			get { return g50ProductNumber; }
			set { g50ProductNumber = value; }
		}

		/// <summary>
		/// G50ネットアドレスプロパティ
		/// </summary>
		public int G50MnetAddress
		{
			// Stays 0 until something assigns it.
			get { return g50MnetAddress; }
			set { g50MnetAddress = value; }
		}

		/// <summary>
		/// SMTPサーバ名プロパティ
		/// </summary>
		public string SmtpServer
		{
			get { return smtpServer; }
			set { smtpServer = value; }
		}

		/// <summary>
		/// 送信メールのサブジェクトプロパティ
		/// </summary>
		public string SmtpSubject
		{
			get { return smtpSubject; }
			set { smtpSubject = value; }
		}

		/// <summary>
		/// G50設定ファイルの送信者名プロパティ
		/// </summary>
		public string SmtpFromName
		{
			get { return smtpFromName; }
			set { smtpFromName = value; }
		}

		/// <summary>
		/// G50設定ファイルの送信者アドレスプロパティ
		/// </summary>
		public string SmtpFromAddress
		{
			get { return smtpFromAddress; }
			set { smtpFromAddress = value; }
		}

		/// <summary>
		/// G50設定ファイルの送信先アドレスプロパティ
		/// </summary>
		public string SmtpToAddress
		{
			get { return smtpToAddress; }
			set { smtpToAddress = value; }
		}

		/// <summary>
		/// PopServerプロパティ
		/// </summary>
		public string PopServer
		{
			get { return popServer; }
			set { popServer = value; }
		}

		/// <summary>
		/// PopUserNameプロパティ
		/// </summary>
		public string PopUser
		{
			get { return popUser; }
			set { popUser = value; }
		}

		/// <summary>
		/// PopPasswordプロパティ
		/// </summary>
		public string PopPassword
		{
			get { return popPassword; }
			set { popPassword = value; }
		}

		/// <summary>
		/// メール定周期送信間隔、メール通知周期プロパティ
		/// </summary>
		public int IntervalSec
		{
			get { return intervalSec; }
			set { intervalSec = value; }
		}

		/// <summary>
		/// IXmlCommManagerプロパティ
		/// </summary>
		public XMLDRIVER.IXmlCommManager XmlCommManager
		{
			get { return xmlCommManager; }
			set { xmlCommManager = value; }
		}

		/// <summary>
		/// IMnetMailプロパティ
		/// </summary>
		public MAIL.IMnetMail MnetMail
		{
			get { return mnetMail; }
			set { mnetMail = value; }
		}

		#endregion
	}
}
