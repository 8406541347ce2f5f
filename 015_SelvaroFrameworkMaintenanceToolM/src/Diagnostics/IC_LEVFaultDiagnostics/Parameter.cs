using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics
{
    /// <summary>
    /// パラメーター(iniファイルパス、ini値アクセサ)クラス
    /// </summary>
    public static class Parameter
    {
        /// <summary>
        /// iniファイルの値を読み書きするクラスのフィールド
        /// </summary>
        private static IniFileAccessManager iniAccessManager;

        /// <summary>
        /// クラスのstatic初期化処理を行う
        /// </summary>
        static Parameter()
        {
            // The static constructor runs once, before the first read of any property, and fixes
            // the settings file path relative to MntCommon.ApplicationPath. Any exception thrown
            // here surfaces as TypeInitializationException on every later access to Parameter.
            // Each getter calls the manager on every access, and nothing is cached in this class.
            // Lookups go by section and key, so a key moved to another section is not found by its
            // getter. The key names contain the ℃ and ℉ characters and must match them exactly.
            // The literal figures in each ℃/℉ pair follow two different rules. The mode-switch
            // thresholds are absolute temperatures (10℃ = 10 × 1.8 + 32 = 50℉, 20℃ = 68℉). The
            // diagnosis thresholds are temperature differences, so they are scaled without the
            // offset (3℃ → 5.4℉, 5 → 9, 11 → 19.8, 4 → 7.2, 9 → 16.2). When one figure of a pair
            // changes, its partner needs the matching rule. The wait figures are in seconds: 30 s,
            // 960 s (16 min) and 900 s (15 min).
            iniAccessManager = new IniFileAccessManager(Path.Combine(MntCommon.ApplicationPath, "Diagnostics/IC_LEVFaultDiagnostics/DiagnosticsParameter.ini"));
        }

        #region 目標値/判定モード

        /// <summary>
        /// 判定モード切替i 閾値1 ℃
        /// </summary>
        public static double ICLEVDiagnostics_JudgeDiagMode_Threshold1_C { get { return iniAccessManager.GetRealValue("Judge_DiagMode", "Threshold1℃", 10); } }

        /// <summary>
        /// 判定モード切替i 閾値1 ℉ Double型
        /// </summary>
        public static double ICLEVDiagnostics_JudgeDiagMode_Threshold1_F { get { return iniAccessManager.GetRealValue("Judge_DiagMode", "Threshold1℉", 50); } }

        /// <summary>
        /// 判定モード切替i 閾値2 ℃
        /// </summary>
        public static double ICLEVDiagnostics_JudgeDiagMode_Threshold2_C { get { return iniAccessManager.GetRealValue("Judge_DiagMode", "Threshold2℃", 20); } }

        /// <summary>
        /// 判定モード切替i 閾値2 ℉
        /// </summary>
        public static double ICLEVDiagnostics_JudgeDiagMode_Threshold2_F { get { return iniAccessManager.GetRealValue("Judge_DiagMode", "Threshold2℉", 68); } }

        #endregion

        #region タイマー

        /// <summary>
        /// M/A閾値判定 判定モード変更/前[秒 Int型]
        /// </summary>
        public static int ICLEVDiagnostics_WaitSecondBeforeMAJudgement { get { return iniAccessManager.GetNumber("Judge_DiagMode", "WaitSecondBeforeMAJudgement", 30); } }

        /// <summary>
        /// 判定モード切替I 待ち時間[秒]
        /// </summary>
        public static int ICLEVDiagnostics_CtrlModeJdg1_WaitSecond { get { return iniAccessManager.GetNumber("Judge_DiagMode", "CtrlModeJdg1_WaitSecond", 960); } }

        /// <summary>
        /// 待ち時間[秒]
        /// </summary>
        public static int ICLEVDiagnostics_WaitSecond { get { return iniAccessManager.GetNumber("DiagCooling", "WaitSecond", 900); } }

        #endregion

        #region 診断閾値/冷房

        /// <summary>
        /// （冷房）開度診断 「閉」 閾値 ℃ 　DOUBLE型
        /// </summary>
        public static double ICLEVDiagnostics_DiagCool_Close_Threshold_C { get { return iniAccessManager.GetRealValue("DiagCooling", "DiagCool_Close_Threshold℃", 3); } }

        /// <summary>
        /// （冷房）開度診断 「閉」 閾値 ℉
        /// </summary>
        public static double ICLEVDiagnostics_DiagCool_Close_Threshold_F { get { return iniAccessManager.GetRealValue("DiagCooling", "DiagCool_Close_Threshold℉", 5.4); } }

        /// <summary>
        /// （冷房）開度診断 「開」 閾値 ℃
        /// </summary>
        public static double ICLEVDiagnostics_DiagCool_Open_Threshold_Y_C { get { return iniAccessManager.GetRealValue("DiagCooling", "DiagCool_Open_Threshold_Y℃", 5); } }

        /// <summary>
        /// （冷房）開度診断 「開」 閾値 ℉
        /// </summary>
        public static double ICLEVDiagnostics_DiagCool_Open_Threshold_Y_F { get { return iniAccessManager.GetRealValue("DiagCooling", "DiagCool_Open_Threshold_Y℉", 9); } }

        /// <summary>
        /// （冷房）開度診断 「開 誤配管」 閾値①再熱箇所数 ℃
        /// </summary>
        public static double ICLEVDiagnostics_DiagCool_Open_Threshold1_R2_C { get { return iniAccessManager.GetRealValue("DiagCooling", "DiagCool_Open_Threshold1_R2℃", 11); } }

        /// <summary>
        /// （冷房）開度診断 「開 誤配管」 閾値①再熱箇所数 ℉
        /// </summary>
        public static double ICLEVDiagnostics_DiagCool_Open_Threshold1_R2_F { get { return iniAccessManager.GetRealValue("DiagCooling", "DiagCool_Open_Threshold1_R2℉", 19.8); } }

        /// <summary>
        /// （冷房）開度診断 「開 誤配管」 閾値②吸込温度≧ ℃
        /// </summary>
        public static double ICLEVDiagnostics_DiagCool_Open_Threshold2_R2_C { get { return iniAccessManager.GetRealValue("DiagCooling", "DiagCool_Open_Threshold2_R2℃", 4); } }

        /// <summary>
        /// （冷房）開度診断 「開 誤配管」 閾値②吸込温度≧ ℉
        /// </summary>
        public static double ICLEVDiagnostics_DiagCool_Open_Threshold2_R2_F { get { return iniAccessManager.GetRealValue("DiagCooling", "DiagCool_Open_Threshold2_R2℉", 7.2); } }

        /// <summary>
        /// （冷房）開度診断 「開 誤配管」 閾値③吸込温度≦ ℃
        /// </summary>
        public static double ICLEVDiagnostics_DiagCool_Open_Threshold3_R2_C { get { return iniAccessManager.GetRealValue("DiagCooling", "DiagCool_Open_Threshold3_R2℃", 3); } }

        /// <summary>
        /// （冷房）開度診断 「開 誤配管」 閾値③吸込温度≦ ℉
        /// </summary>
        public static double ICLEVDiagnostics_DiagCool_Open_Threshold3_R2_F { get { return iniAccessManager.GetRealValue("DiagCooling", "DiagCool_Open_Threshold3_R2℉", 5.4); } }

        #endregion

        #region 診断閾値/暖房

        /// <summary>
        /// （暖房）開度診断 「閉 配管」 閾値 ℃
        /// </summary>
        public static double ICLEVDiagnostics_DiagHeat_Close_Threshold_Y_C { get { return iniAccessManager.GetRealValue("DiagHeating", "DiagHeat_Close_Threshold_Y℃", 9); } }

        /// <summary>
        /// （暖房）開度診断 「閉 配管」 閾値 ℉
        /// </summary>
        public static double ICLEVDiagnostics_DiagHeat_Close_Threshold_Y_F { get { return iniAccessManager.GetRealValue("DiagHeating", "DiagHeat_Close_Threshold_Y℉", 16.2); } }

        /// <summary>
        /// （暖房）開度診断 「閉 誤配管」 閾値① 過熱度（Y-吸込）≧ ℃
        /// </summary>
        public static double ICLEVDiagnostics_DiagHeat_Close_Threshold_R2_C { get { return iniAccessManager.GetRealValue("DiagHeating", "DiagHeat_Close_Threshold_R2℃", 9); } }

        /// <summary>
        /// （暖房）開度診断 「閉 誤配管」 閾値① 過熱度（Y-吸込）≧ ℉
        /// </summary>
        public static double ICLEVDiagnostics_DiagHeat_Close_Threshold_R2_F { get { return iniAccessManager.GetRealValue("DiagHeating", "DiagHeat_Close_Threshold_R2℉", 16.2); } }

        #endregion
    }
}
