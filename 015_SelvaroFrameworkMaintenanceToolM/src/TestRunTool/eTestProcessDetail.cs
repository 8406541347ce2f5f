/*
 * A finer split than eTestKind: IncorrectAddressCheck expands into a Simple step plus numbered
 * sub-steps 4_1 to 8_2, mirroring the IndividualAddress_TestTitle text IDs. Members take implicit
 * values from zero upward, so inserting one shifts every later value.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    /// <summary>
    /// 試運転の工程（進捗画面の表示文言の選択に使う）
    /// </summary>
    public enum eTestProcessDetail
    {
        FaultyWiringCheck,
        IncorrectAddressCheck_Simple,
        IncorrectAddressCheck_4_1,
        IncorrectAddressCheck_4_2,
        IncorrectAddressCheck_4_3,
        IncorrectAddressCheck_4_4,
        IncorrectAddressCheck_4_5,
        IncorrectAddressCheck_4_6,
        IncorrectAddressCheck_5_1,
        IncorrectAddressCheck_5_2,
        IncorrectAddressCheck_5_3,
        IncorrectAddressCheck_6_1,
        IncorrectAddressCheck_6_2,
        IncorrectAddressCheck_7_1,
        IncorrectAddressCheck_7_2,
        IncorrectAddressCheck_8_1,
        IncorrectAddressCheck_8_2,
        DriveDataCollection_Cool,
        DriveDataCollection_Heat,
    }
}
