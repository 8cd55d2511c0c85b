/*
 * Carries out one party member's spell or battle item. The actor is looked up in the per-battle
 * Btl arrays and the persistent CDB01PC tables. Next the MP cost is priced and paid and the
 * effective stats are built. Control then falls into the branch for the action's target class,
 * which heals, buffs, shields, revives, damages, debuffs or afflicts allies or monster groups.
 * Effects are written straight into Btl, CDB01PC and Matagi. One string gathers the message, with
 * ',' between segments and '_' between per-target entries. The instance fields filled at the top
 * are shared by every branch, so they must be set before any branch runs.
 */
using System;
using static CDB;
using static UDB;
using UnityEngine;

public partial class CMagicInBattlePc : MonoBehaviour
{
	/// <summary>
	/// Resolves one party member's spell or item for this turn and leaves the battle message in
	/// wkArea.wkAreaStr[0]. The actor is Btl.BtlSpNo[Btl.BtlSpIx]. mTaiKbn picks the target class:
	/// 1 is one ally, 2 is the whole party, 4 is one monster (plus an optional second), 5 is a
	/// whole group (plus an optional second group), 6 is every group, and 7 is the field. Refusals
	/// return early and write their own message. Every path that reaches the end adds a "@" prefix
	/// and runs the group action cancel loop.
	/// </summary>
	private void MgcInBattleMainPc()
	{
		// text gathers the whole message for this turn. Branches append to it, and per-target
		// entries are split by '_'. If mTaiKbn or mActID matches none of the branches below, text
		// stays empty and the '@' write at the end is skipped. wkArea.wkAreaStr[0] then keeps
		// whatever an earlier call left there, and the MP already paid stays paid.
		string text = string.Empty;
		// SW[3] must be a member of CDB05Syozoku.PTID, and the acting character must be in
		// CDB01PC.ID. A missing entry gives an index of -1, and the lookups that follow would
		// throw.
		short partyId = CDB50ETC.SW[3];
		short partyIndex = (short)Array.IndexOf<short>(CDB05Syozoku.PTID, partyId);
		// partyName is read here for every action, but only the party-wide messages of mTaiKbn 2
		// put it into the text. Those are actions 91, 92–94 and 183, the barriers and the weapon
		// enchantments. The other target classes name the caster, the ally or the monster group
		// instead.
		string partyName = CDB05Syozoku.PTName[partyIndex];
		// These fields live on the object, not in the call, so a support slot chosen for an
		// earlier caster would otherwise survive into this cast. The reset matters most when
		// mActIx is -1. SinraiEisyoSienSet is then skipped, and nothing else writes eSiPos before
		// the branches test it with eSiPos ≥ 0.
		this.eSiPos = -1;
		// eSiRate and eSiKouk are replaced with new six-entry arrays of zeros on each call, one
		// entry per possible support slot. Multipliers from the previous cast are dropped together
		// with eSiPos.
		this.eSiRate = new float[6];
		this.eSiKouk = new float[6];
		// mItemSW of -1 marks a spell. It changes only in the command 5 block below. The
		// spell-only tests later on compare it with -1: the UseName override, the Jty02 and Jty03
		// refusal, the use count and the misfire roll.
		this.mItemSW = -1;
		// mPcPos indexes the per-battle Btl.Pc* arrays, and mPcIx indexes the persistent CDB01PC
		// arrays. The two must not be swapped.
		this.mPcPos = Btl.BtlSpNo[(int)Btl.BtlSpIx];
		// The actor's party slot is read from Btl.BtlSpNo at index Btl.BtlSpIx. The same slot
		// later indexes PcActID, PcComIn, the PcKaku arrays and the target selectors PcTa1SW and
		// PcTa2SW, so all of them must describe the same actor and the same turn.
		this.mPcID = Btl.PcID[(int)this.mPcPos];
		this.mPcIx = (short)Array.IndexOf<short>(CDB01PC.ID, this.mPcID);
		this.mPcNm = CDB01PC.Name[(int)this.mPcIx];
		// mActID is the action chosen in this slot. For items it is still an action ID. Its
		// UDB05Action row supplies the Hty stats and the inBattle flag that the item block below
		// reads in place of the user's own stats.
		this.mActID = Btl.PcActID[(int)this.mPcPos];
		// Array.IndexOf returns -1 when the ID is not in UDB05Action.ID, and the cast to short
		// keeps that -1, which the three guarded reads below depend on. For example, an ID at
		// position 12 of the table gives mActIx 12, and UseMP, TaiKBN and ActName are all read
		// from row 12.
		this.mActIx = (short)Array.IndexOf<int>(UDB05Action.ID, this.mActID);
		// If the action is not in UDB05Action, mUseMP, mTaiKbn and mActNm are not assigned in this
		// call, and the eSi setup below is skipped.
		if (this.mActIx >= 0)
		{
			// The table cost is narrowed to short here. The three flag steps further down can
			// double it up to three times before it is compared with the caster's MP.
			this.mUseMP = (short)UDB05Action.UseMP[(int)this.mActIx];
		}
		if (this.mActIx >= 0)
		{
			// mTaiKbn selects which target branch runs near the end of the method. A value other
			// than 1, 2, 4, 5, 6 or 7 reaches no branch and leaves text empty. A value of 7 does
			// something only together with action 75.
			this.mTaiKbn = (short)UDB05Action.TaiKBN[(int)this.mActIx];
		}
		if (this.mActIx >= 0)
		{
			// mActNm is the default action name in every message. A CDB03Action UseName for
			// spells, or the item tables and CDB02SyojiItem for items, can replace it below.
			this.mActNm = UDB05Action.ActName[(int)this.mActIx];
		}
		// The mKaku flags are compared with 1 throughout. [0] doubles the contest roll, [1]
		// enables the second target from PcTa2SW, [2] doubles the effect, and [3] brings the
		// misfire chance and the ×0.8 effect. The first three also each double the MP cost.
		this.mKaku[0] = Btl.PcKaku1[(int)this.mPcPos];
		this.mKaku[1] = Btl.PcKaku2[(int)this.mPcPos];
		this.mKaku[2] = Btl.PcKaku3[(int)this.mPcPos];
		this.mKaku[3] = Btl.PcKaRi[(int)this.mPcPos];
		// mActCDBIx may be -1. It is only used behind a ≥ 0 check.
		this.mActCDBIx = (short)Array.IndexOf<short>(CDB03Action.ActID, this.mActID);
		if (this.mActIx >= 0)
		{
			// eSiPos was reset to -1 just above. The eSiKouk multiplier therefore applies only
			// when eSiPos is 0 or more after this call.
			this.SinraiEisyoSienSet();
		}
		// Command 5 is an item use. Kaku1, Kaku2 and Kaku3 then carry the item ID, the holding
		// slot and the break chance instead of flags. They are copied out and then cleared in both
		// Btl and mKaku. Without the clearing, the item ID would be read as a doubling flag by the
		// MP and effect multipliers below.
		if (Btl.PcComIn[(int)this.mPcPos] == 5)
		{
			// Items get no casting support. A slot that SinraiEisyoSienSet may have chosen a few
			// lines above is dropped again, so neither the eSiKouk multiplier nor the support line
			// applies to an item, whatever the party's state.
			this.eSiPos = -1;
			this.mItemSW = Btl.PcKaku1[(int)this.mPcPos];
			// mItemSJ is the holding slot that Kaku2 carried. It is matched against
			// CDB02SyojiItem.Pos together with the owner's ID, both for the item's custom UseName
			// and for the entry that is converted when the item breaks.
			this.mItemSJ = Btl.PcKaku2[(int)this.mPcPos];
			this.mItemHS = Btl.PcKaku3[(int)this.mPcPos];
			// A cost of 0 passes the MP test for any MP of 0 or more. The three doubling steps
			// below multiply 0 and leave it at 0.
			this.mUseMP = 0;
			// Clearing the Btl copies as well as mKaku means that later reads of this slot's
			// PcKaku1–3 and PcKaRi see 0 rather than the item ID, the slot and the break chance.
			Btl.PcKaku1[(int)this.mPcPos] = 0;
			this.mKaku[0] = 0;
			Btl.PcKaku2[(int)this.mPcPos] = 0;
			this.mKaku[1] = 0;
			Btl.PcKaku3[(int)this.mPcPos] = 0;
			this.mKaku[2] = 0;
			Btl.PcKaRi[(int)this.mPcPos] = 0;
			this.mKaku[3] = 0;
		}
		// A custom UseName from CDB03Action replaces the action name only for spells. Items take
		// their names from the item tables below.
		if (this.mItemSW == -1 && this.mActCDBIx >= 0 && CDB03Action.UseName[(int)this.mActCDBIx] != string.Empty && CDB03Action.UseName[(int)this.mActCDBIx] != null)
		{
			// Both an empty and a null UseName are skipped, so only a non-empty CDB03Action entry
			// replaces the UDB05Action name. The replaced name then appears in every sentence
			// built below, including the refusals.
			this.mActNm = CDB03Action.UseName[(int)this.mActCDBIx];
		}
		if (this.mItemSW != -1)
		{
			short num3 = -1;
			// num4 is the length of the carried-item table scanned by the name loop below. num3,
			// above, holds whichever name-table index is found, and it stays -1 when the ID lies
			// outside the three ranges.
			short num4 = (short)CDB02SyojiItem.ID.Length;
			// The ID range selects the name table: 2000s use UDB06Buki, 3000s UDB07Bougu and 6000s
			// UDB10Item. The ID must exist in that table, because an index of -1 would throw. IDs
			// outside these ranges keep the action name.
			if (this.mItemSW >= 2000 && this.mItemSW <= 2999)
			{
				// For example, item ID 2150 falls in the 2000s. It is searched in UDB06Buki.ID and
				// names the action from UDB06Buki.KName at the same index. The three ranges do not
				// overlap, so at most one of these lookups runs.
				num3 = (short)Array.IndexOf<int>(UDB06Buki.ID, this.mItemSW);
				this.mActNm = UDB06Buki.KName[(int)num3];
			}
			if (this.mItemSW >= 3000 && this.mItemSW <= 3999)
			{
				num3 = (short)Array.IndexOf<int>(UDB07Bougu.ID, this.mItemSW);
				this.mActNm = UDB07Bougu.KName[(int)num3];
			}
			if (this.mItemSW >= 6000 && this.mItemSW <= 6999)
			{
				num3 = (short)Array.IndexOf<int>(UDB10Item.ID, this.mItemSW);
				this.mActNm = UDB10Item.KName[(int)num3];
			}
			// There is no break in this loop, so if several entries match the owner and slot, the
			// last non-empty UseName is used.
			for (short num5 = 0; num5 < num4; num5 += 1)
			{
				// An entry matches when its owner ID equals the actor's ID and its Pos equals the
				// slot carried in Kaku2. Entries with an empty or null UseName are passed over, so
				// the table name from above stays unless a custom name exists.
				if (CDB02SyojiItem.ID[(int)num5] == this.mPcID && CDB02SyojiItem.Pos[(int)num5] == this.mItemSJ && CDB02SyojiItem.UseName[(int)num5] != string.Empty && CDB02SyojiItem.UseName[(int)num5] != null)
				{
					this.mActNm = CDB02SyojiItem.UseName[(int)num5];
				}
			}
		}
		// Each of mKaku[0], mKaku[1] and mKaku[2] that equals 1 doubles the MP cost. For example,
		// a base cost of 10 with all three set costs 80. The result is cast back to short, so the
		// doubled cost must still fit in a short.
		if (this.mKaku[0] == 1)
		{
			// Each doubling is done in int and narrowed to short. For example, a base of 20 with
			// mKaku[0] and mKaku[2] set gives 40 and then 80, and the unset mKaku[1] leaves it
			// alone.
			this.mUseMP = (short)(this.mUseMP * 2);
		}
		if (this.mKaku[1] == 1)
		{
			this.mUseMP = (short)(this.mUseMP * 2);
		}
		if (this.mKaku[2] == 1)
		{
			this.mUseMP = (short)(this.mUseMP * 2);
		}
		// Jty02 or Jty03 on the caster blocks only spells. The test comes before the MP check, so
		// nothing is spent. If both are set, both refusal phrases are appended.
		if (this.mItemSW == -1 && (CDB01PC.Jty02[(int)this.mPcIx] >= 1 || CDB01PC.Jty03[(int)this.mPcIx] >= 1))
		{
			// Every message in this method starts from this same caster sentence, built from mPcNm
			// and mActNm, and the refusals differ only in the phrase that follows it.
			text = this.mPcNm + "は" + this.mActNm + "を使用した";
			// A sentence of 20 characters or more gets a ',' inserted after the subject. ','
			// separates the message segments and "_" separates the per-target entries. The same
			// 20-character rule is repeated for every message built in this method.
			if (text.Length >= 20)
			{
				// For example, a 6-character caster name and a 10-character action name give 6 + 1
				// + 10 + 5 = 22 characters. The ',' form is then used, and the sentence is split
				// after the subject. string.Concat turns the char ',' into the text ",".
				text = string.Concat(new object[]
				{
					this.mPcNm,
					"は",
					',',
					this.mActNm,
					"を使用した"
				});
			}
			// The ',' ends the caster segment, so the refusal phrases form a second segment. When
			// both statuses are set, the two phrases share that one segment with nothing between
			// them.
			text += ',';
			if (CDB01PC.Jty02[(int)this.mPcIx] >= 1)
			{
				text += "しかし沈黙で詠唱できない……";
			}
			if (CDB01PC.Jty03[(int)this.mPcIx] >= 1)
			{
				text += "しかし恐怖で詠唱できない……";
			}
			// Nothing has changed yet for this spell: no MP is spent, CDB03UpdateUse is not called
			// and no random roll has been made.
			wkArea.wkAreaStr[0] = text;
			return;
		}
		// The cast is refused only when the cost is greater than the current MP. A cost equal to
		// the current MP is allowed and leaves 0 MP.
		short num6 = CDB01PC.NowMP[(int)this.mPcIx];
		// num6 is read once and reused for the deduction below, so the cost is compared with, and
		// subtracted from, the same value. For example, a cost of 12 against 10 MP is refused, and
		// a cost of 10 against 10 MP goes on and leaves 0.
		if (this.mUseMP > num6)
		{
			text = this.mPcNm + "は" + this.mActNm + "を使用した";
			if (text.Length >= 20)
			{
				text = string.Concat(new object[]
				{
					this.mPcNm,
					"は",
					',',
					this.mActNm,
					"を使用した"
				});
			}
			text += ',';
			// This refusal can also be reached by an item. An item's cost is 0, though, so the
			// refusal fires for an item only when NowMP is already negative.
			text += "しかしＭＰが足りない。";
			wkArea.wkAreaStr[0] = text;
			return;
		}
		// MP is deducted here, before the misfire roll, the item checks and every "no effect"
		// refusal below. Those later outcomes therefore still cost the MP, and none of them
		// refunds it. Items reach this point with mUseMP 0.
		CDB01PC.NowMP[(int)this.mPcIx] = (short)((int)num6 - (int)this.mUseMP);
		// The use count is updated only for spells, and only after MP has been taken.
		if (this.mItemSW == -1)
		{
			// CDB03UpdateUse takes the character ID and the action ID. It runs after the MP
			// deduction and before the misfire roll, so a cast that then misfires, or ends in a
			// later "no effect" refusal, still counts as a use.
			CDBSort.CDB03UpdateUse(this.mPcID, this.mActID);
		}
		// A spell cast with mKaku[3] == 1 misfires on a roll below 31. MP has already been spent
		// at this point. Items never misfire, because their mKaku[3] was cleared and the test also
		// requires mItemSW == -1.
		short num7 = CRan.CreRan(1, 100);
		// num7 is drawn on every call that gets this far, items included, but it is tested only
		// for a spell with mKaku[3] set. For example, a roll of 30 misfires, and a roll of 31 goes
		// on to the effect.
		if (this.mItemSW == -1 && this.mKaku[3] == 1 && (int)num7 < 31)
		{
			text = this.mPcNm + "は" + this.mActNm + "を使用した";
			if (text.Length >= 20)
			{
				text = string.Concat(new object[]
				{
					this.mPcNm,
					"は",
					',',
					this.mActNm,
					"を使用した"
				});
			}
			text += ',';
			text += "魔法は正しく発動しなかった。";
			wkArea.wkAreaStr[0] = text;
			// Returning here skips the stat setup, every effect branch and the caps on Kill, EP
			// and GP. The MP taken above and the use count stay as they are.
			return;
		}
		// Both strings are comma lists, and every field read below must parse as an integer.
		// ItemHosei fields 5–9 are added to Int, Map, Fai, Spp and Men, and fields 11–18 become
		// the mh bonuses. SzkClsHosei fields 4, 6, 8 and 10 are later used as contest divisors, so
		// they must be nonzero.
		string[] array = CKansu.ItemHosei(this.mPcID).Split(new char[]
		{
			','
		});
		// In the contest formulas below, SzkClsHosei field 4 divides the Map rolls, field 6 the
		// Fai rolls, field 8 the Spp rolls and field 10 the Men rolls. ItemHosei is read for the
		// caster here and again for the target in the revival branch.
		string[] array2 = CKansu.SzkClsHosei(this.mPcID).Split(new char[]
		{
			','
		});
		// The effective stat is the base value plus the equipment bonus plus the in-battle
		// modifier. The sum is cast to short.
		this.mInt = (short)((int)CDB01PC.Int[(int)this.mPcIx] + int.Parse(array[5]) + (int)Btl.PcIntMv[(int)this.mPcPos]);
		this.mMap = (short)((int)CDB01PC.Map[(int)this.mPcIx] + int.Parse(array[6]) + (int)Btl.PcMapMv[(int)this.mPcPos]);
		this.mFai = (short)((int)CDB01PC.Fai[(int)this.mPcIx] + int.Parse(array[7]) + (int)Btl.PcFaiMv[(int)this.mPcPos]);
		this.mSpp = (short)((int)CDB01PC.Spp[(int)this.mPcIx] + int.Parse(array[8]) + (int)Btl.PcSppMv[(int)this.mPcPos]);
		this.mMen = (short)((int)CDB01PC.Men[(int)this.mPcIx] + int.Parse(array[9]) + (int)Btl.PcMenMv[(int)this.mPcPos]);
		// The mh bonuses are added in the formulas by school. mhman appears in the Map formulas
		// and mhSei in the Fai formulas. mhHon, mhKor, mhKaz, mhDen, mhDai and mhYam appear in the
		// Spp ones, for example mhHon in actions 132–136 and mhYam in 156 and 167. short.Parse
		// needs each field to be an integer that fits in a short.
		this.mhman = short.Parse(array[11]);
		this.mhHon = short.Parse(array[12]);
		this.mhKor = short.Parse(array[13]);
		this.mhKaz = short.Parse(array[14]);
		this.mhDen = short.Parse(array[15]);
		this.mhDai = short.Parse(array[16]);
		this.mhSei = short.Parse(array[17]);
		this.mhYam = short.Parse(array[18]);
		// Seikak 1 gains ×1.1 on days 0–49, and Seikak 2 or above on days 150–199. Each stat is
		// truncated separately, so 57 becomes 62.
		this.mPcSei = CDB01PC.Seikak[(int)this.mPcIx];
		// GameDays is read from SW[4] and stored on the object, where the revival branch also
		// reads it. Every window below starts at 0 or higher, so a negative day count matches none
		// of them.
		this.GameDays = CDB50ETC.SW[4];
		// The Seikak 1 window and the Seikak 2 window differ in both Seikak and days, so a caster
		// gets at most one ×1.1 step. The second block of each pair covers Spp and Men, so all
		// five stats rise together on a qualifying day.
		if (this.mPcSei == 1 && this.GameDays >= 0 && this.GameDays < 50)
		{
			// Each stat is multiplied as a float and truncated on its own, so small values can
			// gain nothing. For example, 9 × 1.1 = 9.9 stays 9.
			this.mInt = (short)((float)this.mInt * 1.1f);
			this.mMap = (short)((float)this.mMap * 1.1f);
			this.mFai = (short)((float)this.mFai * 1.1f);
		}
		if (this.mPcSei == 1 && this.GameDays >= 0 && this.GameDays < 50)
		{
			this.mSpp = (short)((float)this.mSpp * 1.1f);
			this.mMen = (short)((float)this.mMen * 1.1f);
		}
		if (this.mPcSei >= 2 && this.GameDays >= 150 && this.GameDays < 200)
		{
			this.mInt = (short)((float)this.mInt * 1.1f);
			this.mMap = (short)((float)this.mMap * 1.1f);
			this.mFai = (short)((float)this.mFai * 1.1f);
		}
		if (this.mPcSei >= 2 && this.GameDays >= 150 && this.GameDays < 200)
		{
			this.mSpp = (short)((float)this.mSpp * 1.1f);
			this.mMen = (short)((float)this.mMen * 1.1f);
		}
		// Every caster gets Int ×1.3 on days 51–99. Day 50 is in neither this window nor the
		// Seikak 1 window.
		if (this.GameDays >= 51 && this.GameDays < 100)
		{
			// This window starts at 51, so it never overlaps either Seikak window, and Int gets at
			// most one of the ×1.1 and ×1.3 steps. For example, Int 62 on day 60 becomes 80,
			// because 62 × 1.3 = 80.6 is truncated.
			this.mInt = (short)((float)this.mInt * 1.3f);
		}
		// Items ignore the user's own stats. Int, Map, Fai, Spp and Men are replaced by the
		// action's Hty values, and actions 99 and 100 double them. The GameDays bonuses above are
		// overwritten as well.
		if (this.mItemSW != -1)
		{
			// num8 is the carried-item table length. It is read once here for the break loop
			// further down.
			short num8 = (short)CDB02SyojiItem.ID.Length;
			short num9 = 1;
			if (this.mActID == 99)
			{
				num9 = 2;
			}
			if (this.mActID == 100)
			{
				num9 = 2;
			}
			if (this.mActIx >= 0)
			{
				// mItemAct copies the action's inBattle flag for the test below. When mActIx is
				// -1, mItemAct keeps the value from an earlier call, but the second condition of
				// the same test refuses that case anyway.
				this.mItemAct = (short)UDB05Action.inBattle[(int)this.mActIx];
				// For example, an action with HtyInt 30 gives the item user an Int of 30, or 60
				// for action 99. The user's ItemHosei bonus and Btl modifiers are replaced too.
				// The mh bonuses parsed above are not replaced, so they still come from the user's
				// equipment.
				this.mInt = (short)((int)UDB05Action.HtyInt[(int)this.mActIx] * (int)num9);
				this.mMap = (short)((int)UDB05Action.HtyMap[(int)this.mActIx] * (int)num9);
				this.mFai = (short)((int)UDB05Action.HtyFai[(int)this.mActIx] * (int)num9);
				this.mSpp = (short)((int)UDB05Action.HtySpp[(int)this.mActIx] * (int)num9);
				this.mMen = (short)((int)UDB05Action.HtyMen[(int)this.mActIx] * (int)num9);
				// After the MP doubling above has run, items force mKaku[0] to 1. Item effects
				// therefore get the doubled caster contest roll and, for action 99, a doubled
				// revival HP, without paying doubled MP.
				this.mKaku[0] = 1;
			}
			// An item whose action is not usable in battle (inBattle != 1), or whose action is not
			// in UDB05Action, is consumed as "no effect". Because the break roll comes after this
			// return, such an item can never break.
			if (this.mItemAct != 1 || this.mActIx <= -1)
			{
				string text2 = this.mPcNm + "は" + this.mActNm + "を使用した";
				if (text2.Length >= 20)
				{
					text2 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				// At this point only the stat fields and mKaku[0] have changed. The item's entry
				// in CDB02SyojiItem is left as it was.
				wkArea.wkAreaStr[0] = text2 + ",しかし効果は無い……";
				return;
			}
			// num9 is reused here as the break roll. A roll at or below mItemHS destroys the item.
			// The item is unequipped, the equipment totals are regenerated, the first entry
			// matching the owner and slot is converted by CDB02Garakuta, and the owner's items are
			// re-sorted. The effect below still resolves with the stats that were already copied.
			num9 = CRan.CreRan(1, 100);
			// For example, with mItemHS 20 a roll of 20 breaks the item and a roll of 21 does not.
			// A break chance of 0 breaks it only on a roll of 0 or below.
			if ((int)num9 <= (int)this.mItemHS)
			{
				// The item is unequipped from slot mItemSJ first and the owner's equipment totals
				// are rebuilt, so the owner's bonuses no longer include it before its table entry
				// is converted.
				CDBSort.CDB02SoubiKaijo(this.mPcID, this.mItemSJ, 1);
				CDBSort.CDB02SoubiGen(this.mPcID);
				// The loop stops at the first matching owner-and-slot entry, so at most one item
				// is converted per use.
				for (short num10 = 0; num10 < num8; num10 += 1)
				{
					if (CDB02SyojiItem.ID[(int)num10] == this.mPcID && CDB02SyojiItem.Pos[(int)num10] == this.mItemSJ)
					{
						CDBSort.CDB02Garakuta(num10);
						break;
					}
				}
				// The owner's list is sorted once, after the conversion, so entries may move.
				// mItemSJ is not read again in this call after this point.
				CDBSort.CDB02SortKojin(this.mPcID);
			}
		}
		// The single-ally target is a party slot from PcTa1SW. That slot indexes Btl, and the ID
		// lookup gives the CDB01PC index.
		if (this.mTaiKbn == 1)
		{
			short num11 = Btl.PcTa1SW[(int)this.mPcPos];
			short num12 = Btl.PcID[(int)num11];
			// num12 is the target's character ID taken from the party slot, and num13 is its
			// CDB01PC row. An ID missing from CDB01PC.ID gives -1, and the Name read a few lines
			// below would then fail.
			short num13 = (short)Array.IndexOf<short>(CDB01PC.ID, num12);
			// num14 comes from SinraiSum between the caster and the target, and is passed to
			// SinraiKaifukuRate to scale the heals and buffs below.
			short num14 = CKansu2.SinraiSum(this.mPcID, num12);
			string targetName = CDB01PC.Name[(int)num13];
			// Actions 83–85 and 129 are the rolled heals. The if blocks in this branch are not
			// chained with else, but their action ID sets do not overlap, so at most one of them
			// runs per cast.
			if (this.mActID >= 83 && this.mActID <= 85 || this.mActID == 129)
			{
				short num15 = 0;
				short num16 = 0;
				// num17 keeps the target's HP before healing, so the gain shown in the message can
				// be taken after the MaxHP clamp.
				short num17 = CDB01PC.NowHP[(int)num13];
				// PcJyotaiStr takes the character ID num12, not the table row. Its result is
				// compared with three fixed state strings just below.
				string text3 = CKansu.PcJyotaiStr(num12);
				// Healing is refused for the three listed PcJyotaiStr states and for a target
				// already at MaxHP. MP has already been spent.
				if (text3 == "死亡" || text3 == "灰化" || text3 == "消滅" || CDB01PC.NowHP[(int)num13] == CDB01PC.MaxHP[(int)num13])
				{
					text = this.mPcNm + "は" + this.mActNm + "を使用した";
					if (text.Length >= 20)
					{
						text = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					// Unlike the refusals made before MP is spent, this one writes the '@' prefix
					// into its message itself.
					wkArea.wkAreaStr[0] = "@" + text + ",しかし効果は無い……";
					return;
				}
				// These are the heal formulas. For action 83 with Int 40, Fai 40 and mhSei 2, a
				// CreDice(2, 8) result of 9 gives 10 + 10 + 2 + 9 = 31.
				if (this.mActID == 83)
				{
					num15 = (short)((int)this.mInt / 4 + (int)this.mFai / 4 + (int)this.mhSei + CRan.CreDice(2, 8));
				}
				if (this.mActID == 84)
				{
					// Action 84 uses Int / 3, Fai / 2 and CreDice(3, 12). For example, Int 60, Fai
					// 40 and mhSei 2 with a dice result of 20 give 20 + 20 + 2 + 20 = 62.
					num15 = (short)((int)this.mInt / 3 + (int)this.mFai / 2 + (int)this.mhSei + CRan.CreDice(3, 12));
				}
				if (this.mActID == 85)
				{
					// Action 85 adds the whole Fai and CreDice(5, 20). For example, Int 60, Fai 40
					// and mhSei 2 with a dice result of 50 give 30 + 40 + 2 + 50 = 122.
					num15 = (short)((int)this.mInt / 2 + (int)this.mFai + (int)this.mhSei + CRan.CreDice(5, 20));
				}
				if (this.mActID == 129)
				{
					// Action 129 uses Spp and a flat 5 instead of Fai and mhSei. For example, Int
					// 40, Spp 30 and a CreDice(3, 12) of 18 give 10 + 30 + 5 + 18 = 63.
					num15 = (short)((int)this.mInt / 4 + (int)this.mSpp + 5 + CRan.CreDice(3, 12));
				}
				// The modifiers apply in a fixed order: ×0.8, then ×2, then the rate, then
				// eSiKouk, with a short truncation after each step. For example, 31 becomes 24,
				// then 48, before the rate is applied.
				if (this.mKaku[3] == 1)
				{
					num15 = (short)((float)num15 * 0.8f);
				}
				if (this.mKaku[2] == 1)
				{
					num15 = (short)((float)num15 * 2f);
				}
				// num14, the Sinrai total for the caster and this target, is turned into a float
				// rate by SinraiKaifukuRate, and the product is truncated to short. For example, a
				// heal of 48 at a rate of 1.2 becomes 57.
				num15 = (short)((float)num15 * this.SinraiKaifukuRate(num14));
				if ((int)this.eSiPos >= 0)
				{
					// eSiKouk for the chosen support slot is the last factor. For example, 57 at a
					// multiplier of 1.5 becomes 85, since 85.5 is truncated.
					num15 = (short)((float)num15 * this.eSiKouk[(int)this.eSiPos]);
				}
				// HP is clamped to MaxHP after the addition, and num16 is the gain that actually
				// landed. For example, 90/100 healed by 31 reports 10.
				CDB01PC.NowHP[(int)num13] = (short)((int)CDB01PC.NowHP[(int)num13] + (int)num15);
				// The addition is done in int and narrowed to short before the clamp compares it
				// with MaxHP.
				if (CDB01PC.NowHP[(int)num13] >= CDB01PC.MaxHP[(int)num13])
				{
					CDB01PC.NowHP[(int)num13] = CDB01PC.MaxHP[(int)num13];
				}
				num16 = (short)((int)CDB01PC.NowHP[(int)num13] - (int)num17);
				string text4 = this.mPcNm + "は" + this.mActNm + "を使用した";
				// The message shows num16, the HP actually gained, not the rolled num15, so a heal
				// on a nearly full target reports only the small real gain.
				string text5 = targetName + "はＨＰが" + ((int)num16).ToString() + "回復した！";
				if (text4.Length >= 20)
				{
					text4 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				if (text5.Length >= 20)
				{
					// The long form moves the ',' to just after the target's name, so the HP part
					// becomes its own segment in the split message.
					text5 = targetName + "は" + ',' + "ＨＰが" + ((int)num16).ToString() + "回復した！";
				}
				// The support line is placed in the caster segment, after the caster sentence and
				// before the ',' that starts the target segment.
				if ((int)this.eSiPos >= 0)
				{
					text4 = text4 + "," + this.eSiNm + "は詠唱を支援！";
				}
				// This heal gives one entry of two segments, the caster part and the target part,
				// joined by ','.
				text = text4 + "," + text5;
			}
			// Action 86 sets HP to full and also clears Jty01–Jty06, so it is allowed on a target
			// already at full HP. Action 130 only sets HP to full and is refused at full HP.
			if (this.mActID == 86 || this.mActID == 130)
			{
				short num15 = 0;
				// num18 is the HP before the restore, and num15 becomes the whole missing amount.
				// For action 86 on a target already at full HP that amount is 0, and the message
				// still reports it.
				short num18 = CDB01PC.NowHP[(int)num13];
				// array3 holds one flag per status, Jty01 to Jty06 in order. A flag is set when
				// that status is cleared, so the message lists only what was actually removed.
				short[] array3 = new short[6];
				string text6 = string.Empty;
				string text3 = CKansu.PcJyotaiStr(num12);
				if (text3 == "死亡" || text3 == "灰化" || text3 == "消滅" || (this.mActID == 130 && CDB01PC.NowHP[(int)num13] == CDB01PC.MaxHP[(int)num13]))
				{
					text = this.mPcNm + "は" + this.mActNm + "を使用した";
					if (text.Length >= 20)
					{
						text = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					wkArea.wkAreaStr[0] = "@" + text + ",しかし効果は無い……";
					return;
				}
				// The amount restored is the whole missing HP, not a rolled value.
				CDB01PC.NowHP[(int)num13] = CDB01PC.MaxHP[(int)num13];
				// For example, a target at 40 of 100 HP is set to 100, and 60 is reported.
				num15 = (short)((int)CDB01PC.NowHP[(int)num13] - (int)num18);
				if (this.mActID == 86)
				{
					// A status is cleared and flagged only if it was 1 or more, so statuses the
					// target did not have stay out of the message.
					if (CDB01PC.Jty01[(int)num13] >= 1)
					{
						CDB01PC.Jty01[(int)num13] = 0;
						array3[0] = 1;
					}
					if (CDB01PC.Jty02[(int)num13] >= 1)
					{
						CDB01PC.Jty02[(int)num13] = 0;
						array3[1] = 1;
					}
					if (CDB01PC.Jty03[(int)num13] >= 1)
					{
						CDB01PC.Jty03[(int)num13] = 0;
						array3[2] = 1;
					}
					if (CDB01PC.Jty04[(int)num13] >= 1)
					{
						CDB01PC.Jty04[(int)num13] = 0;
						array3[3] = 1;
					}
					if (CDB01PC.Jty05[(int)num13] >= 1)
					{
						CDB01PC.Jty05[(int)num13] = 0;
						array3[4] = 1;
					}
					if (CDB01PC.Jty06[(int)num13] >= 1)
					{
						CDB01PC.Jty06[(int)num13] = 0;
						array3[5] = 1;
					}
					// The cured statuses are listed in a fixed order with "・" only between
					// entries. The closing phrase is added only when at least one status was
					// cleared.
					if (array3[0] == 1)
					{
						// For example, if Jty01 and Jty04 were cleared, the list holds the Jty01
						// label, '・', the Jty04 label and then the closing phrase.
						text6 += "昏睡";
					}
					if (text6 != string.Empty && array3[1] == 1)
					{
						text6 += "・";
					}
					if (array3[1] == 1)
					{
						text6 += "沈黙";
					}
					if (text6 != string.Empty && array3[2] == 1)
					{
						text6 += "・";
					}
					if (array3[2] == 1)
					{
						text6 += "恐怖";
					}
					if (text6 != string.Empty && array3[3] == 1)
					{
						text6 += "・";
					}
					if (array3[3] == 1)
					{
						text6 += "猛毒";
					}
					if (text6 != string.Empty && array3[4] == 1)
					{
						text6 += "・";
					}
					if (array3[4] == 1)
					{
						text6 += "麻痺";
					}
					if (text6 != string.Empty && array3[5] == 1)
					{
						text6 += "・";
					}
					if (array3[5] == 1)
					{
						text6 += "石化";
					}
					if (text6 != string.Empty)
					{
						text6 += "が回復！";
					}
				}
				string text7 = this.mPcNm + "は" + this.mActNm + "を使用した";
				// The HP segment is built for both actions. For action 130 it is the only target
				// segment, since text6 is filled only for action 86.
				string text8 = targetName + "はＨＰが" + ((int)num15).ToString() + "回復！";
				if (text7.Length >= 20)
				{
					text7 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				if (text8.Length >= 20)
				{
					text8 = targetName + "は" + ',' + "ＨＰが" + ((int)num15).ToString() + "回復！";
				}
				if (text6 != string.Empty)
				{
					// When statuses were cleared they become a third segment after the HP segment,
					// so action 86 can produce an entry of three ','-separated parts.
					text8 = text8 + "," + text6;
				}
				text = text7 + "," + text8;
			}
			// This restores a flat 30 MP. ×0.8 then ×2 gives 24, then 48. MaxMP caps the result,
			// and num20 reports the real gain.
			if (this.mActID == 90)
			{
				// Unlike the HP heals, this amount uses no caster stat, no Sinrai rate and no
				// eSiKouk, and this branch adds no support line to its message.
				short num19 = 30;
				short num20 = 0;
				short num21 = CDB01PC.NowMP[(int)num13];
				if (this.mKaku[3] == 1)
				{
					// For example, the flat 30 becomes 24 under ×0.8, and then 48 under ×2 when
					// mKaku[2] is also set.
					num19 = (short)((float)num19 * 0.8f);
				}
				if (this.mKaku[2] == 1)
				{
					num19 = (short)((float)num19 * 2f);
				}
				// The MP restore is refused if the target has Jty07, Jty08 or Jty09, has 0 HP or
				// less, or already has full MP.
				if (CDB01PC.Jty07[(int)num13] >= 1 || CDB01PC.Jty08[(int)num13] >= 1 || CDB01PC.Jty09[(int)num13] >= 1 || CDB01PC.NowHP[(int)num13] <= 0 || CDB01PC.NowMP[(int)num13] == CDB01PC.MaxMP[(int)num13])
				{
					// The ×0.8 and ×2 steps above run before this test, but a refusal here drops
					// their result, and the MP the caster spent on the cast stays spent.
					text = this.mPcNm + "は" + this.mActNm + "を使用した";
					if (text.Length >= 20)
					{
						text = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					wkArea.wkAreaStr[0] = "@" + text + ",しかし効果は無い……";
					return;
				}
				// For example, a target at 90 of 100 MP given 48 reaches 138 and is clamped to
				// 100, so 10 is reported.
				CDB01PC.NowMP[(int)num13] = (short)((int)CDB01PC.NowMP[(int)num13] + (int)num19);
				if ((int)CDB01PC.NowMP[(int)num13] > (int)CDB01PC.MaxMP[(int)num13])
				{
					// The clamp uses > here, so a sum equal to MaxMP is kept as it is. The result
					// is the same either way.
					CDB01PC.NowMP[(int)num13] = CDB01PC.MaxMP[(int)num13];
				}
				num20 = (short)((int)CDB01PC.NowMP[(int)num13] - (int)num21);
				string text9 = this.mPcNm + "は" + this.mActNm + "を使用した";
				string text10 = targetName + "はＭＰが" + ((int)num20).ToString() + "回復！";
				if (text9.Length >= 20)
				{
					text9 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				if (text10.Length >= 20)
				{
					text10 = targetName + "は" + ',' + "ＭＰが" + ((int)num20).ToString() + "回復！";
				}
				text = text9 + "," + text10;
			}
			// Actions 95, 96 and 97 need their specific status (Jty04, Jty05, Jty06) to be
			// present. Actions 98 and 131 clear Jty01–Jty06 with no such check, and their message
			// keeps the generic label in text11.
			if (this.mActID >= 95 && this.mActID <= 98 || this.mActID == 131)
			{
				if (CDB01PC.Jty07[(int)num13] >= 1 || CDB01PC.Jty08[(int)num13] >= 1 || CDB01PC.Jty09[(int)num13] >= 1 || CDB01PC.NowHP[(int)num13] <= 0 || (this.mActID == 95 && CDB01PC.Jty04[(int)num13] <= 0) || (this.mActID == 96 && CDB01PC.Jty05[(int)num13] <= 0) || (this.mActID == 97 && CDB01PC.Jty06[(int)num13] <= 0))
				{
					text = this.mPcNm + "は" + this.mActNm + "を使用した";
					if (text.Length >= 20)
					{
						text = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					wkArea.wkAreaStr[0] = "@" + text + ",しかし効果は無い……";
					return;
				}
				string text11 = "状態異常";
				if (this.mActID == 95)
				{
					// Only the status belonging to the action is cleared. The refusal above has
					// already made sure that status was present.
					CDB01PC.Jty04[(int)num13] = 0;
					text11 = "猛毒";
				}
				if (this.mActID == 96)
				{
					CDB01PC.Jty05[(int)num13] = 0;
					text11 = "麻痺";
				}
				if (this.mActID == 97)
				{
					CDB01PC.Jty06[(int)num13] = 0;
					text11 = "石化";
				}
				if (this.mActID == 98 || this.mActID == 131)
				{
					CDB01PC.Jty01[(int)num13] = 0;
					CDB01PC.Jty02[(int)num13] = 0;
					CDB01PC.Jty03[(int)num13] = 0;
					CDB01PC.Jty04[(int)num13] = 0;
					CDB01PC.Jty05[(int)num13] = 0;
					CDB01PC.Jty06[(int)num13] = 0;
				}
				string text12 = this.mPcNm + "は" + this.mActNm + "を使用した";
				string text13 = targetName + "は" + text11 + "から回復した！";
				if (text12.Length >= 20)
				{
					text12 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				if (text13.Length >= 20)
				{
					text13 = targetName + "は" + ',' + text11 + "から回復した！";
				}
				text = text12 + "," + text13;
			}
			// Revival (99 and 100) needs Jty07 or Jty08 on the target, and no Jty09. The target's
			// Vit includes ItemHosei field 4.
			if (this.mActID >= 99 && this.mActID <= 100)
			{
				// This reads the target's own ItemHosei, called with the target ID num12, so field
				// 4 adds the target's equipment Vit rather than the caster's.
				string[] array4 = CKansu.ItemHosei(num12).Split(new char[]
				{
					','
				});
				// num22 is the target's level, num23 its Vit with the equipment bonus, and num24
				// its Seikak. In the chance formulas below, Vit raises the chance and level lowers
				// it, one point for one point.
				short num22 = (short)CDB01PC.Lv[(int)num13];
				short num23 = (short)((int)CDB01PC.Vit[(int)num13] + int.Parse(array4[4]));
				short num24 = CDB01PC.Seikak[(int)num13];
				short num25 = 0;
				short num26 = 0;
				short num27 = 0;
				// num28 is drawn before the precondition test, so the roll is made even when the
				// revival is then refused.
				short num28 = CRan.CreRan(1, 100);
				// The target's Vit windows are 0–50 and 151–200, both inclusive. They are not the
				// caster's 0–49 and 150–199 windows.
				if (this.GameDays >= 0 && this.GameDays <= 50 && (int)num24 == 1)
				{
					// For example, a Seikak 1 target with Vit 20 on day 50 gets 22. Day 50 is in
					// this window but not in the caster's.
					num23 = (short)((float)num23 * 1.1f);
				}
				if (this.GameDays >= 151 && this.GameDays <= 200 && (int)num24 >= 2)
				{
					num23 = (short)((float)num23 * 1.1f);
				}
				if ((CDB01PC.Jty07[(int)num13] <= 0 && CDB01PC.Jty08[(int)num13] <= 0) || CDB01PC.Jty09[(int)num13] >= 1)
				{
					text = this.mPcNm + "は" + this.mActNm + "を使用した";
					if (text.Length >= 20)
					{
						text = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					wkArea.wkAreaStr[0] = "@" + text + ",しかし効果は無い……";
					return;
				}
				// Level is capped at 100 before it lowers the chances.
				if ((int)num22 >= 100)
				{
					num22 = 100;
				}
				// For action 99 with Int 60, Fai 50, mhSei 0, Vit 20 and Lv 10: Jty07 chance =
				// 550/7 + (20 − 10 − 10) = 78, and Jty08 chance = 500/7 + (20 − 10 − 15) = 66.
				// Action 100 divides by 6 instead of 7.
				if (this.mActID == 99)
				{
					num25 = (short)((this.mInt * 5 + this.mFai * 5) / 7 + (this.mhSei + num23 - (int)num22 - 10));
				}
				if (this.mActID == 99)
				{
					num26 = (short)((this.mInt * 5 + this.mFai * 4) / 7 + (this.mhSei + num23 - (int)num22 - 15));
				}
				if (this.mActID == 100)
				{
					// With the numbers from the action 99 example, action 100 gives a Jty07 chance
					// of 550/6 + 0 = 91 and a Jty08 chance of 500/6 + (20 − 10 − 15) = 78.
					num25 = (short)((this.mInt * 5 + this.mFai * 5) / 6 + (this.mhSei + num23 - (int)num22 - 10));
				}
				if (this.mActID == 100)
				{
					num26 = (short)((this.mInt * 5 + this.mFai * 4) / 6 + (this.mhSei + num23 - (int)num22 - 15));
				}
				if (this.mKaku[3] == 1)
				{
					num25 = (short)((float)num25 * 0.8f);
					num26 = (short)((float)num26 * 0.8f);
				}
				if (this.mKaku[2] == 1)
				{
					// mKaku[2] raises both chances by ×1.2 here, not by ×2 as in the heals. For
					// example, a Jty08 chance of 78 becomes 93 before clamping.
					num25 = (short)((float)num25 * 1.2f);
					num26 = (short)((float)num26 * 1.2f);
				}
				if ((int)this.eSiPos >= 0)
				{
					// eSiKouk scales both chances, each in its own block, before the clamp to the
					// 30–95 and 30–80 ranges.
					num25 = (short)((float)num25 * this.eSiKouk[(int)this.eSiPos]);
				}
				if ((int)this.eSiPos >= 0)
				{
					num26 = (short)((float)num26 * this.eSiKouk[(int)this.eSiPos]);
				}
				// After all modifiers, the Jty07 chance is clamped to 30–95 and the Jty08 chance
				// to 30–80.
				if ((int)num25 > 95)
				{
					// For example, a Jty08 chance of 93 is cut to 80, and a Jty07 chance of 109 is
					// cut to 95. A chance pushed below 30 by the ×0.8 step is raised back to 30.
					num25 = 95;
				}
				if ((int)num26 > 80)
				{
					num26 = 80;
				}
				if ((int)num25 < 30)
				{
					num25 = 30;
				}
				if ((int)num26 < 30)
				{
					num26 = 30;
				}
				// One roll, num28, is compared with whichever chance applies. The checks run in
				// the order 1, 2, 3, 4, and a later match overwrites an earlier one. If both Jty07
				// and Jty08 are set, the Jty08 result wins.
				if (CDB01PC.Jty07[(int)num13] >= 1 && (int)num28 <= (int)num25)
				{
					// For example, a Jty07 target with a chance of 78 gets outcome 1 on a roll of
					// 50 and outcome 3 on a roll of 80. A target with only Jty08 is tested against
					// num26 alone.
					num27 = 1;
				}
				if (CDB01PC.Jty08[(int)num13] >= 1 && (int)num28 <= (int)num26)
				{
					num27 = 2;
				}
				if (CDB01PC.Jty07[(int)num13] >= 1 && (int)num28 > (int)num25)
				{
					num27 = 3;
				}
				if (CDB01PC.Jty08[(int)num13] >= 1 && (int)num28 > (int)num26)
				{
					num27 = 4;
				}
				// Outcomes 1 and 2 take the same success path, which then handles actions 99 and
				// 100 separately. Outcomes 3 and 4 each have their own block below.
				if ((int)num27 >= 1 && (int)num27 <= 2)
				{
					if (this.mActID == 99)
					{
						// For example, Vit 20 and a CreDice(2, 6) of 7 give 2 + 7 = 9. With the ×2
						// from mKaku[0] that becomes 18, and the target is set to 18 HP.
						short num29 = (short)((int)num23 / 10 + CRan.CreDice(2, 6));
						if (this.mKaku[3] == 1)
						{
							num29 = (short)((float)num29 * 0.8f);
						}
						// For items mKaku[0] was forced to 1 above, so an item of action 99
						// doubles this HP even though its user paid no MP.
						if (this.mKaku[0] == 1)
						{
							num29 = (short)((float)num29 * 2f);
						}
						if ((int)this.eSiPos >= 0)
						{
							num29 = (short)((float)num29 * this.eSiKouk[(int)this.eSiPos]);
						}
						// Action 99 sets HP to Vit / 10 plus the dice, rather than adding to it.
						// The ×2 here depends on mKaku[0], which items force on.
						CDB01PC.NowHP[(int)num13] = num29;
					}
					if (this.mActID == 100)
					{
						// Action 100 restores full HP. The MaxHP clamp that follows applies to
						// both actions.
						CDB01PC.NowHP[(int)num13] = CDB01PC.MaxHP[(int)num13];
					}
					// If the HP set by action 99 is greater than MaxHP, it is cut back. For
					// example, a revival HP of 40 on a target with MaxHP 30 leaves 30.
					if ((int)CDB01PC.MaxHP[(int)num13] < (int)CDB01PC.NowHP[(int)num13])
					{
						CDB01PC.NowHP[(int)num13] = CDB01PC.MaxHP[(int)num13];
					}
					// A successful revival also clears every Jty and Jad entry, including the
					// weapon enchantments and buffs.
					CDB01PC.Jty01[(int)num13] = 0;
					CDB01PC.Jty02[(int)num13] = 0;
					CDB01PC.Jty03[(int)num13] = 0;
					CDB01PC.Jty04[(int)num13] = 0;
					CDB01PC.Jty05[(int)num13] = 0;
					CDB01PC.Jty06[(int)num13] = 0;
					CDB01PC.Jty07[(int)num13] = 0;
					CDB01PC.Jty08[(int)num13] = 0;
					CDB01PC.Jty09[(int)num13] = 0;
					CDB01PC.Jad01[(int)num13] = 0;
					CDB01PC.Jad02[(int)num13] = 0;
					CDB01PC.Jad03[(int)num13] = 0;
					CDB01PC.Jad04[(int)num13] = 0;
					CDB01PC.Jad05[(int)num13] = 0;
					CDB01PC.Jad06[(int)num13] = 0;
					CDB01PC.Jad07[(int)num13] = 0;
					CDB01PC.Jad08[(int)num13] = 0;
					CDB01PC.Jad09[(int)num13] = 0;
					CDB01PC.Jad10[(int)num13] = 0;
					CDB01PC.Jad11[(int)num13] = 0;
					CDB01PC.Jad12[(int)num13] = 0;
					CDB01PC.Jad13[(int)num13] = 0;
					CDB01PC.Jad14[(int)num13] = 0;
					CDB01PC.Jad15[(int)num13] = 0;
					string text14 = this.mPcNm + "は" + this.mActNm + "を使用した";
					string text15 = targetName + "は蘇った！";
					if (text14.Length >= 20)
					{
						text14 = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					if (text15.Length >= 20)
					{
						text15 = targetName + "は" + ',' + "蘇った！";
					}
					// The support line is added on the success and failure paths. The refusal
					// above returns before reaching them, so it never has one.
					if ((int)this.eSiPos >= 0)
					{
						text14 = text14 + "," + this.eSiNm + "は詠唱を支援！";
					}
					text = text14 + "," + text15;
				}
				// A failed attempt on a Jty07 target clears Jty07 and sets Jty08. The same target
				// can still be tried again, because the precondition above accepts Jty08.
				if ((int)num27 == 3)
				{
					// For example, a Jty07 target that rolls above its chance moves to Jty08, and
					// a later attempt is tested against the Jty08 chance, capped at 80.
					CDB01PC.Jty07[(int)num13] = 0;
					CDB01PC.Jty08[(int)num13] = 1;
					string text16 = this.mPcNm + "は" + this.mActNm + "を使用した";
					string text17 = targetName + "は灰になった……";
					if (text16.Length >= 20)
					{
						text16 = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					if (text17.Length >= 20)
					{
						text17 = targetName + "は" + ',' + "は灰になった……";
					}
					if ((int)this.eSiPos >= 0)
					{
						text16 = text16 + "," + this.eSiNm + "は詠唱を支援！";
					}
					text = text16 + "," + text17;
				}
				// A failed attempt on a Jty08 target moves it to Jty09. The precondition above
				// rejects any target with Jty09, so no later revival can reach it.
				if ((int)num27 == 4)
				{
					CDB01PC.Jty08[(int)num13] = 0;
					CDB01PC.Jty09[(int)num13] = 1;
					string text18 = this.mPcNm + "は" + this.mActNm + "を使用した";
					string text19 = targetName + "は失われた……";
					if (text18.Length >= 20)
					{
						text18 = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					if (text19.Length >= 20)
					{
						text19 = targetName + "は" + ',' + "は失われた……";
					}
					if ((int)this.eSiPos >= 0)
					{
						text18 = text18 + "," + this.eSiNm + "は詠唱を支援！";
					}
					text = text18 + "," + text19;
				}
			}
			// These single-ally buffs are the odd-numbered partners of the party-wide ones (57
			// against 58, and so on). They are refused only for the three PcJyotaiStr states.
			if (this.mActID == 57 || this.mActID == 59 || this.mActID == 61 || this.mActID == 63 || this.mActID == 65 || this.mActID == 67 || this.mActID == 110 || this.mActID == 113 || this.mActID == 116 || this.mActID == 159)
			{
				// Only the state string is checked here. HP and MaxHP play no part, so a target at
				// full HP can still be buffed.
				string text3 = CKansu.PcJyotaiStr(num12);
				if (text3 == "死亡" || text3 == "灰化" || text3 == "消滅")
				{
					text = this.mPcNm + "は" + this.mActNm + "を使用した";
					if (text.Length >= 20)
					{
						text = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					wkArea.wkAreaStr[0] = "@" + text + ",しかし効果は無い……";
					return;
				}
				string text20 = this.mPcNm + "は" + this.mActNm + "を使用した";
				string text21 = string.Empty;
				short num30 = 0;
				// For action 57 with Int 40, Map 60 and mhman 10, a die of 4 gives 10 + 20 + 2 + 4
				// − 2 = 34. The result can be negative.
				if (this.mActID == 57)
				{
					num30 = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
					text21 = "筋力";
				}
				if (this.mActID == 59)
				{
					num30 = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
					text21 = "器用さ";
				}
				if (this.mActID == 61)
				{
					num30 = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
					text21 = "素早さ";
				}
				if (this.mActID == 63)
				{
					num30 = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
					text21 = "耐久力";
				}
				if (this.mActID == 65)
				{
					num30 = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
					text21 = "知力";
				}
				if (this.mActID == 67)
				{
					num30 = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
					text21 = "魔力";
				}
				if (this.mActID == 110)
				{
					// Actions 110 and 113 use Fai and mhSei with larger divisors. For example, Int
					// 50, Fai 40 and mhSei 16 with a die of 3 give 10 + 10 + 2 + 3 − 2 = 23.
					num30 = (short)((int)this.mInt / 5 + (int)this.mFai / 4 + (int)this.mhSei / 8 + CRan.CreDice(1, 6) - 2);
					text21 = "回避値";
				}
				if (this.mActID == 113)
				{
					num30 = (short)((int)this.mInt / 5 + (int)this.mFai / 4 + (int)this.mhSei / 8 + CRan.CreDice(1, 6) - 2);
					text21 = "防護値";
				}
				if (this.mActID == 116)
				{
					// Action 116 uses Fai and mhSei with the divisors 4, 3 and 5 of the Map buffs.
					// For example, Int 40, Fai 30 and mhSei 10 with a die of 6 give 10 + 10 + 2 +
					// 6 − 2 = 26.
					num30 = (short)((int)this.mInt / 4 + (int)this.mFai / 3 + (int)this.mhSei / 5 + CRan.CreDice(1, 6) - 2);
					text21 = "信仰心";
				}
				if (this.mActID == 159)
				{
					// Action 159 has no mh bonus and divides Spp by 2. For example, Int 40 and Spp
					// 30 with a die of 1 give 10 + 15 + 1 − 2 = 24.
					num30 = (short)((int)this.mInt / 4 + (int)this.mSpp / 2 + CRan.CreDice(1, 6) - 2);
					text21 = "精霊力";
				}
				// The multipliers run in the same order as for the heals: ×0.8, ×2, the rate, then
				// eSiKouk.
				if (this.mKaku[3] == 1)
				{
					num30 = (short)((float)num30 * 0.8f);
				}
				if (this.mKaku[2] == 1)
				{
					num30 = (short)((float)num30 * 2f);
				}
				// The same num14 that scales the heals scales this buff, so the rate for a given
				// caster and target is the same for both kinds of spell.
				num30 = (short)((float)num30 * this.SinraiKaifukuRate(num14));
				if ((int)this.eSiPos >= 0)
				{
					num30 = (short)((float)num30 * this.eSiKouk[(int)this.eSiPos]);
				}
				// Buffs add to the per-battle Btl modifiers of the target party slot, not to
				// CDB01PC, so repeat casts stack.
				if (this.mActID == 57)
				{
					Btl.PcPowMv[(int)num11] = (short)((int)Btl.PcPowMv[(int)num11] + (int)num30);
				}
				if (this.mActID == 59)
				{
					Btl.PcDexMv[(int)num11] = (short)((int)Btl.PcDexMv[(int)num11] + (int)num30);
				}
				if (this.mActID == 61)
				{
					Btl.PcQuiMv[(int)num11] = (short)((int)Btl.PcQuiMv[(int)num11] + (int)num30);
				}
				if (this.mActID == 63)
				{
					Btl.PcDurMv[(int)num11] = (short)((int)Btl.PcDurMv[(int)num11] + (int)num30);
				}
				if (this.mActID == 65)
				{
					Btl.PcIntMv[(int)num11] = (short)((int)Btl.PcIntMv[(int)num11] + (int)num30);
				}
				if (this.mActID == 67)
				{
					Btl.PcMapMv[(int)num11] = (short)((int)Btl.PcMapMv[(int)num11] + (int)num30);
				}
				if (this.mActID == 110)
				{
					Btl.PcKaihi[(int)num11] = (short)((int)Btl.PcKaihi[(int)num11] + (int)num30);
				}
				if (this.mActID == 113)
				{
					Btl.PcBougo[(int)num11] = (short)((int)Btl.PcBougo[(int)num11] + (int)num30);
				}
				if (this.mActID == 116)
				{
					Btl.PcFaiMv[(int)num11] = (short)((int)Btl.PcFaiMv[(int)num11] + (int)num30);
				}
				if (this.mActID == 159)
				{
					Btl.PcSppMv[(int)num11] = (short)((int)Btl.PcSppMv[(int)num11] + (int)num30);
				}
				// Every buff modifier of the slot is capped at 999, not just the one changed.
				// There is no lower bound here.
				if (Btl.PcPowMv[(int)num11] >= 999)
				{
					// For example, a PowMv of 990 raised by 20 reaches 1010 and is set back to
					// 999.
					Btl.PcPowMv[(int)num11] = 999;
				}
				if (Btl.PcDexMv[(int)num11] >= 999)
				{
					Btl.PcDexMv[(int)num11] = 999;
				}
				if (Btl.PcQuiMv[(int)num11] >= 999)
				{
					Btl.PcQuiMv[(int)num11] = 999;
				}
				if (Btl.PcDurMv[(int)num11] >= 999)
				{
					Btl.PcDurMv[(int)num11] = 999;
				}
				if (Btl.PcIntMv[(int)num11] >= 999)
				{
					Btl.PcIntMv[(int)num11] = 999;
				}
				if (Btl.PcMapMv[(int)num11] >= 999)
				{
					Btl.PcMapMv[(int)num11] = 999;
				}
				if (Btl.PcFaiMv[(int)num11] >= 999)
				{
					Btl.PcFaiMv[(int)num11] = 999;
				}
				if (Btl.PcSppMv[(int)num11] >= 999)
				{
					Btl.PcSppMv[(int)num11] = 999;
				}
				if (Btl.PcKaihi[(int)num11] >= 999)
				{
					Btl.PcKaihi[(int)num11] = 999;
				}
				if (Btl.PcBougo[(int)num11] >= 999)
				{
					Btl.PcBougo[(int)num11] = 999;
				}
				// text21 is reused, changing from the stat label to the full target sentence.
				text21 = targetName + "は" + text21 + "が" + ((int)num30).ToString() + "上昇！";
				if (text20.Length >= 20)
				{
					text20 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				if (text21.Length >= 20)
				{
					text21 = targetName + "は" + ',' + text21 + "が" + ((int)num30).ToString() + "上昇！";
				}
				if ((int)this.eSiPos >= 0)
				{
					text20 = text20 + "," + this.eSiNm + "は詠唱を支援！";
				}
				text = text20 + "," + text21;
			}
		}
		// The party-wide branches visit all six party slots, and PcID > 0 marks an occupied slot.
		if (this.mTaiKbn == 2)
		{
			// Actions 87, 88 and 89 use the same formulas as 83, 84 and 85, applied to each
			// eligible member of the party.
			if (this.mActID >= 87 && this.mActID <= 89)
			{
				// num31 counts the healed members. array5 gets each member's HP after the heal,
				// array6 the HP before it, and array7 the member IDs.
				short num31 = 0;
				short[] array5 = new short[6];
				short[] array6 = new short[6];
				short[] array7 = new short[]
				{
					-1,
					-1,
					-1,
					-1,
					-1,
					-1
				};
				// Each member's heal is rolled and scaled separately, with its own Sinrai rate.
				for (short num32 = 0; num32 < 6; num32 += 1)
				{
					if (Btl.PcID[(int)num32] > 0)
					{
						// The party slot num32 is turned into the CDB01PC row num33 through the
						// member's ID. HP, MaxHP, statuses and the name all come from that row.
						short num33 = (short)Array.IndexOf<short>(CDB01PC.ID, Btl.PcID[(int)num32]);
						short num34 = 0;
						short num35 = 0;
						short num36 = CDB01PC.NowHP[(int)num33];
						short num37 = CKansu2.SinraiSum(this.mPcID, Btl.PcID[(int)num32]);
						string text22 = CDB01PC.Name[(int)num33];
						// A member is eligible only with HP above 0 and no Jty07, Jty08 or Jty09.
						// The same test is used by every party-wide branch below.
						if (CDB01PC.NowHP[(int)num33] > 0 && CDB01PC.Jty07[(int)num33] < 1 && CDB01PC.Jty08[(int)num33] < 1 && CDB01PC.Jty09[(int)num33] < 1)
						{
							// The member's ID is written only here, for eligible members, so a
							// dead or ineligible slot keeps -1 in the MsgID list.
							array7[(int)num32] = Btl.PcID[(int)num32];
							array6[(int)num32] = num36;
							if (this.mActID == 87)
							{
								// For example, Int 40, Fai 40 and mhSei 2 with a CreDice(2, 8) of
								// 9 give 10 + 10 + 2 + 9 = 31 for this member, and the next member
								// rolls its own dice.
								num34 = (short)((int)this.mInt / 4 + (int)this.mFai / 4 + (int)this.mhSei + CRan.CreDice(2, 8));
							}
							if (this.mActID == 88)
							{
								num34 = (short)((int)this.mInt / 3 + (int)this.mFai / 2 + (int)this.mhSei + CRan.CreDice(3, 12));
							}
							if (this.mActID == 89)
							{
								num34 = (short)((int)this.mInt / 2 + (int)this.mFai + (int)this.mhSei + CRan.CreDice(5, 20));
							}
							if (this.mKaku[3] == 1)
							{
								num34 = (short)((float)num34 * 0.8f);
							}
							if (this.mKaku[2] == 1)
							{
								num34 = (short)((float)num34 * 2f);
							}
							num34 = (short)((float)num34 * this.SinraiKaifukuRate(num37));
							// This counts the healed members. When no member is eligible, the
							// branch below reports "no effect" and returns.
							num31 += 1;
							// num31 is counted between the rate and eSiKouk. That placement does
							// not change the amount, and a member counts whatever its heal works
							// out to.
							if ((int)this.eSiPos >= 0)
							{
								num34 = (short)((float)num34 * this.eSiKouk[(int)this.eSiPos]);
							}
							array5[(int)num32] = (short)((int)CDB01PC.NowHP[(int)num33] + (int)num34);
							if (array5[(int)num32] >= CDB01PC.MaxHP[(int)num33])
							{
								array5[(int)num32] = CDB01PC.MaxHP[(int)num33];
							}
							// num35 is the gain after the cap, shown in this member's entry. For
							// example, a member at 95 of 100 healed by 31 reports 5.
							num35 = (short)((int)array5[(int)num32] - (int)num36);
							string text23 = this.mPcNm + "は" + this.mActNm + "を使用した";
							string text24 = text22 + "はＨＰが" + ((int)num35).ToString() + "回復した！";
							if (text23.Length >= 20)
							{
								text23 = string.Concat(new object[]
								{
									this.mPcNm,
									"は",
									',',
									this.mActNm,
									"を使用した"
								});
							}
							if (text24.Length >= 20)
							{
								text24 = text22 + "は" + ',' + "ＨＰが" + ((int)num35).ToString() + "回復した！";
							}
							if ((int)this.eSiPos >= 0)
							{
								text23 = text23 + "," + this.eSiNm + "は詠唱を支援！";
							}
							// One "_"-separated entry is written per healed member.
							if (text != string.Empty)
							{
								// The '_' goes only between entries, so the first healed member's
								// entry starts text and the later ones follow it.
								text += "_";
							}
							text = text + text23 + "," + text24;
						}
					}
				}
				// MP is not refunded on this refusal.
				if (num31 <= 0)
				{
					text = this.mPcNm + "は" + this.mActNm + "を使用した";
					if (text.Length >= 20)
					{
						text = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					wkArea.wkAreaStr[0] = "@" + text + ",しかし効果は無い……";
					return;
				}
				// This group heal never writes CDB01PC.NowHP. It publishes six-entry comma lists
				// instead: [2] holds the new HP, [4] the HP before healing and [6] the character
				// IDs. A skipped slot shows 0, 0 and -1.
				Matagi.ItemString[2] = string.Concat(new object[]
				{
					"NowHP,",
					array5[0],
					",",
					array5[1],
					",",
					array5[2],
					",",
					array5[3],
					",",
					array5[4],
					",",
					array5[5]
				});
				Matagi.ItemString[4] = string.Concat(new object[]
				{
					"MotHP,",
					array6[0],
					",",
					array6[1],
					",",
					array6[2],
					",",
					array6[3],
					",",
					array6[4],
					",",
					array6[5]
				});
				Matagi.ItemString[6] = string.Concat(new object[]
				{
					"MsgID,",
					array7[0],
					",",
					array7[1],
					",",
					array7[2],
					",",
					array7[3],
					",",
					array7[4],
					",",
					array7[5]
				});
			}
			// Actions 92, 93 and 94 each clear one status (Jty01, Jty02, Jty03) across the party.
			// The message names the party and counts no individuals. "No effect" is reported only
			// if nobody had the status.
			if (this.mActID >= 92 && this.mActID <= 94)
			{
				// num38 counts the statuses cleared. text25 takes the label of the cured status
				// whenever one is cleared, so it stays empty only if nothing was cleared.
				short num38 = 0;
				string text25 = string.Empty;
				for (short num39 = 0; num39 < 6; num39 += 1)
				{
					if (Btl.PcID[(int)num39] > 0)
					{
						short num40 = (short)Array.IndexOf<short>(CDB01PC.ID, Btl.PcID[(int)num39]);
						if (CDB01PC.NowHP[(int)num40] > 0 && CDB01PC.Jty07[(int)num40] < 1 && CDB01PC.Jty08[(int)num40] < 1 && CDB01PC.Jty09[(int)num40] < 1)
						{
							// The action decides which single status is checked. With 92 only
							// Jty01 is cleared, even on a member that also has Jty02 or Jty03.
							if (this.mActID == 92 && CDB01PC.Jty01[(int)num40] >= 1)
							{
								CDB01PC.Jty01[(int)num40] = 0;
								num38 += 1;
								text25 = "昏睡";
							}
							if (this.mActID == 93 && CDB01PC.Jty02[(int)num40] >= 1)
							{
								CDB01PC.Jty02[(int)num40] = 0;
								num38 += 1;
								text25 = "沈黙";
							}
							if (this.mActID == 94 && CDB01PC.Jty03[(int)num40] >= 1)
							{
								CDB01PC.Jty03[(int)num40] = 0;
								num38 += 1;
								text25 = "恐怖";
							}
						}
					}
				}
				// The success message names the party as a whole, so it reads the same whether one
				// member or six were cured.
				if (num38 >= 1)
				{
					string text26 = this.mPcNm + "は" + this.mActNm + "を使用した";
					string text27 = partyName + "は" + text25 + "から回復した！";
					if (text26.Length >= 20)
					{
						text26 = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					if (text27.Length >= 20)
					{
						text27 = partyName + "は" + ',' + text25 + "から回復した！";
					}
					if ((int)this.eSiPos >= 0)
					{
						text26 = text26 + "," + this.eSiNm + "は詠唱を支援！";
					}
					text = text26 + "," + text27;
				}
				else
				{
					string text28 = this.mPcNm + "は" + this.mActNm + "を使用した";
					if (text28.Length >= 20)
					{
						text28 = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					wkArea.wkAreaStr[0] = "@" + text28 + ",しかし効果は無い……";
					return;
				}
			}
			// Action 91 delegates entirely to StatusClearPc. Only the message is built here.
			if (this.mActID == 91)
			{
				// StatusClearPc runs with no eligibility test and no "no effect" refusal, so
				// action 91 produces its message whenever it is reached.
				this.StatusClearPc();
				string text29 = this.mPcNm + "は" + this.mActNm + "を使用した";
				string text30 = partyName + "に影響する魔法が消え去った……";
				if (text29.Length >= 20)
				{
					text29 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				if (text30.Length >= 20)
				{
					text30 = partyName + "に影響する" + ',' + "魔法が消え去った……";
				}
				if ((int)this.eSiPos >= 0)
				{
					text29 = text29 + "," + this.eSiNm + "は詠唱を支援！";
				}
				text = text29 + text30;
			}
			// The only state change for action 183 is setting wkAreaInt[3] to 1.
			if (this.mActID == 183)
			{
				// The value is set with no eligibility test, so the action succeeds even when
				// every member is down.
				wkArea.wkAreaInt[3] = 1;
				string text31 = this.mPcNm + "は" + this.mActNm + "を使用した";
				string text32 = partyName + "は戦闘から離脱した……";
				if (text31.Length >= 20)
				{
					text31 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				if (text32.Length >= 20)
				{
					text32 = partyName + "は" + ',' + "戦闘から離脱した……";
				}
				if ((int)this.eSiPos >= 0)
				{
					text31 = text31 + "," + this.eSiNm + "は詠唱を支援！";
				}
				text = text31 + "," + text32;
			}
			// These are the party-wide buffs. Actions 157 and 158 write the same Kaihi and Bougo
			// modifiers as 111 and 114, using Spp-based formulas. Action 126 writes PcJtyIJ.
			if (this.mActID == 58 || this.mActID == 60 || this.mActID == 62 || this.mActID == 64 || this.mActID == 66 || this.mActID == 68 || this.mActID == 111 || this.mActID == 114 || this.mActID == 117 || this.mActID == 126 || this.mActID == 157 || this.mActID == 158 || this.mActID == 160 || this.mActID == 182)
			{
				// num41 counts eligible members. If it stays 0 the action is refused after the
				// loop, with the MP already spent.
				short num41 = 0;
				for (short num42 = 0; num42 < 6; num42 += 1)
				{
					if (Btl.PcID[(int)num42] > 0)
					{
						short num43 = (short)Array.IndexOf<short>(CDB01PC.ID, Btl.PcID[(int)num42]);
						string text33 = CDB01PC.Name[(int)num43];
						// num44 is this member's own Sinrai total with the caster, used for the
						// rate below, so one cast can give members different amounts.
						short num44 = CKansu2.SinraiSum(this.mPcID, Btl.PcID[(int)num42]);
						string text34 = string.Empty;
						short num45 = 0;
						if (CDB01PC.NowHP[(int)num43] > 0 && CDB01PC.Jty07[(int)num43] < 1 && CDB01PC.Jty08[(int)num43] < 1 && CDB01PC.Jty09[(int)num43] < 1)
						{
							if (this.mActID == 58)
							{
								num45 = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
								text34 = "筋力";
							}
							if (this.mActID == 60)
							{
								num45 = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
								text34 = "器用さ";
							}
							if (this.mActID == 62)
							{
								num45 = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
								text34 = "素早さ";
							}
							if (this.mActID == 64)
							{
								num45 = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
								text34 = "耐久力";
							}
							if (this.mActID == 66)
							{
								num45 = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
								text34 = "知力";
							}
							if (this.mActID == 68)
							{
								num45 = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
								text34 = "魔力";
							}
							if (this.mActID == 111)
							{
								num45 = (short)((int)this.mInt / 5 + (int)this.mFai / 4 + (int)this.mhSei / 8 + CRan.CreDice(1, 6) - 2);
								text34 = "回避値";
							}
							if (this.mActID == 114)
							{
								num45 = (short)((int)this.mInt / 5 + (int)this.mFai / 4 + (int)this.mhSei / 8 + CRan.CreDice(1, 6) - 2);
								text34 = "防護値";
							}
							if (this.mActID == 117)
							{
								num45 = (short)((int)this.mInt / 4 + (int)this.mFai / 3 + (int)this.mhSei / 5 + CRan.CreDice(1, 6) - 2);
								text34 = "信仰心";
							}
							if (this.mActID == 126)
							{
								// Action 126 shares the formula of 111 and 114. Its result is
								// added to PcJtyIJ rather than to a stat modifier.
								num45 = (short)((int)this.mInt / 5 + (int)this.mFai / 4 + (int)this.mhSei / 8 + CRan.CreDice(1, 6) - 2);
								text34 = "状態異常回避値";
							}
							if (this.mActID == 157)
							{
								// Actions 157 and 158 use Spp instead of Fai, with mhYam and
								// mhDai. For example, Int 50, Spp 40 and mhYam 16 with a die of 4
								// give 10 + 10 + 2 + 4 − 2 = 24.
								num45 = (short)((int)this.mInt / 5 + (int)this.mSpp / 4 + (int)this.mhYam / 8 + CRan.CreDice(1, 6) - 2);
								text34 = "回避値";
							}
							if (this.mActID == 158)
							{
								num45 = (short)((int)this.mInt / 5 + (int)this.mSpp / 4 + (int)this.mhDai / 8 + CRan.CreDice(1, 6) - 2);
								text34 = "防護値";
							}
							if (this.mActID == 160)
							{
								num45 = (short)((int)this.mInt / 4 + (int)this.mSpp / 2 + CRan.CreDice(1, 6) - 2);
								text34 = "精霊力";
							}
							if (this.mKaku[3] == 1)
							{
								num45 = (short)((float)num45 * 0.8f);
							}
							if (this.mKaku[2] == 1)
							{
								num45 = (short)((float)num45 * 2f);
							}
							num45 = (short)((float)num45 * this.SinraiKaifukuRate(num44));
							// A member counts once its amount is scaled, whatever the amount, so a
							// buff that works out to 0 still counts.
							num41 += 1;
							if ((int)this.eSiPos >= 0)
							{
								num45 = (short)((float)num45 * this.eSiKouk[(int)this.eSiPos]);
							}
							if (this.mActID == 58)
							{
								// The amount is added to the member's slot, so repeated casts
								// stack until the 999 caps below.
								Btl.PcPowMv[(int)num42] = (short)((int)Btl.PcPowMv[(int)num42] + (int)num45);
							}
							if (this.mActID == 60)
							{
								Btl.PcDexMv[(int)num42] = (short)((int)Btl.PcDexMv[(int)num42] + (int)num45);
							}
							if (this.mActID == 62)
							{
								Btl.PcQuiMv[(int)num42] = (short)((int)Btl.PcQuiMv[(int)num42] + (int)num45);
							}
							if (this.mActID == 64)
							{
								Btl.PcDurMv[(int)num42] = (short)((int)Btl.PcDurMv[(int)num42] + (int)num45);
							}
							if (this.mActID == 66)
							{
								Btl.PcIntMv[(int)num42] = (short)((int)Btl.PcIntMv[(int)num42] + (int)num45);
							}
							if (this.mActID == 68)
							{
								Btl.PcMapMv[(int)num42] = (short)((int)Btl.PcMapMv[(int)num42] + (int)num45);
							}
							if (this.mActID == 111)
							{
								Btl.PcKaihi[(int)num42] = (short)((int)Btl.PcKaihi[(int)num42] + (int)num45);
							}
							if (this.mActID == 126)
							{
								Btl.PcJtyIJ[(int)num42] = (short)((int)Btl.PcJtyIJ[(int)num42] + (int)num45);
							}
							if (this.mActID == 114)
							{
								Btl.PcBougo[(int)num42] = (short)((int)Btl.PcBougo[(int)num42] + (int)num45);
							}
							if (this.mActID == 117)
							{
								Btl.PcFaiMv[(int)num42] = (short)((int)Btl.PcFaiMv[(int)num42] + (int)num45);
							}
							if (this.mActID == 157)
							{
								Btl.PcKaihi[(int)num42] = (short)((int)Btl.PcKaihi[(int)num42] + (int)num45);
							}
							if (this.mActID == 158)
							{
								Btl.PcBougo[(int)num42] = (short)((int)Btl.PcBougo[(int)num42] + (int)num45);
							}
							if (this.mActID == 160)
							{
								Btl.PcSppMv[(int)num42] = (short)((int)Btl.PcSppMv[(int)num42] + (int)num45);
							}
							// Action 182 has no amount formula. It only sets PcCRate to 1 and uses
							// its own message.
							if (this.mActID == 182)
							{
								// For action 182 num45 stays 0 through the steps above and is
								// added to nothing, so the only change is PcCRate.
								Btl.PcCRate[(int)num42] = 1;
							}
							// As in the single-target branch, every modifier is capped at 999 on
							// each eligible member.
							if (Btl.PcPowMv[(int)num42] >= 999)
							{
								Btl.PcPowMv[(int)num42] = 999;
							}
							if (Btl.PcDexMv[(int)num42] >= 999)
							{
								Btl.PcDexMv[(int)num42] = 999;
							}
							if (Btl.PcQuiMv[(int)num42] >= 999)
							{
								Btl.PcQuiMv[(int)num42] = 999;
							}
							if (Btl.PcDurMv[(int)num42] >= 999)
							{
								Btl.PcDurMv[(int)num42] = 999;
							}
							if (Btl.PcIntMv[(int)num42] >= 999)
							{
								Btl.PcIntMv[(int)num42] = 999;
							}
							if (Btl.PcMapMv[(int)num42] >= 999)
							{
								Btl.PcMapMv[(int)num42] = 999;
							}
							if (Btl.PcFaiMv[(int)num42] >= 999)
							{
								Btl.PcFaiMv[(int)num42] = 999;
							}
							if (Btl.PcSppMv[(int)num42] >= 999)
							{
								Btl.PcSppMv[(int)num42] = 999;
							}
							if (Btl.PcKaihi[(int)num42] >= 999)
							{
								Btl.PcKaihi[(int)num42] = 999;
							}
							if (Btl.PcBougo[(int)num42] >= 999)
							{
								Btl.PcBougo[(int)num42] = 999;
							}
							// PcJtyIJ is capped here because action 126 can raise it. No
							// single-target action writes it.
							if (Btl.PcJtyIJ[(int)num42] >= 999)
							{
								Btl.PcJtyIJ[(int)num42] = 999;
							}
							if (this.mActID != 182)
							{
								string text35 = this.mPcNm + "は" + this.mActNm + "を使用した";
								string text36 = text33 + "は" + text34 + "が" + ((int)num45).ToString() + "上昇！";
								if (text35.Length >= 20)
								{
									text35 = string.Concat(new object[]
									{
										this.mPcNm,
										"は",
										',',
										this.mActNm,
										"を使用した"
									});
								}
								if (text36.Length >= 20)
								{
									text36 = text33 + "は" + ',' + text34 + "が" + ((int)num45).ToString() + "上昇！";
								}
								if ((int)this.eSiPos >= 0)
								{
									text35 = text35 + "," + this.eSiNm + "は詠唱を支援！";
								}
								if (text != string.Empty)
								{
									text += "_";
								}
								// Each buffed member adds one '_'-separated entry, and each entry
								// repeats the caster sentence and the support line.
								text = text + text35 + "," + text36;
							}
							else
							{
								string text37 = this.mPcNm + "は" + this.mActNm + "を使用した";
								string text38 = text33 + "は相手の隙が見えるようになった";
								if (text37.Length >= 20)
								{
									text37 = string.Concat(new object[]
									{
										this.mPcNm,
										"は",
										',',
										this.mActNm,
										"を使用した"
									});
								}
								if (text38.Length >= 20)
								{
									text38 = text33 + "は" + ',' + "相手の隙が見えるようになった";
								}
								if ((int)this.eSiPos >= 0)
								{
									text37 = text37 + "," + this.eSiNm + "は詠唱を支援！";
								}
								if (text != string.Empty)
								{
									text += "_";
								}
								text = text + text37 + "," + text38;
							}
						}
					}
				}
				if (num41 <= 0)
				{
					text = this.mPcNm + "は" + this.mActNm + "を使用した";
					if (text.Length >= 20)
					{
						text = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					wkArea.wkAreaStr[0] = "@" + text + ",しかし効果は無い……";
					return;
				}
			}
			// Barrier strength is stat / 8 + bonus / 8 plus a die. Only the ×0.8 and eSiKouk
			// modifiers apply; mKaku[2] and the Sinrai rate are not used.
			if (this.mActID == 70 || this.mActID == 118 || this.mActID == 119 || this.mActID == 120 || this.mActID == 121 || this.mActID == 122 || this.mActID == 123 || this.mActID == 124 || this.mActID == 125 || this.mActID == 168 || this.mActID == 169 || this.mActID == 170 || this.mActID == 171 || this.mActID == 172)
			{
				// text39 names the barrier in the party message. It is set inside the member loop,
				// so it stays empty when no member is eligible.
				string text39 = string.Empty;
				for (short num46 = 0; num46 < 6; num46 += 1)
				{
					if (Btl.PcID[(int)num46] > 0)
					{
						short num47 = (short)Array.IndexOf<short>(CDB01PC.ID, Btl.PcID[(int)num46]);
						short num48 = 0;
						// Ineligible members keep their existing barriers unchanged.
						if (CDB01PC.NowHP[(int)num47] > 0 && CDB01PC.Jty07[(int)num47] < 1 && CDB01PC.Jty08[(int)num47] < 1 && CDB01PC.Jty09[(int)num47] < 1)
						{
							if (this.mActID == 70)
							{
								// For example, Map 48, mhman 16 and a die of 3 give 6 + 2 + 3 =
								// 11.
								num48 = (short)((int)this.mMap / 8 + (int)this.mhman / 8 + CRan.CreDice(1, 6));
								text39 = "マナ";
							}
							if (this.mActID == 118)
							{
								num48 = (short)((int)this.mFai / 8 + (int)this.mhSei / 8 + CRan.CreDice(1, 6));
								text39 = "沈黙";
							}
							if (this.mActID == 119)
							{
								// Actions 119 and 122 divide by 9, 123 by 10, 124 by 12 and 125 by
								// 16. Action 125, which fills seven barriers at once, therefore
								// gets the smallest share of the stats.
								num48 = (short)((int)this.mFai / 9 + (int)this.mhSei / 9 + CRan.CreDice(1, 6));
								text39 = "昏睡";
							}
							if (this.mActID == 120)
							{
								num48 = (short)((int)this.mFai / 8 + (int)this.mhSei / 8 + CRan.CreDice(1, 6));
								text39 = "恐怖";
							}
							if (this.mActID == 121)
							{
								num48 = (short)((int)this.mFai / 8 + (int)this.mhSei / 8 + CRan.CreDice(1, 6));
								text39 = "猛毒";
							}
							if (this.mActID == 122)
							{
								num48 = (short)((int)this.mFai / 9 + (int)this.mhSei / 9 + CRan.CreDice(1, 6));
								text39 = "麻痺";
							}
							if (this.mActID == 123)
							{
								num48 = (short)((int)this.mFai / 10 + (int)this.mhSei / 10 + CRan.CreDice(1, 6));
								text39 = "石化";
							}
							if (this.mActID == 124)
							{
								num48 = (short)((int)this.mFai / 12 + (int)this.mhSei / 12 + CRan.CreDice(1, 6));
								text39 = "即死";
							}
							if (this.mActID == 125)
							{
								num48 = (short)((int)this.mFai / 16 + (int)this.mhSei / 16 + CRan.CreDice(1, 6));
								text39 = "全ての状態異常";
							}
							if (this.mActID == 168)
							{
								// The element barriers use Spp and the element's mh bonus, both
								// divided by 8. For example, Spp 40, mhHon 8 and a die of 2 give 5
								// + 1 + 2 = 8.
								num48 = (short)((int)this.mSpp / 8 + (int)this.mhHon / 8 + CRan.CreDice(1, 6));
								text39 = "炎";
							}
							if (this.mActID == 169)
							{
								num48 = (short)((int)this.mSpp / 8 + (int)this.mhKor / 8 + CRan.CreDice(1, 6));
								text39 = "氷";
							}
							if (this.mActID == 170)
							{
								num48 = (short)((int)this.mSpp / 8 + (int)this.mhKaz / 8 + CRan.CreDice(1, 6));
								text39 = "風";
							}
							if (this.mActID == 171)
							{
								num48 = (short)((int)this.mSpp / 8 + (int)this.mhDen / 8 + CRan.CreDice(1, 6));
								text39 = "雷";
							}
							if (this.mActID == 172)
							{
								num48 = (short)((int)this.mSpp / 8 + (int)this.mhDai / 8 + CRan.CreDice(1, 6));
								text39 = "地";
							}
							if (this.mKaku[3] == 1)
							{
								num48 = (short)((float)num48 * 0.8f);
							}
							if (this.eSiPos >= 0)
							{
								num48 = (short)((float)num48 * this.eSiKouk[(int)this.eSiPos]);
							}
							// The barrier value is assigned, not added, so recasting replaces the
							// old strength.
							if (this.mActID == 70)
							{
								// Action 70 fills PcZ01Bre, 118–124 fill PcZ11Bre–PcZ17Bre in
								// order, and 168–172 fill PcZ02Bre–PcZ06Bre in order.
								Btl.PcZ01Bre[(int)num46] = num48;
							}
							if (this.mActID == 118)
							{
								Btl.PcZ11Bre[(int)num46] = num48;
							}
							if (this.mActID == 119)
							{
								Btl.PcZ12Bre[(int)num46] = num48;
							}
							if (this.mActID == 120)
							{
								Btl.PcZ13Bre[(int)num46] = num48;
							}
							if (this.mActID == 121)
							{
								Btl.PcZ14Bre[(int)num46] = num48;
							}
							if (this.mActID == 122)
							{
								Btl.PcZ15Bre[(int)num46] = num48;
							}
							if (this.mActID == 123)
							{
								Btl.PcZ16Bre[(int)num46] = num48;
							}
							if (this.mActID == 124)
							{
								Btl.PcZ17Bre[(int)num46] = num48;
							}
							// Action 125 writes the same strength to all seven status barriers,
							// Z11 to Z17.
							if (this.mActID == 125)
							{
								// A recast of 125 replaces all seven values, including any
								// stronger single barrier set earlier by 118–124.
								Btl.PcZ11Bre[(int)num46] = num48;
								Btl.PcZ12Bre[(int)num46] = num48;
								Btl.PcZ13Bre[(int)num46] = num48;
								Btl.PcZ14Bre[(int)num46] = num48;
								Btl.PcZ15Bre[(int)num46] = num48;
								Btl.PcZ16Bre[(int)num46] = num48;
								Btl.PcZ17Bre[(int)num46] = num48;
							}
							if (this.mActID == 168)
							{
								Btl.PcZ02Bre[(int)num46] = num48;
							}
							if (this.mActID == 169)
							{
								Btl.PcZ03Bre[(int)num46] = num48;
							}
							if (this.mActID == 170)
							{
								Btl.PcZ04Bre[(int)num46] = num48;
							}
							if (this.mActID == 171)
							{
								Btl.PcZ05Bre[(int)num46] = num48;
							}
							if (this.mActID == 172)
							{
								Btl.PcZ06Bre[(int)num46] = num48;
							}
						}
					}
				}
				// The message is built whatever the number of members that qualified.
				string text40 = this.mPcNm + "は" + this.mActNm + "を使用した";
				string text41 = partyName + "は" + text39 + "に対する障壁を展開！";
				if (text40.Length >= 20)
				{
					text40 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				if (text41.Length >= 20)
				{
					// The long form splits after the party name, so the barrier sentence forms its
					// own segment.
					text41 = partyName + "は" + ',' + text39 + "に対する障壁を展開！";
				}
				if ((int)this.eSiPos >= 0)
				{
					text40 = text40 + "," + this.eSiNm + "は詠唱を支援！";
				}
				text = text40 + "," + text41;
			}
			// These are the weapon enchantments. Action 69 writes Jad06, 162–166 write
			// Jad07–Jad11, 109 writes Jad12 and 167 writes Jad13. Actions 112 and 115 write Jad14
			// and Jad15.
			if (this.mActID == 69 || this.mActID == 109 || this.mActID == 112 || this.mActID == 115 || (this.mActID >= 162 && this.mActID <= 167))
			{
				// text42 names the power for the message and, like the barrier label, is set only
				// inside the loop for eligible members.
				string text42 = string.Empty;
				for (short num49 = 0; num49 < 6; num49 += 1)
				{
					if (Btl.PcID[(int)num49] > 0)
					{
						short num50 = (short)Array.IndexOf<short>(CDB01PC.ID, Btl.PcID[(int)num49]);
						short num51 = CKansu2.SinraiSum(this.mPcID, Btl.PcID[(int)num49]);
						short num52 = 0;
						if (CDB01PC.NowHP[(int)num50] > 0 && CDB01PC.Jty07[(int)num50] < 1 && CDB01PC.Jty08[(int)num50] < 1 && CDB01PC.Jty09[(int)num50] < 1)
						{
							if (this.mActID == 69)
							{
								// For example, Int 50, Map 40, mhman 16 and a die of 5 give 10 +
								// 10 + 2 + 5 = 27.
								num52 = (short)((int)this.mInt / 5 + (int)this.mMap / 4 + (int)this.mhman / 8 + CRan.CreDice(1, 6));
								text42 = "魔力";
							}
							if (this.mActID == 109)
							{
								num52 = (short)((int)this.mInt / 5 + (int)this.mFai / 4 + (int)this.mhSei / 8 + CRan.CreDice(1, 6));
								text42 = "光の力";
							}
							if (this.mActID == 112)
							{
								// Actions 112 and 115 subtract 2 after the die, as the buffs do.
								// The weapon enchantments do not.
								num52 = (short)((int)this.mInt / 8 + (int)this.mFai / 6 + (int)this.mhSei / 8 + CRan.CreDice(1, 6) - 2);
								text42 = "神の盾";
							}
							if (this.mActID == 115)
							{
								num52 = (short)((int)this.mInt / 6 + (int)this.mFai / 4 + (int)this.mhSei / 8 + CRan.CreDice(1, 6) - 2);
								text42 = "神の鎧";
							}
							if (this.mActID == 162)
							{
								num52 = (short)((int)this.mInt / 5 + (int)this.mSpp / 4 + (int)this.mhHon / 8 + CRan.CreDice(1, 6));
								text42 = "炎の力";
							}
							if (this.mActID == 163)
							{
								num52 = (short)((int)this.mInt / 5 + (int)this.mSpp / 4 + (int)this.mhKor / 8 + CRan.CreDice(1, 6));
								text42 = "氷の力";
							}
							if (this.mActID == 164)
							{
								num52 = (short)((int)this.mInt / 5 + (int)this.mSpp / 4 + (int)this.mhKaz / 8 + CRan.CreDice(1, 6));
								text42 = "風の力";
							}
							if (this.mActID == 165)
							{
								num52 = (short)((int)this.mInt / 5 + (int)this.mSpp / 4 + (int)this.mhDen / 8 + CRan.CreDice(1, 6));
								text42 = "雷の力";
							}
							if (this.mActID == 166)
							{
								num52 = (short)((int)this.mInt / 5 + (int)this.mSpp / 4 + (int)this.mhDai / 8 + CRan.CreDice(1, 6));
								text42 = "地の力";
							}
							if (this.mActID == 167)
							{
								num52 = (short)((int)this.mInt / 5 + (int)this.mSpp / 4 + (int)this.mhYam / 8 + CRan.CreDice(1, 6));
								text42 = "闇の力";
							}
							if (this.mKaku[3] == 1)
							{
								num52 = (short)((float)num52 * 0.8f);
							}
							if (this.mKaku[2] == 1)
							{
								num52 = (short)((float)num52 * 2f);
							}
							// Each member's own Sinrai total sets the rate, so one cast can leave
							// members with different strengths.
							num52 = (short)((float)num52 * this.SinraiKaifukuRate(num51));
							if ((int)this.eSiPos >= 0)
							{
								num52 = (short)((float)num52 * this.eSiKouk[(int)this.eSiPos]);
							}
							// Before any of Jad06–Jad13 is set, all eight are cleared, so a member
							// holds one weapon enchantment at a time. Jad14 and Jad15 are left out
							// of the clear, so they coexist with it.
							if (this.mActID != 112 && this.mActID != 115)
							{
								// For example, a member with Jad07 at 20 who receives action 69
								// ends with Jad07 at 0 and Jad06 at the new strength.
								CDB01PC.Jad06[(int)num50] = 0;
								CDB01PC.Jad07[(int)num50] = 0;
								CDB01PC.Jad08[(int)num50] = 0;
								CDB01PC.Jad09[(int)num50] = 0;
								CDB01PC.Jad10[(int)num50] = 0;
								CDB01PC.Jad11[(int)num50] = 0;
								CDB01PC.Jad12[(int)num50] = 0;
								CDB01PC.Jad13[(int)num50] = 0;
								if (this.mActID == 69)
								{
									CDB01PC.Jad06[(int)num50] = num52;
								}
								if (this.mActID == 109)
								{
									CDB01PC.Jad12[(int)num50] = num52;
								}
								if (this.mActID == 162)
								{
									CDB01PC.Jad07[(int)num50] = num52;
								}
								if (this.mActID == 163)
								{
									CDB01PC.Jad08[(int)num50] = num52;
								}
								if (this.mActID == 164)
								{
									CDB01PC.Jad09[(int)num50] = num52;
								}
								if (this.mActID == 165)
								{
									CDB01PC.Jad10[(int)num50] = num52;
								}
								if (this.mActID == 166)
								{
									CDB01PC.Jad11[(int)num50] = num52;
								}
								if (this.mActID == 167)
								{
									CDB01PC.Jad13[(int)num50] = num52;
								}
							}
							else
							{
								// Jad14 and Jad15 are assigned, not added, so a recast replaces
								// the older value rather than stacking.
								if (this.mActID == 112)
								{
									CDB01PC.Jad14[(int)num50] = num52;
								}
								if (this.mActID == 115)
								{
									CDB01PC.Jad15[(int)num50] = num52;
								}
							}
						}
					}
				}
				// Actions 112 and 115 get a different, shorter sentence. The party name appears
				// only in the long form of the weapon sentence.
				if (this.mActID != 112 && this.mActID != 115)
				{
					string text43 = this.mPcNm + "は" + this.mActNm + "を使用した";
					string text44 = "それぞれの武器に「" + text42 + "」が宿った！";
					if (text43.Length >= 20)
					{
						text43 = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					if (text44.Length >= 20)
					{
						text44 = partyName + "それぞれの武器に" + ',' + "「" + text42 + "」が宿った！";
					}
					if ((int)this.eSiPos >= 0)
					{
						text43 = text43 + "," + this.eSiNm + "は詠唱を支援！";
					}
					// The segments are joined with the char ',', which string concatenation turns
					// into ",", the same separator used elsewhere.
					text = text43 + ',' + text44;
				}
				else
				{
					string text45 = this.mPcNm + "は" + this.mActNm + "を使用した";
					string text46 = "それぞれに「" + text42 + "」が宿った！";
					if (text45.Length >= 20)
					{
						text45 = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					if (text46.Length >= 20)
					{
						text46 = "それぞれに" + ',' + "「" + text42 + "」が宿った！";
					}
					if ((int)this.eSiPos >= 0)
					{
						text45 = text45 + "," + this.eSiNm + "は詠唱を支援！";
					}
					text = text45 + ',' + text46;
				}
			}
		}
		// num53 is the target group, num55 its UDB20Monster row, and num56 its member count from
		// MnKz. num59 is the individual slot chosen by MnsTarget, and a value of 0 or less means
		// nothing was picked.
		if (this.mTaiKbn == 4)
		{
			short num53 = Btl.PcTa1SW[(int)this.mPcPos];
			short num54 = Btl.MnID[(int)num53];
			short num55 = Btl.MnIx[(int)num53];
			short num56 = Btl.MnKz[(int)num53];
			short num57 = 1;
			short num58 = -1;
			short num59 = -1;
			string text47 = string.Empty;
			// array8 starts as twelve null entries and is filled from MonsterHosei only when the
			// first group has members.
			string[] array8 = new string[12];
			// num57 = 0 records that the first group is empty, so that a second target can be
			// promoted to first below.
			if (num56 <= 0)
			{
				// num57 is read again only when a second target exists, to decide between keeping
				// that target and promoting it.
				num57 = 0;
			}
			if (num56 >= 1)
			{
				// num58 is the first group's monster type, tested against 6 in the day windows
				// below.
				num58 = UDB20Monster.Syubetu[(int)num55];
			}
			if (num56 >= 1)
			{
				// MnsTarget picks one member slot of the group. That slot, not the group index,
				// indexes the per-member Btl.Mn* arrays below.
				num59 = CKansu2.MnsTarget(num53);
			}
			if (num56 >= 1)
			{
				array8 = CKansu.MonsterHosei(num54).Split(new char[]
				{
					','
				});
			}
			if (num56 >= 1 && Btl.MnSkSW[(int)num53] == 0)
			{
				// MnSkSW picks the shown name: 0 gives FName and 1 or more gives KName.
				text47 = UDB20Monster.FName[(int)num55];
			}
			if (num56 >= 1 && Btl.MnSkSW[(int)num53] >= 1)
			{
				text47 = UDB20Monster.KName[(int)num55];
			}
			// num60 to num65 describe the optional second target in the same order as num53 to
			// num59 for the first: group, ID, table row, count, type and member slot. -1 means no
			// second target.
			short num60 = -1;
			short num61 = -1;
			short num62 = -1;
			short num63 = -1;
			short num64 = -1;
			short num65 = -1;
			string[] array9 = new string[12];
			string text48 = string.Empty;
			// Without a second target, an empty or unpicked first target ends the action as "no
			// effect".
			if (this.mKaku[1] <= 0 && num59 <= 0)
			{
				// The MP was spent before this point, and this refusal stores its message with the
				// '@' prefix.
				string text49 = this.mPcNm + "は" + this.mActNm + "を使用した";
				if (text49.Length >= 20)
				{
					text49 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				wkArea.wkAreaStr[0] = "@" + text49 + ",しかし効果は無い……";
				return;
			}
			if (this.mKaku[1] >= 1)
			{
				// The second group comes from PcTa2SW and may be the same group as the first.
				num60 = Btl.PcTa2SW[(int)this.mPcPos];
				num61 = Btl.MnID[(int)num60];
				num62 = Btl.MnIx[(int)num60];
				num63 = Btl.MnKz[(int)num60];
				// If the second target is the same group as the first and that group has only one
				// member, the second target is dropped, so the same monster is not hit twice.
				if ((int)num53 == (int)num60 && (int)num63 <= 1)
				{
					num63 = -1;
				}
				// Any count of 0 or below, including the -1 just set, clears all four
				// second-target fields to -1.
				if ((int)num63 <= 0)
				{
					num60 = -1;
				}
				if ((int)num63 <= 0)
				{
					num61 = -1;
				}
				if ((int)num63 <= 0)
				{
					num62 = -1;
				}
				if ((int)num63 <= 0)
				{
					num63 = -1;
				}
				// When the first group is present, the second target keeps its own stats,
				// resistances and name.
				if (num63 >= 1 && (int)num57 == 1)
				{
					// num65 is the second member pick, and the loop below can draw it again.
					num64 = UDB20Monster.Syubetu[(int)num62];
					num65 = CKansu2.MnsTarget(num60);
					array9 = CKansu.MonsterHosei(num61).Split(new char[]
					{
						','
					});
					text48 = UDB20Monster.KName[(int)num62];
					if (Btl.MnSkSW[(int)num60] == 0)
					{
						text48 = UDB20Monster.FName[(int)num62];
					}
					if (Btl.MnSkSW[(int)num60] >= 1)
					{
						text48 = UDB20Monster.KName[(int)num62];
					}
				}
				// When the first group is empty, the second target becomes the first, and the
				// second-target fields and mKaku[1] are reset.
				if (num63 >= 1 && num57 == 0)
				{
					num53 = num60;
					num54 = num61;
					num55 = num62;
					num56 = num63;
					num58 = UDB20Monster.Syubetu[(int)num55];
					// The promoted group gets a fresh MnsTarget pick, and its stats, resistances
					// and name come from the second group's row.
					num59 = CKansu2.MnsTarget(num53);
					array8 = CKansu.MonsterHosei(num54).Split(new char[]
					{
						','
					});
					text47 = string.Empty;
					if (Btl.MnSkSW[(int)num53] == 0)
					{
						text47 = UDB20Monster.FName[(int)num55];
					}
					if (Btl.MnSkSW[(int)num53] >= 1)
					{
						text47 = UDB20Monster.KName[(int)num55];
					}
					num60 = -1;
					num61 = -1;
					num62 = -1;
					num63 = -1;
					this.mKaku[1] = 0;
				}
				// This refusal only fires when neither pick produced a slot above 0.
				if ((int)num59 <= 0 && (int)num65 <= 0)
				{
					// This refusal also catches the case where both groups exist but neither pick
					// produced a slot above 0.
					string text50 = this.mPcNm + "は" + this.mActNm + "を使用した";
					if (text50.Length >= 20)
					{
						text50 = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					wkArea.wkAreaStr[0] = "@" + text50 + ",しかし効果は無い……";
					return;
				}
				// The second individual is picked again until it differs from the first.
				if ((int)num59 == (int)num65)
				{
					short num66 = 0;
					while (true)
					{
						num66 += 1;
						num65 = CKansu2.MnsTarget(num60);
						if ((int)num59 != (int)num65)
						{
							break;
						}
						if (num66 >= 100)
						{
							num60 = -1;
							num61 = -1;
							num62 = -1;
							num63 = -1;
							this.mKaku[1] = 0;
						}
					}
				}
			}
			// Monster magic stats combine the table row (num55) with the per-slot modifiers
			// (num59), so the individual modifiers count.
			short num67 = (short)((int)UDB20Monster.Int[(int)num55] + (int)Btl.MnIntMv[(int)num59]);
			short num68 = (short)((int)UDB20Monster.Map[(int)num55] + (int)Btl.MnMapMv[(int)num59]);
			short num69 = (short)((int)UDB20Monster.Fai[(int)num55] + (int)Btl.MnFaiMv[(int)num59]);
			short num70 = (short)((int)UDB20Monster.Spp[(int)num55] + (int)Btl.MnSppMv[(int)num59]);
			short num71 = (short)((int)UDB20Monster.Men[(int)num55] + (int)Btl.MnMenMv[(int)num59]);
			// The second target's stats default to -1 and are filled only when num60 is 0 or more.
			short num72 = -1;
			short num73 = -1;
			short num74 = -1;
			short num75 = -1;
			short num76 = -1;
			if (num60 >= 0)
			{
				// The second target's stats combine its own table row num62 with its own slot
				// num65, in the same way as the first target.
				num72 = (short)((int)UDB20Monster.Int[(int)num62] + (int)Btl.MnIntMv[(int)num65]);
				num73 = (short)((int)UDB20Monster.Map[(int)num62] + (int)Btl.MnMapMv[(int)num65]);
				num74 = (short)((int)UDB20Monster.Fai[(int)num62] + (int)Btl.MnFaiMv[(int)num65]);
				num75 = (short)((int)UDB20Monster.Spp[(int)num62] + (int)Btl.MnSppMv[(int)num65]);
				num76 = (short)((int)UDB20Monster.Men[(int)num62] + (int)Btl.MnMenMv[(int)num65]);
			}
			if ((int)num53 >= 0)
			{
				// In the monster windows, type 6 gets ×1.3 on all five stats on days 100–149.
				// Every monster gets Int ×1.3 on days 50–99, and all five stats ×1.3 on days
				// 250–299. The windows stack when they overlap.
				if (this.GameDays >= 100 && this.GameDays < 150 && num58 == 6)
				{
					// For example, a type 6 monster with Int 40 on day 120 gets 52, and its other
					// four stats are raised in the same way.
					num67 = (short)((float)num67 * 1.3f);
					num68 = (short)((float)num68 * 1.3f);
					num69 = (short)((float)num69 * 1.3f);
				}
				if (this.GameDays >= 100 && this.GameDays < 150 && num58 == 6)
				{
					num70 = (short)((float)num70 * 1.3f);
					num71 = (short)((float)num71 * 1.3f);
				}
				if (this.GameDays >= 50 && this.GameDays < 100)
				{
					num67 = (short)((float)num67 * 1.3f);
				}
				// Days 250–299 raise all five stats of every monster by ×1.3, whatever the type.
				if (this.GameDays >= 250 && this.GameDays < 300)
				{
					num67 = (short)((float)num67 * 1.3f);
					num68 = (short)((float)num68 * 1.3f);
					num69 = (short)((float)num69 * 1.3f);
				}
				if (this.GameDays >= 250 && this.GameDays < 300)
				{
					num70 = (short)((float)num70 * 1.3f);
					num71 = (short)((float)num71 * 1.3f);
				}
			}
			if ((int)num60 >= 0)
			{
				if (this.GameDays >= 100 && this.GameDays < 150 && num64 == 6)
				{
					num72 = (short)((float)num72 * 1.3f);
					num73 = (short)((float)num73 * 1.3f);
					num74 = (short)((float)num74 * 1.3f);
				}
				if (this.GameDays >= 100 && this.GameDays < 150 && num64 == 6)
				{
					num75 = (short)((float)num75 * 1.3f);
					num76 = (short)((float)num76 * 1.3f);
				}
				if (this.GameDays >= 50 && this.GameDays < 100)
				{
					num72 = (short)((float)num72 * 1.3f);
				}
				if (this.GameDays >= 250 && this.GameDays < 300)
				{
					num72 = (short)((float)num72 * 1.3f);
					num73 = (short)((float)num73 * 1.3f);
					num74 = (short)((float)num74 * 1.3f);
				}
				if (this.GameDays >= 250 && this.GameDays < 300)
				{
					num75 = (short)((float)num75 * 1.3f);
					num76 = (short)((float)num76 * 1.3f);
				}
			}
			// These are the single-target damage spells. The ID ranges pick the school, and each
			// school uses different columns: Map uses caster divisor 4 and monster divisor 5, Fai
			// uses 6 and 7, Spp uses 8 and 9, and Men uses 10 and 11.
			if ((this.mActID >= 41 && this.mActID <= 43) || (this.mActID >= 102 && this.mActID <= 103) || (this.mActID >= 132 && this.mActID <= 133) || (this.mActID >= 137 && this.mActID <= 138) || (this.mActID >= 141 && this.mActID <= 142) || (this.mActID >= 175 && this.mActID <= 176) || this.mActID == 144 || this.mActID == 148 || this.mActID == 151)
			{
				// num77 is the caster roll, num78 and num79 are the two resistances, and num80 and
				// num81 are the resistance codes. num82 and num83 are the damage, num84 and num85
				// the contest outcomes, and num86 and num87 the kill flags.
				short num77 = 0;
				short num78 = 0;
				short num79 = 0;
				short num80 = 0;
				short num81 = 0;
				short num82 = 0;
				short num83 = 0;
				short num84 = 0;
				short num85 = 0;
				short num86 = 0;
				short num87 = 0;
				if (this.mActID >= 41 && this.mActID <= 43)
				{
					// The caster roll is (Int + 3 × school stat) / divisor plus CreDiceZoro(2,
					// 10). With mKaku[0] it is doubled, dice included. For example, Int 50 and Map
					// 40 with a divisor of 5 give 34 before the dice.
					if (this.mKaku[0] <= 0)
					{
						num77 = (short)(((int)this.mInt + (int)this.mMap * 3) / int.Parse(array2[4]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						// For example, 34 plus a dice result of 11 gives 45 without the flag and
						// 90 with it.
						num77 = (short)((((int)this.mInt + (int)this.mMap * 3) / int.Parse(array2[4]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					// The monster's resistance uses the same shape with CreDiceZoro(2, 8) and the
					// MonsterHosei divisor. The resistance code comes from the school's Re column.
					if ((int)num53 >= 0)
					{
						// MonsterHosei field 5 is the monster's divisor for Map, as SzkClsHosei
						// field 4 is the caster's. Fai, Spp and Men use fields 7, 9 and 11 on the
						// monster side.
						num78 = (short)(((int)num67 + (int)num68 * 3) / int.Parse(array8[5]) + CRan.CreDiceZoro(2, 8));
						num80 = UDB20Monster.ReMana[(int)num55];
					}
					if ((int)num60 >= 0)
					{
						num79 = (short)(((int)num72 + (int)num73 * 3) / int.Parse(array9[5]) + CRan.CreDiceZoro(2, 8));
						num81 = UDB20Monster.ReMana[(int)num62];
					}
					// MnZ01Bre is read at the picked member slot, so a barrier on one member does
					// not affect its groupmates. A code of 1 is kept even behind a barrier.
					if ((int)num53 >= 0 && num80 != 1 && Btl.MnZ01Bre[(int)num59] >= 1)
					{
						// For example, a code of 2 behind an active barrier becomes 4, so
						// resisting gets harder and the damage drops to ×0.4 instead of rising.
						num80 = 4;
					}
					if ((int)num60 >= 0 && num81 != 1 && Btl.MnZ01Bre[(int)num65] >= 1)
					{
						num81 = 4;
					}
				}
				if (this.mActID >= 102 && this.mActID <= 103)
				{
					if (this.mKaku[0] <= 0)
					{
						num77 = (short)(((int)this.mInt + (int)this.mFai * 3) / int.Parse(array2[6]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						num77 = (short)((((int)this.mInt + (int)this.mFai * 3) / int.Parse(array2[6]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					if ((int)num53 >= 0)
					{
						num78 = (short)(((int)num67 + (int)num69 * 3) / int.Parse(array8[7]) + CRan.CreDiceZoro(2, 8));
						// Fai spells read ReSei and the Z07 barrier.
						num80 = UDB20Monster.ReSei[(int)num55];
					}
					if ((int)num60 >= 0)
					{
						num79 = (short)(((int)num72 + (int)num74 * 3) / int.Parse(array9[7]) + CRan.CreDiceZoro(2, 8));
						num81 = UDB20Monster.ReSei[(int)num62];
					}
					if ((int)num53 >= 0 && num80 != 1 && Btl.MnZ07Bre[(int)num59] >= 1)
					{
						num80 = 4;
					}
					if ((int)num60 >= 0 && num81 != 1 && Btl.MnZ07Bre[(int)num65] >= 1)
					{
						num81 = 4;
					}
				}
				// The caster roll for 132–151 is shared by every Spp spell in that range. The
				// element resistance for each spell is set in the blocks that follow.
				if (this.mActID >= 132 && this.mActID <= 151)
				{
					if (this.mKaku[0] <= 0)
					{
						// The Spp caster roll uses SzkClsHosei field 8 and the monster roll uses
						// MonsterHosei field 9. Each element's code is read in the blocks that
						// follow.
						num77 = (short)(((int)this.mInt + (int)this.mSpp * 3) / int.Parse(array2[8]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						num77 = (short)((((int)this.mInt + (int)this.mSpp * 3) / int.Parse(array2[8]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					if ((int)num53 >= 0)
					{
						num78 = (short)(((int)num67 + (int)num70 * 3) / int.Parse(array8[9]) + CRan.CreDiceZoro(2, 8));
					}
					if ((int)num60 >= 0)
					{
						num79 = (short)(((int)num72 + (int)num75 * 3) / int.Parse(array9[9]) + CRan.CreDiceZoro(2, 8));
					}
				}
				// Actions 132–133 read ReHi and Z02, 137–138 ReKori and Z03, 141–142 ReKaze and
				// Z04, 144 ReDen and Z05, and 148 ReTi and Z06.
				if (this.mActID >= 132 && this.mActID <= 133)
				{
					if ((int)num53 >= 0)
					{
						num80 = UDB20Monster.ReHi[(int)num55];
					}
					if ((int)num60 >= 0)
					{
						num81 = UDB20Monster.ReHi[(int)num62];
					}
					if ((int)num53 >= 0 && num80 != 1 && Btl.MnZ02Bre[(int)num59] >= 1)
					{
						num80 = 4;
					}
					if ((int)num60 >= 0 && num81 != 1 && Btl.MnZ02Bre[(int)num65] >= 1)
					{
						num81 = 4;
					}
				}
				if (this.mActID >= 137 && this.mActID <= 138)
				{
					if ((int)num53 >= 0)
					{
						num80 = UDB20Monster.ReKori[(int)num55];
					}
					if ((int)num60 >= 0)
					{
						num81 = UDB20Monster.ReKori[(int)num62];
					}
					if ((int)num53 >= 0 && num80 != 1 && Btl.MnZ03Bre[(int)num59] >= 1)
					{
						num80 = 4;
					}
					if ((int)num60 >= 0 && num81 != 1 && Btl.MnZ03Bre[(int)num65] >= 1)
					{
						num81 = 4;
					}
				}
				if (this.mActID >= 141 && this.mActID <= 142)
				{
					if ((int)num53 >= 0)
					{
						num80 = UDB20Monster.ReKaze[(int)num55];
					}
					if ((int)num60 >= 0)
					{
						num81 = UDB20Monster.ReKaze[(int)num62];
					}
					if ((int)num53 >= 0 && num80 != 1 && Btl.MnZ04Bre[(int)num59] >= 1)
					{
						num80 = 4;
					}
					if ((int)num60 >= 0 && num81 != 1 && Btl.MnZ04Bre[(int)num65] >= 1)
					{
						num81 = 4;
					}
				}
				if (this.mActID == 144)
				{
					if ((int)num53 >= 0)
					{
						num80 = UDB20Monster.ReDen[(int)num55];
					}
					if ((int)num60 >= 0)
					{
						num81 = UDB20Monster.ReDen[(int)num62];
					}
					if ((int)num53 >= 0 && num80 != 1 && Btl.MnZ05Bre[(int)num59] >= 1)
					{
						num80 = 4;
					}
					if ((int)num60 >= 0 && num81 != 1 && Btl.MnZ05Bre[(int)num65] >= 1)
					{
						num81 = 4;
					}
				}
				if (this.mActID == 148)
				{
					if ((int)num53 >= 0)
					{
						num80 = UDB20Monster.ReTi[(int)num55];
					}
					if ((int)num60 >= 0)
					{
						num81 = UDB20Monster.ReTi[(int)num62];
					}
					if ((int)num53 >= 0 && num80 != 1 && Btl.MnZ06Bre[(int)num59] >= 1)
					{
						num80 = 4;
					}
					if ((int)num60 >= 0 && num81 != 1 && Btl.MnZ06Bre[(int)num65] >= 1)
					{
						num81 = 4;
					}
				}
				// Actions 151 and 175–176 force resistance code 0, so neither the resistance code
				// nor a barrier changes the contest or the damage.
				if (this.mActID == 151)
				{
					if ((int)num53 >= 0)
					{
						num80 = 0;
					}
					if ((int)num60 >= 0)
					{
						num81 = 0;
					}
				}
				if (this.mActID >= 175 && this.mActID <= 176)
				{
					if (this.mKaku[0] <= 0)
					{
						// Men spells use SzkClsHosei field 10 and MonsterHosei field 11.
						num77 = (short)(((int)this.mInt + (int)this.mMen * 3) / int.Parse(array2[10]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						num77 = (short)((((int)this.mInt + (int)this.mMen * 3) / int.Parse(array2[10]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					if ((int)num53 >= 0)
					{
						num78 = (short)(((int)num67 + (int)num71 * 3) / int.Parse(array8[11]) + CRan.CreDiceZoro(2, 8));
						// The code is set to 0 together with the resistance, so no barrier array
						// is read for these actions.
						num80 = 0;
					}
					if ((int)num60 >= 0)
					{
						num79 = (short)(((int)num72 + (int)num76 * 3) / int.Parse(array9[11]) + CRan.CreDiceZoro(2, 8));
						num81 = 0;
					}
				}
				// eSiKouk scales the caster roll here and, separately, the damage below.
				if ((int)this.eSiPos >= 0)
				{
					num77 = (short)((float)num77 * this.eSiKouk[(int)this.eSiPos]);
				}
				// The resistance codes act on both sides. Code 1 sets the resistance to 9999, so
				// the contest cannot be won. Code 2 makes resisting easier (×0.8) and damage
				// larger (×1.2). Code 3 does the reverse (×1.2 and ×0.8). Code 4 makes resisting
				// harder (×1.5) and cuts damage to ×0.4. An active element barrier (MnZ0xBre ≥ 1)
				// turns any code except 1 into 4.
				if ((int)num80 == 1)
				{
					// For example, a resistance of 40 becomes 32 under code 2, 48 under code 3 and
					// 60 under code 4, and 9999 under code 1.
					num78 = 9999;
				}
				if ((int)num80 == 2)
				{
					num78 = (short)((float)num78 * 0.8f);
				}
				if ((int)num80 == 3)
				{
					num78 = (short)((float)num78 * 1.2f);
				}
				if ((int)num80 == 4)
				{
					num78 = (short)((float)num78 * 1.5f);
				}
				if ((int)num81 == 1)
				{
					num79 = 9999;
				}
				if ((int)num81 == 2)
				{
					num79 = (short)((float)num79 * 0.8f);
				}
				if ((int)num81 == 3)
				{
					num79 = (short)((float)num79 * 1.2f);
				}
				if ((int)num81 == 4)
				{
					num79 = (short)((float)num79 * 1.5f);
				}
				// These are the damage formulas. For action 41 with Int 40, Map 60, mhman 5 and a
				// CreRan(2, 8) of 5: 20 + 30 + 5 + 5 + 10 = 70. Action 43 divides Map by 0.5,
				// which doubles it.
				if (this.mActID == 41 && (int)num53 >= 0)
				{
					num82 = (short)((float)this.mInt / 2f + (float)this.mMap / 2f + (float)this.mhman + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 41 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 2f + (float)this.mMap / 2f + (float)this.mhman + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 42 && (int)num53 >= 0)
				{
					// Action 42 with Int 42, Map 45, mhman 5 and a CreRan(3, 12) of 20 gives 24 +
					// 30 + 5 + 20 + 20 = 99.
					num82 = (short)((float)this.mInt / 1.75f + (float)this.mMap / 1.5f + (float)this.mhman + CRan.CreRan(3, 12) + 20f);
				}
				if (this.mActID == 42 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 1.75f + (float)this.mMap / 1.5f + (float)this.mhman + CRan.CreRan(3, 12) + 20f);
				}
				if (this.mActID == 43 && (int)num53 >= 0)
				{
					// Action 43 with Int 40, Map 30, mhman 5 and a CreRan(5, 20) of 50 gives 40 +
					// 60 + 5 + 50 + 40 = 195.
					num82 = (short)((float)this.mInt / 1f + (float)this.mMap / 0.5f + (float)this.mhman + CRan.CreRan(5, 20) + 40f);
				}
				if (this.mActID == 43 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 1f + (float)this.mMap / 0.5f + (float)this.mhman + CRan.CreRan(5, 20) + 40f);
				}
				if (this.mActID == 102 && (int)num53 >= 0)
				{
					// The Fai and Spp formulas follow the Map ones, with the school stat and its
					// mh bonus put in place of Map and mhman.
					num82 = (short)((float)this.mInt / 2f + (float)this.mFai / 2f + (float)this.mhSei + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 102 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 2f + (float)this.mFai / 2f + (float)this.mhSei + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 103 && (int)num53 >= 0)
				{
					num82 = (short)((float)this.mInt / 1.75f + (float)this.mFai / 1.25f + (float)this.mhSei + CRan.CreRan(3, 12) + 20f);
				}
				if (this.mActID == 103 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 1.75f + (float)this.mFai / 1.25f + (float)this.mhSei + CRan.CreRan(3, 12) + 20f);
				}
				if (this.mActID == 132 && (int)num53 >= 0)
				{
					num82 = (short)((float)this.mInt / 2f + (float)this.mSpp / 2f + (float)this.mhHon + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 132 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 2f + (float)this.mSpp / 2f + (float)this.mhHon + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 133 && (int)num53 >= 0)
				{
					num82 = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 1.5f + (float)this.mhHon + CRan.CreRan(3, 12) + 20f);
				}
				if (this.mActID == 133 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 1.5f + (float)this.mhHon + CRan.CreRan(3, 12) + 20f);
				}
				if (this.mActID == 137 && (int)num53 >= 0)
				{
					num82 = (short)((float)this.mInt / 2f + (float)this.mSpp / 2f + (float)this.mhKor + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 137 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 2f + (float)this.mSpp / 2f + (float)this.mhKor + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 138 && (int)num53 >= 0)
				{
					num82 = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 1.5f + (float)this.mhKor + CRan.CreRan(3, 12) + 20f);
				}
				if (this.mActID == 138 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 1.5f + (float)this.mhKor + CRan.CreRan(3, 12) + 20f);
				}
				if (this.mActID == 141 && (int)num53 >= 0)
				{
					// Actions 141 and 144 divide Spp by 1.75, and 148 by 1.5, instead of the 2
					// used by 132 and 137.
					num82 = (short)((float)this.mInt / 2f + (float)this.mSpp / 1.75f + (float)this.mhKaz + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 141 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 2f + (float)this.mSpp / 1.75f + (float)this.mhKaz + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 142 && (int)num53 >= 0)
				{
					// Action 142 rolls CreRan(4, 16), while 133 and 138 roll CreRan(3, 12).
					num82 = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 1.5f + (float)this.mhKaz + CRan.CreRan(4, 16) + 20f);
				}
				if (this.mActID == 142 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 1.5f + (float)this.mhKaz + CRan.CreRan(4, 16) + 20f);
				}
				if (this.mActID == 144 && (int)num53 >= 0)
				{
					num82 = (short)((float)this.mInt / 2f + (float)this.mSpp / 1.75f + (float)this.mhDen + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 144 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 2f + (float)this.mSpp / 1.75f + (float)this.mhDen + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 148 && (int)num53 >= 0)
				{
					num82 = (short)((float)this.mInt / 2f + (float)this.mSpp / 1.5f + (float)this.mhDai + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 148 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 2f + (float)this.mSpp / 1.5f + (float)this.mhDai + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 151 && (int)num53 >= 0)
				{
					// Action 151 has no mh bonus and a base of 80. For example, Int 40, Spp 30 and
					// a roll of 50 give 40 + 60 + 50 + 80 = 230.
					num82 = (short)((float)this.mInt / 1f + (float)this.mSpp / 0.5f + CRan.CreRan(5, 20) + 80f);
				}
				if (this.mActID == 151 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 1f + (float)this.mSpp / 0.5f + CRan.CreRan(5, 20) + 80f);
				}
				if (this.mActID == 175 && (int)num53 >= 0)
				{
					// The Men formulas add no mh bonus.
					num82 = (short)((float)this.mInt / 2f + (float)this.mMen / 2f + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 175 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 2f + (float)this.mMen / 2f + CRan.CreRan(2, 8) + 10f);
				}
				if (this.mActID == 176 && (int)num53 >= 0)
				{
					num82 = (short)((float)this.mInt / 1.75f + (float)this.mMen / 1.5f + CRan.CreRan(3, 12) + 20f);
				}
				if (this.mActID == 176 && (int)num60 >= 0)
				{
					num83 = (short)((float)this.mInt / 1.75f + (float)this.mMen / 1.5f + CRan.CreRan(3, 12) + 20f);
				}
				if (this.eSiPos >= 0 && (int)num53 >= 0)
				{
					// eSiKouk scales the damage before the resistance code and the contest, so a
					// partial result halves it along with the rest.
					num82 = (short)((float)num82 * this.eSiKouk[(int)this.eSiPos]);
				}
				if (this.eSiPos >= 0 && (int)num60 >= 0)
				{
					// The second target's damage is scaled by the same support multiplier as the
					// first's.
					num83 = (short)((float)num83 * this.eSiKouk[(int)this.eSiPos]);
				}
				// The resistance code then scales the damage. For example, 70 under code 4 becomes
				// 28.
				if ((int)num53 >= 0 && (int)num80 == 2)
				{
					num82 = (short)((float)num82 * 1.2f);
				}
				if ((int)num53 >= 0 && (int)num80 == 3)
				{
					num82 = (short)((float)num82 * 0.8f);
				}
				if ((int)num53 >= 0 && (int)num80 == 4)
				{
					num82 = (short)((float)num82 * 0.4f);
				}
				if ((int)num60 >= 0 && (int)num81 == 2)
				{
					num83 = (short)((float)num83 * 1.2f);
				}
				if ((int)num60 >= 0 && (int)num81 == 3)
				{
					num83 = (short)((float)num83 * 0.8f);
				}
				if ((int)num60 >= 0 && (int)num81 == 4)
				{
					num83 = (short)((float)num83 * 0.4f);
				}
				// One 10 % roll, shared by both targets, triggers the school skill when
				// SkillCheckPC confirms it. num90 records which school matched, for the message.
				short num88 = 10;
				// num89 is drawn once and compared with num88 = 10, so a roll of 10 or less
				// qualifies.
				short num89 = CRan.CreRan(1, 100);
				short num90 = 0;
				// SkillCheckPC is called with 10 for Map, 11 for Fai, 12 for Spp and 13 for Men,
				// plus 2. Only a result of 1 counts.
				if (this.mActID >= 41 && this.mActID <= 43 && CKansu2.SkillCheckPC(this.mPcID, 10, 2) == 1 && (int)num88 >= (int)num89)
				{
					num90 = 1;
				}
				if (this.mActID >= 102 && this.mActID <= 103 && CKansu2.SkillCheckPC(this.mPcID, 11, 2) == 1 && (int)num88 >= (int)num89)
				{
					num90 = 2;
				}
				if (this.mActID >= 132 && this.mActID <= 151 && CKansu2.SkillCheckPC(this.mPcID, 12, 2) == 1 && (int)num88 >= (int)num89)
				{
					num90 = 3;
				}
				if (this.mActID >= 175 && this.mActID <= 176 && CKansu2.SkillCheckPC(this.mPcID, 13, 2) == 1 && (int)num88 >= (int)num89)
				{
					num90 = 4;
				}
				// The skill doubles the damage before the contest outcome is applied, so a blocked
				// hit still ends at 0.
				if ((int)num53 >= 0 && (int)num90 >= 1)
				{
					// The compound multiplication on a short narrows the result back to short.
					num82 *= 2;
				}
				if ((int)num60 >= 0 && (int)num90 >= 1)
				{
					num83 *= 2;
				}
				// The contest is decided in this order, and only the first test that matches sets
				// the outcome. A caster roll at or above the resistance gives 3, full damage. A
				// roll below resistance - 30 gives 1 and zeroes the damage. Any other roll below
				// the resistance gives 2, which halves the damage.
				if ((int)num84 == 0 && (int)num77 >= (int)num78)
				{
					// For example, a caster roll of 45 gives 3 against a resistance of 40. Against
					// 60 it gives 2 and halves the damage. Against 80 it gives 1, since 45 is
					// below 80 − 30.
					num84 = 3;
				}
				if ((int)num84 == 0 && (int)num77 < (int)num78 - 30)
				{
					num84 = 1;
					// Once the damage is zeroed, the ×2 and ×0.8 steps below keep it at 0.
					num82 = 0;
				}
				if ((int)num84 == 0 && (int)num77 < (int)num78)
				{
					num84 = 2;
					// Integer division truncates, so 99 becomes 49.
					num82 /= 2;
				}
				if ((int)num85 == 0 && (int)num77 >= (int)num79)
				{
					num85 = 3;
				}
				if ((int)num85 == 0 && (int)num77 < (int)num79 - 30)
				{
					num85 = 1;
					num83 = 0;
				}
				if ((int)num85 == 0 && (int)num77 < (int)num79)
				{
					num85 = 2;
					num83 /= 2;
				}
				// The ×2 and ×0.8 flag modifiers come after the contest. For example, 28 doubled
				// by the skill is 56, and mKaku[2] makes it 112.
				if (this.mKaku[2] == 1)
				{
					num82 = (short)((float)num82 * 2f);
					num83 = (short)((float)num83 * 2f);
				}
				if (this.mKaku[3] == 1)
				{
					num82 = (short)((float)num82 * 0.8f);
					num83 = (short)((float)num83 * 0.8f);
				}
				// Damage goes to the individual slot num59, not to the group index.
				if ((int)num53 >= 0)
				{
					Btl.MnNowHP[(int)num59] = (short)((int)Btl.MnNowHP[(int)num59] - (int)num82);
				}
				if ((int)num60 >= 0)
				{
					// The second target's damage is subtracted at its own member slot num65.
					Btl.MnNowHP[(int)num65] = (short)((int)Btl.MnNowHP[(int)num65] - (int)num83);
				}
				// At 0 HP or below, HP is clamped to 0 and Jty07 is set. The kill reward is
				// counted only for a hit that crosses into that range.
				if ((int)num53 >= 0 && Btl.MnNowHP[(int)num59] <= 0)
				{
					// For example, a monster at 30 HP hit for 45 drops to -15, is set to 0, gets
					// Jty07 and raises the kill flag.
					Btl.MnNowHP[(int)num59] = 0;
					num86 = 1;
					Btl.MnJty07[(int)num59] = 1;
				}
				if ((int)num60 >= 0 && Btl.MnNowHP[(int)num65] <= 0)
				{
					Btl.MnNowHP[(int)num65] = 0;
					num87 = 1;
					Btl.MnJty07[(int)num65] = 1;
				}
				// The kill count, EP, a GP roll between GPMin and GPMax, and the defeat record
				// update all use the monster's own table row.
				if ((int)num86 == 1)
				{
					CDB01PC.Kill[(int)this.mPcIx] += 1;
					// EPGet is added as it is, and the GP is a CreRan roll between the row's GPMin
					// and GPMax. CDB11Update receives the monster ID, not the table row.
					Btl.BtGetEP += UDB20Monster.EPGet[(int)num55];
					Btl.BtGetGP += (int)CRan.CreRan(UDB20Monster.GPMin[(int)num55], UDB20Monster.GPMax[(int)num55]);
					CDBSort.CDB11Update(num54, 1);
				}
				if ((int)num87 == 1)
				{
					// Each kill adds 1 to the caster's Kill, so a two-target cast that drops both
					// targets adds 2.
					CDB01PC.Kill[(int)this.mPcIx] += 1;
					Btl.BtGetEP += UDB20Monster.EPGet[(int)num62];
					Btl.BtGetGP += (int)CRan.CreRan(UDB20Monster.GPMin[(int)num62], UDB20Monster.GPMax[(int)num62]);
					CDBSort.CDB11Update(num61, 1);
				}
				string text51 = this.mPcNm + "は" + this.mActNm + "を使用した";
				string text52 = string.Empty;
				string text53 = string.Empty;
				if (text51.Length >= 20)
				{
					text51 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				// The first skill note uses the "$" prefix. Later per-target notes use "|".
				if (num90 == 1)
				{
					text51 += ",$スキル[魔力増大]発生";
				}
				if (num90 == 2)
				{
					text51 += ",$スキル[神の鉄槌]発生";
				}
				if (num90 == 3)
				{
					text51 += ",$スキル[精霊の囁き]発生";
				}
				if (num90 == 4)
				{
					text51 += ",$スキル[修行の賜物]発生";
				}
				if ((int)this.eSiPos >= 0)
				{
					// The support line follows the skill note in the caster segment.
					text51 = text51 + "," + this.eSiNm + "は詠唱を支援！";
				}
				if (num84 == 1)
				{
					// Outcome 1 writes only this line, with a trailing ','.
					text52 = text47 + "は魔法を邪魔した,";
				}
				if (num84 == 2)
				{
					text52 = text47 + "は魔法に抵抗した,";
				}
				// Outcomes 2 and 3 report the damage number. Outcome 1 reports only the
				// interference line.
				if (num84 >= 2)
				{
					// The length test measures the damage sentence alone, so the interference or
					// resistance line in front does not count toward the 20 characters.
					short num91 = (short)(text47 + "は" + num82 + "のダメージ！").Length;
					if (num91 < 20)
					{
						text52 = text52 + text47 + "は" + num82 + "のダメージ！";
					}
					if (num91 >= 20)
					{
						text52 = text52 + text47 + "は" + ',' + num82 + "のダメージ！";
					}
				}
				// A kill adds a third segment, the fall sentence, after the damage segment.
				if (num86 == 1)
				{
					text53 = string.Concat(new object[]
					{
						text51,
						',',
						text52,
						',',
						text47,
						"は倒れた。"
					});
				}
				if (num86 == 0)
				{
					// A hit that does not kill gives an entry of the caster segment and the result
					// segment.
					text53 = text51 + ',' + text52;
				}
				text = text53;
				// The second target's entry repeats the caster sentence after "_".
				if ((int)num60 >= 0)
				{
					// Because text51 is reused, the second entry repeats the skill note and the
					// support line as well as the caster sentence.
					text += "_";
					text52 = string.Empty;
					text53 = string.Empty;
					if (num85 == 1)
					{
						text52 = text48 + "は魔法を邪魔した,";
					}
					if (num85 == 2)
					{
						text52 = text48 + "は魔法に抵抗した,";
					}
					if (num85 >= 2)
					{
						short num92 = (short)(text48 + "は" + num83 + "のダメージ！").Length;
						if (num92 < 20)
						{
							text52 = text52 + text48 + "は" + num83 + "のダメージ！";
						}
						if (num92 >= 20)
						{
							text52 = text52 + text48 + "は" + ',' + num83 + "のダメージ！";
						}
					}
					if (num87 == 1)
					{
						text53 = string.Concat(new object[]
						{
							text51,
							',',
							text52,
							',',
							text48,
							"は倒れた。"
						});
					}
					if (num87 == 0)
					{
						text53 = text51 + ',' + text52;
					}
					// The second entry is appended after the '_', so a two-target cast always
					// gives exactly two entries.
					text += text53;
				}
			}
		}
		// This is the group target: every living member of the group is affected. num98 is the
		// group's table level, used by the status spells.
		if (this.mTaiKbn == 5)
		{
			// num93 is the target group, num94 its member count, num95 the monster ID and num96
			// its table row.
			short num93 = Btl.PcTa1SW[(int)this.mPcPos];
			short num94 = Btl.MnKz[(int)num93];
			short num95 = Btl.MnID[(int)num93];
			short num96 = Btl.MnIx[(int)num93];
			// The group's MonsterHosei row gives the monster-side divisors, read by field number
			// in the contests below.
			string[] array10 = CKansu.MonsterHosei(num95).Split(new char[]
			{
				','
			});
			short num97 = UDB20Monster.Syubetu[(int)num96];
			short num98 = UDB20Monster.Lv[(int)num96];
			short num99 = 1;
			string text54 = string.Empty;
			// As with the single target, num99 = 0 marks an empty first group, so a second group
			// can be promoted.
			if (num94 <= 0)
			{
				num99 = 0;
			}
			if (Btl.MnSkSW[(int)num93] == 0)
			{
				text54 = UDB20Monster.FName[(int)num96];
			}
			if (Btl.MnSkSW[(int)num93] >= 1)
			{
				text54 = UDB20Monster.KName[(int)num96];
			}
			// num100 to num105 describe the second group: index, count, ID, table row, type and
			// level. -1 marks no second group.
			short num100 = -1;
			short num101 = -1;
			short num102 = -1;
			short num103 = -1;
			string[] array11 = new string[12];
			short num104 = -1;
			short num105 = -1;
			string text55 = string.Empty;
			// Without the second-target flag, an empty first group is refused at once, before any
			// stats are read.
			if (this.mKaku[1] <= 0 && num94 <= 0)
			{
				string text56 = this.mPcNm + "は" + this.mActNm + "を使用した";
				if (text56.Length >= 20)
				{
					text56 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				wkArea.wkAreaStr[0] = "@" + text56 + ",しかし効果は無い……";
				return;
			}
			// A second group equal to the first is ignored here, so one group cannot be hit twice
			// by one cast.
			if (this.mKaku[1] >= 1 && (int)num93 != (int)Btl.PcTa2SW[(int)this.mPcPos])
			{
				num100 = Btl.PcTa2SW[(int)this.mPcPos];
				num102 = Btl.MnID[(int)num100];
				num103 = Btl.MnIx[(int)num100];
				num101 = Btl.MnKz[(int)num100];
				// num105 is read before the count check, so it keeps the level of the selected row
				// even if the other fields are then set to -1.
				num105 = UDB20Monster.Lv[(int)num103];
				if ((int)num101 <= 0)
				{
					num100 = -1;
				}
				if ((int)num101 <= 0)
				{
					num102 = -1;
				}
				if ((int)num101 <= 0)
				{
					num103 = -1;
				}
				if ((int)num101 <= 0)
				{
					num101 = -1;
				}
				// The second group keeps its own type, MonsterHosei row and name when the first
				// group is present.
				if (num101 >= 1 && (int)num99 == 1)
				{
					num104 = UDB20Monster.Syubetu[(int)num103];
					array11 = CKansu.MonsterHosei(num102).Split(new char[]
					{
						','
					});
					if (Btl.MnSkSW[(int)num100] == 0)
					{
						text55 = UDB20Monster.FName[(int)num103];
					}
					if (Btl.MnSkSW[(int)num100] >= 1)
					{
						text55 = UDB20Monster.KName[(int)num103];
					}
				}
				// When the first group is empty, the second group is moved into the first-group
				// fields and the second is cleared.
				if (num101 >= 1 && num99 == 0)
				{
					num93 = num100;
					num100 = -1;
					num95 = num102;
					num102 = -1;
					num96 = num103;
					num103 = -1;
					num94 = num101;
					num101 = -1;
					num97 = UDB20Monster.Syubetu[(int)num96];
					// num98 takes the level saved in num105, so the promoted group uses its own
					// level in the status bonuses.
					num98 = num105;
					array10 = CKansu.MonsterHosei(num95).Split(new char[]
					{
						','
					});
					if (Btl.MnSkSW[(int)num93] == 0)
					{
						text54 = UDB20Monster.FName[(int)num96];
					}
					if (Btl.MnSkSW[(int)num93] >= 1)
					{
						text54 = UDB20Monster.KName[(int)num96];
					}
				}
				// After a promotion num101 is -1, so this refusal depends on num94, the count now
				// held in the first-group fields.
				if ((int)num94 <= 0 && (int)num101 <= 0)
				{
					string text57 = this.mPcNm + "は" + this.mActNm + "を使用した";
					if (text57.Length >= 20)
					{
						text57 = string.Concat(new object[]
						{
							this.mPcNm,
							"は",
							',',
							this.mActNm,
							"を使用した"
						});
					}
					wkArea.wkAreaStr[0] = "@" + text57 + ",しかし効果は無い……";
					return;
				}
			}
			// Each per-member stat array holds table stats plus that slot's modifiers, indexed
			// 1–9. Index 0 stays 0.
			short[] array12 = new short[10];
			// array12, 14, 16, 18, 20, 22 and 25 hold the first group's Dur, Vit, Int, Map, Fai,
			// Spp and Men. array13, 15, 17, 19, 21, 23 and 24 hold the same for the second group.
			short[] array13 = new short[10];
			short[] array14 = new short[10];
			short[] array15 = new short[10];
			short[] array16 = new short[10];
			short[] array17 = new short[10];
			short[] array18 = new short[10];
			short[] array19 = new short[10];
			short[] array20 = new short[10];
			short[] array21 = new short[10];
			short[] array22 = new short[10];
			short[] array23 = new short[10];
			short[] array24 = new short[10];
			short[] array25 = new short[10];
			if ((int)num93 >= 0)
			{
				// The loop starts at 1, so index 0 of each array stays 0 and matches no member
				// slot.
				for (short num106 = 1; num106 < 10; num106 += 1)
				{
					// Individual monster slots are group × 10 + k, with k from 1 to 9, so index 0
					// of each per-member array is never used. For example, group 2, member 3 is
					// slot 23. The Mn* arrays must hold at least 40 entries for groups 0–3.
					short num107 = (short)(num93 * 10 + num106);
					// Stats are computed for all nine slots, occupied or not. The branches below
					// filter by HP and status where they need to.
					array12[(int)num106] = (short)((int)UDB20Monster.Dur[(int)num96] + (int)Btl.MnDurMv[(int)num107]);
					array14[(int)num106] = (short)((int)UDB20Monster.Vit[(int)num96] + (int)Btl.MnVitMv[(int)num107]);
					array16[(int)num106] = (short)((int)UDB20Monster.Int[(int)num96] + (int)Btl.MnIntMv[(int)num107]);
					array18[(int)num106] = (short)((int)UDB20Monster.Map[(int)num96] + (int)Btl.MnMapMv[(int)num107]);
					array20[(int)num106] = (short)((int)UDB20Monster.Fai[(int)num96] + (int)Btl.MnFaiMv[(int)num107]);
					array22[(int)num106] = (short)((int)UDB20Monster.Spp[(int)num96] + (int)Btl.MnSppMv[(int)num107]);
					array25[(int)num106] = (short)((int)UDB20Monster.Men[(int)num96] + (int)Btl.MnMenMv[(int)num107]);
					// In this branch the days 250–299 window is ×1.2, while the single-target and
					// all-group branches use ×1.3.
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num97 == 6)
					{
						// For example, a type 6 member with Dur 30 on day 120 gets 39.
						array12[(int)num106] = (short)((float)array12[(int)num106] * 1.3f);
					}
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num97 == 6)
					{
						array14[(int)num106] = (short)((float)array14[(int)num106] * 1.3f);
					}
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num97 == 6)
					{
						array16[(int)num106] = (short)((float)array16[(int)num106] * 1.3f);
					}
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num97 == 6)
					{
						array18[(int)num106] = (short)((float)array18[(int)num106] * 1.3f);
					}
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num97 == 6)
					{
						array20[(int)num106] = (short)((float)array20[(int)num106] * 1.3f);
					}
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num97 == 6)
					{
						array22[(int)num106] = (short)((float)array22[(int)num106] * 1.3f);
					}
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num97 == 6)
					{
						array25[(int)num106] = (short)((float)array25[(int)num106] * 1.3f);
					}
					// Days 50–99 raise only Int, and do so for every monster type.
					if (this.GameDays >= 50 && this.GameDays < 100)
					{
						array16[(int)num106] = (short)((float)array16[(int)num106] * 1.3f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array12[(int)num106] = (short)((float)array12[(int)num106] * 1.2f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array14[(int)num106] = (short)((float)array14[(int)num106] * 1.2f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array16[(int)num106] = (short)((float)array16[(int)num106] * 1.2f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array18[(int)num106] = (short)((float)array18[(int)num106] * 1.2f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array20[(int)num106] = (short)((float)array20[(int)num106] * 1.2f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array22[(int)num106] = (short)((float)array22[(int)num106] * 1.2f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array25[(int)num106] = (short)((float)array25[(int)num106] * 1.2f);
					}
				}
			}
			if ((int)num100 >= 0)
			{
				for (short num108 = 1; num108 < 10; num108 += 1)
				{
					// The second group's slots are built in the same way, from its own group index
					// num100.
					short num109 = (short)(num100 * 10 + num108);
					array13[(int)num108] = (short)((int)UDB20Monster.Dur[(int)num103] + (int)Btl.MnDurMv[(int)num109]);
					array15[(int)num108] = (short)((int)UDB20Monster.Vit[(int)num103] + (int)Btl.MnVitMv[(int)num109]);
					array17[(int)num108] = (short)((int)UDB20Monster.Int[(int)num103] + (int)Btl.MnIntMv[(int)num109]);
					array19[(int)num108] = (short)((int)UDB20Monster.Map[(int)num103] + (int)Btl.MnMapMv[(int)num109]);
					array21[(int)num108] = (short)((int)UDB20Monster.Fai[(int)num103] + (int)Btl.MnFaiMv[(int)num109]);
					array23[(int)num108] = (short)((int)UDB20Monster.Spp[(int)num103] + (int)Btl.MnSppMv[(int)num109]);
					array24[(int)num108] = (short)((int)UDB20Monster.Men[(int)num103] + (int)Btl.MnMenMv[(int)num109]);
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num104 == 6)
					{
						array13[(int)num108] = (short)((float)array13[(int)num108] * 1.3f);
					}
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num104 == 6)
					{
						array15[(int)num108] = (short)((float)array15[(int)num108] * 1.3f);
					}
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num104 == 6)
					{
						array17[(int)num108] = (short)((float)array17[(int)num108] * 1.3f);
					}
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num104 == 6)
					{
						array19[(int)num108] = (short)((float)array19[(int)num108] * 1.3f);
					}
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num104 == 6)
					{
						array21[(int)num108] = (short)((float)array21[(int)num108] * 1.3f);
					}
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num104 == 6)
					{
						array23[(int)num108] = (short)((float)array23[(int)num108] * 1.3f);
					}
					if (this.GameDays >= 100 && this.GameDays < 150 && (int)num104 == 6)
					{
						array24[(int)num108] = (short)((float)array24[(int)num108] * 1.3f);
					}
					if (this.GameDays >= 50 && this.GameDays < 100)
					{
						array17[(int)num108] = (short)((float)array17[(int)num108] * 1.3f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array13[(int)num108] = (short)((float)array13[(int)num108] * 1.2f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array15[(int)num108] = (short)((float)array15[(int)num108] * 1.2f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array17[(int)num108] = (short)((float)array17[(int)num108] * 1.2f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array19[(int)num108] = (short)((float)array19[(int)num108] * 1.2f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array21[(int)num108] = (short)((float)array21[(int)num108] * 1.2f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array23[(int)num108] = (short)((float)array23[(int)num108] * 1.2f);
					}
					if (this.GameDays >= 250 && this.GameDays < 300)
					{
						array24[(int)num108] = (short)((float)array24[(int)num108] * 1.2f);
					}
				}
			}
			// These are the group damage spells. The caster roll is made once, and every member
			// gets its own resistance and damage rolls.
			if ((this.mActID >= 44 && this.mActID <= 46) || (this.mActID >= 104 && this.mActID <= 105) || (this.mActID >= 107 && this.mActID <= 108) || (this.mActID >= 134 && this.mActID <= 136) || (this.mActID >= 139 && this.mActID <= 140) || (this.mActID >= 143 && this.mActID <= 143) || (this.mActID >= 145 && this.mActID <= 147) || (this.mActID >= 149 && this.mActID <= 150) || (this.mActID >= 177 && this.mActID <= 179) || this.mActID == 156)
			{
				// num110 is the single caster roll. array26 and array31 hold damage, array27 and
				// array28 resistances, array29 and array30 codes, array32 and array33 outcomes,
				// and array34 and array35 kill flags, first group then second.
				short num110 = 0;
				short[] array26 = new short[10];
				short[] array27 = new short[10];
				short[] array28 = new short[10];
				short[] array29 = new short[10];
				short[] array30 = new short[10];
				short[] array31 = new short[10];
				short[] array32 = new short[10];
				short[] array33 = new short[10];
				short[] array34 = new short[10];
				short[] array35 = new short[10];
				if (this.mActID >= 44 && this.mActID <= 46)
				{
					if (this.mKaku[0] <= 0)
					{
						// This is the Map roll of the single-target spells, made once for the
						// whole cast and compared with every member's resistance.
						num110 = (short)(((int)this.mInt + (int)this.mMap * 3) / int.Parse(array2[4]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						num110 = (short)((((int)this.mInt + (int)this.mMap * 3) / int.Parse(array2[4]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					if ((int)num93 >= 0)
					{
						for (short num111 = 1; num111 < 10; num111 += 1)
						{
							short num112 = (short)(num93 * 10 + num111);
							if (Btl.MnNowHP[(int)num112] > 0)
							{
								if (Btl.MnJty07[(int)num112] < 1)
								{
									if (Btl.MnJty99[(int)num112] < 1)
									{
										// Resistance is filled only for living members without
										// Jty07 or Jty99. Skipped members keep 0, but they are
										// filtered out again when damage is applied.
										array27[(int)num111] = (short)(((int)array16[(int)num111] + (int)array18[(int)num111] * 3) / int.Parse(array10[5]) + CRan.CreDiceZoro(2, 8));
										// All members read the same ReMana from the group's row,
										// and only the barrier test differs from member to member.
										array29[(int)num111] = UDB20Monster.ReMana[(int)num96];
										if (array29[(int)num111] != 1 && Btl.MnZ01Bre[(int)num112] >= 1)
										{
											array29[(int)num111] = 4;
										}
									}
								}
							}
						}
					}
					if ((int)num100 >= 0)
					{
						for (short num113 = 1; num113 < 10; num113 += 1)
						{
							short num114 = (short)(num100 * 10 + num113);
							if (Btl.MnNowHP[(int)num114] > 0)
							{
								if (Btl.MnJty07[(int)num114] < 1)
								{
									if (Btl.MnJty99[(int)num114] < 1)
									{
										// The second group uses its own MonsterHosei row, array11,
										// for the divisor.
										array28[(int)num113] = (short)(((int)array17[(int)num113] + (int)array19[(int)num113] * 3) / int.Parse(array11[5]) + CRan.CreDiceZoro(2, 8));
										array30[(int)num113] = UDB20Monster.ReMana[(int)num103];
										if (array30[(int)num113] != 1 && Btl.MnZ01Bre[(int)num114] >= 1)
										{
											array30[(int)num113] = 4;
										}
									}
								}
							}
						}
					}
				}
				if (this.mActID >= 104 && this.mActID <= 108)
				{
					if (this.mKaku[0] <= 0)
					{
						num110 = (short)(((int)this.mInt + (int)this.mFai * 3) / int.Parse(array2[6]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						num110 = (short)((((int)this.mInt + (int)this.mFai * 3) / int.Parse(array2[6]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					if ((int)num93 >= 0)
					{
						for (short num115 = 1; num115 < 10; num115 += 1)
						{
							// Actions 104 and 105 fill the resistance and the code for every slot,
							// with no HP or status test, unlike the Map and Spp loops.
							if (this.mActID <= 105)
							{
								array27[(int)num115] = (short)(((int)array16[(int)num115] + (int)array20[(int)num115] * 3) / int.Parse(array10[7]) + CRan.CreDiceZoro(2, 8));
							}
							// Actions 106, 107 and 108 contest normally only against type 6
							// groups. Any other group gets a resistance of 9999 and always blocks.
							if (this.mActID >= 107 && (int)num97 == 6)
							{
								array27[(int)num115] = (short)(((int)array16[(int)num115] + (int)array20[(int)num115] * 3) / int.Parse(array10[7]) + CRan.CreDiceZoro(2, 8));
							}
							if (this.mActID >= 107 && (int)num97 != 6)
							{
								array27[(int)num115] = 9999;
							}
							array29[(int)num115] = UDB20Monster.ReSei[(int)num96];
							short num116 = (short)(num93 * 10 + num115);
							// The Z07 barrier is read at each member slot and turns any code
							// except 1 into 4.
							if (array29[(int)num115] != 1 && Btl.MnZ07Bre[(int)num116] >= 1)
							{
								array29[(int)num115] = 4;
							}
						}
					}
					if ((int)num100 >= 0)
					{
						for (short num117 = 1; num117 < 10; num117 += 1)
						{
							if (this.mActID <= 105)
							{
								array28[(int)num117] = (short)(((int)array17[(int)num117] + (int)array21[(int)num117] * 3) / int.Parse(array11[7]) + CRan.CreDiceZoro(2, 8));
							}
							if (this.mActID >= 107 && (int)num104 == 6)
							{
								array28[(int)num117] = (short)(((int)array17[(int)num117] + (int)array21[(int)num117] * 3) / int.Parse(array11[7]) + CRan.CreDiceZoro(2, 8));
							}
							if (this.mActID >= 107 && (int)num104 != 6)
							{
								array28[(int)num117] = 9999;
							}
							array30[(int)num117] = UDB20Monster.ReSei[(int)num103];
							short num118 = (short)(num100 * 10 + num117);
							if (array30[(int)num117] != 1 && Btl.MnZ07Bre[(int)num118] >= 1)
							{
								array30[(int)num117] = 4;
							}
						}
					}
				}
				// The range 134–156 also covers 151–155, but only the IDs in this branch's
				// condition reach it. num119 stays 0 for 134–136.
				if (this.mActID >= 134 && this.mActID <= 156)
				{
					// num119 picks the element resistance and barrier. 0 is fire, using ReHi and
					// Z02. 1 uses ReKori and Z03, 2 ReKaze and Z04, 3 ReDen and Z05, 4 ReTi and
					// Z06, and 5 ReYami and Z08.
					short num119 = 0;
					if (this.mActID >= 139 && this.mActID <= 140)
					{
						num119 = 1;
					}
					if (this.mActID >= 143 && this.mActID <= 143)
					{
						num119 = 2;
					}
					if (this.mActID >= 145 && this.mActID <= 147)
					{
						num119 = 3;
					}
					if (this.mActID >= 149 && this.mActID <= 150)
					{
						num119 = 4;
					}
					if (this.mActID >= 156 && this.mActID <= 156)
					{
						num119 = 5;
					}
					if (this.mKaku[0] <= 0)
					{
						num110 = (short)(((int)this.mInt + (int)this.mSpp * 3) / int.Parse(array2[8]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						num110 = (short)((((int)this.mInt + (int)this.mSpp * 3) / int.Parse(array2[8]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					if ((int)num93 >= 0)
					{
						for (short num120 = 1; num120 < 10; num120 += 1)
						{
							short num121 = (short)(num93 * 10 + num120);
							if (Btl.MnNowHP[(int)num121] > 0)
							{
								if (Btl.MnJty07[(int)num121] < 1)
								{
									if (Btl.MnJty99[(int)num121] < 1)
									{
										// The resistance uses each member's own Int and Spp and
										// MonsterHosei field 9.
										array27[(int)num120] = (short)(((int)array16[(int)num120] + (int)array22[(int)num120] * 3) / int.Parse(array10[9]) + CRan.CreDiceZoro(2, 8));
										if (num119 == 0)
										{
											array29[(int)num120] = UDB20Monster.ReHi[(int)num96];
											if (array29[(int)num120] != 1 && Btl.MnZ02Bre[(int)num121] >= 1)
											{
												array29[(int)num120] = 4;
											}
										}
										if (num119 == 1)
										{
											array29[(int)num120] = UDB20Monster.ReKori[(int)num96];
											if (array29[(int)num120] != 1 && Btl.MnZ03Bre[(int)num121] >= 1)
											{
												array29[(int)num120] = 4;
											}
										}
										if (num119 == 2)
										{
											array29[(int)num120] = UDB20Monster.ReKaze[(int)num96];
											if (array29[(int)num120] != 1 && Btl.MnZ04Bre[(int)num121] >= 1)
											{
												array29[(int)num120] = 4;
											}
										}
										if (num119 == 3)
										{
											array29[(int)num120] = UDB20Monster.ReDen[(int)num96];
											if (array29[(int)num120] != 1 && Btl.MnZ05Bre[(int)num121] >= 1)
											{
												array29[(int)num120] = 4;
											}
										}
										if (num119 == 4)
										{
											array29[(int)num120] = UDB20Monster.ReTi[(int)num96];
											if (array29[(int)num120] != 1 && Btl.MnZ06Bre[(int)num121] >= 1)
											{
												array29[(int)num120] = 4;
											}
										}
										if (num119 == 5)
										{
											array29[(int)num120] = UDB20Monster.ReYami[(int)num96];
											if (array29[(int)num120] != 1 && Btl.MnZ08Bre[(int)num121] >= 1)
											{
												array29[(int)num120] = 4;
											}
										}
									}
								}
							}
						}
					}
					if ((int)num100 >= 0)
					{
						for (short num122 = 1; num122 < 10; num122 += 1)
						{
							short num123 = (short)(num100 * 10 + num122);
							if (Btl.MnNowHP[(int)num123] > 0)
							{
								if (Btl.MnJty07[(int)num123] < 1)
								{
									if (Btl.MnJty99[(int)num123] < 1)
									{
										// The second group follows the same element selection,
										// with its own row num103 and its own barrier slots.
										array28[(int)num122] = (short)(((int)array17[(int)num122] + (int)array23[(int)num122] * 3) / int.Parse(array11[9]) + CRan.CreDiceZoro(2, 8));
										if (num119 == 0)
										{
											array30[(int)num122] = UDB20Monster.ReHi[(int)num103];
											if (array30[(int)num122] != 1 && Btl.MnZ02Bre[(int)num123] >= 1)
											{
												array30[(int)num122] = 4;
											}
										}
										if (num119 == 1)
										{
											array30[(int)num122] = UDB20Monster.ReKori[(int)num103];
											if (array30[(int)num122] != 1 && Btl.MnZ03Bre[(int)num123] >= 1)
											{
												array30[(int)num122] = 4;
											}
										}
										if (num119 == 2)
										{
											array30[(int)num122] = UDB20Monster.ReKaze[(int)num103];
											if (array30[(int)num122] != 1 && Btl.MnZ04Bre[(int)num123] >= 1)
											{
												array30[(int)num122] = 4;
											}
										}
										if (num119 == 3)
										{
											array30[(int)num122] = UDB20Monster.ReDen[(int)num103];
											if (array30[(int)num122] != 1 && Btl.MnZ05Bre[(int)num123] >= 1)
											{
												array30[(int)num122] = 4;
											}
										}
										if (num119 == 4)
										{
											array30[(int)num122] = UDB20Monster.ReTi[(int)num103];
											if (array30[(int)num122] != 1 && Btl.MnZ06Bre[(int)num123] >= 1)
											{
												array30[(int)num122] = 4;
											}
										}
										if (num119 == 5)
										{
											array30[(int)num122] = UDB20Monster.ReYami[(int)num103];
											if (array30[(int)num122] != 1 && Btl.MnZ08Bre[(int)num123] >= 1)
											{
												array30[(int)num122] = 4;
											}
										}
									}
								}
							}
						}
					}
				}
				// The Men spells have no resistance code, so only the contest applies.
				if (this.mActID >= 177 && this.mActID <= 179)
				{
					if (this.mKaku[0] <= 0)
					{
						num110 = (short)(((int)this.mInt + (int)this.mMen * 3) / int.Parse(array2[10]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						num110 = (short)((((int)this.mInt + (int)this.mMen * 3) / int.Parse(array2[10]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					if ((int)num93 >= 0)
					{
						for (short num124 = 1; num124 < 10; num124 += 1)
						{
							// The Men resistance is filled for every slot with no HP or status
							// test, and its code stays 0.
							array27[(int)num124] = (short)(((int)array16[(int)num124] + (int)array25[(int)num124] * 3) / int.Parse(array10[11]) + CRan.CreDiceZoro(2, 8));
						}
					}
					if ((int)num100 >= 0)
					{
						for (short num125 = 1; num125 < 10; num125 += 1)
						{
							array28[(int)num125] = (short)(((int)array17[(int)num125] + (int)array24[(int)num125] * 3) / int.Parse(array11[11]) + CRan.CreDiceZoro(2, 8));
						}
					}
				}
				if ((int)this.eSiPos >= 0)
				{
					// eSiKouk scales the single caster roll once, before any member is compared.
					num110 = (short)((float)num110 * this.eSiKouk[(int)this.eSiPos]);
				}
				// Resistance codes are applied per member, in the same way as for the single
				// target.
				if ((int)num93 >= 0)
				{
					for (short num126 = 1; num126 < 10; num126 += 1)
					{
						if ((int)array29[(int)num126] == 1)
						{
							// A code of 1 makes the member unbeatable in the contest, since no
							// caster roll reaches 9999 unless multipliers push it that far.
							array27[(int)num126] = 9999;
						}
						if ((int)array29[(int)num126] == 2)
						{
							array27[(int)num126] = (short)((float)array27[(int)num126] * 0.8f);
						}
						if ((int)array29[(int)num126] == 3)
						{
							array27[(int)num126] = (short)((float)array27[(int)num126] * 1.2f);
						}
						if ((int)array29[(int)num126] == 4)
						{
							array27[(int)num126] = (short)((float)array27[(int)num126] * 1.5f);
						}
					}
				}
				if ((int)num100 >= 0)
				{
					for (short num127 = 1; num127 < 10; num127 += 1)
					{
						if ((int)array30[(int)num127] == 1)
						{
							array28[(int)num127] = 9999;
						}
						if ((int)array30[(int)num127] == 2)
						{
							array28[(int)num127] = (short)((float)array28[(int)num127] * 0.8f);
						}
						if ((int)array30[(int)num127] == 3)
						{
							array28[(int)num127] = (short)((float)array28[(int)num127] * 1.2f);
						}
						if ((int)array30[(int)num127] == 4)
						{
							array28[(int)num127] = (short)((float)array28[(int)num127] * 1.5f);
						}
					}
				}
				// Each member's damage is rolled separately, so two members in the same group
				// usually take different amounts.
				if ((int)num93 >= 0)
				{
					for (short num128 = 1; num128 < 10; num128 += 1)
					{
						if (this.mActID == 44)
						{
							// For action 44 with Int 45, Map 50, mhman 5 and a CreRan(2, 8) of 9,
							// the damage is 15 + 20 + 5 + 9 + 20 = 69.
							array26[(int)num128] = (short)((float)this.mInt / 3f + (float)this.mMap / 2.5f + (float)this.mhman + CRan.CreRan(2, 8) + 20f);
						}
						if (this.mActID == 45)
						{
							// Action 45 with Int 40, Map 35, mhman 5 and a roll of 20 gives 20 +
							// 20 + 5 + 20 + 40 = 105.
							array26[(int)num128] = (short)((float)this.mInt / 2f + (float)this.mMap / 1.75f + (float)this.mhman + CRan.CreRan(3, 12) + 40f);
						}
						if (this.mActID == 46)
						{
							array26[(int)num128] = (short)((float)this.mInt / 1.75f + (float)this.mMap / 0.75f + (float)this.mhman + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 104)
						{
							array26[(int)num128] = (short)((float)this.mInt / 3f + (float)this.mFai / 1.25f + (float)this.mhman + CRan.CreRan(3, 12) + 30f);
						}
						if (this.mActID == 105)
						{
							array26[(int)num128] = (short)((float)this.mInt / 1.75f + (float)this.mFai / 0.75f + (float)this.mhman + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 107)
						{
							array26[(int)num128] = (short)((float)this.mInt / 1.75f + (float)this.mFai * 1f + (float)this.mhman + CRan.CreRan(3, 8) + 20f);
						}
						if (this.mActID == 108)
						{
							array26[(int)num128] = (short)((float)this.mInt / 1.25f + (float)this.mFai * 2f + (float)this.mhman + CRan.CreRan(5, 20) + 40f);
						}
						if (this.mActID == 134)
						{
							array26[(int)num128] = (short)((float)this.mInt / 3f + (float)this.mSpp / 2.5f + (float)this.mhHon + CRan.CreRan(2, 8) + 20f);
						}
						if (this.mActID == 135)
						{
							array26[(int)num128] = (short)((float)this.mInt / 2f + (float)this.mSpp / 1.75f + (float)this.mhHon + CRan.CreRan(3, 12) + 40f);
						}
						if (this.mActID == 136)
						{
							array26[(int)num128] = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 0.75f + (float)this.mhHon + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 139)
						{
							array26[(int)num128] = (short)((float)this.mInt / 2f + (float)this.mSpp / 1.75f + (float)this.mhKor + CRan.CreRan(3, 12) + 40f);
						}
						if (this.mActID == 140)
						{
							array26[(int)num128] = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 0.75f + (float)this.mhKor + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 143)
						{
							array26[(int)num128] = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 0.75f + (float)this.mhKaz + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 145)
						{
							array26[(int)num128] = (short)((float)this.mInt / 3f + (float)this.mSpp / 2.5f + (float)this.mhDen + CRan.CreRan(2, 8) + 20f);
						}
						if (this.mActID == 146)
						{
							array26[(int)num128] = (short)((float)this.mInt / 2f + (float)this.mSpp / 1.75f + (float)this.mhDen + CRan.CreRan(3, 12) + 40f);
						}
						if (this.mActID == 147)
						{
							array26[(int)num128] = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 0.75f + (float)this.mhDen + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 149)
						{
							array26[(int)num128] = (short)((float)this.mInt / 3.2f + (float)this.mSpp / 2.6f + (float)this.mhDai + CRan.CreRan(2, 8) + 15f);
						}
						if (this.mActID == 150)
						{
							array26[(int)num128] = (short)((float)this.mInt / 1.5f + (float)this.mSpp / 0.75f + (float)this.mhDai + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 156)
						{
							// Action 156 drains MP with a small formula. For example, Int 50, Spp
							// 40, mhYam 8 and a roll of 6 give 10 + 10 + 8 + 6 + 5 = 39.
							array26[(int)num128] = (short)((float)this.mInt / 5f + (float)this.mSpp / 4f + (float)this.mhYam + CRan.CreRan(2, 6) + 5f);
						}
						if (this.mActID == 177)
						{
							array26[(int)num128] = (short)((float)this.mInt / 2f + (float)this.mMen / 1.75f + CRan.CreRan(3, 12) + 40f);
						}
						if (this.mActID == 178)
						{
							array26[(int)num128] = (short)((float)this.mInt / 1.75f + (float)this.mMen / 0.75f + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 179)
						{
							// Action 179 also drains MP, from Int / 5, Men / 3, CreRan(3, 6) and a
							// base of 10.
							array26[(int)num128] = (short)((float)this.mInt / 5f + (float)this.mMen / 3f + CRan.CreRan(3, 6) + 10f);
						}
						if (this.eSiPos >= 0 && (int)num93 >= 0)
						{
							array26[(int)num128] = (short)((float)array26[(int)num128] * this.eSiKouk[(int)this.eSiPos]);
						}
					}
				}
				if ((int)num100 >= 0)
				{
					for (short num129 = 1; num129 < 10; num129 += 1)
					{
						if (this.mActID == 44)
						{
							// The second group's damage is rolled with the same formulas but its
							// own dice, member by member.
							array31[(int)num129] = (short)((float)this.mInt / 3f + (float)this.mMap / 2.5f + (float)this.mhman + CRan.CreRan(2, 8) + 20f);
						}
						if (this.mActID == 45)
						{
							array31[(int)num129] = (short)((float)this.mInt / 2f + (float)this.mMap / 1.75f + (float)this.mhman + CRan.CreRan(3, 12) + 40f);
						}
						if (this.mActID == 46)
						{
							array31[(int)num129] = (short)((float)this.mInt / 1.75f + (float)this.mMap / 0.75f + (float)this.mhman + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 104)
						{
							array31[(int)num129] = (short)((float)this.mInt / 3f + (float)this.mFai / 1.25f + (float)this.mhman + CRan.CreRan(3, 12) + 30f);
						}
						if (this.mActID == 105)
						{
							array31[(int)num129] = (short)((float)this.mInt / 1.75f + (float)this.mFai / 0.75f + (float)this.mhman + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 107)
						{
							array31[(int)num129] = (short)((float)this.mInt / 1.75f + (float)this.mFai * 1f + (float)this.mhman + CRan.CreRan(3, 8) + 20f);
						}
						if (this.mActID == 108)
						{
							array31[(int)num129] = (short)((float)this.mInt / 1.25f + (float)this.mFai * 2f + (float)this.mhman + CRan.CreRan(5, 20) + 40f);
						}
						if (this.mActID == 134)
						{
							array31[(int)num129] = (short)((float)this.mInt / 3f + (float)this.mSpp / 2.5f + (float)this.mhHon + CRan.CreRan(2, 8) + 20f);
						}
						if (this.mActID == 135)
						{
							array31[(int)num129] = (short)((float)this.mInt / 2f + (float)this.mSpp / 1.75f + (float)this.mhHon + CRan.CreRan(3, 12) + 40f);
						}
						if (this.mActID == 136)
						{
							array31[(int)num129] = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 0.75f + (float)this.mhHon + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 139)
						{
							array31[(int)num129] = (short)((float)this.mInt / 2f + (float)this.mSpp / 1.75f + (float)this.mhKor + CRan.CreRan(3, 12) + 40f);
						}
						if (this.mActID == 140)
						{
							array31[(int)num129] = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 0.75f + (float)this.mhKor + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 143)
						{
							array31[(int)num129] = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 0.75f + (float)this.mhKaz + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 145)
						{
							array31[(int)num129] = (short)((float)this.mInt / 3f + (float)this.mSpp / 2.5f + (float)this.mhDen + CRan.CreRan(2, 8) + 20f);
						}
						if (this.mActID == 146)
						{
							array31[(int)num129] = (short)((float)this.mInt / 2f + (float)this.mSpp / 1.75f + (float)this.mhDen + CRan.CreRan(3, 12) + 40f);
						}
						if (this.mActID == 147)
						{
							array31[(int)num129] = (short)((float)this.mInt / 1.75f + (float)this.mSpp / 0.75f + (float)this.mhDen + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 149)
						{
							array31[(int)num129] = (short)((float)this.mInt / 3.2f + (float)this.mSpp / 2.6f + (float)this.mhDai + CRan.CreRan(2, 8) + 15f);
						}
						if (this.mActID == 150)
						{
							array31[(int)num129] = (short)((float)this.mInt / 1.5f + (float)this.mSpp / 0.75f + (float)this.mhDai + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 156)
						{
							array31[(int)num129] = (short)((float)this.mInt / 5f + (float)this.mSpp / 4f + (float)this.mhYam + CRan.CreRan(2, 6) + 5f);
						}
						if (this.mActID == 177)
						{
							array31[(int)num129] = (short)((float)this.mInt / 2f + (float)this.mMen / 1.75f + CRan.CreRan(3, 12) + 40f);
						}
						if (this.mActID == 178)
						{
							array31[(int)num129] = (short)((float)this.mInt / 1.75f + (float)this.mMen / 0.75f + CRan.CreRan(5, 20) + 80f);
						}
						if (this.mActID == 179)
						{
							array31[(int)num129] = (short)((float)this.mInt / 5f + (float)this.mMen / 3f + CRan.CreRan(3, 6) + 10f);
						}
						if (this.eSiPos >= 0 && (int)num100 >= 0)
						{
							array31[(int)num129] = (short)((float)array31[(int)num129] * this.eSiKouk[(int)this.eSiPos]);
						}
					}
				}
				// The damage side of the resistance code is applied after eSiKouk. For example, 80
				// becomes 32 under code 4.
				if ((int)num93 >= 0)
				{
					for (short num130 = 1; num130 < 10; num130 += 1)
					{
						if ((int)array29[(int)num130] == 2)
						{
							// For example, 69 becomes 82 under code 2 and 55 under code 3.
							array26[(int)num130] = (short)((float)array26[(int)num130] * 1.2f);
						}
						if ((int)array29[(int)num130] == 3)
						{
							array26[(int)num130] = (short)((float)array26[(int)num130] * 0.8f);
						}
						if ((int)array29[(int)num130] == 4)
						{
							array26[(int)num130] = (short)((float)array26[(int)num130] * 0.4f);
						}
					}
				}
				if ((int)num100 >= 0)
				{
					for (short num131 = 1; num131 < 10; num131 += 1)
					{
						if ((int)array30[(int)num131] == 2)
						{
							array31[(int)num131] = (short)((float)array31[(int)num131] * 1.2f);
						}
						if ((int)array30[(int)num131] == 3)
						{
							array31[(int)num131] = (short)((float)array31[(int)num131] * 0.8f);
						}
						if ((int)array30[(int)num131] == 4)
						{
							array31[(int)num131] = (short)((float)array31[(int)num131] * 0.4f);
						}
					}
				}
				// One skill roll applies to both groups.
				short num132 = 10;
				// num133 is drawn once for the whole cast. With num132 = 10, a roll of 10 or less
				// qualifies.
				short num133 = CRan.CreRan(1, 100);
				short num134 = 0;
				if (this.mActID >= 44 && this.mActID <= 46 && CKansu2.SkillCheckPC(this.mPcID, 10, 2) == 1 && (int)num132 >= (int)num133)
				{
					num134 = 1;
				}
				if (this.mActID >= 104 && this.mActID <= 108 && CKansu2.SkillCheckPC(this.mPcID, 11, 2) == 1 && (int)num132 >= (int)num133)
				{
					num134 = 2;
				}
				if (this.mActID >= 134 && this.mActID <= 156 && CKansu2.SkillCheckPC(this.mPcID, 12, 2) == 1 && (int)num132 >= (int)num133)
				{
					num134 = 3;
				}
				if (this.mActID >= 177 && this.mActID <= 179 && CKansu2.SkillCheckPC(this.mPcID, 13, 2) == 1 && (int)num132 >= (int)num133)
				{
					num134 = 4;
				}
				if ((int)num93 >= 0 && (int)num134 >= 1)
				{
					for (short num135 = 1; num135 < 10; num135 += 1)
					{
						// The skill doubles all nine entries, including slots that are skipped
						// when damage is applied.
						array26[(int)num135] *= 2;
					}
				}
				if ((int)num100 >= 0 && (int)num134 >= 1)
				{
					for (short num136 = 1; num136 < 10; num136 += 1)
					{
						array31[(int)num136] *= 2;
					}
				}
				// The contest uses the same ordering as the single target, applied per member.
				if ((int)num93 >= 0)
				{
					for (short num137 = 1; num137 < 10; num137 += 1)
					{
						// For example, a caster roll of 50 gives 3 against 45, 2 against 70 and 1
						// against 90.
						if ((int)array32[(int)num137] == 0 && (int)num110 >= (int)array27[(int)num137])
						{
							array32[(int)num137] = 3;
						}
						if ((int)array32[(int)num137] == 0 && (int)num110 < (int)array27[(int)num137] - 30)
						{
							array32[(int)num137] = 1;
							// Zeroed damage stays 0 through the flag steps that follow.
							array26[(int)num137] = 0;
						}
						if ((int)array32[(int)num137] == 0 && (int)num110 < (int)array27[(int)num137])
						{
							array32[(int)num137] = 2;
							array26[(int)num137] = (short)((int)array26[(int)num137] / 2);
						}
						// Here the ×2 and ×0.8 flags are applied inside the outcome loop, one
						// member at a time.
						if (this.mKaku[2] == 1)
						{
							array26[(int)num137] = (short)((float)array26[(int)num137] * 2f);
						}
						if (this.mKaku[3] == 1)
						{
							array26[(int)num137] = (short)((float)array26[(int)num137] * 0.8f);
						}
					}
				}
				if ((int)num100 >= 0)
				{
					for (short num138 = 1; num138 < 10; num138 += 1)
					{
						if ((int)array33[(int)num138] == 0 && (int)num110 >= (int)array28[(int)num138])
						{
							array33[(int)num138] = 3;
						}
						if ((int)array33[(int)num138] == 0 && (int)num110 < (int)array28[(int)num138] - 30)
						{
							array33[(int)num138] = 1;
							array31[(int)num138] = 0;
						}
						if ((int)array33[(int)num138] == 0 && (int)num110 < (int)array28[(int)num138])
						{
							array33[(int)num138] = 2;
							array31[(int)num138] = (short)((int)array31[(int)num138] / 2);
						}
						if (this.mKaku[2] == 1)
						{
							array31[(int)num138] = (short)((float)array31[(int)num138] * 2f);
						}
						if (this.mKaku[3] == 1)
						{
							array31[(int)num138] = (short)((float)array31[(int)num138] * 0.8f);
						}
					}
				}
				// Dead, Jty07 or Jty99 members have their outcome reset to 0. They take no damage
				// and get no message line.
				if ((int)num93 >= 0)
				{
					for (short num139 = 1; num139 < 10; num139 += 1)
					{
						short num140 = (short)(num93 * 10 + num139);
						// Members already at 0 HP are cleared here, so a member killed earlier in
						// the turn takes nothing more.
						if (Btl.MnNowHP[(int)num140] <= 0)
						{
							array32[(int)num139] = 0;
						}
						else if (Btl.MnJty07[(int)num140] >= 1)
						{
							array32[(int)num139] = 0;
						}
						else if (Btl.MnJty99[(int)num140] >= 1)
						{
							array32[(int)num139] = 0;
						}
						else
						{
							// Actions 156 and 179 drain MP instead of HP. MP is floored at 0, and
							// these actions never kill or pay rewards.
							if (this.mActID != 156 && this.mActID != 179)
							{
								// For example, a member at 40 HP hit for 55 drops to -15, is set
								// to 0, gets Jty07 and raises its kill flag.
								Btl.MnNowHP[(int)num140] = (short)((int)Btl.MnNowHP[(int)num140] - (int)array26[(int)num139]);
								if (Btl.MnNowHP[(int)num140] <= 0)
								{
									Btl.MnNowHP[(int)num140] = 0;
									array34[(int)num139] = 1;
									Btl.MnJty07[(int)num140] = 1;
								}
							}
							if (this.mActID == 156 || this.mActID == 179)
							{
								Btl.MnNowMP[(int)num140] = (short)((int)Btl.MnNowMP[(int)num140] - (int)array26[(int)num139]);
								if (Btl.MnNowMP[(int)num140] <= 0)
								{
									Btl.MnNowMP[(int)num140] = 0;
								}
							}
							// The reward uses the group's table row (num96) and ID (num95).
							if ((int)array34[(int)num139] == 1)
							{
								CDB01PC.Kill[(int)this.mPcIx] += 1;
								// Each kill in the group pays a separate EP amount and GP roll
								// from the same table row.
								Btl.BtGetEP += UDB20Monster.EPGet[(int)num96];
								Btl.BtGetGP += (int)CRan.CreRan(UDB20Monster.GPMin[(int)num96], UDB20Monster.GPMax[(int)num96]);
								CDBSort.CDB11Update(num95, 1);
							}
						}
					}
				}
				if ((int)num100 >= 0)
				{
					for (short num141 = 1; num141 < 10; num141 += 1)
					{
						short num142 = (short)(num100 * 10 + num141);
						if (Btl.MnNowHP[(int)num142] <= 0)
						{
							array33[(int)num141] = 0;
						}
						else if (Btl.MnJty07[(int)num142] >= 1)
						{
							array33[(int)num141] = 0;
						}
						else if (Btl.MnJty99[(int)num142] >= 1)
						{
							array33[(int)num141] = 0;
						}
						else
						{
							if (this.mActID != 156 && this.mActID != 179)
							{
								Btl.MnNowHP[(int)num142] = (short)((int)Btl.MnNowHP[(int)num142] - (int)array31[(int)num141]);
								if (Btl.MnNowHP[(int)num142] <= 0)
								{
									Btl.MnNowHP[(int)num142] = 0;
									array35[(int)num141] = 1;
									Btl.MnJty07[(int)num142] = 1;
								}
							}
							if (this.mActID == 156 || this.mActID == 179)
							{
								Btl.MnNowMP[(int)num142] = (short)((int)Btl.MnNowMP[(int)num142] - (int)array31[(int)num141]);
								if (Btl.MnNowMP[(int)num142] <= 0)
								{
									Btl.MnNowMP[(int)num142] = 0;
								}
							}
							if ((int)array35[(int)num141] == 1)
							{
								CDB01PC.Kill[(int)this.mPcIx] += 1;
								Btl.BtGetEP += UDB20Monster.EPGet[(int)num103];
								Btl.BtGetGP += (int)CRan.CreRan(UDB20Monster.GPMin[(int)num103], UDB20Monster.GPMax[(int)num103]);
								CDBSort.CDB11Update(num102, 1);
							}
						}
					}
				}
				string text58 = this.mPcNm + "は" + this.mActNm + "を使用した";
				string text59 = string.Empty;
				string text60 = string.Empty;
				string text61 = string.Empty;
				if (text58.Length >= 20)
				{
					text58 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				if (text58.Length >= 20)
				{
					text58 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				// The support line goes into the caster sentence once and repeats in every
				// member's entry.
				if ((int)this.eSiPos >= 0)
				{
					text58 = text58 + "," + this.eSiNm + "は詠唱を支援！";
				}
				if ((int)num93 >= 0)
				{
					for (short num143 = 1; num143 < 10; num143 += 1)
					{
						text59 = string.Empty;
						text60 = string.Empty;
						text61 = string.Empty;
						// An outcome of 0, kept by dead, Jty07 and Jty99 members, produces no
						// entry.
						if ((int)array32[(int)num143] != 0)
						{
							if ((int)array32[(int)num143] == 1)
							{
								text59 = text54 + "は魔法を邪魔した,";
							}
							if ((int)array32[(int)num143] == 2)
							{
								text59 = text54 + "は魔法に抵抗した,";
							}
							// Outcomes 2 and 3 report the damage number, and outcome 2 also has
							// the resistance line in front.
							if ((int)array32[(int)num143] >= 2 && this.mActID != 156 && this.mActID != 179)
							{
								short num144 = (short)(text54 + "は" + array26[(int)num143] + "のダメージ！").Length;
								if (num144 < 20)
								{
									text59 = text59 + text54 + "は" + (int)array26[(int)num143] + "のダメージ！";
								}
								if (num144 >= 20)
								{
									text59 = string.Concat(new object[]
									{
										text59,
										text54,
										"は",
										',',
										array26[(int)num143],
										"のダメージ！"
									});
								}
							}
							// The MP-draining actions use the MP damage sentence instead.
							if ((int)array32[(int)num143] >= 2 && (this.mActID == 156 || this.mActID == 179))
							{
								short num145 = (short)(text54 + "は" + array26[(int)num143] + "のＭＰダメージ！").Length;
								if (num145 < 20)
								{
									text59 = text59 + text54 + "は" + (int)array26[(int)num143] + "のＭＰダメージ！";
								}
								if (num145 >= 20)
								{
									text59 = text59 + text54 + "は" + ',' + array26[(int)num143] + "のＭＰダメージ！";
								}
							}
							// Only the first member's skill note uses "$". Later members and the
							// whole second group use "|".
							if ((int)num143 == 1)
							{
								if (num134 == 1)
								{
									text60 = "$スキル[魔力増大]発生,";
								}
								if (num134 == 2)
								{
									text60 = "$スキル[神の鉄槌]発生,";
								}
								if (num134 == 3)
								{
									text60 = "$スキル[精霊の囁き]発生,";
								}
								if (num134 == 4)
								{
									text60 = "$スキル[修行の賜物]発生,";
								}
							}
							if ((int)num143 >= 2)
							{
								if (num134 == 1)
								{
									text60 = "|スキル[魔力増大]発生,";
								}
								if (num134 == 2)
								{
									text60 = "|スキル[神の鉄槌]発生,";
								}
								if (num134 == 3)
								{
									text60 = "|スキル[精霊の囁き]発生,";
								}
								if (num134 == 4)
								{
									text60 = "|スキル[修行の賜物]発生,";
								}
							}
							if ((int)array34[(int)num143] == 1)
							{
								// A kill adds the fall sentence as one more segment at the end of
								// the member's entry.
								text61 = string.Concat(new object[]
								{
									text58,
									',',
									text60,
									text59,
									',',
									text54,
									"は倒れた。"
								});
							}
							if ((int)array34[(int)num143] == 0)
							{
								// A member that survives gets the caster segment, the skill note
								// when there is one, and its result.
								text61 = text58 + ',' + text60 + text59;
							}
							if (text != string.Empty)
							{
								text += "_";
							}
							text += text61;
						}
					}
				}
				if ((int)num100 >= 0)
				{
					for (short num146 = 1; num146 < 10; num146 += 1)
					{
						text59 = string.Empty;
						text60 = string.Empty;
						text61 = string.Empty;
						if ((int)array33[(int)num146] != 0)
						{
							if ((int)array33[(int)num146] == 1)
							{
								text59 = text55 + "は魔法を邪魔した,";
							}
							if ((int)array33[(int)num146] == 2)
							{
								text59 = text55 + "は魔法に抵抗した,";
							}
							if ((int)array33[(int)num146] >= 2 && this.mActID != 156 && this.mActID != 179)
							{
								short num147 = (short)(text55 + "は" + array31[(int)num146] + "のダメージ！").Length;
								if (num147 < 20)
								{
									text59 = text59 + text55 + "は" + (int)array31[(int)num146] + "のダメージ！";
								}
								if (num147 >= 20)
								{
									text59 = text59 + text55 + "は" + ',' + array31[(int)num146] + "のダメージ！";
								}
							}
							if ((int)array33[(int)num146] >= 2 && (this.mActID == 156 || this.mActID == 179))
							{
								short num148 = (short)(text55 + "は" + array31[(int)num146] + "のＭＰダメージ！").Length;
								if (num148 < 20)
								{
									text59 = text59 + text55 + "は" + (int)array31[(int)num146] + "のＭＰダメージ！";
								}
								if (num148 >= 20)
								{
									text59 = text59 + text55 + "は" + ',' + array31[(int)num146] + "のＭＰダメージ！";
								}
							}
							if (num134 == 1)
							{
								text60 = "|スキル[魔力増大]発生,";
							}
							if (num134 == 2)
							{
								text60 = "|スキル[神の鉄槌]発生,";
							}
							if (num134 == 3)
							{
								text60 = "|スキル[精霊の囁き]発生,";
							}
							if (num134 == 4)
							{
								text60 = "|スキル[修行の賜物]発生,";
							}
							if ((int)array35[(int)num146] == 1)
							{
								text61 = string.Concat(new object[]
								{
									text58,
									',',
									text60,
									text59,
									',',
									text55,
									"は倒れた。"
								});
							}
							if ((int)array35[(int)num146] == 0)
							{
								text61 = text58 + ',' + text60 + text59;
							}
							if (text != string.Empty)
							{
								text += "_";
							}
							text += text61;
						}
					}
				}
			}
			// These are the group status spells. Fukanzen from the action table decides whether a
			// partial result (2) is kept or downgraded to 1.
			if (this.mActID == 50 || this.mActID == 51 || this.mActID == 52 || this.mActID == 53 || this.mActID == 54 || this.mActID == 55 || this.mActID == 56 || this.mActID == 106 || (this.mActID >= 153 && this.mActID <= 155))
			{
				// num149 is the caster roll, num150 the potency set against endurance, num151 the
				// level bonus and num152 the Fukanzen value.
				short num149 = 0;
				short num150 = 0;
				short num151 = 0;
				// Fukanzen is read from the action row mActIx, so the action must be in
				// UDB05Action for this branch to run.
				short num152 = (short)UDB05Action.Fukanzen[(int)this.mActIx];
				// array36 and array37 hold resistances, array38 and array39 codes, array40 and
				// array44 outcomes, and array41 and array42 endurance. array45 and array43 hold
				// the kill flags, first group then second.
				short[] array36 = new short[10];
				short[] array37 = new short[10];
				short[] array38 = new short[10];
				short[] array39 = new short[10];
				short[] array40 = new short[10];
				short[] array41 = new short[10];
				short[] array42 = new short[10];
				short[] array43 = new short[10];
				short[] array44 = new short[10];
				short[] array45 = new short[10];
				if ((this.mActID >= 50 && this.mActID <= 56) || (this.mActID >= 153 && this.mActID <= 155))
				{
					if (this.mActID >= 50 && this.mActID <= 56)
					{
						if (this.mKaku[0] <= 0)
						{
							num149 = (short)(((int)this.mInt + (int)this.mMap * 3) / int.Parse(array2[4]) + CRan.CreDiceZoro(2, 10));
						}
						if (this.mKaku[0] == 1)
						{
							num149 = (short)((((int)this.mInt + (int)this.mMap * 3) / int.Parse(array2[4]) + CRan.CreDiceZoro(2, 10)) * 2);
						}
						// Action 56 cuts the caster roll to 70 %.
						if (this.mActID == 56)
						{
							// For example, a caster roll of 50 becomes 35.
							num149 = (short)((float)num149 * 0.7f);
						}
						if ((int)num93 >= 0)
						{
							for (short num153 = 1; num153 < 10; num153 += 1)
							{
								// A level bonus of group level × factor raises both the resistance
								// and the endurance. For example, action 50 on a level 20 group
								// gives 6. The factors differ between the first and second groups
								// for 50, 54, 55 and 56.
								if (this.mActID == 50)
								{
									num151 = (short)((float)num98 * 0.3f);
								}
								if (this.mActID == 51)
								{
									num151 = (short)((float)num98 * 0.2f);
								}
								if (this.mActID == 52)
								{
									num151 = (short)((float)num98 * 0.2f);
								}
								if (this.mActID == 53)
								{
									num151 = (short)((float)num98 * 0.1f);
								}
								if (this.mActID == 54)
								{
									num151 = (short)((float)num98 * 0.4f);
								}
								if (this.mActID == 55)
								{
									num151 = (short)((float)num98 * 0.4f);
								}
								if (this.mActID == 56)
								{
									num151 = (short)((float)num98 * 0.5f);
								}
								// For example, Int 30, Map 40, divisor 5, dice 9 and bonus 6 give
								// (30 + 120) / 5 + 9 + 6 = 45.
								array36[(int)num153] = (short)(((int)array16[(int)num153] + (int)array18[(int)num153] * 3) / int.Parse(array10[5]) + CRan.CreDiceZoro(2, 8) + (int)num151);
								// Endurance is Dur + Vit + level bonus. It is reduced below
								// according to the resistance code.
								array41[(int)num153] = (short)((int)array12[(int)num153] + (int)array14[(int)num153] + (int)num151);
							}
						}
						if ((int)num100 >= 0)
						{
							for (short num154 = 1; num154 < 10; num154 += 1)
							{
								if (this.mActID == 50)
								{
									// For the second group the factors are 0.4 for 50, 0.5 for 54
									// and 55, and 0.6 for 56. Actions 51, 52 and 53 use the same
									// factors as for the first group.
									num151 = (short)((float)num105 * 0.4f);
								}
								if (this.mActID == 51)
								{
									num151 = (short)((float)num105 * 0.2f);
								}
								if (this.mActID == 52)
								{
									num151 = (short)((float)num105 * 0.2f);
								}
								if (this.mActID == 53)
								{
									num151 = (short)((float)num105 * 0.1f);
								}
								if (this.mActID == 54)
								{
									num151 = (short)((float)num105 * 0.5f);
								}
								if (this.mActID == 55)
								{
									num151 = (short)((float)num105 * 0.5f);
								}
								if (this.mActID == 56)
								{
									num151 = (short)((float)num105 * 0.6f);
								}
								array37[(int)num154] = (short)(((int)array17[(int)num154] + (int)array19[(int)num154] * 3) / int.Parse(array11[5]) + CRan.CreDiceZoro(2, 8) + (int)num151);
								array42[(int)num154] = (short)((int)array13[(int)num154] + (int)array15[(int)num154] + (int)num151);
							}
						}
						// num150 is the potency checked against endurance. For Map spells it is
						// (Int + Map) / 2 + mhman plus CreDiceZoro(2, 10).
						num150 = (short)(((int)this.mInt + (int)this.mMap) / 2 + (int)this.mhman + CRan.CreDiceZoro(2, 10));
					}
					if (this.mActID >= 153 && this.mActID <= 155)
					{
						if (this.mKaku[0] <= 0)
						{
							num149 = (short)(((int)this.mInt + (int)this.mSpp * 3) / int.Parse(array2[8]) + CRan.CreDiceZoro(2, 10));
						}
						if (this.mKaku[0] == 1)
						{
							num149 = (short)((((int)this.mInt + (int)this.mSpp * 3) / int.Parse(array2[8]) + CRan.CreDiceZoro(2, 10)) * 2);
						}
						if ((int)num93 >= 0)
						{
							for (short num155 = 1; num155 < 10; num155 += 1)
							{
								if (this.mActID == 153)
								{
									num151 = (short)((float)num98 * 0.35f);
								}
								if (this.mActID == 154)
								{
									num151 = (short)((float)num98 * 0.1f);
								}
								if (this.mActID == 155)
								{
									num151 = (short)((float)num98 * 0.2f);
								}
								// The Spp status spells use the factors 0.35, 0.1 and 0.2 for both
								// groups.
								array36[(int)num155] = (short)(((int)array16[(int)num155] + (int)array22[(int)num155] * 3) / int.Parse(array10[9]) + CRan.CreDiceZoro(2, 8) + (int)num151);
								array41[(int)num155] = (short)((int)array12[(int)num155] + (int)array14[(int)num155] + (int)num151);
							}
						}
						if ((int)num100 >= 0)
						{
							for (short num156 = 1; num156 < 10; num156 += 1)
							{
								if (this.mActID == 153)
								{
									num151 = (short)((float)num105 * 0.35f);
								}
								if (this.mActID == 154)
								{
									num151 = (short)((float)num105 * 0.1f);
								}
								if (this.mActID == 155)
								{
									num151 = (short)((float)num105 * 0.2f);
								}
								array37[(int)num156] = (short)(((int)array17[(int)num156] + (int)array23[(int)num156] * 3) / int.Parse(array11[9]) + CRan.CreDiceZoro(2, 8) + (int)num151);
								array42[(int)num156] = (short)((int)array13[(int)num156] + (int)array15[(int)num156] + (int)num151);
							}
						}
						if (this.mActID == 153)
						{
							// The potency for 153 adds mhDai, for 154 mhKaz and for 155 mhYam.
							num150 = (short)(((int)this.mInt + (int)this.mSpp) / 2 + (int)this.mhDai + CRan.CreDiceZoro(2, 10));
						}
						if (this.mActID == 154)
						{
							num150 = (short)(((int)this.mInt + (int)this.mSpp) / 2 + (int)this.mhKaz + CRan.CreDiceZoro(2, 10));
						}
						if (this.mActID == 155)
						{
							num150 = (short)(((int)this.mInt + (int)this.mSpp) / 2 + (int)this.mhYam + CRan.CreDiceZoro(2, 10));
						}
					}
					// A status barrier here makes the member immune (code 1) rather than using
					// code 4 as the damage spells do.
					if (this.mActID == 50 || this.mActID == 153)
					{
						// Actions 50 and 153 read ReSuim and Z11, 51 and 154 ReTinm and Z12, and
						// 52 and 155 ReKyof and Z13. Action 53 reads ReMoud and Z14, 54 ReMahi and
						// Z15, 55 ReSeki and Z16, and 56 ReSoku and Z17.
						if ((int)num93 >= 0)
						{
							for (short num157 = 1; num157 < 10; num157 += 1)
							{
								short num158 = (short)(num93 * 10 + num157);
								array38[(int)num157] = UDB20Monster.ReSuim[(int)num96];
								if (Btl.MnZ11Bre[(int)num158] >= 1)
								{
									array38[(int)num157] = 1;
								}
							}
						}
						if ((int)num100 >= 0)
						{
							for (short num159 = 1; num159 < 10; num159 += 1)
							{
								short num160 = (short)(num100 * 10 + num159);
								array39[(int)num159] = UDB20Monster.ReSuim[(int)num103];
								if (Btl.MnZ11Bre[(int)num160] >= 1)
								{
									array39[(int)num159] = 1;
								}
							}
						}
					}
					if (this.mActID == 51 || this.mActID == 154)
					{
						if ((int)num93 >= 0)
						{
							for (short num161 = 1; num161 < 10; num161 += 1)
							{
								short num162 = (short)(num93 * 10 + num161);
								array38[(int)num161] = UDB20Monster.ReTinm[(int)num96];
								if (Btl.MnZ12Bre[(int)num162] >= 1)
								{
									array38[(int)num161] = 1;
								}
							}
						}
						if ((int)num100 >= 0)
						{
							for (short num163 = 1; num163 < 10; num163 += 1)
							{
								short num164 = (short)(num100 * 10 + num163);
								array39[(int)num163] = UDB20Monster.ReTinm[(int)num103];
								if (Btl.MnZ12Bre[(int)num164] >= 1)
								{
									array39[(int)num163] = 1;
								}
							}
						}
					}
					if (this.mActID == 52 || this.mActID == 155)
					{
						if ((int)num93 >= 0)
						{
							for (short num165 = 1; num165 < 10; num165 += 1)
							{
								short num166 = (short)(num93 * 10 + num165);
								array38[(int)num165] = UDB20Monster.ReKyof[(int)num96];
								if (Btl.MnZ13Bre[(int)num166] >= 1)
								{
									array38[(int)num165] = 1;
								}
							}
						}
						if ((int)num100 >= 0)
						{
							for (short num167 = 1; num167 < 10; num167 += 1)
							{
								short num168 = (short)(num100 * 10 + num167);
								array39[(int)num167] = UDB20Monster.ReKyof[(int)num103];
								if (Btl.MnZ13Bre[(int)num168] >= 1)
								{
									array39[(int)num167] = 1;
								}
							}
						}
					}
					if (this.mActID == 53)
					{
						if ((int)num93 >= 0)
						{
							for (short num169 = 1; num169 < 10; num169 += 1)
							{
								short num170 = (short)(num93 * 10 + num169);
								array38[(int)num169] = UDB20Monster.ReMoud[(int)num96];
								if (Btl.MnZ14Bre[(int)num170] >= 1)
								{
									array38[(int)num169] = 1;
								}
							}
						}
						if ((int)num100 >= 0)
						{
							for (short num171 = 1; num171 < 10; num171 += 1)
							{
								short num172 = (short)(num100 * 10 + num171);
								array39[(int)num171] = UDB20Monster.ReMoud[(int)num103];
								if (Btl.MnZ14Bre[(int)num172] >= 1)
								{
									array39[(int)num171] = 1;
								}
							}
						}
					}
					if (this.mActID == 54)
					{
						if ((int)num93 >= 0)
						{
							for (short num173 = 1; num173 < 10; num173 += 1)
							{
								short num174 = (short)(num93 * 10 + num173);
								array38[(int)num173] = UDB20Monster.ReMahi[(int)num96];
								if (Btl.MnZ15Bre[(int)num174] >= 1)
								{
									array38[(int)num173] = 1;
								}
							}
						}
						if ((int)num100 >= 0)
						{
							for (short num175 = 1; num175 < 10; num175 += 1)
							{
								short num176 = (short)(num100 * 10 + num175);
								array39[(int)num175] = UDB20Monster.ReMahi[(int)num103];
								if (Btl.MnZ15Bre[(int)num176] >= 1)
								{
									array39[(int)num175] = 1;
								}
							}
						}
					}
					if (this.mActID == 55)
					{
						if ((int)num93 >= 0)
						{
							for (short num177 = 1; num177 < 10; num177 += 1)
							{
								short num178 = (short)(num93 * 10 + num177);
								array38[(int)num177] = UDB20Monster.ReSeki[(int)num96];
								if (Btl.MnZ16Bre[(int)num178] >= 1)
								{
									array38[(int)num177] = 1;
								}
							}
						}
						if ((int)num100 >= 0)
						{
							for (short num179 = 1; num179 < 10; num179 += 1)
							{
								short num180 = (short)(num100 * 10 + num179);
								array39[(int)num179] = UDB20Monster.ReSeki[(int)num103];
								if (Btl.MnZ16Bre[(int)num180] >= 1)
								{
									array39[(int)num179] = 1;
								}
							}
						}
					}
					if (this.mActID == 56)
					{
						if ((int)num93 >= 0)
						{
							for (short num181 = 1; num181 < 10; num181 += 1)
							{
								short num182 = (short)(num93 * 10 + num181);
								array38[(int)num181] = UDB20Monster.ReSoku[(int)num96];
								if (Btl.MnZ17Bre[(int)num182] >= 1)
								{
									array38[(int)num181] = 1;
								}
							}
						}
						if ((int)num100 >= 0)
						{
							for (short num183 = 1; num183 < 10; num183 += 1)
							{
								short num184 = (short)(num100 * 10 + num183);
								array39[(int)num183] = UDB20Monster.ReSoku[(int)num103];
								if (Btl.MnZ17Bre[(int)num184] >= 1)
								{
									array39[(int)num183] = 1;
								}
							}
						}
					}
				}
				if (this.mActID == 106)
				{
					if (this.mKaku[0] <= 0)
					{
						// Action 106 uses the Fai contest. No Dur and Vit sum is set for it, so
						// its endurance starts at 0 before the code step.
						num149 = (short)(((int)this.mInt + (int)this.mFai * 3) / int.Parse(array2[6]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						num149 = (short)((((int)this.mInt + (int)this.mFai * 3) / int.Parse(array2[6]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					if ((int)num93 >= 0)
					{
						for (short num185 = 1; num185 < 10; num185 += 1)
						{
							short num186 = (short)(num93 * 10 + num185);
							// Action 106 contests normally only against type 6 groups. Other
							// groups get a resistance of 9999.
							if (this.mActID == 106 && (int)num97 == 6)
							{
								array36[(int)num185] = (short)(((int)array16[(int)num185] + (int)array20[(int)num185] * 3) / int.Parse(array10[7]) + CRan.CreDiceZoro(2, 8));
							}
							if (this.mActID == 106 && (int)num97 != 6)
							{
								array36[(int)num185] = 9999;
							}
							// Z07 makes the member immune here, as the status barriers do for the
							// other status spells.
							array38[(int)num185] = UDB20Monster.ReSei[(int)num96];
							if (Btl.MnZ07Bre[(int)num186] >= 1)
							{
								array38[(int)num185] = 1;
							}
						}
					}
					if ((int)num100 >= 0)
					{
						for (short num187 = 1; num187 < 10; num187 += 1)
						{
							short num188 = (short)(num100 * 10 + num187);
							if (this.mActID == 106 && (int)num104 == 6)
							{
								array37[(int)num187] = (short)(((int)array17[(int)num187] + (int)array21[(int)num187] * 3) / int.Parse(array11[7]) + CRan.CreDiceZoro(2, 8));
							}
							if (this.mActID == 106 && (int)num104 != 6)
							{
								array37[(int)num187] = 9999;
							}
							array39[(int)num187] = UDB20Monster.ReSei[(int)num103];
							if (Btl.MnZ07Bre[(int)num188] >= 1)
							{
								array39[(int)num187] = 1;
							}
						}
					}
				}
				if ((int)this.eSiPos >= 0)
				{
					num149 = (short)((float)num149 * this.eSiKouk[(int)this.eSiPos]);
				}
				// The Re code shapes both sides of each member. It scales the resistance and
				// replaces the endurance.
				if ((int)num93 >= 0)
				{
					for (short num189 = 1; num189 < 10; num189 += 1)
					{
						if ((int)array38[(int)num189] == 1)
						{
							// A code of 1 sets both the resistance and the endurance to 9999, so
							// the member cannot be affected.
							array36[(int)num189] = 9999;
						}
						if ((int)array38[(int)num189] == 2)
						{
							array36[(int)num189] = (short)((float)array36[(int)num189] * 0.8f);
						}
						if ((int)array38[(int)num189] == 3)
						{
							array36[(int)num189] = (short)((float)array36[(int)num189] * 1.2f);
						}
						if ((int)array38[(int)num189] == 4)
						{
							array36[(int)num189] = (short)((float)array36[(int)num189] * 1.5f);
						}
						short num190 = (short)(num93 * 10 + num189);
						// Endurance per code: 0 is ÷3 plus dice, 1 is 9999, 2 is ÷4, 3 is ÷2, and
						// 4 is the whole value plus dice. For example, 60 under code 0 is 20 plus
						// the dice.
						if ((int)array38[(int)num189] == 0)
						{
							array41[(int)num189] = (short)((int)array41[(int)num189] / 3 + CRan.CreDiceZoro(2, 8));
						}
						if ((int)array38[(int)num189] == 1)
						{
							array41[(int)num189] = 9999;
						}
						if ((int)array38[(int)num189] == 2)
						{
							array41[(int)num189] = (short)((int)array41[(int)num189] / 4 + CRan.CreDiceZoro(2, 8));
						}
						if ((int)array38[(int)num189] == 3)
						{
							array41[(int)num189] = (short)((int)array41[(int)num189] / 2 + CRan.CreDiceZoro(2, 8));
						}
						if ((int)array38[(int)num189] == 4)
						{
							// Code 4 keeps the whole endurance before the dice. For example, 60
							// becomes 60 plus the dice, against 20 plus the dice under code 0.
							array41[(int)num189] = (short)((int)array41[(int)num189] + CRan.CreDiceZoro(2, 8));
						}
						// MnJtyIJ is added last, after the code-based reduction.
						array41[(int)num189] = (short)((int)array41[(int)num189] + (int)Btl.MnJtyIJ[(int)num190]);
					}
				}
				if ((int)num100 >= 0)
				{
					for (short num191 = 1; num191 < 10; num191 += 1)
					{
						if ((int)array39[(int)num191] == 1)
						{
							array37[(int)num191] = 9999;
						}
						if ((int)array39[(int)num191] == 2)
						{
							array37[(int)num191] = (short)((float)array37[(int)num191] * 0.8f);
						}
						if ((int)array39[(int)num191] == 3)
						{
							array37[(int)num191] = (short)((float)array37[(int)num191] * 1.2f);
						}
						if ((int)array39[(int)num191] == 4)
						{
							array37[(int)num191] = (short)((float)array37[(int)num191] * 1.5f);
						}
						short num192 = (short)(num100 * 10 + num191);
						if ((int)array39[(int)num191] == 0)
						{
							array42[(int)num191] = (short)((int)array42[(int)num191] / 3 + CRan.CreDiceZoro(2, 8));
						}
						if ((int)array39[(int)num191] == 1)
						{
							array42[(int)num191] = 9999;
						}
						if ((int)array39[(int)num191] == 2)
						{
							array42[(int)num191] = (short)((int)array42[(int)num191] / 4 + CRan.CreDiceZoro(2, 8));
						}
						if ((int)array39[(int)num191] == 3)
						{
							array42[(int)num191] = (short)((int)array42[(int)num191] / 2 + CRan.CreDiceZoro(2, 8));
						}
						if ((int)array39[(int)num191] == 4)
						{
							array42[(int)num191] = (short)((int)array42[(int)num191] + CRan.CreDiceZoro(2, 8));
						}
						array42[(int)num191] = (short)((int)array42[(int)num191] + (int)Btl.MnJtyIJ[(int)num192]);
					}
				}
				if ((int)num93 >= 0)
				{
					for (short num193 = 1; num193 < 10; num193 += 1)
					{
						short num194 = (short)(num93 * 10 + num193);
						// Only living members without Jty07 or Jty99 are contested. The others
						// keep outcome 0 and produce no entry.
						if (Btl.MnNowHP[(int)num194] > 0)
						{
							if (Btl.MnJty07[(int)num194] < 1)
							{
								if (Btl.MnJty99[(int)num194] < 1)
								{
									// The contest ordering is the same as for damage. Its outcome
									// only selects which branch below runs.
									if ((int)array40[(int)num193] == 0 && (int)num149 >= (int)array36[(int)num193])
									{
										array40[(int)num193] = 3;
									}
									if ((int)array40[(int)num193] == 0 && (int)num149 < (int)array36[(int)num193] - 30)
									{
										array40[(int)num193] = 1;
									}
									if ((int)array40[(int)num193] == 0 && (int)num149 < (int)array36[(int)num193])
									{
										array40[(int)num193] = 2;
									}
									// With Fukanzen 0, a partial result is turned into a block.
									if ((int)array40[(int)num193] == 2 && (int)num152 == 0)
									{
										// For example, with Fukanzen 0 a caster roll of 40 against
										// a resistance of 55 gives 1 instead of 2.
										array40[(int)num193] = 1;
									}
									// A potency at or below endurance turns outcomes 2 and 3 into
									// 13, "endured", even after a won contest.
									if ((int)array40[(int)num193] >= 2 && (int)num150 <= (int)array41[(int)num193])
									{
										// For example, a potency of 45 against an endurance of 50
										// gives 13, even when the contest was won.
										array40[(int)num193] = 13;
									}
									// A member that already has the status reports 11, and its
									// existing value is left alone.
									if (this.mActID == 50 || this.mActID == 153)
									{
										if ((int)array40[(int)num193] == 3)
										{
											if ((int)Btl.MnJty01[(int)num194] >= 1)
											{
												array40[(int)num193] = 11;
											}
											if ((int)array40[(int)num193] == 3)
											{
												// Jty01 lasts CreRan(1, 6) for the first group but
												// CreRan(1, 4) for the second.
												Btl.MnJty01[(int)num194] = (short)CRan.CreRan(1, 6);
												// Outcome 5 replaces 3 once the status is applied,
												// so the later status checks in this loop see no 3.
												array40[(int)num193] = 5;
											}
										}
									}
									if (this.mActID == 51 || this.mActID == 154)
									{
										if ((int)array40[(int)num193] == 3)
										{
											if ((int)Btl.MnJty02[(int)num194] >= 1)
											{
												array40[(int)num193] = 11;
											}
											if ((int)array40[(int)num193] == 3)
											{
												// Jty02 and Jty03 get a CreRan(2, 8) duration.
												Btl.MnJty02[(int)num194] = (short)CRan.CreRan(2, 8);
												array40[(int)num193] = 6;
											}
										}
									}
									if (this.mActID == 52 || this.mActID == 155)
									{
										if ((int)array40[(int)num193] == 3)
										{
											if ((int)Btl.MnJty03[(int)num194] >= 1)
											{
												array40[(int)num193] = 11;
											}
											if ((int)array40[(int)num193] == 3)
											{
												Btl.MnJty03[(int)num194] = (short)CRan.CreRan(2, 8);
												array40[(int)num193] = 7;
											}
										}
									}
									if (this.mActID == 53 && (int)array40[(int)num193] == 3)
									{
										if ((int)Btl.MnJty04[(int)num194] >= 1)
										{
											array40[(int)num193] = 11;
										}
										if ((int)array40[(int)num193] == 3)
										{
											// Jty04, Jty05 and Jty06 are set to 1, not to a rolled
											// duration.
											Btl.MnJty04[(int)num194] = 1;
											array40[(int)num193] = 8;
										}
									}
									if (this.mActID == 54 && (int)array40[(int)num193] == 3)
									{
										if ((int)Btl.MnJty05[(int)num194] >= 1)
										{
											array40[(int)num193] = 11;
										}
										if ((int)array40[(int)num193] == 3)
										{
											Btl.MnJty05[(int)num194] = 1;
											array40[(int)num193] = 9;
										}
									}
									if (this.mActID == 55 && (int)array40[(int)num193] == 3)
									{
										if ((int)Btl.MnJty06[(int)num194] >= 1)
										{
											array40[(int)num193] = 11;
										}
										if ((int)array40[(int)num193] == 3)
										{
											Btl.MnJty06[(int)num194] = 1;
											array40[(int)num193] = 10;
										}
									}
									// Action 56 sets Jty07, zeroes HP and counts a kill with full
									// rewards.
									if (this.mActID == 56 && (int)array40[(int)num193] == 3)
									{
										if ((int)Btl.MnJty07[(int)num194] >= 1)
										{
											array40[(int)num193] = 11;
										}
										if ((int)array40[(int)num193] == 3)
										{
											// The member is set to 0 HP directly, without a damage
											// amount, and the kill flag pays the reward a few
											// lines below.
											Btl.MnJty07[(int)num194] = 1;
											array40[(int)num193] = 12;
											Btl.MnNowHP[(int)num194] = 0;
											array45[(int)num193] = 1;
										}
									}
									// Action 106 is blocked by Jty01, Jty05 or Jty06. On success
									// it sends MonsActToubou with the slot number to the
									// Script_Assist1 object.
									if (this.mActID == 106 && (int)array40[(int)num193] == 3)
									{
										if ((int)Btl.MnJty01[(int)num194] >= 1)
										{
											array40[(int)num193] = 11;
										}
										if ((int)Btl.MnJty05[(int)num194] >= 1)
										{
											array40[(int)num193] = 11;
										}
										if ((int)Btl.MnJty06[(int)num194] >= 1)
										{
											array40[(int)num193] = 11;
										}
										if ((int)array40[(int)num193] == 3)
										{
											// GameObject.Find looks the object up by name on each
											// success, and SendMessage passes the member slot as
											// its argument.
											GameObject.Find("Script_Assist1").SendMessage("MonsActToubou", num194);
											array40[(int)num193] = 4;
										}
									}
									// array45 is set only by action 56 in this loop, so only that
									// action pays rewards here.
									if ((int)array45[(int)num193] == 1)
									{
										CDB01PC.Kill[(int)this.mPcIx] += 1;
										Btl.BtGetEP += UDB20Monster.EPGet[(int)num96];
										Btl.BtGetGP += (int)CRan.CreRan(UDB20Monster.GPMin[(int)num96], UDB20Monster.GPMax[(int)num96]);
										CDBSort.CDB11Update(num95, 1);
									}
								}
							}
						}
					}
				}
				if ((int)num100 >= 0)
				{
					for (short num195 = 1; num195 < 10; num195 += 1)
					{
						short num196 = (short)(num100 * 10 + num195);
						if (Btl.MnNowHP[(int)num196] > 0)
						{
							if (Btl.MnJty07[(int)num196] < 1)
							{
								if (Btl.MnJty99[(int)num196] < 1)
								{
									// The second group runs the same contest with its own
									// resistance, endurance and codes, against the same caster
									// roll and potency.
									if ((int)array44[(int)num195] == 0 && (int)num149 >= (int)array37[(int)num195])
									{
										array44[(int)num195] = 3;
									}
									if ((int)array44[(int)num195] == 0 && (int)num149 < (int)array37[(int)num195] - 30)
									{
										array44[(int)num195] = 1;
									}
									if ((int)array44[(int)num195] == 0 && (int)num149 < (int)array37[(int)num195])
									{
										array44[(int)num195] = 2;
									}
									if ((int)array44[(int)num195] == 2 && (int)num152 == 0)
									{
										array44[(int)num195] = 1;
									}
									if ((int)array44[(int)num195] >= 2 && (int)num150 <= (int)array42[(int)num195])
									{
										array44[(int)num195] = 13;
									}
									if (this.mActID == 50 || this.mActID == 153)
									{
										if ((int)array44[(int)num195] == 3)
										{
											if ((int)Btl.MnJty01[(int)num196] >= 1)
											{
												array44[(int)num195] = 11;
											}
											if ((int)array44[(int)num195] == 3)
											{
												Btl.MnJty01[(int)num196] = (short)CRan.CreRan(1, 4);
												array44[(int)num195] = 5;
											}
										}
									}
									if (this.mActID == 51 || this.mActID == 154)
									{
										if ((int)array44[(int)num195] == 3)
										{
											if ((int)Btl.MnJty02[(int)num196] >= 1)
											{
												array44[(int)num195] = 11;
											}
											if ((int)array44[(int)num195] == 3)
											{
												Btl.MnJty02[(int)num196] = (short)CRan.CreRan(2, 8);
												array44[(int)num195] = 6;
											}
										}
									}
									if (this.mActID == 52 || this.mActID == 155)
									{
										if ((int)array44[(int)num195] == 3)
										{
											if ((int)Btl.MnJty03[(int)num196] >= 1)
											{
												array44[(int)num195] = 11;
											}
											if ((int)array44[(int)num195] == 3)
											{
												Btl.MnJty03[(int)num196] = (short)CRan.CreRan(2, 8);
												array44[(int)num195] = 7;
											}
										}
									}
									if (this.mActID == 53 && (int)array44[(int)num195] == 3)
									{
										if ((int)Btl.MnJty04[(int)num196] >= 1)
										{
											array44[(int)num195] = 11;
										}
										if ((int)array44[(int)num195] == 3)
										{
											Btl.MnJty04[(int)num196] = 1;
											array44[(int)num195] = 8;
										}
									}
									if (this.mActID == 54 && (int)array44[(int)num195] == 3)
									{
										if ((int)Btl.MnJty05[(int)num196] >= 1)
										{
											array44[(int)num195] = 11;
										}
										if ((int)array44[(int)num195] == 3)
										{
											Btl.MnJty05[(int)num196] = 1;
											array44[(int)num195] = 9;
										}
									}
									if (this.mActID == 55 && (int)array44[(int)num195] == 3)
									{
										if ((int)Btl.MnJty06[(int)num196] >= 1)
										{
											array44[(int)num195] = 11;
										}
										if ((int)array44[(int)num195] == 3)
										{
											Btl.MnJty06[(int)num196] = 1;
											array44[(int)num195] = 10;
										}
									}
									if (this.mActID == 56 && (int)array44[(int)num195] == 3)
									{
										if ((int)Btl.MnJty07[(int)num196] >= 1)
										{
											array44[(int)num195] = 11;
										}
										if ((int)array44[(int)num195] == 3)
										{
											Btl.MnJty07[(int)num196] = 1;
											array44[(int)num195] = 12;
											Btl.MnNowHP[(int)num196] = 0;
											array43[(int)num195] = 1;
										}
									}
									if (this.mActID == 106 && (int)array44[(int)num195] == 3)
									{
										if ((int)Btl.MnJty01[(int)num196] >= 1)
										{
											array44[(int)num195] = 11;
										}
										if ((int)Btl.MnJty05[(int)num196] >= 1)
										{
											array44[(int)num195] = 11;
										}
										if ((int)Btl.MnJty06[(int)num196] >= 1)
										{
											array44[(int)num195] = 11;
										}
										if ((int)array44[(int)num195] == 3)
										{
											GameObject.Find("Script_Assist1").SendMessage("MonsActToubou", num196);
											array44[(int)num195] = 4;
										}
									}
									if ((int)array43[(int)num195] == 1)
									{
										CDB01PC.Kill[(int)this.mPcIx] += 1;
										Btl.BtGetEP += UDB20Monster.EPGet[(int)num103];
										Btl.BtGetGP += (int)CRan.CreRan(UDB20Monster.GPMin[(int)num103], UDB20Monster.GPMax[(int)num103]);
										CDBSort.CDB11Update(num102, 1);
									}
								}
							}
						}
					}
				}
				// Each affected member produces its own entry, and each entry repeats the caster
				// sentence.
				string text62 = this.mPcNm + "は" + this.mActNm + "を使用した";
				string text63 = string.Empty;
				string text64 = string.Empty;
				// The caster sentence is built once and copied into every member's entry.
				if (text62.Length >= 20)
				{
					text62 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				if ((int)this.eSiPos >= 0)
				{
					text62 = text62 + "," + this.eSiNm + "は詠唱を支援！";
				}
				if ((int)num93 >= 0)
				{
					for (short num197 = 1; num197 < 10; num197 += 1)
					{
						text63 = string.Empty;
						text64 = string.Empty;
						if ((int)array40[(int)num197] != 0)
						{
							if ((int)array40[(int)num197] == 1)
							{
								// Outcome 1 is a block, 11 already affected, 4 the action 106
								// success, 5–10 and 12 the applied status, and 13 endured.
								text63 = text54 + "は魔法を邪魔した";
							}
							if ((int)array40[(int)num197] == 11)
							{
								text63 = text54 + "は影響を受けない";
							}
							if ((int)array40[(int)num197] == 4)
							{
								text63 = text54 + "は逃亡した";
							}
							if ((int)array40[(int)num197] == 5)
							{
								text63 = text54 + "は昏睡した";
							}
							if ((int)array40[(int)num197] == 6)
							{
								text63 = text54 + "は沈黙した";
							}
							if ((int)array40[(int)num197] == 7)
							{
								text63 = text54 + "は恐怖した";
							}
							if ((int)array40[(int)num197] == 8)
							{
								text63 = text54 + "は毒に侵された";
							}
							if ((int)array40[(int)num197] == 9)
							{
								text63 = text54 + "は麻痺した";
							}
							if ((int)array40[(int)num197] == 10)
							{
								text63 = text54 + "は石像になった";
							}
							if ((int)array40[(int)num197] == 12)
							{
								text63 = text54 + "は致死ガスを吸った";
							}
							if ((int)array40[(int)num197] == 13)
							{
								text63 = text54 + "は耐えた";
							}
							if ((int)array45[(int)num197] == 1)
							{
								// A kill from action 56 adds the fall sentence as a third segment.
								text64 = string.Concat(new object[]
								{
									text62,
									',',
									text63,
									',',
									text54,
									"は倒れた。"
								});
							}
							if ((int)array45[(int)num197] == 0)
							{
								text64 = text62 + ',' + text63;
							}
							if (text != string.Empty)
							{
								text += "_";
							}
							// Each affected member appends one entry, with '_' only between
							// entries.
							text += text64;
						}
					}
				}
				if ((int)num100 >= 0)
				{
					for (short num198 = 1; num198 < 10; num198 += 1)
					{
						text63 = string.Empty;
						text64 = string.Empty;
						if ((int)array44[(int)num198] != 0)
						{
							if ((int)array44[(int)num198] == 1)
							{
								text63 = text55 + "は魔法を邪魔した";
							}
							if ((int)array44[(int)num198] == 11)
							{
								text63 = text55 + "は影響を受けない";
							}
							if ((int)array44[(int)num198] == 4)
							{
								text63 = text55 + "は逃亡した";
							}
							if ((int)array44[(int)num198] == 5)
							{
								text63 = text55 + "は昏睡した";
							}
							if ((int)array44[(int)num198] == 6)
							{
								text63 = text55 + "は沈黙した";
							}
							if ((int)array44[(int)num198] == 7)
							{
								text63 = text55 + "は恐怖した";
							}
							if ((int)array44[(int)num198] == 8)
							{
								text63 = text55 + "は毒に侵された";
							}
							if ((int)array44[(int)num198] == 9)
							{
								text63 = text55 + "は麻痺した";
							}
							if ((int)array44[(int)num198] == 10)
							{
								text63 = text55 + "は石像になった";
							}
							if ((int)array44[(int)num198] == 12)
							{
								text63 = text55 + "は致死ガスを吸った";
							}
							if ((int)array44[(int)num198] == 13)
							{
								text63 = text55 + "は耐えた";
							}
							if ((int)array43[(int)num198] == 1)
							{
								text64 = string.Concat(new object[]
								{
									text62,
									',',
									text63,
									',',
									text55,
									"は倒れた。"
								});
							}
							if ((int)array43[(int)num198] == 0)
							{
								text64 = text62 + ',' + text63;
							}
							if (text != string.Empty)
							{
								text += "_";
							}
							text += text64;
						}
					}
				}
			}
			// These are the debuffs. Actions 71, 127 and 181 lower MnMeity, 72 Dex, 73 Qui, 74 Int
			// and 161 Kaihi. Action 180 sets MnCRate to -1.
			if (this.mActID == 71 || this.mActID == 72 || this.mActID == 73 || this.mActID == 74 || this.mActID == 127 || this.mActID == 161 || this.mActID == 180 || this.mActID == 181)
			{
				// num199 is the caster roll and num200 the Fukanzen value.
				short num199 = 0;
				// As with the status spells, Fukanzen 0 turns a partial result into a block.
				short num200 = (short)UDB05Action.Fukanzen[(int)this.mActIx];
				string text65 = string.Empty;
				// array46 and array47 hold resistances, array49 and array50 codes, array48 and
				// array53 outcomes, and array51 and array52 amounts, first group then second.
				short[] array46 = new short[10];
				short[] array47 = new short[10];
				short[] array48 = new short[10];
				short[] array49 = new short[10];
				short[] array50 = new short[10];
				short[] array51 = new short[10];
				short[] array52 = new short[10];
				short[] array53 = new short[10];
				// Actions 71–74 use the Map contest against ReMana and the Z01 barrier, and text65
				// names the value that is lowered.
				if (this.mActID <= 74)
				{
					if (this.mActID == 71)
					{
						text65 = "命中値";
					}
					if (this.mActID == 72)
					{
						text65 = "器用さ";
					}
					if (this.mActID == 73)
					{
						text65 = "素早さ";
					}
					if (this.mActID == 74)
					{
						text65 = "知力";
					}
					if (this.mKaku[0] <= 0)
					{
						num199 = (short)(((int)this.mInt + (int)this.mMap * 3) / int.Parse(array2[4]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						num199 = (short)((((int)this.mInt + (int)this.mMap * 3) / int.Parse(array2[4]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					if ((int)num93 >= 0)
					{
						for (short num201 = 1; num201 < 10; num201 += 1)
						{
							short num202 = (short)(num93 * 10 + num201);
							array46[(int)num201] = (short)(((int)array16[(int)num201] + (int)array18[(int)num201] * 3) / int.Parse(array10[5]) + CRan.CreDiceZoro(2, 8));
							array49[(int)num201] = UDB20Monster.ReMana[(int)num96];
							if (array49[(int)num201] != 1 && Btl.MnZ01Bre[(int)num202] >= 1)
							{
								array49[(int)num201] = 4;
							}
						}
					}
					if ((int)num100 >= 0)
					{
						for (short num203 = 1; num203 < 10; num203 += 1)
						{
							short num204 = (short)(num100 * 10 + num203);
							array47[(int)num203] = (short)(((int)array17[(int)num203] + (int)array19[(int)num203] * 3) / int.Parse(array11[5]) + CRan.CreDiceZoro(2, 8));
							array50[(int)num203] = UDB20Monster.ReMana[(int)num103];
							if (array50[(int)num203] != 1 && Btl.MnZ01Bre[(int)num204] >= 1)
							{
								array50[(int)num203] = 4;
							}
						}
					}
				}
				if (this.mActID == 127)
				{
					text65 = "命中値";
					if (this.mKaku[0] <= 0)
					{
						num199 = (short)(((int)this.mInt + (int)this.mFai * 3) / int.Parse(array2[6]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						num199 = (short)((((int)this.mInt + (int)this.mFai * 3) / int.Parse(array2[6]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					if ((int)num93 >= 0)
					{
						for (short num205 = 1; num205 < 10; num205 += 1)
						{
							short num206 = (short)(num93 * 10 + num205);
							array46[(int)num205] = (short)(((int)array16[(int)num205] + (int)array20[(int)num205] * 3) / int.Parse(array10[7]) + CRan.CreDiceZoro(2, 8));
							array49[(int)num205] = UDB20Monster.ReSei[(int)num96];
							if (array49[(int)num205] != 1 && Btl.MnZ07Bre[(int)num206] >= 1)
							{
								array49[(int)num205] = 4;
							}
						}
					}
					if ((int)num100 >= 0)
					{
						for (short num207 = 1; num207 < 10; num207 += 1)
						{
							short num208 = (short)(num100 * 10 + num207);
							array47[(int)num207] = (short)(((int)array17[(int)num207] + (int)array21[(int)num207] * 3) / int.Parse(array11[7]) + CRan.CreDiceZoro(2, 8));
							array50[(int)num207] = UDB20Monster.ReSei[(int)num103];
							if (array50[(int)num207] != 1 && Btl.MnZ07Bre[(int)num208] >= 1)
							{
								array50[(int)num207] = 4;
							}
						}
					}
				}
				// Action 161 uses the Spp contest against ReTi and the Z06 barrier.
				if (this.mActID == 161)
				{
					text65 = "回避値";
					if (this.mKaku[0] <= 0)
					{
						num199 = (short)(((int)this.mInt + (int)this.mSpp * 3) / int.Parse(array2[8]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						num199 = (short)((((int)this.mInt + (int)this.mSpp * 3) / int.Parse(array2[8]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					if ((int)num93 >= 0)
					{
						for (short num209 = 1; num209 < 10; num209 += 1)
						{
							short num210 = (short)(num93 * 10 + num209);
							array46[(int)num209] = (short)(((int)array16[(int)num209] + (int)array22[(int)num209] * 3) / int.Parse(array10[9]) + CRan.CreDiceZoro(2, 8));
							array49[(int)num209] = UDB20Monster.ReTi[(int)num96];
							if (array49[(int)num209] != 1 && Btl.MnZ06Bre[(int)num210] >= 1)
							{
								array49[(int)num209] = 4;
							}
						}
					}
					if ((int)num100 >= 0)
					{
						for (short num211 = 1; num211 < 10; num211 += 1)
						{
							short num212 = (short)(num100 * 10 + num211);
							array47[(int)num211] = (short)(((int)array17[(int)num211] + (int)array23[(int)num211] * 3) / int.Parse(array11[9]) + CRan.CreDiceZoro(2, 8));
							array50[(int)num211] = UDB20Monster.ReTi[(int)num103];
							if (array50[(int)num211] != 1 && Btl.MnZ06Bre[(int)num212] >= 1)
							{
								array50[(int)num211] = 4;
							}
						}
					}
				}
				// Actions 180 and 181 share the Men contest. Action 180 has no amount formula.
				if (this.mActID >= 180)
				{
					// Actions 180 and 181 get the same label here, but only 181 uses it, since 180
					// prints its own sentence.
					text65 = "命中値";
					if (this.mKaku[0] <= 0)
					{
						num199 = (short)(((int)this.mInt + (int)this.mMen * 3) / int.Parse(array2[10]) + CRan.CreDiceZoro(2, 10));
					}
					if (this.mKaku[0] == 1)
					{
						num199 = (short)((((int)this.mInt + (int)this.mMen * 3) / int.Parse(array2[10]) + CRan.CreDiceZoro(2, 10)) * 2);
					}
					if ((int)num93 >= 0)
					{
						for (short num213 = 1; num213 < 10; num213 += 1)
						{
							array46[(int)num213] = (short)(((int)array16[(int)num213] + (int)array25[(int)num213] * 3) / int.Parse(array10[11]) + CRan.CreDiceZoro(2, 8));
						}
					}
					if ((int)num100 >= 0)
					{
						for (short num214 = 1; num214 < 10; num214 += 1)
						{
							array47[(int)num214] = (short)(((int)array17[(int)num214] + (int)array24[(int)num214] * 3) / int.Parse(array11[11]) + CRan.CreDiceZoro(2, 8));
						}
					}
				}
				if ((int)this.eSiPos >= 0)
				{
					num199 = (short)((float)num199 * this.eSiKouk[(int)this.eSiPos]);
				}
				if ((int)num93 >= 0)
				{
					for (short num215 = 1; num215 < 10; num215 += 1)
					{
						if ((int)array49[(int)num215] == 1)
						{
							array46[(int)num215] = 9999;
						}
						if ((int)array49[(int)num215] == 2)
						{
							array46[(int)num215] = (short)((float)array46[(int)num215] * 0.8f);
						}
						if ((int)array49[(int)num215] == 3)
						{
							array46[(int)num215] = (short)((float)array46[(int)num215] * 1.2f);
						}
						if ((int)array49[(int)num215] == 4)
						{
							array46[(int)num215] = (short)((float)array46[(int)num215] * 1.5f);
						}
					}
				}
				if ((int)num100 >= 0)
				{
					for (short num216 = 1; num216 < 10; num216 += 1)
					{
						if ((int)array50[(int)num216] == 1)
						{
							array47[(int)num216] = 9999;
						}
						if ((int)array50[(int)num216] == 2)
						{
							array47[(int)num216] = (short)((float)array47[(int)num216] * 0.8f);
						}
						if ((int)array50[(int)num216] == 3)
						{
							array47[(int)num216] = (short)((float)array47[(int)num216] * 1.2f);
						}
						if ((int)array50[(int)num216] == 4)
						{
							array47[(int)num216] = (short)((float)array47[(int)num216] * 1.5f);
						}
					}
				}
				if ((int)num93 >= 0)
				{
					for (short num217 = 1; num217 < 10; num217 += 1)
					{
						short num218 = (short)(num93 * 10 + num217);
						// Dead, Jty07 and Jty99 members are skipped before the contest, so they
						// are neither lowered nor reported.
						if (Btl.MnNowHP[(int)num218] <= 0)
						{
							array48[(int)num217] = 0;
						}
						else if (Btl.MnJty07[(int)num218] >= 1)
						{
							array48[(int)num217] = 0;
						}
						else if (Btl.MnJty99[(int)num218] >= 1)
						{
							array48[(int)num217] = 0;
						}
						else
						{
							// The contest is checked per member, in the same order as the other
							// branches.
							if ((int)array48[(int)num217] == 0 && (int)num199 >= (int)array46[(int)num217])
							{
								array48[(int)num217] = 3;
							}
							// For example, a caster roll of 30 against a resistance of 65 gives 1,
							// since 30 is below 35.
							if ((int)array48[(int)num217] == 0 && (int)num199 < (int)array46[(int)num217] - 30)
							{
								array48[(int)num217] = 1;
							}
							if ((int)array48[(int)num217] == 0 && (int)num199 < (int)array46[(int)num217])
							{
								array48[(int)num217] = 2;
							}
							if ((int)array48[(int)num217] == 2 && (int)num200 == 0)
							{
								array48[(int)num217] = 1;
							}
							if (this.mActID == 71)
							{
								// For action 71 with Int 50, Map 40, mhman 16 and a die of 4, the
								// amount is 10 + 10 + 2 + 4 − 2 = 24.
								array51[(int)num217] = (short)((int)this.mInt / 5 + (int)this.mMap / 4 + (int)this.mhman / 8 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mActID == 72)
							{
								array51[(int)num217] = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mActID == 73)
							{
								array51[(int)num217] = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mActID == 74)
							{
								array51[(int)num217] = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mActID == 127)
							{
								array51[(int)num217] = (short)((int)this.mInt / 5 + (int)this.mFai / 4 + (int)this.mhSei / 8 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mActID == 161)
							{
								array51[(int)num217] = (short)((int)this.mInt / 5 + (int)this.mSpp / 4 + (int)this.mhDai / 8 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mActID == 181)
							{
								array51[(int)num217] = (short)((int)this.mInt / 5 + (int)this.mMen / 3 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mKaku[3] == 1)
							{
								// The ×0.8, ×2 and eSiKouk steps run in the same order as for the
								// buffs, each truncated to short.
								array51[(int)num217] = (short)((float)array51[(int)num217] * 0.8f);
							}
							if (this.mKaku[2] == 1)
							{
								array51[(int)num217] = (short)((float)array51[(int)num217] * 2f);
							}
							if ((int)this.eSiPos >= 0)
							{
								array51[(int)num217] = (short)((float)array51[(int)num217] * this.eSiKouk[(int)this.eSiPos]);
							}
							// A partial result halves the reduction after all other modifiers.
							if ((int)array48[(int)num217] == 2)
							{
								// For example, 24 becomes 12.
								array51[(int)num217] = (short)((float)array51[(int)num217] * 0.5f);
							}
							if (this.mActID == 71)
							{
								// Actions 71, 127 and 181 all lower MnMeity, so they stack on one
								// member.
								Btl.MnMeity[(int)num218] = (short)((int)Btl.MnMeity[(int)num218] - (int)array51[(int)num217]);
							}
							if (this.mActID == 72)
							{
								Btl.MnDexMv[(int)num218] = (short)((int)Btl.MnDexMv[(int)num218] - (int)array51[(int)num217]);
							}
							if (this.mActID == 73)
							{
								Btl.MnQuiMv[(int)num218] = (short)((int)Btl.MnQuiMv[(int)num218] - (int)array51[(int)num217]);
							}
							if (this.mActID == 74)
							{
								Btl.MnIntMv[(int)num218] = (short)((int)Btl.MnIntMv[(int)num218] - (int)array51[(int)num217]);
							}
							if (this.mActID == 127)
							{
								Btl.MnMeity[(int)num218] = (short)((int)Btl.MnMeity[(int)num218] - (int)array51[(int)num217]);
							}
							if (this.mActID == 161)
							{
								// Kaihi is lowered directly, as the buffs raise the party's Kaihi.
								Btl.MnKaihi[(int)num218] = (short)((int)Btl.MnKaihi[(int)num218] - (int)array51[(int)num217]);
							}
							if (this.mActID == 181)
							{
								Btl.MnMeity[(int)num218] = (short)((int)Btl.MnMeity[(int)num218] - (int)array51[(int)num217]);
							}
							if (this.mActID == 180)
							{
								Btl.MnCRate[(int)num218] = -1;
							}
						}
					}
				}
				if ((int)num100 >= 0)
				{
					for (short num219 = 1; num219 < 10; num219 += 1)
					{
						short num220 = (short)(num100 * 10 + num219);
						if (Btl.MnNowHP[(int)num220] <= 0)
						{
							array53[(int)num219] = 0;
						}
						else if (Btl.MnJty07[(int)num220] >= 1)
						{
							array53[(int)num219] = 0;
						}
						else if (Btl.MnJty99[(int)num220] >= 1)
						{
							array53[(int)num219] = 0;
						}
						else
						{
							if ((int)array53[(int)num219] == 0 && (int)num199 >= (int)array47[(int)num219])
							{
								array53[(int)num219] = 3;
							}
							if ((int)array53[(int)num219] == 0 && (int)num199 < (int)array47[(int)num219] - 30)
							{
								array53[(int)num219] = 1;
							}
							if ((int)array53[(int)num219] == 0 && (int)num199 < (int)array47[(int)num219])
							{
								array53[(int)num219] = 2;
							}
							if ((int)array53[(int)num219] == 2 && (int)num200 == 0)
							{
								array53[(int)num219] = 1;
							}
							if (this.mActID == 71)
							{
								array52[(int)num219] = (short)((int)this.mInt / 5 + (int)this.mMap / 4 + (int)this.mhman / 8 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mActID == 72)
							{
								array52[(int)num219] = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mActID == 73)
							{
								array52[(int)num219] = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mActID == 74)
							{
								array52[(int)num219] = (short)((int)this.mInt / 4 + (int)this.mMap / 3 + (int)this.mhman / 5 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mActID == 127)
							{
								array52[(int)num219] = (short)((int)this.mInt / 5 + (int)this.mFai / 4 + (int)this.mhSei / 8 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mActID == 161)
							{
								array52[(int)num219] = (short)((int)this.mInt / 5 + (int)this.mSpp / 4 + (int)this.mhDai / 8 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mActID == 181)
							{
								array52[(int)num219] = (short)((int)this.mInt / 5 + (int)this.mMen / 3 + CRan.CreDice(1, 6) - 2);
							}
							if (this.mKaku[3] == 1)
							{
								array52[(int)num219] = (short)((float)array52[(int)num219] * 0.8f);
							}
							if (this.mKaku[2] == 1)
							{
								array52[(int)num219] = (short)((float)array52[(int)num219] * 2f);
							}
							if ((int)this.eSiPos >= 0)
							{
								array52[(int)num219] = (short)((float)array52[(int)num219] * this.eSiKouk[(int)this.eSiPos]);
							}
							if ((int)array53[(int)num219] == 2)
							{
								array52[(int)num219] = (short)((float)array52[(int)num219] * 0.5f);
							}
							if (this.mActID == 71)
							{
								Btl.MnMeity[(int)num220] = (short)((int)Btl.MnMeity[(int)num220] - (int)array52[(int)num219]);
							}
							if (this.mActID == 72)
							{
								Btl.MnDexMv[(int)num220] = (short)((int)Btl.MnDexMv[(int)num220] - (int)array52[(int)num219]);
							}
							if (this.mActID == 73)
							{
								Btl.MnQuiMv[(int)num220] = (short)((int)Btl.MnQuiMv[(int)num220] - (int)array52[(int)num219]);
							}
							if (this.mActID == 74)
							{
								Btl.MnIntMv[(int)num220] = (short)((int)Btl.MnIntMv[(int)num220] - (int)array52[(int)num219]);
							}
							if (this.mActID == 127)
							{
								Btl.MnMeity[(int)num220] = (short)((int)Btl.MnMeity[(int)num220] - (int)array52[(int)num219]);
							}
							if (this.mActID == 161)
							{
								Btl.MnKaihi[(int)num220] = (short)((int)Btl.MnKaihi[(int)num220] - (int)array52[(int)num219]);
							}
							if (this.mActID == 181)
							{
								Btl.MnMeity[(int)num220] = (short)((int)Btl.MnMeity[(int)num220] - (int)array52[(int)num219]);
							}
							if (this.mActID == 180)
							{
								Btl.MnCRate[(int)num220] = -1;
							}
						}
					}
				}
				// The floor of -999 is applied to every modifier of all 40 monster slots, not only
				// the ones changed.
				for (short num221 = 0; num221 < 40; num221 += 1)
				{
					// For example, a DexMv of -1005 is set to -999.
					if (Btl.MnPowMv[(int)num221] <= -999)
					{
						Btl.MnPowMv[(int)num221] = -999;
					}
					if (Btl.MnDexMv[(int)num221] <= -999)
					{
						Btl.MnDexMv[(int)num221] = -999;
					}
					if (Btl.MnQuiMv[(int)num221] <= -999)
					{
						Btl.MnQuiMv[(int)num221] = -999;
					}
					if (Btl.MnDurMv[(int)num221] <= -999)
					{
						Btl.MnDurMv[(int)num221] = -999;
					}
					if (Btl.MnIntMv[(int)num221] <= -999)
					{
						Btl.MnIntMv[(int)num221] = -999;
					}
					if (Btl.MnMapMv[(int)num221] <= -999)
					{
						Btl.MnMapMv[(int)num221] = -999;
					}
					if (Btl.MnFaiMv[(int)num221] <= -999)
					{
						Btl.MnFaiMv[(int)num221] = -999;
					}
					if (Btl.MnSppMv[(int)num221] <= -999)
					{
						Btl.MnSppMv[(int)num221] = -999;
					}
					if (Btl.MnKaihi[(int)num221] <= -999)
					{
						Btl.MnKaihi[(int)num221] = -999;
					}
					if (Btl.MnBougo[(int)num221] <= -999)
					{
						Btl.MnBougo[(int)num221] = -999;
					}
				}
				// BtlNouryokuMoveChk(2) runs after the floors, so it sees values already clamped.
				Btl.BtlNouryokuMoveChk(2);
				string text66 = this.mPcNm + "は" + this.mActNm + "を使用した";
				string text67 = string.Empty;
				if (text66.Length >= 20)
				{
					text66 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				if ((int)this.eSiPos >= 0)
				{
					// The support line is added to the caster segment once and appears in every
					// member's entry.
					text66 = text66 + "," + this.eSiNm + "は詠唱を支援！";
				}
				if ((int)num93 >= 0)
				{
					// Action 180 reports a different success sentence and no number.
					if (this.mActID != 180)
					{
						for (short num222 = 1; num222 < 10; num222 += 1)
						{
							text67 = string.Empty;
							if ((int)array48[(int)num222] != 0)
							{
								if ((int)array48[(int)num222] == 1)
								{
									// Outcome 1 shows only the interference line. Outcome 2 adds
									// the resistance line, and outcomes 2 and 3 add the lowered
									// amount.
									text67 = text54 + "は魔法を邪魔した";
								}
								if ((int)array48[(int)num222] == 2)
								{
									text67 = text54 + "は魔法に抵抗した,";
								}
								if ((int)array48[(int)num222] >= 2)
								{
									// The length test measures only the lowered-value sentence.
									short num223 = (short)(text54 + "は" + text65 + "が" + array51[(int)num222] + "低下した").Length;
									if (num223 < 20)
									{
										text67 = string.Concat(new object[]
										{
											text67,
											text54,
											"は",
											text65,
											"が",
											array51[(int)num222],
											"低下した"
										});
									}
									if (num223 >= 20)
									{
										text67 = string.Concat(new object[]
										{
											text67,
											text54,
											"は",
											',',
											text65,
											"が",
											array51[(int)num222],
											"低下した"
										});
									}
								}
								if (text != string.Empty)
								{
									text += "_";
								}
								// Each entry repeats the caster segment text66, including the
								// support line.
								text = text + text66 + "," + text67;
							}
						}
					}
					if (this.mActID == 180)
					{
						for (short num224 = 1; num224 < 10; num224 += 1)
						{
							text67 = string.Empty;
							if ((int)array48[(int)num224] != 0)
							{
								if ((int)array48[(int)num224] == 1)
								{
									text67 = text54 + "は魔法を邪魔した";
								}
								if ((int)array48[(int)num224] == 2)
								{
									text67 = text54 + "は魔法に抵抗した,";
								}
								if ((int)array48[(int)num224] >= 2)
								{
									// The length test measures only the group's sentence, without
									// the resistance line that may precede it.
									short num225 = (short)(text54 + "の狙っている箇所が予測できる").Length;
									if (num225 < 20)
									{
										text67 = text67 + text54 + "の狙っている箇所が予測できる";
									}
									if (num225 >= 20)
									{
										text67 = string.Concat(new object[]
										{
											text67,
											text54,
											"の",
											',',
											"狙っている箇所が予測できる"
										});
									}
								}
								if (text != string.Empty)
								{
									text += "_";
								}
								text = text + text66 + "," + text67;
							}
						}
					}
				}
				if ((int)num100 >= 0)
				{
					if (this.mActID != 180)
					{
						for (short num226 = 1; num226 < 10; num226 += 1)
						{
							text67 = string.Empty;
							if ((int)array53[(int)num226] != 0)
							{
								if ((int)array53[(int)num226] == 1)
								{
									text67 = text55 + "は魔法を邪魔した";
								}
								if ((int)array53[(int)num226] == 2)
								{
									text67 = text55 + "は魔法に抵抗した,";
								}
								if ((int)array53[(int)num226] >= 2)
								{
									short num227 = (short)(text55 + "は" + text65 + "が" + array52[(int)num226] + "低下した").Length;
									if (num227 < 20)
									{
										text67 = string.Concat(new object[]
										{
											text67,
											text55,
											"は",
											text65,
											"が",
											array52[(int)num226],
											"低下した"
										});
									}
									if (num227 >= 20)
									{
										text67 = string.Concat(new object[]
										{
											text67,
											text55,
											"は",
											',',
											text65,
											"が",
											array52[(int)num226],
											"低下した"
										});
									}
								}
								if (text != string.Empty)
								{
									text += "_";
								}
								text = text + text66 + "," + text67;
							}
						}
					}
					if (this.mActID == 180)
					{
						for (short num228 = 1; num228 < 10; num228 += 1)
						{
							text67 = string.Empty;
							if ((int)array53[(int)num228] != 0)
							{
								if ((int)array53[(int)num228] == 1)
								{
									text67 = text55 + "は魔法を邪魔した";
								}
								if ((int)array53[(int)num228] == 2)
								{
									text67 = text55 + "は魔法に抵抗した,";
								}
								if ((int)array53[(int)num228] >= 2)
								{
									short num229 = (short)(text54 + "の狙っている箇所が予測できる").Length;
									if (num229 < 20)
									{
										text67 = text67 + text55 + "の狙っている箇所が予測できる";
									}
									if (num229 >= 20)
									{
										text67 = string.Concat(new object[]
										{
											text67,
											text55,
											"の",
											',',
											"狙っている箇所が予測できる"
										});
									}
								}
								if (text != string.Empty)
								{
									text += "_";
								}
								text = text + text66 + "," + text67;
							}
						}
					}
				}
			}
		}
		// This branch hits every occupied group, 0–3, and is refused only when all four are empty.
		if (this.mTaiKbn == 6)
		{
			// MnKz is read for groups 0–3, the same four groups the loop below visits.
			if (Btl.MnKz[0] <= 0 && Btl.MnKz[1] <= 0 && Btl.MnKz[2] <= 0 && Btl.MnKz[3] <= 0)
			{
				string text68 = this.mPcNm + "は" + this.mActNm + "を使用した";
				if (text68.Length >= 20)
				{
					text68 = string.Concat(new object[]
					{
						this.mPcNm,
						"は",
						',',
						this.mActNm,
						"を使用した"
					});
				}
				wkArea.wkAreaStr[0] = "@" + text68 + ",しかし効果は無い……";
				return;
			}
			// The skill is rolled once per group. Group 0 starts at a positive value and the
			// others at a negative one. Any nonzero value doubles the damage.
			for (short num230 = 0; num230 < 4; num230 += 1)
			{
				// Each occupied group gets its own MonsterHosei row, name and skill roll.
				if (Btl.MnKz[(int)num230] > 0)
				{
					short num231 = Btl.MnID[(int)num230];
					short num232 = Btl.MnIx[(int)num230];
					short num233 = UDB20Monster.Syubetu[(int)num232];
					// The group's MonsterHosei row gives field 5 for the Map resistance and field
					// 9 for the Spp resistance.
					string[] array54 = CKansu.MonsterHosei(num231).Split(new char[]
					{
						','
					});
					string text69 = string.Empty;
					if (Btl.MnSkSW[(int)num230] == 0)
					{
						text69 = UDB20Monster.FName[(int)num232];
					}
					if (Btl.MnSkSW[(int)num230] >= 1)
					{
						text69 = UDB20Monster.KName[(int)num232];
					}
					// num234 = 10 and the roll num235 decide the skill for each group separately,
					// so one group can trigger it while another does not.
					short num234 = 10;
					short num235 = CRan.CreRan(1, 100);
					short num236 = 0;
					if (this.mActID >= 47 && this.mActID <= 49 && CKansu2.SkillCheckPC(this.mPcID, 10, 2) == 1 && (int)num234 >= (int)num235)
					{
						if ((int)num230 == 0)
						{
							// Group 0 gets a positive value, so its first affected member shows
							// the '$' note. Other groups start negative and show the '|' note.
							num236 = 1;
						}
						if ((int)num230 >= 1)
						{
							num236 = -1;
						}
					}
					if (this.mActID >= 152 && this.mActID <= 152 && CKansu2.SkillCheckPC(this.mPcID, 12, 2) == 1 && (int)num234 >= (int)num235)
					{
						if ((int)num230 == 0)
						{
							num236 = 3;
						}
						if ((int)num230 >= 1)
						{
							num236 = -3;
						}
					}
					// In this branch the days 250–299 window is ×1.3 on all five stats.
					for (short num237 = 1; num237 < 10; num237 += 1)
					{
						// num238 is the member slot, group × 10 + k, and the five stats add that
						// slot's modifiers before the day windows.
						short num238 = (short)(num230 * 10 + num237);
						short num239 = (short)((int)UDB20Monster.Int[(int)num232] + (int)Btl.MnIntMv[(int)num238]);
						short num240 = (short)((int)UDB20Monster.Map[(int)num232] + (int)Btl.MnMapMv[(int)num238]);
						short num241 = (short)((int)UDB20Monster.Fai[(int)num232] + (int)Btl.MnFaiMv[(int)num238]);
						short num242 = (short)((int)UDB20Monster.Spp[(int)num232] + (int)Btl.MnSppMv[(int)num238]);
						short num243 = (short)((int)UDB20Monster.Men[(int)num232] + (int)Btl.MnMenMv[(int)num238]);
						// Only living members without Jty07 or Jty99 are hit, and the day windows
						// run inside this test.
						if (Btl.MnNowHP[(int)num238] > 0)
						{
							if (Btl.MnJty07[(int)num238] < 1)
							{
								if (Btl.MnJty99[(int)num238] < 1)
								{
									if (this.GameDays >= 100 && this.GameDays < 150 && (int)num233 == 6)
									{
										num239 = (short)((float)num239 * 1.3f);
									}
									if (this.GameDays >= 100 && this.GameDays < 150 && (int)num233 == 6)
									{
										num240 = (short)((float)num240 * 1.3f);
									}
									if (this.GameDays >= 100 && this.GameDays < 150 && (int)num233 == 6)
									{
										num241 = (short)((float)num241 * 1.3f);
									}
									if (this.GameDays >= 100 && this.GameDays < 150 && (int)num233 == 6)
									{
										num242 = (short)((float)num242 * 1.3f);
									}
									if (this.GameDays >= 100 && this.GameDays < 150 && (int)num233 == 6)
									{
										num243 = (short)((float)num243 * 1.3f);
									}
									if (this.GameDays >= 50 && this.GameDays < 100)
									{
										num239 = (short)((float)num239 * 1.3f);
									}
									if (this.GameDays >= 250 && this.GameDays < 300)
									{
										num239 = (short)((float)num239 * 1.3f);
									}
									if (this.GameDays >= 250 && this.GameDays < 300)
									{
										num240 = (short)((float)num240 * 1.3f);
									}
									if (this.GameDays >= 250 && this.GameDays < 300)
									{
										num241 = (short)((float)num241 * 1.3f);
									}
									if (this.GameDays >= 250 && this.GameDays < 300)
									{
										num242 = (short)((float)num242 * 1.3f);
									}
									if (this.GameDays >= 250 && this.GameDays < 300)
									{
										num243 = (short)((float)num243 * 1.3f);
									}
									// Contest and damage are rolled per member. Only actions 47–49
									// read a resistance code; action 152 keeps code 0.
									if (this.mActID == 47 || this.mActID == 48 || this.mActID == 49 || this.mActID == 152)
									{
										// num244 is the caster roll, num245 the resistance, num246
										// the code, num247 the damage, num248 the outcome and
										// num249 the kill flag. All of them start at 0 for each
										// member.
										short num244 = 0;
										short num245 = 0;
										short num246 = 0;
										short num247 = 0;
										short num248 = 0;
										short num249 = 0;
										if (this.mActID == 47 || this.mActID == 48 || this.mActID == 49)
										{
											if (this.mKaku[0] <= 0)
											{
												// The caster roll is drawn again for each member
												// here, while the group branch above draws it once.
												num244 = (short)(((int)this.mInt + (int)this.mMap * 3) / int.Parse(array2[4]) + CRan.CreDiceZoro(2, 10));
											}
											if (this.mKaku[0] == 1)
											{
												num244 = (short)((((int)this.mInt + (int)this.mMap * 3) / int.Parse(array2[4]) + CRan.CreDiceZoro(2, 10)) * 2);
											}
											num245 = (short)(((int)num239 + (int)num240 * 3) / int.Parse(array54[5]) + CRan.CreDiceZoro(2, 8));
											num246 = UDB20Monster.ReMana[(int)num232];
											if (num246 != 1 && Btl.MnZ01Bre[(int)num238] >= 1)
											{
												// The Z01 barrier turns any code except 1 into 4, as
												// in the other Map branches.
												num246 = 4;
											}
										}
										if (this.mActID == 152)
										{
											if (this.mKaku[0] <= 0)
											{
												num244 = (short)(((int)this.mInt + (int)this.mSpp * 3) / int.Parse(array2[8]) + CRan.CreDiceZoro(2, 10));
											}
											if (this.mKaku[0] == 1)
											{
												num244 = (short)((((int)this.mInt + (int)this.mSpp * 3) / int.Parse(array2[8]) + CRan.CreDiceZoro(2, 10)) * 2);
											}
											num245 = (short)(((int)num239 + (int)num242 * 3) / int.Parse(array54[9]) + CRan.CreDiceZoro(2, 8));
										}
										if ((int)this.eSiPos >= 0)
										{
											// eSiKouk scales each member's caster roll separately,
											// since the roll itself is per member.
											num244 = (short)((float)num244 * this.eSiKouk[(int)this.eSiPos]);
										}
										if ((int)num246 == 1)
										{
											// For action 152 num246 stays 0, so none of these code
											// steps applies.
											num245 = 9999;
										}
										if ((int)num246 == 2)
										{
											num245 = (short)((float)num245 * 0.8f);
										}
										if ((int)num246 == 3)
										{
											num245 = (short)((float)num245 * 1.2f);
										}
										if ((int)num246 == 4)
										{
											num245 = (short)((float)num245 * 1.5f);
										}
										if (this.mActID == 47)
										{
											// For action 47 with Int 45, Map 40, mhman 5 and a
											// CreRan(3, 8) of 12, the damage is 15 + 20 + 5 + 12 +
											// 40 = 92.
											num247 = (short)((float)this.mInt / 3f + (float)this.mMap / 2f + (float)this.mhman + CRan.CreRan(3, 8) + 40f);
										}
										if (this.mActID == 48)
										{
											num247 = (short)((float)this.mInt / 2f + (float)this.mMap / 1.75f + (float)this.mhman + CRan.CreRan(4, 12) + 80f);
										}
										if (this.mActID == 49)
										{
											num247 = (short)((float)this.mInt / 1.75f + (float)this.mMap / 0.75f + (float)this.mhman + CRan.CreRan(5, 20) + 120f);
										}
										if (this.mActID == 152)
										{
											// Action 152 has no mh bonus and a base of 140.
											num247 = (short)((float)this.mInt / 1.5f + (float)this.mSpp / 0.75f + CRan.CreRan(5, 20) + 140f);
										}
										if ((int)this.eSiPos >= 0)
										{
											num247 = (short)((float)num247 * this.eSiKouk[(int)this.eSiPos]);
										}
										if ((int)num246 == 2)
										{
											num247 = (short)((float)num247 * 1.2f);
										}
										if ((int)num246 == 3)
										{
											num247 = (short)((float)num247 * 0.8f);
										}
										if ((int)num246 == 4)
										{
											// For example, 92 becomes 36 under code 4.
											num247 = (short)((float)num247 * 0.4f);
										}
										// The contest ordering is the same as elsewhere. The flag
										// multipliers and the skill ×2 apply after it.
										if ((int)num248 == 0 && (int)num244 >= (int)num245)
										{
											num248 = 3;
										}
										if ((int)num248 == 0 && (int)num244 < (int)num245 - 30)
										{
											num248 = 1;
											// Zeroed damage stays 0 through the ×2, ×0.8 and skill
											// steps that follow.
											num247 = 0;
										}
										if ((int)num248 == 0 && (int)num244 < (int)num245)
										{
											num248 = 2;
											num247 /= 2;
										}
										if (this.mKaku[2] == 1)
										{
											num247 = (short)((float)num247 * 2f);
										}
										if (this.mKaku[3] == 1)
										{
											num247 = (short)((float)num247 * 0.8f);
										}
										// Here the skill ×2 comes after the contest and the flags.
										// For example, a partial hit of 46 with mKaku[2] becomes
										// 92 and then 184.
										if ((int)num236 != 0)
										{
											num247 *= 2;
										}
										// Damage goes to the member slot num238, and a hit that
										// leaves HP above 0 sets no flag.
										Btl.MnNowHP[(int)num238] = (short)((int)Btl.MnNowHP[(int)num238] - (int)num247);
										if (Btl.MnNowHP[(int)num238] <= 0)
										{
											Btl.MnNowHP[(int)num238] = 0;
											Btl.MnJty07[(int)num238] = 1;
											num249 = 1;
										}
										if ((int)num249 == 1)
										{
											// Rewards use the group's row num232 and ID num231.
											CDB01PC.Kill[(int)this.mPcIx] += 1;
											Btl.BtGetEP += UDB20Monster.EPGet[(int)num232];
											Btl.BtGetGP += (int)CRan.CreRan(UDB20Monster.GPMin[(int)num232], UDB20Monster.GPMax[(int)num232]);
											CDBSort.CDB11Update(num231, 1);
										}
										string text70 = this.mPcNm + "は" + this.mActNm + "を使用した";
										string text71 = string.Empty;
										string text72 = string.Empty;
										if (text70.Length >= 20)
										{
											text70 = string.Concat(new object[]
											{
												this.mPcNm,
												"は",
												',',
												this.mActNm,
												"を使用した"
											});
										}
										// After the first entry with a positive flag, the flag
										// becomes negative, so group 0's later members show the
										// "|" note.
										if (num236 == -1)
										{
											// The negative checks run before the positive ones, so
											// an entry that turns a positive flag negative does
											// not also get the '|' note.
											text70 += ",|スキル[魔力増大]発生";
											num236 = -1;
										}
										if (num236 == -3)
										{
											text70 += ",|スキル[精霊の囁き]発生";
											num236 = -3;
										}
										if (num236 == 1)
										{
											text70 += ",$スキル[魔力増大]発生";
											num236 = -1;
										}
										if (num236 == 3)
										{
											text70 += ",$スキル[精霊の囁き]発生";
											num236 = -3;
										}
										if ((int)this.eSiPos >= 0)
										{
											text70 = text70 + "," + this.eSiNm + "は詠唱を支援！";
										}
										if ((int)num248 == 1)
										{
											text71 = text69 + "は魔法を邪魔した,";
										}
										if ((int)num248 == 2)
										{
											text71 = text69 + "は魔法に抵抗した,";
										}
										if ((int)num248 >= 2)
										{
											// The length test measures only the damage sentence,
											// without the resistance line in front.
											short num250 = (short)(text69 + "は" + num247 + "のダメージ！").Length;
											if (num250 < 20)
											{
												text71 = text71 + text69 + "は" + num247 + "のダメージ！";
											}
											if (num250 >= 20)
											{
												text71 = string.Concat(new object[]
												{
													text71,
													text69,
													"は",
													',',
													num247,
													"のダメージ！"
												});
											}
										}
										if ((int)num249 == 1)
										{
											// A kill adds the fall sentence as a third segment
											// after the result.
											text72 = string.Concat(new object[]
											{
												text70,
												',',
												text71,
												',',
												text69,
												"は倒れた。"
											});
										}
										else if ((int)num249 == 0)
										{
											text72 = text70 + ',' + text71;
										}
										if (text != string.Empty)
										{
											// Entries from all groups go into one text, with '_'
											// only between them.
											text += "_";
										}
										text += text72;
									}
								}
							}
						}
					}
				}
			}
		}
		// Action 75 clears both sides through StatusClearPc and StatusClearMns. Only the message
		// is built here.
		if (this.mTaiKbn == 7 && this.mActID == 75)
		{
			// StatusClearPc runs before StatusClearMns, and neither is preceded by an eligibility
			// test or a "no effect" refusal.
			this.StatusClearPc();
			this.StatusClearMns();
			// This caster sentence ends with ',' itself, and the final text joins it straight to
			// text74.
			string text73 = this.mPcNm + "は" + this.mActNm + "を使用した,";
			string text74 = "その場の全ての魔法の影響が消え去った……";
			if (text73.Length >= 20)
			{
				text73 = string.Concat(new object[]
				{
					this.mPcNm,
					"は",
					',',
					this.mActNm,
					"を使用した,"
				});
			}
			if ((int)this.eSiPos >= 0)
			{
				text73 = text73 + "," + this.eSiNm + "は詠唱を支援！";
			}
			text = text73 + text74;
		}
		// The kill count, EP and GP are capped at 99,999,999.
		if (CDB01PC.Kill[(int)this.mPcIx] >= 99999999)
		{
			// The cap is tested after every branch, so a kill that pushes the count past
			// 99,999,999 is cut back in the same call.
			CDB01PC.Kill[(int)this.mPcIx] = 99999999;
		}
		if (Btl.BtGetEP >= 99999999)
		{
			// EP and GP from every kill in this cast are already summed, so the caps apply to the
			// totals.
			Btl.BtGetEP = 99999999;
		}
		if (Btl.BtGetGP >= 99999999)
		{
			Btl.BtGetGP = 99999999;
		}
		// The "@" prefix is added only when some branch produced text. The early refusals before
		// the effect (silence, MP, misfire, item with no effect) store their message without "@".
		if (text != string.Empty)
		{
			// For example, a heal that produced "A,B" is stored as "@A,B".
			wkArea.wkAreaStr[0] = "@" + text;
		}
		// BtlMnsActCancel is called for groups 0–3 only on paths that reach this point. Every
		// early return above skips it, including the silence, MP, misfire and "no effect"
		// refusals.
		for (short num251 = 0; num251 < 4; num251 += 1)
		{
			// The cancel loop runs even when text is empty, as long as no early return was taken.
			Btl.BtlMnsActCancel(num251);
		}
	}
}
