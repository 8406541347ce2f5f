/*
 * Builds the shared transport used by every XML request: from the connection parameters it creates
 * either a mail-based or an HTTP-based comm manager and stores it in a static field. The log, the
 * caller's culture and the G50Base instance are also stored in static fields. Those fields are
 * read by XmlCommandBase, the token code and the other partial files of this class. All instances
 * therefore share one transport, and constructing a new XmlManager replaces what earlier instances
 * set up.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.G50Mail;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Kernel.G50Xml;
using System;
using System.Globalization;
namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// XmlマネージャCLASS
    /// (NetworkModuleからのデータ取得及び設定要求を行うアプリケーションレイヤに存在し
    ///  ユーザアプリケーションから利用する)
    /// </summary>
    public partial class XmlManager : IXmlManager
    {
        #region 変数定義
        /// <summary>
        /// G50Baseクラスインスタンス
        /// </summary>
        internal static G50Base g50base;

        /// <summary>
        /// XMLCommマネージャクラスインスタンス
        /// </summary>
        internal static IXmlCommManager xmlCommManager;

        /// <summary>
        /// ログ出力クラスインスタンス
        /// </summary>
        internal static ILogOutput mLog;

        /// <summary>
        /// メインスレッドカルチャ情報
        /// </summary>
        internal static CultureInfo MainThreadCulture;
        #endregion


        #region コンストラクタ
        /// <summary>
        /// The culture is stored before the comm manager is built, and the whole setup runs inside
        /// the constructor, so a failure here means no instance is created.
        /// </summary>
        public XmlManager(G50FamilyParam g50Param, CultureInfo mainThreadCulture)
        {
            g50base = null;     // G50Baseクラスインスタンスの初期化

            // メインスレッドカルチャ情報を格納
            MainThreadCulture = mainThreadCulture;

            // XMLCOMManagerクラスの生成
            SetXmlCommManagerClass(g50Param);
        }
        #endregion

        #region PrivateMethodG
        /// <summary>
        /// XMLManagerクラスから通信部分のクラスインスタンスを生成
        /// </summary>
        /// <param name="param">G50ファミリーマネージャーパラメーター</param>
        /// <returns>通信経路決定後と通信部分の生成</returns>
        private bool SetXmlCommManagerClass(G50FamilyParam param)
        {
            // ログ出力インスタンスの生成
            mLog = LogManager.GetLogOutputInstance(LogType.CommLog);

            try
            {
                // パラメーターの通信経路によって、通信部分を生成
                if (param.G50Connect == G50ConnectMode.XmlByMail)
                {
                    // SMTP settings are used for sending and POP settings for receiving, with
                    // IntervalSec passed through unchanged.
                    XmlCommTypeParam param_Mail = new MailDataParam
                    {
                        SmtpServer = param.SmtpServer,
                        Subject = param.SmtpSubject,
                        FromName = param.SmtpFromName,
                        FromAddress = param.SmtpFromAddress,
                        ToAddress = param.SmtpToAddress,
                        PopServer = param.PopServer,
                        User = param.PopUser,
                        Password = param.PopPassword,
                        IntervalSec = param.IntervalSec
                    };

                    // XMLCommマネージャ生成
                    xmlCommManager = CommunicationEngineKernel.CreateCommunicationManager(XmlCommType.XmlMailFactory,param_Mail);
                }
                else
                {
                    // HTTP needs only the target IP address and port.
                    XmlCommTypeParam param_HTTP = new HttpDataParam
                    {
                        HostIPAddress = param.G50IPAddress,
                        PortNo = param.PortNo
                    };

                    // XMLCommマネージャ生成
                    xmlCommManager = CommunicationEngineKernel.CreateCommunicationManager(XmlCommType.XmlHttpFactory, param_HTTP);


                }
            }
            catch (Exception ex)
            {
                // Any failure while building the manager is rethrown as an ApplicationException,
                // with the original exception kept as the inner exception.
                throw new ApplicationException(Resources.XmlMgrCreationError, ex);
            }

            // Returns true whenever no exception was thrown; the constructor ignores the value.
            return true;
        }
        #endregion
		
		    /// <summary>
		    /// Replaces the static transport for every instance, including code already holding an
		    /// XmlManager.
		    /// </summary>
		    public void SetXmlCommManager(IXmlCommManager xmlCommManager)
        {
            XmlManager.xmlCommManager = xmlCommManager;
        }
    }
}
