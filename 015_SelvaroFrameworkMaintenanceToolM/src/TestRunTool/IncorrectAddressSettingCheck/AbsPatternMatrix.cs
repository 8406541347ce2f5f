/*
 * Holds a set of judgment patterns, each a PatternGroup mapping every branch port to one of two
 * values, Pattern1 or Pattern2, and renders them as a text table. Derived classes either build
 * Patterns themselves after calling the two-value constructor, or pass existing dictionaries to
 * the array constructor, which copies them. ToString and ToString2 take their column headers from
 * the first group only. The headers line up with the rows only when every group enumerates the
 * same ports in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public abstract class AbsPatternMatrix<pT>
    {
        /// <summary>
        /// Each element is one row of the matrix. It stays null until a constructor or derived
        /// class assigns it, and the indexer and both ToString methods read it.
        /// </summary>
        public IEnumerable<PatternGroup<pT>> Patterns { get; protected set; }
        
        public pT Pattern1
        {
            get; protected set;
        }

        public pT Pattern2
        {
            get; protected set;
        }

        public PatternGroup<pT> this[int index] { get { return this.Patterns.ElementAt(index); } }

        /// <summary>
        /// Leaves Patterns unassigned, so the derived class must set it before the indexer or
        /// either ToString method is used.
        /// </summary>
        public AbsPatternMatrix(pT ptn1, pT ptn2)
        {
            this.Pattern1 = ptn1;
            this.Pattern2 = ptn2;
        }

        /// <summary>
        /// 判定パターン設定（既存判定パターンから判定パターンインスタンスを作成します。）
        /// </summary>
        /// <param name="ptnGrp"></param>
        /// <param name="ptn1"></param>
        /// <param name="ptn2"></param>
        public AbsPatternMatrix(Dictionary<BranchPort, pT>[] ptnGrp, pT ptn1, pT ptn2)
        {
            var pGrpList = new List<PatternGroup<pT>>();
            // Each dictionary is copied entry by entry into a new PatternGroup, so the passed
            // dictionaries themselves are not kept.
            foreach (var pGrp in ptnGrp)
            {
                pGrpList.Add(new PatternGroup<pT>(pGrp));
            }
            Patterns = pGrpList;
            this.Pattern1 = ptn1;
            this.Pattern2 = ptn2;
        }

        public override string ToString()
        {
            // An empty matrix prints as an empty string rather than as a header with no rows.
            if (Patterns.Count() == 0)
            {
                return "";
            }
            var sb = new StringBuilder();
            int prev_add = 0;
            sb.Append(S_TestRunTool_IASC.STRING_MATRIX_BRANCH_PORT);  // 項目名の前のスペース抜き
            // The first header row holds the BC address of each port. A port whose BC address
            // equals the previous column's uses the duplicate format, so BC addresses 3, 3, 5
            // print as BC_ADDRESS(3), BC_ADDRESS_DUPLICATE(3), BC_ADDRESS(5).
            foreach (var p in this.Patterns.First())
            {
                if (prev_add != p.Key.BC.Address)
                {
                    prev_add = p.Key.BC.Address;
                    sb.Append(string.Format(S_TestRunTool_IASC.BC_ADDRESS, prev_add));
                }
                else
                {
                    sb.Append(string.Format(S_TestRunTool_IASC.BC_ADDRESS_DUPLICATE, prev_add));
                }
            }
            sb.AppendLine();
            // 切替弁のポート項目明示

            sb.Append(S_TestRunTool_IASC.PORT);   // 項目名の前のスペース抜き
            // The second header row lists each port number, reusing the BC address column format
            // so the widths match.
            foreach (var p in this.Patterns.First())
            {
                sb.Append(string.Format(S_TestRunTool_IASC.BC_ADDRESS, p.Key.PortNo));
            }
            int prom_cnt = 1;
            // Writes one line per group, prefixed with its 1-based row number and followed by the
            // group's cells from PatternGroup.ToString.
            foreach (var pat in this.Patterns)
            {
                sb.AppendLine();
                sb.Append(string.Format(S_TestRunTool_IASC.DIGIT_INT_FORMAT_BUF2, prom_cnt++));
                // パターン一覧出力
                sb.Append(pat.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Prints the same table as ToString, but with a single header row of IC addresses. Every
        /// column uses the normal format, with no duplicate handling.
        /// </summary>
        public string ToString2()
        {
            if (Patterns.Count() == 0)
            {
                return "";
            }
            var sb = new StringBuilder();
            int prev_add = 0;
            sb.Append(S_TestRunTool_IASC.STRING_MATRIX_IC_ADDRESS);  // 項目名の前のスペース抜き
            
            foreach (var p in this.Patterns.First())
            {
                prev_add = p.Key.IC.Address;
                sb.Append(string.Format(S_TestRunTool_IASC.BC_ADDRESS, prev_add));
            }
            int prom_cnt = 1;
            foreach (var pat in this.Patterns)
            {
                sb.AppendLine();
                sb.Append(string.Format(S_TestRunTool_IASC.DIGIT_INT_FORMAT_BUF2, prom_cnt++));
                // パターン一覧出力
                sb.Append(pat.ToString());
            }
            return sb.ToString();
        }
    }
}
