/*
 * IC variant of the operation-monitor extended data; its constructor hands the library instance
 * straight to the base class.
 */
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// IC用運転監視拡張情報
    /// </summary>
    public partial class ICOperationMonitorExtendedData : OperationMonitorExtendedData
    {
        public ICOperationMonitorExtendedData(MainteToolNetLibrary lib) : base(lib) { }
}
}
