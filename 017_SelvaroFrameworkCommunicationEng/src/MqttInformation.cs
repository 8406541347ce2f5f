/*
 * Holds MQTT client connection settings as plain properties with defaults: port 1883, keep-alive
 * 60, QoS 0, empty broker and topics, and a self address of 254.
 */
using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	public class MqttInformation
	{
		public string Broker
		{
			get
			{
				return this.pBroker;
			}
			set
			{
				this.pBroker = value;
			}
		}

		public int Port
		{
			get
			{
				return this.pPort;
			}
			set
			{
				this.pPort = value;
			}
		}

		public int QoS
		{
			get
			{
				return this.pQoS;
			}
			set
			{
				this.pQoS = value;
			}
		}

		public int KeepAlive
		{
			get
			{
				return this.pKeepAlive;
			}
			set
			{
				this.pKeepAlive = value;
			}
		}

		public string TxTopic
		{
			get
			{
				return this.pTxTopic;
			}
			set
			{
				this.pTxTopic = value;
			}
		}

		public string RxTopic
		{
			get
			{
				return this.pRxTopic;
			}
			set
			{
				this.pRxTopic = value;
			}
		}

		public int SelfMnetAddress
		{
			get
			{
				return this.pSelfMnetAddress;
			}
			set
			{
				this.pSelfMnetAddress = value;
			}
		}

		private string pBroker = "";

		/// <summary>
		/// 1883 is the standard unencrypted MQTT port.
		/// </summary>
		private int pPort = 1883;

		/// <summary>
		/// Defaults to 0, at-most-once delivery; nothing here limits it to the range 0–2.
		/// </summary>
		private int pQoS;

		private int pKeepAlive = 60;

		private string pTxTopic = "";

		private string pRxTopic = "";

		private int pSelfMnetAddress = 254;
	}
}
