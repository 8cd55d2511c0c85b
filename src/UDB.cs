/*
 * Holds the program's global state and table data as static fields on one class: debug switches
 * and build settings, fixed web endpoint strings, small hand-off buffers, and a series of nested
 * structs that each store one table as parallel arrays. Every member is static, so all code reads
 * and writes one shared copy that lasts for the whole run, independent of any component instance
 * or scene load. Each table struct allocates its arrays at a fixed length in its static
 * initializer, and a row is one index read across all arrays of that struct. Nothing in this class
 * fills the arrays; until written, numeric elements read 0 and string elements read null.
 */
using System;
using UnityEngine;

/// <summary>
/// Deriving from MonoBehaviour lets the class be attached to a GameObject, but no member depends on
/// an instance: all state is static and is reached through the type name, as in UDB.DebugBtl.
/// </summary>
public class UDB : MonoBehaviour
{
	/// <summary>
	/// The four debug flags have no initializer, so each starts false until code sets it. Because
	/// they are static, a value set in one scene stays in effect after a scene change.
	/// </summary>
	public static bool DebugSW;
	public static bool DebugMap;
	public static bool DebugBtl;
	public static bool DebugTouch;
	/// <summary>
	/// Held as a string, so any comparison with it is textual: the same number written with an
	/// extra trailing zero does not compare equal.
	/// </summary>
	public static string VerText = "1.038";
	/// <summary>
	/// Unlike the debug flags, this one has an explicit initial value, so code that reads it before
	/// any assignment sees true.
	/// </summary>
	public static bool FreeMode = true;
	public static string DebugScene = string.Empty;
	/// <summary>
	/// Starts at -1, which no array index can equal, so it differs from the 0 that an unset int
	/// field would hold.
	/// </summary>
	public static int MCrashID = -1;

	/// <summary>
	/// The endpoint strings are static fields in a struct, so they are set once, when the type is
	/// first touched, and every reader gets the same string. Static fields belong to the type
	/// rather than to any instance, so an instance of this struct carries none of them.
	/// </summary>
	[Serializable]
	public struct WebAccess
	{
		/// <summary>
		/// Six version-check URLs share one host and path prefix and differ only in the final file
		/// name, so changing the host means editing all six.
		/// </summary>
		public static string VerChkWinFree = "https://vps01.game-studio.example/version/Windows-Free.php";
		public static string VerChkWinFull = "https://vps01.game-studio.example/version/Windows-Full.php";
		public static string VerChkAndFree = "https://vps01.game-studio.example/version/Android-Free.php";
		public static string VerChkAndFull = "https://vps01.game-studio.example/version/Android-Full.php";
		public static string VerChkiOSFree = "https://vps01.game-studio.example/version/iOS-Free.php";
		public static string VerChkiOSFull = "https://vps01.game-studio.example/version/iOS-Full.php";
		/// <summary>
		/// These three share a directory apart from the version-check files, and each is a complete
		/// URL with no query string.
		/// </summary>
		public static string ConfigTuusin1URL = "https://vps01.game-studio.example/aad1/player_data_move.php";
		public static string ConfigTuusin2URL = "https://vps01.game-studio.example/aad1/player_data_get.php";
		public static string LibraryTuusinURL = "https://vps01.game-studio.example/aad1/rescue.php";
		public static string OfficialWebSite = "https://www.game-studio.example/aad/";
		public static string SakabaLobiURL = "https://web.lobi.co/game/abyss_and_dark";
		public static string TweetURL = "https://twitter.com/intent/tweet?text=" + WWW.EscapeURL("【Abyss and Dark プレイ中】" + '\n' + "#アビスアンドダーク");
		/// <summary>
		/// Ends with an empty sid= parameter, so a request sent with this string unchanged carries
		/// no value for it. A value has to be appended to complete the query.
		/// </summary>
		public static string memoryCrashURL = "https://vps01.game-studio.example/aad1/notice.php?sid=";
	}

	/// <summary>
	/// A static hand-off area: values written before a scene load can still be read after it. Its
	/// three item buffers have different capacities, 30 shorts but 10 ints and 10 strings. An index
	/// valid for ItemShort, such as 15, throws IndexOutOfRangeException on ItemInt or ItemString.
	/// </summary>
	[Serializable]
	public struct Matagi
	{
		/// <summary>
		/// Starts at 0, the same as an unset int, so a reader cannot tell a stored 0 from a value
		/// never written.
		/// </summary>
		public static int ID = 0;
		public static string SceneName = string.Empty;
		/// <summary>
		/// Short elements hold -32768 to 32767. Storing an int into one needs an explicit cast,
		/// which wraps outside that range in an unchecked context; for example, (short)40000 gives
		/// -25536.
		/// </summary>
		public static short[] ItemShort = new short[30];
		public static int[] ItemInt = new int[10];
		/// <summary>
		/// Elements start null, not empty, so calling a string method on an unwritten slot throws
		/// NullReferenceException.
		/// </summary>
		public static string[] ItemString = new string[10];
	}

	/// <summary>
	/// Two scratch buffers of 10 slots each, shared program-wide. Because any code can write them,
	/// a value holds only from one write until the next write by other code.
	/// </summary>
	[Serializable]
	public struct wkArea
	{
		public static int[] wkAreaInt = new int[10];
		public static string[] wkAreaStr = new string[10];
	}

	//***** マスターデータ *****//

	[Serializable]
	public struct UDB01Szk
	{
		/// <summary>
		/// Each table below is a set of parallel arrays of one shared length, and a record is the
		/// elements at the same index; for row 5 here the values are ID[5], KName[5], Pow[5] and so
		/// on. This table has 30 rows. ID[i] is a stored value that need not equal i, so finding a
		/// record by ID means searching ID rather than indexing with it.
		/// </summary>
		public static int[] ID = new int[30];
		public static string[] KName = new string[30];
		public static string[] EName = new string[30];
		public static string[] Ryaku = new string[30];
		public static int[] Sex = new int[30];
		/// <summary>
		/// Eleven stats each appear as a pair of arrays, a plain one and a Max one, such as Pow and
		/// PowMax. Both arrays of a pair are read at the same row index.
		/// </summary>
		public static int[] Pow = new int[30];
		public static int[] PowMax = new int[30];
		public static int[] Dex = new int[30];
		public static int[] DexMax = new int[30];
		public static int[] Qui = new int[30];
		public static int[] QuiMax = new int[30];
		public static int[] Dur = new int[30];
		public static int[] DurMax = new int[30];
		public static int[] Vit = new int[30];
		public static int[] VitMax = new int[30];
		public static int[] Int = new int[30];
		public static int[] IntMax = new int[30];
		public static int[] Map = new int[30];
		public static int[] MapMax = new int[30];
		public static int[] Fai = new int[30];
		public static int[] FaiMax = new int[30];
		public static int[] Spp = new int[30];
		public static int[] SppMax = new int[30];
		public static int[] Men = new int[30];
		public static int[] MenMax = new int[30];
		public static int[] Luc = new int[30];
		public static int[] LucMax = new int[30];
		/// <summary>
		/// Vs01 to Vs10 add ten more columns to each of the 30 rows. They are numbered fields
		/// rather than one two-dimensional array, so code picks a column by field name, not by a
		/// loop index.
		/// </summary>
		public static int[] Vs01 = new int[30];
		public static int[] Vs02 = new int[30];
		public static int[] Vs03 = new int[30];
		public static int[] Vs04 = new int[30];
		public static int[] Vs05 = new int[30];
		public static int[] Vs06 = new int[30];
		public static int[] Vs07 = new int[30];
		public static int[] Vs08 = new int[30];
		public static int[] Vs09 = new int[30];
		public static int[] Vs10 = new int[30];
	}

	/// <summary>
	/// Also 30 rows, the same count as UDB01Szk, with the same eleven stat columns but no Max
	/// counterparts, plus Zen, Tyu and Aku. The shared count lets one index range serve both
	/// tables, though nothing here ties row i of one to row i of the other.
	/// </summary>
	[Serializable]
	public struct UDB02Class
	{
		public static int[] ID = new int[30];
		public static string[] NName = new string[30];
		public static string[] KName = new string[30];
		public static string[] EName = new string[30];
		public static string[] Ryaku = new string[30];
		public static int[] Pow = new int[30];
		public static int[] Dex = new int[30];
		public static int[] Qui = new int[30];
		public static int[] Dur = new int[30];
		public static int[] Vit = new int[30];
		public static int[] Int = new int[30];
		public static int[] Map = new int[30];
		public static int[] Fai = new int[30];
		public static int[] Spp = new int[30];
		public static int[] Men = new int[30];
		public static int[] Luc = new int[30];
		public static int[] Zen = new int[30];
		public static int[] Tyu = new int[30];
		public static int[] Aku = new int[30];
	}

	/// <summary>
	/// 100 rows. NxLv sits beside thirteen columns, War through Nin. The same thirteen names recur
	/// as columns in UDB05Action and UDB11Skill, and with an E prefix in UDB06Buki and UDB07Bougu,
	/// so those tables share one column set.
	/// </summary>
	[Serializable]
	public struct UDB03EXP
	{
		/// <summary>
		/// Entry 100 or beyond throws IndexOutOfRangeException, so any index derived from another
		/// value must stay within 0 to 99.
		/// </summary>
		public static int[] NxLv = new int[100];
		public static int[] War = new int[100];
		public static int[] Mag = new int[100];
		public static int[] Pri = new int[100];
		public static int[] Sha = new int[100];
		public static int[] Thi = new int[100];
		public static int[] Arc = new int[100];
		public static int[] Mon = new int[100];
		public static int[] Bis = new int[100];
		public static int[] Sag = new int[100];
		public static int[] Fen = new int[100];
		public static int[] Pal = new int[100];
		public static int[] Sam = new int[100];
		public static int[] Nin = new int[100];
	}

	/// <summary>
	/// 70 rows, the same length as UDB13KeiYou, and both begin with SzkClsSW and ID columns. The
	/// eleven stat columns repeat four times with suffixes 1 to 4, giving 44 arrays. They are
	/// separate fields, so a loop over the four groups cannot index them and each is picked by
	/// name.
	/// </summary>
	[Serializable]
	public struct UDB04Seityo
	{
		public static int[] SzkClsSW = new int[70];
		public static int[] ID = new int[70];
		public static int[] ZoGenSW = new int[70];
		public static int[] Pow1 = new int[70];
		public static int[] Dex1 = new int[70];
		public static int[] Qui1 = new int[70];
		public static int[] Dur1 = new int[70];
		public static int[] Vit1 = new int[70];
		public static int[] Int1 = new int[70];
		public static int[] Map1 = new int[70];
		public static int[] Fai1 = new int[70];
		public static int[] Spp1 = new int[70];
		public static int[] Men1 = new int[70];
		public static int[] Luc1 = new int[70];
		public static int[] Pow2 = new int[70];
		public static int[] Dex2 = new int[70];
		public static int[] Qui2 = new int[70];
		public static int[] Dur2 = new int[70];
		public static int[] Vit2 = new int[70];
		public static int[] Int2 = new int[70];
		public static int[] Map2 = new int[70];
		public static int[] Fai2 = new int[70];
		public static int[] Spp2 = new int[70];
		public static int[] Men2 = new int[70];
		public static int[] Luc2 = new int[70];
		public static int[] Pow3 = new int[70];
		public static int[] Dex3 = new int[70];
		public static int[] Qui3 = new int[70];
		public static int[] Dur3 = new int[70];
		public static int[] Vit3 = new int[70];
		public static int[] Int3 = new int[70];
		public static int[] Map3 = new int[70];
		public static int[] Fai3 = new int[70];
		public static int[] Spp3 = new int[70];
		public static int[] Men3 = new int[70];
		public static int[] Luc3 = new int[70];
		public static int[] Pow4 = new int[70];
		public static int[] Dex4 = new int[70];
		public static int[] Qui4 = new int[70];
		public static int[] Dur4 = new int[70];
		public static int[] Vit4 = new int[70];
		public static int[] Int4 = new int[70];
		public static int[] Map4 = new int[70];
		public static int[] Fai4 = new int[70];
		public static int[] Spp4 = new int[70];
		public static int[] Men4 = new int[70];
		public static int[] Luc4 = new int[70];
	}

	/// <summary>
	/// 240 rows. Every column except ActName, Setumei1 and Setumei2 is an int, so any yes-or-no
	/// value is stored as a number. The columns combine the thirteen shared names with a run from
	/// Mana to Fukanzen and three limit columns.
	/// </summary>
	[Serializable]
	public struct UDB05Action
	{
		public static int[] ID = new int[240];
		public static int[] Syubetu = new int[240];
		public static string[] ActName = new string[240];
		public static int[] inTown = new int[240];
		public static int[] inCamp = new int[240];
		public static int[] inBattle = new int[240];
		public static int[] HtyInt = new int[240];
		public static int[] HtyMap = new int[240];
		public static int[] HtyFai = new int[240];
		public static int[] HtySpp = new int[240];
		public static int[] HtyMen = new int[240];
		public static int[] UseMP = new int[240];
		public static int[] War = new int[240];
		public static int[] Mag = new int[240];
		public static int[] Pri = new int[240];
		public static int[] Sha = new int[240];
		public static int[] Thi = new int[240];
		public static int[] Arc = new int[240];
		public static int[] Mon = new int[240];
		public static int[] Bis = new int[240];
		public static int[] Sag = new int[240];
		public static int[] Fen = new int[240];
		public static int[] Pal = new int[240];
		public static int[] Sam = new int[240];
		public static int[] Nin = new int[240];
		public static int[] Monster = new int[240];
		public static int[] Mana = new int[240];
		public static int[] Hono = new int[240];
		public static int[] Koor = new int[240];
		public static int[] Kaze = new int[240];
		public static int[] Kami = new int[240];
		public static int[] Dait = new int[240];
		public static int[] Seik = new int[240];
		public static int[] Yami = new int[240];
		public static int[] Suim = new int[240];
		public static int[] Tinm = new int[240];
		public static int[] Kyof = new int[240];
		public static int[] Doku = new int[240];
		public static int[] Mahi = new int[240];
		public static int[] Seki = new int[240];
		public static int[] Soku = new int[240];
		public static int[] Butu = new int[240];
		public static int[] Fukanzen = new int[240];
		public static int[] ItemID = new int[240];
		public static int[] LmtBrHat = new int[240];
		public static int[] LmtBrTai = new int[240];
		public static int[] LmtBrKou = new int[240];
		/// <summary>
		/// The text columns start null in all 240 rows, so a row with only its numbers filled in
		/// still reads null for ActName, Setumei1 and Setumei2.
		/// </summary>
		public static string[] Setumei1 = new string[240];
		public static string[] Setumei2 = new string[240];
		public static int[] TaiKBN = new int[240];
	}

	/// <summary>
	/// 430 rows, the longest of the int tables. UDB06Buki and UDB07Bougu share most column names,
	/// so code handling both can read a column of the same name from either. This one adds Syatei,
	/// Kaisu, Ryote, DmgMin, DmgMax, Meityu, Kaishin and Hisatu, and has At-prefixed columns where
	/// UDB07Bougu has Re-prefixed ones.
	/// </summary>
	[Serializable]
	public struct UDB06Buki
	{
		public static int[] ID = new int[430];
		public static string[] KName = new string[430];
		public static string[] FName = new string[430];
		public static int[] Bunrui = new int[430];
		public static int[] HtyPow = new int[430];
		public static int[] HtyDex = new int[430];
		public static int[] Syatei = new int[430];
		public static int[] Kaisu = new int[430];
		public static int[] EWar = new int[430];
		public static int[] EMag = new int[430];
		public static int[] EPri = new int[430];
		public static int[] ESha = new int[430];
		public static int[] EThi = new int[430];
		public static int[] EArc = new int[430];
		public static int[] EMon = new int[430];
		public static int[] EBis = new int[430];
		public static int[] ESag = new int[430];
		public static int[] EFen = new int[430];
		public static int[] EPal = new int[430];
		public static int[] ESam = new int[430];
		public static int[] ENin = new int[430];
		public static int[] EMale = new int[430];
		public static int[] EFemale = new int[430];
		public static int[] EHum = new int[430];
		public static int[] EElf = new int[430];
		public static int[] EHEl = new int[430];
		public static int[] EDEl = new int[430];
		public static int[] EDwf = new int[430];
		public static int[] EGnm = new int[430];
		public static int[] ELil = new int[430];
		public static int[] EWbt = new int[430];
		public static int[] EFae = new int[430];
		public static int[] ELmn = new int[430];
		public static int[] EGood = new int[430];
		public static int[] ENeut = new int[430];
		public static int[] EEvil = new int[430];
		public static int[] Ryote = new int[430];
		/// <summary>
		/// DmgMin and DmgMax hold a row's two bounds in separate arrays, and an unfilled row reads
		/// 0 in both.
		/// </summary>
		public static int[] DmgMin = new int[430];
		public static int[] DmgMax = new int[430];
		public static int[] Meityu = new int[430];
		public static int[] Kaishin = new int[430];
		public static int[] Hisatu = new int[430];
		public static int[] HPKaihf = new int[430];
		public static int[] HPow = new int[430];
		public static int[] HDex = new int[430];
		public static int[] HQui = new int[430];
		public static int[] HDur = new int[430];
		public static int[] HVit = new int[430];
		public static int[] HInt = new int[430];
		public static int[] HMap = new int[430];
		public static int[] HFai = new int[430];
		public static int[] HSpp = new int[430];
		public static int[] HMen = new int[430];
		public static int[] HLuc = new int[430];
		public static int[] Sikibet = new int[430];
		public static int[] Jubaku = new int[430];
		public static int[] SP = new int[430];
		public static int[] SPHson = new int[430];
		public static int[] SeiKai = new int[430];
		public static int[] SeiHson = new int[430];
		public static int[] Kakaku = new int[430];
		public static int[] ActID = new int[430];
		public static int[] ActHson = new int[430];
		public static int[] EtcID = new int[430];
		public static int[] AtMana = new int[430];
		public static int[] AtHi = new int[430];
		public static int[] AtKori = new int[430];
		public static int[] AtKaze = new int[430];
		public static int[] AtDen = new int[430];
		public static int[] AtTi = new int[430];
		public static int[] AtSei = new int[430];
		public static int[] AtYami = new int[430];
		public static int[] AtSuim = new int[430];
		public static int[] AtTinm = new int[430];
		public static int[] AtKyof = new int[430];
		public static int[] AtMoud = new int[430];
		public static int[] AtMahi = new int[430];
		public static int[] AtSeki = new int[430];
		public static int[] AtSoku = new int[430];
		public static int[] HtyItem = new int[430];
		/// <summary>
		/// Szi1 to Szi3 each pair with a K array, and KyoSzi pairs with KyoSziK. The same pairing
		/// appears in UDB07Bougu, and UDB09Jumonsyo and UDB10Item have the three numbered pairs
		/// without KyoSzi. UDB08Sozai has a single Szi and SziK pair.
		/// </summary>
		public static int[] Szi1 = new int[430];
		public static int[] Szi1K = new int[430];
		public static int[] Szi2 = new int[430];
		public static int[] Szi2K = new int[430];
		public static int[] Szi3 = new int[430];
		public static int[] Szi3K = new int[430];
		public static int[] KyoSzi = new int[430];
		public static int[] KyoSziK = new int[430];
		public static int[] InDay = new int[430];
		public static int[] InFirst = new int[430];
	}

	/// <summary>
	/// 380 rows, with Bui, Kaihi and Bougo in place of the UDB06Buki-only columns. Its Re-prefixed
	/// group has fifteen suffixes, Mana through Soku, that match the At-prefixed group in UDB06Buki
	/// one for one.
	/// </summary>
	[Serializable]
	public struct UDB07Bougu
	{
		public static int[] ID = new int[380];
		public static string[] KName = new string[380];
		public static string[] FName = new string[380];
		public static int[] Bunrui = new int[380];
		public static int[] Bui = new int[380];
		public static int[] HtyPow = new int[380];
		public static int[] HtyDex = new int[380];
		public static int[] EWar = new int[380];
		public static int[] EMag = new int[380];
		public static int[] EPri = new int[380];
		public static int[] ESha = new int[380];
		public static int[] EThi = new int[380];
		public static int[] EArc = new int[380];
		public static int[] EMon = new int[380];
		public static int[] EBis = new int[380];
		public static int[] ESag = new int[380];
		public static int[] EFen = new int[380];
		public static int[] EPal = new int[380];
		public static int[] ESam = new int[380];
		public static int[] ENin = new int[380];
		public static int[] EMale = new int[380];
		public static int[] EFemale = new int[380];
		public static int[] EHum = new int[380];
		public static int[] EElf = new int[380];
		public static int[] EHEl = new int[380];
		public static int[] EDEl = new int[380];
		public static int[] EDwf = new int[380];
		public static int[] EGnm = new int[380];
		public static int[] ELil = new int[380];
		public static int[] EWbt = new int[380];
		public static int[] EFae = new int[380];
		public static int[] ELmn = new int[380];
		public static int[] EGood = new int[380];
		public static int[] ENeut = new int[380];
		public static int[] EEvil = new int[380];
		public static int[] Kaihi = new int[380];
		public static int[] Bougo = new int[380];
		public static int[] HPKaihf = new int[380];
		public static int[] HPow = new int[380];
		public static int[] HDex = new int[380];
		public static int[] HQui = new int[380];
		public static int[] HDur = new int[380];
		public static int[] HVit = new int[380];
		public static int[] HInt = new int[380];
		public static int[] HMap = new int[380];
		public static int[] HFai = new int[380];
		public static int[] HSpp = new int[380];
		public static int[] HMen = new int[380];
		public static int[] HLuc = new int[380];
		public static int[] Sikibet = new int[380];
		public static int[] Jubaku = new int[380];
		public static int[] SP = new int[380];
		public static int[] SPHson = new int[380];
		public static int[] SeiKai = new int[380];
		public static int[] SeiHson = new int[380];
		public static int[] Kakaku = new int[380];
		public static int[] ActID = new int[380];
		public static int[] ActHson = new int[380];
		public static int[] EtcID = new int[380];
		public static int[] ReMana = new int[380];
		public static int[] ReHi = new int[380];
		public static int[] ReKori = new int[380];
		public static int[] ReKaze = new int[380];
		public static int[] ReDen = new int[380];
		public static int[] ReTi = new int[380];
		public static int[] ReSei = new int[380];
		public static int[] ReYami = new int[380];
		public static int[] ReSuim = new int[380];
		public static int[] ReTinm = new int[380];
		public static int[] ReKyof = new int[380];
		public static int[] ReMoud = new int[380];
		public static int[] ReMahi = new int[380];
		public static int[] ReSeki = new int[380];
		public static int[] ReSoku = new int[380];
		public static int[] HtyItem = new int[380];
		public static int[] Szi1 = new int[380];
		public static int[] Szi1K = new int[380];
		public static int[] Szi2 = new int[380];
		public static int[] Szi2K = new int[380];
		public static int[] Szi3 = new int[380];
		public static int[] Szi3K = new int[380];
		public static int[] KyoSzi = new int[380];
		public static int[] KyoSziK = new int[380];
		public static int[] InDay = new int[380];
		public static int[] InFirst = new int[380];
	}

	/// <summary>
	/// UDB08Sozai, UDB09Jumonsyo and UDB10Item share a core of ID, KName, FName, Bunrui, Kakaku,
	/// Sikibet and HtyItem, with 110, 170 and 50 rows. An index valid in one can be out of range in
	/// another; for example, 60 works here and in UDB09Jumonsyo but throws on UDB10Item.
	/// </summary>
	[Serializable]
	public struct UDB08Sozai
	{
		public static int[] ID = new int[110];
		public static string[] KName = new string[110];
		public static string[] FName = new string[110];
		public static int[] Bunrui = new int[110];
		public static int[] Kakaku = new int[110];
		public static int[] Sikibet = new int[110];
		public static int[] HtyItem = new int[110];
		public static int[] Szi = new int[110];
		public static int[] SziK = new int[110];
	}

	[Serializable]
	public struct UDB09Jumonsyo
	{
		public static int[] ID = new int[170];
		public static string[] KName = new string[170];
		public static string[] FName = new string[170];
		public static int[] Bunrui = new int[170];
		public static int[] Kakaku = new int[170];
		public static int[] Sikibet = new int[170];
		public static int[] HtyItem = new int[170];
		public static int[] Szi1 = new int[170];
		public static int[] Szi1K = new int[170];
		public static int[] Szi2 = new int[170];
		public static int[] Szi2K = new int[170];
		public static int[] Szi3 = new int[170];
		public static int[] Szi3K = new int[170];
		public static int[] InDay = new int[170];
		public static int[] InFirst = new int[170];
	}

	[Serializable]
	public struct UDB10Item
	{
		public static int[] ID = new int[50];
		public static string[] KName = new string[50];
		public static string[] FName = new string[50];
		public static int[] Bunrui = new int[50];
		public static int[] Kakaku = new int[50];
		/// <summary>
		/// ActID and ActHson appear here and in UDB06Buki and UDB07Bougu, but not in UDB08Sozai or
		/// UDB09Jumonsyo.
		/// </summary>
		public static int[] ActID = new int[50];
		public static int[] ActHson = new int[50];
		public static int[] Sikibet = new int[50];
		public static int[] HtyItem = new int[50];
		public static int[] Szi1 = new int[50];
		public static int[] Szi1K = new int[50];
		public static int[] Szi2 = new int[50];
		public static int[] Szi2K = new int[50];
		public static int[] Szi3 = new int[50];
		public static int[] Szi3K = new int[50];
		public static int[] InDay = new int[50];
		public static int[] InFirst = new int[50];
	}

	/// <summary>
	/// 40 rows with three runs of columns. First come the thirteen shared names War to Nin. Next
	/// are ten names, Hum to Lmn, that match the E-prefixed ones in UDB06Buki and UDB07Bougu
	/// without the prefix. Last are the eleven stat names. Rate and two text columns close the row.
	/// </summary>
	[Serializable]
	public struct UDB11Skill
	{
		public static int[] ID = new int[40];
		public static string[] Name = new string[40];
		public static int[] War = new int[40];
		public static int[] Mag = new int[40];
		public static int[] Pri = new int[40];
		public static int[] Sha = new int[40];
		public static int[] Thi = new int[40];
		public static int[] Arc = new int[40];
		public static int[] Mon = new int[40];
		public static int[] Bis = new int[40];
		public static int[] Sag = new int[40];
		public static int[] Fen = new int[40];
		public static int[] Pal = new int[40];
		public static int[] Sam = new int[40];
		public static int[] Nin = new int[40];
		public static int[] Hum = new int[40];
		public static int[] Elf = new int[40];
		public static int[] HEl = new int[40];
		public static int[] DEl = new int[40];
		public static int[] Dwf = new int[40];
		public static int[] Gnm = new int[40];
		public static int[] Lil = new int[40];
		public static int[] Wbt = new int[40];
		public static int[] Fae = new int[40];
		public static int[] Lmn = new int[40];
		public static int[] Pow = new int[40];
		public static int[] Dex = new int[40];
		public static int[] Qui = new int[40];
		public static int[] Dur = new int[40];
		public static int[] Vit = new int[40];
		public static int[] Int = new int[40];
		public static int[] Map = new int[40];
		public static int[] Fai = new int[40];
		public static int[] Spp = new int[40];
		public static int[] Men = new int[40];
		public static int[] Luc = new int[40];
		public static int[] Rate = new int[40];
		public static string[] Setumei1 = new string[40];
		public static string[] Setumei2 = new string[40];
	}

	/// <summary>
	/// 200 rows with two int columns, ID and IDa, and a Name column that reads null until filled.
	/// </summary>
	[Serializable]
	public struct UDB12Hojo
	{
		public static int[] ID = new int[200];
		public static int[] IDa = new int[200];
		public static string[] Name = new string[200];
	}

	/// <summary>
	/// 70 rows, matching UDB04Seityo in length and in its leading SzkClsSW and ID columns. The Hatu
	/// and Teik groups each cover the same four suffixes, Map, Fai, Spp and Men, as four separate
	/// arrays read at one row.
	/// </summary>
	[Serializable]
	public struct UDB13KeiYou
	{
		public static int[] SzkClsSW = new int[70];
		public static int[] ID = new int[70];
		public static int[] HP = new int[70];
		public static int[] MP = new int[70];
		public static int[] ATkaiMin = new int[70];
		public static int[] ATkaiMax = new int[70];
		public static int[] Dageki = new int[70];
		public static int[] Bougo = new int[70];
		public static int[] Meityu = new int[70];
		public static int[] Kaihi = new int[70];
		public static int[] HatuMap = new int[70];
		public static int[] HatuFai = new int[70];
		public static int[] HatuSpp = new int[70];
		public static int[] HatuMen = new int[70];
		public static int[] TeikMap = new int[70];
		public static int[] TeikFai = new int[70];
		public static int[] TeikSpp = new int[70];
		public static int[] TeikMen = new int[70];
		public static int[] Wana = new int[70];
		public static int[] ItemSiki = new int[70];
		public static int[] HPRansu = new int[70];
		public static int[] MPRansu = new int[70];
	}

	/// <summary>
	/// 600 rows stored as shorts rather than ints, which halves each array's memory but limits
	/// every numeric value to -32768 through 32767. Assigning an int to an element needs an
	/// explicit cast, and in an unchecked context an out-of-range value wraps rather than failing.
	/// </summary>
	[Serializable]
	public struct UDB20Monster
	{
		public static short[] ID = new short[600];
		public static short[] sID = new short[600];
		public static string[] KName = new string[600];
		public static string[] FName = new string[600];
		public static short[] Lv = new short[600];
		public static short[] KGazoNo = new short[600];
		public static short[] FGazoNo = new short[600];
		public static short[] Syubetu = new short[600];
		public static short[] Class = new short[600];
		/// <summary>
		/// HPMin/HPMax, MPMin/MPMax, KaiMin/KaiMax, WEpMin/WEpMax and GPMin/GPMax each split a pair
		/// of bounds over two arrays read at the same row.
		/// </summary>
		public static short[] HPMin = new short[600];
		public static short[] HPMax = new short[600];
		public static short[] MPMin = new short[600];
		public static short[] MPMax = new short[600];
		public static short[] Pow = new short[600];
		public static short[] Dex = new short[600];
		public static short[] Qui = new short[600];
		public static short[] Dur = new short[600];
		public static short[] Vit = new short[600];
		public static short[] Int = new short[600];
		public static short[] Map = new short[600];
		public static short[] Fai = new short[600];
		public static short[] Spp = new short[600];
		public static short[] Men = new short[600];
		public static short[] Luc = new short[600];
		public static short[] Syatei = new short[600];
		public static short[] KaiMin = new short[600];
		public static short[] KaiMax = new short[600];
		public static short[] WEpMin = new short[600];
		public static short[] WEpMax = new short[600];
		public static short[] WEpMei = new short[600];
		public static short[] WEpKaisn = new short[600];
		public static short[] WEpHisatu = new short[600];
		/// <summary>
		/// AtMana through AtSoku carry the same fifteen suffixes as the At columns of UDB06Buki,
		/// and ReMana through ReSoku those of the Re columns of UDB07Bougu. This table adds AtEngD
		/// and ReButur beyond them.
		/// </summary>
		public static short[] AtMana = new short[600];
		public static short[] AtHi = new short[600];
		public static short[] AtKori = new short[600];
		public static short[] AtKaze = new short[600];
		public static short[] AtDen = new short[600];
		public static short[] AtTi = new short[600];
		public static short[] AtSei = new short[600];
		public static short[] AtYami = new short[600];
		public static short[] AtSuim = new short[600];
		public static short[] AtTinm = new short[600];
		public static short[] AtKyof = new short[600];
		public static short[] AtMoud = new short[600];
		public static short[] AtMahi = new short[600];
		public static short[] AtSeki = new short[600];
		public static short[] AtSoku = new short[600];
		public static short[] AtEngD = new short[600];
		public static short[] BogBougo = new short[600];
		public static short[] BogKaihi = new short[600];
		public static short[] ReMana = new short[600];
		public static short[] ReHi = new short[600];
		public static short[] ReKori = new short[600];
		public static short[] ReKaze = new short[600];
		public static short[] ReDen = new short[600];
		public static short[] ReTi = new short[600];
		public static short[] ReSei = new short[600];
		public static short[] ReYami = new short[600];
		public static short[] ReSuim = new short[600];
		public static short[] ReTinm = new short[600];
		public static short[] ReKyof = new short[600];
		public static short[] ReMoud = new short[600];
		public static short[] ReMahi = new short[600];
		public static short[] ReSeki = new short[600];
		public static short[] ReSoku = new short[600];
		public static short[] ReButur = new short[600];
		/// <summary>
		/// Eight numbered ID/Rate pairs, Act1 to Act8, are followed by nine TRe pairs and twenty
		/// Trap columns, all as separate fields. Code that walks them picks each by name, so
		/// another Act slot means a new pair of fields and a change wherever the slots are read.
		/// </summary>
		public static short[] Act1ID = new short[600];
		public static short[] Act1Rate = new short[600];
		public static short[] Act2ID = new short[600];
		public static short[] Act2Rate = new short[600];
		public static short[] Act3ID = new short[600];
		public static short[] Act3Rate = new short[600];
		public static short[] Act4ID = new short[600];
		public static short[] Act4Rate = new short[600];
		public static short[] Act5ID = new short[600];
		public static short[] Act5Rate = new short[600];
		public static short[] Act6ID = new short[600];
		public static short[] Act6Rate = new short[600];
		public static short[] Act7ID = new short[600];
		public static short[] Act7Rate = new short[600];
		public static short[] Act8ID = new short[600];
		public static short[] Act8Rate = new short[600];
		public static short[] TRe1ID = new short[600];
		public static short[] TRe1Rate = new short[600];
		public static short[] TRe2ID = new short[600];
		public static short[] TRe2Rate = new short[600];
		public static short[] TRe3ID = new short[600];
		public static short[] TRe3Rate = new short[600];
		public static short[] TRe4ID = new short[600];
		public static short[] TRe4Rate = new short[600];
		public static short[] TRe5ID = new short[600];
		public static short[] TRe5Rate = new short[600];
		public static short[] TRe6ID = new short[600];
		public static short[] TRe6Rate = new short[600];
		public static short[] TRe7ID = new short[600];
		public static short[] TRe7Rate = new short[600];
		public static short[] TRe8ID = new short[600];
		public static short[] TRe8Rate = new short[600];
		public static short[] TRe9ID = new short[600];
		public static short[] TRe9Rate = new short[600];
		public static short[] Trap01 = new short[600];
		public static short[] Trap02 = new short[600];
		public static short[] Trap03 = new short[600];
		public static short[] Trap04 = new short[600];
		public static short[] Trap05 = new short[600];
		public static short[] Trap06 = new short[600];
		public static short[] Trap07 = new short[600];
		public static short[] Trap08 = new short[600];
		public static short[] Trap09 = new short[600];
		public static short[] Trap10 = new short[600];
		public static short[] Trap11 = new short[600];
		public static short[] Trap12 = new short[600];
		public static short[] Trap13 = new short[600];
		public static short[] Trap14 = new short[600];
		public static short[] Trap15 = new short[600];
		public static short[] Trap16 = new short[600];
		public static short[] Trap17 = new short[600];
		public static short[] Trap18 = new short[600];
		public static short[] Trap19 = new short[600];
		public static short[] Trap20 = new short[600];
		public static short[] GPMin = new short[600];
		public static short[] GPMax = new short[600];
		public static short[] EPGet = new short[600];
	}

	/// <summary>
	/// 920 rows, the longest table. Four numbered slots, L1 to L4, each pair an MnID array with an
	/// MnKz array, and FlrIDLw and FlrIDHg end each row. All are shorts, with the same range limit
	/// as UDB20Monster.
	/// </summary>
	[Serializable]
	public struct UDB21Syudan
	{
		public static short[] ID = new short[920];
		public static short[] L1MnID = new short[920];
		public static short[] L1MnKz = new short[920];
		public static short[] L2MnID = new short[920];
		public static short[] L2MnKz = new short[920];
		public static short[] L3MnID = new short[920];
		public static short[] L3MnKz = new short[920];
		public static short[] L4MnID = new short[920];
		public static short[] L4MnKz = new short[920];
		public static short[] FlrIDLw = new short[920];
		public static short[] FlrIDHg = new short[920];
	}

	/// <summary>
	/// Forty-one string columns, Y40 down to Y00, each of 40 rows, are declared in descending
	/// order. Row i of every Y column belongs with FlrID[i], so a floor's strings are found by
	/// first searching FlrID for its ID. For example, if FlrID[2] holds 15, floor 15's strings are
	/// Y40[2] through Y00[2].
	/// </summary>
	[Serializable]
	public struct UDB30Map
	{
		public static short[] FlrID = new short[40];//40個,ばらばらで中抜け有り
		public static string[] Y40 = new string[40];
		public static string[] Y39 = new string[40];
		public static string[] Y38 = new string[40];
		public static string[] Y37 = new string[40];
		public static string[] Y36 = new string[40];
		public static string[] Y35 = new string[40];
		public static string[] Y34 = new string[40];
		public static string[] Y33 = new string[40];
		public static string[] Y32 = new string[40];
		public static string[] Y31 = new string[40];
		public static string[] Y30 = new string[40];
		public static string[] Y29 = new string[40];
		public static string[] Y28 = new string[40];
		public static string[] Y27 = new string[40];
		public static string[] Y26 = new string[40];
		public static string[] Y25 = new string[40];
		public static string[] Y24 = new string[40];
		public static string[] Y23 = new string[40];
		public static string[] Y22 = new string[40];
		public static string[] Y21 = new string[40];
		public static string[] Y20 = new string[40];
		public static string[] Y19 = new string[40];
		public static string[] Y18 = new string[40];
		public static string[] Y17 = new string[40];
		public static string[] Y16 = new string[40];
		public static string[] Y15 = new string[40];
		public static string[] Y14 = new string[40];
		public static string[] Y13 = new string[40];
		public static string[] Y12 = new string[40];
		public static string[] Y11 = new string[40];
		public static string[] Y10 = new string[40];
		public static string[] Y09 = new string[40];
		public static string[] Y08 = new string[40];
		public static string[] Y07 = new string[40];
		public static string[] Y06 = new string[40];
		public static string[] Y05 = new string[40];
		public static string[] Y04 = new string[40];
		public static string[] Y03 = new string[40];
		public static string[] Y02 = new string[40];
		public static string[] Y01 = new string[40];
		/// <summary>
		/// Y00 is the last of 41 columns, so a walk from Y40 to Y00 covers 41 values per row. That
		/// is one more than the 40 rows each column holds, and the two counts are separate.
		/// </summary>
		public static string[] Y00 = new string[40];
	}

	/// <summary>
	/// 100 help entries stored as four parallel columns. HelpLnSp is the only float array in the
	/// class, so an unset row reads 0.0 there while its HelpTheme and HelpDoc read null.
	/// </summary>
	[Serializable]
	public struct UDB50Help
	{
		/// <summary>
		/// HelpID holds a stored value for each row, independent of the row index.
		/// </summary>
		public static int[] HelpID = new int[100];
		public static string[] HelpTheme = new string[100];
		public static float[] HelpLnSp = new float[100];
		public static string[] HelpDoc = new string[100];
	}
}
