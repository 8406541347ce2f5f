/*
 * Contract for units that add their own items to the operation-monitor display table and return
 * the extended data of a given cycle.
 */
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary {
    public interface IOperationMonitorUnitAttrExtended {
        void SetMonitorDispTbl( int cycle, MonitorDispTbl[] dspTbl );
        /// <summary>
        /// dspTbl and col are passed by ref, so the callee may replace the jagged table and move
        /// the column position the caller continues from.
        /// </summary>
        void AddMonitorDispTblItems(UnitAttribute unitAttr, IDictionary<int, int> adrMap, ref MonitorDispTbl[][] dspTbl, int row, ref int col);
        OperationMonitorExtendedData GetAbsCycleData(int cycle);
    }
}
