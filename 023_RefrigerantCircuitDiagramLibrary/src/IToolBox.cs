/*
 * Tool box contract: raises OnToolItemSelected on selection and clears it through DeselectAll.
 */
namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// ツールボックスのインターフェイスを定義します・・・
    /// </summary>
    public interface IToolBox
    {
        event ToolItemSelectedEventHandler OnToolItemSelected;
        void DeselectAll();
    }
}
