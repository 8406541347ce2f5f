/*
 * Keeps a table of text inside the type as masked, packed bytes and rebuilds it once, the first
 * time the type is used. The static constructor hands the embedded array to Decrypt. Decrypt has
 * Unpack expand it into a 3092-byte buffer, either by a plain copy or by running Decompress, a
 * back-reference decoder built on ReadUInt32 and CopyBytes. Decrypt then XORs that buffer with a
 * key made from the executing assembly's full name. The buffer and the UTF-16 encoding live in two
 * static fields that every TextAt accessor reads, and each call decodes a fixed byte range into a
 * new string without changing the shared buffer.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// Holds only static members, so its static constructor must finish before any accessor can
    /// read data or encoding; the language runs that constructor before the first access to any of
    /// these members.
    /// </summary>
    sealed class StringResources
    {


        #region CODE_SYGNATURE_GENERATED_SOURCE_CODE


        #region Strings
 /// <summary>
 /// The name gives the byte offset and the byte count, here bytes 1360 to 1363. Encoding.Unicode
 /// turns those 4 bytes into 2 UTF-16 code units, and every accessor below follows the same
 /// pattern.
 /// </summary>
 internal static System.Object TextAt1360x4() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1360, 4); }
        

 /// <summary>
 /// Covers bytes 1356 to 1359 and ends right where TextAt1360x4 starts, so the two ranges touch but
 /// do not share a byte.
 /// </summary>
 internal static System.Object TextAt1356x4() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1356, 4); }
        

 /// <summary>
 /// A 2-byte range yields a single UTF-16 code unit; bytes 62 and 63 also lie inside the range of
 /// TextAt56x8.
 /// </summary>
 internal static System.Object TextAt62x2() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 62, 2); }
        

 /// <summary>
 /// Starts at the same byte as TextAt970x4 and returns only the first of its two code units; both
 /// ranges sit inside TextAt906x134.
 /// </summary>
 internal static System.Object TextAt970x2() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 970, 2); }
        

 /// <summary>
 /// Bytes 2184 to 2191, ending exactly where TextAt2192x26 begins.
 /// </summary>
 internal static System.Object TextAt2184x8() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2184, 8); }
        

 internal static System.Object TextAt2132x4() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2132, 4); }
        

 internal static System.Object TextAt1748x4() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1748, 4); }
        

 internal static System.Object TextAt1844x4() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1844, 4); }
        

 /// <summary>
 /// Bytes 1456 and 1457 fall inside the larger range of TextAt1440x64, so this string is part of
 /// that one's text.
 /// </summary>
 internal static System.Object TextAt1456x2() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1456, 2); }
        

 /// <summary>
 /// Starts right after the 4 bytes of TextAt1748x4.
 /// </summary>
 internal static System.Object TextAt1752x10() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1752, 10); }
        

 internal static System.Object TextAt428x2() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 428, 2); }
        

 internal static System.Object TextAt2192x26() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2192, 26); }
        

 internal static System.Object TextAt1788x12() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1788, 12); }
        

 internal static System.Object TextAt418x10() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 418, 10); }
        

 /// <summary>
 /// Covers bytes 1440 to 1503, which include the ranges of TextAt1456x2 and TextAt1482x10; ranges
 /// may overlap, so one stretch of the buffer can back several strings.
 /// </summary>
 internal static System.Object TextAt1440x64() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1440, 64); }
        

 internal static System.Object TextAt120x8() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 120, 8); }
        

 /// <summary>
 /// Starts at byte 24, right after TextAt0x22 (bytes 0 to 21) and TextAt22x2 (bytes 22 to 23).
 /// </summary>
 internal static System.Object TextAt24x18() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 24, 18); }
        

 internal static System.Object TextAt1482x10() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1482, 10); }
        

 internal static System.Object TextAt2682x18() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2682, 18); }
        

 internal static System.Object TextAt2236x18() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2236, 18); }
        

 internal static System.Object TextAt2176x8() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2176, 8); }
        

 internal static System.Object TextAt312x2() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 312, 2); }
        

 /// <summary>
 /// Covers bytes 1878 to 1983, which contain TextAt1886x8 and TextAt1956x16; TextAt1984x52 starts
 /// at the next byte.
 /// </summary>
 internal static System.Object TextAt1878x106() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1878, 106); }
        

 internal static System.Object TextAt42x14() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 42, 14); }
        

 internal static System.Object TextAt1956x16() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1956, 16); }
        

 internal static System.Object TextAt1886x8() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1886, 8); }
        

 /// <summary>
 /// Bytes 478 and 479 lie inside TextAt430x52, which covers bytes 430 to 481.
 /// </summary>
 internal static System.Object TextAt478x2() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 478, 2); }
        

 internal static System.Object TextAt2036x20() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2036, 20); }
        

 internal static System.Object TextAt314x28() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 314, 28); }
        

 internal static System.Object TextAt1762x26() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1762, 26); }
        

 internal static System.Object TextAt2930x32() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2930, 32); }
        

 /// <summary>
 /// Reads the single code unit held in bytes 22 and 23, between TextAt0x22 and TextAt24x18.
 /// </summary>
 internal static System.Object TextAt22x2() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 22, 2); }
        

 internal static System.Object TextAt2316x20() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2316, 20); }
        

 internal static System.Object TextAt64x16() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 64, 16); }
        

 internal static System.Object TextAt56x8() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 56, 8); }
        

 /// <summary>
 /// Covers bytes 692 to 723 and ends on the same byte as TextAt684x40, so it returns the last 16 of
 /// that string's 20 code units.
 /// </summary>
 internal static System.Object TextAt692x32() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 692, 32); }
        

 internal static System.Object TextAt684x40() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 684, 40); }
        

 internal static System.Object TextAt394x24() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 394, 24); }
        

 /// <summary>
 /// Reads from the start of the buffer. Decrypt's XOR loop begins at index 2, so the first code
 /// unit here is the unpacked bytes unchanged, while the following ten are unmasked.
 /// </summary>
 internal static System.Object TextAt0x22() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 0, 22); }
        

 internal static System.Object TextAt2700x38() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2700, 38); }
        

 internal static System.Object TextAt574x2() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 574, 2); }
        

 /// <summary>
 /// 116 bytes give 58 UTF-16 code units.
 /// </summary>
 internal static System.Object TextAt2336x116() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2336, 116); }
        

 internal static System.Object TextAt430x52() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 430, 52); }
        

 internal static System.Object TextAt970x4() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 970, 4); }
        

 /// <summary>
 /// Bytes 896 to 899 lie inside the range of TextAt772x134.
 /// </summary>
 internal static System.Object TextAt896x4() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 896, 4); }
        

 internal static System.Object TextAt2878x52() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2878, 52); }
        

 internal static System.Object TextAt1984x52() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1984, 52); }
        

 internal static System.Object TextAt2534x108() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2534, 108); }
        

 internal static System.Object TextAt2218x18() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2218, 18); }
        

 internal static System.Object TextAt576x82() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 576, 82); }
        

 internal static System.Object TextAt2056x76() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2056, 76); }
        

 internal static System.Object TextAt724x8() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 724, 8); }
        

 /// <summary>
 /// Covers bytes 2962 to 3091, ending on the last byte of the 3092-byte buffer; no accessor reaches
 /// past it.
 /// </summary>
 internal static System.Object TextAt2962x130() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2962, 130); }
        

 internal static System.Object TextAt906x134() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 906, 134); }
        

 internal static System.Object TextAt502x72() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 502, 72); }
        

 internal static System.Object TextAt1504x98() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1504, 98); }
        

 internal static System.Object TextAt2862x16() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2862, 16); }
        

 internal static System.Object TextAt2452x82() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2452, 82); }
        

 internal static System.Object TextAt1364x76() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1364, 76); }
        

 /// <summary>
 /// Bytes 1864 and 1865 fall inside TextAt1848x30.
 /// </summary>
 internal static System.Object TextAt1864x2() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1864, 2); }
        

 internal static System.Object TextAt1848x30() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1848, 30); }
        

 internal static System.Object TextAt772x134() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 772, 134); }
        

 internal static System.Object TextAt1696x26() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1696, 26); }
        

 /// <summary>
 /// At 150 bytes (75 code units) this is the longest range.
 /// </summary>
 internal static System.Object TextAt1040x150() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1040, 150); }
        

 internal static System.Object TextAt1800x44() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1800, 44); }
        

 internal static System.Object TextAt658x26() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 658, 26); }
        

 internal static System.Object TextAt188x124() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 188, 124); }
        

 internal static System.Object TextAt1722x26() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1722, 26); }
        

 internal static System.Object TextAt1190x126() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1190, 126); }
        

 internal static System.Object TextAt1316x40() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1316, 40); }
        

 internal static System.Object TextAt1642x54() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1642, 54); }
        

 internal static System.Object TextAt342x52() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 342, 52); }
        

 internal static System.Object TextAt2738x124() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2738, 124); }
        

 internal static System.Object TextAt128x60() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 128, 60); }
        

 internal static System.Object TextAt2254x62() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2254, 62); }
        

 internal static System.Object TextAt482x20() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 482, 20); }
        

 internal static System.Object TextAt732x40() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 732, 40); }
        

 internal static System.Object TextAt80x40() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 80, 40); }
        

 internal static System.Object TextAt2642x40() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2642, 40); }
        

 internal static System.Object TextAt2136x40() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 2136, 40); }
        

 /// <summary>
 /// Bytes 1602 to 1641. The ranges that are not nested inside another range tile the buffer from
 /// byte 0 to 3091 with no gaps, and every offset and length is even, so each range starts and ends
 /// on a whole code unit.
 /// </summary>
 internal static System.Object TextAt1602x40() { return (((System.Text.Encoding)(encoding))).GetString((((System.Byte[])(data))), 1602, 40); }
        #endregion

        /// <summary>
        /// data holds the decoded byte array and encoding holds Encoding.Unicode. Both are typed as
        /// object and cast back at each use, and both are assigned only in the static constructor.
        /// </summary>
        private static readonly System.Object
                    data, encoding;
        #endregion
        /// <summary>static constructor.</summary>
        static StringResources() {
            #region Parts
            // The packed array is passed once to Decrypt, and only the buffer it returns is
            // stored.
            data = Decrypt((System.Object)(new System.Byte[]{ 204, 171, 24, 47, 126, 102, 22, 186, 85, 183, 219, 136, 161, 197, 117, 25, 232, 49, 82, 153,
            250, 48, 167, 40, 79, 200, 220, 38, 206, 232, 4, 125, 168, 4, 106, 105, 30, 178, 93, 130,
            205, 204, 171, 88, 223, 71, 35, 215, 48, 31, 45, 149, 245, 208, 130, 155, 3, 239, 224, 181,
            2, 49, 0, 0, 0, 49, 0, 0, 0, 103, 0, 64, 110, 13, 110, 37, 107, 8, 116, 76,
            101, 91, 99, 71, 108, 1, 117, 31, 32, 65, 108, 66, 114, 38, 117, 0, 110, 76, 101, 7,
            117, 17, 108, 6, 99, 84, 44, 121, 49, 106, 48, 79, 51, 81, 46, 85, 61, 28, 111, 12,
            115, 1, 101, 5, 32, 108, 116, 8, 110, 25, 48, 21, 108, 21, 117, 23, 61, 23, 101, 18,
            111, 57, 121, 40, 107, 7, 105, 8, 98, 81, 112, 110, 44, 52, 97, 27, 116, 27, 101, 7,
            61, 1, 114, 70, 116, 85, 117, 83, 32, 31, 48, 6, 46, 94, 46, 0, 53, 71, 49, 30,
            110, 4, 105, 31, 114, 43, 118, 108, 44, 26, 101, 15, 109, 93, 53, 9, 108, 56, 110, 16,
            110, 43, 107, 42, 116, 45, 101, 113, 243, 136, 35, 198, 69, 131, 16, 149, 92, 222, 66, 135,
            69, 220, 94, 97, 42, 98, 23, 146, 61, 115, 23, 8, 44, 119, 49, 3, 48, 27, 51, 5,
            46, 24, 61, 78, 111, 138, 250, 22, 243, 219, 16, 208, 68, 104, 32, 14, 91, 120, 108, 31,
            117, 25, 61, 64, 101, 45, 111, 6, 121, 4, 107, 14, 105, 9, 98, 2, 112, 79, 44, 30,
            97, 25, 116, 91, 101, 45, 61, 10, 114, 24, 116, 1, 117, 22, 32, 66, 48, 88, 46, 83,
            46, 82, 53, 90, 49, 84, 110, 0, 105, 29, 114, 32, 118, 78, 44, 19, 101, 7, 109, 94,
            53, 9, 108, 91, 110, 118, 110, 0, 107, 29, 116, 23, 101, 14, 99, 5, 108, 76, 117, 55,
            32, 25, 108, 81, 114, 44, 117, 8, 110, 81, 101, 92, 117, 44, 108, 24, 99, 76, 44, 120,
            49, 90, 48, 90, 51, 69, 46, 119, 61, 15, 111, 10, 115, 6, 101, 25, 32, 94, 116, 28,
            110, 66, 48, 22, 108, 33, 117, 1, 61, 0, 101, 2, 111, 0, 121, 10, 107, 17, 105, 76,
            98, 38, 112, 84, 44, 13, 97, 0, 116, 1, 101, 41, 61, 80, 114, 69, 116, 52, 117, 14,
            32, 64, 48, 114, 46, 95, 46, 94, 53, 67, 49, 72, 110, 1, 105, 26, 114, 6, 118, 65,
            44, 0, 101, 7, 109, 95, 53, 2, 108, 56, 110, 92, 110, 11, 107, 14, 116, 30, 101, 14,
            99, 27, 108, 34, 117, 61, 32, 77, 108, 8, 114, 24, 117, 55, 110, 73, 101, 63, 117, 26,
            108, 16, 99, 84, 44, 16, 49, 117, 48, 107, 51, 123, 46, 117, 61, 51, 111, 99, 115, 82,
            101, 86, 32, 12, 116, 17, 110, 21, 48, 116, 108, 8, 117, 10, 61, 28, 101, 14, 111, 7,
            121, 22, 107, 6, 105, 31, 98, 85, 112, 0, 44, 76, 97, 82, 116, 85, 101, 78, 61, 69,
            114, 85, 116, 76, 117, 67, 32, 22, 48, 17, 46, 93, 46, 94, 53, 70, 49, 85, 110, 11,
            105, 23, 114, 40, 118, 109, 44, 13, 101, 23, 109, 107, 53, 43, 108, 64, 110, 13, 110, 35,
            107, 14, 116, 20, 101, 2, 99, 5, 108, 27, 117, 45, 32, 98, 108, 14, 114, 53, 117, 11,
            110, 78, 101, 82, 117, 47, 108, 7, 99, 88, 44, 113, 49, 74, 48, 92, 51, 104, 46, 17,
            61, 84, 111, 73, 115, 9, 101, 70, 32, 81, 116, 69, 110, 69, 48, 78, 108, 93, 117, 19,
            61, 71, 101, 65, 111, 47, 121, 34, 107, 86, 105, 92, 98, 51, 112, 65, 44, 1, 97, 27,
            116, 25, 101, 23, 61, 56, 114, 39, 116, 9, 117, 16, 32, 126, 48, 84, 46, 83, 46, 86,
            53, 71, 49, 75, 110, 10, 105, 83, 114, 62, 118, 82, 44, 12, 101, 47, 109, 84, 53, 30,
            108, 40, 110, 29, 110, 95, 107, 79, 116, 2, 101, 91, 99, 20, 108, 66, 117, 88, 32, 87,
            108, 80, 114, 9, 117, 76, 110, 122, 101, 71, 117, 68, 108, 61, 99, 84, 44, 68, 49, 94,
            48, 109, 51, 89, 46, 88, 61, 11, 111, 7, 115, 6, 101, 86, 32, 12, 116, 69, 110, 77,
            48, 21, 108, 47, 117, 1, 61, 3, 101, 6, 111, 21, 121, 11, 107, 7, 105, 37, 98, 27,
            112, 84, 44, 9, 97, 0, 116, 3, 101, 15, 61, 9, 114, 37, 116, 3, 117, 15, 32, 64,
            48, 95, 46, 70, 46, 107, 53, 94, 49, 82, 110, 76, 105, 57, 114, 53, 118, 68, 44, 1,
            101, 11, 109, 82, 53, 9, 108, 18, 110, 4, 110, 81, 107, 92, 116, 88, 101, 15, 99, 6,
            108, 57, 117, 39, 32, 109, 108, 51, 114, 58, 117, 44, 110, 115, 101, 53, 117, 41, 108, 51,
            99, 65, 44, 89, 49, 66, 48, 75, 51, 81, 46, 17, 61, 26, 111, 6, 115, 82, 101, 17,
            32, 73, 116, 17, 110, 77, 48, 70, 108, 3, 117, 27, 61, 28, 101, 8, 111, 17, 121, 69,
            107, 10, 105, 28, 98, 85, 112, 65, 44, 8, 97, 22, 116, 7, 101, 11, 61, 22, 114, 6,
            116, 66, 117, 67, 32, 22, 48, 117, 46, 85, 46, 64, 53, 90, 49, 21, 110, 20, 105, 67,
            114, 24, 118, 9, 44, 84, 101, 61, 109, 125, 53, 56, 108, 37, 110, 21, 110, 30, 107, 94,
            116, 4, 101, 66, 99, 100, 108, 104, 117, 11, 32, 30, 108, 28, 114, 47, 117, 34, 110, 8,
            101, 66, 117, 50, 108, 20, 99, 77, 44, 89, 49, 66, 48, 87, 51, 104, 46, 99, 61, 54,
            111, 73, 115, 37, 101, 55, 32, 101, 116, 49, 110, 77, 48, 110, 108, 30, 117, 22, 61, 47,
            101, 15, 111, 6, 121, 56, 107, 67, 105, 86, 98, 85, 112, 91, 44, 92, 97, 15, 116, 89,
            101, 78, 61, 62, 114, 39, 116, 47, 117, 53, 32, 113, 48, 17, 46, 10, 46, 19, 53, 85,
            49, 12, 110, 18, 105, 95, 114, 69, 118, 123, 44, 53, 101, 0, 109, 67, 53, 42, 108, 25,
            110, 90, 110, 56, 107, 79, 116, 67, 101, 75, 99, 18, 108, 80, 117, 13, 32, 12, 108, 73,
            114, 15, 117, 86, 110, 64, 101, 91, 117, 57, 108, 6, 99, 87, 44, 30, 49, 104, 48, 92,
            51, 84, 46, 92, 61, 11, 111, 30, 115, 29, 101, 4, 32, 71, 116, 75, 110, 46, 48, 90,
            108, 1, 117, 3, 61, 27, 101, 5, 111, 29, 121, 6, 107, 2, 105, 24, 98, 28, 112, 79,
            44, 2, 97, 55, 116, 27, 101, 9, 61, 12, 114, 27, 116, 9, 117, 77, 32, 103, 48, 84,
            46, 66, 46, 93, 53, 75, 49, 81, 110, 65, 105, 62, 114, 11, 118, 69, 44, 0, 101, 64,
            109, 119, 53, 89, 108, 69, 110, 123, 110, 4, 107, 2, 116, 16, 101, 7, 99, 16, 108, 76,
            117, 61, 32, 66, 108, 4, 114, 0, 117, 54, 110, 112, 101, 38, 117, 36, 108, 56, 99, 65,
            44, 89, 49, 66, 48, 104, 51, 84, 46, 82, 61, 26, 111, 6, 115, 0, 101, 15, 32, 97,
            116, 22, 110, 26, 48, 27, 108, 42, 117, 28, 61, 15, 101, 6, 111, 17, 121, 18, 107, 12,
            105, 30, 98, 30, 112, 14, 44, 47, 97, 29, 116, 24, 101, 3, 61, 16, 114, 27, 116, 5,
            117, 0, 32, 77, 48, 69, 46, 89, 46, 92, 53, 64, 49, 120, 110, 1, 105, 20, 114, 12,
            118, 78, 44, 17, 101, 64, 109, 123, 53, 9, 108, 7, 110, 83, 110, 0, 107, 3, 116, 87,
            101, 44, 99, 92, 108, 82, 117, 61, 32, 77, 108, 8, 114, 24, 117, 75, 110, 101, 101, 31,
            117, 24, 108, 56, 99, 65, 44, 89, 49, 66, 48, 104, 51, 84, 46, 82, 61, 26, 111, 6,
            115, 0, 101, 15, 32, 107, 116, 80, 110, 93, 48, 109, 108, 1, 117, 2, 61, 113, 16, 123,
            13, 208, 73, 150, 91, 218, 89, 211, 82, 134, 64, 153, 28, 48, 46, 98, 22, 18, 85, 198,
            13, 140, 66, 137, 68, 40, 117, 85, 32, 116, 48, 3, 46, 107, 46, 116, 53, 27, 49, 13,
            110, 41, 105, 18, 114, 8, 118, 73, 44, 24, 101, 23, 109, 109, 53, 56, 108, 28, 110, 80,
            110, 0, 107, 0, 116, 12, 101, 31, 99, 73, 108, 57, 117, 4, 32, 84, 108, 32, 114, 16,
            117, 23, 110, 96, 101, 82, 117, 78, 108, 85, 99, 91, 44, 0, 49, 83, 48, 14, 51, 29,
            46, 74, 61, 95, 111, 20, 115, 91, 101, 40, 32, 4, 116, 90, 110, 81, 48, 91, 108, 13,
            117, 3, 61, 11, 101, 85, 111, 47, 121, 57, 107, 20, 105, 49, 98, 94, 112, 31, 44, 69,
            97, 79, 116, 87, 101, 70, 61, 90, 114, 73, 116, 26, 117, 2, 32, 64, 48, 68, 46, 85,
            46, 13, 53, 0, 49, 22, 110, 80, 105, 90, 114, 71, 118, 123, 44, 51, 101, 91, 109, 0,
            53, 42, 108, 20, 110, 80, 110, 12, 107, 3, 116, 0, 101, 54, 99, 61, 108, 58, 117, 80,
            32, 99, 108, 42, 114, 84, 117, 62, 110, 73, 101, 10, 117, 53, 108, 17, 99, 82, 44, 109,
            49, 14, 48, 20, 51, 21, 46, 74, 61, 94, 111, 20, 115, 82, 101, 86, 32, 119, 116, 49,
            110, 53, 48, 21, 108, 49, 117, 78, 61, 84, 101, 75, 111, 15, 121, 84, 107, 30, 105, 76,
            98, 93, 112, 91, 44, 94, 97, 15, 116, 92, 101, 94, 61, 87, 114, 45, 116, 34, 117, 44,
            32, 101, 48, 83, 46, 86, 46, 86, 53, 15, 49, 83, 110, 2, 105, 31, 114, 77, 118, 76,
            44, 26, 101, 3, 109, 8, 53, 73, 108, 47, 110, 122, 110, 80, 107, 95, 116, 33, 101, 6,
            99, 5, 108, 120, 229, 145, 111, 141, 23, 103, 6, 170, 69, 168, 94, 193, 85, 202, 69, 151,
            92, 209, 83, 211, 28, 137, 1, 145, 0, 221, 3, 140, 30, 109, 114, 126, 13, 14, 67, 218,
            85, 159, 16, 208, 68, 34, 110, 88, 48, 5, 108, 63, 117, 3, 61, 26, 101, 27, 111, 39,
            121, 0, 107, 17, 105, 26, 98, 16, 112, 82, 44, 43, 97, 71, 116, 69, 101, 35, 61, 4,
            114, 28, 116, 0, 117, 39, 32, 94, 48, 88, 46, 70, 46, 86, 53, 92, 49, 1, 110, 64,
            105, 83, 114, 69, 118, 0, 44, 84, 101, 82, 109, 19, 53, 34, 108, 26, 110, 29, 110, 36,
            107, 12, 116, 18, 101, 75, 99, 44, 108, 16, 117, 2, 32, 67, 108, 19, 114, 47, 117, 33,
            110, 92, 101, 6, 117, 21, 108, 40, 99, 109, 44, 94, 49, 75, 48, 90, 51, 120, 46, 80,
            61, 7, 111, 5, 115, 109, 16, 102, 66, 136, 68, 150, 94, 212, 0, 138, 92, 159, 69, 215,
            13, 50, 42, 123, 13, 19, 73, 205, 91, 138, 89, 144, 82, 75, 112, 28, 44, 21, 97, 11,
            116, 12, 101, 23, 61, 40, 114, 56, 116, 8, 117, 7, 32, 115, 48, 121, 46, 120, 46, 94,
            53, 67, 49, 78, 110, 28, 105, 45, 114, 77, 118, 31, 44, 72, 101, 26, 109, 89, 53, 1,
            108, 16, 110, 3, 110, 62, 107, 51, 116, 29, 101, 54, 99, 67, 108, 93, 117, 89, 32, 0,
            108, 73, 114, 75, 117, 89, 110, 92, 101, 22, 117, 16, 108, 7, 99, 69, 44, 67, 49, 93,
            48, 16, 51, 110, 46, 109, 61, 10, 111, 52, 115, 88, 101, 73, 32, 5, 116, 73, 110, 69,
            48, 10, 108, 80, 117, 28, 61, 11, 101, 24, 111, 4, 121, 10, 107, 13, 105, 31, 98, 16,
            112, 30, 44, 66, 97, 88, 116, 74, 101, 71, 61, 65, 114, 85, 116, 76, 117, 67, 32, 69,
            48, 66, 46, 125, 46, 70, 53, 66, 49, 73, 110, 6, 105, 53, 114, 23, 118, 65, 44, 25,
            101, 11, 109, 98, 53, 9, 108, 6, 110, 77, 110, 10, 107, 1, 116, 10, 101, 14, 99, 26,
            108, 88, 117, 80, 32, 85, 108, 24, 114, 13, 117, 28, 110, 18, 101, 63, 117, 57, 108, 90,
            99, 68, 44, 84, 49, 117, 48, 105, 51, 0, 46, 1, 61, 40, 111, 8, 115, 31, 101, 31,
            32, 64, 116, 28, 110, 48, 48, 97, 108, 5, 117, 3, 61, 11, 101, 4, 111, 1, 121, 17,
            107, 67, 105, 55, 98, 7, 112, 88, 44, 45, 97, 22, 116, 7, 101, 51, 61, 69, 114, 79,
            116, 76, 117, 24, 32, 28, 48, 76, 46, 16, 46, 27, 53, 85, 49, 12, 110, 18, 105, 90,
            114, 74, 118, 30, 44, 5, 101, 79, 109, 104, 53, 85, 108, 69, 110, 15, 110, 42, 107, 1,
            116, 18, 101, 7, 99, 15, 108, 27, 117, 5, 32, 73, 108, 49, 114, 52, 117, 9, 110, 88,
            101, 23, 117, 3, 108, 49, 99, 65, 44, 68, 49, 75, 48, 1, 51, 11, 46, 13, 61, 65,
            111, 50, 115, 63, 101, 24, 32, 73, 116, 17, 110, 32, 48, 90, 108, 2, 117, 7, 61, 26,
            101, 4, 111, 6, 121, 56, 107, 46, 105, 25, 98, 25, 112, 84, 44, 5, 97, 34, 116, 26,
            101, 2, 61, 9, 114, 38, 116, 24, 117, 2, 32, 94, 48, 69, 46, 100, 46, 90, 53, 67,
            49, 88, 110, 34, 105, 94, 114, 43, 118, 101, 44, 32, 101, 116, 253, 209, 122, 200, 92, 134,
            94, 132, 94, 218, 91, 156, 68, 192, 85, 55, 44, 121, 14, 132, 36, 118, 84, 4, 108, 38,
            114, 89, 117, 80, 110, 13, 101, 91, 117, 84, 108, 164, 83, 201, 28, 209, 1, 210, 0, 145,
            3, 56, 96, 82, 86, 100, 111, 18, 115, 66, 101, 11, 32, 87, 116, 84, 110, 16, 48, 78,
            108, 94, 117, 19, 61, 53, 101, 44, 111, 65, 121, 85, 107, 37, 105, 13, 98, 24, 112, 73,
            44, 0, 97, 11, 116, 40, 101, 78, 61, 94, 82, 78, 84, 87, 85, 67, 32, 156, 85, 124,
            46, 94, 46, 86, 53, 90, 49, 111, 110, 0, 105, 6, 114, 17, 118, 69, 44, 6, 101, 34,
            93, 55, 188, 28, 9, 169, 49, 105, 21, 17, 107, 29, 116, 12, 101, 14, 99, 70, 108, 4,
            117, 17, 32, 64, 108, 18, 114, 17, 117, 146, 3, 21, 50, 21, 69, 11, 35, 93, 22, 117,
            28, 188, 1, 80, 0, 121, 3, 106, 30, 17, 61, 85, 79, 82, 83, 73, 69, 123, 32, 38,
            116, 62, 110, 42, 48, 0, 108, 92, 117, 40, 61, 15, 101, 6, 111, 29, 121, 9, 107, 26,
            105, 49, 98, 39, 112, 69, 44, 31, 97, 32, 116, 16, 101, 13, 61, 0, 114, 28, 116, 26,
            117, 6, 32, 12, 48, 106, 46, 68, 46, 75, 53, 111, 49, 89, 110, 29, 105, 46, 114, 69,
            118, 26, 44, 84, 101, 21, 109, 0, 53, 17, 108, 85, 110, 21, 110, 30, 107, 94, 116, 4,
            101, 66, 99, 50, 108, 37, 117, 69, 32, 28, 108, 39, 114, 21, 117, 8, 110, 84, 101, 30,
            117, 13, 108, 40, 99, 116, 44, 104, 49, 14, 48, 97, 51, 126, 46, 17, 61, 53, 111, 29,
            115, 10, 101, 55, 32, 72, 116, 23, 110, 48, 48, 21, 108, 86, 117, 78, 61, 21, 101, 91,
            111, 9, 121, 69, 107, 67, 105, 55, 98, 33, 112, 120, 44, 76, 97, 47, 116, 85, 101, 84,
            61, 69, 114, 14, 116, 93, 117, 30, 32, 12, 48, 17, 46, 16, 46, 19, 53, 14, 49, 29,
            110, 71, 105, 8, 114, 87, 118, 93, 44, 93, 101, 3, 109, 92, 53, 52, 108, 77, 110, 4,
            110, 47, 107, 39, 116, 55, 101, 77, 99, 5, 108, 9, 117, 30, 32, 71, 108, 35, 114, 76,
            117, 10, 110, 83, 101, 87, 117, 24, 108, 24, 99, 115, 44, 68, 49, 79, 48, 92, 51, 65,
            46, 117, 61, 15, 111, 29, 115, 23, 101, 27, 32, 66, 116, 17, 110, 25, 48, 90, 108, 3,
            117, 2, 61, 46, 101, 6, 111, 26, 121, 17, 107, 23, 105, 3, 98, 26, 112, 76, 44, 66,
            97, 17, 116, 26, 101, 3, 61, 40, 114, 6, 116, 27, 117, 77, 32, 106, 48, 67, 46, 81,
            46, 94, 53, 75, 49, 74, 110, 0, 105, 1, 114, 14, 118, 14, 44, 55, 101, 1, 109, 93,
            53, 1, 108, 0, 110, 83, 110, 12, 107, 12, 116, 24, 101, 31, 99, 0, 108, 13, 117, 30,
            32, 105, 108, 15, 114, 19, 117, 12, 110, 83, 101, 23, 117, 90, 108, 62, 99, 69, 44, 66,
            49, 64, 48, 75, 51, 89, 46, 31, 61, 41, 111, 92, 115, 66, 101, 46, 32, 65, 116, 9,
            110, 67, 48, 109, 108, 1, 117, 2, 61, 45, 101, 4, 111, 25, 121, 8, 107, 46, 105, 13,
            98, 27, 112, 65, 44, 11, 97, 23, 116, 7, 101, 58, 61, 23, 114, 20, 116, 2, 117, 16,
            32, 65, 48, 88, 46, 68, 46, 19, 53, 14, 49, 29, 110, 27, 105, 11, 114, 38, 118, 79,
            44, 25, 101, 3, 109, 81, 53, 2, 108, 17, 110, 78, 110, 69, 107, 79, 116, 89, 101, 75,
            99, 73, 108, 66, 117, 80, 32, 12, 108, 65, 114, 84, 117, 69, 110, 7, 101, 82, 117, 87,
            108, 59, 99, 79, 44, 16, 49, 111, 48, 64, 51, 70, 46, 70, 61, 11, 111, 27, 115, 82,
            101, 51, 32, 94, 116, 23, 110, 2, 48, 71, 108, 55, 117, 41, 61, 91, 101, 91, 111, 50,
            121, 4, 107, 14, 105, 5, 98, 25, 112, 89, 44, 49, 97, 32, 116, 45, 101, 78, 61, 42,
            114, 62, 116, 76, 117, 56, 32, 94, 48, 73, 46, 113, 46, 87, 53, 92, 49, 96, 110, 79,
            105, 73, 114, 69, 118, 91, 44, 68, 101, 19, 109, 28, 53, 76, 108, 46, 110, 111, 110, 38,
            107, 57, 116, 36, 101, 75, 99, 83, 108, 66, 117, 11, 32, 29, 108, 28, 114, 88, 117, 69,
            110, 102, 101, 51, 117, 26, 108, 6, 99, 102, 44, 92, 49, 73, 48, 115, 51, 21, 46, 11,
            61, 78, 111, 18, 115, 64, 101, 11, 32, 12, 116, 77, 110, 22, 48, 6, 108, 17, 117, 71,
            61
 }));
            // Encoding.Unicode is UTF-16 little-endian, two bytes per code unit, which matches the
            // even offsets and lengths used above. Neither Decrypt nor its helpers read this
            // field, so it can be set after data.
            encoding = System.Text.Encoding.Unicode;
            #endregion
        }

        /// <summary>
        /// Expands the packed bytes into a fresh 3092-byte buffer, then unmasks that buffer in
        /// place with a key built from the executing assembly's identity, and returns the buffer as
        /// an object.
        /// </summary>
        private static System.Object Decrypt(System.Object packed) {
            // The size 3092 matches the length written by Unpack and Decompress, and the highest
            // accessor range ends exactly at it.
            System.Byte[] buffer = new System.Byte[3092];
            Unpack(((System.Byte[])(packed)), ((System.Byte[])(buffer)));
            // FullName is the assembly's display name, including its name, version, culture and
            // public key token. It is lowercased and encoded as UTF-8, so the stored bytes decode
            // correctly only under the full name they were masked with; a change to any of those
            // parts changes the key.
            System.Byte[] key = System.Text.Encoding.UTF8.GetBytes((System.Reflection.Assembly.GetExecutingAssembly()).FullName.ToLower());
            // The cast to byte keeps only the low eight bits of key.Length - 2; together with the
            // ~ below, this value sets how many key bytes are cycled through.
            System.Byte keyLength = ((System.Byte)((key.Length - 2)));
            // After reversing, key[0] is the last byte of the lowercased full name.
            System.Array.Reverse((System.Array)(key));
            // Starting at 2 leaves buffer bytes 0 and 1 exactly as Unpack wrote them.
            for (System.Int32 i = 2; (i < buffer.Length); i++) {
                // ~keyLength equals -(keyLength + 1), and in C# the sign of % follows the
                // dividend, so for positive i this works like i % (keyLength + 1). Example: a
                // 40-byte key gives keyLength 38 and ~38 = -39, so i = 100 uses key[22]; only
                // key[0] to key[38] are used. Because XOR undoes itself, the same step both masks
                // and unmasks.
                buffer[i] = ((System.Byte)(((buffer)[i] ^ (key)[i % ~keyLength])));
                
            }
            return (((System.Byte[])(buffer)));
        }

        #region GENERATED_CODE_OF_COMPRESSION_API

        /// <summary>
        /// Builds an unsigned value from count bytes in little-endian order; counts other than 1 to
        /// 4 return 0. Example: bytes 0x34 and 0x12 with count 2 give 0x1234.
        /// </summary>
        private static UInt32 ReadUInt32(System.Object source, System.Int32 offset, System.Int32 count) {
            switch (count) {
                case 4:
                    return (((UInt32)(((Byte[])source)[offset]) + ((UInt32)((UInt32)(((Byte[])source)[(offset + 1)]) << 8)) + ((UInt32)((UInt32)(((Byte[])source)[(offset + 2)]) << 16)) + ((UInt32)((UInt32)(((Byte[])source)[(offset + 3)]) << 24))));
                case 3:
                    return (((UInt32)(((Byte[])source)[offset]) + ((UInt32)((UInt32)(((Byte[])source)[(offset + 1)]) << 8)) + ((UInt32)((UInt32)(((Byte[])source)[(offset + 2)]) << 16))));
                case 2:
                    return (((UInt32)(((Byte[])source)[offset]) + ((UInt32)((UInt32)(((Byte[])source)[(offset + 1)]) << 8))));
                case 1:
                    return ((UInt32)(((Byte[])source)[offset]));
                default:
                    break;
            }
            return (0);
        }
        
        /// <summary>
        /// Copies one byte at a time in ascending order. When source and target are the same array
        /// and the target lies after the source, bytes written earlier in the loop are read again
        /// later. That is how a back-reference shorter than its length repeats a pattern: distance
        /// 1 and length 5 writes the previous byte five times, which Array.Copy would not do
        /// because it behaves as if it copied through a temporary buffer.
        /// </summary>
        private static void CopyBytes(System.Object source, System.Int32 sourceOffset, System.Object target, System.Int32 targetOffset, System.Int32 length) {
            for (System.Int32 i = 0; (i < length); i++) {
                ((Byte[])(target))[(targetOffset + i)] = ((Byte[])(source))[(sourceOffset + i)];
            }
        }
        
        /// <summary>
        /// Decodes a stream of 32-bit control words mixed with data. Each control bit, taken from
        /// the low end first, marks the next item as a literal (0) or as a back-reference or fill
        /// token (1). Output always spans 3092 bytes from outputOffset.
        /// </summary>
        private static void Decompress(Byte[] source, Int32 sourceOffset, Byte[] output, Int32 outputOffset) {
            Int32 src = (sourceOffset);
            Int32 dst = (outputOffset);
            Int32 dstEnd = (outputOffset + 3092);
            // Keeps 3 bytes of slack before the end because a literal step always writes four
            // bytes at once.
            Int32 dstLimit = (dstEnd - 3);
            // flags equal to 1 means no control bits are left, so starting at 1 makes the first
            // pass read a control word.
            UInt32 flags = 1;
            // Handles an output too short for the main loop: the 4-byte control word is skipped
            // and the rest is copied as raw bytes.
            if ((dst >= dstLimit)) {
                src += 4;
                while ((dst < dstEnd)) {
                    (output)[((dst)++)] = (source)[((src)++)];
                }
                return;
            }
            while (true) {
                // Once every flag bit below the highest set bit has been shifted out, flags equals
                // 1 and the next control word is read from the stream.
                if ((flags == 1)) {
                    flags = (UInt32)(ReadUInt32(source, src, 4));
                    src += 4;
                }
                // Peeks four bytes; each token form below uses 1 to 4 of them, or 7 or 12 for the
                // extended forms, and moves src by exactly that many.
                UInt32 word = (UInt32)(ReadUInt32(source, src, 4));
                if (((flags & 1) == 1)) {
                    flags >>= 1;
                    UInt32 distance;
                    // Low bits 00 mark a one-byte token: bits 2 to 7 give a distance of 0 to 63,
                    // and the length is always 3. Example: the byte 0x14 gives distance 5, so the
                    // three bytes starting 5 back are copied.
                    if (((word & 3) == 0)) {
                        distance = ((word & 255) >> 2);
                        CopyBytes(output, (dst - ((Int32)(distance))), output, dst, 3);
                        dst += 3;
                        src += 1;
                    } else {
                        // Low bits 01 mark a two-byte token with a 14-bit distance in bits 2 to 15
                        // and a fixed length of 3.
                        if (((word & 2) == 0)) {
                            distance = ((word & 65535) >> 2);
                            CopyBytes(output, (dst - ((Int32)(distance))), output, dst, 3);
                            dst += 3;
                            src += 2;
                        } else {
                            UInt32 length;
                            // Low bits 10 mark a two-byte token: bits 2 to 5 give the length minus
                            // 3 (3 to 18), and bits 6 to 15 give a distance of up to 1023.
                            // Example: the low half 0x0106 gives length (1 + 3) = 4 and distance
                            // 0x106 >> 6 = 4.
                            if (((word & 1) == 0)) {
                                distance = ((word & 65535) >> 6);
                                length = (((word >> 2) & 15) + 3);
                                CopyBytes(output, (dst - ((Int32)(distance))), output, dst, ((Int32)(length)));
                                dst += ((Int32)(length));
                                src += 2;
                            } else {
                                // Low bits 011 mark a three-byte token: bits 3 to 7 give the
                                // length minus 3 (3 to 34), and bits 8 to 23 give the distance.
                                if (((word & 4) == 0)) {
                                    distance = ((word & 16777215) >> 8);
                                    length = (((word >> 3) & 31) + 3);
                                    CopyBytes(output, (dst - ((Int32)(distance))), output, dst, ((Int32)(length)));
                                    dst += ((Int32)(length));
                                    src += 3;
                                } else {
                                    // Low bits 0111 mark a four-byte token with an 11-bit length
                                    // in bits 4 to 14 and a 17-bit distance in bits 15 to 31.
                                    if (((word & 8) == 0)) {
                                        distance = (word >> 15);
                                        // A zero distance marks the extended form, where a full
                                        // 32-bit length and distance follow in the next 8 bytes,
                                        // 12 bytes in all; in that form the length is taken as
                                        // stored, without adding 3.
                                        if ((distance != 0)) {
                                            length = ((word >> 4) & 2047);
                                            length += 3;
                                            src += 4;
                                        } else {
                                            length = (UInt32)(ReadUInt32(source, (src + 4), 4));
                                            distance = (UInt32)(ReadUInt32(source, (src + 8), 4));
                                            src += 12;
                                        }
                                        CopyBytes(output, (dst - ((Int32)(distance))), output, dst, ((Int32)(length)));
                                        dst += ((Int32)(length));
                                    } else {
                                        // Low bits 1111 mark a run of one repeated byte, taken
                                        // from bits 16 to 23 of the word.
                                        Byte fill = ((Byte)((word >> 16)));
                                        length = (UInt32)(((word >> 4) & 4095));
                                        // A 12-bit count in bits 4 to 15 makes a 3-byte token; a
                                        // count of zero means a 32-bit count follows it, 7 bytes
                                        // in all.
                                        if ((length != 0)) {
                                            src += 3;
                                        } else {
                                            length = (UInt32)(ReadUInt32(source, (src + 3), 4));
                                            src += 7;
                                        }
                                        // length is widened through UInt64 to Int64 so the
                                        // comparison with j is done on 64-bit values.
                                        for (Int32 j = 0; (j < ((Int64)(UInt64)(length))); j++) {
                                            (output)[((dst)++)] = fill;
                                        }
                                    }
                                }
                            }
                        }
                    }
                } else {
                    // A clear bit marks literals. Four bytes are always copied, then dst and src
                    // move only by the number of literals that follow in a row, and later output
                    // overwrites the extra bytes. Because dst is below dstLimit here, the
                    // four-byte write stays inside the output range.
                    CopyBytes(source, src, output, dst, 4);
                    // Counts the trailing zero bits among the low four flag bits, capped at 4. Bit
                    // 0 is always clear on this path, so low is even and step ends up between 1
                    // and 4.
                    Int32 low = (Int32)(((Int32)(flags)) & 15);
                    Int32 step = 0;
                    if ((low % 2 == 0)) {
                        low /= 2;
                        if (((low % 2) > 0)) {
                            step = 1;
                        } else {
                            low /= 2;
                            // Examples of the low four bits: 0010 gives 1, 0100 gives 2, 1000
                            // gives 8 → 4 → 2, which is even and not zero, so 3, and 0000 gives 4.
                            step = ((low % 2) > 0) ? 2 : (low == 0) ? 4 : 3;
                        }
                    }
                    dst += step;
                    src += step;
                    // Shifting by step uses up exactly the flag bits of the literals just copied.
                    flags >>= step;
                    // The main loop leaves only here, after a literal step, once fewer than four
                    // output bytes remain; the tail below finishes them one byte at a time.
                    if ((dst >= dstLimit)) {
                        break;
                    }
                }
            }
            // In the tail every remaining byte is a literal that uses one flag bit.
            while ((dst < dstEnd)) {
                if ((flags == 1)) {
                    src += 4;
                    // A control word still sits in the stream and is skipped without being read.
                    // Setting flags to 2^31 makes it reach 1 again after 31 one-bit shifts, so the
                    // next control word is skipped in turn.
                    flags = 2147483648;
                }
                if (((1) > (outputOffset + 3092 - dst))) {
                    break;
                }
                (output)[((dst)++)] = (source)[((src)++)];
                flags >>= 1;
            }
        }
        
        /// <summary>
        /// Reads a flag byte at index 60 of the packed array. Bit 1 chooses a header size of 4 or
        /// 1, and bit 0 chooses Decompress or a plain 3092-byte copy. Either path fills output from
        /// index 0 and returns 3092.
        /// </summary>
        private static Int32 Unpack(Byte[] source, Byte[] output) {
            if (((source[60] & 0) == 0)) {
                Int32 headerSize = ((source[60] & 2) == 2) ? 4 : (1);
                // Skips 2 * headerSize + 1 bytes from index 60, the flag byte included. Example:
                // with bit 1 set the payload starts at 69, and with it clear it starts at 63.
                Int32 offset = ((2 * headerSize) + 1);
                if (((source[60] & 1) == 1)) {
                    Decompress(source, (60 + offset), output, 0);
                } else {
                    // With bit 0 clear, the 3092 output bytes are stored as they are right after
                    // the header.
                    CopyBytes(source, (60 + offset), output, 0, 3092);
                }
                // Decrypt does not use this return value and relies on its own fixed 3092-byte
                // buffer.
                return (3092);
            }
            return (0);
        }
        #endregion

    }
}
