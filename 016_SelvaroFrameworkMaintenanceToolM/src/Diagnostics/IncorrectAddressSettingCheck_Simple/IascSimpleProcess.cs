/*
 * Runs an address-wiring check for one outdoor unit (OC) system. It reads the OC's attribute and
 * connection data to sort the system into sub-outdoor, BC and indoor (IC) units, groups the ICs,
 * and chooses heating or cooling from the outdoor temperature or from the ICs' own modes. For each
 * group it then runs only that group's ICs and judges their pipe temperatures. Run drives the
 * sequence: monitorSystemInformation, startOutdoorFan or judgeWaterDriveMode, operateIcStop, then
 * prepareGroup and checkPipeTemperature for each group. The operation monitor stays paused except
 * inside waitMonitoring and at the end of Run. Results go into the group objects, the per-IC
 * ErrorType bits and the shared IascStatusInfo, and cancellation is polled through checkAbortion
 * between steps.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.CommandSender;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IncorrectAddressSettingCheck_Simple
{
	/// <summary>
	/// One instance keeps state across a run: the cooling type per OC, the collected groups, the
	/// TH7 reading and the first-group flag. Run does not clear these fields when it starts.
	/// </summary>
	internal class IascSimpleProcess : AbsProcessBase
	{
		#region フィールド
		/// <summary>冷却タイプ辞書</summary>
		private Dictionary<OCInfo, eCooling> m_cooling = new Dictionary<OCInfo, eCooling>();
		/// <summary>冷却タイプ</summary>
		private enum eCooling { Air, Water }

		/// <summary>グループ情報親クラス</summary>
		private IascSimple_Result m_IC_group = new IascSimple_Result();
		/// <summary>TH7出口外気温度</summary>
		private double m_TH7_outTemp;

		/// <summary>
		/// Cleared in prepareGroup only when a group leaves its loop through the running-control
		/// check. Until then, heating groups wait an extra IASCs_ThermoOnWaitMin_Heat minutes.
		/// Nothing here sets it back to true.
		/// </summary>
		private bool m_isFirstGroup = true;

		/// <summary>
		/// Shared status object that receives each OC's progress, the current group number, error
		/// entries and the final success or failure.
		/// </summary>
		private IascStatusInfo m_iascStatus;

		/// <summary>
		/// Sends the drive state, mode, fan, BC SV and monitor commands. Its calls report failure
		/// through a bool return, which most callers here turn into CommErrorException.
		/// </summary>
		public CommandSender.CommandSender m_testToolLib;
		#endregion

		#region プロパティ
		/// <summary>
		/// Chooses between the Fahrenheit and the other pipe thresholds in judgeCool and judgeHeat,
		/// following the library's temperature display setting.
		/// </summary>
		private bool isFahrenheit { get { return m_mtNetLibrary.ValueDispType.TempDispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit; } }
		#endregion

		#region イベント
		/// <summary>アドレス誤接続検査モニタ監視開始時のイベント</summary>
		public event EventHandler OnOperationMonitorStarted = delegate { };
		#endregion

		#region コンストラクタ
		/// <summary>
		/// 
		/// </summary>
		/// <param name="lib"></param>
		/// <param name="opeMonMng"></param>
		public IascSimpleProcess(MainteToolNetLibrary lib, OperationMonitorManager opeMonMng, Settings setting, IascStatusInfo status)
			: base(lib, opeMonMng)
		{
			// The command sender is built over the same library instance that is passed to the
			// base class.
			m_testToolLib = new CommandSender.CommandSender(lib);
			m_iascStatus = status;
		}
		#endregion

		#region 制御メソッド
		/// <summary>
		/// アドレス誤接続検査を実行
		/// </summary>
		/// <param name="result"></param>
		/// <param name="ocInfo"></param>
		public void Run( IascSimple_Result result, OCInfo ocInfo )
		{
			var funcName = MethodBase.GetCurrentMethod().Name;

			// Reset here and set in the finally block, so anything waiting on m_compeledObj is
			// released whether Run completes or throws.
			m_compeledObj.Reset();

			try
			{
				//中止確認
				checkAbortion( );


				//OCの構成情報を監視
				//モニタを開始すると動作状態の監視がかかってしまうので注意
				monitorSystemInformation( ocInfo );

				//プログレスを更新
				updateProgress( m_iascStatus, ocInfo.Address, 10 );

				// Hands the groups gathered by monitorSystemInformation (through collectGroups
				// into m_IC_group) to the caller's result before any group is processed.
				result.Merge( m_IC_group.GroupList );

				//冷却タイプで動作モードを決定
				eDriveMode driveMode;
				// The key is always present here, because monitorSystemInformation either stores a
				// cooling type for this OC or throws first.
				switch ( m_cooling[ ocInfo ] )
				{
					case eCooling.Air:
						//室外ファン動作開始		
						startOutdoorFan( ocInfo );

						updateProgress( m_iascStatus, ocInfo.Address, 15 );

						// A TH7 reading strictly above IASCs_OutTempThreshold selects heating; a
						// reading equal to it or lower selects cooling.
						driveMode = ( m_TH7_outTemp > TestToolParameter.IASCs_OutTempThreshold )
							? eDriveMode.Heat
							: eDriveMode.Cool;
						break;

					// Water-cooled systems, and any other value, take the majority mode reported
					// by the indoor units.
					case eCooling.Water:
					default:
						driveMode = judgeWaterDriveMode( ocInfo );
						break;
				}


				//IC停止
				operateIcStop( ocInfo );

				updateProgress( m_iascStatus, ocInfo.Address, 20 );

				//グループ毎に以下の処理を行う
				var percentPerGroup = ( 99D - 20D ) / m_IC_group.GroupList.Count( );
				// Groups share the range from 20 to 99 evenly. With 4 groups, percentPerGroup is
				// 79 / 4 = 19.75, so progress reads 39 after the first group (39.75 truncated) and
				// 99 after the last.
				var groupProgressSum = 0D;
				foreach ( var group in m_IC_group.GroupList )
				{
					m_iascStatus.CurrentGroupNo = group.GroupNo;

					// While a group runs, the timer callback adds progress in proportion to
					// elapsed time against the expected per-group time, capped at one group's
					// share. With 600 s expected and 300 s elapsed, 19.75 × 300 / 600 ≈ 9.9 is
					// added.
					using ( new ProgressTimer( ( eta, elapsed ) =>
				 	{
						// Math.Max keeps the divisor at one second or more, so a zero expected
						// time cannot divide by zero.
						double additionalPercent = elapsed.TotalSeconds * percentPerGroup/ Math.Max( Settings.TIME_INCORRECT_ADR_CHECK_PER_GROUP.TotalSeconds, 1d);
						additionalPercent = Math.Min(additionalPercent, percentPerGroup);
						updateProgress(m_iascStatus,ocInfo.Address,  (int)( additionalPercent + groupProgressSum + 20 ));
					} ) )
					{
						// Starts this group's units and puts all the others in fan state. It may
						// mark the group Aborded, which skips the pipe check below.
						prepareGroup(ocInfo, group, driveMode);

						if(group.Result == eGroupResult.Finished_OK)
						{
							//該当グループの確認開始
							group.StartDate = DateTime.Now;
							// If checkPipeTemperature times out, it replaces StartDate with the
							// time of its first judgment, or with default(DateTime) if no judgment
							// ran.
							checkPipeTemperature(ocInfo, group, driveMode);
							group.EndDate = DateTime.Now;
						}
					}

					groupProgressSum += percentPerGroup;
					updateProgress( m_iascStatus, ocInfo.Address, (int) (groupProgressSum + 20 ));
				}
				// A null group number marks that no group is in progress.
				m_iascStatus.CurrentGroupNo = null;
			}
			finally
			{
				//監視を終了
				m_opeMonManager.ResumeOperationMonitor( this );
				// The monitor is resumed and then ended on every exit from the try block,
				// including cancellation and exceptions.
				m_opeMonManager.EndOperationMonitor( );
				outputLog( funcName, ocInfo.Address, Resources.ProcessLog_AdrMiss_EndMonitoring );

				//IC停止
				foreach ( var ic in ocInfo.ICInfoList )
				{
					// Every IC of the system is switched off, not only the tested groups. Return
					// values are ignored, so one failed unit does not stop the loop.
					m_testToolLib.SetDriveState( ic.Address, eDriveState.Off );
				}

				updateProgress( m_iascStatus, ocInfo.Address, 100 );

				m_compeledObj.Set( );
			}

			// Reached only when the try block finished without an exception. The OC succeeds only
			// if every group ended Finished_OK. An empty group list counts as success, because All
			// returns true when there are no elements.
			var state = m_IC_group.GroupList.All( elem => elem.Result == eGroupResult.Finished_OK ) ? eState.Success : eState.Failure;
			m_iascStatus.SetOcState( ocInfo.Address, state );
			//プログレスを更新
			updateProgress( m_iascStatus );
		}


		/// <summary>
		/// アドレス誤接続検査開始前事前に監視可能な要素を収集する。
		/// </summary>
		/// <param name="ocInfo"></param>
		public void monitorSystemInformation(OCInfo ocInfo, bool isPreparationBeforeStart = false)
		{
			var funcName = MethodBase.GetCurrentMethod().Name;

			int unitKind;
			int unitDetail;
			// The attribute read decides the cooling type. A failed read is reported as a
			// communication error for the OC.
			if ( !m_testToolLib.MonitorUnitAttribute( ocInfo.Address, out unitKind, out unitDetail ) )
			{
				outputLog( funcName, ocInfo.Address, Resources.ProcessLog_AdrMiss_FailedToMonitorUnitAttrib );
				throw new CommErrorException( ocInfo.Address );
			}
			outputLog( funcName, ocInfo.Address, Resources.ProcessLog_AdrMiss_AttribCode + unitDetail.ToString( Resources.DebugLog_UnitAttributeDetailFormatString ) );

			checkAbortion( );


			// R2 units are treated as air-cooled and WR2 units as water-cooled. Any other unit
			// type ends the check with NotTargetUnitException.
			if ( TestToolLibrary.IsR2OutdoorUnit( unitKind, unitDetail ) )
			{
				m_cooling[ ocInfo ] = eCooling.Air;
				outputLog( funcName, ocInfo.Address, Resources.ProcessLog_AdrMiss_Output_CoolingTypeR2 );
			}
			else if ( TestToolLibrary.IsWR2OutdoorUnit( unitKind, unitDetail ) )
			{
				m_cooling[ ocInfo ] = eCooling.Water;
				outputLog( funcName, ocInfo.Address, Resources.ProcessLog_AdrMiss_Output_CoolingTypeWR2 );
			}
			else
			{
				outputLog( funcName, ocInfo.Address, Resources.ProcessLog_AdrMiss_IncompatibleUnitsTypes );
				throw new NotTargetUnitException( );
			}

			checkAbortion( );


			ConnectInfo conInfo;
			// The connection info lists the units of the system. Their attribute codes sort them
			// into the OS, BC and IC lists below.
			if ( !m_testToolLib.MonitorConnectionInfo( ocInfo.Address, out conInfo ) )
			{
				outputLog( funcName, ocInfo.Address, Resources.ProcessLog_AdrMiss_FailedToGetConnectionInfo );
				throw new CommErrorException( ocInfo.Address );
			}
			outputLog( funcName, ocInfo.Address, Resources.ProcessLog_AdrMiss_Output_System + string.Join( Resources.DebugLog_ConnectionInfoSeparator,
																												conInfo.UnitList.Select(x=> x.AttributeCode.ToString( Resources.DebugLog_AttributeCodeFormatString ) + Resources.DebugLog_UnitAttributeTypeAddressSeparator + x.Address ).ToArray( ) ) );

			checkAbortion( );

			// Units are appended to the OCInfo lists. A code that matches no case and is rejected
			// by IsTargetIndoorUnit is ignored.
			foreach ( Units u in conInfo.UnitList )
			{
				switch ( u.AttributeCode )
				{
					//室外リモコン
					case 155:
						ocInfo.OSInfoList.Add( new OSInfo( u.Address, u.AttributeCode ) );
						break;

					//MASTER-BC/SLAVE-BC/SUB-BC
					case 132:
					// Codes 132 and 166 are both recorded as BC units.
					case 166:
						ocInfo.BCInfoList.Add( new BCInfo( u.Address, u.AttributeCode ) );
						break;

					default:
						if(IascSimpleMain.IsTargetIndoorUnit(u.AttributeCode))
						{
							ocInfo.ICInfoList.Add(new ICInfo(u.Address, u.AttributeCode));
						}
						break;
				}
			}

			// In preparation mode only the unit lists are filled. Validation, grouping and BC–IC
			// linking are skipped.
			if ( isPreparationBeforeStart ) return;

			//IC未発見
			if ( !ocInfo.ICInfoList.Any( ) )
			{
				// With no target indoor unit there is nothing to test, so the check fails.
				outputLog( funcName, ocInfo.Address, Resources.ProcessLog_AdrMiss_FailedToDetectIC );
				throw new FailureException( );
			}

			if ( !ocInfo.BCInfoList.Any( ) )
			{
				// At least one BC is required; without one the check fails here.
				outputLog( funcName, ocInfo.Address, Resources.ProcessLog_AdrMiss_CanNotMonitorBCAttrib );
				throw new FailureException( );
			}

			//使用可能な配管接続用アドレスが存在するかを確認
			collectGroups( ocInfo );

			// Logs each group with its member addresses. Group number 0 is shown with the
			// Common_Disconnect text.
			foreach ( var group in m_IC_group.GroupList )
			{
				outputLog( funcName, ocInfo.Address, string.Format( Resources.ProcessLog_AdrMiss_Output_GSystem,
									( group.GroupNo != 0 ? group.GroupNo.ToString( ) : Resources.Common_Disconnect ),
									string.Join( Resources.Common_GroupingSeparateStr, group.GroupUnitAddresses.Select( m => m.ToString( ) ).ToArray( ) ) ) );
			}

			// Links the ICs to their BC after grouping. fixBcSv and releaseBcSv later read each
			// IC's ConnectBCInfo and BranchNoList.
			ocInfo.InitializeBcIcConnection( m_mtNetLibrary );
		}
		#endregion

		#region 使用可能な配管接続用アドレスが存在するかを確認
		private void collectGroups( OCInfo ocInfo )
		{
			// The request maps this OC's address to the addresses of all its indoor units.
			var requestArgsData = new Dictionary<int, IEnumerable<int>>
			{
				{ ocInfo.Address, ocInfo.ICInfoList.Select(x=>x.Address).ToArray() },
			};

			var grouping = new Grouping( m_mtNetLibrary, m_waitObj );
			// Grouping polls cancellation through this instance's checkAbortion.
			grouping.checkAbortion += checkAbortion;
			var groupInfoList = grouping.Start( requestArgsData );

			//一致不備
			if ( ocInfo.ICInfoList.Count( ) != groupInfoList.SelectMany( x => x.TargetIndoors ).Count( ) )
			{
				// Thrown when the IC count differs from the total TargetIndoors across all groups,
				// for example 5 ICs but groups that cover only 4.
				throw new CommErrorException( ocInfo.Address );
			}

			foreach ( var group in groupInfoList )
			{
				// Only indoor units that reported no error become the group's addresses. ICInfos,
				// however, is given the OC's whole IC list, so ErrorType flags set through ICInfos
				// can reach units outside the group.
				m_IC_group.AddGroup( ocInfo.Address,
									group.GroupNo,
									group.IndoorsWithNoError.Select( indoorNo => indoorNo.Me.Address ) )
										.ICInfos = ocInfo.ICInfoList;
			}
		}
		#endregion


		#region IC停止
		/// <summary>
		/// IC停止
		/// </summary>
		/// <param name="ocInfo"></param>
		public void operateIcStop( OCInfo ocInfo )
		{
			var functionName = MethodBase.GetCurrentMethod( ).Name;

			// Applies to every IC of the system.
			stopIndoorUnits( functionName, ocInfo.ICInfoList.Select( ic => ic.Address ) );
		}

		/// <summary>
		/// 指定した室内機を停止モードに移行する。
		/// </summary>
		/// <param name="functionName"></param>
		/// <param name="icList"></param>
		private void stopIndoorUnits( string functionName, IEnumerable<int> icList )
		{
			// Each unit is set to drive state On with Fan mode. Because of the ||, SetDriveMode is
			// not sent when SetDriveState fails. Either failure throws for that unit and leaves
			// the later units in the list untouched.
			foreach ( var ic in icList )
			{
				//IC停止
				if ( !m_testToolLib.SetDriveState( ic, eDriveState.On ) ||
					!m_testToolLib.SetDriveMode( ic, eDriveMode.Fan ) )
				{
					outputLog( functionName, ic, Resources.ProcessLog_AdrMiss_FailedIcStop );
					throw new CommErrorException( ic );
				}
				outputLog( functionName, ic, Resources.ProcessLog_AdrMiss_Success_IcStop );

				checkAbortion( );
			}

		}
		#endregion



		#region 冷却確認(空冷)
		/// <summary>
		/// 室外ファン動作開始
		/// </summary>
		/// <param name="ocInfo"></param>
		private void startOutdoorFan( OCInfo ocInfo )
		{
			var functionName = MethodBase.GetCurrentMethod( ).Name;

			//動作開始
			if ( !m_testToolLib.OperateFan( ocInfo.Address, eFanOperation.SetValueAndFix, 1, TestToolParameter.IASCs_OcFanOperationValue ) )
			{
				// A failure to start the fan ends the check as a communication error.
				outputLog( functionName, ocInfo.Address, Resources.ProcessLog_AdrMiss_FailedOcFanOperationStart );
				throw new CommErrorException( ocInfo.Address );
			}
			outputLog( functionName, ocInfo.Address, Resources.ProcessLog_AdrMiss_Success_OcFanOperationStart );

			checkAbortion( );


			outputLog( functionName, ocInfo.Address, Resources.ProcessLog_AdrMiss_StartMonitoring );
			// A failure to start the monitor is reported as a general failure rather than a
			// communication error.
			if ( !startOperationMonitor( ocInfo ) )
			{
				outputLog( functionName, ocInfo.Address, Resources.ProcessLog_AdrMiss_FailedMonitorStart );
				throw new FailureException( );
			}

			checkAbortion( );

			// The monitor is paused right after it starts. It runs again only inside
			// waitMonitoring and in Run's finally block.
			m_opeMonManager.PauseOperationMonitor( this );

			checkAbortion( );


			// The parameter is in seconds; multiplying by 1000 gives the milliseconds that WaitOne
			// takes.
			m_waitObj.WaitOne( TestToolParameter.IASCs_WaitSec_AfterOcFanOperation * 1000 );

			checkAbortion( );


			//外気温度確認
			double result;
			if ( !m_testToolLib.MonitorOutdoorTemp( ocInfo.Address, out result ) )
			{
				outputLog( functionName, ocInfo.Address, Resources.ProcessLog_AdrMiss_FailedOutdoorTemp );
				throw new CommErrorException( ocInfo.Address );
			}
			outputLog( functionName, ocInfo.Address, Resources.ProcessLog_AdrMiss_Success_OutdoorTemp + result.ToString( ) );

			// Stored for Run's choice between heating and cooling on air-cooled systems.
			m_TH7_outTemp = result;

			checkAbortion( );
		}
		#endregion

		#region 冷却確認(水冷)
		/// <summary>
		/// 水冷確認 室内モード切替
		/// </summary>
		/// <param name="ocInfo"></param>
		/// <returns>eDriveMode.Cool_eDriveMode.Auto_cooling_Dry eDriveMode.Heat_eDriveMode.Auto_heating</returns>
		private eDriveMode judgeWaterDriveMode( OCInfo ocInfo )
		{
			var functionName = MethodBase.GetCurrentMethod( ).Name;


			outputLog( functionName, ocInfo.Address, Resources.ProcessLog_AdrMiss_StartMonitoring );
			if ( !startOperationMonitor( ocInfo ) )
			{
				outputLog( functionName, ocInfo.Address, Resources.ProcessLog_AdrMiss_FailedMonitorStart );
				throw new FailureException( );
			}

			checkAbortion( );

			m_opeMonManager.PauseOperationMonitor( this );

			checkAbortion( );

			// The cooling side includes AutoCool and Dry; the heating side includes AutoHeat.
			var coolingDriveModes = new[] { eDriveMode.Cool, eDriveMode.AutoCool, eDriveMode.Dry };
			var heatingDriveModes = new[] { eDriveMode.Heat, eDriveMode.AutoHeat };

			//アドレス毎の動作モード確認
			int coolNum = 0;
			// Counts units per mode side. Units in any other mode add to neither count.
			int heatNum = 0;
			foreach ( var ic in ocInfo.ICInfoList )
			{
				// Reads display item 1 for this IC from the operation monitor. A null result means
				// it could not be read, which ends the check.
				var dispTbl = m_opeMonManager.GetMonitorDispTbl( ic.Address, 1 /* 動作モード*/, new List<int>() { 12 } );

				if ( dispTbl == null )
				{
					outputLog( functionName, ic.Address, Resources.ProcessLog_AdrMiss_CanNotMonitorDriveMode );
					throw new CommErrorException( ic.Address );
				}

				try
				{
					// If the conversion table cannot map the value, it throws and that unit is
					// left out of both counts.
					var resultDriveMode = CommandValueConverter.DriveModeConvTable.ToValue( dispTbl.ItemValue );
					outputLog( functionName, ic.Address, String.Format( Resources.Common_MonitoredDriveMode, ic.Address, resultDriveMode ) );

					if ( coolingDriveModes.Contains( resultDriveMode ) ) coolNum++;
					else if ( heatingDriveModes.Contains( resultDriveMode ) ) heatNum++;
				}
				catch ( Exception )
				{
					//設定値か取得値が不備→判定から除外
				}
			}

			// Ties go to cooling. For example, 2 cool and 2 heat gives Cool, 1 cool and 2 heat
			// gives Heat, and no readable units at all (0 and 0) also gives Cool.
			if ( coolNum >= heatNum )
			{
				outputLog( functionName, ocInfo.Address, Resources.ProcessLog_AdrMiss_Success_CoolModeJudgement );
				return eDriveMode.Cool;
			}
			else
			{
				outputLog( functionName, ocInfo.Address, Resources.ProcessLog_AdrMiss_Success_HeatModeJudementt );
				return eDriveMode.Heat;
			}
		}
		#endregion


		#region グループ毎の確認
		/// <summary>
		/// グループ毎の確認
		/// </summary>
		/// <param name="ocInfo"></param>
		/// <param name="groupInfo"></param>
		/// <param name="driveMode"></param>
		private void prepareGroup( OCInfo ocInfo, IascSimple_GroupInfo groupInfo, eDriveMode driveMode )
		{
			// The suffix is (C) for cooling and (H) for every other mode; it is used only in log
			// lines.
			var functionName = MethodBase.GetCurrentMethod( ).Name + (driveMode == eDriveMode.Cool ? "(C)" : "(H)");


			// The group is started before the other units are stopped. The result of the startup
			// wait is not checked, so the loop below runs even after a startup timeout.
			startGroupIndoorUnits( functionName, groupInfo, driveMode );

			waitIcOcStartup( functionName, ocInfo, groupInfo );

			checkAbortion( );

			// Every IC of the system that is not in this group goes to fan state through
			// stopIndoorUnits.
			stopIndoorUnits( functionName, ocInfo.ICInfoList.Select(x=>x.Address).Where(x => !groupInfo.GroupUnitAddresses.Contains( x ) ) );



			//タイムアウトの計測開始
			var sw = Stopwatch.StartNew( );
			//IC停止コールの最終処理開始時刻
			var lastIcStopCall = new Stopwatch( );
			// lastIcStopCall adds up time while the OC is in a running control mode, and
			// lastThermoOffStopCall adds up time while it is not. Each is reset when the other
			// side is seen, so each measures consecutive time on one side.
			var lastThermoOffStopCall = new Stopwatch( );
			//初回グループの場合は当該グループIC停止可否確認時の待ち時間を付加する
			var waitMin_IcStopEnable = m_isFirstGroup && driveMode == eDriveMode.Heat
											? TestToolParameter.IASCs_ThermoOnWaitMin_Heat
											: -1;
			// Outside the first heating group, waitMin_IcStopEnable is -1, so any running reading
			// passes step 1 at once, since Elapsed is never negative. For the first heating group,
			// the OC must stay running for IASCs_ThermoOnWaitMin_Heat minutes.
			while ( true )
			{
				OCControlMode resultControlMode;
				var result = getOutdoorAddress( functionName, ocInfo );
				if ( result < 0 )
				{
					// Without an OC address, the mode is treated as Defrost. Defrost is in none of
					// the running, stop or error sets, so step 3 aborts the group on this pass.
					outputLog( functionName, ocInfo.Address, Resources.ProcessLog_AdrMiss_Failed_OcAddress );
					resultControlMode = new OCControlMode() { CtrlMode = eControlMode.Defrost };
				}
				else
				{
					if ( !monitorControlMode( functionName, result, out resultControlMode ) )
					{
						// A failed control-mode read counts as Stop. That is not running, so the
						// thermo-off timer keeps counting.
						resultControlMode.CtrlMode = eControlMode.Stop;

					}
				}

				// elapsedTimer paces each pass to about 60 seconds from this point.
				var elapsedTimer = new Stopwatch( );
				elapsedTimer.Start( );
				if ( isRunningControl( resultControlMode ) )
				{
					// Calling Start on a Stopwatch that is already running keeps its time, so
					// consecutive running passes add up.
					lastIcStopCall.Start( );
					lastThermoOffStopCall.Reset( );
				}
				else
				{
					lastIcStopCall.Reset( );
					lastThermoOffStopCall.Start( );
				}

				#region 1.IC停止の可否確認
				//初回グループかつ暖房の場合は
				//当該グループIC停止可否確認時のOC制御状態～ (暖房) 設定待ち時間を確認する。
				if ( lastIcStopCall.IsRunning )
				{
					// Returning here leaves groupInfo.Result unchanged. Run calls
					// checkPipeTemperature only when Result is Finished_OK.
					if ( lastIcStopCall.Elapsed.TotalMinutes >= waitMin_IcStopEnable )
					{
						m_isFirstGroup = false;
						outputGroupLog( functionName, groupInfo, Resources.ProcessLog_AdrMiss_IC_StopCall );
						return;
					}
				}
				#endregion

				#region 2.TH7の異常確認
				// ErrorStop returns without setting Result and without adding an error entry.
				if ( isErrorControl( resultControlMode ) )
				{
					outputGroupLog( functionName, groupInfo, Resources.ProcessLog_AdrMiss_TH7Error );
					return;
				}
				#endregion

				#region 3.タイムアウト確認
				// There are three abort causes: consecutive non-running time reaching
				// IASCs_ThermoOffMin_DiagCancel, total loop time reaching
				// IASCs_TimeoutMin_DiagCancel, or a control mode outside the known sets.
				var isThermoOffTimeout = lastThermoOffStopCall.Elapsed.TotalMinutes >= TestToolParameter.IASCs_ThermoOffMin_DiagCancel;
				var isAllTimeout = sw.Elapsed.TotalMinutes >= TestToolParameter.IASCs_TimeoutMin_DiagCancel;
				var isOcControlModeStop = isOtherControl( resultControlMode );
				if ( isThermoOffTimeout || isAllTimeout || isOcControlModeStop )
				{
					outputGroupLog( functionName, groupInfo, Resources.ProcessLog_AdrMiss_Abort_BadState );
					groupInfo.Result = eGroupResult.Aborded;
					// Each of these aborts is recorded as a ThermoError for this OC and group.
					m_iascStatus.ErrorList.Add( new ErrorInfo( ocInfo.Address, ocInfo.Address, groupInfo, eErrorCodes.ThermoError ) );
					return;
				}
				#endregion

				// Lets the operation monitor run for one cycle before the next read.
				waitMonitoring( functionName, ocInfo, 1 );

				// Waits in 0.1 s steps, checking cancellation at each step, until 60 s have passed
				// since elapsedTimer started. If waitMonitoring already took longer, the loop body
				// does not run.
				while ( elapsedTimer.Elapsed.TotalSeconds < 60 /*60秒*/ ) //1分間を維持
				{
					Thread.Sleep( 100 ); // 0.1秒待ち
					checkAbortion( );
				}
			}
		}
		#endregion

		#region IC運転準備
		private void startGroupIndoorUnits( string functionName, IascSimple_GroupInfo groupInfo, eDriveMode driveMode )
		{
			// Each group unit is put in TestRun with the chosen mode. SetDriveMode is skipped if
			// SetDriveState fails, and either failure throws CommErrorException for that unit.
			foreach ( var ic in groupInfo.GroupUnitAddresses )
			{
				if ( !m_testToolLib.SetDriveState( ic, eDriveState.TestRun ) ||
					 !m_testToolLib.SetDriveMode( ic, driveMode ) )
				{
					outputGroupLog( functionName, groupInfo, ic, Resources.ProcessLog_AdrMiss_FailedIcDriveStart );
					throw new CommErrorException( ic );
				}
				outputGroupLog( functionName, groupInfo, ic, Resources.ProcessLog_AdrMiss_Success_IcDriveStart );

				checkAbortion( );
			}
		}
		#endregion

		#region IC/OC起動完了確認
		private bool waitIcOcStartup( string functionName, OCInfo ocInfo, IascSimple_GroupInfo groupInfo )
		{
			//判定開始時刻
			var sw = Stopwatch.StartNew( );
			// Polls until all group units report thermo-on and the OC is in a running control
			// mode, or until IASCs_TimeoutSec_WaitAfterIcDrive seconds pass. Each retry runs one
			// monitor cycle.
			while ( true )
			{
				//IC起動完了確認
				var isIcOk = checkIcThermoOn( functionName, groupInfo );

				//OC起動完了確認
				var isOcOk = false;
				OCControlMode ctrlMode;
				var result = getOutdoorAddress( functionName, ocInfo );
				// A missing OC address or a failed read leaves isOcOk false, so the loop keeps
				// polling.
				if ( result >= 0 && monitorControlMode( functionName, result, out ctrlMode ) )
				{
					isOcOk = isRunningControl( ctrlMode );
				}

				if ( isIcOk && isOcOk )
				{
					outputGroupLog( functionName, groupInfo, Resources.ProcessLog_AdrMiss_Success_IcOcStartCheck );
					return true;
				}

				if ( TestToolParameter.IASCs_TimeoutSec_WaitAfterIcDrive <= sw.Elapsed.TotalSeconds ) //セーフティータイマ
				{
					outputGroupLog( functionName, groupInfo, Resources.ProcessLog_AdrMiss_TimeoutIcOcStartCheck );
					return false;
				}

				//親機のための動作をさせる。
				waitMonitoring( functionName, ocInfo, 1 );
			}
		}
		/// <summary>IC起動完了確認</summary>
		/// <param name="functionName"></param>
		/// <param name="groupInfo"></param>
		private bool checkIcThermoOn( string functionName, IascSimple_GroupInfo groupInfo )
		{
			// Stops at the first unit that cannot be read or is thermo-off, so later units are not
			// queried on that pass. An empty group returns true.
			foreach ( var ic in groupInfo.GroupUnitAddresses )
			{
				OperationStatus opeStatus;
				if ( !m_testToolLib.MonitorOperationStatus( ic, out opeStatus ) )
				{
					outputGroupLog( functionName, groupInfo, ic, Resources.ProcessLog_AdrMiss_FailedIcDriveStateCheck );
					return false;
				}

				outputGroupLog( functionName, groupInfo, ic, Resources.ProcessLog_AdrMiss_Success_IcThermoOnOffCheck + opeStatus.OnOff_Thermo.ToString( ) );

				if ( false == opeStatus.OnOff_Thermo )
				{
					return false;
				}
				checkAbortion( );
			}
			return true;
		}

		/// <summary>OCアドレス取得</summary>
		/// <param name="functionName"></param>
		/// <param name="ocInfo"></param>
		private int getOutdoorAddress( string functionName, OCInfo ocInfo )
		{
			//OC実親子の時のみ
			if ( false == ocInfo.OSInfoList.Any( ) )
			{
				// Without sub-outdoor units, the OC itself is the unit to query.
				return ocInfo.Address;
			}
			else
			{
				//実行前に取得した親子情報を使うのではなく
				//必ず実行直前で取得しなければならない
				//開始直前にOC系統の親子チェンジが挟まれた場合にタイミングによって
				//OCがスレーブの状態でコマンドを送るおそれがある
				return m_opeMonManager.GetStartupOutdoorAddress( m_mtNetLibrary );
			}
		}

		/// <summary>制御状態</summary>
		/// <param name="functionName"></param>
		/// <param name="ocAddress"></param>
		/// <param name="ctrlMode"></param>
		private bool monitorControlMode( string functionName, int ocAddress, out OCControlMode ctrlMode )
		{
			// On failure, ctrlMode is set to Stop, so callers always get a usable mode.
			if ( !m_testToolLib.MonitorControlMode( ocAddress, out ctrlMode ) )
			{
				ctrlMode.CtrlMode = eControlMode.Stop;
				outputLog( functionName, ocAddress, Resources.ProcessLog_AdrMiss_Faild_OcControlStateCheck );
				return false;
			}
			var controlMode = ctrlMode.CtrlMode;
			// The log shows the first element of the table key that maps to this mode, or the enum
			// name when the table has no such value, followed by the mode's numeric value.
			outputLog( functionName, ocAddress, Resources.ProcessLog_AdrMiss_Success_OcControlStateCheck, (CommandValueConverter.ControlModeConvTable.ContainsValue( controlMode )
																				? CommandValueConverter.ControlModeConvTable.First( elem => elem.Value == controlMode ).Key [ 0 ]
																				: controlMode.ToString( )), (int) controlMode );
			return true;
		}

		/// <summary>運転制御中</summary>
		/// <param name="ctrlMode"></param>
		private bool isRunningControl( OCControlMode ctrlMode )
		{
			// Modes listed here count as running. They drive the running timer in prepareGroup,
			// the OC readiness check in waitIcOcStartup and isOtherControl.
			switch ( ctrlMode.CtrlMode )
			{
#pragma warning disable CS0618 // 型またはメンバーが旧型式です

				case eControlMode.Time: //時間指定加熱
				case eControlMode.SigmaQj: //顕熱追加 「ｻｰﾓ停止 → Q実蓄熱運転」 「ｻｰﾓｵﾌ → Q実蓄熱運転」
				case eControlMode.Oil_RH: //均油運転(R値増やす) 「ｻｰﾓ停止 → 均油運転(R増やす)」
				case eControlMode.Oil_RL: //均油運転(R値減らす) 「ｻｰﾓ停止 → 均油運転(R減らす)」
				case eControlMode.UnifOil: //均油運転 「ｻｰﾓ停止 → 均油運転」
				case eControlMode.Ordinary: //通常運転
				case eControlMode.RefRec: //冷媒回収 「通常→サーモオフ → 冷媒回収」
				case eControlMode.CRefRec: //冷房冷媒回収 「通常→サーモオフ → 冷媒回収」 消防ﾗｲﾝ ｻｰﾓOFF → 冷媒回収 (Ｆタイプ)
				case eControlMode.HRefRec: //暖房冷媒回収 「通常→サーモオフ → 冷媒回収」
				case eControlMode.Oil_RL2: //均油運転(R値減らす) 「ｻｰﾓ停止 → 均油運転(R減らす)」
				case eControlMode.ThermoOn: //サーモオン 「ｻｰﾓ停止 → ｻｰﾓオン」
#pragma warning restore CS0618 // 型またはメンバーが旧型式です
					#region 運転制御中
					return true;
				#endregion

				default:
					return false;
			}
		}

		/// <summary>停止中</summary>
		/// <param name="ctrlMode"></param>
		/// <returns></returns>
		private bool isStopControl( OCControlMode ctrlMode )
		{
			// Stop and ThermoOff count as stopped; checkPipeTemperature treats them the same as an
			// error stop.
			switch ( ctrlMode.CtrlMode )
			{
				case eControlMode.Stop:
				case eControlMode.ThermoOff: //サーモオフ なし
					#region 停止中
					return true;
					#endregion
				default:
					return false;
			}
		}

		/// <summary>エラー発生</summary>
		/// <param name="ctrlMode"></param>
		/// <returns></returns>
		private bool isErrorControl( OCControlMode ctrlMode )
		{
			switch ( ctrlMode.CtrlMode )
			{
				case eControlMode.ErrorStop:
					#region エラー停止中
					return true;
				#endregion
				default:
					return false;
			}
		}

		/// <summary>上記以外の制御状態</summary>
		/// <param name="ctrlMode"></param>
		/// <returns></returns>
		private bool isOtherControl( OCControlMode ctrlMode )
		{
			//以下すべて以外ならtrue
			if ( isRunningControl( ctrlMode ) || isStopControl( ctrlMode ) || isErrorControl( ctrlMode ) )
			{
				// A mode in any of the three sets is known. Anything else, such as Defrost, counts
				// as other and aborts the group.
				return false;
			}
			return true;
		}
		#endregion

		#region グループ確認 配管温度確認
		/// <summary>
		/// グループ確認 配管温度確認
		/// </summary>
		/// <param name="ocInfo"></param>
		/// <param name="groupInfo"></param>
		/// <param name="driveMode"></param>
		private void checkPipeTemperature( OCInfo ocInfo, IascSimple_GroupInfo groupInfo, eDriveMode driveMode )
		{
			var functionName = MethodBase.GetCurrentMethod( ).Name + ( driveMode == eDriveMode.Cool ? "(C)" : "(H)" );

			//判定開始時間の計測
			var sw = Stopwatch.StartNew( );
			//判定結果出力数
			var judgeCount = 0;

			// Counts consecutive failed control-mode reads. A successful read resets it, and the
			// third failure in a row aborts the group.
			var zero = 0;

			//判定結果一時格納処理
			var judgeResults = new List<DateTime>();

			// On each pass: when cooling, hold the BC valves for units outside the group; read the
			// OC mode; then, after the initial wait, judge the pipe temperatures. Successes count
			// only when they follow each other directly.
			while ( true )
			{
				//ｻﾌﾞｸｰﾙ選択制御
				if ( driveMode == eDriveMode.Cool )
				{
					// Runs on every pass, so the valve setting is sent again during the initial
					// wait as well.
					fixBcSv( functionName, getGroupIndoorUnits( ocInfo, groupInfo ) );
				}

				//OCアドレス取得
				var result = getOutdoorAddress( functionName, ocInfo );
				if ( result >= 0 )
				{
					//動作状態を取得
					OCControlMode ctrlMode;
					if ( !monitorControlMode( functionName, result, out ctrlMode ) )
					{
						zero++;
						// A failed read is treated as Time, which is a running mode, so it
						// triggers neither the error branch nor the other-mode abort; only zero
						// decides.
						ctrlMode.CtrlMode = eControlMode.Time;
					}
					else
					{
						zero = 0;
					}

					//エラー停止を確認
					groupInfo.IsOcError = isErrorControl( ctrlMode ) || isStopControl( ctrlMode );
					// Stop and ThermoOff end the group as Finished_NG, the same as ErrorStop.
					if ( groupInfo.IsOcError )
					{
						outputGroupLog( functionName, groupInfo, Resources.ProcessLog_AdrMiss_OC_ErrorStope );
						groupInfo.Result = eGroupResult.Finished_NG;
						//安全のためグループに属する全IC停止
						stopGroupIndoorUnits( functionName, ocInfo, groupInfo );
						//スキップ処理
						groupInfo.ICInfos.ForEach( ic =>
												{
													//※エラー停止
													ic.ErrorType |= 0x08;
												} );
						// Bit 0x08 is set on every IC in ICInfos, which collectGroups filled with
						// the OC's whole IC list. The break still lets the valve release below
						// run.
						break;
					}

					// With zero at 3, for example after three failed reads in a row, the group is
					// aborted even though each failure was read as a running mode.
					if ( isOtherControl( ctrlMode ) || zero >= 3 )
					{
						outputGroupLog( functionName, groupInfo, Resources.ProcessLog_AdrMiss_Abort_BadState );
						groupInfo.Result = eGroupResult.Aborded;
						m_iascStatus.ErrorList.Add( new ErrorInfo( ocInfo.Address, ocInfo.Address, groupInfo, eErrorCodes.ThermoError ) );
						return;
					}

					// No judgment is made before IASCs_WaitSec_BeforeDiag seconds have passed. The
					// continue also skips the timeout check on these passes.
					if ( sw.Elapsed.TotalSeconds < TestToolParameter.IASCs_WaitSec_BeforeDiag )
					{
						waitMonitoring( functionName, ocInfo, 1 );
						checkAbortion( );
						continue;
					}

					// Records the time of every judgment attempt; only the first one is used, as
					// StartDate on a timeout.
					judgeResults.Add(DateTime.Now);
					// 配管温度判定
					if ( judgePipeTemperature( functionName, groupInfo, driveMode ) )
					{
						// Any failed judgment resets the success count. With a required count of
						// 3, the results pass, pass, fail, pass, pass, pass end the loop as
						// Finished_OK on the sixth judgment.
						judgeCount++;
					}
					else
					{
						judgeCount = 0;
					}

					//連続判定回数が指定値に達した場合
					if ( TestToolParameter.IASCs_Times_CheckPipeTemp <= judgeCount )
					{
						outputGroupLog( functionName, groupInfo, Resources.ProcessLog_AdrMiss_Success_PipeTempJudgement );
						groupInfo.Result = eGroupResult.Finished_OK;
						break;
					}

				}

				//判定完了タイムアウト
				if ( sw.Elapsed.TotalSeconds >= TestToolParameter.IASCs_TimeoutSec_ForCheckPipeTemp )
				{
					outputGroupLog( functionName, groupInfo, Resources.ProcessLog_AdrMiss_Abort_PipeTempJudgement );
					groupInfo.Result = eGroupResult.Finished_NG;
					// StartDate becomes the first judgment time, or default(DateTime) when the
					// initial wait outlasted the timeout and no judgment ran.
					groupInfo.StartDate = judgeResults.FirstOrDefault();
					break;
				}

				//親機のための動作をさせる。
				waitMonitoring( functionName, ocInfo, 1 );
			}

			//ｻﾌﾞｸｰﾙ選択制御の解除
			if ( driveMode == eDriveMode.Cool )
			{
				// The release targets the same outside-group units that fixBcSv held.
				releaseBcSv( functionName, getGroupIndoorUnits( ocInfo, groupInfo ) );
			}
		}

		/// <summary>グループ外の室内機を取得</summary>
		/// <param name="ocInfo"></param>
		/// <param name="groupInfo"></param>
		/// <returns></returns>
		private IEnumerable<ICInfo> getGroupIndoorUnits( OCInfo ocInfo, IascSimple_GroupInfo groupInfo )
		{
			// Returns the system's ICs whose addresses are not in the group.
			return ocInfo.ICInfoList.Where( x => !groupInfo.GroupUnitAddresses.Contains( x.Address ) );
		}

		/// <summary>ｻﾌﾞｸｰﾙに選択率設定(0)</summary>
		/// <param name="functionName"></param>
		/// <param name="targets"></param>
		private void fixBcSv( string functionName, IEnumerable<ICInfo> targets )
		{
			// Sends one command per BC. Target ICs are grouped by the address of the BC they
			// connect to, and all their branch numbers go into one BcSvStates.
			foreach ( IGrouping<int, ICInfo> target in targets.GroupBy( x => x.ConnectBCInfo.Address ) )
			{
				var targetActualSubAdr = target.SelectMany( x => x.BranchNoList ).ToArray( );

				var sv_setting = new BcSvStates();

				foreach ( var branchNo in targetActualSubAdr )
				{
					// SVStates is indexed by branch number.
					sv_setting.SVStates[ branchNo ].Enabled = true;

					//以下は、特機設定によって意味が変わる。空欄にしておかないと、特機設定がすべて0だった場合に意味が変わる
					sv_setting.SVStates[ branchNo ].A = false;
					sv_setting.SVStates[ branchNo ].B = false;
					sv_setting.SVStates[ branchNo ].C = false;
				}

				// The return value of FixBcSv is not checked; the success line is logged in every
				// case.
				m_testToolLib.FixBcSv( target.Key, sv_setting );
				outputLog( functionName, target.Key, Resources.ProcessLog_AdrMiss_Success_Fix + string.Join( Resources.Common_GroupingSeparateStr, targetActualSubAdr.Select( x => x.ToString()).ToArray( ) ) );
			}
		}

		/// <summary>ｻﾌﾞｸｰﾙ選択制御の解除</summary>
		/// <param name="functionName"></param>
		/// <param name="targets"></param>
		private void releaseBcSv( string functionName, IEnumerable<ICInfo> targets )
		{
			// Uses the same grouping as fixBcSv, but only Enabled is set; A, B and C keep
			// BcSvStates' defaults.
			foreach ( IGrouping<int, ICInfo> target in targets.GroupBy( x => x.ConnectBCInfo.Address ) )
			{
				var targetActualSubAdr = target.SelectMany( x => x.BranchNoList ).ToArray( );

				var sv_setting = new BcSvStates( );

				foreach ( var branchNo in targetActualSubAdr )
				{
					sv_setting.SVStates[ branchNo ].Enabled = true;
				}

				m_testToolLib.RleaseBcSv( target.Key, sv_setting );
				outputLog( functionName, target.Key, Resources.ProcessLog_AdrMiss_Success_Release + string.Join( Resources.Common_GroupingSeparateStr, targetActualSubAdr.Select( x => x.ToString()).ToArray() ) );
			}
		}
		#endregion

		#region 配管温度判定
		private bool judgePipeTemperature( string functionName, IascSimple_GroupInfo groupInfo, eDriveMode driveMode )
		{
			// Takes one snapshot of monitored data for all units and judges every group unit
			// against it.
			var ic_dicdispTbl = m_opeMonManager.GetDispModel( );

			bool judge = true;

			foreach ( var icAddress in groupInfo.GroupUnitAddresses )
			{
				try
				{
					// &= always evaluates its right side, so every group unit is judged and gets
					// its ErrorType bits, even after an earlier unit failed.
					judge &= driveMode == eDriveMode.Cool
						? judgeCool( functionName, ic_dicdispTbl, groupInfo, icAddress )
						: judgeHeat( functionName, ic_dicdispTbl, groupInfo, icAddress );
				}
				catch ( Exception ex )
				{
					//データ形式異常

					var ic = groupInfo.ICInfos.Where( x => x.Address == icAddress ).FirstOrDefault();
					outputGroupLog( functionName, groupInfo, icAddress, Resources.ProcessLog_AdrMiss_WriteErrorMessageLog_Head + ex.Message );
					// A missing or non-numeric item fails the whole pass and sets bit 0x10 on that
					// unit.
					judge = false;
					ic.ErrorType |= 0x10; //※温度判定不可
				}
			}
			return judge;
		}

		/// <summary>冷房時の判定</summary>
		/// <param name="functionName"></param>
		/// <param name="ic_dicdispTbl"></param>
		/// <param name="groupInfo"></param>
		/// <param name="icAddress"></param>
		/// <returns></returns>
		private bool judgeCool( string functionName, Dictionary<int, MonitorDispTbl[]> ic_dicdispTbl, IascSimple_GroupInfo groupInfo, int icAddress )
		{
			var ic = groupInfo.ICInfos.Where( x => x.Address == icAddress ).FirstOrDefault();

			//液管温度
			var liqPipe = getMonitoredValue( icAddress, 2, ic_dicdispTbl );
			// ガス管温度
			var gasPipe = getMonitoredValue( icAddress, 3, ic_dicdispTbl );

			var chkPipeCool = isFahrenheit
				? TestToolParameter.IASCs_CheckValue_PipeTempCool_F
				: TestToolParameter.IASCs_CheckValue_PipeTempCool;

			// Check 1 passes when liquid minus the threshold exceeds gas. For example, liquid 20,
			// threshold 5 and gas 12 give 15 > 12, a pass; gas 16 would fail and set bit 0x01.
			var chkPipeCoolJudge = liqPipe - chkPipeCool > gasPipe;

			outputGroupLog( functionName, groupInfo, icAddress
						, Resources.ProcessLog_AdrMiss_Judge_PipeTempCoolA
						, liqPipe
						, gasPipe
						, chkPipeCool
						, chkPipeCoolJudge ? Resources.ProcessLog_AdrMiss_Judge_Success : Resources.ProcessLog_AdrMiss_Judge_Failed);



			//液管温度 - 吐出温度
			var ejectPipe = getMonitoredValue( icAddress, 4, ic_dicdispTbl );

			var chkPipeCool2 = isFahrenheit
				? TestToolParameter.IASCs_CheckValue_PipeTempCool2_F
				: TestToolParameter.IASCs_CheckValue_PipeTempCool2;
			var chkPipeCool2_Operator = TestToolParameter.IASCs_Operator_PipeTempCool2;

			// Check 2 compares liquid minus item 4 with a second threshold, using the operator
			// string from TestToolParameter. An operator other than the two that compare handles
			// gives false.
			var chkPipeCool2Judge = compare( liqPipe - ejectPipe, chkPipeCool2, chkPipeCool2_Operator );

			outputGroupLog( functionName, groupInfo, icAddress
						, Resources.ProcessLog_AdrMiss_Judge_PipeTempCoolB
						, liqPipe
						, ejectPipe
						, chkPipeCool2_Operator
						, chkPipeCool2
						, chkPipeCool2Judge ? Resources.ProcessLog_AdrMiss_Judge_Success : Resources.ProcessLog_AdrMiss_Judge_Failed);

			if ( !chkPipeCoolJudge )
			{
				ic.ErrorType |= 0x01;//※配管温度判定① 液管-ガス管
			}
			if ( !chkPipeCool2Judge )
			{
				ic.ErrorType |= 0x02;//※配管温度判定② 液管-吐出温度
			}

			// Both flags are already computed before the non-short-circuit &, and both checks must
			// pass.
			return (chkPipeCoolJudge & chkPipeCool2Judge);
		}

		/// <summary>暖房時の判定</summary>
		/// <param name="functionName"></param>
		/// <param name="ic_dicdispTbl"></param>
		/// <param name="groupInfo"></param>
		/// <param name="icAddress"></param>
		/// <returns></returns>
		private bool judgeHeat( string functionName, Dictionary<int, MonitorDispTbl[]> ic_dicdispTbl, IascSimple_GroupInfo groupInfo, int icAddress )
		{
			var ic = groupInfo.ICInfos.Where( x => x.Address == icAddress ).FirstOrDefault();

			//液管温度
			var liqPipe = getMonitoredValue( icAddress, 2, ic_dicdispTbl );
			//吐出温度
			var ejectPipe = getMonitoredValue( icAddress, 4, ic_dicdispTbl );

			var chkPipeHeat = isFahrenheit
				? TestToolParameter.IASCs_CheckValue_PipeTempHeat_F
				: TestToolParameter.IASCs_CheckValue_PipeTempHeat;

			// The heating check passes when liquid plus the threshold is below item 4. For
			// example, liquid 30, threshold 5 and item 40 give 35 < 40, a pass; an item of 36
			// would fail and set bit 0x04.
			var chkPipeHeatJudge = liqPipe + chkPipeHeat < ejectPipe;

			if ( chkPipeHeatJudge )
			{
				outputGroupLog( functionName
					, groupInfo
					, icAddress
					, Resources.ProcessLog_AdrMiss_Judge_PipeTempHeatA
					, liqPipe
					, ejectPipe
					, chkPipeHeat
				);
			}
			else
			{
				outputGroupLog( functionName
					, groupInfo
					, icAddress
					, Resources.ProcessLog_AdrMiss_Judge_PipeTempHeatB
					, liqPipe
					, ejectPipe
					, chkPipeHeat
				);
				ic.ErrorType |= 0x04;//※配管温度判定
			}

			return chkPipeHeatJudge;
		}
		#endregion


		#region グループ確認 確認終了
		/// <summary>
		/// グループ確認 確認終了
		/// </summary>
		/// <param name="functionName"></param>
		/// <param name="ocInfo"></param>
		/// <param name="groupInfo"></param>
		private void stopGroupIndoorUnits( string functionName, OCInfo ocInfo, IascSimple_GroupInfo groupInfo )
		{
			//IC停止モード設定
			foreach ( var ic in groupInfo.GroupUnitAddresses )
			{
				// Each unit is set On and then Off. Return values are ignored, so a failed call
				// does not stop the loop.
				m_testToolLib.SetDriveState( ic, eDriveState.On );

				m_testToolLib.SetDriveState( ic, eDriveState.Off );

				outputGroupLog( functionName, groupInfo, ic, Resources.ProcessLog_AdrMiss_Success_GroupIcStop );
			}
		}
		#endregion


		#region 共通処理
		/// <summary>OC操作監視処理を指定した周期数待機する</summary>
		/// <param name="functionName"></param>
		/// <param name="ocInfo"></param>
		/// <param name="waitMin"></param>
		private void waitMonitoring( string functionName, OCInfo ocInfo, int waitMin )
		{
			// waitMin is passed to WaitSpecifiedCycles as a cycle count.
			outputLog( functionName, ocInfo.Address, Resources.ProcessLog_AdrMiss_WaitMonitoring, waitMin );

			// The monitor runs only for the requested cycles and is then paused again, so it stays
			// paused while commands are sent.
			m_opeMonManager.ResumeOperationMonitor( this );

			m_opeMonManager.WaitSpecifiedCycles( waitMin, m_waitObj );

			m_opeMonManager.PauseOperationMonitor( this );

			checkAbortion( );
		}

		protected void outputGroupLog( string funcName, IascSimple_GroupInfo groupInfo, string format, params object[] param )
		{
			// format and param build the message first, which is then wrapped with the function
			// name and group number.
			m_processLog.OutputLog( string.Format( Resources.ProcessLog_AdrMiss_GroupFormat, funcName, groupInfo.GroupNo, string.Format( format, param ) ) );
		}
		protected void outputGroupLog( string funcName, IascSimple_GroupInfo groupInfo, int address, string format, params object[] param )
		{
			// Same as above, with the unit address added.
			m_processLog.OutputLog( string.Format( Resources.ProcessLog_AdrMiss_GroupUnitFormat, funcName, groupInfo.GroupNo, address, string.Format( format, param ) ) );
		}

		protected void outputLog( string funcName, int address, string format, params object[] param )
		{
			// Wraps the message with the function name and address.
			m_processLog.OutputLog( string.Format( Resources.DebugLog_GeneralLogFormatString, funcName, address, string.Format( format, param ) ) );
		}

		/// <summary>監視値を数値で取得</summary>
		/// <param name="icAddress"></param>
		/// <param name="itemNo"></param>
		/// <param name="ic_dicdispTbl"></param>
		/// <returns></returns>
		private decimal getMonitoredValue( int icAddress, int itemNo, Dictionary<int, MonitorDispTbl[]> ic_dicdispTbl )
		{
			// The first matching item is used if several share the number. Non-numeric text throws
			// with the item name and raw value, which judgePipeTemperature catches.
			var dispTbl = getMonitoredItems( icAddress, itemNo, ic_dicdispTbl ).First();

			decimal result;
			if ( !decimal.TryParse( dispTbl.ItemValue, out result ) )
			{
				throw new Exception( String.Format( Resources.ProcessLog_AdrMiss_Error_WriteTempJudgeErrorMessageLog_NotNumber, icAddress, itemNo.ToString( Resources.DebugLog_UnitAttributeDetailFormatString ), dispTbl.ItemName, dispTbl.ItemValue ) );
			}
			return result;
		}

		/// <summary>監視情報から取得</summary>
		/// <param name="icAddress"></param>
		/// <param name="itemNo"></param>
		/// <param name="ic_dicdispTbl"></param>
		/// <returns></returns>
		private IEnumerable<MonitorDispTbl> getMonitoredItems( int icAddress, int itemNo, Dictionary<int, MonitorDispTbl[]> ic_dicdispTbl )
		{
			var monitored = findMonitoredItems( icAddress, itemNo, ic_dicdispTbl );

			if ( !monitored.Any( ) )
			{
				// When no item with this number exists for the address, it throws, and
				// judgePipeTemperature gives it the same 0x10 handling as a parse failure.
				throw new Exception( String.Format( Resources.ProcessLog_AdrMiss_Error_WriteTempJudgeErrorMessageLog_NotMonitored, icAddress, itemNo.ToString( Resources.DebugLog_UnitAttributeDetailFormatString ) ) );
			}
			return monitored;
		}

		private IEnumerable<MonitorDispTbl> findMonitoredItems( int icAddress, int itemNo, Dictionary<int, MonitorDispTbl[]> ic_dicdispTbl )
		{
			MonitorDispTbl[] dispTbl;
			// An address absent from the snapshot yields an empty array rather than an exception.
			var haveData = ic_dicdispTbl.TryGetValue( icAddress, out dispTbl );

			if ( haveData )
			{
				return dispTbl.Where( x => x.ItemNo == itemNo ).ToArray( );
			}
			return new MonitorDispTbl[0];
		}

		/// <summary>判定</summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <param name="op"></param>
		/// <returns></returns>
		private bool compare( decimal left, decimal right, string op )
		{
			// op is trimmed first, so surrounding spaces in the parameter are accepted. Any string
			// other than the two operators returns false.
			switch ( op.Trim( ) )
			{
				case ">":
					return (left < right);
				case "<":
					return (left > right);
			}
			return false;
		}


		protected bool startOperationMonitor( OCInfo ocInfo )
		{
			// Starts the monitor for the system's units only if none is running; otherwise it
			// resumes the existing one.
			if ( !m_opeMonManager.IsMonitorWorking )
			{
				if ( !m_opeMonManager.StartOperationMonitor( m_mtNetLibrary, ocInfo.SystemUnitAddresses ) )
				{
					// Only a failed start returns false.
					return false;
				}
				// The event fires only on a fresh start, not on a resume.
				OnOperationMonitorStarted( this, EventArgs.Empty );
			}
			else
			{
				m_opeMonManager.ResumeOperationMonitor( m_opeMonManager );
			}
			return true;
		}

		/// <summary>
		/// 進捗状況を更新する
		/// </summary>
		/// <param name="progress"></param>
		protected void updateProgress( IascStatusInfo status, int ocAddress,int progress )
		{
			// Stores this OC's percentage, then refreshes the overall progress through the
			// single-argument overload.
			status.SetOcProgress( ocAddress, progress );
			updateProgress( status );
		}
		#endregion
	}
}
