namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// コネクトモード
	/// </summary>
	public enum ConnectMode {
		/// <summary>
		/// 未定義
		/// </summary>
		None = -1,
		/// <summary>
		/// MNコンバータ接続
		/// </summary>
		MnConverter = 0,
		/// <summary>
		/// G50ファミリー接続
		/// </summary>
		G50family = 1,
		/// <summary>
		/// データストレージ
		/// </summary>
		DataStorage = 2,
		/// <summary>
		/// Offlineモード
		/// </summary>
		Offline = 99
	}
}
