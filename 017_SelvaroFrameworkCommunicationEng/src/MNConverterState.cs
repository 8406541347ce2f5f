/*
 * Keeps a per-address communication state table. MnetCommState preallocates 256 MnetUnitCommState
 * entries, so any address 0–255 can be indexed directly. Each entry starts as unsent, with nothing
 * stored and an empty receive frame.
 */
using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	/// <summary>
	/// コンバータ先末機器通信状態クラス
	/// </summary>
	public class MnetCommState
	{
		#region プロパティ

		// 通信状況配列
		private MnetUnitCommState[] unitStates;

		// 配列インデックス
		public MnetUnitCommState this[int index]
		{
			// Indexes outside 0–255 throw IndexOutOfRangeException; the setter replaces the whole
			// entry object and accepts null.
			get { return unitStates[index]; }
			set { unitStates[index] = value; }
		}

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MnetCommState()
		{
			// 256個バッファ作る
			unitStates = new MnetUnitCommState[256];
			for (int i = 0; i < 256; i++)
			{
				unitStates[i] = new MnetUnitCommState();
			}
		}
	}

	/// <summary>
	/// コンバータ先末機器通信状態内部クラス
	/// </summary>
	public class MnetUnitCommState
	{
		#region プロパティ

		// Ackフレーム送受信状態 -1:未送信、0:Ack受信済、-2:エラー中、正の整数:送受信処理中で送信リトライ回数
		public int AckState;
		//Ackフレーム送受信状態 1:未送信、0:Ack受信済、オーバータイム値以下:未送信で数値はオーバータイムの値、オーバータイム値より大きい:送信リトライ回数
		public int AckTime;
		// Ansフレーム送信状態 -1:未貯蔵、0:正常貯蔵済、-2:最大貯蔵数、正の整数:貯蔵タイムアウト
		public int AnsState;
		// 受信したコマンドフレームバッファ
		public string RcvFrame;
		// true：Message受信終了後にRcvFrameをnullにして、measureしない（デフォルト）
		// false：Message受信終了後にRcvFrameをnullにしない、（measure以外はRcvFrameを参照しない状態で）
		public bool DoInitializeRcvFrameAfterReceive;

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MnetUnitCommState()
		{
			// Starts at -1, the unsent state, matching AnsState's not-stored value below.
			AckState = -1;
			AckTime = 0;
			AnsState = -1;
			RcvFrame = "";
			this.DoInitializeRcvFrameAfterReceive = true;
		}
	}
}
