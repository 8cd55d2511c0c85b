/*
 * Packs the records stored across the parallel static arrays of CDB.CDB01PC toward index 0, then
 * orders the packed records by ascending ID, with ID 0 marking a free slot. The two phases share
 * the compacted flag. The first loop keeps moving the highest-indexed filled record into the
 * lowest free slot until no free slot sits below a filled one, and leaves compacted true, which
 * starts the second loop. That loop rescans from index 0 for the first adjacent pair out of order
 * and swaps the two records. Every move or swap writes all arrays at the same index, so a record's
 * fields stay together.
 */
using System;
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
	/// <summary>
	/// Works in place on the shared static arrays and returns nothing, so callers see the result
	/// only through CDB.CDB01PC. Example: IDs [0,1,2,3] compact to [3,1,2,0], because the last
	/// record fills the first hole, and the sort phase then turns that into [1,2,3,0].
	/// </summary>
	public static void CDB01SortSect()
	{
		// Set true by the compaction phase once it finishes; the sort loop below runs while it
		// stays true and clears it on each of its exits.
		bool compacted = false;
		// Highest valid slot index; both compaction scans and the sort scan are bounded by it.
		// Because indexes are held in short, this relies on the ID array having no more than 32767
		// slots.
		short lastIndex = (short)(CDB.CDB01PC.ID.Length - 1);
		short i = 0;
		// Lowest index whose ID is 0, found again on each compaction pass.
		short emptySlot = 0;
		// Highest index above 0 whose ID is nonzero, found again on each compaction pass.
		short lastFilled = 0;
		// Swap temporaries for the sort phase, one per element type: shortTemp for the short
		// arrays, intTemp for Lv, EP, GP and Kill, and nameTemp for Name.
		short shortTemp = 0;
		int intTemp = 0;
		string nameTemp = String.Empty;
		short length = (short)CDB.CDB01PC.ID.Length;
		// Counts only positive IDs. The compaction below treats any nonzero ID as filled, so an
		// array holding only zero and negative IDs returns early untouched.
		short usedCount = 0;
		for (short j = 0; j < length; j += 1)
		{
			if (CDB.CDB01PC.ID[(int)j] >= 1)
			{
				usedCount += 1;
			}
		}
		// With no positive ID nothing is moved or cleared, including the CHK fields.
		if (usedCount <= 0)
		{
			return;
		}
		// Each pass moves at most one record, so the loop runs once per hole that lies below a
		// filled slot, plus one final pass that only detects the end.
		while (!compacted)
		{
			i = lastIndex;
			lastFilled = 0;
			// The scan stops above index 0, so slot 0 is never picked as lastFilled. If no filled
			// slot is found, lastFilled stays 0.
			while (i > 0)
			{
				// Any nonzero value counts as filled here, negative IDs included.
				if (CDB.CDB01PC.ID[(int)i] != 0)
				{
					lastFilled = i;
					break;
				}
				i -= 1;
			}
			i = 0;
			emptySlot = lastIndex;
			// If no empty slot exists, emptySlot stays at lastIndex, which is never below
			// lastFilled, so the pass ends with no move.
			while (i <= lastIndex)
			{
				// The first free slot wins, so holes are filled from the front.
				if (CDB.CDB01PC.ID[(int)i] == 0)
				{
					emptySlot = i;
					break;
				}
				i += 1;
			}
			// When the first hole lies at or after the last filled slot, the filled slots form one
			// block starting at 0. Example: [3,1,2,0] gives emptySlot 3 and lastFilled 2, so
			// compaction ends.
			if (emptySlot >= lastFilled)
			{
				compacted = true;
			}
			// Moves the last record into the first hole and resets the source slot to 0 or
			// String.Empty, so the vacated slot reads as free. This does not keep record order:
			// [0,1,2,3] becomes [3,1,2,0], and the sort phase restores ascending IDs.
			if (emptySlot < lastFilled)
			{
				// Every array is copied at the same pair of indexes. If one is left out when a
				// field is added, that field stays behind with the wrong record.
				CDB.CDB01PC.ID[(int)emptySlot] = CDB.CDB01PC.ID[(int)lastFilled];
				CDB.CDB01PC.ID[(int)lastFilled] = 0;
				// Name is reset to String.Empty rather than null, so later readers of a free slot
				// get an empty name.
				CDB.CDB01PC.Name[(int)emptySlot] = CDB.CDB01PC.Name[(int)lastFilled];
				CDB.CDB01PC.Name[(int)lastFilled] = String.Empty;
				CDB.CDB01PC.Lv[(int)emptySlot] = CDB.CDB01PC.Lv[(int)lastFilled];
				CDB.CDB01PC.Lv[(int)lastFilled] = 0;
				CDB.CDB01PC.Seikak[(int)emptySlot] = CDB.CDB01PC.Seikak[(int)lastFilled];
				CDB.CDB01PC.Seikak[(int)lastFilled] = 0;
				CDB.CDB01PC.Age[(int)emptySlot] = CDB.CDB01PC.Age[(int)lastFilled];
				CDB.CDB01PC.Age[(int)lastFilled] = 0;
				CDB.CDB01PC.Day[(int)emptySlot] = CDB.CDB01PC.Day[(int)lastFilled];
				CDB.CDB01PC.Day[(int)lastFilled] = 0;
				CDB.CDB01PC.SzkCD[(int)emptySlot] = CDB.CDB01PC.SzkCD[(int)lastFilled];
				CDB.CDB01PC.SzkCD[(int)lastFilled] = 0;
				CDB.CDB01PC.ClsCD[(int)emptySlot] = CDB.CDB01PC.ClsCD[(int)lastFilled];
				CDB.CDB01PC.ClsCD[(int)lastFilled] = 0;
				CDB.CDB01PC.EP[(int)emptySlot] = CDB.CDB01PC.EP[(int)lastFilled];
				CDB.CDB01PC.EP[(int)lastFilled] = 0;
				CDB.CDB01PC.GP[(int)emptySlot] = CDB.CDB01PC.GP[(int)lastFilled];
				CDB.CDB01PC.GP[(int)lastFilled] = 0;
				CDB.CDB01PC.Pow[(int)emptySlot] = CDB.CDB01PC.Pow[(int)lastFilled];
				CDB.CDB01PC.Pow[(int)lastFilled] = 0;
				CDB.CDB01PC.Dex[(int)emptySlot] = CDB.CDB01PC.Dex[(int)lastFilled];
				CDB.CDB01PC.Dex[(int)lastFilled] = 0;
				CDB.CDB01PC.Qui[(int)emptySlot] = CDB.CDB01PC.Qui[(int)lastFilled];
				CDB.CDB01PC.Qui[(int)lastFilled] = 0;
				CDB.CDB01PC.Dur[(int)emptySlot] = CDB.CDB01PC.Dur[(int)lastFilled];
				CDB.CDB01PC.Dur[(int)lastFilled] = 0;
				CDB.CDB01PC.Vit[(int)emptySlot] = CDB.CDB01PC.Vit[(int)lastFilled];
				CDB.CDB01PC.Vit[(int)lastFilled] = 0;
				CDB.CDB01PC.Int[(int)emptySlot] = CDB.CDB01PC.Int[(int)lastFilled];
				CDB.CDB01PC.Int[(int)lastFilled] = 0;
				CDB.CDB01PC.Map[(int)emptySlot] = CDB.CDB01PC.Map[(int)lastFilled];
				CDB.CDB01PC.Map[(int)lastFilled] = 0;
				CDB.CDB01PC.Fai[(int)emptySlot] = CDB.CDB01PC.Fai[(int)lastFilled];
				CDB.CDB01PC.Fai[(int)lastFilled] = 0;
				CDB.CDB01PC.Spp[(int)emptySlot] = CDB.CDB01PC.Spp[(int)lastFilled];
				CDB.CDB01PC.Spp[(int)lastFilled] = 0;
				CDB.CDB01PC.Men[(int)emptySlot] = CDB.CDB01PC.Men[(int)lastFilled];
				CDB.CDB01PC.Men[(int)lastFilled] = 0;
				CDB.CDB01PC.Luc[(int)emptySlot] = CDB.CDB01PC.Luc[(int)lastFilled];
				CDB.CDB01PC.Luc[(int)lastFilled] = 0;
				CDB.CDB01PC.MaxHP[(int)emptySlot] = CDB.CDB01PC.MaxHP[(int)lastFilled];
				CDB.CDB01PC.MaxHP[(int)lastFilled] = 0;
				CDB.CDB01PC.NowHP[(int)emptySlot] = CDB.CDB01PC.NowHP[(int)lastFilled];
				CDB.CDB01PC.NowHP[(int)lastFilled] = 0;
				CDB.CDB01PC.MaxMP[(int)emptySlot] = CDB.CDB01PC.MaxMP[(int)lastFilled];
				CDB.CDB01PC.MaxMP[(int)lastFilled] = 0;
				CDB.CDB01PC.NowMP[(int)emptySlot] = CDB.CDB01PC.NowMP[(int)lastFilled];
				CDB.CDB01PC.NowMP[(int)lastFilled] = 0;
				CDB.CDB01PC.DePow[(int)emptySlot] = CDB.CDB01PC.DePow[(int)lastFilled];
				CDB.CDB01PC.DePow[(int)lastFilled] = 0;
				CDB.CDB01PC.DeDex[(int)emptySlot] = CDB.CDB01PC.DeDex[(int)lastFilled];
				CDB.CDB01PC.DeDex[(int)lastFilled] = 0;
				CDB.CDB01PC.DeQui[(int)emptySlot] = CDB.CDB01PC.DeQui[(int)lastFilled];
				CDB.CDB01PC.DeQui[(int)lastFilled] = 0;
				CDB.CDB01PC.DeDur[(int)emptySlot] = CDB.CDB01PC.DeDur[(int)lastFilled];
				CDB.CDB01PC.DeDur[(int)lastFilled] = 0;
				CDB.CDB01PC.DeVit[(int)emptySlot] = CDB.CDB01PC.DeVit[(int)lastFilled];
				CDB.CDB01PC.DeVit[(int)lastFilled] = 0;
				CDB.CDB01PC.DeInt[(int)emptySlot] = CDB.CDB01PC.DeInt[(int)lastFilled];
				CDB.CDB01PC.DeInt[(int)lastFilled] = 0;
				CDB.CDB01PC.DeMap[(int)emptySlot] = CDB.CDB01PC.DeMap[(int)lastFilled];
				CDB.CDB01PC.DeMap[(int)lastFilled] = 0;
				CDB.CDB01PC.DeFai[(int)emptySlot] = CDB.CDB01PC.DeFai[(int)lastFilled];
				CDB.CDB01PC.DeFai[(int)lastFilled] = 0;
				CDB.CDB01PC.DeSpp[(int)emptySlot] = CDB.CDB01PC.DeSpp[(int)lastFilled];
				CDB.CDB01PC.DeSpp[(int)lastFilled] = 0;
				CDB.CDB01PC.DeMen[(int)emptySlot] = CDB.CDB01PC.DeMen[(int)lastFilled];
				CDB.CDB01PC.DeMen[(int)lastFilled] = 0;
				CDB.CDB01PC.DeLuc[(int)emptySlot] = CDB.CDB01PC.DeLuc[(int)lastFilled];
				CDB.CDB01PC.DeLuc[(int)lastFilled] = 0;
				CDB.CDB01PC.SzkSW[(int)emptySlot] = CDB.CDB01PC.SzkSW[(int)lastFilled];
				CDB.CDB01PC.SzkSW[(int)lastFilled] = 0;
				CDB.CDB01PC.Kill[(int)emptySlot] = CDB.CDB01PC.Kill[(int)lastFilled];
				CDB.CDB01PC.Kill[(int)lastFilled] = 0;
				CDB.CDB01PC.Jty01[(int)emptySlot] = CDB.CDB01PC.Jty01[(int)lastFilled];
				CDB.CDB01PC.Jty01[(int)lastFilled] = 0;
				CDB.CDB01PC.Jty02[(int)emptySlot] = CDB.CDB01PC.Jty02[(int)lastFilled];
				CDB.CDB01PC.Jty02[(int)lastFilled] = 0;
				CDB.CDB01PC.Jty03[(int)emptySlot] = CDB.CDB01PC.Jty03[(int)lastFilled];
				CDB.CDB01PC.Jty03[(int)lastFilled] = 0;
				CDB.CDB01PC.Jty04[(int)emptySlot] = CDB.CDB01PC.Jty04[(int)lastFilled];
				CDB.CDB01PC.Jty04[(int)lastFilled] = 0;
				CDB.CDB01PC.Jty05[(int)emptySlot] = CDB.CDB01PC.Jty05[(int)lastFilled];
				CDB.CDB01PC.Jty05[(int)lastFilled] = 0;
				CDB.CDB01PC.Jty06[(int)emptySlot] = CDB.CDB01PC.Jty06[(int)lastFilled];
				CDB.CDB01PC.Jty06[(int)lastFilled] = 0;
				CDB.CDB01PC.Jty07[(int)emptySlot] = CDB.CDB01PC.Jty07[(int)lastFilled];
				CDB.CDB01PC.Jty07[(int)lastFilled] = 0;
				CDB.CDB01PC.Jty08[(int)emptySlot] = CDB.CDB01PC.Jty08[(int)lastFilled];
				CDB.CDB01PC.Jty08[(int)lastFilled] = 0;
				CDB.CDB01PC.Jty09[(int)emptySlot] = CDB.CDB01PC.Jty09[(int)lastFilled];
				CDB.CDB01PC.Jty09[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad01[(int)emptySlot] = CDB.CDB01PC.Jad01[(int)lastFilled];
				CDB.CDB01PC.Jad01[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad02[(int)emptySlot] = CDB.CDB01PC.Jad02[(int)lastFilled];
				CDB.CDB01PC.Jad02[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad03[(int)emptySlot] = CDB.CDB01PC.Jad03[(int)lastFilled];
				CDB.CDB01PC.Jad03[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad04[(int)emptySlot] = CDB.CDB01PC.Jad04[(int)lastFilled];
				CDB.CDB01PC.Jad04[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad05[(int)emptySlot] = CDB.CDB01PC.Jad05[(int)lastFilled];
				CDB.CDB01PC.Jad05[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad06[(int)emptySlot] = CDB.CDB01PC.Jad06[(int)lastFilled];
				CDB.CDB01PC.Jad06[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad07[(int)emptySlot] = CDB.CDB01PC.Jad07[(int)lastFilled];
				CDB.CDB01PC.Jad07[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad08[(int)emptySlot] = CDB.CDB01PC.Jad08[(int)lastFilled];
				CDB.CDB01PC.Jad08[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad09[(int)emptySlot] = CDB.CDB01PC.Jad09[(int)lastFilled];
				CDB.CDB01PC.Jad09[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad10[(int)emptySlot] = CDB.CDB01PC.Jad10[(int)lastFilled];
				CDB.CDB01PC.Jad10[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad11[(int)emptySlot] = CDB.CDB01PC.Jad11[(int)lastFilled];
				CDB.CDB01PC.Jad11[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad12[(int)emptySlot] = CDB.CDB01PC.Jad12[(int)lastFilled];
				CDB.CDB01PC.Jad12[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad13[(int)emptySlot] = CDB.CDB01PC.Jad13[(int)lastFilled];
				CDB.CDB01PC.Jad13[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad14[(int)emptySlot] = CDB.CDB01PC.Jad14[(int)lastFilled];
				CDB.CDB01PC.Jad14[(int)lastFilled] = 0;
				CDB.CDB01PC.Jad15[(int)emptySlot] = CDB.CDB01PC.Jad15[(int)lastFilled];
				CDB.CDB01PC.Jad15[(int)lastFilled] = 0;
				CDB.CDB01PC.DispNo[(int)emptySlot] = CDB.CDB01PC.DispNo[(int)lastFilled];
				CDB.CDB01PC.DispNo[(int)lastFilled] = 0;
				CDB.CDB01PC.TBTSW1[(int)emptySlot] = CDB.CDB01PC.TBTSW1[(int)lastFilled];
				CDB.CDB01PC.TBTSW1[(int)lastFilled] = 0;
				CDB.CDB01PC.TBTSW2[(int)emptySlot] = CDB.CDB01PC.TBTSW2[(int)lastFilled];
				CDB.CDB01PC.TBTSW2[(int)lastFilled] = 0;
				// CHK1 to CHK5 are only zeroed at the vacated slot; the values already at
				// emptySlot stay as they were.
				CDB.CDB01PC.CHK1[(int)lastFilled] = 0;
				CDB.CDB01PC.CHK2[(int)lastFilled] = 0;
				CDB.CDB01PC.CHK3[(int)lastFilled] = 0;
				CDB.CDB01PC.CHK4[(int)lastFilled] = 0;
				CDB.CDB01PC.CHK5[(int)lastFilled] = 0;
			}
		}
		// Each iteration performs at most one adjacent swap and then rescans from index 0. Since
		// every swap removes exactly one inversion, the loop ends after as many swaps as there are
		// out-of-order pairs.
		while (compacted)
		{
			i = 0;
			// Stops at the first descent, that is, the lowest i where ID[i] is greater than ID[i +
			// 1]. After compaction the free tail of zeros follows the positive IDs, so with at
			// least one free slot a descent always appears at that boundary if not earlier.
			while (i <= lastIndex - 1)
			{
				if (CDB.CDB01PC.ID[(int)i] > CDB.CDB01PC.ID[i + 1])
				{
					break;
				}
				i += 1;
			}
			// A descent that starts at a free slot means the records before it are already in
			// order. This also covers a scan that runs to the end with slot lastIndex free.
			if (CDB.CDB01PC.ID[(int)i] == 0)
			{
				compacted = false;
				break;
			}
			// This is the usual exit. The first descent is from the last record into the free
			// tail, so every record before it is ascending. Example: [1,2,3,0] stops at i = 2,
			// where 3 is greater than 0 and ID[3] is 0.
			if (CDB.CDB01PC.ID[i + 1] == 0)
			{
				compacted = false;
				break;
			}
			if (i >= lastIndex)
			{
				compacted = false;
				break;
			}
			// Swaps the pair across every array, using the temporary that matches each element
			// type. Example: [3,1,2,0] finds a descent at i = 0 and becomes [1,3,2,0]; the next
			// pass finds one at i = 1 and gives [1,2,3,0].
			shortTemp = CDB.CDB01PC.ID[(int)i];
			CDB.CDB01PC.ID[(int)i] = CDB.CDB01PC.ID[i + 1];
			CDB.CDB01PC.ID[i + 1] = shortTemp;
			// Name needs its own string temporary; a missed or mistyped temporary here would leave
			// one slot holding the other record's name.
			nameTemp = CDB.CDB01PC.Name[(int)i];
			CDB.CDB01PC.Name[(int)i] = CDB.CDB01PC.Name[i + 1];
			CDB.CDB01PC.Name[i + 1] = nameTemp;
			// Lv is swapped through intTemp because it is an int array, as are EP, GP and Kill
			// below.
			intTemp = CDB.CDB01PC.Lv[(int)i];
			CDB.CDB01PC.Lv[(int)i] = CDB.CDB01PC.Lv[i + 1];
			CDB.CDB01PC.Lv[i + 1] = intTemp;
			shortTemp = CDB.CDB01PC.Seikak[(int)i];
			CDB.CDB01PC.Seikak[(int)i] = CDB.CDB01PC.Seikak[i + 1];
			CDB.CDB01PC.Seikak[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Age[(int)i];
			CDB.CDB01PC.Age[(int)i] = CDB.CDB01PC.Age[i + 1];
			CDB.CDB01PC.Age[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Day[(int)i];
			CDB.CDB01PC.Day[(int)i] = CDB.CDB01PC.Day[i + 1];
			CDB.CDB01PC.Day[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.SzkCD[(int)i];
			CDB.CDB01PC.SzkCD[(int)i] = CDB.CDB01PC.SzkCD[i + 1];
			CDB.CDB01PC.SzkCD[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.ClsCD[(int)i];
			CDB.CDB01PC.ClsCD[(int)i] = CDB.CDB01PC.ClsCD[i + 1];
			CDB.CDB01PC.ClsCD[i + 1] = shortTemp;
			intTemp = CDB.CDB01PC.EP[(int)i];
			CDB.CDB01PC.EP[(int)i] = CDB.CDB01PC.EP[i + 1];
			CDB.CDB01PC.EP[i + 1] = intTemp;
			intTemp = CDB.CDB01PC.GP[(int)i];
			CDB.CDB01PC.GP[(int)i] = CDB.CDB01PC.GP[i + 1];
			CDB.CDB01PC.GP[i + 1] = intTemp;
			shortTemp = CDB.CDB01PC.Pow[(int)i];
			CDB.CDB01PC.Pow[(int)i] = CDB.CDB01PC.Pow[i + 1];
			CDB.CDB01PC.Pow[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Dex[(int)i];
			CDB.CDB01PC.Dex[(int)i] = CDB.CDB01PC.Dex[i + 1];
			CDB.CDB01PC.Dex[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Qui[(int)i];
			CDB.CDB01PC.Qui[(int)i] = CDB.CDB01PC.Qui[i + 1];
			CDB.CDB01PC.Qui[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Dur[(int)i];
			CDB.CDB01PC.Dur[(int)i] = CDB.CDB01PC.Dur[i + 1];
			CDB.CDB01PC.Dur[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Vit[(int)i];
			CDB.CDB01PC.Vit[(int)i] = CDB.CDB01PC.Vit[i + 1];
			CDB.CDB01PC.Vit[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Int[(int)i];
			CDB.CDB01PC.Int[(int)i] = CDB.CDB01PC.Int[i + 1];
			CDB.CDB01PC.Int[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Map[(int)i];
			CDB.CDB01PC.Map[(int)i] = CDB.CDB01PC.Map[i + 1];
			CDB.CDB01PC.Map[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Fai[(int)i];
			CDB.CDB01PC.Fai[(int)i] = CDB.CDB01PC.Fai[i + 1];
			CDB.CDB01PC.Fai[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Spp[(int)i];
			CDB.CDB01PC.Spp[(int)i] = CDB.CDB01PC.Spp[i + 1];
			CDB.CDB01PC.Spp[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Men[(int)i];
			CDB.CDB01PC.Men[(int)i] = CDB.CDB01PC.Men[i + 1];
			CDB.CDB01PC.Men[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Luc[(int)i];
			CDB.CDB01PC.Luc[(int)i] = CDB.CDB01PC.Luc[i + 1];
			CDB.CDB01PC.Luc[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.MaxHP[(int)i];
			CDB.CDB01PC.MaxHP[(int)i] = CDB.CDB01PC.MaxHP[i + 1];
			CDB.CDB01PC.MaxHP[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.NowHP[(int)i];
			CDB.CDB01PC.NowHP[(int)i] = CDB.CDB01PC.NowHP[i + 1];
			CDB.CDB01PC.NowHP[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.MaxMP[(int)i];
			CDB.CDB01PC.MaxMP[(int)i] = CDB.CDB01PC.MaxMP[i + 1];
			CDB.CDB01PC.MaxMP[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.NowMP[(int)i];
			CDB.CDB01PC.NowMP[(int)i] = CDB.CDB01PC.NowMP[i + 1];
			CDB.CDB01PC.NowMP[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.DePow[(int)i];
			CDB.CDB01PC.DePow[(int)i] = CDB.CDB01PC.DePow[i + 1];
			CDB.CDB01PC.DePow[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.DeDex[(int)i];
			CDB.CDB01PC.DeDex[(int)i] = CDB.CDB01PC.DeDex[i + 1];
			CDB.CDB01PC.DeDex[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.DeQui[(int)i];
			CDB.CDB01PC.DeQui[(int)i] = CDB.CDB01PC.DeQui[i + 1];
			CDB.CDB01PC.DeQui[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.DeDur[(int)i];
			CDB.CDB01PC.DeDur[(int)i] = CDB.CDB01PC.DeDur[i + 1];
			CDB.CDB01PC.DeDur[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.DeVit[(int)i];
			CDB.CDB01PC.DeVit[(int)i] = CDB.CDB01PC.DeVit[i + 1];
			CDB.CDB01PC.DeVit[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.DeInt[(int)i];
			CDB.CDB01PC.DeInt[(int)i] = CDB.CDB01PC.DeInt[i + 1];
			CDB.CDB01PC.DeInt[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.DeMap[(int)i];
			CDB.CDB01PC.DeMap[(int)i] = CDB.CDB01PC.DeMap[i + 1];
			CDB.CDB01PC.DeMap[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.DeFai[(int)i];
			CDB.CDB01PC.DeFai[(int)i] = CDB.CDB01PC.DeFai[i + 1];
			CDB.CDB01PC.DeFai[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.DeSpp[(int)i];
			CDB.CDB01PC.DeSpp[(int)i] = CDB.CDB01PC.DeSpp[i + 1];
			CDB.CDB01PC.DeSpp[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.DeMen[(int)i];
			CDB.CDB01PC.DeMen[(int)i] = CDB.CDB01PC.DeMen[i + 1];
			CDB.CDB01PC.DeMen[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.DeLuc[(int)i];
			CDB.CDB01PC.DeLuc[(int)i] = CDB.CDB01PC.DeLuc[i + 1];
			CDB.CDB01PC.DeLuc[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.SzkSW[(int)i];
			CDB.CDB01PC.SzkSW[(int)i] = CDB.CDB01PC.SzkSW[i + 1];
			CDB.CDB01PC.SzkSW[i + 1] = shortTemp;
			intTemp = CDB.CDB01PC.Kill[(int)i];
			CDB.CDB01PC.Kill[(int)i] = CDB.CDB01PC.Kill[i + 1];
			CDB.CDB01PC.Kill[i + 1] = intTemp;
			shortTemp = CDB.CDB01PC.Jty01[(int)i];
			CDB.CDB01PC.Jty01[(int)i] = CDB.CDB01PC.Jty01[i + 1];
			CDB.CDB01PC.Jty01[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jty02[(int)i];
			CDB.CDB01PC.Jty02[(int)i] = CDB.CDB01PC.Jty02[i + 1];
			CDB.CDB01PC.Jty02[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jty03[(int)i];
			CDB.CDB01PC.Jty03[(int)i] = CDB.CDB01PC.Jty03[i + 1];
			CDB.CDB01PC.Jty03[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jty04[(int)i];
			CDB.CDB01PC.Jty04[(int)i] = CDB.CDB01PC.Jty04[i + 1];
			CDB.CDB01PC.Jty04[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jty05[(int)i];
			CDB.CDB01PC.Jty05[(int)i] = CDB.CDB01PC.Jty05[i + 1];
			CDB.CDB01PC.Jty05[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jty06[(int)i];
			CDB.CDB01PC.Jty06[(int)i] = CDB.CDB01PC.Jty06[i + 1];
			CDB.CDB01PC.Jty06[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jty07[(int)i];
			CDB.CDB01PC.Jty07[(int)i] = CDB.CDB01PC.Jty07[i + 1];
			CDB.CDB01PC.Jty07[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jty08[(int)i];
			CDB.CDB01PC.Jty08[(int)i] = CDB.CDB01PC.Jty08[i + 1];
			CDB.CDB01PC.Jty08[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jty09[(int)i];
			CDB.CDB01PC.Jty09[(int)i] = CDB.CDB01PC.Jty09[i + 1];
			CDB.CDB01PC.Jty09[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad01[(int)i];
			CDB.CDB01PC.Jad01[(int)i] = CDB.CDB01PC.Jad01[i + 1];
			CDB.CDB01PC.Jad01[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad02[(int)i];
			CDB.CDB01PC.Jad02[(int)i] = CDB.CDB01PC.Jad02[i + 1];
			CDB.CDB01PC.Jad02[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad03[(int)i];
			CDB.CDB01PC.Jad03[(int)i] = CDB.CDB01PC.Jad03[i + 1];
			CDB.CDB01PC.Jad03[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad04[(int)i];
			CDB.CDB01PC.Jad04[(int)i] = CDB.CDB01PC.Jad04[i + 1];
			CDB.CDB01PC.Jad04[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad05[(int)i];
			CDB.CDB01PC.Jad05[(int)i] = CDB.CDB01PC.Jad05[i + 1];
			CDB.CDB01PC.Jad05[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad06[(int)i];
			CDB.CDB01PC.Jad06[(int)i] = CDB.CDB01PC.Jad06[i + 1];
			CDB.CDB01PC.Jad06[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad07[(int)i];
			CDB.CDB01PC.Jad07[(int)i] = CDB.CDB01PC.Jad07[i + 1];
			CDB.CDB01PC.Jad07[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad08[(int)i];
			CDB.CDB01PC.Jad08[(int)i] = CDB.CDB01PC.Jad08[i + 1];
			CDB.CDB01PC.Jad08[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad09[(int)i];
			CDB.CDB01PC.Jad09[(int)i] = CDB.CDB01PC.Jad09[i + 1];
			CDB.CDB01PC.Jad09[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad10[(int)i];
			CDB.CDB01PC.Jad10[(int)i] = CDB.CDB01PC.Jad10[i + 1];
			CDB.CDB01PC.Jad10[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad11[(int)i];
			CDB.CDB01PC.Jad11[(int)i] = CDB.CDB01PC.Jad11[i + 1];
			CDB.CDB01PC.Jad11[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad12[(int)i];
			CDB.CDB01PC.Jad12[(int)i] = CDB.CDB01PC.Jad12[i + 1];
			CDB.CDB01PC.Jad12[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad13[(int)i];
			CDB.CDB01PC.Jad13[(int)i] = CDB.CDB01PC.Jad13[i + 1];
			CDB.CDB01PC.Jad13[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad14[(int)i];
			CDB.CDB01PC.Jad14[(int)i] = CDB.CDB01PC.Jad14[i + 1];
			CDB.CDB01PC.Jad14[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.Jad15[(int)i];
			CDB.CDB01PC.Jad15[(int)i] = CDB.CDB01PC.Jad15[i + 1];
			CDB.CDB01PC.Jad15[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.TBTSW1[(int)i];
			CDB.CDB01PC.TBTSW1[(int)i] = CDB.CDB01PC.TBTSW1[i + 1];
			CDB.CDB01PC.TBTSW1[i + 1] = shortTemp;
			shortTemp = CDB.CDB01PC.TBTSW2[(int)i];
			CDB.CDB01PC.TBTSW2[(int)i] = CDB.CDB01PC.TBTSW2[i + 1];
			CDB.CDB01PC.TBTSW2[i + 1] = shortTemp;
			// DispNo is swapped with the rest, so a display number stays with its record and is
			// not tied to the slot position.
			shortTemp = CDB.CDB01PC.DispNo[(int)i];
			CDB.CDB01PC.DispNo[(int)i] = CDB.CDB01PC.DispNo[i + 1];
			CDB.CDB01PC.DispNo[i + 1] = shortTemp;
			// CHK1 to CHK5 are zeroed at both swapped slots rather than exchanged, so any record
			// moved by the sort loses these values.
			CDB.CDB01PC.CHK1[(int)i] = 0;
			CDB.CDB01PC.CHK1[i + 1] = 0;
			CDB.CDB01PC.CHK2[(int)i] = 0;
			CDB.CDB01PC.CHK2[i + 1] = 0;
			CDB.CDB01PC.CHK3[(int)i] = 0;
			CDB.CDB01PC.CHK3[i + 1] = 0;
			CDB.CDB01PC.CHK4[(int)i] = 0;
			CDB.CDB01PC.CHK4[i + 1] = 0;
			CDB.CDB01PC.CHK5[(int)i] = 0;
			CDB.CDB01PC.CHK5[i + 1] = 0;
		}
	}
}
