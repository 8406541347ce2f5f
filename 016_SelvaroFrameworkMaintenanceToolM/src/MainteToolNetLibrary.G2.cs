/*
 * Operation and mode codes that are sent or compared as text, each being two uppercase hex digits.
 * Any comparison must be on the full string with matching case, because an ordinal comparison
 * treats "0D" and "0d" as different. Constants that hold their own name are longer than two
 * characters, so they never equal a two-digit code.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class MainteToolNetLibrary
    {
        // 運転・モードの設定値は監視の値（DriveOperationLibraryのGetDriveOnOff/GetDriveOperationMode）を2桁の16進数にしたもの。
        // 値が分からない固定値は自身の名前を持つ（README）。
        public const string MN_FIX_OPE_OFF = "00";
        /// <summary>
        /// The operation codes skip "02"; that value is taken by MN_MODE_SETBACK in the mode group.
        /// </summary>
        public const string MN_FIX_OPE_ON = "01";
        public const string MN_FIX_OPE_TEST = "03";
        public const string MN_MODE_SETBACK = "02";
        public const string MN_FIX_MODE_HEAT = "07";
        public const string MN_FIX_MODE_COOL = "08";
        /// <summary>
        /// These are hex values: "0D", "0E" and "0F" are 13, 14 and 15.
        /// </summary>
        public const string MN_FIX_MODE_FAN = "0D";
        public const string MN_FIX_MODE_DRY = "0E";
        public const string MN_FIX_MODE_VENT = "0F";
        /// <summary>
        /// "20" is hex 32, not twenty, and "2C" is 44.
        /// </summary>
        public const string MN_FIX_MODE_AUTO = "20";
        public const string MN_MODE_AUTO2_SET = "2C";
        /// <summary>
        /// The BUWH modes run from "90" to "94", which is 144 to 148 in decimal.
        /// </summary>
        public const string MN_MODE_BUWH_HEATING = "90";
        public const string MN_MODE_BUWH_HEATECO = "91";
        public const string MN_MODE_BUWH_HOTWATER = "92";
        public const string MN_MODE_BUWH_ANTIFREEZE = "93";
        public const string MN_MODE_BUWH_COOLING = "94";
        /// <summary>
        /// From here down to MN_TEMP_RANGR_LIMIT the values are the constants' own names, so they
        /// never match a received two-digit code.
        /// </summary>
        public const string MN_FIX_DELAY_OFF = nameof(MN_FIX_DELAY_OFF);
        public const string MN_FIX_OPE_KOBETSU = nameof(MN_FIX_OPE_KOBETSU);
        public const string MN_FIX_MODE_CHANGE_NONE = nameof(MN_FIX_MODE_CHANGE_NONE);
        public const string MN_FIX_COND_AIRLOUTCOND = nameof(MN_FIX_COND_AIRLOUTCOND);
        public const string MN_FIX_TEMP_FIXED_CONDITION = nameof(MN_FIX_TEMP_FIXED_CONDITION);
        public const string MN_FIX_FAN_BUTTON_HIGH = nameof(MN_FIX_FAN_BUTTON_HIGH);
        public const string MN_FIX_FAN_BUTTON_MID = nameof(MN_FIX_FAN_BUTTON_MID);
        public const string MN_FIX_FAN_BUTTON_LOW = nameof(MN_FIX_FAN_BUTTON_LOW);
        public const string MN_FIX_FAN_MID_LOW = nameof(MN_FIX_FAN_MID_LOW);
        public const string MN_FIX_FAN_AIRVOLUEM = nameof(MN_FIX_FAN_AIRVOLUEM);
        public const string MN_TEMP_RANGR_LIMIT = nameof(MN_TEMP_RANGR_LIMIT);
        /// <summary>
        /// Unlike the codes above, this is an int, so it is compared with numbers and not with hex
        /// text.
        /// </summary>
        public const int MN_INVALID_TEMP_VALUE = -1;
        /// <summary>弁番号（2桁の16進数）</summary>
        public const string MN_FIX_VALVE_NO = "{0:X2}";
        /// <summary>開度の前に付ける文字（開度はそのまま数値として読む）</summary>
        public const string MN_FIX_ICID_BYTE = "";
    }
}
