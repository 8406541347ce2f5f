/*
 * Static text accessors for OCForcedOperationForm, all built on one pattern. Each decodes an empty
 * span of a zero-length byte array with UTF-8, so every accessor returns an empty string and none
 * returns null.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
   /// <summary>
   /// Text table of hp (OCForcedOperationForm). It holds no text: every accessor reads an empty
   /// span of it and returns empty text.
   /// </summary>
   internal sealed class hp
   {
      /// <summary>
      /// The byte array and the encoding are kept as object and cast on every call. Replacing
      /// either with a value of another type would make all accessors throw InvalidCastException at
      /// their first use.
      /// </summary>
      private static object dld = new byte[0];
      private static object dle = Encoding.UTF8;

      /// <summary>
      /// Decoding starts at index 0 and takes 0 bytes, which the UTF-8 encoder accepts on an empty
      /// array and turns into "".
      /// </summary>
      internal static string kte()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string kvz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string kxb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string kyo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string kyp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string lcv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ldg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ldr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ley()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string lsv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string mmj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// The body is the same as in every other accessor, so the returned text depends on neither
      /// the method's name nor the order of calls.
      /// </summary>
      internal static string nhh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string nhm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string nqf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ssl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ssm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ssn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string sso()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ssp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// Because the count passed is 0, the result stays "" no matter what bytes dld holds.
      /// </summary>
      internal static string ssq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ssr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string sss()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string sst()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ssu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ssv()
      {
         // This is the last of the 25 accessors, and all of them return identical empty results.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
   }
}
