namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// G50接続方法
	/// </summary>
	public enum G50ConnectMode
	{
		/// <summary>
		/// 未定義
		/// </summary>
		None		= -1,
		/// <summary>
		/// LAN接続
		/// </summary>
		LAN			= 0 ,
		/// <summary>
		/// ダイアルアップ接続
		/// </summary>
		DialupNetwork,
		/// <summary>
		/// メール接続
		/// </summary>
		XmlByMail,
		/// <summary>
		/// VPN接続
		/// </summary>
		VPN,
		/// <summary>
		/// 他の版の接続種別（この版の接続設定からは選ばれない）
		/// </summary>
		WAKUWAKU

	}
}
