/*
 * Buffers received frames per request ID and per address. Five request IDs occupy slots 1–5 of
 * m_RequestIDData, each with 256 address queues, and slot 0 is never used. SetRcvBuffer picks a
 * slot with GetCacheNo and enqueues the frame. The read and clear methods find the slot by exact
 * ID match and act on one address queue.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	public class MnetRcvBuffer
	{
		public int REQUESTID_MAX => 6;

		public MnetRcvBuffer()
		{
			this.m_RequestIDData = new string[this.REQUESTID_MAX];
			this.m_DataQueue = new Queue<MnetRcvBufferElement>[this.REQUESTID_MAX, 256];
			for (int i = 0; i < this.REQUESTID_MAX; i++)
			{
				for (int j = 0; j < 256; j++)
				{
					this.m_DataQueue[i, j] = new Queue<MnetRcvBufferElement>(30);
				}
			}
		}

		private object m_SyncRoot = new object();

		/// <summary>
		/// Returns the first slot from 1 upward that holds this ID or is empty. When all are taken,
		/// it evicts in rotation over slots 2–5 and replaces that slot's 256 queues, so rotation
		/// never evicts slot 1.
		/// </summary>
		public int GetCacheNo(string requestID)
		{
			int num = 0;
			for (int i = 1; i < this.REQUESTID_MAX; i++)
			{
				if (this.m_RequestIDData[i] == requestID)
				{
					num = i;
					break;
				}
				if (this.m_RequestIDData[i] == null || this.m_RequestIDData[i].Length == 0)
				{
					num = i;
					break;
				}
			}
			if (num == 0)
			{
				this.m_Rotation++;
				// Rotation cycles 2, 3, 4, 5, 2…; the first eviction raises 0 to 1, which is below
				// 2, so slot 2 is chosen.
				if (this.m_Rotation >= this.REQUESTID_MAX || this.m_Rotation < 2)
				{
					this.m_Rotation = 2;
				}
				num = this.m_Rotation;
				lock (this.m_SyncRoot)
				{
					for (int j = 0; j < 256; j++)
					{
						this.m_DataQueue[num, j] = new Queue<MnetRcvBufferElement>(30);
					}
				}
			}
			return num;
		}

		public void SetRcvBuffer(MnetRcvBufferElement value)
		{
			// A TxDateTime still equal to the Init default timestamp counts as unset and is
			// replaced with the current time.
			if (value.TxDateTime == DateTime.Parse("2001/1/1 0:00:00"))
			{
				value.TxDateTime = DateTime.Now;
			}
			int cacheNo = this.GetCacheNo(value.RequestID);
			lock (this.m_SyncRoot)
			{
				int address = value.Address;
				this.m_RequestIDData[cacheNo] = value.RequestID;
				// Address indexes the second dimension directly, so values outside 0–255 throw
				// IndexOutOfRangeException.
				this.m_DataQueue[cacheNo, address].Enqueue(value);
			}
		}

		public int GetRcvBufferNum(int address, string requestId)
		{
			for (int i = 1; i < this.REQUESTID_MAX; i++)
			{
				// The double negation is an equality test; the count comes from the first slot
				// whose ID matches, and 0 is returned when none does.
				if (!(this.m_RequestIDData[i] != requestId))
				{
					int result;
					lock (this.m_SyncRoot)
					{
						result = this.m_DataQueue[i, address].Count;
					}
					return result;
				}
			}
			return 0;
		}

		/// <summary>
		/// Dequeues one element from a matching slot, copies its fields except TxOrRx and IsGotten
		/// into rxData, and returns how many remain. An element with an empty frame is dropped and
		/// the search moves on to later slots. Getting -1 with an empty RcvFrame means nothing
		/// usable was found.
		/// </summary>
		public int GetRcvBuffer(int address, ref MnetRcvBufferElement rxData)
		{
			int num = 0;
			for (int i = 1; i < this.REQUESTID_MAX; i++)
			{
				if (this.m_RequestIDData[i] == rxData.RequestID)
				{
					num = i;
					int num2 = 0;
					lock (this.m_SyncRoot)
					{
						num2 = this.m_DataQueue[num, address].Count;
					}
					if (num2 > 0)
					{
						try
						{
							MnetRcvBufferElement mnetRcvBufferElement = null;
							lock (this.m_SyncRoot)
							{
								mnetRcvBufferElement = this.m_DataQueue[num, address].Dequeue();
							}
							if (mnetRcvBufferElement != null && mnetRcvBufferElement.RcvFrame != null && mnetRcvBufferElement.RcvFrame.Length > 0)
							{
								rxData.RequestID = mnetRcvBufferElement.RequestID;
								rxData.RcvFrame = mnetRcvBufferElement.RcvFrame;
								rxData.Address = mnetRcvBufferElement.Address;
								rxData.AnsDateTime = mnetRcvBufferElement.AnsDateTime;
								rxData.TxDateTime = mnetRcvBufferElement.TxDateTime;
								num2 = 0;
								lock (this.m_SyncRoot)
								{
									num2 = this.m_DataQueue[num, address].Count;
								}
								return num2;
							}
						}
						catch (Exception)
						{
						}
					}
				}
			}
			rxData.RcvFrame = "";
			return -1;
		}

		public void ClearRcvBuffer(int address, string requestID)
		{
			int num;
			for (int i = 1; i < this.REQUESTID_MAX; i++)
			{
				if (this.m_RequestIDData[i] == requestID)
				{
					num = i;
					lock (this.m_SyncRoot)
					{
						// Clears the queue in every slot whose ID matches, not only the first.
						this.m_DataQueue[num, address].Clear();
					}
				}
			}
		}

		private const int RequestIdCount = 6;

		private const int QueueCapacity = 30;

		private int m_Rotation;

		private string[] m_RequestIDData;

		private Queue<MnetRcvBufferElement>[,] m_DataQueue;
	}
}
