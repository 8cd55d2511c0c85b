/*
 * Helper routines that read the shared CDB and UDB tables, turn their rows into comma-separated or
 * space-padded strings for display, and in a few places update them. A row is found by
 * Array.IndexOf on an ID column and then read from sibling arrays at the same index, so callers
 * must pass IDs that are present in the table. Most scans end at the first row whose ID is zero or
 * below, so filled rows are expected to come before empty ones. Several list builders add one
 * trailing comma when they emit an odd number of entries. OneDayProc, SyukinHaibun and memoryCrash
 * write shared state, and PcListPTSort and PTList call CDBSort methods before they scan.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// memoryCrashSend is the one instance member. Every other member is static, and static members
/// share data only through the static CDB, UDB and KDB fields, their parameters, and calls to CMoji
/// and CDBSort.
/// </summary>
public class CKansu : MonoBehaviour {
	/// <summary>
	/// The code and the two KDB flags are stored in static fields before Application.LoadLevel
	/// runs, so they outlive the scene change and can be read by scripts once Title01 is loaded.
	/// </summary>
	public static void memoryCrash(int ScCode) {
		UDB.MCrashID = ScCode;
		KDB.ResetSW = 2;
		KDB.BGMKeizoku = 0;
		Application.LoadLevel ("Title01");
	}

	/// <summary>
	/// Coroutine that requests the URL formed by appending SendCode, as text, to
	/// UDB.WebAccess.memoryCrashURL. It waits for the request on real time
	/// (Time.realtimeSinceStartup), which is not affected by Time.timeScale, so a paused game still
	/// reaches the deadline.
	/// </summary>
	IEnumerator memoryCrashSend(int SendCode) {
		string wkURL = UDB.WebAccess.memoryCrashURL + SendCode;
		string ret = String.Empty;
		float endTime = Time.realtimeSinceStartup + 10.0f; // maximum wait = 10seconds
		print(wkURL);
		WWW www = new WWW(wkURL);
		// Polls once per frame. The loop ends either when the request completes or when the
		// deadline passes, so the checks below must tell those two outcomes apart.
		while(!www.isDone && Time.realtimeSinceStartup < endTime) {
			yield return null;
		}
		// The outcomes are checked in a fixed order: a response body of exactly "ok" first, then a
		// non-null error, then the deadline. Each of these branches leaves the coroutine through
		// yield break.
		if (www.text == "ok") {
			ret += " ok";
			yield break;
		}
		else if (www.error != null) {
			ret += " error";
			yield break;
		}
		else if (Time.realtimeSinceStartup >= endTime) {
			ret += " time out";
			yield break;
		}
		// Reached only when the request finished before the deadline with no error and a body
		// other than "ok".
		print(ret);
	}

	/// <summary>
	/// Maps CDB.CDB50ETC.SW[4] onto one of 21 two-line labels. The values are split into seven
	/// blocks of 50, each block with its own first-line text. Inside a block, offsets 0-16, 17-32
	/// and 33-49 select one of three second-line texts, in the same order for every block. For
	/// example, 120 lies in 117..132, which is the middle part of the third block.
	/// </summary>
	public static string Geturei () {
		// The value is only read here and never written back.
		short SpID = CDB.CDB50ETC.SW [4];
		string strRet = String.Empty;
		// The ranges are tested one after another without else. Because no two ranges overlap, at
		// most one assignment takes effect.
		if (SpID >= 0 && SpID <= 16) {
			// Every label is a first line, a newline character and a second line, and each line is
			// four characters wide: two-character texts are padded with a full-width space on each
			// side.
			strRet = "　蒼珠　" +'\n'+ "上弦の月";
		}
		if (SpID >= 17 && SpID <= 32) {
			strRet = "　蒼珠　" +'\n'+ "　満月　";
		}
		if (SpID >= 33 && SpID <= 49) {
			strRet = "　蒼珠　" +'\n'+ "下弦の月";
		}
		if (SpID >= 50 && SpID <= 66) {
			strRet = "　黄光　" +'\n'+ "上弦の月";
		}
		if (SpID >= 67 && SpID <= 82) {
			strRet = "　黄光　" +'\n'+ "　満月　";
		}
		if (SpID >= 83 && SpID <= 99) {
			strRet = "　黄光　" +'\n'+ "下弦の月";
		}
		if (SpID >= 100 && SpID <= 116) {
			strRet = "　死魂　" +'\n'+ "上弦の月";
		}
		if (SpID >= 117 && SpID <= 132) {
			strRet = "　死魂　" +'\n'+ "　満月　";
		}
		if (SpID >= 133 && SpID <= 149) {
			strRet = "　死魂　" +'\n'+ "下弦の月";
		}
		if (SpID >= 150 && SpID <= 166) {
			strRet = "　紅珠　" +'\n'+ "上弦の月";
		}
		if (SpID >= 167 && SpID <= 182) {
			strRet = "　紅珠　" +'\n'+ "　満月　";
		}
		if (SpID >= 183 && SpID <= 199) {
			strRet = "　紅珠　" +'\n'+ "下弦の月";
		}
		if (SpID >= 200 && SpID <= 216) {
			strRet = "　水晶　" +'\n'+ "上弦の月";
		}
		if (SpID >= 217 && SpID <= 232) {
			strRet = "　水晶　" +'\n'+ "　満月　";
		}
		if (SpID >= 233 && SpID <= 249) {
			strRet = "　水晶　" +'\n'+ "下弦の月";
		}
		if (SpID >= 250 && SpID <= 266) {
			strRet = "　闇天　" +'\n'+ "上弦の月";
		}
		if (SpID >= 267 && SpID <= 282) {
			strRet = "　闇天　" +'\n'+ "　満月　";
		}
		if (SpID >= 283 && SpID <= 299) {
			strRet = "　闇天　" +'\n'+ "下弦の月";
		}
		if (SpID >= 300 && SpID <= 316) {
			strRet = "　緑玉　" +'\n'+ "上弦の月";
		}
		if (SpID >= 317 && SpID <= 332) {
			strRet = "　緑玉　" +'\n'+ "　満月　";
		}
		// The last range reaches 999 instead of stopping at 349, so every value from 333 to 999
		// gets the final label.
		if (SpID >= 333 && SpID <= 999) {
			strRet = "　緑玉　" +'\n'+ "下弦の月";
		}
		// A value below 0 or above 999 matches no range, and the empty string set at the start is
		// returned.
		return strRet;
	}

	/// <summary>
	/// Advances time by AddDays. KDB.DayStepSW decides whose day counter moves: 0 moves every
	/// filled row of CDB01PC, 1 moves only the members of the party whose ID is in
	/// CDB.CDB50ETC.SW[3], and any other value moves none. Day counters are capped at 400 and
	/// SW[15] at 100. After that, every shop stock row is stepped once for each day.
	/// </summary>
	public static void OneDayProc (short AddDays) {
		short CpID = 0;

		// The two branches test different DayStepSW values, so at most one of them runs.
		if(KDB.DayStepSW == 0) {
			//全キャラクパーティのキャラの経過日数を更新
			short wCpNo = (short)(CDB.CDB01PC.ID.Length);
			// Rows whose ID is 0 or below are skipped rather than ending the loop, so gaps in the
			// character table are tolerated here.
			for(short ii=0; ii < wCpNo; ii++) {
				if(CDB.CDB01PC.ID[ii] >= 1) {
					CDB.CDB01PC.Day[ii] = (short)(CDB.CDB01PC.Day[ii] + AddDays);
					// Clamps at 400. For example, a counter of 395 advanced by 10 ends at 400, not
					// 405.
					if(CDB.CDB01PC.Day[ii] >= 400) {
						CDB.CDB01PC.Day[ii] = 400;
					}
				}
			}
		}

		if(KDB.DayStepSW == 1) {
			// SW[3] holds the PTID of the current party. It must exist in CDB05Syozoku.PTID,
			// because pPoint indexes the slot arrays directly.
			CpID = CDB.CDB50ETC.SW[3];
			short pPoint = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CpID);
			short maxWork = 6;
			// Six member slots per party row. ii selects the column PC01..PC06, all read at the
			// same row pPoint.
			for(short ii=0; ii < maxWork; ii++) {
				short ipcID = 0;
				short gCpPos = 0;
				if(ii == 0) { ipcID = CDB.CDB05Syozoku.PC01[pPoint]; }
				if(ii == 1) { ipcID = CDB.CDB05Syozoku.PC02[pPoint]; }
				if(ii == 2) { ipcID = CDB.CDB05Syozoku.PC03[pPoint]; }
				if(ii == 3) { ipcID = CDB.CDB05Syozoku.PC04[pPoint]; }
				if(ii == 4) { ipcID = CDB.CDB05Syozoku.PC05[pPoint]; }
				if(ii == 5) { ipcID = CDB.CDB05Syozoku.PC06[pPoint]; }
				// An empty slot (ID 0) is skipped. Any nonzero ID must exist in CDB01PC, because
				// gCpPos is used as an index without a check.
				if(ipcID == 0) { continue; }
				gCpPos = (short)Array.IndexOf(CDB.CDB01PC.ID, ipcID);
				CDB.CDB01PC.Day[gCpPos] = (short)(CDB.CDB01PC.Day[gCpPos] + AddDays);
				if(CDB.CDB01PC.Day[gCpPos] >= 400) {
					CDB.CDB01PC.Day[gCpPos] = 400;
				}
			}
		}


		//日付変更によるソンゾクアトの時間変更
		CDB.CDB50ETC.SW[15] = (short)(CDB.CDB50ETC.SW[15] + AddDays);
		// Example: SW[15] at 98 advanced by 5 days is stored as 100.
		if(CDB.CDB50ETC.SW[15] >= 100) {
			CDB.CDB50ETC.SW[15] = 100;
		}

		//日付変更による商店アイテム入荷日数変更
		short wCount = (short)CDB.CDB10Zaiko.ItemID.Length;
		// The whole stock pass is repeated once per day instead of subtracting AddDays in one
		// step. This way a row can restock more than once during a multi-day jump, and each
		// restock resets its countdown before the next day is counted.
		for(short ii=0; ii <  AddDays; ii++) {
			for(short jj=0; jj < wCount; jj++) {
				short wItID = CDB.CDB10Zaiko.ItemID[jj];
				short wInDay = CDB.CDB10Zaiko.Nyu[jj];
				short wZeiko = CDB.CDB10Zaiko.Zai[jj];
				short kk = 0;
				short IsMakiKae = 0;
				// The first stock row whose ItemID is 0 or below ends the pass over the stock
				// table for that day.
				if(wItID <= 0) { break; }
				// A countdown of -99 marks a row that never restocks. It is left untouched and is
				// not written back.
				if(wInDay == -99) {continue;}
				// Counts down one day. For example, a stored countdown of 1 reaches 0 here, so the
				// row restocks today and its stock goes up by one unit.
				wInDay--;
				if(wInDay <= 0) {
					wZeiko++;
					// The item ID range picks the catalogue that supplies the new countdown. IDs
					// in 4000-4999, or outside all four ranges, keep a countdown of zero or below.
					// Every later day then decrements it again, so such a row gains one unit each
					// day until its stored countdown equals -99.
					if(wItID >= 2000 && wItID <= 2999) {IsMakiKae = 1;}
					if(wItID >= 3000 && wItID <= 3999) {IsMakiKae = 2;}
					if(wItID >= 5000 && wItID <= 5999) {IsMakiKae = 4;}
					if(wItID >= 6000 && wItID <= 6999) {IsMakiKae = 5;}
					if(IsMakiKae == 1) {
						// The item must exist in its catalogue. The catalogue's InDay becomes the
						// new countdown, so InDay 7 means the row restocks again seven passes
						// later.
						kk = (short)Array.IndexOf(UDB.UDB06Buki.ID, wItID);
						wInDay = (short)UDB.UDB06Buki.InDay[kk];
					}
					if(IsMakiKae == 2) {
						kk = (short)Array.IndexOf(UDB.UDB07Bougu.ID, wItID);
						wInDay = (short)UDB.UDB07Bougu.InDay[kk];
					}
					if(IsMakiKae == 4) {
						kk = (short)Array.IndexOf(UDB.UDB09Jumonsyo.ID, wItID);
						wInDay = (short)UDB.UDB09Jumonsyo.InDay[kk];
					}
					if(IsMakiKae == 5) {
						kk = (short)Array.IndexOf(UDB.UDB10Item.ID, wItID);
						wInDay = (short)UDB.UDB10Item.InDay[kk];
					}
				}
				// Stock is capped at 100 on every pass, not only on restock days.
				if(wZeiko > 100) { wZeiko = 100; }
				// Both values are written back after every day, so the next iteration of the outer
				// loop starts from the updated countdown and stock.
				CDB.CDB10Zaiko.Nyu[jj] = wInDay;
				CDB.CDB10Zaiko.Zai[jj] = wZeiko;
			}
		}
	}

	/// <summary>
	/// Returns the Name of the first UDB12Hojo row whose ID equals HjID and whose IDa equals HaID,
	/// or an empty string when no row matches. ItemBunrui uses HjID to choose the kind of name: its
	/// calls pass 1, 2, 3, 8 and 9.
	/// </summary>
	public static string HojoMeisyo (short HjID, short HaID) {
		short wHozoCount = (short)UDB.UDB12Hojo.ID.Length;
		string wHozoMei = String.Empty;
		// Unlike most scans here, there is no stop on empty rows. The first match ends the search,
		// so of two rows with the same pair, the earlier one wins.
		for(short ii=0; ii < wHozoCount; ii++) {
			if(UDB.UDB12Hojo.ID[ii] == HjID && UDB.UDB12Hojo.IDa[ii] == HaID) {
				wHozoMei = UDB.UDB12Hojo.Name[ii];
				break;
			}
		}
		return wHozoMei;
	}

	/// <summary>
	/// Computes (Dex + HDex + Qui + HQui) / divisor + addend for one character and never returns
	/// less than 1. MinMaxSw 1 reads the ATkaiMin column of UDB13KeiYou and 2 reads ATkaiMax. Rows
	/// with SzkClsSW 0 that match the character's SzkCD supply the addend, and rows with SzkClsSW 1
	/// that match ClsCD supply the divisor. Example: Dex 12, Qui 9, HDex 3, HQui 0, divisor 8 and
	/// addend 1 give 24 / 8 + 1 = 4.
	/// </summary>
	public static short SudeCombo (short PCID, short MinMaxSw, short HDex, short HQui) {
		short whCount = (short)UDB.UDB13KeiYou.ID.Length;
		// PCID must exist in CDB01PC. Its row supplies SzkCD, ClsCD, Dex and Qui.
		short Cp = (short)Array.IndexOf(CDB.CDB01PC.ID, PCID);
		short szID = CDB.CDB01PC.SzkCD[Cp];
		short clsID = CDB.CDB01PC.ClsCD[Cp];
		short wDex = (short)(CDB.CDB01PC.Dex[Cp] + HDex);
		short wQui = (short)(CDB.CDB01PC.Qui[Cp] + HQui);
		short wSz = 0;
		short wCls = 0;
		short Combo = 0;
		// Each adjusted stat is raised to at least 1 before the division, so the numerator is
		// never below 2.
		if(wDex < 1) { wDex = 1; }
		if(wQui < 1) { wQui = 1; }
		for(short ii=0;ii < whCount;ii++) {
			// The first UDB13KeiYou row with ID 0 or below ends the scan.
			if(UDB.UDB13KeiYou.ID[ii] <= 0) {break;}
			// Each match overwrites wSz or wCls, so when several rows match, the last one read is
			// used.
			if(MinMaxSw == 1) {
				if(UDB.UDB13KeiYou.SzkClsSW[ii] == 0 && UDB.UDB13KeiYou.ID[ii] == szID)
						{wSz = (short)UDB.UDB13KeiYou.ATkaiMin[ii];}
				if(UDB.UDB13KeiYou.SzkClsSW[ii] == 1 && UDB.UDB13KeiYou.ID[ii] == clsID)
						{wCls = (short)UDB.UDB13KeiYou.ATkaiMin[ii];}
			}
			if(MinMaxSw == 2) {
				if(UDB.UDB13KeiYou.SzkClsSW[ii] == 0 && UDB.UDB13KeiYou.ID[ii] == szID)
						{wSz = (short)UDB.UDB13KeiYou.ATkaiMax[ii];}
				if(UDB.UDB13KeiYou.SzkClsSW[ii] == 1 && UDB.UDB13KeiYou.ID[ii] == clsID)
						{wCls = (short)UDB.UDB13KeiYou.ATkaiMax[ii];}
			}
		}
		// Integer division truncates. For example, (10 + 7) / 5 + 0 gives 3. The result is then
		// raised to 1 if it is lower.
		Combo = (short)((wDex + wQui) / wCls + wSz);
		if(Combo < 1) {Combo = 1;}
		return Combo;
	}
	
	/// <summary>
	/// Scans PCID's equipped entries with item IDs 2000-2999 whose UDB06Buki Bunrui is 1-15, 17 or
	/// 19, and takes their Kaisu. The scan stops at the first Kaisu above zero. If it never stops
	/// that way, the last Kaisu read is kept. A result of 0, which includes finding no such entry,
	/// becomes 999.
	/// </summary>
	public static short ItemCombo (short PCID) {
		short syCount = (short)CDB.CDB02SyojiItem.ID.Length;
		short wItID = 0;
		short wkAdd = 0;
		for(short ii=0; ii <  syCount; ii++) {
			// The first owned-item row whose owner ID is 0 or below ends the scan.
			if(CDB.CDB02SyojiItem.ID[ii] <= 0) { break; }
			// Only rows owned by PCID, equipped (Soubi 1) and in the 2000-2999 range are
			// considered.
			if(PCID == CDB.CDB02SyojiItem.ID[ii] && CDB.CDB02SyojiItem.Soubi[ii] == 1 && CDB.CDB02SyojiItem.ItemID[ii] >= 2000 && CDB.CDB02SyojiItem.ItemID[ii] <= 2999) {
				wItID = (short)Array.IndexOf(UDB.UDB06Buki.ID, CDB.CDB02SyojiItem.ItemID[ii]);
				// The two Bunrui tests assign the same column. Bunrui 16, 18 and values above 19
				// leave wkAdd at its previous value.
				if(UDB.UDB06Buki.Bunrui[wItID] >= 1 && UDB.UDB06Buki.Bunrui[wItID] <= 15) {
					wkAdd = (short)UDB.UDB06Buki.Kaisu[wItID];
				}
				if(UDB.UDB06Buki.Bunrui[wItID] == 17 || UDB.UDB06Buki.Bunrui[wItID] == 19) {
					wkAdd = (short)UDB.UDB06Buki.Kaisu[wItID];
				}
				// A positive Kaisu ends the scan, so the earliest qualifying row in table order
				// decides the result.
				if(wkAdd > 0) { break; }
			}
		}
		// No qualifying weapon, or a Kaisu of 0, is reported as 999.
		if (wkAdd == 0) {
			wkAdd = 999;
		}
		return wkAdd;
	}

	/// <summary>
	/// Builds "first,second," for an item ID. The first field is a UDB12Hojo name looked up by the
	/// item's Bunrui: kind 9 for 4000-4999, kind 1 otherwise. For 5000-5999 it is followed by "・"
	/// and a kind-8 name when the linked UDB05Action Syubetu is 2 or more. The second field is a
	/// kind-3 name looked up by Ryote for IDs up to 2999, a kind-2 name looked up by Bui for
	/// 3000-3999, and empty for all other IDs.
	/// </summary>
	public static string ItemBunrui (short ItID) {
		short ID = 0;
		short Bun = 0;
		short Ryo = 0;
		short Dis = 0;
		short Kei = 0;
		short bo = 0;
		short ItSw = 0;
		string Str1 ="";
		string Str2 ="";
		// This branch accepts 0-2999, so an ID below 2000 is also looked up in UDB06Buki and must
		// exist there.
		if (ItID >= 0 && ItID <= 2999) {
			ID = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)ItID);
			Bun = (short)UDB.UDB06Buki.Bunrui[ID] ;
			Ryo = (short)UDB.UDB06Buki.Ryote[ID] ;
			ItSw = 1;
		}
		if (ItID >= 3000 && ItID <= 3999) {
			ID = (short)Array.IndexOf(UDB.UDB07Bougu.ID, (int)ItID);
			Bun = (short)UDB.UDB07Bougu.Bunrui[ID] ;
			Ryo = (short)UDB.UDB07Bougu.Bui[ID] ;
			ItSw = 2;
		}
		if (ItID >= 4000 && ItID <= 4999) {
			ID = (short)Array.IndexOf(UDB.UDB08Sozai.ID, (int)ItID);
			Bun = (short)UDB.UDB08Sozai.Bunrui[ID] ;
			bo = 1;
		}
		if (ItID >= 5000 && ItID <= 5999) {
			ID = (short)Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)ItID);
			// For 5000-5999, two tables are read: UDB09Jumonsyo for Bunrui, and UDB05Action, found
			// through its ItemID column, for Syubetu.
			Dis = (short)Array.IndexOf(UDB.UDB05Action.ItemID, (int)ItID);
			Bun = (short)UDB.UDB09Jumonsyo.Bunrui[ID] ;
			Kei = (short)UDB.UDB05Action.Syubetu[Dis] ;
		}
		if (ItID >= 6000 && ItID <= 6999) {
			ID = (short)Array.IndexOf(UDB.UDB10Item.ID, (int)ItID);
			Bun = (short)UDB.UDB10Item.Bunrui[ID] ;
		}
		// bo is set only in the 4000-4999 branch. For an ID outside every range Bun stays 0, so
		// the lookup becomes HojoMeisyo(1, 0).
		if (bo == 0) {
			Str1 = HojoMeisyo(1, Bun);
		}
		if (bo == 1) {
			Str1 = HojoMeisyo(9, Bun);
		}
		// Kei is set only for 5000-5999, so only those items can get the second part joined with
		// "・".
		if (Kei >= 2) {
			Str1 = Str1 + "・" + HojoMeisyo(8, Kei);
		}
		if (ItSw == 1) {
			Str2 = HojoMeisyo(3, Ryo);
		}
		if (ItSw == 2) {
			Str2 = HojoMeisyo(2, Ryo);
		}
		// Because of the trailing comma, Split(',') on the result always has an element at index
		// 1. Example: a 3000-range item with Bunrui 4 and Bui 2 gives HojoMeisyo(1,4) + "," +
		// HojoMeisyo(2,2) + ",".
		string Ret = Str1 + "," + Str2 + ",";
		return Ret;
	}


	/// <summary>
	/// Returns the CDB12Souko sID values of the filled rows whose item ID fits optSW: 0 accepts
	/// all, 1 accepts 2000-2999, 2 accepts 3000-3999, 3 accepts 5000-5999, and 4 accepts 4000-4999
	/// or 6000-6999. The values are joined with commas. When srtSW is 1 or more, the list is first
	/// reordered by a key that puts rows with Siki 1 ahead of rows with Siki 0, each group in
	/// ascending item ID.
	/// </summary>
	public static string ItemListSouko (short optSW, short srtSW) {
		string wkRet = string.Empty;
		short scount = (short)CDB.CDB12Souko.sID.Length;
		// syuutoku holds the matching sIDs and sRetOptSw their sort keys. Both are filled together
		// from index 0, and the zeros after the last match mark the end of the data.
		short[] syuutoku = new short[scount];
		short[] sRetOptSw = new short[scount];

		//条件に合うアイテムをすべて獲得する。
		short jj = 0;
		for(short ii=0; ii < scount; ii++) {
			short GetSw = 0;
			// The first row whose sID is 0 ends the collection.
			if(CDB.CDB12Souko.sID[ii] == 0) { break; }
			if(optSW == 0) {
				GetSw = 1;
			} else {
				if(optSW == 1 && CDB.CDB12Souko.sItID[ii] >= 2000 && CDB.CDB12Souko.sItID[ii] <= 2999) {
					GetSw = 1;
				}
				if(optSW == 2 && CDB.CDB12Souko.sItID[ii] >= 3000 && CDB.CDB12Souko.sItID[ii] <= 3999) {
					GetSw = 1;
				}
				if(optSW == 3 && CDB.CDB12Souko.sItID[ii] >= 5000 && CDB.CDB12Souko.sItID[ii] <= 5999) {
					GetSw = 1;
				}
				if(optSW == 4 && CDB.CDB12Souko.sItID[ii] >= 4000 && CDB.CDB12Souko.sItID[ii] <= 4999) {
					GetSw = 1;
				}
				// optSW 4 is the only filter that accepts two separate ID ranges.
				if(optSW == 4 && CDB.CDB12Souko.sItID[ii] >= 6000 && CDB.CDB12Souko.sItID[ii] <= 6999) {
					GetSw = 1;
				}
			}
			if(GetSw == 1) {
				// Sort key: rows with Siki 1 keep the item ID, and rows with Siki 0 get 10000
				// added. For example, item 3005 with Siki 0 sorts as 13005, after every Siki 1
				// item up to 6999. With srtSW 0 the keys stay 0 and are never used.
				if(srtSW >= 1 && CDB.CDB12Souko.Siki[ii] == 1) { sRetOptSw[jj] = CDB.CDB12Souko.sItID[ii]; }
				if(srtSW >= 1 && CDB.CDB12Souko.Siki[ii] == 0) { sRetOptSw[jj] = (short)(CDB.CDB12Souko.sItID[ii] + 10000); }
				syuutoku[jj] = CDB.CDB12Souko.sID[ii];
				jj++;
			}
		}
		// When nothing matched, syuutoku[0] is still 0, so an empty string is returned before any
		// sorting.
		if(syuutoku[0] == 0) { return wkRet; }

		//アイテムをソートする
		if(srtSW >= 1) {
			// Each pass finds the first adjacent pair whose keys are out of order, swaps both
			// arrays at that spot, and starts again from the front. Unused key slots are 0, so
			// once the filled part is in order, the first out-of-order pair found is the last
			// filled key followed by a 0, and the checks below end the loop.
			while(true) {
				short tmp   = 0;
				short bol = 0;
				bol = 0;
				for(; bol <= scount; bol++) {
					// bol stops at the first position whose key is larger than the next one.
					if(sRetOptSw[bol] > sRetOptSw[bol+1]) {break;}
				}
				// A zero key on either side of the pair means the scan has reached the end of the
				// filled entries, so the order is complete.
				if(sRetOptSw[bol] == 0) {break;}
				if(sRetOptSw[bol+1] == 0) {break;}
				if(bol >= scount) {break;}
				tmp = syuutoku[bol];
				syuutoku[bol]=syuutoku[bol+1];
				syuutoku[bol+1]=tmp;
				tmp = sRetOptSw[bol];
				sRetOptSw[bol]=sRetOptSw[bol+1];
				sRetOptSw[bol+1]=tmp;
			}
		}

		//リターン値を作る
		short kk = 0;
		// Joins the sIDs in their current order up to the first zero. kk ends as the number of
		// entries written.
		for(; kk < scount; kk++) {
			if(syuutoku[kk] == 0) { break; }
			if(wkRet != string.Empty) { wkRet = wkRet + ","; }
			wkRet = wkRet + syuutoku[kk];
		}
		// An odd number of entries gets one extra trailing comma. For example, three sIDs give
		// "a,b,c," while two give "a,b".
		if(kk % 2 == 1) { wkRet = wkRet + ","; }
		return wkRet;
	}

	/// <summary>
	/// Returns a Jubaku value found on PCID's equipped items: UDB06Buki for 2000-2999 and
	/// UDB07Bougu for 3000-3999. A later equipped item with Jubaku 1 or more overwrites an earlier
	/// one. Once the value is 2 or more the scan stops, so a 2 found first is not replaced by a
	/// later 1. With no equipped item having Jubaku of 1 or more, the result is 0.
	/// </summary>
	public static short ItemJubaku(short PcID) {
		short siCount = (short)CDB.CDB02SyojiItem.ID.Length;
		short wkRet = 0;
		for(short ii=0;ii < siCount; ii++) {
			// This scan has no stop on empty rows and goes through the whole owned-item table.
			if(CDB.CDB02SyojiItem.ID[ii] == PcID && CDB.CDB02SyojiItem.Soubi[ii] == 1) {
				short wItID = CDB.CDB02SyojiItem.ItemID[ii];
				short ItKaiCd = -1;
				if(wItID >= 2000 && wItID <= 2999) {	//武器DB
					ItKaiCd = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)wItID);
					if(UDB.UDB06Buki.Jubaku[ItKaiCd] >= 1) { wkRet = (short)UDB.UDB06Buki.Jubaku[ItKaiCd];}
				}
				if(wItID >= 3000 && wItID <= 3999) {	//防具DB
					ItKaiCd = (short)Array.IndexOf(UDB.UDB07Bougu.ID, (int)wItID);
					if(UDB.UDB07Bougu.Jubaku[ItKaiCd] >= 1) { wkRet = (short)UDB.UDB07Bougu.Jubaku[ItKaiCd];}
				}
				// Checked after both lookups, so the first equipped item with a value of 2 or more
				// fixes the result.
				if(wkRet >= 2) { break; }
			}
		}
		return wkRet;
	}

	/// <summary>
	/// Totals the effects of PCID's equipped items and returns 53 comma-terminated numbers, in this
	/// order: 11 wH sums, 15 wZ sums, 15 wkAZ codes, 10 wD values, and the 2 wkDz sums. Each wH and
	/// wZ entry is the catalogue value plus the matching Ad field of the owned row, so two copies
	/// of the same item can differ.
	/// </summary>
	public static string ItemHosei (short PCID) {
		string wkStr = string.Empty;
		short syCount = (short)CDB.CDB02SyojiItem.ID.Length;
		short wItID = 0;
		short[] wH = new short[11];		//0-10
		short[] wZ = new short[15];		//0-14
		short[] wkAZ = new short[15];	//0-14
		short[] wD = new short[10];		//0-9
		short[] wkDz = new short[2];	//0-1

		// The first owned row whose owner ID is 0 or below ends the scan.
		for(short ii=0; ii <  syCount; ii++) {
			if(CDB.CDB02SyojiItem.ID[ii] <= 0) { break; }
			//強化前武器補正
			if(PCID == CDB.CDB02SyojiItem.ID[ii] && CDB.CDB02SyojiItem.Soubi[ii] == 1) {
				// The split is a single threshold: below 3000 reads UDB06Buki, and 3000 or above
				// reads UDB07Bougu. Equipped items are therefore expected to come from those two
				// tables, since an ID of 4000 or more would also be looked up in UDB07Bougu.
				if(CDB.CDB02SyojiItem.ItemID[ii] < 3000) {	//武器
					wItID = (short)Array.IndexOf(UDB.UDB06Buki.ID, CDB.CDB02SyojiItem.ItemID[ii]);
					// The eleven wH columns appear in the same order in both branches, so
					// catalogue values from both tables add into the same slots.
					wH[0] = (short)(wH[0] + UDB.UDB06Buki.HPow[wItID] + CDB.CDB02SyojiItem.AdPow[ii]);
					wH[1] = (short)(wH[1] + UDB.UDB06Buki.HDex[wItID] + CDB.CDB02SyojiItem.AdDex[ii]);
					wH[2] = (short)(wH[2] + UDB.UDB06Buki.HQui[wItID] + CDB.CDB02SyojiItem.AdQui[ii]);
					wH[3] = (short)(wH[3] + UDB.UDB06Buki.HDur[wItID] + CDB.CDB02SyojiItem.AdDur[ii]);
					wH[4] = (short)(wH[4] + UDB.UDB06Buki.HVit[wItID] + CDB.CDB02SyojiItem.AdVit[ii]);
					wH[5] = (short)(wH[5] + UDB.UDB06Buki.HInt[wItID] + CDB.CDB02SyojiItem.AdInt[ii]);
					wH[6] = (short)(wH[6] + UDB.UDB06Buki.HMap[wItID] + CDB.CDB02SyojiItem.AdMap[ii]);
					wH[7] = (short)(wH[7] + UDB.UDB06Buki.HFai[wItID] + CDB.CDB02SyojiItem.AdFai[ii]);
					wH[8] = (short)(wH[8] + UDB.UDB06Buki.HSpp[wItID] + CDB.CDB02SyojiItem.AdSpp[ii]);
					wH[9] = (short)(wH[9] + UDB.UDB06Buki.HMen[wItID] + CDB.CDB02SyojiItem.AdMen[ii]);
					wH[10] = (short)(wH[10] + UDB.UDB06Buki.HLuc[wItID] + CDB.CDB02SyojiItem.AdLuc[ii]);

					wZ[0] = (short)(wZ[0] + UDB.UDB06Buki.AtMana[wItID] + CDB.CDB02SyojiItem.AdMana[ii]);
					wZ[1] = (short)(wZ[1] + UDB.UDB06Buki.AtHi[wItID] + CDB.CDB02SyojiItem.AdHono[ii]);
					wZ[2] = (short)(wZ[2] + UDB.UDB06Buki.AtKori[wItID] + CDB.CDB02SyojiItem.AdKoor[ii]);
					wZ[3] = (short)(wZ[3] + UDB.UDB06Buki.AtKaze[wItID] + CDB.CDB02SyojiItem.AdKaze[ii]);
					wZ[4] = (short)(wZ[4] + UDB.UDB06Buki.AtDen[wItID] + CDB.CDB02SyojiItem.AdKami[ii]);
					wZ[5] = (short)(wZ[5] + UDB.UDB06Buki.AtTi[wItID] + CDB.CDB02SyojiItem.AdDait[ii]);
					wZ[6] = (short)(wZ[6] + UDB.UDB06Buki.AtSei[wItID] + CDB.CDB02SyojiItem.AdSeik[ii]);
					wZ[7] = (short)(wZ[7] + UDB.UDB06Buki.AtYami[wItID] + CDB.CDB02SyojiItem.AdYami[ii]);
					wZ[8] = (short)(wZ[8] + UDB.UDB06Buki.AtSuim[wItID] + CDB.CDB02SyojiItem.AdSuim[ii]);
					wZ[9] = (short)(wZ[9] + UDB.UDB06Buki.AtTinm[wItID] + CDB.CDB02SyojiItem.AdTinm[ii]);
					wZ[10] = (short)(wZ[10] + UDB.UDB06Buki.AtKyof[wItID] + CDB.CDB02SyojiItem.AdKyof[ii]);
					wZ[11] = (short)(wZ[11] + UDB.UDB06Buki.AtMoud[wItID] + CDB.CDB02SyojiItem.AdDoku[ii]);
					wZ[12] = (short)(wZ[12] + UDB.UDB06Buki.AtMahi[wItID] + CDB.CDB02SyojiItem.AdMahi[ii]);
					wZ[13] = (short)(wZ[13] + UDB.UDB06Buki.AtSeki[wItID] + CDB.CDB02SyojiItem.AdSeki[ii]);
					wZ[14] = (short)(wZ[14] + UDB.UDB06Buki.AtSoku[wItID] + CDB.CDB02SyojiItem.AdSoku[ii]);

					// wkDz totals DwDex and DwQui over all equipped items. wBuDex and wBuQui, by
					// contrast, judge only the current item when its share is scaled below.
					wkDz[0] = (short)(wkDz[0] + CDB.CDB02SyojiItem.DwDex[ii]);
					wkDz[1] = (short)(wkDz[1] + CDB.CDB02SyojiItem.DwQui[ii]);
					short wBuDex = CDB.CDB02SyojiItem.DwDex[ii];
					short wBuQui = CDB.CDB02SyojiItem.DwQui[ii];
					// Dageki adds half its value to the minimum and its full value to the maximum.
					// The double result is truncated by the cast, so DmgMin 4 with Dageki 3 gives
					// (short)5.5, which is 5.
					short dmgmin = (short)(UDB.UDB06Buki.DmgMin[wItID] + (CDB.CDB02SyojiItem.Dageki[ii] * 0.5));
					short dmgmax = (short)(UDB.UDB06Buki.DmgMax[wItID] + (CDB.CDB02SyojiItem.Dageki[ii]));
					short Weepon = (short)(UDB.UDB06Buki.Meityu[wItID] + CDB.CDB02SyojiItem.Meityu[ii]);
					short wSyo = 0;
					short wSyoMin = 0;
					short wSyoMax = 0;
					// If this item's DwDex and DwQui are both positive, its hit value and damage
					// range count at 60%. If exactly one is positive they count at 80%, and
					// otherwise in full. Only the full case also adds Kaishin and Hisatu into
					// wD[2] and wD[3].
					if(wBuDex > 0 && wBuQui > 0) {
						wD[0] = (short)(wD[0] + (Weepon * 0.6));
						wD[4] = (short)(wD[4] + (dmgmin * 0.6));
						wD[5] = (short)(wD[5] + (dmgmax * 0.6));
						// The cast truncates the 60% share, and value * 6 % 10 shows whether a
						// fraction was dropped; if so, 1 is added. Example: Weepon 7 gives 4.2,
						// truncated to 4, and 42 % 10 = 2, so 5 is added in total.
						wSyo = (short)(Weepon * 6 % 10);
						if(wSyo > 0) { wD[0] = (short)(wD[0] + 1); }
						wSyoMin = (short)(dmgmin * 6 % 10);
						if(wSyoMin > 0) { wD[4] = (short)(wD[4] + 1); }
						wSyoMax = (short)(dmgmax * 6 % 10);
						if(wSyoMax > 0) { wD[5] = (short)(wD[5] + 1); }
					}
					else if(wBuDex > 0 || wBuQui > 0)
					{
						wD[0] = (short)(wD[0] + (Weepon * 0.8));
						wD[4] = (short)(wD[4] + (dmgmin * 0.8));
						wD[5] = (short)(wD[5] + (dmgmax * 0.8));
						// Same rounding up for the 80% share. Weepon 7 gives 5.6, truncated to 5,
						// and 56 % 10 = 6, so 6 is added.
						wSyo = (short)(Weepon * 8 % 10);
						if(wSyo > 0) { wD[0] = (short)(wD[0] + 1); }
						wSyoMin = (short)(dmgmin * 8 % 10);
						if(wSyoMin > 0) { wD[4] = (short)(wD[4] + 1); }
						wSyoMax = (short)(dmgmax * 8 % 10);
						if(wSyoMax > 0) { wD[5] = (short)(wD[5] + 1); }
					}
					else {
						wD[0] = (short)(wD[0] + (Weepon));
						wD[2] = (short)(wD[2] + (UDB.UDB06Buki.Kaishin[wItID]));
						wD[3] = (short)(wD[3] + (UDB.UDB06Buki.Hisatu[wItID]));
						wD[4] = (short)(wD[4] + (dmgmin));
						wD[5] = (short)(wD[5] + (dmgmax));
					}
					// HPKaihf is summed over all equipped items, whatever the DwDex or DwQui
					// state.
					wD[6] = (short)(wD[6] + UDB.UDB06Buki.HPKaihf[wItID]);
					// Syatei and Jubaku keep the largest value seen across equipped items,
					// starting from 0, instead of a sum.
					if(UDB.UDB06Buki.Syatei[wItID] > wD[1]) { wD[1] = (short)UDB.UDB06Buki.Syatei[wItID]; }
					if(UDB.UDB06Buki.Jubaku[wItID] > wD[7]) { wD[7] = (short)UDB.UDB06Buki.Jubaku[wItID]; }
				}
				//強化前防具補正
				if(CDB.CDB02SyojiItem.ItemID[ii] >= 3000) {
					// The armour branch repeats the eleven wH additions with UDB07Bougu values, so
					// a weapon and an armour piece contribute to the same totals.
					wItID = (short)Array.IndexOf(UDB.UDB07Bougu.ID, CDB.CDB02SyojiItem.ItemID[ii]);
					wH[0] = (short)(wH[0] + UDB.UDB07Bougu.HPow[wItID] + CDB.CDB02SyojiItem.AdPow[ii]);
					wH[1] = (short)(wH[1] + UDB.UDB07Bougu.HDex[wItID] + CDB.CDB02SyojiItem.AdDex[ii]);
					wH[2] = (short)(wH[2] + UDB.UDB07Bougu.HQui[wItID] + CDB.CDB02SyojiItem.AdQui[ii]);
					wH[3] = (short)(wH[3] + UDB.UDB07Bougu.HDur[wItID] + CDB.CDB02SyojiItem.AdDur[ii]);
					wH[4] = (short)(wH[4] + UDB.UDB07Bougu.HVit[wItID] + CDB.CDB02SyojiItem.AdVit[ii]);
					wH[5] = (short)(wH[5] + UDB.UDB07Bougu.HInt[wItID] + CDB.CDB02SyojiItem.AdInt[ii]);
					wH[6] = (short)(wH[6] + UDB.UDB07Bougu.HMap[wItID] + CDB.CDB02SyojiItem.AdMap[ii]);
					wH[7] = (short)(wH[7] + UDB.UDB07Bougu.HFai[wItID] + CDB.CDB02SyojiItem.AdFai[ii]);
					wH[8] = (short)(wH[8] + UDB.UDB07Bougu.HSpp[wItID] + CDB.CDB02SyojiItem.AdSpp[ii]);
					wH[9] = (short)(wH[9] + UDB.UDB07Bougu.HMen[wItID] + CDB.CDB02SyojiItem.AdMen[ii]);
					wH[10] = (short)(wH[10] + UDB.UDB07Bougu.HLuc[wItID] + CDB.CDB02SyojiItem.AdLuc[ii]);
					// Armour rows feed wkAZ through ZokuseiUpdate, which merges codes instead of
					// adding them. Only the owned row's Ad fields are used here, not a catalogue
					// column.
					wkAZ[0] = ZokuseiUpdate(wkAZ[0], CDB.CDB02SyojiItem.AdMana[ii]);
					wkAZ[1] = ZokuseiUpdate(wkAZ[1], CDB.CDB02SyojiItem.AdHono[ii]);
					wkAZ[2] = ZokuseiUpdate(wkAZ[2], CDB.CDB02SyojiItem.AdKoor[ii]);
					wkAZ[3] = ZokuseiUpdate(wkAZ[3], CDB.CDB02SyojiItem.AdKaze[ii]);
					wkAZ[4] = ZokuseiUpdate(wkAZ[4], CDB.CDB02SyojiItem.AdKami[ii]);
					wkAZ[5] = ZokuseiUpdate(wkAZ[5], CDB.CDB02SyojiItem.AdDait[ii]);
					wkAZ[6] = ZokuseiUpdate(wkAZ[6], CDB.CDB02SyojiItem.AdSeik[ii]);
					wkAZ[7] = ZokuseiUpdate(wkAZ[7], CDB.CDB02SyojiItem.AdYami[ii]);
					wkAZ[8] = ZokuseiUpdate(wkAZ[8], CDB.CDB02SyojiItem.AdSuim[ii]);
					wkAZ[9] = ZokuseiUpdate(wkAZ[9], CDB.CDB02SyojiItem.AdTinm[ii]);
					wkAZ[10] = ZokuseiUpdate(wkAZ[10], CDB.CDB02SyojiItem.AdKyof[ii]);
					wkAZ[11] = ZokuseiUpdate(wkAZ[11], CDB.CDB02SyojiItem.AdDoku[ii]);
					wkAZ[12] = ZokuseiUpdate(wkAZ[12], CDB.CDB02SyojiItem.AdMahi[ii]);
					wkAZ[13] = ZokuseiUpdate(wkAZ[13], CDB.CDB02SyojiItem.AdSeki[ii]);
					wkAZ[14] = ZokuseiUpdate(wkAZ[14], CDB.CDB02SyojiItem.AdSoku[ii]);

					wkDz[0] = (short)(wkDz[0] + CDB.CDB02SyojiItem.DwDex[ii]);
					wkDz[1] = (short)(wkDz[1] + CDB.CDB02SyojiItem.DwQui[ii]);
					short wBuDex = CDB.CDB02SyojiItem.DwDex[ii];
					short wBuQui = CDB.CDB02SyojiItem.DwQui[ii];
					// Kaihi and Bougo combine the catalogue value with the per-copy value and are
					// scaled into wD[8] and wD[9] by the same 60/80/100% rule as the weapon
					// values.
					short kaihi = (short)(UDB.UDB07Bougu.Kaihi[wItID] + CDB.CDB02SyojiItem.Kaihi[ii]);
					short bougo = (short)(UDB.UDB07Bougu.Bougo[wItID] + CDB.CDB02SyojiItem.Bougo[ii]);
					short wSyo = 0;
					short wSyoMin = 0;
					// Example at 60%: Kaihi 9 gives 5.4, truncated to 5, and 54 % 10 = 4, so 6 is
					// added to wD[8].
					if(wBuDex > 0 && wBuQui > 0) {
						wD[8] = (short)(wD[8] + (kaihi * 0.6));
						wD[9] = (short)(wD[9] + (bougo * 0.6));
						wSyo = (short)(kaihi * 6 % 10);
						if(wSyo > 0) { wD[8] = (short)(wD[8] + 1); }
						wSyoMin = (short)(bougo * 6 % 10);
						if(wSyoMin > 0) { wD[9] = (short)(wD[9] + 1); }
					}
					else if(wBuDex > 0 || wBuQui > 0)
					{
						wD[8] = (short)(wD[8] + (kaihi * 0.8));
						wD[9] = (short)(wD[9] + (bougo * 0.8));
						wSyo = (short)(kaihi * 8 % 10);
						if(wSyo > 0) { wD[8] = (short)(wD[8] + 1); }
						wSyoMin = (short)(bougo * 8 % 10);
						if(wSyoMin > 0) { wD[9] = (short)(wD[9] + 1); }
					}
					else {
						wD[8] = (short)(wD[8] + (kaihi));
						wD[9] = (short)(wD[9] + (bougo));
					}
					// Armour also adds its HPKaihf into wD[6] and can raise the Jubaku maximum in
					// wD[7], which both branches share.
					wD[6] = (short)(wD[6] + UDB.UDB07Bougu.HPKaihf[wItID]);
					if(UDB.UDB07Bougu.Jubaku[wItID] > wD[7]) { wD[7] = (short)UDB.UDB07Bougu.Jubaku[wItID]; }
				}
			}
		}
		// Every field, the last included, ends with a comma, so Split(',') gives 54 parts with an
		// empty final one.
		for(short ii=0; ii < 11; ii++) { wkStr = wkStr + wH[ii] + ","; }
		for(short ii=0; ii < 15; ii++) { wkStr = wkStr + wZ[ii] + ","; }
		for(short ii=0; ii < 15; ii++) { wkStr = wkStr + wkAZ[ii] + ","; }
		for(short ii=0; ii < 10; ii++) { wkStr = wkStr + wD[ii] + ","; }
		wkStr = wkStr + wkDz[0] + "," + wkDz[1] + ",";
		return wkStr;
	}
	/// <summary>
	/// Merges an item's code SobiZok into the running code NowZok by precedence. 1 overrides
	/// everything and is never replaced once set. 4 overrides 3 and 2, and 3 overrides 2. 2 is
	/// taken only when the running code is 0. Any other SobiZok changes nothing. Examples:
	/// (0,2)-&gt;2, (2,3)-&gt;3, (4,3)-&gt;4, (3,4)-&gt;4, (4,1)-&gt;1, (1,4)-&gt;1, (3,2)-&gt;3.
	/// </summary>
	public static short ZokuseiUpdate(short NowZok, short SobiZok) {
		if(NowZok == 0 && SobiZok == 2) {NowZok = 2;}
		if(NowZok != 1) {
			if(NowZok != 4 && SobiZok == 3) {NowZok = 3;}
			if(SobiZok == 4) {NowZok = 4;}
			if(SobiZok == 1) {NowZok = 1;}
		}
		return NowZok;
	}

	/// <summary>
	/// Sums 14 UDB13KeiYou columns over every row that matches the character's SzkCD (SzkClsSW 0)
	/// or ClsCD (SzkClsSW 1), and returns them as 14 comma-terminated numbers. Unlike SudeCombo,
	/// every matching row is added in, not just the last one.
	/// </summary>
	public static string SzkClsHosei (short PCID) {
		string wkStr = string.Empty;
		short whCount = (short)UDB.UDB13KeiYou.ID.Length;
		short Cp = (short)Array.IndexOf(CDB.CDB01PC.ID, PCID);
		short szID = CDB.CDB01PC.SzkCD[Cp];
		short clsID = CDB.CDB01PC.ClsCD[Cp];
		short[] wH = new short[14];		//0-13
		//種族 UDB13KeiYou.SzkClsSW 0
		//職業 UDB13KeiYou.SzkClsSW 1
		for(short ii=0;ii < whCount;ii++) {
			if(UDB.UDB13KeiYou.ID[ii] <= 0) {break;}
			// A row counts once even if it could match both tests, since each row has a single
			// SzkClsSW value.
			if((UDB.UDB13KeiYou.SzkClsSW[ii] == 0 && UDB.UDB13KeiYou.ID[ii] == szID) ||
			   (UDB.UDB13KeiYou.SzkClsSW[ii] == 1 && UDB.UDB13KeiYou.ID[ii] == clsID)) {
				wH[0] = (short)(wH[0] + UDB.UDB13KeiYou.Dageki[ii]);
				wH[1] = (short)(wH[1] + UDB.UDB13KeiYou.Bougo[ii]);
				wH[2] = (short)(wH[2] + UDB.UDB13KeiYou.Meityu[ii]);
				wH[3] = (short)(wH[3] + UDB.UDB13KeiYou.Kaihi[ii]);
				wH[4] = (short)(wH[4] + UDB.UDB13KeiYou.HatuMap[ii]);
				wH[5] = (short)(wH[5] + UDB.UDB13KeiYou.TeikMap[ii]);
				wH[6] = (short)(wH[6] + UDB.UDB13KeiYou.HatuFai[ii]);
				wH[7] = (short)(wH[7] + UDB.UDB13KeiYou.TeikFai[ii]);
				wH[8] = (short)(wH[8] + UDB.UDB13KeiYou.HatuSpp[ii]);
				wH[9] = (short)(wH[9] + UDB.UDB13KeiYou.TeikSpp[ii]);
				wH[10] = (short)(wH[10] + UDB.UDB13KeiYou.HatuMen[ii]);
				wH[11] = (short)(wH[11] + UDB.UDB13KeiYou.TeikMen[ii]);
				wH[12] = (short)(wH[12] + UDB.UDB13KeiYou.Wana[ii]);
				wH[13] = (short)(wH[13] + UDB.UDB13KeiYou.ItemSiki[ii]);
			}
		}
		// The output has 14 fields, each ending with a comma, in the order of the additions above.
		for(short ii=0; ii < 14; ii++) { wkStr = wkStr + wH[ii] + ","; }
		return wkStr;
	}

	/// <summary>
	/// Returns six comma-terminated sums. HP and MP from both kinds of matching row are combined in
	/// slots 0 and 3. HPRansu and MPRansu are kept apart by row kind: rows matching SzkCD go to
	/// slots 1 and 4, rows matching ClsCD to slots 2 and 5. Example: a SzkCD row with HP 10 and
	/// HPRansu 3, plus a ClsCD row with HP 5 and HPRansu 6, start the result with "15,3,6,".
	/// </summary>
	public static string SzkClsHoseiHPMP (short PCID) {
		string wkStr = string.Empty;
		short whCount = (short)UDB.UDB13KeiYou.ID.Length;
		short Cp = (short)Array.IndexOf(CDB.CDB01PC.ID, PCID);
		short szID = CDB.CDB01PC.SzkCD[Cp];
		short clsID = CDB.CDB01PC.ClsCD[Cp];
		short[] wH = new short[6];		//0-05
		//種族 UDB13KeiYou.SzkClsSW 0
		//職業 UDB13KeiYou.SzkClsSW 1
		for(short ii=0;ii < whCount;ii++) {
			if(UDB.UDB13KeiYou.ID[ii] <= 0) {break;}
			// The two ifs are not exclusive in form, but a row has one SzkClsSW value, so it feeds
			// at most one of them.
			if (UDB.UDB13KeiYou.SzkClsSW[ii] == 0 && UDB.UDB13KeiYou.ID[ii] == szID)
			{
				wH[0] =(short)(wH[0] + UDB.UDB13KeiYou.HP[ii]);
				wH[1] =(short)(wH[1] + UDB.UDB13KeiYou.HPRansu[ii]);
				wH[3] =(short)(wH[3] + UDB.UDB13KeiYou.MP[ii]);
				wH[4] =(short)(wH[4] + UDB.UDB13KeiYou.MPRansu[ii]);
			}
			if (UDB.UDB13KeiYou.SzkClsSW[ii] == 1 && UDB.UDB13KeiYou.ID[ii] == clsID)
			{
				wH[0] =(short)(wH[0] + UDB.UDB13KeiYou.HP[ii]);
				wH[2] =(short)(wH[2] + UDB.UDB13KeiYou.HPRansu[ii]);
				wH[3] =(short)(wH[3] + UDB.UDB13KeiYou.MP[ii]);
				wH[5] =(short)(wH[5] + UDB.UDB13KeiYou.MPRansu[ii]);
			}
		}
		for(short ii=0; ii < 6; ii++) { wkStr = wkStr + wH[ii] + ","; }
		return wkStr;
	}
	
	/// <summary>
	/// Computes the same twelve sums as the first twelve of SzkClsHosei, but for the UDB20Monster
	/// row with ID MnID. Rows with SzkClsSW 2 match its Syubetu and rows with SzkClsSW 1 match its
	/// Class. Rows with SzkClsSW 0, which SzkClsHosei matches against a character's SzkCD, are
	/// never added here.
	/// </summary>
	public static string MonsterHosei(short MnID) {
		string wkStr = string.Empty;
		short whCount = (short)UDB.UDB13KeiYou.ID.Length;
		// MnID must exist in UDB20Monster, because its position indexes Syubetu and Class
		// directly.
		short wMnPOS = (short)Array.IndexOf(UDB.UDB20Monster.ID, MnID);
		short Syurui = UDB.UDB20Monster.Syubetu[wMnPOS];
		short Class = UDB.UDB20Monster.Class[wMnPOS];
		short[] wH = new short[12];		//0-11
		//種族 UDB13KeiYou.SzkClsSW 2
		//職業 UDB13KeiYou.SzkClsSW 1
		//共通 UDB13KeiYou.SzkClsSW 3(無視)
		for (short ii=0;ii<whCount;ii++)
		{
			if (UDB.UDB13KeiYou.ID[ii] <= 0) break;
			// A SzkClsSW 1 row can match both a character's ClsCD and a monster's Class when the
			// IDs coincide, so those rows are shared between the two lookups.
			if ((UDB.UDB13KeiYou.SzkClsSW[ii] == 2 && UDB.UDB13KeiYou.ID[ii] == Syurui) ||
			    (UDB.UDB13KeiYou.SzkClsSW[ii] == 1 && UDB.UDB13KeiYou.ID[ii] == Class)) {
				wH[0] = (short)(wH[0] + UDB.UDB13KeiYou.Dageki[ii]);
				wH[1] = (short)(wH[1] + UDB.UDB13KeiYou.Bougo[ii]);
				wH[2] = (short)(wH[2] + UDB.UDB13KeiYou.Meityu[ii]);
				wH[3] = (short)(wH[3] + UDB.UDB13KeiYou.Kaihi[ii]);
				wH[4] = (short)(wH[4] + UDB.UDB13KeiYou.HatuMap[ii]);
				wH[5] = (short)(wH[5] + UDB.UDB13KeiYou.TeikMap[ii]);
				wH[6] = (short)(wH[6] + UDB.UDB13KeiYou.HatuFai[ii]);
				wH[7] = (short)(wH[7] + UDB.UDB13KeiYou.TeikFai[ii]);
				wH[8] = (short)(wH[8] + UDB.UDB13KeiYou.HatuSpp[ii]);
				wH[9] = (short)(wH[9] + UDB.UDB13KeiYou.TeikSpp[ii]);
				wH[10] = (short)(wH[10] + UDB.UDB13KeiYou.HatuMen[ii]);
				wH[11] = (short)(wH[11] + UDB.UDB13KeiYou.TeikMen[ii]);
			}
		}
		// Twelve comma-terminated numbers, in the same column order as the first twelve fields of
		// SzkClsHosei.
		for(short ii=0; ii < 12; ii++) { wkStr = wkStr + wH[ii] + ","; }
		return wkStr;
	}

	/// <summary>
	/// Lists the actions of kind AcSy for which character column PCID (1-40) in CDB03Action holds a
	/// nonzero value. Each entry is the action ID padded to four digits, then H, T and K, each
	/// replaced by '-' unless the stored value reaches LmtBrHat, LmtBrTai or LmtBrKou of
	/// UDB05Action, then a final '-' for a positive value or 'X' for a negative one. SrSW 1 orders
	/// the entries by the column's CDB08ActDisp value. The odd-count trailing comma applies.
	/// </summary>
	public static string UseMagicStr (short PCID, short AcSy, short SrSW) {
		short syCount = (short)CDB.CDB03Action.ActID.Length;
		short UseAcPos = 0;		//UDB  位置
		short UseDsPos = 0;		//DISP 位置
		string wkRet = string.Empty;
		string SetData = string.Empty;
		short wNyuryoku = 0;
		// Both arrays are sized to the action table and filled from index 0. The slots after the
		// last entry stay null, which the sort and join loops treat as the end.
		string[] wkStrSet = new string[syCount];
		short[] wkSortSw = new short[syCount];
		short wkCount = 0;
		// The first ActID of 0 or below ends the scan of CDB03Action.
		for(short ii=0; ii < syCount; ii++) {
			if(CDB.CDB03Action.ActID[ii] <= 0) { break; }
			// UseAcPos locates the action in UDB05Action, for its kind and limits. UseDsPos
			// locates it in CDB08ActDisp, for the per-character display key. Both must be found.
			UseAcPos = (short)Array.IndexOf(UDB.UDB05Action.ID, CDB.CDB03Action.ActID[ii]);		//UDB  位置
			UseDsPos = (short)Array.IndexOf(CDB.CDB08ActDisp.ActID, CDB.CDB03Action.ActID[ii]);
			// Actions of another kind are skipped before the switch, so they never appear in the
			// list and never advance wkCount.
			if(UDB.UDB05Action.Syubetu[UseAcPos] != AcSy) {continue;}
			SetData = string.Empty;
			wNyuryoku = 0;

			// Each case reads the column PCnn of character nn, so a PCID outside 1-40 matches no
			// case and yields an empty list.
			switch (PCID) {
			case 1:
				if(CDB.CDB03Action.PC01[ii] != 0) {
					// Example: ActID 37 becomes "000037" and is cut to its last four characters,
					// "0037". With a stored value of 5 and limits 3, 8 and 1, the entry is
					// "0037H-K-". An ID with five or more digits would keep only its last four.
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC01[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC01[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC01[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					// For a positive value the tail character is '-'. A negative value is normally
					// below the limits and so ends up as "----X" after the ID: three dashes from
					// the limit tests, then the 'X'.
					if(CDB.CDB03Action.PC01[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC01[ii] < 0) {SetData = SetData + "X";}
					// The display key comes from the same character's column in CDB08ActDisp and
					// is used only by the SrSW 1 sort.
					wNyuryoku = CDB.CDB08ActDisp.Dp01[UseDsPos] ;
				}
				break;
			case 2:
				if(CDB.CDB03Action.PC02[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC02[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC02[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC02[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC02[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC02[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp02[UseDsPos] ;
				}
				break;
			case 3:
				if(CDB.CDB03Action.PC03[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC03[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC03[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC03[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC03[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC03[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp03[UseDsPos] ;
				}
				break;
			case 4:
				if(CDB.CDB03Action.PC04[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC04[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC04[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC04[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC04[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC04[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp04[UseDsPos] ;
				}
				break;
			case 5:
				if(CDB.CDB03Action.PC05[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC05[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC05[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC05[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC05[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC05[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp05[UseDsPos] ;
				}
				break;
			case 6:
				if(CDB.CDB03Action.PC06[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC06[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC06[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC06[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC06[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC06[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp06[UseDsPos] ;
				}
				break;
			case 7:
				if(CDB.CDB03Action.PC07[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC07[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC07[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC07[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC07[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC07[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp07[UseDsPos] ;
				}
				break;
			case 8:
				if(CDB.CDB03Action.PC08[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC08[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC08[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC08[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC08[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC08[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp08[UseDsPos] ;
				}
				break;
			case 9:
				if(CDB.CDB03Action.PC09[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC09[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC09[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC09[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC09[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC09[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp09[UseDsPos] ;
				}
				break;
			case 10:
				if(CDB.CDB03Action.PC10[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC10[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC10[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC10[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC10[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC10[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp10[UseDsPos] ;
				}
				break;
			case 11:
				if(CDB.CDB03Action.PC11[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC11[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC11[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC11[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC11[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC11[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp11[UseDsPos] ;
				}
				break;
			case 12:
				if(CDB.CDB03Action.PC12[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC12[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC12[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC12[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC12[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC12[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp12[UseDsPos] ;
				}
				break;
			case 13:
				if(CDB.CDB03Action.PC13[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC13[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC13[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC13[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC13[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC13[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp13[UseDsPos] ;
				}
				break;
			case 14:
				if(CDB.CDB03Action.PC14[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC14[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC14[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC14[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC14[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC14[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp14[UseDsPos] ;
				}
				break;
			case 15:
				if(CDB.CDB03Action.PC15[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC15[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC15[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC15[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC15[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC15[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp15[UseDsPos] ;
				}
				break;
			case 16:
				if(CDB.CDB03Action.PC16[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC16[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC16[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC16[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC16[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC16[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp16[UseDsPos] ;
				}
				break;
			case 17:
				if(CDB.CDB03Action.PC17[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC17[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC17[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC17[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC17[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC17[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp17[UseDsPos] ;
				}
				break;
			case 18:
				if(CDB.CDB03Action.PC18[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC18[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC18[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC18[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC18[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC18[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp18[UseDsPos] ;
				}
				break;
			case 19:
				if(CDB.CDB03Action.PC19[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC19[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC19[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC19[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC19[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC19[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp19[UseDsPos] ;
				}
				break;
			case 20:
				if(CDB.CDB03Action.PC20[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC20[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC20[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC20[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC20[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC20[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp20[UseDsPos] ;
				}
				break;
			case 21:
				if(CDB.CDB03Action.PC21[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC21[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC21[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC21[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC21[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC21[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp21[UseDsPos] ;
				}
				break;
			case 22:
				if(CDB.CDB03Action.PC22[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC22[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC22[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC22[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC22[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC22[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp22[UseDsPos] ;
				}
				break;
			case 23:
				if(CDB.CDB03Action.PC23[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC23[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC23[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC23[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC23[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC23[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp23[UseDsPos] ;
				}
				break;
			case 24:
				if(CDB.CDB03Action.PC24[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC24[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC24[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC24[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC24[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC24[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp24[UseDsPos] ;
				}
				break;
			case 25:
				if(CDB.CDB03Action.PC25[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC25[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC25[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC25[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC25[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC25[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp25[UseDsPos] ;
				}
				break;
			case 26:
				if(CDB.CDB03Action.PC26[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC26[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC26[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC26[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC26[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC26[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp26[UseDsPos] ;
				}
				break;
			case 27:
				if(CDB.CDB03Action.PC27[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC27[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC27[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC27[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC27[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC27[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp27[UseDsPos] ;
				}
				break;
			case 28:
				if(CDB.CDB03Action.PC28[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC28[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC28[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC28[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC28[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC28[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp28[UseDsPos] ;
				}
				break;
			case 29:
				if(CDB.CDB03Action.PC29[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC29[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC29[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC29[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC29[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC29[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp29[UseDsPos] ;
				}
				break;
			case 30:
				if(CDB.CDB03Action.PC30[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC30[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC30[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC30[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC30[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC30[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp30[UseDsPos] ;
				}
				break;
			case 31:
				if(CDB.CDB03Action.PC31[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC31[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC31[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC31[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC31[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC31[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp31[UseDsPos] ;
				}
				break;
			case 32:
				if(CDB.CDB03Action.PC32[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC32[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC32[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC32[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC32[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC32[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp32[UseDsPos] ;
				}
				break;
			case 33:
				if(CDB.CDB03Action.PC33[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC33[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC33[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC33[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC33[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC33[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp33[UseDsPos] ;
				}
				break;
			case 34:
				if(CDB.CDB03Action.PC34[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC34[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC34[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC34[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC34[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC34[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp34[UseDsPos] ;
				}
				break;
			case 35:
				if(CDB.CDB03Action.PC35[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC35[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC35[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC35[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC35[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC35[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp35[UseDsPos] ;
				}
				break;
			case 36:
				if(CDB.CDB03Action.PC36[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC36[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC36[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC36[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC36[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC36[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp36[UseDsPos] ;
				}
				break;
			case 37:
				if(CDB.CDB03Action.PC37[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC37[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC37[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC37[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC37[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC37[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp37[UseDsPos] ;
				}
				break;
			case 38:
				if(CDB.CDB03Action.PC38[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC38[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC38[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC38[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC38[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC38[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp38[UseDsPos] ;
				}
				break;
			case 39:
				if(CDB.CDB03Action.PC39[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC39[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC39[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC39[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC39[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC39[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp39[UseDsPos] ;
				}
				break;
			case 40:
				if(CDB.CDB03Action.PC40[ii] != 0) {
					SetData = "0000" + CDB.CDB03Action.ActID[ii];
					SetData = SetData.Substring(SetData.Length - 4);
					if(CDB.CDB03Action.PC40[ii] >= UDB.UDB05Action.LmtBrHat[UseAcPos]) {SetData = SetData + "H";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC40[ii] >= UDB.UDB05Action.LmtBrTai[UseAcPos]) {SetData = SetData + "T";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC40[ii] >= UDB.UDB05Action.LmtBrKou[UseAcPos]) {SetData = SetData + "K";} else {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC40[ii] >= 1) {SetData = SetData + "-";}
					if(CDB.CDB03Action.PC40[ii] < 0) {SetData = SetData + "X";}
					wNyuryoku = CDB.CDB08ActDisp.Dp40[UseDsPos] ;
				}
				break;
			}
			// Only actions this character has (nonzero value) produce SetData. The text and its
			// key are stored at the same index, so both arrays stay aligned.
			if(SetData != string.Empty) {
				wkStrSet[wkCount] = SetData ;
				wkSortSw[wkCount] = wNyuryoku ;
				wkCount++;
			}
		}
		//ソート処理
		if(SrSW == 1) {
			// Each pass swaps the first adjacent pair whose keys are in descending order and then
			// starts over. A pass with no swap ends the sort. bol is used first as the swap
			// temporary and then as the swapped flag, which is why it is set to 1 after the swap.
			for(short ii=0; true; ii++){
				short bol = 0;
				for(short jj=0; jj < syCount; jj++) {
					// The scan stops at the first null or empty slot, which marks the end of the
					// stored entries.
					if(wkStrSet[jj] == null || wkStrSet[jj+1] == null) {break;}
					if(wkStrSet[jj] == string.Empty || wkStrSet[jj+1] == string.Empty) {break;}
					if(wkSortSw[jj] > wkSortSw[jj+1]) {
						bol = wkSortSw[jj];
						wkSortSw[jj] = wkSortSw[jj+1];
						wkSortSw[jj+1] = bol;
						string wkData = wkStrSet[jj];
						wkStrSet[jj] = wkStrSet[jj+1];
						wkStrSet[jj+1] = wkData;
						bol = 1;
						break;
					}
				}
				if(bol == 0) { break; }
			}
		}
		//配列を文字列に変換
		wkCount = 0;
		// Joins the entries in their current order. wkCount ends as the number joined, which
		// decides the trailing comma below.
		for(; wkCount < syCount; wkCount++) {
			if(wkStrSet[wkCount] == null) {break;}
			if(wkStrSet[wkCount] == string.Empty) {break;}
			if(wkRet != string.Empty) { wkRet = wkRet + ","; }
			wkRet = wkRet + wkStrSet[wkCount];
		}
		// An odd number of entries gets one extra trailing comma. For example, three entries give
		// "a,b,c,".
		if(wkCount % 2 == 1) { wkRet = wkRet + ","; }
		return wkRet;
	}
	/// <summary>
	/// Filters a list built by UseMagicStr, keeping entries whose first four characters parse to an
	/// action ID whose inBattle in UDB05Action is 1. Empty parts, such as the one produced by the
	/// padding comma, are skipped. Example: "0012H---,0040----," with only action 12 usable in
	/// battle gives "0012H---,".
	/// </summary>
	public static string UseMagicStrAss (string optStr) {
		string retStr = string.Empty;
		string [] splitwk = optStr.Split(new Char[]{','});
		short wkLength = (short)splitwk.Length;
		for(short ii=0; ii < wkLength; ii++) {
			if(splitwk[ii] == string.Empty) {continue;}
			if(splitwk[ii] == null) {continue;}
			// Every entry is expected to start with four digits, as UseMagicStr produces, and the
			// parsed ID must exist in UDB05Action.
			short cAcID = short.Parse(splitwk[ii].Substring(0, 4));
			short wVP = (short)Array.IndexOf(UDB.UDB05Action.ID, cAcID);
			if(UDB.UDB05Action.inBattle[wVP] != 1) {continue;}
			if(retStr != string.Empty) {retStr = retStr + ",";}
			retStr = retStr + splitwk[ii];
		}
		string[] splitwkRet = retStr.Split(new Char[]{','});
		short wkLengthRet = (short)splitwkRet.Length;
		// The kept list is re-split to count it, and gets one trailing comma when the count is
		// odd. When nothing is kept, splitting the empty string still gives one part, so the
		// result is a single comma.
		if(wkLengthRet % 2 == 1) {retStr = retStr + ",";}
		return retStr;
	}

	/// <summary>
	/// Returns 1 when character column CPcID (1-40) holds a positive value for action CAcID in
	/// CDB03Action, and 2 when it holds -1 or less. It returns 0 when the value is 0, when the
	/// action is not in the table, or when CPcID is outside 1-40. The codes match the '-' and 'X'
	/// tails of UseMagicStr.
	/// </summary>
	public static short UseMagicCheck (short CPcID, short CAcID) {
		short wkRet = 0;
		// A missing action gives -1 from IndexOf and returns 0 before any column is indexed.
		short ActPs = (short)Array.IndexOf(CDB.CDB03Action.ActID, CAcID);
		if(ActPs <= -1) { return wkRet; }
		switch (CPcID) {
		case 1:
			if(CDB.CDB03Action.PC01[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC01[ActPs] <= -1) {wkRet = 2; }
			break;
		case 2:
			if(CDB.CDB03Action.PC02[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC02[ActPs] <= -1) {wkRet = 2; }
			break;
		case 3:
			if(CDB.CDB03Action.PC03[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC03[ActPs] <= -1) {wkRet = 2; }
			break;
		case 4:
			if(CDB.CDB03Action.PC04[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC04[ActPs] <= -1) {wkRet = 2; }
			break;
		case 5:
			if(CDB.CDB03Action.PC05[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC05[ActPs] <= -1) {wkRet = 2; }
			break;
		case 6:
			if(CDB.CDB03Action.PC06[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC06[ActPs] <= -1) {wkRet = 2; }
			break;
		case 7:
			if(CDB.CDB03Action.PC07[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC07[ActPs] <= -1) {wkRet = 2; }
			break;
		case 8:
			if(CDB.CDB03Action.PC08[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC08[ActPs] <= -1) {wkRet = 2; }
			break;
		case 9:
			if(CDB.CDB03Action.PC09[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC09[ActPs] <= -1) {wkRet = 2; }
			break;
		case 10:
			if(CDB.CDB03Action.PC10[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC10[ActPs] <= -1) {wkRet = 2; }
			break;
		case 11:
			if(CDB.CDB03Action.PC11[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC11[ActPs] <= -1) {wkRet = 2; }
			break;
		case 12:
			if(CDB.CDB03Action.PC12[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC12[ActPs] <= -1) {wkRet = 2; }
			break;
		case 13:
			if(CDB.CDB03Action.PC13[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC13[ActPs] <= -1) {wkRet = 2; }
			break;
		case 14:
			if(CDB.CDB03Action.PC14[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC14[ActPs] <= -1) {wkRet = 2; }
			break;
		case 15:
			if(CDB.CDB03Action.PC15[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC15[ActPs] <= -1) {wkRet = 2; }
			break;
		case 16:
			if(CDB.CDB03Action.PC16[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC16[ActPs] <= -1) {wkRet = 2; }
			break;
		case 17:
			if(CDB.CDB03Action.PC17[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC17[ActPs] <= -1) {wkRet = 2; }
			break;
		case 18:
			if(CDB.CDB03Action.PC18[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC18[ActPs] <= -1) {wkRet = 2; }
			break;
		case 19:
			if(CDB.CDB03Action.PC19[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC19[ActPs] <= -1) {wkRet = 2; }
			break;
		case 20:
			if(CDB.CDB03Action.PC20[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC20[ActPs] <= -1) {wkRet = 2; }
			break;
		case 21:
			if(CDB.CDB03Action.PC21[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC21[ActPs] <= -1) {wkRet = 2; }
			break;
		case 22:
			if(CDB.CDB03Action.PC22[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC22[ActPs] <= -1) {wkRet = 2; }
			break;
		case 23:
			if(CDB.CDB03Action.PC23[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC23[ActPs] <= -1) {wkRet = 2; }
			break;
		case 24:
			if(CDB.CDB03Action.PC24[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC24[ActPs] <= -1) {wkRet = 2; }
			break;
		case 25:
			if(CDB.CDB03Action.PC25[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC25[ActPs] <= -1) {wkRet = 2; }
			break;
		case 26:
			if(CDB.CDB03Action.PC26[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC26[ActPs] <= -1) {wkRet = 2; }
			break;
		case 27:
			if(CDB.CDB03Action.PC27[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC27[ActPs] <= -1) {wkRet = 2; }
			break;
		case 28:
			if(CDB.CDB03Action.PC28[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC28[ActPs] <= -1) {wkRet = 2; }
			break;
		case 29:
			if(CDB.CDB03Action.PC29[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC29[ActPs] <= -1) {wkRet = 2; }
			break;
		case 30:
			if(CDB.CDB03Action.PC30[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC30[ActPs] <= -1) {wkRet = 2; }
			break;
		case 31:
			if(CDB.CDB03Action.PC31[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC31[ActPs] <= -1) {wkRet = 2; }
			break;
		case 32:
			if(CDB.CDB03Action.PC32[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC32[ActPs] <= -1) {wkRet = 2; }
			break;
		case 33:
			if(CDB.CDB03Action.PC33[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC33[ActPs] <= -1) {wkRet = 2; }
			break;
		case 34:
			if(CDB.CDB03Action.PC34[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC34[ActPs] <= -1) {wkRet = 2; }
			break;
		case 35:
			if(CDB.CDB03Action.PC35[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC35[ActPs] <= -1) {wkRet = 2; }
			break;
		case 36:
			if(CDB.CDB03Action.PC36[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC36[ActPs] <= -1) {wkRet = 2; }
			break;
		case 37:
			if(CDB.CDB03Action.PC37[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC37[ActPs] <= -1) {wkRet = 2; }
			break;
		case 38:
			if(CDB.CDB03Action.PC38[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC38[ActPs] <= -1) {wkRet = 2; }
			break;
		case 39:
			if(CDB.CDB03Action.PC39[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC39[ActPs] <= -1) {wkRet = 2; }
			break;
		case 40:
			if(CDB.CDB03Action.PC40[ActPs] > 0) {wkRet = 1; }
			if(CDB.CDB03Action.PC40[ActPs] <= -1) {wkRet = 2; }
			break;
		}
		return wkRet;
	}

	/// <summary>
	/// Joins the SKID of every CDB04Skill row where the character's column PCnn is positive. Each
	/// hit is appended with its own comma, the final comma is removed, and one is added back when
	/// the number of hits is odd. Example: hits 3, 8 and 11 give "3,8,11,", and hits 3 and 8 give
	/// "3,8".
	/// </summary>
	public static string UseSkillStr (short PCID) {
		short syCount = (short)CDB.CDB04Skill.SKID.Length;
		//ここは番号順でいいです。
		string wkRet = string.Empty;
		string ws    = string.Empty;
		short bBol = 0;
		for(short ii=0; ii < syCount; ii++) {
			ws = string.Empty;
			// The first SKID of 0 or below ends the scan. A PCID outside 1-40 matches no case and
			// leaves every ws empty.
			if(CDB.CDB04Skill.SKID[ii] <= 0) {break;}
			switch (PCID) {
			case 1:
				if(CDB.CDB04Skill.PC01[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 2:
				if(CDB.CDB04Skill.PC02[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 3:
				if(CDB.CDB04Skill.PC03[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 4:
				if(CDB.CDB04Skill.PC04[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 5:
				if(CDB.CDB04Skill.PC05[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 6:
				if(CDB.CDB04Skill.PC06[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 7:
				if(CDB.CDB04Skill.PC07[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 8:
				if(CDB.CDB04Skill.PC08[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 9:
				if(CDB.CDB04Skill.PC09[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 10:
				if(CDB.CDB04Skill.PC10[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 11:
				if(CDB.CDB04Skill.PC11[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 12:
				if(CDB.CDB04Skill.PC12[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 13:
				if(CDB.CDB04Skill.PC13[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 14:
				if(CDB.CDB04Skill.PC14[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 15:
				if(CDB.CDB04Skill.PC15[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 16:
				if(CDB.CDB04Skill.PC16[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 17:
				if(CDB.CDB04Skill.PC17[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 18:
				if(CDB.CDB04Skill.PC18[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 19:
				if(CDB.CDB04Skill.PC19[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 20:
				if(CDB.CDB04Skill.PC20[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 21:
				if(CDB.CDB04Skill.PC21[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 22:
				if(CDB.CDB04Skill.PC22[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 23:
				if(CDB.CDB04Skill.PC23[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 24:
				if(CDB.CDB04Skill.PC24[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 25:
				if(CDB.CDB04Skill.PC25[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 26:
				if(CDB.CDB04Skill.PC26[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 27:
				if(CDB.CDB04Skill.PC27[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 28:
				if(CDB.CDB04Skill.PC28[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 29:
				if(CDB.CDB04Skill.PC29[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 30:
				if(CDB.CDB04Skill.PC30[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 31:
				if(CDB.CDB04Skill.PC31[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 32:
				if(CDB.CDB04Skill.PC32[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 33:
				if(CDB.CDB04Skill.PC33[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 34:
				if(CDB.CDB04Skill.PC34[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 35:
				if(CDB.CDB04Skill.PC35[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 36:
				if(CDB.CDB04Skill.PC36[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 37:
				if(CDB.CDB04Skill.PC37[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 38:
				if(CDB.CDB04Skill.PC38[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 39:
				if(CDB.CDB04Skill.PC39[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			case 40:
				if(CDB.CDB04Skill.PC40[ii] > 0) {ws = CDB.CDB04Skill.SKID[ii] + ","; }
				break;
			}
			// ws is reset at the top of each pass, so only this row's hit, if any, is appended.
			// bBol counts the hits.
			wkRet = wkRet + ws;
			if(ws != string.Empty) {
				bBol++;
			}
		}
		int ldnum = wkRet.Length;
		if(ldnum >= 1) {
			// Removes the comma that follows the last hit. With no hits the string is empty and is
			// left unchanged.
			wkRet = wkRet.Substring(0, (int)(ldnum - 1));
		}
		if(bBol % 2 == 1) { wkRet = wkRet + ","; }
		return wkRet;
	}

	// PCID .. -1 = 商店, -2 = 倉庫,  SjPs = 所持ポジ,
	public static string HaveItem0(short PCID, short SjPs) {
		// Builds a display name of exactly 14 characters for the entry at SjPs. For PCID 1 or more
		// the entry is the owned-item row with that owner and Pos. For -2 it is the CDB12Souko row
		// whose sID is SjPs. Any other PCID, including -1, finds nothing and returns an empty
		// string.
		short syCount = (short)CDB.CDB02SyojiItem.ID.Length;
		string wkRet = string.Empty;
		string wkStr = string.Empty;
		string wOptStr = string.Empty;
		short wItID = 0;
		short wJyoutai = 0;
		short wSoubi = 0;
		short wJubaku = 0;
		short wItPos = 0;
		short wSeisei = 0;

		// For an owned item, SjPs is matched against Pos, the slot position within that owner's
		// items.
		if(PCID >= 1) {
			for(short ii=0; ii <  syCount; ii++) {
				if(CDB.CDB02SyojiItem.ID[ii] <= 0) { break; }
				// The first row with a matching owner and Pos wins. The scan ends at the first row
				// whose owner ID is 0 or below.
				if(CDB.CDB02SyojiItem.ID[ii] == PCID && CDB.CDB02SyojiItem.Pos[ii] == SjPs) {
					wItID = CDB.CDB02SyojiItem.ItemID[ii];
					wJyoutai = CDB.CDB02SyojiItem.Siki[ii];
					wSoubi = CDB.CDB02SyojiItem.Soubi[ii];
					wSeisei = CDB.CDB02SyojiItem.SeiNow[ii];
					wOptStr = CDB.CDB02SyojiItem.UseName[ii];
					break;
				}
			}
		}
		if(PCID == -2) {
			// The -2 path takes SjPs as an sID, which must exist in CDB12Souko. This path never
			// sets wSoubi, so storage entries always get the unequipped prefix.
			wItPos = (short)Array.IndexOf(CDB.CDB12Souko.sID, SjPs);
			wItID = CDB.CDB12Souko.sItID[wItPos];
			wJyoutai = CDB.CDB12Souko.Siki[wItPos];
			wSeisei = CDB.CDB12Souko.SeiNow[wItPos];
			wOptStr = CDB.CDB12Souko.UseName[wItPos];
		}
		// Siki 0 selects FName and Siki 1 selects KName in each catalogue. Any other Siki leaves
		// wkStr empty unless a UseName is set.
		if(wItID >= 2000 && wItID <= 2999) {	//武器DB
			wItPos = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)wItID);
			if(wJyoutai == 0) { wkStr = UDB.UDB06Buki.FName[wItPos]; }
			if(wJyoutai == 1) { wkStr = UDB.UDB06Buki.KName[wItPos]; }
			// A non-empty UseName replaces the catalogue name entirely.
			if(wOptStr != null && wOptStr != string.Empty) { wkStr = wOptStr; }
			// Jubaku matters only for an equipped weapon or armour entry, and only to choose the
			// prefix below.
			if(wSoubi == 1 && UDB.UDB06Buki.Jubaku[wItPos] > 0) { wJubaku = (short)UDB.UDB06Buki.Jubaku[wItPos];}
		}
		if(wItID >= 3000 && wItID <= 3999) {	//防具DB
			wItPos = (short)Array.IndexOf(UDB.UDB07Bougu.ID, (int)wItID);
			if(wJyoutai == 0) { wkStr = UDB.UDB07Bougu.FName[wItPos]; }
			if(wJyoutai == 1) { wkStr = UDB.UDB07Bougu.KName[wItPos]; }
			if(wOptStr != null && wOptStr != string.Empty) { wkStr = wOptStr; }
			if(wSoubi == 1 && UDB.UDB07Bougu.Jubaku[wItPos] > 0) { wJubaku = (short)UDB.UDB07Bougu.Jubaku[wItPos];}
		}
		if(wItID >= 4000 && wItID <= 4999) {	//素材DB
			wItPos = (short)Array.IndexOf(UDB.UDB08Sozai.ID, (int)wItID);
			if(wJyoutai == 0) { wkStr = UDB.UDB08Sozai.FName[wItPos]; }
			if(wJyoutai == 1) { wkStr = UDB.UDB08Sozai.KName[wItPos]; }
			if(wOptStr != null && wOptStr != string.Empty) { wkStr = wOptStr; }
		}
		if(wItID >= 5000 && wItID <= 5999) {	//呪文書DB
			wItPos = (short)Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)wItID);
			if(wJyoutai == 0) { wkStr = UDB.UDB09Jumonsyo.FName[wItPos]; }
			if(wJyoutai == 1) { wkStr = UDB.UDB09Jumonsyo.KName[wItPos]; }
			if(wOptStr != null && wOptStr != string.Empty) { wkStr = wOptStr; }
		}
		if(wItID >= 6000 && wItID <= 6999) {	//道具DB
			wItPos = (short)Array.IndexOf(UDB.UDB10Item.ID, (int)wItID);
			if(wJyoutai == 0) { wkStr = UDB.UDB10Item.FName[wItPos]; }
			if(wJyoutai == 1) { wkStr = UDB.UDB10Item.KName[wItPos]; }
			if(wOptStr != null && wOptStr != string.Empty) { wkStr = wOptStr; }
		}
		if(wkStr != string.Empty) {
			// The prefix is 'Ｃ' for an equipped item whose catalogue Jubaku is above 0, 'Ｅ' for
			// any other equipped item, and a full-width space when not equipped.
			if(wJubaku != 0 && wSoubi == 1) { wkStr = "Ｃ" + wkStr; }
			if(wJubaku == 0 && wSoubi == 1) { wkStr = "Ｅ" + wkStr; }
			if(wSoubi == 0) { wkStr = "　" + wkStr; }
			// SeiNow is shown only for Siki 1. A value of 3 adds a full-width plus and "3", -2
			// adds "-2" through the number's own sign, and 0 adds nothing.
			if(wSeisei > 0 && wJyoutai == 1) { wkStr = wkStr + "＋" + wSeisei; }
			if(wSeisei < 0 && wJyoutai == 1) { wkStr = wkStr + wSeisei; }
			// CMoji.HenMoji runs on the prefixed name before the '＃' marker and the padding are
			// added, so neither of those passes through it.
			wkStr = CMoji.HenMoji(wkStr);
			if(wOptStr != null && wOptStr != string.Empty) { wkStr = wkStr + "＃"; }
			// A run of full-width spaces is appended, then Substring(0, 14) cuts the result. A
			// short name is therefore padded and a long one truncated, so the '＃' of a long custom
			// name can be cut off.
			wkStr = wkStr + "　　　　　　　　　　　　　　";
			wkRet = wkStr.Substring(0, 14);
		}
		return wkRet;
	}
	/// <summary>
	/// Returns nine comma-separated fields for one item: item ID, Siki, Soubi, a bracketed
	/// category, a bracketed text built from Hty values, a price right-aligned before 'Ｇ', a stock
	/// phrase, the name, and UseName. Fields stay at their defaults unless the item is treated as
	/// Siki 1. A comma inside a name or UseName would add extra fields when the result is split.
	/// </summary>
	public static string HaveItem1(short PCID, short SjPs) {		//Item名称描画用 50pt
		short syCount = (short)CDB.CDB02SyojiItem.ID.Length;
		short wItID = 0;
		short wPos = 0;
		short wDis = 0;
		short wJyoutai = 0;
		short wSoubi = 0;
		short wDisp = 0;
		short wZai = 0;
		string wkTokusei = "（不明）";
		string wkSinri = "（不明）";
		string wkkakaku = "（不明）";
		string wkZaiko = string.Empty;
		string wkStr = string.Empty;
		string wOptStr = string.Empty;
		if(PCID >= 1) {
			for(short ii=0; ii <  syCount; ii++) {
				if(CDB.CDB02SyojiItem.ID[ii] <= 0) { break; }
				if(CDB.CDB02SyojiItem.ID[ii] == PCID && CDB.CDB02SyojiItem.Pos[ii] == SjPs) {
					wItID = CDB.CDB02SyojiItem.ItemID[ii];
					wJyoutai = CDB.CDB02SyojiItem.Siki[ii];
					wSoubi = CDB.CDB02SyojiItem.Soubi[ii];
					wOptStr = CDB.CDB02SyojiItem.UseName[ii];
					break;
				}
			}
			// An owned lookup that finds no row returns an empty string at once.
			if(wItID == 0) { return string.Empty; }
		}
		// The shop path takes SjPs as the item ID itself, not as a position. It sets Siki to 1, so
		// the bracketed details are always filled for shop items. The stock row is found through
		// CDB10Zaiko.ItemID.
		if(PCID == -1) {
			wItID = SjPs;
			wJyoutai = 1;
			wPos = (short)Array.IndexOf(CDB.CDB10Zaiko.ItemID, wItID);
			wZai = CDB.CDB10Zaiko.Zai[wPos];
			// Stock of 0 or less, 1, 2-4, 5-10 and 11-100 each get a fixed phrase. Stock above 100
			// leaves the phrase empty.
			if(wZai <= 0) 								{wkZaiko = "　　品切れ中　";}
			if(wZai == 1) 								{wkZaiko = "　　一品モノ！";}
			if(wZai >= 2 && wZai <= 4) 					{wkZaiko = "　　残りわずか";}
			if(wZai >= 5 && wZai <= 10) 				{wkZaiko = "　　在庫少量　";}
			if(wZai >= 11 && wZai <= 100) 				{wkZaiko = "　　在庫豊富　";}
		}
		// For storage, an unknown sID returns an empty string. Only the storage and shop paths
		// leave Soubi at 0.
		if(PCID == -2) {
			wPos = (short)Array.IndexOf(CDB.CDB12Souko.sID, SjPs);
			if(wPos == -1) {return string.Empty;}
			wItID = CDB.CDB12Souko.sItID[wPos];
			wJyoutai = CDB.CDB12Souko.Siki[wPos];
		}
		// wDisp records which catalogue matched, from 1 to 5, so the branch below can read the
		// same table at wPos.
		if(wItID >= 2000 && wItID <= 2999) {	//武器DB
			wPos = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)wItID);
			wkStr = UDB.UDB06Buki.FName[wPos];
			wDisp = 1;
		}
		if(wItID >= 3000 && wItID <= 3999) {	//防具DB
			wPos = (short)Array.IndexOf(UDB.UDB07Bougu.ID, (int)wItID);
			wkStr = UDB.UDB07Bougu.FName[wPos];
			wDisp = 2;
		}
		if(wItID >= 4000 && wItID <= 4999) {	//素材DB
			wPos = (short)Array.IndexOf(UDB.UDB08Sozai.ID, (int)wItID);
			wkStr = UDB.UDB08Sozai.FName[wPos];
			wDisp = 3;
		}
		if(wItID >= 5000 && wItID <= 5999) {	//呪文書DB
			// For 5000-5999, wDis locates the linked UDB05Action row, which supplies the Hty
			// values for the bracketed text.
			wDis = (short)Array.IndexOf(UDB.UDB05Action.ItemID, (int)wItID);
			wPos = (short)Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)wItID);
			wkStr = UDB.UDB09Jumonsyo.FName[wPos];
			wDisp = 4;
		}
		if(wItID >= 6000 && wItID <= 6999) {	//道具DB
			wPos = (short)Array.IndexOf(UDB.UDB10Item.ID, (int)wItID);
			wkStr = UDB.UDB10Item.FName[wPos];
			wDisp = 5;
		}
		// Unidentified items keep the "（不明）" placeholders and their FName.
		if(wJyoutai == 1) {
			// ItemBunrui's trailing comma guarantees that splitwork[1] exists. When that second
			// field is empty, only the first part is bracketed.
			string[] splitwork = ItemBunrui(wItID).Split(new Char[]{','});
			if(wDisp == 3) {
				// Items from UDB08Sozai get a fixed prefix on the first part, since ItemBunrui
				// gives them a kind-9 name.
				splitwork[0] = "素材・" + splitwork[0];
			}
			if(splitwork[1] != string.Empty) { wkTokusei = "（" + splitwork[0] + "・" + splitwork[1] + "）";}
			if(splitwork[1] == string.Empty) { wkTokusei = "（" + splitwork[0] + "）";}

			// Items from UDB06Buki and UDB07Bougu show their HtyPow and HtyDex. UDB08Sozai and
			// UDB10Item items show fixed zeros.
			if(wDisp == 1) {
				wkSinri = "（筋力：" + UDB.UDB06Buki.HtyPow[wPos] +"　器用さ："+ UDB.UDB06Buki.HtyDex[wPos] + "）";}
			if(wDisp == 2) {
				wkSinri = "（筋力：" + UDB.UDB07Bougu.HtyPow[wPos] +"　器用さ："+ UDB.UDB07Bougu.HtyDex[wPos] + "）";}
			if(wDisp == 3) {
				wkSinri = "（筋力：0　器用さ：0）";}
			if(wDisp == 5) {
				wkSinri = "（筋力：0　器用さ：0）";}
			if(wDisp == 4) {
				// Items from UDB09Jumonsyo always show HtyInt. HtyMap, HtyFai, HtySpp and HtyMen
				// are appended only when positive, in that order.
				short wkInt = (short)UDB.UDB05Action.HtyInt[wDis];
				short wkMap = (short)UDB.UDB05Action.HtyMap[wDis];
				short wkFai = (short)UDB.UDB05Action.HtyFai[wDis];
				short wkSpp = (short)UDB.UDB05Action.HtySpp[wDis];
				short wkMen = (short)UDB.UDB05Action.HtyMen[wDis];
				wkSinri = "（知力：" + wkInt;
				if(wkMap > 0) { wkSinri = wkSinri + "　魔力：" + wkMap + "）"; }
				if(wkFai > 0) { wkSinri = wkSinri + "　信仰心：" + wkFai + "）"; }
				if(wkSpp > 0) { wkSinri = wkSinri + "　精霊力：" + wkSpp + "）"; }
				if(wkMen > 0) { wkSinri = wkSinri + "　精神力：" + wkMen + "）"; }
			}
			if(wDisp == 1) { wkkakaku = ""+UDB.UDB06Buki.Kakaku[wPos]; }
			if(wDisp == 2) { wkkakaku = ""+UDB.UDB07Bougu.Kakaku[wPos]; }
			if(wDisp == 3) { wkkakaku = ""+UDB.UDB08Sozai.Kakaku[wPos]; }
			if(wDisp == 4) { wkkakaku = ""+UDB.UDB09Jumonsyo.Kakaku[wPos]; }
			if(wDisp == 5) { wkkakaku = ""+UDB.UDB10Item.Kakaku[wPos]; }
			// The price is right-aligned to six characters before 'Ｇ'. For example, 250 has length
			// 3 and gets three spaces. Prices of seven or more characters get neither padding nor
			// 'Ｇ'.
			short wlength = (short)wkkakaku.Length;
			if(wlength == 1) { wkkakaku = "     " + wkkakaku + "Ｇ"; }
			if(wlength == 2) { wkkakaku = "    " + wkkakaku + "Ｇ"; }
			if(wlength == 3) { wkkakaku = "   " + wkkakaku + "Ｇ"; }
			if(wlength == 4) { wkkakaku = "  " + wkkakaku + "Ｇ"; }
			if(wlength == 5) { wkkakaku = " " + wkkakaku + "Ｇ"; }
			if(wlength == 6) { wkkakaku = "" + wkkakaku + "Ｇ"; }
			// KName replaces the FName chosen above only in this Siki 1 branch.
			if(wDisp == 1) { wkStr = UDB.UDB06Buki.KName[wPos]; }
			if(wDisp == 2) { wkStr = UDB.UDB07Bougu.KName[wPos]; }
			if(wDisp == 3) { wkStr = UDB.UDB08Sozai.KName[wPos]; }
			if(wDisp == 4) { wkStr = UDB.UDB09Jumonsyo.KName[wPos]; }
			if(wDisp == 5) { wkStr = UDB.UDB10Item.KName[wPos]; }
		}
		// Field order is ID, Siki, Soubi, category, Hty text, price, stock phrase, name, UseName.
		// For non-shop items the stock phrase is empty.
		return wItID + "," + wJyoutai + "," + wSoubi + "," + wkTokusei + "," + wkSinri + "," + wkkakaku +
				"," + wkZaiko + "," + wkStr + "," + wOptStr;
	}
	/// <summary>
	/// Counts PCID's owned rows and formats the count. With optSW other than 2 or 3 the result is
	/// "count,padded count". With 2, the character's GP is appended, right-aligned. With 3, the
	/// whole result is replaced by a three-line text of the total, the Siki 1 count and the Siki 0
	/// count.
	/// </summary>
	public static string HaveItem2(short PCID, short optSW) {		//Item名称描画用 31pt
		short syCount = (short)CDB.CDB02SyojiItem.ID.Length;
		short wCountItem = 0;
		short wCountKakutei = 0;
		short wCountunaku = 0;
		string wkRet = string.Empty;
		for(short ii=0; ii <  syCount; ii++) {
			// The first owned row whose owner ID is 0 or below ends the count.
			if(CDB.CDB02SyojiItem.ID[ii] <= 0) { break; }
			if(CDB.CDB02SyojiItem.ID[ii] == PCID) {
				wCountItem ++;
				if(CDB.CDB02SyojiItem.Siki[ii] == 1) { wCountKakutei++; }
				if(CDB.CDB02SyojiItem.Siki[ii] == 0) { wCountunaku++; }
			}
		}
		// The count is padded to a fixed width only for 0-9 (four spaces) and exactly 10 (three
		// spaces). For example, 7 gives "7,    （7）", while 12 gives "12," with nothing after the
		// comma.
		if(wCountItem < 10) {wkRet = "    （" + wCountItem +"）";}
		if(wCountItem == 10) {wkRet = "   （" + wCountItem +"）";}
		wkRet = wCountItem + "," + wkRet;
		if(optSW == 2) {
			short wPs = (short)Array.IndexOf(CDB.CDB01PC.ID, PCID);
			// GP is right-aligned to eight characters before 'Ｇ'. For example, 1500 gets four
			// spaces. Nine or more characters get neither padding nor 'Ｇ'. PCID must exist in
			// CDB01PC.
			string wkStr = "" + CDB.CDB01PC.GP[wPs];
			if(wkStr.Length == 8) {wkStr = ""+ wkStr + "Ｇ";}
			if(wkStr.Length == 7) {wkStr = " "+ wkStr + "Ｇ";}
			if(wkStr.Length == 6) {wkStr = "  "+ wkStr + "Ｇ";}
			if(wkStr.Length == 5) {wkStr = "   "+ wkStr + "Ｇ";}
			if(wkStr.Length == 4) {wkStr = "    "+ wkStr + "Ｇ";}
			if(wkStr.Length == 3) {wkStr = "     "+ wkStr + "Ｇ";}
			if(wkStr.Length == 2) {wkStr = "      "+ wkStr + "Ｇ";}
			if(wkStr.Length == 1) {wkStr = "       "+ wkStr + "Ｇ";}

			wkRet  = wkRet + "," + wkStr;
		}
		// The text is rebuilt from scratch, so the leading count field is not part of this form.
		// Counts below 10 get one space before them so that one-digit and two-digit counts line
		// up.
		if(optSW == 3) {		//アイテム詳細画面
			if(wCountItem < 10) {wkRet = "    （" + wCountItem +"）" + '\n' +
										"　　　　確定道具数　:";}
			if(wCountItem == 10) {wkRet = "   （" + wCountItem +"）" + '\n' +
										"　　　　確定道具数　:";}
			if(wCountKakutei < 10) {wkRet = wkRet + " " + wCountKakutei + '\n' +
								"　　　　不確定道具数:";}
			if(wCountKakutei == 10) {wkRet = wkRet + wCountKakutei + '\n' +
								"　　　　不確定道具数:";}
			if(wCountunaku < 10) {wkRet = wkRet + " " + wCountunaku;}
			if(wCountunaku == 10) {wkRet = wkRet + wCountunaku;}
		}
		return wkRet;
	}
	/// <summary>
	/// Finds PCID's first owned row holding ItemID with Siki 1, scanning until the first empty
	/// owner ID. It returns "1,Pos,row index", or "0,0,0" when no such row exists.
	/// </summary>
	public static string HaveItem3(short PCID, short ItemID) {		//ＰＣ装備アイテムのすり替え
		short syCount = (short)CDB.CDB02SyojiItem.ID.Length;
		short wkBol = 0;
		short wkPos = 0;
		short wkItPs= 0;
		for(short ii=0; ii <  syCount; ii++) {
			if(CDB.CDB02SyojiItem.ID[ii] <= 0) { break; }
			// Pos is the slot position within the owner's items, and wkItPs is the absolute row in
			// CDB02SyojiItem. Callers get both.
			if(CDB.CDB02SyojiItem.ID[ii] == PCID && CDB.CDB02SyojiItem.ItemID[ii] == ItemID && CDB.CDB02SyojiItem.Siki[ii] == 1) {
				wkBol = 1;
				wkPos = CDB.CDB02SyojiItem.Pos[ii];
				wkItPs= ii;
				break;
			}
		}
		return wkBol + "," + wkPos + "," + wkItPs;
	}
	/// <summary>
	/// Looks in the current party for a member holding wItID with Siki 1. It returns
	/// "1,name,itemName" for the first such member in slot order, otherwise "0,,itemName". itemName
	/// is the catalogue KName, replaced by the holder's UseName when one is set.
	/// </summary>
	public static string HaveItem4(short wItID) {	//他　使用者取得
		short syCount = (short)CDB.CDB02SyojiItem.ID.Length;
		short pTyID = CDB.CDB50ETC.SW[3];
		// SW[3] must name an existing party, because sPs indexes the party slot arrays directly.
		short sPs = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, pTyID);
		short wkBol = 0;
		//items
		short itKubun = -1;
		string cParty = string.Empty;
		string mMei = string.Empty;
		string wkRet = string.Empty;
		// The ID range picks the catalogue. An ID outside 2000-6999 leaves mMei empty.
		if (wItID >= 2000 && wItID <= 2999) { //buki
			itKubun = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)wItID);
			mMei = UDB.UDB06Buki.KName[itKubun];
		}
		if (wItID >= 3000 && wItID <= 3999) { //bougu
			itKubun = (short)Array.IndexOf(UDB.UDB07Bougu.ID, (int)wItID);
			mMei = UDB.UDB07Bougu.KName[itKubun];
		}
		if (wItID >= 4000 && wItID <= 4999) { //sozai
			itKubun = (short)Array.IndexOf(UDB.UDB08Sozai.ID, (int)wItID);
			mMei = UDB.UDB08Sozai.KName[itKubun];
		}
		if (wItID >= 5000 && wItID <= 5999) { //jumonsyo
			itKubun = (short)Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)wItID);
			mMei = UDB.UDB09Jumonsyo.KName[itKubun];
		}
		if (wItID >= 6000 && wItID <= 6999) { //item
			itKubun = (short)Array.IndexOf(UDB.UDB10Item.ID, (int)wItID);
			mMei = UDB.UDB10Item.KName[itKubun];
		}
		// Slots are tried in order PC01 to PC06, and the loop stops at the first member holding
		// the item.
		for(short ii=0; ii < 6; ii++) {
			short pcID = 0;
			short pcPos = -1;
			if(ii == 0) { pcID = CDB.CDB05Syozoku.PC01[sPs]; }
			if(ii == 1) { pcID = CDB.CDB05Syozoku.PC02[sPs]; }
			if(ii == 2) { pcID = CDB.CDB05Syozoku.PC03[sPs]; }
			if(ii == 3) { pcID = CDB.CDB05Syozoku.PC04[sPs]; }
			if(ii == 4) { pcID = CDB.CDB05Syozoku.PC05[sPs]; }
			if(ii == 5) { pcID = CDB.CDB05Syozoku.PC06[sPs]; }
			pcPos = (short)Array.IndexOf(CDB.CDB01PC.ID, pcID);
			// A slot whose ID is not found in CDB01PC is skipped.
			if(pcPos <= -1) { continue; }
			for(short jj=0; jj < syCount; jj++) {		//ITEM処理
				// This inner scan does not stop at empty rows. It takes the member's first
				// matching row, and that row's UseName, if set, replaces the catalogue name.
				if(CDB.CDB02SyojiItem.ID[jj] == pcID && CDB.CDB02SyojiItem.ItemID[jj] == wItID && CDB.CDB02SyojiItem.Siki[jj] == 1) {
					if(CDB.CDB02SyojiItem.UseName[jj] != string.Empty && CDB.CDB02SyojiItem.UseName[jj] != null) { mMei = CDB.CDB02SyojiItem.UseName[jj]; }
					wkBol = 1;
					break;
				}
			}
			// The holder's Name goes into the second field. With no holder the field stays empty,
			// but the item name is still returned.
			if(wkBol == 1) {
				cParty = CDB.CDB01PC.Name[pcPos];
				break;
			}
		}
		// The char separators are added to strings, so the result reads as "flag,name,itemName".
		wkRet = "" + wkBol + ',' + cParty + ',' + mMei;
		return wkRet;
	}

	/// <summary>
	/// Right-aligns the character's EP to eight characters with leading spaces. For example, 4521
	/// becomes four spaces followed by 4521. Values of nine or more characters are returned
	/// unchanged.
	/// </summary>
	public static string GetExpStr (short PCID) {
		short wkCpPos = (short)Array.IndexOf(CDB.CDB01PC.ID, PCID);
		string wkRetStr = "" + CDB.CDB01PC.EP[wkCpPos];
		if(wkRetStr.Length == 8) { wkRetStr = "" + wkRetStr; }
		if(wkRetStr.Length == 7) { wkRetStr = " " + wkRetStr; }
		if(wkRetStr.Length == 6) { wkRetStr = "  " + wkRetStr; }
		if(wkRetStr.Length == 5) { wkRetStr = "   " + wkRetStr; }
		if(wkRetStr.Length == 4) { wkRetStr = "    " + wkRetStr; }
		if(wkRetStr.Length == 3) { wkRetStr = "     " + wkRetStr; }
		if(wkRetStr.Length == 2) { wkRetStr = "      " + wkRetStr; }
		if(wkRetStr.Length == 1) { wkRetStr = "       " + wkRetStr; }

		return wkRetStr;
	}

	/// <summary>
	/// Builds a short profile from a level part and, for Seikak 1, 2 or 3, the letter G, N or E
	/// followed by the Ryaku abbreviations of the character's SzkCD and ClsCD. OptSW 1 puts "Lv"
	/// and the level first, padded to seven characters. OptSW 0 wraps the profile as "Lv" + level +
	/// "-" + profile plus trailing spaces. OptSW 2 has no level part and adds one space.
	/// </summary>
	public static string PcSzkClsStr(short sPcID, short OptSW) {
		string wkRetStr = string.Empty;
		short wkCpPos = (short)Array.IndexOf(CDB.CDB01PC.ID, sPcID);
		short wkLev  = (short)CDB.CDB01PC.Lv[wkCpPos];
		short wkSzkID = CDB.CDB01PC.SzkCD[wkCpPos];
		short wkSzkID2 = (short)Array.IndexOf(UDB.UDB01Szk.ID, (int)wkSzkID);
		short wkClsID = CDB.CDB01PC.ClsCD[wkCpPos];
		short wkClsID2 = (short)Array.IndexOf(UDB.UDB02Class.ID, (int)wkClsID);
		short wkSeika = CDB.CDB01PC.Seikak[wkCpPos];
		// Levels of five or more digits are shown as 9999. For example, "Lv12" gets three spaces,
		// so the level part is always seven characters.
		if(OptSW == 1 && ("" + wkLev).Length >= 5) { wkRetStr = "Lv9999 "; }
		if(OptSW == 1 && (""+ wkLev).Length == 4)   { wkRetStr = "Lv"+ wkLev +" "; }
		if(OptSW == 1 && (""+ wkLev).Length == 3)   { wkRetStr = "Lv"+ wkLev +"  "; }
		if(OptSW == 1 && (""+ wkLev).Length == 2)   { wkRetStr = "Lv"+ wkLev +"   "; }
		if(OptSW == 1 && (""+ wkLev).Length == 1)   { wkRetStr = "Lv"+ wkLev +"    "; }
		// An unexpected Seikak leaves this part empty. OptSW 0 then yields only the level, a dash
		// and the padding.
		if(wkSeika == 1) { wkRetStr = wkRetStr + "G-"+ UDB.UDB01Szk.Ryaku[wkSzkID2] +"-"+ UDB.UDB02Class.Ryaku[wkClsID2]; }
		if(wkSeika == 2) { wkRetStr = wkRetStr + "N-"+ UDB.UDB01Szk.Ryaku[wkSzkID2] +"-"+ UDB.UDB02Class.Ryaku[wkClsID2]; }
		if(wkSeika == 3) { wkRetStr = wkRetStr + "E-"+ UDB.UDB01Szk.Ryaku[wkSzkID2] +"-"+ UDB.UDB02Class.Ryaku[wkClsID2]; }
		// Example for OptSW 0: level 12 and Seikak 2 give "Lv12-N-" + Ryaku + "-" + Ryaku followed
		// by three spaces, so longer levels get fewer trailing spaces.
		if(OptSW == 0 && ("" + wkLev).Length >= 5) { wkRetStr = "Lv9999-" + wkRetStr +" "; }
		if(OptSW == 0 && (""+ wkLev).Length == 4)   { wkRetStr = "Lv"+ wkLev +"-"+ wkRetStr +" "; }
		if(OptSW == 0 && (""+ wkLev).Length == 3)   { wkRetStr = "Lv"+ wkLev +"-"+ wkRetStr +"  "; }
		if(OptSW == 0 && (""+ wkLev).Length == 2)   { wkRetStr = "Lv"+ wkLev +"-"+ wkRetStr +"   "; }
		if(OptSW == 0 && (""+ wkLev).Length == 1)   { wkRetStr = "Lv"+ wkLev +"-"+ wkRetStr +"    "; }
		// OptSW 2 adds one trailing space and no level text.
		if(OptSW == 2) { wkRetStr = wkRetStr + " "; }
		return wkRetStr;
	}

	/// <summary>
	/// Formats "HP:now/max   MP:now/max" for sPcID. Each number is left-padded so it lines up with
	/// the widest corresponding value among the members of party sPtID. The widths come from the
	/// party's largest NowHP, MaxHP, NowMP and MaxMP.
	/// </summary>
	public static string PcHPMPStr(short sPcID, short sPtID) {
		string wkRet = "HP:";
		string wk =string.Empty;
		// Ps is the row of party sPtID, used only to measure widths. sPcID's own values come from
		// its CDB01PC row.
		short Ps = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, sPtID);
		short wkRPs = (short)Array.IndexOf(CDB.CDB01PC.ID, sPcID);
		short wkRHP = CDB.CDB01PC.NowHP[wkRPs];
		short wkMaxHP = CDB.CDB01PC.MaxHP[wkRPs];
		short wkRMP = CDB.CDB01PC.NowMP[wkRPs];
		short wkMaxMP = CDB.CDB01PC.MaxMP[wkRPs];
		short wkRHPMax= 0;
		short wkRMaxHPMax = 0;
		short wkRMPMax= 0;
		short wkForMaxMPMax = 0;
		short wkLength = 0;
		short lHpM = 0;
		short wkCp = 0;
		//パーティから表示データ
		for (short ii = 0; ii < 6; ii++)
		{
			if (ii == 0) wkCp = CDB.CDB05Syozoku.PC01[Ps];
			if (ii == 1) wkCp = CDB.CDB05Syozoku.PC02[Ps];
			if (ii == 2) wkCp = CDB.CDB05Syozoku.PC03[Ps];
			if (ii == 3) wkCp = CDB.CDB05Syozoku.PC04[Ps];
			if (ii == 4) wkCp = CDB.CDB05Syozoku.PC05[Ps];
			if (ii == 5) wkCp = CDB.CDB05Syozoku.PC06[Ps];
			wkRPs = (short)Array.IndexOf(CDB.CDB01PC.ID, wkCp);
			// Empty slots and IDs missing from CDB01PC are skipped. The maxima start at 0, so a
			// party with no valid member gives a width of 1 for every column.
			if (wkCp <= 0) continue;
			if (wkRPs <= -1) continue;
			if (wkRHPMax < CDB.CDB01PC.NowHP[wkRPs]) wkRHPMax = CDB.CDB01PC.NowHP[wkRPs];
			if (wkRMaxHPMax < CDB.CDB01PC.MaxHP[wkRPs]) wkRMaxHPMax = CDB.CDB01PC.MaxHP[wkRPs];
			if (wkRMPMax < CDB.CDB01PC.NowMP[wkRPs]) wkRMPMax = CDB.CDB01PC.NowMP[wkRPs];
			if (wkForMaxMPMax < CDB.CDB01PC.MaxMP[wkRPs]) wkForMaxMPMax = CDB.CDB01PC.MaxMP[wkRPs];
		}
		// Negative current values of this character are shown as 0. The party maxima above use the
		// raw values.
		if (wkRHP < 0) wkRHP = 0;
		if (wkRMP < 0) wkRMP = 0;
		//表示データの文字列化
		wk = "" + wkRHPMax;
		// From here on the four maxima variables are reused to hold digit counts instead of
		// values.
		wkRHPMax = (short)wk.Length;
		wk = "" + wkRMaxHPMax;
		wkRMaxHPMax = (short)wk.Length;
		wk = "" + wkRMPMax;
		wkRMPMax = (short)wk.Length;
		wk = "" + wkForMaxMPMax;
		wkForMaxMPMax = (short)wk.Length;
		wk = "" + wkRHP;
		wkLength = (short)wk.Length;
		wk = "" + wkMaxHP;
		short wcHpM = (short)wk.Length;
		wk = "" + wkRMP;
		short wcLength = (short)wk.Length;
		wk = "" + wkMaxMP;
		short wcMpM = (short)wk.Length;
		// lHpM is how many digits shorter this value is than the party maximum, and it becomes
		// that many leading spaces. For example, with the widest NowHP at 120 and this character
		// at 45, one space is added: "HP: 45/".
		lHpM = (short)(wkRHPMax - wkLength);
		if (lHpM == 0) wkRet = wkRet + "" + wkRHP + "/";
		if (lHpM == 1) wkRet = wkRet + " " + wkRHP + "/";
		if (lHpM == 2) wkRet = wkRet + "  " + wkRHP + "/";
		if (lHpM == 3) wkRet = wkRet + "   " + wkRHP + "/";
		lHpM = (short)(wkRMaxHPMax - wcHpM);
		// MaxHP is followed by three spaces and "MP:", so the MP part starts at the same column
		// for every member whose HP widths match the party maxima.
		if (lHpM == 0) wkRet = wkRet + "" + wkMaxHP + "   MP:";
		if (lHpM == 1) wkRet = wkRet + " " + wkMaxHP + "   MP:";
		if (lHpM == 2) wkRet = wkRet + "  " + wkMaxHP + "   MP:";
		if (lHpM == 3) wkRet = wkRet + "   " + wkMaxHP + "   MP:";
		lHpM = (short)(wkRMPMax - wcLength);
		if (lHpM == 0) wkRet = wkRet + "" + wkRMP + "/";
		if (lHpM == 1) wkRet = wkRet + " " + wkRMP + "/";
		if (lHpM == 2) wkRet = wkRet + "  " + wkRMP + "/";
		if (lHpM == 3) wkRet = wkRet + "   " + wkRMP + "/";
		lHpM = (short)(wkForMaxMPMax - wcMpM);
		if (lHpM == 0) wkRet = wkRet + ""+ wkMaxMP + "";
		if (lHpM == 1) wkRet = wkRet + " "+ wkMaxMP + "";
		if (lHpM == 2) wkRet = wkRet + "  "+ wkMaxMP + "";
		if (lHpM == 3) wkRet = wkRet + "   "+ wkMaxMP + "";
		return wkRet;
	}

	/// <summary>
	/// Returns the text for the last of the status columns Jty01..Jty09 that is 1 or more, so later
	/// columns take precedence. A character with both Jty02 and Jty07 set shows the Jty07 text.
	/// With none set, the default text is returned.
	/// </summary>
	public static string PcJyotaiStr(short sPcID) {
		short wkCpPos = (short)Array.IndexOf(CDB.CDB01PC.ID, sPcID);
		string wkRetStr = "正常";
		if (CDB.CDB01PC.Jty01[wkCpPos] >= 1) { wkRetStr = "昏睡"; }
		if (CDB.CDB01PC.Jty02[wkCpPos] >= 1) { wkRetStr = "沈黙"; }
		if (CDB.CDB01PC.Jty03[wkCpPos] >= 1) { wkRetStr = "恐怖"; }
		if (CDB.CDB01PC.Jty04[wkCpPos] >= 1) { wkRetStr = "猛毒"; }
		if (CDB.CDB01PC.Jty05[wkCpPos] >= 1) { wkRetStr = "麻痺"; }
		if (CDB.CDB01PC.Jty06[wkCpPos] >= 1) { wkRetStr = "石化"; }
		if (CDB.CDB01PC.Jty07[wkCpPos] >= 1) { wkRetStr = "死亡"; }
		if (CDB.CDB01PC.Jty08[wkCpPos] >= 1) { wkRetStr = "灰化"; }
		if (CDB.CDB01PC.Jty09[wkCpPos] >= 1) { wkRetStr = "消失"; }
		return wkRetStr;
	}

	/// <summary>
	/// Lists character IDs that pass filter OptSW, ordered by each row's DispNo. OptSW 0 passes
	/// all; 1 needs SzkSW 0; 2 needs SzkSW -1; 3 needs SzkSW to name a party whose FloorID is 1 or
	/// more; 4 needs the checks below; 5 needs SzkSW 0 and Seikak not 3; 6 needs SzkSW 0 and Seikak
	/// not 1; 7 needs SzkSW not 0.
	/// </summary>
	public static string PcList(short OptSW) {
		short whCount = (short)CDB.CDB01PC.ID.Length;
		short wkPos = 0;
		// wk is indexed by DispNo, not by row, and 0 means no character at that display position.
		// DispNo must therefore be below the table length, and a later row with the same DispNo
		// overwrites an earlier one.
		short[] wk = new short[whCount];
		string wkRet = string.Empty;
		for(short ii=0;ii < whCount;ii++) {
			short wkPCID = CDB.CDB01PC.ID[ii];
			short wkCPPos = (short)Array.IndexOf(CDB.CDB01PC.ID, wkPCID);
			// Unlike most scans here, empty rows are skipped rather than ending the loop.
			if (wkPCID <= 0) {continue;}
			if (wkCPPos <= -1) {continue;}
			if((OptSW == 0) ||
			   (OptSW == 1 && CDB.CDB01PC.SzkSW[ii] == 0) ||
			   (OptSW == 2 && CDB.CDB01PC.SzkSW[ii] == -1)) {
				wkPos = CDB.CDB01PC.DispNo[ii];
				wk[wkPos] = CDB.CDB01PC.ID[ii];
			}
			//倉庫にない冒険中キャラ
			if (OptSW == 3 && CDB.CDB01PC.SzkSW[ii] > 0) {
				// A SzkSW above 0 is taken as a party ID, which must exist in CDB05Syozoku.PTID.
				short wCp01 = CDB.CDB01PC.SzkSW[ii];
				short Ps01 = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wCp01);
				short wkBo01 = CDB.CDB05Syozoku.FloorID[Ps01];
				if (wkBo01 >= 1) {
					wkPos = CDB.CDB01PC.DispNo[ii];
					wk[wkPos] = CDB.CDB01PC.ID[ii];
				}
			}
			// Option 4 considers characters whose SzkSW is 0, or whose party has a FloorID of 0 or
			// below. SzkSW -1 is never kept. A considered character is listed only when its nine
			// Jty values sum to 0 and none of its equipped UDB06Buki or UDB07Bougu items has
			// Jubaku above 0.
			if (OptSW == 4) {
				short wkBo01 = 0;
				short wkInt05 = 0;
				if (CDB.CDB01PC.SzkSW[ii] == 0) {
					wkBo01 = 1;
				} else if (CDB.CDB01PC.SzkSW[ii] == -1) {
					wkBo01 = 0;
				} else {
					short wCp01 = CDB.CDB01PC.SzkSW[ii];
					short Ps01 = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wCp01);
					if (CDB.CDB05Syozoku.FloorID[Ps01] <= 0) {wkBo01 = 1;}
				}
				if (wkBo01 == 1) {
					// The nine status columns are added together, so any nonzero total, not just a
					// single flag, excludes the character.
					wkInt05 = (short)(wkInt05 + CDB.CDB01PC.Jty01[ii] + CDB.CDB01PC.Jty02[ii] + CDB.CDB01PC.Jty03[ii]);
					wkInt05 = (short)(wkInt05 + CDB.CDB01PC.Jty04[ii] + CDB.CDB01PC.Jty05[ii] + CDB.CDB01PC.Jty06[ii]);
					wkInt05 = (short)(wkInt05 + CDB.CDB01PC.Jty07[ii] + CDB.CDB01PC.Jty08[ii] + CDB.CDB01PC.Jty09[ii]);
					if (wkInt05 == 0) {
						short wkID = CDB.CDB01PC.ID[ii];
						short wkSCount = (short)CDB.CDB02SyojiItem.ID.Length;
						short wkBo02 = 0;
						// This scan covers the whole owned-item table without stopping at empty
						// rows, so equipped items anywhere in it are found.
						for (short jj=0; jj <  wkSCount; jj++) {
							if (CDB.CDB02SyojiItem.ID[jj] == wkID) {
								if (CDB.CDB02SyojiItem.Soubi[jj] == 1) {
									short wItID = CDB.CDB02SyojiItem.ItemID[jj];
									short wItID2 = 0;
									if (wItID >= 2000 && wItID <= 2999) {	//武器DB
										wItID2 = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)wItID);
										if (UDB.UDB06Buki.Jubaku[wItID2] > 0) {wkBo02 = 1;}
									}
									if (wItID >= 3000 && wItID <= 3999) {	//防具DB
										wItID2 = (short)Array.IndexOf(UDB.UDB07Bougu.ID, (int)wItID);
										if (UDB.UDB07Bougu.Jubaku[wItID2] > 0) {wkBo02 = 1;}
									}
								}
							}
						}
						// wkBo01 becomes 2 only when every check passes, and only 2 leads to
						// listing.
						if (wkBo02 == 0) {wkBo01 = 2;}
					}
				}
				if (wkBo01 == 2) {
					wkPos = CDB.CDB01PC.DispNo[ii];
					wk[wkPos] = CDB.CDB01PC.ID[ii];
				}
			}
			// Options 5 and 6 both require SzkSW 0 and differ only in which Seikak value they
			// exclude.
			if (OptSW == 5 && CDB.CDB01PC.SzkSW[ii] == 0 && CDB.CDB01PC.Seikak[ii] != 3) {
				wkPos = CDB.CDB01PC.DispNo[ii];
				wk[wkPos] = CDB.CDB01PC.ID[ii];
			}
			if (OptSW == 6 && CDB.CDB01PC.SzkSW[ii] == 0 && CDB.CDB01PC.Seikak[ii] != 1) {
				wkPos = CDB.CDB01PC.DispNo[ii];
				wk[wkPos] = CDB.CDB01PC.ID[ii];
			}
			//倉庫にないキャラ
			if (OptSW == 7 && CDB.CDB01PC.SzkSW[ii] != 0) {
				wkPos = CDB.CDB01PC.DispNo[ii];
				wk[wkPos] = CDB.CDB01PC.ID[ii];
			}
		}
		//リターン文字列生成
		for(short ii=0; ii < whCount; ii++) {
			// Zero slots are skipped, so the result has no empty fields and no trailing comma.
			if(wk[ii] != 0) {
				if(wkRet != string.Empty) {wkRet = wkRet + ",";}
				wkRet = wkRet + wk[ii];
			}
		}
		return wkRet;
	}

	/// <summary>
	/// Returns party members followed by characters with SzkSW -1. Members of the current party
	/// (CDB50ETC.SW[3]) come first in slot order, then members of the other parties in table order,
	/// then the SzkSW -1 characters ordered by DispNo.
	/// </summary>
	public static string PcListPTSort() {
		short whcpCount = 0;
		whcpCount = (short)CDB.CDB01PC.ID.Length;
		short whaCount = 0;
		whaCount = (short)CDB.CDB05Syozoku.PTID.Length;
		short pTyID = CDB.CDB50ETC.SW[3];
		short wkPos = 0;
		short[] wk = new short[whcpCount];
		string wkstr01 = string.Empty;
		string wkstrRet = string.Empty;
		string wkstrSou = string.Empty;
		//SORT
		CDBSort.CDB01SortSect();
		// Both CDBSort methods run before either table is scanned, because each scan below ends at
		// the first zero ID.
		CDBSort.CDB05SortSect();
		//基本並び
		//No1
		for(short ii = 0; ii < whcpCount; ii++) {
			// The first zero ID ends this scan, so it reaches every filled row only when filled
			// rows come before empty ones.
			if (CDB.CDB01PC.ID[ii] == 0) {break;}
			if (CDB.CDB01PC.SzkSW[ii] == -1) {
				wkPos = CDB.CDB01PC.DispNo[ii];
				wk[wkPos] = CDB.CDB01PC.ID[ii];
			}
		}
		for(short ii=0; ii < whcpCount; ii++) {
			if(wk[ii] != 0) {
				if(wkstr01 != string.Empty) {wkstr01 = wkstr01 + ",";}
				wkstr01 = wkstr01 + wk[ii];
			}
		}
		//No2
		for(short ii=0; ii < whaCount; ii++) {
			// The first zero PTID ends both party passes. This pass adds only the current party.
			if(CDB.CDB05Syozoku.PTID[ii] == 0) {break;}
			if(CDB.CDB05Syozoku.PTID[ii] == pTyID) {
				// jj runs from 1 to 6 to pick PC01..PC06. Empty slots are skipped, so IDs appear
				// in slot order without gaps.
				for(short jj=1; jj < 7; jj++) {
					short wkCp = 0;
					if (jj == 1) { wkCp = CDB.CDB05Syozoku.PC01[ii]; }
					if (jj == 2) { wkCp = CDB.CDB05Syozoku.PC02[ii]; }
					if (jj == 3) { wkCp = CDB.CDB05Syozoku.PC03[ii]; }
					if (jj == 4) { wkCp = CDB.CDB05Syozoku.PC04[ii]; }
					if (jj == 5) { wkCp = CDB.CDB05Syozoku.PC05[ii]; }
					if (jj == 6) { wkCp = CDB.CDB05Syozoku.PC06[ii]; }
					if (wkCp != 0) {
						if (wkstrSou != string.Empty) { wkstrSou = wkstrSou + ","; }
						wkstrSou = wkstrSou + wkCp;
					}
				}
			}
		}
		// The second pass adds every other party in table order, after the current one.
		for(short ii=0; ii < whaCount; ii++) {
			if(CDB.CDB05Syozoku.PTID[ii] == 0) {break;}
			if(CDB.CDB05Syozoku.PTID[ii] != pTyID) {
				for(short jj=1; jj < 7; jj++) {
					short wkCp = 0;
					if (jj == 1) { wkCp = CDB.CDB05Syozoku.PC01[ii]; }
					if (jj == 2) { wkCp = CDB.CDB05Syozoku.PC02[ii]; }
					if (jj == 3) { wkCp = CDB.CDB05Syozoku.PC03[ii]; }
					if (jj == 4) { wkCp = CDB.CDB05Syozoku.PC04[ii]; }
					if (jj == 5) { wkCp = CDB.CDB05Syozoku.PC05[ii]; }
					if (jj == 6) { wkCp = CDB.CDB05Syozoku.PC06[ii]; }
					if (wkCp != 0) {
						if (wkstrSou != string.Empty) { wkstrSou = wkstrSou + ","; }
						wkstrSou = wkstrSou + wkCp;
					}
				}
			}
		}
		// The SzkSW -1 list follows the party list with a single comma between them, and either
		// part may be empty. For example, "4,7" and "12" give "4,7,12".
		if (wkstr01 == string.Empty) { wkstrRet = wkstrSou;}
		if (wkstr01 != string.Empty) {
			if (wkstrSou == string.Empty) {wkstrRet = wkstr01;}
			if (wkstrSou != string.Empty) {wkstrRet = wkstrSou + "," + wkstr01;}
		}
		return wkstrRet;
	}

	/// <summary>
	/// Lists party IDs other than the current one (CDB50ETC.SW[3]). OptSW 0 starts with the current
	/// party ID when it is nonzero, then adds parties whose FloorID is 0 or below. OptSW 1 adds
	/// parties whose FloorID is 1 or more and that still have a member with none of Jty05..Jty09
	/// set. CDBSort.CDB05SortSect runs first, and the scan ends at the first zero PTID.
	/// </summary>
	public static string PTList(short OptSW) {
		short whaCount = (short)CDB.CDB05Syozoku.PTID.Length;
		short pTyID = CDB.CDB50ETC.SW[3];
		string wkRet = string.Empty;

		//SORT
		CDBSort.CDB05SortSect();

		//戻りに現在PTを登録
		if (OptSW == 0 && pTyID != 0) {wkRet = "" + CDB.CDB50ETC.SW[3];}

		for(short ii=0; ii < whaCount; ii++) {
			if(CDB.CDB05Syozoku.PTID[ii] == 0) {break;}
			if(CDB.CDB05Syozoku.PTID[ii] != pTyID) {
				// For OptSW 0 the current party is added before the loop whatever its FloorID.
				// Other parties are added only when their FloorID is 0 or below.
				if(OptSW == 0 && CDB.CDB05Syozoku.FloorID[ii] <= 0) {
					if(wkRet != string.Empty) {wkRet = wkRet + ",";}
					wkRet = wkRet + CDB.CDB05Syozoku.PTID[ii];
				}
				//OptSW == 1 フロア内人数＜危険キャラ判定
				if(OptSW == 1 && CDB.CDB05Syozoku.FloorID[ii] >= 1) {
					short wkCp = 0;
					short wkBol = 0;
					//全人数取得
					short wkallCount = 0;
					// wkallCount counts the filled slots, using the same positive-ID test that the
					// loop below uses to skip empty slots.
					if(CDB.CDB05Syozoku.PC01[ii] >= 1) { wkallCount++; }
					if(CDB.CDB05Syozoku.PC02[ii] >= 1) { wkallCount++; }
					if(CDB.CDB05Syozoku.PC03[ii] >= 1) { wkallCount++; }
					if(CDB.CDB05Syozoku.PC04[ii] >= 1) { wkallCount++; }
					if(CDB.CDB05Syozoku.PC05[ii] >= 1) { wkallCount++; }
					if(CDB.CDB05Syozoku.PC06[ii] >= 1) { wkallCount++; }
					//フロア内人数
					short wkCount = 0;
					for(short jj=0; jj < 6; jj++) {
						if(jj == 0) { wkCp = CDB.CDB05Syozoku.PC01[ii]; }
						if(jj == 1) { wkCp = CDB.CDB05Syozoku.PC02[ii]; }
						if(jj == 2) { wkCp = CDB.CDB05Syozoku.PC03[ii]; }
						if(jj == 3) { wkCp = CDB.CDB05Syozoku.PC04[ii]; }
						if(jj == 4) { wkCp = CDB.CDB05Syozoku.PC05[ii]; }
						if(jj == 5) { wkCp = CDB.CDB05Syozoku.PC06[ii]; }
						if(wkCp <= 0) {continue;}
						short wPs = (short)Array.IndexOf(CDB.CDB01PC.ID, wkCp);
						wkBol = 0;
						// A member counts as flagged when any of Jty05..Jty09 is 1 or more. Each
						// member is counted once even if several flags are set.
						if(CDB.CDB01PC.Jty05[wPs] >= 1) { wkBol = 1; }		//麻痺
						if(CDB.CDB01PC.Jty06[wPs] >= 1) { wkBol = 1; }		//石化
						if(CDB.CDB01PC.Jty07[wPs] >= 1) { wkBol = 1; }		//死
						if(CDB.CDB01PC.Jty08[wPs] >= 1) { wkBol = 1; }		//灰
						if(CDB.CDB01PC.Jty09[wPs] >= 1) { wkBol = 1; }		//消失
						if(wkBol >= 1) { wkCount++; }
					}
					// A party is left out when the flagged count reaches the member count. For
					// example, 4 members with 4 flagged are skipped, while 4 with 3 flagged are
					// listed. A party with no members is also skipped.
					if(wkallCount <= wkCount) {continue;}
					if(wkRet != string.Empty) {wkRet = wkRet + ",";}
					wkRet = wkRet + CDB.CDB05Syozoku.PTID[ii];
				}
			}
		}
		return wkRet;
	}

	/// <summary>
	/// Collects the GP of every member of gPcID's party, sets each to 0 and hands the total back
	/// out. OptSW 0 gives the total to gPcID, spilling whole 99999999 chunks to other members who
	/// have 0 GP, in slot order. OptSW 1 splits it evenly, giving the remainder one unit at a time
	/// to the earliest slots. Any other OptSW leaves every member at 0.
	/// </summary>
	public static void SyukinHaibun(short OptSW, short gPcID) {
		//OptSW = 0 獲得者総取
		//OptSW = 1 均等配分
		short wkCpPos = (short)Array.IndexOf(CDB.CDB01PC.ID, gPcID);
		// gPcID's SzkSW is used as its party ID. The party must exist in CDB05Syozoku.PTID,
		// because tpos indexes its slot arrays directly.
		short wkTid = CDB.CDB01PC.SzkSW[wkCpPos];
		short tpos = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wkTid);

		// wkCpid holds the CDB01PC row of each member slot, or -1 for slots beyond the member
		// count. The gathering loop skips the -1 entries.
		short[] wkCpid = {-1,-1,-1,-1,-1,-1};
		// The member count is set by the first empty slot from PC02 onward. The checks run from
		// PC06 down to PC02, each overriding the last, so the lowest empty slot wins. For example,
		// an empty PC04 gives 3 even if PC05 is filled. PC01 is never tested, so the count is at
		// least 1.
		short wkBponus = 6;
		if (CDB.CDB05Syozoku.PC06[tpos] == 0) { wkBponus = 5; }
		if (CDB.CDB05Syozoku.PC05[tpos] == 0) { wkBponus = 4; }
		if (CDB.CDB05Syozoku.PC04[tpos] == 0) { wkBponus = 3; }
		if (CDB.CDB05Syozoku.PC03[tpos] == 0) { wkBponus = 2; }
		if (CDB.CDB05Syozoku.PC02[tpos] == 0) { wkBponus = 1; }
		// Rows are resolved only for slots within the count, and PC01 is always resolved.
		if (wkBponus == 6) {wkCpid[5] = (short)Array.IndexOf(CDB.CDB01PC.ID, CDB.CDB05Syozoku.PC06[tpos]);}
		if (wkBponus >= 5) {wkCpid[4] = (short)Array.IndexOf(CDB.CDB01PC.ID, CDB.CDB05Syozoku.PC05[tpos]);}
		if (wkBponus >= 4) {wkCpid[3] = (short)Array.IndexOf(CDB.CDB01PC.ID, CDB.CDB05Syozoku.PC04[tpos]);}
		if (wkBponus >= 3) {wkCpid[2] = (short)Array.IndexOf(CDB.CDB01PC.ID, CDB.CDB05Syozoku.PC03[tpos]);}
		if (wkBponus >= 2) {wkCpid[1] = (short)Array.IndexOf(CDB.CDB01PC.ID, CDB.CDB05Syozoku.PC02[tpos]);}
		if (wkBponus >= 1) {wkCpid[0] = (short)Array.IndexOf(CDB.CDB01PC.ID, CDB.CDB05Syozoku.PC01[tpos]);}
		// gch is an int, so the combined GP of up to six members can go above 99999999 before it
		// is redistributed.
		int gch = 0;
		for(short ii=0; ii < 6; ii++) {
			if(wkCpid[ii] != -1) {
				gch = gch + CDB.CDB01PC.GP[wkCpid[ii]];
				CDB.CDB01PC.GP[wkCpid[ii]] = 0;
			}
		}
		if(OptSW == 0) {
			short wkCo2 = 0;
			// Each pass places at most one full chunk and then at most one remainder. wkCo2 counts
			// the passes.
			while (gch != 0) {
				wkCo2 ++;
				// Amounts above 99999999 are placed in chunks of exactly 99999999, each into the
				// first member with 0 GP. gPcID is tried first, then slots 0 to 5. gPcID is itself
				// one of those slots, and its GP has just been set to 0.
				if (gch > 99999999) {
					if(CDB.CDB01PC.GP[wkCpPos] == 0) {
						CDB.CDB01PC.GP[wkCpPos] = 99999999;
						gch = gch - 99999999;
					} else if(CDB.CDB01PC.GP[wkCpid[0]] == 0 && wkBponus >= 1) {
						CDB.CDB01PC.GP[wkCpid[0]] = 99999999;
						gch = gch - 99999999;
					} else if(CDB.CDB01PC.GP[wkCpid[1]] == 0 && wkBponus >= 2) {
						CDB.CDB01PC.GP[wkCpid[1]] = 99999999;
						gch = gch - 99999999;
					} else if(CDB.CDB01PC.GP[wkCpid[2]] == 0 && wkBponus >= 3) {
						CDB.CDB01PC.GP[wkCpid[2]] = 99999999;
						gch = gch - 99999999;
					} else if(CDB.CDB01PC.GP[wkCpid[3]] == 0 && wkBponus >= 4) {
						CDB.CDB01PC.GP[wkCpid[3]] = 99999999;
						gch = gch - 99999999;
					} else if(CDB.CDB01PC.GP[wkCpid[4]] == 0 && wkBponus >= 5) {
						CDB.CDB01PC.GP[wkCpid[4]] = 99999999;
						gch = gch - 99999999;
					} else if(CDB.CDB01PC.GP[wkCpid[5]] == 0 && wkBponus == 6) {
						CDB.CDB01PC.GP[wkCpid[5]] = 99999999;
						gch = gch - 99999999;
					}
				}
				// What is left, at most 99999999, goes to the first member still at 0. For
				// example, with gPcID in slot 2 and a total of 150000000, gPcID gets 99999999, and
				// slot 0 gets 50000001 in the same pass.
				if (gch > 0 && gch <= 99999999) {
					if(CDB.CDB01PC.GP[wkCpPos] == 0) {
						CDB.CDB01PC.GP[wkCpPos] = gch;
						gch = 0;
					} else if(CDB.CDB01PC.GP[wkCpid[0]] == 0 && wkBponus >= 1) {
						CDB.CDB01PC.GP[wkCpid[0]] = gch;
						gch = 0;
					} else if(CDB.CDB01PC.GP[wkCpid[1]] == 0 && wkBponus >= 2) {
						CDB.CDB01PC.GP[wkCpid[1]] = gch;
						gch = 0;
					} else if(CDB.CDB01PC.GP[wkCpid[2]] == 0 && wkBponus >= 3) {
						CDB.CDB01PC.GP[wkCpid[2]] = gch;
						gch = 0;
					} else if(CDB.CDB01PC.GP[wkCpid[3]] == 0 && wkBponus >= 4) {
						CDB.CDB01PC.GP[wkCpid[3]] = gch;
						gch = 0;
					} else if(CDB.CDB01PC.GP[wkCpid[4]] == 0 && wkBponus >= 5) {
						CDB.CDB01PC.GP[wkCpid[4]] = gch;
						gch = 0;
					} else if(CDB.CDB01PC.GP[wkCpid[5]] == 0 && wkBponus == 6) {
						CDB.CDB01PC.GP[wkCpid[5]] = gch;
						gch = 0;
					}
				}
				// The loop ends when gch reaches 0 or after the eleventh pass, whichever comes
				// first.
				if(wkCo2 > 10) {break;}
			}
		}
		if(OptSW == 1) {
			// Every member slot within the count gets the integer quotient. For example, 1000 GP
			// over 3 members gives 333 each before the remainder is handed out.
			if(wkBponus >= 1) { CDB.CDB01PC.GP[wkCpid[0]] = (int)(gch / wkBponus);}
			if(wkBponus >= 2) { CDB.CDB01PC.GP[wkCpid[1]] = (int)(gch / wkBponus);}
			if(wkBponus >= 3) { CDB.CDB01PC.GP[wkCpid[2]] = (int)(gch / wkBponus);}
			if(wkBponus >= 4) { CDB.CDB01PC.GP[wkCpid[3]] = (int)(gch / wkBponus);}
			if(wkBponus >= 5) { CDB.CDB01PC.GP[wkCpid[4]] = (int)(gch / wkBponus);}
			if(wkBponus == 6) { CDB.CDB01PC.GP[wkCpid[5]] = (int)(gch / wkBponus);}
			// The remainder is below the member count, at most 5, so it fits in a short. It is
			// handed out one unit per slot from slot 0: with 1000 over 3, slot 0 ends at 334 and
			// the others at 333.
			short wkAmari = (short)(gch % wkBponus);
			if(wkBponus >= 1 && wkAmari > 0) 	{CDB.CDB01PC.GP[wkCpid[0]] = (int)(CDB.CDB01PC.GP[wkCpid[0]] + 1);wkAmari--;}
			if(wkBponus >= 2 && wkAmari > 0) 	{CDB.CDB01PC.GP[wkCpid[1]] = (int)(CDB.CDB01PC.GP[wkCpid[1]] + 1);wkAmari--;}
			if(wkBponus >= 3 && wkAmari > 0) 	{CDB.CDB01PC.GP[wkCpid[2]] = (int)(CDB.CDB01PC.GP[wkCpid[2]] + 1);wkAmari--;}
			if(wkBponus >= 4 && wkAmari > 0) 	{CDB.CDB01PC.GP[wkCpid[3]] = (int)(CDB.CDB01PC.GP[wkCpid[3]] + 1);wkAmari--;}
			if(wkBponus >= 5 && wkAmari > 0) 	{CDB.CDB01PC.GP[wkCpid[4]] = (int)(CDB.CDB01PC.GP[wkCpid[4]] + 1);wkAmari--;}
			if(wkBponus == 6 && wkAmari > 0) 	{CDB.CDB01PC.GP[wkCpid[5]] = (int)(CDB.CDB01PC.GP[wkCpid[5]] + 1);wkAmari--;}
		}
	}
}
