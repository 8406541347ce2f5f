/*
 * Reads and changes the running state of air-conditioning units over the Mnet link. Each public
 * Get method sends one monitor request through mMtNetPack.MonManager.MultiPolling, decodes the
 * first reply with MnetCommandsAnalyzer, and maps the raw codes to DriveOperationDisplayModel
 * enums. It returns false when no reply arrives or a code is not in its table. Each Send method
 * first builds a text payload from MainteToolNetLibrary constants and then sends it as one
 * command. GetIcFunction fills an ICFunctionMonitorModel, and CheckModeSetting and
 * CheckSetTempSetting later use that model to vet a mode or a temperature before it is sent. LEV
 * fixes are kept per valve in mLevFix so that RestoreAllLevFix can send them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation
{
    /// <summary>
    /// 運転操作監視クラス
    /// </summary>
    public partial class DriveOperationLibrary
    {
        /// <summary>
        /// MTパッククラス
        /// </summary>
        private MainteToolNetLibrary mMtNetPack;

        /// <summary>
        /// LEV開度固定情報Dictionary
        /// Key:アドレス値/Value:LEV開度Fix実施済みの開度数値
        /// (添え字は弁番号-1)
        /// </summary>
        private Dictionary<int, int>[] mLevFix;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack">MaintenanceToolNetLibラリクラス</param>
        public DriveOperationLibrary(MainteToolNetLibrary mtNetPack)
        {
            // MTパッククラスの取得
            mMtNetPack = mtNetPack;

            // 初期化
            mLevFix = new Dictionary<int, int>[2];
            // Slot 0 holds valve 1 and slot 1 holds valve 2. SendLevSetting indexes the array with
            // valveNo - 1, so only valve numbers 1 and 2 fit it. Each dictionary maps a unit
            // address to the last level fixed on it.
            mLevFix[0] = new Dictionary<int, int>();
            mLevFix[1] = new Dictionary<int, int>();
        }

        #region <パブリック メソッド>

        #region [IsEnglish]

        /// <summary>
        /// 日本語/英語　表示モード判定
        /// </summary>
        /// <returns>True:英語 ,False:日本語</returns>
        public bool IsEnglish()
        {
            // This reads the same static English flag that GetIcFunction checks to decide whether
            // to run its extra capability queries.
            return English.IsEnglish;
        }

        #endregion

        #region [IsCelsiusMode]

        /// <summary>
        /// セルシウス/ファーレンハイト　表示モード判定
        /// </summary>
        /// <returns>True:セルシウス , false:ファーレンハイト</returns>
        public bool IsCelsiusMode()
        {
            // Only the Celsius display type gives true. Any other TempDispType value counts as
            // Fahrenheit to callers.
            if (mMtNetPack.ValueDispType.TempDispType == ValueDisplayTypeModel.TempDisplayType.Celsius)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region [ChangeTempCurrentMode]

        /// <summary>
        /// 温度の表示設定のセルシウス/ファーレンハイト変換
        /// </summary>
        /// <param name="tempC">温度(℃単位)</param>
        /// <returns>変換温度</returns>
        public int ChangeTempCurrentMode(int tempC)
        {
            // A new converter is built on each call, so a display setting changed in mMtNetPack
            // applies at once.
            ValueDisplayType displayType = new ValueDisplayType(mMtNetPack);
            // The int cast drops the fraction toward zero. For example, a converted value of 78.8
            // is returned as 78.
            int tempRet = (int)displayType.ConvertTempValueCurrentSetting(tempC, false);

            return tempRet;
        }

        #endregion

        #region [GetDriveOnOff]

        /// <summary>
        /// ユニットの運転状態( ON/OFF)を取得します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="delay">運転遅れステータス</param>
        /// <param name="onOff">ON/OFFフラグ</param>
        /// <returns>処理結果</returns>
        public Boolean GetDriveOnOff(int adr, out int delay, out DriveOperationDisplayModel.OnOff onOff)
        {
            // 戻り値
            Boolean bRet = true;
            // delay is an out parameter, so it is set here for the no-reply path. When a reply
            // comes, OperationMonRes overwrites it.
            delay = 0;
            // コマンド内容記録
            int opeMon;     // 運転状態
            int onTimeMon;  // ON時間

            // 運転監視命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // Each query here is one request in its own CommandSet. MultiPolling returns a set
            // whose first entry carries the replies, and an empty ResponseCommands list means the
            // unit did not answer. Every method below uses the same pattern.
            commandsGeneral.Add(MnetCommandsGenerator.OperationMonReq(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // 運転監視結果（レスポンスあり：運転状態を返す／レスポンスなし：Noneを返す）
            if (commands[0].ResponseCommands.Count > 0)
            {
                // コマンド内容返却
                MnetCommandsAnalyzer.OperationMonRes(commands[0].ResponseCommands[0],
                    out opeMon, out delay, out onTimeMon);

                // 取得した運転状態を返す
                if (1 == opeMon)
                {
                    // 運転
                    onOff = DriveOperationDisplayModel.OnOff.Operation;
                }
                else if (3 == opeMon)
                {
                    // テスト
                    onOff = DriveOperationDisplayModel.OnOff.Test;
                }
                else if (opeMon == 0)
                {
                    // 停止
                    onOff = DriveOperationDisplayModel.OnOff.Stop;
                }
                else
                {
                    // その他は異常表現
                    onOff = DriveOperationDisplayModel.OnOff.Stop;
                    // A code other than 0, 1 or 3 is shown as Stop. The method returns false so
                    // that the caller can tell an unknown code apart from a real stop.
                    bRet = false;
                }
            }
            else
            {
                // None is used only when there is no reply, which keeps "no answer" separate from
                // every decoded state.
                onOff = DriveOperationDisplayModel.OnOff.None;
                bRet = false;
            }

            // 戻り値
            return bRet;
        }

        #endregion

        #region [GetDriveOnOffLC]

        /// <summary>
        /// ユニットの運転状態(局ON/OFF)を取得します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="onOff">ON/OFFフラグ</param>
        /// <returns>処理結果</returns>
        public Boolean GetDriveOnOffLC(int adr, out DriveOperationDisplayModel.OnOff onOff)
        {
            // 戻り値
            Boolean bRet = true;

            // コマンド内容記録
            int ope;    // 運転モニタ

            // 局運転監視命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // In the local variant, any nonzero code counts as Operation. So the only way this
            // returns false is when no reply arrives.
            commandsGeneral.Add(MnetCommandsGenerator.OperationLCMonReq(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // 局運転監視結果（レスポンスあり：運転状態を返す／レスポンスなし：Noneを返す）
            if (commands[0].ResponseCommands.Count > 0)
            {
                // コマンド内容返却
                MnetCommandsAnalyzer.OperationLCMonRes(commands[0].ResponseCommands[0],
                    out ope);

                // 取得した運転状態を返す
                if (ope == 0)
                {
                    // 停止
                    onOff = DriveOperationDisplayModel.OnOff.Stop;
                }
                else
                {
                    // その他は運転表現
                    onOff = DriveOperationDisplayModel.OnOff.Operation;
                }
            }
            else
            {
                // The no-reply result mirrors GetDriveOnOff: None with false.
                onOff = DriveOperationDisplayModel.OnOff.None;
                bRet = false;
            }

            // 戻り値
            return bRet;
        }

        #endregion

        #region [GetDriveOperationMode]

        /// <summary>
        /// ユニットの運転状態(モード)を取得します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="driveOperationMode">運転状態(モード)</param>
        /// <returns>処理結果</returns>
        public Boolean GetDriveOperationMode(int adr, out DriveOperationDisplayModel.Mode driveOperationMode)
        {
            // 戻り値
            Boolean bRet = true;

            // コマンド内容記録
            int modeMon;    // モード

            // モード監視命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // The mode codes decoded below (8 cool, 7 heat, 32 auto) are the same numbers that
            // checkTempRange sends as its mode selector.
            commandsGeneral.Add(MnetCommandsGenerator.ModeMonReq(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // モード監視結果（レスポンスあり：運転状態を返す／レスポンスなし：Noneを返す）
            if (commands[0].ResponseCommands.Count > 0)
            {
                // コマンド内容返却
                MnetCommandsAnalyzer.ModeMonRes(commands[0].ResponseCommands[0], 
                    out modeMon);

                // 取得したモードを返す
                switch (modeMon)
                {
                    // 暖房
                    case 7:
                        driveOperationMode = DriveOperationDisplayModel.Mode.Heat;
                        break;
                    // 冷房
                    case 8:
                        driveOperationMode = DriveOperationDisplayModel.Mode.Cool;
                        break;
                    // 送風
                    case 13:
                        driveOperationMode = DriveOperationDisplayModel.Mode.Fan;
                        break;
                    // ドライ
                    case 14:
                        driveOperationMode = DriveOperationDisplayModel.Mode.Dry;
                        break;
                    // 換気
                    case 15:
                        driveOperationMode = DriveOperationDisplayModel.Mode.Ventilation;
                        break;
                    // 自動
                    case 32:
                        driveOperationMode = DriveOperationDisplayModel.Mode.Auto;
                        break;
                    // 自動2
                    case 44:
                    // The three codes 44, 45 and 98 all map to Auto2. GetDriveOperationForAhFlVd
                    // treats 44 and 45 as plain Auto instead.
                    case 45:
                    case 98:
                        driveOperationMode = DriveOperationDisplayModel.Mode.Auto2;
                        break;

                    // 入館中モード
                    case 2:
                    // The codes 2, 96 and 97 all show as Setback. A unit reporting one of these is
                    // in the mode that CheckModeSetting and SendModeSetting handle as Setback.
                    case 96:
                    case 97:
                        driveOperationMode = DriveOperationDisplayModel.Mode.Setback;
                        break;

                    // An unlisted code shows as Auto so that the display still has a value, but
                    // false tells the caller that the mode was not recognised.
                    default:
                        // その他はAuto表現
                        driveOperationMode = DriveOperationDisplayModel.Mode.Auto;

                        // NG
                        bRet = false;
                        break;
                }
            }
            else
            {
                // Without a reply the mode is None, which no decoded code ever produces.
                driveOperationMode = DriveOperationDisplayModel.Mode.None;
                bRet = false;
            }

            // 戻り値
            return bRet;
        }

        #endregion

        #region [GetDriveOperationModeForBuWh]

        /// <summary>
        /// ユニットの運転状態(モード/水蓄熱機器用)を取得します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="driveOperationMode">運転状態(モード)</param>
        /// <returns>処理結果</returns>
        public Boolean GetDriveOperationModeForBuWh(int adr,
            out DriveOperationDisplayModel.ModeBuWh driveOperationMode)
        {
            // 戻り値
            Boolean bRet = true;

            // コマンド内容記録
            int modeMon;    // モード

            // モード監視命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // This sends the same request as GetDriveOperationMode. Only the decoding table
            // differs, covering codes 144 to 148 for water heat storage units.
            commandsGeneral.Add(MnetCommandsGenerator.ModeMonReq(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // モード監視結果（レスポンスあり：運転状態を返す／レスポンスなし：Noneを返す）
            if (commands[0].ResponseCommands.Count > 0)
            {
                // コマンド内容返却
                MnetCommandsAnalyzer.ModeMonRes(commands[0].ResponseCommands[0],
                    out modeMon);

                // 取得したモードを返す
                switch (modeMon)
                {
                    // 水蓄熱機器用モード数値
                    case 144:
                        driveOperationMode = DriveOperationDisplayModel.ModeBuWh.Heating;
                        break;

                    case 145:
                        driveOperationMode = DriveOperationDisplayModel.ModeBuWh.HeatEco;
                        break;

                    case 146:
                        driveOperationMode = DriveOperationDisplayModel.ModeBuWh.HotWater;
                        break;

                    case 147:
                        driveOperationMode = DriveOperationDisplayModel.ModeBuWh.AntiFreeze;
                        break;

                    case 148:
                        driveOperationMode = DriveOperationDisplayModel.ModeBuWh.Cooling;
                        break;

                    // An unlisted code gives None while the method still returns true. Only the
                    // no-reply path below returns false.
                    default:
                        driveOperationMode = DriveOperationDisplayModel.ModeBuWh.None;
                        break;
                }
            }
            else
            {
                driveOperationMode = DriveOperationDisplayModel.ModeBuWh.None;
                bRet = false;
            }

            // 戻り値
            return bRet;
        }

        #endregion

        #region [GetTemp]

        /// <summary>
        /// ユニットの運転状態(温度)を取得します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="temp">温度</param>
        /// <returns>処理結果</returns>
        public Boolean GetTemp(int adr, out double temp)
        {
            // 戻り値
            Boolean bRet = true;
            // TempObjMonRes also decodes a second temperature into sendTemp. This overload
            // discards it.
            double sendTemp;
                        
            // 温度監視命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            commandsGeneral.Add(MnetCommandsGenerator.TempObjMon(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // 温度監視結果（レスポンスあり：温度を返す／レスポンスなし：運転状態None）
            if (commands[0].ResponseCommands.Count > 0)
            {               
                // コマンド内容返却
                MnetCommandsAnalyzer.TempObjMonRes(commands[0].ResponseCommands[0], 
                    out temp, out sendTemp);
            }
            else
            {
                // Zero is a valid temperature, so callers must check the return value instead of
                // testing temp for 0.
                temp = 0;
                bRet = false;
            }

            // 温度返却
            return bRet;
        }

        #endregion

        #region [GetTemp]

        /// <summary>
        /// ユニットの運転状態(冷房温度、暖房温度、自動温度、SBC冷房温度、SBC暖房温度)を取得します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="tempMode">冷房温度、暖房温度、自動温度、SBC冷房温度、SBC暖房温度</param>
        /// <returns>処理結果</returns>
        public Boolean GetTemp(int adr, out double[] tempMode)
        {
            // 戻り値
            Boolean bRet = true;
            
            // 温度監視命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // The reply is decoded into the five-entry array in the order the summary gives: cool,
            // heat, auto, setback cool, setback heat. CheckSetTempSetting and the array overload
            // of SendTempSetting use the same order.
            commandsGeneral.Add(MnetCommandsGenerator.ModeTempObjMon(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // 温度監視結果（レスポンスあり：温度を返す／レスポンスなし：運転状態None）
            if (commands[0].ResponseCommands.Count > 0)
            {
                // コマンド内容返却
               MnetCommandsAnalyzer.ModeTempObjMonRes(commands[0].ResponseCommands[0],
                    out tempMode);
            }
            else
            {
                // Five zeros keep the array the same length as a decoded reply, so callers that
                // index 0 to 4 do not fail on the no-reply path.
                tempMode = new double[5];
                tempMode[0] = 0;
                tempMode[1] = 0;
                tempMode[2] = 0;
                tempMode[3] = 0;
                tempMode[4] = 0;
                bRet = false;
            }

            // 温度返却
            return bRet;
        }

        #endregion

        #region [GetIcFunction]

        /// <summary>
        /// ICファンクション情報を取得します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="icModel">ICファンクション情報モデル</param>
        /// <returns>処理結果</returns>
        public Boolean GetIcFunction(int adr, out ICFunctionMonitorModel icModel)
        {
            // 戻り値
            Boolean bRet = true;
            
            // コマンド実行
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // The reply fills the base model. The English-mode block below then adds group, dead
            // band, range and spec information from further queries.
            commandsGeneral.Add(MnetCommandsGenerator.ICFunctionMonReq(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);


            // ICファンクション監視結果取得
            if (commands[0].ResponseCommands.Count > 0)
            {
                //戻りがあったら処理を続行する
                MnetCommandsAnalyzer.ICFunctionMonRes(commands[0].ResponseCommands[0], out icModel);
            }
            else
            {
                //戻りがなかったらNONE情報を設定してかえす
                icModel = new ICFunctionMonitorModel();
                // The fallback model is set to the Step2 wind type, so GetFan will use its
                // WindValueMonReq branch for this unit.
                icModel.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.Step2;

                // The method still continues after setting false. In English mode the queries
                // below then run against this default model and can fill in more fields.
                bRet = false;
            }


            //国際化の対応を行う
            if (English.IsEnglish)
            {
                //グループ設定モードの状態を取得
                this.checkGroupFunctionMonitor(adr, ref icModel);

                //不感帯制御を有効にする
                icModel.CanDeadBandControl = true;
                 
                //微調整設定ファンクションの設定を取得.
                this.checkSetICFunctionItemMonitor(adr, ref icModel);

                //設定温度の上下限を取得
                this.checkSetTempRange(adr, ref icModel);

                //Auto/SBC運転種別の情報をIC設定から取得.
                this.checkAutoSetbackSpec(ref icModel);
            }
            else
            {
                // Outside English mode every capability flag is cleared. As a result
                // CheckSetTempSetting skips both dead band checks, and the temperature range
                // fields keep whatever ICFunctionMonRes or the default model set.
                icModel.CanModeTempSetting = false;
                icModel.HasAuto2Mode = false;
                icModel.CanGroupAutoMode = false;
                icModel.CanGroupSetback = false;
                icModel.CanDeadBandControl = false;
                icModel.CanAuto2DeadBand = false;
                icModel.CanSetbackDeadBand = false;

            }
            
            // 設定結果返却
            return bRet;
        }

        #region 国際化ヘルパーメソッド

        # region GroupFunctionMonitorControl
        /// <summary>
        /// グループ設定で「Ａｕｔｏ・ＳｅｔＢａｃｋ」があり,使用可能な状態のみを判断する.
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="icModel">ICファンクション情報モデル</param>
        private void checkGroupFunctionMonitor(int adr, ref ICFunctionMonitorModel icModel)
        {
            //グループ設定モードの状態を取得
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // The group function query decides whether mode-specific temperature setting is
            // offered.
            commandsGeneral.Add(MnetCommandsGenerator.GroupFunctionMonReq(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGroupMode =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
            if (commandsGroupMode[0].ResponseCommands.Count > 0)
            {
                // GroupFunctionMonRes writes into icModel through ref. When it succeeds,
                // CanModeTempSetting simply mirrors CanGroupAutoMode.
                bool returnValue = MnetCommandsAnalyzer
                    .GroupFunctionMonRes(commandsGroupMode[0].ResponseCommands[0], ref icModel);
                if (returnValue)
                {
                    icModel.CanModeTempSetting = icModel.CanGroupAutoMode;
                }
                else
                {
                    // A reply that fails to decode turns off only CanModeTempSetting. The group
                    // flags keep whatever the analyzer left in them.
                    icModel.CanModeTempSetting = false;
                }
            }
            else
            {
                // Without a reply, all four group-related flags are cleared together.
                icModel.CanModeTempSetting = false;
                icModel.HasAuto2Mode = false;
                icModel.CanGroupAutoMode = false;
                icModel.CanGroupSetback = false;
            }

        }
        # endregion

        # region SetICFuncitonItemMonitorControl
        /// <summary>
        /// ＩＣ設定(07)の微調整設定
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="icModel">ICファンクション情報モデル</param>
        private void checkSetICFunctionItemMonitor(int adr, ref ICFunctionMonitorModel icModel)
        {
            //微調整設定ファンクションの設定を取得.
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // The IC function item number comes from MN_TEMP_RANGR_LIMIT. The reply is decoded
            // into a dead band code.
            commandsGeneral.Add(MnetCommandsGenerator.SetICFunctionItemMonitorReq(adr, MainteToolNetLibrary.MN_TEMP_RANGR_LIMIT));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandDeadBand =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
            if (commandDeadBand[0].ResponseCommands.Count > 0)
            {
                // This starts at 0, so any code outside 3 to 9 ends up in the default case below.
                int deadBandValue = 0;
                bool returnValue = MnetCommandsAnalyzer
                    .SetICFunctionItemMonitorRes(commandDeadBand[0].ResponseCommands[0],out deadBandValue) == MnetCommandAnalyzerResult.OK;
                if (returnValue)
                {
                    // The dead band is half the code in degrees. For example, code 3 gives 1.5,
                    // code 6 gives 3.0 and code 9 gives 4.5.
                    switch (deadBandValue)
                    {
                        case 3:
                            icModel.DeadBandValue = 1.5;
                            break;
                        case 4:
                            icModel.DeadBandValue = 2.0;
                            break;
                        case 5:
                            icModel.DeadBandValue = 2.5;
                            break;
                        case 6:
                            icModel.DeadBandValue = 3.0;
                            break;
                        case 7:
                            icModel.DeadBandValue = 3.5;
                            break;
                        case 8:
                            icModel.DeadBandValue = 4.0;
                            break;
                        case 9:
                            icModel.DeadBandValue = 4.5;
                            break;
                        // Any other code, including 0, 1 and 2, turns dead band control off.
                        // GetIcFunction set the flag true just before this call, and this is the
                        // only place that can clear it.
                        default:
                            icModel.DeadBandValue = 0;
                            icModel.CanDeadBandControl = false;
                            break;
                    }
                }
                else
                {
                    // A reply whose status is not OK also disables dead band control.
                    icModel.CanDeadBandControl = false;
                }
            }
            else
            {
                // Without a reply, dead band control is turned off as well.
                icModel.CanDeadBandControl = false;
            }

        }
        # endregion

        # region SetICFuncitonItemMonitorControl
        /// <summary>
        /// 設定温度範囲を取得
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="icModel">ICファンクション情報モデル</param>
        private void checkSetTempRange(int adr, ref ICFunctionMonitorModel icModel)
        {
            // Three range queries run one after another, each with its own MultiPolling round
            // trip, using the same out variables.
            double minValue;
            double maxValue;

            //冷房の設定温度範囲
            this.checkTempRange(adr, 8, out minValue, out maxValue);
            // Selector 8 is the cool mode code, the same number GetDriveOperationMode decodes as
            // Cool.
            icModel.CoolTempMinValue = minValue;
            icModel.CoolTempMaxValue = maxValue;

            //暖房の設定温度範囲
            this.checkTempRange(adr, 7, out minValue, out maxValue);
            // Selector 7 is the heat mode code.
            icModel.HeatTempMinValue = minValue;
            icModel.HeatTempMaxValue = maxValue;

            //自動の設定温度範囲
            this.checkTempRange(adr, 32, out minValue, out maxValue);
            // Selector 32 is the auto mode code. Its range is checked only against modeTemp[2] in
            // CheckSetTempSetting.
            icModel.AutoTempMinValue = minValue;
            icModel.AutoTempMaxValue = maxValue;
        }


        /// <summary>
        /// 設定温度範囲の取得IFメソッド
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="modeSelect">8:冷房,7:暖房,32:自動</param>
        /// <param name="minValue">下限値の戻り</param>
        /// <param name="maxValue">上限値の戻り</param>
        private void checkTempRange(int adr, int modeSelect, out double minValue, out double maxValue)
        {

            // This sends one range query for the given mode selector and hands back its lower and
            // upper limits.
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            commandsGeneral.Add(MnetCommandsGenerator.ICTempRangeMonReq(adr, modeSelect));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandTempRange =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
            if (commandTempRange[0].ResponseCommands.Count > 0)
            {
                // The locals are set first so that the fallback pair 0 and 99 applies if the
                // analyzer reports failure.
                double miniValue = 0;
                double maxiValue = 99;
                bool returnValue = MnetCommandsAnalyzer
                    .ICTempRangeMonRes(commandTempRange[0].ResponseCommands[0], out miniValue, out maxiValue);
                // If the analyzer returns false, its outputs are ignored and the fallback range 0
                // to 99 is used.
                if (returnValue)
                {
                    minValue = miniValue;
                    maxValue = maxiValue;
                }
                else
                {
                    minValue = 0;
                    maxValue = 99;
                }
            }
            else
            {
                // Without a reply the same fallback 0 to 99 is used. A failed range query
                // therefore makes CheckSetTempSetting accept any value from 0 to 99 for that mode.
                minValue = 0;
                maxValue = 99;
            }
        }

        # endregion

        # region checkAutoSetbackSpec
        /// <summary>
        /// Auto/SetBack制御方式の種別チェック
        /// </summary>
        /// <param name="icModel">ICファンクション情報モデル</param>
        private void checkAutoSetbackSpec(ref ICFunctionMonitorModel icModel)
        {
            //ＩＣ情報からAuto2適応DeadBand温度と設定停止適応DeadBand温度を導出する.
            ICFunctionMonitorModel.ICOperationSpec spec = icModel.GetICOpeSpec();
            // Only the H spec enables both dead band checks. D and F enable only the setback one,
            // and G enables only Auto2. Every other case turns both off.
            switch (spec)
            {
                case ICFunctionMonitorModel.ICOperationSpec.A_Old_NoAuto:
                    icModel.CanAuto2DeadBand = false;
                    icModel.CanSetbackDeadBand = false;
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.B_Old_Auto1:
                    icModel.CanAuto2DeadBand = false;
                    icModel.CanSetbackDeadBand = false;
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.C_New_NoAuto_NoSetback:
                    icModel.CanAuto2DeadBand = false;
                    icModel.CanSetbackDeadBand = false;
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.D_New_NoAuto_Setback:
                    icModel.CanAuto2DeadBand = false;
                    icModel.CanSetbackDeadBand = true;
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.E_New_Auto1_NoSetback:
                    icModel.CanAuto2DeadBand = false;
                    icModel.CanSetbackDeadBand = false;
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.F_New_Auto1_Setback:
                    icModel.CanAuto2DeadBand = false;
                    icModel.CanSetbackDeadBand = true;
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.G_New_Auto2_NoSetback:
                    icModel.CanAuto2DeadBand = true;
                    icModel.CanSetbackDeadBand = false;
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.H_New_Auto2_Setback:
                    icModel.CanAuto2DeadBand = true;
                    icModel.CanSetbackDeadBand = true;
                    break;
                // Any spec value not listed turns both dead band checks off.
                default:
                    icModel.CanAuto2DeadBand = false;
                    icModel.CanSetbackDeadBand = false;
                    break;
            }
        }
        # endregion
        
        
        
        # endregion

        #endregion

        #region [GetFan]

        /// <summary>
        /// ユニットの運転状態(風量)を取得します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="windVelocity">アドレスに設定されているユニットの風量種別（ICファンクション情報）</param>
        /// <param name="fan">運転状態(風量)</param>
        /// <returns>処理結果</returns>
        public Boolean GetFan(int adr,
            ICFunctionMonitorModel.ICFunctionWindVelocityType windVelocity, 
            out DriveOperationDisplayModel.Fan fan)
        {
            // 戻り値
            Boolean bRet = true;
            // This is the raw wind code from whichever monitor request the branch below sends.
            int windValue;

            // 風量監視命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // コマンド内容記録
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands = null;

            // MB and FCU units use a separate monitor request and separate code tables. Every
            // other wind type goes through WindValueMonReq and the step thresholds.
            if (ICFunctionMonitorModel.ICFunctionWindVelocityType.MB == windVelocity ||
                ICFunctionMonitorModel.ICFunctionWindVelocityType.FCU == windVelocity)
            {
                // MB FCU
                commandsGeneral.Add(MnetCommandsGenerator.MBWindValueMonReq(adr));
                commands = mMtNetPack.MonManager.MultiPolling(commandsGeneral);

                // 風量監視結果（レスポンスあり：風量を返す／レスポンスなし：運転状態None）
                if (commands[0].ResponseCommands.Count > 0)
                {
                    // コマンド内容返却
                    MnetCommandsAnalyzer.MBWindValueMonRes(commands[0].ResponseCommands[0],
                        out windValue);

                    // 取得した風量を返す
                    switch (windVelocity)
                    {
                        case ICFunctionMonitorModel.ICFunctionWindVelocityType.MB:
                            switch (windValue)
                            {
                                // For MB, codes 7, 5 and 11 map to High, MidHigh and MidLow. Code
                                // 6, or any other code, gives None and false.
                                case 7:
                                    fan = DriveOperationDisplayModel.Fan.High;
                                    break;
                                case 5:
                                    fan = DriveOperationDisplayModel.Fan.MidHigh;
                                    break;
                                case 11:
                                    fan = DriveOperationDisplayModel.Fan.MidLow;
                                    break;
                                default:
                                    fan = DriveOperationDisplayModel.Fan.None;
                                    bRet = false;
                                    break;

                            }
                            break;

                        case ICFunctionMonitorModel.ICFunctionWindVelocityType.FCU:
                            switch (windValue)
                            {
                                // FCU has four levels. 7 is High, 6 is MidHigh, 5 is MidLow and 11
                                // is Low. Note that 5 means MidLow here but MidHigh for MB.
                                case 7:
                                    fan = DriveOperationDisplayModel.Fan.High;
                                    break;
                                case 6:
                                    fan = DriveOperationDisplayModel.Fan.MidHigh;
                                    break;
                                case 5:
                                    fan = DriveOperationDisplayModel.Fan.MidLow;
                                    break;
                                case 11:                                        
                                    fan = DriveOperationDisplayModel.Fan.Low;
                                    break;
                                default:
                                    fan = DriveOperationDisplayModel.Fan.None;
                                    bRet = false;
                                    break;
                            }

                            break;                            
                        default:
                            // その他はMid表現
                            fan = DriveOperationDisplayModel.Fan.Mid;
                            bRet = false;
                            break;
                    }
                }
                else
                {
                    // Without a reply, Fan.None and false are returned, the same as in the step
                    // branch.
                    fan = DriveOperationDisplayModel.Fan.None;
                    bRet = false;
                }

            }
            else
            {
                // The step types decode by thresholds rather than exact codes, so any integer
                // falls into some level.
                commandsGeneral.Add(MnetCommandsGenerator.WindValueMonReq(adr));
                commands = mMtNetPack.MonManager.MultiPolling(commandsGeneral);
                // 風量監視結果（レスポンスあり：風量を返す／レスポンスなし：運転状態None）
                if (commands[0].ResponseCommands.Count > 0)
                {
                    // コマンド内容返却
                    MnetCommandsAnalyzer.WindValueMonRes(commands[0].ResponseCommands[0],
                        out windValue);

                    // 取得した風量を返す
                    switch (windVelocity)
                    {
                        // For Step2, 7 and above is High and 6 and below is MidHigh. For example,
                        // code 3 shows as MidHigh.
                        case ICFunctionMonitorModel.ICFunctionWindVelocityType.Step2:
                            if (windValue >= 7)
                            {
                                fan = DriveOperationDisplayModel.Fan.High;
                            }
                            else if (windValue <= 6)
                            {
                                fan = DriveOperationDisplayModel.Fan.MidHigh;
                            }
                            else
                            {
                                fan = DriveOperationDisplayModel.Fan.Mid;
                                bRet = false;
                            }
                            break;

                        // For Step3, 7 and above is High, exactly 6 is MidHigh, and 5 and below is
                        // MidLow.
                        case ICFunctionMonitorModel.ICFunctionWindVelocityType.Step3:
                            if (windValue >= 7)
                            {
                                fan = DriveOperationDisplayModel.Fan.High;
                            }
                            else if (windValue == 6)
                            {
                                fan = DriveOperationDisplayModel.Fan.MidHigh;
                            }
                            else if (windValue <= 5)
                            {
                                fan = DriveOperationDisplayModel.Fan.MidLow;
                            }
                            else
                            {
                                fan = DriveOperationDisplayModel.Fan.Mid;
                                bRet = false;
                            }
                            break;

                        // For Step4, 7 and above is High, 6 is MidHigh, 5 is MidLow, and 4 and
                        // below is Low.
                        case ICFunctionMonitorModel.ICFunctionWindVelocityType.Step4:
                            if (windValue >= 7)
                            {
                                fan = DriveOperationDisplayModel.Fan.High;
                            }
                            else if (windValue == 6)
                            {
                                fan = DriveOperationDisplayModel.Fan.MidHigh;
                            }
                            else if (windValue == 5)
                            {
                                fan = DriveOperationDisplayModel.Fan.MidLow;
                            }
                            else if (windValue <= 4)
                            {
                                fan = DriveOperationDisplayModel.Fan.Low;
                            }
                            else
                            {
                                fan = DriveOperationDisplayModel.Fan.Mid;
                                bRet = false;
                            }
                            break;

                            // A wind type not handled here shows as Mid with false.
                            default:
                            // その他はMid表現
                            fan = DriveOperationDisplayModel.Fan.Mid;
                            bRet = false;
                            break;
                    }
                }
                else
                {
                    // Without a reply, Fan.None and false are returned.
                    fan = DriveOperationDisplayModel.Fan.None;
                    bRet = false;
                }
            }

            // 戻り値
            return bRet;
        }

        #endregion

        #region [GetDamper]

        /// <summary>
        /// ユニットの運転状態(ダンパ)を取得します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="damper">運転状態(ダンパ)</param>
        /// <returns>処理結果</returns>
        public Boolean GetDamper(int adr, out DriveOperationDisplayModel.Damper damper)
        {
            // 戻り値
            Boolean bRet = true;

            // コマンド内容記録
            int ope;    // 運転モニタ

            // ダンパ運転監視命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // The damper monitor reply carries one operation code.
            commandsGeneral.Add(MnetCommandsGenerator.DumperOpeMonReq(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // ダンパ運転監視結果（レスポンスあり：運転状態を返す／レスポンスなし：運転状態None）
            if (commands[0].ResponseCommands.Count > 0)
            {
                // コマンド内容返却
                MnetCommandsAnalyzer.DumperOpeMonRes(commands[0].ResponseCommands[0],
                    out ope);

                // 取得したモードを返す
                switch (ope)
                {
                    // Codes 0, 1 and 2 map to Lossnay, ByPass and Auto. SendDamperSetting sends
                    // these three with the OFF, ON and MN_MODE_SETBACK constants.
                    case 0:
                        damper = DriveOperationDisplayModel.Damper.Lossnay;
                        break;
                    case 1:
                        damper = DriveOperationDisplayModel.Damper.ByPass;
                        break;
                    case 2:
                        damper = DriveOperationDisplayModel.Damper.Auto;
                        break;
                    // An unknown code shows as Auto but returns false.
                    default:
                        damper = DriveOperationDisplayModel.Damper.Auto;
                        bRet = false;
                        break;
                }
            }
            else
            {
                damper = DriveOperationDisplayModel.Damper.None;
                bRet = false;
            }

            // 戻り値
            return bRet;
        }

        #endregion

        #region [GetHumidifier]

        /// <summary>
        /// ユニットの運転状態(加湿器)を取得します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="humidifier">運転状態(加湿器)</param>
        /// <returns>処理結果</returns>
        public Boolean GetHumidifier(int adr, out DriveOperationDisplayModel.Humidifier humidifier)
        {
            // 戻り値
            Boolean bRet = true;

            // コマンド内容記録
            int ope;    // 運転モニタ

            // 加湿器運転監視命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // The humidifier monitor reply carries one operation code.
            commandsGeneral.Add(MnetCommandsGenerator.HumidOpeMonReq(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // 加湿器運転監視結果（レスポンスあり：運転状態を返す／レスポンスなし：運転状態None）
            if (commands[0].ResponseCommands.Count > 0)
            {
                // コマンド内容返却
                MnetCommandsAnalyzer.HumidOpeMonRes(commands[0].ResponseCommands[0],
                    out ope);

                // 取得したモードを返す
                switch (ope)
                {
                    // Codes 0, 1 and 32 map to Stop, Operation and Auto. SendHumidifierSetting
                    // uses the same OFF, ON and SETBACK constant trio for them.
                    case 0:
                        humidifier = DriveOperationDisplayModel.Humidifier.Stop;
                        break;
                    case 1:
                        humidifier = DriveOperationDisplayModel.Humidifier.Operation;
                        break;
                    case 32:
                        humidifier = DriveOperationDisplayModel.Humidifier.Auto;
                        break;
                    // An unknown code shows as Auto with false, following the same rule as
                    // GetDamper.
                    default:
                        humidifier = DriveOperationDisplayModel.Humidifier.Auto;
                        bRet = false;
                        break;
                }
            }
            else
            {
                humidifier = DriveOperationDisplayModel.Humidifier.None;
                bRet = false;
            }
            // 戻り値
            return bRet;
        }

        #endregion

        #region [GetLev]

        /// <summary>
        /// 指定ユニットのLEV開度を取得する
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="valveNo">弁番号</param>
        /// <param name="levOpenNum">弁開度</param>
        /// <param name="levOpen">弁開度Fix状態</param>
        /// <returns>処理結果</returns>
        public Boolean GetLev(int adr, int valveNo, out int levOpenNum,
            out DriveOperationDisplayModel.LevFix levOpen)
        {
            // 戻り値
            Boolean bRet = true;

            // コマンド内容記録
            int levEHNum;       // LEV・EH台数
            int levStep1;       // 手動開度
            int levStep2;       // 自動開度
            int levFix1;        // 開度固定

            // LEV開度監視命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // valveNo selects the valve in the request and is then overwritten by the value in the
            // reply. The opening is rebuilt as levStep1 × 100 + levStep2, so levStep1 = 12 and
            // levStep2 = 34 give 1234.
            commandsGeneral.Add(MnetCommandsGenerator.IcLevMonReq(adr, valveNo));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // 運転監視結果（レスポンスあり：運転状態を返す／レスポンスなし：運転状態None）
            if (commands[0].ResponseCommands.Count > 0)
            {
                // コマンド内容返却
                MnetCommandsAnalyzer.IcLevMonRes(commands[0].ResponseCommands[0],
                    out valveNo, out levEHNum, out levStep1, out levStep2, out levFix1);
                
                // 取得成功した場合は弁開度番号を作業用変数にセットする
                try
                {

                    // 小数第2位の数値にしているので、100倍
                    levOpenNum = int.Parse(levStep1.ToString("00")) * 100
                            + int.Parse(levStep2.ToString("00"));

                    // LEV開度取得コマンド戻り値サイズチェック
                    // ※ [ 短絡縮退時 ]
                    //    データ更新がないため、
                    //    処理上RCEを戻すことで代行する。
                    //    このとき、レスポンスの要素数が"14"より小さいことを判定条件に含める。
                    if (commands[0].ResponseCommands[0].Length >= 14 && levFix1 == 0)
                    {
                        // Fix is reported only when the reply has at least 14 elements and levFix1
                        // is 0. A shorter reply, which the code comment ties to short-circuit
                        // fallback, is always reported as FixRelease.
                        levOpen = DriveOperationDisplayModel.LevFix.Fix;
                    }
                    else
                    {
                        levOpen = DriveOperationDisplayModel.LevFix.FixRelease;
                    }
                }
                // 取得失敗した場合は戻り値を0にする
                catch
                {
                    // If parsing throws, the opening is reported as 0 with None and false. The
                    // receive buffer for this address is then cleared so that a stale reply is not
                    // read on the next poll.
                    levOpenNum = 0;
                    levOpen = DriveOperationDisplayModel.LevFix.None;
                    bRet = false;

                    // MTとICの間のやり取りが不安定の場合、レスポンスの取得に失敗したのに
                    // レスポンスがキャッシュに残り、レスポンス取得が失敗になる可能性がある
                    // それを改善します。
                    mMtNetPack.MonManager.ClearRxBuffer(adr);
                }
                
            }
            else
            {
                // The no-reply result matches the catch path except that the receive buffer is
                // left alone.
                levOpenNum = 0;
                levOpen = DriveOperationDisplayModel.LevFix.None;
                bRet = false;
            }

            // 戻り値
            return bRet;
        }

        #endregion

        #region [GetDriveOperationForAhFlVd]

        /// <summary>
        /// AH/FL/VD用のユニットの運転状態を取得します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="retModel">運転状態</param>
        /// <returns>処理結果</returns>
        public Boolean GetDriveOperationForAhFlVd(
            int adr, out DriveOperationDisplayModel retModel)
        {
            // 戻り値
            Boolean bRet = true;
            
            // コマンド内容記録
            int ope;    // 運転モニタ
            int mode;   // モード
            double pre; // 設定温度
            // One model collects on/off state, mode and set temperature from a single reply and is
            // returned even on failure.
            DriveOperationDisplayModel model = new DriveOperationDisplayModel();

            // 運転監視命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // AH, FL and VD units answer a single request that carries operation, mode and set
            // temperature together, in place of the separate queries used above.
            commandsGeneral.Add(MnetCommandsGenerator.AirOpareteMonReq(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // 運転監視結果（レスポンスあり：運転状態を返す／レスポンスなし：運転状態None）
            if (commands[0].ResponseCommands.Count > 0)
            {
                // コマンド内容返却
                MnetCommandsAnalyzer.AirOpareteMonRes(commands[0].ResponseCommands[0],
                    out ope, out mode, out pre);

                // OnOff状態をセットする
                if (1 == ope)
                {
                    // 運転
                    model.OnOffStatus = DriveOperationDisplayModel.OnOff.Operation;
                }
                else if (3 == ope)
                {
                    // テスト
                    model.OnOffStatus = DriveOperationDisplayModel.OnOff.Test;
                }
                else if (ope == 0)
                {
                    // 停止
                    model.OnOffStatus = DriveOperationDisplayModel.OnOff.Stop;
                }
                else
                {
                    // その他は異常表現
                    model.OnOffStatus = DriveOperationDisplayModel.OnOff.Stop;
                    // As in GetDriveOnOff, an unknown operation code shows as Stop with false.
                    // Mode decoding still continues after this.
                    bRet = false;
                }
                
                // モードをセットする
                switch (mode)
                {
                    // The table is narrower than GetDriveOperationMode. 44 and 45 become Auto, and
                    // 98, 2, 96 and 97 fall to the default.
                    case 7:
                        model.ModeStatus = DriveOperationDisplayModel.Mode.Heat;
                        break;
                    case 8:
                        model.ModeStatus = DriveOperationDisplayModel.Mode.Cool;
                        break;
                    case 13:
                        model.ModeStatus = DriveOperationDisplayModel.Mode.Fan;
                        break;
                    case 14:
                        model.ModeStatus = DriveOperationDisplayModel.Mode.Dry;
                        break;
                    case 15:
                        model.ModeStatus = DriveOperationDisplayModel.Mode.Ventilation;
                        break;
                    case 32:
                        model.ModeStatus = DriveOperationDisplayModel.Mode.Auto;
                        break;
                    case 44:
                        model.ModeStatus = DriveOperationDisplayModel.Mode.Auto;
                        break;
                    case 45:
                        model.ModeStatus = DriveOperationDisplayModel.Mode.Auto;
                        break;
                    // An unknown mode shows as Auto with false. After the switch, the set
                    // temperature is cast to int, which drops the fraction, so 25.5 is stored as
                    // 25.
                    default:
                        model.ModeStatus = DriveOperationDisplayModel.Mode.Auto;
                        bRet = false;
                        break;
                }

                // 設定温度をセットする
                model.SetTemp = (int)pre;
            }
            else
            {
                // Without a reply, both enums are None and SetTemp is 0.
                model.OnOffStatus = DriveOperationDisplayModel.OnOff.None;
                model.ModeStatus = DriveOperationDisplayModel.Mode.None;
                model.SetTemp = 0;
                bRet = false;
            }

            // 運転監視情報をセットする
            retModel = model;

            // 戻り値
            return bRet;
        }

        #endregion

        #region [GetVavWind]

        /// <summary>
        /// VAVの風量を取得します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="wind">風量</param>
        /// <returns>処理結果</returns>
        public Boolean GetVavWind(
            int adr, out int wind)
        {
            // 戻り値
            Boolean bRet = true;
            // staff starts at 0, so wind comes back as 0 when no reply arrives.
            int staff = 0;

            // コマンド内容記録
            DriveOperationDisplayModel model = new DriveOperationDisplayModel();

            // 運転監視命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            commandsGeneral.Add(MnetCommandsGenerator.VavWindMonReq(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // 運転監視結果（レスポンスあり：運転状態を返す／レスポンスなし：運転状態None）
            if (commands[0].ResponseCommands.Count > 0)
            {
                // コマンド内容返却
                MnetCommandsAnalyzer.VavWindMonRes(commands[0].ResponseCommands[0], out staff);
            }
            else
            {
                // With no reply, only the return value signals the failure, because wind is still
                // set from staff below.
                bRet = false;
            }

            // 戻り値
            wind = staff;
            return bRet;

        }

        #endregion

        #region [FilterReset]

        /// <summary>
        /// フィルター交換時間をリセットする
        /// </summary>
        /// <returns>処理結果</returns>
        public Boolean FilterReset(UnitAttribute unit)
        {
            // 戻り値
            Boolean bRet = true;

            // フィルター交換時間リセットコマンド送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // Only the unit's Address is used. Success means some reply arrived, and the reply
            // content is not decoded.
            commandsGeneral.Add(MnetCommandsGenerator.SetFilterReset(unit.Address));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // 監視の戻り値がない場合失敗とする
            if (commands[0].ResponseCommands.Count <= 0)
            {
                bRet = false;
            }

            // 戻り値
            return bRet;
        }

        #endregion

        #region [WaterReset]

        /// <summary>
        /// 加湿器交換時間をリセットする
        /// </summary>
        /// <returns>処理結果</returns>
        public Boolean WaterReset(int adr)
        {
            // 戻り値
            Boolean bRet = true;

            // 加湿器交換時間リセットコマンド送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // As with FilterReset, any reply counts as success and its content is not checked.
            commandsGeneral.Add(MnetCommandsGenerator.SetWaterReset(adr));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // 監視の戻り値がない場合失敗とする
            if (commands[0].ResponseCommands.Count <= 0)
            {
                bRet = false;
            }

            // 戻り値
            return bRet;
        }

        #endregion

        #region [SendOnOffSetting]

        /// <summary>
        /// 運転状態OnOffを送信します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="onOff">OnOff情報</param>
        /// <param name="delay">運転遅れ時間</param>
        /// <returns>応答があればOK、無ければNG_NoAnswer、送れないOnOffはNG_BadAnswer</returns>
        public MnetCommandAnalyzerResult SendOnOffSetting(int adr,
            DriveOperationDisplayModel.OnOff onOff, int? delay = null)
        {
            // 戻り値
            StringBuilder retValue = new StringBuilder();

            // The payload is the operation code followed by a delay field.
            switch (onOff)
            {                        
                case DriveOperationDisplayModel.OnOff.Stop:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_OFF);
                    break;

                case DriveOperationDisplayModel.OnOff.Operation:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_ON);
                    break;

                case DriveOperationDisplayModel.OnOff.Test:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_TEST);
                    break;

                default:
                    // An unsupported state such as None returns NG_BadAnswer without sending
                    // anything.
                    return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // 停止の場合、運転遅れ時間取得不可のため、HL固定参照とする
            if (DriveOperationDisplayModel.OnOff.Stop == onOff)
            {
                // Stop always sends the fixed delay-off field, even when a delay is given.
                retValue.Append(MainteToolNetLibrary.MN_FIX_DELAY_OFF);
            }
            else if (delay != null)
            {
                // The delay is written with the "00" format, so 5 becomes "05".
                retValue.Append(delay.Value.ToString("00"));
            }
            else
            {
                retValue.Append(MainteToolNetLibrary.MN_FIX_DELAY_OFF);
            }

            // 運転状態送信命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            commandsGeneral.Add(MnetCommandsGenerator.SetDriveOpe(adr, retValue.ToString()));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
            // OK means only that some reply arrived. The reply is not decoded.
            return commands[0].ResponseCommands.Count > 0 ? MnetCommandAnalyzerResult.OK : MnetCommandAnalyzerResult.NG_NoAnswer;
        }

        #endregion

        #region [SendOnOffLCSetting]

        /// <summary>
        /// 局運転状態OnOffを送信します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="onOff">運転状態OnOff</param>
        public void SendOnOffLCSetting(int adr, 
            DriveOperationDisplayModel.OnOff onOff)
        {
            // 戻り値
            StringBuilder retValue = new StringBuilder();
            string delay;
            string send;
            
            switch (onOff)
            {
                case DriveOperationDisplayModel.OnOff.Operation:

                    // Each state fills two slots. Operation puts MN_MODE_SETBACK in the delay
                    // slot, Stop puts MN_FIX_DELAY_OFF, and Test puts MN_FIX_OPE_ON.
                    delay = MainteToolNetLibrary.MN_MODE_SETBACK;
                    send = MainteToolNetLibrary.MN_FIX_OPE_ON;
                    break;

                case DriveOperationDisplayModel.OnOff.Stop:

                    delay = MainteToolNetLibrary.MN_FIX_DELAY_OFF;
                    send = MainteToolNetLibrary.MN_FIX_OPE_OFF;
                    break;

                case DriveOperationDisplayModel.OnOff.Test:

                    delay = MainteToolNetLibrary.MN_FIX_OPE_ON;
                    send = MainteToolNetLibrary.MN_FIX_OPE_TEST;
                    break;

                default:
                    // Any other state returns without sending. The method is void, so the caller
                    // gets no sign of this.
                    return;
            }
            
            // 運転状態送信電文の作成
            if (send == MainteToolNetLibrary.MN_FIX_OPE_OFF)
            {
                // The payload is the send code, then MN_FIX_OPE_OFF, then the delay slot chosen
                // above.
                retValue.Append(send);
                retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_OFF);
                retValue.Append(delay);
            }
            else
            {
                retValue.Append(send);
                retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_OFF);
                retValue.Append(delay);
            }



            // 運転状態送信命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // The reply is not checked, so a unit that does not answer goes unreported.
            commandsGeneral.Add(MnetCommandsGenerator.SetDriveOpe(adr, retValue.ToString()));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
        }

        #endregion

        #region [CheckModeSetting] Auto/Auto2/SBC設定判定

        /// <summary>
        /// 指定モードと対象ユニットの現状ICファンクション情報をからモード設定を試みた
        /// 結果の判定を行う。
        /// </summary>
        /// <param name="mode">モード</param>
        /// <param name="targetIcOpeSpec">対象ユニットのICファンクション運転種別</param>
        /// <returns>処理結果(設定できない場合はfalse)</returns>
        public bool CheckModeSetting(ref DriveOperationDisplayModel.Mode mode, ICFunctionMonitorModel.ICOperationSpec targetIcOpeSpec)
        {
            //結果
            bool ret = true;
            // mode is passed by ref and may be rewritten to the variant the unit's IC spec
            // supports. Callers should send the returned mode, not the one they passed in.
            switch (mode)
            {
                //画面の「Auto」ボタンを押下した場合
                case DriveOperationDisplayModel.Mode.Auto:

                    //ICファンクションの設定状態が「Auto」に設定されていない場合
                    switch (targetIcOpeSpec)
                    {
                        // Specs A, C and D have no automatic mode, so Auto is rejected and mode is
                        // left unchanged.
                        case ICFunctionMonitorModel.ICOperationSpec.A_Old_NoAuto:
                        case ICFunctionMonitorModel.ICOperationSpec.C_New_NoAuto_NoSetback:
                        case ICFunctionMonitorModel.ICOperationSpec.D_New_NoAuto_Setback:
                            ret = false;
                            break;
                        //ICファンクションの設定状態が「Auto2」に設定されている場合
                        case ICFunctionMonitorModel.ICOperationSpec.G_New_Auto2_NoSetback:
                        case ICFunctionMonitorModel.ICOperationSpec.H_New_Auto2_Setback:
                            // A unit configured for Auto2 (G or H) gets Auto2 instead. So pressing
                            // Auto on an H unit returns true with mode set to Auto2.
                            mode = DriveOperationDisplayModel.Mode.Auto2;
                            break;
                        default: break;
                    }
                    break;
                //画面の「Auto2」ボタンを押下した場合
                case DriveOperationDisplayModel.Mode.Auto2:

                    //ICファンクションの設定状態が「Auto」に設定されていない場合
                    switch (targetIcOpeSpec)
                    {
                        // Auto2 is rejected on the same three specs A, C and D that have no
                        // automatic mode.
                        case ICFunctionMonitorModel.ICOperationSpec.A_Old_NoAuto:
                        case ICFunctionMonitorModel.ICOperationSpec.C_New_NoAuto_NoSetback:
                        case ICFunctionMonitorModel.ICOperationSpec.D_New_NoAuto_Setback:
                            ret = false;
                            break;
                        //ICファンクションの設定状態が「Auto1」に設定されている場合
                        case ICFunctionMonitorModel.ICOperationSpec.B_Old_Auto1:
                        case ICFunctionMonitorModel.ICOperationSpec.E_New_Auto1_NoSetback:
                        case ICFunctionMonitorModel.ICOperationSpec.F_New_Auto1_Setback:
                            // On Auto1 units (B, E and F) an Auto2 request is turned into Auto.
                            mode = DriveOperationDisplayModel.Mode.Auto;
                            break;
                        default: break;
                    }
                    break;

                //画面の「SetBack」ボタンを押下した場合
                case DriveOperationDisplayModel.Mode.Setback:

                    //ICファンクションの設定状態が「SetBack」に設定されていない場合
                    switch (targetIcOpeSpec)
                    {
                        // Setback is rejected on specs without setback. Only D, F and H, and any
                        // value outside the listed specs, allow it.
                        case ICFunctionMonitorModel.ICOperationSpec.A_Old_NoAuto:
                        case ICFunctionMonitorModel.ICOperationSpec.B_Old_Auto1:
                        case ICFunctionMonitorModel.ICOperationSpec.C_New_NoAuto_NoSetback:
                        case ICFunctionMonitorModel.ICOperationSpec.E_New_Auto1_NoSetback:
                        case ICFunctionMonitorModel.ICOperationSpec.G_New_Auto2_NoSetback:
                            ret = false;
                            break;
                        default: break;
                    }
                    break;
                // Every other mode passes unchanged with true.
                default:
                    break;
            }
            return ret;
        }

        #endregion

        #region [SendModeSetting] モード設定送信

        /// <summary>
        /// モードセッティングを送信します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="mode">モード情報</param>
        /// <returns>応答があればOK、無ければNG_NoAnswer、送れないモードはNG_BadAnswer</returns>
        public MnetCommandAnalyzerResult SendModeSetting(int adr, DriveOperationDisplayModel.Mode mode)
        {
            // 戻り値
            StringBuilder retValue = new StringBuilder();

            switch (mode)
            {
                case DriveOperationDisplayModel.Mode.Fan:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_FAN);
                    break;

                case DriveOperationDisplayModel.Mode.Dry:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_DRY);
                    break;

                case DriveOperationDisplayModel.Mode.Cool:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_COOL);
                    break;

                case DriveOperationDisplayModel.Mode.Heat:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_HEAT);
                    break;

                case DriveOperationDisplayModel.Mode.Auto:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_AUTO);
                    break;

                case DriveOperationDisplayModel.Mode.Ventilation:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_VENT);
                    break;

                // Auto2 and Setback use MN_MODE_ constants rather than the MN_FIX_MODE_ set used
                // for the basic modes.
                case DriveOperationDisplayModel.Mode.Auto2:
                    retValue.Append(MainteToolNetLibrary.MN_MODE_AUTO2_SET);
                    break;

                case DriveOperationDisplayModel.Mode.Setback:
                    retValue.Append(MainteToolNetLibrary.MN_MODE_SETBACK);
                    break;

                // Modes with no payload, such as None, return NG_BadAnswer without sending.
                default:
                    return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // モードセッティング情報送信命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            commandsGeneral.Add(MnetCommandsGenerator.SetDriveMode(adr, retValue.ToString()));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
            // As in SendOnOffSetting, OK means only that a reply arrived.
            return commands[0].ResponseCommands.Count > 0 ? MnetCommandAnalyzerResult.OK : MnetCommandAnalyzerResult.NG_NoAnswer;
        }

        #endregion

        #region [SendModeSettingForBuWh]

        /// <summary>
        /// モードセッティングを送信します。(水蓄熱機器用)
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="mode">モード情報</param>
        public void SendModeSettingForBuWh(int adr,
            DriveOperationDisplayModel.ModeBuWh mode)
        {
            // 戻り値
            StringBuilder retValue = new StringBuilder();

            switch (mode)
            {
                case DriveOperationDisplayModel.ModeBuWh.Heating:
                    retValue.Append(MainteToolNetLibrary.MN_MODE_BUWH_HEATING);
                    break;

                case DriveOperationDisplayModel.ModeBuWh.HeatEco:
                    retValue.Append(MainteToolNetLibrary.MN_MODE_BUWH_HEATECO);
                    break;

                case DriveOperationDisplayModel.ModeBuWh.HotWater:
                    retValue.Append(MainteToolNetLibrary.MN_MODE_BUWH_HOTWATER);
                    break;

                case DriveOperationDisplayModel.ModeBuWh.AntiFreeze:
                    retValue.Append(MainteToolNetLibrary.MN_MODE_BUWH_ANTIFREEZE);
                    break;

                case DriveOperationDisplayModel.ModeBuWh.Cooling:
                    retValue.Append(MainteToolNetLibrary.MN_MODE_BUWH_COOLING);
                    break;

                default:
                    // An unsupported mode returns without sending and without telling the caller.
                    return;
            }

            // モードセッティング情報送信命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // The water heat storage modes go through the same SetDriveMode command as
            // SendModeSetting.
            commandsGeneral.Add(MnetCommandsGenerator.SetDriveMode(adr, retValue.ToString()));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
        }

        #endregion


        #region [CheckSetTempSetting] 温度のModeTempValueと対象ユニットICファンクション情報から設定可能かを判定する

        /// <summary>
        /// モードテンプ設定を可能かどうか判定する。
        /// </summary>
        /// <param name="modeTemp">設定するために必要となる数値</param>
        /// <param name="targetICModel">対象ユニットのICファンクション情報</param>
        /// <returns>有効な温度設定かどうか？</returns>
        public bool CheckSetTempSetting(double[] modeTemp, ICFunctionMonitorModel targetICModel)
        {
            //設定温度(冷房)
            if (modeTemp[0] != DriveOperationDisplayModel.InvalidModeTempValue)
            {
                // Index 0 is checked against the cool range. An entry equal to
                // InvalidModeTempValue is skipped, so leaving it unset never fails the check.
                // Limits are inclusive, so a value equal to the maximum passes.
                if (modeTemp[0] < targetICModel.CoolTempMinValue
                    || modeTemp[0] > targetICModel.CoolTempMaxValue)
                {
                    return false;
                }
            }
            //設定温度(暖房)
            if (modeTemp[1] != DriveOperationDisplayModel.InvalidModeTempValue)
            {
                if (modeTemp[1] < targetICModel.HeatTempMinValue
                    || modeTemp[1] > targetICModel.HeatTempMaxValue)
                {
                    return false;
                }
            }
            //設定温度(自動運転時)
            if (modeTemp[2] != DriveOperationDisplayModel.InvalidModeTempValue)
            {
                if (modeTemp[2] < targetICModel.AutoTempMinValue
                    || modeTemp[2] > targetICModel.AutoTempMaxValue)
                {
                    return false;
                }
            }
            //入館中設定温度
            //冷房温度
            if (modeTemp[3] != DriveOperationDisplayModel.InvalidModeTempValue)
            {
                // The setback entries reuse the normal ranges: index 3 against cool and index 4
                // against heat.
                if (modeTemp[3] < targetICModel.CoolTempMinValue
                    || modeTemp[3] > targetICModel.CoolTempMaxValue)
                {
                    return false;
                }
            }
            //暖房温度
            if (modeTemp[4] != DriveOperationDisplayModel.InvalidModeTempValue)
            {
                if (modeTemp[4] < targetICModel.HeatTempMinValue
                    || modeTemp[4] > targetICModel.HeatTempMaxValue)
                {
                    return false;
                }
            }

            //不感帯温度設定の適応.
            //2[Ａｕｔｏ暖方適応　２℃]
            if (targetICModel.CanDeadBandControl && targetICModel.CanAuto2DeadBand)
            {
                // Cool must exceed heat by at least the dead band. With a dead band of 2.0, cool
                // 26 and heat 24 pass (2 is not less than 2), while heat 24.5 fails (1.5 < 2). The
                // check runs only when both entries are set.
                if (modeTemp[0] != DriveOperationDisplayModel.InvalidModeTempValue &&
                    modeTemp[1] != DriveOperationDisplayModel.InvalidModeTempValue)
                {
                    if (modeTemp[0] - modeTemp[1] < targetICModel.DeadBandValue)
                    {
                        return false;
                    }
                }
            }
            //入館中設定停止 ２[Ｓｅｔ　Ｂａｃｋ　適応２℃]
            if (targetICModel.CanDeadBandControl && targetICModel.CanSetbackDeadBand)
            {
                // The same gap rule applies between setback cool (index 3) and setback heat (index
                // 4) when the spec allows setback dead band.
                if (modeTemp[3] != DriveOperationDisplayModel.InvalidModeTempValue &&
                    modeTemp[4] != DriveOperationDisplayModel.InvalidModeTempValue)
                {
                    if (modeTemp[3] - modeTemp[4] < targetICModel.DeadBandValue)
                    {
                        return false;
                    }
                }
            }
            // The array must have at least five entries. Every bound is read from targetICModel,
            // so GetIcFunction must have filled it first.
            return true;
        }
        #endregion

        #region [SendTempSetting] 設定温度送信

        /// <summary>
        /// 設定温度を送信します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="temp">温度</param>
        public void SendTempSetting(int adr, double temp)
        {
            // 戻り値
            StringBuilder retValue = new StringBuilder();
            int temperature;

            // 温度情報作成
            temperature = (int)Math.Round((temp * 10), 0);

            // The temperature is scaled by ten and rounded half to even, so 26.5 gives 265 and
            // 26.25 gives 262. The result is formatted with the "9999" pattern and trimmed to its
            // rightmost four characters by Strings.Right.
            retValue.Append(Strings.Right(temperature.ToString("9999"), 4));
            // A fixed-condition constant follows the four-character temperature field.
            retValue.Append(MainteToolNetLibrary.MN_FIX_TEMP_FIXED_CONDITION);

            // 設定温度情報送信命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            commandsGeneral.Add(MnetCommandsGenerator.SetTempSetting(
                adr, retValue.ToString()));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
        }

        #endregion

        #region [SendTempSetting] 設定温度送信(モードテンプ温度送信)

        /// <summary>
        /// モード別設定温度を送信します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="modeTemp">温度</param>
        public bool SendTempSetting(int adr, double[] modeTemp)
        {
            // 戻り値
            StringBuilder retValue = new StringBuilder();
            // This stays false when no reply arrives. Otherwise the analyzer's verdict on the
            // reply is returned.
            bool bRet = false;

            // 温度情報作成
            retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_OFF);
            // The payload is MN_FIX_OPE_OFF followed by exactly five fields in the cool, heat,
            // auto, setback cool, setback heat order, so modeTemp must hold at least five entries.
            for (int i = 0; i < 5; i++)
            {
                // Each set entry is scaled by ten, rounded and trimmed to four characters, as in
                // the single-value overload. Unset entries are sent as MN_INVALID_TEMP_VALUE
                // instead.
                if (modeTemp[i] != DriveOperationDisplayModel.InvalidModeTempValue)
                {
                    // 送信温度設定
                    int temp = (int)Math.Round((modeTemp[i] * 10), 0);

                    // 送信データに設定温度を設定
                    // 範囲補正
                    retValue.Append(Strings.Right(temp.ToString("9999"), 4));
                }
                else
                {
                    // 無効値を設定
                    retValue.Append(MainteToolNetLibrary.MN_INVALID_TEMP_VALUE.ToString());
                }
            }
           
            // 設定温度情報送信命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // The mode-specific temperatures are sent with their own command, separate from
            // SetTempSetting.
            commandsGeneral.Add(MnetCommandsGenerator.SetModeTempSetting(
                adr, retValue.ToString()));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // レスポンスから応答結果を取得
            if (commands[0].ResponseCommands.Count > 0)
            {
                // 応答結果
                bRet = MnetCommandsAnalyzer.SetModeTempSettingRes(
                    commands[0].ResponseCommands[0]);
            }

            // 戻り値
            return bRet;
        }

        #endregion

        #region [SendFanSetting] 風量設定送信

        /// <summary>
        /// 風量設定を送信します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="operationMode">ユニットの運転種別</param>
        /// <param name="windVelocity">アドレスに設定されているユニットの風量種別（ICファンクション情報）</param>
        /// <param name="fan">風量情報</param>
        public void SendFanSetting(int adr,
            DriveOperationDisplayModel.ICDriveOperationMode operationMode,
            ICFunctionMonitorModel.ICFunctionWindVelocityType windVelocity,
            DriveOperationDisplayModel.Fan fan)
        {
            // 戻り値
            StringBuilder retValue = new StringBuilder();

            // In individual operation the fan code depends on the unit's wind type. In any other
            // operation mode the four-step table at the end is used.
            if (operationMode == DriveOperationDisplayModel.ICDriveOperationMode.Individual)
            {
                // 個別運転時は2,3,4段の制御モード設定を行う
                switch (windVelocity)
                {
                    // MB
                    case ICFunctionMonitorModel.ICFunctionWindVelocityType.MB:
                        // MB units accept High, MidHigh and MidLow. Low, or any other level,
                        // leaves the payload empty, so nothing is sent.
                        switch (fan)
                        {
                            case DriveOperationDisplayModel.Fan.High:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_HIGH);
                                break;

                            case DriveOperationDisplayModel.Fan.MidHigh:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_MID);
                                break;

                            case DriveOperationDisplayModel.Fan.MidLow:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_MID_LOW);
                                break;
                        }
                        break;
                        
                    // FCU
                    case ICFunctionMonitorModel.ICFunctionWindVelocityType.FCU:
                        // FCU maps MidHigh to BUTTON_LOW, MidLow to BUTTON_MID and Low to MID_LOW.
                        // The same fan level sends a different constant for FCU than for MB.
                        switch (fan)
                        {
                            case DriveOperationDisplayModel.Fan.High:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_HIGH);
                                break;

                            case DriveOperationDisplayModel.Fan.MidHigh:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_LOW);
                                break;

                            case DriveOperationDisplayModel.Fan.MidLow:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_MID);
                                break;

                            case DriveOperationDisplayModel.Fan.Low:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_MID_LOW);
                                break;
                        }
                        break;

                    // 2段
                    case ICFunctionMonitorModel.ICFunctionWindVelocityType.Step2:
                        // Step2 accepts only High and MidHigh. MidHigh uses the AIRVOLUEM
                        // constant.
                        switch (fan)
                        {
                            case DriveOperationDisplayModel.Fan.High:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_HIGH);
                                break;

                            case DriveOperationDisplayModel.Fan.MidHigh:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_AIRVOLUEM);
                                break;
                        }
                        break;

                    // 3段
                    case ICFunctionMonitorModel.ICFunctionWindVelocityType.Step3:
                        // Step3 accepts High, MidHigh and MidLow. MidLow uses the AIRVOLUEM
                        // constant.
                        switch (fan)
                        {
                            case DriveOperationDisplayModel.Fan.High:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_HIGH);
                                break;

                            case DriveOperationDisplayModel.Fan.MidHigh:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_LOW);
                                break;

                            case DriveOperationDisplayModel.Fan.MidLow:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_AIRVOLUEM);
                                break;
                        }
                        break;

                    // 4段
                    case ICFunctionMonitorModel.ICFunctionWindVelocityType.Step4:
                        // Step4 uses all four levels, with Low on the AIRVOLUEM constant, matching
                        // the global table below.
                        switch (fan)
                        {
                            case DriveOperationDisplayModel.Fan.High:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_HIGH);
                                break;

                            case DriveOperationDisplayModel.Fan.MidHigh:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_LOW);
                                break;

                            case DriveOperationDisplayModel.Fan.MidLow:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_MID);
                                break;

                            case DriveOperationDisplayModel.Fan.Low:
                                retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_AIRVOLUEM);
                                break;
                        }
                        break;
                    
                    // A wind type not listed adds nothing, so the empty check below skips sending.
                    default:
                        break;
                }
                    
            }
            else
            {
                // グローバル運転時は4段の制御モードで設定する
                switch (fan)
                {
                    // Outside individual operation the wind type is ignored and the four-step
                    // table always applies.
                    case DriveOperationDisplayModel.Fan.High:
                        retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_HIGH);
                        break;

                    case DriveOperationDisplayModel.Fan.MidHigh:
                        retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_LOW);
                        break;

                    case DriveOperationDisplayModel.Fan.MidLow:
                        retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_BUTTON_MID);
                        break;

                    case DriveOperationDisplayModel.Fan.Low:
                        retValue.Append(MainteToolNetLibrary.MN_FIX_FAN_AIRVOLUEM);
                        break;
                }
            }

            // An empty payload means no constant matched the fan level and wind type, so no
            // command is sent and the caller is not told.
            if (retValue.ToString() == "")
            {
                return;
            }

            // 風量情報送信命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // The fan command is sent without checking for a reply.
            commandsGeneral.Add(MnetCommandsGenerator.SetFan(adr, retValue.ToString()));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
        }

        #endregion

        #region [SendDamperSetting] ダンパ設定送信

        /// <summary>
        /// ダンパ設定を送信します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="damper">ダンパ情報</param>
        public void SendDamperSetting(int adr, DriveOperationDisplayModel.Damper damper)
        {
            // 戻り値
            StringBuilder retValue = new StringBuilder();

            switch (damper)
            {
                case DriveOperationDisplayModel.Damper.Lossnay:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_OFF);
                    break;

                case DriveOperationDisplayModel.Damper.ByPass:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_ON);
                    break;

                case DriveOperationDisplayModel.Damper.Auto:
                    retValue.Append(MainteToolNetLibrary.MN_MODE_SETBACK);
                    break;

                // Any other damper value returns without sending.
                default:
                    return;
            }

            // ダンパ設定送信命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // As with the other void senders, whether the unit answered is not checked.
            commandsGeneral.Add(MnetCommandsGenerator.SetDamper(adr, retValue.ToString()));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
        }

        #endregion

        #region [SendHumidifierSetting] 加湿器設定送信

        /// <summary>
        /// 加湿器設定を送信します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="humid">加湿器情報</param>
        public void SendHumidifierSetting(int adr, DriveOperationDisplayModel.Humidifier humid)
        {
            // 戻り値
            StringBuilder retValue = new StringBuilder();

            switch (humid)
            {
                case DriveOperationDisplayModel.Humidifier.Stop:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_OFF);
                    break;

                case DriveOperationDisplayModel.Humidifier.Operation:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_ON);
                    break;

                case DriveOperationDisplayModel.Humidifier.Auto:
                    retValue.Append(MainteToolNetLibrary.MN_MODE_SETBACK);
                    break;

                // Any other humidifier value, such as None, sends nothing.
                default:
                    return;
            }

            // 加湿器設定送信命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            commandsGeneral.Add(MnetCommandsGenerator.SetHumidifier(adr, retValue.ToString()));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
        }

        #endregion

        #region [SendLevSetting]

        /// <summary>
        /// LEV開度送信
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="valveNo">弁番号</param>
        /// <param name="levLevel">開度</param>
        /// <param name="levFix">開度固定状態</param>
        public void SendLevSetting(int adr, int valveNo, int levLevel,
            DriveOperationDisplayModel.LevFix levFix)
        {
            // 戻り値
            StringBuilder retValue = new StringBuilder();

            // 弁番号セット
            retValue.Append(string.Format(
                MainteToolNetLibrary.MN_FIX_VALVE_NO, valveNo));

            // LEV開度固定、開度固定解除
            int setVal = (int)Microsoft.VisualBasic.Conversion.Val(
                MainteToolNetLibrary.MN_FIX_ICID_BYTE + levLevel);

            // Val parses the MN_FIX_ICID_BYTE prefix joined to the level's decimal text into a
            // number. FixRelease then sets bit 0x8000 and Fix clears it. For example, for Fix,
            // 0x8123 becomes 0x0123.
            switch (levFix)
            {
                // 開度解除
                case DriveOperationDisplayModel.LevFix.FixRelease:
                    setVal = setVal | 0x8000;
                    break;

                // 開度固定
                case DriveOperationDisplayModel.LevFix.Fix:
                    setVal = setVal & ~0x8000;
                    break;

                default:
                    return;
            }

            // setVal is written in decimal with at least four digits and only the rightmost four
            // are kept. So 291 gives "0291", and 33059 (0x8000 with 291) gives "3059".
            retValue.Append(Strings.Right(setVal.ToString("0000"), 4));

            // LEV開度設定命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            commandsGeneral.Add(MnetCommandsGenerator.SetICLev(adr, retValue.ToString()));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);

            // LEV強制固定を記録
            if (levFix == DriveOperationDisplayModel.LevFix.Fix)
            {
                // The fixed level is recorded only after the command is sent, and a later Fix on
                // the same address overwrites it. A valve number other than 1 or 2 throws here,
                // after the command has already gone out.
                mLevFix[valveNo - 1][adr] = levLevel;
            }
            else
            {
                // Removing an address that was never fixed does nothing. A release therefore
                // always leaves no entry for this address and valve.
                mLevFix[valveNo - 1].Remove(adr);
            }
        }

        #endregion

        #region [RestoreAllLevFix]

        /// <summary>
        /// LEV強制開度固定状態を復元
        /// </summary>
        public void RestoreAllLevFix()
        {
            // 添え字は弁番号-1
            int valveNoIndex = 1;


            // 固定されているLEVに対しFix設定電文を再送する
            foreach (Dictionary<int, int> DictLevFix in mLevFix)
            {

                // The loop only reads the dictionaries and sends commands, so they are not changed
                // during enumeration. valveNoIndex tracks which array slot is being replayed.
                foreach (KeyValuePair<int, int> setLevFix in DictLevFix)
                {
                    // 初期化
                    int addr = setLevFix.Key;   // 対象ユニットアドレス
                    // The stored level is turned back into text, cut to its rightmost four
                    // characters and joined to the MN_FIX_ICID_BYTE prefix before Val parses it.
                    int levLevel = setLevFix.Value; //開度
                    StringBuilder sendBuf = new StringBuilder();

                    // 弁番号セット
                    sendBuf.Append(string.Format(MainteToolNetLibrary.MN_FIX_VALVE_NO, valveNoIndex));

                    // 送信内容作成
                    int setVal = (int)Microsoft.VisualBasic.Conversion.Val(
                        MainteToolNetLibrary.MN_FIX_ICID_BYTE + Strings.Right(levLevel.ToString(), 4));
                    // Bit 0x8000 is set before the value is formatted with "0000". Unlike
                    // SendLevSetting, this result is not trimmed to four characters.
                    setVal = setVal | 0x8000;
                    sendBuf.Append(setVal.ToString("0000"));

                    // 送信
                    Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                        new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
                    // Each stored entry is sent with its own MultiPolling call, and replies are
                    // not checked.
                    commandsGeneral.Add(MnetCommandsGenerator.SetICLev(addr, sendBuf.ToString()));
                    Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                        mMtNetPack.MonManager.MultiPolling(commandsGeneral);
                }

                // 次の弁番号へ
                valveNoIndex++;
            }
        }

        #endregion

        #region [SendAcOparationfSettingForAhFlVd]

        /// <summary>
        /// AH/FL/VD用のユニット運転状態OnOffを送信します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="model">運転状態</param>
        /// <param name="delay">運転遅れ時間</param>
        public void SendAcOparationfSettingForAhFlVd(int adr,
            DriveOperationDisplayModel model, int? delay)
        {
            // 戻り値
            StringBuilder retValue = new StringBuilder();

            //運転状態（空調運転）
            retValue.Append(MainteToolNetLibrary.MN_FIX_COND_AIRLOUTCOND);

            //運転状態OnOff
            switch (model.OnOffStatus)
            {
                // After the air-conditioning condition prefix, the on/off code comes next. Any
                // other state returns before sending.
                case DriveOperationDisplayModel.OnOff.Stop:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_OFF);
                    break;

                case DriveOperationDisplayModel.OnOff.Operation:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_ON);
                    break;

                case DriveOperationDisplayModel.OnOff.Test:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_TEST);
                    break;

                default:
                    return;
            }

            // 停止の場合、運転遅れ時間取得不可のため、HL固定参照とする
            if (DriveOperationDisplayModel.OnOff.Stop == model.OnOffStatus)
            {
                // As in SendOnOffSetting, Stop always uses the fixed delay-off field, and other
                // states use the delay as two digits or the delay-off field when it is null.
                retValue.Append(MainteToolNetLibrary.MN_FIX_DELAY_OFF);
            }
            else if (delay != null)
            {
                retValue.Append(delay.Value.ToString("00"));
            }
            else
            {
                retValue.Append(MainteToolNetLibrary.MN_FIX_DELAY_OFF);
            }

	        // 運転種別（個別）
            retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_KOBETSU);

	        //運転モード
            switch (model.ModeStatus)
            {
                // Only the six basic modes are accepted. Auto2, Setback and None return without
                // sending.
                case DriveOperationDisplayModel.Mode.Fan:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_FAN);
                    break;

                case DriveOperationDisplayModel.Mode.Dry:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_DRY);
                    break;

                case DriveOperationDisplayModel.Mode.Cool:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_COOL);
                    break;

                case DriveOperationDisplayModel.Mode.Heat:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_HEAT);
                    break;

                case DriveOperationDisplayModel.Mode.Auto:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_AUTO);
                    break;

                case DriveOperationDisplayModel.Mode.Ventilation:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_VENT);
                    break;

                default: return;
            }

            // 一斉モード内容（変化なし）
            retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_CHANGE_NONE);

            // 設定温度
            int settemp = (int)Math.Round(model.SetTemp * 10, 0);
            // The set temperature is scaled by ten, rounded and cut to four characters, as in
            // SendTempSetting. Another MN_FIX_OPE_KOBETSU field then closes the payload.
            retValue.Append(Strings.Right(settemp.ToString("9999"), 4));

            // 後続固定値
            retValue.Append(MainteToolNetLibrary.MN_FIX_OPE_KOBETSU);

            // 運転状態送信命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            // The whole frame is sent as one SetAcOperation command, and no reply is checked.
            commandsGeneral.Add(MnetCommandsGenerator.SetAcOperation(adr, retValue.ToString()));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
        }

        #endregion

        #region [SendVavControlSetting]

        /// <summary>
        /// VAV制御設定（風量・運転モード）を送信します。
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="vavWind">風量</param>
        /// <param name="mode">運転モード</param>
        public void SendVavControlSetting(int adr, int vavWind,DriveOperationDisplayModel.Mode mode)
        {
            // 戻り値
            StringBuilder retValue = new StringBuilder();

            //風量
            retValue.Append(vavWind.ToString("00"));

            // 運転モード
            switch (mode)
            {
                // The payload is the wind value in "00" format followed by the mode code, so a
                // wind value of 3 in Cool sends "03" then the cool constant.
                case DriveOperationDisplayModel.Mode.Fan:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_FAN);
                    break;

                case DriveOperationDisplayModel.Mode.Dry:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_DRY);
                    break;

                case DriveOperationDisplayModel.Mode.Cool:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_COOL);
                    break;

                case DriveOperationDisplayModel.Mode.Heat:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_HEAT);
                    break;

                case DriveOperationDisplayModel.Mode.Auto:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_AUTO);
                    break;

                case DriveOperationDisplayModel.Mode.Ventilation:
                    retValue.Append(MainteToolNetLibrary.MN_FIX_MODE_VENT);
                    break;

                // Modes outside the six basic ones return without sending.
                default: return;
            }

            // 運転状態送信命令送信
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commandsGeneral =
                new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            commandsGeneral.Add(MnetCommandsGenerator.SetVavControl(adr, retValue.ToString()));
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet commands =
                mMtNetPack.MonManager.MultiPolling(commandsGeneral);
        }

        #endregion
        
        #region [GetUnitInfoWithKobetsuSearch] 指定したユニットの情報を取得する

        /// <summary>
        /// 指定アドレスのユニット情報取得
        /// </summary>
        /// <remarks>未取得ならば、取得処理をしてから返す</remarks>
        /// <param name="addr">アドレス</param>
        /// <returns>アドレス情報</returns>
        public UnitAttribute GetUnitInfoWithKobetsuSearch(int addr)
        {
            // The address is not range-checked here, so an index outside UnitAttributeInfo throws.
            // Callers are expected to check the range themselves.
            UnitAttribute unit = mMtNetPack.UnitAttributeInfo[addr];

            // 各画面では、アドレスの値の範囲チェックをする前にこのメソッドを呼び出している。
            // ここではアドレスの値のチェックを行わない。

            // UnitAttributeがNONEクラスの場合、もしくはユニットの機種のサーチが終わっていない場合、
            // 個別サーチ(Kobetsu-Search)を行う
            if (unit is UnitAttributeNONE || !unit.IsSearchCompeleted)
            {
                // ユニット属性の生成、親機登録
                mMtNetPack.UnitInfoManager.CreateUnit(addr);

                // 個別サーチを行い、ユニットの種別、親子関係、運転状態などを把握する
                mMtNetPack.UnitAttributeInfo[addr].IndividualMonitor();

                // ユニット情報が正常の場合
                if (mMtNetPack.UnitAttributeInfo[addr].AttributeCode != 999)
                {
                    // アドレスに対応するユニットの属性を再セット
                    unit = mMtNetPack.UnitAttributeInfo[addr];
                }
                else
                {
                    // AttributeCode 999 after the individual search is treated as failure, and the
                    // method then returns null instead of the placeholder unit.
                    unit = null;
                }
            }

            return unit;
        }

        #endregion

        #region [GetUnitInfoWithoutKobetsuSearch] 指定したユニットの情報を取得する

        /// <summary>
        /// 指定アドレスのユニット情報を取得する
        /// </summary>
        /// <remarks>未取得ならば、マスタリングした情報を返す</remarks>
        /// <param name="addr">アドレス</param>
        /// <returns>アドレス情報</returns>
        public UnitAttribute GetUnitInfoWithoutKobetsuSearch(int addr)
        {
            UnitAttribute unit = null;

            // Address 0, negative addresses and addresses at or past the array length give null
            // without touching the array.
            if (addr > 0 && addr < mMtNetPack.UnitAttributeInfo.Length)
            {
                unit = mMtNetPack.UnitAttributeInfo[addr];

                // Only a NONE placeholder is replaced, by calling CreateUnit. No individual search
                // is run, so the returned unit may still be unsearched.
                if (unit is UnitAttributeNONE)
                {
                    // ユニット属性の生成
                    mMtNetPack.UnitInfoManager.CreateUnit(addr);

                    // アドレスに対応するユニットの属性を再セット
                    unit = mMtNetPack.UnitAttributeInfo[addr];
                }
            }

            // The result may be null for an out-of-range address. Otherwise it is whatever
            // UnitAttributeInfo holds after any CreateUnit call.
            return unit;
        }

        #endregion

        #endregion
    }
}
