/*
 * Returns text values decoded on demand from one shared byte buffer. Each accessor passes a fixed
 * start index and byte count to the Encoding stored in nz, decodes that slice of the byte array in
 * ny, and hands back the string typed as object, so callers must cast it. The two static readonly
 * fields are the only shared state. No accessor writes them or caches its result, so calls need no
 * particular order and each one decodes again. Many accessors read overlapping or back-to-back
 * slices, so one span of bytes can feed several values.
 */
using System.Text;
using Microsoft.VisualBasic;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal sealed partial class bi
    {
        /// <summary>
        /// Byte buffer that every accessor slices, held as object and cast to byte[] on each call.
        /// For every accessor to succeed it must hold at least 44920 bytes, the end of the furthest
        /// range read, which is sv's (44852 + 68). If it is null, GetString throws
        /// ArgumentNullException.
        /// </summary>
        private static readonly object ny;
        /// <summary>
        /// Encoding used for every slice, held as object and cast on each call. A non-Encoding
        /// value would make that cast throw InvalidCastException, and a null one makes the
        /// GetString call throw NullReferenceException. One encoding decodes all ranges, so the
        /// stored bytes must all be in that encoding.
        /// </summary>
        private static readonly object nz;

        /// <summary>
        /// Covers bytes 9664 to 9667, since the last index is start plus count minus one. It sits
        /// between qd, which ends at 9663, and ul, which starts at 9668, so shifting either
        /// neighbour's offset or count would make them share bytes with this one.
        /// </summary>
        internal static object Ρ()
        {
            // Encoding.GetString throws ArgumentOutOfRangeException when index plus count runs
            // past the array, so this call needs ny to hold at least 9668 bytes.
            return ((Encoding)nz).GetString((byte[])ny, 9664, 4);
        }

        /// <summary>
        /// Reads bytes 692 and 693. The count is in bytes, not characters, so how many characters
        /// come back depends on the encoding in nz.
        /// </summary>
        internal static object ow()
        {
            return ((Encoding)nz).GetString((byte[])ny, 692, 2);
        }

        internal static object ox()
        {
            // Reads bytes 88 and 89. pc (78 to 81) and ps (84 and 85) lie just before it, each
            // separated by a two-byte gap.
            return ((Encoding)nz).GetString((byte[])ny, 88, 2);
        }

        internal static object oy()
        {
            return ((Encoding)nz).GetString((byte[])ny, 216, 24);
        }

        internal static object oz()
        {
            return ((Encoding)nz).GetString((byte[])ny, 3788, 20);
        }

        internal static object pa()
        {
            return ((Encoding)nz).GetString((byte[])ny, 760, 24);
        }

        /// <summary>
        /// Ends at 13703. pt (13704 to 13711) starts on the next byte, and sg and sw start at 13712
        /// right after pt, so these ranges tile one stretch without gaps.
        /// </summary>
        internal static object pb()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13680, 24);
        }

        internal static object pc()
        {
            return ((Encoding)nz).GetString((byte[])ny, 78, 4);
        }

        internal static object pd()
        {
            return ((Encoding)nz).GetString((byte[])ny, 798, 22);
        }

        internal static object pe()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13224, 16);
        }

        internal static object pf()
        {
            return ((Encoding)nz).GetString((byte[])ny, 12026, 16);
        }

        internal static object pg()
        {
            return ((Encoding)nz).GetString((byte[])ny, 412, 28);
        }

        internal static object ph()
        {
            // Reads 32 bytes, 33718 to 33749, close after the rc, tw, tr run that ends at 33649.
            return ((Encoding)nz).GetString((byte[])ny, 33718, 32);
        }

        internal static object pi()
        {
            return ((Encoding)nz).GetString((byte[])ny, 870, 14);
        }

        internal static object pj()
        {
            return ((Encoding)nz).GetString((byte[])ny, 576, 20);
        }

        internal static object pk()
        {
            return ((Encoding)nz).GetString((byte[])ny, 3270, 20);
        }

        internal static object pl()
        {
            // Bytes 12796 to 12829 are part of an unbroken run: ug (12768 to 12795) ends just
            // before it, and ty (12830 to 13055) and then qb (13056 to 13123) follow. wg and wd
            // both end at 12767, right before ug begins.
            return ((Encoding)nz).GetString((byte[])ny, 12796, 34);
        }

        internal static object pm()
        {
            return ((Encoding)nz).GetString((byte[])ny, 488, 26);
        }

        internal static object pn()
        {
            return ((Encoding)nz).GetString((byte[])ny, 5432, 22);
        }

        internal static object po()
        {
            // Last of a contiguous stretch read in order by yn (7216 to 7245), sr (7246 to 7313),
            // xq (7314 to 7343) and this method (7344 to 7369).
            return ((Encoding)nz).GetString((byte[])ny, 7344, 26);
        }

        internal static object pp()
        {
            // Starts at 41734, the byte after qr ends at 41733. Further on, zd (41792 to 41835)
            // ends just before uw begins at 41836.
            return ((Encoding)nz).GetString((byte[])ny, 41734, 38);
        }

        internal static object pq()
        {
            return ((Encoding)nz).GetString((byte[])ny, 1728, 22);
        }

        internal static object pr()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13936, 16);
        }

        internal static object ps()
        {
            return ((Encoding)nz).GetString((byte[])ny, 84, 2);
        }

        internal static object pt()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13704, 8);
        }

        internal static object pu()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2978, 4);
        }

        /// <summary>
        /// Reads the last two bytes of pu's range: 2980 and 2981 lie inside 2978 to 2981. Both
        /// values therefore decode partly from the same bytes.
        /// </summary>
        internal static object pv()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2980, 2);
        }

        internal static object pw()
        {
            // Its range, 14158 to 14193, lies wholly inside px's range (14134 to 14201). px itself
            // starts the byte after ya ends at 14133.
            return ((Encoding)nz).GetString((byte[])ny, 14158, 36);
        }

        internal static object px()
        {
            return ((Encoding)nz).GetString((byte[])ny, 14134, 68);
        }

        internal static object py()
        {
            return ((Encoding)nz).GetString((byte[])ny, 22410, 68);
        }

        internal static object pz()
        {
            return ((Encoding)nz).GetString((byte[])ny, 18898, 68);
        }

        internal static object qa()
        {
            // Starts at 8972 like sa. sa reads 64 bytes and this reads 68, so sa's bytes are the
            // first 64 of these. The same 64-versus-68 pairing on a shared start holds for sj/ql
            // at 9392, sk/qm at 9040, sb/sr at 7246, sc/ss at 6114, sd/st at 2852, se/su at 1992,
            // sg/sw at 13712 and sh/sx at 12242.
            return ((Encoding)nz).GetString((byte[])ny, 8972, 68);
        }

        internal static object qb()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13056, 68);
        }

        internal static object qc()
        {
            return ((Encoding)nz).GetString((byte[])ny, 10346, 68);
        }

        internal static object qd()
        {
            // Part of a run that splits bytes 9550 to 9689 across four accessors. tq covers 9550
            // to 9595, this covers 9596 to 9663, Ρ covers 9664 to 9667, and ul covers 9668 to
            // 9689.
            return ((Encoding)nz).GetString((byte[])ny, 9596, 68);
        }

        internal static object qe()
        {
            return ((Encoding)nz).GetString((byte[])ny, 22902, 68);
        }

        internal static object qf()
        {
            return ((Encoding)nz).GetString((byte[])ny, 7088, 68);
        }

        internal static object qg()
        {
            return ((Encoding)nz).GetString((byte[])ny, 4332, 68);
        }

        internal static object qh()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2520, 68);
        }

        internal static object qi()
        {
            return ((Encoding)nz).GetString((byte[])ny, 1496, 68);
        }

        internal static object qj()
        {
            // Covers 44740 to 44807. sv, which reaches the highest byte of any accessor, begins 44
            // bytes later at 44852.
            return ((Encoding)nz).GetString((byte[])ny, 44740, 68);
        }

        internal static object qk()
        {
            return ((Encoding)nz).GetString((byte[])ny, 44152, 68);
        }

        internal static object ql()
        {
            // Covers 9392 to 9459 and is followed with no gap by xu (9460 to 9485) and um (9486 to
            // 9505).
            return ((Encoding)nz).GetString((byte[])ny, 9392, 68);
        }

        internal static object qm()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9040, 68);
        }

        internal static object qn()
        {
            return ((Encoding)nz).GetString((byte[])ny, 8664, 68);
        }

        internal static object qo()
        {
            // Its range, 6630 to 6697, contains sq's eight bytes at 6642 to 6649, so sq's value is
            // decoded from the middle of this one's bytes.
            return ((Encoding)nz).GetString((byte[])ny, 6630, 68);
        }

        internal static object qp()
        {
            // Ends at 3677, and rx begins at 3678. Moving either start would make them overlap or
            // leave a gap.
            return ((Encoding)nz).GetString((byte[])ny, 3610, 68);
        }

        internal static object qq()
        {
            // Covers 2322 to 2389, which contains rf's sixteen bytes at 2330 to 2345.
            return ((Encoding)nz).GetString((byte[])ny, 2322, 68);
        }

        internal static object qr()
        {
            return ((Encoding)nz).GetString((byte[])ny, 41666, 68);
        }

        internal static object qs()
        {
            return ((Encoding)nz).GetString((byte[])ny, 41408, 68);
        }

        internal static object qt()
        {
            // Ends at 39701, and sz starts at 39702, so the two 68-byte slices sit back to back.
            return ((Encoding)nz).GetString((byte[])ny, 39634, 68);
        }

        internal static object qu()
        {
            // Covers 10052 to 10119, and rj's range (10060 to 10101) lies inside it.
            return ((Encoding)nz).GetString((byte[])ny, 10052, 68);
        }

        internal static object qv()
        {
            return ((Encoding)nz).GetString((byte[])ny, 33786, 68);
        }

        internal static object qw()
        {
            return ((Encoding)nz).GetString((byte[])ny, 31866, 68);
        }

        internal static object qx()
        {
            return ((Encoding)nz).GetString((byte[])ny, 29806, 68);
        }

        internal static object qy()
        {
            // Covers 28740 to 28807. tp (28808 to 28827) and rd (28828 to 28895) follow directly,
            // forming three consecutive ranges.
            return ((Encoding)nz).GetString((byte[])ny, 28740, 68);
        }

        internal static object qz()
        {
            return ((Encoding)nz).GetString((byte[])ny, 29728, 68);
        }

        internal static object ra()
        {
            return ((Encoding)nz).GetString((byte[])ny, 27552, 68);
        }

        internal static object rb()
        {
            return ((Encoding)nz).GetString((byte[])ny, 26408, 68);
        }

        internal static object rc()
        {
            // Ends at 33541. tw (33542 to 33641) and tr (33642 to 33649) continue the run.
            return ((Encoding)nz).GetString((byte[])ny, 33474, 68);
        }

        internal static object rd()
        {
            return ((Encoding)nz).GetString((byte[])ny, 28828, 68);
        }

        internal static object re()
        {
            // Bytes 1344 to 1363 fall inside rw's wider range of 1318 to 1365.
            return ((Encoding)nz).GetString((byte[])ny, 1344, 20);
        }

        internal static object rf()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2330, 16);
        }

        internal static object rg()
        {
            return ((Encoding)nz).GetString((byte[])ny, 3432, 16);
        }

        internal static object rh()
        {
            return ((Encoding)nz).GetString((byte[])ny, 23886, 42);
        }

        internal static object ri()
        {
            // Sits between qe, which ends at 22969, and vr, which starts at 23010, so qe, ri and
            // vr cover 22902 to 23039 without a break.
            return ((Encoding)nz).GetString((byte[])ny, 22970, 40);
        }

        internal static object rj()
        {
            return ((Encoding)nz).GetString((byte[])ny, 10060, 42);
        }

        internal static object rk()
        {
            // Starts at 21144, the byte after wx (21132 to 21143). wx itself follows the 1254-byte
            // ud, which ends at 21131.
            return ((Encoding)nz).GetString((byte[])ny, 21144, 40);
        }

        internal static object rl()
        {
            return ((Encoding)nz).GetString((byte[])ny, 19692, 42);
        }

        internal static object rm()
        {
            return ((Encoding)nz).GetString((byte[])ny, 18832, 40);
        }

        internal static object rn()
        {
            return ((Encoding)nz).GetString((byte[])ny, 18070, 42);
        }

        internal static object ro()
        {
            return ((Encoding)nz).GetString((byte[])ny, 16890, 40);
        }

        internal static object rp()
        {
            // Ends at 15739, and xz (15740 to 15859), xo (15860 to 15875) and tv (15876 to 15935)
            // continue without gaps. yc also starts at 15740 but reads only 24 bytes, the opening
            // part of xz.
            return ((Encoding)nz).GetString((byte[])ny, 15698, 42);
        }

        internal static object rq()
        {
            return ((Encoding)nz).GetString((byte[])ny, 14868, 40);
        }

        internal static object rr()
        {
            // Ends at 28347, and ts begins at 28348.
            return ((Encoding)nz).GetString((byte[])ny, 28324, 24);
        }

        internal static object rs()
        {
            return ((Encoding)nz).GetString((byte[])ny, 850, 16);
        }

        internal static object rt()
        {
            // Reads the first two bytes of xy's range (12 to 23). xy, sl (14 to 23) and wu (0 to
            // 23) all end at byte 23, so each longer read includes the shorter ones.
            return ((Encoding)nz).GetString((byte[])ny, 12, 2);
        }

        internal static object ru()
        {
            return ((Encoding)nz).GetString((byte[])ny, 14584, 16);
        }

        internal static object rv()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9550, 32);
        }

        internal static object rw()
        {
            return ((Encoding)nz).GetString((byte[])ny, 1318, 48);
        }

        internal static object rx()
        {
            return ((Encoding)nz).GetString((byte[])ny, 3678, 64);
        }

        internal static object ry()
        {
            // Covers 2456 to 2519. vf and yt end at 2455 just before it, and qh starts at 2520
            // just after.
            return ((Encoding)nz).GetString((byte[])ny, 2456, 64);
        }

        internal static object rz()
        {
            return ((Encoding)nz).GetString((byte[])ny, 1412, 64);
        }

        internal static object sa()
        {
            return ((Encoding)nz).GetString((byte[])ny, 8972, 64);
        }

        internal static object sb()
        {
            return ((Encoding)nz).GetString((byte[])ny, 7246, 64);
        }

        internal static object sc()
        {
            return ((Encoding)nz).GetString((byte[])ny, 6114, 64);
        }

        internal static object sd()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2852, 64);
        }

        internal static object se()
        {
            return ((Encoding)nz).GetString((byte[])ny, 1992, 64);
        }

        internal static object sf()
        {
            return ((Encoding)nz).GetString((byte[])ny, 21750, 64);
        }

        internal static object sg()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13712, 64);
        }

        internal static object sh()
        {
            return ((Encoding)nz).GetString((byte[])ny, 12242, 64);
        }

        internal static object si()
        {
            return ((Encoding)nz).GetString((byte[])ny, 16690, 64);
        }

        internal static object sj()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9392, 64);
        }

        internal static object sk()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9040, 64);
        }

        internal static object sl()
        {
            return ((Encoding)nz).GetString((byte[])ny, 14, 10);
        }

        internal static object sm()
        {
            return ((Encoding)nz).GetString((byte[])ny, 710, 18);
        }

        internal static object sn()
        {
            // Ends at 1959, and sp begins at 1960, reading up to 1983.
            return ((Encoding)nz).GetString((byte[])ny, 1896, 64);
        }

        internal static object so()
        {
            return ((Encoding)nz).GetString((byte[])ny, 19766, 64);
        }

        internal static object sp()
        {
            return ((Encoding)nz).GetString((byte[])ny, 1960, 24);
        }

        internal static object sq()
        {
            return ((Encoding)nz).GetString((byte[])ny, 6642, 8);
        }

        internal static object sr()
        {
            return ((Encoding)nz).GetString((byte[])ny, 7246, 68);
        }

        internal static object ss()
        {
            return ((Encoding)nz).GetString((byte[])ny, 6114, 68);
        }

        internal static object st()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2852, 68);
        }

        internal static object su()
        {
            return ((Encoding)nz).GetString((byte[])ny, 1992, 68);
        }

        internal static object sv()
        {
            return ((Encoding)nz).GetString((byte[])ny, 44852, 68);
        }

        internal static object sw()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13712, 68);
        }

        internal static object sx()
        {
            return ((Encoding)nz).GetString((byte[])ny, 12242, 68);
        }

        internal static object sy()
        {
            return ((Encoding)nz).GetString((byte[])ny, 26874, 68);
        }

        internal static object sz()
        {
            return ((Encoding)nz).GetString((byte[])ny, 39702, 68);
        }

        internal static object ta()
        {
            return ((Encoding)nz).GetString((byte[])ny, 38130, 68);
        }

        internal static object tb()
        {
            return ((Encoding)nz).GetString((byte[])ny, 36364, 68);
        }

        internal static object tc()
        {
            return ((Encoding)nz).GetString((byte[])ny, 31944, 68);
        }

        internal static object td()
        {
            return ((Encoding)nz).GetString((byte[])ny, 30668, 68);
        }

        internal static object te()
        {
            // Starts at 13780, the byte after sw ends at 13779. tm (13788 to 13807) lies inside
            // it.
            return ((Encoding)nz).GetString((byte[])ny, 13780, 68);
        }

        internal static object tf()
        {
            return ((Encoding)nz).GetString((byte[])ny, 39162, 68);
        }

        internal static object tg()
        {
            return ((Encoding)nz).GetString((byte[])ny, 37718, 68);
        }

        internal static object th()
        {
            // Ends at 19765, one byte before so begins at 19766.
            return ((Encoding)nz).GetString((byte[])ny, 19752, 14);
        }

        internal static object ti()
        {
            // Ends at 28057, and yd begins at 28058.
            return ((Encoding)nz).GetString((byte[])ny, 28044, 14);
        }

        internal static object tj()
        {
            return ((Encoding)nz).GetString((byte[])ny, 27986, 14);
        }

        internal static object tk()
        {
            // Bytes 31952 to 31965 lie inside tc's range of 31944 to 32011.
            return ((Encoding)nz).GetString((byte[])ny, 31952, 14);
        }

        internal static object tl()
        {
            return ((Encoding)nz).GetString((byte[])ny, 27786, 14);
        }

        internal static object tm()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13788, 20);
        }

        internal static object tn()
        {
            return ((Encoding)nz).GetString((byte[])ny, 28920, 20);
        }

        internal static object tp()
        {
            return ((Encoding)nz).GetString((byte[])ny, 28808, 20);
        }

        internal static object tq()
        {
            // Shares its start at 9550 with rv, whose 32 bytes are the first part of these 46.
            return ((Encoding)nz).GetString((byte[])ny, 9550, 46);
        }

        internal static object tr()
        {
            return ((Encoding)nz).GetString((byte[])ny, 33642, 8);
        }

        internal static object ts()
        {
            return ((Encoding)nz).GetString((byte[])ny, 28348, 16);
        }

        internal static object tt()
        {
            // A long read of 682 bytes, from 23948 to 24629. Only ud (1254) and uw (1218) read
            // more.
            return ((Encoding)nz).GetString((byte[])ny, 23948, 682);
        }

        internal static object tu()
        {
            // Covers 368 bytes, from 30746 to 31113. td ends ten bytes before it, at 30735.
            return ((Encoding)nz).GetString((byte[])ny, 30746, 368);
        }

        internal static object tv()
        {
            return ((Encoding)nz).GetString((byte[])ny, 15876, 60);
        }

        internal static object tw()
        {
            return ((Encoding)nz).GetString((byte[])ny, 33542, 100);
        }

        internal static object tx()
        {
            // Covers 686 bytes, from 17370 to 18055. rn starts fourteen bytes later, at 18070.
            return ((Encoding)nz).GetString((byte[])ny, 17370, 686);
        }

        internal static object ty()
        {
            return ((Encoding)nz).GetString((byte[])ny, 12830, 226);
        }

        internal static object tz()
        {
            return ((Encoding)nz).GetString((byte[])ny, 3310, 18);
        }

        internal static object ua()
        {
            return ((Encoding)nz).GetString((byte[])ny, 890, 16);
        }

        internal static object ub()
        {
            // Covers 12012 to 12241, which contains pf (12026 to 12041), and ends the byte before
            // sh and sx start at 12242.
            return ((Encoding)nz).GetString((byte[])ny, 12012, 230);
        }

        internal static object uc()
        {
            return ((Encoding)nz).GetString((byte[])ny, 6438, 38);
        }

        internal static object ud()
        {
            // The longest read, 1254 bytes from 19878 to 21131. yj (19850 to 19877) ends right
            // before it.
            return ((Encoding)nz).GetString((byte[])ny, 19878, 1254);
        }

        internal static object ue()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13658, 14);
        }

        internal static object uf()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13188, 26);
        }

        internal static object ug()
        {
            return ((Encoding)nz).GetString((byte[])ny, 12768, 28);
        }

        internal static object uh()
        {
            return ((Encoding)nz).GetString((byte[])ny, 11826, 26);
        }

        internal static object ui()
        {
            return ((Encoding)nz).GetString((byte[])ny, 10414, 18);
        }

        internal static object uj()
        {
            return ((Encoding)nz).GetString((byte[])ny, 10226, 26);
        }

        internal static object uk()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9820, 16);
        }

        internal static object ul()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9668, 22);
        }

        internal static object um()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9486, 20);
        }

        internal static object un()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9168, 20);
        }

        internal static object uo()
        {
            return ((Encoding)nz).GetString((byte[])ny, 7062, 18);
        }

        internal static object up()
        {
            return ((Encoding)nz).GetString((byte[])ny, 8762, 16);
        }

        internal static object uq()
        {
            return ((Encoding)nz).GetString((byte[])ny, 7706, 16);
        }

        internal static object ur()
        {
            return ((Encoding)nz).GetString((byte[])ny, 7382, 24);
        }

        internal static object us()
        {
            // Shares start 7062 with uo, whose 18 bytes are the first part of these 26. This ends
            // at 7087, and qf starts at 7088.
            return ((Encoding)nz).GetString((byte[])ny, 7062, 26);
        }

        internal static object ut()
        {
            // Ends at 4331, and qg starts at 4332.
            return ((Encoding)nz).GetString((byte[])ny, 4300, 32);
        }

        internal static object uu()
        {
            return ((Encoding)nz).GetString((byte[])ny, 3332, 24);
        }

        internal static object uv()
        {
            // Begins at 2654, where ve and ys both end.
            return ((Encoding)nz).GetString((byte[])ny, 2654, 30);
        }

        internal static object uw()
        {
            // Covers 1218 bytes, from 41836 to 43053, starting the byte after zd ends.
            return ((Encoding)nz).GetString((byte[])ny, 41836, 1218);
        }

        internal static object ux()
        {
            return ((Encoding)nz).GetString((byte[])ny, 170, 14);
        }

        internal static object uy()
        {
            return ((Encoding)nz).GetString((byte[])ny, 3976, 8);
        }

        internal static object uz()
        {
            return ((Encoding)nz).GetString((byte[])ny, 4416, 28);
        }

        internal static object va()
        {
            // Starts two bytes after yo and yx (6700) but ends at 6725 like yo, so its bytes are
            // yo's minus the first two. The same holds for vb and yp (ending at 6209), vc and yq
            // (4045), vd and yr (3331), ve and ys (2653), vf and yt (2455), vg and yu (2257), and
            // vh and yv (909).
            return ((Encoding)nz).GetString((byte[])ny, 6702, 24);
        }

        internal static object vb()
        {
            return ((Encoding)nz).GetString((byte[])ny, 6186, 24);
        }

        internal static object vc()
        {
            return ((Encoding)nz).GetString((byte[])ny, 4026, 20);
        }

        internal static object vd()
        {
            return ((Encoding)nz).GetString((byte[])ny, 3312, 20);
        }

        internal static object ve()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2638, 16);
        }

        internal static object vf()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2446, 10);
        }

        internal static object vg()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2242, 16);
        }

        internal static object vh()
        {
            return ((Encoding)nz).GetString((byte[])ny, 892, 18);
        }

        internal static object vi()
        {
            return ((Encoding)nz).GetString((byte[])ny, 830, 16);
        }

        internal static object vj()
        {
            return ((Encoding)nz).GetString((byte[])ny, 50, 12);
        }

        internal static object vk()
        {
            return ((Encoding)nz).GetString((byte[])ny, 376, 18);
        }

        internal static object vl()
        {
            // Starts at 3270 like pk but reads 22 bytes against pk's 20, so pk is this range minus
            // its last two bytes.
            return ((Encoding)nz).GetString((byte[])ny, 3270, 22);
        }

        internal static object vm()
        {
            // Covers 160 bytes, from 2920 to 3079, and contains wq (2926 to 2943) plus pu and pv
            // (2978 to 2981).
            return ((Encoding)nz).GetString((byte[])ny, 2920, 160);
        }

        internal static object vn()
        {
            return ((Encoding)nz).GetString((byte[])ny, 31756, 46);
        }

        internal static object vo()
        {
            return ((Encoding)nz).GetString((byte[])ny, 44258, 46);
        }

        internal static object vp()
        {
            return ((Encoding)nz).GetString((byte[])ny, 110, 10);
        }

        internal static object vq()
        {
            return ((Encoding)nz).GetString((byte[])ny, 5138, 58);
        }

        internal static object vr()
        {
            return ((Encoding)nz).GetString((byte[])ny, 23010, 30);
        }

        internal static object vs()
        {
            return ((Encoding)nz).GetString((byte[])ny, 6560, 38);
        }

        internal static object vt()
        {
            return ((Encoding)nz).GetString((byte[])ny, 5168, 26);
        }

        internal static object vu()
        {
            return ((Encoding)nz).GetString((byte[])ny, 7620, 58);
        }

        internal static object vv()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9146, 22);
        }

        internal static object vw()
        {
            return ((Encoding)nz).GetString((byte[])ny, 8896, 36);
        }

        internal static object vx()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9758, 58);
        }

        internal static object vy()
        {
            return ((Encoding)nz).GetString((byte[])ny, 10018, 14);
        }

        internal static object vz()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9816, 4);
        }

        internal static object wa()
        {
            return ((Encoding)nz).GetString((byte[])ny, 19626, 42);
        }

        internal static object wb()
        {
            // Covers 5046 to 5137. vq (5138 to 5195) and xw (5196 to 5245) follow with no gap, and
            // vt (5168 to 5193) lies inside vq.
            return ((Encoding)nz).GetString((byte[])ny, 5046, 92);
        }

        internal static object wc()
        {
            return ((Encoding)nz).GetString((byte[])ny, 14782, 40);
        }

        internal static object wd()
        {
            return ((Encoding)nz).GetString((byte[])ny, 12758, 10);
        }

        internal static object we()
        {
            return ((Encoding)nz).GetString((byte[])ny, 14402, 74);
        }

        internal static object wf()
        {
            return ((Encoding)nz).GetString((byte[])ny, 37948, 12);
        }

        internal static object wg()
        {
            // Ends at 12767, the same byte as wd (12758 to 12767), so wd's ten bytes are this
            // range's last ten.
            return ((Encoding)nz).GetString((byte[])ny, 12694, 74);
        }

        internal static object wh()
        {
            return ((Encoding)nz).GetString((byte[])ny, 10216, 10);
        }

        internal static object wi()
        {
            return ((Encoding)nz).GetString((byte[])ny, 646, 10);
        }

        internal static object wj()
        {
            return ((Encoding)nz).GetString((byte[])ny, 15954, 54);
        }

        internal static object wk()
        {
            return ((Encoding)nz).GetString((byte[])ny, 14932, 16);
        }

        internal static object wl()
        {
            // Follows wh (10216 to 10225) and uj (10226 to 10251) directly. xc (10276 to 10281) is
            // this range's final six bytes.
            return ((Encoding)nz).GetString((byte[])ny, 10252, 30);
        }

        internal static object wm()
        {
            return ((Encoding)nz).GetString((byte[])ny, 22496, 30);
        }

        internal static object wn()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13256, 6);
        }

        internal static object wo()
        {
            return ((Encoding)nz).GetString((byte[])ny, 26390, 18);
        }

        internal static object wp()
        {
            // Starts at 26274, the byte after yh (26208 to 26273) ends.
            return ((Encoding)nz).GetString((byte[])ny, 26274, 82);
        }

        internal static object wq()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2926, 18);
        }

        internal static object wr()
        {
            return ((Encoding)nz).GetString((byte[])ny, 22862, 18);
        }

        internal static object ws()
        {
            return ((Encoding)nz).GetString((byte[])ny, 22562, 14);
        }

        internal static object wt()
        {
            return ((Encoding)nz).GetString((byte[])ny, 26812, 22);
        }

        internal static object wu()
        {
            // Starts at index 0, the front of the buffer, and covers bytes 0 to 23.
            return ((Encoding)nz).GetString((byte[])ny, 0, 24);
        }

        internal static object wv()
        {
            return ((Encoding)nz).GetString((byte[])ny, 27170, 44);
        }

        internal static object ww()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2714, 2);
        }

        internal static object wx()
        {
            return ((Encoding)nz).GetString((byte[])ny, 21132, 12);
        }

        internal static object wy()
        {
            return ((Encoding)nz).GetString((byte[])ny, 28010, 24);
        }

        internal static object wz()
        {
            return ((Encoding)nz).GetString((byte[])ny, 27810, 20);
        }

        internal static object xa()
        {
            // Starts at 13952 like xd, the byte after pr ends at 13951. xd's 88 bytes are the
            // first part of these 140, and this range ends at 14091, just before ya.
            return ((Encoding)nz).GetString((byte[])ny, 13952, 140);
        }

        internal static object xb()
        {
            return ((Encoding)nz).GetString((byte[])ny, 29376, 20);
        }

        internal static object xc()
        {
            return ((Encoding)nz).GetString((byte[])ny, 10276, 6);
        }

        internal static object xd()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13952, 88);
        }

        internal static object xe()
        {
            return ((Encoding)nz).GetString((byte[])ny, 6734, 98);
        }

        internal static object xf()
        {
            // Covers 48 to 61 and ends together with vj (50 to 61), which drops this range's first
            // two bytes.
            return ((Encoding)nz).GetString((byte[])ny, 48, 14);
        }

        internal static object xg()
        {
            // Covers 3160 to 3291 and contains xi (3188 to 3223), xj (3262 to 3289) and pk (3270
            // to 3289). xj and pk end on the same byte.
            return ((Encoding)nz).GetString((byte[])ny, 3160, 132);
        }

        internal static object xh()
        {
            // Covers 558 to 597 and contains pj (576 to 595).
            return ((Encoding)nz).GetString((byte[])ny, 558, 40);
        }

        internal static object xi()
        {
            return ((Encoding)nz).GetString((byte[])ny, 3188, 36);
        }

        internal static object xj()
        {
            return ((Encoding)nz).GetString((byte[])ny, 3262, 28);
        }

        internal static object xk()
        {
            return ((Encoding)nz).GetString((byte[])ny, 43978, 54);
        }

        internal static object xl()
        {
            // Covers 41476 to 41587 and starts the byte after qs ends at 41475.
            return ((Encoding)nz).GetString((byte[])ny, 41476, 112);
        }

        internal static object xm()
        {
            return ((Encoding)nz).GetString((byte[])ny, 44428, 48);
        }

        internal static object xn()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9734, 16);
        }

        internal static object xo()
        {
            return ((Encoding)nz).GetString((byte[])ny, 15860, 16);
        }

        internal static object xp()
        {
            return ((Encoding)nz).GetString((byte[])ny, 18126, 38);
        }

        internal static object xq()
        {
            return ((Encoding)nz).GetString((byte[])ny, 7314, 30);
        }

        internal static object xr()
        {
            return ((Encoding)nz).GetString((byte[])ny, 8822, 50);
        }

        internal static object xs()
        {
            return ((Encoding)nz).GetString((byte[])ny, 11944, 68);
        }

        internal static object xt()
        {
            // Covers 3372 to 3431, which contains xv (3408 to 3429), and ends just before rg
            // starts at 3432.
            return ((Encoding)nz).GetString((byte[])ny, 3372, 60);
        }

        internal static object xu()
        {
            return ((Encoding)nz).GetString((byte[])ny, 9460, 26);
        }

        internal static object xv()
        {
            return ((Encoding)nz).GetString((byte[])ny, 3408, 22);
        }

        internal static object xw()
        {
            return ((Encoding)nz).GetString((byte[])ny, 5196, 50);
        }

        internal static object xx()
        {
            return ((Encoding)nz).GetString((byte[])ny, 16978, 54);
        }

        internal static object xy()
        {
            return ((Encoding)nz).GetString((byte[])ny, 12, 12);
        }

        internal static object xz()
        {
            return ((Encoding)nz).GetString((byte[])ny, 15740, 120);
        }

        internal static object ya()
        {
            return ((Encoding)nz).GetString((byte[])ny, 14092, 42);
        }

        internal static object yb()
        {
            // Covers 19546 to 19625 and ends just before wa (19626 to 19667).
            return ((Encoding)nz).GetString((byte[])ny, 19546, 80);
        }

        internal static object yc()
        {
            return ((Encoding)nz).GetString((byte[])ny, 15740, 24);
        }

        internal static object yd()
        {
            return ((Encoding)nz).GetString((byte[])ny, 28058, 26);
        }

        internal static object ye()
        {
            return ((Encoding)nz).GetString((byte[])ny, 27936, 30);
        }

        internal static object yf()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2822, 4);
        }

        internal static object yg()
        {
            // Starts at 26942, the byte after sy ends, and contains yi (26978 to 27009).
            return ((Encoding)nz).GetString((byte[])ny, 26942, 70);
        }

        internal static object yh()
        {
            return ((Encoding)nz).GetString((byte[])ny, 26208, 66);
        }

        internal static object yi()
        {
            return ((Encoding)nz).GetString((byte[])ny, 26978, 32);
        }

        internal static object yj()
        {
            return ((Encoding)nz).GetString((byte[])ny, 19850, 28);
        }

        internal static object yk()
        {
            return ((Encoding)nz).GetString((byte[])ny, 624, 2);
        }

        internal static object yl()
        {
            return ((Encoding)nz).GetString((byte[])ny, 13452, 18);
        }

        internal static object ym()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2826, 16);
        }

        internal static object yn()
        {
            return ((Encoding)nz).GetString((byte[])ny, 7216, 30);
        }

        internal static object yo()
        {
            return ((Encoding)nz).GetString((byte[])ny, 6700, 26);
        }

        internal static object yp()
        {
            return ((Encoding)nz).GetString((byte[])ny, 6184, 26);
        }

        internal static object yq()
        {
            return ((Encoding)nz).GetString((byte[])ny, 4024, 22);
        }

        internal static object yr()
        {
            return ((Encoding)nz).GetString((byte[])ny, 3310, 22);
        }

        internal static object ys()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2636, 18);
        }

        internal static object yt()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2444, 12);
        }

        internal static object yu()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2240, 18);
        }

        internal static object yv()
        {
            return ((Encoding)nz).GetString((byte[])ny, 890, 20);
        }

        internal static object yw()
        {
            // Covers 13638 to 13657 and is followed directly by ue (13658 to 13671).
            return ((Encoding)nz).GetString((byte[])ny, 13638, 20);
        }

        internal static object yx()
        {
            // Shares its start with yo but reads four fewer bytes. The same four-byte shortening
            // on a shared start holds for yy against yp, yz against yq, za against ys, zb against
            // yt, zc against yu, tz against yr, and ua against yv.
            return ((Encoding)nz).GetString((byte[])ny, 6700, 22);
        }

        internal static object yy()
        {
            return ((Encoding)nz).GetString((byte[])ny, 6184, 22);
        }

        internal static object yz()
        {
            return ((Encoding)nz).GetString((byte[])ny, 4024, 18);
        }

        internal static object za()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2636, 14);
        }

        internal static object zb()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2444, 8);
        }

        internal static object zc()
        {
            return ((Encoding)nz).GetString((byte[])ny, 2240, 14);
        }

        internal static object zd()
        {
            // Covers 41792 to 41835 and ends the byte before uw's 1218-byte range begins.
            return ((Encoding)nz).GetString((byte[])ny, 41792, 44);
        }

        internal static object ze()
        {
            // Covers 6746 to 6775. zf (6774 to 6799) overlaps it on bytes 6774 and 6775, and both
            // lie inside xe (6734 to 6831).
            return ((Encoding)nz).GetString((byte[])ny, 6746, 30);
        }

        internal static object zf()
        {
            return ((Encoding)nz).GetString((byte[])ny, 6774, 26);
        }
    }
}
