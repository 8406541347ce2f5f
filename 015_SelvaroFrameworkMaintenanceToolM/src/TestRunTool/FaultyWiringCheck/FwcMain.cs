/*
 * Runs a per-outdoor-unit check by sending commands and monitor queries through the test tool
 * library, then records an OK or NG result in the test status. InitializeOcFanOperation must run
 * first. It classifies the outdoor unit as R2 or Y, fills the unit's indoor, BC and OS lists from
 * the connection info, switches every indoor unit off and fixes the outdoor fan. Run then reads
 * the outdoor temperature and a starting heat-exchanger temperature, and switches the indoor units
 * on with their fans stopped. It polls the outdoor control mode and compressor frequency until a
 * wait timer elapses or the unit stops, then compares the temperatures. State passed between these
 * steps lives in the m_ fields, and both public methods stop early through exceptions thrown by
 * checkAbortion.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using static Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.TestRunStatus;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.FaultyWiringCheck
{
    /// <summary>
    /// 呼吸確認を実行するクラスです。
    /// </summary>
    public class FwcMain : AbsProcessBase
    {
        /// <summary>
        /// 室外機のタイプを格納する変数です。
        /// </summary>
        private eOcType m_ocType;

        /// <summary>
        /// Operating mode chosen by the R2 path from the outdoor temperature; m_Errflag_mw holds
        /// the chosen value and getDriveMode turns it into the drive mode sent to the indoor units.
        /// </summary>
        private enum eFlag_mw_Values
        {
            /// <summary>
            /// COOL運転設定
            /// </summary>
            _1_Cool = 0,

            /// <summary>
            /// HEAT運転設定
            /// </summary>
            _2_Heat = 1
        }

        /// <summary>
        /// Outdoor unit classification set by preFwc; _None is the first member, so it is also the
        /// field's value before preFwc runs, and fwc and waitFTimer treat any value other than R2
        /// like Y.
        /// </summary>
        private enum eOcType
        {
            _None,
            R2,
            Y,
        }

        /// <summary>
        /// エラー発生時の flag_mw を格納する変数です。
        /// </summary>
        private eFlag_mw_Values m_Errflag_mw;

        /// <summary>
        /// 室外温度を格納する変数です。
        /// </summary>
        private double m_tao;

        /// <summary>
        /// 室内熱交温度を格納する変数です。
        /// </summary>
        private double m_thicli;

        /// <summary>
        /// ブレーカ投入状態無の室内熱交温度です。
        /// </summary>
        private double m_thicliPoff;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="lib">試運転ツールライブラリ</param>
        /// <param name="opeMonMng">運転監視マネージャ</param>
        /// <param name="status">試運転ステータス</param>
        public FwcMain(TestToolLibrary lib, OperationMonitorManager opeMonMng, TestRunStatus status)
            : base(lib, opeMonMng, status)
        {
        }

        /// <summary>
        /// 初期フロー 室外機 ファン運転のみ を実行するメソッドです。
        /// </summary>
        /// <param name="ocInfo">対象の室外機情報</param>
        /// <param name="onProgress">進捗情報を処理する画面のデリゲート</param>
        public void InitializeOcFanOperation(OCInfo ocInfo, Action<TestRunStatus> onProgress)
        {
            // Reset here and set in the finally block, so m_compeledObj is signalled whether
            // preFwc returns or throws.
            m_compeledObj.Reset();
            try
            {
                // 中断された場合例外を発出
                OnProgress = onProgress;
                // Throws if an abort has been requested, before any command is sent to the units.
                checkAbortion();

                // 進捗情報を格納、初期フロー 室外機 ファン運転のみ 工程番号
                updateProgress(eTestProcessDetail.FaultyWiringCheck);

                // Leaves m_ocType and the unit lists on ocInfo filled in, which the later Run call
                // relies on.
                preFwc(ocInfo);

            }
            finally
            {
                m_compeledObj.Set();
            }
        }

        /// <summary>
        /// 渡されたIndividualInfoの室外機の試運転の内容で呼吸確認を行います。
        /// </summary>
        /// <param name="ocInfo">対象の室外機情報</param>
        /// <param name="onProgress">進捗情報を処理する画面のデリゲート</param>
        public void Run(OCInfo ocInfo, Action<TestRunStatus> onProgress)
        {
            // Paired with the Set in the outer finally, so anyone waiting on m_compeledObj is
            // released only after the operation monitor has been ended.
            m_compeledObj.Reset();

            // Name of this method, used as the log source for every entry written here.
            string methodName = MethodBase.GetCurrentMethod().Name;

            try
            {
                // 中断された場合例外を発出
                OnProgress = onProgress;
                checkAbortion();

                // 進捗情報を格納、呼吸確認工程番号
                updateProgress(eTestProcessDetail.FaultyWiringCheck);

                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.Start);

                // If the operation monitor cannot be started, the check fails before any unit is
                // switched on; the outer finally still resumes and ends the monitor.
                if (!startOperationMonitor(ocInfo))
                {
                    outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.PausingMonitor);
                    throw new FailureException();
                }

                // A second abort check after starting the monitor, so an abort requested meanwhile
                // skips the whole measurement while the finally blocks still clean up.
                checkAbortion();

                // 運転監視フォームを表示
                m_opeMonManager.ShowMonitorForm();

                // 運転監視を一時停止
                m_opeMonManager.PauseOperationMonitor(this);

                // 呼吸確認する工程
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.Doing);

                // The inner try makes sure every indoor unit gets a drive Off command after the
                // check, even when fwc or waitFTimer throws; the results of those Off commands are
                // not checked.
                try
                {
                    // fwc records the starting temperature and switches the indoor units on, and
                    // waitFTimer then judges the result, so the two must run in this order.
                    fwc(ocInfo);
                    waitFTimer(ocInfo);
                    
                    // ブレーカ投入状態の待機
                    outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.Waiting);

                    // Resume, wait one cycle, pause: this lets the operation monitor run a single
                    // cycle while this method blocks on m_waitObj, then stops it again.
                    m_opeMonManager.ResumeOperationMonitor(this);

                    // 1サイクル待ち
                    m_opeMonManager.WaitSpecifiedCycles(1, m_waitObj);

                    m_opeMonManager.PauseOperationMonitor(this);

                    checkAbortion();

                    outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.Finish);

                    return;
                }
                finally
                {
                    // Runs before the outer finally, so the indoor units are switched off before
                    // the monitor is resumed and ended.
                    foreach (var icInfo in ocInfo.ICInfoList)
                    {
                        // 運転遮断を実施
                        m_testToolLib.SetDriveState(icInfo.Address, eDriveState.Off);
                    }
                }
            }
            finally
            {
                // 一時停止中の監視を再開して、運転監視を終了
                m_opeMonManager.ResumeOperationMonitor(this);
                m_opeMonManager.EndOperationMonitor();

                m_compeledObj.Set();
            }
        }

        /// <summary>
        /// 初期フロー 室外機 ファン運転のみ の処理を行います。
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        private void preFwc(OCInfo ocInfo)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            int attributeCode;
            int modelCode;
            // ユニット属性確認命令 2004H 送信
            if (!m_testToolLib.MonitorUnitAttribute(ocInfo.Address, out attributeCode, out modelCode))
            {
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.Failed);
                // A failed attribute query ends the flow with a communication error for the
                // outdoor address.
                throw new CommErrorException(ocInfo.Address);
            }
            outputLog(methodName, ocInfo.Address, $"{LogMsgConsts.Action.MonitorUnitAttribute}: ModelCode={modelCode:X4}");

            // 室外機情報のタイプ設定
            m_ocType = eOcType._None;
            // R2 is tested before Y, so a unit that matches both checks is treated as R2.
            if (TestToolLibrary.IsR2OutdoorUnit(attributeCode, modelCode))
            {
                m_ocType = eOcType.R2;
            }
            else if (TestToolLibrary.IsYOutdoorUnit(attributeCode, modelCode))
            {
                m_ocType = eOcType.Y;
            }

            // 判定対象外であればその旨をログに記録
            if (m_ocType == eOcType._None)
            {
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.NotSuitableType);
                // Units that are neither R2 nor Y stop here with NotTargetUnitException, before
                // any connection query or command.
                throw new NotTargetUnitException();
            }
            outputLog(methodName, ocInfo.Address, LogMsgConsts.Action.OutdoorUnitType + ":" + m_ocType.ToString());


            ConnectInfo connectInfo;
            // 接続台数確認モニタ PMV300H 送信
            if (!m_testToolLib.MonitorConnectionInfo(ocInfo.Address, out connectInfo))
            {
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.Failed);
                throw new CommErrorException(ocInfo.Address);
            }
            outputLog(methodName, ocInfo.Address, LogMsgConsts.Action.MonitorConnectionInfo + ":"
                + string.Join(",", connectInfo.UnitList.Select(p => $"{p.AttributeCode.ToString("X4")}->{p.Address.ToString()}").ToArray()));
            checkAbortion();

            // Sorts each connected unit by attribute code: 0x009B goes to the OS list, 0x0084 and
            // 0x00A6 go to the BC list, and any other code goes to the IC list only when
            // IsTargetIndoorUnit accepts it, otherwise it is dropped. Entries are appended to
            // ocInfo's lists, which are not cleared here.
            foreach (Units unit in connectInfo.UnitList)
            {
                switch (unit.AttributeCode)
                {
                    case 0x009B:
                        ocInfo.OSInfoList.Add(new OSInfo(unit.Address, unit.AttributeCode));
                        continue;
                    case 0x0084:
                    case 0x00A6:
                        ocInfo.BCInfoList.Add(new BCInfo(unit.Address, unit.AttributeCode));
                        continue;
                    default:
                        // 対象の室内機ならリストに追加
                        if (TestToolLibrary.IsTargetIndoorUnit(unit.AttributeCode))
                        {
                            ocInfo.ICInfoList.Add(new ICInfo(unit.Address, unit.AttributeCode));
                        }
                        continue;
                }
            }

            // 室内機がなければNG。
            if (!ocInfo.ICInfoList.Any())
            {
                // An outdoor unit with no accepted indoor unit fails, which also gives later code
                // a non-empty IC list for the capacity Max and the on/off loops.
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.NotExistIc);
                throw new FailureException();
            }

            // 室外機 パターンR2 で親機が未接続であればNG
            if ((m_ocType == eOcType.R2) && (!ocInfo.BCInfoList.Any()) )
            {
                // R2 needs at least one BC unit because fwc_R2 and waitFTimer read the first entry
                // of BCInfoList.
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.NotExistBC);
                throw new FailureException();
            }


            // Indoor units are switched off one at a time; the first failed send throws, and the
            // later units are left untouched.
            foreach (ICInfo icInfo in ocInfo.ICInfoList)
            {
                // 運転遮断命令 7F01H 送信
                if(!m_testToolLib.SetDriveState(icInfo.Address, eDriveState.Off))
                {
                    outputLog(methodName, icInfo.Address, LogMsgConsts.eMessage.Failed);
                    throw new CommErrorException(icInfo.Address);
                }
                outputLog(methodName, icInfo.Address, LogMsgConsts.eMessage.Finish);

            }

            // 室外機ファン運転命令 7F80H 送信
            if (!m_testToolLib.OperateFan(ocInfo.Address, eFanOperation.SetValueAndFix, 1, TestToolParameter.FWC_OcFanOperationValue))
            {
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.Failed);
                throw new CommErrorException(ocInfo.Address);
            }
            // Success log for the outdoor fan command; the fan now runs fixed at
            // FWC_OcFanOperationValue until fwc sets it to 0 on an out-of-range temperature.
            outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.Finish);
        }
        /// <summary>
        ///呼吸確認を行います。
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        private void fwc(OCInfo ocInfo)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            // 室外機ファン運転命令実行直後で呼吸確認範囲外でも室外温度が上昇している場合があるため待機する
            m_waitObj.WaitOne(TestToolParameter.FWC_WaitSec_AfterOcFanOperation * 1000);
            // The wait above takes milliseconds, hence the factor 1000; the abort check right
            // after it catches an abort requested during the wait.
            checkAbortion();

            // 室外温度モニタ を実施
            if (!m_testToolLib.MonitorOutdoorTemp(ocInfo.Address, out m_tao))
            {
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.Failed);
                throw new CommErrorException(ocInfo.Address);
            }
            // m_tao is kept in a field because fwc_R2 uses it again to choose cool or heat and in
            // its heat-side difference.
            outputLog(methodName, ocInfo.Address, LogMsgConsts.Action.MonitorOutdoorTemp + ":" + m_tao);
            checkAbortion();

            // 室外温度が範囲内か確認
            double taoUpperLimit;
            double taoLowerLimit;

            // Limits are chosen per unit type, and any type other than R2 uses the Y limits.
            if (m_ocType == eOcType.R2)
            {
                taoUpperLimit = TestToolParameter.FWC_TaoUpperLimit_R2;
                taoLowerLimit = TestToolParameter.FWC_TaoLowerLimit_R2;
            }
            else
            {
                taoUpperLimit = TestToolParameter.FWC_TaoUpperLimit_Y;
                taoLowerLimit = TestToolParameter.FWC_TaoLowerLimit_Y;
            }

            // Both limits are inclusive: with a lower limit of 0 and an upper limit of 40,
            // readings of 0 and 40 pass while 40.5 fails.
            if ((taoLowerLimit > m_tao) || (m_tao > taoUpperLimit))
            {
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.OutofRange +
                    $": taoLowerLimit = {taoLowerLimit}, taoUpperLimit = {taoUpperLimit}");
                // The outdoor fan is commanded to value 0 before failing with OutTempError; the
                // result of this command is not checked.
                m_testToolLib.OperateFan(ocInfo.Address, eFanOperation.SetValueAndFix, 1, 0);
                throw new FailureException(eErrorCodes.OutTempError);
            }

            // Dispatches to the type-specific check, which stores the starting temperature in
            // m_thicliPoff and switches the indoor units on.
            if (m_ocType == eOcType.R2)
            {
                fwc_R2(ocInfo);
            }
            else
            {
                fwc_Y(ocInfo);
            }
        }

        /// <summary>
        /// 室外機 パターンR2 の 呼吸確認を行います。
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        private void fwc_R2(OCInfo ocInfo)
        {
            bool allSendOK = true;
            string methodName = MethodBase.GetCurrentMethod().Name;

            // Only the first BC unit is read; for R2, preFwc has already made sure this list is
            // not empty.
            BCInfo bcInfo = ocInfo.BCInfoList.First();
            // スタート時の親機室内熱交温度を取得
            double startTbcexhruns = getBcThValue(methodName, bcInfo);

            // スタート時室外温度に応じてCOOL・HEATを選択し、その温度にて判定を行う
            if (m_tao > TestToolParameter.FWC_TaoThreshold_R2)
            {
                // Only a reading strictly above FWC_TaoThreshold_R2 selects cool; a reading equal
                // to the threshold goes to the heat branch.
                outputLog(methodName, bcInfo.Address, LogMsgConsts.eMessage.JudgeCool, TestToolParameter.FWC_TaoThreshold_R2);

                m_Errflag_mw = eFlag_mw_Values._1_Cool;

                // Cool requires the starting BC temperature to be at least FWC_ThicliThreshold_R2;
                // lower values fail with TempError.
                if (startTbcexhruns < TestToolParameter.FWC_ThicliThreshold_R2)
                {
                    outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.OutofBCThlicli_R2Cool, TestToolParameter.FWC_ThicliThreshold_R2);
                    throw new FailureException(eErrorCodes.TempError);
                }
            }
            else
            {
                outputLog(methodName, bcInfo.Address, LogMsgConsts.eMessage.JudgeHeat, TestToolParameter.FWC_TaoThreshold_R2);

                m_Errflag_mw = eFlag_mw_Values._2_Heat;

                // Heat compares the gap between the outdoor and BC temperatures with the same
                // threshold: m_tao 10 and a BC reading of 2 give 8, which fails with a threshold
                // of 5 and passes with a threshold of 8.
                if ((m_tao - startTbcexhruns) > TestToolParameter.FWC_ThicliThreshold_R2)
                {
                    outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.OutofBCThlicli_R2Heat, TestToolParameter.FWC_ThicliThreshold_R2);
                    throw new FailureException(eErrorCodes.TempError);
                }
            }

            // Baseline that waitFTimer later compares with m_thicli.
            m_thicliPoff = startTbcexhruns;
            outputLog(methodName, ocInfo.Address, $"thicliPoff:{m_thicliPoff}");

            // 通常の呼吸確認
            foreach (ICInfo icInfo in ocInfo.ICInfoList)
            {
                // The single & operators send all three commands even if an earlier one fails, and
                // the combined result is folded into allSendOK; because a false value throws at
                // once, allSendOK in effect reflects only the current unit.
                allSendOK &= m_testToolLib.SetDriveState(icInfo.Address, eDriveState.On) 
                    & m_testToolLib.SetDriveMode(icInfo.Address, getDriveMode(m_Errflag_mw)) 
                    & m_testToolLib.OperateFanSpeedFix(icInfo.Address, eFixRelease.Fix, eFanSpeedValue.Stop);
                if (!allSendOK)
                {
                    outputLog(methodName, icInfo.Address, LogMsgConsts.eMessage.Failed);
                    throw new CommErrorException(icInfo.Address);
                }
                
                outputLog(methodName, icInfo.Address, LogMsgConsts.eMessage.Finish);
                checkAbortion();
            }
        }

        /// <summary>
        /// flag_mw から教示ツールのドライブモードに変換します。
        /// </summary>
        /// <param name="value">教示ツールのドライブモードへ変換するflag_mwの値</param>
        /// <returns>教示ツールのドライブモードの値を返します。</returns>
        private eDriveMode getDriveMode(eFlag_mw_Values value)
        {
            // Any value other than _1_Cool maps to Heat.
            return (value == eFlag_mw_Values._1_Cool) ?
                eDriveMode.Cool : eDriveMode.Heat;
        }

        /// <summary>
        /// 室外機 パターンR2以外 の 呼吸確認を行います。
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        private void fwc_Y(OCInfo ocInfo)
        {
            bool allSendOK = true;
            string methodName = MethodBase.GetCurrentMethod().Name;

            // スタート時の室内熱交温度を取得
            double startTbcexhruns = getThicliValue(methodName, ocInfo);

            // Y units always use cool mode and need a starting temperature of at least
            // FWC_TICLThreshold_Y; an equal value passes, while a lower value fails with TempError
            // before any unit is switched on.
            if (startTbcexhruns >= TestToolParameter.FWC_TICLThreshold_Y)
            {
                // Stored only on the passing path, as the baseline for waitFTimer.
                m_thicliPoff = startTbcexhruns;

                foreach (ICInfo icInfo in ocInfo.ICInfoList)
                {
                    // As in fwc_R2, all three commands are sent for each unit before the combined
                    // result is checked.
                    allSendOK &= m_testToolLib.SetDriveState(icInfo.Address, eDriveState.On) 
                        & m_testToolLib.SetDriveMode(icInfo.Address, eDriveMode.Cool) 
                        & m_testToolLib.OperateFanSpeedFix(icInfo.Address, eFixRelease.Fix, eFanSpeedValue.Stop);
                    if (!allSendOK)
                    {
                        outputLog(methodName, icInfo.Address, LogMsgConsts.eMessage.Failed);
                        throw new CommErrorException(icInfo.Address);
                    }

                    outputLog(methodName, icInfo.Address, LogMsgConsts.eMessage.Finish);
                    checkAbortion();
                }
            }
            else
            {
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.OutofTHICL_Y, TestToolParameter.FWC_TICLThreshold_Y);
                throw new FailureException(eErrorCodes.TempError);
            }
        }


        /// <summary>
        /// 室外機 確認対象室内機群 の 室内熱交温度モニタの処理を行います。
        /// </summary>
        /// <param name="logName">呼び出し元メソッド名</param>
        /// <param name="bcInfo">親機情報</param>
        /// <returns>室外機 確認対象室内機群 の 室内熱交温度を返します。</returns>
        private double getBcThValue(string logName, BCInfo bcInfo)
        {
            // Used both for the starting value in fwc_R2 and for the later value in waitFTimer, so
            // both readings come from the same BC query.
            double tBcExhRuns;

            // 冷媒サイクルシステム温度（HEX運転ON時）モニタ 群の対象の任意の室内熱交温度取得
            if (!m_testToolLib.MonitorBcTh15(bcInfo.Address, out tBcExhRuns))
            {
                outputLog(logName, bcInfo.Address, LogMsgConsts.eMessage.Failed);
                throw new CommErrorException(bcInfo.Address);
            }
            outputLog(logName, bcInfo.Address, LogMsgConsts.Action.MonitorBcTh15 + ":" + tBcExhRuns);
            checkAbortion();

            return tBcExhRuns;
        }

        /// <summary>
        /// 室外機 パターンR2以外 の 室内熱交温度モニタの処理を行います。
        /// </summary>
        /// <param name="logName">呼び出し元メソッド名</param>
        /// <param name="ocInfo">室外機情報</param>
        /// <returns>室外機 パターンR2以外 の 室内熱交温度を返します。</returns>
        private double getThicliValue(string logName, OCInfo ocInfo)
        {
            // Maps each indoor unit to its reported capacity; because it assigns through the
            // indexer, a repeated ICInfo keeps only its last capacity.
            Dictionary<ICInfo, int> capacityDic = new Dictionary<ICInfo, int>();

            // 能力値モニタ を使用して 接続 室内機 の 能力値取得
            int capacity = 0;
            foreach (ICInfo icInfo in ocInfo.ICInfoList)
            {
                // capacity is shared across the loop and passed by ref, and the value stored is
                // whatever it holds after a successful call.
                if (!m_testToolLib.MonitorCapacity(icInfo.Address, ref capacity))
                {
                    outputLog(logName, icInfo.Address, LogMsgConsts.eMessage.Failed);
                    throw new CommErrorException(icInfo.Address);
                }
                capacityDic[icInfo] = capacity;

                checkAbortion();
            }

            // 能力の最大値を格納
            var capacityMax = capacityDic.Values.Max();
            // 能力が最大の機器の中でアドレスが最小の機器
            var icInfoCapacityMax = capacityDic.Where(a => a.Value == capacityMax).Min(a => a.Key);

            // 冷媒系統温度モニタ を使用し、対象室内機の最大能力機器へ 運転状態モニタ群指定時の室内機群対象熱交温度（TH15）を取得
            double thicli;
            // For example, capacities of 28, 56 and 56 leave the two 56 units, and the one that
            // Min ranks lowest by ICInfo's ordering is queried with region Group and index 0.
            if (!m_testToolLib.MonitorRefSystemTemp(icInfoCapacityMax.Address, eRefSysTempMonitorRegion.Group, 0, out thicli))
            {
                outputLog(logName, icInfoCapacityMax.Address, LogMsgConsts.eMessage.Failed);
                throw new CommErrorException(icInfoCapacityMax.Address);
            }
            outputLog(logName, icInfoCapacityMax.Address, LogMsgConsts.Action.MonitorRefSystemTemp + ":" + thicli);
            checkAbortion();

            return thicli;
        }



        /// <summary>
        /// Fタイマ起動待ち の処理を行います。
        /// </summary>
        /// <param name="ocInfo">室外機情報</param>
        private void waitFTimer(OCInfo ocInfo)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            // waitSw measures time since the compressor first reported a frequency above 0; it is
            // started but never stopped, so later Start calls have no effect and its elapsed time
            // only grows.
            Stopwatch waitSw = new Stopwatch();
            // Fタイマ起動できなかった時はタイムアウトとする
            Stopwatch timeOutSw = new Stopwatch();
            // timeOutSw runs from the first poll and is never reset, so
            // FWC_TimeoutSec_ForFTimerStart limits the whole loop, including time already counted
            // by waitSw.
            timeOutSw.Start();

            // Set when the outdoor unit reports an error suspend or Stop mode; it decides which
            // branch the final judgement takes.
            bool F_OFF = false;
            // Filled by MonitorErrorCode after the loop, where it is passed by ref.
            string errorCode = null;

            while (true)
            {
                OCControlMode ctrlMode;
                // 室外機制御モード監視 を送信し、制御モードは停止中モードか確認
                if (m_testToolLib.MonitorControlMode(ocInfo.Address, out ctrlMode))
                {
                    // A failed control-mode query is ignored, and polling continues with the
                    // frequency check.
                    F_OFF = ctrlMode.IsErrorSuspend || (ctrlMode.CtrlMode == eControlMode.Stop);
                    outputLog(methodName, ocInfo.Address, $" {LogMsgConsts.Action.MonitorControlMode}: IsErrorSuspend={ctrlMode.IsErrorSuspend}, IsStopMode={(ctrlMode.CtrlMode == eControlMode.Stop)}");
                    if (F_OFF)
                    {
                        outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.F_TimerStops);
                        break;
                    }
                }
                checkAbortion();

                // 圧縮機周波数ステータスモニタ を送信し、圧縮機 周波数要求値 が 0 より大きければ Waitタイマを起動
                int compFreqStatus;
                // Likewise, a failed frequency query neither starts the wait timer nor fails the
                // check.
                if (m_testToolLib.MonitorCompFreqStatus(ocInfo.Address, 0, out compFreqStatus))
                {
                    outputLog(methodName, ocInfo.Address, $" {LogMsgConsts.Action.MonitorCompFreqStatus}: FreqStatus={compFreqStatus}\tWaitTimer={(int)waitSw.Elapsed.TotalSeconds}");

                    if (compFreqStatus > 0)
                    {
                        waitSw.Start();
                    }
                    else if (waitSw.Elapsed.TotalSeconds > 0)
                    {
                        outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.FreqStopAfterWaitTimer);
                        throw new FailureException(eErrorCodes.Timeout);
                    }
                }

                // ウエイト時間が経過したらループを抜ける
                if (waitSw.Elapsed.TotalSeconds > TestToolParameter.FWC_WaitSec_AfterFTimerStart)
                {
                    // Normal exit: the wait timer passed FWC_WaitSec_AfterFTimerStart while the
                    // unit was still running, so F_OFF stays false.
                    break;
                }
                // Fタイマが起動されないままタイムアウトした場合、試運転を中断する
                if (timeOutSw.Elapsed.TotalSeconds >= TestToolParameter.FWC_TimeoutSec_ForFTimerStart)
                {
                    outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.NotStartTimer_Timeout);

                    // 運転状態監視を再開して、次サイクルまで待つ
                    outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.Waiting);
                    // Before failing, the monitor runs for one cycle, using the same pattern as in
                    // Run.
                    m_opeMonManager.ResumeOperationMonitor(this);
                    m_opeMonManager.WaitSpecifiedCycles(1, m_waitObj);
                    m_opeMonManager.PauseOperationMonitor(this);

                    checkAbortion();

                    // タイムアウトとして例外を発出
                    throw new FailureException(eErrorCodes.Timeout);
                }

                // 規定時間待機
                m_waitObj.WaitOne(TestToolParameter.FWC_CycleSec_OcFrequencyMonitor * 1000);
                // Polls every FWC_CycleSec_OcFrequencyMonitor seconds; with 5-second polls and a
                // 60-second wait, the loop ends on the first check after 60 seconds of compressor
                // run.
                checkAbortion();
            }

            // 室外機 パターンR2 は 親機室内熱交温度を、
            // 室外機 パターンR2以外 は 能力が最大の室内機の室内熱交温度（TH15）を取得
            if (m_ocType == eOcType.R2)
            {
                // R2 reads the same BC value that fwc_R2 stored as m_thicliPoff; other types
                // repeat the capacity selection in getThicliValue.
                BCInfo bcInfo = ocInfo.BCInfoList.First();
                m_thicli = getBcThValue(methodName, bcInfo);
            }
            else
            {
                m_thicli = getThicliValue(methodName, ocInfo);
            }

            outputLog(methodName, ocInfo.Address, "m_thicli:" + m_thicli);

            // エラーコードモニタを送信し、コードを取得
            if (!m_testToolLib.MonitorErrorCode(ocInfo.Address, ref errorCode))
            {
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.Failed);
                throw new CommErrorException(ocInfo.Address);
            }
            outputLog(methodName, ocInfo.Address, LogMsgConsts.Action.MonitorErrorCode + ":" + errorCode);
            checkAbortion();

            var isOK = (!F_OFF) && (m_thicliPoff - m_thicli < TestToolParameter.FWC_TempDiffThreshold);

            var isNG = F_OFF && isNGErrorCode(errorCode);


            if (isOK || isNG)
            {
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.NG);
                if (!isOK)
                {
                    outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.CriterionNotMet + TestToolParameter.FWC_TempDiffThreshold + 
                        " 以下である必要があります。(m_thicliPoff-m_thicli)");
                }
                if (!isNG)
                {
                    outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.BCSuspendedNorm + $"ErrorCode:{errorCode}");
                }

                // FwcStatusにNG判定を格納
                m_testStatus.FwcStatus.SetOcState(ocInfo.Address, eState.Finished_NG);

            }
            else
            {
                outputLog(methodName, ocInfo.Address, LogMsgConsts.eMessage.OK);

                // FwcStatusにOK判定を格納
                m_testStatus.FwcStatus.SetOcState(ocInfo.Address, eState.Finished_OK);
            }
        }

        /// <summary>
        /// エラーコードがNG判定対象か確認します。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>NG判定対象であれば true を返します。</returns>
        private bool isNGErrorCode(string errorCode)
        {
            // Tests whether the exact reported code string is in the FWC_NGErrorCodes collection.
            return TestToolParameter.FWC_NGErrorCodes.Contains(errorCode);
        }
    }
}
