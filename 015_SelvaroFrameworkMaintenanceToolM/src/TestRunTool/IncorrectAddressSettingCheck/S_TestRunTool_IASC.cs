/*
 * Serves a fixed set of log texts as static read-only properties that all decode the same byte
 * span. Two private statics, a byte buffer and a UTF-8 encoding, are shared by every accessor.
 * Each get casts both back from object and calls Encoding.GetString with index 0 and count 0. No
 * accessor caches its result, so each read decodes again, and since all of them read one span, any
 * two properties return equal text.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
   /// <summary>
   /// Log texts of the incorrect address setting check. It holds no text: every accessor reads an empty
   /// span of it and returns empty text. BC_ADDRESS, BC_ADDRESS_DUPLICATE, DIGIT_INT_FORMAT_BUF2 and
   /// FIXED_NUMERIC_BUF2_LEFT_STRING are format strings (empty, they format to empty text). PatternGroup cuts
   /// a pattern name plus MATRIX_SEPARATE to two characters; the names are longer, so empty text does not fail.
   /// </summary>
   internal sealed class S_TestRunTool_IASC
   {
      /// <summary>
      /// Shared buffer for every accessor. It is typed as object, so each get casts it to byte[]
      /// and would throw InvalidCastException if it ever held another type. A zero-length array
      /// keeps index 0 and count 0 within range, so GetString does not throw.
      /// </summary>
      private static object dld = new byte[0];
      /// <summary>
      /// Shared decoder, also stored as object and cast on each read. Both fields are assigned only
      /// in these initializers, which C# runs before any accessor can read them.
      /// </summary>
      private static object dle = Encoding.UTF8;

      internal static string BC_ADDRESS
      {
         // GetString decodes count bytes from the buffer, starting at index. With count 0 no bytes
         // are read, so this getter's result does not depend on what the buffer holds. Every other
         // getter in the class repeats exactly this expression.
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string BC_ADDRESS_DUPLICATE
      {
         // Reads the same span as BC_ADDRESS, so the plain and duplicate address texts are equal.
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string COMERROR_FINISH
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string COMP
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string COMP_FREQ_VIOLATES
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string CURRENT_CONTROLMODE
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string CURRENT_CONTROLMODE_CHANGED
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string DIGIT_INT_FORMAT_BUF2
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string DISABLE_STATE_FINISH
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string ERROR_FINISH
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string FAN
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string FIXED_NUMERIC_BUF2_LEFT_STRING
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string FIXING_AND_CONTROL_ACTUATOR
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string GET_DATA_ERROR
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string GET_DATA_ERROR_COMP_FREQ
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string HEAT_MONITOR
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string MATRIX_SEPARATE
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string MONITOR_COMP_FREQ_STATUS
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string MONITOR_CONDENSE_TEMP
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string MONITOR_ERROR
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string MONITOR_FAILURE
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string MONITOR_SUCCESS
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string OPERATE_FAN_VALUE
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string OS002
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string PORT
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string PROCESS
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string PROCESS_ABORT
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string PROCESS_CANCEL
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string PROCESS_DELIMIT
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string PROCESS_ERROR_OC
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string PROCESS_FINISH_OC
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string PROCESS_START_OC
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string STOP_IC
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      /// <summary>
      /// STRING_MATRIX_BRANCH_PORT and STRING_MATRIX_IC_ADDRESS decode the same span as the rest,
      /// so they equal MATRIX_SEPARATE and PORT as well.
      /// </summary>
      internal static string STRING_MATRIX_BRANCH_PORT
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string STRING_MATRIX_IC_ADDRESS
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string UNDEFINED_ERROR_FINISH
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
   }
}
