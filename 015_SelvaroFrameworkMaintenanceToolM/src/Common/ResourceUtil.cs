namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common
{
    /// <summary>
    /// Texts shown in the screens, read by name (their resource is not in the tree: each reads its own words).
    /// </summary>
    public static class ResourceUtil
    {
        /// <summary>
        /// Shown for a value that was not read.
        /// </summary>
        public static string NA
        {
            get { return "N/A"; }
        }
    }
}
