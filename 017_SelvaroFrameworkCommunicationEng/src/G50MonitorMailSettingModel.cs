using System;
using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	/// <summary>
	/// /Unit/MonitorMailSetting要素に記述されている情報を格納するための型です。
	/// </summary>
	public class G50MonitorMailSettingModel
	{
		#region メンバー

		/// <summary>
		/// 送信者のメールアドレス要素
		/// </summary>
		public string FromMailAddress;

		/// <summary>
		/// SMTPサーバーへの送信時に使用する要求ID
		/// </summary>
		public string RequestID;

		/// <summary>
		/// 送信先のメールアドレス要素
		/// </summary>
		public string[] ToMailAddress;

		/// <summary>
		/// SMTPサーバーの要素
		/// </summary>
		public string SmtpServer;

		/// <summary>
		/// SMTPサーバーのポート番号です。
		/// </summary>
		public int SmtpPortNo = 25;

		/// <summary>
		/// SMTPサーバ認証用パスワード取得有無です。
		/// </summary>
		public bool UseSmtpAuth;

		/// <summary>
		/// メール定周期送信間隔
		/// </summary>
		public int SendInterval;

		/// <summary>
		/// 機器に対するコマンド送信間隔
		/// </summary>
		public int CommandInterval;

		/// <summary>
		/// メール送信有効期限
		/// </summary>
		public DateTime LifeDate;

		/// <summary>
		/// メール通知周期
		/// </summary>
		public int MailNotifyInterval;

		#endregion
	}
}
