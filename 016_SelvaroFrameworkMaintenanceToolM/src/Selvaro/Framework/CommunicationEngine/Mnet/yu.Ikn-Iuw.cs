/*
 * Supplies fixed text values on demand. Each parameterless static accessor of yu decodes one slice
 * of the byte array held in yu.dld, using the Encoding held in yu.dle, and returns the resulting
 * string typed as object. A slice is fixed by a start offset and a byte count written into the
 * method, so the accessors share only those two static members and can be called in any order and
 * any number of times. Nothing here caches a result, so each call decodes again. Several slices
 * overlap or sit back to back, so changing bytes in yu.dld can change more than one accessor's
 * result.
 */
using System.Text;

namespace Selvaro.Framework.CommunicationEngine.Mnet
{
	internal sealed partial class yu
	{
		/// <summary>
		/// Decodes 8 bytes of yu.dld starting at offset 46884, which covers indices 46884 through
		/// 46891 (offset plus count minus one). (Encoding)yu.dle and (byte[])yu.dld are runtime
		/// casts, so a value of another type throws InvalidCastException. A null yu.dld makes
		/// GetString throw ArgumentNullException, and a null yu.dle throws NullReferenceException
		/// when GetString is called. Every accessor below uses the same two casts, so these failure
		/// cases apply to each one.
		/// </summary>
		internal static object ikn()
		{
			// Calling ToString on a string returns that same string, so the value returned equals
			// the GetString output. Because the return type is object, callers have to cast it
			// back to string before using string members.
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 46884, 8)).ToString();
		}

		/// <summary>
		/// The count is in bytes, not characters: the 6 bytes at 34700..34705 become however many
		/// characters the encoding in yu.dle produces. A two-bytes-per-character encoding would
		/// yield 3 characters, and a one-byte encoding would yield 6.
		/// </summary>
		internal static object iko()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 34700, 6)).ToString();
		}

		/// <summary>
		/// Reads 53408..53415. GetString throws ArgumentOutOfRangeException when offset plus count
		/// is greater than the array length, so yu.dld must hold at least 53416 bytes for this call
		/// to succeed.
		/// </summary>
		internal static object ikp()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 53408, 8)).ToString();
		}

		/// <summary>
		/// Reads 8 bytes at 53254. The slices are not in offset order: this one starts below the
		/// previous accessor's 53408, so the method order says nothing about where a slice sits in
		/// yu.dld.
		/// </summary>
		internal static object ikq()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 53254, 8)).ToString();
		}

		internal static object ikr()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 53064, 8)).ToString();
		}

		internal static object iks()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 92568, 8)).ToString();
		}

		internal static object ikt()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 52586, 8)).ToString();
		}

		internal static object iku()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 52514, 8)).ToString();
		}

		/// <summary>
		/// A 28-byte slice, 87776..87803. Longer slices follow the same pattern, and only the count
		/// changes.
		/// </summary>
		internal static object ikv()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 87776, 28)).ToString();
		}

		internal static object ikw()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 62058, 22)).ToString();
		}

		internal static object ikx()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 61676, 30)).ToString();
		}

		/// <summary>
		/// A 50-byte slice at 60984, ending at 61033. It does not meet the 30-byte slice of ikx at
		/// 61676, so the two decode separate bytes.
		/// </summary>
		internal static object iky()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 60984, 50)).ToString();
		}

		internal static object ikz()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 63100, 44)).ToString();
		}

		internal static object ila()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 62568, 20)).ToString();
		}

		internal static object ilb()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 38778, 8)).ToString();
		}

		internal static object ilc()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 63602, 10)).ToString();
		}

		internal static object ild()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 64822, 8)).ToString();
		}

		internal static object ile()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 5942, 8)).ToString();
		}

		/// <summary>
		/// Decodes 60 bytes at 29974, covering 29974..30033. ilg below reads 29990..30003, which
		/// lies wholly inside this range, so any change to those 14 bytes alters both results.
		/// </summary>
		internal static object ilf()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 29974, 60)).ToString();
		}

		/// <summary>
		/// Starts 16 bytes into ilf's slice (29990 - 29974 = 16) and reads 14 bytes. When the
		/// encoding decodes these bytes the same way in both places, this text also appears inside
		/// ilf's result.
		/// </summary>
		internal static object ilg()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 29990, 14)).ToString();
		}

		internal static object ilh()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 1624, 8)).ToString();
		}

		internal static object ili()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 41506, 54)).ToString();
		}

		internal static object ilj()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 95998, 40)).ToString();
		}

		internal static object ilk()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 11898, 10)).ToString();
		}

		/// <summary>
		/// Reads 16 bytes at 76552. iln starts at the same offset and reads 50, so both decode from
		/// the same leading bytes and iln's range extends 34 bytes further, to 76601.
		/// </summary>
		internal static object ill()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 76552, 16)).ToString();
		}

		internal static object ilm()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 77138, 36)).ToString();
		}

		/// <summary>
		/// Same start as ill (76552) with a count of 50, ending at 76601. Changing a count here or
		/// in ill moves only that accessor's end, never the shared start.
		/// </summary>
		internal static object iln()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 76552, 50)).ToString();
		}

		internal static object ilo()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 75974, 22)).ToString();
		}

		internal static object ilp()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 31448, 24)).ToString();
		}

		internal static object ilq()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 104152, 28)).ToString();
		}

		internal static object ilr()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 74830, 30)).ToString();
		}

		internal static object ils()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 74544, 20)).ToString();
		}

		internal static object ilt()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 74402, 20)).ToString();
		}

		internal static object ilu()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 73934, 20)).ToString();
		}

		internal static object ilv()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 73678, 26)).ToString();
		}

		internal static object ilw()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 73130, 26)).ToString();
		}

		internal static object ilx()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 86046, 26)).ToString();
		}

		internal static object ily()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 91270, 32)).ToString();
		}

		internal static object ilz()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 72034, 38)).ToString();
		}

		internal static object ima()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 71484, 22)).ToString();
		}

		internal static object imb()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 71178, 24)).ToString();
		}

		internal static object imc()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 70876, 30)).ToString();
		}

		internal static object imd()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 54626, 34)).ToString();
		}

		internal static object ime()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 53156, 34)).ToString();
		}

		internal static object imf()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 69626, 8)).ToString();
		}

		internal static object img()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 69510, 8)).ToString();
		}

		internal static object imh()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 69372, 8)).ToString();
		}

		internal static object imi()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 69300, 8)).ToString();
		}

		/// <summary>
		/// A 2-byte slice, 2160..2161, one of the shortest counts here. Under a
		/// two-bytes-per-character encoding this would decode to a single character.
		/// </summary>
		internal static object imj()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 2160, 2)).ToString();
		}

		internal static object imk()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 69244, 8)).ToString();
		}

		internal static object iml()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 78190, 28)).ToString();
		}

		internal static object imm()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 52276, 48)).ToString();
		}

		internal static object imn()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 78956, 60)).ToString();
		}

		internal static object imo()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 82840, 8)).ToString();
		}

		internal static object imp()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 82720, 8)).ToString();
		}

		internal static object imq()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 83224, 36)).ToString();
		}

		internal static object imr()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 84318, 14)).ToString();
		}

		internal static object ims()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 87910, 62)).ToString();
		}

		internal static object imt()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 3328, 6)).ToString();
		}

		internal static object imu()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 14868, 64)).ToString();
		}

		internal static object imv()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 86270, 74)).ToString();
		}

		/// <summary>
		/// Reads 64 bytes at 2046, covering 2046..2109. iob's 6 bytes at 2100..2105 sit inside this
		/// range, and inm's slice (1974..2037) ends 8 bytes before it starts.
		/// </summary>
		internal static object imw()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 2046, 64)).ToString();
		}

		/// <summary>
		/// Reads 88936..88943. imy below reads only the first 4 of these bytes (88936..88939), so
		/// both accessors depend on the bytes at 88936.
		/// </summary>
		internal static object imx()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 88936, 8)).ToString();
		}

		/// <summary>
		/// Shares its start, 88936, with imx but takes 4 bytes instead of 8, so it covers exactly
		/// the first half of imx's range.
		/// </summary>
		internal static object imy()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 88936, 4)).ToString();
		}

		internal static object imz()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 89718, 44)).ToString();
		}

		internal static object ina()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 89202, 22)).ToString();
		}

		internal static object inb()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 89928, 10)).ToString();
		}

		/// <summary>
		/// Reads 18 bytes at 92516 (92516..92533). ine reads 52 bytes from the same offset, so this
		/// range is the leading part of ine's.
		/// </summary>
		internal static object inc()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 92516, 18)).ToString();
		}

		internal static object ind()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 93170, 38)).ToString();
		}

		/// <summary>
		/// Reads 52 bytes at 92516, ending at 92567. iks starts at 92568, right after this slice,
		/// so the two ranges touch without overlapping.
		/// </summary>
		internal static object ine()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 92516, 52)).ToString();
		}

		internal static object ing()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 91858, 24)).ToString();
		}

		internal static object inh()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 91436, 24)).ToString();
		}

		internal static object ini()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 91146, 26)).ToString();
		}

		internal static object inj()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 80660, 20)).ToString();
		}

		internal static object ink()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 90512, 24)).ToString();
		}

		internal static object inl()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 90260, 20)).ToString();
		}

		/// <summary>
		/// A 64-byte slice, 1974..2037, near the low end of yu.dld.
		/// </summary>
		internal static object inm()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 1974, 64)).ToString();
		}

		internal static object inn()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 99912, 52)).ToString();
		}

		internal static object ino()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 25204, 6)).ToString();
		}

		internal static object inp()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 100966, 20)).ToString();
		}

		internal static object inq()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 100790, 12)).ToString();
		}

		/// <summary>
		/// Reads 4 bytes at 53056, ending at 53059. ikr starts at 53064, 4 bytes later, so the
		/// bytes 53060..53063 belong to neither accessor.
		/// </summary>
		internal static object inr()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 53056, 4)).ToString();
		}

		internal static object ins()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 103354, 72)).ToString();
		}

		internal static object inu()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 102230, 38)).ToString();
		}

		internal static object inv()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 104334, 54)).ToString();
		}

		internal static object inw()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 11504, 16)).ToString();
		}

		internal static object inx()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 210, 32)).ToString();
		}

		/// <summary>
		/// Reads 104750..104781. That is the highest end index reached by any accessor here, so
		/// yu.dld needs at least 104782 bytes for every accessor to succeed. A shorter array makes
		/// this and other high slices throw ArgumentOutOfRangeException.
		/// </summary>
		internal static object iny()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 104750, 32)).ToString();
		}

		internal static object inz()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 62626, 74)).ToString();
		}

		internal static object ioa()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 75874, 20)).ToString();
		}

		/// <summary>
		/// Reads 2100..2105, which lies inside imw's range (2046..2109). Editing these bytes
		/// changes both results.
		/// </summary>
		internal static object iob()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 2100, 6)).ToString();
		}

		/// <summary>
		/// Reads 2 bytes at offset 983. It is the only odd offset here: every other offset and
		/// every count is even.
		/// </summary>
		internal static object ioc()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 983, 2)).ToString();
		}

		internal static object iod()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 7044, 8)).ToString();
		}

		internal static object ioe()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 6666, 8)).ToString();
		}

		internal static object iof()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 10872, 8)).ToString();
		}

		internal static object iog()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 84034, 22)).ToString();
		}

		internal static object ioh()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 12502, 66)).ToString();
		}

		internal static object ioi()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 11832, 8)).ToString();
		}

		internal static object ioj()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 11276, 38)).ToString();
		}

		/// <summary>
		/// An 80-byte slice, 10666..10745, among the longer ones. It is still a single GetString
		/// call, so its cost grows with the count and nothing is reused between calls.
		/// </summary>
		internal static object iok()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 10666, 80)).ToString();
		}

		internal static object iol()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 9652, 22)).ToString();
		}

		internal static object iom()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 9202, 66)).ToString();
		}

		internal static object ion()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 8412, 8)).ToString();
		}

		internal static object ioo()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 102686, 70)).ToString();
		}

		internal static object iop()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 7068, 12)).ToString();
		}

		internal static object ioq()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 21150, 26)).ToString();
		}

		internal static object ior()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 20316, 12)).ToString();
		}

		internal static object ios()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 20226, 10)).ToString();
		}

		internal static object iot()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 65070, 64)).ToString();
		}

		internal static object iou()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 19328, 10)).ToString();
		}

		internal static object iov()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 19272, 18)).ToString();
		}

		internal static object iow()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 101460, 18)).ToString();
		}

		internal static object iox()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 15716, 24)).ToString();
		}

		/// <summary>
		/// Reads 106 bytes at 36152, ending at 36257. isd's slice (36088..36095) and irv's
		/// (36088..36093) end well before it, so they do not overlap this one.
		/// </summary>
		internal static object ioy()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 36152, 106)).ToString();
		}

		internal static object ioz()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 17470, 14)).ToString();
		}

		internal static object ipa()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 17322, 16)).ToString();
		}

		internal static object ipb()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 17006, 8)).ToString();
		}

		/// <summary>
		/// Reads 14480..14505. ipf starts at 14514, leaving a gap of 8 bytes between the two
		/// slices.
		/// </summary>
		internal static object ipc()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 14480, 26)).ToString();
		}

		internal static object ipd()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 84206, 32)).ToString();
		}

		internal static object ipe()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 3398, 2)).ToString();
		}

		/// <summary>
		/// Reads 24 bytes at 14514, ending at 14537. isy starts at 14538, so these ranges are
		/// contiguous, and a longer count here would run into isy's bytes.
		/// </summary>
		internal static object ipf()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 14514, 24)).ToString();
		}

		internal static object ipg()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 14240, 20)).ToString();
		}

		internal static object iph()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 54378, 24)).ToString();
		}

		internal static object ipi()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 13596, 30)).ToString();
		}

		internal static object ipj()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 13272, 28)).ToString();
		}

		internal static object ipk()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 20980, 4)).ToString();
		}

		internal static object ipl()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 20930, 4)).ToString();
		}

		internal static object ipm()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 43628, 20)).ToString();
		}

		internal static object ipn()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 20506, 16)).ToString();
		}

		/// <summary>
		/// Reads 8 bytes at 22794 (22794..22801). ipp reads 22792..22851, so this slice lies inside
		/// ipp's, starting 2 bytes in.
		/// </summary>
		internal static object ipo()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 22794, 8)).ToString();
		}

		/// <summary>
		/// A 60-byte slice beginning 2 bytes before ipo's, at 22792. Both depend on bytes
		/// 22794..22801.
		/// </summary>
		internal static object ipp()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 22792, 60)).ToString();
		}

		internal static object ipq()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 22052, 22)).ToString();
		}

		internal static object ipr()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 21864, 20)).ToString();
		}

		internal static object ips()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 25766, 26)).ToString();
		}

		internal static object ipt()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 24974, 22)).ToString();
		}

		internal static object ipu()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 24496, 36)).ToString();
		}

		/// <summary>
		/// Reads 36 bytes at 23858, covering 23858..23893. iqq's 20 bytes at 23872..23891 lie
		/// inside it, starting 14 bytes in.
		/// </summary>
		internal static object ipv()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 23858, 36)).ToString();
		}

		internal static object ipw()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 23446, 22)).ToString();
		}

		internal static object ipx()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 25266, 14)).ToString();
		}

		internal static object ipy()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 37732, 8)).ToString();
		}

		internal static object ipz()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 25508, 18)).ToString();
		}

		internal static object iqa()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 40062, 18)).ToString();
		}

		/// <summary>
		/// Reads 20 bytes at 26512. iqc starts at the same offset with 30 bytes, so its range
		/// extends 10 bytes past this one, to 26541.
		/// </summary>
		internal static object iqb()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 26512, 20)).ToString();
		}

		/// <summary>
		/// Same start as iqb (26512) with a count of 30. The first 20 bytes are shared with iqb.
		/// </summary>
		internal static object iqc()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 26512, 30)).ToString();
		}

		internal static object iqd()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 26124, 22)).ToString();
		}

		internal static object iqe()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 25976, 28)).ToString();
		}

		internal static object iqf()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 14034, 8)).ToString();
		}

		internal static object iqg()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 3608, 4)).ToString();
		}

		internal static object iqh()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 27898, 12)).ToString();
		}

		internal static object iqi()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 27702, 12)).ToString();
		}

		internal static object iqj()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 67216, 36)).ToString();
		}

		internal static object iqk()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 28770, 38)).ToString();
		}

		internal static object iql()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 20522, 42)).ToString();
		}

		internal static object iqm()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 31096, 18)).ToString();
		}

		internal static object iqn()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 30670, 24)).ToString();
		}

		internal static object iqo()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 30472, 26)).ToString();
		}

		internal static object iqp()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 290, 4)).ToString();
		}

		/// <summary>
		/// Reads 23872..23891, inside ipv's range (23858..23893). Changing these bytes affects both
		/// accessors.
		/// </summary>
		internal static object iqq()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 23872, 20)).ToString();
		}

		internal static object iqr()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 62258, 6)).ToString();
		}

		internal static object iqs()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 22592, 32)).ToString();
		}

		/// <summary>
		/// Reads 28 bytes at 37698 (37698..37725). iro ends at 37697, just before this slice, and
		/// ipy starts at 37732, 6 bytes after it ends.
		/// </summary>
		internal static object iqt()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 37698, 28)).ToString();
		}

		internal static object iqu()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 20494, 4)).ToString();
		}

		internal static object iqv()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 4346, 12)).ToString();
		}

		internal static object iqw()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 58244, 4)).ToString();
		}

		internal static object iqx()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 22572, 6)).ToString();
		}

		internal static object iqy()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 1116, 4)).ToString();
		}

		internal static object iqz()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 2270, 4)).ToString();
		}

		internal static object ira()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 33964, 12)).ToString();
		}

		internal static object irb()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 35828, 16)).ToString();
		}

		/// <summary>
		/// Reads 51856..51871. isr starts at 51872, so the two slices are contiguous and together
		/// cover 51856..51881.
		/// </summary>
		internal static object irc()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 51856, 16)).ToString();
		}

		internal static object ird()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 35396, 98)).ToString();
		}

		internal static object ire()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 55174, 6)).ToString();
		}

		/// <summary>
		/// Reads 6 bytes at 37526. irq reads 8 bytes from the same offset, so this range is irq's
		/// minus its last 2 bytes.
		/// </summary>
		internal static object irf()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 37526, 6)).ToString();
		}

		internal static object irg()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 14466, 6)).ToString();
		}

		internal static object irh()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 38438, 6)).ToString();
		}

		internal static object iri()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 97206, 6)).ToString();
		}

		internal static object irj()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 38206, 6)).ToString();
		}

		internal static object irk()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 37908, 6)).ToString();
		}

		internal static object irl()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 89922, 6)).ToString();
		}

		internal static object irm()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 37778, 6)).ToString();
		}

		internal static object irn()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 37740, 8)).ToString();
		}

		/// <summary>
		/// Reads 37690..37697, ending one byte before iqt's slice begins at 37698.
		/// </summary>
		internal static object iro()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 37690, 8)).ToString();
		}

		internal static object irp()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 48524, 8)).ToString();
		}

		/// <summary>
		/// Same offset as irf (37526) with 8 bytes, covering 37526..37533.
		/// </summary>
		internal static object irq()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 37526, 8)).ToString();
		}

		internal static object irr()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 37328, 8)).ToString();
		}

		internal static object irs()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 37220, 12)).ToString();
		}

		internal static object irt()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 37134, 6)).ToString();
		}

		internal static object iru()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 69012, 6)).ToString();
		}

		/// <summary>
		/// Reads 36088..36093. isd reads 36088..36095, so these 6 bytes are the first 6 of isd's 8.
		/// </summary>
		internal static object irv()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 36088, 6)).ToString();
		}

		/// <summary>
		/// Reads 6 bytes at 62080. ikw's slice (62058..62079) ends right before it, so the two are
		/// contiguous.
		/// </summary>
		internal static object irw()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 62080, 6)).ToString();
		}

		internal static object irx()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 36804, 6)).ToString();
		}

		internal static object iry()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 36784, 6)).ToString();
		}

		internal static object irz()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 31502, 6)).ToString();
		}

		internal static object isa()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 21092, 8)).ToString();
		}

		internal static object isb()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 9770, 8)).ToString();
		}

		internal static object isc()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 101120, 8)).ToString();
		}

		/// <summary>
		/// Same start as irv (36088) but with 8 bytes. Both accessors decode from the same leading
		/// bytes.
		/// </summary>
		internal static object isd()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 36088, 8)).ToString();
		}

		internal static object ise()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 160, 2)).ToString();
		}

		/// <summary>
		/// Reads 38766..38777. ilb starts at 38778, so the two ranges are contiguous and together
		/// cover 38766..38785.
		/// </summary>
		internal static object isf()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 38766, 12)).ToString();
		}

		internal static object isg()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 79826, 16)).ToString();
		}

		internal static object ish()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 40356, 10)).ToString();
		}

		internal static object isi()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 40254, 18)).ToString();
		}

		internal static object isj()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 40178, 12)).ToString();
		}

		/// <summary>
		/// Reads 24 bytes at 40030, covering 40030..40053. isl reads 40036..40053, so the two
		/// slices end on the same byte and isl covers this range's last 18 bytes.
		/// </summary>
		internal static object isk()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 40030, 24)).ToString();
		}

		/// <summary>
		/// Starts 6 bytes after isk (40036 - 40030 = 6) and ends at the same index, 40053.
		/// </summary>
		internal static object isl()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 40036, 18)).ToString();
		}

		/// <summary>
		/// Reads 39438..39453. iso starts at 39454, right after it, so the two 16-byte slices form
		/// one 32-byte run.
		/// </summary>
		internal static object ism()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 39438, 16)).ToString();
		}

		internal static object isn()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 39248, 10)).ToString();
		}

		internal static object iso()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 39454, 16)).ToString();
		}

		internal static object isp()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 18668, 12)).ToString();
		}

		internal static object isq()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 40802, 18)).ToString();
		}

		internal static object isr()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 51872, 10)).ToString();
		}

		internal static object iss()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 51792, 8)).ToString();
		}

		/// <summary>
		/// A 146-byte slice, 68694..68839, the second-longest count here.
		/// </summary>
		internal static object ist()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 68694, 146)).ToString();
		}

		/// <summary>
		/// The longest slice here: 714 bytes at 49166, covering 49166..49879. isx (49450..49455)
		/// and ita (49538..49539) lie inside it, so changes in those bytes affect this result as
		/// well.
		/// </summary>
		internal static object isu()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 49166, 714)).ToString();
		}

		internal static object isv()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 52594, 42)).ToString();
		}

		internal static object isw()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 71144, 10)).ToString();
		}

		/// <summary>
		/// Reads 6 bytes at 49450, which lies inside isu's range. It starts 284 bytes into that
		/// range (49450 - 49166).
		/// </summary>
		internal static object isx()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 49450, 6)).ToString();
		}

		/// <summary>
		/// Reads 14538..14553, beginning right where ipf's slice ends.
		/// </summary>
		internal static object isy()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 14538, 16)).ToString();
		}

		internal static object isz()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 52958, 6)).ToString();
		}

		/// <summary>
		/// Reads 2 bytes at 49538, which also lie inside isu's range, 372 bytes from its start.
		/// </summary>
		internal static object ita()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 49538, 2)).ToString();
		}

		/// <summary>
		/// Reads 16 bytes at 57324. The accessors from here through itk all read 16 bytes, and
		/// their offsets do not overlap one another.
		/// </summary>
		internal static object itb()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 57324, 16)).ToString();
		}

		internal static object itc()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 57054, 16)).ToString();
		}

		internal static object itd()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 56806, 16)).ToString();
		}

		internal static object ite()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 56426, 16)).ToString();
		}

		internal static object itf()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 56254, 16)).ToString();
		}

		internal static object itg()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 56070, 16)).ToString();
		}

		internal static object ith()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 55908, 16)).ToString();
		}

		internal static object iti()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 55842, 16)).ToString();
		}

		internal static object itj()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 57878, 16)).ToString();
		}

		internal static object itk()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 55376, 16)).ToString();
		}

		/// <summary>
		/// An 18-byte slice, 55190..55207. It starts 10 bytes after ire's 6-byte slice
		/// (55174..55179) ends.
		/// </summary>
		internal static object itl()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 55190, 18)).ToString();
		}

		internal static object itm()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 55058, 18)).ToString();
		}

		internal static object itn()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 75552, 18)).ToString();
		}

		internal static object ito()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 10600, 18)).ToString();
		}

		internal static object itp()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 15448, 16)).ToString();
		}

		internal static object itq()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 54246, 16)).ToString();
		}

		internal static object itr()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 93544, 16)).ToString();
		}

		internal static object its()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 1896, 6)).ToString();
		}

		internal static object itt()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 5492, 4)).ToString();
		}

		internal static object itu()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 12898, 6)).ToString();
		}

		internal static object itv()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 11540, 4)).ToString();
		}

		internal static object itw()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 58996, 14)).ToString();
		}

		internal static object itx()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 58864, 10)).ToString();
		}

		internal static object ity()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 46114, 8)).ToString();
		}

		/// <summary>
		/// Reads 58224..58231. iua's slice (58216..58223) ends right before it, so the two 8-byte
		/// ranges are contiguous.
		/// </summary>
		internal static object itz()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 58224, 8)).ToString();
		}

		/// <summary>
		/// Reads 58216..58223, directly before itz's bytes. Lengthening this count would make it
		/// overlap itz.
		/// </summary>
		internal static object iua()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 58216, 8)).ToString();
		}

		internal static object iub()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 58154, 8)).ToString();
		}

		/// <summary>
		/// Reads 58012..58019. iuu starts at 58020, so these bytes are contiguous with iuu's
		/// 42-byte slice.
		/// </summary>
		internal static object iuc()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 58012, 8)).ToString();
		}

		internal static object iud()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 89138, 8)).ToString();
		}

		internal static object iue()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 76138, 10)).ToString();
		}

		internal static object iuf()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 50658, 6)).ToString();
		}

		internal static object iug()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 31560, 8)).ToString();
		}

		internal static object iuh()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 69132, 66)).ToString();
		}

		/// <summary>
		/// Reads 4 bytes at 5990. iup reads the first 2 of them, so both depend on bytes
		/// 5990..5991.
		/// </summary>
		internal static object iui()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 5990, 4)).ToString();
		}

		internal static object iuj()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 68254, 8)).ToString();
		}

		/// <summary>
		/// An 82-byte slice, 67542..67623, among the longest counts here.
		/// </summary>
		internal static object iuk()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 67542, 82)).ToString();
		}

		internal static object iul()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 66618, 10)).ToString();
		}

		internal static object ium()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 90868, 8)).ToString();
		}

		internal static object iun()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 66234, 78)).ToString();
		}

		internal static object iuo()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 64874, 62)).ToString();
		}

		/// <summary>
		/// Same offset as iui (5990) with a count of 2. Under a two-bytes-per-character encoding
		/// this would be the first character of iui's result.
		/// </summary>
		internal static object iup()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 5990, 2)).ToString();
		}

		internal static object iuq()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 97306, 76)).ToString();
		}

		internal static object iur()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 62988, 36)).ToString();
		}

		internal static object ius()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 91490, 42)).ToString();
		}

		internal static object iut()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 86730, 62)).ToString();
		}

		/// <summary>
		/// Reads 42 bytes at 58020, covering 58020..58061, immediately after iuc's slice.
		/// </summary>
		internal static object iuu()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 58020, 42)).ToString();
		}

		internal static object iuv()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 60254, 10)).ToString();
		}

		/// <summary>
		/// Reads 92852..92871. Like every other accessor here, it runs the decode again on each
		/// call, so repeated calls never share a result.
		/// </summary>
		internal static object iuw()
		{
			return ((object)((Encoding)yu.dle).GetString((byte[])yu.dld, 92852, 20)).ToString();
		}
	}
}
