/*
 * Static text accessors that all return the same result. Each one decodes zero bytes of an empty
 * byte array with UTF-8, so every call yields an empty string whichever accessor is used.
 */
using System.Text;

namespace a
{
   /// <summary>
   /// Text table of gt (ImportForm, DriveOperationBcForm). It holds no text: every accessor reads an
   /// empty span of it and returns empty text.
   /// </summary>
   internal sealed class a
   {
      /// <summary>
      /// Both fields are typed object and cast back on every call. Storing anything but a byte
      /// array in dld, or anything but an Encoding in dle, would make every accessor throw
      /// InvalidCastException.
      /// </summary>
      private static object dld = new byte[0];
      private static object dle = Encoding.UTF8;

      /// <summary>
      /// GetString with index 0 and count 0 is valid even on a zero-length array and returns "",
      /// not null.
      /// </summary>
      internal static string jcy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string jee()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string jek()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string jgb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string jqh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string jql()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string kde()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string mna()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string mob()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string mrz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string msb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// Even a longer array in dld would still give "" here, because the index and count passed
      /// are both 0.
      /// </summary>
      internal static string mse()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string mto()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string mtp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string mtq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string mtr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string mts()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string pak()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string pal()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string pam()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string pan()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string pao()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string pap()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// All 24 accessors share this body, so callers cannot tell their results apart by value.
      /// </summary>
      internal static string paq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
   }
}
