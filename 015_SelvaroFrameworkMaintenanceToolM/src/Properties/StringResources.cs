/*
 * Every accessor here decodes a zero-length span of an empty byte array as UTF-8, so each returns
 * an empty, non-null string. A log line built from one by concatenation therefore holds only its
 * other parts. The accessors share the two static fields below, which nothing in the class
 * reassigns, so every call gives the same result.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties
{
   /// <summary>
   /// Log texts of the simplified incorrect address setting check. It holds no text: every accessor reads an
   /// empty span of it and returns empty text. None is a format string.
   /// </summary>
   internal sealed class StringResources
   {
      /// <summary>
      /// Read by every accessor as the source bytes; with index 0 and count 0 the call stays in
      /// range even though the array is empty, and any non-zero count on this array would throw
      /// ArgumentOutOfRangeException.
      /// </summary>
      private static object dld = new byte[0];
      /// <summary>
      /// Held as object and cast back to Encoding on each call; the UTF-8 decoder turns the zero
      /// bytes it is given into an empty string.
      /// </summary>
      private static object dle = Encoding.UTF8;

      /// <summary>
      /// The pattern repeats unchanged for every property below; only the name differs.
      /// </summary>
      internal static string IASC_SIM_LOG_CANCEL
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_CHECK_OC_END_MID_A
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_CHECK_OC_START_MID_A
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_CHECK_OC_START_MID_B
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_EMPTY
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_END
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_ERROR_COMMERROR
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_ERROR_EXCEPTION
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_ERROR_HEADER
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_FAILURE_NONTARGET
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      /// <summary>
      /// The numbered SETTING accessors from T11 through T27 are separate properties with identical
      /// bodies, so all of them yield the same empty text.
      /// </summary>
      internal static string IASC_SIM_LOG_SETTING_T11
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T12
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T13
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T14
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T15
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T16
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T17
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T18
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T19
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T20
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T21
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T22
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T23
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T24
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T25
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T26
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IASC_SIM_LOG_SETTING_T27
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      /// <summary>
      /// An empty result here still lets callers append it or pass it on without a null check.
      /// </summary>
      internal static string IASC_SIM_LOG_START
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
   }
}
