/*
 * Represents a BC unit: the base class keeps its address and attribute, and this class adds the
 * ICs assigned to it plus its Qj threshold.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    public class BCInfo : AbsUnitInfo
    {
        private List<ICInfo> _ICInfoList; //データ収集(のみ)でも使いたいのでList<ICInfo>からUnitAdressだけのList<List<int>に格下げするのはNG
        /// <summary>
        /// Stays 0 until OCInfo.InitializeBcIcConnection copies it from the library, and
        /// ICInfo.Is2Port treats IC capacities above it as two-port.
        /// </summary>
        private int _qj;

        #region プロパティ
        public List<ICInfo> ICInfoList { get => _ICInfoList; set => _ICInfoList = value; }
        public int QjThreshold { get => _qj; set => _qj = value; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address"></param>
        public BCInfo(int address, int attribute) : base(address, attribute) { ICInfoList = new List<ICInfo>(); }
        #endregion
    }
}
