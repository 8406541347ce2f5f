using System.Text.RegularExpressions;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    // 日報TSVの出力先・ファイル名と、アクセスNo・シリアルNoの書式。
    // 書式はツリーにないため、ファイル名は運転設定の出力(DTRSettingTsvOutputProcedure)と同じ組み立て
    // (アクセスNo、区切り、シリアルNo、区切り、CHアドレス、ユニット名の後ろ)で、番号は英数字
    partial class ReportDataOutputForm_DTR
    {
        private const string MatchAccessNoFormat = @"^[0-9A-Za-z]+$";

        private const string MatchSerialNoFormat = @"^[0-9A-Za-z]+$";

        private static string MatchFileNameFormat
        {
            get { return "^" + FileNamePrefixPattern + Regex.Escape(Properties.Resources.Const_Folder_Unit) + "$"; }
        }

        private static string MatchFileNameFormat_DTR
        {
            get { return "^" + FileNamePrefixPattern; }
        }

        private static string FileNamePrefixPattern
        {
            get
            {
                string separator = Regex.Escape(Properties.Resources.Const_Folder_Keito);
                return "(?<AccessNo>.+?)" + separator + "(?<SerialNo>.+?)" + separator + @"(?<ChAddress>\d+)";
            }
        }

        private static class SettingFile
        {
            internal static string TsvOutputDefaultDirectory { get { return nameof(TsvOutputDefaultDirectory); } }

            internal static string TsvDirectorySuffix { get { return Properties.Resources.Const_Folder_TsvData; } }

            internal static string TsvFileNameFormat
            {
                get { return "{0}" + Properties.Resources.Const_Folder_Keito + "{1}" + Properties.Resources.Const_Folder_Keito + "{2}" + Properties.Resources.Const_Folder_Unit; }
            }
        }
    }
}
