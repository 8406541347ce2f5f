namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// エラーコード通報対象を示す
	/// </summary>
	public enum ErrorReportTarget {
		/// <summary>
		/// 無し
		/// </summary>
		None	= -1,
		/// <summary>
		/// 全コード
		/// </summary>
		All		= 0,
		/// <summary>
		/// Acコードのみ
		/// </summary>
		Ac		= 1,
		/// <summary>
		/// Acコードまたはエラーコードのみ
		/// </summary>
		ErrorCode =2,
	}
}
