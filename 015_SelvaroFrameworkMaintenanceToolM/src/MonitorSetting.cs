/*
 * Holds the monitor display settings as parallel lists. Each item's unit name, item name, limits,
 * graph assignment, address, table position, thresholds, graph range, scale and auto flag sit at
 * the same index in their lists. The constructor starts every list empty and ItemNum at zero.
 */
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// モニタ表示設定項目
    /// </summary>
    public class MonitorSetting
    {
        /// <summary>
        /// Count of configured items; it is a separate field that the constructor sets to zero, not
        /// a value derived from the lists' lengths.
        /// </summary>
        public int ItemNum;
        public List<String> UnitNames;
        public List<String> ItemNames;
        public List<double> ItemMax;
        public List<double> ItemMin;
        public List<GraphNo> Group;
        public List<int> UnitAddress;
        public List<int> DispTblPos;
        public List<double> ThresholdUpper;
        public List<double> ThresholdLower;
        public List<double> GraphMax;
        public List<double> GraphMin;
        public List<double> Scale;
        public List<bool> Auto;

        public MonitorSetting()
        {
            UnitNames = new List<string>();
            ItemNames = new List<string>();
            ItemMax = new List<double>();
            ItemMin = new List<double>();
            Group = new List<GraphNo>();
            UnitAddress = new List<int>();
            DispTblPos = new List<int>();
            ThresholdUpper = new List<double>();
            ThresholdLower = new List<double>();
            GraphMax = new List<double>();
            GraphMin = new List<double>();
            Scale = new List<double>();
            Auto = new List<bool>();
            ItemNum = 0;
        }

        /// <summary>
        /// Each graph is its own bit, so one value can combine several graphs, for example graph1 |
        /// graph3 is 0x05; graphNone is zero, the value with no bit set.
        /// </summary>
        [Flags]
        public enum GraphNo
        {
            /// <summary>
            /// グラフ表示なし
            /// </summary>
            graphNone = 0x00,
            /// <summary>
            /// グラフ1
            /// </summary>
            graph1 = 0x01,
            /// <summary>
            /// グラフ2
            /// </summary>
            graph2 = 0x02,
            /// <summary>
            /// グラフ3
            /// </summary>
            graph3 = 0x04
        }
    }
}
