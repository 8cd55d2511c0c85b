/*
 * Reorders the rows of the parallel arrays in CDB.CDB07Sinrai. A row is the values at one index
 * across SnID, PC01 to PC40 and CHK1 to CHK6. Rows whose SnID is nonzero end up packed at the
 * front in ascending SnID order, with zeroed rows behind them. The work runs in two phases that
 * share the compacted flag: first holes are filled by moving the last nonzero row into the first
 * zero slot, then the first out-of-order adjacent pair is swapped, over and over. CHK values never
 * travel with a row; the ones at a vacated or swapped position are set to 0 instead.
 */
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
	/// <summary>
	/// Works in place on the shared static arrays and returns nothing. Every PC and CHK array is
	/// indexed with positions taken from SnID's length, so each must be at least as long as SnID.
	/// </summary>
	public static void CDB07SortSect()
	{
		// Set to true once compaction finishes, and then reused as the condition of the sorting
		// loop. The first loop can only exit with it true, so the sort phase always starts.
		bool compacted = false;
		// Highest valid index. Both phases scan up to it, and the sort phase compares each index
		// with the one after it, up to lastIndex - 1 and lastIndex.
		short lastIndex = (short)(CDB.CDB07Sinrai.SnID.Length - 1);
		short i = 0;
		short firstEmpty = 0;
		short lastFilled = 0;
		short swapId = 0;
		float swapValue = 0f;
		short length = (short)CDB.CDB07Sinrai.SnID.Length;
		// Counts only entries with SnID of 1 or more. It is used solely for the early exit below.
		short filledCount = 0;
		for (short k = 0; k < length; k += 1)
		{
			if (CDB.CDB07Sinrai.SnID[(int)k] >= 1)
			{
				filledCount += 1;
			}
		}
		// When no entry is 1 or more, the method returns and leaves every array untouched.
		if (filledCount <= 0)
		{
			return;
		}
		// Each pass moves one row from the highest nonzero slot into the lowest zero slot, so the
		// number of holes below the last filled row drops by one each time. Example: SnID
		// [5,0,3,0,7] first becomes [5,7,3,0,0]. On the next pass lastFilled is 2 and firstEmpty
		// is 3, so the loop stops.
		while (!compacted)
		{
			i = lastIndex;
			lastFilled = 0;
			// Scans down from the end but stops before index 0. If nothing above index 0 is
			// nonzero, lastFilled stays 0, and the check below then always ends compaction.
			while (0 < i)
			{
				if (CDB.CDB07Sinrai.SnID[(int)i] != 0)
				{
					lastFilled = i;
					break;
				}
				i -= 1;
			}
			i = 0;
			// lastIndex + 1 means there is no zero slot at all. That value is never below
			// lastFilled, so a full array ends compaction at once.
			firstEmpty = (short)(lastIndex + 1);
			while (i <= lastIndex)
			{
				if (CDB.CDB07Sinrai.SnID[(int)i] == 0)
				{
					firstEmpty = i;
					break;
				}
				i += 1;
			}
			// A first hole at or beyond the last filled row means every nonzero row already sits
			// before every zero row.
			if (firstEmpty >= lastFilled)
			{
				compacted = true;
			}
			if (firstEmpty < lastFilled)
			{
				// Copies SnID and PC01 to PC40 from lastFilled into firstEmpty and zeroes the
				// source. The source then counts as empty on the next pass.
				CDB.CDB07Sinrai.SnID[(int)firstEmpty] = CDB.CDB07Sinrai.SnID[(int)lastFilled];
				CDB.CDB07Sinrai.SnID[(int)lastFilled] = 0;
				CDB.CDB07Sinrai.PC01[(int)firstEmpty] = CDB.CDB07Sinrai.PC01[(int)lastFilled];
				CDB.CDB07Sinrai.PC01[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC02[(int)firstEmpty] = CDB.CDB07Sinrai.PC02[(int)lastFilled];
				CDB.CDB07Sinrai.PC02[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC03[(int)firstEmpty] = CDB.CDB07Sinrai.PC03[(int)lastFilled];
				CDB.CDB07Sinrai.PC03[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC04[(int)firstEmpty] = CDB.CDB07Sinrai.PC04[(int)lastFilled];
				CDB.CDB07Sinrai.PC04[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC05[(int)firstEmpty] = CDB.CDB07Sinrai.PC05[(int)lastFilled];
				CDB.CDB07Sinrai.PC05[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC06[(int)firstEmpty] = CDB.CDB07Sinrai.PC06[(int)lastFilled];
				CDB.CDB07Sinrai.PC06[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC07[(int)firstEmpty] = CDB.CDB07Sinrai.PC07[(int)lastFilled];
				CDB.CDB07Sinrai.PC07[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC08[(int)firstEmpty] = CDB.CDB07Sinrai.PC08[(int)lastFilled];
				CDB.CDB07Sinrai.PC08[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC09[(int)firstEmpty] = CDB.CDB07Sinrai.PC09[(int)lastFilled];
				CDB.CDB07Sinrai.PC09[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC10[(int)firstEmpty] = CDB.CDB07Sinrai.PC10[(int)lastFilled];
				CDB.CDB07Sinrai.PC10[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC11[(int)firstEmpty] = CDB.CDB07Sinrai.PC11[(int)lastFilled];
				CDB.CDB07Sinrai.PC11[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC12[(int)firstEmpty] = CDB.CDB07Sinrai.PC12[(int)lastFilled];
				CDB.CDB07Sinrai.PC12[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC13[(int)firstEmpty] = CDB.CDB07Sinrai.PC13[(int)lastFilled];
				CDB.CDB07Sinrai.PC13[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC14[(int)firstEmpty] = CDB.CDB07Sinrai.PC14[(int)lastFilled];
				CDB.CDB07Sinrai.PC14[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC15[(int)firstEmpty] = CDB.CDB07Sinrai.PC15[(int)lastFilled];
				CDB.CDB07Sinrai.PC15[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC16[(int)firstEmpty] = CDB.CDB07Sinrai.PC16[(int)lastFilled];
				CDB.CDB07Sinrai.PC16[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC17[(int)firstEmpty] = CDB.CDB07Sinrai.PC17[(int)lastFilled];
				CDB.CDB07Sinrai.PC17[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC18[(int)firstEmpty] = CDB.CDB07Sinrai.PC18[(int)lastFilled];
				CDB.CDB07Sinrai.PC18[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC19[(int)firstEmpty] = CDB.CDB07Sinrai.PC19[(int)lastFilled];
				CDB.CDB07Sinrai.PC19[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC20[(int)firstEmpty] = CDB.CDB07Sinrai.PC20[(int)lastFilled];
				CDB.CDB07Sinrai.PC20[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC21[(int)firstEmpty] = CDB.CDB07Sinrai.PC21[(int)lastFilled];
				CDB.CDB07Sinrai.PC21[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC22[(int)firstEmpty] = CDB.CDB07Sinrai.PC22[(int)lastFilled];
				CDB.CDB07Sinrai.PC22[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC23[(int)firstEmpty] = CDB.CDB07Sinrai.PC23[(int)lastFilled];
				CDB.CDB07Sinrai.PC23[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC24[(int)firstEmpty] = CDB.CDB07Sinrai.PC24[(int)lastFilled];
				CDB.CDB07Sinrai.PC24[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC25[(int)firstEmpty] = CDB.CDB07Sinrai.PC25[(int)lastFilled];
				CDB.CDB07Sinrai.PC25[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC26[(int)firstEmpty] = CDB.CDB07Sinrai.PC26[(int)lastFilled];
				CDB.CDB07Sinrai.PC26[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC27[(int)firstEmpty] = CDB.CDB07Sinrai.PC27[(int)lastFilled];
				CDB.CDB07Sinrai.PC27[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC28[(int)firstEmpty] = CDB.CDB07Sinrai.PC28[(int)lastFilled];
				CDB.CDB07Sinrai.PC28[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC29[(int)firstEmpty] = CDB.CDB07Sinrai.PC29[(int)lastFilled];
				CDB.CDB07Sinrai.PC29[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC30[(int)firstEmpty] = CDB.CDB07Sinrai.PC30[(int)lastFilled];
				CDB.CDB07Sinrai.PC30[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC31[(int)firstEmpty] = CDB.CDB07Sinrai.PC31[(int)lastFilled];
				CDB.CDB07Sinrai.PC31[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC32[(int)firstEmpty] = CDB.CDB07Sinrai.PC32[(int)lastFilled];
				CDB.CDB07Sinrai.PC32[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC33[(int)firstEmpty] = CDB.CDB07Sinrai.PC33[(int)lastFilled];
				CDB.CDB07Sinrai.PC33[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC34[(int)firstEmpty] = CDB.CDB07Sinrai.PC34[(int)lastFilled];
				CDB.CDB07Sinrai.PC34[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC35[(int)firstEmpty] = CDB.CDB07Sinrai.PC35[(int)lastFilled];
				CDB.CDB07Sinrai.PC35[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC36[(int)firstEmpty] = CDB.CDB07Sinrai.PC36[(int)lastFilled];
				CDB.CDB07Sinrai.PC36[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC37[(int)firstEmpty] = CDB.CDB07Sinrai.PC37[(int)lastFilled];
				CDB.CDB07Sinrai.PC37[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC38[(int)firstEmpty] = CDB.CDB07Sinrai.PC38[(int)lastFilled];
				CDB.CDB07Sinrai.PC38[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC39[(int)firstEmpty] = CDB.CDB07Sinrai.PC39[(int)lastFilled];
				CDB.CDB07Sinrai.PC39[(int)lastFilled] = 0f;
				CDB.CDB07Sinrai.PC40[(int)firstEmpty] = CDB.CDB07Sinrai.PC40[(int)lastFilled];
				CDB.CDB07Sinrai.PC40[(int)lastFilled] = 0f;
				// CHK values are not copied to firstEmpty; only the vacated row's CHK entries are
				// cleared. Whatever CHK values firstEmpty held before stay in place.
				CDB.CDB07Sinrai.CHK1[(int)lastFilled] = 0;
				CDB.CDB07Sinrai.CHK2[(int)lastFilled] = 0;
				CDB.CDB07Sinrai.CHK3[(int)lastFilled] = 0;
				CDB.CDB07Sinrai.CHK4[(int)lastFilled] = 0;
				CDB.CDB07Sinrai.CHK5[(int)lastFilled] = 0;
				CDB.CDB07Sinrai.CHK6[(int)lastFilled] = 0;
			}
		}
		// Each iteration swaps the first adjacent pair in descending order, then rescans from
		// index 0. Example: [5,7,3,0,0] swaps at index 1 to give [5,3,7,0,0], then at index 0 to
		// give [3,5,7,0,0]. After that the first descent is 7 > 0, which ends the loop.
		while (compacted)
		{
			i = 0;
			// Stops at the first index whose SnID is greater than the next one. If there is none,
			// i ends at lastIndex.
			while (i <= lastIndex - 1)
			{
				if (CDB.CDB07Sinrai.SnID[(int)i] > CDB.CDB07Sinrai.SnID[(int)i + 1])
				{
					break;
				}
				i += 1;
			}
			// No descending pair anywhere means the whole array is already ascending, so sorting
			// is done.
			if ((int)i >= lastIndex)
			{
				compacted = false;
				break;
			}
			// A zero on the left of a descending pair means the scan has entered the trailing
			// empty slots. Those slots must not be reordered, so the loop ends.
			if (CDB.CDB07Sinrai.SnID[(int)i] == 0)
			{
				compacted = false;
				break;
			}
			// After compaction, the usual first descent in a sorted filled block is its last row
			// followed by a zero slot. This check ends the sort there, so that empty rows are not
			// swapped forward.
			if (CDB.CDB07Sinrai.SnID[(int)i + 1] == 0)
			{
				compacted = false;
				break;
			}
			// swapId holds SnID during the exchange, and swapValue is reused for each PC column.
			// Every column is swapped at the same i and i + 1, so the row stays aligned.
			swapId = CDB.CDB07Sinrai.SnID[(int)i];
			CDB.CDB07Sinrai.SnID[(int)i] = CDB.CDB07Sinrai.SnID[(int)i + 1];
			CDB.CDB07Sinrai.SnID[(int)i + 1] = swapId;
			swapValue = CDB.CDB07Sinrai.PC01[(int)i];
			CDB.CDB07Sinrai.PC01[(int)i] = CDB.CDB07Sinrai.PC01[(int)i + 1];
			CDB.CDB07Sinrai.PC01[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC02[(int)i];
			CDB.CDB07Sinrai.PC02[(int)i] = CDB.CDB07Sinrai.PC02[(int)i + 1];
			CDB.CDB07Sinrai.PC02[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC03[(int)i];
			CDB.CDB07Sinrai.PC03[(int)i] = CDB.CDB07Sinrai.PC03[(int)i + 1];
			CDB.CDB07Sinrai.PC03[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC04[(int)i];
			CDB.CDB07Sinrai.PC04[(int)i] = CDB.CDB07Sinrai.PC04[(int)i + 1];
			CDB.CDB07Sinrai.PC04[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC05[(int)i];
			CDB.CDB07Sinrai.PC05[(int)i] = CDB.CDB07Sinrai.PC05[(int)i + 1];
			CDB.CDB07Sinrai.PC05[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC06[(int)i];
			CDB.CDB07Sinrai.PC06[(int)i] = CDB.CDB07Sinrai.PC06[(int)i + 1];
			CDB.CDB07Sinrai.PC06[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC07[(int)i];
			CDB.CDB07Sinrai.PC07[(int)i] = CDB.CDB07Sinrai.PC07[(int)i + 1];
			CDB.CDB07Sinrai.PC07[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC08[(int)i];
			CDB.CDB07Sinrai.PC08[(int)i] = CDB.CDB07Sinrai.PC08[(int)i + 1];
			CDB.CDB07Sinrai.PC08[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC09[(int)i];
			CDB.CDB07Sinrai.PC09[(int)i] = CDB.CDB07Sinrai.PC09[(int)i + 1];
			CDB.CDB07Sinrai.PC09[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC10[(int)i];
			CDB.CDB07Sinrai.PC10[(int)i] = CDB.CDB07Sinrai.PC10[(int)i + 1];
			CDB.CDB07Sinrai.PC10[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC11[(int)i];
			CDB.CDB07Sinrai.PC11[(int)i] = CDB.CDB07Sinrai.PC11[(int)i + 1];
			CDB.CDB07Sinrai.PC11[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC12[(int)i];
			CDB.CDB07Sinrai.PC12[(int)i] = CDB.CDB07Sinrai.PC12[(int)i + 1];
			CDB.CDB07Sinrai.PC12[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC13[(int)i];
			CDB.CDB07Sinrai.PC13[(int)i] = CDB.CDB07Sinrai.PC13[(int)i + 1];
			CDB.CDB07Sinrai.PC13[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC14[(int)i];
			CDB.CDB07Sinrai.PC14[(int)i] = CDB.CDB07Sinrai.PC14[(int)i + 1];
			CDB.CDB07Sinrai.PC14[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC15[(int)i];
			CDB.CDB07Sinrai.PC15[(int)i] = CDB.CDB07Sinrai.PC15[(int)i + 1];
			CDB.CDB07Sinrai.PC15[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC16[(int)i];
			CDB.CDB07Sinrai.PC16[(int)i] = CDB.CDB07Sinrai.PC16[(int)i + 1];
			CDB.CDB07Sinrai.PC16[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC17[(int)i];
			CDB.CDB07Sinrai.PC17[(int)i] = CDB.CDB07Sinrai.PC17[(int)i + 1];
			CDB.CDB07Sinrai.PC17[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC18[(int)i];
			CDB.CDB07Sinrai.PC18[(int)i] = CDB.CDB07Sinrai.PC18[(int)i + 1];
			CDB.CDB07Sinrai.PC18[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC19[(int)i];
			CDB.CDB07Sinrai.PC19[(int)i] = CDB.CDB07Sinrai.PC19[(int)i + 1];
			CDB.CDB07Sinrai.PC19[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC20[(int)i];
			CDB.CDB07Sinrai.PC20[(int)i] = CDB.CDB07Sinrai.PC20[(int)i + 1];
			CDB.CDB07Sinrai.PC20[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC21[(int)i];
			CDB.CDB07Sinrai.PC21[(int)i] = CDB.CDB07Sinrai.PC21[(int)i + 1];
			CDB.CDB07Sinrai.PC21[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC22[(int)i];
			CDB.CDB07Sinrai.PC22[(int)i] = CDB.CDB07Sinrai.PC22[(int)i + 1];
			CDB.CDB07Sinrai.PC22[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC23[(int)i];
			CDB.CDB07Sinrai.PC23[(int)i] = CDB.CDB07Sinrai.PC23[(int)i + 1];
			CDB.CDB07Sinrai.PC23[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC24[(int)i];
			CDB.CDB07Sinrai.PC24[(int)i] = CDB.CDB07Sinrai.PC24[(int)i + 1];
			CDB.CDB07Sinrai.PC24[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC25[(int)i];
			CDB.CDB07Sinrai.PC25[(int)i] = CDB.CDB07Sinrai.PC25[(int)i + 1];
			CDB.CDB07Sinrai.PC25[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC26[(int)i];
			CDB.CDB07Sinrai.PC26[(int)i] = CDB.CDB07Sinrai.PC26[(int)i + 1];
			CDB.CDB07Sinrai.PC26[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC27[(int)i];
			CDB.CDB07Sinrai.PC27[(int)i] = CDB.CDB07Sinrai.PC27[(int)i + 1];
			CDB.CDB07Sinrai.PC27[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC28[(int)i];
			CDB.CDB07Sinrai.PC28[(int)i] = CDB.CDB07Sinrai.PC28[(int)i + 1];
			CDB.CDB07Sinrai.PC28[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC29[(int)i];
			CDB.CDB07Sinrai.PC29[(int)i] = CDB.CDB07Sinrai.PC29[(int)i + 1];
			CDB.CDB07Sinrai.PC29[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC30[(int)i];
			CDB.CDB07Sinrai.PC30[(int)i] = CDB.CDB07Sinrai.PC30[(int)i + 1];
			CDB.CDB07Sinrai.PC30[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC31[(int)i];
			CDB.CDB07Sinrai.PC31[(int)i] = CDB.CDB07Sinrai.PC31[(int)i + 1];
			CDB.CDB07Sinrai.PC31[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC32[(int)i];
			CDB.CDB07Sinrai.PC32[(int)i] = CDB.CDB07Sinrai.PC32[(int)i + 1];
			CDB.CDB07Sinrai.PC32[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC33[(int)i];
			CDB.CDB07Sinrai.PC33[(int)i] = CDB.CDB07Sinrai.PC33[(int)i + 1];
			CDB.CDB07Sinrai.PC33[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC34[(int)i];
			CDB.CDB07Sinrai.PC34[(int)i] = CDB.CDB07Sinrai.PC34[(int)i + 1];
			CDB.CDB07Sinrai.PC34[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC35[(int)i];
			CDB.CDB07Sinrai.PC35[(int)i] = CDB.CDB07Sinrai.PC35[(int)i + 1];
			CDB.CDB07Sinrai.PC35[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC36[(int)i];
			CDB.CDB07Sinrai.PC36[(int)i] = CDB.CDB07Sinrai.PC36[(int)i + 1];
			CDB.CDB07Sinrai.PC36[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC37[(int)i];
			CDB.CDB07Sinrai.PC37[(int)i] = CDB.CDB07Sinrai.PC37[(int)i + 1];
			CDB.CDB07Sinrai.PC37[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC38[(int)i];
			CDB.CDB07Sinrai.PC38[(int)i] = CDB.CDB07Sinrai.PC38[(int)i + 1];
			CDB.CDB07Sinrai.PC38[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC39[(int)i];
			CDB.CDB07Sinrai.PC39[(int)i] = CDB.CDB07Sinrai.PC39[(int)i + 1];
			CDB.CDB07Sinrai.PC39[(int)i + 1] = swapValue;
			swapValue = CDB.CDB07Sinrai.PC40[(int)i];
			CDB.CDB07Sinrai.PC40[(int)i] = CDB.CDB07Sinrai.PC40[(int)i + 1];
			CDB.CDB07Sinrai.PC40[(int)i + 1] = swapValue;
			// CHK entries at both swapped positions are zeroed rather than exchanged. Any row that
			// moves during the sort loses its CHK values.
			CDB.CDB07Sinrai.CHK1[(int)i] = 0;
			CDB.CDB07Sinrai.CHK1[(int)i + 1] = 0;
			CDB.CDB07Sinrai.CHK2[(int)i] = 0;
			CDB.CDB07Sinrai.CHK2[(int)i + 1] = 0;
			CDB.CDB07Sinrai.CHK3[(int)i] = 0;
			CDB.CDB07Sinrai.CHK3[(int)i + 1] = 0;
			CDB.CDB07Sinrai.CHK4[(int)i] = 0;
			CDB.CDB07Sinrai.CHK4[(int)i + 1] = 0;
			CDB.CDB07Sinrai.CHK5[(int)i] = 0;
			CDB.CDB07Sinrai.CHK5[(int)i + 1] = 0;
			CDB.CDB07Sinrai.CHK6[(int)i] = 0;
			CDB.CDB07Sinrai.CHK6[(int)i + 1] = 0;
		}
	}
}
