/*
 * Reads or sets free-contact state for one device address through a new G50FreeContact object for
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
		#region FreeContact
        /// <summary>
        /// 指定した装置アドレスに対するフリー接点情報を取得する
        /// </summary>
        /// <param name="addr">装置アドレス</param>
        /// <returns>フリー接点情報</returns>
        public G50FreeContactModel GetFreeContactState(int addr)
        {
            G50FreeContact g50obj = new G50FreeContact();
            // Monitoring and setting use different methods on G50FreeContact, each called on its
            // own new instance.
            return g50obj.SendMonitor(addr);
        }

        /// <summary>
        /// 指定した装置アドレスに対するフリー接点の状態を設定する
        /// </summary>
        /// <param name="addr">装置アドレス</param>
        /// <param name="outContactNo">接点番号</param>
        /// <param name="isOn">変更状態の指定【true】=点灯, 【false】=消灯</param>
        /// <returns>フリー接点状態の設定が成功し、AG-150で受信できた場合はtrue</returns>
        public bool SetFreeContactState(int addr, int outContactNo, bool isOn)
        {
            G50FreeContact g50obj = new G50FreeContact();
            // Address, contact number and on/off flag are passed through unchanged; true means the
            // setting was accepted.
            return g50obj.SendSetting(addr, outContactNo, isOn);
        }
        #endregion
    }
}
