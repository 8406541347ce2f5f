/*
 * Adds accessors ifr and ifs to yu, and each decodes zero bytes, so each returns an empty string.
 */
using System.Text;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
   internal sealed partial class yu
   {
      internal static string ifr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
   }
}
