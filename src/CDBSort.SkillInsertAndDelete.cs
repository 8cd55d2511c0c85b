/*
 * Grants and clears skills for characters in the shared table CDB.CDB04Skill, where SKID holds one
 * skill ID per slot and each column PC01 to PC40 holds that character's flag at the same slot
 * index. CDB04Insert reads the UDB.UDB11Skill master list in order and grants at most one skill
 * per call: the first entry the character lacks that passes the class-or-race, stat and
 * random-rate checks. It puts that skill's ID into a free SKID slot if the ID is not already
 * there, then returns the ID, or 0 if nothing was granted. CDB04InsertDensho sets a character's
 * flag for a given skill ID with no checks. CDB04Delete clears one character's flags up to the
 * first empty SKID slot. PCID values 1 to 40 map to columns PC01 to PC40; any other value writes
 * no flag.
 */
using System;


using UnityEngine;

public partial class CDBSort : MonoBehaviour {
	// CDB04Insert.
	public static short CDB04Insert(short PCID) {
		// ゲーム開始時のアイテムによる能力補正値の値変数宣言.
		string[] ItemValue = CKansu.ItemHosei(PCID).Split(char.Parse(","));

		// 念の為、配列数の変数複製.
		short SKLen = (short)CDB.CDB04Skill.SKID.Length;
		// Length of the master list; the loop below walks it and stops early at the first ID that
		// is 0 or less.
		short USKLen = (short)UDB.UDB11Skill.ID.Length;

		// キャラ固有のパラメータ値取得変数宣言.
		short Indexs = (short)Array.IndexOf(CDB.CDB01PC.ID, PCID);
		// Integer division pairs the codes, so SzkCD 1 and 2 give 1, and 3 and 4 give 2 (SzkCD 5
		// gives (5+1)/2 = 3). If PCID is not in CDB01PC.ID, IndexOf returns -1 and this indexing
		// throws.
		short Szkds = (short)((CDB.CDB01PC.SzkCD[Indexs] + 1) / 2);
		// Class code; only values 1 to 13 match a column in the class switch below.
		short Clss = CDB.CDB01PC.ClsCD[Indexs];
		// Each stat is the base value plus the item bonus at a fixed position in the comma list: 0
		// Pow, 1 Dex, 2 Qui, 3 Dur, 4 Vit, 5 Int, 6 Map, 7 Fai, 8 Spp, 9 Men, 10 Luc. ItemHosei
		// must return at least 11 numeric fields, or indexing or short.Parse throws. Example: base
		// Pow 10 with bonus field "2" gives Pow 12.
		short Pow = (short)(CDB.CDB01PC.Pow[Indexs] + short.Parse(ItemValue[0]));
		short Dex = (short)(CDB.CDB01PC.Dex[Indexs] + short.Parse(ItemValue[1]));
		short Qui = (short)(CDB.CDB01PC.Qui[Indexs] + short.Parse(ItemValue[2]));
		short Dur = (short)(CDB.CDB01PC.Dur[Indexs] + short.Parse(ItemValue[3]));
		short Vit = (short)(CDB.CDB01PC.Vit[Indexs] + short.Parse(ItemValue[4]));
		short Int = (short)(CDB.CDB01PC.Int[Indexs] + short.Parse(ItemValue[5]));
		short Map = (short)(CDB.CDB01PC.Map[Indexs] + short.Parse(ItemValue[6]));
		short Fai = (short)(CDB.CDB01PC.Fai[Indexs] + short.Parse(ItemValue[7]));
		short Spp = (short)(CDB.CDB01PC.Spp[Indexs] + short.Parse(ItemValue[8]));
		short Men = (short)(CDB.CDB01PC.Men[Indexs] + short.Parse(ItemValue[9]));
		short Luc = (short)(CDB.CDB01PC.Luc[Indexs] + short.Parse(ItemValue[10]));
		// Holds the SkillCheckPC result for the current entry; it is reassigned on every pass of
		// the loop.
		short OySk = 0;

		// 特技テーブル書き込み処理実行.
		short Skis = 0;
		// The loop goes in master-list order and returns on the first grant, so an earlier
		// eligible entry always wins over a later one.
		for (short i = 0; i < USKLen; i++) {
			// 特技IDを代入.
			Skis = (short)UDB.UDB11Skill.ID[i];

			// 特技IDが0なら終了.
			if (Skis <= 0) {
				// The first ID of 0 or less is treated as the end of the list, and no entry after
				// it is examined.
				break;
			}

			// 判定用変数初期化.
			short Hantei = 0;

			// キャラクターの特技修得情報を取得.
			OySk = CKansu2.SkillCheckPC(PCID, (short)UDB.UDB11Skill.ID[i],0);
			// 既に値があれば、次の判定へ.
			if (OySk == 1) {
				// A SkillCheckPC result of 1 skips this entry; any other result goes on to the
				// checks.
				continue;
			}

			// 職業チェック処理.
			short Syoku = 0;
			// Syoku becomes 1 when the skill's flag for this class column is 1. A class code
			// outside 1 to 13 leaves it at 0 here.
			switch (Clss) {
			case 1:
				if (UDB.UDB11Skill.War[i] == 1) {
					Syoku = 1;
				}
				break;
			case 2:
				if (UDB.UDB11Skill.Mag[i] == 1) {
					Syoku = 1;
				}
				break;
			case 3:
				if (UDB.UDB11Skill.Pri[i] == 1) {
					Syoku = 1;
				}
				break;
			case 4:
				if (UDB.UDB11Skill.Sha[i] == 1) {
					Syoku = 1;
				}
				break;
			case 5:
				if (UDB.UDB11Skill.Thi[i] == 1) {
					Syoku = 1;
				}
				break;
			case 6:
				if (UDB.UDB11Skill.Arc[i] == 1) {
					Syoku = 1;
				}
				break;
			case 7:
				if (UDB.UDB11Skill.Mon[i] == 1) {
					Syoku = 1;
				}
				break;
			case 8:
				if (UDB.UDB11Skill.Bis[i] == 1) {
					Syoku = 1;
				}
				break;
			case 9:
				if (UDB.UDB11Skill.Sag[i] == 1) {
					Syoku = 1;
				}
				break;
			case 10:
				if (UDB.UDB11Skill.Fen[i] == 1) {
					Syoku = 1;
				}
				break;
			case 11:
				if (UDB.UDB11Skill.Pal[i] == 1) {
					Syoku = 1;
				}
				break;
			case 12:
				if (UDB.UDB11Skill.Sam[i] == 1) {
					Syoku = 1;
				}
				break;
			case 13:
				if (UDB.UDB11Skill.Nin[i] == 1) {
					Syoku = 1;
				}
				break;
			}

			// 種族チェック処理.
			switch (Szkds) {
			// The race switch can only set Syoku to 1 and never resets it, so an entry passes when
			// either the class flag or the race flag is 1. Example: class flag 0 and race flag 1
			// still give Syoku 1.
			case 1:
				if (UDB.UDB11Skill.Hum[i] == 1) {
					Syoku = 1;
				}
				break;
			case 2:
				if (UDB.UDB11Skill.Elf[i] == 1) {
					Syoku = 1;
				}
				break;
			case 3:
				if (UDB.UDB11Skill.HEl[i] == 1) {
					Syoku = 1;
				}
				break;
			case 4:
				if (UDB.UDB11Skill.DEl[i] == 1) {
					Syoku = 1;
				}
				break;
			case 5:
				if (UDB.UDB11Skill.Dwf[i] == 1) {
					Syoku = 1;
				}
				break;
			case 6:
				if (UDB.UDB11Skill.Gnm[i] == 1) {
					Syoku = 1;
				}
				break;
			case 7:
				if (UDB.UDB11Skill.Lil[i] == 1) {
					Syoku = 1;
				}
				break;
			case 8:
				if (UDB.UDB11Skill.Wbt[i] == 1) {
					Syoku = 1;
				}
				break;
			case 9:
				if (UDB.UDB11Skill.Fae[i] == 1) {
					Syoku = 1;
				}
				break;
			case 10:
				if (UDB.UDB11Skill.Lmn[i] == 1) {
					Syoku = 1;
				}
				break;
			}

			// 基礎能力チェック.
			short Tokui = 1;
			// Tokui starts at 1 and is cleared when any requirement exceeds the character's stat;
			// a requirement equal to the stat passes. Example: required Pow 12 against Pow 12
			// passes, but against Pow 11 it fails.
			if (UDB.UDB11Skill.Pow[i] > Pow) {
				Tokui = 0;
			}
			if (UDB.UDB11Skill.Dex[i] > Dex) {
				Tokui = 0;
			}
			if (UDB.UDB11Skill.Qui[i] > Qui) {
				Tokui = 0;
			}
			if (UDB.UDB11Skill.Dur[i] > Dur) {
				Tokui = 0;
			}
			if (UDB.UDB11Skill.Vit[i] > Vit) {
				Tokui = 0;
			}
			if (UDB.UDB11Skill.Int[i] > Int) {
				Tokui = 0;
			}
			if (UDB.UDB11Skill.Map[i] > Map) {
				Tokui = 0;
			}
			if (UDB.UDB11Skill.Fai[i] > Fai) {
				Tokui = 0;
			}
			if (UDB.UDB11Skill.Spp[i] > Spp) {
				Tokui = 0;
			}
			if (UDB.UDB11Skill.Men[i] > Men) {
				Tokui = 0;
			}
			if (UDB.UDB11Skill.Luc[i] > Luc) {
				// After the last stat check, a roll from CRan.CreRan(1,100) is taken for every
				// entry that reaches this point. The entry is granted only when Rate is at least
				// the roll and both Tokui and Syoku are 1.
				Tokui = 0;
			}

			// 確率計算.
			short Rans = CRan.CreRan(1,100);

			// フラグが立っていれば、テーブルへの挿入処理へ移行.
			if ((UDB.UDB11Skill.Rate[i] >= Rans)&&(Tokui == 1)&&(Syoku == 1)) {
				// テーブルからIDの検索.
				short X1 = (short)Array.IndexOf(CDB.CDB04Skill.SKID, Skis);

				// 存在しなければ、配列をスキャンして空き行に登録.
				if (X1 <= -1) {
					// A new skill takes the first SKID slot equal to 0. If no slot is free, X1
					// stays -1 and the flag write below throws.
					for (short j = 0; j < SKLen; j++) {
						if (CDB.CDB04Skill.SKID[j] == 0) {
							// 特技IDをセット.
							CDB.CDB04Skill.SKID[j] = (short)UDB.UDB11Skill.ID[i];
							// The flag is then written at this same index in the character's
							// column, so ID and flag stay aligned.
							X1 = j;
							break;
						}
					}
				}
				// Switch文でPCループ.
				switch (PCID) {
				// PCID n writes column PCn. A flag is set to 1 only when it is 0, so any other
				// nonzero value stays. For a PCID outside 1 to 40 no flag is written, but the ID
				// is still returned and any new SKID slot stays filled.
				case 1:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC01[X1] == 0) {
						CDB.CDB04Skill.PC01[X1] = 1;
					}
					break;
				case 2:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC02[X1] == 0) {
						CDB.CDB04Skill.PC02[X1] = 1;
					}
					break;
				case 3:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC03[X1] == 0) {
						CDB.CDB04Skill.PC03[X1] = 1;
					}
					break;
				case 4:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC04[X1] == 0) {
						CDB.CDB04Skill.PC04[X1] = 1;
					}
					break;
				case 5:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC05[X1] == 0) {
						CDB.CDB04Skill.PC05[X1] = 1;
					}
					break;
				case 6:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC06[X1] == 0) {
						CDB.CDB04Skill.PC06[X1] = 1;
					}
					break;
				case 7:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC07[X1] == 0) {
						CDB.CDB04Skill.PC07[X1] = 1;
					}
					break;
				case 8:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC08[X1] == 0) {
						CDB.CDB04Skill.PC08[X1] = 1;
					}
					break;
				case 9:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC09[X1] == 0) {
						CDB.CDB04Skill.PC09[X1] = 1;
					}
					break;
				case 10:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC10[X1] == 0) {
						CDB.CDB04Skill.PC10[X1] = 1;
					}
					break;
				case 11:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC11[X1] == 0) {
						CDB.CDB04Skill.PC11[X1] = 1;
					}
					break;
				case 12:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC12[X1] == 0) {
						CDB.CDB04Skill.PC12[X1] = 1;
					}
					break;
				case 13:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC13[X1] == 0) {
						CDB.CDB04Skill.PC13[X1] = 1;
					}
					break;
				case 14:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC14[X1] == 0) {
						CDB.CDB04Skill.PC14[X1] = 1;
					}
					break;
				case 15:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC15[X1] == 0) {
						CDB.CDB04Skill.PC15[X1] = 1;
					}
					break;
				case 16:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC16[X1] == 0) {
						CDB.CDB04Skill.PC16[X1] = 1;
					}
					break;
				case 17:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC17[X1] == 0) {
						CDB.CDB04Skill.PC17[X1] = 1;
					}
					break;
				case 18:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC18[X1] == 0) {
						CDB.CDB04Skill.PC18[X1] = 1;
					}
					break;
				case 19:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC19[X1] == 0) {
						CDB.CDB04Skill.PC19[X1] = 1;
					}
					break;
				case 20:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC20[X1] == 0) {
						CDB.CDB04Skill.PC20[X1] = 1;
					}
					break;
				case 21:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC21[X1] == 0) {
						CDB.CDB04Skill.PC21[X1] = 1;
					}
					break;
				case 22:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC22[X1] == 0) {
						CDB.CDB04Skill.PC22[X1] = 1;
					}
					break;
				case 23:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC23[X1] == 0) {
						CDB.CDB04Skill.PC23[X1] = 1;
					}
					break;
				case 24:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC24[X1] == 0) {
						CDB.CDB04Skill.PC24[X1] = 1;
					}
					break;
				case 25:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC25[X1] == 0) {
						CDB.CDB04Skill.PC25[X1] = 1;
					}
					break;
				case 26:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC26[X1] == 0) {
						CDB.CDB04Skill.PC26[X1] = 1;
					}
					break;
				case 27:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC27[X1] == 0) {
						CDB.CDB04Skill.PC27[X1] = 1;
					}
					break;
				case 28:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC28[X1] == 0) {
						CDB.CDB04Skill.PC28[X1] = 1;
					}
					break;
				case 29:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC29[X1] == 0) {
						CDB.CDB04Skill.PC29[X1] = 1;
					}
					break;
				case 30:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC30[X1] == 0) {
						CDB.CDB04Skill.PC30[X1] = 1;
					}
					break;
				case 31:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC31[X1] == 0) {
						CDB.CDB04Skill.PC31[X1] = 1;
					}
					break;
				case 32:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC32[X1] == 0) {
						CDB.CDB04Skill.PC32[X1] = 1;
					}
					break;
				case 33:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC33[X1] == 0) {
						CDB.CDB04Skill.PC33[X1] = 1;
					}
					break;
				case 34:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC34[X1] == 0) {
						CDB.CDB04Skill.PC34[X1] = 1;
					}
					break;
				case 35:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC35[X1] == 0) {
						CDB.CDB04Skill.PC35[X1] = 1;
					}
					break;
				case 36:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC36[X1] == 0) {
						CDB.CDB04Skill.PC36[X1] = 1;
					}
					break;
				case 37:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC37[X1] == 0) {
						CDB.CDB04Skill.PC37[X1] = 1;
					}
					break;
				case 38:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC38[X1] == 0) {
						CDB.CDB04Skill.PC38[X1] = 1;
					}
					break;
				case 39:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC39[X1] == 0) {
						CDB.CDB04Skill.PC39[X1] = 1;
					}
					break;
				case 40:
					// PCの所持情報をセット.
					if (CDB.CDB04Skill.PC40[X1] == 0) {
						CDB.CDB04Skill.PC40[X1] = 1;
					}
					break;
				}

				// 特技IDを返す.
				return (short)UDB.UDB11Skill.ID[i];
			}
		}
		// Reached when no entry passed all checks or the list ended, so 0 means nothing was
		// granted.
		return 0;
	}
	// CDB04InsertDensho.
	public static void CDB04InsertDensho(short PCID,short SkID) {
		// テーブルからIDの検索.
		short X1 = (short)Array.IndexOf(CDB.CDB04Skill.SKID, SkID);

		// Switch文でPCループ.
		switch (PCID) {
		// No class, stat, rate or ownership checks are made, and the flag is set to 1 whatever its
		// previous value. SkID must already be in SKID; otherwise X1 is -1 and the write throws. A
		// PCID outside 1 to 40 changes nothing.
		case 1:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC01[X1] = 1;
			break;
		case 2:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC02[X1] = 1;
			break;
		case 3:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC03[X1] = 1;
			break;
		case 4:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC04[X1] = 1;
			break;
		case 5:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC05[X1] = 1;
			break;
		case 6:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC06[X1] = 1;
			break;
		case 7:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC07[X1] = 1;
			break;
		case 8:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC08[X1] = 1;
			break;
		case 9:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC09[X1] = 1;
			break;
		case 10:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC10[X1] = 1;
			break;
		case 11:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC11[X1] = 1;
			break;
		case 12:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC12[X1] = 1;
			break;
		case 13:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC13[X1] = 1;
			break;
		case 14:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC14[X1] = 1;
			break;
		case 15:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC15[X1] = 1;
			break;
		case 16:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC16[X1] = 1;
			break;
		case 17:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC17[X1] = 1;
			break;
		case 18:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC18[X1] = 1;
			break;
		case 19:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC19[X1] = 1;
			break;
		case 20:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC20[X1] = 1;
			break;
		case 21:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC21[X1] = 1;
			break;
		case 22:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC22[X1] = 1;
			break;
		case 23:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC23[X1] = 1;
			break;
		case 24:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC24[X1] = 1;
			break;
		case 25:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC25[X1] = 1;
			break;
		case 26:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC26[X1] = 1;
			break;
		case 27:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC27[X1] = 1;
			break;
		case 28:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC28[X1] = 1;
			break;
		case 29:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC29[X1] = 1;
			break;
		case 30:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC30[X1] = 1;
			break;
		case 31:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC31[X1] = 1;
			break;
		case 32:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC32[X1] = 1;
			break;
		case 33:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC33[X1] = 1;
			break;
		case 34:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC34[X1] = 1;
			break;
		case 35:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC35[X1] = 1;
			break;
		case 36:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC36[X1] = 1;
			break;
		case 37:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC37[X1] = 1;
			break;
		case 38:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC38[X1] = 1;
			break;
		case 39:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC39[X1] = 1;
			break;
		case 40:
			// PCの所持情報をセット.
			CDB.CDB04Skill.PC40[X1] = 1;
			break;
		}
	}
	// CDB04Delete.
	public static void CDB04Delete(short PCID) {
		// 配列の搭載長を複製.
		short Lens = (short)CDB.CDB04Skill.SKID.Length;

		// 配列数分回転する.
		for (short i = 0; i < Lens; i++) {
			// 特技IDが0なら終了.
			if (CDB.CDB04Skill.SKID[i] == 0) {
				// Clearing stops at the first empty SKID slot, so flags in slots after it are left
				// as they are.
				break;
			}

			// Switch文でPCループ.
			switch (PCID) {
			// The cases are listed out of numeric order, but each PCID n still maps to column PCn,
			// so the order has no effect. Only this character's flags are zeroed; SKID entries
			// stay, so the skills remain registered for the other characters.
			case 1:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC01[i] = 0;
				break;
			case 21:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC21[i] = 0;
				break;
			case 2:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC02[i] = 0;
				break;
			case 22:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC22[i] = 0;
				break;
			case 3:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC03[i] = 0;
				break;
			case 23:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC23[i] = 0;
				break;
			case 4:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC04[i] = 0;
				break;
			case 24:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC24[i] = 0;
				break;
			case 5:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC05[i] = 0;
				break;
			case 25:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC25[i] = 0;
				break;
			case 6:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC06[i] = 0;
				break;
			case 26:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC26[i] = 0;
				break;
			case 7:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC07[i] = 0;
				break;
			case 27:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC27[i] = 0;
				break;
			case 8:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC08[i] = 0;
				break;
			case 28:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC28[i] = 0;
				break;
			case 9:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC09[i] = 0;
				break;
			case 29:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC29[i] = 0;
				break;
			case 10:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC10[i] = 0;
				break;
			case 30:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC30[i] = 0;
				break;
			case 11:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC11[i] = 0;
				break;
			case 31:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC31[i] = 0;
				break;
			case 12:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC12[i] = 0;
				break;
			case 32:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC32[i] = 0;
				break;
			case 13:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC13[i] = 0;
				break;
			case 33:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC33[i] = 0;
				break;
			case 14:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC14[i] = 0;
				break;
			case 34:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC34[i] = 0;
				break;
			case 15:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC15[i] = 0;
				break;
			case 35:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC35[i] = 0;
				break;
			case 16:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC16[i] = 0;
				break;
			case 36:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC36[i] = 0;
				break;
			case 17:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC17[i] = 0;
				break;
			case 37:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC37[i] = 0;
				break;
			case 18:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC18[i] = 0;
				break;
			case 38:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC38[i] = 0;
				break;
			case 19:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC19[i] = 0;
				break;
			case 39:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC39[i] = 0;
				break;
			case 20:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC20[i] = 0;
				break;
			// A PCID outside 1 to 40 matches no case, so the loop runs to its end without changing
			// anything.
			case 40:
				// PCの所持情報をゼロ初期化.
				CDB.CDB04Skill.PC40[i] = 0;
				break;
			}
		}
	}
}
