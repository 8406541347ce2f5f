/*
 * Carries the settings for reaching a G50 unit as independent get/set properties with no
 * validation or cross-checks: the connection mode, IP, VPN and dial-up details, an M-NET address,
 * mail server fields, an interval and a port. OperateMode holds one instance, and its ToString and
 * legacy-code mapping read G50Connect, G50IPAddress and the dial-up entry and user names to
 * describe or classify the connection. Every field starts at its type default except PortNo, which
 * starts at 80.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public class G50Infomation
    {
        /// <summary>
        /// Starts at the G50ConnectMode zero value; OperateMode checks it against VPN,
        /// DialupNetwork and LAN, and any other value yields legacy code 0 and no address line in
        /// ToString.
        /// </summary>
        private G50ConnectMode _g50Connect;
        private bool _isNLC;
        private bool _isNoXmlMnet;
        /// <summary>
        /// OperateMode.ToString prints this address for both VPN and dial-up modes, but not for
        /// LAN.
        /// </summary>
        private string _g50IPAddress;
        private string _vpnIPAddress;
        private string _serialNumber;
        private string _g50DialupEntryName;
        private string _g50DialupUserName;
        /// <summary>
        /// OperateMode.ToString never prints this value; its dial-up password line is written
        /// empty.
        /// </summary>
        private string _g50DialupPassword;
        private int _g50MnetAddress;
        private string _smtpServer;
        private string _smtpSubject;
        private string _smtpFromName;
        private string _smtpFromAddress;
        private string _smtpToAddress;
        private string _popServer;
        private string _popUser;
        private string _popPassword;
        private int _intervalSec;

        public G50ConnectMode G50Connect
        {
            get { return _g50Connect; }
            set { _g50Connect = value; }
        }

        public bool IsNLC
        {
            get { return _isNLC; }
            set { _isNLC = value; }
        }

        public bool IsNoXmlMnet
        {
            get { return _isNoXmlMnet; }
            set { _isNoXmlMnet = value; }
        }

        public string G50IPAddress
        {
            get { return _g50IPAddress; }
            set { _g50IPAddress = value; }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        public string VPNIPAddress
        {
            get { return _vpnIPAddress; }
            set { _vpnIPAddress = value; }
        }

        public string DialupEntryName
        {
            get { return _g50DialupEntryName; }
            set { _g50DialupEntryName = value; }
        }
        public string DialupUserName
        {
            get { return _g50DialupUserName; }
            set { _g50DialupUserName = value; }
        }
        public string DialupPassword
        {
            get { return _g50DialupPassword; }
            set { _g50DialupPassword = value; }
        }

        public int G50MnetAddress
        {
            get { return _g50MnetAddress; }
            set { _g50MnetAddress = value; }
        }
        

        public string SmtpServer
        {
            get { return _smtpServer; }
            set { _smtpServer = value; }
        }

        public string SmtpSubject
        {
            get { return _smtpSubject; }
            set { _smtpSubject = value; }
        }

        public string SmtpFromName
        {
            get { return _smtpFromName; }
            set { _smtpFromName = value; }
        }

        public string SmtpFromAddress
        {
            get { return _smtpFromAddress; }
            set { _smtpFromAddress = value; }
        }

        public string SmtpToAddress
        {
            get { return _smtpToAddress; }
            set { _smtpToAddress = value; }
        }

        public string PopServer
        {
            get { return _popServer; }
            set { _popServer = value; }
        }

        public string PopUser
        {
            get { return _popUser; }
            set { _popUser = value; }
        }

        public string PopPassword
        {
            get { return _popPassword; }
            set { _popPassword = value; }
        }

        public int IntervalSec
        {
            get { return _intervalSec; }
            set { _intervalSec = value; }
        }

        public bool IsViaCloud { get; set; }

        /// <summary>
        /// The initializer sets 80 on construction, so unlike the other properties it is not zero
        /// or null before being assigned.
        /// </summary>
        public int PortNo { get; set; } = 80;
    }
}
