/*
 * Extends the drive operation library with DOAS temperature, interlock and LEV requests, flow
 * valve opening, ventilation unit functions and temperature ranges, and adds releasing fixed LEVs.
 * Each getter polls one request through mMtNetPack.MonManager and either parses the reply itself
 * or hands it to MnetCommandsAnalyzer. The Send methods append their arguments to a send command
 * and count any non-empty reply as success without parsing it.
 */
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation
{
    /// <summary>
    /// 運転操作監視クラス（DOAS・流量弁・換気ユニット・ロック解除）。
    /// 操作電文の並びがツリーに無い要求は、引数を呼び出し順に並べる（温度・開度は10進4桁、コードは16進2桁）。
    /// </summary>
    public partial class DriveOperationLibrary
    {
        /// <summary>
        /// この画面で固定したLEVをすべて解除します。
        /// </summary>
        public void UnlockAll()
        {
            // Each key/value pair is sent back with FixRelease, and the element index plus one is
            // passed as SendLevSetting's second argument.
            for (int i = 0; i < mLevFix.Length; i++)
            {
                // SendLevSetting removes the entry, so the pairs are copied first.
                foreach (KeyValuePair<int, int> levFix in new List<KeyValuePair<int, int>>(mLevFix[i]))
                {
                    SendLevSetting(levFix.Key, i + 1, levFix.Value, DriveOperationDisplayModel.LevFix.FixRelease);
                }
            }
        }

        /// <summary>
        /// DOASモードとモード別の設定温度（モードごとにコイル・給気の2つ）を取得します。
        /// </summary>
        public bool GetDOASTemp(int adr, int modeCount, ref DriveOperationDisplayModel.DOASMode mode, ref double[] temps)
        {
            string res = mMtNetPack.MonManager.Polling(MnetSendCommands.DOASTempMon + modeCount.ToString("X2"), adr);
            if (string.IsNullOrEmpty(res))
            {
                return false;
            }
            MnetCommand cmd = new MnetCommand(res);
            // The reply needs OP[0], the mode in OP[1] and four option fields per mode. For
            // modeCount 2 that is at least 10 fields; with fewer, the method returns false without
            // touching mode or temps.
            if (cmd.OP.Count < 2 + modeCount * 4)
            {
                return false;
            }
            // OP[1] is prefixed with MnetConst.HEX_PREFIX before Conversion.Val, and the number it
            // yields is cast to DOASMode.
            mode = (DriveOperationDisplayModel.DOASMode)(int)Conversion.Val(MnetConst.HEX_PREFIX + cmd.OP[1]);
            for (int i = 0; i < modeCount * 2; i++)
            {
                // Two fields form one four-digit decimal value in tenths: OP[2]="02" and
                // OP[3]="35" give "0235", then 235, then 23.5. temps must already hold modeCount*2
                // elements.
                temps[i] = Conversion.Val(cmd.OP[2 + i * 2] + cmd.OP[3 + i * 2]) / 10.0;
            }
            return true;
        }

        /// <summary>
        /// DOASモードと設定温度を送信します（無効値の温度は MN_INVALID_TEMP_VALUE）。
        /// </summary>
        public bool SendDOASTempSetting(int adr, DriveOperationDisplayModel.DOASMode mode, double[] temps)
        {
            string send = MnetSendCommands.DOASTempSet + ((int)mode).ToString("X2");
            foreach (double temp in temps)
            {
                // Valid temperatures go out as tenths in four digits: 23.5 rounds to 235 and
                // becomes "0235", and Strings.Right keeps only the last four characters. A value
                // equal to InvalidModeTempValue is replaced by the text of MN_INVALID_TEMP_VALUE.
                send += temp != DriveOperationDisplayModel.InvalidModeTempValue
                    ? Strings.Right(((int)System.Math.Round(temp * 10, 0)).ToString("0000"), 4)
                    : MainteToolNetLibrary.MN_INVALID_TEMP_VALUE.ToString();
            }
            // Success means only that some reply came back; its content is not checked.
            return !string.IsNullOrEmpty(mMtNetPack.MonManager.Polling(send, adr));
        }

        /// <summary>
        /// DOASインターロック制御を取得します。
        /// </summary>
        public bool GetDOASInterlock(int adr, ref DriveOperationDisplayModel.DOASInterlock interlock)
        {
            int value;
            // The reply goes straight to the analyzer, so an empty reply is judged there.
            // interlock is assigned only on success.
            if (!MnetCommandsAnalyzer.DOASInterlockControlMonRes(mMtNetPack.MonManager.Polling(MnetSendCommands.DOASInterlockControlMon, adr), out value))
            {
                return false;
            }
            interlock = (DriveOperationDisplayModel.DOASInterlock)value;
            return true;
        }

        /// <summary>
        /// DOASインターロック制御を送信します。
        /// </summary>
        public bool SendDOASInterlockSetting(int adr, DriveOperationDisplayModel.DOASInterlock interlock)
        {
            return !string.IsNullOrEmpty(mMtNetPack.MonManager.Polling(MnetSendCommands.DOASInterlockControlSet + ((int)interlock).ToString("X2"), adr));
        }

        /// <summary>
        /// DOAS風量（LEV開度）を取得します。
        /// </summary>
        public bool GetDOASLev(int adr, int levNo, out int levLevel)
        {
            return MnetCommandsAnalyzer.DOASLevMonRes(mMtNetPack.MonManager.Polling(MnetSendCommands.DOASLevMon + levNo.ToString("X2"), adr), out levLevel);
        }

        /// <summary>
        /// DOAS風量（LEV開度）を送信します。
        /// </summary>
        public bool SendDOASLevLevelSetting(int adr, int levLevel)
        {
            // The opening is written as four decimal digits, so 120 becomes "0120".
            return !string.IsNullOrEmpty(mMtNetPack.MonManager.Polling(MnetSendCommands.DOASLevSet + levLevel.ToString("0000"), adr));
        }

        /// <summary>
        /// 流量弁の開度と固定（固定／任意）を取得します。
        /// </summary>
        public bool GetValveOpen(int adr, ref int valveLevel, ref DriveOperationDisplayModel.LevFix status)
        {
            int level;
            eValveFixRelease fixRel;
            if (MnetCommandsAnalyzer.ValveOpenMonRes(mMtNetPack.MonManager.Polling(MnetSendCommands.ValveOpenMon, adr), out level, out fixRel) != MnetCommandAnalyzerResult.OK)
            {
                return false;
            }
            valveLevel = level;
            // Any state other than Fix is reported as Any.
            status = fixRel == eValveFixRelease.Fix ? DriveOperationDisplayModel.LevFix.Fix : DriveOperationDisplayModel.LevFix.Any;
            return true;
        }

        /// <summary>
        /// 流量弁の開度と固定（固定／任意）を送信します。
        /// </summary>
        public bool SendValveOpenSetting(int adr, int valveLevel, DriveOperationDisplayModel.LevFix status)
        {
            // Every status other than Fix is sent as Release. The level is four decimal digits,
            // followed by the fix code in two hex digits.
            eValveFixRelease fixRel = status == DriveOperationDisplayModel.LevFix.Fix ? eValveFixRelease.Fix : eValveFixRelease.Release;
            return !string.IsNullOrEmpty(mMtNetPack.MonManager.Polling(MnetSendCommands.ValveOpenSet + valveLevel.ToString("0000") + ((int)fixRel).ToString("X2"), adr));
        }

        /// <summary>
        /// 換気ユニットの機能を取得します。
        /// </summary>
        public bool GetVentilationUnitFunction(int adr, out VentilationUnitFunctionModel model)
        {
            return MnetCommandsAnalyzer.VentilationUnitFunctionMonRes(mMtNetPack.MonManager.Polling(MnetSendCommands.VentilationUnitFunctionMon, adr), out model) == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 運転モード・部位ごとの設定温度の範囲を取得します（読めないときは 0～99）。
        /// </summary>
        public bool MonitorTempRange(int adr, eDriveMode mode, eParts parts, out double min, out double max)
        {
            // mode and parts are each appended as two hex digits, so 3 becomes "03".
            return MnetCommandsAnalyzer.ICTempRangeMonRes(mMtNetPack.MonManager.Polling(MnetSendCommands.ICTempRangeMon + ((int)mode).ToString("X2") + ((int)parts).ToString("X2"), adr), out min, out max);
        }
    }
}
