using System.Drawing;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    /// <summary>
    /// ツール共通のフォント
    /// </summary>
    public static class F_MAINTENANCETOOLFONT
    {
        /// <summary>
        /// ラベル・ボタン用フォント（呼び出し側は名前だけを使い、サイズは各自で指定します）
        /// </summary>
        public static readonly Font LB_FNT = new Font("MS UI Gothic", 9F);
    }
}
