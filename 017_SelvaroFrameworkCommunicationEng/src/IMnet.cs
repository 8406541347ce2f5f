namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// Mnetが実装すべきインターフェースを示す
	/// </summary>
	/// <remarks>
	/// 本インターフェースは、アプリケーションのMSW.Framework.MnetProxyにて参照されているので修正を行う場合は気を付けて。
	/// </remarks>
	public interface IMnet {
		/// <summary>
		/// 選んだConverterで割り当たったMNETアドレスを返す
		/// </summary>
		int SelfMnetAddress {  get; }
		/// <summary>
		/// 転送で使われるリクエストIDのデフォルトを指定する
		/// </summary>
		string DefaultRequestID {  get; set; }
		/// <summary>
		/// CDアドレスの値を指定する
		/// </summary>
		int CurrentCDAddress {  get;set;}

		/// <summary>
		/// CM9000シリーズドライバの機能実行
		/// </summary>
		void Connect();
		/// <summary>
		/// Converter戻り値がNGの場合の初期化処理を実行
		/// </summary>
		void InitializeDevice();
		/// <summary>
		/// CM9000シリーズドライバの機能終了
		/// </summary>
		void Disconnect();
		/// <summary>
		/// CM9000シリーズドライバの機能をリフレッシュ
		/// </summary>
		void Refresh();
		
		/// <summary>
		/// 接続状態を知らせる
		/// </summary>
		bool IsConnect();

		/// <summary>
		/// 自身のMNETアドレス
		/// </summary>
		/// <param name="selfAdr">0～7の値</param>
		void FixSelfMnetAddress(int selfAdr);

		/// <summary>
		/// 転送要求を監視するハンドラの設定
		/// </summary>
		/// <param name="handler">ハンドラ</param>
		void SetNotifyRequest(MNConverterRequestHandler handler);
		/// <summary>
		/// 転送要求を監視するハンドラの削除
		/// </summary>
		/// <param name="handler">ハンドラ</param>
		void RemoveNotifyRequest(MNConverterRequestHandler handler);
		/// <summary>
		/// リクエストIDの作成
		/// </summary>
		/// <returns>作成したリクエストID</returns>
		string CreateRequestID();
		/// <summary>
		/// Ansの応答待ちの設定
		/// </summary>
		void SetTimeoutTime(int address, int timeOut);
		/// <summary>
		/// 通信設定を取得する
		/// </summary>
		MnetCommunicationSettings GetSettings();

		/// <summary>
		/// _rtransmitを実行
		/// </summary>
		int Transmit(int txAddress, string txCommand, string requestID, bool isAckNoWait);
		/// <summary>
		/// _rtransmit2を実行
		/// </summary>
		int Transmit(int txAddress, string txCommand, string requestID, bool isAckNoWait, bool isVirtualCommand);
		/// <summary>
		/// _rreceiveを実行
		/// </summary>
		int Receive(int address, out string rxCommand, string requestID);

		/// <summary>
		/// _rpollを実行
		/// </summary>
		string Poll(int txAddress, string txCommand, string requestID);
		/// <summary>
		/// _rpollを実行
		/// </summary>
		string Poll(int txAddress, string txCommand, string requestID, bool isVirtualCommand);
		/// <summary>
		/// _rpoll2を実行
		/// </summary>
		void MultiPoll(
			int[] txAddresses,
			string[] txCommands,
			bool[] isMultiFrameResponses,
			string requestID,
			out string[] rxCommands
		);
		/// <summary>
		/// _rpoll2を実行
		/// </summary>
		void MultiPoll(
			int[] txAddresses,
			string[] txCommands,
			bool[] isMultiFrameResponses,
			bool[] isVirtualCommands,
			string requestID,
			out string[] rxCommands
		);
		/// <summary>
		/// _rpoll2を実行
		/// </summary>
		void MultiPoll(
			int[] txAddresses,
			string[] txCommands,
			bool[] isMultiFrameResponses,
			bool[] isVirtualCommands,
			string requestID,
			ref string[] rxCommands,
			CommOption option
		);
		/// <summary>
		/// M3ICアドレスを設定する
		/// </summary>
		void SetM3IcAddress(int address, bool isM3IC);
		/// <summary>
		/// 応答電文セットを追加する
		/// </summary>
		/// <param name="mnetAddress">マシンの設定では、最低位のアドレスを設定しておく。</param>
		void AddResponseSet(int mnetAddress, string targetCommand, string[] responseCommands);
		/// <summary>
		/// Takes the same address and request ID pair that Transmit, Receive and Poll use. An
		/// implementation has to accept any pair those calls accept. Adding, removing or reshaping
		/// this member changes every implementer of the interface, so callers holding an IMnet
		/// reference must be rebuilt against the same definition.
		/// </summary>
		void ClearRxBuffer(int address, string requestID);
	}
}
