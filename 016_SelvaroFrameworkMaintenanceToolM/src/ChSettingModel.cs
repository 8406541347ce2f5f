using System;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 連設定情報用モデル
    ///
    /// <para>クラス構成</para>
    /// <para>ChSettingModel</para>
    /// <para> ＜アラート検知設定＞ AlarmLevelModel</para>
    /// <para>　　＜上限検知＞ AlarmDetectionParameterModel(UpperDetection)</para>
    /// <para>　　＜上限解除＞ AlarmDetectionParameterModel(UpperCancellation)</para>
    /// <para>　　＜下限検知＞ AlarmDetectionParameterModel(LowerDetection)</para>
    /// <para>　　＜下限解除＞ AlarmDetectionParameterModel(LowerCancellation)</para>
    /// <para> ＜計測レンジ設定＞ MeasurementRangeModel</para>
    /// <para> ＜データ取得設定＞ DataAcquisitionModel</para>
    /// <para>　　＜平均演算設定＞ AverageCalcModel</para>
    /// </summary>
    public class ChSettingModel
    {
        #region メンバ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChSettingModel()
        {
            // All three sub-models are created here and the fields are never reassigned, so the
            // three properties never return null.
            this.alarmLvl = new AlarmLevelModel();
            this.measurementRange = new MeasurementRangeModel();
            this.dataAcquisition = new DataAcquisitionModel();
        }

        #endregion

        #region プロパティ

        // アラート検知設定
        private AlarmLevelModel alarmLvl;

        // 計測レンジ設定
        private MeasurementRangeModel measurementRange;

        // データ取得設定
        private DataAcquisitionModel dataAcquisition;

        /// <summary>
        /// アラート検知設定プロパティ
        /// </summary>
        public AlarmLevelModel AlarmLevel
        {
            get { return alarmLvl; }
        }

        /// <summary>
        /// 計測レンジ設定プロパティ
        /// </summary>
        public MeasurementRangeModel MeasurementRange
        {
            get { return measurementRange; }
        }

        /// <summary>
        /// データ取得設定プロパティ
        /// </summary>
        public DataAcquisitionModel DataAcquisition
        {
            get { return dataAcquisition; }
        }

        /// <summary>
        /// 計測区分
        /// </summary>
        public EnvMcMeasurementCategory Category { get; set; }
 
        #endregion

        #endregion

        #region メソッド
 
        #region 計測レンジ設定有効判定

        /// <summary>
        /// 計測レンジ設定有効判定
        /// </summary>
        /// <returns>計測レンジ設定有無</returns>
        public bool IsMeasurementRangeConfigured()
        {
            // A range counts as configured whenever MinValue and MaxValue differ, including Min
            // greater than Max. Min 0 and Max 100 gives true. The default 0 and 0 gives false.
            return (this.measurementRange.MinValue != this.measurementRange.MaxValue);
        }

        #endregion

        #region 設定有効判定
        /// <summary>
        /// 計測レンジ設定有効判定
        /// </summary>
        /// <returns>計測レンジ設定有無</returns>
        public bool IsConfigured()
        {
            // This applies the same test as IsMeasurementRangeConfigured, so the two methods
            // always agree.
            return (this.measurementRange.MinValue != this.measurementRange.MaxValue);
        }

        #endregion

        #region 計測区分単位文字列取得

        /// <summary>
        /// 計測区分単位文字列取得メソッド
        /// </summary>
        /// <param name="tempDispType">温度表示単位</param>
        /// <returns>単位文字列</returns>
        public string getMeasurementCategoryUnitStr(int tempDispType)
        {
            // The resource key is CommonAssign_Unit_String, then MeasurementType, then "C" when
            // tempDispType is 0 and "F" for any other value. MeasurementType "T" with tempDispType
            // 1 gives the prefix followed by "TF". An unknown key makes ResourceManager return
            // null.
            return Properties.Resources.ResourceManager.GetString(
                           String.Format("{0}{1}{2}",
                               Properties.Resources.CommonAssign_Unit_String,
                               this.measurementRange.MeasurementType,
                               tempDispType == 0 ? "C" : "F"));
        }

        #endregion

        #endregion

        #region 汎用計測センサデータ取得データ格納用

        /// <summary>
        /// アラート検知設定用モデル
        /// </summary>
        public class AlarmLevelModel
        {
            /// <summary>
            /// 上限検知設定フラグ
            /// </summary>
            public bool IsUpperDetectionConfigured;

            /// <summary>
            /// 上限解除設定フラグ
            /// </summary>
            public bool IsUpperCancellationConfigured;

            /// <summary>
            /// 下限検知設定フラグ
            /// </summary>
            public bool IsLowerDetectionConfigured;

            /// <summary>
            /// 下限解除設定フラグ
            /// </summary>
            public bool IsLowerCancellationConfigured;

            /// <summary>
            /// 上限検知
            /// </summary>
            public double UpperDetection;

            /// <summary>
            /// 上限解除
            /// </summary>
            public double UpperCancellation;

            /// <summary>
            /// 下限検知
            /// </summary>
            public double LowerDetection;

            /// <summary>
            /// 下限解除
            /// </summary>
            public double LowerCancellation;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AlarmLevelModel()
            {
                // All four flags start false, so no limit is treated as set until a reported
                // setting turns it on. The limit values keep the double default of 0.
                this.IsUpperDetectionConfigured = false;
                this.IsUpperCancellationConfigured = false;
                this.IsLowerDetectionConfigured = false;
                this.IsLowerCancellationConfigured = false;
            }
        }

        /// <summary>
        /// 計測レンジ設定用モデル
        /// </summary>
        public class MeasurementRangeModel
        {
            /// <summary>
            /// 計測区分
            /// </summary>
            public string MeasurementType;

            /// <summary>
            /// 最小値
            /// </summary>
            public double MinValue;

            /// <summary>
            /// 最大値
            /// </summary>
            public double MaxValue;

            /// <summary>
            /// 上限設定フラグ
            /// </summary>
            public bool IsUpperLimitConfigured;

            /// <summary>
            /// 下限設定フラグ
            /// </summary>
            public bool IsLowerLimitConfigured;

            /// <summary>
            /// オフセット設定フラグ
            /// </summary>
            public bool IsOffsetConfigured;

            /// <summary>
            /// 上限
            /// </summary>
            public double UpperLimit;

            /// <summary>
            /// 下限
            /// </summary>
            public double LowerLimit;

            /// <summary>
            /// オフセット
            /// </summary>
            public double Offset;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public MeasurementRangeModel()
            {
                // Min and Max both start at 0, so a new model reports no measurement range
                // configured.
                this.MeasurementType = string.Empty;
                this.MinValue = 0;
                this.MaxValue = 0;
            }
        }

        /// <summary>
        /// データ取得設定用モデル
        /// </summary>
        public class DataAcquisitionModel
        {
            /// <summary>
            /// 有効設定(x* : 短周期を加味すると『90h』となることもある)
            /// </summary>
            public bool IsEnable;

            /// <summary>
            /// 平均演算設定
            /// </summary>
            public AverageCalcModel AverageCalc;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public DataAcquisitionModel()
            {
                // AverageCalc is created up front so callers can read its fields without a null
                // check. IsEnable keeps the bool default of false.
                this.AverageCalc = new AverageCalcModel();
            }
        }

        /// <summary>
        /// 平均演算設定用モデル
        /// </summary>
        public class AverageCalcModel
        {
            /// <summary>
            /// データ取得周期(分)
            /// </summary>
            public int AcquisitionCycleMin;

            /// <summary>
            /// 演算開始時間(秒)
            /// </summary>
            public int StartCalcTimeSec;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AverageCalcModel()
            {
                // Both values start at 0 until a setting is read from the unit.
                this.AcquisitionCycleMin = 0;
                this.StartCalcTimeSec = 0;
            }
        }
        #endregion

    }
}
