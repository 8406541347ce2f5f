namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties
{
    // Compressor monitor texts the monitor classes read that the generated class lacks; same form as the
    // generated accessors.
    internal partial class Resources
    {
        internal static string CompMonitor_OutputText_FilenameHead {
            get {
                return ResourceManager.GetString("CompMonitor_OutputText_FilenameHead", resourceCulture);
            }
        }

        internal static string CompMonitor_OutputText_csv {
            get {
                return ResourceManager.GetString("CompMonitor_OutputText_csv", resourceCulture);
            }
        }
    }
}
