/*
 * Identifies one branch port by its BC, an optional IC and a port number. It formats the port as a
 * label and orders ports by BC address, then IC address, then port number. Equality follows that
 * same ordering rather than object identity.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    public class BranchPort : IComparable, IEquatable<BranchPort>
    {
        private int _portNo;
        private BCInfo _bc;
        private ICInfo _ic;

        #region プロパティ
        public int PortNo { get => _portNo; private set => _portNo = value; }
        public BCInfo BC { get => _bc; private set => _bc = value; }
        /// <summary>
        /// 対応するICは存在しない場合がある
        /// </summary>
        public ICInfo IC { get => _ic; private set => _ic = value; }
        #endregion

        #region コンストラクタ
        public BranchPort(BCInfo bc, ICInfo ic, int no)
        {
            BC = bc;
            IC = ic;
            PortNo = no;
        }
        /// <summary>
        /// Builds a port with no IC; the null IC prints as dashes in ToString and is skipped by
        /// CompareTo.
        /// </summary>
        public BranchPort(BCInfo bc, int no) : this(bc, null, no) { }

        #endregion

        /// <summary>
        /// 記号付きの文字列にする
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Example: BC address 5, IC address 12 and port 3 give "BC[05]-IC[012]-003", and a
            // null IC gives "IC[---]" in the middle.
            return "" + "BC" + "[" + BC.Address.ToString(@"00") + "]" + "-" + "IC" + "[" + (IC != null ? IC.Address.ToString(@"000") : "---") + "]" + "-" + PortNo.ToString(@"000");
        }
        /// <summary>
        /// ソートを解決する。(ListはCompareToを使ってくれない様子)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            int ret = 0;

            var br = obj as BranchPort;
            if (br != null)
            {
                // Each step returns a raw subtraction, so callers should rely only on the sign of
                // the result.
                ret = this.BC.Address - br.BC.Address; // まずBCで並べて
                if (ret != 0) return ret; // 違うBCに属している場合はソート完了

                // 同一BCの場合
                if ((IC != null) && (br.IC != null)) // 比較時点で存在しているICは、アドレスで並べる
                {
                    // IC addresses break ties only when both ports have an IC; if either lacks
                    // one, ports under the same BC are ordered by port number alone.
                    ret = this.IC.Address - br.IC.Address;
                    if (ret != 0) return ret; // 違うICの場合もソート完了
                }

                // ここまで考慮しても同じBC内の同じIC枝
                ret = this.PortNo - br.PortNo;  // ポート番号で並べる
            }

            return ret;
        }
        /// <summary>
        /// 並び順が同じであれば等しいと判定する
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(BranchPort other)
        {
            // Two ports are equal when they share the BC address, the IC address (when both have
            // one) and the port number.
            return this.CompareTo(other) == 0;
        }
    }
}
