namespace Selvaro.Framework.CommunicationEngine {
	/// <summary> 通信コマンドファクトリインターフェース </summary>
	public interface IXmlCommFactory {
		//================================================================================
		//  Method
		//================================================================================

		/// <summary> 送信系インスタンスを生成する </summary>
		IXmlSend CreateXmlSend();

		/// <summary> 受信系インスタンスを生成する </summary>
		IXmlRecv CreateXmlRecv();
	}
}
