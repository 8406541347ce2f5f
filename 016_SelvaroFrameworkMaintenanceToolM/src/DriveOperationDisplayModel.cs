namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 運転操作表示用モデル
    /// </summary>
    public partial class DriveOperationDisplayModel
    {
        /// <summary>
        /// 機器ファイルでの無効モード値
        /// </summary>
        public static readonly double InvalidModeTempValue = -1000.0;

        /// <summary>
        /// 運転操作の表示モード
        /// </summary>
        public enum ICDriveOperationMode
        {
            /// <summary>
            /// 空の状態
            /// </summary>
            None = 0,
            /// <summary>
            /// 全体一括モード
            /// </summary>
            All,
            /// <summary>
            /// シリーズ個別モード
            /// </summary>
            Series,
            /// <summary>
            /// 個別モード
            /// </summary>
            Individual,
            // 運転操作画面での呼び名（一括・系統・個別）と複数選択
            Ventilation,
            D1 = All,
            D2 = Series,
            D3 = Individual,
            Manual = Individual,
        }

        /// <summary>
        /// 運転モード
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// 空の状態
            /// </summary>
            None = 0,
            /// <summary>
            /// ファン
            /// </summary>
            Fan,
            /// <summary>
            /// ドライ
            /// </summary>
            Dry,
            /// <summary>
            /// 冷房
            /// </summary>
            Cool,
            /// <summary>
            /// 暖房
            /// </summary>
            Heat,
            /// <summary>
            /// 自動
            /// </summary>
            Auto,
            /// <summary>
            /// 換気
            /// </summary>
            Ventilation,
            /// <summary>
            /// 自動2
            /// </summary>
            Auto2,
            /// <summary>
            /// SETBACK
            /// </summary>
            Setback,
            // 運転操作画面の追加モード（DOAS・外気処理など）
            CoolDry,
            CoolHeat,
            DriveOfWholeHome,
            消費電力優先運転モード,
            複数冷房重視運転モード,
            Undefined,
            /// <summary>故障診断の運転パターン</summary>
            HIGH_COOL___,
            LOW_COOL___,
            SUPER_DRY__,
            DRY________,
            FAN________,
            BU_WH______,
            HEAT_______,
            MILDWH_____,
        }

        /// <summary>
        /// 無ビルZEB用モード
        /// </summary>
        public enum ModeBuWh
        {
            /// <summary>
            /// 空の状態
            /// </summary>
            None = 0,
            /// <summary>
            /// 暖房
            /// </summary>
            Heating,
            /// <summary>
            /// 暖房エコ
            /// </summary>
            HeatEco,
            /// <summary>
            /// 温水
            /// </summary>
            HotWater,
            /// <summary>
            /// 不凍運転
            /// </summary>
            AntiFreeze,
            /// <summary>
            /// 冷房
            /// </summary>
            Cooling,
            // BU・WHの選択肢として使う運転モード
            Auto,
            Dry,
            Cool,
            Heat,
            CoolDry,
            /// <summary>故障診断の風量</summary>
            High,
            Low,
            Mid,
            SuperHigh,
        }

        /// <summary>
        /// ON/OFFステータス
        /// </summary>
        public enum OnOff
        {
            /// <summary>
            /// 空の状態
            /// </summary>
            None = 0,
            /// <summary>
            /// 運転
            /// </summary>
            Operation,
            /// <summary>
            /// 停止
            /// </summary>
            Stop,
            /// <summary>
            /// テスト
            /// </summary>
            Test,
            // 運転操作画面での呼び名
            On = Operation,
            Off = Stop,
            TestRun = Test,
        }

        /// <summary>
        /// ファンステータス
        /// </summary>
        public enum Fan
        {
            /// <summary>
            /// 空の状態
            /// </summary>
            None = 0,
            /// <summary>
            /// 自動
            /// </summary>
            Auto,
            /// <summary>
            /// 強
            /// </summary>
            High,
            /// <summary>
            /// 中
            /// </summary>
            Mid,
            /// <summary>
            /// 中強
            /// </summary>
            MidHigh,
            /// <summary>
            /// 中弱
            /// </summary>
            MidLow,
            /// <summary>
            /// 弱
            /// </summary>
            Low,
            // 風速設定コントロールでの呼び名と追加の風速
            Med,
            Slow,
            Std,
            AutoWindVelocity,
            Hi = High,
            Unknown = None,
        }

        /// <summary>
        /// ダンパーステータス
        /// </summary>
        public enum Damper
        {
            /// <summary>
            /// 空の状態
            /// </summary>
            None = 0,
            /// <summary>
            /// 自動
            /// </summary>
            Auto,
            /// <summary>
            /// 専用
            /// </summary>
            Lossnay,
            /// <summary>
            /// バイパス
            /// </summary>
            ByPass,
            // ダンパの開・閉
            Open,
            Close,
        }

        /// <summary>
        /// 加湿器ステータス
        /// </summary>
        public enum Humidifier
        {
            /// <summary>
            /// 空の状態
            /// </summary>
            None = 0,
            /// <summary>
            /// 自動
            /// </summary>
            Auto,
            /// <summary>
            /// 運転
            /// </summary>
            Operation,
            /// <summary>
            /// 停止
            /// </summary>
            Stop,
            // 加湿設定コントロールでの呼び名
            Unselected = None,
            Forced = Operation,
        }

        /// <summary>
        /// LEVの開度固定ステータス
        /// </summary>
        public enum LevFix
        {
            /// <summary>
            /// 空の状態
            /// </summary>
            None = 0,
            /// <summary>
            /// 開度固定
            /// </summary>
            Fix,
            /// <summary>
            /// 開度固定解除
            /// </summary>
            FixRelease,
            // 開度任意（パルス指定）は開度固定解除と同じ
            Any = FixRelease,
            Pulse = FixRelease,
        }

        /// <summary>
        /// 運転操作モード。全体一括、シリーズ個別、個別
        /// </summary>
        public ICDriveOperationMode DriveOperationMode;
        /// <summary>
        /// 発停のチェックマーク
        /// </summary>
        public bool IsCheckedOnOff;
        /// <summary>
        /// 運転モードのチェックマーク
        /// </summary>
        public bool IsCheckedMode;
        /// <summary>
        /// 温度のチェックマーク
        /// </summary>
        public bool IsCheckedTemp;
        /// <summary>
        /// ファンのチェックマーク
        /// </summary>
        public bool IsCheckedFan;
        /// <summary>
        /// ダンパのチェックマーク
        /// </summary>
        public bool IsCheckedDamper;
        /// <summary>
        /// 加湿器のチェックマーク
        /// </summary>
        public bool IsCheckedHumidifier;
        /// <summary>
        /// LEV開度固定のチェックマーク
        /// </summary>
        public bool IsCheckedLev;
        /// <summary>
        /// LEV2開度固定のチェックマーク
        /// </summary>
        public bool IsCheckedLev2;
        /// <summary>
        /// 運転状態
        /// </summary>
        public OnOff OnOffStatus;
        /// <summary>
        /// 運転モード
        /// </summary>
        public Mode ModeStatus;
        /// <summary>
        /// 無ビルZEBの運転モード
        /// </summary>
        public ModeBuWh ModeStatusForBuWh;
        /// <summary>
        /// 室温設定値
        /// </summary>
        public double SetTemp;
        /// <summary>
        /// モード別の室内制御値
        /// </summary>
        public double[] SetModeTemp;
        /// <summary>
        /// ファンステータス
        /// </summary>
        public Fan FanStatus;
        /// <summary>
        /// ダンパステータス
        /// </summary>
        public Damper DamperStatus;
        /// <summary>
        /// 加湿器ステータス
        /// </summary>
        public Humidifier HumidifierStatus;
        /// <summary>
        /// 開度固定ステータス
        /// </summary>
        public LevFix LevOpenStatus;
        /// <summary>
        /// 開度
        /// </summary>
        public int LevOpenNum;
        /// <summary>
        /// 開度固定ステータス(LEV2)
        /// </summary>
        public LevFix Lev2OpenStatus;
        /// <summary>
        /// 開度(LEV2)
        /// </summary>
        public int Lev2OpenNum;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DriveOperationDisplayModel()
        {
            // SetModeTemp always starts as five zeros, one slot per mode-specific control value. A
            // zero here is an ordinary number, not the InvalidModeTempValue of -1000.0, so code
            // that reads a device file must write that marker itself where a mode has no value.
            // Readers of the array may index up to 4 without a null or length check because the
            // constructor allocates it.
            this.SetModeTemp = new double[5];
        }
    }
}
