/*
 * Parses received Mnet response strings for maintenance and operation monitors into typed values.
 * Each method takes one response, checks that it starts with or carries the expected header, then
 * reads fixed OP positions or fixed character ranges and converts them into numbers, enums, flags
 * or models. Results come back as a MnetCommandAnalyzerResult (OK, NG_NoAnswer for an empty or
 * foreign response, NG_BadAnswer for one that cannot be decoded), as a bool, or only through out
 * parameters for the void readers. Most methods set their out values before any check, so callers
 * get a defined value on failure. The methods share no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation.DriveOperationCe;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.Strings;

#pragma warning disable IDE0001 // 名前を簡略化できます

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// Mnet共通コマンドを解析するクラス
    /// 返信データを獲得して、必要単位に切り出して、データ類を生成する
    /// </summary>
    static partial class MnetCommandsAnalyzer
    {
        /// <summary>
        /// 運転データ監視コマンドのレスポンスを解析する
        /// </summary>
        /// <param name="rcvCommand">解析対象レシーブコマンド</param>
        /// <param name="targetOP">操作</param>
        /// <param name="operationDataMonitorInfo">解析結果</param>
        /// <returns>解析結果</returns>
        public static MnetCommandAnalyzerResult OperationDataMonitorRes(string rcvCommand, string targetOP, out OperationDataMonitorInfoModel operationDataMonitorInfo)
        {
            // The model is created before any check, so the caller gets a non-null but empty model
            // even when an NG result is returned.
            operationDataMonitorInfo = new OperationDataMonitorInfoModel();
            if (string.IsNullOrEmpty(rcvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            // The prefix is tested on the string as received, while the MnetCommand below is built
            // from the upper-cased copy.
            if (!rcvCommand.StartsWith(MnetRecieveCommands.OperationDataMonitorRes))
            {
                // 有効な応答メッセージでない。（基板アドレスが異なるメッセージ等）
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand command = new MnetCommand(rcvCommand.ToUpper());
            // OP[1] must equal the operation the caller asked for. A response with the right
            // prefix but for another operation counts as a bad answer rather than no answer.
            if (command.OP[1] != targetOP)
            {
                // オペレーションが合わない場合はエラーとする
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // OP[3] and OP[4] are joined and read as one hexadecimal number; for example "01" and
            // "2A" give 0x012A = 298. This parse sits outside any try, so non-hex text throws to
            // the caller instead of returning NG_BadAnswer.
            operationDataMonitorInfo.SerialNo = int.Parse(command.OP[3] + command.OP[4], System.Globalization.NumberStyles.AllowHexSpecifier);
            // Data keeps the response exactly as received, not the upper-cased copy.
            operationDataMonitorInfo.Data = rcvCommand;

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Reads one signed value from OP[7] and OP[8] of a MaintenanceCommand00Res response.
        /// </summary>
        public static MnetCommandAnalyzerResult MaintenanceCommand00Res(string rcvCmdStr, out double outdoorTemp)
        {
            // Zero is the value left in outdoorTemp on every failure path, so callers must check
            // the result before using it.
            outdoorTemp = 0;
            if (string.IsNullOrEmpty(rcvCmdStr))
                return MnetCommandAnalyzerResult.NG_NoAnswer;

            if (!rcvCmdStr.StartsWith(MnetRecieveCommands.MaintenanceCommand00Res))
                return MnetCommandAnalyzerResult.NG_NoAnswer; // 有効な応答メッセージでない。（基板アドレスが異なるメッセージ等）

            MnetCommand command = new MnetCommand(rcvCmdStr);

            try
            {
                // Any exception from indexing OP or from ParseSignedBcd is caught below and
                // reported as NG_BadAnswer.
                outdoorTemp = ParseSignedBcd(command.OP[7] + command.OP[8]);
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Same shape as MaintenanceCommand00Res, but the header check goes through
        /// IsExpectedCommand with MtCommandMon and the value comes from OP[5] and OP[6].
        /// </summary>
        public static MnetCommandAnalyzerResult MaintenanceCommand01Res(string rcvCmdStr, out double temp)
        {
            temp = 0;
            if (!IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.MtCommandMon))
                return MnetCommandAnalyzerResult.NG_NoAnswer; // 有効な応答メッセージでない。（基板アドレスが異なるメッセージ等）

            MnetCommand command = new MnetCommand(rcvCmdStr);
            try
            {
                temp = ParseSignedBcd(command.OP[5] + command.OP[6]);
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Unlike MaintenanceCommand01Res, the response must start with MtCommandMon followed by
        /// yu.eth(), and the value is taken from OP[7] and OP[8].
        /// </summary>
        public static MnetCommandAnalyzerResult MaintenanceCommand20Res(string rcvCmdStr, out double condenseTemp)
        {
            condenseTemp = 0;
            if (string.IsNullOrEmpty(rcvCmdStr))
                return MnetCommandAnalyzerResult.NG_NoAnswer;

            if (!rcvCmdStr.StartsWith(MnetRecieveCommands.MtCommandMon + yu.eth()))
                return MnetCommandAnalyzerResult.NG_NoAnswer; // 有効な応答メッセージでない。（基板アドレスが異なるメッセージ等）

            MnetCommand command = new MnetCommand(rcvCmdStr);
            try
            {
                condenseTemp = ParseSignedBcd(command.OP[7] + command.OP[8]);
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Leaves all field splitting to BcSvStates.FromResCommand after a prefix check of
        /// DebugDataMon plus yu.euw(). svStates stays null on every result other than OK.
        /// </summary>
        public static MnetCommandAnalyzerResult AnalizeBcSvStateMon(string rspCmd, out BcSvStates svStates)
        {
            svStates = null;

            if (string.IsNullOrEmpty(rspCmd))
                return MnetCommandAnalyzerResult.NG_NoAnswer;

            if (!rspCmd.StartsWith(MnetRecieveCommands.DebugDataMon + yu.euw()))
                return MnetCommandAnalyzerResult.NG_NoAnswer; // 有効な応答メッセージでない

            try
            {
                // The whole response string is passed rather than an MnetCommand, so
                // FromResCommand does its own splitting.
                svStates = BcSvStates.FromResCommand(rspCmd);
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Fills six nullable values from the OP pairs 3–4, 5–6 and so on up to 13–14.
        /// </summary>
        public static MnetCommandAnalyzerResult MntCommand94ResHBC(string rspCmd, out List<int?> vb3List)
        {
            // The list is pre-sized with six nulls so the index assignments below work and callers
            // always get six entries. On NG_NoAnswer all six stay null.
            vb3List = new int?[] { null, null, null, null, null, null }.ToList();
            if (!IsExpectedCommand(rspCmd, MnetRecieveCommands.MntCommand94Res))
                return MnetCommandAnalyzerResult.NG_NoAnswer; // 有効な応答メッセージでない。（基板アドレスが異なるメッセージ等）

            MnetCommand command = new MnetCommand(rspCmd);
            try
            {
                // If a later AsHex call throws, the entries already assigned keep their values
                // while the method returns NG_BadAnswer.
                vb3List[0] = command.OP.AsHex(3, 4);
                vb3List[1] = command.OP.AsHex(5, 6);
                vb3List[2] = command.OP.AsHex(7, 8);
                vb3List[3] = command.OP.AsHex(9, 10);
                vb3List[4] = command.OP.AsHex(11, 12);
                vb3List[5] = command.OP.AsHex(13, 14);
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Same layout as MntCommand94ResHBC, but only MntCommand95Res responses are accepted.
        /// </summary>
        public static MnetCommandAnalyzerResult MntCommand95ResHBC(string rspCmd, out List<int?> vb3List)
        {
            vb3List = new int?[] { null, null, null, null, null, null }.ToList();
            if (!IsExpectedCommand(rspCmd, MnetRecieveCommands.MntCommand95Res))
                return MnetCommandAnalyzerResult.NG_NoAnswer; // 有効な応答メッセージでない。（基板アドレスが異なるメッセージ等）

            MnetCommand command = new MnetCommand(rspCmd);
            try
            {
                vb3List[0] = command.OP.AsHex(3, 4);
                vb3List[1] = command.OP.AsHex(5, 6);
                vb3List[2] = command.OP.AsHex(7, 8);
                vb3List[3] = command.OP.AsHex(9, 10);
                vb3List[4] = command.OP.AsHex(11, 12);
                vb3List[5] = command.OP.AsHex(13, 14);
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Only four entries, from the OP pairs 3–4 through 9–10.
        /// </summary>
        public static MnetCommandAnalyzerResult MntCommand96ResHBC(string rspCmd, out List<int?> vb3List)
        {
            vb3List = new int?[] { null, null, null, null }.ToList();
            if (!IsExpectedCommand(rspCmd, MnetRecieveCommands.MntCommand96Res))
                return MnetCommandAnalyzerResult.NG_NoAnswer; // 有効な応答メッセージでない。（基板アドレスが異なるメッセージ等）

            MnetCommand command = new MnetCommand(rspCmd);
            try
            {
                vb3List[0] = command.OP.AsHex(3, 4);
                vb3List[1] = command.OP.AsHex(5, 6);
                vb3List[2] = command.OP.AsHex(7, 8);
                vb3List[3] = command.OP.AsHex(9, 10);
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        public static MnetCommandAnalyzerResult ErrorCodeMonitorRes(
            string rspCmd, out ErrorCodeMonModel model)
        {
            model = null;
            // The MnetCommand is built before any null or header check. CheckResponse with the
            // expected header then decides, and any result other than OK is passed straight back.
            MnetCommand command = new MnetCommand(rspCmd);
            
            var ansRes = command.CheckResponse(
                MnetRecieveCommands.ErrorHistoryMon,
                true);
            if (ansRes != MnetCommandAnalyzerResult.OK)
                return ansRes;

            try
            {
                model = new ErrorCodeMonModel();

                // SW1 is stored before the presence check, so it is filled even when no error is
                // reported.
                model.SW1 = command.OP.AsHex(1);
                // When GetBit(1, 4) is 0 the method returns OK with only SW1 set. Order, Time and
                // the code fields keep their defaults.
                if (command.OP.GetBit(1, 4) == 0)
                {
                    // 発生なし
                    return MnetCommandAnalyzerResult.OK;
                }

                model.Order = command.OP.AsHex(2);
                model.Time = command.OP.AsHex(3);

                // GetBit(1, 5) picks one of two layouts. When it is set, Attribute and Address
                // take OP[4] and OP[5] and every later field moves two places, so the error code
                // comes from OP[6]–OP[7] instead of OP[4]–OP[5], SW2 from OP[8] instead of OP[6],
                // and Detail from OP[9] instead of OP[7].
                if (command.OP.GetBit(1, 5) != 0)
                {
                    // 属性情報あり
                    model.Attribute = command.OP.AsHex(4);
                    model.Address = command.OP.AsHex(5);
                    model.ErrorCodeAsHex = command.OP.AsHex(6, 7);
                    model.SW2 = command.OP.AsHex(8);
                    model.Detail = command.OP.AsHex(9);
                }
                else
                {
                    // 属性情報なし
                    model.ErrorCodeAsHex = command.OP.AsHex(4, 5);
                    model.SW2 = command.OP.AsHex(6);
                    model.Detail = command.OP.AsHex(7);
                }
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }
        /// <summary>
        /// Reads two completion flags from the low bits of OP[9] in a MntCommand80Res response.
        /// </summary>
        public static MnetCommandAnalyzerResult MntCommand80ResHBC(
            string rspCmd,
            out bool? isRemovalCompleted,
            out bool? isAirventCompleted)
        {
            isRemovalCompleted = null;
            isAirventCompleted = null;

            if (!IsExpectedCommand(rspCmd, MnetRecieveCommands.MntCommand80Res))
                return MnetCommandAnalyzerResult.NG_NoAnswer;

            MnetCommand command = new MnetCommand(rspCmd);
            try
            {
                // TryParse reads OP[9] as hex. For example, "3" makes both flags true, and "2"
                // gives removal false and air vent true. If parsing fails, both outputs stay null
                // while the result is still OK, so a null output means "not known" to the caller.
                if (int.TryParse(command.OP[9], System.Globalization.NumberStyles.AllowHexSpecifier, null, out int cont))
                {
                    isRemovalCompleted = (cont & 0x01) != 0;
                    isAirventCompleted = (cont & 0x02) != 0;
                }
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        public static MnetCommandAnalyzerResult TemMonRes(string rspCmd, ValueDisplayTypeModel valueDispModel, out double tem)
        {
            // NaN marks "no value" here, unlike the zero used by the maintenance command readers.
            tem = double.NaN;
            MnetCommand command = new MnetCommand(rspCmd);

            var res = command.CheckResponse(yu.exa(), false);
            if (res != MnetCommandAnalyzerResult.OK)
                return res;

            // With fewer than eight OP entries the method returns res, which is OK at this point,
            // so the caller sees OK with tem still NaN.
            if (command.OP.OpCount < 8)
                return res;

            TrsDispDataMethod trsDispDataMethod = new TrsDispDataMethod(valueDispModel);
            bool isUnavailable = false;
            // OP[7] and OP[8] are joined and passed through TrsDispData with the caller's display
            // settings and 1 as the second argument. Val then turns the returned text into a
            // double. isUnavailable is filled by reference but not read here.
            tem = Val(trsDispDataMethod.TrsDispData(command.OP[7] + command.OP[8], 1, ref isUnavailable));

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Same steps as TemMonRes, but the header comes from yu.ewz(), at least ten OP entries are
        /// needed, and the value is read from OP[9] and OP[10].
        /// </summary>
        public static MnetCommandAnalyzerResult SHmMonRes(string rspCmd, ValueDisplayTypeModel valueDispModel, out double shm)
        {
            shm = double.NaN;
            MnetCommand command = new MnetCommand(rspCmd);

            var res = command.CheckResponse(yu.ewz(), false);
            if (res != MnetCommandAnalyzerResult.OK)
                return res;

            if (command.OP.OpCount < 10)
                return res;

            TrsDispDataMethod trsDispDataMethod = new TrsDispDataMethod(valueDispModel);
            bool isUnavailable = false;
            shm = Val(trsDispDataMethod.TrsDispData(command.OP[9] + command.OP[10], 1, ref isUnavailable));

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// (システム設定-現地での機能設定) 機能設定手順No25 機能設定確認手順
        /// </summary>
        public static MnetCommandAnalyzerResult SetOCFunctionMonitorRes_39FEB1(string rxCommand, int sndCnt, ref Dictionary<int, bool> itemOnOffTbl)
        {
            // The expected prefix depends on sndCnt: yu.ewy() joined with
            // FUNCSET_MONITOR_OP2[sndCnt], so each send in the sequence is matched to its own
            // response. A sndCnt outside that array throws.
            if (string.IsNullOrEmpty(rxCommand) || !rxCommand.StartsWith(yu.ewy() + SettingStep25.FUNCSET_MONITOR_OP2[sndCnt]))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // The characters at zero-based positions 8 and 9 must equal yu.dvh(). The length test
            // comes first so Substring cannot throw on a short response.
            if (rxCommand.Length < 10 || rxCommand.Substring(8, 2) != yu.dvh())
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            for (var cnt = SettingStep25.FUNCSET_OPNO_MIN; cnt <= SettingStep25.FUNCSET_OPNO_MAX; cnt++)
            {
                // Each OP number cnt takes two characters through Mid at the 1-based position 5 +
                // (cnt - 1) * 2, so cnt 1 reads positions 5–6 and cnt 2 reads 7–8. Val turns the
                // text, prefixed with yu.evs(), into an int whose eight low bits are read below.
                var swBit = (int)Val(yu.evs() + Mid(rxCommand, 4 + 1 + (cnt - 1) * 2, 2));
                for (var bitCnt = 0; bitCnt < 8; bitCnt++)
                {
                    // Item numbers run on across sends, because each send covers (OPNO_MAX -
                    // OPNO_MIN + 1) * 8 items. For example, if OPNO_MIN were 1 and OPNO_MAX 4,
                    // then sndCnt 1, cnt 2 and bitCnt 3 give ITEMNO_MIN + 32 + 8 + 3 = ITEMNO_MIN
                    // + 43.
                    var item = SettingStep25.FUNCSET_ITEMNO_MIN + sndCnt * (1 + SettingStep25.FUNCSET_OPNO_MAX - SettingStep25.FUNCSET_OPNO_MIN) * 8 + (cnt - SettingStep25.FUNCSET_OPNO_MIN) * 8 + bitCnt;
                    // The dictionary indexer adds missing keys and overwrites existing ones, so
                    // repeated calls keep one shared table up to date. itemOnOffTbl must not be
                    // null.
                    itemOnOffTbl[item] = (swBit & (1 << bitCnt)) != 0;
                }
            }
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 収集データ監視応答の解析
        /// </summary>
        public static MnetCommandAnalyzerResult CollectingDataMonRes(string rxCommand, out bool isCollecting, out bool isNothing)
        {
            isCollecting = false;
            isNothing = false;

            // Uses the same MntCommand95Res header as MntCommand95ResHBC; the two methods differ
            // only in how they read OP.
            if (!IsExpectedCommand(rxCommand, MnetRecieveCommands.MntCommand95Res))
                return MnetCommandAnalyzerResult.NG_NoAnswer; // 有効な応答メッセージでない。（基板アドレスが異なるメッセージ等）

            MnetCommand command = new MnetCommand(rxCommand);

            // At least three OP entries are required because OP[3] is read next.
            if (command.OP.OpCount < 3)
                return MnetCommandAnalyzerResult.NG_BadAnswer;

            var retInt = command.OP.AsHex(3);
            if (!retInt.HasValue)
                return MnetCommandAnalyzerResult.NG_BadAnswer;

            // A retInt of 1 means collecting, 2 or more means nothing collected, and 0 leaves both
            // flags false.
            isCollecting = (retInt == 1);

            // 収集情報なし
            isNothing = (retInt >= 2);

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 個別運転状態監視応答の解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="airOperate">通風行程運転情報</param>
        /// <param name="delay">待機遅延情報</param>
        /// <param name="clutchOperate">除霜中クラッチ運転情報</param>
        public static void OperationMonRes(
                    string rcvCommand
                    , out int airOperate
                    , out int delay
                    , out int clutchOperate)
        {
            //処理変数初期化
            int lngTmp1 = 999;
            // The 999 starting values are overwritten before the outputs are assigned, so they
            // never reach the caller.
            int lngTmp2 = 999;
            int lngTmp3 = 999;

            //OP/OK10のOP データ切り出し
            lngTmp1 = int.Parse(Val(yu.evs() + Mid(rcvCommand, 5, 2)).ToString());
            // The three values come from consecutive two-character fields at the 1-based positions
            // 5–6, 7–8 and 9–10. No null, header or length check is made, so the caller must pass
            // a response of the right kind.
            lngTmp2 = int.Parse(Val(yu.evs() + Mid(rcvCommand, 7, 2)).ToString());
            lngTmp3 = int.Parse(Val(yu.evs() + Mid(rcvCommand, 9, 2)).ToString());

            //返却値
            airOperate = lngTmp1;
            delay = lngTmp2;
            clutchOperate = lngTmp3;
            return;
        }

        //===========================================================
        //機 能 : 運転モード監視応答コマンド MD(18)の解析処理
        //
        //引 数 : rcvCommand    As String     I   : 応答コマンド
        //       mode           As Integer     O   : 運転モード
        //
        //
        //戻 り 値 :  無し
        //===========================================================
        public static void ModeMonRes(string rcvCommand, out int mode)
        {
            //処理変数初期化
            int lngTmp1 = 999;

            //OP/OK10のOP データ切り出し
            lngTmp1 = int.Parse(Val(yu.evs() + Mid(rcvCommand, 5, 2)).ToString());

            //返却値
            mode = lngTmp1;
            // mode comes only from the 1-based positions 5–6. The response is not checked, so any
            // input string yields a value.
            return;
        }

        //===========================================================
        //機 能 : 加湿運転状態監視応答コマンド IHAF(加湿コントローラ)の解析処理
        //
        //引 数 : rcvCommand    As String     I   : 応答コマンド
        //       humidOpe       As Integer     O   : 加湿運転状態
        //
        //
        //戻 り 値 :  無し
        //===========================================================
        public static void HumidOpeMonRes(string rcvCommand, out int humidOpe)
        {
            //処理変数初期化
            int lngTmp1 = int.Parse(Val(yu.evs() + Mid(rcvCommand, 5, 2)).ToString());

            //返却値
            humidOpe = lngTmp1;
            // Like ModeMonRes, this reads positions 5–6 with no check. The overload below, with a
            // result, validates the header first.
            return;
        }

        //===========================================================
        //機 能 : 加湿運転状態監視応答コマンド IHAF(加湿コントローラ)の解析処理
        //
        //引 数 : rcvCommand    As String                    I   : 受信コマンド
        //       humidifierMode As eHumidifierMode   O   : 加湿運転状態
        //
        //
        //戻 り 値 :  解析結果
        //===========================================================
        public static MnetCommandAnalyzerResult HumidOpeMonRes(string rcvCommand, out eHumidifierMode humidifierMode)
        {
            // Off is the value left on every failure path.
            humidifierMode = eHumidifierMode.Off;

            if (!IsExpectedCommand(rcvCommand, MnetRecieveCommands.HumidifierMonRes))
                return MnetCommandAnalyzerResult.NG_NoAnswer;

            MnetCommand command = new MnetCommand(rcvCommand);
            try
            {
                // OP[1] is read as hex and passed to Enum.ToObject, which does not reject numbers
                // outside the declared members. An unknown number therefore comes back as an
                // undefined eHumidifierMode with OK.
                humidifierMode = (eHumidifierMode)Enum.ToObject(typeof(eHumidifierMode), int.Parse(command.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier));
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        //===========================================================
        //機 能 : 風量比設定値監視応答コマンドの解析処理
        //
        //引 数 : rcvCommand    As String     I   : 受信コマンド
        //       windValue      As Integer     O   : 風量比設定値
        //
        //
        //戻 り 値 :  解析結果
        //===========================================================
        public static MnetCommandAnalyzerResult WindValueMonRes(string rcvCommand, out int windValue)
        {
            //処理変数初期化
            int lngTmp1 = int.Parse(Val(yu.evs() + Mid(rcvCommand, 5, 2)).ToString());

            //返却値
            windValue = lngTmp1;

            // The value is parsed before the header check. windValue is therefore assigned even
            // when NG_NoAnswer is returned, and text that makes int.Parse throw raises an
            // exception instead of giving an NG result.
            if (!IsExpectedCommand(rcvCommand, MnetRecieveCommands.WindValueMon))
                return MnetCommandAnalyzerResult.NG_NoAnswer;

            return MnetCommandAnalyzerResult.OK;
        }

        //===========================================================
        //機 能 : 個別ダンパー運転監視応答コマンド DMP の解析処理
        //
        //引 数 : rcvCommand    As String     I   : 受信コマンド
        //       dumperOpe      As Integer     O   : ダンパー運転監視結果
        //
        //
        //戻 り 値 :  無し
        //===========================================================
        public static void DumperOpeMonRes(string rcvCommand, out int dumperOpe)
        {
            //処理変数初期化
            int lngTmp1 = int.Parse(Val(yu.evs() + Mid(rcvCommand, 5, 2)).ToString());

            //返却値
            dumperOpe = lngTmp1;
            // Reads the 1-based positions 5–6 with no header check. The overload below validates
            // the header first.
            return;
        }

        /// <summary>
        /// Lossnay is the value left on failure. As with HumidOpeMonRes, Enum.ToObject also accepts
        /// numbers that are not declared eDamper members.
        /// </summary>
        public static MnetCommandAnalyzerResult DumperOpeMonRes(string rcvCommand, out eDamper damper)
        {
            damper = eDamper.Lossnay;

            if (!IsExpectedCommand(rcvCommand, MnetRecieveCommands.DamperMonRes))
                return MnetCommandAnalyzerResult.NG_NoAnswer;

            MnetCommand command = new MnetCommand(rcvCommand);
            try
            {
                damper = (eDamper)Enum.ToObject(typeof(eDamper), int.Parse(command.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier));
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// ソフト省エネ省エネ率監視Resの分析
        /// </summary>
        /// <param name="rcvCmdStr">レシーブコマンド文字列</param>
        /// <param name="level">省エネ率(%) 0～99</param>
        /// <returns>分析OK/NG</returns>
        public static bool SoftPowerSaveLevelMonRes(string rcvCmdStr, out int level)
        {
            bool ret = false;
            level = 0;

            if (rcvCmdStr != null)
            {
                MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
                // IRSS コマンドチェック
                if (mc.HD + mc.CM == MnetRecieveCommands.SoftPowerSaveLevelMonRes)
                {
                    // OP[1] must be non-empty and differ from yu.esj() before it is read as a
                    // number. Otherwise the method returns false with level 0.
                    if (mc.OP[1] != "" && mc.OP[1] != yu.esj())
                    {
                        int tmpLevel = (int)Val(yu.evs() + mc.OP[1]);
                        // Values outside 0–99 are rejected; for example, 150 leaves level at 0 and
                        // returns false.
                        if (tmpLevel >= 0 && tmpLevel <= 99)
                        {
                            level = tmpLevel;
                            ret = true;
                        }
                    }
                }
            }

            return ret;
        }
        public static SoftPowerSaveSetting.HeightDiffType HeightDiffMonRes(string rcvCommand)
        {
            if (rcvCommand == null)
                return SoftPowerSaveSetting.HeightDiffType.None;

            // Upper-casing before the prefix check makes the comparison ignore the case of the
            // received letters.
            string r = rcvCommand.ToUpper();

            // HJ高低差監視(Response)の処理
            if (r.StartsWith(MnetRecieveCommands.HeightDiffMon))
            {
                // Positions 5–6 (1-based) decide the result: yu.dvh() gives High, yu.ess() gives
                // Low, and any other value, including a short response, falls through to None.
                string value = Mid(r, 5, 2);
                if (value == yu.dvh())
                {
                    // 高い側
                    return SoftPowerSaveSetting.HeightDiffType.High;
                }
                if (value == yu.ess())
                {
                    // 低い側
                    return SoftPowerSaveSetting.HeightDiffType.Low;
                }
            }
            return SoftPowerSaveSetting.HeightDiffType.None;
        }

        [Obsolete("旧インタフェースを暫定的に残したもの。新しく使用する場合は同名の別メソッドを使用すること")]
        public static SoftPowerSaveSetting.PowerSavingState PowerSavingStateMonRes(string rcvCommand)
        {
            // A thin wrapper over the two-argument overload. It returns only ETControlState, and
            // None when the overload returns false.
            if (!PowerSavingStateMonRes(rcvCommand, out var res))
                return SoftPowerSaveSetting.PowerSavingState.None;
            return res.ETControlState;
        }
        public static bool PowerSavingStateMonRes(string rcvCommand, out SoftPowerSaveSettingModel monitorValue)
        {
            bool ret = false;
            // The model is created up front so it is non-null even when false is returned. Its
            // states then stay at their defaults.
            monitorValue = new SoftPowerSaveSettingModel();

            if (rcvCommand != null)
            {
                MnetCommand mc = new MnetCommand(rcvCommand.ToUpper());
                // IRQE コマンドチェック
                if (mc.HD + mc.CM == MnetRecieveCommands.PowerSavingStateMon)
                {
                    byte opBin;
                    byte isAdvCntrl;
                    // 省エネ制御状態
                    string op1 = mc.OP[1];
                    // OP[1] is compared with yu.dvh() and yu.ess(). Any other value, including an
                    // empty one, gives None.
                    if (op1 == yu.dvh())
                    {
                        // ETON 有効
                        monitorValue.ETControlState = SoftPowerSaveSetting.PowerSavingState.Normal;
                    }
                    else if (op1 == yu.ess())
                    {
                        // ETON 無効
                        monitorValue.ETControlState = SoftPowerSaveSetting.PowerSavingState.Invalid;
                    }
                    else
                    {
                        monitorValue.ETControlState = SoftPowerSaveSetting.PowerSavingState.None;
                    }

                    // OP2取得
                    opBin = (byte)((int)Val(string.Format(yu.ewq(), mc.OP[2])) & 0xFF);

                    // Only the 0x02 bit is examined. For example, opBin 0x03 gives 0x02 and
                    // Invalid, while 0x01 gives 0 and Normal.
                    isAdvCntrl = (byte)(opBin & 0x02);
                    switch (isAdvCntrl)
                    {
                        case 0x00:
                            monitorValue.AdvancedPowerSaveControlState = SoftPowerSaveSetting.PowerSavingState.Normal;
                            break;
                        case 0x02:
                            monitorValue.AdvancedPowerSaveControlState = SoftPowerSaveSetting.PowerSavingState.Invalid;
                            break;
                        default:
                            monitorValue.AdvancedPowerSaveControlState = SoftPowerSaveSetting.PowerSavingState.None;
                            break;
                    }

                    // The full byte is kept in OP2Value, so callers can inspect bits other than
                    // 0x02.
                    monitorValue.OP2Value = opBin;
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }

            return ret;
        }
        /// <summary>
        /// VD運転状態の分析
        /// </summary>
        /// <param name="rcvCmdStr">レシーブコマンド文字列</param>
        /// <param name="function">機能分類</param>
        /// <param name="state">運転状態</param>
        /// <returns>分析OK/NG</returns>
        /// <remarks>解析が出来たらTRUE</remarks>
        public static bool VdOperationMonRes(string rcvCmdStr, OldCdContact.FunctionCategory function, out OldVdInputOutputModel.ContactState state)
        {
            state = OldVdInputOutputModel.ContactState.None;

            // 機能チェック
            if (function != OldCdContact.FunctionCategory.Level &&
                function != OldCdContact.FunctionCategory.RunPulse &&
                function != OldCdContact.FunctionCategory.StopPulse)
            {
                // Other function categories are rejected before the response is looked at, leaving
                // state at None.
                return false;
            }

            if (rcvCmdStr == null || rcvCmdStr == "")
            {
                return false;
            }

            MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
            // IRW0 コマンドチェック
            if (mc.HD + mc.CM == MnetRecieveCommands.OperationMon)
            {
                // Level and RunPulse treat an OP[1] equal to yu.dvh() as OFF and any other value
                // as ON. StopPulse uses the opposite mapping.
                if (function == OldCdContact.FunctionCategory.Level ||
                    function == OldCdContact.FunctionCategory.RunPulse)
                {
                    // 接点情報分析
                    if (mc.OP[1] == yu.dvh())
                    {
                        state = OldVdInputOutputModel.ContactState.OFF;
                    }
                    else
                    {
                        state = OldVdInputOutputModel.ContactState.ON;
                    }
                }
                else
                {
                    // 接点情報分析
                    if (mc.OP[1] == yu.dvh())
                    {
                        state = OldVdInputOutputModel.ContactState.ON;
                    }
                    else
                    {
                        state = OldVdInputOutputModel.ContactState.OFF;
                    }
                }
                // Returns true once the header matches, whatever OP[1] holds.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 運転制御禁止通知応答
        /// </summary>
        /// <param name="rcvCommand">レシーブコマンド文字列</param>
        /// <param name="chStatus">chStatus</param>
        /// <returns>分析OK/NG</returns>
        public static bool OperationProhibitionMonReqRes(string rcvCommand, ref ProhibitionStatusModel[] chStatus)
        {
            if (rcvCommand == null)
            {
                return false;
            }

            MnetCommand mc = new MnetCommand(rcvCommand.ToUpper());
            // IRXV コマンドチェック
            if (mc.HD + mc.CM == MnetRecieveCommands.OperationProhibitionMon)
            {
                // chStatus[i - 1] is set from OP[i], so the array length decides how many OP
                // entries are read. Every element must already exist, since only its Status is
                // written.
                for (int i = 1; i <= chStatus.Length; i++)
                {
                    // Only parity counts. For example, 3 is odd and gives Prohibition, while 2 or
                    // 0 gives Release.
                    if ((int)Val(yu.evs() + mc.OP[i]) % 2 == 0)
                    {
                        chStatus[i - 1].Status = ProhibitionStatusModel.ProhibitionStatus.Release;
                    }
                    else
                    {
                        chStatus[i - 1].Status = ProhibitionStatusModel.ProhibitionStatus.Prohibition;
                    }
                }
                return true;
            }
            return false;
        }

        public static bool WaterSupplySysOpeMonReqRes(
                string rcvCommand, out WaterSupplySysOperationModel model)
        {
            // The model is non-null on every return, including false.
            model = new WaterSupplySysOperationModel();

            if (string.IsNullOrEmpty(rcvCommand))
                return false;

            var command = new MnetCommand(rcvCommand.ToUpper());

            // IROG コマンドチェック
            if (command.HD + command.CM != MnetRecieveCommands.WaterSupplySysOpeMonRes)
                return false;

            // OP must hold at least two entries and OP[1] must parse as hex. Otherwise
            // OperationMode keeps its default while the method still returns true.
            if (command.OP.Count >= 2 &&
                int.TryParse(command.OP[1], System.Globalization.NumberStyles.HexNumber, null, out var opMode))
            {
                // 0 maps to Stop, 1 to Operation, and any other number to None.
                switch (opMode)
                {
                    case 0:
                        model.OperationMode = DriveOperationDisplayModel.OnOff.Stop;
                        break;
                    case 1:
                        model.OperationMode = DriveOperationDisplayModel.OnOff.Operation;
                        break;
                    default:
                        model.OperationMode = DriveOperationDisplayModel.OnOff.None;
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// 試運転状態の分析 
        /// </summary>
        /// <param name="rcvCmdStr">応答コマンド文字列</param>
        /// <param name="runOperation">運転種類</param>
        /// <returns>分析OK/NG</returns>
        public static bool AirOperationStatusMonRes(string rcvCmdStr, out OldDCOnsiteAdjusetmentModel.RunOperationKind runOperation)
        {
            runOperation = OldDCOnsiteAdjusetmentModel.RunOperationKind.None;

            if (rcvCmdStr == null)
            {
                return false;
            }


            MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());

            // IRIS10E4 コマンドチェック
            if (mc.HD + mc.CM == MnetRecieveCommands.AirOperationStatusMon)
            {
                string op1 = mc.OP[1];
                // Four values are recognised. Any other OP[1] leaves runOperation at None but the
                // method still returns true.
                if (op1 == yu.dvh())
                {
                    //通常（停止中）
                    runOperation = OldDCOnsiteAdjusetmentModel.RunOperationKind.Stop;
                }
                else if (op1 == yu.ess())
                {
                    //通常（運転中）
                    runOperation = OldDCOnsiteAdjusetmentModel.RunOperationKind.Run;
                }
                else if (op1 == yu.esp())
                {
                    //後停止（通常）
                    runOperation = OldDCOnsiteAdjusetmentModel.RunOperationKind.SetBackRun;
                }
                else if (op1 == yu.dun())
                {
                    //試運転
                    runOperation = OldDCOnsiteAdjusetmentModel.RunOperationKind.TrialRun;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// DOASインターロック制御監視応答の分析 
        /// </summary>
        /// <param name="rcvCommand">応答コマンド文字列</param>
        /// <param name="interlock">インターロック制御</param>
        /// <returns>分析OK/NG</returns>
        public static bool DOASInterlockControlMonRes(string rcvCommand, out int interlock)
        {
            interlock = 0;

            if (string.IsNullOrEmpty(rcvCommand))
            {
                return false;
            }

            MnetCommand mc = new MnetCommand(rcvCommand);

            // The prefix is checked on mc.ToString() rather than on the raw string.
            if (!mc.ToString().StartsWith(MnetRecieveCommands.DOASInterlockControlMonRes))
            {
                return false;
            }

            // OP[1] is parsed as hex outside any try, so non-hex text throws to the caller.
            interlock = int.Parse(mc.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier);

            // Only 0 and 1 are accepted. For example, "02" gives 2 and false, yet interlock still
            // holds 2.
            if (interlock > 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 運転制御禁止監視応答の分析 
        /// </summary>
        /// <param name="rcvCommand">応答コマンド文字列</param>
        /// <param name="operationProhibitionStatus">運転制御禁止状態格納先</param>
        /// <returns>分析OK/NG</returns>
        public static MnetCommandAnalyzerResult OperationProhibitionMonRes(string rcvCommand, out OperationProhibitionStatusModel operationProhibitionStatus)
        {
            operationProhibitionStatus = new OperationProhibitionStatusModel();

            if (string.IsNullOrEmpty(rcvCommand))
                return MnetCommandAnalyzerResult.NG_NoAnswer;

            MnetCommand command = new MnetCommand(rcvCommand);
            // The header is checked on mc.ToString() rather than on the raw string, as in
            // DOASInterlockControlMonRes.
            if (!command.ToString().StartsWith(MnetRecieveCommands.OperationProhibitionMonRes))
                return MnetCommandAnalyzerResult.NG_NoAnswer;

            // Each flag comes from GetBit on OP[3] at positions 0, 1, 2, 5, 6 and 7. Positions 3
            // and 4 are not read.
            operationProhibitionStatus.OnOffOperationProhibitionStatus = (command.OP.GetBit(3, 0) == 1);
            operationProhibitionStatus.ModeOperationProhibitionStatus = (command.OP.GetBit(3, 1) == 1);
            operationProhibitionStatus.SetTempOperationProhibitionStatus = (command.OP.GetBit(3, 2) == 1);
            operationProhibitionStatus.TimerOperationProhibitionStatus = (command.OP.GetBit(3, 5) == 1);
            operationProhibitionStatus.WindVelocityOperationProhibitionStatus = (command.OP.GetBit(3, 6) == 1);
            operationProhibitionStatus.WindDirectionOperationProhibitionStatus = (command.OP.GetBit(3, 7) == 1);

            return MnetCommandAnalyzerResult.OK;
        }

        public static bool DateTimeSetRes(string rcvCommand)
        {
            if (rcvCommand == null)
                return false;

            string r = rcvCommand.ToUpper();

            // 有効判断
            if (string.IsNullOrEmpty(r) || !r.StartsWith(MnetRecieveCommands.DateTimeSet + yu.dvh()))
                return false;

            // Only the header followed by yu.dvh() is checked; nothing after it is read.
            return true;
        }
        public static MnetCommandAnalyzerResult GasAlarmPairingRes(string rcvCmdStr)
        {
            if (!IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.GasAlarmPairing))
                return MnetCommandAnalyzerResult.NG_NoAnswer;

            // After the header check, OP[1] must equal yu.dvh(). Any other value, including an
            // empty one, is a bad answer.
            if (!new MnetCommand(rcvCmdStr).OP[1].Equals(yu.dvh()))
                return MnetCommandAnalyzerResult.NG_BadAnswer;

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Same check as GasAlarmPairingRes, but for the GasAlarmPairingSetting header.
        /// </summary>
        public static MnetCommandAnalyzerResult GasAlarmPairingSettingRes(string rcvCmdStr)
        {
            if (!IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.GasAlarmPairingSetting))
                return MnetCommandAnalyzerResult.NG_NoAnswer;

            if (!new MnetCommand(rcvCmdStr).OP[1].Equals(yu.dvh()))
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            
            return MnetCommandAnalyzerResult.OK;
        }
    }
}
