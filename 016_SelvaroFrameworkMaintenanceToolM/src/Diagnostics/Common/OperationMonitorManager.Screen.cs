/*
 * Stores the operation monitor library given by a derived screen class in m_opeMonLib, replacing
 * any earlier one; being protected, it can only be called from subclasses.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common
{
    public partial class OperationMonitorManager
    {
        /// <summary>
        /// 画面側の運転モニタが動かすライブラリを、一時停止・再開・終了・出力の対象にする
        /// </summary>
        /// <param name="opeMonLib">画面側の運転モニタのライブラリ</param>
        protected void SetOperationMonitorLibrary(OperationMonitorLibrary opeMonLib)
        {
            m_opeMonLib = opeMonLib;
        }
    }
}
