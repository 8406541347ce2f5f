/*
 * Returns the unit attribute for an address; if the unit is not marked present or its search is
 * not complete, it first runs an immediate search through the library's unit info manager and then
 * reads the attribute again.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition
{
    /// <summary>
    /// 一括取得の共通メソッドクラス
    /// </summary>
    public class BatchAcquisitionCommon
    {
        /// <summary>
        /// サーチ済みのUnitを返す。サーチしていない場合はサーチする
        /// </summary>
        public static UnitAttribute SearchUnit(MainteToolNetLibrary mtLib, int address)
        {
            UnitAttribute ut = mtLib.UnitAttributeInfo[address];

            if (!ut.ExistsUnit || !ut.IsSearchCompeleted)
            {
                //即時検索
                mtLib.UnitInfoManager.CreateUnitAndIndivMonitor(address);
                ut = mtLib.UnitAttributeInfo[address];
            }

            return ut;
        }
    }
}
