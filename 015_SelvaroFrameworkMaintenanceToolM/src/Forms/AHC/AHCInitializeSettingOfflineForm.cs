/*
 * Offline initial-setting screen whose constructor only resets the base form's connection, I/O
 * port and I/O data tabs.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC
{
    /// <summary>
    /// オフライン時の　空調コントローラ初期設定フォーム（ユニットとは送受信しない。設定ファイルの読込・保存・印刷）
    /// </summary>
    public class AHCInitializeSettingOfflineForm : AbstractAHCInitializeSettingForm
    {
        /// <summary>
        /// 空調コントローラ初期設定フォームクラス オフライン用コンストラクタ
        /// </summary>
        public AHCInitializeSettingOfflineForm()
        {
            // 各タブを空の設定で始める（オンライン画面がユニットの設定を読む前に行う初期化と同じ）
            ConnectionControl.Initialize();
            IOPortControl.Initialize();
            // The I/O data tab is initialized with the base form's IsFlexible value.
            IODataControl.Initialize(IsFlexible);
        }
    }
}
