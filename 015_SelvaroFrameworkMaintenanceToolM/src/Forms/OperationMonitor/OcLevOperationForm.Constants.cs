namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    public partial class OcLevOperationForm
    {
        /// <summary>
        /// 画面の表示書式と文言。文言はソースに無いため名前の語。
        /// </summary>
        private static class Constants
        {
            /// <summary>ユニットアドレスの表示書式</summary>
            public const string NumericFormat1 = "000";

            internal static class UnitAttributeMsg
            {
                public const string UnitNaCardMsg = "Unit NA card";
                public const string AutoUpdateLevErrMsg = "Auto update LEV error";
                public const string AutoUpdateLevUPdErrMsg = "Auto update LEV update error";
                public const string NotCheckedChkOCLev2 = "Not checked OC LEV";
                public const string WriteOcLevChk = "Write OC LEV check";
                public const string WriteStatusMes = "Write status";
                public const string WriteSuccess = "Write success";
                public const string WriteFail = "Write fail";
            }

            internal static class CommonMsg
            {
                public const string CommonCaption = "Common caption";
            }
        }
    }
}
