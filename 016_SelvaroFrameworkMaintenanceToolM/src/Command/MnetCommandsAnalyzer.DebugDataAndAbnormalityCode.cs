/*
 * Parses response strings received for monitor and setting requests into result codes, flags and
 * model objects. Nearly every method follows the same path. It rejects a null or empty string,
 * upper-cases it and splits it into an MnetCommand. It then checks the header against the matching
 * MnetRecieveCommands constant, using HD+CM, a prefix of the whole text, or a prefix that includes
 * a status operand. Only after that does it read operand fields by their OP index, mostly through
 * Microsoft.VisualBasic.Conversion.Val, often after prefixing Resources.AsciiToHexString. The
 * methods share no state and can be called in any order. Caller-owned ref models and arrays are
 * modified in place only when the header matches.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// Mnetコマンド解釈クラス
    /// </summary>
    internal static partial class MnetCommandsAnalyzer
    {
        /// <summary>
        /// Mon Req Resピッキング処理
        /// </summary>
        /// <param name="rcvCommand">受信コマンド文字列</param>
        /// <param name="unitNumber">室外ユニット台数</param>
        /// <returns>正常ならOKを返す</returns>
        public static MnetCommandAnalyzerResult OCMonReqRes(string rcvCommand, out int unitNumber)
        {
            // 初期化
            unitNumber = 0;

            // 空要素の場合は除く
            if (string.IsNullOrEmpty(rcvCommand)) { return MnetCommandAnalyzerResult.NG_NoAnswer; }

            // コマンド分解
            MnetCommand cmd = new MnetCommand(rcvCommand);

            // 戻り値コマンドチェック
            if (!cmd.ToString().ToUpper().StartsWith(
                MnetRecieveCommands.MtCommandMon + Resources.OperationCode_MonNormal))
            {
                // 異常終了チェック
                if (cmd.OP[1] == Resources.OperationCode_Abnomal)
                {
                    // OP[1] is read as the status operand here; an abnormal code means a reply
                    // arrived but reported failure, which the caller sees as NG_BadAnswer rather
                    // than NG_NoAnswer. On success unitNumber is taken from OP[6] through Val
                    // without the hex prefix, and it stays 0 on every failure path.
                    return MnetCommandAnalyzerResult.NG_BadAnswer;
                }

                // それ以外は相手に届いていない為、応答なし
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // 室外機接続台数格納
            unitNumber = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[6]);

            // 正常終了
            return MnetCommandAnalyzerResult.OK;
        }


        /// <summary>
        /// 室外機自己診断M4Setのレスポンスチェック
        /// </summary>
        /// <param name="rcvCommand">受信コマンド文字列</param>
        /// <returns>正常ならtrue</returns>
        public static bool SelfCheckM4SetRes(string rcvCommand)
        {
            // nullチェック
            if (rcvCommand == null)
            {
                // Null is a failure here; an empty string is caught separately by the emptiness
                // test after upper-casing.
                return false;
            }

            // The upper-cased copy is used for both the emptiness test and the abnormal-prefix
            // test.
            string cmdUpper = rcvCommand.ToUpper();

            // 戻り値が空・異常の場合はエラー
            if (string.IsNullOrEmpty(cmdUpper) ||
                cmdUpper.StartsWith(
                    MnetRecieveCommands.SelfCheckM4Set + Resources.OperationCode_Abnomal))
            {
                // Only an empty reply, or one beginning with the self-check header followed by the
                // abnormal operation code, is rejected.
                return false;
            }
            // Any other non-empty text is accepted, including a reply whose header is not
            // SelfCheckM4Set, because no positive header match is required.
            return true;
        }


        /// <summary>
        /// F/U機能設定Monコマンドの応答をチェック、
        /// 機能設定Mon、群数・地区数設定Monコマンドのパラメータ値をMt/NETへ反映する
        /// </summary>
        /// <param name="rcvCommand">受信コマンド文字列</param>
        /// <param name="sentSettingNumber">送信コマンドの機能番号モニタの先頭番号（コマンドModeSettingMonの戻り数値位置による）</param>
        /// <param name="monitorResult">Mon結果を反映するための値のリスト</param>
        /// <returns>コマンドチェック結果 正常"OK"</returns>
        public static MnetCommandAnalyzerResult FuFunctionSettingMonRes(
            string rcvCommand, int sentSettingNumber, out List<int> monitorResult)
        {
            // monitorResult is allocated before any check, so callers never receive null; on every
            // failure path it stays empty, and on success it holds exactly 12 values.
            monitorResult = new List<int>();

            // 空要素の場合は除く
            if (string.IsNullOrEmpty(rcvCommand)) { return MnetCommandAnalyzerResult.NG_NoAnswer; }

            // 大文字に変換
            string cmdUpper = rcvCommand.ToUpper();

            // 戻り値コマンドチェック
            if (!cmdUpper.StartsWith(MnetRecieveCommands.FuFunctionSettingMon))
            {
                // The header test runs on the upper-cased string before it is split, so a reply
                // for another command is reported as no answer.
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // コマンド分解
            MnetCommand cmd = new MnetCommand(cmdUpper);

            // 異常処理
            if (cmd.OP[2] == Resources.OperationCode_Abnomal)
            {
                // In this response the status operand is OP[2], not OP[1] as in OCMonReqRes.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // Twelve consecutive function numbers starting at sentSettingNumber are reported, read
            // from operands OP[3] through OP[14].
            for (int i = 0; i < 12; i++)
            {
                // Numbers up to 250 are parsed from the reply; any number past 250 is filled with
                // 255. Example: sentSettingNumber 245 gives values for 245–250 from OP[3]–OP[8],
                // then six entries of 255 for i = 6 to 11, whose operands are not read.
                if ((sentSettingNumber + i) <= 250)
                {
                    // 機能設定Mon応答値
                    monitorResult.Add((int)Microsoft.VisualBasic.Conversion.Val(Resources.AsciiToHexString + cmd.OP[3 + i]));
                }
                else
                {
                    // 群数・地区数設定Mon応答値
                    monitorResult.Add(255);
                }
            }
            // Success is returned without checking that OP[2] carries the normal code; any status
            // other than the abnormal one passes.
            return MnetCommandAnalyzerResult.OK;
        }


        /// <summary>
        /// デバックデータMonの応答をチェック
        /// </summary>
        /// <param name="rcvCmdStr">解釈対象</param>
        /// <returns>正常ならtrue</returns>
        public static bool DebugDataMonRes(string rcvCmdStr)
        {
            // Null is rejected here; an empty string is not, and is passed on to MnetCommand.
            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand responseCommand = new MnetCommand(rcvCmdStr.ToUpper());

            //デバックデータMonが正常終了したかどうか
            if (responseCommand.HD + responseCommand.CM == MnetRecieveCommands.DebugDataMon)
            {
                // Only the header is compared; no operand or status value is inspected, so a
                // matching header alone counts as success.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 異常コードMonの応答をチェック
        /// </summary>
        /// <param name="rcvCmdStr">解釈対象</param>
        /// <returns>正常ならtrue</returns>
        public static bool AbnormalityCodeMonRes(string rcvCmdStr)
        {
            // Same shape as DebugDataMonRes, but the expected header is ErrorHistoryMon.
            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand responseCommand = new MnetCommand(rcvCmdStr.ToUpper());

            //機器情報Monが正常終了したかどうか
            if (responseCommand.HD + responseCommand.CM == MnetRecieveCommands.ErrorHistoryMon)
            {
                // Success means only that the header matches; the overloads below also decode the
                // abnormality bit and code.
                return true;
            }
            return false;
        }

        /// <summary>
        /// ハードウェア情報を解釈
        /// </summary>
        /// <param name="rcvCmdStr">解釈対象</param>
        /// <param name="currentSetting">IO接点の現在接続状態</param>
        /// <param name="nextSetting">IO接点の次回接続状態</param>
        /// <returns>ハードウェア情報が正しいならtrue</returns>
        public static bool HardWareMonRes(string rcvCmdStr, out OldCdSlot.IOSetting[] currentSetting, out OldCdSlot.IOSetting[] nextSetting)
        {
            // Both arrays are allocated before the null check, so callers always get ten entries;
            // on failure every entry keeps the enum's default value.
            currentSetting = new OldCdSlot.IOSetting[10];
            nextSetting = new OldCdSlot.IOSetting[10];

            //渡ってきた文字列が空ならfalse
            if (rcvCmdStr == null)
            {
                return false;
            }

            //設定状態・接続パターンを抜き取り
            MnetCommand responseCommand = new MnetCommand(rcvCmdStr.ToUpper());

            //機器情報Monが正常終了したかどうか
            if (responseCommand.HD + responseCommand.CM == MnetRecieveCommands.HardWareMon)
            {
                // Each 10-bit mask is split across two operands: one operand supplies the low byte
                // and the low two bits of another supply bits 8 and 9. The current-setting active
                // mask uses OP[4] and OP[6].
                int lsb = (int)Microsoft.VisualBasic.Conversion.
                    Val(Resources.AsciiToHexString + responseCommand.OP[4]);
                // Masking with 0x3 keeps two bits before they are shifted to positions 8 and 9,
                // which cover contacts 9 and 10. Example: OP[4] parsing to 0x05 and OP[6] to 0x02
                // give cActive = 0x205, marking contacts 1, 3 and 10 active.
                int msb = ((int)Microsoft.VisualBasic.Conversion.
                    Val(Resources.AsciiToHexString + responseCommand.OP[6]) & 0x3) << 8;
                int cActive = lsb | msb;
                // The next-setting active mask pairs OP[5] with OP[7], interleaved with the
                // current-setting pair OP[4]/OP[6].
                lsb = (int)Microsoft.VisualBasic.Conversion.
                    Val(Resources.AsciiToHexString + responseCommand.OP[5]);
                msb = ((int)Microsoft.VisualBasic.Conversion.
                    Val(Resources.AsciiToHexString + responseCommand.OP[7]) & 0x3) << 8;
                int nActive = lsb | msb;

                // Direction masks use the same layout: the current direction comes from OP[8] and
                // OP[10].
                lsb = (int)Microsoft.VisualBasic.Conversion.
                    Val(Resources.AsciiToHexString + responseCommand.OP[8]);
                msb = ((int)Microsoft.VisualBasic.Conversion.
                    Val(Resources.AsciiToHexString + responseCommand.OP[10]) & 0x3) << 8;
                int cIO = lsb | msb;
                // The next-setting direction comes from OP[9] and OP[11].
                lsb = (int)Microsoft.VisualBasic.Conversion.
                    Val(Resources.AsciiToHexString + responseCommand.OP[9]);
                msb = ((int)Microsoft.VisualBasic.Conversion.
                    Val(Resources.AsciiToHexString + responseCommand.OP[11]) & 0x3) << 8;
                int nIO = lsb | msb;


                //接点１～１０の設定有無を求める
                for (int i = 0; i < 10; i++)
                {
                    // Bit i of the active mask decides whether contact i+1 is used at all; only
                    // then does the direction mask matter.
                    if (((cActive >> i) & 1) == 1)
                    {
                        // A set direction bit means output and a clear one input. With cActive =
                        // 0x205 and cIO = 0x004, contact 1 is Input, contact 3 Output, contact 10
                        // Input and all others None.
                        if (((cIO >> i) & 1) == 1)
                        {
                            currentSetting[i] = OldCdSlot.IOSetting.Output;
                        }
                        else
                        {
                            currentSetting[i] = OldCdSlot.IOSetting.Input;
                        }
                    }
                    else
                    {
                        // An inactive contact is None whatever its direction bit says.
                        currentSetting[i] = OldCdSlot.IOSetting.None;
                    }
                }
                // The next-setting array is built the same way from nActive and nIO.
                for (int i = 0; i < 10; i++)
                {
                    if (((nActive >> i) & 1) == 1)
                    {
                        if (((nIO >> i) & 1) == 1)
                        {
                            nextSetting[i] = OldCdSlot.IOSetting.Output;
                        }
                        else
                        {
                            nextSetting[i] = OldCdSlot.IOSetting.Input;
                        }
                    }
                    else
                    {
                        nextSetting[i] = OldCdSlot.IOSetting.None;
                    }
                }
                // true is returned whenever the header matches; operand values are not
                // range-checked.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 接点割付情報を解釈
        /// </summary>
        /// <param name="rcvCmdStr">解釈対象</param>
        /// <param name="contactSetting">接点の機能分類と仮想アドレスのリスト</param>
        /// <returns>接点割付情報が正しいならtrue</returns>
        public static bool ContactAssignmentMonRes(string rcvCmdStr, out OldCdContact[] contactSetting)
        {
            // Six contact objects are created up front, so every element is non-null even when
            // parsing fails; their properties then keep whatever the OldCdContact constructor
            // sets.
            contactSetting = new OldCdContact[6];
            for (int i = 0; i < 6; i++)
            {
                contactSetting[i] = new OldCdContact();
            }

            //渡ってきた文字列が空ならfalse
            if (rcvCmdStr == null)
            {
                return false;
            }

            //設定状態・接続パターンを抜き取り
            MnetCommand responseCommand = new MnetCommand(rcvCmdStr.ToUpper());

            //機器情報Monが正常終了したかどうか
            if (responseCommand.HD + responseCommand.CM == MnetRecieveCommands.ContactAssignmentMon)
            {
                //設定状態・接続パターン
                for (int i = 0; i < 6; i++)
                {
                    // Each contact uses two adjacent operands starting at OP[3]: contact 0 reads
                    // OP[3] and OP[4], and contact 5 reads OP[13] and OP[14].
                    int index = 3 + i * 2;
                    // The first operand of the pair is hex-parsed into the function number.
                    contactSetting[i].FunctionNumber = (int)Microsoft.VisualBasic.Conversion.
                        Val(Resources.AsciiToHexString + responseCommand.OP[index]);
                    // The second operand of the pair is parsed the same way into the virtual
                    // address.
                    contactSetting[i].VirtualAddress =
                        (int)Microsoft.VisualBasic.Conversion.Val(Resources.AsciiToHexString + responseCommand.OP[index + 1]);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 異常情報を解釈
        /// </summary>
        /// <param name="rcvCmdStr">解釈対象</param>
        /// <param name="function">接点の機能</param>
        /// <param name="state">接点の状態</param>
        /// <param name="abnormalCode">異常情報</param>
        /// <returns>正しければtrue</returns>
        public static bool VdAbnormalCodeMonRes(string rcvCmdStr,
            OldCdContact.FunctionCategory function, out OldVdInputOutputModel.ContactState state, out int abnormalCode)
        {
            // Outputs start at None and 0, which is what callers see on every false return.
            state = OldVdInputOutputModel.ContactState.None;
            abnormalCode = 0;

            // Unlike most methods here, both null and empty are rejected explicitly.
            if (rcvCmdStr == null || rcvCmdStr == "")
            {
                return false;
            }

            MnetCommand responseCommand = new MnetCommand(rcvCmdStr.ToUpper());

            //機器情報Monが正常終了したかどうか
            if (responseCommand.HD + responseCommand.CM == MnetRecieveCommands.ErrorHistoryMon)
            {
                string abnormalCodeStr;
                // Only the two abnormal contact categories are decoded, and each has its own
                // expected code string in Resources.
                if (function == OldCdContact.FunctionCategory.Abnormal1)
                {
                    abnormalCodeStr = Resources.ContactState_Abnormal1;
                }
                else if (function == OldCdContact.FunctionCategory.Abnormal2)
                {
                    abnormalCodeStr = Resources.ContactState_Abnormal2;
                }
                else
                {
                    // Any other function category returns false even though the header matched,
                    // leaving state as None.
                    return false;
                }

                // Bit 0x4 of the hex-parsed OP[1] gates the check; when it is clear the contact is
                // Normal without the code operands being read.
                if (((int)Microsoft.VisualBasic.Conversion.Val(Resources.AsciiToHexString + responseCommand.OP[1]) & 0x4) != 0)
                {
                    // OP[6] and OP[7] are joined, and the result must equal either the category's
                    // own code or the generic Resources.AbnormalCode_Occurrence to count as
                    // abnormal.
                    if (responseCommand.OP[6] + responseCommand.OP[7] == abnormalCodeStr
                        || responseCommand.OP[6] + responseCommand.OP[7] == Resources.AbnormalCode_Occurrence)
                    {
                        state = OldVdInputOutputModel.ContactState.Abnormal;
                        // The numeric code comes from formatting OP[6] and OP[7] with
                        // Resources.StringFormatArgument and passing the result through Val, so it
                        // is set only when the state is Abnormal.
                        abnormalCode = (int)Microsoft.VisualBasic.Conversion.
                            Val(string.Format(Resources.StringFormatArgument,
                            responseCommand.OP[6], responseCommand.OP[7]));
                    }
                    else
                    {
                        // The bit is set but the code matches neither accepted value, so the
                        // contact is reported Normal and abnormalCode stays 0.
                        state = OldVdInputOutputModel.ContactState.Normal;
                    }
                }
                else
                {
                    state = OldVdInputOutputModel.ContactState.Normal;
                }

                // true means the reply was decoded, not that the contact is healthy; state carries
                // that.
                return true;
            }
            return false;
        }


        /// <summary>
        /// ディップスイッチ設定Monの応答をチェック
        /// 自動アドレストールで使用
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns>正常ならtrue</returns>
        public static bool DipSwitchMonReqRes(string rcvCommand, ref Dictionary<int, DipSwitchSettingModel> data)
        {
            // Null is rejected, and the dictionary is not touched on any false return.
            if (rcvCommand == null)
            {
                return false;
            }

            //ディップスイッチ設定Mon応答
            MnetCommand responseCommand = new MnetCommand(rcvCommand.ToUpper());

            //機器情報Monが正常終了したかどうか
            if (responseCommand.HD + responseCommand.CM == MnetRecieveCommands.DipSwitchMon &&
                responseCommand.OP[1] == Resources.COSTime_Test)
            {
                //SW6：SET機アドレス設定モード
                data[1] = DipSwitchSettingModel.Parse(responseCommand.OP[2]);
                //群管理装置アドレス設定
                data[2] = DipSwitchSettingModel.Parse(responseCommand.OP[3]);
                //データ伝送装置アドレス設定
                data[3] = DipSwitchSettingModel.Parse(responseCommand.OP[4]);
                //SET機アドレス設定(10桁)
                data[8] = DipSwitchSettingModel.Parse(responseCommand.OP[5]);
                //SET機アドレス設定(1桁)
                data[9] = DipSwitchSettingModel.Parse(responseCommand.OP[6]);
                // The header must match and OP[1] must equal Resources.COSTime_Test. Only keys 1,
                // 2, 3, 8 and 9 are written, through the indexer, which adds a missing key or
                // replaces an existing one; other entries are left as they were.
                return true;
            }
            return false;
        }



        /// <summary>
        /// Pt100検知Monコマンドの応答をチェック
        /// </summary>
        /// <param name="rcvCommand">受信コマンド文字列</param>
        /// <param name="measuredValue">センサー値</param>
        /// <returns>正常ならtrue</returns>
        public static bool Pt100DetectionMonReqRes(string rcvCommand, ref string[] measuredValue)
        {
            // On every false return measuredValue is left as the caller passed it.
            if (rcvCommand == null)
            {
                return false;
            }

            //Pt100検知Mon応答
            MnetCommand responseCommand = new MnetCommand(rcvCommand.ToUpper());

            //機器情報Monが正常終了したかどうか
            if (responseCommand.HD + responseCommand.CM + responseCommand.OP[1] ==
                MnetRecieveCommands.Pt100DetectionMon + Resources.Pt100Code_Normal)
            {
                //センサー値(乾球温度)
                if (responseCommand.OP[2] + responseCommand.OP[3] == Resources.Temperature_Identification)
                {
                    // Each reading is two operands joined; when the pair equals
                    // Resources.Temperature_Identification it is replaced by
                    // Resources.Temperature_ConvertValue instead of being copied.
                    measuredValue[0] = Resources.Temperature_ConvertValue;
                }
                else
                {
                    // Otherwise the joined operand text is stored unparsed, so callers receive
                    // strings, not numbers.
                    measuredValue[0] = responseCommand.OP[2] + responseCommand.OP[3];
                }

                //センサー値(湿球温度)
                if (responseCommand.OP[4] + responseCommand.OP[5] == Resources.Temperature_Identification)
                {
                    // The second reading comes from OP[4] and OP[5] under the same substitution
                    // rule.
                    measuredValue[1] = Resources.Temperature_ConvertValue;
                }
                else
                {
                    measuredValue[1] = responseCommand.OP[4] + responseCommand.OP[5];
                }
                //センサー値(R＆O温度)
                if (responseCommand.OP[6] + responseCommand.OP[7] == Resources.Temperature_Identification)
                {
                    // The third reading comes from OP[6] and OP[7] under the same substitution
                    // rule.
                    measuredValue[2] = Resources.Temperature_ConvertValue;

                }
                else
                {
                    measuredValue[2] = responseCommand.OP[6] + responseCommand.OP[7];
                }
                // The caller's array must have at least three elements; this method neither
                // allocates nor resizes it.
                return true;
            }

            return false;
        }


        /// <summary>
        /// java対応
        /// デバックデータMonの応答をチェック
        /// </summary>
        /// <param name="rcvCmdStr">解釈対象</param>
        /// <returns>正常ならtrue</returns>
        public static bool OldDebugDataMonRes(string rcvCmdStr, out DebugDataModel debugData)
        {
            // debugData stays null on every false return, so callers must check the result before
            // using it.
            debugData = null;

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand responseCommand = new MnetCommand(rcvCmdStr.ToUpper());

            //機器情報Monが正常終了したかどうか
            if (responseCommand.HD + responseCommand.CM == MnetRecieveCommands.DebugDataMon)
            {
                debugData = new DebugDataModel();
                string value = responseCommand.OP[1];
                // OP[1] through OP[6] are each matched against a few resource codes, and an
                // unmatched value maps to that field's None member instead of failing the parse.
                if (value == Resources.OperationCode_Normal)
                {
                    debugData.DebugDataState = DebugDataModel.DebugDataStateKind.Normal;
                }
                else if (value == Resources.OperationCode_Abnomal)
                {
                    debugData.DebugDataState = DebugDataModel.DebugDataStateKind.Abnormality;
                }
                else
                {
                    debugData.DebugDataState = DebugDataModel.DebugDataStateKind.None;
                }

                value = responseCommand.OP[2];
                if (value == Resources.OperationCode_Normal)
                {
                    // Resources.COSTime_Abnormal selects the second option in several different
                    // fields, so a code's meaning depends on which operand it appears in.
                    debugData.PoweRecovery = DebugDataModel.PoweRecoveryKind.ResumeAfterStop;
                }
                else if (value == Resources.COSTime_Abnormal)
                {
                    debugData.PoweRecovery = DebugDataModel.PoweRecoveryKind.ResumeAfterState;
                }
                else
                {
                    debugData.PoweRecovery = DebugDataModel.PoweRecoveryKind.None;
                }

                value = responseCommand.OP[3];
                // OP[3] is the only field with four recognised codes, selecting 10 seconds, 1
                // minute, 3 minutes or 10 minutes in the order checked.
                if (value == Resources.OperationCode_Normal)
                {
                    debugData.COSMonitoringTime = DebugDataModel.COSMonitoringTimeKind.TenSecond;//10秒
                }
                else if (value == Resources.COSTime_Abnormal)
                {
                    debugData.COSMonitoringTime = DebugDataModel.COSMonitoringTimeKind.OneMinute;//1分
                }
                else if (value == Resources.COSTime_Standard)
                {
                    debugData.COSMonitoringTime = DebugDataModel.COSMonitoringTimeKind.ThreeMinute;//3分
                }
                else if (value == Resources.COSTime_Test)
                {
                    debugData.COSMonitoringTime = DebugDataModel.COSMonitoringTimeKind.TenMinute;//10分
                }
                else
                {
                    debugData.COSMonitoringTime = DebugDataModel.COSMonitoringTimeKind.None;
                }

                value = responseCommand.OP[4];
                if (value == Resources.OperationCode_Normal)
                {
                    //"Stop":停止
                    debugData.ResetAbnormality = DebugDataModel.ResetAbnormalityKind.Stop;
                }
                else if (value == Resources.COSTime_Abnormal)
                {
                    //"Level":ﾚﾍﾞﾙ入力
                    debugData.ResetAbnormality = DebugDataModel.ResetAbnormalityKind.LevelInput;
                }
                else
                {
                    debugData.ResetAbnormality = DebugDataModel.ResetAbnormalityKind.None;
                }

                value = responseCommand.OP[5];
                if (value == Resources.OperationCode_Normal)
                {
                    //通常
                    debugData.DispMode = DebugDataModel.DispModeKind.Usual;
                }
                else if (value == Resources.COSTime_Abnormal)
                {
                    //出荷Checkﾓｰﾄﾞ
                    debugData.DispMode = DebugDataModel.DispModeKind.DeliverCheckMode;
                }
                else
                {
                    debugData.DispMode = DebugDataModel.DispModeKind.None;
                }

                value = responseCommand.OP[6];
                if (value == Resources.OperationCode_Normal)
                {
                    debugData.SW35V = DebugDataModel.SW35Kind.TestMode;
                }
                else if (value == Resources.COSTime_Abnormal)
                {
                    //交換時間設定
                    debugData.SW35V = DebugDataModel.SW35Kind.CoseTimeSet;
                }
                else
                {
                    debugData.SW35V = DebugDataModel.SW35Kind.None;
                }


                // The two SW33 values are hex-parsed from OP[7] and OP[8] without any range check.
                debugData.SW33OperationValue = (int)Microsoft.VisualBasic.Conversion.
                    Val(Resources.AsciiToHexString + responseCommand.OP[7]);

                debugData.SW33PhysicalValue = (int)Microsoft.VisualBasic.Conversion.
                    Val(Resources.AsciiToHexString + responseCommand.OP[8]);

                // true is returned whenever the header matches, even if every enum field ended up
                // None.
                return true;
            }
            return false;
        }

        /// <summary>
        /// java対応
        /// 異常コードMonの応答をチェック
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <returns>正常ならtrue</returns>
        public static bool AbnormalityCodeMonRes(string rcvCmdStr, out AbnormalityCodeModel abnormalityCode)
        {
            // abnormalityCode stays null on every false return.
            abnormalityCode = null;
            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand responseCommand = new MnetCommand(rcvCmdStr.ToUpper());

            //機器情報Monが正常終了したかどうか
            if (responseCommand.HD + responseCommand.CM == MnetRecieveCommands.ErrorHistoryMon)
            {
                abnormalityCode = new AbnormalityCodeModel();
                //ビット有りの場合
                if (((int)Microsoft.VisualBasic.Conversion.Val(Resources.AsciiToHexString + responseCommand.OP[1]) & 0x4) == 0x4)
                {
                    // Bit 0x4 of the hex-parsed OP[1] set means an abnormality is present; when it
                    // is clear the state is Resume.
                    abnormalityCode.AbnormalityState = AbnormalityCodeModel.AbnormalityStateKind.Abnormality;
                }
                else
                {
                    abnormalityCode.AbnormalityState = AbnormalityCodeModel.AbnormalityStateKind.Resume;
                }

                // The code is decoded from OP[6] and OP[7] in both states, so a resumed reply
                // still carries a code value.
                abnormalityCode.AbnormalityCode = (int)Microsoft.VisualBasic.Conversion.Val(string.Format(
                    Resources.StringFormatArgument, responseCommand.OP[6], responseCommand.OP[7]));
                return true;
            }
            return false;
        }

        /// <summary>
        /// 異常コードMonの応答をチェック
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <returns>正常ならtrue</returns>
        public static bool AbnormalityCodeMonRes(string rcvCmdStr, out bool isAbnormality, out string abnormalityCode)
        {
            // 初期化
            isAbnormality = false;
            // Both outputs keep these initial values unless the bit test below passes, even when
            // true is returned.
            abnormalityCode = "";

            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return false;
            }

            MnetCommand responseCommand = new MnetCommand(rcvCmdStr.ToUpper());

            //機器情報Monが正常終了したかどうか
            if (!responseCommand.ToString().StartsWith(MnetRecieveCommands.ErrorHistoryMon))
            {
                // This overload matches the header as a prefix of the whole command text instead
                // of comparing HD+CM for equality.
                return false;
            }

            // At least one operand is required because the bits of OP[1] are read next.
            if (responseCommand.OP.OpCount < 1)
            {
                return false;
            }

            //ビット有りの場合
            if (responseCommand.OP.GetBit(1, 4) != 0 && responseCommand.OP.OpCount >= 7)
            {
                // 異常検知：bit.0がON、または 異常の復帰フラグがOFF
                isAbnormality = (responseCommand.OP.GetBit(1, 0) != 0)
                    || responseCommand.OP.GetBit(1, 3) != 1;

                // The code is kept as the raw joined text of OP[6] and OP[7], and these reads
                // happen only when OpCount is at least 7. With bit 4 of OP[1] set, bit 0 clear and
                // bit 3 set, isAbnormality is false but the code is still filled; clearing bit 3
                // makes it true.
                abnormalityCode = responseCommand.OP[6] + responseCommand.OP[7];
            }

            // true also covers a matched header with bit 4 clear, in which case isAbnormality is
            // false and the code is empty.
            return true;
        }


        /// <summary>
        /// java対応
        /// EC接続情報1Monの応答をチェック
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <returns>チェック結果</returns>
        public static MonitorCommandResponseCheckKind EcConnectInfo1MonRes(string rcvCmdStr, ref ConnectionInfoEcModel connectionInfoEcModel)
        {
            // Null or empty maps to NoResponse and leaves the model unchanged.
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return MonitorCommandResponseCheckKind.NoResponse;
            }

            //EC接続情報Mon応答
            MnetCommand responseCommand = new MnetCommand(rcvCmdStr.ToUpper());

            //モニタ情報のチェック
            if (responseCommand.HD + responseCommand.CM == MnetRecieveCommands.EcConnectInfo1Mon)
            {
                //IPアドレス
                connectionInfoEcModel.IPAddress = string.Format(Resources.IPAddessFormat
                    , (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[3])),
                    (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[4])),
                    (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[5])),
                    (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[6])));

                //サブネットマスク
                connectionInfoEcModel.SubNetMask = string.Format(Resources.IPAddessFormat
                    , (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[7])),
                    (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[8])),
                    (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[9])),
                    (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[10])));

                //GWアドレス
                connectionInfoEcModel.GWAddress = string.Format(Resources.IPAddessFormat
                    , (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[11])),
                    (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[12])),
                    (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[13])),
                    (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[14])));
            }
            else
            {
                // A different header is also NoResponse; this method has no separate result for an
                // abnormal reply.
                return MonitorCommandResponseCheckKind.NoResponse;
            }
            // IPAddress, SubNetMask and GWAddress have been overwritten from OP[3]–OP[6],
            // OP[7]–OP[10] and OP[11]–OP[14]. Each octet was formatted with IPAddessElementFormat
            // and passed through Val, and the four integers were then combined with
            // IPAddessFormat.
            return MonitorCommandResponseCheckKind.OK;
        }

        /// <summary>
        /// java対応
        /// EC接続情報2Monの応答をチェック
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <returns>チェック結果</returns>
        public static MonitorCommandResponseCheckKind EcConnectInfo2MonRes(string rcvCmdStr, ref ConnectionInfoEcModel connectionInfoEcModel)
        {
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return MonitorCommandResponseCheckKind.NoResponse;
            }

            //EC接続情報Mon応答
            MnetCommand responseCommand = new MnetCommand(rcvCmdStr.ToUpper());

            //機器情報Monのチェック
            if (responseCommand.HD + responseCommand.CM == MnetRecieveCommands.EcConnectInfo2Mon)
            {
                //SWバージョン
                //メジャーバージョンは、SW-Verにてレスポンスされる通信コマンドの１バイト目
                //マイナーバージョンは、SW-Verにてレスポンスされる通信コマンドの２バイト目をコンパイル年+月+日の順に編集し、右ゼロサプレスする
                connectionInfoEcModel.SWVersion = string.Format(Resources.SwVersionFormat_1
                    , (int)Microsoft.VisualBasic.Conversion.Val(responseCommand.OP[3])
                    , (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.SwVersionFormat_2
                    , responseCommand.OP[4]
                    , responseCommand.OP[5])));

                //DBバージョン
                connectionInfoEcModel.DBNo = string.Format(Resources.DbNoFormat
                    , (int)Microsoft.VisualBasic.Conversion.Val(responseCommand.OP[6]));
            }
            else
            {
                // A header mismatch is reported as NoResponse and leaves SWVersion and DBNo
                // unchanged.
                return MonitorCommandResponseCheckKind.NoResponse;
            }
            // On OK, SWVersion combines the major number parsed from OP[3] with a minor number
            // built from OP[4] and OP[5] through SwVersionFormat_2 and Val. DBNo comes from OP[6]
            // through Val.
            return MonitorCommandResponseCheckKind.OK;
        }

        /// <summary>
        /// java対応
        /// Jouiモニター情報を解釈します。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static MonitorCommandResponseCheckKind JouiMonRes(string rcvCmdStr, int index, ref ConnectionInfoEcModel connectionInfoEcModel)
        {
            // The emptiness test runs before the index check, so an empty reply returns NoResponse
            // even when the index is out of range.
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return MonitorCommandResponseCheckKind.NoResponse;
            }

            // The index argument selects the expected header by position: 0 expects Joui1Mon and 4
            // expects Joui5Mon.
            string[] jouiCommands = new string[]
            {
                MnetRecieveCommands.Joui1Mon, MnetRecieveCommands.Joui2Mon, MnetRecieveCommands.Joui3Mon,
                MnetRecieveCommands.Joui4Mon, MnetRecieveCommands.Joui5Mon
            };

            // An out-of-range index becomes an ArgumentException here, before jouiCommands or
            // EcConnectInfo is indexed with it.
            if (index < 0 || index >= jouiCommands.Length)
            {
                throw new ArgumentException(Resources.ArgumentException);
            }

            MnetCommand responseCommand = new MnetCommand(rcvCmdStr.ToUpper());

            //モニタ情報のチェック
            if (responseCommand.HD + responseCommand.CM != jouiCommands[index])
            {
                // A reply for a different Joui slot is also treated as no response, and that
                // slot's entry is left untouched.
                return MonitorCommandResponseCheckKind.NoResponse;
            }

            //接続状態
            if (responseCommand.OP[12] == Resources.OperationCode_Abnomal)
            {
                // OP[12] carrying the abnormal code marks the slot as unconnected: its text fields
                // are cleared and OK is returned without the address operands being read.
                connectionInfoEcModel.EcConnectInfo[index].IPAddress = "";
                connectionInfoEcModel.EcConnectInfo[index].Attribute = "";
                connectionInfoEcModel.EcConnectInfo[index].DBNo = "";
                connectionInfoEcModel.EcConnectInfo[index].ConnectState = Resources.ConnectionInfoEc_ConnState_Unconnecting;

                //レスポンス処理終了
                return MonitorCommandResponseCheckKind.OK;
            }

            //IPアドレス
            connectionInfoEcModel.EcConnectInfo[index].IPAddress = string.Format(Resources.IPAddessFormat
                , (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[3])),
                (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[4])),
                (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[5])),
                (int)Microsoft.VisualBasic.Conversion.Val(string.Format(Resources.IPAddessElementFormat, responseCommand.OP[6])));

            //属性
            connectionInfoEcModel.EcConnectInfo[index].Attribute = string.Format(Resources.JouiAttributeFormat
                , responseCommand.OP[7], responseCommand.OP[8], responseCommand.OP[9]);
            // The attribute formatted from OP[7]–OP[9] is compared with
            // Resources.JouiAttributeInitalizeValue by string.Compare, which is culture-sensitive
            // and case-sensitive; an exact match is stored as empty.
            if (string.Compare(connectionInfoEcModel.EcConnectInfo[index].Attribute, Resources.JouiAttributeInitalizeValue) == 0)
            {
                connectionInfoEcModel.EcConnectInfo[index].Attribute = "";
            }

            //DBバージョン
            connectionInfoEcModel.EcConnectInfo[index].DBNo = string.Format(Resources.DbNoFormat
                , responseCommand.OP[10]);

            // DBNo above is the raw OP[10] text placed into DbNoFormat, not a Val-parsed number as
            // in EcConnectInfo2MonRes. The normal code in OP[12] means waiting for connection, and
            // any other value reaching this point means connecting.
            connectionInfoEcModel.EcConnectInfo[index].ConnectState = Resources.ConnectionInfoEc_ConnState_WaitForConnection;
            if (responseCommand.OP[12] != Resources.OperationCode_Normal)
            {
                connectionInfoEcModel.EcConnectInfo[index].ConnectState = Resources.ConnectionInfoEc_ConnState_Connecting;
            }

            return MonitorCommandResponseCheckKind.OK;
        }

        /// <summary>
        /// ディップスイッチ設定(FU)のレスポンスチェック
        /// </summary>
        /// <param name="rcvCommand">受信したコマンド文字列</param>
        /// <param name="dipSwitchValue">ディップスイッチ設定</param>
        /// <returns>ディップスイッチ設定チェック結果 正常：true</returns>
        public static bool DipSwitchFUMonRes(string rcvCommand, ref bool[,] dipSwitchValue, out DipSwitchBoardDisplayModel displayModel)
        {
            // displayModel is always a new instance, so callers get a non-null model even on
            // false; its Enable stays at the constructor's value until set below.
            displayModel = new DipSwitchBoardDisplayModel();
            // 空要素の場合は除く
            if (string.IsNullOrEmpty(rcvCommand))
            {
                return false;
            }

            //長さチェックによる簡易片肺。もっと細かく種別判定するなら、64バイト目の設定切替フラグを見る必要あり
            if (rcvCommand.Length < 24)
            {
                // Replies shorter than 24 characters are rejected before parsing as a coarse form
                // check.
                return false;
            }

            // 先頭６文字が規定と異なる場合走査異常とみなす
            if (!rcvCommand.StartsWith(MnetRecieveCommands.FUSwitchMon))
            {
                // This prefix test runs on the original string, not on the upper-cased copy used
                // to build cmd, so a lower-case reply fails here.
                return false;
            }

            //Mon応答
            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());

            // カスタム表示有無判定
            displayModel.Enable = DipSwitchBoardDisplayModel.IsSupportDipSwitchCustomDisplay(BoardKind.FU, cmd);

            // Per-switch display entries are added only when the board reports support for the
            // custom display. The last argument matches the number of bits decoded below for each
            // switch: 10 for SW1–SW5, 2 for SW6 and 4 for JP.
            if (displayModel.Enable)
			{
                displayModel.AddDisplayModel(cmd, SwitchKind.SW1, 12, 0, 10);
                displayModel.AddDisplayModel(cmd, SwitchKind.SW2, 12, 1, 10);
                displayModel.AddDisplayModel(cmd, SwitchKind.SW3, 12, 2, 10);
                displayModel.AddDisplayModel(cmd, SwitchKind.SW4, 12, 3, 10);
                displayModel.AddDisplayModel(cmd, SwitchKind.SW5, 12, 4, 10);
                displayModel.AddDisplayModel(cmd, SwitchKind.SW6, 12, 5, 2);
                displayModel.AddDisplayModel(cmd, SwitchKind.JP, 12, 6, 4);
            }

            //ディップスイッチ設定取り出し
            for (int j = 0; j < 8; j++)
            {
                // Row r of dipSwitchValue is one switch and column j its bit. Bits 0–7 of SW1–SW4
                // come from OP[6]–OP[9], while SW5 takes its low byte from OP[5].
                dipSwitchValue[0, j] = (cmd.OP.GetBit(6, j) == 1);//SW1
                dipSwitchValue[1, j] = (cmd.OP.GetBit(7, j) == 1);//SW2
                dipSwitchValue[2, j] = (cmd.OP.GetBit(8, j) == 1);//SW3
                dipSwitchValue[3, j] = (cmd.OP.GetBit(9, j) == 1);//SW4
                dipSwitchValue[4, j] = (cmd.OP.GetBit(5, j) == 1);//SW5
            }

            // Bits 8 and 9 of SW1–SW4 are packed two per switch into OP[10]: bits 0–1 belong to
            // SW1, 2–3 to SW2, 4–5 to SW3 and 6–7 to SW4.
            for (int j = 0; j < 2; j++)
            {
                dipSwitchValue[0, j + 8]
                    = (cmd.OP.GetBit(10, j) == 1);//SW1
            }
            for (int j = 2; j < 4; j++)
            {
                // The column offset moves each pair to columns 8 and 9; for SW2, j = 2 lands in
                // column 8 and j = 3 in column 9.
                dipSwitchValue[1, j + 6]
                    = (cmd.OP.GetBit(10, j) == 1);//SW2
            }
            for (int j = 4; j < 6; j++)
            {
                dipSwitchValue[2, j + 4]
                    = (cmd.OP.GetBit(10, j) == 1);//SW3
                // SW5's bits 8 and 9 come from bits 4 and 5 of OP[4], not from OP[10].
                dipSwitchValue[4, j + 4]
                    = (cmd.OP.GetBit(4, j) == 1);//SW5
            }
            for (int j = 6; j < 8; j++)
            {
                dipSwitchValue[3, j + 2]
                    = (cmd.OP.GetBit(10, j) == 1);//SW4
                // SW6 has only two bits, taken from bits 6 and 7 of OP[4] into columns 0 and 1.
                // Together with the row-14 write below, the caller's array needs at least 15 rows
                // and 10 columns.
                dipSwitchValue[5, j - 6] = (cmd.OP.GetBit(4, j) == 1);//SW6
            }

            // Row 14, columns 0–3 are filled from OP[11] only when the JP entry is enabled in the
            // display model; otherwise that row keeps the caller's values.
            if (displayModel.Enable && displayModel[SwitchKind.JP].Enable)
            {
                //基板型式設定用途
                for (int i = 0; i < 4; i++)
                {
                    dipSwitchValue[14, i] = (cmd.OP.GetBit(11, i) == 1);
                }
            }
            // true is returned once the length and header checks pass; individual bits are not
            // validated.
            return true;
        }
    }
}
