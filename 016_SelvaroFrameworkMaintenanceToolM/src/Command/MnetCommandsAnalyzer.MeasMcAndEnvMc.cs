/*
 * Turns response text received on the Mnet link into typed values for pairing monitoring, meter
 * reader manager settings, measured and pulse values, history records, contact-unit measurements
 * and reset acknowledgements. Most methods follow one path: reject null text, parse it into an
 * MnetCommand (usually upper-cased first), compare HD + CM with the expected receive header, then
 * read operands by index and decode them as hex or decimal with VisualBasic Val. The two pairing
 * parsers check the header with IsExpectedCommand and return an MnetCommandAnalyzerResult; the
 * rest return bool. History parsers fill a caller-supplied model through ref and set it to null
 * when the record is empty. No state is shared; the private ch helper only supplies the header
 * pair for the per-channel core value parser.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// 応答コマンド解析クラス
    /// </summary>
    static partial class MnetCommandsAnalyzer
    {
        #region ﾀｲﾏｲﾍﾞﾝﾄｺﾏﾝﾄﾞ

        /// <summary>
        /// 応答コマンドの解析(ﾀｲﾏｲﾍﾞﾝﾄ:ｺｱﾕﾆｯﾄ対ﾌﾟﾛｾｽ対応状態監視) -- ﾚｽﾎﾟﾝｽ
        /// </summary>
        /// <param name="rcvCmdStr">応答コマンド</param>
        /// <param name="frameNo">ﾌﾚｰﾑ番号</param>
        /// <param name="totalFrame">総ﾌﾚｰﾑ数</param>
        /// <param name="pairedAlarms">発報情報</param>
        /// <param name="targetIcs">発報室外機</param>
        /// <returns>解析結果</returns>
        public static MnetCommandAnalyzerResult PairingStatusMonRes(string rcvCmdStr, int frameNo, out int totalFrame, out List<bool> pairedAlarms, out SortedSet<int> targetIcs)
        {
            // All outputs are set before any early return, so on an NG result the caller still
            // gets zero frames, an empty alarm list and an empty address set.
            totalFrame = 0; pairedAlarms = new List<bool>(); targetIcs = new SortedSet<int>();

            // A missing or different header is reported as NG_NoAnswer; every later parsing
            // failure is reported as NG_BadAnswer, so callers can tell an absent reply from a
            // malformed one.
            if (!IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.PairingStatusMon)) return MnetCommandAnalyzerResult.NG_NoAnswer;
            MnetCommand cmd = new MnetCommand(rcvCmdStr);
            // Operands 1 to 6 hold fixed fields and the addresses start at operand 7, so anything
            // shorter cannot be parsed.
            if (cmd.OP.OpCount < 7) return MnetCommandAnalyzerResult.NG_BadAnswer; //最低限のコマンド長に満たない場合は不良。

            // AsHex returns int?, and a null here means operand 1 is not valid hex; checking first
            // keeps the cast two lines down from throwing.
            if (cmd.OP.AsHex(0x01) == null) return MnetCommandAnalyzerResult.NG_BadAnswer;
            int? currentFrameNo = cmd.OP.AsHex(0x01) & 0x0F;

            // Operand 1 packs two nibbles: the high nibble is the total frame count and the low
            // nibble, read above, is this frame's number. For example 0x31 gives frame 1 of 3.
            // totalFrame is stored before the frame check, so it is filled even when the frame
            // number does not match.
            totalFrame = (int)cmd.OP.AsHex(0x01) >> 4;
            // A reply for a frame other than the one requested is rejected, which keeps
            // multi-frame reads in step.
            if (currentFrameNo != frameNo) return MnetCommandAnalyzerResult.NG_BadAnswer; //送信したﾌﾚｰﾑ番号と異なる場合は不良。

            // Operand 3 must be valid hex before its bits are read.
            if (cmd.OP.AsHex(0x03) == null) return MnetCommandAnalyzerResult.NG_BadAnswer;
            // Bits 0 to 7 of operand 3 become eight flags in that order, so list index n is bit n.
            for (int i = 0; i <= 7; i++) pairedAlarms.Add(cmd.OP.GetBit(3, i) != 0);

            // Every operand from 7 on that is not the Zero text is taken as an address; the
            // SortedSet drops duplicates and returns the addresses in ascending order.
            for (int i = 7; i <= cmd.OP.OpCount; i++)
            {
                if (!cmd.OP[i].Equals(MnetSendCommands.Zero))
                {
                    // One operand that is not valid hex fails the whole reply, discarding
                    // addresses already collected.
                    if (cmd.OP.AsHex(i) == null) return MnetCommandAnalyzerResult.NG_BadAnswer;
                    targetIcs.Add((int)cmd.OP.AsHex(i));
                }
            }
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 応答コマンドの解析(ﾀｲﾏｲﾍﾞﾝﾄ:ｺｱﾕﾆｯﾄ対ﾌﾟﾛｾｽ対応設定監視) -- ﾚｽﾎﾟﾝｽ
        /// </summary>
        /// <param name="rcvCmdStr">応答コマンド</param>
        /// <param name="icAdr">ｱﾄﾞﾚｽ</param>
        /// <param name="pairedAlarms">発報情報</param>
        /// <param name="dataSettingStatus">ﾃﾞｰﾀ設定状態</param>
        /// <returns>解析結果</returns>
        public static MnetCommandAnalyzerResult PairingSettingMonRes(string rcvCmdStr, int icAdr, out List<bool> pairedAlarms, out ShutOffValveTool.ShutOffValveData.eDataSettingStatus dataSettingStatus)
        {
            // Outputs start as an empty list and None, which is what the caller gets on any NG
            // result or on an unrecognised status code.
            pairedAlarms = new List<bool>(); dataSettingStatus = ShutOffValveTool.ShutOffValveData.eDataSettingStatus.None;

            if (!IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.PairingSettingMon)) return MnetCommandAnalyzerResult.NG_NoAnswer;
            MnetCommand cmd = new MnetCommand(rcvCmdStr);
            // Operands 1 and 2 (address and status) are always read, so fewer than two is
            // malformed.
            if (cmd.OP.OpCount < 2) return MnetCommandAnalyzerResult.NG_BadAnswer; //最低限のコマンド長に満たない場合は不良。

            // The reply must echo the requested address, formatted with the same HexFormat used
            // when sending, or it belongs to another unit.
            if (!cmd.OP[1].Equals(icAdr.ToString(MnetSendCommands.HexFormat))) return MnetCommandAnalyzerResult.NG_BadAnswer;
            // Status 0 means default data: all eight alarm flags are true and no bit field is
            // read.
            if (cmd.OP[2].Equals(0.ToString(MnetSendCommands.HexFormat)))
            {
                pairedAlarms.AddRange(Enumerable.Repeat(true, 8));
                dataSettingStatus = ShutOffValveTool.ShutOffValveData.eDataSettingStatus.DefaultData;
            }
            else if (cmd.OP[2].Equals(1.ToString(MnetSendCommands.HexFormat)))
            {
                // Status 1 carries the alarm bits in operand 3, so at least three operands are
                // needed before GetBit reads it.
                if (cmd.OP.OpCount < 3) return MnetCommandAnalyzerResult.NG_BadAnswer;
                for (int i = 0; i <= 7; i++) pairedAlarms.Add(cmd.OP.GetBit(3, i) != 0);
                dataSettingStatus = ShutOffValveTool.ShutOffValveData.eDataSettingStatus.WriteData;
            }
            // Any status other than 0 or 1 still returns OK, leaving an empty alarm list and None.
            return MnetCommandAnalyzerResult.OK;
        }

        #endregion

        #region　ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰ

        /// <summary>   
        /// 応答コマンドの解析（ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰ:ﾊﾟﾙｽ入力設定監視）
        /// </summary>
        /// <param name="rcvCmdStr">ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰからの応答</param>
        /// <param name="pulseSettings">ﾊﾟﾙｽ入力設定</param>
        /// <returns></returns>
        public static bool MeasMcAttrSettingMonRes(string rcvCmdStr, out Dictionary<int, PulseSettingModel> pulseSettings)
        {

            // The dictionary is created and filled for channels 1 to 4 before any check, so even a
            // false return gives the caller four default models rather than missing keys.
            pulseSettings = new Dictionary<int, PulseSettingModel>();
            for (int chNum = 1; chNum <= 4; chNum++) pulseSettings[chNum] = new PulseSettingModel();

            if (rcvCmdStr == null) return false;

            // Upper-casing makes hex letters match the upper-case constants they are compared
            // with.
            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());
            // The method returns false only for a null reply or a different header; an unknown
            // unit code is still accepted.
            if (cmd.HD + cmd.CM == MnetRecieveCommands.MeasMcAttrSettingMon)
            {
                for (int chNum = 1; chNum <= 4; chNum++)
                {
                    // Each channel takes three operands: a unit code and two factor operands.
                    // Channel 1 starts at operand 1, channel 2 at 4, channel 3 at 7 and channel 4
                    // at 10.
                    int index = (chNum - 1) * 3 + 1; //因数単位コードのインデックス
                    // if/else: the codes are read at run time, not constants
                    if (cmd.OP[index] == MnetRecieveCommands.PLSSettingUnitNothing) pulseSettings[chNum].Units = PulseUnitCode.Nothing;
                    else if (cmd.OP[index] == MnetRecieveCommands.PLSSettingUnitKWh) pulseSettings[chNum].Units = PulseUnitCode.kWh;
                    else if (cmd.OP[index] == MnetRecieveCommands.PLSSettingUnitM3) pulseSettings[chNum].Units = PulseUnitCode.m3;
                    else if (cmd.OP[index] == MnetRecieveCommands.PLSSettingUnitMJ) pulseSettings[chNum].Units = PulseUnitCode.MJ;
                    else pulseSettings[chNum].Units = PulseUnitCode.None;
                    // The two operands are joined into one hex string for the weight.
                    string factorStr = cmd.OP[index + 1] + cmd.OP[index + 2]; //因数
                    // The top bit is cleared with 0x7FFF and the result is in hundredths. For
                    // example "0064" is 100, still 100 after masking, giving a weight of 1.0;
                    // "8064" masks to the same 1.0.
                    double factor = ((int)Microsoft.VisualBasic.Conversion.Val(string.Format("&h{0}", factorStr)) & 0x7FFF) / 100.0;
                    pulseSettings[chNum].Weight = factor;
                }
                return true;
            }
            else return false;
        }

        /// <summary>   
        /// 応答コマンドの解析（ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰ:測定履歴積算ｲﾝﾀｰﾊﾞﾙ設定監視）
        /// </summary>
        /// <param name="rcvCmdStr">ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰからの応答</param>
        /// <param name="historyIntervalCode">測定履歴間隔ｺｰﾄﾞ</param>
        /// <returns></returns>
        public static bool MeasMcHistoryIntervalSettingMonRes(string rcvCmdStr, out HistoryIntervalCode historyIntervalCode)
        {
            // None is the result for a null reply, a wrong header, or an unknown interval code.
            historyIntervalCode = HistoryIntervalCode.None;

            if (rcvCmdStr == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.MeasMcHistoryIntervalSettingMon)
            {
                // if/else: the codes are read at run time, not constants
                if (cmd.OP[1] == MnetRecieveCommands.HistoryInterval_Nothing)
                {
                    historyIntervalCode = HistoryIntervalCode.Nothing;
                }
                else if (cmd.OP[1] == MnetRecieveCommands.HistoryInterval_10Minutes)
                {
                    historyIntervalCode = HistoryIntervalCode.Interval10Minutes;
                }
                else if (cmd.OP[1] == MnetRecieveCommands.HistoryInterval_15Minutes)
                {
                    historyIntervalCode = HistoryIntervalCode.Interval15Minutes;
                }
                else if (cmd.OP[1] == MnetRecieveCommands.HistoryInterval_30Minutes)
                {
                    historyIntervalCode = HistoryIntervalCode.Interval30Minutes;
                }
                else
                {
                    // An unrecognised interval code is stored as None but the method still returns
                    // true, unlike a header mismatch.
                    historyIntervalCode = HistoryIntervalCode.None;
                }
                return true;
            }
            else return false;
        }

        /// <summary>   
        /// 応答コマンドの解析（ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰ:計量日設定監視）
        /// </summary>
        /// <param name="rcvCmdStr">ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰからの応答</param>
        /// <param name="adjustmentTimeHour">計量日・時刻 時設定値</param>
        /// <param name="adjustmentTimeMinute">計量日・時刻 分設定値</param>
        /// <param name="adjustmentDay">計量日設定値</param>
        /// <returns></returns>
        public static bool MeasMcAdjustmentDaySettingMonRes(string rcvCmdStr, out int adjustmentTimeHour, out int adjustmentTimeMinute, out int adjustmentDay)
        {
            // All three values stay 0 on a false return.
            adjustmentTimeHour = adjustmentTimeMinute = adjustmentDay = 0;

            if (rcvCmdStr == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.MeasMcSettlementDaySettingMon)
            {
                // Val parses the operand as decimal text, not hex; text that does not start with
                // digits gives 0 instead of throwing.
                adjustmentTimeHour = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[1]);
                adjustmentTimeMinute = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[2]);
                adjustmentDay = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[3]);
                return true;
            }
            else return false;
        }


        /// <summary>   
        /// 応答コマンドの解析（ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰ:瞬時値監視）
        /// </summary>
        /// <param name="rcvCmdStr">ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰからの応答</param>
        /// <param name="measuredValue">測定値（瞬時値）</param>
        /// <returns></returns>
        public static bool MeasMcMeasuredValueMonRes(string rcvCmdStr, out Dictionary<int, double> measuredValue)
        {
            // The dictionary stays empty when false is returned.
            measuredValue = new Dictionary<int, double>();

            if (rcvCmdStr == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.MeasMcMeasuredValueMon)
            {
                for (int chNum = 1; chNum <= 4; chNum++)
                {
                    // Each channel value is a fixed seven-character field in the full command
                    // text, starting at offset 4: channel 1 at 4, channel 2 at 11, channel 3 at
                    // 18, channel 4 at 25.
                    int index = 4 + (chNum - 1) * 7; //ch「#1」測定値のインデックス
                    string rcvValueStr = cmd.ToString().Substring(index, 7);

                    // The first hex digit is reduced with & 7, clearing its top bit before the
                    // field is read as a number. For example "90004D2" becomes "10004D2".
                    rcvValueStr = ((int)Microsoft.VisualBasic.Conversion.Val("&H" + rcvValueStr[0]) & 7).ToString("X") + rcvValueStr.Substring(1);
                    // The field is hex in hundredths: "00004D2" is 1234, giving 12.34.
                    var val = Microsoft.VisualBasic.Conversion.Val(string.Format("&h{0}", rcvValueStr)) / 100.0;
                    // Rounding to two places with AwayFromZero removes floating-point error left
                    // by the division by 100.
                    measuredValue[chNum] = Math.Round(val, 2, System.MidpointRounding.AwayFromZero);
                }
                return true;
            }
            else return false;
        }


        /// <summary>   
        /// 応答コマンドの解析（ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰ:ﾊﾟﾙｽ値監視）
        /// </summary>
        /// <param name="rcvCmdStr">ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰからの応答</param>
        /// <param name="pulseValue">ﾊﾟﾙｽ値</param>
        /// <returns></returns>
        public static bool MeasMcPulseValueMonRes(string rcvCmdStr, out Dictionary<int, double> pulseValue)
        {
            pulseValue = new Dictionary<int, double>();

            if (rcvCmdStr == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.MeasMcPulseValueMon)
            {
                for (int chNum = 1; chNum <= 4; chNum++)
                {
                    // Same seven-character field layout as the measured value reply.
                    int index = 4 + (chNum - 1) * 7; //ch「#1」ﾊﾟﾙｽ値のインデックス
                    string rcvValueStr = cmd.ToString().Substring(index, 7);

                    // The top bit of the first digit is cleared exactly as for measured values.
                    rcvValueStr = ((int)Microsoft.VisualBasic.Conversion.Val("&H" + rcvValueStr[0]) & 7).ToString("X") + rcvValueStr.Substring(1);
                    // Pulse values are stored as the raw hex count, with no hundredths scaling or
                    // rounding; "00004D2" gives 1234.
                    pulseValue[chNum] = Microsoft.VisualBasic.Conversion.Val(string.Format("&h{0}", rcvValueStr));
                }
                return true;
            }
            else return false;
        }

        /// <summary>   
        /// 応答コマンドの解析（コアユニット:#n 積算値監視）
        /// </summary>
        /// <param name="rcvCmdStrs">コアユニットからの応答</param>
        /// <param name="chNumber">ｺｱﾕﾆｯﾄﾁｬﾝﾈﾙ番号</param>
        /// <param name="historyDate">履歴日(年月日のみ)</param>
        /// <param name="measuredValue">測定値（1日の積算値）</param>
        /// <returns></returns>
        public static bool MeasMcChCoreValueMonRes(List<string> rcvCmdStrs, int chNumber, out DateTime historyDate, out Dictionary<int, double> measuredValue)
        {
            // measuredValue stays null and historyDate stays default unless a dated record is
            // decoded.
            historyDate = new DateTime(); measuredValue = null;

            // The list must hold at least two replies: index 0 is the frame for cores 1 to 3 and
            // index 1 is the frame for cores 4 to 5.
            if (rcvCmdStrs == null || rcvCmdStrs[0] == null || rcvCmdStrs[1] == null) return false;

            MnetCommand cmd1 = new MnetCommand(rcvCmdStrs[0].ToUpper());
            MnetCommand cmd2 = new MnetCommand(rcvCmdStrs[1].ToUpper());

            // Both frames must carry the header pair for the requested channel; a wrong channel or
            // a swapped order fails the check below.
            List<string> header = ch(chNumber);

            if (cmd1.HD + cmd1.CM == header[0] && cmd2.HD + cmd2.CM == header[1])
            {//応答判定
                // A Zero day operand in either frame means no record. The method returns true with
                // measuredValue still null, so callers must check for null before reading values.
                if (cmd1.OP[2] == MnetSendCommands.Zero || cmd2.OP[2] == MnetSendCommands.Zero) return true;

                // Year, month and day are read from hex operands. Operand 3 is the year, operand 2
                // is the day, and only the low four bits of operand 1 are the month, so "13"
                // (0x13) gives month 3.
                int historyYear = (int)Microsoft.VisualBasic.Conversion.Val(string.Format("&H{0}", cmd1.OP[3])); //年
                int historyMonth = (int)Microsoft.VisualBasic.Conversion.Val(string.Format("&H{0}", cmd1.OP[1])) & 15; //月
                int historyday = (int)Microsoft.VisualBasic.Conversion.Val(string.Format("&H{0}", cmd1.OP[2])); //日
                // DateSerial builds the date from those three parts.
                historyDate = Microsoft.VisualBasic.DateAndTime.DateSerial(historyYear, historyMonth, historyday);

                measuredValue = new Dictionary<int, double>();

                // Three seven-character core fields are read at offsets 10, 17 and 24 of the first
                // frame; the second frame holds two more at 10 and 17.
                string rcvValueStr1_1 = cmd1.ToString().Substring(10, 7); //ch#n コア#1積算値
                string rcvValueStr1_2 = cmd1.ToString().Substring(17, 7); //ch#n コア#2積算値
                string rcvValueStr1_3 = cmd1.ToString().Substring(24, 7); //ch#n コア#3積算値
                string rcvValueStr2_1 = cmd2.ToString().Substring(10, 7); //ch#n コア#4積算値
                string rcvValueStr2_2 = cmd2.ToString().Substring(17, 7); //ch#n コア#5積算値

                // The top bit of each field's first digit is cleared the same way as in the
                // measured value parser.
                rcvValueStr1_1 = ((int)Microsoft.VisualBasic.Conversion.Val("&H" + rcvValueStr1_1[0]) & 7).ToString("X") + rcvValueStr1_1.Substring(1);
                rcvValueStr1_2 = ((int)Microsoft.VisualBasic.Conversion.Val("&H" + rcvValueStr1_2[0]) & 7).ToString("X") + rcvValueStr1_2.Substring(1);
                rcvValueStr1_3 = ((int)Microsoft.VisualBasic.Conversion.Val("&H" + rcvValueStr1_3[0]) & 7).ToString("X") + rcvValueStr1_3.Substring(1);

                rcvValueStr2_1 = ((int)Microsoft.VisualBasic.Conversion.Val("&H" + rcvValueStr2_1[0]) & 7).ToString("X") + rcvValueStr2_1.Substring(1);
                rcvValueStr2_2 = ((int)Microsoft.VisualBasic.Conversion.Val("&H" + rcvValueStr2_2[0]) & 7).ToString("X") + rcvValueStr2_2.Substring(1);

                double core1IntegratedValue = Microsoft.VisualBasic.Conversion.Val(string.Format("&h{0}", rcvValueStr1_1));
                double core2IntegratedValue = Microsoft.VisualBasic.Conversion.Val(string.Format("&h{0}", rcvValueStr1_2));
                double core3IntegratedValue = Microsoft.VisualBasic.Conversion.Val(string.Format("&h{0}", rcvValueStr1_3));
                double core4IntegratedValue = Microsoft.VisualBasic.Conversion.Val(string.Format("&h{0}", rcvValueStr2_1));
                double core5IntegratedValue = Microsoft.VisualBasic.Conversion.Val(string.Format("&h{0}", rcvValueStr2_2));

                // Values are hundredths and are not rounded. Keys 1 to 5 are core numbers: keys 1
                // to 3 come from the first frame and keys 4 and 5 from the second.
                measuredValue[1] = core1IntegratedValue / 100.0;
                measuredValue[2] = core2IntegratedValue / 100.0;
                measuredValue[3] = core3IntegratedValue / 100.0;
                measuredValue[4] = core4IntegratedValue / 100.0;
                measuredValue[5] = core5IntegratedValue / 100.0;

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Returns the two receive headers for channel c: the one for cores 1 to 3 first, then the
        /// one for cores 4 to 5. The caller compares both against the two frames in that order.
        /// </summary>
        private static List<string> ch(int c)
        {
            List<string> comm = new List<string>();
            switch (c)
            {
                case 1:
                    comm.Add(MnetRecieveCommands.MeasMcCh1Core1to3ValueMon); //#1 コア#1-#3 積算値監視 
                    comm.Add(MnetRecieveCommands.MeasMcCh1Core4to5ValueMon); //#1 コア#4-#5 積算値監視 

                    break;
                case 2:
                    comm.Add(MnetRecieveCommands.MeasMcCh2Core1to3ValueMon); //#2 コア#1-#3 積算値監視 
                    comm.Add(MnetRecieveCommands.MeasMcCh2Core4to5ValueMon); //#2 コア#4-#5 積算値監視 
                    break;

                case 3:
                    comm.Add(MnetRecieveCommands.MeasMcCh3Core1to3ValueMon); //#3 コア#1-#3 積算値監視 
                    comm.Add(MnetRecieveCommands.MeasMcCh3Core4to5ValueMon); //#3 コア#4-#5 積算値監視 
                    break;
                case 4:
                    comm.Add(MnetRecieveCommands.MeasMcCh4Core1to3ValueMon); //#4 コア#1-#3 積算値監視 
                    comm.Add(MnetRecieveCommands.MeasMcCh4Core4to5ValueMon); //#4 コア#4-#5 積算値監視 
                    break;
                // For a channel outside 1 to 4 the list still has two entries, so the caller's
                // header[0] and header[1] lookups do not go out of range; both entries are empty
                // strings.
                default:
                    comm.Add("");
                    comm.Add("");
                    break;


            }
            return comm;
        }


        /// <summary>   
        /// 応答コマンドの解析（ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰ:測定履歴要求）
        /// </summary>
        /// <param name="rcvCommand">応答コマンド</param>
        /// <param name="data">測定履歴データ</param>
        /// <returns></returns>
        public static bool PowerHistoryMonReqRes(string rcvCommand, ref PowerHistoryModel data)
        {
            // data is not changed when false is returned.
            if (rcvCommand == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.PowerHistoryMon)
            {
                // A Zero year operand marks an empty record; data is set to null and true is
                // returned, so callers must tell "no record" (true, null) apart from a failed
                // parse (false).
                if (cmd.OP[2] == MnetSendCommands.Zero)
                {//停電下降，recieve=>8100000000000 停電復帰，recieve =>81010203111411
                    data = null;
                    return true;
                }
                // Date and time fields are decimal text, and the two-digit year is offset by 2000.
                // From here on data must be non-null, and parts out of range make the DateTime
                // constructor throw ArgumentOutOfRangeException.
                int year = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[2]) + 2000;
                int mon = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[3]);
                int day = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[4]);
                int hour = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[5]);
                int min = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[6]);
                int sec = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[7]);
                data.Time = new DateTime(year, mon, day, hour, min, sec);

                // Any code other than return or failure is stored as None.
                // if/else: the codes are read at run time, not constants
                if (cmd.OP[8] == MnetRecieveCommands.PowerFailureReturn_Return) //復帰
                {
                    // Operand 8 selects the power event type; any other code is stored as None, as
                    // the comment above states.
                    data.PowerCategory = PowerHistoryModel.PowerFailureReturn.PowerReturn;
                }
                else if (cmd.OP[8] == MnetRecieveCommands.PowerFailureReturn_Failure) //停電
                {
                    data.PowerCategory = PowerHistoryModel.PowerFailureReturn.PowerFailure;
                }
                else //なし
                {
                    data.PowerCategory = PowerHistoryModel.PowerFailureReturn.None;
                }
                return true;
            }
            else return false;
        }


        /// <summary>   
        /// 応答コマンドの解析（ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰ:ﾊﾟﾙｽ入力履歴）
        /// </summary>
        /// <param name="rcvCommand">応答コマンド</param>
        /// <param name="data">ﾊﾟﾙｽ入力履歴データ</param>
        /// <returns></returns>
        public static bool PulseUnitHistoryMonReqRes(string rcvCommand, ref PulseUnitHistoryModel data)
        {
            if (rcvCommand == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.PulseUnitHistoryMon)
            {//8120 0083000000000000 000000
                // A Zero year operand means no record: data becomes null and true is returned.
                if (cmd.OP[2] == MnetSendCommands.Zero)
                {
                    data = null;
                    return true;
                }
                // The timestamp is decoded exactly as in the power history parser: decimal fields,
                // with 2000 added to the year.
                int year = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[2]) + 2000;
                int mon = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[3]);
                int day = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[4]);
                int hour = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[5]);
                int min = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[6]);
                int sec = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[7]);
                data.Time = new DateTime(year, mon, day, hour, min, sec);

                // Operand 8 is read as hex; only channels 1 to 4 are kept and any other value is
                // stored as 0.
                if ((int)Microsoft.VisualBasic.Conversion.Val(string.Format("&H{0}", cmd.OP[8])) >= 1 &&
                    (int)Microsoft.VisualBasic.Conversion.Val(string.Format("&H{0}", cmd.OP[8])) <= 4)
                {
                    data.ChNo = (int)Microsoft.VisualBasic.Conversion.Val(string.Format("&H{0}", cmd.OP[8]));
                }
                else
                {
                    data.ChNo = 0;
                }

                // Operands 9 and 10 form one four-digit hex value. Its top bit is cleared and the
                // rest is in hundredths: "8064" gives 100, then 1.0.
                int val = (int)Microsoft.VisualBasic.Conversion.Val(string.Format("&H{0}{1}", cmd.OP[9], cmd.OP[10]));
                data.PulseUnit = (val & 0x7FFF) * 0.01;

                return true;
            }
            else return false;
        }


        /// <summary>   
        /// 応答コマンドの解析（ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰ:測料時間帯ｺｱ設定監視）
        /// </summary>
        /// <param name="rcvCommand">応答コマンド</param>
        /// <param name="timeZoneSetting">測料時間帯ｺｱ設定ﾃﾞｰﾀ</param>
        /// <returns></returns>
        public static bool MeasMcChargeTimeZoneMonReqRes(string rcvCommand, ref List<MeasMcCoreSettingModel> timeZoneSetting)
        {
            // The list is passed by ref and new entries are appended to it; it is not cleared
            // here, so the caller must pass a non-null list, and existing entries stay in place.
            if (rcvCommand == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.MeasMcChargeTimeZoneMon)
            {
                // Up to five time zones are read, each from two operands starting at operand 5:
                // zone 1 uses operands 5 and 6, zone 5 uses 13 and 14.
                for (int i = 1; i <= 5; i++)
                {
                    MeasMcCoreSettingModel settings = new MeasMcCoreSettingModel();
                    // Two operands are joined into a four-digit hex word that packs a price
                    // category with a start time.
                    string startTimeStr = cmd.OP[(i - 1) * 2 + 5] + cmd.OP[(i - 1) * 2 + 6];
                    // The first CoreNothingMode entry ends the list; the method returns true at
                    // once, so zones after it are never read.
                    if (startTimeStr != MnetRecieveCommands.CoreNothingMode)
                    {
                        // The low 12 bits are the start time in minutes from midnight. For example
                        // 0x2258 masks to 0x258 = 600, giving 10:00.
                        int startTime = (int)Microsoft.VisualBasic.Conversion.Val(string.Format("&H{0}", startTimeStr)) & 0xFFF;
                        settings.StartTime = new TimeSpan(startTime / 60, startTime % 60, 0);
                        // The high four bits are the price category; 0x2258 shifted right by 12
                        // gives 2.
                        settings.PriceCategory = (int)Microsoft.VisualBasic.Conversion.Val(string.Format("&H{0}", startTimeStr)) >> 12;
                        timeZoneSetting.Add(settings);
                    }
                    else return true;
                }
                // All five zones were set, so the list gained five entries.
                return true;
            }
            else return false;
        }

        /// <summary>   
        /// 応答コマンドの解析（ﾒｰﾀｰﾘｰﾀﾞｰﾏﾈｰｼﾞｬｰ:ﾌｫﾄｶﾛﾘｰ設定ｺﾏﾝﾄﾞ（ｺｱﾕﾆｯﾄ対比較時以前使用ｺﾏﾝﾄﾞ）
        /// </summary>
        /// <param name="rcvCmdStr">読み出された応答コマンド（文字列）</param>
        /// <returns>結果（　true：正常 / false：異常　）</returns>
        public static bool OldMeasMcPhotocalorieRes(string rcvCmdStr)
        {
            if(rcvCmdStr == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.OldMeasMcPhotocalorieSet)
            {
                // The set is acknowledged only when operand 1 equals Zero; any other code, or a
                // different header, gives false.
                if (cmd.OP[1] == MnetSendCommands.Zero) return true;
                else return false;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region ｺｱ接点管理ﾕﾆｯﾄ
        
        /// <summary>   
        /// 応答コマンドの解析（ｺｱ接点管理ﾕﾆｯﾄ:測定値監視）
        /// </summary>
        /// <param name="rcvCmdStr">コア接点管理ユニットからの応答</param>
        /// <param name="currentType">表示単位種</param>
        /// <param name="mcSetting">環境ユニットチャンネル設定</param>
        /// <param name="measuredValue">測定値（ch毎に入る）</param>
        /// <returns></returns>
        public static bool EnvMcMeasuredValueMonRes(string rcvCmdStr, ValueDisplayTypeModel.TempDisplayType currentType, EnvMcSettingModel mcSetting, ref Dictionary<int, EnvMcMeasuredValueModel> measuredValue)
        {
            // The caller's dictionary is replaced on entry, so after a null reply or a header
            // mismatch the caller holds a new, empty dictionary.
            measuredValue = new Dictionary<int, EnvMcMeasuredValueModel>();
            if (rcvCmdStr == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.EnvMcMeasuredValueMon)
            {
                // Exactly two channels are decoded; mcSetting.ChSetting must have keys 1 and 2, or
                // the lookup below throws.
                for (int i = 1; i <= 2; i++)
                {
                    measuredValue[i] = new EnvMcMeasuredValueModel();
                    // Operands 1 and 2 are the detection statuses for channels 1 and 2.
                    measuredValue[i].DetectionStatus = EnvMcMeasuredValueModel.ParseToAlarmDetectionStatus(cmd.OP[i]);
                    // Each channel's value block starts at operand i * 3: channel 1 uses operands
                    // 3, 4 and 5; channel 2 uses 6, 7 and 8.
                    int index = i * 3;
                    // Two operands form one signed value in tenths, so a parsed 253 becomes 25.3.
                    double measVal = EnvMcUtility.ParseSignedStr(cmd.OP[index] + cmd.OP[index+1]) / 10.0;
                    // Only channels configured for temperature go through the display-type
                    // conversion; any other category keeps the raw value.
                    if(mcSetting.ChSetting[i].Category == EnvMcMeasurementCategory.Temperature)
                    {
                        measuredValue[i].MeasuredValue = EnvMcUtility.ConvertCelToFahUseDispType(currentType, measVal);
                    }
                    else
                    {
                        measuredValue[i].MeasuredValue = measVal;
                    }
                    // The third operand of the block gives the unit category the device reports,
                    // separately from the configured category checked above.
                    measuredValue[i].UnitCode = EnvMcMeasuredValueModel.ParseToMeasurementCategory(cmd.OP[index + 2]);
                }
                return true;
            }
            else return false;
        }


        /// <summary>   
        /// 応答コマンドの解析（コア接点管理ユニット:測定単位種別変更履歴要求）
        /// </summary>
        /// <param name="rcvCommand">コア接点管理ユニットからの応答</param>
        /// <param name="data">測定単位種別変更履歴データ</param>
        /// <returns></returns>
        public static bool MeasureUnitSetMonReqRes(string rcvCommand, ref MeasureCategorySetHistoryModel data)
        {
            if (rcvCommand == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.MeasureUnitSetMon)
            {
                // The whole condition holds exactly when operand 2 equals Zero; that case is an
                // empty record, so data becomes null and true is returned.
                if (cmd.OP[2] == MnetSendCommands.Zero && cmd.OP[3] == MnetSendCommands.Zero || cmd.OP[2] == MnetSendCommands.Zero)
                {
                    data = null;
                    return true;
                }
                // Timestamp decoding matches the other history parsers: decimal fields, with 2000
                // added to the year.
                int year = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[2]) + 2000;
                int mon = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[3]);
                int day = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[4]);
                int hour = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[5]);
                int min = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[6]);
                int sec = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[7]);
                data.Time = new DateTime(year, mon, day, hour, min, sec);
                // The channel number is decimal text; text without leading digits gives 0.
                data.ChNo = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[8]);
                // if/else: the codes are read at run time, not constants
                if (cmd.OP[9] == MnetRecieveCommands.MeasureCategorySet_Temperature) //温度
                {
                    data.UnitCode = EnvMcMeasurementCategory.Temperature;
                }
                else if (cmd.OP[9] == MnetRecieveCommands.MeasureCategorySet_Humidity) //湿度
                {
                    data.UnitCode = EnvMcMeasurementCategory.Humidity;
                }
                else //なし
                {
                    data.UnitCode = EnvMcMeasurementCategory.None;
                }
                return true;
            }
            else return false;
        }


        /// <summary>   
        /// 応答コマンドの解析（コア接点管理ユニット:測定履歴要求）
        /// </summary>
        /// <param name="rcvCommand">コア接点管理ユニットからの応答</param>
        /// <param name="currentType">現在の温度表示設定</param>
        /// <param name="chSetting">測定値種別の設定値</param>
        /// <param name="data">測定履歴ﾃﾞｰﾀ</param>
        /// <returns></returns>
        public static bool MeasureHistoryMonReqRes(string rcvCommand, ValueDisplayTypeModel.TempDisplayType currentType, Dictionary<int, ChSettingModel> chSetting, ref MeasureHistoryModel data)
        {
            if (rcvCommand == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.MeasureHistoryMon)
            {
                // A Zero year operand marks an empty record: data becomes null and true is
                // returned.
                if (cmd.OP[2] == MnetSendCommands.Zero)
                {
                    data = null;
                    return true;
                }
                int year = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[2]) + 2000;
                int mon = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[3]);
                int day = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[4]);
                int hour = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[5]);
                int min = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[6]);
                int sec = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[7]);
                // data must be non-null and its MeasuredValue must accept indices 0 and 1;
                // chSetting must hold keys 1 and 2.
                data.Time = new DateTime(year, mon, day, hour, min, sec);

                // Channel 1's value is in operands 8 and 9 and channel 2's in operands 10 and 11;
                // results go to MeasuredValue index ch - 1.
                for (int ch = 1; ch <= 2; ch++)
                {
                    string rcvValueStr;
                    if (ch == 1)
                    {
                        rcvValueStr = cmd.OP[8] + cmd.OP[9];
                    }
                    else
                    {
                        rcvValueStr = cmd.OP[10] + cmd.OP[11];
                    }

                    // The no-value code is stored as the Zero text, not as a formatted number.
                    if (rcvValueStr == MnetRecieveCommands.MeasureHistoryValue_Nothing)
                    {
                        data.MeasuredValue[ch - 1] = MnetSendCommands.Zero; //なし
                    }
                    else
                    {
                        double measuredValue;

                        // Bit 8 of the first digit is a sign flag.
                        int i = (int)Microsoft.VisualBasic.Conversion.Val("&H" + rcvValueStr[0]);
                        // Positive values are read as decimal text in tenths: "0250" gives 25.0.
                        // Negative values clear the flag, read the rest and negate it: "8123"
                        // becomes "0123", giving -12.3.
                        if ((i & 8) == 0) measuredValue = Microsoft.VisualBasic.Conversion.Val(rcvValueStr) * 0.1;
                        else measuredValue = Microsoft.VisualBasic.Conversion.Val((i & 7).ToString("X") + rcvValueStr.Substring(1)) * 0.1 * (-1);


                        // Humidity is formatted to one decimal place and given the humidity unit
                        // from resources.
                        if (chSetting[ch].Category == EnvMcMeasurementCategory.Humidity)
                        {

                            data.MeasuredValue[ch-1] = measuredValue.ToString("f1") + Properties.Resources.HumidityUnit;

                        }
                        else if (chSetting[ch].Category == EnvMcMeasurementCategory.Temperature)
                        {

                            // Temperature is converted for the current display type, and the unit
                            // text comes from that same type, so the number and its unit agree.
                            var val = EnvMcUtility.ConvertCelToFahUseDispType(currentType, measuredValue);
                            data.MeasuredValue[ch-1] = val.ToString("f1") + EnvMcUtility.getMeasurementCategoryUnitStr(currentType, EnvMcMeasurementCategory.Temperature);

                        }
                        else
                        {
                            // A channel set to any other category gets an empty string even though
                            // a value was received.
                            data.MeasuredValue[ch-1] = "";
                        }
                    }
                }
            }
            else return false;
            // Reached both after a decoded record and never for a header mismatch, which returns
            // false above.
            return true;
        }

        #endregion


        #region 設定系

        /// <summary>
        /// 応答コマンドの解析(設定系:起動回数設定)
        /// </summary>
        /// <param name="rcvCommand">応答コマンド</param>
        /// <returns>解析結果</returns>
        public static MnetCommandAnalyzerResult StartupCountSetRes(string rcvCommand)
        {
            // Header matching and result codes are handled by the shared setting-response
            // analyser, using this command's expected receive header.
            return AnalizeSetCommandRes(rcvCommand, MnetRecieveCommands.StartupCountSetRes);
        }
        #endregion

        #region リセット

        /// <summary>   
        /// 応答コマンドの解析（限度警報履歴クリア）
        /// </summary>
        /// <param name="rcvCommand">応答コマンド</param>
        /// <returns></returns>
        public static bool LimitAlarmHistoryClearReqRes(string rcvCommand)
        {
            if (rcvCommand == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.LimitAlarmHistoryClear)
            {
                // The clear is confirmed only when operand 1 equals Zero; any other code, or a
                // different header, gives false.
                if(cmd.OP[1] == MnetSendCommands.Zero) return true;
                else return false;
            }
            else return false;
        }

        /// <summary>   
        /// 応答コマンドの解析（ｲﾝﾀｰﾛｯｸ警報履歴ﾘｾｯﾄ）
        /// </summary>
        /// <param name="rcvCommand">応答コマンド</param>
        /// <returns></returns>
        public static bool InterlockHistoryResetReqRes(string rcvCommand)
        {
            if (rcvCommand == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockHistoryReset)
            {
                // Same acknowledgement rule as the alarm history clear: true only for the matching
                // header with operand 1 equal to Zero.
                if (cmd.OP[1] == MnetSendCommands.Zero) return true;
                else return false;
            }
            else return false;
        }

        /// <summary>   
        /// 応答コマンドの解析（ｺｱﾕﾆｯﾄ:稼動時間ﾘｾｯﾄ）
        /// </summary>
        /// <param name="rcvCommand">応答コマンド</param>
        /// <returns></returns>
        public static bool OperationTimeResetReqRes(string rcvCommand)
        {
            if (rcvCommand == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());
            if (cmd.HD + cmd.CM == MnetRecieveCommands.OperationTimeReset)
            {
                // Same rule: the reset succeeded only if the header matches and operand 1 equals
                // Zero.
                if (cmd.OP[1] == MnetSendCommands.Zero) return true;
                else return false;
            }
            else return false;
        }

        #endregion




    }
}
