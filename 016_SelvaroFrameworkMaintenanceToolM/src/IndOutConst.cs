namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 開示用出力の定数
    /// </summary>
    /// <remarks>
    /// The texts are not in the tree. Each holds its own name: no table name contains one and no
    /// item's Disclosure equals one, so no item passes the disclosure filter.
    /// </remarks>
    internal static class IndOutConst
    {
        /// <summary>開示する項目の Disclosure</summary>
        public const string DiscComOpenYesM = nameof(DiscComOpenYesM);
        /// <summary>使用テーブル名（MVC）</summary>
        public const string UseTableMVC = nameof(UseTableMVC);
        /// <summary>使用テーブル名（EsqTrn）</summary>
        public const string UseTableEsqTrn = nameof(UseTableEsqTrn);
        /// <summary>UseTableMVC と UseTableEsqTrn を併用するときに除くテーブル名</summary>
        public const string UseTableEsqTrnReplaceString = nameof(UseTableEsqTrnReplaceString);
    }
}
