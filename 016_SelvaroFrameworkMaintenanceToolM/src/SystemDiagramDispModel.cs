/*
 * Carries the state of the piping diagram screen: a list of series that callers fill, the current
 * unit, and the TR unit stored through SetSVForBcBs. The parameterless constructor leaves
 * CurrentUnit unset until SetCurrentAddress is called.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 配管図モデル
    /// </summary>
    public class SystemDiagramDispModel
    {
        public List<SystemDiagramSeries> SeriesList { get; private set; }

        public Units CurrentUnit { get; private set; }

        public Units TR { get; private set; }

        public SystemDiagramDispModel(Units currentUnit)
        {
            this.SeriesList = new List<SystemDiagramSeries>();
            this.CurrentUnit = currentUnit;
        }

        /// <summary>
        /// IDWにて子機検出を行ったあと、作成ボタンを押して配管図画面を表示した場合に使用。
        /// </summary>
        public SystemDiagramDispModel()
        {
            this.SeriesList = new List<SystemDiagramSeries>();
        }

        internal void SetSVForBcBs(Units unit)
        {
            TR = unit;
        }

        public void SetCurrentAddress(Units currentUnit)
        {
            CurrentUnit = currentUnit;
        }
    }
}
