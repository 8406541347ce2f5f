/*
 * Plain data holders for text conversion output. They describe a unit to convert by address and
 * attribute name, and column headings that tie a unit and item to a display-table position. They
 * also hold one record of values with its time, and per-system unit running times and start counts
 * to append to TSV output.
 */
using System;
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// テキストコンバート対象ユニット
    /// </summary>
    public class TextConverUnitModel
    {
        public int Address;
        public string AttributeName;
    }

    /// <summary>
    /// テキストコンバートの列見出し（ユニットと表示項目、表示テーブル内の位置）
    /// </summary>
    public class TextConvertDataTitleModel
    {
        public int Adress;
        public string AttributeName;
        public string ItemName;
        public int DispTblPos;
    }

    /// <summary>
    /// テキストコンバートの1レコード分の値（列見出しと同じ並び）
    /// </summary>
    public class TextConvertDataModel
    {
        public int Record;
        public DateTime txTime;
        public string[] Values;
    }

    /// <summary>
    /// TSVに追記する系統ユニットの運転時間・起動回数
    /// </summary>
    public class TsvAdditionalInfo
    {
        public class Unit
        {
            public int Address;
            public CompTotalTime TotalTime;
            public CompTotalCount TotalCount;
        }

        /// <summary>
        /// The list starts empty, so callers can add units at once without a null check.
        /// </summary>
        public List<Unit> KeitoUnits = new List<Unit>();
    }
}
