/*
 * Reads, stores, exports and writes back compressor accumulated operating time and start counts
 * for outdoor units. SendMonitor makes one time request and one count request per address, keeps
 * each unit that answered either, and stamps the model with a request ID. StoreDataBase saves the
 * model to the CompMonitor table, and GetListFromDatabase, GetFromDatabase and OutputCsv read it
 * back by that ID. SendSetting sends set requests for checked items, one compressor per request,
 * and writes a status for each item back into the same records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;
using DbCompMonitorModel = Selvaro.Framework.MaintenanceTool.Database.CompMonitorModel;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 室外機（OC/OS）用コンプレッサモニタクラス。冷凍機用（ChillerCompMonitor）と同じ手順で、
    /// 圧縮機の積算運転時間と積算起動回数を読み、CompMonitor テーブルに保存する。
    /// </summary>
    public class CompMonitor : AbstractCompMonitor
    {
        /// <summary>
        /// Supplies MonManager for requests, UnitAttributeInfo indexed by address, and DBManager
        /// for the CompMonitor table.
        /// </summary>
        private readonly MainteToolNetLibrary _mtNetPack;

        public CompMonitor(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// ユニットに合うコンプレッサモニタ（冷凍機なら ChillerCompMonitor）を返す
        /// </summary>
        public static AbstractCompMonitor GetMonitorLibrary(MainteToolNetLibrary mtNetPack, UnitAttribute unitAttr)
        {
            // Chiller units get ChillerCompMonitor; any other attribute code, outdoor or not, gets
            // this class.
            return ChillerCompMonitor.IsTargetUnit(unitAttr.AttributeCode) ? new ChillerCompMonitor(mtNetPack) : new CompMonitor(mtNetPack);
        }

        /// <summary>
        /// ライブラリが把握している対象ユニットすべてをモニタする
        /// </summary>
        public override AbstractCompMonitorModel SendMonitor(string inputComment)
        {
            // Null entries are skipped, only entries that pass IsTargetUnit are used, and
            // addresses keep the order of UnitAttributeInfo.
            return SendMonitor(inputComment, _mtNetPack.UnitAttributeInfo.Where(u => u != null && IsTargetUnit(u)).Select(u => u.Address).ToList());
        }

        /// <summary>
        /// 指定ユニットの積算運転時間と積算起動回数を読む。どちらも読めないユニットは結果に入れない。
        /// </summary>
        public override AbstractCompMonitorModel SendMonitor(string inputComment, IEnumerable<int> targetAdrs)
        {
            // The request ID is the fixed identifier followed by local time down to hundredths of
            // a second. Two runs in the same hundredth therefore get the same ID.
            string requestID = MainteToolNetLibrary.MON_REQ_ID_IDENFIER + DateTime.Now.ToString("yyyyMMddHHmmssff");
            CompMonitorModel compMonitorData = new CompMonitorModel(0);
            foreach (int address in targetAdrs)
            {
                // Checked before each address, so a cancel takes effect after the current unit,
                // and the records gathered so far are still returned.
                if (_isUserCancel)
                {
                    break;
                }
                // Both reads run even when the first fails, so each unit costs two requests.
                bool hasTime = CompressorOperatingDataMonitor(address, out CompTotalTime cmpTime);
                bool hasCount = CompressorStartupNumberMonitor(address, out CompTotalCount cmpCount);
                // A unit is kept if either read succeeded. The side that failed carries whatever
                // the analyzer left in its out value.
                if (!hasTime && !hasCount)
                {
                    continue;
                }
                CompMonitorRecord record = new CompMonitorRecord();
                record.Address = address;
                // The attribute is stored as uppercase hex text without padding, and StoreDataBase
                // parses it back as hex.
                record.Attribute = _mtNetPack.UnitAttributeInfo[address].AttributeCode.ToString("X");
                // ToText turns a missing value into NOT_PARAMETER_STR and formats present ones
                // with NUM_FORMAT; Comp3 comes from the same reply.
                record.Comp1TotalTime = ToText(cmpTime.Comp1);
                record.Comp2TotalTime = ToText(cmpTime.Comp2);
                record.Comp3TotalTime = ToText(cmpTime.Comp3);
                // Start counts are copied without formatting into the first two slots.
                record.StartupCount[0] = cmpCount.Comp1;
                record.StartupCount[1] = cmpCount.Comp2;
                compMonitorData.Records.Add(record);
            }
            // The ID, date and comment are set after the loop, so MonitorDate is the end time, a
            // little later than the time in the request ID.
            compMonitorData.RequestId = requestID;
            compMonitorData.MonitorDate = DateTime.Now;
            compMonitorData.Comment = inputComment;
            return compMonitorData;
        }

        public override bool CompressorOperatingDataMonitor(int address, out CompTotalTime cmpTime)
        {
            CommandSender.CommandSender commandSender = new CommandSender.CommandSender(_mtNetPack);
            // Counts as read only when the analyzer returns OK and HasComp is true.
            // UnitAttributeInfo is indexed by address here.
            return commandSender.MonitorOperationTime(address, _mtNetPack.UnitAttributeInfo[address].GetUnitAtrInfo(), out cmpTime,
                eTimeType.Total, eStartupCountParts.Comp1, eTimeOpetype.Total,
                eTimeType.Total, eStartupCountParts.Comp2, eTimeOpetype.Total) == MnetCommandAnalyzerResult.OK && cmpTime.HasComp();
        }

        public override bool CompressorStartupNumberMonitor(int address, out CompTotalCount cmpCount)
        {
            CommandSender.CommandSender commandSender = new CommandSender.CommandSender(_mtNetPack);
            // Same rule as the time read: the result must be OK and HasComp must be true.
            return commandSender.MonitorStartupCount(address, _mtNetPack.UnitAttributeInfo[address].GetUnitAtrInfo(), out cmpCount,
                eStartupCountParts.Comp1, eStartupCountParts.Comp2) == MnetCommandAnalyzerResult.OK && cmpCount.HasComp();
        }

        /// <summary>
        /// 値のある圧縮機の積算運転時間を設定する。値が無ければ何も送らず false。
        /// </summary>
        public override bool CompressorOperatingDataSetting(int address, CompTotalTime cmpTime)
        {
            // Nothing is sent when HasComp is false.
            if (!cmpTime.HasComp())
            {
                return false;
            }
            // Starts true and is ANDed with each reply, so one failed compressor makes the call
            // false while the other one is still sent.
            bool result = true;
            // Only compressors with a value are sent, Comp1 before Comp2, in hours. For example,
            // Comp1 = 1200 and Comp2 = null send a single request.
            foreach (var part in new[] { (eStartupCountParts.Comp1, cmpTime.Comp1), (eStartupCountParts.Comp2, cmpTime.Comp2) }.Where(p => p.Item2.HasValue))
            {
                string res = _mtNetPack.MonManager.Polling(MnetCommandsGenerator.OperationTimeSetReq(address, eTimeType.Total, part.Item1, eUnitCodes.Hour, part.Item2.Value).RequestCommand, address);
                // Success means characters 5-6 of the reply equal HANEICHI_COMMAND_SUCCEEDED; a
                // null or shorter reply fails.
                result &= res != null && res.Length >= 6 && res.Substring(4, 2) == MainteToolNetLibrary.HANEICHI_COMMAND_SUCCEEDED;
            }
            return result;
        }

        /// <summary>
        /// 値のある圧縮機の積算起動回数を設定する。値が無ければ何も送らず false。
        /// </summary>
        public override bool CompressorStartupNumberSetting(int address, CompTotalCount cmpCount)
        {
            if (!cmpCount.HasComp())
            {
                return false;
            }
            bool result = true;
            foreach (var part in new[] { (eStartupCountParts.Comp1, cmpCount.Comp1), (eStartupCountParts.Comp2, cmpCount.Comp2) }.Where(p => p.Item2.HasValue))
            {
                string res = _mtNetPack.MonManager.Polling(MnetCommandsGenerator.StartupCountSetReq(address, part.Item1, part.Item2.Value).RequestCommand, address);
                // Each reply is judged by StartupCountSetRes, and the results are ANDed as for
                // time.
                result &= MnetCommandsAnalyzer.StartupCountSetRes(res) == MnetCommandAnalyzerResult.OK;
            }
            return result;
        }

        public override int DeleteRecord(string requestID)
        {
            // Returns the number reported by Delete for the request ID.
            return _mtNetPack.DBManager.CompMonitor.Delete(requestID);
        }

        /// <summary>
        /// DBからモニタの一覧（依頼IDごとに1件）を取得する
        /// </summary>
        public override int GetListFromDatabase(out List<AbstractCompMonitorModel> compMonitorDataList)
        {
            compMonitorDataList = new List<AbstractCompMonitorModel>();
            // Rows come in GetList order, and the first row of each request ID supplies that
            // entry's date and comment.
            foreach (DbCompMonitorModel row in _mtNetPack.DBManager.CompMonitor.GetList())
            {
                // This linear scan keeps one entry per request ID; its cost grows with the square
                // of the number of distinct IDs.
                if (compMonitorDataList.Any(m => m.RequestId == row.RequestID))
                {
                    continue;
                }
                // Entries carry no records; GetFromDatabase loads those.
                compMonitorDataList.Add(new CompMonitorModel(0) { RequestId = row.RequestID, MonitorDate = row.Monitordate, Comment = row.Comment });
            }
            return compMonitorDataList.Count;
        }

        /// <summary>
        /// モニタ結果をDBに保存する（CompMonitorModel 以外は保存しない）
        /// </summary>
        public override void StoreDataBase(AbstractCompMonitorModel compMonitorData)
        {
            // Any other model type is ignored without error.
            if (!(compMonitorData is CompMonitorModel model))
            {
                return;
            }
            // Writes one row per record, each repeating the model's ID, date and comment.
            // Attribute text that is not hex becomes 0, and only the three time texts are written
            // from each record.
            List<DbCompMonitorModel> rows = model.Records.Select(r => new DbCompMonitorModel
            {
                RequestID = model.RequestId,
                UnitAdr = r.Address,
                UnitAtr = int.TryParse(r.Attribute, System.Globalization.NumberStyles.AllowHexSpecifier, null, out int atr) ? atr : 0,
                No1Comp = r.Comp1TotalTime,
                No2Comp = r.Comp2TotalTime,
                No3Comp = r.Comp3TotalTime,
                Monitordate = model.MonitorDate,
                Comment = model.Comment,
            }).ToList();
            _mtNetPack.DBManager.CompMonitor.Create(rows);
        }

        public override bool isWaitCancelEnable()
        {
            return true;
        }

        /// <summary>
        /// 依頼IDのモニタ結果をCSVで書き出す
        /// </summary>
        public override void OutputCsv(string filePath, string requestID)
        {
            string d = MainteToolNetLibrary.CSV_DELIMITER;
            StringBuilder csv = new StringBuilder();
            // The header row holds address, attribute and three compressor columns joined by
            // CSV_DELIMITER, and values are written unquoted.
            csv.AppendLine(Resources.CompMonitor_OutputText_Address + d + Resources.CompMonitor_OutputText_Attribute + d
                + Resources.CompMonitor_OutputText_No1 + d + Resources.CompMonitor_OutputText_No2 + d + Resources.CompMonitor_OutputText_No3);
            foreach (DbCompMonitorModel row in _mtNetPack.DBManager.CompMonitor.Get(requestID))
            {
                // The address is padded to at least two digits, so 5 becomes "05". The attribute
                // shows its AttributeCodes name when the code matches a member, otherwise its
                // decimal number.
                csv.AppendLine(row.UnitAdr.ToString("D2") + d + (Enum.GetName(typeof(AttributeCodes), row.UnitAtr) ?? row.UnitAtr.ToString())
                    + d + row.No1Comp + d + row.No2Comp + d + row.No3Comp);
            }
            // Overwrites the file in the DEF_ENCODING encoding. An ID with no rows still produces
            // a header-only file.
            File.WriteAllText(filePath, csv.ToString(), Encoding.GetEncoding(MainteToolNetLibrary.DEF_ENCODING));
        }

        /// <summary>
        /// 依頼IDのモニタ結果をフォルダにCSVで書き出す（冷凍機用の OutputText と同じファイル名）
        /// </summary>
        /// <returns>出力できたら true。依頼IDの結果が無い、または書けない場合 false</returns>
        public bool OutputCsv(string requestID, string folderPath, ref string fullpathFilename)
        {
            // The rows are read here to check for data and to get the date, then read again inside
            // OutputCsv.
            List<DbCompMonitorModel> outputData = _mtNetPack.DBManager.CompMonitor.Get(requestID);
            // No file or folder is created when the ID has no rows.
            if (outputData.Count == 0)
            {
                return false;
            }
            // The file name is the head text, then the first row's monitor date in
            // DATE_FILENAME_FORMAT, then the extension text.
            string filename = Path.Combine(folderPath, Resources.CompMonitor_OutputText_FilenameHead +
                outputData[0].Monitordate.ToString(MainteToolNetLibrary.DATE_FILENAME_FORMAT) + Resources.CompMonitor_OutputText_csv);
            try
            {
                Directory.CreateDirectory(folderPath);
                OutputCsv(filename, requestID);
            }
            catch (Exception)
            {
                // Any failure while creating the folder or writing returns false and leaves
                // fullpathFilename unchanged.
                return false;
            }
            // Set only after the file was written.
            fullpathFilename = filename;
            return true;
        }

        /// <summary>
        /// DBから依頼IDのモニタ結果（日時、コメント、ユニット毎の積算運転時間）を読む
        /// </summary>
        /// <returns>結果があれば true</returns>
        public bool GetFromDatabase(string requestId, ref CompMonitorModel compMonitorData)
        {
            List<DbCompMonitorModel> rows = _mtNetPack.DBManager.CompMonitor.Get(requestId);
            if (rows.Count == 0)
            {
                return false;
            }
            // Header values come from the first row. Records are appended to the model passed in,
            // so records it already holds stay.
            compMonitorData.RequestId = rows[0].RequestID;
            compMonitorData.MonitorDate = rows[0].Monitordate;
            compMonitorData.Comment = rows[0].Comment;
            foreach (DbCompMonitorModel row in rows)
            {
                CompMonitorRecord record = new CompMonitorRecord();
                record.Address = row.UnitAdr;
                // Converts back to uppercase hex text as in SendMonitor; StartupCount is left
                // untouched.
                record.Attribute = row.UnitAtr.ToString("X");
                record.Comp1TotalTime = row.No1Comp;
                record.Comp2TotalTime = row.No2Comp;
                record.Comp3TotalTime = row.No3Comp;
                compMonitorData.Records.Add(record);
            }
            return true;
        }

        /// <summary>
        /// チェックされた圧縮機の積算運転時間・積算起動回数をユニットに設定し、項目毎の結果を RxStatus / RxStatusStartupCount に入れて返す。
        /// 数値でない値は送らず Failed、応答が成功でなければ Error。
        /// </summary>
        public CompMonitorModel SendSetting(CompMonitorModel sendModel)
        {
            // Walks every record and every index up to COMP_NUM; time and start count are handled
            // in turn for the same index.
            foreach (CompMonitorRecord record in sendModel.Records)
            {
                for (int i = 0; i < CompMonitorRecord.COMP_NUM; i++)
                {
                    if (record.IsCompChecked[i])
                    {
                        int time;
                        // A fresh CompTotalTime per item means each request carries only one
                        // compressor.
                        CompTotalTime cmpTime = new CompTotalTime();
                        // 設定要求は圧縮機1・2の分だけ
                        if (i >= 2 || !int.TryParse(record.CompTotalTime[i], out time))
                        {
                            // Index 2 and above, or text that is not an integer, gets Failed
                            // without sending. For example, "1200" at index 0 sends Comp1 = 1200,
                            // while "abc" fails.
                            record.RxStatus[i] = CompMonitorRecord.RcvStatus.Failed;
                            // continue moves to the next index, so the start count for this same
                            // index is skipped when its time fails.
                            continue;
                        }
                        if (i == 0) cmpTime.Comp1 = time;
                        else cmpTime.Comp2 = time;
                        // Each item gets Success or Error from the send result.
                        record.RxStatus[i] = CompressorOperatingDataSetting(record.Address, cmpTime) ? CompMonitorRecord.RcvStatus.Success : CompMonitorRecord.RcvStatus.Error;
                    }
                    if (record.IsStartupCountChecked[i])
                    {
                        CompTotalCount cmpCount = new CompTotalCount();
                        // Nothing is copied for index 2 and above, so HasComp decides on an empty
                        // CompTotalCount.
                        if (i == 0) cmpCount.Comp1 = record.StartupCount[i];
                        else if (i == 1) cmpCount.Comp2 = record.StartupCount[i];
                        if (!cmpCount.HasComp())
                        {
                            record.RxStatusStartupCount[i] = CompMonitorRecord.RcvStatus.Failed;
                            // Here continue only ends the current index, because the start-count
                            // branch comes last.
                            continue;
                        }
                        record.RxStatusStartupCount[i] = CompressorStartupNumberSetting(record.Address, cmpCount) ? CompMonitorRecord.RcvStatus.Success : CompMonitorRecord.RcvStatus.Error;
                    }
                }
            }
            // Returns the same model with statuses filled in; unchecked items keep the status they
            // had.
            return sendModel;
        }

        /// <summary>
        /// 室外機（OC/OS）が対象
        /// </summary>
        public override bool IsTargetUnit(UnitAttribute unitAttr)
        {
            // Only the OC and OS attribute codes pass; every other code is excluded.
            return unitAttr.AttributeCode == (int)AttributeCodes.OC || unitAttr.AttributeCode == (int)AttributeCodes.OS;
        }

        public override void GetCompressorOperatingCommand(int address, out List<string> txCmd, out List<string> rxCmd)
        {
            // Wraps the single operating-time command pair in one-item lists.
            GetOperationTimeCommand(address, out string tx, out string rx);
            txCmd = new List<string>() { tx };
            rxCmd = new List<string>() { rx };
        }

        private static string ToText(int? value)
        {
            // A missing value becomes NOT_PARAMETER_STR; present values use NUM_FORMAT.
            return value.HasValue ? value.Value.ToString(MainteToolNetLibrary.NUM_FORMAT) : MainteToolNetLibrary.NOT_PARAMETER_STR;
        }
    }
}
