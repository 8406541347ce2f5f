/*
 * Holds the settings for a mail request as a type-specific parameter derived from
 * XmlCommTypeParam: SMTP and POP servers, sender, recipient, subject, credentials and an interval.
 */
namespace Selvaro.Framework.CommunicationEngine.Kernel.G50Mail {
	/// <summary> Mail 受信要求データ </summary>
	public sealed class MailDataParam : XmlCommTypeParam {
		//================================================================================
		//  Properties
		//================================================================================

	    public string SmtpServer { get; set; }

		public string FromName { get; set; }

		public string Subject { get; set; }

		public string FromAddress { get; set; }

		public string ToAddress { get; set; }

	    public string PopServer { get; set; }

		public string User { get; set; }

		public string Password { get; set; }

		/// <summary>
		/// No range check is made here, so zero or negative values are kept as given.
		/// </summary>
		public int IntervalSec { get; set; }
	}
}
