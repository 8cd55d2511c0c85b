/*
 * Keeps per-character action states in CDB.CDB03Action. Each parallel array PC01 to PC40 holds one
 * entry per action slot listed in ActID. CDB03UpdateKari unlocks the slots whose stat requirements
 * the character now meets by turning -1 into 1. CDB03UpdateUse raises an unlocked entry by one per
 * use, up to 500. CDB03Delete sets the character's entries to 0. All three pick the column with a
 * switch on PCID, so an ID outside 1 to 40 changes nothing, and a slot index in ActID is used
 * directly as the index into the PC arrays.
 */
using UnityEngine;

public partial class CDBSort : MonoBehaviour 
{
	/// <summary>
	/// Checks each listed action slot against one character's current stats, item bonuses included,
	/// and marks the slots that now qualify as usable. Only entries that are exactly -1 change, and
	/// they become 1. A slot already counted up by CDB03UpdateUse, or cleared to 0 by CDB03Delete,
	/// keeps its value, so repeated calls leave entries that are already set alone.
	/// </summary>
	public static void CDB03UpdateKari (short PCID)
	{
		// ItemHosei returns a comma-separated list, and fields 5 to 9 are read below as the
		// bonuses to the five stats. The list therefore needs at least ten fields, and each of
		// those five fields must parse as a short, or short.Parse throws.
		string[] Hosei = CKansu.ItemHosei (PCID).Split(',');
		//配列長
		short Arr = (short)CDB.CDB03Action.ActID.Length;
		//名前呼出数字
		short Wk_NameNum = (short)System.Array.IndexOf (CDB.CDB01PC.ID , PCID);
		//補正込みの能力値（指定技以外判定用）	Int = 知力、Map = 魔力、Fai = 信仰、Spp = 霊性、Men = 精神
		short Wk_Int = (short)(CDB.CDB01PC.Int [Wk_NameNum] + short.Parse (Hosei [5]));
		// Each effective stat is the base value plus its bonus field. For example, a base Map of
		// 12 with field 6 equal to 3 gives Wk_Map 15, which meets a HtyMap of 15 but not 16.
		short Wk_Map = (short)(CDB.CDB01PC.Map [Wk_NameNum] + short.Parse (Hosei [6]));
		short Wk_Fai = (short)(CDB.CDB01PC.Fai [Wk_NameNum] + short.Parse (Hosei [7]));
		short Wk_Spp = (short)(CDB.CDB01PC.Spp [Wk_NameNum] + short.Parse (Hosei [8]));
		short Wk_Men = (short)(CDB.CDB01PC.Men [Wk_NameNum] + short.Parse (Hosei [9]));
		for(short i = 0 ; i < Arr ; i++) //条件を満たした技を使用可能にする
		{
			// The first ActID that is zero or negative ends the scan, so any IDs stored after it
			// are never checked. ActID is treated as a list filled from the front.
			if(CDB.CDB03Action.ActID[(int)i] <= 0)//空白で検査を終了
			{
				break;
			}
			//行動条件判定用ID
			short Wk_ActID = CDB.CDB03Action.ActID[i];
			//行動条件判定用IDナンバー
			short Wk_ActIDnum = (short)System.Array.IndexOf (UDB.UDB05Action.ID , (int)Wk_ActID);
			// Wk_ActIDnum is this action's row in the UDB05Action arrays, found by value after
			// widening to int. An ID missing there gives -1, and the threshold reads here throw.
			// All five stats must reach their thresholds with >=, so a single stat below its
			// threshold leaves the slot unchanged.
			if(Wk_Int >= UDB.UDB05Action.HtyInt[Wk_ActIDnum] && Wk_Map >= UDB.UDB05Action.HtyMap[Wk_ActIDnum] && Wk_Fai >= UDB.UDB05Action.HtyFai[Wk_ActIDnum] && Wk_Spp >= UDB.UDB05Action.HtySpp[Wk_ActIDnum] && Wk_Men >= UDB.UDB05Action.HtyMen[Wk_ActIDnum] )
			{
				// The column is chosen by PCID value: 1 to 40 map to PC01 to PC40, and any other
				// PCID matches no case and writes nothing.
				switch (PCID) 
				{
				case 1:
					// Only -1 is promoted to 1. An entry of 0, as left by CDB03Delete, stays 0
					// here, and counts of 1 or more are not reset.
					if(CDB.CDB03Action.PC01[i] == -1)
					{
						CDB.CDB03Action.PC01 [i] = 1;
					}
					break;
				case 2:
					if(CDB.CDB03Action.PC02[i] == -1)
					{
						CDB.CDB03Action.PC02 [i] = 1;
					}
					break;
				case 3:
					if(CDB.CDB03Action.PC03[i] == -1)
					{
						CDB.CDB03Action.PC03 [i] = 1;
					}
					break;
				case 4:
					if(CDB.CDB03Action.PC04[i] == -1)
					{
						CDB.CDB03Action.PC04 [i] = 1;
					}
					break;
				case 5:
					if(CDB.CDB03Action.PC05[i] == -1)
					{
						CDB.CDB03Action.PC05 [i] = 1;
					}
					break;
				case 6:
					if(CDB.CDB03Action.PC06[i] == -1)
					{
						CDB.CDB03Action.PC06 [i] = 1;
					}
					break;
				case 7:
					if(CDB.CDB03Action.PC07[i] == -1)
					{
						CDB.CDB03Action.PC07 [i] = 1;
					}
					break;
				case 8:
					if(CDB.CDB03Action.PC08[i] == -1)
					{
						CDB.CDB03Action.PC08 [i] = 1;
					}
					break;
				case 9:
					if(CDB.CDB03Action.PC09[i] == -1)
					{
						CDB.CDB03Action.PC09 [i] = 1;
					}
					break;
				case 10:
					if(CDB.CDB03Action.PC10[i] == -1)
					{
						CDB.CDB03Action.PC10 [i] = 1;
					}
					break;
				case 11:
					if(CDB.CDB03Action.PC11[i] == -1)
					{
						CDB.CDB03Action.PC11 [i] = 1;
					}
					break;
				case 12:
					if(CDB.CDB03Action.PC12[i] == -1)
					{
						CDB.CDB03Action.PC12 [i] = 1;
					}
					break;
				case 13:
					if(CDB.CDB03Action.PC13[i] == -1)
					{
						CDB.CDB03Action.PC13 [i] = 1;
					}
					break;
				case 14:
					if(CDB.CDB03Action.PC14[i] == -1)
					{
						CDB.CDB03Action.PC14 [i] = 1;
					}
					break;
				case 15:
					if(CDB.CDB03Action.PC15[i] == -1)
					{
						CDB.CDB03Action.PC15 [i] = 1;
					}
					break;
				case 16:
					if(CDB.CDB03Action.PC16[i] == -1)
					{
						CDB.CDB03Action.PC16 [i] = 1;
					}
					break;
				case 17:
					if(CDB.CDB03Action.PC17[i] == -1)
					{
						CDB.CDB03Action.PC17 [i] = 1;
					}
					break;
				case 18:
					if(CDB.CDB03Action.PC18[i] == -1)
					{
						CDB.CDB03Action.PC18 [i] = 1;
					}
					break;
				case 19:
					if(CDB.CDB03Action.PC19[i] == -1)
					{
						CDB.CDB03Action.PC19 [i] = 1;
					}
					break;
				case 20:
					if(CDB.CDB03Action.PC20[i] == -1)
					{
						CDB.CDB03Action.PC20 [i] = 1;
					}
					break;
				case 21:
					if(CDB.CDB03Action.PC21[i] == -1)
					{
						CDB.CDB03Action.PC21 [i] = 1;
					}
					break;
				case 22:
					if(CDB.CDB03Action.PC22[i] == -1)
					{
						CDB.CDB03Action.PC22 [i] = 1;
					}
					break;
				case 23:
					if(CDB.CDB03Action.PC23[i] == -1)
					{
						CDB.CDB03Action.PC23 [i] = 1;
					}
					break;
				case 24:
					if(CDB.CDB03Action.PC24[i] == -1)
					{
						CDB.CDB03Action.PC24 [i] = 1;
					}
					break;
				case 25:
					if(CDB.CDB03Action.PC25[i] == -1)
					{
						CDB.CDB03Action.PC25 [i] = 1;
					}
					break;
				case 26:
					if(CDB.CDB03Action.PC26[i] == -1)
					{
						CDB.CDB03Action.PC26 [i] = 1;
					}
					break;
				case 27:
					if(CDB.CDB03Action.PC27[i] == -1)
					{
						CDB.CDB03Action.PC27 [i] = 1;
					}
					break;
				case 28:
					if(CDB.CDB03Action.PC28[i] == -1)
					{
						CDB.CDB03Action.PC28 [i] = 1;
					}
					break;
				case 29:
					if(CDB.CDB03Action.PC29[i] == -1)
					{
						CDB.CDB03Action.PC29 [i] = 1;
					}
					break;
				case 30:
					if(CDB.CDB03Action.PC30[i] == -1)
					{
						CDB.CDB03Action.PC30 [i] = 1;
					}
					break;
				case 31:
					if(CDB.CDB03Action.PC31[i] == -1)
					{
						CDB.CDB03Action.PC31 [i] = 1;
					}
					break;
				case 32:
					if(CDB.CDB03Action.PC32[i] == -1)
					{
						CDB.CDB03Action.PC32 [i] = 1;
					}
					break;
				case 33:
					if(CDB.CDB03Action.PC33[i] == -1)
					{
						CDB.CDB03Action.PC33 [i] = 1;
					}
					break;
				case 34:
					if(CDB.CDB03Action.PC34[i] == -1)
					{
						CDB.CDB03Action.PC34 [i] = 1;
					}
					break;
				case 35:
					if(CDB.CDB03Action.PC35[i] == -1)
					{
						CDB.CDB03Action.PC35 [i] = 1;
					}
					break;
				case 36:
					if(CDB.CDB03Action.PC36[i] == -1)
					{
						CDB.CDB03Action.PC36 [i] = 1;
					}
					break;
				case 37:
					if(CDB.CDB03Action.PC37[i] == -1)
					{
						CDB.CDB03Action.PC37 [i] = 1;
					}
					break;
				case 38:
					if(CDB.CDB03Action.PC38[i] == -1)
					{
						CDB.CDB03Action.PC38 [i] = 1;
					}
					break;
				case 39:
					if(CDB.CDB03Action.PC39[i] == -1)
					{
						CDB.CDB03Action.PC39 [i] = 1;
					}
					break;
				case 40:
					if(CDB.CDB03Action.PC40[i] == -1)
					{
						CDB.CDB03Action.PC40 [i] = 1;
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Records one use of action AcID by character PCID by raising that character's entry for the
	/// action by one. Only entries from 1 to 499 are raised, so a locked -1 or a cleared 0 is left
	/// as is, and a count stops at 500. For example, 1 becomes 2, 499 becomes 500, and 500 stays
	/// 500.
	/// </summary>
	public static void CDB03UpdateUse(short PCID , short AcID)
	{
		// The slot index is found by value in ActID. If AcID is not listed the result is -1, and
		// the array access in the chosen case throws IndexOutOfRangeException. If the ID appears
		// twice, only its first slot is counted.
		short Wk_Num = (short)System.Array.IndexOf (CDB.CDB03Action.ActID , AcID);//行動パターン番号
		// Uses the same PCID-to-column mapping as CDB03UpdateKari, and IDs outside 1 to 40 do
		// nothing.
		switch (PCID) 
		{
		case 1:
			if(CDB.CDB03Action.PC01[Wk_Num] < 500 && CDB.CDB03Action.PC01[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC01[Wk_Num]++;
			}
			break;
		case 2:
			if(CDB.CDB03Action.PC02[Wk_Num] < 500 && CDB.CDB03Action.PC02[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC02[Wk_Num]++;
			}
			break;
		case 3:
			if(CDB.CDB03Action.PC03[Wk_Num] < 500 && CDB.CDB03Action.PC03[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC03[Wk_Num]++;
			}
			break;
		case 4:
			if(CDB.CDB03Action.PC04[Wk_Num] < 500 && CDB.CDB03Action.PC04[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC04[Wk_Num]++;
			}
			break;
		case 5:
			if(CDB.CDB03Action.PC05[Wk_Num] < 500 && CDB.CDB03Action.PC05[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC05[Wk_Num]++;
			}
			break;
		case 6:
			if(CDB.CDB03Action.PC06[Wk_Num] < 500 && CDB.CDB03Action.PC06[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC06[Wk_Num]++;
			}
			break;
		case 7:
			if(CDB.CDB03Action.PC07[Wk_Num] < 500 && CDB.CDB03Action.PC07[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC07[Wk_Num]++;
			}
			break;
		case 8:
			if(CDB.CDB03Action.PC08[Wk_Num] < 500 && CDB.CDB03Action.PC08[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC08[Wk_Num]++;
			}
			break;
		case 9:
			if(CDB.CDB03Action.PC09[Wk_Num] < 500 && CDB.CDB03Action.PC09[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC09[Wk_Num]++;
			}
			break;
		case 10:
			if(CDB.CDB03Action.PC10[Wk_Num] < 500 && CDB.CDB03Action.PC10[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC10[Wk_Num]++;
			}
			break;
		case 11:
			if(CDB.CDB03Action.PC11[Wk_Num] < 500 && CDB.CDB03Action.PC11[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC11[Wk_Num]++;
			}
			break;
		case 12:
			if(CDB.CDB03Action.PC12[Wk_Num] < 500 && CDB.CDB03Action.PC12[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC12[Wk_Num]++;
			}
			break;
		case 13:
			if(CDB.CDB03Action.PC13[Wk_Num] < 500 && CDB.CDB03Action.PC13[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC13[Wk_Num]++;
			}
			break;
		case 14:
			if(CDB.CDB03Action.PC14[Wk_Num] < 500 && CDB.CDB03Action.PC14[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC14[Wk_Num]++;
			}
			break;
		case 15:
			if(CDB.CDB03Action.PC15[Wk_Num] < 500 && CDB.CDB03Action.PC15[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC15[Wk_Num]++;
			}
			break;
		case 16:
			if(CDB.CDB03Action.PC16[Wk_Num] < 500 && CDB.CDB03Action.PC16[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC16[Wk_Num]++;
			}
			break;
		case 17:
			if(CDB.CDB03Action.PC17[Wk_Num] < 500 && CDB.CDB03Action.PC17[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC17[Wk_Num]++;
			}
			break;
		case 18:
			if(CDB.CDB03Action.PC18[Wk_Num] < 500 && CDB.CDB03Action.PC18[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC18[Wk_Num]++;
			}
			break;
		case 19:
			if(CDB.CDB03Action.PC19[Wk_Num] < 500 && CDB.CDB03Action.PC19[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC19[Wk_Num]++;
			}
			break;
		case 20:
			if(CDB.CDB03Action.PC20[Wk_Num] < 500 && CDB.CDB03Action.PC20[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC20[Wk_Num]++;
			}
			break;
		case 21:
			if(CDB.CDB03Action.PC21[Wk_Num] < 500 && CDB.CDB03Action.PC21[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC21[Wk_Num]++;
			}
			break;
		case 22:
			if(CDB.CDB03Action.PC22[Wk_Num] < 500 && CDB.CDB03Action.PC22[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC22[Wk_Num]++;
			}
			break;
		case 23:
			if(CDB.CDB03Action.PC23[Wk_Num] < 500 && CDB.CDB03Action.PC23[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC23[Wk_Num]++;
			}
			break;
		case 24:
			if(CDB.CDB03Action.PC24[Wk_Num] < 500 && CDB.CDB03Action.PC24[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC24[Wk_Num]++;
			}
			break;
		case 25:
			if(CDB.CDB03Action.PC25[Wk_Num] < 500 && CDB.CDB03Action.PC25[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC25[Wk_Num]++;
			}
			break;
		case 26:
			if(CDB.CDB03Action.PC26[Wk_Num] < 500 && CDB.CDB03Action.PC26[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC26[Wk_Num]++;
			}
			break;
		case 27:
			if(CDB.CDB03Action.PC27[Wk_Num] < 500 && CDB.CDB03Action.PC27[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC27[Wk_Num]++;
			}
			break;
		case 28:
			if(CDB.CDB03Action.PC28[Wk_Num] < 500 && CDB.CDB03Action.PC28[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC28[Wk_Num]++;
			}
			break;
		case 29:
			if(CDB.CDB03Action.PC29[Wk_Num] < 500 && CDB.CDB03Action.PC29[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC29[Wk_Num]++;
			}
			break;
		case 30:
			if(CDB.CDB03Action.PC30[Wk_Num] < 500 && CDB.CDB03Action.PC30[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC30[Wk_Num]++;
			}
			break;
		case 31:
			if(CDB.CDB03Action.PC31[Wk_Num] < 500 && CDB.CDB03Action.PC31[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC31[Wk_Num]++;
			}
			break;
		case 32:
			if(CDB.CDB03Action.PC32[Wk_Num] < 500 && CDB.CDB03Action.PC32[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC32[Wk_Num]++;
			}
			break;
		case 33:
			if(CDB.CDB03Action.PC33[Wk_Num] < 500 && CDB.CDB03Action.PC33[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC33[Wk_Num]++;
			}
			break;
		case 34:
			if(CDB.CDB03Action.PC34[Wk_Num] < 500 && CDB.CDB03Action.PC34[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC34[Wk_Num]++;
			}
			break;
		case 35:
			if(CDB.CDB03Action.PC35[Wk_Num] < 500 && CDB.CDB03Action.PC35[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC35[Wk_Num]++;
			}
			break;
		case 36:
			if(CDB.CDB03Action.PC36[Wk_Num] < 500 && CDB.CDB03Action.PC36[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC36[Wk_Num]++;
			}
			break;
		case 37:
			if(CDB.CDB03Action.PC37[Wk_Num] < 500 && CDB.CDB03Action.PC37[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC37[Wk_Num]++;
			}
			break;
		case 38:
			if(CDB.CDB03Action.PC38[Wk_Num] < 500 && CDB.CDB03Action.PC38[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC38[Wk_Num]++;
			}
			break;
		case 39:
			if(CDB.CDB03Action.PC39[Wk_Num] < 500 && CDB.CDB03Action.PC39[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC39[Wk_Num]++;
			}
			break;
		case 40:
			if(CDB.CDB03Action.PC40[Wk_Num] < 500 && CDB.CDB03Action.PC40[Wk_Num] >= 1)
			{
				CDB.CDB03Action.PC40[Wk_Num]++;
			}
			break;
		}
	}

	/// <summary>
	/// Clears one character's column by setting every entry up to the end marker to 0.
	/// CDB03UpdateKari only promotes -1 and CDB03UpdateUse only raises values from 1 upward, so
	/// neither method changes a cleared entry afterwards.
	/// </summary>
	public static void CDB03Delete(short PCID)
	{
		short Arr = (short)CDB.CDB03Action.ActID.Length;//配列長
		for(short i = 0 ; i < Arr ; i++) //0で終了
		{
			// The scan stops only at an ActID of exactly 0, unlike CDB03UpdateKari, so a negative
			// ID does not end it. Entries past the first 0 keep their old values.
			if(CDB.CDB03Action.ActID [(int)i] == 0)
			{
				break;
			}
			// With a PCID outside 1 to 40 the loop still runs over every slot but writes nothing.
			switch (PCID) 
			{
			case 1:
				CDB.CDB03Action.PC01[i] = 0;
				break;
			case 2:
				CDB.CDB03Action.PC02[i] = 0;
				break;
			case 3:
				CDB.CDB03Action.PC03[i] = 0;
				break;
			case 4:
				CDB.CDB03Action.PC04[i] = 0;
				break;
			case 5:
				CDB.CDB03Action.PC05[i] = 0;
				break;
			case 6:
				CDB.CDB03Action.PC06[i] = 0;
				break;
			case 7:
				CDB.CDB03Action.PC07[i] = 0;
				break;
			case 8:
				CDB.CDB03Action.PC08[i] = 0;
				break;
			case 9:
				CDB.CDB03Action.PC09[i] = 0;
				break;
			case 10:
				CDB.CDB03Action.PC10[i] = 0;
				break;
			case 11:
				CDB.CDB03Action.PC11[i] = 0;
				break;
			case 12:
				CDB.CDB03Action.PC12[i] = 0;
				break;
			case 13:
				CDB.CDB03Action.PC13[i] = 0;
				break;
			case 14:
				CDB.CDB03Action.PC14[i] = 0;
				break;
			case 15:
				CDB.CDB03Action.PC15[i] = 0;
				break;
			case 16:
				CDB.CDB03Action.PC16[i] = 0;
				break;
			case 17:
				CDB.CDB03Action.PC17[i] = 0;
				break;
			case 18:
				CDB.CDB03Action.PC18[i] = 0;
				break;
			case 19:
				CDB.CDB03Action.PC19[i] = 0;
				break;
			case 20:
				CDB.CDB03Action.PC20[i] = 0;
				break;
			case 21:
				CDB.CDB03Action.PC21[i] = 0;
				break;
			case 22:
				CDB.CDB03Action.PC22[i] = 0;
				break;
			case 23:
				CDB.CDB03Action.PC23[i] = 0;
				break;
			case 24:
				CDB.CDB03Action.PC24[i] = 0;
				break;
			case 25:
				CDB.CDB03Action.PC25[i] = 0;
				break;
			case 26:
				CDB.CDB03Action.PC26[i] = 0;
				break;
			case 27:
				CDB.CDB03Action.PC27[i] = 0;
				break;
			case 28:
				CDB.CDB03Action.PC28[i] = 0;
				break;
			case 29:
				CDB.CDB03Action.PC29[i] = 0;
				break;
			case 30:
				CDB.CDB03Action.PC30[i] = 0;
				break;
			case 31:
				CDB.CDB03Action.PC31[i] = 0;
				break;
			case 32:
				CDB.CDB03Action.PC32[i] = 0;
				break;
			case 33:
				CDB.CDB03Action.PC33[i] = 0;
				break;
			case 34:
				CDB.CDB03Action.PC34[i] = 0;
				break;
			case 35:
				CDB.CDB03Action.PC35[i] = 0;
				break;
			case 36:
				CDB.CDB03Action.PC36[i] = 0;
				break;
			case 37:
				CDB.CDB03Action.PC37[i] = 0;
				break;
			case 38:
				CDB.CDB03Action.PC38[i] = 0;
				break;
			case 39:
				CDB.CDB03Action.PC39[i] = 0;
				break;
			case 40:
				CDB.CDB03Action.PC40[i] = 0;
				break;
			}
		}
	}
}
