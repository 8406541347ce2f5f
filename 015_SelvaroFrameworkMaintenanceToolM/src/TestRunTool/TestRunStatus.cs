/*
 * Holds the progress and results of a test run as four status entries keyed by test kind, all
 * created once in the constructor: two per-OC entries for the wiring and address checks, and two
 * time-based entries for cooling and heating drive data. Per-OC entries aggregate child statuses
 * keyed by OC address and derive their progress and required time from those children. CurrentOC
 * and CurrentGroup scan the entries to report what is in progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck_Simple;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{

	// テストランの結果や進捗状況を保存する。
	public class TestRunStatus : IStatus
	{
		#region メンバ変数、プロパティ
		private IDictionary<eTestKind, Status> testStatusList = new Dictionary<eTestKind, Status>();
		public IDictionary<eTestKind, Status> Items
		{
			get { return testStatusList; }
		}

		/// <summary>
		/// The typed getters rely on the constructor's fixed entries; a missing key throws and a
		/// different stored type gives null.
		/// </summary>
		public FwcStatusInfo FwcStatus
		{
			get { return testStatusList[eTestKind.FaultyWiringCheck] as FwcStatusInfo; }
		}

		public IascStatusInfo IascStatus
		{
			get { return testStatusList[eTestKind.IncorrectAddressCheck] as IascStatusInfo; }
		}

		public DdcStatusInfo DdcStatusCool
		{
			get { return testStatusList[eTestKind.DriveDataCollection_Cool] as DdcStatusInfo; }
		}

		public DdcStatusInfo DdcStatusHeat
		{
			get { return testStatusList[eTestKind.DriveDataCollection_Heat] as DdcStatusInfo; }
		}

		/// <summary>
		/// Returns the first in-progress OC found across the per-OC entries, in dictionary
		/// enumeration order; here only the wiring and address entries qualify.
		/// </summary>
		public int? CurrentOC
		{
			get
			{
				// Statusに1つでもOCある場合はそれを返す。
				var s = testStatusList.Values.OfType<IStatusPerOC>().FirstOrDefault(k => k.CurrentOC.HasValue);
				if (s != null)
				{
					return s.CurrentOC;
				}
				return null;
			}
		}

		/// <summary>
		/// Only IascStatusInfo implements IStatusPerGroup, so this returns its CurrentGroupNo, and
		/// only while one of its OCs is in progress.
		/// </summary>
		public int? CurrentGroup
		{
			get
			{
				// StatusのうちFoundOCを持つもののなかから、
				// 1つでもGroupNo持つ場合はそれを返す。
				var s = testStatusList.Values.OfType<IStatusPerOC>().Where(k => k.CurrentOC.HasValue)
									.OfType<IStatusPerGroup>().FirstOrDefault(k => k.CurrentGroupNo.HasValue);

				if (s != null)
				{
					return s.CurrentGroupNo;
				}
				return null;
			}
		}

		// フレームワークに文章で表示するために用いる情報
		private eTestProcessDetail proccessDetail;
		public eTestProcessDetail CurrentProcess
		{
			get {return this.proccessDetail;}
			set {this.proccessDetail = value;}
		}

		public Status this[eTestKind kind]
		{
			get { return this.testStatusList[kind]; }
		}

		#endregion

		/// <summary>
		/// Every entry starts Disabled through the Status constructor until it is initialized to
		/// Waiting.
		/// </summary>
		public TestRunStatus()
		{
			testStatusList.Add(eTestKind.FaultyWiringCheck, new FwcStatusInfo());
			testStatusList.Add(eTestKind.IncorrectAddressCheck, new IascStatusInfo());
			testStatusList.Add(eTestKind.DriveDataCollection_Cool, new DdcStatusInfo());
			testStatusList.Add(eTestKind.DriveDataCollection_Heat, new DdcStatusInfo());
		}

		#region "List内に格納したStatusの型定義"
		// こちらのクラスはStatus.Progressの直接的な変更を不可能にしておく
		public class Status
		{
			/// <summary>
			/// State changes go through SetState so that the final states force progress to 100.
			/// </summary>
			public virtual eState State { get; protected set; }
			public virtual bool Enable
			{
				get
				{
					return this.State != eState.Disabled;
				}
			}

			public virtual TimeSpan RequiredTime { get;  set; }
			public virtual int Progress { get;  set; }
			public virtual void SetProgress(int progress)
			{
				Progress = progress;
			}

			public Status()
			{
				State = eState.Disabled;
			}

			public virtual void SetState(eState state)
			{
				State = state;
				// Error is not in this list, which is why SetOcStateOutofTarget writes progress
				// 100 itself.
				if (state == eState.Disabled || state == eState.Finished_OK || state == eState.Finished_NG)
				{
					Progress = 100;
				}
			}
		}

		/// <summary>
		/// Progress here is computed from the elapsed and required times, so values written through
		/// SetProgress or SetState do not show in the getter.
		/// </summary>
		public class StatesByTime : Status
		{
			public virtual TimeSpan ElapsedTime { get; protected set; }
			public virtual TimeSpan RemainingTime
			{
				get
				{
					// Goes negative once the elapsed time exceeds the required time.
					return RequiredTime - ElapsedTime;
				}
			}

			public override int Progress
			{
				get
				{
					if (RequiredTime.TotalSeconds == 0)
					{
						return 0;
					}

					// Example: 3 minutes elapsed of 12 required gives 25; nothing caps the value
					// at 100.
					return (int)(ElapsedTime.TotalSeconds * 100 / RequiredTime.TotalSeconds);
				}
			}

			public void AddElapsed(TimeSpan time)
			{
				SetElapsed(this.ElapsedTime + time);
			}

			public void SetElapsed(TimeSpan time)
			{
				this.ElapsedTime = time;
			}

			/// <summary>
			/// Sets State directly rather than through SetState and leaves ElapsedTime as it was.
			/// </summary>
			public void InitializeToWaiting(TimeSpan requiredTime)
			{
				this.RequiredTime = requiredTime;
				this.State = eState.Waiting;
			}

			public override void SetState(eState state)
			{
				base.SetState(state);
			}
		}

		/// <summary>
		/// Aggregates one child status per OC address; the parent's time and progress are derived
		/// from these children.
		/// </summary>
		public abstract class StatusPerOC<T> : Status, IStatusPerOC where T : Status, new()
		{
			#region メンバ変数、プロパティ
			public Dictionary<int, T> StatusList { get; protected set; }
			#endregion

			#region 状態を調べるメソッド
			// 現在値（保存されているものの中から、最初に、State == OnProgress))
			public int? CurrentOC
			{
				get
				{
					// With several OCs in progress, the first one in dictionary enumeration order
					// wins.
					if (StatusList.Any(k => k.Value.State == eState.OnProgress))
					{
						return StatusList.First(k => k.Value.State == eState.OnProgress).Key;
					}
					return null;
				}
			}

			// 各OCごとのStateで整理し、返す。
			public IEnumerable<int> GetOKOCs
			{
				get
				{
					return getAddressesInState(eState.Finished_OK);
				}
			}

			public IEnumerable<int> GetFailureOCs
			{
				get
				{
					return getAddressesInState(eState.Finished_NG);
				}
			}

			public IEnumerable<int> GetErrorOCs
			{
				get
				{
					return getAddressesInState(eState.Error);
				}
			}

			public IEnumerable<int> GetNotTargetOCs
			{
				get
				{
					return getAddressesInState(eState.Disabled);
				}
			}

			// Doneの場合にはError等の可能性も残っているので、該当しない。
			public IEnumerable<int> GetCanceledOCs
			{
				get
				{
					// OCs still waiting or in progress count as canceled; finished, error and
					// disabled OCs do not.
					return getAddressesInState(eState.Waiting).Concat(getAddressesInState(eState.OnProgress));
				}
			}

			private IEnumerable<int> getAddressesInState(eState st)
			{
				return StatusList.Where(k => k.Value.State == st).Select(k => k.Key);
			}
			#endregion

			#region Statusの由来は時間で分けられているので、効率計算もらとくに必要はない。
			public override TimeSpan RequiredTime
			{
				get
				{
					// Sums the child minutes and truncates to whole minutes, for example three OCs
					// at 15 minutes give 45; the setter discards its value.
					return new TimeSpan(0, (int)this.StatusList.Values.Sum(k => k.RequiredTime.TotalMinutes), 0);
				}
				set { }
			}

			public override int Progress
			{
				get
				{
					if (StatusList.Count == 0)
					{
						return 0;
					}
					// Plain average truncated to an int: children at 100, 50 and 0 give 50.
					return (int)(this.StatusList.Values.Sum(s => (double)s.Progress) / (StatusList.Count));
				}
			}

			/// <summary>
			/// An unknown address reads as 0, and the setters below ignore unknown addresses.
			/// </summary>
			public int GetOcProgress(int ocAddress)
			{
				if (StatusList.ContainsKey(ocAddress))
				{
					return this.StatusList[ocAddress].Progress;
				}
				return 0;
			}

			public void SetOcProgress(int ocAddress, int progress)
			{
				if (StatusList.ContainsKey(ocAddress))
				{
					this.StatusList[ocAddress].SetProgress(progress);
				}
			}
			#endregion

			#region 更新用
			public void SetOcState(int ocAddress, eState state)
			{
				if (StatusList.ContainsKey(ocAddress))
				{
					StatusList[ocAddress].SetState(state);
				}

			}

			/// <summary>
			/// Marks each listed OC as Error with full progress; addresses not in the list are
			/// skipped.
			/// </summary>
			public void SetOcStateOutofTarget(IEnumerable<int> ocAddresses)
			{
				foreach (var addr in ocAddresses)
				{
					this.SetOcState(addr, eState.Error);
					this.SetOcProgress(addr, 100);
				}
			}
			#endregion

			public StatusPerOC() : base()
			{
				this.StatusList = new Dictionary<int, T>();
			}

			/// <summary>
			/// Drops any earlier OCs, then gives each address a fresh Waiting child with the per-OC
			/// time; a repeated address just overwrites its child.
			/// </summary>
			public void InitializeToWaiting(TimeSpan requiredTimePerOc, IEnumerable<int> ocs)
			{
				StatusList.Clear();
				foreach (var oc in ocs)
				{
					StatusList[oc] = new T();

					StatusList[oc].RequiredTime = requiredTimePerOc;
					StatusList[oc].SetState(eState.Waiting);
				}
				this.State = eState.Waiting;
			}
		}

		public class FwcStatusInfo : StatusPerOC<Status>
		{
			// エラー情報等格納リスト
			public List<ErrorInfo> ErrorList { get; private set; }

			public FwcStatusInfo() : base()
			{
				this.ErrorList = new List< ErrorInfo>();
			}

		}

		public class IascStatusInfo : StatusPerOC<Status>, IStatusPerGroup
		{
			public int GroupNum { get; set; }

			// 確認中アドレス
			public int? CurrentGroupNo { get; set; }

			// エラー情報等格納リスト
			public List<ErrorInfo> ErrorList { get; private set; }
			/// <summary>
			/// Example: a per-OC time of 5 minutes with GroupNum 4 gives 15 + 5 × 4 = 35 minutes;
			/// with no OCs it is 15. Only the first child's time is used, and the setter discards
			/// its value.
			/// </summary>
			public override TimeSpan RequiredTime
			{
				get
				{
					// グループ番号チェックに2秒かかるので速度を転記しせずに、
					// 15分ということにした。
					// また1グループ当たり5分を見積もっておくこととする。
					// これはTestRunTool起動直後の情報のために、StatesByTimeを継承しなくても良い。
					int minutes = 15
                                + (int)(this.StatusList.Values.Select(k => k.RequiredTime.TotalMinutes).FirstOrDefault())
										 * this.GroupNum;
					return new TimeSpan(0, minutes, 0);
				}
				set { }

			}

			public IncorrectAddressSettingCheckResult IASCResultDetail { get; set; }
			public IascSimple_Result IASC_S_ResultDetail { get; set; }
			/// <summary>
			/// IASCResultDetail is not created here and stays null until it is assigned.
			/// </summary>
			public IascStatusInfo() : base()
			{
				this.IASC_S_ResultDetail = new IascSimple_Result();
				this.ErrorList = new List<ErrorInfo>();
			}

		}

		// 配管試運転とpqパターンは枠だけ作っておこう。
		public class DdcStatusInfo : StatesByTime
		{
			// 対象のアドレス
			public IEnumerable<int> TargetAddress = new List<int>();
		}

		#endregion

		#region StatusPerOCにElement(T)として格納する型の定義
		/// <summary>
		/// One recorded failure: the OC, the unit address, optional group info and the error kind.
		/// </summary>
		public class ErrorInfo
		{
			public int OcAddress { get; private set; }
			public int Address { get; private set; }
			public IascSimple_GroupInfo GroupInfo { get; private set; }
			public eErrorCodes ErrorCode { get; private set; }

			public ErrorInfo(int ocAddress, int address, IascSimple_GroupInfo groupInfo, eErrorCodes errCode)
			{
				this.OcAddress = ocAddress;
				this.Address = address;
				this.GroupInfo = groupInfo;
				this.ErrorCode = errCode;
			}

			/// <summary>
			/// For errors with no group information.
			/// </summary>
			public ErrorInfo(int ocAddress, int address, eErrorCodes errCode) : this(ocAddress, address, null, errCode)
			{
				this.GroupInfo = null;
			}
		}
		#endregion

		#region 状態遷移に使う列挙型
		// State
		// OnProgress: 現在進行中 Progressは通信回数などで管理OnProgressが1つのグループで1つ
		// Finished: 終了　Progressは100
		// Waiting: 待機中  Progressは0
		// Disable: ダウン・異条件のため処理対象外。画面上は非表示 Progressを100に設定
		// Error: 処理中エラー発生のため斜線　Progressを100に設定
		public enum eState
		{
			/// <summary>
			/// Disabled is 0, the enum default.
			/// </summary>
			Disabled = 0,
			Waiting,
			OnProgress,
			Error,
			Finished_OK,
			Finished_NG,
		}

		// Errorの別を示すためのText
		// アドレスチェックのために参照する、該当機種ではエラー　みたいなのがみたらない。
		public enum eErrorCodes
		{
			/// <summary>
			/// Starts at 1, so the default value 0 matches no named code.
			/// </summary>
			Timeout = 1,
			CommunicationError,
			OutTempError,
			TempError,
			ThermoError
		}

		#region インタフェース
		/// <summary>
		/// Lets TestRunStatus query per-OC entries without knowing their child type.
		/// </summary>
		public interface IStatusPerOC
		{
			int? CurrentOC { get; }
			IEnumerable<int> GetOKOCs { get; }
			IEnumerable<int> GetFailureOCs { get; }
			IEnumerable<int> GetErrorOCs { get;}
			IEnumerable<int> GetNotTargetOCs { get; }
			IEnumerable<int> GetCanceledOCs { get; }

			int GetOcProgress(int ocAddress);
			void SetOcProgress(int ocAddress, int progress);
			void SetOcState(int ocAddress, eState state);
		}

		/// <summary>
		/// Group counters; GroupNum also scales the address check's required time.
		/// </summary>
		public interface IStatusPerGroup
		{
			int GroupNum { get; set; }
			int? CurrentGroupNo { get; set; }
		}
		#endregion

		#endregion


	}
}
