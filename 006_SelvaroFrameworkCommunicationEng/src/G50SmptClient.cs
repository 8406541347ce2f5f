/*
 * Builds one email from the configured sender, recipient, subject and attachments, sends it
 * asynchronously through SmtpClient, and reports the result through the SendCompleted event. The
 * State field allows one send at a time. SendXmlString only proceeds from SendWaiting and moves to
 * Sending once SendAsync accepts the message. Smtp_SendCompleted moves it back to SendWaiting.
 * AreaType decides whether header text and attachment names are charset-encoded, and the fixed
 * strings used here come from TextResources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Timers;

namespace Selvaro.Framework.CommunicationEngine.Kernel.G50Mail
{
	public class XmlSmtpException : Exception
	{
		public XmlSmtpException()
		{
		}

		public XmlSmtpException(string message) : base(message)
		{
		}

		public XmlSmtpException(string message, Exception inner) : base(message, inner)
		{
		}
	}

	public sealed class XmlSmtp : IXmlSend
	{
		/// <summary>
		/// None applies only until the constructor sets SendWaiting.
		/// </summary>
		private enum State
		{
			None = -1,
			SendWaiting,
			Sending,
			MaxCnt
		}

		/// <summary>
		/// Carries the document, the MailMessage and the caller's param through SendAsync's user
		/// token, so the completion handler can raise the event with them and dispose the message.
		/// </summary>
		private class AsyncSendCompletedUserState
		{
			private string m_SendDoc;

			private MailMessage m_Msg;

			private object m_Param;

			public string SendDoc
			{
				get
				{
					return m_SendDoc;
				}
				set
				{
					m_SendDoc = value;
				}
			}

			public MailMessage Message
			{
				get
				{
					return m_Msg;
				}
				set
				{
					m_Msg = value;
				}
			}

			public object Param
			{
				get
				{
					return m_Param;
				}
				set
				{
					m_Param = value;
				}
			}

			public AsyncSendCompletedUserState(string sendDoc, MailMessage message)
			{
				m_SendDoc = sendDoc;
				m_Msg = message;
			}
		}

		private static readonly string FILE_NAME_HEAD;

		private static readonly string DOMAIN;

		private static readonly int TIMER_INTERVAL;

		private State m_State = State.None;

		private bool m_SmtpAuthEnabled;

		private string m_Server = "";

		private int m_Port = 25;

		private AreaType m_AreaType = AreaType.None;

		private string m_FromName = "";

		private string m_FromAddress = "";

		private string m_ToAddress = "";

		private string m_Subject = "";

		private string m_SmtpAuthUserName = "";

		private string m_Domain = "";

		private string m_SmtpAuthPassword = "";

		private List<string> m_AttachmentFileNames = new List<string>();

		private System.Timers.Timer m_Timer;

		private EventHandler<XmlSendCompletedEventArgs> m_SendCompleted;

		/// <summary>
		/// Subscribes and unsubscribes without locks: the new delegate is published with
		/// Interlocked.CompareExchange, and the loop retries if another thread changed the field
		/// between the read and the exchange.
		/// </summary>
		public event EventHandler<XmlSendCompletedEventArgs> SendCompleted
		{
			add
			{
				EventHandler<XmlSendCompletedEventArgs> eventHandler = this.m_SendCompleted;
				EventHandler<XmlSendCompletedEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<XmlSendCompletedEventArgs> value2 = (EventHandler<XmlSendCompletedEventArgs>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref this.m_SendCompleted, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<XmlSendCompletedEventArgs> eventHandler = this.m_SendCompleted;
				EventHandler<XmlSendCompletedEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<XmlSendCompletedEventArgs> value2 = (EventHandler<XmlSendCompletedEventArgs>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref this.m_SendCompleted, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		public string Server
		{
			get
			{
				return m_Server;
			}
			// Also sets the credential domain to everything after the first dot, so "a.b.c" gives
			// "b.c" and a name without a dot is used whole. A null value throws at IndexOf.
			set
			{
				m_Server = value;
				int num = m_Server.IndexOf('.');
				if (num == -1)
				{
					m_Domain = m_Server;
				}
				else
				{
					m_Domain = m_Server.Substring(num + 1);
				}
			}
		}

		public AreaType AreaType
		{
			get
			{
				return m_AreaType;
			}
			set
			{
				m_AreaType = value;
			}
		}

		public int Port
		{
			get
			{
				return m_Port;
			}
			set
			{
				m_Port = value;
			}
		}

		public string FromName
		{
			get
			{
				return m_FromName;
			}
			set
			{
				m_FromName = value;
			}
		}

		public string FromAddress
		{
			get
			{
				return m_FromAddress;
			}
			set
			{
				m_FromAddress = value;
			}
		}

		public string ToAddress
		{
			get
			{
				return m_ToAddress;
			}
			set
			{
				m_ToAddress = value;
			}
		}

		public string Subject
		{
			get
			{
				return m_Subject;
			}
			set
			{
				m_Subject = value;
			}
		}

		public bool SmtpAuthEnabled
		{
			get
			{
				return m_SmtpAuthEnabled;
			}
			set
			{
				m_SmtpAuthEnabled = value;
			}
		}

		public string SmtpAuthUserName
		{
			get
			{
				return m_SmtpAuthUserName;
			}
			set
			{
				m_SmtpAuthUserName = value;
			}
		}

		public string SmtpAuthPassword
		{
			get
			{
				return m_SmtpAuthPassword;
			}
			set
			{
				m_SmtpAuthPassword = value;
			}
		}

		/// <summary>
		/// Returns the live list, so callers add paths to it directly, and every entry is attached
		/// to each later message.
		/// </summary>
		public List<string> AttachmentFileNames
		{
			get
			{
				return m_AttachmentFileNames;
			}
		}

		internal XmlSmtp()
		{
			m_State = State.SendWaiting;
		}

		/// <summary>
		/// Returns false without sending while a send is pending or if SendAsync throws, and true
		/// once SendAsync accepts the message. The delivery result arrives later through
		/// SendCompleted. Exceptions raised while building addresses, the view or attachments are
		/// outside the try and reach the caller.
		/// </summary>
		public bool SendXmlString(string sendDoc, string identifier, object param, string authSerialNo, string sendToken, bool isEnableSSL)
		{
			bool result = true;
			SmtpClient smtpClient = null;
			MailMessage mailMessage = null;
			Console.WriteLine((string)TextResources.GetLogBanner());
			Console.WriteLine((string)TextResources.GetSendLogFormat(), MethodBase.GetCurrentMethod().Name, TextResources.GetLogValue());
			Console.WriteLine((string)TextResources.GetThreadLogFormat(), GetType().Name, Thread.CurrentThread.ManagedThreadId);
			if (m_State != State.SendWaiting)
			{
				Console.WriteLine((string)TextResources.GetLogBanner());
				return false;
			}
			Encoding encoding = Encoding.GetEncoding((string)TextResources.GetCharsetName());
			mailMessage = new MailMessage();
			mailMessage.From = new MailAddress(m_FromAddress, ConvertBase64(m_FromName, encoding));
			mailMessage.To.Add(new MailAddress(m_ToAddress));
			// The subject is the configured subject, a spacer, the fixed DOMAIN text and the
			// identifier, header-encoded unless the area is Foreign.
			string subject = m_Subject + (string)TextResources.GetSpacerText() + DOMAIN + identifier;
			mailMessage.Subject = ConvertBase64(subject, encoding);
			AlternateView item = AlternateView.CreateAlternateViewFromString(sendDoc, encoding, (string)TextResources.GetMediaTypeText());
			item.TransferEncoding = TransferEncoding.SevenBit;
			mailMessage.AlternateViews.Add(item);
			if (m_AttachmentFileNames.Count > 0)
			{
				foreach (string attachmentFileName in m_AttachmentFileNames)
				{
					Attachment attachment = new Attachment(attachmentFileName, GetContentType(attachmentFileName));
					// Foreign leaves attachment name encoding at its default, while other areas
					// use the message charset.
					if (m_AreaType != AreaType.Foreign)
					{
						attachment.NameEncoding = encoding;
					}
					attachment.ContentDisposition.DispositionType = (string)TextResources.GetDispositionType();
					mailMessage.Attachments.Add(attachment);
				}
			}
			smtpClient = new SmtpClient();
			smtpClient.Host = m_Server;
			smtpClient.Port = m_Port;
			if (m_SmtpAuthEnabled)
			{
				smtpClient.Credentials = new NetworkCredential(m_SmtpAuthUserName, m_SmtpAuthPassword, m_Domain);
			}
			smtpClient.SendCompleted += Smtp_SendCompleted;
			try
			{
				AsyncSendCompletedUserState asyncSendCompletedUserState = new AsyncSendCompletedUserState(sendDoc, mailMessage);
				asyncSendCompletedUserState.Param = param;
				smtpClient.SendAsync(mailMessage, asyncSendCompletedUserState);
				// Set only after SendAsync returns, so a throw leaves the instance in SendWaiting
				// and another send can be tried.
				m_State = State.Sending;
			}
			catch (SmtpException)
			{
				result = false;
			}
			catch (Exception)
			{
				result = false;
			}
			Console.WriteLine((string)TextResources.GetLogBanner());
			return result;
		}

		/// <summary>
		/// Success and cancellation both give a null exception in the event args. Any other error
		/// is wrapped in G50CommunicationException with the original kept as the inner exception.
		/// </summary>
		private void Smtp_SendCompleted(object sender, AsyncCompletedEventArgs e)
		{
			Console.WriteLine((string)TextResources.GetLogBanner());
			Console.WriteLine((string)TextResources.GetSendLogFormat(), MethodBase.GetCurrentMethod().Name, TextResources.GetLogValue());
			Console.WriteLine((string)TextResources.GetThreadLogFormat(), GetType().Name, Thread.CurrentThread.ManagedThreadId);
			AsyncSendCompletedUserState asyncSendCompletedUserState = (AsyncSendCompletedUserState)e.UserState;
			G50CommunicationException ex = null;
			if (!e.Cancelled && e.Error != null)
			{
				ex = new G50CommunicationException(e.Error.Message, e.Error);
			}
			// Copying the delegate first keeps an unsubscribe on another thread from nulling it
			// between the check and the call.
			EventHandler<XmlSendCompletedEventArgs> sendCompleted = m_SendCompleted;
			try
			{
				if (sendCompleted != null)
				{
					sendCompleted(this, new XmlSendCompletedEventArgs(asyncSendCompletedUserState.SendDoc, ex, asyncSendCompletedUserState.Param));
				}
			}
			finally
			{
				// Inside finally, so the message is disposed and sending reopens even when a
				// subscriber throws.
				asyncSendCompletedUserState.Message.Dispose();
				m_State = State.SendWaiting;
			}
			Console.WriteLine((string)TextResources.GetLogBanner());
		}

		/// <summary>
		/// Returns the text unchanged if it is empty or the area is Foreign. Otherwise it encodes
		/// the text in the given charset, converts the bytes to Base64 and formats them with the
		/// charset's BodyName. Six encoded bytes, for example, become eight Base64 characters.
		/// </summary>
		private string ConvertBase64(string str, Encoding encoding)
		{
			string text = str;
			if (text != "" && m_AreaType != AreaType.Foreign)
			{
				text = Convert.ToBase64String(encoding.GetBytes(text));
				text = string.Format((string)TextResources.GetHeaderFormat(), encoding.BodyName, text);
			}
			return text;
		}

		/// <summary>
		/// Compares the extension, including its dot, case-sensitively against fixed strings in
		/// order. The first match picks the type, and an extension that matches none gets the
		/// fallback.
		/// </summary>
		private ContentType GetContentType(string fileName)
		{
			string extension = Path.GetExtension(fileName);
			if (extension == (string)TextResources.GetPlainExtension() || extension == (string)TextResources.GetTextExtension())
			{
				return new ContentType((string)TextResources.GetDefaultContentType());
			}
			if (extension == (string)TextResources.GetHtmlExtension())
			{
				return new ContentType((string)TextResources.GetContentTypeFirst());
			}
			if (extension == (string)TextResources.GetPdfExtension())
			{
				return new ContentType((string)TextResources.GetContentTypeSecond());
			}
			if (extension == (string)TextResources.GetJpegExtension())
			{
				return new ContentType((string)TextResources.GetContentTypeThird());
			}
			if (extension == (string)TextResources.GetGifExtension())
			{
				return new ContentType((string)TextResources.GetMediaTypeText());
			}
			return new ContentType((string)TextResources.GetContentTypeFallback());
		}

		static XmlSmtp()
		{
			FILE_NAME_HEAD = (string)TextResources.GetFileNameHead();
			DOMAIN = (string)TextResources.GetSubjectSeparatorText();
			TIMER_INTERVAL = 1000;
		}
	}
	/// <summary>
	/// Foreign turns off the Base64 header form in ConvertBase64 and the charset on attachment
	/// names.
	/// </summary>
	public enum AreaType
	{
		None = -1,
		Domestic,
		Foreign,
		MaxCnt
	}
}
