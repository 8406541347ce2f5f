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
		Else	= 3,
		/// <summary>
		/// トーンT1 (remote-connection customer screens; the modem dials it with no P/T prefix)
		/// </summary>
		MakeT1	= 4,
		/// <summary>
		/// トーンT2 (remote-connection customer screens; the modem dials it with no P/T prefix)
		/// </summary>
		MakeT2	= 5,
		/// <summary>
		/// トーンT3 (remote-connection customer screens; the modem dials it with no P/T prefix)
		/// </summary>
		MakeT3	= 6
	}
}
