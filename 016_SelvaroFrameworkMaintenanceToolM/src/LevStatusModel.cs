namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// OC-LEV開度の値情報
    /// </summary>
    public class LevStatusModel
    {
        /// <summary>
        /// OC-LEV開度値
        /// </summary>
        public int LevLevel;

        /// <summary>
        /// OC-LEV開度が固定されているか否か
        /// </summary>
        public bool IsFixed;
    }
}
