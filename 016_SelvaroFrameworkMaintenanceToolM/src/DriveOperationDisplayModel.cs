namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 運転操作表示用モデル
    /// </summary>
    public class DriveOperationDisplayModel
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
            Cooling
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
