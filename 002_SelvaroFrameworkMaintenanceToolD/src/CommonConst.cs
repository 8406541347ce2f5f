namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// Values shared by the database classes and the operation-check reader.
    /// </summary>
    public static partial class CommonConst
    {
        /// <summary>Added to a trimmed software version to form the stored key; versions are stored trimmed.</summary>
        public const string RetDefault = "";

        /// <summary>Two upper-case hex digits per byte.</summary>
        public const string HexFormat = "X2";

        public enum FunctionReturnCode
        {
            Err = -1
        }

        /// <summary>Transmission direction of a TxRx row: 0 = sent, 1 = received.</summary>
        public enum TxOrRxClass
        {
            Tx = 0
        }

        public static class AdrsValue
        {
            /// <summary>Self address written into rows restored from an operation-check file.</summary>
            public const byte DeviceAdrsForOperationSimulatorNetMonitor = 0xFC;
        }

        /// <summary>
        /// Clock-monitor frame values. MINUTE and SECOND in the first argument mark a frame that
        /// carries no date; DAY in the second argument marks a day count instead of a date. They are
        /// hex codes that cannot be read as BCD date digits.
        /// </summary>
        public static class CloclMonitor
        {
            public const string DAY = "FF";
            public const string MINUTE = "FE";
            public const string SECOND = "FD";

            /// <summary>HDCMOP of the row that opens a monitoring cycle.</summary>
            public const string TIME_MONITOR_FRAME = "Monitor start";
        }
    }

    /// <summary>
    /// Text formats and SQL fragments of the unit tables.
    /// </summary>
    public static partial class ToolConst
    {
        public const string strSeparateCommaStr = ",";
        /// <summary>Separates the address,attribute pairs of UnitInfoModel.ConnectInfo.</summary>
        public const string strConnectInfoDelim = "/";
        public const string strFmtCur = "0";
        /// <summary>Unit key for a CODEVER2_L above 255: model, CODEVER1_H, two nibbles, four-digit CODEVER2_L.</summary>
        public const string strFmt3 = "{0:X2}{1:X2}{2:X1}{3:X1}{4:X4}";
        public const string strColReplyCode = "REPLY_CODE";
        public const string strUnitDataDetailSelectPartCommand = "Tbl.REQUEST_ID, Tbl.TX_DATE_TIME, Tbl.RX_DATE_TIME, Tbl.NO";
        public const string strMonitoringInfoColumnsName = "MAIN_VER, SUB_VER, FUTU_NUM, LOCAL_NAME, INTERNAL_BIT, ADJUST_VAL, ADJUST_VAL2, ADJUST_VAL3, THRESHOLD_LEV1, THRESHOLD_LEV2, THRESHOLD_LEV3, THRESHOLD_LEV4, THRESHOLD_MIN, THRESHOLD_MAX, THRESHOLD_TAB_MIN, THRESHOLD_TAB_MAX, THRESHOLD_USER_MIN, THRESHOLD_USER_MAX, DEFAULT_VAL";
    }

    public static partial class ConstMaintenanceToolNet
    {
        public static partial class Message
        {
            public const string SaveMonitorDataFailDetail = "Failed to save the monitoring data to the database.";
        }
    }

    /// <summary>
    /// Conversions of texts written the way the tool's older sources wrote them.
    /// </summary>
    public static class AtConvert
    {
        /// <summary>Turns each yen sign (how a backslash shows in Japanese fonts) into a backslash.</summary>
        public static string StrYen(string text)
        {
            return text.Replace('\u00A5', '\\');
        }

        /// <summary>Writes a hex number as four upper-case hex digits: "11" gives "0011".</summary>
        public static string NumStringYen(string hexNumber)
        {
            return System.Convert.ToInt32(hexNumber, 16).ToString("X4");
        }
    }
}

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Operational
{
    /// <summary>Package type written as the header's version value.</summary>
    public enum MONITOR_TYPE
    {
        G50CX = 1,
        MACHINE_PRE_PROBLEM = 2
    }
}
