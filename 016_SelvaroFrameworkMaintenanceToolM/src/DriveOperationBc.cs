/*
 * Sends SV and LEV settings to the unit at a given address and reads them back. It turns the model
 * classes below into text payloads for MnetCommandsGenerator and parses the text replies returned
 * by MonManager.MultiPolling. SV state travels as bit masks: each of the 16 digital and 5 analog
 * positions is one bit, packed into hex by the MakeSv helpers when sending and unpacked with
 * shifted masks when monitoring. Each public call builds its own CommandSet and waits for the
 * polled replies; the class keeps no state beyond the shared library reference. ReleseAll chains
 * one SendSv and then one SendLev per stored LEV value to put a unit back into the unfixed state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 進相コンバータの運転操作クラス
    /// </summary>
    public class DriveOperationBc
    {
        /// <summary>
        /// 進相SVに使用するデジタルSVのSV個数
        /// </summary>
        private const int DBCSV_NUM = 16;
        /// <summary>
        /// 進相SVに使用するデジアナSVのSV個数
        /// </summary>
        private const int DANBCSV_NUM = 5;
        /// <summary>
        /// メインテナンスツールネット用のライブラリ
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack">メインテナンスツールネット用のライブラリ</param>
        public DriveOperationBc(MainteToolNetLibrary mtNetPack)
        {
            // The library is shared with the caller. Every send and monitor call here goes through
            // its MonManager, and the SV calls also read UnitAttributeInfo for the unit's
            // KisyuCode.
            this._mtNetPack = mtNetPack;
        }

        /// <summary>
        /// 進相SVのSV送信
        /// </summary>
        /// <param name="drvOperateBcSvSend">送信データを格納したモデル</param>
        /// <param name="svmFilter">対象となるSVMフィルター</param>
        /// <returns></returns>
        public bool SendSv(DriveOperationBcSvModel drvOperateBcSvSend, int svmFilter)
        {
            // Starts as false, so an empty response set from MultiPolling is reported as failure.
            bool result = false;
            // 送信アドレスの取得
            int tempSendAddress = drvOperateBcSvSend.ToAddress;
            // 送信コマンド生成
            string tempCommand = this.CreateSvSendCommand(drvOperateBcSvSend, svmFilter);

            // BCSVSコマンドをセットする
            CommandSet tempCmdSet = new CommandSet();
            // BcSvSet wraps the already formatted payload for the address. CreateSvSendCommand
            // must run before it because the payload depends on the unit attributes and the
            // filter.
            tempCmdSet.Add(MnetCommandsGenerator.BcSvSet(tempSendAddress, tempCommand));

            // 送受信実施
            CommandSet tempResponseSet = this._mtNetPack.MonManager.MultiPolling(tempCmdSet);

            // 正常応答なら成功、else失敗にする
            for (int i = 0; i < tempResponseSet.Count; i++)
            {
                List<string> tempResponse = new List<string>();
                tempResponse.Clear();
                // Reply strings are copied as received; only the first one of each entry is
                // examined below.
                for (int j = 0; j < tempResponseSet[i].ResponseCommands.Count; j++)
                {
                    // 区切り文字(¥r)を取り除いた文字列を作成
                    tempResponse.Add(tempResponseSet[i].ResponseCommands[j]);
                }
                if (tempResponse.Count > 0)
                {
                    if (tempResponse[0] != null && tempResponse[0].Length > 0)
                    {
                        // Strings.Mid is 1-based, so start 5 with length 2 reads the 0-based
                        // characters 4 and 5. A reply carrying FIX_CANCEL there is a refusal, and
                        // any other non-empty reply counts as success.
                        if (Strings.Mid(tempResponse[0], 5, 2) == Communication.FIX_CANCEL)
                        {
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                    }
                    else
                    {
                        // A null or empty first reply is treated the same as a refusal.
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            // Each loop pass overwrites result, so when there are several response entries only
            // the last one decides the return value.
            return result;
        }

        /// <summary>
        /// 進相SVのSV監視
        /// </summary>
        /// <param name="drvOperateBcSvMonitor">監視データを格納したモデル</param>
        /// <returns></returns>
        public DriveOperationBcSvModel MonitorSv(DriveOperationBcSvModel drvOperateBcSvMonitor)
        {
            // 監視アドレスの取得
            int tempMonitorAddress = drvOperateBcSvMonitor.ToAddress;

            CommandSet tempCmdSet = new CommandSet();
            tempCmdSet.RequestID = "";
            // The monitor request carries the unit's KisyuCode looked up by address, so
            // UnitAttributeInfo must already hold an entry for ToAddress.
            tempCmdSet.Add(MnetCommandsGenerator.BcSvMonReq(tempMonitorAddress, this._mtNetPack.UnitAttributeInfo[tempMonitorAddress].KisyuCode));

            // 送受信実施
            CommandSet tempResponseset = this._mtNetPack.MonManager.MultiPolling(tempCmdSet);

            // A fresh model is returned instead of the argument. If MultiPolling returns no
            // entries, it comes back with IsMonitorSuccsess false, ToAddress 0, and every flag and
            // value at its array default of UnFix or OFF.
            DriveOperationBcSvModel data = new DriveOperationBcSvModel();

            for (int i = 0; i < tempResponseset.Count; i++)
            {
                // The address is taken from the reply entry, not from the request.
                data.ToAddress = tempResponseset[i].SendAddress;
                // 監視用のデータを一時格納
                List<string> tempResponse = new List<string>();
                tempResponse.Clear();
                for (int j = 0; j < tempResponseset[i].ResponseCommands.Count; j++)
                {
                    // 区切り文字(¥r)を取り除いた文字列を作成
                    tempResponse.Add(tempResponseset[i].ResponseCommands[j]);
                }
                // Thirty characters is the minimum needed for the last field read, Substring(28,
                // 2). A shorter reply marks the monitor as failed and leaves the arrays at their
                // defaults.
                if (tempResponse.Count > 0 && tempResponse[0].Length >= 30)
                {
                    //DigitalSV             
                    string abcSvFlag = tempResponse[0].Substring(8, 2);         // AB-C-SV-Flag
                    // The fields sit at fixed offsets: 2 hex digits of AB-C flag, 4 digits (16
                    // bits) each for the A, B, C and D masks, then 2 digits each for the M flag
                    // and the M value.
                    string svA_Flag = tempResponse[0].Substring(10, 4);         // SV-A-Flag
                    string mSvFlag = tempResponse[0].Substring(14, 2);          // M-SV-Flag
                    string svB_Flag = tempResponse[0].Substring(16, 4);         // SV-B-Flag
                    string svC_Flag = tempResponse[0].Substring(20, 4);         // SV-C-Flag
                    string svD_Flag = tempResponse[0].Substring(24, 4);         // SV-D-Flag
                    string svMValueStr = tempResponse[0].Substring(28, 2);      // SV-M-Value

                    // Bit n of each mask maps to array index n. For example, an SV-A-Flag of 0005
                    // sets svABCFlag[0] and [2] to Fixed and the rest to UnFix, unless the AB-C
                    // flag equals FIX_CANCEL, which forces every entry to UnFix.
                    for (int index = 0; index < DBCSV_NUM; index++)
                    {
                        //フラグがFIXか未判定の場合、UnFixにしたい
                        if (abcSvFlag == Communication.FIX_CANCEL)
                        {
                            data.svABCFlag[index] = DriveOperationBcSvModel.Flag.UnFix;
                        }
                        //他の場合は、そのまま
                        else if (((int)Conversion.Val(Communication.HEX_PREFIX + svA_Flag) & (0x1 << index)) != 0)
                        {
                            data.svABCFlag[index] = DriveOperationBcSvModel.Flag.Fixed;
                        }
                        else
                        {
                            data.svABCFlag[index] = DriveOperationBcSvModel.Flag.UnFix;
                        }
                        // svAValue, svBValue and svCValue are filled from the fields labelled
                        // SV-B, SV-C and SV-D. The value bits are decoded even when the AB-C flag
                        // cancels the fix flags.
                        if (((int)Conversion.Val(Communication.HEX_PREFIX + svB_Flag) & (0x1 << index)) != 0)
                        {
                            data.svAValue[index] = DriveOperationBcSvModel.SvValue.ON;
                        }
                        else
                        {
                            data.svAValue[index] = DriveOperationBcSvModel.SvValue.OFF;
                        }
                        if (((int)Conversion.Val(Communication.HEX_PREFIX + svC_Flag) & (0x1 << index)) != 0)
                        {
                            data.svBValue[index] = DriveOperationBcSvModel.SvValue.ON;
                        }
                        else
                        {
                            data.svBValue[index] = DriveOperationBcSvModel.SvValue.OFF;
                        }
                        if (((int)Conversion.Val(Communication.HEX_PREFIX + svD_Flag) & (0x1 << index)) != 0)
                        {
                            data.svCValue[index] = DriveOperationBcSvModel.SvValue.ON;
                        }
                        else
                        {
                            data.svCValue[index] = DriveOperationBcSvModel.SvValue.OFF;
                        }
                    }

                    //AnalogSV             
                    for (int index = 0; index < DANBCSV_NUM; index++)
                    {
                        //フラグがFIXか未判定の場合、UnFixにしたい
                        if (abcSvFlag == Communication.FIX_CANCEL)
                        {
                            data.svMFlag[index] = DriveOperationBcSvModel.Flag.UnFix;
                        }
                        //他の場合は、そのまま
                        else if (((int)Conversion.Val(Communication.HEX_PREFIX + mSvFlag) & (0x1 << index)) != 0)
                        {
                            // Only bits 0 to 4 of the 2-digit M fields are read, one per analog
                            // SV. For example, an M-SV-Flag of 12 (binary 10010) fixes svMFlag[1]
                            // and [4] when the AB-C flag is not FIX_CANCEL.
                            data.svMFlag[index] = DriveOperationBcSvModel.Flag.Fixed;
                        }
                        else
                        {
                            data.svMFlag[index] = DriveOperationBcSvModel.Flag.UnFix;
                        }
                        if (((int)Conversion.Val(Communication.HEX_PREFIX + svMValueStr) & (0x1 << index)) != 0)
                        {
                            data.svMValue[index] = DriveOperationBcSvModel.SvValue.ON;
                        }
                        else
                        {
                            data.svMValue[index] = DriveOperationBcSvModel.SvValue.OFF;
                        }
                    }
                    // Conversion.Val does not reject malformed digits, so this flag only means the
                    // reply was long enough to parse.
                    data.IsMonitorSuccsess = true;
                }
                else
                {
                    data.IsMonitorSuccsess = false;
                }
            }
            // With several response entries, later entries overwrite the arrays and the address,
            // so the last entry wins.
            return data;
        }

        /// <summary>
        /// 進相LEVの送信
        /// </summary>
        /// <param name="drvOperateBcLevSend">送信データを格納したモデル</param>
        /// <returns></returns>
        public bool SendLev(DriveOperationBcLevModel drvOperateBcLevSend)
        {
            bool result = false;

            // 送信アドレスの取得
            int tempSendAddress = drvOperateBcLevSend.ToAddress;

            string tempLevNo = drvOperateBcLevSend.LevNo.ToString(Communication.DIGIT_2);
            string tempLevDummy = Communication.DIGIT_2;
            string tempLevStepHex = drvOperateBcLevSend.LevStep.ToString(Communication.DIGIT_4);
            string tempLevFixFlag;
            // Only Fixed sends FIX_EFFECT; UnFix and its alias Off send FIX_CANCEL.
            if (drvOperateBcLevSend.LevFlag == DriveOperationBcLevModel.Flag.Fixed)
            {
                tempLevFixFlag = Communication.FIX_EFFECT;
            }
            else
            {
                tempLevFixFlag = Communication.FIX_CANCEL;
            }
            // The payload is the LEV number formatted with DIGIT_2, the DIGIT_2 constant itself as
            // a filler, the step formatted with DIGIT_4, and the fix flag, concatenated with no
            // separators in that order.
            string tempCommand = string.Concat(tempLevNo, tempLevDummy, tempLevStepHex, tempLevFixFlag);

            // BCSVSコマンドをセットする
            CommandSet tempCmdSet = new CommandSet();
            tempCmdSet.Add(MnetCommandsGenerator.BcLevSet(tempSendAddress, tempCommand));

            // 送受信実施
            CommandSet tempResponseSet = this._mtNetPack.MonManager.MultiPolling(tempCmdSet);

            // 正常応答なら成功、else失敗にする
            for (int i = 0; i < tempResponseSet.Count; i++)
            {
                List<string> tempResponse = new List<string>();
                tempResponse.Clear();
                for (int j = 0; j < tempResponseSet[i].ResponseCommands.Count; j++)
                {
                    // 区切り文字(¥r)を取り除いた文字列を作成
                    tempResponse.Add(tempResponseSet[i].ResponseCommands[j]);
                }
                if (tempResponse.Count > 0)
                {
                    // Success requires the 0-based characters 4 and 5 of the first reply to equal
                    // the DIGIT_2 constant; unlike SendSv, any other value is failure.
                    if (Strings.Mid(tempResponse[0], 5, 2) == Communication.DIGIT_2)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            // As in SendSv, the last response entry decides the result.
            return result;
        }

        /// <summary>
        /// 進相LEVの監視
        /// </summary>
        /// <param name="drvOperateBcLevMonitor">監視データを格納したモデル</param>
        /// <returns>監視データ</returns>
        public DriveOperationBcLevModel MonitorLev(DriveOperationBcLevModel drvOperateBcLevMonitor)
        {
            // 監視アドレスの取得
            int tempMonitorAddress = drvOperateBcLevMonitor.ToAddress;

            CommandSet tempCmdSet = new CommandSet();
            tempCmdSet.RequestID = "";
            // Only the address and the LEV number are sent; the argument's step and flag are
            // ignored.
            tempCmdSet.Add(MnetCommandsGenerator.BcLevMonReq(tempMonitorAddress, drvOperateBcLevMonitor.LevNo));

            // 送受信実施
            CommandSet tempResponseset = this._mtNetPack.MonManager.MultiPolling(tempCmdSet);

            DriveOperationBcLevModel data = new DriveOperationBcLevModel();

            for (int i = 0; i < tempResponseset.Count; i++)
            {
                data.ToAddress = tempResponseset[i].SendAddress;
                // 監視用のデータを一時格納
                List<string> tempResponse = new List<string>();
                tempResponse.Clear();
                for (int j = 0; j < tempResponseset[i].ResponseCommands.Count; j++)
                {
                    // 区切り文字(¥r)を取り除いた文字列を作成
                    tempResponse.Add(tempResponseset[i].ResponseCommands[j]);
                }
                // Fourteen characters cover the last field read, Substring(12, 2).
                if (tempResponse.Count > 0 && tempResponse[0].Length >= 14)
                {
                    //Lev-NO
                    data.LevNo = (int)Conversion.Val(Communication.HEX_PREFIX + tempResponse[0].Substring(4, 2));
                    // IsValid marks a reply for a different LEV than the one requested, for
                    // example LEV 3 returned when LEV 2 was asked for. The other fields are still
                    // filled in and IsMonitorSuccess is still set to true.
                    if (data.LevNo == drvOperateBcLevMonitor.LevNo)
                    {
                        data.IsValid = true;
                    }
                    else
                    {
                        data.IsValid = false;
                    }
                    //Lev-Step           
                    data.LevStep = (int)Conversion.Val(tempResponse[0].Substring(8, 4));
                    // LevStep is read with Conversion.Val and no hex prefix, so its 4 characters
                    // are taken as a decimal number; for example, 0480 gives 480. The fix flag in
                    // characters 12 and 13 means Fixed only when it equals the DIGIT_2 constant.
                    if (tempResponse[0].Substring(12, 2) == Communication.DIGIT_2)
                    {
                        data.LevFlag = DriveOperationBcLevModel.Flag.Fixed;
                    }
                    else
                    {
                        data.LevFlag = DriveOperationBcLevModel.Flag.UnFix;
                    }
                    data.IsMonitorSuccess = true;                    
                }
                else
                {
                    data.IsMonitorSuccess = false;
                }
            }
            // As in MonitorSv, the last response entry wins, and with no entries IsMonitorSuccess
            // stays false.
            return data;
        }

        /// <summary>
        /// SVの送信コマンドを作成する。
        /// </summary>
        /// <param name="svSetting">送信内容を含んだ進相SVクラス</param>
        /// <param name="svmFilter">対象となるSVMフィルター</param>
        /// <returns>送信コマンド</returns>
        public string CreateSvSendCommand(DriveOperationBcSvModel svSetting, int svmFilter)
        {
            string commnd = "";

            // The command starts with the unit's KisyuCode formatted with DIGIT_1, then the
            // OC_LEV_4 constant as an unused field and the overall fix flag. The masks and values
            // that follow are appended in a fixed order, so reordering these appends changes the
            // command layout.
            commnd = this._mtNetPack.UnitAttributeInfo[svSetting.ToAddress].KisyuCode.ToString(Communication.DIGIT_1);
            // 未使用
            commnd += Communication.OC_LEV_4;

            if (svSetting.svSendFlag == DriveOperationBcSvModel.Flag.Fixed)
            {
                commnd += Communication.FIX_EFFECT;
            }
            else
            {
                commnd += Communication.FIX_CANCEL;
            }
            // Both mask helpers receive svSendFlag because a non-Fixed send turns the fix masks
            // into release masks; the filter applies only to the analog mask.
            commnd += MakeSv_ByteData(svSetting.svABCFlag, svSetting.svSendFlag);
            commnd += MakeSv_ByteData(svSetting.svMFlag, svSetting.svSendFlag, svmFilter);
            commnd += MakeSv_ByteDataAttribute(svSetting.svAValue);
            commnd += MakeSv_ByteDataAttribute(svSetting.svBValue);
            commnd += MakeSv_ByteDataAttribute(svSetting.svCValue);
            // Value masks follow as A, B and C digital and then M analog, and they are built the
            // same way whatever svSendFlag is.
            commnd += MakeSv_ByteDataAttribute_Analog(svSetting.svMValue);

            return commnd;
        }

        /// <summary>
        /// 進相コン1台分のLEV&SVを一括で解除する
        /// </summary>
        /// <param name="bcUnit">対象の進コンの情報</param>
        public void ReleseAll(DriveOperationBcRestoreUnit bcUnit)
        {
            #region SV操作

            //設定変更対象としない一時保持用のデータを作成
            DriveOperationBcSvModel sendBcSvData = new DriveOperationBcSvModel();
            
            //接続アドレスを指定
            sendBcSvData.ToAddress = bcUnit.Address;

            //DigitalSVはすべてUnFixにしておく
            for (int i = 0; i < sendBcSvData.svABCFlag.Length; i++)
            {
                // Only the fix flags are set here. The value arrays stay OFF by default, and
                // because svSendFlag is UnFix, the masks built from these all-UnFix flags are sent
                // as release masks.
                sendBcSvData.svABCFlag[i] = DriveOperationBcSvModel.Flag.UnFix;
            }

            //AnalogSVすべてUnFixにしておく
            for (int i = 0; i < sendBcSvData.svMFlag.Length; i++)
            {
                // Because svmFilter 0x1F is passed below, the analog release mask covers all 5
                // bits, and every analog SV is released by this call.
                sendBcSvData.svMFlag[i] = DriveOperationBcSvModel.Flag.UnFix;
            }

            //発停フラグはOFF
            sendBcSvData.svSendFlag = DriveOperationBcSvModel.Flag.UnFix;
            
            //SVを送信
            this.SendSv(sendBcSvData, 0x1F);

            #endregion

            #region LEV操作

            // Element i of LevValues is sent as LEV number i + 1, so an array of 4 values sends
            // LEV 1 to 4. A null LevValues throws at Length, after the SV release has already been
            // sent.
            for (int i = 0; i < bcUnit.LevValues.Length; i++)
            {
                //データ格納
                DriveOperationBcLevModel sendLevData = new DriveOperationBcLevModel();
                //接続アドレスを指定
                sendLevData.ToAddress = bcUnit.Address;
                sendLevData.LevNo = i + 1;
                sendLevData.LevStep = bcUnit.LevValues[i];
                // Each LEV is sent with its stored step and UnFix. The bool results of SendSv and
                // SendLev are discarded, so a failure is not reported to the caller.
                sendLevData.LevFlag = DriveOperationBcLevModel.Flag.UnFix; ;               
                //送信
                this.SendLev(sendLevData);
            }

            #endregion
        }

        #region"SV送信時に使用"
        /// <summary>
        /// 送信SV群(Digital)を、書式化された送信コマンドの文字列に変換
        /// </summary>        
        private string MakeSv_ByteDataAttribute(DriveOperationBcSvModel.SvValue[] signals)
        {
            // Digital values use all 16 positions, so signals must hold at least 16 elements.
            return MakeSv_ByteDataAttribute(signals, DBCSV_NUM);
        }

        /// <summary>
        /// 送信SV群(Analog)を、書式化された送信コマンドの文字列に変換
        /// </summary>        
        private string MakeSv_ByteDataAttribute_Analog(DriveOperationBcSvModel.SvValue[] signals)
        {
            // The 5 analog values fit in one byte. Substring(2, 2) keeps the third and fourth
            // characters of the formatted value, so that format must yield at least four
            // characters.
            return MakeSv_ByteDataAttribute(signals, DANBCSV_NUM).Substring(2, 2);
        }

        /// <summary>
        /// 送信SV群(Digital、Analog)を、書式化された送信コマンドの文字列に変換し16進数に変換。
        /// </summary>        
        private string MakeSv_ByteDataAttribute(DriveOperationBcSvModel.SvValue[] signals, int svMaxCount)
        {
            string targetStr = "";

            //送信コマンドは「D5D6HIJ」⇒「D6D5JIH」の順のため逆順に置ける。
            for (int index = 0; index < svMaxCount; index++)
            {
                // Each digit is inserted at position 0, so element 0 ends up as the least
                // significant binary digit. For example, ON at indices 0 and 2 out of 5 builds
                // 00101, which is value 5.
                if (signals[index] == DriveOperationBcSvModel.SvValue.ON)
                {
                    targetStr = targetStr.Insert(0, Communication.SV_1);
                }
                else
                {
                    targetStr = targetStr.Insert(0, Communication.SV_0);
                }
            }

            //2進数を16進数に変換
            targetStr = String.Format(Communication.DIGIT_2, Convert.ToInt32(targetStr, 2));
            // Convert.ToInt32 with base 2 accepts only 0 and 1 digits, at most 32 of them, so the
            // 16 or 5 positions always fit.
            return targetStr;
        }

        /// <summary>
        /// 送信SV群(制御ON.OFF)を、書式化された送信コマンドの文字列に変換し16進数に変換。
        /// </summary>
        private string MakeSv_ByteData(DriveOperationBcSvModel.Flag[] fixSignals, DriveOperationBcSvModel.Flag sendSignal)
        {
            // The 16 digital fix flags become a hex mask in which bit n is set when the flag at
            // index n is Fixed.
            string targetStr = MakeSv_ByteData(fixSignals, DBCSV_NUM);

            //開放送信の場合は取消し制御フラグを逆にする。
            if (sendSignal != DriveOperationBcSvModel.Flag.Fixed)
            {
                // For a release send, the mask is replaced by the FIX_RELEASE value parsed as hex
                // minus the fix mask, and the difference is reformatted with DIGIT_2.
                targetStr = String.Format(Communication.DIGIT_2, (Convert.ToInt32(Communication.FIX_RELEASE, 16)) - (Convert.ToInt32(targetStr, 16)));
            }

            return targetStr;

        }

        /// <summary>
        /// 送信SV群(制御ON.OFF)を、書式化された送信コマンドの文字列に変換し16進数に変換。
        /// </summary>
        private string MakeSv_ByteData(DriveOperationBcSvModel.Flag[] fixSignals, DriveOperationBcSvModel.Flag sendSignal, int svmFilter)
        {
            // Only the 5 analog flags are packed, and Substring(2, 2) keeps the third and fourth
            // characters of the formatted mask, as in the analog value helper.
            string targetStr = MakeSv_ByteData(fixSignals, DANBCSV_NUM).Substring(2, 2);

            //開放送信の場合は取消し制御フラグを逆にする。
            if (sendSignal != DriveOperationBcSvModel.Flag.Fixed)
            {
                int fixFlagInt = Convert.ToInt32(targetStr, 16);
                int mask = 0x1F;    //下位5bitで有効ビットが構成される
                // A release inverts the mask within 5 bits and then keeps only the bits set in
                // svmFilter. For example, Fixed at indices 0 and 2 gives 00101, which inverts to
                // 11010 (26), and with filter 0x0F the sent mask is 01010 (10). On a Fixed send
                // the filter is not applied.
                targetStr = String.Format(Communication.DIGIT_2, (~fixFlagInt & mask & svmFilter));
            }

            return targetStr;
        }
        #endregion

        #region"LEV送信時・SV送信時に使用"
        /// <summary>
        /// 送信SV群(Digital,Analog共用)を、書式化された送信コマンドの文字列に変換し16進数に変換。
        /// </summary>
        private string MakeSv_ByteData(DriveOperationBcSvModel.Flag[] signals, int svMaxCount)
        {
            string targetStr = "";

            //送信コマンドは「D5D6HIJ」⇒「D6D5JIH」の順のため逆順に置ける。
            for (int index = 0; index < svMaxCount; index++)
            {
                if (signals[index] == DriveOperationBcSvModel.Flag.Fixed)
                {
                    targetStr = targetStr.Insert(0, Communication.SV_1);
                }
                else
                {
                    targetStr = targetStr.Insert(0, Communication.SV_0);
                }
            }

            //2進数を16進数に変換
            targetStr = String.Format(Communication.DIGIT_2, Convert.ToInt32(targetStr, 2));
            // Uses the same bit packing as MakeSv_ByteDataAttribute, with Fixed counting as a set
            // bit and index 0 as the lowest bit.
            return targetStr;
        }
        #endregion

    }


    /// <summary>
    /// 進コンSVの送信モデル
    /// </summary>
    public class DriveOperationBcSvModel
    {
        /// <summary>
        /// デジタルSVの数
        /// </summary>
        private const int DBCSV_NUM = 16;
        /// <summary>
        /// デジアナSVの数
        /// </summary>
        private const int DANBCSV_NUM = 5;

        /// <summary>
        /// フラグの定義
        /// </summary>
        public enum Flag
        {
            /// <summary>
            /// 未定義の状態
            /// </summary>
            UnFix = 0,
            /// <summary>
            /// ON
            /// </summary>
            Fixed = 1,
            // 運転操作画面での呼び名
            On = Fixed,
            /// <summary>
            /// On and Off are aliases with the same values as Fixed and UnFix, so either spelling
            /// compares equal.
            /// </summary>
            Off = UnFix,
        }
        /// <summary>
        /// SV値の定義
        /// </summary>
        public enum SvValue
        {
            /// <summary>
            /// オフの状態
            /// </summary>
            OFF = 0,
            /// <summary>
            /// オンの状態
            /// </summary>
            ON = 1,
            // 運転操作画面での呼び名
            On = ON,
            /// <summary>
            /// On and Off share the values of ON and OFF, so code may use either spelling.
            /// </summary>
            Off = OFF,
        }
        /// <summary>
        /// 送信アドレス
        /// </summary>
        public int ToAddress;
        /// <summary>
        /// Aデジアナ
        /// </summary>
        public SvValue[] svAValue = new SvValue[DBCSV_NUM];
        /// <summary>
        /// Bデジアナ
        /// </summary>
        public SvValue[] svBValue = new SvValue[DBCSV_NUM];
        /// <summary>
        /// Cデジアナ
        /// </summary>
        public SvValue[] svCValue = new SvValue[DBCSV_NUM];
        /// <summary>
        /// Mデジアナ
        /// </summary>
        public SvValue[] svMValue = new SvValue[DANBCSV_NUM];
        /// <summary>
        /// ABCフラグ
        /// </summary>
        public Flag[] svABCFlag = new Flag[DBCSV_NUM];
        /// <summary>
        /// Mフラグ
        /// </summary>
        public Flag[] svMFlag = new Flag[DANBCSV_NUM];
        /// <summary>
        /// 送信フラグ
        /// </summary>
        public Flag svSendFlag;
        /// <summary>
        /// 監視成功か
        /// </summary>
        public bool IsMonitorSuccsess;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DriveOperationBcSvModel()
        {
        }

        /// <summary>
        /// 固定動作のSVを含んでいるかを判断
        /// </summary>
        /// <returns></returns>
        public bool HasFixedSv()
        {
            // HasFixedSv and HasUnfixSv are not opposites. A model with both kinds of flags
            // returns true from each, and a new model, whose arrays default to UnFix, returns true
            // only from HasUnfixSv.
            return this.HasSvEspecially(Flag.Fixed);
        }

        /// <summary>
        /// 未定義動作のSVを含んでいるかを判断
        /// </summary>
        /// <returns></returns>
        public bool HasUnfixSv()
        {
            return this.HasSvEspecially(Flag.UnFix);
        }

        /// <summary>
        /// 指定の動作のSVを含んでいるかを判断
        /// </summary>
        /// <param name="targetFlag">判定対象の制御状態</param>
        /// <returns>指定のSVを含んでいるかを示すフラグ</returns>
        private bool HasSvEspecially(Flag targetFlag)
        {
            // Scans both full arrays without stopping at the first match. The loop bounds of 16
            // and 5 rely on the arrays keeping their initial lengths.
            bool hasSv = false;

            //ABC_SVには、指定の状態のSVが含まれているか
            for (int i = 0; i < DBCSV_NUM; i++)
            {
                if (this.svABCFlag[i] == targetFlag)
                {
                    hasSv = true;
                }
            }       
            //M_SVには、指定の状態のSVが含まれているか
            for (int i = 0; i < DANBCSV_NUM; i++)
            {
                if (this.svMFlag[i] == targetFlag)
                {
                    hasSv = true;
                }
            }
            return hasSv;
        }
    }

    /// <summary>
    /// 進相LEVの送信モデル
    /// </summary>
    public class DriveOperationBcLevModel
    {
        /// <summary>
        /// フラグの定義
        /// </summary>
        public enum Flag
        {
            /// <summary>
            /// 未定義の状態
            /// </summary>
            UnFix = 0,
            /// <summary>
            /// 開度固定
            /// </summary>
            Fixed = 1,
            // 運転操作画面での呼び名
            On = Fixed,
            /// <summary>
            /// These are aliases of Fixed and UnFix; SendLev compares only against Fixed, so On
            /// behaves exactly like Fixed.
            /// </summary>
            Off = UnFix,
        }
        /// <summary>
        /// 送信アドレス
        /// </summary>
        public int ToAddress;
        /// <summary>
        /// LEVの選択
        /// </summary>
        public int LevNo;
        /// <summary>
        /// 制御値
        /// </summary>
        public int LevStep;
        /// <summary>
        /// 制御状態
        /// </summary>
        public Flag LevFlag;
        /// <summary>
        /// 監視成功か
        /// </summary>
        public bool IsMonitorSuccess;
        /// <summary>
        /// 監視有効な値か
        /// </summary>
        public bool IsValid;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DriveOperationBcLevModel()
        {
        }
    }

    /// <summary>
    /// 芯線診断を復帰するために必要な情報
    /// </summary>
    public class DriveOperationBcRestoreUnit
    {
        /// <summary>
        /// 進コンのアドレス
        /// </summary>
        public int Address;
        /// <summary>
        /// LEVの値配列
        /// </summary>
        public int[] LevValues;
    }
}
