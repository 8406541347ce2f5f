/*
 * Child windows receive data through two UpdateScreen overloads: one takes a single monitor grid
 * model and the other a sequence of display models. Fonts arrive as a size kind plus a scale
 * ratio.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    // 監視画面(トレンド)の子ウィンドウが実装すべきインターフェース
    internal interface IMonitorChildForm
    {
        void SetFont(EChildFormFontSize fontSizeType, float fontRatio);
        void UpdateScreen(MonitorDispModel gridModel);
        void UpdateScreen(IEnumerable<RcOpeDataDispModel> dispModel);
        void AdjustGridSize();
    }

    /// <summary>
    /// 子ウィンドウのフォントサイズ。値はトレンド表示の設定に保存するポイント数(9, 12, 15)。
    /// </summary>
    internal enum EChildFormFontSize
    {
        Small = 9,
        Middle = 12,
        Large = 15
    }
}
