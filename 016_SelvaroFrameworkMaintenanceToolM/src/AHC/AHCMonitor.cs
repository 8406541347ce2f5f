namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC
{
    /// <summary>
    /// AHCのモニタ
    /// </summary>
    public partial class AHCMonitor
    {
        /// <summary>拡張モジュール</summary>
        public enum UseExpandModule { None, NotUse, Module8IN, Module16IN, Module8OUT }

        /// <summary>機種</summary>
        public enum AHCKisyu { Unknown, AL2_24MR_DA, NIH }
    }
}
