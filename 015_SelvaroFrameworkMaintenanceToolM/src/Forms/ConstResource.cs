namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
    /// <summary>
    /// Screen constants whose values are not in the tree: each holds its own name.
    /// </summary>
    internal static class ConstResource
    {
        /// <summary>Folder beside the program where monitor data is saved.</summary>
        internal const string DATA_DIRNAME = nameof(DATA_DIRNAME);
    }
}
