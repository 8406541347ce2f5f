/*
 * Runs MNET send requests one at a time on a background thread. Callers enqueue TxBufferInfo
 * entries into one of three priority queues guarded by a shared lock. The thread repeatedly takes
 * the first entry from the lowest-index non-empty queue, dispatches it by TxFunc to polling,
 * transmit, broadcast, response or indicate calls on the IMnet instance, and hands the result to
 * the entry's callback. When all queues are empty it waits up to 100 ms on an event that
 * SetTxBuffers signals. Start must be called before any entry is processed, and Close ends the
 * loop and joins the thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
	/// <summary>
	/// メッセージ送信要求内容を格納するクラスです。
	/// </summary>
	internal class TxBufferInfo
	{
		/// <summary>
		/// 送信リクエストに対応付けられるデータを設定/返却します。
		/// </summary>
		public CommandSet Cmds;

		/// <summary>
		/// コマンド送信完了後に呼び出されるコールバックを指定/返却します。
		/// </summary>
		public SendOrPostCallback Callback;

		/// <summary>
		/// 送信要求の送信ファンクションを設定/返却します。
		/// </summary>
		public TxFunctionKind TxFunc;

		/// <summary>
		/// このクラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="cmds">送信要求に対応付けられるデータ</param>
		/// <param name="callback">コマンド送信完了後に呼び出されるコールバック</param>
		public TxBufferInfo(CommandSet cmds, SendOrPostCallback callback)
			: this(cmds, callback, TxFunctionKind.Polling) { }

		/// <summary>
		/// このクラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="cmds">送信要求に対応付けられるデータ</param>
		/// <param name="callback">コマンド送信完了後に呼び出されるコールバック</param>
		/// <param name="txFunc">送信要求の送信ファンクション</param>
		public TxBufferInfo(CommandSet cmds, SendOrPostCallback callback, TxFunctionKind txFunc)
		{
			this.Cmds = cmds;
			this.Callback = callback;
			this.TxFunc = txFunc;
		}
	}

	/// <summary>
	/// 送信スレッドです。送信アイドル時間の調整、送信待ちデータバッファの優先順に従ったメッセージ送信を行います。
	/// </summary>
	internal class MonitorManagerTxThread
	{
		/// <summary>
		/// 複数スレッドからアクセスされるリソースの排他を行います。
		/// </summary>
		private static object _txBufferLock = new object();

		/// <summary>
		/// 優先度ごとの送信要求データバッファです。
		/// </summary>
		private Queue<TxBufferInfo>[] _txDataBuffer;

		/// <summary>
		/// 送信スレッドのインスタンスを保持します。
		/// </summary>
		private Thread _txThread;

		/// <summary>
		/// クローズ処理フラグです。
		/// </summary>
		private bool _isCloseFlag;

		/// <summary>
		/// MNETコマンド送受信処理を行います。
		/// </summary>
		private IMnet _mnet;

		/// <summary>
		/// 送信要求を待機するためのイベントオブジェクトです。
		/// </summary>
		private ManualResetEvent _txBuffSetEvent;

		/// <summary>
		/// 指定したMNETライブラリインスタンスを利用するクラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="mnetInstance">MNETコマンド実行処理を行うライブラリのインスタンス</param>
		/// <param name="mainThreadCulture">このクラスのインスタンスを生成するスレッドが所属するアプリケーションドメインのロケール</param>
		public MonitorManagerTxThread(IMnet mnetInstance, CultureInfo mainThreadCulture)
		{
			// The culture is applied to the thread running this constructor, not to the send
			// thread created by Start.
			Thread.CurrentThread.CurrentCulture = mainThreadCulture;
			Thread.CurrentThread.CurrentUICulture = mainThreadCulture;
			_isCloseFlag = false;
			// Three queues indexed by the TxPriority value; index 0 is served first.
			_txDataBuffer = new Queue<TxBufferInfo>[3];
			for (int i = 0; i < 3; i++)
			{
				_txDataBuffer[i] = new Queue<TxBufferInfo>();
			}
			//MnetLibraryを参照
			_mnet = mnetInstance;
		}

		/// <summary>
		/// 送受信用の新しいスレッドを作成し開始します。
		/// </summary>
		internal void Start()
		{
			// As a background thread it does not keep the process alive; each call to Start
			// creates a new thread.
			_txThread = new Thread(new ThreadStart(this.TransmitThreadProc));
			_txThread.IsBackground = true;
			_txThread.Start();
		}

		/// <summary>
		/// スレッド処理を終了します。
		/// </summary>
		internal void Close()
		{
			// The loop checks this flag only at the end of each pass, so Join can wait for the
			// current request plus up to 100 ms of idle wait.
			_isCloseFlag = true;
			if (_txThread != null)
			{
				_txThread.Join();
			}
		}

		/// <summary>
		/// 送信要求キューにデータを追加します。
		/// </summary>
		/// <param name="txInf">送信要求情報</param>
		internal void SetTxBuffers(TxBufferInfo txInf)
		{
			// Requests from this method always go to the Normal queue.
			_SetTxBuffers(txInf, TxPriority.Normal);
			// The field is copied to a local because the send thread sets it to null after
			// waiting. If no wait is in progress, the request is picked up on the next pass or
			// after the 100 ms timeout.
			ManualResetEvent txEvent = _txBuffSetEvent;
			if (txEvent != null)
			{
				txEvent.Set();
			}
		}

		/// <summary>
		/// 指定したキューに送信要求を追加します。
		/// </summary>
		/// <param name="txInf">送信要求情報</param>
		/// <param name="txPriority">送信優先度</param>
		internal void _SetTxBuffers(TxBufferInfo txInf, TxPriority txPriority)
		{
			lock (_txBufferLock)
			{
				// The lock is static, so all instances share it. The priority value is used
				// directly as the array index and must be 0 to 2.
				_txDataBuffer[(int)txPriority].Enqueue(txInf);
			}
		}

		/// <summary>
		/// データバッファのチェックを行います。
		/// </summary>
		/// <returns>データバッファが空の場合はtrueを返却する。それ以外はfalseを返却する。</returns>
		private bool TxBufferEmptyCheck()
		{
			bool isEmpty = true;
			lock (_txBufferLock)
			{
				for (int i = 0; i < 3; i++)
				{
					if (_txDataBuffer[i].Count > 0)
					{
						isEmpty = false;
						break;
					}
				}
			}
			return (isEmpty);
		}

		/// <summary>
		/// データバッファが空の場合はnullを返却し、データが残っている場合は先頭のキューを返却します。
		/// </summary>
		/// <returns>バッファに格納されているキューの先頭、またはnull</returns>
		private TxBufferInfo _GetTxText()
		{
			TxBufferInfo buff = null;
			for (int i = 0; i < 3; i++)
			{
				// The lock is taken per queue, so an entry added to a higher-priority queue after
				// that queue was scanned waits for the next call.
				lock (_txBufferLock)
				{
					if (_txDataBuffer[i].Count <= 0)
					{
						continue;
					}
					buff = _txDataBuffer[i].Dequeue();
				}
				// Reached only after a dequeue, so the scan stops at the first non-empty queue.
				break;
			}
			return (buff);
		}

		/// <summary>
		/// 送信要求を送信し、受信処理を行うスレッドの実処理です。
		/// </summary>
		private void TransmitThreadProc()
		{
			do
			{
				//送信データチェック
				TxBufferInfo buff = _GetTxText();
				if (buff != null)
				{
					if (buff.TxFunc == TxFunctionKind.Polling)
					{
						// With several commands, one MultiPoll carries all of them and its flat
						// result array is split back per command below; the Option of the first
						// command is used for the whole batch.
						if (buff.Cmds.Count > 1)
						{
							List<int> targetList = new List<int>();
							List<string> reqCmdList = new List<string>();
							List<bool> isMultiResponseList = new List<bool>();
							List<bool> isVirtualCmdList = new List<bool>();
							for (int i = 0; i < buff.Cmds.Count; i++)
							{
								targetList.Add(buff.Cmds[i].SendAddress);
								reqCmdList.Add(buff.Cmds[i].RequestCommand); //送信
								isMultiResponseList.Add(buff.Cmds[i].IsMultiResponse);
								isVirtualCmdList.Add(buff.Cmds[i].IsVirtualCommand);
							}
							string[] res = null;
							_mnet.MultiPoll(targetList.ToArray(), reqCmdList.ToArray(), isMultiResponseList.ToArray(), isVirtualCmdList.ToArray(), buff.Cmds.RequestID, ref res, buff.Cmds[0].Option);
							string[] resCmds = res;
							int targetIndex = 0;
							int startIndex = 0;
							for (int reqidx = 0; reqidx < buff.Cmds.Count; reqidx++)
							{
								// Results are scanned in request order from startIndex. An empty
								// string ends the current command's span and moves startIndex past
								// it, and a result counts only if it starts with the expected
								// response prefix from GetVirtualCommand.
								for (int i = startIndex; i < resCmds.Length; i++)
								{
									if (resCmds[i] != "")
									{
										if (resCmds[i].StartsWith(this.GetVirtualCommand(buff.Cmds[reqidx].RequestCommand, buff.Cmds[reqidx].IsVirtualCommand)))
										{//空白以外かつ送信したものと同じコマンドか
											if (buff.Cmds[reqidx].IsMultiResponse)
											{
												if (buff.Cmds[reqidx].SendAddress == targetList[targetIndex])
												{
													// A multi-response command collects matching results
													// until one repeats. It does not advance startIndex,
													// so the next command rescans from the same point
													// unless an empty separator was hit.
													if (buff.Cmds[reqidx].ResponseCommands.Contains(resCmds[i]))
													{
														break;
													}
													buff.Cmds[reqidx].ResponseCommands.Add(resCmds[i]);
												}
											}
											else
											{
												// A single-response command takes the first matching
												// result, and the next command starts scanning after
												// it.
												if (buff.Cmds[reqidx].ResponseCommands.Count == 0 && buff.Cmds[reqidx].SendAddress == targetList[targetIndex])
												{
													buff.Cmds[reqidx].ResponseCommands.Add(resCmds[i]);
													startIndex = i + 1;
													break;
												}
											}
										}
									}
									else
									{
										startIndex = i + 1;
										break;
									}
								}
								targetIndex++;
							}
						}
						else
						{
							for (int i = 0; i < buff.Cmds.Count; i++)
							{
								// A command that is not multi-response and not a drive monitor
								// uses Poll. The others use MultiPoll with one-element arrays, and
								// empty results are dropped.
								if (buff.Cmds[i].IsMultiResponse == false && (buff.Cmds[i].Option == null || !buff.Cmds[i].Option.IsDriveMonitor))
								{
									string resCmd = _mnet.Poll(buff.Cmds[i].SendAddress, buff.Cmds[i].RequestCommand, buff.Cmds.RequestID, buff.Cmds[i].IsVirtualCommand);
									if (resCmd != null && resCmd.Length > 0 && resCmd != "")
									{
										buff.Cmds[i].ResponseCommands.Add(resCmd);
									}
								}
								else
								{
									string[] res = null;
									_mnet.MultiPoll(new int[] { buff.Cmds[i].SendAddress }, new string[] { buff.Cmds[i].RequestCommand }, new bool[] { buff.Cmds[i].IsMultiResponse }, new bool[] { buff.Cmds[i].IsVirtualCommand }, buff.Cmds.RequestID, ref res, buff.Cmds[i].Option);
									string[] resCmds = res;
									foreach (string resCmd in resCmds)
									{
										if (resCmd != "")
										{
											buff.Cmds[i].ResponseCommands.Add(resCmd);
										}
									}
								}
							}
						}
						if (buff.Callback != null)
						{
							// Polling callbacks receive the CommandSet, whose ResponseCommands now
							// hold the results.
							buff.Callback(buff.Cmds);
						}
					}
					else if (buff.TxFunc == TxFunctionKind.Transmit)
					{
						Boolean _isNoResponse;
						// Without a callback the transmit is sent with no response expected, and
						// the returned code is discarded.
						if (buff.Callback == null)
						{//送信のみの場合は返信を受信しない
							_isNoResponse = true;
						}
						else
						{
							_isNoResponse = false;
						}
						int al = this._mnet.Transmit(buff.Cmds[0].SendAddress, buff.Cmds[0].RequestCommand, buff.Cmds.RequestID, _isNoResponse, buff.Cmds[0].IsVirtualCommand);
						if (buff.Callback != null)
						{
							// Transmit and lowest-priority indicate callbacks receive the integer
							// result of the call, not the CommandSet.
							buff.Callback(al);
						}
					}
					else if (buff.TxFunc == TxFunctionKind.Broadcast)
					{
						// Broadcast and Response requests are sent only when the IMnet instance
						// implements the matching interface; otherwise the request is dropped.
						// Their callbacks are never invoked.
						if (this._mnet is IMnetBroadcaster)
						{
							int i = ((IMnetBroadcaster)this._mnet).Broadcast(buff.Cmds[0].RequestCommand, buff.Cmds.RequestID);
						}
					}
					else if (buff.TxFunc == TxFunctionKind.Response)
					{
						if (this._mnet is IMnetResponser)
						{
							int i = ((IMnetResponser)this._mnet).Response(buff.Cmds[0].SendAddress, buff.Cmds[0].RequestCommand, buff.Cmds.RequestID);
						}
					}
					else if (buff.TxFunc == TxFunctionKind.Indicate_Lowest)
					{
						if (this._mnet is IMnetIndicator)
						{
							Boolean _isNoResponse;
							if (buff.Callback == null)
							{//送信のみの場合は返信を受信しない
								_isNoResponse = true;
							}
							else
							{
								_isNoResponse = false;
							}
							int ret = ((IMnetIndicator)this._mnet).IndicateLowestPr(buff.Cmds[0].SendAddress, buff.Cmds[0].RequestCommand, buff.Cmds.RequestID, _isNoResponse);
							((IMnetIndicator)this._mnet).ResetState(buff.Cmds[0].SendAddress);
							if (buff.Callback != null)
							{
								buff.Callback(ret);
							}
						}
					}
				}

				if (TxBufferEmptyCheck())
				{
					//待機
					_txBuffSetEvent = new ManualResetEvent(false);
					WaitHandle.WaitAny(new WaitHandle[] { _txBuffSetEvent }, 100);
					_txBuffSetEvent = null;
				}

			} while (!_isCloseFlag);
		}

		/// <summary>
		/// 要求コマンドに対応する応答コマンドの先頭部分を返却します。
		/// </summary>
		/// <param name="cmd">要求コマンド</param>
		/// <param name="isvirtualcommand">仮想コマンドかどうか</param>
		/// <returns>応答コマンドの先頭部分</returns>
		private string GetVirtualCommand(string cmd, bool isvirtualcommand)
		{
			string txCmd = "";
			if (!isvirtualcommand)
			{
				if (cmd.Length >= 4)
				{
					// Strings.Mid is 1-based, so these are the third and fourth characters. For
					// "4120" they are "20", and 0x20 + 0x80 = 0xA0 gives the prefix "41A0"; the
					// addition wraps within a byte, so 0x90 becomes 0x10.
					string addressStr = Strings.Mid(cmd, 3, 2);
					string res = ((((int)Conversion.Val("&H" + addressStr) & 0xFF) + 0x80) & 0xFF).ToString("X2");
					txCmd = string.Format("{0}{1}{2}", Strings.Left(cmd, 2), res, "");
				}
			}
			else
			{
				if (cmd.Length >= 6)
				{
					// Virtual commands carry two extra leading characters. For "FF4120" the fifth
					// and sixth characters "20" become "A0", the first four give "FF41A0", and
					// dropping two characters leaves "41A0".
					string addressStr = Strings.Mid(cmd, 5, 2);
					string res = ((((int)Conversion.Val("&H" + addressStr) & 0xFF) + 0x80) & 0xFF).ToString("X2");
					txCmd = string.Format("{0}{1}{2}", Strings.Left(cmd, 4), res, "");
					txCmd = txCmd.Substring(2);
				}
			}
			// A command shorter than the required length returns an empty string, and every string
			// starts with an empty string, so such a command matches any non-empty result.
			return txCmd;
		}
	}
}
