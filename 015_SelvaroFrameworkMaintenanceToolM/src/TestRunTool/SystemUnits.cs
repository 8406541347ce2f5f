/*
 * Builds the unit model for one target OC. The constructor loads OC, BC and IC units from the OC
 * info, filtered by attribute code and keyed by address, then wires the design connectors. Real
 * connections are added later through Connect. AddIncorrectConnection_BcIc adds units missing from
 * the design and marks conflicting BC-to-IC lines Incorrect. Connectors are stored on their upper
 * unit, and every lookup scans Units by address.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool {
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class SystemUnits {
        /// <summary>
        /// Sorted by address, so Ocs, Bcs and Ics enumerate in ascending address order. Assigning
        /// an existing key replaces the unit held at that address.
        /// </summary>
        private SortedList<int,ConUnit_OC> m_ocUnits = new SortedList<int, ConUnit_OC>();
        private SortedList<int,ConUnit_BC> m_bcUnits = new SortedList<int, ConUnit_BC>();
        private SortedList<int,ConUnit_IC> m_icUnits = new SortedList<int, ConUnit_IC>();
        private OCInfo m_targetOCInfo;
        private TestResult m_result;

        public IEnumerable<ConUnit_OC> Ocs => m_ocUnits.Values;

        public IEnumerable<ConUnit_BC> Bcs => m_bcUnits.Values;

        public IEnumerable<ConUnit_IC> Ics => m_icUnits.Values;

        /// <summary>
        /// Order is ICs, then OCs, then BCs. Address lookups take the first match, so when two
        /// lists hold the same address the IC wins.
        /// </summary>
        public IEnumerable<ConUnit> Units => Ics.OfType<ConUnit>().Concat(Ocs.OfType<ConUnit>()).Concat(Bcs.OfType<ConUnit>());

        public OCInfo TargetOCInfo {
            get => this.m_targetOCInfo;
            private set => this.m_targetOCInfo = value;
        }
        public TestResult Result {
            get => this.m_result;
            private set => this.m_result = value;
        }

        public SystemUnits(OCInfo ocInfo) {
            this.TargetOCInfo = ocInfo;
            this.Result = new TestResult(ocInfo.TestResult);
            // Because m_ocUnits is sorted, connectDesign's Ocs.First() is the lowest address. That
            // is the target OC only if no included OS has a lower address. An OS with the same
            // address replaces the target unit.
            this.m_ocUnits[TargetOCInfo.Address] = new ConUnit_OC(this.TargetOCInfo);
            var attrs = new AttributeCodes[] { AttributeCodes.室外機代表 };
            // Only OS entries whose attribute code is 室外機代表 become units.
            foreach (var osInfo in this.TargetOCInfo.OSInfoList.Where((a) => attrs.Contains((AttributeCodes)a.AttributeCode))) {
                this.m_ocUnits[osInfo.Address] = new ConUnit_OC(osInfo);
            }
            // BC entries become units when their attribute is BC or ﾌﾚｷｼﾌﾞﾙﾍｯﾀﾞｰ; an IC entry
            // becomes a unit when IsTargetIndoorUnit accepts its attribute.
            attrs = new AttributeCodes[] { AttributeCodes.BC, AttributeCodes.ﾌﾚｷｼﾌﾞﾙﾍｯﾀﾞｰ };
            foreach (var bcInfo in this.TargetOCInfo.BCInfoList.Where((a) => attrs.Contains((AttributeCodes)a.AttributeCode))) {
                this.m_bcUnits[bcInfo.Address] = new ConUnit_BC(bcInfo);
            }
            foreach (var icInfo in this.TargetOCInfo.ICInfoList.Where((a) => TestToolLibrary.IsTargetIndoorUnit(a.AttributeCode))) {
                var icUnit = new ConUnit_IC(icInfo);
                this.m_icUnits[icInfo.Address] = icUnit;
            }
            this.connectDesign();
        }

        /// <summary>
        /// Does nothing if either address is unknown. An OC upper gets one connector typed by the
        /// kind of the lower unit. A BC upper with an IC lower gets one connector per entry in the
        /// IC's BranchNoList, numbered upward from branchNo: branchNo 3 with two entries gives
        /// branches 3 and 4. A null branchNo counts from 0, and other pairings add nothing.
        /// </summary>
        public void Connect(ConnKind kind, int upperAdr, int lowerAdr, int? branchNo) {
            var upper = this.Units.FirstOrDefault(a => a.Address == upperAdr);
            var lower = this.Units.FirstOrDefault(a => a.Address == lowerAdr);
            if (upper != null && lower != null) {
                if (upper is ConUnit_OC) {
                    if (lower is ConUnit_OC) {
                        upper.Connectors.Add(new Connector_OC_OS(upper, lower, kind));
                    }
                    if (lower is ConUnit_BC) {
                        upper.Connectors.Add(new Connector_OC_BC(upper, lower, kind));
                    }
                    if (lower is ConUnit_IC) {
                        upper.Connectors.Add(new Connector_OC_IC(upper, lower, kind));
                    }
                }
                if (upper is ConUnit_BC && lower is ConUnit_IC) {
                    for (int i = 0; i < ((ConUnit_IC) lower).BranchNoList.Count(); i++) {
                        upper.Connectors.Add(new Connector_BC_IC(upper, lower, kind, branchNo.GetValueOrDefault() + i));
                    }
                }
            }
        }

        /// <summary>
        /// Links the first OC to each other OC. It then links the OC to each BC and each BC to the
        /// ICs listed in its ConnectICs, or, with no BCs, links the OC to every IC directly.
        /// BC-to-IC numbering starts at the IC's first branch number, and First() throws if that
        /// list is empty.
        /// </summary>
        private void connectDesign() {
            var kind = ConnKind.Design;
            if (this.m_ocUnits.Any()) {
                var oc = this.Ocs.First();
                foreach (var osUnit in this.Ocs.Where(a => a != oc)) {
                    this.Connect(kind, oc.Address, osUnit.Address, null);
                }
                if (this.Bcs.Any()) {
                    foreach (var bcUnit in this.Bcs) {
                        this.Connect(kind, oc.Address, bcUnit.Address, null);
                        foreach (var icUnit in this.Ics.Where(a => bcUnit.ConnectICs.Contains(a.Address))) {
                            this.Connect(kind, bcUnit.Address, icUnit.Address, icUnit.BranchNoList.First());
                        }
                    }
                } else {
                    foreach (var icUnit in this.Ics) {
                        this.Connect(kind, oc.Address, icUnit.Address, null);
                    }
                }
            }
        }
        /// <summary>
        /// Adds the BC and the IC as units when no unit already has their address, then adds a real
        /// connector at branchNoBC. Every BC-to-IC connector on any BC that ends at this IC is
        /// marked Incorrect, including the new one. The new line therefore draws straight and red,
        /// and the design lines to this IC draw dashed.
        /// </summary>
        public void AddIncorrectConnection_BcIc(BCInfo bcInfo, ICInfo icInfo, int branchNoBC) {
            if (!this.Units.Any((a) => a.Address == bcInfo.Address)) {
                this.m_bcUnits[bcInfo.Address] = new ConUnit_BC(bcInfo);
            }
            if (!this.Units.Any((a) => a.Address == icInfo.Address)) {
                this.m_icUnits[icInfo.Address] = new ConUnit_IC(icInfo);
            }

            var upper = this.Units.FirstOrDefault((a) => a.Address == bcInfo.Address);
            var lower = this.Units.FirstOrDefault((a) => a.Address == icInfo.Address);
            upper.Connectors.Add(new Connector_BC_IC(upper, lower, ConnKind.Real, branchNoBC));
            foreach (var c in this.Bcs.SelectMany(a => a.Connectors).OfType<Connector_BC_IC>().Where(a => a.Dst.Address == lower.Address)) {
                c.State = ConnState.Incorrect;
            }
        }
    }
}
