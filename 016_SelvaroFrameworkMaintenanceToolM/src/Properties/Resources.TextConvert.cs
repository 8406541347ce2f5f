namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties
{
    // Resource entries the text conversion reads, in the form of Resources.Designer.cs.
    internal partial class Resources
    {
        internal static string TxtConvertNoneTemp {
            get {
                return ResourceManager.GetString("TxtConvertNoneTemp", resourceCulture);
            }
        }
    }
}
