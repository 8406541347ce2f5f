/*
 * Classifies a drive-mode value as automatic or not, returning true for the six listed members and
 * false for any other value.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 運転モードの判定
    /// </summary>
    public static class eDriveModeExtensions
    {
        /// <summary>自動系のモード（自動・自動冷房・自動暖房）か</summary>
        public static bool IsAutoMode(this eDriveMode mode)
        {
            switch (mode)
            {
                case eDriveMode.Auto:
                case eDriveMode.AutoCool:
                case eDriveMode.AutoHeat:
                case eDriveMode.AutoCool2:
                case eDriveMode.AutoHeat2:
                case eDriveMode.Auto2:
                    return true;
                // Any other member, or a number cast to eDriveMode that matches no case, falls
                // here and yields false.
                default:
                    return false;
            }
        }
    }
}
