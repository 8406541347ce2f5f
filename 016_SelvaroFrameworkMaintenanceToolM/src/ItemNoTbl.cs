/*
 * Plain field record used as a lookup entry keyed by item number. Every int field starts at zero,
 * and RxFrame stays null until set.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 項目Noテーブル構造体
    /// </summary>
    /// <remarks>モニタ系統図表記の項目Noによる取込位置等キー探し用のテーブルです</remarks>
    internal class ItemNoTbl
    {
        public string RxFrame;
        public int RxPos = 0;
        public int DatLen = 0;
        public int TrsPtn = 0;
        public int ItemNo = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ItemNoTbl()
        {
        }
    }
}
