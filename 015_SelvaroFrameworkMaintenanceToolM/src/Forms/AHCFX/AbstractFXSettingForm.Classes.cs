namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX
{
    public partial class AbstractFXSettingForm
    {
        /// <summary>FX設定画面のクラス情報</summary>
        protected static class Classes
        {
            /// <summary>オフライン設定画面の名前(型名)</summary>
            public const string TypeName = nameof(FXSettingOfflineForm);
        }
    }
}
