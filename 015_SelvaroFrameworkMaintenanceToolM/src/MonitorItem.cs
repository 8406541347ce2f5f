/*
 * Keeps one monitored item's unit name, item name, upper and lower values, graph assignment and
 * the samples recorded for it. Samples are appended in order with SetRecentData. StartPos puts the
 * first stored sample at that position of a shared timeline, so Get and GetOffsetData convert
 * between timeline positions and stored indices. Positions with no stored sample read as
 * NO_RANGE_DATA.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// モニタ項目値保持クラス
    /// </summary>
    public class MonitorItem
    {
        private String _unitName;
        private String _itemName;
        private double _upper;
        private double _lower;
        private MonitorSetting.GraphNo _group;
        private List<double> _recentData;
        public int UnitAddress;
        public int DispTblPos;
        public int StartPos;

        /// <summary>
        /// Sentinel that Get returns for positions before StartPos or past the last stored sample.
        /// </summary>
        public readonly double NO_RANGE_DATA = -99999;

        public MonitorItem(string unit, string item, double up, double low, MonitorSetting.GraphNo no, int adr,int dspPos,int startPos)
        {
            this._unitName = unit;
            this._itemName = item;
            this._upper = up;
            this._lower = low;
            this._group = no;
            this._recentData = new List<double>();
            this.UnitAddress = adr;
            this.DispTblPos = dspPos;
            this.StartPos = startPos;
        }

        /// <summary>
        /// グラフ番号取得
        /// </summary>
        public MonitorSetting.GraphNo GetGraphNo()
        {
            return this._group;
        }

        /// <summary>
        /// グラフ番号再設定
        /// </summary>
        public void SetGraphNp(MonitorSetting.GraphNo graphNo)
        {
            this._group = graphNo;
        }
        public void SetRecentData(double recentData)
        {
            this._recentData.Add(recentData);
        }
        /// <summary>
        /// Needs at least one stored sample; on an empty list the index is -1 and List throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public double GetRecent()
        {
            return this._recentData[this._recentData.Count - 1];
        }
        /// <summary>
        /// Index is a timeline position: with StartPos 3, index 5 reads stored sample 2 if at least
        /// three exist, and index 1 gives NO_RANGE_DATA.
        /// </summary>
        public double Get(int index)
        {
            if (index < this.StartPos)
            {
                return NO_RANGE_DATA;
            }

            if (index - this.StartPos < this._recentData.Count)
            {
                return this._recentData[index - this.StartPos];
            }
            return NO_RANGE_DATA;
        }
        /// <summary>
        /// Index here is a stored-sample index, not a timeline position; when fewer than count
        /// samples remain from it, the whole live list is returned instead of a shorter slice.
        /// </summary>
        public List<double> GetRange(int index,int count)
        {
            if (this._recentData.Count - index >= count)
            {
                return this._recentData.GetRange(index, count);
            }
            return GetAll();
        }
        public double[] GetOffsetData(int index,int count)
        {
            double[] tmp = GetRange(index, count).ToArray();
            // The result is padded at the front with StartPos slots, each holding the first stored
            // sample: StartPos 2 with a three-sample slice gives [r0, r0, s0, s1, s2].
            double[] data = new double[tmp.Length + this.StartPos];
            for (int d = 0; d < data.Length; d++)
            {
                if (d < this.StartPos)
                {
                    data[d] = this._recentData[0];
                }
                else if (d - this.StartPos < tmp.Length)
                {
                    data[d] = tmp[d - this.StartPos];
                }
            }

            return data;
        }
        public List<double> GetAll()
        {
            return this._recentData;
        }
        public int GetDataCount()
        {
            return this._recentData.Count;
        }
        public String GetUnitName()
        {
            return this._unitName;
        }
        public String GetItemName()
        {
            return this._itemName;
        }
        public double GetUpper()
        {
            return this._upper;
        }
        public double GetLower()
        {
            return this._lower;
        }
    }
}
