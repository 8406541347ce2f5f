/*
 * Defines the router's XML tag names and a table of nine UTF-16 text segments that is rebuilt once
 * when the class is first used. The static constructor reverses an embedded byte array, unpacks it
 * into 182 bytes, and XORs bytes 35 onward with the reversed, lower-cased UTF-8 full name of the
 * executing assembly. Unpacking either copies the bytes as stored or expands them with an LZ-style
 * scheme, depending on a flag byte. Each accessor then decodes one fixed byte range of the table,
 * so the text depends on the assembly's identity as well as on the embedded bytes.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Selvaro.Framework.TG_2000.Xml
{
    /// <summary>
    /// Definition of XML tags/attributes of router.
    /// </summary>
    public enum MnetRouterAttr
    {
        /// <summary>
        /// DA
        /// </summary>
        DA,
        /// <summary>
        /// CommandInterval
        /// </summary>
        CommandInterval,
        /// <summary>
        /// TimeOut
        /// </summary>
        TimeOut,
        /// <summary>
        /// Data
        /// </summary>
        Data,
        /// <summary>
        /// RcvData
        /// </summary>
        RcvData,
    }

    /// <summary>
    /// Both fields are typed as object and cast on every use. The nine ranges of the accessors lie
    /// end to end and cover bytes 0 to 181 of the table. Each call decodes a new string, and a
    /// range of n bytes yields n/2 characters, so offset 162 with length 20 gives 10.
    /// </summary>
    internal sealed class CompressedStringTable
    {
        private static readonly object table;
        private static readonly object textEncoding;
        internal static object GetSegmentAt162()
        {
            return ((Encoding)textEncoding).GetString((byte[])table, 162, 20);
        }
        internal static object GetSegmentAt96()
        {
            return ((Encoding)textEncoding).GetString((byte[])table, 96, 30);
        }
        internal static object GetSegmentAt126()
        {
            return ((Encoding)textEncoding).GetString((byte[])table, 126, 34);
        }
        internal static object GetSegmentAt72()
        {
            return ((Encoding)textEncoding).GetString((byte[])table, 72, 8);
        }
        internal static object GetSegmentAt160()
        {
            return ((Encoding)textEncoding).GetString((byte[])table, 160, 2);
        }
        internal static object GetSegmentAt80()
        {
            return ((Encoding)textEncoding).GetString((byte[])table, 80, 16);
        }
        internal static object GetSegmentAt44()
        {
            return ((Encoding)textEncoding).GetString((byte[])table, 44, 28);
        }
        internal static object GetSegmentAt20()
        {
            return ((Encoding)textEncoding).GetString((byte[])table, 20, 24);
        }
        internal static object GetSegmentAt0()
        {
            return ((Encoding)textEncoding).GetString((byte[])table, 0, 20);
        }
        static CompressedStringTable()
        {
            // The encoding must be assigned before any accessor runs. Both assignments complete
            // inside this static constructor, so callers always see it set.
            table = Decode(new byte[]{117, 6, 114, 4, 108, 88, 32, 5, 117, 13, 108, 59, 99, 31, 101, 28, 116, 1, 107, 40, 110, 23, 110, 17, 108, 30, 114, 128, 0, 0, 0, 28, 105, 12, 110, 88, 49, 124, 52, 87, 46, 94, 46, 80, 44, 77, 99, 24, 108, 27, 117, 49, 101, 73, 110, 0, 117, 26, 114, 44, 108, 88, 128, 0, 0, 0, 32, 3, 117, 11, 108, 37, 99, 15, 101, 23, 116, 14, 107, 8, 110, 80, 110, 26, 108, 47, 114, 7, 105, 10, 110, 83, 49, 99, 52, 19, 46, 128, 0, 0, 0, 16, 46, 17, 44, 0, 99, 85, 108, 84, 117, 82, 101, 29, 110, 69, 117, 84, 114, 65, 108, 12, 16, 114, 69, 59, 92, 14, 99, 7, 101, 21, 128, 0, 0, 0, 116, 26, 107, 11, 94, 113, 60, 98, 55, 59, 23, 244, 105, 35, 110, 112, 49, 118, 4, 49, 30, 105, 30, 86, 71, 67, 45, 13, 48, 76, 82, 128, 0, 0, 0, 23, 91, 87, 101, 135, 0, 76, 0, 77, 0, 88, 48, 2, 48, 89, 48, 103, 48, 252, 48, 233, 48, 168, 48, 108, 48, 91, 103, 31, 78, 136, 128, 0, 0, 0, 92, 92, 1, 225, 67, 116, 40, 132, 103, 123, 44, 7, 152, 223, 30, 207, 55, 187, 118, 6, 22, 211, 6, 177, 92, 185, 88, 214});
            textEncoding = Encoding.Unicode;
        }
        private static object Decode(object source)
        {
            var result = new byte[182];
            Array.Reverse((Array)source);
            Unpack((byte[])source, result);
            // The key is derived from the running assembly. Renaming or re-versioning the assembly
            // changes the full name and therefore every decoded byte past index 35.
            var nameBytes = Encoding.UTF8.GetBytes(Assembly.GetExecutingAssembly().FullName.ToLower());
            // For a full name of n bytes with n at least 21, modulus is n minus 21. This keeps
            // every key index between 0 and n minus 21.
            var modulus = (byte)(nameBytes.Length - 21);
            Array.Reverse(nameBytes);
            for (var index = 35; index < result.Length; index++)
            {
                // Here ~modulus is negative, and C# takes the sign of a remainder from the
                // dividend. For example, with modulus 10, ~modulus is -11, and 35 % -11 is 2, so
                // key bytes repeat with period modulus plus 1.
                result[index] = (byte)(result[index] ^ nameBytes[index % ~modulus]);
            }
            return result;
        }
        /// <summary>
        /// Reads count bytes starting at offset as a little-endian unsigned value. Any count other
        /// than 1 to 4 yields 0.
        /// </summary>
        private static uint ReadUInt(object buffer, int offset, int count)
        {
            switch (count)
            {
                case 4:
                    return (((byte[])buffer)[offset] + (uint)(((byte[])buffer)[offset + 1] << 8) + (uint)(((byte[])buffer)[offset + 2] << 16) + (uint)(((byte[])buffer)[offset + 3] << 24));
                case 3:
                    return (((byte[])buffer)[offset] + (uint)(((byte[])buffer)[offset + 1] << 8) + (uint)(((byte[])buffer)[offset + 2] << 16));
                case 2:
                    return (((byte[])buffer)[offset] + (uint)(((byte[])buffer)[offset + 1] << 8));
                case 1:
                    return ((byte[])buffer)[offset];
            }

            return 0;
        }
        /// <summary>
        /// Copies forward one byte at a time. When source and target are the same array and the
        /// distance is smaller than count, bytes written earlier in the loop are read again. This
        /// lets a back-reference repeat a short pattern, as run-length data needs.
        /// </summary>
        private static void CopyBytes(object source, int sourceOffset, object target, int targetOffset, int count)
        {
            for (var index = 0; index < count; index++)
            {
                ((byte[])target)[targetOffset + index] = ((byte[])source)[sourceOffset + index];
            }
        }
        /// <summary>
        /// Produces exactly 182 bytes. Each bit of a 32-bit control word, taken from the low end,
        /// marks the next item as a literal (0) or a back-reference or fill (1). The topmost 1 bit
        /// acts as a sentinel, so control equal to 1 means the word is used up.
        /// </summary>
        private static void Decompress(byte[] source, int sourceOffset, byte[] target, int targetOffset)
        {
            var sourceIndex = sourceOffset;
            var targetIndex = targetOffset;
            var targetEnd = targetOffset + 182;
            var fastLimit = targetEnd - 3;
            uint control = 1;
            if (targetIndex >= fastLimit)
            {
                sourceIndex += 4;
                while (targetIndex < targetEnd)
                {
                    target[targetIndex++] = source[sourceIndex++];
                }

                return;
            }
            while (true)
            {
                if (control == 1)
                {
                    control = ReadUInt(source, sourceIndex, 4);
                    sourceIndex += 4;
                }
                // Reads up to four bytes ahead of the current item. Only the low bits that the
                // selected case needs are used, and sourceIndex advances by that case's real size.
                var word = ReadUInt(source, sourceIndex, 4);
                if ((control & 1) == 1)
                {
                    control >>= 1;
                    uint distance;
                    // Low bits 00 mean a one-byte item holding a distance in bits 2 to 7 and a
                    // fixed length of 3.
                    if ((word & 3) == 0)
                    {
                        distance = (word & 255) >> 2;
                        CopyBytes(target, targetIndex - (int)distance, target, targetIndex, 3);
                        targetIndex += 3;
                        sourceIndex++;
                    }
                    else if ((word & 2) == 0)
                    {
                        distance = (word & 65535) >> 2;
                        CopyBytes(target, targetIndex - (int)distance, target, targetIndex, 3);
                        targetIndex += 3;
                        sourceIndex += 2;
                    }
                    else
                    {
                        uint length;
                        // Low bits 10 mean a two-byte item holding a distance in bits 6 to 15 and
                        // a length of bits 2 to 5 plus 3.
                        if ((word & 1) == 0)
                        {
                            distance = (word & 65535) >> 6;
                            length = ((word >> 2 & 15) + 3);
                            CopyBytes(target, targetIndex - (int)distance, target, targetIndex, (int)length);
                            targetIndex += (int)length;
                            sourceIndex += 2;
                        }
                        else if ((word & 4) == 0)
                        {
                            distance = (word & 16777215) >> 8;
                            length = ((word >> 3 & 31) + 3);
                            CopyBytes(target, targetIndex - (int)distance, target, targetIndex, (int)length);
                            targetIndex += (int)length;
                            sourceIndex += 3;
                        }
                        else if ((word & 8) == 0)
                        {
                            distance = (word >> 15);
                            // A zero distance is an escape. In that case, a full 4-byte length and
                            // a 4-byte distance follow the 4-byte item, for 12 bytes in all.
                            if (distance != 0)
                            {
                                length = ((word >> 4 & 2047) + 3);
                                sourceIndex += 4;
                            }
                            else
                            {
                                length = ReadUInt(source, sourceIndex + 4, 4);
                                distance = ReadUInt(source, sourceIndex + 8, 4);
                                sourceIndex += 12;
                            }
                            CopyBytes(target, targetIndex - (int)distance, target, targetIndex, (int)length);
                            targetIndex += (int)length;
                        }
                        else
                        {
                            // Low bits 1111 mean a fill. The third byte is the value to repeat and
                            // bits 4 to 15 give the count. A count of 0 means a 4-byte count
                            // follows.
                            var fill = (byte)(word >> 16);
                            length = (word >> 4 & 4095);
                            if (length != 0)
                            {
                                sourceIndex += 3;
                            }
                            else
                            {
                                length = ReadUInt(source, sourceIndex + 3, 4);
                                sourceIndex += 7;
                            }
                            for (var index = 0; index < length; index++)
                            {
                                target[targetIndex++] = fill;
                            }
                        }
                    }
                }
                else
                {
                    // Always copies four bytes, although only step of them are kept. The extra
                    // bytes are overwritten by later output, and stopping below fastLimit keeps
                    // the write inside the buffer.
                    CopyBytes(source, sourceIndex, target, targetIndex, 4);
                    // step is the number of trailing zero bits in the control word, capped at 4,
                    // which is the length of the run of literals. For example, low bits 1000 give
                    // 8, then 4, then 2, so step is 3.
                    var bits = (int)control & 15;
                    var step = 0;
                    if (bits % 2 == 0)
                    {
                        bits /= 2;
                        if (bits % 2 > 0)
                        {
                            step = 1;
                        }
                        else
                        {
                            bits /= 2;
                            step = bits % 2 > 0 ? 2 : bits == 0 ? 4 : 3;
                        }
                    }
                    targetIndex += step;
                    sourceIndex += step;
                    control >>= step;
                    // fastLimit is 179. Once output reaches it, the remaining bytes are finished
                    // by the byte-wise loop below.
                    if (targetIndex >= fastLimit)
                    {
                        break;
                    }
                }
            }
            while (targetIndex < targetEnd)
            {
                // Control bits are only counted in this loop. On the sentinel, the next control
                // word is skipped, and 0x8000_0000 allows 31 more literals before the next skip.
                if (control == 1)
                {
                    sourceIndex += 4;
                    control = 0x8000_0000;
                }
                if (1 > (targetOffset + 182) - targetIndex)
                {
                    break;
                }
                target[targetIndex++] = source[sourceIndex++];
                control >>= 1;
            }
        }
        /// <summary>
        /// Reads a flag byte at index 25 of the reversed input. Bit 2 selects a field width of 4 or
        /// 1, which makes the header 9 or 3 bytes long. Bit 1 chooses between decompression and a
        /// plain 182-byte copy.
        /// </summary>
        private static int Unpack(byte[] source, byte[] target)
        {
            if ((source[25] & 0) == 0)
            {
                var width = (source[25] & 2) == 2 ? 4 : 1;
                var headerLength = (2 * width) + 1;
                if ((source[25] & 1) == 1)
                {
                    Decompress(source, 25 + headerLength, target, 0);
                }
                else
                {
                    CopyBytes(source, 25 + headerLength, target, 0, 182);
                }

                return 182;
            }
            return 0;
        }
    }
}
