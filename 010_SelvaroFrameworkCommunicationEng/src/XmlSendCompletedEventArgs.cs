/*
 * Reports the outcome of one send to SendCompleted handlers: the sent text, any exception raised
 * while sending, and a state object supplied by the caller. The single constructor sets all three,
 * and setters can replace them. Nothing here throws, so a null SendException is the only sign in
 * these arguments of a send without error.
 */
using System;

namespace Selvaro.Framework.CommunicationEngine {
	/// <summary> 送信結果のイベント引数クラス </summary>
	public sealed class XmlSendCompletedEventArgs : EventArgs {
		//================================================================================
		//  Private Member
		//================================================================================
		/// <summary> 送信データ </summary>
		private string _sendData = string.Empty;

		/// <summary> 送信エラー </summary>
		private Exception _sendException;

		/// <summary> ユーザ任意引数 </summary>
		private object _userData;

		//================================================================================
		//  Construct
		//================================================================================
		public XmlSendCompletedEventArgs(string sendData, Exception sendException, object state)
		{
			// A null sendData overwrites the string.Empty initializer, so SendData can return
			// null.
			this._sendData = sendData;
			this._sendException = sendException;
			this._userData = state;
		}

		//================================================================================
		//  Properties
		//================================================================================

		/// <summary> [RW]送信データ </summary>
		/// <remarks>送信データ</remarks>
		public string SendData {
			get { return this._sendData; }
			set { this._sendData = value; }
		}

		/// <summary> [RW]送信エラー </summary>
		/// <remarks>送信エラー</remarks>
		public Exception SendException {
			get { return this._sendException; }
			set { this._sendException = value; }
		}

		/// <summary> [RW]ユーザ引数 </summary>
		/// <remarks>ユーザが任意で指定するオブジェクトを格納します。</remarks>
		public object State {
			// The object is returned as it was passed in, letting a handler match the event to its
			// send call.
			get { return this._userData; }
			set { this._userData = value; }
		}
	}
}
