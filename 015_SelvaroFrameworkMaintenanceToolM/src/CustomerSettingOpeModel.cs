/*
 * Holds an operate mode plus three string values, defaulting the mode to null and each string to
 * empty.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	internal class CustomerSettingOpeModel
	{
		internal Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperateMode operateMode;
		internal string firstValue;
		internal string secondValue;
		internal string thirdValue;

		internal CustomerSettingOpeModel()
		{
			// The mode stays null until a caller assigns one.
			this.operateMode = null;
			this.firstValue = "";
			this.secondValue = "";
			this.thirdValue = "";
		}
	}
}
