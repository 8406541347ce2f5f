/*
 * Supplies argument-free accessors, each of which decodes a zero-length span of the byte array in
 * dld with the Encoding in dle. Because the count is zero, no bytes are read, and the returned
 * text does not depend on what dld holds. It depends only on both fields holding objects of the
 * right type. The methods share just these two fields, only read them, and can be called in any
 * order.
 */
using System.Text;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
   /// <summary>
   /// Accessors the command set calls. They read the same table as the rest of yu, over an empty
   /// span, so each returns empty text.
   /// </summary>
   internal sealed partial class yu
   {
      /// <summary>
      /// GetString(bytes, index, count) decodes count bytes starting at index. With index 0 and
      /// count 0 the span is valid even when dld is an empty array.
      /// </summary>
      internal static string dru()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// The casts run on every call. If dle does not hold an Encoding, or dld does not hold a byte
      /// array, the call throws InvalidCastException.
      /// </summary>
      internal static string dum()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// A null dle passes the cast but fails on the method call with a NullReferenceException. A
      /// null dld makes GetString throw ArgumentNullException.
      /// </summary>
      internal static string dwb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// Nothing is cached, so each call repeats both casts and the decode.
      /// </summary>
      internal static string eqt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// Only the count argument, not the contents of dld, can change this result: with a count of
      /// 0, every byte array yields the same text.
      /// </summary>
      internal static string evb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// The method is static and takes no arguments, so every caller gets the same result while
      /// dle and dld keep their types.
      /// </summary>
      internal static string evc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// No field is written, so calls from several threads at once only read the same two fields.
      /// </summary>
      internal static string ews()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// GetString needs index plus count to be no larger than the length of dld. Index 0 with
      /// count 0 meets that for any array.
      /// </summary>
      internal static string ezg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This body matches dru above, so replacing a call to one accessor with a call to another
      /// changes nothing at run time.
      /// </summary>
      internal static string ezk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// The Encoding in dle is still required even though no bytes are decoded, because the call
      /// is made through it.
      /// </summary>
      internal static string ezl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ezz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string faa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fab()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fac()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fad()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fae()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// Both fields are read again on every call, so a change to dle or dld made elsewhere between
      /// calls is seen by the next call.
      /// </summary>
      internal static string faf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fag()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fah()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fai()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string faj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fak()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fal()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fam()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fao()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fap()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string faq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string far()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fas()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fat()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fau()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fav()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string faw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fax()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fay()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string faz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fba()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// The byte array is passed only for reading, and this call does not modify it.
      /// </summary>
      internal static string fbf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fby()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fbz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fca()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// GetString takes the index first and the count second; both are 0 here, so swapping them
      /// would not change the result.
      /// </summary>
      internal static string fce()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fch()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fci()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fck()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fco()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fcy()
      {
         // Like every accessor above, this one reads only dle and dld and returns the text that a
         // zero-byte decode produces.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
   }
}
