namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNetLibrary
{
    /// <summary>
    /// Constants of the tool.
    /// </summary>
    public static class MConst
    {
        /// <summary>
        /// Culture names of the display languages.
        /// </summary>
        public static class LANGUAGE
        {
            public const string English = "en-US";
        }
    }
}
