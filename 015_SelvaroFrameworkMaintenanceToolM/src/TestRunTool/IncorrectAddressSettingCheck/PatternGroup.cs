/*
 * Represents one row of the pattern matrix: a dictionary from branch port to its assigned value. A
 * row can be built empty from a list of ports or copied from an existing dictionary, and it prints
 * as fixed-width cells.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public class PatternGroup<T> : Dictionary<BranchPort, T>
    {
        /// <summary>
        /// 判定パターン設定（ブランチポートから判定パターンインスタンスを新規作成します。）
        /// </summary>
        /// <param name="branchPorts"></param>
        public PatternGroup(IEnumerable<BranchPort> branchPorts)
        {
            foreach (var bp in branchPorts)
            {
                // Every port starts at default(T) until PatternMatrix.createProcess fills it in. A
                // duplicate port makes Add throw.
                Add(bp, default(T));
            }
        }

        /// <summary>
        /// 判定パターン設定（既存判定パターンから判定パターンインスタンスを作成します。）
        /// </summary>
        /// <param name="ptnGrp"></param>
        public PatternGroup(Dictionary<BranchPort, T> ptnGrp)
        {
            foreach (var p in ptnGrp)
            {
                Add(p.Key, p.Value);
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (var p in this)
            {
                // Each cell appends the separator to the value and keeps only the first two
                // characters. A one-character value therefore prints as the value plus the
                // separator's first character.
                sb.Append(string.Format(S_TestRunTool_IASC.FIXED_NUMERIC_BUF2_LEFT_STRING, (p.Value+S_TestRunTool_IASC.MATRIX_SEPARATE).Substring(0,2)));
            }
            return sb.ToString();
        }
    }
}
