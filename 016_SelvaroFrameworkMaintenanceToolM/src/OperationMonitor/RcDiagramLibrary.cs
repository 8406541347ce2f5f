/*
 * Builds refrigerant circuit diagram display models, one per representative unit address that the
 * monitor library reports. GetRcDispModel resolves each address through UnitAttributeInfo and
 * keeps only target outdoor units that have a system content file. GetRcDispUnitInfoModel then
 * fills the model's UnitInfo, choosing a branch by unit kind and feeding the private arg(refAttr,
 * targetAdrs) helper, which sorts and filters units. canDisplayRcDiagram keeps only models whose
 * required units all have existing content files. Every step is limited by the shared _adrs array,
 * and units are ordered by rcOrderComparer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Selvaro;
using RefrigerantCircuitDiagramLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor
{
    /// <summary>
    /// Refrigerant Circuit Diagram（テンプレートファイル：rc_xml配下）のモデル
    /// </summary>
    public class RcDiagramLibrary
    {
        /// <summary>
        /// Addresses allowed onto a diagram. Both the unit filter in arg and the exists check in
        /// canDisplayRcDiagram reject any unit whose address is not in this array.
        /// </summary>
        private int[] _adrs;
        private MainteToolNetLibrary m_mtLib;
        private OperationMonitorLibrary _monitorLib;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtLib">MNetライブラリ</param>
        /// <param name="monitorLibrary">動作モニタライブ</param>
        public RcDiagramLibrary(MainteToolNetLibrary mtLib, OperationMonitorLibrary monitorLibrary)
        {
            this.m_mtLib = mtLib;

            this._monitorLib = monitorLibrary;

            // Read once at construction from the monitor library, so both classes start from the
            // same address list.
            this._adrs = this._monitorLib.UnitAddress;

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtLib">MNetライブラリ</param>
        /// <param name="adrs">内機アドレス配列</param>
        public RcDiagramLibrary(MainteToolNetLibrary mtLib, int[] adrs)
        {
            this.m_mtLib = mtLib;

            // Builds a private monitor library for the current operational mode and gives it the
            // same addresses, so the representative-address and trend-display queries work over
            // the units this instance filters on.
            var operationMode = FunctionManager.Behavior.IFunctionDriveMonitor.GetOperationalMode();

            this._monitorLib = new OperationMonitorLibrary(this.m_mtLib, operationMode, "");

            this._monitorLib.UnitAddress = adrs;

            this._adrs = adrs;


        }

        /**
         * 
         * @param[in]   isJp    日本語UI
         */
        public List<RcDispModel> GetRcDispModel(bool isJp)
        {
            // This setting is assigned before any content file path is resolved below, so the
            // chosen language applies to every model built in this call.
            RefrigerantCircuitDiagramLibrary.Settings.IsJp = isJp;

            List<RcDispModel> components = new List<RcDispModel>();

            foreach (var adr in _monitorLib.GetRcRepresentativeAdrs())
            {
                // UnitAttributeInfo is indexed directly by unit address, so each representative
                // address must lie within that array.
                var refOc = m_mtLib.UnitAttributeInfo[adr];

                string rcContent;

                // Because of short-circuit evaluation, the content path is looked up only for
                // target outdoor units; a unit that fails either test adds no model.
                if (RefrigerantCircuitLibrary.IsTargetOutdoor(refOc)
                    && RefrigerantCircuitLibrary.GetRcSystemContentFilePath(refOc, out rcContent))
                {
                    var model = new RcDispModel
                    {
                        ContentFilePath = rcContent,
                        Title = ""
                    };

                    model.UnitInfo.AddRange(GetRcDispUnitInfoModel(refOc));

                    // The model is filled first because the display check inspects its UnitInfo
                    // entries; models that fail the check are dropped without error.
                    if (canDisplayRcDiagram(refOc, model))
                    {
                        components.Add(model);
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// 室外機アドレスから接続対象内機のIdentificationModelリストを取得する
        /// </summary>
        public bool GetIdentificationModelList(UnitAttribute refAttr, out List<string> modelList)
        {
            return RefrigerantCircuitLibrary.GetIdentificationModelList(refAttr, out modelList);
        }

        /// <summary>
        /// Returns true only when every unit the diagram needs is present in _adrs, has a UnitInfo
        /// entry and has an existing content file. A CH unit is checked only in operation-monitor
        /// or parser mode.
        /// </summary>
        public bool canDisplayRcDiagram(UnitAttribute refOc, RcDispModel model)
        {
            // A unit counts as present only if all three tests pass: address in _adrs, a matching
            // UnitInfo entry, and an existing ContentFilePath.
            Func<int, bool> exists = a =>
            {
                if (!this._adrs.Contains(a))
                {
                    return false;
                }

                var info = model.UnitInfo.FirstOrDefault(x => x.Address == a);

                if (info == null) { return false; }

                if (!File.Exists(info.ContentFilePath)) { return false; }

                return true;
            };

            if (refOc.AttributeCode == (int)AttributeCodes.CH)
            {

                if (this.m_mtLib.MtNetMode != MtNetModeKind.OperationMonitorMode &&
                    this.m_mtLib.MtNetMode != MtNetModeKind.Parser)

                {
                    return false;
                }

                var ch = refOc as UnitAttributeCH;

                // The paired CL is looked up only among the connected units. If it is not
                // connected, only the CH itself must pass.
                var pairedCL = refOc.ConnectInfo.UnitList.FirstOrDefault(a =>
                         a.AttributeCode == (int)AttributeCodes.CL &&
                         ch.PairedCLAddress == a.Address);


                if (pairedCL != null && !exists(pairedCL.Address))
                {
                    return false;
                }

                return exists(refOc.Address);

            }

            // Copies the connected list and appends the representative unit, so the OC/OS check
            // below also covers refOc itself.
            System.Collections.Generic.List<Units> connectedISUnits = refOc.ConnectInfo.UnitList.ToList();
            connectedISUnits.Add(new Units(refOc.Address, refOc.AttributeCode));

            // Built from the connected units only, so refOc is not in this list; it is passed as
            // context when CHU content paths are resolved.
            var allConnUnitAttrs = refOc.ConnectInfo.UnitList
                                                    .Select(a => this.m_mtLib.UnitAttributeInfo[a.Address])
                                                    .ToList();

            var ocAttributes = new AttributeCodes[] { AttributeCodes.OC, AttributeCodes.OS };

            // All over an empty selection is true, so a system with no OC/OS units passes this
            // test.
            if (!connectedISUnits.Where(a => ocAttributes.Contains((AttributeCodes)a.AttributeCode))
                                 .All(a => exists(a.Address)))
            {
                return false;
            }

            var bcAttributes = new AttributeCodes[] { AttributeCodes.BC, AttributeCodes.BS, AttributeCodes.HB, AttributeCodes.HS, AttributeCodes.HU };

            // Same rule for the branch-side codes in bcAttributes: every such unit must pass
            // exists, and having none passes.
            if (!connectedISUnits.Where(a => bcAttributes.Contains((AttributeCodes)a.AttributeCode))
                                 .All(a => exists(a.Address)))
            {
                return false;
            }

            if (!this.arg(refOc: refOc, connUnitAttrs: allConnUnitAttrs, model: model, exists: exists))
            {
                return false;
            }

            // 冷凍ユニット

            if (!refOc.IsRefrigerantCircuitRefrigeratorUnit())
            {

                // Any over an empty selection is false, so a non-refrigerator system with no
                // displayable IC is rejected.
                if (!connectedISUnits.Where(o => o.AttributeCode == (int)AttributeCodes.IC)
                                     .Any(a => exists(a.Address)))
                {
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// For each IC entry in the model, takes the first CHU connected to that IC; ICs without a
        /// CHU add nothing. A CHU fails if its search is not completed, is skipped if it has no
        /// content path, and otherwise must pass exists. An empty set yields true.
        /// </summary>
        private bool arg(UnitAttribute refOc, System.Collections.Generic.IEnumerable<UnitAttribute> connUnitAttrs, RcDispModel model, Func<int, bool> exists)
        {
            return model.UnitInfo
                               .Where(a => a.AttributeCode == (int)AttributeCodes.IC)
                               .Select(a => this.m_mtLib.UnitAttributeInfo[a.Address]
                                                   .ConnectInfo.UnitList
                                                   .FirstOrDefault(b => b.AttributeCode == (int)AttributeCodes.CHU))
                               .Where(a => a != null)
                               .Select(a => this.m_mtLib.UnitAttributeInfo[a.Address])
                               .All(a =>
                               {
                                   if (!a.IsSearchCompeleted)
                                   {
                                       return false;
                                   }

                                   string rcFilenameCh;
                                   if (!RefrigerantCircuitLibrary.GetRcUnitContentFilePath(a, refOc, connUnitAttrs, out rcFilenameCh))
                                   {
                                       return true;
                                   }

                                   return exists(a.Address);
                               });
        }

        /// <summary>
        /// True only for a CH whose PairedCLAddress is a valid UnitAttributeInfo index. For
        /// example, with an array length of 51 a paired address of 60 gives false, and the unit
        /// falls through to the later branches.
        /// </summary>
        public static bool IsRcDiagramCH(UnitAttribute refAttr, MainteToolNetLibrary lib)
        {
            if (refAttr.AttributeCode != (int)AttributeCodes.CH) return false;

            return ((UnitAttributeCH)refAttr).PairedCLAddress < lib.UnitAttributeInfo.Length;
        }

        public List<RcDispUnitInfoModel> GetRcDispUnitInfoModel(UnitAttribute refAttr)
        {
            #region 室外機

            // The branches are tested in order: paired CH, then the RAC_MSeries check, then
            // refrigerator unit, then the general outdoor-plus-connected case.
            if (IsRcDiagramCH(refAttr, this.m_mtLib))
            {
                // AI-IS, 一体型室外機
                var chAttr = (UnitAttributeCH)refAttr;
                return this.arg(refAttr: refAttr, targetAdrs: new[] { chAttr.Address, chAttr.PairedCLAddress });
            }
            else if (refAttr.IsRAC_MSeries())
            {
                // Only the outdoor address is passed, so at most one entry comes back; that entry
                // is relabelled with the CL attribute code below.
                var icInfos = this.arg(refAttr: refAttr, targetAdrs: new[] { refAttr.Address });

                if (!icInfos.Any())
                {
                    return (new List<RcDispUnitInfoModel>());
                }

                icInfos[0].AttributeCode = (int)AttributeCodes.CL;

                string icXamlName;

                if (!RefrigerantCircuitLibrary.TryGetIcXamlNameFromOcInfo(refAttr, out icXamlName))
                {
                    // Used when no IC content name can be derived from the outdoor unit: one
                    // constant when two or more addresses are monitored, the other for fewer.
                    icXamlName = this._adrs.Length >= 2
                                 ? CommonResourceDictionary.ICCTOURIYO
                                 : CommonResourceDictionary.ICCTOURIN;
                }

                var path = RefrigerantCircuitLibrary.getRcContentPath(icXamlName);

                if (File.Exists(path))
                {
                    // Adds one entry per monitored address, all sharing the same content path and
                    // using refAttr.Address as the representative. If the file is missing, only
                    // the outdoor entry is returned.
                    icInfos.AddRange(this._adrs.Select(a => new RcDispUnitInfoModel(this.m_mtLib.UnitAttributeInfo[a], refAttr.Address, path)));
                }

                return icInfos;
            }
            else if (refAttr.IsRefrigerantCircuitRefrigeratorUnit())
            {
                return this.GetRcDispRefrigeratorUnitInfoModel(refAttr);
            }

            #endregion 室外機

            #region 空調室外機 + 内機

            else
            {
                // The representative address is listed first, but the final order comes from
                // getOrderedUnitAttrs and the IC reordering in arg.
                var refAdrs = new List<int> { refAttr.Address };
                refAdrs.AddRange(refAttr.ConnectInfo.UnitList.Select(a => a.Address));

                return this.arg(refAttr: refAttr, targetAdrs: refAdrs);
            }

            #endregion 空調室外機 + 内機
        }

        /// <summary>
        /// Returns the outdoor unit's own entry plus a UTL entry at the same address when the
        /// refrigerator content file exists. Returns an empty list when the outdoor entry itself is
        /// filtered out.
        /// </summary>
        public List<RcDispUnitInfoModel> GetRcDispRefrigeratorUnitInfoModel(UnitAttribute refAttr)
        {
            var components = this.arg(refAttr: refAttr, targetAdrs: new[] { refAttr.Address });

            if (!components.Any())
            {
                return (new List<RcDispUnitInfoModel>());
            }

            var path = RefrigerantCircuitLibrary.getRcContentPath(CommonResourceDictionary.REFRIGERATORUNIT);

            if (File.Exists(path))
            {
                var comp = new RcDispUnitInfoModel(add: refAttr.Address,
                                                   attr: (int)AttributeCodes.UTL,
                                                   tblAttr: MtNetCommonResourceDictionary.REFRIGERATORUNIT_UTILITY,
                                                   repUnitAddress: refAttr.Address,
                                                   contentPath: path);

                components.Add(comp);
            }

            return components;
        }

        /// <summary>
        /// Resolves and sorts the target units, then skips any unit that is null, outside _adrs,
        /// neither pumy nor trend-enabled, a typename-less pumy unit with no identification models,
        /// or missing a resolvable existing content file. IC entries are then moved to the end in
        /// comparer order.
        /// </summary>
        private List<RcDispUnitInfoModel> arg(UnitAttribute refAttr, IEnumerable<int> targetAdrs)
        {
            List<RcDispUnitInfoModel> rcModels = new List<RcDispUnitInfoModel>();
            // Materialised once because getOrderedUnitAttrs is deferred; the same sorted array
            // serves as the unit list, the content-path context and the comparer's system set.
            var sortedUnitAttrs = this.getOrderedUnitAttrs(targetAdrs).ToArray();

            foreach (var connAttr in sortedUnitAttrs)
            {
                // UnitAttributeInfo slots can be null; the comparer sorts them first and they are
                // skipped here.
                if (connAttr == null)
                {
                    continue;
                }

                if (!this._adrs.Contains(connAttr.Address))
                {
                    continue;
                }

                var isPumy = connAttr.IsPumyUnit();

                var isIcTrendDispEnabled = _monitorLib.JudgeTrendDispEnabled(connAttr);

                // Pumy units pass this check even when trend display is disabled.
                if (!isPumy && !isIcTrendDispEnabled)
                {
                    continue;
                }

                // BM内機 or Typename(221、222、223)ではない場合はJudgeTrendDispEnabled判定のみを行う
                // 221、222、223の場合はさらに接続IC不明判定を行う

                if (!connAttr.IsTypeNameLessPumyUnit() ||

                    (this.GetIdentificationModelList(connAttr, out List<string> modelList) && modelList.Count != 0))

                {

                    string contentFilePath;

                    // The whole sorted set is passed so that the content file can depend on the
                    // other units in the system.
                    if (!RefrigerantCircuitLibrary.GetRcUnitContentFilePath(connAttr, refAttr, sortedUnitAttrs, out contentFilePath))
                    {
                        continue;
                    }

                    if (!File.Exists(contentFilePath))
                    {
                        continue;
                    }

                    var rcModel = new RcDispUnitInfoModel(connAttr, refAttr.Address, contentFilePath);
                    rcModels.Add(rcModel);
                }
            }

            #region IC並び替え

            var orderComparer = new rcOrderComparer(sortedUnitAttrs);

            // Only IC entries are re-sorted, and the relative order of the other entries is kept.
            // For example, [OC, IC5, BC, IC3] with neither IC tied to a BC/BS address becomes [OC,
            // BC, IC3, IC5].
            var changeIc = rcModels.Where(a => a.AttributeCode == (int)AttributeCodes.IC)
                                   .OrderBy(a => this.m_mtLib.UnitAttributeInfo[a.Address], orderComparer)
                                   .ToList();



            // The IC entries are removed and appended, so they always follow every non-IC entry.
            rcModels.RemoveAll(a => changeIc.Contains(a));

            rcModels.AddRange(changeIc);

            #endregion IC並び替え

            return rcModels;
        }

        /// <summary>
        /// Orders units as follows: nulls first; by address when either unit is not an IC;
        /// otherwise by the connected BC/BS address, then branch number, then address.
        /// </summary>
        private class rcOrderComparer : IComparer<UnitAttribute>
        {
            private IEnumerable<UnitAttribute> m_systemUnits;

            public rcOrderComparer(IEnumerable<UnitAttribute> systemUnits)
            {
                // Where is deferred, so this null filter runs again on each query inside Compare.
                this.m_systemUnits = systemUnits.Where(a => a != null);
            }


            public int Compare(UnitAttribute x, UnitAttribute y)
            {


                if (x == null) { return y == null ? 0 : -1; }
                if (y == null) { return 1; }

                var icx = x as UnitAttributeIC;
                var icy = y as UnitAttributeIC;

                if (icx == null || icy == null)
                {
                    // Mixed IC and non-IC pairs also fall back to this address difference.
                    return x.Address - y.Address;
                }

                // The connection check method comes from the first BC unit in the system; if there
                // is none, it defaults to Address.
                var ctype = this.m_systemUnits.Where(a => a.AttributeCode == (int)AttributeCodes.BC)
                                              .FirstOrDefault() is UnitAttributeBC bca ? bca.ConnectionCheckMethod : eConnectionInfoCheckMethods.Address;


                // A missing connected BC/BS address becomes 0.
                var xBcBsAddress = IBranchControllerExMethods.GetConnectedBcBsAddress(icx.Address, this.m_systemUnits, ctype) ?? 0;

                var yBcBsAddress = IBranchControllerExMethods.GetConnectedBcBsAddress(icy.Address, this.m_systemUnits, ctype) ?? 0;

                // Plain address order is used when neither IC has a connected BC/BS, or when x's
                // connected address belongs to an RA unit.
                if (xBcBsAddress == 0 && yBcBsAddress == 0 || this.m_systemUnits.Any(a => a.Address == xBcBsAddress && a.AttributeCode == (int)AttributeCodes.RA))
                {
                    return icx.Address.CompareTo(icy.Address);
                }

                // ICs are grouped by their BC/BS address. For example, an IC on 52 sorts before an
                // IC on 53, whatever the IC addresses are.
                var compare = xBcBsAddress.CompareTo(yBcBsAddress);

                if (compare != 0)
                {
                    return compare;
                }

                // An unset branch number (0) is replaced by eBranchNo.NONE before the comparison.
                var ix = icx.BranchNo == 0
                         ? (int)eBranchNo.NONE
                         : icx.BranchNo;

                var iy = icy.BranchNo == 0
                         ? (int)eBranchNo.NONE
                         : icy.BranchNo;




                compare = ix.CompareTo(iy);

                if (compare != 0)
                {
                    return compare;
                }

                return icx.Address.CompareTo(icy.Address);
            }

        }

        /// <summary>
        /// Maps the addresses to attributes and sorts them against a comparer built over the same
        /// set. Both steps are deferred, so the lookup runs again on each enumeration; callers such
        /// as arg call ToArray once.
        /// </summary>
        public IEnumerable<UnitAttribute> getOrderedUnitAttrs(IEnumerable<int> targetAdrs)
        {
            var intermediateValue = targetAdrs.Select(a => this.m_mtLib.UnitAttributeInfo[a]);

            var comparer = new rcOrderComparer(systemUnits: intermediateValue);

            return intermediateValue.OrderBy(a => a, comparer);

        }
    }
}
