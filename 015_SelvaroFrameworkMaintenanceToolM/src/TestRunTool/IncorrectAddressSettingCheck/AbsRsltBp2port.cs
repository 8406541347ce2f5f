/*
 * Collects, for each IC, the branch ports at which a flow check detected flow. It can render that
 * data as a two-row text table and leaves the mapping from branch port to ICs to subclasses
 * through getRealConnection. AddOpenBranchPort_ICp2Xpr fills ICp2Xpr_flowCheckResult one port at a
 * time. The public GetRealConnection and GetErrorConnection differ only in the errorOnly flag they
 * pass down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public abstract class AbsRsltBp2port : IIncorrectBranchCheckResult
    {
        public Dictionary<ICInfo, List<BranchPort>> ICp2Xpr_flowCheckResult { get; private set; }

        public AbsRsltBp2port(IEnumerable<BranchPort> _2portBranchPorts)
        {
            ICp2Xpr_flowCheckResult = new Dictionary<ICInfo, List<BranchPort>>();
        }

        public void AddOpenBranchPort_ICp2Xpr(ICInfo ic, BranchPort branchPort)
        {
            if (!ICp2Xpr_flowCheckResult.ContainsKey(ic))
            {
                ICp2Xpr_flowCheckResult[ic] = new List<BranchPort>();
            }

            ICp2Xpr_flowCheckResult[ic].Add(branchPort);
            // Adding the same port again does nothing harmful: Distinct drops duplicates by
            // BranchPort equality and Sort puts the list back in the default order, so after every
            // call the list stays unique and ordered.
            ICp2Xpr_flowCheckResult[ic] = ICp2Xpr_flowCheckResult[ic].Distinct().ToList();
            ICp2Xpr_flowCheckResult[ic].Sort();
        }

        public string ICp2XprToString()
        {
            return toString(ICp2Xpr_flowCheckResult);
        }

        protected string toString(Dictionary<ICInfo, List<BranchPort>> ics)
        {
            StringBuilder sbHeader = new StringBuilder();
            StringBuilder sbBranchPorts = new StringBuilder();

            sbHeader.Append("BC-IC|");
            sbBranchPorts.Append("   -BC|");

            foreach (var ic_bp in ics)
            {
                var iC = ic_bp.Key.Address;
                var bps = ic_bp.Value;

                // Each IC takes max(2, port count) columns, so an IC with one port still gets a
                // blank second cell, and an IC with three ports gets three cells.
                for (int count = 0; (count < 2 || count < bps.Count); count++)
                {
                    if (count == 0)
                    {
                        sbHeader.Append(string.Format("{0,-5:d}|", iC));
                    }
                    else
                    {
                        sbHeader.Append(string.Format("{0,-5}|", iC));
                    }

                    // Once past the last port, the cell is filled with blanks so that both rows
                    // keep the same number of cells.
                    if (count < bps.Count)
                    {
                        sbBranchPorts.Append(string.Format("{0}-{1,-2}|", bps[count].BC.Address, bps[count].PortNo));
                    }
                    else
                    {
                        sbBranchPorts.Append("    |");
                    }
                }
            }
            // The header row ends with a line break and the port row is appended after it, so the
            // result is exactly two lines with no trailing line break.
            sbHeader.AppendLine();
            sbHeader.Append(sbBranchPorts.ToString());
            return sbHeader.ToString();
        }

        public virtual Dictionary<BranchPort, IEnumerable<ICInfo>> GetRealConnection()
        {
            return getRealConnection(false);
        }

        public virtual Dictionary<BranchPort, IEnumerable<ICInfo>> GetErrorConnection()
        {
            return getRealConnection(true);
        }

        protected abstract Dictionary<BranchPort, IEnumerable<ICInfo>> getRealConnection(bool errorOnly);
    }
}
