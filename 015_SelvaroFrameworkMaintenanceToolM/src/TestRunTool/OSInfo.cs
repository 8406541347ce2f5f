/*
 * Represents an OS unit and adds nothing beyond the address and attribute handed to the base
 * class.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    public class OSInfo : AbsUnitInfo
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address"></param>
        public OSInfo(int address, int attribute) : base(address, attribute) { }
        #endregion
    }
}
