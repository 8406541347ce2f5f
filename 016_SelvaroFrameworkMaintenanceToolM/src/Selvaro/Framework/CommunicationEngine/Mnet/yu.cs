/*
 * Gives parameterless static accessors that each ask one shared encoding object to turn a span of
 * one shared byte table into text. The table is an empty byte array, and the encoding is a nested
 * UTF8Encoding subclass whose three-argument GetString returns the empty literal without reading
 * its arguments. As a result, every accessor here yields empty text. The object-returning group
 * passes nonzero spans that lie past the end of the zero-length table, while the string-returning
 * group passes offset 0 and count 0.
 */
using System.Text;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
   internal sealed partial class yu
   {
      /// <summary>
      /// Passes offset 1062 and count 42, which covers bytes 1062 through 1103, but dld has length
      /// 0. A stock UTF8Encoding would throw ArgumentOutOfRangeException for this span. Only the
      /// EmptyTextEncoding override, which never checks index or count, lets the call return empty
      /// text. The object return type means callers receive a string reference that they must cast
      /// before using string members.
      /// </summary>
      internal static object fge()
      {
         // Both casts run on every call. The (Encoding) cast succeeds because dle holds an
         // EmptyTextEncoding, which is a UTF8Encoding, and the (byte[]) cast succeeds because dld
         // holds a byte array. If either field held a value of another type, this line would throw
         // InvalidCastException instead of returning.
         return ((Encoding)dle).GetString((byte[])dld, 1062, 42);
      }
      /// <summary>
      /// Offset 4686 and count 36 name bytes 4686 through 4721, all beyond the empty table. The
      /// result is empty text because the override ignores the span.
      /// </summary>
      internal static object fgf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 4686, 36);
      }
      /// <summary>
      /// The span is 3844 through 3891, so it ends one byte before the span fpz starts at 3892.
      /// That adjacency has no effect on the output, since the override returns empty text for
      /// both.
      /// </summary>
      internal static object fgg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 3844, 48);
      }
      /// <summary>
      /// With count 4 from offset 1762, the span covers 1762 through 1765 and begins right after
      /// fkp's span (1704 through 1761) ends. The call still returns empty text from the override.
      /// </summary>
      internal static object fgh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 1762, 4);
      }
      /// <summary>
      /// Offset 51996 and count 38 reach byte 52033. This is tens of thousands of bytes past the
      /// zero-length table, and it is harmless only because the encoding skips range validation.
      /// </summary>
      internal static object fgi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 51996, 38);
      }
      /// <summary>
      /// The span is 78784 through 78815, 32 bytes. Like the others in this group, it never reaches
      /// real data and the result is the override's empty literal.
      /// </summary>
      internal static object fgj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 78784, 32);
      }
      /// <summary>
      /// The span is 5306 through 5363, 58 bytes. The override returns empty text without comparing
      /// 5306 with the table length of 0.
      /// </summary>
      internal static object fgk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 5306, 58);
      }
      /// <summary>
      /// The span is 6204 through 6261. Count 58 matches fgk, fgo, fgp and several others, but
      /// equal counts mean nothing for the output, which is empty text in every case.
      /// </summary>
      internal static object fgl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 6204, 58);
      }
      /// <summary>
      /// The span is 6892 through 6947, 56 bytes. The result is empty text through the
      /// EmptyTextEncoding override.
      /// </summary>
      internal static object fgm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 6892, 56);
      }
      /// <summary>
      /// The span is 7726 through 7781, which begins just after fpx's span ends at 7717. The text
      /// is empty regardless.
      /// </summary>
      internal static object fgn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 7726, 56);
      }
      /// <summary>
      /// The span is 8496 through 8553. Swapping dle for a stock encoding would make this call
      /// throw, since 8496 is not a valid index into a zero-length array.
      /// </summary>
      internal static object fgo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 8496, 58);
      }
      /// <summary>
      /// The span is 9296 through 9353, 58 bytes. The override returns empty text.
      /// </summary>
      internal static object fgp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 9296, 58);
      }
      /// <summary>
      /// The span is 10076 through 10133. As with each object-returning accessor, the result is the
      /// empty string, handed back as object.
      /// </summary>
      internal static object fgq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 10076, 58);
      }
      /// <summary>
      /// The span is 10934 through 10991, 58 bytes. The override returns empty text.
      /// </summary>
      internal static object fgr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 10934, 58);
      }
      /// <summary>
      /// The span is 11700 through 11757, 58 bytes. The result is empty text.
      /// </summary>
      internal static object fgs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 11700, 58);
      }
      /// <summary>
      /// The span is 12360 through 12417, which starts shortly after flt's span (12204 through
      /// 12281). The override returns empty text for both.
      /// </summary>
      internal static object fgt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 12360, 58);
      }
      /// <summary>
      /// The span is 12926 through 12979, 54 bytes. The result is empty text.
      /// </summary>
      internal static object fgu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 12926, 54);
      }
      /// <summary>
      /// The span is 13666 through 13719, 54 bytes. The result is empty text.
      /// </summary>
      internal static object fgv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 13666, 54);
      }
      /// <summary>
      /// The span is 14406 through 14457, 52 bytes. The result is empty text.
      /// </summary>
      internal static object fgw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 14406, 52);
      }
      /// <summary>
      /// The span is 15072 through 15123, 52 bytes. The result is empty text.
      /// </summary>
      internal static object fgx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 15072, 52);
      }
      /// <summary>
      /// The span is 15428 through 15447, only 20 bytes. The override ignores the length, so short
      /// and long spans give the same empty result.
      /// </summary>
      internal static object fgy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 15428, 20);
      }
      /// <summary>
      /// The span is 15868 through 15913, 46 bytes. The result is empty text.
      /// </summary>
      internal static object fgz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 15868, 46);
      }
      /// <summary>
      /// The span is 16610 through 16663, which ends before fmc's span starts at 16718. The result
      /// is empty text.
      /// </summary>
      internal static object fha()
      {
         return ((Encoding)dle).GetString((byte[])dld, 16610, 54);
      }
      /// <summary>
      /// The span is 17170 through 17221, 52 bytes. The result is empty text.
      /// </summary>
      internal static object fhb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 17170, 52);
      }
      /// <summary>
      /// The span is 81564 through 81615, 52 bytes. The result is empty text.
      /// </summary>
      internal static object fhc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 81564, 52);
      }
      /// <summary>
      /// The span is 18138 through 18189, 52 bytes. The result is empty text.
      /// </summary>
      internal static object fhd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 18138, 52);
      }
      /// <summary>
      /// The span is 102756 through 102807, among the highest offsets passed here. It still depends
      /// entirely on the override to avoid an out-of-range exception.
      /// </summary>
      internal static object fhe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 102756, 52);
      }
      /// <summary>
      /// The span is 51438 through 51479, 42 bytes. The result is empty text.
      /// </summary>
      internal static object fhf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 51438, 42);
      }
      /// <summary>
      /// The span is 23330 through 23399, 70 bytes. The result is empty text.
      /// </summary>
      internal static object fhg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 23330, 70);
      }
      /// <summary>
      /// The span is 22280 through 22345. It ends before fkh's span at 22440 begins, and the result
      /// is empty text.
      /// </summary>
      internal static object fhh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 22280, 66);
      }
      /// <summary>
      /// The span is 21334 through 21339, which lies wholly inside fhk's span (21284 through
      /// 21365). Overlapping spans would share bytes with a real table, but here both return empty
      /// text.
      /// </summary>
      internal static object fhi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 21334, 6);
      }
      /// <summary>
      /// The span is 21328 through 21331, also inside fhk's span and ending two bytes before fhi's
      /// span begins. The result is empty text.
      /// </summary>
      internal static object fhj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 21328, 4);
      }
      /// <summary>
      /// The span is 21284 through 21365, 82 bytes. It contains the spans of both fhi and fhj, and
      /// all three return the same empty text.
      /// </summary>
      internal static object fhk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 21284, 82);
      }
      /// <summary>
      /// The span is 20346 through 20439, 94 bytes. The result is empty text.
      /// </summary>
      internal static object fhl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 20346, 94);
      }
      internal static object fhm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 73626, 52);
      }
      internal static object fhn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 26884, 88);
      }
      /// <summary>
      /// The span is 25870 through 25961, 92 bytes. The result is empty text.
      /// </summary>
      internal static object fho()
      {
         return ((Encoding)dle).GetString((byte[])dld, 25870, 92);
      }
      internal static object fhp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 24628, 92);
      }
      internal static object fhq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 30506, 78);
      }
      internal static object fhr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 52216, 60);
      }
      /// <summary>
      /// The span is 28352 through 28467, 116 bytes, one of the longer spans in this group. The
      /// result is empty text.
      /// </summary>
      internal static object fhs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 28352, 116);
      }
      internal static object fht()
      {
         return ((Encoding)dle).GetString((byte[])dld, 20864, 58);
      }
      /// <summary>
      /// The span is 27082 through 27097, 16 bytes. The result is empty text.
      /// </summary>
      internal static object fhu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 27082, 16);
      }
      internal static object fhv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 23722, 76);
      }
      internal static object fhw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 33370, 60);
      }
      /// <summary>
      /// The span is 32638 through 32749, 112 bytes. The result is empty text.
      /// </summary>
      internal static object fhx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 32638, 112);
      }
      internal static object fhy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 38224, 70);
      }
      internal static object fhz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 37358, 74);
      }
      internal static object fia()
      {
         return ((Encoding)dle).GetString((byte[])dld, 36608, 94);
      }
      internal static object fib()
      {
         return ((Encoding)dle).GetString((byte[])dld, 35254, 58);
      }
      /// <summary>
      /// The span has count 184, the largest in this file, covering bytes 41588 through 41771.
      /// Count has no effect on the result, which is empty text.
      /// </summary>
      internal static object fic()
      {
         return ((Encoding)dle).GetString((byte[])dld, 41588, 184);
      }
      /// <summary>
      /// The span is 39562 through 39679. It starts after the spans of fmf, fmk and fml (from
      /// 39470) have ended, and the result is empty text.
      /// </summary>
      internal static object fid()
      {
         return ((Encoding)dle).GetString((byte[])dld, 39562, 118);
      }
      internal static object fie()
      {
         return ((Encoding)dle).GetString((byte[])dld, 52814, 86);
      }
      /// <summary>
      /// The span is 72488 through 72571. fol's span begins 19 bytes later at 72590, and both
      /// return empty text.
      /// </summary>
      internal static object fif()
      {
         return ((Encoding)dle).GetString((byte[])dld, 72488, 84);
      }
      internal static object fig()
      {
         return ((Encoding)dle).GetString((byte[])dld, 50630, 60);
      }
      internal static object fih()
      {
         return ((Encoding)dle).GetString((byte[])dld, 49096, 70);
      }
      internal static object fii()
      {
         return ((Encoding)dle).GetString((byte[])dld, 48326, 60);
      }
      /// <summary>
      /// The span is 9706 through 9761. It sits between fpw's span (ending 9651) and flv's span
      /// (from 10210), and the result is empty text.
      /// </summary>
      internal static object fij()
      {
         return ((Encoding)dle).GetString((byte[])dld, 9706, 56);
      }
      internal static object fik()
      {
         return ((Encoding)dle).GetString((byte[])dld, 46810, 56);
      }
      /// <summary>
      /// The span is 44014 through 44121, 108 bytes. The result is empty text.
      /// </summary>
      internal static object fil()
      {
         return ((Encoding)dle).GetString((byte[])dld, 44014, 108);
      }
      /// <summary>
      /// The span is 42808 through 42857. fmm's span begins at 42868, and the result is empty text.
      /// </summary>
      internal static object fim()
      {
         return ((Encoding)dle).GetString((byte[])dld, 42808, 50);
      }
      internal static object fin()
      {
         return ((Encoding)dle).GetString((byte[])dld, 42284, 50);
      }
      internal static object fio()
      {
         return ((Encoding)dle).GetString((byte[])dld, 46252, 108);
      }
      internal static object fip()
      {
         return ((Encoding)dle).GetString((byte[])dld, 45190, 50);
      }
      internal static object fiq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 44598, 50);
      }
      internal static object fir()
      {
         return ((Encoding)dle).GetString((byte[])dld, 64718, 84);
      }
      internal static object fis()
      {
         return ((Encoding)dle).GetString((byte[])dld, 54740, 78);
      }
      internal static object fit()
      {
         return ((Encoding)dle).GetString((byte[])dld, 53914, 68);
      }
      internal static object fiu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 59580, 58);
      }
      /// <summary>
      /// The span is 59010 through 59067, so fnl's span at 59068 begins on the very next byte. The
      /// result is empty text.
      /// </summary>
      internal static object fiv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 59010, 58);
      }
      internal static object fiw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 58108, 46);
      }
      /// <summary>
      /// The span is 57462 through 57507, 46 bytes. The result is empty text.
      /// </summary>
      internal static object fiy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 57462, 46);
      }
      internal static object fiz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 56838, 46);
      }
      internal static object fja()
      {
         return ((Encoding)dle).GetString((byte[])dld, 56168, 46);
      }
      /// <summary>
      /// The span is 58430 through 58507. fnn's span starts at 58570, and the result is empty text.
      /// </summary>
      internal static object fjb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 58430, 78);
      }
      internal static object fjc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 67936, 132);
      }
      /// <summary>
      /// The span is 66344 through 66349, 6 bytes. The result is empty text.
      /// </summary>
      internal static object fjd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 66344, 6);
      }
      internal static object fje()
      {
         return ((Encoding)dle).GetString((byte[])dld, 65984, 132);
      }
      /// <summary>
      /// The span is 63762 through 63935. Count 174 is the second largest here, and the result is
      /// empty text.
      /// </summary>
      internal static object fjf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 63762, 174);
      }
      internal static object fjg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 61854, 136);
      }
      /// <summary>
      /// The span is 70114 through 70235, so foo's span at 70236 begins right after it. The result
      /// is empty text.
      /// </summary>
      internal static object fjh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 70114, 122);
      }
      internal static object fji()
      {
         return ((Encoding)dle).GetString((byte[])dld, 71722, 122);
      }
      internal static object fjj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 79068, 80);
      }
      internal static object fjk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 77964, 80);
      }
      /// <summary>
      /// The span is 77174 through 77247. It starts after fph's span (77098 through 77137), which
      /// in turn follows flo's span directly, and all three return empty text.
      /// </summary>
      internal static object fjl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 77174, 74);
      }
      internal static object fjm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 69642, 74);
      }
      internal static object fjn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 75150, 84);
      }
      internal static object fjo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 74148, 84);
      }
      internal static object fjp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 72868, 88);
      }
      internal static object fjq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 69518, 88);
      }
      /// <summary>
      /// The span is 79200 through 79287, 88 bytes. The result is empty text.
      /// </summary>
      internal static object fjr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 79200, 88);
      }
      internal static object fjs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 84418, 66);
      }
      internal static object fjt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 83604, 100);
      }
      internal static object fju()
      {
         return ((Encoding)dle).GetString((byte[])dld, 82078, 66);
      }
      internal static object fjv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 34854, 86);
      }
      internal static object fjw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 89376, 86);
      }
      internal static object fjx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 88410, 84);
      }
      internal static object fjy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 87392, 102);
      }
      internal static object fjz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 85902, 102);
      }
      /// <summary>
      /// The span is 91544 through 91631. foe's span (91632 through 91655) follows directly, and
      /// fqj's span starts at 91656, so the three spans are contiguous. All three still return
      /// empty text.
      /// </summary>
      internal static object fka()
      {
         return ((Encoding)dle).GetString((byte[])dld, 91544, 88);
      }
      internal static object fkb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 96262, 70);
      }
      internal static object fkc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 95382, 102);
      }
      internal static object fkd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 94190, 70);
      }
      internal static object fke()
      {
         return ((Encoding)dle).GetString((byte[])dld, 93010, 102);
      }
      /// <summary>
      /// The span is 99422 through 99561. fki's span begins at 99572, and the result is empty text.
      /// </summary>
      internal static object fkf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 99422, 140);
      }
      internal static object fkg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 97752, 136);
      }
      internal static object fkh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 22440, 30);
      }
      /// <summary>
      /// The span is 99572 through 99579, 8 bytes. The result is empty text.
      /// </summary>
      internal static object fki()
      {
         return ((Encoding)dle).GetString((byte[])dld, 99572, 8);
      }
      /// <summary>
      /// The span is 6690 through 6807, 118 bytes. The result is empty text.
      /// </summary>
      internal static object fkj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 6690, 118);
      }
      internal static object fkk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 5264, 38);
      }
      internal static object fkl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 4884, 58);
      }
      /// <summary>
      /// The span is 4014 through 4077. It starts on the byte after fpz's span ends at 4013 and
      /// contains fmx's span (4066 through 4071). The result is empty text.
      /// </summary>
      internal static object fkm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 4014, 64);
      }
      internal static object fkn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 3286, 48);
      }
      internal static object fko()
      {
         return ((Encoding)dle).GetString((byte[])dld, 2482, 56);
      }
      /// <summary>
      /// The span is 1704 through 1761, 58 bytes. fgh's span follows at 1762, and the result is
      /// empty text.
      /// </summary>
      internal static object fkp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 1704, 58);
      }
      internal static object fkq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 1000, 54);
      }
      /// <summary>
      /// The span is 410 through 473, which holds fnr's span (430 through 433). Even this low
      /// offset is past the zero-length table, and the result is empty text.
      /// </summary>
      internal static object fkr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 410, 64);
      }
      /// <summary>
      /// The span is 104680 through 104733, the highest end byte passed by any accessor here. It
      /// still returns empty text through the override.
      /// </summary>
      internal static object fks()
      {
         return ((Encoding)dle).GetString((byte[])dld, 104680, 54);
      }
      internal static object fkt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 38356, 74);
      }
      internal static object fku()
      {
         return ((Encoding)dle).GetString((byte[])dld, 103994, 58);
      }
      internal static object fkv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 103134, 84);
      }
      internal static object fkw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 101784, 62);
      }
      internal static object fkx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 100742, 48);
      }
      internal static object fky()
      {
         return ((Encoding)dle).GetString((byte[])dld, 100256, 56);
      }
      /// <summary>
      /// The span is 31912 through 32047, 136 bytes. The result is empty text.
      /// </summary>
      internal static object fkz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 31912, 136);
      }
      internal static object fla()
      {
         return ((Encoding)dle).GetString((byte[])dld, 30156, 94);
      }
      internal static object flb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 28676, 94);
      }
      internal static object flc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 27464, 86);
      }
      internal static object fld()
      {
         return ((Encoding)dle).GetString((byte[])dld, 26426, 86);
      }
      internal static object fle()
      {
         return ((Encoding)dle).GetString((byte[])dld, 70756, 86);
      }
      internal static object flf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 24262, 82);
      }
      /// <summary>
      /// The span is 23110 through 23213, 104 bytes. fhg's span begins at 23330, and the result is
      /// empty text.
      /// </summary>
      internal static object flh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 23110, 104);
      }
      internal static object fli()
      {
         return ((Encoding)dle).GetString((byte[])dld, 21706, 82);
      }
      internal static object flj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 20632, 82);
      }
      internal static object flk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 28134, 78);
      }
      internal static object fll()
      {
         return ((Encoding)dle).GetString((byte[])dld, 31596, 78);
      }
      internal static object flm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 18584, 76);
      }
      internal static object fln()
      {
         return ((Encoding)dle).GetString((byte[])dld, 64250, 76);
      }
      /// <summary>
      /// The span is 77022 through 77097, ending one byte before fph's span at 77098. The result is
      /// empty text.
      /// </summary>
      internal static object flo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 77022, 76);
      }
      internal static object flp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 16022, 76);
      }
      internal static object flq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 15240, 76);
      }
      internal static object flr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 14042, 76);
      }
      internal static object fls()
      {
         return ((Encoding)dle).GetString((byte[])dld, 13170, 78);
      }
      internal static object flt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 12204, 78);
      }
      internal static object flu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 11402, 78);
      }
      internal static object flv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 10210, 78);
      }
      /// <summary>
      /// The span is 9030 through 9195. fpt passes the same offset with count 130 (9030 through
      /// 9159), so its span is a prefix of this one. Both return the same empty text.
      /// </summary>
      internal static object flw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 9030, 166);
      }
      internal static object flx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 59222, 60);
      }
      internal static object fly()
      {
         return ((Encoding)dle).GetString((byte[])dld, 36936, 64);
      }
      internal static object flz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 35916, 102);
      }
      internal static object fma()
      {
         return ((Encoding)dle).GetString((byte[])dld, 60144, 78);
      }
      internal static object fmb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 45554, 70);
      }
      internal static object fmc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 16718, 54);
      }
      internal static object fmd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 47980, 70);
      }
      /// <summary>
      /// The span is 38826 through 38875. fmh starts at the same offset with count 46, and both
      /// return empty text.
      /// </summary>
      internal static object fme()
      {
         return ((Encoding)dle).GetString((byte[])dld, 38826, 50);
      }
      /// <summary>
      /// The span is 39470 through 39521. fmk and fml use the same offset with counts 48 and 46, so
      /// three accessors share a start. All of them return empty text.
      /// </summary>
      internal static object fmf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 39470, 52);
      }
      internal static object fmg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 40080, 50);
      }
      /// <summary>
      /// The span has offset 38826, like fme, but is four bytes shorter (count 46, ending at
      /// 38871). The override makes the difference irrelevant.
      /// </summary>
      internal static object fmh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 38826, 46);
      }
      internal static object fmi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 40942, 44);
      }
      /// <summary>
      /// The span has count 2 from offset 1822, one of the two shortest nonzero spans here. It
      /// returns the same empty text as the longest.
      /// </summary>
      internal static object fmj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 1822, 2);
      }
      /// <summary>
      /// Offset 39470 with count 48 falls between fmf's 52 and fml's 46. The result is empty text.
      /// </summary>
      internal static object fmk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 39470, 48);
      }
      /// <summary>
      /// Offset 39470 with count 46 is the shortest of the three accessors sharing this start. The
      /// result is empty text.
      /// </summary>
      internal static object fml()
      {
         return ((Encoding)dle).GetString((byte[])dld, 39470, 46);
      }
      internal static object fmm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 42868, 54);
      }
      internal static object fmn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 43400, 38);
      }
      internal static object fmo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 43752, 36);
      }
      internal static object fmp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 44178, 42);
      }
      /// <summary>
      /// The span is 19708 through 19753, which lies inside fqb's span (19676 through 19821). The
      /// result is empty text.
      /// </summary>
      internal static object fmq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 19708, 46);
      }
      /// <summary>
      /// The span is 2406 through 2445, inside fqa's span (2342 through 2453). The result is empty
      /// text.
      /// </summary>
      internal static object fmr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 2406, 40);
      }
      /// <summary>
      /// The span is 3954 through 4007, inside fpz's span (3892 through 4013). The result is empty
      /// text.
      /// </summary>
      internal static object fms()
      {
         return ((Encoding)dle).GetString((byte[])dld, 3954, 54);
      }
      /// <summary>
      /// The span is 5998 through 6029, inside fpy's span (5974 through 6121). The result is empty
      /// text.
      /// </summary>
      internal static object fmt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 5998, 32);
      }
      /// <summary>
      /// The span is 7658 through 7711, inside fpx's span (7598 through 7717). The result is empty
      /// text.
      /// </summary>
      internal static object fmu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 7658, 54);
      }
      /// <summary>
      /// The span is 9552 through 9589, inside fpw's span (9510 through 9651). The result is empty
      /// text.
      /// </summary>
      internal static object fmv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 9552, 38);
      }
      internal static object fmw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 48478, 6);
      }
      /// <summary>
      /// The span is 4066 through 4071, 6 bytes, inside fkm's span. The result is empty text.
      /// </summary>
      internal static object fmx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 4066, 6);
      }
      internal static object fmy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 96456, 8);
      }
      internal static object fmz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 48296, 22);
      }
      internal static object fna()
      {
         return ((Encoding)dle).GetString((byte[])dld, 20542, 14);
      }
      /// <summary>
      /// The span has count 2 from offset 1794, matching fmj as the shortest nonzero count. The
      /// result is empty text.
      /// </summary>
      internal static object fnb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 1794, 2);
      }
      internal static object fnc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 50058, 76);
      }
      internal static object fnd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 51500, 108);
      }
      internal static object fne()
      {
         return ((Encoding)dle).GetString((byte[])dld, 53190, 60);
      }
      internal static object fnf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 53748, 38);
      }
      internal static object fng()
      {
         return ((Encoding)dle).GetString((byte[])dld, 54262, 32);
      }
      internal static object fnh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 54448, 20);
      }
      /// <summary>
      /// The span is 57114 through 57227. fnm's span (57220 through 57227) ends on the same final
      /// byte. Both return empty text.
      /// </summary>
      internal static object fni()
      {
         return ((Encoding)dle).GetString((byte[])dld, 57114, 114);
      }
      internal static object fnj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 62104, 118);
      }
      internal static object fnk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 60328, 110);
      }
      /// <summary>
      /// The span is 59068 through 59079, starting the byte after fiv's span ends. The result is
      /// empty text.
      /// </summary>
      internal static object fnl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 59068, 12);
      }
      /// <summary>
      /// The span is 57220 through 57227, 8 bytes, at the tail of fni's span. The result is empty
      /// text.
      /// </summary>
      internal static object fnm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 57220, 8);
      }
      internal static object fnn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 58570, 114);
      }
      internal static object fno()
      {
         return ((Encoding)dle).GetString((byte[])dld, 61340, 46);
      }
      internal static object fnp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 61564, 16);
      }
      internal static object fnq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 61790, 12);
      }
      /// <summary>
      /// The span is 430 through 433, 4 bytes, inside fkr's span. The result is empty text.
      /// </summary>
      internal static object fnr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 430, 4);
      }
      /// <summary>
      /// The span is 69284 through 69291. fnt's span (69252 through 69259) and fog's span (69308
      /// through 69315) are nearby, and all three return empty text.
      /// </summary>
      internal static object fns()
      {
         return ((Encoding)dle).GetString((byte[])dld, 69284, 8);
      }
      internal static object fnt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 69252, 8);
      }
      internal static object fnu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 63144, 48);
      }
      internal static object fnv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 31838, 16);
      }
      internal static object fnw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 62538, 30);
      }
      internal static object fnx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 62246, 32);
      }
      /// <summary>
      /// The span is 98576 through 98597. It starts after fqf's span ends at 98487, and the result
      /// is empty text.
      /// </summary>
      internal static object fny()
      {
         return ((Encoding)dle).GetString((byte[])dld, 98576, 22);
      }
      internal static object fnz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 63420, 38);
      }
      internal static object foa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 65630, 36);
      }
      internal static object fob()
      {
         return ((Encoding)dle).GetString((byte[])dld, 64968, 64);
      }
      internal static object foc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 64492, 30);
      }
      internal static object fod()
      {
         return ((Encoding)dle).GetString((byte[])dld, 66628, 56);
      }
      /// <summary>
      /// The span is 91632 through 91655. It fills exactly the gap between fka's span and fqj's
      /// span, and the result is empty text.
      /// </summary>
      internal static object foe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 91632, 24);
      }
      internal static object fof()
      {
         return ((Encoding)dle).GetString((byte[])dld, 25304, 24);
      }
      internal static object fog()
      {
         return ((Encoding)dle).GetString((byte[])dld, 69308, 8);
      }
      internal static object foh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 69096, 36);
      }
      internal static object foi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 68630, 36);
      }
      internal static object foj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 68230, 24);
      }
      internal static object fok()
      {
         return ((Encoding)dle).GetString((byte[])dld, 70854, 22);
      }
      internal static object fol()
      {
         return ((Encoding)dle).GetString((byte[])dld, 72590, 14);
      }
      internal static object fom()
      {
         return ((Encoding)dle).GetString((byte[])dld, 72248, 30);
      }
      internal static object fon()
      {
         return ((Encoding)dle).GetString((byte[])dld, 70506, 32);
      }
      /// <summary>
      /// The span is 70236 through 70253, beginning right after fjh's span ends. The result is
      /// empty text.
      /// </summary>
      internal static object foo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 70236, 18);
      }
      internal static object fop()
      {
         return ((Encoding)dle).GetString((byte[])dld, 69936, 30);
      }
      internal static object foq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 45894, 30);
      }
      /// <summary>
      /// The span is 71444 through 71457, inside fow's span (71436 through 71483). The result is
      /// empty text.
      /// </summary>
      internal static object fos()
      {
         return ((Encoding)dle).GetString((byte[])dld, 71444, 14);
      }
      internal static object fot()
      {
         return ((Encoding)dle).GetString((byte[])dld, 73472, 30);
      }
      internal static object fou()
      {
         return ((Encoding)dle).GetString((byte[])dld, 73028, 30);
      }
      internal static object fov()
      {
         return ((Encoding)dle).GetString((byte[])dld, 71930, 30);
      }
      /// <summary>
      /// The span is 71436 through 71483, 48 bytes, which holds fos's span. The result is empty
      /// text.
      /// </summary>
      internal static object fow()
      {
         return ((Encoding)dle).GetString((byte[])dld, 71436, 48);
      }
      internal static object fox()
      {
         return ((Encoding)dle).GetString((byte[])dld, 74454, 24);
      }
      internal static object foy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 68840, 24);
      }
      internal static object foz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 74564, 12);
      }
      internal static object fpa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 80348, 18);
      }
      internal static object fpb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 80096, 26);
      }
      internal static object fpc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 79786, 40);
      }
      internal static object fpd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 79308, 40);
      }
      internal static object fpe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 78664, 42);
      }
      internal static object fpf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 78218, 68);
      }
      internal static object fpg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 77500, 28);
      }
      /// <summary>
      /// The span is 77098 through 77137, between flo's span and fjl's span. The result is empty
      /// text.
      /// </summary>
      internal static object fph()
      {
         return ((Encoding)dle).GetString((byte[])dld, 77098, 40);
      }
      internal static object fpi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 76534, 6);
      }
      internal static object fpj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 76486, 40);
      }
      internal static object fpk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 75926, 48);
      }
      internal static object fpl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 75266, 56);
      }
      /// <summary>
      /// The span is 10620 through 10629, inside fpu's span (10618 through 10665). The result is
      /// empty text.
      /// </summary>
      internal static object fpm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 10620, 10);
      }
      internal static object fpn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 80680, 16);
      }
      internal static object fpo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 84074, 28);
      }
      internal static object fpp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 82688, 22);
      }
      internal static object fpq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 82320, 28);
      }
      internal static object fpr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 81928, 60);
      }
      internal static object fps()
      {
         return ((Encoding)dle).GetString((byte[])dld, 81330, 32);
      }
      /// <summary>
      /// The span uses offset 9030 with count 130, a prefix of flw's span (count 166). The result
      /// is empty text.
      /// </summary>
      internal static object fpt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 9030, 130);
      }
      /// <summary>
      /// The span is 10618 through 10665, 48 bytes, which contains fpm's span. The result is empty
      /// text.
      /// </summary>
      internal static object fpu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 10618, 48);
      }
      internal static object fpv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 54580, 30);
      }
      /// <summary>
      /// The span is 9510 through 9651, 142 bytes, which contains fmv's span. The result is empty
      /// text.
      /// </summary>
      internal static object fpw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 9510, 142);
      }
      /// <summary>
      /// The span is 7598 through 7717, 120 bytes, which contains fmu's span. The result is empty
      /// text.
      /// </summary>
      internal static object fpx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 7598, 120);
      }
      /// <summary>
      /// The span is 5974 through 6121, 148 bytes, which contains fmt's span. The result is empty
      /// text.
      /// </summary>
      internal static object fpy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 5974, 148);
      }
      /// <summary>
      /// The span is 3892 through 4013, 122 bytes. It is bracketed by fgg's span (ending 3891) and
      /// fkm's span (starting 4014), and it contains fms's span. The result is empty text.
      /// </summary>
      internal static object fpz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 3892, 122);
      }
      /// <summary>
      /// The span is 2342 through 2453, 112 bytes, which contains fmr's span. The result is empty
      /// text.
      /// </summary>
      internal static object fqa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 2342, 112);
      }
      /// <summary>
      /// The span is 19676 through 19821, 146 bytes, which contains fmq's span. The result is empty
      /// text.
      /// </summary>
      internal static object fqb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 19676, 146);
      }
      internal static object fqc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 104192, 134);
      }
      internal static object fqd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 102338, 140);
      }
      internal static object fqe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 100336, 136);
      }
      internal static object fqf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 98356, 132);
      }
      internal static object fqg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 96966, 140);
      }
      internal static object fqh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 95530, 138);
      }
      internal static object fqi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 93724, 134);
      }
      /// <summary>
      /// The span is 91656 through 91795. It starts exactly where foe's span ends, completing the
      /// contiguous run from 91544. The result is empty text.
      /// </summary>
      internal static object fqj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 91656, 140);
      }
      internal static object fqk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 89938, 142);
      }
      internal static object fql()
      {
         return ((Encoding)dle).GetString((byte[])dld, 88064, 140);
      }
      internal static object fqm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 86506, 142);
      }
      /// <summary>
      /// The span is 84378 through 84405, which ends before fjs's span at 84418. This is the last
      /// object-returning accessor, and it returns empty text like the rest.
      /// </summary>
      internal static object fqn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 84378, 28);
      }
         /// <summary>
      /// The text table of this class. It holds no text, and its encoding object gives empty text
      /// for any span, so every accessor, whatever offset it reads, returns empty text.
      /// </summary>
      private static object dld = new byte[0];
      /// <summary>
      /// The encoding is held as object, so every accessor casts it to Encoding before calling
      /// GetString. The virtual call then dispatches to the EmptyTextEncoding override rather than
      /// to UTF8Encoding's checked decoder. That dispatch is what keeps the out-of-range spans
      /// above from throwing.
      /// </summary>
      private static object dle = new EmptyTextEncoding();

      /// <summary>
      /// This is a private sealed subclass, so only yu can create one. It overrides only the
      /// three-argument GetString, which is the only overload the accessors in this class call.
      /// </summary>
      private sealed class EmptyTextEncoding : UTF8Encoding
      {
         /// <summary>
         /// The override returns without touching bytes, index or count. A null array, a negative
         /// index or a span past the end therefore produces empty text instead of
         /// ArgumentNullException or ArgumentOutOfRangeException. No decoding work or allocation
         /// happens here.
         /// </summary>
         public override string GetString(byte[] bytes, int index, int count)
         {
            // Identical string literals in one assembly refer to one interned instance, so every
            // call returns the same string object. Results from different accessors are
            // reference-equal as well as value-equal.
            return "";
         }
      }
      /// <summary>
      /// This begins the string-returning group, whose accessors pass offset 0 and count 0. That
      /// empty span is valid even for a zero-length array, so a stock UTF8Encoding would also
      /// return empty text here without throwing. Callers get a string directly and need no cast.
      /// </summary>
      internal static string dqt()
      {
         // The cast to Encoding is still needed because dle is declared as object, even though the
         // result type now matches GetString's return type and no cast of the result is needed.
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// The body is the same zero-span call as dqt, so this accessor returns the same interned
      /// empty literal.
      /// </summary>
      internal static string dqv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string drf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string drz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dsa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// The result is never null, so callers can read Length (always 0 here) or call string
      /// members without a null check.
      /// </summary>
      internal static string dso()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dta()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dtc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dti()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// Concatenating this result into other text adds no characters, because the returned string
      /// has length 0.
      /// </summary>
      internal static string dty()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string duf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dug()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string duj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string duk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dul()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dun()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string duo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dvh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dvk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dxv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dxx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dxz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This is another zero-span accessor. Its result compares equal to string.Empty under
      /// ordinary string equality, since both have length 0.
      /// </summary>
      internal static string eqd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string esj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string esk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string esp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ess()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string eth()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string etm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This accessor calls the same shared encoding and table as every other one in this class,
      /// so the returned text is empty no matter which accessor name a caller picks.
      /// </summary>
      internal static string eup()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string euw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string evl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string evp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string evs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string evt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string evu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string evv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string evw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string evx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string evy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string evz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// The zero-span body here does not depend on the override to avoid a range error, but it
      /// does rely on dld holding a byte array for the cast to succeed.
      /// </summary>
      internal static string ewc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ewz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string exa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string exk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This is another zero-span accessor that returns the shared empty literal without
      /// allocating.
      /// </summary>
      internal static string ezd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fct()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string feo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fes()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fet()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string feu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fev()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string few()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fex()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fey()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fez()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// Offset 0 with count 0 means even an ordinary decoder would read no bytes. With the
      /// override in place the arguments are not read at all.
      /// </summary>
      internal static string ffe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fff()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ffs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This is a zero-span accessor. Its result is the same interned instance returned by dqt and
      /// by every object-returning accessor above.
      /// </summary>
      internal static string fqq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string frg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fth()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fti()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fto()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fts()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fty()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ftz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fua()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fub()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fuc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fud()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This is a zero-span accessor whose result is the empty string, typed string.
      /// </summary>
      internal static string fvg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fvo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string fvq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gal()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gam()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gan()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gao()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gap()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gaq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gar()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gat()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gau()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gav()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gaw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gax()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gay()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gaz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gba()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gbb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gbc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gbd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gbe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gdd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This is a zero-span accessor. As with the rest of this group, the call cannot fail on
      /// range, only on a cast if a field held an unexpected type.
      /// </summary>
      internal static string guh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gui()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string guj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string guk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gul()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gum()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gun()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gyx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gyy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gyz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gza()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gze()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This is a zero-span accessor returning the shared empty literal.
      /// </summary>
      internal static string gzo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzr()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzs()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzw()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string gzz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string haa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hab()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hac()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string had()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hae()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string haf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hag()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hah()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hai()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string haj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hak()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hal()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ham()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string han()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hao()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hap()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string haq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string har()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This is a zero-span accessor whose result has length 0 and is never null.
      /// </summary>
      internal static string hcb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hcf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hjt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hlk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hll()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hlm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hln()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hlo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hlp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hpx()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hpy()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hpz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqe()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hql()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hqp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This is a zero-span accessor returning empty text through the same encoding call.
      /// </summary>
      internal static string hrf()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hrt()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hru()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string hrv()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This is a zero-span accessor. The empty result is reference-equal to what the other
      /// accessors in this class return.
      /// </summary>
      internal static string ier()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ies()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string iet()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ieu()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string iev()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string iew()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string iex()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string iey()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string iez()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifa()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifd()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ife()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string iff()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifg()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifh()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifi()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifj()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifk()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifl()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifm()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifn()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifo()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifp()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string ifq()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This is a zero-span accessor returning the interned empty literal.
      /// </summary>
      internal static string tca()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string tda()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string tdb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string tgb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This is a zero-span accessor returning the same empty text as its neighbours.
      /// </summary>
      internal static string gdb()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string dud()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string duc()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      internal static string due()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
      /// <summary>
      /// This is the final zero-span accessor in the class. Like the others, it passes offset 0 and
      /// count 0 and returns the override's empty literal.
      /// </summary>
      internal static string gcz()
      {
         return ((Encoding)dle).GetString((byte[])dld, 0, 0);
      }
}
}
