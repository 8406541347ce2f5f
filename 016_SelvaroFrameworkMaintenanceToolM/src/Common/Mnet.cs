namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    /// <summary>
    /// M-NETのエラーコード表の定義
    /// </summary>
    internal static class Mnet
    {
        /// <summary>エラーコード表のインデックス部（ワイルドカード'*'の並び）の正規表現</summary>
        internal const string rgr_index_only = @"(?<" + errname_group_name + @">\*+)";

        /// <summary>インデックス部のグループ名</summary>
        internal const string errname_group_name = "index";

        /// <summary>インデックスを桁数分の数字にするフォーマット文字列の書式（{0}は桁数。例：2桁は「{0:D2}」）</summary>
        internal const string errname_format = "{{0:D{0}}}";

        /// <summary>運転モニタの表示文字（ツリーにないので自身の名前）</summary>
        internal const string RCUNIT_NODEVICE_MNET_BUT = nameof(RCUNIT_NODEVICE_MNET_BUT);

        /// <summary>運転モニタの表示文字の接頭部（ツリーにないので自身の名前）</summary>
        internal const string RCUNIT_MNET_BUT = nameof(RCUNIT_MNET_BUT);
    }
}
