/*
 * Event arguments carrying a batch of received request frames together with their receive time
 * string.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	/// <summary>
	///  MNコンバータ受信のEventArgs
	/// </summary>
	public class MNConverterRequestArgs : EventArgs
	{
		#region 変数

		// 受信要求フレーム配列
		public List<string> Requests;
		// 受信時刻
		public string RcvDateTime;

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="requests">要求フレーム</param>
		/// <param name="rcvDateTime">受信時刻</param>
		public MNConverterRequestArgs(List<string> requests, string rcvDateTime)
		{
			// Copies into a new list, so later changes to the caller's list do not reach the
			// event; a null list throws in AddRange.
			Requests = new List<string>();
			Requests.AddRange(requests);
			RcvDateTime = rcvDateTime;
		}
	}
}
