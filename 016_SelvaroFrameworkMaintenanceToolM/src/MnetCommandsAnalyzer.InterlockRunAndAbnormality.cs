/*
 * Recognises M-NET replies for interlock operation, debug data, run and operation status,
 * abnormality and control commands, and turns their operands into model objects or enum values.
 * Each method upper-cases the received string, splits it with MnetCommand and compares HD+CM with
 * one MnetRecieveCommands constant. A matching header returns true even when the operands map to
 * nothing, so callers must check the out value as well. The two setting-reply checks are the
 * exception: they also require operand 1 to equal ErrorCodePosition00. Every method with an out
 * parameter assigns it before the null check, so it holds a defined value on each return path.
 */
using Selvaro.Ether.Communication.MNetUtility;
using G50OperationMonitor;
using Microsoft.VisualBasic;
using System;
using Selvaro.Ether.UnitManagement.Database;
using Selvaro.Ether.Maintenance.Maintenancetool.ServerOnsite;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal static partial class MnetCommandsAnalyzer
    {
        #region internal メソッド(MnetCommandsAnalyzer)

        /// <summary>
        /// インターロック動作状況監視からの返答かどうかを判定します。
        /// </summary>
        /// <param name="rcvCmdStr">受け取ったコマンド文字列</param>
        /// <param name="interlockOpe">インターロック動作状況モデルクラスの参照変数</param>
        public static bool MNetInterlockRunOperationMonRes(string rcvCmdStr, ValueDisplayTypeModel.TempDisplayType currentType, out MNetInterlockOperationModel interlockOpe)
        {
            // Stays null when the header matches but operand 2 is not the interlock-run code, so a
            // true return can come with a null model.
            interlockOpe = null;
            if (rcvCmdStr == null)
            {
                return false;
            }
            // Header and operand comparisons below are ordinal string equality on this upper-cased
            // text.
            MnetCommand mnetCmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (mnetCmd.HD + mnetCmd.CM == MnetRecieveCommands.InterlockMNetOperationMon)
            {
                // Operand 2 selects the kind of reply, and only the interlock-run kind is decoded
                // into the model.
                if (mnetCmd.OP[2] == MnetConstants.InterlockOperationMon2OpInterlockRun)
                {
                    interlockOpe = new MNetInterlockOperationModel();
                    // Operands 3, 4 and 6 are read with Conversion.Val after the prefix constant.
                    // Val returns a Double, which the cast truncates toward zero. Operand 5 is not
                    // read.
                    interlockOpe.SendInterval = (int)Conversion.Val(MnetConstants.InterlockOperationMon1.SupplementZeroOfInclusiveAlphabet + mnetCmd.OP[3]);
                    interlockOpe.InterlockAddress = (int)Conversion.Val(MnetConstants.InterlockOperationMon1.SupplementZeroOfInclusiveAlphabet + mnetCmd.OP[4]);
                    interlockOpe.DetectionChNumber = (int)Conversion.Val(MnetConstants.InterlockOperationMon1.SupplementZeroOfInclusiveAlphabet + mnetCmd.OP[6]);
                    // Operand 7 holds the condition code, decoded by the model's own parser.
                    interlockOpe.Condition = MNetInterlockOperationModel.ParseInterlockConditionHexCode(mnetCmd.OP[7]);
                    // Operand 8 is parsed twice: element 0 is the upper setting and element 1 the
                    // lower. Both must be assigned before the threshold lines that take them as
                    // arguments.
                    interlockOpe.UpperThresholdSetting = MNetInterlockOperationModel.ParseThresholdSettingHexCode(mnetCmd.OP[8])[0];
                    interlockOpe.LowerThresholdSetting = MNetInterlockOperationModel.ParseThresholdSettingHexCode(mnetCmd.OP[8])[1];
                    // The category must be parsed before the two thresholds, which take it as an
                    // argument together with the display type.
                    interlockOpe.MeasCategory = EnvMcUtility.ParseCommonUnitCode(mnetCmd.OP[9]);
                    // Each threshold spans two operands joined first-high: operands 10 and 11 for
                    // the upper threshold, 12 and 13 for the lower. A missing operand joins as an
                    // empty string.
                    interlockOpe.UpperThreshold = MNetInterlockOperationModel.ParseThresholdBcdCode(mnetCmd.OP[10] + mnetCmd.OP[11], interlockOpe.UpperThresholdSetting, currentType, interlockOpe.MeasCategory);
                    interlockOpe.LowerThreshold = MNetInterlockOperationModel.ParseThresholdBcdCode(mnetCmd.OP[12] + mnetCmd.OP[13], interlockOpe.LowerThresholdSetting, currentType, interlockOpe.MeasCategory);
                    // Operand 14 is read by Val without the prefix and divided by ten, so "25"
                    // gives 2.5 before the display-type offset conversion.
                    interlockOpe.Differential = EnvMcUtility.ConvertOffsetCelToFahUseDispType(currentType, Conversion.Val(mnetCmd.OP[14]) / 10);
                }
                // True for every reply with this header, whatever operand 2 held.
                return true;
            }
            return false;
        }


        /// <summary>
        /// インターロック稼動指令監視からの返答かどうかを判定します。
        /// </summary>
        /// <param name="rcvCmdStr">受け取ったコマンド文字列</param>
        /// <param name="interlockOpeCmd">インターロック稼動指令モデルクラスの参照変数</param>
        public static bool InterlockRunOperationCmdMonRes(string rcvCmdStr, out MNetInterlockOperationCmdModel interlockOpeCmd)
        {
            // Unlike the other parsers, the out model is a new empty instance rather than null,
            // even when false is returned.
            interlockOpeCmd = new MNetInterlockOperationCmdModel();
            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand mnetCmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (mnetCmd.HD + mnetCmd.CM == MnetRecieveCommands.InterlockOperationCmdMon)
            {
                // Operand 5 is read as a number, and operands 6 and 7 carry the HD and CM of an
                // embedded command.
                interlockOpeCmd.OperandCount = (int)Conversion.Val(MnetConstants.InterlockOperationMon1.SupplementZeroOfInclusiveAlphabet + mnetCmd.OP[5]);
                interlockOpeCmd.HD = mnetCmd.OP[6];
                interlockOpeCmd.CM = mnetCmd.OP[7];
                interlockOpeCmd.Category = MNetInterlockOperationCmdModel.ParseMnetCmdHdCmStr(mnetCmd.OP[6] + mnetCmd.OP[7]);
                // Offset 14 is where operand 6 begins (HD at 0-1, CM at 2-3, operands 1 to 5 at
                // 4-13), so MnetCmd is the embedded command from its HD onward. A reply shorter
                // than 14 characters makes Substring throw, and one of exactly 14 gives an empty
                // string.
                interlockOpeCmd.MnetCmd = rcvCmdStr.ToUpper().Substring(14);
                return true;
            }
            return false;
        }


        /// <summary>
        /// インターロック稼動モード設定指令からの返答かどうかを判定します。
        /// </summary>
        /// <param name="rcvCmdStr">受け取ったコマンド文字列</param>
        public static bool InterlockRunModeRes(string rcvCmdStr)
        {
            if (rcvCmdStr == null)
            {
                return false;
            }
            // A missing operand 1 reads as an empty string through the operand indexer.
            MnetCommand mnetCmd = new MnetCommand(rcvCmdStr.ToUpper());
            // Requires both the header and an operand 1 equal to ErrorCodePosition00; a matching
            // header with another operand 1 returns false here, unlike the parsers that check only
            // the header.
            if (mnetCmd.HD + mnetCmd.CM == MnetRecieveCommands.InterlockOperationModeSet && mnetCmd.OP[1] == MonitorCommandResponseConstants.ErrorCodePosition00)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// エラーステータスレポート返答設定指令
        /// からの返答かどうかを判定します。
        /// </summary>
        /// <param name="rcvCmdStr">受け取ったコマンド文字列</param>
        public static bool ErrorReportSettingRes(string rcvCmdStr)
        {
            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand mnetCmd = new MnetCommand(rcvCmdStr.ToUpper());
            // Same two-part rule as InterlockRunModeRes, applied to the error-report setting
            // header.
            if (mnetCmd.HD + mnetCmd.CM == MnetRecieveCommands.InterlockErrorReportSettingSet && mnetCmd.OP[1] == MonitorCommandResponseConstants.ErrorCodePosition00)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 空気動作状態監視からの返答かどうかを判定します。
        /// </summary>
        /// <param name="rcvCmdStr">受け取ったコマンド文字列</param>
        /// <param name="runOperation">空気動作指令の種類</param>
        public static bool AirOperationStatusMonRes(string rcvCmdStr, out OldDCOnsiteAdjusetmentModel.RunOperationKind runOperation)
        {
            // None is the value a caller sees on a false return and on an unlisted operand 1.
            runOperation = OldDCOnsiteAdjusetmentModel.RunOperationKind.None;
            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand mnetCmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (mnetCmd.HD + mnetCmd.CM == MnetRecieveCommands.AirOperationStatusMon)
            {
                // There is no default branch, so an unmatched operand 1 keeps None while the
                // method still returns true. Switch case labels must be distinct compile-time
                // constants, so the four codes differ from one another.
                switch (mnetCmd.OP[1])
                {
                    case MonitorCommandResponseConstants.ErrorCodePosition00:
                        runOperation = OldDCOnsiteAdjusetmentModel.RunOperationKind.Stop;
                        break;
                    case MonitorCommandResponseConstants.ErrorCodePosition01:
                        runOperation = OldDCOnsiteAdjusetmentModel.RunOperationKind.Run;
                        break;
                    case MonitorCommandResponseConstants.ErrorCodePosition02:
                        runOperation = OldDCOnsiteAdjusetmentModel.RunOperationKind.SetBackRun;
                        break;
                    case MonitorCommandResponseConstants.ErrorCodePosition04:
                        runOperation = OldDCOnsiteAdjusetmentModel.RunOperationKind.TrialRun;
                        break;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// デバッグデータ監視からの返答かどうかを判定します。
        /// </summary>
        /// <param name="rcvCmdStr">受け取ったコマンド文字列</param>
        /// <param name="debugData">デバッグデータモデルクラスの参照変数</param>
        public static bool OldDebugDataMonRes(string rcvCmdStr, out DebugDataModel debugData)
        {
            // Stays null unless the header matches; on a match a model is always created and
            // filled.
            debugData = null;
            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand mnetCmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (mnetCmd.HD + mnetCmd.CM == MnetRecieveCommands.DebugDataMon)
            {
                debugData = new DebugDataModel();
                // Operands 1 to 6 are each decoded independently, and any unlisted value sets only
                // that field to None. The same constant names mean different things depending on
                // which operand is switched.
                switch (mnetCmd.OP[1])
                {
                    case MonitorCommandResponseConstants.ErrorCodePosition00:
                        debugData.DebugDataState = DebugDataModel.DebugDataStateKind.Normal;
                        break;
                    case MonitorCommandResponseConstants.DebugDataAbnormalityCode:
                        debugData.DebugDataState = DebugDataModel.DebugDataStateKind.Abnormality;
                        break;
                    default:
                        debugData.DebugDataState = DebugDataModel.DebugDataStateKind.None;
                        break;
                }
                switch (mnetCmd.OP[2])
                {
                    case MonitorCommandResponseConstants.ErrorCodePosition00:
                        debugData.PoweRecovery = DebugDataModel.PoweRecoveryKind.ResumeAfterStop;
                        break;
                    case MonitorCommandResponseConstants.ErrorCodePosition01:
                        debugData.PoweRecovery = DebugDataModel.PoweRecoveryKind.ResumeAfterState;
                        break;
                    default:
                        debugData.PoweRecovery = DebugDataModel.PoweRecoveryKind.None;
                        break;
                }
                switch (mnetCmd.OP[3])
                {
                    case MonitorCommandResponseConstants.ErrorCodePosition00:
                        debugData.COSMonitoringTime = DebugDataModel.COSMonitoringTimeKind.TenSecond;
                        break;
                    case MonitorCommandResponseConstants.ErrorCodePosition01:
                        debugData.COSMonitoringTime = DebugDataModel.COSMonitoringTimeKind.OneMinute;
                        break;
                    case MonitorCommandResponseConstants.ErrorCodePosition02:
                        debugData.COSMonitoringTime = DebugDataModel.COSMonitoringTimeKind.ThreeMinute;
                        break;
                    case MonitorCommandResponseConstants.ErrorCodePosition04:
                        debugData.COSMonitoringTime = DebugDataModel.COSMonitoringTimeKind.TenMinute;
                        break;
                    default:
                        debugData.COSMonitoringTime = DebugDataModel.COSMonitoringTimeKind.None;
                        break;
                }
                switch (mnetCmd.OP[4])
                {
                    case MonitorCommandResponseConstants.ErrorCodePosition00:
                        debugData.ResetAbnormality = DebugDataModel.ResetAbnormalityKind.Stop;
                        break;
                    case MonitorCommandResponseConstants.ErrorCodePosition01:
                        debugData.ResetAbnormality = DebugDataModel.ResetAbnormalityKind.LevelInput;
                        break;
                    default:
                        debugData.ResetAbnormality = DebugDataModel.ResetAbnormalityKind.None;
                        break;
                }
                switch (mnetCmd.OP[5])
                {
                    case MonitorCommandResponseConstants.ErrorCodePosition00:
                        debugData.DispMode = DebugDataModel.DispModeKind.Usual;
                        break;
                    case MonitorCommandResponseConstants.ErrorCodePosition01:
                        debugData.DispMode = DebugDataModel.DispModeKind.DeliverCheckMode;
                        break;
                    default:
                        debugData.DispMode = DebugDataModel.DispModeKind.None;
                        break;
                }
                switch (mnetCmd.OP[6])
                {
                    case MonitorCommandResponseConstants.ErrorCodePosition00:
                        debugData.SW35V = DebugDataModel.SW35Kind.TestMode;
                        break;
                    case MonitorCommandResponseConstants.ErrorCodePosition01:
                        debugData.SW35V = DebugDataModel.SW35Kind.CoseTimeSet;
                        break;
                    default:
                        debugData.SW35V = DebugDataModel.SW35Kind.None;
                        break;
                }
                // Operands 7 and 8 are numeric and go through Conversion.Val with the same prefix
                // as the interlock parsers; a missing operand adds an empty string to the Val
                // input.
                debugData.SW33OperationValue = (int)Conversion.Val(MnetConstants.InterlockOperationMon1.SupplementZeroOfInclusiveAlphabet + mnetCmd.OP[7]);
                debugData.SW33PhysicalValue = (int)Conversion.Val(MnetConstants.InterlockOperationMon1.SupplementZeroOfInclusiveAlphabet + mnetCmd.OP[8]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 空気操作監視からの返答かどうかを判定します。
        /// </summary>
        /// <param name="rcvCmdStr">受け取ったコマンド文字列</param>
        /// <param name="runState">運転/停止の状態</param>
        public static bool AirOperationControlMonRes(string rcvCmdStr, out OldDCOnsiteAdjusetmentModel.RunStateKind runState)
        {
            runState = OldDCOnsiteAdjusetmentModel.RunStateKind.None;
            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand mnetCmd = new MnetCommand(rcvCmdStr.ToUpper());
            // Matches the OperationStatusMon header, which is a different constant from the
            // AirOperationStatusMon header used by AirOperationStatusMonRes.
            if (mnetCmd.HD + mnetCmd.CM == MnetRecieveCommands.OperationStatusMon)
            {
                // Operand 1 maps to Stop or Run, and any other value gives None while the method
                // still returns true.
                switch (mnetCmd.OP[1])
                {
                    case MonitorCommandResponseConstants.ErrorCodePosition00:
                        runState = OldDCOnsiteAdjusetmentModel.RunStateKind.Stop;
                        break;
                    case MonitorCommandResponseConstants.DeveloperNowMonitoringDataPosition:
                        runState = OldDCOnsiteAdjusetmentModel.RunStateKind.Run;
                        break;
                    default:
                        runState = OldDCOnsiteAdjusetmentModel.RunStateKind.None;
                        break;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 異常コードやエラー履歴に関する監視からの返答かどうかを判定します。
        /// </summary>
        /// <param name="rcvCmdStr">受け取ったコマンド文字列</param>
        /// <param name="abnormalityCode">異常コードモデルクラスの参照変数</param>
        public static bool AbnormalityCodeMonRes(string rcvCmdStr, out AbnormalityCodeModel abnormalityCode)
        {
            // Stays null unless the header matches.
            abnormalityCode = null;
            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand mnetCmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (mnetCmd.HD + mnetCmd.CM == MnetRecieveCommands.ErrorHistoryMon)
            {
                abnormalityCode = new AbnormalityCodeModel();
                // Operand 1 is a status value in which only bit 2 (value 4) is tested. If it reads
                // as 5, then 5 & 4 = 4 and the state is Abnormality; if it reads as 3, then 3 & 4
                // = 0 and the state is Resume.
                int status = (int)Conversion.Val(MnetConstants.InterlockOperationMon1.SupplementZeroOfInclusiveAlphabet + mnetCmd.OP[1]);
                if ((status & (1 << 2)) == (1 << 2)) //表示エラーあり
                {
                    abnormalityCode.AbnormalityState = AbnormalityCodeModel.AbnormalityStateKind.Abnormality;
                }
                else //表示エラーなし
                {
                    abnormalityCode.AbnormalityState = AbnormalityCodeModel.AbnormalityStateKind.Resume;
                }
                // Operands 6 and 7 are joined first-high before a single Val read, so the code
                // covers both operands as one number.
                abnormalityCode.AbnormalityCode = (int)Conversion.Val(MnetConstants.InterlockOperationMon1.SupplementZeroOfInclusiveAlphabet + mnetCmd.OP[6] + mnetCmd.OP[7]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 異常リセットからの返答かどうかを判定します。
        /// </summary>
        /// <param name="rcvCmdStr">受け取ったコマンド文字列</param>
        /// <param name="ResetReturn">セット結果状態の種類</param>
        public static bool ResetAbnormalityRes(string rcvCmdStr, out OldDCOnsiteAdjusetmentModel.ReturnKind ResetReturn)
        {
            ResetReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.None;
            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand mnetCmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (mnetCmd.HD + mnetCmd.CM == MnetRecieveCommands.ResetAbnormality)
            {
                // Operand 1 maps to Complete or CanNot, and other values give None with a true
                // return.
                switch (mnetCmd.OP[1])
                {
                    case MonitorCommandResponseConstants.ErrorCodePosition00:
                        ResetReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.Complete;
                        break;
                    case MonitorCommandResponseConstants.FireAlarmCommand01Position:
                        ResetReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.CanNot;
                        break;
                    default:
                        ResetReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.None;
                        break;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 入力監視からの返答かどうかを判定します。
        /// </summary>
        /// <param name="rcvCmdStr">受け取ったコマンド文字列</param>
        /// <param name="OptionValue">こまかい入力信号・オプション入力の種類</param>
        public static bool GeneralPurposeInputMonRes(string rcvCmdStr, out OldDCOnsiteAdjusetmentModel.OptionKind OptionValue)
        {
            // None is the value seen on a false return.
            OptionValue = OldDCOnsiteAdjusetmentModel.OptionKind.None;
            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand mnetCmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (mnetCmd.HD + mnetCmd.CM == MnetRecieveCommands.GeneralPurposeInputMon)
            {
                // Only operand 5 is inspected; operands 1 to 4 are not read.
                switch (mnetCmd.OP[5])
                {
                    case MonitorCommandResponseConstants.ErrorCodePosition00:
                        OptionValue = OldDCOnsiteAdjusetmentModel.OptionKind.OFF;
                        break;
                    case MonitorCommandResponseConstants.FireAlarmInquiryCommand20Position:
                        OptionValue = OldDCOnsiteAdjusetmentModel.OptionKind.ON;
                        break;
                    default:
                        OptionValue = OldDCOnsiteAdjusetmentModel.OptionKind.None;
                        break;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// OC操作指令からの返答かどうかを判定します。
        /// </summary>
        /// <param name="rcvCmdStr">受け取ったコマンド文字列</param>
        /// <param name="controlReturn">結果返答種別</param>
        /// <returns>
        /// 判定結果を表すブーリアン値
        /// </returns>
        public static bool OcOperationControlRes(string rcvCmdStr, out OldDCOnsiteAdjusetmentModel.ReturnKind controlReturn)
        {
            controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.None;
            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand mnetCmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (mnetCmd.HD + mnetCmd.CM == MnetRecieveCommands.OcOperationControl)
            {
                // Same Complete, CanNot and None mapping as ResetAbnormalityRes, under the OC
                // operation-control header.
                switch (mnetCmd.OP[1])
                {
                    case MonitorCommandResponseConstants.ErrorCodePosition00:
                        controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.Complete;
                        break;
                    case MonitorCommandResponseConstants.FireAlarmCommand01Position:
                        controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.CanNot;
                        break;
                    default:
                        controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.None;
                        break;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// エア－インタロック装置操作指令からの返答かどうかを判定します。
        /// </summary>
        /// <param name="rcvCmdStr">受け取ったコマンド文字列</param>
        /// <param name="controlReturn">結果返答種別</param>
        /// <returns>
        /// 判定結果を表すブーリアン値
        /// </returns>
        public static bool AirInterlockingDeviceControlRes(string rcvCmdStr, out OldDCOnsiteAdjusetmentModel.ReturnKind controlReturn)
        {
            controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.None;
            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand mnetCmd = new MnetCommand(rcvCmdStr.ToUpper());
            if (mnetCmd.HD + mnetCmd.CM == MnetRecieveCommands.AirInterlockingDeviceControl)
            {
                // Same mapping again, under the air-interlocking device control header.
                switch (mnetCmd.OP[1])
                {
                    case MonitorCommandResponseConstants.ErrorCodePosition00:
                        controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.Complete;
                        break;
                    case MonitorCommandResponseConstants.FireAlarmCommand01Position:
                        controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.CanNot;
                        break;
                    default:
                        controlReturn = OldDCOnsiteAdjusetmentModel.ReturnKind.None;
                        break;
                }
                return true;
            }
            return false;
        }
        #endregion

        #region 内部クラス

        /// <summary>
        /// エラー履歴の1件分の情報を保持するクラスです。
        /// </summary>
        public class ErrorHistoryCHInfo
        {
            /// <summary>
            /// One error-history entry held in plain public fields with no checks; a DateTime left
            /// unset reads as DateTime.MinValue.
            /// </summary>
            public int ErrorCode;
            public int ErrLine;
            public int ErrorDetailCode;
            public DateTime OccurTime;
            public DateTime RestoreTime;
        }

        /// <summary>
        /// インターロック設定値を保持するクラスです。
        /// </summary>
        public class OldEnvMcInterlockSettingModel
        {
            /// <summary>
            /// Backing fields for the interlock setting; the properties below pass values through
            /// with no range checks.
            /// </summary>
            private int _ValueUpper;
            private int _ValueLower;
            private int _DiffUpper;
            private int _DiffLower;
            private int _UnitCode;

            public int ValueUpper { get => this._ValueUpper; set => this._ValueUpper = value; }
            public int ValueLower { get => this._ValueLower; set => this._ValueLower = value; }
            public int DiffUpper { get => this._DiffUpper; set => this._DiffUpper = value; }
            public int DiffLower { get => this._DiffLower; set => this._DiffLower = value; }
            public int UnitCode { get => this._UnitCode; set => this._UnitCode = value; }
        }

        /// <summary>
        /// 監視コマンド返答の確認結果の種類です。
        /// </summary>
        public enum MonitorCommandResponseCheckKind : int
        {
            /// <summary>
            /// Explicit integer values keep each member's number fixed if members are reordered or
            /// the value is cast to int.
            /// </summary>
            OK = 0,
            NoResponse = 1,
            Invalid = 2,
        }

        #endregion
    }
}
