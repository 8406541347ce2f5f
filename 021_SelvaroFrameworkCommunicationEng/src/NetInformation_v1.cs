/*
 * Reads the local machine's identity and network addresses: the user and machine name from the
 * environment, the DNS name and IPv4 addresses from a lookup of the machine's own host name, and
 * the local address the system would use to reach a given destination. The two lookup methods each
 * resolve the host on their own, and the methods share no state between calls. Any failure in a
 * DNS lookup or in the socket step is rethrown as NetInformationException with a fixed message,
 * with the original kept as the inner exception.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Network
{
    /// <summary>
    /// ネットワークの物理情報を取得するノンインスタンスクラスです。
    /// </summary>
    public static class NetInformation
    {
        /// <summary>
        /// 例外のエラーメッセージ（IP）.
        /// </summary>
        const string DefExceptionMessageIp = "IPアドレスの取得において、例外が発生しました。";

        /// <summary>
        /// 例外のエラーメッセージ（送信元IP）.
        /// </summary>
        const string DefExceptionMessageSrc = "送信元IPアドレスの取得において、例外が発生しました。";

        /// <summary>
        /// ホスト情報を取得し、ホスト情報型で返却します。
        /// </summary>
        /// <returns>
        /// ホスト情報。
        /// </returns>
        public static HostInformationType GetHostInformation()
        {
            var hostInformation = new HostInformationType();

            hostInformation.CurrentUser = Environment.UserName;
            hostInformation.HostName = Environment.MachineName;

            IPHostEntry entry;
            try
            {
                // Resolving the machine's own name yields both the fully qualified name and the
                // address list used below.
                entry = Dns.GetHostEntry(Dns.GetHostName());
            }
            catch (Exception ex)
            {
                throw new NetInformationException(DefExceptionMessageIp, ex);
            }
            hostInformation.FQDN = entry.HostName;

            var ipaddresslist = new List<string>();
            // Only IPv4 entries are kept and IPv6 entries are dropped, so the array is empty on a
            // host without IPv4.
            for (int ii = 0; ii < entry.AddressList.Length; ii++)
            {
                if (entry.AddressList[ii].AddressFamily == AddressFamily.InterNetwork)
                {
                    ipaddresslist.Add(entry.AddressList[ii].ToString());
                }
            }
            hostInformation.IpAddress = new string[ipaddresslist.Count];
            hostInformation.IpAddress = ipaddresslist.ToArray();

            return hostInformation;
        }

        /// <summary>
        /// IP アドレスを取得し、文字列型で返却します。
        /// </summary>
        /// <returns>
        /// IPアドレス。
        /// </returns>
        /// <remarks>
        /// IP アドレスが複数ある場合は、） で区切られた文字列を返却します。
        /// d.d.d.d）d.d.d.d<br/>
        /// if d = 192 ipAddress = 192.1.1.1）192.2.2.2
        /// </remarks>
        public static string GetIPAddress()
        {
            var ipAddress = new StringBuilder();
            IPHostEntry entry;

            try
            {
                entry = Dns.GetHostEntry(Dns.GetHostName());
            }
            catch (Exception ex)
            {
                throw new NetInformationException(DefExceptionMessageIp, ex);
            }

            for (int ii = 0; ii < entry.AddressList.Length; ii++)
            {
                if (entry.AddressList[ii].AddressFamily == AddressFamily.InterNetwork)
                {
                    ipAddress.Append(entry.AddressList[ii] + "）");
                }
            }
            // Without an IPv4 address nothing was appended, and the guard stops Remove from
            // running at index -1, so an empty string is returned.
            if (ipAddress.Length > 0)
            {
                ipAddress.Remove(ipAddress.Length - 1, 1);
            }
            return ipAddress.ToString();
        }

        /// <summary>
        /// 引数で渡された宛先 IP アドレスから送信元 IP アドレスを取得ます。
        /// </summary>
        /// <param name="destIPAddr">宛先IPアドレス</param>
        /// <returns>
        /// 送信元 IP アドレス
        /// </returns>
        public static string GetSrcIPAddress(string destIPAddr)
        {
            string srcIPAddr = "";
            try
            {
                // A UDP socket is used because Connect on it sends no packet; it only makes the
                // system pick a route and bind a local endpoint.
                using (Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
                {
                    // The port only completes the remote endpoint, and no data is sent to it.
                    sock.Connect(destIPAddr, 80);
                    // The bound local address is the interface the routing table chose for this
                    // destination, which is the source address wanted.
                    srcIPAddr = ((IPEndPoint)sock.LocalEndPoint).Address.ToString();
                }
            }
            catch (Exception ex)
            {
                // An invalid or unresolvable destination, or one with no route, fails in Connect
                // and arrives here.
                throw new NetInformationException(DefExceptionMessageSrc, ex);
            }
            return srcIPAddr;
        }
    }

    /// <summary>
    /// ホスト情報の型定義クラスです。
    /// </summary>
    public class HostInformationType
    {
        /// <summary>
        /// ホスト名。
        /// </summary>
        public string HostName;

        /// <summary>
        /// ログオン者。
        /// </summary>
        public string CurrentUser;

        /// <summary>
        /// FQDN。
        /// </summary>
        public string FQDN;

        /// <summary>
        /// IPアドレス（複数）。
        /// </summary>
        public string[] IpAddress;
    }

    /// <summary>
    /// ネットワーク物理情報における、例外発生クラスです。
    /// </summary>
    public class NetInformationException : Exception
    {
        /// <summary>
        /// ネットワーク物理情報における、例外発生クラスのコンストラクタです。
        /// </summary>
        /// <param name="errorMessage">エラーメッセージ。</param>
        /// <param name="exception">例外。</param>
        public NetInformationException(string errorMessage, Exception exception) : base(errorMessage, exception)
        {
        }
    }
}
