/*
 * Holds the string constants used by XmlBase and XmlFactory in one embedded byte array, which the
 * static constructor turns into a 388-byte buffer; each getter reads a fixed byte range of that
 * buffer as UTF-16 text. Decrypt reverses the embedded array. Unpack then copies or LZ-expands its
 * payload into the buffer, and every byte after the first 40 is XORed with the lowercased full
 * name of the executing assembly. The packed data, the getter offsets and the assembly identity
 * therefore have to change together.
 */
using System;
using System.Reflection;
using System.Text;

namespace Selvaro.Framework.TG_2000.Xml {


  /// <summary>
  /// 内部で使用する文字列の定義
  /// </summary>
  internal sealed class ResourceStrings {

    /// <summary>
    /// Size of the buffer that Unpack fills; the getter ranges together end exactly here, the last
    /// one reading bytes 384 to 387.
    /// </summary>
    private const int DATA_LENGTH   = 388; //!< 展開後のデータ長
    /// <summary>
    /// Bytes 0 to 39 skip the XOR step in Decrypt, so the two getters reading inside this range
    /// (offsets 0 and 30) do not depend on the assembly name.
    /// </summary>
    private const int HEADER_LENGTH = 40;  //!< 変換対象外の先頭データ長

    /// <summary>
    /// Written once by the static constructor and only read afterwards; every getter slices this
    /// same array.
    /// </summary>
    private static readonly byte[]   s_Data;
    private static readonly Encoding s_Encoding;


    internal static string GetScTypeAttributeName() {
      // Offsets and lengths are byte counts, and Encoding.Unicode uses two bytes per character, so
      // this 4-byte slice yields a 2-character string; every range starts on an even offset.
      return s_Encoding.GetString( s_Data, 384, 4 );
    }


    internal static string GetXmlVersion() {
      return s_Encoding.GetString( s_Data, 116, 6 );
    }


    internal static string GetXmlEncoding() {
      return s_Encoding.GetString( s_Data, 30, 10 );
    }


    internal static string GetInitErrorMessage() {
      return s_Encoding.GetString( s_Data, 272, 60 );
    }


    internal static string GetRequestMethodName() {
      // Bytes 58 to 71 also form the range read by GetActionTagName, so those two getters share
      // bytes and that tag name is the tail of this text.
      return s_Encoding.GetString( s_Data, 40, 32 );
    }


    internal static string GetPathSuffix() {
      return s_Encoding.GetString( s_Data, 332, 2 );
    }


    internal static string GetConfigFileName() {
      return s_Encoding.GetString( s_Data, 230, 42 );
    }


    internal static string GetLoadErrorMessage() {
      return s_Encoding.GetString( s_Data, 164, 38 );
    }


    internal static string GetTagListXPath() {
      return s_Encoding.GetString( s_Data, 122, 42 );
    }


    internal static string GetAssemblyAttributeName() {
      return s_Encoding.GetString( s_Data, 92, 24 );
    }


    internal static string GetNameAttributeName() {
      return s_Encoding.GetString( s_Data, 202, 16 );
    }


    internal static string GetParseErrorMessage() {
      return s_Encoding.GetString( s_Data, 0, 30 );
    }


    internal static string GetRootTagName() {
      return s_Encoding.GetString( s_Data, 218, 12 );
    }


    internal static string GetActionTagName() {
      return s_Encoding.GetString( s_Data, 58, 14 );
    }


    internal static string GetGetActionText() {
      return s_Encoding.GetString( s_Data, 334, 20 );
    }


    internal static string GetSetActionText() {
      return s_Encoding.GetString( s_Data, 72, 20 );
    }


    internal static string GetCommandsTagName() {
      return s_Encoding.GetString( s_Data, 354, 30 );
    }


    /// <summary>
    /// Runs before the first getter call; both fields must be set before any getter reads them.
    /// </summary>
    static ResourceStrings() {
      s_Data = Decrypt( new byte[] {
        99, 8, 101, 60, 116, 128, 0, 0, 0, 29, 4, 201, 90, 110, 20, 76, 138, 46, 107, 0,
        121, 7, 3, 49, 12, 61, 15, 117, 24, 2, 33, 45, 99, 31, 101, 10, 116, 10, 107, 16,
        110, 76, 110, 16, 162, 8, 32, 0, 108, 62, 98, 24, 3, 185, 2, 121, 40, 95, 105, 85,
        49, 13, 57, 69, 18, 92, 53, 25, 118, 21, 17, 85, 53, 68, 147, 91, 140, 94, 149, 94,
        132, 0, 0, 0, 18, 14, 124, 23, 115, 89, 13, 107, 76, 33, 69, 15, 174, 2, 66, 106,
        148, 117, 68, 92, 170, 92, 198, 83, 204, 85, 193, 68, 185, 91, 207, 128, 0, 0, 0, 110,
        113, 110, 56, 108, 52, 34, 42, 64, 117, 0, 108, 14, 108, 13, 99, 69, 3, 49, 28, 107,
        4, 110, 127, 2, 33, 1, 98, 52, 105, 83, 107, 80, 121, 129, 0, 65, 0, 51, 111, 31,
        101, 11, 61, 5, 117, 15, 108, 3, 108, 57, 25, 154, 81, 110, 25, 1, 17, 42, 89, 97,
        91, 58, 73, 35, 95, 21, 85, 57, 88, 57, 128, 2, 32, 0, 44, 93, 92, 9, 92, 22,
        236, 215, 85, 6, 254, 194, 91, 11, 94, 214, 94, 209, 92, 205, 82, 185, 50, 249, 225, 72,
        121, 19, 111, 10, 101, 128, 0, 0, 0, 58, 61, 2, 117, 1, 108, 58, 108, 70, 99, 5,
        101, 22, 116, 6, 107, 17, 110, 92, 110, 7, 108, 25, 98, 11, 105, 10, 107, 3, 121, 26,
        128, 0, 0, 0, 111, 4, 101, 45, 61, 65, 117, 92, 108, 76, 108, 88, 136, 20, 116, 14,
        107, 43, 110, 68, 110, 25, 108, 14, 98, 1, 105, 6, 107, 22, 121, 128, 4, 0, 0, 7,
        111, 42, 136, 29, 117, 9, 108, 23, 108, 24, 99, 14, 101, 43, 116, 27, 107, 0, 110, 78,
        110, 17, 108, 2, 98, 13, 105, 14, 107, 8, 136, 0, 0, 0, 121, 27, 111, 40, 101, 26,
        61, 11, 117, 43, 108, 7, 108, 29, 99, 10, 101, 28, 116, 29, 107, 38, 0, 56, 0, 45,
        0, 70, 0, 84, 0, 128, 0, 0, 0, 85, 48, 2, 48, 89, 48, 103, 107, 99, 78, 13,
        48, 76, 91, 185, 81, 133, 48, 110, 48, 235, 48, 164, 48, 161, 48, 213, 91, 154, 138, 45,
        128, 0, 0, 0, 0, 0, 0, 196, 0, 0, 0, 196, 3, 187, 11, 69, 54, 171, 214, 65,
        107, 244, 6, 44, 196, 136, 134, 152, 23, 6, 211, 36, 253, 242, 134, 122, 154, 116, 58, 142,
        248, 14, 21, 154, 15 } );

      s_Encoding = Encoding.Unicode;
    }


    /// <summary>
    /// 文字列定義群の復号
    /// </summary>
    private static byte[] Decrypt( byte[] packed ) {
      byte[] buff   = new byte[ DATA_LENGTH ];
      // The literal is stored back to front, so it is reversed in place before Unpack reads its
      // flag byte at index 32.
      Array.Reverse( packed );
      Unpack( packed, buff );

      // The XOR key is the UTF-8 bytes of the lowercased assembly full name (name, version,
      // culture and public key token), so a rename, a new version or a different signing key
      // yields different strings.
      byte[] taskname = Encoding.UTF8.GetBytes( Assembly.GetExecutingAssembly().FullName.ToLower() );
      // The byte cast wraps modulo 256, so for names of 50 to 305 bytes the value is simply the
      // length minus 50.
      byte taskNameSize =  (byte)( taskname.Length - 50 );
      Array.Reverse( taskname );
      for( int i = HEADER_LENGTH; i < buff.Length; i++ ) {
        // ~taskNameSize becomes the int -(taskNameSize+1), and C# % takes the sign of the
        // dividend, so the index is i % (taskNameSize+1). With a 60-byte name, taskNameSize is 10
        // and the index cycles 0 to 10, which after the reversal are the last 11 bytes of the
        // name.
        buff[ i ] = (byte)( buff[ i ] ^ taskname[ i % ( ~taskNameSize ) ] );
      }

      return buff;
    }


    /// <summary>
    /// Assembles len bytes starting at pos as a little-endian unsigned value for len 1 to 4; any
    /// other len gives 0.
    /// </summary>
    private static uint ReadUInt( byte[] buffer, int pos, int len ) {
      switch( len ) {
        case 4:
          return buffer[ pos ] + ( (uint)buffer[ pos + 1 ] << 8 ) + ( (uint)buffer[ pos + 2 ] << 16 ) + ( (uint)buffer[ pos + 3 ] << 24 );
        case 3:
          return buffer[ pos ] + ( (uint)buffer[ pos + 1 ] << 8 ) + ( (uint)buffer[ pos + 2 ] << 16 );
        case 2:
          return buffer[ pos ] + ( (uint)buffer[ pos + 1 ] << 8 );
        case 1:
          return buffer[ pos ];
      }
      return 0;
    }


    /// <summary>
    /// Copies forward one byte at a time, so when source and target are the same array and the
    /// ranges overlap, bytes just written are read again; a distance of 1 with length 5 repeats the
    /// previous byte five times, which Decompress uses for repeated patterns.
    /// </summary>
    private static void CopyBytes( byte[] source, int sourceOffset, byte[] target, int targetOffset, int len ) {
      for( int index = 0; index < len; index++ ) {
        target[ targetOffset + index ] = source[ sourceOffset + index ];
      }
    }


    /// <summary>
    /// A 32-bit control word precedes each group of items; its bits, lowest first, mark each item
    /// as a literal (0) or a token (1), and once the word has shifted down to exactly 1 the next
    /// control word is read.
    /// </summary>
    private static void Decompress( byte[] srcBuf, int srcStart, byte[] buff, int dstStart ) {
      int src      = srcStart;
      int dst      = dstStart;
      int end      = dstStart + DATA_LENGTH;
      // While dst < end - 3, dst + 4 <= end, so the main loop's 4-byte literal copy stays inside
      // buff.
      int check    = end - 3;
      uint ctrl    = 1;
      // Only for outputs shorter than 4 bytes: skip the control word and copy every byte as a
      // literal.
      if( dst >= check ) {
        src += 4;
        while( dst < end ) { buff[ dst++ ] = srcBuf[ src++ ]; }
        return;
      }
      while( true ) {
        if( ctrl == 1 ) {
          ctrl  = ReadUInt( srcBuf, src, 4 );
          src  += 4;
        }
        // cc reads four source bytes ahead; each branch then advances src by the token's real size
        // of 1, 2, 3, 4, 7 or 12 bytes.
        uint cc = ReadUInt( srcBuf, src, 4 );
        if( ( ctrl & 1 ) == 1 ) {
          ctrl >>= 1;
          uint move;
          // Low bits 00: one-byte token with the distance in bits 2 to 7 and length 3; a low byte
          // of 0x14 gives distance 5.
          if( ( cc & 0x00000003 ) == 0 ) {
            move   = ( cc & 0x000000ff ) >> 2;
            CopyBytes( buff, dst - (int)move, buff, dst, 3 );
            dst   += 3;
            src   += 1;
          }
          else if( ( cc & 0x00000002 ) == 0 ) {
            move   = ( cc & 0x0000ffff ) >> 2;
            CopyBytes( buff, dst - (int)move, buff, dst, 3 );
            dst   += 3;
            src   += 2;
          }
          else {
            uint length;
            // Low bits 10: two-byte token with the distance in bits 6 to 15 and the length in bits
            // 2 to 5 plus 3, so 3 to 18.
            if( ( cc & 0x00000001 ) == 0 ) {
              move   = ( cc & 0x0000ffff ) >> 6;
              length = ( ( cc >> 2 ) & 0x0000000f ) + 3;
              CopyBytes( buff, dst - (int)move, buff, dst, (int)length );
              dst   += (int)length;
              src   += 2;
            }
            else if( ( cc & 0x00000004 ) == 0 ) {
              move   = ( cc & 0x00ffffff ) >> 8;
              length = ( ( cc >> 3 ) & 0x0000001f ) + 3;
              CopyBytes( buff, dst - (int)move, buff, dst, (int)length );
              dst  += (int)length;
              src  += 3;
            }
            else if( ( cc & 0x00000008 ) == 0 ) {
              move = ( cc >> 15 );
              if( move != 0 ) {
                length   = ( ( cc >> 4 ) & 0x000007ff ) + 3;
                src      += 4;
              }
              else {
                length  = ReadUInt( srcBuf, src + 4, 4 );
                move    = ReadUInt( srcBuf, src + 8, 4 );
                src     += 12;
              }
              CopyBytes( buff, dst - (int)move, buff, dst, (int)length );
              dst   += (int)length;
            }
            else {
              // Low bits 1111: a run of the byte in bits 16 to 23. Its length is bits 4 to 15, or,
              // when those are zero, the 32-bit value after the 3-byte token.
              byte data  = (byte)( cc >> 16 );
              length = ( cc >> 4 ) & 0x00000fff;
              if( length != 0 ) {
                src    += 3;
              }
              else {
                length   = ReadUInt( srcBuf, src + 3, 4 );
                src      += 7;
              }
              for( uint i = 0; i < length; i++ ) {
                buff[ dst++ ] = data;
              }
            }
          }
        }
        else {
          // Four bytes are copied at once, but dst and src advance only by size, the number of
          // zero flag bits from bit 0 up to a maximum of 4. For example, a low nibble of 1000
          // makes free 4 and then 2, so size is 3.
          CopyBytes( srcBuf, src, buff, dst, 4 );
          int free = (int)ctrl & 0x0F;
          int size = 0;
          if( free % 2 == 0 ) {
            free /= 2;
            if( free % 2 > 0 ) {
              size = 1;
            }
            else {
              free /= 2;
              size = ( ( free % 2 ) > 0 ) ? 2 : ( free == 0 ) ? 4 : 3;
            }
          }

          src      += size;
          dst      += size;
          // The shift only passes zero bits, so it never moves past a set bit; the top bit of a
          // control word therefore settles at bit 0 and the ctrl == 1 test still fires.
          ctrl    >>= size;
          // The main loop ends only after a literal group; the last bytes go through the tail loop
          // below.
          if( dst >= check ) break;
        }
      }
      // In the tail every remaining byte is a literal. When the control word runs out, its 4 bytes
      // are skipped and ctrl becomes 0x80000000, which reaches 1 after 31 shifts, so one control
      // word is skipped per 31 bytes.
      while( dst < end ) {
        if( ctrl == 1 ) {
          src     += 4;
          ctrl     = 0x80000000;
        }
        buff[ dst++ ] = srcBuf[ src++ ];
        ctrl >>= 1;
      }
    }


    private static int Unpack( byte[] srcBuf, byte[] buff ) {
      // Byte 32 of the reversed array is a flag byte. Bit 1 chooses 4-byte or 1-byte header
      // fields, which puts the payload at index 41 or 35, and bit 0 says whether the payload is
      // compressed or stored as is.
      int increment = ( ( srcBuf[ 32 ] & 0x02 ) == 2 ) ? 4 : 1;
      int offset = ( increment * 2 ) + 1;
      if( ( srcBuf[ 32 ] & 0x01 ) == 1 ) {
        Decompress( srcBuf, 32 + offset, buff, 0 );
      }
      else {
        CopyBytes( srcBuf, 32 + offset, buff, 0, DATA_LENGTH );
      }
      return DATA_LENGTH;
    }

  }

}
