/*
 * Declares two two-valued enums, one choosing cool or heat and one choosing open or close.
 */
using C1.Win.C1FlexGrid;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    /// <summary>
    /// 室外機接続誤設定チェック 冷房/暖房
    /// </summary>
    public enum eMtxPtnCoolHeat
    {
        /// <summary>
        /// Cool is zero, so an unset field of this type reads as Cool.
        /// </summary>
        Cool,
        Heat
    }

    /// <summary>
    /// 室外機接続誤設定チェック 開/閉
    /// </summary>
    public enum eMtxPtnOpenClose
    {
        /// <summary>
        /// Open is zero, so an unset field of this type reads as Open.
        /// </summary>
        Open,
        Close
    }
}
