namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// ブロードキャスト転送用の機能のインターフェース
	/// </summary>
	public interface IMnetBroadcaster {

		/// <summary>
		/// ブロードキャスト転送を実施する
		/// </summary>
		/// <param name="txCommand">転送電文</param>
		/// <param name="requestID">リクエストID</param>
		int Broadcast(string txCommand, string requestID);
	}
}
