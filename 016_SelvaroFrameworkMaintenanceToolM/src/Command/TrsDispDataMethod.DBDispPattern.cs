namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class TrsDispDataMethod
    {
        /// <summary>
        /// 表示テーブル項目の保存用表示パターン（MaintenanceDataModel.ConvertUnitType の値）を求める。
        /// </summary>
        /// <remarks>
        /// As in MonitorCommandAnalyzer, an item with a display pattern (MONCONV row) shows text and
        /// any other item with data shows a number, converted or raw; the tree has no temperature
        /// or pressure conversion pattern.
        /// </remarks>
        /// <param name="dataLength">データバイト数</param>
        /// <param name="trsPattern">変換パターン</param>
        /// <param name="dspTableNo">表示パターン</param>
        /// <returns>1000（数値）、0（文字列）</returns>
        public static int GetDBDispPattern(int dataLength, int trsPattern, int dspTableNo)
        {
            return dataLength < 1 || dspTableNo > 0 ? 0 : 1000;
        }
    }
}
