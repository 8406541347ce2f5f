/*
 * Describes one item of the pre-error display data: its transmit frame, read position, digit
 * count, patterns, Y position and its list of numeric display strings. Only ConversionTbl has an
 * explicit default, false. DispData stays null until a caller creates the list.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public class PreErrorDispDataTbl
    {
        /// <summary>表連番</summary>
        public long TableNo;
        /// <summary>項目番号</summary>
        public long ItemNo;

        /// <summary>項目名</summary>
        public string DispDataName;
        /// <summary>送信文№</summary>
        public int TxFrameTblNo;
        /// <summary>読込位置</summary>
        public int ReadPoint;
        /// <summary>データ桁数</summary>
        public int DataByte;
        /// <summary>送受信文ﾊﾟﾀｰﾝ</summary>
        public int TrnPtrn;
        /// <summary>表示ﾊﾟﾀｰﾝ</summary>
        public int DispPtrn;
        /// <summary>表示位置ｙ</summary>
        public int DispPosY;
        /// <summary>換算表有無</summary>
        public bool ConversionTbl = false;
        /// <summary>数値表示データ</summary>
        public List<string> DispData;
    }
}
