namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Texts of the indoor fan forced-operation screen read by name whose resource is not in the tree:
    /// each is the words of its name.
    /// </summary>
    internal static class StringResources
    {
        internal static string IndoorSearchError
        {
            get { return "Indoor search error"; }
        }

        internal static string NumberIsZero
        {
            get { return "Number is zero"; }
        }

        internal static string Caption
        {
            get { return "Caption"; }
        }
    }
}
