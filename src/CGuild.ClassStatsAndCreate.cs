/*
 * Builds a new character from the Input* fields and adjusts an existing one on class change.
 * InsNouryokuClassGUItext colours thirteen class labels from ClassSW. InsClassHPMPset turns table
 * rows and stats into InputMaxHP/InputMaxMP and fills the current values. InsPlayerCharacter
 * copies every Input* value into slot InputCDB01 of CDB.CDB01PC and gives the slot the next
 * display number. It then issues CDBSort inserts chosen by wkSaveHinpu, InputSzkCD, InputClsCD and
 * InputPow. Because InsPlayerCharacter stores whatever InputMaxHP, InputNowHP, InputMaxMP and
 * InputNowMP hold, InsClassHPMPset has to run first for the computed values to be saved.
 */
using UnityEngine;

public partial class CGuild : MonoBehaviour
{
	/// <summary>
	/// Recolours the labels GUIText51War through GUIText63Nin, one for each ClassSW index from 0 to
	/// 12. For each index, 1 picks KDB.Iro[0], 0 picks KDB.Iro[1] and 2 picks KDB.Iro[2]. Any other
	/// value leaves that label's colour unchanged. GameObject.Find returns null when no active
	/// object has the name, so every label must exist in the scene or GetComponent throws.
	/// </summary>
	private void InsNouryokuClassGUItext()
	{
		// The three tests on one index are mutually exclusive, so at most one assignment per label
		// runs.
		if (this.ClassSW[0] == 1)
		{
			GameObject.Find("GUIText51War").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[0] == 0)
		{
			GameObject.Find("GUIText51War").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[0] == 2)
		{
			GameObject.Find("GUIText51War").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
		if (this.ClassSW[1] == 1)
		{
			GameObject.Find("GUIText52Mag").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[1] == 0)
		{
			GameObject.Find("GUIText52Mag").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[1] == 2)
		{
			GameObject.Find("GUIText52Mag").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
		if (this.ClassSW[2] == 1)
		{
			GameObject.Find("GUIText53Pri").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[2] == 0)
		{
			GameObject.Find("GUIText53Pri").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[2] == 2)
		{
			GameObject.Find("GUIText53Pri").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
		if (this.ClassSW[3] == 1)
		{
			GameObject.Find("GUIText54Sha").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[3] == 0)
		{
			GameObject.Find("GUIText54Sha").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[3] == 2)
		{
			GameObject.Find("GUIText54Sha").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
		if (this.ClassSW[4] == 1)
		{
			GameObject.Find("GUIText55Thi").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[4] == 0)
		{
			GameObject.Find("GUIText55Thi").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[4] == 2)
		{
			GameObject.Find("GUIText55Thi").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
		if (this.ClassSW[5] == 1)
		{
			GameObject.Find("GUIText56Arc").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[5] == 0)
		{
			GameObject.Find("GUIText56Arc").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[5] == 2)
		{
			GameObject.Find("GUIText56Arc").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
		if (this.ClassSW[6] == 1)
		{
			GameObject.Find("GUIText57Mon").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[6] == 0)
		{
			GameObject.Find("GUIText57Mon").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[6] == 2)
		{
			GameObject.Find("GUIText57Mon").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
		if (this.ClassSW[7] == 1)
		{
			GameObject.Find("GUIText58Bis").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[7] == 0)
		{
			GameObject.Find("GUIText58Bis").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[7] == 2)
		{
			GameObject.Find("GUIText58Bis").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
		if (this.ClassSW[8] == 1)
		{
			GameObject.Find("GUIText59Sag").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[8] == 0)
		{
			GameObject.Find("GUIText59Sag").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[8] == 2)
		{
			GameObject.Find("GUIText59Sag").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
		if (this.ClassSW[9] == 1)
		{
			GameObject.Find("GUIText60Fen").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[9] == 0)
		{
			GameObject.Find("GUIText60Fen").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[9] == 2)
		{
			GameObject.Find("GUIText60Fen").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
		if (this.ClassSW[10] == 1)
		{
			GameObject.Find("GUIText61Pal").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[10] == 0)
		{
			GameObject.Find("GUIText61Pal").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[10] == 2)
		{
			GameObject.Find("GUIText61Pal").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
		if (this.ClassSW[11] == 1)
		{
			GameObject.Find("GUIText62Sam").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[11] == 0)
		{
			GameObject.Find("GUIText62Sam").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[11] == 2)
		{
			GameObject.Find("GUIText62Sam").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
		if (this.ClassSW[12] == 1)
		{
			GameObject.Find("GUIText63Nin").GetComponent<GUIText>().material.color = KDB.Iro[0];
		}
		if (this.ClassSW[12] == 0)
		{
			GameObject.Find("GUIText63Nin").GetComponent<GUIText>().material.color = KDB.Iro[1];
		}
		if (this.ClassSW[12] == 2)
		{
			// ClassSW[12] is the last index read, so ClassSW needs at least 13 entries.
			GameObject.Find("GUIText63Nin").GetComponent<GUIText>().material.color = KDB.Iro[2];
		}
	}

	/// <summary>
	/// Computes starting MaxHP and MaxMP from two rows of UDB.UDB13KeiYou plus the character's
	/// stats, then sets the current HP and MP to those maxima. InputSzkCD, InputClsCD, InputVit and
	/// the five stats behind the MP base must already be set.
	/// </summary>
	private void InsClassHPMPset()
	{
		// Both indexes start at 0. If no row matches, row 0's HP and MP are used instead of
		// failing.
		short szkIndex = 0;
		short clsIndex = 0;
		short count = (short)UDB.UDB13KeiYou.ID.Length;
		// Finds the row whose SzkClsSW is 0 and whose ID equals InputSzkCD. The loop does not
		// break, so with duplicate rows the last match wins.
		for (short i = 0; i < count; i += 1)
		{
			if (UDB.UDB13KeiYou.SzkClsSW[(int)i] == 0 && UDB.UDB13KeiYou.ID[(int)i] == this.InputSzkCD)
			{
				szkIndex = i;
			}
		}
		// Same scan for the row whose SzkClsSW is 1 and whose ID equals InputClsCD. The same ID
		// can appear in both kinds of rows, which is why the switch is checked.
		for (short j = 0; j < count; j += 1)
		{
			if (UDB.UDB13KeiYou.SzkClsSW[(int)j] == 1 && UDB.UDB13KeiYou.ID[(int)j] == this.InputClsCD)
			{
				clsIndex = j;
			}
		}
		// With integer table values the sum is divided by 5 before multiplying, so the remainder
		// is lost. Rows 10 and 15 with Vit 8 give 25/5*8 = 40. Rows 10 and 14 give 24/5*8 = 32.
		this.InputMaxHP = (short)((UDB.UDB13KeiYou.HP[(int)szkIndex] + UDB.UDB13KeiYou.HP[(int)clsIndex]) / 5 * this.InputVit);
		// Only one CreDice call is made, with a larger first argument the higher the raw value:
		// above 36, above 24, or above 12. With 40 the (3, 6) call is made. At 12 or below no call
		// is made.
		if (this.InputMaxHP > 36)
		{
			CRan.CreDice(3, 6);
		}
		else if (this.InputMaxHP > 24)
		{
			CRan.CreDice(2, 6);
		}
		else if (this.InputMaxHP > 12)
		{
			CRan.CreDice(1, 6);
		}
		// The subtraction uses the same threshold as the last branch above, so CRan.RRan is only
		// read after this method has just called CreDice. Values of 12 or less are kept unreduced.
		if (this.InputMaxHP > 12)
		{
			this.InputMaxHP = (short)(this.InputMaxHP - CRan.RRan);
		}
		// Sets a floor of 3 after the reduction, so a small raw value or a large deduction still
		// leaves at least 3 HP.
		if (this.InputMaxHP < 3)
		{
			this.InputMaxHP = 3;
		}
		// The character starts at full HP.
		this.InputNowHP = this.InputMaxHP;
		// The MP base is the largest of InputInt, InputMap, InputFai, InputSpp and InputMen after
		// each is halved. For example, Int 9, Map 14, Fai 6, Spp 3 and Men 10 give 4, 7, 3, 1 and
		// 5, so the base is 7.
		short magicBase = (short)(this.InputInt / 2);
		if (magicBase < this.InputMap / 2)
		{
			magicBase = (short)(this.InputMap / 2);
		}
		if (magicBase < this.InputFai / 2)
		{
			magicBase = (short)(this.InputFai / 2);
		}
		if (magicBase < this.InputSpp / 2)
		{
			magicBase = (short)(this.InputSpp / 2);
		}
		if (magicBase < this.InputMen / 2)
		{
			magicBase = (short)(this.InputMen / 2);
		}
		// Uses the same two rows as HP, but divides the sum by 6 and multiplies by the MP base.
		// Rows 12 and 18 with base 7 give 30/6*7 = 35.
		this.InputMaxMP = (short)((UDB.UDB13KeiYou.MP[(int)szkIndex] + UDB.UDB13KeiYou.MP[(int)clsIndex]) / 6 * magicBase);
		// Same banded deduction as HP. Continuing the example, 35 is above 24, so CreDice(2, 6) is
		// called and the next step subtracts CRan.RRan from 35.
		if (this.InputMaxMP > 36)
		{
			CRan.CreDice(3, 6);
		}
		else if (this.InputMaxMP > 24)
		{
			CRan.CreDice(2, 6);
		}
		else if (this.InputMaxMP > 12)
		{
			CRan.CreDice(1, 6);
		}
		// As with HP, RRan is only subtracted when a CreDice call was made just above.
		if (this.InputMaxMP > 12)
		{
			this.InputMaxMP = (short)(this.InputMaxMP - CRan.RRan);
		}
		if (this.InputMaxMP < 3)
		{
			this.InputMaxMP = 3;
		}
		// The character starts at full MP, after the floor of 3 has been applied.
		this.InputNowMP = this.InputMaxMP;
	}

	/// <summary>
	/// Writes the new character into slot InputCDB01 of CDB.CDB01PC, gives it a display number, and
	/// registers its starting entries through CDBSort. The slot index is not range-checked here.
	/// </summary>
	private void InsPlayerCharacter()
	{
		// Every column of the slot is zeroed first, so nothing left by a previous occupant
		// survives. Columns not assigned below (the De* columns, SzkSW, Kill, the Jty and Jad
		// columns, TBTSW1 and TBTSW2) therefore end up 0.
		CDB.CDB01PC.ID[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Name[(int)this.InputCDB01] = string.Empty;
		CDB.CDB01PC.Lv[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Seikak[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Age[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Day[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.SzkCD[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.ClsCD[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.EP[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.GP[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Pow[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Dex[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Qui[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Dur[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Vit[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Int[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Map[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Fai[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Spp[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Men[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Luc[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.MaxHP[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.NowHP[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.MaxMP[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.NowMP[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.DePow[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.DeDex[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.DeQui[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.DeDur[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.DeVit[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.DeInt[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.DeMap[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.DeFai[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.DeSpp[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.DeMen[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.DeLuc[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.SzkSW[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Kill[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jty01[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jty02[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jty03[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jty04[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jty05[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jty06[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jty07[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jty08[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jty09[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad01[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad02[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad03[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad04[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad05[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad06[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad07[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad08[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad09[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad10[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad11[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad12[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad13[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad14[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.Jad15[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.DispNo[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.TBTSW1[(int)this.InputCDB01] = 0;
		CDB.CDB01PC.TBTSW2[(int)this.InputCDB01] = 0;
		// Copies the creation inputs over the cleared slot, including the HP and MP values that
		// InsClassHPMPset left in the Input fields.
		CDB.CDB01PC.ID[(int)this.InputCDB01] = this.InputID;
		CDB.CDB01PC.Name[(int)this.InputCDB01] = this.InputName;
		CDB.CDB01PC.Lv[(int)this.InputCDB01] = this.InputLv;
		CDB.CDB01PC.Seikak[(int)this.InputCDB01] = this.InputSeikak;
		CDB.CDB01PC.Age[(int)this.InputCDB01] = this.InputAge;
		CDB.CDB01PC.Day[(int)this.InputCDB01] = this.InputDay;
		CDB.CDB01PC.SzkCD[(int)this.InputCDB01] = this.InputSzkCD;
		CDB.CDB01PC.ClsCD[(int)this.InputCDB01] = this.InputClsCD;
		CDB.CDB01PC.EP[(int)this.InputCDB01] = this.InputEP;
		CDB.CDB01PC.GP[(int)this.InputCDB01] = this.InputGP;
		CDB.CDB01PC.Pow[(int)this.InputCDB01] = this.InputPow;
		CDB.CDB01PC.Dex[(int)this.InputCDB01] = this.InputDex;
		CDB.CDB01PC.Qui[(int)this.InputCDB01] = this.InputQui;
		CDB.CDB01PC.Dur[(int)this.InputCDB01] = this.InputDur;
		CDB.CDB01PC.Vit[(int)this.InputCDB01] = this.InputVit;
		CDB.CDB01PC.Int[(int)this.InputCDB01] = this.InputInt;
		CDB.CDB01PC.Map[(int)this.InputCDB01] = this.InputMap;
		CDB.CDB01PC.Fai[(int)this.InputCDB01] = this.InputFai;
		CDB.CDB01PC.Spp[(int)this.InputCDB01] = this.InputSpp;
		CDB.CDB01PC.Men[(int)this.InputCDB01] = this.InputMen;
		CDB.CDB01PC.Luc[(int)this.InputCDB01] = this.InputLuc;
		CDB.CDB01PC.MaxHP[(int)this.InputCDB01] = this.InputMaxHP;
		CDB.CDB01PC.NowHP[(int)this.InputCDB01] = this.InputNowHP;
		CDB.CDB01PC.MaxMP[(int)this.InputCDB01] = this.InputMaxMP;
		CDB.CDB01PC.NowMP[(int)this.InputCDB01] = this.InputNowMP;
		// DispNo for this slot was zeroed above, so the slot adds nothing to the maximum even
		// though its ID is already set.
		short count = (short)CDB.CDB01PC.ID.Length;
		short maxDispNo = 0;
		// Only slots with a non-zero ID count as occupied. Slots whose ID is 0 are skipped
		// whatever DispNo they hold.
		for (short i = 0; i < count; i += 1)
		{
			if (CDB.CDB01PC.ID[(int)i] != 0)
			{
				if (CDB.CDB01PC.DispNo[(int)i] > maxDispNo)
				{
					maxDispNo = CDB.CDB01PC.DispNo[(int)i];
				}
			}
		}
		// The new character goes after the highest number in use. Occupied DispNo values 1, 2 and
		// 4 give 5. If no other slot is occupied, the result is 1. Gaps are not reused.
		maxDispNo += 1;
		CDB.CDB01PC.DispNo[(int)this.InputCDB01] = maxDispNo;
		// CDB02 inserts are chosen in two sets, for wkSaveHinpu 1 and 2. Any other value skips
		// CDB02 entirely. In each set, InputSzkCD 17 or 18 follows one table and every other code
		// follows another.
		if (this.wkSaveHinpu == 1)
		{
			// Inside this block the classes are matched by separate if statements with disjoint
			// codes, so at most one class block runs.
			if (this.InputSzkCD >= 17 && this.InputSzkCD <= 18)
			{
				if (this.InputClsCD == 1 || this.InputClsCD == 10 || this.InputClsCD == 11)
				{
					CDBSort.CDB02Insert(this.InputID, 2047, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3003, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3121, 1, 1);
				}
				if (this.InputClsCD == 2 || this.InputClsCD == 9)
				{
					CDBSort.CDB02Insert(this.InputID, 2258, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3003, 1, 1);
				}
				// For these classes the first insert depends on InputPow through two separate
				// tests. After that, 3003 is always inserted and 3121 is added when InputPow is at
				// least 3.
				if (this.InputClsCD == 3 || this.InputClsCD == 7 || this.InputClsCD == 8)
				{
					if (this.InputPow >= 5)
					{
						CDBSort.CDB02Insert(this.InputID, 2222, 1, 1);
					}
					if (this.InputPow < 4)
					{
						CDBSort.CDB02Insert(this.InputID, 2258, 1, 1);
					}
					CDBSort.CDB02Insert(this.InputID, 3003, 1, 1);
					if (this.InputPow >= 3)
					{
						CDBSort.CDB02Insert(this.InputID, 3121, 1, 1);
					}
				}
				// InputPow 3 or more adds 3121 after 2006 and 3003.
				if (this.InputClsCD == 4 || this.InputClsCD == 5)
				{
					CDBSort.CDB02Insert(this.InputID, 2006, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3003, 1, 1);
					if (this.InputPow >= 3)
					{
						CDBSort.CDB02Insert(this.InputID, 3121, 1, 1);
					}
				}
				if (this.InputClsCD == 6)
				{
					CDBSort.CDB02Insert(this.InputID, 2341, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 2364, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3003, 1, 1);
				}
				if (this.InputClsCD == 12)
				{
					CDBSort.CDB02Insert(this.InputID, 2047, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3003, 1, 1);
				}
			}
			else
			{
				// For codes other than 17 and 18, each class gets its own pair or triple of codes.
				// Several classes switch to a different pair when InputPow is below 6.
				if (this.InputClsCD == 1)
				{
					CDBSort.CDB02Insert(this.InputID, 2192, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3041, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3120, 1, 1);
				}
				if (this.InputClsCD == 2)
				{
					CDBSort.CDB02Insert(this.InputID, 2260, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3002, 1, 1);
				}
				// InputPow 6 or more gives 2223, 3041 and 3120. Lower values give 2260 and 3005.
				if (this.InputClsCD == 3 || this.InputClsCD == 7 || this.InputClsCD == 8)
				{
					if (this.InputPow >= 6)
					{
						CDBSort.CDB02Insert(this.InputID, 2223, 1, 1);
						CDBSort.CDB02Insert(this.InputID, 3041, 1, 1);
						CDBSort.CDB02Insert(this.InputID, 3120, 1, 1);
					}
					else
					{
						CDBSort.CDB02Insert(this.InputID, 2260, 1, 1);
						CDBSort.CDB02Insert(this.InputID, 3005, 1, 1);
					}
				}
				if (this.InputClsCD == 4)
				{
					if (this.InputPow >= 6)
					{
						CDBSort.CDB02Insert(this.InputID, 2048, 1, 1);
						CDBSort.CDB02Insert(this.InputID, 3041, 1, 1);
						CDBSort.CDB02Insert(this.InputID, 3120, 1, 1);
					}
					else
					{
						CDBSort.CDB02Insert(this.InputID, 2005, 1, 1);
						CDBSort.CDB02Insert(this.InputID, 3005, 1, 1);
					}
				}
				if (this.InputClsCD == 5)
				{
					if (this.InputPow >= 6)
					{
						CDBSort.CDB02Insert(this.InputID, 2025, 1, 1);
						CDBSort.CDB02Insert(this.InputID, 3041, 1, 1);
						CDBSort.CDB02Insert(this.InputID, 3120, 1, 1);
					}
					else
					{
						CDBSort.CDB02Insert(this.InputID, 2005, 1, 1);
						CDBSort.CDB02Insert(this.InputID, 3005, 1, 1);
					}
				}
				if (this.InputClsCD == 6)
				{
					CDBSort.CDB02Insert(this.InputID, 2342, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 2364, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3041, 1, 1);
				}
				if (this.InputClsCD == 9)
				{
					CDBSort.CDB02Insert(this.InputID, 2260, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3005, 1, 1);
				}
				if (this.InputClsCD == 10)
				{
					CDBSort.CDB02Insert(this.InputID, 2049, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3041, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3120, 1, 1);
				}
				if (this.InputClsCD == 11)
				{
					CDBSort.CDB02Insert(this.InputID, 2050, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3041, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3120, 1, 1);
				}
				if (this.InputClsCD == 12)
				{
					CDBSort.CDB02Insert(this.InputID, 2113, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3041, 1, 1);
				}
				if (this.InputClsCD == 13)
				{
					CDBSort.CDB02Insert(this.InputID, 2005, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3005, 1, 1);
				}
			}
		}
		// Second set, used when wkSaveHinpu is 2. It groups more classes together than the first
		// set does.
		if (this.wkSaveHinpu == 2)
		{
			if (this.InputSzkCD >= 17 && this.InputSzkCD <= 18)
			{
				if (this.InputClsCD == 1 || this.InputClsCD == 10 || this.InputClsCD == 11 || this.InputClsCD == 12)
				{
					CDBSort.CDB02Insert(this.InputID, 2047, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3003, 1, 1);
				}
				if (this.InputClsCD == 2 || this.InputClsCD == 3 || this.InputClsCD == 7 || this.InputClsCD == 8 || this.InputClsCD == 9)
				{
					CDBSort.CDB02Insert(this.InputID, 2258, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3003, 1, 1);
				}
				if (this.InputClsCD == 4 || this.InputClsCD == 5 || this.InputClsCD == 13)
				{
					CDBSort.CDB02Insert(this.InputID, 2006, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3003, 1, 1);
				}
				if (this.InputClsCD == 6)
				{
					CDBSort.CDB02Insert(this.InputID, 2399, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 2404, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3003, 1, 1);
				}
			}
			else
			{
				// Classes 1, 3, 7 and 8 share one pair, chosen by whether InputPow is at least 5.
				if (this.InputClsCD == 1 || this.InputClsCD == 3 || this.InputClsCD == 7 || this.InputClsCD == 8)
				{
					if (this.InputPow >= 5)
					{
						CDBSort.CDB02Insert(this.InputID, 2221, 1, 1);
						CDBSort.CDB02Insert(this.InputID, 3040, 1, 1);
					}
					else
					{
						CDBSort.CDB02Insert(this.InputID, 2260, 1, 1);
						CDBSort.CDB02Insert(this.InputID, 3005, 1, 1);
					}
				}
				if (this.InputClsCD == 2 || this.InputClsCD == 9)
				{
					CDBSort.CDB02Insert(this.InputID, 2259, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3002, 1, 1);
				}
				if (this.InputClsCD == 4 || this.InputClsCD == 5)
				{
					CDBSort.CDB02Insert(this.InputID, 2005, 1, 1);
					// The two tests together cover every InputPow, so exactly one of 3040 or 3005
					// follows 2005.
					if (this.InputPow >= 5)
					{
						CDBSort.CDB02Insert(this.InputID, 3040, 1, 1);
					}
					if (this.InputPow < 5)
					{
						CDBSort.CDB02Insert(this.InputID, 3005, 1, 1);
					}
				}
				if (this.InputClsCD == 6)
				{
					CDBSort.CDB02Insert(this.InputID, 2399, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 2404, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3040, 1, 1);
				}
				if (this.InputClsCD == 10 || this.InputClsCD == 11)
				{
					CDBSort.CDB02Insert(this.InputID, 2025, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3040, 1, 1);
				}
				if (this.InputClsCD == 12)
				{
					CDBSort.CDB02Insert(this.InputID, 2122, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3040, 1, 1);
				}
				if (this.InputClsCD == 13)
				{
					CDBSort.CDB02Insert(this.InputID, 2005, 1, 1);
					CDBSort.CDB02Insert(this.InputID, 3005, 1, 1);
				}
			}
		}
		// Entry 1 goes to CDB03 for every character. The class blocks below add more entries to
		// CDB03 and most also add them to CDB08. Classes 1, 5 and 6 get only entry 1.
		CDBSort.CDB03Insert(this.InputID, 1);
		// The tiers use <=: wkSaveHinpu 1 (or less) gets both extra tiers, 2 gets only the <= 2
		// tier, and 3 or more gets just the base entries.
		if (this.InputClsCD == 2)
		{
			CDBSort.CDB03Insert(this.InputID, 41);
			CDBSort.CDB08Insert(this.InputID, 41);
			if (this.wkSaveHinpu <= 2)
			{
				CDBSort.CDB03Insert(this.InputID, 50);
				CDBSort.CDB08Insert(this.InputID, 50);
			}
			if (this.wkSaveHinpu <= 1)
			{
				CDBSort.CDB03Insert(this.InputID, 76);
				CDBSort.CDB08Insert(this.InputID, 76);
			}
		}
		if (this.InputClsCD == 3)
		{
			CDBSort.CDB03Insert(this.InputID, 2);
			CDBSort.CDB03Insert(this.InputID, 83);
			CDBSort.CDB08Insert(this.InputID, 83);
			if (this.wkSaveHinpu <= 2)
			{
				CDBSort.CDB03Insert(this.InputID, 113);
				CDBSort.CDB08Insert(this.InputID, 113);
			}
			if (this.wkSaveHinpu <= 1)
			{
				CDBSort.CDB03Insert(this.InputID, 102);
				CDBSort.CDB08Insert(this.InputID, 102);
			}
		}
		if (this.InputClsCD == 4)
		{
			CDBSort.CDB03Insert(this.InputID, 132);
			CDBSort.CDB08Insert(this.InputID, 132);
			if (this.wkSaveHinpu <= 2)
			{
				CDBSort.CDB03Insert(this.InputID, 161);
				CDBSort.CDB08Insert(this.InputID, 161);
			}
			if (this.wkSaveHinpu <= 1)
			{
				CDBSort.CDB03Insert(this.InputID, 137);
				CDBSort.CDB08Insert(this.InputID, 137);
			}
		}
		// Class 7 gets 2 in CDB03 only. Its CDB08 entry 175 is added only at wkSaveHinpu 1 or
		// less.
		if (this.InputClsCD == 7)
		{
			CDBSort.CDB03Insert(this.InputID, 2);
			if (this.wkSaveHinpu <= 1)
			{
				CDBSort.CDB03Insert(this.InputID, 175);
				CDBSort.CDB08Insert(this.InputID, 175);
			}
		}
		if (this.InputClsCD == 8)
		{
			CDBSort.CDB03Insert(this.InputID, 2);
			CDBSort.CDB03Insert(this.InputID, 41);
			CDBSort.CDB08Insert(this.InputID, 41);
			if (this.wkSaveHinpu <= 2)
			{
				CDBSort.CDB03Insert(this.InputID, 83);
				CDBSort.CDB08Insert(this.InputID, 83);
			}
			if (this.wkSaveHinpu <= 1)
			{
				CDBSort.CDB03Insert(this.InputID, 50);
				CDBSort.CDB08Insert(this.InputID, 50);
			}
			// Class 8 at wkSaveHinpu 1 gets 41, 83, 50 and 113 in that order. At 2 it gets 41 and
			// 83.
			if (this.wkSaveHinpu <= 1)
			{
				CDBSort.CDB03Insert(this.InputID, 113);
				CDBSort.CDB08Insert(this.InputID, 113);
			}
		}
		if (this.InputClsCD == 9)
		{
			CDBSort.CDB03Insert(this.InputID, 132);
			CDBSort.CDB08Insert(this.InputID, 132);
			if (this.wkSaveHinpu <= 2)
			{
				CDBSort.CDB03Insert(this.InputID, 41);
				CDBSort.CDB08Insert(this.InputID, 41);
			}
			if (this.wkSaveHinpu <= 1)
			{
				CDBSort.CDB03Insert(this.InputID, 76);
				CDBSort.CDB08Insert(this.InputID, 76);
			}
			if (this.wkSaveHinpu <= 1)
			{
				CDBSort.CDB03Insert(this.InputID, 161);
				CDBSort.CDB08Insert(this.InputID, 161);
			}
		}
		// Class 11 always gets 2 in CDB03 only. Its 83 entry, which goes into both tables, depends
		// on wkSaveHinpu 1 or less, as do the entries for classes 10, 12 and 13 below.
		if (this.InputClsCD == 11)
		{
			CDBSort.CDB03Insert(this.InputID, 2);
		}
		if (this.InputClsCD == 11 && this.wkSaveHinpu <= 1)
		{
			CDBSort.CDB03Insert(this.InputID, 83);
			CDBSort.CDB08Insert(this.InputID, 83);
		}
		if (this.InputClsCD == 10 && this.wkSaveHinpu <= 1)
		{
			CDBSort.CDB03Insert(this.InputID, 41);
			CDBSort.CDB08Insert(this.InputID, 41);
		}
		if (this.InputClsCD == 12 && this.wkSaveHinpu <= 1)
		{
			CDBSort.CDB03Insert(this.InputID, 132);
			CDBSort.CDB08Insert(this.InputID, 132);
		}
		if (this.InputClsCD == 13 && this.wkSaveHinpu <= 1)
		{
			CDBSort.CDB03Insert(this.InputID, 175);
			CDBSort.CDB08Insert(this.InputID, 175);
		}
		// Runs last for every character, after all the CDB02, CDB03 and CDB08 inserts for this ID.
		CDBSort.CDB07Insert(this.InputID);
	}

	/// <summary>
	/// Halves the stored MaxHP and MaxMP of slot InputCDB01, rounding up, with a floor of 3 for
	/// each. The current values are then cut down to the new maxima. Current values below the new
	/// maximum are left as they are.
	/// </summary>
	private void ClassChangeHPMPset()
	{
		short remainder = 0;
		// The remainder is taken before halving so that odd values round up. MaxHP 7 becomes 3,
		// then 4. MaxHP 8 becomes 4.
		remainder = (short)(CDB.CDB01PC.MaxHP[(int)this.InputCDB01] % 2);
		CDB.CDB01PC.MaxHP[(int)this.InputCDB01] /= 2;
		if (remainder > 0)
		{
			CDB.CDB01PC.MaxHP[(int)this.InputCDB01] += 1;
		}
		// The floor is applied after rounding: MaxHP 4 halves to 2 and is raised to 3, and MaxHP 5
		// rounds up to 3.
		if (CDB.CDB01PC.MaxHP[(int)this.InputCDB01] < 3)
		{
			CDB.CDB01PC.MaxHP[(int)this.InputCDB01] = 3;
		}
		// Keeps NowHP within the new maximum. For example, NowHP 10 with MaxHP 9 becomes MaxHP 5
		// and NowHP 5.
		if (CDB.CDB01PC.NowHP[(int)this.InputCDB01] > CDB.CDB01PC.MaxHP[(int)this.InputCDB01])
		{
			CDB.CDB01PC.NowHP[(int)this.InputCDB01] = CDB.CDB01PC.MaxHP[(int)this.InputCDB01];
		}
		// Same halving, rounding and floor for MP. The remainder variable is reused, so it must be
		// recomputed here rather than carried over from HP.
		remainder = (short)(CDB.CDB01PC.MaxMP[(int)this.InputCDB01] % 2);
		CDB.CDB01PC.MaxMP[(int)this.InputCDB01] /= 2;
		if (remainder > 0)
		{
			CDB.CDB01PC.MaxMP[(int)this.InputCDB01] += 1;
		}
		if (CDB.CDB01PC.MaxMP[(int)this.InputCDB01] < 3)
		{
			CDB.CDB01PC.MaxMP[(int)this.InputCDB01] = 3;
		}
		// Clamps NowMP to the new MaxMP in the same way as HP.
		if (CDB.CDB01PC.NowMP[(int)this.InputCDB01] > CDB.CDB01PC.MaxMP[(int)this.InputCDB01])
		{
			CDB.CDB01PC.NowMP[(int)this.InputCDB01] = CDB.CDB01PC.MaxMP[(int)this.InputCDB01];
		}
	}
}
