/*
 * Word constants for communication and display text, plus helpers for the decimal point and for
 * taking a substring by Shift_JIS byte position.
 */
using System.Text;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
	/// <summary>
	/// 通信・表示用の語句。テキストは同梱されていないため空文字（Replace/IndexOf の鍵になる MHEADER と getAdrString は自身の名前）。
	/// </summary>
	public static partial class CommunicationWord
	{
		public const string ValidDigit1 = "";
		/// <summary>Val() に渡す16進接頭辞</summary>
		public const string ValidDigit2 = "&H";
		/// <summary>2桁16進（ToDB で書き FromDB で ValidDigit2 付きで読む）</summary>
		public const string ValidDigit3 = "X2";
		public const string ValidDigit5 = "";
		public const string ValidDigit8 = "";
		/// <summary>値は同梱されていないため自身の名前（空文字では Replace が例外になる）</summary>
		public const string MHEADER = "MHEADER";
		public const string SER = "";
		public const string HEATPUMP = "";
		public const string CGA = "";
		public const string MAKEUP_COOLING = "";
		public const string TEXT_CAPACITY = "";
		public const string TEXT_ADDRESS = "";
		public const string TEXT_MAIN_VERSION = "";
		public const string TEXT_SUB_VERSION = "";
		public const string TEXT_CAPACITY3 = "";
		public const string TEXT_CH_CAPACITY1 = "";

		/// <summary>アドレスの語句。値は同梱されていないため自身の名前（空文字では IndexOf が常に一致する）</summary>
		public static string getAdrString()
		{
			return "getAdrString";
		}

		public static string GetDecimalPoint()
		{
			// Always a period, whatever the current culture.
			return ".";
		}

		/// <summary>
		/// Shift_JIS のバイト位置で部分文字列を取り出す（開始は1から）
		/// </summary>
		public static string MidB(string value, int start, int length)
		{
			Encoding sjis = Encoding.GetEncoding("shift_jis");
			byte[] bytes = sjis.GetBytes(value ?? "");
			// A start past the last byte yields an empty string.
			if (start > bytes.Length)
			{
				return "";
			}
			// The length is cut to the bytes left from start. For AB漢, which is A, B and two bytes
			// for 漢, start 2 with length 5 gives min(5, 4 - 2 + 1) = 3 bytes, which is B漢. A slice
			// that ends inside a two-byte character decodes the leftover byte on its own.
			int count = System.Math.Min(length, bytes.Length - start + 1);
			return sjis.GetString(bytes, start - 1, count);
		}
	}
}
