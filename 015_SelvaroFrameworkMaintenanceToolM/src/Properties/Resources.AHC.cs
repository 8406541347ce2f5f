namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties {
    // Entries of the AHC screens that Resources.resx lacks: each is the words of its name.
    internal partial class Resources {
        internal static string DisableVariableIOComboName => "Disable Variable IO Combo Name";
    }
}
