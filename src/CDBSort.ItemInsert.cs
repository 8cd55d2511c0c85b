/*
 * Adds an item to a character's held-item table, CDB.CDB02SyojiItem, which is a set of parallel
 * arrays indexed by slot: a slot whose ID is 0 is free, and a used slot's ID holds the owning
 * PCID. CDB02Insert takes the first free slot and gives the item the position after the owner's
 * highest Pos. It returns 1 when no slot is free, when that position would pass 10, or when ItID
 * lies outside 2001..6999. Weapon (2000s) and armour (3000s) IDs are looked up in UDB.UDB06Buki or
 * UDB.UDB07Bougu to roll SeiMax through CRan, and armour also copies its table resistances into
 * the slot. When SbSW is 1 the new position goes on to CDB02Soubi; when SbSW and SkSW are both 0,
 * a CRan.CreDice roll can add up to three random adjustments, counted in SeiNow, whose size is
 * then added to SeiMax.
 */
using System;
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
	/// <summary>
	/// Returns 1 and writes no slot field when the insert is rejected, and 0 after a successful
	/// insert. SkSW is stored in Siki, and together with SbSW it decides whether random adjustments
	/// are rolled.
	/// </summary>
	public static short CDB02Insert(short PCID, short ItID, short SbSW, short SkSW)
	{
		// Every CDB02SyojiItem array is indexed by the same slot number, and the length of ID is
		// taken as the slot count for all of them.
		short num = (short)CDB.CDB02SyojiItem.ID.Length;
		// -1 means no free slot was found, and it stays -1 when every slot's ID is nonzero.
		short num2 = -1;
		// This work value is reset on every call, including calls that are rejected below.
		UDB.wkArea.wkAreaInt[3] = 0;
		// First fit: the lowest-index slot with ID 0 is taken, so a freed slot in the middle is
		// reused before any later one.
		for (short num3 = 0; num3 < num; num3 += 1)
		{
			// An ID of 0 marks a free slot, so a slot written with a PCID of 0 would still count
			// as free.
			if (CDB.CDB02SyojiItem.ID[(int)num3] == 0)
			{
				num2 = num3;
				break;
			}
		}
		// Holds the highest Pos among this owner's items. Starting at 0 gives a character with no
		// items Pos 1. With Pos values 1, 2 and 5 already held, the new item gets 6, because the
		// maximum is used and not the count.
		short num4 = 0;
		for (short num5 = 0; num5 < num; num5 += 1)
		{
			if (CDB.CDB02SyojiItem.ID[(int)num5] != 0)
			{
				// Free slots are skipped, and only items owned by PCID count toward the position.
				if (CDB.CDB02SyojiItem.ID[(int)num5] == PCID)
				{
					if (num4 < CDB.CDB02SyojiItem.Pos[(int)num5])
					{
						num4 = CDB.CDB02SyojiItem.Pos[(int)num5];
					}
				}
			}
		}
		num4 += 1;
		// Every rejection happens before any slot field is written, so a return of 1 leaves the
		// table as it was.
		if (num2 == -1)
		{
			return 1;
		}
		// Caps an owner at position 10: if the owner already holds Pos 10, the next position would
		// be 11 and the call returns 1.
		if (num4 > 10)
		{
			return 1;
		}
		// With the next check, only ItID 2001 through 6999 get past this point, and 2000 itself
		// returns 1.
		if (ItID <= 2000)
		{
			return 1;
		}
		if (ItID >= 7000)
		{
			return 1;
		}
		// num6 is the row in the weapon or armour table and num7 is the rolled SeiMax. Both stay 0
		// for IDs 4000 through 6999, which get no roll and no table data.
		short num6 = 0;
		short num7 = 0;
		// Only IDs in the 2000s and 3000s get a table lookup; IDs from 4000 to 6999 skip both
		// blocks.
		if (2000 <= ItID && ItID <= 2999)
		{
			// ItID must be listed in UDB06Buki.ID, because the index IndexOf returns is used
			// directly on SeiKai here and on the At arrays in category 5.
			num6 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)ItID);
			// The weapon's SeiKai value is passed as the upper argument, and the result is read
			// back from CRan.RRan, not from the return value.
			CRan.CreRan(0, (short)UDB.UDB06Buki.SeiKai[(int)num6]);
			num7 = (short)CRan.RRan;
		}
		if (3000 <= ItID && ItID <= 3999)
		{
			// The same lookup for armour; ItID must be listed in UDB07Bougu.ID, and the row index
			// is reused below to copy resistances.
			num6 = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)ItID);
			CRan.CreRan(0, (short)UDB.UDB07Bougu.SeiKai[(int)num6]);
			num7 = (short)CRan.RRan;
		}
		// Writing PCID into ID marks the slot as taken. Soubi starts at 0 and UseName starts empty
		// for every new item.
		CDB.CDB02SyojiItem.ID[(int)num2] = PCID;
		CDB.CDB02SyojiItem.ItemID[(int)num2] = ItID;
		CDB.CDB02SyojiItem.Pos[(int)num2] = num4;
		CDB.CDB02SyojiItem.Siki[(int)num2] = SkSW;
		CDB.CDB02SyojiItem.Soubi[(int)num2] = 0;
		// The base SeiMax comes from the table roll, and the adjustment step below can only raise
		// it.
		CDB.CDB02SyojiItem.SeiMax[(int)num2] = num7;
		CDB.CDB02SyojiItem.UseName[(int)num2] = string.Empty;
		// Armour starts with its table resistances in the Ad fields, so the category 9 state maps
		// below act on these base values. This method does not write these fields for weapons.
		if (3000 <= ItID && ItID <= 3999)
		{
			// The fields pair in the same order that categories 5 and 9 use below; note that
			// AdKami takes ReDen and AdDoku takes ReMoud.
			CDB.CDB02SyojiItem.AdMana[(int)num2] = (short)UDB.UDB07Bougu.ReMana[(int)num6];
			CDB.CDB02SyojiItem.AdHono[(int)num2] = (short)UDB.UDB07Bougu.ReHi[(int)num6];
			CDB.CDB02SyojiItem.AdKoor[(int)num2] = (short)UDB.UDB07Bougu.ReKori[(int)num6];
			CDB.CDB02SyojiItem.AdKaze[(int)num2] = (short)UDB.UDB07Bougu.ReKaze[(int)num6];
			CDB.CDB02SyojiItem.AdKami[(int)num2] = (short)UDB.UDB07Bougu.ReDen[(int)num6];
			CDB.CDB02SyojiItem.AdDait[(int)num2] = (short)UDB.UDB07Bougu.ReTi[(int)num6];
			CDB.CDB02SyojiItem.AdSeik[(int)num2] = (short)UDB.UDB07Bougu.ReSei[(int)num6];
			CDB.CDB02SyojiItem.AdYami[(int)num2] = (short)UDB.UDB07Bougu.ReYami[(int)num6];
			CDB.CDB02SyojiItem.AdSuim[(int)num2] = (short)UDB.UDB07Bougu.ReSuim[(int)num6];
			CDB.CDB02SyojiItem.AdTinm[(int)num2] = (short)UDB.UDB07Bougu.ReTinm[(int)num6];
			CDB.CDB02SyojiItem.AdKyof[(int)num2] = (short)UDB.UDB07Bougu.ReKyof[(int)num6];
			CDB.CDB02SyojiItem.AdDoku[(int)num2] = (short)UDB.UDB07Bougu.ReMoud[(int)num6];
			CDB.CDB02SyojiItem.AdMahi[(int)num2] = (short)UDB.UDB07Bougu.ReMahi[(int)num6];
			CDB.CDB02SyojiItem.AdSeki[(int)num2] = (short)UDB.UDB07Bougu.ReSeki[(int)num6];
			CDB.CDB02SyojiItem.AdSoku[(int)num2] = (short)UDB.UDB07Bougu.ReSoku[(int)num6];
		}
		// CDB02Soubi receives the owner and the position just assigned, and it runs only after the
		// slot is fully written. An item passed on this way gets no random adjustments.
		if (SbSW == 1)
		{
			CDBSort.CDB02Soubi(PCID, num4);
		}
		// Random adjustments apply only to weapon and armour IDs when both switches are 0. Any
		// other item keeps its plain table values.
		if (SbSW == 0 && SkSW == 0 && (2000 <= ItID && ItID <= 3999))
		{
			// num8 sets both how many adjustments are made and their direction. Results 2, 3 and 4
			// give 3, 2 and 1 penalties, results 10, 11 and 12 give 1, 2 and 3 bonuses, and any
			// other result gives none. For example, a 3 runs the loop twice with every change at
			// -1.
			short num8 = CRan.CreDice(2, 6);
			short num9 = 0;
			if (num8 == 2)
			{
				num9 = 3;
			}
			if (num8 == 3)
			{
				num9 = 2;
			}
			if (num8 == 4)
			{
				num9 = 1;
			}
			if (num8 == 10)
			{
				num9 = 1;
			}
			if (num8 == 11)
			{
				num9 = 2;
			}
			if (num8 == 12)
			{
				num9 = 3;
			}
			// Each pass picks a category and then one field within it, and moves that field and
			// SeiNow by one step in the same direction. The passes are independent, so one field
			// can be hit more than once.
			for (short num10 = 0; num10 < num9; num10 += 1)
			{
				short num11 = 0;
				// This draw picks the category. For weapons, 49 or less gives 3, 50 to 74 gives 4
				// and 75 or more gives 5. For armour, 59 or less gives 7, 60 to 98 gives 8 and 99
				// or more gives 9. The later checks overwrite the earlier ones, which is how the
				// upper bands win.
				short num12 = CRan.CreRan(0, 100);
				// num13 is a flag used by category 9 so that only one state change is applied. It
				// is declared inside the loop, so it starts at 0 on every pass.
				short num13 = 0;
				if (2000 <= ItID && ItID <= 2999 && num12 <= 49)
				{
					num11 = 3;
				}
				if (2000 <= ItID && ItID <= 2999 && 50 <= num12)
				{
					num11 = 4;
				}
				if (2000 <= ItID && ItID <= 2999 && 75 <= num12)
				{
					num11 = 5;
				}
				if (3000 <= ItID && ItID <= 3999 && num12 <= 59)
				{
					num11 = 7;
				}
				if (3000 <= ItID && ItID <= 3999 && 60 <= num12)
				{
					num11 = 8;
				}
				if (3000 <= ItID && ItID <= 3999 && 99 <= num12)
				{
					num11 = 9;
				}
				// Category 3 (weapons): a 0 from CreRan(0, 2) changes Meityu, and any draw of 1 or
				// more changes Dageki.
				if (num11 == 3)
				{
					// num12 is reused here, because the category draw is no longer needed once
					// num11 is set.
					num12 = CRan.CreRan(0, 2);
					// The direction comes only from num8. A num8 from 5 to 9 never reaches this
					// loop, because num9 is 0 then.
					if (num8 <= 4 && num12 == 0)
					{
						CDB.CDB02SyojiItem.Meityu[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 0)
					{
						CDB.CDB02SyojiItem.Meityu[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && 1 <= num12)
					{
						CDB.CDB02SyojiItem.Dageki[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && 1 <= num12)
					{
						CDB.CDB02SyojiItem.Dageki[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
				}
				if (num11 == 7)
				{
					// Armour category 7 uses a draw of 1 or less for Kaihi and 2 or more for
					// Bougo.
					num12 = CRan.CreRan(1, 2);
					if (num8 <= 4 && num12 <= 1)
					{
						CDB.CDB02SyojiItem.Kaihi[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 <= 1)
					{
						CDB.CDB02SyojiItem.Kaihi[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && 2 <= num12)
					{
						CDB.CDB02SyojiItem.Bougo[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && 2 <= num12)
					{
						CDB.CDB02SyojiItem.Bougo[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
				}
				// Category 7 was handled in the previous block. Category 8 is armour-only and
				// category 4 is weapon-only, and both adjust only the attribute.
				if (num11 == 4 || num11 == 8)
				{
					// The draw 0 through 10 selects, in this order, AdPow, AdDex, AdQui, AdDur,
					// AdVit, AdInt, AdMap, AdFai, AdSpp, AdMen and AdLuc.
					num12 = CRan.CreRan(0, 10);
					if (num8 <= 4 && num12 == 0)
					{
						CDB.CDB02SyojiItem.AdPow[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 0)
					{
						CDB.CDB02SyojiItem.AdPow[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 1)
					{
						CDB.CDB02SyojiItem.AdDex[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 1)
					{
						CDB.CDB02SyojiItem.AdDex[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 2)
					{
						CDB.CDB02SyojiItem.AdQui[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 2)
					{
						CDB.CDB02SyojiItem.AdQui[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 3)
					{
						CDB.CDB02SyojiItem.AdDur[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 3)
					{
						CDB.CDB02SyojiItem.AdDur[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 4)
					{
						CDB.CDB02SyojiItem.AdVit[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 4)
					{
						CDB.CDB02SyojiItem.AdVit[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 5)
					{
						CDB.CDB02SyojiItem.AdInt[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 5)
					{
						CDB.CDB02SyojiItem.AdInt[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 6)
					{
						CDB.CDB02SyojiItem.AdMap[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 6)
					{
						CDB.CDB02SyojiItem.AdMap[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 7)
					{
						CDB.CDB02SyojiItem.AdFai[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 7)
					{
						CDB.CDB02SyojiItem.AdFai[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 8)
					{
						CDB.CDB02SyojiItem.AdSpp[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 8)
					{
						CDB.CDB02SyojiItem.AdSpp[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 9)
					{
						CDB.CDB02SyojiItem.AdMen[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 9)
					{
						CDB.CDB02SyojiItem.AdMen[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 10)
					{
						CDB.CDB02SyojiItem.AdLuc[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 10)
					{
						CDB.CDB02SyojiItem.AdLuc[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
				}
				// Category 5 (weapons only): the draw 0 through 14 selects one of 15 resistance
				// fields, in the same order as the armour copy above.
				if (num11 == 5)
				{
					num12 = CRan.CreRan(0, 14);
					// On a bonus roll, a draw of 14 is redrawn once, which gives it one more
					// chance to land on another field. A second 14 still stands.
					if (num12 == 14 && 10 <= num8)
					{
						num12 = CRan.CreRan(0, 14);
					}
					// A penalty lands only when the weapon's matching At value in UDB06Buki is
					// above 0. Otherwise the pass changes nothing, SeiNow included. Bonuses have
					// no such condition.
					if (num8 <= 4 && num12 == 0 && 0 < UDB.UDB06Buki.AtMana[(int)num6])
					{
						CDB.CDB02SyojiItem.AdMana[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 0)
					{
						CDB.CDB02SyojiItem.AdMana[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 1 && 0 < UDB.UDB06Buki.AtHi[(int)num6])
					{
						CDB.CDB02SyojiItem.AdHono[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 1)
					{
						CDB.CDB02SyojiItem.AdHono[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 2 && 0 < UDB.UDB06Buki.AtKori[(int)num6])
					{
						CDB.CDB02SyojiItem.AdKoor[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 2)
					{
						CDB.CDB02SyojiItem.AdKoor[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 3 && 0 < UDB.UDB06Buki.AtKaze[(int)num6])
					{
						CDB.CDB02SyojiItem.AdKaze[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 3)
					{
						CDB.CDB02SyojiItem.AdKaze[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 4 && 0 < UDB.UDB06Buki.AtDen[(int)num6])
					{
						CDB.CDB02SyojiItem.AdKami[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 4)
					{
						CDB.CDB02SyojiItem.AdKami[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 5 && 0 < UDB.UDB06Buki.AtTi[(int)num6])
					{
						CDB.CDB02SyojiItem.AdDait[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 5)
					{
						CDB.CDB02SyojiItem.AdDait[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 6 && 0 < UDB.UDB06Buki.AtSei[(int)num6])
					{
						CDB.CDB02SyojiItem.AdSeik[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 6)
					{
						CDB.CDB02SyojiItem.AdSeik[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 7 && 0 < UDB.UDB06Buki.AtYami[(int)num6])
					{
						CDB.CDB02SyojiItem.AdYami[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 7)
					{
						CDB.CDB02SyojiItem.AdYami[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 8 && 0 < UDB.UDB06Buki.AtSuim[(int)num6])
					{
						CDB.CDB02SyojiItem.AdSuim[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 8)
					{
						CDB.CDB02SyojiItem.AdSuim[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 9 && 0 < UDB.UDB06Buki.AtTinm[(int)num6])
					{
						CDB.CDB02SyojiItem.AdTinm[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 9)
					{
						CDB.CDB02SyojiItem.AdTinm[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 10 && 0 < UDB.UDB06Buki.AtKyof[(int)num6])
					{
						CDB.CDB02SyojiItem.AdKyof[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 10)
					{
						CDB.CDB02SyojiItem.AdKyof[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 11 && 0 < UDB.UDB06Buki.AtMoud[(int)num6])
					{
						CDB.CDB02SyojiItem.AdDoku[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 11)
					{
						CDB.CDB02SyojiItem.AdDoku[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 12 && 0 < UDB.UDB06Buki.AtMahi[(int)num6])
					{
						CDB.CDB02SyojiItem.AdMahi[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 12)
					{
						CDB.CDB02SyojiItem.AdMahi[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 13 && 0 < UDB.UDB06Buki.AtSeki[(int)num6])
					{
						CDB.CDB02SyojiItem.AdSeki[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 13)
					{
						CDB.CDB02SyojiItem.AdSeki[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 14 && 0 < UDB.UDB06Buki.AtSoku[(int)num6])
					{
						CDB.CDB02SyojiItem.AdSoku[(int)num2] -= 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 14)
					{
						CDB.CDB02SyojiItem.AdSoku[(int)num2] += 1;
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
				}
				// Category 9 (armour): the chosen field moves through fixed state maps instead of
				// changing by one. A penalty maps 0 to 2, 1 to 4, 3 to 0 and 4 to 3; a bonus maps
				// 0 to 3, 2 to 0, 3 to 4 and 4 to 1. Values outside a map (2 on a penalty, 1 on a
				// bonus, anything outside 0..4) stay as they are, but SeiNow still moves by one.
				if (num11 == 9)
				{
					num12 = CRan.CreRan(0, 14);
					if (num8 <= 4 && num12 == 0)
					{
						if (CDB.CDB02SyojiItem.AdMana[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMana[(int)num2] = 2;
							num13 = 1;
						}
						// num13 stops the checks from chaining: a penalty on 1 sets the value to
						// 4, and without the flag the ==4 test below would then turn it into 3.
						if (CDB.CDB02SyojiItem.AdMana[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMana[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdMana[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMana[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdMana[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMana[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 0)
					{
						// The same guard applies to bonuses: from 0 the value becomes 3, and the
						// flag stops the ==3 and ==4 tests below from carrying it on to 4 and then
						// to 1.
						if (CDB.CDB02SyojiItem.AdMana[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMana[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdMana[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMana[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdMana[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMana[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdMana[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMana[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					// The remaining pairs repeat these two maps for draws 1 to 14, in the same
					// field order as category 5.
					if (num8 <= 4 && num12 == 1)
					{
						if (CDB.CDB02SyojiItem.AdHono[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdHono[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdHono[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdHono[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdHono[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdHono[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdHono[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdHono[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 1)
					{
						if (CDB.CDB02SyojiItem.AdHono[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdHono[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdHono[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdHono[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdHono[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdHono[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdHono[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdHono[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 2)
					{
						if (CDB.CDB02SyojiItem.AdKoor[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKoor[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKoor[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKoor[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKoor[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKoor[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKoor[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKoor[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 2)
					{
						if (CDB.CDB02SyojiItem.AdKoor[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKoor[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKoor[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKoor[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKoor[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKoor[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKoor[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKoor[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 3)
					{
						if (CDB.CDB02SyojiItem.AdKaze[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKaze[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKaze[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKaze[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKaze[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKaze[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKaze[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKaze[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 3)
					{
						if (CDB.CDB02SyojiItem.AdKaze[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKaze[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKaze[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKaze[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKaze[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKaze[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKaze[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKaze[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 4)
					{
						if (CDB.CDB02SyojiItem.AdKami[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKami[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKami[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKami[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKami[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKami[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKami[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKami[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 4)
					{
						if (CDB.CDB02SyojiItem.AdKami[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKami[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKami[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKami[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKami[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKami[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKami[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKami[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 5)
					{
						if (CDB.CDB02SyojiItem.AdDait[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDait[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdDait[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDait[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdDait[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDait[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdDait[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDait[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 5)
					{
						if (CDB.CDB02SyojiItem.AdDait[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDait[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdDait[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDait[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdDait[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDait[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdDait[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDait[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 6)
					{
						if (CDB.CDB02SyojiItem.AdSeik[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeik[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSeik[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeik[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSeik[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeik[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSeik[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeik[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 6)
					{
						if (CDB.CDB02SyojiItem.AdSeik[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeik[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSeik[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeik[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSeik[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeik[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSeik[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeik[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 7)
					{
						if (CDB.CDB02SyojiItem.AdYami[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdYami[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdYami[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdYami[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdYami[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdYami[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdYami[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdYami[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 7)
					{
						if (CDB.CDB02SyojiItem.AdYami[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdYami[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdYami[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdYami[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdYami[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdYami[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdYami[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdYami[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 8)
					{
						if (CDB.CDB02SyojiItem.AdSuim[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSuim[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSuim[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSuim[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSuim[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSuim[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSuim[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSuim[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 8)
					{
						if (CDB.CDB02SyojiItem.AdSuim[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSuim[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSuim[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSuim[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSuim[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSuim[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSuim[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSuim[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 9)
					{
						if (CDB.CDB02SyojiItem.AdTinm[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdTinm[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdTinm[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdTinm[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdTinm[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdTinm[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdTinm[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdTinm[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 9)
					{
						if (CDB.CDB02SyojiItem.AdTinm[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdTinm[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdTinm[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdTinm[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdTinm[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdTinm[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdTinm[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdTinm[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 10)
					{
						if (CDB.CDB02SyojiItem.AdKyof[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKyof[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKyof[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKyof[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKyof[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKyof[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKyof[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKyof[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 10)
					{
						if (CDB.CDB02SyojiItem.AdKyof[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKyof[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKyof[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKyof[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKyof[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKyof[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdKyof[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdKyof[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 11)
					{
						if (CDB.CDB02SyojiItem.AdDoku[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDoku[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdDoku[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDoku[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdDoku[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDoku[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdDoku[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDoku[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 11)
					{
						if (CDB.CDB02SyojiItem.AdDoku[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDoku[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdDoku[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDoku[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdDoku[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDoku[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdDoku[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdDoku[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 12)
					{
						if (CDB.CDB02SyojiItem.AdMahi[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMahi[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdMahi[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMahi[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdMahi[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMahi[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdMahi[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMahi[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 12)
					{
						if (CDB.CDB02SyojiItem.AdMahi[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMahi[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdMahi[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMahi[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdMahi[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMahi[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdMahi[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdMahi[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 13)
					{
						if (CDB.CDB02SyojiItem.AdSeki[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeki[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSeki[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeki[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSeki[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeki[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSeki[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeki[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 13)
					{
						if (CDB.CDB02SyojiItem.AdSeki[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeki[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSeki[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeki[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSeki[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeki[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSeki[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSeki[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
					if (num8 <= 4 && num12 == 14)
					{
						if (CDB.CDB02SyojiItem.AdSoku[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSoku[(int)num2] = 2;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSoku[(int)num2] == 1 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSoku[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSoku[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSoku[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSoku[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSoku[(int)num2] = 3;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] -= 1;
					}
					if (num8 >= 10 && num12 == 14)
					{
						if (CDB.CDB02SyojiItem.AdSoku[(int)num2] == 0 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSoku[(int)num2] = 3;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSoku[(int)num2] == 2 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSoku[(int)num2] = 0;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSoku[(int)num2] == 3 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSoku[(int)num2] = 4;
							num13 = 1;
						}
						if (CDB.CDB02SyojiItem.AdSoku[(int)num2] == 4 && num13 == 0)
						{
							CDB.CDB02SyojiItem.AdSoku[(int)num2] = 1;
							num13 = 1;
						}
						CDB.CDB02SyojiItem.SeiNow[(int)num2] += 1;
					}
				}
			}
			// After all passes, SeiMax grows by the absolute value of SeiNow. A rolled SeiMax of 5
			// with SeiNow at 3 becomes 8, and with SeiNow at -2 it becomes 7. When SeiNow is 0,
			// SeiMax is unchanged.
			if (0 < CDB.CDB02SyojiItem.SeiNow[(int)num2])
			{
				// Arithmetic on short operands is done in int, so the sum has to be cast back to
				// short.
				CDB.CDB02SyojiItem.SeiMax[(int)num2] = (short)(CDB.CDB02SyojiItem.SeiMax[(int)num2] + CDB.CDB02SyojiItem.SeiNow[(int)num2]);
			}
			// A negative total is made positive before it is added, so penalties raise SeiMax just
			// as bonuses do.
			if (CDB.CDB02SyojiItem.SeiNow[(int)num2] < 0)
			{
				CDB.CDB02SyojiItem.SeiMax[(int)num2] = (short)(CDB.CDB02SyojiItem.SeiMax[(int)num2] + CDB.CDB02SyojiItem.SeiNow[(int)num2] * -1);
			}
		}
		// Success; the slot index is not returned.
		return 0;
	}
}
