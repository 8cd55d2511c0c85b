/*
 * Holds the game's working data as process-wide static tables. Each nested struct is one table,
 * and its columns are parallel arrays of one fixed length, so a single index picks the same row in
 * every column of that struct. Nothing in this file reads or writes the tables; code reaches them
 * by type name, such as CDB.CDB01PC.Lv[i], without needing a CDB instance. Numeric cells start at
 * zero and string cells at null until something assigns them. Because every field is static, all
 * readers share one copy, and it lives as long as the type is loaded.
 */
using UnityEngine;
/// <summary>
/// The class derives from MonoBehaviour but declares only static members, so attaching it to a
/// GameObject adds no per-object state. Unity does not serialize static fields, so none of these
/// values show in the Inspector or are saved with a scene.
/// </summary>
public class CDB : MonoBehaviour
{
	// --- 共通変数
	public	static int	crashChk = 0;
	// --- 共通構造
	public struct	CDB01PC		{	//パークターBDB
		/// <summary>
		/// This table has forty rows, indices 0 to 39, and every column below has that same length;
		/// an index of 40 or more throws IndexOutOfRangeException. The type is a struct, but all of
		/// its storage is static, so creating or copying a CDB01PC value carries no data.
		/// </summary>
		public	static short[]	ID   = new short[40];
		/// <summary>
		/// Name is the only string column here, and its entries are null, not empty, until
		/// assigned. Calling a string method on an unfilled row throws NullReferenceException.
		/// </summary>
		public	static string[]	Name = new string[40];
		/// <summary>
		/// Lv is int, as are EP, GP and Kill, so these columns have the full int range. The short
		/// columns stop at 32767: adding to a short yields an int, and casting it back unchecked
		/// wraps, so 32767 + 1 becomes -32768.
		/// </summary>
		public	static int[]	Lv   = new int[40];
		public	static short[]	Seikak=new short[40];
		public	static short[]	Age  = new short[40];
		public	static short[]	Day  = new short[40];
		public	static short[]	SzkCD= new short[40];
		public	static short[]	ClsCD= new short[40];
		public	static int[]	EP   = new int[40];
		public	static int[]	GP   = new int[40];
		/// <summary>
		/// CHK1 to CHK5 split the columns of this table into groups, as CHK columns do in every
		/// other table here. Nothing in this file gives them a value, so they read zero until some
		/// code sets them.
		/// </summary>
		public	static short[]	CHK1 = new short[40];
		public	static short[]	Pow  = new short[40];
		public	static short[]	Dex  = new short[40];
		public	static short[]	Qui  = new short[40];
		public	static short[]	Dur  = new short[40];
		public	static short[]	Vit  = new short[40];
		public	static short[]	Int  = new short[40];
		public	static short[]	Map  = new short[40];
		public	static short[]	Fai  = new short[40];
		public	static short[]	Spp  = new short[40];
		public	static short[]	Men  = new short[40];
		public	static short[]	Luc  = new short[40];
		public	static short[]	CHK2 = new short[40];	
		/// <summary>
		/// MaxHP and NowHP, and likewise MaxMP and NowMP, are independent arrays. Nothing here ties
		/// a Now value to its Max, so any limit between them holds only if the code that writes
		/// them enforces it.
		/// </summary>
		public	static short[]	MaxHP= new short[40];
		public	static short[]	NowHP= new short[40];
		public	static short[]	MaxMP= new short[40];
		public	static short[]	NowMP= new short[40];
		/// <summary>
		/// The eleven De columns repeat the eleven stat columns above, Pow through Luc, in the same
		/// order, so the two groups can be matched name for name.
		/// </summary>
		public	static short[]	DePow= new short[40];
		public	static short[]	DeDex= new short[40];
		public	static short[]	DeQui= new short[40];
		public	static short[]	DeDur= new short[40];
		public	static short[]	DeVit= new short[40];
		public	static short[]	DeInt= new short[40];
		public	static short[]	DeMap= new short[40];
		public	static short[]	DeFai= new short[40];
		public	static short[]	DeSpp= new short[40];	
		public	static short[]	DeMen= new short[40];
		public	static short[]	DeLuc= new short[40];
		public	static short[]	CHK3 = new short[40];	
		public	static short[]	SzkSW= new short[40];
		public	static int[]	Kill = new int[40];	
		/// <summary>
		/// Jty01 to Jty09 and Jad01 to Jad15 are separate named arrays, not a two-dimensional
		/// array. Code cannot pick one of them by a number and must name each field, so adding a
		/// tenth Jty means adding a new field.
		/// </summary>
		public	static short[]	Jty01= new short[40];
		public	static short[]	Jty02= new short[40];
		public	static short[]	Jty03= new short[40];
		public	static short[]	Jty04= new short[40];
		public	static short[]	Jty05= new short[40];
		public	static short[]	Jty06= new short[40];
		public	static short[]	Jty07= new short[40];
		public	static short[]	Jty08= new short[40];
		public	static short[]	Jty09= new short[40];
		public	static short[]	Jad01= new short[40];
		public	static short[]	Jad02= new short[40];
		public	static short[]	Jad03= new short[40];
		public	static short[]	Jad04= new short[40];
		public	static short[]	Jad05= new short[40];
		public	static short[]	Jad06= new short[40];
		public	static short[]	Jad07= new short[40];
		public	static short[]	Jad08= new short[40];
		public	static short[]	Jad09= new short[40];
		public	static short[]	Jad10= new short[40];
		public	static short[]	Jad11= new short[40];
		public	static short[]	Jad12= new short[40];
		public	static short[]	Jad13= new short[40];
		public	static short[]	Jad14= new short[40];
		public	static short[]	Jad15= new short[40];
		/// <summary>
		/// DispNo, TBTSW1 and TBTSW2 are ordinary short columns at the same row index as everything
		/// above. Like the rest, they start at zero.
		/// </summary>
		public	static short[]	DispNo=new short[40];
		public	static short[]	TBTSW1=new short[40];
		public	static short[]	TBTSW2=new short[40];
		public	static short[]	CHK4 =new short[40];	
		public	static short[]	CHK5 =new short[40];	
	}
	public struct	CDB02SyojiItem	{	//所持アイテムBDB
		/// <summary>
		/// This table has 460 rows, indices 0 to 459, and every column shares that length. One
		/// entry's values are spread across all these arrays. Moving or removing an entry therefore
		/// means copying the same index in every column, UseName included, or the row ends up
		/// holding values from two entries.
		/// </summary>
		public	static short[]	ID    = new short[460];	
		public	static short[]	Pos   = new short[460];	
		public	static short[]	ItemID= new short[460];	
		public	static short[]	Siki  = new short[460];	
		public	static short[]	Soubi = new short[460];	
		public	static short[]	CHK1  = new short[460];	
		public	static short[]	SeiMax= new short[460];	
		public	static short[]	SeiNow= new short[460];	
		public	static short[]	Dageki= new short[460];	
		public	static short[]	Meityu= new short[460];	
		public	static short[]	Bougo = new short[460];	
		public	static short[]	Kaihi = new short[460];	
		/// <summary>
		/// AdPow through AdLuc use the same eleven suffixes, in the same order, as the stat columns
		/// of CDB01PC. CDB12Souko repeats the same block.
		/// </summary>
		public	static short[]	AdPow = new short[460];	
		public	static short[]	AdDex = new short[460];	
		public	static short[]	AdQui = new short[460];	
		public	static short[]	AdDur = new short[460];
		public	static short[]	AdVit = new short[460];	
		public	static short[]	AdInt = new short[460];	
		public	static short[]	AdMap = new short[460];	
		public	static short[]	AdFai = new short[460];	
		public	static short[]	AdSpp = new short[460];	
		public	static short[]	AdMen = new short[460];	
		public	static short[]	AdLuc = new short[460];	
		public	static short[]	CHK2  = new short[460];	
		/// <summary>
		/// AdMana through AdSoku are fifteen columns, and they recur with identical names and order
		/// in CDB12Souko. Copying a row between the two tables can therefore pair these columns by
		/// name.
		/// </summary>
		public	static short[]	AdMana= new short[460];	
		public	static short[]	AdHono= new short[460];	
		public	static short[]	AdKoor= new short[460];	
		public	static short[]	AdKaze= new short[460];	
		public	static short[]	AdKami= new short[460];	
		public	static short[]	AdDait= new short[460];	
		public	static short[]	AdSeik= new short[460];	
		public	static short[]	AdYami= new short[460];	
		public	static short[]	AdSuim= new short[460];	
		public	static short[]	AdTinm= new short[460];	
		public	static short[]	AdKyof= new short[460];	
		public	static short[]	AdDoku= new short[460];	
		public	static short[]	AdMahi= new short[460];	
		public	static short[]	AdSeki= new short[460];	
		public	static short[]	AdSoku= new short[460];	
		public	static short[]	CHK3  = new short[460];	
		/// <summary>
		/// DwDex and DwQui have no counterpart in CDB12Souko, which also has no Pos or Soubi
		/// column. Those values have no column to go to in that table.
		/// </summary>
		public	static short[]	DwDex = new short[460];	
		public	static short[]	DwQui = new short[460];	
		public	static short[]	CHK4  = new short[460];	
		public	static short[]	CHK5  = new short[460];	
		/// <summary>
		/// UseName entries are null until assigned, so an unfilled row yields null here while its
		/// short columns read zero.
		/// </summary>
		public	static string[]	UseName = new string[460];
	}
	public struct	CDB03Action	{	//シナリオアクションBDB
		/// <summary>
		/// This table has 240 rows and forty numbered columns, PC01 to PC40, split into groups of
		/// ten by CHK2 to CHK4. The row count is the array length, while the column count is fixed
		/// by these declarations, so a 41st column needs a new field.
		/// </summary>
		public	static short[]	ActID = new short[240];	
		public	static short[]	CHK1  = new short[240];	
		public	static short[]	PC01  = new short[240];	
		public	static short[]	PC02  = new short[240];	
		public	static short[]	PC03  = new short[240];	
		public	static short[]	PC04  = new short[240];	
		public	static short[]	PC05  = new short[240];
		public	static short[]	PC06  = new short[240];	
		public	static short[]	PC07  = new short[240];	
		public	static short[]	PC08  = new short[240];	
		public	static short[]	PC09  = new short[240];	
		public	static short[]	PC10  = new short[240];	
		public	static short[]	CHK2  = new short[240];	
		public	static short[]	PC11  = new short[240];	
		public	static short[]	PC12  = new short[240];	
		public	static short[]	PC13  = new short[240];	
		public	static short[]	PC14  = new short[240];	
		public	static short[]	PC15  = new short[240];	
		public	static short[]	PC16  = new short[240];	
		public	static short[]	PC17  = new short[240];	
		public	static short[]	PC18  = new short[240];	
		public	static short[]	PC19  = new short[240];	
		public	static short[]	PC20  = new short[240];	
		public	static short[]	CHK3  = new short[240];	
		public	static short[]	PC21  = new short[240];	
		public	static short[]	PC22  = new short[240];	
		public	static short[]	PC23  = new short[240];	
		public	static short[]	PC24  = new short[240];	
		public	static short[]	PC25  = new short[240];	
		public	static short[]	PC26  = new short[240];	
		public	static short[]	PC27  = new short[240];	
		public	static short[]	PC28  = new short[240];	
		public	static short[]	PC29  = new short[240];	
		public	static short[]	PC30  = new short[240];	
		public	static short[]	CHK4  = new short[240];	
		public	static short[]	PC31  = new short[240];	
		public	static short[]	PC32  = new short[240];	
		public	static short[]	PC33  = new short[240];	
		public	static short[]	PC34  = new short[240];	
		public	static short[]	PC35  = new short[240];	
		public	static short[]	PC36  = new short[240];	
		public	static short[]	PC37  = new short[240];
		public	static short[]	PC38  = new short[240];	
		public	static short[]	PC39  = new short[240];	
		public	static short[]	PC40  = new short[240];	
		public	static short[]	CHK5  = new short[240];	
		/// <summary>
		/// CHK5 and CHK6 follow PC40 back to back, so this table ends with two CHK columns where
		/// the groups above have one each.
		/// </summary>
		public	static short[]	CHK6  = new short[240];	
		/// <summary>
		/// UseName is the only string column in this table and is null per row until set.
		/// </summary>
		public	static string[]	UseName= new string[240];
	}
	public struct	CDB04Skill	{	//シナリオスキルBDB
		/// <summary>
		/// This table has the same column layout as CDB03Action, SKID in place of ActID, PC01 to
		/// PC40 and CHK1 to CHK6. It has only 40 rows and no UseName, so code shared between the
		/// two tables cannot assume the other's row count.
		/// </summary>
		public	static short[]	SKID  = new short[40];	
		public	static short[]	CHK1  = new short[40];	
		public	static short[]	PC01  = new short[40];	
		public	static short[]	PC02  = new short[40];	
		public	static short[]	PC03  = new short[40];	
		public	static short[]	PC04  = new short[40];	
		public	static short[]	PC05  = new short[40];
		public	static short[]	PC06  = new short[40];	
		public	static short[]	PC07  = new short[40];	
		public	static short[]	PC08  = new short[40];	
		public	static short[]	PC09  = new short[40];	
		public	static short[]	PC10  = new short[40];	
		public	static short[]	CHK2  = new short[40];	
		public	static short[]	PC11  = new short[40];	
		public	static short[]	PC12  = new short[40];	
		public	static short[]	PC13  = new short[40];	
		public	static short[]	PC14  = new short[40];	
		public	static short[]	PC15  = new short[40];	
		public	static short[]	PC16  = new short[40];	
		public	static short[]	PC17  = new short[40];	
		public	static short[]	PC18  = new short[40];	
		public	static short[]	PC19  = new short[40];	
		public	static short[]	PC20  = new short[40];	
		public	static short[]	CHK3  = new short[40];	
		public	static short[]	PC21  = new short[40];	
		public	static short[]	PC22  = new short[40];	
		public	static short[]	PC23  = new short[40];	
		public	static short[]	PC24  = new short[40];	
		public	static short[]	PC25  = new short[40];	
		public	static short[]	PC26  = new short[40];	
		public	static short[]	PC27  = new short[40];	
		public	static short[]	PC28  = new short[40];	
		public	static short[]	PC29  = new short[40];	
		public	static short[]	PC30  = new short[40];	
		public	static short[]	CHK4  = new short[40];	
		public	static short[]	PC31  = new short[40];	
		public	static short[]	PC32  = new short[40];	
		public	static short[]	PC33  = new short[40];	
		public	static short[]	PC34  = new short[40];	
		public	static short[]	PC35  = new short[40];	
		public	static short[]	PC36  = new short[40];	
		public	static short[]	PC37  = new short[40];
		public	static short[]	PC38  = new short[40];	
		public	static short[]	PC39  = new short[40];	
		public	static short[]	PC40  = new short[40];	
		public	static short[]	CHK5  = new short[40];	
		public	static short[]	CHK6  = new short[40];	
	}
	public struct	CDB05Syozoku	{	//構成員員数BDB
		/// <summary>
		/// This table has forty rows, the same count as CDB01PC. PC01 to PC06 and PC01FB to PC06FB
		/// are two six-column groups whose names match by number.
		/// </summary>
		public	static short[]	PTID  = new short[40];	
		public	static short[]	PC01  = new short[40];	
		public	static short[]	PC02  = new short[40];	
		public	static short[]	PC03  = new short[40];	
		public	static short[]	PC04  = new short[40];	
		public	static short[]	PC05  = new short[40];
		public	static short[]	PC06  = new short[40];	
		public	static short[]	CHK1  = new short[40];	
		public	static short[]	PC01FB= new short[40];	
		public	static short[]	PC02FB= new short[40];	
		public	static short[]	PC03FB= new short[40];	
		public	static short[]	PC04FB= new short[40];	
		public	static short[]	PC05FB= new short[40];
		public	static short[]	PC06FB= new short[40];		
		public	static short[]	PTSeikak=new short[40];	
		public	static short[]	CHK2  = new short[40];	
		/// <summary>
		/// FloorID, FloorX, FloorY and FloorMk are separate short columns, so the floor values of
		/// one row are read from four arrays at the same index.
		/// </summary>
		public	static short[]	FloorID=new short[40];	
		public	static short[]	FloorX= new short[40];	
		public	static short[]	FloorY= new short[40];	
		public	static short[]	FloorMk=new short[40];	
		public	static short[]	Tanto1= new short[40];	
		public	static short[]	Tanto2= new short[40];	
		public	static short[]	CHK3  = new short[40];	
		public	static short[]	CHK4  = new short[40];	
		/// <summary>
		/// PTName sits among short columns but is a string array, so its cells start as null rather
		/// than zero.
		/// </summary>
		public	static string[]	PTName = new string[40];
		/// <summary>
		/// MpTPc1 to MpTPc3 and MpUse1 to MpUse3 are two three-column groups, again matched only by
		/// their numeric suffix.
		/// </summary>
		public	static short[]	MpTPc1 = new short[40];	
		public	static short[]	MpTPc2 = new short[40];	
		public	static short[]	MpTPc3 = new short[40];	
		public	static short[]	MpUse1 = new short[40];	
		public	static short[]	MpUse2 = new short[40];	
		public	static short[]	MpUse3 = new short[40];	
		public	static short[]	CHK5  = new short[40];	
	}
	public struct	CDB06Sozai	{	//素材アイテムBDB
		/// <summary>
		/// This table has 110 rows, indices 0 to 109, and holds only short columns.
		/// </summary>
		public	static short[]	SozaiID= new short[110];
		public	static short[]	Bunrui = new short[110];
		public	static short[]	Kosu   = new short[110];
		public	static short[]	CHK1   = new short[110];
		public	static short[]	CHK2   = new short[110];
	}
	public struct	CDB07Sinrai	{	//パークターシンライBDB
		/// <summary>
		/// This table is a grid of forty rows by forty float columns, PC01 to PC40, while SnID and
		/// the CHK columns stay short. Float cells start at 0f and keep about seven significant
		/// digits, so a small addition to a large value can be lost: 16777216f + 1f is still
		/// 16777216f.
		/// </summary>
		public	static short[]	SnID  = new short[40];
		public	static short[]	CHK1  = new short[40];
		public	static float[]	PC01  = new float[40];
		public	static float[]	PC02  = new float[40];
		public	static float[]	PC03  = new float[40];
		public	static float[]	PC04  = new float[40];
		public	static float[]	PC05  = new float[40];
		public	static float[]	PC06  = new float[40];
		public	static float[]	PC07  = new float[40];
		public	static float[]	PC08  = new float[40];
		public	static float[]	PC09  = new float[40];
		public	static float[]	PC10  = new float[40];
		public	static short[]	CHK2  = new short[40];		
		public	static float[]	PC11  = new float[40];
		public	static float[]	PC12  = new float[40];
		public	static float[]	PC13  = new float[40];
		public	static float[]	PC14  = new float[40];
		public	static float[]	PC15  = new float[40];
		public	static float[]	PC16  = new float[40];
		public	static float[]	PC17  = new float[40];
		public	static float[]	PC18  = new float[40];
		public	static float[]	PC19  = new float[40];
		public	static float[]	PC20  = new float[40];
		public	static short[]	CHK3  = new short[40];		
		public	static float[]	PC21  = new float[40];
		public	static float[]	PC22  = new float[40];
		public	static float[]	PC23  = new float[40];
		public	static float[]	PC24  = new float[40];
		public	static float[]	PC25  = new float[40];
		public	static float[]	PC26  = new float[40];
		public	static float[]	PC27  = new float[40];
		public	static float[]	PC28  = new float[40];
		public	static float[]	PC29  = new float[40];
		public	static float[]	PC30  = new float[40];
		public	static short[]	CHK4  = new short[40];		
		public	static float[]	PC31  = new float[40];
		public	static float[]	PC32  = new float[40];
		public	static float[]	PC33  = new float[40];
		public	static float[]	PC34  = new float[40];
		public	static float[]	PC35  = new float[40];
		public	static float[]	PC36  = new float[40];
		public	static float[]	PC37  = new float[40];
		public	static float[]	PC38  = new float[40];
		public	static float[]	PC39  = new float[40];
		public	static float[]	PC40  = new float[40];
		public	static short[]	CHK5  = new short[40];	
		public	static short[]	CHK6   = new short[40];	
	}
	public struct	CDB08ActDisp	{	//アクション表示名BDB
		/// <summary>
		/// This table has the same 240-row length as CDB03Action, with Dp01 to Dp40 where that
		/// table has PC01 to PC40 and CHK columns in the same places. A row index valid in one
		/// table is therefore valid in the other.
		/// </summary>
		public	static short[]	ActID = new short[240];	
		public	static short[]	CHK1  = new short[240];	
		public	static short[]	Dp01  = new short[240];	
		public	static short[]	Dp02  = new short[240];	
		public	static short[]	Dp03  = new short[240];	
		public	static short[]	Dp04  = new short[240];	
		public	static short[]	Dp05  = new short[240];
		public	static short[]	Dp06  = new short[240];	
		public	static short[]	Dp07  = new short[240];	
		public	static short[]	Dp08  = new short[240];	
		public	static short[]	Dp09  = new short[240];	
		public	static short[]	Dp10  = new short[240];	
		public	static short[]	CHK2  = new short[240];	
		public	static short[]	Dp11  = new short[240];	
		public	static short[]	Dp12  = new short[240];	
		public	static short[]	Dp13  = new short[240];	
		public	static short[]	Dp14  = new short[240];	
		public	static short[]	Dp15  = new short[240];	
		public	static short[]	Dp16  = new short[240];	
		public	static short[]	Dp17  = new short[240];	
		public	static short[]	Dp18  = new short[240];	
		public	static short[]	Dp19  = new short[240];	
		public	static short[]	Dp20  = new short[240];	
		public	static short[]	CHK3  = new short[240];	
		public	static short[]	Dp21  = new short[240];	
		public	static short[]	Dp22  = new short[240];	
		public	static short[]	Dp23  = new short[240];	
		public	static short[]	Dp24  = new short[240];	
		public	static short[]	Dp25  = new short[240];	
		public	static short[]	Dp26  = new short[240];	
		public	static short[]	Dp27  = new short[240];	
		public	static short[]	Dp28  = new short[240];	
		public	static short[]	Dp29  = new short[240];	
		public	static short[]	Dp30  = new short[240];	
		public	static short[]	CHK4  = new short[240];	
		public	static short[]	Dp31  = new short[240];	
		public	static short[]	Dp32  = new short[240];	
		public	static short[]	Dp33  = new short[240];	
		public	static short[]	Dp34  = new short[240];	
		public	static short[]	Dp35  = new short[240];	
		public	static short[]	Dp36  = new short[240];	
		public	static short[]	Dp37  = new short[240];
		public	static short[]	Dp38  = new short[240];	
		public	static short[]	Dp39  = new short[240];	
		public	static short[]	Dp40  = new short[240];	
		public	static short[]	CHK5  = new short[240];	
		public	static short[]	CHK6  = new short[240];	
	}
	public struct	CDB10Zaiko	{	//パーティ在庫BDB
		/// <summary>
		/// At 1200 rows, indices 0 to 1199, this is the longest table in the file. Its six short
		/// columns each take 2400 bytes of array data.
		/// </summary>
		public	static short[]	ItemID= new short[1200];
		public	static short[]	CHK1  = new short[1200];
		public	static short[]	Zai   = new short[1200];
		public	static short[]	Nyu   = new short[1200];
		public	static short[]	CHK2  = new short[1200];
		public	static short[]	CHK3  = new short[1200];
	}
	public struct	CDB11Toubatu	{	//倒したMonBDB
		/// <summary>
		/// This table has 600 rows. BatID, BatSID and the CHK columns are short, but BatSU is int.
		/// </summary>
		public	static short[]	BatID  = new short[600];
		public	static short[]	BatSID = new short[600];
		public	static short[]	CHK1   = new short[600];
		/// <summary>
		/// BatSU is int, so its cells count up to 2147483647 rather than the 32767 that a short
		/// column allows.
		/// </summary>
		public	static int[]	BatSU  = new int[600];
		public	static short[]	CHK2   = new short[600];
		public	static short[]	CHK3   = new short[600];
	}
	public struct	CDB12Souko	{	//店倉庫BDB
		/// <summary>
		/// sGP and CHK0 are single static values, not columns, so the table keeps exactly one of
		/// each beside its 101-row arrays.
		/// </summary>
		public	static int		sGP   = 0;
		public	static short	CHK0  = 0;
		/// <summary>
		/// Each column here has 101 rows, indices 0 to 100, so a loop written as i &lt;= 100 stays
		/// in range, while i &lt;= 101 throws on its last pass.
		/// </summary>
		public	static short[]	sID   = new short[101];
		public	static short[]	sItID = new short[101];
		public	static short[]	sBunr = new short[101];
		public	static short[]	Siki  = new short[101];
		public	static short[]	CHK1  = new short[101];
		public	static short[]	SeiMax= new short[101];
		public	static short[]	SeiNow= new short[101];
		public	static short[]	Dageki= new short[101];
		public	static short[]	Meityu= new short[101];
		public	static short[]	Bougo = new short[101];
		public	static short[]	Kaihi = new short[101];
		public	static short[]	AdPow = new short[101];
		public	static short[]	AdDex = new short[101];
		public	static short[]	AdQui = new short[101];
		public	static short[]	AdDur = new short[101];
		public	static short[]	AdVit = new short[101];
		public	static short[]	AdInt = new short[101];
		public	static short[]	AdMap = new short[101];
		public	static short[]	AdFai = new short[101];
		public	static short[]	AdSpp = new short[101];
		public	static short[]	AdMen = new short[101];
		public	static short[]	AdLuc = new short[101];
		public	static short[]	CHK2  = new short[101];
		public	static short[]	AdMana= new short[101];
		public	static short[]	AdHono= new short[101];
		public	static short[]	AdKoor= new short[101];
		public	static short[]	AdKaze= new short[101];
		public	static short[]	AdKami= new short[101];
		public	static short[]	AdDait= new short[101];
		public	static short[]	AdSeik= new short[101];
		public	static short[]	AdYami= new short[101];
		public	static short[]	AdSuim= new short[101];
		public	static short[]	AdTinm= new short[101];
		public	static short[]	AdKyof= new short[101];
		public	static short[]	AdDoku= new short[101];
		public	static short[]	AdMahi= new short[101];
		public	static short[]	AdSeki= new short[101];
		public	static short[]	AdSoku= new short[101];
		public	static short[]	CHK3  = new short[101];
		public	static short[]	CHK4  = new short[101];
		/// <summary>
		/// UseName is null per row until assigned, as in CDB02SyojiItem.
		/// </summary>
		public	static string[]	UseName= new string[101];	
	}
	public struct	CDB20MapWrt	{	//マップ記録BDB
		/// <summary>
		/// This table has forty rows. Each row has one FlrID and 41 string columns, Y00 to Y40. The
		/// last group after CHK3 therefore has eleven columns where the earlier groups have ten, so
		/// a loop over the groups cannot assume ten per group.
		/// </summary>
		public	static short[]	FlrID = new short[40];	
		/// <summary>
		/// The Y columns are strings, so each cell starts as null; a row reads as blank only after
		/// code puts a string into it.
		/// </summary>
		public	static string[]	Y00   = new string[40];
		public	static string[]	Y01   = new string[40];
		public	static string[]	Y02   = new string[40];
		public	static string[]	Y03   = new string[40];
		public	static string[]	Y04   = new string[40];
		public	static string[]	Y05   = new string[40];
		public	static string[]	Y06   = new string[40];
		public	static string[]	Y07   = new string[40];
		public	static string[]	Y08   = new string[40];
		public	static string[]	Y09   = new string[40];
		public	static short[]	CHK1  = new short[40];	
		public	static string[]	Y10   = new string[40];
		public	static string[]	Y11   = new string[40];
		public	static string[]	Y12   = new string[40];
		public	static string[]	Y13   = new string[40];
		public	static string[]	Y14   = new string[40];
		public	static string[]	Y15   = new string[40];
		public	static string[]	Y16   = new string[40];
		public	static string[]	Y17   = new string[40];
		public	static string[]	Y18   = new string[40];
		public	static string[]	Y19   = new string[40];
		public	static short[]	CHK2  = new short[40];	
		public	static string[]	Y20   = new string[40];
		public	static string[]	Y21   = new string[40];
		public	static string[]	Y22   = new string[40];
		public	static string[]	Y23   = new string[40];
		public	static string[]	Y24   = new string[40];
		public	static string[]	Y25   = new string[40];
		public	static string[]	Y26   = new string[40];
		public	static string[]	Y27   = new string[40];
		public	static string[]	Y28   = new string[40];
		public	static string[]	Y29   = new string[40];
		public	static short[]	CHK3  = new short[40];	
		public	static string[]	Y30   = new string[40];
		public	static string[]	Y31   = new string[40];
		public	static string[]	Y32   = new string[40];
		public	static string[]	Y33   = new string[40];
		public	static string[]	Y34   = new string[40];
		public	static string[]	Y35   = new string[40];
		public	static string[]	Y36   = new string[40];
		public	static string[]	Y37   = new string[40];
		public	static string[]	Y38   = new string[40];
		public	static string[]	Y39   = new string[40];
		public	static string[]	Y40   = new string[40];
		public	static short[]	CHK4  = new short[40];	
		public	static short[]	CHK5  = new short[40];	
	}
	public struct	CDB21Trophy	{	//トロフィーBDB
		/// <summary>
		/// This table has fifty rows. ID, okSW, flg1, flg2, flg3 and CHK1 are all short and start
		/// at zero.
		/// </summary>
		public	static short[]	ID   = new short[50];	
		public	static short[]	okSW = new short[50];	
		public	static short[]	flg1 = new short[50];	
		public	static short[]	flg2 = new short[50];	
		public	static short[]	flg3 = new short[50];	
		public	static short[]	CHK1 = new short[50];	
	}
	public struct	CDB22Door	{	//扉・金庫BDB
		/// <summary>
		/// This table has 200 rows. Sybt, ID and SW are parallel short columns, followed by a
		/// single CHK column rather than a numbered series.
		/// </summary>
		public	static short[]	Sybt = new short[200];
		public	static short[]	ID   = new short[200];
		public	static short[]	SW   = new short[200];
		public	static short[]	CHK  = new short[200];	
	}
	public struct	CDB50ETC 	{
		/// <summary>
		/// This table is one hundred short cells in SW, with a parallel CHK column of the same
		/// length.
		/// </summary>
		public	static short[]	SW    = new short[100];	
		public	static short[]	CHK   = new short[100];	
	}
	public struct	CDB51ETC 	{
		/// <summary>
		/// This table has the same shape as CDB50ETC, but SW is int. The same index can therefore
		/// hold values up to 2147483647 here, against 32767 in CDB50ETC.SW.
		/// </summary>
		public	static int[]	SW    = new int[100];	
		public	static short[]	CHK   = new short[100];	
	}
	public struct	CDB52ETC 	{
		/// <summary>
		/// This table has twenty string cells in Word, null until assigned, beside a twenty-entry
		/// short CHK column.
		/// </summary>
		public	static string[]	Word = new string[20];
		public	static short[]	CHK  = new short[20];	
	}
}
