namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// 未定義
	/// </summary>
	public interface IMnetResponser {
		/// <summary>
		/// 未定義
		/// </summary>
		int Response(int txAddress, string txCommand, string requestID);
	}
}
