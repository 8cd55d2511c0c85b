/*
 * Builds the game's in-memory tables by reading comma-separated text assets from
 * Resources/DataArea and writing each field into the static arrays reached through UDB.
 * UDBCreateSect first makes sure a persistent BGMKanri object exists and adds a debug indicator
 * when UDB.DebugSW is on. It then passes each asset's full text to one DataBunkai parser per
 * table, in a fixed sequence, and finally sets KDB.UDBReadSW to 1. Most parsers use the same
 * scheme: a character scan splits fields on ',' and '\n', a column counter picks the target array,
 * and a row counter advances once the table's column count is reached. The map parser instead keys
 * whole lines by floor ID and row number, and the help parser splits on commas only.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so the loaders run without an instance; deriving from MonoBehaviour
/// gives unqualified access to Instantiate and DontDestroyOnLoad.
/// </summary>
public class UDBCreate : MonoBehaviour
{
	/// <summary>
	/// Entry point that fills every table. The parsers start writing at index 0, so a second call
	/// rewrites the same slots instead of appending, and the map parser finds the floor IDs it
	/// stored before. Rows that a shorter file no longer supplies keep their earlier values.
	/// </summary>
	public static void UDBCreateSect()
	{
		//カスタムデータベースの構築
		TextAsset TxStrg;
		// Holds one asset's whole text at a time and is reused for every table below.
		string LineData;
		
		// Unity names an instantiated prefab copy with a "(Clone)" suffix, so this lookup detects
		// a copy made by an earlier call. GameObject.Find only sees active objects, so an inactive
		// copy would not stop a second one from being made.
		if(GameObject.Find("BGMKanri(Clone)") == null)
		{
			// Resources.Load returns null when no prefab of that name sits under a Resources
			// folder, and Instantiate then throws, so the build stops here before any table is
			// read.
			GameObject BGMKanri = Instantiate (Resources.Load ("BGMKanri", typeof(GameObject))) as GameObject;
			// DontDestroyOnLoad keeps this object through scene loads, which is what lets the name
			// check above find it on later calls instead of stacking copies.
			DontDestroyOnLoad(BGMKanri);
		}
		
		//(UDB.DebugSW == true)でデバッグモードがオンになる
		if(GameObject.Find("DebugHomeIndicator(Clone)") == null
		   &&(UDB.DebugSW == true))
		{
			// Uses the same single-copy check as BGMKanri. When DebugSW is false, no indicator is
			// created and one made earlier is left in place.
			GameObject PrefabDebugHome = Instantiate (Resources.Load ("DebugHomeIndicator", typeof(GameObject))) as GameObject;
			DontDestroyOnLoad(PrefabDebugHome);
		}
		
		//01種族データベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB01Syuzoku");
		// A missing asset makes Resources.Load return null, so this .text read throws
		// NullReferenceException and ends the build before any later table or the ready flag. An
		// asset of another type makes the (TextAsset) cast throw InvalidCastException instead.
		LineData = TxStrg.text;
		// The whole file is handed over at once and parsed character by character. None of these
		// parsers reads another table, so the order matters only because a failure in one stops
		// every table after it.
		DataBunkaiUDB01Szk(LineData);
		
		//02クラスデータベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB02Class");
		// Resources paths are relative to a Resources folder and leave out the file extension,
		// which is why each one is just "DataArea/" plus the asset name.
		LineData = TxStrg.text;
		// Class rows have 19 columns, against 37 for the species table above; each parser holds
		// its own count, so the text file and its parser must change together.
		DataBunkaiUDB02Class(LineData);
		
		//03経験値データベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB03EXP");
		LineData = TxStrg.text;
		// Every column of the experience table is parsed as a number, so a stray word in the asset
		// stops the load with FormatException.
		DataBunkaiUDB03EXP(LineData);
		
		//04成長率データベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB04Seityo");
		LineData = TxStrg.text;
		// The growth table is the second widest after the monster table in int columns. The width
		// check in its parser is 47.
		DataBunkaiUDB04Seityo(LineData);
		
		//05アクション方法データベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB05Action");
		LineData = TxStrg.text;
		DataBunkaiUDB05Action(LineData);
		
		//06武器データベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB06Buki");
		LineData = TxStrg.text;
		// Weapon and armour tables share most of their layout but differ in width (90 and 85), so
		// each needs its own matching asset.
		DataBunkaiUDB06Buki(LineData);
		
		//07防具データベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB07Bougu");
		LineData = TxStrg.text;
		DataBunkaiUDB07Bougu(LineData);
		
		//08素材データベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB08Sozai");
		LineData = TxStrg.text;
		DataBunkaiUDB08Sozai(LineData);
		
		//09呪文書データベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB09Jumonsyo");
		LineData = TxStrg.text;
		DataBunkaiUDB09Jumonsyo(LineData);
		
		//10アイテムデータベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB10Item");
		LineData = TxStrg.text;
		DataBunkaiUDB10Item(LineData);
		
		//11スキルデータベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB11Skill");
		LineData = TxStrg.text;
		DataBunkaiUDB11Skill(LineData);
		
		//12宿天気名データベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB12Hojo");
		LineData = TxStrg.text;
		DataBunkaiUDB12Hojo(LineData);
		
		//13傾向データベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB13KeiYou");
		LineData = TxStrg.text;
		DataBunkaiUDB13KeiYou(LineData);
		
		//20モンスターデータベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB20Monster");
		LineData = TxStrg.text;
		// The monster and monster-group parsers use short.Parse, so every number in these two
		// assets must lie between -32768 and 32767.
		DataBunkaiUDB20Monster(LineData);

		//21モンスターグループデータベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB21MonsGrp");
		LineData = TxStrg.text;
		// The group data is written into UDB.UDB21Syudan, not into an array named after the
		// MonsGrp asset.
		DataBunkaiUDB21MonsGrp(LineData);

		
		//30マップデータベースの構築
		if (UDB.FreeMode)
		{
			// The two ifs are exclusive and together cover both values of FreeMode, so TxStrg ends
			// up holding one of the two map assets. It already has a value from the
			// help-independent loads above, so the later .text read is legal C# either way.
			TxStrg = (TextAsset)Resources.Load ("DataArea/UDB30Map");
		}
		if(UDB.FreeMode == false)
		{
			TxStrg = (TextAsset)Resources.Load ("DataArea/UDB30MapNew");
		}
		// The map parser also reads UDB.FreeMode to decide where to stop, so the flag must keep
		// the same value between choosing the asset here and parsing it below.
		LineData = TxStrg.text;
		DataBunkaiUDB30Map(LineData);

		//50ヘルプデータベースの構築
		TxStrg = (TextAsset)Resources.Load ("DataArea/UDB50Help");
		LineData = TxStrg.text;
		// Help is loaded last, after the map. An exception in any earlier parser means the help
		// table is never filled.
		DataBunkaiUDB50Help(LineData);

		// Set only after every parser above has returned without throwing. An exception anywhere
		// leaves the flag at whatever value it had before.
		KDB.UDBReadSW = 1;
	}
	
	//-------------------------------------------
	//01種族データベースの構築
	public static void DataBunkaiUDB01Szk (string LineData)
	{
		// AAA holds the current character as a one-character string, so it can be compared with
		// string literals.
		string AAA = null;
		// BBB collects the current field. It starts null, which += treats as empty, but if the
		// text begins with a separator, column 0 is parsed from null and int.Parse throws
		// ArgumentNullException.
		string BBB = null;
		// Length of the whole text; the loop visits each UTF-16 code unit once.
		long CCC = LineData.Length; 
		int DDD = 0;
		// EEE is the column of the field being closed and FFF the row it belongs to. Both start at
		// 0, so the first field lands in ID[0].
		int EEE = 0;
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			// Substring(DDD, 1) copies one code unit per step. A character outside the Basic
			// Multilingual Plane arrives as two steps, but both halves are appended in order, so
			// names keep it intact.
			AAA = LineData.Substring(DDD, 1);
			// Separators are never copied into the field, so a value cannot itself contain a comma
			// or a line feed.
			if( AAA != ",")
			{
				// '\n'+"" turns the char into a one-character string for the comparison. Only line
				// feeds are dropped, so a '\r' from CRLF line ends stays in the field. int.Parse
				// ignores it as trailing white space, but a text column would keep it.
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			// A comma and a line feed both close a field. The line feed is not a row marker; rows
			// are counted purely by fields, as the next check shows.
			if (AAA == "," || AAA == '\n'+""){
				// Rows advance lazily. After columns 0 to 36 of a row are stored, EEE equals 37,
				// and only when the next field closes is EEE reset to 0 and FFF raised. So the
				// 38th field in the file lands in ID[1]. A line with one field too many or too few
				// shifts every later value into the wrong column.
				if( EEE >= 37)
				{
					EEE = 0;
					FFF++;
				}
				// EEE picks the target array and FFF the index. FFF is not checked against the
				// array lengths, so a file with more rows than the arrays hold throws
				// IndexOutOfRangeException.
				switch(EEE)
				{
				case 0:
					// An empty numeric field, for example from ",," or a blank line, makes
					// int.Parse throw FormatException and ends the whole build.
					UDB.UDB01Szk.ID[FFF] = int.Parse(BBB);
					break;
				case 1:
					// The three name columns (1 to 3) are stored as the raw text between
					// separators, with no trimming, so spaces around a comma become part of the
					// name.
					UDB.UDB01Szk.KName[FFF] = BBB;
					break;
				case 2:
					UDB.UDB01Szk.EName[FFF] = BBB;
					break;
				case 3:
					UDB.UDB01Szk.Ryaku[FFF] = BBB;
					break;
				case 4:
					// Columns 5 to 26 alternate between a value and its Max partner for each of
					// eleven stats, so a stat and its cap always sit next to each other in the
					// file.
					UDB.UDB01Szk.Sex[FFF] = int.Parse(BBB);
					break;
				case 5:
					UDB.UDB01Szk.Pow[FFF] = int.Parse(BBB);
					break;
				case 6:
					UDB.UDB01Szk.PowMax[FFF] = int.Parse(BBB);
					break;
				case 7:
					UDB.UDB01Szk.Dex[FFF] = int.Parse(BBB);
					break;
				case 8:
					UDB.UDB01Szk.DexMax[FFF] = int.Parse(BBB);
					break;
				case 9:
					UDB.UDB01Szk.Qui[FFF] = int.Parse(BBB);
					break;
				case 10:
					UDB.UDB01Szk.QuiMax[FFF] = int.Parse(BBB);
					break;
				case 11:
					UDB.UDB01Szk.Dur[FFF] = int.Parse(BBB);
					break;
				case 12:
					UDB.UDB01Szk.DurMax[FFF] = int.Parse(BBB);
					break;
				case 13:
					UDB.UDB01Szk.Vit[FFF] = int.Parse(BBB);
					break;
				case 14:
					UDB.UDB01Szk.VitMax[FFF] = int.Parse(BBB);
					break;
				case 15:
					UDB.UDB01Szk.Int[FFF] = int.Parse(BBB);
					break;
				case 16:
					UDB.UDB01Szk.IntMax[FFF] = int.Parse(BBB);
					break;
				case 17:
					UDB.UDB01Szk.Map[FFF] = int.Parse(BBB);
					break;
				case 18:
					UDB.UDB01Szk.MapMax[FFF] = int.Parse(BBB);
					break;
				case 19:
					UDB.UDB01Szk.Fai[FFF] = int.Parse(BBB);
					break;
				case 20:
					UDB.UDB01Szk.FaiMax[FFF] = int.Parse(BBB);
					break;
				case 21:
					UDB.UDB01Szk.Spp[FFF] = int.Parse(BBB);
					break;
				case 22:
					UDB.UDB01Szk.SppMax[FFF] = int.Parse(BBB);
					break;
				case 23:
					UDB.UDB01Szk.Men[FFF] = int.Parse(BBB);
					break;
				case 24:
					UDB.UDB01Szk.MenMax[FFF] = int.Parse(BBB);
					break;
				case 25:
					UDB.UDB01Szk.Luc[FFF] = int.Parse(BBB);
					break;
				case 26:
					UDB.UDB01Szk.LucMax[FFF] = int.Parse(BBB);
					break;
				case 27:
					// Vs01 to Vs10 take the last ten columns, 27 to 36, in file order.
					UDB.UDB01Szk.Vs01[FFF] = int.Parse(BBB);
					break;
				case 28:
					UDB.UDB01Szk.Vs02[FFF] = int.Parse(BBB);
					break;
				case 29:
					UDB.UDB01Szk.Vs03[FFF] = int.Parse(BBB);
					break;
				case 30:
					UDB.UDB01Szk.Vs04[FFF] = int.Parse(BBB);
					break;
				case 31:
					UDB.UDB01Szk.Vs05[FFF] = int.Parse(BBB);
					break;
				case 32:
					UDB.UDB01Szk.Vs06[FFF] = int.Parse(BBB);
					break;
				case 33:
					UDB.UDB01Szk.Vs07[FFF] = int.Parse(BBB);
					break;
				case 34:
					UDB.UDB01Szk.Vs08[FFF] = int.Parse(BBB);
					break;
				case 35:
					UDB.UDB01Szk.Vs09[FFF] = int.Parse(BBB);
					break;
				case 36:
					UDB.UDB01Szk.Vs10[FFF] = int.Parse(BBB);
					break;
				}
				// Clearing BBB after every separator starts the next field empty. The last field
				// of the file is stored only if a comma or line feed follows it, because the loop
				// ends without flushing BBB.
				BBB = "";
				// EEE now points one past the stored column. At 37 it is turned into a new row by
				// the check at the next separator.
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//02クラスデータベースの構築
	public static void DataBunkaiUDB02Class (string LineData)
	{
		string AAA = null;
		// Same field buffer as in the species parser: null at first, and "" after each separator.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		// Column counter. It runs 0 to 18 within a row and briefly reaches 19 before the next row
		// starts.
		int EEE = 0;
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				// As in every parser here except the help table, a '\r' before '\n' is kept in the
				// field.
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 19 columns per row. The 20th field closes with EEE at 19, which is reset to 0
				// with FFF moved to 1, so it becomes ID[1]. The 39th field becomes ID[2].
				if( EEE >= 19)
				{
					EEE = 0;
					FFF++;
				}
				// Columns 1 to 4 are text (NName, KName, EName, Ryaku); all the others are parsed
				// as int.
				switch(EEE)
				{
				case 0:
					UDB.UDB02Class.ID[FFF] = int.Parse(BBB);
					break;
				case 1:
					UDB.UDB02Class.NName[FFF] = BBB;
					break;
				case 2:
					UDB.UDB02Class.KName[FFF] = BBB;
					break;
				case 3:
					UDB.UDB02Class.EName[FFF] = BBB;
					break;
				case 4:
					UDB.UDB02Class.Ryaku[FFF] = BBB;
					break;
				case 5:
					// Columns 5 to 15 hold the same eleven stats as the species table, but with no
					// Max partners, which is why this row is far narrower.
					UDB.UDB02Class.Pow[FFF] = int.Parse(BBB);
					break;
				case 6:
					UDB.UDB02Class.Dex[FFF] = int.Parse(BBB);
					break;
				case 7:
					UDB.UDB02Class.Qui[FFF] = int.Parse(BBB);
					break;
				case 8:
					UDB.UDB02Class.Dur[FFF] = int.Parse(BBB);
					break;
				case 9:
					UDB.UDB02Class.Vit[FFF] = int.Parse(BBB);
					break;
				case 10:
					UDB.UDB02Class.Int[FFF] = int.Parse(BBB);
					break;
				case 11:
					UDB.UDB02Class.Map[FFF] = int.Parse(BBB);
					break;
				case 12:
					UDB.UDB02Class.Fai[FFF] = int.Parse(BBB);
					break;
				case 13:
					UDB.UDB02Class.Spp[FFF] = int.Parse(BBB);
					break;
				case 14:
					UDB.UDB02Class.Men[FFF] = int.Parse(BBB);
					break;
				case 15:
					UDB.UDB02Class.Luc[FFF] = int.Parse(BBB);
					break;
				case 16:
					// Zen, Tyu and Aku take the last three columns, 16 to 18.
					UDB.UDB02Class.Zen[FFF] = int.Parse(BBB);
					break;
				case 17:
					UDB.UDB02Class.Tyu[FFF] = int.Parse(BBB);
					break;
				case 18:
					UDB.UDB02Class.Aku[FFF] = int.Parse(BBB);
					break;
				}
				// Reset after each separator, so a field never carries text from the one before
				// it.
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//03経験値データベースの構築
	public static void DataBunkaiUDB03EXP (string LineData)
	{
		string AAA = null;
		// Buffer for one field. The experience table has no text columns, so every buffered value
		// goes to int.Parse.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index. Each row fills one slot across all fourteen arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 14 columns per row. The 15th field closes with EEE at 14 and becomes NxLv[1],
				// the 29th becomes NxLv[2], and so on.
				if( EEE >= 14)
				{
					EEE = 0;
					FFF++;
				}
				// Column 0 is NxLv, followed by thirteen arrays in columns 1 to 13, all parsed as
				// int.
				switch(EEE)
				{
				case 0:
					UDB.UDB03EXP.NxLv[FFF] = int.Parse(BBB);
					break;
				case 1:
					UDB.UDB03EXP.War[FFF] = int.Parse(BBB);
					break;
				case 2:
					UDB.UDB03EXP.Mag[FFF] = int.Parse(BBB);
					break;
				case 3:
					UDB.UDB03EXP.Pri[FFF] = int.Parse(BBB);
					break;
				case 4:
					UDB.UDB03EXP.Sha[FFF] = int.Parse(BBB);
					break;
				case 5:
					UDB.UDB03EXP.Thi[FFF] = int.Parse(BBB);
					break;
				case 6:
					UDB.UDB03EXP.Arc[FFF] = int.Parse(BBB);
					break;
				case 7:
					UDB.UDB03EXP.Mon[FFF] = int.Parse(BBB);
					break;
				case 8:
					UDB.UDB03EXP.Bis[FFF] = int.Parse(BBB);
					break;
				case 9:
					UDB.UDB03EXP.Sag[FFF] = int.Parse(BBB);
					break;
				case 10:
					UDB.UDB03EXP.Fen[FFF] = int.Parse(BBB);
					break;
				case 11:
					UDB.UDB03EXP.Pal[FFF] = int.Parse(BBB);
					break;
				case 12:
					UDB.UDB03EXP.Sam[FFF] = int.Parse(BBB);
					break;
				case 13:
					UDB.UDB03EXP.Nin[FFF] = int.Parse(BBB);
					break;
				}
				// Once the file ends, FFF is the index of the last row written; it is not stored
				// anywhere, so this parser does not record how many rows were read.
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//04成長率データベースの構築
	public static void DataBunkaiUDB04Seityo (string LineData)
	{
		string AAA = null;
		// Field buffer, cleared after every comma or line feed.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row counter; one row spans all 47 arrays written below.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 47 columns: SzkClsSW, ID and ZoGenSW, then four groups of the same eleven stats
				// with suffixes 1 to 4. That is 3 + 4 × 11 = 47, so Pow1 is column 3, Pow2 14,
				// Pow3 25 and Pow4 36.
				if( EEE >= 47)
				{
					EEE = 0;
					FFF++;
				}
				// Every column here is numeric, so the file holds only digits, signs, white space
				// and separators.
				switch(EEE)
				{
				case 0:
					UDB.UDB04Seityo.SzkClsSW[FFF] = int.Parse(BBB);
					break;
				case 1:
					UDB.UDB04Seityo.ID[FFF] = int.Parse(BBB);
					break;
				case 2:
					UDB.UDB04Seityo.ZoGenSW[FFF] = int.Parse(BBB);
					break;
				case 3:
					UDB.UDB04Seityo.Pow1[FFF] = int.Parse(BBB);
					break;
				case 4:
					UDB.UDB04Seityo.Dex1[FFF] = int.Parse(BBB);
					break;
				case 5:
					UDB.UDB04Seityo.Qui1[FFF] = int.Parse(BBB);
					break;
				case 6:
					UDB.UDB04Seityo.Dur1[FFF] = int.Parse(BBB);
					break;
				case 7:
					UDB.UDB04Seityo.Vit1[FFF] = int.Parse(BBB);
					break;
				case 8:
					UDB.UDB04Seityo.Int1[FFF] = int.Parse(BBB);
					break;
				case 9:
					UDB.UDB04Seityo.Map1[FFF] = int.Parse(BBB);
					break;
				case 10:
					UDB.UDB04Seityo.Fai1[FFF] = int.Parse(BBB);
					break;
				case 11:
					UDB.UDB04Seityo.Spp1[FFF] = int.Parse(BBB);
					break;
				case 12:
					UDB.UDB04Seityo.Men1[FFF] = int.Parse(BBB);
					break;
				case 13:
					UDB.UDB04Seityo.Luc1[FFF] = int.Parse(BBB);
					break;
				case 14:
					UDB.UDB04Seityo.Pow2[FFF] = int.Parse(BBB);
					break;
				case 15:
					UDB.UDB04Seityo.Dex2[FFF] = int.Parse(BBB);
					break;
				case 16:
					UDB.UDB04Seityo.Qui2[FFF] = int.Parse(BBB);
					break;
				case 17:
					UDB.UDB04Seityo.Dur2[FFF] = int.Parse(BBB);
					break;
				case 18:
					UDB.UDB04Seityo.Vit2[FFF] = int.Parse(BBB);
					break;
				case 19:
					UDB.UDB04Seityo.Int2[FFF] = int.Parse(BBB);
					break;
				case 20:
					UDB.UDB04Seityo.Map2[FFF] = int.Parse(BBB);
					break;
				case 21:
					UDB.UDB04Seityo.Fai2[FFF] = int.Parse(BBB);
					break;
				case 22:
					UDB.UDB04Seityo.Spp2[FFF] = int.Parse(BBB);
					break;
				case 23:
					UDB.UDB04Seityo.Men2[FFF] = int.Parse(BBB);
					break;
				case 24:
					UDB.UDB04Seityo.Luc2[FFF] = int.Parse(BBB);
					break;
				case 25:
					UDB.UDB04Seityo.Pow3[FFF] = int.Parse(BBB);
					break;
				case 26:
					UDB.UDB04Seityo.Dex3[FFF] = int.Parse(BBB);
					break;
				case 27:
					UDB.UDB04Seityo.Qui3[FFF] = int.Parse(BBB);
					break;
				case 28:
					UDB.UDB04Seityo.Dur3[FFF] = int.Parse(BBB);
					break;
				case 29:
					UDB.UDB04Seityo.Vit3[FFF] = int.Parse(BBB);
					break;
				case 30:
					UDB.UDB04Seityo.Int3[FFF] = int.Parse(BBB);
					break;
				case 31:
					UDB.UDB04Seityo.Map3[FFF] = int.Parse(BBB);
					break;
				case 32:
					UDB.UDB04Seityo.Fai3[FFF] = int.Parse(BBB);
					break;
				case 33:
					UDB.UDB04Seityo.Spp3[FFF] = int.Parse(BBB);
					break;
				case 34:
					UDB.UDB04Seityo.Men3[FFF] = int.Parse(BBB);
					break;
				case 35:
					UDB.UDB04Seityo.Luc3[FFF] = int.Parse(BBB);
					break;
				case 36:
					UDB.UDB04Seityo.Pow4[FFF] = int.Parse(BBB);
					break;
				case 37:
					UDB.UDB04Seityo.Dex4[FFF] = int.Parse(BBB);
					break;
				case 38:
					UDB.UDB04Seityo.Qui4[FFF] = int.Parse(BBB);
					break;
				case 39:
					UDB.UDB04Seityo.Dur4[FFF] = int.Parse(BBB);
					break;
				case 40:
					UDB.UDB04Seityo.Vit4[FFF] = int.Parse(BBB);
					break;
				case 41:
					UDB.UDB04Seityo.Int4[FFF] = int.Parse(BBB);
					break;
				case 42:
					UDB.UDB04Seityo.Map4[FFF] = int.Parse(BBB);
					break;
				case 43:
					UDB.UDB04Seityo.Fai4[FFF] = int.Parse(BBB);
					break;
				case 44:
					UDB.UDB04Seityo.Spp4[FFF] = int.Parse(BBB);
					break;
				case 45:
					UDB.UDB04Seityo.Men4[FFF] = int.Parse(BBB);
					break;
				case 46:
					UDB.UDB04Seityo.Luc4[FFF] = int.Parse(BBB);
					break;
				}
				// Reset before the next field starts collecting characters.
				BBB = "";
				// Reaches 47 after Luc4, which rolls the counter over to the next row's SzkClsSW.
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//05アクション方法データベースの構築
	public static void DataBunkaiUDB05Action (string LineData)
	{
		string AAA = null;
		// Field buffer; three of the fifty columns keep it as text.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index shared by all fifty arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 50 columns per row, so the 51st field in the file becomes ID[1]. Text columns
				// are 2 (ActName), 47 and 48 (Setumei1 and Setumei2), and they may not contain
				// commas or line feeds.
				if( EEE >= 50)
				{
					EEE = 0;
					FFF++;
				}
				// The switch order follows the file's column order exactly. Adding a column means
				// shifting every later case and raising the 50 above.
				switch(EEE)
				{
				case 0:
					UDB.UDB05Action.ID[FFF] = int.Parse(BBB);
					break;
				case 1:
					UDB.UDB05Action.Syubetu[FFF] = int.Parse(BBB);
					break;
				case 2:
					UDB.UDB05Action.ActName[FFF] = BBB;
					break;
				case 3:
					UDB.UDB05Action.inTown[FFF] = int.Parse(BBB);
					break;
				case 4:
					UDB.UDB05Action.inCamp[FFF] = int.Parse(BBB);
					break;
				case 5:
					UDB.UDB05Action.inBattle[FFF] = int.Parse(BBB);
					break;
				case 6:
					UDB.UDB05Action.HtyInt[FFF] = int.Parse(BBB);
					break;
				case 7:
					UDB.UDB05Action.HtyMap[FFF] = int.Parse(BBB);
					break;
				case 8:
					UDB.UDB05Action.HtyFai[FFF] = int.Parse(BBB);
					break;
				case 9:
					UDB.UDB05Action.HtySpp[FFF] = int.Parse(BBB);
					break;
				case 10:
					UDB.UDB05Action.HtyMen[FFF] = int.Parse(BBB);
					break;
				case 11:
					// Columns 12 to 24 repeat the thirteen-array block seen in the experience
					// table; 25 onward continue with other int fields.
					UDB.UDB05Action.UseMP[FFF] = int.Parse(BBB);
					break;
				case 12:
					UDB.UDB05Action.War[FFF] = int.Parse(BBB);
					break;
				case 13:
					UDB.UDB05Action.Mag[FFF] = int.Parse(BBB);
					break;
				case 14:
					UDB.UDB05Action.Pri[FFF] = int.Parse(BBB);
					break;
				case 15:
					UDB.UDB05Action.Sha[FFF] = int.Parse(BBB);
					break;
				case 16:
					UDB.UDB05Action.Thi[FFF] = int.Parse(BBB);
					break;
				case 17:
					UDB.UDB05Action.Arc[FFF] = int.Parse(BBB);
					break;
				case 18:
					UDB.UDB05Action.Mon[FFF] = int.Parse(BBB);
					break;
				case 19:
					UDB.UDB05Action.Bis[FFF] = int.Parse(BBB);
					break;
				case 20:
					UDB.UDB05Action.Sag[FFF] = int.Parse(BBB);
					break;
				case 21:
					UDB.UDB05Action.Fen[FFF] = int.Parse(BBB);
					break;
				case 22:
					UDB.UDB05Action.Pal[FFF] = int.Parse(BBB);
					break;
				case 23:
					UDB.UDB05Action.Sam[FFF] = int.Parse(BBB);
					break;
				case 24:
					UDB.UDB05Action.Nin[FFF] = int.Parse(BBB);
					break;
				case 25:
					UDB.UDB05Action.Monster[FFF] = int.Parse(BBB);
					break;
				case 26:
					UDB.UDB05Action.Mana[FFF] = int.Parse(BBB);
					break;
				case 27:
					UDB.UDB05Action.Hono[FFF] = int.Parse(BBB);
					break;
				case 28:
					UDB.UDB05Action.Koor[FFF] = int.Parse(BBB);
					break;
				case 29:
					UDB.UDB05Action.Kaze[FFF] = int.Parse(BBB);
					break;
				case 30:
					UDB.UDB05Action.Kami[FFF] = int.Parse(BBB);
					break;
				case 31:
					UDB.UDB05Action.Dait[FFF] = int.Parse(BBB);
					break;
				case 32:
					UDB.UDB05Action.Seik[FFF] = int.Parse(BBB);
					break;
				case 33:
					UDB.UDB05Action.Yami[FFF] = int.Parse(BBB);
					break;
				case 34:
					UDB.UDB05Action.Suim[FFF] = int.Parse(BBB);
					break;
				case 35:
					UDB.UDB05Action.Tinm[FFF] = int.Parse(BBB);
					break;
				case 36:
					UDB.UDB05Action.Kyof[FFF] = int.Parse(BBB);
					break;
				case 37:
					UDB.UDB05Action.Doku[FFF] = int.Parse(BBB);
					break;
				case 38:
					UDB.UDB05Action.Mahi[FFF] = int.Parse(BBB);
					break;
				case 39:
					UDB.UDB05Action.Seki[FFF] = int.Parse(BBB);
					break;
				case 40:
					UDB.UDB05Action.Soku[FFF] = int.Parse(BBB);
					break;
				case 41:
					UDB.UDB05Action.Butu[FFF] = int.Parse(BBB);
					break;
				case 42:
					UDB.UDB05Action.Fukanzen[FFF] = int.Parse(BBB);
					break;
				case 43:
					UDB.UDB05Action.ItemID[FFF] = int.Parse(BBB);
					break;
				case 44:
					UDB.UDB05Action.LmtBrHat[FFF] = int.Parse(BBB);
					break;
				case 45:
					UDB.UDB05Action.LmtBrTai[FFF] = int.Parse(BBB);
					break;
				case 46:
					UDB.UDB05Action.LmtBrKou[FFF] = int.Parse(BBB);
					break;
				case 47:
					UDB.UDB05Action.Setumei1[FFF] = BBB;
					break;
				case 48:
					UDB.UDB05Action.Setumei2[FFF] = BBB;
					break;
				case 49:
					// TaiKBN, the 50th column, ends each row. Its closing separator leaves EEE at
					// 50, ready to roll over.
					UDB.UDB05Action.TaiKBN[FFF] = int.Parse(BBB);
					break;
				} 
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//06武器データベースの構築
	public static void DataBunkaiUDB06Buki (string LineData)
	{
		string AAA = null;
		// Field buffer; only the two name columns keep it as text.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index shared by all ninety arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 90 columns per row. The 91st field becomes ID[1] and the 181st ID[2]. Columns 1
				// and 2 are text; every other column goes through int.Parse.
				if( EEE >= 90)
				{
					EEE = 0;
					FFF++;
				}
				// A row that is one column short pulls the next row's ID into InFirst and shifts
				// everything after it, so errors may surface only as an exception on a later
				// text-to-number column.
				switch(EEE)
				{
				case 0:
					UDB.UDB06Buki.ID[FFF] = int.Parse(BBB);
					break;
				case 1:
					UDB.UDB06Buki.KName[FFF] = BBB;
					break;
				case 2:
					UDB.UDB06Buki.FName[FFF] = BBB;
					break;
				case 3:
					UDB.UDB06Buki.Bunrui[FFF] = int.Parse(BBB);
					break;
				case 4:
					UDB.UDB06Buki.HtyPow[FFF] = int.Parse(BBB);
					break;
				case 5:
					UDB.UDB06Buki.HtyDex[FFF] = int.Parse(BBB);
					break;
				case 6:
					UDB.UDB06Buki.Syatei[FFF] = int.Parse(BBB);
					break;
				case 7:
					UDB.UDB06Buki.Kaisu[FFF] = int.Parse(BBB);
					break;
				case 8:
					UDB.UDB06Buki.EWar[FFF] = int.Parse(BBB);
					break;
				case 9:
					UDB.UDB06Buki.EMag[FFF] = int.Parse(BBB);
					break;
				case 10:
					UDB.UDB06Buki.EPri[FFF] = int.Parse(BBB);
					break;
				case 11:
					UDB.UDB06Buki.ESha[FFF] = int.Parse(BBB);
					break;
				case 12:
					UDB.UDB06Buki.EThi[FFF] = int.Parse(BBB);
					break;
				case 13:
					UDB.UDB06Buki.EArc[FFF] = int.Parse(BBB);
					break;
				case 14:
					UDB.UDB06Buki.EMon[FFF] = int.Parse(BBB);
					break;
				case 15:
					UDB.UDB06Buki.EBis[FFF] = int.Parse(BBB);
					break;
				case 16:
					UDB.UDB06Buki.ESag[FFF] = int.Parse(BBB);
					break;
				case 17:
					UDB.UDB06Buki.EFen[FFF] = int.Parse(BBB);
					break;
				case 18:
					UDB.UDB06Buki.EPal[FFF] = int.Parse(BBB);
					break;
				case 19:
					UDB.UDB06Buki.ESam[FFF] = int.Parse(BBB);
					break;
				case 20:
					UDB.UDB06Buki.ENin[FFF] = int.Parse(BBB);
					break;
				case 21:
					UDB.UDB06Buki.EMale[FFF] = int.Parse(BBB);
					break;
				case 22:
					UDB.UDB06Buki.EFemale[FFF] = int.Parse(BBB);
					break;
				case 23:
					UDB.UDB06Buki.EHum[FFF] = int.Parse(BBB);
					break;
				case 24:
					UDB.UDB06Buki.EElf[FFF] = int.Parse(BBB);
					break;
				case 25:
					UDB.UDB06Buki.EHEl[FFF] = int.Parse(BBB);
					break;
				case 26:
					UDB.UDB06Buki.EDEl[FFF] = int.Parse(BBB);
					break;
				case 27:
					UDB.UDB06Buki.EDwf[FFF] = int.Parse(BBB);
					break;
				case 28:
					UDB.UDB06Buki.EGnm[FFF] = int.Parse(BBB);
					break;
				case 29:
					UDB.UDB06Buki.ELil[FFF] = int.Parse(BBB);
					break;
				case 30:
					UDB.UDB06Buki.EWbt[FFF] = int.Parse(BBB);
					break;
				case 31:
					UDB.UDB06Buki.EFae[FFF] = int.Parse(BBB);
					break;
				case 32:
					UDB.UDB06Buki.ELmn[FFF] = int.Parse(BBB);
					break;
				case 33:
					UDB.UDB06Buki.EGood[FFF] = int.Parse(BBB);
					break;
				case 34:
					UDB.UDB06Buki.ENeut[FFF] = int.Parse(BBB);
					break;
				case 35:
					UDB.UDB06Buki.EEvil[FFF] = int.Parse(BBB);
					break;
				case 36:
					// Ryote to Hisatu (columns 36 to 41) come between the EEvil flag and HPKaihf;
					// the armour table replaces these six with two columns.
					UDB.UDB06Buki.Ryote[FFF] = int.Parse(BBB);
					break;
				case 37:
					UDB.UDB06Buki.DmgMin[FFF] = int.Parse(BBB);
					break;
				case 38:
					UDB.UDB06Buki.DmgMax[FFF] = int.Parse(BBB);
					break;
				case 39:
					UDB.UDB06Buki.Meityu[FFF] = int.Parse(BBB);
					break;
				case 40:
					UDB.UDB06Buki.Kaishin[FFF] = int.Parse(BBB);
					break;
				case 41:
					UDB.UDB06Buki.Hisatu[FFF] = int.Parse(BBB);
					break;
				case 42:
					UDB.UDB06Buki.HPKaihf[FFF] = int.Parse(BBB);
					break;
				case 43:
					UDB.UDB06Buki.HPow[FFF] = int.Parse(BBB);
					break;
				case 44:
					UDB.UDB06Buki.HDex[FFF] = int.Parse(BBB);
					break;
				case 45:
					UDB.UDB06Buki.HQui[FFF] = int.Parse(BBB);
					break;
				case 46:
					UDB.UDB06Buki.HDur[FFF] = int.Parse(BBB);
					break;
				case 47:
					UDB.UDB06Buki.HVit[FFF] = int.Parse(BBB);
					break;
				case 48:
					UDB.UDB06Buki.HInt[FFF] = int.Parse(BBB);
					break;
				case 49:
					UDB.UDB06Buki.HMap[FFF] = int.Parse(BBB);
					break;
				case 50:
					UDB.UDB06Buki.HFai[FFF] = int.Parse(BBB);
					break;
				case 51:
					UDB.UDB06Buki.HSpp[FFF] = int.Parse(BBB);
					break;
				case 52:
					UDB.UDB06Buki.HMen[FFF] = int.Parse(BBB);
					break;
				case 53:
					UDB.UDB06Buki.HLuc[FFF] = int.Parse(BBB);
					break;
				case 54:
					UDB.UDB06Buki.Sikibet[FFF] = int.Parse(BBB);
					break;
				case 55:
					UDB.UDB06Buki.Jubaku[FFF] = int.Parse(BBB);
					break;
				case 56:
					UDB.UDB06Buki.SP[FFF] = int.Parse(BBB);
					break;
				case 57:
					UDB.UDB06Buki.SPHson[FFF] = int.Parse(BBB);
					break;
				case 58:
					UDB.UDB06Buki.SeiKai[FFF] = int.Parse(BBB);
					break;
				case 59:
					UDB.UDB06Buki.SeiHson[FFF] = int.Parse(BBB);
					break;
				case 60:
					UDB.UDB06Buki.Kakaku[FFF] = int.Parse(BBB);
					break;
				case 61:
					UDB.UDB06Buki.ActID[FFF] = int.Parse(BBB);
					break;
				case 62:
					UDB.UDB06Buki.ActHson[FFF] = int.Parse(BBB);
					break;
				case 63:
					UDB.UDB06Buki.EtcID[FFF] = int.Parse(BBB);
					break;
				case 64:
					UDB.UDB06Buki.AtMana[FFF] = int.Parse(BBB);
					break;
				case 65:
					UDB.UDB06Buki.AtHi[FFF] = int.Parse(BBB);
					break;
				case 66:
					UDB.UDB06Buki.AtKori[FFF] = int.Parse(BBB);
					break;
				case 67:
					UDB.UDB06Buki.AtKaze[FFF] = int.Parse(BBB);
					break;
				case 68:
					UDB.UDB06Buki.AtDen[FFF] = int.Parse(BBB);
					break;
				case 69:
					UDB.UDB06Buki.AtTi[FFF] = int.Parse(BBB);
					break;
				case 70:
					UDB.UDB06Buki.AtSei[FFF] = int.Parse(BBB);
					break;
				case 71:
					UDB.UDB06Buki.AtYami[FFF] = int.Parse(BBB);
					break;
				case 72:
					UDB.UDB06Buki.AtSuim[FFF] = int.Parse(BBB);
					break;
				case 73:
					UDB.UDB06Buki.AtTinm[FFF] = int.Parse(BBB);
					break;
				case 74:
					UDB.UDB06Buki.AtKyof[FFF] = int.Parse(BBB);
					break;
				case 75:
					UDB.UDB06Buki.AtMoud[FFF] = int.Parse(BBB);
					break;
				case 76:
					UDB.UDB06Buki.AtMahi[FFF] = int.Parse(BBB);
					break;
				case 77:
					UDB.UDB06Buki.AtSeki[FFF] = int.Parse(BBB);
					break;
				case 78:
					UDB.UDB06Buki.AtSoku[FFF] = int.Parse(BBB);
					break;
				case 79:
					UDB.UDB06Buki.HtyItem[FFF] = int.Parse(BBB);
					break;
				case 80:
					UDB.UDB06Buki.Szi1[FFF] = int.Parse(BBB);
					break;
				case 81:
					UDB.UDB06Buki.Szi1K[FFF] = int.Parse(BBB);
					break;
				case 82:
					UDB.UDB06Buki.Szi2[FFF] = int.Parse(BBB);
					break;
				case 83:
					UDB.UDB06Buki.Szi2K[FFF] = int.Parse(BBB);
					break;
				case 84:
					UDB.UDB06Buki.Szi3[FFF] = int.Parse(BBB);
					break;
				case 85:
					UDB.UDB06Buki.Szi3K[FFF] = int.Parse(BBB);
					break;
				case 86:
					UDB.UDB06Buki.KyoSzi[FFF] = int.Parse(BBB);
					break;
				case 87:
					UDB.UDB06Buki.KyoSziK[FFF] = int.Parse(BBB);
					break;
				case 88:
					UDB.UDB06Buki.InDay[FFF] = int.Parse(BBB);
					break;
				case 89:
					UDB.UDB06Buki.InFirst[FFF] = int.Parse(BBB);
					break;
				} 
				// Every separator ends a field here; quoting is not recognised, so a comma inside
				// a name would split it.
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//07防具データベースの構築
	public static void DataBunkaiUDB07Bougu (string LineData)
	{
		string AAA = null;
		// Field buffer, used the same way as in the weapon parser.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index shared by all 85 arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 85 columns per row. From HPKaihf onward, every column sits five places earlier
				// than in the weapon table; for example, InFirst is column 84 here and 89 there.
				if( EEE >= 85)
				{
					EEE = 0;
					FFF++;
				}
				switch(EEE)
				{
				case 0:
					UDB.UDB07Bougu.ID[FFF] = int.Parse(BBB);
					break;
				case 1:
					UDB.UDB07Bougu.KName[FFF] = BBB;
					break;
				case 2:
					UDB.UDB07Bougu.FName[FFF] = BBB;
					break;
				case 3:
					UDB.UDB07Bougu.Bunrui[FFF] = int.Parse(BBB);
					break;
				case 4:
					// Bui at column 4 is the one column the weapon layout lacks; Syatei and Kaisu
					// are absent, so the per-class flags start at 7 instead of 8.
					UDB.UDB07Bougu.Bui[FFF] = int.Parse(BBB);
					break;
				case 5:
					UDB.UDB07Bougu.HtyPow[FFF] = int.Parse(BBB);
					break;
				case 6:
					UDB.UDB07Bougu.HtyDex[FFF] = int.Parse(BBB);
					break;
				case 7:
					UDB.UDB07Bougu.EWar[FFF] = int.Parse(BBB);
					break;
				case 8:
					UDB.UDB07Bougu.EMag[FFF] = int.Parse(BBB);
					break;
				case 9:
					UDB.UDB07Bougu.EPri[FFF] = int.Parse(BBB);
					break;
				case 10:
					UDB.UDB07Bougu.ESha[FFF] = int.Parse(BBB);
					break;
				case 11:
					UDB.UDB07Bougu.EThi[FFF] = int.Parse(BBB);
					break;
				case 12:
					UDB.UDB07Bougu.EArc[FFF] = int.Parse(BBB);
					break;
				case 13:
					UDB.UDB07Bougu.EMon[FFF] = int.Parse(BBB);
					break;
				case 14:
					UDB.UDB07Bougu.EBis[FFF] = int.Parse(BBB);
					break;
				case 15:
					UDB.UDB07Bougu.ESag[FFF] = int.Parse(BBB);
					break;
				case 16:
					UDB.UDB07Bougu.EFen[FFF] = int.Parse(BBB);
					break;
				case 17:
					UDB.UDB07Bougu.EPal[FFF] = int.Parse(BBB);
					break;
				case 18:
					UDB.UDB07Bougu.ESam[FFF] = int.Parse(BBB);
					break;
				case 19:
					UDB.UDB07Bougu.ENin[FFF] = int.Parse(BBB);
					break;
				case 20:
					UDB.UDB07Bougu.EMale[FFF] = int.Parse(BBB);
					break;
				case 21:
					UDB.UDB07Bougu.EFemale[FFF] = int.Parse(BBB);
					break;
				case 22:
					UDB.UDB07Bougu.EHum[FFF] = int.Parse(BBB);
					break;
				case 23:
					UDB.UDB07Bougu.EElf[FFF] = int.Parse(BBB);
					break;
				case 24:
					UDB.UDB07Bougu.EHEl[FFF] = int.Parse(BBB);
					break;
				case 25:
					UDB.UDB07Bougu.EDEl[FFF] = int.Parse(BBB);
					break;
				case 26:
					UDB.UDB07Bougu.EDwf[FFF] = int.Parse(BBB);
					break;
				case 27:
					UDB.UDB07Bougu.EGnm[FFF] = int.Parse(BBB);
					break;
				case 28:
					UDB.UDB07Bougu.ELil[FFF] = int.Parse(BBB);
					break;
				case 29:
					UDB.UDB07Bougu.EWbt[FFF] = int.Parse(BBB);
					break;
				case 30:
					UDB.UDB07Bougu.EFae[FFF] = int.Parse(BBB);
					break;
				case 31:
					UDB.UDB07Bougu.ELmn[FFF] = int.Parse(BBB);
					break;
				case 32:
					UDB.UDB07Bougu.EGood[FFF] = int.Parse(BBB);
					break;
				case 33:
					UDB.UDB07Bougu.ENeut[FFF] = int.Parse(BBB);
					break;
				case 34:
					UDB.UDB07Bougu.EEvil[FFF] = int.Parse(BBB);
					break;
				case 35:
					UDB.UDB07Bougu.Kaihi[FFF] = int.Parse(BBB);
					break;
				case 36:
					UDB.UDB07Bougu.Bougo[FFF] = int.Parse(BBB);
					break;
				case 37:
					UDB.UDB07Bougu.HPKaihf[FFF] = int.Parse(BBB);
					break;
				case 38:
					UDB.UDB07Bougu.HPow[FFF] = int.Parse(BBB);
					break;
				case 39:
					UDB.UDB07Bougu.HDex[FFF] = int.Parse(BBB);
					break;
				case 40:
					UDB.UDB07Bougu.HQui[FFF] = int.Parse(BBB);
					break;
				case 41:
					UDB.UDB07Bougu.HDur[FFF] = int.Parse(BBB);
					break;
				case 42:
					UDB.UDB07Bougu.HVit[FFF] = int.Parse(BBB);
					break;
				case 43:
					UDB.UDB07Bougu.HInt[FFF] = int.Parse(BBB);
					break;
				case 44:
					UDB.UDB07Bougu.HMap[FFF] = int.Parse(BBB);
					break;
				case 45:
					UDB.UDB07Bougu.HFai[FFF] = int.Parse(BBB);
					break;
				case 46:
					UDB.UDB07Bougu.HSpp[FFF] = int.Parse(BBB);
					break;
				case 47:
					UDB.UDB07Bougu.HMen[FFF] = int.Parse(BBB);
					break;
				case 48:
					UDB.UDB07Bougu.HLuc[FFF] = int.Parse(BBB);
					break;
				case 49:
					UDB.UDB07Bougu.Sikibet[FFF] = int.Parse(BBB);
					break;
				case 50:
					UDB.UDB07Bougu.Jubaku[FFF] = int.Parse(BBB);
					break;
				case 51:
					UDB.UDB07Bougu.SP[FFF] = int.Parse(BBB);
					break;
				case 52:
					UDB.UDB07Bougu.SPHson[FFF] = int.Parse(BBB);
					break;
				case 53:
					UDB.UDB07Bougu.SeiKai[FFF] = int.Parse(BBB);
					break;
				case 54:
					UDB.UDB07Bougu.SeiHson[FFF] = int.Parse(BBB);
					break;
				case 55:
					UDB.UDB07Bougu.Kakaku[FFF] = int.Parse(BBB);
					break;
				case 56:
					UDB.UDB07Bougu.ActID[FFF] = int.Parse(BBB);
					break;
				case 57:
					UDB.UDB07Bougu.ActHson[FFF] = int.Parse(BBB);
					break;
				case 58:
					UDB.UDB07Bougu.EtcID[FFF] = int.Parse(BBB);
					break;
				case 59:
					// The Re columns (59 to 73) take the slots that hold the At columns in the
					// weapon table.
					UDB.UDB07Bougu.ReMana[FFF] = int.Parse(BBB);
					break;
				case 60:
					UDB.UDB07Bougu.ReHi[FFF] = int.Parse(BBB);
					break;
				case 61:
					UDB.UDB07Bougu.ReKori[FFF] = int.Parse(BBB);
					break;
				case 62:
					UDB.UDB07Bougu.ReKaze[FFF] = int.Parse(BBB);
					break;
				case 63:
					UDB.UDB07Bougu.ReDen[FFF] = int.Parse(BBB);
					break;
				case 64:
					UDB.UDB07Bougu.ReTi[FFF] = int.Parse(BBB);
					break;
				case 65:
					UDB.UDB07Bougu.ReSei[FFF] = int.Parse(BBB);
					break;
				case 66:
					UDB.UDB07Bougu.ReYami[FFF] = int.Parse(BBB);
					break;
				case 67:
					UDB.UDB07Bougu.ReSuim[FFF] = int.Parse(BBB);
					break;
				case 68:
					UDB.UDB07Bougu.ReTinm[FFF] = int.Parse(BBB);
					break;
				case 69:
					UDB.UDB07Bougu.ReKyof[FFF] = int.Parse(BBB);
					break;
				case 70:
					UDB.UDB07Bougu.ReMoud[FFF] = int.Parse(BBB);
					break;
				case 71:
					UDB.UDB07Bougu.ReMahi[FFF] = int.Parse(BBB);
					break;
				case 72:
					UDB.UDB07Bougu.ReSeki[FFF] = int.Parse(BBB);
					break;
				case 73:
					UDB.UDB07Bougu.ReSoku[FFF] = int.Parse(BBB);
					break;
				case 74:
					UDB.UDB07Bougu.HtyItem[FFF] = int.Parse(BBB);
					break;
				case 75:
					UDB.UDB07Bougu.Szi1[FFF] = int.Parse(BBB);
					break;
				case 76:
					UDB.UDB07Bougu.Szi1K[FFF] = int.Parse(BBB);
					break;
				case 77:
					UDB.UDB07Bougu.Szi2[FFF] = int.Parse(BBB);
					break;
				case 78:
					UDB.UDB07Bougu.Szi2K[FFF] = int.Parse(BBB);
					break;
				case 79:
					UDB.UDB07Bougu.Szi3[FFF] = int.Parse(BBB);
					break;
				case 80:
					UDB.UDB07Bougu.Szi3K[FFF] = int.Parse(BBB);
					break;
				case 81:
					UDB.UDB07Bougu.KyoSzi[FFF] = int.Parse(BBB);
					break;
				case 82:
					UDB.UDB07Bougu.KyoSziK[FFF] = int.Parse(BBB);
					break;
				case 83:
					UDB.UDB07Bougu.InDay[FFF] = int.Parse(BBB);
					break;
				case 84:
					UDB.UDB07Bougu.InFirst[FFF] = int.Parse(BBB);
					break;
				} 
				// Cleared so the next field starts empty.
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//08素材データベースの構築
	public static void DataBunkaiUDB08Sozai (string LineData)
	{
		string AAA = null;
		// Field buffer for the material table.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index; one row fills one slot in each of nine arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 9 columns per row. The 10th field becomes ID[1] and the 19th ID[2]. Columns 1
				// and 2 are text.
				if( EEE >= 9)
				{
					EEE = 0;
					FFF++;
				}
				// Unlike the equipment tables, there is a single Szi/SziK pair rather than three.
				switch(EEE)
				{
				case 0:
					UDB.UDB08Sozai.ID[FFF] = int.Parse(BBB);
					break;
				case 1:
					UDB.UDB08Sozai.KName[FFF] = BBB;
					break;
				case 2:
					UDB.UDB08Sozai.FName[FFF] = BBB;
					break;
				case 3:
					UDB.UDB08Sozai.Bunrui[FFF] = int.Parse(BBB);
					break;
				case 4:
					UDB.UDB08Sozai.Kakaku[FFF] = int.Parse(BBB);
					break;
				case 5:
					UDB.UDB08Sozai.Sikibet[FFF] = int.Parse(BBB);
					break;
				case 6:
					UDB.UDB08Sozai.HtyItem[FFF] = int.Parse(BBB);
					break;
				case 7:
					UDB.UDB08Sozai.Szi[FFF] = int.Parse(BBB);
					break;
				case 8:
					UDB.UDB08Sozai.SziK[FFF] = int.Parse(BBB);
					break;
				} 
				// A final field with no comma or line feed after it is dropped, as in the other
				// parsers.
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//09呪文書データベースの構築
	public static void DataBunkaiUDB09Jumonsyo (string LineData)
	{
		string AAA = null;
		// Field buffer for the spellbook table.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index across fifteen arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 15 columns per row, so the 16th field becomes ID[1]. Only columns 1 and 2 are
				// text.
				if( EEE >= 15)
				{
					EEE = 0;
					FFF++;
				}
				// The layout matches the material table up to HtyItem (column 6), then has three
				// Szi/SziK pairs and the InDay and InFirst columns.
				switch(EEE)
				{
				case 0:
					UDB.UDB09Jumonsyo.ID[FFF] = int.Parse(BBB);
					break;
				case 1:
					UDB.UDB09Jumonsyo.KName[FFF] = BBB;
					break;
				case 2:
					UDB.UDB09Jumonsyo.FName[FFF] = BBB;
					break;
				case 3:
					UDB.UDB09Jumonsyo.Bunrui[FFF] = int.Parse(BBB);
					break;
				case 4:
					UDB.UDB09Jumonsyo.Kakaku[FFF] = int.Parse(BBB);
					break;
				case 5:
					UDB.UDB09Jumonsyo.Sikibet[FFF] = int.Parse(BBB);
					break;
				case 6:
					UDB.UDB09Jumonsyo.HtyItem[FFF] = int.Parse(BBB);
					break;
				case 7:
					UDB.UDB09Jumonsyo.Szi1[FFF] = int.Parse(BBB);
					break;
				case 8:
					UDB.UDB09Jumonsyo.Szi1K[FFF] = int.Parse(BBB);
					break;
				case 9:
					UDB.UDB09Jumonsyo.Szi2[FFF] = int.Parse(BBB);
					break;
				case 10:
					UDB.UDB09Jumonsyo.Szi2K[FFF] = int.Parse(BBB);
					break;
				case 11:
					UDB.UDB09Jumonsyo.Szi3[FFF] = int.Parse(BBB);
					break;
				case 12:
					UDB.UDB09Jumonsyo.Szi3K[FFF] = int.Parse(BBB);
					break;
				case 13:
					UDB.UDB09Jumonsyo.InDay[FFF] = int.Parse(BBB);
					break;
				case 14:
					UDB.UDB09Jumonsyo.InFirst[FFF] = int.Parse(BBB);
					break;
				}
				// Reset so characters of one field never leak into the next.
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//10アイテムデータベースの構築
	public static void DataBunkaiUDB10Item (string LineData)
	{
		string AAA = null;
		// Field buffer for the item table.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index across seventeen arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 17 columns per row, so the 18th field becomes ID[1]. The two extra columns over
				// the spellbook layout are ActID and ActHson at 5 and 6.
				if( EEE >= 17)
				{
					EEE = 0;
					FFF++;
				}
				// Only KName and FName stay text; the other fifteen columns must be whole numbers.
				switch(EEE)
				{
				case 0:
					UDB.UDB10Item.ID[FFF] = int.Parse(BBB);
					break;
				case 1:
					UDB.UDB10Item.KName[FFF] = BBB;
					break;
				case 2:
					UDB.UDB10Item.FName[FFF] = BBB;
					break;
				case 3:
					UDB.UDB10Item.Bunrui[FFF] = int.Parse(BBB);
					break;
				case 4:
					UDB.UDB10Item.Kakaku[FFF] = int.Parse(BBB);
					break;
				case 5:
					UDB.UDB10Item.ActID[FFF] = int.Parse(BBB);
					break;
				case 6:
					UDB.UDB10Item.ActHson[FFF] = int.Parse(BBB);
					break;
				case 7:
					UDB.UDB10Item.Sikibet[FFF] = int.Parse(BBB);
					break;
				case 8:
					UDB.UDB10Item.HtyItem[FFF] = int.Parse(BBB);
					break;
				case 9:
					UDB.UDB10Item.Szi1[FFF] = int.Parse(BBB);
					break;
				case 10:
					UDB.UDB10Item.Szi1K[FFF] = int.Parse(BBB);
					break;
				case 11:
					UDB.UDB10Item.Szi2[FFF] = int.Parse(BBB);
					break;
				case 12:
					UDB.UDB10Item.Szi2K[FFF] = int.Parse(BBB);
					break;
				case 13:
					UDB.UDB10Item.Szi3[FFF] = int.Parse(BBB);
					break;
				case 14:
					UDB.UDB10Item.Szi3K[FFF] = int.Parse(BBB);
					break;
				case 15:
					UDB.UDB10Item.InDay[FFF] = int.Parse(BBB);
					break;
				case 16:
					UDB.UDB10Item.InFirst[FFF] = int.Parse(BBB);
					break;
				}
				// Cleared after each separator.
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//11スキルデータベースの構築
	public static void DataBunkaiUDB11Skill (string LineData)
	{
		string AAA = null;
		// Field buffer for the skill table.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index across thirty-nine arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 39 columns per row, so the 40th field becomes ID[1]. Text columns are 1 (Name),
				// 37 and 38. As the last column, Setumei2 is the one most likely to keep a '\r'
				// from CRLF line ends.
				if( EEE >= 39)
				{
					EEE = 0;
					FFF++;
				}
				// Columns 2 to 14 repeat the thirteen-array block, 15 to 24 hold ten more flags,
				// 25 to 35 the eleven stats, and 36 Rate.
				switch(EEE)
				{
				case 0:
					UDB.UDB11Skill.ID[FFF] = int.Parse(BBB);
					break;
				case 1:
					UDB.UDB11Skill.Name[FFF] = BBB;
					break;
				case 2:
					UDB.UDB11Skill.War[FFF] = int.Parse(BBB);
					break;
				case 3:
					UDB.UDB11Skill.Mag[FFF] = int.Parse(BBB);
					break;
				case 4:
					UDB.UDB11Skill.Pri[FFF] = int.Parse(BBB);
					break;
				case 5:
					UDB.UDB11Skill.Sha[FFF] = int.Parse(BBB);
					break;
				case 6:
					UDB.UDB11Skill.Thi[FFF] = int.Parse(BBB);
					break;
				case 7:
					UDB.UDB11Skill.Arc[FFF] = int.Parse(BBB);
					break;
				case 8:
					UDB.UDB11Skill.Mon[FFF] = int.Parse(BBB);
					break;
				case 9:
					UDB.UDB11Skill.Bis[FFF] = int.Parse(BBB);
					break;
				case 10:
					UDB.UDB11Skill.Sag[FFF] = int.Parse(BBB);
					break;
				case 11:
					UDB.UDB11Skill.Fen[FFF] = int.Parse(BBB);
					break;
				case 12:
					UDB.UDB11Skill.Pal[FFF] = int.Parse(BBB);
					break;
				case 13:
					UDB.UDB11Skill.Sam[FFF] = int.Parse(BBB);
					break;
				case 14:
					UDB.UDB11Skill.Nin[FFF] = int.Parse(BBB);
					break;
				case 15:
					UDB.UDB11Skill.Hum[FFF] = int.Parse(BBB);
					break;
				case 16:
					UDB.UDB11Skill.Elf[FFF] = int.Parse(BBB);
					break;
				case 17:
					UDB.UDB11Skill.HEl[FFF] = int.Parse(BBB);
					break;
				case 18:
					UDB.UDB11Skill.DEl[FFF] = int.Parse(BBB);
					break;
				case 19:
					UDB.UDB11Skill.Dwf[FFF] = int.Parse(BBB);
					break;
				case 20:
					UDB.UDB11Skill.Gnm[FFF] = int.Parse(BBB);
					break;
				case 21:
					UDB.UDB11Skill.Lil[FFF] = int.Parse(BBB);
					break;
				case 22:
					UDB.UDB11Skill.Wbt[FFF] = int.Parse(BBB);
					break;
				case 23:
					UDB.UDB11Skill.Fae[FFF] = int.Parse(BBB);
					break;
				case 24:
					UDB.UDB11Skill.Lmn[FFF] = int.Parse(BBB);
					break;
				case 25:
					UDB.UDB11Skill.Pow[FFF] = int.Parse(BBB);
					break;
				case 26:
					UDB.UDB11Skill.Dex[FFF] = int.Parse(BBB);
					break;
				case 27:
					UDB.UDB11Skill.Qui[FFF] = int.Parse(BBB);
					break;
				case 28:
					UDB.UDB11Skill.Dur[FFF] = int.Parse(BBB);
					break;
				case 29:
					UDB.UDB11Skill.Vit[FFF] = int.Parse(BBB);
					break;
				case 30:
					UDB.UDB11Skill.Int[FFF] = int.Parse(BBB);
					break;
				case 31:
					UDB.UDB11Skill.Map[FFF] = int.Parse(BBB);
					break;
				case 32:
					UDB.UDB11Skill.Fai[FFF] = int.Parse(BBB);
					break;
				case 33:
					UDB.UDB11Skill.Spp[FFF] = int.Parse(BBB);
					break;
				case 34:
					UDB.UDB11Skill.Men[FFF] = int.Parse(BBB);
					break;
				case 35:
					UDB.UDB11Skill.Luc[FFF] = int.Parse(BBB);
					break;
				case 36:
					UDB.UDB11Skill.Rate[FFF] = int.Parse(BBB);
					break;
				case 37:
					UDB.UDB11Skill.Setumei1[FFF] = BBB;
					break;
				case 38:
					UDB.UDB11Skill.Setumei2[FFF] = BBB;
					break;
				}
				// Reset before the next field.
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//12宿天気名データベースの構築
	public static void DataBunkaiUDB12Hojo (string LineData)
	{
		string AAA = null;
		// Field buffer for the small three-column table.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index across the ID, IDa and Name arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 3 columns per row. For "1,2,abc\n4,5,def\n", the fourth field ("4") closes with
				// EEE at 3, is reset to column 0 and lands in ID[1].
				if( EEE >= 3)
				{
					EEE = 0;
					FFF++;
				}
				// Name, the last column, is text and keeps a '\r' if the file uses CRLF line ends.
				switch(EEE)
				{
				case 0:
					UDB.UDB12Hojo.ID[FFF] = int.Parse(BBB);
					break;
				case 1:
					UDB.UDB12Hojo.IDa[FFF] = int.Parse(BBB);
					break;
				case 2:
					UDB.UDB12Hojo.Name[FFF] = BBB;
					break;
				} 
				// Cleared after each separator.
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//13傾向データベースの構築
	public static void DataBunkaiUDB13KeiYou (string LineData)
	{
		string AAA = null;
		// Field buffer for the 22-column table.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index across twenty-two arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 22 columns per row, all numeric, so the 23rd field becomes SzkClsSW[1].
				if( EEE >= 22)
				{
					EEE = 0;
					FFF++;
				}
				// SzkClsSW and ID lead each row, as in the growth table.
				switch(EEE)
				{
				case 0:
					UDB.UDB13KeiYou.SzkClsSW[FFF] = int.Parse(BBB);
					break;
				case 1:
					UDB.UDB13KeiYou.ID[FFF] = int.Parse(BBB);
					break;
				case 2:
					UDB.UDB13KeiYou.HP[FFF] = int.Parse(BBB);
					break;
				case 3:
					UDB.UDB13KeiYou.MP[FFF] = int.Parse(BBB);
					break;
				case 4:
					UDB.UDB13KeiYou.ATkaiMin[FFF] = int.Parse(BBB);
					break;
				case 5:
					UDB.UDB13KeiYou.ATkaiMax[FFF] = int.Parse(BBB);
					break;
				case 6:
					UDB.UDB13KeiYou.Dageki[FFF] = int.Parse(BBB);
					break;
				case 7:
					UDB.UDB13KeiYou.Bougo[FFF] = int.Parse(BBB);
					break;
				case 8:
					UDB.UDB13KeiYou.Meityu[FFF] = int.Parse(BBB);
					break;
				case 9:
					UDB.UDB13KeiYou.Kaihi[FFF] = int.Parse(BBB);
					break;
				case 10:
					UDB.UDB13KeiYou.HatuMap[FFF] = int.Parse(BBB);
					break;
				case 11:
					UDB.UDB13KeiYou.HatuFai[FFF] = int.Parse(BBB);
					break;
				case 12:
					UDB.UDB13KeiYou.HatuSpp[FFF] = int.Parse(BBB);
					break;
				case 13:
					UDB.UDB13KeiYou.HatuMen[FFF] = int.Parse(BBB);
					break;
				case 14:
					UDB.UDB13KeiYou.TeikMap[FFF] = int.Parse(BBB);
					break;
				case 15:
					UDB.UDB13KeiYou.TeikFai[FFF] = int.Parse(BBB);
					break;
				case 16:
					UDB.UDB13KeiYou.TeikSpp[FFF] = int.Parse(BBB);
					break;
				case 17:
					UDB.UDB13KeiYou.TeikMen[FFF] = int.Parse(BBB);
					break;
				case 18:
					UDB.UDB13KeiYou.Wana[FFF] = int.Parse(BBB);
					break;
				case 19:
					UDB.UDB13KeiYou.ItemSiki[FFF] = int.Parse(BBB);
					break;
				case 20:
					UDB.UDB13KeiYou.HPRansu[FFF] = int.Parse(BBB);
					break;
				case 21:
					UDB.UDB13KeiYou.MPRansu[FFF] = int.Parse(BBB);
					break;
				} 
				// Reset after each separator.
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//20モンスターデータベースの構築
	public static void DataBunkaiUDB20Monster (string LineData)
	{
		string AAA = null;
		// Field buffer. Apart from the two name columns, every value is parsed with short.Parse.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index across all 123 arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 123 columns per row, the widest table here. The 124th field becomes ID[1]. A
				// missing column anywhere shifts the rest of the file, so the first visible
				// failure may be far from the actual gap.
				if( EEE >= 123)
				{
					EEE = 0;
					FFF++;
				}
				// short.Parse throws OverflowException for values outside -32768 to 32767, and
				// FormatException for empty or non-numeric fields.
				switch(EEE)
				{
				case 0:
					UDB.UDB20Monster.ID[FFF] = short.Parse(BBB);
					break;
				case 1:
					UDB.UDB20Monster.sID[FFF] = short.Parse(BBB);
					break;
				case 2:
					UDB.UDB20Monster.KName[FFF] = BBB;
					break;
				case 3:
					UDB.UDB20Monster.FName[FFF] = BBB;
					break;
				case 4:
					UDB.UDB20Monster.Lv[FFF] = short.Parse(BBB);
					break;
				case 5:
					UDB.UDB20Monster.KGazoNo[FFF] = short.Parse(BBB);
					break;
				case 6:
					UDB.UDB20Monster.FGazoNo[FFF] = short.Parse(BBB);
					break;
				case 7:
					UDB.UDB20Monster.Syubetu[FFF] = short.Parse(BBB);
					break;
				case 8:
					UDB.UDB20Monster.Class[FFF] = short.Parse(BBB);
					break;
				case 9:
					UDB.UDB20Monster.HPMin[FFF] = short.Parse(BBB);
					break;
				case 10:
					UDB.UDB20Monster.HPMax[FFF] = short.Parse(BBB);
					break;
				case 11:
					UDB.UDB20Monster.MPMin[FFF] = short.Parse(BBB);
					break;
				case 12:
					UDB.UDB20Monster.MPMax[FFF] = short.Parse(BBB);
					break;
				case 13:
					UDB.UDB20Monster.Pow[FFF] = short.Parse(BBB);
					break;
				case 14:
					UDB.UDB20Monster.Dex[FFF] = short.Parse(BBB);
					break;
				case 15:
					UDB.UDB20Monster.Qui[FFF] = short.Parse(BBB);
					break;
				case 16:
					UDB.UDB20Monster.Dur[FFF] = short.Parse(BBB);
					break;
				case 17:
					UDB.UDB20Monster.Vit[FFF] = short.Parse(BBB);
					break;
				case 18:
					UDB.UDB20Monster.Int[FFF] = short.Parse(BBB);
					break;
				case 19:
					UDB.UDB20Monster.Map[FFF] = short.Parse(BBB);
					break;
				case 20:
					UDB.UDB20Monster.Fai[FFF] = short.Parse(BBB);
					break;
				case 21:
					UDB.UDB20Monster.Spp[FFF] = short.Parse(BBB);
					break;
				case 22:
					UDB.UDB20Monster.Men[FFF] = short.Parse(BBB);
					break;
				case 23:
					UDB.UDB20Monster.Luc[FFF] = short.Parse(BBB);
					break;
				case 24:
					UDB.UDB20Monster.Syatei[FFF] = short.Parse(BBB);
					break;
				case 25:
					UDB.UDB20Monster.KaiMin[FFF] = short.Parse(BBB);
					break;
				case 26:
					UDB.UDB20Monster.KaiMax[FFF] = short.Parse(BBB);
					break;
				case 27:
					UDB.UDB20Monster.WEpMin[FFF] = short.Parse(BBB);
					break;
				case 28:
					UDB.UDB20Monster.WEpMax[FFF] = short.Parse(BBB);
					break;
				case 29:
					UDB.UDB20Monster.WEpMei[FFF] = short.Parse(BBB);
					break;
				case 30:
					UDB.UDB20Monster.WEpKaisn[FFF] = short.Parse(BBB);
					break;
				case 31:
					UDB.UDB20Monster.WEpHisatu[FFF] = short.Parse(BBB);
					break;
				case 32:
					UDB.UDB20Monster.AtMana[FFF] = short.Parse(BBB);
					break;
				case 33:
					UDB.UDB20Monster.AtHi[FFF] = short.Parse(BBB);
					break;
				case 34:
					UDB.UDB20Monster.AtKori[FFF] = short.Parse(BBB);
					break;
				case 35:
					UDB.UDB20Monster.AtKaze[FFF] = short.Parse(BBB);
					break;
				case 36:
					UDB.UDB20Monster.AtDen[FFF] = short.Parse(BBB);
					break;
				case 37:
					UDB.UDB20Monster.AtTi[FFF] = short.Parse(BBB);
					break;
				case 38:
					UDB.UDB20Monster.AtSei[FFF] = short.Parse(BBB);
					break;
				case 39:
					UDB.UDB20Monster.AtYami[FFF] = short.Parse(BBB);
					break;
				case 40:
					UDB.UDB20Monster.AtSuim[FFF] = short.Parse(BBB);
					break;
				case 41:
					UDB.UDB20Monster.AtTinm[FFF] = short.Parse(BBB);
					break;
				case 42:
					UDB.UDB20Monster.AtKyof[FFF] = short.Parse(BBB);
					break;
				case 43:
					UDB.UDB20Monster.AtMoud[FFF] = short.Parse(BBB);
					break;
				case 44:
					UDB.UDB20Monster.AtMahi[FFF] = short.Parse(BBB);
					break;
				case 45:
					UDB.UDB20Monster.AtSeki[FFF] = short.Parse(BBB);
					break;
				case 46:
					UDB.UDB20Monster.AtSoku[FFF] = short.Parse(BBB);
					break;
				case 47:
					UDB.UDB20Monster.AtEngD[FFF] = short.Parse(BBB);
					break;
				case 48:
					UDB.UDB20Monster.BogBougo[FFF] = short.Parse(BBB);
					break;
				case 49:
					UDB.UDB20Monster.BogKaihi[FFF] = short.Parse(BBB);
					break;
				case 50:
					UDB.UDB20Monster.ReMana[FFF] = short.Parse(BBB);
					break;
				case 51:
					UDB.UDB20Monster.ReHi[FFF] = short.Parse(BBB);
					break;
				case 52:
					UDB.UDB20Monster.ReKori[FFF] = short.Parse(BBB);
					break;
				case 53:
					UDB.UDB20Monster.ReKaze[FFF] = short.Parse(BBB);
					break;
				case 54:
					UDB.UDB20Monster.ReDen[FFF] = short.Parse(BBB);
					break;
				case 55:
					UDB.UDB20Monster.ReTi[FFF] = short.Parse(BBB);
					break;
				case 56:
					UDB.UDB20Monster.ReSei[FFF] = short.Parse(BBB);
					break;
				case 57:
					UDB.UDB20Monster.ReYami[FFF] = short.Parse(BBB);
					break;
				case 58:
					UDB.UDB20Monster.ReSuim[FFF] = short.Parse(BBB);
					break;
				case 59:
					UDB.UDB20Monster.ReTinm[FFF] = short.Parse(BBB);
					break;
				case 60:
					UDB.UDB20Monster.ReKyof[FFF] = short.Parse(BBB);
					break;
				case 61:
					UDB.UDB20Monster.ReMoud[FFF] = short.Parse(BBB);
					break;
				case 62:
					UDB.UDB20Monster.ReMahi[FFF] = short.Parse(BBB);
					break;
				case 63:
					UDB.UDB20Monster.ReSeki[FFF] = short.Parse(BBB);
					break;
				case 64:
					UDB.UDB20Monster.ReSoku[FFF] = short.Parse(BBB);
					break;
				case 65:
					UDB.UDB20Monster.ReButur[FFF] = short.Parse(BBB);
					break;
				case 66:
					// Columns 66 to 81 are eight ID/Rate pairs, and 82 to 99 nine more TRe pairs,
					// each ID directly followed by its rate.
					UDB.UDB20Monster.Act1ID[FFF] = short.Parse(BBB);
					break;
				case 67:
					UDB.UDB20Monster.Act1Rate[FFF] = short.Parse(BBB);
					break;
				case 68:
					UDB.UDB20Monster.Act2ID[FFF] = short.Parse(BBB);
					break;
				case 69:
					UDB.UDB20Monster.Act2Rate[FFF] = short.Parse(BBB);
					break;
				case 70:
					UDB.UDB20Monster.Act3ID[FFF] = short.Parse(BBB);
					break;
				case 71:
					UDB.UDB20Monster.Act3Rate[FFF] = short.Parse(BBB);
					break;
				case 72:
					UDB.UDB20Monster.Act4ID[FFF] = short.Parse(BBB);
					break;
				case 73:
					UDB.UDB20Monster.Act4Rate[FFF] = short.Parse(BBB);
					break;
				case 74:
					UDB.UDB20Monster.Act5ID[FFF] = short.Parse(BBB);
					break;
				case 75:
					UDB.UDB20Monster.Act5Rate[FFF] = short.Parse(BBB);
					break;
				case 76:
					UDB.UDB20Monster.Act6ID[FFF] = short.Parse(BBB);
					break;
				case 77:
					UDB.UDB20Monster.Act6Rate[FFF] = short.Parse(BBB);
					break;
				case 78:
					UDB.UDB20Monster.Act7ID[FFF] = short.Parse(BBB);
					break;
				case 79:
					UDB.UDB20Monster.Act7Rate[FFF] = short.Parse(BBB);
					break;
				case 80:
					UDB.UDB20Monster.Act8ID[FFF] = short.Parse(BBB);
					break;
				case 81:
					UDB.UDB20Monster.Act8Rate[FFF] = short.Parse(BBB);
					break;
				case 82:
					UDB.UDB20Monster.TRe1ID[FFF] = short.Parse(BBB);
					break;
				case 83:
					UDB.UDB20Monster.TRe1Rate[FFF] = short.Parse(BBB);
					break;
				case 84:
					UDB.UDB20Monster.TRe2ID[FFF] = short.Parse(BBB);
					break;
				case 85:
					UDB.UDB20Monster.TRe2Rate[FFF] = short.Parse(BBB);
					break;
				case 86:
					UDB.UDB20Monster.TRe3ID[FFF] = short.Parse(BBB);
					break;
				case 87:
					UDB.UDB20Monster.TRe3Rate[FFF] = short.Parse(BBB);
					break;
				case 88:
					UDB.UDB20Monster.TRe4ID[FFF] = short.Parse(BBB);
					break;
				case 89:
					UDB.UDB20Monster.TRe4Rate[FFF] = short.Parse(BBB);
					break;
				case 90:
					UDB.UDB20Monster.TRe5ID[FFF] = short.Parse(BBB);
					break;
				case 91:
					UDB.UDB20Monster.TRe5Rate[FFF] = short.Parse(BBB);
					break;
				case 92:
					UDB.UDB20Monster.TRe6ID[FFF] = short.Parse(BBB);
					break;
				case 93:
					UDB.UDB20Monster.TRe6Rate[FFF] = short.Parse(BBB);
					break;
				case 94:
					UDB.UDB20Monster.TRe7ID[FFF] = short.Parse(BBB);
					break;
				case 95:
					UDB.UDB20Monster.TRe7Rate[FFF] = short.Parse(BBB);
					break;
				case 96:
					UDB.UDB20Monster.TRe8ID[FFF] = short.Parse(BBB);
					break;
				case 97:
					UDB.UDB20Monster.TRe8Rate[FFF] = short.Parse(BBB);
					break;
				case 98:
					UDB.UDB20Monster.TRe9ID[FFF] = short.Parse(BBB);
					break;
				case 99:
					UDB.UDB20Monster.TRe9Rate[FFF] = short.Parse(BBB);
					break;
				case 100:
					// Trap01 to Trap20 fill columns 100 to 119, followed by GPMin, GPMax and EPGet
					// as the last three.
					UDB.UDB20Monster.Trap01[FFF] = short.Parse(BBB);
					break;
				case 101:
					UDB.UDB20Monster.Trap02[FFF] = short.Parse(BBB);
					break;
				case 102:
					UDB.UDB20Monster.Trap03[FFF] = short.Parse(BBB);
					break;
				case 103:
					UDB.UDB20Monster.Trap04[FFF] = short.Parse(BBB);
					break;
				case 104:
					UDB.UDB20Monster.Trap05[FFF] = short.Parse(BBB);
					break;
				case 105:
					UDB.UDB20Monster.Trap06[FFF] = short.Parse(BBB);
					break;
				case 106:
					UDB.UDB20Monster.Trap07[FFF] = short.Parse(BBB);
					break;
				case 107:
					UDB.UDB20Monster.Trap08[FFF] = short.Parse(BBB);
					break;
				case 108:
					UDB.UDB20Monster.Trap09[FFF] = short.Parse(BBB);
					break;
				case 109:
					UDB.UDB20Monster.Trap10[FFF] = short.Parse(BBB);
					break;
				case 110:
					UDB.UDB20Monster.Trap11[FFF] = short.Parse(BBB);
					break;
				case 111:
					UDB.UDB20Monster.Trap12[FFF] = short.Parse(BBB);
					break;
				case 112:
					UDB.UDB20Monster.Trap13[FFF] = short.Parse(BBB);
					break;
				case 113:
					UDB.UDB20Monster.Trap14[FFF] = short.Parse(BBB);
					break;
				case 114:
					UDB.UDB20Monster.Trap15[FFF] = short.Parse(BBB);
					break;
				case 115:
					UDB.UDB20Monster.Trap16[FFF] = short.Parse(BBB);
					break;
				case 116:
					UDB.UDB20Monster.Trap17[FFF] = short.Parse(BBB);
					break;
				case 117:
					UDB.UDB20Monster.Trap18[FFF] = short.Parse(BBB);
					break;
				case 118:
					UDB.UDB20Monster.Trap19[FFF] = short.Parse(BBB);
					break;
				case 119:
					UDB.UDB20Monster.Trap20[FFF] = short.Parse(BBB);
					break;
				case 120:
					UDB.UDB20Monster.GPMin[FFF] = short.Parse(BBB);
					break;
				case 121:
					UDB.UDB20Monster.GPMax[FFF] = short.Parse(BBB);
					break;
				case 122:
					UDB.UDB20Monster.EPGet[FFF] = short.Parse(BBB);
					break;
				} 
				// Cleared after each separator.
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//21モンスターグループデータベースの構築
	public static void DataBunkaiUDB21MonsGrp (string LineData)
	{
		string AAA = null;
		// Field buffer for the group table.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index for the group arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if( AAA != ",")
			{
				if(AAA != '\n'+"")
				{
					BBB += AAA;
				}
			}
			if (AAA == "," || AAA == '\n'+""){
				// 11 columns per row: ID, four ID/Kz pairs in columns 1 to 8, then FlrIDLw and
				// FlrIDHg. The 12th field becomes ID[1].
				if( EEE >= 11)
				{
					EEE = 0;
					FFF++;
				}
				// Every column is parsed with short.Parse into the UDB21Syudan arrays.
				switch(EEE)
				{
				case 0:
					UDB.UDB21Syudan.ID[FFF] = short.Parse(BBB);
					break;
				case 1:
					UDB.UDB21Syudan.L1MnID[FFF] = short.Parse(BBB);
					break;
				case 2:
					UDB.UDB21Syudan.L1MnKz[FFF] = short.Parse(BBB);
					break;
				case 3:
					UDB.UDB21Syudan.L2MnID[FFF] = short.Parse(BBB);
					break;
				case 4:
					UDB.UDB21Syudan.L2MnKz[FFF] = short.Parse(BBB);
					break;
				case 5:
					UDB.UDB21Syudan.L3MnID[FFF] = short.Parse(BBB);
					break;
				case 6:
					UDB.UDB21Syudan.L3MnKz[FFF] = short.Parse(BBB);
					break;
				case 7:
					UDB.UDB21Syudan.L4MnID[FFF] = short.Parse(BBB);
					break;
				case 8:
					UDB.UDB21Syudan.L4MnKz[FFF] = short.Parse(BBB);
					break;
				case 9:
					UDB.UDB21Syudan.FlrIDLw[FFF] = short.Parse(BBB);
					break;
				case 10:
					UDB.UDB21Syudan.FlrIDHg[FFF] = short.Parse(BBB);
					break;
				} 
				// Reset after each separator.
				BBB = "";
				EEE++;
			}
		}
	}
	//-------------------------------------------
	//30マップデータベースの構築
	public static void DataBunkaiUDB30Map (string LineData)
	{
		string AAA = null;
		// Collects a whole line, commas included. It starts null, so a file whose first character
		// is '\n' calls Split on null and throws NullReferenceException.
		string BBB = null;
		// Length of the map text; the scan below visits each code unit.
		long CCC = LineData.Length;
		int DDD = 0;
		
		//FlrIDを入力する配列の数を指定
		int EEE = UDB.UDB30Map.FlrID.Length;

		// Here only '\n' ends a record. Commas are kept in BBB, and the line is split once it is
		// complete.
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			if(AAA != '\n'+"")
			{
				// Any '\r' from CRLF line ends is kept, so it ends up at the end of the stored
				// line string.
				BBB += AAA;
			}
			// A last line with no line feed after it is never processed.
			if (AAA == '\n'+""){
				//FlrIDを入力する
				string[] TempArray = BBB.Split (',');
				// Field 0 is the floor ID. A blank line leaves BBB as "", Split gives one empty
				// element, and Int16.Parse throws FormatException.
				short TempA = System.Int16.Parse(TempArray[0]);
				// Field 1 is the row number that selects the Y array. A line without a comma
				// throws IndexOutOfRangeException here.
				short TempB = System.Int16.Parse(TempArray[1]);

				//UDB30Map.FlrID[]配列に"TempA"の値ダブリが無い配列番号を探す処理
				short TempC = (short)System.Array.IndexOf(UDB.UDB30Map.FlrID, TempA); 
				
				// Array.IndexOf returns -1 when the floor ID is not yet stored, and the loop then
				// claims the first slot still holding 0. Since 0 marks a free slot, a floor ID of
				// 0 matches the first empty slot in the lookup.
				if(TempC == -1)
				{
					for (short a = 0; a < EEE; a++) 
					{ 
						// Slots are claimed in order, so floors occupy consecutive indexes in the
						// order each floor ID first appears in the file.
						if(UDB.UDB30Map.FlrID[a] == 0) 
						{ 
							TempC = a; 
							break; 
						} 
					}
				}
				
				// If no slot is free, TempC is still -1 and this write throws. For example, with
				// FlrID all 0, the lines "3,40,…", "3,39,…" and "5,40,…" claim slot 0 for floor 3,
				// find slot 0 again, then claim slot 1 for floor 5.
				UDB.UDB30Map.FlrID[TempC] = TempA;
				
				// Runs after the floor ID is written, so in FreeMode the first floor at 7 or
				// higher is still recorded in FlrID even though its line is not stored.
				if(UDB.FreeMode)
				{
					if(UDB.UDB30Map.FlrID[TempC] >= 7)
					{
						// This is a return, not a skip: every line after the first floor at 7 or
						// higher is ignored, even lines for lower floors. UDBCreateSect then goes
						// on to the help table.
						return;
					}
				}
				
				// The stored string is the entire line, so its first two comma fields are the
				// floor ID and row number themselves. A row number outside 0 to 40 matches no
				// case, and the line is dropped while its floor slot stays claimed.
				switch(TempB)
				{
				case 40:
					UDB.UDB30Map.Y40[TempC] = BBB;
					break;
				case 39:
					UDB.UDB30Map.Y39[TempC] = BBB;
					break;
				case 38:
					UDB.UDB30Map.Y38[TempC] = BBB;
					break;
				case 37:
					UDB.UDB30Map.Y37[TempC] = BBB;
					break;
				case 36:
					UDB.UDB30Map.Y36[TempC] = BBB;
					break;
				case 35:
					UDB.UDB30Map.Y35[TempC] = BBB;
					break;
				case 34:
					UDB.UDB30Map.Y34[TempC] = BBB;
					break;
				case 33:
					UDB.UDB30Map.Y33[TempC] = BBB;
					break;
				case 32:
					UDB.UDB30Map.Y32[TempC] = BBB;
					break;
				case 31:
					UDB.UDB30Map.Y31[TempC] = BBB;
					break;
				case 30:
					UDB.UDB30Map.Y30[TempC] = BBB;
					break;
				case 29:
					UDB.UDB30Map.Y29[TempC] = BBB;
					break;
				case 28:
					UDB.UDB30Map.Y28[TempC] = BBB;
					break;
				case 27:
					UDB.UDB30Map.Y27[TempC] = BBB;
					break;
				case 26:
					UDB.UDB30Map.Y26[TempC] = BBB;
					break;
				case 25:
					UDB.UDB30Map.Y25[TempC] = BBB;
					break;
				case 24:
					UDB.UDB30Map.Y24[TempC] = BBB;
					break;
				case 23:
					UDB.UDB30Map.Y23[TempC] = BBB;
					break;
				case 22:
					UDB.UDB30Map.Y22[TempC] = BBB;
					break;
				case 21:
					UDB.UDB30Map.Y21[TempC] = BBB;
					break;
				case 20:
					UDB.UDB30Map.Y20[TempC] = BBB;
					break;
				case 19:
					UDB.UDB30Map.Y19[TempC] = BBB;
					break;
				case 18:
					UDB.UDB30Map.Y18[TempC] = BBB;
					break;
				case 17:
					UDB.UDB30Map.Y17[TempC] = BBB;
					break;
				case 16:
					UDB.UDB30Map.Y16[TempC] = BBB;
					break;
				case 15:
					UDB.UDB30Map.Y15[TempC] = BBB;
					break;
				case 14:
					UDB.UDB30Map.Y14[TempC] = BBB;
					break;
				case 13:
					UDB.UDB30Map.Y13[TempC] = BBB;
					break;
				case 12:
					UDB.UDB30Map.Y12[TempC] = BBB;
					break;
				case 11:
					UDB.UDB30Map.Y11[TempC] = BBB;
					break;
				case 10:
					UDB.UDB30Map.Y10[TempC] = BBB;
					break;
				case 9:
					UDB.UDB30Map.Y09[TempC] = BBB;
					break;
				case 8:
					UDB.UDB30Map.Y08[TempC] = BBB;
					break;
				case 7:
					UDB.UDB30Map.Y07[TempC] = BBB;
					break;
				case 6:
					UDB.UDB30Map.Y06[TempC] = BBB;
					break;
				case 5:
					UDB.UDB30Map.Y05[TempC] = BBB;
					break;
				case 4:
					UDB.UDB30Map.Y04[TempC] = BBB;
					break;
				case 3:
					UDB.UDB30Map.Y03[TempC] = BBB;
					break;
				case 2:
					UDB.UDB30Map.Y02[TempC] = BBB;
					break;
				case 1:
					UDB.UDB30Map.Y01[TempC] = BBB;
					break;
				case 0:
					UDB.UDB30Map.Y00[TempC] = BBB;
					break;
				}
				// Reset only after a line feed, because commas do not end a record in this parser.
				BBB = "";
			}
		}
	}
	//-------------------------------------------
	//50ヘルプデータベースの構築
	public static void DataBunkaiUDB50Help (string LineData)
	{
		string AAA = null;
		// Field buffer. Here it can hold line feeds, since only commas end a field.
		string BBB = null;
		long CCC = LineData.Length; 
		int DDD = 0;
		int EEE = 0;
		// Row index for the four help arrays.
		int FFF = 0;
		
		for(DDD = 0; DDD < CCC; DDD++)
		{
			AAA = LineData.Substring(DDD, 1);
			// Line feeds are appended like any other character, so HelpDoc text can span several
			// lines but cannot contain a comma.
			if( AAA != ",")
			{
				BBB += AAA;
			}
			if (AAA == ","){
				// 4 columns per row, and only a comma closes a field, so every row, the last one
				// included, needs a comma after HelpDoc. The line break after that comma becomes
				// the start of the next HelpID text, which int.Parse accepts as leading white
				// space. For example, "\n2" parses as 2.
				if( EEE >= 4)
				{
					EEE = 0;
					FFF++;
				}
				switch(EEE)
				{
				case 0:
					// A row whose HelpID text contains anything besides white space and a number,
					// such as a stray letter after the previous row's comma, throws
					// FormatException.
					UDB.UDB50Help.HelpID[FFF] = int.Parse(BBB);
					break;
				case 1:
					// HelpTheme keeps every character between its commas, including any line feed
					// that precedes it in the file.
					UDB.UDB50Help.HelpTheme[FFF] = BBB;
					break;
				case 2:
					// float.Parse uses the invariant culture, so this column must use '.' as the
					// decimal separator whatever culture the game runs under.
					UDB.UDB50Help.HelpLnSp[FFF] = float.Parse(BBB, System.Globalization.CultureInfo.InvariantCulture);
					break;
				case 3:
					// HelpDoc is stored exactly as written, with internal line feeds intact.
					UDB.UDB50Help.HelpDoc[FFF] = BBB;
					break;
				} 
				// Cleared after each comma. Any text after the file's last comma is never stored.
				BBB = "";
				// Reaching 4 rolls over to the next row on the following comma.
				EEE++;
			}
		}
	}

}
