/*
 * Adds nine parameterless string accessors to the partial class yu, each decoding the byte array
 * dld with the encoding held in dle.
 */
using System.Text;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
   internal sealed partial class yu
   {
      internal static string drs()
      {
         // GetString with a count of zero decodes no bytes, so the result is an empty string
         // whatever dld contains, and every accessor here has this same body.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hps()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hpt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string pua()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string pxd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string pxj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string pxk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string pxm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string pyg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
   }
}
