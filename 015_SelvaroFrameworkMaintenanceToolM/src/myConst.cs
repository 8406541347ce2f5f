namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// Row labels of the unit screen's balance grids. Their texts are not in the tree: each holds its own name.
    /// </summary>
    internal static class myConst
    {
        /// <summary>分岐機軸合格判定</summary>
        internal static class OCBCBalance
        {
            internal static class Value
            {
                internal const string VOLUME = nameof(VOLUME);
                internal const string VOLUMEWITHUNIT = nameof(VOLUMEWITHUNIT);
                internal const string COMPASHH = nameof(COMPASHH);
                internal const string COMPASHHWITHUNIT = nameof(COMPASHHWITHUNIT);
                internal const string COMPGAIHH = nameof(COMPGAIHH);
                internal const string COMPGAIHHWITHUNIT = nameof(COMPGAIHHWITHUNIT);
            }
        }

        /// <summary>熱バランス</summary>
        internal static class OCHBBalance
        {
            internal static class Value
            {
                internal const string DELTERROR = nameof(DELTERROR);
                internal const string OPECAPA = nameof(OPECAPA);
            }
        }
    }
}
