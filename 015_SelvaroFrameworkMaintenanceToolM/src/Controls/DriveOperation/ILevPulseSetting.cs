using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    /// HVRF運転操作画面に配置されるLEVパルス設定コントロールの共通インターフェースです。
    /// </summary>
    public interface ILevPulseSetting
    {
        /// <summary>
        /// 設定対象のアドレス
        /// </summary>
        int TargetAddress { get; set; }

        /// <summary>
        /// 通信に使用するライブラリ
        /// </summary>
        DriveOperationHVRF DriveOperationHVRFLib { get; set; }

        /// <summary>
        /// 無効なLEVを操作不可にするか
        /// </summary>
        bool DisableInvalidLev { get; set; }

        /// <summary>
        /// 設定内容から表示を初期化します。
        /// </summary>
        void Initialize();

        /// <summary>
        /// LEVパルスを監視し、表示に反映します。
        /// </summary>
        void Monitor();
    }
}
