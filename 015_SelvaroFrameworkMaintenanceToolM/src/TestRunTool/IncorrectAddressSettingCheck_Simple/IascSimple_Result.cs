/*
 * Collects group entries and keeps them ordered by GroupNo: AddGroup and Merge add entries, Get
 * finds one by OC address and group number, and IndexOfGroupList gives an entry's position in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck_Simple
{
    public class IascSimple_Result
    {
        private List<IascSimple_GroupInfo> _groupList = new List<IascSimple_GroupInfo>();

        /// <summary>
        /// グループ情報を返します。
        /// </summary>
        public IEnumerable<IascSimple_GroupInfo> GroupList
        {
            get { return _groupList; }
        }

        /// <summary>
        /// テスト結果を追加します。
        /// </summary>
        /// <param name="other"></param>
        public void Merge(IEnumerable<IascSimple_GroupInfo> other)
        {
            this._groupList.AddRange(other);

            // OrderBy is stable, so groups from different OCs that share a GroupNo stay in
            // insertion order; the field is replaced by a new list, so an enumerable taken from
            // GroupList earlier keeps the old contents.
            this._groupList = _groupList.OrderBy(a => a.GroupNo).ToList();
        }

        public IascSimple_GroupInfo Get(int ocAddress, int groupNo)
        {
            // Returns null when no group matches both keys.
            return _groupList.FirstOrDefault(a => a.OcAddress == ocAddress && a.GroupNo == groupNo);
        }

        public IascSimple_GroupInfo AddGroup(int ocAddress, int groupNo, IEnumerable<int> icAddrList)
        {
            var group = new IascSimple_GroupInfo(ocAddress, groupNo);
            foreach (var addr in icAddrList)
            {
                group.AddUnit(addr);
            }
            this._groupList.Add(group);
            this._groupList = _groupList.OrderBy(a => a.GroupNo).ToList();

            return group;
        }

        public int IndexOfGroupList(IascSimple_GroupInfo groupInfo)
        {
            // Matches by reference and returns -1 when absent; the index can shift after any later
            // AddGroup or Merge.
            return this._groupList.IndexOf(groupInfo);
        }
    }
}
