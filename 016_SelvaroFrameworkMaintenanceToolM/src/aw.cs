/*
 * Supplies parameterless static string accessors that all make the same call: the encoding held in
 * dle decodes zero bytes of the array held in dld. Both fields are typed object and cast back on
 * every call. Nothing in the class writes to them after their static initializers, so every
 * accessor gives the same result in any call order.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
   /// <summary>
   /// Text table of aw. It holds no text: every accessor reads an empty span of it and returns
   /// empty text.
   /// </summary>
   internal sealed class aw
   {
      /// <summary>
      /// Assigning anything other than a byte[] here would make every accessor throw
      /// InvalidCastException at its cast.
      /// </summary>
      private static object dld = new byte[0];
      /// <summary>
      /// Only GetString is used, and with a count of 0 the choice of encoding has no visible
      /// effect.
      /// </summary>
      private static object dle = Encoding.UTF8;

      /// <summary>
      /// Index 0 and count 0 are in range even for this zero-length array, so the call cannot fail
      /// on bounds; any larger count here would throw ArgumentOutOfRangeException.
      /// </summary>
      internal static string axm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string axs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string aya()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ayb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ayc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ayl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ays()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ayt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string azk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string azm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bcv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bus()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string but()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bwl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bwv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bxf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string chw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string chy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string clb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string clc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cld()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cle()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string clf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string clg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string clh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cli()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string clj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string clk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// Like every accessor above, it takes no input and keeps no state, so its result does not
      /// vary between calls.
      /// </summary>
      internal static string cll()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
   }
}
