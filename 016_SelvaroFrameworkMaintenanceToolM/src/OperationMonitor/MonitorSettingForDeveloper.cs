/*
 * Prepares per-unit rows for a developer monitor-setting form. GetViewModel takes the form's
 * result model and, for every target address, reads the unit's attribute and type names, its
 * monitor file names and its lump-monitor flag. It then computes how many monitor commands the
 * unit's tables produce. The result model keeps the chosen addresses, lump flags indexed by
 * address, and the cycle mode with its fixed value.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor
{
    /// <summary>
    /// 冷媒回路図表示機能のためのモニタ設定
    /// </summary>
    public class MonitorSettingForDeveloper
    {
        private MainteToolNetLibrary _mtNetPack;
        private MonitorCycleType _cycleMode; //モニタサイクルモード

        /// <summary>
        /// 初期化
        /// </summary>
        public MonitorSettingForDeveloper(MainteToolNetLibrary mtNetPac)
        {
            this._mtNetPack = mtNetPac;
        }

        /// <summary>
        /// ビューモデルを取得
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public MonitorSettingForDeveloperFormViewModel[] GetViewModel(MonitorSettingForDeveloperFormResultModel result)
        {
            // One row per target address, in the same order as TargetUnitAddressList.
            MonitorSettingForDeveloperFormViewModel[] viewModel = new MonitorSettingForDeveloperFormViewModel[result.TargetUnitAddressList.Length];

            for (int i = 0; i < result.TargetUnitAddressList.Length; i++)
            {
                viewModel[i] = new MonitorSettingForDeveloperFormViewModel();
                int address = result.TargetUnitAddressList[i];
                viewModel[i].Address = address;
                viewModel[i].Attrbute = _mtNetPack.UnitAttributeInfo[address].AttributeName;
                viewModel[i].UnitTypeName = _mtNetPack.UnitAttributeInfo[address].UnitTypeName;
                viewModel[i].MonitorTableName = GetMonitorTableNameAddress(address);
                // CanLumpMonitorList is indexed by the unit address, not by i, so it must reach
                // the largest target address; it is read directly, not through the null-checking
                // indexer.
                viewModel[i].CanLumpMonitor = result.CanLumpMonitorList[address];
                // Uses the table names assigned just above, so this assignment must stay after
                // MonitorTableName.
                viewModel[i].CommandCountFromTable = GetCommandCountFromTable(_mtNetPack.UnitAttributeInfo[address], viewModel[i].MonitorTableName);
            }

            // Array.Clone makes a new array that holds the same row objects.
            return (MonitorSettingForDeveloperFormViewModel[])viewModel.Clone();
        }

        /// <summary>
        /// モニタ可能なユニット情報を返す
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        private OperationMonitorLibrary.FileName GetMonitorTableNameAddress(int address) 
        {
            // Both the form row and the command count rely on these master and symbol file names.
            UnitAttribute unitAttr = _mtNetPack.UnitAttributeInfo[address];
            //モニタ可能なテーブルは？
            return _mtNetPack.MonDataFile.GetMonFileName(unitAttr);
        }

        /// <summary>
        /// 機器アドレスに対応するコマンド数を取得する
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        private int GetCommandCountFromTable(UnitAttribute unitAttr, OperationMonitorLibrary.FileName fileName) 
        {
            // Count rules: master name only gives the number of small addresses in the master
            // file; master and symbol gives the number of generated mnemonic addresses; an empty
            // master gives 0. Example: 12 master addresses for a unit with code 128 and MSpec 3
            // gives 13.
            int count = 0;

            if (fileName.master != "" && fileName.symbol == "")
            {
                string[] monitorAddress = _mtNetPack.MonDataFile.GetSmallAddressArray(fileName.master);
                count = monitorAddress.Length; //マスターファイルのみ
            }
            // Mutually exclusive with the branch above, as they differ only in whether symbol is
            // empty.
            if (fileName.master != "" && fileName.symbol != "")
            {
                string[] pickerTables;
                string[] skipSymbolTables;
                int[] romSizes;

                _mtNetPack.MonDataFile.GetPickerTableInfo(unitAttr, out pickerTables, out romSizes);

                // Only the generated address list is counted; the skipped symbol tables are not
                // used here.
                MonitorCommandGenerator.CreateSendMnemonicAddressList(pickerTables, romSizes, out var monitorAddress, out skipSymbolTables);

                count = monitorAddress.Length;
            }

            if (unitAttr.AttributeCode == 128 && unitAttr.MSpec == 3) //温調ユニットのみ
            {
                count++; //初期接続不具合対策
            }

            return count;
        }


    }

    /// <summary>
    /// フォーム関連のViewModel
    /// </summary>
    public class MonitorSettingForDeveloperFormViewModel
    {
        private Int32 _address;
        private String _attrbute;
        private String _unitTypeName;
        private OperationMonitorLibrary.FileName _monitorTableName;
        private Boolean _canLumpMonitor;
        private Int32 _commandCountFromTable;

        /// <summary>
        /// 対象のアドレス
        /// </summary>
        public int Address
        {
            get { return _address; }
            set { _address = value; }
        }
        /// <summary>
        /// 対象の属性
        /// </summary>
        public string Attrbute
        {
            get { return _attrbute; }
            set { _attrbute = value; }
        }

        /// <summary>
        /// ユニット種別名
        /// </summary>
        public string UnitTypeName
        {
            get { return _unitTypeName; }
            set { _unitTypeName = value; }
        }

        /// <summary>
        /// モニタ可能なテーブル名
        /// マスタのファイル名はmaster属性
        /// スムのファイル名はsymbol属性
        /// </summary>
        public OperationMonitorLibrary.FileName MonitorTableName
        { 
            get { return _monitorTableName; }
            set { _monitorTableName = value; }
        }

        /// <summary>
        /// 一括モニタ可能かどうか
        /// </summary>
        public bool CanLumpMonitor { 
            get { return _canLumpMonitor; }
            set { _canLumpMonitor = value; }
        }

        /// <summary>
        /// テーブルから生成されたコマンド数
        /// </summary>
        public int CommandCountFromTable { 
            get { return _commandCountFromTable; }
            set { _commandCountFromTable = value; }
        }
    }

    /// <summary>
    /// モニタ設定画面の入力結果を保持するクラス
    /// </summary>
    public class MonitorSettingForDeveloperFormResultModel
    {
        private int[] _targetUnitAddressList;
        private bool[] _canLumpMonitorList;
        private MonitorCycleType _cycleSettingMode;
        private int _cycleFixedValue;

        /// <summary>
        /// Defaults: no target or flag lists, Normal cycle mode and a fixed value of 60.
        /// </summary>
        public MonitorSettingForDeveloperFormResultModel()
        {
            this._targetUnitAddressList = null;
            this._canLumpMonitorList = null;
            this._cycleSettingMode = MonitorCycleType.Normal;
            this._cycleFixedValue = 60;
        }

        /// <summary>
        /// モニタサイクル設定
        /// </summary>
        public MonitorCycleType CycleSettingMode
        {
            get { return _cycleSettingMode; }
            set { _cycleSettingMode = value; }
        }

        /// <summary>
        /// 固定値
        /// </summary>
        public int CycleFixedValue
        {
            get { return _cycleFixedValue; }
            set { _cycleFixedValue = value; }
        }

        /// <summary>
        /// モニタ対象アドレス
        /// </summary>
        public int[] TargetUnitAddressList
        {
            get { return _targetUnitAddressList; }
            set { _targetUnitAddressList = value; }
        }

        /// <summary>
        /// 一括通信対象フラグリスト
        /// </summary>
        public bool[] CanLumpMonitorList
        {
            get { return _canLumpMonitorList; }
            set { _canLumpMonitorList = value; }
        }

        /// <summary>
        /// 一括通信対象フラグ
        /// </summary>
        public bool this[int address] {
            // Returns false while the flag list is null; an address outside the list still throws.
            get
            {
                bool result = false;
                if (this._canLumpMonitorList != null)
                {
                    result = _canLumpMonitorList[address];
                }
                return result;
            }
            set {
                // Assignments are ignored while the flag list is null.
                if (this._canLumpMonitorList != null)
                {
                    _canLumpMonitorList[address] = value;
                }
            }
        }

    }
}
