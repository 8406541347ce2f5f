/*
 * Builds the XML transport for a G50-family connection and then the router driver that uses it.
 * CreateCommunicationManager wraps a mail or HTTP factory in an XmlCommManager. CreateG50Mnet
 * picks mail when G50Connect is XmlByMail and HTTP otherwise, and stores the manager in
 * param.XmlCommManager. Only then does it create G50MnetRouter, which sends its frames through
 * that property.
 */
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.CommunicationEngine.Kernel.G50Mail;
using Selvaro.Framework.CommunicationEngine.Kernel.G50Xml;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace Selvaro.Framework {
	public static partial class CommunicationEngineKernel {
		/// <summary>
		/// XML通信マネージャを生成する
		/// </summary>
		/// <param name="type">HTTP又はメール</param>
		/// <param name="param">HttpDataParam又はMailDataParam</param>
		public static IXmlCommManager CreateCommunicationManager(XmlCommType type, XmlCommTypeParam param)
		{
			// Any type other than XmlMailFactory falls back to HTTP. param must be the matching
			// parameter class, since XmlHttpFactory casts it to HttpDataParam.
			IXmlCommFactory factory = type == XmlCommType.XmlMailFactory ? new XmlMailFactory(param) : new XmlHttpFactory(param);
			return new XmlCommManager(factory);
		}

		/// <summary>
		/// G50のXML通信マネージャ（呼出し元がXmlManagerへ渡す）とMnetRouterドライバを生成する
		/// </summary>
		static partial void CreateG50Mnet(G50FamilyParam param, string logFileName, ref IMnet mnet)
		{
			if (param.G50Connect == G50ConnectMode.XmlByMail) {
				param.XmlCommManager = CreateCommunicationManager(XmlCommType.XmlMailFactory, new MailDataParam {
					SmtpServer = param.SmtpServer,
					Subject = param.SmtpSubject,
					FromName = param.SmtpFromName,
					FromAddress = param.SmtpFromAddress,
					ToAddress = param.SmtpToAddress,
					PopServer = param.PopServer,
					User = param.PopUser,
					Password = param.PopPassword,
					IntervalSec = param.IntervalSec
				});
			}
			else {
				param.XmlCommManager = CreateCommunicationManager(XmlCommType.XmlHttpFactory, new HttpDataParam {
					HostIPAddress = param.G50IPAddress,
					PortNo = param.PortNo,
					IsCreateSMTPServer = param.IsCreateSMTPServer
				});
			}
			// Must follow the assignments above, because the router reads XmlCommManager from this
			// same param object each time it sends.
			mnet = new G50MnetRouter(param, logFileName);
		}
	}
}
