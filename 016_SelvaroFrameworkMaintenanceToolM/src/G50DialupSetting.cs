/*
 * Dials a named dial-up entry with the RAS Connection class and, only when the dial succeeds,
 * stores the connection in the shared library object's RASConnection property. HangUp later reads
 * the same property to close the line and clear it. That property is the only state Connect and
 * HangUp share, and a failed dial leaves it as it was.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Network.Ras;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// G50のダイアルアップ接続。接続した回線はライブラリが持ち、切断時(Disconnect)にも切る。
    /// </summary>
    public class G50DialupSetting
    {
        private readonly MainteToolNetLibrary _mtNetLibrary;

        /// <param name="mtNetLibrary">ライブラリ</param>
        public G50DialupSetting(MainteToolNetLibrary mtNetLibrary)
        {
            _mtNetLibrary = mtNetLibrary;
        }

        /// <summary>
        /// ダイアルアップ接続先名の一覧を取得する
        /// </summary>
        public string[] GetEntryNameList()
        {
            // Returns the names of the dial-up entries, which are the values that Connect accepts
            // as entryName.
            return Connection.GetEntryNames();
        }

        /// <summary>
        /// ダイアルアップ接続する
        /// </summary>
        /// <returns>true：接続成功 false：接続失敗</returns>
        public bool Connect(string entryName, string userName, string password)
        {
            Connection connection = new Connection();
            if (!connection.Dial(entryName, userName, password))
            {
                return false;
            }
            // The connection is stored only after Dial succeeds, so a failed attempt leaves any
            // earlier connection in place.
            _mtNetLibrary.RASConnection = connection;
            return true;
        }

        /// <summary>
        /// ダイアルアップを切断する
        /// </summary>
        public void HangUp()
        {
            if (_mtNetLibrary.RASConnection != null)
            {
                _mtNetLibrary.RASConnection.HangUp(1000);
                // The property is cleared after hanging up, so a second HangUp call finds null and
                // does nothing.
                _mtNetLibrary.RASConnection = null;
            }
        }
    }
}
