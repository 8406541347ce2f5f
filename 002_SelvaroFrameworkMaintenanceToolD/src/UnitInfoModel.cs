/*
 * Holds one unit's stored row. The single Comment column holds seven comma-separated fields, which
 * the typed properties read and write by position. Also carries the unit's indirect rows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.MainteToolNetCommon;

namespace Selvaro.Framework.MaintenanceTool.Database
{
	public class UnitInfoModel
	{
		public string RequestID;

		public byte UnitNo;

		public byte UnitAdrs;

		public short UnitAttrCode;

		public short UnitKisyuCode;

		public short UnitTypeCode;

		public short UnitCapa;

		public short LocationCode;

		public short MNETver;

		public string RomVerMain;

		public string RomVerSub;

		public string UnitRomSubNo;

		public string UnitType;

		public short GroupNo;

		public short BunkiNo;

		public string ConnectInfo;

		/// <summary>
		/// Setting parses the text as CSV into exactly seven fields; getting joins the seven fields
		/// again with the comma separator.
		/// </summary>
		public string Comment
		{
			get
			{
				return string.Join(ToolConst.strSeparateCommaStr, comments);
			}
			set
			{
				comments = ParseByCSV(value).ToArray();
			}
		}

		/// <summary>
		/// Digits only: "12" gives 12, while "-5", "1.5" or "" give 0.
		/// </summary>
		public int QjThreshold
		{
			get
			{
				return (int)ParseDecimal(comments[0]);
			}
			set
			{
				comments[0] = value.ToString();
			}
		}

		/// <summary>
		/// Unlike the decimal-based properties, a sign is accepted here; text that does not parse
		/// gives 0.
		/// </summary>
		public int InternalBit
		{
			get
			{
				if (!int.TryParse(comments[1], out var result))
				{
					return 0;
				}
				return result;
			}
			set
			{
				comments[1] = value.ToString();
			}
		}

		public string UnitAttrRes
		{
			get
			{
				return comments[2];
			}
			set
			{
				comments[2] = value;
			}
		}

		public string SerialNumber
		{
			get
			{
				return comments[3] ?? "";
			}
			set
			{
				comments[3] = value ?? "";
			}
		}

		public int WriteSts_TypeName
		{
			get
			{
				return (int)ParseDecimal(comments[4]);
			}
			set
			{
				comments[4] = value.ToString();
			}
		}

		public int WriteSts_SerialNumber
		{
			get
			{
				return (int)ParseDecimal(comments[5]);
			}
			set
			{
				comments[5] = value.ToString();
			}
		}

		public string ConnectionMonitorCommands
		{
			get
			{
				return comments[6] ?? "";
			}
			set
			{
				comments[6] = value ?? "";
			}
		}

		public DateTime Updated;

		public string UnitTypeName;

		public short LumpMonitorEnabled;

		public short PreErrorDataNum;

		public float MonCommGene;

		public string IncidentStatus;

		public DataBaseModelList<IndirectUnitInfoModel> IndirectUnitInfo = new DataBaseModelList<IndirectUnitInfoModel>();

		/// <summary>
		/// The seven comment fields; ParseByCSV and the comments array rely on this count through
		/// literal 7s.
		/// </summary>
		private const int c_CommentColumns = 7;
		private string[] comments = new string[7];

		/// <summary>
		/// A failed parse leaves result at 0, which is returned.
		/// </summary>
		private decimal ParseDecimal(string str, NumberStyles numStyle = NumberStyles.None)
		{
			decimal.TryParse(str, numStyle, null, out var result);
			return result;
		}

		/// <summary>
		/// Fields from all lines go into one list, so "a,b" and "c" on two lines give a, b, c. The
		/// list is padded with "" or cut to seven fields, so the properties can index 0 to 6
		/// safely.
		/// </summary>
		private IEnumerable<string> ParseByCSV(string str)
		{
			List<string> result = new List<string>();
			str = str ?? "";
			using MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(str));
			using (TextFieldParser textFieldParser = new TextFieldParser(stream, Encoding.UTF8))
			{
				textFieldParser.TextFieldType = FieldType.Delimited;
				textFieldParser.SetDelimiters(ToolConst.strSeparateCommaStr);
				while (!textFieldParser.EndOfData)
				{
					result.AddRange(textFieldParser.ReadFields());
				}
			}
			while (result.Count < 7)
			{
				result.Add("");
			}
			if (result.Count > 7)
			{
				int count = result.Count - 7;
				result.RemoveRange(7, count);
			}
			return result;
		}

		public bool IsLumpMonitor()
		{
			return IsLumpMonitor(LumpMonitorEnabled);
		}

		/// <summary>
		/// Only -3 and -1 mean lump monitoring; every other value, including 0, returns false.
		/// </summary>
		public static bool IsLumpMonitor(short lumpMonitorEnabled)
		{
			if (lumpMonitorEnabled != -3 && lumpMonitorEnabled != -1)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Each unit becomes its address and attribute code, both formatted with strFmtCur and
		/// joined by the comma separator; the units are then joined with strConnectInfoDelim.
		/// </summary>
		public void SetConnectInfo(IEnumerable<UnitInfoModel> connectUnits)
		{
			ConnectInfo = string.Join(ToolConst.strConnectInfoDelim, connectUnits.Select(a => a.UnitAdrs.ToString(ToolConst.strFmtCur) + ToolConst.strSeparateCommaStr + a.UnitAttrCode.ToString(ToolConst.strFmtCur)).ToArray());
		}
	}
}
