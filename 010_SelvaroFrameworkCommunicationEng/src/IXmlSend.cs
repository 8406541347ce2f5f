using System;

namespace Selvaro.Framework.CommunicationEngine {
	/// <summary> 送信系機能インターフェース </summary>
	public interface IXmlSend {
		//================================================================================
		//  Method
		//================================================================================
		
		/// <summary> 文字列の送信 </summary>
		/// <param name="sendDoc">送信文字列</param>
		/// <param name="identifier">識別子</param>
		/// <param name="param">ユーザ引数</param>
		/// <param name="authSerialNo">認証シリアルナンバー</param>
		/// <param name="sendToken">送信トークン</param>
		/// <param name="isEnableSSL">SSL通信の有効/無効</param>
		bool SendXmlString(string sendDoc, string identifier, object param, string authSerialNo, string sendToken, bool isEnableSSL);

		/// <summary> 送信完了 </summary>
		event EventHandler<XmlSendCompletedEventArgs> SendCompleted;
	}
}
