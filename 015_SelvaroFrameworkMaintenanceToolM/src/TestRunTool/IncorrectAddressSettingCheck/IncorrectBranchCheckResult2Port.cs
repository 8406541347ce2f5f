/*
 * Compares the configured branch-port-to-IC assignments for two-port branches against the per-IC
 * flow results held in the base class. ChkRslt2PortOpen groups its ports by their IC as the
 * logical connection and reports, for each port, which ICs saw flow there. ChkRslt2PortClose lists
 * closed ports, where any IC that reports flow is an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public class ChkRslt2PortOpen : AbsRsltBp2port
    {
        public Dictionary<ICInfo, List<BranchPort>> IC2Xpr_logicalConnection { get; private set; }

        public ChkRslt2PortOpen(IEnumerable<BranchPort> _2portBranchPorts) : base(_2portBranchPorts)
        {
            IC2Xpr_logicalConnection = new Dictionary<ICInfo, List<BranchPort>>();

            // GroupBy keeps the ICs in order of first appearance, and each port lands under the
            // group of its own IC.
            var _2portICs = _2portBranchPorts.GroupBy(x => x.IC);

            foreach (IGrouping<ICInfo, BranchPort> ic_bps in _2portICs)
            {
                ICInfo ic = ic_bps.Key;

                IC2Xpr_logicalConnection[ic] = new List<BranchPort>(ic_bps);
            }
        }

        public string IC2XprToString()
        {
            return toString(IC2Xpr_logicalConnection);
        }

        protected override Dictionary<BranchPort, IEnumerable<ICInfo>> getRealConnection(bool errorOnly)
        {
            var bp2ICs = new Dictionary<BranchPort, IEnumerable<ICInfo>>();

            foreach (ICInfo ic_logical in IC2Xpr_logicalConnection.Keys)
            {
                foreach (BranchPort bp_logical in IC2Xpr_logicalConnection[ic_logical])
                {
                    // bpで流量判定を行っている
                    // bpが開いていると判定しているicを参照
                    // open側はCool時流量検知機は動作し加熱される
                    // close側はHeat時流量検知機は動作し加熱される
                    var ics = ICp2Xpr_flowCheckResult.Where(x => x.Value.Contains(bp_logical)).Select(x => x.Key).ToList();

                    // isCorrectValue ends true when the logical IC is missing from ics or when
                    // another IC also reported the port. For logical IC A, ics [A] gives false, []
                    // gives true, and [A, B] gives true.
                    bool isCorrectValue = !ics.Exists(ic => ic.Equals(ic_logical));
                    isCorrectValue = isCorrectValue | ics.Exists(ic => !ic.Equals(ic_logical)); // 複数の流量検知器が加熱されればicが矛盾している

                    // In error mode, entries that are == to the logical IC are dropped, leaving
                    // only the other ICs that reported this port.
                    if (errorOnly) { ics.RemoveAll(ic => ic == ic_logical); }

                    if ((!errorOnly || isCorrectValue))
                    {
                        // Add throws if the same port occurs twice in the constructor input.
                        bp2ICs.Add(bp_logical, ics);
                    }
                }
            }
            return bp2ICs;
        }
    }

    public class ChkRslt2PortClose : AbsRsltBp2port
    {
        public IEnumerable<BranchPort> IC2Xpr_close { get; private set; }

        public ChkRslt2PortClose(IEnumerable<BranchPort> closeBranchPorts) : base(closeBranchPorts)
        {
            IC2Xpr_close = new List<BranchPort>(closeBranchPorts);
        }

        protected override Dictionary<BranchPort, IEnumerable<ICInfo>> getRealConnection(bool errorOnly)
        {
            var bp2ICs = new Dictionary<BranchPort, IEnumerable<ICInfo>>();

            foreach (BranchPort closeBranchPort in IC2Xpr_close)
            {
                // bpで流量判定を行っている
                // bpが閉じていると判定しているicを参照
                // close側はCool時流量検知機は動作し加熱されない
                // close側はHeat時流量検知機は動作し加熱されない
                // どちらに切り替ろうが流量は検知されない
                var ics = ICp2Xpr_flowCheckResult.Where(x => x.Value.Contains(closeBranchPort)).Select(x => x.Key).ToList();

                // In error mode a closed port is kept only if some IC reported it, because no flow
                // is expected there in either mode.
                if (!errorOnly || ics.Any())
                {
                    bp2ICs.Add(closeBranchPort, ics);
                }
            }

            return bp2ICs;
        }
    }
}
