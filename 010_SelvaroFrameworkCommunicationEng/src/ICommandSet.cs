namespace Selvaro.Framework.CommunicationEngine {
	/// <summary> コマンドセットインターフェース </summary>
	public interface ICommandSet {
		//================================================================================
		//  Methods
		//================================================================================

		/// <summary> [R]送信（GET）コマンド </summary>
		/// <remarks>送信しようとするGETコマンドを返します。</remarks>
		string SendXmlCommand { get; }

		/// <summary> [R]総コマンド数 </summary>
		/// <remarks>コマンドメソッド一覧からコマンド総数を求めます。</remarks>
		int XmlCommandCount { get; }

		/// <summary> [R]送信済コマンド存否 </summary>
		/// <remarks>送信済みのコマンドが存在しているかどうかを返します</remarks>
		bool ExistSendCommand { get; }

		/// <summary> [RW]受信タイムアウトタイマ </summary>
		/// <remarks>送信コマンドに対しての受信のタイムアウト時間を取得/設定する</remarks>
		int RecvTimeout { get; set; }

		/// <summary> [R]認証コマンドかどうか </summary>
		/// <remarks>認証コマンドかどうかを取得する</remarks>
		bool IsAuthCommand { get; }

		/// <summary> [R]認証シリアルナンバー </summary>
		/// <remarks>認証シリアルナンバーを取得する</remarks>
		string AuthSerialNo { get; }

		/// <summary> [R]SSL通信の有効/無効 </summary>
		/// <remarks>SSL通信が有効かどうかを取得する</remarks>
		bool IsEnableSSL { get; }

		/// <summary> 受信完了</summary>
		/// <param name="eventArgs">受信結果</param>
		/// <remarks>コマンドの結果を分析し、バッファに記録する</remarks>
		void OnReceiveCompleted(XmlCommManagerEventArgs eventArgs);

		/// <summary> 受信文字列を、レスポンスバッファに追加する </summary>
		/// <param name="recvString">受信文字列</param>
		/// <remarks>受信文字列を、レスポンスバッファに追加する</remarks>
		void AppendXmlResponse(string recvString);
	}
}
