/*
 * Declares the string constants used in building, parsing and displaying commands, grouped into
 * internal static classes. In IcCommand, MNET_COMMAND and RT60ShscommHex each value comes from
 * nameof, so it equals the identifier itself, and H1 and H2 of every Code hold that same name. The
 * display-text classes and BoxedObjectCache hold empty strings, while CommonMnet, EnvironmentEx,
 * Def_Time and Def_M_NET hold literal separators and formats.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 室内機の機能設定コマンド
    /// </summary>
    /// <remarks>The command codes are not in the tree; each holds its own name, which no frame matches.</remarks>
    internal static class IcCommand
    {
        /// <summary>
        /// nameof yields the member's own name as a compile-time string, so N5RegisterInformation
        /// holds "N5RegisterInformation"; renaming a member changes its value too, and any text
        /// compared against these constants must change with it.
        /// </summary>
        public const string N5RegisterInformation = nameof(N5RegisterInformation);
        public const string N5RegisterInformationEx = nameof(N5RegisterInformationEx);
        public const string N6RegisterInformation = nameof(N6RegisterInformation);
        public const string N6RegisterInformationEx = nameof(N6RegisterInformationEx);
        public const string N7RegisterInformation = nameof(N7RegisterInformation);
        public const string N7RegisterInformationEx = nameof(N7RegisterInformationEx);
        public const string N8RegisterInformation = nameof(N8RegisterInformation);
        public const string N8RegisterInformationEx = nameof(N8RegisterInformationEx);
        public const string ResReq1 = nameof(ResReq1);
        public const string ResReq2 = nameof(ResReq2);
        public const string ResSwitch = nameof(ResSwitch);
        public const string SettingExtendedRemocon = nameof(SettingExtendedRemocon);
        public const string SettingIc = nameof(SettingIc);
        public const string SettingIcEx = nameof(SettingIcEx);
        public const string SettingNetSensor = nameof(SettingNetSensor);
        public const string SettingNetSensorEx = nameof(SettingNetSensorEx);
        public const string SettingNetSensorWithRemocon = nameof(SettingNetSensorWithRemocon);
        public const string SettingNetSensorWithRemoconEx = nameof(SettingNetSensorWithRemoconEx);
        public const string SettingRmc = nameof(SettingRmc);
        public const string SettingRmcEx = nameof(SettingRmcEx);
        public const string SettingSmashUnit = nameof(SettingSmashUnit);
        public const string SettingSmashUnitEx = nameof(SettingSmashUnitEx);
    }

    /// <summary>
    /// M-NETコマンド（HD・CM）
    /// </summary>
    /// <remarks>The command codes are not in the tree; each part holds the command's own name, which no frame matches.</remarks>
    internal static class MNET_COMMAND
    {
        /// <summary>
        /// コマンドのHDとCM
        /// </summary>
        internal class Code
        {
            /// <summary>
            /// Both parts are set only by the constructor through private setters, so a Code never
            /// changes after creation, and each static readonly field below keeps one shared
            /// instance.
            /// </summary>
            public string H1 { get; private set; }
            public string H2 { get; private set; }

            public Code(string h1, string h2)
            {
                H1 = h1;
                H2 = h2;
            }
        }

        /// <summary>
        /// Each field passes its own name as both arguments, so FUNCTION_IDENTIFY_MONITOR.H1 and
        /// .H2 both hold "FUNCTION_IDENTIFY_MONITOR"; H1 equals H2 for every Code declared here.
        /// </summary>
        public static readonly Code FUNCTION_IDENTIFY_MONITOR = new Code(nameof(FUNCTION_IDENTIFY_MONITOR), nameof(FUNCTION_IDENTIFY_MONITOR));
        /// <summary>
        /// The nine FUNCTION_SETTING_IC entries cover each pairing of BILLION, MILLION and
        /// THOUSAND, 3 × 3, and each is its own instance.
        /// </summary>
        public static readonly Code FUNCTION_SETTING_IC_BILLION_BILLION = new Code(nameof(FUNCTION_SETTING_IC_BILLION_BILLION), nameof(FUNCTION_SETTING_IC_BILLION_BILLION));
        public static readonly Code FUNCTION_SETTING_IC_BILLION_MILLION = new Code(nameof(FUNCTION_SETTING_IC_BILLION_MILLION), nameof(FUNCTION_SETTING_IC_BILLION_MILLION));
        public static readonly Code FUNCTION_SETTING_IC_BILLION_THOUSAND = new Code(nameof(FUNCTION_SETTING_IC_BILLION_THOUSAND), nameof(FUNCTION_SETTING_IC_BILLION_THOUSAND));
        public static readonly Code FUNCTION_SETTING_IC_MILLION_BILLION = new Code(nameof(FUNCTION_SETTING_IC_MILLION_BILLION), nameof(FUNCTION_SETTING_IC_MILLION_BILLION));
        public static readonly Code FUNCTION_SETTING_IC_MILLION_MILLION = new Code(nameof(FUNCTION_SETTING_IC_MILLION_MILLION), nameof(FUNCTION_SETTING_IC_MILLION_MILLION));
        public static readonly Code FUNCTION_SETTING_IC_MILLION_THOUSAND = new Code(nameof(FUNCTION_SETTING_IC_MILLION_THOUSAND), nameof(FUNCTION_SETTING_IC_MILLION_THOUSAND));
        public static readonly Code FUNCTION_SETTING_IC_THOUSAND_BILLION = new Code(nameof(FUNCTION_SETTING_IC_THOUSAND_BILLION), nameof(FUNCTION_SETTING_IC_THOUSAND_BILLION));
        public static readonly Code FUNCTION_SETTING_IC_THOUSAND_MILLION = new Code(nameof(FUNCTION_SETTING_IC_THOUSAND_MILLION), nameof(FUNCTION_SETTING_IC_THOUSAND_MILLION));
        public static readonly Code FUNCTION_SETTING_IC_THOUSAND_THOUSAND = new Code(nameof(FUNCTION_SETTING_IC_THOUSAND_THOUSAND), nameof(FUNCTION_SETTING_IC_THOUSAND_THOUSAND));
        public static readonly Code TIME_MONITOR_OPERATION = new Code(nameof(TIME_MONITOR_OPERATION), nameof(TIME_MONITOR_OPERATION));
    }

    /// <summary>
    /// リモコン（RT60）設定の電文
    /// </summary>
    /// <remarks>The codes are not in the tree; each holds its own name, which no frame matches.</remarks>
    internal static class RT60ShscommHex
    {
        /// <summary>
        /// Each value equals its identifier through nameof, so HEADER holds "HEADER".
        /// </summary>
        public const string HEADER = nameof(HEADER);
        public const string MONITOR_NORMAL_RESPONES_START = nameof(MONITOR_NORMAL_RESPONES_START);
        public const string SETTING_STEP15_CTL = nameof(SETTING_STEP15_CTL);
        public const string SETTING_STEP15_MON = nameof(SETTING_STEP15_MON);
        public const string SETTING_STEP25_CTL = nameof(SETTING_STEP25_CTL);
        public const string SETTING_STEP25_MON = nameof(SETTING_STEP25_MON);
        public const string SETTING_VALUE_OFF = nameof(SETTING_VALUE_OFF);
        public const string SETTING_VALUE_ON = nameof(SETTING_VALUE_ON);
        public const string SUCCESS_IF_NO_BREAKDOWN = nameof(SUCCESS_IF_NO_BREAKDOWN);
    }

    /// <summary>
    /// 機種名の表示文字
    /// </summary>
    /// <remarks>The texts are not in the tree: empty.</remarks>
    internal static class LST_TEXT
    {
        /// <summary>
        /// Being const, these values are compiled into the code that uses them, so a change here
        /// takes effect only after that code is rebuilt.
        /// </summary>
        public const string LAB_CHSUFFIX = "";
        public const string LAB_CHSUFFIX_HTSF = "";
        public const string LAB_CHSUFFIX_NoTable = "";
        public const string LAB_CHSUFFIX_ShortCity = "";
        public const string LAB_CHSUFFIX_Silent = "";
        public const string LST_TEXT11008 = "";
        public const string LST_TEXT17001 = "";
        public const string LST_TEXT17004 = "";
        public const string LST_TEXT17006 = "";
        public const string LST_TEXT17009 = "";
        public const string LST_TEXT17010 = "";
        public const string LST_TEXT17011 = "";
        public const string LST_TEXT17015 = "";
        public const string LST_TEXT17016 = "";
        public const string LST_TEXT17017 = "";
        public const string LST_TEXT17025 = "";
        public const string LstText11007 = "";
    }

    /// <summary>
    /// ライブラリの表示文字（ユニット属性名）
    /// </summary>
    /// <remarks>The texts are not in the tree: empty.</remarks>
    internal static class MtNetLibraryMessages
    {
        public const string ATTRIBUTE_NAME_CELL_CHANGER = "";
        public const string ATTRIBUTE_NAME_COOLER = "";
        public const string ATTRIBUTE_NAME_DATA_CENTER = "";
        public const string ATTRIBUTE_NAME_DIFFERENTIAL = "";
        public const string ATTRIBUTE_NAME_DRY_HEAT_SOURCE = "";
    }

    /// <summary>
    /// M-NET共通の文字
    /// </summary>
    internal static class CommonMnet
    {
        /// <summary>
        /// BACKSLASH is written with an escape, so it holds a single backslash character at run
        /// time.
        /// </summary>
        public const string ASTERISK = "*";
        public const string BACKSLASH = "\\";
        public const string BUS_PM_NUMBER_SEPRATOR = ".";
        /// <summary>
        /// Holds the web name of the Shift_JIS encoding.
        /// </summary>
        public const string CSTR_SJIS = "shift_jis";
        public const string HEX_PREFIX = "&H";
        public const string UNIT_VERSION_DASH = "-";
        public const string UNIT_VERSION_VERSION_HEADDER = "";
    }

    /// <summary>
    /// 環境の文字
    /// </summary>
    internal static class EnvironmentEx
    {
        /// <summary>
        /// Unlike the const classes, this is static readonly, so its value comes from
        /// System.Environment.NewLine at run time: CRLF on Windows and LF on Unix-like systems.
        /// </summary>
        public static readonly string NewLine = System.Environment.NewLine;
    }

    /// <summary>
    /// 日時の書式
    /// </summary>
    internal static class Def_Time
    {
        /// <summary>ファイル名に使う日時</summary>
        public const string ONLY_DATETIME = "yyyyMMddHHmmss";
    }

    /// <summary>
    /// M-NETの書式
    /// </summary>
    internal static class Def_M_NET
    {
        /// <summary>2桁ゼロ詰め</summary>
        public const string FORMAT_STRING_2KETA_ZERO_PADDING = "00";
    }

    /// <summary>
    /// 使い回す値（ユニット属性名は表示文字で、ツリーにないので空）
    /// </summary>
    internal static class BoxedObjectCache
    {
        /// <summary>
        /// The fields are typed object so one boxed instance is handed out each time; since the
        /// runtime interns equal string literals, all four refer to the same object, and a
        /// reference comparison cannot tell them apart.
        /// </summary>
        public static readonly object Empty = "";
        public static readonly object VD = "";
        public static readonly object VR = "";
        public static readonly object WH = "";
    }
}
