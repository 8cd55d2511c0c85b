/*
 * Keeps a fixed-size table of parties, stored as parallel arrays on CDB.CDB05Syozoku that share
 * one row index, where a PTID of 0 marks an empty row. CDB05SortSect moves used rows to the front
 * and then orders them by ascending PTID, carrying every column of a row along. CDB05PtDelete
 * empties one party's row in place and leaves the hole for CDB05SortSect to close. CDB05PcDelete
 * removes one character from the first party row that lists it, shifts later members up, drops the
 * party if it held only that character, and recomputes the party's PTSeikak. Both deletes can
 * reset SzkSW in CDB.CDB01PC from the sum of Jty01–Jty09, return 1 when such a sum is at least 1,
 * and clear CDB.CDB50ETC.SW[3] when it holds the removed party id.
 */
using System;
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
	/// <summary>
	/// Runs in two phases that share the compacted flag. Phase one fills holes from the top of the
	/// table. Phase two swaps adjacent rows until PTID ascends. Example: PTID [3,0,5,1] compacts to
	/// [3,1,5,0], and one swap then gives [1,3,5,0].
	/// </summary>
	public static void CDB05SortSect()
	{
		// True ends the compaction loop and starts the sort loop. False ends the sort loop.
		bool compacted = false;
		short lastIndex = (short)(CDB.CDB05Syozoku.PTID.Length - 1);
		short index = 0;
		short firstEmpty = 0;
		short lastUsed = 0;
		short swap = 0;
		short length = (short)CDB.CDB05Syozoku.PTID.Length;
		short usedCount = 0;
		// Counts rows whose PTID is at least 1. If there are none, the method returns without
		// touching any row.
		for (short i = 0; i < length; i += 1)
		{
			if (CDB.CDB05Syozoku.PTID[(int)i] >= 1)
			{
				usedCount += 1;
			}
		}
		if (usedCount <= 0)
		{
			return;
		}
		// Each pass moves the highest used row into the lowest empty row. In [3,0,5,1], lastUsed
		// is 3 and firstEmpty is 1, so row 3 moves to row 1. The next pass finds lastUsed 2 and
		// firstEmpty 3 and stops.
		while (!compacted)
		{
			index = lastIndex;
			lastUsed = 0;
			// Stops at index 1, so row 0 is never picked as lastUsed. If only row 0 is used,
			// lastUsed stays 0.
			while (index > 0)
			{
				if (CDB.CDB05Syozoku.PTID[(int)index] != 0)
				{
					lastUsed = index;
					break;
				}
				index -= 1;
			}
			index = 0;
			firstEmpty = lastIndex;
			// If no row is empty, firstEmpty stays at lastIndex, which is not below lastUsed, so
			// the loop ends.
			while (index <= lastIndex)
			{
				if (CDB.CDB05Syozoku.PTID[(int)index] == 0)
				{
					firstEmpty = index;
					break;
				}
				index += 1;
			}
			// Once no empty row sits below a used one, all used rows are contiguous from row 0.
			if (firstEmpty >= lastUsed)
			{
				compacted = true;
			}
			if (firstEmpty < lastUsed)
			{
				// Each column is copied and then cleared at the source, so lastUsed becomes empty
				// and the next pass finds a lower lastUsed. A new column needs the same pair of
				// lines here, in the swap block and in both delete methods.
				CDB.CDB05Syozoku.PTID[(int)firstEmpty] = CDB.CDB05Syozoku.PTID[(int)lastUsed];
				CDB.CDB05Syozoku.PTID[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PC01[(int)firstEmpty] = CDB.CDB05Syozoku.PC01[(int)lastUsed];
				CDB.CDB05Syozoku.PC01[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PC02[(int)firstEmpty] = CDB.CDB05Syozoku.PC02[(int)lastUsed];
				CDB.CDB05Syozoku.PC02[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PC03[(int)firstEmpty] = CDB.CDB05Syozoku.PC03[(int)lastUsed];
				CDB.CDB05Syozoku.PC03[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PC04[(int)firstEmpty] = CDB.CDB05Syozoku.PC04[(int)lastUsed];
				CDB.CDB05Syozoku.PC04[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PC05[(int)firstEmpty] = CDB.CDB05Syozoku.PC05[(int)lastUsed];
				CDB.CDB05Syozoku.PC05[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PC06[(int)firstEmpty] = CDB.CDB05Syozoku.PC06[(int)lastUsed];
				CDB.CDB05Syozoku.PC06[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PC01FB[(int)firstEmpty] = CDB.CDB05Syozoku.PC01FB[(int)lastUsed];
				CDB.CDB05Syozoku.PC01FB[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PC02FB[(int)firstEmpty] = CDB.CDB05Syozoku.PC02FB[(int)lastUsed];
				CDB.CDB05Syozoku.PC02FB[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PC03FB[(int)firstEmpty] = CDB.CDB05Syozoku.PC03FB[(int)lastUsed];
				CDB.CDB05Syozoku.PC03FB[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PC04FB[(int)firstEmpty] = CDB.CDB05Syozoku.PC04FB[(int)lastUsed];
				CDB.CDB05Syozoku.PC04FB[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PC05FB[(int)firstEmpty] = CDB.CDB05Syozoku.PC05FB[(int)lastUsed];
				CDB.CDB05Syozoku.PC05FB[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PC06FB[(int)firstEmpty] = CDB.CDB05Syozoku.PC06FB[(int)lastUsed];
				CDB.CDB05Syozoku.PC06FB[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PTSeikak[(int)firstEmpty] = CDB.CDB05Syozoku.PTSeikak[(int)lastUsed];
				CDB.CDB05Syozoku.PTSeikak[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.FloorID[(int)firstEmpty] = CDB.CDB05Syozoku.FloorID[(int)lastUsed];
				CDB.CDB05Syozoku.FloorID[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.FloorX[(int)firstEmpty] = CDB.CDB05Syozoku.FloorX[(int)lastUsed];
				CDB.CDB05Syozoku.FloorX[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.FloorY[(int)firstEmpty] = CDB.CDB05Syozoku.FloorY[(int)lastUsed];
				CDB.CDB05Syozoku.FloorY[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.FloorMk[(int)firstEmpty] = CDB.CDB05Syozoku.FloorMk[(int)lastUsed];
				CDB.CDB05Syozoku.FloorMk[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.Tanto1[(int)firstEmpty] = CDB.CDB05Syozoku.Tanto1[(int)lastUsed];
				CDB.CDB05Syozoku.Tanto1[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.Tanto2[(int)firstEmpty] = CDB.CDB05Syozoku.Tanto2[(int)lastUsed];
				CDB.CDB05Syozoku.Tanto2[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.PTName[(int)firstEmpty] = CDB.CDB05Syozoku.PTName[(int)lastUsed];
				// PTName is a string column, so its empty value is string.Empty rather than 0.
				CDB.CDB05Syozoku.PTName[(int)lastUsed] = string.Empty;
				CDB.CDB05Syozoku.MpTPc1[(int)firstEmpty] = CDB.CDB05Syozoku.MpTPc1[(int)lastUsed];
				CDB.CDB05Syozoku.MpTPc1[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.MpUse1[(int)firstEmpty] = CDB.CDB05Syozoku.MpUse1[(int)lastUsed];
				CDB.CDB05Syozoku.MpUse1[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.MpTPc2[(int)firstEmpty] = CDB.CDB05Syozoku.MpTPc2[(int)lastUsed];
				CDB.CDB05Syozoku.MpTPc2[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.MpUse2[(int)firstEmpty] = CDB.CDB05Syozoku.MpUse2[(int)lastUsed];
				CDB.CDB05Syozoku.MpUse2[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.MpTPc3[(int)firstEmpty] = CDB.CDB05Syozoku.MpTPc3[(int)lastUsed];
				CDB.CDB05Syozoku.MpTPc3[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.MpUse3[(int)firstEmpty] = CDB.CDB05Syozoku.MpUse3[(int)lastUsed];
				CDB.CDB05Syozoku.MpUse3[(int)lastUsed] = 0;
				// The CHK columns are only zeroed at the source row and are not copied, so the
				// destination row keeps its own CHK values.
				CDB.CDB05Syozoku.CHK1[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.CHK2[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.CHK3[(int)lastUsed] = 0;
				CDB.CDB05Syozoku.CHK4[(int)lastUsed] = 0;
			}
		}
		// Each pass swaps only the first adjacent pair that is out of ascending order, then
		// rescans from row 0. In [3,1,5,0] the pair at rows 0–1 swaps, and the next pass stops at
		// the 5 before the empty row.
		while (compacted)
		{
			// Stops at the first index whose PTID is greater than the next one.
			for (index = 0; index <= lastIndex - 1; index += 1)
			{
				if (CDB.CDB05Syozoku.PTID[(int)index] > CDB.CDB05Syozoku.PTID[index + 1])
				{
					break;
				}
			}
			// Compaction put the empty rows last, so a stop on a PTID of 0 means the scan has
			// reached the empty tail.
			if (CDB.CDB05Syozoku.PTID[(int)index] == 0)
			{
				compacted = false;
				break;
			}
			// A drop to 0 is the border between the last used row and the empty tail, so every
			// used row is already in ascending order.
			if (CDB.CDB05Syozoku.PTID[index + 1] == 0)
			{
				compacted = false;
				break;
			}
			if (index >= lastIndex)
			{
				compacted = false;
				break;
			}
			// Both rows are swapped column by column through the short temporary. PTName uses its
			// own string temporary below.
			swap = CDB.CDB05Syozoku.PTID[(int)index];
			CDB.CDB05Syozoku.PTID[(int)index] = CDB.CDB05Syozoku.PTID[index + 1];
			CDB.CDB05Syozoku.PTID[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PC01[(int)index];
			CDB.CDB05Syozoku.PC01[(int)index] = CDB.CDB05Syozoku.PC01[index + 1];
			CDB.CDB05Syozoku.PC01[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PC02[(int)index];
			CDB.CDB05Syozoku.PC02[(int)index] = CDB.CDB05Syozoku.PC02[index + 1];
			CDB.CDB05Syozoku.PC02[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PC03[(int)index];
			CDB.CDB05Syozoku.PC03[(int)index] = CDB.CDB05Syozoku.PC03[index + 1];
			CDB.CDB05Syozoku.PC03[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PC04[(int)index];
			CDB.CDB05Syozoku.PC04[(int)index] = CDB.CDB05Syozoku.PC04[index + 1];
			CDB.CDB05Syozoku.PC04[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PC05[(int)index];
			CDB.CDB05Syozoku.PC05[(int)index] = CDB.CDB05Syozoku.PC05[index + 1];
			CDB.CDB05Syozoku.PC05[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PC06[(int)index];
			CDB.CDB05Syozoku.PC06[(int)index] = CDB.CDB05Syozoku.PC06[index + 1];
			CDB.CDB05Syozoku.PC06[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PC01FB[(int)index];
			CDB.CDB05Syozoku.PC01FB[(int)index] = CDB.CDB05Syozoku.PC01FB[index + 1];
			CDB.CDB05Syozoku.PC01FB[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PC02FB[(int)index];
			CDB.CDB05Syozoku.PC02FB[(int)index] = CDB.CDB05Syozoku.PC02FB[index + 1];
			CDB.CDB05Syozoku.PC02FB[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PC03FB[(int)index];
			CDB.CDB05Syozoku.PC03FB[(int)index] = CDB.CDB05Syozoku.PC03FB[index + 1];
			CDB.CDB05Syozoku.PC03FB[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PC04FB[(int)index];
			CDB.CDB05Syozoku.PC04FB[(int)index] = CDB.CDB05Syozoku.PC04FB[index + 1];
			CDB.CDB05Syozoku.PC04FB[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PC05FB[(int)index];
			CDB.CDB05Syozoku.PC05FB[(int)index] = CDB.CDB05Syozoku.PC05FB[index + 1];
			CDB.CDB05Syozoku.PC05FB[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PC06FB[(int)index];
			CDB.CDB05Syozoku.PC06FB[(int)index] = CDB.CDB05Syozoku.PC06FB[index + 1];
			CDB.CDB05Syozoku.PC06FB[index + 1] = swap;
			swap = CDB.CDB05Syozoku.PTSeikak[(int)index];
			CDB.CDB05Syozoku.PTSeikak[(int)index] = CDB.CDB05Syozoku.PTSeikak[index + 1];
			CDB.CDB05Syozoku.PTSeikak[index + 1] = swap;
			swap = CDB.CDB05Syozoku.FloorID[(int)index];
			CDB.CDB05Syozoku.FloorID[(int)index] = CDB.CDB05Syozoku.FloorID[index + 1];
			CDB.CDB05Syozoku.FloorID[index + 1] = swap;
			swap = CDB.CDB05Syozoku.FloorX[(int)index];
			CDB.CDB05Syozoku.FloorX[(int)index] = CDB.CDB05Syozoku.FloorX[index + 1];
			CDB.CDB05Syozoku.FloorX[index + 1] = swap;
			swap = CDB.CDB05Syozoku.FloorY[(int)index];
			CDB.CDB05Syozoku.FloorY[(int)index] = CDB.CDB05Syozoku.FloorY[index + 1];
			CDB.CDB05Syozoku.FloorY[index + 1] = swap;
			swap = CDB.CDB05Syozoku.FloorMk[(int)index];
			CDB.CDB05Syozoku.FloorMk[(int)index] = CDB.CDB05Syozoku.FloorMk[index + 1];
			CDB.CDB05Syozoku.FloorMk[index + 1] = swap;
			swap = CDB.CDB05Syozoku.Tanto1[(int)index];
			CDB.CDB05Syozoku.Tanto1[(int)index] = CDB.CDB05Syozoku.Tanto1[index + 1];
			CDB.CDB05Syozoku.Tanto1[index + 1] = swap;
			swap = CDB.CDB05Syozoku.Tanto2[(int)index];
			CDB.CDB05Syozoku.Tanto2[(int)index] = CDB.CDB05Syozoku.Tanto2[index + 1];
			CDB.CDB05Syozoku.Tanto2[index + 1] = swap;
			string swapName = CDB.CDB05Syozoku.PTName[(int)index];
			CDB.CDB05Syozoku.PTName[(int)index] = CDB.CDB05Syozoku.PTName[index + 1];
			CDB.CDB05Syozoku.PTName[index + 1] = swapName;
			swap = CDB.CDB05Syozoku.MpTPc1[(int)index];
			CDB.CDB05Syozoku.MpTPc1[(int)index] = CDB.CDB05Syozoku.MpTPc1[index + 1];
			CDB.CDB05Syozoku.MpTPc1[index + 1] = swap;
			swap = CDB.CDB05Syozoku.MpTPc2[(int)index];
			CDB.CDB05Syozoku.MpTPc2[(int)index] = CDB.CDB05Syozoku.MpTPc2[index + 1];
			CDB.CDB05Syozoku.MpTPc2[index + 1] = swap;
			swap = CDB.CDB05Syozoku.MpTPc3[(int)index];
			CDB.CDB05Syozoku.MpTPc3[(int)index] = CDB.CDB05Syozoku.MpTPc3[index + 1];
			CDB.CDB05Syozoku.MpTPc3[index + 1] = swap;
			swap = CDB.CDB05Syozoku.MpUse1[(int)index];
			CDB.CDB05Syozoku.MpUse1[(int)index] = CDB.CDB05Syozoku.MpUse1[index + 1];
			CDB.CDB05Syozoku.MpUse1[index + 1] = swap;
			swap = CDB.CDB05Syozoku.MpUse2[(int)index];
			CDB.CDB05Syozoku.MpUse2[(int)index] = CDB.CDB05Syozoku.MpUse2[index + 1];
			CDB.CDB05Syozoku.MpUse2[index + 1] = swap;
			swap = CDB.CDB05Syozoku.MpUse3[(int)index];
			CDB.CDB05Syozoku.MpUse3[(int)index] = CDB.CDB05Syozoku.MpUse3[index + 1];
			CDB.CDB05Syozoku.MpUse3[index + 1] = swap;
			// The CHK flags of both swapped rows are reset to 0 rather than exchanged.
			CDB.CDB05Syozoku.CHK1[(int)index] = 0;
			CDB.CDB05Syozoku.CHK1[index + 1] = 0;
			CDB.CDB05Syozoku.CHK2[(int)index] = 0;
			CDB.CDB05Syozoku.CHK2[index + 1] = 0;
			CDB.CDB05Syozoku.CHK3[(int)index] = 0;
			CDB.CDB05Syozoku.CHK3[index + 1] = 0;
			CDB.CDB05Syozoku.CHK4[(int)index] = 0;
			CDB.CDB05Syozoku.CHK4[index + 1] = 0;
		}
	}

	/// <summary>
	/// Empties the row whose PTID equals PtID. When DelSW is 0, it also updates SzkSW for every
	/// member first. Returns 1 if any member's job sum is at least 1, and 0 otherwise, including
	/// when the party is not found.
	/// </summary>
	public static short CDB05PtDelete(short PtID, short DelSW)
	{
		// Array.IndexOf gives the first row with this PTID, or -1 when none matches, in which case
		// nothing changes and 0 is returned.
		short slot = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, PtID);
		short pcId = 0;
		short pcIndex = 0;
		short jobTotal = 0;
		short result = 0;
		if (slot == -1)
		{
			return result;
		}
		// Member records are updated only when DelSW is 0. Any other value just clears the row.
		if (DelSW == 0)
		{
			// Member 1 to 6 maps to PC01 to PC06. pcId is reassigned on each pass, so an empty
			// slot yields 0 and is skipped.
			for (short member = 1; member < 7; member += 1)
			{
				jobTotal = 0;
				if (member == 1)
				{
					pcId = CDB.CDB05Syozoku.PC01[(int)slot];
				}
				if (member == 2)
				{
					pcId = CDB.CDB05Syozoku.PC02[(int)slot];
				}
				if (member == 3)
				{
					pcId = CDB.CDB05Syozoku.PC03[(int)slot];
				}
				if (member == 4)
				{
					pcId = CDB.CDB05Syozoku.PC04[(int)slot];
				}
				if (member == 5)
				{
					pcId = CDB.CDB05Syozoku.PC05[(int)slot];
				}
				if (member == 6)
				{
					pcId = CDB.CDB05Syozoku.PC06[(int)slot];
				}
				if (pcId > 0)
				{
					pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
					// Adds Jty01–Jty09 of the character. Example: a single Jty of 2 gives a sum of
					// 2, so SzkSW becomes -1 and result becomes 1. A sum of 0 sets SzkSW to 0.
					jobTotal += CDB.CDB01PC.Jty01[(int)pcIndex];
					jobTotal += CDB.CDB01PC.Jty02[(int)pcIndex];
					jobTotal += CDB.CDB01PC.Jty03[(int)pcIndex];
					jobTotal += CDB.CDB01PC.Jty04[(int)pcIndex];
					jobTotal += CDB.CDB01PC.Jty05[(int)pcIndex];
					jobTotal += CDB.CDB01PC.Jty06[(int)pcIndex];
					jobTotal += CDB.CDB01PC.Jty07[(int)pcIndex];
					jobTotal += CDB.CDB01PC.Jty08[(int)pcIndex];
					jobTotal += CDB.CDB01PC.Jty09[(int)pcIndex];
					if (jobTotal == 0)
					{
						CDB.CDB01PC.SzkSW[(int)pcIndex] = 0;
					}
					if (jobTotal >= 1)
					{
						CDB.CDB01PC.SzkSW[(int)pcIndex] = -1;
					}
					if (jobTotal >= 1)
					{
						// Once set, result stays 1 for the remaining members.
						result = 1;
					}
				}
			}
		}
		// SW[3] is compared against party ids. It is reset to 0 when it matches the deleted party.
		if (CDB.CDB50ETC.SW[3] == PtID)
		{
			CDB.CDB50ETC.SW[3] = 0;
		}
		// The row is emptied in place and PTID 0 marks it as free. The row is not moved here.
		CDB.CDB05Syozoku.PTID[(int)slot] = 0;
		CDB.CDB05Syozoku.PC01[(int)slot] = 0;
		CDB.CDB05Syozoku.PC02[(int)slot] = 0;
		CDB.CDB05Syozoku.PC03[(int)slot] = 0;
		CDB.CDB05Syozoku.PC04[(int)slot] = 0;
		CDB.CDB05Syozoku.PC05[(int)slot] = 0;
		CDB.CDB05Syozoku.PC06[(int)slot] = 0;
		CDB.CDB05Syozoku.PC01FB[(int)slot] = 0;
		CDB.CDB05Syozoku.PC02FB[(int)slot] = 0;
		CDB.CDB05Syozoku.PC03FB[(int)slot] = 0;
		CDB.CDB05Syozoku.PC04FB[(int)slot] = 0;
		CDB.CDB05Syozoku.PC05FB[(int)slot] = 0;
		CDB.CDB05Syozoku.PC06FB[(int)slot] = 0;
		CDB.CDB05Syozoku.PTSeikak[(int)slot] = 0;
		// FloorID of an emptied row becomes -1 here. CDB05PcDelete uses 0 for the same case.
		CDB.CDB05Syozoku.FloorID[(int)slot] = -1;
		CDB.CDB05Syozoku.FloorX[(int)slot] = 0;
		CDB.CDB05Syozoku.FloorY[(int)slot] = 0;
		CDB.CDB05Syozoku.Tanto1[(int)slot] = 0;
		CDB.CDB05Syozoku.Tanto2[(int)slot] = 0;
		CDB.CDB05Syozoku.PTName[(int)slot] = string.Empty;
		CDB.CDB05Syozoku.MpTPc1[(int)slot] = 0;
		CDB.CDB05Syozoku.MpUse1[(int)slot] = 0;
		CDB.CDB05Syozoku.MpTPc2[(int)slot] = 0;
		CDB.CDB05Syozoku.MpUse2[(int)slot] = 0;
		CDB.CDB05Syozoku.MpTPc3[(int)slot] = 0;
		CDB.CDB05Syozoku.MpUse3[(int)slot] = 0;
		return result;
	}

	/// <summary>
	/// Removes PCID from party membership and from the Tanto and map slots. When the character is
	/// no longer in any party row, it updates SzkSW and recalculates the party's PTSeikak. Returns
	/// 1 only when that character's job sum is at least 1.
	/// </summary>
	public static short CDB05PcDelete(short PCID)
	{
		short lastIndex = (short)(CDB.CDB05Syozoku.PTID.Length - 1);
		short result = 0;
		short position = 0;
		short pcIndex = 0;
		// Holds the party that still contains remaining members after the removal. It stays -1
		// when PCID is in no party or its party was emptied, which skips every follow-up step.
		short partyId = -1;
		// tantoSlot and mapSlot record the number of the last Tanto or map slot cleared, for the
		// calls after the scan.
		short tantoSlot = 0;
		short mapSlot = 0;
		// Uses row <= lastIndex, so every row including the final one is scanned.
		for (short row = 0; row <= lastIndex; row += 1)
		{
			// Empty rows are skipped.
			if (CDB.CDB05Syozoku.PTID[(int)row] != 0)
			{
				// Later checks overwrite earlier ones, so if PCID fills several slots of one row,
				// position is the highest of them.
				if (CDB.CDB05Syozoku.PC01[(int)row] == PCID)
				{
					position = 1;
				}
				if (CDB.CDB05Syozoku.PC02[(int)row] == PCID)
				{
					position = 2;
				}
				if (CDB.CDB05Syozoku.PC03[(int)row] == PCID)
				{
					position = 3;
				}
				if (CDB.CDB05Syozoku.PC04[(int)row] == PCID)
				{
					position = 4;
				}
				if (CDB.CDB05Syozoku.PC05[(int)row] == PCID)
				{
					position = 5;
				}
				if (CDB.CDB05Syozoku.PC06[(int)row] == PCID)
				{
					position = 6;
				}
				// Tanto and map slots are cleared in every scanned row up to the matching row. The
				// slot variables are not reset between rows, so the last slot cleared wins.
				if (CDB.CDB05Syozoku.Tanto1[(int)row] == PCID)
				{
					CDB.CDB05Syozoku.Tanto1[(int)row] = 0;
					tantoSlot = 1;
				}
				if (CDB.CDB05Syozoku.Tanto2[(int)row] == PCID)
				{
					CDB.CDB05Syozoku.Tanto2[(int)row] = 0;
					tantoSlot = 2;
				}
				// Clearing a map slot clears its MpUse value as well.
				if (CDB.CDB05Syozoku.MpTPc1[(int)row] == PCID)
				{
					CDB.CDB05Syozoku.MpTPc1[(int)row] = 0;
					CDB.CDB05Syozoku.MpUse1[(int)row] = 0;
					mapSlot = 1;
				}
				if (CDB.CDB05Syozoku.MpTPc2[(int)row] == PCID)
				{
					CDB.CDB05Syozoku.MpTPc2[(int)row] = 0;
					CDB.CDB05Syozoku.MpUse2[(int)row] = 0;
					mapSlot = 2;
				}
				if (CDB.CDB05Syozoku.MpTPc3[(int)row] == PCID)
				{
					CDB.CDB05Syozoku.MpTPc3[(int)row] = 0;
					CDB.CDB05Syozoku.MpUse3[(int)row] = 0;
					mapSlot = 3;
				}
				if (position > 0)
				{
					partyId = CDB.CDB05Syozoku.PTID[(int)row];
				}
				// For positions 2–6, the following members and their FB values shift one place
				// left, and PC06/PC06FB become 0. Example: [7,8,9,0,0,0] with PCID 8 gives
				// [7,9,0,0,0,0]. Position 0 passes through every branch unchanged.
				if (position != 1)
				{
					if (position != 2)
					{
						if (position != 3)
						{
							if (position != 4)
							{
								if (position != 5)
								{
									if (position == 6)
									{
										CDB.CDB05Syozoku.PC06[(int)row] = 0;
										CDB.CDB05Syozoku.PC06FB[(int)row] = 0;
									}
								}
								else
								{
									CDB.CDB05Syozoku.PC05[(int)row] = CDB.CDB05Syozoku.PC06[(int)row];
									CDB.CDB05Syozoku.PC06[(int)row] = 0;
									CDB.CDB05Syozoku.PC05FB[(int)row] = CDB.CDB05Syozoku.PC06FB[(int)row];
									CDB.CDB05Syozoku.PC06FB[(int)row] = 0;
								}
							}
							else
							{
								CDB.CDB05Syozoku.PC04[(int)row] = CDB.CDB05Syozoku.PC05[(int)row];
								CDB.CDB05Syozoku.PC05[(int)row] = CDB.CDB05Syozoku.PC06[(int)row];
								CDB.CDB05Syozoku.PC06[(int)row] = 0;
								CDB.CDB05Syozoku.PC04FB[(int)row] = CDB.CDB05Syozoku.PC05FB[(int)row];
								CDB.CDB05Syozoku.PC05FB[(int)row] = CDB.CDB05Syozoku.PC06FB[(int)row];
								CDB.CDB05Syozoku.PC06FB[(int)row] = 0;
							}
						}
						else
						{
							CDB.CDB05Syozoku.PC03[(int)row] = CDB.CDB05Syozoku.PC04[(int)row];
							CDB.CDB05Syozoku.PC04[(int)row] = CDB.CDB05Syozoku.PC05[(int)row];
							CDB.CDB05Syozoku.PC05[(int)row] = CDB.CDB05Syozoku.PC06[(int)row];
							CDB.CDB05Syozoku.PC06[(int)row] = 0;
							CDB.CDB05Syozoku.PC03FB[(int)row] = CDB.CDB05Syozoku.PC04FB[(int)row];
							CDB.CDB05Syozoku.PC04FB[(int)row] = CDB.CDB05Syozoku.PC05FB[(int)row];
							CDB.CDB05Syozoku.PC05FB[(int)row] = CDB.CDB05Syozoku.PC06FB[(int)row];
							CDB.CDB05Syozoku.PC06FB[(int)row] = 0;
						}
					}
					else
					{
						CDB.CDB05Syozoku.PC02[(int)row] = CDB.CDB05Syozoku.PC03[(int)row];
						CDB.CDB05Syozoku.PC03[(int)row] = CDB.CDB05Syozoku.PC04[(int)row];
						CDB.CDB05Syozoku.PC04[(int)row] = CDB.CDB05Syozoku.PC05[(int)row];
						CDB.CDB05Syozoku.PC05[(int)row] = CDB.CDB05Syozoku.PC06[(int)row];
						CDB.CDB05Syozoku.PC06[(int)row] = 0;
						CDB.CDB05Syozoku.PC02FB[(int)row] = CDB.CDB05Syozoku.PC03FB[(int)row];
						CDB.CDB05Syozoku.PC03FB[(int)row] = CDB.CDB05Syozoku.PC04FB[(int)row];
						CDB.CDB05Syozoku.PC04FB[(int)row] = CDB.CDB05Syozoku.PC05FB[(int)row];
						CDB.CDB05Syozoku.PC05FB[(int)row] = CDB.CDB05Syozoku.PC06FB[(int)row];
						CDB.CDB05Syozoku.PC06FB[(int)row] = 0;
					}
				}
				else
				{
					// Position 1 with no second member means the party held only this character,
					// so the whole row is emptied.
					if (CDB.CDB05Syozoku.PC02[(int)row] == 0)
					{
						if (CDB.CDB05Syozoku.PTID[(int)row] == CDB.CDB50ETC.SW[3])
						{
							CDB.CDB50ETC.SW[3] = 0;
						}
						CDB.CDB05Syozoku.PTID[(int)row] = 0;
						CDB.CDB05Syozoku.PC01[(int)row] = 0;
						CDB.CDB05Syozoku.PC02[(int)row] = 0;
						CDB.CDB05Syozoku.PC03[(int)row] = 0;
						CDB.CDB05Syozoku.PC04[(int)row] = 0;
						CDB.CDB05Syozoku.PC05[(int)row] = 0;
						CDB.CDB05Syozoku.PC06[(int)row] = 0;
						CDB.CDB05Syozoku.PC01FB[(int)row] = 0;
						CDB.CDB05Syozoku.PC02FB[(int)row] = 0;
						CDB.CDB05Syozoku.PC03FB[(int)row] = 0;
						CDB.CDB05Syozoku.PC04FB[(int)row] = 0;
						CDB.CDB05Syozoku.PC05FB[(int)row] = 0;
						CDB.CDB05Syozoku.PC06FB[(int)row] = 0;
						CDB.CDB05Syozoku.PTSeikak[(int)row] = 0;
						// FloorID becomes 0 here, not -1 as in CDB05PtDelete.
						CDB.CDB05Syozoku.FloorID[(int)row] = 0;
						CDB.CDB05Syozoku.FloorX[(int)row] = 0;
						CDB.CDB05Syozoku.FloorY[(int)row] = 0;
						CDB.CDB05Syozoku.Tanto1[(int)row] = 0;
						CDB.CDB05Syozoku.Tanto2[(int)row] = 0;
						CDB.CDB05Syozoku.PTName[(int)row] = string.Empty;
						CDB.CDB05Syozoku.MpTPc1[(int)row] = 0;
						CDB.CDB05Syozoku.MpUse1[(int)row] = 0;
						CDB.CDB05Syozoku.MpTPc2[(int)row] = 0;
						CDB.CDB05Syozoku.MpUse2[(int)row] = 0;
						CDB.CDB05Syozoku.MpTPc3[(int)row] = 0;
						CDB.CDB05Syozoku.MpUse3[(int)row] = 0;
						// The party no longer exists, so the Tanto, map and PTSeikak updates below
						// must not run for it.
						partyId = -1;
					}
					// Runs after the block above, which sets PC02 to 0. Only one of the two
					// branches can run.
					if (CDB.CDB05Syozoku.PC02[(int)row] > 0)
					{
						CDB.CDB05Syozoku.PC01[(int)row] = CDB.CDB05Syozoku.PC02[(int)row];
						CDB.CDB05Syozoku.PC02[(int)row] = CDB.CDB05Syozoku.PC03[(int)row];
						CDB.CDB05Syozoku.PC03[(int)row] = CDB.CDB05Syozoku.PC04[(int)row];
						CDB.CDB05Syozoku.PC04[(int)row] = CDB.CDB05Syozoku.PC05[(int)row];
						CDB.CDB05Syozoku.PC05[(int)row] = CDB.CDB05Syozoku.PC06[(int)row];
						CDB.CDB05Syozoku.PC06[(int)row] = 0;
						// The new first member gets PC01FB 1 instead of inheriting PC02FB.
						CDB.CDB05Syozoku.PC01FB[(int)row] = 1;
						CDB.CDB05Syozoku.PC02FB[(int)row] = CDB.CDB05Syozoku.PC03FB[(int)row];
						CDB.CDB05Syozoku.PC03FB[(int)row] = CDB.CDB05Syozoku.PC04FB[(int)row];
						CDB.CDB05Syozoku.PC04FB[(int)row] = CDB.CDB05Syozoku.PC05FB[(int)row];
						CDB.CDB05Syozoku.PC05FB[(int)row] = CDB.CDB05Syozoku.PC06FB[(int)row];
						CDB.CDB05Syozoku.PC06FB[(int)row] = 0;
					}
				}
				// The scan ends at the first row where PCID was found, so only one party loses the
				// character.
				if (position > 0)
				{
					break;
				}
			}
		}
		// Uses the same job-sum rule as CDB05PtDelete. The pcIndex check skips the step when PCID
		// has no record.
		pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, PCID);
		if (pcIndex >= 0)
		{
			short jobTotal = 0;
			jobTotal += CDB.CDB01PC.Jty01[(int)pcIndex];
			jobTotal += CDB.CDB01PC.Jty02[(int)pcIndex];
			jobTotal += CDB.CDB01PC.Jty03[(int)pcIndex];
			jobTotal += CDB.CDB01PC.Jty04[(int)pcIndex];
			jobTotal += CDB.CDB01PC.Jty05[(int)pcIndex];
			jobTotal += CDB.CDB01PC.Jty06[(int)pcIndex];
			jobTotal += CDB.CDB01PC.Jty07[(int)pcIndex];
			jobTotal += CDB.CDB01PC.Jty08[(int)pcIndex];
			jobTotal += CDB.CDB01PC.Jty09[(int)pcIndex];
			if (jobTotal == 0)
			{
				CDB.CDB01PC.SzkSW[(int)pcIndex] = 0;
			}
			if (jobTotal >= 1)
			{
				CDB.CDB01PC.SzkSW[(int)pcIndex] = -1;
			}
			if (jobTotal >= 1)
			{
				result = 1;
			}
		}
		// Called only when the party survives and a Tanto slot was cleared, passing the slot
		// number 1 or 2.
		if (partyId > 0 && tantoSlot > 0)
		{
			CDB05TantoEnter(partyId, tantoSlot);
		}
		// Called only when the party survives and a map slot was cleared, passing the slot number
		// 1 to 3.
		if (partyId > 0 && mapSlot > 0)
		{
			CDB05MapTanUpdate(partyId, mapSlot);
		}
		// Looked up after the calls above. It is only used when partyId is positive.
		short partySlot = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
		if (partyId > 0)
		{
			// counts[k] counts members whose Seikak is k+1. Seikak must be 1 to 3, because that
			// value minus 1 indexes this three-element array.
			short[] counts = new short[3];
			// Member 0 starts from PC01, and members 1 to 5 replace it with PC02 to PC06.
			for (short member = 0; member < 6; member += 1)
			{
				short memberId = CDB.CDB05Syozoku.PC01[(int)partySlot];
				if (member == 1)
				{
					memberId = CDB.CDB05Syozoku.PC02[(int)partySlot];
				}
				if (member == 2)
				{
					memberId = CDB.CDB05Syozoku.PC03[(int)partySlot];
				}
				if (member == 3)
				{
					memberId = CDB.CDB05Syozoku.PC04[(int)partySlot];
				}
				if (member == 4)
				{
					memberId = CDB.CDB05Syozoku.PC05[(int)partySlot];
				}
				if (member == 5)
				{
					memberId = CDB.CDB05Syozoku.PC06[(int)partySlot];
				}
				if (memberId > 0)
				{
					short memberIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, memberId);
					short seikakIndex = (short)(CDB.CDB01PC.Seikak[(int)memberIndex] - 1);
					counts[(int)seikakIndex] += 1;
				}
			}
			// PTSeikak is 1 when counts[0] is nonzero and counts[2] is 0, 2 when both are 0, and 3
			// when only counts[2] is nonzero. It stays 4 when both are nonzero. counts[1] never
			// changes the result. Example: Seikak 1, 2, 3 gives counts [1,1,1], which gives 4.
			// Seikak 2, 2 gives counts [0,2,0], which gives 2.
			CDB.CDB05Syozoku.PTSeikak[(int)partySlot] = 4;
			if (counts[0] >= 1 && counts[2] == 0)
			{
				CDB.CDB05Syozoku.PTSeikak[(int)partySlot] = 1;
			}
			if (counts[0] == 0 && counts[2] == 0)
			{
				CDB.CDB05Syozoku.PTSeikak[(int)partySlot] = 2;
			}
			if (counts[0] == 0 && counts[2] >= 1)
			{
				CDB.CDB05Syozoku.PTSeikak[(int)partySlot] = 3;
			}
		}
		// result reflects only the removed character's job sum, not the other members of the
		// party.
		return result;
	}
}
