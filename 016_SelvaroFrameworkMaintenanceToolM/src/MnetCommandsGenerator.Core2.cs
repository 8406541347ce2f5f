/*
 * Builds request sessions for the unit-type monitor, the power-saving state setting and the SV
 * schedule level setting by appending hex fields to fixed command codes.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    static partial class MnetCommandsGenerator
    {
        /// <summary>
        /// 番号を指定したユニット種別名モニタ要求のセッション情報を生成します。
        /// </summary>
        /// <param name="adr">宛先アドレス</param>
        /// <param name="no">要求番号</param>
        public static SessionInfo UnitTypeMonReq(int adr, int no)
        {
            // "X2" gives uppercase hex with at least two digits, so number 10 is sent as "0A".
            return new SessionInfo(adr, MnetSendCommands.UnitTypeMon + no.ToString("X2"), true);
        }

        /// <summary>
        /// 省電力状態設定要求のセッション情報を生成します。E/T制御状態は単一状態の要求と同じ符号で送り、
        /// 高機能省エネ制御状態はモニタ応答の OP2 と同じく bit1 (立っていれば無効) に載せて2桁で続けます。
        /// </summary>
        /// <param name="addr">宛先室内機アドレス</param>
        /// <param name="model">設定したい省電力状態</param>
        public static SessionInfo SetPowerSavingState(int addr, SoftPowerSaveSettingModel model)
        {
            // Bit 1 is cleared first and then set only for Invalid; the other OP2 bits are kept.
            // Example: OP2Value 0x07 gives "07" when Invalid and "05" otherwise.
            int op2 = (model.OP2Value & ~0x02) | (model.AdvancedPowerSaveControlState == SoftPowerSaveSetting.PowerSavingState.Invalid ? 0x02 : 0x00);
            // The single-state request's command text is reused, so both requests begin with the
            // same E/T code.
            return new SessionInfo(addr, SetPowerSavingState(addr, model.ETControlState).RequestCommand + op2.ToString("X2"), false);
        }

        /// <summary>
        /// 固定/可変フラグの位置に制御状態を2桁で載せたSV空調スケジュールレベル設定要求のセッション情報を生成します。
        /// </summary>
        /// <param name="addr">宛先アドレス</param>
        /// <param name="op1">弁番号</param>
        /// <param name="level">レベル</param>
        /// <param name="ctrlState">制御状態</param>
        public static SessionInfo SetSvLevLevel(int addr, int op1, int level, int ctrlState)
        {
            // This takes the high byte of a 16-bit value. Op1 0x0102 gives "01", and 5 gives "00".
            string operand1 = op1.ToString("X4").Substring(0, 2);
            // This takes the top four of six hex digits. Level 0x123456 gives "1234", and 0x1234
            // gives "0012".
            string tempCodeStr = level.ToString("X6").Substring(0, 4);
            return new SessionInfo(addr, MnetSendCommands.SvLevLevelSet + operand1 + MnetSendCommands.SvLevLevelSet_Flag1
                + tempCodeStr + ctrlState.ToString("X2"), false);
        }
    }
}
