/*
 * Repairs broken links between party membership and the PC table. CDB05Rescue checks each active
 * party's six member slots and hands the first member ID missing from CDB01PC.ID to CDB05PcDelete,
 * returning 1, or 0 when none is found. CDB01Rescue resets a PC's SzkSW to 0 when the party ID it
 * holds is absent from PTID.
 */
using System;
using UnityEngine;

public class CDBRescue : MonoBehaviour
{
	public static short CDB05Rescue()
	{
		for (short count = (short)CDB.CDB05Syozoku.PTID.Length, partyIndex = 0; partyIndex < count; partyIndex += 1)
		{
			// Entries with PTID 0 or less are skipped.
			if (0 < (int)CDB.CDB05Syozoku.PTID[(int)partyIndex])
			{
				for (short slot = 0; slot < 6; slot += 1)
				{
					short pcId = 0;
					short pcIndex = -1;
					if (slot == 0)
					{
						pcId = CDB.CDB05Syozoku.PC01[(int)partyIndex];
					}
					if (slot == 1)
					{
						pcId = CDB.CDB05Syozoku.PC02[(int)partyIndex];
					}
					if (slot == 2)
					{
						pcId = CDB.CDB05Syozoku.PC03[(int)partyIndex];
					}
					if (slot == 3)
					{
						pcId = CDB.CDB05Syozoku.PC04[(int)partyIndex];
					}
					if (slot == 4)
					{
						pcId = CDB.CDB05Syozoku.PC05[(int)partyIndex];
					}
					if (slot == 5)
					{
						pcId = CDB.CDB05Syozoku.PC06[(int)partyIndex];
					}
					// IndexOf yields -1 when no PC row has this ID.
					pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
					if (0 < (int)pcId)
					{
						if (1 <= (int)pcId && (int)pcIndex <= -1)
						{
							CDBSort.CDB05PcDelete(pcId);
							// Stops after the first deletion, so each call handles at most one
							// orphaned member.
							return 1;
						}
					}
				}
			}
		}
		return 0;
	}

	public static void CDB01Rescue()
	{
		for (short count = (short)CDB.CDB01PC.ID.Length, pcIndex = 0; pcIndex < count; pcIndex += 1)
		{
			if (0 < (int)CDB.CDB01PC.ID[(int)pcIndex])
			{
				if (0 < (int)CDB.CDB01PC.SzkSW[(int)pcIndex])
				{
					short partyId = CDB.CDB01PC.SzkSW[(int)pcIndex];
					short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
					if ((int)partyIndex <= -1)
					{
						// Zero is outside the positive range checked above, so this PC is skipped
						// by later passes.
						CDB.CDB01PC.SzkSW[(int)pcIndex] = 0;
					}
				}
			}
		}
	}
}
