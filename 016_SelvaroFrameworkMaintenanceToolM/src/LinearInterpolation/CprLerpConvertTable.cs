/*
 * Overrides only LabelX and Value of LerpConvertTable, each getter building a new zero-length
 * array on every read.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation
{
    /// <summary>
    /// 試運転支援(AL)のCpr変換テーブル。値はツリーにないため、ラベル・値とも空(補間は例外になる)。
    /// </summary>
    public class CprLerpConvertTable : LerpConvertTable
    {
        public override double[] LabelX => new double[0];

        public override double[,] Value => new double[0, 0];
    }
}
