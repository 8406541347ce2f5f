/*
 * IDs for operation-monitor items. The members have no explicit values, so each is numbered by its
 * position from zero; inserting or reordering a member shifts every later value.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 運転モニタ上の処理用ID（表示テーブル番号・項目番号との対応は OperationMonitorLibrary が持つ）
    /// </summary>
    public enum MonDspID
    {
        OC_63HS1,
        OC_63LS,
        OC_40PS,
        OC_F1,
        OC_Foc_5F,
        OC_Foc_60,
        OC_Fos,
        OC_TH2,
        OC_TH3,
        OC_TH4,
        OC_TH5,
        OC_TH7,
        OC_Tc,
        OC_Te,
        OC_CtlMode,
        OC_LEV1,
        IC_TH1,
        IC_Li,
    }
}
