using System;
using System.Net;

namespace Selvaro.Framework.CommunicationEngine {
	/// <summary> CommManagerイベント引数クラス </summary>
	public sealed class XmlCommManagerEventArgs : EventArgs {
		//================================================================================
		//  Private Member
		//================================================================================
		/// <summary> 例外クラス </summary>
		private System.Exception _recvException;

		/// <summary> 通信機能コマンドセット </summary>
		private ICommandSet _commnadSet;

		/// <summary> 通信ステータス </summary>
		private G50CommunicationException.G50CommunicationStatus _eventStatus;

		/// <summary> HTTPレスポンスコード </summary>
		private HttpStatusCode _httpStatusCode;
		//================================================================================
		//  Construct
		//================================================================================

		/// <summary> 通常 </summary>
		public XmlCommManagerEventArgs()
		{
			// The parameterless form is the only one that sets the normal status explicitly.
			this._eventStatus = G50CommunicationException.G50CommunicationStatus.G50COMMUNICATIONSTATUS_NORMAL;
		}

		/// <summary> ステータス指定 </summary>
		/// <param name="status">通信ステータス</param>
		public XmlCommManagerEventArgs(G50CommunicationException.G50CommunicationStatus status)
		{
			this._eventStatus = status;
		}

		/// <summary> ステータス、例外指定 </summary>
		/// <param name="status">通信ステータス</param>
		/// <param name="exception">例外</param>
		public XmlCommManagerEventArgs(G50CommunicationException.G50CommunicationStatus status, Exception exception) : this(status)
		{
			// The status comes from the chained constructor; the exception is stored only and
			// never rethrown by this class.
			this._recvException = exception;
		}

		//================================================================================
		//  Properties
		//================================================================================
		
		/// <summary> [R]コマンド数 </summary>
		/// <remarks>コマンド数を取得します。</remarks>
		internal int Count {
			// Throws if CommandSet has not been assigned, because no constructor sets it.
			get { return _commnadSet.XmlCommandCount; }
		}

		/// <summary> [RW]コマンドセット </summary>
		/// <remarks>コマンドセットを取得/設定します。</remarks>
		public ICommandSet CommandSet {
			get { return _commnadSet; }
			set { _commnadSet = value; }
		}

		/// <summary> [R]イベントステータス </summary>
		/// <remarks>通信ステータスを取得します。</remarks>
		public G50CommunicationException.G50CommunicationStatus EventStatus {
			get { return _eventStatus; }
		}

		/// <summary> [RW]HTTPレスポンスコード </summary>
		/// <remarks>HTTPレスポンスコードを格納します。</remarks>
		public HttpStatusCode StatusCode {
			// Left at zero unless a caller assigns a response code after construction.
			get { return _httpStatusCode; }
			set { _httpStatusCode = value; }
		}
	}
}
