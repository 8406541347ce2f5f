/*
 * Reads system data through a new G50SystemData object for each call, optionally as an
 * authentication check.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// G50XmlプロトコルのCLASS
    /// </summary>
    public partial class XmlManager : IXmlManager
    {
        #region G50SystemData
        /// <summary>
        /// G50のシステムデータを取得
        /// </summary>
        /// <param name="isConfirmAuth">true:認証チェックの動作を兼ねる</param>
        /// <returns>システムデータ(認証トークンの取得兼ねる)</returns>
        public G50SystemDataModel GetG50SystemData(bool isConfirmAuth = false)
        {
            G50SystemData g50obj = new G50SystemData();
            // The flag defaults to false, so a plain call only reads system data.
            return g50obj.Send(isConfirmAuth);
        }
        #endregion
    }
}
