/*
 * Builds the matrix by repeated halving, so each branch port ends with its own sequence of
 * Pattern1 and Pattern2 values across the groups. The second constructor copies existing groups
 * through the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public class PatternMatrix<pT> : AbsPatternMatrix<pT>
    {
        /// <summary>
        /// 判定パターン生成（対象ブランチポートから判定パターンを新規生成します。）
        /// </summary>
        /// <param name="branchPorts">判定対象ブランチポート一覧</param>
        /// <param name="ptn1"></param>
        /// <param name="ptn2"></param>
        public PatternMatrix(IEnumerable<BranchPort> branchPorts, pT ptn1, pT ptn2) : base(ptn1,ptn2)
        {
            // 言わずと知れた2分探索
            int grpCnt = (int)Math.Ceiling(Math.Log(branchPorts.Count(), 2));
            // grpCntは最低1を保証
            grpCnt = Math.Max(grpCnt, 1);

            var ptnList = new List<PatternGroup<pT>>();
            for(int i = 0; i < grpCnt; i++)
            {
                ptnList.Add(new PatternGroup<pT>(branchPorts));
            }
            // createProcess fills every group before Patterns is assigned.
            createProcess(ptnList, branchPorts, 0);

            Patterns = ptnList;
        }

        /// <summary>
        /// 判定パターン設定（既存判定パターンから判定パターンインスタンスを作成します。）
        /// </summary>
        /// <param name="ptnGrp"></param>
        /// <param name="ptn1"></param>
        /// <param name="ptn2"></param>
        public PatternMatrix(Dictionary<BranchPort, pT>[] ptnGrp, pT ptn1, pT ptn2) : base(ptnGrp, ptn1, ptn2)
        { }

        /// <summary>
        /// ブランチポートリストから判定パターンの作成（再帰処理）
        /// </summary>
        /// <param name="ptnList"></param>
        /// <param name="branchPorts"></param>
        /// <param name="groupIndex"></param>
        /// <returns></returns>
        private bool createProcess(List<PatternGroup<pT>> ptnList, IEnumerable<BranchPort> branchPorts, int groupIndex)
        {
            // Recursion stops once every group has been filled; halves reaching this depth are not
            // split further.
            if (groupIndex >= ptnList.Count())
            {
                return false;
            }
            int branch_cnt = branchPorts.Count();

            // The first floor(n/2) ports get Pattern1 in this group and the rest get Pattern2,
            // then each half recurses into the next group. For ports A–E, group 0 is A,B=1 and
            // C,D,E=2; group 1 is A=1, B=2, C=1, D,E=2; group 2 is A,B,C=2, D=1, E=2. That gives
            // the codes A 112, B 122, C 212, D 221 and E 222.
            int prom1_cnt = (int)Math.Floor(branch_cnt / 2.0);
            var bps_1 = branchPorts.Take(prom1_cnt);
            var bps_2 = branchPorts.Skip(prom1_cnt);

            foreach(var bp in bps_1)
            {
                ptnList[groupIndex][bp] = this.Pattern1;
            }
            foreach (var bp in bps_2)
            {
                ptnList[groupIndex][bp] = this.Pattern2;
            }
            
            this.createProcess(ptnList, bps_1, groupIndex + 1);
            this.createProcess(ptnList, bps_2, groupIndex + 1);

            return true;
        }
    }
}
