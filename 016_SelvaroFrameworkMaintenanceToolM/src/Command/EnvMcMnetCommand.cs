/*
 * Holds the string codes for environment MC interlock commands and the formats used to write
 * values into them. The three format constants pair up: a capacity-save value is written with
 * DIGITS_2 and read back after the &H prefix, and the set temperature times ten is written with
 * DIGITS_8. Each other constant is a marker whose text is its own name through nameof. As a
 * result, no two markers share a value and none is empty.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 環境計測MCのインターロック指令の符号。値の与えられていないものは自分の名前です
    /// (空だと読み手の比較で空の部分に一致するため)。書式は読み手の読み方から決まります。
    /// </summary>
    public static class EnvMcMnetCommand
    {
        /// <summary>VBのVal関数で16進として読ませる接頭辞(能力セーブ値を読む)</summary>
        public const string ADDMNEMONIC_CAPACITY_SAVE = "&H";
        /// <summary>能力セーブ値の書式(16進2桁、ADDMNEMONIC_CAPACITY_SAVEで読み戻す)</summary>
        public const string DIGITS_2 = "X2";
        /// <summary>設定温度(10倍)の書式(10進4桁として読み戻す)</summary>
        public const string DIGITS_8 = "0000";
        /// <summary>
        /// nameof yields the identifier text, so renaming a constant also changes the code value it
        /// carries.
        /// </summary>
        public const string RUN_STR = nameof(RUN_STR);
        public const string RUN_CLOSE_SETTING = nameof(RUN_CLOSE_SETTING);
        public const string OVF_ON = nameof(OVF_ON);
        public const string OVF_OFF = nameof(OVF_OFF);
        public const string OVF_NC = nameof(OVF_NC);
        public const string DO_STR = nameof(DO_STR);
        public const string DO_ON = nameof(DO_ON);
        public const string DO_OFF = nameof(DO_OFF);
        public const string DO_OV_CLEAR = nameof(DO_OV_CLEAR);
        public const string DO_OV_CLEAR_SUB = nameof(DO_OV_CLEAR_SUB);
        public const string DO_NC = nameof(DO_NC);
        public const string MODE_STR = nameof(MODE_STR);
        public const string MODE_0 = nameof(MODE_0);
        public const string MODE_1 = nameof(MODE_1);
        public const string MODE_2 = nameof(MODE_2);
        public const string MODE_3 = nameof(MODE_3);
        public const string MODE_13 = nameof(MODE_13);
        public const string MODE_20 = nameof(MODE_20);
        public const string TEMP_STR = nameof(TEMP_STR);
        /// <summary>
        /// Unlike DIGITS_2, TEMP_HEX_3 is a marker, not a format string; its value is just its
        /// name.
        /// </summary>
        public const string TEMP_HEX_3 = nameof(TEMP_HEX_3);
        public const string CAPACITY_SAVE_START = nameof(CAPACITY_SAVE_START);
        public const string DEVICE_CODE_2 = nameof(DEVICE_CODE_2);
        public const string CAPACITY_SAVE_4_5 = nameof(CAPACITY_SAVE_4_5);
        public const string FANSPEED_STR = nameof(FANSPEED_STR);
        public const string FANSPEED_0 = nameof(FANSPEED_0);
        public const string FANSPEED_1 = nameof(FANSPEED_1);
        public const string FANSPEED_6 = nameof(FANSPEED_6);
        public const string FANSPEED_7 = nameof(FANSPEED_7);
    }
}
