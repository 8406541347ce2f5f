/*
 * Groups the faulty wiring check step texts into two nested static classes, Action and eMessage,
 * whose getters all decode through the outer class's two shared static fields.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.FaultyWiringCheck
{
   /// <summary>
   /// Log texts of the faulty wiring check steps. It holds no text: every accessor reads an empty span of it
   /// and returns empty text. eMessage.JudgeCool, JudgeHeat, OutofBCThlicli_R2Cool, OutofBCThlicli_R2Heat and
   /// OutofTHICL_Y are format strings (empty, they format to empty text).
   /// </summary>
   internal sealed class LogMsgConsts
   {
      /// <summary>
      /// Held as object and cast back on each read, so every getter depends on this field staying a
      /// byte[] and dle an Encoding; anything else makes the casts throw InvalidCastException.
      /// </summary>
      private static object dld = new byte[0];
      /// <summary>
      /// One shared UTF-8 instance is the decoder for every getter in both nested classes.
      /// </summary>
      private static object dle = Encoding.UTF8;

      /// <summary>
      /// Texts named after the monitoring actions and the unit type, each read the same way.
      /// </summary>
      internal static class Action
      {
         internal static string MonitorBcTh15
         {
            // GetString with index 0 and count 0 decodes no bytes, so the result does not depend
            // on the array contents; any other span must keep index plus count within the array
            // length or GetString throws ArgumentOutOfRangeException.
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string MonitorCompFreqStatus
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string MonitorConnectionInfo
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string MonitorControlMode
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string MonitorErrorCode
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string MonitorOutdoorTemp
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string MonitorRefSystemTemp
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string MonitorUnitAttribute
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string OutdoorUnitType
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
      }

      /// <summary>
      /// Status and judgment texts, read as in Action; nothing is cached, so each call decodes
      /// anew.
      /// </summary>
      internal static class eMessage
      {
         internal static string BCSuspendedNorm
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string CriterionNotMet
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string Doing
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string F_TimerStops
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string Failed
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string Finish
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string FreqStopAfterWaitTimer
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string JudgeCool
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string JudgeHeat
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string NG
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string NotExistBC
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string NotExistIc
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string NotStartTimer_Timeout
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string NotSuitableType
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string OK
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string OutofBCThlicli_R2Cool
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string OutofBCThlicli_R2Heat
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string OutofRange
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string OutofTHICL_Y
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string PausingMonitor
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string Start
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string Waiting
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
      }
   }
}
