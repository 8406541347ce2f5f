/*
 * Groups the constants of PreErrorDataMonitor into private nested static classes by role: hex
 * format specifiers, command and receive codes, send codes, the reply layout, request file names
 * and formats, offline identifiers and unit type separators. Because the classes are private and
 * nested, only code inside PreErrorDataMonitor can reach them.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 運転前状態監視の電文コード・書式・ファイル名。値がツリーに無いコードやファイル名は名前そのもの
    /// （どの応答・ファイルとも一致しない）。書式は使い方から決まるもの
    /// </summary>
    public partial class PreErrorDataMonitor
    {
        private static class CCText
        {
            /// <summary>
            /// These are standard format specifiers for uppercase hex with zero padding: 10 formats
            /// as 0A with X2, 000A with X4 and 00000A with X6. HDEC_FORMAT_X pads nothing, so 10
            /// formats as A.
            /// </summary>
            public const string HEX_FORMAT_D2 = "X2";
            public const string HEX_FORMAT_D4 = "X4";
            public const string HEX_FORMAT_D6 = "X6";
            public const string HDEC_FORMAT_X = "X";
        }

        private static class MnetCommandCode
        {
            public const string ACK_OK = nameof(ACK_OK);
        }

        private static class MnetRecieveCodes
        {
            public const string ACK_OK = nameof(ACK_OK);
            public const string PreErrDataGroupCategoryGroupAgg = nameof(PreErrDataGroupCategoryGroupAgg);
            public const string PreErrorDataGroupMonitorResCode = nameof(PreErrorDataGroupMonitorResCode);
            /// <summary>運転前状態の選択番号（OPに2桁で入る）</summary>
            public const string PreErrorDataCategory00 = "00";
            public const string PreErrorDataCategory01 = "01";
            public const string PreErrorDataCategory02 = "02";
        }

        private static class MnetRecieveParameter
        {
            public const string START_CODE = nameof(START_CODE);
            public const string END_CODE = nameof(END_CODE);
        }

        private static class MnetSendCodes
        {
            public const string MonitorCommand_Or = nameof(MonitorCommand_Or);
            public const string MonitorCommand_Me = nameof(MonitorCommand_Me);
        }

        /// <summary>
        /// The three parts are joined with no separator between them.
        /// </summary>
        private static class MnetEchrCodes
        {
            /// <summary>応答伝文の先頭：1バイト目、応答化した2バイト目、残り</summary>
            public const string MonitorCOMRecive_ReceiveBitIndividual = "{0}{1}{2}";
        }

        private static class RequestFile
        {
            public const string FILE_FILE_NAME_KIMUKOH = nameof(FILE_FILE_NAME_KIMUKOH);
            public const string FILE_FILE_NAME_HVRFIC = nameof(FILE_FILE_NAME_HVRFIC);
            public const string FILE_FILE_NAME_MDS = nameof(FILE_FILE_NAME_MDS);
            public const string FILE_FILE_NAME_M = nameof(FILE_FILE_NAME_M);
            /// <summary>属性・機種・工場・スペック・類別（オフライン用ファイル名と同じ並び）</summary>
            public const string FORMAT_UNIT_TYPE = "{1:X2}{2:X}{3:X}{4:X2}";
            /// <summary>
            /// Unlike FORMAT_UNIT_TYPE, which leaves out argument 0, this writes all five arguments
            /// and pads the last to four digits. With arguments 0x10, 0x2A, 3, 0xB, 5 it gives
            /// 102A3B0005, where FORMAT_UNIT_TYPE gives 2A3B05.
            /// </summary>
            public const string FORMAT_UNIT_TYPE_SP = "{0:X2}{1:X2}{2:X}{3:X}{4:X4}";
        }

        private static class RequestIdentify4Offline
        {
            public const string L = nameof(L);
            public const string M = nameof(M);
            public const string N = nameof(N);
        }

        private static class UnitCodes
        {
            public static class UnitTypeSeparate
            {
                public const string ST = nameof(ST);
                public const string T = nameof(T);
                public const string MET = nameof(MET);
                public const string L = nameof(L);
            }
        }
    }
}
