/*
 * Supplies parameterless static string accessors that all share two static fields, a byte array
 * and a UTF-8 encoding, and decode the same zero-length range of that array on each call. No
 * accessor takes input or writes to either field, so they can be called in any order and any
 * number of times. Each result depends only on what the two fields hold at the moment of the call.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
   /// <summary>
   /// Text table of cg. It holds no text: every accessor reads an empty span of it and returns
   /// empty text.
   /// </summary>
   internal sealed class cg
   {
      /// <summary>
      /// Declared as object rather than byte[], so every accessor casts it back before use.
      /// Assigning a value that is not a byte array would make each accessor throw
      /// InvalidCastException. Assigning null would pass the cast, and GetString would then throw
      /// ArgumentNullException. The array has length 0, and the range check for index 0 and count 0
      /// needs 0 + 0 &lt;= 0, which holds.
      /// </summary>
      private static object dld = new byte[0];
      /// <summary>
      /// Also typed as object and cast on each call. The field is not readonly, so replacing it
      /// changes the decoding for every accessor at once. A value that is not an Encoding makes
      /// each cast fail with InvalidCastException.
      /// </summary>
      private static object dle = Encoding.UTF8;

      /// <summary>
      /// With a count of 0, GetString decodes no bytes, so the result is an empty, non-null string
      /// whatever encoding is set. Only the cast, null and range checks can change the outcome.
      /// </summary>
      internal static string arx()
      {
         // The index and count must stay inside the array. With length 0, a count of 1 gives 0 + 1
         // > 0, and GetString throws ArgumentOutOfRangeException instead of returning.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string auf()
      {
         // Same body as arx, so the two results compare equal with == or string.Equals, and
         // string.IsNullOrEmpty is true for both.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string aug()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string auh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string aui()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string auk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bio()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bus()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bvd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bve()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bxb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string bzb()
      {
         // Because the count is fixed at 0, the array's contents never reach the result. If dld
         // held 5 bytes, GetString(bytes, 0, 0) would still return an empty string.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cdr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cly()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string clz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cma()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cme()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmh()
      {
         // Nothing is cached between calls: each call repeats both casts and the decode, so a
         // change to either field shows up on the next call.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cml()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cms()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmw()
      {
         // The result has length 0, so concatenating it leaves the other operand unchanged, for
         // example "a" + cmw() equals "a".
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cmz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cna()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cne()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cng()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cni()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnl()
      {
         // Both static fields are set by the type's static initializer before the first accessor
         // runs, so even the very first call of any accessor sees the array and the encoding in
         // place.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cno()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cns()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cny()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cnz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string coa()
      {
         // All accessors return equal strings, so using two of them as keys in one Dictionary
         // makes them collide, and the second Add throws ArgumentException for a duplicate key.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cob()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string coc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cod()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string coe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cof()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cog()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string coh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string coi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string coj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cok()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string col()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string com()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string con()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string coo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cop()
      {
         // Used as a composite format string, the empty result formats to an empty string, and any
         // arguments passed with it are ignored.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string coq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cor()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cos()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cot()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cou()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cov()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cow()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cox()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string coy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string coz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpe()
      {
         // The class is sealed and has only static members, so every accessor is reached through
         // the type name, as in cg.cpe(), and no instance is ever needed.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cph()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cps()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpt()
      {
         // A different index or count in this one accessor alone would make its result differ from
         // the rest. Any count above 0 fails the range check against the empty array.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cpz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqi()
      {
         // string.IsNullOrWhiteSpace also returns true for this result, since there are no
         // characters to test.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cql()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqx()
      {
         // The decode goes through whatever Encoding dle holds at call time. Its decoder fallback
         // never comes into play here, because no bytes are read.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cqz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cra()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cre()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cri()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crm()
      {
         // The result's Length is 0, so code that indexes its first character, as in crn()[0],
         // throws IndexOutOfRangeException.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cro()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cru()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cry()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string crz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string csa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string csb()
      {
         // Splitting the result with string.Split yields one element, an empty string, under the
         // default options, and no elements with RemoveEmptyEntries.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string csc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string csd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string cse()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string csf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string csg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string csh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string csi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string csj()
      {
         // The last accessor follows the same pattern. A further accessor with this body reads the
         // same two fields and needs no new field.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
   }
}
