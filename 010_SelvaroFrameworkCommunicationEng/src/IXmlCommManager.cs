namespace Selvaro.Framework.CommunicationEngine {
	/// <summary> XML通信機能の上位機能インターフェース </summary>
	public interface IXmlCommManager {
		//================================================================================
		//  Method
		//================================================================================

		/// <summary> コマンドセットのコマンドを送信する </summary>
		/// <param name="xmlCommandSet">送信するコマンドセット</param>
		void AsyncSendXmlString(ICommandSet xmlCommandSet);

		/// <summary> 認証系送信トークン </summary>
		string SendToken { set; }
	}
}
