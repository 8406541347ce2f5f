namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// ANSの状態を表します。
	/// </summary>
	/// <remarks>
	/// 未使用
	/// </remarks>
	public enum AnsState
	{
		/// <summary>未受信</summary>
		Ans_No_Rcv		= -1,
		/// <summary>受信済み</summary>
		Ans_Rcv			=  1,
		/// <summary>受信待ち</summary>
		Ans_Waiting		=  99999
	}
}
