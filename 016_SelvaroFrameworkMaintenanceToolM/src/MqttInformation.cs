namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// Defaults are port 1883, keep-alive 60 seconds, own bus address 254 and QoS 0.
    /// </summary>
    public class MqttInformation
    {
        /// <summary> ブローカーアドレス</summary>
        public string Broker { get; set; } = "";

        /// <summary> ポート </summary>
        public int Port { get; set; } = 1883;

        /// <summary> 生存時間(秒) </summary>
        public int KeepAlive { get; set; } = 60;

        /// <summary> 送信トピック </summary>
        public string TxTopic { get; set; } = "";

        /// <summary> 受信トピック </summary>
        public string RxTopic { get; set; } = "";

        /// <summary> QoS(パブリッシュ時に使用) </summary>
        public int QoS {  get; set; }

        /// <summary> お客様側自身のmnet アドレス（パリティチェック、送信正当性チェックにつかう） </summary>
        public int SelfMnetAddress { get; set; } = 254;

        /// <summary> MQTT情報が有効かどうか </summary>
        public bool IsActive()
        {
            // Port, keep-alive and QoS are not checked. A whitespace-only broker or topic counts
            // as missing.
            return !string.IsNullOrWhiteSpace(Broker)
                && !string.IsNullOrWhiteSpace(TxTopic)
                && !string.IsNullOrWhiteSpace(RxTopic);
        }
    }
}
