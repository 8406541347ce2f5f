/*
 * Holds the data exchanged with the developer monitor-setting screen: one row model per unit, plus
 * one result model describing the selected units and the monitor cycle. The result model's address
 * array chooses which units get a row. Its lump-monitor array is indexed by unit address, both
 * directly and through its indexer. MonitorSettingForDeveloper.GetViewModel fills the row models
 * from those two arrays.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    #region モニタ設定のViewModel

    /// <summary>
    /// モニタ設定のViewModelです。
    /// </summary>
    public class MonitorSettingForDeveloperFormViewModel
    {
        #region メンバ変数
        /// <summary>
        /// Backing fields of one row; every property below is a plain pass-through with no checks.
        /// </summary>
        int _Address;
        string _Attribute;
        string _UnitTypeName;
        string _MonitorTableName;
        bool _CanLumpMonitor;
        int _CommandCountFromTable;
        #endregion

        #region プロパティ
        /// <summary>
        /// ユニットアドレスを設定および取得します。
        /// </summary>
        public int Address { get => this._Address; set => this._Address = value; }
        /// <summary>
        /// ユニット属性を設定および取得します。
        /// </summary>
        public string Attrbute { get => this._Attribute; set => this._Attribute = value; }
        /// <summary>
        /// その属性上でのユニットタイプ名を設定および取得します。
        /// </summary>
        public string UnitTypeName { get => this._UnitTypeName; set => this._UnitTypeName = value; }
        /// <summary>
        /// モニタテーブル名を設定および取得します。
        /// </summary>
        public string MonitorTableName { get => this._MonitorTableName; set => this._MonitorTableName = value; }
        /// <summary>
        /// ユニットの一括監視可否を設定および取得します。
        /// </summary>
        public bool CanLumpMonitor { get => this._CanLumpMonitor; set => this._CanLumpMonitor = value; }
        /// <summary>
        /// モニタテーブル内のコマンド数を保持します。
        /// </summary>
        public int CommandCountFromTable { get => this._CommandCountFromTable; set => this._CommandCountFromTable = value; }
        #endregion
    }

    /// <summary>
    /// 監視の結果を表す形式を示すクラスです。
    /// </summary>
    public class MonitorSettingForDeveloperFormResultModel
    {

        #region メンバ変数
        /// <summary>
        /// 結果を表すモデルの場合に選択したユニットアドレス
        /// </summary>
        private int[] _TargetUnitAddressList;
        /// <summary>
        /// 一括監視可能なユニットのリスト
        /// </summary>
        private bool[] _CanLumpMonitorList;
        /// <summary>
        /// 現在のモニタサイクル設定値
        /// </summary>
        private int _CycleFixedValue;
        /// <summary>
        /// 現在のモニタサイクル設定モード
        /// </summary>
        private MonitorCycleType _CycleSettingMode;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Both arrays start null, so TargetUnitAddressList and CanLumpMonitorList must be assigned
        /// before rows are built. The cycle starts in Normal mode with a fixed value of 60.
        /// </summary>
        public MonitorSettingForDeveloperFormResultModel()
        {
            this._TargetUnitAddressList = null;
            this._CanLumpMonitorList = null;
            this._CycleSettingMode = MonitorCycleType.Normal;
            this._CycleFixedValue = 60;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Mode and fixed value are stored independently, with no check that they agree.
        /// </summary>
        public MonitorCycleType CycleSettingMode { get => this._CycleSettingMode; set => this._CycleSettingMode = value; }
        public int CycleFixedValue { get => this._CycleFixedValue; set => this._CycleFixedValue = value; }
        /// <summary>
        /// 対象ユニットアドレス配列を取得および設定します。
        /// </summary>
        public int[] TargetUnitAddressList { get => this._TargetUnitAddressList; set => this._TargetUnitAddressList = value; }
        /// <summary>
        /// 一斉監視可否リストを取得および設定します。
        /// </summary>
        public bool[] CanLumpMonitorList { get => this._CanLumpMonitorList; set => this._CanLumpMonitorList = value; }
        /// <summary>
        /// このモデルプロパティのインデクサです
        /// 指定したユニットアドレスに対する一斉監視可否リストの値を取得および設定します。
        /// </summary>
        /// <param name="address">ユニットアドレス</param>
        public bool this[int address]
        {
            // Returns false instead of throwing while the array is null; an address outside a
            // non-null array still throws IndexOutOfRangeException.
            get
            {
                bool result = false;
                if (null != this._CanLumpMonitorList)
                {
                    result = this._CanLumpMonitorList[address];
                }
                return result;
            }
            // Writes are dropped without notice while the array is null, so assign
            // CanLumpMonitorList first; the index is the unit address, as in GetViewModel.
            set
            {
                if (null != this._CanLumpMonitorList)
                {
                    this._CanLumpMonitorList[address] = value;
                }
            }
        }
        #endregion
    }

    #endregion
}
