/*
 * Stores, reads, deletes and exports the unit rows of a request through dbMgr, running SQL that
 * ResourcesSQL looks up by name, and keeps the related indirect unit rows in step through
 * IndirectUnitInfo. Every write with its own connection runs inside a TransactionScope on a
 * memory-journal connection and adds up the affected row counts. Any exception is stored with
 * SetLastErrorInfo and turns the result into -1, and after a successful scope ExecuteTransaction
 * is called. Reads map result columns by position into UnitInfoModel objects and then attach each
 * unit's indirect rows. Export methods build a caption and data text from a reader through
 * MonitorInfo.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Transactions;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.MainteToolNetCommon;

namespace Selvaro.Framework.MaintenanceTool.Database
{
	public class UnitInfo
	{
		/// <summary>
		/// GetUnitKeysFromLumpMonitorUnit fills the inherited UnitKey, SWVer1 and SWVer2 along with
		/// this address.
		/// </summary>
		public class UnitKeys : LumpDbModel
		{
			public int UnitAdrs;
		}

		private dbAccessManager dbMgr;

		/// <summary>
		/// Built from the same dbMgr, so indirect rows live in the same database as the unit rows.
		/// </summary>
		private IndirectUnitInfo indirectManager;

		internal UnitInfo(dbAccessManager clsDB)
		{
			dbMgr = clsDB;
			indirectManager = new IndirectUnitInfo(clsDB);
		}

		/// <summary>
		/// Inserts one row per model in a single scope and returns the total affected count, or -1
		/// on any failure; an empty list runs no insert and returns 0.
		/// </summary>
		public int Create(List<UnitInfoModel> unitModellList)
		{
			int num = 0;
			bool blTranRslt = false;
			using (TransactionScope transactionScope = new TransactionScope())
			{
				using DbConnection cn = dbMgr.GetDbConnection(JournalMode.Memory);
				try
				{
					foreach (UnitInfoModel unitModell in unitModellList)
					{
						string commandTextByName = ResourcesSQL.GetCommandTextByName("InsertUnitInfo");
						// The names and values must match the placeholders of the InsertUnitInfo
						// command; Set and Get use the same 23 columns.
						DbParameter[] values = new DbParameter[23]
						{
							dbMgr.CreateParam("@LK_REQUEST_ID", unitModell.RequestID),
							dbMgr.CreateParam("@UNIT_NO", unitModell.UnitNo),
							dbMgr.CreateParam("@UNIT_ADRS", unitModell.UnitAdrs),
							dbMgr.CreateParam("@UNIT_ATTR_COD", unitModell.UnitAttrCode),
							dbMgr.CreateParam("@UNIT_KISYU_COD", unitModell.UnitKisyuCode),
							dbMgr.CreateParam("@UNIT_TYPE_COD", unitModell.UnitTypeCode),
							dbMgr.CreateParam("@UNIT_CAPA", unitModell.UnitCapa),
							dbMgr.CreateParam("@LOCATE_COD", unitModell.LocationCode),
							dbMgr.CreateParam("@MNET_VER", unitModell.MNETver),
							dbMgr.CreateParam("@ROM_VER_MAIN", unitModell.RomVerMain),
							dbMgr.CreateParam("@ROM_VER_SUB", unitModell.RomVerSub),
							dbMgr.CreateParam("@ROM_SUBNO", unitModell.UnitRomSubNo),
							dbMgr.CreateParam("@UNIT_TYPE", unitModell.UnitType),
							dbMgr.CreateParam("@GROUP_NO", unitModell.GroupNo),
							dbMgr.CreateParam("@BUNKI_NO", unitModell.BunkiNo),
							dbMgr.CreateParam("@CONNECT_INFO", unitModell.ConnectInfo),
							dbMgr.CreateParam("@COMMENT", unitModell.Comment),
							dbMgr.CreateParam("@UPDATED", unitModell.Updated),
							dbMgr.CreateParam("@UNIT_TYPE_NAME", unitModell.UnitTypeName),
							dbMgr.CreateParam("@LUMP_MONITOR_ENABLED", unitModell.LumpMonitorEnabled),
							dbMgr.CreateParam("@PRE_ERROR_DATA_NUM", unitModell.PreErrorDataNum),
							dbMgr.CreateParam("@MON_COMM_GENE", unitModell.MonCommGene),
							dbMgr.CreateParam("@INCIDENT_STATUS", unitModell.IncidentStatus)
						};
						num += dbMgr.ExecuteNonQuery(commandTextByName, values, cn);
					}
					// Without Complete, disposing the scope would roll back every insert made in
					// this loop.
					transactionScope.Complete();
					blTranRslt = true;
				}
				catch (Exception e)
				{
					// The -1 return leaves the scope without Complete, so all inserts of this call
					// are undone, and the indirect inserts and ExecuteTransaction below are
					// skipped.
					dbMgr.SetLastErrorInfo(e);
					return -1;
				}
			}
			// These inserts run after the scope has been disposed, so they are outside it and
			// happen only when every unit row was inserted.
			foreach (UnitInfoModel unitModell2 in unitModellList)
			{
				indirectManager.Insert(unitModell2.IndirectUnitInfo);
			}
			// Only reached when the try block finished, so blTranRslt is true here.
			dbMgr.ExecuteTransaction(blTranRslt);
			return num;
		}

		/// <summary>
		/// Replaces each model's row, and if the replace affected no row in total, falls back to
		/// Create with the same list. Indirect rows are written only on that fallback path. An
		/// empty list gives 0 from the replace, then Create also returns 0.
		/// </summary>
		public int Set(List<UnitInfoModel> unitModellList)
		{
			int num = 0;
			bool blTranRslt = false;
			using (TransactionScope transactionScope = new TransactionScope())
			{
				using DbConnection cn = dbMgr.GetDbConnection(JournalMode.Memory);
				try
				{
					foreach (UnitInfoModel unitModell in unitModellList)
					{
						string commandTextByName = ResourcesSQL.GetCommandTextByName("ReplaceUnitInfo");
						DbParameter[] values = new DbParameter[23]
						{
							dbMgr.CreateParam("@LK_REQUEST_ID", unitModell.RequestID),
							dbMgr.CreateParam("@UNIT_NO", unitModell.UnitNo),
							dbMgr.CreateParam("@UNIT_ADRS", unitModell.UnitAdrs),
							dbMgr.CreateParam("@UNIT_ATTR_COD", unitModell.UnitAttrCode),
							dbMgr.CreateParam("@UNIT_KISYU_COD", unitModell.UnitKisyuCode),
							dbMgr.CreateParam("@UNIT_TYPE_COD", unitModell.UnitTypeCode),
							dbMgr.CreateParam("@UNIT_CAPA", unitModell.UnitCapa),
							dbMgr.CreateParam("@LOCATE_COD", unitModell.LocationCode),
							dbMgr.CreateParam("@MNET_VER", unitModell.MNETver),
							dbMgr.CreateParam("@ROM_VER_MAIN", unitModell.RomVerMain),
							dbMgr.CreateParam("@ROM_VER_SUB", unitModell.RomVerSub),
							dbMgr.CreateParam("@ROM_SUBNO", unitModell.UnitRomSubNo),
							dbMgr.CreateParam("@UNIT_TYPE", unitModell.UnitType),
							dbMgr.CreateParam("@GROUP_NO", unitModell.GroupNo),
							dbMgr.CreateParam("@BUNKI_NO", unitModell.BunkiNo),
							dbMgr.CreateParam("@CONNECT_INFO", unitModell.ConnectInfo),
							dbMgr.CreateParam("@COMMENT", unitModell.Comment),
							dbMgr.CreateParam("@UPDATED", unitModell.Updated),
							dbMgr.CreateParam("@UNIT_TYPE_NAME", unitModell.UnitTypeName),
							dbMgr.CreateParam("@LUMP_MONITOR_ENABLED", unitModell.LumpMonitorEnabled),
							dbMgr.CreateParam("@PRE_ERROR_DATA_NUM", unitModell.PreErrorDataNum),
							dbMgr.CreateParam("@MON_COMM_GENE", unitModell.MonCommGene),
							dbMgr.CreateParam("@INCIDENT_STATUS", unitModell.IncidentStatus)
						};
						num += dbMgr.ExecuteNonQuery(commandTextByName, values, cn);
					}
					transactionScope.Complete();
					blTranRslt = true;
				}
				catch (Exception e)
				{
					dbMgr.SetLastErrorInfo(e);
					return -1;
				}
			}
			dbMgr.ExecuteTransaction(blTranRslt);
			// For example, two models whose replace reports 2 rows return 2 directly; a total of 0
			// sends both through Create instead.
			if (num != 0)
			{
				return num;
			}
			return Create(unitModellList);
		}

		/// <summary>
		/// Changes only the lump monitor flag of the row matching request ID and unit address;
		/// returns 0 when no row matches and -1 on failure.
		/// </summary>
		public int UpdateLumpMonitorEnabled(UnitInfoModel unitModel)
		{
			int num = 0;
			bool blTranRslt = false;
			using (TransactionScope transactionScope = new TransactionScope())
			{
				using DbConnection cn = dbMgr.GetDbConnection(JournalMode.Memory);
				try
				{
					string commandTextByName = ResourcesSQL.GetCommandTextByName("UpdateLumpMonitorEnabled");
					DbParameter[] values = new DbParameter[3]
					{
						dbMgr.CreateParam("@LK_REQUEST_ID", unitModel.RequestID),
						dbMgr.CreateParam("@UNIT_ADRS", unitModel.UnitAdrs),
						dbMgr.CreateParam("@LUMP_MONITOR_ENABLED", unitModel.LumpMonitorEnabled)
					};
					num += dbMgr.ExecuteNonQuery(commandTextByName, values, cn);
					transactionScope.Complete();
					blTranRslt = true;
				}
				catch (Exception e)
				{
					dbMgr.SetLastErrorInfo(e);
					return -1;
				}
			}
			dbMgr.ExecuteTransaction(blTranRslt);
			return num;
		}

		/// <summary>
		/// All models are updated in one scope, so one failure undoes the updates already made for
		/// earlier models.
		/// </summary>
		public int UpdateIncidentStatus(List<UnitInfoModel> unitModellList)
		{
			int num = 0;
			bool blTranRslt = false;
			using (TransactionScope transactionScope = new TransactionScope())
			{
				using DbConnection cn = dbMgr.GetDbConnection(JournalMode.Memory);
				try
				{
					foreach (UnitInfoModel unitModell in unitModellList)
					{
						string commandTextByName = ResourcesSQL.GetCommandTextByName("UpdateUnitInfo_ErrorIncident");
						// Only the comment, update time and incident status are written, keyed by
						// request ID and unit address.
						DbParameter[] values = new DbParameter[5]
						{
							dbMgr.CreateParam("@LK_REQUEST_ID", unitModell.RequestID),
							dbMgr.CreateParam("@UNIT_ADRS", unitModell.UnitAdrs),
							dbMgr.CreateParam("@COMMENT", unitModell.Comment),
							dbMgr.CreateParam("@UPDATED", unitModell.Updated),
							dbMgr.CreateParam("@INCIDENT_STATUS", unitModell.IncidentStatus)
						};
						num += dbMgr.ExecuteNonQuery(commandTextByName, values, cn);
					}
					transactionScope.Complete();
					blTranRslt = true;
				}
				catch (Exception e)
				{
					dbMgr.SetLastErrorInfo(e);
					return -1;
				}
			}
			dbMgr.ExecuteTransaction(blTranRslt);
			return num;
		}

		/// <summary>
		/// Opens a connection only for this read; it is disposed after the indirect rows are loaded
		/// as well.
		/// </summary>
		public List<UnitInfoModel> Get(string requestID)
		{
			using DbConnection cn = dbMgr.GetDbConnection(JournalMode.Memory);
			return Get(requestID, cn);
		}

		public List<UnitInfoModel> Get(string requestID, DbConnection con)
		{
			List<UnitInfoModel> list = new List<UnitInfoModel>();
			string commandTextByName = ResourcesSQL.GetCommandTextByName("SelectUnitInfo");
			DbParameter[] values = new DbParameter[1]
			{
				dbMgr.CreateParam("@LK_REQUEST_ID", requestID)
			};
			// A null reader ends the loop at once, so the result is an empty list.
			using (DbDataReader dbDataReader = dbMgr.ExecuteReader(commandTextByName, values, con))
			{
				while (dbDataReader != null && dbDataReader.Read())
				{
					// Values are read by position, so the order of columns in SelectUnitInfo must
					// match the indices 0 to 22 below.
					object[] values2 = new object[dbDataReader.FieldCount];
					dbDataReader.GetValues(values2);
					// Nulls are normalized before the Convert calls below.
					dbMgr.ConvertNullToNullString(values2);
					UnitInfoModel unitInfoModel = new UnitInfoModel();
					unitInfoModel.RequestID = Convert.ToString(values2[0]);
					unitInfoModel.UnitNo = Convert.ToByte(values2[1]);
					unitInfoModel.UnitAdrs = Convert.ToByte(values2[2]);
					unitInfoModel.UnitAttrCode = Convert.ToInt16(values2[3]);
					unitInfoModel.UnitKisyuCode = Convert.ToInt16(values2[4]);
					unitInfoModel.UnitTypeCode = Convert.ToInt16(values2[5]);
					unitInfoModel.UnitCapa = Convert.ToInt16(values2[6]);
					unitInfoModel.LocationCode = Convert.ToInt16(values2[7]);
					unitInfoModel.MNETver = Convert.ToInt16(values2[8]);
					unitInfoModel.RomVerMain = Convert.ToString(values2[9]);
					unitInfoModel.RomVerSub = Convert.ToString(values2[10]);
					unitInfoModel.UnitRomSubNo = Convert.ToString(values2[11]);
					unitInfoModel.UnitType = Convert.ToString(values2[12]);
					unitInfoModel.GroupNo = Convert.ToInt16(values2[13]);
					unitInfoModel.BunkiNo = Convert.ToInt16(values2[14]);
					unitInfoModel.ConnectInfo = Convert.ToString(values2[15]);
					unitInfoModel.Comment = Convert.ToString(values2[16]);
					unitInfoModel.Updated = Convert.ToDateTime(values2[17]);
					unitInfoModel.UnitTypeName = Convert.ToString(values2[18]);
					unitInfoModel.LumpMonitorEnabled = Convert.ToInt16(values2[19]);
					unitInfoModel.PreErrorDataNum = Convert.ToInt16(values2[20]);
					// The stored value is read as double and narrowed to float, so precision
					// beyond float is lost.
					unitInfoModel.MonCommGene = (float)Convert.ToDouble(values2[21]);
					unitInfoModel.IncidentStatus = Convert.ToString(values2[22]);
					list.Add(unitInfoModel);
				}
			}
			// Indirect rows are fetched after the reader is disposed, with one lookup per unit on
			// the same connection, keyed by request ID and unit address.
			foreach (UnitInfoModel item in list)
			{
				item.IndirectUnitInfo = indirectManager.Get(con, requestID, item.UnitAdrs);
			}
			return list;
		}

		/// <summary>
		/// Removes all unit rows of the request in one scope, then their indirect rows; returns the
		/// number of unit rows deleted or -1.
		/// </summary>
		public int Delete(string requestID)
		{
			int num = 0;
			bool blTranRslt = false;
			using (TransactionScope transactionScope = new TransactionScope())
			{
				using DbConnection cn = dbMgr.GetDbConnection(JournalMode.Memory);
				try
				{
					string commandTextByName = ResourcesSQL.GetCommandTextByName("DeleteUnitInfo");
					DbParameter[] values = new DbParameter[1]
					{
						dbMgr.CreateParam("@LK_REQUEST_ID", requestID)
					};
					num += dbMgr.ExecuteNonQuery(commandTextByName, values, cn);
					transactionScope.Complete();
					blTranRslt = true;
				}
				catch (Exception e)
				{
					dbMgr.SetLastErrorInfo(e);
					return -1;
				}
			}
			// The indirect delete runs after the scope is disposed, so it is not rolled back
			// together with the unit delete.
			indirectManager.Delete(requestID);
			dbMgr.ExecuteTransaction(blTranRslt);
			return num;
		}

		/// <summary>
		/// Runs on the caller's connection without a scope of its own, so it takes part in whatever
		/// transaction the caller holds; an exception from either delete returns -1.
		/// </summary>
		internal int Delete(string requestID, DbConnection con)
		{
			int num = 0;
			try
			{
				string commandTextByName = ResourcesSQL.GetCommandTextByName("DeleteUnitInfo");
				DbParameter[] values = new DbParameter[1]
				{
					dbMgr.CreateParam("@LK_REQUEST_ID", requestID)
				};
				num += dbMgr.ExecuteNonQuery(commandTextByName, values, con);
				indirectManager.Delete(con, requestID);
				return num;
			}
			catch (Exception e)
			{
				dbMgr.SetLastErrorInfo(e);
				return -1;
			}
		}

		/// <summary>
		/// Lists the keys of units whose lump monitoring is enabled, building each key string from
		/// the first five columns of the row.
		/// </summary>
		public List<UnitKeys> GetUnitKeysFromLumpMonitorUnit(string requestID)
		{
			List<UnitKeys> list = new List<UnitKeys>();
			string commandTextByName = ResourcesSQL.GetCommandTextByName("SelectUnitKeyFromLumpMonitorEnabled");
			DbParameter[] values = new DbParameter[1]
			{
				dbMgr.CreateParam("@LK_REQUEST_ID", requestID)
			};
			using (DbConnection cn = dbMgr.GetDbConnection(JournalMode.Memory))
			{
				using (DbDataReader dbDataReader = dbMgr.ExecuteReader(commandTextByName, values, cn))
				{
					while (dbDataReader != null && dbDataReader.Read())
					{
						UnitKeys unitKeys = new UnitKeys();
						// A fifth column above 255 does not fit two hex digits, so those rows use
						// the strFmt3 pattern instead of the hex layout.
						if (dbDataReader.GetInt16(4) > 255)
						{
							unitKeys.UnitKey = string.Format(ToolConst.strFmt3, dbDataReader.GetInt16(0), dbDataReader.GetInt16(1), dbDataReader.GetInt16(2) & 0xF, dbDataReader.GetInt16(3) & 0xF, dbDataReader.GetInt16(4));
						}
						else
						{
							// Two hex digits, two hex digits, the low nibble of columns 2 and 3,
							// then two hex digits: values 1, 26, 0x13, 5, 200 give "01" + "1A" +
							// "3" + "5" + "C8" = "011A35C8".
							unitKeys.UnitKey = Convert.ToString(dbDataReader.GetInt16(0), 16).ToUpper().PadLeft(2, '0') + Convert.ToString(dbDataReader.GetInt16(1), 16).ToUpper().PadLeft(2, '0') + Convert.ToString(dbDataReader.GetInt16(2) & 0xF, 16).ToUpper() + Convert.ToString(dbDataReader.GetInt16(3) & 0xF, 16).ToUpper() + Convert.ToString(dbDataReader.GetInt16(4), 16).ToUpper().PadLeft(2, '0');
						}
						unitKeys.SWVer1 = dbDataReader.GetString(5);
						unitKeys.SWVer2 = dbDataReader.GetString(6);
						unitKeys.UnitAdrs = dbDataReader.GetByte(7);
						list.Add(unitKeys);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Exports monitoring detail for a request from tables named after the request and, when
		/// unitAdrs is not 0, the formatted unit address.
		/// </summary>
		internal string ExportSetupInfo(string requestID, int unitAdrs, DbConnection cn)
		{
			// With unitAdrs 0 the table prefix is the bare requestID, which is how
			// MakeExportString uses it.
			string dbColumnAdrs = requestID + ((unitAdrs != 0) ? unitAdrs.ToString(ToolConst.strFmt3) : "");
			// The first half takes the detail columns of received rows (TX_OR_RX = 1) joined to
			// their monitoring records. The second half adds every record whose reply code is not
			// 0, with those detail columns null. UNION drops rows that are identical in both
			// halves, and the outer select picks the exported columns from the combined table.
			string commandText = "select " + ToolConst.strUnitDataDetailSelectPartCommand + ", " + ToolConst.strMonitoringInfoColumnsName + " from (" + $"select {dbColumnAdrs}_RESPONSE_MONIREC.REQUEST_ID, {dbColumnAdrs}_RESPONSE_MONIREC.TX_DATE_TIME, {dbColumnAdrs}_RESPONSE_MONIREC.RX_DATE_TIME, {dbColumnAdrs}_RESPONSE_MONIREC.NO, MAIN_VER, SUB_VER, FUTU_NUM, LOCAL_NAME, INTERNAL_BIT, ADJUST_VAL, ADJUST_VAL2, ADJUST_VAL3, THRESHOLD_LEV1, THRESHOLD_LEV2, THRESHOLD_LEV3, THRESHOLD_LEV4, THRESHOLD_MIN, THRESHOLD_MAX, THRESHOLD_TAB_MIN, THRESHOLD_TAB_MAX, THRESHOLD_USER_MIN, THRESHOLD_USER_MAX, DEFAULT_VAL from {dbColumnAdrs}_TX_RX_DATA join {dbColumnAdrs}_RESPONSE_MONIREC on {dbColumnAdrs}_TX_RX_DATA.LK_MONITORING_RECORD_NO={dbColumnAdrs}_RESPONSE_MONIREC.NO and {dbColumnAdrs}_TX_RX_DATA.LK_MONITORING_REQ_ID={dbColumnAdrs}_RESPONSE_MONIREC.REQUEST_ID and ( TX_OR_RX = 1 ) where LK_MONITORING_REQ_ID=@LK_REQUEST_ID" + " UNION " + $"select {dbColumnAdrs}_RESPONSE_MONIREC.REQUEST_ID, {dbColumnAdrs}_RESPONSE_MONIREC.TX_DATE_TIME, {dbColumnAdrs}_RESPONSE_MONIREC.RX_DATE_TIME, {dbColumnAdrs}_RESPONSE_MONIREC.NO, null MAIN_VER, null SUB_VER, null FUTU_NUM, null LOCAL_NAME, null INTERNAL_BIT, null ADJUST_VAL, null ADJUST_VAL2, null ADJUST_VAL3, null THRESHOLD_LEV1, null THRESHOLD_LEV2, null THRESHOLD_LEV3, null THRESHOLD_LEV4, null THRESHOLD_MIN, null THRESHOLD_MAX, null THRESHOLD_TAB_MIN, null THRESHOLD_TAB_MAX, null THRESHOLD_USER_MIN, null THRESHOLD_USER_MAX, null DEFAULT_VAL from {dbColumnAdrs}_RESPONSE_MONIREC where REQUEST_ID=@LK_REQUEST_ID and {ToolConst.strColReplyCode} <> { 0 }" + ") as Tbl";
			DbParameter[] values = new DbParameter[1]
			{
				dbMgr.CreateParam("@LK_REQUEST_ID", requestID)
			};
			using DbDataReader source = dbMgr.ExecuteReader(commandText, values, cn);
			// No reader means nothing to export, so an empty string is returned.
			if (source == null)
			{
				return "";
			}
			// The caption is taken from the reader first and comes before the data in the result.
			string item = MonitorInfo.GetTableCaption(source);
			string item2 = MonitorInfo.GetDataString(source);
			return item + item2;
		}

		/// <summary>
		/// Uses its own connection and passes unit address 0, so the request's plain table names
		/// are read.
		/// </summary>
		public string MakeExportString(string requestID)
		{
			string result = "";
			using (DbConnection cn = dbMgr.GetDbConnection(JournalMode.Memory))
			{
				result = ExportSetupInfo(requestID, 0, cn);
			}
			return result;
		}

		/// <summary>
		/// The request's unit rows as an export table. Unless id is 0 it is appended to the request
		/// ID written in the rows.
		/// </summary>
		internal string GetExportString(string requestID, int id, DbConnection cn)
		{
			// Rows are selected by the plain request ID; only the value written out carries the
			// suffix.
			DbParameter[] values = new DbParameter[2]
			{
				dbMgr.CreateParam("@LK_REQUEST_ID", requestID),
				dbMgr.CreateParam("@EXPORT_REQUEST_ID", requestID + ((id == 0) ? "" : id.ToString(MtDatabaseConstants.NUMBERFORMAT_NONE_PAD)))
			};
			using DbDataReader source = dbMgr.ExecuteReader(ResourcesSQL.GetCommandTextByName("SelectUnitInfoForExport"), values, cn);
			return MonitorInfo.GetTableCaption(source) + MonitorInfo.GetDataString(source);
		}
	}
}
