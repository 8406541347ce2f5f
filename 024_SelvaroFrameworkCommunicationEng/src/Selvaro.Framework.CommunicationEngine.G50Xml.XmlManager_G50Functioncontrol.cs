/*
 * Reads function-control data for one user category through a new G50FunctionControl object for
 * each call.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// G50XmlプロトコルのCLASS
    /// </summary>
    public partial class XmlManager : IXmlManager
    {
        #region GetG50FunctionControl
        /// <summary>
        /// G50のファンクション制御情報を取得
        /// </summary>
        /// <param name="userType">ユーザ区分</param>
        /// <returns>ファンクション制御情報</returns>
        public G50FunctionControlDataModel GetG50FunctionControlData(G50FunctionControlIndex userType)
        {
            G50FunctionControl g50obj = new G50FunctionControl();
            // The user category is passed through unchanged to select which function-control data
            // is read.
            return g50obj.Send(userType);
        }
        #endregion
    }
}
