using System;

namespace Selvaro.Framework.CommunicationEngine {
	/// <summary> 受信系機能インターフェース </summary>
	public interface IXmlRecv : IDisposable {
		//================================================================================
		//  Event
		//================================================================================

		/// <summary> 受信完了イベント </summary>
		event EventHandler<XmlRecvCompletedEventArgs> RecvCompleted;

		//================================================================================
		//  Method
		//================================================================================
		
		/// <summary> 開始する </summary>
		void Start();

		/// <summary> 開始する--パラメータ指定版 </summary>
		/// <param name="param">開始パラメータ</param>
		void Start(object param);

		/// <summary> 終了する </summary>
		void Stop();
	}
}
