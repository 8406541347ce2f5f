/*
 * Gathers the M-NET command numbers as two-character uppercase hexadecimal text, plus the X2
 * format and a few members set to empty text. Members written as const are copied into each use
 * and can serve as switch case labels; the static readonly members are read at run time and cannot
 * appear in a case label, so turning one kind into the other changes which switch statements
 * compile.
 */
namespace Selvaro.Framework.CommunicationEngine.Mnet
{
    /// <summary>
    /// M-NETのコマンド番号(16進2桁)と書式。COMMAND_HEX_xx は名前どおりの番号。名前が値を
    /// 示さないものは、値がツリーにないため空の文字列。
    /// </summary>
    internal static class AppConst
    {
        /// <summary>
        /// "X2" is the .NET format for at least two uppercase hexadecimal digits: 0x2B formatted
        /// with it gives "2B" and 9 gives "09", matching the COMMAND_HEX_ texts.
        /// </summary>
        public const string COMMAND_DCHAR_02_HEX = "X2";
        public static readonly string COMMAND_DCHAR_XXV_RE = string.Empty;
        public static readonly string COMMAND_DCHAR_XX_SASI = string.Empty;
        /// <summary>
        /// String equality with == is case-sensitive, so "2b" does not equal COMMAND_HEX_2B.
        /// </summary>
        public const string COMMAND_HEX_10 = "10";
        public const string COMMAND_HEX_11 = "11";
        public const string COMMAND_HEX_12 = "12";
        public const string COMMAND_HEX_22 = "22";
        public const string COMMAND_HEX_23 = "23";
        public const string COMMAND_HEX_2B = "2B";
        public const string COMMAND_HEX_40 = "40";
        public const string COMMAND_HEX_49 = "49";
        public const string COMMAND_HEX_6A = "6A";
        public const string COMMAND_HEX_6B = "6B";
        public const string COMMAND_HEX_6D = "6D";
        public const string COMMAND_HEX_6E = "6E";
        public const string COMMAND_HEX_70 = "70";
        public const string COMMAND_HEX_78 = "78";
        public const string COMMAND_HEX_79 = "79";
        public const string COMMAND_HEX_7A = "7A";
        public const string COMMAND_HEX_7B = "7B";
        public const string COMMAND_HEX_7C = "7C";
        public const string COMMAND_HEX_7D = "7D";
        public const string COMMAND_HEX_7E = "7E";
        public const string COMMAND_HEX_7F = "7F";
        /// <summary>
        /// From here through COMMAND_HEX_AF every number from 80 to AF has a member; COMMAND_HEX_9
        /// sits among them where text order of the names places it.
        /// </summary>
        public const string COMMAND_HEX_80 = "80";
        public const string COMMAND_HEX_81 = "81";
        public const string COMMAND_HEX_82 = "82";
        public const string COMMAND_HEX_83 = "83";
        public const string COMMAND_HEX_84 = "84";
        public const string COMMAND_HEX_85 = "85";
        public const string COMMAND_HEX_86 = "86";
        public const string COMMAND_HEX_87 = "87";
        public const string COMMAND_HEX_88 = "88";
        public const string COMMAND_HEX_89 = "89";
        public const string COMMAND_HEX_8A = "8A";
        public const string COMMAND_HEX_8B = "8B";
        public const string COMMAND_HEX_8C = "8C";
        public const string COMMAND_HEX_8D = "8D";
        public const string COMMAND_HEX_8E = "8E";
        public const string COMMAND_HEX_8F = "8F";
        /// <summary>
        /// The only member whose name has one digit; its value keeps the leading zero so it stays
        /// two characters like the rest.
        /// </summary>
        public const string COMMAND_HEX_9 = "09";
        public const string COMMAND_HEX_90 = "90";
        public const string COMMAND_HEX_91 = "91";
        public const string COMMAND_HEX_92 = "92";
        public const string COMMAND_HEX_93 = "93";
        public const string COMMAND_HEX_94 = "94";
        public const string COMMAND_HEX_95 = "95";
        public const string COMMAND_HEX_96 = "96";
        public const string COMMAND_HEX_97 = "97";
        public const string COMMAND_HEX_98 = "98";
        public const string COMMAND_HEX_99 = "99";
        public const string COMMAND_HEX_9A = "9A";
        public const string COMMAND_HEX_9B = "9B";
        public const string COMMAND_HEX_9C = "9C";
        public const string COMMAND_HEX_9D = "9D";
        public const string COMMAND_HEX_9E = "9E";
        public const string COMMAND_HEX_9F = "9F";
        public const string COMMAND_HEX_A0 = "A0";
        public const string COMMAND_HEX_A1 = "A1";
        public const string COMMAND_HEX_A2 = "A2";
        public const string COMMAND_HEX_A3 = "A3";
        public const string COMMAND_HEX_A4 = "A4";
        public const string COMMAND_HEX_A5 = "A5";
        public const string COMMAND_HEX_A6 = "A6";
        public const string COMMAND_HEX_A7 = "A7";
        public const string COMMAND_HEX_A8 = "A8";
        public const string COMMAND_HEX_A9 = "A9";
        public const string COMMAND_HEX_AA = "AA";
        public const string COMMAND_HEX_AB = "AB";
        public const string COMMAND_HEX_AC = "AC";
        public const string COMMAND_HEX_AD = "AD";
        public const string COMMAND_HEX_AE = "AE";
        public const string COMMAND_HEX_AF = "AF";
        /// <summary>
        /// These three and the two COMMAND_OP members are static readonly, so none of them can
        /// serve as a case label.
        /// </summary>
        public static readonly string COMMAND_HEX_zmls = string.Empty;
        public static readonly string COMMAND_HEX_zmnp = string.Empty;
        public static readonly string COMMAND_HEX_zstu = string.Empty;
        public static readonly string COMMAND_OP3_ONE_MINUTE = string.Empty;
        public static readonly string COMMAND_OP5_HOURCOUNT = string.Empty;
    }
}
