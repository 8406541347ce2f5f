/*
 * CreateSendMnemonicAddressList returns two empty arrays for any input, so mnemonic monitoring
 * gets no addresses to send and no symbol tables to skip.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor
{
	public partial class MonitorCommandGenerator
	{
		/// <summary>
		/// ピッカーテーブルとROMサイズから、ニーモニック監視で送るアドレスの一覧と読み飛ばすシンボルテーブルを作る。
		/// ピッカーテーブルの書式はソースに無いため（MonitorTableLoader.GetPickerTableInfo）、作れるアドレスは無い。
		/// </summary>
		public static void CreateSendMnemonicAddressList(string[] pickerTables, int[] romSizes, out string[] monitorAddress, out string[] skipSymbolTables)
		{
			monitorAddress = new string[0];
			skipSymbolTables = new string[0];
		}
	}
}
