/*
 * Keeps the storage table CDB.CDB12Souko packed and ordered, and adds entries to it; the table is
 * a set of parallel arrays indexed by slot. CDB12SortSect first moves filled slots (sItID not 0)
 * from the back into the earliest gaps. It then puts the filled prefix in sID order with one
 * adjacent swap per pass, and finally renumbers sID as 1, 2, 3… in slot order. CDB12Insert writes
 * a new entry into the first slot whose sID is 0, either copied from a held item in
 * CDB.CDB02SyojiItem or built from a catalogue ID when wPcID is 9999. Its new sID is one more than
 * the largest sID before that slot, so after a sort it continues the 1..n numbering. Every move or
 * swap must touch all the parallel arrays together, or a slot's fields fall out of step.
 */
using System;
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
	/// <summary>
	/// Compacts, sorts and renumbers the storage slots in place, working only on the static
	/// CDB.CDB12Souko arrays. Every array it touches is indexed up to lastIndex, so each must be at
	/// least as long as sItID.
	/// </summary>
	public static void CDB12SortSect()
	{
		// lastIndex comes from sItID while slotCount comes from sID; every scan after the early
		// exit uses lastIndex as the table's bound.
		short lastIndex = (short)(CDB.CDB12Souko.sItID.Length - 1);
		short idx = 0;
		short firstEmpty = 0;
		short lastFilled = 0;
		// swap is the short temporary for the swaps and later doubles as the renumbering counter.
		short swap = 0;
		string swapName = string.Empty;
		short slotCount = (short)CDB.CDB12Souko.sID.Length;
		short usedCount = 0;
		// Counts slots with a positive sID. Only this early exit judges slots by sID; the passes
		// below treat a slot as empty when its sItID is 0.
		for (short i = 0; i < slotCount; i += 1)
		{
			if (CDB.CDB12Souko.sID[(int)i] >= 1)
			{
				usedCount += 1;
			}
		}
		// When no sID is positive the table is returned untouched, including any nonzero sItID
		// values it may hold.
		if (usedCount <= 0)
		{
			return;
		}
	
		// Compaction pass: each round moves the last filled slot into the first empty one until
		// the filled slots form a gapless prefix from slot 0. Relative order is not kept; for
		// example A,_,_,B,C becomes A,C,_,B,_ and then A,C,B,_,_. The ordering pass below restores
		// order by sID.
		for (;;)
		{
			idx = lastIndex;
			lastFilled = 0;
			// Scans down from the end. It stops at index 1, so a slot 0 is never reported as
			// lastFilled, and lastFilled stays 0 when nothing above slot 0 is
			// filled.
			while (idx > 0)
			{
				if (CDB.CDB12Souko.sItID[(int)idx] != 0)
				{
					lastFilled = idx;
					break;
				}
				idx -= 1;
			}
			idx = 0;
			firstEmpty = (short)(lastIndex + 1);
			// A slot counts as empty when its sItID is 0. If no slot is empty, firstEmpty stays
			// past the last index.
			while (idx <= lastIndex)
			{
				if (CDB.CDB12Souko.sItID[(int)idx] == 0)
				{
					firstEmpty = idx;
					break;
				}
				idx += 1;
			}
			// Stops once the first gap lies past the last filled slot, meaning the filled slots
			// are already contiguous. A full table gives firstEmpty = lastIndex + 1 and also stops
			// here.
			if (firstEmpty >= lastFilled)
			{
				break;
			}
			// Copies every field to the gap and zeroes the source, so in the next round the source
			// scans as empty (sItID 0, sID 0).
			if (firstEmpty < lastFilled)
			{
				CDB.CDB12Souko.sID[(int)firstEmpty] = CDB.CDB12Souko.sID[(int)lastFilled];
				CDB.CDB12Souko.sID[(int)lastFilled] = 0;
				CDB.CDB12Souko.sItID[(int)firstEmpty] = CDB.CDB12Souko.sItID[(int)lastFilled];
				CDB.CDB12Souko.sItID[(int)lastFilled] = 0;
				CDB.CDB12Souko.sBunr[(int)firstEmpty] = CDB.CDB12Souko.sBunr[(int)lastFilled];
				CDB.CDB12Souko.sBunr[(int)lastFilled] = 0;
				CDB.CDB12Souko.Siki[(int)firstEmpty] = CDB.CDB12Souko.Siki[(int)lastFilled];
				CDB.CDB12Souko.Siki[(int)lastFilled] = 0;
				CDB.CDB12Souko.SeiMax[(int)firstEmpty] = CDB.CDB12Souko.SeiMax[(int)lastFilled];
				CDB.CDB12Souko.SeiMax[(int)lastFilled] = 0;
				CDB.CDB12Souko.SeiNow[(int)firstEmpty] = CDB.CDB12Souko.SeiNow[(int)lastFilled];
				CDB.CDB12Souko.SeiNow[(int)lastFilled] = 0;
				CDB.CDB12Souko.Dageki[(int)firstEmpty] = CDB.CDB12Souko.Dageki[(int)lastFilled];
				CDB.CDB12Souko.Dageki[(int)lastFilled] = 0;
				CDB.CDB12Souko.Meityu[(int)firstEmpty] = CDB.CDB12Souko.Meityu[(int)lastFilled];
				CDB.CDB12Souko.Meityu[(int)lastFilled] = 0;
				CDB.CDB12Souko.Bougo[(int)firstEmpty] = CDB.CDB12Souko.Bougo[(int)lastFilled];
				CDB.CDB12Souko.Bougo[(int)lastFilled] = 0;
				CDB.CDB12Souko.Kaihi[(int)firstEmpty] = CDB.CDB12Souko.Kaihi[(int)lastFilled];
				CDB.CDB12Souko.Kaihi[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdPow[(int)firstEmpty] = CDB.CDB12Souko.AdPow[(int)lastFilled];
				CDB.CDB12Souko.AdPow[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdDex[(int)firstEmpty] = CDB.CDB12Souko.AdDex[(int)lastFilled];
				CDB.CDB12Souko.AdDex[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdQui[(int)firstEmpty] = CDB.CDB12Souko.AdQui[(int)lastFilled];
				CDB.CDB12Souko.AdQui[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdDur[(int)firstEmpty] = CDB.CDB12Souko.AdDur[(int)lastFilled];
				CDB.CDB12Souko.AdDur[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdVit[(int)firstEmpty] = CDB.CDB12Souko.AdVit[(int)lastFilled];
				CDB.CDB12Souko.AdVit[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdInt[(int)firstEmpty] = CDB.CDB12Souko.AdInt[(int)lastFilled];
				CDB.CDB12Souko.AdInt[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdMap[(int)firstEmpty] = CDB.CDB12Souko.AdMap[(int)lastFilled];
				CDB.CDB12Souko.AdMap[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdFai[(int)firstEmpty] = CDB.CDB12Souko.AdFai[(int)lastFilled];
				CDB.CDB12Souko.AdFai[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdSpp[(int)firstEmpty] = CDB.CDB12Souko.AdSpp[(int)lastFilled];
				CDB.CDB12Souko.AdSpp[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdMen[(int)firstEmpty] = CDB.CDB12Souko.AdMen[(int)lastFilled];
				CDB.CDB12Souko.AdMen[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdLuc[(int)firstEmpty] = CDB.CDB12Souko.AdLuc[(int)lastFilled];
				CDB.CDB12Souko.AdLuc[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdMana[(int)firstEmpty] = CDB.CDB12Souko.AdMana[(int)lastFilled];
				CDB.CDB12Souko.AdMana[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdHono[(int)firstEmpty] = CDB.CDB12Souko.AdHono[(int)lastFilled];
				CDB.CDB12Souko.AdHono[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdKoor[(int)firstEmpty] = CDB.CDB12Souko.AdKoor[(int)lastFilled];
				CDB.CDB12Souko.AdKoor[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdKaze[(int)firstEmpty] = CDB.CDB12Souko.AdKaze[(int)lastFilled];
				CDB.CDB12Souko.AdKaze[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdKami[(int)firstEmpty] = CDB.CDB12Souko.AdKami[(int)lastFilled];
				CDB.CDB12Souko.AdKami[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdDait[(int)firstEmpty] = CDB.CDB12Souko.AdDait[(int)lastFilled];
				CDB.CDB12Souko.AdDait[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdSeik[(int)firstEmpty] = CDB.CDB12Souko.AdSeik[(int)lastFilled];
				CDB.CDB12Souko.AdSeik[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdYami[(int)firstEmpty] = CDB.CDB12Souko.AdYami[(int)lastFilled];
				CDB.CDB12Souko.AdYami[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdSuim[(int)firstEmpty] = CDB.CDB12Souko.AdSuim[(int)lastFilled];
				CDB.CDB12Souko.AdSuim[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdTinm[(int)firstEmpty] = CDB.CDB12Souko.AdTinm[(int)lastFilled];
				CDB.CDB12Souko.AdTinm[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdKyof[(int)firstEmpty] = CDB.CDB12Souko.AdKyof[(int)lastFilled];
				CDB.CDB12Souko.AdKyof[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdDoku[(int)firstEmpty] = CDB.CDB12Souko.AdDoku[(int)lastFilled];
				CDB.CDB12Souko.AdDoku[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdMahi[(int)firstEmpty] = CDB.CDB12Souko.AdMahi[(int)lastFilled];
				CDB.CDB12Souko.AdMahi[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdSeki[(int)firstEmpty] = CDB.CDB12Souko.AdSeki[(int)lastFilled];
				CDB.CDB12Souko.AdSeki[(int)lastFilled] = 0;
				CDB.CDB12Souko.AdSoku[(int)firstEmpty] = CDB.CDB12Souko.AdSoku[(int)lastFilled];
				CDB.CDB12Souko.AdSoku[(int)lastFilled] = 0;
				CDB.CDB12Souko.UseName[(int)firstEmpty] = CDB.CDB12Souko.UseName[(int)lastFilled];
				CDB.CDB12Souko.UseName[(int)lastFilled] = string.Empty;
				// CHK1–CHK4 are cleared at the old position but not copied to firstEmpty.
				CDB.CDB12Souko.CHK1[(int)lastFilled] = 0;
				CDB.CDB12Souko.CHK2[(int)lastFilled] = 0;
				CDB.CDB12Souko.CHK3[(int)lastFilled] = 0;
				CDB.CDB12Souko.CHK4[(int)lastFilled] = 0;
			}
		}
	
		// Ordering pass: each round rescans from slot 0 for the first adjacent pair with sID[idx]
		// > sID[idx + 1] and swaps only that pair. For example, sID 3,1,2,0 becomes 1,3,2,0 and
		// then 1,2,3,0. Next, 3 > 0 is found at idx 2, and since sItID[3] is 0 the loop ends.
		for (;;)
		{
			
			idx = 0;
			// Compares slot idx with idx + 1, so the scan goes no further than lastIndex - 1; with
			// no descending pair, idx finishes at lastIndex.
			while (idx <= lastIndex - 1)
			{
				if (CDB.CDB12Souko.sID[(int)idx] > CDB.CDB12Souko.sID[(int)(idx + 1)])
				{
					break;
				}
				idx += 1;
			}
			// After compaction the empty slots hold sID 0, so the first descent falls where the
			// last filled slot meets the first empty one. Reaching that boundary means the filled
			// prefix is in order.
			if (CDB.CDB12Souko.sItID[(int)idx] == 0)
			{
				break;
			}
			if (CDB.CDB12Souko.sItID[(int)(idx + 1)] == 0)
			{
				break;
			}
			// Ends the pass when the scan found no descending pair.
			if (idx >= lastIndex)
			{
				break;
			}
			// Exchanges the two records across every parallel array, with swap as the short
			// temporary and swapName for UseName.
			swap = CDB.CDB12Souko.sID[(int)idx];
			CDB.CDB12Souko.sID[(int)idx] = CDB.CDB12Souko.sID[(int)(idx + 1)];
			CDB.CDB12Souko.sID[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.sItID[(int)idx];
			CDB.CDB12Souko.sItID[(int)idx] = CDB.CDB12Souko.sItID[(int)(idx + 1)];
			CDB.CDB12Souko.sItID[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.sBunr[(int)idx];
			CDB.CDB12Souko.sBunr[(int)idx] = CDB.CDB12Souko.sBunr[(int)(idx + 1)];
			CDB.CDB12Souko.sBunr[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.Siki[(int)idx];
			CDB.CDB12Souko.Siki[(int)idx] = CDB.CDB12Souko.Siki[(int)(idx + 1)];
			CDB.CDB12Souko.Siki[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.SeiMax[(int)idx];
			CDB.CDB12Souko.SeiMax[(int)idx] = CDB.CDB12Souko.SeiMax[(int)(idx + 1)];
			CDB.CDB12Souko.SeiMax[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.SeiNow[(int)idx];
			CDB.CDB12Souko.SeiNow[(int)idx] = CDB.CDB12Souko.SeiNow[(int)(idx + 1)];
			CDB.CDB12Souko.SeiNow[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.Dageki[(int)idx];
			CDB.CDB12Souko.Dageki[(int)idx] = CDB.CDB12Souko.Dageki[(int)(idx + 1)];
			CDB.CDB12Souko.Dageki[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.Meityu[(int)idx];
			CDB.CDB12Souko.Meityu[(int)idx] = CDB.CDB12Souko.Meityu[(int)(idx + 1)];
			CDB.CDB12Souko.Meityu[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.Bougo[(int)idx];
			CDB.CDB12Souko.Bougo[(int)idx] = CDB.CDB12Souko.Bougo[(int)(idx + 1)];
			CDB.CDB12Souko.Bougo[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.Kaihi[(int)idx];
			CDB.CDB12Souko.Kaihi[(int)idx] = CDB.CDB12Souko.Kaihi[(int)(idx + 1)];
			CDB.CDB12Souko.Kaihi[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdPow[(int)idx];
			CDB.CDB12Souko.AdPow[(int)idx] = CDB.CDB12Souko.AdPow[(int)(idx + 1)];
			CDB.CDB12Souko.AdPow[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdDex[(int)idx];
			CDB.CDB12Souko.AdDex[(int)idx] = CDB.CDB12Souko.AdDex[(int)(idx + 1)];
			CDB.CDB12Souko.AdDex[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdQui[(int)idx];
			CDB.CDB12Souko.AdQui[(int)idx] = CDB.CDB12Souko.AdQui[(int)(idx + 1)];
			CDB.CDB12Souko.AdQui[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdDur[(int)idx];
			CDB.CDB12Souko.AdDur[(int)idx] = CDB.CDB12Souko.AdDur[(int)(idx + 1)];
			CDB.CDB12Souko.AdDur[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdVit[(int)idx];
			CDB.CDB12Souko.AdVit[(int)idx] = CDB.CDB12Souko.AdVit[(int)(idx + 1)];
			CDB.CDB12Souko.AdVit[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdInt[(int)idx];
			CDB.CDB12Souko.AdInt[(int)idx] = CDB.CDB12Souko.AdInt[(int)(idx + 1)];
			CDB.CDB12Souko.AdInt[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdMap[(int)idx];
			CDB.CDB12Souko.AdMap[(int)idx] = CDB.CDB12Souko.AdMap[(int)(idx + 1)];
			CDB.CDB12Souko.AdMap[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdFai[(int)idx];
			CDB.CDB12Souko.AdFai[(int)idx] = CDB.CDB12Souko.AdFai[(int)(idx + 1)];
			CDB.CDB12Souko.AdFai[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdSpp[(int)idx];
			CDB.CDB12Souko.AdSpp[(int)idx] = CDB.CDB12Souko.AdSpp[(int)(idx + 1)];
			CDB.CDB12Souko.AdSpp[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdMen[(int)idx];
			CDB.CDB12Souko.AdMen[(int)idx] = CDB.CDB12Souko.AdMen[(int)(idx + 1)];
			CDB.CDB12Souko.AdMen[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdLuc[(int)idx];
			CDB.CDB12Souko.AdLuc[(int)idx] = CDB.CDB12Souko.AdLuc[(int)(idx + 1)];
			CDB.CDB12Souko.AdLuc[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdMana[(int)idx];
			CDB.CDB12Souko.AdMana[(int)idx] = CDB.CDB12Souko.AdMana[(int)(idx + 1)];
			CDB.CDB12Souko.AdMana[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdHono[(int)idx];
			CDB.CDB12Souko.AdHono[(int)idx] = CDB.CDB12Souko.AdHono[(int)(idx + 1)];
			CDB.CDB12Souko.AdHono[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdKoor[(int)idx];
			CDB.CDB12Souko.AdKoor[(int)idx] = CDB.CDB12Souko.AdKoor[(int)(idx + 1)];
			CDB.CDB12Souko.AdKoor[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdKaze[(int)idx];
			CDB.CDB12Souko.AdKaze[(int)idx] = CDB.CDB12Souko.AdKaze[(int)(idx + 1)];
			CDB.CDB12Souko.AdKaze[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdKami[(int)idx];
			CDB.CDB12Souko.AdKami[(int)idx] = CDB.CDB12Souko.AdKami[(int)(idx + 1)];
			CDB.CDB12Souko.AdKami[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdDait[(int)idx];
			CDB.CDB12Souko.AdDait[(int)idx] = CDB.CDB12Souko.AdDait[(int)(idx + 1)];
			CDB.CDB12Souko.AdDait[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdSeik[(int)idx];
			CDB.CDB12Souko.AdSeik[(int)idx] = CDB.CDB12Souko.AdSeik[(int)(idx + 1)];
			CDB.CDB12Souko.AdSeik[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdYami[(int)idx];
			CDB.CDB12Souko.AdYami[(int)idx] = CDB.CDB12Souko.AdYami[(int)(idx + 1)];
			CDB.CDB12Souko.AdYami[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdSuim[(int)idx];
			CDB.CDB12Souko.AdSuim[(int)idx] = CDB.CDB12Souko.AdSuim[(int)(idx + 1)];
			CDB.CDB12Souko.AdSuim[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdTinm[(int)idx];
			CDB.CDB12Souko.AdTinm[(int)idx] = CDB.CDB12Souko.AdTinm[(int)(idx + 1)];
			CDB.CDB12Souko.AdTinm[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdKyof[(int)idx];
			CDB.CDB12Souko.AdKyof[(int)idx] = CDB.CDB12Souko.AdKyof[(int)(idx + 1)];
			CDB.CDB12Souko.AdKyof[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdDoku[(int)idx];
			CDB.CDB12Souko.AdDoku[(int)idx] = CDB.CDB12Souko.AdDoku[(int)(idx + 1)];
			CDB.CDB12Souko.AdDoku[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdMahi[(int)idx];
			CDB.CDB12Souko.AdMahi[(int)idx] = CDB.CDB12Souko.AdMahi[(int)(idx + 1)];
			CDB.CDB12Souko.AdMahi[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdSeki[(int)idx];
			CDB.CDB12Souko.AdSeki[(int)idx] = CDB.CDB12Souko.AdSeki[(int)(idx + 1)];
			CDB.CDB12Souko.AdSeki[(int)(idx + 1)] = swap;
			swap = CDB.CDB12Souko.AdSoku[(int)idx];
			CDB.CDB12Souko.AdSoku[(int)idx] = CDB.CDB12Souko.AdSoku[(int)(idx + 1)];
			CDB.CDB12Souko.AdSoku[(int)(idx + 1)] = swap;
			swapName = CDB.CDB12Souko.UseName[(int)idx];
			CDB.CDB12Souko.UseName[(int)idx] = CDB.CDB12Souko.UseName[(int)(idx + 1)];
			CDB.CDB12Souko.UseName[(int)(idx + 1)] = swapName;
			// The check flags are cleared at both positions rather than exchanged.
			CDB.CDB12Souko.CHK1[(int)idx] = 0;
			CDB.CDB12Souko.CHK1[(int)(idx + 1)] = 0;
			CDB.CDB12Souko.CHK2[(int)idx] = 0;
			CDB.CDB12Souko.CHK2[(int)(idx + 1)] = 0;
			CDB.CDB12Souko.CHK3[(int)idx] = 0;
			CDB.CDB12Souko.CHK3[(int)(idx + 1)] = 0;
			CDB.CDB12Souko.CHK4[(int)idx] = 0;
			CDB.CDB12Souko.CHK4[(int)(idx + 1)] = 0;
		}
		// Renumbering: swap now counts from 1 and gives the filled prefix sID 1, 2, 3… in slot
		// order, stopping at the first empty slot. With three filled slots they get 1, 2, 3, so
		// CDB12Insert's next ID is 4.
		swap = 1;
		idx = 0;
		while (idx <= lastIndex)
		{
			if (CDB.CDB12Souko.sItID[(int)idx] == 0)
			{
				break;
			}
			CDB.CDB12Souko.sID[(int)idx] = swap;
			swap += 1;
			idx += 1;
		}
	}

	/// <summary>
	/// Puts one entry into the first free storage slot and returns 0, or returns 1 with nothing
	/// changed when no slot is free. With wPcID other than 9999, the entry is copied from the held
	/// item whose ID is wPcID and whose Pos is wSjPs. With 9999, wSjPs is the catalogue item ID and
	/// a new entry is built from it.
	/// </summary>
	public static short CDB12Insert(short wPcID, short wSjPs)
	{
		short itemCount = (short)CDB.CDB02SyojiItem.ID.Length;
		short slotCount = (short)CDB.CDB12Souko.sID.Length;
		short newId = 0;
		short srcIndex = -1;
		short destIndex = -1;
		short itemId = -1;
		short seiKai = -1;
		short dbIndex = -1;
		// The held pair must exist. If nothing matches, srcIndex stays -1 and the reads through it
		// below throw IndexOutOfRangeException.
		if (wPcID != 9999)
		{
			for (short i = 0; i < itemCount; i += 1)
			{
				if (CDB.CDB02SyojiItem.ID[(int)i] == wPcID && CDB.CDB02SyojiItem.Pos[(int)i] == wSjPs)
				{
					srcIndex = i;
					break;
				}
			}
		}
		// Here a slot is free when its sID is 0. newId is the largest sID seen up to that first
		// free slot, and later slots are ignored. For example, sIDs 1,2,3,0 give destIndex 3 and
		// newId 4, and an all-zero table gives destIndex 0 and newId 1.
		for (short j = 0; j < slotCount; j += 1)
		{
			if (CDB.CDB12Souko.sID[(int)j] > newId)
			{
				newId = CDB.CDB12Souko.sID[(int)j];
			}
			if (CDB.CDB12Souko.sID[(int)j] == 0)
			{
				destIndex = j;
				break;
			}
		}
		newId += 1;
		// No slot has sID 0, so the table counts as full.
		if (destIndex == -1)
		{
			return 1;
		}
		// Slots from index 100 up are never filled even if the arrays are longer, so 100 used
		// slots count as full.
		if (destIndex >= 100)
		{
			return 1;
		}
		// Copy branch: every stat field and UseName come from the held item; CHK1–CHK4 are not
		// written.
		if (wPcID != 9999)
		{
			CDB.CDB12Souko.sID[(int)destIndex] = newId;
			CDB.CDB12Souko.sItID[(int)destIndex] = CDB.CDB02SyojiItem.ItemID[(int)srcIndex];
			CDB.CDB12Souko.Siki[(int)destIndex] = CDB.CDB02SyojiItem.Siki[(int)srcIndex];
			CDB.CDB12Souko.SeiMax[(int)destIndex] = CDB.CDB02SyojiItem.SeiMax[(int)srcIndex];
			CDB.CDB12Souko.SeiNow[(int)destIndex] = CDB.CDB02SyojiItem.SeiNow[(int)srcIndex];
			CDB.CDB12Souko.Dageki[(int)destIndex] = CDB.CDB02SyojiItem.Dageki[(int)srcIndex];
			CDB.CDB12Souko.Meityu[(int)destIndex] = CDB.CDB02SyojiItem.Meityu[(int)srcIndex];
			CDB.CDB12Souko.Bougo[(int)destIndex] = CDB.CDB02SyojiItem.Bougo[(int)srcIndex];
			CDB.CDB12Souko.Kaihi[(int)destIndex] = CDB.CDB02SyojiItem.Kaihi[(int)srcIndex];
			CDB.CDB12Souko.AdPow[(int)destIndex] = CDB.CDB02SyojiItem.AdPow[(int)srcIndex];
			CDB.CDB12Souko.AdDex[(int)destIndex] = CDB.CDB02SyojiItem.AdDex[(int)srcIndex];
			CDB.CDB12Souko.AdQui[(int)destIndex] = CDB.CDB02SyojiItem.AdQui[(int)srcIndex];
			CDB.CDB12Souko.AdDur[(int)destIndex] = CDB.CDB02SyojiItem.AdDur[(int)srcIndex];
			CDB.CDB12Souko.AdVit[(int)destIndex] = CDB.CDB02SyojiItem.AdVit[(int)srcIndex];
			CDB.CDB12Souko.AdInt[(int)destIndex] = CDB.CDB02SyojiItem.AdInt[(int)srcIndex];
			CDB.CDB12Souko.AdMap[(int)destIndex] = CDB.CDB02SyojiItem.AdMap[(int)srcIndex];
			CDB.CDB12Souko.AdFai[(int)destIndex] = CDB.CDB02SyojiItem.AdFai[(int)srcIndex];
			CDB.CDB12Souko.AdSpp[(int)destIndex] = CDB.CDB02SyojiItem.AdSpp[(int)srcIndex];
			CDB.CDB12Souko.AdMen[(int)destIndex] = CDB.CDB02SyojiItem.AdMen[(int)srcIndex];
			CDB.CDB12Souko.AdLuc[(int)destIndex] = CDB.CDB02SyojiItem.AdLuc[(int)srcIndex];
			CDB.CDB12Souko.AdMana[(int)destIndex] = CDB.CDB02SyojiItem.AdMana[(int)srcIndex];
			CDB.CDB12Souko.AdHono[(int)destIndex] = CDB.CDB02SyojiItem.AdHono[(int)srcIndex];
			CDB.CDB12Souko.AdKoor[(int)destIndex] = CDB.CDB02SyojiItem.AdKoor[(int)srcIndex];
			CDB.CDB12Souko.AdKaze[(int)destIndex] = CDB.CDB02SyojiItem.AdKaze[(int)srcIndex];
			CDB.CDB12Souko.AdKami[(int)destIndex] = CDB.CDB02SyojiItem.AdKami[(int)srcIndex];
			CDB.CDB12Souko.AdDait[(int)destIndex] = CDB.CDB02SyojiItem.AdDait[(int)srcIndex];
			CDB.CDB12Souko.AdSeik[(int)destIndex] = CDB.CDB02SyojiItem.AdSeik[(int)srcIndex];
			CDB.CDB12Souko.AdYami[(int)destIndex] = CDB.CDB02SyojiItem.AdYami[(int)srcIndex];
			CDB.CDB12Souko.AdSuim[(int)destIndex] = CDB.CDB02SyojiItem.AdSuim[(int)srcIndex];
			CDB.CDB12Souko.AdTinm[(int)destIndex] = CDB.CDB02SyojiItem.AdTinm[(int)srcIndex];
			CDB.CDB12Souko.AdKyof[(int)destIndex] = CDB.CDB02SyojiItem.AdKyof[(int)srcIndex];
			CDB.CDB12Souko.AdDoku[(int)destIndex] = CDB.CDB02SyojiItem.AdDoku[(int)srcIndex];
			CDB.CDB12Souko.AdMahi[(int)destIndex] = CDB.CDB02SyojiItem.AdMahi[(int)srcIndex];
			CDB.CDB12Souko.AdSeki[(int)destIndex] = CDB.CDB02SyojiItem.AdSeki[(int)srcIndex];
			CDB.CDB12Souko.AdSoku[(int)destIndex] = CDB.CDB02SyojiItem.AdSoku[(int)srcIndex];
			CDB.CDB12Souko.UseName[(int)destIndex] = CDB.CDB02SyojiItem.UseName[(int)srcIndex];
			// sBunr is looked up by ID range: 2000–2999 in UDB06Buki, 3000s in UDB07Bougu, 4000s
			// in UDB08Sozai, 5000s in UDB09Jumonsyo and 6000s in UDB10Item. An ID outside all five
			// leaves sBunr as the slot already held it. An ID missing from its table makes IndexOf
			// return -1, and the read at -1 throws.
			itemId = CDB.CDB02SyojiItem.ItemID[(int)srcIndex];
			if (itemId >= 2000 && itemId <= 2999)
			{
				dbIndex = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)itemId);
				CDB.CDB12Souko.sBunr[(int)destIndex] = (short)UDB.UDB06Buki.Bunrui[(int)dbIndex];
			}
			if (itemId >= 3000 && itemId <= 3999)
			{
				dbIndex = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)itemId);
				CDB.CDB12Souko.sBunr[(int)destIndex] = (short)UDB.UDB07Bougu.Bunrui[(int)dbIndex];
			}
			if (itemId >= 4000 && itemId <= 4999)
			{
				dbIndex = (short)Array.IndexOf<int>(UDB.UDB08Sozai.ID, (int)itemId);
				CDB.CDB12Souko.sBunr[(int)destIndex] = (short)UDB.UDB08Sozai.Bunrui[(int)dbIndex];
			}
			if (itemId >= 5000 && itemId <= 5999)
			{
				dbIndex = (short)Array.IndexOf<int>(UDB.UDB09Jumonsyo.ID, (int)itemId);
				CDB.CDB12Souko.sBunr[(int)destIndex] = (short)UDB.UDB09Jumonsyo.Bunrui[(int)dbIndex];
			}
			if (itemId >= 6000 && itemId <= 6999)
			{
				dbIndex = (short)Array.IndexOf<int>(UDB.UDB10Item.ID, (int)itemId);
				CDB.CDB12Souko.sBunr[(int)destIndex] = (short)UDB.UDB10Item.Bunrui[(int)dbIndex];
			}
			// CDB02DeleteKobetu receives the same pair only after every field has been read
			// through srcIndex.
			CDB02DeleteKobetu(wPcID, wSjPs);
			return 0;
		}
		// Reached only with wPcID 9999, since the copy branch has already returned.
		if (wPcID == 9999)
		{
			// Only the UDB06Buki and UDB07Bougu ranges read SeiKai; the other three ranges set
			// seiKai to 0. An ID outside 2000–6999 leaves seiKai at -1 and sBunr unchanged.
			itemId = wSjPs;
			if (itemId >= 2000 && itemId <= 2999)
			{
				dbIndex = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)itemId);
				seiKai = (short)UDB.UDB06Buki.SeiKai[(int)dbIndex];
				CDB.CDB12Souko.sBunr[(int)destIndex] = (short)UDB.UDB06Buki.Bunrui[(int)dbIndex];
			}
			if (itemId >= 3000 && itemId <= 3999)
			{
				dbIndex = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)itemId);
				seiKai = (short)UDB.UDB07Bougu.SeiKai[(int)dbIndex];
				CDB.CDB12Souko.sBunr[(int)destIndex] = (short)UDB.UDB07Bougu.Bunrui[(int)dbIndex];
			}
			if (itemId >= 4000 && itemId <= 4999)
			{
				dbIndex = (short)Array.IndexOf<int>(UDB.UDB08Sozai.ID, (int)itemId);
				seiKai = 0;
				CDB.CDB12Souko.sBunr[(int)destIndex] = (short)UDB.UDB08Sozai.Bunrui[(int)dbIndex];
			}
			if (itemId >= 5000 && itemId <= 5999)
			{
				dbIndex = (short)Array.IndexOf<int>(UDB.UDB09Jumonsyo.ID, (int)itemId);
				seiKai = 0;
				CDB.CDB12Souko.sBunr[(int)destIndex] = (short)UDB.UDB09Jumonsyo.Bunrui[(int)dbIndex];
			}
			if (itemId >= 6000 && itemId <= 6999)
			{
				dbIndex = (short)Array.IndexOf<int>(UDB.UDB10Item.ID, (int)itemId);
				seiKai = 0;
				CDB.CDB12Souko.sBunr[(int)destIndex] = (short)UDB.UDB10Item.Bunrui[(int)dbIndex];
			}
			CDB.CDB12Souko.sID[(int)destIndex] = newId;
			CDB.CDB12Souko.sItID[(int)destIndex] = itemId;
			// The new entry starts with Siki 1, SeiNow 0, every other stat at 0 and an empty
			// UseName.
			CDB.CDB12Souko.Siki[(int)destIndex] = 1;
			// SeiMax comes from CRan.CreRan with bounds 0 and seiKai, so for a 4000–6999 item both
			// bounds are 0.
			CDB.CDB12Souko.SeiMax[(int)destIndex] = CRan.CreRan(0, seiKai);
			CDB.CDB12Souko.SeiNow[(int)destIndex] = 0;
			CDB.CDB12Souko.Dageki[(int)destIndex] = 0;
			CDB.CDB12Souko.Meityu[(int)destIndex] = 0;
			CDB.CDB12Souko.Bougo[(int)destIndex] = 0;
			CDB.CDB12Souko.Kaihi[(int)destIndex] = 0;
			CDB.CDB12Souko.AdPow[(int)destIndex] = 0;
			CDB.CDB12Souko.AdDex[(int)destIndex] = 0;
			CDB.CDB12Souko.AdQui[(int)destIndex] = 0;
			CDB.CDB12Souko.AdDur[(int)destIndex] = 0;
			CDB.CDB12Souko.AdVit[(int)destIndex] = 0;
			CDB.CDB12Souko.AdInt[(int)destIndex] = 0;
			CDB.CDB12Souko.AdMap[(int)destIndex] = 0;
			CDB.CDB12Souko.AdFai[(int)destIndex] = 0;
			CDB.CDB12Souko.AdSpp[(int)destIndex] = 0;
			CDB.CDB12Souko.AdMen[(int)destIndex] = 0;
			CDB.CDB12Souko.AdLuc[(int)destIndex] = 0;
			CDB.CDB12Souko.AdMana[(int)destIndex] = 0;
			CDB.CDB12Souko.AdHono[(int)destIndex] = 0;
			CDB.CDB12Souko.AdKoor[(int)destIndex] = 0;
			CDB.CDB12Souko.AdKaze[(int)destIndex] = 0;
			CDB.CDB12Souko.AdKami[(int)destIndex] = 0;
			CDB.CDB12Souko.AdDait[(int)destIndex] = 0;
			CDB.CDB12Souko.AdSeik[(int)destIndex] = 0;
			CDB.CDB12Souko.AdYami[(int)destIndex] = 0;
			CDB.CDB12Souko.AdSuim[(int)destIndex] = 0;
			CDB.CDB12Souko.AdTinm[(int)destIndex] = 0;
			CDB.CDB12Souko.AdKyof[(int)destIndex] = 0;
			CDB.CDB12Souko.AdDoku[(int)destIndex] = 0;
			CDB.CDB12Souko.AdMahi[(int)destIndex] = 0;
			CDB.CDB12Souko.AdSeki[(int)destIndex] = 0;
			CDB.CDB12Souko.AdSoku[(int)destIndex] = 0;
			CDB.CDB12Souko.UseName[(int)destIndex] = string.Empty;
		}
		return 0;
	}
}
