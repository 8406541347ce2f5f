/*
 * Holds a set of message and XML tag name strings as one encoded byte table, which the static
 * constructor turns into a 236-byte buffer once per type load. Decoding reverses the table and
 * reads a flag byte to either decompress or copy the payload. It then XORs every byte from offset
 * 40 onward with the lower-cased assembly full name. Each getter reads a fixed byte range of that
 * buffer as UTF-16 text, so offsets and lengths must stay even and within 236 bytes. Because the
 * XOR key is the assembly identity, changing the assembly's name or version changes the decoded
 * text.
 */
using System;
using System.Reflection;
using System.Text;

namespace Selvaro.Framework.TG_2000.Xml
{
    /// <summary>
    /// 符号化された文字列リソース.
    /// </summary>
    internal sealed class ResourceStrings
    {
        /// <summary>
        /// Stored as object and cast at each use, so the getters rely on the static constructor
        /// having put a byte array here and an Encoding in textEncoding.
        /// </summary>
        private static readonly object encodedData;
        private static readonly object textEncoding;

        static ResourceStrings()
        {
            encodedData = Decode(new byte[]
            {
                112, 17, 114, 7, 110, 12, 100, 37, 99, 11, 105, 8, 109, 23, 48, 118,
                103, 26, 61, 0, 101, 14, 111, 16, 121, 12, 107, 0, 105, 2, 98, 60,
                112, 84, 44, 30, 97, 29, 116, 5, 101, 11, 61, 55, 114, 1, 116, 2,
                117, 6, 32, 72, 49, 71, 48, 77, 51, 90, 46, 120, 13, 108, 95, 48,
                67, 21, 14, 21, 110, 33, 68, 62, 61, 103, 62, 37, 17, 233, 101, 40,
                105, 46, 110, 49, 108, 9, 120, 66, 53, 8, 110, 94, 110, 0, 107, 61,
                116, 29, 101, 5, 99, 12, 108, 49, 117, 4, 32, 66, 108, 4, 114, 16,
                117, 12, 110, 94, 101, 28, 117, 61, 92, 119, 83, 121, 28, 86, 46, 92,
                46, 95, 52, 91, 49, 83, 94, 35, 59, 100, 41, 50, 19, 167, 44, 56,
                114, 34, 112, 61, 114, 16, 110, 23, 100, 6, 99, 13, 105, 9, 109, 42,
                48, 80, 103, 10, 61, 1, 101, 40, 111, 0, 121, 11, 107, 6, 105, 8,
                98, 28, 112, 67, 44, 2, 97, 59, 116, 1, 101, 29, 61, 12, 114, 57,
                116, 8, 117, 13, 0, 101, 0, 83, 0, 116, 0, 110, 0, 101, 0, 100,
                0, 105, 0, 99, 0, 110, 0, 73, 48, 2, 48, 89, 48, 103, 48, 252,
                48, 233, 48, 168, 48, 108, 48, 91, 103, 31, 78, 136, 0, 0, 0, 185,
                0, 0, 0, 185, 2, 37, 199, 75, 169, 249, 114, 12, 102, 171, 178, 152,
                153, 191, 115, 186, 187, 73, 229, 137, 109, 40, 76, 22, 48, 203, 184, 89,
                156, 190, 83, 2, 159, 206, 154, 8, 101, 152, 42, 125, 156, 90, 20, 202,
                48, 21, 229, 56, 18, 41, 206, 206, 248, 208, 130, 164, 45, 45
            });
            textEncoding = Encoding.Unicode;
        }

        /// <summary>
        /// ルートタグ名.
        /// </summary>
        internal static string GetRootTagName()
        {
            // Offsets and lengths count bytes of UTF-16 little-endian text, so 28 bytes starting
            // at byte 176 yield 14 characters.
            return ((Encoding)textEncoding).GetString((byte[])encodedData, 176, 28);
        }

        /// <summary>
        /// インシデント発報リストのタグ名.
        /// </summary>
        internal static string GetListTagName()
        {
            return ((Encoding)textEncoding).GetString((byte[])encodedData, 20, 32);
        }

        /// <summary>
        /// インシデント発報レコードのタグ名.
        /// </summary>
        internal static string GetRecordTagName()
        {
            return ((Encoding)textEncoding).GetString((byte[])encodedData, 116, 36);
        }

        /// <summary>
        /// 引数NULL時のメッセージ.
        /// </summary>
        internal static string GetArgumentNullMessage()
        {
            return ((Encoding)textEncoding).GetString((byte[])encodedData, 88, 28);
        }

        /// <summary>
        /// 不正フォーマット時のメッセージ.
        /// </summary>
        internal static string GetInvalidFormatMessage()
        {
            return ((Encoding)textEncoding).GetString((byte[])encodedData, 152, 24);
        }

        /// <summary>
        /// 内部エラー時のメッセージ.
        /// </summary>
        internal static string GetInternalErrorMessage()
        {
            return ((Encoding)textEncoding).GetString((byte[])encodedData, 0, 20);
        }

        /// <summary>
        /// Reverses the caller's array in place before unpacking, so the header positions Unpack
        /// uses refer to the reversed order.
        /// </summary>
        private static object Decode(object source)
        {
            var result = new byte[236];
            Array.Reverse((Array)source);
            Unpack((byte[])source, result);

            byte[] assemblyName = Encoding.UTF8.GetBytes(Assembly.GetExecutingAssembly().FullName.ToLower());
            byte nameLength = (byte)(assemblyName.Length - 4);

            for (int i = 40; i < result.Length; i++)
            {
                // ~nameLength equals -(nameLength+1), and C# % takes the sign of the dividend, so
                // the key index cycles through 0..nameLength. For a 60-byte name, nameLength is 56
                // and i=100 uses key byte 100 % 57 = 43. Bytes below 40 are left as unpacked.
                result[i] = (byte)(result[i] ^ assemblyName[i % ~nameLength]);
            }

            return result;
        }

        /// <summary>
        /// Assembles count bytes in little-endian order, so bytes 0x01, 0x02 with count 2 give
        /// 0x0201 = 513. Any count outside 1 to 4 returns 0.
        /// </summary>
        private static uint ReadUInt32(byte[] src, int pos, int count)
        {
            switch (count)
            {
                case 4:
                    return src[pos]
                        + ((uint)src[pos + 1] << 8)
                        + ((uint)src[pos + 2] << 16)
                        + ((uint)src[pos + 3] << 24);
                case 3:
                    return src[pos]
                        + ((uint)src[pos + 1] << 8)
                        + ((uint)src[pos + 2] << 16);
                case 2:
                    return src[pos]
                        + ((uint)src[pos + 1] << 8);
                case 1:
                    return src[pos];
            }
            return 0u;
        }

        /// <summary>
        /// Copies one byte at a time in forward order, which lets a back-reference overlap its own
        /// output: distance 1 with length 5 repeats the previous byte five times.
        /// </summary>
        private static void CopyBytes(byte[] src, int srcPos, byte[] dst, int dstPos, int length)
        {
            for (int i = 0; i < length; i++)
            {
                dst[dstPos + i] = src[srcPos + i];
            }
        }

        /// <summary>
        /// Expands a compressed stream into exactly 236 bytes starting at position. It is driven by
        /// 32-bit control words whose low bit says whether the next step is a literal or a
        /// back-reference. A control value of 1 means the current word is used up and a new one is
        /// read.
        /// </summary>
        private static void Decompress(byte[] src, int offset, byte[] dst, int position)
        {
            int srcPos = offset;
            int dstPos = position;
            int dstEnd = position + 236;
            int dstLimit = dstEnd - 3;
            uint control = 1u;

            if (dstPos >= dstLimit)
            {
                srcPos += 4;
                while (dstPos < dstEnd)
                {
                    dst[dstPos++] = src[srcPos++];
                }
                return;
            }

            while (true)
            {
                if (control == 1u)
                {
                    control = ReadUInt32(src, srcPos, 4);
                    srcPos += 4;
                }

                uint word = ReadUInt32(src, srcPos, 4);

                if ((control & 1u) == 1u)
                {
                    control >>= 1;
                    uint distance;
                    uint length;

                    // The low bits of the next four source bytes choose the token form. 00 is a
                    // one-byte token with a 6-bit distance and length 3; for example, low byte 20
                    // gives distance 5. Then 01 and 10 take two bytes, x11 with bit 2 clear takes
                    // three, bit 3 clear takes four or twelve, and all four bits set is a fill
                    // run.
                    if ((word & 3u) == 0u)
                    {
                        distance = (word & 255u) >> 2;
                        CopyBytes(dst, dstPos - (int)distance, dst, dstPos, 3);
                        dstPos += 3;
                        srcPos++;
                    }
                    else if ((word & 2u) == 0u)
                    {
                        distance = (word & 65535u) >> 2;
                        CopyBytes(dst, dstPos - (int)distance, dst, dstPos, 3);
                        dstPos += 3;
                        srcPos += 2;
                    }
                    else if ((word & 1u) == 0u)
                    {
                        distance = (word & 65535u) >> 6;
                        length = ((word >> 2) & 15u) + 3u;
                        CopyBytes(dst, dstPos - (int)distance, dst, dstPos, (int)length);
                        dstPos += (int)length;
                        srcPos += 2;
                    }
                    else if ((word & 4u) == 0u)
                    {
                        distance = (word & 16777215u) >> 8;
                        length = ((word >> 3) & 31u) + 3u;
                        CopyBytes(dst, dstPos - (int)distance, dst, dstPos, (int)length);
                        dstPos += (int)length;
                        srcPos += 3;
                    }
                    else if ((word & 8u) == 0u)
                    {
                        distance = word >> 15;
                        // A zero distance in the four-byte form marks an extended token whose
                        // length and distance follow as two full 32-bit values, 12 source bytes in
                        // all.
                        if (distance != 0u)
                        {
                            length = ((word >> 4) & 2047u) + 3u;
                            srcPos += 4;
                        }
                        else
                        {
                            length = ReadUInt32(src, srcPos + 4, 4);
                            distance = ReadUInt32(src, srcPos + 8, 4);
                            srcPos += 12;
                        }
                        CopyBytes(dst, dstPos - (int)distance, dst, dstPos, (int)length);
                        dstPos += (int)length;
                    }
                    else
                    {
                        // The run repeats one byte taken from bits 16 to 23. A zero 12-bit length
                        // means the real length follows as a 32-bit value, consuming 7 source
                        // bytes instead of 3.
                        byte fill = (byte)(word >> 16);
                        length = (word >> 4) & 4095u;
                        if (length != 0u)
                        {
                            srcPos += 3;
                        }
                        else
                        {
                            length = ReadUInt32(src, srcPos + 3, 4);
                            srcPos += 7;
                        }

                        for (int i = 0; i < length; i++)
                        {
                            dst[dstPos++] = fill;
                        }
                    }
                }
                else
                {
                    // Four bytes are copied at once but only advance of them are kept; later steps
                    // overwrite the rest.
                    CopyBytes(src, srcPos, dst, dstPos, 4);

                    // advance counts the consecutive zero (literal) bits in the control word, up
                    // to four. For low nibble 0100, bit 1 is clear and bit 2 is set, so two
                    // literals are taken and control shifts by two.
                    int flags = (int)control & 15;
                    int advance = 0;

                    if (flags % 2 == 0)
                    {
                        flags /= 2;
                        if (flags % 2 > 0)
                        {
                            advance = 1;
                        }
                        else
                        {
                            flags /= 2;
                            advance = (flags % 2 > 0) ? 2
                                : (flags == 0) ? 4
                                : 3;
                        }
                    }

                    dstPos += advance;
                    srcPos += advance;
                    control >>= advance;

                    // Leaves the fast path three bytes before the end so the four-byte literal
                    // copy cannot run past dstEnd; the remaining bytes are copied one at a time
                    // below.
                    if (dstPos >= dstLimit)
                    {
                        break;
                    }
                }
            }

            while (dstPos < dstEnd)
            {
                if (control == 1u)
                {
                    srcPos += 4;
                    // Reaching the sentinel in the tail means a control word sits in the stream,
                    // so it is skipped. Setting 2^31 makes the sentinel reappear after 31 more
                    // single-byte shifts.
                    control = 2147483648u;
                }

                if (1 > position + 236 - dstPos)
                {
                    return;
                }

                dst[dstPos++] = src[srcPos++];
                control >>= 1;
            }
        }

        /// <summary>
        /// Reads the flag byte at index 57 of the reversed table. Bit 1 selects a 4-byte or 1-byte
        /// header, so the payload starts at 57+9 or 57+3. Bit 0 chooses between decompressing and a
        /// raw 236-byte copy.
        /// </summary>
        private static int Unpack(byte[] src, byte[] dst)
        {
            if ((src[57] & 0) == 0)
            {
                int headerSize = (src[57] & 2) == 2 ? 4 : 1;
                int dataOffset = 2 * headerSize + 1;

                if ((src[57] & 1) == 1)
                {
                    Decompress(src, 57 + dataOffset, dst, 0);
                }
                else
                {
                    CopyBytes(src, 57 + dataOffset, dst, 0, 236);
                }

                return 236;
            }
            return 0;
        }
    }
}
