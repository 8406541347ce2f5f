/*
 * Immutable record for one item of a unit's operation data: its item ID, a name, a shown value, an
 * inner value and whether it may be displayed, all fixed in the constructor.
 */
namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// ユニットの動作データ1項目
    /// </summary>
    public class OperationData
    {
        public ConvTableItemID ID { get; }
        public string Name { get; }
        public string Value { get; }
        public string Value_Inner { get; }
        public bool CanDisplay { get; }

        public OperationData(ConvTableItemID id, string name, string value, string valueInner, bool canDisplay)
        {
            ID = id;
            Name = name;
            Value = value;
            Value_Inner = valueInner;
            CanDisplay = canDisplay;
        }
    }
}
