/*
 * Turns a received hex string into display text for the one pattern it supports. The first hex
 * digit carries the sign in its 8 bit and the first decimal digit in its lower three bits.
 */
using System.Globalization;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 受信データを表示用の値に変換する。表示パターンは、コマンド解析が使う 1(符号付きBCD、
    /// 符号は上位から1bit目)のみ。
    /// </summary>
    public partial class TrsDispDataMethod
    {
        private readonly ValueDisplayTypeModel valueDispModel;

        public TrsDispDataMethod(ValueDisplayTypeModel valueDispModel)
        {
            this.valueDispModel = valueDispModel;
        }

        /// <summary>
        /// 受信データを表示パターンに従って表示用の文字列にする。
        /// </summary>
        /// <param name="data">受信データ(16進文字列)</param>
        /// <param name="pattern">表示パターン</param>
        /// <param name="receiveError">変換できなかったらtrue</param>
        /// <returns>表示用の文字列(変換できなければ空)</returns>
        public string TrsDispData(string data, int pattern, ref bool receiveError)
        {
            int upperNibble;
            int value;
            // Example: for "8123" the first digit 8 has bit 0x08 set, and 8 & 7 = 0, so "0123"
            // parses to 123 and the result is "-123".
            if (pattern != 1 || string.IsNullOrEmpty(data)
                || !int.TryParse(data.Substring(0, 1), NumberStyles.HexNumber, null, out upperNibble)
                || !int.TryParse((upperNibble & 0x07).ToString() + data.Substring(1), out value))
            {
                // The flag is only ever set here, never cleared.
                receiveError = true;
                return string.Empty;
            }
            return ((upperNibble & 0x08) != 0 ? -value : value).ToString(CultureInfo.InvariantCulture);
        }
    }
}
