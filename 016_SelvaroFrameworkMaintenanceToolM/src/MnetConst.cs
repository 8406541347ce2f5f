namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// M-NET 共通定数
	/// </summary>
	public static class MnetConst
	{
		/// <summary>未取得のコード（UnitAttribute の初期値と同じ 999）</summary>
		public const int NullCode = 999;
		/// <summary>未取得の文字列（UnitAttribute の初期値 ValidDigit1 と同じ）</summary>
		public static readonly string NullString = Selvaro.Framework.CommunicationEngine.Mnet.CommunicationWord.ValidDigit1;
	}
}
