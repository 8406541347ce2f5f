using System;

namespace Selvaro.Framework.CommunicationEngine {
	/// <summary> G50通信例外（通信ステータス付き） </summary>
	public class G50CommunicationException : Exception {
		/// <summary> 通信ステータス </summary>
		public enum G50CommunicationStatus {
			/// <summary> 正常 </summary>
			G50COMMUNICATIONSTATUS_NORMAL,
			/// <summary> 通信エラー </summary>
			G50COMMUNICATIONSTATUS_ERROR,
			/// <summary> プロトコルエラー（HTTPエラーレスポンス） </summary>
			G50COMMUNICATIONSTATUS_PROTOCOL
		}

		/// <summary> 通信エラー </summary>
		public G50CommunicationException(string message, Exception innerException)
			: this(message, innerException, G50CommunicationStatus.G50COMMUNICATIONSTATUS_ERROR)
		{
		}

		/// <summary> ステータス指定 </summary>
		public G50CommunicationException(string message, Exception innerException, G50CommunicationStatus status)
			: base(message, innerException)
		{
			EventStatus = status;
		}

		/// <summary> [R]通信ステータス </summary>
		public G50CommunicationStatus EventStatus { get; }
	}
}
