namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// Xmlドライバーのファクトリータイプ
	/// </summary>
	public enum XmlCommType {
		/// <summary>
		/// Xml by Http
		/// </summary>
		XmlHttpFactory = 0,
		/// <summary>
		/// Xml by Mail
		/// </summary>
		XmlMailFactory
	}
}
