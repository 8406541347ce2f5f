namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation
{
    /// <summary>
    /// BC新製冷媒用保存ユニット情報
    /// </summary>
    public class DriveOperationNewBcRestoreUnit : DriveOperationBcRestoreUnit
    {
        /// <summary>
        /// 供給 BC 新製冷媒用 LEV/ABL
        /// </summary>
        public DriveOperationNewBc.LevAblModel Lev_ABL;

        /// <summary>
        /// 供給 BC 新製冷媒用 SV
        /// </summary>
        public DriveOperationNewBc.SvmModel Svm;

        /// <summary>
        /// 供給 BC 新製冷媒用 LEV
        /// </summary>
        public DriveOperationNewBc.LevModel Lev;
    }
}
