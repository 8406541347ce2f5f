namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ErrorReportHistory
{
    /// <summary>
    /// Type codes of the data collectors and the label scanner whose error history is read; their values are not in the tree:
    /// negative values, which no unit reports.
    /// </summary>
    public enum TypeCodes
    {
        PDC_MV9 = -1,
        PDC_MV96 = -2,
        PDC_SALUDA = -3,
        PDC_POCKET_MV9 = -4,
        PDC_POCKET_MV96 = -5,
        SPDC_II = -6,
        SPDC_III = -7,
        SPDC_IV = -8,
        SPDC_V = -9,
        CDS_II = -10,
        CDS_III = -11,
        CDS_IV = -12,
    }

    /// <summary>Model codes of the label scanner and the interface controllers: not in the tree (negative values).</summary>
    public enum KisyuCodes
    {
        CDS2 = -1,
        NIMUX = -2,
        INTSDCAI = -3,
        NEWDC = -4,
    }
}
