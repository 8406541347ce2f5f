namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    /// HVRF運転操作画面に配置される弁設定コントロール（SV／VB）の共通インターフェースです。
    /// </summary>
    public interface IValveSettingControl
    {
        /// <summary>
        /// 弁の状態を監視し、表示に反映します。
        /// </summary>
        void Monitor();
    }
}
