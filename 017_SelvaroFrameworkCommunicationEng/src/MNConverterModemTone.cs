namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// ダイアルトーンの種類
	/// </summary>
	public enum MNConverterModemTone
	{
		/// <summary>
		/// プッシュ信号
		/// </summary>
		PB		= 0,
		/// <summary>
		/// 回転信号
		/// </summary>
		DP		= 1,
		/// <summary>
		/// なし
		/// </summary>
		None	= 2,
		/// <summary>
		/// その他
		/// </summary>
		Else	= 3
	}
}
