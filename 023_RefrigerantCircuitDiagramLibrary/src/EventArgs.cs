using System;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// ComponentSelectionChangedEventHandler の引数
    /// </summary>
    public class ComponentSelectionChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// IToolBox.OnToolItemSelected の引数
    /// </summary>
    public class ToolItemSelectedEventArgs : EventArgs
    {
    }
}
