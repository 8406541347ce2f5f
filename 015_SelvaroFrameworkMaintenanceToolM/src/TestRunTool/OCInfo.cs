/*
 * Describes one OC unit with the OS, BC and IC units listed under it, and works out which BC each
 * IC hangs off. InitializeBcIcConnection reads unit attributes from the library and walks the BCs
 * from highest address down, attaching ICs to each one. Any ICs left over go to the lowest-address
 * BC. Each attachment also registers the IC in that BC's list and builds the IC's branch ports.
 * The port-count views and SystemUnitAddresses are recomputed on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    public class OCInfo : AbsUnitInfo
    {
        private bool _testResult;
        private List<OSInfo> _OSInfoList;
        private List<BCInfo> _BCInfoList;
        private List<ICInfo> _ICInfoList;
        #region プロパティ
        public bool TestResult { get => _testResult; set => _testResult = value; }
        public List<OSInfo> OSInfoList { get => _OSInfoList; set => _OSInfoList = value; }
        public List<BCInfo> BCInfoList { get => _BCInfoList; set => _BCInfoList = value; }
        public List<ICInfo> ICInfoList { get => _ICInfoList; set => _ICInfoList = value; }
        /// <summary>
        /// Is2Port needs a connected BC, so until InitializeBcIcConnection runs, every IC falls in
        /// IC1PortList.
        /// </summary>
        public IEnumerable<ICInfo> IC1PortList => ICInfoList.Where(a => !a.Is2Port);
        public IEnumerable<ICInfo> IC2PortList => ICInfoList.Where(a => a.Is2Port);
        /// <summary>
        /// 絶縁チェック合格判定に用いるシステムユニットのアドレスリスト<br/>
        /// システムユニット全てに対して絶縁OKとなった場合、このOCがOKとなる
        /// </summary>
        public IEnumerable<int> SystemUnitAddresses => new[] { Address }.Union(OSInfoList.Select(a => a.Address)).Union(BCInfoList.Select(a => a.Address)).Union(ICInfoList.Select(a => a.Address));
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address"></param>
        public OCInfo(int address, int attribute) : base(address, attribute)
        {
            OSInfoList = new List<OSInfo>();
            BCInfoList = new List<BCInfo>();
            ICInfoList = new List<ICInfo>();
        }
        /// <summary>
        /// IC-BC接続関係を解析する
        /// </summary>
        public void InitializeBcIcConnection(MainteToolNetLibrary lib)
        {
            // Only entries whose library attribute is a branch controller or an IC are kept, and
            // they are sorted by address so that index 0 is the lowest BC.
            IEnumerable<BCInfo> bcs = BCInfoList.Where(a => lib.UnitAttributeInfo[a.Address] is IBranchController).OrderBy(a => a.Address).AsEnumerable();
            IEnumerable<ICInfo> ics = ICInfoList.Where(a => lib.UnitAttributeInfo[a.Address] is UnitAttributeIC).OrderBy(a => a.Address).AsEnumerable();
            // 暫定対処:
            // BCがあるのにICがないことはないはずだが、ServerMulti室内機単体接続のサポートに伴い、
            // BCがないのにICだけのパターンが現れて此処のidxがBCの数を超えてエラーする問題がある。
            // BCがないパターンは此処にかけられても対応不能なようなので、エラーしないように回避しておく。
            if (!bcs.Any()) return;

            //実はBCの数より多くのICが存在する可能性がある=BC配下なしのICが存在する可能性がある
            //BCの最低アドレスからBCの最高アドレスを範囲指定
            //BCの最高アドレスから順に
            //  BCが制御するIC(BC5台が制御するIC50台など) をリストに登録しICリストから削除
            //  以降BCを遡りながら
            // ICが余ったらBCの最低アドレスに配属


            //BCアドレスが大きい順に接続するICを割り当てていく
            //BCが接続するICを全て割り当てられたら、次のBCに移動する
            for (int i = bcs.Count() - 1; i >= 0; i--)
            {
                //現在のBCに接続するICを割り当てていく
                var bc = bcs.ElementAt(i);
                //制御しきれるQjが入手できていれば="Qjしきい値が取得できていること"
                //Qjを保持しているのはBCで、現在処理しているICのConnectBcInfo.QjThresholdの値のQjではない
                //Qjしきい値を正しく取得しきれていれば、Qjしきい値を超える能力のICはデュアルポートICと判定する。
                bc.QjThreshold = ((IBranchController)lib.UnitAttributeInfo[bc.Address]).QjThreshold;

                // An IC matches when its address plus 50 reaches the BC address. For example, BC
                // 60 takes ICs 10 and up, and BC 52 then takes the remaining ICs 2 to 9.
                foreach (var ic in ics.Where(a => bc.Address <= (a.Address + 50))) // このBCの配下にあるIC
                {
                    //接続先BCを決定する
                    var unitAtrIc = (UnitAttributeIC)lib.UnitAttributeInfo[ic.Address];

                    // Capacity must be set before InitializeBcConnection, because Is2Port inside
                    // it compares Capacity with the BC threshold to decide whether to add a second
                    // port.
                    ic.Capacity = unitAtrIc.Capacity;

                    ic.InitializeBcConnection(bc, unitAtrIc.BranchNo);
                }

                // 使用済みリストから削除
                ics = ics.Except(bc.ICInfoList).AsEnumerable();
            }
            // BCAddrより小さいICは一番最初(最小)のBCに纏めて所属させる
            foreach (var ic in ics)
            {
                // The ICs left here are those whose address plus 50 is below every BC address.
                var unitAtrIc = (UnitAttributeIC)lib.UnitAttributeInfo[ic.Address];

                ic.Capacity = unitAtrIc.Capacity;
                // bcs.First() is the lowest-address BC, and the early return above guarantees the
                // list is not empty.
                ic.InitializeBcConnection(bcs.First(), ((UnitAttributeIC)lib.UnitAttributeInfo[ic.Address]).BranchNo);
            }
        }
    }
}
