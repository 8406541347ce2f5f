using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
   /// <summary>
   /// Text constants of the import and table-loading code. Their table holds no text, so every
   /// constant is empty text.
   /// </summary>
   internal static class selvaro
   {
      private static readonly byte[] table = new byte[0];

      internal static readonly string j10 = Encoding.UTF8.GetString(table, 0, 0);
      internal static readonly string j11 = Encoding.UTF8.GetString(table, 0, 0);
      internal static readonly string j12 = Encoding.UTF8.GetString(table, 0, 0);
      internal static readonly string j13 = Encoding.UTF8.GetString(table, 0, 0);
      internal static readonly string j14 = Encoding.UTF8.GetString(table, 0, 0);
      internal static readonly string j15 = Encoding.UTF8.GetString(table, 0, 0);
      internal static readonly string j16 = Encoding.UTF8.GetString(table, 0, 0);
      internal static readonly string j17 = Encoding.UTF8.GetString(table, 0, 0);
      internal static readonly string j18 = Encoding.UTF8.GetString(table, 0, 0);
      internal static readonly string j19 = Encoding.UTF8.GetString(table, 0, 0);
   }
}
