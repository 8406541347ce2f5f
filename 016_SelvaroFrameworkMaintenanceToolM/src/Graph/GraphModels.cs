/*
 * Holds the data behind operating-data graphs. AbsOpeData is one cycle of per-unit data, and a
 * Series turns each cycle's AbsOpeData into one number through its selector. GraphSetting groups
 * the series of one chart with optional Y-axis bounds and scale, and with optional lower and upper
 * threshold series. Each cycle is fed to a series through AddData, so every series that gets every
 * cycle grows in step, one value per call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph
{
    /// <summary>
    /// 1周期分の運転データ（アドレスごとのユニットデータ）
    /// </summary>
    public abstract class AbsOpeData
    {
        /// <summary>
        /// Maps an integer key (the address, per the class summary) to that unit's data; it is
        /// protected, so only derived classes can fill or read it.
        /// </summary>
        protected Dictionary<int, Unit> m_unitDataList = new Dictionary<int, Unit>();
    }

    /// <summary>
    /// 1ユニット分の運転データ
    /// </summary>
    public abstract class Unit
    {
        public UnitAttribute UnitAtr { get; private set; }

        protected Unit(UnitAttribute unitAtr)
        {
            UnitAtr = unitAtr;
        }
    }

    /// <summary>
    /// グラフの系列。AddData ごとに、運転データから取り出した値を周期順に溜める
    /// </summary>
    public class Series
    {
        /// <summary>
        /// Picks the one number this series plots out of a cycle's data; AddData calls it once for
        /// each cycle passed in.
        /// </summary>
        private readonly Func<AbsOpeData, double> _selector;

        public int Address { get; private set; }
        public string Attribute { get; private set; }
        public string Name { get; private set; }
        /// <summary>コンバート表の属性名</summary>
        public string TableAttr { get; set; }
        /// <summary>コンバート表番号</summary>
        public int TableNo { get; set; }
        /// <summary>アイテム番号</summary>
        public int ItemNo { get; set; }
        /// <summary>グラフに表示するか</summary>
        public bool GraphDisp { get; set; } = true;
        /// <summary>周期ごとの値</summary>
        public List<double> DataAsNumber { get; private set; }
        /// <summary>周期ごとの値の表示文字列</summary>
        public IEnumerable<string> Data { get { return DataAsNumber.Select(v => v.ToString(CultureInfo.CurrentCulture)); } }

        /// <summary>
        /// Chains to the selector-only constructor, so DataAsNumber exists before the address,
        /// attribute and name are set.
        /// </summary>
        public Series(int address, string attribute, string name, Func<AbsOpeData, double> selector)
            : this(selector)
        {
            Address = address;
            Attribute = attribute;
            Name = name;
        }

        /// <summary>しきい値線など、ユニットに属さない系列</summary>
        public Series(Func<AbsOpeData, double> selector)
        {
            // The list starts empty, so Data yields nothing until the first AddData call.
            _selector = selector;
            DataAsNumber = new List<double>();
        }

        /// <summary>
        /// Each call appends one value, so the positions in DataAsNumber follow the order of the
        /// calls; passing the same cycle twice adds two values.
        /// </summary>
        public void AddData(int cycle, AbsOpeData data)
        {
            DataAsNumber.Add(_selector(data));
        }
    }

    /// <summary>
    /// 1枚のグラフの設定（Y軸範囲、系列、しきい値線、X軸ラベル）
    /// </summary>
    public class GraphSetting
    {
        public double? YMin { get; private set; }
        public double? YMax { get; private set; }
        public double? YScale { get; private set; }
        public List<Series> Items { get; private set; }
        public Series MinThreshord { get; private set; }
        public Series MaxThreshord { get; private set; }
        public List<string> XLabel { get; private set; }

        public GraphSetting(double? yMin, double? yMax, double? yScale, IEnumerable<Series> items, Series minThreshord, Series maxThreshord)
        {
            YMin = yMin;
            YMax = yMax;
            YScale = yScale;
            // Copies the series into a new list, so later changes to the sequence that was passed
            // in do not affect Items.
            Items = items.ToList();
            MinThreshord = minThreshord;
            MaxThreshord = maxThreshord;
            // XLabel starts empty, and the constructor adds no labels.
            XLabel = new List<string>();
        }
    }
}
