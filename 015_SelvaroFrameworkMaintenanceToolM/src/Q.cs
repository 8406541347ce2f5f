/*
 * Thirteen parameterless methods each decode zero bytes of an empty array as UTF-8 and return an
 * empty, non-null string. They share the two static fields, which the class never reassigns, so
 * repeated calls always give the same empty result.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
   /// <summary>
   /// Text table of Q (MeasMcChargeTimeZoneMonitorForm). It holds no text: every accessor reads an
   /// empty span of it and returns empty text.
   /// </summary>
   internal sealed class Q
   {
      /// <summary>
      /// With index 0 and count 0 the decode stays in range on this empty array; asking for more
      /// bytes would throw.
      /// </summary>
      private static object dld = new byte[0];
      private static object dle = Encoding.UTF8;

      /// <summary>
      /// The same one-line body is used by every method down to zr.
      /// </summary>
      internal static string atc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hss()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string rc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string rrf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string rsi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string sy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string syzz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string sze()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string szf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string vev()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string zi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string zr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
   }
}
