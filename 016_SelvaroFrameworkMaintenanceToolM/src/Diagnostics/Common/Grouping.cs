/*
 * Works out which indoor units belong together in groups over the Mnet link and can hand them
 * group numbers. Start and JudgeGroupStart keep one list of ungrouped units and pass it through a
 * fixed series of strategies. Each strategy groups what it can and leaves the rest: stored group
 * numbers on units with an SC, the attribute-18 remote controller in the connection info, and
 * finally active tests that change a unit's operation, read it back and later restore it. The IC
 * and LC tests run on two tasks at once and take turns on LockObj. Progress goes out through a
 * stack of nested percentage bands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.CommandSender;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common
{
    /// <summary>
    /// グルーピングの処理を行います。
    /// </summary>
    public class Grouping
    {
        /// <summary>
        /// Duration argument sent with both the prohibition set request and the release request.
        /// </summary>
        private const int OperationProhibitMinutes = 60;

        /// <summary>
        /// Supplies the monitor manager used for every poll and the unit attribute table that
        /// addresses are looked up in.
        /// </summary>
        protected MainteToolNetLibrary m_mtNetLibrary;
        /// <summary>
        /// Serves as an interruptible sleep: WaitOne blocks for WaitSecAfterSend seconds after
        /// settings are sent, but returns at once if the event is set.
        /// </summary>
        private System.Threading.ManualResetEvent m_waitObj;
        /// <summary>
        /// Receives one line per failed command and the address summaries written after each
        /// grouping stage.
        /// </summary>
        private ILogOutput m_processLog;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="mtLib"></param>
        /// <param name="waitObj"></param>
        public Grouping(MainteToolNetLibrary mtLib, System.Threading.ManualResetEvent waitObj)
        {
            m_mtNetLibrary = mtLib;
            m_waitObj = waitObj;
            // Default settle time of 30 seconds, used by doGrouping and the LC loop before units
            // are read back.
            this.WaitSecAfterSend = 30;
            m_processLog = LogManager.GetLogOutputInstance(LogType.PROCESS);
            // Restorer that SaveSettings fills and RestoreSettings replays, keyed by unit address.
            this.m_driveDataRestorer = new DriveDataRestorer(m_mtNetLibrary);
            // Created once and only ever appended to, so warnings pile up across repeated
            // JudgeGroupStart calls on the same instance.
            this.Warnings = new List<Warning>();
        }

        /// <summary>
        /// 送信遅延時間を秒で取得・設定します。
        /// </summary>
        public int WaitSecAfterSend { get; set; }

        /// <summary>
        /// グルーピング全体の進捗が更新された時に発生します。
        /// </summary>
        public event EventHandler<GroupingEventArgs> Progress;

        /// <summary>
        /// グルーピング時に以上が発生した旨の情報を取得します。
        /// </summary>
        public List<Warning> Warnings { get; set; }

        /// <summary>
        /// 処理が中止されているかどうかを監視するメソッドを取得・設定します。
        /// </summary>
        public event Action checkAbortion = delegate { };

        /// <summary>カレントグルーピング中のフリーアドレス監視データ</summary>
        private Dictionary<int, sendData> m_sendDataTable = new Dictionary<int, Grouping.sendData>() {
            #region 設定データ
            {   1, new Grouping.sendData(eDriveState.On , eDriveMode.Cool,19.0)},
            {   2, new Grouping.sendData(eDriveState.On , eDriveMode.Cool,20.0)},
            {   3, new Grouping.sendData(eDriveState.On , eDriveMode.Cool,21.0)},
            {   4, new Grouping.sendData(eDriveState.On , eDriveMode.Cool,22.0)},
            {   5, new Grouping.sendData(eDriveState.On , eDriveMode.Cool,23.0)},
            {   6, new Grouping.sendData(eDriveState.On , eDriveMode.Cool,24.0)},
            {   7, new Grouping.sendData(eDriveState.On , eDriveMode.Cool,25.0)},
            {   8, new Grouping.sendData(eDriveState.On , eDriveMode.Cool,26.0)},
            {   9, new Grouping.sendData(eDriveState.On , eDriveMode.Cool,27.0)},
            {  10, new Grouping.sendData(eDriveState.On , eDriveMode.Cool,28.0)},
            {  11, new Grouping.sendData(eDriveState.On , eDriveMode.Cool,29.0)},
            {  12, new Grouping.sendData(eDriveState.On , eDriveMode.Cool,30.0)},
            // 除湿の部
            {  13, new Grouping.sendData(eDriveState.On , eDriveMode.Dry,19.0)},
            {  14, new Grouping.sendData(eDriveState.On , eDriveMode.Dry,20.0)},
            {  15, new Grouping.sendData(eDriveState.On , eDriveMode.Dry,21.0)},
            {  16, new Grouping.sendData(eDriveState.On , eDriveMode.Dry,22.0)},
            {  17, new Grouping.sendData(eDriveState.On , eDriveMode.Dry,23.0)},
            {  18, new Grouping.sendData(eDriveState.On , eDriveMode.Dry,24.0)},
            {  19, new Grouping.sendData(eDriveState.On , eDriveMode.Dry,25.0)},
            {  20, new Grouping.sendData(eDriveState.On , eDriveMode.Dry,26.0)},
            {  21, new Grouping.sendData(eDriveState.On , eDriveMode.Dry,27.0)},
            {  22, new Grouping.sendData(eDriveState.On , eDriveMode.Dry,28.0)},
            {  23, new Grouping.sendData(eDriveState.On , eDriveMode.Dry,29.0)},
            {  24, new Grouping.sendData(eDriveState.On , eDriveMode.Dry,30.0)},
            // 冷房の部
            {  25, new Grouping.sendData(eDriveState.Off, eDriveMode.Cool,19.0)},
            {  26, new Grouping.sendData(eDriveState.Off, eDriveMode.Cool,20.0)},
            {  27, new Grouping.sendData(eDriveState.Off, eDriveMode.Cool,21.0)},
            {  28, new Grouping.sendData(eDriveState.Off, eDriveMode.Cool,22.0)},
            {  29, new Grouping.sendData(eDriveState.Off, eDriveMode.Cool,23.0)},
            {  30, new Grouping.sendData(eDriveState.Off, eDriveMode.Cool,24.0)},
            {  31, new Grouping.sendData(eDriveState.Off, eDriveMode.Cool,25.0)},
            {  32, new Grouping.sendData(eDriveState.Off, eDriveMode.Cool,26.0)},
            {  33, new Grouping.sendData(eDriveState.Off, eDriveMode.Cool,27.0)},
            {  34, new Grouping.sendData(eDriveState.Off, eDriveMode.Cool,28.0)},
            {  35, new Grouping.sendData(eDriveState.Off, eDriveMode.Cool,29.0)},
            {  36, new Grouping.sendData(eDriveState.Off, eDriveMode.Cool,30.0)},
            {  37, new Grouping.sendData(eDriveState.Off, eDriveMode.Dry,19.0)},
            {  38, new Grouping.sendData(eDriveState.Off, eDriveMode.Dry,20.0)},
            {  39, new Grouping.sendData(eDriveState.Off, eDriveMode.Dry,21.0)},
            {  40, new Grouping.sendData(eDriveState.Off, eDriveMode.Dry,22.0)},
            {  41, new Grouping.sendData(eDriveState.Off, eDriveMode.Dry,23.0)},
            {  42, new Grouping.sendData(eDriveState.Off, eDriveMode.Dry,24.0)},
            {  43, new Grouping.sendData(eDriveState.Off, eDriveMode.Dry,25.0)},
            {  44, new Grouping.sendData(eDriveState.Off, eDriveMode.Dry,26.0)},
            {  45, new Grouping.sendData(eDriveState.Off, eDriveMode.Dry,27.0)},
            {  46, new Grouping.sendData(eDriveState.Off, eDriveMode.Dry,28.0)},
            {  47, new Grouping.sendData(eDriveState.Off, eDriveMode.Dry,29.0)},
            {  48, new Grouping.sendData(eDriveState.Off, eDriveMode.Dry,30.0)},
            // 自動の部
            {  49, new Grouping.sendData(eDriveState.On , eDriveMode.Auto,19.0)},
            {  50, new Grouping.sendData(eDriveState.On , eDriveMode.Auto,20.0)},
            #endregion
        };

        /// <summary>
        /// Nested progress bands. JudgeGroupStart pushes 11–99 and
        /// groupByAirConditioningGroupMonitorResult pushes 3–98 inside it, so a percentage reported
        /// deep in the tests is scaled twice before Progress sees it. Push and Pop are paired
        /// through try/finally, which keeps the stack balanced when a step throws.
        /// </summary>
        private progDivStack m_pDiv = new progDivStack();

        /// <summary>
        /// グルーピング処理を開始します。
        /// </summary>
        /// <param name="ocToIcDict">室外機アドレスから室内機アドレスにつながるディクショナリ</param>
        /// <returns>グルーピング結果</returns>
        public IEnumerable<indoorGroupInfo> Start(Dictionary<int, IEnumerable<int>> ocToIcDict)
        {
            // Each outdoor-to-indoor pair becomes one indoorInfo. This list is then shrunk in
            // place by every strategy below.
            List<indoorInfo> notGroupedIndoors = indoorInfo.Create(m_mtNetLibrary, ocToIcDict);
            List<indoorGroupInfo> groupingResult = new List<indoorGroupInfo>();

            // Order matters. Each strategy sees only units the earlier ones left ungrouped and
            // free of communication errors. The helper first drops errored units, adds the
            // strategy's groups, then drops every unit now found among a group's error-free
            // members, and finally drops units that the strategy flagged with an error.
            groupByGroupMonitorResultIfNeed(groupingResult, notGroupedIndoors, this.groupByGroupMonitorResult);
            groupByGroupMonitorResultIfNeed(groupingResult, notGroupedIndoors, this.groupByRemoconAddress);
            // This path assigns no group numbers, so groups from the remote-controller and
            // operation strategies come back with number 0.
            groupByGroupMonitorResultIfNeed(groupingResult, notGroupedIndoors, this.doGrouping);

            return groupingResult;
        }

        /// <summary>
        /// グループ判定を開始します。
        /// </summary>
        /// <param name="indoorList">対象室内機アドレスリスト</param>
        /// <param name="usedGroupNoList">利用グループNoリスト</param>
        /// <param name="isScMeOnly">室内機ME接続専用フラグ</param>
        /// <returns>グルーピング結果</returns>
        public IEnumerable<indoorGroupInfo> JudgeGroupStart(IEnumerable<int> indoorList, IEnumerable<int> usedGroupNoList, bool isScMeOnly)
        {
            // CreateForGrouping also sets IsInterlockedLC, which groupByInterlockedLC relies on
            // later.
            List<indoorInfo> indoors = indoorInfo.CreateForGrouping(m_mtNetLibrary, indoorList);
            // A separate list so removals leave indoors intact; checkWarning and the all-OK test
            // at the end need every unit, grouped or failed.
            List<indoorInfo> notGroupedIndoors = indoors.ToList();
            List<indoorGroupInfo> groupingResult = new List<indoorGroupInfo>();

            try
            {
                //処理進捗
                this.OnProgress(0);

                //監視結果でグルーピング
                groupByGroupMonitorResultIfNeed(groupingResult, notGroupedIndoors, this.groupByGroupMonitorResult);
                // Logs the addresses of units grouped so far without error, then the ones still
                // remaining; the same text is reused after each stage.
                m_processLog.OutputLog("監視結果でグルーピング　グループ" + String.Join(",",
                             groupingResult.SelectMany(f => f.IndoorsWithNoError).Select(f => f.Me.Address)) + "　残り：" + String.Join(",", notGroupedIndoors.Select(f => f.Me.Address)));

                //リモコンアドレスでグルーピング
                groupByGroupMonitorResultIfNeed(groupingResult, notGroupedIndoors, this.groupByRemoconAddress);
                m_processLog.OutputLog("監視結果でグルーピング　グループ" + String.Join(",",
                             groupingResult.SelectMany(f => f.IndoorsWithNoError).Select(f => f.Me.Address)) + "　残り：" + String.Join(",", notGroupedIndoors.Select(f => f.Me.Address)));

                //通信確認のみ
                if (isScMeOnly)
                {
                    // In this mode the active tests are skipped. Every remaining unit becomes a
                    // group of one, and numbers are assigned without checking communication
                    // errors.
                    addIndoorGroup(groupingResult, notGroupedIndoors);
                    setGroupNo(groupingResult, usedGroupNoList);
                    return groupingResult;
                }
                          
                //ルームコン連動LCのグルーピング
                groupByGroupMonitorResultIfNeed(groupingResult, notGroupedIndoors, this.groupByInterlockedLC);
                m_processLog.OutputLog("監視結果でグルーピング　グループ" + String.Join(",",
                             groupingResult.SelectMany(f => f.IndoorsWithNoError).Select(f => f.Me.Address)) + "　残り：" + String.Join(",", notGroupedIndoors.Select(f => f.Me.Address)));

                //運転状態によるグルーピング
                this.OnProgress(10);
                // Progress from the operation tests lands in 11–99 of the overall figure; an inner
                // 50 becomes 11 + 0.88 × 50 = 55.
                m_pDiv.Push(11, 99);
                try
                {
                    //IC・LCは運転状態を変えてグループ化
                    var supported = new List<indoorInfo>(notGroupedIndoors.Where(f => f.Me.AttributeCode == 128 || f.Me.AttributeCode == 129));
                    notGroupedIndoors.RemoveAll(f => supported.Contains(f));
                    groupByAirConditioningGroupMonitorResult(groupingResult, supported);
                }
                finally
                {
                    // Restores the stack to empty so later reports are no longer scaled.
                    m_pDiv.Pop();
                }

                //残りはグループ化
                foreach (indoorInfo indoorinfo in notGroupedIndoors.Distinct())
                {
                    groupingResult.Add(new indoorGroupInfo(0, new indoorInfo[] { indoorinfo }));
                }

                //すべての室内機が正常に通信OKならグループ番号をセットしていく
                if (indoors.All(f => f.IsCommError == false))
                {
                    setGroupNo(groupingResult, usedGroupNoList);
                }

                return groupingResult;
            }
            finally
            {
                // Runs even when a step throws, for example on abortion, so warnings reflect
                // whatever restores were attempted.
                checkWarning(indoors);
                // The band stack is empty again here, so 100 is reported unscaled.
                this.OnProgress(100);
            }
        }


        /// <summary>
        /// 警告情報を探します。
        /// </summary>
        /// <param name="indoors">室内機アドレス</param>
        private void checkWarning(IEnumerable<indoorInfo> indoors)
        {
            // The flags are bool?, so only units explicitly set to false produce a warning; null
            // means the step never touched that unit. Each kind is added at most once per call.
            if (indoors.Any(f => f.IsProhibionRestored == false)) { this.Warnings.Add(new Warning(WarningKinds.RcProhibitionError, "リモコン禁止解除に失敗した室内機があります")); }
            if (indoors.Any(f => f.IsOperationRestored == false)) { this.Warnings.Add(new Warning(WarningKinds.RestoreError, "運転状態復旧に失敗した室内機があります")); }
            if (indoors.Any(f => f.IsGroupSettingOK == false)) { this.Warnings.Add(new Warning(WarningKinds.GroupSettingError, "当社グループ設定に失敗した室内機があります")); }
        }

        /// <summary>
        /// リモコン操作禁止設定
        /// </summary>
        /// <param name="notGroupedIndoors">グルーピング未実施室内機リスト</param>
        /// <returns>成功かどうか</returns>
        public bool OperationProhibitionSet(List<indoorInfo> notGroupedIndoors)
        {
            // Units already marked with a communication error get no request.
            foreach (indoorInfo ic in notGroupedIndoors.Where(f => f.IsCommError == false))
            {
                SessionInfo si = MnetCommandsGenerator.OperationProhibitionSettingReq(ic.Me.Address,
                    eOperationProhibitionStatus.All,
                    OperationProhibitMinutes);

                // Sends the request and waits for the reply before moving to the next unit.
                string response = m_mtNetLibrary.MonManager.Polling(si.RequestCommand, si.SendAddress);
                ic.IsProhibionRestored = false; //設定したので禁止解除したかどうかはfalsになるはず
                if (MnetCommandsAnalyzer.OperationProhibitionSettingRes(response) == MnetCommandAnalyzerResult.NG_NoAnswer)
                {
                    // The first unanswered unit ends the loop. Units after it get no request and
                    // their flags are left unchanged.
                    ic.IsCommError = true;
                    m_processLog.OutputLog(String.Format("室内機アドレス {0} にリモコン操作禁止設定失敗。", ic.Me.Address));
                    return false;
                }
            }
            // True only when every eligible unit answered.
            return true;
        }

        /// <summary>
        /// リモコン操作禁止解除
        /// </summary>
        /// <param name="notGroupedIndoors">グルーピング未実施室内機リスト</param>
        /// <returns>成功かどうか</returns>
        public bool OperationProhibitionReset(List<indoorInfo> notGroupedIndoors)
        {
            // Only units whose prohibition was set (flag false) are released; null units are
            // skipped. A successful release sets the flag true, so calling this again retries only
            // the failures.
            foreach (indoorInfo ic in notGroupedIndoors.Where(f => f.IsProhibionRestored == false))
            {
                SessionInfo si = MnetCommandsGenerator.OperationProhibitionSettingReq(ic.Me.Address,
                    eOperationProhibitionStatus.None,
                    OperationProhibitMinutes);

                // Same request type as the set, with status None.
                if (MnetCommandsAnalyzer.OperationProhibitionSettingRes(m_mtNetLibrary.MonManager.Polling(si.RequestCommand, si.SendAddress))
                    == MnetCommandAnalyzerResult.NG_NoAnswer)
                {
                    m_processLog.OutputLog(String.Format("室内機アドレス {0} にリモコン操作禁止解除失敗。", ic.Me.Address));
                }
                else
                {
                    ic.IsProhibionRestored = true;
                }
            }
            // Always true; failures show up only in the flags and, through checkWarning, in
            // Warnings.
            return true;
        }


        /// <summary>
        /// 室内機の運転状態を保存する
        /// </summary>
        /// <param name="notGroupedIndoors">グルーピング未実施室内機リスト</param>
        /// <returns>成功かどうか</returns>
        public bool SaveSettings(List<indoorInfo> notGroupedIndoors)
        {
            try
            {
                // Results for all units go into one list that is not cleared per unit. Because the
                // method returns on the first false, any false in it belongs to the current unit.
                List<bool> b = new List<bool>();
                foreach (indoorInfo ic in notGroupedIndoors)
                {
                    //すべての室内機対象
                    b.Add(m_driveDataRestorer.Save_DriveOnOff(ic.Me.Address));

                    //IC限定
                    if (ic.Me.AttributeCode == 128)
                    {
                        // Mode and temperature are saved only for attribute-128 units; other units
                        // have just on/off saved.
                        b.Add(m_driveDataRestorer.Save_DriveOperationMode(ic.Me.Address));
                        b.Add(m_driveDataRestorer.Save_Temp(ic.Me.Address));
                    }

                    if (b.Any(f => f == false))
                    {
                        // Stops at the first failing unit and leaves later units unsaved.
                        // groupByAirConditioningGroupMonitorResult then skips the operation tests.
                        ic.IsCommError = true;
                        m_processLog.OutputLog(String.Format("室内機アドレス {0} 運転状態の保存失敗。", ic.Me.Address));
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                // Any exception becomes false. The caller then skips grouping but still runs
                // RestoreSettings.
                m_processLog.OutputLog("不正な例外発生。");
                return false;
            }
        }

        /// <summary>
        /// 室内機の運転状態を復旧する
        /// </summary>
        /// <param name="notGroupedIndoors">グルーピング未実施室内機リスト</param>
        /// <returns>成功かどうか</returns>
        public bool RestoreSettings(List<indoorInfo> notGroupedIndoors)
        {
            // Only units whose flag is false are restored, meaning their operation was changed by
            // monitorUnitSettings or setMasterParts; null units were never touched. Success sets
            // true, so a repeat call skips them.
            foreach (indoorInfo ic in notGroupedIndoors.Where(f => f.IsOperationRestored == false))
            {
                //すべての室内機対象
                if (m_driveDataRestorer.RestoreAll(ic.Me.Address))
                {
                    ic.IsOperationRestored = true;
                }
                else
                {
                    m_processLog.OutputLog(String.Format("室内機アドレス {0} 運転状態の復旧失敗。", ic.Me.Address));
                }
            }
            // Always true; failed restores are reported through the log and checkWarning.
            return true;
        }

        /// <summary>
        /// グループ番号を決定し、各室内機にグループ番号を設定する
        /// </summary>
        /// <param name="groups">グルーピング結果配列</param>
        /// <param name="usedGroupNo">利用グループ番号リスト</param>
        private void setGroupNoAndSend(IEnumerable<indoorGroupInfo> groups, IEnumerable<int> usedGroupNo)
        {
            // Numbers are settled for all groups before any is sent.
            setGroupNo(groups, usedGroupNo);

            // Sends in ascending address order and skips units already marked with a communication
            // error.
            foreach (indoorInfo targetIndoor in groups.SelectMany(f => f.IndoorsWithNoError).OrderBy(f => f.Me.Address))
            {
                // Looks up the group by membership, so a unit listed in two groups gets the number
                // of the first one.
                int groupNo = groups.First(f => f.IndoorsWithNoError.Contains(targetIndoor)).GroupNo;
                // Cleared before sending, so a unit whose send fails counts as a group-setting
                // failure in checkWarning.
                targetIndoor.IsGroupSettingOK = false;
                switch (SendGroupNo(targetIndoor.Me.Address, eGroupSetting.Set, groupNo))
                {
                    case MnetCommandAnalyzerResult.OK:
                        targetIndoor.IsGroupSettingOK = true;
                        break;
                    case MnetCommandAnalyzerResult.NG_BadAnswer:
                        m_processLog.OutputLog(String.Format("室内機アドレス {0} にグループ設定失敗。", targetIndoor.Me.Address));
                        break;
                    // No answer stops all remaining sends. Later units receive nothing and keep
                    // whatever flag they had.
                    case MnetCommandAnalyzerResult.NG_NoAnswer:
                        targetIndoor.IsCommError = true;
                        m_processLog.OutputLog(String.Format("室内機アドレス {0} にグループ設定応答なし。", targetIndoor.Me.Address));
                        return;
                }
            }
        }

        /// <summary>
        /// グループ番号未設定の室内機に対してグループ番号を設定する
        /// </summary>
        /// <param name="groups">グルーピング結果配列</param>
        /// <param name="usedGroupNo">利用グループ番号リスト</param>
        private void setGroupNo(IEnumerable<indoorGroupInfo> groups, IEnumerable<int> usedGroupNo)
        {
            //対象は0(未設定)
            var targets = groups.Where(f => f.GroupNo == 0);
            // Numbers already taken, from groups that have one plus the caller's list, with zero
            // dropped, sorted and without duplicates.
            var usedGroupList = groups.Select(f => f.GroupNo)
                                      .Concat(usedGroupNo)
                                      .Where(f => f != 0)
                                      .OrderBy(f => f)
                                      .Distinct()
                                      .ToList();

            //最大値を取得
            var max = usedGroupList.Any() ? usedGroupList.Max() : (int?)null;

            // Free candidates are 1–50 minus the taken numbers, in ascending order.
            Queue<int> nextUseNoQueue = new Queue<int>(Enumerable.Range(1, 50).Except(usedGroupList));

            //最大値より大きい値のみ使用するので開始位置を調整
            if (max != null && nextUseNoQueue.Any(f => f >= max))
            {
                while (nextUseNoQueue.Peek() < max)
                {
                    // Moves a number from the front to the back, keeping every free number in the
                    // queue.
                    nextUseNoQueue.Enqueue(nextUseNoQueue.Dequeue());
                }
            }

            //0のみ変更
            foreach (indoorGroupInfo group in targets.OrderBy(f => f.TargetIndoors.Min(f2 => f2.Me.Address)))
            {
                // Groups are numbered in order of their lowest member address. If there are more
                // unnumbered groups than free numbers, Dequeue throws InvalidOperationException.
                group.GroupNo = nextUseNoQueue.Dequeue();
            }
        }

        /// <summary>
        /// 未グループ化室内機を単体室内機だと見なしてグループ化する
        /// </summary>
        /// <param name="groupingResults"></param>
        /// <param name="notGroupedIndoors"></param>
        private void addIndoorGroup(List<indoorGroupInfo> groupingResults, IEnumerable<indoorInfo> notGroupedIndoors)
        {
            foreach (indoorInfo indoorinfo in notGroupedIndoors.Distinct())
            {
                // Each distinct leftover unit becomes its own group with number 0.
                groupingResults.Add(new indoorGroupInfo(0, new indoorInfo[] { indoorinfo }));
            }
        }

        /// <summary>
        /// 指定の室内機にグループ番号を送信する
        /// </summary>
        /// <param name="address">室内機アドレス</param>
        /// <param name="groupSetting">グループ設定種別</param>
        /// <param name="gNo">グループ番号</param>
        /// <returns>応答の解析結果</returns>
        public MnetCommandAnalyzerResult SendGroupNo(int address, eGroupSetting groupSetting, int gNo)
        {
            SessionInfo si = MnetCommandsGenerator.GroupNoSettingReq(address, groupSetting, gNo);
            // The request is polled at the unit's own address. The analyzer's verdict (OK,
            // NG_BadAnswer or NG_NoAnswer in setGroupNoAndSend) is returned unchanged.
            return MnetCommandsAnalyzer.GroupNoSettingRes(m_mtNetLibrary.MonManager.Polling(si.RequestCommand, address));
        }

        /// <summary>
        /// 機器にSCが接続されているかを調べる
        /// </summary>
        /// <param name="lib">MTライブラリ</param>
        /// <param name="ua">対象機器</param>
        /// <returns>SCが接続されていればtrue</returns>
        static public bool ContainsSc(MainteToolNetLibrary lib, UnitAttribute ua)
        {
            // First check: any unit with attribute code 17 or 33 in the unit's own connection info
            // makes the answer true without any communication.
            bool result = false;

            //まず自分の接続情報にSCがつながっているかを調べる
            if (ua.ConnectInfo.UnitList.Any(f => f.AttributeCode == 17 ||
                                                 f.AttributeCode == 33))
            {
                result = true;
            }
            else
            {
                //つながってない場合は、自身に繋がっているリモコンからからSCがつながっているかを調べる
                var remoconAddress = ua.ConnectInfo.UnitList.Where(f => f.AttributeCode == 127)
                                               .Select(f => f.Address);

                // Otherwise each attribute-127 unit in the connection info is examined. The first
                // one whose model code is known and is neither 17 nor 97 gives true.
                if (remoconAddress.Any())
                {
                    foreach (int adr in remoconAddress)
                    {

                        // リモコンの属性を取得する為にMTから取得する
                        int attrCode = -1;
                        // Uses the cached attribute when its entry exists. Otherwise a monitor
                        // request goes out, so this method can cause bus traffic.
                        var targetUnit = lib.UnitAttributeInfo.FirstOrDefault(f => f.Address == adr);
                        if (targetUnit != null && targetUnit.ExistsUnit == true)
                        {
                            attrCode = targetUnit.KisyuCode;
                        }
                        else
                        {
                            var sender = new CommandSender.CommandSender(lib);
                            UnitAtrInfo uai;
                            if (sender.MonitorUnitAttribute(adr, out uai) == CommandSenderResult.OK)
                            {
                                attrCode = uai.KisyuCode;
                            }
                        }

                        // The code stays -1 when neither source gives one, and such a unit is
                        // ignored.
                        if (attrCode >= 0 && attrCode != 17 && attrCode != 97)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// グループ化する関数
        /// </summary>
        /// <param name="groupingResults">グルーピング結果リスト</param>
        /// <param name="notGroupedIndoors">グルーピング未実施室内機リスト</param>
        private void groupByGroupMonitorResultIfNeed(List<indoorGroupInfo> groupingResults,
                                                     List<indoorInfo> notGroupedIndoors,
                                                     Func<IEnumerable<indoorInfo>, IEnumerable<indoorGroupInfo>> func)
        {
            //残った室内機がなければ何もしない
            if (notGroupedIndoors.Any() == false) { return; }

            //エラーのある室内機は調べない
            notGroupedIndoors.RemoveAll(f => f.IsCommError);
            //グループ化する
            groupingResults.AddRange(func(notGroupedIndoors));
            //グループ化された室内機は除く
            notGroupedIndoors.RemoveAll(f => groupingResults.Any(g => g.IndoorsWithNoError.Contains(f)));
            //エラーのある室内機は調べない
            notGroupedIndoors.RemoveAll(f => f.IsCommError);
        }

        /// <summary>
        /// 機器にSCが接続されているかを調べる
        /// </summary>
        /// <param name="ua">対象機器</param>
        /// <returns>SCが接続されていればtrue</returns>
        protected bool containsSc(UnitAttribute ua)
        {
            // Same check bound to this instance's library, so strategy code can call it with just
            // the unit.
            return ContainsSc(m_mtNetLibrary, ua);
        }

        /// <summary>
        /// 室内機情報を保持するインナークラス
        /// </summary>
        public class indoorInfo
        {
            /// <summary>対象室内機</summary>
            public UnitAttribute Me { get; private set; }
            /// <summary>親室外機</summary>
            private UnitAttributeOC OC { get; set; }

            /// <summary>
            /// 室内機の状態のせいでグルーピング出来なかった = 監視ができなかった場合にtrueをセット
            /// </summary>
            public bool IsCommError { get; set; }

            /// <summary>対象のICかどうか</summary>
            public bool IsIC { get { return this.Me.AttributeCode == 128; } }
            /// <summary>対象のLCかどうか</summary>
            public bool IsLC { get { return this.Me.AttributeCode == 129; } }

            /// <summary>
            /// ルームコンロックの子機LCかどうか
            /// </summary>
            public bool IsInterlockedLC { get; set; }

            /// <summary>リモコン操作禁止解除成功</summary>
            public bool? IsProhibionRestored { get; set; }
            /// <summary>運転状態復旧成功</summary>
            public bool? IsOperationRestored { get; set; }
            /// <summary>グループ設定成功</summary>
            public bool? IsGroupSettingOK { get; set; }

            /// <summary>リモコンが親機の場合のリモコン情報</summary>
            public UnitAttribute Rc { get; set; }

            /// <summary>
            ///  コンストラクタ
            /// </summary>
            /// <param name="oc">親室外機</param>
            /// <param name="ic">対象室内機</param>
            public indoorInfo(UnitAttributeOC oc, UnitAttribute ic)
            {
                this.OC = oc;
                this.Me = ic;

                // Every unit starts without an error. The nullable flags start null, meaning no
                // step has touched the unit yet.
                this.IsCommError = false;
            }

            /// <summary>
            /// 室外機と室内機の対応から室内機情報を作る
            /// </summary>
            /// <param name="mtLib">MTライブラリ</param>
            /// <param name="ocToIcDict">室外機アドレスをキーに室内機アドレスのリスト</param>
            /// <returns>室内機インスタンス</returns>
            static public List<indoorInfo> Create(MainteToolNetLibrary mtLib,
                                                  Dictionary<int, IEnumerable<int>> ocToIcDict
                                                  )
            {
                List<indoorInfo> indoors = new List<indoorInfo>();

                foreach (var kvp in ocToIcDict)
                {
                    // OC is the outdoor entry cast with as, so it is null when that entry is not a
                    // UnitAttributeOC.
                    indoors.AddRange(kvp.Value.Select(f => new indoorInfo(mtLib.UnitAttributeInfo[kvp.Key] as UnitAttributeOC, mtLib.UnitAttributeInfo[f])).ToArray());
                }

                return indoors;
            }

            /// <summary>
            /// 室内機アドレスから室内機情報を作る
            /// </summary>
            /// <param name="mtLib"></param>
            /// <param name="indoorList"></param>
            /// <returns></returns>
            static public List<indoorInfo> CreateForGrouping(MainteToolNetLibrary mtLib, IEnumerable<int> indoorList)
            {
                List<indoorInfo> indoors = new List<indoorInfo>();
                foreach (int ic in indoorList)
                {
                    // No outdoor unit is known on this path, so OC is null.
                    indoors.Add(new indoorInfo(null, mtLib.UnitAttributeInfo[ic]));
                }

                //ICに接続しているLCのアドレスを取得
                int[] interlockedLCAddresses = indoors.Where(f => f.IsIC)
                                                      .SelectMany(f => f.Me.ConnectInfo.UnitList.Where(f2 => f2.AttributeCode == 129)
                                                                                                .Select(f2 => f2.Address)).ToArray();
                //LCがICにつながっているかどうか
                foreach (var indoor in indoors)
                {
                    // If IC 5 lists an attribute-129 unit at address 12, the LC at 12 in this list
                    // is marked interlocked, while an LC at 13 is not.
                    indoor.IsInterlockedLC = indoor.IsLC && interlockedLCAddresses.Contains(indoor.Me.Address);
                }

                return indoors;
            }
        }

        /// <summary>
        /// グループリストを保持するインナークラス
        /// </summary>
        public class indoorGroupInfo
        {
            /// <summary>
            /// グループ番号を取得または設定します。
            /// </summary>
            public int GroupNo { get; set; }
            /// <summary>
            /// グループ化された室内機の配列を取得します。
            /// </summary>
            public IEnumerable<indoorInfo> TargetIndoors { get; private set; }
            /// <summary>
            /// グルーピングに失敗していない室内機を取得します。
            /// </summary>
            public IEnumerable<indoorInfo> IndoorsWithNoError { get { return this.TargetIndoors.Where(f => f.IsCommError == false); } }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="gNo">グループ番号</param>
            /// <param name="targetIcs">室内機配列</param>
            public indoorGroupInfo(int gNo, IEnumerable<indoorInfo> targetIcs)
            {
                this.GroupNo = gNo;
                // Kept as passed. IndoorsWithNoError filters it on every read, so a unit flagged
                // with an error later drops out of that view while staying in TargetIndoors.
                this.TargetIndoors = targetIcs;
            }
        }

        /// <summary>
        /// Grouping クラスのイベントハンドラに渡されるイベント データを提供します。 
        /// </summary>
        public class GroupingEventArgs : EventArgs
        {
            /// <summary>
            /// 進捗率を取得します。
            /// </summary>
            public double Progress { get; private set; }

            /// <summary>
            /// 初期化します。
            /// </summary>
            /// <param name="prog">進捗率</param>
            public GroupingEventArgs(double prog)
            {
                this.Progress = prog;
            }
        }

        /// <summary>
        /// グループ化する関数
        /// </summary>
        /// <param name="indoors">グループ化対象の室内機リスト</param>
        /// <returns>グルーピング結果</returns>
        protected virtual IEnumerable<indoorGroupInfo> groupByGroupMonitorResult(IEnumerable<indoorInfo> indoors)
        {
            //特自属性の室内機で、SCが接続されているもの
            var targets = indoors.Where(f => f.Me is IIndoorSeries)
                                 .Where(f => this.containsSc(f.Me));

            //グループNoで群化する
            var result = new Dictionary<int, List<indoorInfo>>();
            foreach (var ic in targets)
            {
                // The group number the unit itself reports, reached through IIndoorSeries.
                var groupNo = ((IIndoorSeries)ic.Me).GroupNo;
                // Numbers outside 1–255, such as 0, leave the unit ungrouped for later strategies.
                // Groups built here keep the unit's number, so setGroupNo treats it as taken.
                if (isValidGroupNo(groupNo))
                {
                    if (result.ContainsKey(groupNo) == false)
                    {
                        result[groupNo] = new List<indoorInfo>();
                    }
                    result[groupNo].Add(ic);
                }
            }

            //結果を返す
            return result.Select(f => new indoorGroupInfo(f.Key, f.Value));
        }



        /// <summary>
        /// グループ番号が単体室内機のものなのか、
        /// それ以外のグループ番号なのかを調べる
        /// </summary>
        /// <param name="groupNo"></param>
        /// <returns></returns>
        protected bool isValidGroupNo(int groupNo)
        {
            // Both bounds are inclusive.
            return (1 <= groupNo) && (groupNo <= 255);
        }

        /// <summary>
        /// リモコンの接続情報を見てグループ化する関数
        /// </summary>
        /// <param name="indoors">グループ化対象の室内機リスト</param>
        /// <returns>グルーピング結果</returns>
        protected virtual IEnumerable<indoorGroupInfo> groupByRemoconAddress(IEnumerable<indoorInfo> indoors)
        {
            var result = new Dictionary<int, List<indoorInfo>>();//リモコンアドレスをキーにして、室内機アドレスを要素に持つリスト

            foreach (indoorInfo icInfo in indoors)
            {
                // Only the first attribute-18 unit counts; units without one stay ungrouped for
                // the next strategy.
                var remocon = getMeRemoconFromConnectInfo(icInfo.Me).FirstOrDefault();

                if (remocon != null)
                {
                    if (result.ContainsKey(remocon.Address) == false)
                    {
                        result[remocon.Address] = new List<indoorInfo>();
                    }

                    result[remocon.Address].Add(icInfo);
                }
            }

            // Groups formed here carry number 0, leaving numbering to setGroupNo.
            return result.Select(f => new indoorGroupInfo(0, f.Value));
        }

        /// <summary>
        /// 指定属性の機器のリモコンの親機情報を接続情報から取得する
        /// </summary>
        /// <param name="ua">接続情報から調べるUnitInfoクラスのインスタンス</param>
        /// <returns>機器のリモコンの親機情報を返す</returns>
        protected IEnumerable<Units> getMeRemoconFromConnectInfo(UnitAttribute ua)
        {
            // Attribute code 18 marks the remote controller used as the grouping key.
            return getMeRemoconFromConnectInfo(ua,
                                               a => a.AttributeCode == 18);
        }

        /// <summary>
        /// 指定の機器のリモコンの親機情報を接続情報から取得する
        /// </summary>
        /// <param name="ua">接続情報から調べるUnitInfoクラスのインスタンス</param>
        /// <param name="predicate"></param>
        /// <returns>機器のリモコンの親機情報を返す</returns>
        private IEnumerable<Units> getMeRemoconFromConnectInfo(UnitAttribute ua, Func<Units, bool> predicate)
        {
            return ua.ConnectInfo.UnitList.Where(a => predicate(a));
        }


        /// <summary>
        /// 未グループ化室内機の運転状態を保存した上で運転状態によってグルーピングし、
        /// グループリストに追加後、未グループ化になくなった室内機を削除する
        /// </summary>
        /// <param name="groupingResults">グルーピング結果リスト</param>
        /// <param name="notGroupedIndoors">グルーピング未実施室内機リスト</param>
        private void groupByAirConditioningGroupMonitorResult(List<indoorGroupInfo> groupingResults,
                                                              List<indoorInfo> notGroupedIndoors)
        {
            if (notGroupedIndoors.Any() == false) { return; }

            //復旧対象の室内機は一時的に退避しておく
            List<indoorInfo> a = new List<indoorInfo>();
            // A copy, because the helper removes units from notGroupedIndoors as they are grouped,
            // while restoring must cover every unit.
            a.AddRange(notGroupedIndoors);

            try
            {
                // Under the outer 11–99 band, 1 is reported as 11.88.
                this.OnProgress(1d);

                try
                {
                    // On save failure the method returns. The finally blocks still run
                    // RestoreSettings, which acts only on units whose flag is false.
                    if (SaveSettings(notGroupedIndoors) == false) { return; }
                    this.OnProgress(2d);

                    //グループ化
                    this.m_pDiv.Push(3, 98);
                    try
                    {
                        this.groupByGroupMonitorResultIfNeed(groupingResults, notGroupedIndoors, this.groupByOperation);
                    }
                    finally
                    {
                        this.m_pDiv.Pop();
                    }
                }
                finally
                {
                    // Runs after success, failure or an abortion exception, so units switched by
                    // the tests are put back.
                    this.RestoreSettings(a);
                    // 99 maps to 98.12 and, in the outer finally, 100 maps to 99.
                    this.OnProgress(99d);
                }
            }
            finally
            {
                this.OnProgress(100d);
            }

        }

        /// <summary>
        /// グループ化する関数
        /// </summary>
        /// <param name="indoors">グループ化対象の室内機リスト</param>
        /// <returns>グルーピング結果</returns>
        private IEnumerable<indoorGroupInfo> doGrouping(IEnumerable<indoorInfo> indoors)
        {
            // Writes the entry for each unit's address from m_sendDataTable. Addresses 1–12 get
            // on/cool at 19–30, 13–24 on/dry, 25–36 off/cool, 37–48 off/dry, and 49–50 on/auto at
            // 19 and 20. Units at other addresses get nothing but are still read back.
            this.monitorUnitSettings(indoors);

            //ここでIsCommErrorのセットが終わっているはず

            if (indoors.Any(f => f.IsCommError == false))
            {
                // The settle wait is skipped only when every unit failed.
                m_waitObj.WaitOne(WaitSecAfterSend * 1000);
            }

            // Gives a subscriber a chance to stop the run after the wait and before the read-back.
            checkAbortion();

            // Groups by the (state, mode, temperature) triple read back. If units 3 and 15 both
            // report on/cool/21, they form one group with number 0.
            return monitorIndoors(indoors.Where(f => f.IsCommError == false)).Select(f => new indoorGroupInfo(0, f.Value));
        }

        /// <summary>
        /// 室内機ごとに運転状態を設定する
        /// </summary>
        /// <param name="indoors">設定対象室内機リスト</param>
        private void monitorUnitSettings(IEnumerable<indoorInfo> indoors)
        {
            CommandSender.CommandSender sender = new CommandSender.CommandSender(m_mtNetLibrary);
            // Holds the lock for the whole batch, so the LC task's batches cannot interleave with
            // it.
            lock (this.LockObj)
            {
                foreach (var indoor in indoors)
                {
                    int adr = indoor.Me.Address;
                    // Addresses missing from the table are skipped, and their flags stay as they
                    // were.
                    if (m_sendDataTable.ContainsKey(adr))
                    {
                        // Marked before sending, so RestoreSettings covers the unit even if a send
                        // fails partway.
                        indoor.IsOperationRestored = false;
                        // Short-circuits: after a failed state or mode write, the later settings
                        // are not sent. The temperature call reports a CommandSenderResult rather
                        // than a bool.
                        if (!sender.SetDriveState(adr, this.m_sendDataTable[adr].OnOff) ||
                            !sender.SetDriveMode(adr, this.m_sendDataTable[adr].Mode) ||
                            sender.SetTemperatureNew(adr, this.m_sendDataTable[adr].Temperature) != CommandSenderResult.OK)
                        {
                            indoor.IsCommError = true;
                        }
                        // Lets a subscriber stop the run after each unit.
                        checkAbortion();
                    }
                }
            }
        }

        /// <summary>排他制御用オブジェクト</summary>
        protected object LockObj = new object();

        /// <summary>
        /// 室内機の状態を監視
        /// </summary>
        /// <param name="indoors">監視対象室内機リスト</param>
        /// <returns>監視結果</returns>
        protected virtual Dictionary<sendData, List<indoorInfo>> monitorIndoors(IEnumerable<indoorInfo> indoors)
        {
            // Read-back counterpart of monitorUnitSettings, run under the same lock.
            CommandSender.CommandSender sender = new CommandSender.CommandSender(m_mtNetLibrary);
            Dictionary<sendData, List<indoorInfo>> result = new Dictionary<Grouping.sendData, List<indoorInfo>>();
            lock (this.LockObj)
            {
                foreach (var indoor in indoors)
                {
                    this.checkAbortion();
                    eDriveState ds;
                    eDriveMode dm;
                    double temp;

                    // Any failed read marks the unit and keeps it out of every bucket.
                    if (!sender.MonitorDriveState(indoor.Me.Address, out ds) ||
                        !sender.MonitorDriveMode(indoor.Me.Address, out dm) ||
                        !sender.MonitorTemperature(indoor.Me.Address, out temp))
                    {
                        indoor.IsCommError = true;
                    }
                    else
                    {
                        // sendData compares by value, so units with identical readings share one
                        // dictionary key.
                        sendData sd = new sendData(ds, dm, temp);
                        if (result.ContainsKey(sd) == false)
                        {
                            result[sd] = new List<indoorInfo>();
                        }
                        result[sd].Add(indoor);
                        this.checkAbortion();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// ルームコン連動LCを単独でグループ化する関数
        /// </summary>
        /// <param name="indoors">グループ化対象の室内機リスト</param>
        /// <returns>グルーピング結果</returns>
        private IEnumerable<indoorGroupInfo> groupByInterlockedLC(IEnumerable<indoorInfo> indoors)
        {
            // Sorted by address, so the single-unit groups come out in address order.
            indoorInfo[] LCs = indoors.Where(f => f.IsLC)
                                      .OrderBy(f => f.Me.Address)
                                      .ToArray();

            List<indoorGroupInfo> groups = new List<indoorGroupInfo>();

            //ICに連動しているLCを抽出する
            foreach (indoorInfo icInfo in LCs.Where(f => f.IsInterlockedLC))
            {
                //単独なので単独のグループに追加
                groups.Add(new indoorGroupInfo(0, new indoorInfo[] { icInfo }));
            }

            return groups;
        }

        /// <summary>
        /// ICとLCを並行して運転状態によってグループ化する関数
        /// </summary>
        /// <param name="indoors">グループ化対象の室内機リスト</param>
        /// <returns>グルーピング結果</returns>
        private IEnumerable<indoorGroupInfo> groupByOperation(IEnumerable<indoorInfo> indoors)
        {
            List<indoorGroupInfo> icGroups = new List<indoorGroupInfo>();
            List<indoorGroupInfo> lcGroups = new List<indoorGroupInfo>();
            // Written by the LC task's callback and read by the timer.
            double progLc = 0d;

            // IC test: doGrouping over ICs only. The two tasks run at once, each fills its own
            // list, and they contend only at LockObj.
            Task icTask = Task.Run(() => icGroups.AddRange(this.doGrouping(indoors.Where(f => f.IsIC))));
            // The LC loop gets the full list and filters LCs itself. Its callback stores the
            // latest percentage for the timer to report.
            Task lcTask = Task.Run(() => lcGroups.AddRange(this.groupByGroupMonitorResultLoop(indoors, p => progLc = p)));

            // The System.Timers.Timer fires every 30 s on a pool thread and reports only the LC
            // percentage; it is disposed when the wait ends.
            using (Timer timer = new Timer(30000d))
            {
                timer.Elapsed += (sender, e) => this.OnProgress(progLc);
                timer.Start();
                try
                {
                    Task.WaitAll(icTask, lcTask);
                }
                catch (AggregateException ex)
                {
                    // A UserCancelException from either task is rethrown unwrapped, so callers see
                    // the same type as a direct abort. Other exceptions are not rethrown, and the
                    // method returns whatever groups the lists hold.
                    Exception cancel = ex.InnerExceptions.FirstOrDefault(f => f is UserCancelException);
                    if (cancel != null)
                    {
                        throw cancel;
                    }
                }
            }

            // IC groups come first, then LC groups.
            return icGroups.Concat(lcGroups);
        }

        /// <summary>
        /// LCを1台ずつ運転させてグループ化する関数
        /// </summary>
        /// <param name="indoors">グループ化対象の室内機リスト</param>
        /// <param name="prog">進捗率を通知する関数</param>
        /// <returns>グルーピング結果</returns>
        private IEnumerable<indoorGroupInfo> groupByGroupMonitorResultLoop(IEnumerable<indoorInfo> indoors,
                                                                           Action<double> prog)
        {
            // Sorted by address, so targets are tried in ascending address order.
            var targets = indoors.Where(f => f.IsLC)
                                 .OrderBy(f => f.Me.Address)
                                 .ToList();
            List<indoorGroupInfo> result = new List<indoorGroupInfo>();
            // Shrinks as groups form; a later target already placed in a group is skipped. With
            // LCs 10–13: target 10 runs alone and 10 and 12 read On, giving {10,12}. Target 11
            // then leaves 13 Off and gives {11}. 12 is skipped, and 13, now the only one left,
            // becomes a group of one.
            var remaining = targets.ToList();

            foreach (var indoor in targets)
            {
                try
                {
                    //対象がまだループ未処理のグルーピング未実施機に含まれていない場合はスルー
                    if (remaining.Contains(indoor) == false) { continue; }

                    indoorGroupInfo g;
                    // A test is needed only while another ungrouped LC could still share the
                    // target's group.
                    if (remaining.Count > 1)
                    {
                        //対象以外を一度全部止める
                        setMasterParts(remaining, indoor);
                        //全部が止まった前提を加味してちょっと待つ
                        m_waitObj.WaitOne(WaitSecAfterSend * 1000);
                        // Lets a subscriber stop the run after the settle wait and before the
                        // read-back.
                        checkAbortion();

                        //対象機器の運転状態を見て、グループに登録する
                        g = searchMasterEachSearchLoop(remaining, indoor);
                    }
                    else
                    {
                        // The last remaining LC forms its own group without any command.
                        g = new indoorGroupInfo(0, new indoorInfo[] { indoor });
                    }
                    result.Add(g);
                    // Members of the new group are no longer tested or used as targets.
                    remaining.RemoveAll(f => g.TargetIndoors.Contains(f));

                    // Any communication error in the whole list, ICs from the parallel task
                    // included, ends the loop and leaves later LCs ungrouped.
                    if (indoors.Any(f => f.IsCommError)) { return result; }
                }
                finally
                {
                    if (prog != null)
                    {
                        // Runs also for skipped targets and on exceptions. With 4 LCs, finishing
                        // the third reports 3 × 100 / 4 = 75.
                        prog((double)((targets.IndexOf(indoor) + 1) * 100) / targets.Count());
                    }
                }
            }

            return result;
        }

        /// <summary>対象の室内機のみ運転し、それ以外を停止する</summary>
        private bool setMasterParts(IEnumerable<indoorInfo> list, indoorInfo target)
        {
            CommandSender.CommandSender sender = new CommandSender.CommandSender(m_mtNetLibrary);
            lock (this.LockObj)
            {
                foreach (indoorInfo icInfo in list)
                {
                    // Every unit switched here is flagged for restore, including the target.
                    icInfo.IsOperationRestored = false;

                    // Only the target runs; all other remaining units are sent Off.
                    eDriveState stat = (icInfo == target) ? eDriveState.On : eDriveState.Off;
                    if (!sender.SetDriveState(icInfo.Me.Address, stat))
                    {
                        icInfo.IsCommError = true;
                    }
                    checkAbortion();
                }
            }
            // Always true; failures show only as IsCommError on the units.
            return true;
        }


        /// <summary>
        /// setMasterPartsメソッドで運転させた後の室内機の中（対象室内機含む）から
        /// 動いているもの = 同じグループ番号を持つと判定するものを調べる
        /// </summary>
        /// <param name="list">全室内機のUnitInfoクラス配列</param>
        /// <param name="target">対象室内機のUnitInfoクラスのインスタンス</param>
        /// <returns>対象室内機と同じグループの室内機</returns>
        private indoorGroupInfo searchMasterEachSearchLoop(IEnumerable<indoorInfo> list, indoorInfo target)
        {
            CommandSender.CommandSender sender = new CommandSender.CommandSender(m_mtNetLibrary);
            // Seeded with the target, so it always sits in its own group even if its read fails or
            // says Off.
            List<indoorInfo> driveState = new List<indoorInfo>(new indoorInfo[] { target });
            lock (this.LockObj)
            {
                foreach (indoorInfo icInfo in list)
                {
                    checkAbortion();

                    eDriveState stat;
                    if (!sender.MonitorDriveState(icInfo.Me.Address, out stat))
                    {
                        icInfo.IsCommError = true;
                    }
                    else if (stat == eDriveState.On)
                    {
                        // Any other unit still running after the settle wait joins the target's
                        // group.
                        driveState.Add(icInfo);
                    }
                }
            }
            // Distinct drops the second copy of the target, which also reads On.
            return new indoorGroupInfo(0, driveState.Distinct().OrderBy(f => f.Me.Address).ToArray());
        }

        /// <summary>進捗率を報告する</summary>
        private void OnProgress(double a)
        {
            // Maps the value through the band stack. The null-conditional makes this a no-op with
            // no subscriber. It is also called from the timer thread in groupByOperation.
            this.Progress?.Invoke(this, new GroupingEventArgs(this.m_pDiv.CalcProgress(a)));
        }

        /// <summary>
        /// 継承先で使います
        /// </summary>
        protected void callCheckAbortion()
        {
            // An event can be invoked only inside its declaring class, so derived classes use this
            // to trigger checkAbortion.
            this.checkAbortion();
        }

        /// <summary>
        /// One value per check in checkWarning.
        /// </summary>
        public enum WarningKinds
        {
            RcProhibitionError = 1,
            RestoreError = 2,
            GroupSettingError = 3,
        }

        /// <summary>
        /// One entry in Warnings, pairing a kind with its log text.
        /// </summary>
        public class Warning
        {
            public WarningKinds Kind { get; }
            public string Message { get; }

            public Warning(WarningKinds kind, string msg)
            {
                this.Kind = kind;
                this.Message = msg;
            }
        }

        /// <summary>
        /// 進捗率計算
        /// </summary>
        private class progDivStack
        {
            class Item
            {
                public double From;
                public double To;
                public double Calc(double progress)
                {
                    // For the band 11–99, progress 50 gives 11 + 0.88 × 50 = 55.
                    double ratio = (this.To - this.From) / 100.0;
                    return this.From + ratio * progress;
                }
            }

            /// <summary>
            /// Bands are pushed entering a stage and popped leaving it, matching the call nesting.
            /// </summary>
            private Stack<Item> m_items = new Stack<Item>();
            public void Push(double min, double max)
            {
                this.m_items.Push(new Item() { From = min, To = max });
            }
            public void Pop()
            {
                this.m_items.Pop();
            }
            public double CalcProgress(double progress)
            {
                double value = progress;
                // A Stack enumerates from the most recently pushed item, so the innermost band is
                // applied first. With the stack empty, the input is returned unchanged.
                foreach (var i in this.m_items)
                {
                    value = i.Calc(value);
                }
                return value;
            }
        }

        /// <summary>
        /// Value key for the settings table and for monitorIndoors' buckets.
        /// </summary>
        protected class sendData
        {
            public eDriveState OnOff { get; private set; }
            public eDriveMode Mode { get; private set; }
            public double Temperature { get; private set; }
            public sendData(eDriveState onoff, eDriveMode mode, double temp)
            {
                this.OnOff = onoff;
                this.Mode = mode;
                this.Temperature = temp;
            }

            public override bool Equals(object obj)
            {
                sendData sd = obj as sendData;
                if (sd == null) { return false; }

                // Temperatures are compared exactly, so two readings fall in one bucket only when
                // the values are identical.
                return this.OnOff == sd.OnOff && this.Mode == sd.Mode && this.Temperature == sd.Temperature;
            }

            public override int GetHashCode()
            {
                // XOR of the field hashes; equal values always give equal hashes, as dictionary
                // lookup requires.
                return this.OnOff.GetHashCode()
                     ^ this.Mode.GetHashCode()
                     ^ this.Temperature.GetHashCode();
            }
        }

        /// <summary>
        /// Created in the constructor and shared by SaveSettings and RestoreSettings.
        /// </summary>
        public DriveDataRestorer m_driveDataRestorer;
    }
}
