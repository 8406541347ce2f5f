/*
 * Turns text replies from the Mnet link into booleans, result codes and out values; a few methods
 * read incoming requests or notices the same way. Most methods wrap the text in MnetCommand, check
 * that its HD+CM pair or its ToString prefix equals the expected MnetRecieveCommands constant, and
 * then read numbered OP fields. The version, error-history, branch-number and connection-info
 * readers instead cut the raw text at 1-based Strings.Mid positions. Each method is static and
 * returns everything through its result or out parameters, so callers may use them in any order.
 * ICFunctionMonRes is the one chain: it checks a single reply, then passes it to a fixed series of
 * helpers, each of which sets properties on a shared model passed by ref.
 */
#region using

using Selvaro.Framework.CommunicationEngine.Mnet;
using System;
using System.Linq;
using Microsoft.VisualBasic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;


#endregion

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    #region MnetCommandsAnalyzer

    /// <summary>
    /// Mnet命令解析クラス
    /// </summary>
    static partial class MnetCommandsAnalyzer
    {
        #region BC設定

        /// <summary>
        /// BC設定のレスポンスコマンドを解析して返します
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool BcLevControlRes(string rcvCommand)
        {
            // Returns true only for a BcLevSet reply whose OP[1] is present, is not the OK code,
            // and evaluates to zero after MnetCommand.TO_HEX_ADDVALUE is put in front of it and
            // the result goes through Conversion.Val; a field of "00", for example, gives true.
            // Null input or any other header gives false.
            bool ret = false;

            if (rcvCommand != null)
            {
                // Uppercasing before parsing lets a lower-case reply match the upper-case command
                // constants compared below.
                MnetCommand mnetCommand = new MnetCommand(rcvCommand.ToUpper());

                if (mnetCommand.HD + mnetCommand.CM == MnetRecieveCommands.BcLevSet)
                {
                    // The empty and OK-code tests run first. Because of that, a missing field or
                    // the OK code itself never counts as the zero value, whatever Conversion.Val
                    // would make of it.
                    if (mnetCommand.OP[1] != "" && mnetCommand.OP[1] != MessageDisplay.Ok_ReceiveData && Conversion.Val(MnetCommand.TO_HEX_ADDVALUE + mnetCommand.OP[1]) == 0)
                    {
                        ret = true;
                    }
                }
            }

            return ret;
        }

        #endregion

        #region 全般制御（BC以外）

        /// <summary>
        /// BC以外の全般制御レスポンスコマンドを解析して返します
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool GeneralControl_BcSVMControlRes(string rcvCommand)
        {
            // Applies the same test as BcLevControlRes, but to a BcSvSet reply and to OP[3]
            // instead of OP[1]. It is true only when OP[3] is present, differs from the OK code
            // and evaluates to zero through the prefixed Conversion.Val; null or a different
            // header gives false.
            bool ret = false;
            if (rcvCommand != null)
            {
                MnetCommand mnetCommand = new MnetCommand(rcvCommand.ToUpper());

                if (mnetCommand.HD + mnetCommand.CM == MnetRecieveCommands.BcSvSet)
                {
                    if (mnetCommand.OP[3] != "" && mnetCommand.OP[3] != MessageDisplay.Ok_ReceiveData && Conversion.Val(MnetCommand.TO_HEX_ADDVALUE + mnetCommand.OP[3]) == 0)
                    {
                        ret = true;
                    }
                }
            }

            return ret;
        }

        #endregion 全般制御（BC以外）

        #region 圧縮機周波数状態

        /// <summary>
        /// Null or empty input counts as no answer; otherwise only OP[1] decides the result. The OK
        /// code gives OK and anything else gives NG_BadAnswer. There is no header check and no
        /// uppercasing, so a reply to another command that has the OK code in OP[1] also yields OK,
        /// and OP[1] is compared exactly as received.
        /// </summary>
        public static MnetCommandAnalyzerResult CompFrequencyStatusSetRes(string rcvCommand)
        {
            if (string.IsNullOrEmpty(rcvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCommand);
            if (rcvCmd.OP[1] == MessageDisplay.Ok_ReceiveData)
            {
                return MnetCommandAnalyzerResult.OK;
            }
            return MnetCommandAnalyzerResult.NG_BadAnswer;
        }

        #endregion

        #region OC操作設定

        /// <summary>
        /// OC操作設定のモニタレスポンスコマンドを解析して返します
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult OcLevSetRes(string rcvCommand)
        {
            // Has three outcomes. Null or empty text gives NG_NoAnswer, and so does text whose
            // MnetCommand.ToString() does not start with OcLevSet, so a reply to another command
            // is treated like a missing one. Otherwise the result is OK only when OP[1] equals the
            // OK code; any other value gives NG_BadAnswer.
            if (string.IsNullOrEmpty(rcvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            MnetCommand rcvCmd = new MnetCommand(rcvCommand);

            if (!rcvCmd.ToString().StartsWith(MnetRecieveCommands.OcLevSet))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            if (rcvCmd.OP[1] == MessageDisplay.Ok_ReceiveData)
            {
                return MnetCommandAnalyzerResult.OK;
            }

            return MnetCommandAnalyzerResult.NG_BadAnswer;
        }

        #endregion OC操作設定

        #region IC制御

        /// <summary>
        /// Matches on the raw uppercased text rather than on parsed fields. It is true only when
        /// the text starts with IcLevSet directly followed by the OK code, so the code must sit
        /// immediately after the header; null gives false.
        /// </summary>
        public static bool IcLevControlRes(string rcvCommand)
        {

            if (rcvCommand == null)
            {
                return false;
            }
            bool ret = false;

            if (rcvCommand.ToUpper().StartsWith(MnetRecieveCommands.IcLevSet + MessageDisplay.Ok_ReceiveData))
            {
                ret = true;
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        #endregion

        #region OC操作制御

        /// <summary>
        /// OC操作制御のレスポンスコマンドを解析して返します
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>受信コマンドの解析結果</returns>
        public static bool OcOperationControlRes(string rcvCmdStr)
        {
            // Checks only the header. Any reply whose HD+CM equals OcOperationControl gives true,
            // whatever its operands; null or another header gives false. The overload with a
            // ReturnKind out parameter also reads OP[1].
            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == MnetRecieveCommands.OcOperationControl)
            {
                return true;
            }
            return false;
        }

        #endregion OC操作制御

        #region　OC個別操作

        /// <summary>
        /// DC出力操作要求のレスポンスコマンドを解析して返します
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool DcOutputOperationReqRes(string rcvCommand)
        {

            // True only when the HD+CM pair equals DcOutputOperation and OP[1] equals the OK code.
            // Null text, another header or any other OP[1] value gives false.
            if (rcvCommand != null)
            {
                MnetCommand mnetCommand = new MnetCommand(rcvCommand.ToUpper());


                if (mnetCommand.HD + mnetCommand.CM == MnetRecieveCommands.DcOutputOperation)
                {
                    if (mnetCommand.OP[1] == MessageDisplay.Ok_ReceiveData)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// OC操作制御のレスポンスコマンドを解析して返します
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>受信コマンドの解析結果</returns>
        public static bool OcOperationControlRes(string rcvCmdStr, out OldDCOnsiteAdjusetmentModel.ReturnKind controlReturn)
        {
            // The out value is set to None first, so it has a defined value on every early return.
            controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.None;

            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());
            // The return value only reports that an OcOperationControl reply arrived; the outcome
            // is in controlReturn. The OK code gives Complete and the NG code gives CanNot. Any
            // other OP[1] gives None, and true is still returned in that case.
            if (rcvCmd.HD + rcvCmd.CM == MnetRecieveCommands.OcOperationControl)
            {
                string responseOp = rcvCmd.OP[1];
                if (responseOp == MessageDisplay.Ok_ReceiveData)
                {
                    controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.Complete;
                }
                else if (responseOp == MessageDisplay.Ng_ReceiveData)
                {
                    controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.CanNot;
                }
                else
                {
                    controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.None;
                }
                return true;

            }
            return false;
        }
        #endregion　OC個別操作

        #region　OC個別操作（　ファン動作確認）

        /// <summary>
        /// ファン出力制御のレスポンスコマンドを解析して返します
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>受信コマンドの解析結果</returns>
        public static MnetCommandAnalyzerResult FanOutputControlRes(string rcvCmdStr)
        {
            // Unlike OcLevSetRes, only an explicit NG code fails here. Null or empty text, or a
            // wrong header, gives NG_NoAnswer. OP[1] equal to Ng_ReceiveData gives NG_BadAnswer.
            // Every other OP[1] value, including the OK code or an empty field, gives OK.
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr);

            if (!rcvCmd.ToString().StartsWith(MnetRecieveCommands.FanOutputControlRes))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            if (rcvCmd.OP[1] == MessageDisplay.Ng_ReceiveData)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        #endregion　OC個別操作（　ファン動作確認）

        #region 再セットアップ_低圧スイッチ系

        /// <summary>
        /// 再セットアップ_低圧スイッチ系のレスポンスコマンドを解析して返します
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>受信コマンドの解析結果</returns>
        public static MnetCommandAnalyzerResult WindLevelFixSetRes(string rcvCmdStr)
        {
            // Uses the same three-way rule as FanOutputControlRes, checked against the
            // WindLevelFixSetRes header. Only the NG code in OP[1] turns an accepted reply into
            // NG_BadAnswer.
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr);

            if (!rcvCmd.ToString().StartsWith(MnetRecieveCommands.WindLevelFixSetRes))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            if (rcvCmd.OP[1] == MessageDisplay.Ng_ReceiveData)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        #endregion 再セットアップ_低圧スイッチ系

        #region 冷媒回収_目標SH・SC設定

        /// <summary>
        /// 冷媒回収_目標SH・SC設定のレスポンスコマンドを解析して返します
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>受信コマンドの解析結果</returns>
        public static MnetCommandAnalyzerResult TargetSHSCSetRes(string rcvCmdStr)
        {
            // Uses the same three-way rule against the TargetSHSCSetRes header. Any OP[1] other
            // than the NG code is reported as OK.
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr);

            if (!rcvCmd.ToString().StartsWith(MnetRecieveCommands.TargetSHSCSetRes))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            if (rcvCmd.OP[1] == MessageDisplay.Ng_ReceiveData)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        #endregion 冷媒回収_目標SH・SC設定

        #region 風向制御要求レスポンス

        /// <summary>
        /// Reads an incoming request rather than a reply. The OP field 1 value from AsHex maps 1 to
        /// true and 128 to false. Any other value gives null, so callers can tell an unrecognised
        /// value from either setting. Nothing checks for null text or the header before parsing.
        /// </summary>
        public static void AirVentControlReq(string reqCmd, out bool? ctrl)
        {
            MnetCommand cmd = new MnetCommand(reqCmd);

            switch (cmd.OP.AsHex(1))
            {
                case 1:
                    ctrl = true; break;
                case 128:
                    ctrl = false; break;
                default:
                    ctrl = null; break;
            }
        }
        #endregion 風向制御要求レスポンス

        #region センサモニタ２レスポンス解析
        /// <summary>
        /// 微燃傾斜検知結果の応答の解析
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <returns></returns>
        public static bool SlightBurnInspectRes(string rcvCmdStr, out int result)
        {
            // result starts at 0 and stays 0 on every false return.
            result = 0;
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return false;
            }
            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (!rcvCmd.ToString().StartsWith(MnetRecieveCommands.SlightBurnInspectRes))
            {
                return false;
            }
            // The OpCount guard makes sure an OP[1] exists before it is converted.
            if (rcvCmd.OP.OpCount < 1)
            {
                return false;
            }
            // OP[1] is read as base-16 text, so "1F" gives 31. Convert.ToInt32 throws on text that
            // is not hexadecimal, so such a reply raises an exception instead of returning false.
            result = Convert.ToInt32(rcvCmd.OP[1], 16);
            return true;
        }
        #endregion センサモニタ２レスポンス解析

        #region エラー履歴クリア系

        /// <summary>
        /// Compares only characters 5 and 6 of the raw text (Strings.Mid is 1-based) with the OK
        /// code. There is no header or null check, and no uppercasing. isClearEnabled is true only
        /// on an exact match.
        /// </summary>
        public static void ErrorHistoryClearRes(string rcvCommand, out bool isClearEnabled)
        {
            //エラー履歴クリア コマンド完了コード解析
            bool isResCmdEnabled = false;
            if (Strings.Mid(rcvCommand, 5, 2) == MessageDisplay.Ok_ReceiveData)
            {
                isResCmdEnabled = true;
            }
            isClearEnabled = isResCmdEnabled;
        }

        #endregion エラー履歴クリア系

        #region バージョンモニタ－系

        /// <summary>
        /// The same two characters, 5 and 6 uppercased, choose the layout. If they equal the OK
        /// code, the support flag is true and analyzeVersionMonRes parses with unitCount 6;
        /// otherwise it parses with unitCount 5. The two layouts differ only in that each
        /// unit-dependent position moves by two characters.
        /// </summary>
        public static void VersionMonRes(string rcvCommand,
            out bool isVersionMonSupported,
            out string op5to6,
            out string ver, out string subVer, out string monVer, out string monSubVer, out string monVer2)
        {
            // The results are held in locals so that every out parameter is assigned once at the
            // end, after either branch has run.
            bool isVSupport = false;

            string op5to6_ = "";
            string ver_ = "";
            string subVer_ = "";
            string monVer_ = "";
            string monSubVer_ = "";
            string monVer2_ = "";

            string okCode = MessageDisplay.Ok_ReceiveData;
            if (Strings.Mid(rcvCommand, 5, 2).ToUpper() == okCode)
            {
                isVSupport = true;
                analyzeVersionMonRes(6, rcvCommand,
                    out op5to6_, out ver_, out subVer_, out monVer_, out monSubVer_, out monVer2_);
            }
            else
            {
                isVSupport = false;
                analyzeVersionMonRes(5, rcvCommand,
                    out op5to6_, out ver_, out subVer_, out monVer_, out monSubVer_, out monVer2_);
            }

            isVersionMonSupported = isVSupport;
            op5to6 = op5to6_;
            ver = ver_;
            subVer = subVer_;
            monVer = monVer_;
            monVer2 = monVer2_;
            monSubVer = monSubVer_;
        }

        /// <summary>
        /// Always parses with unitCount 5, the layout VersionMonRes uses when characters 5 and 6
        /// are not the OK code. There is no code check and no support flag.
        /// </summary>
        public static void MemoryVersionMonRes(string rcvCommand, out string op5to6, out string ver, out string subVer, out string monVer, out string monSubVer, out string monVer2)
        {
            analyzeVersionMonRes(5, rcvCommand, out op5to6, out ver, out subVer, out monVer, out monSubVer, out monVer2);
        }

        /// <summary>
        /// Cuts fixed 1-based slices from the raw text, and some starts shift by 2*(unitCount-1).
        /// The outputs do not follow the local names. ver receives the label chosen from the
        /// two-character code. monVer receives the four-character unit field and monVer2 the fixed
        /// slice at 11–14. op5to6 receives the fixed slice at 13–16, and subVer and monSubVer
        /// receive two-character unit fields.
        /// </summary>
        private static void analyzeVersionMonRes(int unitCount, string rcvCommand,
            out string op5to6, out string ver, out string subVer, out string monVer, out string monSubVer, out string monVer2)
        {

            string modelInfo = "";
            string ter = "";
            string used = "";
            string useVer = "";
            string mon = "";
            string monSub = "";

            modelInfo = Strings.Mid(rcvCommand, 13, 4);
            // The label code starts at 2*(unitCount-1)+15. With unitCount 6 that is characters
            // 25–26; with unitCount 5 it is characters 23–24.
            string element = Strings.Mid(rcvCommand, 2 * (unitCount - 1) + 15, 2).ToUpper();



            // The code that marks an accepted reply also selects the general-release label here.
            // Any code not listed, including an empty slice from a short reply, gives
            // Version_None.
            // if/else: the codes are read at run time, not constants
            if (element == MessageDisplay.VersionInfo_None)
            {
                ter = MessageDisplay.Version_Normal;
            }
            else if (element == MessageDisplay.VersionInfo_Work)
            {
                ter = MessageDisplay.Version_Interim;
            }
            else if (element == MessageDisplay.Ok_ReceiveData)
            {
                ter = MessageDisplay.Version_GeneralRelease;
            }
            else if (element == MessageDisplay.VersionInfo_Interim)
            {
                ter = MessageDisplay.Version_WorkIntroduction;
            }
            else if (element == MessageDisplay.VersionInfo_TestVersion)
            {
                ter = MessageDisplay.Version_TestVersion;
            }
            else
            {
                ter = MessageDisplay.Version_None;
            }

            // With unitCount 6, used is characters 15–18, useVer 19–20 and monSub 19–20. With
            // unitCount 5 they are 13–16, 17–18 and 17–18. mon is always 11–14.
            used = Strings.Mid(rcvCommand, 2 * (unitCount - 1) + 5, 4);
            useVer = Strings.Mid(rcvCommand, 2 * (unitCount - 1) + 5 + 4, 2);
            mon = Strings.Mid(rcvCommand, 11, 4);
            monSub = Strings.Mid(rcvCommand, 2 * (unitCount - 1) + 9, 2);

            // Each out parameter takes a differently named local; see the mapping described on the
            // method.
            op5to6 = modelInfo;
            ver = ter;
            subVer = monSub;
            monVer = used;
            monVer2 = mon;
            monSubVer = useVer;
        }

        /// <summary>
        /// バージョン／モニタ
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="canBCDipSWMonitor"></param>
        public static void VersionMonRes(string rcvCommand, out bool canBCDipSWMonitor)
        {
            // No null check comes before ToUpper, so callers must pass text.
            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());

            // A reply whose OP[1] is not the OK code gives false without looking at the version
            // fields.
            if (cmd.OP[1] == MessageDisplay.Ok_ReceiveData)
            {
                //返信が範囲内の場合（エラー無しの場合）
                int firstUnitVersion = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, cmd.OP[3]));

                // An OP[3] value from 3 to 254 inclusive is enough for true.
                if (firstUnitVersion >= 3 && firstUnitVersion <= 254)
                {
                    canBCDipSWMonitor = true;
                    return;

                }
                // The values 2 and 255 also need OP[4], and the result is true only if OP[4] is 3,
                // 4 or 5. For example, OP[3]=2 with OP[4]=4 gives true, while OP[4]=6 gives false.
                // The values 0 and 1 fall through to false.
                if (firstUnitVersion == 2 || firstUnitVersion == 255)
                {
                    int secondUnitVersion = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, cmd.OP[4]));
                    if (secondUnitVersion == 3 || secondUnitVersion == 4 || secondUnitVersion == 5)
                    {
                        canBCDipSWMonitor = true;
                        return;
                    }
                    canBCDipSWMonitor = false;
                    return;

                }
                canBCDipSWMonitor = false;
                return;
            }
            canBCDipSWMonitor = false;
        }

        #endregion バージョンモニター系

        #region メモリモニタ応答解析

        public static bool MemoryMonReqRes(string rcvCommand, out string monResult)
        {
            // monResult is "" on every false return.
            monResult = "";

            if (rcvCommand == null)
            {
                return false;
            }

            string rcvCmdStr = rcvCommand.ToUpper();

            // The prefix test runs on the uppercased text, so a reply's letter case does not
            // matter.
            if (string.IsNullOrEmpty(rcvCmdStr) || !rcvCmdStr.StartsWith(MnetRecieveCommands.MemoryMon))
            {
                return false;
            }

            // Returns everything from the 13th character to the end without further parsing. A
            // reply of 12 characters or fewer yields an empty result but still returns true.
            string readerData = Strings.Mid(rcvCmdStr, 13);
            monResult = readerData;
            return true;

        }
        #endregion メモリモニタ応答解析

        #region 異常リセット応答コマンド解析
        /// <summary>
        /// 異常リセットのレスポンスコマンドを解析して返します
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>受信コマンドの解析結果</returns>
        public static bool ResetAbnormalityRes(string rcvCmdStr)
        {
            // Checks only the header, as OcOperationControlRes does. Any ResetAbnormality reply
            // counts as true, whatever its operands.
            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == MnetRecieveCommands.ResetAbnormality)
            {
                return true;
            }
            return false;
        }
        #endregion 異常リセット応答コマンド解析

        #region 常時接点要求設定

        /// <summary>
        /// 常時接点要求応答コマンド解析
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <returns></returns>
        public static bool ContactAssignmentSetRes(string rcvCmdStr)
        {
            // Checks only the header: true for any reply whose HD+CM equals ContactAssignmentSet,
            // and false for null or any other header.
            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == MnetRecieveCommands.ContactAssignmentSet)
            {
                return true;
            }
            return false;
        }

        #endregion 常時接点要求設定

        #region 異常リセット応答コマンド解析

        /// <summary>
        /// 異常リセットのレスポンスコマンドを解析して返します
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>受信コマンドの解析結果</returns>
        public static bool ResetAbnormalityRes(string rcvCmdStr, out OldDCOnsiteAdjusetmentModel.ReturnKind ResetReturn)
        {
            // Follows the same pattern as the OcOperationControlRes overload. ResetReturn is set
            // to None first so that the null path leaves a defined value.
            ResetReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.None;

            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            // True only means a ResetAbnormality reply arrived. The OK code gives Complete, the NG
            // code gives CanNot, and anything else gives None.
            if (rcvCmd.HD + rcvCmd.CM == MnetRecieveCommands.ResetAbnormality)
            {
                string responseOp = rcvCmd.OP[1];
                if (responseOp == MessageDisplay.Ok_ReceiveData)
                {
                    ResetReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.Complete;
                }
                else if (responseOp == MessageDisplay.Ng_ReceiveData)
                {
                    ResetReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.CanNot;
                }
                else
                {
                    ResetReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.None;
                }
                return true;
            }
            return false;
        }

        #endregion 異常リセット応答コマンド解析


        #region DIPスイッチ（BC,BS）モニタレスポンス解析

        #region DIPスイッチ系

        /// <summary>
        /// DIPスイッチ（BC,BS）モニタレスポンス解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult DipSwitchBCBSMonRes(string rcvCommand, out byte dipSW1, out byte dipSW4)
        {
            // Both switch bytes stay 0 on every result other than OK.
            dipSW1 = 0x00;
            dipSW4 = 0x00;

            if (string.IsNullOrEmpty(rcvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCommand);

            if (!rcvCmd.ToString().StartsWith(MnetRecieveCommands.DipSwitchBCBSMonRes))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // Any OP[1] other than the OK code is a bad answer, even when the header matched.
            if (rcvCmd.OP[1] != MessageDisplay.Ok_ReceiveData)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // The count check comes before OP[3] and OP[5] are read. A short reply therefore
            // returns NG_BadAnswer instead of reading absent fields.
            if (rcvCmd.OP.Count < 6)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // Each field is parsed as hexadecimal digits into a byte, so "A5" gives 165.
            // byte.Parse throws on non-hex text or on values above FF instead of returning a
            // result.
            dipSW1 = byte.Parse(rcvCmd.OP[3], System.Globalization.NumberStyles.AllowHexSpecifier);
            dipSW4 = byte.Parse(rcvCmd.OP[5], System.Globalization.NumberStyles.AllowHexSpecifier);

            return MnetCommandAnalyzerResult.OK;
        }
        #endregion

        #endregion

        #region エラーコード通知
        /// <summary>
        /// エラーコード通知の受信
        /// </summary>
        /// <param name="cmdStr"></param>
        /// <param name="errorCode">エラーコード</param>
        public static void ErrorCodeNotifyReq(string cmdStr, out int? errorCode)
        {
            // errorCode stays null when the parse below fails.
            errorCode = null;

            // There is no null or header check; the notice is read only through OP[6] and OP[7].
            MnetCommand rcvCmd = new MnetCommand(cmdStr);

            int returnValue;
            // The two fields are joined before parsing, which makes OP[6] the high part. For
            // example, "01"+"2C" becomes "012C", which gives 300. TryParse fails on empty or
            // non-hex text, which leaves errorCode null.
            if (Int32.TryParse(rcvCmd.OP[6] + rcvCmd.OP[7], System.Globalization.NumberStyles.AllowHexSpecifier, null, out returnValue))
                errorCode = returnValue;
        }

        #endregion

        #region センサモニタ２

        /// <summary>
        /// センサモニタ２応答解析
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="leakStatus"></param>
        /// <param name="lifespanStatus"></param>
        /// <returns></returns>
        public static bool OuterInputMon2Res(string rcvCmdStr, out eSensorStatus leakStatus, out eSensorStatus lifespanStatus)
        {
            // Both statuses start as None, and they keep that value for any bit pattern not listed
            // below.
            leakStatus = eSensorStatus.None;
            lifespanStatus = eSensorStatus.None;

            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (!rcvCmd.ToString().StartsWith(MnetRecieveCommands.OuterInputMon2Res))
            {
                return false;
            }

            // Both statuses come from OP field 2. The leak status uses bits 3–5 and the lifespan
            // status bits 0–2, and only patterns whose top bit is 0 are mapped. Low and middle
            // bits 0,0 give Normal; 1,0 give ConnectFailure; 0,1 give Leak or LifeSpan1; 1,1 give
            // SensorFailure or LifeSpan2. For example, bits 3, 4 and 5 equal to 1, 1 and 0 give
            // SensorFailure.
            if (rcvCmd.OP.OpCount < 2)
            {
                return false;
            }

            //漏洩
            if (rcvCmd.OP.GetBit(2, 3) == 0b0 && rcvCmd.OP.GetBit(2, 4) == 0b0 && rcvCmd.OP.GetBit(2, 5) == 0b0)
                leakStatus = eSensorStatus.Normal;
            else if (rcvCmd.OP.GetBit(2, 3) == 0b1 && rcvCmd.OP.GetBit(2, 4) == 0b0 && rcvCmd.OP.GetBit(2, 5) == 0b0)
                leakStatus = eSensorStatus.ConnectFailure;
            else if (rcvCmd.OP.GetBit(2, 3) == 0b0 && rcvCmd.OP.GetBit(2, 4) == 0b1 && rcvCmd.OP.GetBit(2, 5) == 0b0)
                leakStatus = eSensorStatus.Leak;
            else if (rcvCmd.OP.GetBit(2, 3) == 0b1 && rcvCmd.OP.GetBit(2, 4) == 0b1 && rcvCmd.OP.GetBit(2, 5) == 0b0)
                leakStatus = eSensorStatus.SensorFailure;

            //寿命
            if (rcvCmd.OP.GetBit(2, 0) == 0b0 && rcvCmd.OP.GetBit(2, 1) == 0b0 && rcvCmd.OP.GetBit(2, 2) == 0b0)
                lifespanStatus = eSensorStatus.Normal;
            else if (rcvCmd.OP.GetBit(2, 0) == 0b1 && rcvCmd.OP.GetBit(2, 1) == 0b0 && rcvCmd.OP.GetBit(2, 2) == 0b0)
                lifespanStatus = eSensorStatus.ConnectFailure;
            else if (rcvCmd.OP.GetBit(2, 0) == 0b0 && rcvCmd.OP.GetBit(2, 1) == 0b1 && rcvCmd.OP.GetBit(2, 2) == 0b0)
                lifespanStatus = eSensorStatus.LifeSpan1;
            else if (rcvCmd.OP.GetBit(2, 0) == 0b1 && rcvCmd.OP.GetBit(2, 1) == 0b1 && rcvCmd.OP.GetBit(2, 2) == 0b0)
                lifespanStatus = eSensorStatus.LifeSpan2;

            // True is returned even when one or both statuses stayed None because their top bit
            // was set.
            return true;
        }

        #endregion

        #region IDコードモニター

        /// <summary>
        /// IDコードモニタ解析
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="isSBC_M01Board"></param>
        /// <returns></returns>
        public static bool IDCodeMonRes(string rcvCmdStr, out bool isSBC_M01Board)
        {
            // The flag stays false on every false return.
            isSBC_M01Board = false;

            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (!rcvCmd.ToString().StartsWith(MnetRecieveCommands.IDCodeMonRes))
            {
                return false;
            }

            // At least ten operands are required before the text is inspected.
            if (rcvCmd.OP.OpCount < 10)
            {
                return false;
            }


            // Compares the text from zero-based index 8 onward with a fixed string, using ordinal
            // comparison. The reply was uppercased and the fixed string is upper case, so the
            // reply's letter case does not affect the match. A true return only means the reply
            // was valid; the flag carries the match.
            isSBC_M01Board = rcvCmd.ToString().Substring(8).StartsWith("53424D30314F554541", StringComparison.Ordinal);
            return true;
        }

        #endregion

        #region ブンキ番号モニター

        /// <summary>
        /// ブンキ番号モニタ解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="bunkiNo"></param>
        public static void BunkiMonRes(string rcvCommand, out int bunkiNo)
        {
            int tempInt = 999;
            // Reads characters 5 and 6, puts MnetCommand.TO_HEX_ADDVALUE in front, evaluates them
            // with Conversion.Val, and parses the resulting number's text back into an int. There
            // is no null or header check.
            tempInt = int.Parse(Conversion.Val(MnetCommand.TO_HEX_ADDVALUE + (Strings.Mid(rcvCommand, 5, 2))).ToString());
            bunkiNo = tempInt;
        }

        #endregion

        #region 接続情報モニター

        /// <summary>
        /// 接続情報モニタ解析
        /// </summary>
        /// <param name="rcvSession"></param>
        /// <param name="connectInfo"></param>
        public static void ConnectInfoMonRes(SessionInfo rcvSession, out ConnectInfo connectInfo)
        {
            // A session without a response leaves an empty ConnectInfo rather than null.
            connectInfo = new ConnectInfo();

            if (!rcvSession.HasResponse())
            {
                //受信無し
                return;
            }


            // Entries from every matching response collect in one object, which is published only
            // after the loop ends.
            ConnectInfo tmpConnectInfo = new ConnectInfo();

            for (int i = 0; i < rcvSession.ResponseCommands.Count; i++)
            {

                MnetCommand mnetCommand = new MnetCommand(rcvSession.ResponseCommands[i].ToUpper());

                // A session may hold several responses, and any response of another command is
                // skipped.
                if (mnetCommand.HD + mnetCommand.CM != MnetRecieveCommands.ConnectInfoMonRes)
                {
                    continue;
                }
                // Entries are read only when OP[1] is not the OK code. The low three bits of OP[1]
                // give the entry count, 0 to 7; for example, a value of 0x0B gives 3.
                if (mnetCommand.OP[1] != MessageDisplay.Ok_ReceiveData)
                {
                    //返信が範囲内
                    var tmpCount1 = int.Parse(mnetCommand.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier) & 0b00000111;

                    // Entry j reads the pair OP[4+2(j-1)] and OP[5+2(j-1)]. So j=1 uses OP[4] and
                    // OP[5], and j=3 uses OP[8] and OP[9]. Add receives the fan mode first, then
                    // the master number.
                    for (int j = 1; j <= tmpCount1; j++)
                    {
                        int tmpMasterNo_UAh = int.Parse(mnetCommand.OP[4 + (j - 1) * 2], System.Globalization.NumberStyles.AllowHexSpecifier);
                        int tmpInFanMode = int.Parse(mnetCommand.OP[5 + (j - 1) * 2], System.Globalization.NumberStyles.AllowHexSpecifier);
                        // Entries whose master number is 0 are not added.
                        if (tmpMasterNo_UAh != 0)
                        {
                            tmpConnectInfo.Add(tmpInFanMode, tmpMasterNo_UAh);
                        }
                    }

                }

            }

            connectInfo = tmpConnectInfo;

        }

        /// <summary>
        /// Reads raw text instead of MnetCommand fields. There is no HasResponse, header or
        /// uppercasing step, and entries with a master number of 0 are added too, unlike
        /// ConnectInfoMonRes.
        /// </summary>
        public static void ConnectInfoMonResVD(SessionInfo rcvSession, out ConnectInfo connectInfo)
        {
            ConnectInfo tmpConnectInfo = new ConnectInfo();

            for (int i = 0; i < rcvSession.ResponseCommands.Count; i++)
            {
                string recvCommand = rcvSession.ResponseCommands[i];

                int tmpCount = 0;
                // A response whose text from the third character on equals Res_True contributes no
                // entries. Otherwise the low three bits of character 6 give the count.
                if (recvCommand.Substring(2) != MessageDisplay.Res_True)
                {
                    tmpCount = int.Parse(Conversion.Val(MnetCommand.TO_HEX_ADDVALUE + (Strings.Mid(recvCommand, 6, 1))).ToString()) & 0b00000111;
                }

                for (int j = 1; j <= tmpCount; j++)
                {
                    // Entry j takes its master number from characters 4(j-1)+11 and +12, and its
                    // fan mode from the next two. So j=1 reads 11–12 and 13–14, and j=2 reads
                    // 15–16 and 17–18.
                    int tmpMasterNo_UAh = int.Parse(Conversion.Val(MnetCommand.TO_HEX_ADDVALUE + (Strings.Mid(recvCommand, 4 * (j - 1) + 11, 2))).ToString());
                    int tmpInFanMode = int.Parse(Conversion.Val(MnetCommand.TO_HEX_ADDVALUE + (Strings.Mid(recvCommand, 4 * (j - 1) + 13, 2))).ToString());

                    tmpConnectInfo.Add(tmpInFanMode, tmpMasterNo_UAh);
                }
            }

            connectInfo = tmpConnectInfo;
        }

        #endregion

        #region IC機能モニター

        /// <summary>
        /// IC機能応答解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="icFunctionMonitorModel"></param>
        public static MnetCommandAnalyzerResult ICFunctionMonRes(string rcvCommand, out ICFunctionMonitorModel icFunctionMonitorModel)
        {
            // The model is built up front. On failure, however, the out value is null rather than
            // empty, so callers must check the result first.
            ICFunctionMonitorModel icFunctionResult = new ICFunctionMonitorModel();

            if (string.IsNullOrEmpty(rcvCommand))
            {
                icFunctionMonitorModel = null;
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCommand.ToUpper());

            // Any header other than ICFunctionMon is reported as no answer.
            if (rcvCmd.HD + rcvCmd.CM != MnetRecieveCommands.ICFunctionMon)
            {
                icFunctionMonitorModel = null;
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // Each helper below reads its own bits from the same command.
            // CanSetOperationProhibition checks OP.Count before reading, while the other helpers
            // shown here read their fields directly.
            icFunctionMonRes_HeatType(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_HasAutoMode(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_WindVelocityType(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_HasLouver(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_VaneType(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_HasVentilationConnect(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_SensorPosition(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_CoolTempRange1(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_CoolTempRange2(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_HasDryMode(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_HasCoolMode(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_CanSetTempHalfStep(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_HasAuto2Mode(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_CanSetOperationProhibition(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_DeadBandInvalidation(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_CirsuitInspectTarget(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_RefLeakSensor(rcvCmd, ref icFunctionResult);
            icFunctionMonRes_InterlockTarget(rcvCmd, ref icFunctionResult);

            icFunctionMonitorModel = icFunctionResult;
            return MnetCommandAnalyzerResult.OK;
        }
        /// <summary>
        /// Bit 0 of OP[1] (value 1) decides the type: set gives HeatPump and clear gives CoolOnly.
        /// For example, 3 gives HeatPump and 2 gives CoolOnly. Each helper turns its field into a
        /// number through string.Format with MessageDisplay.ValHex and then Conversion.Val.
        /// </summary>
        private static void icFunctionMonRes_HeatType(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            int heatpump = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, rxCmd.OP[1]));
            icFunctionMonitorModel.HeatType = ICFunctionMonitorModel.ICFunctionHeatType.CoolOnly;
            if (1 == (heatpump & 1))
            {
                icFunctionMonitorModel.HeatType = ICFunctionMonitorModel.ICFunctionHeatType.HeatPump;
            }
        }

        /// <summary>
        /// Bit 1 of OP[1] (value 2) sets the flag, so 3 gives true and 1 gives false.
        /// </summary>
        private static void icFunctionMonRes_HasAutoMode(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            int auto = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, rxCmd.OP[1]));
            icFunctionMonitorModel.HasAutoMode = false;
            if (2 == (auto & 2))
            {
                icFunctionMonitorModel.HasAutoMode = true;
            }
        }

        /// <summary>
        /// 風速機種情報
        /// </summary>
        /// <param name="rxCmd"></param>
        /// <param name="icFunctionMonitorModel"></param>
        private static void icFunctionMonRes_WindVelocityType(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            // The auto flag comes from bit 0 of OP field 4. The type comes from a three-bit code,
            // with OP 2 bit 7 as the high bit and OP 1 bits 4 and 3 below it. 001 gives Step2, 010
            // gives Step4 and 110 gives Step3; every other code gives None. For example, bits 1,
            // 1, 0 make 6, which gives Step3.
            icFunctionMonitorModel.HasAutoWindVelocity = rxCmd.OP.GetBit(4, 0) == 1;

            switch ((byte)(rxCmd.OP.GetBit(2, 7) << 2 | rxCmd.OP.GetBit(1, 4) << 1 | rxCmd.OP.GetBit(1, 3)))
            {
                case 0b001:
                    icFunctionMonitorModel.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.Step2;
                    break;
                case 0b010:
                    icFunctionMonitorModel.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.Step4;
                    break;
                case 0b110:
                    icFunctionMonitorModel.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.Step3;
                    break;
                default:
                    icFunctionMonitorModel.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.None;
                    break;
            }
        }

        /// <summary>
        /// Bit 5 of OP[1] (value 32) sets the flag; for example, 40 &amp; 32 = 32 gives true.
        /// </summary>
        private static void icFunctionMonRes_HasLouver(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            int louver = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, rxCmd.OP[1]));
            icFunctionMonitorModel.HasLouver = false;
            if (32 == (louver & 32))
            {
                icFunctionMonitorModel.HasLouver = true;
            }
        }

        /// <summary>
        /// Bits 6 and 7 of OP[1] form a two-bit value. 0 gives None, 1 gives a vane without swing,
        /// 3 gives vane and swing, and 2 gives Undefined. For example, 192 gives 3, and 128 gives
        /// 2.
        /// </summary>
        private static void icFunctionMonRes_VaneType(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            int vane = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, rxCmd.OP[1]));
            switch ((byte)((vane >> 6) & 0b00000011))
            {
                case 0b00000000:
                    icFunctionMonitorModel.VaneType = ICFunctionMonitorModel.ICFunctionVaneType.None;
                    break;
                case 0b00000001:
                    icFunctionMonitorModel.VaneType = ICFunctionMonitorModel.ICFunctionVaneType.VaneExistWithoutSwing;
                    break;
                case 0b00000011:
                    icFunctionMonitorModel.VaneType = ICFunctionMonitorModel.ICFunctionVaneType.VaneAndSwingExist;
                    break;
                default:
                    icFunctionMonitorModel.VaneType = ICFunctionMonitorModel.ICFunctionVaneType.Undefined;
                    break;

            }
        }

        /// <summary>
        /// Bit 0 of OP[2] (value 1) sets the flag; an even value gives false.
        /// </summary>
        private static void icFunctionMonRes_HasVentilationConnect(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            int ventilation = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, rxCmd.OP[2]));
            icFunctionMonitorModel.HasVentilationConnect = false;
            if (1 == (ventilation & 1))
            {
                icFunctionMonitorModel.HasVentilationConnect = true;
            }
        }

        /// <summary>
        /// Bit 0 of OP[2] chooses the position: clear gives OnBody and set gives OnRemote. For
        /// example, 5 gives OnRemote.
        /// </summary>
        private static void icFunctionMonRes_SensorPosition(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            int sensor = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, rxCmd.OP[2]));
            icFunctionMonitorModel.SensorPosition = ICFunctionMonitorModel.ICFunctionSensorPosition.OnBody;
            if (1 == (sensor & 1))
            {
                icFunctionMonitorModel.SensorPosition = ICFunctionMonitorModel.ICFunctionSensorPosition.OnRemote;
            }
        }

        /// <summary>
        /// Bit 3 of OP[2] (value 8) gives Middle, and otherwise Normal; for example, 12 gives
        /// Middle.
        /// </summary>
        private static void icFunctionMonRes_CoolTempRange1(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            var coolingTemperature1 = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, rxCmd.OP[2]));
            icFunctionMonitorModel.CoolTempRange1 = ICFunctionMonitorModel.ICFunctionCoolTempRange.Normal;
            if (8 == (coolingTemperature1 & 8))
            {
                icFunctionMonitorModel.CoolTempRange1 = ICFunctionMonitorModel.ICFunctionCoolTempRange.Middle;
            }
        }

        /// <summary>
        /// Bit 5 of OP[2] (value 32) gives Low, and otherwise Normal. This is independent of range
        /// 1, so both can be non-Normal at once.
        /// </summary>
        private static void icFunctionMonRes_CoolTempRange2(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            var coolingTemperature2 = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, rxCmd.OP[2]));
            icFunctionMonitorModel.CoolTempRange2 = ICFunctionMonitorModel.ICFunctionCoolTempRange.Normal;
            if (32 == (coolingTemperature2 & 32))
            {
                icFunctionMonitorModel.CoolTempRange2 = ICFunctionMonitorModel.ICFunctionCoolTempRange.Low;
            }
        }

        /// <summary>
        /// Bit 2 of OP[2] (value 4) sets the flag; for example, 6 gives true and 3 gives false.
        /// </summary>
        private static void icFunctionMonRes_HasDryMode(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            int dry = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, rxCmd.OP[2]));
            icFunctionMonitorModel.HasDryMode = false;
            if (4 == (dry & 4))
            {
                icFunctionMonitorModel.HasDryMode = true;
            }
        }

        /// <summary>
        /// Bit 0 of OP[5] sets the flag.
        /// </summary>
        private static void icFunctionMonRes_HasCoolMode(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            int cool = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, rxCmd.OP[5]));
            icFunctionMonitorModel.HasCoolMode = false;
            if (1 == (cool & 1))
            {
                icFunctionMonitorModel.HasCoolMode = true;
            }
        }

        /// <summary>
        /// Bit 4 of OP[3] (value 16) sets the flag; for example, 17 gives true and 15 gives false.
        /// </summary>
        private static void icFunctionMonRes_CanSetTempHalfStep(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            int temp = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, rxCmd.OP[3]));
            icFunctionMonitorModel.CanSetTempHalfStep = false;
            if (16 == (temp & 16))
            {
                icFunctionMonitorModel.CanSetTempHalfStep = true;
            }
        }

        /// <summary>
        /// 【IC】空調時 / 低圧時室内ユニット 微小能力時異常ストップ情報
        /// </summary>
        /// <param name="rxCmd"></param>
        /// <param name="icFunctionMonitorModel"></param>
        public static void icFunctionMonRes_DeadBandInvalidation(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            // Any non-zero bit 0 of OP field 7 gives true, and zero gives false. This helper is
            // public, while most of the others are private.
            if (rxCmd.OP.GetBit(7, 0) != 0)
            {
                icFunctionMonitorModel.ForcedInvalidationForDeadBand = true;
            }
            else
            {
                icFunctionMonitorModel.ForcedInvalidationForDeadBand = false;
            }
        }

        /// <summary>
        /// Bit 6 of OP[4] (value 64) sets the flag; for example, 65 gives true.
        /// </summary>
        private static void icFunctionMonRes_HasAuto2Mode(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            int autoar = (int)Conversion.Val(string.Format(MessageDisplay.ValHex, rxCmd.OP[4]));
            icFunctionMonitorModel.HasAuto2Mode = false;
            if (64 == (autoar & 64))
            {
                icFunctionMonitorModel.HasAuto2Mode = true;
            }
        }

        private static void icFunctionMonRes_CanSetOperationProhibition(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            // The flag starts false, so both early returns below leave it false.
            icFunctionMonitorModel.CanSetOperationProhibition = false;

            // A count of 6 or less stops before field 6 is read.
            if (rxCmd.OP.Count <= 6)
            {
                return;
            }
            //運転禁止対応
            if (rxCmd.OP.GetBit(6, 4) == 0)
            {
                // Bit 4 of OP field 6 clear means no support.
                return;
            }

            icFunctionMonitorModel.CanSetOperationProhibition = true;
        }

        public static void icFunctionMonRes_CirsuitInspectTarget(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            // Bit 0 of OP field 9 is read without the count check that CanSetOperationProhibition
            // makes.
            icFunctionMonitorModel.IsCirsuitInspectTarget = rxCmd.OP.GetBit(9, 0) == 1;
        }
        #endregion

    }
    #endregion
}
