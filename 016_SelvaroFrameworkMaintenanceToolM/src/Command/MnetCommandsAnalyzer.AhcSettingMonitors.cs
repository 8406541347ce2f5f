/*
 * Parses M-NET monitor responses for IF unit and AHC/AHCFX settings into address lists, flags and
 * table models for the maintenance tool. Most methods build an MnetCommand from the received text,
 * require header plus command code to equal the expected MnetRecieveCommands value, reject
 * error-marked responses, and then read OP fields either as bitmaps or as raw values. In a bitmap,
 * bit n of each successive byte maps to a running address or function number. Every method returns
 * false on null input or on a wrong header or prefix. AHCFXRangeSettingMonRes reads Digits,
 * IsSigned and UpperPoint from the model it is given, such as one produced by the display-format
 * overload of AHCFXDetailSettingMonRes.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    internal static partial class MnetCommandsAnalyzer
    {
        /// <summary>
        /// IF個別設定DORESミラーコマンド
        /// </summary>
        public static bool DemandIFAddressSettingMonRes(string rcvCommand, out List<int> targetAddressList)
        {
            // Starts as false and becomes true only when the header matches and OP[1] is neither
            // empty nor one of the two error markers.
            bool ret = false;
            // Created before any check, so callers get an empty list, not null, when the method
            // returns false.
            targetAddressList = new List<int>();

            if (rcvCommand != null)
            {
                MnetCommand rcvMnetCommand = new MnetCommand(rcvCommand);

                // A response counts as valid only if its concatenated HD and CM match and OP[1]
                // carries no error marker; otherwise no OP field is read.
                if (rcvMnetCommand.HD + rcvMnetCommand.CM == MnetRecieveCommands.DemandIFAddressSettingMonRes &&
                    rcvMnetCommand.OP[1] != "" &&
                    rcvMnetCommand.OP[1] != MnetCommon.ERROR_COMMAND_FIRST_BYTE_1 &&
                    rcvMnetCommand.OP[1] != MnetCommon.ERROR_COMMAND_FIRST_BYTE_2
                    )
                {
                    // Running address number shared by all bytes, so bit cnt of OP[i] becomes
                    // address (i-2)*8+cnt; for example, bit 0 of OP[3] gives address 8.
                    int startNo = 0;
                    for (int i = 2; i <= 14; i++)
                    {
                        // Conversion.Val returns 0 for text it cannot read, so a garbled field
                        // adds no addresses instead of throwing.
                        int rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[i]);

                        // OP[2] to OP[13] supply 96 addresses (0 to 95), and the last byte OP[14]
                        // adds only its low five bits, giving 96 to 100.
                        if (i == 14)
                        {
                            for (int cnt = 0; cnt < 5; cnt++)
                            {
                                if (((rcvData >> cnt) & 0x01) == 0x01)
                                {
                                    targetAddressList.Add(startNo);
                                }
                                // Increments whether or not the bit is set, which keeps each
                                // address tied to its bit position.
                                startNo++;
                            }
                        }
                        else
                        {
                            for (int cnt = 0; cnt < 8; cnt++)
                            {
                                if (((rcvData >> cnt) & 0x01) == 0x01)
                                {
                                    targetAddressList.Add(startNo);
                                }
                                startNo++;
                            }
                        }
                    }
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// IFSW模擬機能モニタ（DO）応答コマンドの解析
        /// </summary>
        public static bool IndoorUnitFunctionMonReqRes(string rcvCommand, IndoorUnitFunctionSetting.eFunctionNumber functionNo, ValueDisplayTypeModel.TempDisplayType tempDisplayType, out string currentValue)
        {
            // Set to an empty string first, so the out value is defined on every path, including
            // the null return.
            currentValue = "";
            if (rcvCommand == null)
            {
                return false;
            }

            bool ret = false;
            // Upper-cased so that prefix and marker comparisons do not depend on the case of the
            // received letters.
            string cmd = rcvCommand.ToUpper();
            if (cmd.StartsWith(MnetRecieveCommands.IndoorUnitFunctionMon))
            {
                // Strings.Mid is 1-based, so this compares characters 5 and 6 (indexes 4 and 5)
                // with the normal-status marker.
                if (Strings.Mid(cmd, 5, 2).Equals(MnetCommon.NORMAL_COMMAND_LAST_2BYTE))
                {
                    switch (functionNo)
                    {
                        // These four function numbers are accepted with currentValue left empty.
                        case IndoorUnitFunctionSetting.eFunctionNumber.Cooling:
                        case IndoorUnitFunctionSetting.eFunctionNumber.Heating:
                        case IndoorUnitFunctionSetting.eFunctionNumber.Dehumi:
                        case IndoorUnitFunctionSetting.eFunctionNumber.Fan:
                            break;
                        case IndoorUnitFunctionSetting.eFunctionNumber.ThermoDifferential:
                        case IndoorUnitFunctionSetting.eFunctionNumber.DifferentialOfAuto:
                            // Characters 13 and 14 hold the value; if they equal the unknown
                            // marker, the unknown message is shown instead of a number.
                            if (Strings.Mid(cmd, 13, 2).Equals(MnetCommon.UNKNOWN_COMMAND_LAST_2BYTE))
                            {
                                currentValue = MtNetMsg.MSG00000125;
                            }
                            else
                            {
                                // Parsed by Val without the hex prefix and scaled by 0.1; for
                                // example, "15" becomes 1.5 and is formatted to one decimal.
                                currentValue = (Conversion.Val(Strings.Mid(cmd, 13, 2)) * 0.1).ToString(MntCommon.DecimalOneDigitFormatStr);
                                //温度の表示単位が「°F」のとき
                                if (tempDisplayType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit)
                                {
                                    // The formatted Celsius text is parsed again and multiplied by
                                    // 1.8 with no offset added, so 1.5 becomes 2.7; the midpoint
                                    // rounds away from zero.
                                    currentValue = (Math.Round(Conversion.Val(currentValue) * 1.8, 1, MidpointRounding.AwayFromZero)).ToString(MntCommon.DecimalOneDigitFormatStr);
                                }
                            }
                            break;
                        default:
                            // Function numbers not listed above produce the message in MSG00000124
                            // rather than a value.
                            currentValue = MtNetMsg.MSG00000124;
                            break;
                    }
                }
                else
                {
                    currentValue = MtNetMsg.MSG00000124;
                }

                // Returns true whenever the prefix matched, even if the status check failed, so
                // callers must rely on currentValue to tell a value from a message.
                ret = true;
            }
            else
            {
                // A different prefix also produces the MSG00000124 message but returns false.
                currentValue = MtNetMsg.MSG00000124;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// IFSW対応機能モニタ（パワーセーブ対応）応答コマンドの解析
        /// </summary>
        public static bool IsSupportedPowerSaveMonRes(string rcvCommand)
        {
            if (rcvCommand == null)
            {
                return false;
            }

            string cmd = rcvCommand.ToUpper();
            // Reads characters 17 and 18 before the prefix is checked; for a short string Mid
            // returns "", and Val turns that into 0, so the result is false.
            int num = int.Parse(
                        Conversion.Val(
                            MnetCommon.HEX_FORMAT_INIT_STR + Strings.Mid(cmd, 17, 2)).ToString());

            // Support requires both the expected prefix and bit 0x40 in that field; for example, a
            // field value of 0x41 passes and 0x3F does not.
            if (cmd.StartsWith(MnetRecieveCommands.IsSupportedPowerSaveMon) && (num & 0x40) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// IF AHCセットアップ機能モード 設定モニ応答
        /// </summary>
        /// <param name="functionMode">falseのときDIであることを表す、 trueのときAHCセットアップ機能モードであることを表す</param>
        public static bool AHCSetupFunctionModeSettingMonRes(string rcvCommand, ref bool functionMode)
        {
            // functionMode is passed by ref and is left untouched on every false return.
            if (rcvCommand == null)
            {
                return false;
            }

            MnetCommand rcvMnetCommand = new MnetCommand(rcvCommand);

            if (rcvMnetCommand.HD + rcvMnetCommand.CM != MnetRecieveCommands.AHCSetupFunctionModeSettingMon)
            {
                return false;
            }

            // Only the two normal first-byte markers are accepted; any other OP[1] is treated as a
            // failed response.
            if (rcvMnetCommand.OP[1] == MnetCommon.NORMAL_COMMAND_FIRST_BYTE_1)
            {
                functionMode = true;
            }
            else if (rcvMnetCommand.OP[1] == MnetCommon.NORMAL_COMMAND_FIRST_BYTE_2)
            {
                functionMode = false;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// IF AHC機種設定モニ応答
        /// </summary>
        public static bool AHCKishiSettingMonRes(string rcvCommand, out AHC.AHCMonitor.UseExpandModule useExpandModule, out AHC.AHCMonitor.AHCKisyu kishu, out List<bool> changeAIDI, out bool changeSetting)
        {
            // Defaults are set before validation. Null or wrong-header input leaves kishu as
            // AL2_24MR_DA, while a valid header with an undefined model number gives Unknown.
            useExpandModule = AHC.AHCMonitor.UseExpandModule.None;
            kishu = AHC.AHCMonitor.AHCKisyu.AL2_24MR_DA;
            changeAIDI = new List<bool>();
            changeSetting = false;
            if (rcvCommand == null)
            {
                return false;
            }

            MnetCommand rcvMnetCommand = new MnetCommand(rcvCommand);

            if (rcvMnetCommand.HD + rcvMnetCommand.CM != MnetRecieveCommands.AHCKishiSettingMon)
            {
                return false;
            }

            var test = Convert.ToInt32(rcvMnetCommand.OP[1], 16);

            // Only the low nibble of OP[1] selects the expansion module; for example, 0x12 yields
            // 2 if that value is defined in UseExpandModule.
            int tempNum = (int)Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[1]) & 0x0F;

            // Enum.IsDefined guards the cast, so an undefined nibble maps to None instead of
            // producing an unnamed enum value.
            if (Enum.IsDefined(typeof(AHC.AHCMonitor.UseExpandModule), tempNum))
            {
                useExpandModule = (AHC.AHCMonitor.UseExpandModule)tempNum;
            }
            else
            {
                useExpandModule = AHC.AHCMonitor.UseExpandModule.None;
            }

            int kishuNum = (int)Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[2]);

            if (Enum.IsDefined(typeof(AHC.AHCMonitor.AHCKisyu), kishuNum))
            {
                kishu = (AHC.AHCMonitor.AHCKisyu)kishuNum;
            }
            else
            {
                kishu = AHC.AHCMonitor.AHCKisyu.Unknown;
            }

            // OP[3] is expanded into exactly eight flags, where list index i holds bit i.
            int AIDINum = (int)Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[3]);
            for (int i = 0; i < 8; i++)
            {
                if (((AIDINum >> i) & 0x01) == 0x01)
                {
                    changeAIDI.Add(true);
                }
                else
                {
                    changeAIDI.Add(false);
                }
            }
            return true;
        }

        /// <summary>
        /// IF AHC Name setting1 モニタ
        /// </summary>
        public static bool AHCNameSetting1MonRes(SessionInfo rcvSession, out List<int> ahcDIO, out List<int> ahcEIO)
        {
            // Both lists are created before the checks, so a false result still returns empty
            // lists.
            ahcDIO = new List<int>();
            ahcEIO = new List<int>();
            if (rcvSession == null)
            {
                return false;
            }

            // The session must hold exactly two responses: the first supplies 13 DIO values and
            // the second supplies 2 more DIO values plus 4 EIO values.
            if (rcvSession.ResponseCommands.Count != 2)
            {
                return false;
            }
            MnetCommand rcvMnetCommand1 = new MnetCommand(rcvSession.ResponseCommands[0]);
            MnetCommand rcvMnetCommand2 = new MnetCommand(rcvSession.ResponseCommands[1]);

            if (rcvMnetCommand1.HD + rcvMnetCommand1.CM != MnetRecieveCommands.AHCNameSetting1Mon
                || rcvMnetCommand2.HD + rcvMnetCommand2.CM != MnetRecieveCommands.AHCNameSetting1Mon)
            {
                return false;
            }

            // Only the first response is checked for the error marker, in either OP[0] or OP[1].
            if (rcvMnetCommand1.OP[0] == MnetCommon.ERROR_COMMAND_FIRST_BYTE_1
                || rcvMnetCommand1.OP[1] == MnetCommon.ERROR_COMMAND_FIRST_BYTE_1)
            {
                return false;
            }

            // Each OP field is stored as a whole number, not expanded into bits, so ahcDIO ends
            // with 15 entries (13 from OP[2] to OP[14] of the first response, then OP[2] and OP[3]
            // of the second).
            for (int i = 2; i <= 14; i++)
            {
                int rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand1.OP[i]);

                ahcDIO.Add(rcvData);
            }

            for (int i = 2; i < 4; i++)
            {
                int rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand2.OP[i]);

                ahcDIO.Add(rcvData);
            }

            // OP[4] to OP[7] of the second response become the four ahcEIO entries.
            for (int i = 4; i <= 7; i++)
            {
                int rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand2.OP[i]);

                ahcEIO.Add(rcvData);
            }

            return true;
        }
        /// <summary>
        /// IF AHC Name setting1 モニタ
        /// </summary>
        public static bool AHCNameSetting1MonRes(CommandSet rcvCommandSet, out List<int> ahcDIO, out List<int> ahcEIO)
        {
            // Takes the same data as the SessionInfo overload, but from two command entries that
            // must each hold exactly one response.
            ahcDIO = new List<int>();
            ahcEIO = new List<int>();
            if (rcvCommandSet == null)
            {
                return false;
            }

            // Index 0 must hold the first part and index 1 the second; the parsing order below
            // depends on that.
            if (rcvCommandSet[0] == null || rcvCommandSet[1] == null)
            {
                return false;
            }

            if (rcvCommandSet[0].ResponseCommands.Count != 1
                || rcvCommandSet[1].ResponseCommands.Count != 1)
            {
                return false;
            }
            MnetCommand rcvMnetCommand1 = new MnetCommand(rcvCommandSet[0].ResponseCommands[0]);
            MnetCommand rcvMnetCommand2 = new MnetCommand(rcvCommandSet[1].ResponseCommands[0]);

            if (rcvMnetCommand1.HD + rcvMnetCommand1.CM != MnetRecieveCommands.AHCNameSetting1Mon
                || rcvMnetCommand2.HD + rcvMnetCommand2.CM != MnetRecieveCommands.AHCNameSetting1Mon)
            {
                return false;
            }

            if (rcvMnetCommand1.OP[0] == MnetCommon.ERROR_COMMAND_FIRST_BYTE_1
                || rcvMnetCommand1.OP[1] == MnetCommon.ERROR_COMMAND_FIRST_BYTE_1)
            {
                return false;
            }

            // Same layout as the other overload: 15 raw DIO values in total, followed by 4 EIO
            // values taken from the second response.
            for (int i = 2; i <= 14; i++)
            {
                int rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand1.OP[i]);

                ahcDIO.Add(rcvData);
            }

            for (int i = 2; i < 4; i++)
            {
                int rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand2.OP[i]);

                ahcDIO.Add(rcvData);
            }

            for (int i = 4; i <= 7; i++)
            {
                int rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand2.OP[i]);

                ahcEIO.Add(rcvData);
            }

            return true;
        }

        /// <summary>
        /// IF AHC Name setting2 モニタ
        /// </summary>
        public static bool AHCNameSetting2MonRes(string rcvCommand, out List<int> ahcAIO)
        {
            // Created before the checks, so the list is empty rather than null on failure.
            ahcAIO = new List<int>();
            if (rcvCommand == null)
            {
                return false;
            }

            MnetCommand rcvMnetCommand = new MnetCommand(rcvCommand);

            if (rcvMnetCommand.HD + rcvMnetCommand.CM != MnetRecieveCommands.AHCNameSetting2Mon)
            {
                return false;
            }

            if (rcvMnetCommand.OP[1] == MnetCommon.ERROR_COMMAND_FIRST_BYTE_1)
            {
                return false;
            }

            // OP[2] to OP[9] give eight raw values, in OP order.
            for (int i = 2; i <= 9; i++)
            {
                int rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[i]);

                ahcAIO.Add(rcvData);
            }

            return true;
        }

        /// <summary>
        /// IF AHC Name setting3 モニタ
        /// </summary>
        public static bool AHCNameSetting3MonRes(string rcvCommand, out List<int> ahcDO, out List<int> ahcEO)
        {
            // Both lists are created before validation and stay empty on failure.
            ahcDO = new List<int>();
            ahcEO = new List<int>();
            if (rcvCommand == null)
            {
                return false;
            }

            MnetCommand rcvMnetCommand = new MnetCommand(rcvCommand);

            if (rcvMnetCommand.HD + rcvMnetCommand.CM != MnetRecieveCommands.AHCNameSetting3Mon)
            {
                return false;
            }

            if (rcvMnetCommand.OP[1] == MnetCommon.ERROR_COMMAND_FIRST_BYTE_1)
            {
                return false;
            }

            // OP[2] to OP[10] fill the nine DO entries, and OP[11] to OP[14] fill the four EO
            // entries.
            for (int i = 2; i <= 10; i++)
            {
                int rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[i]);

                ahcDO.Add(rcvData);
            }
            for (int i = 11; i <= 14; i++)
            {
                int rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[i]);

                ahcEO.Add(rcvData);
            }


            return true;
        }

        /// <summary>
        /// IF AHC Name setting4 モニタ
        /// </summary>
        public static bool AHCNameSetting4MonRes(string rcvCommand, out List<int> ahcAO)
        {
            // Created before validation; on success it holds exactly two values.
            ahcAO = new List<int>();
            if (rcvCommand == null)
            {
                return false;
            }

            MnetCommand rcvMnetCommand = new MnetCommand(rcvCommand);

            if (rcvMnetCommand.HD + rcvMnetCommand.CM != MnetRecieveCommands.AHCNameSetting4Mon)
            {
                return false;
            }

            if (rcvMnetCommand.OP[1] == MnetCommon.ERROR_COMMAND_FIRST_BYTE_1)
            {
                return false;
            }

            // Only OP[2] and OP[3] are read.
            for (int i = 2; i <= 3; i++)
            {
                int rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[i]);

                ahcAO.Add(rcvData);
            }

            return true;
        }


        /// <summary>
        /// Turns a 100-bit map spread over OP[1] to OP[13] into 1-based function numbers and reads
        /// a flexible flag from the top bit of the last byte.
        /// </summary>
        public static bool AHCRemoteIOChangeSettingMonRes(string rcvCommand, out List<int> remoteFuncitons, out bool isFlexible)
        {
            remoteFuncitons = new List<int>();
            isFlexible = false;
            // 1-based counter that advances once per bit, so each bit position always maps to the
            // same function number.
            int functionNumber = 1; //リモコンI/O機能設定機能番号の初期値
            if (rcvCommand == null)
            {
                return false;
            }

            MnetCommand rcvMnetCommand = new MnetCommand(rcvCommand);

            if (rcvMnetCommand.HD + rcvMnetCommand.CM != MnetRecieveCommands.AHCRemoteIOChangeSettingMon)
            {
                return false;
            }

            // No error-marker check is made here, unlike the name-setting parsers; OP[1] is read
            // as bitmap data.
            int startOpNo = 1;
            //DI1~DI7
            int rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[startOpNo]);
            // OP[1] contributes only bits 0 to 6, giving function numbers 1 to 7.
            for (int cnt = 0; cnt < 7; cnt++)
            {
                if (((rcvData >> cnt) & 0x01) == 0x01)
                {
                    remoteFuncitons.Add(functionNumber);
                }
                functionNumber++;
            }
            //DI8~DI95
            for (startOpNo = 2; startOpNo < 13; startOpNo++)
            {
                // OP[2] to OP[12] give 88 numbers (8 to 95); for example, bit 0 of OP[2] is
                // function 8.
                rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[startOpNo]);
                for (int cnt = 0; cnt < 8; cnt++)
                {
                    if (((rcvData >> cnt) & 0x01) == 0x01)
                    {
                        remoteFuncitons.Add(functionNumber);
                    }
                    functionNumber++;
                }
            }
            //DI96~DI100
            startOpNo = 13;
            rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[startOpNo]);
            // OP[13] bits 0 to 4 give 96 to 100.
            for (int cnt = 0; cnt < 5; cnt++)
            {
                if (((rcvData >> cnt) & 0x01) == 0x01)
                {
                    remoteFuncitons.Add(functionNumber);
                }
                functionNumber++;
            }
            // Shifting right by 7 equals 1 only when bit 7 is set in a byte value, so any field
            // from 0x80 to 0xFF marks the table as flexible.
            if ((rcvData >> 7) == 0x01)
            {
                isFlexible = true;
            }
            return true;
        }


        /// <summary>
        /// Rebuilds one remote I/O row: it checks the I/O number, decodes an address base and a
        /// bitmap, then looks up a table row keyed by a code taken from OP[11] and OP[13].
        /// </summary>
        public static bool AHCRemoteIODetailSettingMon(string rcvCommand, int ioNo, bool isFlexible, out AHC.AHCRemoteIOSettingTable.RemoteIOTableModel remoteIOTableData)
        {
            // An anonymous type is used as a parameter holder; its properties are read-only, so
            // each change below builds a new instance and copies the other fields.
            var parameters = new
            {
                ioNo = ioNo,
                commandNo = 0
            };
            remoteIOTableData = new AHC.AHCRemoteIOSettingTable.RemoteIOTableModel();
            if (rcvCommand == null)
            {
                return false;
            }

            MnetCommand rcvMnetCommand = new MnetCommand(rcvCommand);

            if (rcvMnetCommand.HD + rcvMnetCommand.CM != MnetRecieveCommands.AHCRemoteIODetailSettingMon)
            {
                return false;
            }
            if (rcvMnetCommand.OP[1] == MnetCommon.ERROR_COMMAND_FIRST_BYTE_1)
            {
                return false;
            }
            List<int> addressList = new List<int>();
            int idCode = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[3]);
            // The response must echo the requested I/O number in OP[3]; a mismatch returns false
            // with an empty model.
            if (idCode != parameters.ioNo)
            {
                return false;
            }

            int range;
            int power = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[4]);
            // The highest set bit among the low five bits of OP[4] selects the address base; for
            // example, 0x06 has bit 2 set and gives 150, and 0 gives 0.
            if ((power & 16) == 16)
            {
                range = 250;
            }
            else if ((power & 8) == 8)
            {
                range = 200;
            }
            else if ((power & 4) == 4)
            {
                range = 150;
            }
            else if ((power & 2) == 2)
            {
                range = 100;
            }
            else if ((power & 1) == 1)
            {
                range = 50;
            }
            else
            {
                range = 0;
            }

            int noCnt = 1;

            int tempOp = 0;
            // OP[5] to OP[10] cover bit numbers 1 to 48, each offset by range; for example, with
            // range 100, bit 0 of OP[5] gives address 101.
            for (int opNo = 5; opNo <= 10; opNo++)
            {
                tempOp = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[opNo]);
                for (int j = 0; j < 8; j++)
                {
                    if (((tempOp >> j) & 0x01) == 0x01)
                    {
                        addressList.Add(noCnt + range);
                    }

                    noCnt++;
                }
            }

            // Only bits 0 and 1 of OP[11] are addresses (49 and 50 plus range); its upper nibble
            // is read again below for the lookup key.
            tempOp = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[11]);
            for (int j = 0; j < 2; j++)
            {
                if (((tempOp >> j) & 0x01) == 0x01)
                {
                    addressList.Add(noCnt + range);
                }
                noCnt++;
            }
            int contents = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[12]);
            int andOr = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[13]);

            bool isUseAndOr;
            AHC.AHCRemoteIOSettingTable.AndOr andOrValue = AHC.AHCRemoteIOSettingTable.AndOr.AND;
            // Bit 0 of OP[13] turns the AND/OR condition on; only then does bit 1 choose AND (set)
            // or OR (clear). When it is off, the value stays AND.
            if ((andOr & 0x01) == 0x01)
            {
                isUseAndOr = true;
                if ((andOr & 0x02) == 0x02)
                {
                    andOrValue = AHC.AHCRemoteIOSettingTable.AndOr.AND;
                }
                else
                {
                    andOrValue = AHC.AHCRemoteIOSettingTable.AndOr.OR;
                }
            }
            else
            {
                isUseAndOr = false;
                andOrValue = AHC.AHCRemoteIOSettingTable.AndOr.AND;
            }
            //DI伝送コード:取得コマンドをビット演算して指定のビットを取り出す
            int receivedData = Convert.ToInt32(rcvMnetCommand.OP[13], 16);
            int hexTmpCode = receivedData & 0x60;
            //DI接点有効時:取得コマンドをビット演算して指定のビットを取り出す
            int hexTmpEffec = receivedData & 0x0C;
            int hexTmpTrans = Convert.ToInt32(rcvMnetCommand.OP[11], 16) & 0xF0;
            // The key combines the three fields; for example, OP[13]=0x24 and OP[11]=0x30 give
            // (0x20<<1)+(0x04<<2)+(0x30>>4) = 64+16+3 = 83.
            parameters = new
                {
                    ioNo = parameters.ioNo,
                    commandNo = (hexTmpCode << 1) + (hexTmpEffec << 2) + (hexTmpTrans >> 4)
                };
            // The flexible flag chosen by the caller selects the table; both branches use the same
            // KeyNo lookup and the same handling of a missing row.
            if (isFlexible)
            {
                remoteIOTableData = MntCommon.DeepCopy(
                    AHC.AHCRemoteIOSettingTable.FlexibleRemoteIOTable.Find(_ => _.KeyNo == parameters.commandNo));
                // No row with this key leaves an empty model and returns false, even though the
                // addresses were already decoded.
                if (remoteIOTableData == null)
                {
                    remoteIOTableData = new AHC.AHCRemoteIOSettingTable.RemoteIOTableModel();
                    return false;
                }
                remoteIOTableData.SettingCount = 1;
            }
            else
            {
                remoteIOTableData = MntCommon.DeepCopy(
                    AHC.AHCRemoteIOSettingTable.RemoteIOTable.Find(_ => _.KeyNo == parameters.commandNo));
                if (remoteIOTableData == null)
                {
                    remoteIOTableData = new AHC.AHCRemoteIOSettingTable.RemoteIOTableModel();
                    return false;
                }
                remoteIOTableData.SettingCount = 1;
            }
            remoteIOTableData.IONo = parameters.ioNo;
            remoteIOTableData.AddressList = addressList;
            remoteIOTableData.IsUseAndOr = isUseAndOr;

            // A row that uses an address switch but received no addresses is marked as IsRC.
            if (remoteIOTableData.IsAddressSettingSwitch && remoteIOTableData.AddressList.Count == 0)
            {
                remoteIOTableData.IsRC = true;
            }

            // Keeps the row's ContentsKind but replaces the contents number with the value
            // received in OP[12].
            remoteIOTableData.Contents = new AHC.AHCRemoteIOSettingTable.ContentsModel(remoteIOTableData.Contents.ContentsKind, contents, string.Empty);

            remoteIOTableData.AndOr = andOrValue;

            return true;
        }

        
        /// <summary>
        /// AHCFX変更ポート設定指令 応答解析01
        /// </summary>
        public static bool AHCFXPortChangeMonRes(string rcvCommand, out List<int> noList)
        {
            // Created first, so the list is empty on every false return.
            noList = new List<int>();
            // Running port number: OP[1] = 1 starts it at 101, 2 starts it at 201, and any other
            // value leaves it at 1.
            int cameraType = 1;
            if (rcvCommand == null)
            {
                return false;
            }

            MnetCommand rcvMnetCommand = new MnetCommand(rcvCommand);

            if (rcvMnetCommand.HD + rcvMnetCommand.CM != MnetRecieveCommands.AHCFXPortChangeMon)
            {
                return false;
            }


            int target = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[1]);

            switch (target)
            {
                case 1:
                    cameraType += 100;
                    break;
                case 2:
                    cameraType += 200;
                    break;
                default:
                    break;
            }
            int response = 2;
            var rcvData = 0;
            // "0x02" ～ "0x0D"
            for (response = 2; response <= 13; response++)
            {
                rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[response]);

                for (int cnt = 0; cnt < 8; cnt++)
                {
                    if (((rcvData >> cnt) & 0x01) == 0x01)
                    {
                        noList.Add(cameraType);
                    }
                    cameraType++;
                }
            }

            // OP[14] adds bits 0 to 3 only, so a target of 1 covers numbers 101 to 200 in total.
            rcvData = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvMnetCommand.OP[14]);
            for (int cnt = 0; cnt <= 3; cnt++)
            {
                if (((rcvData >> cnt) & 0x01) == 0x01)
                {
                    noList.Add(cameraType);
                }
                cameraType++;
            }
            return true;
        }


        /// <summary>
        /// Builds a display-format row from the control bits in OP[5] and the unit code in OP[8],
        /// then attaches the Modbus address or addresses.
        /// </summary>
        public static bool AHCFXDetailSettingMonRes(string rcvCommand, out FXDisplayFormatTable.Model displayFormat)
        {
            var parameters = new
            {
                moniOpe = FXDisplayFormatTable.Model.MoniOpeEnum.Operation,
                anaDigi = FXDisplayFormatTable.Model.AnaDigiEnum.Digital,
                digits = 0,
                code = 0
            };
            displayFormat = new FXDisplayFormatTable.Model();

            if (rcvCommand == null)
            {
                return false;
            }

            MnetCommand rcvMnetCommand = new MnetCommand(rcvCommand);

            if (rcvMnetCommand.HD + rcvMnetCommand.CM != MnetRecieveCommands.AHCFXDetailSettingMon)
            {
                return false;
            }

            int idCode = Convert.ToInt32(rcvMnetCommand.OP[1], 16);
            // OP[3] and OP[4] are joined as text before parsing; for example, "01" and "2C" give
            // 0x012C = 300.
            int modbusAddress = Convert.ToInt32(rcvMnetCommand.OP[3] + rcvMnetCommand.OP[4], 16);
            int moniOpe = Convert.ToInt32(rcvMnetCommand.OP[5], 16);
            int bit0 = moniOpe & 0x01;
            //bit0が0なら監視(監視のみ)
            //bit0が1なら操作(書込みＰ１)
            parameters = new
            {
                moniOpe = (bit0 == 0x01) ?
                    FXDisplayFormatTable.Model.MoniOpeEnum.Operation :
                    FXDisplayFormatTable.Model.MoniOpeEnum.Monitor,
                anaDigi = parameters.anaDigi,
                digits = parameters.digits,
                code = parameters.code
            };

            //FX単位コード
            int ddcData = Convert.ToInt32(rcvMnetCommand.OP[8], 16);
            // Bit 1 of OP[5] chooses digital (set) or analog (clear). Digital forces digits to 0,
            // and analog reads bit 2 to choose 10 or 4.
            int bit1 = moniOpe & 0x02;
            //bit1が0ならアナログ信号
            //bit1が1ならデジタル信号(デジタル信号時の小数点数は0(桁数)で固定)
            parameters = new
            {
                moniOpe = parameters.moniOpe,
                anaDigi = (bit1 == 0x02) ?
                    FXDisplayFormatTable.Model.AnaDigiEnum.Digital : FXDisplayFormatTable.Model.AnaDigiEnum.Analog,
                digits = 0,
                code = parameters.code,
            };
            if (parameters.anaDigi == FXDisplayFormatTable.Model.AnaDigiEnum.Analog)
            {
                int bit2 = moniOpe & 0x04;
                parameters = new
                {
                    moniOpe = parameters.moniOpe,
                    anaDigi = parameters.anaDigi,
                    digits = (bit2 == 0x04) ?
                        10 : 4,
                    code = parameters.code,
                };
            }
            parameters = new
            {
                moniOpe = parameters.moniOpe,
                anaDigi = parameters.anaDigi,
                digits = parameters.digits,
                code = ddcData
            };
            // The row is matched on both unit code and FXMntDispByteKind, so the same unit code
            // with a different digit count does not match.
            displayFormat = MntCommon.DeepCopy(
                FXDisplayFormatTable.TableData.Find(_ => _.FXUnitCode == parameters.code && _.FXMntDispByteKind == parameters.digits));

            // When no row matches, a model is built from the decoded fields. When a row does
            // match, only IONo and the Modbus addresses come from this response.
            if (displayFormat == null)
            {
                displayFormat = new FXDisplayFormatTable.Model();
                displayFormat.IONo = idCode;
                displayFormat.MonitorOperation = parameters.moniOpe;
                displayFormat.AnalogDigital = parameters.anaDigi;
                displayFormat.UnitCode = parameters.code;
                displayFormat.Digits = parameters.digits;

            }
            displayFormat.IONo = idCode;
            // A SettingModbusCount of 3 stores three consecutive addresses (for example, 300, 301,
            // 302); any other count stores just the one received.
            if (displayFormat.SettingModbusCount == 3)
            {
                displayFormat.ModbusAddressList.Add(modbusAddress);
                displayFormat.ModbusAddressList.Add(modbusAddress + 1);
                displayFormat.ModbusAddressList.Add(modbusAddress + 2);
            }
            else
            {
                displayFormat.ModbusAddressList.Add(modbusAddress);
            }
            return true;
        }

        
        /// <summary>
        /// Same response as the display-format overload, but matched against the I/O table on port
        /// target number (OP[8]) and the Modbus address from OP[3] and OP[4].
        /// </summary>
        public static bool AHCFXDetailSettingMonRes(string rcvCommand, out FXIODataTable.Model ioData)
        {
            var parameters = new
            {
                modbus = 0
            };
            ioData = new FXIODataTable.Model();

            if (rcvCommand == null)
            {
                return false;
            }

            MnetCommand rcvMnetCommand = new MnetCommand(rcvCommand);

            if (rcvMnetCommand.HD + rcvMnetCommand.CM != MnetRecieveCommands.AHCFXDetailSettingMon)
            {
                return false;
            }

            int idCode = Convert.ToInt32(rcvMnetCommand.OP[1], 16);
            int mnetAddress = Convert.ToInt32(rcvMnetCommand.OP[2], 16);
            parameters = new
            {
                modbus = Convert.ToInt32(rcvMnetCommand.OP[3] + rcvMnetCommand.OP[4], 16)
            };
            // Bit 0 of OP[5] alone decides Operation (set) or Monitor (clear).
            var judge = (Convert.ToInt32(rcvMnetCommand.OP[5], 16) & 0x01) == 0x01 ?
                FXIODataTable.Model.MoniOpeEnum.Operation : FXIODataTable.Model.MoniOpeEnum.Monitor;


            int fxPortTargetNumber = Convert.ToInt32(rcvMnetCommand.OP[8], 16);
            int registerNo = Convert.ToInt32(rcvMnetCommand.OP[6], 16);


            ioData = MntCommon.DeepCopy(
                FXIODataTable.TableData.Find(_ => _.FXPortTargetNumber == fxPortTargetNumber && _.ModbusInputPortNumber == parameters.modbus));

            // Unlike the display-format overload, no matching row still returns true, with only
            // IONo and MonitorOperation filled in.
            if (ioData == null)
            {
                ioData = new FXIODataTable.Model();
                ioData.IONo = idCode;
                ioData.MonitorOperation = judge;
                return true;
            }
            ioData.IONo = idCode;
            // A SettingModbusCount of 3 stores the address and the next two; otherwise only the
            // received address is stored.
            if (ioData.SettingModbusCount == 3)
            {
                ioData.ModbusAddressList.Add(parameters.modbus);
                ioData.ModbusAddressList.Add(parameters.modbus + 1);
                ioData.ModbusAddressList.Add(parameters.modbus + 2);
            }
            else
            {
                ioData.ModbusAddressList.Add(parameters.modbus);
            }

            // The M-NET address from OP[2] and the register number from OP[6] are added only when
            // the matched row requires them.
            if (ioData.IsRequiredMNet)
            {
                ioData.MNetAddressList.Add(mnetAddress);

            }
            if (ioData.IsRequiredRegisterNo)
            {
                ioData.RegisterNoList.Add(registerNo);
            }
            return true;
        }


        /// <summary>
        /// displayFormat is passed by ref and read before parsing, so its Digits, IsSigned and
        /// UpperPoint must already be set.
        /// </summary>
        public static bool AHCFXRangeSettingMonRes(string rcvCommand, ref FXDisplayFormatTable.Model displayFormat)
        {
            if (rcvCommand == null)
            {
                return false;
            }

            MnetCommand rcvMnetCommand = new MnetCommand(rcvCommand);

            if (rcvMnetCommand.HD + rcvMnetCommand.CM != MnetRecieveCommands.AHCFXRangeSettingMon)
            {
                return false;
            }

            double upper, lower;
            // Digits chooses which OP spans hold the limits: 4 uses OP[5..6] and OP[10..11], and
            // 10 uses OP[2..6] and OP[7..11]. Any other value returns true and leaves the model
            // unchanged.
            switch (displayFormat.Digits)
            {
                case 4:
                    upper = GetRangeValue(rcvMnetCommand, 5, 6, displayFormat.IsSigned);
                    lower = GetRangeValue(rcvMnetCommand, 10, 11, displayFormat.IsSigned);
                    break;
                case 10:
                    upper = GetRangeValue(rcvMnetCommand, 2, 6, displayFormat.IsSigned);
                    lower = GetRangeValue(rcvMnetCommand, 7, 11, displayFormat.IsSigned);
                    break;
                default:
                    return true;
            }
            // Raw values are divided by 10 to the power UpperPoint; for example, 1234 with
            // UpperPoint 1 becomes "123.4".
            displayFormat.Upper = (upper / Math.Pow(10, displayFormat.UpperPoint)).ToString();
            displayFormat.Lower = (lower / Math.Pow(10, displayFormat.UpperPoint)).ToString();
            return true;
        }

        /// <summary>前条件設定モニ応答</summary>
        /// <param name="rcvCmdStr">応答コマンド</param>
        /// <param name="interlockOpe">発停条件(=前条件)の詳細情報</param>
        /// <returns>true：応答判定 成功, false：応答判定 失敗</returns>
        public static bool InterlockOperationModeMonRes(string rcvCmdStr, out InterlockOperationModeModel interlockOpe)
        {
            // Defaults for conditions 1 and 2 are set before the null check, so even a false
            // return gives both flags as true for each condition; index 0 is not touched.
            interlockOpe = new InterlockOperationModeModel();
            MnetCommand rcvCommand;
            for (var cndNo = 1; cndNo <= 2; cndNo++)
            {
                interlockOpe.ProhibitionCmdEnabled[cndNo] = true;
                interlockOpe.OperationInAbnormalPermitted[cndNo] = true;
            }

            if (rcvCmdStr == null)
            {
                return false;
            }

            // The text is upper-cased before parsing, so letter case in the header does not affect
            // the match.
            rcvCommand = new MnetCommand(rcvCmdStr.ToUpper());
            if ((rcvCommand.HD + rcvCommand.CM) == MnetRecieveCommands.InterlockOperationModeMon)
            {
                for (var cnd = 1; cnd <= 2; cnd++)
                {
                    // Condition cnd is read from OP[cnd]. Bit 0 set disables the prohibition
                    // command, and bit 1 set permits operation in an abnormal state; for example,
                    // 0x03 gives false and true.
                    var data = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommon.HEX_FORMAT_INIT_STR + rcvCommand.OP[cnd]);
                    if ((data & 0x01) != 0)
                    {
                        interlockOpe.ProhibitionCmdEnabled[cnd] = false;
                    }
                    else
                    {
                        interlockOpe.ProhibitionCmdEnabled[cnd] = true;
                    }

                    interlockOpe.OperationInAbnormalPermitted[cnd] = (data & 0x02) != 0;
                }

                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
