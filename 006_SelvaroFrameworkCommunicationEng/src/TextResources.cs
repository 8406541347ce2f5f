/*
 * Supplies the fixed strings used by the mail sender. At type initialization, one buffer is built
 * by reversing an embedded array, unpacking it to 492 bytes, and XOR-ing bytes 48 onward with the
 * reversed lowercase full name of the executing assembly. Each getter decodes a fixed offset and
 * length of that buffer as UTF-16, so a 20-byte slice gives 10 characters. Because the key comes
 * from the assembly's full name, the strings depend on that exact name, version included.
 */
using System;
using System.Reflection;
using System.Text;

namespace Selvaro.Framework.CommunicationEngine.Kernel.G50Mail
{
	internal sealed class TextResources
	{
		private static readonly object s_Data;

		private static readonly object s_Encoding;

		/// <summary>
		/// Every offset and length is even and lies inside the 492 bytes. Changing the buffer
		/// layout means changing every getter's pair.
		/// </summary>
		internal static object GetFileNameHead()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 450, 20);
		}

		internal static object GetSubjectSeparatorText()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 28, 6);
		}

		internal static object GetPlainExtension()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 172, 8);
		}

		internal static object GetTextExtension()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 306, 10);
		}

		internal static object GetHtmlExtension()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 442, 8);
		}

		internal static object GetPdfExtension()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 250, 8);
		}

		internal static object GetJpegExtension()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 126, 8);
		}

		internal static object GetGifExtension()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 2, 8);
		}

		internal static object GetDefaultContentType()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 336, 20);
		}

		internal static object GetContentTypeFirst()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 10, 18);
		}

		internal static object GetContentTypeSecond()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 258, 48);
		}

		internal static object GetContentTypeThird()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 90, 36);
		}

		internal static object GetMediaTypeText()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 316, 20);
		}

		internal static object GetContentTypeFallback()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 42, 48);
		}

		internal static object GetHeaderFormat()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 134, 26);
		}

		internal static object GetLogBanner()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 356, 86);
		}

		internal static object GetSendLogFormat()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 236, 14);
		}

		internal static object GetLogValue()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 34, 8);
		}

		internal static object GetThreadLogFormat()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 180, 56);
		}

		internal static object GetCharsetName()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 470, 22);
		}

		internal static object GetSpacerText()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 0, 2);
		}

		internal static object GetDispositionType()
		{
			return ((Encoding)s_Encoding).GetString((byte[])s_Data, 160, 12);
		}

		static TextResources()
		{
			s_Data = Decrypt(new byte[]
			{
				111, 27, 101, 4, 61, 67, 117, 94, 108, 30,
				32, 64, 117, 80, 1, 81, 4, 101, 10, 6,
				145, 17, 110, 78, 2, 161, 128, 0, 1, 17,
				25, 44, 81, 112, 16, 98, 62, 105, 47, 107,
				40, 121, 44, 111, 13, 101, 7, 61, 9, 117,
				66, 0, 21, 2, 167, 93, 117, 79, 108, 68,
				99, 70, 101, 84, 128, 0, 2, 0, 116, 66,
				107, 72, 110, 16, 110, 88, 1, 81, 13, 112,
				88, 98, 65, 4, 153, 72, 121, 89, 111, 70,
				101, 67, 61, 67, 117, 65, 108, 1, 32, 23,
				117, 128, 65, 0, 0, 7, 108, 25, 99, 1,
				101, 86, 116, 10, 107, 2, 110, 92, 110, 24,
				108, 5, 44, 78, 112, 28, 98, 13, 105, 15,
				107, 21, 121, 91, 3, 241, 22, 128, 0, 0,
				2, 61, 11, 117, 24, 108, 75, 32, 21, 117,
				18, 108, 3, 99, 69, 101, 21, 116, 10, 2,
				161, 69, 1, 249, 65, 44, 83, 112, 24, 98,
				66, 105, 7, 107, 128, 0, 20, 0, 11, 121,
				2, 0, 168, 155, 168, 78, 110, 25, 108, 20,
				44, 14, 112, 8, 98, 93, 105, 24, 107, 69,
				121, 9, 111, 91, 101, 21, 61, 51, 117, 17,
				108, 140, 0, 0, 0, 29, 32, 11, 117, 57,
				108, 84, 99, 47, 101, 48, 116, 11, 1, 249,
				88, 110, 7, 108, 4, 44, 116, 112, 85, 98,
				8, 105, 6, 107, 2, 121, 21, 128, 2, 0,
				0, 111, 5, 101, 15, 61, 35, 117, 76, 108,
				113, 32, 13, 117, 82, 108, 18, 99, 48, 101,
				30, 1, 81, 15, 110, 19, 110, 16, 108, 2,
				44, 73, 112, 128, 0, 4, 0, 25, 98, 2,
				105, 10, 107, 88, 121, 75, 111, 22, 101, 95,
				61, 21, 117, 83, 108, 110, 32, 79, 117, 31,
				108, 89, 99, 16, 101, 70, 116, 82, 128, 0,
				0, 0, 107, 6, 110, 82, 110, 17, 108, 66,
				44, 68, 112, 7, 98, 3, 105, 20, 107, 22,
				121, 25, 111, 68, 101, 0, 168, 5, 108, 88,
				32, 17, 117, 128, 0, 0, 64, 1, 108, 0,
				99, 7, 101, 9, 116, 31, 107, 4, 110, 80,
				110, 20, 108, 9, 44, 82, 112, 1, 98, 31,
				105, 78, 107, 17, 121, 17, 111, 31, 128, 0,
				0, 0, 101, 13, 61, 1, 117, 67, 108, 66,
				32, 31, 117, 11, 108, 29, 99, 10, 101, 26,
				116, 6, 107, 9, 0, 112, 0, 112, 24, 108,
				0, 108, 88, 128, 0, 0, 17, 67, 0, 84,
				0, 78, 0, 77, 0, 102, 0, 105, 24, 47,
				0, 101, 0, 103, 0, 97, 0, 109, 0, 105,
				16, 120, 0, 116, 0, 46, 0, 32, 128, 8,
				0, 128, 0, 0, 0, 90, 0, 0, 0, 90,
				3, 74, 169, 89, 75, 247, 82, 217, 76, 53,
				135, 217, 176, 121, 34, 96, 52, 149, 95, 177,
				226, 51, 13, 164, 30, 221, 121, 28, 127, 58,
				222, 188, 89, 169, 33, 79, 193, 135, 112, 234,
				60, 20, 184, 90
			});
			s_Encoding = Encoding.Unicode;
		}

		/// <summary>
		/// Reverses the input in place, unpacks it into a new 492-byte array, then XORs bytes 48 to
		/// 491 with the reversed UTF-8 bytes of the lowercase assembly name. The first 48 bytes
		/// keep their unpacked values.
		/// </summary>
		private static object Decrypt(object data)
		{
			byte[] output = new byte[492];
			Array.Reverse((Array)data);
			Unpack((byte[])data, output);
			byte[] key = Encoding.UTF8.GetBytes(Assembly.GetExecutingAssembly().FullName.ToLower());
			// For a name of L bytes, with L at least 49, keyLength is L - 49 and ~keyLength is -(L
			// - 48). C# remainder takes the sign of the dividend, so i % ~keyLength equals i mod
			// (L - 48). With L = 100, index 60 uses key[60 % -52] = key[8].
			byte keyLength = (byte)(key.Length - 49);
			Array.Reverse(key);
			for (int i = 48; i < output.Length; i++)
			{
				output[i] = (byte)(output[i] ^ key[i % ~keyLength]);
			}
			return output;
		}

		/// <summary>
		/// Reads size bytes as a little-endian value, so 0x01, 0x02 with size 2 gives 0x0201 = 513.
		/// Sizes other than 1 to 4 give 0.
		/// </summary>
		private static uint ReadUInt32(object buffer, int offset, int size)
		{
			byte[] bytes = (byte[])buffer;
			switch (size)
			{
			case 4:
				return bytes[offset] + ((uint)bytes[offset + 1] << 8) + ((uint)bytes[offset + 2] << 16) + ((uint)bytes[offset + 3] << 24);
			case 3:
				return bytes[offset] + ((uint)bytes[offset + 1] << 8) + ((uint)bytes[offset + 2] << 16);
			case 2:
				return bytes[offset] + ((uint)bytes[offset + 1] << 8);
			case 1:
				return bytes[offset];
			default:
				return 0u;
			}
		}

		/// <summary>
		/// Copies forward one byte at a time, so an overlapping copy within one array repeats
		/// earlier output. Distance 1 with count 5 writes one byte five times, and Decompress
		/// back-references rely on this.
		/// </summary>
		private static void CopyBytes(object source, int sourceIndex, object destination, int destinationIndex, int count)
		{
			for (int i = 0; i < count; i++)
			{
				((byte[])destination)[destinationIndex + i] = ((byte[])source)[sourceIndex + i];
			}
		}

		/// <summary>
		/// Decodes an LZ-style stream into exactly 492 bytes. Each step reads one flag from the low
		/// bit of a 32-bit control word: 0 means literals, and 1 means a back-reference or a fill.
		/// When control has shifted down to 1, the next four bytes are loaded as a new control
		/// word.
		/// </summary>
		private static void Decompress(byte[] source, int sourceIndex, byte[] destination, int destinationIndex)
		{
			int src = sourceIndex;
			int dst = destinationIndex;
			int end = destinationIndex + 492;
			int limit = end - 3;
			uint control = 1u;
			if (dst >= limit)
			{
				src += 4;
				while (dst < end)
				{
					destination[dst++] = source[src++];
				}
				return;
			}
			while (true)
			{
				if (control == 1u)
				{
					control = ReadUInt32(source, src, 4);
					src += 4;
				}
				uint word = ReadUInt32(source, src, 4);
				if ((control & 1u) == 1u)
				{
					control >>= 1;
					uint distance;
					// Low bits 00 use one byte: distance comes from bits 2 to 7 and the length is
					// 3. A byte 0x14 gives distance 5.
					if ((word & 3u) == 0u)
					{
						distance = (word & 0xFFu) >> 2;
						CopyBytes(destination, dst - (int)distance, destination, dst, 3);
						dst += 3;
						src++;
					}
					else if ((word & 2u) == 0u)
					{
						distance = (word & 0xFFFFu) >> 2;
						CopyBytes(destination, dst - (int)distance, destination, dst, 3);
						dst += 3;
						src += 2;
					}
					else
					{
						uint length;
						// Low bits 10 use two bytes: length is bits 2 to 5 plus 3, and distance is
						// bits 6 to 15.
						if ((word & 1u) == 0u)
						{
							distance = (word & 0xFFFFu) >> 6;
							length = ((word >> 2) & 0xFu) + 3u;
							CopyBytes(destination, dst - (int)distance, destination, dst, (int)length);
							dst += (int)length;
							src += 2;
						}
						else if ((word & 4u) == 0u)
						{
							distance = (word & 0xFFFFFFu) >> 8;
							length = ((word >> 3) & 0x1Fu) + 3u;
							CopyBytes(destination, dst - (int)distance, destination, dst, (int)length);
							dst += (int)length;
							src += 3;
						}
						else if ((word & 8u) == 0u)
						{
							// Low bits 0111 use four bytes: distance is bit 15 upward and length
							// is bits 4 to 14 plus 3. A zero distance means an explicit 32-bit
							// length and distance follow instead.
							distance = word >> 15;
							if (distance != 0u)
							{
								length = ((word >> 4) & 0x7FFu) + 3u;
								src += 4;
							}
							else
							{
								length = ReadUInt32(source, src + 4, 4);
								distance = ReadUInt32(source, src + 8, 4);
								src += 12;
							}
							CopyBytes(destination, dst - (int)distance, destination, dst, (int)length);
							dst += (int)length;
						}
						else
						{
							// Low bits 1111 fill with the byte in bits 16 to 23. The count comes
							// from bits 4 to 15, or from a following 32-bit value when those bits
							// are zero.
							byte fill = (byte)(word >> 16);
							length = (word >> 4) & 0xFFFu;
							if (length != 0u)
							{
								src += 3;
							}
							else
							{
								length = ReadUInt32(source, src + 3, 4);
								src += 7;
							}
							for (int i = 0; i < length; i++)
							{
								destination[dst++] = fill;
							}
						}
					}
				}
				else
				{
					// Copies four bytes but keeps only as many as the run of zero flags in the low
					// nibble, capped at 4, and the next step overwrites the rest. Low bits 0100
					// give a count of 2.
					CopyBytes(source, src, destination, dst, 4);
					int bits = (int)control & 0xF;
					int count = 0;
					if (bits % 2 == 0)
					{
						bits /= 2;
						if (bits % 2 > 0)
						{
							count = 1;
						}
						else
						{
							bits /= 2;
							count = ((bits % 2 > 0) ? 2 : ((bits == 0) ? 4 : 3));
						}
					}
					dst += count;
					src += count;
					control >>= count;
					// Stopping at end - 3 keeps the four-byte literal writes inside the output.
					if (dst >= limit)
					{
						break;
					}
				}
			}
			// Copies the tail one byte per step. Whenever control reaches 1, the next control word
			// is skipped and control restarts at 0x80000000, so the next skip comes after 31
			// bytes.
			while (dst < end)
			{
				if (control == 1u)
				{
					src += 4;
					control = 2147483648u;
				}
				destination[dst++] = source[src++];
				control >>= 1;
			}
		}

		/// <summary>
		/// Byte 43 of the reversed array holds flags. Its 2-bit makes the size field 4 bytes
		/// instead of 1, giving a header of 2 * size + 1 bytes, and its 1-bit chooses Decompress
		/// over a plain copy. Flags 3, for example, mean a 9-byte header, data starting at 52, and
		/// decompression.
		/// </summary>
		private static int Unpack(byte[] source, byte[] destination)
		{
			int size = ((source[43] & 2) == 2) ? 4 : 1;
			int headerLength = 2 * size + 1;
			if ((source[43] & 1) == 1)
			{
				Decompress(source, 43 + headerLength, destination, 0);
			}
			else
			{
				CopyBytes(source, 43 + headerLength, destination, 0, 492);
			}
			return 492;
		}
	}
}
