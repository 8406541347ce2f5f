/*
 * Overrides LabelX, LabelY and Value with zero-length arrays built anew on each read, so the 2-D
 * Lerp overloads fail at the first label lookup.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation
{
    /// <summary>
    /// 吐出温度(X)・凝縮温度(Y)からの吐出エンタルピ変換テーブル。値はツリーにないため、ラベル・値とも空(補間は例外になる)。
    /// </summary>
    public class HdLerpConvertTable : LerpConvertTable
    {
        public override double[] LabelX => new double[0];

        public override double[] LabelY => new double[0];

        public override double[,] Value => new double[0, 0];
    }
}
