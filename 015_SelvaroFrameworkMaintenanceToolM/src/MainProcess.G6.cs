namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public static partial class MainProcess
    {
        /// <summary>アドレスの表示書式(10進2桁)</summary>
        public const string ADR_FORMAT = "D2";
        /// <summary>CSVの見出しと値の区切り</summary>
        public const string PHRASE_MARK = ":";
        /// <summary>ファイル名の日時の書式(区切りなし)</summary>
        public const string FILENAME_DATE_NOSPACE = "yyyyMMddHHmmss";
        /// <summary>ファイルを開くときの引数(なし)</summary>
        public const string FILEOPEN_NORMAL = "";
        /// <summary>インターロック設定のCSVのファイル名(値はツリーに無いため自分の名前)</summary>
        public const string INTERLOCK_FILENAME = nameof(INTERLOCK_FILENAME);
        /// <summary>監視運転の指令の符号(値はツリーに無いため自分の名前)</summary>
        public const string INTERLOCK_OPERATION_CMD_CODE = nameof(INTERLOCK_OPERATION_CMD_CODE);
    }
}
