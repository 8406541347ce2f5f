namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    // Display texts of the monitor cells; their values are not in the tree, so each holds its own name.
    internal static partial class Consts
    {
        internal const string NO_VALUE = nameof(NO_VALUE);
        internal const string ALWAYS_DISP_VALUE = nameof(ALWAYS_DISP_VALUE);
    }
}
