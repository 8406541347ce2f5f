using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties
{
   /// <summary>
   /// Texts of the test run (log headers and the language text ID of the cancel prompt). It holds no text:
   /// every accessor reads an empty span of it and returns empty text, so the cancel prompt finds no language
   /// entry and shows empty text. None is a format string.
   /// </summary>
   internal sealed class StringLoader
   {
      private static object dld = new byte[0];
      private static object dle = Encoding.UTF8;

      internal static class Item
      {
         internal static string TESTRUN_2
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string TESTRUN_3
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string TESTRUN_4
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
         internal static string TESTRUN_7
         {
            get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
         }
      }
   }
}
