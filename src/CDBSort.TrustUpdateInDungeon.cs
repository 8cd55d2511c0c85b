/*
 * Lowers the pairwise values in the CDB07Sinrai table for every pair of members of one party.
 * CDB07UpdateDgn finds the party in CDB05Syozoku and walks its six member slots in two nested
 * loops. For each pair it reads both members' Seikak and SzkCD from CDB01PC and builds a limit.
 * The limit starts at 200, is lowered for certain Seikak pairings, is shifted by an entry of one
 * of the UDB01Szk Vs01 to Vs10 columns, and is then capped at 200. The method returns nothing; its
 * only effect is to lower cells in the shared static tables, never to raise them.
 */
using System;
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
	/// <summary>
	/// The party ID must appear in CDB05Syozoku.PTID, otherwise IndexOf returns -1 and the first
	/// member read throws IndexOutOfRangeException. Each member ID met must also appear in
	/// CDB01PC.ID, or the Seikak read throws. Both loops cover the same members, so each pair A,B
	/// is visited as (A,B) and as (B,A). Each visit clamps both cross cells, so afterwards each of
	/// the two cells is at most the smaller of the two directed limits.
	/// </summary>
	public static void CDB07UpdateDgn(short tPtID)
	{
		short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, tPtID);
		// Slots 0 to 5 map to the PC01 to PC06 columns of the party's row, and the if chain below
		// picks exactly one column per pass.
		for (short outerSlot = 0; outerSlot < 6; outerSlot += 1)
		{
			short pcId = 0;
			if (outerSlot == 0)
			{
				pcId = CDB.CDB05Syozoku.PC01[(int)partyIndex];
			}
			if (outerSlot == 1)
			{
				pcId = CDB.CDB05Syozoku.PC02[(int)partyIndex];
			}
			if (outerSlot == 2)
			{
				pcId = CDB.CDB05Syozoku.PC03[(int)partyIndex];
			}
			if (outerSlot == 3)
			{
				pcId = CDB.CDB05Syozoku.PC04[(int)partyIndex];
			}
			if (outerSlot == 4)
			{
				pcId = CDB.CDB05Syozoku.PC05[(int)partyIndex];
			}
			if (outerSlot == 5)
			{
				pcId = CDB.CDB05Syozoku.PC06[(int)partyIndex];
			}
			// A zero ID ends the member list, so slots after the first empty one are never read
			// and members must be packed from PC01 upward. Example: PC01=4, PC02=0, PC03=7
			// processes only member 4.
			if (pcId == 0)
			{
				break;
			}
			// sinraiIndex is this member's row in CDB07Sinrai and is used by the first switch
			// below. pcIndex is the member's row in CDB01PC, from which Seikak and SzkCD come.
			short sinraiIndex = (short)Array.IndexOf<short>(CDB.CDB07Sinrai.SnID, pcId);
			short pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
			// These two values belong to the outer member and stay fixed for the whole inner loop.
			short seikaku = CDB.CDB01PC.Seikak[(int)pcIndex];
			short szkCode = CDB.CDB01PC.SzkCD[(int)pcIndex];
			// The inner loop revisits every member of the same party, including the outer member
			// itself, and stops at the same zero slot.
			for (short innerSlot = 0; innerSlot < 6; innerSlot += 1)
			{
				short otherPcId = 0;
				if (innerSlot == 0)
				{
					otherPcId = CDB.CDB05Syozoku.PC01[(int)partyIndex];
				}
				if (innerSlot == 1)
				{
					otherPcId = CDB.CDB05Syozoku.PC02[(int)partyIndex];
				}
				if (innerSlot == 2)
				{
					otherPcId = CDB.CDB05Syozoku.PC03[(int)partyIndex];
				}
				if (innerSlot == 3)
				{
					otherPcId = CDB.CDB05Syozoku.PC04[(int)partyIndex];
				}
				if (innerSlot == 4)
				{
					otherPcId = CDB.CDB05Syozoku.PC05[(int)partyIndex];
				}
				if (innerSlot == 5)
				{
					otherPcId = CDB.CDB05Syozoku.PC06[(int)partyIndex];
				}
				if (otherPcId == 0)
				{
					break;
				}
				// These lookups mirror those for the outer member; otherSinraiIndex is used by the
				// second switch.
				short otherSinraiIndex = (short)Array.IndexOf<short>(CDB.CDB07Sinrai.SnID, otherPcId);
				short otherPcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, otherPcId);
				short otherSeikaku = CDB.CDB01PC.Seikak[(int)otherPcIndex];
				short otherSzkCode = CDB.CDB01PC.SzkCD[(int)otherPcIndex];
				// 200 is kept for any pair not listed below, which covers equal Seikak values and
				// any value outside 1 to 3.
				float trustLimit = 200f;
				// The Seikak table is symmetric. 1 with 2 and 2 with 3 give 170, and 1 with 3
				// gives 150, whichever member is outer.
				if (seikaku == 1 && otherSeikaku == 2)
				{
					trustLimit = 170f;
				}
				if (seikaku == 1 && otherSeikaku == 3)
				{
					trustLimit = 150f;
				}
				if (seikaku == 2 && otherSeikaku == 1)
				{
					trustLimit = 170f;
				}
				if (seikaku == 2 && otherSeikaku == 3)
				{
					trustLimit = 170f;
				}
				if (seikaku == 3 && otherSeikaku == 1)
				{
					trustLimit = 150f;
				}
				if (seikaku == 3 && otherSeikaku == 2)
				{
					trustLimit = 170f;
				}
				// A member paired with itself gets 999 here. The cap below brings that back to 200
				// unless the Vs adjustment is below -799.
				if (otherPcId == pcId)
				{
					trustLimit = 999f;
				}
				// This treats SzkCD as 1-based, so code 1 reads element 0 of each Vs array. The
				// array element comes from the outer member's code, while which Vs array is read
				// comes from the other member's code. Because of this, the limits for (A,B) and
				// (B,A) can differ.
				short szkIndex = (short)(szkCode - 1);
				// Each Vs array covers two consecutive SzkCD values (1 and 2 read Vs01, 3 and 4
				// read Vs02, up to 19 and 20 reading Vs10), and an entry of 25 leaves the limit
				// unchanged. Example: outer Seikak 1, other Seikak 3, otherSzkCode 7 and
				// Vs04[szkIndex]=40 give 150 + (40 - 25) = 165. Codes outside 1 to 20 add nothing.
				if (otherSzkCode == 1 || otherSzkCode == 2)
				{
					trustLimit += (float)(UDB.UDB01Szk.Vs01[(int)szkIndex] - 25);
				}
				if (otherSzkCode == 3 || otherSzkCode == 4)
				{
					trustLimit += (float)(UDB.UDB01Szk.Vs02[(int)szkIndex] - 25);
				}
				if (otherSzkCode == 5 || otherSzkCode == 6)
				{
					trustLimit += (float)(UDB.UDB01Szk.Vs03[(int)szkIndex] - 25);
				}
				if (otherSzkCode == 7 || otherSzkCode == 8)
				{
					trustLimit += (float)(UDB.UDB01Szk.Vs04[(int)szkIndex] - 25);
				}
				if (otherSzkCode == 9 || otherSzkCode == 10)
				{
					trustLimit += (float)(UDB.UDB01Szk.Vs05[(int)szkIndex] - 25);
				}
				if (otherSzkCode == 11 || otherSzkCode == 12)
				{
					trustLimit += (float)(UDB.UDB01Szk.Vs06[(int)szkIndex] - 25);
				}
				if (otherSzkCode == 13 || otherSzkCode == 14)
				{
					trustLimit += (float)(UDB.UDB01Szk.Vs07[(int)szkIndex] - 25);
				}
				if (otherSzkCode == 15 || otherSzkCode == 16)
				{
					trustLimit += (float)(UDB.UDB01Szk.Vs08[(int)szkIndex] - 25);
				}
				if (otherSzkCode == 17 || otherSzkCode == 18)
				{
					trustLimit += (float)(UDB.UDB01Szk.Vs09[(int)szkIndex] - 25);
				}
				if (otherSzkCode == 19 || otherSzkCode == 20)
				{
					trustLimit += (float)(UDB.UDB01Szk.Vs10[(int)szkIndex] - 25);
				}
				// The cap comes after the adjustment, so no entry can push a limit over 200. There
				// is no lower bound, so a small Vs entry can drive the limit well below 150, even
				// below zero.
				if (trustLimit >= 200f)
				{
					trustLimit = 200f;
				}
				// This clamps the outer member's row in the column named by the other member's ID.
				// IDs outside 1 to 40 match no case and leave the table unchanged.
				switch (otherPcId)
				{
				case 1:
					// A cell is only lowered to trustLimit and never raised. Example: with a limit
					// of 165, a cell of 180 becomes 165, while a cell of 120 stays 120.
					if (CDB.CDB07Sinrai.PC01[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC01[sinraiIndex] = trustLimit;
					}
					break;
				case 2:
					if (CDB.CDB07Sinrai.PC02[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC02[sinraiIndex] = trustLimit;
					}
					break;
				case 3:
					if (CDB.CDB07Sinrai.PC03[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC03[sinraiIndex] = trustLimit;
					}
					break;
				case 4:
					if (CDB.CDB07Sinrai.PC04[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC04[sinraiIndex] = trustLimit;
					}
					break;
				case 5:
					if (CDB.CDB07Sinrai.PC05[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC05[sinraiIndex] = trustLimit;
					}
					break;
				case 6:
					if (CDB.CDB07Sinrai.PC06[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC06[sinraiIndex] = trustLimit;
					}
					break;
				case 7:
					if (CDB.CDB07Sinrai.PC07[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC07[sinraiIndex] = trustLimit;
					}
					break;
				case 8:
					if (CDB.CDB07Sinrai.PC08[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC08[sinraiIndex] = trustLimit;
					}
					break;
				case 9:
					if (CDB.CDB07Sinrai.PC09[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC09[sinraiIndex] = trustLimit;
					}
					break;
				case 10:
					if (CDB.CDB07Sinrai.PC10[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC10[sinraiIndex] = trustLimit;
					}
					break;
				case 11:
					if (CDB.CDB07Sinrai.PC11[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC11[sinraiIndex] = trustLimit;
					}
					break;
				case 12:
					if (CDB.CDB07Sinrai.PC12[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC12[sinraiIndex] = trustLimit;
					}
					break;
				case 13:
					if (CDB.CDB07Sinrai.PC13[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC13[sinraiIndex] = trustLimit;
					}
					break;
				case 14:
					if (CDB.CDB07Sinrai.PC14[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC14[sinraiIndex] = trustLimit;
					}
					break;
				case 15:
					if (CDB.CDB07Sinrai.PC15[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC15[sinraiIndex] = trustLimit;
					}
					break;
				case 16:
					if (CDB.CDB07Sinrai.PC16[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC16[sinraiIndex] = trustLimit;
					}
					break;
				case 17:
					if (CDB.CDB07Sinrai.PC17[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC17[sinraiIndex] = trustLimit;
					}
					break;
				case 18:
					if (CDB.CDB07Sinrai.PC18[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC18[sinraiIndex] = trustLimit;
					}
					break;
				case 19:
					if (CDB.CDB07Sinrai.PC19[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC19[sinraiIndex] = trustLimit;
					}
					break;
				case 20:
					if (CDB.CDB07Sinrai.PC20[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC20[sinraiIndex] = trustLimit;
					}
					break;
				case 21:
					if (CDB.CDB07Sinrai.PC21[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC21[sinraiIndex] = trustLimit;
					}
					break;
				case 22:
					if (CDB.CDB07Sinrai.PC22[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC22[sinraiIndex] = trustLimit;
					}
					break;
				case 23:
					if (CDB.CDB07Sinrai.PC23[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC23[sinraiIndex] = trustLimit;
					}
					break;
				case 24:
					if (CDB.CDB07Sinrai.PC24[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC24[sinraiIndex] = trustLimit;
					}
					break;
				case 25:
					if (CDB.CDB07Sinrai.PC25[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC25[sinraiIndex] = trustLimit;
					}
					break;
				case 26:
					if (CDB.CDB07Sinrai.PC26[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC26[sinraiIndex] = trustLimit;
					}
					break;
				case 27:
					if (CDB.CDB07Sinrai.PC27[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC27[sinraiIndex] = trustLimit;
					}
					break;
				case 28:
					if (CDB.CDB07Sinrai.PC28[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC28[sinraiIndex] = trustLimit;
					}
					break;
				case 29:
					if (CDB.CDB07Sinrai.PC29[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC29[sinraiIndex] = trustLimit;
					}
					break;
				case 30:
					if (CDB.CDB07Sinrai.PC30[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC30[sinraiIndex] = trustLimit;
					}
					break;
				case 31:
					if (CDB.CDB07Sinrai.PC31[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC31[sinraiIndex] = trustLimit;
					}
					break;
				case 32:
					if (CDB.CDB07Sinrai.PC32[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC32[sinraiIndex] = trustLimit;
					}
					break;
				case 33:
					if (CDB.CDB07Sinrai.PC33[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC33[sinraiIndex] = trustLimit;
					}
					break;
				case 34:
					if (CDB.CDB07Sinrai.PC34[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC34[sinraiIndex] = trustLimit;
					}
					break;
				case 35:
					if (CDB.CDB07Sinrai.PC35[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC35[sinraiIndex] = trustLimit;
					}
					break;
				case 36:
					if (CDB.CDB07Sinrai.PC36[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC36[sinraiIndex] = trustLimit;
					}
					break;
				case 37:
					if (CDB.CDB07Sinrai.PC37[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC37[sinraiIndex] = trustLimit;
					}
					break;
				case 38:
					if (CDB.CDB07Sinrai.PC38[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC38[sinraiIndex] = trustLimit;
					}
					break;
				case 39:
					if (CDB.CDB07Sinrai.PC39[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC39[sinraiIndex] = trustLimit;
					}
					break;
				case 40:
					if (CDB.CDB07Sinrai.PC40[sinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC40[sinraiIndex] = trustLimit;
					}
					break;
				}
				// This is the mirror step: it clamps the other member's row in the column named by
				// the outer member's ID with the same limit, so one visit caps both directions of
				// the pair. Outer IDs outside 1 to 40 skip it.
				switch (pcId)
				{
				case 1:
					if (CDB.CDB07Sinrai.PC01[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC01[otherSinraiIndex] = trustLimit;
					}
					break;
				case 2:
					if (CDB.CDB07Sinrai.PC02[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC02[otherSinraiIndex] = trustLimit;
					}
					break;
				case 3:
					if (CDB.CDB07Sinrai.PC03[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC03[otherSinraiIndex] = trustLimit;
					}
					break;
				case 4:
					if (CDB.CDB07Sinrai.PC04[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC04[otherSinraiIndex] = trustLimit;
					}
					break;
				case 5:
					if (CDB.CDB07Sinrai.PC05[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC05[otherSinraiIndex] = trustLimit;
					}
					break;
				case 6:
					if (CDB.CDB07Sinrai.PC06[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC06[otherSinraiIndex] = trustLimit;
					}
					break;
				case 7:
					if (CDB.CDB07Sinrai.PC07[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC07[otherSinraiIndex] = trustLimit;
					}
					break;
				case 8:
					if (CDB.CDB07Sinrai.PC08[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC08[otherSinraiIndex] = trustLimit;
					}
					break;
				case 9:
					if (CDB.CDB07Sinrai.PC09[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC09[otherSinraiIndex] = trustLimit;
					}
					break;
				case 10:
					if (CDB.CDB07Sinrai.PC10[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC10[otherSinraiIndex] = trustLimit;
					}
					break;
				case 11:
					if (CDB.CDB07Sinrai.PC11[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC11[otherSinraiIndex] = trustLimit;
					}
					break;
				case 12:
					if (CDB.CDB07Sinrai.PC12[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC12[otherSinraiIndex] = trustLimit;
					}
					break;
				case 13:
					if (CDB.CDB07Sinrai.PC13[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC13[otherSinraiIndex] = trustLimit;
					}
					break;
				case 14:
					if (CDB.CDB07Sinrai.PC14[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC14[otherSinraiIndex] = trustLimit;
					}
					break;
				case 15:
					if (CDB.CDB07Sinrai.PC15[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC15[otherSinraiIndex] = trustLimit;
					}
					break;
				case 16:
					if (CDB.CDB07Sinrai.PC16[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC16[otherSinraiIndex] = trustLimit;
					}
					break;
				case 17:
					if (CDB.CDB07Sinrai.PC17[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC17[otherSinraiIndex] = trustLimit;
					}
					break;
				case 18:
					if (CDB.CDB07Sinrai.PC18[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC18[otherSinraiIndex] = trustLimit;
					}
					break;
				case 19:
					if (CDB.CDB07Sinrai.PC19[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC19[otherSinraiIndex] = trustLimit;
					}
					break;
				case 20:
					if (CDB.CDB07Sinrai.PC20[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC20[otherSinraiIndex] = trustLimit;
					}
					break;
				case 21:
					if (CDB.CDB07Sinrai.PC21[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC21[otherSinraiIndex] = trustLimit;
					}
					break;
				case 22:
					if (CDB.CDB07Sinrai.PC22[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC22[otherSinraiIndex] = trustLimit;
					}
					break;
				case 23:
					if (CDB.CDB07Sinrai.PC23[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC23[otherSinraiIndex] = trustLimit;
					}
					break;
				case 24:
					if (CDB.CDB07Sinrai.PC24[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC24[otherSinraiIndex] = trustLimit;
					}
					break;
				case 25:
					if (CDB.CDB07Sinrai.PC25[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC25[otherSinraiIndex] = trustLimit;
					}
					break;
				case 26:
					if (CDB.CDB07Sinrai.PC26[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC26[otherSinraiIndex] = trustLimit;
					}
					break;
				case 27:
					if (CDB.CDB07Sinrai.PC27[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC27[otherSinraiIndex] = trustLimit;
					}
					break;
				case 28:
					if (CDB.CDB07Sinrai.PC28[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC28[otherSinraiIndex] = trustLimit;
					}
					break;
				case 29:
					if (CDB.CDB07Sinrai.PC29[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC29[otherSinraiIndex] = trustLimit;
					}
					break;
				case 30:
					if (CDB.CDB07Sinrai.PC30[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC30[otherSinraiIndex] = trustLimit;
					}
					break;
				case 31:
					if (CDB.CDB07Sinrai.PC31[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC31[otherSinraiIndex] = trustLimit;
					}
					break;
				case 32:
					if (CDB.CDB07Sinrai.PC32[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC32[otherSinraiIndex] = trustLimit;
					}
					break;
				case 33:
					if (CDB.CDB07Sinrai.PC33[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC33[otherSinraiIndex] = trustLimit;
					}
					break;
				case 34:
					if (CDB.CDB07Sinrai.PC34[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC34[otherSinraiIndex] = trustLimit;
					}
					break;
				case 35:
					if (CDB.CDB07Sinrai.PC35[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC35[otherSinraiIndex] = trustLimit;
					}
					break;
				case 36:
					if (CDB.CDB07Sinrai.PC36[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC36[otherSinraiIndex] = trustLimit;
					}
					break;
				case 37:
					if (CDB.CDB07Sinrai.PC37[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC37[otherSinraiIndex] = trustLimit;
					}
					break;
				case 38:
					if (CDB.CDB07Sinrai.PC38[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC38[otherSinraiIndex] = trustLimit;
					}
					break;
				case 39:
					if (CDB.CDB07Sinrai.PC39[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC39[otherSinraiIndex] = trustLimit;
					}
					break;
				// Column PC40 is the last one handled, so 40 is the highest member ID whose cells
				// this method can change.
				case 40:
					if (CDB.CDB07Sinrai.PC40[otherSinraiIndex] > trustLimit)
					{
						CDB.CDB07Sinrai.PC40[otherSinraiIndex] = trustLimit;
					}
					break;
				}
			}
		}
	}
}
