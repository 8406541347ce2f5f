/*
 * Static entry points that parse raw M-NET response strings into values and models, plus version,
 * sort and lookup helpers, mostly delegating to MnetCommandsAnalyzer. The monitor-response methods
 * first set their out values to a failure default, check the response against the expected receive
 * template with MnetCommand.CheckResponse, check the operand layout, and only then call the
 * analyzer. The function-monitor analyzers match raw responses by regex against command headers
 * built from MNET_COMMAND H1/H2 pairs and fold each match into one output model, stopping at the
 * first failure. UnitAnalyzeInfo bundles a unit's address, attribute data and monitor support type
 * for these analyzers and for SystemSort.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// Every member is static or a nested type, so callers use it without an instance.
    /// </summary>
    public class MntToolNetLibForLambda
    {
        /// <summary>
        /// バージョンを取得する。
        /// </summary>
        /// <returns></returns>
        public static string GetVersion()
        {
            // Reads the file version resource of the assembly file this code is loaded from, not
            // the assembly version.
            var ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            return $"{ver.FileMajorPart}.{ver.FileMinorPart}.{ver.FileBuildPart}.{ver.FilePrivatePart}";
        }

        /// <summary>
        /// 4 41 監視 （■1 ユニットアトリビュートを参照)
        /// (500, 401, 4, FF, R1.0, R1.1, R1.2)
        ///                  |
        ///                  +-ITEM_IDX_ATTRIBUTE_NO
        /// </summary>
        /// <param name="rxCommand"></param>
        /// <param name="unitAtrInfo"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult UnitAtrMonRes(string rxCommand, out UnitAtrInfo unitAtrInfo)
        {
            // Direct pass-through; any validation happens inside MnetCommandsAnalyzer.
            return MnetCommandsAnalyzer.UnitAtrMonRes(rxCommand, out unitAtrInfo);
        }

        /// <summary>
        /// 10 3C 監視 整数 ／ 収直 ● 室内目標温度検出・他目標温度検出
        /// (500, 3C03, 4, R0.1, A2.0, A2.1, R0.2, 0.3f)
        ///                  |            |
        ///                  +-OP1        +-ITEM_IDX_DIFF_SIGN
        /// </summary>
        /// <param name="rxCommand"></param>
        /// <param name="targetTemperature"></param>
        /// <param name="differential"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult TempObjMonRes(string rxCommand, out double targetTemperature, out double differential)
        {
            // Both outputs start as NaN, so every early return leaves callers with NaN rather than
            // zero.
            targetTemperature = double.NaN;
            differential = double.NaN;

            MnetCommand rxMnetCommand = new MnetCommand(rxCommand);
            // The response must match the TempObjMonRes template; any non-OK check result is
            // returned unchanged.
            MnetCommandAnalyzerResult result = rxMnetCommand.CheckResponse(MnetRecieveCommands.TempObjMonRes);
            if (result != MnetCommandAnalyzerResult.OK)
            {
                return result;
            }
            // At least two operands are required before the analyzer reads them; fewer gives
            // NG_BadAnswer.
            if (rxMnetCommand.OP.OpCount < 2)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // OP1
            MnetCommandsAnalyzer.TempObjMonRes(rxCommand, out targetTemperature, out differential);

            // Reached only after both checks pass; the result returned by the delegated analyzer
            // call is not inspected.
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 11 3E 監視 モード ／ 収直 ● 冷凍機１副発モード
        /// 11 3F 監視 暖房 ／ 収直 ● 風量表示器（室外＋室内モデルの場合は室内ファン風量を集計した値）
        /// (500, 3E03, 4, A1.0, 02, A2.0, A2.1)
        ///                  |
        ///                  +-OP1
        /// </summary>
        /// <param name="rxCommand"></param>
        /// <param name="temperature"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult TempAirMonRes(string rxCommand, out double temperature)
        {
            // NaN marks "no reading" on every failure path.
            temperature = double.NaN;

            MnetCommand rxMnetCommand = new MnetCommand(rxCommand);
            MnetCommandAnalyzerResult result = rxMnetCommand.CheckResponse(MnetRecieveCommands.TempAirMonRes);
            if (result != MnetCommandAnalyzerResult.OK)
            {
                return result;
            }
            // This response needs at least three operands, one more than TempObjMonRes.
            if (rxMnetCommand.OP.OpCount < 3)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // OP1
            MnetCommandsAnalyzer.TempAirMonRes(rxCommand, out temperature);

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Mode monitor response; mode stays 0 on any failure path.
        /// </summary>
        public static MnetCommandAnalyzerResult ModeMonRes(string rxCommand, out int mode)
        {
            mode = 0;

            MnetCommand rxMnetCommand = new MnetCommand(rxCommand);
            MnetCommandAnalyzerResult result = rxMnetCommand.CheckResponse(MnetRecieveCommands.ModeMonRes);
            if (result != MnetCommandAnalyzerResult.OK)
            {
                return result;
            }
            // An OP[1] equal to "00" is rejected as NG_BadAnswer before the mode is parsed.
            if (rxMnetCommand.OP[1] == "00")
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // OP1
            MnetCommandsAnalyzer.ModeMonRes(rxCommand, out mode);

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Chooses a parser from the start of the response. An operation-time monitor header goes
        /// to OperationTimeMonRes for the Comp1 and Comp2 parts, and a function-identify header
        /// goes to CompTotalTimeMonRes. Any other response gives NG_NoAnswer with an empty
        /// CompTotalTime.
        /// </summary>
        public static MnetCommandAnalyzerResult AnalyzeCompressorTotalTime(UnitAnalyzeInfo analyzeInfo, string rxCommand, out CompTotalTime val)
        {
            val = new CompTotalTime();
            // The send-form command built with 4 is used as a prefix pattern. The "^" anchors it
            // to the start of the response, and the match ignores case.
            if (Regex.IsMatch(rxCommand, "^" + new MnetCommand(MNET_COMMAND.TIME_MONITOR_OPERATION.H1, MNET_COMMAND.TIME_MONITOR_OPERATION.H2, 4).SendCommand, RegexOptions.IgnoreCase))
            {
                return MnetCommandsAnalyzer.OperationTimeMonRes(analyzeInfo.UnitInfo, rxCommand, out val, eStartupCountParts.Comp1, eStartupCountParts.Comp2);
            }
            else if (Regex.IsMatch(rxCommand, "^" + new MnetCommand(MNET_COMMAND.FUNCTION_IDENTIFY_MONITOR.H1, MNET_COMMAND.FUNCTION_IDENTIFY_MONITOR.H2, 4).SendCommand, RegexOptions.IgnoreCase))
            {
                // Whether lump monitoring applies comes from the unit's SupportMonitorType through
                // IsLumpMonitor.
                MnetCommandsAnalyzer.FunctionIdentifyMonResModel model = new MnetCommandsAnalyzer.FunctionIdentifyMonResModel()
                {
                    CanLumpMonitor = IsLumpMonitor(analyzeInfo.SupportMonitorType)
                };
                return MnetCommandsAnalyzer.CompTotalTimeMonRes(rxCommand, analyzeInfo.AttributeCode, model, out val);
            }
            return MnetCommandAnalyzerResult.NG_NoAnswer;
        }

        /// <summary>
        /// Decodes nine IC function-setting monitor responses in a fixed order. functionNo starts
        /// at FUNCTION_NO_MIN and is passed by ref, so each call goes on numbering where the
        /// previous one stopped. Reordering the list therefore changes which function numbers each
        /// response fills.
        /// </summary>
        public static MnetCommandAnalyzerResult AnalyzeIcFunctionMonitor(UnitAnalyzeInfo analyzeInfo, List<string> rxCommands, out SettingFunctionICModel val)
        {
            val = new SettingFunctionICModel();
            int functionNo = SettingFunctionIC.FUNCTION_NO_MIN;

            // The order of these nine headers sets the sequence of function numbers.
            foreach (var op1 in new List<string>()
                {
                    new MnetCommand(MNET_COMMAND.FUNCTION_SETTING_IC_BILLION_BILLION.H1, MNET_COMMAND.FUNCTION_SETTING_IC_BILLION_BILLION.H2, 4).SendCommand,
                    new MnetCommand(MNET_COMMAND.FUNCTION_SETTING_IC_BILLION_MILLION.H1, MNET_COMMAND.FUNCTION_SETTING_IC_BILLION_MILLION.H2, 4).SendCommand,
                    new MnetCommand(MNET_COMMAND.FUNCTION_SETTING_IC_BILLION_THOUSAND.H1, MNET_COMMAND.FUNCTION_SETTING_IC_BILLION_THOUSAND.H2, 4).SendCommand,
                    new MnetCommand(MNET_COMMAND.FUNCTION_SETTING_IC_MILLION_BILLION.H1, MNET_COMMAND.FUNCTION_SETTING_IC_MILLION_BILLION.H2, 4).SendCommand,
                    new MnetCommand(MNET_COMMAND.FUNCTION_SETTING_IC_MILLION_MILLION.H1, MNET_COMMAND.FUNCTION_SETTING_IC_MILLION_MILLION.H2, 4).SendCommand,
                    new MnetCommand(MNET_COMMAND.FUNCTION_SETTING_IC_MILLION_THOUSAND.H1, MNET_COMMAND.FUNCTION_SETTING_IC_MILLION_THOUSAND.H2, 4).SendCommand,
                    new MnetCommand(MNET_COMMAND.FUNCTION_SETTING_IC_THOUSAND_BILLION.H1, MNET_COMMAND.FUNCTION_SETTING_IC_THOUSAND_BILLION.H2, 4).SendCommand,
                    new MnetCommand(MNET_COMMAND.FUNCTION_SETTING_IC_THOUSAND_MILLION.H1, MNET_COMMAND.FUNCTION_SETTING_IC_THOUSAND_MILLION.H2, 4).SendCommand,
                    new MnetCommand(MNET_COMMAND.FUNCTION_SETTING_IC_THOUSAND_THOUSAND.H1, MNET_COMMAND.FUNCTION_SETTING_IC_THOUSAND_THOUSAND.H2, 4).SendCommand
                })
            {
                // Finds the first response that contains the unit header plus this header
                // anywhere, since the pattern is unanchored, and passes null when none matches.
                // The first non-OK result aborts the loop, leaving val partly filled.
                MnetCommandAnalyzerResult result = MnetCommandsAnalyzer.SetICFunctionMonitorRes(
                    rxCommands.Find(a => Regex.IsMatch(a, analyzeInfo.MnetCommandUnitVersion + op1, RegexOptions.IgnoreCase)),
                        op1,
                        ref functionNo,
                        ref val);
                if (result != MnetCommandAnalyzerResult.OK)
                {
                    return result;
                }
            }


            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Fills a function-number-to-flag dictionary from outdoor function monitor responses.
        /// index counts each successful decode, and the result is OK only if that count equals the
        /// number of responses.
        /// </summary>
        public static MnetCommandAnalyzerResult AnalyzeOcFunctionMonitor(UnitAnalyzeInfo analyzeInfo, List<string> rxCommands, out Dictionary<int, bool> val)
        {
            val = new Dictionary<int, bool>();
            int index = 0;

            foreach (string rxCommand in rxCommands)
            {
                // Matches any response containing "R2" that ends in "82", ignoring case.
                if (Regex.IsMatch(rxCommand, @"R2(.+)82$", RegexOptions.IgnoreCase))
                {
                    // The offset fno passed on below is 0 when the attribute code is 131 and 16
                    // for any other code.
                    MnetCommand rxMnetCommand = new MnetCommand(rxCommand);
                    // 室外機と室内機でデータ配置が若干異なるので、分岐
                    int fno = (131 == analyzeInfo.UnitInfo.AttributeCode) ? 0 : 16;

                    // For each entry, its second character must follow an "A" in OP[1], with at
                    // least six more characters after it. The match can occur anywhere in the
                    // operand.
                    for (int i = 0; i < SettingStep25.FUNCSET_MONITOR_NEW_OP1.Length; i++)
                    {
                        // Each FUNCSET_MONITOR_NEW_OP1 entry must be at least two characters long
                        // for Substring(1, 1).
                        string match = SettingStep25.FUNCSET_MONITOR_NEW_OP1[i].Substring(1, 1);
                        if (Regex.IsMatch(rxMnetCommand.OP[1], "A" + match + ".{6}", RegexOptions.IgnoreCase))
                        {
                            if (MnetCommandsAnalyzer.SetOCFunctionMonitorRes_21B9(rxCommand, i, fno, ref val) != MnetCommandAnalyzerResult.OK)
                            {
                                return MnetCommandAnalyzerResult.NG_BadAnswer;
                            }
                            // Counted once per matching entry, so one response that matches two
                            // entries adds 2 to index.
                            index++;
                        }

                    }

                }

                // Checked independently of the R2 test, so a single response can be decoded by
                // both branches.
                if (Regex.IsMatch(rxCommand, @"R3(.+)C2$", RegexOptions.IgnoreCase))
                {
                    MnetCommand rxMnetCommand = new MnetCommand(rxCommand);
                    
                    for (int i = 0; i < SettingStep25.FUNCSET_MONITOR_OP2.Length; i++)
                    {
                        // A plain ordinal string comparison, so unlike the regex checks it is
                        // case-sensitive.
                        if (SettingStep25.FUNCSET_MONITOR_OP2[i] != rxMnetCommand.OP[2])
                        {
                            continue;
                        }
                        if (MnetCommandsAnalyzer.SetOCFunctionMonitorRes_39FEB1(rxCommand, i, ref val) != MnetCommandAnalyzerResult.OK)
                        {
                            return MnetCommandAnalyzerResult.NG_BadAnswer;
                        }
                        index++;
                    }

                }

            }

            // Every response must be decoded exactly once in total. For example, three responses
            // each matching one entry give 3, which is OK, while an unmatched response leaves the
            // count short and gives NG_BadAnswer. An empty list gives 0 == 0, so the result is OK
            // with an empty dictionary.
            if (index != rxCommands.Count)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        public static List<string> GetDipSwitchCaptionList()
        {
            return MonitorDipSwitchModel.GetSwitchCaptionList();
        }

        /// <summary>
        /// Only -3 and -1 mean lump monitoring; every other value, including 0, returns false.
        /// </summary>
        public static bool IsLumpMonitor(int lumpMonitorEnabled)
        {
            if (lumpMonitorEnabled == -3 || lumpMonitorEnabled == -1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// AttributeCode, KisyuCode and FactoryPlaceCode are read live from UnitInfo, while
        /// Address, TypeCode and SupportMonitorType are fixed at construction.
        /// </summary>
        public class UnitAnalyzeInfo : IUnitCodeInformation
        {
            /// <summary>
            /// データ取得に失敗していたら-1
            /// </summary>
            public int Address { get; }

            /// <summary>
            /// -1:取得不能
            /// </summary>
            public int AttributeCode
            {
                get
                {
                    // Dereferences UnitInfo, so an instance built with a null UnitInfo throws
                    // here.
                    return UnitInfo.AttributeCode;
                }
            }

            public int KisyuCode
            {
                get
                {
                    return UnitInfo.KisyuCode;
                }
            }

            /// <summary>
            /// 製造場所
            /// </summary>
            public int FactoryPlaceCode
            {
                get
                {
                    return UnitInfo.FactoryPlaceCode;
                }
            }

            /// <summary>
            /// 概算区分
            /// </summary>
            public int TypeCode { get; }

            /// <summary>
            /// Value tested by IsLumpMonitor when AnalyzeCompressorTotalTime builds its
            /// function-identify model.
            /// </summary>
            public int SupportMonitorType { get; }

            public UnitAtrInfo UnitInfo { get; }

            /// <summary>
            /// 機能監視の応答の先頭(応答のHD+CM)
            /// </summary>
            public string MnetCommandUnitVersion
            {
                get
                {
                    // Every instance returns the same receive-command header;
                    // AnalyzeIcFunctionMonitor puts it before each function header when searching
                    // responses.
                    return MnetRecieveCommands.SetICFunctionMonitorRes;
                }
            }

            /// <summary>
            /// Stores the arguments as given, with no null check on unitInfo.
            /// </summary>
            public UnitAnalyzeInfo(int address, UnitAtrInfo unitInfo, int typeCode, int supportMonitorType)
            {
                Address = address;
                UnitInfo = unitInfo;
                TypeCode = typeCode;
                SupportMonitorType = supportMonitorType;
            }
        }

        /// <summary>
        /// Orders addresses through OperationMonitorLibrary.setOrder, passing a new list from
        /// ToList. The predicate looks up address b in analyzeInfoList and returns false when b has
        /// no entry; otherwise the decision goes to isSortTargetUnit with a and that unit.
        /// </summary>
        public static List<int> SystemSort(List<int> unitAddressList, List<UnitAnalyzeInfo> analyzeInfoList)
        {
            return OperationMonitorLibrary.setOrder(
                unitAddressList.ToList(),
                (a,  b) =>
                {
                    UnitAnalyzeInfo targetUnit = analyzeInfoList.FirstOrDefault(c => c.Address == b);
                    return targetUnit != null && OperationMonitorLibrary.isSortTargetUnit(a, targetUnit);
                });
        }

        /// <summary>
        /// Pass-through; this method returns nothing, so any results are recorded through the
        /// objects in modbusInfos.
        /// </summary>
        public static void ModbusPowerConsumptionRes(IEnumerable<string> rxCommands, IEnumerable<ModbusInfoModel> modbusInfos)
        {
            MnetCommandsAnalyzer.ModbusPowerConsumptionRes(rxCommands, modbusInfos);
        }

    }
}
