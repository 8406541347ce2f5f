namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>未使用</summary>
	/// <remarks>
	/// ACKの状態を表します。
	/// </remarks>
	public enum AckState
	{
		/// <summary>未受信</summary>
		Ack_No_Rcv		= -1,
		/// <summary>受信待ち</summary>
		Ack_Waiting		=  0,
		/// <summary>受信済み</summary>
		Ack_Rcv			=  1,
		/// <summary>エラー</summary>
		Ack_Err			= -2
	}
}
