/*
 * Resolves one spell or item effect used from camp. MgcInCampMain parses a comma-separated order,
 * checks that the spell would change anything, and charges MP or rolls for item breakage. It then
 * applies the effect to the caster, one target or the whole party in the static CDB tables, and
 * writes a result text to the ErrText GUIText. SinraiRate scales effects, and HenString centres
 * message lines. MgcItemSiki handles the actions that work on an inventory slot named in
 * UDB.wkArea.wkAreaStr[1]. Early exits show a message and skip every later step; the MP-shortage,
 * misfire and blocked-teleport exits also set UDB.wkArea.wkAreaInt[2] to 1.
 */
using System;
using UnityEngine;

/// <summary>
/// Per-call spell state lives in the fields below. Each MgcInCampMain call overwrites them before
/// use, and it resets SuccMsg explicitly because item use rewrites it.
/// </summary>
public class CMagicInCamp : MonoBehaviour
{
	/// <summary>
	/// Casting character's ID from order field 0. MgcUsePcIx is its row in the CDB01PC arrays,
	/// found with Array.IndexOf, and is used for MP, stats and the light duration.
	/// </summary>
	private short MgcUsePcID;
	private short MgcUsePcIx;
	private short MgcUseMP;
	/// <summary>
	/// Action ID from order field 1 and its row in UDB05Action. The row supplies the base MP cost
	/// and MgcTaiKbn, which selects the effect block below: 1 for single-target effects, 2 for
	/// party-wide ones, and 3, 8, 9 or 12 for the special actions.
	/// </summary>
	private short MgcActID;
	private short MgcActIx;
	private short MgcTaiKbn;
	/// <summary>
	/// Option flags from order fields 2 to 5. When field 5 is 9 their meaning changes: field 2
	/// carries an item ID and field 3 an inventory position, and indexes 0, 1 and 3 are zeroed once
	/// they have been copied out.
	/// </summary>
	private short[] MgcKaku = new short[4];
	/// <summary>
	/// Fixed result texts, padded with full-width spaces to a common width. FailMsg and MoveMsg end
	/// with two line breaks so that the MP line appended after them stands apart.
	/// </summary>
	private string MP00Msg = "　　　　 ＊ＭＰが足りません＊ 　　　　" + '\n';
	private string NasiMsg = "　　　＊効果はありませんでした＊　　　" + '\n';
	/// <summary>
	/// SuccMsg is not constant: item use replaces it with a line naming the item.
	/// </summary>
	private string SuccMsg = "　　 ＊魔法は正しく発動しました＊ 　　" + '\n';
	private string FailMsg = "　＊魔法は正しく発動しませんでした＊　" + '\n' + '\n';
	private string Fa01Msg = "　　　　 ＊蘇生に失敗しました＊ 　　　" + '\n';
	private string KkNsMsg = "　　　　 ＊効果がありません＊ 　　　　" + '\n';
	private string LghtMsg = "　　　　　明かりを灯しました　　　　　" + '\n';
	private string MapDMsg = "　　　　　地図が表示されます　　　　　" + '\n';
	private string MoveMsg = "　 ＊転移魔法の効果が消滅しました＊ 　" + '\n' + '\n';
	/// <summary>
	/// Screen position handed to CPositionSet for the ErrText object, which shows every outcome of
	/// a cast.
	/// </summary>
	private Vector2 ErrTP = new Vector2 (480, 385);

	/// <summary>
	/// OptStr is "casterID,actionID,k0,k1,k2,k3" plus a target ID in field 6, which only the
	/// single-target branches read. SoutiMsg collects the effect report and HajiMsg the MP line or
	/// break notice; both are shown together at the end and on most failure exits.
	/// </summary>
	private void MgcInCampMain (string OptStr)
	{
		string SoutiMsg = string.Empty;
		string HajiMsg = string.Empty;
		string[] wkOpt = OptStr.Split ("," [0]);
		// The active party is the Syozoku row whose PTID equals CDB50ETC.SW[3]. KeikenIx indexes
		// that party's member slots, floor and coordinates, and KeikenNM feeds the levitation
		// message.
		var KeikenID = (short)CDB.CDB50ETC.SW [3];
		var KeikenIx = (short)Array.IndexOf (CDB.CDB05Syozoku.PTID, KeikenID);
		var KeikenNM = (string)CDB.CDB05Syozoku.PTName [KeikenIx];
		// NG01 records that a pre-check found something to cure. NG02 later holds the used item's
		// ID, so NG02 >= 1 means item mode for the rest of the method.
		var NG01 = (short)0;
		var NG02 = (short)0;
		
		MgcUsePcID = short.Parse (wkOpt [0]);
		MgcUsePcIx = (short)Array.IndexOf (CDB.CDB01PC.ID, MgcUsePcID);
		MgcActID = short.Parse (wkOpt [1]);
		MgcActIx = (short)Array.IndexOf (UDB.UDB05Action.ID, MgcActID);
		MgcUseMP = (short)UDB.UDB05Action.UseMP [MgcActIx];
		MgcTaiKbn = (short)UDB.UDB05Action.TaiKBN [MgcActIx];
		MgcKaku [0] = short.Parse (wkOpt [2]);//強化
		MgcKaku [1] = short.Parse (wkOpt [3]);//対象全員
		MgcKaku [2] = short.Parse (wkOpt [4]);
		MgcKaku [3] = short.Parse (wkOpt [5]);//アイテム使用
		// Reset here because the item branch below overwrites the field with the item name, which
		// would otherwise leak into the next cast.
		SuccMsg = "　　 ＊魔法は正しく発動しました＊ 　　" + '\n';
		// The three flags compound: a base cost of 5 with all of them set becomes 5×2×2×2 = 40.
		// Item mode later replaces the cost with 0.
		if (MgcKaku [0] == 1) {
			MgcUseMP = (short)(MgcUseMP * 2);
		}
		if (MgcKaku [1] == 1) {
			MgcUseMP = (short)(MgcUseMP * 2);
		}
		if (MgcKaku [2] == 1) {
			MgcUseMP = (short)(MgcUseMP * 2);
		}
		// The result window is prepared before any check so that every exit path, including the
		// early returns, has a visible ErrText.
		CPositionSet.GUItextPositionSetTantai (GameObject.Find ("ErrText"), ErrTP);
		GameObject.Find ("ErrCamera").GetComponent<Camera> ().enabled = true;
		GameObject.Find ("ErrCube").transform.position = new Vector3 (0, 65, 120);
		GameObject.Find ("ErrPoint").transform.position = new Vector3 (0, -20, 110);
		GameObject.Find ("MgcResultWk").transform.position = new Vector3 (0, 2000, 100);
		// For the party heals 87 to 89, MgcResultWk takes the place where ErrCube normally sits,
		// and ErrCube moves out of view at y 2000.
		if (MgcActID >= 87 && MgcActID <= 89) {
			GameObject.Find ("ErrCube").transform.position = new Vector3 (0, 2000, 120);
			GameObject.Find ("MgcResultWk").transform.position = new Vector3 (0, 65, 120);
			GameObject.Find ("ErrPoint").transform.position = new Vector3 (0, -105, 110);
		}
		//--------------------------------------------------------------------------
		//状態確認
		if (MgcTaiKbn == 1 && MgcActID >= 95 && MgcActID <= 98
		    || MgcTaiKbn == 1 && MgcActID == 131
		    || MgcTaiKbn == 1 && MgcActID >= 99 && MgcActID <= 100) {
			// The target must show a state this spell removes, and the matching Jty counter must
			// also be at least 1. 95 needs 猛毒 with Jty04, 96 needs 麻痺 with Jty05, 97 needs 石化 with
			// Jty06, 98 and 131 accept any of the six, and 99 and 100 need 死亡 with Jty07 or 灰化
			// with Jty08.
			var wkPCID = (short)short.Parse (wkOpt [6]);
			var wkPCIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID);
			var wkStr = (string)CKansu.PcJyotaiStr (wkPCID);

			if (wkStr == "猛毒" && CDB.CDB01PC.Jty04 [wkPCIx] >= 1 && MgcActID == 95) {
				NG01 = 1;
			}
			if (wkStr == "麻痺" && CDB.CDB01PC.Jty05 [wkPCIx] >= 1 && MgcActID == 96) {
				NG01 = 1;
			}
			if (wkStr == "石化" && CDB.CDB01PC.Jty06 [wkPCIx] >= 1 && MgcActID == 97) {
				NG01 = 1;
			}

			if (wkStr == "昏睡" && CDB.CDB01PC.Jty01 [wkPCIx] >= 1 && MgcActID == 98) {
				NG01 = 1;
			}
			if (wkStr == "沈黙" && CDB.CDB01PC.Jty02 [wkPCIx] >= 1 && MgcActID == 98) {
				NG01 = 1;
			}
			if (wkStr == "恐怖" && CDB.CDB01PC.Jty03 [wkPCIx] >= 1 && MgcActID == 98) {
				NG01 = 1;
			}
			if (wkStr == "猛毒" && CDB.CDB01PC.Jty04 [wkPCIx] >= 1 && MgcActID == 98) {
				NG01 = 1;
			}
			if (wkStr == "麻痺" && CDB.CDB01PC.Jty05 [wkPCIx] >= 1 && MgcActID == 98) {
				NG01 = 1;
			}
			if (wkStr == "石化" && CDB.CDB01PC.Jty06 [wkPCIx] >= 1 && MgcActID == 98) {
				NG01 = 1;
			}

			if (wkStr == "昏睡" && CDB.CDB01PC.Jty01 [wkPCIx] >= 1 && MgcActID == 131) {
				NG01 = 1;
			}
			if (wkStr == "沈黙" && CDB.CDB01PC.Jty02 [wkPCIx] >= 1 && MgcActID == 131) {
				NG01 = 1;
			}
			if (wkStr == "恐怖" && CDB.CDB01PC.Jty03 [wkPCIx] >= 1 && MgcActID == 131) {
				NG01 = 1;
			}
			if (wkStr == "猛毒" && CDB.CDB01PC.Jty04 [wkPCIx] >= 1 && MgcActID == 131) {
				NG01 = 1;
			}
			if (wkStr == "麻痺" && CDB.CDB01PC.Jty05 [wkPCIx] >= 1 && MgcActID == 131) {
				NG01 = 1;
			}
			if (wkStr == "石化" && CDB.CDB01PC.Jty06 [wkPCIx] >= 1 && MgcActID == 131) {
				NG01 = 1;
			}

			if (wkStr == "死亡" && CDB.CDB01PC.Jty07 [wkPCIx] >= 1 && MgcActID == 99) {
				NG01 = 1;
			}
			if (wkStr == "灰化" && CDB.CDB01PC.Jty08 [wkPCIx] >= 1 && MgcActID == 99) {
				NG01 = 1;
			}
			if (wkStr == "死亡" && CDB.CDB01PC.Jty07 [wkPCIx] >= 1 && MgcActID == 100) {
				NG01 = 1;
			}
			if (wkStr == "灰化" && CDB.CDB01PC.Jty08 [wkPCIx] >= 1 && MgcActID == 100) {
				NG01 = 1;
			}

			// This return happens before the MP step, so casting on a target with nothing to cure
			// costs no MP.
			if (NG01 == 0) {
				GameObject.Find ("ErrText").GetComponent<GUIText> ().text = KkNsMsg;
				return;
			}
		}

		// For the party-wide cures a single member in the matching state is enough: 92 needs 昏睡,
		// 93 沈黙 and 94 恐怖. Only the state name is compared here, not the Jty counter.
		if (MgcTaiKbn == 2 && MgcActID >= 92 && MgcActID <= 94) {
			var wkSTR = string.Empty;
			if (MgcActID == 92) {
				wkSTR = "昏睡";
			}
			if (MgcActID == 93) {
				wkSTR = "沈黙";
			}
			if (MgcActID == 94) {
				wkSTR = "恐怖";
			}
			// The six member slots are read one by one from PC01 to PC06. Slots whose ID is 0 or
			// below, and IDs not found in CDB01PC, are skipped.
			for (short ix = 0; ix < 6; ix++) {
				var wkPCID = (short)0;
				var wkPCIx = (short)0;
				if (ix == 0) {
					wkPCID = (short)CDB.CDB05Syozoku.PC01[KeikenIx];
				}
				if (ix == 1) {
					wkPCID = (short)CDB.CDB05Syozoku.PC02[KeikenIx];
				}
				if (ix == 2) {
					wkPCID = (short)CDB.CDB05Syozoku.PC03[KeikenIx];
				}
				if (ix == 3) {
					wkPCID = (short)CDB.CDB05Syozoku.PC04[KeikenIx];
				}
				if (ix == 4) {
					wkPCID = (short)CDB.CDB05Syozoku.PC05[KeikenIx];
				}
				if (ix == 5) {
					wkPCID = (short)CDB.CDB05Syozoku.PC06[KeikenIx];
				}
				wkPCIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID);
				if (wkPCIx <= -1 || wkPCID <= 0) {
					continue;
				}
				if (wkSTR == CKansu.PcJyotaiStr (wkPCID)) {
					NG01 = 1;
				}
			}
			if (NG01 == 0) {
				GameObject.Find ("ErrText").GetComponent<GUIText> ().text = KkNsMsg;
				return;
			}
		}
		//アイテム使用
		if (MgcKaku [3] == 9) {
			// In item mode the item ID and position are copied out before the flags are cleared.
			// As a result no MP doubling, misfire roll or item-flag branch later sees them.
			// MgcKaku[2] keeps its given value.
			var wkIdoKey = (short)0;
			var wkPosition = (short)MgcKaku [1];
			var wkIndex = (short)0;
			NG02 = MgcKaku [0];
			MgcKaku [0] = 0;
			MgcKaku [1] = 0;
			MgcKaku [3] = 0;
			// Items cost no MP; the MP step below still runs but deducts 0.
			MgcUseMP = 0;
			// The ID range selects the table that holds the break chance ActHson: 2000s UDB06Buki,
			// 3000s UDB07Bougu, 6000s UDB10Item. Any other ID keeps a break chance of 0.
			if (NG02 >= 2000 && NG02 <= 2999) {
				wkIndex = (short)Array.IndexOf (UDB.UDB06Buki.ID, NG02);
				wkIdoKey = (short)UDB.UDB06Buki.ActHson [wkIndex];
			}
			if (NG02 >= 3000 && NG02 <= 3999) {
				wkIndex = (short)Array.IndexOf (UDB.UDB07Bougu.ID, NG02);
				wkIdoKey = (short)UDB.UDB07Bougu.ActHson [wkIndex];
			}
			if (NG02 >= 6000 && NG02 <= 6999) {
				wkIndex = (short)Array.IndexOf (UDB.UDB10Item.ID, NG02);
				wkIdoKey = (short)UDB.UDB10Item.ActHson [wkIndex];
			}
			// HaveItem1 returns a comma list. When field 8 is not empty it is used, with a
			// trailing ＃, instead of field 7 as the display name.
			var HaveIt2 = CKansu.HaveItem1 (MgcUsePcID, wkPosition).Split (',');
			var wkName = string.Empty;
			if (HaveIt2 [8] == string.Empty) {
				wkName = HaveIt2 [7];
			}
			if (HaveIt2 [8] != string.Empty) {
				wkName = HaveIt2 [8] + "＃";
			}
			SuccMsg = HenString ("＊" + wkName + "を使用＊") + '\n';
			// The item breaks when its ActHson is at least the CreRan(1, 100) roll, so an ActHson
			// of 10 breaks it on rolls of 10 or less.
			if (wkIdoKey >= CRan.CreRan (1, 100)) {
				HajiMsg = HenString (wkName + "は壊れました");
				// A broken item is unequipped, the equipment totals are rebuilt, and the inventory
				// row for this character and position goes to CDB02Garakuta. The character's
				// inventory is then re-sorted. The item's effect still takes place below.
				CDBSort.CDB02SoubiKaijo (MgcUsePcID, wkPosition, 1);
				CDBSort.CDB02SoubiGen (MgcUsePcID);
				var lnMax = (short)CDB.CDB02SyojiItem.ID.Length;
				for (short Retsu = 0; Retsu < lnMax; Retsu++) {
					if (CDB.CDB02SyojiItem.ID [Retsu] == MgcUsePcID && CDB.CDB02SyojiItem.Pos [Retsu] == wkPosition) {
						CDBSort.CDB02Garakuta (Retsu);
						break;
					}
				}
				CDBSort.CDB02SortKojin (MgcUsePcID);
			}
		}
		//--------------------------------------------------------------------------
		//ＭＰ消費
		var wkNowMPold = (short)CDB.CDB01PC.NowMP [MgcUsePcIx];
		var wkNowMPnew = (short)0;
		if (MgcUseMP > wkNowMPold) {
			UDB.wkArea.wkAreaInt [2] = 1;
			GameObject.Find ("ErrText").GetComponent<GUIText> ().text = MP00Msg;
			return;
		}
		CDB.CDB01PC.NowMP [MgcUsePcIx] = (short)(wkNowMPold - MgcUseMP);
		wkNowMPnew = (short)CDB.CDB01PC.NowMP [MgcUsePcIx];
		GameObject.Find ("SEPlayer").SendMessage ("SE05Play");

		// Only real spells, where NG02 is 0 or below, record the use through CDB03UpdateUse and
		// get an MP line.
		if (NG02 <= 0) {
			CDBSort.CDB03UpdateUse (MgcUsePcID, MgcActID);
			// Numbers are right-aligned to width 4 by prefixing four spaces and keeping the last
			// four characters. MP 7 gives "    7" of length 5, and Substring(1, 4) yields "   7".
			// Names are padded with full-width spaces and cut to 9 characters.
			var workX3R = (short)("    " + wkNowMPold).Length;
			var workX3N = (short)("    " + wkNowMPnew).Length;
			var workX3M = (short)("    " + CDB.CDB01PC.MaxMP [MgcUsePcIx]).Length;
			HajiMsg = HajiMsg + (CDB.CDB01PC.Name [MgcUsePcIx] + "　　　　　　　　　").Substring (0, 9) + "MP:";
			HajiMsg = HajiMsg + ("    " + wkNowMPold).Substring (workX3R - 4, 4) + " → ";
			HajiMsg = HajiMsg + ("    " + CDB.CDB01PC.NowMP [MgcUsePcIx]).Substring (workX3N - 4, 4) + "/";
			HajiMsg = HajiMsg + ("    " + CDB.CDB01PC.MaxMP [MgcUsePcIx]).Substring (workX3M - 4, 4);
		}
		//--------------------------------------------------------------------------
		//魔法不発
		var HuhatuRan = (short)CRan.CreRan (1, 100);
		// With MgcKaku[3] set, a roll below 31 wastes the cast. The MP has already been deducted,
		// and FailMsg is shown together with the MP line.
		if (MgcKaku [3] == 1 && HuhatuRan < 31) {
			UDB.wkArea.wkAreaInt [2] = 1;
			GameObject.Find ("ErrText").GetComponent<GUIText> ().text = FailMsg + HajiMsg;
			return;
		}
		//-------------------------------------------------------------------------
		//------------------------------
		var wkHosei = CKansu.ItemHosei (MgcUsePcID).Split (',');
		var MgcPcInt = short.Parse (wkHosei [5]);
		var MgcPcMap = short.Parse (wkHosei [6]);
		var MgcPcFai = short.Parse (wkHosei [7]);
		var MgcPcSpp = short.Parse (wkHosei [8]);
		var MgcPcMen = short.Parse (wkHosei [9]);
		var NowInt = (short)(CDB.CDB01PC.Int [MgcUsePcIx] + MgcPcInt);
		var NowMap = (short)(CDB.CDB01PC.Map [MgcUsePcIx] + MgcPcMap);
		var NowFai = (short)(CDB.CDB01PC.Fai [MgcUsePcIx] + MgcPcFai);
		var NowSpp = (short)(CDB.CDB01PC.Spp [MgcUsePcIx] + MgcPcSpp);
		var NowMen = (short)(CDB.CDB01PC.Men [MgcUsePcIx] + MgcPcMen);
		var wkAidDamInt = short.Parse (wkHosei [11]);
		var wkAidDamSpp = short.Parse (wkHosei [12]);
		var wkAidDamMen = short.Parse (wkHosei [13]);
		var wkAidDamMap = short.Parse (wkHosei [14]);
		var wkAidDamThu = short.Parse (wkHosei [15]);
		var wkAidDamEar = short.Parse (wkHosei [16]);
		var wkAidDamFai = short.Parse (wkHosei [17]);
		var wkAidDamDrk = short.Parse (wkHosei [18]);
		// The multiplier depends on Seikak and CDB50ETC.SW[4]. Seikak 1 at locations 0 to 49, or
		// Seikak 2 or more at 150 to 199, raises all five stats by 10%. Locations 51 to 99 raise
		// Int alone by 30%. The ranges are disjoint, so at most one applies; for example Int 50
		// becomes (short)(50×1.1f) = 55.
		var wkSMgcID = (short)CDB.CDB01PC.Seikak [MgcUsePcIx];
		var wkLocation = (short)CDB.CDB50ETC.SW [4];
		if (wkSMgcID == 1 && wkLocation >= 0 && wkLocation < 50) {
			NowInt = (short)(NowInt * 1.1f);
			NowMap = (short)(NowMap * 1.1f);
			NowFai = (short)(NowFai * 1.1f);
			NowSpp = (short)(NowSpp * 1.1f);
			NowMen = (short)(NowMen * 1.1f);
		}
		if (wkLocation >= 51 && wkLocation < 100) {
			NowInt = (short)(NowInt * 1.3f);
		}
		if (wkSMgcID >= 2 && wkLocation >= 150 && wkLocation < 200) {
			NowInt = (short)(NowInt * 1.1f);
			NowMap = (short)(NowMap * 1.1f);
			NowFai = (short)(NowFai * 1.1f);
			NowSpp = (short)(NowSpp * 1.1f);
			NowMen = (short)(NowMen * 1.1f);
		}
		//--------------------------------------------------------------------------
		//アイテム効果発生
		if (NG02 >= 1) {
			var wkKyoka = (short)1;
			if (MgcActID == 99) {
				wkKyoka = (short)2;
			}
			if (MgcActID == 100) {
				wkKyoka = (short)2;
			}
			NowInt = (short)(UDB.UDB05Action.HtyInt [MgcActIx] * wkKyoka);
			NowMap = (short)(UDB.UDB05Action.HtyMap [MgcActIx] * wkKyoka);
			NowFai = (short)(UDB.UDB05Action.HtyFai [MgcActIx] * wkKyoka);
			NowSpp = (short)(UDB.UDB05Action.HtySpp [MgcActIx] * wkKyoka);
			NowMen = (short)(UDB.UDB05Action.HtyMen [MgcActIx] * wkKyoka);
		}
		//--------------------------------------------------------------------------
		//回復系
		if (MgcTaiKbn == 1) {
			// Heal is the stat terms plus aid plus dice, then ×0.8 with MgcKaku[3], ×2 with
			// MgcKaku[2] and ×SinraiRate, capped at MaxHP. For 83 with NowInt 40, NowFai 20, aid 0
			// and a dice result of 9, this gives 10 + 5 + 9 = 24, and a rate of 1.2 makes it
			// (short)28.8 = 28.
			if (MgcActID >= 83 && MgcActID <= 85 || MgcActID == 129) {
				var wkHeal = (short)0;
				var wkPCID = (short)short.Parse (wkOpt [6]);
				var wkPCIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID);
				var wkOldHP = (short)CDB.CDB01PC.NowHP [wkPCIx];
				
				// SinraiSum between target and caster feeds SinraiRate below, so the same spell
				// restores more between characters with a higher sum.
				var wkSnrai = (short)CKansu2.SinraiSum (wkPCID, MgcUsePcID);
				var wkStr = (string)CKansu.PcJyotaiStr (wkPCID);
				// A target in 死亡, 灰化 or 消失 ends the cast with NasiMsg, after the MP has already
				// been spent.
				if (wkStr == "死亡") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				if (wkStr == "灰化") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				if (wkStr == "消失") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				if (MgcActID == 83) {
					wkHeal = (short)(NowInt / 4 + NowFai / 4 + wkAidDamFai + CRan.CreDice (2, 8));
				}
				if (MgcActID == 84) {
					wkHeal = (short)(NowInt / 3 + NowFai / 2 + wkAidDamFai + CRan.CreDice (3, 12));
				}
				if (MgcActID == 85) {
					wkHeal = (short)(NowInt / 2 + NowFai + wkAidDamFai + CRan.CreDice (5, 20));
				}
				if (MgcActID == 129) {
					wkHeal = (short)(NowInt / 4 + NowSpp + 5 + CRan.CreDice (3, 12));
				}
				if (MgcKaku [3] == 1) {
					wkHeal = (short)((float)wkHeal * 0.8f);
				}
				if (MgcKaku [2] == 1) {
					wkHeal = (short)((float)wkHeal * 2.0f);
				}
				wkHeal = (short)((float)wkHeal * SinraiRate (wkSnrai));
				CDB.CDB01PC.NowHP [wkPCIx] = (short)(CDB.CDB01PC.NowHP [wkPCIx] + wkHeal);
				if (CDB.CDB01PC.NowHP [wkPCIx] > CDB.CDB01PC.MaxHP [wkPCIx]) {
					CDB.CDB01PC.NowHP [wkPCIx] = CDB.CDB01PC.MaxHP [wkPCIx];
				}
				var wkX3R = (short)("    " + wkOldHP).Length;
				var wkX3N = (short)("    " + CDB.CDB01PC.NowHP [wkPCIx]).Length;
				var wkX3M = (short)("    " + CDB.CDB01PC.MaxHP [wkPCIx]).Length;
				SoutiMsg = SoutiMsg + SuccMsg + '\n';
				SoutiMsg = SoutiMsg + (CDB.CDB01PC.Name [wkPCIx] + "　　　　　　　　　").Substring (0, 9) + "HP:";
				SoutiMsg = SoutiMsg + ("    " + wkOldHP).Substring (wkX3R - 4, 4) + " → ";
				SoutiMsg = SoutiMsg + ("    " + CDB.CDB01PC.NowHP [wkPCIx]).Substring (wkX3N - 4, 4) + "/";
				SoutiMsg = SoutiMsg + ("    " + CDB.CDB01PC.MaxHP [wkPCIx]).Substring (wkX3M - 4, 4) + '\n';
			}
			// 86 and 130 set HP to MaxHP. 86 also zeroes Jty01 to Jty06 and reports the previous
			// state name followed by → 正常.
			if (MgcActID == 86 || MgcActID == 130) {
				var wkPCID = (short)short.Parse (wkOpt [6]);
				var wkPCIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID);
				var wkOldHP = (short)CDB.CDB01PC.NowHP [wkPCIx];
				var wkStr = (string)CKansu.PcJyotaiStr (wkPCID);
				if (wkStr == "死亡") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				if (wkStr == "灰化") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				if (wkStr == "消失") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				CDB.CDB01PC.NowHP [wkPCIx] = CDB.CDB01PC.MaxHP [wkPCIx];
				
				if (MgcActID == 86) {
					CDB.CDB01PC.Jty01 [wkPCIx] = 0;
				}
				if (MgcActID == 86) {
					CDB.CDB01PC.Jty02 [wkPCIx] = 0;
				}
				if (MgcActID == 86) {
					CDB.CDB01PC.Jty03 [wkPCIx] = 0;
				}
				if (MgcActID == 86) {
					CDB.CDB01PC.Jty04 [wkPCIx] = 0;
				}
				if (MgcActID == 86) {
					CDB.CDB01PC.Jty05 [wkPCIx] = 0;
				}
				if (MgcActID == 86) {
					CDB.CDB01PC.Jty06 [wkPCIx] = 0;
				}
				var wkX3R = (short)("    " + wkOldHP).Length;
				var wkX3N = (short)("    " + CDB.CDB01PC.NowHP [wkPCIx]).Length;
				var wkX3M = (short)("    " + CDB.CDB01PC.MaxHP [wkPCIx]).Length;
				SoutiMsg = SoutiMsg + SuccMsg + '\n';
				SoutiMsg = SoutiMsg + (CDB.CDB01PC.Name [wkPCIx] + "　　　　　　　　　").Substring (0, 9) + "HP:";
				SoutiMsg = SoutiMsg + ("    " + wkOldHP).Substring (wkX3R - 4, 4) + " → ";
				SoutiMsg = SoutiMsg + ("    " + CDB.CDB01PC.NowHP [wkPCIx]).Substring (wkX3N - 4, 4) + "/";
				SoutiMsg = SoutiMsg + ("    " + CDB.CDB01PC.MaxHP [wkPCIx]).Substring (wkX3M - 4, 4) + '\n';
				if (MgcActID == 86) {
					SoutiMsg = SoutiMsg + "　　　　　　　　　" + wkStr + " → 正常" + '\n';
				}
			}
			if (MgcActID == 90) {
				// MP restore is a flat 30, becoming 24 with MgcKaku[3] or 60 with MgcKaku[2], and
				// is capped at the target's MaxMP. Unlike the HP heals it is not scaled by
				// SinraiRate.
				var wkHeal = (short)30;
				var wkPCID = (short)short.Parse (wkOpt [6]);
				var wkPCIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID);
				var wkOldMP = (short)CDB.CDB01PC.NowMP [wkPCIx];
				if (MgcKaku [3] == 1) {
					wkHeal = (short)((float)wkHeal * 0.8f);
				}
				if (MgcKaku [2] == 1) {
					wkHeal = (short)((float)wkHeal * 2.0f);
				}
				var wkStr = (string)CKansu.PcJyotaiStr (wkPCID);
				if (wkStr == "死亡") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				if (wkStr == "灰化") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				if (wkStr == "消失") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				CDB.CDB01PC.NowMP [wkPCIx] = (short)(CDB.CDB01PC.NowMP [wkPCIx] + wkHeal);
				if (CDB.CDB01PC.NowMP [wkPCIx] > CDB.CDB01PC.MaxMP [wkPCIx]) {
					CDB.CDB01PC.NowMP [wkPCIx] = CDB.CDB01PC.MaxMP [wkPCIx];
				}
				var wkX3R = (short)("    " + wkOldMP).Length;
				var wkX3N = (short)("    " + CDB.CDB01PC.NowMP [wkPCIx]).Length;
				var wkX3M = (short)("    " + CDB.CDB01PC.MaxMP [wkPCIx]).Length;
				SoutiMsg = SoutiMsg + SuccMsg + '\n';
				SoutiMsg = SoutiMsg + (CDB.CDB01PC.Name [wkPCIx] + "　　　　　　　　　").Substring (0, 9) + "MP:";
				SoutiMsg = SoutiMsg + ("    " + wkOldMP).Substring (wkX3R - 4, 4) + " → ";
				SoutiMsg = SoutiMsg + ("    " + CDB.CDB01PC.NowMP [wkPCIx]).Substring (wkX3N - 4, 4) + "/";
				SoutiMsg = SoutiMsg + ("    " + CDB.CDB01PC.MaxMP [wkPCIx]).Substring (wkX3M - 4, 4) + '\n';
			}
			if (MgcActID >= 95 && MgcActID <= 98 || MgcActID == 131) {
				var wkPCID = (short)short.Parse (wkOpt [6]);
				var wkPCIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID);
				var wkPCName = CDB.CDB01PC.Name [wkPCIx];
				var wkStr = (string)CKansu.PcJyotaiStr (wkPCID);
				if (wkStr == "死亡") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				if (wkStr == "灰化") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				if (wkStr == "消失") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				// 95, 96 and 97 each clear one counter (Jty04, Jty05, Jty06), while 98 and 131
				// clear Jty01 to Jty06. The pre-check has already made sure that a matching
				// counter was set.
				if (MgcActID == 95) {
					CDB.CDB01PC.Jty04 [wkPCIx] = 0;
				}
				if (MgcActID == 96) {
					CDB.CDB01PC.Jty05 [wkPCIx] = 0;
				}
				if (MgcActID == 97) {
					CDB.CDB01PC.Jty06 [wkPCIx] = 0;
				}
				if (MgcActID == 98 || MgcActID == 131) {
					CDB.CDB01PC.Jty01 [wkPCIx] = 0;
				}
				if (MgcActID == 98 || MgcActID == 131) {
					CDB.CDB01PC.Jty02 [wkPCIx] = 0;
				}
				if (MgcActID == 98 || MgcActID == 131) {
					CDB.CDB01PC.Jty03 [wkPCIx] = 0;
				}
				if (MgcActID == 98 || MgcActID == 131) {
					CDB.CDB01PC.Jty04 [wkPCIx] = 0;
				}
				if (MgcActID == 98 || MgcActID == 131) {
					CDB.CDB01PC.Jty05 [wkPCIx] = 0;
				}
				if (MgcActID == 98 || MgcActID == 131) {
					CDB.CDB01PC.Jty06 [wkPCIx] = 0;
				}
				SoutiMsg = SoutiMsg + SuccMsg + '\n';
				SoutiMsg = SoutiMsg + HenString (wkPCName + "の" + wkStr + "は回復しました") + '\n';
			}
			if (MgcActID >= 99 && MgcActID <= 100) {//蘇生
				// Revival odds: wkRetRt applies to 死亡 and wkFaiRt to 灰化. Both are built from the
				// caster's Int and Fai plus the target's Vit with equipment, minus the target's
				// level capped at 100. They are then scaled ×0.8 by MgcKaku[3] and ×1.2 by
				// MgcKaku[0], and clamped to 30–95 and 30–80.
				var wkPCID = (short)short.Parse (wkOpt [6]);
				var wkPCIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID);
				var wkPCName = CDB.CDB01PC.Name [wkPCIx];
				var wkStr = (string)CKansu.PcJyotaiStr (wkPCID);
				var wkAidVit = short.Parse (CKansu.ItemHosei (wkPCID).Split (',') [4]);
				var wkLv = (short)CDB.CDB01PC.Lv [wkPCIx];
				var wkVitTtl = (short)(CDB.CDB01PC.Vit [wkPCIx] + wkAidVit);
				var wkRetRt = (short)0;
				var wkFaiRt = (short)0;
				var MgcResult = (short)0;
				var wkRan = CRan.CreRan (1, 100);
				if (wkStr == "消失") {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = NasiMsg + HajiMsg;
					return;
				}
				if (wkLv >= 100) {
					wkLv = 100;
				}
				// For 99 with NowInt 60, NowFai 40, aid 0, Vit total 15 and level 10: (300+200)/7
				// = 71, plus 15−10−10 = −5, gives 66. The 灰化 rate is (300+160)/7 = 65, plus −10,
				// giving 55. Action 100 divides by 6 instead of 7.
				if (MgcActID == 99) {
					wkRetRt = (short)((NowInt * 5 + NowFai * 5) / 7 + (wkAidDamFai + wkVitTtl - wkLv - 10));
				}
				if (MgcActID == 99) {
					wkFaiRt = (short)((NowInt * 5 + NowFai * 4) / 7 + (wkAidDamFai + wkVitTtl - wkLv - 15));
				}
				if (MgcActID == 100) {
					wkRetRt = (short)((NowInt * 5 + NowFai * 5) / 6 + (wkAidDamFai + wkVitTtl - wkLv - 10));
				}
				if (MgcActID == 100) {
					wkFaiRt = (short)((NowInt * 5 + NowFai * 4) / 6 + (wkAidDamFai + wkVitTtl - wkLv - 15));
				}
				if (MgcKaku [3] == 1) {
					wkRetRt = (short)((float)wkRetRt * 0.8f);
					wkFaiRt = (short)((float)wkFaiRt * 0.8f);
				}
				if (MgcKaku [0] == 1) {
					wkRetRt = (short)((float)wkRetRt * 1.2f);
					wkFaiRt = (short)((float)wkFaiRt * 1.2f);
				}
				if (wkRetRt > 95) {
					wkRetRt = (short)95;
				}
				if (wkFaiRt > 80) {
					wkFaiRt = (short)80;
				}
				if (wkRetRt < 30) {
					wkRetRt = (short)30;
				}
				if (wkFaiRt < 30) {
					wkFaiRt = (short)30;
				}
				// A roll at or below the rate succeeds (MgcResult 1 or 2). A roll above it fails,
				// turning 死亡 into Jty08 (3) and 灰化 into Jty09 (4).
				if (wkStr == "死亡" && wkRan <= wkRetRt) {
					MgcResult = 1;
				}
				if (wkStr == "灰化" && wkRan <= wkFaiRt) {
					MgcResult = 2;
				}
				if (wkStr == "死亡" && wkRan > wkRetRt) {
					MgcResult = 3;
				}
				if (wkStr == "灰化" && wkRan > wkFaiRt) {
					MgcResult = 4;
				}
				//--------------------------
				if (MgcResult >= 1 && MgcResult <= 2) {
					// 99 revives with Vit total/10 plus dice HP, ×0.8 with MgcKaku[3] and ×2 with
					// MgcKaku[1]. 100 revives at MaxHP. In both cases every Jty and Jad counter is
					// reset to 0.
					if (MgcActID == 99) {
						var wkHeal = (short)(wkVitTtl / 10 + CRan.CreDice (2, 6));
						if (MgcKaku [3] == 1) {
							wkHeal = (short)((float)wkHeal * 0.8f);
						}
						if (MgcKaku [1] == 1) {
							wkHeal = (short)((float)wkHeal * 2.0f);
						}
						CDB.CDB01PC.NowHP [wkPCIx] = wkHeal;
					}
					if (MgcActID == 100) {
						CDB.CDB01PC.NowHP [wkPCIx] = CDB.CDB01PC.MaxHP [wkPCIx];
					}
					if (CDB.CDB01PC.MaxHP [wkPCIx] < CDB.CDB01PC.NowHP [wkPCIx]) {
						CDB.CDB01PC.NowHP [wkPCIx] = CDB.CDB01PC.MaxHP [wkPCIx];
					}
					CDB.CDB01PC.Jty01 [wkPCIx] = 0;
					CDB.CDB01PC.Jty02 [wkPCIx] = 0;
					CDB.CDB01PC.Jty03 [wkPCIx] = 0;
					CDB.CDB01PC.Jty04 [wkPCIx] = 0;
					CDB.CDB01PC.Jty05 [wkPCIx] = 0;
					CDB.CDB01PC.Jty06 [wkPCIx] = 0;
					CDB.CDB01PC.Jty07 [wkPCIx] = 0;
					CDB.CDB01PC.Jty08 [wkPCIx] = 0;
					CDB.CDB01PC.Jty09 [wkPCIx] = 0;
					CDB.CDB01PC.Jad01 [wkPCIx] = 0;
					CDB.CDB01PC.Jad02 [wkPCIx] = 0;
					CDB.CDB01PC.Jad03 [wkPCIx] = 0;
					CDB.CDB01PC.Jad04 [wkPCIx] = 0;
					CDB.CDB01PC.Jad05 [wkPCIx] = 0;
					CDB.CDB01PC.Jad06 [wkPCIx] = 0;
					CDB.CDB01PC.Jad07 [wkPCIx] = 0;
					CDB.CDB01PC.Jad08 [wkPCIx] = 0;
					CDB.CDB01PC.Jad09 [wkPCIx] = 0;
					CDB.CDB01PC.Jad10 [wkPCIx] = 0;
					CDB.CDB01PC.Jad11 [wkPCIx] = 0;
					CDB.CDB01PC.Jad12 [wkPCIx] = 0;
					CDB.CDB01PC.Jad13 [wkPCIx] = 0;
					CDB.CDB01PC.Jad14 [wkPCIx] = 0;
					CDB.CDB01PC.Jad15 [wkPCIx] = 0;
					var wkX3N = (short)("    " + CDB.CDB01PC.NowHP [wkPCIx]).Length;
					var wkX3M = (short)("    " + CDB.CDB01PC.MaxHP [wkPCIx]).Length;
					SoutiMsg = SoutiMsg + SuccMsg + '\n';
					SoutiMsg = SoutiMsg + HenString (wkPCName + "は蘇生しました") + '\n';
					SoutiMsg = SoutiMsg + (CDB.CDB01PC.Name [wkPCIx] + "　　　　　　　　　").Substring (0, 9) + "HP:";
					SoutiMsg = SoutiMsg + "   0 → ";
					SoutiMsg = SoutiMsg + ("    " + CDB.CDB01PC.NowHP [wkPCIx]).Substring (wkX3N - 4, 4) + "/";
					SoutiMsg = SoutiMsg + ("    " + CDB.CDB01PC.MaxHP [wkPCIx]).Substring (wkX3M - 4, 4) + '\n';
				}
				if (MgcResult == 3) {
					CDB.CDB01PC.Jty07 [wkPCIx] = 0;
					CDB.CDB01PC.Jty08 [wkPCIx] = 1;
					SoutiMsg = SoutiMsg + Fa01Msg + '\n';
					SoutiMsg = SoutiMsg + HenString (wkPCName + "は灰化しました") + '\n';
				}
				if (MgcResult == 4) {
					CDB.CDB01PC.Jty08 [wkPCIx] = 0;
					CDB.CDB01PC.Jty09 [wkPCIx] = 1;
					SoutiMsg = SoutiMsg + Fa01Msg + '\n';
					// After a failed 灰化 revival, a party whose FloorID is 1 or more only gets the
					// 消失 message. With FloorID 0 or below, the character is deleted from tables 1
					// to 5, 7 and 8, and those tables are saved.
					if (CDB.CDB05Syozoku.FloorID [KeikenIx] >= 1) {
						SoutiMsg = SoutiMsg + HenString (wkPCName + "は消失しました") + '\n';
					}
					if (CDB.CDB05Syozoku.FloorID [KeikenIx] <= 0) {
						SoutiMsg = SoutiMsg + HenString (wkPCName + "は埋葬されます") + '\n';
						CDBSort.CDB01Delete (wkPCID);
						CDBSort.CDB02Delete (wkPCID);
						CDBSort.CDB03Delete (wkPCID);
						CDBSort.CDB04Delete (wkPCID);
						CDBSort.CDB05PcDelete (wkPCID);
						CDBSort.CDB07Delete (wkPCID);
						CDBSort.CDB08Delete (wkPCID);
						CPositionSet.ManualSaveSort ("1,2,3,4,5,7,8");
					}
				}
			}
		}
		//--------------------------------------------------------------------------
		//補助系(作敵属性変更)
		if (MgcTaiKbn == 2) {
			// Party-wide effects read the six member slots once. Each loop skips slots with ID 0
			// or below, and every loop except the GP loop of 183 also skips members in 死亡, 灰化 or
			// 消失.
			var wkWAKEID = (short)CDB.CDB50ETC.SW [3];
			var wkWAKEIx = (short)Array.IndexOf (CDB.CDB05Syozoku.PTID, wkWAKEID);
			var wkHeal = (short)0;
			var wkPCID = new short[6];
			wkPCID [0] = (short)CDB.CDB05Syozoku.PC01 [wkWAKEIx];
			wkPCID [1] = (short)CDB.CDB05Syozoku.PC02 [wkWAKEIx];
			wkPCID [2] = (short)CDB.CDB05Syozoku.PC03 [wkWAKEIx];
			wkPCID [3] = (short)CDB.CDB05Syozoku.PC04 [wkWAKEIx];
			wkPCID [4] = (short)CDB.CDB05Syozoku.PC05 [wkWAKEIx];
			wkPCID [5] = (short)CDB.CDB05Syozoku.PC06 [wkWAKEIx];
			if (MgcActID == 87 || MgcActID == 88 || MgcActID == 89) {
				for (short i0 = 0; i0 < 6; i0++) {
					if (wkPCID [i0] <= 0) {
						continue;
					}
					var wkIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID [i0]);
					var wkOldHP = (short)CDB.CDB01PC.NowHP [wkIx];
					
					var wkSnrai = (short)CKansu2.SinraiSum (wkPCID [i0], MgcUsePcID);
					var wkStr = (string)CKansu.PcJyotaiStr (wkPCID [i0]);
					if (wkStr == "死亡") {
						continue;
					}
					if (wkStr == "灰化") {
						continue;
					}
					if (wkStr == "消失") {
						continue;
					}
					if (MgcActID == 87) {
						// Party heals use CreDiceZoro instead of CreDice. Otherwise they use the
						// same formulas as 83 to 85, with the trust rate applied per member.
						wkHeal = (short)(NowInt / 4 + NowFai / 4 + wkAidDamFai + CRan.CreDiceZoro (2, 8));
					}
					if (MgcActID == 88) {
						wkHeal = (short)(NowInt / 3 + NowFai / 2 + wkAidDamFai + CRan.CreDiceZoro (3, 12));
					}
					if (MgcActID == 89) {
						wkHeal = (short)(NowInt / 2 + NowFai + wkAidDamFai + CRan.CreDiceZoro (5, 20));
					}
					if (MgcKaku [3] == 1) {
						wkHeal = (short)((float)wkHeal * 0.8f);
					}
					if (MgcKaku [2] == 1) {
						wkHeal = (short)((float)wkHeal * 2.0f);
					}
					wkHeal = (short)((float)wkHeal * SinraiRate (wkSnrai));
					CDB.CDB01PC.NowHP [wkIx] = (short)(CDB.CDB01PC.NowHP [wkIx] + wkHeal);
					if (CDB.CDB01PC.NowHP [wkIx] > CDB.CDB01PC.MaxHP [wkIx]) {
						CDB.CDB01PC.NowHP [wkIx] = CDB.CDB01PC.MaxHP [wkIx];
					}
					var wkX3R = (short)("    " + wkOldHP).Length;
					var wkX3N = (short)("    " + CDB.CDB01PC.NowHP [wkIx]).Length;
					var wkX3M = (short)("    " + CDB.CDB01PC.MaxHP [wkIx]).Length;
					SoutiMsg = SoutiMsg + (CDB.CDB01PC.Name [wkIx] + "　　　　　　　　　").Substring (0, 9) + "HP:";
					SoutiMsg = SoutiMsg + ("    " + wkOldHP).Substring (wkX3R - 4, 4) + " → ";
					SoutiMsg = SoutiMsg + ("    " + CDB.CDB01PC.NowHP [wkIx]).Substring (wkX3N - 4, 4) + "/";
					SoutiMsg = SoutiMsg + ("    " + CDB.CDB01PC.MaxHP [wkIx]).Substring (wkX3M - 4, 4) + '\n';
				}
				// SuccMsg is prepended after the loop so that it appears before the per-member HP
				// lines.
				SoutiMsg = SuccMsg + '\n' + SoutiMsg + '\n';
			}
			if (MgcActID >= 92 && MgcActID <= 94) {
				for (short i0 = 0; i0 < 6; i0++) {
					if (wkPCID [i0] <= 0) {
						continue;
					}
					var wkIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID [i0]);
					var wkStr = (string)CKansu.PcJyotaiStr (wkPCID [i0]);
					if (wkStr == "死亡") {
						continue;
					}
					if (wkStr == "灰化") {
						continue;
					}
					if (wkStr == "消失") {
						continue;
					}
					if (MgcActID == 92) {
						CDB.CDB01PC.Jty01 [wkIx] = 0;
					}
					if (MgcActID == 93) {
						CDB.CDB01PC.Jty02 [wkIx] = 0;
					}
					if (MgcActID == 94) {
						CDB.CDB01PC.Jty03 [wkIx] = 0;
					}
				}
				SoutiMsg = SuccMsg + '\n' + SoutiMsg + '\n';
			}
			// Enchant strength is Int/5 + one stat/4 + the matching aid value/8 + dice, scaled by
			// the flags and the trust rate. Jad06 to Jad13 are all cleared before this element's
			// counter is set, so a member holds one weapon enchant at a time; casting 162 after 69
			// removes Jad06.
			if (MgcActID == 69 || MgcActID == 109
			    || MgcActID >= 162 && MgcActID <= 167) {
				for (short i0 = 0; i0 < 6; i0++) {
					if (wkPCID [i0] <= 0) {
						continue;
					}
					var wkIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID [i0]);
					var wkSnrai = (short)CKansu2.SinraiSum (wkPCID [i0], MgcUsePcID);
					var wkStr = (string)CKansu.PcJyotaiStr (wkPCID [i0]);
					if (wkStr == "死亡") {
						continue;
					}
					if (wkStr == "灰化") {
						continue;
					}
					if (wkStr == "消失") {
						continue;
					}
					if (MgcActID == 69) {
						wkHeal = (short)(NowInt / 5 + NowMap / 4 + wkAidDamInt / 8 + CRan.CreDice (1, 6));
					}
					if (MgcActID == 109) {
						wkHeal = (short)(NowInt / 5 + NowFai / 4 + wkAidDamFai / 8 + CRan.CreDice (1, 6));
					}
					if (MgcActID == 162) {
						wkHeal = (short)(NowInt / 5 + NowSpp / 4 + wkAidDamSpp / 8 + CRan.CreDice (1, 6));
					}
					if (MgcActID == 163) {
						wkHeal = (short)(NowInt / 5 + NowSpp / 4 + wkAidDamMen / 8 + CRan.CreDice (1, 6));
					}
					if (MgcActID == 164) {
						wkHeal = (short)(NowInt / 5 + NowSpp / 4 + wkAidDamMap / 8 + CRan.CreDice (1, 6));
					}
					if (MgcActID == 165) {
						wkHeal = (short)(NowInt / 5 + NowSpp / 4 + wkAidDamThu / 8 + CRan.CreDice (1, 6));
					}
					if (MgcActID == 166) {
						wkHeal = (short)(NowInt / 5 + NowSpp / 4 + wkAidDamEar / 8 + CRan.CreDice (1, 6));
					}
					if (MgcActID == 167) {
						wkHeal = (short)(NowInt / 5 + NowSpp / 4 + wkAidDamDrk / 8 + CRan.CreDice (1, 6));
					}
					if (MgcKaku [3] == 1) {
						wkHeal = (short)((float)wkHeal * 0.8f);
					}
					if (MgcKaku [2] == 1) {
						wkHeal = (short)((float)wkHeal * 2.0f);
					}
					wkHeal = (short)((float)wkHeal * SinraiRate (wkSnrai));
					CDB.CDB01PC.Jad06 [wkIx] = 0;
					CDB.CDB01PC.Jad07 [wkIx] = 0;
					CDB.CDB01PC.Jad08 [wkIx] = 0;
					CDB.CDB01PC.Jad09 [wkIx] = 0;
					CDB.CDB01PC.Jad10 [wkIx] = 0;
					CDB.CDB01PC.Jad11 [wkIx] = 0;
					CDB.CDB01PC.Jad12 [wkIx] = 0;
					CDB.CDB01PC.Jad13 [wkIx] = 0;
					if (MgcActID == 69) {
						CDB.CDB01PC.Jad06 [wkIx] = wkHeal;
					}
					if (MgcActID == 109) {
						CDB.CDB01PC.Jad12 [wkIx] = wkHeal;
					}
					if (MgcActID == 162) {
						CDB.CDB01PC.Jad07 [wkIx] = wkHeal;
					}
					if (MgcActID == 163) {
						CDB.CDB01PC.Jad08 [wkIx] = wkHeal;
					}
					if (MgcActID == 164) {
						CDB.CDB01PC.Jad09 [wkIx] = wkHeal;
					}
					if (MgcActID == 165) {
						CDB.CDB01PC.Jad10 [wkIx] = wkHeal;
					}
					if (MgcActID == 166) {
						CDB.CDB01PC.Jad11 [wkIx] = wkHeal;
					}
					if (MgcActID == 167) {
						CDB.CDB01PC.Jad13 [wkIx] = wkHeal;
					}
				
				}
				SoutiMsg = SoutiMsg + SuccMsg + '\n';
				if (MgcActID == 69) {
					SoutiMsg = SoutiMsg + " それぞれの武器に「魔力」が宿りました " + '\n';
				}
				if (MgcActID == 109) {
					SoutiMsg = SoutiMsg + "それぞれの武器に「光の力」が宿りました" + '\n';
				}
				if (MgcActID == 162) {
					SoutiMsg = SoutiMsg + "それぞれの武器に「炎の力」が宿りました" + '\n';
				}
				if (MgcActID == 163) {
					SoutiMsg = SoutiMsg + "それぞれの武器に「氷の力」が宿りました" + '\n';
				}
				if (MgcActID == 164) {
					SoutiMsg = SoutiMsg + "それぞれの武器に「風の力」が宿りました" + '\n';
				}
				if (MgcActID == 165) {
					SoutiMsg = SoutiMsg + "それぞれの武器に「雷の力」が宿りました" + '\n';
				}
				if (MgcActID == 166) {
					SoutiMsg = SoutiMsg + "それぞれの武器に「地の力」が宿りました" + '\n';
				}
				if (MgcActID == 167) {
					SoutiMsg = SoutiMsg + "それぞれの武器に「闇の力」が宿りました" + '\n';
				}
			}
			if (MgcActID == 112 || MgcActID == 115) {
				for (short i0 = 0; i0 < 6; i0++) {
					if (wkPCID [i0] <= 0) {
						continue;
					}
					var wkIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID [i0]);
					var wkSnrai = (short)CKansu2.SinraiSum (wkPCID [i0], MgcUsePcID);
					var wkStr = (string)CKansu.PcJyotaiStr (wkPCID [i0]);
					if (wkStr == "死亡") {
						continue;
					}
					if (wkStr == "灰化") {
						continue;
					}
					if (wkStr == "消失") {
						continue;
					}
					// 112 and 115 store their strength in Jad14 and Jad15 without clearing each
					// other. The −2 is applied before the flag and trust scaling.
					if (MgcActID == 112) {
						wkHeal = (short)(NowInt / 8 + NowFai / 6 + wkAidDamFai / 8 + CRan.CreDice (1, 6) - 2);
					}
					if (MgcActID == 115) {
						wkHeal = (short)(NowInt / 6 + NowFai / 4 + wkAidDamFai / 8 + CRan.CreDice (1, 6) - 2);
					}
					if (MgcKaku [3] == 1) {
						wkHeal = (short)((float)wkHeal * 0.8f);
					}
					if (MgcKaku [2] == 1) {
						wkHeal = (short)((float)wkHeal * 2.0f);
					}
					wkHeal = (short)((float)wkHeal * SinraiRate (wkSnrai));
					if (MgcActID == 112) {
						CDB.CDB01PC.Jad14 [wkIx] = wkHeal;
					}
					if (MgcActID == 115) {
						CDB.CDB01PC.Jad15 [wkIx] = wkHeal;
					}
				}
				SoutiMsg = SoutiMsg + SuccMsg + '\n';
				if (MgcActID == 112) {
					SoutiMsg = SoutiMsg + "　 それぞれに「神の盾」が宿りました 　" + '\n';
				}
				if (MgcActID == 115) {
					SoutiMsg = SoutiMsg + "　 それぞれに「神の鎧」が宿りました 　" + '\n';
				}
			}
			if (MgcActID >= 79 && MgcActID <= 80 || MgcActID >= 186 && MgcActID <= 188) {
				for (short i0 = 0; i0 < 6; i0++) {
					if (wkPCID [i0] <= 0) {
						continue;
					}
					var wkIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID [i0]);
					var wkStr = (string)CKansu.PcJyotaiStr (wkPCID [i0]);
					if (wkStr == "死亡") {
						continue;
					}
					if (wkStr == "灰化") {
						continue;
					}
					if (wkStr == "消失") {
						continue;
					}
					// Durations are flat: 300 for 79, 186, 187 and 188, and 200 for 80, then ×0.8
					// or ×2 by the flags. They go to Jad02 (79, 186), Jad03 (187), Jad04 (188) and
					// Jad05 (80).
					if (MgcActID == 79) { //浮遊
						wkHeal = 300;
					}
					if (MgcActID == 80) { //敵識別
						wkHeal = 200;
					}
					if (MgcActID == 186) {//浮遊
						wkHeal = 300;
					}
					if (MgcActID == 187) {//罠察知
						wkHeal = 300;
					}
					if (MgcActID == 188) { //隠し扉
						wkHeal = 300;
					}
				
					if (MgcKaku [3] == 1) {
						wkHeal = (short)((float)wkHeal * 0.8f);
					}
					if (MgcKaku [2] == 1) {
						wkHeal = (short)((float)wkHeal * 2.0f);
					}
					if (MgcActID == 79) { //浮遊
						CDB.CDB01PC.Jad02 [wkIx] = wkHeal;
					}
					if (MgcActID == 80) { //敵識別
						CDB.CDB01PC.Jad05 [wkIx] = wkHeal;
					}
					if (MgcActID == 186) { //浮遊
						CDB.CDB01PC.Jad02 [wkIx] = wkHeal;
					}
					if (MgcActID == 187) {//罠察知
						CDB.CDB01PC.Jad03 [wkIx] = wkHeal;
					}
					if (MgcActID == 188) {//隠し扉
						CDB.CDB01PC.Jad04 [wkIx] = wkHeal;
					}
				}
				SoutiMsg = SoutiMsg + SuccMsg + '\n';
				if (MgcActID == 79) {
					SoutiMsg = SoutiMsg + HenString (KeikenNM + "は浮遊しました") + '\n';
				}
				if (MgcActID == 186) {
					SoutiMsg = SoutiMsg + HenString (KeikenNM + "は浮遊しました") + '\n';
				}
				
				if (MgcActID == 80) {
					SoutiMsg = SoutiMsg + "　　敵を識別できるようになりました　　" + '\n';
				}
				
				if (MgcActID == 187) {
					SoutiMsg = SoutiMsg + "　　　罠を察知しやすくなりました　　　" + '\n';
				}
				if (MgcActID == 188) {
					SoutiMsg = SoutiMsg + "　　隠し扉を見つけやすくなりました　　" + '\n';
				}
			}
			if (MgcActID == 183) {//街へ帰還
				// On a roll of 33 or below, GP is zeroed for every member slot with an ID,
				// whatever that member's state. DgnToTown is then sent to Script_Dungeon2
				// regardless of the roll.
				var HanrRan = CRan.CreRan (1, 100);
				if (HanrRan <= 33) {
					for (short i0 = 0; i0 < 6; i0++) {
						if (wkPCID [i0] <= 0) {
							continue;
						}
						var wkIx = (short)Array.IndexOf (CDB.CDB01PC.ID, wkPCID [i0]);
						CDB.CDB01PC.GP [wkIx] = 0;
					}
					SoutiMsg = SoutiMsg + "　　　　所持金を全て失いました　　　　" + '\n';
				}
				GameObject.Find ("Script_Dungeon2").SendMessage ("DgnToTown");
				SoutiMsg = SuccMsg + SoutiMsg + "　　　 マズアルの街へ帰還します 　　　" + '\n';
			}
		}
		//--------------------------------------------------------------------------
		//補助系(仕様確認)
		if (MgcTaiKbn == 3) {
			// These actions hand off to MgcItemSiki. The result window is hidden, and the method
			// returns without writing the final text or moving Arrow.
			if (MgcActID == 81 || MgcActID == 101 || MgcActID == 189) {
				GameObject.Find ("ErrText").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);
				GameObject.Find ("ErrCamera").GetComponent<Camera> ().enabled = false;
				GameObject.Find ("ErrCube").transform.position = new Vector3 (0, 2000, 120);
				GameObject.Find ("ErrPoint").transform.position = new Vector3 (0, 2000, 110);
				GameObject.Find ("MgcResultWk").transform.position = new Vector3 (0, 2000, 100);
				MgcItemSiki ();
				return;
			}
		}
		//--------------------------------------------------------------------------
		//補助系(帰還)
		if (MgcTaiKbn == 8) {
			if (MgcActID == 76 || MgcActID == 174 || MgcActID == 185) {
				// Each action selects a Matagi.ID and the PcStatus01 scene name; item use sets 56
				// after the others and so overrides them. Tables 1 and 5 are saved and
				// KDB.BGMKeizoku is cleared.
				if (MgcActID == 76) {
					UDB.Matagi.ID = 53;
				}
				if (MgcActID == 174) {
					UDB.Matagi.ID = 54;
				}
				if (MgcActID == 185) {
					UDB.Matagi.ID = 55;
				}
				if (NG02 >= 1) {
					UDB.Matagi.ID = 56;
				}
				UDB.Matagi.SceneName = "PcStatus01";
				KDB.BGMKeizoku = 0;
				CPositionSet.ManualSaveSort ("1,5");
				SoutiMsg = SoutiMsg + SuccMsg + '\n' + MapDMsg;
			}
		}
		//--------------------------------------------------------------------------
		//補助系(転移)
		if (MgcTaiKbn == 9) {
			if (MgcActID == 82 || MgcActID == 184) {
				// Offsets come from Matagi.ItemString[0] as "x,y,floor". x is doubled and y
				// doubled and negated, so "1,2,3" moves by +2, −4 and 3 floors. On floors 1 to 6
				// the floor offset is negated, so starting from floor 4 the target floor is 1.
				var wkIdOrder = UDB.Matagi.ItemString [0].Split (',');
				var wkIdX = (short)(short.Parse (wkIdOrder [0]) * 2);
				var wkIdY = (short)(short.Parse (wkIdOrder [1]) * -2);
				var wkMoveF = (short)short.Parse (wkIdOrder [2]);
				var wkOldF = (short)CDB.CDB05Syozoku.FloorID [KeikenIx];
				var wkNewF = (short)0;
				if (wkOldF >= 1 && wkOldF <= 6) {
					wkMoveF = (short)(wkMoveF * -1);
				}
				var wkMF = (short)(wkOldF + wkMoveF);
				var wkX = (short)(CDB.CDB05Syozoku.FloorX [KeikenIx] + wkIdX);
				var wkY = (short)(CDB.CDB05Syozoku.FloorY [KeikenIx] + wkIdY);
				if (UDB.DebugSW) {
					print ("転送予定位置 FloorID:" + wkMF + " XX:" + wkX + " YY:" + wkY);
				}
				// A target cell inside any of these floor and coordinate boxes blocks the
				// teleport: wkAreaInt[2] is set and MoveMsg is shown, with the MP already spent.
				if (wkMF == 6 && wkX >= 35 && wkX <= 35 && wkY >= 23 && wkY <= 23) {
					UDB.wkArea.wkAreaInt [2] = 1;
				}
				if (wkMF == 6 && wkX >= 3 && wkX <= 37 && wkY >= 25 && wkY <= 25) {
					UDB.wkArea.wkAreaInt [2] = 1;
				}
				if (wkMF == 6 && wkX >= 5 && wkX <= 35 && wkY >= 27 && wkY <= 35) {
					UDB.wkArea.wkAreaInt [2] = 1;
				}
				if (wkMF == 6 && wkX >= 15 && wkX <= 25 && wkY >= 37 && wkY <= 35) {
					UDB.wkArea.wkAreaInt [2] = 1;
				}
				if (wkMF == 17 && wkX >= 17 && wkX <= 17 && wkY >= 39 && wkY <= 39) {
					UDB.wkArea.wkAreaInt [2] = 1;
				}
				if (wkMF == 18 && wkX >= 1 && wkX <= 39 && wkY >= 1 && wkY <= 39) {
					UDB.wkArea.wkAreaInt [2] = 1;
				}
				if (wkMF == 26 && wkX >= 1 && wkX <= 39 && wkY >= 1 && wkY <= 39) {
					UDB.wkArea.wkAreaInt [2] = 1;
				}
				if (UDB.wkArea.wkAreaInt [2] == 1) {
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = MoveMsg + HajiMsg;
					return;
				}
				
				// Leaving a floor band stores a special floor value. From floors 1 to 6, a result
				// of 0 or below becomes 81 and 7 or above becomes 82. From floors 7 to 26, a
				// result of 6 or below becomes 92 and 27 or above becomes 91.
				wkNewF = (short)(wkOldF + wkMoveF);
				
				CDB.CDB05Syozoku.FloorID [KeikenIx] = wkNewF;
				if (wkOldF >= 1 && wkOldF <= 6) {
					if (wkNewF <= 0) {
						CDB.CDB05Syozoku.FloorID [KeikenIx] = 81;
					}
					if (wkNewF >= 7) {
						CDB.CDB05Syozoku.FloorID [KeikenIx] = 82;
					}
				}
				if (wkOldF >= 7 && wkOldF <= 26) {
					if (wkNewF <= 6) {
						CDB.CDB05Syozoku.FloorID [KeikenIx] = 92;
					}
					if (wkNewF >= 27) {
						CDB.CDB05Syozoku.FloorID [KeikenIx] = 91;
					}
				}
				// X and Y are shifted by the same offsets that were used for the blocked-area
				// test.
				CDB.CDB05Syozoku.FloorX [KeikenIx] = (short)(CDB.CDB05Syozoku.FloorX [KeikenIx] + wkIdX);
				CDB.CDB05Syozoku.FloorY [KeikenIx] = (short)(CDB.CDB05Syozoku.FloorY [KeikenIx] + wkIdY);
			}
		}
		//--------------------------------------------------------------------------
		//補助系（明かり）
		if (MgcTaiKbn == 12) {
			if (MgcActID == 77 || MgcActID == 78 || MgcActID == 173) {
				// Light lasts 100 (77), 400 (78) or 300 (173), scaled by the flags, and is stored
				// only in the caster's Jad01.
				var wkTime = (short)0;
				if (MgcActID == 77) {
					wkTime = (short)100;
				}
				if (MgcActID == 78) {
					wkTime = (short)400;
				}
				if (MgcActID == 173) {
					wkTime = (short)300;
				}
				if (MgcKaku [3] == 1) {
					wkTime = (short)((float)wkTime * 0.8f);
				}
				if (MgcKaku [2] == 1) {
					wkTime = (short)((float)wkTime * 2.0f);
				}
				CDB.CDB01PC.Jad01 [MgcUsePcIx] = wkTime;
				SoutiMsg = SoutiMsg + SuccMsg;
				SoutiMsg = SoutiMsg + LghtMsg + '\n';
			}
		}
		//--------------------------------------------------------------------------
		GameObject.Find ("ErrText").GetComponent<GUIText> ().text = SoutiMsg + HajiMsg;
		GameObject.Find ("Arrow").layer = 0;
		GameObject.Find ("Arrow").transform.position = new Vector3 (0, 0, 100);
	}
	
	/// <summary>
	/// Maps a trust sum to a multiplier. Input is clamped to 1–400; then 361–400 gives 1.4, 321–360
	/// 1.3, 281–320 1.2, 241–280 1.1, 161–240 1.0, 121–160 0.95, 81–120 0.9, 41–80 0.85 and 1–40
	/// 0.8. For example 0 becomes 1 and yields 0.8, and 500 becomes 400 and yields 1.4.
	/// </summary>
	private float SinraiRate (short wSinrai)
	{
		var wkRitu = (float)1.0;
		if (wSinrai >= 401) {
			wSinrai = (short)400;
		}
		if (wSinrai <= 0) {
			wSinrai = (short)1;
		}
		if (wSinrai <= 400 && wSinrai >= 361) {
			wkRitu = (float)1.4;
		}
		if (wSinrai <= 360 && wSinrai >= 321) {
			wkRitu = (float)1.3;
		}
		if (wSinrai <= 320 && wSinrai >= 281) {
			wkRitu = (float)1.2;
		}
		if (wSinrai <= 280 && wSinrai >= 241) {
			wkRitu = (float)1.1;
		}
		if (wSinrai <= 240 && wSinrai >= 161) {
			wkRitu = (float)1.0;
		}
		if (wSinrai <= 160 && wSinrai >= 121) {
			wkRitu = (float)0.95;
		}
		if (wSinrai <= 120 && wSinrai >= 81) {
			wkRitu = (float)0.9;
		}
		if (wSinrai <= 80 && wSinrai >= 41) {
			wkRitu = (float)0.85;;
		}
		if (wSinrai <= 40 && wSinrai >= 1) {
			wkRitu = (float)0.8;
		}
		return wkRitu;
	}
	
	/// <summary>
	/// Centres a message by padding both sides. An odd length x from 7 to 19 gets (19 − x)/2
	/// full-width spaces per side. An even length gets (18 − x)/2 full-width spaces plus one
	/// half-width space per side. For example, 11 characters get four full-width spaces on each
	/// side. Other lengths are returned unchanged.
	/// </summary>
	private string HenString (string wkStr)
	{
		var x = (short)wkStr.Length;
		if (x == 7) {
			wkStr = "　　　　　　" + wkStr + "　　　　　　";
		}
		if (x == 8) {
			wkStr = "　　　　　 " + wkStr + " 　　　　　";
		}
		if (x == 9) {
			wkStr = "　　　　　" + wkStr + "　　　　　";
		}
		if (x == 10) {
			wkStr = "　　　　 " + wkStr + " 　　　　";
		}
		if (x == 11) {
			wkStr = "　　　　" + wkStr + "　　　　";
		}
		if (x == 12) {
			wkStr = "　　　 " + wkStr + " 　　　";
		}
		if (x == 13) {
			wkStr = "　　　" + wkStr + "　　　";
		}
		if (x == 14) {
			wkStr = "　　 " + wkStr + " 　　";
		}
		if (x == 15) {
			wkStr = "　　" + wkStr + "　　";
		}
		if (x == 16) {
			wkStr = "　 " + wkStr + " 　";
		}
		if (x == 17) {
			wkStr = "　" + wkStr + "　";
		}
		if (x == 18) {
			wkStr = " " + wkStr + " ";
		}
		if (x == 19) {
			wkStr = string.Empty + wkStr + string.Empty;
		}
		return wkStr;
	}
	
	/// <summary>
	/// Reads "pcID,position,actionID" from wkAreaStr[1] and clears it. It then acts on every
	/// inventory row of that character at that position: 81 and 189 set Siki to 1 and open the item
	/// status view, while 101 clears Soubi, unequips and re-sorts. Tables 1, 2 and 6 are saved
	/// afterwards.
	/// </summary>
	private void MgcItemSiki ()
	{
		var wkOrder = UDB.wkArea.wkAreaStr [1].Split (',');
		var wkPCID = (short)short.Parse (wkOrder [0]);
		var wkPos = (short)short.Parse (wkOrder [1]);
		var ActID = (short)short.Parse (wkOrder [2]);
		var lnMax = (short)CDB.CDB02SyojiItem.ID.Length;
		var MgcKBN = (short)0;
		UDB.wkArea.wkAreaStr [1] = string.Empty;
		if (ActID == 81) {
			MgcKBN = (short)0;
		}
		if (ActID == 101) {
			MgcKBN = (short)1;
		}
		if (ActID == 189) {
			MgcKBN = (short)0;
		}
		for (short Retsu = 0; Retsu < lnMax; Retsu++) {
			if (CDB.CDB02SyojiItem.ID [Retsu] == wkPCID && CDB.CDB02SyojiItem.Pos [Retsu] == wkPos) {
				if (MgcKBN == 0) {
					var wkIt = CKansu.HaveItem1 (wkPCID, wkPos).Split (',');
					// StatusItemSet receives field 0 of HaveItem1 followed by the character ID and
					// position.
					var wkNoticeStr3 = wkIt [0] + "," + wkPCID + "," + wkPos;
					var wkItemID = CDB.CDB02SyojiItem.ItemID [Retsu];
					CDB.CDB02SyojiItem.Siki [Retsu] = 1;
					GameObject.Find ("ScriptItemStatus").SendMessage ("StatusItemSet", wkNoticeStr3);
					GameObject.Find ("CameraItemStatus").GetComponent<Camera> ().enabled = true;
					// When KDB.SozaiAuto is 1, items with IDs in the 4000s are added to table 6 by
					// CDB06Insert and removed from the character's slot.
					if (wkItemID >= 4000 && wkItemID <= 4999 && KDB.SozaiAuto == 1) {
						CDBSort.CDB06Insert (wkItemID);
						CDBSort.CDB02DeleteKobetu (wkPCID, wkPos);
					}
				}
				if (MgcKBN == 1) {
					CDB.CDB02SyojiItem.Soubi [Retsu] = 0;
					CDBSort.CDB02SoubiKaijo (wkPCID, wkPos, 1);
					CDBSort.CDB02SoubiGen (wkPCID);
					CDBSort.CDB02SortKojin (wkPCID);
				}
			}
		}
		CPositionSet.ManualSaveSort ("1,2,6");
	}
}
