/*
 * Model name and version from a system-info reply, built by MainteXMLParser. The values are set
 * only in the constructor, and Version may be null.
 */
namespace Selvaro.Framework.CommunicationEngine.Kernel.Network.Xml
{
    /// <summary>
    /// システム情報（形名・バージョン）
    /// </summary>
    public class SystemDataValueModel
    {
        public SystemDataValueModel(string model, string version)
        {
            this.Model = model;
            this.Version = version;
        }

        /// <summary> 形名 </summary>
        public string Model { get; private set; }

        /// <summary> バージョン </summary>
        public string Version { get; private set; }
    }
}
