/*
 * Holds the chiller compressor monitor: one record per unit with text values for running time and
 * start count of each compressor, pump and valve, plus a checked flag and a receive status per
 * item. Records are created empty in the constructor and filled from operating-total rows by
 * LoadFromDrivingTotalDataRecord.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.Database;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 冷凍機用コンプレッサモニターのモデル
    /// </summary>
    public class ChillerCompMonitorModel : AbstractCompMonitorModel
    {
        public List<ChillerCompMonitorRecord> Records { get; set; }

        /// <summary>
        /// Creates recordNum empty records up front.
        /// </summary>
        public ChillerCompMonitorModel(int recordNum)
        {
            Records = new List<ChillerCompMonitorRecord>();
            // A recordNum of 0 or less leaves the list empty, so GetListCount returns 0.
            for (int i = 0; i < recordNum; i++)
            {
                Records.Add(new ChillerCompMonitorRecord());
            }
        }

        public override int GetListCount()
        {
            return Records.Count;
        }
    }

    /// <summary>
    /// 冷凍機用コンプレッサモニターのレコードデータ
    /// </summary>
    public class ChillerCompMonitorRecord
    {
        /// <summary>
        /// 設定項目。値は IsCompChecked / RxStatus の添え字
        /// </summary>
        public enum CheckType
        {
            /// <summary>
            /// Starts at 0 and CheckTypeCount comes last, so it equals the item count (7) and sizes
            /// both arrays; a new item must go before it.
            /// </summary>
            TypeComp1TotalTime = 0,
            TypeComp1TotalCount,
            TypeComp2TotalTime,
            TypeComp2TotalCount,
            TypePump1TotalTime,
            TypePump1TotalCount,
            TypeValve1TotalTime,
            CheckTypeCount,
        }

        /// <summary>
        /// 受信結果
        /// </summary>
        public enum RcvStatus
        {
            Success = 0,
            Failed,
            Error,
        }

        public int Address { get; set; }
        public string Attribute { get; set; }
        public string Comp1TotalTime { get; set; }
        public string Comp1TotalCount { get; set; }
        public string Comp2TotalTime { get; set; }
        public string Comp2TotalCount { get; set; }
        public string Pump1TotalTime { get; set; }
        public string Pump1TotalCount { get; set; }
        public string Valve1TotalTime { get; set; }
        public bool[] IsCompChecked { get; set; }
        public RcvStatus[] RxStatus { get; set; }

        public ChillerCompMonitorRecord()
        {
            // Fresh arrays read all false and Success (0), so every item counts as unchecked and
            // successfully received until set.
            IsCompChecked = new bool[(int)CheckType.CheckTypeCount];
            RxStatus = new RcvStatus[(int)CheckType.CheckTypeCount];
        }

        /// <summary>
        /// 運転積算情報の行から、指定アドレスの部位ごとの値を読み込む。行の無い部位は null のまま
        /// </summary>
        public void LoadFromDrivingTotalDataRecord(int address, List<DrivingTotalDataModel> drivingTotalData)
        {
            // Rows for other addresses are skipped; if one part appears in several rows the last
            // row wins, and a Part outside the four cases changes nothing.
            foreach (DrivingTotalDataModel rec in drivingTotalData.Where(r => r.UnitAdr == address))
            {
                string time = rec.OperatingTime.HasValue ? rec.OperatingTime.Value.ToString() : null;
                string count = rec.StartupCount.HasValue ? rec.StartupCount.Value.ToString() : null;
                switch ((eStartupCountParts)rec.Part)
                {
                    case eStartupCountParts.Comp1:
                        Comp1TotalTime = time;
                        Comp1TotalCount = count;
                        break;
                    case eStartupCountParts.Comp2:
                        Comp2TotalTime = time;
                        Comp2TotalCount = count;
                        break;
                    case eStartupCountParts.Pump1:
                        Pump1TotalTime = time;
                        Pump1TotalCount = count;
                        break;
                    // The valve has only a time field, so its StartupCount is read but dropped.
                    case eStartupCountParts.Valve1:
                        Valve1TotalTime = time;
                        break;
                }
            }
        }
    }
}
