/*
 * Supplies parameterless static string accessors that share one byte array and one UTF-8 encoding,
 * held in two static fields laid out the same way as in cg. Every call decodes a zero-length range
 * of that array and returns the result. No accessor writes to either field, so call order has no
 * effect, and the class keeps no other state.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
   /// <summary>
   /// Text table of py. It holds no text: every accessor reads an empty span of it and returns
   /// empty text.
   /// </summary>
   internal sealed class py
   {
      /// <summary>
      /// Stored as object and cast back to byte[] on every call. Length 0 makes index 0 with count
      /// 0 the only in-range pair: 0 + 0 &lt;= 0 passes, while count 1 gives 1 &gt; 0 and GetString
      /// throws ArgumentOutOfRangeException.
      /// </summary>
      private static object dld = new byte[0];
      /// <summary>
      /// The field is not readonly and is typed as object, so whatever is assigned here is cast to
      /// Encoding on each call. A non-Encoding value makes every accessor throw
      /// InvalidCastException.
      /// </summary>
      private static object dle = Encoding.UTF8;

      internal static string ayt()
      {
         // Decoding zero bytes gives an empty, non-null string whatever the encoding, so only a
         // failed cast, a null array or an out-of-range count can change what the call does.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string azu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bnq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bnr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bnt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bnu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bnv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bnw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bnx()
      {
         // The array's contents never affect the result while the count stays 0. An array of 8
         // bytes would still decode to an empty string here.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string boa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bob()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string boc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string boe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bof()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bog()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string boh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string boo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bop()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string boq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bor()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bos()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bot()
      {
         // Both fields are set by the static initializer before the first accessor runs, so the
         // first call to any accessor already sees them in place.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bou()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bov()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bow()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string box()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string boy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bph()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpj()
      {
         // Each call repeats the casts and the decode without caching, so a value swapped into
         // either field takes effect on the next call.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bps()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bpz()
      {
         // All accessors return equal strings. Using two of them as keys in one Dictionary
         // therefore collides, and the second Add throws ArgumentException.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bqa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bqb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bqc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bqe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bqf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bqg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bqh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bqi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bqj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bwl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bwv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bxh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bxs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bxt()
      {
         // Code that reads the first character of this result, as in bxt()[0], throws
         // IndexOutOfRangeException, because the length is 0.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bye()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bym()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byp()
      {
         // Concatenating this result with another string leaves that string unchanged, for example
         // "x" + byp() equals "x".
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bys()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string byz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string Ћ()
      {
         // The accessor Ћ has the same body as every other accessor in py, so its result equals
         // theirs and depends on the same two fields.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
   }
}
