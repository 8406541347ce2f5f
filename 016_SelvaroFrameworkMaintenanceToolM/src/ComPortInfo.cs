namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// シリアルポート情報用データクラス
    /// </summary>
    public class ComPortInfo
    {
        /// <summary>
        /// COMポート名
        /// </summary>
        public string Name = "";

        /// <summary>
        /// 通信コンバータのドライバー名
        /// </summary>
        public string DeviceName = "";

        /// <summary>
        /// USB接続かどうかのフラグ
        /// </summary>
        public bool IsUsbPort = false;

        /// <summary>
        /// 通信デバイス判別
        /// </summary>
        public eDeviceType DeviceType;

    }
}
