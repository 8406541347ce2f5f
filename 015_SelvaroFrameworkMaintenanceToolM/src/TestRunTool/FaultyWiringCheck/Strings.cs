/*
 * Exposes the faulty wiring check run texts as static properties, each decoding a span of one
 * shared byte array with one shared encoding on every read.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.FaultyWiringCheck
{
   /// <summary>
   /// Log texts of the faulty wiring check run. It holds no text: every accessor reads an empty span of it
   /// and returns empty text. None is a format string.
   /// </summary>
   internal sealed class Strings
   {
      /// <summary>
      /// Stored as object and cast on each access; the getters throw InvalidCastException if this
      /// stops being a byte[] or dle an Encoding.
      /// </summary>
      private static object dld = new byte[0];
      private static object dle = Encoding.UTF8;

      internal static string CRLF
      {
         // Index 0 and count 0 decode no bytes; a wider span must stay within the array or
         // GetString throws ArgumentOutOfRangeException. No value is cached, so each read decodes
         // again.
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string Check_End
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string Check_Start
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string Faulty_Wiring_Check_Aborted
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string Faulty_Wiring_Check_Error
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string Faulty_Wiring_Check_Failure
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string Faulty_Wiring_Check_Started
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string Faulty_Wiring_Check_Stopped
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string No_Target_Outdoor_Unit
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string Not_Target_Unit
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string OC
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
   }
}
