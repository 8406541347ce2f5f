/*
 * Holds one series of the system piping diagram as four separate line lists, one per unit kind,
 * plus a list of IC addresses marked as unstable. Callers fill the lists through the Add methods
 * and then call UpdateUnitInfo. That method rebuilds UnitInfos from the distinct units across all
 * four lists, using the connection data in the package passed in, and FindUnitInfo then looks
 * entries up by address. The nested line classes cannot be changed once built, and code outside
 * the assembly can only create them through the Add methods.
 */
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// システム配管図シリーズ
    /// </summary>
    public class SystemDiagramSeries
    {
        /// <summary>
        /// システム配管図のDrawStatus
        /// </summary>
        public SystemDiagramDrawStatus DrawStatus;
        /// <summary>
        /// OCs個別配管図ユニット
        /// </summary>
        private List<OcLine> _ocLineUnits;
        /// <summary>
        /// BC個別配管図ユニット
        /// </summary>
        private List<BcLine> _bcLineUnits;
        /// <summary>
        /// IC個別配管図ユニット
        /// </summary>
        private List<IcLine> _icLineUnits;
        /// <summary>
        /// QMS個別配管図ユニット
        /// </summary>
        private List<RcLine> _rcLineUnits;
        /// <summary>
        /// 通信不安定な IC のアドレスリスト
        /// </summary>
        private List<int> _ngIcUnitAdrList;
        /// <summary>
        /// 全てのユニット
        /// </summary>
        private List<Units> _allUnits
        {
            get
            {
                // Built anew on each read, so it always reflects the current lists. Distinct
                // removes repeated Units by their equality, but two different Units objects with
                // the same Address can both remain.
                return _ocLineUnits
                    .Select(x => x.Unit)
                    .Concat(_bcLineUnits.Select(x => x.Unit))
                    .Concat(_icLineUnits.Select(x => x.Unit))
                    .Concat(_rcLineUnits.Select(x => x.Unit))
                    .Distinct()
                    .ToList();
            }
        }

        /// <summary>
        /// OCs個別配管図ユニットフィールドへのアクセッサー
        /// </summary>
        public List<OcLine> OcLineUnits { get { return _ocLineUnits; } }
        /// <summary>
        /// BC個別配管図ユニットフィールドへのアクセッサー
        /// </summary>
        public List<BcLine> BcLineUnits { get { return _bcLineUnits; } }
        /// <summary>
        /// IC個別配管図ユニットフィールドへのアクセッサー
        /// </summary>
        public List<IcLine> IcLineUnits { get { return _icLineUnits; } }
        /// <summary>
        /// QMS個別配管図ユニットフィールドへのアクセッサー
        /// </summary>
        public List<RcLine> RcLineUnits { get { return _rcLineUnits; } }

        /// <summary>
        /// 通信不安定な IC のアドレスリストフィールドへのアクセッサー
        /// </summary>
        public int[] NGICUnitAdrList
        {
            // Returns a copy, so changing the returned array does not affect the stored addresses.
            // The four line-list properties, by contrast, return the live lists, which callers can
            // change.
            get { return (int[])_ngIcUnitAdrList.ToArray().Clone(); }
        }

        /// <summary>
        /// システム配管図Seriesに必要なユニット情報
        /// </summary>
        public SystemDiagramUnitInfoList UnitInfos { get; set; } = new SystemDiagramUnitInfoList();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemDiagramSeries()
        {
            _ocLineUnits = new List<OcLine>();
            _bcLineUnits = new List<BcLine>();
            _icLineUnits = new List<IcLine>();
            _rcLineUnits = new List<RcLine>();
            _ngIcUnitAdrList = new List<int>();
            // Every new series starts out drawable.
            DrawStatus = SystemDiagramDrawStatus.CanDrawing;
        }

        /// <summary>
        /// IT、QMS列に配管図系統を描くユニット情報を更新する
        /// 描かれるべきデータがUnitAttributeInfoになければ更新しない。
        /// </summary>
        /// <param name="mtNetPackage">配管図情報格納用クラス</param>
        public void UpdateUnitInfo(MainteToolNetLibrary mtNetPackage)
        {
            // ユニットの更新。IRPは配管図作成に関わらないので、インクルードしない。
            UnitInfos.Clear();
            // The Where filter runs lazily while the loop adds entries. A later unit whose address
            // was already added is therefore skipped instead of making Add throw on a duplicate
            // key, so units with addresses 5, 7 and 5 yield only the two entries 5 and 7.
            foreach (var address in _allUnits
                .Select(unit => unit.Address)
                .Where(a => UnitInfos.ContainsKey(a) == false))
            {
                // Each entry takes its connection data, and then its BC/BS SV address, from the
                // same UnitAttributeInfo record for that address.
                UnitInfos.Add(
                    address, 
                    new SystemDiagramUnitInfo(
                        address, 
                        mtNetPackage._unitInfoManager.UnitAttributeInfo[address].ConnectInfo));
                // ここからBcBs専用の処理
                // 配管図で作成したSeriesにTRのアドレスを追加
                UnitInfos[address].SetConnectedSvForBcBs(mtNetPackage._unitInfoManager.UnitAttributeInfo[address]);
            }
            
        }

        /// <summary>
        /// UnitInfosから指定のアドレスのユニット情報を返却
        /// </summary>
        public SystemDiagramUnitInfo FindUnitInfo(int address)
        {
            // Returns null when UpdateUnitInfo has not added the address.
            return UnitInfos.FindUnitInfo(address);
        }

        /// <summary>
        /// OCs個別配管図ユニットを追加
        /// </summary>
        public void AddOcLine(Units unit, bool isCheckd)
        {
            _ocLineUnits.Add(new OcLine(unit, isCheckd));
        }

        /// <summary>
        /// BC個別配管図ユニットを追加
        /// </summary>
        public void AddBcLine(Units unit, bool isCheckd)
        {
            _bcLineUnits.Add(new BcLine(unit, isCheckd));
        }

        /// <summary>
        /// IC個別配管図ユニットを追加
        /// </summary>
        public void AddIcLine(Units unit, Units parentUnit, List<Units> interlocks, List<int> bunkiNo, bool isChecked)
        {
            // The interlocks and bunkiNo lists are stored by reference, so later changes the
            // caller makes to them show up in the IcLine.
            _icLineUnits.Add(new IcLine(unit, parentUnit, interlocks, bunkiNo, isChecked));
        }

        /// <summary>
        /// QMS個別配管図ユニットを追加
        /// </summary>
        public void AddRcLine(Units unit, List<Units> parentAdr, bool isChecked)
        {
            // parentAdr is stored by reference, not copied.
            _rcLineUnits.Add(new RcLine(unit, parentAdr, isChecked));
        }

        public void AddNGIcUnitAdr(int address)
        {
            // Duplicates are kept, so the same address may appear more than once.
            _ngIcUnitAdrList.Add(address);
        }

        /// <summary>
        /// OC配管図Line
        /// </summary>
        public class OcLine
        {
            private Units _unit;
            private bool _isChecked;

            public Units Unit { get { return _unit; } }
            public bool IsChecked { get { return _isChecked; } }

            /// <summary>
            /// Internal, so code outside this assembly can only create lines through AddOcLine.
            /// </summary>
            internal OcLine(Units unit, bool isChecked)
            {
                _unit = unit;
                _isChecked = isChecked;
            }
        }

        /// <summary>
        /// BC配管図Line
        /// </summary>
        public class BcLine
        {
            private Units _unit;
            private bool _isChecked;

            public Units Unit { get { return _unit; } }
            public bool IsChecked { get { return _isChecked; } }

            internal BcLine(Units unit, bool isChecked)
            {
                _unit = unit;
                _isChecked = isChecked;
            }
        }

        /// <summary>
        /// IC配管図Line
        /// </summary>
        public class IcLine
        {
            private Units _unit;
            private Units _parent;
            private List<Units> _interlock;
            private List<int> _bunkiNo;
            private bool _isChecked;

            public Units Unit { get { return _unit; } }
            public Units Parent { get { return _parent; } }
            public List<Units> Interlock { get { return _interlock; } }
            public List<int> BunkiNo { get { return _bunkiNo; } }
            public bool IsChecked { get { return _isChecked; } }

            internal IcLine(Units unit, Units parentUnit, List<Units> interlocks, List<int> bunkiNo, bool isChecked)
            {
                _unit = unit;
                _parent = parentUnit;
                _interlock = interlocks;
                _bunkiNo = bunkiNo;
                _isChecked = isChecked;
            }
        }

        /// <summary>
        /// QMS配管図Line
        /// </summary>
        public class RcLine
        {
            private Units _unit;
            private List<Units> _parent;
            private bool _isChecked;

            public Units Unit { get { return _unit; } }
            public List<Units> Parent { get { return _parent; } }
            public bool IsChecked { get { return _isChecked; } }

            internal RcLine(Units unit, List<Units> parent, bool isChecked)
            {
                _unit = unit;
                _parent = parent;
                _isChecked = isChecked;
            }
        }
    }
}
