namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties {
    // Entries the code reads that the other Resources.*.Designer.cs files lack; same form as theirs.
    internal partial class Resources {
        internal static string MemoryType001 {
            get {
                return ResourceManager.GetString("MemoryType001", resourceCulture);
            }
        }
    }
}
