/*
 * Keeps a table of float values in CDB.CDB07Sinrai within bounds and clears the entries tied to
 * one PCID. The table is shared static state: SnID marks each row, and forty parallel float
 * arrays, PC01 to PC40, each hold one value per row at the same index. CDB07UpdateMinMax clamps
 * every value in each row with a positive SnID to the range 0 to 200. CDB07Delete maps a PCID from
 * 1 to 40 onto the matching PC array and zeroes that array's entry in each row before the first
 * zero SnID. It also clears the SnID of any such row whose SnID equals PCID.
 */
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
	/// <summary>
	/// Clamps each of the forty values in a row with a positive SnID into the closed range 0 to
	/// 200, writing back in place. For example, 250 becomes 200, -5 becomes 0, and 120 is left
	/// unchanged.
	/// </summary>
	public static void CDB07UpdateMinMax()
	{
		int i = 0;
		// SnID.Length sets the row count, so each PC array must be at least that long or the
		// indexing below throws IndexOutOfRangeException.
		int num = CDB.CDB07Sinrai.SnID.Length;
		while (i < num)
		{
			// Rows whose SnID is zero or negative are skipped, but they do not stop the loop. The
			// scan always runs to the end of the array, unlike CDB07Delete, which stops at the
			// first zero.
			if (CDB.CDB07Sinrai.SnID[i] > 0)
			{
				// Each array gets the same pair of tests, upper bound first. Because the tests use
				// >= and <=, a value exactly at a bound is rewritten with the same value. A NaN
				// fails both comparisons and stays NaN.
				if (CDB.CDB07Sinrai.PC01[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC01[i] = 200f;
				}
				// Any value at or below zero, including negative ones, becomes exactly 0.
				if (CDB.CDB07Sinrai.PC01[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC01[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC02[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC02[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC02[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC02[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC03[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC03[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC03[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC03[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC04[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC04[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC04[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC04[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC05[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC05[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC05[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC05[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC06[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC06[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC06[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC06[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC07[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC07[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC07[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC07[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC08[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC08[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC08[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC08[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC09[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC09[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC09[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC09[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC10[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC10[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC10[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC10[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC11[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC11[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC11[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC11[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC12[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC12[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC12[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC12[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC13[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC13[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC13[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC13[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC14[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC14[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC14[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC14[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC15[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC15[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC15[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC15[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC16[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC16[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC16[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC16[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC17[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC17[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC17[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC17[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC18[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC18[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC18[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC18[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC19[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC19[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC19[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC19[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC20[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC20[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC20[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC20[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC21[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC21[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC21[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC21[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC22[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC22[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC22[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC22[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC23[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC23[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC23[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC23[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC24[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC24[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC24[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC24[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC25[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC25[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC25[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC25[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC26[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC26[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC26[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC26[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC27[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC27[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC27[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC27[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC28[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC28[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC28[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC28[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC29[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC29[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC29[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC29[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC30[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC30[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC30[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC30[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC31[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC31[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC31[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC31[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC32[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC32[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC32[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC32[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC33[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC33[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC33[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC33[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC34[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC34[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC34[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC34[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC35[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC35[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC35[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC35[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC36[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC36[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC36[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC36[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC37[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC37[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC37[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC37[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC38[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC38[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC38[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC38[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC39[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC39[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC39[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC39[i] = 0f;
				}
				if (CDB.CDB07Sinrai.PC40[i] >= 200f)
				{
					CDB.CDB07Sinrai.PC40[i] = 200f;
				}
				if (CDB.CDB07Sinrai.PC40[i] <= 0f)
				{
					CDB.CDB07Sinrai.PC40[i] = 0f;
				}
			}
			// i advances whether or not the row was clamped, so every index from 0 to SnID.Length
			// - 1 is visited.
			i++;
		}
	}

	/// <summary>
	/// Visits rows from index 0 until the first row with SnID 0. In every visited row it zeroes the
	/// entry of the column array chosen by PCID. It also sets SnID to 0 in the row whose SnID
	/// equals PCID.
	/// </summary>
	public static void CDB07Delete(short PCID)
	{
		int i = 0;
		int num = CDB.CDB07Sinrai.SnID.Length;
		while (i < num)
		{
			// A zero SnID ends the scan, so rows after the first empty slot keep all their values.
			// If index 0 is already empty, the method changes nothing.
			if (CDB.CDB07Sinrai.SnID[i] == 0)
			{
				break;
			}
			// Only SnID is cleared here. The matching row's other PC values stay as they were,
			// apart from the one column zeroed below. The zero test for this row already ran at
			// the top of this iteration, so the loop still continues past it in this call.
			if ((int)CDB.CDB07Sinrai.SnID[i] == (int)PCID)
			{
				CDB.CDB07Sinrai.SnID[i] = 0;
			}
			// This switch runs for every visited row, not just the matching one. With PCID 3, for
			// example, PC03 at each index from 0 up to the first zero SnID is set to 0. A PCID
			// outside 1 to 40 matches no case, so only the SnID test above can change anything.
			switch ((int)PCID)
			{
			// PCID n selects array PCn; the case numbers and the two-digit array suffixes
			// correspond one to one.
			case 1:
				CDB.CDB07Sinrai.PC01[i] = 0f;
				break;
			case 2:
				CDB.CDB07Sinrai.PC02[i] = 0f;
				break;
			case 3:
				CDB.CDB07Sinrai.PC03[i] = 0f;
				break;
			case 4:
				CDB.CDB07Sinrai.PC04[i] = 0f;
				break;
			case 5:
				CDB.CDB07Sinrai.PC05[i] = 0f;
				break;
			case 6:
				CDB.CDB07Sinrai.PC06[i] = 0f;
				break;
			case 7:
				CDB.CDB07Sinrai.PC07[i] = 0f;
				break;
			case 8:
				CDB.CDB07Sinrai.PC08[i] = 0f;
				break;
			case 9:
				CDB.CDB07Sinrai.PC09[i] = 0f;
				break;
			case 10:
				CDB.CDB07Sinrai.PC10[i] = 0f;
				break;
			case 11:
				CDB.CDB07Sinrai.PC11[i] = 0f;
				break;
			case 12:
				CDB.CDB07Sinrai.PC12[i] = 0f;
				break;
			case 13:
				CDB.CDB07Sinrai.PC13[i] = 0f;
				break;
			case 14:
				CDB.CDB07Sinrai.PC14[i] = 0f;
				break;
			case 15:
				CDB.CDB07Sinrai.PC15[i] = 0f;
				break;
			case 16:
				CDB.CDB07Sinrai.PC16[i] = 0f;
				break;
			case 17:
				CDB.CDB07Sinrai.PC17[i] = 0f;
				break;
			case 18:
				CDB.CDB07Sinrai.PC18[i] = 0f;
				break;
			case 19:
				CDB.CDB07Sinrai.PC19[i] = 0f;
				break;
			case 20:
				CDB.CDB07Sinrai.PC20[i] = 0f;
				break;
			case 21:
				CDB.CDB07Sinrai.PC21[i] = 0f;
				break;
			case 22:
				CDB.CDB07Sinrai.PC22[i] = 0f;
				break;
			case 23:
				CDB.CDB07Sinrai.PC23[i] = 0f;
				break;
			case 24:
				CDB.CDB07Sinrai.PC24[i] = 0f;
				break;
			case 25:
				CDB.CDB07Sinrai.PC25[i] = 0f;
				break;
			case 26:
				CDB.CDB07Sinrai.PC26[i] = 0f;
				break;
			case 27:
				CDB.CDB07Sinrai.PC27[i] = 0f;
				break;
			case 28:
				CDB.CDB07Sinrai.PC28[i] = 0f;
				break;
			case 29:
				CDB.CDB07Sinrai.PC29[i] = 0f;
				break;
			case 30:
				CDB.CDB07Sinrai.PC30[i] = 0f;
				break;
			case 31:
				CDB.CDB07Sinrai.PC31[i] = 0f;
				break;
			case 32:
				CDB.CDB07Sinrai.PC32[i] = 0f;
				break;
			case 33:
				CDB.CDB07Sinrai.PC33[i] = 0f;
				break;
			case 34:
				CDB.CDB07Sinrai.PC34[i] = 0f;
				break;
			case 35:
				CDB.CDB07Sinrai.PC35[i] = 0f;
				break;
			case 36:
				CDB.CDB07Sinrai.PC36[i] = 0f;
				break;
			case 37:
				CDB.CDB07Sinrai.PC37[i] = 0f;
				break;
			case 38:
				CDB.CDB07Sinrai.PC38[i] = 0f;
				break;
			case 39:
				CDB.CDB07Sinrai.PC39[i] = 0f;
				break;
			// Case 40 is the highest case, so PC40 is the last array this switch can reach.
			case 40:
				CDB.CDB07Sinrai.PC40[i] = 0f;
				break;
			}
			// i advances after the switch, so each row's SnID check and column write use the same
			// index.
			i++;
		}
	}
}
