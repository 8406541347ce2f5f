/*
 * Carries the outcome of one receive operation to RecvCompleted handlers: the received text, an
 * optional exception, an identifier or user object, and an HTTP status code. Reading Data rethrows
 * the stored exception, so IsError has to be checked before reading Data. ErrorData returns the
 * text only when the exception has the protocol status. Each constructor sets either the
 * identifier or the user object, never both; the text and status code are filled in later through
 * the setters.
 */
using System;
using System.Net;

namespace Selvaro.Framework.CommunicationEngine {
	/// <summary> 受信結果のイベント引数クラス </summary>
	public sealed class XmlRecvCompletedEventArgs : EventArgs {
		//================================================================================
		//  Private Member
		//================================================================================
		/// <summary> 受信データ </summary>
		private string _recvData = string.Empty;

		/// <summary> 受信エラー </summary>
		private Exception _recvException = null;

		/// <summary> ユーザ引数 </summary>
		private object _userData;

		/// <summary> 識別子 </summary>
		private string _identifier;

		/// <summary> HTTPレスポンスコード </summary>
		private System.Net.HttpStatusCode _httpStatusCode;
		//================================================================================
		//  Constructor
		//================================================================================
		public XmlRecvCompletedEventArgs(string identifier)
		{
			_recvException = null;
			_identifier = identifier;
		}

		/// <summary>
		/// Only a G50CommunicationException can be passed in, so the cast in ErrorData succeeds
		/// whenever an exception is stored.
		/// </summary>
		public XmlRecvCompletedEventArgs(string identifier, G50CommunicationException exception)
		{
			_recvException = exception;
			_identifier = identifier;
		}

		/// <summary>
		/// This overload leaves the identifier null and stores the user object instead, which State
		/// then returns.
		/// </summary>
		public XmlRecvCompletedEventArgs(object param, G50CommunicationException exception)
		{
			_recvException = exception;
			_userData = param;
		}

		//================================================================================
		//  Propety
		//================================================================================

		/// <summary> [RW]受信文字列 </summary>
		/// <remarks>受信エラー時は例外を送出します。</remarks>
		public string Data {
			get {
				//--- 受信エラーは例外
				if (this._recvException != null) {
					// Every stored exception is raised here, not only protocol ones, so Data can
					// be read only when IsError is false.
					throw this._recvException;
				}
				return this._recvData;
			}
			set {
				this._recvData = value;
			}
		}

	    /// <summary> 受信エラーデータ </summary>
	    /// <remarks>HTTPエラーレスポンスの場合のみ受信文字列を返します。</remarks>
	    public string ErrorData {
	        get {
	            var errorData = string.Empty;
	            if (_recvException != null) {
	                var pe = _recvException as G50CommunicationException;
	                // Example: a protocol-status exception plus text set through Data yields that
	                // text; any other status yields an empty string.
	                if (pe != null && pe.EventStatus == G50CommunicationException.G50CommunicationStatus.G50COMMUNICATIONSTATUS_PROTOCOL) {
	                    //--- 例外が、HTTPエラーレスポンス
	                    errorData = _recvData;
	                }
	            }
	            return errorData;
	        }
	    }

	    /// <summary> [R]受信データ有無 </summary>
	    /// <remarks>受信文字列が空かどうか</remarks>
	    public bool DataReceive {
			get {
				// This test looks only at the text and never at the exception, so it does not
				// throw even when Data would; with nothing set, the string.Empty initializer makes
				// it return false.
				if (this._recvData.Length <= 0) {
					return false;
				}
				return true;
			}
		}

		/// <summary> [R]受信エラー有無 </summary>
		/// <remarks>受信エラーが発生しているかどうかを返します。</remarks>
		public bool IsError {
			get { return this._recvException != null; }
		}

		/// <summary> [R]受信識別子 </summary>
		/// <remarks>受信イベントの識別子を返します。</remarks>
		public string Identifier {
			get { return this._identifier; }
		}

		/// <summary> [RW]ユーザ引数 </summary>
		/// <remarks>ユーザが任意で指定するオブジェクトを格納します。</remarks>
		public object State {
			get { return this._userData; }
			set { this._userData = value; }
		}

		/// <summary> [RW]HTTPレスポンスコード </summary>
		/// <remarks>HTTPレスポンスコードを格納します。</remarks>
		public HttpStatusCode StatusCode {
			get { return this._httpStatusCode; }
			set { this._httpStatusCode = value; }
		}
	}
}
