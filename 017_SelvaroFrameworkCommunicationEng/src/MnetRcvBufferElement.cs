/*
 * Represents one buffered frame with its address, request ID, direction and timestamps. Init
 * resets the fields to defaults, and ToString renders them as JSON-shaped text.
 */
using System;
using System.Text;
using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	public class MnetRcvBufferElement
	{
		public int Address;
		public string RcvFrame;
		public string RequestID;
		public CommDirection TxOrRx;
		public DateTime AnsDateTime;
		public DateTime TxDateTime;
		public bool IsGotten;

		public MnetRcvBufferElement()
		{
			this.Init();
		}

		/// <summary>
		/// Resets every field except IsGotten, which keeps its current value.
		/// </summary>
		public void Init()
		{
			this.Address = 0;
			this.RcvFrame = "";
			this.RequestID = "";
			this.TxOrRx = CommDirection.Tx;
			// MnetRcvBuffer.SetRcvBuffer compares TxDateTime against this fixed timestamp to
			// decide whether it was ever set.
			this.AnsDateTime = new DateTime(2001, 1, 1, 0, 0, 0);
			this.TxDateTime = new DateTime(2001, 1, 1, 0, 0, 0);
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Gives JSON-shaped text; string and date values are written without quotes.
			stringBuilder.Append("{")
				.Append("\"Address\": " + this.Address.ToString())
				.Append(",")
				.Append("\"RcvFrame\": " + this.RcvFrame)
				.Append(",")
				.Append("\"RequestID\": " + this.RequestID)
				.Append(",")
				.Append("\"TxOrRx\": " + this.TxOrRx.ToString())
				.Append(",")
				.Append("\"AnsDateTime\": " + this.AnsDateTime.ToString())
				.Append(",")
				.Append("\"TxDateTime\": " + this.TxDateTime.ToString())
				.Append(",")
				.Append("\"IsGotten\": " + this.IsGotten.ToString())
				.Append("}");
			return stringBuilder.ToString();
		}
	}
}
