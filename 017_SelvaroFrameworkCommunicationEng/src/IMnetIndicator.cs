namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// リンクマネージャーの振る舞い再現機能
	/// </summary>
	public interface IMnetIndicator {

		/// <summary>
		/// リンクマネージャーの転送を行い、NGのアドレスを返す。
		/// </summary>
		/// <param name="txAddress">転送先ターゲットアドレス</param>
		/// <param name="txCommand">転送するコマンド</param>
		/// <param name="requestID">リクエストを識別するID(MNETドライバで使われる)</param>
		/// <param name="isAckNoWait">
		/// true ACKを待たずに制御を戻す
		/// false ACKを待つ
		/// </param>
		/// <returns>ターゲット装置から優先度ＨＧＨのコードの応答が返ってアドレス</returns>
		int IndicateLowestPr(int txAddress, string txCommand, string requestID, bool isAckNoWait);
		/// <summary>
		/// 指定したターゲットの状態をリセットする
		/// </summary>
		/// <param name="txAddress">リセットするアドレス</param>
		void ResetState(int txAddress);
	}
}
