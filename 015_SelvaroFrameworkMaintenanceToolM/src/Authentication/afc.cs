/*
 * Every accessor runs the same one-line decode. It casts the shared byte array and encoding out of
 * their object-typed fields and decodes a span that starts at index 0 and has length 0, so each
 * call yields an empty string whichever accessor is used. The accessors take no arguments, share
 * no other state and only read the two static fields, so calling them changes nothing.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
   /// <summary>
   /// Text table of afc (authentication / ID output forms, refrigerant circuit child form). It holds no
   /// text: every accessor reads an empty span of it and returns empty text.
   /// </summary>
   internal sealed class afc
   {
      /// <summary>
      /// Held as object rather than byte[], so each accessor casts it back; storing anything other
      /// than a byte array here would make every accessor throw InvalidCastException.
      /// </summary>
      private static object dld = new byte[0];
      /// <summary>
      /// Likewise cast to Encoding on each call; with a zero-length span no byte is read, so the
      /// result does not depend on which encoding is stored.
      /// </summary>
      private static object dle = Encoding.UTF8;

      /// <summary>
      /// Offset 0 and count 0 lie within the bounds of the zero-length array, so GetString returns
      /// empty text instead of throwing; any nonzero count against this array would throw
      /// ArgumentOutOfRangeException.
      /// </summary>
      internal static string uif()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uke()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ukk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ukl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ukm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ukn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uoc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uod()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uoe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uof()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uog()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uoh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uoi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uoj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uok()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uol()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uom()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uon()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uoo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uop()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uoq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uor()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uos()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uot()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uou()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uov()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uow()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uox()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uoy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string uoz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string upx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string usw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string vrq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string vtg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string vvw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string vyo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string vyp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string vyq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string vyr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// The last accessor follows the same pattern; an accessor added to the class must read a
      /// span that lies inside dld, or the decode throws.
      /// </summary>
      internal static string wei()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
   }
}
