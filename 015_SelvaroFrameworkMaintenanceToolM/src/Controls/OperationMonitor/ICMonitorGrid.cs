/*
 * Supplies header titles for an AbstractMonitorGrid from this class's resources, using keys built
 * from the unit name and the data column index. The ton-capacity title is used when the global
 * display type is Ton and that title exists. Otherwise the kW title is returned.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor
{
    using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
    using System.Windows.Forms;
    using System.Resources;

    internal class ICMonitorGrid : AbstractMonitorGrid
    {
        internal ICMonitorGrid(Control parent, MonitorDispModel model, bool showUnitTitle) : base(parent, model, showUnitTitle)
        {
        }

        public override string GetUnitTitle(Control parent, int col, string atrName)
        {
            this.CreateGraphics();
            ResourceManager manager = new ResourceManager(typeof(ICMonitorGrid));
            // For example, a unit name "A" and column 0 give the key "A_ICCapType_0".
            string str = manager.GetString(atrName + "_ICCapType_" + col);
            if (!string.IsNullOrEmpty(str) && (MainProcess.valueDisplayType.CapacityDispType == Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValueDisplayTypeModel.CapacityDisplayType.Ton))
            {
                return str;
            }
            // ResourceManager.GetString returns null when the key is missing, so the header cell
            // can receive null.
            return manager.GetString(atrName + "_ICCapKW_" + col);
        }
    }
}
