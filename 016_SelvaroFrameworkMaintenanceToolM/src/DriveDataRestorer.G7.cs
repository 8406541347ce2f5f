/*
 * Adds the fan setting to the saved state; GetWindValue writes straight into the address's store
 * entry.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class DriveDataRestorer
    {
        /// <summary>風量（風量監視の設定値）を保存する</summary>
        public bool Save_Fan(int adr)
        {
            return _driveOperation.GetWindValue(adr, out Store(adr).Fan);
        }
    }
}
