/*
 * Exposes the test tool's tuning values as static read-only properties, each reading one key in
 * one section of an ini file through IniFileAccessManager. The manager is built once in the static
 * constructor from the application path and the ini file name. Every getter calls it again on each
 * access, so the properties store no values of their own. Integers come from GetNumber, decimals
 * from GetRealValue and text from GetString, each passed section, key and a third argument that is
 * a literal or a Parameter constant. Several key names recur in different sections, so one key
 * name can hold different values per section.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    public static partial class TestToolParameter
    {
        /// <summary>
        /// パラメータが格納されている ini ファイル管理クラスを取得します。
        /// </summary>
        private static IniFileAccessManager IniFileMng { get; set; }


        /// <summary>
        /// Runs once, before the first property is read; if building the manager throws, that read
        /// and every later one fail with TypeInitializationException.
        /// </summary>
        static TestToolParameter()
        {
            IniFileMng = new IniFileAccessManager(Path.Combine(MntCommon.ApplicationPath, Parameter.BsCtrlTestRunCompressorToolIni));
        }

        /// <summary>
        /// （FWC）OC ファン稼動値を取得します。　ファンチェック出力時に使用します。
        /// </summary>
        public static int FWC_OcFanOperationValue
        {
            // Same key name as IASCs_OcFanOperationValue but in the FWC section, so the two fan
            // values are set independently; both pass 50.
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameOcFanOperationValue, 50); }
        }

        /// <summary>
        /// （FWC）OC ファン稼動実行から測定開始までの OC ファン稼動秒 [sec] を取得します。　ファンチェック出力時に使用します。
        /// </summary>
        public static int FWC_WaitSec_AfterOcFanOperation
        {
            // Shares its key name with the IASCs wait but reads the FWC section; 180 seconds is
            // three minutes.
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameWaitSec_AfterOcFanOperation, 180); }
        }

        /// <summary>
        /// （FWC）TAO 検査 TAO 上限値取得 (対象が R2 シリーズ)
        /// </summary>
        public static int FWC_TaoUpperLimit_R2
        {
            // The R2 upper and lower limits are separate keys, 46 and -20 here, a span of 66; each
            // is read on its own and their order is not checked here.
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameTaoUpperLimit_R2, 46); }
        }

        /// <summary>
        /// （FWC）TAO 検査 TAO 下限値取得 (対象が R2 シリーズ)
        /// </summary>
        public static int FWC_TaoLowerLimit_R2
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameTaoLowerLimit_R2, -20); }
        }

        /// <summary>
        /// （FWC）TAO 検査 TAO 上限値取得 (対象が Y シリーズ)
        /// </summary>
        public static int FWC_TaoUpperLimit_Y
        {
            // The Y upper limit uses its own key, also 46, so R2 and Y can diverge.
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameTaoUpperLimit_Y, 46); }
        }

        /// <summary>
        /// （FWC）TAO 検査 TAO 下限値取得 (対象が Y シリーズ)
        /// </summary>
        public static int FWC_TaoLowerLimit_Y
        {
            // With -5 passed here, the Y range 46 to -5 spans 51, narrower than R2's 66.
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameTaoLowerLimit_Y, -5); }
        }

        /// <summary>
        /// （FWC）TAO 検査 TAO 偏差値判定基準取得 (対象が R2 シリーズ)
        /// </summary>
        public static int FWC_TaoThreshold_R2
        {
            // An integer deviation criterion, 5, separate from the TICL criterion of 3 below.
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameTaoThreshold_R2, 5); }
        }

        /// <summary>
        /// （FWC）TAO 検査 TICL 偏差値判定基準取得 (対象が R2 シリーズ)
        /// </summary>
        public static int FWC_ThicliThreshold_R2
        {
            // Its key constant is spelled KeyNameThicliThreshold_R2, while the Y counterpart uses
            // KeyNameTICLThreshold_Y; they are distinct keys.
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameThicliThreshold_R2, 3); }
        }

        /// <summary>
        /// （FWC）TAO 検査 TICL 偏差値判定基準取得 (対象が Y シリーズ)
        /// </summary>
        public static int FWC_TICLThreshold_Y
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameTICLThreshold_Y, 3); }
        }

        /// <summary>
        /// （FWC）F タイマー起動内容設定処理から待機する秒 [sec] を取得します。
        /// </summary>
        public static int FWC_WaitSec_AfterFTimerStart
        {
            // 180 seconds here against a 900-second timeout below, so by these arguments the wait
            // is a fifth of the timeout.
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameWaitSec_AfterFTimerStart, 180); }
        }

        /// <summary>
        /// （FWC）F タイマー強制リセット処理のタイムアウト秒 [sec] を取得します。
        /// </summary>
        public static int FWC_TimeoutSec_ForFTimerStart
        {
            // 900 seconds is 15 minutes.
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameTimeoutSec_ForFTimerStart, 900); }
        }

        /// <summary>
        /// （FWC）OC 周波数の実測周波数値監視を行う秒 [sec] を取得します。
        /// </summary>
        public static int FWC_CycleSec_OcFrequencyMonitor
        {
            // 60 seconds, one minute per monitoring cycle.
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameCycleSec_OcFrequencyMonitor, 60); }
        }

        /// <summary>
        /// （FWC）OC 吸排気温度差の閾値番号 2 を取得します。
        /// </summary>
        public static int FWC_TempDiffThreshold
        {
            // Read as an integer, unlike the flow-check temperature thresholds, which are read as
            // doubles.
            get { return IniFileMng.GetNumber(Parameter.SectionNameFWC, Parameter.KeyNameTempDiffThreshold, 2); }
        }

        /// <summary>
        /// （FWC）エラーコード一覧のリスト（カンマ区切り）を取得します。
        /// </summary>
        public static IEnumerable<string> FWC_NGErrorCodes
        {
            get
            {
                // GetString's text is split eagerly on each access, but Select is deferred, so
                // trimming happens during enumeration. "E1, E2 ,E3" yields "E1", "E2", "E3"; an
                // empty string yields one empty entry and ",," yields three.
                return IniFileMng.GetString(Parameter.SectionNameFWC, Parameter.KeyNameNGErrorCodes, Parameter.DefaultValue_NGErrorCodes)
                    .Split(',').Select(a => a.Trim());
            }
        }

        /// <summary>
        /// （IASCs）OC ファン稼動値を取得します。　室内・室外取り違い調査時に使用します。
        /// </summary>
        public static int IASCs_OcFanOperationValue
        {
            // IASCs counterpart of FWC_OcFanOperationValue: same key name, different section, also
            // 50.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameOcFanOperationValue, 50); }
        }

        /// <summary>
        /// （IASCs）OC ファン稼動実行から測定開始までの OC ファン稼動秒 [sec] を取得します。　室内・室外取り違い調査時に使用します。
        /// </summary>
        public static int IASCs_WaitSec_AfterOcFanOperation
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameWaitSec_AfterOcFanOperation, 180); }
        }

        /// <summary>
        /// （IASCs）外気温度閾値を取得します。　IAIC自動設定処理（室内・室外取り違い調査）の外気温度の判定に使用します。
        /// </summary>
        public static int IASCs_OutTempThreshold
        {
            // An integer threshold, 15, passed to GetNumber with the IASCs section.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameOutTempThreshold, 15); }
        }

        /// <summary>
        /// （IASCs）IC 駆動後の待機時間タイムアウト値 [sec] を取得します。
        /// </summary>
        public static int IASCs_TimeoutSec_WaitAfterIcDrive
        {
            // 300 seconds is five minutes.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameTimeoutSec_WaitAfterIcDrive, 300); }
        }

        /// <summary>
        /// （IASCs）暖房時にサーモオン待機する時間を取得します。
        /// </summary>
        public static int IASCs_ThermoOnWaitMin_Heat
        {
            // Read as a whole number with 10 passed; the key is separate from the
            // diagnostic-cancel thermo-off wait below.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameThermoOnWaitMin_Heat, 10); }
        }

        /// <summary>
        /// （IASCs）診断解除時にサーモオフを待機する時間（分）を取得します。
        /// </summary>
        public static int IASCs_ThermoOffMin_DiagCancel
        {
            // Together with the timeout below, 10 against 20 minutes leaves the wait at half the
            // timeout by these arguments.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameThermoOffMin_DiagCancel, 10); }
        }

        /// <summary>
        /// （IASCs）診断解除時にサーモオフを待機するタイムアウト時間（分）を取得します。
        /// </summary>
        public static int IASCs_TimeoutMin_DiagCancel
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameTimeoutMin_DiagCancel, 20); }
        }

        /// <summary>
        /// （IASCs）診断実行前に待機する時間を取得します。
        /// </summary>
        public static int IASCs_WaitSec_BeforeDiag
        {
            // 180 seconds, the same figure the FWC and IASCs fan waits pass.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameWaitSec_BeforeDiag, 180); }
        }

        /// <summary>
        /// （IASCs）チェックバルブ等の室内外が誤配管されているか確認する
        /// </summary>
        public static int IASCs_Times_CheckPipeTemp
        {
            // A repeat count, 3, rather than a time.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameTimes_CheckPipeTemp, 3); }
        }

        /// <summary>
        /// （IASCs）チェックバルブ等の室内外配管確認処理のタイムアウト秒 [sec] を取得
        /// </summary>
        public static int IASCs_TimeoutSec_ForCheckPipeTemp
        {
            // 420 seconds is seven minutes.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameTimeoutSec_ForCheckPipeTemp, 420); }
        }

        /// <summary>
        /// （IASCs）チェックバルブ等の室内外配管確認処理の「2(COOLING)」の比較値を取得
        /// 冷房の場合 -0-34 の場合は 10 (じか管温度 - 液管温度 < 10)
        /// </summary>
        public static int IASCs_CheckValue_PipeTempCool
        {
            // This and the next three properties cover one variant of the pipe check; the four _F
            // properties further down cover the other with their own keys, so each can be tuned
            // alone.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameCheckValue_PipeTempCool, 10); }
        }

        /// <summary>
        /// （IASCs）チェックバルブ等の室内外配管確認処理の「3(COOLING2)」の比較値を取得
        /// 冷房の場合 -0-34 の場合は 5 (液管温度 - 外気温度 > 5の場合はok）
        /// </summary>
        public static int IASCs_CheckValue_PipeTempCool2
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameCheckValue_PipeTempCool2, 5); }
        }

        /// <summary>
        /// （IASCs）チェックバルブ等の室内外配管確認処理の「3(COOLING2)」の比較方式を取得
        /// 冷房の場合 -0-34 の場合は > (液管温度 > 外気温度の場合はok）
        /// </summary>
        public static string IASCs_Operator_PipeTempCool2
        {
            // Unlike its neighbours this returns text, and its third argument is a Parameter
            // constant rather than a literal.
            get { return IniFileMng.GetString(Parameter.SectionNameIASCs, Parameter.KeyNameOperator_PipeTempCool2, Parameter.DefaultValue_OperatorGreaterThan); }
        }

        /// <summary>
        /// （IASCs）チェックバルブ等の室内外配管確認処理の「1(HEATING)」の比較値を取得
        /// 暖房の場合 -0-35 の場合は 15 (じか気温度 - 外気温度 >15）
        /// </summary>
        public static int IASCs_CheckValue_PipeTempHeat
        {
            // Heating variant with 15; its _F counterpart below passes 27.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameCheckValue_PipeTempHeat, 15); }
        }

        /// <summary>
        /// （IASCs）チェックバルブ等の室内外配管確認処理の「2(COOLING)」の比較値を取得
        /// 冷房の場合 -20-34 の場合は 18 (じか管温度 - 液管温度 < 18)
        /// </summary>
        public static int IASCs_CheckValue_PipeTempCool_F
        {
            // Uses a key separate from IASCs_CheckValue_PipeTempCool, 18 here against 10 there.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameCheckValue_PipeTempCool_F, 18); }
        }

        /// <summary>
        /// （IASCs）チェックバルブ等の室内外配管確認処理の「3(COOLING2)」の比較値を取得
        /// 冷房の場合 -20-34 の場合は 9 (液管温度 - 外気温度 > 9の場合はok）
        /// </summary>
        public static int IASCs_CheckValue_PipeTempCool2_F
        {
            // 9 here against 5 for the non-F cooling check.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameCheckValue_PipeTempCool2_F, 9); }
        }

        /// <summary>
        /// （IASCs）チェックバルブ等の室内外配管確認処理の「1(HEATING)」の比較値を取得
        /// 暖房の場合 -20-35 の場合は 27 (じか気温度 - 外気温度 >27）
        /// </summary>
        public static int IASCs_CheckValue_PipeTempHeat_F
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameIASCs, Parameter.KeyNameCheckValue_PipeTempHeat_F, 27); }
        }

        /// <summary>
        /// （パラメータ設定_配管流量チェック）室外吐出管温度閾値（冷房）[℃]を取得します。
        /// </summary>
        public static double IcFlowCheck_ThresholdTempCooling
        {
            // Read as a double with GetRealValue; the heating threshold below has its own key with
            // the same 4.0.
            get { return IniFileMng.GetRealValue(Parameter.SectionNameIcFlowCheck, Parameter.KeyNameThresholdTempCooling, 4.0); }
        }

        /// <summary>
        /// （パラメータ設定_配管流量チェック）室外吐出管温度閾値（暖房）[℃]を取得します。
        /// </summary>
        public static double IcFlowCheck_ThresholdTempHeating
        {
            get { return IniFileMng.GetRealValue(Parameter.SectionNameIcFlowCheck, Parameter.KeyNameThresholdTempHeating, 4.0); }
        }

        /// <summary>
        /// （GetICBranchNo）BC開度取得の閾値０を取得します。
        /// </summary>
        public static int GetICBranchNo_BranchControllerQjThreshold0
        {
            // The four BC thresholds are separate keys passing 30, 16, 13 and 8, descending by
            // index; nothing here keeps that order if the ini changes them.
            get { return IniFileMng.GetNumber(Parameter.SectionNameGetICBranchNo, Parameter.KeyNameBranchControllerQjThreshold0, 30); }
        }

        /// <summary>
        /// （GetICBranchNo）BC開度取得の閾値１を取得します。
        /// </summary>
        public static int GetICBranchNo_BranchControllerQjThreshold1
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameGetICBranchNo, Parameter.KeyNameBranchControllerQjThreshold1, 16); }
        }

        /// <summary>
        /// （GetICBranchNo）BC開度取得の閾値２を取得します。
        /// </summary>
        public static int GetICBranchNo_BranchControllerQjThreshold2
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameGetICBranchNo, Parameter.KeyNameBranchControllerQjThreshold2, 13); }
        }

        /// <summary>
        /// （GetICBranchNo）BC開度取得の閾値３を取得します。
        /// </summary>
        public static int GetICBranchNo_BranchControllerQjThreshold3
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameGetICBranchNo, Parameter.KeyNameBranchControllerQjThreshold3, 8); }
        }

        /// <summary>
        /// （IsStartICOperation）ファン制御設定の稼働レベル値を取得します。
        /// </summary>
        public static int IsStartICOperation_FanControlPercentage
        {
            // A fan level of 50, the same figure as the FWC and IASCs fan operation values, but in
            // its own section.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIsStartICOperation, Parameter.KeyNameFanControlPercentage, 50); }
        }

        /// <summary>
        /// （IsStartICOperation）室外ファン稼働開始指示から測定開始までの秒 [sec] を取得します。
        /// </summary>
        public static int IsStartICOperation_FanControlWait
        {
            // 180 seconds, three minutes, from fan start to measurement.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIsStartICOperation, Parameter.KeyNameFanControlWait, 180); }
        }

        /// <summary>
        /// （IsStartICOperation）室外温度の下限値 [℃] を取得します。
        /// </summary>
        public static double IsStartICOperation_OutdoorTempRangeMin
        {
            // The int literal -20 converts to the double GetRealValue takes; with 46 below, the
            // range spans 66 degrees.
            get { return IniFileMng.GetRealValue(Parameter.SectionNameIsStartICOperation, Parameter.KeyNameOutdoorTempRangeMin, -20); }
        }

        /// <summary>
        /// （IsStartICOperation）室外温度の上限値 [℃] を取得します。
        /// </summary>
        public static double IsStartICOperation_OutdoorTempRangeMax
        {
            get { return IniFileMng.GetRealValue(Parameter.SectionNameIsStartICOperation, Parameter.KeyNameOutdoorTempRangeMax, 46); }
        }

        /// <summary>
        /// （IsStartICOperation）スケジュール発信時の室外温度基準値 [℃] を取得します。
        /// </summary>
        public static double IsStartICOperation_OutdoorTempThreshold
        {
            // 5 converts to double as well.
            get { return IniFileMng.GetRealValue(Parameter.SectionNameIsStartICOperation, Parameter.KeyNameOutdoorTempThreshold, 5); }
        }

        /// <summary>
        /// （設定値_HeatingCoilICBranchへの目的SC指定）室内機停止から、室内機停止解除までの時間 [秒] を取得します。<br />
        /// 室内機停止解除前に室外機停止を行うことはないため、当値を超過する場合はタイムアウトエラーとする。
        /// </summary>
        public static int SetHeatingICTargetSC_LimitTime
        {
            // KeyNameLimitTime is shared by several sections: 600 here and for
            // OutdoorUnitExchangerSeparate, 1200 for HasSubcoolInHeating.
            get { return IniFileMng.GetNumber(Parameter.SectionNameSetHeatingICTargetSC, Parameter.KeyNameLimitTime, 600); }
        }

        /// <summary>
        /// （設定値_HeatingCoilICBranchへの目的SC指定）一時保留する当値までの時間を経過し、圧縮機運転時間 [秒] を取得します。<br />
        /// ［解説］都度測定で運転時間を当値まで時間が経過するまで待機します。
        /// </summary>
        public static int SetHeatingICTargetSC_CompressorRunningTime
        {
            // KeyNameCompressorRunningTime recurs in four sections, with 180 here, 1 for
            // OutdoorUnitExchangerSeparate and 600 for the other two.
            get { return IniFileMng.GetNumber(Parameter.SectionNameSetHeatingICTargetSC, Parameter.KeyNameCompressorRunningTime, 180); }
        }

        /// <summary>
        /// （設定値_HeatingCoilICBranchへの目的SC指定）目的のＩＣサブクールを満たしているか [℃] を取得します。<br />
        /// ［解説］直近１分以内の平均値で判定します。
        /// </summary>
        public static double SetHeatingICTargetSC_SCValue
        {
            // A double, 5.0, read with GetRealValue.
            get { return IniFileMng.GetRealValue(Parameter.SectionNameSetHeatingICTargetSC, Parameter.KeyNameSCValue, 5.0); }
        }

        /// <summary>
        /// （設定値_OutdoorUnitExchangerSeparateのOS制御結果）室内機停止から、室内機停止解除までの時間 [秒] を取得します。<br />
        /// 室内機停止解除前に室外機停止を行うことはないため、当値を超過する場合はタイムアウトエラーとする。
        /// </summary>
        public static int SetOutdoorUnitExchangerSeparate_LimitTime
        {
            // Same key name and 600 as SetHeatingICTargetSC_LimitTime, read from another section.
            get { return IniFileMng.GetNumber(Parameter.SectionNameSetOutdoorUnitExchangerSeparate, Parameter.KeyNameLimitTime, 600); }
        }

        /// <summary>
        /// （設定値_OutdoorUnitExchangerSeparateのOS制御結果）一時保留する当値までの時間を経過し、圧縮機運転時間 [秒] を取得します。<br />
        /// ［解説］都度測定で運転時間を当値まで時間が経過するまで待機します。
        /// </summary>
        public static int SetOutdoorUnitExchangerSeparate_CompressorRunningTime
        {
            // Passes 1, far lower than the 180 or 600 the same key name gets in the other
            // sections.
            get { return IniFileMng.GetNumber(Parameter.SectionNameSetOutdoorUnitExchangerSeparate, Parameter.KeyNameCompressorRunningTime, 1); }
        }

        /// <summary>
        /// OS制御結果OSファン制御開始時間値を取得します。
        /// </summary>
        public static int SetOutdoorUnitExchangerSeparate_OSFixControlStartSec
        {
            // 600 seconds is ten minutes.
            get { return IniFileMng.GetNumber(Parameter.SectionNameSetOutdoorUnitExchangerSeparate, Parameter.KeyNameOSFixControlStartSec, 600); }
        }

        /// <summary>
        /// （設定値_HasSubcoolInHeatingの目的SC指定）室内機停止から、室内機停止解除までの時間 [秒] を取得します。<br />
        /// 室内機停止解除前に室外機停止を行うことはないため、当値を超過する場合はタイムアウトエラーとする。
        /// </summary>
        public static int HasSubcoolInHeating_LimitTime
        {
            // 1200 seconds is 20 minutes, twice the 600 passed for the other LimitTime reads.
            get { return IniFileMng.GetNumber(Parameter.SectionNameHasSubcoolInHeating, Parameter.KeyNameLimitTime, 1200); }
        }

        /// <summary>
        /// （設定値_HasSubcoolInHeatingの目的SC指定）一時保留する当値までの時間を経過し、圧縮機運転時間 [秒] を取得します。<br />
        /// ［解説］都度測定で運転時間を当値まで時間が経過するまで待機します。
        /// </summary>
        public static int HasSubcoolInHeating_CompressorRunningTime
        {
            // 600 seconds of compressor running against the 1200-second limit above.
            get { return IniFileMng.GetNumber(Parameter.SectionNameHasSubcoolInHeating, Parameter.KeyNameCompressorRunningTime, 600); }
        }

        /// <summary>
        /// （設定値_HasSubcoolInHeatingの目的SC指定）目的のＩＣサブクールを満たしているか [℃] を取得します。<br />
        /// ［解説］直近１分以内の平均値で判定します。
        /// </summary>
        public static double HasSubcoolInHeating_ICSubcoolThreshold
        {
            // A double, 2.0, below the 5.0 passed for SetHeatingICTargetSC_SCValue.
            get { return IniFileMng.GetRealValue(Parameter.SectionNameHasSubcoolInHeating, Parameter.KeyNameICSubcoolThreshold, 2.0); }
        }

        /// <summary>
        /// （設定値_HasSubcoolInHeatingの目的SC指定）サブクール数の監視周期 [秒] を取得します。<br />
        /// ［解説］監視周期を満たすまで待機します。
        /// </summary>
        public static int HasSubcoolInHeating_SubcoolMonitorWait
        {
            // 60 seconds, one monitoring cycle per minute.
            get { return IniFileMng.GetNumber(Parameter.SectionNameHasSubcoolInHeating, Parameter.KeyNameSubcoolMonitorWait, 60); }
        }

        /// <summary>
        /// （設定値_IsMissSettingClosedBranchのBC停止時室内ファン運転指定）室内機停止から、室内機停止解除までの時間 [秒] を取得します。<br />
        /// 室内機停止解除前に室外機停止を行うことはないため、当値を超過する場合はタイムアウトエラーとする。
        /// </summary>
        public static int IsMissSettingClosedBranch_LimitTime
        {
            // Unlike the other LimitTime properties this section uses its own key constant,
            // KeyNameLimitTime_IsMissSettingClosedBranch, though it also passes 1200.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIsMissSettingClosedBranch, Parameter.KeyNameLimitTime_IsMissSettingClosedBranch, 1200); }
        }

        /// <summary>
        /// （設定値_IsMissSettingClosedBranchのBC停止時室内ファン運転指定）一時保留する当値までの時間を経過し、圧縮機運転時間 [秒] を取得します。<br />
        /// ［解説］都度測定で運転時間を当値まで時間が経過するまで待機します。
        /// </summary>
        public static int IsMissSettingClosedBranch_CompressorRunningTime
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameIsMissSettingClosedBranch, Parameter.KeyNameCompressorRunningTime, 600); }
        }

        /// <summary>
        /// （設定値_IsMissSettingClosedBranchのBC停止時室内ファン運転指定）BC開度を手動制御する開度値を取得します。
        /// </summary>
        public static int IsMissSettingClosedBranch_LEVControlValue
        {
            // This value and the subtraction value below both pass 100, so by these arguments one
            // subtraction step equals the whole opening value.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIsMissSettingClosedBranch, Parameter.KeyNameLEVControlValue, 100); }
        }

        /// <summary>
        /// （設定値_IsMissSettingClosedBranchのBC停止時室内ファン運転指定）BC開度を手動制御する開度の減算値を取得します。
        /// </summary>
        public static int IsMissSettingClosedBranch_LEVControlSubValue
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameIsMissSettingClosedBranch, Parameter.KeyNameLEVControlSubValue, 100); }
        }

        /// <summary>
        /// （設定値_IsMissSettingClosedBranchのBC停止時室内ファン運転指定）BC開度制御する時間最大値（sec）を取得します。
        /// </summary>
        public static int IsMissSettingClosedBranch_LEVControlRangeMax
        {
            // 1200 seconds, 20 minutes, the same as this section's limit time.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIsMissSettingClosedBranch, Parameter.KeyNameLEVControlRangeMax, 1200); }
        }

        /// <summary>
        /// （設定値_IsMissSettingClosedBranchのBC停止時室内ファン運転指定）BC開度制御後の待機時間（sec）を取得します。
        /// </summary>
        public static int IsMissSettingClosedBranch_LEVControlWait
        {
            // 60 seconds after each BC opening control.
            get { return IniFileMng.GetNumber(Parameter.SectionNameIsMissSettingClosedBranch, Parameter.KeyNameLEVControlWait, 60); }
        }

        /// <summary>
        /// （BranchIncorrectSearchOpenPortの冷媒回路図2データ登録後室内機稼動開始）室内機稼動開始後の待機時間（sec）を取得します。
        /// </summary>
        public static int BranchIncorrectSearchOpenPort_WaitSec_afterFixBcEv
        {
            // KeyNameWaitSec_afterFixBcEv also serves the close-port section below; here 180 is
            // passed, there 300.
            get { return IniFileMng.GetNumber(Parameter.SectionNameBranchIncorrectSearchOpenPort, Parameter.KeyNameWaitSec_afterFixBcEv, 180); }
        }

        /// <summary>
        /// （BranchIncorrectSearchClosePortの冷媒回路図2データ登録後室内機・BC稼動開始）室内機・BC稼動開始後の待機時間（sec）を取得します。
        /// </summary>
        public static int BranchIncorrectSearchClosePort_WaitSec_afterFixBcEv
        {
            // Same key name as the open-port wait but its own section and 300 seconds, five
            // minutes.
            get { return IniFileMng.GetNumber(Parameter.SectionNameBranchIncorrectSearchClosePort, Parameter.KeyNameWaitSec_afterFixBcEv, 300); }
        }

        /// <summary>
        /// （OcFanOperationAtBranchSearchHeat）OSファン制御指示の周期（sec）を取得します。
        /// </summary>
        public static int OcFanOperationAtBranchSearchHeat_CycleSec
        {
            // Fan commands are issued every 30 seconds by the name of this key.
            get { return IniFileMng.GetNumber(Parameter.SectionNameOcFanOperationAtBranchSearchHeat, Parameter.KeyNameCycleSec, 30); }
        }

        /// <summary>
        /// （OcFanOperationAtBranchSearchHeat）ファン制御指示の初期値を取得します。
        /// </summary>
        public static int OcFanOperationAtBranchSearchHeat_FanValueInit
        {
            // The start value 20 lies between the minimum 16 and maximum 100 passed below.
            get { return IniFileMng.GetNumber(Parameter.SectionNameOcFanOperationAtBranchSearchHeat, Parameter.KeyNameFanValueInit, 20); }
        }

        /// <summary>
        /// （OcFanOperationAtBranchSearchHeat）ファン制御指示値の最大値を取得します。
        /// </summary>
        public static int OcFanOperationAtBranchSearchHeat_FanValueMax
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameOcFanOperationAtBranchSearchHeat, Parameter.KeyNameFanValueMax, 100); }
        }

        /// <summary>
        /// （OcFanOperationAtBranchSearchHeat）ファン制御指示値の最小値を取得します。
        /// </summary>
        public static int OcFanOperationAtBranchSearchHeat_FanValueMin
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameOcFanOperationAtBranchSearchHeat, Parameter.KeyNameFanValueMin, 16); }
        }

        /// <summary>
        /// （OcFanOperationAtBranchSearchHeat）ファン制御指示値の加算値を取得します。
        /// </summary>
        public static int OcFanOperationAtBranchSearchHeat_FanValueAdd
        {
            // The add and subtract steps both pass 10, so from 20 one step up gives 30 and one
            // down gives 10, below the minimum of 16.
            get { return IniFileMng.GetNumber(Parameter.SectionNameOcFanOperationAtBranchSearchHeat, Parameter.KeyNameFanValueAdd, 10); }
        }

        /// <summary>
        /// （OcFanOperationAtBranchSearchHeat）ファン制御指示値の減算値を取得します。
        /// </summary>
        public static int OcFanOperationAtBranchSearchHeat_FanValueSubtract
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameOcFanOperationAtBranchSearchHeat, Parameter.KeyNameFanValueSubtract, 10); }
        }

        /// <summary>
        /// （OcFanOperationAtBranchSearchHeat）ファン制御指示値の加算閾値を取得します。
        /// </summary>
        public static double OcFanOperationAtBranchSearchHeat_EtminThresholdToAddFanValue
        {
            // Doubles: -25.0 for adding and -15.0 for subtracting, 10 degrees apart.
            get { return IniFileMng.GetRealValue(Parameter.SectionNameOcFanOperationAtBranchSearchHeat, Parameter.KeyNameEtminThresholdToAddFanValue, -25.0); }
        }

        /// <summary>
        /// （OcFanOperationAtBranchSearchHeat）ファン制御指示値の減算閾値を取得します。
        /// </summary>
        public static double OcFanOperationAtBranchSearchHeat_EtminThresholdToSubtractFanValue
        {
            get { return IniFileMng.GetRealValue(Parameter.SectionNameOcFanOperationAtBranchSearchHeat, Parameter.KeyNameEtminThresholdToSubtractFanValue, -15.0); }
        }

        /// <summary>
        /// （OcFanOperationAtBranchSearchHeat）OS制御開始時間値を取得します。
        /// </summary>
        public static int OcFanOperationAtBranchSearchHeat_OSFanControlStartSec
        {
            // 600 seconds, the same figure as SetOutdoorUnitExchangerSeparate_OSFixControlStartSec
            // but in this section.
            get { return IniFileMng.GetNumber(Parameter.SectionNameOcFanOperationAtBranchSearchHeat, Parameter.KeyNameOSFanControlStartSec, 600); }
        }

        /// <summary>
        /// 冷房室内空気熱交換器判定の圧縮機最小値を監視する時間（sec）を取得します。
        /// </summary>
        public static int MonitorCompressorFrequency_MonitorInterval
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameMonitorCompressorFrequency, Parameter.KeyNameMonitorInterval, 60); }
        }

        /// <summary>
        /// 冷房室内空気熱交換器判定の圧縮機最小値の閾値を取得します。
        /// </summary>
        public static int MonitorCompressorFrequency_FrequencyThreshold
        {
            // Passes 0 as its third argument, unlike most integer reads here.
            get { return IniFileMng.GetNumber(Parameter.SectionNameMonitorCompressorFrequency, Parameter.KeyNameFrequencyThreshold, 0); }
        }

        /// <summary>
        /// 運転データ収集にてデータ収集 時間を計測する時間1を秒で取得します。
        /// </summary>
        public static int DriveDataCollection_MonitorMinutes1
        {
            // MonitorMinutes1 and 2 pass 30 and 60 as separate keys.
            get { return IniFileMng.GetNumber(Parameter.SectionNameDriveDataCollection, Parameter.KeyNameMonitorMinutes1, 30); }
        }

        /// <summary>
        /// 運転データ収集にてデータ収集 時間を計測する時間2を秒で取得します。
        /// </summary>
        public static int DriveDataCollection_MonitorMinutes2
        {
            get { return IniFileMng.GetNumber(Parameter.SectionNameDriveDataCollection, Parameter.KeyNameMonitorMinutes2, 60); }
        }

        /// <summary>
        /// 運転データ収集にて処理開始前ＩＣ起動台数を取得します。
        /// </summary>
        public static int DriveDataCollection_OperationIcNum_1Cycle
        {
            // A count of indoor units, 5, rather than a time.
            get { return IniFileMng.GetNumber(Parameter.SectionNameDriveDataCollection, Parameter.KeyNameOperationIcNum_1Cycle, 5); }
        }

        /// <summary>
        /// 運転データ収集にて OC 起動待ちの制限時間を取得します。
        /// </summary>
        public static int LimitTime_WakeupOC
        {
            // Reads the DriveDataCollection section though its name has no section prefix; 600
            // seconds is ten minutes.
            get { return IniFileMng.GetNumber(Parameter.SectionNameDriveDataCollection, Parameter.KeyNameLimitTime_WakeupOC, 600); }
        }
    }
}
