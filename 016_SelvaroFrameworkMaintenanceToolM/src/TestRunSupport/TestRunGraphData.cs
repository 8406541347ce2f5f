/*
 * Builds graph settings for a load test run, one group per outdoor unit, and appends each cycle's
 * values to them. TestRunGraphData either takes its groups from an IRefCheckExLib or builds an
 * ocSystemGraphData for each OC unit together with the units listed under it. Each group's series
 * are selectors that read an OC value out of an OpeData. For every cycle, the caller builds an
 * OpeData from the units' cycle data and passes it to Update, which adds a time label and a point
 * to each series and threshold of every group. OcSystemGraphDataForAlgoB graphs M_sum and its
 * limits instead of Al.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport
{
    public class TestRunGraphData
    {
        MainteToolNetLibrary m_lib;
        Dictionary<int, ocSystemGraphData> m_graphDataList;

        /// <summary>
        /// Builds a new dictionary on each get, keyed by OC address; the values are the
        /// GraphSettingList sequences the groups hold.
        /// </summary>
        public Dictionary<int, IEnumerable<Graph.GraphSetting>> GraphSettingList { get { return m_graphDataList.ToDictionary(a => a.Key, a => a.Value.GraphSettingList); } }

        /// <summary>
        /// グラフデータクラス
        /// </summary>
        public TestRunGraphData(MainteToolNetLibrary lib, IEnumerable<UnitAttribute> targetUnitAtr, IRefCheckExLib exLib = null)
        {
            m_lib = lib;

            if (exLib != null)
            {
                // With an exLib, the whole address-to-group dictionary comes from it and
                // createGraphData is skipped, so the grouping rule below does not apply.
                m_graphDataList = exLib.CreateGraphData(lib, targetUnitAtr);
            }
            else
            {
                createGraphData(targetUnitAtr);
            }
        }

        private void createGraphData(IEnumerable<UnitAttribute> targetUnitAtr)
        {
            // Replaces any earlier dictionary. A group is made for each OC in targetUnitAtr, and a
            // unit not listed under any OC ends up in no group.
            m_graphDataList = new Dictionary<int, ocSystemGraphData>();

            //室外機に紐づかない室内機を省く
            var targetOuId = targetUnitAtr.Where(a1 => a1.AttributeCode == (int)AttributeCodes.OC).ToArray();

            for (var i = 0; i < targetOuId.Length; i++)
            {
                // Each group is the OC followed by the units whose address appears in its
                // ConnectInfo.UnitList, in targetUnitAtr order. For example, OC 51 listing
                // addresses 1 and 2, with targetUnitAtr holding 51, 1, 2 and 3, gives the group
                // 51, 1, 2, and unit 3 is left out.
                var oc = targetOuId[i];
                //室外機配下のユニットを取得
                var systemUnits = new[] { oc }.Concat(targetUnitAtr.Where(unit => oc.ConnectInfo.UnitList.Any(u => u.Address == unit.Address))).ToArray();
                // Keyed by OC address, so a second OC with the same address replaces the first
                // group.
                m_graphDataList[oc.Address] = new ocSystemGraphData(m_lib, systemUnits);
            }
        }

        /// <summary>
        /// グラフにデータをセットする
        /// </summary>
        /// <param name="data">モニター出力データ</param>
        public void Update(OpeData data, int cycle, DateTime time)
        {
            // Every group receives the same OpeData, cycle and time.
            foreach (var systemGDataList in m_graphDataList.Values)
            {
                systemGDataList.Update(data, cycle, time);
            }
        }

        /// <summary>
        /// グラフを作成するクラス
        /// </summary>
        public class ocSystemGraphData
        {
            /// <summary>
            /// 試運転対象ユニット
            /// </summary>
            public IEnumerable<UnitAttribute> TargetSystemUnits;

            protected MainteToolNetLibrary m_lib;
            protected UnitAttribute m_oc;
            protected IEnumerable<UnitAttribute> m_graphAttrList;
            protected IEnumerable<UnitAttribute> m_icList;

            public IEnumerable<Graph.GraphSetting> GraphSettingList { get; protected set; }

            public ocSystemGraphData(MainteToolNetLibrary lib, IEnumerable<UnitAttribute> systemUnits)
            {
                m_lib = lib;
                // The units are copied into a new array once, so later changes to the caller's
                // sequence do not alter the group.
                TargetSystemUnits = systemUnits.ToArray();
                m_oc = TargetSystemUnits.FirstOrDefault(a => a.AttributeCode == (int)AttributeCodes.OC);
                // m_graphAttrList holds every OC in the group in address order and decides how
                // many graphs exist; m_icList holds the IC units in the same order.
                m_graphAttrList = TargetSystemUnits.Where(a => a.AttributeCode == (int)AttributeCodes.OC).OrderBy(a => a.Address).ToArray();
                m_icList = TargetSystemUnits.Where(a => a.AttributeCode == (int)AttributeCodes.IC).OrderBy(a => a.Address).ToArray();
                // createSystemGraphSetting is virtual and is called from this constructor, so a
                // derived override runs before the derived constructor body and can rely only on
                // the fields set above.
                GraphSettingList = createSystemGraphSetting();
            }

            /// <summary>
            /// 試運転対象ユニットのグラフ用設定を作成する
            /// </summary>
            /// <returns>グラフ用設定一覧</returns>
            public virtual IEnumerable<Graph.GraphSetting> createSystemGraphSetting()
            {
                var graphSettingList = new List<Graph.GraphSetting>();

                // Makes one graph per OC, each with one value series and separate lower and upper
                // limit series.
                foreach (var attr in m_graphAttrList)
                {
                    // Each selector below captures attr. The selectors run later, when Update
                    // calls AddData, and read that OC's values from whatever OpeData is passed
                    // then.
                    var addr = attr.Address;
                    var AName = attr.AttributeName;
                    // 対象項目
                    var item = new Graph.Series(addr, AName, yu.dul(), a => ((OpeData)a).GetOC(attr).Al);
                    // 下限
                    var min = new Graph.Series(a => ((OpeData)a).GetOC(attr).AlMin);
                    // 上限
                    var max = new Graph.Series(a => ((OpeData)a).GetOC(attr).AlMax);

                    // The first three arguments are null, and the item list holds only the value
                    // series, followed by min and max.
                    var gSetting = new Graph.GraphSetting(null, null, null, new[] { item }, min, max);

                    graphSettingList.Add(gSetting);
                }

                return graphSettingList;
            }

            /// <summary>
            /// しきい値表示温度差を指定された単位に変換して返す
            /// </summary>
            /// <param name="tempC">温度差</param>
            /// <returns>指定された単位に変換された温度差</returns>
            public double convTempDif(double tempC)
            {
                // Delegates to TrsDispDataMethod.ConvTempDif with the value, a fixed 1 and the
                // library's temperature display type, which is read at call time.
                return TrsDispDataMethod.ConvTempDif(tempC, 1, m_lib.ValueDispType.TempDispType);
            }


            /// <summary>
            /// グラフを更新する
            /// </summary>
            /// <param name="data">周期データ</param>
            public void Update(OpeData data, int cycle, DateTime time)
            {
                //室外機
                foreach (var g in GraphSettingList)
                {
                    // Adds one X label per Update, formatted with yu.duk(), so each graph's label
                    // count equals the number of Update calls.
                    g.XLabel.Add(time.ToString(yu.duk()));
                    foreach (var item in g.Items)
                    {
                        // Each series receives the cycle and the whole OpeData; its selector picks
                        // out its own OC's value.
                        item.AddData(cycle, data);
                    }
                    // A threshold series may be null and is then skipped.
                    if (g.MaxThreshord != null)
                    {
                        g.MaxThreshord.AddData(cycle, data);
                    }
                    if (g.MinThreshord != null)
                    {
                        g.MinThreshord.AddData(cycle, data);
                    }
                }
            }
        }

        /// <summary>
        /// A variant that graphs M_sum against M_sum_Min and M_sum_Max. Only
        /// OC.SetCycleDataForAlgoB fills those fields, so they read as 0 on OC objects where it was
        /// not called.
        /// </summary>
        public class OcSystemGraphDataForAlgoB : ocSystemGraphData
        {
            /// <summary>
            /// Adds nothing of its own; the base constructor calls this class's
            /// createSystemGraphSetting override.
            /// </summary>
            public OcSystemGraphDataForAlgoB(MainteToolNetLibrary lib, IEnumerable<UnitAttribute> systemUnits)
                : base(lib, systemUnits)
            { }

            public override IEnumerable<Graph.GraphSetting> createSystemGraphSetting()
            {
                var graphSettingList = new List<Graph.GraphSetting>();

                foreach (var attr in m_graphAttrList)
                {
                    var addr = attr.Address;
                    var AName = attr.AttributeName;
                    var wkocos = attr;

                    // Same one-graph-per-OC layout as the base class, with the item name taken
                    // from yu.duj().
                    var gSetting = CreateGraphSetting(addr, AName, yu.duj(), wkocos);

                    graphSettingList.Add(gSetting);
                }

                return graphSettingList;
            }

            /// <summary>
            /// グラフ用設定を作成する
            /// </summary>
            public Graph.GraphSetting CreateGraphSetting(int addr, string attr, string itemName, UnitAttribute wkocos)
            {
                // 全熱交代表温度
                var item = new Graph.Series(addr, attr, itemName, a => ((OpeData)a).GetOC(wkocos).M_sum);
                // 下限
                var min = new Graph.Series(a => ((OpeData)a).GetOC(wkocos).M_sum_Min);
                // 上限
                var max = new Graph.Series(a => ((OpeData)a).GetOC(wkocos).M_sum_Max);

                // Same argument layout as the base graph: three nulls, one item, then the lower
                // and upper limit series.
                var gSetting = new Graph.GraphSetting(null, null, null, new[] { item }, min, max);
                return gSetting;
            }
        }
    }


    /// <summary>
    /// 指定した周期データのみを参照する
    /// </summary>
    public class OpeData : Graph.AbsOpeData
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="targetUnitAtr">試運転対象のユニット</param>
        /// <param name="cycle">判定周期数</param>
        public OpeData(IEnumerable<UnitAttribute> targetUnitAtr, int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl, IRefCheckExLib exLib = null)
        {
            // Each unit becomes an entry in m_unitDataList keyed by address. IC units get an IC,
            // and OC and OS units get an OC or whatever exLib.CreateOcData returns; other
            // attribute codes are skipped. A later unit with the same address replaces the earlier
            // entry.
            foreach (var unitA in targetUnitAtr)
            {
                switch ((AttributeCodes)unitA.AttributeCode)
                {
                    case AttributeCodes.IC:
                        m_unitDataList[unitA.Address] = new IC(unitA, cycle, dspTbl);
                        break;
                    case AttributeCodes.OC:
                    case AttributeCodes.OS:
                        if (exLib != null)
                        {
                            m_unitDataList[unitA.Address] = exLib.CreateOcData(unitA, cycle, dspTbl);
                        }
                        else
                        {
                            m_unitDataList[unitA.Address] = new OC(unitA, cycle, dspTbl);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// OCデータを返します
        /// </summary>
        /// <param name="attr"></param>
        /// <returns></returns>
        public OC GetOC(UnitAttribute attr)
        {
            // Never returns null. When the address is absent or holds another type, a new OC is
            // built for cycle -1 with an empty table, so selectors can read it without a null
            // check.
            return getData<OC>(attr) ?? new OC(attr, -1, new Dictionary<int, MonitorDispTbl[]>());
        }

        /// <summary>
        /// ICデータを返します
        /// </summary>
        /// <param name="attr"></param>
        /// <returns></returns>
        public IC GetIC(UnitAttribute attr)
        {
            return getData<IC>(attr) ?? new IC(attr, -1, new Dictionary<int, MonitorDispTbl[]>());
        }

        /// <summary>
        /// The as-cast gives null instead of throwing when the stored unit is not a T.
        /// </summary>
        private T getData<T>(UnitAttribute attr) where T : Graph.Unit
        {
            if (m_unitDataList.ContainsKey(attr.Address))
            {
                return m_unitDataList[attr.Address] as T;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 室外機データ
        /// </summary>
        public class OC : Graph.Unit
        {
            /// <summary>
            /// Set only by the four-argument constructor; it stays null for OCs made by the
            /// three-argument one.
            /// </summary>
            private OperationMonitorExtendedData m_extendedData;

            public double Al;
            public double AlMax;
            public double AlMin;
            public double M_sum;
            public double M_sum_Max;
            public double M_sum_Min;

            /// <summary>
            /// Reads the cycle's data through the unit's ExtendedData, which must be a
            /// TestRunUnitInfo or the cast throws. Only Al, AlMax and AlMin are copied, so M_sum
            /// and its limits stay 0.
            /// </summary>
            public OC(UnitAttribute unitAtr, int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl)
                : base(unitAtr)
            {
                TestRunUnitInfo.TestRunData tData;
                TestRunUnitInfo.TestRunData trData;
                ((TestRunUnitInfo)unitAtr.ExtendedData).GetCycleData(cycle, out tData, out trData);

                Al = tData.Al;
                AlMax = tData.AlMax;
                AlMin = tData.AlMin;
            }

            /// <summary>
            /// The exLib argument only selects this overload. The cycle's extended data is stored
            /// for SetCycleDataForAlgoB, and Al, AlMax and AlMin stay 0.
            /// </summary>
            public OC(UnitAttribute unitAtr, int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl, IRefCheckExLib exLib)
                : base(unitAtr)
            {
                m_extendedData = ((IOperationMonitorUnitAttrExtended)unitAtr.ExtendedData).GetAbsCycleData(cycle);
            }

            /// <summary>
            /// Call only on an OC from the four-argument constructor whose extended data is a
            /// RefCheckUnitInfo_Algo2.TestRunData; otherwise monitorData is null and the first read
            /// throws.
            /// </summary>
            public void SetCycleDataForAlgoB()
            {
                var monitorData = m_extendedData as RefCheckUnitInfo_Algo2.TestRunData;
                M_sum = monitorData.M_sum;
                // The limits come from the M_g_sum_max and M_g_sum_min fields.
                M_sum_Max = monitorData.M_g_sum_max;
                M_sum_Min = monitorData.M_g_sum_min;
            }

        }

        /// <summary>
        /// 室内機データ
        /// </summary>
        public class IC : Graph.Unit
        {
            /// <summary>
            /// Holds nothing beyond what Graph.Unit takes from unitAtr.
            /// </summary>
            public IC(UnitAttribute unitAtr, int cycle, Dictionary<int, MonitorDispTbl[]> dspTbl)
                : base(unitAtr)
            { }
        }
    }

    /// <summary>
    /// モニター周期終了通知のイベントデータ
    /// </summary>
    public class IndividualMonitorCompletedEventArgs : EventArgs
    {
        /// <summary>試運転対象室外機配下のユニット属性</summary>
        public UnitAttribute UnitAttr { get; set; }
    }
}
