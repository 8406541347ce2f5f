/*
 * Decodes MNet reply strings for interlock control, old-format pairing, remote-controller status,
 * unit-function and firmware-update monitor requests into models, flags and numbers. Each method
 * wraps the reply in an MnetCommand, upper-casing it first in most methods. It then confirms the
 * reply type against a MnetRecieveCommands constant, using HD+CM, a text prefix or CheckResponse,
 * and only after that reads numbered operands from cmd.OP. A bool result of true means the reply
 * type matched, even when the device answered NG. A MnetCommandAnalyzerResult separates OK,
 * NG_NoAnswer and NG_BadAnswer. The methods share no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// MNetコマンド文字列解析クラス
    /// </summary>
    internal static partial class MnetCommandsAnalyzer
    {
        /// <summary>
        /// MNET優先監視要求コマンド解析メソッド
        /// </summary>
        public static bool InterlockIntervalMonRes(string rcvCmdStr, out int? interval)
        {
            //型に対しNullを代入することを許可するために構造体Nullable<T>を使用。
            interval = 0;

            // A null reply returns false with interval still 0, so callers must check the return
            // value before using interval.
            if (rcvCmdStr == null) return false;

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            // Only the header plus command code decide whether this reply answers this request;
            // any other reply returns false without reading OP.
            if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockIntervalMon)
            {
                // OP[1] carries the OK/NG answer. On NG, interval becomes null but true is still
                // returned, so true with null means the device refused, while false means the
                // reply was of another type.
                if (cmd.OP[1] == MnetCommand.Response.OK)
                {
                    // OP[2] and OP[3] are joined and read by Val without the table1 prefix used
                    // elsewhere, so they are taken as decimal digits; e.g. "00" and "30" give
                    // "0030", which becomes 30.
                    interval = (int)Microsoft.VisualBasic.Conversion.Val(
                                    string.Format("{0}{1}", cmd.OP[2], cmd.OP[3]));
                }
                else   //NG
                {
                    interval = null;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// MNET連動制御条件監視要求コマンド解析メソッド
        /// </summary>
        public static bool MNetInterlockOperationMonRes(string rcvCmdStr, ValueDisplayTypeModel.TempDisplayType currentType, out InterlockOperationModel interlockOpe)
        {
            //型に対しNullを代入することを許可
            interlockOpe = null;

            // On null input interlockOpe stays null and false is returned.
            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockMNetOperationMon)
            {
                // In this reply the OK/NG answer sits in OP[2]. On NG, interlockOpe stays null
                // while true is returned, so callers must null-check the model even after a true
                // result.
                if (cmd.OP[2] == MnetCommand.Response.OK)
                {
                    //構造体を生成後、パラメータをセットする。
                    interlockOpe = new InterlockOperationModel();

                    // Numeric fields use the same pattern: the operand prefixed with
                    // MnetCommand.table1 is converted by Val and truncated to int. OP[5] is not
                    // read by this method.
                    interlockOpe.SendInterval = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[3]);
                    interlockOpe.InterlockAddress = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[4]);
                    interlockOpe.DetectionChNumber = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[6]);
                    interlockOpe.Condition = InterlockOperationModel.ParseInterlockConditionHexCode(cmd.OP[7]);
                    // ParseThresholdSettingHexCode decodes OP[8] into a pair; element 0 is the
                    // upper setting and element 1 the lower, and the operand is decoded once for
                    // each.
                    interlockOpe.UpperThresholdSetting = InterlockOperationModel.ParseThresholdSettingHexCode(cmd.OP[8])[0];
                    interlockOpe.LowerThresholdSetting = InterlockOperationModel.ParseThresholdSettingHexCode(cmd.OP[8])[1];
                    // MeasCategory and both threshold settings must be assigned before the
                    // threshold parses below, because those calls take them along with
                    // currentType; moving these lines later would pass default values. The upper
                    // threshold spans OP[10]+OP[11] and the lower OP[12]+OP[13].
                    interlockOpe.MeasCategory = EnvMcUtility.ParseCommonUnitCode(cmd.OP[9]);
                    interlockOpe.UpperThreshold = InterlockOperationModel.ParseThresholdBcdCode(cmd.OP[10] + cmd.OP[11], interlockOpe.UpperThresholdSetting, currentType, interlockOpe.MeasCategory);
                    interlockOpe.LowerThreshold = InterlockOperationModel.ParseThresholdBcdCode(cmd.OP[12] + cmd.OP[13], interlockOpe.LowerThresholdSetting, currentType, interlockOpe.MeasCategory);
                    // The differential occupies OP[14] alone and is converted with the same
                    // display type and measurement category as the thresholds.
                    interlockOpe.Differential = InterlockOperationModel.ParseDifferentialBcdCode(cmd.OP[14], currentType, interlockOpe.MeasCategory);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// MNET連動制御命令個数/命令監視要求コマンド解析メソッド
        /// </summary>
        public static bool InterlockOperationCmdMonRes(string rcvCmdStr, out InterlockOperationCmdModel interlockOpeCmd)
        {
            // The model is created before the null check, so the out value is non-null even when
            // false is returned; its fields then keep their defaults.
            interlockOpeCmd = new InterlockOperationCmdModel();

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            // No OK/NG operand is checked here; any reply with the matching header is parsed.
            if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockOperationCmdMon)
            {
                // OP[5] holds the operand count, and OP[6] and OP[7] hold the HD and CM of the
                // carried command. Category is derived from their concatenation.
                interlockOpeCmd.OperandCount = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[5]);
                interlockOpeCmd.HD = cmd.OP[6];
                interlockOpeCmd.CM = cmd.OP[7];
                interlockOpeCmd.Category = InterlockOperationCmdModel.ParseMnetCmdHdCmStr(cmd.OP[6] + cmd.OP[7]);
                // MnetCmd keeps the upper-cased reply from the fifteenth character onward;
                // Substring throws ArgumentOutOfRangeException if the text is shorter than 14
                // characters.
                interlockOpeCmd.MnetCmd = rcvCmdStr.ToUpper().Substring(14);

                return true;
            }

            return false;
        }

        /// <summary>
        /// MNET異常信号検出条件設定時計/試験実施要求コマンド解析メソッド
        /// </summary>
        public static bool InterlockErrorReportSettingMonRes(string rcvCmdStr)
        {

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            // This method only confirms the reply type. ErrorReportSettingMonRes decodes the
            // operands of replies with the same InterlockErrorReportSettingMon code.
            if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockErrorReportSettingMon)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// MNET接点付き連動制御条件監視要求コマンド解析メソッド
        /// </summary>
        public static bool InterlockContactOperationMonRes(string rcvCmdStr)
        {

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            // Only the reply type is confirmed here. InterlockContactRunMonRes decodes the
            // operands of the same InterlockContactOperationMon reply.
            if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockContactOperationMon)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 旧形式ペア設定機能対応温湿度センサ運転時間帯設定監視要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns>コマンド解析結果</returns>
        public static bool OldMeasMcTimeZoneSettingMonRes(string rcvCmdStr)
        {

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            // This overload only confirms the reply type. The overload taking a TimeZoneModel
            // matches the same code and reads the start and end times.
            if (cmd.HD + cmd.CM == MnetRecieveCommands.OldMeasMcTimeZoneSettingMon)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 旧形式ペア設定機能対応センサ入力ハード種類設定監視要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <param name="ioType">IO種類</param>
        /// <param name="unitTypeCode">単位種類コード</param>
        /// <param name="tebleNo">テーブル番号</param>
        /// <param name="unitCode">単位コード</param>
        /// <returns>コマンド解析結果</returns>
        public static bool OldEnvMcIOTypeMonRes(string rcvCmdStr, out int ioType, out int unitTypeCode, out int tebleNo, out int unitCode)
        {
            // All four outputs are zeroed first, so they read 0 after a null or mismatched reply.
            ioType = 0;
            unitTypeCode = 0;
            tebleNo = 0;
            unitCode = 0;

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            // This matches OldMcIOClassificationMon, the same reply code that
            // OldMcIOClassificationMonRes decodes. Here OP[2], OP[3], OP[4] and OP[6] are read as
            // plain integers, and OP[5] is not read.
            if (cmd.HD + cmd.CM == MnetRecieveCommands.OldMcIOClassificationMon)
            {
                ioType = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[2]);
                unitTypeCode = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[3]);
                tebleNo = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[4]);
                unitCode = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[6]);

                return true;
            }

            return false;
        }

        /// <summary>
        /// 旧形式ペア設定機能対応PUL監視要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <param name="connectDeviceSetting">接続設備計測監視モデル</param>
        /// <returns></returns>
        public static bool OldMcIOClassificationMonRes(string rcvCmdStr, ref ConnectDeviceModel connectDeviceSetting)
        {

            // connectDeviceSetting is passed by ref and written field by field, so the caller must
            // supply a non-null model. On null or mismatched input it is left untouched and keeps
            // its earlier values.
            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (cmd.HD + cmd.CM == MnetRecieveCommands.OldMcIOClassificationMon)
            {
                // a相、c相、使用しないの判定
                // if/else: the codes are read at run time, not constants
                if (cmd.OP[2] == MnetCommand.apulse)
                {
                    connectDeviceSetting.IOClassification = ConnectDeviceModel.IoClassification.aPulse;
                }
                else if (cmd.OP[2] == MnetCommand.cpulse)
                {
                    connectDeviceSetting.IOClassification = ConnectDeviceModel.IoClassification.cPulse;
                }
                else if (cmd.OP[2] == MnetCommand.noConnect)
                {
                    connectDeviceSetting.IOClassification = ConnectDeviceModel.IoClassification.NoConnect;
                }
                else
                {
                    // Any OP[2] value other than the three recognized codes falls back to NoUse.
                    connectDeviceSetting.IOClassification = ConnectDeviceModel.IoClassification.NoUse;
                }
                
                // デバイス分類コードに変換
                connectDeviceSetting.DeviceClassification = connectDeviceSetting.ParseDeviceClassificationCode(cmd.OP[3]);

                // PUL値の取得
                int pul = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[4]);
                // PulseValue joins a whole part and hundredths: OP[4]=12 and OP[5]=34 give 12 +
                // 34/100 = 12.34. The cast to double before dividing keeps integer division from
                // dropping the fraction.
                int pulperthousand = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[5]);
                connectDeviceSetting.PulseValue = (pul + (double)pulperthousand / 100);

                // The unit is decoded by the model's own ParseUnitCode from OP[6].
                connectDeviceSetting.Unit = connectDeviceSetting.ParseUnitCode(cmd.OP[6]);
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// 旧形式ペア設定機能対応温湿度センサ運転時間帯設定監視要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCmdStr">受信文字列</param>
        /// <param name="timeZone">時間帯設定モデル</param>
        /// <returns>コマンド解析結果</returns>
        public static bool OldMeasMcTimeZoneSettingMonRes(string rcvCmdStr, ref TimeZoneModel timeZone)
        {

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (cmd.HD + cmd.CM == MnetRecieveCommands.OldMeasMcTimeZoneSettingMon)
            {
                // StartTime takes hours from OP[3] and minutes from OP[4], and EndTime takes them
                // from OP[5] and OP[6], with seconds fixed at 0. Val reads them as decimal, e.g.
                // "08" and "30" give 8:30. TimeSpan carries hours of 24 or more into days.
                timeZone.StartTime = new TimeSpan((int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[3]), (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[4]), 0);
                timeZone.EndTime = new TimeSpan((int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[5]), (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[6]), 0);

                return true;
            }

            return false;
        }

        /// <summary>
        /// MNET監視点運転優先機能設定モード状態監視要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="interlockOpe"></param>
        /// <returns></returns>
        public static bool InterlockRunModeMonRes(string rcvCmdStr, out InterlockRunModeModel interlockOpe)
        {
            //型に対しNullを代入を許可
            interlockOpe = new InterlockRunModeModel();
            
            // 先方からの受信がなくても情報を表示する（優先機能の設定状態は空いているかどうかの判定にも使用しているので）
            for (int i = 1; i <= 6; i++)
            {
                // The defaults are written before the null check, so the caller gets all-true
                // flags for indexes 1 to 6 even when no reply was parsed; index 0 is never
                // written. Both arrays must accept index 6.
                interlockOpe.ProhibitionCmdEnabled[i] = true;
                interlockOpe.OperationInAbnormalPermitted[i] = true;
            }

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockOperationModeMon)
            {
                
                // Operands OP[1] to OP[6] map one-to-one onto array indexes 1 to 6.
                for (int i = 1; i <= 6; i++)
                {
                    int hex = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[i]);
                    // Bit 0 set turns ProhibitionCmdEnabled off, the inverse of bit 1, which turns
                    // OperationInAbnormalPermitted on. For example, a value of 3 gives false and
                    // true, while 0 gives true and false.
                    if ((hex & 1) == 1)
                    {
                        interlockOpe.ProhibitionCmdEnabled[i] = false;
                    }
                    else
                    {
                        interlockOpe.ProhibitionCmdEnabled[i] = true;
                    }

                    if ((hex & 2) == 2)
                    {
                        interlockOpe.OperationInAbnormalPermitted[i] = true;
                    }
                    else
                    {
                        interlockOpe.OperationInAbnormalPermitted[i] = false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// MNET異常信号検出条件設定モード状態状態監視要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="interlockOpe"></param>
        /// <returns></returns>
        public static bool ErrorReportSettingMonRes(string rcvCmdStr, out ErrorReportSettingModel interlockOpe)
        {
            //型に対しNullを代入を許可
            interlockOpe = new ErrorReportSettingModel();

            // 先方からの受信がなくても情報を表示する（優先機能の設定状態は空いているかどうかの判定にも使用しているので）
            for (int i = 1; i <= 6; i++)
            {
                // All six outputs default to true before any parsing, so a null or mismatched
                // reply still leaves them enabled.
                interlockOpe.OperationAbnormalityOutput[i] = true;
            }

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockErrorReportSettingMon)
            {

                for (int i = 1; i <= 6; i++)
                {
                    int hex = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[i]);
                    // Only bit 0 is tested, so a value of 2 gives false and a value of 3 gives
                    // true.
                    if ((hex & 1) == 1)
                    {
                        interlockOpe.OperationAbnormalityOutput[i] = true;
                    }
                    else
                    {
                        interlockOpe.OperationAbnormalityOutput[i] = false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// MNET接点付き連動制御条件監視要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="address"></param>
        /// <param name="currentType"></param>
        /// <param name="interlockOpe"></param>
        /// <returns></returns>
        public static bool InterlockContactRunMonRes(string rcvCmdStr, int address, ValueDisplayTypeModel.TempDisplayType currentType, out MNetInterlockOperationModel interlockOpe)
        {
            //型に対しNullを代入を許可
            interlockOpe = null;

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockContactOperationMon)
            {
                // On NG in OP[2], interlockOpe stays null while true is returned.
                if (cmd.OP[2] == MnetCommand.Response.OK)
                {
                    //構造体を生成後、パラメータをセットする。
                    interlockOpe = new MNetInterlockOperationModel();

                    interlockOpe.InterlockChNo = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[4]);
                    // The address comes from the caller's argument, not from the reply; OP[3] is
                    // not read.
                    interlockOpe.InterlockAddress = address;
                    // OP[5] is stored as an integer in InterlockOutputText.
                    interlockOpe.InterlockOutputText = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[5]);
                    interlockOpe.DetectionChNumber = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[6]);
                    interlockOpe.Condition = MNetInterlockOperationModel.ParseInterlockConditionHexCode(cmd.OP[7]);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// MNET連動制御命令運転監視要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="currentType"></param>
        /// <param name="interlockOpe"></param>
        /// <returns></returns>
        public static bool MNetInterlockRunOperationMonRes(string rcvCmdStr, ValueDisplayTypeModel.TempDisplayType currentType, out MNetInterlockOperationModel interlockOpe)
        {
            //型に対しNullを代入を許可
            interlockOpe = null;

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            // This matches the same reply code as MNetInterlockOperationMonRes but fills an
            // MNetInterlockOperationModel with only the address, detection channel and condition;
            // the threshold operands are not read.
            if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockMNetOperationMon)
            {
                if (cmd.OP[2] == MnetCommand.Response.OK)
                {
                    //構造体を生成後、パラメータをセットする。
                    interlockOpe = new MNetInterlockOperationModel();

                    interlockOpe.InterlockAddress = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[4]);
                    interlockOpe.DetectionChNumber = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[6]);
                    interlockOpe.Condition = MNetInterlockOperationModel.ParseInterlockConditionHexCode(cmd.OP[7]);
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// MNET連動制御命令個数/命令監視要求コマンド解析メソッド
        /// </summary>
        /// <remarks>接点付き連動制御条件のみで使用</remarks>
        public static bool InterlockRunOperationCmdMonRes(string rcvCmdStr, out MNetInterlockOperationCmdModel interlockOpeCmd)
        {
            // The parsing is identical to InterlockOperationCmdMonRes but targets
            // MNetInterlockOperationCmdModel. The model is again non-null even when false is
            // returned.
            interlockOpeCmd = new MNetInterlockOperationCmdModel();

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockOperationCmdMon)
            {
                interlockOpeCmd.OperandCount = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[5]);
                interlockOpeCmd.HD = cmd.OP[6];
                interlockOpeCmd.CM = cmd.OP[7];
                interlockOpeCmd.Category = MNetInterlockOperationCmdModel.ParseMnetCmdHdCmStr(cmd.OP[6] + cmd.OP[7]);
                interlockOpeCmd.MnetCmd = rcvCmdStr.ToUpper().Substring(14);

                return true;
            }

            return false;
        }

        /// <summary>
        /// DC制御ユニット容量コードコードモニタリング要求コマンド解析メソッド
        /// </summary>
        public static void LcCapacityMonRes(string rcvcommand, out int capacity)
        {
            // Mid is 1-based, so characters 7 to 10 of the reply are taken. Val reads them as
            // decimal, e.g. "0150" gives 150, and the result round-trips through ToString and
            // int.Parse. No reply-type check is made.
            int intverinfDisp = int.Parse(Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvcommand, 7, 4)).ToString());


            capacity = intverinfDisp;

        }

        /// <summary>
        /// AHCリモコン接続ステータス監視要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCommand">設定</param>
        /// <param name="ahcStatusList">リスト参照渡し</param>
        /// <param name="isMonitoring">監視中ビット</param>
        /// <param name="isAlpha2Error">ALPHA2用リモコン接続基数が不正かどうかのビット</param>
        public static bool AHCRemoteIOSettingStatusMonRes(string rcvCommand, out List<int> ahcStatusList, out bool isMonitoring, out bool isAlpha2Error)
        {
            // The outputs are initialized up front, so every early return leaves an empty list and
            // both flags false unless set below.
            ahcStatusList = new List<int>();
            isMonitoring = false;
            isAlpha2Error = false;

            int ahcAddress = 1;

            if (rcvCommand == null) return false;

            // Unlike most methods here, the reply is not upper-cased before parsing.
            MnetCommand cmd = new MnetCommand(rcvCommand);

            //応答判別
            if (cmd.HD + cmd.CM != MnetRecieveCommands.AHCRemoteIOSettingStatusMonRes) return false;

            //レスポンスで取得したものを2進数に直し値を見る
            //1オペランド目 監視中情報を清音
            int addressOpSeq = 1;
            // Any OP[1] value other than 2 means monitoring is in progress. The method then
            // returns true with an empty list and isMonitoring set, so callers must check
            // isMonitoring before reading the list.
            int hex = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[addressOpSeq]);
            //鳥の問題かNGか監視中か
            if (hex != 2)  //２以外なら監視中である
            {
                isMonitoring = true;
                return true;
            }

            //2オペランド 2進数に直し各bitをアドレスに直す
            addressOpSeq = 2;
            hex = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[addressOpSeq]);
            //Alpha2エラー
            if (((hex >> 7) & 0x01) == 1)
            {
                // Bit 7 of OP[2] flags the Alpha2 error. The method returns false with
                // isAlpha2Error set and an empty list.
                isAlpha2Error = true;
                return false;
            }
            // Bits 0 to 6 of OP[2] map to addresses 1 to 7. ahcAddress advances on every bit, set
            // or not, so a bit's position fixes its address; e.g. a value of 5 adds addresses 1
            // and 3.
            for (int i = 0; i < 7; i++)
            {
                if (((hex >> i) & 0x01) == 1) ahcStatusList.Add(ahcAddress);
                ahcAddress++;
            }

            //3～13オペランド 2進数に直し右8BIT分アドレスに直す
            addressOpSeq = 3;
            // OP[3] to OP[13] contribute 11 operands of 8 bits each, covering addresses 8 through
            // 95.
            for (; addressOpSeq <= 13; addressOpSeq++)
            {
                hex = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[addressOpSeq]);
                for (int j = 0; j < 8; j++)
                {
                    if (((hex >> j) & 0x01) == 1) ahcStatusList.Add(ahcAddress);
                    ahcAddress++;
                }
            }

            //14オペランド 2進数に直し右5BIT分アドレスに直す
            addressOpSeq = 14;
            hex = (int)Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + cmd.OP[addressOpSeq]);
            // The low 5 bits of OP[14] cover addresses 96 to 100, giving 7 + 88 + 5 = 100
            // addresses in all. The list comes out in ascending order.
            for (int k = 0; k < 5; k++)
            {
                if (((hex >> k) & 0x01) == 1) ahcStatusList.Add(ahcAddress);
                ahcAddress++;
            }

            return true;
        }

        /// <summary>
        /// 換気ユニット機能実行完了モニタリング要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCmdStr">受電文字列やねん</param>
        /// <param name="ventilationUnitFunctionSetting">換気ユニット機能状態</param>
        public static MnetCommandAnalyzerResult VentilationUnitFunctionMonRes(
            string rcvCmdStr, out DriveOperation.VentilationUnitFunctionModel ventilationUnitFunctionSetting)
        {
            // The model is created before any check, so the out value is non-null for every
            // result.
            ventilationUnitFunctionSetting = new DriveOperation.VentilationUnitFunctionModel();

            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand cmd = new MnetCommand(rcvCmdStr);

            // The reply type is checked as a prefix of cmd.ToString() rather than through HD+CM.
            // Null, empty and mismatched replies all give NG_NoAnswer.
            if (!cmd.ToString().StartsWith(MnetRecieveCommands.VentilationUnitFunctionMonRes))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // A MultiAddress answer in OP[1] gives NG_BadAnswer and leaves the model at its
            // defaults.
            if (cmd.OP[1] == MnetCommand.Response.MultiAddress)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            //加湿機
            ventilationUnitFunctionSetting.HasAutoHumidifier = cmd.OP.GetBit(1, 3) == 1;
            ventilationUnitFunctionSetting.HasHumidifierFunction = cmd.OP.GetBit(1, 2) == 1;

            //機能あり
            ventilationUnitFunctionSetting.HasFanFunction = cmd.OP.GetBit(2, 7) == 1;

            //機能なし
            ventilationUnitFunctionSetting.HasDamperFunction = cmd.OP.GetBit(2, 5) == 0;
            // HasDamperFunction is true when bit 5 of OP[2] is clear, the inverse of the
            // neighbouring flags, which are true when their bit is set.
            ventilationUnitFunctionSetting.HasAutoDamper = cmd.OP.GetBit(2, 4) == 1;

            //なし
            ventilationUnitFunctionSetting.HasAutoWindVelocity = cmd.OP.GetBit(2, 3) == 1;

            //0:機能なし    1:2段階  2:3段階  3:4段階
            var vBit = cmd.OP.GetBit(2, 2) << 2 | cmd.OP.GetBit(2, 1) << 1 | cmd.OP.GetBit(2, 0);
            // vBit packs bits 2, 1 and 0 of OP[2] into a number from 0 to 7; bits 0,1,0 give 2,
            // which selects Step3. Only 1 to 3 map to a step type, and 0 and 4 to 7 fall to None.
            switch (vBit)
            {
                case 1:
                    ventilationUnitFunctionSetting.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.VentilationUnit_Step2;
                    break;
                case 2:
                    ventilationUnitFunctionSetting.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.VentilationUnit_Step3;
                    break;
                case 3:
                    ventilationUnitFunctionSetting.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.VentilationUnit_Step4;
                    break;
                default:
                    ventilationUnitFunctionSetting.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.None;
                    break;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// チラー制御ユニット機能実行完了モニタリング要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCommand">受電文字列</param>
        /// <param name="model">ドメイン</param>
        public static MnetCommandAnalyzerResult ChillerFunctionMonRes(string rcvCommand,
            out ChillerFunctionModel model)
        {
            model = new ChillerFunctionModel();

            if (string.IsNullOrEmpty(rcvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            if (!rcvCommand.StartsWith(MnetRecieveCommands.ChillerFunctionMonRes))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            // 最後のオペランド未実装仕様につきゼロうめ
            rcvCommand = rcvCommand.PadRight(32, '0');
            // The PadRight just above extends shorter replies to 32 characters with '0' so the
            // final operand reads as zeros; longer replies are unchanged. The on/off flag below
            // then reads bit 3 of OP[5] when English.IsEnglish is set and bit 2 otherwise.
            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());

            // 監視ユニット ON/OFF運転可否設定情報
            model.MainteToolOnOffOperation = cmd.OP.GetBit(5,
                English.IsEnglish
                    ? 3
                    : 2) == 1;

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 機能固有ユニット機能実行完了モニタリング要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCommand">受電文字列</param>
        /// <param name="canReboot">再起動可能かどうか</param>
        /// <returns>解析結果</returns>
        public static bool FunctionIdentificationMonRes(string rcvCommand,
            out bool canReboot)
        {
            // canReboot defaults to false and stays false for rejected replies.
            canReboot = false;

            if (string.IsNullOrEmpty(rcvCommand))
            {
                return false;
            }

            if (!rcvCommand.StartsWith(MnetRecieveCommands.FunctionIdentificationMonRes))
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());

            // If OP[1] reads as 255, canReboot stays false; otherwise bit 0 of OP[1] sets it. Once
            // the prefix matches, true is returned either way.
            if (cmd.OP.AsHex(1) != 255)
            {
                // 再起動可否設定
                canReboot = cmd.OP.GetBit(1, 0) == 1;
            }

            return true;
        }

        /// <summary>
        /// 機能固有ユニット機能実行完了モニタリング要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCommand">受電文字列</param>
        public static MnetCommandAnalyzerResult AdditionalFuncMonRes(
            string rcvCommand,
            out Selvaro.Framework.MaintenanceTool.MtNetLibrary.AdditionalFuncMonInfo cmdInfo)
        {
            cmdInfo = null;
            // CheckResponse decides whether this reply answers the request; any non-OK result is
            // passed straight back with cmdInfo null.
            MnetCommand cmd = new MnetCommand(rcvCommand);
            var checkResult = cmd.CheckResponse(MnetRecieveCommands.AdditionalFuncMonRes);

            if (checkResult != MnetCommandAnalyzerResult.OK)
            {
                return checkResult;
            }

            // At least five operands are required because OP[4] and OP[5] are read below; a
            // MultiAddress answer is also rejected.
            if ((cmd.OP.OpCount < 5) || (cmd.OP[1] == MnetCommand.Response.MultiAddress))
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // Function and status are parsed from OP[4] and OP[5] as hex, so "1A" gives 26, and
            // non-hex text throws FormatException. isSettable is true when bit 1 of OP[3] is
            // clear, and the Wi-Fi, USB backup and finish flags come from bits 0, 2 and 3 of
            // OP[2].
            cmdInfo = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.AdditionalFuncMonInfo(
                function: int.Parse(cmd.OP[4], System.Globalization.NumberStyles.AllowHexSpecifier),
                status: int.Parse(cmd.OP[5], System.Globalization.NumberStyles.AllowHexSpecifier),
                isSettable: cmd.OP.GetBit(3, 1) == 0,
                wifi: cmd.OP.GetBit(2, 0) != 0,
                backUpToUsb: cmd.OP.GetBit(2, 2) != 0,
                useFinish: cmd.OP.GetBit(2, 3) != 0);
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// FWUPDATE機能実行完了モニタリング要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCommand">受電文字列</param>
        public static MnetCommandAnalyzerResult FWUpdateFuncMonRes(string rcvCommand, out eFWUpdateCompTypes comp, out eFWUpdateFuncs func)
        {
            // Both outputs start at their enum defaults and keep them on every non-OK result.
            comp = default(eFWUpdateCompTypes);
            func = default(eFWUpdateFuncs);

            MnetCommand cmd = new MnetCommand(rcvCommand);
            var checkResult = cmd.CheckResponse(MnetRecieveCommands.FWUpdateFuncMon);
            if (checkResult != MnetCommandAnalyzerResult.OK)
            {
                return checkResult;
            }

            // 応答コードが8000番台
            if ((cmd.OP.OpCount < 2) || (cmd.OP[1] == MnetCommand.Response.MultiAddress))
            {
                // Two operands are required because both OP[1] and OP[2] are read below.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // The hex values are cast straight to the enums; C# allows casting numbers with no
            // named member, so callers' switches need a default branch.
            comp = (eFWUpdateCompTypes)cmd.OP.AsHex(1).Value;
            func = (eFWUpdateFuncs)cmd.OP.AsHex(2).Value;
            return MnetCommandAnalyzerResult.OK;
        }

        public static MnetCommandAnalyzerResult FWUpdateTypeMonRes(string rcvCommand, out string typeCode)
        {
            typeCode = null;

            // IsExpectedCommand decides whether this is a FWUpdateTypeMon reply; otherwise
            // NG_NoAnswer is returned with typeCode null.
            if (!IsExpectedCommand(rcvCommand, MnetRecieveCommands.FWUpdateTypeMon))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            var mnetCmd = new MnetCommand(rcvCommand);
            // 0xe means at least 14 operands are required.
            if (mnetCmd.OP.OpCount < 0xe)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // typeCode is the text from ToCommand(true) with its first four characters dropped.
            typeCode = mnetCmd.ToCommand(true).Substring(4);
            return MnetCommandAnalyzerResult.OK;
        }

        public static MnetCommandAnalyzerResult FWTypeMonRes(string rcvCommand, out MnetCommand mnetCommand)
        {
            mnetCommand = null;

            if (!IsExpectedCommand(rcvCommand, MnetRecieveCommands.FWUpdateTypeMon))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // mnetCommand is assigned before the operand count check, so it is non-null even when
            // NG_BadAnswer is returned. 0b1110 is 14, the same minimum as in FWUpdateTypeMonRes.
            mnetCommand = new MnetCommand(rcvCommand);
            if (mnetCommand.OP.OpCount < 0b1110)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// FWUPDATE転送状態-転送中モニタリング要求コマンド解析メソッド
        /// </summary>
        public static MnetCommandAnalyzerResult FWTransStatus1MonRes(
            string rxCommand, out eFWTransStutas op1,
            out List<int> receivedSeqNoList)
        {
            // The list starts empty and op1 starts as None, which is what callers see on any early
            // return.
            receivedSeqNoList = new List<int>();

            op1 = eFWTransStutas.None;
            // AnalizeSetCommandRes checks the reply against FWTransStatus1Mon first; any non-OK
            // result is passed back unchanged.
            MnetCommandAnalyzerResult resultCode = AnalizeSetCommandRes(rxCommand, MnetRecieveCommands.FWTransStatus1Mon);
            if (resultCode != MnetCommandAnalyzerResult.OK)
            {
                return resultCode;
            }

            MnetCommand cmd = new MnetCommand(rxCommand);

            int op1intVal;
            // OP[1] is parsed as hex; text that fails to parse gives NG_BadAnswer.
            if (!int.TryParse(cmd.OP[1], System.Globalization.NumberStyles.HexNumber, null, out op1intVal))
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            op1 = (eFWTransStutas)op1intVal;

            // Sequence numbers are read only while transferring or suspended; every other status
            // returns OK with an empty list.
            if (op1 == eFWTransStutas.Transferring || op1 == eFWTransStutas.Suspended)
            {
                // op takes the values 2, 5, 8 and 11, so four numbers are built from OP[2] to
                // OP[13]. Each joins three operands and parses the result as hex, e.g.
                // "00","01","02" gives "000102", which is 258. A failure part-way returns
                // NG_BadAnswer and leaves a partly filled list.
                for (int op = 2; op <= 11; op += 3)
                {
                    int receivedSeqNo;
                    if (
                        !int.TryParse((cmd.OP[op] + cmd.OP[op + 1] + cmd.OP[op + 2]),
                            System.Globalization.NumberStyles.HexNumber, null, out receivedSeqNo))
                    {
                        return MnetCommandAnalyzerResult.NG_BadAnswer;
                    }
                    receivedSeqNoList.Add(receivedSeqNo);
                }
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// FWUPDATE転送状態-完了/終了/等モニタリング要求コマンド解析メソッド
        /// </summary>
        public static MnetCommandAnalyzerResult FWTransStatus2MonRes(string rxCommand, out eFWTransStatus2Reason reason)
        {
            // reason defaults to UnitError and keeps that value when fewer than two operands
            // arrive.
            reason = eFWTransStatus2Reason.UnitError;
            MnetCommand cmd = new MnetCommand(rxCommand);
            var checkResult = cmd.CheckResponse(MnetRecieveCommands.FWTransStatus2Mon);
            // Only NG_NoAnswer stops here; other non-OK check results fall through so the operands
            // are still examined.
            if (checkResult == MnetCommandAnalyzerResult.NG_NoAnswer)
            {
                return checkResult;
            }

            if (cmd.OP.OpCount >= 2)
            {
                // The reason is read before OP[1] is judged, so it is filled in even when
                // NG_BadAnswer is returned.
                reason = (eFWTransStatus2Reason)cmd.OP.AsHex(2).Value;
            }

            // Any non-zero value in OP[1] gives NG_BadAnswer.
            if (cmd.OP.AsHex(1) != 0)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 目標温度･差温モニタリング要求コマンド解析メソッド
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <param name="targetTemperature">設定温度</param>
        /// <param name="differential">差温</param>
        public static void TempObjMonRes(string rcvCommand, out double targetTemperature, out double differential)
        {
            double temperatureSettings = 999, differentialSettings = 999;
            // Mid is 1-based, so characters 5–6, 7–8 and 9–10 are read, each prefixed with table1
            // before Val converts it.
            int reservedAddr = int.Parse(Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 5, 2)).ToString());
            int controlType = int.Parse(Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 7, 2)).ToString());
            int temperatureSetting = int.Parse(Microsoft.VisualBasic.Conversion.Val(MnetCommand.table1 + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 9, 2)).ToString());

            //温度表示単位を取得
            TrsDispDataMethod trsData = new TrsDispDataMethod(new ValueDisplayTypeModel(ValueDisplayTypeModel.TempDisplayType.Celius,
                                                                                        ValueDisplayTypeModel.PressureDisplayType.KgfPerCm2,
                                                                                        ValueDisplayTypeModel.CapacityDisplayType.CapacityCode,
                                                                                        ValueDisplayTypeModel.ProductBrandDisplayType.MelvirixElectric));
            bool tempNegativeFlag = false;
            // The target temperature is converted from characters 5 to 8 through TrsDispData,
            // always with the fixed Celsius display model built above; negative status comes back
            // through tempNegativeFlag.
            temperatureSettings = Microsoft.VisualBasic.Conversion.Val(trsData.TrsDispData(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 5, 4), 1, ref tempNegativeFlag));
            // The differential takes tenths from the low 4 bits and whole units from the remaining
            // bits; a value of 37 gives 5 × 0.1 + 2 = 2.5.
            differentialSettings = (temperatureSetting & 0x0F) * 0.1f;
            differentialSettings += (temperatureSetting >> 4);
            targetTemperature = temperatureSettings;
            differential = differentialSettings;
        }

        /// <summary>
        /// 各モード時の目標温度モニタリング要求コマンド解析メソッド 
        /// </summary>
        public static void ModeTempObjMonRes(string rcvCommand, out double[] tempMode)
        {
            // This overload discards the mode and the success flag; on failure tempMode still
            // holds five zeros.
            int mode;
            ModeTempObjMonRes(rcvCommand, out mode, out tempMode);
        }

        public static bool ModeTempObjMonRes(string rcvCommand, out int mode, out double[] tempMode)
        {
            // mode 999 and a zero-filled five-element array are what callers see after any false
            // return.
            mode = 999;
            tempMode = new double[5];

            if (string.IsNullOrEmpty(rcvCommand))
            {
                return false;
            }

            MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());

            //応答判別
            if (cmd.HD + cmd.CM != MnetRecieveCommands.ModeTempObjMonRes) return false;

            // An empty OP[1] or a MultiAddress answer returns false before the mode is parsed.
            if (cmd.OP[1] == "" || cmd.OP[1] == MnetCommand.Response.MultiAddress)
            {
                return false;
            }

            //複数表示の見直し時にはHyoujiSeigyouCmmモジュールの
            //HyoujiSeigyouSyudo＋Modetuneの呼び出し順番が決まってないので
            //シングルモニタ表示に特化してます

            //モードを見る
            mode = int.Parse(cmd.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier);

            // The mode was parsed just above from OP[1] as hex; int.Parse throws FormatException
            // on non-hex text. Temperatures are converted with a fixed Celsius display model.
            TrsDispDataMethod trsData =
                    new TrsDispDataMethod(new ValueDisplayTypeModel(
                                            ValueDisplayTypeModel.TempDisplayType.Celius,
                                            ValueDisplayTypeModel.PressureDisplayType.KgfPerCm2,
                                            ValueDisplayTypeModel.CapacityDisplayType.CapacityCode,
                                            ValueDisplayTypeModel.ProductBrandDisplayType.MelvirixElectric));
            //各モードでの目標温度を取得
            for (int i = 0; i < 5; i++)
            {
                // opId runs 2, 4, 6, 8, 10, so mode i uses OP[opId] and OP[opId+1]; i = 4 reads
                // OP[10] and OP[11].
                int opId = 2 + i * 2;
                bool negativeFlag = false;
                tempMode[i] = Microsoft.VisualBasic.Conversion.Val(
                    trsData.TrsDispData(string.Format("{0}{1}", cmd.OP[opId], cmd.OP[opId + 1]), 1, ref negativeFlag));
            }

            return true;
        }
    }
}
