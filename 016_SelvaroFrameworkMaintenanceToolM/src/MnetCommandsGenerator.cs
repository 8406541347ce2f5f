/*
 * Builds the command text for MNET requests, each paired with a destination address in a new
 * Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo; nothing is sent from here. Every public
 * method takes a code string from MnetSendCommands and appends operands that it formats itself,
 * mostly as fixed-width upper-case hex through ToString("X1"/"X2"/"X3"/"X4"). Some operands are
 * trimmed with Microsoft.VisualBasic.Strings.Left/Right/Mid, and a few builders return a list of
 * sessions that must be sent in list order. The class holds no mutable state, so calls can come in
 * any order and from any thread. Most builders pass false as the third SessionInfo argument; the
 * ones passing true, and the virtual-address builders passing a fourth true, are marked where they
 * occur.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// MNET コマンドを生成する機能を提供するクラスです。
    /// </summary>
    static partial class MnetCommandsGenerator
    {
        /// <summary>
        /// パルスⅠＣ機能設定情報要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部</param>
        /// <returns>パルスＩＣ機能設定情報要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetICFunctionItemSettingReq(int adr, string lastingCommand)
        {
            // lastingCommand is appended as given, so the caller must supply the full operand in
            // its final form; an empty string sends the code alone.
            string txCommand = MnetSendCommands.SetICFunctionItemSettingReq
                             + lastingCommand;
            // The third SessionInfo argument is false here, as in most builders in this class; its
            // meaning is defined by SessionInfo, not in this class.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// ソフト省電力運転設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="level">レベル</param>
        /// <returns>ソフト省電力運転設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SoftPowerSaveLevelSettingReq(int adr, int level)
        {
            // level is written as at least two upper-case hex digits: 3 gives "03" and 255 gives
            // "FF", but 256 gives "100", which makes the command one character longer.
            string txCommand = MnetSendCommands.SoftPowerSaveLevelSet
                             + level.ToString("X2");
            // The SessionInfo is built from the destination address and the finished text, with
            // false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// ＢＣコントローラ空調スケジュール設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部。種別番号・フラグに当たる部分は含まない</param>
        /// <returns>ＢＣコントローラ空調スケジュール設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo BcLevSet(int adr, string lastingCommand)
        {
            // Per the parameter note, lastingCommand must not repeat the type number or flag part;
            // it is appended to the code unchanged.
            string txCommand = MnetSendCommands.BcLevSet
                             + lastingCommand;
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// ＢＣコントローラスケジュール情報設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部。種別番号・フラグに当たる部分は含まない</param>
        /// <returns>ＢＣコントローラスケジュール情報設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo BcSvSet(int adr, string lastingCommand)
        {
            // Same pattern as BcLevSet: the code constant followed by the caller's operand, with
            // no validation or padding.
            string txCommand = MnetSendCommands.BcSvSet
                             + lastingCommand;
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

		/// <summary>
		/// 異常履歴クリア要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="atr">宛先属性</param>
		/// <returns>異常履歴クリア要求のセッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ErrorHistoryClearReq(int adr, int atr)
		{
			// atr becomes two hex digits after the code; for example, attribute 10 gives "0A".
			string txCommand = MnetSendCommands.ErrorHistoryClear
							 + atr.ToString("X2");
 			// This request passes true as the third SessionInfo argument, unlike the plain monitor
 			// requests nearby.
 			return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, true);
		}

        /// <summary>
        /// バージョンモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>バージョンモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo VersionMonReq(int adr)
        {
            // No operand is added; the whole command is the code constant, and adr is passed
            // through unchanged.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.VersionMon, false);
        }
        /// <summary>
        /// フラッシュメモリバージョンモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>フラッシュメモリバージョンモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MemoryVersionMonReq(int adr)
        {
            // Same shape as VersionMonReq, using the flash-memory version code instead.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.VersionMonMemory, false);
        }
        /// <summary>
        /// フラッシュメモリディップスイッチモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>フラッシュメモリディップスイッチモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MemoryDipSWMonReq(int adr)
        {
            // A plain code-only monitor request for the flash-memory DIP switch data.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DipSWMonMemory, false);
        }
        
        /// <summary>
        /// ＩＣ用ディップスイッチモニタ要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DipSwitchICMonReq(int adr)
        {
            // A code-only request; adr is the unit address, and the IC DIP switch code carries no
            // operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DipSWICMon, false);
        }
        
        /// <summary>
        /// 機種情報モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>機種情報モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ConnectInfoMonReq(int adr)
        {
            // Passes true as the third argument, as the other connection-info builders here do
            // (ConnectInfoMonReqVD and ConnectionInfoMonReq).
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ConnectInfoMon, true);
        }
        /// <summary>
        /// バーチャルアドレスの機種情報モニタ要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ConnectInfoMonReqVD(int cdAdr, int virtualAdr)
        {
            // "{0:d2}" formats the virtual address in decimal, not hex, padded to two digits: 5
            // gives "05" and 12 gives "12". VdOperationStatusMonReq and the other Vd builders use
            // X2 instead, which would give "0C" for 12.
            string txAdrStr = string.Format(
                "{0:d2}{1}", virtualAdr, MnetSendCommands.ConnectInfoMon);
                
            // The session goes to the CD address cdAdr; the virtual address travels only inside
            // the text. This is the four-argument SessionInfo constructor, with true for both
            // flags.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(cdAdr, txAdrStr, true, true);
        }

        /// <summary>
        /// グループモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>グループモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo GroupMonReq(int adr)
        {
            // Code-only group monitor request with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.GroupMon, false);
        }
        /// <summary>
        /// バーチャル アドレスのグループモニタ要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo GroupMonReqVD(int cdAdr, int virtualAdr)
        {
            // As in ConnectInfoMonReqVD, the virtual address is prefixed as two decimal digits
            // before the group-monitor code.
            string txAdrStr = string.Format(
                "{0:d2}{1}", virtualAdr, MnetSendCommands.GroupMon);
            // Unlike ConnectInfoMonReqVD, the third argument is false here while the fourth is
            // still true.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(cdAdr, txAdrStr, false, true);
        }

        /// <summary>
        /// 能力特性モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>能力特性モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo UnitAtrMonReq(int adr)
        {
            // Code-only request; the method name and summary differ in wording, but the constant
            // sent is UnitAtrMon.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.UnitAtrMon, false);
        }

        /// <summary>
        /// 運転状態モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>運転状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo CapacityMonReq(int adr)
        {
            // Sends CapacityMon with no operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.CapacityMon, false);
        }

        /// <summary>
        /// 試運転モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>試運転モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo BunkiMonReq(int adr)
        {
            // Sends BunkiMon with no operand; the result is a plain monitor session.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.BunkiMon, false);
        }

        /// <summary>
        /// パルスIC機能設定情報モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>パルスIC機能設定情報モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ICFunctionMonReq(int adr)
        {
            // Code-only IC function monitor; SetICFunctionItemMonitorReq is the variant that
            // appends a caller-built query.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ICFunctionMon, false);
        }

        /// <summary>
        /// パルスＩＣ機能設定情報モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部</param>
        /// <returns>パルスＩＣ機能設定情報モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetICFunctionItemMonitorReq(int adr, string lastingCommand)
        {
            // The caller's query part follows the monitor code directly; the same code is exposed
            // as FUNCTION_IC_MONITOR_REQUEST_START further down.
            string txCommand = MnetSendCommands.SetICFunctionItemMonitorReq
            	             + lastingCommand;
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// コントローラ機能情報要求コマンドを生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>セッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ControllerFunctionMonReq(int adr)
        {
            // Code-only controller-function request.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ControllerFunctionMon, false);
        }

        /// <summary>
        /// グループ機能情報モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>グループ機能情報モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo GroupFunctionMonReq(int adr)
        {
            // Code-only group-function monitor request.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.GroupFunctionMon, false);
        }

        /// <summary>
        /// IC温度範囲モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="mode">モード</param>
        /// <returns>IC温度範囲モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ICTempRangeMonReq(int adr, int mode)
        {
            // The mode goes after a carriage-return separator as an unpadded decimal number, so
            // mode 12 adds "12", not "0C".
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, string.Format("{0}{1}{2}", MnetSendCommands.ICTempRangeMon, "\r", mode), false);
        }

        /// <summary>
        /// 目標温度モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>目標温度モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo TempObjMon(int adr)
        {
            // Code-only target-temperature monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.TempObjMon, false);
        }

        /// <summary>
        /// 目標温度モード別モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>目標温度モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ModeTempObjMon(int adr)
        {
            // The operand is fixed: a carriage return followed by the literal "1"; the method
            // takes no mode parameter, unlike ICTempRangeMonReq.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, string.Format("{0}{1}1", MnetSendCommands.ModeTempObjMon, "\r"), false);
        }

		/// <summary>
		/// 時計時間情報モニタ要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <returns>時計時間情報モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ClockMonReq(int adr)
        {
            // Clock monitor passes true as the third argument. McDcTimeSettingMonReq sends the
            // same ClockMon code with false.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ClockMon, true);
        }

        /// <summary>
        /// 運転状態モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>運転状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OperationMonReq(int adr)
        {
            // Code-only operation monitor; VdOperationMonReq sends the same code behind a
            // virtual-address prefix.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OperationMon, false);
        }
        
        /// <summary>
        /// 運転モードモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>運転モードモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ModeMonReq(int adr)
        {
            // Code-only mode monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ModeMon, false);
        }

        /// <summary>
        /// 除湿運転モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>除湿運転モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo HumidOpeMonReq(int adr)
        {
            // Code-only dehumidify-operation monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.HumidOpeMon, false);
        }

        /// <summary>
        /// 風量値モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>風量値モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo WindValueMonReq(int adr)
        {
            // Code-only airflow-value monitor; MBWindValueMonReq uses a separate code.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.WindValueMon, false);
        }

        /// <summary>
        /// ダンパ運転状態モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>ダンパ運転状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DumperOpeMonReq(int adr)
        {
            // Code-only damper monitor request.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DumperOpeMon, false);
        }

        /// <summary>
        /// ソフト省電力運転レベルモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>ソフト省電力運転レベルモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SoftPowerSaveLevelMonReq(int adr)
        {
            // Code-only read of the soft power-save level; SoftPowerSaveLevelSettingReq is the
            // matching write.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.SoftPowerSaveLevelMon, false);
        }

        /// <summary>
        /// デマンド機能IF監視（需要制御レベル設定モニタ）要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>デマンド機能IF監視要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DemandIFSettingMonReq(int adr)
        {
            // Code-only demand-interface monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DemandIFSettingMon, false);
        }

        /// <summary>
        /// IC用空調スケジュールモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="valveNo">モニタ対象の値</param>
        /// <returns>IC用空調スケジュールモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo IcLevMonReq(int adr, int valveNo)
        {
            // valveNo is joined into the format string itself, so 3 yields the format "{0}{1}3".
            // The result is code, carriage return, then the number in decimal with no padding.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, string.Format("{0}{1}" + valveNo.ToString(), MnetSendCommands.IcLevMon, "\r"), false);
        }

        /// <summary>
        /// BC用スケジュール情報モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>BC用スケジュール情報モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo BcSvMonReq(int adr, int kisyuCode)
        {
            // Layout is code, kisyuCode as two hex digits, then the "none" flag constant; for
            // example, kisyuCode 26 contributes "1A".
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.BcSvMon + kisyuCode.ToString("X2") + MnetSendCommands.BcSvMon_FlagNone, false);

        }

        /// <summary>
        /// BC用空調スケジュールモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>BC用空調スケジュールモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo BcLevMonReq(int adr, int levNo)
        {
            // levNo is written as at least one hex digit: 10 gives "A" and 16 gives "10", so
            // values above 15 widen the command.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.BcLevMon + levNo.ToString("X1"), false);
        }

        /// <summary>
        /// 運転状態モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>運転状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OperationStatusMonReq(int adr)
        {
            // Code-only status monitor; AirOperationControlMonReq sends this same code.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OperationStatusMon, false);
        }

        /// <summary>
        /// 室内温度モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>室内温度モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo TempAirMonReq(int adr)
        {
            // Code-only room-temperature monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.TempAirMon, false);
        }

		/// <summary>
		/// 異常履歴モニタ要求(CODE-CA機種用)のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <returns>異常履歴モニタ要求(CODE-CA機種用)のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ErrorHistoryMonReq(int adr)
        {
            // Delegates to the two-argument overload with history number 0, which appends "00".
            return ErrorHistoryMonReq(adr, 0);
        }		
		/// <summary>
		/// 異常履歴モニタ要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="num">履歴番号(0～9)</param>
		/// <returns>異常履歴モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ErrorHistoryMonReq(int adr, int num)
        {
            // The history number becomes two hex digits: num 9 gives "09". The documented range 0
            // to 9 never needs more than two digits.
            string txCommand = MnetSendCommands.ErrorHistoryMon + num.ToString("X2");
            // Plain session with false as the third argument; the history number travels only in
            // the text.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

		/// <summary>
		/// 異常履歴モニタ要求のセッション情報を生成します。(CH聴取式用)
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <returns>異常履歴モニタ要求(CH聴取式用)のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ErrorHistoryMonCHReq(int adr, int num)
        {
            // The CH code constant is parsed as hex, and num is added to it numerically before the
            // result is re-encoded as at least three hex digits and followed by the flag. With
            // base value B and num 2, the command starts with B+2 in hex. Convert.ToInt32 throws
            // FormatException if the constant is not valid hex.
            string txCommand = (Convert.ToInt32(MnetSendCommands.ErrorHistoryMonCH, 16) + num).ToString("X3") + MnetSendCommands.ErrorHistoryMon_Flag;
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// バーチャルアドレスの異常履歴モニタ要求のセッション情報を生成します。(CH聴取式用)
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ErrorHistoryMonReqVD(int cdAdr, int virtualAdr)
        {
            // The virtual address is again formatted as two decimal digits, matching the other VD
            // builders that use "{0:d2}".
            string txCommand = string.Format("{0:d2}{1}", virtualAdr, MnetSendCommands.ErrorHistoryMon);
            // Goes to the CD address with the four-argument constructor and the fourth argument
            // true; the third is false, as in GroupMonReqVD.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(cdAdr, txCommand, false, true);
        }

		/// <summary>
		/// 異常履歴表示時刻モニタ要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="num">履歴番号(0～9)</param>
		/// <returns>異常履歴表示時刻モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ErrorHistoryMonTimeReq(int adr, int num)
        {
            // The text is assembled in two steps below: a numeric code offset, then flag and
            // suffix.
            string txCommand;
            // The command number is derived from the base code: the ones digit of num picks an
            // offset of 5 to 14 from the parsed hex constant. For num 12, num % 10 is 2, so the
            // offset is 7 and the value is base+7.
            int cmdDistance = Convert.ToInt32(MnetSendCommands.ErrorHistoryMonTime, 16) + ((num % 10) + 5);
            // The value is rendered as at least three hex digits, then the history flag, then num
            // / 10 as one hex digit. num 12 ends with "1", and num 0 to 9 ends with "0".
            txCommand = cmdDistance.ToString("X3") + MnetSendCommands.ErrorHistoryMon_Flag + (num / 10).ToString("X1");
            // A single session; the history index is encoded only in the command digits.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

		/// <summary>
		/// DCレベル異常履歴表示時刻モニタ要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="num">履歴番号(0～9)</param>
		/// <returns>DCレベル異常履歴表示時刻モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ErrorHistoryMonTimeNewDCReq(int adr, int num)
        {
            // Same derivation as ErrorHistoryMonTimeReq, but without the history flag between the
            // code and the tens digit.
            string txCommand;
            // For num 7 the offset is 12, so the command number is base+12; num 17 gives the same
            // number and differs only in the trailing digit.
            int cmdDistance = Convert.ToInt32(MnetSendCommands.ErrorHistoryMonTime, 16) + ((num % 10) + 5);
            // Three-or-more hex digits of the derived code, then num / 10 in hex, with no flag
            // constant.
            txCommand = cmdDistance.ToString("X3") + (num / 10).ToString("X1");
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// 聴取式件数削減コマンドサポートモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>聴取式件数削減コマンドサポートモニタ要求のセッション情報</returns>
        ///  <seealso cref="MtNetDriverIF.JudgeTrafficReductionCommandSupported"/>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo JudgeTrafficReductionCommandSupportedMonReq(int adr)
        {
            // Code-only support check; the seealso points to the MtNetDriverIF method that reads
            // the reply.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.JudgeTrafficReductionCommandSupportedMon, false);
        }

        /// <summary>
        /// スイッチモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>スイッチモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SwitchMonitor(int adr)
        {
            // Code-only switch monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.SwitchMon, false);
        }

        /// <summary>
        /// ディップスイッチモニタ１要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>ディップスイッチモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DipSwitch1MonReq(int adr)
        {
            // Code-only DIP switch 1 monitor; DipSwitch2MonReq uses a separate code.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DipSwitch1Mon, false);
        }

        /// <summary>
        /// ディップスイッチモニタ２要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>ディップスイッチモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DipSwitch2MonReq(int adr)
        {
            // Code-only DIP switch 2 monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DipSwitch2Mon, false);
        }

        /// <summary>
        /// 機種ID情報モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>機種ID情報モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo KisyuIdMonReq(int adr)
        {
            // Code-only model-ID monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.KisyuIdMon, false);
        }

        /// <summary>
        /// メンテ機能識別モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>メンテ機能識別モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MtFunctionIdentifyMonReq(int adr)
        {
            // Code-only maintenance-function identify monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.MtFunctionIdentifyMon, false);
        }

        /// <summary>
        /// 一括モニタ機能サポートモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>一括モニタ機能サポートモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo JudgeLumpMonEnabledMonReq(int adr)
        {
            // Code-only check for lump-monitor support.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.JudgeLumpMonEnabledMon, false);
        }

        /// <summary>
        /// 指令種別情報モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>指令種別情報モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo CommandTypeMonReq(int adr)
        {
            // Code-only command-type monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.CommandTypeMon, false);
        }

		/// <summary>
		/// 機種分類情報モニタ要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <returns>機種分類情報モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo UnitTypeMonReq(int adr)
        {
            // Passes true as the third argument, like the other identification-type requests such
            // as ConnectInfoMonReq.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.UnitTypeMon, true);
        }

        /// <summary>
        /// メンテ対応データ識別モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="txCommand">1桁の Tx 指令符号とコマンド番号の組み</param>
        /// <returns>メンテ対応データ識別モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MtDataIdentifyMonReq(int adr, string txCommand)
        {
            // The caller's txCommand is placed first and the query constant after it. This is
            // reversed from most builders, where the code constant leads. Passes true as the third
            // argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr,
                txCommand + MnetSendCommands.MtDataIdentifyMon_Query, true);
        }

        /// <summary>
        /// 予約禁止要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>運転状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OperationStatusOCMonReq(int adr)
        {
            // Code-only; the summary and return description name different requests, but the
            // constant sent is OperationStatusOCMon.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OperationStatusOCMon, false);
        }

        /// <summary>
        /// 正逆ディップスイッチモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>正逆ディップスイッチモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DipSwitchHBMonReq(int adr)
        {
            // Code-only forward/reverse DIP switch monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DipSWHBMon, false);
        }

        /// <summary>
        /// 風量値（オンおよび差圧専用）モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>風量値（オンおよび差圧専用）モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MBWindValueMonReq(int adr)
        {
            // Code-only airflow monitor for the MB variant.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.MBWindValueMon, false);
        }

        /// <summary>
        /// デバッグ表示モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>デバッグ表示モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DebugDataMonReq(int adr)
        {
            // Passes true; OldDebugDataMonReq sends the same DebugDataMon code with false.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DebugDataMon, true);
        }
        
        /// <summary>
        /// 室内ユニット機能情報の要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>室内ユニット機能情報の要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo FcuSwMonReq(int adr)
        {
            // Passes true as the third argument; code-only indoor-unit function request.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.FcuSWMon, true);
        }

        /// <summary>
        /// 室内ユニット容量モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>室内ユニット容量モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo LcCapacityMonReq(int adr)
        {
            // Code-only indoor-unit capacity monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.LcCapacityMon, false);
        }

        /// <summary>
        /// 室内ユニット運転状態モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>室内ユニット運転状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo AirOpareteMonReq(int adr)
        {
            // Code-only indoor-unit operation monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.AirOpareteMon, false);
        }

        /// <summary>
        /// 低外気対応機種種別モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>低外気対応機種種別モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SlimAReibaiTypeMonReq(int adr)
        {
            // Code-only monitor of the low-outdoor-air model type.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.SlimAReibaiTypeMon, false);
        }

        /// <summary>
        /// SLIM-A機種異常履歴モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>SLIM-A機種異常履歴モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SlimAErrorHistoryMonReq(int adr)
        {
            // Code-only error-history monitor for this model family; no history number is
            // appended, unlike ErrorHistoryMonReq.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.SlimAErrorHistoryMon, false);
        }

        /// <summary>
        /// パルスＩＣ機能設定情報モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部</param>
        /// <returns>パルスＩＣ機能設定情報モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetDriveOpe(int adr, string lastingCommand)
        {
            // The drive-operation code followed by the caller's operand; the summary text is
            // shared with the IC function monitor, but DriveOpeSet is what is sent.
            string txCommand = MnetSendCommands.DriveOpeSet
                             + lastingCommand;
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// 運転モード変更要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部</param>
        /// <returns>運転モード変更要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetDriveMode(int adr, string lastingCommand)
        {
            // Drive-mode code followed by the caller-built operand.
            string txCommand = MnetSendCommands.DriveModeSet
                             + lastingCommand;
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// 目標温度設定変更要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部</param>
        /// <returns>目標温度設定変更要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetTempSetting(int adr, string lastingCommand)
        {
            // Target-temperature set code followed by the caller's operand, appended unchanged.
            string txCommand = MnetSendCommands.TempSettingSet
                             + lastingCommand;
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// 目標温度設定モード別変更要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部</param>
        /// <returns>目標温度設定変更要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetModeTempSetting(int adr, string lastingCommand)
        {
            // Per-mode variant of SetTempSetting using ModeTempSettingSet.
            string txCommand = MnetSendCommands.ModeTempSettingSet
                             + lastingCommand;
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// 運転時風量設定変更要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部</param>
        /// <returns>運転時風量設定変更要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetFan(int adr, string lastingCommand)
        {
            // Fan set code followed by the caller's operand.
            string txCommand = MnetSendCommands.FanSet
                             + lastingCommand;
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// 外気処理時ダンパ設定変更要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部</param>
        /// <returns>外気処理時ダンパ設定変更要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetDamper(int adr, string lastingCommand)
        {
            // Damper set code followed by the caller's operand.
            string txCommand = MnetSendCommands.DamperSet
                             + lastingCommand;
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// 加湿設定器設定変更要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部</param>
        /// <returns>加湿設定器設定変更要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetHumidifier(int adr, string lastingCommand)
        {
            // Humidifier set code followed by the caller's operand.
            string txCommand = MnetSendCommands.HumidifierSet
                             + lastingCommand;
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// IC用空調スケジュール設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部。適用フラグ当に当たる部分は含まない</param>
        /// <returns>IC用空調スケジュール設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetICLev(int adr, string lastingCommand)
        {
            // IcLevSet followed by the caller's operand; ControlIcLevLevel uses the same code with
            // an operand built here.
            string txCommand = MnetSendCommands.IcLevSet
                             + lastingCommand;
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// フィルタリセット設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>フィルタリセット設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetFilterReset(int adr)
        {
            // Code-only filter reset.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.FilterResetSet, false);
        }

        /// <summary>
        /// 加湿設定器リセット設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>フィルタリセット設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetWaterReset(int adr)
        {
            // Code-only water reset.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.WaterResetSet, false);
        }

        /// <summary>
        /// 新コントローラ識別情報モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>新コントローラ識別情報モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo IsNewICMonReq(int adr)
        {
            // Code-only check for the new IC controller.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.IsNewICMon, false);
        }

		/// <summary>
		/// 室内ユニット複数機種モニタ要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <returns>室内ユニット複数機種モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo AirMultiKisyuInfoMonReq(int adr)
        {
            // Code-only multi-model info monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.AirMultiKisyuInfoMon, false);
        }

		/// <summary>
		/// 目標温度（室内ユニット）要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <returns>目標温度（室内ユニット）要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo TargetTempMonReq(int adr)
        {
            // Code-only target-temperature monitor for the indoor unit.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.TargetTempMonReq, false);
        }

		/// <summary>
		/// 運転状態モード(LC)要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <returns>モード(LC)要求のセッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OperationLCMonReq(int adr)
		{
			// Code-only LC operation monitor.
			return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.LcOperationMon, false);
		}

		/// <summary>
		/// ＶＡＶ風量モニタ要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <returns>ＶＡＶ風量モニタ要求のセッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo VavWindMonReq(int adr)
		{
			// Passes true as the third argument; code-only VAV airflow monitor.
			return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.VavWindMon, true);
		}

		/// <summary>
		/// 外気処理時ダンパ設定変更要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部</param>
		/// <returns>外気処理時ダンパ設定変更要求のセッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetVavControl(int adr, string lastingCommand)
		{
			// VAV control code followed by the caller's operand.
			string txCommand = MnetSendCommands.VavControlSet
							 + lastingCommand;
			return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
		}

		/// <summary>
		/// 冷却運転／加熱運転設定変更要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="lastingCommand">生成する SessionInfo に含めたいコマンドのクエリ部</param>
		/// <returns>冷却運転／加熱運転設定変更要求のセッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetAcOperation(int adr, string lastingCommand)
		{
			// AC operation code followed by the caller's operand.
			string txCommand = MnetSendCommands.AcOperationSet
							 + lastingCommand;
			return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
		}

		/// <summary>
		/// 容量抑制情報設定要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="capacitySaveValue">容量抑制値</param>
		/// <returns>容量抑制情報設定要求のセッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetCapacitySave(int adr, int capacitySaveValue)
		{
    		// The operand is built separately and joined to the code at the end.
    		StringBuilder txCommandOperand = new StringBuilder();
            
            // The save value becomes two hex digits: 100 gives "64" and 255 gives "FF". Values of
            // 256 or more widen to three digits.
            txCommandOperand.Append(capacitySaveValue.ToString("X2"));
            
            // The fixed flag constant always follows the value.
            txCommandOperand.Append(MnetSendCommands.CapacitySaveSet_Flag);
            
            // Result layout: CapacitySaveSet, then the value, then the flag.
            string txCommand = MnetSendCommands.CapacitySaveSet
            				 + txCommandOperand.ToString();
            
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
		}

		/// <summary>
		/// OCコントローラー温度設定レベル設定情報モニタ要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="levNoCode">設定レベル番号</param>
		/// <returns>OCコントローラー温度設定レベル設定情報モニタ要求のセッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OcLevMonReq(int adr, string levNoCode)
		{
			// levNoCode is a string, so the caller supplies it already encoded; it is appended as
			// is.
			return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OcLevMon + levNoCode, false);
		}

		/// <summary>
		/// OCコントローラー温度設定レベル情報設定要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="levNoCode">設定レベル番号</param>
		/// <param name="levLevel">レベル</param>
		/// <param name="fixStateCode">固定の状態</param>
		/// <returns>OCコントローラー温度設定レベル情報設定要求のセッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetOcLev(int adr, string levNoCode, int levLevel, string fixStateCode)
		{
    		// The operand is assembled as level number, carriage return, level and fixed-state
    		// code, in that order.
    		StringBuilder txCommandOperand = new StringBuilder();
            
            // Caller-encoded level-number code goes first.
            txCommandOperand.Append(levNoCode);
            // A carriage return separates the level number from the value fields.
            txCommandOperand.Append("\r");
            // Level as four hex digits: 250 gives "00FA". Values above 0xFFFF, or negative values,
            // produce more than four characters.
            txCommandOperand.Append(levLevel.ToString("X4"));
            // The fixed-state code is appended unchanged after the level.
            txCommandOperand.Append(fixStateCode);
            
            // The final text is OcLevSet followed by the operand built above.
            string txCommand = MnetSendCommands.OcLevSet
            				 + txCommandOperand.ToString();
            
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
		}
		
		/// <summary>
		/// 強制ローテーション設定要求のセッション情報を生成します。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="unitNumber">台数</param>
		/// <returns>強制ローテーション設定要求のセッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetForcedRotation(int adr, int unitNumber)
		{
    		// The operand is the unit count followed by a carriage return.
    		StringBuilder txCommandOperand = new StringBuilder();
            
            // The unit count is written as at least one hex digit: 12 gives "C".
            txCommandOperand.Append(unitNumber.ToString("X1"));
            // The trailing carriage return closes the operand.
            txCommandOperand.Append("\r");
            
            // ForcedRotationSet prefixes the operand.
            string txCommand = MnetSendCommands.ForcedRotationSet
            				 + txCommandOperand.ToString();
            
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
		}

        /// <summary>
        /// 初期化モード設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>初期化モード設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetInitailizeMode(int adr)
        {
            // Code-only initialize-mode set.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InitailizeModeSet, false);
        }

		/// <summary>
		/// ＩＣ空調設定温度変更を行います。
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="liLevel">レベル</param>
		/// <param name="isFixed">固定運転か判断するフラグ</param>
		/// <returns>セッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ControlIcLevLevel(int adr, int liLevel, bool isFixed)
		{
			// The operand always starts with a carriage return, and the level part follows.
			StringBuilder txCommandOperand = new StringBuilder();
            // The leading carriage return is present in both the fixed and the non-fixed form.
            txCommandOperand.Append("\r");

            //指令符号１用
            //固定運転の場合は一部置換を行う
			if (!isFixed)
			{
            	// When not fixed, the literal "FA" is sent and liLevel is ignored.
            	txCommandOperand.Append("FA");
            }
            else
            {
            	// When fixed, the last four hex digits of the level are sent. Right keeps the low
            	// 16 bits when X4 yields more digits: -1 formats as "FFFFFFFF" and becomes "FFFF",
            	// and 0x12345 becomes "2345".
            	txCommandOperand.Append(Microsoft.VisualBasic.Strings.Right(liLevel.ToString("X4"), 4));
            }

            // Uses the same IcLevSet code as SetICLev, but with the operand built here instead of
            // by the caller.
            string txCommand = MnetSendCommands.IcLevSet + txCommandOperand.ToString();

            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
		}

		/// <summary>
		/// 室内ユニット機能情報モニタ要求のセッション情報を生成します.
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="functionNo">機能情報番号</param>
		/// <returns>セッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo IndoorUnitFunctionMonReq(int adr, IndoorUnitFunctionSetting.eFunctionNumber functionNo)
		{
			// The operand is carriage return, "1", then one letter chosen by function number.
			StringBuilder txCommandOperand = new StringBuilder();

			// 共通部
			txCommandOperand.Append("\r");
			// The literal "1" follows the carriage return for every function number.
			txCommandOperand.Append("1");

			// Only ThermoDifferential ("B") and DifferentialOfAuto ("F") add a letter; any other
			// enum value leaves the operand as carriage return plus "1".
			switch (functionNo)
			{
				case IndoorUnitFunctionSetting.eFunctionNumber.ThermoDifferential:		// サーモ差
					txCommandOperand.Append("B");
					break;
				case IndoorUnitFunctionSetting.eFunctionNumber.DifferentialOfAuto:		// 自動時の差
					txCommandOperand.Append("F");
					break;
			}

            // IndoorUnitFunctionMon followed by the operand.
            string txCommand = MnetSendCommands.IndoorUnitFunctionMon + txCommandOperand.ToString();

            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
		}

		/// <summary>
		/// 室内ユニット機能情報設定要求のセッション情報を生成します.
		/// </summary>
		/// <param name="adr">宛先アドレス</param>
		/// <param name="functionNo">機能情報番号</param>
		/// <param name="value">設定値</param>
		/// <returns>セッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetIndoorUnitFunction(int adr, IndoorUnitFunctionSetting.eFunctionNumber functionNo, double value)
		{
			// Unlike the monitor request, the set request also embeds the destination address in
			// the operand.
			StringBuilder txCommandOperand = new StringBuilder();

			// 共通部
			txCommandOperand.Append("\r");						// 指令符号１
			// The literal "1" follows the carriage return, as in IndoorUnitFunctionMonReq.
			txCommandOperand.Append("1");						// 指令符号３
			// The address repeated as two hex digits: adr 17 gives "11".
			txCommandOperand.Append(adr.ToString("X2"));		// 指令符号４

			// Function letters match IndoorUnitFunctionMonReq; other enum values add no letter,
			// and the value follows directly.
			switch (functionNo)
			{
				case IndoorUnitFunctionSetting.eFunctionNumber.ThermoDifferential:		// サーモ差
					txCommandOperand.Append("B");
					break;
				case IndoorUnitFunctionSetting.eFunctionNumber.DifferentialOfAuto:		// 自動時の差
					txCommandOperand.Append("F");
					break;
			}

			// The value is scaled by ten and truncated toward zero: 1.5 becomes 15 and 2.57
			// becomes 25. A product just below a whole number, such as 14.9999, truncates to 14.
			int setValue = (int)(value * 10.0f);
			
			// Written as at least two hex digits: 15 gives "0F". Negative results format as eight
			// hex digits.
			txCommandOperand.Append(setValue.ToString("X2"));
			
			// IndoorUnitFunctionSet followed by the operand.
			string txCommand = MnetSendCommands.IndoorUnitFunctionSet + txCommandOperand.ToString();
			
			// The session goes to adr, the same address written into the operand above.
			return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
		}

		/// <summary>
		/// 各機能の接続情報変更要求セッション情報を作成する
		/// </summary>
		/// <param name="tgt">対象種類</param>
		/// <param name="dst">対象ユニット情報</param>
		/// <param name="src">対象先情報。値がない場合は null を指定する</param>
		/// <returns>要求セッション情報</returns>
		public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetConnectionInfoChange(
			ConnectionInfoChange.eChangeTargetItem tgt, Units dst, Units src)
		{
			// The code constant is placed in the builder first, so the builder holds the full
			// command text.
			StringBuilder txCommandOperand = new StringBuilder();
			// ConnectionInfoChangeSet leads the command; the digits below follow it directly.
			txCommandOperand.Append(MnetSendCommands.ConnectionInfoChangeSet);

			// 指令符号２
			switch (tgt)
			{
				// Each change target maps to one digit: all deletion "1", refrigerant deletion
				// "5", control deletion "4", individual setting "8", individual deletion "9".
				// Other enum values add no digit.
				case ConnectionInfoChange.eChangeTargetItem.AllDeletion:
					txCommandOperand.Append("1");
					break;
				case ConnectionInfoChange.eChangeTargetItem.RefrigerantDeletion:
					txCommandOperand.Append("5");
					break;
				case ConnectionInfoChange.eChangeTargetItem.ControlDeletion:
					txCommandOperand.Append("4");
					break;
				case ConnectionInfoChange.eChangeTargetItem.IndividualSetting:
					txCommandOperand.Append("8");
					break;
				case ConnectionInfoChange.eChangeTargetItem.IndividualDeletion:
					txCommandOperand.Append("9");
					break;
			}

			// 指令符号３
			txCommandOperand.Append(dst.AttributeCode.ToString("X"));

			// 指令符号４
			txCommandOperand.Append(dst.Address.ToString("X"));

			// The source unit is read only for the two individual operations, so src may be null
			// for the others without being dereferenced.
			switch (tgt)
			{
				// Individual setting and individual deletion share the same extra fields: source
				// attribute and source address.
				case ConnectionInfoChange.eChangeTargetItem.IndividualSetting:			// 個別設定
				case ConnectionInfoChange.eChangeTargetItem.IndividualDeletion:			// 個別削除
					// 指令符号５
					txCommandOperand.Append(src.AttributeCode.ToString("X"));

					// 指令符号６
					txCommandOperand.Append(src.Address.ToString("X"));
					// Source attribute and address are written with "X", which does not pad: 10
					// gives "A" and 16 gives "10", so the text length depends on the values.
					break;
				// The deletion targets need no source, so nothing more is appended.
				default:
					break;
			}

			// The session is addressed to dst.Address, so callers pass no separate destination.
			return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(
				dst.Address, 
				txCommandOperand.ToString(),
				false
			);
		}

        /// <summary>
        /// 自己診断 M3 変更要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="swValue">スイッチ値</param>
        /// <returns>自己診断 M3 変更要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetSelfCheckM3(int adr, int swValue)
        {
            // Both self-check M3 and M4 build the full command in one builder, code first.
            StringBuilder txCommandOperand = new StringBuilder();
            // X4 with Right(…, 4) keeps the low 16 bits as four digits, even for negative input.
            String swValueHex = Microsoft.VisualBasic.Strings.Right(swValue.ToString("X4"), 4);
            
            // SelfCheckM3Set leads, followed by the low byte and a literal "1".
            txCommandOperand.Append(MnetSendCommands.SelfCheckM3Set);
            // The last two digits are the low byte: swValue 0x1234 contributes "34".
            txCommandOperand.Append(Microsoft.VisualBasic.Strings.Right(swValueHex, 2));
            // The trailing literal "1" ends the M3 operand; 0x1234 yields the code followed by
            // "341".
            txCommandOperand.Append("1");

            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommandOperand.ToString(), false);
        }

        /// <summary>
        /// 自己診断 M4 変更要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="swValue">スイッチ値</param>
        /// <returns>自己診断 M4 変更要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetSelfCheckM4(int adr, int swValue)
        {
            // M4 writes both bytes with the low byte first, after a fixed "9".
            StringBuilder txCommandOperand = new StringBuilder();
            // Four hex digits of the low 16 bits, as in SetSelfCheckM3.
            String swValueHex = Microsoft.VisualBasic.Strings.Right(swValue.ToString("X4"), 4);

            txCommandOperand.Append(MnetSendCommands.SelfCheckM4Set);
            // The literal "9" goes before the byte pair.
            txCommandOperand.Append("9");
            // Low byte next: for 0x1234 this is "34".
            txCommandOperand.Append(Microsoft.VisualBasic.Strings.Right(swValueHex, 2));
            // High byte last, so 0x1234 yields the code followed by "93412"; the byte order is
            // swapped.
            txCommandOperand.Append(Microsoft.VisualBasic.Strings.Left(swValueHex, 2));

            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommandOperand.ToString(), false);
        }

        /// <summary>
        /// RES 異常時用 自己診断 M4 変更要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="swValue">スイッチ値</param>
        /// <returns>自己診断 M4 変更要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetSelfCheckM4WhenResError(int adr, int swValue)
        {
            // Variant of SetSelfCheckM4 that sends "E" and only the low byte.
            StringBuilder txCommandOperand = new StringBuilder();
            // Four hex digits of the low 16 bits.
            String swValueHex = Microsoft.VisualBasic.Strings.Right(swValue.ToString("X4"), 4);

            txCommandOperand.Append(MnetSendCommands.SelfCheckM4Set);
            // The "E" marker replaces the "9" used by SetSelfCheckM4.
            txCommandOperand.Append("E");
            // Only the low byte follows: 0x1234 yields the code followed by "E34".
            txCommandOperand.Append(Microsoft.VisualBasic.Strings.Right(swValueHex, 2));

            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommandOperand.ToString(), false);
        }

        /// <summary>
        /// RAMメモリモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="unitAddr"></param>
        /// <param name="memAddr"></param>
        /// <returns></returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MemoryMonReq(int unitAddr, string memAddr)
        {
            // Starts from the MemoryMon code and appends the memory address with its byte order
            // reversed.
            StringBuilder command = new StringBuilder(MnetSendCommands.MemoryMon);
            // The last two characters of memAddr go first.
            command.Append(Microsoft.VisualBasic.Strings.Right(memAddr, 2));
            // Mid is 1-based, so this takes the third and fourth characters.
            command.Append(Microsoft.VisualBasic.Strings.Mid(memAddr, 3, 2));
            // The first two characters go last. A six-character address "123456" becomes "563412".
            command.Append(Microsoft.VisualBasic.Strings.Left(memAddr, 2));

            // The session goes to unitAddr; memAddr appears only in the text.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(unitAddr, command.ToString(), false);
        }

        /// <summary>
        /// 日時設定変更要求のセッション情報を生成します。
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="settingTime"></param>
        /// <returns></returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetDateTime(int addr, DateTime settingTime)
        {
            // The command is the date-time code followed by the timestamp, a weekday digit and the
            // seconds with milliseconds.
            StringBuilder command = new StringBuilder(MnetSendCommands.DateTimeSet);

            // Twelve digits of year, month, day, hour and minute in decimal; 09:05 contributes
            // "0905" at the end.
            command.Append(settingTime.ToString("yyyyMMddHHmm"));
            // The weekday digit comes from this switch; Saturday and any value outside the enum
            // both give "6".
            switch (settingTime.DayOfWeek)
            {
                case DayOfWeek.Sunday:    command.Append("1"); break;
                case DayOfWeek.Monday:    command.Append("5"); break;
                case DayOfWeek.Tuesday:   command.Append("2"); break;
                case DayOfWeek.Wednesday: command.Append("3"); break;
                case DayOfWeek.Thursday:  command.Append("4"); break;
                case DayOfWeek.Friday:    command.Append("5"); break;
                case DayOfWeek.Saturday:
                default:                  command.Append("6"); break;
            }
            // Seconds and milliseconds as five decimal digits: 7.250 s gives "07250".
            command.Append(settingTime.ToString("ssfff"));

            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(addr, command.ToString(), false);
        }

        /// <summary>
        /// Note: Use this method only for test-purpose.
        /// G50エラー報告通知要求のセッション情報を生成します。
        /// </summary>
        /// <param name="dstAddr"></param>
        /// <param name="srcAddr"></param>
        /// <param name="srcAttr"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo G50ErrorReportTest(int dstAddr,int srcAddr, AttributeCodes srcAttr,int errorCode)
        {
            // Test-only builder: the G50 error-report code followed by the source attribute,
            // source address and error code.
            StringBuilder command = new StringBuilder(MnetSendCommands.G50ErrorReportTest);
            // Two hex digits of the attribute; Right keeps the last two when X2 gives more, so
            // 0x1FF becomes "FF".
            command.Append(Microsoft.VisualBasic.Strings.Right(((int)srcAttr).ToString("X2"), 2));//Attribute factors
            // The source address is trimmed to two hex digits in the same way.
            command.Append(Microsoft.VisualBasic.Strings.Right((srcAddr).ToString("X2"), 2));//Address factors
            // The error code becomes four hex digits, with only the low 16 bits kept.
            command.Append(Microsoft.VisualBasic.Strings.Right(errorCode.ToString("X4"), 4));//Error Code

            // Sent to dstAddr; the source fields describe the reporting unit only inside the text.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(dstAddr, command.ToString(), false);

        }

        #region MeasurementControllerModelC
        #region MC-21P-A, MC-21P-C(MNET-15W), MC-21S-A(MNET-15W)
        /// <summary>
        /// MC/DC時刻設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>MC/DC時刻設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo McDcTimeSettingMonReq(int adr)
        {
            // Sends the same ClockMon code as ClockMonReq but with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ClockMon, false);
        }

        /// <summary>
        /// 計側MC属性設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr"></param>
        /// <returns>計測MC属性設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MeasMcAttrSettingMonReq(int adr)
        {
            // Code-only attribute-setting monitor for the measurement MC.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.MeasMcAttrSettingMon, false);
        }

        /// <summary>
        /// 時間帯履歴間隔設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>時間帯履歴間隔設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MeasMcHistoryIntervalSettingMonReq(int adr)
        {
            // Code-only history-interval monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.MeasMcHistoryIntervalSettingMon, false);
        }

        /// <summary>
        /// 計側MC補正日数設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>計側MC補正日数設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MeasMcAdjustmentDaySettingMonReq(int adr)
        {
            // Code-only adjustment-day monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.MeasMcAdjustmentDaySettingMon, false);
        }

        /// <summary>
        /// 計側値モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>計側値モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MeasMcMeasuredValueMonReq(int adr)
        {
            // Code-only measured-value monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.MeasMcMeasuredValueMon, false);
        }
        /// <summary>
        /// パルス値モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>パルス値モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MeasMcPulseValueMonReq(int adr)
        {
            // Code-only pulse-value monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.MeasMcPulseValueMon, false);
        }

        /// <summary>
        /// ＣＨ毎コア当日現在値モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNumber">Ｃｈ番号</param>
        /// <returns>ＣＨ毎コア当日現在値モニタ要求のセッション情報</returns>
        public static List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo> MeasMcChCoreCurrentValueMon(int adr, int chNumber)
        {
            // The result holds two sessions, one per core group, so the caller must send both to
            // read all cores of a channel.
            List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo> sessionInfoList = new List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo>();

            // The helper returns two codes for channels 1 to 4, and two empty strings for any
            // other channel.
            List<string> txCommandList = InnerMeasMcChCoreMonList(chNumber);
            // First session: cores 1 to 3 with the current-value flag. For an unknown channel it
            // carries only the flag.
            sessionInfoList.Add(new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommandList[0] + MnetSendCommands.MeasMcChCore_Flag, false));
            // Second session: cores 4 and 5 with the same flag.
            sessionInfoList.Add(new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommandList[1] + MnetSendCommands.MeasMcChCore_Flag, false));

            // The list is always two sessions long, in core-group order.
            return sessionInfoList;
        }

        /// <summary>
        /// ＣＨ毎コア日別履歴値モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNumber">Ｃｈ番号</param>
        /// <param name="historyIndex">日別履歴番号</param>
        /// <returns>ＣＨ毎コア日別履歴値モニタ要求のセッション情報</returns>
        public static List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo> MeasMcChCoreDailyHistoryValueMon(int adr, int chNumber, int historyIndex)
        {
            // Same two-session shape as the current-value request, with a history suffix instead
            // of the current flag.
            List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo> sessionInfoList = new List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo>();

            // One code per core group for the channel, from the shared helper.
            List<string> txCommandList = InnerMeasMcChCoreMonList(chNumber);
            // The day index becomes three hex digits before the history flag: index 1 gives "001".
            string chTxCommand = historyIndex.ToString("X3") + MnetSendCommands.MeasMcChCoreHistory_Flag;
            // Cores 1 to 3 for the requested day.
            sessionInfoList.Add(new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommandList[0] + chTxCommand, false));
            // Cores 4 and 5 for the same day; the suffix is shared, so both frames ask for the
            // same index.
            sessionInfoList.Add(new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommandList[1] + chTxCommand, false));

            // The list always holds two sessions.
            return sessionInfoList;
        }

        /// <summary>
        /// ＣＨ毎コア月別履歴値モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNumber">Ｃｈ番号</param>
        /// <param name="historyIndex">月別履歴番号</param>
        /// <returns>ＣＨ毎コア月別履歴値モニタ要求のセッション情報</returns>
        public static List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo> MeasMcChCoreMonthlyHistoryValueMon(int adr, int chNumber, int historyIndex)
        {
            // Monthly history uses the same codes as daily history but shifts the index by nine.
            List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo> sessionInfoList = new List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo>();

            // The monthly index is offset by 9 before encoding: index 1 gives 10, sent as "00A",
            // which keeps it apart from small daily indexes.
            string chTxCommand = (9 + historyIndex).ToString("X3") + MnetSendCommands.MeasMcChCoreHistory_Flag;
            // The same core-group codes as in the daily request.
            List<string> txCommandList = InnerMeasMcChCoreMonList(chNumber);
            // Cores 1 to 3 for the month.
            sessionInfoList.Add(new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommandList[0] + chTxCommand, false));
            // Cores 4 and 5 for the month.
            sessionInfoList.Add(new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommandList[1] + chTxCommand, false));

            // The list always holds two sessions.
            return sessionInfoList;
        }

        /// <summary>
        /// CH別コアモニタ要求のコマンド一覧を生成します。
        /// </summary>
        /// <param name="chno"></param>
        /// <returns></returns>
        static private List<string> InnerMeasMcChCoreMonList(int chno)
        {
            // Always returns exactly two entries, so callers can index [0] and [1] without checks.
            List<string> txCommandList = new List<string>();
            // Channels 1 to 4 each have a core 1–3 code and a core 4–5 code.
            switch (chno)
            {
                case 1:
                    txCommandList.Add(MnetSendCommands.MeasMcCh1Core1to3ValueMon);
                    txCommandList.Add(MnetSendCommands.MeasMcCh1Core4to5ValueMon);
                    break;

                case 2:
                    txCommandList.Add(MnetSendCommands.MeasMcCh2Core1to3ValueMon);
                    txCommandList.Add(MnetSendCommands.MeasMcCh2Core4to5ValueMon);
                    break;

                case 3:
                    txCommandList.Add(MnetSendCommands.MeasMcCh3Core1to3ValueMon);
                    txCommandList.Add(MnetSendCommands.MeasMcCh3Core4to5ValueMon);
                    break;

                case 4:
                    txCommandList.Add(MnetSendCommands.MeasMcCh4Core1to3ValueMon);
                    txCommandList.Add(MnetSendCommands.MeasMcCh4Core4to5ValueMon);
                    break;

                // Any other channel number yields two empty strings; the callers then send only
                // their suffixes and throw no exception.
                default:
                    txCommandList.Add("");
                    txCommandList.Add("");
                    break;
            }

            // Returns a new list on each call; callers do not share it.
            return txCommandList;
        }
        #endregion

        #region TM-31P-A/E
        /// <summary>
        /// 計側測定範囲モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNumber">Ch番号</param>
        /// <returns>計側測定範囲モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo EnvMcMeasurementRangeMonReq(int adr, int chNumber)
        {
            // One code per channel; chNumber 1 selects index 0 and chNumber 2 selects index 1.
            string[] commands =
            {
                MnetSendCommands.EnvMcCh1MeasurementRangeMon,
                MnetSendCommands.EnvMcCh2MeasurementRangeMon
            };

            // chNumber must be 1 or 2; any other value throws IndexOutOfRangeException from the
            // array access.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, commands[chNumber - 1], false);
        }

        /// <summary>
        /// 警報上限レベル設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNumber">Ch番号</param>
        /// <returns>計側測定範囲モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo EnvMcUpperAlarmLevelSettingMonReq(int adr, int chNumber)
        {
            // Upper alarm codes for the two channels, indexed by chNumber minus one.
            string[] commands =
            {
                MnetSendCommands.EnvMcCh1UpperAlarmLevelSettingMon,
                MnetSendCommands.EnvMcCh2UpperAlarmLevelSettingMon
            };

            // chNumber outside 1..2 throws IndexOutOfRangeException.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, commands[chNumber - 1], false);
        }

        /// <summary>
        /// 警報下限レベル設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNumber">Ch番号</param>
        /// <returns>計側測定範囲モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo EnvMcLowerAlarmLevelSettingMonReq(int adr, int chNumber)
        {
            // Lower alarm codes for the two channels, indexed by chNumber minus one.
            string[] commands =
            {
                MnetSendCommands.EnvMcCh1LowerAlarmLevelSettingMon,
                MnetSendCommands.EnvMcCh2LowerAlarmLevelSettingMon
            };

            // chNumber outside 1..2 throws IndexOutOfRangeException.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, commands[chNumber - 1], false);
        }

        /// <summary>
        /// 計側値モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>計側値モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo EnvMcMeasuredValueMonReq(int adr)
        {
            // Code-only measured-value read for the TM model.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.EnvMcMeasuredValueMon, false);
        }

        /// <summary>
        /// 計側測定範囲設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNumber">Ch番号</param>
        /// <param name="currentType">表示温度単位</param>
        /// <param name="category">計側測定対象</param>
        /// <param name="measRange">計側測定範囲設定情報</param>
        /// <returns>計測側範囲設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetEnvMcMeasurementRange(int adr,
                                                                                                   int chNumber,
                                                                                                   ValueDisplayTypeModel.TempDisplayType currentType,
                                                                                                   EnvMcMeasurementCategory category,
                                                                                                   ChSettingModel.MeasurementRangeModel measRange)
        {
            // Channel 1 and channel 2 codes; the channel selects the code, and the operand is
            // shared.
            string[] commands =
            {
                MnetSendCommands.EnvMcCh1MeasurementRangeSet,
                MnetSendCommands.EnvMcCh2MeasurementRangeSet
            };

            // The operand starts with the range-set flag, then one category digit and four value
            // fields.
            StringBuilder operand = new StringBuilder(MnetSendCommands.EnvMcMeasurementRangeSet_Flag);
            // Temperature gives "5", humidity gives "6", and any other category gives "7".
            switch (category)
            {
                case EnvMcMeasurementCategory.Temperature:
                    operand.Append("5");
                    break;

                case EnvMcMeasurementCategory.Humidity:
                    operand.Append("6");
                    break;

                default:
                    operand.Append("7");
                    break;
            }

            // 上限設定
            if (measRange.IsUpperLimitConfigured)
            {
                // 1 [C]/[%]単位系で保持しているデータを変換
                double upper = EnvMcUtility.ConvertCelToFahUseDispType(currentType, measRange.UpperLimit);
                // 2. 10倍し整数に丸める
                int intValue = (int)(upper * 10);
                // 3. BCDに変換し出力
                operand.Append(EnvMcUtility.ConvertSingedBcdStr(intValue, 4));
            }
            else
            {
                // An unconfigured upper limit is sent as the not-defined flag in place of the BCD
                // value.
                operand.Append(MnetSendCommands.DataNotDefined_Flag);
            }

            // A not-defined flag is always written between the upper and lower fields, whatever is
            // configured.
            operand.Append(MnetSendCommands.DataNotDefined_Flag);

            // 下限設定
            if (measRange.IsLowerLimitConfigured)
            {
                // 1 [C]/[%]単位系で保持しているデータを変換
                double lower = EnvMcUtility.ConvertCelToFahUseDispType(currentType, measRange.LowerLimit);
                // 2. 10倍し整数に丸める
                int intValue = (int)(lower * 10);
                // 3. BCDに変換し出力
                operand.Append(EnvMcUtility.ConvertSingedBcdStr(intValue, 4));
            }
            else
            {
                // An unconfigured lower limit is sent as the not-defined flag.
                operand.Append(MnetSendCommands.DataNotDefined_Flag);
            }

            // 温度補正値
            if (measRange.IsOffsetConfigured)
            {
                // 1 [C]/[%]単位系で保持しているデータを変換
                double offset = EnvMcUtility.ConvertOffsetCelToFahUseDispType(currentType, measRange.Offset);
                // 2. 10倍し整数に丸める
                int intValue = (int)(offset * 10);
                // 3. BCDに変換し出力
                operand.Append(EnvMcUtility.ConvertSingedBcdStr(intValue, 4));
            }
            else
            {
                // An unconfigured offset is sent as the not-defined flag. The operand therefore
                // always has five value fields after the category.
                operand.Append(MnetSendCommands.DataNotDefined_Flag);
            }

            // chNumber outside 1..2 throws IndexOutOfRangeException before the session is built.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, commands[chNumber - 1] + operand.ToString(), false);
        }

        /// <summary>
        /// 計側測定範囲削除要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNumber">Ch番号</param>
        /// <returns>計側測定範囲削除要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetEnvMcMeasurementRangeClear(int adr,
                                                                                                          int chNumber)
        {
            // The clear request reuses the range-set codes and differs only in its operand.
            string[] commands =
            {
                MnetSendCommands.EnvMcCh1MeasurementRangeSet,
                MnetSendCommands.EnvMcCh2MeasurementRangeSet
            };

            // The clear flag and a fixed operand constant replace the category and value fields.
            StringBuilder operand = new StringBuilder(MnetSendCommands.EnvMcMeasurementRangeClearSet_Flag);
            // 前４文字は計側測定対象を区分番号に上書き
            operand.Append(MnetSendCommands.EnvMcMeasurementRangeClearSet_Operand);

            // Same channel indexing rule: 1 or 2, otherwise IndexOutOfRangeException.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, commands[chNumber - 1] + operand.ToString(), false);
        }

        /// <summary>
        /// 警報上限レベル設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNumber">Ch番号</param>
        /// <param name="currentType">表示温度単位</param>
        /// <param name="alarmLevel">警報上限レベル設定情報</param>
        /// <returns>警報下／上限設定セッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetEnvMcUpperAlarmLevelSetting(int adr,
                                                                                                           int chNumber,
                                                                                                           ValueDisplayTypeModel.TempDisplayType currentType,
                                                                                                           ChSettingModel.AlarmLevelModel alarmLevel)
        {
            // Upper alarm set codes per channel.
            string[] commands =
            {
                MnetSendCommands.EnvMcCh1UpperAlarmLevelSettingSet,
                MnetSendCommands.EnvMcCh2UpperAlarmLevelSettingSet
            };

            // The flag constant is shared by the upper and lower alarm set requests.
            StringBuilder operand = new StringBuilder(MnetSendCommands.EnvMcLowerUpperAlarmLevelSettingSet_Flag);

            // 上限検出温度設定
            if (alarmLevel.IsUpperDetectionConfigured)
            {
                // 1 [C]/[%]単位系で保持しているデータを変換
                double upperDetection = EnvMcUtility.ConvertCelToFahUseDispType(currentType, alarmLevel.UpperDetection);
                // 2. 10倍し整数に丸める
                int intValue = (int)(upperDetection * 10);
                // 3. BCDに変換し出力
                operand.Append(EnvMcUtility.ConvertSingedBcdStr(intValue, 4));
            }
            else
            {
                // An unconfigured detection value is sent as the not-defined flag.
                operand.Append(MnetSendCommands.DataNotDefined_Flag);
            }

            // 上限解除温度設定
            if (alarmLevel.IsUpperCancellationConfigured)
            {
                // 1 [C]/[%]単位系で保持しているデータを変換
                double upperCancel = EnvMcUtility.ConvertCelToFahUseDispType(currentType, alarmLevel.UpperCancellation);
                // 2. 10倍し整数に丸める
                int intValue = (int)(upperCancel * 10);
                // 3. BCDに変換し出力
                operand.Append(EnvMcUtility.ConvertSingedBcdStr(intValue, 4));
            }
            else
            {
                // An unconfigured cancellation value is also sent as the not-defined flag.
                operand.Append(MnetSendCommands.DataNotDefined_Flag);
            }

            // Three literal zeros always close the operand.
            operand.Append("000");

            // chNumber must be 1 or 2.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, commands[chNumber - 1] + operand.ToString(), false);
        }

        /// <summary>
        /// 警報下限レベル設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNumber">Ch番号</param>
        /// <param name="currentType">表示温度単位</param>
        /// <param name="alarmLevel">警報下限レベル設定情報</param>
        /// <returns>警報下／上限設定セッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetEnvMcLowerAlarmLevelSetting(int adr,
                                                                                                           int chNumber,
                                                                                                           ValueDisplayTypeModel.TempDisplayType currentType,
                                                                                                           ChSettingModel.AlarmLevelModel alarmLevel)
        {
            // Lower alarm set codes per channel.
            string[] commands =
            {
                MnetSendCommands.EnvMcCh1LowerAlarmLevelSettingSet,
                MnetSendCommands.EnvMcCh2LowerAlarmLevelSettingSet
            };

            // Same flag as the upper alarm setting; the channel code tells the two requests apart.
            StringBuilder operand = new StringBuilder(MnetSendCommands.EnvMcLowerUpperAlarmLevelSettingSet_Flag);

            // 下限検出温度設定
            if (alarmLevel.IsLowerDetectionConfigured)
            {
                // 1 [C]/[%]単位系で保持しているデータを変換
                double lowerDetection = EnvMcUtility.ConvertCelToFahUseDispType(currentType, alarmLevel.LowerDetection);
                // 2. 10倍し整数に丸める
                int intValue = (int)(lowerDetection * 10);
                // 3. BCDに変換し出力
                operand.Append(EnvMcUtility.ConvertSingedBcdStr(intValue, 4));
            }
            else
            {
                // An unconfigured lower detection value is sent as the not-defined flag.
                operand.Append(MnetSendCommands.DataNotDefined_Flag);
            }

            // 下限解除温度設定
            if (alarmLevel.IsLowerCancellationConfigured)
            {
                // 1 [C]/[%]単位系で保持しているデータを変換
                double lowerCancel = EnvMcUtility.ConvertCelToFahUseDispType(currentType, alarmLevel.LowerCancellation);
                // 2. 10倍し整数に丸める
                int intValue = (int)(lowerCancel * 10);
                // 3. BCDに変換し出力
                operand.Append(EnvMcUtility.ConvertSingedBcdStr(intValue, 4));
            }
            else
            {
                // An unconfigured lower cancellation value is sent as the not-defined flag.
                operand.Append(MnetSendCommands.DataNotDefined_Flag);
            }

            // Trailing "000", as in the upper alarm request.
            operand.Append("000");

            // chNumber must be 1 or 2.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, commands[chNumber - 1] + operand.ToString(), false);
        }

        /// <summary>
        /// 警報上限レベル設定削除要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNumber">Ch番号</param>
        /// <returns>警報下／上限設定削除のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetEnvMcUpperAlarmLevelSettingClear(int adr, int chNumber)
        {
            // Clearing reuses the set codes with a clear flag and no values.
            string[] commands =
            {
                MnetSendCommands.EnvMcCh1UpperAlarmLevelSettingSet,
                MnetSendCommands.EnvMcCh2UpperAlarmLevelSettingSet
            };

            // The clear flag followed by "000" is the whole operand.
            StringBuilder operand = new StringBuilder(MnetSendCommands.EnvMcLowerUpperAlarmLevelSettingClear_Flag);
            // Same three-zero tail as the set request.
            operand.Append("000");

            // chNumber outside 1..2 throws IndexOutOfRangeException.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, commands[chNumber - 1] + operand.ToString(), false);
        }

        /// <summary>
        /// 警報下限レベル設定削除要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNumber">Ch番号</param>
        /// <returns>警報下／上限設定削除のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetEnvMcLowerAlarmLevelSettingClear(int adr, int chNumber)
        {
            // Lower alarm clear codes.
            string[] commands =
            {
                MnetSendCommands.EnvMcCh1LowerAlarmLevelSettingSet,
                MnetSendCommands.EnvMcCh2LowerAlarmLevelSettingSet
            };

            // Clear flag and the "000" tail, as in the upper alarm clear.
            StringBuilder operand = new StringBuilder(MnetSendCommands.EnvMcLowerUpperAlarmLevelSettingClear_Flag);
            // The fixed tail closes the operand.
            operand.Append("000");

            // chNumber must be 1 or 2.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, commands[chNumber - 1] + operand.ToString(), false);
        }
        #endregion
        #endregion

        #region MC-21P-A(MNET-15W)
        /// <summary>
        /// ＤＣ入力運転状態モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>ＤＣ入力運転状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DcInputOperationMonReq(int adr)
        {
            // Code-only DC input operation monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DcInputOperationMon, false);
        }

        /// <summary>
        /// ｄｃ運転時間モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>ｄｃ運転時間モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DcOperationTimeMonReq(int adr, DcOperationTimeModel.TimeCategory timeCategory, int chNumber)
        {
            // The operand is time flag, operation-time flag with channel index, then the "none"
            // flag.
            StringBuilder operandQuery = new StringBuilder();
            // Today selects one flag; every other category selects the summary flag.
            if (timeCategory == DcOperationTimeModel.TimeCategory.Today)
            {
                operandQuery.Append(MnetSendCommands.DcOperationTimeMon_FlagInputOperationTimeToday);
            }
            else
            {
                operandQuery.Append(MnetSendCommands.DcOperationTimeMon_FlagInputOperationTimeSummaryCurrent);
            }

            // The channel number is formatted with a format string taken from MnetSendCommands, so
            // its width and base are set by that constant.
            operandQuery.Append(MnetSendCommands.DcOperationTimeMon_FlagDcOperationTime + chNumber.ToString(MnetSendCommands.DcOperationTimeMon_FlagIndexFormat));
            // The "none" flag always ends the operand.
            operandQuery.Append(MnetSendCommands.DcOperationTimeMon_FlagNone);

            // DcOperationTimeMon followed by the operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DcOperationTimeMon + operandQuery.ToString(), false);
        }
        #endregion

        #region TM-31P-A
        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ動作ﾓｰﾄﾞﾓﾆﾀ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ動作ﾓｰﾄﾞﾓﾆﾀ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo InterlockOperationModeMonReq(int adr)
        {
            // Code-only; InterlockRunModeMonReq sends the same code.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockOperationModeMon, false);
        }

        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ確認動作間隔モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ確認動作間隔モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo InterlockIntervalMonReq(int adr)
        {
            // Code-only interlock interval monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockIntervalMon, false);
        }

        /// <summary>
        /// ＭＮＥＴｲﾝﾀｰﾛｯｸ動作設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockNumber">夜間ｲﾝﾀｰﾛｯｸ回路番号</param>
        /// <returns>ＭＮＥＴｲﾝﾀｰﾛｯｸ動作設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MNetInterlockOperationMonReq(int adr, int interlockNumber)
        {
            // The circuit number is one hex digit; 10 gives "A".
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockMNetOperationMon + interlockNumber.ToString("X1"), false);
        }

        /// <summary>
        /// ｲﾝﾀｰﾛｯｸ動作指令設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockNumber">夜間ｲﾝﾀｰﾛｯｸ回路番号</param>
        /// <returns>ｲﾝﾀｰﾛｯｸ動作指令設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo InterlockOperationCmdMonReq(int adr, int interlockNumber)
        {
            // Passes true as the third argument, unlike MNetInterlockOperationMonReq.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockOperationCmdMon + interlockNumber.ToString("X1"), true);
        }

        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ動作ﾓｰﾄﾞ設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockOpeMode">夜間ｲﾝﾀｰﾛｯｸ動作ﾓｰﾄﾞモデル</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ動作ﾓｰﾄﾞ設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetInterlockOperationMode(int adr, InterlockOperationModeModel interlockOpeMode)
        {
            // Two circuit entries are built first, then eight padding entries, ten entries in all.
            StringBuilder cmdOperand = new StringBuilder();
            
            // The model's flags are read at indexes 1 and 2, so both indexes must exist.
            for (int i = 1; i <= 2; i++)
            {
            	// 指令符号
            	int cmdTemp = 0x30;
            	
            	// ｲﾝﾀｰﾛｯｸ動作禁止指令有無
            	if (!interlockOpeMode.ProhibitionCmdEnabled[i])
            	{
            		// Bit 0 is set when the prohibition command is not enabled.
            		cmdTemp |= 0x1;
            	}
            	
            	// 異常時動作可否
            	if (interlockOpeMode.OperationInAbnormalPermitted[i])
            	{
            		// Bit 1 is set when operation during abnormality is permitted.
            		cmdTemp |= 0x2;
            	}
            	
            	// 指令符号
            	cmdOperand.Append(cmdTemp.ToString("X1"));
            }
            
            // Eight padding constants follow the two circuit entries.
            for (int i = 8; i > 0; i--)
            {
            	// Padding is the shared constant also used by SetInterlockRunMode and
            	// SetErrorReportSetting.
            	cmdOperand.Append(MnetSendCommands.InterlockOperationMode_CmdPadding);
            }
            
            // InterlockOperationModeSet followed by the operand.
            string txCommand = MnetSendCommands.InterlockOperationModeSet
            				 + cmdOperand.ToString();
            
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ確認動作間隔設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ確認動作間隔設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetInterlockInterval(int adr, int interval)
        {
            // The operand is a header constant followed by four hex digits of the interval.
            StringBuilder cmdOperand = new StringBuilder();
            
            // The fixed header always precedes the interval.
            cmdOperand.Append(MnetSendCommands.InterlockInterval_CmdHeaderSecond);
            
            // Right keeps the low 16 bits: 300 gives "012C", and -1 gives "FFFF".
            cmdOperand.Append(Microsoft.VisualBasic.Strings.Right(interval.ToString("X4"), 4));
            
            // InterlockIntervalSet followed by the operand.
            string txCommand = MnetSendCommands.InterlockIntervalSet
            				 + cmdOperand.ToString();
            
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// ＭＮＥＴｲﾝﾀｰﾛｯｸ動作設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockNumber">夜間ｲﾝﾀｰﾛｯｸ回路番号</param>
        /// <returns>ＭＮＥＴｲﾝﾀｰﾛｯｸ動作設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetInterlockMNetOperation(int adr, int interlockNumber, InterlockOperationModel interlockOpe, EnvMcSettingModel mcSetting, ValueDisplayTypeModel.TempDisplayType currentType)
        {
            // Fields are appended in a fixed order; changing the order changes the meaning on the
            // receiving side.
            StringBuilder cmdOperand = new StringBuilder();
            
            // The circuit number is one hex digit.
            cmdOperand.Append(interlockNumber.ToString("X1"));
            
            // Fixed third header.
            cmdOperand.Append(MnetSendCommands.InterlockMNetOperation_CmdHeaderThird);
            
            // Send interval as at least one hex digit.
            cmdOperand.Append(interlockOpe.SendInterval.ToString("X1"));
            
            // Interlock target address as two hex digits.
            cmdOperand.Append(interlockOpe.InterlockAddress.ToString("X2"));
            
            // Fixed sixth header.
            cmdOperand.Append(MnetSendCommands.InterlockMNetOperation_CmdHeaderSixth);
            
            // Detection channel as one hex digit.
            cmdOperand.Append(interlockOpe.DetectionChNumber.ToString("X1"));
            
            // The condition code is produced by the model itself.
            cmdOperand.Append(interlockOpe.InterlockConditionToHexCode());
            
            // The threshold setting code is produced by the model.
            string thresholdHexCode = interlockOpe.ThresholdSettingToHexCode();
            // Appended right after the condition code.
            cmdOperand.Append(thresholdHexCode);
            
            // Unit code taken from the measurement category.
            cmdOperand.Append(EnvMcUtility.MeasCategotyToUnitCodeStr(interlockOpe.MeasCategory));
            
			// Upper threshold in the display unit, encoded by the model.
			cmdOperand.Append(interlockOpe.UpperThresholdToBcdCode(currentType));

			// Lower threshold in the display unit, encoded by the model.
			cmdOperand.Append(interlockOpe.LowerThresholdToBcdCode(currentType));

			// The differential is converted to Celsius, scaled by ten and truncated: 1.5 gives 15,
			// sent as "0F".
			int setValue = (int)(EnvMcUtility.ConvertOffsetFahToCelUseDispType(currentType, interlockOpe.Differential) * 10.0f);
			
			// At least two hex digits; a negative result formats as eight digits.
			cmdOperand.Append(setValue.ToString("X2"));
			
			// InterlockMNetOperationSet followed by the operand.
			string txCommand = MnetSendCommands.InterlockMNetOperationSet
			                 + cmdOperand.ToString();
			
			// Single session with false as the third argument.
			return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// ＭＮＥＴｲﾝﾀｰﾛｯｸ動作設定(リセット)要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockNumber">夜間ｲﾝﾀｰﾛｯｸ回路番号</param>
        /// <returns>ＭＮＥＴｲﾝﾀｰﾛｯｸ動作設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ResetInterlockMNetOperation(int adr, int interlockNumber)
        {
           // A reset is the circuit number followed by a fixed long footer.
           StringBuilder cmdOperand = new StringBuilder();
           
            // The circuit number is one hex digit.
            cmdOperand.Append(interlockNumber.ToString("X1"));
            
            // The footer constant replaces all the setting fields.
            cmdOperand.Append(MnetSendCommands.InterlockMNetOperation_CmdFooterLongReset);

            // Uses the same set code as SetInterlockMNetOperation.
            string txCommand = MnetSendCommands.InterlockMNetOperationSet
                             + cmdOperand.ToString();

            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
       }

        /// <summary>
        /// ｲﾝﾀｰﾛｯｸ動作指令設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockNumber">夜間ｲﾝﾀｰﾛｯｸ回路番号</param>
        /// <returns>ＭＮＥＴｲﾝﾀｰﾛｯｸ動作設定要求のセッション情報</returns>
        public static List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo> SetInterlockOperationCmd(int adr, int interlockNumber, InterlockOperationCmdModel interlockOpeCmd)
        {
            // Returns one session, or two for a long command; the caller must send them in list
            // order.
            List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo> sessionInfoList = new List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo>();
            
            // 指令が14文字を超える場合は分割指令で送信
            int divideCmdCount = 1;
            // Commands longer than 14 characters are split into two frames.
            if (interlockOpeCmd.MnetCmd.Length > 14)
            {
            	// Frame count 2 is also written into every frame's header.
            	divideCmdCount = 2;
            }
            
            // 指令符号
            StringBuilder cmdOperand = new StringBuilder();

            // 指令データ
            for (int cmdCount = 0; cmdCount < divideCmdCount; cmdCount++)
            {
            	// 指令符号1
            	cmdOperand.Append(divideCmdCount.ToString("X1"));

            	// 指令符号2
            	cmdOperand.Append((cmdCount + 1).ToString("X1"));

                // 指令符号3
            	cmdOperand.Append(interlockNumber.ToString("X1"));

            	// 指令符号4
            	cmdOperand.Append(MnetSendCommands.InterlockOperationCmd_CmdHeaderFourth);

            	// 指令符号5
            	cmdOperand.Append(interlockOpeCmd.OperandCount.ToString("X1"));

            	// The first frame carries up to the first 18 characters of the command.
            	if (cmdCount == 0)
            	{
            		// 指令符号6
                    cmdOperand.Append(Microsoft.VisualBasic.Strings.Left(interlockOpeCmd.MnetCmd, 18));
            	}
            	else
            	{
            		// 指令符号6
                    cmdOperand.Append(Microsoft.VisualBasic.Strings.Left(interlockOpeCmd.MnetCmd, 4) + Microsoft.VisualBasic.Strings.Mid(interlockOpeCmd.MnetCmd, 19));
            	}

            	// InterlockOperationCmdSet followed by the frame's operand.
            	string txCommand = MnetSendCommands.InterlockOperationCmdSet
            			         + cmdOperand.ToString();

            	// Each frame becomes its own session.
            	sessionInfoList.Add(new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false));

            	// Clearing the builder keeps the second frame from starting with the first frame's
            	// text.
            	cmdOperand.Length = 0;
            }

            // For a 24-character command, frame 1 holds characters 1–18, and frame 2 holds
            // characters 1–4 followed by 19–24.
            return sessionInfoList;
        }
        #endregion

        #region MC-21P-A(※OP特殊)
        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ動作設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ動作設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo InterlockErrorReportSettingMonReq(int adr)
        {
            // The operand builder is never appended to, so the sent text equals the code constant.
            StringBuilder cmdOperand = new StringBuilder();
            // Code-only in effect; ErrorReportSettingMonReq sends the same code.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockErrorReportSettingMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ接点動作設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ接点動作設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo InterlockContactOperationMonReq(int adr)
        {
            // The builder stays empty; the parameterized overload adds a circuit number.
            StringBuilder cmdOperand = new StringBuilder();
            // The text equals InterlockContactOperationMon.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockContactOperationMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ動作設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ動作設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetInterlockErrorReportSetting(int adr)
        {
            // No settings are appended; SetErrorReportSetting builds a full operand for the same
            // code.
            StringBuilder cmdOperand = new StringBuilder();
            // The code alone is sent.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockErrorReportSettingSet + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ接点動作設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ接点動作設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetInterlockContactOperation(int adr)
        {
            // The builder stays empty here; SetContactInterlockOperationSetting appends a full
            // operand to the same code.
            StringBuilder cmdOperand = new StringBuilder();
            // The code alone is sent.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockContactOperationSet + cmdOperand.ToString(), false);
        }
        #endregion        

        #region MC-21P-A-C(MNET-15W-C)
        /// <summary>
        /// 計測MC時間帯設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>計測MC時間帯設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OldMeasMcTimeZoneSettingMonReq(int adr)
        {
            // 備考：曜日指定が未定義
            StringBuilder cmdOperand = new StringBuilder();
            // The operand stays empty; the overload with chNo and weekDay sends the filled
            // version.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OldMeasMcTimeZoneSettingMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 電力量設定変更要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr"></param>
        /// <returns></returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetOldMeasMcPhotocalorie(int adr)
        {
            // 備考：時間帯区分、パルス値、単位指定が未定義
            StringBuilder cmdOperand = new StringBuilder();
            // Only the code is sent; the six-argument overload adds date, value and unit.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OldMeasMcPhotocalorieSet + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 一般入力モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>一般入力モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OldEnvMcGeneralPurposeInputMonReq(int adr)
        {
            StringBuilder cmdOperand = new StringBuilder();
            // Same code as GeneralPurposeInputMonReq and OldDDCOnsiteInputMonReq.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.GeneralPurposeInputMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 一般出力モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>一般出力モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OldEnvMcGeneralPurposeOutputMonReq(int adr)
        {
            StringBuilder cmdOperand = new StringBuilder();
            // Code-only output monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OldEnvMcGeneralPurposeOutputMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 検出値モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNo">アドレス</param>
        /// <returns>検出値モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OldEnvMcMeasurementMonReq(int adr, int chNo)
        {
            // 備考：ＣＨサンプリング開始遅延以外が未定義
            StringBuilder cmdOperand = new StringBuilder();
            // The channel as one hex digit is the only operand.
            cmdOperand.Append(chNo.ToString("X1"));
            // OldEnvMcMeasurementMon followed by the channel digit.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OldEnvMcMeasurementMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// I/O種別設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr"></param>
        /// <param name="chNo"></param>
        /// <param name="ioType"></param>
        /// <param name="machneTypeCode"></param>
        /// <param name="tableNo"></param>
        /// <param name="unitCode"></param>
        /// <returns></returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetOldEnvMcIOClassification(int adr, int chNo, int ioType, int machneTypeCode, int tableNo, int unitCode)
        {
            // Four one-digit hex fields, a carriage return, then the unit code.
            StringBuilder cmdOperand = new StringBuilder();
            // Channel number.
            cmdOperand.Append(chNo.ToString("X1"));
            // I/O type.
            cmdOperand.Append(ioType.ToString("X1"));
            // Machine type code.
            cmdOperand.Append(machneTypeCode.ToString("X1"));
            // Table number.
            cmdOperand.Append(tableNo.ToString("X1"));
            // The carriage return separates the table number from the unit code.
            cmdOperand.Append("\r");
            // Unit code as at least one hex digit.
            cmdOperand.Append(unitCode.ToString("X1"));
            // The same set code is used by SetOldMcIOClassification, which builds its operand from
            // a model instead.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OldMcIOClassificationSet + cmdOperand.ToString(), false);
        }


        /// <summary>
        /// 計測側インターロック設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>計測側インターロック設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OldEnvMcInterlockSettingMonReq(int adr)
        {
            // The builder stays empty; the sent text is the code alone.
            StringBuilder cmdOperand = new StringBuilder();
            // Code-only interlock setting monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OldEnvMcInterlockSettingMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 計測側インターロック設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNo">指定表示パートの番号(1～5)</param>
        /// <param name="mode">スライドレベル動作の有無(0=異常時、1=短絡時の順に詳細は上記備考１参照)</param>
        /// <param name="setting1">動作レベル１</param>
        /// <param name="setting2">停止レベル１</param>
        /// <returns>計測側インターロック設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetOldEnvMcInterlockSetting(int adr, int chNo, int mode, MnetCommandsAnalyzer.OldEnvMcInterlockSettingModel setting1, MnetCommandsAnalyzer.OldEnvMcInterlockSettingModel setting2)
        {
            // The operand is channel, fixed header and mode, then channel-dependent setting
            // blocks.
            StringBuilder cmdOperand = new StringBuilder();
            
            // Channel as one hex digit.
            cmdOperand.Append(chNo.ToString("X1"));
            
            // Fixed third header.
            cmdOperand.Append(MnetSendCommands.OldEnvMcInterlockSetting_FlagCmdHeaderThird);
            
            // Mode as one hex digit.
            cmdOperand.Append(mode.ToString("X1"));
			
			// Channels 1–4, 5 and 6–9 each use a different block layout, and any other channel
			// gets only invalid markers.
			switch (chNo)
			{
				// ＣＨ１～４
				case 1:
				// Channels 1 to 4 share one layout.
				case 2:
				case 3:
				case 4:
					
					// The lambda writes into the enclosing builder, so each call appends one block
					// of four X4 values and a unit digit.
					Action<MnetCommandsAnalyzer.OldEnvMcInterlockSettingModel> action = (IlSetting) =>
					{
						// Upper value, four hex digits.
						cmdOperand.Append(IlSetting.ValueUpper.ToString("X4"));
						// Lower value, four hex digits.
						cmdOperand.Append(IlSetting.ValueLower.ToString("X4"));
						// Upper differential, four hex digits.
						cmdOperand.Append(IlSetting.DiffUpper.ToString("X4"));
						// Lower differential, four hex digits.
						cmdOperand.Append(IlSetting.DiffLower.ToString("X4"));
						
						// Unit code, one hex digit; a block is 17 characters for in-range values.
						cmdOperand.Append(IlSetting.UnitCode.ToString("X1"));
					};
					
					// The first setting is always written.
					action(setting1);
					
					// 動作モード２つ目のセッティングは動作モードが３と４のみ指定出来る
					if ((mode == 3) || (mode == 4))
					{
						// Only modes 3 and 4 carry a second setting.
						action(setting2);
					}
					else
					{
						// For other modes the second block is replaced by the invalid marker.
						cmdOperand.Append(MnetSendCommands.OldEnvMcInterlockSetting_DataInvalidChsOver);
					}
					
					// Ends the channel 1–4 case.
					break;
					
				// ＣＨ５
				case 5:
					
					// Channel 5 blocks keep only the lowest hex digit of each upper field, after a
					// flag.
					Action<MnetCommandsAnalyzer.OldEnvMcInterlockSettingModel> action2 = (IlSetting) =>
					{
						// Right(X5, 1) is the last hex digit: ValueUpper 0x1234 contributes the
						// flag followed by "4".
						cmdOperand.Append(MnetSendCommands.OldEnvMcInterlockSetting_FlagCh5Upper).Append(Microsoft.VisualBasic.Strings.Right(IlSetting.ValueUpper.ToString("X5"), 1));
						// Lower value as four hex digits.
						cmdOperand.Append(IlSetting.ValueLower.ToString("X4"));
						// Upper differential is reduced to its last digit behind the flag, as for
						// the upper value.
						cmdOperand.Append(MnetSendCommands.OldEnvMcInterlockSetting_FlagCh5Upper).Append(Microsoft.VisualBasic.Strings.Right(IlSetting.DiffUpper.ToString("X5"), 1));
						// Lower differential as four hex digits.
						cmdOperand.Append(IlSetting.DiffLower.ToString("X4"));
						// The channel 5 invalid marker closes the block where the unit code would
						// be.
						cmdOperand.Append(MnetSendCommands.OldEnvMcInterlockSetting_DataInvalidCh5);
					};
					
					// The first setting is always written.
					action2(setting1);
					
					// 動作モード２つ目のセッティングは動作モードが３と４のみ指定出来る
					if ((mode == 3) || (mode == 4))
					{
						// A second channel 5 block only for modes 3 and 4.
						action2(setting2);
					}
					else
					{
						// Otherwise the shared invalid marker fills the second block.
						cmdOperand.Append(MnetSendCommands.OldEnvMcInterlockSetting_DataInvalidChsOver);
					}
					
					// Ends the channel 5 case.
					break;
					
				// ＣＨ６～９
				case 6:
				// Channels 6 to 9 share one layout.
				case 7:
				case 8:
				case 9:
					// Only setting1 is used: upper value first.
					cmdOperand.Append(setting1.ValueUpper.ToString("X4"));
					// A channel 6–9 invalid marker stands where the lower value would be.
					cmdOperand.Append(MnetSendCommands.OldEnvMcInterlockSetting_DataInvalidCh6to9);
					// Upper differential.
					cmdOperand.Append(setting1.DiffUpper.ToString("X4"));
					// Lower differential.
					cmdOperand.Append(setting1.DiffLower.ToString("X4"));
					// Unit code.
					cmdOperand.Append(setting1.UnitCode.ToString("X1"));
					// The second block is always invalid for these channels, whatever the mode.
					cmdOperand.Append(MnetSendCommands.OldEnvMcInterlockSetting_DataInvalidChsOver);
					// Ends the channel 6–9 case.
					break;
					
				// 全てのＣＨ以外
				default:
					// Out-of-range channels send two invalid markers and read neither setting, so
					// both may be null.
					cmdOperand.Append(MnetSendCommands.OldEnvMcInterlockSetting_DataInvalidChsOver);
					// The second invalid marker.
					cmdOperand.Append(MnetSendCommands.OldEnvMcInterlockSetting_DataInvalidChsOver);
					// Ends the default case.
					break;
			}
            
            // OldEnvMcInterlockSettingSet followed by the operand.
            string txCommand = MnetSendCommands.OldEnvMcInterlockSettingSet
            				 + cmdOperand.ToString();
            
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }
        #endregion

        #region TM-31P-E
        /// <summary>
        /// 異常コードモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>異常コードモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo AbnormalityCodeMonReq(int adr)
        {
            // The builder stays empty; the overload with abnorCode sends a numbered request.
            StringBuilder cmdOperand = new StringBuilder();
            // The text is just AbnormalityCodeMon.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.AbnormalityCodeMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 異常状態をリセットするセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>異常状態をリセットするセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ResetAbnormality(int adr)
        {
            // No operand; ResetAbnormalityReq adds a DC address.
            StringBuilder cmdOperand = new StringBuilder();
            // The code alone is sent.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ResetAbnormality + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 一般入力モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>一般入力モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OldDDCOnsiteInputMonReq(int adr)
        {
            // Same code as GeneralPurposeInputMonReq.
            StringBuilder cmdOperand = new StringBuilder();
            // Code-only general input monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.GeneralPurposeInputMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 外部入力要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr"></param>
        /// <returns></returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OcOperationControl(int adr)
        {
			// No operand; OcOperationControlReq adds the run mode.
			StringBuilder cmdOperand = new StringBuilder();
            // The code alone is sent.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OcOperationControl + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 機器組合せ設定電力が小際の時のＤＣドライブ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>機器組合せ設定電力が小際の時のＤＣドライブ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo AirInterlockingDeviceControl(int adr)
        {
            // No operand; AirInterlockingDeviceControlReq adds the mode and a trailing "1".
            StringBuilder cmdOperand = new StringBuilder();
            // The code alone is sent.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.AirInterlockingDeviceControl + cmdOperand.ToString(), false);
        }

        #endregion

        /// <summary>
        /// ハードウェア情報モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>ハードウェア情報モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo HardWareMonReq(int adr)
        {
            // Code-only hardware monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.HardWareMon, false);
        }

        /// <summary>
        /// 接点割付モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="slotNumber">スロット番号</param>
        /// <param name="contactNumber">接点番号</param>
        /// <returns>接点割付モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ContactAssignmentMonReq(int adr, int slotNumber, int contactNumber)
        {
            // The operand is a flag, then slot and contact as one hex digit each.
            StringBuilder cmdOperand = new StringBuilder();
            // The flag leads the operand.
            cmdOperand.Append(MnetSendCommands.ContactAssignmentMon_Flag);
            // The slot number is one hex digit here, while SetContactAssignment writes it with
            // three.
            cmdOperand.Append(slotNumber.ToString("X1"));
            // Contact number as one hex digit.
            cmdOperand.Append(contactNumber.ToString("X1"));
            // ContactAssignmentMon followed by the operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ContactAssignmentMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 接点割付設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="slotNumber">スロット番号</param>
        /// <param name="contactNumber">先頭の接点番号</param>
        /// <param name="contactList">接点一覧</param>
        /// <returns>接点割付設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetContactAssignment(int adr, int slotNumber, int contactNumber, OldCdContactList contactList)
        {
            // The operand is flag plus slot, the first contact, then six contact entries.
            StringBuilder cmdOperand = new StringBuilder();
            // The slot as three hex digits directly after the flag.
            cmdOperand.Append(MnetSendCommands.ContactAssignmentSet_Flag + slotNumber.ToString("X3"));
            // The starting contact as one hex digit.
            cmdOperand.Append(contactNumber.ToString("X1"));

            // 6接点分
            for (int i = 0; i < 6; i++)
            {
                // Reads list entries contactNumber to contactNumber+5; each entry's function
                // number becomes one hex digit.
                cmdOperand.Append(contactList[contactNumber + i].FunctionNumber.ToString("X1"));
                // The virtual address as two hex digits, so each contact adds three characters for
                // in-range values.
                cmdOperand.Append(contactList[contactNumber + i].VirtualAddress.ToString("X2"));
            }

            // ContactAssignmentSet followed by the operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ContactAssignmentSet + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// バーチャルアドレスの運転状態モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="cdAddress">宛先アドレス</param>
        /// <param name="virtualAddress">バーチャルアドレス</param>
        /// <returns>運転状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo VdOperationStatusMonReq(int cdAddress, int virtualAddress)
        {
            // The virtual address prefix here is hex (X2: 12 gives "0C"), unlike the decimal "d2"
            // prefix of the *VD builders.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(cdAddress, virtualAddress.ToString("X2") + MnetSendCommands.OperationStatusMon, false);
        }

        /// <summary>
        /// バーチャルアドレスの異常コードモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="cdAddress">宛先アドレス</param>
        /// <param name="virtualAddress">バーチャルアドレス</param>
        /// <returns>異常コードモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo VdAbnormalCodeMonReq(int cdAddress, int virtualAddress)
        {
            // Hex virtual-address prefix, then the error-history code and its flag.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(cdAddress, virtualAddress.ToString("X2") + MnetSendCommands.ErrorHistoryMon + MnetSendCommands.ErrorHistoryMon_Flag, false);
        }

        /// <summary>
        /// バーチャルアドレスの一般入力モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="cdAddress">宛先アドレス</param>
        /// <param name="virtualAddress">バーチャルアドレス</param>
        /// <returns>一般入力モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo VdGeneralInputMonReq(int cdAddress, int virtualAddress)
        {
            // Hex virtual-address prefix before the general input code.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(cdAddress, virtualAddress.ToString("X2") + MnetSendCommands.GeneralPurposeInputMon, false);
        }

        /// <summary>
        /// バーチャルアドレスの運転モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="cdAddress">宛先アドレス</param>
        /// <param name="virtualAddress">バーチャルアドレス</param>
        /// <returns>運転モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo VdOperationMonReq(int cdAddress, int virtualAddress)
        {
            // Hex virtual-address prefix before the operation-monitor code.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(cdAddress, virtualAddress.ToString("X2") + MnetSendCommands.OperationMon, false);
        }

        /// <summary>
        /// 計測単位設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="index">番号</param>
        /// <returns>計測単位設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MeasureUnitSetMonReq(int adr, int index)
        {
            // The index as at least one hex digit.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.MeasureUnitSetMon + index.ToString("X1"), false);
        }

        /// <summary>
        /// 計測履歴モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="index">履歴番号</param>
        /// <returns>計測履歴モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MeasureHistoryMonReq(int adr, int index)
        {
            // The history index as at least one hex digit: 10 gives "A".
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.MeasureHistoryMon + index.ToString("X1"), false);
        }

        /// <summary>
        /// 上下限警報履歴モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="index">履歴番号</param>
        /// <returns>上下限警報履歴モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo LimitAlarmHistoryMonReq(int adr, int index)
        {
            // Same one-digit index encoding as the other history monitors.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.LimitAlarmHistoryMon + index.ToString("X1"), false);
        }

        /// <summary>
        /// 上下限警報履歴クリア要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>上下限警報履歴クリア要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo LimitAlarmHistoryClearReq(int adr)
        {
            // Code-only clear request.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.LimitAlarmHistoryClear, false);
        }

        /// <summary>
        /// 電力量履歴モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="index">履歴番号</param>
        /// <returns>電力量履歴モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo PowerHistoryMonReq(int adr, int index)
        {
            // One-digit hex history index.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.PowerHistoryMon + index.ToString("X1"), false);
        }

        /// <summary>
        /// パルス単位履歴モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="index">履歴番号</param>
        /// <returns>パルス単位履歴モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo PulseUnitHistoryMonReq(int adr, int index)
        {
            // One-digit hex history index.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.PulseUnitHistoryMon + index.ToString("X1"), false);
        }

        /// <summary>
        /// ディップスイッチモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>ディップスイッチモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DipSwitchMonReq(int adr)
        {
            // Code-only DIP switch monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DipSwitchMon, false);
        }

        /// <summary>
        /// ＤＣ出力運転状態モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>ＤＣ出力運転状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DcOutputOperationMonReq(int adr)
        {
            // Code-only DC output monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DcOutputOperationMon, false);
        }

        /// <summary>
        /// ＤＣ出力運転要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chStateSetting">ＣＨ毎の出力状態(6ＣＨ分)</param>
        /// <returns>ＤＣ出力運転要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DcOutputOperationReq(int adr, DcOperationOutputStatusModel[] chStateSetting)
        {
            // One digit per channel for six channels, then padding.
            StringBuilder cmdOperand = new StringBuilder();

            // Reads indexes 0 to 5, so chStateSetting needs at least six elements or
            // IndexOutOfRangeException is thrown.
            for (int i = 0; i < 6; i++)
            {
                // Run gives "5", Stop gives "4", and any other state gives "1".
                switch (chStateSetting[i].State)
                {
                    case DcOperationOutputStatusModel.OutputStatus.Run:
                        cmdOperand.Append("5");
                        break;
                    case DcOperationOutputStatusModel.OutputStatus.Stop:
                        cmdOperand.Append("4");
                        break;
                    default:
                        cmdOperand.Append("1");
                        break;
                }
            }

            // Fixed padding follows the six state digits.
            cmdOperand.Append(MnetSendCommands.DcOutputOperation_Padding);

            // DcOutputOperation followed by the operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DcOutputOperation + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 運転禁止状態モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>運転禁止状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OperationProhibitionMonReq(int adr)
        {
            // Code-only prohibition monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OperationProhibitionMon, false);
        }

        /// <summary>
        /// 運転禁止要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chStatus">ＣＨ毎の禁止状態</param>
        /// <returns>運転禁止要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OperationProhibitionReq(int adr, ProhibitionStatusModel[] chStatus)
        {
            // One digit per element of chStatus, then padding, cut to 20 characters.
            StringBuilder cmdOperand = new StringBuilder();

            // All elements are written, however many there are.
            for (int i = 0; i < chStatus.Length; i++)
            {
                if (chStatus[i].Status == ProhibitionStatusModel.ProhibitionStatus.None)
                {
                    // No prohibition gives "1".
                    cmdOperand.Append("1");
                }
                else if (chStatus[i].Status == ProhibitionStatusModel.ProhibitionStatus.Prohibition)
                {
                    // Prohibition gives "5".
                    cmdOperand.Append("5");
                }
                else
                {
                    // Any other status gives "4".
                    cmdOperand.Append("4");
                }
            }

            // 20文字に揃える
            cmdOperand.Append(MnetSendCommands.OperationProhibition_Padding);
            // Truncates to exactly 20 characters. If the digits and padding together are shorter
            // than 20, the negative count makes Remove throw ArgumentOutOfRangeException.
            cmdOperand.Remove(20, cmdOperand.Length - 20);

            // OperationProhibition followed by the 20-character operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OperationProhibition + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// インターロック履歴モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="index">履歴番号</param>
        /// <returns>インターロック履歴モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo InterlockHistoryMonReq(int adr, int index)
        {
            // One-digit hex history index.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockHistoryMon + index.ToString("X1"), false);
        }

        /// <summary>
        /// インターロック履歴リセット要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="attr">MC/DDC 属性</param>
        /// <returns>インターロック履歴リセット要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo InterlockHistoryResetReq(int adr, MCDDCAttribute attr)
        {
            // The operand depends only on the attribute.
            string cmdOperand;
            // MC selects the MC flag.
            if (attr == MCDDCAttribute.MC)
            {
                // The MC flag constant.
                cmdOperand = MnetSendCommands.InterlockHistoryReset_FlagMc;
            }
            else if (attr == MCDDCAttribute.DDC)
            {
                // The DDC flag constant.
                cmdOperand = MnetSendCommands.InterlockHistoryReset_FlagDdc;
            }
            else
            {
                // Any other attribute sends the reset code with no operand.
                cmdOperand = "";
            }

            // InterlockHistoryReset followed by the chosen operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockHistoryReset + cmdOperand, false);
        }

        /// <summary>
        /// Pt100検出値モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>Pt100検出値モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo Pt100DetectionMonReq(int adr)
        {
            // Code-only Pt100 detection monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.Pt100DetectionMon, false);
        }

        /// <summary>
        /// 運転時間リセット要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="category">時間区分</param>
        /// <param name="chNo">ＣＨ番号</param>
        /// <returns>運転時間リセット要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OperationTimeResetReq(int adr, DcOperationTimeModel.TimeCategory category, int chNo)
        {
            // The reset reuses the DC operation-time flags, followed by "9", the channel and the
            // reset flag.
            StringBuilder cmdOperand = new StringBuilder();
            // Today selects the today flag; every other category selects the summary flag.
            if (category == DcOperationTimeModel.TimeCategory.Today)
            {
                cmdOperand.Append(MnetSendCommands.DcOperationTimeMon_FlagInputOperationTimeToday);
            }
            else
            {
                cmdOperand.Append(MnetSendCommands.DcOperationTimeMon_FlagInputOperationTimeSummaryCurrent);
            }

            // The literal '9' comes before the channel.
            cmdOperand.Append('9');
            // The channel is written in decimal with no padding, so 12 gives "12", not "C".
            cmdOperand.Append(chNo.ToString());
            // The reset flag closes the operand.
            cmdOperand.Append(MnetSendCommands.OperationTimeReset_Flag);

            // OperationTimeReset followed by the operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OperationTimeReset + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 計測MC課金時間帯モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="dayOfWeek">曜日</param>
        /// <param name="chNo">ＣＨ番号</param>
        /// <returns>計測MC課金時間帯モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MeasMcChargeTimeZoneMonReq(int adr, DayOfWeek dayOfWeek, int chNo)
        {
            // Channel digit, then a per-weekday flag constant.
            StringBuilder cmdOperand = new StringBuilder();
            // The channel as one hex digit.
            cmdOperand.Append(chNo.ToString("X1"));

            // Each DayOfWeek value maps to its own flag constant.
            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday:    cmdOperand.Append(MnetSendCommands.MeasMcChargeTimeZoneMon_FlagSunday); break;
                case DayOfWeek.Monday:    cmdOperand.Append(MnetSendCommands.MeasMcChargeTimeZoneMon_FlagMonday); break;
                case DayOfWeek.Tuesday:   cmdOperand.Append(MnetSendCommands.MeasMcChargeTimeZoneMon_FlagTuesday); break;
                case DayOfWeek.Wednesday: cmdOperand.Append(MnetSendCommands.MeasMcChargeTimeZoneMon_FlagWednesday); break;
                case DayOfWeek.Thursday:  cmdOperand.Append(MnetSendCommands.MeasMcChargeTimeZoneMon_FlagThursday); break;
                case DayOfWeek.Friday:    cmdOperand.Append(MnetSendCommands.MeasMcChargeTimeZoneMon_FlagFriday); break;
                case DayOfWeek.Saturday:  cmdOperand.Append(MnetSendCommands.MeasMcChargeTimeZoneMon_FlagSaturday); break;
                // Only a value outside the DayOfWeek range reaches the default case, which appends
                // nothing.
                default:                  cmdOperand.Append(""); break;
            }

            // Passes true as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.MeasMcChargeTimeZoneMon + cmdOperand.ToString(), true);
        }

        /// <summary>
        /// 電力量モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNo">ＣＨ番号</param>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="timeClassification">時間帯区分</param>
        /// <returns>電力量モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OldMeasMcPhotocalorieMonReq(int adr, int chNo, DateTime startDate, DateTime endDate, PowerTimeClassification timeClassification)
        {
            // Channel, not-defined flag, start and end month/day, then a class digit.
            StringBuilder cmdOperand = new StringBuilder();
            // The channel as one hex digit.
            cmdOperand.Append(chNo.ToString("X1"));
            // The not-defined flag sits between the channel and the dates.
            cmdOperand.Append(MnetSendCommands.DataNotDefined_Flag);
            // Months and days are written in hex, not decimal: December gives "0C" and day 31
            // gives "1F".
            cmdOperand.Append(startDate.Month.ToString("X2"));
            cmdOperand.Append(startDate.Day.ToString("X2"));
            // The end month and day use the same hex encoding.
            cmdOperand.Append(endDate.Month.ToString("X2"));
            cmdOperand.Append(endDate.Day.ToString("X2"));

            // inTime sends "1", and every other classification sends "2".
            if (timeClassification == PowerTimeClassification.inTime)
            {
                // The inTime class digit.
                cmdOperand.Append("1");
            }
            else
            {
                // Digit for every other classification.
                cmdOperand.Append("2");
            }

            // Passes true as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OldMeasMcPhotocalorieMon + cmdOperand.ToString(), true);
        }

        /// <summary>
        /// I/O種別モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNo">ＣＨ番号</param>
        /// <returns>I/O種別モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OldMcIOClassificationMonReq(int adr, int chNo)
        {
            // The channel as one hex digit is the only operand.
            string cmdOperand = chNo.ToString("X1");
            // OldMcIOClassificationMon followed by the channel digit.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OldMcIOClassificationMon + cmdOperand, false);
        }

        /// <summary>
        /// 計測MC時間帯設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNo">ＣＨ番号</param>
        /// <param name="weekDay">曜日</param>
        /// <param name="timeZone">時間帯</param>
        /// <returns>計測MC時間帯設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetOldMeasMcTimeZoneSetting(int adr, int chNo, DayOfWeek weekDay, TimeZoneModel timeZone)
        {
            // Channel, weekday digit, then start and end times.
            StringBuilder cmdOperand = new StringBuilder();
            // The channel as one hex digit.
            cmdOperand.Append(chNo.ToString("X1"));

            // The weekday digit comes from this switch; an out-of-range value appends nothing.
            switch (weekDay)
            {
                case DayOfWeek.Sunday:    cmdOperand.Append("1"); break;
                case DayOfWeek.Monday:    cmdOperand.Append("5"); break;
                case DayOfWeek.Tuesday:   cmdOperand.Append("2"); break;
                case DayOfWeek.Wednesday: cmdOperand.Append("3"); break;
                case DayOfWeek.Thursday:  cmdOperand.Append("4"); break;
                case DayOfWeek.Friday:    cmdOperand.Append("5"); break;
                case DayOfWeek.Saturday:  cmdOperand.Append("6"); break;
                default:                  cmdOperand.Append(""); break;
            }

            // Hours and minutes are written in hex: 13:45 gives "0D" and "2D".
            cmdOperand.Append(timeZone.StartTime.Hours.ToString("X2"));
            cmdOperand.Append(timeZone.StartTime.Minutes.ToString("X2"));
            // The end time uses the same hex hour and minute encoding.
            cmdOperand.Append(timeZone.EndTime.Hours.ToString("X2"));
            cmdOperand.Append(timeZone.EndTime.Minutes.ToString("X2"));

            // OldMeasMcTimeZoneSettingSet followed by the operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OldMeasMcTimeZoneSettingSet + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// I/O種別設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNo">ＣＨ番号</param>
        /// <param name="ioClassification">接続機器設定</param>
        /// <returns>I/O種別設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetOldMcIOClassification(int adr, int chNo, ConnectDeviceModel ioClassification)
        {
            // Channel, I/O type, device, pulse value, then unit.
            StringBuilder cmdOperand = new StringBuilder();
            // The channel as one hex digit.
            cmdOperand.Append(chNo.ToString("X1"));

            // I/O種別
            switch (ioClassification.IOClassification)
            {
                // Each known I/O type maps to its own constant; unknown types use the undefined
                // constant.
                case ConnectDeviceModel.IoClassification.aPulse:
                    cmdOperand.Append(MnetSendCommands.OldMcIOClassification_IoTypeAPulse);
                    break;
                case ConnectDeviceModel.IoClassification.cPulse:
                    cmdOperand.Append(MnetSendCommands.OldMcIOClassification_IoTypeCPulse);
                    break;
                case ConnectDeviceModel.IoClassification.NoUse:
                    cmdOperand.Append(MnetSendCommands.OldMcIOClassification_IoTypeNoUse);
                    break;
                default:
                    cmdOperand.Append(MnetSendCommands.OldMcIOClassification_Undefined);
                    break;
            }

            // 接続機器
            switch (ioClassification.DeviceClassification)
            {
                // Each connected device maps to a constant; unknown devices use the shared
                // undefined constant.
                case ConnectDeviceModel.ConnectDeviceName.Power100V:
                    cmdOperand.Append(MnetSendCommands.OldMcIOClassification_DevicePower100V);
                    break;
                case ConnectDeviceModel.ConnectDeviceName.Power200V:
                    cmdOperand.Append(MnetSendCommands.OldMcIOClassification_DevicePower200V);
                    break;
                case ConnectDeviceModel.ConnectDeviceName.Gas:
                    cmdOperand.Append(MnetSendCommands.OldMcIOClassification_DeviceGas);
                    break;
                case ConnectDeviceModel.ConnectDeviceName.Water:
                    cmdOperand.Append(MnetSendCommands.OldMcIOClassification_DeviceWater);
                    break;
                case ConnectDeviceModel.ConnectDeviceName.Calorie:
                    cmdOperand.Append(MnetSendCommands.OldMcIOClassification_DeviceCalorie);
                    break;
                case ConnectDeviceModel.ConnectDeviceName.Whole100V:
                    cmdOperand.Append(MnetSendCommands.OldMcIOClassification_DeviceWhole100V);
                    break;
                case ConnectDeviceModel.ConnectDeviceName.Whole200V:
                    cmdOperand.Append(MnetSendCommands.OldMcIOClassification_DeviceWhole200V);
                    break;
                default:
                    cmdOperand.Append(MnetSendCommands.OldMcIOClassification_Undefined);
                    break;
            }

            // パルス値（整数部・小数部）
            int integerPart = (int)Math.Floor(ioClassification.PulseValue);
            // The integer part of the pulse value as at least one hex digit.
            cmdOperand.Append(integerPart.ToString("X1"));
            // The hundredths are derived by scaling by 100 and subtracting: 2.5 gives 250 − 200 =
            // 50.
            int decimalPart = (int)(ioClassification.PulseValue * 100d) - integerPart * 100;
            // 50 is written as "32", so 2.5 is sent as "2" followed by "32"; the width grows with
            // the value.
            cmdOperand.Append(decimalPart.ToString("X1"));

            // 単位
            switch (ioClassification.Unit)
            {
                // Each pulse unit maps to a constant; an unknown unit uses PulseUnit_Undefined.
                case ConnectDeviceModel.PulseUnit.kWhAll:
                    cmdOperand.Append(MnetSendCommands.PulseUnit_KWhAll);
                    break;
                case ConnectDeviceModel.PulseUnit.kWhPower:
                    cmdOperand.Append(MnetSendCommands.PulseUnit_KWhPower);
                    break;
                case ConnectDeviceModel.PulseUnit.m3:
                    cmdOperand.Append(MnetSendCommands.PulseUnit_M3);
                    break;
                case ConnectDeviceModel.PulseUnit.liter:
                    cmdOperand.Append(MnetSendCommands.PulseUnit_Liter);
                    break;
                case ConnectDeviceModel.PulseUnit.Mcal:
                    cmdOperand.Append(MnetSendCommands.PulseUnit_Mcal);
                    break;
                default:
                    cmdOperand.Append(MnetSendCommands.PulseUnit_Undefined);
                    break;
            }

            // The same set code as the six-argument SetOldEnvMcIOClassification, with a different
            // operand layout.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OldMcIOClassificationSet + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 計測MC時間帯設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNo">ＣＨ番号</param>
        /// <param name="weekDay">曜日</param>
        /// <returns>計測MC時間帯設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OldMeasMcTimeZoneSettingMonReq(int adr, int chNo, DayOfWeek weekDay)
        {
            // Channel digit plus weekday digit; the overload without them sends the code alone.
            StringBuilder cmdOperand = new StringBuilder();
            // The channel as one hex digit.
            cmdOperand.Append(chNo.ToString("X1"));

            // Uses the same weekday digits as SetOldMeasMcTimeZoneSetting; an out-of-range value
            // appends nothing.
            switch (weekDay)
            {
                case DayOfWeek.Sunday:    cmdOperand.Append("1"); break;
                case DayOfWeek.Monday:    cmdOperand.Append("5"); break;
                case DayOfWeek.Tuesday:   cmdOperand.Append("2"); break;
                case DayOfWeek.Wednesday: cmdOperand.Append("3"); break;
                case DayOfWeek.Thursday:  cmdOperand.Append("4"); break;
                case DayOfWeek.Friday:    cmdOperand.Append("5"); break;
                case DayOfWeek.Saturday:  cmdOperand.Append("6"); break;
                default:                  cmdOperand.Append(""); break;
            }

            // OldMeasMcTimeZoneSettingMon followed by the operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OldMeasMcTimeZoneSettingMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 電力量設定変更要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="chNo">ＣＨ番号</param>
        /// <param name="startDate">開始日</param>
        /// <param name="timeClassification">時間帯区分</param>
        /// <param name="powerValue">電力量</param>
        /// <param name="unit">単位</param>
        /// <returns>電力量設定変更要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetOldMeasMcPhotocalorie(int adr, int chNo, DateTime startDate, PowerTimeClassification timeClassification, double powerValue, ConnectDeviceModel.PulseUnit unit)
        {
            // Flag, channel, literal "1", start month/day, class, value and unit.
            StringBuilder cmdOperand = new StringBuilder();
            // The set flag leads the operand.
            cmdOperand.Append(MnetSendCommands.OldMeasMcPhotocalorieSet_Flag);
            // The channel as one hex digit.
            cmdOperand.Append(chNo.ToString("X1"));
            // The literal "1" comes before the date.
            cmdOperand.Append("1");
            // Month and day in hex, as in the monitor request.
            cmdOperand.Append(startDate.Month.ToString("X2"));
            cmdOperand.Append(startDate.Day.ToString("X2"));

            if (timeClassification == PowerTimeClassification.inTime)
            {
                // The inTime class digit.
                cmdOperand.Append("1");
            }
            else
            {
                // Digit for every other classification.
                cmdOperand.Append("2");
            }

            // 電力量（整数部・小数部）
            int integerPart = (int)Math.Floor(powerValue);
            // The integer part is formatted with a format string from MnetSendCommands, so its
            // width and base come from that constant.
            cmdOperand.Append(integerPart.ToString(MnetSendCommands.OldMeasMcPhotocalorie_IntegerFormat));
            // The hundredths, derived as in SetOldMcIOClassification: 12.25 gives 1225 − 1200 =
            // 25.
            int decimalPart = (int)(powerValue * 100d) - integerPart * 100;
            // 25 is written as at least one hex digit, "19".
            cmdOperand.Append(decimalPart.ToString("X1"));

            // 単位
            switch (unit)
            {
                // Same unit mapping as SetOldMcIOClassification.
                case ConnectDeviceModel.PulseUnit.kWhAll:
                    cmdOperand.Append(MnetSendCommands.PulseUnit_KWhAll);
                    break;
                case ConnectDeviceModel.PulseUnit.kWhPower:
                    cmdOperand.Append(MnetSendCommands.PulseUnit_KWhPower);
                    break;
                case ConnectDeviceModel.PulseUnit.m3:
                    cmdOperand.Append(MnetSendCommands.PulseUnit_M3);
                    break;
                case ConnectDeviceModel.PulseUnit.liter:
                    cmdOperand.Append(MnetSendCommands.PulseUnit_Liter);
                    break;
                case ConnectDeviceModel.PulseUnit.Mcal:
                    cmdOperand.Append(MnetSendCommands.PulseUnit_Mcal);
                    break;
                default:
                    cmdOperand.Append(MnetSendCommands.PulseUnit_Undefined);
                    break;
            }

            // OldMeasMcPhotocalorieSet followed by the operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OldMeasMcPhotocalorieSet + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ動作ﾓｰﾄﾞﾓﾆﾀ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ動作ﾓｰﾄﾞﾓﾆﾀ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo InterlockRunModeMonReq(int adr)
        {
            // Sends the same code as InterlockOperationModeMonReq.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockOperationModeMon, false);
        }

        /// <summary>
        /// 異常報告設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>異常報告設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ErrorReportSettingMonReq(int adr)
        {
            // The builder stays empty.
            StringBuilder cmdOperand = new StringBuilder();
            // Same code as InterlockErrorReportSettingMonReq.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockErrorReportSettingMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ接点動作設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockNumber">夜間ｲﾝﾀｰﾛｯｸ回路番号</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ接点動作設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo InterlockContactOperationMonReq(int adr, int interlockNumber)
        {
            // The circuit number as one hex digit after the contact-operation monitor code.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockContactOperationMon + interlockNumber.ToString("X1"), false);
        }

        /// <summary>
        /// ＭＮＥＴｲﾝﾀｰﾛｯｸ動作設定モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockNumber">夜間ｲﾝﾀｰﾛｯｸ回路番号</param>
        /// <returns>ＭＮＥＴｲﾝﾀｰﾛｯｸ動作設定モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MNetInterlockRunOperationMonReq(int adr, int interlockNumber)
        {
            // Same text as MNetInterlockOperationMonReq.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockMNetOperationMon + interlockNumber.ToString("X1"), false);
        }

        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ動作ﾓｰﾄﾞ設定要求のセッション情報を生成します。(6回路)
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockOpeMode">夜間ｲﾝﾀｰﾛｯｸ動作ﾓｰﾄﾞモデル</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ動作ﾓｰﾄﾞ設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetInterlockRunMode(int adr, InterlockRunModeModel interlockOpeMode)
        {
            // Six circuit entries and four paddings, ten entries in all, matching
            // SetInterlockOperationMode's two plus eight.
            StringBuilder cmdOperand = new StringBuilder();

            // The model's flags are read at indexes 1 to 6, which must all exist.
            for (int i = 1; i <= 6; i++)
            {
                // 指令符号
                int cmdTemp = 0x30;

                // ｲﾝﾀｰﾛｯｸ動作禁止指令有無
                if (!interlockOpeMode.ProhibitionCmdEnabled[i])
                {
                    // Bit 0: the prohibition command is not enabled.
                    cmdTemp |= 0x1;
                }

                // 異常時動作可否
                if (interlockOpeMode.OperationInAbnormalPermitted[i])
                {
                    // Bit 1: operation during abnormality is permitted.
                    cmdTemp |= 0x2;
                }

                // The base value 0x30 renders as two characters: "30" to "33". Both bits set gives
                // "33".
                cmdOperand.Append(cmdTemp.ToString("X1"));
            }

            // Four paddings follow.
            for (int i = 4; i > 0; i--)
            {
                // The same padding constant as the other interlock mode builders.
                cmdOperand.Append(MnetSendCommands.InterlockOperationMode_CmdPadding);
            }

            // Uses the same set code as SetInterlockOperationMode.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockOperationModeSet + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 異常報告設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockOpeMode">異常報告設定モデル</param>
        /// <returns>異常報告設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetErrorReportSetting(int adr, ErrorReportSettingModel interlockOpeMode)
        {
            // Six circuit entries from base 0x10, then four paddings.
            StringBuilder cmdOperand = new StringBuilder();

            // Reads OperationAbnormalityOutput at indexes 1 to 6.
            for (int i = 1; i <= 6; i++)
            {
                // 指令符号
                int cmdTemp = 0x10;

                // 運転異常出力有無
                if (interlockOpeMode.OperationAbnormalityOutput[i])
                {
                    // Bit 0 is set when abnormality output is enabled, so each circuit sends "10"
                    // or "11".
                    cmdTemp |= 0x1;
                }

                // X1 of 0x10 or 0x11 yields two characters.
                cmdOperand.Append(cmdTemp.ToString("X1"));
            }

            // Four paddings close the operand.
            for (int i = 4; i > 0; i--)
            {
                // The padding constant borrowed from the interlock mode setting.
                cmdOperand.Append(MnetSendCommands.InterlockOperationMode_CmdPadding);
            }

            // The code used for reading this setting is InterlockErrorReportSettingMon.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockErrorReportSettingSet + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// ＭＮＥＴｲﾝﾀｰﾛｯｸ動作設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockNumber">夜間ｲﾝﾀｰﾛｯｸ回路番号</param>
        /// <param name="interlockOpe">ｲﾝﾀｰﾛｯｸ動作設定</param>
        /// <param name="currentType">表示温度単位</param>
        /// <returns>ＭＮＥＴｲﾝﾀｰﾛｯｸ動作設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetInterlockMNetOperationSetting(int adr, int interlockNumber, MNetInterlockOperationModel interlockOpe, ValueDisplayTypeModel.TempDisplayType currentType)
        {
            // Same field order as SetInterlockMNetOperation, built from
            // MNetInterlockOperationModel.
            StringBuilder cmdOperand = new StringBuilder();

            // The circuit number as one hex digit.
            cmdOperand.Append(interlockNumber.ToString("X1"));

            // Fixed third header.
            cmdOperand.Append(MnetSendCommands.InterlockMNetOperation_CmdHeaderThird);

            // Send interval.
            cmdOperand.Append(interlockOpe.SendInterval.ToString("X1"));

            // Target address as two hex digits.
            cmdOperand.Append(interlockOpe.InterlockAddress.ToString("X2"));

            // Fixed sixth header.
            cmdOperand.Append(MnetSendCommands.InterlockMNetOperation_CmdHeaderSixth);

            // Detection channel.
            cmdOperand.Append(interlockOpe.DetectionChNumber.ToString("X1"));

            // Condition code from the model.
            cmdOperand.Append(interlockOpe.InterlockConditionToHexCode());

            // Threshold setting code from the model.
            string thresholdHexCode = interlockOpe.ThresholdSettingToHexCode();
            // Appended after the condition code.
            cmdOperand.Append(thresholdHexCode);

            // Unit code from the measurement category.
            cmdOperand.Append(EnvMcUtility.MeasCategotyToUnitCodeStr(interlockOpe.MeasCategory));

            // Upper threshold, encoded by the model for the display unit.
            cmdOperand.Append(interlockOpe.UpperThresholdToBcdCode(currentType));

            // Lower threshold, encoded by the model.
            cmdOperand.Append(interlockOpe.LowerThresholdToBcdCode(currentType));

            // The differential converted to Celsius, scaled by ten and truncated: 2.0 gives 20,
            // sent as "14".
            int setValue = (int)(EnvMcUtility.ConvertOffsetFahToCelUseDispType(currentType, interlockOpe.Differential) * 10.0);

            // At least two hex digits.
            cmdOperand.Append(setValue.ToString("X2"));

            // InterlockMNetOperationSet followed by the operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockMNetOperationSet + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// ｲﾝﾀｰﾛｯｸ動作指令設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockNumber">夜間ｲﾝﾀｰﾛｯｸ回路番号</param>
        /// <param name="interlockOpeCmd">ｲﾝﾀｰﾛｯｸ動作指令設定</param>
        /// <returns>ｲﾝﾀｰﾛｯｸ動作指令設定要求のセッション情報</returns>
        public static List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo> SendInterlockOperationCommandSetting(int adr, int interlockNumber, MNetInterlockOperationCmdModel interlockOpeCmd)
        {
            // Same splitting rules as SetInterlockOperationCmd, built from
            // MNetInterlockOperationCmdModel.
            List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo> sessionInfoList = new List<Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo>();

            // 指令が14文字を超える場合は分割指令で送信
            int divideCmdCount = 1;
            // Commands over 14 characters are sent as two frames.
            if (interlockOpeCmd.MnetCmd.Length > 14)
            {
                // The frame count is written into each frame's header.
                divideCmdCount = 2;
            }

            // One builder is reused for both frames and cleared after each.
            StringBuilder cmdOperand = new StringBuilder();

            for (int cmdCount = 0; cmdCount < divideCmdCount; cmdCount++)
            {
                // 指令符号1
                cmdOperand.Append(divideCmdCount.ToString("X1"));

                // 指令符号2
                cmdOperand.Append((cmdCount + 1).ToString("X1"));

                // 指令符号3
                cmdOperand.Append(interlockNumber.ToString("X1"));

                // 指令符号4
                cmdOperand.Append(MnetSendCommands.InterlockOperationCmd_CmdHeaderFourth);

                // 指令符号5
                cmdOperand.Append(interlockOpeCmd.OperandCount.ToString("X1"));

                // 指令符号6
                if (cmdCount == 0)
                {
                    // The first frame takes up to 18 characters.
                    cmdOperand.Append(Microsoft.VisualBasic.Strings.Left(interlockOpeCmd.MnetCmd, 18));
                }
                else
                {
                    // The second frame repeats the first four characters, then continues from
                    // character 19 (Mid is 1-based).
                    cmdOperand.Append(Microsoft.VisualBasic.Strings.Left(interlockOpeCmd.MnetCmd, 4) + Microsoft.VisualBasic.Strings.Mid(interlockOpeCmd.MnetCmd, 19));
                }

                // Each frame becomes its own session and keeps its place in the list.
                sessionInfoList.Add(new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockOperationCmdSet + cmdOperand.ToString(), false));

                // Clearing the builder keeps frame 1's text out of frame 2.
                cmdOperand.Length = 0;
            }

            // One or two sessions, to be sent in list order.
            return sessionInfoList;
        }

        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ接点動作設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockNumber">夜間ｲﾝﾀｰﾛｯｸ回路番号</param>
        /// <param name="interlockOpe">ｲﾝﾀｰﾛｯｸ動作設定</param>
        /// <param name="currentType">表示温度単位</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ接点動作設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetContactInterlockOperationSetting(int adr, int interlockNumber, MNetInterlockOperationModel interlockOpe, ValueDisplayTypeModel.TempDisplayType currentType)
        {
            // Like SetInterlockMNetOperationSetting, but with a channel and output text in place
            // of the target address and sixth header.
            StringBuilder cmdOperand = new StringBuilder();

            // The circuit number.
            cmdOperand.Append(interlockNumber.ToString("X1"));

            // Fixed third header.
            cmdOperand.Append(MnetSendCommands.InterlockMNetOperation_CmdHeaderThird);

            // Send interval.
            cmdOperand.Append(interlockOpe.SendInterval.ToString("X1"));

            // The interlock channel as one hex digit.
            cmdOperand.Append(interlockOpe.InterlockChNo.ToString("X1"));

            // The output text is appended as the model gives it.
            cmdOperand.Append(interlockOpe.InterlockOutputText);

            // Detection channel.
            cmdOperand.Append(interlockOpe.DetectionChNumber.ToString("X1"));

            // Condition code from the model.
            cmdOperand.Append(interlockOpe.InterlockConditionToHexCode());

            // Threshold setting code from the model.
            string thresholdHexCode = interlockOpe.ThresholdSettingToHexCode();
            // Follows the condition code.
            cmdOperand.Append(thresholdHexCode);

            // Unit code from the measurement category.
            cmdOperand.Append(EnvMcUtility.MeasCategotyToUnitCodeStr(interlockOpe.MeasCategory));

            // Upper threshold, encoded by the model.
            cmdOperand.Append(interlockOpe.UpperThresholdToBcdCode(currentType));

            // Lower threshold, encoded by the model.
            cmdOperand.Append(interlockOpe.LowerThresholdToBcdCode(currentType));

            // Differential converted to Celsius, scaled by ten and truncated.
            int setValue = (int)(EnvMcUtility.ConvertOffsetFahToCelUseDispType(currentType, interlockOpe.Differential) * 10.0);

            // At least two hex digits.
            cmdOperand.Append(setValue.ToString("X2"));

            // Sent with InterlockContactOperationSet, not the MNET operation code.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockContactOperationSet + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 夜間ｲﾝﾀｰﾛｯｸ接点動作設定(リセット)要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="interlockNumber">夜間ｲﾝﾀｰﾛｯｸ回路番号</param>
        /// <returns>夜間ｲﾝﾀｰﾛｯｸ接点動作設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ResetInterlockContactOperation(int adr, int interlockNumber)
        {
            // The reset layout of ResetInterlockMNetOperation, sent with the contact code.
            StringBuilder cmdOperand = new StringBuilder();

            // The circuit number as one hex digit.
            cmdOperand.Append(interlockNumber.ToString("X1"));

            // The same long reset footer as ResetInterlockMNetOperation.
            cmdOperand.Append(MnetSendCommands.InterlockMNetOperation_CmdFooterLongReset);

            // InterlockContactOperationSet followed by the circuit and footer.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockContactOperationSet + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 空調運転状態モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>空調運転状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo AirOperationStatusMonReq(int adr)
        {
            // Code-only air operation status monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.AirOperationStatusMon, false);
        }

        /// <summary>
        /// デバッグ表示モニタ要求のセッション情報を生成します。(応答待ちなし)
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>デバッグ表示モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OldDebugDataMonReq(int adr)
        {
            // Same DebugDataMon code as DebugDataMonReq, but with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DebugDataMon, false);
        }

        /// <summary>
        /// 空調運転制御状態モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>空調運転制御状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo AirOperationControlMonReq(int adr)
        {
            // Sends OperationStatusMon, the same text as OperationStatusMonReq.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OperationStatusMon, false);
        }

        /// <summary>
        /// 異常コードモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="abnorCode">異常コード番号</param>
        /// <returns>異常コードモニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo AbnormalityCodeMonReq(int adr, int abnorCode)
        {
            // The abnormality number as one hex digit after the error-history code.
            StringBuilder cmdOperand = new StringBuilder();
            // 10 gives "A"; values of 16 or more widen to two digits.
            cmdOperand.Append(abnorCode.ToString("X1"));
            // Sent with ErrorHistoryMon, not AbnormalityCodeMon.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ErrorHistoryMon + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 異常状態をリセットするセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="dcadr">ＤＣアドレス</param>
        /// <returns>異常状態をリセットするセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ResetAbnormalityReq(int adr, int dcadr)
        {
            // The DC address as two hex digits.
            StringBuilder cmdOperand = new StringBuilder();
            // dcadr 5 gives "05".
            cmdOperand.Append(dcadr.ToString("X2"));
            // ResetAbnormality followed by the DC address.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ResetAbnormality + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 一般入力モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>一般入力モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo GeneralPurposeInputMonReq(int adr)
        {
            // Code-only general input monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.GeneralPurposeInputMon, false);
        }

        /// <summary>
        /// 外部入力要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="runMode">運転モード</param>
        /// <returns>外部入力要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OcOperationControlReq(int adr, int runMode)
        {
            // The run mode as one hex digit.
            StringBuilder cmdOperand = new StringBuilder();
            // Values of 16 or more widen the operand.
            cmdOperand.Append(runMode.ToString("X1"));
            // OcOperationControl followed by the mode digit.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OcOperationControl + cmdOperand.ToString(), false);
        }

        /// <summary>
        /// 空調連動機器制御要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="runMode">運転モード</param>
        /// <returns>空調連動機器制御要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo AirInterlockingDeviceControlReq(int adr, int runMode)
        {
            // Run mode digit followed by a literal "1".
            StringBuilder cmdOperand = new StringBuilder();
            // The run mode as at least one hex digit.
            cmdOperand.Append(runMode.ToString("X1"));
            // The fixed trailing "1".
            cmdOperand.Append("1");
            // AirInterlockingDeviceControl followed by the operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.AirInterlockingDeviceControl + cmdOperand.ToString(), false);
        }

        #region オンサイト要求系
        /// <summary>
        /// 機能設定UL/DLモニタ要求のセッション情報を取得する。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo FunctionSettingUlDlReq(
            bool isIcLump,
            Units    sendUnit,
            Units    backupUnit,
            bool     isUpload)
        {
        	// The code, then a target digit and two fields, then the direction digit last.
        	StringBuilder txCommandOperand = new StringBuilder();
            // UlDl leads the command.
            txCommandOperand.Append(MnetSendCommands.UlDl);
            if (isIcLump)
            {// IC 用の場合
            	// 指令符号1
                txCommandOperand.Append("5");

                // 指令符号3
                // 指令符号4
                txCommandOperand.Append("1");
                // The IC lump form always sends "5", "1", "1" before the direction digit.
                txCommandOperand.Append("1");
            }
            else
            {// IC 用以外の場合
            	// 指令符号1
                if (sendUnit.AttributeCode == 128)
                {
                    // A sending unit with attribute code 128 gets "1"; any other attribute gets
                    // "4".
                    txCommandOperand.Append("1");
                }
                else
                {
                    // Non-128 attributes use "4".
                    txCommandOperand.Append("4");
                }

                // 指令符号3
                // 指令符号4
                txCommandOperand.Append(backupUnit.Address.ToString("X2").Substring(0, 2));
                // Backup address, then attribute, as two hex digits each. For values above 0xFF,
                // Substring keeps the leading two digits: 0x1AB gives "1A".
                txCommandOperand.Append(backupUnit.AttributeCode.ToString("X2").Substring(0, 2));
            }

            // 指令符号2
            if (isUpload)
            {// アップロード
                // Upload is "1".
                txCommandOperand.Append("1");
            }
            else
            {// ダウンロード
                // Download is "4".
                txCommandOperand.Append("4");
            }

            // The session goes to sendUnit.Address; backupUnit appears only in the text.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(
                sendUnit.Address,
                txCommandOperand.ToString(),
                false
            );
        }
        #endregion

        #region ソフト省電力要求系

        /// <summary>
        /// ソフト省電力対象/非対象モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="addr">宛先室内機アドレス</param>
        /// <returns>ソフト省電力対象/非対象モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo IsSupportedPowerSaveMonReq(int addr)
        {
            // Code-only power-save support check.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(addr, MnetSendCommands.IsSupportedPowerSaveMon, false);
        }

        /// <summary>
        /// 高低差モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="addr">宛先室内機アドレス</param>
        /// <returns>高低差モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo HeightDiffMonReq(int addr)
        {
            // Code-only height-difference monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(addr, MnetSendCommands.HeightDiffMon, false);
        }

        /// <summary>
        /// 省電力状態モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="addr">宛先室内機アドレス</param>
        /// <returns>省電力状態モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo PowerSavingStateMonReq(int addr)
        {
            // Code-only power-saving state monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(addr, MnetSendCommands.PowerSavingStateMon, false);
        }

        /// <summary>
        /// 高低差設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="addr">宛先室内機アドレス</param>
        /// <param name="heightDiffType">高低差設定</param>
        /// <returns>高低差設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetHeightDiff(int addr, SoftPowerSaveSetting.HeightDiffType heightDiffType)
        {
            // The builder starts with the set code; one digit follows.
            StringBuilder cmd = new StringBuilder(MnetSendCommands.HeightDiffSet);

            // High gives "1" and Low gives "5"; any other value sends the code alone.
            switch (heightDiffType)
            {
                case SoftPowerSaveSetting.HeightDiffType.High: cmd.Append("1"); break;
                case SoftPowerSaveSetting.HeightDiffType.Low:  cmd.Append("5"); break;
            }

            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(addr, cmd.ToString(), false);
        }

        /// <summary>
        /// 省電力状態設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="addr">宛先室内機アドレス</param>
        /// <param name="powerSavingState">省電力状態設定</param>
        /// <returns>省電力状態設定要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetPowerSavingState(int addr, SoftPowerSaveSetting.PowerSavingState powerSavingState)
        {
            // The builder starts with the set code; one digit follows.
            StringBuilder cmd = new StringBuilder(MnetSendCommands.PowerSavingStateSet);

            // Normal gives "1" and Invalid gives "5"; other values append nothing.
            switch (powerSavingState)
            {
                case SoftPowerSaveSetting.PowerSavingState.Normal:  cmd.Append("1"); break;
                case SoftPowerSaveSetting.PowerSavingState.Invalid: cmd.Append("5"); break;
            }

            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(addr, cmd.ToString(), false);
        }

        #endregion

        /// <summary>
        /// FU入出力定義モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="addr">宛先親機アドレス</param>
        /// <param name="settingNumber">設定情報番号(0～5)</param>
        /// <returns>FU入出力定義モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo FuFunctionSettingMonReq(int addr, int settingNumber)
        {
            // The setting number as one hex digit, within the documented 0 to 5.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(addr, MnetSendCommands.FuFunctionSettingMon + settingNumber.ToString("X1"), false);
        }

        /// <summary>
        /// SV空調スケジュールレベルモニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="op1"></param>
        /// <returns></returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SvLevLevelMonReq(int addr, int op1)
        {

            // The first two of four hex digits, that is the high byte of a 16-bit value: 0x1234
            // gives "12", and 0x12 gives "00".
            string operand1 = op1.ToString("X4").Substring(0, 2);
            // SvLevLevelMon followed by that byte.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(addr, MnetSendCommands.SvLevLevelMon + operand1, false);
        }

        /// <summary>
        /// SV空調スケジュールレベル設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="op1"></param>
        /// <param name="level"></param>
        /// <param name="isFixed"></param>
        /// <returns></returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetSvLevLevel(int addr, int op1, int level, bool isFixed)
        {
            // The high byte of op1, as in SvLevLevelMonReq.
            string operand1 = op1.ToString("X4").Substring(0, 2);

            // The full command is built in the builder, code first.
            StringBuilder operandQuery = new StringBuilder();
            // SvLevLevelSet leads.
            operandQuery.Append(MnetSendCommands.SvLevLevelSet);
            // op1's high byte follows.
            operandQuery.Append(operand1);
            // The first flag constant.
            operandQuery.Append(MnetSendCommands.SvLevLevelSet_Flag1);

            // The first four of six hex digits, which drops the low byte: 0x123456 gives "1234".
            string tempCodeStr = level.ToString("X6").Substring(0, 4);
            // The first two digits go first.
            operandQuery.Append(Microsoft.VisualBasic.Strings.Left(tempCodeStr, 2));
            // The last two follow, so the order is unchanged: "12" then "34".
            operandQuery.Append(Microsoft.VisualBasic.Strings.Right(tempCodeStr, 2));

            // The fixed or variable flag closes the command.
            operandQuery.Append(isFixed ? MnetSendCommands.SvLevLevelSet_Flag2Fixed : MnetSendCommands.SvLevLevelSet_Flag2Variable);

            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(addr, operandQuery.ToString(), false);

        }

        /// <summary>
        /// EC基本情報要求(機能ﾌﾟﾛｸﾞﾗﾑﾊﾞｰｼﾞｮﾝ要求)のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>EC基本情報要求(機能ﾌﾟﾛｸﾞﾗﾑﾊﾞｰｼﾞｮﾝ要求)のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo EcConnectInfo1MonReq(int adr)
        {
            // Code-only EC info request 1.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.EcConnectInfo1Mon, false);
        }

        /// <summary>
        /// EC機能情報要求(機能バージョン情報要求)のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>EC機能情報要求(機能バージョン情報要求)のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo EcConnectInfo2MonReq(int adr)
        {
            // Code-only EC info request 2.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.EcConnectInfo2Mon, false);
        }

        /// <summary>
        /// JOUI(0)モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>JOUI(0)モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo Joui1MonReq(int adr)
        {
            // Code-only; JouiMonReq maps number 1 here.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.Joui1Mon, false);
        }

        /// <summary>
        /// JOUI(1)モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>JOUI(1)モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo Joui2MonReq(int adr)
        {
            // JouiMonReq maps number 2 here.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.Joui2Mon, false);
        }

        /// <summary>
        /// JOUI(2)モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>JOUI(2)モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo Joui3MonReq(int adr)
        {
            // JouiMonReq maps number 3 here.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.Joui3Mon, false);
        }

        /// <summary>
        /// JOUI(3)モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>JOUI(3)モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo Joui4MonReq(int adr)
        {
            // JouiMonReq maps number 4 here.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.Joui4Mon, false);
        }

        /// <summary>
        /// JOUI(4)モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <returns>JOUI(4)モニタ要求のセッション情報</returns>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo Joui5MonReq(int adr)
        {
            // JouiMonReq sends 5 and any unlisted number here.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.Joui5Mon, false);
        }

        // The requests below were called but not written. Each reads its send code from
        // MnetSendCommands; where the operand layout is not given, the arguments follow the code
        // in call order as two hex digits each (a flag as "01"/"00").

        /// <summary>IC機能監視要求の先頭部(機能項目コマンドを続けます)</summary>
        public static readonly string FUNCTION_IC_MONITOR_REQUEST_START = MnetSendCommands.SetICFunctionItemMonitorReq;
        /// <summary>IC機能設定要求の先頭部(機能項目コマンドを続けます)</summary>
        public static readonly string FUNCTION_IC_SETTING_REQUEST_START = MnetSendCommands.SetICFunctionItemSettingReq;
        /// <summary>設定の正常応答の先頭部(コードは与えられていません)</summary>
        public static readonly string RET_OK_CMD = string.Empty;
        /// <summary>運転指令の符号表(内容は与えられていません)</summary>
        public static readonly string[] drv__err = Enumerable.Repeat(string.Empty, 20).ToArray();

        /// <summary>
        /// 電源状態監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo PowerStatusMonReq(int adr)
        {
            // Code-only power status monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.PowerStatusMon, false);
        }

        /// <summary>
        /// 機能判別監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo FunctionIdentifyMonReq(int adr)
        {
            // Code-only function identify monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.FunctionIdentifyMon, false);
        }

        /// <summary>
        /// ディップスイッチモニタ(MC/BC/BS)要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DipSwitchBCBSMonReq(int adr)
        {
            // Code-only DIP switch monitor for MC/BC/BS.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DipSWBCBSMon, false);
        }

        /// <summary>
        /// ディップスイッチモニタ(AU/BU)要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DipSwitchAUBUMonReq(int adr)
        {
            // Code-only DIP switch monitor for AU/BU.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DipSWAUBUMon, false);
        }

        /// <summary>
        /// 新フラッシュメモリディップスイッチモニタ要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo NewMemoryDipSWMonReq(int adr)
        {
            // Code-only new flash-memory DIP switch monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.NewMemoryDipSWMon, false);
        }

        /// <summary>
        /// DIF基板ソフトバージョン監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo DIFVerisonMonReq(int adr)
        {
            // Code-only DIF version monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.DIFVerisonMon, false);
        }

        /// <summary>
        /// ID情報監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo IDCodeMonReq(int adr)
        {
            // Code-only ID code monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.IDCodeMon, false);
        }

        /// <summary>
        /// FW更新種別監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo FWUpdateTypeMonReq(int adr)
        {
            // Code-only firmware update type monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.FWUpdateTypeMon, false);
        }

        /// <summary>
        /// 常用条件監視要求(1～5)のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo JouiMonReq(int adr, int no)
        {
            // Numbers 1 to 4 select their own builder; any other value, including 0 and negatives,
            // falls to Joui5MonReq.
            switch (no)
            {
                case 1: return Joui1MonReq(adr);
                case 2: return Joui2MonReq(adr);
                case 3: return Joui3MonReq(adr);
                case 4: return Joui4MonReq(adr);
                default: return Joui5MonReq(adr);
            }
        }

        /// <summary>
        /// 分岐番号を指定した接続情報監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ConnectionInfoMonReq(int adr, int branchNo)
        {
            // The branch number as two hex digits; passes true, like ConnectInfoMonReq.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ConnectInfoMon + branchNo.ToString("X2"), true);
        }

        /// <summary>
        /// 室内ユニット機能項目の監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo FunctionItemMonitorReq(int adr, int functionNo, int option = 0)
        {
            // Function number and option as two hex digits each; the default option 0 adds "00".
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.IndoorUnitFunctionMon + functionNo.ToString("X2") + option.ToString("X2"), false);
        }

        /// <summary>
        /// 室内ユニット機能項目の設定要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo FunctionItemSettingReq(int adr, int controlFunctionNo, int functionNo, int value, int option = 0)
        {
            // Four two-digit hex fields in order: control function, function, value, option.
            string txCommand = MnetSendCommands.IndoorUnitFunctionSet
                             + controlFunctionNo.ToString("X2") + functionNo.ToString("X2") + value.ToString("X2") + option.ToString("X2");
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// 一括運転監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OperationLumpMonitorReq(int adr, int startNo, int endNo, int interval, bool canIdentificationIndividualResponse)
        {
            // Start, end and interval as two hex digits each, then "01" or "00" for the flag.
            string txCommand = MnetSendCommands.OperationLumpMonitor
                             + startNo.ToString("X2") + endNo.ToString("X2") + interval.ToString("X2") + (canIdentificationIndividualResponse ? "01" : "00");
            // Passes true as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, true);
        }

        /// <summary>
        /// 異常前データ監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo PreErrorDataMonitorReq(int adr, int startNo, int endNo, int interval, bool canIdentificationIndividualResponse)
        {
            // Same operand layout as OperationLumpMonitorReq, with PreErrorDataMonitor.
            string txCommand = MnetSendCommands.PreErrorDataMonitor
                             + startNo.ToString("X2") + endNo.ToString("X2") + interval.ToString("X2") + (canIdentificationIndividualResponse ? "01" : "00");
            // Passes true as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, true);
        }

        /// <summary>
        /// 全対象コマンド監視要求のセッション情報を生成します(モードはOP2)。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MonitorTargetCommandMonReq(int adr, EMonitorTargetCommandMonitorMode mode)
        {
            // The mode's numeric value is formatted with the AppConst format string;
            // PreErrorMonitor is the first enum member, so its value is 0.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.MonitorTargetCommandMon + ((int)mode).ToString(Selvaro.Framework.CommunicationEngine.Mnet.AppConst.COMMAND_DCHAR_02_HEX), false);
        }

        /// <summary>
        /// 運転禁止設定要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OperationProhibitionSettingReq(int adr, eOperationProhibitionStatus status, int minutes)
        {
            // Status and minutes as two hex digits each: 30 minutes gives "1E".
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OperationProhibition + ((int)status).ToString("X2") + minutes.ToString("X2"), false);
        }

        /// <summary>
        /// グループ番号設定要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo GroupNoSettingReq(int adr, eGroupSetting groupSetting, int groupNo)
        {
            // Setting kind and group number as two hex digits each.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.GroupNoSetting + ((int)groupSetting).ToString("X2") + groupNo.ToString("X2"), false);
        }

        /// <summary>
        /// 稼動時間設定要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OperationTimeSetReq(int adr, eTimeType timeType, eStartupCountParts parts, eUnitCodes unit, int value)
        {
            // Three enum values as two hex digits each, then the value as four hex digits.
            string txCommand = MnetSendCommands.OperationTimeSet
                             + ((int)timeType).ToString("X2") + ((int)parts).ToString("X2") + ((int)unit).ToString("X2") + value.ToString("X4");
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// 発停回数設定要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo StartupCountSetReq(int adr, eStartupCountParts parts, int value)
        {
            // Part as two hex digits and count as four.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.StartupCountSet + ((int)parts).ToString("X2") + value.ToString("X4"), false);
        }

        /// <summary>
        /// パラメータ監視要求(2項目まで)のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo ParameterMonReq(int adr, int cmdNo1, int? cmdNo2)
        {
            // The second command number is appended only when present, so one or two two-digit
            // items are sent.
            string txCommand = MnetSendCommands.ParameterMon + cmdNo1.ToString("X2") + (cmdNo2.HasValue ? cmdNo2.Value.ToString("X2") : string.Empty);
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// パラメータ設定要求(2項目まで)のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetParameterSetting(int adr, int cmdNo1, int? cmdNo2, int? value1, int? value2)
        {
            // Each item is a two-digit number followed by a four-digit value.
            StringBuilder txCommand = new StringBuilder(MnetSendCommands.ParameterSetting);
            // A null value1 is sent as "0000".
            txCommand.Append(cmdNo1.ToString("X2")).Append(value1.GetValueOrDefault().ToString("X4"));
            if (cmdNo2.HasValue)
            {
                // The second pair is written only if cmdNo2 has a value; a null value2 then
                // becomes "0000".
                txCommand.Append(cmdNo2.Value.ToString("X2")).Append(value2.GetValueOrDefault().ToString("X4"));
            }
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand.ToString(), false);
        }

        /// <summary>
        /// OC機能監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetOCFunctionMonReq(int adr, int op1)
        {
            // op1 as two hex digits after the OC function monitor code.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OCFunctionMon + op1.ToString("X2"), false);
        }

        /// <summary>
        /// OC機能設定要求のセッション情報を生成します。項目番号1から順に8項目ずつ1バイトのビットにします。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetOCFunctionSettingReq(int adr, int op1, Dictionary<int, bool> itemOnOffTbl)
        {
            // Code plus op1, followed by one byte per group of eight items.
            StringBuilder txCommand = new StringBuilder(MnetSendCommands.OCFunctionSetting + op1.ToString("X2"));
            // A null or empty table gives 0, so no bytes are appended and the null table is never
            // read.
            int maxItemNo = itemOnOffTbl == null || itemOnOffTbl.Count == 0 ? 0 : itemOnOffTbl.Keys.Max();
            // Groups start at 1, 9, 17 and so on up to the highest key: a highest key of 10 needs
            // two bytes.
            for (int first = 1; first <= maxItemNo; first += 8)
            {
                int bits = 0;
                for (int bit = 0; bit < 8; bit++)
                {
                    // Item first+bit sets bit number bit; missing keys and false values leave it
                    // clear, and keys below 1 are never read.
                    if (itemOnOffTbl.TryGetValue(first + bit, out bool on) && on)
                    {
                        bits |= 1 << bit;
                    }
                }
                // Items 1 and 3 on give 0x05 ("05"), and item 9 alone on gives "01" in the second
                // byte.
                txCommand.Append(bits.ToString("X2"));
            }
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand.ToString(), false);
        }

        /// <summary>
        /// 保守コマンド9501要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo MaintenanceCommand9501Req(int adr)
        {
            // Code-only maintenance command.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.MaintenanceCommand9501, false);
        }

        /// <summary>
        /// インターロック監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo InterlockMonReq(int adr)
        {
            // Code-only interlock monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.InterlockMon, false);
        }

        /// <summary>
        /// 外部入力監視2要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo OuterInputMon2Req(int adr)
        {
            // Code-only external input monitor 2.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.OuterInputMon2, false);
        }

        /// <summary>
        /// 冷媒温度監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo RefrigerantTempReq(int adr, eParts part)
        {
            // The part enum's value as two hex digits.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.RefrigerantTempMon + ((int)part).ToString("X2"), false);
        }

        /// <summary>
        /// 微燃検査要求のセッション情報を生成します。番号が負なら番号を付けません。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SlightBurnInspectReq(int adr, int startStop, int no)
        {
            // Start/stop as two hex digits, then the number only when it is zero or more.
            string txCommand = MnetSendCommands.SlightBurnInspect + startStop.ToString("X2") + (no < 0 ? string.Empty : no.ToString("X2"));
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand, false);
        }

        /// <summary>
        /// 微燃検査監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SlightBurnInspectMonReq(int adr)
        {
            // Code-only inspection monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.SlightBurnInspectMon, false);
        }

        /// <summary>
        /// 遮断弁汎用監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SvGeneralPurposeMonReq(int adr)
        {
            // Code-only general-purpose shut-off valve monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.SvGeneralPurposeMon, false);
        }

        /// <summary>
        /// 遮断弁状態監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SvStateMonReq(int adr)
        {
            // Code-only shut-off valve state monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.SvStateMon, false);
        }

        /// <summary>
        /// 遮断弁監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetShutOffValveMonReq(int adr)
        {
            // Code-only shut-off valve monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.ShutOffValveMon, false);
        }

        /// <summary>
        /// BC汎用監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo BcGeneralPurposeMonReq(int adr, int branchNo, int bcNo)
        {
            // Branch number and BC number as two hex digits each.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.BcGeneralPurposeMon + branchNo.ToString("X2") + bcNo.ToString("X2"), false);
        }

        /// <summary>
        /// ペアリング状態監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo PairingStatusMonReq(int adr, int frameNo)
        {
            // Frame number as two hex digits.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.PairingStatusMon + frameNo.ToString("X2"), false);
        }

        /// <summary>
        /// ペアリング設定監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo PairingSettingMonReq(int adr, int icAdr)
        {
            // IC address as two hex digits.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.PairingSettingMon + icAdr.ToString("X2"), false);
        }

        /// <summary>
        /// 機器側ペアリング開始/終了要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo GasAlarmPairingReq(int adr, ShutOffValveTool.ShutOffValveData.eDevicePairingSequence sequence, int icAdr)
        {
            // The sequence enum value, then the IC address, each as two hex digits.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.GasAlarmPairing + ((int)sequence).ToString("X2") + icAdr.ToString("X2"), false);
        }

        /// <summary>
        /// GASアラームペアリング設定要求のセッション情報を生成します。室内機ごとにアドレスとアラームのビット(先頭がビット0)を続けます。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo GasAlarmPairingSettingReq(int adr, ShutOffValveTool.ShutOffValveData.ePairingSettingType settingType, int[] icAdrs, IEnumerable<bool[]> alarms)
        {
            // Code plus setting type, followed by a four-character address-and-bits entry per IC
            // address.
            StringBuilder txCommand = new StringBuilder(MnetSendCommands.GasAlarmPairingSetting + ((int)settingType).ToString("X2"));
            // alarms is enumerated once here; a null argument makes ToArray throw
            // ArgumentNullException.
            bool[][] alarmList = alarms.ToArray();
            // One entry per IC address; alarms is paired with it by position.
            for (int i = 0; i < icAdrs.Length; i++)
            {
                int bits = 0;
                // Only the first eight flags count. When alarms has fewer arrays than icAdrs, the
                // extra addresses get bits 0.
                for (int bit = 0; i < alarmList.Length && bit < alarmList[i].Length && bit < 8; bit++)
                {
                    if (alarmList[i][bit])
                    {
                        // Flag k sets bit k: flags true, false, true give 0x05.
                        bits |= 1 << bit;
                    }
                }
                // Address and bits as two hex digits each: address 3 with flags true, false, true
                // gives "0305".
                txCommand.Append(icAdrs[i].ToString("X2")).Append(bits.ToString("X2"));
            }
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand.ToString(), false);
        }

        /// <summary>
        /// 給水系統運用監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo WaterSupplySysOpeMonReq(int adr)
        {
            // Code-only water supply operation monitor.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.WaterSupplySysOpeMon, false);
        }

        /// <summary>
        /// 給水系統運用指示要求のセッション情報を生成します。OP1は監視応答と同じく 0:停止 1:運転です。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SetWaterSupplySysOpeSet(int adr, DriveOperation.DriveOperationCe.WaterSupplySysOperationModel model)
        {
            // Operation gives "01"; any other OnOff value gives "00".
            string op1 = model.OperationMode == DriveOperationDisplayModel.OnOff.Operation ? "01" : "00";
            // The set code followed by the two-character operand.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.WaterSupplySysOpeSet + op1, false);
        }

        /// <summary>
        /// 機種名監視要求(複数フレームの応答)のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo UnitTypeInfMonReq(int adr)
        {
            // Passes true as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.UnitTypeInfMon, true);
        }

        /// <summary>
        /// 製造番号監視要求(複数フレームの応答)のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo SerialNumberMonReq(int adr)
        {
            // Passes true as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.SerialNumberMon, true);
        }

        /// <summary>
        /// 機種名・製造番号書き込み要求のセッション情報を生成します。各文字を文字コードの16進2桁にします。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo UnitIdInfoWriteReq(int adr, string typeName, string serialNumber)
        {
            // The code followed by the type name and serial number, each character as its UTF-16
            // code in hex.
            StringBuilder txCommand = new StringBuilder(MnetSendCommands.UnitIdInfoWrite);
            // The two strings are joined with no separator, so the receiver must know where the
            // type name ends.
            foreach (char c in typeName + serialNumber)
            {
                // 'A' (65) gives "41". A character above 0xFF, such as U+3042, gives four digits,
                // "3042".
                txCommand.Append(((int)c).ToString("X2"));
            }
            // Single session with false as the third argument.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, txCommand.ToString(), false);
        }

        /// <summary>
        /// 機種名・製造番号書き込み状態監視要求のセッション情報を生成します。
        /// </summary>
        public static Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo UnitIdInfoWriteMonReq(int adr)
        {
            // Code-only status monitor for the type name and serial number write.
            return new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(adr, MnetSendCommands.UnitIdInfoWriteMon, false);
        }

        /// <summary>
        /// 全対象コマンド監視のモード(要求のOP2に載り、応答のOP2で返る)
        /// </summary>
        public enum EMonitorTargetCommandMonitorMode
        {
            /// <summary>異常前データ監視</summary>
            PreErrorMonitor,
        }
    }
}
