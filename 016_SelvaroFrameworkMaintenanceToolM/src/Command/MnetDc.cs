/*
 * Defines the string operand codes of the DC interlock commands and the digit format for a set
 * temperature. Each code holds its own name, so all the codes are distinct and non-empty. The
 * format pads a temperature taken ten times to four decimal digits; for example, 25.5 becomes 255,
 * which formats as "0255".
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    // Operand codes of the DC interlock commands. Their values are not given in the tree; they hold
    // their own names (an empty value would match every case of the readers' switches).

    /// <summary>DCインターロック指令のオペランド</summary>
    public static class MnetDc
    {
        /// <summary>指令のHD+CM(出力、発停、動作モード、設定温度、風量)</summary>
        public const string OP_ADDRESS_1 = nameof(OP_ADDRESS_1);
        /// <summary>
        /// Because each value is taken from the constant's own name, renaming a constant changes
        /// its string value as well.
        /// </summary>
        public const string OP_ADDRESS_2 = nameof(OP_ADDRESS_2);
        public const string OP_ADDRESS_3 = nameof(OP_ADDRESS_3);
        public const string OP_ADDRESS_4 = nameof(OP_ADDRESS_4);
        public const string OP_ADDRESS_5 = nameof(OP_ADDRESS_5);
        public const string DC_ON = nameof(DC_ON);
        public const string DC_OFF = nameof(DC_OFF);
        public const string DC_ON_OPTION = nameof(DC_ON_OPTION);
        public const string DC_ON_CH1 = nameof(DC_ON_CH1);
        public const string OTHER_OPTION_OR_NO_OPTION = nameof(OTHER_OPTION_OR_NO_OPTION);
        /// <summary>
        /// DC_STANDBY, DC_STOP and DC_OFF are separate codes with different strings, so a switch
        /// can tell them apart.
        /// </summary>
        public const string DC_STANDBY = nameof(DC_STANDBY);
        public const string DC_STOP = nameof(DC_STOP);
        public const string DC_AUTO_COOL_HEAT = nameof(DC_AUTO_COOL_HEAT);
        public const string DC_VENTILATION = nameof(DC_VENTILATION);
        public const string DC_FEEL_THERMO = nameof(DC_FEEL_THERMO);
        public const string DC_COOL = nameof(DC_COOL);
        public const string DC_HEAT = nameof(DC_HEAT);
        public const string DC_TEMP = nameof(DC_TEMP);
        public const string DC_FAN_LOW = nameof(DC_FAN_LOW);
        public const string DC_FAN_THREE_SPEED = nameof(DC_FAN_THREE_SPEED);
        public const string DC_FAN_SUPER_LOW = nameof(DC_FAN_SUPER_LOW);
        public const string DC_FAN_HIGH = nameof(DC_FAN_HIGH);
    }

    /// <summary>指令の書式</summary>
    public static class MnetMacro
    {
        /// <summary>設定温度(10倍)の書式: 読み手が10進4桁として読む</summary>
        public const string ARRANGE_FORMAT_COMMON = "0000";
    }
}
