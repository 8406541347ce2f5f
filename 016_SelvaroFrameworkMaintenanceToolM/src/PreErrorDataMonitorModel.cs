/*
 * Carries pre-error monitoring results for display: unit info, acquisition time, data count and a
 * list of per-item entries. Each entry holds its name, vertical display position, table and item
 * numbers, and its values in data-number order. Only public fields, with no logic.
 */
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 異常前データ（運転前状態）の表示モデル
    /// </summary>
    public class PreErrorDataMonitorModel
    {
        /// <summary>
        /// 1項目分の表示情報（ItemValues はデータ番号順の値）
        /// </summary>
        public class PreErrorDataDispInfo
        {
            public string ItemName;
            public int ItemDispPosY;
            public int TableNo;
            public int ItemNo;
            public string[] ItemValues;
        }

        /// <summary>機種情報</summary>
        public string UnitInfo;
        /// <summary>取得日時</summary>
        public DateTime Date;
        /// <summary>データ数</summary>
        public int DataNum;
        public List<PreErrorDataDispInfo> PreErrorDataDispInfoList;
    }
}
