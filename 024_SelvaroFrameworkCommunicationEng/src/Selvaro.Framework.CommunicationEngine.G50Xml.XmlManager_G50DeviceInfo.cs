/*
 * Reads device information for a list of addresses through a new G50DeviceInfo object for each
 * call.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using System.Collections.Generic;
namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// G50XmlプロトコルのCLASS
    /// </summary>
    public partial class XmlManager : IXmlManager
    {
        #region G50DeviceInfo
        /// <summary>
        /// G50の管理対象装置の装置情報を取得
        /// </summary>
        /// <param name="addresses">装置アドレス</param>
        /// <returns>装置情報</returns>
        public G50DeviceInfoModel GetG50DeviceInfo(List<int> addresses)
        {
            G50DeviceInfo g50obj = new G50DeviceInfo();
            // The address list is passed through unchanged, and the result comes straight from
            // G50DeviceInfo.
            return g50obj.Send(addresses);
        }
        #endregion
    }
}
