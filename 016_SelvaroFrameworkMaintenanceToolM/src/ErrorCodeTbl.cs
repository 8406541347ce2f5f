namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>エラーコード表構造体</summary>
    internal class ErrorCodeTbl
    {
        /// <summary>エラーコード文字列</summary>
        public string Code;
        /// <summary>エラーコードの説明</summary>
        public string Description;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorCodeTbl()
        {
        }
    }
}
