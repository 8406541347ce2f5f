/*
 * Holds two built-in message strings as a packed byte table and rebuilds them once, when the class
 * is first used. The static initializer of _data reverses the table and unpacks 72 bytes with
 * SignNameUnZip and Decompress, a back-reference and run-length scheme read through ReadUInt32 and
 * CopyBytes. It then XORs the tail of the buffer with the executing assembly's name.
 * GetFirstString and GetSecondString read fixed UTF-16 slices of that buffer.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;

namespace Selvaro.Framework.CommunicationEngine.Kernel.G50Mail
{
    internal sealed class StringResources
    {
        #region 异常信息

        //16进制压缩后数据
        private static readonly byte[] _data = DecodeData(new byte[] { 0x00, 0x6a, 0x37, 0x54, 0x45, 0x1f, 0x10, 0x71, 0x19, 0x33, 0x80, 0x00, 0x00, 0x00, 0x10, 0x1e, 0x45, 0xdb, 0x5c, 0x9a, 0x53, 0xd4, 0x55, 0xc0, 0x44, 0x9c, 0x5b, 0xc1, 0x21, 0xdc, 0xfe, 0x01, 0x30, 0xeb, 0x30, 0xfc, 0x30, 0xe1, 0x30, 0x93, 0x30, 0x5b, 0x30, 0x7e, 0x30, 0x80, 0x00, 0x00, 0x00, 0x44, 0x30, 0x66, 0x30, 0x4d, 0x30, 0x67, 0x30, 0x4c, 0x62, 0x10, 0x75, 0x1f, 0x30, 0x6e, 0x30, 0xc8, 0x30, 0xaf, 0x30, 0xa7, 0x30, 0xb8, 0x30, 0xd6, 0x30, 0xaa, 0x4f, 0xe1, 0x90, 0x1a, 0x80, 0x00, 0x00, 0x00, 0x1a, 0x1a, 0x01, 0x28, 0x0f, 0x2a, 0xca, 0x14, 0x2a, 0x06, 0xfe, 0xba, 0x44, 0x12, 0x79, 0xf5, 0xd7, 0xa9, 0x3b, 0xb7, 0xc4, 0xeb, 0x7a, 0xb6, 0xa5, 0x0b, 0xe4, 0x42, 0xf0, 0x3b, 0x79 });

        /// <summary>
        /// UTF-16 little-endian uses two bytes per character, so the 38-byte and 34-byte slices
        /// below are 19 and 17 characters; _data is declared first, so its initializer runs before
        /// this one, and DecodeData does not use _encoding.
        /// </summary>
        private static readonly Encoding _encoding = Encoding.Unicode;

        internal static string GetFirstString()
        {
            // Bytes 0 to 37 lie before offset 45, so this text does not depend on the
            // assembly-name XOR.
            return _encoding.GetString(_data, 0, 38);
        }

        internal static string GetSecondString()
        {
            // Bytes 38 to 71 run to the end of the buffer, and those from 45 on are XOR-masked, so
            // this text changes if the assembly's full name (name, version, culture or public key
            // token) changes.
            return _encoding.GetString(_data, 38, 34);
        }

        //解出数据
        private static byte[] DecodeData(byte[] by)
        {
            // Output size is fixed at 72, the same length Decompress and SignNameUnZip assume.
            byte[] dBy = new byte[72];
            // Reverses the input in place, so header offset 28 and all stream offsets refer to the
            // reversed order.
            Array.Reverse(by);
            SignNameUnZip(by, dBy);
            byte[] nameBytes = Encoding.UTF8.GetBytes(Assembly.GetExecutingAssembly().FullName.ToLower());
            // kk wraps modulo 256 as a byte; for non-negative i, i % ~kk equals i % (kk + 1)
            // because C# takes the sign of the dividend, so mask indices run 0 to kk.
            byte kk = (byte)(nameBytes.Length - 28);
            Array.Reverse(nameBytes);
            // Only bytes 45 to 71 are masked; bytes 0 to 44 come straight from unpacking.
            for (int i = 45; i < dBy.Length; i++)
            {
                dBy[i] = (byte)(dBy[i] ^ nameBytes[(i % (~kk))]);
            }
            return dBy;
        }

        //计算一个无符号整数
        private static UInt32 ReadUInt32(byte[] src, int ix, int len)
        {

            // Little-endian, so byte ix is the lowest; e.g. bytes 0x14, 0x01 with len 2 give
            // 0x0114, and lengths outside 1 to 4 give 0.
            if (len == 4)
            {
                return (UInt32)(src[ix] + (src[ix + 1] << 8) + (src[ix + 2] << 16) + (src[ix + 3] << 24));
            }
            if (len == 3)
            {
                return (UInt32)(src[ix] + (src[ix + 1] << 8) + (src[ix + 2] << 16));
            }
            if (len == 2)
            {
                return (UInt32)(src[ix] + (src[ix + 1] << 8));
            }
            if (len == 1)
            {
                return (UInt32)(src[ix]);

            }
            return 0;
        }

        //拷贝字节数据
        private static void CopyBytes(byte[] src, int ssx, byte[] dst, int dsx, int len)
        {
            // Copies forward one byte at a time, so an overlapping copy repeats earlier output;
            // e.g. distance 1 and len 3 writes the previous byte three times.
            for (int i = 0; i < len; i++)
            {
                dst[dsx + i] = src[ssx + i];
            }
        }

        //解压字节数据
        private static void Decompress(byte[] src, int ssx, byte[] dst, int dsx)
        {
            int six = ssx;
            int dix = dsx;
            // orgsz marks the end of the 72-byte output; once dix reaches rest4, three bytes
            // short, the main loop stops and the tail is copied as literals.
            int orgsz = dsx + 72;
            int rest4 = orgsz - 3;
            UInt32 flag = 0x00000001;
            if (dix >= rest4)
            {
                six += 4;
                while (dix < orgsz)
                {
                    dst[dix++] = src[six++];
                }
                return;
            }
            while (true)
            {
                // flag is a 32-bit control word consumed from its low bit; once it has shifted
                // down to 1 its bits are used up and the next word is loaded, so the top bit of
                // each word acts as an end marker.
                if (flag == 0x00000001)
                {

                    flag = ReadUInt32(src, six, 4);
                    six += 4;
                }
                // Peeks four bytes; each token below advances six only by its own encoded size.
                UInt32 v = ReadUInt32(src, six, 4);
                // A set control bit means a back-reference or run token, and the low bits of v
                // select its form.
                if ((flag & 0x00000001) == 0x00000001)
                {
                    flag = flag >> 1;
                    // A 1-byte token ending in 00 has its distance in bits 2 to 7 and length 3;
                    // e.g. v = 0x14 copies three bytes from five back.
                    if ((v & 0x00000003) == 0x00000000)
                    {
                        UInt32 rlen = (v & 0x000000FF) >> 2;
                        CopyBytes(dst, (int)(dix - rlen), dst, dix, 3);
                        dix += 3;
                        six++;
                        continue;
                    }
                    // A 2-byte token ending in 01 has its distance in bits 2 to 15 and length 3.
                    if ((v & 0x00000002) == 0x00000000)
                    {
                        UInt32 rlen = (v & 0x0000FFFF) >> 2;
                        CopyBytes(dst, (int)(dix - rlen), dst, dix, 3);
                        dix += 3;
                        six += 2;
                        continue;
                    }
                    // A 2-byte token ending in 10 has its distance in bits 6 to 15 and a length of
                    // 3 plus bits 2 to 5.
                    if ((v & 0x00000001) == 0x00000000)
                    {
                        UInt32 rlen = (v & 0x0000FFFF) >> 6;
                        UInt32 rsize = ((v & 0x0000003f) >> 2) + 3;
                        CopyBytes(dst, (int)(dix - rlen), dst, dix, (int)rsize);
                        dix += (int)rsize;
                        six += 2;
                        continue;
                    }
                    // A 3-byte token ending in 011 has its distance in bits 8 to 23 and a length
                    // of 3 plus bits 3 to 7.
                    if ((v & 0x00000004) == 0x00000000)
                    {
                        UInt32 rlen = (v & 0x00FFFFFF) >> 8;
                        UInt32 rsize = ((v & 0x000000ff) >> 3) + 3;
                        CopyBytes(dst, (int)(dix - rlen), dst, dix, (int)rsize);
                        dix += (int)rsize;
                        six += 3;
                        continue;

                    }
                    // A 4-byte token ending in 0111 has its distance from bit 15 and a length of 3
                    // plus bits 4 to 14; a zero distance means an explicit 32-bit length and
                    // distance follow, 12 bytes in all.
                    if ((v & 0x00000008) == 0x00000000)
                    {
                        UInt32 rsize;
                        UInt32 rlen = v >> 15;
                        if (rlen != 0)
                        {
                            rsize = ((v & 0x00007fff) >> 4) + 3;
                            six += 4;
                        }
                        else
                        {
                            rsize = ReadUInt32(src, six + 4, 4);
                            rlen = ReadUInt32(src, six + 8, 4);
                            six += 3 * 4;
                        }
                        CopyBytes(dst, (int)(dix - rlen), dst, dix, (int)rsize);
                        dix += (int)rsize;
                        continue;
                    }
                    {
                        // A token ending in 1111 is a run of the byte in bits 16 to 23, with its
                        // count in bits 4 to 15, or in a following 32-bit value when that field is
                        // zero.
                        byte chr = (byte)(v >> 16);
                        UInt32 len = (v & 0x0000ffff) >> 4;
                        if (len != 0)
                        {
                            six += 3;
                        }
                        else
                        {
                            len = ReadUInt32(src, six + 3, 4);
                            six += 7;
                        }
                        for (int i = 0; i < len; i++)
                        {
                            dst[dix++] = chr;
                        }
                        continue;
                    }
                }
                else
                {
                    // A clear bit means literals: four bytes are copied but only step of them are
                    // kept, step being the count of trailing zero bits in flag capped at 4 (e.g.
                    // low nibble 0100 gives 2), and later writes overwrite the rest.
                    CopyBytes(src, six, dst, dix, 4);
                    int sec = (int)flag & 15;
                    int step = 0;
                    if ((sec % 2) == 0)
                    {
                        sec /= 2;
                        if ((sec % 2) > 0)
                        {
                            step = 1;
                        }
                        else
                        {
                            sec /= 2;
                            if ((sec % 2) > 0)
                            {
                                step = 2;
                            }
                            else
                            {
                                if (sec == 0)
                                {
                                    step = 4;
                                }
                                else
                                {
                                    step = 3;
                                }
                            }
                        }
                    }
                    dix += step;
                    six += step;
                    flag = flag >> step;
                    // With dix below 69, the 4-byte literal copy ends at index 71 at most.
                    if (dix >= rest4)
                    {
                        break;
                    }
                }
            }
            // Each remaining byte is a literal; a spent control word is skipped and flag restarts
            // at 0x80000000, which lasts 31 shifts.
            while (dix < orgsz)
            {
                if (flag == 0x00000001)
                {
                    six += 4;
                    flag = 0x80000000;
                }
                if (1 > (dsx + 72 - dix))
                {
                    return;
                }
                dst[dix++] = src[six++];
                flag = flag >> 1;
            }
        }

        //字节数组解压
        private static int SignNameUnZip(byte[] src, byte[] dst)
        {

            // Byte 28 of the reversed input is a header: bit 1 picks a 9-byte or 3-byte header (2n
            // + 1), and bit 0 picks Decompress over a plain 72-byte copy.
            if ((src[28] & 0x00) == 0x00)
            {
                int n = ((src[28] & 0x02) == 0x02) ? 4 : 1;
                int step = 2 * n + 1;
                if ((src[28] & 0x01) == 0x01)
                {
                    Decompress(src, 28 + step, dst, 0);
                }
                else
                {
                    CopyBytes(src, 28 + step, dst, 0, 72);
                }
                // 0x48 is 72, the unpacked size.
                return 0x00000048;
            }
            return 0;
        }

        #endregion //异常信息
    }
}
