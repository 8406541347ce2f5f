/*
 * Checks replies received over M-NET against the reply expected for a given setting command, and
 * builds one request: the function-setting upload/download session. Most checkers follow the same
 * path. They reject null input (some also reject empty input), wrap the text in an MnetCommand,
 * and confirm the reply type, either by exact HD+CM equality or by a StartsWith prefix test on the
 * text. They then compare the first OP field with MtOps.SUCCEED or parse it as hexadecimal.
 * Results come back as a bool, an MnetCommandAnalyzerResult or an
 * EOcForcedOperationSendErrorResponse, and some come back through out parameters; a few checkers
 * hand their first stage to AnalizeSetCommandRes or IsExpectedCommand. None of these methods keeps
 * state between calls, so each can be called once per received reply in any order.
 */
using System;
using System.Linq;
using System.Text;
using Selvaro.Framework.CommunicationEngine.Mnet;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration.OcForcedOperation;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// MNETコマンドを解析するクラス
    /// </summary>
    internal static partial class MnetCommandsAnalyzer
    {
        /// <summary>
        /// コネクション情報設定送信コマンドの応答を検査する
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>成功か</returns>
        public static bool ConnectInfoSetRes(string rcvCmdStr)
        {
            // Nullチェック
            if (rcvCmdStr == null) { return false; }

            // 解析する
            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            // 解析
            return (cmd.HD + cmd.CM == MnetRecieveCommands.ConnectionInfoChangeSet
                && cmd.OP[1] == MtOps.SUCCEED);
        }
        /// <summary>
        /// IC機能アイテム設定コマンドの応答を調べる
        /// </summary>
        /// <param name="rcvCmdStr">Ｍ－ＮＥＴ受信電文</param>
        /// <param name="checkBatAns80">異常応答80を検査するかどうかのフラグ</param>
        /// <returns>IC機能アイテム設定コマンドだして返された応答を返す</returns>
        public static MnetCommandAnalyzerResult SetICFunctionItemSettingRes(string rcvCmdStr, bool checkBatAns80 = false)
        {
            // Nullチェック
            if ((rcvCmdStr == null) || (rcvCmdStr.Length <= 0)) return MnetCommandAnalyzerResult.NG_NoAnswer;

            // The reply is parsed as received, without ToUpper. The prefix test below runs on
            // cmd.ToString() rather than on rcvCmdStr directly, so the text that MnetCommand
            // produces is what must begin with the expected reply code.
            MnetCommand cmd = new MnetCommand(rcvCmdStr);

            // IC機能アイテム設定コマンドとの応答と確認
            if (!cmd.ToString().StartsWith(MnetRecieveCommands.SetICFunctionItemSettingRes))
            {
                // データ要求コマンドの応答ではない
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // 応答を調べる
            if (cmd.OP[1] == MtOps.SUCCEED)
            {
                // 正常
                return MnetCommandAnalyzerResult.OK;
            }
            else if (checkBatAns80 && cmd.OP[1] == MtOps.BAT80) // 80の応答を検査するならば
            {
                // 入出力と同じアドレスのＩＣ機能アイテム又は部外警報アイテム設定異常
                return MnetCommandAnalyzerResult.NG_BadAnswer80;
            }
            else
            {
                // 応答不正常
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
        }
        /// <summary>
        /// 強制回転設定送信の応答を検査する
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>検査結果</returns>
        public static EOcForcedOperationSendErrorResponse ForcedRotationSetRes(string rcvCommand)
        {
            // 受信応答なし
            if (string.IsNullOrEmpty(rcvCommand)) { return EOcForcedOperationSendErrorResponse.ForcedRotationNoResponse; }

            // 解析器を作る
            MnetCommand analyzer = new MnetCommand(rcvCommand);

            // コマンド確認
            if (analyzer.ToString().StartsWith(MnetRecieveCommands.ForcedRotationSet) == false)
            { // 強制回転設定送信の応答ではない
                // A reply of another type gets the same result as an empty reply, so from the
                // return value alone a caller cannot tell a wrong reply from a missing one.
                return EOcForcedOperationSendErrorResponse.ForcedRotationNoResponse;
            }

            // OPを調べる
            switch (int.Parse(analyzer.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier))
            {
                // OP[1] is parsed as bare hexadecimal digits; AllowHexSpecifier accepts no 0x
                // prefix and no surrounding spaces. For example, "00" gives 0 and lands here, "FF"
                // gives 255 and takes the next case, and "01" or "80" fall to default. Text that
                // isn't hex makes int.Parse throw FormatException, and this method does not catch
                // it.
                case 0x00: // 強制回転設定が完了した
                    return EOcForcedOperationSendErrorResponse.Completed;

                case 0xFF: // 室内機種別が未入手のため、強制回転設定が未対応だった
                    return EOcForcedOperationSendErrorResponse.ForcedRotationNotSupported;

                // Every parsed value other than 0x00 and 0xFF arrives here, so distinct failure
                // codes are not passed on to the caller.
                default: // 強制回転設定が完了しなかった
                    return EOcForcedOperationSendErrorResponse.ForcedRotationNotCompleted;
            }
        }
        /// <summary>
        /// Ｍ－ＮＥＴ室内機機能アイテム設定送信コマンドの応答を調べる
        /// </summary>
        /// <param name="rcvCommand">Ｍ－ＮＥＴ受信電文</param>
        /// <returns>検査結果</returns>
        public static bool IndoorUnitFunctionSetRes(string rcvCommand)
        {
            // Only null is caught early; an empty reply goes on to the prefix test, where it
            // cannot match a non-empty prefix.
            if (rcvCommand == null) return false;

            // Both branches below overwrite this value, so the initial false matters only for
            // reading.
            bool retValue = false;

            // No MnetCommand is built here. The uppercased raw reply must begin with the reply
            // code immediately followed by the success OP, so a single StartsWith covers both the
            // type check and the result check, and any text after that prefix is ignored.
            if (rcvCommand.ToUpper().StartsWith(
                MnetRecieveCommands.IndoorUnitFunctionSet + MtOps.SUCCEED))
            {
                retValue = true;
            }
            else
            {
                retValue = false;
            }

            return retValue;
        }
        /// <summary>
        /// 接続情報更改設定送信コマンド応答
        /// </summary>
        /// <param name="rcvCommand">rcvCommand</param>
        /// <returns>bool</returns>
        public static bool ConnectionInfoChangeSetRes(string rcvCommand)
        {
            // Nullチェック
            if (rcvCommand == null) return false;

            // The reply is uppercased before comparison, so lowercase hex letters in the received
            // text do not stop a match against uppercase constants.
            string rxChkCommand = rcvCommand.ToUpper();

            // コマンドＯＫかどうかチェック
            if (string.IsNullOrEmpty(rxChkCommand) == false
                && rxChkCommand.StartsWith(MnetRecieveCommands.ConnectionInfoChangeSet + MtOps.SUCCEED))
            {
                // The test has the same combined form as IndoorUnitFunctionSetRes: the reply code
                // and then the success OP at the start of the text. The IsNullOrEmpty test adds
                // only the empty case, because null already returned false above.
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// グループ番号設定コマンドの応答チェック
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>MnetCommandAnalizerResult</returns>
        public static MnetCommandAnalyzerResult GroupNoSettingRes(string rcvCommand)
        {
            // グループ番号設定電文との応答か確認し、結果コードを取得
            MnetCommandAnalyzerResult analyzerResult = AnalizeSetCommandRes(rcvCommand, MnetRecieveCommands.GroupNoSettting);
            // Only NG_NoAnswer ends the check here. Any other result from AnalizeSetCommandRes,
            // including non-OK ones, falls through to the OP test below and is replaced by either
            // OK or NG_BadAnswer.
            switch (analyzerResult)
            {
                case MnetCommandAnalyzerResult.NG_NoAnswer:
                    // 正常のＭ－ＮＥＴ応答ではない
                    return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // 応答解析
            MnetCommand cmd = new MnetCommand(rcvCommand);

            //正常でなければエラー
            if (cmd.OP[1] != MtOps.SUCCEED)
            {
                // The reply is parsed again because AnalizeSetCommandRes returns only a result
                // code. Any OP[1] other than the success value maps to NG_BadAnswer.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;

        }
        /// <summary>
        /// ファンクションセッティング情報を取得するコマンドを作る
        /// </summary>
        /// <param name="isIcLump">IC一覧の取得なら true</param>
        /// <param name="sendUnit">送信先室外機情報</param>
        /// <param name="backupUnit">バックアップ動作の根拠となる室内機情報</param>
        /// <param name="isUpload">アップロードならtrue</param>
        /// <returns>コマンド</returns>
        public static SessionInfo FunctionSettingUlDlReq(bool isIcLump, Units sendUnit, Units backupUnit, bool isUpload)
        {
            // The request text is built in a fixed order: the command code, then either the
            // list-wide target fields or the unit-specific fields, then the upload/download flag
            // as the last field.
            StringBuilder sb = new StringBuilder();
            sb.Append(MnetSendCommands.FunctionSettingUlDl);
            if (isIcLump)
            { // IC一覧の取得なら
                // For the IC list request the target is written as three fixed MtOps fields, and
                // backupUnit is not read on this path. sendUnit is still needed for the session
                // address at the end.
                sb.Append(MtOps.ALLUNIT);
                sb.Append(MtOps.YOBI);
                sb.Append(MtOps.JC);
            }
            else
            { // 通常の取得なら

                // The first field depends on sendUnit's attribute code: exactly 0x80 selects
                // MtOps.SUCCEED, and every other code selects MtOps.Exec.
                if (sendUnit.AttributeCode == 0x80)
                { // 送信先が親機

                    sb.Append(MtOps.SUCCEED);

                }
                else
                { // 親機以外

                    sb.Append(MtOps.Exec);

                }

                // Only the first two characters of the formatted address are kept; for example, a
                // formatted string "0A12" contributes "0A". If the format in
                // MtConstValues.HEXADECIMAL_STR yields fewer than two characters, Substring throws
                // ArgumentOutOfRangeException.
                sb.Append(backupUnit.Address.ToString(MtConstValues.HEXADECIMAL_STR).Substring(0, 2));
                // The backup unit's attribute code is appended the same way, so the unit-specific
                // section is one flag field followed by two two-character fields.
                sb.Append(backupUnit.AttributeCode.ToString(MtConstValues.HEXADECIMAL_STR).Substring(0, 2));
            }

            // The direction flag reuses the two MtOps values of the parent-unit flag: SUCCEED for
            // upload and Exec for download.
            if (isUpload)
            { // アップロードなら
                sb.Append(MtOps.SUCCEED);
            }
            else
            { // ダウンロードなら
                sb.Append(MtOps.Exec);
            }

            // The session is addressed to sendUnit.Address on both paths, including the IC list
            // request, so sendUnit must be non-null whatever isIcLump is. The built text becomes
            // the session's command string.
            return new SessionInfo(sendUnit.Address, sb.ToString(), false);

        }
        /// <summary>
        /// Ｍ－ＮＥＴ室外機ＯＣ機能設定送信コマンドの応答を調べる
        /// </summary>
        /// <param name="rxCommand">Ｍ－ＮＥＴ受信電文</param>
        /// <returns>MnetCommandAnalyzerResult</returns>
        public static MnetCommandAnalyzerResult SetOCFunctionSettingRes(string rxCommand)
        {
            // 応答解析
            MnetCommandAnalyzerResult analyzerResult
                = AnalizeSetCommandRes(rxCommand, MnetRecieveCommands.SetOCFunctionSettingRes);
            // Every non-OK result from AnalizeSetCommandRes is folded into NG_NoAnswer here.
            // GroupNoSettingRes differs: it passes such results on to its OP check.
            if (analyzerResult != MnetCommandAnalyzerResult.OK)
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            //正常でなければエラー
            MnetCommand cmd = new MnetCommand(rxCommand);
            // For this reply, success is read from OP[2] rather than from OP[1] as in most
            // checkers in this class, so OP[1] is not examined at all.
            if (cmd.OP[2] != MtOps.SUCCEED)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            return MnetCommandAnalyzerResult.OK;
        }
        /// <summary>
        /// AHCセットアップ機能 運転モード設定コマンドの応答
        /// </summary>
        /// <param name="rcvCommand">rcvCommand</param>
        /// <returns>bool</returns>
        public static bool AHCSetupFunctionModeSettingRes(string rcvCommand)
        {
            // Nullチェック
            if (rcvCommand == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCommand);

            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM != MnetRecieveCommands.AHCSetupFunctionModeSetting)
            {
                // AHCセットアップ機能 運転モード設定コマンドの応答ではない
                return false;
            }


            // 受信ＯＫかどうか
            if (receiveCommand.OP[1] == MtOps.SUCCEED)
            {
                // AHCセットアップ機能 運転モード設定コマンドの応答である
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ＡＨＣエアハン情報コマンド(機種サービス設定)応答
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <remarks>成功か失敗か</remarks>
        /// <returns>ＡＨＣエアハン情報コマンド(機種サービス設定)応答</returns>
        public static bool AHCKishuSettingRes(string rcvCommand)
        {
            // Nullチェック
            if (rcvCommand == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCommand);

            // The reply type is checked by exact equality of HD joined with CM, so both header and
            // command code must match the constant in full. This reply is not uppercased before
            // parsing.
            if (receiveCommand.HD + receiveCommand.CM != MnetRecieveCommands.AHCKishuSetting)
            {
                // ＡＨＣエアハン情報コマンド(機種サービス設定)応答でない
                return false;
            }


            // 受信ＯＫかどうか
            if (receiveCommand.OP[1] == MtOps.SUCCEED)
            {
                // 正常
                return true;

            }
            else
            {
                // A matching reply whose OP[1] is not the success value gives false, the same
                // result as a wrong reply type or null input. Callers therefore learn only success
                // or not.
                return false;
            }
        }

        /// <summary>
        /// ＡＨＣエアハン情報コマンド(名称設定)(1)応答
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <remarks>成功か失敗か</remarks>
        /// <returns>ＡＨＣエアハン情報コマンド(名称設定)(1)応答</returns>
        public static bool AHCNameSetting1Res(string rcvCommand)
        {
            // Nullチェック
            if (rcvCommand == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCommand);

            // This is the same two-step check as AHCKishuSettingRes with the reply code for name
            // setting (1). The four name-setting checkers differ only in this constant.
            if (receiveCommand.HD + receiveCommand.CM != MnetRecieveCommands.AHCNameSetting1)
            {
                // ＡＨＣエアハン情報コマンド(名称設定)(1)応答ではない
                return false;
            }


            // 受信ＯＫかどうか
            if (receiveCommand.OP[1] == MtOps.SUCCEED)
            {
                // ＯＫ
                return true;

            }
            else
            {
                return false;
            }


        }

        /// <summary>
        /// ＡＨＣエアハン情報コマンド(名称設定)(2)応答
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <remarks>成功か失敗か</remarks>
        /// <returns>ＡＨＣエアハン情報コマンド(名称設定)(2)応答</returns>
        public static bool AHCNameSetting2Res(string rcvCommand)
        {
            // Nullチェック
            if (rcvCommand == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCommand);

            // This reply code belongs to part (2) of the name setting. A reply for another part
            // fails this equality even if its OP reports success.
            if (receiveCommand.HD + receiveCommand.CM != MnetRecieveCommands.AHCNameSetting2)
            {
                // ＡＨＣエアハン情報コマンド(名称設定)(2)応答ではない
                return false;
            }


            // 受信ＯＫかどうか
            if (receiveCommand.OP[1] == MtOps.SUCCEED)
            {
                // ＯＫ
                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ＡＨＣエアハン情報コマンド(名称設定)(3)応答
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>成功か失敗か</returns>
        public static bool AHCNameSetting3Res(string rcvCommand)
        {
            // Nullチェック
            if (rcvCommand == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCommand);

            // This checks for part (3); as with the other parts, the type test comes before OP[1]
            // is read.
            if (receiveCommand.HD + receiveCommand.CM != MnetRecieveCommands.AHCNameSetting3)
            {
                // ＡＨＣエアハン情報コマンド(名称設定)(3)応答ではない
                return false;
            }

            // 受信ＯＫかどうか
            if (receiveCommand.OP[1] == MtOps.SUCCEED)
            {
                // ＯＫ
                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ＡＨＣエアハン情報コマンド(名称設定)(4)応答
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>成功か失敗か</returns>
        public static bool AHCNameSetting4Res(string rcvCommand)
        {
            // Nullチェック
            if (rcvCommand == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCommand);

            // This checks for part (4), with the same two steps and the same false result for both
            // a wrong reply type and a failure code.
            if (receiveCommand.HD + receiveCommand.CM != MnetRecieveCommands.AHCNameSetting4)
            {
                // ＡＨＣエアハン情報コマンド(名称設定)(4)応答ではない
                return false;
            }


            // 受信ＯＫかどうか
            if (receiveCommand.OP[1] == MtOps.SUCCEED)
            {
                // ＯＫ
                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// AHCリモートＩＯ情報 デジタル入力状態変更設定送信コマンドの応答
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>成功か失敗か</returns>
        public static bool AHCRemoteIOChangeSettingRes(string rcvCommand)
        {
            // Nullチェック
            if (rcvCommand == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCommand);

            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM != MnetRecieveCommands.AHCRemoteIOChangeSetting)
            {
                // AHCリモートＩＯ情報 デジタル入力状態変更設定送信コマンドの応答ではない
                return false;
            }


            // 受信ＯＫかどうか
            if (receiveCommand.OP[1] == MtOps.SUCCEED)
            {
                // ＯＫ
                // AHCリモートＩＯ情報 デジタル入力状態変更設定送信コマンドの応答
                return true;

            }
            else
            {
                // Every non-success OP value gives false with no code passed back.
                // AHCRemoteIOMonitorModeSettingRes is the variant that singles out BAT81.
                return false;
            }
        }

        /// <summary>
        /// AHCリモートＩＯ情報 デジタル出力詳細設定送信コマンドの応答
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>成功か失敗か</returns>
        public static bool AHCRemoteIODetailSettingRes(string rcvCommand)
        {
            // Nullチェック
            if (rcvCommand == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCommand);

            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM != MnetRecieveCommands.AHCRemoteIODetailSetting)
            {
                // AHCリモートＩＯ情報 デジタル出力詳細設定送信コマンドの応答ではない
                return false;
            }

            // 受信ＯＫかどうか
            if (receiveCommand.OP[1] == MtOps.SUCCEED)
            {
                // ＯＫ
                // AHCリモートＩＯ情報 デジタル出力詳細設定送信コマンドの応答
                return true;

            }
            else
            {
                // This return covers every OP[1] value except the success value, including an
                // empty or missing field.
                return false;
            }
        }

        /// <summary>
        /// ※インターロック運用モード設定
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>成功した場合true</returns>
        public static bool InterlockOperationModeRes(string rcvCmdStr)
        {
            // The result starts false and becomes true only when the reply type and OP[1] both
            // match, so null input and any mismatch share the same result.
            bool retValue = false;
            if (rcvCmdStr != null)
            {
                // The reply is uppercased before parsing, so HD, CM and OP are all compared in
                // uppercase.
                MnetCommand cmdObj = new MnetCommand(rcvCmdStr.ToUpper());
                // コマンド&OPを取得し、Ｍ－ＮＥＴ電文と一致するかチェック
                if (cmdObj.HD + cmdObj.CM == MnetRecieveCommands.InterlockOperationModeSet &&
                    cmdObj.OP[1] == MtOps.SUCCEED)
                {
                    retValue = true;
                }
            }
            return retValue;
        }

        /// <summary>
        /// ※インターバル運用インターバル設定
        /// </summary>
        /// <param name="rcvCmdStr">rcvCmdStr</param>
        /// <returns>bool</returns>
        public static bool InterlockIntervalRes(string rcvCmdStr)
        {
            // Nullチェック
            if (rcvCmdStr == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCmdStr.ToUpper());
            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM == MnetRecieveCommands.InterlockIntervalSet)
            {
                // 受信ＯＫかどうか
                if (receiveCommand.OP[1] == MtOps.SUCCEED)
                {
                    // インターバル運用成功
                    return true;

                }
                else
                {
                    // インターバル運用失敗
                    return false;
                }
            }
            else
            {
                // 受信コマンドがインターバル設定コマンドの応答でなかった場合
                return false;
            }



        }
        /// <summary>
        /// ※Ｍ－ＮＥＴ制御コマンド運用設定
        /// </summary>
        /// <param name="rcvCmdStr">rcvCmdStr</param>
        /// <returns>bool</returns>
        public static bool InterlockMNetOperationRes(string rcvCmdStr)
        {
            // Nullチェック
            if (rcvCmdStr == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCmdStr.ToUpper());
            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM == MnetRecieveCommands.InterlockMNetOperationSet)
            {
                // 受信ＯＫかどうか
                if (receiveCommand.OP[1] == MtOps.SUCCEED)
                {
                    // Ｍ－ＮＥＴ成功
                    return true;

                }
                else
                {
                    // Ｍ－ＮＥＴ失敗
                    return false;
                }
            }
            else
            {
                // 受信コマンドがＭ－ＮＥＴ制御コマンド運用設定の応答でなかった場合
                return false;
            }
        }
        /// <summary>
        /// ※インターロック運用指令設定
        /// </summary>
        /// <param name="rcvCmdStr">rcvCmdStr</param>
        /// <returns>bool</returns>
        public static bool InterlockOperationCmdRes(string rcvCmdStr)
        {
            // Nullチェック
            if (rcvCmdStr == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCmdStr.ToUpper());
            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM == MnetRecieveCommands.InterlockOperationCmdSet)
            {
                // 成功
                return true;
            }
            else
            {
                // 受信コマンドがインターロック運用指令設定の応答でなかった場合
                return false;
            }
        }


        /// <summary>
        /// ※インターロックエラー報知設定
        /// </summary>
        /// <param name="rcvCmdStr">rcvCmdStr</param>
        /// <returns>bool</returns>
        public static bool InterlockErrorReportSettingRes(string rcvCmdStr)
        {
            // Nullチェック
            if (rcvCmdStr == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCmdStr.ToUpper());
            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM == MnetRecieveCommands.InterlockErrorReportSettingSet)
            {
                // 成功
                return true;
            }
            else
            {
                // 受信コマンドがインターロックエラー報知設定の応答でなかった場合
                return false;
            }
        }

        /// <summary>
        /// ※インターロック接点動作設定
        /// </summary>
        /// <param name="rcvCmdStr">rcvCmdStr</param>
        /// <returns>bool</returns>
        public static bool InterlockContactOperationRes(string rcvCmdStr)
        {
            // Nullチェック
            if (rcvCmdStr == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCmdStr.ToUpper());
            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM == MnetRecieveCommands.InterlockContactOperationSet)
            {
                // 成功
                return true;
            }
            else
            {
                // 受信コマンドがインターロック接点動作設定の応答でなかった場合
                return false;
            }
        }

        /// <summary>
        /// ※計測制御機能アイテム(時間帯分割機能)(ＰＩ制御機能)
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>
        /// true:計測制御機能アイテム(時間帯分割機能)(ＰＩ制御機能)
        /// </returns>
        public static bool OldMeasMcTimeZoneSettingRes(string rcvCmdStr)
        {
            // Nullチェック
            if (rcvCmdStr == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCmdStr.ToUpper());

            // The uppercased reply must carry exactly the HD+CM of OldMeasMcTimeZoneSettingSet.
            // OP[1] is read only after that, so a reply of another type never reaches the success
            // test.
            if (receiveCommand.HD + receiveCommand.CM == MnetRecieveCommands.OldMeasMcTimeZoneSettingSet)
            {
                // 受信ＯＫかどうか
                if (receiveCommand.OP[1] == MtOps.SUCCEED)
                {
                    // 計測制御機能アイテム(時間帯分割機能)(ＰＩ制御機能)成功
                    return true;
                }
                else
                {
                    // 計測制御機能アイテム(時間帯分割機能)(ＰＩ制御機能)失敗
                    return false;
                }
            }
            else
            {
                // 受信コマンドが計測制御機能アイテム設定の応答でなかった場合
                return false;
            }

        }






        /// <summary>
        /// ※計測制御機能アイテム(室内外ファン静音制御)
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>true:室内外ファン静音制御成功</returns>
        /// <remarks>※計測制御機能アイテム(室内外ファン静音制御)</remarks>
        public static bool OldMcIOClassificationRes(string rcvCmdStr)
        {
            // Nullチェック
            if (rcvCmdStr == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCmdStr.ToUpper());

            // This is the same nested check as OldMeasMcTimeZoneSettingRes, against the reply code
            // for OldMcIOClassificationSet.
            if (receiveCommand.HD + receiveCommand.CM == MnetRecieveCommands.OldMcIOClassificationSet)
            {
                // 受信ＯＫかどうか
                if (receiveCommand.OP[1] == MtOps.SUCCEED)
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
                // 受信コマンドが計測制御機能アイテム設定の応答でなかった場合
                return false;
            }
        }


        /// <summary>
        /// ※インターロック運用モード設定 ※インターロック冷媒回路運転設定
        /// </summary>
        /// <param name="rcvCmdStr">
        /// ※インターロック運用モード設定
        /// </param>
        /// <returns>
        /// true:※インターロック運用モード設定
        /// </returns>
        public static bool InterlockRunModeRes(string rcvCmdStr)
        {
            // This compares against the same reply constant and the same OP condition as
            // InterlockOperationModeRes, so the two methods return the same result for any given
            // reply.
            bool retValue = false;
            if (rcvCmdStr != null)
            {
                // The reply is uppercased before parsing, as in the other single-condition
                // checkers.
                MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());
                // コマンド&OPを取得し、Ｍ－ＮＥＴ電文と一致するかチェック
                if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockOperationModeSet &&
                    cmd.OP[1] == MtOps.SUCCEED)
                {
                    retValue = true;
                }
            }
            return retValue;
        }

        /// <summary>
        /// ※インターロックエラー報知設定
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>bool</returns>
        /// <remarks>
        /// ※インターロックエラー報知設定
        /// </remarks>
        public static bool ErrorReportSettingRes(string rcvCmdStr)
        {
            // Nullチェック
            if (rcvCmdStr == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCmdStr.ToUpper());

            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM == MnetRecieveCommands.InterlockErrorReportSettingSet)
            {
                // 受信ＯＫかどうか
                if (receiveCommand.OP[1] == MtOps.SUCCEED)
                {
                    // ※インターロックエラー報知設定
                    return true;
                }
                else
                {
                    // ※インターロックエラー報知設定失敗
                    return false;
                }
            }
            else
            {
                // 受信コマンドがインターロックエラー報知設定の応答でなかった場合
                return false;
            }
        }

        /// <summary>
        /// ※AHCリモートＩＯ情報 デジタル入力監視モード設定
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <param name="isUnitError">自機能領域以外で処理されていないアイテムの設定を行った場合 true</param>
        /// <returns>成功か失敗か</returns>
        /// <remarks>※AHCリモートＩＯ情報 デジタル入力監視モード設定</remarks>
        public static bool AHCRemoteIOMonitorModeSettingRes(string rcvCommand, out bool isUnitError)
        {
            // The out flag is cleared before the null check, so it is false on every early return.
            // It becomes true only for a matching reply whose OP[1] is BAT81.
            isUnitError = false;
            // Nullチェック
            if (rcvCommand == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCommand);

            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM != MnetRecieveCommands.AHCRemoteIOMonitorModeSetting)
            {
                // AHCリモートＩＯ情報 デジタル入力監視モード設定の応答ではない
                return false;
            }

            // 受信ＯＫかどうか
            if (receiveCommand.OP[1] == MtOps.SUCCEED)
            {
                // 正常応答
                return true;
            }
            else
            {
                // BAT81 is the only failure code that sets the flag. The method still returns
                // false, so callers must read isUnitError to tell this failure apart from the
                // others.
                if (receiveCommand.OP[1] == MtOps.BAT81)
                {
                    // 自機能領域以外で処理されていないアイテムの設定が行われました。
                    isUnitError = true;
                }
                return false;
            }
        }


        /// <summary>
        /// ※AHCリモートＩＯ情報 ＦＸポート福和設定
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>成功か失敗か</returns>
        /// <remarks>※AHCリモートＩＯ情報 ＦＸポート福和設定</remarks>
        public static bool AHCFXPortChangeRes(string rcvCommand)
        {
            // Nullチェック
            if (rcvCommand == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCommand);

            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM != MnetRecieveCommands.AHCFXPortChange)
            {
                // ※AHCリモートＩＯ情報 ＦＸポート福和設定の応答ではない
                return false;
            }

            // 受信ＯＫかどうか
            if (receiveCommand.OP[1] == MtOps.SUCCEED)
            {
                // 正常応答
                return true;

            }
            else
            {
                // Any OP[1] other than the success value yields false, and the failure code is not
                // passed back.
                return false;
            }
        }




        /// <summary>
        /// ※AHCリモートＩＯ情報 ＦＸ詳細設定送信コマンド
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>成功か失敗か</returns>
        /// <remarks>※AHCリモートＩＯ情報 ＦＸ詳細設定送信コマンド</remarks>
        public static bool AHCFXDetailSettingRes(string rcvCommand)
        {
            // Nullチェック
            if (rcvCommand == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCommand);

            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM != MnetRecieveCommands.AHCFXDetailSetting)
            {
                // ※AHCリモートＩＯ情報 Fx詳細設定送信コマンドの応答ではない
                return false;
            }

            // 受信ＯＫかどうか
            if (receiveCommand.OP[1] == MtOps.SUCCEED)
            {
                // 正常応答
                return true;

            }
            else
            {
                // This follows the pattern of AHCFXPortChangeRes with the reply code for the FX
                // detail setting; a failure code looks the same to the caller as a wrong reply
                // type.
                return false;
            }
        }

        /// <summary>
        /// ※AHCリモートＩＯ情報 ＦＸ有効範囲設定送信コマンド
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>成功か失敗か</returns>
        /// <remarks>※AHCリモートＩＯ情報 ＦＸ有効範囲設定送信コマンド</remarks>
        public static bool AHCFXRangeSettingRes(string rcvCommand)
        {
            // Nullチェック
            if (rcvCommand == null) return false;

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCommand);

            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM != MnetRecieveCommands.AHCFXRangeSetting)
            {
                // ※AHCリモートＩＯ情報 ＦＸ有効範囲設定送信コマンドの応答ではない
                return false;
            }


            // 受信ＯＫかどうか
            if (receiveCommand.OP[1] == MtOps.SUCCEED)
            {
                // 正常応答
                return true;
            }
            else
            {
                // This follows the same pattern for the FX range-setting reply, and the input is
                // not uppercased before parsing.
                return false;
            }
        }






        /// <summary>
        /// プログラムダウンロードコマンド1の応答解析
        /// </summary>
        /// <param name="rxCommand">Ｍ－ＮＥＴ受信電文</param>
        /// <returns>結果の種類</returns>
        public static MnetCommandAnalyzerResult FwTransferCommand1Res(string rxCommand)
        {
            MnetCommandAnalyzerResult cmdRes;
            // 応答内容の初期チェック
            cmdRes = AnalizeSetCommandRes(rxCommand, MnetRecieveCommands.FwTransferCommand1);
            // A non-OK result from the first stage is returned unchanged, so the caller sees
            // exactly the code AnalizeSetCommandRes chose. SetOCFunctionSettingRes differs: it
            // turns every such result into NG_NoAnswer.
            if (cmdRes != MnetCommandAnalyzerResult.OK)
            {
                return cmdRes;
            }

            // The reply is parsed again because the first stage returns only a result code, and
            // the second stage needs OP[1].
            MnetCommand analizeObj = new MnetCommand(rxCommand);

            // Only the success value passes; any other OP[1] becomes NG_BadAnswer. BAT80 is not
            // reported separately here, as it is in SetICFunctionItemSettingRes.
            if (analizeObj.OP[1] != MtOps.SUCCEED)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// プログラムダウンロードコマンド2の応答解析
        /// </summary>
        /// <param name="rxCommand">Ｍ－ＮＥＴ受信電文</param>
        /// <param name="transOp">送信した転送運用の指定（繰り返し送信している場合）</param>
        /// <returns>結果の種類</returns>
        public static MnetCommandAnalyzerResult FwTransferCommand2Res(string rxCommand, eFWTransOp transOp)
        {
            MnetCommandAnalyzerResult cmdRes;
            // 応答内容の初期チェック
            cmdRes = AnalizeSetCommandRes(rxCommand, MnetRecieveCommands.FwTransferCommand2);
            // This is the same two-stage check as FwTransferCommand1Res, run against the reply
            // code for transfer command 2; a non-OK first-stage result is passed straight back.
            if (cmdRes != MnetCommandAnalyzerResult.OK)
            {
                return cmdRes;
            }

            MnetCommand analizeObj = new MnetCommand(rxCommand);

            // Only an OP[1] equal to the success value leads to OK.
            if (analizeObj.OP[1] != MtOps.SUCCEED)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }


        /// <summary>
        /// 運転モード温度設定送信コマンド応答
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>コマンド結果区分</returns>
        public static bool SetModeTempSettingRes(string rcvCmdStr)
        {
            // Nullチェック
            if (string.IsNullOrEmpty(rcvCmdStr)) { return false; }

            // コマンド解析器を作成
            MnetCommand rcvCommand = new MnetCommand(rcvCmdStr.ToUpper());

            // コマンド確認
            if (rcvCommand.HD + rcvCommand.CM != MnetRecieveCommands.SetModeTempSetRes)
            {
                // コマンドが違う
                return false;
            }

            // 受信ＯＫかどうか
            if (rcvCommand.OP[1] != MtOps.SUCCEED)
            {
                // 正常以外なら
                return false;
            }

            // This line is reached only when the uppercased reply carries the HD+CM of the
            // mode-temperature reply and OP[1] equals the success value. Null and empty input
            // returned false at the top.
            return true;
        }

        /// <summary>
        /// 温度設定コマンドの応答解析
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>コマンド結果区分</returns>
        public static bool SetTempSettingRes(string rcvCmdStr)
        {
            // This has the single-condition form of InterlockOperationModeRes: reply type and
            // OP[1] are tested together on the uppercased reply, and null skips parsing.
            bool retValue = false;
            if (rcvCmdStr != null)
            {
                MnetCommand cmdObj = new MnetCommand(rcvCmdStr.ToUpper());
                // コマンド&OPを取得し、Ｍ－ＮＥＴ電文と一致するかチェック
                if (cmdObj.HD + cmdObj.CM == MnetRecieveCommands.SetTempSetRes &&
                    cmdObj.OP[1] == MtOps.SUCCEED)
                {
                    retValue = true;
                }
            }
            return retValue;
        }

		/// <summary>
		/// デジタル設定アイテム設定送信コマンドの応答
		/// </summary>
		/// <param name="rcvCmdStr">受信コマンド</param>
		/// <param name="commandNo">デジタル設定情報の設定を行ったアイテム番号</param>
		/// <returns>コマンド結果区分</returns>
		public static bool DigitalSettingSetRes(string rcvCmdStr, int commandNo)
        {
            // Unlike most checkers in this class, bad input throws here. A null or empty reply
            // throws ApplicationException with the NullRcvCommand resource text, and a reply of
            // another type throws with CommandWrong. False is left for a matching reply with the
            // wrong item number or a failure OP.
            bool bRet = false;

            // Nullチェック
            if (rcvCmdStr != null && rcvCmdStr.Length > 0)
            {
                // コマンド解析器を作成
                MnetCommand rcvCommand = new MnetCommand(rcvCmdStr.ToUpper());

                // コマンド確認
                if (rcvCommand.HD + rcvCommand.CM == MnetRecieveCommands.DigitalSettingSetResponse)
                {
                    // 送信対象のデジタル設定情報 アイテム番号が応答のアイテム番号と一致するか検査
                    if (rcvCommand.OP[1] == string.Format(MtOps.COMMAND_ID_FORMAT, commandNo) && rcvCommand.OP[2] == MtOps.SUCCEED)
                    {
                        // Both OP fields must agree. OP[1] must equal commandNo formatted with
                        // MtOps.COMMAND_ID_FORMAT, which ties the reply to the item that was sent,
                        // and OP[2] must be the success value.
                        bRet = true;
                    }
                }
                else
                {
                    // = "コマンドが違う";
                    throw new ApplicationException(Properties.Resources.CommandWrong);
                }
            }
            else
            {
                // = "受信コマンドがNullである";
                throw new ApplicationException(Properties.Resources.NullRcvCommand);
            }


            return bRet;
        }

        /// <summary>
        /// パラメータ設定送信コマンド(汎用用)の応答解析
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>結果の種類</returns>
        public static MnetCommandAnalyzerResult ParameterSettingSetRes(string rcvCmdStr)
        {
            // The whole check is handed to AnalizeSetCommandRes with the parameter-setting reply
            // code. No OP field is read here, so the result is exactly what that method returns.
            return AnalizeSetCommandRes(rcvCmdStr, MnetRecieveCommands.ParameterSettingSetResponse);
        }

        /// <summary>
        /// パラメータ設定送信コマンドの応答解析
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <param name="chNumber">環境計測器チャンネル番号</param>
        /// <returns>応答かどうか</returns>
        public static bool EnvMcMeasurementRangeSetRes(string rcvCmdStr, int chNumber)
        {
            // Nullチェック
            if (rcvCmdStr == null) return false;

            // 送信コマンドの配列を作る
            string[] rcvCommands
                = new string[]{MnetRecieveCommands.EnvMcCh1MeasurementRangeSet,
                        MnetRecieveCommands.EnvMcCh2MeasurementRangeSet};

            // コマンド解析器を作成
            MnetCommand rcvCommand = new MnetCommand(rcvCmdStr.ToUpper());

            // コマンド確認

            if (rcvCommand.HD + rcvCommand.CM == rcvCommands[chNumber - 1])
            {
                // 受信ＯＫかどうか
                if (rcvCommand.OP[1] == MtOps.SUCCEED)
                {
                    // The expected reply code is chosen as rcvCommands[chNumber - 1]: channel 1
                    // uses index 0 and channel 2 uses index 1. Any other chNumber indexes outside
                    // the two-element array and throws IndexOutOfRangeException before this point.
                    return true;
                }
            }

            // A reply for the other channel fails the equality and lands here, as does a matching
            // reply with a failure OP.
            return false;
        }

        /// <summary>
        /// パラメータ設定送信コマンドの応答解析
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <param name="chNumber">環境計測器チャンネル番号</param>
        /// <returns>応答かどうか</returns>
        public static bool EnvMcUpperAlarmLevelSetRes(string rcvCmdStr, int chNumber)
        {
            // Nullチェック
            if (rcvCmdStr == null) return false;

            // 送信コマンドの配列を作る
            string[] rcvCommands
                = new string[]{MnetRecieveCommands.EnvMcCh1UpperAlarmLevelSettingSet,
                        MnetRecieveCommands.EnvMcCh2UpperAlarmLevelSettingSet};

            // コマンド解析器を作成
            MnetCommand rcvCommand = new MnetCommand(rcvCmdStr.ToUpper());

            // コマンド確認
            if (rcvCommand.HD + rcvCommand.CM == rcvCommands[chNumber - 1])
            {
                // 受信ＯＫかどうか
                if (rcvCommand.OP[1] == MtOps.SUCCEED)
                {
                    // The channel is selected as in EnvMcMeasurementRangeSetRes, but from the
                    // upper-alarm reply codes, so chNumber must again be 1 or 2.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// パラメータ設定送信コマンドの応答解析
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <param name="chNumber">環境計測器チャンネル番号</param>
        /// <returns>応答かどうか</returns>
        public static bool EnvMcLowerAlarmLevelSetRes(string rcvCmdStr, int chNumber)
        {
            // Nullチェック
            if (rcvCmdStr == null) return false;

            // 送信コマンドの配列を作る
            string[] rcvCommands
                = new string[]{MnetRecieveCommands.EnvMcCh1LowerAlarmLevelSettingSet,
                        MnetRecieveCommands.EnvMcCh2LowerAlarmLevelSettingSet};

            // コマンド解析器を作成
            MnetCommand rcvCommand = new MnetCommand(rcvCmdStr.ToUpper());

            // コマンド確認
            if (rcvCommand.HD + rcvCommand.CM == rcvCommands[chNumber - 1])
            {
                // 受信ＯＫかどうか
                if (rcvCommand.OP[1] == MtOps.SUCCEED)
                {
                    // The same channel selection applies to the lower-alarm reply codes; a reply
                    // for the upper alarm or the other channel does not match.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// パラメータ設定送信コマンドの応答解析
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>応答かどうか</returns>
        public static bool OldEnvMcInterlockSettingRes(string rcvCmdStr)
        {
            // Nullチェック
            if (rcvCmdStr == null) return false;


            // コマンド解析器を作成
            MnetCommand rcvCommand = new MnetCommand(rcvCmdStr.ToUpper());

            // コマンド確認
            if (rcvCommand.HD + rcvCommand.CM == MnetRecieveCommands.OldEnvMcInterlockSettingSet)
            {
                // 受信ＯＫかどうか
                if (rcvCommand.OP[1] == MtOps.SUCCEED)
                {
                    // There is no channel selection here: a single reply code is compared, and
                    // then OP[1].
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ソフトピーク量設定送信コマンドの応答解析
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>応答ＯＫ時同様ならTRUE</returns>
        public static bool SoftPowerSaveLevelSettingRes(string rcvCmdStr)
        {
            // Null input returns false without parsing. Otherwise the uppercased reply must match
            // both the soft power-save reply code and the success OP.
            bool retValue = false;
            if (rcvCmdStr != null)
            {
                MnetCommand cmdObj = new MnetCommand(rcvCmdStr.ToUpper());
                // コマンド&OPを取得し、Ｍ－ＮＥＴ電文と一致するかチェック
                if (cmdObj.HD + cmdObj.CM == MnetRecieveCommands.SoftPowerSaveLevelSetRes &&
                    cmdObj.OP[1] == MtOps.SUCCEED)
                {
                    retValue = true;
                }
            }
            return retValue;
        }

        /// <summary>
        /// 運転動作設定コマンド応答
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>応答ＯＫ時同様ならTRUE</returns>
        public static bool DriveOperationSettingRes(string rcvCmdStr)
        {
            // This has the same single-condition form as SoftPowerSaveLevelSettingRes, with the
            // drive-operation reply code.
            bool retValue = false;
            if (rcvCmdStr != null)
            {
                MnetCommand cmdObj = new MnetCommand(rcvCmdStr.ToUpper());
                // コマンド&OPを取得し、Ｍ－ＮＥＴ電文と一致するかチェック
                if (cmdObj.HD + cmdObj.CM == MnetRecieveCommands.DriveOpeSetRes &&
                    cmdObj.OP[1] == MtOps.SUCCEED)
                {
                    retValue = true;
                }
            }
            return retValue;
        }

        /// <summary>
        /// 運転モード設定送信コマンド応答
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>応答ＯＫ時同様ならTRUE</returns>
        public static bool DriveModeSettingRes(string rcvCmdStr)
        {
            // This is the same form with the drive-mode reply code; a reply for
            // DriveOperationSettingRes fails here, because the HD+CM values must match exactly.
            bool retValue = false;
            if (rcvCmdStr != null)
            {
                MnetCommand cmdObj = new MnetCommand(rcvCmdStr.ToUpper());
                // コマンド&OPを取得し、Ｍ－ＮＥＴ電文と一致するかチェック
                if (cmdObj.HD + cmdObj.CM == MnetRecieveCommands.DriveModeSetRes &&
                    cmdObj.OP[1] == MtOps.SUCCEED)
                {
                    retValue = true;
                }
            }
            return retValue;
        }

        /// <summary>
        /// 風量パルス比設定送信コマンド応答
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>応答ＯＫ時同様ならTRUE</returns>
        public static bool FanSettingRes(string rcvCmdStr)
        {
            // This is the same form with the fan-setting reply code.
            bool retValue = false;
            if (rcvCmdStr != null)
            {
                MnetCommand cmdObj = new MnetCommand(rcvCmdStr.ToUpper());
                // コマンド&OPを取得し、Ｍ－ＮＥＴ電文と一致するかチェック
                if (cmdObj.HD + cmdObj.CM == MnetRecieveCommands.FanSetRes &&
                    cmdObj.OP[1] == MtOps.SUCCEED)
                {
                    retValue = true;
                }
            }
            return retValue;
        }

        /// <summary>
        /// 室内ユニット上限容量設定送信コマンド応答
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>成功した場合true</returns>
        public static bool CapacitySaveSetRes(string rcvCommand)
        {
            // This uses the raw-prefix form: the uppercased reply must start with the reply code
            // directly followed by the success OP, and no MnetCommand is built.
            if (rcvCommand != null)
            {
                // 返信コマンドが室内ユニット上限容量設定送信コマンド応答の場合
                if (rcvCommand.ToUpper().StartsWith(MnetRecieveCommands.CapacitySaveSet + MtOps.SUCCEED))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 膨張弁手動初期開度設定コマンドの応答チェック
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>検査結果</returns>
        public static EOcForcedOperationSendErrorResponse InitailizeModeSetRes(string rcvCommand)
        {
            // 受信応答なし
            if (string.IsNullOrEmpty(rcvCommand)) { return EOcForcedOperationSendErrorResponse.InitializeModeNoResponse; }

            // 解析器を作る
            MnetCommand analyzer = new MnetCommand(rcvCommand);

            // コマンド確認
            if (analyzer.ToString().StartsWith(MnetRecieveCommands.InitailizeModeSet) == false)
            { // 膨張弁手動初期開度設定送信の応答ではない
                // A reply of the wrong type gets the same result as an empty reply, as in
                // ForcedRotationSetRes.
                return EOcForcedOperationSendErrorResponse.InitializeModeNoResponse;
            }

            // OPを調べる
            switch (int.Parse(analyzer.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier))
            {
                // OP[1] is parsed as hex as in ForcedRotationSetRes. "00" gives Completed, "FF"
                // gives InitializeModeNotSupported, any other hex digits give
                // InitializeModeNotCompleted, and non-hex text throws FormatException.
                case 0x00: // 膨張弁手動初期開度設定が完了した
                    return EOcForcedOperationSendErrorResponse.Completed;

                case 0xFF: // 室内機種別が未入手のため、膨張弁手動初期開度設定が未対応だった
                    return EOcForcedOperationSendErrorResponse.InitializeModeNotSupported;

                default: // 膨張弁手動初期開度設定が完了しなかった
                    return EOcForcedOperationSendErrorResponse.InitializeModeNotCompleted;
            }
        }
        #region オプション機能「高差取得」

        /// <summary>
        /// 高低差取得コマンド要求応答チェック
        /// 戻り値：成功:true 失敗:false
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        public static bool HeightDiffSetRes(string rcvCommand)
        {
            if (rcvCommand == null) return false;

            // The reply code and the success OP must appear together at the start of the
            // uppercased reply; text after them is not examined.
            if (rcvCommand.ToUpper().StartsWith(MnetRecieveCommands.HeightDiffSet + MtOps.SUCCEED))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region "コマンド検査用メソッド"

        /// <summary>
        /// 個別ピークカット中状態表示設定コマンド応答
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>成功か</returns>
        public static bool PowerSavingStateSetRes(string rcvCommand)
        {
            // The prefix test is the same as in HeightDiffSetRes; null returns false without being
            // uppercased.
            if (rcvCommand != null)
            {
                // 返信コマンドが個別ピークカット中状態表示設定コマンド応答の場合
                if (rcvCommand.ToUpper().StartsWith(MnetRecieveCommands.PowerSavingStateSet + MtOps.SUCCEED))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 冷媒回路遮断器設定コマンド応答確認
        /// </summary>
        /// <param name="rcvCmdStr">受信したコマンド</param>
        /// <returns>正常にレスポンスを受け取ることができた場合true</returns>
        public static bool AirInterlockingDeviceControlRes(string rcvCmdStr)
        {
            // Nullチェック
            if (rcvCmdStr == null) { return false; }

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCmdStr.ToUpper());

            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM == MnetRecieveCommands.AirInterlockingDeviceControl)
            {
                // True here means only that the reply type matches. The OP result is available
                // through the overload with an out ReturnKind.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 運転禁止要求設定応答
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>応答ＯＫか</returns>
        public static bool OperationProhibitionReqRes(string rcvCommand)
        {
            if (rcvCommand == null)
            {
                return false;
            }
            // The reply is uppercased before parsing. HD+CM must equal the operation-prohibition
            // reply code, and OP[1] then decides the result.
            MnetCommand receiveCommand = new MnetCommand(rcvCommand.ToUpper());
            // コマンド&OPを取得し、コマンド電文と一致するかチェック
            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM == MnetRecieveCommands.OperationProhibition)
            {
                // 受信ＯＫかどうか
                if (receiveCommand.OP[1] == MtOps.SUCCEED)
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
                // 受信コマンドがコマンドでなかった場合(応答なし)
                return false;
            }
        }

        /// <summary>
        /// 冷媒回路遮断器設定コマンド応答確認
        /// </summary>
        /// <param name="rcvCmdStr">受信したコマンド</param>
        /// <param name="controlReturn">制御結果</param>
        /// <returns>正常にレスポンスを受け取ることができた場合true</returns>
        public static bool AirInterlockingDeviceControlRes(string rcvCmdStr, out OldDCOnsiteAdjusetmentModel.ReturnKind controlReturn)
        {
            // 戻り値初期化
            controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.None;

            // Nullチェック
            if (rcvCmdStr == null) { return false; }

            // コマンド解析器を作成
            MnetCommand receiveCommand = new MnetCommand(rcvCmdStr.ToUpper());

            // コマンド確認
            if (receiveCommand.HD + receiveCommand.CM == MnetRecieveCommands.AirInterlockingDeviceControl)
            {
                // 受信ＯＫかどうか
                switch (receiveCommand.OP[1])
                {
                    // Case labels must be constants, so MtOps.SUCCEED and MtOps.BAT80 are
                    // compile-time string constants, and OP[1] is compared with them by string
                    // value.
                    case MtOps.SUCCEED:
                        controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.Complete;
                        break;

                    // BAT80 maps to CanNot. Any other value, including a null field, falls to
                    // default and leaves None.
                    case MtOps.BAT80:
                        controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.CanNot;
                        break;

                    default:
                        controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.None;
                        break;
                }
                // True means a reply of the right type arrived, whatever OP[1] held; callers read
                // controlReturn for the outcome.
                return true;
            }
            // controlReturn keeps the None value set at the top.
            return false;
        }

        /// <summary>
        /// DOAS連携インターロック制御設定コマンドの応答を検査する
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <returns>成否</returns>
        public static bool DOASInterlockControlSetRes(string rcvCommand)
        {
            // 受信応答なし
            if (string.IsNullOrEmpty(rcvCommand)) { return false; }

            // 解析器を作る
            MnetCommand analyzer = new MnetCommand(rcvCommand);

            // コマンド確認
            if (!analyzer.ToString().StartsWith(MnetRecieveCommands.DOASInterlockControlSetRes))
            { // DOAS連携インターロック制御設定送信の応答ではない
                // This guard rejects other reply types before OP[1] is parsed. After it, only a
                // hex value of zero, such as "00" or "0", succeeds, and non-hex text throws
                // FormatException.
                return false;
            }

            // OPを調べ、成否を返す
            return (int.Parse(analyzer.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier) == 0x00);
        }

        /// <summary>
        /// 運転禁止設定送信コマンド応答確認
        /// </summary>
        /// <param name="rcvCommand">受信したコマンド</param>
        /// <returns>検査結果</returns>
        public static MnetCommandAnalyzerResult OperationProhibitionSettingRes(string rcvCommand)
        {
            // 受信応答なし
            if (string.IsNullOrEmpty(rcvCommand)) { return MnetCommandAnalyzerResult.NG_NoAnswer; }

            // 解析器を作る
            MnetCommand analyzer = new MnetCommand(rcvCommand);

            // コマンド確認
            if (analyzer.ToString().StartsWith(MnetRecieveCommands.OperationProhibitionSetRes) == false)
            { // 運転禁止要求送信コマンド応答の応答ではない
                // Empty input and a wrong reply type both give NG_NoAnswer.
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // OPを調べる
            if (int.Parse(analyzer.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier) != 0x00)
            {
                // Any nonzero hex value in OP[1] gives NG_BadAnswer; for example, "80" parses to
                // 128. Non-hex text throws FormatException instead.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 再起動設定コマンドの応答チェック
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <param name="canReboot">再起動できる状態か</param>
        /// <returns>コマンド解析済み</returns>
        public static bool RebootCommandRes(string rcvCommand, out bool canReboot)
        {
            // canReboot is cleared first, so it is false on every path where the reply is not
            // accepted.
            canReboot = false;
            // 受信応答なし
            if (string.IsNullOrEmpty(rcvCommand)) { return false; }

            // コマンド確認
            if (rcvCommand.StartsWith(MnetRecieveCommands.RebootCommandRes) == false)
            { // 再起動設定送信の応答ではない
                // The prefix is tested on the raw text, which is neither uppercased nor rebuilt by
                // MnetCommand as in the other prefix checks.
                return false;
            }

            // 解析器を作る
            MnetCommand analyzer = new MnetCommand(rcvCommand);

            // 受信OP 先頭2文字(OP[1])が 00 の場合のみ再起動可能
            canReboot = analyzer.OP.AsHex(1) == 0x00;
            // True means only that the reply was recognised. AsHex yields a nullable value, and a
            // null result compares unequal to 0x00, so an unreadable OP[1] leaves canReboot false.
            return true;
        }

        /// <summary>
        /// FW書込みコマンドの応答をチェックする
        /// </summary>
        /// <param name="rxCommand">受信コマンド列</param>
        /// <param name="reason">異常応答 80 を受信した場合の OP B0 を返す</param>
        /// <returns>応答解析結果</returns>
        public static MnetCommandAnalyzerResult FwWriteCommandRes(string rxCommand, out eFwWriteErrorReason reason)
        {
            // reason is preset to a default member, so it keeps that value on every path except
            // the one that decodes an 80 reply.
            reason = eFwWriteErrorReason.小型データ書き込みが可能で正常終了状態;

            // The type check is handed to IsExpectedCommand, and any rejection is reported as
            // NG_NoAnswer.
            if (!IsExpectedCommand(rxCommand, MnetRecieveCommands.FwWriteCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            var analizeObj = new MnetCommand(rxCommand);
            // AsHex gives a nullable value; a null first field skips the switch and ends as
            // NG_BadAnswer.
            var op1 = analizeObj.OP.AsHex(1);
            if (op1.HasValue)
            {
                switch (op1.Value)
                {
                    case 0x00:
                        return MnetCommandAnalyzerResult.OK;
                    case 0x80:
                        // For an 80 reply, the reason is carried in the next OP field. With fewer
                        // than two fields there is nothing to decode, so the reply counts as a
                        // plain bad answer and reason keeps its preset value.
                        if (analizeObj.OP.OpCount < 2)
                        {
                            return MnetCommandAnalyzerResult.NG_BadAnswer;
                        }
                        // The second field's hex value is cast directly to eFwWriteErrorReason;
                        // for example, OP fields "80" then "03" give reason (eFwWriteErrorReason)3
                        // and the result NG_BadAnswer80.
                        reason = (eFwWriteErrorReason)analizeObj.OP.AsHex(2).Value;
                        return MnetCommandAnalyzerResult.NG_BadAnswer80;
                }
            }

            // This line is reached for a null first field and for any value other than 0x00 and
            // 0x80; for example, "FF" parses to 255 and ends here.
            return MnetCommandAnalyzerResult.NG_BadAnswer;
        }
    }
}
