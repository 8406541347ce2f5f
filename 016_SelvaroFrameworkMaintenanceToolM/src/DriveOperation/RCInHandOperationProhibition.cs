/*
 * Runs remote controller operation prohibition work over a list of unit addresses. A Start method
 * fixes the kind of run and copies the targets. RCInHandOperationProhibitionMain then polls each
 * unit in turn, files each address into the OK, NG or communication error lists or the monitor
 * map, and reports progress. Cancel sets a flag that is read before each unit. Results build up in
 * the public lists and map, which this class never clears, while the returned model carries only
 * the overall outcome and the cancel flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation
{
    /// <summary>
    /// RC-InHand運転禁止(リモコンの操作禁止の確認・設定・状態監視)
    /// </summary>
    /// <remarks>
    /// One run per object: StartCheck, StartSetting or StartMonitor chooses the run, and
    /// RCInHandOperationProhibitionMain carries it out unit by unit with the M-NET operation
    /// prohibition monitor/setting requests.
    /// </remarks>
    public class RCInHandOperationProhibition
    {
        /// <summary>
        /// None is the default before any Start call. A run in that state polls nothing and still
        /// reports InterlockCheckOk.
        /// </summary>
        private enum RunKind { None, Check, Setting, Monitor }

        /// <summary>進捗(0-100)</summary>
        public event ProgressChangedEventHandler OnProgressChanged;

        private MainteToolNetLibrary MtNetPack { get; set; }
        private RunKind Kind { get; set; }
        private List<int> TargetUnitList { get; set; } = new List<int>();
        private OperationProhibitionStatusModel Status { get; set; }
        private int Time { get; set; }
        /// <summary>
        /// Once Cancel sets this flag, nothing here clears it, so any later run on the same object
        /// stops before polling any unit.
        /// </summary>
        private bool IsCancel { get; set; }

        /// <summary>確認OKのアドレス</summary>
        public List<int> CheckOKAddressList { get; } = new List<int>();
        /// <summary>確認NGのアドレス</summary>
        public List<int> CheckNGAddressList { get; } = new List<int>();
        /// <summary>確認で通信エラーのアドレス</summary>
        public List<int> CheckCommErrorAddressList { get; } = new List<int>();
        /// <summary>設定OKのアドレス</summary>
        public List<int> SetOKAddressList { get; } = new List<int>();
        /// <summary>設定NGのアドレス</summary>
        public List<int> SetNGAddressList { get; } = new List<int>();
        /// <summary>設定で通信エラーのアドレス</summary>
        public List<int> SetCommErrorAddressList { get; } = new List<int>();
        /// <summary>中断で設定しなかったアドレス</summary>
        public List<int> SetCancelAddressList { get; } = new List<int>();
        /// <summary>監視した禁止状態(アドレス順)</summary>
        public SortedDictionary<int, OperationProhibitionStatusModel> MonitorOperationProhibitionStatusList { get; } = new SortedDictionary<int, OperationProhibitionStatusModel>();

        public RCInHandOperationProhibition(MainteToolNetLibrary mtNetPack)
        {
            MtNetPack = mtNetPack;
        }

        /// <summary>確認を選ぶ(isSeries：連動範囲の指定。対象は渡されたアドレス)</summary>
        public void StartCheck(List<int> targetUnitList, bool isSeries)
        {
            Kind = RunKind.Check;
            // The list is copied, so later changes to the caller's list do not alter the run.
            TargetUnitList = new List<int>(targetUnitList);
        }

        /// <summary>設定を選ぶ</summary>
        public void StartSetting(List<int> targetUnitList, OperationProhibitionStatusModel status, int time)
        {
            Kind = RunKind.Setting;
            TargetUnitList = new List<int>(targetUnitList);
            Status = status;
            Time = time;
        }

        /// <summary>状態監視を選ぶ(対象は接続中の室内機アドレス 1-50)</summary>
        public void StartMonitor()
        {
            Kind = RunKind.Monitor;
            // A null UnitAttributeInfo gives an empty target list. Null entries, units not marked
            // as existing and addresses outside 1 to 50 are skipped, and array order is kept.
            TargetUnitList = (MtNetPack.UnitAttributeInfo ?? new UnitAttribute[0]).Where(u => u != null && u.ExistsUnit && 1 <= u.Address && u.Address <= 50).Select(u => u.Address).ToList();
        }

        /// <summary>中断する(処理中のユニットの後で止まる)</summary>
        public void Cancel()
        {
            IsCancel = true;
        }

        /// <summary>主処理</summary>
        public RCInHandOperationProhibitionResultModel RCInHandOperationProhibitionMain()
        {
            var result = new RCInHandOperationProhibitionResultModel();
            try
            {
                for (int i = 0; i < TargetUnitList.Count; i++)
                {
                    int adr = TargetUnitList[i];
                    // For a setting run, the current unit and every unit after it go to
                    // SetCancelAddressList. Check and monitor runs record nothing for skipped
                    // units. The result still gets the Ok kind below, with IsCancel set.
                    if (IsCancel)
                    {
                        result.IsCancel = true;
                        SetCancelAddressList.AddRange(Kind == RunKind.Setting ? TargetUnitList.Skip(i) : new int[0]);
                        break;
                    }
                    // The percentage is integer division over the units started: with 4 targets
                    // the reports are 0, 25, 50 and 75, then 100 after the loop. The current
                    // address travels as UserState.
                    OnProgressChanged?.Invoke(this, new ProgressChangedEventArgs(i * 100 / TargetUnitList.Count, adr));
                    switch (Kind)
                    {
                        case RunKind.Check:
                            {
                                OperationProhibitionStatusModel status;
                                // Only the analyzer's result is used; the parsed status is
                                // discarded in a check run.
                                Sort(MnetCommandsAnalyzer.OperationProhibitionMonRes(Poll(MnetCommandsGenerator.OperationProhibitionMonReq(adr)), out status),
                                    adr, CheckOKAddressList, CheckNGAddressList, CheckCommErrorAddressList);
                                break;
                            }
                        case RunKind.Setting:
                            // Sort files OK under the OK list, NG_NoAnswer under communication
                            // error, and every other result under NG.
                            Sort(MnetCommandsAnalyzer.OperationProhibitionSettingRes(Poll(MnetCommandsGenerator.OperationProhibitionSettingReq(adr, ToProhibitionStatus(Status), Time))),
                                adr, SetOKAddressList, SetNGAddressList, SetCommErrorAddressList);
                            break;
                        case RunKind.Monitor:
                            {
                                OperationProhibitionStatusModel status;
                                // Only OK replies are stored, so a failed unit keeps no entry, or
                                // keeps whatever an earlier run stored for it.
                                if (MnetCommandsAnalyzer.OperationProhibitionMonRes(Poll(MnetCommandsGenerator.OperationProhibitionMonReq(adr)), out status) == MnetCommandAnalyzerResult.OK)
                                {
                                    MonitorOperationProhibitionStatusList[adr] = status;
                                }
                                break;
                            }
                    }
                }
                // With an empty target list the loop never divides by the count, and this 100
                // report is the only one.
                OnProgressChanged?.Invoke(this, new ProgressChangedEventArgs(100, null));
                // Monitor and Check runs both report InterlockCheckOk; only Setting maps to
                // SettingOk.
                result.Result = Kind == RunKind.Setting ? RCInHandOperationProhibitionResultModel.ResultKind.SettingOk : RCInHandOperationProhibitionResultModel.ResultKind.InterlockCheckOk;
            }
            catch (Exception)
            {
                // An exception from any unit stops the run. Addresses filed before it stay in the
                // lists, and the Ng kind is returned.
                result.Result = Kind == RunKind.Setting ? RCInHandOperationProhibitionResultModel.ResultKind.SettingNg : RCInHandOperationProhibitionResultModel.ResultKind.InterlockCheckNg;
            }
            return result;
        }

        /// <summary>要求を送り応答を受け取る</summary>
        private string Poll(CommunicationEngine.Mnet.SessionInfo si)
        {
            // The destination address is taken from the session's SendAddress.
            return MtNetPack.MonManager.Polling(si.RequestCommand, si.SendAddress);
        }

        /// <summary>応答の解析結果でアドレスを振り分ける</summary>
        private static void Sort(MnetCommandAnalyzerResult res, int adr, List<int> ok, List<int> ng, List<int> commError)
        {
            (res == MnetCommandAnalyzerResult.OK ? ok : res == MnetCommandAnalyzerResult.NG_NoAnswer ? commError : ng).Add(adr);
        }

        /// <summary>画面の禁止項目を運転禁止設定の項目ビットにする</summary>
        private static eOperationProhibitionStatus ToProhibitionStatus(OperationProhibitionStatusModel status)
        {
            // Each true screen item sets one flag: OnOff and SetTemp true give OnOff | Temp. The
            // timer item maps to Schedule and wind velocity maps to Fan.
            eOperationProhibitionStatus flags = eOperationProhibitionStatus.None;
            if (status.OnOffOperationProhibitionStatus) flags |= eOperationProhibitionStatus.OnOff;
            if (status.ModeOperationProhibitionStatus) flags |= eOperationProhibitionStatus.Mode;
            if (status.SetTempOperationProhibitionStatus) flags |= eOperationProhibitionStatus.Temp;
            if (status.TimerOperationProhibitionStatus) flags |= eOperationProhibitionStatus.Schedule;
            if (status.WindVelocityOperationProhibitionStatus) flags |= eOperationProhibitionStatus.Fan;
            if (status.WindDirectionOperationProhibitionStatus) flags |= eOperationProhibitionStatus.WindDir;
            return flags;
        }
    }

    /// <summary>RC-InHand運転禁止の結果</summary>
    public class RCInHandOperationProhibitionResultModel
    {
        /// <summary>結果</summary>
        public enum ResultKind
        {
            /// <summary>確認・監視が最後まで済んだ</summary>
            InterlockCheckOk,
            /// <summary>確認・監視ができなかった</summary>
            InterlockCheckNg,
            /// <summary>設定が最後まで済んだ</summary>
            SettingOk,
            /// <summary>設定ができなかった</summary>
            SettingNg,
        }

        /// <summary>中断されたか</summary>
        public bool IsCancel { get; set; }
        /// <summary>結果</summary>
        public ResultKind Result { get; set; }
    }
}
