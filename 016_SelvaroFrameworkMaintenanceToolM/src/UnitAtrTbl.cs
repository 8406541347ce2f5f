using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>ユニット属性表構造体</summary>
    /// <remarks>ユニットの属性をかんりするテーブルです</remarks>
    public class UnitAtrTbl
    {
        /// <summary>表連番</summary>
        public int No = 999;
        /// <summary>型式名</summary>
        public string TypeName = "";
        /// <summary>ユニット属性</summary>
        public int Atr = 999;
        /// <summary>機種</summary>
        public int Kisyu = 999;
        /// <summary>○極マザー型式コード</summary>
        public int TypeCode = 999;
        /// <summary>ユニット配置</summary>
        public int Place = 999;
        /// <summary>M仕様</summary>
        public int MSpec = 999;
        /// <summary>ソフトバージョン最低値</summary>
        public string SWVerMin = "";
        /// <summary>ソフトバージョン最大値</summary>
        public string SWVerMax = "";
        /// <summary>ソフトバージョン補足</summary>
        public string SWVerSub = "";
        /// <summary>号機№</summary>
        public string SubNo = "";
        /// <summary>機種ラベル</summary>
        public string KisyuLabel = "";
        /// <summary>モニタ系統表のファイル名</summary>
        public string MonFileName = "";
        /// <summary>モニタ表示行数</summary>
        public int DispLineCount = 999;
        /// <summary>ユニット側機種</summary>
        public string DispUnitType = "";

        /// <summary>モニタ系統 直前異常表</summary>
        public string PreErrorFileName = "";

        /// <summary>ユニット世代</summary>
        public int UnitGeneration = 999;
    }
}
