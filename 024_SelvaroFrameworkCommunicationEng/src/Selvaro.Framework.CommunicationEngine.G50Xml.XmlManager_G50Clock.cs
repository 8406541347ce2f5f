/*
 * Reads or sets the controller's date and time by forwarding to a new G50Clock object for each
 * call.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// G50XmlプロトコルのCLASS
    /// </summary>
    public partial class XmlManager : IXmlManager
    {
		
        #region G50Clock
        /// <summary>
        /// G50の日時情報を要求する
        /// </summary>
        /// <returns>日時情報の管理データ</returns>
        public G50ClockDataModel GetClockData()
        {
            // Each call builds its own G50Clock, so no state carries over between requests.
            G50Clock g50obj = new G50Clock();
            return g50obj.Send();
        }

        /// <summary>
        /// G50の日時情報を設定を要求する
        /// </summary>
        /// <param name="data">日時情報</param>
        /// <returns>Trueの場合、設定できている</returns>
        public bool SetClockData(G50ClockDataModel data)
        {
            G50Clock g50obj = new G50Clock();
            // The model is passed through unchanged; true means the setting succeeded.
            return g50obj.SendSetting(data);
        }
        #endregion
    }
}
