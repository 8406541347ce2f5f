/*
 * Builds, for a target unit, a sorted map from the units the code marks as SV to the IC addresses
 * they were found under, plus a list of the visited IC addresses. IndividualMonitor checks the
 * target's attribute code, polls it for its interlock state, and only when that flag is set clears
 * both collections and rebuilds them. It walks the target's connect list, each qualifying IC's
 * connect list, the units attached directly to the target, and finally one linked unit through
 * appendSvList. Both collections are refilled in place, so any caller holding SvAdrList or
 * AllIcAdrList sees the new contents.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// OCに1台以上のSVが接続されている構成の構成情報を格納し管理するクラス
    /// </summary>
    public class UnitExtendedSVDataOC : UnitAttrExtendedBase
    {
        //SortedDictionary<SVアドレス, {ICアドレス}>
        private SortedDictionary<int, List<int>> _svAdrList;
        /// <summary>
        /// SVアドレスに対するIC群の一覧
        /// </summary>
        public SortedDictionary<int, List<int>> SvAdrList
        {
            // Returns the live dictionary, not a copy.
            get { return _svAdrList; }
        }

        private List<int> _allIcAdrList;
        /// <summary>
        /// 接続されているICのアドレスの配列
        /// </summary>
        public IEnumerable<int> AllIcAdrList
        {
            get { return _allIcAdrList; }
        }

        private MainteToolNetLibrary _mtNetLib;

        /// <summary>
        /// コンポインタロックが設定されているならtrue
        /// </summary>
        public bool IsCompInterlock { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnitExtendedSVDataOC(MainteToolNetLibrary lib)
            : base()
        {
            _mtNetLib = lib;
            _svAdrList = new SortedDictionary<int, List<int>>();
            _allIcAdrList = new List<int>();
            IsCompInterlock = false;
        }

        /// <summary>
        /// SVアドレスに対するIC群情報の取得・更新
        /// </summary>
        public bool IndividualMonitor(int targetAdr)
        {
            bool isCiSet = false;
            // Every address is passed to CreateUnit before its UnitAttributeInfo entry is read,
            // and the same order is kept for each unit visited below.
            this._mtNetLib.UnitInfoManager.CreateUnit(targetAdr);
            //接続しているユニットがOCであることを確認する
            if (_mtNetLib.UnitAttributeInfo[targetAdr].AttributeCode == 131)
            {
                //ICを一覧取得取得する。
                var sendInfo = MnetCommandsGenerator
                    .ControllerFunctionMonReq(targetAdr);
                //OCからコンポインタロック情報を取得する。
                bool isConnIcRl;
                // Any result other than OK returns false and leaves both collections and
                // IsCompInterlock unchanged.
                if (MnetCommandsAnalyzer.ControllerCompInterlockMonRes(_mtNetLib.MonManager.Polling(sendInfo.RequestCommand, targetAdr),
                                                                        out  isCiSet, out isConnIcRl) == MnetCommandAnalyzerResult.OK)
                {
                    // The collections are cleared after every OK reply, so when the interlock flag
                    // is off they stay empty instead of keeping earlier data.
                    _svAdrList.Clear();
                    _allIcAdrList.Clear();
                    //OCのコンポインタロックが設定されているなら
                    if (isCiSet)
                    {
                        //接続しているIC、SVのすべてをモニタリングしている状態にする。
                        this._mtNetLib.UnitAttributeInfo[targetAdr].IndividualMonitor(IndividualMonitorMode.Simple);
                        //OCに接続しているユニットを判別する
                        foreach (var unit in _mtNetLib.UnitAttributeInfo[targetAdr].ConnectInfo.UnitList.Where(e => e.AttributeCode == 128)) // IC
                        {
                            this._mtNetLib.UnitInfoManager.CreateUnit(unit.Address);
                            // The unit's own attribute info is checked again after CreateUnit, and
                            // units whose code differs from the connect list entry are skipped.
                            if (_mtNetLib.UnitAttributeInfo[unit.Address].AttributeCode != 128)
                            {
                                continue;
                            }
                            //ICのアドレスを列挙する
                            _allIcAdrList.Add(unit.Address);
                            this._mtNetLib.UnitAttributeInfo[unit.Address].IndividualMonitor(IndividualMonitorMode.Normal);
                            //ICに接続しているユニットを判別する
                            foreach (var unit2 in _mtNetLib.UnitAttributeInfo[unit.Address].ConnectInfo.UnitList.Where(e => e.AttributeCode == 172)) // SV
                            {
                                //未対応のSVが見つかった場合
                                if (!_svAdrList.ContainsKey(unit2.Address))
                                {
                                    this._mtNetLib.UnitInfoManager.CreateUnit(unit2.Address);
                                    //SVを判別する
                                    if (_mtNetLib.UnitAttributeInfo[unit2.Address].AttributeCode == 172)
                                    {
                                        //SVの全情報を取得する
                                        this._mtNetLib.UnitAttributeInfo[unit2.Address].IndividualMonitor(IndividualMonitorMode.Normal);
                                        //共用SVでかつ空でない場合
                                        if (this._mtNetLib.UnitAttributeInfo[unit2.Address].IsHVRFSV())
                                        {
                                            _svAdrList.Add(unit2.Address, new List<int>() { unit.Address });
                                        }
                                    }
                                }
                                else
                                {
                                    // The IC list is kept sorted, e.g. an SV reported under IC 5
                                    // and then under IC 3 ends up as [3, 5].
                                    _svAdrList[unit2.Address].Add(unit.Address);
                                    _svAdrList[unit2.Address].Sort();
                                }
                            }
                        }
                        //OCに直接接続されているSVを取得し、一覧へ追加する
                        foreach (var unit in _mtNetLib.UnitAttributeInfo[targetAdr].ConnectInfo.UnitList.Where(e => e.AttributeCode == 132 || e.AttributeCode == 166)) // SV
                        {
                            this._mtNetLib.UnitInfoManager.CreateUnit(unit.Address);
                            var attributeCode = _mtNetLib.UnitAttributeInfo[unit.Address].AttributeCode;
                            if (attributeCode != 132 && attributeCode != 166)
                            {
                                continue;
                            }
                            this._mtNetLib.UnitAttributeInfo[unit.Address].IndividualMonitor(IndividualMonitorMode.Normal);
                            if (!_svAdrList.ContainsKey(unit.Address))
                            {
                                _svAdrList.Add(unit.Address, new List<int>());
                            }
                        }
                        //OCのID-BCと接続しているSVをモニタリングする
                        var ocBc = _mtNetLib.UnitAttributeInfo[targetAdr].ConnectInfo.UnitList.Find(e => e.AttributeCode == 132);
                        if (ocBc != null)
                        {
                            appendSvList(ocBc);
                        }
                    }
                }
                else
                {
                    return false;
                }
                this.IsCompInterlock = isCiSet;
            }
            // A target whose attribute code is not 131 also gets true, and nothing is cleared or
            // updated.
            return true;
        }

        //OCの配下にBC-HからBC数ずつSVをモニタリングする。
        private void appendSvList(Units unit)
        {
            if (unit == null) { return; }
            // The dictionary's value lists are flattened, so an address repeated across lists is
            // handled only once; addresses already in the map keep their IC lists.
            foreach (var icSvList in
                        _mtNetLib.UnitAttributeInfo[unit.Address].GetConnectedSvFromBc(_mtNetLib.UnitAttributeInfo[unit.Address])
                                 .Values.SelectMany(e => e)
                    )
            {
                if (!_svAdrList.ContainsKey(icSvList))
                {
                    _mtNetLib.UnitInfoManager.CreateUnit(icSvList);
                    // This step uses IndividualMonitorIfRequired rather than IndividualMonitor,
                    // and each newly found address is given an empty IC list.
                    _mtNetLib.UnitAttributeInfo[icSvList].IndividualMonitorIfRequired(IndividualMonitorMode.Normal);
                    _svAdrList[icSvList] = new List<int>();
                }
            }
        }
    }
}
