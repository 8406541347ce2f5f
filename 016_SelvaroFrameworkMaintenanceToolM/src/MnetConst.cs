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

		// The command-class codes and the invalid-data code are not in the tree; each holds its
		// own name, which no frame matches.
		public const string MNET_CMD_CLASS_STATUS = nameof(MNET_CMD_CLASS_STATUS);
		public const string MNET_CMD_CLASS_REPORT = nameof(MNET_CMD_CLASS_REPORT);
		public const string MNET_CMD_CLASS_JUDGE = nameof(MNET_CMD_CLASS_JUDGE);
		public const string MNET_DATA_INVALID = nameof(MNET_DATA_INVALID);
		/// <summary>Val に渡す16進の接頭辞</summary>
		public const string HEX_PREFIX = "&H";
		/// <summary>16進2桁</summary>
		public const string CSTR_FORMAT_2DIGIT_HEX = "X2";
		/// <summary>10進3桁（ゼロ詰め）</summary>
		public const string CSTR_FORMAT_3DIGIT_ADD = "000";

		/// <summary>
		/// 異常履歴の件数
		/// </summary>
		public static class ErrorHistory
		{
			/// <summary>チラーの件数（ツリーにないので0：機器の応答で setErrorHistoryNum が設定する）</summary>
			public const int ChillerMax = 0;
		}
	}
}
