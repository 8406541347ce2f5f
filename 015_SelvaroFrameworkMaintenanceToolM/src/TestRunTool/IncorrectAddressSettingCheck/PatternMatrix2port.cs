/*
 * Builds one pattern group per branch port, where group i sets port i to Pattern1 and every other
 * port to Pattern2, so each group singles out one port. With three ports the groups are P1,P2,P2
 * then P2,P1,P2 then P2,P2,P1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    /// <summary>
    /// 誤アドレスチェック専用
    /// 2分岐単独分岐の配管を想定したパターンマトリクス
    /// </summary>
    public class PatternMatrix2port<pT> : AbsPatternMatrix<pT>
    {
        /// <summary>
        /// 誤アドレスチェック専用な2分岐単独分岐の配管を想定したパターンマトリクス
        /// </summary>
        public PatternMatrix2port(IEnumerable<BranchPort> branchPorts, pT ptn1, pT ptn2) : base(ptn1, ptn2)
        {
            List<PatternGroup<pT>> patternGroupsTmp = new List<PatternGroup<pT>>();
            // Ports are addressed by position through ElementAt, so branchPorts must enumerate in
            // a stable order; an empty sequence leaves Patterns empty.
            for (int line = 0; line < branchPorts.Count(); line++)
            {
                PatternGroup<pT> group = new PatternGroup<pT>(branchPorts);
                patternGroupsTmp.Add(group);
                for (int row = 0; row < branchPorts.Count();row++)
                {
                    group[branchPorts.ElementAt(row)] = line == row ? Pattern1:Pattern2;
                }
            }
            Patterns = patternGroupsTmp;
        }
    }
}
