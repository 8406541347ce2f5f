// Stand-in for the comm engine's dial-up connection (Kernel.Network.Ras.Connection), which drives the Windows
// Remote Access Service (rasapi32; Windows-only, not in the tree), written from what the program calls: entry list, Dial, HangUp.
// There is no dial-up line here: no phonebook entry exists, dialling fails and hanging up has nothing to end.
namespace Selvaro.Framework.CommunicationEngine.Kernel.Network.Ras
{
    /// <summary>
    /// ダイアルアップ接続
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// ダイアルアップ接続先（電話帳エントリ）の一覧
        /// </summary>
        public static string[] GetEntryNames()
        {
            return new string[0];
        }

        /// <summary>
        /// 接続する（回線が確立するまで待つ）
        /// </summary>
        /// <returns>true：接続した false：接続できなかった</returns>
        public bool Dial(string entryName, string userName, string password)
        {
            return false;
        }

        /// <summary>
        /// 切断する
        /// </summary>
        /// <param name="timeout">切断完了を待つ時間（ms）</param>
        public void HangUp(int timeout)
        {
        }
    }
}
