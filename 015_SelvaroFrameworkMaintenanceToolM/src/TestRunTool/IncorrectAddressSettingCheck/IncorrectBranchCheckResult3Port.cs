/*
 * Assigns branch ports to ICs by comparing values across several test patterns. PprXfp holds, for
 * each pattern index, the pattern's value for each branch port, as returned by the PatternMatrix
 * indexer. ICprXfp holds one dictionary per pattern, created empty, for values recorded per IC
 * port. getRealConnection gives each port the ICs whose recorded values equal that port's values
 * in every pattern. ChkRsltBpClose and ChkRsltBpOpen only fix the value type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public class ChkRsltBpClose : AbsChkRsltBp<eMtxPtnOpenClose>
    {
        public ChkRsltBpClose(PatternMatrix<eMtxPtnOpenClose> patterns) : base(patterns)
        {
        }
    }

    public class ChkRsltBpOpen : AbsChkRsltBp<eMtxPtnCoolHeat>
    {
        public ChkRsltBpOpen(PatternMatrix<eMtxPtnCoolHeat> patterns) : base(patterns)
        {
        }
    }

    public abstract class AbsChkRsltBp<pT> : IIncorrectBranchCheckResult
    {
        public Dictionary<BranchPort, pT>[] PprXfp { get; private set; }
        public Dictionary<BranchPort, pT>[] ICprXfp{ get; private set; }

        public AbsChkRsltBp(PatternMatrix<pT> patterns)
        {
            PprXfp = new Dictionary<BranchPort, pT>[patterns.Patterns.Count()];

            ICprXfp = new Dictionary<BranchPort, pT>[patterns.Patterns.Count()];

            for (int patternIndex = 0; patternIndex < patterns.Patterns.Count(); patternIndex++)
            {
                PprXfp[patternIndex] = patterns[patternIndex];

                ICprXfp[patternIndex] = new Dictionary<BranchPort, pT>();
            }
        }

        public virtual Dictionary<BranchPort, IEnumerable<ICInfo>> GetRealConnection()
        {
            return getRealConnection(false);
        }

        public virtual Dictionary<BranchPort, IEnumerable<ICInfo>> GetErrorConnection()
        {
            return getRealConnection(true);
        }

        protected virtual Dictionary<BranchPort, IEnumerable<ICInfo>> getRealConnection(bool errorOnly)
        {
            var bp2ICs = new Dictionary<BranchPort, IEnumerable<ICInfo>>();

            // Ports and candidates both come from pattern 0. Every later pattern's dictionaries
            // must therefore hold the same keys, or the lookups throw KeyNotFoundException, and
            // zero patterns makes the index 0 access throw.
            foreach (var ptn_bp in PprXfp[0].Keys)
            {
                // icの候補を入れていく
                var icList = new List<ICInfo>();

                foreach (var IC_Bp in ICprXfp[0].Keys)
                {
                    // 各パターン結果
                    bool isMatch = true;
                    for (int i = 0; i < ICprXfp.Count(); i++)
                    {
                        // Example with two patterns: port P has values (x, y) and port Q records
                        // (x, y), so Q's IC becomes a candidate for P. If Q recorded (x, z), the
                        // match would fail at pattern 1.
                        if (!PprXfp[i][ptn_bp].Equals(ICprXfp[i][IC_Bp]))
                        {
                            isMatch = false;
                            break;
                        }
                    }

                    // 全パターンが一致すればicアドレスとして追加
                    if (isMatch)
                    {
                        // In error mode, a match of a port with itself is expected and skipped, so
                        // only ICs at other ports are listed.
                        if (!errorOnly || !ptn_bp.Equals(IC_Bp))
                        {
                            icList.Add(IC_Bp.IC);
                        }
                    }
                }

                bp2ICs.Add(ptn_bp, icList);
            }
            return bp2ICs;
        }
    }
}
