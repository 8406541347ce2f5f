namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties
{
    // 保守ツールの定数(値はツリーにないため名前の語)
    internal static class MaintainConstant
    {
        /// <summary>設定ファイルの出力フォルダ(プログラムのフォルダ下)</summary>
        internal static string PATH_SETTINGFILE { get { return nameof(PATH_SETTINGFILE); } }
    }
}
