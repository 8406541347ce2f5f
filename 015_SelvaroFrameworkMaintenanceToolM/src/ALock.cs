using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
   /// <summary>
   /// Text table of ALock (DriveOperationForm). It holds no text: every accessor reads an empty
   /// span of it and returns empty text.
   /// </summary>
   internal sealed class ALock
   {
      private static object dld = new byte[0];
      private static object dle = Encoding.UTF8;

      internal static string D()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
   }
}
