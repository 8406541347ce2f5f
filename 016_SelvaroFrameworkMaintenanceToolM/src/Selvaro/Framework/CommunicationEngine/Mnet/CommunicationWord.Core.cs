namespace Selvaro.Framework.CommunicationEngine.Mnet
{
	public static partial class CommunicationWord
	{
		/// <summary>エコVコンバータのユニット種別名の先頭（テキストは同梱されていないため空文字）</summary>
		public const string EcoV_Converter = "";
	}
}
