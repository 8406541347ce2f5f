/*
 * Builds piping diagram models from a MainteToolNetLibrary's unit attribute table by following
 * each unit's connection list. Each public entry point first stores one UnitAttributeInfo snapshot
 * in _unitAttributes, and the helpers then index it by unit address, so no helper may run before
 * that assignment. FindOutdoorUnit follows connections for at most two hops to reach an outdoor
 * unit. CreateSeries then lays out one series from that unit in a fixed order and lets the series
 * update itself from the library.
 */
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 接続情報からシステム配管図モデルを組み立てる
    /// </summary>
    public partial class SystemDiagram
    {
        /// <summary>
        /// The library this field holds is the source of UnitAttributeInfo, and it is also passed
        /// to UpdateUnitInfo for each finished series.
        /// </summary>
        private readonly MainteToolNetLibrary _mtNetPackage;
        /// <summary>UnitAttributeInfo は読むたびに複製されるので、組み立て1回分を持っておく</summary>
        private UnitAttribute[] _unitAttributes;

        public SystemDiagram(MainteToolNetLibrary mtNetPackage)
        {
            _mtNetPackage = mtNetPackage;
        }

        /// <summary>
        /// 指定ユニットが属する冷媒系統の配管図モデルを取得する。系統の室外機が見つからなければ系統は空のまま。
        /// </summary>
        public SystemDiagramDispModel GetSeriesModel(Units unit)
        {
            // Taking the snapshot first means FindOutdoorUnit and CreateSeries read the same
            // table.
            _unitAttributes = _mtNetPackage.UnitAttributeInfo;
            var model = new SystemDiagramDispModel(unit);
            var oc = FindOutdoorUnit(unit);
            if (oc != null)
            {
                model.SeriesList.Add(CreateSeries(oc));
            }
            return model;
        }

        /// <summary>
        /// 室外機ならそのもの、それ以外は接続情報（直接、または接続先ユニットの接続情報）にある室外機
        /// </summary>
        private Units FindOutdoorUnit(Units unit)
        {
            // An outdoor unit is its own series root, so no connection lookup is made.
            if (unit.AttributeCode == (int)AttributeCodes.OC)
            {
                return unit;
            }
            var connects = Connects(unit.Address);
            // This first looks for an OC directly in the unit's connections, then in the
            // connections of each connected unit in turn. For example, an indoor unit at 10 that
            // connects only to a branch at 50, whose list holds the OC at 51, gets 51 from the
            // second step. Units further away are not searched, and the result is null.
            return connects.Find(u => u.AttributeCode == (int)AttributeCodes.OC)
                ?? connects.Select(u => Connects(u.Address).Find(c => c.AttributeCode == (int)AttributeCodes.OC)).FirstOrDefault(u => u != null);
        }

        /// <summary>
        /// 室外機を先頭に、その接続情報の子室外機・分岐ユニット・室内機、室内機につながるリモコンを並べる
        /// </summary>
        private SystemDiagramSeries CreateSeries(Units oc)
        {
            var series = new SystemDiagramSeries();
            var ocConnects = Connects(oc.Address);
            // The series receives its lines in this order: the OC first, then OS units, branches,
            // indoor units and remote controllers.
            series.AddOcLine(oc, Exists(oc));
            // OS units found in the OC's connection list are added as further OC lines.
            ocConnects.Where(u => u.AttributeCode == (int)AttributeCodes.OS).ToList().ForEach(u => series.AddOcLine(u, Exists(u)));
            // This is kept as a list because it is searched again for each indoor unit's parent.
            var branches = ocConnects.Where(u => IsBranch(u.AttributeCode)).ToList();
            branches.ForEach(u => series.AddBcLine(u, Exists(u)));

            var ics = ocConnects.Where(u => u.AttributeCode == (int)AttributeCodes.IC).ToList();
            // Only branches whose attribute object is a UnitAttributeBC can match. For any other
            // branch the as-cast gives null, so that branch is passed over.
            foreach (var ic in ics)
            {
                // 室内機の親は、その室内機を接続先に持つ分岐ユニット、無ければ室外機
                var parent = branches.Find(b => (_unitAttributes[b.Address] as UnitAttributeBC)?.GetConnectedBcBsAddressWithMonitor(ic.Address) != null) ?? oc;
                // Only LC entries from the indoor unit's own connections are passed as its
                // interlocked units.
                var interlocks = Connects(ic.Address).Where(u => u.AttributeCode == (int)AttributeCodes.LC).ToList();
                series.AddIcLine(ic, parent, interlocks, new List<int>(), Exists(ic));
            }
            // Collects the RC entries from every indoor unit's connections. Distinct and the
            // Contains below both depend on how Units compares for equality.
            foreach (var rc in ics.SelectMany(ic => Connects(ic.Address)).Where(u => u.AttributeCode == (int)AttributeCodes.RC).Distinct().ToList())
            {
                // Each remote controller is linked to every indoor unit in this series whose
                // connections contain it.
                series.AddRcLine(rc, ics.Where(ic => Connects(ic.Address).Contains(rc)).ToList(), Exists(rc));
            }
            // This runs after all lines are added, so it sees the complete series.
            series.UpdateUnitInfo(_mtNetPackage);
            return series;
        }

        private List<Units> Connects(int address)
        {
            // The address must be a valid index into the snapshot array, or the lookup throws
            // IndexOutOfRangeException.
            return _unitAttributes[address].ConnectInfo.UnitList;
        }

        private bool Exists(Units unit)
        {
            return _unitAttributes[unit.Address].ExistsUnit;
        }

        /// <summary>
        /// 配管図で室内機の親になる分岐ユニット（BC・BS・HB・HS・HU）
        /// </summary>
        private static bool IsBranch(int attributeCode)
        {
            // OS is not in this set, so outdoor sub units never become indoor unit parents.
            return attributeCode == (int)AttributeCodes.BC || attributeCode == (int)AttributeCodes.BS || attributeCode == (int)AttributeCodes.HB
                || attributeCode == (int)AttributeCodes.HS || attributeCode == (int)AttributeCodes.HU;
        }
    }
}
