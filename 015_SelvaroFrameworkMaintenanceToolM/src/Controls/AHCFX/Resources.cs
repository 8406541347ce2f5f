namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHCFX
{
    /// <summary>
    /// FX画面の文字列(ID で読む文字列。本文はツリーに無いため ID の名前)
    /// </summary>
    internal static class Resources
    {
        internal static class StringId
        {
            /// <summary>格納先アドレス・ファイル列の一覧と、格納先アドレスの範囲</summary>
            internal const string S01625 = nameof(S01625);
        }
    }
}
