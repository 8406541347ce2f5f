/*
 * Looks up a compressor model's 3-D table set in a private static dictionary and interpolates it
 * through Lerp; nothing here adds entries, so the indexer throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation
{
    /// <summary>
    /// 圧縮機の機種ごとの変換テーブル(吐出圧力・低圧・凝縮圧力の3次元)。値はツリーにないため表は空で、どの機種も例外になる。
    /// </summary>
    public class GracLeap
    {
        private static readonly Dictionary<eCompressorModel, LerpConvertTable_3D[]> Tables = new Dictionary<eCompressorModel, LerpConvertTable_3D[]>();

        public double Calc(eCompressorModel model, double pdisch, double pdsh, double pc)
        {
            return Lerp.Calc(Tables[model], pdisch, pdsh, pc);
        }
    }
}
