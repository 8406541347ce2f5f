namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// データ送信サービスの結果を示す
	/// </summary>
	public enum ErrorReportResult {
		/// <summary>
		/// 無し
		/// </summary>
		None = -1,
		/// <summary>
		/// 正常
		/// </summary>
		Success = 0,
		/// <summary>
		/// ModemやRS232Cのエラー
		/// </summary>
		ErrorModem = 1,
		/// <summary>
		/// 電話回線のエラー
		/// </summary>
		ErrorPhone = 2,
		/// <summary>
		/// サーバ側のエラー(無応答やTCP/IPのエラー)
		/// </summary>
		ErrorServer = 3,
		/// <summary>
		/// 接続・送信完了時間のタイムアウト
		/// </summary>
		Timeout = 4
	}
}
