/*
 * Reads local group and I/O data for M-NET devices through a new G50Mnet object for each call,
 * either for an address range or for an explicit list of addresses.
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
        #region G50 MnetLocal
        /// <summary>
        /// 指定した複数Mnet装置のローカルグループとローカルI/O情報を取得する
        /// </summary>
        /// <param name="startAddress">開始装置アドレス</param>
        /// <param name="endAddress">終了装置アドレス</param>
        /// <returns>ローカルグループが存在する装置情報リスト</returns>
        public List<G50MnetDataModel> GetG50MnetMinimumData(int startAddress, int endAddress)
        {
            G50Mnet g50obj = new G50Mnet();
            // Start and end addresses are passed through unchanged; SendMinimum decides how the
            // range is walked.
            return g50obj.SendMinimum(startAddress, endAddress);
        }

        /// <summary>
        /// 指定した複数Mnet装置のローカルグループとローカルI/O情報を取得する
        /// </summary>
        /// <param name="address">取得するアドレスを指定した配列。0は末尾として処理</param>
        /// <returns>ローカルグループが存在する装置情報リスト</returns>
        public List<G50MnetDataModel> GetG50MnetData(int[] address)
        {
            G50Mnet g50obj = new G50Mnet();
            // The address array is passed through unchanged to G50Mnet.Send.
            return g50obj.Send(address);
        }
        #endregion
    }
}
