/*
 * Drives the HWHP initial settings of a unit from two per-model CSV tables: an item table giving
 * each item code its group, name, sign, decimal place and range, and a command-number table giving
 * each code its monitor and set command numbers. LoadHWHPInitializeSettingTableFile must run
 * first, because it clears and refills the four dictionaries that every other method reads. From
 * them the class builds a data model, polls values from the unit into MonValue as hex text,
 * converts hex raw values to decimal display text and back, checks typed input, and saves or loads
 * settings files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// HWHP初期設定の共通処理（設定項目テーブルとコマンド番号テーブル）
    /// </summary>
    /// <remarks>
    /// Both tables are CSV files in the table folder, named by makeFileName plus their extension:
    /// the setting table has the columns of HWHPInitializeSettingTableColumn, the command-number
    /// table those of HWHPItemCodeTableColumn. No table ships, so they load empty.
    /// </remarks>
    public class HWHPInitializeSetting
    {
        /// <summary>設定項目テーブルの拡張子</summary>
        public const string EXTENSION_HWHPINIT_ITEMTABLE = ".HWHPINIT_ITEMTABLE";

        /// <summary>コマンド番号テーブルの拡張子</summary>
        public const string EXTENSION_HWHPINIT_CMDNOTABLE = ".HWHPINIT_CMDNOTABLE";

        /// <summary>
        /// Shared library object; it provides UnitAttributeInfo for naming the tables and
        /// MonManager for polling the unit.
        /// </summary>
        protected readonly MainteToolNetLibrary _mtNetPack;

        /// <summary>項目コード → モニタコマンド番号</summary>
        protected readonly Dictionary<string, int> _monItemCode2CmdNo = new Dictionary<string, int>();

        /// <summary>項目コード → 設定コマンド番号</summary>
        protected readonly Dictionary<string, int> _setItemCode2CmdNo = new Dictionary<string, int>();

        /// <summary>グループ → 項目コード（テーブル順）</summary>
        private readonly Dictionary<HWHPInitialSettingGroups, List<string>> _groupItemCodes = new Dictionary<HWHPInitialSettingGroups, List<string>>();

        /// <summary>項目コード → 設定項目テーブルの行（テーブル順）</summary>
        private readonly Dictionary<string, string[]> _itemRows = new Dictionary<string, string[]>();

        /// <summary>設定値の桁数（値の変換が使う。既定は桁数の指定なし）</summary>
        protected virtual int VALUE_LENGTH { get { return 0; } }

        /// <summary>
        /// Only stores the library; the tables stay empty until LoadHWHPInitializeSettingTableFile
        /// is called.
        /// </summary>
        public HWHPInitializeSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// テーブルファイル名（拡張子なし）：ユニットの機種名毎
        /// </summary>
        protected virtual string makeFileName(int address)
        {
            // Indexes UnitAttributeInfo with the address itself, so an entry for that address must
            // exist; a derived class can override this to name its tables differently.
            return _mtNetPack.UnitAttributeInfo[address].UnitTypeName;
        }

        /// <summary>
        /// グループの項目コード（項目がなければnull）
        /// </summary>
        public List<string> GetItemCodesInGroup(HWHPInitialSettingGroups group)
        {
            List<string> codes;
            // A missing or empty group returns null rather than an empty list, and the list
            // returned is the stored one, not a copy.
            return _groupItemCodes.TryGetValue(group, out codes) && codes.Count > 0 ? codes : null;
        }

        /// <summary>
        /// 設定項目テーブルとコマンド番号テーブルを読み込む
        /// </summary>
        /// <returns>両方のテーブルがあればtrue</returns>
        public bool LoadHWHPInitializeSettingTableFile(int address)
        {
            // All four dictionaries are cleared before anything is read, so a failed or repeated
            // load keeps no rows from an earlier unit's tables.
            _groupItemCodes.Clear();
            _itemRows.Clear();
            _monItemCode2CmdNo.Clear();
            _setItemCode2CmdNo.Clear();
            // A null TableDirectory becomes an empty string, which leaves the table path relative
            // to the current directory.
            string basePath = Path.Combine(MntFile.TableDirectory ?? "", makeFileName(address));
            var items = ReadTable(basePath + EXTENSION_HWHPINIT_ITEMTABLE, (int)HWHPInitializeSettingTableColumn.Count);
            var cmdNos = ReadTable(basePath + EXTENSION_HWHPINIT_CMDNOTABLE, (int)HWHPItemCodeTableColumn.Count);
            // Both tables must exist; if either is missing, the dictionaries stay empty and the
            // method returns false.
            if (items == null || cmdNos == null)
            {
                return false;
            }
            foreach (var row in items)
            {
                HWHPInitialSettingGroups group;
                // Enum.TryParse accepts member names and numbers; a row whose group cell parses as
                // neither is skipped and goes into no dictionary.
                if (Enum.TryParse(row[(int)HWHPInitializeSettingTableColumn.Group], out group))
                {
                    if (!_groupItemCodes.ContainsKey(group))
                    {
                        _groupItemCodes[group] = new List<string>();
                    }
                    _groupItemCodes[group].Add(row[(int)HWHPInitializeSettingTableColumn.ItemCode]);
                    // A repeated item code replaces the stored row but is added to its group list
                    // again.
                    _itemRows[row[(int)HWHPInitializeSettingTableColumn.ItemCode]] = row;
                }
            }
            foreach (var row in cmdNos)
            {
                string code = row[(int)HWHPItemCodeTableColumn.ItemCode];
                // Unlike the ToInt calls elsewhere, int.Parse throws when a command-number cell is
                // not an integer; for a repeated code, the last row's numbers win.
                _setItemCode2CmdNo[code] = int.Parse(row[(int)HWHPItemCodeTableColumn.SetCmdNo]);
                _monItemCode2CmdNo[code] = int.Parse(row[(int)HWHPItemCodeTableColumn.MonCmdNo]);
            }
            return true;
        }

        /// <summary>
        /// 読み込んだテーブルの全項目（テーブル順、値なし）のモデルを作る
        /// </summary>
        public void CreateModel(out HWHPInitializeSettingDataModel model)
        {
            model = new HWHPInitializeSettingDataModel();
            // Builds one item per stored row, so each item code appears once, with MonValue and
            // SetValue left null until monitoring or loading fills them.
            foreach (string[] row in _itemRows.Values)
            {
                // Enum.Parse cannot fail here, because only rows whose group parsed during the
                // load were stored; sign and place go through ToInt, so a blank cell becomes 0.
                HWHPInitializeSettingDataItemModel item = new HWHPInitializeSettingDataItemModel(row[(int)HWHPInitializeSettingTableColumn.ItemName], row[(int)HWHPInitializeSettingTableColumn.ItemCode],
                    null, null, (int)Enum.Parse(typeof(HWHPInitialSettingGroups), row[(int)HWHPInitializeSettingTableColumn.Group]), ToInt(row[(int)HWHPInitializeSettingTableColumn.Sign]), ToInt(row[(int)HWHPInitializeSettingTableColumn.Place]));
                item.MinValue = ToInt(row[(int)HWHPInitializeSettingTableColumn.MinValue]);
                item.MaxValue = ToInt(row[(int)HWHPInitializeSettingTableColumn.MaxValue]);
                item.StepValue = ToInt(row[(int)HWHPInitializeSettingTableColumn.StepValue]);
                model.ItemCodeModels.Add(item);
            }
        }

        /// <summary>
        /// グループのモニタ対象の項目を2項目ずつモニタし、MonValue（16進）に入れる。一部でも失敗したらfalse
        /// </summary>
        public bool MonitorHWHPSetting(int address, HWHPInitialSettingGroups group, ref HWHPInitializeSettingDataModel hwhpSetting)
        {
            bool result = true;
            // Only items that are marked for monitoring, belong to the requested group and have a
            // monitor command number are queued; all other items keep their MonValue.
            var targets = new Queue<HWHPInitializeSettingDataItemModel>(hwhpSetting.ItemCodeModels.Where(a => a.IsMonitorTarget && a.Group == group && _monItemCode2CmdNo.ContainsKey(a.ItemCode)));
            while (targets.Any())
            {
                var model1 = targets.Dequeue();
                // Items are sent two per request. With an odd count the last request carries one
                // command number and a null second: five targets give the requests 1+2, 3+4 and 5.
                var model2 = targets.Any() ? targets.Dequeue() : null;
                int monCmdNo1 = _monItemCode2CmdNo[model1.ItemCode];
                int? monCmdNo2 = model2 != null ? _monItemCode2CmdNo[model2.ItemCode] : null;
                var session = MnetCommandsGenerator.ParameterMonReq(address, monCmdNo1, monCmdNo2);
                string retVal1, retVal2;
                // Polls the unit at this address with the request and hands the reply to the
                // analyzer, which reads the one or two values as strings.
                bool isOk = MnetCommandsAnalyzer.ParameterSettingMonRes(_mtNetPack.MonManager.Polling(session.RequestCommand, address), monCmdNo1, monCmdNo2, out retVal1, out retVal2) == MnetCommandAnalyzerResult.OK;
                // A failed pair makes the overall result false but does not stop the loop, so the
                // remaining pairs are still polled.
                result &= isOk;
                // On failure both items of the pair keep their previous MonValue.
                if (isOk)
                {
                    model1.MonValue = retVal1;
                    if (model2 != null)
                    {
                        model2.MonValue = retVal2;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 16進の設定値を表示値（小数点位置・符号を反映した10進）にする。値がないか読めなければnull
        /// </summary>
        public string TransMonitorValue(string value, string itemCode)
        {
            return TransParameterValue(value, itemCode, true);
        }

        /// <summary>
        /// 設定値（isHex:16進、それ以外は10進）を表示値にする。値がないか読めなければnull
        /// </summary>
        public string TransParameterValue(string value, string itemCode, bool isHex)
        {
            long raw;
            string[] row;
            // A null value or an item code with no row gives null, so an item that was never
            // monitored shows as blank.
            if (value == null || !_itemRows.TryGetValue(itemCode, out row))
            {
                return null;
            }
            if (isHex)
            {
                if (!long.TryParse(value, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out raw))
                {
                    return null;
                }
                // The bit width comes from VALUE_LENGTH hex digits, or from the string's own
                // length when VALUE_LENGTH is 0; for example, "FFFE" gives 16 bits.
                int bits = (VALUE_LENGTH > 0 ? VALUE_LENGTH : value.Length) * 4;
                // For a signed item, a set top bit means a negative two's-complement value. With
                // 16 bits, FFFE is 65534, which is at least 32768, so 65536 is subtracted to give
                // -2. Widths of 64 bits or more are not adjusted.
                if (ToInt(row[(int)HWHPInitializeSettingTableColumn.Sign]) == (int)HWHPInitializeSettingSign.Signed && bits > 0 && bits < 64 && raw >= (1L << (bits - 1)))
                {
                    raw -= 1L << bits;
                }
            }
            else if (!long.TryParse(value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out raw))
            {
                return null;
            }
            // Place is the number of decimal digits: raw -2 with place 1 gives "-0.2", and raw
            // 1234 with place 2 gives "12.34".
            int place = ToInt(row[(int)HWHPInitializeSettingTableColumn.Place]);
            return (raw / (decimal)Math.Pow(10, place)).ToString("F" + place, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 表示値を16進の設定値（VALUE_LENGTH桁、負は2の補数）にする。読めなければnull
        /// </summary>
        public string TransInputValue(string value, string itemCode)
        {
            decimal input;
            string[] row;
            if (value == null || !_itemRows.TryGetValue(itemCode, out row) || !decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out input))
            {
                return null;
            }
            // Scales by 10 to the power of place and rounds, so "-0.2" with place 1 becomes -2;
            // decimal.Round sends a value exactly halfway between two integers to the even one.
            long raw = (long)decimal.Round(input * (decimal)Math.Pow(10, ToInt(row[(int)HWHPInitializeSettingTableColumn.Place])));
            // When no digit count is set, the output has four hex digits.
            int length = VALUE_LENGTH > 0 ? VALUE_LENGTH : 4;
            // A negative value is turned into two's complement within the digit count: -2 with
            // four digits becomes 65534, which prints as "FFFE".
            if (raw < 0 && length < 16)
            {
                raw += 1L << (length * 4);
            }
            // The digit count in "X" is a minimum, so a value that needs more digits prints longer
            // than length.
            return raw.ToString("X" + length, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 表示値の入力を検査する：数値でない・小数点以下の桁が多い → NG_Format、範囲外 → NG_Range、刻みに合わない → NG_Step
        /// </summary>
        public HWHPInitializeSettingCheckInputResult CheckInputValue(string value, string itemCode)
        {
            decimal input;
            string[] row;
            // An unknown item code, text that is not a number, and null all report NG_Format.
            if (!_itemRows.TryGetValue(itemCode, out row) || !decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out input))
            {
                return HWHPInitializeSettingCheckInputResult.NG_Format;
            }
            decimal scaled = input * (decimal)Math.Pow(10, ToInt(row[(int)HWHPInitializeSettingTableColumn.Place]));
            // A fraction left after scaling means more decimals than place allows: 1.25 with place
            // 1 scales to 12.5 and is rejected.
            if (scaled != decimal.Truncate(scaled))
            {
                return HWHPInitializeSettingCheckInputResult.NG_Format;
            }
            // The limits are in scaled integer units, so place 1 with min 0 and max 500 accepts
            // 0.0 to 50.0.
            int min = ToInt(row[(int)HWHPInitializeSettingTableColumn.MinValue]);
            int max = ToInt(row[(int)HWHPInitializeSettingTableColumn.MaxValue]);
            int step = ToInt(row[(int)HWHPInitializeSettingTableColumn.StepValue]);
            if (scaled < min || scaled > max)
            {
                return HWHPInitializeSettingCheckInputResult.NG_Range;
            }
            // Steps are counted from min, not from zero: with min 5 and step 10, 15 passes and 20
            // fails. A step of 0 or less turns the step check off.
            if (step > 0 && (scaled - min) % step != 0)
            {
                return HWHPInitializeSettingCheckInputResult.NG_Step;
            }
            return HWHPInitializeSettingCheckInputResult.OK;
        }

        /// <summary>
        /// 入力できる1文字の正規表現（数字、小数点位置があれば小数点、符号付きなら負号、Backspace）
        /// </summary>
        public string GetInputFilterString(string itemCode)
        {
            string[] row;
            if (!_itemRows.TryGetValue(itemCode, out row))
            {
                // Unknown item codes allow only digits and Backspace.
                return @"[0-9\b]";
            }
            // For example, a signed item with place 1 gives "[0-9.\-\b]", and an unsigned item
            // with place 0 gives "[0-9\b]".
            return "[0-9" + (ToInt(row[(int)HWHPInitializeSettingTableColumn.Place]) > 0 ? "." : "")
                + (ToInt(row[(int)HWHPInitializeSettingTableColumn.Sign]) == (int)HWHPInitializeSettingSign.Signed ? "\\-" : "") + "\\b]";
        }

        /// <summary>
        /// 項目の単位（テーブルの単位列の名前）
        /// </summary>
        public string GetUnitString(string itemCode)
        {
            string[] row;
            int unit;
            // The IsDefined check keeps a number that the enum does not define from being returned
            // as bare digits; such a number gives an empty string instead.
            if (!_itemRows.TryGetValue(itemCode, out row) || !int.TryParse(row[(int)HWHPInitializeSettingTableColumn.Unit], out unit) || !Enum.IsDefined(typeof(HWHPInitializeSettingUnit), unit))
            {
                return "";
            }
            return ((HWHPInitializeSettingUnit)unit).ToString();
        }

        /// <summary>
        /// 設定できる項目か（設定コマンド番号がある）
        /// </summary>
        public bool CheckCanEditingItem(string itemCode)
        {
            // An item can be edited only if its code has a row in the command-number table; a row
            // in the item table alone is not enough.
            return _setItemCode2CmdNo.ContainsKey(itemCode);
        }

        /// <summary>
        /// 設定した項目のうち、設定前モデルの設定値と再モニタ後モデルのモニタ値が違う項目
        /// </summary>
        public List<HWHPInitializeSettingDataItemModel> GetDifferenceItemList(HWHPInitializeSettingDataModel before, HWHPInitializeSettingDataModel after)
        {
            // An item missing from after counts as different. The comparison is exact string
            // equality, so "00FF" and "FF" count as different.
            return before.ItemCodeModels.Where(item => item.IsSettingTarget && (after[item.ItemCode] == null || after[item.ItemCode].MonValue != item.SetValue)).ToList();
        }

        /// <summary>
        /// 設定値をファイル（1行に項目コードと16進の設定値）に書き出す
        /// </summary>
        public bool SaveHWHPInitializeSettingFile(string fileName, HWHPInitializeSettingDataModel model)
        {
            try
            {
                // Items with a null SetValue are left out of the file. Any exception during the
                // write, such as a bad path, returns false.
                File.WriteAllLines(fileName, model.ItemCodeModels.Where(item => item.SetValue != null).Select(item => item.ItemCode + "," + item.SetValue), Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 一覧（グループ、項目名、項目コード、設定値、モニタ値、単位）をCSVに書き出す
        /// </summary>
        public bool SaveHWHPInitializeSettingCSVFile(string fileName, HWHPInitializeSettingDataModel model)
        {
            try
            {
                // Values pass through TransMonitorValue, so the hex set and monitor values are
                // written as decimal display text. A null value, or a code with no row, becomes an
                // empty field.
                File.WriteAllLines(fileName, model.ItemCodeModels.Select(item => string.Join(",", item.Group, item.ItemName, item.ItemCode,
                    TransMonitorValue(item.SetValue, item.ItemCode), TransMonitorValue(item.MonValue, item.ItemCode), GetUnitString(item.ItemCode))), Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// ファイルの設定値を model に読み込む（モニタ値は current のもの）。
        /// 列の足りない行、テーブルにない項目、16進でない値があれば false
        /// </summary>
        public bool LoadHWHPInitializeSettingFile(string fileName, HWHPInitializeSettingDataModel current, ref HWHPInitializeSettingDataModel model)
        {
            string[] lines;
            try
            {
                // A file that cannot be read returns false before the model is touched.
                lines = File.ReadAllLines(fileName, Encoding.UTF8);
            }
            catch (Exception)
            {
                return false;
            }
            // MonValue is copied from current before any line is read; items that are missing from
            // current get null.
            foreach (HWHPInitializeSettingDataItemModel item in model.ItemCodeModels)
            {
                item.MonValue = current[item.ItemCode]?.MonValue;
            }
            // Blank and whitespace-only lines are skipped.
            foreach (string line in lines.Where(l => l.Trim().Length > 0))
            {
                string[] fields = line.Split(',');
                long value;
                // The load stops at the first bad line, but items set from earlier lines keep
                // their new SetValue, so the model can be partly updated when false is returned.
                if (fields.Length < (int)HWHPInitializeSettingExportFileColumn.Count || model[fields[(int)HWHPInitializeSettingExportFileColumn.ItemCode]] == null
                    || !long.TryParse(fields[(int)HWHPInitializeSettingExportFileColumn.SetValue], NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
                {
                    return false;
                }
                // Stores the hex text from the file rather than the parsed number, so leading
                // zeros are kept exactly as written.
                model[fields[(int)HWHPInitializeSettingExportFileColumn.ItemCode]].SetValue = fields[(int)HWHPInitializeSettingExportFileColumn.SetValue];
            }
            return true;
        }

        /// <summary>
        /// Blank or non-integer text becomes 0, so an empty sign, place, range or step cell acts as
        /// 0.
        /// </summary>
        private static int ToInt(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// CSVテーブルの行（列数の足りない行と空行は除く）。ファイルがなければnull
        /// </summary>
        private static List<string[]> ReadTable(string path, int columnCount)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            // Fields are trimmed. Rows with too few columns or an empty first field are dropped,
            // which also drops blank lines, and extra columns are kept.
            return File.ReadAllLines(path, Encoding.UTF8)
                .Select(line => line.Split(',').Select(field => field.Trim()).ToArray())
                .Where(fields => fields.Length >= columnCount && fields[0].Length > 0)
                .ToList();
        }
    }

    /// <summary>
    /// HWHP初期設定データ（項目コード毎）
    /// </summary>
    public class HWHPInitializeSettingDataModel
    {
        /// <summary>項目（テーブル順）</summary>
        public List<HWHPInitializeSettingDataItemModel> ItemCodeModels { get; private set; } = new List<HWHPInitializeSettingDataItemModel>();

        /// <summary>項目コードの項目</summary>
        public HWHPInitializeSettingDataItemModel this[string itemCode]
        {
            // A linear search that returns the first item with this code, or null; callers use
            // null to mean the code is not in the model.
            get { return ItemCodeModels.FirstOrDefault(item => item.ItemCode == itemCode); }
        }

        /// <summary>条件に合う項目をモニタ対象にする（他は外す）</summary>
        public void SetMonitorTarget(Func<HWHPInitializeSettingDataItemModel, bool> predicate)
        {
            // Sets the flag on every item, clearing it on each item the predicate rejects.
            ItemCodeModels.ForEach(item => item.IsMonitorTarget = predicate(item));
        }

        /// <summary>条件に合う項目を設定対象にする（他は外す）</summary>
        public void SetSettingTarget(Func<HWHPInitializeSettingDataItemModel, bool> predicate)
        {
            ItemCodeModels.ForEach(item => item.IsSettingTarget = predicate(item));
        }
    }

    /// <summary>
    /// HWHP初期設定データの項目
    /// </summary>
    public class HWHPInitializeSettingDataItemModel
    {
        public string ItemName { get; private set; }

        public string ItemCode { get; private set; }

        /// <summary>モニタした値</summary>
        public string MonValue { get; set; }

        /// <summary>設定する値</summary>
        public string SetValue { get; set; }

        /// <summary>モニタ対象か</summary>
        public bool IsMonitorTarget { get; set; }

        /// <summary>設定対象か</summary>
        public bool IsSettingTarget { get; set; }

        /// <summary>画面で選択されているか</summary>
        public bool Selected { get; set; }

        /// <summary>グループ</summary>
        public HWHPInitialSettingGroups Group { get; private set; }

        /// <summary>符号</summary>
        public int Sign { get; private set; }

        /// <summary>小数点位置</summary>
        public int Place { get; private set; }

        /// <summary>設定値の下限・上限・刻み（小数点位置をかける前の整数）</summary>
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public int StepValue { get; set; }

        /// <param name="group">グループ（テーブルの列）</param>
        /// <param name="sign">符号（テーブルの列）</param>
        /// <param name="place">小数点位置（テーブルの列）</param>
        public HWHPInitializeSettingDataItemModel(string itemName, string itemCode, string monValue, string setValue, int group, int sign, int place)
        {
            ItemName = itemName;
            ItemCode = itemCode;
            MonValue = monValue;
            SetValue = setValue;
            // The integer is cast to the group type without a range check.
            Group = (HWHPInitialSettingGroups)group;
            Sign = sign;
            Place = place;
        }
    }
}
