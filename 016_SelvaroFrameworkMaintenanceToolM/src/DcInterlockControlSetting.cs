/*
 * Reads and writes a DC unit's interlock settings over M-NET: run mode, error report setting and
 * interlocks 1 to 24. Every request is built by MnetCommandsGenerator, sent through Poll and
 * judged by the matching MnetCommandsAnalyzer method. Interlocks are read in two passes, contact
 * and M-NET, into one dictionary keyed by number. Writing walks all 24 numbers and chooses reset,
 * contact or M-NET requests for each. Every loop stops at the first failed reply and returns
 * false; requests already sent stay in effect.
 */
using System.Collections.Generic;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// DCのインターロック制御設定(運転モード、異常出力、インターロック1から24)の読み出しと設定。
    /// 接点インターロック(自機の出力を動かすもの)は接点の要求で、それ以外はM-NETの要求で読み書きします。
    /// </summary>
    public class DcInterlockControlSetting
    {
        /// <summary>インターロックの数</summary>
        public const int InterlockCount = 24;

        private MainteToolNetLibrary _mtNetPack;

        public DcInterlockControlSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>現在の温度表示単位</summary>
        public ValueDisplayTypeModel.TempDisplayType GetTempDispType()
        {
            return _mtNetPack.ValueDispType.TempDispType;
        }

        /// <summary>ユニットの属性コード。ユニットがなければNONE_UNITです。</summary>
        public AttributeCodes GetUnitAttributeCodes(int address)
        {
            // A missing unit and an attribute code of 0 both count as no unit.
            UnitAttribute unit = _mtNetPack.UnitAttributeInfo[address];
            return unit == null || unit.AttributeCode == 0 ? AttributeCodes.NONE_UNIT : (AttributeCodes)unit.AttributeCode;
        }

        /// <summary>MNET優先監視が設定されている(監視応答がOK)か</summary>
        public bool IsEnvMcConfigured(int address)
        {
            // True only when the reply parses and carries an interval; a parsed reply without one
            // still gives false.
            return MnetCommandsAnalyzer.InterlockIntervalMonRes(Poll(address, MnetCommandsGenerator.InterlockIntervalMonReq(address)), out int? interval) && interval.HasValue;
        }

        public bool SendInterlockRunModeMonitor(int address, ref InterlockRunModeModel runMode)
        {
            // runMode is ref but the analyzer assigns it as out, so the caller's value is always
            // replaced, even when false is returned.
            return MnetCommandsAnalyzer.InterlockRunModeMonRes(Poll(address, MnetCommandsGenerator.InterlockRunModeMonReq(address)), out runMode);
        }

        public bool SendErrorReportSettingMonitor(int address, ref ErrorReportSettingModel reportSetting)
        {
            return MnetCommandsAnalyzer.ErrorReportSettingMonRes(Poll(address, MnetCommandsGenerator.ErrorReportSettingMonReq(address)), out reportSetting);
        }

        /// <summary>接点インターロックを読み、設定のある番号をinterlockListに入れます(指令は接点の区分)。</summary>
        public bool SendContactInterlockOperationMonitor(int address, ref Dictionary<int, MNetInterlockControlModel> interlockList)
        {
            // Numbers whose reply holds no operation are skipped, but entries already in
            // interlockList for them are not removed. A failed reply stops the loop, and numbers
            // added before it stay in the list.
            for (int number = 1; number <= InterlockCount; number++)
            {
                if (!MnetCommandsAnalyzer.InterlockContactRunMonRes(Poll(address, MnetCommandsGenerator.InterlockContactOperationMonReq(address, number)), address, GetTempDispType(), out MNetInterlockOperationModel operation))
                {
                    return false;
                }
                if (operation != null)
                {
                    MNetInterlockControlModel control = new MNetInterlockControlModel { InterlockOperation = operation };
                    // Only the category is set on the command. SendMNetInterlockOperationSetting
                    // sends any entry with an empty MnetCmd as a contact interlock.
                    control.InterlockOperationCmd.Category = MNetInterlockOperationCmdModel.MnetCmdCategory.Contact;
                    interlockList[number] = control;
                }
            }
            return true;
        }

        /// <summary>M-NETインターロックの条件と指令を読み、設定のある番号をinterlockListに入れます。</summary>
        public bool SendMNetInterlockOperationMonitor(int address, ref Dictionary<int, MNetInterlockControlModel> interlockList)
        {
            for (int number = 1; number <= InterlockCount; number++)
            {
                if (!MnetCommandsAnalyzer.MNetInterlockRunOperationMonRes(Poll(address, MnetCommandsGenerator.MNetInterlockRunOperationMonReq(address, number)), GetTempDispType(), out MNetInterlockOperationModel operation))
                {
                    return false;
                }
                if (operation == null)
                {
                    continue;
                }
                // A configured number costs two polls, condition then command; an unset number
                // costs one.
                if (!MnetCommandsAnalyzer.InterlockRunOperationCmdMonRes(Poll(address, MnetCommandsGenerator.InterlockOperationCmdMonReq(address, number)), out MNetInterlockOperationCmdModel command))
                {
                    return false;
                }
                // Replaces any entry already stored under this number, such as one from the
                // contact pass.
                interlockList[number] = new MNetInterlockControlModel { InterlockOperation = operation, InterlockOperationCmd = command };
            }
            return true;
        }

        public bool SendInterlockRunModeSetting(int address, InterlockRunModeModel runMode)
        {
            return MnetCommandsAnalyzer.InterlockRunModeRes(Poll(address, MnetCommandsGenerator.SetInterlockRunMode(address, runMode)));
        }

        public bool SendErrorReportSetting(int address, ErrorReportSettingModel reportSetting)
        {
            return MnetCommandsAnalyzer.InterlockErrorReportSettingRes(Poll(address, MnetCommandsGenerator.SetErrorReportSetting(address, reportSetting)));
        }

        /// <summary>
        /// インターロック1から24を送ります。リストにない番号は解除し、指令のないもの(接点、自機の出力)は
        /// 接点インターロックとして、それ以外はM-NETインターロックの条件と指令として送ります。
        /// </summary>
        public bool SendMNetInterlockOperationSetting(int address, Dictionary<int, MNetInterlockControlModel> interlockList)
        {
            // Read once, so every interlock in this send uses the same temperature unit.
            ValueDisplayTypeModel.TempDisplayType dispType = GetTempDispType();
            for (int number = 1; number <= InterlockCount; number++)
            {
                // An absent or null entry clears the number on both the M-NET and the contact
                // side, and the contact reset is skipped if the M-NET reset fails. A list holding
                // only number 3, with an empty MnetCmd, sends 23×2 resets plus one contact
                // setting: 47 polls.
                if (!interlockList.TryGetValue(number, out MNetInterlockControlModel control) || control == null)
                {
                    if (!MnetCommandsAnalyzer.InterlockMNetOperationRes(Poll(address, MnetCommandsGenerator.ResetInterlockMNetOperation(address, number)))
                        || !MnetCommandsAnalyzer.InterlockContactOperationRes(Poll(address, MnetCommandsGenerator.ResetInterlockContactOperation(address, number))))
                    {
                        return false;
                    }
                }
                else if (string.IsNullOrEmpty(control.InterlockOperationCmd.MnetCmd))
                {
                    if (!MnetCommandsAnalyzer.InterlockContactOperationRes(Poll(address, MnetCommandsGenerator.SetContactInterlockOperationSetting(address, number, control.InterlockOperation, dispType))))
                    {
                        return false;
                    }
                }
                else
                {
                    // An M-NET interlock needs its condition first, then every session the
                    // generator yields for its command, and all of them must succeed.
                    if (!MnetCommandsAnalyzer.InterlockMNetOperationRes(Poll(address, MnetCommandsGenerator.SetInterlockMNetOperationSetting(address, number, control.InterlockOperation, dispType))))
                    {
                        return false;
                    }
                    foreach (SessionInfo session in MnetCommandsGenerator.SendInterlockOperationCommandSetting(address, number, control.InterlockOperationCmd))
                    {
                        if (!MnetCommandsAnalyzer.InterlockOperationCmdRes(Poll(address, session)))
                        {
                            return false;
                        }
                    }
                }
            }
            // Reached only when all 24 numbers were sent.
            return true;
        }

        private string Poll(int address, SessionInfo session)
        {
            // Sends the session's request text to the address and returns the raw reply for the
            // analyzer.
            return _mtNetPack.MonManager.Polling(session.RequestCommand, address);
        }
    }
}
