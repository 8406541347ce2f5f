using System;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// G50経由の運転モニタ（G50のMnetドライバが実装する）
	/// </summary>
	public interface IG50OperationMonitor {
		/// <summary>
		/// 指定アドレス・コマンドのモニタを開始する
		/// </summary>
		/// <param name="callback">データ取得ごとに最終データ時刻を渡して呼ばれる</param>
		void StartG50OperationMonitor(int[] addresses, string[] commands, string requestID, int intervalSec, int maxSec, Action<DateTime> callback);

		/// <summary>
		/// 最新のモニタデータを要求する
		/// </summary>
		void RefreshG50OperationMonitor(string requestID);

		/// <summary>
		/// モニタを終了する
		/// </summary>
		void StopG50OperationMonitor(string requestID);

		/// <summary>
		/// 受信データを1件取り出す（戻り値 99999:受信待ち、0以上:残り件数、-1:なし）
		/// </summary>
		int Receive(int address, out string rxCommand, out DateTime lastDataTime, string requestID);
	}
}
