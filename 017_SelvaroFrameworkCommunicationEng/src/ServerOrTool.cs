namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// サーバー接続かツール接続の区別
	/// </summary>
	public enum ServerOrTool {
		/// <summary>
		/// 未定義
		/// </summary>
		None	= -1,
		/// <summary>
		/// サーバー接続
		/// </summary>
		Server	= 0,
		/// <summary>
		/// ツール接続
		/// </summary>
		Tool
	}
}
