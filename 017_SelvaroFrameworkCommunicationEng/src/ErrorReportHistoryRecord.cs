/*
 * Plain record of one error report entry, with public fields for serial number, address, error
 * code and result.
 */
using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	public class ErrorReportHistoryRecord
	{
		public int SerialNo;
		public int Address;
		public string ErrorCode;
		public ErrorReportResult Result;
	}
}
