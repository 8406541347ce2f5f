namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// MNETコンバータ機能設定　メンテナンスモード
	/// </summary>
	public enum MNModeType {
		/// <summary>
		/// 0:まだ設定されていない
		/// </summary>
		None,
		/// <summary>
		/// 1:メンテナンスモード
		/// </summary>
		Maintenance,
		/// <summary>
		/// 2:エラーレポートモード
		/// </summary>
		ErrorReport
	}
}
