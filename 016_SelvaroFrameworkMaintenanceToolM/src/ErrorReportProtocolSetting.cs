/*
 * Holds the serial settings for the error-report RS-232C link and passes them, field for field, to
 * the shared library's error-report interface.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using System.IO.Ports;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// エラー情報報告（MNC）のRS232C通報専用シリアルプロトコル
    /// </summary>
    public class ErrorReportProtocolSettingModel
    {
        public SerialDataBaudRate Baudrate { get; set; }
        public Parity Parity { get; set; }
        public SerialDataLength DataLength { get; set; }
        public StopBits StopBit { get; set; }
        /// <summary>応答時間（0.1秒単位）</summary>
        public int Timeout { get; set; }
    }

    /// <summary>
    /// エラー情報報告（MNC）の通信設定
    /// </summary>
    public class ErrorReportProtocolSetting
    {
        /// <summary>
        /// Shared library object; its ErrorReportIF is read on each send.
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        public ErrorReportProtocolSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// MNCへシリアルプロトコルを設定する。MNC接続でなければ失敗
        /// </summary>
        public bool SendSetting(ErrorReportProtocolSettingModel model)
        {
            // A null ErrorReportIF gives false without calling anything. Otherwise the result is
            // SetSerialProtocol's, with Timeout passed as-is; for example, 30 means 3 seconds.
            return _mtNetPack.ErrorReportIF != null
                && _mtNetPack.ErrorReportIF.SetSerialProtocol(model.Baudrate, model.Parity, model.DataLength, model.StopBit, model.Timeout);
        }
    }
}
