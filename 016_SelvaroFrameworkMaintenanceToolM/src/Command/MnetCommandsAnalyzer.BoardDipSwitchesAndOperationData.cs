/*
 * Decodes received Mnet reply strings into dip-switch bit grids, compressor run-time totals,
 * feature-support flags, monitor-target command lists, frame layout data and stored-data
 * timestamps. Each public method first vets the reply: an empty check, a minimum length, a prefix
 * or regex match, or CheckResponse/IsExpectedCommand. It then wraps the reply in an MnetCommand
 * and reads numbered OP fields, either as hex or decimal strings or bit by bit through OP.GetBit.
 * The dip-switch methods write into a caller-owned bool[,] indexed [switch row, bit column] and
 * leave it unchanged when the reply is rejected. CompTotalTimeMonRes takes the
 * FunctionIdentifyMonResModel built by FunctionIdentifyMonRes and reads its CanLumpMonitor, so the
 * identify reply has to be decoded first.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    static partial class MnetCommandsAnalyzer
    {
        #region ディップスウィッチ

        /// <summary>
        /// スクランブル基板ディップスウィッチ取得対象コマンド応答解析
        /// </summary>
        /// <param name="rcvCommand">受信電文</param>
        /// <param name="dipSwitchValue">SW値保持配列</param>
        /// <param name="displayModel">SW情報保持クラス</param>
        /// <returns>SW情報を取得できた場合はtrue</returns>
        public static bool DipSwitchLCMonRes(string rcvCommand, ref bool[,] dipSwitchValue, out DipSwitchBoardDisplayModel displayModel)
        {
            // displayModel is created before any check, so callers get a non-null model even when
            // the method returns false.
            displayModel = new DipSwitchBoardDisplayModel();

            // Three gates make the method return false without touching dipSwitchValue: an empty
            // reply, a reply shorter than 20 characters, or one that does not start with the
            // LCSwitchMon prefix.
            if (String.IsNullOrEmpty(rcvCommand))
            {
                return false;
            }

            //SW情報取得応答でない場合
            if (rcvCommand.Length < 20)
            {
                return false;
            }

            if (!rcvCommand.StartsWith(MnetRecieveCommands.LCSwitchMon))
            {
                return false;
            }

            MnetCommand rcvCmndAnalyzer = new MnetCommand(rcvCommand.ToUpper());

            // Enable only decides whether display entries are built and whether the JP row is
            // filled. The SW2/5/6/7 rows are written either way, and the method returns true
            // either way.
            displayModel.Enable = DipSwitchBoardDisplayModel.IsSupportDipSwitchCustomDisplay(BoardKind.LC, rcvCmndAnalyzer);

            if (displayModel.Enable)
            {
                // Entries are registered for SW2, SW5, SW7, SW6 and JP in this order. The later
                // check on displayModel[SwitchKind.JP].Enable reads the JP entry added here.
                displayModel.AddDisplayModel(rcvCmndAnalyzer, SwitchKind.SW2, 10, 0, 10);
                displayModel.AddDisplayModel(rcvCmndAnalyzer, SwitchKind.SW5, 10, 1, 10);
                displayModel.AddDisplayModel(rcvCmndAnalyzer, SwitchKind.SW7, 10, 2, 10);
                displayModel.AddDisplayModel(rcvCmndAnalyzer, SwitchKind.SW6, 10, 3, 8);
                displayModel.AddDisplayModel(rcvCmndAnalyzer, SwitchKind.JP, 10, 4, 4);
            }
            //SW2の値を取得
            for (int i = 0; i < 8; i++)
            {
                // The row is the switch number minus one (SW2→1, SW5→4, SW6→5, SW7→6), and columns
                // 0–7 take one GetBit position each from a whole OP, here OP 4. Because row 14 and
                // columns 8–9 are also written, the caller's array needs at least 15 rows and 10
                // columns.
                dipSwitchValue[1, i] = rcvCmndAnalyzer.OP.GetBit(4, i) == 1;
            }

            //SW5の値を取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[4, i] = rcvCmndAnalyzer.OP.GetBit(5, i) == 1;
            }

            //SW6の値を取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[5, i] = rcvCmndAnalyzer.OP.GetBit(8, i) == 1;
            }

            //SW7の値を取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[6, i] = rcvCmndAnalyzer.OP.GetBit(6, i) == 1;
            }
            //SW2の値を取得
            for (int i = 0; i < 2; i++)
            {
                // OP 7 packs extra bits for three switches in pairs: GetBit positions 0–1 go to
                // SW2, 2–3 to SW5 and 4–5 to SW7, each pair landing in columns 8 and 9. Here i=0,1
                // maps directly to columns 8 and 9.
                dipSwitchValue[1, i + 8] = rcvCmndAnalyzer.OP.GetBit(7, i) == 1;
            }
            //SW5の値を取得
            for (int i = 2; i < 4; i++)
            {
                // The i + 6 offset moves positions 2 and 3 into columns 8 and 9 (2+6=8, 3+6=9).
                dipSwitchValue[4, i + 6] = rcvCmndAnalyzer.OP.GetBit(7, i) == 1;
            }
            //SW7の値を取得
            for (int i = 4; i < 6; i++)
            {
                // Likewise i + 4 maps positions 4 and 5 to columns 8 and 9. SW6 gets no extra
                // columns from OP 7, so its row only has columns 0–7 filled.
                dipSwitchValue[6, i + 4] = rcvCmndAnalyzer.OP.GetBit(7, i) == 1;
            }

            //JPの値を取得
            if (displayModel.Enable && displayModel[SwitchKind.JP].Enable)
            {
                // Row 14 takes the first four positions of OP 9 only when the model is enabled and
                // its JP entry is enabled. Otherwise row 14 keeps whatever the caller's array
                // held.
                for (int i = 0; i < 4; i++)
                {
                    dipSwitchValue[14, i] = rcvCmndAnalyzer.OP.GetBit(9, i) == 1;
                }
            }

            // true means the reply passed the three gates, not that the custom display is
            // available. Callers read displayModel.Enable for that.
            return true;
        }

        /// <summary>
        /// ステップ制御基板ディップスウィッチ取得対象コマンド応答解析
        /// </summary>
        /// <param name="rcvCommand">受信電文</param>
        /// <param name="dipSwitchValue">SW値保持配列</param>
        public static void DipSwitchDOAS_STEP3MonRes(string rcvCommand, ref bool[,] dipSwitchValue)
        {
            // Validation happens after wrapping: the reply must pass CheckResponse for
            // DOAS_STEP3SwitchMon and have an OpCount of at least 6.
            MnetCommand rcvCmndAnalyzer = new MnetCommand(rcvCommand.ToUpper());

            if ((rcvCmndAnalyzer.CheckResponse(MnetRecieveCommands.DOAS_STEP3SwitchMon)) != MnetCommandAnalyzerResult.OK
                || rcvCmndAnalyzer.OP.OpCount < 6)
            {
                // On rejection nothing is written and nothing is returned, so the only sign of
                // failure is an unchanged array.
                return;
            }

            //SW1の値を取得
            for (int i = 0; i < 8; i++)
            {
                // The row is the switch number minus one (SW1→row 0 … SW4→row 3), and each switch
                // takes one whole OP (3, 4, 5, 6). No column past 7 is written for this board.
                dipSwitchValue[0, i] = rcvCmndAnalyzer.OP.GetBit(3, i) == 1;
            }

            //SW2の値を取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[1, i] = rcvCmndAnalyzer.OP.GetBit(4, i) == 1;
            }
            //SW3の値を取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[2, i] = rcvCmndAnalyzer.OP.GetBit(5, i) == 1;
            }
            //SW4の値を取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[3, i] = rcvCmndAnalyzer.OP.GetBit(6, i) == 1;
            }
        }

        /// <summary>
        /// チラー基板ディップスウィッチ取得対象コマンド応答解析
        /// </summary>
        /// <param name="rcvCommand">受信電文</param>
        /// <param name="dipSwitchValue">SW値保持配列</param>
        public static void DipSwitchChillerMonRes(string rcvCommand, ref bool[,] dipSwitchValue)
        {
            //SW情報取得応答でない場合
            if (string.IsNullOrEmpty(rcvCommand))
            {
                return;
            }
            // A reply shorter than 20 characters, or one without the SwitchInputMon prefix, is
            // ignored in the same silent way as an empty one, leaving the array as it was.
            if (rcvCommand.Length < 20)
            {
                return;
            }
            if (!rcvCommand.StartsWith(MnetRecieveCommands.SwitchInputMon))
            {
                return;
            }

            MnetCommand rcvCmndAnalyzer = new MnetCommand(rcvCommand.ToUpper());

            //SW0の値を取得
            for (int i = 0; i < 8; i++)
            {
                // Here the row equals the switch number (SW0→0, SW1→1, SW2→2). Full bytes come
                // from OPs 3, 5 and 7, and each switch's two extra bits come from the OP right
                // after its main byte.
                dipSwitchValue[0, i] = rcvCmndAnalyzer.OP.GetBit(3, i) == 1;
            }

            //SW1の値を取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[1, i] = rcvCmndAnalyzer.OP.GetBit(5, i) == 1;
            }

            //SW2の値を取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[2, i] = rcvCmndAnalyzer.OP.GetBit(7, i) == 1;
            }

            //SW0の値を取得
            for (int i = 0; i < 2; i++)
            {
                // SW0's columns 8–9 come from GetBit positions 0–1 of OP 4. SW1 and SW2 follow the
                // same pattern with OPs 6 and 8.
                dipSwitchValue[0, i + 8] = rcvCmndAnalyzer.OP.GetBit(4, i) == 1;
            }
            //SW1の値を取得
            for (int i = 0; i < 2; i++)
            {
                dipSwitchValue[1, i + 8] = rcvCmndAnalyzer.OP.GetBit(6, i) == 1;
            }
            //SW2の値を取得
            for (int i = 0; i < 2; i++)
            {
                dipSwitchValue[2, i + 8] = rcvCmndAnalyzer.OP.GetBit(8, i) == 1;
            }
        }

        /// <summary>
        /// 新チラー基板ディップスウィッチ取得対象コマンド応答解析
        /// </summary>
        /// <param name="rcvCommand">受信電文</param>
        /// <param name="dipSwitchValue">SW値保持配列</param>
        public static void DipSwitchNewChillerMonRes(string rcvCommand, ref bool[,] dipSwitchValue)
        {
            // Unlike DipSwitchChillerMonRes, the reply is not upper-cased here. Acceptance rests
            // on CheckResponse for SwitchInputMon plus at least 10 OP fields; the highest OP read
            // below is 10.
            MnetCommand rcvCmndAnalyzer = new MnetCommand(rcvCommand);

            if ((rcvCmndAnalyzer.CheckResponse(MnetRecieveCommands.SwitchInputMon)) != MnetCommandAnalyzerResult.OK
                || rcvCmndAnalyzer.OP.OpCount < 10)
            {
                return;
            }

            //SW3の値を取得
            for (int i = 0; i < 8; i++)
            {
                // This board fills rows 3–6 (SW3–SW6). Rows 0–2, which DipSwitchChillerMonRes
                // writes, are left as the caller set them.
                dipSwitchValue[3, i] = rcvCmndAnalyzer.OP.GetBit(3, i) == 1;
            }

            //SW4の値を取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[4, i] = rcvCmndAnalyzer.OP.GetBit(5, i) == 1;
            }

            //SW5の値を取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[5, i] = rcvCmndAnalyzer.OP.GetBit(7, i) == 1;
            }

            //SW6の値を取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[6, i] = rcvCmndAnalyzer.OP.GetBit(9, i) == 1;
            }

            //SW3の値を取得
            for (int i = 0; i < 2; i++)
            {
                // The extra bits again sit in the OP after each main byte: OP 4 for SW3, 6 for
                // SW4, 8 for SW5 and 10 for SW6. Positions 0–1 go into columns 8–9.
                dipSwitchValue[3, i + 8] = rcvCmndAnalyzer.OP.GetBit(4, i) == 1;
            }
            //SW4の値を取得
            for (int i = 0; i < 2; i++)
            {
                dipSwitchValue[4, i + 8] = rcvCmndAnalyzer.OP.GetBit(6, i) == 1;
            }
            //SW5の値を取得
            for (int i = 0; i < 2; i++)
            {
                dipSwitchValue[5, i + 8] = rcvCmndAnalyzer.OP.GetBit(8, i) == 1;
            }
            //SW6の値を取得
            for (int i = 0; i < 2; i++)
            {
                dipSwitchValue[6, i + 8] = rcvCmndAnalyzer.OP.GetBit(10, i) == 1;
            }
        }

        /// <summary>
        /// 水基板ディップスウィッチ・外部設定入力状態監視2対象コマンド応答解析
        /// </summary>
        /// <param name="rcvCommand">受信電文</param>
        /// <param name="dipSwitchValue">SW値保持配列</param>
        public static MnetCommandAnalyzerResult DipSwitchHydroMonRes(string rcvCommand, ref bool[,] dipSwitchValue)
        {
            // An empty reply or one that fails IsExpectedCommand is reported as NG_NoAnswer. A
            // recognised reply with fewer than 8 OP fields is NG_BadAnswer. In both cases the
            // array is not written.
            if (!IsExpectedCommand(rcvCommand, MnetRecieveCommands.SwitchInputMon))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            MnetCommand rcvCmndAnalyzer = new MnetCommand(rcvCommand);

            if (rcvCmndAnalyzer.OP.OpCount < 8)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            //SW0値取得
            for (int i = 0; i < 8; i++)
            {
                // The pairing is reversed compared with the chiller boards. SW0's full byte is in
                // OP 4 and its two extra bits in OP 3, the OP before it; SW1 uses OP 6 with its
                // extras in OP 5.
                dipSwitchValue[0, i] = rcvCmndAnalyzer.OP.GetBit(4, i) == 1;
            }

            //SW1値取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[1, i] = rcvCmndAnalyzer.OP.GetBit(6, i) == 1;
            }

            //SW13値取得
            for (int i = 0; i < 8; i++)
            {
                // SW13 goes to row 13 from OP 8 and gets only columns 0–7, so the array needs at
                // least 14 rows.
                dipSwitchValue[13, i] = rcvCmndAnalyzer.OP.GetBit(8, i) == 1;
            }

            //SW0値取得
            for (int i = 0; i < 2; i++)
            {
                dipSwitchValue[0, i + 8] = rcvCmndAnalyzer.OP.GetBit(3, i) == 1;
            }
            //SW1値取得
            for (int i = 0; i < 2; i++)
            {
                dipSwitchValue[1, i + 8] = rcvCmndAnalyzer.OP.GetBit(5, i) == 1;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// SBC-M01基板ディップスイッチ取得対象コマンド応答解析
        /// </summary>
        /// <param name="rcvCommand">受信電文</param>
        /// <param name="dipSwitchValue">SW値保持配列</param>
        public static MnetCommandAnalyzerResult DipSwitchSBC_M01MonRes(string rcvCommand, ref bool[,] dipSwitchValue)
        {
            // A recognised reply needs at least 9 OP fields, the highest OP read below. A shorter
            // one gives NG_BadAnswer with the array untouched.
            if (!IsExpectedCommand(rcvCommand, MnetRecieveCommands.SwitchInputMon))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            MnetCommand rcvCmndAnalyzer = new MnetCommand(rcvCommand);

            if (rcvCmndAnalyzer.OP.OpCount < 9)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            //SW0値取得
            for (int i = 0; i < 8; i++)
            {
                // SW0 and SW1 pair a full byte with extra bits from the preceding OP (SW0: OP 5
                // with OP 4; SW1: OP 7 with OP 6). SW2 and SW3 take OPs 8 and 9 whole, with no
                // columns past 7.
                dipSwitchValue[0, i] = rcvCmndAnalyzer.OP.GetBit(5, i) == 1;
            }

            //SW1値取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[1, i] = rcvCmndAnalyzer.OP.GetBit(7, i) == 1;
            }

            //SW2値取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[2, i] = rcvCmndAnalyzer.OP.GetBit(8, i) == 1;
            }

            //SW3値取得
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[3, i] = rcvCmndAnalyzer.OP.GetBit(9, i) == 1;
            }

            //SW0値取得
            for (int i = 0; i < 2; i++)
            {
                dipSwitchValue[0, i + 8] = rcvCmndAnalyzer.OP.GetBit(4, i) == 1;
            }
            //SW1値取得
            for (int i = 0; i < 2; i++)
            {
                dipSwitchValue[1, i + 8] = rcvCmndAnalyzer.OP.GetBit(6, i) == 1;
            }
            return MnetCommandAnalyzerResult.OK;
        }
        #endregion

        /// <summary>
        /// 圧縮機運転積算時間対象コマンド応答解析
        /// </summary>
        /// <param name="rcvCmdStr">受信文字列</param>
        /// <param name="attributeCode">属性コード</param>
        /// <param name="functionIdentify">機能実装確認対象コマンド応答解析結果</param>
        /// <param name="ret">圧縮機運転積算時間対象コマンド応答解析結果</param>
        /// <returns>コマンド応答判定結果</returns>
        public static MnetCommandAnalyzerResult CompTotalTimeMonRes(string rcvCmdStr, int attributeCode, FunctionIdentifyMonResModel functionIdentify, out CompTotalTime ret)
        {
            // ret is created before validation, so callers always receive an object. Totals that
            // are not parsed keep whatever a new CompTotalTime holds.
            ret = new CompTotalTime();

            if (!IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.MtCommandCompMonitorMon))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            try
            {
                // Each total is three OP strings joined and parsed as a decimal int: OP3 '01', OP4
                // '23', OP5 '45' give "012345" → 12345. A hex letter in any part makes TryParse
                // fail, and that compressor's total is skipped without changing the result code.
                MnetCommand answerCommand = new MnetCommand(rcvCmdStr);
                int timeData;

                //圧縮機運転積算時間1取得
                if (answerCommand.OP.OpCount >= 5
                    && int.TryParse(answerCommand.OP[3] + answerCommand.OP[4] + answerCommand.OP[5], out timeData))
                {
                    ret.Comp1 = timeData;
                }

                // For attributeCode 131 with CanLumpMonitor true, only the first total is decoded
                // and OK is returned. Every other combination also tries the second and third
                // totals.
                if (attributeCode == 131 && functionIdentify.CanLumpMonitor)
                {
                    return MnetCommandAnalyzerResult.OK;
                }

                //圧縮機運転積算時間2取得
                if (answerCommand.OP.OpCount >= 8
                    && int.TryParse(answerCommand.OP[6] + answerCommand.OP[7] + answerCommand.OP[8], out timeData))
                {
                    ret.Comp2 = timeData;
                }

                //圧縮機運転積算時間3取得
                if (answerCommand.OP.OpCount >= 11
                    && int.TryParse(answerCommand.OP[9] + answerCommand.OP[10] + answerCommand.OP[11], out timeData))
                {
                    ret.Comp3 = timeData;
                }
            }
            catch
            {
                // Any exception here, including one from constructing MnetCommand, gives
                // NG_BadAnswer. ret keeps any totals assigned before the failure.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        #region 機能実装確認対象コマンド

        /// <summary>
        /// 機能実装確認対象コマンド応答解析
        /// </summary>
        /// <param name="rcvCommand">受信電文</param>
        /// <param name="functionIdentifyMonRes">機能実装確認対象コマンド応答解析クラス</param>
        /// <returns>コマンド応答判定結果</returns>
        public static MnetCommandAnalyzerResult FunctionIdentifyMonRes(string rcvCommand, out FunctionIdentifyMonResModel functionIdentifyMonRes)
        {
            // The model is created before validation, so an NG_NoAnswer result still hands back a
            // model holding default flags.
            functionIdentifyMonRes = new FunctionIdentifyMonResModel();

            if (string.IsNullOrEmpty(rcvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            if (!rcvCommand.StartsWith(MnetRecieveCommands.FunctionIdentifyMonitorRes))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            // PadRight extends a reply shorter than 32 characters with '0' characters and leaves
            // longer replies as they are. Fields up to OP 12 read below are then taken from those
            // '0' characters instead of the end of a short reply.
            rcvCommand = rcvCommand.PadRight(32, '0');

            // CanResErrorRespite needs bit 0 of OP 4 set and bit 7 clear.
            // HasUnitIdentificationFunction and CanDipSwitchAutoSave apply the same rule to OP 12.
            // An OP of FF, with every bit set, therefore reports these as unsupported.
            // CanOCFunctionSetting, IsShowErrorSystem, CanOperationDataDownload, CanCompMonitor
            // and IsMultiplePreErrorData use their raw bit with neither FF gate.
            MnetCommand rcvCmndAnalyzer = new MnetCommand(rcvCommand.ToUpper());

            // OP3 equal to FF marks the lump-monitor block unsupported, and OP9 equal to FF does
            // the same for the compressor-monitor block. Since FF has every bit set, the raw bits
            // would otherwise all read as 1. For example, OP3 'FF' turns every flag ANDed with
            // isLumpMonitorSupported false, sets PreErrorDataCount to -1, ErrorHistoryDataCount to
            // 0 and ExpansionTypeCode to 0xFFFF.
            var isLumpMonitorSupported = !(0xFF == int.Parse(rcvCmndAnalyzer.OP[3], NumberStyles.AllowHexSpecifier));
            // ExpansionTypeCode joins OP11 before OP10, so OP11 is the high byte: OP10 '34' and
            // OP11 '12' give "1234" → 0x1234 = 4660. The traffic-reduction flag is delegated to
            // isTrafficReductionCommandSupport, which applies its own OP7/OP8 rules.
            var isCompMonitorSupported = !(0xFF == int.Parse(rcvCmndAnalyzer.OP[9], NumberStyles.AllowHexSpecifier));

            //一括対象モニタ対応
            functionIdentifyMonRes.CanLumpMonitor = rcvCmndAnalyzer.OP.GetBit(3, 4) == 1 & isLumpMonitorSupported;
            //リアルタイムエラー履歴監視対応
            functionIdentifyMonRes.CanPreErrorLumpMonitor = rcvCmndAnalyzer.OP.GetBit(3, 6) == 1 & isLumpMonitorSupported;
            //故障検知機能設定（機能インジケータエラー・システム継続エラー）対応
            functionIdentifyMonRes.CanOCFunctionSetting = rcvCmndAnalyzer.OP.GetBit(4, 6) == 1;
            //最新システムエラー表示対応
            functionIdentifyMonRes.IsShowErrorSystem = rcvCmndAnalyzer.OP.GetBit(4, 5) == 1;
            //エラー状態監視対応
            functionIdentifyMonRes.IsShowNowErrorState = rcvCmndAnalyzer.OP.GetBit(4, 4) == 1 & isLumpMonitorSupported;
            //日時データ対応
            functionIdentifyMonRes.HasDateTimeData = rcvCmndAnalyzer.OP.GetBit(4, 3) == 1 & isLumpMonitorSupported;
            //リアルタイムエラー履歴対応（診断コマンド）対応
            functionIdentifyMonRes.CanPreErrorMonitorByMaintenanceCommand = rcvCmndAnalyzer.OP.GetBit(4, 1) == 1;
            //エラー履歴リセット対応
            functionIdentifyMonRes.CanResErrorRespite = rcvCmndAnalyzer.OP.GetBit(4, 0) == 1 && rcvCmndAnalyzer.OP.GetBit(4, 7) == 0;

            //リアルタイムエラー履歴データ数
            functionIdentifyMonRes.PreErrorDataCount = isLumpMonitorSupported ?
                int.Parse(rcvCmndAnalyzer.OP[5], NumberStyles.AllowHexSpecifier) : -1;

            //エラー履歴データ数
            functionIdentifyMonRes.ErrorHistoryDataCount = isLumpMonitorSupported ?
                int.Parse(rcvCmndAnalyzer.OP[6], NumberStyles.AllowHexSpecifier) : 0;

            //通信低減コマンド対応
            functionIdentifyMonRes.IsTrafficReductionCommandSupport = isTrafficReductionCommandSupport(rcvCmndAnalyzer);

            //個体識別情報応答対応
            functionIdentifyMonRes.CanIdentificationIndividualResponse = rcvCmndAnalyzer.OP.GetBit(9, 4) == 1 & isCompMonitorSupported;
            //運転データダウンロード対応
            functionIdentifyMonRes.CanOperationDataDownload = rcvCmndAnalyzer.OP.GetBit(9, 3) == 1;
            //チラー機能設定対応
            functionIdentifyMonRes.CanChillerFunctionSetting = rcvCmndAnalyzer.OP.GetBit(9, 2) == 1 & isCompMonitorSupported;
            //拡張機種コード対応
            functionIdentifyMonRes.HasExpansionTypeCode = rcvCmndAnalyzer.OP.GetBit(9, 1) == 1 & isLumpMonitorSupported;
            //チラーエラー履歴対応
            functionIdentifyMonRes.IsNewChillerErrorHistory = rcvCmndAnalyzer.OP.GetBit(9, 0) == 1 & isLumpMonitorSupported;

            //拡張機種コード
            functionIdentifyMonRes.ExpansionTypeCode = isLumpMonitorSupported ?
                int.Parse(string.Join("", rcvCmndAnalyzer.OP[11], rcvCmndAnalyzer.OP[10]), NumberStyles.AllowHexSpecifier) : 0xFFFF;

            //圧縮機運転積算時間取得対応
            functionIdentifyMonRes.CanCompMonitor = rcvCmndAnalyzer.OP.GetBit(9, 5) == 1;

            //リアルタイムエラー履歴複数応答対応
            functionIdentifyMonRes.IsMultiplePreErrorData = rcvCmndAnalyzer.OP.GetBit(9, 6) == 1;

            //ユニット識別機能有無
            functionIdentifyMonRes.HasUnitIdentificationFunction = rcvCmndAnalyzer.OP.GetBit(12, 0) == 1 && rcvCmndAnalyzer.OP.GetBit(12, 7) == 0;
            //D/S自動保存対応
            functionIdentifyMonRes.CanDipSwitchAutoSave = rcvCmndAnalyzer.OP.GetBit(12, 1) == 1 && rcvCmndAnalyzer.OP.GetBit(12, 7) == 0;

            // OK is returned whenever the prefix matched. A field that is not valid hex makes
            // int.Parse throw, and nothing here catches it.
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 機能実装確認対象コマンド応答解析
        /// </summary>
        /// <param name="rcvCommand">受信電文</param>
        /// <param name="functionIdentifyMonRes">機能実装確認対象コマンド応答解析クラス</param>
        /// <returns>コマンド応答判定結果</returns>
        public static MnetCommandAnalyzerResult FunctionIdentifyMonRes(string rcvCommand, int attributeCode, int kisyuCode, int typeCode,
             OperateMode.ConnectDeviceType connectMode, out FunctionIdentifyMonResModel functionIdentifyMonRes)
        {
            // The base overload parses the reply. The switch then corrects
            // CanIdentificationIndividualResponse per attributeCode, and for 177 also
            // CanLumpMonitor, but only when parsing returned OK.
            var result = FunctionIdentifyMonRes(rcvCommand, out functionIdentifyMonRes);

            if (result == MnetCommandAnalyzerResult.OK)
            {
                // Codes in the first group keep the flag exactly as parsed. Any attributeCode not
                // named in the switch reaches default and loses individual identification support.
                switch (attributeCode)
                {
                    //応答値のまま個別識別監視の対応有無を判定する機種
                    case 17:
                    case 129:
                    case 132:
                    case 137:
                    case 166:
                    case 167:
                    case 168:
                    case 169:
                    case 172:
                    case 180:
                    case 181:
                        break;
                    //特定の機種コードの場合、個別識別監視を非対応とする
                    case 131:
                    case 155:
                        // For 131 and 155, a kisyuCode of 66, 70 or 71 turns the flag off; every
                        // other kisyuCode keeps the parsed value.
                        if (kisyuCode == 66 || kisyuCode == 70 || kisyuCode == 71)
                        {
                            functionIdentifyMonRes.CanIdentificationIndividualResponse = false;
                        }
                        break;
                    //開発オプションが無効の場合に個別識別監視を非対応とする
                    case 136:
                    case 157:
                        // Options.IsDevelop is read at the time of the call, so for 136 and 157
                        // the flag survives only while that option is on.
                        if (!Options.IsDevelop)
                        {
                            functionIdentifyMonRes.CanIdentificationIndividualResponse = false;
                        }
                        break;
                    //集中監視と個別識別監視のどちらかが取得できない場合は両方とも非対応とする
                    case 177:
                        // 177 ties the two flags together: unless both are true, both become
                        // false. For example, lump true and individual false yields false and
                        // false.
                        if (!functionIdentifyMonRes.CanLumpMonitor || !functionIdentifyMonRes.CanIdentificationIndividualResponse)
                        {
                            functionIdentifyMonRes.CanLumpMonitor = false;
                            functionIdentifyMonRes.CanIdentificationIndividualResponse = false;
                        }
                        break;
                    //機種コードが対象範囲外の場合は個別識別監視を非対応とする
                    case 176:
                        {
                            bool isTargetKisyuCode;
                            // The flag is kept only for kisyuCode 32–47 or 112–127, both
                            // inclusive. For example, 40 and 120 keep the parsed flag, while 48
                            // and 128 clear it.
                            if ((112 <= kisyuCode && kisyuCode <= 127)
                                || (32 <= kisyuCode && kisyuCode <= 47))
                            {
                                isTargetKisyuCode = true;
                            }
                            else
                            {
                                isTargetKisyuCode = false;
                            }

                            if (isTargetKisyuCode)
                            {
                                break;
                            }
                            functionIdentifyMonRes.CanIdentificationIndividualResponse = false;
                            break;
                        }
                    // For 178 the flag is cleared for kisyuCode 0, 2, 3, 4, 5 and any negative
                    // value. Code 1 and anything 6 or above keep the parsed flag.
                    case 178:
                        {
                            //機種コードが6未満かつ1以外の場合に個別識別監視を非対応とする
                            if ((kisyuCode < 6 && kisyuCode != 1))
                            {
                                functionIdentifyMonRes.CanIdentificationIndividualResponse = false;
                            }
                            break;
                        }
                    //個体識別情報応答非対応の場合は無効
                    case 128:
                        {
                            // For 128,
                            // UnitAttributeIC.IsIndividualIdentificationMonitorSupportable decides
                            // using both kisyuCode and typeCode.
                            if (!UnitAttributeIC.IsIndividualIdentificationMonitorSupportable(kisyuCode, typeCode))
                            {
                                functionIdentifyMonRes.CanIdentificationIndividualResponse = false;
                            }
                            break;
                        }
                    default:
                        functionIdentifyMonRes.CanIdentificationIndividualResponse = false;
                        break;
                }
            }

            //G50は個別識別監視がとれない場合は集中監視も非対応とする
            if (connectMode == OperateMode.ConnectDeviceType.G50
                && !functionIdentifyMonRes.CanIdentificationIndividualResponse
                && functionIdentifyMonRes.CanLumpMonitor)
            {
                // This G50 rule and the block below sit outside the OK check, so they also apply
                // to the model returned on NG_NoAnswer. Order matters: the switch may first clear
                // individual identification, which then clears lump monitoring here when connected
                // through G50.
                functionIdentifyMonRes.CanLumpMonitor = false;
            }

            // Real-time error-history lump monitoring and error-history reset survive only for
            // attributeCode 128 with a kisyu/type pair that UnitAttributeIC accepts. Every other
            // attributeCode loses both, whatever the reply said.
            if (attributeCode != 128
                || !UnitAttributeIC.IsIndividualIdentificationMonitorSupportable(kisyuCode, typeCode))
            {
                functionIdentifyMonRes.CanPreErrorLumpMonitor = false;
                functionIdentifyMonRes.CanResErrorRespite = false;
            }

            // The parse result is returned as is; none of the adjustments above change it.
            return result;
        }

        /// <summary>
        /// 機能実装確認対象：通信低減コマンド対応有無判定
        /// </summary>
        /// <param name="c">機能実装確認対象：通信低減コマンド応答解析</param>
        /// <returns>通信低減コマンド対応有無（対応→True/非対応→False）</returns>
        private static bool isTrafficReductionCommandSupport(MnetCommand c)
        {
            //OPが不足していれば非対応
            if (c.OP.Count < 8)
            {
                // With fewer than 8 OP entries the command is reported as unsupported before OP7
                // or OP8 is parsed.
                return false;
            }

            //応答値FFFFは非対応扱い
            if (0xFFFF == int.Parse(c.OP[7] + c.OP[8], NumberStyles.AllowHexSpecifier))
            {
                // The FFFF test comes first because OP7 'FF' and OP8 'FF' would pass both range
                // checks below.
                return false;
            }

            //84H未満は非対応
            if (132 > int.Parse(c.OP[7], NumberStyles.AllowHexSpecifier))
            {
                // 132 equals 0x84, so OP7 '84' passes and '83' fails.
                return false;
            }

            //１未満は非対応
            if (1 > int.Parse(c.OP[8], NumberStyles.AllowHexSpecifier))
            {
                return false;
            }

            // Only OP7 of at least 84 hex, OP8 of at least 1 and a combined value other than FFFF
            // reach here. For example, OP7 '84' with OP8 '01' reports support, while OP8 '00' does
            // not.
            return true;
        }

        #endregion

        /// <summary>
        /// 運転データダウンロード通知　監視応答
        /// </summary>
        /// <param name="rcvCommand">受信電文</param>
        /// <returns>コマンド応答判定結果</returns>
        public static MnetCommandAnalyzerResult OperationDataDownloadNotificationRes(string rcvCommand)
        {
            if (string.IsNullOrEmpty(rcvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            if (!rcvCommand.StartsWith(MnetRecieveCommands.OperationDataDownloadNotificationRes))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // Beyond the prefix, only OP2 is checked. It must equal COMMAND_OP3_ONE_MINUTE,
            // otherwise the result is NG_BadAnswer.
            MnetCommand rcvCmndAnalyzer = new MnetCommand(rcvCommand.ToUpper());

            //応答頻度が１分以外の場合
            if (rcvCmndAnalyzer.OP[2] != Selvaro.Framework.CommunicationEngine.Mnet.AppConst.COMMAND_OP3_ONE_MINUTE)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 全対象コマンド監視応答(100、101、102H)
        /// 集中監視で正常応答が返ってくる場合は、そこから返ってくる監視対象に応じて対象（ブロック）コマンドを送信する
        /// </summary>
        /// <param name="rcvCommand">集中監視の正常応答電文</param>
        /// <param name="mode">モード</param>
        /// <param name="opList">取得対象コマンド情報リスト</param>
        /// <returns>コマンド応答判定結果</returns>
        public static MnetCommandAnalyzerResult MonitorTargetCommandMonitorRes(string rcvCommand, MnetCommandsGenerator.EMonitorTargetCommandMonitorMode mode, out List<MonitorTargetCommandInfo> opList)
        {
            // [OP番号, OP内のビット位置] = 対象コマンド
            string[,] cmdArr = new string[,]{ {"", "", "", "", "", "", "", ""},
                                              {"", "", "", "", "", "", "", ""},
                                              {"", "", "", "", "", "", "", ""},
                                              {AppConst.COMMAND_HEX_78, AppConst.COMMAND_HEX_7A, AppConst.COMMAND_HEX_7C, AppConst.COMMAND_HEX_6D, AppConst.COMMAND_HEX_7E, AppConst.COMMAND_HEX_7B, AppConst.COMMAND_HEX_7D, AppConst.COMMAND_HEX_79},
                                              {AppConst.COMMAND_HEX_12, AppConst.COMMAND_HEX_93, AppConst.COMMAND_HEX_90, AppConst.COMMAND_HEX_70, AppConst.COMMAND_HEX_94, AppConst.COMMAND_HEX_91, AppConst.COMMAND_HEX_92, AppConst.COMMAND_HEX_95},
                                              {AppConst.COMMAND_HEX_2B, AppConst.COMMAND_HEX_6A, AppConst.COMMAND_HEX_96, AppConst.COMMAND_HEX_40, AppConst.COMMAND_HEX_22, AppConst.COMMAND_HEX_6E, AppConst.COMMAND_HEX_97, AppConst.COMMAND_HEX_98},
                                              {AppConst.COMMAND_HEX_23, AppConst.COMMAND_HEX_6B, AppConst.COMMAND_HEX_99, AppConst.COMMAND_HEX_9A, AppConst.COMMAND_HEX_9B, AppConst.COMMAND_HEX_9C, AppConst.COMMAND_HEX_9D, AppConst.COMMAND_HEX_9E},
                                              {AppConst.COMMAND_HEX_9F, AppConst.COMMAND_HEX_A0, AppConst.COMMAND_HEX_A1, AppConst.COMMAND_HEX_A2, AppConst.COMMAND_HEX_A3, AppConst.COMMAND_HEX_A4, AppConst.COMMAND_HEX_A5, AppConst.COMMAND_HEX_A6},
                                              {AppConst.COMMAND_HEX_A7, AppConst.COMMAND_HEX_A8, AppConst.COMMAND_HEX_A9, AppConst.COMMAND_HEX_AA, AppConst.COMMAND_HEX_AB, AppConst.COMMAND_HEX_AC, AppConst.COMMAND_HEX_AD, AppConst.COMMAND_HEX_AE},
                                              {AppConst.COMMAND_HEX_AF, AppConst.COMMAND_HEX_9, AppConst.COMMAND_HEX_7F, AppConst.COMMAND_HEX_80, AppConst.COMMAND_HEX_81, AppConst.COMMAND_HEX_82, AppConst.COMMAND_HEX_83, AppConst.COMMAND_HEX_84},
                                              {AppConst.COMMAND_HEX_85, AppConst.COMMAND_HEX_86, AppConst.COMMAND_HEX_87, AppConst.COMMAND_HEX_88, AppConst.COMMAND_HEX_89, AppConst.COMMAND_HEX_8A, AppConst.COMMAND_HEX_8B, AppConst.COMMAND_HEX_8C},
                                              {AppConst.COMMAND_HEX_8D, AppConst.COMMAND_HEX_8E, AppConst.COMMAND_HEX_8F, AppConst.COMMAND_HEX_10, AppConst.COMMAND_HEX_zstu, AppConst.COMMAND_HEX_11, AppConst.COMMAND_HEX_zmls, AppConst.COMMAND_HEX_zmnp},
                                              {AppConst.COMMAND_HEX_49, "", "", "", "", "", "", ""}};

            // opList is created before validation, so callers always get a list, which stays empty
            // on any NG result. cmdArr is indexed [OP number, GetBit position]. Rows 0–2 are all
            // empty because scanning starts at OP 3, and an empty entry in any row makes a set bit
            // add nothing.
            opList = new List<MonitorTargetCommandInfo>();

            if (string.IsNullOrEmpty(rcvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            if (!rcvCommand.StartsWith(MnetRecieveCommands.MonitorTargetCommandMonitorRes))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand rcvCmndAnalyzer = new MnetCommand(rcvCommand.ToUpper());

            //受信した応答（ＯＰ２）が正しく無い場合
            if (rcvCmndAnalyzer.OP[2] != ((int)mode).ToString(AppConst.COMMAND_DCHAR_02_HEX))
            {
                // OP2 must equal (int)mode formatted with COMMAND_DCHAR_02_HEX. A mismatch returns
                // NG_BadAnswer with an empty list.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // cmdIdx counts only added commands, so CommandIndex runs 0, 1, 2 … without gaps in
            // scan order (OP ascending, then bit 0–7). If only bits 0 and 2 of OP 3 are set, the
            // entries are cmdArr[3,0] with index 0 and cmdArr[3,2] with index 1.
            int cmdIdx = 0;

            // The loop goes up to OP.Count and uses opIdx as the row index into cmdArr. Each OP
            // number scanned must therefore have a row in the 13-row table, rows 0–12.
            for (int opIdx = 3; opIdx <= rcvCmndAnalyzer.OP.Count; opIdx++)
            {
                for (int opBit = 0; opBit < 8; opBit++)
                {
                    //ビットが立っている and ｺﾏﾝﾄﾞ文字列が設定されている
                    if (rcvCmndAnalyzer.OP.GetBit(opIdx, opBit) == 1 && !String.IsNullOrEmpty(cmdArr[opIdx, opBit]))
                    {
                        // RxHeaderString is built by inserting the command code into the
                        // COMMAND_DCHAR_XX_SASI format string. OPString holds the bare code.
                        opList.Add(
                            new MonitorTargetCommandInfo()
                            {
                                CommandIndex = cmdIdx,
                                OPString = cmdArr[opIdx, opBit],
                                RxHeaderString = string.Format(Selvaro.Framework.CommunicationEngine.Mnet.AppConst.COMMAND_DCHAR_XX_SASI, cmdArr[opIdx, opBit])
                            });
                        cmdIdx++;
                    }
                }
            }

            // OK is returned even when no bit matched, in which case opList is empty.
            return MnetCommandAnalyzerResult.OK;
        }

        #region ブロックコマンド

        /// <summary>
        /// パッキングドライブデータ識別監視 解析
        /// </summary>
        /// <param name="rcvCommand">受信電文</param>
        /// <param name="frameInfo">フレーム情報（フレーム数、フレーム番号、データ配置情報）</param>
        /// <returns>コマンド応答判定結果</returns>
        public static MnetCommandAnalyzerResult DataIdentificationMonitorRes(string rcvCommand, out DataIdentificationFrameInfoModel frameInfo)
        {
            // frameInfo is created before validation, so NG_NoAnswer still returns a model with an
            // empty Data list.
            frameInfo = new DataIdentificationFrameInfoModel();

            if (string.IsNullOrEmpty(rcvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            // The reply must match a regex built by inserting the DataIdentificationMonitorRes
            // code into COMMAND_DCHAR_XXV_RE. A reply that does not match gives NG_NoAnswer.
            if (!Regex.IsMatch(rcvCommand, string.Format(Selvaro.Framework.CommunicationEngine.Mnet.AppConst.COMMAND_DCHAR_XXV_RE, MnetRecieveCommands.DataIdentificationMonitorRes)))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand rcvCmndAnalyzer = new MnetCommand(rcvCommand.ToUpper());
            // Frame count, frame number and start OP are parsed as decimal, while OP5 and the item
            // pairs are parsed as hex. A non-numeric field throws from int.Parse, which this
            // method does not catch.
            frameInfo.FrameCount = int.Parse(rcvCmndAnalyzer.OP[3]);
            frameInfo.FrameNo = int.Parse(rcvCmndAnalyzer.OP[4]);
            DataIdentificationFrameInfoModel.EDataType dataType;
            int dataCount;
            // OP5 packs the data type in its high nibble and the item count in its low nibble:
            // '23' → 0x23 → type 2, count 3.
            analyzeDataTypeCountValue(int.Parse(rcvCmndAnalyzer.OP[5], NumberStyles.AllowHexSpecifier), out dataType, out dataCount);
            frameInfo.DataType = dataType;
            frameInfo.DataCount = dataCount;
            // StartOP is OP6 minus one, so '05' gives 4.
            frameInfo.StartOP = int.Parse(rcvCmndAnalyzer.OP[6]) - 1; //フレーム番号OP番号をOP番号に変換
            // Each item takes two OPs starting at OP 7: item i reads OPs 7+2i and 8+2i. So i=0
            // uses OPs 7/8, i=1 uses 9/10, and the largest count, 15, reaches OPs 35/36.
            for (int i = 0; i < dataCount; i++)
            {
                DataIdentificationFrameDataInfoModel itemInfo = new DataIdentificationFrameDataInfoModel();
                itemInfo.ItemNo = int.Parse(rcvCmndAnalyzer.OP[7 + (2 * i)], NumberStyles.AllowHexSpecifier);
                itemInfo.PatternNo = int.Parse(rcvCmndAnalyzer.OP[8 + (2 * i)], NumberStyles.AllowHexSpecifier);
                frameInfo.Data.Add(itemInfo);
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// データ配置情報のデータタイプとデータ数に分割
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dataType"></param>
        /// <param name="dataCount"></param>
        private static void analyzeDataTypeCountValue(int value, out DataIdentificationFrameInfoModel.EDataType dataType, out int dataCount)
        {
            dataType = DataIdentificationFrameInfoModel.EDataType.OneByte;
            dataCount = 0;

            // The high nibble is converted to a decimal string for Enum.Parse. Enum.Parse accepts
            // a numeric string and returns that numeric value even when no EDataType member is
            // defined for it.
            int typeValue = (value >> 4) & 0x0F;
            dataType = (DataIdentificationFrameInfoModel.EDataType)Enum.Parse(typeof(DataIdentificationFrameInfoModel.EDataType), typeValue.ToString());
            // The low nibble gives a count from 0 to 15; 0 makes the caller's item loop add
            // nothing.
            int count = value & 0x0F;
            dataCount = count;
        }

        #endregion

        #region 機器日時取得監視

        /// <summary>
        /// 機器日時取得監視対象コマンド応答解析
        /// </summary>
        /// <param name="rcvCommand">受信電文</param>
        /// <param name="operationDataDateTimeInfoList">過去データ取得日時、過去データ機器日時</param>
        /// <returns>コマンド応答判定結果</returns>
        public static MnetCommandAnalyzerResult OperationDataDateTimeMonitorRes(string rcvCommand, out List<OperationDataDateTimeInfoModel> operationDataDateTimeInfoList)
        {
            // The list is created before validation, so it is empty on NG_NoAnswer.
            operationDataDateTimeInfoList = new List<OperationDataDateTimeInfoModel>();

            if (string.IsNullOrEmpty(rcvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            if (!rcvCommand.StartsWith(MnetRecieveCommands.OperationDataDateTimeMonitorRes))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // One reply carries two records that share OP5. The first uses OPs 4 and 6–9 with
            // OP5's high nibble as month; the second uses OPs 10–14 with OP5's low nibble.
            MnetCommand rcvCmndAnalyzer = new MnetCommand(rcvCommand.ToUpper());
            //シリアル番号
            int serialNo = int.Parse((rcvCmndAnalyzer.OP[2] + rcvCmndAnalyzer.OP[3]), NumberStyles.AllowHexSpecifier);
            // The serial number is OP2 followed by OP3 read as hex: '01', '0A' → 0x010A = 266. The
            // second record gets 267.
            OperationDataDateTimeInfoModel info = new OperationDataDateTimeInfoModel() { SerialNo = serialNo };
            // The validity test receives OP5's first character for this record and its second
            // character for the next. A record that fails is still added, with IsValid and
            // DataDateTime left as a new model holds them.
            if (isValidOperationDataDateTimeValues(rcvCmndAnalyzer.OP[4], rcvCmndAnalyzer.OP[5].Substring(0, 1), rcvCmndAnalyzer.OP[6] + rcvCmndAnalyzer.OP[7], rcvCmndAnalyzer.OP[8], rcvCmndAnalyzer.OP[9]))
            {
                //年
                int year = 2000 + int.Parse(rcvCmndAnalyzer.OP[4]);
                //月
                int month = (int.Parse(rcvCmndAnalyzer.OP[5], NumberStyles.AllowHexSpecifier) >> 4) & 0x0F;
                //日または日数
                int day = int.Parse((rcvCmndAnalyzer.OP[6] + rcvCmndAnalyzer.OP[7]));
                //時
                int hour = int.Parse(rcvCmndAnalyzer.OP[8]);
                //分
                int minute = int.Parse(rcvCmndAnalyzer.OP[9]);

                // Year is 2000 plus OP4 read as decimal. Month is OP5's high nibble, so OP5 '3A'
                // gives 3 here and 10 for the second record. The day or day count is OP6+OP7 as
                // decimal, e.g. '01','05' → 105.
                info.DataDateTime = createOperationDataDateTimeOrder(year, month, day, hour, minute);
                info.IsValid = true;
            }
            // Once parsing gets this far the list always ends up with exactly two entries, valid
            // or not.
            operationDataDateTimeInfoList.Add(info);

            info = new OperationDataDateTimeInfoModel() { SerialNo = serialNo + 1 };
            // The second record is validated against OP5's second character and, below, takes its
            // month from the low nibble of OP5.
            if (isValidOperationDataDateTimeValues(rcvCmndAnalyzer.OP[10], rcvCmndAnalyzer.OP[5].Substring(1, 1), rcvCmndAnalyzer.OP[11] + rcvCmndAnalyzer.OP[12], rcvCmndAnalyzer.OP[13], rcvCmndAnalyzer.OP[14]))
            {
                //年
                int year = 2000 + int.Parse(rcvCmndAnalyzer.OP[10]);
                //月
                int month = int.Parse(rcvCmndAnalyzer.OP[5], NumberStyles.AllowHexSpecifier) & 0x0F;
                //日または日数
                int day = int.Parse((rcvCmndAnalyzer.OP[11] + rcvCmndAnalyzer.OP[12]));
                //時
                int hour = int.Parse(rcvCmndAnalyzer.OP[13]);
                //分
                int minute = int.Parse(rcvCmndAnalyzer.OP[14]);

                info.DataDateTime = createOperationDataDateTimeOrder(year, month, day, hour, minute);
                info.IsValid = true;
            }
            operationDataDateTimeInfoList.Add(info);

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 機器日時取得の取得日時データとして、正しい値かどうか
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="dayOrDayCount"></param>
        /// <param name="hour"></param>
        /// <param name="minute"></param>
        /// <returns></returns>
        private static bool isValidOperationDataDateTimeValues(string year, string month, string dayOrDayCount, string hour, string minute)
        {
            // A record is rejected if year, hour or minute equals OPData00, the day field equals
            // OPData0000, or the month character equals COMMAND_OP5_HOURCOUNT. Only the raw
            // strings are compared; no field is range-checked here.
            if (year == MnetRecieveOPData.OPData00)
            {
                return false;
            }
            if (month == AppConst.COMMAND_OP5_HOURCOUNT)
            {
                return false;
            }
            if (dayOrDayCount == MnetRecieveOPData.OPData0000)
            {
                return false;
            }
            if (hour == MnetRecieveOPData.OPData00)
            {
                return false;
            }
            if (minute == MnetRecieveOPData.OPData00)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 機器日時取得の取得日時データを作成
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="dayOrDayCount"></param>
        /// <param name="hour"></param>
        /// <param name="minute"></param>
        /// <returns></returns>
        private static DateTime createOperationDataDateTimeOrder(int year, int month, int dayOrDayCount, int hour, int minute)
        {
            DateTime dt;
            // A month of 0 switches to day-count mode: January 1 of the year, at the given hour
            // and minute, plus dayOrDayCount days. Any other month is treated as a calendar date.
            // There, an impossible day such as 31 in month 4, or a month of 11–15 taken from hex
            // nibbles B–F, makes the DateTime constructor throw ArgumentOutOfRangeException.
            if (month == 0)
            {
                //単位:日
                dt = new DateTime(year, 1, 1, hour, minute, 0);
                // With a day count of 31 the result is 31 days after January 1 of that year, at
                // the same hour and minute.
                dt = dt.AddDays(dayOrDayCount);
            }
            else
            {
                //単位:月
                dt = new DateTime(year, month, dayOrDayCount, hour, minute, 0);
            }
            return dt;
        }

        #endregion
    }
}
