/*
 * Fixed English texts for the LEV diagnosis screen: a send-time message and a question confirming
 * cancellation.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	public partial class LevDiagnosisForm
	{
		/// <summary>画面の文言（ソースに無いため名前の語）</summary>
		private static class Strings
		{
			public static string LevDiagDispSendTimeMessage => "LEV diagnosis send time";

			public static string LevDiagCancelConfirmMessage => "Cancel the LEV diagnosis?";
		}
	}
}
