/*
 * Maps a unit's attribute codes to a function-setting table file, loads that file into a
 * SettingStep25Model, polls the unit for the on/off bit of each item, writes edited bits back, and
 * saves, loads or prints the values as Shift_JIS text. The constructor reads the file-name table
 * once, and GetFuncSetFileName reads it again if that read returned null; ReadFuncSetTable then
 * builds the item list that the monitor methods fill. Each successful monitor stores its
 * item-number-to-bit dictionary in _lastItemOnOffTbl. The set methods merge edits into that
 * dictionary and encode whole blocks from it, so a monitor must succeed before any set. There are
 * two wire forms, legacy and the newer command form chosen by CheckCanUseNewCommand, and on the
 * newer form a new-OC path chosen by CheckCanSettingBackUpExtension, which also covers items below
 * 768 when the table file lists any.
 */
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.MainteToolNetCommon;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public class SettingStep25
    {
        /// <summary>
        /// Static, so one logger is shared by every instance; each constructor reassigns it before
        /// anything here can log.
        /// </summary>
        private static ILogOutput _processLog;
        /// <summary>
        /// Key is the hex text from the first CSV column, value the table file name; stays null
        /// when the CSV could not be read, and GetFuncSetFileName retries the read then.
        /// </summary>
        private Hashtable _funcSetFileNameList;
        private MainteToolNetLibrary _mtNetPack;
        private FuncReleaseLevel _funcReleaseLevel;

        /// <summary>
        /// Used both when no CSV key matches the unit and when the named table file does not exist.
        /// </summary>
        private const string FUNCSET_FILENAME_DEFAULT = "Default.FST";
        /// <summary>
        /// Standard item numbers run 768 to 1023, 256 items: four command blocks of eight data
        /// bytes of eight bits each, in both wire forms.
        /// </summary>
        public static readonly int FUNCSET_ITEMNO_MIN = 768;  // 0x0300
        public static readonly int FUNCSET_ITEMNO_MAX = 1023; // 0x03FF
        /// <summary>
        /// Lowest item number when the table file is extended, so items 0 to 767 are handled too.
        /// </summary>
        public static readonly int FUNCSET_ITEMNO_MIN_EXTENDED = 0;
        public static readonly int FUNCSET_OPNO_MIN = 4;
        public static readonly int FUNCSET_OPNO_MAX = 11;
        /// <summary>
        /// Legacy monitor codes appended to SETTING_STEP15_MON; index n reads items 768 + 64n to
        /// 831 + 64n.
        /// </summary>
        public static readonly string[] FUNCSET_MONITOR_OP2 = new string[] { "30", "34", "38", "3C" };
        /// <summary>
        /// Legacy setting codes; index n writes the same 64-item block that index n of
        /// FUNCSET_MONITOR_OP2 reads.
        /// </summary>
        private readonly string[] FUNCSET_SETTING_OP2 = new string[] { "3E", "3F", "4E", "4F" };

        /// <summary>
        /// Data byte numbers for the newer command form: 2 to 9 is eight bytes, against 4 to 11 in
        /// the legacy form.
        /// </summary>
        public static readonly int FUNCSET_NEW_OPNO_MIN = 2;
        public static readonly int FUNCSET_NEW_OPNO_MAX = 9;
        public static readonly int STORE_ITEMNO_MAX = 64;
        /// <summary>
        /// Newer-form monitor codes, OR'd with the OS bit (0 or 0x10) before being sent.
        /// </summary>
        public static string[] FUNCSET_MONITOR_NEW_OP1 = new string[] { "30", "34", "38", "3C" };
        /// <summary>
        /// Newer-form setting codes, OR'd with the same bit; the reply must echo the result after
        /// "9E".
        /// </summary>
        private readonly string[] FUNCSET_SETTING_NEW_OP1 = new string[] { "10", "11", "12", "13" };
        /// <summary>
        /// Order of op1 blocks on the new-OC path. By CalcItemNo, op1 12 to 15 hold items 768 to
        /// 1023 and op1 0 to 11 hold items 0 to 767, so the standard blocks come first and the
        /// loops can stop at the first entry IsExtendedOp1 accepts when the file is not extended.
        /// </summary>
        public static int[] BACKUP_EXTENSION_MONITOR_NEW_OP1 = new[] { 12, 13, 14, 15, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };

        /// <summary>
        /// Set by MonFuncSetValueForNewOC when the table lists any item below 768, and read by
        /// SetFuncSetValueForNewOC so that writing covers the same blocks as the last monitor.
        /// </summary>
        private bool _isExtendedFile;

        /// <summary>
        /// Item number to on/off bit from the last successful monitor; null until then, and both
        /// set methods return false while it is null. The set methods write edited values into it
        /// in place.
        /// </summary>
        Dictionary<int, bool> _lastItemOnOffTbl = null;
        
        public SettingStep25(MainteToolNetLibrary mtNetPack, FuncReleaseLevel funcReleaseLevel)
        {
            this._mtNetPack = mtNetPack;
            _funcReleaseLevel = funcReleaseLevel;
            _processLog = LogManager.GetLogOutputInstance(LogType.PROCESS_LOG);
            _funcSetFileNameList = GetFuncSetFileNameList();
        }

        public string GetFuncSetFileName(UnitAttribute unit)
        {
            string fileName = "";
            if (_funcSetFileNameList == null)
            {
                _funcSetFileNameList = GetFuncSetFileNameList();
            }
            // The key is uppercase hex: attribute and model code two digits each, the low nibbles
            // of factory code and M spec one digit each, and the type code two digits, or three
            // above 0xFF. Attribute 0x12, model 0x34, factory 0x25, M spec 0x0A and type 0x1C give
            // "12345A1C"; type 0x1A3 gives "12345A1A3".
            string keyName;
            if (unit.TypeCode > 0xFF)
            {
                keyName = string.Format("{0:X2}{1:X2}{2:X1}{3:X01}{4:X3}", unit.AttributeCode, unit.KisyuCode, unit.FactoryPlaceCode & 15, unit.MSpec & 15, unit.TypeCode);
            }
            else
            {
                keyName = string.Format("{0:X2}{1:X2}{2:X1}{3:X01}{4:X2}", unit.AttributeCode, unit.KisyuCode, unit.FactoryPlaceCode & 15, unit.MSpec & 15, unit.TypeCode);
            }

            // Hashtable lookup is case-sensitive, so a CSV key must use uppercase hex digits to
            // match the key built above; a null table or an unknown key both fall back to the
            // default file.
            if (_funcSetFileNameList != null && _funcSetFileNameList.ContainsKey(keyName))
            {
                fileName = (string)_funcSetFileNameList[keyName];
            }
            else
            {
                fileName = FUNCSET_FILENAME_DEFAULT;
            }

            return fileName;
        }

        // MainteToolNet作成テーブル：ユニットコード毎の機能設定テーブル一覧 - FuncTableNameList.csv を読み込む
        private Hashtable GetFuncSetFileNameList()
        {
            string csvFilePath = MntToolNetCommon.PathCombine(MntToolNetCommon.GetTablesDirectory(), "FuncTableNameList.csv");
            System.Collections.Hashtable retTable = new System.Collections.Hashtable();

            try
            {
                using (FCReader sr = new FCReader(csvFilePath))
                {
                    while (!sr.EndOfStream)
                    {
                        string buf = sr.ReadLine();

                        // 「7F01,Default.FST」「7F02,Default.FST」のような行から読み込む
                        Match match = Regex.Match(buf, "([0-9A-Fa-fx]{2,9}),([^,]+)", RegexOptions.IgnoreCase);
                        // The pattern is not anchored, so it takes the first run of 2 to 9 hex
                        // digits or 'x' followed by a comma anywhere in the line; lines without
                        // such a run are skipped.
                        if (match.Success)
                        {
                            string key = match.Groups[1].Value;
                            string filename = match.Groups[2].Value;

                            // A repeated key makes Hashtable.Add throw ArgumentException, which
                            // none of the handlers below catches, so keys in the CSV must be
                            // unique.
                            retTable.Add(key, filename);
                        }
                    }
                }
            }
            catch (System.IO.IOException ex)
            {
                // Each of the three read errors is logged and yields null rather than a partial
                // table.
                _processLog.OutputLog("■テーブル読込エラー " + ex.Message + "\r\n");
                return null;
            }
            catch (System.Security.SecurityException ex)
            {
                _processLog.OutputLog("■テーブル読込エラー " + ex.Message + "\r\n");
                return null;
            }
            catch (UnauthorizedAccessException ex)
            {
                _processLog.OutputLog("■テーブル読込エラー " + ex.Message + "\r\n");
                return null;
            }
            return retTable;
        }

        public SettingStep25Model ReadFuncSetTable(string fileName)
        {
            SettingStep25Model retModel = new SettingStep25Model();

            string filepath = MntToolNetCommon.PathCombine(MntToolNetCommon.GetTablesDirectory(), fileName);

            // A missing table file is replaced by Default.FST, and the returned model does not
            // record which file was read.
            if (!File.Exists(filepath))
            {
                filepath = MntToolNetCommon.PathCombine(MntToolNetCommon.GetTablesDirectory(), FUNCSET_FILENAME_DEFAULT);
            }

            try
            {
                using (FCReader sr = new FCReader(filepath))
                {
                    while (!sr.EndOfStream)
                    {
                        string buf = sr.ReadLine();
                        // 「385,1,TDF高圧圧力計設置,あり」のような行から読み込む
                        Match match = Regex.Match(buf, "([0-9]+),([0-3]),([^,]+),([^,]*)", RegexOptions.IgnoreCase);
                        // Example: "800,2,A,B" gives number 800, value false, third column "A" and
                        // fourth column "B"; the second column accepts 0 to 3 but only 1 counts as
                        // true.
                        if (match.Success)
                        {
                            int fncNo = int.Parse(match.Groups[1].Value);
                            bool funcVal = int.Parse(match.Groups[2].Value) == 1;
                            string valRng = match.Groups[3].Value;
                            string valNam = match.Groups[4].Value;

                            FuncSetValueSet valueSet = new FuncSetValueSet(fncNo, funcVal, valRng, valNam, false, _funcReleaseLevel);
                            // Items keep file order; MonFuncSetValueForNewOC inserts missing
                            // numbers correctly only when that order is ascending.
                            retModel.FuncSetValueList.Add(valueSet);
                        }
                    }
                }
            }
            catch (System.IO.IOException ex)
            {
                _processLog.OutputLog("■テーブル読込エラー " + ex.Message + "\r\n");
                // Read errors give null instead of a model, so callers must check the result.
                return null;
            }
            catch (System.Security.SecurityException ex)
            {
                _processLog.OutputLog("■テーブル読込エラー " + ex.Message + "\r\n");
                return null;
            }
            catch (UnauthorizedAccessException ex)
            {
                _processLog.OutputLog("■テーブル読込エラー " + ex.Message + "\r\n");
                return null;
            }

            return retModel;
        }

        public bool MonUnitFunc(int unitAddr, out bool isSupportFuncSetting)
        {
            // Sends the legacy monitor request with no data; an empty reply or one without the
            // header counts as a failed read, not as an unsupported unit.
            string txCmd = _mtNetPack.MonManager.Polling(RT60ShscommHex.SETTING_STEP15_MON, unitAddr, "");
            if (string.IsNullOrEmpty(txCmd) || !txCmd.StartsWith(RT60ShscommHex.HEADER))
            {
                isSupportFuncSetting = false;
                return false;
            }
            // Strings.Mid is 1-based, so this reads the sixth byte, zero-based characters 10 and
            // 11, and bit 0x40 marks support: "4C" gives 0x4C & 0x40 = 0x40, so true, while "3C"
            // gives false.
            int Test_val_4 = (int)Conversion.Val("&H" + Strings.Mid(txCmd, 11, 2));
            isSupportFuncSetting = (Test_val_4 & 0x40) != 0;
            return true;
        }

        public bool MonFuncSetValueForNewOC(int unitAddr, ref List<FuncSetValueSet> funcSetValueList, UnitInfo unitInfo)
        {
            try
            {
                // Any table item below 768 marks the file as extended, which widens the fill range
                // below and the set of blocks polled and later written.
                _isExtendedFile = funcSetValueList.Where((a) => a.FunctionNumber < SettingStep25.FUNCSET_ITEMNO_MIN).Any();
                int nCPOS = 0;
                // Pads the list to every number from 0 or 768 up to 1023 by inserting placeholders
                // (value true, empty texts) at nCPOS, the index the next number should hold. For
                // [768, 770]: 768 moves nCPOS to 1, 769 is inserted at 1, 770 moves it to 3, and
                // 771 to 1023 are appended.
                for (int itemNo = _isExtendedFile ? 0 : SettingStep25.FUNCSET_ITEMNO_MIN; itemNo <= SettingStep25.FUNCSET_ITEMNO_MAX; itemNo++)
                {
                    if (funcSetValueList.Where((a) => a.FunctionNumber == itemNo).Any())
                    {
                        ++nCPOS;
                        continue;
                    }
                    funcSetValueList.Insert(nCPOS, new FuncSetValueSet(itemNo, true, "", "", false, _funcReleaseLevel));
                    ++nCPOS;
                }

                // The padding runs before this branch, so a unit that is not a new OC also gets
                // the padded list, and the finally block strips numbers below 768 from it again.
                if (!unitInfo._isNewOC)
                {
                    return MonFuncSetValue(unitAddr, ref funcSetValueList, unitInfo._useNewCommand);
                }

                Dictionary<int, bool> itemOnOffTbl = new System.Collections.Generic.Dictionary<int, bool>();

                // Each op1 adds its block to the same dictionary. Without an extended file the
                // loop ends at op1 0, after 12 to 15; the first failed block returns false and
                // leaves the list's values and _lastItemOnOffTbl unchanged.
                foreach (var op1 in BACKUP_EXTENSION_MONITOR_NEW_OP1)
                {
                    if (!_isExtendedFile && IsExtendedOp1(op1)) break;

                    if (!monitorFuncSetting(unitAddr, op1, itemOnOffTbl)) return false;
                }

                foreach (var valueSet in funcSetValueList)
                {
                    // Numbers the unit did not report read as false through GetValueOrDefault.
                    valueSet.FunctionValue = GetItemValue(itemOnOffTbl, valueSet.FunctionNumber).GetValueOrDefault();
                }

                _lastItemOnOffTbl = itemOnOffTbl;

                return true;
            }
            finally 
            {
                /* 12～15による, OCの拡張されたファイルのモニタ時にはHandyにあらかじめ用意されている FuncSetValueSet がそのまま
                 * 使われるため上書き予定がない箇所がインスタンスのまま残っている状態となる. この状態になった場合には分析対象外とする.
                 * このままだと分析のIFを呼ぶときに配列の範囲逸脱をしてforeachが回るためブレークさせることができない. 従ってifで挟む. */
                if (!unitInfo._isNewOC)
                {
                    // The finally runs on every exit, including the delegated return and a failed
                    // block, so a legacy unit's list never keeps numbers below 768.
                    funcSetValueList.RemoveAll(a => a.FunctionNumber < SettingStep25.FUNCSET_ITEMNO_MIN);
                }
            }
        }

        public bool MonFuncSetValue(int unitAddr, ref List<FuncSetValueSet> funcSetValueList, bool useNewCommand)
        {
            // A fresh dictionary per call; it replaces _lastItemOnOffTbl only after all four
            // blocks succeed.
            Dictionary<int, bool> itemOnOffTbl = new System.Collections.Generic.Dictionary<int, bool>();

            if (useNewCommand)
            {
                // Same rule as OcOsBit4: no extra bit for attribute code 131, 0x10 for every other
                // code.
                int ocOs4Bit;
                if (131 == _mtNetPack.UnitAttributeInfo[unitAddr].AttributeCode)
                {
                    ocOs4Bit = 0;
                }
                else
                {
                    ocOs4Bit = 0x10;
                }

                for (int op1 = 0; op1 < SettingStep25.FUNCSET_MONITOR_NEW_OP1.Length; op1++)
                {
                    string txCmd = RT60ShscommHex.SETTING_STEP25_MON + (Convert.ToInt32(Conversion.Val("&H" + FUNCSET_MONITOR_NEW_OP1[op1])) | ocOs4Bit).ToString("X2");
                    // The analyzer gets the block index 0 to 3 and adds that block's 64 items to
                    // the dictionary; any non-zero result stops the loop and returns false.
                    int analyzeResult = (int)MnetCommandsAnalyzer.SetOCFunctionMonitorRes_21B9(_mtNetPack.MonManager.Polling(txCmd, unitAddr), op1, ocOs4Bit, ref itemOnOffTbl);
                    if (analyzeResult != 0)
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Legacy form: four monitor codes appended to SETTING_STEP15_MON with no OS bit.
                for (int op1 = 0; op1 < SettingStep25.FUNCSET_MONITOR_OP2.Length; op1++)
                {
                    string txCmd = RT60ShscommHex.SETTING_STEP15_MON + FUNCSET_MONITOR_OP2[op1];
                    int analyzeResult = (int)MnetCommandsAnalyzer.SetOCFunctionMonitorRes_39FEB1(_mtNetPack.MonManager.Polling(txCmd, unitAddr), op1, ref itemOnOffTbl);
                    if (analyzeResult != 0)
                    {
                        return false;
                    }
                }
            }

            foreach (var valueSet in funcSetValueList)
            {
                valueSet.FunctionValue = GetItemValue(itemOnOffTbl, valueSet.FunctionNumber).GetValueOrDefault();
            }

            _lastItemOnOffTbl = itemOnOffTbl;

            return true;
        }

        public bool monitorFuncSetting(int unitAddr, int op1, Dictionary<int, bool> itemOnOffTbl)
        {
            // Request and analyzer both receive op1 with the OS bit: op1 12 on a unit whose
            // attribute code is not 131 becomes 12 | 0x10 = 0x1C. The analyzer adds the block to
            // the caller's dictionary, and a non-zero result gives false.
            SessionInfo sessionInfo = MnetCommandsGenerator.SetOCFunctionMonReq(unitAddr, op1 | OcOsBit4(unitAddr));
            if (MnetCommandsAnalyzer.SetOCFunctionMonitorRes_NewOC(_mtNetPack.MonManager.Polling(sessionInfo.RequestCommand, unitAddr), op1 | OcOsBit4(unitAddr), itemOnOffTbl) != 0) return false;
            return true;
        }
        
        public bool SetFuncSetValueForNewOC(int unitAddr, List<FuncSetValueSet> valueList, UnitInfo info)
        {
            // Units that are not new OC use the legacy or newer-form write.
            if (!info._isNewOC) { return SetFuncSetValue(unitAddr, valueList, info._useNewCommand); }

            // Needs a prior successful monitor, since every item not in valueList is sent with its
            // last monitored value.
            if (_lastItemOnOffTbl == null) return false;

            foreach (var valueSet in valueList)
            {
                // Adds or overwrites each edited value in the stored table, so the blocks below
                // carry the edits plus the last monitored values.
                _lastItemOnOffTbl[valueSet.FunctionNumber] = valueSet.FunctionValue;
            }

            // Same order and stop rule as the monitor, using _isExtendedFile from the last
            // MonFuncSetValueForNewOC; blocks sent before a failure are not undone.
            foreach (var op1 in BACKUP_EXTENSION_MONITOR_NEW_OP1)
            {
                if (!_isExtendedFile && IsExtendedOp1(op1)) break;
                if (!transmitFuncSetting(unitAddr, op1)) return false;
            }

            return true;
        }

        public bool SetFuncSetValue(int unitAddr, List<FuncSetValueSet> valueList, bool useNewCommand)
        {
            if (_lastItemOnOffTbl == null) { return false; }

            foreach (var valueSet in valueList)
            {
                _lastItemOnOffTbl[valueSet.FunctionNumber] = valueSet.FunctionValue;
            }

            if (useNewCommand)
            {
                int ocOs4Bit;
                if (131 == _mtNetPack.UnitAttributeInfo[unitAddr].AttributeCode)
                {
                    ocOs4Bit = 0;
                }
                else
                {
                    ocOs4Bit = 0x10;
                }

                // Newer form: each block is the control code, the setting code with the OS bit,
                // then eight data bytes for bytes 2 to 9.
                for (int op1 = 0; op1 < FUNCSET_SETTING_NEW_OP1.Length; op1++)
                {
                    StringBuilder txCmd = new StringBuilder();
                    txCmd.Append(RT60ShscommHex.SETTING_STEP25_CTL);
                    txCmd.Append((Convert.ToInt32(Conversion.Val("&H" + FUNCSET_SETTING_NEW_OP1[op1])) | ocOs4Bit).ToString("X2"));

                    for (int opNo = SettingStep25.FUNCSET_NEW_OPNO_MIN; opNo <= SettingStep25.FUNCSET_NEW_OPNO_MAX; opNo++)
                    {
                        int b = 0;
                        for (int bitNo = 0; bitNo < 8; bitNo++)
                        {
                            // The item for a bit is 768 + 64 * block + 8 * (byte - 2) + bit: block
                            // 1, byte 3, bit 5 gives 768 + 64 + 8 + 5 = 845. Bit 0 is the least
                            // significant bit of the byte.
                            int itemNo = SettingStep25.FUNCSET_ITEMNO_MIN + (op1 * (1 + SettingStep25.FUNCSET_NEW_OPNO_MAX - SettingStep25.FUNCSET_NEW_OPNO_MIN) * 8) + ((opNo - SettingStep25.FUNCSET_NEW_OPNO_MIN) * 8) + bitNo;
                            // The indexer throws KeyNotFoundException for a number absent from the
                            // table, so every item from 768 to 1023 must have been monitored or
                            // merged in.
                            if (_lastItemOnOffTbl[itemNo] == true)
                            {
                                b |= (1 << bitNo);
                            }
                        }
                        // b is at most 0xFF, so X2 always yields exactly two characters.
                        txCmd.Append(b.ToString("X2").Substring(0, 2));
                    }

                    string rxCmd = _mtNetPack.MonManager.Polling(txCmd.ToString(), unitAddr);
                    // The reply must start with "9E" and the echoed setting code, and its fourth
                    // byte (characters 6 and 7) must be SUCCESS_IF_NO_BREAKDOWN; otherwise the
                    // write stops with false and earlier blocks stay sent.
                    if (string.IsNullOrEmpty(rxCmd) || !rxCmd.StartsWith("9E" + (Convert.ToInt32(Conversion.Val("&H" + FUNCSET_SETTING_NEW_OP1[op1])) | ocOs4Bit).ToString("X2")))
                    {
                        return false;
                    }

                    if (rxCmd.Length < 8 || rxCmd.Substring(6, 2) != RT60ShscommHex.SUCCESS_IF_NO_BREAKDOWN)
                    {
                        return false;
                    }
                }
            }
            else
            {
                for (int op1 = 0; op1 < FUNCSET_SETTING_OP2.Length; op1++)
                {
                    StringBuilder txCmd = new StringBuilder();
                    // The legacy form puts SUCCESS_IF_NO_BREAKDOWN between the setting code and
                    // the data, and uses data bytes 4 to 11.
                    txCmd.Append(RT60ShscommHex.SETTING_STEP15_CTL);
                    txCmd.Append(FUNCSET_SETTING_OP2[op1]);
                    txCmd.Append(RT60ShscommHex.SUCCESS_IF_NO_BREAKDOWN);

                    for (int opNo = SettingStep25.FUNCSET_OPNO_MIN; opNo <= SettingStep25.FUNCSET_OPNO_MAX; opNo++)
                    {
                        int b = 0;
                        for (int bitNo = 0; bitNo < 8; bitNo++)
                        {
                            // Same mapping with bytes counted from 4: block 2, byte 4, bit 0 gives
                            // 768 + 128 + 0 + 0 = 896.
                            int itemNo = SettingStep25.FUNCSET_ITEMNO_MIN + (op1 * (1 + SettingStep25.FUNCSET_OPNO_MAX - SettingStep25.FUNCSET_OPNO_MIN) * 8) + ((opNo - SettingStep25.FUNCSET_OPNO_MIN) * 8) + bitNo;

                            if (_lastItemOnOffTbl[itemNo] == true)
                            {
                                b |= (1 << bitNo);
                            }
                        }
                        txCmd.Append(b.ToString("X2").Substring(0, 2));
                    }

                    string rxCmd = _mtNetPack.MonManager.Polling(txCmd.ToString(), unitAddr);
                    // A legacy reply must echo the control and setting codes and carry the success
                    // code at characters 8 and 9.
                    if (string.IsNullOrEmpty(rxCmd) || !rxCmd.StartsWith(RT60ShscommHex.SETTING_STEP15_CTL + FUNCSET_SETTING_OP2[op1]))
                    {
                        return false;
                    }

                    if (rxCmd.Length < 10 || rxCmd.Substring(8, 2) != RT60ShscommHex.SUCCESS_IF_NO_BREAKDOWN)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public bool transmitFuncSetting(int unitAddr, int op1)
        {
            // Setting requests add 0x40 to op1 with the OS bit: op1 12 on a unit whose attribute
            // code is not 131 gives 12 | 0x40 | 0x10 = 0x5C. The generator reads the whole
            // _lastItemOnOffTbl, so edits must be merged before this call.
            SessionInfo sessionInfo = MnetCommandsGenerator.SetOCFunctionSettingReq(unitAddr, op1 | 0x40 | OcOsBit4(unitAddr), _lastItemOnOffTbl);
            if (MnetCommandsAnalyzer.SetOCFunctionSettingRes(_mtNetPack.MonManager.Polling(sessionInfo.RequestCommand, unitAddr)) != 0) return false;
            return true;
        }

        public int OcOsBit4(int unitAddr)
        {
            int ocOs4Bit;

            // Attribute code 131 gets no bit, every other code 0x10; UnitAttributeInfo must hold
            // an entry for unitAddr.
            if (131 == _mtNetPack.UnitAttributeInfo[unitAddr].AttributeCode)
            {
                ocOs4Bit = 0;
            }
            else
            {
                ocOs4Bit = 0x10;
            }
            return ocOs4Bit;
        }

        public static int CalcItemNo(int op1, int opNo, int bitNo)
        {
            // Only the low nibble of op1 counts, so the OS and setting bits drop out: op1 0x1C,
            // byte 2, bit 0 gives 64 * 12 = 768, and op1 15, byte 9, bit 7 gives 960 + 56 + 7 =
            // 1023.
            return SettingStep25.STORE_ITEMNO_MAX * (op1 & 0xF) + 8 * (opNo - 2) + bitNo;
        }

        public static bool IsExtendedOp1(int op1)
        {
            // Low nibble 0 to 11 means a block of items 0 to 767; 12 to 15 are the standard
            // blocks.
            int op1_Lower = op1 & 0xF;

            return 0 <= op1_Lower && op1_Lower <= 11;
        }

        public static bool? GetItemValue(Dictionary<int, bool> itemOnOffTbl, int itemNo)
        {
            // Null both when the table is null and when the number is missing, so callers cannot
            // tell the two apart.
            bool? result = null;
            if (itemOnOffTbl?.ContainsKey(itemNo) == true)
            {
                result = itemOnOffTbl[itemNo];
            }
            return result;
        }

        public string OutputText(int unitAddr, UnitAttribute unitInfo, SettingStep25Model monitorModel, bool isShowAll)
        {
            string baseDirPath = MntToolNetCommon.GetDataDirectory();
            DateTime systemTime = DateTime.Now;
            // The file name carries the current local time as yyyyMMdd_HHmmss, so each call writes
            // a new file in the data directory.
            string txtFileName = string.Format(English.IsEnglish ? @"Function_setting(F{0}).TXT" : @"機能設定値({0}).TXT", systemTime.ToString("yyyyMMdd_HHmmss"));
            string txtFilePath = MntToolNetCommon.PathCombine(baseDirPath, txtFileName);
            try
            {
                // File-system errors turn into a null result; any other exception from writing
                // reaches the caller.
                OutputText(txtFilePath, unitAddr, unitInfo, monitorModel, isShowAll);
            }
            catch (UnauthorizedAccessException)
            {
                txtFilePath = null;
            }
            catch (PathTooLongException)
            {
                txtFilePath = null;
            }
            catch (DirectoryNotFoundException)
            {
                txtFilePath = null;
            }
            catch (IOException)
            {
                txtFilePath = null;
            }
            return txtFilePath;
        }

        public void OutputText(string filePath, int unitAddr, UnitAttribute unitInfo, SettingStep25Model monitorModel, bool isShowAll)
        {
            // ファイル/フォルダが存在しなかったら自動で生成する。
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));

            // Overwrites any existing file, in Shift_JIS.
            using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.GetEncoding("shift_jis")))
            {
                OutputText(sw, unitAddr, unitInfo, monitorModel, isShowAll);
            }
        }

        public void OutputText(StreamWriter writer, int unitAddr, UnitAttribute unitInfo, SettingStep25Model monitorModel, bool isShowAll)
        {
            StringBuilder txtStr1 = new StringBuilder();
            // The first line lists the address and unit attributes separated by commas; the codes
            // print in decimal, unlike the hex lookup key in GetFuncSetFileName.
            txtStr1.Append(English.IsEnglish ? @"Refrigerant channel number: " + unitAddr.ToString("D3") + "," : @"冷媒系統番号:" + unitAddr.ToString("D3") + ",");
            txtStr1.Append(English.IsEnglish ? @"Attribute name: " + unitInfo.AttributeName + "," : @"属性名称:" + unitInfo.AttributeName + ",");
            txtStr1.Append(English.IsEnglish ? @"Unit name: " + unitInfo.ProductBrandUnitTypeName + "," : @"ユニット名称:" + unitInfo.ProductBrandUnitTypeName + ",");
            txtStr1.Append(English.IsEnglish ? @"Attribute code: " + unitInfo.AttributeCode + "," : @"属性コード:" + unitInfo.AttributeCode + ",");
            txtStr1.Append(English.IsEnglish ? @"Model No.: " + unitInfo.KisyuCode + "," : @"機種コード:" + unitInfo.KisyuCode + ",");
            txtStr1.Append(English.IsEnglish ? @"Production area number: " + unitInfo.FactoryPlaceCode + "," : @"製造地番:" + unitInfo.FactoryPlaceCode + ",");
            txtStr1.Append(English.IsEnglish ? @"M specification classification: " + unitInfo.MSpec + "," : @"M仕様区分:" + unitInfo.MSpec + ",");
            txtStr1.Append(English.IsEnglish ? @"Primary refrigerant code: " + unitInfo.TypeCode : @"一次冷媒:" + unitInfo.TypeCode);
            writer.WriteLine(txtStr1.ToString());

            StringBuilder txtStr2 = new StringBuilder();
            string time = "";
            // With no model or no monitor time the time field stays empty, and the headers are
            // still written.
            if (monitorModel != null && monitorModel.MonitorDateTime.HasValue)
            {
                time = MntCommon.ToDateTimeString(English.IsEnglish, monitorModel.MonitorDateTime.Value, null);
            }
            txtStr2.Append(English.IsEnglish ? @"Monitoring time and date:" + time : @"モニタ日時:" + time);
            writer.WriteLine(txtStr2.ToString());

            writer.WriteLine("");

            StringBuilder txtStr3 = new StringBuilder();
            txtStr3.Append(English.IsEnglish ? @"Number," : @"番号,");
            txtStr3.Append(English.IsEnglish ? @"Function name," : @"内容,");
            txtStr3.Append(English.IsEnglish ? @"Setting value" : @"設定値");
            writer.WriteLine(txtStr3.ToString());

            if (monitorModel != null)
            {
                foreach (FuncSetValueSet valueSet in monitorModel.FuncSetValueList)
                {
                    // Rows are a four-digit zero-padded number, the name and the ON/OFF text, so
                    // item 800 prints as "0800"; without isShowAll only IsValidFunction items
                    // print. These rows have three fields, so Import cannot read this output.
                    if (isShowAll || valueSet.IsValidFunction)
                    {
                        StringBuilder txtStrFuncValue = new StringBuilder();
                        txtStrFuncValue.Append(valueSet.FunctionNumber.ToString("D4") + ",");
                        txtStrFuncValue.Append(valueSet.FunctionName + ",");
                        txtStrFuncValue.Append(valueSet.FunctionValue ? RT60ShscommHex.SETTING_VALUE_ON : RT60ShscommHex.SETTING_VALUE_OFF);
                        writer.WriteLine(txtStrFuncValue.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 現在使用中の対象機器とのコマンド通信に4ByteCommandを使用するかを調べる
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <returns>true:使用する</returns>
        public bool CheckCanUseNewCommand(int addr)
        {
            bool useNewCommand = false;
            SessionInfo sessionInfo = MnetCommandsGenerator.UnitAtrMonReq(addr);
            string rcvCmd = _mtNetPack.MonManager.Polling(sessionInfo.RequestCommand, addr);
            // The reply needs at least 18 characters; Mid(17, 2) is the ninth byte, and its bit
            // 0x10 selects the newer command form. A missing or short reply leaves the legacy
            // form.
            if (!string.IsNullOrEmpty(rcvCmd) && (18 <= rcvCmd.Length))
            {
                string osHex = Strings.Mid(rcvCmd, 17, 2);
                if ((Convert.ToInt32(Conversion.Val("&H" + osHex)) & 0x10) != 0)
                {
                    useNewCommand = true;
                }
            }
            return useNewCommand;
        }

        public bool CheckCanSettingBackUpExtension(int address, ref UnitInfo info)
        {
            // The new-OC path is probed only on units using the newer form; the rest are marked
            // not new OC and succeed without polling.
            if (!info._useNewCommand)
            {
                info._isNewOC = false;
                return true;
            }

            var session = MnetCommandsGenerator.ControllerFunctionMonReq(address);

            // The analyzer writes _isNewOC straight into the caller's struct through ref and out;
            // an out argument is always assigned on return, so the field is overwritten even when
            // a non-zero result makes this return false.
            if (MnetCommandsAnalyzer.ControllerBackUpExtensionMonRes(_mtNetPack.MonManager.Polling(session.RequestCommand, address), out info._isNewOC) != 0)
            {
                return false;
            }

            return true;
        }

        public bool IsOcFunctionExtended(IEnumerable<FuncSetValueSet> funcSetValueList, bool isNewOc)
        {
            // Same test that sets _isExtendedFile in MonFuncSetValueForNewOC, but gated on isNewOc
            // and without touching any state.
            if (!isNewOc) return false;
            return funcSetValueList.Where((a) => a.FunctionNumber < SettingStep25.FUNCSET_ITEMNO_MIN).Any();
        }

        public FunctionSettingNoRange GetItemNoRange(bool IsOcFunctionExtended)
        {
            // Gives 768 to 1023, or 0 to 1023 when the table is extended.
            FunctionSettingNoRange itemNoRange = new FunctionSettingNoRange()
            {
                MinItemNo = SettingStep25.FUNCSET_ITEMNO_MIN,
                MaxItemNo = SettingStep25.FUNCSET_ITEMNO_MAX
            };

            if (IsOcFunctionExtended)
            {
                itemNoRange.MinItemNo = SettingStep25.FUNCSET_ITEMNO_MIN_EXTENDED;
            }
            return itemNoRange;
        }

        public bool Import(string filepath, SettingStep25Model retModel)
        {
            Dictionary<int, bool> importedfuncList = new Dictionary<int, bool>();
            string[] readBuf;
            try
            {
                using (StreamReader sr = new StreamReader(filepath, Encoding.GetEncoding("shift_jis")))
                {
                    try
                    {
                        // Splits on Environment.NewLine and drops empty lines, so a file whose
                        // line endings differ from the platform's arrives as one line and fails
                        // the two-field check.
                        readBuf = sr.ReadToEnd().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    finally
                    {
                        sr.Close();
                    }
                }

                foreach (string lineStr in readBuf)
                {
                    // Empty fields are dropped too, so each remaining line must hold exactly two
                    // non-empty fields; any other line rejects the whole file.
                    string[] lineArray = lineStr.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                    if (lineArray.Length == 2)
                    {
                        // Val reads the leading number, so "0800" gives 800 and text without a
                        // number gives 0. Any value other than the ON text reads as false, and a
                        // repeated number keeps its last value.
                        int key = (int)Conversion.Val(lineArray[0].Trim());
                        bool val = lineArray[1].Trim() == RT60ShscommHex.SETTING_VALUE_ON ? true : false;

                        importedfuncList[key] = val;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // Any read or parse error gives false with the model untouched.
                return false;
            }

            // The file must name exactly the model's item numbers: counts must match and each
            // model number must appear. Values are copied only after both checks, so on false the
            // model is unchanged.
            if (importedfuncList.Count != retModel.FuncSetValueList.Count) { return false; }

            foreach (FuncSetValueSet item in retModel.FuncSetValueList)
            {
                if (!importedfuncList.ContainsKey(item.FunctionNumber)) { return false; }
            }

            foreach (FuncSetValueSet item in retModel.FuncSetValueList)
            {
                item.FunctionValue = importedfuncList[item.FunctionNumber];
            }

            return true;
        }

        public bool Export(string filepath, SettingStep25Model monitorModel)
        {
            try
            {
                // Writes one "number,ON/OFF" line per item with a four-digit number, the two-field
                // form Import reads back; a null model leaves an empty file and still returns
                // true, and any exception gives false.
                Directory.CreateDirectory(Path.GetDirectoryName(filepath));
                using (StreamWriter sw = new StreamWriter(filepath, false, Encoding.GetEncoding("shift_jis")))
                {
                    if (monitorModel != null)
                    {
                        foreach (FuncSetValueSet valueSet in monitorModel.FuncSetValueList)
                        {
                            StringBuilder line = new StringBuilder();
                            line.Append(valueSet.FunctionNumber.ToString("D4") + ",");
                            line.Append(valueSet.FunctionValue ? RT60ShscommHex.SETTING_VALUE_ON : RT60ShscommHex.SETTING_VALUE_OFF);
                            sw.WriteLine(line.ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public void GetMonFuncCommand(int unitAddr, bool useNewCommand, out List<string> txCmd, out List<string> rxCmd)
        {
            txCmd = new List<string>();
            rxCmd = new List<string>();
            if (useNewCommand)
            {
                int ocOs4Bit;
                if (131 == _mtNetPack.UnitAttributeInfo[unitAddr].AttributeCode)
                {
                    ocOs4Bit = 0;
                }
                else
                {
                    ocOs4Bit = 0x10;
                }

                // Builds, without sending anything, the four newer-form monitor requests and the
                // text for their expected replies.
                for (int op1 = 0; op1 < 4; op1++)
                {
                    string cmd = (Convert.ToInt32(Conversion.Val("&H" + SettingStep25.FUNCSET_MONITOR_NEW_OP1[op1])) | ocOs4Bit).ToString("X2");
                    txCmd.Add(RT60ShscommHex.SETTING_STEP25_MON + cmd);

                    int first = int.Parse(cmd.Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
                    int second = int.Parse(cmd.Substring(1, 1), System.Globalization.NumberStyles.HexNumber);
                    // The reply text uses the code's two hex digits: code "34" gives first 3 and
                    // second 4, so "3-B_4" follows MONITOR_NORMAL_RESPONES_START, since 3 + 8 =
                    // 0xB.
                    rxCmd.Add(RT60ShscommHex.MONITOR_NORMAL_RESPONES_START + string.Format("{0:X}-{1:X}_{2:X}", first, first + 8, second));
                }
                return;
            }

            // The legacy form lists the same string as both request and reply.
            for (int op1 = 0; op1 < 4; op1++)
            {
                txCmd.Add(RT60ShscommHex.SETTING_STEP15_MON + SettingStep25.FUNCSET_MONITOR_OP2[op1]);
                rxCmd.Add(RT60ShscommHex.SETTING_STEP15_MON + SettingStep25.FUNCSET_MONITOR_OP2[op1]);
            }
        }

        /// <summary>
        /// A value type, so a copy does not follow later changes; CheckCanSettingBackUpExtension
        /// takes it by ref to update the caller's copy. _isNewOC selects the new-OC paths, and
        /// _useNewCommand the wire form for the rest.
        /// </summary>
        public struct UnitInfo
        {
            public bool _useNewCommand;
            public bool _isNewOC;
            public SettingStep25Model _settingStep25Model;
        }
    }
}
