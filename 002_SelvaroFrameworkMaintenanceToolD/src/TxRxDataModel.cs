/*
 * Holds one sent or received message record: its record numbers, send and receive times, self and
 * unit addresses, HDCMOP and XML text, a TxOrRx flag, update time and comment.
 */
using System;
using Selvaro.MainteToolNetCommon;
namespace Selvaro.Framework.MaintenanceTool.Database
{
	[Serializable]
	public class TxRxDataModel : IDeepCloneable, ICloneable
	{
		public int No;
		public int MoniRecordNo;
		public DateTime TxDateTime;
		public DateTime RxDateTime;
		public byte SelfAdrs;
		public byte UnitAdrs;
		public string HDCMOP;
		public string XML;
		public byte TxOrRx;
		public DateTime Updated;
		public string Comment;
		/// <summary>
		/// Each field is a value type or an immutable string, so this field-by-field copy shares
		/// nothing changeable with the source.
		/// </summary>
		public object Clone()
		{
			return new TxRxDataModel
			{
				No = No,
				MoniRecordNo = MoniRecordNo,
				TxDateTime = TxDateTime,
				RxDateTime = RxDateTime,
				SelfAdrs = SelfAdrs,
				UnitAdrs = UnitAdrs,
				HDCMOP = HDCMOP,
				XML = XML,
				TxOrRx = TxOrRx,
				Updated = Updated,
				Comment = Comment
			};
		}
	}
}
