/*
 * Holds the tool's chosen operating mode: online or offline, which device type it connects
 * through, a customer-management flag, and one settings object per connection kind (MN converter,
 * G50, data storage, USB serial cable, MQTT). The constructor fills every settings object so
 * callers can read them right away. ToString turns the active mode into a CRLF-separated summary
 * that lists only the details relevant to the selected device and connection type, and
 * GetCurConnectMethodForLegacy folds the same state into a single integer code plus a flag.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public class OperateMode
    {
        /// <summary>
        /// オンライン／オフライン
        /// </summary>
        public enum OnOffModeInfomation : int
        {
            /// <summary>
            /// Offline skips every device detail in ToString and always maps to legacy code 4.
            /// </summary>
            OnlineMode = 0,
            OfflineMode = 1
        };

        /// <summary>
        /// 接続機器
        /// </summary>
        public enum ConnectDeviceType : int
        {
            /// <summary>MNConverter モニタ管理</summary>
            MnConverter = 0,
            /// <summary>G50 モニタ管理</summary>
            G50 = 1,
            /// <summary>オンラインデータストレージ</summary>
            DataStorage = 2,
            /// <summary>MNコンバータIII</summary>
            MNCIII = 3,
            /// <summary>MG</summary>
            MG = 4,
            /// <summary>PC LAN</summary>
            PcLAN = 5,
            /// <summary>端末ネットワークモニタ</summary>
            TerminalNetworkMonitor = 6,
            /// <summary>used by the main window's branch for it; nothing in this version selects it</summary>
            RS485 = 7,
            /// <summary>used by the main window's branch for it; nothing in this version selects it</summary>
            CsvFile = 8,
            /// <summary>used by the optional-configuration window's check for it; nothing in this version selects it</summary>
            Modbus = 9
        }

        /// <summary>
        /// Created by its initializer, so it is non-null unless a caller assigns null.
        /// </summary>
        public MqttInformation MqttInfo { get; set; } = new MqttInformation();

        private OnOffModeInfomation _onOffModeInfo;
        /// <summary>
        /// The selected device only affects ToString and the legacy code while _onOffModeInfo is
        /// OnlineMode.
        /// </summary>
        private ConnectDeviceType _connectDvice;
        private MnConverterInfomation _mnConverterInfo;
        private G50Infomation _g50Info;
        private DataStorageInfomation _dataStorageInfo;
        /// <summary>
        /// When set while online, the legacy mapping returns 7 and true no matter which device is
        /// selected.
        /// </summary>
        private bool _isCustomerManageMode;

        /// <summary>
        /// Defaults to online through an MN converter; Simulator is not set here and stays null
        /// until assigned.
        /// </summary>
        public OperateMode()
        {
            _onOffModeInfo = OnOffModeInfomation.OnlineMode;
            _connectDvice = ConnectDeviceType.MnConverter;
            _mnConverterInfo = new MnConverterInfomation();
            _g50Info = new G50Infomation();
            _dataStorageInfo

            = new DataStorageInfomation();

            // The new instance starts with IsActive false, Series P (the first enum member) and
            // ComPortNo 0.
            this.UsbSerialConversionInformation = new UsbSerialConversionInformation();
        }

        public OnOffModeInfomation OnOffModeInfo
        {
            get { return _onOffModeInfo; }
            set { _onOffModeInfo = value; }
        }
        public ConnectDeviceType ConnectDevice
        {
            get { return _connectDvice; }
            set { _connectDvice = value; }
        }
        public MonitorManagerSimulator Simulator { get; set; }
        public UsbSerialConversionInformation UsbSerialConversionInformation { get; set; }
        public MnConverterInfomation MnConverterInfo
        {
            get { return _mnConverterInfo; }
            set { _mnConverterInfo = value; }
        }

        public G50Infomation G50Info
        {
            get { return _g50Info; }
            set { _g50Info = value; }
        }

        /// <summary>
        /// Neither ToString nor the legacy mapping reads this object; only ConnectDevice decides
        /// the DataStorage output.
        /// </summary>
        public DataStorageInfomation DataStorageInfo
        {
            get { return _dataStorageInfo; }
            set { _dataStorageInfo = value; }
        }

        /// <summary>
        /// お客様管理モードを示すフラグ
        /// </summary>
        public bool IsCustomerManageMode
        {
            get { return _isCustomerManageMode; }
            set { _isCustomerManageMode = value; }
        }

        /// <summary>
        /// フロンディア対応モード
        /// </summary>
        public bool IsValteFenMode { get; set; }


        /// <summary>
        /// LANアダプターを使用し、かつHTTPSで通信を行うかどうか
        /// </summary>
        public bool IsG50LanAndHTTPS { get; set; }


        /// <summary>
        /// Output always starts with the mode and customer-flag lines; device lines follow only
        /// when online. For example, offline with the flag clear yields "OnOffMode = OfflineMode",
        /// CRLF, "IsCustomerManageMode = False" and nothing else.
        /// </summary>
        public override string ToString()
        {
            var result = new StringBuilder();

            // ControlChars.CrLf is the carriage-return line-feed pair from Microsoft.VisualBasic,
            // so lines are separated by "\r\n" with no trailing separator.
            result.Append(string.Format("OnOffMode = {0}", _onOffModeInfo == OnOffModeInfomation.OnlineMode ? "OnlineMode" : "OfflineMode"))
                .Append(ControlChars.CrLf)
                .Append(string.Format("IsCustomerManageMode = {0}", _isCustomerManageMode.ToString()));

            if (_onOffModeInfo == OnOffModeInfomation.OnlineMode)
            {
                result.Append(ControlChars.CrLf)
                    .Append(string.Format("ConnectDevice = {0}", _connectDvice.ToString()));
                // Only MnConverter and G50 add lines beyond ConnectDevice; DataStorage and all
                // other device types stop after it.
                switch (_connectDvice)
                {
                    case ConnectDeviceType.MnConverter:
                        // CommPortNo is labelled PortNo here; with the defaults this line reads
                        // "PortNo = 0".
                        result.Append(ControlChars.CrLf)
                            .Append(string.Format("PortNo = {0}", _mnConverterInfo.CommPortNo.ToString()))
                            .Append(ControlChars.CrLf)
                            .Append(string.Format("MnConverter = {0}", _mnConverterInfo.Model.ToString()))
                            .Append(ControlChars.CrLf)
                            .Append(string.Format("ConnectMode = {0}", _mnConverterInfo.ConnectType.ToString()));
                        // The modem branch is the only place ModemTelNo and ModemTone are shown;
                        // FastConnect, CommAutoSelect and MNType are never printed.
                        if (_mnConverterInfo.ConnectType == MNConverterConnect.modem)
                        {
                            result.Append(ControlChars.CrLf)
                                .Append(string.Format("TelNo = {0}", _mnConverterInfo.ModemTelNo))
                                .Append(ControlChars.CrLf)
                                .Append(string.Format("ModemType = {0}", _mnConverterInfo.ModemTone.ToString()));
                        }
                        break;
                    case ConnectDeviceType.G50:
                        result.Append(ControlChars.CrLf)
                            .Append(string.Format("ConnectMode = {0}", _g50Info.G50Connect.ToString()));
                        // VPN adds only the IP address; DialupNetwork adds the entry, user, an
                        // always-empty password and the IP address; LAN and other modes add
                        // nothing after ConnectMode.
                        if (_g50Info.G50Connect == G50ConnectMode.VPN)
                        {
                            result.Append(ControlChars.CrLf)
                                .Append(string.Format("IPAdress = {0}", _g50Info.G50IPAddress));
                        }
                        if (_g50Info.G50Connect == G50ConnectMode.DialupNetwork)
                        {
                            result.Append(ControlChars.CrLf)
                                .Append(string.Format("CTDialupEntry = {0}", _g50Info.DialupEntryName))
                                .Append(ControlChars.CrLf)
                                .Append(string.Format("CTDialupUser = {0}", _g50Info.DialupUserName))
                                .Append(ControlChars.CrLf)
                                .Append(string.Format("CTDialupPassword = {0}", string.Empty))
                                .Append(ControlChars.CrLf)
                                .Append(string.Format("IPAdress = {0}", _g50Info.G50IPAddress));
                        }
                        break;
                    case ConnectDeviceType.DataStorage:
                        break;
                    default:  // ここには来ない!!
                        break;
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// VB6ソース流用のための定義。.NET向けの処理に使用してはいけない！
        /// </summary>
        [Obsolete("VB6ソース流用のための定義。.NET向けの処理に使用してはいけない！")]
        public void GetCurConnectMethodForLegacy(out int curConnectMethod, out bool isCustomerManageMode)
        {
            // Results are built in locals and copied to the out parameters once at the end, so
            // every path assigns both.
            var cur = 0;
            var isCum = false;

            // Priority is offline first (4), then customer management (7, flag true), then the
            // device and its connection type; the flag is false on every path except the
            // customer-management one.
            if (_onOffModeInfo == OnOffModeInfomation.OnlineMode)
            {
                if (!_isCustomerManageMode)
                {
                    if (_connectDvice == ConnectDeviceType.MnConverter)
                    {
                        // MN converter: RS232C gives 1, modem gives 5, any other connection type
                        // gives 0.
                        if (_mnConverterInfo.ConnectType == MNConverterConnect.RS232C)
                        {
                            cur = 1;
                        }
                        else if (_mnConverterInfo.ConnectType == MNConverterConnect.modem)
                        {
                            cur = 5;
                        }
                        else
                        {
                            cur = 0;
                        }
                    }
                    else if (_connectDvice == ConnectDeviceType.G50)
                    {
                        // G50: VPN gives 2, DialupNetwork 3, LAN 6, anything else 0.
                        if (_g50Info.G50Connect == G50ConnectMode.VPN)
                        {
                            cur = 2;
                        }
                        else if (_g50Info.G50Connect == G50ConnectMode.DialupNetwork)
                        {
                            cur = 3;
                        }
                        // LAN接続追加
                        else if (_g50Info.G50Connect == G50ConnectMode.LAN)
                        {
                            cur = 6;
                        }
                        else if (_g50Info.G50Connect == G50ConnectMode.VPN)
                        {
                            // 従来どおりに
                            cur = 2;
                        }
                        else
                        {
                            cur = 0;
                        }
                    }
                    else if (_connectDvice == ConnectDeviceType.DataStorage)
                    {
                        // DataStorage shares code 1 with an RS232C MN converter, so a caller
                        // seeing 1 needs ConnectDevice to tell them apart; MNCIII, MG, PcLAN and
                        // the rest fall to 0.
                        cur = 1;
                    }
                    else
                    {
                        cur = 0;
                    }
                }
                else
                {
                    cur = 7;
                    isCum = true;
                }
            }
            else
            {
                cur = 4;
            }

            curConnectMethod = cur;
            isCustomerManageMode = isCum;
        }
    }
}
