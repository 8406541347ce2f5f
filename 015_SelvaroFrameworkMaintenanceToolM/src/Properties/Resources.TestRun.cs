namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties {
    
    internal partial class Resources {
        
        /// <summary>
        ///   The test-run tool's built-in language list, used when its language file can't be read. The texts
        ///   that belong here are not part of this project, so the list is empty and screens keep their designer texts.
        /// </summary>
        internal static string defaultlanguage {
            get {
                return "<ArrayOfLanguage />";
            }
        }
    }
}
