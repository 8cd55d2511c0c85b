public partial class CDBSort : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Folds the row at index MgIx2 of the static CDB04Skill tables into the row at MgIx1, column
	/// by column, and then empties row MgIx2. Nothing is returned, so callers see the result only
	/// through those shared tables. An index out of range for SKID or any PC array throws at the
	/// first bad access. Any columns already processed at that point stay changed.
	/// </summary>
	public static void CDB04MergeSect(short MgIx1, short MgIx2)
	{
		// The sum is computed as int and cast back to short before the cap test. A total above
		// 32767 therefore wraps to a negative number and falls under the cap: 32767 + 1 is stored
		// as -32768.
		CDB.CDB04Skill.PC01[MgIx1] = (short)(CDB.CDB04Skill.PC01[MgIx1] + CDB.CDB04Skill.PC01[MgIx2]);
		// Only the upper side is capped. For example, 1 + 1 = 2 becomes 1, 0 + 1 becomes 1, 0 + 0
		// stays 0, and -1 + 0 stays -1. For entries kept at 0 or 1, this makes MgIx1 hold the
		// logical OR of the two rows.
		if (CDB.CDB04Skill.PC01[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC01[MgIx1] = 1;
		}
		// Each of the 40 columns gets the same add-then-cap step on its own. A column's result
		// depends only on its own two entries, never on the other columns or on SKID.
		CDB.CDB04Skill.PC02[MgIx1] = (short)(CDB.CDB04Skill.PC02[MgIx1] + CDB.CDB04Skill.PC02[MgIx2]);
		if (CDB.CDB04Skill.PC02[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC02[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC03[MgIx1] = (short)(CDB.CDB04Skill.PC03[MgIx1] + CDB.CDB04Skill.PC03[MgIx2]);
		if (CDB.CDB04Skill.PC03[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC03[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC04[MgIx1] = (short)(CDB.CDB04Skill.PC04[MgIx1] + CDB.CDB04Skill.PC04[MgIx2]);
		if (CDB.CDB04Skill.PC04[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC04[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC05[MgIx1] = (short)(CDB.CDB04Skill.PC05[MgIx1] + CDB.CDB04Skill.PC05[MgIx2]);
		if (CDB.CDB04Skill.PC05[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC05[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC06[MgIx1] = (short)(CDB.CDB04Skill.PC06[MgIx1] + CDB.CDB04Skill.PC06[MgIx2]);
		if (CDB.CDB04Skill.PC06[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC06[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC07[MgIx1] = (short)(CDB.CDB04Skill.PC07[MgIx1] + CDB.CDB04Skill.PC07[MgIx2]);
		if (CDB.CDB04Skill.PC07[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC07[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC08[MgIx1] = (short)(CDB.CDB04Skill.PC08[MgIx1] + CDB.CDB04Skill.PC08[MgIx2]);
		if (CDB.CDB04Skill.PC08[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC08[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC09[MgIx1] = (short)(CDB.CDB04Skill.PC09[MgIx1] + CDB.CDB04Skill.PC09[MgIx2]);
		if (CDB.CDB04Skill.PC09[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC09[MgIx1] = 1;
		}
		// The order of the column blocks does not matter. No block reads a value that another
		// block writes, because each block touches only its own array.
		CDB.CDB04Skill.PC10[MgIx1] = (short)(CDB.CDB04Skill.PC10[MgIx1] + CDB.CDB04Skill.PC10[MgIx2]);
		if (CDB.CDB04Skill.PC10[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC10[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC11[MgIx1] = (short)(CDB.CDB04Skill.PC11[MgIx1] + CDB.CDB04Skill.PC11[MgIx2]);
		if (CDB.CDB04Skill.PC11[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC11[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC12[MgIx1] = (short)(CDB.CDB04Skill.PC12[MgIx1] + CDB.CDB04Skill.PC12[MgIx2]);
		if (CDB.CDB04Skill.PC12[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC12[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC13[MgIx1] = (short)(CDB.CDB04Skill.PC13[MgIx1] + CDB.CDB04Skill.PC13[MgIx2]);
		if (CDB.CDB04Skill.PC13[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC13[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC14[MgIx1] = (short)(CDB.CDB04Skill.PC14[MgIx1] + CDB.CDB04Skill.PC14[MgIx2]);
		if (CDB.CDB04Skill.PC14[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC14[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC15[MgIx1] = (short)(CDB.CDB04Skill.PC15[MgIx1] + CDB.CDB04Skill.PC15[MgIx2]);
		if (CDB.CDB04Skill.PC15[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC15[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC16[MgIx1] = (short)(CDB.CDB04Skill.PC16[MgIx1] + CDB.CDB04Skill.PC16[MgIx2]);
		if (CDB.CDB04Skill.PC16[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC16[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC17[MgIx1] = (short)(CDB.CDB04Skill.PC17[MgIx1] + CDB.CDB04Skill.PC17[MgIx2]);
		if (CDB.CDB04Skill.PC17[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC17[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC18[MgIx1] = (short)(CDB.CDB04Skill.PC18[MgIx1] + CDB.CDB04Skill.PC18[MgIx2]);
		if (CDB.CDB04Skill.PC18[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC18[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC19[MgIx1] = (short)(CDB.CDB04Skill.PC19[MgIx1] + CDB.CDB04Skill.PC19[MgIx2]);
		if (CDB.CDB04Skill.PC19[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC19[MgIx1] = 1;
		}
		// The MgIx2 entries read here are still the caller's values. Clearing happens only after
		// every column has been merged.
		CDB.CDB04Skill.PC20[MgIx1] = (short)(CDB.CDB04Skill.PC20[MgIx1] + CDB.CDB04Skill.PC20[MgIx2]);
		if (CDB.CDB04Skill.PC20[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC20[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC21[MgIx1] = (short)(CDB.CDB04Skill.PC21[MgIx1] + CDB.CDB04Skill.PC21[MgIx2]);
		if (CDB.CDB04Skill.PC21[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC21[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC22[MgIx1] = (short)(CDB.CDB04Skill.PC22[MgIx1] + CDB.CDB04Skill.PC22[MgIx2]);
		if (CDB.CDB04Skill.PC22[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC22[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC23[MgIx1] = (short)(CDB.CDB04Skill.PC23[MgIx1] + CDB.CDB04Skill.PC23[MgIx2]);
		if (CDB.CDB04Skill.PC23[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC23[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC24[MgIx1] = (short)(CDB.CDB04Skill.PC24[MgIx1] + CDB.CDB04Skill.PC24[MgIx2]);
		if (CDB.CDB04Skill.PC24[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC24[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC25[MgIx1] = (short)(CDB.CDB04Skill.PC25[MgIx1] + CDB.CDB04Skill.PC25[MgIx2]);
		if (CDB.CDB04Skill.PC25[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC25[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC26[MgIx1] = (short)(CDB.CDB04Skill.PC26[MgIx1] + CDB.CDB04Skill.PC26[MgIx2]);
		if (CDB.CDB04Skill.PC26[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC26[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC27[MgIx1] = (short)(CDB.CDB04Skill.PC27[MgIx1] + CDB.CDB04Skill.PC27[MgIx2]);
		if (CDB.CDB04Skill.PC27[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC27[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC28[MgIx1] = (short)(CDB.CDB04Skill.PC28[MgIx1] + CDB.CDB04Skill.PC28[MgIx2]);
		if (CDB.CDB04Skill.PC28[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC28[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC29[MgIx1] = (short)(CDB.CDB04Skill.PC29[MgIx1] + CDB.CDB04Skill.PC29[MgIx2]);
		if (CDB.CDB04Skill.PC29[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC29[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC30[MgIx1] = (short)(CDB.CDB04Skill.PC30[MgIx1] + CDB.CDB04Skill.PC30[MgIx2]);
		if (CDB.CDB04Skill.PC30[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC30[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC31[MgIx1] = (short)(CDB.CDB04Skill.PC31[MgIx1] + CDB.CDB04Skill.PC31[MgIx2]);
		if (CDB.CDB04Skill.PC31[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC31[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC32[MgIx1] = (short)(CDB.CDB04Skill.PC32[MgIx1] + CDB.CDB04Skill.PC32[MgIx2]);
		if (CDB.CDB04Skill.PC32[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC32[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC33[MgIx1] = (short)(CDB.CDB04Skill.PC33[MgIx1] + CDB.CDB04Skill.PC33[MgIx2]);
		if (CDB.CDB04Skill.PC33[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC33[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC34[MgIx1] = (short)(CDB.CDB04Skill.PC34[MgIx1] + CDB.CDB04Skill.PC34[MgIx2]);
		if (CDB.CDB04Skill.PC34[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC34[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC35[MgIx1] = (short)(CDB.CDB04Skill.PC35[MgIx1] + CDB.CDB04Skill.PC35[MgIx2]);
		if (CDB.CDB04Skill.PC35[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC35[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC36[MgIx1] = (short)(CDB.CDB04Skill.PC36[MgIx1] + CDB.CDB04Skill.PC36[MgIx2]);
		if (CDB.CDB04Skill.PC36[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC36[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC37[MgIx1] = (short)(CDB.CDB04Skill.PC37[MgIx1] + CDB.CDB04Skill.PC37[MgIx2]);
		if (CDB.CDB04Skill.PC37[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC37[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC38[MgIx1] = (short)(CDB.CDB04Skill.PC38[MgIx1] + CDB.CDB04Skill.PC38[MgIx2]);
		if (CDB.CDB04Skill.PC38[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC38[MgIx1] = 1;
		}
		CDB.CDB04Skill.PC39[MgIx1] = (short)(CDB.CDB04Skill.PC39[MgIx1] + CDB.CDB04Skill.PC39[MgIx2]);
		if (CDB.CDB04Skill.PC39[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC39[MgIx1] = 1;
		}
		// PC40 is the last merged column. A column added to CDB04Skill after it needs its own
		// add-then-cap block here and a matching clear below. Otherwise its value at MgIx2 is
		// neither folded into MgIx1 nor removed.
		CDB.CDB04Skill.PC40[MgIx1] = (short)(CDB.CDB04Skill.PC40[MgIx1] + CDB.CDB04Skill.PC40[MgIx2]);
		if (CDB.CDB04Skill.PC40[MgIx1] >= 1)
		{
			CDB.CDB04Skill.PC40[MgIx1] = 1;
		}
		// Clearing must follow all 40 merges. If it ran earlier, MgIx2 would contribute only
		// zeros. SKID is zeroed at MgIx2, while SKID at MgIx1 is left as it was, so the surviving
		// row keeps its own id. If MgIx1 equals MgIx2, each entry is first doubled and capped, and
		// these lines then set that single row entirely to zero.
		CDB.CDB04Skill.SKID[MgIx2] = 0;
		// Zeroing every PC entry, not just SKID, leaves the emptied row with all columns at 0. If
		// that row is later passed as MgIx2 again, it adds nothing to any target.
		CDB.CDB04Skill.PC01[MgIx2] = 0;
		CDB.CDB04Skill.PC02[MgIx2] = 0;
		CDB.CDB04Skill.PC03[MgIx2] = 0;
		CDB.CDB04Skill.PC04[MgIx2] = 0;
		CDB.CDB04Skill.PC05[MgIx2] = 0;
		CDB.CDB04Skill.PC06[MgIx2] = 0;
		CDB.CDB04Skill.PC07[MgIx2] = 0;
		CDB.CDB04Skill.PC08[MgIx2] = 0;
		CDB.CDB04Skill.PC09[MgIx2] = 0;
		CDB.CDB04Skill.PC10[MgIx2] = 0;
		CDB.CDB04Skill.PC11[MgIx2] = 0;
		CDB.CDB04Skill.PC12[MgIx2] = 0;
		CDB.CDB04Skill.PC13[MgIx2] = 0;
		CDB.CDB04Skill.PC14[MgIx2] = 0;
		CDB.CDB04Skill.PC15[MgIx2] = 0;
		CDB.CDB04Skill.PC16[MgIx2] = 0;
		CDB.CDB04Skill.PC17[MgIx2] = 0;
		CDB.CDB04Skill.PC18[MgIx2] = 0;
		CDB.CDB04Skill.PC19[MgIx2] = 0;
		CDB.CDB04Skill.PC20[MgIx2] = 0;
		CDB.CDB04Skill.PC21[MgIx2] = 0;
		CDB.CDB04Skill.PC22[MgIx2] = 0;
		CDB.CDB04Skill.PC23[MgIx2] = 0;
		CDB.CDB04Skill.PC24[MgIx2] = 0;
		CDB.CDB04Skill.PC25[MgIx2] = 0;
		CDB.CDB04Skill.PC26[MgIx2] = 0;
		CDB.CDB04Skill.PC27[MgIx2] = 0;
		CDB.CDB04Skill.PC28[MgIx2] = 0;
		CDB.CDB04Skill.PC29[MgIx2] = 0;
		CDB.CDB04Skill.PC30[MgIx2] = 0;
		CDB.CDB04Skill.PC31[MgIx2] = 0;
		CDB.CDB04Skill.PC32[MgIx2] = 0;
		CDB.CDB04Skill.PC33[MgIx2] = 0;
		CDB.CDB04Skill.PC34[MgIx2] = 0;
		CDB.CDB04Skill.PC35[MgIx2] = 0;
		CDB.CDB04Skill.PC36[MgIx2] = 0;
		CDB.CDB04Skill.PC37[MgIx2] = 0;
		CDB.CDB04Skill.PC38[MgIx2] = 0;
		CDB.CDB04Skill.PC39[MgIx2] = 0;
		// After this line, row MgIx2 holds zero in SKID and in all 40 PC arrays. Row MgIx1 holds
		// the capped sums, and its SKID is unchanged.
		CDB.CDB04Skill.PC40[MgIx2] = 0;
	}
}
