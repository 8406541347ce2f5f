/*
 * Exposes text IDs for the test run screens as static string properties whose getters all decode
 * the same zero-length span with one shared UTF-8 encoding. Because callers use the property names
 * rather than the returned values, a property's name is its contract. Renaming one changes the ID
 * the caller passes, while its getter body has no effect on that ID.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Language
{
   /// <summary>
   /// Language text IDs of the test run screens: callers take only the member names (nameof) as text IDs.
   /// It holds no text: every accessor reads an empty span of it and returns empty text. The IDs
   /// TestRunForm_Progress_Group and TestRunForm_Progress_OC name format texts.
   /// </summary>
   internal sealed class Texts
   {
      /// <summary>
      /// Buffer shared by every getter, held as object and cast to byte[] on each read.
      /// </summary>
      private static object dld = new byte[0];
      /// <summary>
      /// Encoding shared by every getter, cast from object on each read. Both fields are set only
      /// here, before first use.
      /// </summary>
      private static object dle = Encoding.UTF8;

      internal static string AddressMismatch_TestTitle
      {
         // Same expression as in every getter below: GetString with index 0 and count 0 reads no
         // bytes, so no getter's result depends on what the buffer holds.
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string AddressTest_ErrorOc
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      /// <summary>
      /// The IndividualAddress_TestTitle suffixes 4_1 to 4_6, 5_1 to 5_3, 6_1, 6_2, 7_1, 7_2, 8_1
      /// and 8_2 are the same as those of the IncorrectAddressCheck members of eTestProcessDetail,
      /// one text ID per sub-step.
      /// </summary>
      internal static string IndividualAddress_TestTitle_4_1
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_4_2
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_4_3
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_4_4
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_4_5
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_4_6
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_5_1
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_5_2
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_5_3
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_6_1
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_6_2
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_7_1
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_7_2
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_8_1
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string IndividualAddress_TestTitle_8_2
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string ReportForm_TestState_150
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string TestRunForm_ProgressProcesses_ChTest_OK
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      /// <summary>
      /// DDC_Cool and DDC_Heat sit beside the longer DriveDataCollection_Cool_Title and _Heat_Title
      /// IDs. These Cool and Heat pairs match the two DriveDataCollection members of eTestKind.
      /// </summary>
      internal static string TestRunForm_ProgressProcesses_DDC_Cool
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string TestRunForm_ProgressProcesses_DDC_Heat
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string TestRunForm_ProgressProcesses_DriveDataCollection_Cool_Title
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string TestRunForm_ProgressProcesses_DriveDataCollection_Heat_Title
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string TestRunForm_ProgressProcesses_FWC
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      /// <summary>
      /// Shares its IASC suffix with the S_TestRunTool_IASC log text class and the IASCs section
      /// name of the test parameters.
      /// </summary>
      internal static string TestRunForm_ProgressProcesses_IASC
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string TestRunForm_Progress_Group
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string TestRunForm_Progress_JustAMoment
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string TestRunForm_Progress_OC
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string TestRunForm_Progress_WaitingForTestStart
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string TestRunForm_Progress_WhileRunning
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
      internal static string TestRunForm_TestName_BadWire_R
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
   }
}
