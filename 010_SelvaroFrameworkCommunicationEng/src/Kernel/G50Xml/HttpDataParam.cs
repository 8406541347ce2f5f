/*
 * Carries a host address, port number and a flag as type-specific parameters derived from
 * XmlCommTypeParam.
 */
namespace Selvaro.Framework.CommunicationEngine.Kernel.G50Xml {
	/// <summary> RowData 受信要求データ </summary>
	public sealed class HttpDataParam : XmlCommTypeParam {
		//================================================================================
		//  Properties
		//================================================================================

		public string HostIPAddress { get; set; }

		/// <summary>
		/// Any int is accepted here, including zero or values outside 0–65535.
		/// </summary>
		public int PortNo { get; set; }

		public bool IsCreateSMTPServer { get; set; }
	}
}
