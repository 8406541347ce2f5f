/*
 * Fetches a screen message by resource name from the generated Resources class, in the culture
 * held by Resources.Culture.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 画面表示用メッセージの取得
    /// </summary>
    internal static class MessageUtility
    {
        /// <summary>
        /// リソースからメッセージを取得する
        /// </summary>
        /// <param name="name">リソース名</param>
        /// <returns>メッセージ</returns>
        internal static string GetMessageFromResources(string name)
        {
            // ResourceManager.GetString returns null for an unknown name.
            return Resources.ResourceManager.GetString(name, Resources.Culture);
        }
    }
}
