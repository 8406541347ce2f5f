/*
 * Undoable command contract: Do performs the action and Undo reverts it.
 */
namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// アプリケーション固有のコマンドを実装するために必要なメソットを
    /// インターフェイスとして定義します。
    /// </summary>
    public interface IUndoCommand
    {
        void Do();
        void Undo();
    }

    
}
