/*
 * Holds one row of the conversion table as plain public fields. The three position fields start at
 * zero and ThreshFlg starts false, while the string flags stay null until a caller assigns them.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 変換テーブル構造体
    /// </summary>
    /// <remarks>モニタ系統図表記のインデントNo.画面上の設置位置等の管理テーブルです</remarks>
    internal class ConvTbl
    {
        public string Name;
        public int Dsp1PosY = 0;
        public int Dsp1PosX = 0;
        public int Dsp5PosX = 0;
        public string DspFlg;
        public string PreErrFlg;
        public string GraphFlg;
        public string TextFlg;
        public bool ThreshFlg = false;
        public string SpredDisp;
        public string GraphDisp;
        public string Disclosure;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvTbl()
        {
        }
    }
}
