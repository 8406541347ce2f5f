/*
 * Collects the operand, reply-check, format and message text that M-NET command building and reply
 * reading use, grouped into small internal static classes. Among the values, "&H" and the "&H{0}"
 * format mark a hexadecimal number, "FF" marks no value, and "00" and "0000" are zero operands.
 * Members declared const can be used as switch case labels; static readonly ones are read at run
 * time instead. MnetUnitGroupSet and mnetStringParser get their text through one Read method over
 * a byte array and an encoding.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    // Constants the command set reads. Values the code gives (by name, by a comment on the code,
    // or by how every caller uses them) are filled in; the others are not given in the tree and
    // read as empty text.

    /// <summary>M-NETのオペランド値</summary>
    internal static class MtOps
    {
        public static readonly string ALLUNIT = string.Empty;
        /// <summary>
        /// BAT80 is const but BAT81 is static readonly, so only BAT80 can be a case label.
        /// </summary>
        public const string BAT80 = "80";
        public static readonly string BAT81 = "81";
        public static readonly string COMMAND_ID_FORMAT = string.Empty;
        public static readonly string Exec = string.Empty;
        public static readonly string JC = string.Empty;
        /// <summary>成功(コードは与えられていないため空。switchの分岐に使うので定数)</summary>
        public const string SUCCEED = "";
        public static readonly string YOBI = string.Empty;
    }

    /// <summary>応答判定の値</summary>
    internal static class MnetCommon
    {
        public static readonly string ERROR_COMMAND_FIRST_BYTE_1 = string.Empty;
        public static readonly string ERROR_COMMAND_FIRST_BYTE_2 = string.Empty;
        /// <summary>VBのVal関数で16進として読ませる接頭辞</summary>
        public static readonly string HEX_FORMAT_INIT_STR = "&H";
        public static readonly string NORMAL_COMMAND_FIRST_BYTE_1 = string.Empty;
        public static readonly string NORMAL_COMMAND_FIRST_BYTE_2 = string.Empty;
        public static readonly string NORMAL_COMMAND_LAST_2BYTE = string.Empty;
        public static readonly string UNKNOWN_COMMAND_LAST_2BYTE = string.Empty;
    }

    /// <summary>受信データの読み方</summary>
    internal static class MyDataRecieveSettings
    {
        public static readonly string DEC_FORMAT = string.Empty;
        /// <summary>VBのVal関数で16進として読ませる接頭辞</summary>
        public static readonly string HEXCHECK = "&H";
        public static readonly string Mnashi = string.Empty;
    }

    /// <summary>受信データの値</summary>
    internal static class MnetRecieveDatas
    {
        /// <summary>無し(FFH)</summary>
        public static readonly string Nashi = "FF";
        public static readonly string SupportedDevice = string.Empty;
    }

    /// <summary>受信オペランドの値</summary>
    internal static class MnetRecieveOPData
    {
        /// <summary>
        /// Two-digit and four-digit zero operands; comparing a reply field to the wrong one fails
        /// because their lengths differ.
        /// </summary>
        public static readonly string OPData00 = "00";
        public static readonly string OPData0000 = "0000";
    }

    /// <summary>送信データの値</summary>
    internal static class MnetSendCommandDatas
    {
        public static readonly string AckOk = string.Empty;
        public static readonly string ConnectionUnitInfoMonCheckMethodsSpecMonitor = string.Empty;
        public static readonly string ConnectionUnitInfoMonCheckMethodsOldAddress = string.Empty;
        public static readonly string SendOp1ValueSetICFunctionMonitorOp1ValueCommonFunction = string.Empty;
        public static readonly string SendOp1ValueSetICFunctionMonitorOp1ValueHighModeMountBitPattern = string.Empty;
        public static readonly string SendOp1ValueSetICFunctionMonitorOp1ValueLowModeMountBitPattern = string.Empty;
    }

    /// <summary>応答の値と表示文言</summary>
    internal static class MessageDisplay
    {
        /// <summary>VBのVal関数で16進として読ませる書式</summary>
        public static readonly string ValHex = "&H{0}";
        public static readonly string Ok_ReceiveData = string.Empty;
        public static readonly string Ng_ReceiveData = string.Empty;
        public static readonly string Res_True = string.Empty;
        public static readonly string VersionInfo_None = string.Empty;
        public static readonly string VersionInfo_Work = string.Empty;
        public static readonly string VersionInfo_Interim = string.Empty;
        public static readonly string VersionInfo_TestVersion = string.Empty;
        public static readonly string Version_None = string.Empty;
        public static readonly string Version_Normal = string.Empty;
        public static readonly string Version_Interim = string.Empty;
        public static readonly string Version_GeneralRelease = string.Empty;
        public static readonly string Version_WorkIntroduction = string.Empty;
        public static readonly string Version_TestVersion = string.Empty;
    }

    /// <summary>表示文言</summary>
    internal static class MtNetMsg
    {
        public static readonly string MSG00000124 = string.Empty;
        public static readonly string MSG00000125 = string.Empty;
    }

    /// <summary>書式</summary>
    internal static class MtConstValues
    {
        public static readonly string HEXADECIMAL_STR = string.Empty;
    }

    /// <summary>
    /// Text table of MnetUnitGroupSet and mnetStringParser. It holds no text: every member reads an
    /// empty span of it and returns empty text.
    /// </summary>
    internal static class MnetUnitGroupSet
    {
        /// <summary>
        /// Both fields are typed object, so Read casts them back; storing anything other than a
        /// byte array in dld or an Encoding in dle makes every property below throw
        /// InvalidCastException.
        /// </summary>
        private static object dld = new byte[0];
        private static object dle = Encoding.UTF8;

        /// <summary>
        /// Encoding.GetString(bytes, index, count) needs index plus count within the array, so a
        /// nonzero count here requires dld to hold at least that many bytes.
        /// </summary>
        internal static string Read() { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }

        /// <summary>
        /// Each property calls Read anew on every access, so all of them return equal text.
        /// </summary>
        internal static string c24r { get { return Read(); } }
        internal static string c24x { get { return Read(); } }
        internal static string e11f { get { return Read(); } }
        internal static string e11v { get { return Read(); } }
        internal static string e16e { get { return Read(); } }
        internal static string e1h { get { return Read(); } }
        internal static string e1i { get { return Read(); } }
        internal static string e21w { get { return Read(); } }
        internal static string e9b { get { return Read(); } }
        internal static string e9z { get { return Read(); } }
        internal static string o6wl { get { return Read(); } }
        internal static string o6wm { get { return Read(); } }
        internal static string q6i { get { return Read(); } }
    }

    /// <summary>Reads the same empty table as MnetUnitGroupSet.</summary>
    internal static class mnetStringParser
    {
        /// <summary>
        /// Shares MnetUnitGroupSet.Read, so changing that table changes b10bit too.
        /// </summary>
        internal static string b10bit { get { return MnetUnitGroupSet.Read(); } }
    }
}
