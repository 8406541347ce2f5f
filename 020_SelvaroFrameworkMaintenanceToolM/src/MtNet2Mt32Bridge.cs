/*
 * Bridges the .NET unit-state model (Mt32UnitState) and the Mt32LegacyIFClass library, whose
 * screens work on a fixed block of UNITSTATES_LEN (70) UnitState entries. Each Show method copies
 * the caller's array into a fresh legacy array and opens the matching legacy screen with it. It
 * then fetches the legacy side's current array and rebuilds every entry of the caller's array from
 * it, so the legacy state flows back through the ref parameter. Methods that return
 * ManualCommandModel first install a new model in _txrxCommand, which the two Ntc callbacks fill
 * with the sent command and the replies. CopyUnitStateNET2NETLegacy separately turns UnitAttribute
 * objects into Mt32UnitState entries, using 999 where a unit lacks a capability.
 */
using System;

using Mt32Legacy;
using Mt32DataType;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// Mt32Legacy.Mt32LegacyIFClass を使用して、ManualCommandModel を作るクラス
	/// </summary>
	public class MtNet2Mt32Bridge
	{
		/// <summary>
		/// UnitStateの要素数
		/// </summary>
		private int UNITSTATES_LEN = 70; //  CommDefine.UNITSTATES_LEN

		/// <summary>
		/// Mt32ライブラリ
		/// </summary>
		private Mt32LegacyIFClass _mt32Legacy = new Mt32LegacyIFClass();
		/// <summary>
		/// Txｺﾏﾝﾄﾞメンバ部
		/// </summary>
		private ManualCommandModel _txrxCommand = null;

		#region .NET MTLib → .NET Util
		/// <summary>
		/// エアコンのメモリーモニタを開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>Txｺﾏﾝﾄﾞ</returns>
		public ManualCommandModel ShowMemoryMonitor(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			// A fresh model tagged with selfAddress is the object NtcLegacyTxCmdData and
			// NtcLegacyRxCmdData write into, so it is set before the legacy call; being new, it
			// carries nothing from earlier calls.
			_txrxCommand = new ManualCommandModel(selfAddress);

			// Always sized to UNITSTATES_LEN, whatever src.Length is, because both copy helpers
			// loop exactly 70 times; src must hold at least 70 entries or the copy throws
			// IndexOutOfRangeException. Entries are filled in place without being constructed, so
			// a slot whose src entry is null keeps default field values.
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			// The legacy interface takes a System.Array by reference, so the typed array is handed
			// over through an Array variable.
			array = unitstates;
			// The array sent here carries connection tables already shifted by
			// copyUnitStateNET2Legacy; targetAddress picks the unit the screen works on.
			_mt32Legacy.ShowMemoryMonitor(parentHWnd, targetAddress, ref array);

			// Clearing the variable before the fetch means that from here on the array is only
			// what GetLegacyUnitStateReference hands back, not the one sent in.
			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			// The cast throws InvalidCastException if the legacy side returns anything but a
			// UnitState[]; a null result passes the cast, but copyUnitStateLegacy2Net then fails
			// on its first entry.
			unitstates = (UnitState[])(array);

			// Every one of the 70 src slots is replaced with a new Mt32UnitState, so references
			// the caller kept to the old entries no longer see later state, and slots that were
			// null come back filled.
			copyUnitStateLegacy2Net(ref unitstates, ref src);

			// Returned only after the copy-back, so the caller gets both the refreshed src and
			// whatever the callbacks stored in the model.
			return _txrxCommand;
		}

		/// <summary>
		/// エアコンのセルフチェックを開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>Txｺﾏﾝﾄﾞ</returns>
		public ManualCommandModel ShowSelfCheck( Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			// Same round trip as ShowMemoryMonitor, but with the legacy self-check screen; the new
			// model replaces _txrxCommand, so this call's command traffic is gathered on its own.
			_txrxCommand = new ManualCommandModel(selfAddress);

			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowSelfCheck( parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);

			return _txrxCommand;
		}

		/// <summary>
		/// エアコンの容量保存画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>Txｺﾏﾝﾄﾞ</returns>
		public ManualCommandModel ShowCapacitySave( Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			// Capacity-save variant of the same copy-in, show, fetch and copy-back sequence,
			// returning its own command model.
			_txrxCommand = new ManualCommandModel(selfAddress);

			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowCapacitySave( parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);

			return _txrxCommand;
		}

		/// <summary>
		/// エアコンの時刻変更画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>Txｺﾏﾝﾄﾞ</returns>
		public ManualCommandModel ShowDateTimeSetting( Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			_txrxCommand = new ManualCommandModel(selfAddress);

			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			// ShowDateTimeSetting maps onto the legacy ShowDateTime; ShowOCDateTimeSetting uses
			// the separate ShowOcDateTime.
			_mt32Legacy.ShowDateTime( parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);

			return _txrxCommand;
		}

		/// <summary>
		/// エアコンの機器監視条件変更画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowMcDenMonitorSetting(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			// Void variants such as this do not assign _txrxCommand, so any callback that runs
			// during the legacy call writes into whatever model the last model-returning method
			// installed.
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			// Across the void group, only the Mt32LegacyIFClass method called differs; the array
			// goes out and comes back through the same two helpers.
			_mt32Legacy.ShowMcDenMonitorSetting(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンの機器監視条件変更画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowMcEnvMonitorSetting(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowMcEnvMonitorSetting(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンの機器監視条件変更画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowMcMeterMonitorSetting( Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowMcMeterMonitorSetting(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンの機器監視条件変更画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowMcMeasureMonitorSetting(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowMcMeasureMonitorSetting(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンのDC電流モニタ条件変更画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowDCMonitorSetting(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			// src is rebuilt from the fetched legacy array afterwards, even when the screen
			// changed nothing.
			_mt32Legacy.ShowDCMonitorSetting(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンのDC電流モニタ条件変更画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowDDCMonitorSetting(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			// DDC counterpart of ShowDCMonitorSetting; the two differ only in the legacy method
			// invoked.
			_mt32Legacy.ShowDDCMonitorSetting(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンのCD制御選択画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowCDSelSetting(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowCDSelSetting(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンのV.D監視条件変更画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowVDMonSetting(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowVDMonSetting(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンのインターロック画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowMCInterlockSetting(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			// ShowMCInterlockSetting and ShowDCInterlockSetting share one summary but call
			// separate legacy methods.
			_mt32Legacy.ShowMCInterlockSetting(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンのインターロック画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowDCInterlockSetting(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowDCInterlockSetting(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンのインターロック画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>画面の結果</returns>
		public bool ShowMcInterlockOption(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			// Unlike the other screens, the legacy call's bool result is kept. It is returned only
			// after src has been refreshed, so the caller sees updated state whichever value comes
			// back.
			bool isClosed = _mt32Legacy.ShowMcInterlockOption( parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);

			return isClosed;
		}

		/// <summary>
		/// エアコンの接続情報画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowConnectInfor(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			// The .NET ShowConnectInfor calls the legacy method spelled ShowConectInfor.
			_mt32Legacy.ShowConectInfor(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンの接続機器情報画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowSCConnect(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowSCConnect(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンの接続情報画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="selfAddress">自アドレス</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowConnectInforEC(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			// Like every method here, only targetAddress is passed to the legacy side; selfAddress
			// does not reach it.
			_mt32Legacy.ShowConnectInforEC(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンの接続情報画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowIcFunction(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowIcFunction(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンのOC入・切操作を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>Txｺﾏﾝﾄﾞ</returns>
		public ManualCommandModel ShowOcCtrlOperate(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			// OC on/off screen; a new model is installed so the commands sent from this screen are
			// captured and returned.
			_txrxCommand = new ManualCommandModel(selfAddress);

			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowOcCtrlOperate(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);

			return _txrxCommand;
		}

		/// <summary>
		/// エアコンの入・切操作を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>Txｺﾏﾝﾄﾞ</returns>
		public ManualCommandModel ShowCtrlOperate(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			// Same pattern as ShowOcCtrlOperate, but calling the legacy ShowCtrlOperate.
			_txrxCommand = new ManualCommandModel(selfAddress);

			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowCtrlOperate(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);

			return _txrxCommand;
		}

		/// <summary>
		/// エアコンの接続情報変更を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>Txｺﾏﾝﾄﾞ</returns>
		public ManualCommandModel ShowChangeConnectInfor(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			// Returns a command model like the on/off screens; the rebuilt src carries whatever
			// connection tables the legacy side holds after the change.
			_txrxCommand = new ManualCommandModel(selfAddress);

			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowChangeConnectInfor(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);

			return _txrxCommand;
		}


		/// <summary>
		/// エアコンの時刻設定画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowOCDateTimeSetting(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowOcDateTime(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンのエラー履歴参照画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowErrReportExam(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowErrReportExam(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンのLEVチェック条件変更画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowLEVDiagSetting( Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowLEVDiagSetting(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンのLEVチェック条件変更画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowLEVDiag(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			// ShowLEVDiagSetting and ShowLEVDiag each copy state in and out on their own, so
			// results from one reach the next only through the src array the caller passes again.
			_mt32Legacy.ShowLEVDiag(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンのLEVチェック完了ダイアログを開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowLEVDiagFinishDialog(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowLEVDiagFinishDialog(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンの条件保存設定画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowConditionStore(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowConditionStore(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// エアコンの条件保存設定画面を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowConditionRestore(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			// Restore counterpart of ShowConditionStore; whatever the legacy side holds after
			// restoring is copied back into every src slot.
			_mt32Legacy.ShowConditionRestore(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}

		/// <summary>
		/// 海外向けエアコンの冷却運転操作を開く
		/// </summary>
		/// <param name="parentHWnd">親ウインドウハンドル</param>
		/// <param name="targetAddress">対象アドレス</param>
		/// <param name="src">ユニットの状態</param>
		/// <returns>無し</returns>
		public void ShowOcLevOperate(Int32 parentHWnd, Int32 selfAddress, Int32 targetAddress, ref Mt32UnitState[] src)
		{
			UnitState[] unitstates = new UnitState[UNITSTATES_LEN];

			// 参照型をコピー
			copyUnitStateNET2Legacy(ref src, ref unitstates);

			// 参照用
			Array array;
			array = unitstates;
			_mt32Legacy.ShowOcLevOperate(parentHWnd, targetAddress, ref array);

			array = null;
			_mt32Legacy.GetLegacyUnitStateReference(ref array);
			unitstates = (UnitState[])(array);

			copyUnitStateLegacy2Net(ref unitstates, ref src);
		}
		#endregion

		#region .NET2 Base 系
		/// <summary> 
		/// 参照型のMtNetlibraryエアコンユニット情報のコピー(.NET2to.NET2用) 
		/// </summary> 
		/// <param name="src">コピー元</param> 
		/// <param name="dst">コピー先</param> 
		public void CopyUnitStateNET2NETLegacy(ref UnitAttribute[] src, ref Mt32UnitState[] dst)
		{
			// Walks the whole of src rather than UNITSTATES_LEN, so dst must be at least as long
			// as src.
			for (int iLoop = 0; iLoop < src.Length; iLoop++)
			{
				// A null source entry leaves dst[iLoop] untouched rather than clearing it, so an
				// entry from an earlier fill survives in that slot.
				if (src[iLoop] != null)
				{
					dst[iLoop] = new Mt32UnitState();
					// The (short) casts run unchecked, so a code outside -32768..32767 wraps; for
					// example, 40000 becomes -25536.
					dst[iLoop].Atr = (short)src[iLoop].AttributeCode;
					dst[iLoop].Kisyu = (short)src[iLoop].KisyuCode;
					dst[iLoop].Place = (short)src[iLoop].FactoryPlaceCode;

					// ﾕﾆｯﾄ接続情報のｺﾋﾟｰ
					dst[iLoop].Conect_Qnty = (short)src[iLoop].ConnectInfo.Count;
					// Connections are written from index 0 with no shift, into arrays the new
					// Mt32UnitState already holds, so those must have at least ConnectInfo.Count
					// slots; the one-place shift for the legacy layout happens later, in
					// copyUnitStateNET2Legacy.
					for (int jLoop = 0; jLoop < dst[iLoop].Conect_Qnty; jLoop++)
					{
						dst[iLoop].Conect_Atr[jLoop] = (short)src[iLoop].ConnectInfo[jLoop].AttributeCode;
						dst[iLoop].Conect_Adr[jLoop] = (short)src[iLoop].ConnectInfo[jLoop].Address;
					}

					// Fields this method never assigns, such as DemandInterval, CommandInterval,
					// TrendDispEnabled, OldDispEnabled, TrendFormNo and TrendFormTitle, keep the
					// values a new Mt32UnitState starts with.
					dst[iLoop].SWver = src[iLoop].SoftwareVersion;
					dst[iLoop].SubSWVer = src[iLoop].SubSoftwareVersion;
					dst[iLoop].MSpec = (short)src[iLoop].MSpec;
					dst[iLoop].UnitType = src[iLoop].UnitType;
					dst[iLoop].UnitTypeCode = (short)src[iLoop].TypeCode;
					dst[iLoop].UnitSubNo = src[iLoop].SubNo;
					dst[iLoop].UnitTypeName = src[iLoop].UnitTypeName;
					dst[iLoop].LumpMonitorEnabled = src[iLoop].CanUseLumpMonitor;
					dst[iLoop].MonCommGene = (short)src[iLoop].MonitorCommGeneration;

					// Branch, group, temperatures, half-step, refrigerant type and mode come only
					// from units implementing IIndoorSeries.
					if (src[iLoop] is IIndoorSeries)
					{
						IIndoorSeries baseSeries = (IIndoorSeries)src[iLoop];

						dst[iLoop].Bunki = (short)baseSeries.BranchNo;
						dst[iLoop].Group = (short)baseSeries.GroupNo;
						dst[iLoop].TempAir = (float)baseSeries.TempAirIntake;
						dst[iLoop].TempObj = (float)baseSeries.TempAirSet;
						dst[iLoop].HalfStepEnabled = baseSeries.IsHalfStepEnabled;
						dst[iLoop].ChgReibai = (short)baseSeries.SlimReibaiType;
						dst[iLoop].mode = (short)baseSeries.Mode;
					}
					else
					{
						// Non-indoor units get 999 markers. ChgReibai is not set in this branch
						// and keeps its initial value.
						dst[iLoop].Bunki = 999;
						dst[iLoop].Group = 999;
						dst[iLoop].TempAir = 999f;
						dst[iLoop].TempObj = 999f;
						dst[iLoop].HalfStepEnabled = false;
						dst[iLoop].mode = 999;
					}


					// Capacity, stored error count, operation status and error code exist only on
					// IOperationStatus units.
					if (src[iLoop] is IOperationStatus)
					{
						IOperationStatus operationSeries = (IOperationStatus)src[iLoop];

						dst[iLoop].Capa = (short)operationSeries.Capacity;
						dst[iLoop].PreErrorDataNum = (short)operationSeries.PreErrorDataNum;
						dst[iLoop].Operation = (short)operationSeries.OperationStatus;
						dst[iLoop].ErrHistory = operationSeries.ErrorCode;
					}
					else
					{
						// 999 marks not-applicable for the numeric fields, but PreErrorDataNum
						// falls back to 0 and ErrHistory to an empty string.
						dst[iLoop].Capa = 999;
						dst[iLoop].PreErrorDataNum = 0;
						dst[iLoop].Operation = 999;
						dst[iLoop].ErrHistory  =""; // 履歴コード初期値は""　999は999−A1という意味となり正規のテストランエラーのため
					}

					// Only IBranchController units supply BcVer; every other unit gets 999.
					if (src[iLoop] is IBranchController)
					{
						IBranchController branchSeries = (IBranchController)src[iLoop];
						dst[iLoop].BcVer = branchSeries.BcVersion;
					}
					else
					{
						dst[iLoop].BcVer = 999;
					}
       
				}
			}
		}

		/// <summary> 
		/// 参照型のMt32エアコンユニット情報のコピー(.NET2toLegacy用) 
		/// </summary>
		/// <param name="src">コピー元</param> 
		/// <param name="dst">コピー先</param> 
		private void copyUnitStateNET2Legacy(ref Mt32UnitState[] src, ref UnitState[] dst)
		{
			// Fixed 70 iterations, so src needs at least 70 entries; a null src entry leaves the
			// dst struct at defaults, including null connection arrays.
			for (int iLoop = 0; iLoop < UNITSTATES_LEN; iLoop++)
			{
				if (src[iLoop] != null)
				{
					dst[iLoop].Atr = src[iLoop].Atr;
					dst[iLoop].Kisyu = src[iLoop].Kisyu;
					dst[iLoop].Place = src[iLoop].Place;
					dst[iLoop].Bunki = src[iLoop].Bunki;
					dst[iLoop].Capa = src[iLoop].Capa;
					dst[iLoop].ErrHistory = src[iLoop].ErrHistory;
					dst[iLoop].Group = src[iLoop].Group;
					dst[iLoop].mode = src[iLoop].mode;
					dst[iLoop].Operation = src[iLoop].Operation;
					dst[iLoop].TempAir = src[iLoop].TempAir;
					dst[iLoop].TempObj = src[iLoop].TempObj;
					dst[iLoop].SWver = src[iLoop].SWver;
					dst[iLoop].SubSWVer = src[iLoop].SubSWVer;
					dst[iLoop].MSpec = src[iLoop].MSpec;
					dst[iLoop].UnitType = src[iLoop].UnitType;
					dst[iLoop].UnitTypeCode = src[iLoop].UnitTypeCode;
					dst[iLoop].UnitSubNo = src[iLoop].UnitSubNo;
					dst[iLoop].ChgReibai = src[iLoop].ChgReibai;
					// Booleans become the legacy short form, -1 for true and 0 for false;
					// copyUnitStateLegacy2Net turns only -1 back into true.
					dst[iLoop].HalfStepEnabled = src[iLoop].HalfStepEnabled ? (short)(-1) : (short)0;
					dst[iLoop].UnitTypeName = src[iLoop].UnitTypeName;
					dst[iLoop].LumpMonitorEnabled = src[iLoop].LumpMonitorEnabled ? (short)(-1) : (short)0;
					dst[iLoop].DemandInterval = src[iLoop].DemandInterval;
					dst[iLoop].CommandInterval = src[iLoop].CommandInterval;
					dst[iLoop].TrendDispEnabled = src[iLoop].TrendDispEnabled ? (short)(-1) : (short)0;
					dst[iLoop].OldDispEnabled = src[iLoop].OldDispEnabled ? (short)(-1) : (short)0;
					dst[iLoop].PreErrorDataNum = src[iLoop].PreErrorDataNum;
					dst[iLoop].TrendFormNo = src[iLoop].TrendFormNo;
					dst[iLoop].TrendFormTitle = src[iLoop].TrendFormTitle;
					dst[iLoop].BcVer = src[iLoop].BcVer;
					dst[iLoop].MonCommGene = src[iLoop].MonCommGene;

					// ﾕﾆｯﾄ接続情報 
					dst[iLoop].Conect_Qnty = src[iLoop].Conect_Qnty;
					// ｺﾋﾟｰ作成
					dst[iLoop].Conect_Atr = new short[71];
					// Both connection tables get new 71-slot arrays instead of reusing src's, so
					// the shift below never writes into the caller's arrays.
					dst[iLoop].Conect_Adr = new short[71];
					// ﾗﾝﾄﾞﾑｸﾘｯﾌﾟ対策
					short[] tempConect_Atr = (short[])src[iLoop].Conect_Atr.Clone();
					// The shift reads only from clones taken here, a snapshot of src's tables at
					// this moment.
					short[] tempConect_Adr = (short[])src[iLoop].Conect_Adr.Clone();

					// Each entry moves up one slot: source index j-1 lands at dst index j, for j
					// from 1 to Length-2. With 71-slot source tables, entries 0..68 land at 1..69,
					// dst slot 70 stays 0 and the last two source entries are dropped; a source
					// table longer than 72 would overrun dst. Conect_Qnty is copied unchanged by
					// the shift.
					for (int jLoop = 1; jLoop < tempConect_Atr.Length - 1; jLoop++)
					{
						// 前ずらし
						dst[iLoop].Conect_Atr[jLoop] = tempConect_Atr[jLoop - 1];
						dst[iLoop].Conect_Adr[jLoop] = tempConect_Adr[jLoop - 1];
					}

					// 制御器の属性と番号はlegacyだと先頭に入りNFではお尻に入るため差し替えておく
					// コピーを取らないと吹き飛ぶ
					dst[iLoop].Conect_Atr[0] = 999;
					// Slot 0 of both tables is filled last, after the shift has left it empty, so
					// the 999 pair always ends up at the head.
					dst[iLoop].Conect_Adr[0] = 999;
				}
			}
		}

		/// <summary> 
		/// 参照型のMt32エアコンユニット情報のコピー(Legacyto.NET2用) 
		/// </summary>
		/// <param name="src">コピー元</param> 
		/// <param name="dst">コピー先</param> 
		private void copyUnitStateLegacy2Net(ref UnitState[] src, ref Mt32UnitState[] dst)
		{
			// Runs all 70 slots with no null check, so the array from GetLegacyUnitStateReference
			// must have at least 70 entries; each dst slot gets a new object whether or not it
			// held one.
			for (int iLoop = 0; iLoop < UNITSTATES_LEN; iLoop++)
			{
				dst[iLoop] = new Mt32UnitState();
				dst[iLoop].Atr = src[iLoop].Atr;
				dst[iLoop].Kisyu = src[iLoop].Kisyu;
				dst[iLoop].Place = src[iLoop].Place;
				dst[iLoop].Bunki = src[iLoop].Bunki;
				dst[iLoop].Capa = src[iLoop].Capa;
				dst[iLoop].Conect_Qnty = src[iLoop].Conect_Qnty;
				// Connection tables are cloned, so the .NET entries never share arrays with the
				// legacy block. No reverse shift is applied, so they come back in the layout the
				// legacy side holds.
				dst[iLoop].Conect_Atr = (short[])src[iLoop].Conect_Atr.Clone();
				dst[iLoop].Conect_Adr = (short[])src[iLoop].Conect_Adr.Clone();
				dst[iLoop].ErrHistory = src[iLoop].ErrHistory;
				dst[iLoop].Group = src[iLoop].Group;
				dst[iLoop].mode = src[iLoop].mode;
				dst[iLoop].Operation = src[iLoop].Operation;
				dst[iLoop].TempAir = src[iLoop].TempAir;
				dst[iLoop].TempObj = src[iLoop].TempObj;
				dst[iLoop].SWver = src[iLoop].SWver;
				dst[iLoop].SubSWVer = src[iLoop].SubSWVer;
				dst[iLoop].MSpec = src[iLoop].MSpec;
				dst[iLoop].UnitType = src[iLoop].UnitType;
				dst[iLoop].UnitTypeCode = src[iLoop].UnitTypeCode;
				dst[iLoop].UnitSubNo = src[iLoop].UnitSubNo;
				dst[iLoop].ChgReibai = src[iLoop].ChgReibai;
				// Only exactly -1 maps to true; any other value, including 1, becomes false.
				dst[iLoop].HalfStepEnabled = (src[iLoop].HalfStepEnabled == -1) ? true : false;
				dst[iLoop].UnitTypeName = src[iLoop].UnitTypeName;
				dst[iLoop].LumpMonitorEnabled = (src[iLoop].LumpMonitorEnabled == -1) ? true : false;
				dst[iLoop].DemandInterval = src[iLoop].DemandInterval;
				dst[iLoop].CommandInterval = src[iLoop].CommandInterval;
				dst[iLoop].TrendDispEnabled = (src[iLoop].TrendDispEnabled == -1) ? true : false;
				dst[iLoop].OldDispEnabled = (src[iLoop].OldDispEnabled == -1) ? true : false;
				dst[iLoop].PreErrorDataNum = src[iLoop].PreErrorDataNum;
				dst[iLoop].TrendFormNo = src[iLoop].TrendFormNo;
				dst[iLoop].TrendFormTitle = src[iLoop].TrendFormTitle;
				dst[iLoop].BcVer = src[iLoop].BcVer;
				dst[iLoop].MonCommGene = src[iLoop].MonCommGene;
			}
		}
		#endregion

		#region Callback
		/// <summary>
		/// Txｺﾏﾝﾄﾞ送信通知
		/// </summary>
		/// <param name="msg">送信情報</param>
		private void NtcLegacyTxCmdData(ref TxCommandData msg)
		{
			// Records the addresses and text of an outgoing command in the current _txrxCommand,
			// so one of the model-returning methods must have set it. Clearing RxCommands drops
			// replies gathered for any earlier command.
			_txrxCommand.ToAddress = msg.DstAddress;
			_txrxCommand.FromAddress = msg.SrcAddress;
			_txrxCommand.TxCommand = msg.txCommand;
			_txrxCommand.RxCommands = null;
		}

		/// <summary>
		/// Rxｺﾏﾝﾄﾞ受信通知
		/// </summary>
		/// <param name="msg">受信情報</param>
		private void NtcLegacyRxCmdData(ref RxCommandData msg)
		{

			// Null means no reply since the last Tx notification. The first reply creates a
			// one-element array and each later one grows it by one, so three replies give lengths
			// 1, 2 and 3.
			if (_txrxCommand.RxCommands == null)
			{
				_txrxCommand.RxCommands = new String[1];
			}
			else
			{
				// Array.Resize allocates a new array and copies the old contents; passing
				// RxCommands by ref requires it to be a field rather than a property.
				Array.Resize(ref _txrxCommand.RxCommands, _txrxCommand.RxCommands.Length + 1);
			}

			// The newest reply always goes into the last slot, which the branch above has just
			// created.
			_txrxCommand.RxCommands[_txrxCommand.RxCommands.Length - 1] = msg.rxCommand;
		}
		#endregion

	}
}
