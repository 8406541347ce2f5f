/*
 * Shared regex strings for recognizing multi-frame requests and their responses; the response
 * patterns capture named frame and time groups that MnetCommon reads.
 */
using System.Collections.Generic;
using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	public static class MnetRegularExpression
	{
		public static string LumpMonitorReq = "^50(0[1-3]|0[6-8])0030...";

		/// <summary>
		/// Used as a format string: {0} receives two request characters, and {{2}} becomes the
		/// quantifier {2} after string.Format.
		/// </summary>
		public static string LumpMonitorResFormat = "(50|51)(0[1-3]|0[6-8]){0}[0-9A-F][0-9A-F]{{2}}00(?<frame>[0-9A-F][0-9A-F])(?<time>[0-9A-F][0-9A-F])";

		public static string UnitNameMonitorReq = "^50050206...";

		public static string UnitNameMonitorRes = "(50|51)0502[0-9A-F][0-9A-F]00(?<frame>[0-9A-F])(?<time>[0-9A-F])";

		public static string OperationMonitorReq = "^50(0408)|(0[1-3]08)..0080..";

		public static List<string> MultiResponsesReq = new List<string>
		{
			"^50(0[1-3]|0[6-8])0030...",
			"^50050206...",
			"^50(0[678]|1[678]|0[12347]C9)020?[0-7]0...",
			"^50(0408)|(0[1-3]08)..0080..",
			"02(08|0[1-3])01"
		};
	}
}
