using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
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
    public abstract class HWHPInitializeSetting
    {
        /// <summary>設定項目テーブルの拡張子</summary>
        public const string EXTENSION_HWHPINIT_ITEMTABLE = ".HWHPINIT_ITEMTABLE";

        /// <summary>コマンド番号テーブルの拡張子</summary>
        public const string EXTENSION_HWHPINIT_CMDNOTABLE = ".HWHPINIT_CMDNOTABLE";

        protected readonly MainteToolNetLibrary _mtNetPack;

        /// <summary>項目コード → モニタコマンド番号</summary>
        protected readonly Dictionary<string, int> _monItemCode2CmdNo = new Dictionary<string, int>();

        /// <summary>項目コード → 設定コマンド番号</summary>
        protected readonly Dictionary<string, int> _setItemCode2CmdNo = new Dictionary<string, int>();

        /// <summary>グループ → 項目コード（テーブル順）</summary>
        private readonly Dictionary<HWHPInitialSettingGroups, List<string>> _groupItemCodes = new Dictionary<HWHPInitialSettingGroups, List<string>>();

        /// <summary>設定値の桁数（値の変換が使う。既定は桁数の指定なし）</summary>
        protected virtual int VALUE_LENGTH { get { return 0; } }

        protected HWHPInitializeSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// テーブルファイル名（拡張子なし）：ユニットの機種名毎
        /// </summary>
        protected virtual string makeFileName(int address)
        {
            return _mtNetPack.UnitAttributeInfo[address].UnitTypeName;
        }

        /// <summary>
        /// グループの項目コード（項目がなければnull）
        /// </summary>
        public List<string> GetItemCodesInGroup(HWHPInitialSettingGroups group)
        {
            List<string> codes;
            return _groupItemCodes.TryGetValue(group, out codes) && codes.Count > 0 ? codes : null;
        }

        /// <summary>
        /// 設定項目テーブルとコマンド番号テーブルを読み込む
        /// </summary>
        /// <returns>両方のテーブルがあればtrue</returns>
        public bool LoadHWHPInitializeSettingTableFile(int address)
        {
            _groupItemCodes.Clear();
            _monItemCode2CmdNo.Clear();
            _setItemCode2CmdNo.Clear();
            string basePath = Path.Combine(MntFile.TableDirectory ?? "", makeFileName(address));
            var items = ReadTable(basePath + EXTENSION_HWHPINIT_ITEMTABLE, (int)HWHPInitializeSettingTableColumn.Count);
            var cmdNos = ReadTable(basePath + EXTENSION_HWHPINIT_CMDNOTABLE, (int)HWHPItemCodeTableColumn.Count);
            if (items == null || cmdNos == null)
            {
                return false;
            }
            foreach (var row in items)
            {
                HWHPInitialSettingGroups group;
                if (Enum.TryParse(row[(int)HWHPInitializeSettingTableColumn.Group], out group))
                {
                    if (!_groupItemCodes.ContainsKey(group))
                    {
                        _groupItemCodes[group] = new List<string>();
                    }
                    _groupItemCodes[group].Add(row[(int)HWHPInitializeSettingTableColumn.ItemCode]);
                }
            }
            foreach (var row in cmdNos)
            {
                string code = row[(int)HWHPItemCodeTableColumn.ItemCode];
                _setItemCode2CmdNo[code] = int.Parse(row[(int)HWHPItemCodeTableColumn.SetCmdNo]);
                _monItemCode2CmdNo[code] = int.Parse(row[(int)HWHPItemCodeTableColumn.MonCmdNo]);
            }
            return true;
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
            get { return ItemCodeModels.First(item => item.ItemCode == itemCode); }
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

        /// <param name="group">グループ（テーブルの列）</param>
        /// <param name="sign">符号（テーブルの列）</param>
        /// <param name="place">小数点位置（テーブルの列）</param>
        public HWHPInitializeSettingDataItemModel(string itemName, string itemCode, string monValue, string setValue, int group, int sign, int place)
        {
            ItemName = itemName;
            ItemCode = itemCode;
            MonValue = monValue;
            SetValue = setValue;
        }
    }
}
