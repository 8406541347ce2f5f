namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// チラー機能情報
	/// </summary>
	public class ChillerFunctionModel
	{
		/// <summary>監視ユニット ON/OFF運転可否設定</summary>
		public bool MainteToolOnOffOperation { get; set; }
	}
}
