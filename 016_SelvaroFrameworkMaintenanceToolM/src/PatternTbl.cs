namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ビットパターンテーブル構造体
    /// </summary>
    /// <remarks>
    /// 送受信データと上乗せ表記のビットパターンの管理テーブルです
    /// </remarks>
    internal class PatternTbl
    {
        /// <summary>
        /// Pairs a transfer bit pattern with its display bit pattern. Both default to 0.
        /// </summary>
        public int TrsPtn = 0;
        public int DspPtn = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PatternTbl()
        {
        }
    }
}
