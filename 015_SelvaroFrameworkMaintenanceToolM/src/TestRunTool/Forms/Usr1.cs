using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms
{
   /// <summary>
   /// Text table of the test run progress screen. It holds no text: every accessor reads an empty
   /// span of it and returns empty text. None is a format string.
   /// </summary>
   internal sealed class Usr1
   {
      private static object dld = new byte[0];
      private static object dle = Encoding.UTF8;

      internal static string ComMains
      {
         get { return ((Encoding)dle).GetString((byte[])dld, 0, 0); }
      }
   }
}
