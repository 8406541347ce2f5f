// Stand-in for the comm engine's dial-up connection (Kernel.Network.Ras.Connection), which drives the Windows
// Remote Access Service (rasapi32; Windows-only, not in the tree), written from what the program calls: HangUp.
// There is no dial-up line here, so the connection holds no call and HangUp has nothing to end.
namespace Selvaro.Framework.CommunicationEngine.Kernel.Network.Ras
{
    /// <summary>
    /// ダイアルアップ接続
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// 切断する
        /// </summary>
        /// <param name="timeout">切断完了を待つ時間（ms）</param>
        public void HangUp(int timeout)
        {
        }
    }
}
