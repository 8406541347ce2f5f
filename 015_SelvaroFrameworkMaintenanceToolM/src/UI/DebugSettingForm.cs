namespace Selvaro.Framework.MaintenanceTool.UI
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Choices and message keys of the debug dialog (MaintenanceToolNet.Forms.DebugSettingForm).
	/// </summary>
	public static class DebugSettingForm
	{
		/// <summary>
		/// UI言語
		/// </summary>
		public enum UiLanguageType
		{
			[Description("US/Canada")]
			UsCanada,
		}

		/// <summary>
		/// 接続種別
		/// </summary>
		public enum ConnectionType
		{
			[Description("Mute Offline")]
			MuteOffLine,
		}

		/// <summary>
		/// Keys of the dialog's messages in MessageForm.Resource (MessageForm.MessageCode names).
		/// </summary>
		public static class MessageCode
		{
			/// <summary>通信ポート未選択</summary>
			public const string NotSelectPort = "C00105";
			/// <summary>通信失敗</summary>
			public const string FailedTsuushin = "E03001";
		}
	}

	/// <summary>
	/// Values the debug dialog passes when it creates the library.
	/// </summary>
	public static class MaintenanceToolNetDefine
	{
		/// <summary>作業ファイル格納先 (the main start's standard value, its database file name)</summary>
		public const string MAINTEMNG_MT_EDITION_PATH = "FtData.mdb";
		/// <summary>環境ファイル格納先 (the main start's database file name)</summary>
		public const string CTM50_UNIT_ASSY_CODE = "FtData.mdb";
	}

	/// <summary>
	/// 定義
	/// </summary>
	public static class Define
	{
		/// <summary>
		/// カルチャ
		/// </summary>
		public enum Culture
		{
			[Description("ja-JP")]
			JP,
			[Description("en-US")]
			EN,
		}
	}

	/// <summary>
	/// Texts attached to enum members with DescriptionAttribute.
	/// </summary>
	public static class EnumTextExtensions
	{
		/// <summary>
		/// The member's Description, or its name when it has none.
		/// </summary>
		public static string GetEnumDescription(this Enum value)
		{
			var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute));
			return attribute == null ? value.ToString() : attribute.Description;
		}

		/// <summary>
		/// The member's text value (its Description).
		/// </summary>
		public static string GetStringValue(this Enum value)
		{
			return value.GetEnumDescription();
		}
	}
}
