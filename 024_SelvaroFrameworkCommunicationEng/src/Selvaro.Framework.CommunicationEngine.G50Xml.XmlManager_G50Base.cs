/*
 * Creates the G50Base instance for the given machine kind and version through AG150Factory, using
 * the shared comm manager, and stores it in the static field.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using System;
namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// G50XmlプロトコルのCLASS
    /// </summary>
    public partial class XmlManager : IXmlManager
    {

        #region G50Base
        /// <summary>
        /// G50Baseクラスインスタンスを生成
        /// </summary>
        /// <param name="kind">接続コンピュータの種類</param>
        /// <param name="g50Version">G50ファミリーのバージョン</param>
        /// <returns>G50Baseクラスインスタンスの生成結果</returns>
        public bool CreateG50Base(eG50BaseKind kind, float g50Version)
        {
            try
            {
                AG150Factory factory = new AG150Factory();
                // Uses the static xmlCommManager, so the constructor or SetXmlCommManager must
                // have set it first.
                g50base = factory.CreateG50BaseInstance(xmlCommManager, kind, g50Version);
            }
            catch (Exception ex)
            {
                // Factory failures are rethrown as an ApplicationException, with the original
                // exception kept as the inner exception.
                throw new ApplicationException(Resources.G50BaseCreationError, ex);
            }

            // Returns true whenever no exception was thrown.
            return true;
        }

        #endregion
    }
}
