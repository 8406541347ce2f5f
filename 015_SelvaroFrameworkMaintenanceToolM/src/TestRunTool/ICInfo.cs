using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    /// <summary>
    /// ICの情報を取り扱うクラス
    /// </summary>
    public class ICInfo : AbsUnitInfo
    {
        private int _capacity;
        private BCInfo _connectBCInfo;
        private IEnumerable<BranchPort> _branchInfoList;
        #region プロパティ
        /// <summary>
        /// ICの能力
        /// </summary>
        public int Capacity { get => _capacity; set => _capacity = value; }
        /// <summary>
        /// The BCinfo that is incorporated. If null, it is not belong to BCInfo.
        /// 所属するBCInfoを持つ。所属しない場合はnullが入る
        /// </summary>
        public BCInfo ConnectBCInfo { get => _connectBCInfo; set => _connectBCInfo = value; }
        /// <summary>
        /// Branchport no list of ica
        /// IC分岐の分岐番号リスト
        /// </summary>
        public List<int> BranchNoList => BranchList.Select(a => a.PortNo).ToList();
        public IEnumerable<BranchPort> BranchList { get => _branchInfoList; private set => _branchInfoList = value; }

        /// <summary>
        /// Qjしきい値を超える能力を持っている場合はデュアルポートICと扱う
        /// </summary>
        public bool Is2Port => ConnectBCInfo != null && Capacity > ConnectBCInfo.QjThreshold;
        #endregion

        #region メソッド

        /// <summary>
        /// Links this IC to bc and rebuilds its ports. A null bc leaves the IC unlinked with no
        /// ports.
        /// </summary>
        public void InitializeBcConnection(BCInfo bc, int branchNo)
        {
            // Set before the ports are built, because Is2Port reads ConnectBCInfo.
            ConnectBCInfo = bc;

            var branchPorts = new List<BranchPort>();
            // null チェック - [Exceptional pattern]
            if (ConnectBCInfo != null)
            {
                // Every call appends again. OCInfo relies on this list to drop ICs that are
                // already assigned.
                ConnectBCInfo.ICInfoList.Add(this);

                // ポート1を追加
                branchPorts.Add(new BranchPort(ConnectBCInfo, this, branchNo));

                // ポート2を追加
                if (Is2Port)
                {
                    // A dual-port IC also takes the next number: branchNo 3 gives ports 3 and 4.
                    branchPorts.Add(new BranchPort(ConnectBCInfo, this, branchNo + 1));
                }
            }
            BranchList = branchPorts;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address"></param>
        public ICInfo(int address, int attribute) : base(address, attribute)
        {
            ConnectBCInfo = null;
            // Starts empty, so BranchNoList returns an empty list before any link.
            BranchList = new List<BranchPort>();
        }
        #endregion

    }
}
