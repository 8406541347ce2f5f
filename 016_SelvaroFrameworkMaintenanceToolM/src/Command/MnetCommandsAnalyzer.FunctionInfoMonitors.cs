/*
 * Decodes received MNET response strings for several function-monitoring commands into flags,
 * numeric codes and model objects. Each parser builds a MnetCommand from the raw text and checks
 * its header and command part, through CheckResponse, IsExpectedCommand, StartsWith or an HD+CM
 * comparison. It then reads OP fields by index or by bit, turning OP text into numbers with Val
 * after the HEXCHECK prefix, or with AsHex and GetBit. Results come back through out or ref
 * parameters, along with a MnetCommandAnalyzerResult or a bool. Several parsers first set their
 * outputs to "unsupported" defaults, so an early return leaves them there. Some methods fill
 * caller-owned collections that build up over repeated calls, and the Obsolete UnitAtrMonRes
 * overloads delegate to the UnitAtrInfo overload.
 */
using RefrigerantCircuitDiagramLibrary;
using System;
using System.Collections.Generic;
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// MNETコマンドを解析するクラスとメソッドを定義します。
    /// </summary>
    internal static partial class MnetCommandsAnalyzer
    {
        #region RES(69)

        /// <summary>
        /// MR5 リフリーク検知センサセッティング Model2以下の室内機を含む場合は未知または対応機能無し
        /// </summary>
        /// <param name="rxCmd"></param>
        /// <param name="icFunctionMonitorModel"></param>
        public static void icFunctionMonRes_RefLeakSensor(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            // The flag comes from bit 4 of OP9 and is true only when GetBit returns exactly 1. The
            // model is written in place, so the caller must pass a non-null instance.
            icFunctionMonitorModel.IsRefLeakSensor = (rxCmd.OP.GetBit(9, 4) == 0x01);
        }

        /// <summary>
        /// MR6 リフリーク運転切替目標
        /// </summary>
        /// <param name="rxCmd"></param>
        /// <param name="icFunctionMonitorModel"></param>
        public static void icFunctionMonRes_InterlockTarget(MnetCommand rxCmd, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            // Bit 5 of the same OP9 byte sits next to the leak-sensor bit, so one response feeds
            // both flags.
            icFunctionMonitorModel.IsInterlockTarget = (rxCmd.OP.GetBit(9, 5) == 0x01);
        }

        /// <summary>
        /// RESコマンドを解析します。(Command [34])
        /// </summary>
        /// <param name="rcvCommand">受信したMNET電文</param>
        /// <param name="sendFrame">送信フレームNo(nullは指定可能)</param>
        /// <param name="connectionAdrs">収得結果 Dictionary</param>
        /// <param name="totalFrameNo">Total Frame No</param>
        /// <param name="checkMethod">準拠チェック方法</param>
        /// <returns>解析の結果</returns>
        public static MnetCommandAnalyzerResult ConnectionInfoMonRes(string rcvCommand, int? sendFrame, Dictionary<int?, List<int?>> connectionAdrs, out int? totalFrameNo, out eConnectionInfoCheckMethods checkMethod)
        {
            // Both outputs are set before any check. Every early NG return therefore leaves
            // totalFrameNo at 0 and checkMethod at Unable, unless the Monitor branch below has
            // already changed it.
            totalFrameNo = 0;
            checkMethod = eConnectionInfoCheckMethods.Unable;

            // 正常性チェック
            MnetCommand rxCmd = new MnetCommand(rcvCommand);
            // Any non-OK code from CheckResponse is passed back unchanged, so the caller sees the
            // specific failure and not a generic one.
            var result = rxCmd.CheckResponse(MnetRecieveCommands.ConnectionInfoMonRes);
            if (result != MnetCommandAnalyzerResult.OK)
            {
                return result;
            }

            // 準拠チェック方式によって処理を分岐する
            // if/else: the codes are read at run time, not constants
            // OP1 selects the check method. Any other value gives NG_BadAnswer.
            if (rxCmd.OP[1] == MnetSendCommandDatas.ConnectionUnitInfoMonCheckMethodsSpecMonitor)
            {
                    // Monitor is set before the OP count check. A response that is too short
                    // returns NG_BadAnswer with checkMethod still Monitor; only a frame mismatch
                    // resets it to Unable.
                    checkMethod = eConnectionInfoCheckMethods.Monitor;

                    // OP数が足りない場合は解析できない
                    if (rxCmd.OP.OpCount < 4)
                    {
                        // OP2 (dictionary key), OP3 (frame number) and OP4 (total frames) are read
                        // below, so fewer than four OPs cannot be decoded.
                        return MnetCommandAnalyzerResult.NG_BadAnswer;
                    }
                    if (sendFrame.HasValue == true)
                    {
                        // When sendFrame is given, OP3 must match its text formed with DEC_FORMAT.
                        // A null sendFrame skips the check and accepts any frame.
                        if (rxCmd.OP[3] != sendFrame.Value.ToString(MyDataRecieveSettings.DEC_FORMAT)) // Monitor
                        {
                            checkMethod = eConnectionInfoCheckMethods.Unable;
                            return MnetCommandAnalyzerResult.NG_BadAnswer;
                        }
                    }
                    // The total frame count is OP4 read as hex. The caller can use it to decide
                    // how many more frames to request.
                    totalFrameNo = rxCmd.OP.AsHex(4);
                    // OP2 is the key. The list is created only on first sight, so responses for
                    // later frames of the same key append to one list instead of replacing it.
                    // Addresses that repeat are not filtered out.
                    if (connectionAdrs.ContainsKey(rxCmd.OP.AsHex(2)) == false)
                    {
                        connectionAdrs.Add(rxCmd.OP.AsHex(2), new List<int?>());
                    }
                    // Addresses start at OP5, and the break stops after OP12, so one response adds
                    // at most eight. For example, OpCount 15 adds OP5 to OP12 and ignores OP13 to
                    // OP15. OpCount 4 adds nothing, but the key is still created.
                    for (int i = 5; i <= rxCmd.OP.OpCount; ++i)
                    {
                        if (i > 12)
                        {
                            break;
                        }
                        connectionAdrs[rxCmd.OP.AsHex(2)].Add(rxCmd.OP.AsHex(i));
                    }
            }
            else if (rxCmd.OP[1] == MnetSendCommandDatas.ConnectionUnitInfoMonCheckMethodsOldAddress)
            {
                    // The address method decodes nothing more: totalFrameNo stays 0 and the
                    // dictionary is untouched.
                    checkMethod = eConnectionInfoCheckMethods.Address;
                    return MnetCommandAnalyzerResult.OK;
            }
            else
            {
                    // An unrecognised OP1 leaves checkMethod at Unable, the value set at the
                    // start.
                    return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// グループ機能モニタリング受信文字列の判定
        /// </summary>
        /// <param name="rcvCommand">受信したMNET電文</param>
        /// <param name="icFunctionMonitorModel">機能モニタリング情報モデル</param>
        /// <returns>解析に成功したか</returns>
        public static bool GroupFunctionMonRes(string rcvCommand, ref ICFunctionMonitorModel icFunctionMonitorModel)
        {
            // The result stays false unless decoding reaches the end of the OP1 block below.
            bool result = false; //返却値

            // Model格納用
            if (icFunctionMonitorModel == null)
            {
                // The model is passed by ref, so a null argument is replaced by a new instance
                // that the caller receives back.
                icFunctionMonitorModel = new ICFunctionMonitorModel();
            }

            // 不明で初期化
            icFunctionMonitorModel.CanGroupAutoMode = false;
            // With the line above, this clears both flags before parsing. A null, mismatched or
            // empty response then reports both functions as unavailable instead of keeping values
            // from an earlier call.
            icFunctionMonitorModel.CanGroupSetback = false;

            // 受信電文
            if (rcvCommand != null)
            {
                // Upper-casing makes lower-case hex text compare equal to the command and data
                // constants.
                MnetCommand rxCmd = new MnetCommand(rcvCommand.ToUpper());
                // 受信電文がグループ機能モニタリングの受信コマンドの場合
                if (rxCmd.HD + rxCmd.CM == MnetRecieveCommands.GroupFunctionMonRes)
                {
                    // An empty OP1 or the Nashi marker means no data. The method returns false
                    // with both flags still cleared.
                    if (rxCmd.OP[1] != "" && rxCmd.OP[1] != MnetRecieveDatas.Nashi)
                    {
                        // OP1 is treated as a bit set: bit 0 gives auto mode and bit 1 gives
                        // setback. For example, a value of 3 sets both, 2 sets only setback, and 1
                        // sets only auto mode.
                        int vali = (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[1]);
                        if ((vali & 0x01) != 0)
                        {
                            icFunctionMonitorModel.CanGroupAutoMode = true;
                        }
                        if ((vali & 0x02) != 0)
                        {
                            icFunctionMonitorModel.CanGroupSetback = true;
                        }
                        result = true; //解析成功
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// グループ機能情報モニタの結果から、対応機能を取得する。(Command [69])
        /// </summary>
        /// <param name="rcvCommand">受信したMNET電文</param>
        /// <param name="icModel">受信内容から作成した機能モニタリング情報モデル</param>
        /// <returns>解析の結果</returns>
        public static MnetCommandAnalyzerResult GroupFunctionMonRes2(string rcvCommand, out ICFunctionMonitorModel icModel)
        {
            // The model is created before the check, so the caller always gets a non-null model,
            // with constructor values on NG_NoAnswer.
            icModel = new ICFunctionMonitorModel();
            if (IsExpectedCommand(rcvCommand, MnetRecieveCommands.GroupFunctionMonRes) == false)
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            // The bool from GroupFunctionMonRes is not used. OK here means only that the command
            // matched; an OP1 of Nashi still yields OK with both flags false.
            GroupFunctionMonRes(rcvCommand, ref icModel);
            return MnetCommandAnalyzerResult.OK;
        }
        #endregion

        #region RES(71)

        /// <summary>
        /// 型番指定情報監視RES(Command[71])に対応するレスポンスかを判定する
        /// </summary>
        /// <param name="rcvCmdStr">受信したMNET電文</param>
        /// <returns>判定結果</returns>
        public static bool UnitAtrMonRes_RspCheck(string rcvCmdStr)
        {
            // The argument is dereferenced at once by ToUpper, so null is not accepted here.
            MnetCommand rxCmd = new MnetCommand(rcvCmdStr.ToUpper());

            //受信データの内容確認
            if (rxCmd.HD + rxCmd.CM == MnetRecieveCommands.UnitAtrMon)
            {
                // Only the header and command are compared; the OP contents are not inspected.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 型番指定情報監視RES(Command[71])を解析するメソッドを定義します
        /// </summary>
        /// <param name="rcvCommand">受信したMNET電文</param>
        /// <param name="attributeCode">属性コードがセットされるパラメータ</param>
        /// <param name="kisyuCode">機種コードがセットされるパラメータ</param>
        /// <param name="factoryPlaceCode">生産地コードがセットされるパラメータ</param>
        [Obsolete("このメソッドは互換性維持のために残しています。同名の別メソッドを使用してください。")]
        public static void UnitAtrMonRes(string rcvCommand, out int attributeCode, out int kisyuCode, out int factoryPlaceCode)
        {
            // The result code of the UnitAtrInfo overload is discarded. On failure the three
            // outputs get whatever a new UnitAtrInfo holds.
            UnitAtrInfo unitAtrInfo = new UnitAtrInfo();
            UnitAtrMonRes(rcvCommand, out unitAtrInfo);
            attributeCode = unitAtrInfo.AttributeCode;
            kisyuCode = unitAtrInfo.KisyuCode;
            factoryPlaceCode = unitAtrInfo.FactoryPlaceCode;
        }

        /// <summary>
        /// 型番指定情報監視RES(Command[71])を解析するメソッドを定義します
        /// </summary>
        /// <param name="rcvCommand">受信したMNET電文</param>
        /// <param name="attributeCode">属性コードがセットされるパラメータ</param>
        /// <param name="kisyuCode">機種コードがセットされるパラメータ</param>
        /// <param name="factoryPlaceCode">生産地コードがセットされるパラメータ</param>
        /// <param name="swVer">実装バージョンがセットされるパラメータ</param>
        /// <param name="bcVer">BCバージョンがセットされるパラメータ</param>
        [Obsolete("このメソッドは互換性維持のために残しています。同名の別メソッドを使用してください。")]
        public static void UnitAtrMonRes(string rcvCommand, out int attributeCode, out int kisyuCode, out int factoryPlaceCode, out string swVer, out int bcVer)
        {
            // SWVer is filled only for attribute codes 138 and 149, and BCVer only for 132 and
            // 166. For other units these outputs keep their constructor values.
            UnitAtrInfo unitAtrInfo = new UnitAtrInfo();
            UnitAtrMonRes(rcvCommand, out unitAtrInfo);
            attributeCode = unitAtrInfo.AttributeCode;
            kisyuCode = unitAtrInfo.KisyuCode;
            factoryPlaceCode = unitAtrInfo.FactoryPlaceCode;
            swVer = unitAtrInfo.SWVer;
            bcVer = unitAtrInfo.BCVer;
        }

        /// <summary>
        /// 型番指定情報監視RES(Command[71])を解析するメソッドを定義します
        /// </summary>
        /// <param name="rcvCommand">受信したMNET電文</param>
        /// <param name="unitAtrInfo">解析した結果の値をセットする情報</param>
        public static MnetCommandAnalyzerResult UnitAtrMonRes(string rcvCommand, out UnitAtrInfo unitAtrInfo)
        {
            // The instance is created before any check, so every return path hands back a usable
            // object. UnitAtrRes and the codes stay unset on an NG result.
            unitAtrInfo = new UnitAtrInfo();

            // This test must come before PadRight below, which would fail on null.
            if (string.IsNullOrEmpty(rcvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            // 以下でRes.OPにアクセスできない可能性があるため、OPを拡張してアクセス領域を広げておく
            rcvCommand = rcvCommand.PadRight(16, 'F');
            // The padded text is what gets parsed and stored. For example, a 10-character reply
            // gains six 'F's, while replies of 16 or more characters are unchanged. Mid later
            // reads character positions from this same padded string.
            MnetCommand rxCmd = new MnetCommand(rcvCommand);

            //受信データの内容確認
            if (rxCmd.ToString().StartsWith(MnetRecieveCommands.UnitAtrMon) != true)
            {
                // This is a prefix match, so any number of OPs may follow the command.
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            //属性コードの取得
            if (rxCmd.OP[1] == MnetRecieveDatas.Nashi) //無し(FFH)
            {
                // An OP1 of Nashi means no attribute. The method returns with unitAtrInfo still
                // holding only its constructor values.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // 解析した結果の値をセットする
            unitAtrInfo.UnitAtrRes = rcvCommand;
            // OP1 to OP3 give the attribute, model and production-place codes. Val returns a
            // double, which is turned into text and parsed back to int.
            unitAtrInfo.AttributeCode = int.Parse(Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[1]).ToString());
            unitAtrInfo.KisyuCode = int.Parse(Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[2]).ToString());
            unitAtrInfo.FactoryPlaceCode = int.Parse(Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[3]).ToString());

            // 型番Specは16進数で返って来るため変換する.
            int spec;
            // OP5 is parsed as hex for every attribute. If TryParse fails, SpecVersion keeps its
            // previous value. The switch below reads the same OP5 in different ways depending on
            // the attribute code.
            if (int.TryParse(rxCmd.OP[5], System.Globalization.NumberStyles.AllowHexSpecifier, null, out spec))
            {
                unitAtrInfo.SpecVersion = spec;
            }

            //実装SW Verを取得する(RCU:Main, RCU:Sub対応)
            switch (unitAtrInfo.AttributeCode)
            {
                //Mウォーター室外機の対応
                case 128:
                    // For attribute 128, the water flag is set only when the model code is 255 and
                    // OP5 equals SupportedDevice.
                    unitAtrInfo.WaterRefrigerantIc = (unitAtrInfo.KisyuCode == 255 && rxCmd.OP[5] == MnetRecieveDatas.SupportedDevice);
                    break;
                case 138:
                case 149:
                    if (rxCmd.OP[5] != MnetRecieveDatas.Nashi) //無し(FFH)
                    {
                        // Characters 13 and 14 (1-based) are the two digits of OP5. Each is read
                        // as one digit to give "major.minor"; for example, OP5 "12" becomes "1.2".
                        unitAtrInfo.SWVer = string.Format("{0}.{1}",
                            (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 13, 1)),
                            (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 14, 1)));
                    }
                    break;
                case 132:
                case 166:
                    if (rxCmd.OP[5] != MnetRecieveDatas.Nashi) //無し(FFH)
                    {
                        // For these attributes, the whole OP5 byte is the BC version. This is
                        // different from the nibble split used for 138 and 149.
                        unitAtrInfo.BCVer = int.Parse(Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[5]).ToString());
                    }
                    break;
                case 129:
                    // These bits come from OP2, the same byte already stored as KisyuCode, so for
                    // ventilation units one byte yields both the model code and these flags.
                    unitAtrInfo.CanVentilationUnitFunctionMonitor = (rxCmd.OP.GetBit(2, 7) == 1); //対応であれば1
                    unitAtrInfo.HasDamperFunction = (rxCmd.OP.GetBit(2, 6) == 0); //対応であれば0
                    unitAtrInfo.HasAutoDamper = (rxCmd.OP.GetBit(2, 4) == 1); //対応であれば1
                    unitAtrInfo.HasHumidifierFunction = (rxCmd.OP.GetBit(2, 2) == 1); //対応であれば1
                    break;
                case 179:
                    if (rxCmd.OP[5] != MnetRecieveDatas.Nashi) //無し(FFH)
                    {
                        // SpecVer is set only for attribute 179 and only when OP5 is not Nashi.
                        // This is separate from SpecVersion above, which is filled for every
                        // attribute whose OP5 parses.
                        unitAtrInfo.SpecVer = int.Parse(Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[5]).ToString());
                    }
                    break;
            }

            //銘板コードを取得する(RCU:Sub対応)
            if (rxCmd.OP.Count >= 7)
            {
                // The nameplate code is OP6, read only when at least seven OP entries exist.
                // Otherwise MCode keeps its constructor value.
                unitAtrInfo.MCode = (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[6]);
            }

            // 銘板Verを取得する
            unitAtrInfo.MVersion = MyDataRecieveSettings.Mnashi; // 無し
            // MVersion is Mnashi unless OP9 and OP10 exist. Their text is joined and padded with
            // '_' to four characters; for example, OP9 "12" with an empty OP10 gives "12__".
            if (rxCmd.OP.Count >= 11) // OP9,10があれば銘板Ver返ある
            {
                unitAtrInfo.MVersion = string.Format("{0}{1}", rxCmd.OP[9], rxCmd.OP[10]).PadRight(4, '_');
            }

            // スペック01の追加情報を取得する
            if (rxCmd.OP.Count >= 13) // OP12があれば追加情報がある
            {
                // Bits 0 and 1 of OP12 are read only when that OP exists. Without it, both flags
                // keep their constructor values.
                unitAtrInfo.HasFlowControlValve = (rxCmd.OP.GetBit(12, 0) == 1); // 流量調整弁
                unitAtrInfo.HasKimuKohSupport = (rxCmd.OP.GetBit(12, 1) == 1);
            }

            // OK is returned even when optional parts (nameplate, version, OP12 flags) were
            // missing.
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 型番指定情報監視RES(Command[71])を解析するメソッドを定義します(VRF-V専用)
        /// </summary>
        /// <param name="rcvCommand">受信したMNET電文</param>
        /// <param name="attributeCode">属性コードがセットされるパラメータ</param>
        /// <param name="kisyuCode">機種コードがセットされるパラメータ</param>
        /// <param name="factoryPlaceCode">生産地コードがセットされるパラメータ</param>
        public static void UnitAtrVDMonRes(string rcvCommand, out int attributeCode, out int kisyuCode, out int factoryPlaceCode)
        {
            // This overload checks no header and reads fixed positions: characters 5, 7 and 9
            // (1-based), two characters each, which are OP1 to OP3. The 999 starting values are
            // always overwritten.
            int _atrVal = 999;       //属性コード
            int _kisyuVal = 999;     //機種コード
            int _factoryVal = 999;   //生産地コード

            //属性コードの取得
            _atrVal = int.Parse(Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 5, 2)).ToString());
            //機種コードの取得
            _kisyuVal = int.Parse(Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 7, 2)).ToString());
            //生産地コードの取得
            _factoryVal = int.Parse(Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 9, 2)).ToString());

            // The outputs are assigned only at the end, after all three parses have succeeded.
            attributeCode = _atrVal;
            kisyuCode = _kisyuVal;
            factoryPlaceCode = _factoryVal;
        }

        /// <summary>
        /// 型番指定情報監視RES(Command[71])を解析するメソッドを定義します
        /// </summary>
        /// <param name="rcvCommand">受信したMNET電文</param>
        /// <param name="mCode">銘板コードがセットされるパラメータ</param>
        [Obsolete("このメソッドは互換性維持のために残しています。UnitAtrMonRes(string, out UnitAtrInfo)を使用してください。")]
        public static void MCodeMonRes(string rcvCommand, out int mCode)
        {
            // The result stays 999 when the text is shorter than 15 characters, so callers can
            // tell a missing nameplate code apart.
            int _mCode = 999;  //MCode

            //銘板コードの取得
            if (15 <= rcvCommand.Length)
            {
                // Characters 15 and 16 (1-based) are OP6, the same field the UnitAtrInfo overload
                // stores in MCode.
                _mCode = int.Parse(Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 15, 2)).ToString());
            }

            mCode = _mCode;
        }

        #endregion

        #region RES(72)

        /// <summary>
        /// 機能情報受信文字変換 判定
        /// </summary>
        /// <param name="rcvCmdStr">受信したMNET電文</param>
        /// <param name="value">機能情報値</param>
        /// <param name="checkFuncNo">チェックする機能No</param>
        /// <returns>解析の結果</returns>
        public static MnetCommandAnalyzerResult SetICFunctionItemMonitorRes(string rcvCmdStr, out int value, int? checkFuncNo = null)
        {
            // value stays -1 on every non-OK return.
            value = -1;
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            MnetCommand rxCmd = new MnetCommand(rcvCmdStr);

            //受信データの内容確認
            if (rxCmd.ToString().StartsWith(MnetRecieveCommands.SetICFunctionItemMonitorRes) != true)
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            //受信データの内容確認
            if (rxCmd.OP[14] != "" && rxCmd.OP[1] != MnetRecieveDatas.Nashi) //無し(FFH)
            {
                // 受信した機能NoがSETできたか確認する
                if (checkFuncNo != null)
                {
                    // When checkFuncNo is given, OP4 must echo it in DEC_FORMAT, or the result is
                    // NG_BadFuncNo. A null checkFuncNo accepts any function number.
                    if (rxCmd.OP[4] != checkFuncNo.Value.ToString(MyDataRecieveSettings.DEC_FORMAT))
                    {
                        return MnetCommandAnalyzerResult.NG_BadFuncNo;
                    }
                }
                // The function's value is OP5. This is reached only when OP14 is present, which
                // means a full-length response, and OP1 is not Nashi.
                value = (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[5]);
                return MnetCommandAnalyzerResult.OK;
            }
            // A short response (OP14 empty) or an OP1 of Nashi ends here, with value still -1.
            return MnetCommandAnalyzerResult.NG_BadAnswer;
        }

        /// <summary>
        /// 室外機接点入力機能情報受信文字変換 判定
        /// </summary>
        /// <param name="rxCommand">受信したMNET電文</param>
        /// <param name="sndCnt">送信時のOP1のループカウンタ</param>
        /// <param name="op1b4">送信時のOP1[b4]の値</param>
        /// <param name="itemOnOffTbl">機能情報アイテム名称ビット値格納テーブル</param>
        /// <returns>解析の結果</returns>
        public static MnetCommandAnalyzerResult SetOCFunctionMonitorRes_21B9(string rxCommand, int sndCnt, int op1b4, ref Dictionary<int, bool> itemOnOffTbl)
        {
            // result is OK unless one of the checks below replaces it.
            var result = MnetCommandAnalyzerResult.OK;

            int wk;

            // 文字列チェック
            if ((string.IsNullOrEmpty(rxCommand) || (rxCommand.StartsWith(MnetRecieveCommands.SetOCFunctionMonRes) != true)))
            {
                // A null or empty string, or one not starting with the expected command, gives
                // NG_NoAnswer.
                result = MnetCommandAnalyzerResult.NG_NoAnswer;
                return result;
            }

            // 内部処理のためのコピーを作る
            string tmpBuf = rxCommand;

            // OP1のb7をマスクする
            wk = ((int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + tmpBuf.Substring(4, 2)) & 0x7F);
            // OP1 sits at 0-based characters 4 and 5. Bit 7 is cleared and the value is written
            // back into the copy, so the caller's string is left unchanged. For example, 0x85
            // becomes 0x05.
            tmpBuf = tmpBuf.Remove(4, 2);
            tmpBuf = tmpBuf.Insert(4, wk.ToString(MyDataRecieveSettings.DEC_FORMAT));

            //2Byte文字列1文字目の送信OP1との一致を判定(b7はマスクする)
            if (tmpBuf.Length < 6 || tmpBuf.Substring(4, 2) != ((int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + SettingStep25.FUNCSET_MONITOR_NEW_OP1[sndCnt]) | op1b4).ToString(MyDataRecieveSettings.DEC_FORMAT))
            {
                // The expected OP1 is the table entry for sndCnt ORed with op1b4, formatted the
                // same way. The masked echo must match it exactly, and sndCnt must be a valid
                // index into FUNCSET_MONITOR_NEW_OP1.
                result = MnetCommandAnalyzerResult.NG_BadAnswer;
                return result;
            }
            for (int i = SettingStep25.FUNCSET_NEW_OPNO_MIN; i <= SettingStep25.FUNCSET_NEW_OPNO_MAX; ++i)
            {
                // OP i is read from the received string at 1-based position 5+(i-1)*2; for
                // example, OP3 is characters 9 and 10.
                int iOp = (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + Microsoft.VisualBasic.Strings.Mid(rxCommand, 5 + ((i - 1) * 2), 2));

                for (int iBit = 0; iBit < 8; ++iBit)
                {
                    // With N = FUNCSET_NEW_OPNO_MAX - FUNCSET_NEW_OPNO_MIN + 1 OPs per response,
                    // each response covers a block of 8N item numbers, and sndCnt picks the block.
                    // For example, if N were 3, then sndCnt 1, the second OP and bit 2 give
                    // FUNCSET_ITEMNO_MIN + 24 + 8 + 2.
                    int iItemNo = SettingStep25.FUNCSET_ITEMNO_MIN + (sndCnt * (1 + SettingStep25.FUNCSET_NEW_OPNO_MAX - SettingStep25.FUNCSET_NEW_OPNO_MIN) * 8) + ((i - SettingStep25.FUNCSET_NEW_OPNO_MIN) * 8) + iBit;
                    // Assigning through the indexer adds the key or overwrites it, so the table
                    // may start empty and later calls replace earlier states.
                    itemOnOffTbl[iItemNo] = ((iOp & (1 << iBit)) != 0);
                }
            }

            return result;
        }

        /// <summary>
        /// 室外機接点入力機能情報受信文字変換 判定
        /// </summary>
        /// <param name="rxCommand">受信したMNET電文</param>
        /// <param name="reqOp1">要求値上位8bit</param>
        /// <param name="itemOnOffTbl">機能情報アイテム名称ビット値格納テーブル</param>
        /// <returns>解析の結果</returns>
        public static MnetCommandAnalyzerResult SetOCFunctionMonitorRes_NewOC(string rxCommand, int reqOp1, Dictionary<int, bool> itemOnOffTbl)
        {
            // 正常性チェック
            if (AnalizeSetCommandRes(rxCommand, MnetRecieveCommands.SetOCFunctionMonRes) != MnetCommandAnalyzerResult.OK)
            {
                // Any failure from AnalizeSetCommandRes becomes NG_NoAnswer, whatever its specific
                // code.
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            MnetCommand rxCmd = new MnetCommand(rxCommand);

            //2Byte文字列1文字目の要求値Op1一致を判定(b7はマスクする)
            if ((rxCmd.OP.AsHex(1) & 0x7F) != (reqOp1 & 0x7F))
            {
                // Bit 7 is ignored on both sides; for example, reqOp1 0x81 matches an OP1 of 0x01.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // 監視項目名称情報を生成する
            for (int op = SettingStep25.FUNCSET_NEW_OPNO_MIN; op <= SettingStep25.FUNCSET_NEW_OPNO_MAX; ++op)
            {
                var opHex = rxCmd.OP.AsHex(op); // Op[2]=h5,6のHexな値 e.g. 17
                for (int itemIndex = 0; itemIndex < 8; ++itemIndex)
                {
                    // CalcItemNo maps the unmasked reqOp1, the OP number and the bit index to the
                    // table key. Bit n of each OP sets item n of that OP's range.
                    int itemNo = SettingStep25.CalcItemNo(reqOp1, op, itemIndex);
                    itemOnOffTbl[itemNo] = ((opHex & (1 << itemIndex)) != 0x00); // Op[h5,6]の Bitn+1 == 1 ならば、アイテムNo[n](id=s-*-n)は true: ONであるという情報になる
                }
            }
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 機能情報モニタ受信文字変換 判定
        /// </summary>
        /// <param name="rcvCmdStr">受信したMNET電文</param>
        /// <param name="op1Str">OP1</param>
        /// <param name="funcNo">機能No</param>
        /// <param name="monData">機能情報データ</param>
        /// <returns>解析の結果</returns>
        public static MnetCommandAnalyzerResult SetICFunctionMonitorRes(string rcvCmdStr, string op1Str, ref int funcNo, ref SettingFunctionICModel monData)
        {
            // A null or empty string cannot be a response.
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            MnetCommand rxCmd = new MnetCommand(rcvCmdStr);

            //受信データの内容確認
            if (rxCmd.ToString().StartsWith(MnetRecieveCommands.SetICFunctionMonitorRes + op1Str) != true)
            {
                // The prefix includes op1Str, so OP1 must echo the request exactly. A response to
                // a different OP1 is reported as no answer.
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // コモン機能は機能ごと2bitずつにパックされている
            if (op1Str == MnetSendCommandDatas.SendOp1ValueSetICFunctionMonitorOp1ValueCommonFunction)
            {
                // Each of OP2 to OP14 holds 2-bit fields, lowest bits first. OP2 fills functions
                // 32, 1, 2 and 3. OP3 to OP9 fill 4 to 31, OP11 fills 36 to 39, OP13 and OP14 fill
                // 43 to 50, and funcNo ends at 51. The caller's funcNo is ignored, because OP2
                // resets it to 4.
                for (int i = 2; i <= 14; i++)
                {
                    int nowVal = (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[i]);
                    if (i == 2)
                    {
                        // Example: an OP2 byte of 0xE4 (binary 11100100) gives function 32 = 0, 1
                        // = 1, 2 = 2 and 3 = 3.
                        monData[32].FuncValue = nowVal & 3;
                        monData[32].MaxValue = 3;
                        monData[1].FuncValue = (nowVal >> 2) & 3;
                        monData[1].MaxValue = 3;
                        monData[2].FuncValue = (nowVal >> 4) & 3;
                        monData[2].MaxValue = 3;
                        monData[3].FuncValue = (nowVal >> 6) & 3;
                        monData[3].MaxValue = 3;
                        funcNo = 4;
                    }
                    else if (i == 10)
                    {
                        // OP10 has a different layout: function 34 is 3 bits wide (bits 2 to 4,
                        // max 7), and bit 5 is not read. funcNo then jumps to 36.
                        monData[33].FuncValue = nowVal & 3;
                        monData[33].MaxValue = 3;
                        monData[34].FuncValue = (nowVal >> 2) & 7;
                        monData[34].MaxValue = 7;
                        monData[35].FuncValue = (nowVal >> 6) & 3;
                        monData[35].MaxValue = 3;
                        funcNo = 36;
                    }
                    else if (i == 12)
                    {
                        // OP12 ends with a 3-bit field for function 42 (bits 4 to 6), and bit 7 is
                        // not read. funcNo then becomes 43 for OP13.
                        monData[40].FuncValue = nowVal & 3;
                        monData[40].MaxValue = 3;
                        monData[41].FuncValue = (nowVal >> 2) & 3;
                        monData[41].MaxValue = 3;
                        monData[42].FuncValue = (nowVal >> 4) & 7;
                        monData[42].MaxValue = 7;
                        funcNo = 43;
                    }
                    else
                    {
                        // The post-increment on each MaxValue line moves funcNo on only after both
                        // fields of a function are set, so each OP advances it by four.
                        monData[funcNo].FuncValue = nowVal & 3;
                        monData[funcNo++].MaxValue = 3;
                        monData[funcNo].FuncValue = (nowVal >> 2) & 3;
                        monData[funcNo++].MaxValue = 3;
                        monData[funcNo].FuncValue = (nowVal >> 4) & 3;
                        monData[funcNo++].MaxValue = 3;
                        monData[funcNo].FuncValue = (nowVal >> 6) & 3;
                        monData[funcNo++].MaxValue = 3;
                    }
                }
            }
            else
            {
                // 機能ごと4bitずつにパックされている
                int roopMax = 14;
                if (op1Str == MnetSendCommandDatas.SendOp1ValueSetICFunctionMonitorOp1ValueHighModeMountBitPattern)
                {
                    // Each OP gives two 4-bit functions, low nibble first, starting at the
                    // caller's funcNo, which comes back advanced by ref. OP2 to OP14 give 26
                    // functions, and this pattern stops at OP13 for 24. For example, with funcNo 1
                    // and OP2 = 0x3A, function 1 = 10 and function 2 = 3.
                    roopMax = 13;
                }
                for (int i = 2; i <= roopMax; i++)
                {
                    int nowVal = (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[i]);
                    monData[funcNo].FuncValue = nowVal & 15;
                    monData[funcNo++].MaxValue = 15;
                    monData[funcNo].FuncValue = (nowVal >> 4) & 15;
                    monData[funcNo++].MaxValue = 15;
                }
            }

            //機能情報設定の最大Noを超えた分は削除しておく
            if (monData.ContainsKey(SettingFunctionIC.FUNCTION_NO_MAX + 1))
            {
                // Only the single entry one past FUNCTION_NO_MAX is checked and removed, after
                // both layouts have written their entries.
                monData.Remove(SettingFunctionIC.FUNCTION_NO_MAX + 1);
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 機能情報モニタ受信文字変換 判定
        /// </summary>
        /// <param name="rcvCmdStr">受信したMNET電文</param>
        /// <param name="op1Str">OP1</param>
        /// <param name="funcNo">機能No</param>
        /// <param name="monData">機能情報データ</param>
        /// <returns>解析の結果</returns>
        public static MnetCommandAnalyzerResult SetICFunctionMonitorResEx(string rcvCmdStr, string op1Str, ref int funcNo, ref SettingFunctionICModel monData)
        {
            // A null or empty string cannot be a response.
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            MnetCommand rxCmd = new MnetCommand(rcvCmdStr);

            //受信データの内容確認
            if (rxCmd.ToString().StartsWith(MnetRecieveCommands.SetICFunctionMonitorRes + op1Str) != true)
            {
                // The echo of op1Str is checked as in SetICFunctionMonitorRes.
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // This uses the same nibble layout as the 4-bit branch above. LowModeMountBitPattern
            // stops at OP12, giving 22 functions; the others run to OP14 for 26. No entry beyond
            // the maximum is removed here.
            int roopMax = 14;
            if (op1Str == MnetSendCommandDatas.SendOp1ValueSetICFunctionMonitorOp1ValueLowModeMountBitPattern)
            {
                roopMax = 12;
            }
            // 機能ごと4bitずつ取得する
            for (int i = 2; i <= roopMax; i++)
            {
                int nowVal = (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[i]);
                monData[funcNo].FuncValue = nowVal & 15;
                monData[funcNo++].MaxValue = 15;
                monData[funcNo].FuncValue = (nowVal >> 4) & 15;
                monData[funcNo++].MaxValue = 15;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// OPコマンド=25 ストップ弁機能情報モニタ受信文字変換 判定
        /// </summary>
        /// <param name="rxCommand">受信したMNET電文</param>
        /// <param name="hasLev">LEV有無</param>
        /// <returns>解析の結果</returns>
        public static MnetCommandAnalyzerResult SetShutOffValveRes(string rxCommand, out bool hasLev)
        {
            hasLev = false;

            // hasLev stays false on every non-OK return.
            if (IsExpectedCommand(rxCommand, MnetRecieveCommands.SetShutOffValveRes) == false)
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand rxCmd = new MnetCommand(rxCommand);
            //受信データが少ない場合はFalse
            if (rxCmd.OP.OpCount < 1)
            {
                // At least OP1 is needed, because the LEV flag is its bit 0.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // LEVがあるか
            if (rxCmd.OP.GetBit(1, 0) != 0) //対応であれば1
            {
                hasLev = true;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 機能情報設定項目監視RES(Command[72])に対応するレスポンスか解析する
        /// </summary>
        /// <param name="rcvCmdStr">受信したMNET電文</param>
        /// <param name="icModel">解析結果を格納する機能モニタリング情報モデル</param>
        /// <returns>解析の結果</returns>
        public static bool SetICFunctionItemMonitorRes(string rcvCmdStr, ref ICFunctionMonitorModel icModel)
        {
            // This overload returns false only for null or a mismatched command. Every matching
            // response returns true, with the dead-band fields set either way.
            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand rxCmd = new MnetCommand(rcvCmdStr.ToUpper());

            // 受信データの内容確認
            if ((rxCmd.HD + rxCmd.CM) != MnetRecieveCommands.SetICFunctionItemMonitorRes)
            {
                return false;
            }

            // A short response (OP14 empty) or an OP1 of Nashi means dead-band control is
            // unsupported, but parsing still counts as successful.
            if (rxCmd.OP[14] == "" || rxCmd.OP[1] == MnetRecieveDatas.Nashi) // 無し(FFH)
            {
                icModel.DeadBandValue = 0;
                icModel.CanDeadBandControl = false;
                return true;
            }

            int deadBandValue = (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[5]);

            // OP5 codes 3 to 9 map to code × 0.5; for example, 3 gives 1.5 and 9 gives 4.5. Any
            // other code means unsupported, with a value of 0.
            switch (deadBandValue)
            {
                case 3:
                    icModel.DeadBandValue = 1.5;
                    icModel.CanDeadBandControl = true;
                    break;
                case 4:
                    icModel.DeadBandValue = 2;
                    icModel.CanDeadBandControl = true;
                    break;
                case 5:
                    icModel.DeadBandValue = 2.5;
                    icModel.CanDeadBandControl = true;
                    break;
                case 6:
                    icModel.DeadBandValue = 3;
                    icModel.CanDeadBandControl = true;
                    break;
                case 7:
                    icModel.DeadBandValue = 3.5;
                    icModel.CanDeadBandControl = true;
                    break;
                case 8:
                    icModel.DeadBandValue = 4;
                    icModel.CanDeadBandControl = true;
                    break;
                case 9:
                    icModel.DeadBandValue = 4.5;
                    icModel.CanDeadBandControl = true;
                    break;
                default:
                    icModel.DeadBandValue = 0;
                    icModel.CanDeadBandControl = false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// LC SW-1 LC EEV3制御方式設定に対する機能情報設定項目監視RES(Command[72])に対応するレスポンスか解析する
        /// </summary>
        /// <param name="rcvCmdStr">受信したMNET電文</param>
        /// <param name="rcvFunctionNo">解析した結果の値(機能No)をセットするパラメータ</param>
        /// <param name="rcvValue">解析した結果の値(OP5)をセットするパラメータ</param>
        /// <returns>解析の結果</returns>
        public static MnetCommandAnalyzerResult LcFunctionItemMonitorRes(string rcvCmdStr, out int rcvFunctionNo, out int rcvValue)
        {
            rcvFunctionNo = 0;
            rcvValue = 0;

            // 受信データの内容確認
            if (IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.SetICFunctionItemMonitorRes) == false)
            {
                // Both outputs stay 0 on every non-OK return.
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            MnetCommand rxCmd = new MnetCommand(rcvCmdStr);

            // An OP1 equal to AckOk or Nashi carries no function data, so it counts as a bad
            // answer.
            if (rxCmd.OP[1] == MnetSendCommandDatas.AckOk || rxCmd.OP[1] == MnetRecieveDatas.Nashi) // Ack ok or 無し(FFH)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // 解析した結果の値をセットする
            rcvFunctionNo = (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[4]);
            // OP4 holds the function number and OP5 its value. The caller can compare the number
            // with what it requested.
            rcvValue = (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[5]);

            return MnetCommandAnalyzerResult.OK;
        }

        #endregion

        #region RES(79)

        /// <summary>
        /// コントローラ機能情報モニタリング受信文字変換 判定
        /// </summary>
        /// <param name="rcvCmdStr">受信したMNET電文</param>
        /// <param name="isValidETShiftLevelSetting">換気連動時のシフト設定の対応有無をセットするパラメータ</param>
        public static void ControllerFunctionMonRes(string rcvCmdStr, out bool isValidETShiftLevelSetting)
        {
            // There is no result code, so the caller cannot tell a missing response from a
            // function that is not supported; both leave false.
            isValidETShiftLevelSetting = false;

            if (rcvCmdStr != null)
            {
                MnetCommand rxCmd = new MnetCommand(rcvCmdStr.ToUpper());

                //受信データの内容確認
                if (rxCmd.HD + rxCmd.CM == MnetRecieveCommands.ControllerFunctionMonRes)
                {
                    //受信データの内容確認
                    if (rxCmd.OP[8] != "" && rxCmd.OP[1] != MnetRecieveDatas.Nashi) //無し(FFH)
                    {
                        // Only bit 5 (0x20) of OP8 matters. For example, a byte of 0x2F sets the
                        // flag and 0x1F does not.
                        int val = (int)Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[8]);
                        if ((val & 0x20) != 0)
                        {
                            isValidETShiftLevelSetting = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// コントローラ機能情報モニタリング受信文字変換 判定(バックアップ連動)
        /// </summary>
        /// <param name="rcvCmdStr">受信したMNET電文</param>
        /// <param name="isValidBackUpExtensionSetting">バックアップ連動有無の対応有無をセットするパラメータ</param>
        /// <returns>解析の結果</returns>
        public static MnetCommandAnalyzerResult ControllerBackUpExtensionMonRes(string rcvCmdStr, out bool isValidBackUpExtensionSetting)
        {
            isValidBackUpExtensionSetting = false;

            if (IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.ControllerFunctionMonRes) == false)
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // This parse happens after IsExpectedCommand has accepted the string, so the ToUpper
            // call receives a non-null string.
            MnetCommand rxCmd = new MnetCommand(rcvCmdStr.ToUpper());

            //受信データの内容確認
            if (rxCmd.OP[1] != MnetRecieveDatas.Nashi && rxCmd.OP.GetBit(10, 7) != 0) //無し(FFH)
            {
                // The flag needs OP1 not Nashi and bit 7 of OP10 set. No OP count is checked
                // beforehand.
                isValidBackUpExtensionSetting = true;
            }

            return MnetCommandAnalyzerResult.OK;
        }


        /// <summary>
        /// コントローラ機能情報モニタリング受信文字変換(コンプインターロック/リフSV) 判定
        /// </summary>
        /// <param name="rcvCmdStr">受信したMNET電文</param>
        /// <param name="isCompInterlock">取得した「コンプインターロック」値</param>
        /// <param name="isRefSV">取得した「リフSV」値</param>
        /// <returns>解析の結果</returns>
        public static MnetCommandAnalyzerResult ControllerCompInterlockMonRes(string rcvCmdStr, out bool isCompInterlock, out bool isRefSV)
        {
            isCompInterlock = false;
            isRefSV = false;

            if (IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.ControllerFunctionMonRes) == false)
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand rxCmd = new MnetCommand(rcvCmdStr.ToUpper());

            // OP数チェック
            if (rxCmd.OP.OpCount < 11)
            {
                // Both flags are read from OP11, so responses with fewer OPs are rejected, with
                // both outputs left false.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // 受信データの内容確認
            isRefSV = rxCmd.OP.GetBit(11, 0) != 0; // リフSV制御有無
            isCompInterlock = rxCmd.OP.GetBit(11, 1) != 0; // コンプインターロック

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// コントローラ機能情報モニタリング受信文字変換(計測) 判定
        /// </summary>
        /// <param name="rcvCmdStr">受信したMNET電文</param>
        /// <param name="isElectricPowerMeasurement">取得した「電力計測」値</param>
        /// <param name="isCopMeasurement">取得した「COP計測」値</param>
        /// <param name="isRefSV">取得した「リフSV」値</param>
        /// <returns>解析の結果</returns>
        public static MnetCommandAnalyzerResult ControllerMeasurementMonRes(string rcvCmdStr, out bool isElectricPowerMeasurement, out bool isCopMeasurement, out bool isRefSV)
        {
            isElectricPowerMeasurement = false;
            isCopMeasurement = false;
            isRefSV = false;

            if (IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.ControllerFunctionMonRes) == false)
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand rxCmd = new MnetCommand(rcvCmdStr.ToUpper());

            // OP数チェック
            if (rxCmd.OP.OpCount < 8)
            {
                // This count check ensures OP8 exists for the two measurement bits.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // 受信データの内容確認
            isElectricPowerMeasurement = (rxCmd.OP.GetBit(8, 0) != 0); // 電力計測の有無
            isCopMeasurement = (rxCmd.OP.GetBit(8, 1) != 0); // COP計測の有無
            isRefSV = rxCmd.OP.GetBit(11, 0) != 0; // リフSV制御有無

            return MnetCommandAnalyzerResult.OK;
        }

        #endregion

        #region RES(88)

        /// <summary>
        /// 運転温度選択機能情報受信文字変換 判定
        /// </summary>
        /// <param name="rcvCommand">受信したMNET電文</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <returns>解析の結果</returns>
        public static bool ICTempRangeMonRes(string rcvCommand, out double minValue, out double maxValue)
        {
            bool result = false; //返却値

            // 0 and 99 are the defaults, returned when the response is absent, mismatched or has
            // no usable bound.
            minValue = 0;
            maxValue = 99;

            // 受信電文
            if (rcvCommand != null)
            {
                MnetCommand rxCmd = new MnetCommand(rcvCommand.ToUpper());

                //受信データの内容確認
                if ((rxCmd.HD + rxCmd.CM) == MnetRecieveCommands.ICTempRangeMonRes)
                {
                    // 受信データの内容確認
                    if (rxCmd.OP[1] != "" && rxCmd.OP[1] != MnetRecieveDatas.Nashi) //無し(FFH)
                    {
                        double[] strtRangeValue = new double[2]; //Index0:最小値、Index1:最大値

                        for (int i = 0; i < 2; i++)
                        {
                            // i = 0 reads OP4 and OP5 as the minimum, and i = 1 reads OP6 and OP7
                            // as the maximum.
                            int idx = 4 + (i * 2);
                            if (rxCmd.OP[idx] != MnetRecieveDatas.Nashi && rxCmd.OP[idx + 1] != MnetRecieveDatas.Nashi)
                            {
                                int upper = int.Parse(Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[idx]).ToString());
                                int under = int.Parse(Microsoft.VisualBasic.Conversion.Val(MyDataRecieveSettings.HEXCHECK + rxCmd.OP[idx + 1]).ToString());

                                // The first byte gives hundreds (bits 4 to 6) and tens (low
                                // nibble). The second byte gives ones (high nibble) and tenths
                                // (low nibble), and bit 7 of the first byte makes the result
                                // negative. For example, 0x02 and 0x55 give 20 + 5 + 0.5 = 25.5,
                                // and 0x81 and 0x60 give -16.
                                strtRangeValue[i] = ((upper >> 4) & 7) * 100 + (upper & 15) * 10 + (under >> 4) + (under & 15) * 0.1;
                                strtRangeValue[i] *= ((upper & 0x80) != 0 ? -1 : 1);
                            }
                            else
                            {
                                // -1000 marks a missing bound. Decoding can reach at most 700 +
                                // 150 + 15 + 1.5 = 866.5 in size, so the marker cannot clash with
                                // a real value.
                                strtRangeValue[i] = -1000;
                            }
                        }

                        // A missing minimum falls back to 0, and a missing maximum falls back to
                        // 99.
                        minValue = (strtRangeValue[0] != -1000) ? strtRangeValue[0] : 0;
                        maxValue = (strtRangeValue[1] != -1000) ? strtRangeValue[1] : 99;

                        // The result is true even if both bounds were missing, in which case the
                        // defaults are returned.
                        result = true; //解析成功
                    }
                }
            }

            return result;
        }
        #endregion
    }
}
