/*
 * Parses a binary operation-check file made of back-to-back frames, each laid out as source
 * address, destination address, byte count and that many command bytes. LoadFile scans the file
 * once and records the file offset and length of every frame whose HD command equals CLOCK_COMMAND
 * read as hex. Each such frame opens one cycle that runs to the next one or to the end of the
 * file. RestoreTxRxData then re-opens the file per cycle using those offsets, decodes the cycle's
 * date from the clock frame, groups the other frames by source address and saves them in batches
 * through TxRxData. LoadFile must therefore run before TotalCycle or RestoreTxRxData give useful
 * results.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Microsoft.VisualBasic;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    public class OperationalData
    {
        private string m_FilePath;
        private List<OperationCycleInfo> m_CycleInfoList;
        /// <summary>
        /// The same value serves twice: parsed as hex it is the HD code that marks a cycle start,
        /// and as a string it is the prefix TryCalcCycleDateTime expects.
        /// </summary>
        public static readonly string CLOCK_COMMAND = AtConvert.NumStringYen("11");
        /// <summary>
        /// Chunk size in KiB; AnalyzeFile reads 512 * 1024 = 524288 bytes per pass.
        /// </summary>
        public const int UNIT_WRITE_SIZE = 512;

        protected string FilePath { get => m_FilePath; set => m_FilePath = value; }

        /// <summary>
        /// Number of cycles found by the last AnalyzeFile run; 0 before any file has been parsed.
        /// </summary>
        public int TotalCycle { get => CycleInfoList.Count; }

        /// <summary>
        /// Location of one cycle: the file offset of its clock frame and that frame's length; the
        /// cycle ends one byte before the next entry's offset.
        /// </summary>
        private class OperationCycleInfo
        {
            private long m_CycleStartIndex;
            private int m_ClockMonitorLen;
            public long CycleStartIndex { get => m_CycleStartIndex; set => m_CycleStartIndex = value; }
            public int ClockMonitorLen { get => m_ClockMonitorLen; set => m_ClockMonitorLen = value; }
        }

        public class OperationCycleData
        {
            private int m_CycleNo;
            public int CycleNo { get => m_CycleNo; set => m_CycleNo = value; }

            private DateTime m_CycleDate;
            public DateTime CycleDate { get => m_CycleDate; set => m_CycleDate = value; }

            private string m_TimeMonitorCommand;
            public string TimeMonitorCommand { get => m_TimeMonitorCommand; set => m_TimeMonitorCommand = value; }

            private Dictionary<int, List<string>> m_OperationMonitorCommands;
            /// <summary>
            /// SAアドレスごとに、動作監視コマンドのリスト
            /// </summary>
            public Dictionary<int, List<string>> OperationMonitorCommands { get => m_OperationMonitorCommands; set => m_OperationMonitorCommands = value; }

            public OperationCycleData()
            {
                this.CycleDate = new DateTime();
                this.OperationMonitorCommands = new Dictionary<int, List<string>>();
            }
        }

        /// <summary>
        /// 動作確認データ中の各通信フレームを構成する項目
        /// </summary>
        public class OperationalCommandModel
        {
            public enum CommandIndex
            {
                SA = 0,     // 送信元アドレス
                DA = 1,     // 送信先アドレス
                BC = 2,     // ByteCount
                HD = 3,     // HDコマンド
                CMD = 4     // コマンド
            }

            private int m_Sa;
            public int Sa { get => m_Sa; set => m_Sa = value; }

            private int m_Da;
            public int Da { get => m_Da; set => m_Da = value; }

            private int m_Bc;
            public int Bc { get => m_Bc; set => m_Bc = value; }

            private int m_HdCmd;
            public int HdCmd { get => m_HdCmd; set => m_HdCmd = value; }

            private string m_Command;
            public string Command { get => m_Command; set => m_Command = value; }

            public OperationalCommandModel()
            {
                Sa = 0;
                Da = 0;
                Bc = 0;
                HdCmd = 0;
                Command = "";
            }
        }

        /// <summary>
        /// 動作確認データ中のデータだけを格納するプロパティ
        /// </summary>
        private List<OperationCycleInfo> CycleInfoList { get => m_CycleInfoList; set => m_CycleInfoList = value; }

        public OperationalData()
        {
            this.CycleInfoList = new List<OperationCycleInfo>();
        }

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <param name="filePath"></param>
        public void LoadFile(string filePath)
        {
            // FilePath is set before the existence check, so a missing file changes the path but
            // returns without parsing and leaves CycleInfoList as it was.
            FilePath = filePath;

            // ファイルが存在しなければ何もしない
            if (!File.Exists(filePath))
            {
                return;
            }

            // ファイルの解析
            AnalyzeFile();
        }

        private void AnalyzeFile()
        {
            long readFileIndex = 0;
            // HD codes are compared as integers, so the constant is parsed as hexadecimal once
            // here.
            int clockMonCode = Convert.ToInt32(CLOCK_COMMAND, 16);
            this.CycleInfoList.Clear();
            using (var br = new BinaryReader(File.OpenRead(FilePath)))
            {
                try
                {
                    // データを格納するバッファ
                    var buffer = new List<byte>();

                    // 1サイクルを超えた場合のコマンドの一時退避（次ファイル読み込み時先頭のバッファにつける）
                    var remFrame = new List<byte>();

                    // 512kBずつファイルデータの終わりまで読み込み
                    while (br.BaseStream.Position < br.BaseStream.Length)
                    {
                        int bufPosition = 0;
                        // ReadBytes returns fewer bytes on the last pass, so the final chunk may
                        // be shorter than 524288.
                        byte[] ba = br.ReadBytes(UNIT_WRITE_SIZE * 1024);

                        buffer.Clear();
                        // Bytes of a frame cut off at the end of the previous chunk go first, so
                        // that frame is parsed whole in this pass.
                        buffer.AddRange(remFrame);
                        buffer.AddRange(ba.ToList());
                        remFrame.Clear();

                        while (bufPosition < buffer.Count)
                        {
                            // 先頭の通信フレームを切り出し
                            var result = TryAnalyzeCommandFrame(bufPosition, buffer.ToArray(), true, out var operationalCmdModel);

                            // 次の通信フレームの一部がバッファの終わりにある場合は、保存してループ脱出、次ファイル読み込み時の先頭に付ける
                            if (operationalCmdModel.HdCmd == 0)
                            {
                                // HdCmd stays 0 when TryAnalyzeCommandFrame found fewer bytes than
                                // the frame needs; result is then the remaining length, which is
                                // carried into the next chunk.
                                remFrame = buffer.Skip(bufPosition).Take(result).ToList();
                                break;
                            }

                            //  タイマモニタコマンドならここまでを1動作確認サイクルとしてインデックスと長さを記録
                            if (operationalCmdModel.HdCmd == clockMonCode)
                            {
                                // Offsets are file positions: readFileIndex, advanced after each
                                // pass by the buffer length minus the carried bytes, is where this
                                // buffer starts in the file. Example: a full 524288-byte chunk
                                // ending in a 4-byte partial frame advances it to 524284, where
                                // those 4 carried bytes start.
                                this.CycleInfoList.Add(new OperationCycleInfo()
                                {
                                    CycleStartIndex = readFileIndex + bufPosition,
                                    ClockMonitorLen = result,
                                });
                            }

                            // 次のコマンドへ
                            bufPosition += result;
                        }

                        // 全コマンドフレームをバッファから取得できた留守は、論理ファイル上のコマンドフレームの開始位置として加算する。
                        readFileIndex += buffer.Count - remFrame.Count;
                    }

                    return;
                }
                catch
                {
                    // Read errors are swallowed, so CycleInfoList keeps the cycles found before
                    // the failure.
                    return;
                }
            }
        }

        /// <summary>
        /// 抽出した通信フレームを解析する
        /// </summary>
        /// <param name="pos">調査開始位置</param>
        /// <param name="ba">解析対象バイナリ</param>
        /// <param name="cmdAsByteArray">コマンドの部分をバイト列のまま保持するならtrue、ascii文字列にするならfalse</param>
        /// <returns>通信フレームの長さ、解析対象バイナリの終端まで長さが足りなくて取得できない場合は残りの長さ</returns>
        private int TryAnalyzeCommandFrame(int pos, byte[] ba, bool cmdAsByteArray, out OperationalCommandModel retOperationalCmdModel)
        {
            retOperationalCmdModel = new OperationalCommandModel();
            int remLen = ba.Length - pos;
            // Five bytes are the least needed to read SA, DA, BC and the two-byte HD command;
            // shorter tails return their length with HdCmd left 0.
            if (remLen <= 4)
            {
                return remLen;
            }

            retOperationalCmdModel.Sa = ba[pos];
            retOperationalCmdModel.Da = ba[pos + 1];
            int totalLen = 0;
            retOperationalCmdModel.Bc = ba[pos + 2];
            // Frame length is the 3 header bytes plus BC, so BC counts the HD bytes and every byte
            // after them.
            totalLen = 3 + retOperationalCmdModel.Bc;

            if (remLen < totalLen)
            {
                return remLen;
            }

            // HD is the two bytes after BC, big-endian: bytes AA BB give (0xAA << 8) + 0xBB =
            // 0xAABB.
            retOperationalCmdModel.HdCmd = (ba[pos + 3] << 8) + ba[pos + 4];

            if (!cmdAsByteArray)
            {
                // コマンド部分を文字列で保持する
                StringBuilder sb = new StringBuilder();
                // Formats all BC bytes from offset 3, so the command string begins with the HD
                // bytes.
                for (int i = 0; i < retOperationalCmdModel.Bc; i++)
                {
                    sb.Append(ba[pos + i + 3].ToString(CommonConst.HexFormat));
                }
                retOperationalCmdModel.Command = sb.ToString().ToUpper();
            }

            // The full frame length is returned even when cmdAsByteArray is true and Command stays
            // empty.
            return totalLen;
        }

        /// <summary>
        /// 指定したサイクルのデータを取得する
        /// </summary>
        /// <param name="cycleNo">サイクル番号（1始まり）</param>
        /// <param name="retCycleData">サイクルデータ</param>
        /// <returns>取得結果</returns>
        private bool TryGetOperationalCycle(int cycleNo, out OperationCycleData retCycleData)
        {
            retCycleData = new OperationCycleData();
            // Cycle numbers are 1-based; outside 1..TotalCycle the method fails with an empty
            // result.
            if (cycleNo < 1 || cycleNo > this.CycleInfoList.Count)
            {
                return false;
            }

            retCycleData.CycleNo = cycleNo;
            int infoIndex = cycleNo - 1;
            FileInfo fileInfo = new FileInfo(FilePath);
            // CycleSize is the inclusive offset of the cycle's last byte: one before the next
            // cycle's start, or the file's last byte for the final cycle.
            long CycleSize = (cycleNo == this.CycleInfoList.Count) ? fileInfo.Length - 1 : this.CycleInfoList[infoIndex + 1].CycleStartIndex - 1;

            using (var br = new BinaryReader(File.OpenRead(FilePath)))
            {
                try
                {
                    long readPosition = this.CycleInfoList[infoIndex].CycleStartIndex;
                    br.BaseStream.Seek(readPosition, SeekOrigin.Begin);
                    byte[] buffer = br.ReadBytes(this.CycleInfoList[infoIndex].ClockMonitorLen);
                    TryAnalyzeCommandFrame(0, buffer, false, out var operationalCmdModel);
                    // Bc + 3 equals the clock frame's length, so readPosition now points at the
                    // cycle's first operation frame.
                    readPosition += operationalCmdModel.Bc + 3;

                    retCycleData.TimeMonitorCommand = operationalCmdModel.Command;
                    retCycleData.CycleDate = CalcCycleDateTime(retCycleData.TimeMonitorCommand);

                    // Reads from readPosition through CycleSize inclusive. Example: a cycle at
                    // offset 100 with a 12-byte clock frame and the next cycle at 400 gives
                    // CycleSize 399, readPosition 112 and 288 bytes.
                    long bufSize = CycleSize - readPosition + 1;
                    buffer = br.ReadBytes((int)bufSize);
                    retCycleData.OperationMonitorCommands = GetOperationCmds(buffer);
                }
                catch
                {
                    // Any read or parse error, including one from the date decoding, makes the
                    // whole cycle unavailable.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 対象のデータ格納配列から、動作確認コマンドのディクショナリを取得する
        /// </summary>
        /// <param name="ba">対象データ格納位置</param>
        /// <returns>コマンドのディクショナリ</returns>
        private Dictionary<int, List<string>> GetOperationCmds(byte[] ba)
        {
            int pos = 0;
            var retData = new Dictionary<int, List<string>>();

            // Each call returns at least 3 for a full frame and the remaining length otherwise, so
            // the loop always advances and ends at the buffer's end.
            while (pos < ba.Length)
            {
                // 先頭のコマンド部分を切り出し
                pos += TryAnalyzeCommandFrame(pos, ba, false, out var operationalCmdModel);

                //  有効なコマンドならSAアドレスごとに格納する
                if (operationalCmdModel.HdCmd != 0)
                {
                    // Only frames with a nonzero HD reach here; zero-HD frames and a truncated
                    // trailing frame are dropped.
                    if (!retData.ContainsKey(operationalCmdModel.Sa))
                    {
                        retData.Add(operationalCmdModel.Sa, new List<string>());
                    }
                    retData[operationalCmdModel.Sa].Add(operationalCmdModel.Command);
                }
            }
            return retData;
        }

        /// <summary>
        /// サイクル情報から日時を計算する
        /// 年月日が正常に計算できない場合は、2000/1/1が返却される。
        /// 時分秒は、可能な限り含める。
        /// </summary>
        /// <param name="timeCycle">時刻監視コマンド（23+ld[time]）</param>
        private DateTime CalcCycleDateTime(string timeCycle)
        {
            // Example: mnDay 5 with a decoded time of 10:20:30 gives 2000-01-06 10:20:30; a failed
            // decode gives 2000-01-01 00:00:00, and a plain date is returned unchanged.
            if (!TryCalcCycleDateTime(timeCycle, out var dateTime, out var mnDay))
            {
                dateTime = new DateTime(2000, 1, 1, 0, 0, 0);
            }
            else if (mnDay != null)
            {
                dateTime = new DateTime(2000, 1, 1, dateTime.Hour, dateTime.Minute, dateTime.Second);
                dateTime = dateTime.AddDays(mnDay.Value);
            }

            return dateTime;
        }

        /// <summary>
        /// 時刻監視サイクル（timeCycle）から時刻監視時刻（dateTime）とMN日付（mnDay）を求める
        /// 時刻監視サイクル変換処理
        /// 失敗した場合はfalse、それ以外はtrueを返却する。
        /// </summary>
        /// <param name="timeCycle">コード化された時刻監視サイクル</param>
        /// <param name="dateTime">年月日時分秒</param>
        /// <param name="mnDay">MN日付</param>
        private bool TryCalcCycleDateTime(string timeCycle, out DateTime dateTime, out int? mnDay)
        {
            dateTime = new DateTime();
            mnDay = null;
            if (timeCycle == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(timeCycle))
            {
                return false;
            }
            string strCmd = timeCycle.Substring(0, 4).ToUpper();
            List<string> arrCmdArgList = new List<string>();
            // The empty first entry makes the arguments 1-based, so arrCmdArg[i] is the two
            // characters at 1-based positions (2 + i) * 2 - 1 and (2 + i) * 2.
            arrCmdArgList.Add("");
            // Each two characters after the four-character command form one argument. Example: a
            // 20-character string gives arraySize 8, with arguments 1 to 8 taken from characters
            // 5-6 through 19-20.
            int arraySize = timeCycle.Length / 2 - 2;
            for (int i = 1; i <= arraySize; i++)
            {
                arrCmdArgList.Add(Strings.Mid(timeCycle, (2 + i) * 2 - 1, 2));
            }
            string[] arrCmdArg = arrCmdArgList.ToArray();
            if (strCmd != CLOCK_COMMAND)
            {
                return false;
            }
            // Such cycles end up dated 2000-01-01 00:00:00 by CalcCycleDateTime.
            if (arrCmdArg[1] == CommonConst.CloclMonitor.MINUTE || arrCmdArg[1] == CommonConst.CloclMonitor.SECOND)
            {
                return false;
            }

            // MONが0のときと、7日監視を混同することはない
            if (arraySize >= 8 && arrCmdArg[2] == CommonConst.CloclMonitor.DAY)
            {
                // The MN day joins argument 8 and argument 3 as text and reads it with
                // Conversion.Val, e.g. "01" and "23" give Val("0123") = 123; dateTime stays at
                // DateTime's default, so only the time is added below.
                mnDay = (int)Conversion.Val(arrCmdArg[8] + arrCmdArg[3]);
                dateTime = new DateTime();
            }
            else 
            {
                // Year, month and day below 1 are raised to 1 before DateAndTime.DateSerial builds
                // the date; argument 4 is not read.
                int year = (int)Conversion.Val(arrCmdArg[1]);
                year = year < DateTime.MinValue.Year ? 1 : year;
                
                int month = (int)Conversion.Val(arrCmdArg[2]);
                month = month < DateTime.MinValue.Month ? 1 : month;

                int day = (int)Conversion.Val(arrCmdArg[3]);
                day = day < DateTime.MinValue.Day ? 1 : day;
                
                dateTime = DateAndTime.DateSerial(year, month, day);
            }

            // Hour, minute and second come from arguments 5 to 7 and are added to the date, so
            // out-of-range values roll over, e.g. 25 hours adds one day and one hour.
            int hour = (int)Conversion.Val(arrCmdArg[5]);
            int minute = (int)Conversion.Val(arrCmdArg[6]);
            int second = (int)Conversion.Val(arrCmdArg[7]);
            dateTime = dateTime.AddHours(hour);
            dateTime = dateTime.AddMinutes(minute);
            dateTime = dateTime.AddSeconds(second);

            return true;
        }

        /// <summary>
        /// 動作確認データをデータベース復元処理
        /// </summary>
        /// <param name="txrxData">復元データを格納するデータベースのテーブルを管理するクラス</param>
        /// <param name="startCycle">開始サイクル番号 （1始まり）</param>
        /// <param name="totalCycle">総サイクル数</param>
        /// <param name="requestID">リクエストID</param>
        /// <param name="timeZone">保存時間情報</param>
        /// <param name="parent">進捗状況管理を操作するなどクラスの呼び出し元オブジェクト</param>
        public void RestoreTxRxData(TxRxData txrxData, int startCycle, int totalCycle, string requestID, string timeZone, MonitorInfo parent)
        {
            DateTime? minTxDateTime = null;

            // サイクルデータを整頓（開始、終了サイクルの不備検査）
            startCycle = Math.Max(1, startCycle);
            // Together with the line above, clamps the range to 1..TotalCycle; a start beyond the
            // end leaves the loop empty and nothing is saved.
            totalCycle = Math.Min(TotalCycle, totalCycle);

            // DBに保存する連続した動作確認サイクルの管理用カウンタ
            int saveCycle = 1;

            // saveCycle above counts saved cycles from 1, so skipped cycles leave no gaps: from
            // cycle 1, if cycle 2 fails, cycle 3 is saved as record 2; starting at cycle 5, cycle
            // 5 becomes record 1.
            int percentValue = 0;
            var savableList = new List<TxRxDataModel>();
            for (int targetCycle = startCycle; targetCycle <= totalCycle; targetCycle++)
            {
                // 処理を中断する場合は、処理を抜ける
                if (parent.IsCancel)
                {
                    // Cancelling drops only the unsaved batch; batches already passed to
                    // txrxData.Set are not undone here.
                    savableList.Clear();
                    break;
                }

                // 実際、発生すると思われるのは、開始サイクルの不備だが、安全のため初期位置は逐次確認
                if (!TryGetOperationalCycle(targetCycle, timeZone, out var retTxRxList, out var retCycleDate))
                {
                    // A failed cycle is skipped without a flush, even when it is the last one; the
                    // block after the loop saves what remains.
                    continue;
                }

                // MN日付監視時刻が連続せず、猶予時間に合致するサイクルを読み飛ばしたときにこれがはいる
                if (targetCycle != saveCycle)
                {
                    // 動作確認サイクルを強制的に連続させるように書き換える
                    retTxRxList.ForEach(_ => _.MoniRecordNo = saveCycle);
                }
                saveCycle++;

                // The first successfully read cycle's date becomes the minimum time passed with
                // every batch, including later ones.
                if (!minTxDateTime.HasValue)
                {
                    minTxDateTime = retCycleDate;
                }

                // 時刻監視フレームをサイクルの先頭に追加する
                TxRxDataModel clockFrame = new TxRxDataModel();
                // saveCycle was already incremented, so the clock frame takes the same record
                // number as the cycle's commands.
                clockFrame.MoniRecordNo = saveCycle - 1;
                clockFrame.TxDateTime = retCycleDate;
                clockFrame.RxDateTime = retCycleDate;
                clockFrame.HDCMOP = CommonConst.CloclMonitor.TIME_MONITOR_FRAME;
                clockFrame.TxOrRx = 1;
                clockFrame.Updated = System.DateTime.Now;
                retTxRxList.Insert(0, clockFrame);

                savableList.AddRange(retTxRxList);

                // 5000件ごと、もしくは最終サイクルならち保存する
                if (5000 < savableList.Count || totalCycle == targetCycle)
                {
                    // A batch is written once it exceeds 5000 frames, so it may run past 5000 by
                    // up to one cycle's frames.
                    if (!txrxData.Set(requestID, savableList, minTxDateTime.Value))
                    {
                        throw new Exception(ConstMaintenanceToolNet.Message.SaveMonitorDataFailDetail);
                    }
                    savableList.Clear();
                }

                // Progress runs from 10 to 90 percent: cycle 50 of 100 gives 10 + 0.5 * 80 = 50,
                // and the last cycle gives 90; the event fires only when the integer value
                // changes.
                int curPercent = (int)(10 + targetCycle / (double)totalCycle * 100 * 0.8);
                if (percentValue != curPercent)
                {
                    parent.IssueProgressChanged(curPercent);
                    percentValue = curPercent;
                }

            }

            // Reached with items only when at least one cycle was read, so minTxDateTime has a
            // value here.
            if (savableList.Count > 0)
            {
                if (!txrxData.Set(requestID, savableList, minTxDateTime.Value))
                {
                    throw new Exception(ConstMaintenanceToolNet.Message.SaveMonitorDataFailDetail);
                }
                savableList.Clear();
            }
        }

        /// <summary>
        /// 指定したサイクルの監視時刻及び、動作確認コマンドを抽出する
        /// 時刻監視コマンドが存在しない（取得に失敗した）場合はfalse、それ以外はtrueを返却する
        /// </summary>
        /// <param name="cycleNo">動作確認サイクル</param>
        /// <param name="timeZone">保存時間情報</param>
        /// <param name="retCmds">保存する形式の通信フレーム</param>
        /// <param name="retDateTime">動作確認サイクル時刻</param>
        private bool TryGetOperationalCycle(int cycleNo, string timeZone, out List<TxRxDataModel> retCmds, out DateTime retDateTime)
        {
            retCmds = new List<TxRxDataModel>();
            retDateTime = new DateTime();
            if (!TryGetOperationalCycle(cycleNo, out OperationCycleData cycleData))
            {
                return false;
            }

            // MNConverterがMN日付監視を解釈し、モニタ履歴に格納した分も相違なく対応できるように、UTC（世界標準時）に変換する
            retDateTime = cycleData.CycleDate;
            if (!string.IsNullOrEmpty(timeZone))
            {
                retDateTime = MonitorInfo.ConvertUTCDateTime(retDateTime, timeZone);
            }

            // 動作確認記録番号がcycleDataのサイクル数に依存しているが、本来は監視履歴の記録番号と合わせないといけない。
            // 動作確認データ中に記録番号が記録されていないため、しかたがないが・・・
            foreach (int sa in cycleData.OperationMonitorCommands.Keys)
            {
                if (cycleData.OperationMonitorCommands.ContainsKey(sa))
                {
                    foreach (string opCmd in cycleData.OperationMonitorCommands[sa])
                    {
                        TxRxDataModel txRxData = new TxRxDataModel();
                        // Uses the file's cycle number; RestoreTxRxData rewrites it when earlier
                        // cycles were skipped.
                        txRxData.MoniRecordNo = cycleData.CycleNo;
                        txRxData.TxDateTime = retDateTime;
                        txRxData.RxDateTime = retDateTime;
                        txRxData.SelfAdrs = CommonConst.AdrsValue.DeviceAdrsForOperationSimulatorNetMonitor;
                        // The frame's source address becomes the unit address, while the self
                        // address is the same constant for every frame.
                        txRxData.UnitAdrs = (byte)sa;
                        txRxData.HDCMOP = opCmd;
                        txRxData.XML = null;
                        txRxData.TxOrRx = (byte)CommonConst.TxOrRxClass.Tx;
                        txRxData.Updated = System.DateTime.Now;
                        txRxData.Comment = null;

                        retCmds.Add(txRxData);
                    }
                }
            }

            return true;
        }
    }
}
