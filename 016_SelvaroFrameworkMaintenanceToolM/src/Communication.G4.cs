namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public static partial class Communication
    {
        /// <summary>SV-LEV1</summary>
        public const string OC_LEV_1 = "01";

        /// <summary>SV-LEV2</summary>
        public const string OC_LEV_2 = "02";

        /// <summary>SV-LEV3</summary>
        public const string OC_LEV_3 = "03";
    }
}
