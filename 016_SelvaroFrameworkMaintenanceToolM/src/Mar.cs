/*
 * Text accessors that all share one body. Each casts the two static fields back to an Encoding and
 * a byte array, then decodes a zero-length range of that array. No accessor takes arguments or
 * keeps state between calls, so every call gives the same result and call order does not matter.
 * Both fields are static, so they are set once, before the first accessor runs.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
   /// <summary>
   /// Text table of Mar. It holds no text: every accessor reads an empty span of it and returns
   /// empty text.
   /// </summary>
   internal sealed class Mar
   {
      /// <summary>
      /// Both fields are typed as object. Every accessor depends on the casts in its body, so
      /// putting a different type in either field makes every call throw InvalidCastException.
      /// </summary>
      private static object dld = new byte[0];
      private static object dle = Encoding.UTF8;

      internal static string Env_MqttBroker()
      {
         // GetString needs index plus count to stay within the array. On a zero-length array,
         // index 0 with count 0 is the only valid range, and any other index or count throws
         // ArgumentOutOfRangeException. The same limit holds for every accessor below.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string Env_MqttKeepAlive()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string Env_MqttPort()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string Env_MqttRxTopic()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string Env_MqttSelfMnetAddress()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string Env_MqttTxTopic()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// The five date-format parts return the same text as one another. Code that joins them gets
      /// nothing more than joining any single one would give.
      /// </summary>
      internal static string G50MailToDB_DateTime_Format_Day()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string G50MailToDB_DateTime_Format_Hour()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string G50MailToDB_DateTime_Format_MinuteSecond()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string G50MailToDB_DateTime_Format_Separate()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string G50MailToDB_DateTime_Format_Year()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// The five monitor-type accessors return equal strings. Comparing any two of them, such as
      /// IncidentMonitor with MultiMonitor, gives true, so a caller cannot tell monitor types apart
      /// by their text.
      /// </summary>
      internal static string MonitorType_IncidentMonitor()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string MonitorType_MultiMonitor()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string MonitorType_PreErrorMonitor()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string MonitorType_StatusMonitor()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string MonitorType_SystemInfo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// Asc and Desc return equal text, so a comparison of the two cannot pick the sort direction.
      /// </summary>
      internal static string SortKind_Asc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string SortKind_Desc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// Each column-name accessor returns the same text, so a lookup keyed by these names would
      /// map every column to one key.
      /// </summary>
      internal static string ViewColumn_AccessNo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_AreaName()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_Comment()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_CustomerName()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_MoniType()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_MonitorID()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_MonitorMode()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_MonitorName()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_MonitorTime()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_Password()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_RecordNo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_SeriesName()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_SeriesNo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_SystemName()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ViewColumn_UpdateTime()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
   }
}
