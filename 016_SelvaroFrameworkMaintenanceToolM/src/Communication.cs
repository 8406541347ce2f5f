namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// M-NET電文の固定値
    /// </summary>
    public static partial class Communication
    {
        /// <summary>16進数の接頭辞（Val用）</summary>
        public const string HEX_PREFIX = MnetConst.HEX_PREFIX;

        /// <summary>1桁の書式</summary>
        public const string DIGIT_1 = "0";

        /// <summary>2桁の書式（ゼロ2桁）</summary>
        public const string DIGIT_2 = "00";

        /// <summary>4桁の書式</summary>
        public const string DIGIT_4 = "0000";

        /// <summary>固定有効（LEV番号指定なしと同じ00）</summary>
        public const string FIX_EFFECT = "00";

        /// <summary>固定取消（eValveFixRelease.Release = 0x80）</summary>
        public const string FIX_CANCEL = "80";

        /// <summary>開放送信で反転する範囲（1バイト）</summary>
        public const string FIX_RELEASE = "FF";

        /// <summary>SV-LEV4</summary>
        public const string OC_LEV_4 = "04";

        /// <summary>SV OFFのビット</summary>
        public const string SV_0 = "0";

        /// <summary>SV ONのビット</summary>
        public const string SV_1 = "1";
    }
}
