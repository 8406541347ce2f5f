/*
 * Holds the grouped results of the check and the event arguments that carry the status.
 * IascSimple_Result keeps its groups ordered by GroupNo after every addition. Each
 * IascSimple_GroupInfo keeps its unit addresses in ascending order.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IncorrectAddressSettingCheck_Simple
{
    public class IascSimple_Result
    {
        /// <summary>
        /// Each Merge or AddGroup replaces this field with a new sorted list, so a GroupList
        /// reference taken earlier still shows the old contents.
        /// </summary>
        private List<IascSimple_GroupInfo> m_groupList =new List<IascSimple_GroupInfo>();
        public IEnumerable<IascSimple_GroupInfo> GroupList
        {
            get
            {
                return m_groupList;
            }
        }

        public void Merge(IEnumerable<IascSimple_GroupInfo> other)
        {
            m_groupList.AddRange(other);
            // OrderBy is stable, so groups with the same GroupNo keep their insertion order;
            // adding groups 3 then 1 then 3 gives 1, 3 (first), 3 (second).
            m_groupList = m_groupList.OrderBy(a => a.GroupNo).ToList();
        }
        /// <summary>
        /// Each address is added through AddUnit, so an input of 5, 2, 9 is stored as 2, 5, 9;
        /// duplicates are kept.
        /// </summary>
        public IascSimple_GroupInfo AddGroup(int ocAddress,int groupNo, IEnumerable<int> icAddrList)
        {
            IascSimple_GroupInfo result = new IascSimple_GroupInfo(ocAddress,groupNo);
            foreach (int icAddr in icAddrList)
            {
                result.AddUnit(icAddr);
            }
            m_groupList.Add(result);
            m_groupList = m_groupList.OrderBy(a => a.GroupNo).ToList();
            return result;
        }

        public IascSimple_Result()
        {
        }
    }

    public class IascSimple_GroupInfo
    {

        public int OcAddress { get; private set; }
        public int GroupNo { get; private set; }

        public IEnumerable<int> GroupUnitAddresses
        {
            get
            {
                return m_groupUnits;
            }
        }

        /// <summary>
        /// 室外機自体の異常が発生したかどうか
        /// </summary>
        public bool IsOcError { get; set; }

        /// <summary>
        /// チェック結果
        /// </summary>
        public eGroupResult Result { get; set; }

        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns it.
        /// </summary>
        public List<ICInfo> ICInfos { get; set; }
        
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        private List<int> m_groupUnits = new List<int>();

        public IascSimple_GroupInfo(int ocAddress, int groupNo)
        {
            this.OcAddress = ocAddress;
            this.GroupNo = groupNo;
            this.IsOcError = false;
            this.Result = eGroupResult._None;
        }

        public void AddUnit(int address)
        {
            m_groupUnits.Add(address);
            // Sorting after each insert keeps the list ascending at every point.
            m_groupUnits.Sort();
        }
    }

    /// <summary>
    /// 自己診断処理中に操作時のイベント
    /// </summary>
    public class OnProgressEventArgs : System.EventArgs
    {
        public IascStatusInfo Status { get; set; }
        public OnProgressEventArgs(IascStatusInfo status)
        {
            this.Status = status;
        }
    }

    /// <summary>
    /// 自己診断完了主時のイベント
    /// </summary>
    public class OnCompletedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Run passes null when there are no target addresses, so handlers must check this before
        /// use.
        /// </summary>
        public IascStatusInfo Status { get; set; }
        public OnCompletedEventArgs(IascStatusInfo status)
        {
            this.Status = status;
        }
    }
}
