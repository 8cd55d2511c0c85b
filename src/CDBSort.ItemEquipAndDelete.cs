/*
 * Manages the items characters own, which live in CDB.CDB02SyojiItem: parallel arrays indexed by
 * slot, where each slot holds an owner ID, a position in that owner's list, an equipped flag
 * (Soubi) and per-item stats. Item IDs 2000–2999 are looked up in UDB.UDB06Buki and 3000–3999 in
 * UDB.UDB07Bougu, and their Bunrui, Ryote, Bui and Jubaku values drive the equip and unequip
 * rules. CDB02Soubi and CDB02SoubiKaijo flip Soubi flags and return comma-separated result strings
 * that start with a status code. CDB02SoubiGen turns stat shortfalls into penalties, and the other
 * methods clear, hand over or replace slots. Most scans stop at the first slot whose owner ID is
 * zero or below, so occupied slots are expected to come before empty ones.
 */
using System;
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
	/// <summary>
	/// Tries to equip the item at position PosID of character PCID. It finds the slot and checks
	/// the item kind, and for categories 16, 18 and 20 it requires a matching main weapon. It then
	/// collects up to three equipped slots that clash and reads four eligibility flags from
	/// CKansu2.KakuninSoubi. Only if all flags pass and no clashing item has a nonzero Jubaku does
	/// it clear those slots and set this slot's Soubi. Every returned string splits into nine
	/// comma-separated fields: a code (1 on failure), the item name, up to three removed names,
	/// then reason messages on failure.
	/// </summary>
	public static string CDB02Soubi(short PCID, short PosID)
	{
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		string text4 = string.Empty;
		string text5 = string.Empty;
		short num = 0;
		short num2 = 0;
		// Slot index of the item being equipped; -1 means no slot matched.
		short num3 = -1;
		short num4 = 0;
		short num5 = 0;
		short num6 = 0;
		short num7 = 0;
		short num8 = 0;
		short num9 = 0;
		short num10 = 0;
		// num11, num12 and num13 hold up to three slot indices of equipped items that must come
		// off; -1 means unused, and a fourth clashing slot is not recorded.
		short num11 = -1;
		short num12 = -1;
		short num13 = -1;
		short num14 = 0;
		short num15 = 0;
		short num16 = 0;
		short num17 = 0;
		short num18 = 0;
		// Reason messages for race, sex, class, personality, a cursed equipped item and a missing
		// main weapon; they fill the reason fields of a failed result.
		string text6 = "・装備できる種族ではありません　";
		string text7 = "・装備できる性別ではありません　";
		string text8 = "・装備できるクラスではありません";
		string text9 = "・装備できる性格ではありません　";
		string text10 = "・呪縛された装備が外れません　　";
		string text11 = "・対応したメイン武器が必要です　";
		text2 = CKansu.HaveItem0(PCID, PosID);
		// The first character of the HaveItem0 result is dropped before the name goes into the
		// result.
		text2 = text2.Substring(1);
		num5 = (short)CDB.CDB02SyojiItem.ID.Length;
		for (short num19 = 0; num19 < num5; num19 += 1)
		{
			if (CDB.CDB02SyojiItem.ID[(int)num19] <= 0)
			{
				break;
			}
			// There is no break here, so if several slots match, the last one wins.
			if (PCID == CDB.CDB02SyojiItem.ID[(int)num19] && CDB.CDB02SyojiItem.Pos[(int)num19] == PosID)
			{
				num = CDB.CDB02SyojiItem.ItemID[(int)num19];
				num3 = num19;
			}
		}
		// A bare failure is returned for an ID outside 2000–3999, a Siki of 0 or no matching slot;
		// "1,,,,,,,," is nine fields holding only the code.
		if (num <= 1999 || num >= 4000)
		{
			num15 = 1;
		}
		if (num3 >= 0 && CDB.CDB02SyojiItem.Siki[(int)num3] == 0)
		{
			num15 = 1;
		}
		if (num <= 0)
		{
			num15 = 1;
		}
		if (num3 <= -1)
		{
			num15 = 1;
		}
		if (num15 == 1)
		{
			text = "1,,,,,,,,";
			return text;
		}
		// num10 is the item category, num16 is the weapon's Ryote value and num17 is the armour's
		// Bui value; the other one stays 0.
		if (num >= 2000 && num <= 2999)
		{
			num2 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, num);
			num10 = (short)UDB.UDB06Buki.Bunrui[(int)num2];
			num16 = (short)UDB.UDB06Buki.Ryote[(int)num2];
		}
		if (num >= 3000 && num <= 3999)
		{
			num2 = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, num);
			num10 = (short)UDB.UDB07Bougu.Bunrui[(int)num2];
			num17 = (short)UDB.UDB07Bougu.Bui[(int)num2];
		}
		// Categories 16, 18 and 20 need an equipped weapon of category 15, 17 or 19 respectively.
		// For example, a category 18 item fails with text11 unless a category 17 weapon is
		// equipped.
		if (num10 == 16 || num10 == 18 || num10 == 20)
		{
			num5 = (short)CDB.CDB02SyojiItem.ID.Length;
			for (short num19 = 0; num19 < num5; num19 += 1)
			{
				if (CDB.CDB02SyojiItem.ID[(int)num19] <= 0)
				{
					break;
				}
				if (PCID == CDB.CDB02SyojiItem.ID[(int)num19] && CDB.CDB02SyojiItem.Soubi[(int)num19] == 1 && CDB.CDB02SyojiItem.ItemID[(int)num19] >= 2000 && CDB.CDB02SyojiItem.ItemID[(int)num19] <= 2999)
				{
					num2 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)CDB.CDB02SyojiItem.ItemID[(int)num19]);
					num6 = (short)UDB.UDB06Buki.Bunrui[(int)num2];
					if (num10 == 16 && num6 == 15)
					{
						num4 = 1;
						break;
					}
					if (num10 == 18 && num6 == 17)
					{
						num4 = 1;
						break;
					}
					if (num10 == 20 && num6 == 19)
					{
						num4 = 1;
						break;
					}
				}
			}
			if (num4 == 0)
			{
				text = string.Concat(new string[]
				{
					"1,",
					text2,
					",,,,",
					text11,
					",,,"
				});
				return text;
			}
		}
		num5 = (short)CDB.CDB02SyojiItem.ID.Length;
		for (short num19 = 0; num19 < num5; num19 += 1)
		{
			// These are reset for each slot because Ryote is only read for weapons and Bui only
			// for armour, so a stale value from the previous slot would otherwise be compared.
			num7 = 0;
			num8 = 0;
			if (CDB.CDB02SyojiItem.ID[(int)num19] <= 0)
			{
				break;
			}
			if (PCID != CDB.CDB02SyojiItem.ID[(int)num19] || PosID != CDB.CDB02SyojiItem.Pos[(int)num19])
			{
				if (PCID == CDB.CDB02SyojiItem.ID[(int)num19] && CDB.CDB02SyojiItem.Soubi[(int)num19] == 1)
				{
					if (CDB.CDB02SyojiItem.ItemID[(int)num19] >= 2000 && CDB.CDB02SyojiItem.ItemID[(int)num19] <= 2999)
					{
						num2 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)CDB.CDB02SyojiItem.ItemID[(int)num19]);
						num6 = (short)UDB.UDB06Buki.Bunrui[(int)num2];
						num7 = (short)UDB.UDB06Buki.Ryote[(int)num2];
					}
					if (CDB.CDB02SyojiItem.ItemID[(int)num19] >= 3000 && CDB.CDB02SyojiItem.ItemID[(int)num19] <= 3999)
					{
						num2 = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)CDB.CDB02SyojiItem.ItemID[(int)num19]);
						num6 = (short)UDB.UDB07Bougu.Bunrui[(int)num2];
						num8 = (short)UDB.UDB07Bougu.Bui[(int)num2];
					}
					// A new item of category 1–15, 17 or 19 takes off any equipped item of
					// category 20 or below, except its partner (15 with 16, 17 with 18, 19 with
					// 20), which stays and sets num18. An equipped item above category 20 comes
					// off only if the new item is two-handed (num16 > 0) and that item is category
					// 27.
					if ((num10 >= 1 && num10 <= 15) || num10 == 17 || num10 == 19)
					{
						if (num6 <= 20)
						{
							if (num10 == 15 && num6 == 16)
							{
								num14 = 1;
								num18 = 1;
							}
							if (num10 == 17 && num6 == 18)
							{
								num14 = 1;
								num18 = 1;
							}
							if (num10 == 19 && num6 == 20)
							{
								num14 = 1;
								num18 = 1;
							}
							if (num14 == 0)
							{
								if (num11 == -1)
								{
									num11 = num19;
								}
								else if (num12 == -1)
								{
									num12 = num19;
								}
								else if (num13 == -1)
								{
									num13 = num19;
								}
							}
							// num14 is only a per-slot flag here; it is always 0 after the loop
							// and is then reused to hold the highest Jubaku value.
							num14 = 0;
						}
						else if (num16 > 0 && num6 == 27)
						{
							if (num11 == -1)
							{
								num11 = num19;
							}
							else if (num12 == -1)
							{
								num12 = num19;
							}
							else if (num13 == -1)
							{
								num13 = num19;
							}
						}
					}
					// A new item of category 16, 18 or 20 replaces an equipped item of the same
					// category.
					if ((num10 == 16 || num10 == 18 || num10 == 20) && num6 <= 20 && num6 == num10)
					{
						if (num11 == -1)
						{
							num11 = num19;
						}
						else if (num12 == -1)
						{
							num12 = num19;
						}
						else if (num13 == -1)
						{
							num13 = num19;
						}
					}
					// A new item of category 21 or above clashes with an equipped two-handed
					// weapon only when the new item is category 27. It also clashes with any
					// equipped item above category 20 that has the same Bui.
					if (num10 >= 21)
					{
						if (num6 <= 20)
						{
							if (num7 > 0 && num10 == 27)
							{
								if (num11 == -1)
								{
									num11 = num19;
								}
								else if (num12 == -1)
								{
									num12 = num19;
								}
								else if (num13 == -1)
								{
									num13 = num19;
								}
							}
						}
						else if (num8 == num17)
						{
							if (num11 == -1)
							{
								num11 = num19;
							}
							else if (num12 == -1)
							{
								num12 = num19;
							}
							else if (num13 == -1)
							{
								num13 = num19;
							}
						}
					}
				}
			}
		}
		string[] array = CKansu2.KakuninSoubi(PCID, num).Split(new char[]
		{
			','
		});
		short num20 = short.Parse(array[1]);
		short num21 = short.Parse(array[2]);
		short num22 = short.Parse(array[3]);
		short num23 = short.Parse(array[4]);
		if (num20 == 1 && num21 == 1 && num22 == 1 && num23 == 1)
		{
			// This takes the highest Jubaku among the slots marked for removal. ItemID 2999 and
			// below is read from the weapon table, anything else from the armour table, and any
			// nonzero result blocks the equip.
			if (num11 != -1)
			{
				if (CDB.CDB02SyojiItem.ItemID[(int)num11] <= 2999)
				{
					num2 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)CDB.CDB02SyojiItem.ItemID[(int)num11]);
					if (num14 < (short)UDB.UDB06Buki.Jubaku[(int)num2])
					{
						num14 = (short)UDB.UDB06Buki.Jubaku[(int)num2];
					}
				}
				else
				{
					num2 = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)CDB.CDB02SyojiItem.ItemID[(int)num11]);
					if (num14 < (short)UDB.UDB07Bougu.Jubaku[(int)num2])
					{
						num14 = (short)UDB.UDB07Bougu.Jubaku[(int)num2];
					}
				}
			}
			if (num12 != -1)
			{
				if (CDB.CDB02SyojiItem.ItemID[(int)num12] <= 2999)
				{
					num2 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)CDB.CDB02SyojiItem.ItemID[(int)num12]);
					if (num14 < (short)UDB.UDB06Buki.Jubaku[(int)num2])
					{
						num14 = (short)UDB.UDB06Buki.Jubaku[(int)num2];
					}
				}
				else
				{
					num2 = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)CDB.CDB02SyojiItem.ItemID[(int)num12]);
					if (num14 < (short)UDB.UDB07Bougu.Jubaku[(int)num2])
					{
						num14 = (short)UDB.UDB07Bougu.Jubaku[(int)num2];
					}
				}
			}
			if (num13 != -1)
			{
				if (CDB.CDB02SyojiItem.ItemID[(int)num13] <= 2999)
				{
					num2 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)CDB.CDB02SyojiItem.ItemID[(int)num13]);
					if (num14 < (short)UDB.UDB06Buki.Jubaku[(int)num2])
					{
						num14 = (short)UDB.UDB06Buki.Jubaku[(int)num2];
					}
				}
				else
				{
					num2 = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)CDB.CDB02SyojiItem.ItemID[(int)num13]);
					if (num14 < (short)UDB.UDB07Bougu.Jubaku[(int)num2])
					{
						num14 = (short)UDB.UDB07Bougu.Jubaku[(int)num2];
					}
				}
			}
			// Each marked slot is unequipped and its name recorded. With nothing to remove, the
			// first name field gets the fixed "装備なし" text and the other two stay empty.
			if (num14 == 0)
			{
				if (num11 == -1)
				{
					text3 = "装備なし";
				}
				if (num11 != -1)
				{
					CDB.CDB02SyojiItem.Soubi[(int)num11] = 0;
					short posID = CDB.CDB02SyojiItem.Pos[(int)num11];
					text3 = CKansu.HaveItem0(PCID, posID);
					text3 = text3.Substring(1);
				}
				if (num12 != -1)
				{
					CDB.CDB02SyojiItem.Soubi[(int)num12] = 0;
					short posID2 = CDB.CDB02SyojiItem.Pos[(int)num12];
					text4 = CKansu.HaveItem0(PCID, posID2);
					text4 = text4.Substring(1);
				}
				if (num13 != -1)
				{
					CDB.CDB02SyojiItem.Soubi[(int)num13] = 0;
					short posID3 = CDB.CDB02SyojiItem.Pos[(int)num13];
					text5 = CKansu.HaveItem0(PCID, posID3);
					text5 = text5.Substring(1);
				}
				// From here num14 is the Jubaku of the item being equipped.
				if (num <= 2999)
				{
					num2 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)num);
					num14 = (short)UDB.UDB06Buki.Jubaku[(int)num2];
				}
				if (num >= 3000)
				{
					num2 = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)num);
					num14 = (short)UDB.UDB07Bougu.Jubaku[(int)num2];
				}
				// The code is 0 for plain success and -1 when the new item has a Jubaku. It is -2
				// when a new category 15/17/19 weapon is equipped without its partner kept, and -3
				// when both apply. For example, a category 17 weapon with Jubaku 1 and no category
				// 18 item equipped goes "-1," then "-2," then "-3,".
				if (num14 == 0)
				{
					text = "0,";
				}
				if (num14 != 0)
				{
					text = "-1,";
				}
				if (num10 == 15 || num10 == 17 || num10 == 19)
				{
					if (num18 == 0)
					{
						text = "-2,";
					}
				}
				if (num14 != 0 && text == "-2,")
				{
					text = "-3,";
				}
				text = string.Concat(new string[]
				{
					text,
					text2,
					",",
					text3,
					",",
					text4,
					",",
					text5,
					",,,,"
				});
				// The target slot is marked equipped only after the clashing slots have been
				// cleared.
				CDB.CDB02SyojiItem.Soubi[(int)num3] = 1;
				return text;
			}
		}
		// On the failure path, reasons are added in the order class, race, sex, personality,
		// cursed, capped at three. The cursed reason can only appear when all four flags passed,
		// because num14 is still 0 from the loop otherwise.
		text = "1," + text2 + ",,,,";
		if (num22 == 0 && num9 < 3)
		{
			text = text + text8 + ",";
			num9 += 1;
		}
		if (num20 == 0 && num9 < 3)
		{
			text = text + text6 + ",";
			num9 += 1;
		}
		if (num21 == 0 && num9 < 3)
		{
			text = text + text7 + ",";
			num9 += 1;
		}
		if (num23 == 0 && num9 < 3)
		{
			text = text + text9 + ",";
			num9 += 1;
		}
		if (num14 >= 1 && num9 < 3)
		{
			text = text + text10 + ",";
			num9 += 1;
		}
		// Padding keeps the total at nine fields; num9 is always at least 1 here. For example, one
		// reason gives "1,name,,,,msg,,,".
		if (num9 == 2)
		{
			text += ",";
		}
		if (num9 == 1)
		{
			text += ",,";
		}
		return text;
	}

	/// <summary>
	/// Recomputes stat penalties for every item PcID has equipped and returns 1 if any item's
	/// requirements exceed the character's stats, otherwise 0.
	/// </summary>
	public static short CDB02SoubiGen(short PcID)
	{
		string[] array = CKansu.ItemHosei(PcID).Split(new char[]
		{
			','
		});
		short num = (short)CDB.CDB02SyojiItem.ID.Length;
		short num2 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, PcID);
		// The effective stats are the base Pow and Dex plus fields 0 and 1 of the CKansu.ItemHosei
		// result.
		short num3 = (short)((int)CDB.CDB01PC.Pow[(int)num2] + (int)short.Parse(array[0]));
		short num4 = (short)((int)CDB.CDB01PC.Dex[(int)num2] + (int)short.Parse(array[1]));
		short num5 = 0;
		// This loop scans the whole table and does not stop at a zero owner ID.
		for (short num6 = 0; num6 < num; num6 += 1)
		{
			if (CDB.CDB02SyojiItem.ID[(int)num6] == PcID && CDB.CDB02SyojiItem.Soubi[(int)num6] == 1)
			{
				short num7 = CDB.CDB02SyojiItem.ItemID[(int)num6];
				short num8 = 0;
				short num9 = 0;
				short num10 = 0;
				if (num7 >= 2000 && num7 <= 2999)
				{
					num8 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)num7);
					num9 = (short)UDB.UDB06Buki.HtyPow[(int)num8];
					num10 = (short)UDB.UDB06Buki.HtyDex[(int)num8];
				}
				if (num7 >= 3000 && num7 <= 3999)
				{
					num8 = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)num7);
					num9 = (short)UDB.UDB07Bougu.HtyPow[(int)num8];
					num10 = (short)UDB.UDB07Bougu.HtyDex[(int)num8];
				}
				// Penalties are cleared before being recomputed, so a requirement that is now met
				// drops its penalty. Unequipped slots keep whatever values they had.
				CDB.CDB02SyojiItem.DwQui[(int)num6] = 0;
				CDB.CDB02SyojiItem.DwDex[(int)num6] = 0;
				// Each point of shortfall costs two. For example, effective Pow 12 against HtyPow
				// 15 gives DwQui 6.
				if (num9 > num3)
				{
					CDB.CDB02SyojiItem.DwQui[(int)num6] = (short)((num9 - num3) * 2);
					num5 = 1;
				}
				if (num10 > num4)
				{
					CDB.CDB02SyojiItem.DwDex[(int)num6] = (short)((num10 - num4) * 2);
					num5 = 1;
				}
			}
		}
		return num5;
	}

	/// <summary>
	/// Unequips the equipped item at position PosID of PCID. JbkSW 1 removes it regardless of
	/// Jubaku, and JbkSW 0 refuses when a Jubaku is set. Unequipping a main weapon also unequips
	/// its equipped partner. Returns an empty string when no equipped item is at that position.
	/// </summary>
	public static string CDB02SoubiKaijo(short PCID, short PosID, short JbkSW)
	{
		short num = (short)CDB.CDB02SyojiItem.ID.Length;
		short num2 = 0;
		short index = 0;
		short num3 = 0;
		short index2 = 0;
		short num4 = 0;
		short num5 = 0;
		short num6 = 0;
		short num7 = 0;
		short num8 = 0;
		short num9 = 0;
		string text = string.Empty;
		string text2 = string.Empty;
		for (short num10 = 0; num10 < num; num10 += 1)
		{
			if (CDB.CDB02SyojiItem.ID[(int)num10] <= 0)
			{
				break;
			}
			if (PCID == CDB.CDB02SyojiItem.ID[(int)num10] && CDB.CDB02SyojiItem.Pos[(int)num10] == PosID && CDB.CDB02SyojiItem.Soubi[(int)num10] == 1)
			{
				num2 = CDB.CDB02SyojiItem.ItemID[(int)num10];
				if (num2 >= 2000 && num2 <= 2999)
				{
					num3 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)num2);
					num6 = (short)UDB.UDB06Buki.Jubaku[(int)num3];
					num8 = (short)UDB.UDB06Buki.Bunrui[(int)num3];
					// Taking off a sub weapon (category 16/18/20) makes the code -2.
					if (num8 == 16 || num8 == 18 || num8 == 20)
					{
						num5 = 2;
					}
					// For a main weapon, every equipped weapon examined (the main weapon itself
					// included) overwrites num4, num7 and text2 until the partner category is
					// found. If no partner is found, text2 is blanked and num5 stays 0.
					if (num8 == 15 || num8 == 17 || num8 == 19)
					{
						for (short num11 = 0; num11 < num; num11 += 1)
						{
							if (CDB.CDB02SyojiItem.ID[(int)num11] <= 0)
							{
								break;
							}
							if (CDB.CDB02SyojiItem.ID[(int)num11] == PCID && CDB.CDB02SyojiItem.Soubi[(int)num11] == 1 && CDB.CDB02SyojiItem.ItemID[(int)num11] >= 2000 && CDB.CDB02SyojiItem.ItemID[(int)num11] <= 2999)
							{
								index = CDB.CDB02SyojiItem.ItemID[(int)num11];
								index2 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)index);
								num7 = (short)UDB.UDB06Buki.Jubaku[(int)index2];
								num9 = (short)UDB.UDB06Buki.Bunrui[(int)index2];
								num4 = num11;
								text2 = UDB.UDB06Buki.KName[(int)index2];
								if (CDB.CDB02SyojiItem.UseName[(int)num11] != null && CDB.CDB02SyojiItem.UseName[(int)num11] != string.Empty)
								{
									text2 = CDB.CDB02SyojiItem.UseName[(int)num11] + "＃";
								}
								if (num8 == 15 && num9 == 16)
								{
									num5 = 1;
									break;
								}
								if (num8 == 17 && num9 == 18)
								{
									num5 = 1;
									break;
								}
								if (num8 == 19 && num9 == 20)
								{
									num5 = 1;
									break;
								}
							}
						}
						if (num5 == 0)
						{
							text2 = string.Empty;
						}
					}
					// The display name is the table's KName, or the slot's UseName with "＃"
					// appended when one is set.
					text = UDB.UDB06Buki.KName[(int)num3];
					if (CDB.CDB02SyojiItem.UseName[(int)num10] != null && CDB.CDB02SyojiItem.UseName[(int)num10] != string.Empty)
					{
						text = CDB.CDB02SyojiItem.UseName[(int)num10] + "＃";
					}
				}
				if (num2 >= 3000 && num2 <= 3999)
				{
					num3 = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)num2);
					num6 = (short)UDB.UDB07Bougu.Jubaku[(int)num3];
					text = UDB.UDB07Bougu.KName[(int)num3];
					if (CDB.CDB02SyojiItem.UseName[(int)num10] != null && CDB.CDB02SyojiItem.UseName[(int)num10] != string.Empty)
					{
						text = CDB.CDB02SyojiItem.UseName[(int)num10] + "＃";
					}
				}
				// When num5 is 1, the partner slot num4 comes off together with the item, and its
				// name goes into the second name field.
				if (JbkSW == 1)
				{
					CDB.CDB02SyojiItem.Soubi[(int)num10] = 0;
					if (num5 == 1)
					{
						CDB.CDB02SyojiItem.Soubi[(int)num4] = 0;
					}
					if (num5 != 2)
					{
						text = "0,装備なし," + text + "," + text2 + ",,,,,";
					}
					if (num5 == 2)
					{
						text = "-2,装備なし," + text + "," + text2 + ",,,,,";
					}
				}
				// Without the override, removal needs a Jubaku of 0 on the item and 0 in num7.
				if (JbkSW == 0 && num6 == 0 && num7 == 0)
				{
					CDB.CDB02SyojiItem.Soubi[(int)num10] = 0;
					if (num5 == 1)
					{
						CDB.CDB02SyojiItem.Soubi[(int)num4] = 0;
					}
					if (num5 != 2)
					{
						text = "0,装備なし," + text + "," + text2 + ",,,,,";
					}
					if (num5 == 2)
					{
						text = "-2,装備なし," + text + "," + text2 + ",,,,,";
					}
				}
				// Otherwise a nine-field failure with the cursed message is returned and no flag
				// changes.
				if (JbkSW == 0 && (num6 >= 1 || num7 >= 1))
				{
					text = "1,,,,,・呪縛された装備が外れません　　,,,";
				}
				// Only the first equipped slot at PosID is handled.
				break;
			}
		}
		return text;
	}

	/// <summary>
	/// Clears every slot owned by PCID. The cleared slots get owner ID 0, so scans in this file
	/// that stop at the first zero ID do not reach rows past the cleared slots; this method does
	/// not re-sort.
	/// </summary>
	public static void CDB02Delete(short PCID)
	{
		short num = (short)CDB.CDB02SyojiItem.ID.Length;
		short num2 = 0;
		while (num2 < num && CDB.CDB02SyojiItem.ID[(int)num2] != 0)
		{
			if (CDB.CDB02SyojiItem.ID[(int)num2] == PCID)
			{
				CDB.CDB02SyojiItem.ID[(int)num2] = 0;
				CDB.CDB02SyojiItem.Pos[(int)num2] = 0;
				CDB.CDB02SyojiItem.ItemID[(int)num2] = 0;
				CDB.CDB02SyojiItem.Siki[(int)num2] = 0;
				CDB.CDB02SyojiItem.Soubi[(int)num2] = 0;
				CDB.CDB02SyojiItem.SeiMax[(int)num2] = 0;
				CDB.CDB02SyojiItem.SeiNow[(int)num2] = 0;
				CDB.CDB02SyojiItem.Dageki[(int)num2] = 0;
				CDB.CDB02SyojiItem.Meityu[(int)num2] = 0;
				CDB.CDB02SyojiItem.Bougo[(int)num2] = 0;
				CDB.CDB02SyojiItem.Kaihi[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdPow[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdDex[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdQui[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdDur[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdVit[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdInt[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdMap[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdFai[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdSpp[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdMen[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdLuc[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdMana[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdHono[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdKoor[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdKaze[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdKami[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdDait[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdSeik[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdYami[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdSuim[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdTinm[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdKyof[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdDoku[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdMahi[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdSeki[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdSoku[(int)num2] = 0;
				CDB.CDB02SyojiItem.DwDex[(int)num2] = 0;
				CDB.CDB02SyojiItem.DwQui[(int)num2] = 0;
				CDB.CDB02SyojiItem.UseName[(int)num2] = string.Empty;
			}
			num2 += 1;
		}
	}

	/// <summary>
	/// Clears the first slot owned by PCID at position SjPs, then calls CPositionSet.ManualSaveSort
	/// with "2".
	/// </summary>
	public static void CDB02DeleteKobetu(short PCID, short SjPs)
	{
		short num = (short)CDB.CDB02SyojiItem.ID.Length;
		for (short num2 = 0; num2 < num; num2 += 1)
		{
			if (CDB.CDB02SyojiItem.ID[(int)num2] == 0)
			{
				break;
			}
			if (CDB.CDB02SyojiItem.ID[(int)num2] == PCID && CDB.CDB02SyojiItem.Pos[(int)num2] == SjPs)
			{
				CDB.CDB02SyojiItem.ID[(int)num2] = 0;
				CDB.CDB02SyojiItem.Pos[(int)num2] = 0;
				CDB.CDB02SyojiItem.ItemID[(int)num2] = 0;
				CDB.CDB02SyojiItem.Siki[(int)num2] = 0;
				CDB.CDB02SyojiItem.Soubi[(int)num2] = 0;
				CDB.CDB02SyojiItem.SeiMax[(int)num2] = 0;
				CDB.CDB02SyojiItem.SeiNow[(int)num2] = 0;
				CDB.CDB02SyojiItem.Dageki[(int)num2] = 0;
				CDB.CDB02SyojiItem.Meityu[(int)num2] = 0;
				CDB.CDB02SyojiItem.Bougo[(int)num2] = 0;
				CDB.CDB02SyojiItem.Kaihi[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdPow[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdDex[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdQui[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdDur[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdVit[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdInt[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdMap[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdFai[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdSpp[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdMen[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdLuc[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdMana[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdHono[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdKoor[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdKaze[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdKami[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdDait[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdSeik[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdYami[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdSuim[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdTinm[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdKyof[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdDoku[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdMahi[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdSeki[(int)num2] = 0;
				CDB.CDB02SyojiItem.AdSoku[(int)num2] = 0;
				CDB.CDB02SyojiItem.DwDex[(int)num2] = 0;
				CDB.CDB02SyojiItem.DwQui[(int)num2] = 0;
				CDB.CDB02SyojiItem.UseName[(int)num2] = string.Empty;
				break;
			}
		}
		CPositionSet.ManualSaveSort("2");
	}

	/// <summary>
	/// Moves the item at MotSjPs of MotPCID either to WatPCID or, when both IDs are equal, to the
	/// end of the same owner's list, then calls CDB02SortKojin for MotPCID.
	/// </summary>
	public static void CDB02Watas(short MotPCID, short MotSjPs, short WatPCID)
	{
		short num = (short)CDB.CDB02SyojiItem.ID.Length;
		short num2 = 0;
		// The item goes to the receiver at its highest Pos plus one (position 1 if it owns
		// nothing) and is unequipped. The giver's remaining positions are not renumbered here.
		if (MotPCID != WatPCID)
		{
			short num3 = 0;
			while (num3 < num && CDB.CDB02SyojiItem.ID[(int)num3] != 0)
			{
				if (CDB.CDB02SyojiItem.ID[(int)num3] == WatPCID && CDB.CDB02SyojiItem.Pos[(int)num3] > num2)
				{
					num2 = CDB.CDB02SyojiItem.Pos[(int)num3];
				}
				num3 += 1;
			}
			num2 += 1;
			for (short num4 = 0; num4 < num; num4 += 1)
			{
				if (CDB.CDB02SyojiItem.ID[(int)num4] == MotPCID && CDB.CDB02SyojiItem.Pos[(int)num4] == MotSjPs)
				{
					CDB.CDB02SyojiItem.ID[(int)num4] = WatPCID;
					CDB.CDB02SyojiItem.Pos[(int)num4] = num2;
					CDB.CDB02SyojiItem.Soubi[(int)num4] = 0;
					break;
				}
			}
		}
		// Every position at or above MotSjPs, the moved item's included, drops by one, and the
		// moved item then takes the new maximum plus one. For example, positions 1,2,3,4 with 2
		// moved become 1,4,2,3.
		if (MotPCID == WatPCID)
		{
			short num6 = 0;
			for (short num7 = 0; num7 < num; num7 += 1)
			{
				if (CDB.CDB02SyojiItem.ID[(int)num7] == MotPCID)
				{
					if (CDB.CDB02SyojiItem.Pos[(int)num7] == MotSjPs)
					{
						num6 = num7;
					}
					if (CDB.CDB02SyojiItem.Pos[(int)num7] >= MotSjPs)
					{
						CDB.CDB02SyojiItem.Pos[(int)num7] -= 1;
					}
					if (CDB.CDB02SyojiItem.ID[(int)num7] == MotPCID && CDB.CDB02SyojiItem.Pos[(int)num7] > num2)
					{
						num2 = CDB.CDB02SyojiItem.Pos[(int)num7];
					}
				}
			}
			num2 += 1;
			CDB.CDB02SyojiItem.Pos[(int)num6] = num2;
		}
		CDB02SortKojin(MotPCID);
	}

	/// <summary>
	/// Turns slot sSjIx, a raw slot index rather than a position, into item 6001 with every stat
	/// zeroed and no UseName. The owner ID and Pos are kept, so the slot stays in the same place in
	/// its owner's list.
	/// </summary>
	public static void CDB02Garakuta(short sSjIx)
	{
		CDB.CDB02SyojiItem.ItemID[(int)sSjIx] = 6001;
		CDB.CDB02SyojiItem.Siki[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.Soubi[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.SeiMax[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.SeiNow[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.Dageki[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.Meityu[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.Bougo[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.Kaihi[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdPow[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdDex[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdQui[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdDur[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdVit[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdInt[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdMap[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdFai[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdSpp[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdMen[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdLuc[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdMana[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdHono[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdKoor[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdKaze[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdKami[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdDait[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdSeik[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdYami[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdSuim[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdTinm[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdKyof[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdDoku[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdMahi[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdSeki[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.AdSoku[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.DwDex[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.DwQui[(int)sSjIx] = 0;
		CDB.CDB02SyojiItem.UseName[(int)sSjIx] = string.Empty;
	}
}
