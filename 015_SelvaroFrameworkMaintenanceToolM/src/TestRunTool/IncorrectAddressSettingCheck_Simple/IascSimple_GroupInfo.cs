/*
 * Holds one group's data for the check: an OC address and group number fixed at construction, the
 * unit addresses added through AddUnit, and an error flag and result that callers set afterwards.
 */
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck_Simple
{
    public class IascSimple_GroupInfo
    {
        private int _ocAddr;
        private int _groupNo;
        /// <summary>
        /// Kept in ascending order by AddUnit; duplicate addresses are kept, not merged.
        /// </summary>
        private List<int> _groupList = new List<int>();
        private bool _isOcError = false;
        private eGroupResult _result = eGroupResult._None;

        /// <summary>
        /// 室外機のアドレスを取得もしくは設定を行います。
        /// </summary>
        public int OcAddress
        {
            get { return this._ocAddr; }
            private set { this._ocAddr = value; }
        }

        /// <summary>
        /// 室内機のグループ番号を取得もしくは設定を行います。
        /// </summary>
        public int GroupNo
        {
            get { return this._groupNo; }
            private set { this._groupNo = value; }
        }

        /// <summary>
        /// 室内機のグループアドレスを取得します。
        /// </summary>
        public IEnumerable<int> GroupUnitAddresses
        {
            // Returns the list itself, not a copy, so addresses added later through AddUnit also
            // show up through a reference taken earlier.
            get { return this._groupList; }
        }

        /// <summary>
        /// 室外機にエラーがある（通信不可等の）かどうかを取得もしくは設定を行います。
        /// </summary>
        public bool IsOcError
        {
            get { return this._isOcError; }
            set { this._isOcError = value; }
        }

        public eGroupResult Result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        public IascSimple_GroupInfo(int ocAddress, int groupNo)
        {
            this.OcAddress = ocAddress;
            this.GroupNo = groupNo;
            this.IsOcError = false;
            this.Result = eGroupResult._None;
        }

        public void AddUnit(int address)
        {
            this._groupList.Add(address);
            // Sorting after each insert keeps the list ascending at all times; adding 5 and then 3
            // yields 3, 5.
            this._groupList.Sort();
        }
    }
}
