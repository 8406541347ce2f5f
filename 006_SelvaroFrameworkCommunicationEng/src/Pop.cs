using System;
using System.Text.RegularExpressions;
using System.Threading;
using MailKit.Net.Pop3;
using MailKit.Security;
using MimeKit;

namespace Selvaro.Framework.CommunicationEngine.Kernel.G50Mail
{
	/// <summary>
	/// Receives the G50's reply mails from a POP3 mailbox every IntervalSec seconds. Each mail is
	/// reported once with the identifier at the end of its subject (XmlSmtp appends it to the
	/// request subject) and then deleted from the server.
	/// </summary>
	internal sealed class Pop : IXmlRecv
	{
		private const int POP3_PORT = 110;

		private static readonly Regex IdentifierPattern = new Regex(@"\d+$");

		private readonly string m_Server;

		private readonly string m_User;

		private readonly string m_Password;

		private readonly int m_IntervalSec;

		private readonly object m_PollLock = new object();

		private Timer m_Timer;

		public event EventHandler<XmlRecvCompletedEventArgs> RecvCompleted;

		internal Pop(string server, string user, string password, int intervalSec)
		{
			m_Server = server;
			m_User = user;
			m_Password = password;
			m_IntervalSec = intervalSec;
		}

		public void Start()
		{
			Stop();
			m_Timer = new Timer(state => Poll(), null, 0, m_IntervalSec * 1000);
		}

		public void Start(object param)
		{
			Start();
		}

		public void Stop()
		{
			m_Timer?.Dispose();
			m_Timer = null;
		}

		public void Dispose()
		{
			Stop();
		}

		/// <summary>
		/// One mailbox check; skipped while the previous one still runs.
		/// </summary>
		private void Poll()
		{
			if (!Monitor.TryEnter(m_PollLock))
			{
				return;
			}
			try
			{
				using (Pop3Client client = new Pop3Client())
				{
					client.Connect(m_Server, POP3_PORT, SecureSocketOptions.Auto);
					client.Authenticate(m_User, m_Password);
					for (int i = 0; i < client.Count; i++)
					{
						MimeMessage message = client.GetMessage(i);
						string identifier = IdentifierPattern.Match(message.Subject ?? "").Value;
						RecvCompleted?.Invoke(this, new XmlRecvCompletedEventArgs(identifier) { Data = message.TextBody ?? "" });
						client.DeleteMessage(i);
					}
					client.Disconnect(true);
				}
			}
			catch (Exception ex)
			{
				RecvCompleted?.Invoke(this, new XmlRecvCompletedEventArgs((object)null, new G50CommunicationException(ex.Message, ex)));
			}
			finally
			{
				Monitor.Exit(m_PollLock);
			}
		}
	}
}
