namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation
{
    /// <summary>
    /// DOAS温度範囲を読む部位（開始温度はコイル出口、停止温度は給気）
    /// </summary>
    public static class CdInfo
    {
        /// <summary>開始温度の範囲（コイル出口温度）</summary>
        public const eParts SetTempRangeChaCha = eParts.CC_LAT;

        /// <summary>停止温度の範囲（給気温度）</summary>
        public const eParts SetTempRangeChaHo = eParts.SAT;
    }
}
