/*
 * Forwards alarm-list read and reset requests to a fresh G50AlarmList object for each call and
 * returns its result unchanged.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// G50XmlプロトコルのCLASS
    /// </summary>
    public partial class XmlManager : IXmlManager
    {
        #region G50AlarmList
        /// <summary>
        /// G50のアラームリストを取得
        /// </summary>
        /// <returns>アラーム情報</returns>
        public G50AlarmListDataModel GetAlarmListData()
        {
            // No state is shared between calls; each request builds its own G50AlarmList.
            G50AlarmList g50obj = new G50AlarmList();
            return g50obj.Send();

        }

        /// <summary>
        /// AG150のアラームリストを初期化する
        /// </summary>
        /// <param name="priorityLevel">優先度のレベルを指定</param>
        /// <returns>アラームリスト初期化の命令発行が成功しかつAG-150側で命令が受け入れられた場合はtrue]</returns>
        public bool SetAlarmListCommand(G50AlarmListPriorityLevel priorityLevel)
        {
            G50AlarmList g50obj = new G50AlarmList();
            // The priority level is passed through unchanged; true means the command was issued
            // and accepted.
            return g50obj.SendCommand(priorityLevel);
        }
        #endregion
    }
}
