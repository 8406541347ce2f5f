using System.IO;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// コンバージョンテーブルの定数
    /// </summary>
    public static class CConv
    {
        /// <summary>
        /// コンバージョンテーブルのフォルダ（ライブラリのフォルダからの相対パス）
        /// </summary>
        public static readonly string CONV_TABLE_PATH = Path.Combine("RefrigerantCircuit", "ConvTable");

        /// <summary>
        /// 属性名と項目名の区切り
        /// </summary>
        public const string TBL_ITEM_ATTRIBUTE_TEMPLATE = " ";
    }
}
