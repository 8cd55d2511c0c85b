/*
 * Resolves a monster's spell or breath during battle. Each method reads the acting monster from
 * Btl.BtlSpNo[Btl.BtlSpIx], looks up its stats in UDB.UDB20Monster and the action in
 * UDB.UDB05Action, and applies the effect to monster slots in Btl or to party members in
 * CDB.CDB01PC. The spell method branches by the action's target class mTaiKbn; the breath method
 * always hits the whole party. Results leave as text in UDB.wkArea.wkAreaStr[0], where commas
 * split segments, underscores separate per-target entries and a leading @ or $ marks some text.
 * Party-wide effects also write comma-separated per-slot arrays into UDB.Matagi.ItemString. Both
 * methods fill the class fields first and read them later in the same call, so the fields work as
 * per-call scratch.
 */
using System;
using UnityEngine;

/// <summary>
/// MonoBehaviour holding two private, parameterless resolvers: MgcInBattleMainMns for spells and
/// BreathInBattleMainMns for breaths. Neither returns a value. Both read the caster, target and
/// party from static tables and report only by writing the shared battle arrays and text buffers.
/// </summary>
public class CMagicInBattleMns : MonoBehaviour
{
    /// <summary>
    /// Display name of the acting monster, taken from FName or KName depending on Btl.MnSkSW for
    /// its line. Every message both methods build starts with this name.
    /// </summary>
    private string MnsNm = string.Empty;

    /// <summary>
    /// Holds CDB.CDB50ETC.SW[4] and is assigned part way through each method. In the spell method
    /// it is set before the target branches, and the party branches' Seikak and day adjustments
    /// rely on that value.
    /// </summary>
    private short GameDays;
    /// <summary>
    /// Line index 0–3 taken from the tens digit of MnsPos. It is a field, so a position outside the
    /// four bands 1–9, 11–19, 21–29 and 31–39 leaves whatever an earlier call stored.
    /// </summary>
    private short MnsLine;
    /// <summary>
    /// Acting monster's slot number. It indexes the per-slot Btl arrays such as MnNowMP, MnActID,
    /// MnJty02 and the Mv modifiers.
    /// </summary>
    private short MnsPos;
    /// <summary>
    /// Monster ID of the caster's line, from Btl.MnID[MnsLine]. The breath method also compares it
    /// with specific IDs for action 3.
    /// </summary>
    private short MnsID;
    /// <summary>
    /// Row of MnsID in UDB.UDB20Monster.ID, used to index every monster stat and attribute array
    /// for the caster.
    /// </summary>
    private short MnsIx;
    /// <summary>
    /// MP cost from UDB05Action.UseMP. It is compared with Btl.MnNowMP before any effect is
    /// applied.
    /// </summary>
    private short mUseMP;
    /// <summary>
    /// Action ID read from Btl.MnActID[MnsPos]. The long if-chains pick formulas, target arrays and
    /// messages by this number alone.
    /// </summary>
    private short mActID;
    /// <summary>
    /// Row of mActID in UDB.UDB05Action.ID. The action ID must be present there, since cost, target
    /// class, name and Fukanzen are all read at this row.
    /// </summary>
    private short mActIx;
    /// <summary>
    /// Action name shown in messages. The spell method may replace it with CDB03Action.UseName; the
    /// breath method uses ActName as is.
    /// </summary>
    private string mActNm = string.Empty;
    /// <summary>
    /// Target class from UDB05Action.TaiKBN. The spell method handles 1, 2, 4, 5 and 6, and 7 only
    /// together with action 75. Any other value produces no text of its own.
    /// </summary>
    private short mTaiKbn;
    /// <summary>
    /// Caster vitality plus Btl.MnVitMv. Only the breath method uses it, after its day multipliers,
    /// for damage and status hit values.
    /// </summary>
    private short mVit;
    /// <summary>
    /// mInt through mMen are the caster's five casting stats. Each is the table value plus the
    /// slot's battle modifier, then scaled by the day rules before any formula reads it.
    /// </summary>
    private short mInt;
    private short mMap;
    private short mFai;
    private short mSpp;
    private short mMen;
    /// <summary>
    /// mhman through mhYam copy the caster's eight attribute values from UDB20Monster: AtMana,
    /// AtHi, AtKori, AtKaze, AtDen, AtTi, AtSei and AtYami in that order. They are added into the
    /// damage, heal, buff and strength formulas for the matching element.
    /// </summary>
    private short mhman;
    private short mhHon;
    private short mhKor;
    private short mhKaz;
    private short mhDen;
    private short mhDai;
    private short mhSei;
    private short mhYam;

    /// <summary>
    /// Resolves one spell cast by the monster whose turn it is. The steps run in a fixed order:
    /// caster lookup, silence and fear check, MP check and deduction, stat build-up with day
    /// multipliers, then one branch per target class. Each branch either returns early with its own
    /// text or leaves text in s_tmp. The closing step prefixes that text with @ and stores it after
    /// Btl.BtlPcActCancel runs.
    /// </summary>
    private void MgcInBattleMainMns()
    {
        // Accumulates the result text. Line and party branches append one entry per affected
        // target, joined with an underscore. The closing step stores it only when it is non-empty.
        string s_tmp = string.Empty;

        // _ptID comes from CDB.CDB50ETC.SW[3], and _ptIx is its row in CDB05Syozoku. The PC01–PC06
        // columns of that row give the member IDs used by target classes 5, 6 and 7. Class 4 reads
        // Btl.PcID instead.
        short _ptID = CDB.CDB50ETC.SW[3];
        short _ptIx = (short)(Array.IndexOf(CDB.CDB05Syozoku.PTID, _ptID));
        short _useIx = -1;

        // The acting slot comes from the turn-order table, where Btl.BtlSpIx selects an entry of
        // BtlSpNo. For example, MnsPos 23 falls in 21–29 and gives MnsLine 2, so the caster's
        // monster ID is Btl.MnID[2].
        MnsPos = Btl.BtlSpNo[Btl.BtlSpIx];
        if (MnsPos >= 1 && MnsPos <= 9) { MnsLine = 0; }
        if (MnsPos >= 11 && MnsPos <= 19) { MnsLine = 1; }
        if (MnsPos >= 21 && MnsPos <= 29) { MnsLine = 2; }
        if (MnsPos >= 31 && MnsPos <= 39) { MnsLine = 3; }
        MnsID = Btl.MnID[MnsLine];
        MnsIx = (short)Array.IndexOf(UDB.UDB20Monster.ID, MnsID);

        // The action is read per slot (MnActID[MnsPos]) while the monster ID is read per line.
        // Monsters sharing a line therefore share stats and name but may cast different spells.
        mActID = Btl.MnActID[MnsPos];
        mActIx = (short)Array.IndexOf(UDB.UDB05Action.ID, mActID);
        mUseMP = (short)UDB.UDB05Action.UseMP[mActIx];
        mTaiKbn = (short)UDB.UDB05Action.TaiKBN[mActIx];
        mActNm = UDB.UDB05Action.ActName[mActIx];

        // A MnSkSW value of 0 picks FName and 1 or more picks KName. A negative value matches
        // neither test and leaves MnsNm as an earlier call set it.
        if (Btl.MnSkSW[MnsLine] == 0)
        {
            MnsNm = UDB.UDB20Monster.FName[MnsIx];
        }
        if (Btl.MnSkSW[MnsLine] >= 1)
        {
            MnsNm = UDB.UDB20Monster.KName[MnsIx];
        }

        // Clears the integer slot of the shared work area before the spell is resolved. Nothing
        // later in this method writes that slot again.
        UDB.wkArea.wkAreaInt[0] = 0;

        // A per-action display name in CDB03Action.UseName replaces the table name. This happens
        // only when the action has a row there and the name is neither empty nor null.
        _useIx = (short)Array.IndexOf(CDB.CDB03Action.ActID, mActID);
        if (_useIx >= 0 && CDB.CDB03Action.UseName[_useIx] != string.Empty && CDB.CDB03Action.UseName[_useIx] != null)
        {
            mActNm = CDB.CDB03Action.UseName[_useIx];
        }

        //状態異常を判定
        if (Btl.MnJty02[MnsPos] >= 1 || Btl.MnJty03[MnsPos] >= 1)
        {
            // A caster with MnJty02 or MnJty03 set on its slot fails here, before the MP check, so
            // no MP is paid. If both flags are set, both failure sentences are appended one after
            // the other.
            s_tmp = MnsNm + "は" + mActNm + "を使用した";
            // Length rule used throughout: when a composed sentence reaches 20 characters, a comma
            // is inserted right after は, splitting it into two comma-separated segments. For
            // example, a 7-character name, は, a 7-character action name and を使用した make exactly 20,
            // so the split form is used.
            if (s_tmp.Length >= 20)
            {
                s_tmp = MnsNm + "は" + "," + mActNm + "を使用した";
            }
            s_tmp += ",";
            if (Btl.MnJty02[MnsPos] >= 1) { s_tmp += "しかし沈黙で詠唱できない……"; }
            if (Btl.MnJty03[MnsPos] >= 1) { s_tmp += "しかし恐怖で詠唱できない……"; }
            // Unlike the later early exits, this text is stored without a leading @. The return
            // also skips Btl.BtlPcActCancel and the final store.
            UDB.wkArea.wkAreaStr[0] = s_tmp;
            return;
        }

        //必要なＭＰがあるか判定
        short _nowMP = Btl.MnNowMP[MnsPos];
        // When the cost exceeds current MP, the cast fails and MnNowMP is left untouched. MP equal
        // to the cost is enough.
        if (mUseMP > _nowMP)
        {
            s_tmp = MnsNm + "は" + mActNm + "を使用した";
            if (s_tmp.Length >= 20)
            {
                s_tmp = MnsNm + "は" + "," + mActNm + "を使用した";
            }
            s_tmp += ",";
            s_tmp += "しかしＭＰが足りない。";
            UDB.wkArea.wkAreaStr[0] = s_tmp;
            return;
        }
        // MP is deducted here, before any target checks. A spell that later reports no effect, or
        // is cancelled by a party member's skill, still costs its MP. For example, 12 MP with a
        // cost of 5 leaves 7.
        Btl.MnNowMP[MnsPos] = (short)(_nowMP - mUseMP);

        //補正計算
        string[] _mSec = CKansu.MonsterHosei(MnsID).Split(new Char[] { ',' });

        // _mSec is split just above from CKansu.MonsterHosei(MnsID). It supplies the caster-side
        // divisors at indexes 4, 6, 8 and 10 for the hit formulas built on mMap, mFai, mSpp and
        // mMen respectively. These divisors must be non-zero, because integer division by zero
        // throws.
        mInt = (short)(UDB.UDB20Monster.Int[MnsIx] + Btl.MnIntMv[MnsPos]);
        mMap = (short)(UDB.UDB20Monster.Map[MnsIx] + Btl.MnMapMv[MnsPos]);
        mFai = (short)(UDB.UDB20Monster.Fai[MnsIx] + Btl.MnFaiMv[MnsPos]);
        mSpp = (short)(UDB.UDB20Monster.Spp[MnsIx] + Btl.MnSppMv[MnsPos]);
        mMen = (short)(UDB.UDB20Monster.Men[MnsIx] + Btl.MnMenMv[MnsPos]);

        // Attribute values are read as stored; unlike the casting stats, they get no day
        // multiplier.
        mhman = UDB.UDB20Monster.AtMana[MnsIx];
        mhHon = UDB.UDB20Monster.AtHi[MnsIx];
        mhKor = UDB.UDB20Monster.AtKori[MnsIx];
        mhKaz = UDB.UDB20Monster.AtKaze[MnsIx];
        mhDen = UDB.UDB20Monster.AtDen[MnsIx];
        mhDai = UDB.UDB20Monster.AtTi[MnsIx];
        mhSei = UDB.UDB20Monster.AtSei[MnsIx];
        mhYam = UDB.UDB20Monster.AtYami[MnsIx];

        // Day-based multipliers follow. Each cast back to short truncates: mInt 40 in days 51–99
        // becomes 52, and 33 becomes 42 (42.9 truncated).
        GameDays = CDB.CDB50ETC.SW[4];

        // _type is the caster's Syubetu. Of the caster adjustments, only the days 101–149 rule
        // depends on it.
        short _type = UDB.UDB20Monster.Syubetu[MnsIx];
        if (GameDays >= 51 && GameDays < 100)
        {
            mInt = (short)(mInt * 1.3f);
        }
        // Days 251–299 scale all five casting stats by 1.2, split over two blocks with the same
        // condition. The ranges 51–99 and 251–299 do not overlap, so mInt gets at most one of
        // those two multipliers in a cast.
        if (GameDays >= 251 && GameDays < 300)
        {
            mInt = (short)(mInt * 1.2f);
            mMap = (short)(mMap * 1.2f);
            mFai = (short)(mFai * 1.2f);
        }
        if (GameDays >= 251 && GameDays < 300)
        {
            mSpp = (short)(mSpp * 1.2f);
            mMen = (short)(mMen * 1.2f);
        }

        // Casters whose Syubetu is 6 get ×1.3 on all five casting stats in days 101–149. Other
        // types are not changed in that range.
        if (GameDays >= 101 && GameDays < 150 && _type == 6)
        {
            mInt = (short)(mInt * 1.3f);
            mMap = (short)(mMap * 1.3f);
            mFai = (short)(mFai * 1.3f);
        }
        if (GameDays >= 101 && GameDays < 150 && _type == 6)
        {
            mSpp = (short)(mSpp * 1.3f);
            mMen = (short)(mMen * 1.3f);
        }

        // Target class 1: a single monster slot. The target slot is Btl.MnTaiSW[MnsPos] minus 100,
        // so a stored 123 names slot 23. The sub-branches below are chosen by disjoint action-ID
        // sets, so at most one of them runs.
        if (mTaiKbn == 1)  /* 敵単体 */
        {
            //対象キャラ
            short _taiSW = (short)(Btl.MnTaiSW[MnsPos] - 100);
            short _line = 0;
            if (_taiSW >= 11 && _taiSW <= 19) { _line = 1; }
            if (_taiSW >= 21 && _taiSW <= 29) { _line = 2; }
            if (_taiSW >= 31 && _taiSW <= 39) { _line = 3; }
            short _mID = Btl.MnID[_line];
            short _mIx = (short)Array.IndexOf(UDB.UDB20Monster.ID, _mID);
            string _mNm = string.Empty;

            // Same name rule as for the caster: 0 picks FName, 1 or more picks KName.
            if (Btl.MnSkSW[_line] == 0)
            {
                _mNm = UDB.UDB20Monster.FName[_mIx];
            }
            if (Btl.MnSkSW[_line] >= 1)
            {
                _mNm = UDB.UDB20Monster.KName[_mIx];
            }

            //回復魔法
            if (mActID >= 83 && mActID <= 85 || mActID == 129)
            {
                // Single-target heals for actions 83, 84, 85 and 129.
                short _mgcKai = 0;
                short _beforHP = 0;
                short _revHP = 0;

                // _beforHP records the HP before healing, so the reported amount is what was
                // actually restored after the clamp, not the rolled value.
                _beforHP = Btl.MnNowHP[_taiSW];

                //モンスター判定
                if (Btl.MnJty07[_taiSW] >= 1 || Btl.MnNowHP[_taiSW] <= 0 || Btl.MnNowHP[_taiSW] == Btl.MnMaxHP[_taiSW])
                {
                    // No effect, and no HP change, when the target has MnJty07 set, has 0 HP or
                    // less, or is already at maximum HP. The MP deducted earlier stays spent.
                    s_tmp = MnsNm + "は" + mActNm + "を使用した";
                    if (s_tmp.Length >= 20)
                    {
                        s_tmp = MnsNm + "は" + "," + mActNm + "を使用した";
                    }
                    UDB.wkArea.wkAreaStr[0] = "@" + s_tmp + ",しかし効果は無い……";
                    return;
                }

                // Heal amounts grow by tier. With mInt 40, mFai 20 and mhSei 5, action 83 gives 10
                // + 5 + 5 = 20 plus the CRan.CreDice(2, 8) result. Action 129 uses mSpp and a flat
                // 5 instead of the mFai and mhSei terms.
                if (mActID == 83)
                {
                    _mgcKai = (short)((mInt / 4) + (mFai / 4) + mhSei + CRan.CreDice(2, 8));
                }
                if (mActID == 84)
                {
                    _mgcKai = (short)((mInt / 3) + (mFai / 2) + mhSei + CRan.CreDice(3, 12));
                }
                if (mActID == 85)
                {
                    _mgcKai = (short)((mInt / 2) + (mFai) + mhSei + CRan.CreDice(5, 20));
                }
                if (mActID == 129)
                {
                    _mgcKai = (short)((mInt / 4) + (mSpp) + 5 + CRan.CreDice(3, 12));
                }
                // Healing adds first, then clamps at MnMaxHP; 90 of 100 HP plus a heal of 25 ends
                // at 100.
                Btl.MnNowHP[_taiSW] = (short)(Btl.MnNowHP[_taiSW] + _mgcKai);
                if (Btl.MnNowHP[_taiSW] >= Btl.MnMaxHP[_taiSW])
                {
                    Btl.MnNowHP[_taiSW] = Btl.MnMaxHP[_taiSW];
                }

                // In that example _revHP is 10, and that number is what the second sentence shows.
                _revHP = (short)(Btl.MnNowHP[_taiSW] - _beforHP);

                // The cast sentence and the result sentence are each checked against the
                // 20-character rule on their own, then joined with a comma.
                string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                string s_msg2 = _mNm + "はＨＰが" + _revHP + "回復した！";

                if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                if (s_msg2.Length >= 20) { s_msg2 = _mNm + "は" + "," + "ＨＰが" + _revHP + "回復した！"; }
                s_tmp = s_msg1 + "," + s_msg2;
            }

            //体力回復魔法
            if (mActID == 86 || mActID == 130)
            {
                // Actions 86 and 130 restore HP to the maximum. Action 86 also clears
                // MnJty01–MnJty06 and names the ones that were set.
                short _revHP = 0;
                short _beforHP = Btl.MnNowHP[_taiSW];
                short[] _revBadSt = new short[6];
                string _tujo = string.Empty;

                // _mgcHantei set to 1 means no effect. Action 130 also fails on a target already
                // at full HP while 86 does not, so 86 still works on a full-HP target that has
                // statuses.
                short _mgcHantei = 0;

                if (mActID == 130)
                {
                    if (Btl.MnJty07[_taiSW] >= 1 || Btl.MnNowHP[_taiSW] <= 0 || Btl.MnNowHP[_taiSW] == Btl.MnMaxHP[_taiSW])
                    {
                        _mgcHantei = 1;
                    }
                }
                if (mActID == 86)
                {
                    if (Btl.MnJty07[_taiSW] >= 1 || Btl.MnNowHP[_taiSW] <= 0)
                    {
                        _mgcHantei = 1;
                    }
                }

                if (_mgcHantei == 1)
                {
                    s_tmp = MnsNm + "は" + mActNm + "を使用した";
                    if (s_tmp.Length >= 20)
                    {
                        s_tmp = MnsNm + "は" + "," + mActNm + "を使用した";
                    }
                    UDB.wkArea.wkAreaStr[0] = "@" + s_tmp + ",しかし効果は無い……";
                    return;
                }

                // HP is set straight to MnMaxHP. _revHP is then the difference, which is 0 when 86
                // lands on a full-HP target.
                Btl.MnNowHP[_taiSW] = Btl.MnMaxHP[_taiSW];

                _revHP = (short)(Btl.MnNowHP[_taiSW] - _beforHP);

                // Each flag at 1 or more is cleared and marked in _revBadSt, whose six entries
                // follow the order MnJty01 to MnJty06.
                if (mActID == 86)
                {
                    if (Btl.MnJty01[_taiSW] >= 1) { Btl.MnJty01[_taiSW] = 0; _revBadSt[0] = 1; }
                    if (Btl.MnJty02[_taiSW] >= 1) { Btl.MnJty02[_taiSW] = 0; _revBadSt[1] = 1; }
                    if (Btl.MnJty03[_taiSW] >= 1) { Btl.MnJty03[_taiSW] = 0; _revBadSt[2] = 1; }
                    if (Btl.MnJty04[_taiSW] >= 1) { Btl.MnJty04[_taiSW] = 0; _revBadSt[3] = 1; }
                    if (Btl.MnJty05[_taiSW] >= 1) { Btl.MnJty05[_taiSW] = 0; _revBadSt[4] = 1; }
                    if (Btl.MnJty06[_taiSW] >= 1) { Btl.MnJty06[_taiSW] = 0; _revBadSt[5] = 1; }
                    // Cleared statuses are joined with ・ in fixed order; a separator is added only
                    // once _tujo is non-empty. For example, MnJty02 and MnJty04 give 沈黙・猛毒
                    // followed by が回復！. With nothing cleared, _tujo stays empty and no extra
                    // segment is added.
                    if (_revBadSt[0] == 1) { _tujo += "昏睡"; }
                    if (_tujo != string.Empty && _revBadSt[1] == 1) { _tujo += "・"; }
                    if (_revBadSt[1] == 1) { _tujo += "沈黙"; }
                    if (_tujo != string.Empty && _revBadSt[2] == 1) { _tujo += "・"; }
                    if (_revBadSt[2] == 1) { _tujo += "恐怖"; }
                    if (_tujo != string.Empty && _revBadSt[3] == 1) { _tujo += "・"; }
                    if (_revBadSt[3] == 1) { _tujo += "猛毒"; }
                    if (_tujo != string.Empty && _revBadSt[4] == 1) { _tujo += "・"; }
                    if (_revBadSt[4] == 1) { _tujo += "麻痺"; }
                    if (_tujo != string.Empty && _revBadSt[5] == 1) { _tujo += "・"; }
                    if (_revBadSt[5] == 1) { _tujo += "石化"; }
                    if (_tujo != string.Empty) { _tujo += "が回復！"; }
                }

                // When status text exists, it becomes a third comma-separated segment after the HP
                // sentence.
                string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                string s_msg2 = _mNm + "はＨＰが" + _revHP + "回復！";

                if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                if (s_msg2.Length >= 20) { s_msg2 = _mNm + "は" + "," + "ＨＰが" + _revHP + "回復！"; }
                if (_tujo != string.Empty) { s_msg2 = s_msg2 + "," + _tujo; }
                s_tmp = s_msg1 + "," + s_msg2;
            }

            //状態異常回復系魔法
            if (mActID >= 95 && mActID <= 98 || mActID == 131)
            {
                // Status cures: actions 95–98 and 131.
                short _hntei = 0;
                short _bdCount = 0;

                // _bdCount is the sum of the six flags MnJty01 through MnJty06; 98 and 131 need it
                // above 0 to have anything to cure.
                _bdCount = (short)(_bdCount + Btl.MnJty01[_taiSW] + Btl.MnJty02[_taiSW] + Btl.MnJty03[_taiSW]);
                _bdCount = (short)(_bdCount + Btl.MnJty04[_taiSW] + Btl.MnJty05[_taiSW] + Btl.MnJty06[_taiSW]);

                // Every cure fails on a target with MnJty07 set or with 0 HP or less. Actions 95,
                // 96 and 97 each also need their one status present (MnJty04, MnJty05, MnJty06).
                // Any failure returns with the no-effect text.
                if (Btl.MnJty07[_taiSW] >= 1 || Btl.MnNowHP[_taiSW] <= 0) { _hntei = 1; }
                if (mActID == 95 && Btl.MnJty04[_taiSW] <= 0) { _hntei = 1; }
                if (mActID == 96 && Btl.MnJty05[_taiSW] <= 0) { _hntei = 1; }
                if (mActID == 97 && Btl.MnJty06[_taiSW] <= 0) { _hntei = 1; }
                if (mActID == 98 && _bdCount <= 0) { _hntei = 1; }
                if (mActID == 131 && _bdCount <= 0) { _hntei = 1; }

                if (_hntei >= 1)
                {
                    s_tmp = MnsNm + "は" + mActNm + "を使用した";
                    if (s_tmp.Length >= 20)
                    {
                        s_tmp = MnsNm + "は" + "," + mActNm + "を使用した";
                    }
                    UDB.wkArea.wkAreaStr[0] = "@" + s_tmp + ",しかし効果は無い……";
                    return;
                }

                // s_st keeps the generic label 状態異常 for 98 and 131, which clear all six flags.
                // Actions 95–97 clear a single flag and name it.
                string s_st = "状態異常";
                if (mActID == 95) { Btl.MnJty04[_taiSW] = 0; s_st = "猛毒"; }
                if (mActID == 96) { Btl.MnJty05[_taiSW] = 0; s_st = "麻痺"; }
                if (mActID == 97) { Btl.MnJty06[_taiSW] = 0; s_st = "石化"; }
                if (mActID == 98 || mActID == 131)
                {
                    Btl.MnJty01[_taiSW] = 0;
                    Btl.MnJty02[_taiSW] = 0;
                    Btl.MnJty03[_taiSW] = 0;
                    Btl.MnJty04[_taiSW] = 0;
                    Btl.MnJty05[_taiSW] = 0;
                    Btl.MnJty06[_taiSW] = 0;
                }
                string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                string s_msg2 = _mNm + "は" + s_st + "から回復した！";

                if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                if (s_msg2.Length >= 20) { s_msg2 = _mNm + "は" + "," + s_st + "から回復した！"; }
                s_tmp = s_msg1 + "," + s_msg2;
            }

            //蘇生魔法
            if (mActID >= 99 && mActID <= 100)
            {
                // Revival, actions 99 and 100. It uses the target's level, vitality plus battle
                // modifier, and Syubetu. _rnd is drawn before the eligibility check, so the roll
                // happens even when the spell then reports no effect.
                short _probi = 0;
                short _lv = UDB.UDB20Monster.Lv[_mIx];
                short _vit = (short)(UDB.UDB20Monster.Vit[_mIx] + Btl.MnVitMv[_taiSW]);
                short _tType = UDB.UDB20Monster.Syubetu[_mIx];
                short _probiSW = 0;
                short _rnd = CRan.CreRan(1, 100);

                //補正
                if (GameDays >= 101 && GameDays <= 150 && _tType == 6)
                {
                    // The target's vitality gets day rules like the caster's stats, but these
                    // ranges include day 150 and day 300. The later rule applies to any Syubetu of
                    // 0 or more.
                    _vit = (short)(_vit * 1.3f);
                }

                if (GameDays >= 251 && GameDays <= 300 && _tType >= 0)
                {
                    _vit = (short)(_vit * 1.2f);
                }

                //モンスター判定
                if (Btl.MnJty07[_taiSW] <= 0)
                {
                    // Revival has the opposite precondition to the other spells here: it does
                    // nothing unless MnJty07 is set on the target.
                    s_tmp = MnsNm + "は" + mActNm + "を使用した";
                    if (s_tmp.Length >= 20)
                    {
                        s_tmp = MnsNm + "は" + "," + mActNm + "を使用した";
                    }
                    UDB.wkArea.wkAreaStr[0] = "@" + s_tmp + ",しかし効果は無い……";
                    return;
                }

                // Levels above 100 count as 100 in the chance formula.
                if (_lv >= 100)
                {
                    _lv = 100;
                }
                // Chance in percent. With mInt 40, mFai 30, mhSei 5, vitality 20 and level 30,
                // action 99 gives 350 / 7 = 50 plus (5 + 20 - 30 - 10) = -15, so 35. Action 100
                // divides by 6 instead and gives 58 - 15 = 43.
                if (mActID == 99)
                {
                    _probi = (short)((mInt * 5 + mFai * 5) / 7 + (mhSei + _vit - _lv - 10));
                }
                if (mActID == 100)
                {
                    _probi = (short)((mInt * 5 + mFai * 5) / 6 + (mhSei + _vit - _lv - 10));
                }

                // The chance is clamped to 30–95. Success is decided by _rnd being at most the
                // clamped chance.
                if (_probi >= 95) { _probi = 95; }
                if (_probi < 30) { _probi = 30; }
                if (_rnd <= _probi) { _probiSW = 1; }

                if (_probiSW >= 1)
                {
                    // Action 99 revives with _vit / 10 plus a CRan.CreDice(2, 6) result, capped at
                    // MnMaxHP just below. Action 100 revives at full HP.
                    if (mActID == 99)
                    {
                        Btl.MnNowHP[_taiSW] = (short)((_vit / 10) + CRan.CreDice(2, 6));
                    }
                    if (mActID == 100)
                    {
                        Btl.MnNowHP[_taiSW] = Btl.MnMaxHP[_taiSW];
                    }
                    if (Btl.MnMaxHP[_taiSW] < Btl.MnNowHP[_taiSW])
                    {
                        Btl.MnNowHP[_taiSW] = Btl.MnMaxHP[_taiSW];
                    }
                    string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                    string s_msg2 = _mNm + "は蘇った！";

                    if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                    if (s_msg2.Length >= 20) { s_msg2 = _mNm + "は" + "," + "蘇った！"; }
                    s_tmp = s_msg1 + "," + s_msg2;
                }

                if (_probiSW == 0)
                {
                    // A failed revival sets MnJty99 on the target and reports 失われた instead of the
                    // revival sentence.
                    Btl.MnJty99[_taiSW] = 1;
                    string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                    string s_msg2 = _mNm + "は失われた……";

                    if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                    if (s_msg2.Length >= 20) { s_msg2 = _mNm + "は" + "," + "は失われた……"; }
                    s_tmp = s_msg1 + "," + s_msg2;
                }
            }

            //ステータス上昇系魔法
            if (mActID == 57 || mActID == 59 || mActID == 61 || mActID == 63 || mActID == 65 || mActID == 67 ||
                mActID == 110 || mActID == 113 || mActID == 116 || mActID == 159)
            {
                // Single-target buffs. Targets with MnJty07 set or with 0 HP or less end the cast
                // with the no-effect text.
                if (Btl.MnJty07[_taiSW] >= 1 || Btl.MnNowHP[_taiSW] <= 0)
                {
                    s_tmp = MnsNm + "は" + mActNm + "を使用した";
                    if (s_tmp.Length >= 20)
                    {
                        s_tmp = MnsNm + "は" + "," + mActNm + "を使用した";
                    }
                    UDB.wkArea.wkAreaStr[0] = "@" + s_tmp + ",しかし効果は無い……";
                    return;
                }

                // s_msg2 first holds only the stat label; it becomes the full sentence after the
                // modifier is applied.
                string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                string s_msg2 = "";

                short _pow = 0;
                // Most buffs share one formula. With mInt 40, mMap 30 and mhman 20 it is 5 + 5 + 2
                // = 12, plus the CreDice(1, 6) result, minus 2. The 110/113/116 group uses mFai
                // and mhSei instead, and 159 uses mSpp / 4 with no attribute term.
                if (mActID == 57)
                {
                    _pow = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                    s_msg2 = "筋力";
                }
                if (mActID == 59)
                {
                    _pow = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                    s_msg2 = "器用さ";
                }
                if (mActID == 61)
                {
                    _pow = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                    s_msg2 = "素早さ";
                }
                if (mActID == 63)
                {
                    _pow = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                    s_msg2 = "耐久力";
                }
                if (mActID == 65)
                {
                    _pow = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                    s_msg2 = "知力";
                }
                if (mActID == 67)
                {
                    _pow = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                    s_msg2 = "魔力";
                }
                if (mActID == 110)
                {
                    _pow = (short)((mInt / 9) + (mFai / 8) + (mhSei / 10) + CRan.CreDice(1, 6) - 2);
                    s_msg2 = "回避値";
                }
                if (mActID == 113)
                {
                    _pow = (short)((mInt / 9) + (mFai / 8) + (mhSei / 10) + CRan.CreDice(1, 6) - 2);
                    s_msg2 = "防護値";
                }
                if (mActID == 116)
                {
                    _pow = (short)((mInt / 8) + (mFai / 6) + (mhSei / 10) + CRan.CreDice(1, 6) - 2);
                    s_msg2 = "信仰心";
                }
                if (mActID == 159)
                {
                    _pow = (short)((mInt / 8) + (mSpp / 4) + CRan.CreDice(1, 6) - 2);
                    s_msg2 = "精霊力";
                }

                // The amount is added to the target's existing battle modifier, so repeated casts
                // stack.
                if (mActID == 57) { Btl.MnPowMv[_taiSW] = (short)(Btl.MnPowMv[_taiSW] + _pow); }
                if (mActID == 59) { Btl.MnDexMv[_taiSW] = (short)(Btl.MnDexMv[_taiSW] + _pow); }
                if (mActID == 61) { Btl.MnQuiMv[_taiSW] = (short)(Btl.MnQuiMv[_taiSW] + _pow); }
                if (mActID == 63) { Btl.MnDurMv[_taiSW] = (short)(Btl.MnDurMv[_taiSW] + _pow); }
                if (mActID == 65) { Btl.MnIntMv[_taiSW] = (short)(Btl.MnIntMv[_taiSW] + _pow); }
                if (mActID == 67) { Btl.MnMapMv[_taiSW] = (short)(Btl.MnMapMv[_taiSW] + _pow); }
                if (mActID == 110) { Btl.MnKaihi[_taiSW] = (short)(Btl.MnKaihi[_taiSW] + _pow); }
                if (mActID == 113) { Btl.MnBougo[_taiSW] = (short)(Btl.MnBougo[_taiSW] + _pow); }
                if (mActID == 116) { Btl.MnFaiMv[_taiSW] = (short)(Btl.MnFaiMv[_taiSW] + _pow); }
                if (mActID == 159) { Btl.MnSppMv[_taiSW] = (short)(Btl.MnSppMv[_taiSW] + _pow); }

                // All ten modifier arrays are capped at 999 after every buff, not just the one
                // that changed. No lower bound is applied here.
                if (Btl.MnPowMv[_taiSW] >= 999) { Btl.MnPowMv[_taiSW] = 999; }
                if (Btl.MnDexMv[_taiSW] >= 999) { Btl.MnDexMv[_taiSW] = 999; }
                if (Btl.MnQuiMv[_taiSW] >= 999) { Btl.MnQuiMv[_taiSW] = 999; }
                if (Btl.MnDurMv[_taiSW] >= 999) { Btl.MnDurMv[_taiSW] = 999; }
                if (Btl.MnIntMv[_taiSW] >= 999) { Btl.MnIntMv[_taiSW] = 999; }
                if (Btl.MnMapMv[_taiSW] >= 999) { Btl.MnMapMv[_taiSW] = 999; }
                if (Btl.MnFaiMv[_taiSW] >= 999) { Btl.MnFaiMv[_taiSW] = 999; }
                if (Btl.MnSppMv[_taiSW] >= 999) { Btl.MnSppMv[_taiSW] = 999; }
                if (Btl.MnKaihi[_taiSW] >= 999) { Btl.MnKaihi[_taiSW] = 999; }
                if (Btl.MnBougo[_taiSW] >= 999) { Btl.MnBougo[_taiSW] = 999; }

                s_msg2 = MnsNm + "は" + s_msg2 + "が" + _pow + "上昇！";

                if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                if (s_msg2.Length >= 20) { s_msg2 = _mNm + "は" + "," + s_msg2 + "が" + _pow + "上昇！"; }
                s_tmp = s_msg1 + "," + s_msg2;
            }

        }

        if (mTaiKbn == 2) /* 敵全体 */
        {
            //対象キャラ設定
            short _taiSW = (short)(Btl.MnTaiSW[MnsPos] - 11);
            short _mIx = (short)Array.IndexOf(UDB.UDB20Monster.ID, Btl.MnID[_taiSW]);
            string _mNm = string.Empty;

            // A single name, from the line's monster, is used in every message for the line. Here
            // a MnSkSW of 0 or less picks FName.
            if (Btl.MnSkSW[_taiSW] <= 0)
            {
                _mNm = UDB.UDB20Monster.FName[_mIx];
            }
            if (Btl.MnSkSW[_taiSW] >= 1)
            {
                _mNm = UDB.UDB20Monster.KName[_mIx];
            }

            //回復魔法
            if (mActID >= 87 && mActID <= 89)
            {
                // Line heals, actions 87–89. _okCnt counts healed slots; if it stays 0, the whole
                // cast reports no effect.
                short _okCnt = 0;

                short _mgcKai = 0;
                short _beforHP = 0;
                short _revHP = 0;

                for (short mLoopx = 0; mLoopx < 10; mLoopx++)
                {
                    short __taiSW = (short)((_taiSW * 10) + mLoopx);

                    _beforHP = Btl.MnNowHP[__taiSW];
                    if (Btl.MnNowHP[__taiSW] <= 0) { continue; }
                    if (Btl.MnJty07[__taiSW] >= 1) { continue; }

                    // The heal is rolled separately for each slot, so members of the same line can
                    // recover different amounts.
                    if (mActID == 87)
                    {
                        _mgcKai = (short)((mInt / 4) + (mFai / 4) + mhSei + CRan.CreDice(2, 8));
                    }
                    if (mActID == 88)
                    {
                        _mgcKai = (short)((mInt / 3) + (mFai / 2) + mhSei + CRan.CreDice(3, 12));
                    }
                    if (mActID == 89)
                    {
                        _mgcKai = (short)((mInt / 2) + (mFai) + mhSei + CRan.CreDice(5, 20));
                    }
                    _okCnt++;
                    Btl.MnNowHP[__taiSW] = (short)(Btl.MnNowHP[__taiSW] + _mgcKai);
                    if (Btl.MnNowHP[__taiSW] >= Btl.MnMaxHP[__taiSW])
                    {
                        Btl.MnNowHP[__taiSW] = Btl.MnMaxHP[__taiSW];
                    }
                    _revHP = (short)(Btl.MnNowHP[__taiSW] - _beforHP);

                    string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                    string s_msg2 = _mNm + "はＨＰが" + _revHP + "回復した！";

                    if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                    if (s_msg2.Length >= 20) { s_msg2 = _mNm + "は" + "," + "ＨＰが" + _revHP + "回復した！"; }
                    // Each healed slot adds its own entry, joined to earlier ones with an
                    // underscore, and each entry repeats the cast sentence.
                    if (s_tmp != string.Empty) { s_tmp += "_"; }
                    s_tmp = s_tmp + s_msg1 + "," + s_msg2;
                }
                if (_okCnt <= 0)
                {
                    string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                    if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                    UDB.wkArea.wkAreaStr[0] = "@" + s_msg1 + ",しかし効果は無い……";
                    return;
                }
            }

            //状態異常回復系
            if (mActID >= 92 && mActID <= 94)
            {
                // Line cures 92–94 each clear one status (MnJty01, MnJty02 or MnJty03) on every
                // eligible slot that has it. _okCnt counts the cleared slots.
                short _okCnt = 0;
                string _okSt = string.Empty;
                for (short mLoopx = 0; mLoopx < 10; mLoopx++)
                {
                    short __taiSW = (short)((_taiSW * 10) + mLoopx);

                    if (Btl.MnNowHP[__taiSW] <= 0) { continue; }
                    if (Btl.MnJty07[__taiSW] >= 1) { continue; }

                    if (mActID == 92 && Btl.MnJty01[__taiSW] >= 1) { Btl.MnJty01[__taiSW] = 0; _okCnt++; _okSt = "昏睡"; }
                    if (mActID == 93 && Btl.MnJty02[__taiSW] >= 1) { Btl.MnJty02[__taiSW] = 0; _okCnt++; _okSt = "沈黙"; }
                    if (mActID == 94 && Btl.MnJty03[__taiSW] >= 1) { Btl.MnJty03[__taiSW] = 0; _okCnt++; _okSt = "恐怖"; }
                }

                // One sentence is written for the whole line, using the line's name, however many
                // slots were cured.
                if (_okCnt >= 1)
                {
                    string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                    string s_msg2 = _mNm + "は" + _okSt + "から回復した！";

                    if (s_msg1.Length >= 20)
                    {
                        s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した";
                    }
                    if (s_msg2.Length >= 20)
                    {
                        s_msg2 = _mNm + "は" + "," + _okSt + "から回復した！";
                    }
                    s_tmp = s_msg1 + "," + s_msg2;
                }
                else
                {
                    string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                    if (s_msg1.Length >= 20)
                    {
                        s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した";
                    }
                    UDB.wkArea.wkAreaStr[0] = "@" + s_msg1 + ",しかし効果は無い……";
                    return;
                }
            }

            //ステータス上昇系
            if (mActID == 58 || mActID == 60 || mActID == 62 || mActID == 64 || mActID == 66 || mActID == 68 ||
                mActID == 111 || mActID == 114 || mActID == 117 || mActID == 126 ||
                mActID == 157 || mActID == 158 || mActID == 160 || mActID == 182)
            {
                // Line buffs. The formulas match the single-target ones, plus 126 (MnJtyIJ), 157
                // and 158 (mSpp with mhYam or mhDai), 160, and 182, which has no amount.
                short _okCnt = 0;
                for (short mLoopx = 0; mLoopx < 10; mLoopx++)
                {
                    short __taiSW = (short)((_taiSW * 10) + mLoopx);

                    // _pow and _st are reset for each slot, and the amount is rolled per slot.
                    short _pow = 0;
                    string _st = string.Empty;

                    if (Btl.MnNowHP[__taiSW] <= 0) { continue; }
                    if (Btl.MnJty07[__taiSW] >= 1) { continue; }

                    if (mActID == 58)
                    {
                        _pow = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                        _st = "筋力";
                    }
                    if (mActID == 60)
                    {
                        _pow = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                        _st = "器用さ";
                    }
                    if (mActID == 62)
                    {
                        _pow = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                        _st = "素早さ";
                    }
                    if (mActID == 64)
                    {
                        _pow = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                        _st = "耐久力";
                    }
                    if (mActID == 66)
                    {
                        _pow = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                        _st = "知力";
                    }
                    if (mActID == 68)
                    {
                        _pow = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                        _st = "魔力";
                    }
                    if (mActID == 111)
                    {
                        _pow = (short)((mInt / 9) + (mFai / 8) + (mhSei / 10) + CRan.CreDice(1, 6) - 2);
                        _st = "回避値";
                    }
                    if (mActID == 114)
                    {
                        _pow = (short)((mInt / 9) + (mFai / 8) + (mhSei / 10) + CRan.CreDice(1, 6) - 2);
                        _st = "防護値";
                    }
                    if (mActID == 117)
                    {
                        _pow = (short)((mInt / 8) + (mFai / 6) + (mhSei / 10) + CRan.CreDice(1, 6) - 2);
                        _st = "信仰心";
                    }
                    if (mActID == 126)
                    {
                        _pow = (short)((mInt / 9) + (mFai / 8) + (mhSei / 10) + CRan.CreDice(1, 6) - 2);
                        _st = "状態異常回避値";
                    }
                    if (mActID == 157)
                    {
                        _pow = (short)((mInt / 9) + (mSpp / 8) + (mhYam / 10) + CRan.CreDice(1, 6) - 2);
                        _st = "回避値";
                    }
                    if (mActID == 158)
                    {
                        _pow = (short)((mInt / 9) + (mSpp / 8) + (mhDai / 10) + CRan.CreDice(1, 6) - 2);
                        _st = "防護値";
                    }
                    if (mActID == 160)
                    {
                        _pow = (short)((mInt / 8) + (mSpp / 4) + CRan.CreDice(1, 6) - 2);
                        _st = "精霊力";
                    }

                    // Any slot that passes the two skip tests counts as affected, including for
                    // action 182.
                    _okCnt++;
                    if (mActID == 58) { Btl.MnPowMv[__taiSW] = (short)(Btl.MnPowMv[__taiSW] + _pow); }
                    if (mActID == 60) { Btl.MnDexMv[__taiSW] = (short)(Btl.MnDexMv[__taiSW] + _pow); }
                    if (mActID == 62) { Btl.MnQuiMv[__taiSW] = (short)(Btl.MnQuiMv[__taiSW] + _pow); }
                    if (mActID == 64) { Btl.MnDurMv[__taiSW] = (short)(Btl.MnDurMv[__taiSW] + _pow); }
                    if (mActID == 66) { Btl.MnIntMv[__taiSW] = (short)(Btl.MnIntMv[__taiSW] + _pow); }
                    if (mActID == 68) { Btl.MnMapMv[__taiSW] = (short)(Btl.MnMapMv[__taiSW] + _pow); }
                    if (mActID == 111) { Btl.MnKaihi[__taiSW] = (short)(Btl.MnKaihi[__taiSW] + _pow); }
                    if (mActID == 117) { Btl.MnFaiMv[__taiSW] = (short)(Btl.MnFaiMv[__taiSW] + _pow); }
                    if (mActID == 126) { Btl.MnJtyIJ[__taiSW] = (short)(Btl.MnJtyIJ[__taiSW] + _pow); }
                    if (mActID == 114) { Btl.MnBougo[__taiSW] = (short)(Btl.MnBougo[__taiSW] + _pow); }
                    if (mActID == 157) { Btl.MnKaihi[__taiSW] = (short)(Btl.MnKaihi[__taiSW] + _pow); }
                    if (mActID == 158) { Btl.MnBougo[__taiSW] = (short)(Btl.MnBougo[__taiSW] + _pow); }
                    if (mActID == 160) { Btl.MnSppMv[__taiSW] = (short)(Btl.MnSppMv[__taiSW] + _pow); }
                    // Action 182 sets MnCRate to 1 instead of adding an amount; its message uses a
                    // fixed sentence below.
                    if (mActID == 182) { Btl.MnCRate[__taiSW] = 1; }

                    // The 999 caps here cover eleven arrays, including MnJtyIJ, and run for every
                    // affected slot whatever the action.
                    if (Btl.MnPowMv[__taiSW] >= 999) { Btl.MnPowMv[__taiSW] = 999; }
                    if (Btl.MnDexMv[__taiSW] >= 999) { Btl.MnDexMv[__taiSW] = 999; }
                    if (Btl.MnQuiMv[__taiSW] >= 999) { Btl.MnQuiMv[__taiSW] = 999; }
                    if (Btl.MnDurMv[__taiSW] >= 999) { Btl.MnDurMv[__taiSW] = 999; }
                    if (Btl.MnIntMv[__taiSW] >= 999) { Btl.MnIntMv[__taiSW] = 999; }
                    if (Btl.MnMapMv[__taiSW] >= 999) { Btl.MnMapMv[__taiSW] = 999; }
                    if (Btl.MnFaiMv[__taiSW] >= 999) { Btl.MnFaiMv[__taiSW] = 999; }
                    if (Btl.MnSppMv[__taiSW] >= 999) { Btl.MnSppMv[__taiSW] = 999; }
                    if (Btl.MnKaihi[__taiSW] >= 999) { Btl.MnKaihi[__taiSW] = 999; }
                    if (Btl.MnBougo[__taiSW] >= 999) { Btl.MnBougo[__taiSW] = 999; }
                    if (Btl.MnJtyIJ[__taiSW] >= 999) { Btl.MnJtyIJ[__taiSW] = 999; }

                    // Each affected slot gets its own underscore-separated entry, with the stat
                    // label and the amount rolled for that slot.
                    if (mActID != 182)
                    {
                        string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                        string s_msg2 = _mNm + "は" + _st + "が" + _pow + "上昇！";

                        if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                        if (s_msg2.Length >= 20) { s_msg2 = _mNm + "は" + "," + _st + "が" + _pow + "上昇！"; }
                        if (s_tmp != string.Empty) { s_tmp += "_"; }
                        s_tmp = s_tmp + s_msg1 + "," + s_msg2;
                    }
                    else
                    {
                        string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                        string s_msg2 = _mNm + "は相手の隙が見えるようになった";

                        if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                        if (s_msg2.Length >= 20) { s_msg2 = _mNm + "は" + "," + "相手の隙が見えるようになった"; }
                        if (s_tmp != string.Empty) { s_tmp += "_"; }
                        s_tmp = s_tmp + s_msg1 + "," + s_msg2;
                    }

                }
                if (_okCnt <= 0)
                {
                    string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                    if (s_msg1.Length >= 20)
                    {
                        s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した";
                    }
                    UDB.wkArea.wkAreaStr[0] = "@" + s_msg1 + ",しかし効果は無い……";
                    return;
                }
            }

            //障壁系
            if (mActID == 70 || mActID == 118 || mActID == 119 || mActID == 120 || mActID == 121 || mActID == 122 || mActID == 123 || mActID == 124 || mActID == 125 || mActID == 168 || mActID == 169 || mActID == 170 || mActID == 171 || mActID == 172)
            {
                // Barrier spells. s_mz holds the label for the single message written for the
                // line.
                string s_mz = string.Empty;

                short _okCnt = 0;
                for (short mLoopx = 0; mLoopx < 10; mLoopx++)
                {
                    short __taiSW = (short)((_taiSW * 10) + mLoopx);

                    short _pow = 0;

                    if (Btl.MnNowHP[__taiSW] <= 0) { continue; }
                    if (Btl.MnJty07[__taiSW] >= 1) { continue; }

                    // Slots are counted before the formulas, so every living slot without MnJty07
                    // counts as affected.
                    _okCnt++;
                    if (mActID == 70)
                    {
                        // Barrier strength: for action 70, mMap 40 and mhman 16 give 5 + 2 plus
                        // the CreDice(1, 6) result. The status barriers use mFai and mhSei with
                        // larger divisors for stronger statuses.
                        _pow = (short)((mMap / 8) + (mhman / 8) + CRan.CreDice(1, 6));
                        s_mz = "マナ";
                    }
                    if (mActID == 118)
                    {
                        _pow = (short)((mFai / 8) + (mhSei / 8) + CRan.CreDice(1, 6));
                        s_mz = "沈黙";
                    }
                    if (mActID == 119)
                    {
                        _pow = (short)((mFai / 9) + (mhSei / 9) + CRan.CreDice(1, 6));
                        s_mz = "昏睡";
                    }
                    if (mActID == 120)
                    {
                        _pow = (short)((mFai / 8) + (mhSei / 8) + CRan.CreDice(1, 6));
                        s_mz = "恐怖";
                    }
                    if (mActID == 121)
                    {
                        _pow = (short)((mFai / 8) + (mhSei / 8) + CRan.CreDice(1, 6));
                        s_mz = "猛毒";
                    }
                    if (mActID == 122)
                    {
                        _pow = (short)((mFai / 9) + (mhSei / 9) + CRan.CreDice(1, 6));
                        s_mz = "麻痺";
                    }
                    if (mActID == 123)
                    {
                        _pow = (short)((mFai / 10) + (mhSei / 10) + CRan.CreDice(1, 6));
                        s_mz = "石化";
                    }
                    if (mActID == 124)
                    {
                        _pow = (short)((mFai / 12) + (mhSei / 12) + CRan.CreDice(1, 6));
                        s_mz = "即死";
                    }
                    if (mActID == 125)
                    {
                        _pow = (short)((mFai / 16) + (mhSei / 16) + CRan.CreDice(1, 6));
                        s_mz = "全ての状態異常";
                    }
                    if (mActID == 168)
                    {
                        _pow = (short)((mSpp / 8) + (mhHon / 8) + CRan.CreDice(1, 6));
                        s_mz = "炎";
                    }
                    if (mActID == 169)
                    {
                        _pow = (short)((mSpp / 8) + (mhKor / 8) + CRan.CreDice(1, 6));
                        s_mz = "氷";
                    }
                    if (mActID == 170)
                    {
                        _pow = (short)((mSpp / 8) + (mhKaz / 8) + CRan.CreDice(1, 6));
                        s_mz = "風";
                    }
                    if (mActID == 171)
                    {
                        _pow = (short)((mSpp / 8) + (mhDen / 8) + CRan.CreDice(1, 6));
                        s_mz = "雷";
                    }
                    if (mActID == 172)
                    {
                        _pow = (short)((mSpp / 8) + (mhDai / 8) + CRan.CreDice(1, 6));
                        s_mz = "地";
                    }

                    // Barrier values are assigned, not added. A new cast replaces the previous
                    // strength on that slot, whether it is higher or lower.
                    if (mActID == 70) { Btl.MnZ01Bre[__taiSW] = _pow; }
                    if (mActID == 118) { Btl.MnZ11Bre[__taiSW] = _pow; }
                    if (mActID == 119) { Btl.MnZ12Bre[__taiSW] = _pow; }
                    if (mActID == 120) { Btl.MnZ13Bre[__taiSW] = _pow; }
                    if (mActID == 121) { Btl.MnZ14Bre[__taiSW] = _pow; }
                    if (mActID == 122) { Btl.MnZ15Bre[__taiSW] = _pow; }
                    if (mActID == 123) { Btl.MnZ16Bre[__taiSW] = _pow; }
                    if (mActID == 124) { Btl.MnZ17Bre[__taiSW] = _pow; }
                    // Action 125 writes the same strength to all seven status barriers, MnZ11Bre
                    // through MnZ17Bre.
                    if (mActID == 125)
                    {
                        Btl.MnZ11Bre[__taiSW] = _pow;
                        Btl.MnZ12Bre[__taiSW] = _pow;
                        Btl.MnZ13Bre[__taiSW] = _pow;
                        Btl.MnZ14Bre[__taiSW] = _pow;
                        Btl.MnZ15Bre[__taiSW] = _pow;
                        Btl.MnZ16Bre[__taiSW] = _pow;
                        Btl.MnZ17Bre[__taiSW] = _pow;
                    }
                    if (mActID == 168) { Btl.MnZ02Bre[__taiSW] = _pow; }
                    if (mActID == 169) { Btl.MnZ03Bre[__taiSW] = _pow; }
                    if (mActID == 170) { Btl.MnZ04Bre[__taiSW] = _pow; }
                    if (mActID == 171) { Btl.MnZ05Bre[__taiSW] = _pow; }
                    if (mActID == 172) { Btl.MnZ06Bre[__taiSW] = _pow; }
                }
                if (_okCnt <= 0)
                {
                    string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                    if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                    UDB.wkArea.wkAreaStr[0] = "@" + s_msg1 + ",しかし効果は無い……";
                    return;
                }

                // One sentence for the whole line, naming the line's monster and the barrier
                // label.
                string s_msg1a = MnsNm + "は" + mActNm + "を使用した";
                string s_msg2a = _mNm + "は" + s_mz + "に対する障壁を展開！";

                if (s_msg1a.Length >= 20) { s_msg1a = MnsNm + "は" + "," + mActNm + "を使用した"; }
                if (s_msg2a.Length >= 20) { s_msg2a = _mNm + "は" + "," + s_mz + "に対する障壁を展開！"; }
                s_tmp = s_msg1a + "," + s_msg2a;
            }

            //付与系
            if (mActID == 69 || mActID == 109 || mActID == 112 || mActID == 115 || (mActID >= 162 && mActID <= 167))
            {
                // Enchantments. Actions 112 and 115 write MnJad14 or MnJad15; the others write one
                // weapon entry among MnJad06–MnJad13.
                string s_mz = string.Empty;

                short _okCnt = 0;
                for (short mLoopx = 0; mLoopx < 10; mLoopx++)
                {
                    short __taiSW = (short)((_taiSW * 10) + mLoopx);

                    short _pow = 0;

                    if (Btl.MnNowHP[__taiSW] <= 0) { continue; }
                    if (Btl.MnJty07[__taiSW] >= 1) { continue; }

                    _okCnt++;
                    if (mActID == 69)
                    {
                        _pow = (short)((mInt / 10) + (mMap / 8) + (mhman / 10) + CRan.CreDice(1, 6));
                        s_mz = "魔力";
                    }
                    if (mActID == 109)
                    {
                        _pow = (short)((mInt / 10) + (mFai / 8) + (mhSei / 10) + CRan.CreDice(1, 6));
                        s_mz = "光の力";
                    }
                    if (mActID == 112)
                    {
                        _pow = (short)((mInt / 12) + (mFai / 8) + (mhSei / 10) + CRan.CreDice(1, 6) - 2);
                        s_mz = "神の盾";
                    }
                    if (mActID == 115)
                    {
                        _pow = (short)((mInt / 12) + (mFai / 8) + (mhSei / 10) + CRan.CreDice(1, 6) - 2);
                        s_mz = "神の鎧";
                    }
                    if (mActID == 162)
                    {
                        _pow = (short)((mInt / 10) + (mSpp / 8) + (mhHon / 10) + CRan.CreDice(1, 6));
                        s_mz = "炎の力";
                    }
                    if (mActID == 163)
                    {
                        _pow = (short)((mInt / 10) + (mSpp / 8) + (mhKor / 10) + CRan.CreDice(1, 6));
                        s_mz = "氷の力";
                    }
                    if (mActID == 164)
                    {
                        _pow = (short)((mInt / 10) + (mSpp / 8) + (mhKaz / 10) + CRan.CreDice(1, 6));
                        s_mz = "風の力";
                    }
                    if (mActID == 165)
                    {
                        _pow = (short)((mInt / 10) + (mSpp / 8) + (mhDen / 10) + CRan.CreDice(1, 6));
                        s_mz = "雷の力";
                    }
                    if (mActID == 166)
                    {
                        _pow = (short)((mInt / 10) + (mSpp / 8) + (mhDai / 10) + CRan.CreDice(1, 6));
                        s_mz = "地の力";
                    }
                    if (mActID == 167)
                    {
                        _pow = (short)((mInt / 10) + (mSpp / 8) + (mhYam / 10) + CRan.CreDice(1, 6));
                        s_mz = "闇の力";
                    }

                    // For weapon enchantments, all eight entries MnJad06–MnJad13 are cleared
                    // first, so a slot keeps only the latest one. Actions 112 and 115 leave these
                    // entries, and each other's entry, untouched.
                    if (mActID != 112 && mActID != 115)
                    {
                        Btl.MnJad06[__taiSW] = 0;
                        Btl.MnJad07[__taiSW] = 0;
                        Btl.MnJad08[__taiSW] = 0;
                        Btl.MnJad09[__taiSW] = 0;
                        Btl.MnJad10[__taiSW] = 0;
                        Btl.MnJad11[__taiSW] = 0;
                        Btl.MnJad12[__taiSW] = 0;
                        Btl.MnJad13[__taiSW] = 0;
                        if (mActID == 69) { Btl.MnJad06[__taiSW] = _pow; }
                        if (mActID == 109) { Btl.MnJad13[__taiSW] = _pow; }
                        if (mActID == 162) { Btl.MnJad07[__taiSW] = _pow; }
                        if (mActID == 163) { Btl.MnJad08[__taiSW] = _pow; }
                        if (mActID == 164) { Btl.MnJad09[__taiSW] = _pow; }
                        if (mActID == 165) { Btl.MnJad10[__taiSW] = _pow; }
                        if (mActID == 166) { Btl.MnJad11[__taiSW] = _pow; }
                        if (mActID == 167) { Btl.MnJad12[__taiSW] = _pow; }
                    }
                    if (mActID == 112 || mActID == 115)
                    {
                        if (mActID == 112) { Btl.MnJad14[__taiSW] = _pow; }
                        if (mActID == 115) { Btl.MnJad15[__taiSW] = _pow; }
                    }

                }
                if (_okCnt <= 0)
                {
                    string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                    if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                    UDB.wkArea.wkAreaStr[0] = "@" + s_msg1 + ",しかし効果は無い……";
                    return;
                }

                // The two message forms differ only in の武器に versus に before the quoted label.
                if (mActID != 112 && mActID != 115)
                {
                    string s_msg1a = MnsNm + "は" + mActNm + "を使用した";
                    string s_msg2a = _mNm + "の武器に「" + s_mz + "」が宿った！";

                    if (s_msg1a.Length >= 20) { s_msg1a = MnsNm + "は" + "," + mActNm + "を使用した"; }
                    if (s_msg2a.Length >= 20) { s_msg2a = _mNm + "の武器に" + "," + "「" + s_mz + "」が宿った！"; }
                    s_tmp = s_msg1a + "," + s_msg2a;
                }
                else
                {
                    string s_msg1a = MnsNm + "は" + mActNm + "を使用した";
                    string s_msg2a = _mNm + "に「" + s_mz + "」が宿った！";

                    if (s_msg1a.Length >= 20) { s_msg1a = MnsNm + "は" + "," + mActNm + "を使用した"; }
                    if (s_msg2a.Length >= 20) { s_msg2a = _mNm + "に" + "," + "「" + s_mz + "」が宿った！"; }
                    s_tmp = s_msg1a + "," + s_msg2a;
                }
            }
        }

        // Target class 4: one party member. MnTaiSW minus 1 gives the party slot, which indexes
        // Btl.PcID and the other per-slot Pc arrays. _pcix is the member's row in CDB01PC.
        if (mTaiKbn == 4) /* 味方単体 */
        {
            short _taiSW = (short)(Btl.MnTaiSW[MnsPos] - 1);
            short _pcID = Btl.PcID[_taiSW];
            short _pcix = (short)Array.IndexOf(CDB.CDB01PC.ID, _pcID);

            // The cast fails with no effect when the slot holds no ID (0 or less), the ID is not
            // in CDB01PC, or the member has 0 HP or less. The HP test runs only after the first
            // test passed, so a row of -1 is never used as an index.
            short _hantei = 1;

            if (_pcID <= 0 || _pcix <= -1) { _hantei = 0; }
            if (_hantei == 1 && CDB.CDB01PC.NowHP[_pcix] <= 0) { _hantei = 0; }

            if (_hantei == 0)
            {
                string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                UDB.wkArea.wkAreaStr[0] = "@" + s_msg1 + ",しかし効果は無い……";
                return;
            }

            //対象キャラ設定
            string _pcNm = CDB.CDB01PC.Name[_pcix];

            //補正設定
            string[] _sec1 = CKansu.ItemHosei(_pcID).Split(new Char[] { ',' });
            // _sec1, from CKansu.ItemHosei, holds item bonuses: indexes 5–9 add to the five
            // casting stats, and 26–33 are the resistance codes read below. _sec2, from
            // CKansu.SzkClsHosei, gives the defender-side divisors at 5, 7, 9 and 11.
            string[] _sec2 = CKansu.SzkClsHosei(_pcID).Split(new Char[] { ',' });

            // The member's own chosen action; 197 halves the damage taken further down.
            short _pcActID = Btl.PcActID[_taiSW];
            //キャラ情報
            short _seikak = CDB.CDB01PC.Seikak[_pcix];
            // Each defence stat is table value plus battle modifier plus item bonus. short.Parse
            // throws if the item field is not a number.
            short _int = (short)(CDB.CDB01PC.Int[_pcix] + Btl.PcIntMv[_taiSW] + short.Parse(_sec1[5]));
            short _map = (short)(CDB.CDB01PC.Map[_pcix] + Btl.PcMapMv[_taiSW] + short.Parse(_sec1[6]));
            short _fai = (short)(CDB.CDB01PC.Fai[_pcix] + Btl.PcFaiMv[_taiSW] + short.Parse(_sec1[7]));
            short _spp = (short)(CDB.CDB01PC.Spp[_pcix] + Btl.PcSppMv[_taiSW] + short.Parse(_sec1[8]));
            short _men = (short)(CDB.CDB01PC.Men[_pcix] + Btl.PcMenMv[_taiSW] + short.Parse(_sec1[9]));

            //キャラ情報　性格補正
            if (_seikak == 1 && GameDays >= 0 && GameDays < 50)
            {
                // Seikak 1 in days 0–49 multiplies _int, _map and _fai by 1.1, and _men by 1.1
                // twice across two blocks. So a _men of 50 becomes 55 and then 60. Spirit (_spp)
                // is not raised in this case.
                _int = (short)(_int * 1.1f);
                _map = (short)(_map * 1.1f);
            }
            if (_seikak == 1 && GameDays >= 0 && GameDays < 50)
            {
                _fai = (short)(_fai * 1.1f);
                _men = (short)(_men * 1.1f);
            }
            if (_seikak == 1 && GameDays >= 0 && GameDays < 50)
            {
                _men = (short)(_men * 1.1f);
            }
            // Seikak 2 or more in days 150–199 multiplies all five stats by 1.1, _men only once.
            // Seikak 0 gets neither adjustment.
            if ((_seikak >= 2 && GameDays >= 150 && GameDays < 200))
            {
                _int = (short)(_int * 1.1f);
                _map = (short)(_map * 1.1f);
            }
            if ((_seikak >= 2 && GameDays >= 150 && GameDays < 200))
            {
                _fai = (short)(_fai * 1.1f);
                _spp = (short)(_spp * 1.1f);
            }
            if ((_seikak >= 2 && GameDays >= 150 && GameDays < 200))
            {
                _men = (short)(_men * 1.1f);
            }

            // Days 51–99 raise the defender's _int by 1.3, the same range in which the caster's
            // mInt is raised.
            if (GameDays >= 51 && GameDays < 100)
            {
                _int = (short)(_int * 1.3f);
            }

            //攻撃魔法系
            if ((mActID >= 41 && mActID <= 43) || (mActID >= 102 && mActID <= 103) || (mActID >= 132 && mActID <= 133) ||
                (mActID >= 137 && mActID <= 138) || (mActID >= 141 && mActID <= 142) || (mActID >= 175 && mActID <= 176) ||
                 mActID == 144 || mActID == 148 || mActID == 151)
            {
                // Single-target attack spells. _mgcHit is the caster's hit value, _mgcKai the
                // member's resistance value and _mgcDmg the damage.
                short _mgcHit = 0;
                short _mgcKai = 0;
                short _mgcDmg = 0;

                // _mgcSeikak outcome codes: 3 is a full hit, 2 is resisted for half damage, 1 is
                // no damage, and -1 means a skill cancelled it. _tymgcSeikak and _tymgcStc record
                // which skill fired.
                short _mgcSeikak = 0;
                short _tymgcSeikak = 0;
                short _tymgcStc = 0;

                // _hsyuzoku is the member's resistance code for the spell's element, read from the
                // item bonus string. Codes 1–4 change resistance and damage below; 0 leaves both
                // as rolled.
                short _hsyuzoku = 0;

                if ((mActID >= 41 && mActID <= 43))
                {
                    // Hit and resistance share one shape: (Int + 3 × element stat) / divisor plus
                    // a roll. For example, mInt 40, mMap 30 and divisor 10 give 13 plus the
                    // CreDiceZoro(2, 10) result. The defender side adds a CreDiceZoro(2, 8) result
                    // instead.
                    _mgcHit = (short)((mInt + (mMap * 3)) / short.Parse(_mSec[4]) + CRan.CreDiceZoro(2, 10));
                    _mgcKai = (short)((_int + (_map * 3)) / short.Parse(_sec2[5]) + CRan.CreDiceZoro(2, 8));
                    _hsyuzoku = short.Parse(_sec1[26]);
                    // A barrier in PcZ01Bre turns any code other than 1 into 4, the largest
                    // reduction apart from code 1.
                    if (_hsyuzoku != 1 && Btl.PcZ01Bre[_taiSW] >= 1)
                    {
                        _hsyuzoku = 4;
                    }
                }

                if ((mActID >= 102 && mActID <= 103))
                {
                    _mgcHit = (short)((mInt + (mFai * 3)) / short.Parse(_mSec[6]) + CRan.CreDiceZoro(2, 10));
                    _mgcKai = (short)((_int + (_fai * 3)) / short.Parse(_sec2[7]) + CRan.CreDiceZoro(2, 8));
                    _hsyuzoku = short.Parse(_sec1[32]);
                    if (_hsyuzoku != 1 && Btl.PcZ07Bre[_taiSW] >= 1)
                    {
                        _hsyuzoku = 4;
                    }
                }

                // This range is 132–151, so the mSpp-based hit and resistance also cover 144, 148
                // and 151. The inner tests then pick the element field and barrier array for each
                // sub-range.
                if ((mActID >= 132 && mActID <= 151))
                {
                    _mgcHit = (short)((mInt + (mSpp * 3)) / short.Parse(_mSec[8]) + CRan.CreDiceZoro(2, 10));
                    _mgcKai = (short)((_int + (_spp * 3)) / short.Parse(_sec2[9]) + CRan.CreDiceZoro(2, 8));

                    if ((mActID >= 132 && mActID <= 133))
                    {
                        _hsyuzoku = short.Parse(_sec1[27]);
                        if (_hsyuzoku != 1 && Btl.PcZ02Bre[_taiSW] >= 1)
                        {
                            _hsyuzoku = 4;
                        }
                    }

                    if ((mActID >= 137 && mActID <= 138))
                    {
                        _hsyuzoku = short.Parse(_sec1[28]);
                        if (_hsyuzoku != 1 && Btl.PcZ03Bre[_taiSW] >= 1)
                        {
                            _hsyuzoku = 4;
                        }
                    }

                    if ((mActID >= 141 && mActID <= 142))
                    {
                        _hsyuzoku = short.Parse(_sec1[29]);
                        if (_hsyuzoku != 1 && Btl.PcZ04Bre[_taiSW] >= 1)
                        {
                            _hsyuzoku = 4;
                        }
                    }

                    if (mActID == 144)
                    {
                        _hsyuzoku = short.Parse(_sec1[30]);
                        if (_hsyuzoku != 1 && Btl.PcZ05Bre[_taiSW] >= 1)
                        {
                            _hsyuzoku = 4;
                        }
                    }

                    if (mActID == 148)
                    {
                        _hsyuzoku = short.Parse(_sec1[31]);
                        if (_hsyuzoku != 1 && Btl.PcZ06Bre[_taiSW] >= 1)
                        {
                            _hsyuzoku = 4;
                        }
                    }

                    // Action 151, and the pair 175–176, read no element code, so neither item
                    // resistance nor barriers affect them.
                    if (mActID == 151)
                    {
                        _hsyuzoku = 0;
                    }
                }

                if ((mActID >= 175 && mActID <= 176))
                {
                    _mgcHit = (short)((mInt + (mMen * 3)) / short.Parse(_mSec[10]) + CRan.CreDiceZoro(2, 10));
                    _mgcKai = (short)((_int + (_men * 3)) / short.Parse(_sec2[11]) + CRan.CreDiceZoro(2, 8));

                    _hsyuzoku = 0;
                }

                //属性耐性
                if (_hsyuzoku == 1)
                {
                    // Code effects on resistance: 1 sets it to 9999, 2 multiplies by 0.8, 3 by 1.2
                    // and 4 by 1.5. With code 4, a resistance of 40 becomes 60.
                    _mgcKai = 9999;
                }
                if (_hsyuzoku == 2)
                {
                    _mgcKai = (short)(_mgcKai * 0.8f);
                }
                if (_hsyuzoku == 3)
                {
                    _mgcKai = (short)(_mgcKai * 1.2f);
                }
                if (_hsyuzoku == 4)
                {
                    _mgcKai = (short)(_mgcKai * 1.5f);
                }
                //ダメージ決定
                if (mActID == 41)
                {
                    // Damage by action. Action 41 with mInt 40, mMap 30 and mhman 20 deals 10 + 7
                    // + 20 + 5 = 42 plus the CreRan(2, 8) result. Higher tiers use larger shares
                    // of the stats and higher constants.
                    _mgcDmg = (short)((mInt / 4) + (mMap / 4) + mhman + CRan.CreRan(2, 8) + 5);
                }
                if (mActID == 42)
                {
                    _mgcDmg = (short)((mInt / 3) + (mMap / 2) + mhman + CRan.CreRan(3, 12) + 10);
                }
                if (mActID == 43)
                {
                    _mgcDmg = (short)((mInt / 2) + (mMap) + mhman + CRan.CreRan(5, 20) + 20);
                }
                if (mActID == 102) { _mgcDmg = (short)((mInt / 4) + (mSpp / 4) + mhHon + CRan.CreRan(2, 8) + 5); }
                if (mActID == 103) { _mgcDmg = (short)((mInt / 3) + (mSpp / 2) + mhHon + CRan.CreRan(3, 12) + 10); }
                if (mActID == 102) { _mgcDmg = (short)((mInt / 4) + (mFai / 4) + mhSei + CRan.CreRan(2, 8) + 5); }
                if (mActID == 103) { _mgcDmg = (short)((mInt / 3) + (mFai / 2) + mhSei + CRan.CreRan(3, 12) + 10); }
                if (mActID == 132) { _mgcDmg = (short)((mInt / 4) + (mSpp / 4) + mhHon + CRan.CreRan(2, 8) + 5); }
                if (mActID == 133) { _mgcDmg = (short)((mInt / 3) + (mSpp / 2) + mhHon + CRan.CreRan(3, 12) + 10); }
                if (mActID == 137) { _mgcDmg = (short)((mInt / 4) + (mSpp / 4) + mhKor + CRan.CreRan(2, 8) + 5); }
                if (mActID == 138) { _mgcDmg = (short)((mInt / 3) + (mSpp / 2) + mhKor + CRan.CreRan(3, 12) + 10); }
                if (mActID == 141) { _mgcDmg = (short)((mInt / 4) + (mSpp / 4) + mhKaz + CRan.CreRan(2, 8) + 5); }
                if (mActID == 142) { _mgcDmg = (short)((mInt / 3) + (mSpp / 2) + mhKaz + CRan.CreRan(4, 16) + 20); }
                if (mActID == 144) { _mgcDmg = (short)((mInt / 4) + (mSpp / 3) + mhDen + CRan.CreRan(2, 8) + 5); }
                if (mActID == 148) { _mgcDmg = (short)((mInt / 4) + (mSpp / 4) + mhDai + CRan.CreRan(2, 8) + 10); }
                if (mActID == 151) { _mgcDmg = (short)((mInt / 2) + (mSpp / 2) + CRan.CreRan(5, 20) + 40); }
                if (mActID == 175) { _mgcDmg = (short)((mInt / 3) + (mMen / 3) + CRan.CreRan(2, 8) + 5); }
                if (mActID == 176) { _mgcDmg = (short)((mInt / 2) + (mMen / 2) + CRan.CreRan(3, 12) + 20); }

                //属性によるダメージ補正
                if (_hsyuzoku == 2)
                {
                    // Damage moves opposite to resistance: code 2 ×1.2, 3 ×0.8, 4 ×0.4, truncated.
                    // Code 1 leaves the damage unchanged and relies on the 9999 resistance
                    // instead.
                    _mgcDmg = (short)((_mgcDmg) * 1.2f);
                }
                if (_hsyuzoku == 3)
                {
                    _mgcDmg = (short)((_mgcDmg) * 0.8f);
                }
                if (_hsyuzoku == 4)
                {
                    _mgcDmg = (short)((_mgcDmg) * 0.4f);
                }

                //命中
                if (_mgcSeikak == 0 && _mgcHit >= _mgcKai) { _mgcSeikak = 3; }
                // Order matters. The full-hit test runs first, then the 30-point margin, then the
                // half-damage case, each only while the code is still 0. Hit 50 against resistance
                // 90 is below 60, giving code 1 and no damage; hit 70 against 90 gives code 2 and
                // half damage.
                if (_mgcSeikak == 0 && _mgcHit < (_mgcKai - 30)) { _mgcSeikak = 1; _mgcDmg = 0; }
                if (_mgcSeikak == 0 && _mgcHit < _mgcKai) { _mgcSeikak = 2; _mgcDmg = (short)(_mgcDmg / 2); }

                //マナ結界スキル チェック
                if (_mgcSeikak >= 2)
                {
                    // Only landed casts (code 2 or 3) with at least 1 damage can be cancelled.
                    // Each skill check compares CreRan(1, 100) with 5, and the 闇潜み check below
                    // runs only if this one did not fire.
                    if (_mgcDmg >= 1 && CKansu2.SkillCheckPC(_pcID, 8, 2) == 1)
                    {
                        short _probi = 5;
                        short _rnd = CRan.CreRan(1, 100);
                        if (_probi >= _rnd)
                        {
                            _tymgcSeikak = 1; _mgcSeikak = -1; _mgcDmg = 0;
                        }
                    }
                }

                //闇潜みスキル チェック
                if (_mgcSeikak >= 2)
                {
                    if (_mgcDmg >= 1 && _tymgcSeikak == 0 && CKansu2.SkillCheckPC(_pcID, 9, 1) == 1)
                    {
                        short _probi = 5;
                        short _rnd = CRan.CreRan(1, 100);
                        if (_probi >= _rnd)
                        {
                            _tymgcStc = 1; _mgcSeikak = -1; _mgcDmg = 0;
                        }
                    }
                }

                // Members whose own action is 197 take half damage, applied after the skill
                // checks.
                if (_pcActID == 197)
                {
                    _mgcDmg = (short)(_mgcDmg * 0.5f);
                }

                // Unlike the party branches, this branch subtracts from CDB01PC.NowHP directly.
                CDB.CDB01PC.NowHP[_pcix] = (short)(CDB.CDB01PC.NowHP[_pcix] - _mgcDmg);

                //死亡判定
                short _dSW2 = 0;
                short _huKon = 0;

                // At 0 HP or less, a member with skill (14, 3) rolls against 10 to stay at 1 HP.
                // Otherwise HP becomes 0, Jty07 is set and CKansu2.DeathPenalty runs with the
                // slot's luck modifier.
                if (CDB.CDB01PC.NowHP[_pcix] <= 0)
                {
                    short _probi2 = 10;
                    short _rnd2 = CRan.CreRan(1, 100);
                    if (CKansu2.SkillCheckPC(_pcID, 14, 3) == 1 && _probi2 >= _rnd2)
                    {
                        CDB.CDB01PC.NowHP[_pcix] = 1;
                        _huKon = 1;
                    }
                    else
                    {
                        CDB.CDB01PC.NowHP[_pcix] = 0;
                        CDB.CDB01PC.Jty07[_pcix] = 1;
                        CKansu2.DeathPenalty(_pcID, Btl.PcLucMv[_taiSW]);
                        _dSW2 = 1;
                    }
                }

                // Message segments, in order: the cast sentence; a code 1 or 2 sentence; the
                // damage sentence for codes 2 and 3 with the same 20-character split; a $ skill
                // banner where a skill fired; and finally the falling or standing-firm sentence.
                string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                string s_msg2 = string.Empty;
                string s_msg;

                if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                if (_mgcSeikak == 1) { s_msg2 = _pcNm + "は魔法を邪魔した,"; }
                if (_mgcSeikak == 2) { s_msg2 = _pcNm + "は魔法に抵抗した,"; }
                if (_mgcSeikak >= 2)
                {
                    short _len = (short)(_pcNm + "は" + _mgcDmg + "のダメージ！").Length;
                    if (_len < 20)
                    {
                        s_msg2 = s_msg2 + _pcNm + "は" + _mgcDmg + "のダメージ！";
                    }
                    if (_len >= 20)
                    {
                        s_msg2 = s_msg2 + _pcNm + "は" + "," + _mgcDmg + "のダメージ！";
                    }
                    if (_huKon == 1) { s_msg2 = "$スキル[不屈の魂]発生," + s_msg2; }
                }
                // For a cancelled cast, the skill banner replaces the whole result segment, and no
                // damage sentence is written.
                if (_mgcSeikak == -1)
                {
                    if (_tymgcSeikak == 1) { s_msg2 = "$スキル[マナ結界]発生," + _pcNm + "は魔法を消し去った,"; }
                    if (_tymgcStc == 1) { s_msg2 = "$スキル[闇潜み]発生," + _pcNm + "は魔法から逃れた,"; }
                }
                if (_dSW2 == 1)
                {
                    s_msg = s_msg1 + "," + s_msg2 + "," + _pcNm + "は倒れた。";
                }
                else
                {
                    s_msg = s_msg1 + "," + s_msg2;
                }
                if (_huKon == 1) { s_msg = s_msg + "," + _pcNm + "は踏み止まった"; }
                s_tmp = s_msg;
            }
        }

        // Target class 5 covers the party-wide attack, status and debuff spells. Apart from 180
        // setting PcCRate, results are computed into local arrays and packed into
        // UDB.Matagi.ItemString instead of being written into CDB01PC.
        if (mTaiKbn == 5) /* 味方全体 */
        {
            // Whole party. _ptIx is the party row found from SW[3], and slots PC01..PC06 give
            // member IDs, where 0 or less means empty.
            string[] _sec1 = new string[53];
            // _sec1 and _sec2 are reused for each member in turn, so they only ever hold the
            // latest member's bonus strings.
            string[] _sec2 = new string[14];
            short[] _umID = { 0, 0, 0, 0, 0, 0 };
            short[] _pcix = { 0, 0, 0, 0, 0, 0 };
            short[] _vDur = { 0, 0, 0, 0, 0, 0 };
            short[] _vVit = { 0, 0, 0, 0, 0, 0 };
            short[] _vInt = { 0, 0, 0, 0, 0, 0 };
            short[] _vMap = { 0, 0, 0, 0, 0, 0 };
            short[] _vFai = { 0, 0, 0, 0, 0, 0 };
            short[] _vSpp = { 0, 0, 0, 0, 0, 0 };
            short[] _vMen = { 0, 0, 0, 0, 0, 0 };
            short[] _motHP = { 0, 0, 0, 0, 0, 0 };
            // _msgID stays -1 for slots that get no message and takes the member's ID when one is
            // written. It is packed into ItemString[6].
            short[] _msgID = { -1, -1, -1, -1, -1, -1 };

            //補正設定
            for (short mLoopx = 0; mLoopx < 6; mLoopx++)
            {
                if (mLoopx == 0) { _umID[mLoopx] = CDB.CDB05Syozoku.PC01[_ptIx]; }
                if (mLoopx == 1) { _umID[mLoopx] = CDB.CDB05Syozoku.PC02[_ptIx]; }
                if (mLoopx == 2) { _umID[mLoopx] = CDB.CDB05Syozoku.PC03[_ptIx]; }
                if (mLoopx == 3) { _umID[mLoopx] = CDB.CDB05Syozoku.PC04[_ptIx]; }
                if (mLoopx == 4) { _umID[mLoopx] = CDB.CDB05Syozoku.PC05[_ptIx]; }
                if (mLoopx == 5) { _umID[mLoopx] = CDB.CDB05Syozoku.PC06[_ptIx]; }
                // _pcix is looked up before the empty-slot test. Later loops skip slots by _umID,
                // so an empty slot's lookup result is not used there.
                _pcix[mLoopx] = (short)Array.IndexOf(CDB.CDB01PC.ID, _umID[mLoopx]);
                if (_umID[mLoopx] <= 0) { continue; }
                if (_pcix[mLoopx] <= -1) { continue; }

                _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });

                // Durability and vitality (item fields 3 and 4) are built here as well; the status
                // spells add them to form their endurance threshold.
                _vDur[mLoopx] = (short)(CDB.CDB01PC.Dur[_pcix[mLoopx]] + Btl.PcDurMv[mLoopx] + short.Parse(_sec1[3]));
                _vVit[mLoopx] = (short)(CDB.CDB01PC.Vit[_pcix[mLoopx]] + Btl.PcVitMv[mLoopx] + short.Parse(_sec1[4]));
                _vInt[mLoopx] = (short)(CDB.CDB01PC.Int[_pcix[mLoopx]] + Btl.PcIntMv[mLoopx] + short.Parse(_sec1[5]));
                _vMap[mLoopx] = (short)(CDB.CDB01PC.Map[_pcix[mLoopx]] + Btl.PcMapMv[mLoopx] + short.Parse(_sec1[6]));
                _vFai[mLoopx] = (short)(CDB.CDB01PC.Fai[_pcix[mLoopx]] + Btl.PcFaiMv[mLoopx] + short.Parse(_sec1[7]));
                _vSpp[mLoopx] = (short)(CDB.CDB01PC.Spp[_pcix[mLoopx]] + Btl.PcSppMv[mLoopx] + short.Parse(_sec1[8]));
                _vMen[mLoopx] = (short)(CDB.CDB01PC.Men[_pcix[mLoopx]] + Btl.PcMenMv[mLoopx] + short.Parse(_sec1[9]));
                // _motHP keeps each member's HP before the spell; attack spells report it as
                // MotHP.
                _motHP[mLoopx] = CDB.CDB01PC.NowHP[_pcix[mLoopx]];

                //キャラ情報　性格補正
                if (CDB.CDB01PC.Seikak[_pcix[mLoopx]] == 1 && GameDays >= 0 && GameDays < 50)
                {
                    // Seikak 1 in days 0–49 scales durability, vitality, Int, Map and Fai by 1.1,
                    // and Men twice. Seikak 2 or more in days 150–199 scales all seven by 1.1
                    // once.
                    _vDur[mLoopx] = (short)(_vDur[mLoopx] * 1.1f);
                    _vVit[mLoopx] = (short)(_vVit[mLoopx] * 1.1f);
                }
                if (CDB.CDB01PC.Seikak[_pcix[mLoopx]] == 1 && GameDays >= 0 && GameDays < 50)
                {
                    _vInt[mLoopx] = (short)(_vInt[mLoopx] * 1.1f);
                    _vMap[mLoopx] = (short)(_vMap[mLoopx] * 1.1f);
                }
                if (CDB.CDB01PC.Seikak[_pcix[mLoopx]] == 1 && GameDays >= 0 && GameDays < 50)
                {
                    _vFai[mLoopx] = (short)(_vFai[mLoopx] * 1.1f);
                    _vMen[mLoopx] = (short)(_vMen[mLoopx] * 1.1f);
                }
                if (CDB.CDB01PC.Seikak[_pcix[mLoopx]] == 1 && GameDays >= 0 && GameDays < 50)
                {
                    _vMen[mLoopx] = (short)(_vMen[mLoopx] * 1.1f);
                }

                if ((CDB.CDB01PC.Seikak[_pcix[mLoopx]] >= 2 && GameDays >= 150 && GameDays < 200))
                {
                    _vDur[mLoopx] = (short)(_vDur[mLoopx] * 1.1f);
                    _vVit[mLoopx] = (short)(_vVit[mLoopx] * 1.1f);
                }
                if ((CDB.CDB01PC.Seikak[_pcix[mLoopx]] >= 2 && GameDays >= 150 && GameDays < 200))
                {
                    _vInt[mLoopx] = (short)(_vInt[mLoopx] * 1.1f);
                    _vMap[mLoopx] = (short)(_vMap[mLoopx] * 1.1f);
                }
                if ((CDB.CDB01PC.Seikak[_pcix[mLoopx]] >= 2 && GameDays >= 150 && GameDays < 200))
                {
                    _vFai[mLoopx] = (short)(_vFai[mLoopx] * 1.1f);
                    _vSpp[mLoopx] = (short)(_vSpp[mLoopx] * 1.1f);
                }
                if ((CDB.CDB01PC.Seikak[_pcix[mLoopx]] >= 2 && GameDays >= 150 && GameDays < 200))
                {
                    _vMen[mLoopx] = (short)(_vMen[mLoopx] * 1.1f);
                }

                // Days 51–99 add ×1.3 to each member's Int, mirroring the caster's boost.
                if (GameDays >= 51 && GameDays < 100)
                {
                    _vInt[mLoopx] = (short)(_vInt[mLoopx] * 1.3f);
                }
            }

            //攻撃魔法系
            if ((mActID >= 44 && mActID <= 46) || (mActID >= 104 && mActID <= 105) || (mActID >= 134 && mActID <= 136) ||
                (mActID >= 139 && mActID <= 140) || (mActID >= 143 && mActID <= 143) || (mActID >= 145 && mActID <= 147) ||
                (mActID >= 149 && mActID <= 150) || (mActID >= 177 && mActID <= 179) || mActID == 156)
            {
                // Party attack spells. One caster hit roll is shared by all members, while
                // resistance, damage and outcome are worked out per member.
                short _mgcHit = 0;
                short[] _mgcKai = { 0, 0, 0, 0, 0, 0 };
                short[] _vSeikak = { 0, 0, 0, 0, 0, 0 };
                short[] _mgcDmg = { 0, 0, 0, 0, 0, 0 };
                short[] _mgcSeikak = { 0, 0, 0, 0, 0, 0 };
                short[] _dSW2 = { 0, 0, 0, 0, 0, 0 };
                short[] _resHP = { 0, 0, 0, 0, 0, 0 };
                short[] _resMP = { 0, 0, 0, 0, 0, 0 };
                short[] _tymgcStc = { 0, 0, 0, 0, 0, 0 };
                short[] _fuKon = { 0, 0, 0, 0, 0, 0 };

                // Before anything is rolled, each member with skill (8, 2) gets a 5-in-100 check.
                // The first success cancels the spell for the whole party and returns with no HP
                // change, although the MP is already spent.
                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    if (_umID[mLoopx] <= 0) { continue; }
                    //マナ結界スキル チェック
                    if (CKansu2.SkillCheckPC(_umID[mLoopx], 8, 2) == 1)
                    {
                        short _probi = 5;
                        short _rnd = CRan.CreRan(1, 100);
                        if (_probi >= _rnd)
                        {
                            string s_msgB1 = MnsNm + "は" + mActNm + "を使用した";
                            string s_msgB2 = "$スキル[マナ結界]発生," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法を消し去った,";
                            if (s_msgB1.Length >= 20)
                            {
                                s_msgB1 = MnsNm + "は" + "," + mActNm + "を使用した";
                            }
                            UDB.wkArea.wkAreaStr[0] = "@" + s_msgB1 + "," + s_msgB2;
                            return;
                        }
                    }
                }

                if ((mActID >= 44 && mActID <= 46))
                {
                    // The caster's hit value is rolled once here and later compared against each
                    // member's own resistance.
                    _mgcHit = (short)((mInt + (mMap * 3)) / short.Parse(_mSec[4]) + CRan.CreDiceZoro(2, 10));
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        // Both bonus strings are fetched again for each member, because _sec1 and
                        // _sec2 are shared variables.
                        _sec2 = CKansu.SzkClsHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _mgcKai[mLoopx] = (short)((_vInt[mLoopx] + (_vMap[mLoopx] * 3)) / short.Parse(_sec2[5]) + CRan.CreDiceZoro(2, 8));
                        _vSeikak[mLoopx] = short.Parse(_sec1[26]);
                        if (_vSeikak[mLoopx] != 1 && Btl.PcZ01Bre[mLoopx] >= 1)
                        {
                            _vSeikak[mLoopx] = 4;
                        }
                    }
                }
                if ((mActID >= 104 && mActID <= 105))
                {
                    _mgcHit = (short)((mInt + (mFai * 3)) / short.Parse(_mSec[6]) + CRan.CreDiceZoro(2, 10));
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec2 = CKansu.SzkClsHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _mgcKai[mLoopx] = (short)((_vInt[mLoopx] + (_vFai[mLoopx] * 3)) / short.Parse(_sec2[7]) + CRan.CreDiceZoro(2, 8));
                        _vSeikak[mLoopx] = short.Parse(_sec1[32]);
                        if (_vSeikak[mLoopx] != 1 && Btl.PcZ07Bre[mLoopx] >= 1)
                        {
                            _vSeikak[mLoopx] = 4;
                        }
                    }
                }
                if ((mActID >= 134 && mActID <= 156))
                {
                    // __zytype picks the element field and barrier: 0 for 134–136 (field 27,
                    // PcZ02Bre), 1 for 139–140, 2 for 143, 3 for 145–147, 4 for 149–150 (fields
                    // 28–31), and 5 for 156 (field 33, PcZ08Bre).
                    short __zytype = 0;
                    if (mActID >= 139 && mActID <= 140) { __zytype = 1; }
                    if (mActID >= 143 && mActID <= 143) { __zytype = 2; }
                    if (mActID >= 145 && mActID <= 147) { __zytype = 3; }
                    if (mActID >= 149 && mActID <= 150) { __zytype = 4; }
                    if (mActID >= 156 && mActID <= 156) { __zytype = 5; }

                    _mgcHit = (short)((mInt + (mSpp * 3)) / short.Parse(_mSec[8]) + CRan.CreDiceZoro(2, 10));
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec2 = CKansu.SzkClsHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _mgcKai[mLoopx] = (short)((_vInt[mLoopx] + (_vSpp[mLoopx] * 3)) / short.Parse(_sec2[9]) + CRan.CreDiceZoro(2, 8));

                        if (__zytype == 0)
                        {
                            _vSeikak[mLoopx] = short.Parse(_sec1[27]);
                            // These party spells check the member's barrier array PcZ..Bre by
                            // party slot, as the single-target branch does.
                            if (_vSeikak[mLoopx] != 1 && Btl.PcZ02Bre[mLoopx] >= 1)
                            {
                                _vSeikak[mLoopx] = 4;
                            }
                        }

                        if (__zytype == 1)
                        {
                            _vSeikak[mLoopx] = short.Parse(_sec1[28]);
                            if (_vSeikak[mLoopx] != 1 && Btl.PcZ03Bre[mLoopx] >= 1)
                            {
                                _vSeikak[mLoopx] = 4;
                            }
                        }

                        if (__zytype == 2)
                        {
                            _vSeikak[mLoopx] = short.Parse(_sec1[29]);
                            if (_vSeikak[mLoopx] != 1 && Btl.PcZ04Bre[mLoopx] >= 1)
                            {
                                _vSeikak[mLoopx] = 4;
                            }
                        }

                        if (__zytype == 3)
                        {
                            _vSeikak[mLoopx] = short.Parse(_sec1[30]);
                            if (_vSeikak[mLoopx] != 1 && Btl.PcZ05Bre[mLoopx] >= 1)
                            {
                                _vSeikak[mLoopx] = 4;
                            }
                        }

                        if (__zytype == 4)
                        {
                            _vSeikak[mLoopx] = short.Parse(_sec1[31]);
                            if (_vSeikak[mLoopx] != 1 && Btl.PcZ06Bre[mLoopx] >= 1)
                            {
                                _vSeikak[mLoopx] = 4;
                            }
                        }

                        if (__zytype == 5)
                        {
                            _vSeikak[mLoopx] = short.Parse(_sec1[33]);
                            if (_vSeikak[mLoopx] != 1 && Btl.PcZ08Bre[mLoopx] >= 1)
                            {
                                _vSeikak[mLoopx] = 4;
                            }
                        }
                    }
                }

                // Actions 177–179 use the mMen formulas and read no resistance code, so _vSeikak
                // stays 0 for them.
                if ((mActID >= 177 && mActID <= 179))
                {
                    _mgcHit = (short)((mInt + (mMen * 3)) / short.Parse(_mSec[10]) + CRan.CreDiceZoro(2, 10));
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec2 = CKansu.SzkClsHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _mgcKai[mLoopx] = (short)((_vInt[mLoopx] + (_vMen[mLoopx] * 3)) / short.Parse(_sec2[11]) + CRan.CreDiceZoro(2, 8));
                    }
                }

                //属性耐性
                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    // The code effects on resistance are the same as in the single-target branch,
                    // applied per member.
                    if (_umID[mLoopx] <= 0) { continue; }
                    if (_vSeikak[mLoopx] == 1)
                    {
                        _mgcKai[mLoopx] = 9999;
                    }
                    if (_vSeikak[mLoopx] == 2)
                    {
                        _mgcKai[mLoopx] = (short)(_mgcKai[mLoopx] * 0.8f);
                    }
                    if (_vSeikak[mLoopx] == 3)
                    {
                        _mgcKai[mLoopx] = (short)(_mgcKai[mLoopx] * 1.2f);
                    }
                    if (_vSeikak[mLoopx] == 4)
                    {
                        _mgcKai[mLoopx] = (short)(_mgcKai[mLoopx] * 1.5f);
                    }
                }

                //ダメージ決定
                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    // Damage is rolled per member, so the same spell can deal different amounts
                    // across the party.
                    if (_umID[mLoopx] <= 0) { continue; }
                    if (mActID == 44)
                    {
                        _mgcDmg[mLoopx] = (short)((mInt / 4) + (mMap / 4) + mhman + CRan.CreRan(2, 8) + 10);
                    }
                    if (mActID == 45)
                    {
                        _mgcDmg[mLoopx] = (short)((mInt / 3) + (mMap / 2) + mhman + CRan.CreRan(3, 12) + 20);
                    }
                    if (mActID == 46)
                    {
                        _mgcDmg[mLoopx] = (short)((mInt / 2) + (mMap) + mhman + CRan.CreRan(5, 20) + 50);
                    }
                    if (mActID == 104)
                    {
                        _mgcDmg[mLoopx] = (short)((mInt / 4) + (mFai / 2) + mhman + CRan.CreRan(3, 12) + 15);
                    }
                    if (mActID == 105)
                    {
                        _mgcDmg[mLoopx] = (short)((mInt / 2) + (mFai) + mhman + CRan.CreRan(5, 20) + 40);
                    }
                    if (mActID == 107)
                    {
                        _mgcDmg[mLoopx] = (short)((mInt / 3) + (mFai) + mhman + CRan.CreRan(3, 8) + 10);
                    }
                    if (mActID == 108)
                    {
                        _mgcDmg[mLoopx] = (short)((mInt / 2) + (mFai * 2) + mhman + CRan.CreRan(5, 20) + 10);
                    }
                    if (mActID == 134) { _mgcDmg[mLoopx] = (short)((mInt / 4) + (mSpp / 4) + mhHon + CRan.CreRan(2, 8) + 10); }
                    if (mActID == 135) { _mgcDmg[mLoopx] = (short)((mInt / 3) + (mSpp / 2) + mhHon + CRan.CreRan(3, 12) + 20); }
                    if (mActID == 136) { _mgcDmg[mLoopx] = (short)((mInt / 2) + (mSpp) + mhHon + CRan.CreRan(5, 20) + 40); }
                    if (mActID == 139) { _mgcDmg[mLoopx] = (short)((mInt / 3) + (mSpp / 2) + mhKor + CRan.CreRan(3, 12) + 20); }
                    if (mActID == 140) { _mgcDmg[mLoopx] = (short)((mInt / 2) + (mSpp) + mhKor + CRan.CreRan(5, 20) + 40); }
                    if (mActID == 143) { _mgcDmg[mLoopx] = (short)((mInt / 2) + (mSpp) + mhKaz + CRan.CreRan(5, 20) + 40); }
                    if (mActID == 145) { _mgcDmg[mLoopx] = (short)((mInt / 4) + (mSpp / 4) + mhDen + CRan.CreRan(2, 8) + 10); }
                    if (mActID == 146) { _mgcDmg[mLoopx] = (short)((mInt / 3) + (mSpp / 2) + mhDen + CRan.CreRan(3, 12) + 20); }
                    if (mActID == 147) { _mgcDmg[mLoopx] = (short)((mInt / 2) + (mSpp) + mhDen + CRan.CreRan(5, 20) + 40); }
                    if (mActID == 149) { _mgcDmg[mLoopx] = (short)((mInt / 4) + (mSpp / 4) + mhDai + CRan.CreRan(2, 8) + 5); }
                    if (mActID == 150) { _mgcDmg[mLoopx] = (short)((mInt / 2) + (mSpp) + mhDai + CRan.CreRan(5, 20) + 40); }
                    if (mActID == 156) { _mgcDmg[mLoopx] = (short)((mInt / 5) + (mSpp / 4) + mhYam + CRan.CreRan(2, 6) + 5); }
                    if (mActID == 177) { _mgcDmg[mLoopx] = (short)((mInt / 3) + (mMen / 2) + CRan.CreRan(3, 12) + 30); }
                    if (mActID == 178) { _mgcDmg[mLoopx] = (short)((mInt / 2) + (mMen) + CRan.CreRan(5, 20) + 60); }
                    if (mActID == 179) { _mgcDmg[mLoopx] = (short)((mInt / 5) + (mMen / 3) + CRan.CreRan(3, 6) + 10); }
                }

                //属性によるダメージ補正
                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    // Per-member damage scaling by code, as in the single-target branch.
                    if (_umID[mLoopx] <= 0) { continue; }
                    if (_vSeikak[mLoopx] == 2)
                    {
                        _mgcDmg[mLoopx] = (short)((_mgcDmg[mLoopx]) * 1.2f);
                    }
                    if (_vSeikak[mLoopx] == 3)
                    {
                        _mgcDmg[mLoopx] = (short)((_mgcDmg[mLoopx]) * 0.8f);
                    }
                    if (_vSeikak[mLoopx] == 4)
                    {
                        _mgcDmg[mLoopx] = (short)((_mgcDmg[mLoopx]) * 0.4f);
                    }
                }

                //命中
                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    // Outcome codes follow the same order as the single-target branch. Only 闇潜み is
                    // checked here, since マナ結界 was already tried for the whole party.
                    if (_umID[mLoopx] <= 0) { continue; }
                    if (_mgcSeikak[mLoopx] == 0 && _mgcHit >= _mgcKai[mLoopx]) { _mgcSeikak[mLoopx] = 3; }
                    if (_mgcSeikak[mLoopx] == 0 && _mgcHit < (_mgcKai[mLoopx] - 30)) { _mgcSeikak[mLoopx] = 1; _mgcDmg[mLoopx] = 0; }
                    if (_mgcSeikak[mLoopx] == 0 && _mgcHit < _mgcKai[mLoopx]) { _mgcSeikak[mLoopx] = 2; _mgcDmg[mLoopx] = (short)(_mgcDmg[mLoopx] / 2); }

                    //闇潜みスキル チェック
                    if (_mgcSeikak[mLoopx] >= 2 && _mgcDmg[mLoopx] >= 1 && CKansu2.SkillCheckPC(_umID[mLoopx], 9, 1) == 1)
                    {
                        short _probi = 5;
                        short _rnd = CRan.CreRan(1, 100);
                        if (_probi >= _rnd)
                        {
                            _tymgcStc[mLoopx] = 1;
                            _mgcSeikak[mLoopx] = -1;
                            _mgcDmg[mLoopx] = 0;
                        }
                    }
                }

                //死亡判定
                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    // Members already at 0 HP or less get code 0 and no damage, which also keeps
                    // them out of the messages.
                    if (_umID[mLoopx] <= 0) { continue; }
                    if (CDB.CDB01PC.NowHP[_pcix[mLoopx]] <= 0)
                    {
                        _mgcSeikak[mLoopx] = 0; _mgcDmg[mLoopx] = 0;
                    }
                    else
                    {
                        // For HP-damaging spells the new HP goes into _resHP; CDB01PC.NowHP itself
                        // is not changed here. A fall to 0 or less gets the same 10-in-100
                        // standing check as the single-target case.
                        if (mActID != 156 && mActID != 179)
                        {
                            if (Btl.PcActID[mLoopx] == 197)
                            {
                                _mgcDmg[mLoopx] = (short)(_mgcDmg[mLoopx] * 0.5f);
                            }
                            _resHP[mLoopx] = (short)(CDB.CDB01PC.NowHP[_pcix[mLoopx]] - _mgcDmg[mLoopx]);
                            if (_resHP[mLoopx] <= 0)
                            {
                                short _probi2 = 10;
                                short _rnd2 = CRan.CreRan(1, 100);
                                if (CKansu2.SkillCheckPC(_umID[mLoopx], 14, 3) == 1 && _probi2 >= _rnd2)
                                {
                                    _resHP[mLoopx] = 1;
                                    _fuKon[mLoopx] = 1;
                                }
                                else
                                {
                                    _resHP[mLoopx] = 0;
                                    _dSW2[mLoopx] = 1;
                                }
                            }
                        }
                        // Actions 156 and 179 reduce MP instead, clamped at 0, with the same
                        // halving for action 197. Their results go into _resMP.
                        if (mActID == 156 || mActID == 179)
                        {
                            if (Btl.PcActID[mLoopx] == 197)
                            {
                                _mgcDmg[mLoopx] = (short)(_mgcDmg[mLoopx] * 0.5f);
                            }
                            _resMP[mLoopx] = (short)(CDB.CDB01PC.NowMP[_pcix[mLoopx]] - _mgcDmg[mLoopx]);
                            if (_resMP[mLoopx] <= 0) { _resMP[mLoopx] = 0; }
                        }
                    }
                }

                // The cast sentence is built once and repeated at the head of every member's
                // entry.
                string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                string s_msg2 = string.Empty;
                string s_msg3 = string.Empty;
                if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }

                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    if (_umID[mLoopx] <= 0) { continue; }
                    // Code 0 (empty slot or already down) gets no entry.
                    if (_mgcSeikak[mLoopx] == 0) { continue; }

                    s_msg2 = string.Empty;
                    s_msg3 = string.Empty;

                    if (_mgcSeikak[mLoopx] == 1) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法を邪魔した,"; }
                    if (_mgcSeikak[mLoopx] == 2) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法に抵抗した,"; }

                    // Damage sentences are for HP spells only; the MP spells use the MP damage
                    // wording just below.
                    if (_mgcSeikak[mLoopx] >= 2 && mActID != 156 && mActID != 179)
                    {
                        short _len = (short)((CDB.CDB01PC.Name[_pcix[mLoopx]] + "は" + _mgcDmg[mLoopx] + "のダメージ！").Length);
                        if (_len < 20)
                        {
                            s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は" + _mgcDmg[mLoopx] + "のダメージ！";
                        }
                        if (_len >= 20)
                        {
                            s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は" + "," + _mgcDmg[mLoopx] + "のダメージ！";
                        }
                        if (_fuKon[mLoopx] == 1) { s_msg2 = "$スキル[不屈の魂]発生," + s_msg2; }
                    }

                    if (_mgcSeikak[mLoopx] >= 2)
                    {
                        if (mActID == 156 || mActID == 179)
                        {
                            short _len = (short)((CDB.CDB01PC.Name[_pcix[mLoopx]] + "は" + _mgcDmg[mLoopx] + "のＭＰダメージ！").Length);
                            if (_len < 20)
                            {
                                s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は" + _mgcDmg[mLoopx] + "のＭＰダメージ！";
                            }
                            if (_len >= 20)
                            {
                                s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は" + "," + _mgcDmg[mLoopx] + "のＭＰダメージ！";
                            }
                        }
                    }

                    // An escape by skill replaces any earlier sentence for that member.
                    if (_mgcSeikak[mLoopx] == -1 && _tymgcStc[mLoopx] == 1)
                    {
                        s_msg2 = "$スキル[闇潜み]発生," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法から逃れた,";
                    }

                    // Members who fell get the 倒れた sentence, and members saved by the skill get
                    // 踏み止まった appended.
                    if (_dSW2[mLoopx] == 1)
                    {
                        s_msg3 = s_msg1 + "," + s_msg2 + "," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は倒れた。";
                    }
                    if (_dSW2[mLoopx] == 0)
                    {
                        s_msg3 = s_msg1 + "," + s_msg2;
                    }
                    if (_fuKon[mLoopx] == 1)
                    {
                        s_msg3 = s_msg3 + "," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は踏み止まった";
                    }

                    // Entries are joined with underscores, and _msgID records the member ID for
                    // each slot that got one.
                    if (s_tmp != string.Empty) { s_tmp += "_"; }
                    s_tmp += s_msg3;
                    _msgID[mLoopx] = CDB.CDB01PC.ID[_pcix[mLoopx]];
                }

                // Each packed value is a key followed by six slot values, such as
                // NowMP,10,0,25,0,0,0. Slots with no computed value keep 0, and their MsgID stays
                // -1. The MP spells do not write MotHP.
                if (mActID == 156 || mActID == 179)
                {
                    UDB.Matagi.ItemString[2] = "NowMP," + _resMP[0] + "," + _resMP[1] + "," + _resMP[2] + "," + _resMP[3] + "," + _resMP[4] + "," + _resMP[5];
                    UDB.Matagi.ItemString[6] = "MsgID," + _msgID[0] + "," + _msgID[1] + "," + _msgID[2] + "," + _msgID[3] + "," + _msgID[4] + "," + _msgID[5];
                }
                else
                {
                    UDB.Matagi.ItemString[2] = "NowHP," + _resHP[0] + "," + _resHP[1] + "," + _resHP[2] + "," + _resHP[3] + "," + _resHP[4] + "," + _resHP[5];
                    UDB.Matagi.ItemString[4] = "MotHP," + _motHP[0] + "," + _motHP[1] + "," + _motHP[2] + "," + _motHP[3] + "," + _motHP[4] + "," + _motHP[5];
                    UDB.Matagi.ItemString[6] = "MsgID," + _msgID[0] + "," + _msgID[1] + "," + _msgID[2] + "," + _msgID[3] + "," + _msgID[4] + "," + _msgID[5];
                }
            }

            //状態異常魔法系
            if ((mActID >= 50 && mActID <= 56) || (mActID >= 153 && mActID <= 155))
            {
                // Party status spells 50–56 and 153–155. Besides hit against resistance, each
                // member has an endurance threshold _limHP that is compared with the spell's
                // strength.
                short _mgcHit = 0;
                short _mgcKai = 0;
                // _fuKanpeki, from UDB05Action.Fukanzen, decides whether a partly resisted cast
                // (code 2) can still take effect. With 0, code 2 is downgraded to code 1.
                short _fuKanpeki = (short)UDB.UDB05Action.Fukanzen[mActIx];
                short[] _vKai = { 0, 0, 0, 0, 0, 0 };
                short[] _vSeikak = { 0, 0, 0, 0, 0, 0 };
                short[] _limHP = { 0, 0, 0, 0, 0, 0 };
                short[] _mgcSeikak = { 0, 0, 0, 0, 0, 0 };
                short[] _dSW2 = { 0, 0, 0, 0, 0, 0 };
                short[] _dSW3 = { 0, 0, 0, 0, 0, 0 };

                // Same party-wide マナ結界 check as the attack spells: the first member to pass the
                // 5-in-100 roll cancels the spell for everyone.
                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    if (_umID[mLoopx] <= 0) { continue; }
                    //マナ結界スキル チェック
                    if (CKansu2.SkillCheckPC(_umID[mLoopx], 8, 2) == 1)
                    {
                        short _probi = 5;
                        short _rnd = CRan.CreRan(1, 100);
                        if (_probi >= _rnd)
                        {
                            string s_msgB1 = MnsNm + "は" + mActNm + "を使用した";
                            string s_msgB2 = "$スキル[マナ結界]発生," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法を消し去った,";
                            if (s_msgB1.Length >= 20)
                            {
                                s_msgB1 = MnsNm + "は" + "," + mActNm + "を使用した";
                            }
                            UDB.wkArea.wkAreaStr[0] = "@" + s_msgB1 + "," + s_msgB2;
                            return;
                        }
                    }
                }

                if ((mActID >= 50 && mActID <= 56))
                {
                    _mgcHit = (short)((mInt + (mMap * 3)) / short.Parse(_mSec[4]) + CRan.CreDiceZoro(2, 10));
                    // Here _mgcKai is the spell's strength, not a resistance: (mInt + mMap) / 2
                    // plus mhman plus a roll. For example, (40 + 30) / 2 + 5 gives 40 plus the
                    // roll.
                    _mgcKai = (short)((mInt + (mMap)) / 2 + mhman + CRan.CreDiceZoro(2, 10));
                    // Action 56 has its hit value cut to 80 percent.
                    if (mActID == 56) { _mgcHit = (short)(_mgcHit * 0.8f); }

                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec2 = CKansu.SzkClsHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _vKai[mLoopx] = (short)((_vInt[mLoopx] + (_vMap[mLoopx] * 3)) / short.Parse(_sec2[5]) + CRan.CreDiceZoro(2, 8));
                        // _limHP starts as durability plus vitality, after the Seikak multipliers.
                        _limHP[mLoopx] = (short)(_vDur[mLoopx] + _vVit[mLoopx]);
                    }
                }

                // Actions 153–155 use mSpp for hit and strength, with mhDai, mhKaz or mhYam as the
                // strength's attribute term.
                if ((mActID >= 153 && mActID <= 155))
                {
                    _mgcHit = (short)((mInt + (mSpp * 3)) / short.Parse(_mSec[8]) + CRan.CreDiceZoro(2, 10));
                    if (mActID == 153) { _mgcKai = (short)((mInt + (mSpp)) / 2 + mhDai + CRan.CreDiceZoro(2, 10)); }
                    if (mActID == 154) { _mgcKai = (short)((mInt + (mSpp)) / 2 + mhKaz + CRan.CreDiceZoro(2, 10)); }
                    if (mActID == 155) { _mgcKai = (short)((mInt + (mSpp)) / 2 + mhYam + CRan.CreDiceZoro(2, 10)); }

                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec2 = CKansu.SzkClsHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _vKai[mLoopx] = (short)((_vInt[mLoopx] + (_vSpp[mLoopx] * 3)) / short.Parse(_sec2[9]) + CRan.CreDiceZoro(2, 8));
                        _limHP[mLoopx] = (short)(_vDur[mLoopx] + _vVit[mLoopx]);
                    }
                }

                //抵抗設定の判定
                if (mActID == 50 || mActID == 153)
                {
                    // Each status reads its own resistance code from item fields 34–40. Any
                    // barrier in the matching array, PcZ11Bre to PcZ17Bre, forces code 1.
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _vSeikak[mLoopx] = short.Parse(_sec1[34]);
                        if (Btl.PcZ11Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 1; }
                    }
                }

                if (mActID == 51 || mActID == 154)
                {
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _vSeikak[mLoopx] = short.Parse(_sec1[35]);
                        if (Btl.PcZ12Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 1; }
                    }
                }

                if (mActID == 52 || mActID == 155)
                {
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _vSeikak[mLoopx] = short.Parse(_sec1[36]);
                        if (Btl.PcZ13Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 1; }
                    }
                }

                if (mActID == 53)
                {
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _vSeikak[mLoopx] = short.Parse(_sec1[37]);
                        if (Btl.PcZ14Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 1; }
                    }
                }

                if (mActID == 54)
                {
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _vSeikak[mLoopx] = short.Parse(_sec1[38]);
                        if (Btl.PcZ15Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 1; }
                    }
                }

                if (mActID == 55)
                {
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _vSeikak[mLoopx] = short.Parse(_sec1[39]);
                        if (Btl.PcZ16Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 1; }
                    }
                }

                if (mActID == 56)
                {
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _vSeikak[mLoopx] = short.Parse(_sec1[40]);
                        if (Btl.PcZ17Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 1; }
                    }
                }

                //抵抗設定の効果
                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    // Codes change resistance as for damage spells, and they also change the
                    // threshold. Code 0 gives /3, 1 gives 9999, 2 gives /4, 3 gives /2 and 4 keeps
                    // the full value, each plus a roll. A base of 54 with code 0 becomes 18 plus
                    // the roll.
                    if (_umID[mLoopx] <= 0) { continue; }
                    if (_vSeikak[mLoopx] == 1)
                    {
                        _vKai[mLoopx] = 9999;
                    }
                    if (_vSeikak[mLoopx] == 2)
                    {
                        _vKai[mLoopx] = (short)(_vKai[mLoopx] * 0.8f);
                    }
                    if (_vSeikak[mLoopx] == 3)
                    {
                        _vKai[mLoopx] = (short)(_vKai[mLoopx] * 1.2f);
                    }
                    if (_vSeikak[mLoopx] == 4)
                    {
                        _vKai[mLoopx] = (short)(_vKai[mLoopx] * 1.5f);
                    }
                    if (_vSeikak[mLoopx] == 0)
                    {
                        _limHP[mLoopx] = (short)((_limHP[mLoopx] / 3) + CRan.CreDiceZoro(2, 8));
                    }
                    if (_vSeikak[mLoopx] == 1)
                    {
                        _limHP[mLoopx] = 9999;
                    }
                    if (_vSeikak[mLoopx] == 2)
                    {
                        _limHP[mLoopx] = (short)((_limHP[mLoopx] / 4) + CRan.CreDiceZoro(2, 8));
                    }
                    if (_vSeikak[mLoopx] == 3)
                    {
                        _limHP[mLoopx] = (short)((_limHP[mLoopx] / 2) + CRan.CreDiceZoro(2, 8));
                    }
                    if (_vSeikak[mLoopx] == 4)
                    {
                        _limHP[mLoopx] = (short)((_limHP[mLoopx]) + CRan.CreDiceZoro(2, 8));
                    }

                    // PcJtyIJ for the slot is added to every threshold last.
                    _limHP[mLoopx] = (short)(_limHP[mLoopx] + Btl.PcJtyIJ[mLoopx]);
                }

                //命中
                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    // Members at 0 HP or less get code 0, which means no effect and no message.
                    if (_umID[mLoopx] <= 0) { continue; }
                    if (CDB.CDB01PC.NowHP[_pcix[mLoopx]] <= 0)
                    {
                        _mgcSeikak[mLoopx] = 0;
                        continue;
                    }

                    if (_mgcSeikak[mLoopx] == 0 && _mgcHit >= _vKai[mLoopx]) { _mgcSeikak[mLoopx] = 3; }
                    if (_mgcSeikak[mLoopx] == 0 && _mgcHit < (_vKai[mLoopx] - 30)) { _mgcSeikak[mLoopx] = 1; }
                    if (_mgcSeikak[mLoopx] == 0 && _mgcHit < _vKai[mLoopx]) { _mgcSeikak[mLoopx] = 2; }

                    // For example, hit 70 against resistance 90 gives code 2; when Fukanzen is 0,
                    // that becomes 1 and the status is blocked.
                    if (_mgcSeikak[mLoopx] == 2 && _fuKanpeki == 0) { _mgcSeikak[mLoopx] = 1; }

                    // A landed or partial cast is endured (code 13) when the spell's strength does
                    // not exceed the threshold. Strength 40 against threshold 45 gives 13; against
                    // 38, the code stays 2 or 3.
                    if (_mgcSeikak[mLoopx] >= 2 && _mgcKai <= _limHP[mLoopx]) { _mgcSeikak[mLoopx] = 13; }

                    // Only codes still at 2 or 3 are checked for 闇潜み; endured or blocked casts are
                    // not.
                    if (_mgcSeikak[mLoopx] == 2 || _mgcSeikak[mLoopx] == 3)
                    {
                        if (CKansu2.SkillCheckPC(_umID[mLoopx], 9, 1) == 1)
                        {
                            short _probi = 5;
                            short _rnd = CRan.CreRan(1, 100);
                            if (_probi >= _rnd)
                            {
                                _mgcSeikak[mLoopx] = -1;
                            }
                        }
                    }

                    // On a full hit, a member who already has the status gets code 11. Otherwise
                    // the status takes hold, and _dSW3 gets CreRan(1, 4) for 50 and 153, CreRan(2,
                    // 8) for 51/154 and 52/155, and 1 for 53–56. A partial hit (code 2) sets no
                    // _dSW3 value.
                    if ((mActID == 50 || mActID == 153) && _mgcSeikak[mLoopx] == 3)
                    {
                        if (CDB.CDB01PC.Jty01[_pcix[mLoopx]] >= 1) { _mgcSeikak[mLoopx] = 11; }
                        if (_mgcSeikak[mLoopx] == 3)
                        {
                            _dSW3[mLoopx] = CRan.CreRan(1, 4);
                            _mgcSeikak[mLoopx] = 5;
                        }
                    }

                    if ((mActID == 51 || mActID == 154) && _mgcSeikak[mLoopx] == 3)
                    {
                        if (CDB.CDB01PC.Jty02[_pcix[mLoopx]] >= 1) { _mgcSeikak[mLoopx] = 11; }
                        if (_mgcSeikak[mLoopx] == 3)
                        {
                            _dSW3[mLoopx] = CRan.CreRan(2, 8);
                            _mgcSeikak[mLoopx] = 6;
                        }
                    }

                    if ((mActID == 52 || mActID == 155) && _mgcSeikak[mLoopx] == 3)
                    {
                        if (CDB.CDB01PC.Jty03[_pcix[mLoopx]] >= 1) { _mgcSeikak[mLoopx] = 11; }
                        if (_mgcSeikak[mLoopx] == 3)
                        {
                            _dSW3[mLoopx] = CRan.CreRan(2, 8);
                            _mgcSeikak[mLoopx] = 7;
                        }
                    }

                    if (mActID == 53 && _mgcSeikak[mLoopx] == 3)
                    {
                        if (CDB.CDB01PC.Jty04[_pcix[mLoopx]] >= 1) { _mgcSeikak[mLoopx] = 11; }
                        if (_mgcSeikak[mLoopx] == 3)
                        {
                            _dSW3[mLoopx] = 1;
                            _mgcSeikak[mLoopx] = 8;
                        }
                    }

                    if (mActID == 54 && _mgcSeikak[mLoopx] == 3)
                    {
                        if (CDB.CDB01PC.Jty05[_pcix[mLoopx]] >= 1) { _mgcSeikak[mLoopx] = 11; }
                        if (_mgcSeikak[mLoopx] == 3)
                        {
                            _dSW3[mLoopx] = 1;
                            _mgcSeikak[mLoopx] = 9;
                        }
                    }

                    if (mActID == 55 && _mgcSeikak[mLoopx] == 3)
                    {
                        if (CDB.CDB01PC.Jty06[_pcix[mLoopx]] >= 1) { _mgcSeikak[mLoopx] = 11; }
                        if (_mgcSeikak[mLoopx] == 3)
                        {
                            _dSW3[mLoopx] = 1;
                            _mgcSeikak[mLoopx] = 10;
                        }
                    }

                    // Action 56 also gives code 11 when Jty07, Jty08 or Jty09 is set. On success
                    // it marks the member in _dSW2, so the message adds 倒れた.
                    if (mActID == 56 && _mgcSeikak[mLoopx] == 3)
                    {
                        if (CDB.CDB01PC.Jty07[_pcix[mLoopx]] >= 1) { _mgcSeikak[mLoopx] = 11; }
                        if (CDB.CDB01PC.Jty08[_pcix[mLoopx]] >= 1) { _mgcSeikak[mLoopx] = 11; }
                        if (CDB.CDB01PC.Jty09[_pcix[mLoopx]] >= 1) { _mgcSeikak[mLoopx] = 11; }
                        if (_mgcSeikak[mLoopx] == 3)
                        {
                            _dSW3[mLoopx] = 1;
                            _mgcSeikak[mLoopx] = 12;
                            _dSW2[mLoopx] = 1;
                        }
                    }
                }

                string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                string s_msg2 = string.Empty;
                string s_msg3 = string.Empty;
                if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }

                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    s_msg2 = string.Empty;
                    s_msg3 = string.Empty;

                    // Codes 5–10 and 12 name the status applied; 11 means unaffected, 13 endured,
                    // 1 blocked and -1 escaped by skill. Code 0 produces no entry.
                    if (_mgcSeikak[mLoopx] == 0) { continue; }
                    if (_mgcSeikak[mLoopx] == 1) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法を邪魔した"; }
                    if (_mgcSeikak[mLoopx] == 11) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は影響を受けない"; }
                    if (_mgcSeikak[mLoopx] == 5) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は昏睡した"; }
                    if (_mgcSeikak[mLoopx] == 6) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は沈黙した"; }
                    if (_mgcSeikak[mLoopx] == 7) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は恐怖した"; }
                    if (_mgcSeikak[mLoopx] == 8) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は毒に侵された"; }
                    if (_mgcSeikak[mLoopx] == 9) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は麻痺した"; }
                    if (_mgcSeikak[mLoopx] == 10) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は石像になった"; }
                    if (_mgcSeikak[mLoopx] == 12) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は致死ガスを吸った"; }
                    if (_mgcSeikak[mLoopx] == 13) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は耐えた"; }
                    if (_mgcSeikak[mLoopx] == -1) { s_msg2 = "$スキル[闇潜み]発生," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法から逃れた"; }

                    if (_dSW2[mLoopx] == 1)
                    {
                        s_msg3 = s_msg1 + "," + s_msg2 + "," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は倒れた。";
                    }
                    if (_dSW2[mLoopx] == 0)
                    {
                        s_msg3 = s_msg1 + "," + s_msg2;
                    }

                    if (s_tmp != string.Empty) { s_tmp += "_"; }
                    s_tmp += s_msg3;
                    _msgID[mLoopx] = CDB.CDB01PC.ID[_pcix[mLoopx]];
                }
                // MsgID lists which slots got entries. ItemString[3] carries the _dSW3 values
                // under the key for the status cast, Jty01 to Jty07. No CDB01PC HP or Jty value is
                // changed in this branch.
                UDB.Matagi.ItemString[6] = "MsgID," + _msgID[0] + "," + _msgID[1] + "," + _msgID[2] + "," + _msgID[3] + "," + _msgID[4] + "," + _msgID[5];
                if (mActID == 50 || mActID == 153) { UDB.Matagi.ItemString[3] = "Jty01," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }
                if (mActID == 51 || mActID == 154) { UDB.Matagi.ItemString[3] = "Jty02," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }
                if (mActID == 52 || mActID == 155) { UDB.Matagi.ItemString[3] = "Jty03," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }
                if (mActID == 53) { UDB.Matagi.ItemString[3] = "Jty04," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }
                if (mActID == 54) { UDB.Matagi.ItemString[3] = "Jty05," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }
                if (mActID == 55) { UDB.Matagi.ItemString[3] = "Jty06," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }
                if (mActID == 56) { UDB.Matagi.ItemString[3] = "Jty07," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }
            }

            //能力低下系魔法
            if (mActID == 71 || mActID == 72 || mActID == 73 || mActID == 74 ||
                mActID == 127 || mActID == 161 || mActID == 180 || mActID == 181)
            {
                // Party debuffs.
                short _mgcHit = 0;
                short _fuKanpeki = (short)UDB.UDB05Action.Fukanzen[mActIx];
                short[] _mgcKai = { 0, 0, 0, 0, 0, 0 };
                short[] _vSeikak = { 0, 0, 0, 0, 0, 0 };
                short[] _mgcSeikak = { 0, 0, 0, 0, 0, 0 };
                short[] _mgcDwn = { 0, 0, 0, 0, 0, 0 };
                short[] _mgcDwnCty = { 0, 0, 0, 0, 0, 0 };
                string _mgcDwnNm = string.Empty;
                // Same party-wide マナ結界 cancel as the other party spells.
                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    if (_umID[mLoopx] <= 0) { continue; }
                    //マナ結界スキル チェック
                    if (CKansu2.SkillCheckPC(_umID[mLoopx], 8, 2) == 1)
                    {
                        short _probi = 5;
                        short _rnd = CRan.CreRan(1, 100);
                        if (_probi >= _rnd)
                        {
                            string s_msgB1 = MnsNm + "は" + mActNm + "を使用した";
                            string s_msgB2 = "$スキル[マナ結界]発生," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法を消し去った,";
                            if (s_msgB1.Length >= 20)
                            {
                                s_msgB1 = MnsNm + "は" + "," + mActNm + "を使用した";
                            }
                            UDB.wkArea.wkAreaStr[0] = "@" + s_msgB1 + "," + s_msgB2;
                            return;
                        }
                    }
                }

                // Actions 71–74 share the mMap-based hit with element field 26 and PcZ01Bre; they
                // differ only in the stat label and reduction formula.
                if (mActID <= 74)
                {
                    if (mActID == 71) { _mgcDwnNm = "命中値"; }
                    if (mActID == 72) { _mgcDwnNm = "器用さ"; }
                    if (mActID == 73) { _mgcDwnNm = "素早さ"; }
                    if (mActID == 74) { _mgcDwnNm = "知力"; }

                    _mgcHit = (short)((mInt + (mMap * 3)) / short.Parse(_mSec[4]) + CRan.CreDiceZoro(2, 10));
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec2 = CKansu.SzkClsHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _mgcKai[mLoopx] = (short)((_vInt[mLoopx] + (_vMap[mLoopx] * 3)) / short.Parse(_sec2[5]) + CRan.CreDiceZoro(2, 8));
                        _vSeikak[mLoopx] = short.Parse(_sec1[26]);
                        if (_vSeikak[mLoopx] != 1 && Btl.PcZ01Bre[mLoopx] >= 1)
                        {
                            _vSeikak[mLoopx] = 4;
                        }
                    }
                }

                // Action 127 uses mFai for hit, with element field 32 and PcZ07Bre.
                if (mActID == 127)
                {
                    _mgcDwnNm = "命中値";
                    _mgcHit = (short)((mInt + (mFai * 3)) / short.Parse(_mSec[6]) + CRan.CreDiceZoro(2, 10));
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec2 = CKansu.SzkClsHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _mgcKai[mLoopx] = (short)((_vInt[mLoopx] + (_vFai[mLoopx] * 3)) / short.Parse(_sec2[7]) + CRan.CreDiceZoro(2, 8));
                        _vSeikak[mLoopx] = short.Parse(_sec1[32]);
                        if (_vSeikak[mLoopx] != 1 && Btl.PcZ07Bre[mLoopx] >= 1)
                        {
                            _vSeikak[mLoopx] = 4;
                        }
                    }
                }

                // Action 161 uses mSpp for hit, with element field 31 and PcZ06Bre.
                if (mActID == 161)
                {
                    _mgcDwnNm = "回避値";
                    _mgcHit = (short)((mInt + (mSpp * 3)) / short.Parse(_mSec[8]) + CRan.CreDiceZoro(2, 10));
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec2 = CKansu.SzkClsHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _mgcKai[mLoopx] = (short)((_vInt[mLoopx] + (_vSpp[mLoopx] * 3)) / short.Parse(_sec2[9]) + CRan.CreDiceZoro(2, 8));
                        _vSeikak[mLoopx] = short.Parse(_sec1[31]);
                        if (_vSeikak[mLoopx] != 1 && Btl.PcZ06Bre[mLoopx] >= 1)
                        {
                            _vSeikak[mLoopx] = 4;
                        }
                    }
                }

                // Actions 180 and 181 use the mMen formulas and read no element code, so _vSeikak
                // stays 0.
                if (mActID >= 180)
                {
                    _mgcDwnNm = "命中値";
                    _mgcHit = (short)((mInt + (mMen * 3)) / short.Parse(_mSec[10]) + CRan.CreDiceZoro(2, 10));
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        if (_umID[mLoopx] <= 0) { continue; }
                        _sec2 = CKansu.SzkClsHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                        _mgcKai[mLoopx] = (short)((_vInt[mLoopx] + (_vMen[mLoopx] * 3)) / short.Parse(_sec2[11]) + CRan.CreDiceZoro(2, 8));
                    }
                }

                //属性耐性
                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    if (_umID[mLoopx] <= 0) { continue; }
                    if (_vSeikak[mLoopx] == 1)
                    {
                        _mgcKai[mLoopx] = 9999;
                    }
                    if (_vSeikak[mLoopx] == 2)
                    {
                        _mgcKai[mLoopx] = (short)(_mgcKai[mLoopx] * 0.8f);
                    }
                    if (_vSeikak[mLoopx] == 3)
                    {
                        _mgcKai[mLoopx] = (short)(_mgcKai[mLoopx] * 1.2f);
                    }
                    if (_vSeikak[mLoopx] == 4)
                    {
                        _mgcKai[mLoopx] = (short)(_mgcKai[mLoopx] * 1.5f);
                    }
                }

                //命中
                for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                {
                    // Members at 0 HP or less keep code 0, no reduction and a packed value of 0.
                    if (_umID[mLoopx] <= 0) { continue; }
                    if (CDB.CDB01PC.NowHP[_pcix[mLoopx]] <= 0)
                    {
                        continue;
                    }

                    if (_mgcSeikak[mLoopx] == 0 && _mgcHit >= _mgcKai[mLoopx]) { _mgcSeikak[mLoopx] = 3; }
                    if (_mgcSeikak[mLoopx] == 0 && _mgcHit < (_mgcKai[mLoopx] - 30)) { _mgcSeikak[mLoopx] = 1; }
                    if (_mgcSeikak[mLoopx] == 0 && _mgcHit < _mgcKai[mLoopx]) { _mgcSeikak[mLoopx] = 2; }

                    // As with status spells, a partial resist becomes a block when Fukanzen is 0.
                    if (_mgcSeikak[mLoopx] == 2 && _fuKanpeki == 0) { _mgcSeikak[mLoopx] = 1; }

                    if (_mgcSeikak[mLoopx] == 2 || _mgcSeikak[mLoopx] == 3)
                    {
                        if (CKansu2.SkillCheckPC(_umID[mLoopx], 9, 1) == 1)
                        {
                            short _probi = 5;
                            short _rnd = CRan.CreRan(1, 100);
                            if (_probi >= _rnd)
                            {
                                _mgcSeikak[mLoopx] = -1;
                            }
                        }
                    }

                    // Codes of 1 or less, including -1 from the skill, reduce nothing.
                    if (_mgcSeikak[mLoopx] <= 1)
                    {
                        _mgcDwn[mLoopx] = 0;
                    }

                    // Reduction: action 72 with mInt 40, mMap 30 and mhman 20 gives 5 + 5 + 2 = 12
                    // plus the CreDice(1, 6) result minus 2. Code 2 then halves it, truncated.
                    if (_mgcSeikak[mLoopx] >= 2)
                    {
                        if (mActID == 71)
                        {
                            _mgcDwn[mLoopx] = (short)((mInt / 10) + (mMap / 8) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                        }
                        if (mActID == 72)
                        {
                            _mgcDwn[mLoopx] = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                        }
                        if (mActID == 73)
                        {
                            _mgcDwn[mLoopx] = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                        }
                        if (mActID == 74)
                        {
                            _mgcDwn[mLoopx] = (short)((mInt / 8) + (mMap / 6) + (mhman / 10) + CRan.CreDice(1, 6) - 2);
                        }
                        if (mActID == 127)
                        {
                            _mgcDwn[mLoopx] = (short)((mInt / 10) + (mFai / 8) + (mhSei / 10) + CRan.CreDice(1, 6) - 2);
                        }
                        if (mActID == 161)
                        {
                            _mgcDwn[mLoopx] = (short)((mInt / 10) + (mSpp / 8) + (mhDai / 10) + CRan.CreDice(1, 6) - 2);
                        }
                        if (mActID == 181)
                        {
                            _mgcDwn[mLoopx] = (short)((mInt / 10) + (mMen / 8) + CRan.CreDice(1, 6) - 2);
                        }
                        //半減
                        if (_mgcSeikak[mLoopx] == 2)
                        {
                            _mgcDwn[mLoopx] = (short)(_mgcDwn[mLoopx] * 0.5f);
                        }
                    }

                    // _mgcDwnCty is the slot's new modifier: current value minus the reduction,
                    // with no lower bound. PcMeity 3 with a reduction of 4 gives -1. Slots
                    // reducing nothing keep their current value.
                    if (mActID == 71) { _mgcDwnCty[mLoopx] = (short)(Btl.PcMeity[mLoopx] - _mgcDwn[mLoopx]); }
                    if (mActID == 72) { _mgcDwnCty[mLoopx] = (short)(Btl.PcDexMv[mLoopx] - _mgcDwn[mLoopx]); }
                    if (mActID == 73) { _mgcDwnCty[mLoopx] = (short)(Btl.PcQuiMv[mLoopx] - _mgcDwn[mLoopx]); }
                    if (mActID == 74) { _mgcDwnCty[mLoopx] = (short)(Btl.PcIntMv[mLoopx] - _mgcDwn[mLoopx]); }
                    if (mActID == 127) { _mgcDwnCty[mLoopx] = (short)(Btl.PcMeity[mLoopx] - _mgcDwn[mLoopx]); }
                    if (mActID == 161) { _mgcDwnCty[mLoopx] = (short)(Btl.PcKaihi[mLoopx] - _mgcDwn[mLoopx]); }
                    if (mActID == 181) { _mgcDwnCty[mLoopx] = (short)(Btl.PcMeity[mLoopx] - _mgcDwn[mLoopx]); }
                    // Action 180 writes Btl.PcCRate = -1 directly for every landed cast, unlike
                    // the other debuffs, whose results go only into ItemString[2].
                    if (mActID == 180 && _mgcSeikak[mLoopx] >= 2) { Btl.PcCRate[mLoopx] = -1; }
                }


                string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                string s_msg2 = string.Empty;
                if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                // Entries follow the same pattern as the other party spells, with the stat label
                // and the amount lowered.
                if (mActID != 180)
                {
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        s_msg2 = string.Empty;
                        if (_umID[mLoopx] <= 0) { continue; }
                        if (_mgcSeikak[mLoopx] == 0) { continue; }
                        if (_mgcSeikak[mLoopx] == -1) { s_msg2 = "$スキル[闇潜み]発生," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法から逃れた"; }
                        if (_mgcSeikak[mLoopx] == 1) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法を邪魔した"; }
                        if (_mgcSeikak[mLoopx] == 2) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法に抵抗した,"; }

                        if (_mgcSeikak[mLoopx] >= 2)
                        {
                            short _len = (short)((CDB.CDB01PC.Name[_pcix[mLoopx]] + "は" + _mgcDwnNm + "が" + _mgcDwn[mLoopx] + "低下した").Length);
                            if (_len < 20)
                            {
                                s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は" + _mgcDwnNm + "が" + _mgcDwn[mLoopx] + "低下した";
                            }
                            if (_len >= 20)
                            {
                                s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は" + "," + _mgcDwnNm + "が" + _mgcDwn[mLoopx] + "低下した";
                            }
                        }
                        if (s_tmp != string.Empty) { s_tmp += "_"; }
                        s_tmp = s_tmp + s_msg1 + "," + s_msg2;
                        _msgID[mLoopx] = CDB.CDB01PC.ID[_pcix[mLoopx]];
                    }
                }
                // Action 180 has no amount, so its entry uses a fixed sentence with the same
                // 20-character split.
                if (mActID == 180)
                {
                    for (short mLoopx = 0; mLoopx < 6; mLoopx++)
                    {
                        s_msg2 = string.Empty;
                        if (_umID[mLoopx] <= 0) { continue; }
                        if (_mgcSeikak[mLoopx] == 0) { continue; }
                        if (_mgcSeikak[mLoopx] == -1) { s_msg2 = "$スキル[闇潜み]発生," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法から逃れた"; }
                        if (_mgcSeikak[mLoopx] == 1) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法を邪魔した"; }
                        if (_mgcSeikak[mLoopx] == 2) { s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法に抵抗した,"; }

                        if (_mgcSeikak[mLoopx] >= 2)
                        {
                            short _len = (short)((CDB.CDB01PC.Name[_pcix[mLoopx]] + "の狙っている箇所が予測できる").Length);
                            if (_len < 20)
                            {
                                s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix[mLoopx]] + "の狙っている箇所が予測できる";
                            }
                            if (_len >= 20)
                            {
                                s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix[mLoopx]] + "の" + "," + "狙っている箇所が予測できる";
                            }
                        }
                        if (s_tmp != string.Empty) { s_tmp += "_"; }
                        s_tmp = s_tmp + s_msg1 + "," + s_msg2;
                        _msgID[mLoopx] = CDB.CDB01PC.ID[_pcix[mLoopx]];
                    }
                }
                // ItemString[2] key names the modifier lowered: Meity for 71, 127 and 181, then
                // DexMv, QuiMv, IntMv or Kaihi.
                UDB.Matagi.ItemString[6] = "MsgID," + _msgID[0] + "," + _msgID[1] + "," + _msgID[2] + "," + _msgID[3] + "," + _msgID[4] + "," + _msgID[5];
                if (mActID == 71) { UDB.Matagi.ItemString[2] = "Meity," + _mgcDwnCty[0] + "," + _mgcDwnCty[1] + "," + _mgcDwnCty[2] + "," + _mgcDwnCty[3] + "," + _mgcDwnCty[4] + "," + _mgcDwnCty[5]; }
                if (mActID == 72) { UDB.Matagi.ItemString[2] = "DexMv," + _mgcDwnCty[0] + "," + _mgcDwnCty[1] + "," + _mgcDwnCty[2] + "," + _mgcDwnCty[3] + "," + _mgcDwnCty[4] + "," + _mgcDwnCty[5]; }
                if (mActID == 73) { UDB.Matagi.ItemString[2] = "QuiMv," + _mgcDwnCty[0] + "," + _mgcDwnCty[1] + "," + _mgcDwnCty[2] + "," + _mgcDwnCty[3] + "," + _mgcDwnCty[4] + "," + _mgcDwnCty[5]; }
                if (mActID == 74) { UDB.Matagi.ItemString[2] = "IntMv," + _mgcDwnCty[0] + "," + _mgcDwnCty[1] + "," + _mgcDwnCty[2] + "," + _mgcDwnCty[3] + "," + _mgcDwnCty[4] + "," + _mgcDwnCty[5]; }
                if (mActID == 127) { UDB.Matagi.ItemString[2] = "Meity," + _mgcDwnCty[0] + "," + _mgcDwnCty[1] + "," + _mgcDwnCty[2] + "," + _mgcDwnCty[3] + "," + _mgcDwnCty[4] + "," + _mgcDwnCty[5]; }
                if (mActID == 161) { UDB.Matagi.ItemString[2] = "Kaihi," + _mgcDwnCty[0] + "," + _mgcDwnCty[1] + "," + _mgcDwnCty[2] + "," + _mgcDwnCty[3] + "," + _mgcDwnCty[4] + "," + _mgcDwnCty[5]; }
                if (mActID == 181) { UDB.Matagi.ItemString[2] = "Meity," + _mgcDwnCty[0] + "," + _mgcDwnCty[1] + "," + _mgcDwnCty[2] + "," + _mgcDwnCty[3] + "," + _mgcDwnCty[4] + "," + _mgcDwnCty[5]; }
            }
        }

        // Target class 6: the whole-party attacks 47–49 and 152. Each member's stats and outcome
        // are worked out in one loop.
        if (mTaiKbn == 6)  /* 味方全体攻撃 */
        {
            //対象キャラ設定
            string[] _sec1 = new string[53];
            string[] _sec2 = new string[14];

            short[] _umID = { 0, 0, 0, 0, 0, 0 };
            short[] _pcix = { 0, 0, 0, 0, 0, 0 };
            short[] _vInt = { 0, 0, 0, 0, 0, 0 };
            short[] _vMap = { 0, 0, 0, 0, 0, 0 };
            short[] _vFai = { 0, 0, 0, 0, 0, 0 };
            short[] _vSpp = { 0, 0, 0, 0, 0, 0 };
            short[] _vMen = { 0, 0, 0, 0, 0, 0 };
            short[] _resHP = { 0, 0, 0, 0, 0, 0 };
            short[] _motHP = { 0, 0, 0, 0, 0, 0 };
            short[] _msgID = { -1, -1, -1, -1, -1, -1 };

            // Member IDs and CDB01PC rows for the six party slots.
            for (short mLoopx = 0; mLoopx < 6; mLoopx++)
            {
                if (mLoopx == 0) { _umID[mLoopx] = CDB.CDB05Syozoku.PC01[_ptIx]; }
                if (mLoopx == 1) { _umID[mLoopx] = CDB.CDB05Syozoku.PC02[_ptIx]; }
                if (mLoopx == 2) { _umID[mLoopx] = CDB.CDB05Syozoku.PC03[_ptIx]; }
                if (mLoopx == 3) { _umID[mLoopx] = CDB.CDB05Syozoku.PC04[_ptIx]; }
                if (mLoopx == 4) { _umID[mLoopx] = CDB.CDB05Syozoku.PC05[_ptIx]; }
                if (mLoopx == 5) { _umID[mLoopx] = CDB.CDB05Syozoku.PC06[_ptIx]; }
                _pcix[mLoopx] = (short)Array.IndexOf(CDB.CDB01PC.ID, _umID[mLoopx]);
            }

            //マナ結界スキル チェック
            for (short mLoopx = 0; mLoopx < 6; mLoopx++)
            {
                // Same マナ結界 cancel as class 5, tried before any stats are built.
                if (_umID[mLoopx] <= 0) { continue; }
                if (CKansu2.SkillCheckPC(_umID[mLoopx], 8, 2) == 1)
                {
                    short _probi = 5;
                    short _rnd = CRan.CreRan(1, 100);
                    if (_probi >= _rnd)
                    {
                        string s_msgB1 = MnsNm + "は" + mActNm + "を使用した";
                        string s_msgB2 = "$スキル[マナ結界]発生," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法を消し去った,";
                        if (s_msgB1.Length >= 20)
                        {
                            s_msgB1 = MnsNm + "は" + "," + mActNm + "を使用した";
                        }
                        UDB.wkArea.wkAreaStr[0] = "@" + s_msgB1 + "," + s_msgB2;
                        return;
                    }
                }
            }

            //補正設定
            for (short mLoopx = 0; mLoopx < 6; mLoopx++)
            {
                // Empty slots and members at 0 HP or less are skipped entirely, so their NowHP,
                // MotHP and MsgID entries stay 0, 0 and -1.
                if (_umID[mLoopx] <= 0) { continue; }
                if (CDB.CDB01PC.NowHP[_pcix[mLoopx]] <= 0) { continue; }

                _sec2 = CKansu.SzkClsHosei(_umID[mLoopx]).Split(new Char[] { ',' });
                _sec1 = CKansu.ItemHosei(_umID[mLoopx]).Split(new Char[] { ',' });

                _vInt[mLoopx] = (short)(CDB.CDB01PC.Int[_pcix[mLoopx]] + Btl.PcIntMv[mLoopx] + short.Parse(_sec1[5]));
                _vMap[mLoopx] = (short)(CDB.CDB01PC.Map[_pcix[mLoopx]] + Btl.PcMapMv[mLoopx] + short.Parse(_sec1[6]));
                _vFai[mLoopx] = (short)(CDB.CDB01PC.Fai[_pcix[mLoopx]] + Btl.PcFaiMv[mLoopx] + short.Parse(_sec1[7]));
                _vSpp[mLoopx] = (short)(CDB.CDB01PC.Spp[_pcix[mLoopx]] + Btl.PcSppMv[mLoopx] + short.Parse(_sec1[8]));
                _vMen[mLoopx] = (short)(CDB.CDB01PC.Men[_pcix[mLoopx]] + Btl.PcMenMv[mLoopx] + short.Parse(_sec1[9]));

                _motHP[mLoopx] = CDB.CDB01PC.NowHP[_pcix[mLoopx]];

                //キャラ情報　性格補正
                if (CDB.CDB01PC.Seikak[_pcix[mLoopx]] == 1 && GameDays >= 0 && GameDays < 50)
                {
                    _vInt[mLoopx] = (short)(_vInt[mLoopx] * 1.1f);
                    _vMap[mLoopx] = (short)(_vMap[mLoopx] * 1.1f);
                }
                if (CDB.CDB01PC.Seikak[_pcix[mLoopx]] == 1 && GameDays >= 0 && GameDays < 50)
                {
                    _vFai[mLoopx] = (short)(_vFai[mLoopx] * 1.1f);
                    _vMen[mLoopx] = (short)(_vMen[mLoopx] * 1.1f);
                }
                if (CDB.CDB01PC.Seikak[_pcix[mLoopx]] == 1 && GameDays >= 0 && GameDays < 50)
                {
                    _vMen[mLoopx] = (short)(_vMen[mLoopx] * 1.1f);
                }

                if ((CDB.CDB01PC.Seikak[_pcix[mLoopx]] >= 2 && GameDays >= 150 && GameDays < 200))
                {
                    _vInt[mLoopx] = (short)(_vInt[mLoopx] * 1.1f);
                    _vMap[mLoopx] = (short)(_vMap[mLoopx] * 1.1f);
                }
                if ((CDB.CDB01PC.Seikak[_pcix[mLoopx]] >= 2 && GameDays >= 150 && GameDays < 200))
                {
                    _vFai[mLoopx] = (short)(_vFai[mLoopx] * 1.1f);
                    _vSpp[mLoopx] = (short)(_vSpp[mLoopx] * 1.1f);
                }
                if ((CDB.CDB01PC.Seikak[_pcix[mLoopx]] >= 2 && GameDays >= 150 && GameDays < 200))
                {
                    _vMen[mLoopx] = (short)(_vMen[mLoopx] * 1.1f);
                }

                if (GameDays >= 51 && GameDays < 100)
                {
                    _vInt[mLoopx] = (short)(_vInt[mLoopx] * 1.3f);
                }

                //味方全体攻撃魔法
                if (mActID == 47 || mActID == 48 || mActID == 49 || mActID == 152)
                {
                    // _mgcHit is rolled afresh for each member here, unlike class 5, where one
                    // roll is shared.
                    short _mgcHit = 0;
                    short _mgcKai = 0;
                    short _hsyuzoku = 0;
                    short _mgcDmg = 0;
                    short _mgcSeikak = 0;
                    short _dSW2 = 0;
                    short _huKon = 0;

                    // Actions 47–49 use the mMap-based hit with element field 26 and the PcZ01Bre
                    // barrier.
                    if (mActID == 47 || mActID == 48 || mActID == 49)
                    {
                        _mgcHit = (short)((mInt + (mMap * 3)) / short.Parse(_mSec[4]) + CRan.CreDiceZoro(2, 10));
                        _mgcKai = (short)((_vInt[mLoopx] + (_vMap[mLoopx] * 3)) / short.Parse(_sec2[5]) + CRan.CreDiceZoro(2, 8));
                        _hsyuzoku = short.Parse(_sec1[26]);
                        if (_hsyuzoku != 1 && Btl.PcZ01Bre[mLoopx] >= 1)
                        {
                            _hsyuzoku = 4;
                        }
                    }
                    // Action 152 reads no element code, so only the raw resistance decides its
                    // outcome.
                    if (mActID == 152)
                    {
                        _mgcHit = (short)((mInt + (mSpp * 3)) / short.Parse(_mSec[8]) + CRan.CreDiceZoro(2, 10));
                        _mgcKai = (short)((_vInt[mLoopx] + (_vSpp[mLoopx] * 3)) / short.Parse(_mSec[9]) + CRan.CreDiceZoro(2, 8));
                    }

                    //属性耐性
                    if (_hsyuzoku == 1) { _mgcKai = 9999; }
                    // Same code effects on resistance as the other attack branches.
                    if (_hsyuzoku == 2) { _mgcKai = (short)(_mgcKai * 0.8f); }
                    if (_hsyuzoku == 3) { _mgcKai = (short)(_mgcKai * 1.2f); }
                    if (_hsyuzoku == 4) { _mgcKai = (short)(_mgcKai * 1.5f); }

                    //ダメージ決定
                    if (mActID == 47)
                    {
                        _mgcDmg = (short)((mInt / 4) + (mMap / 4) + mhman + CRan.CreRan(3, 8) + 20);
                    }
                    if (mActID == 48)
                    {
                        _mgcDmg = (short)((mInt / 3) + (mMap / 2) + mhman + CRan.CreRan(4, 12) + 40);
                    }
                    if (mActID == 49)
                    {
                        _mgcDmg = (short)((mInt / 2) + (mMap) + mhman + CRan.CreRan(5, 20) + 80);
                    }
                    if (mActID == 152)
                    {
                        _mgcDmg = (short)((mInt / 2) + (mMap) + CRan.CreRan(5, 20) + 90);
                    }

                    // Same code effects on damage as the other attack branches.
                    if (_hsyuzoku == 2) { _mgcDmg = (short)((_mgcDmg) * 1.2f); }
                    if (_hsyuzoku == 3) { _mgcDmg = (short)((_mgcDmg) * 0.8f); }
                    if (_hsyuzoku == 4) { _mgcDmg = (short)((_mgcDmg) * 0.4f); }

                    //命中
                    if (_mgcSeikak == 0 && _mgcHit >= _mgcKai) { _mgcSeikak = 3; }
                    // Same outcome order: full hit, then the 30-point block, then half damage.
                    if (_mgcSeikak == 0 && _mgcHit < (_mgcKai - 30)) { _mgcSeikak = 1; _mgcDmg = 0; }
                    if (_mgcSeikak == 0 && _mgcHit < _mgcKai) { _mgcSeikak = 2; _mgcDmg = (short)(_mgcDmg / 2); }

                    //闇潜みスキル チェック
                    if (_mgcSeikak == 2 || _mgcSeikak == 3)
                    {
                        if (CKansu2.SkillCheckPC(_umID[mLoopx], 9, 1) == 1)
                        {
                            short _probi = 5;
                            short _rnd = CRan.CreRan(1, 100);
                            if (_probi >= _rnd)
                            {
                                _mgcSeikak = -1; _mgcDmg = 0;
                            }
                        }
                    }

                    // Members whose own action is 197 take half damage.
                    if (Btl.PcActID[mLoopx] == 197)
                    {
                        _mgcDmg = (short)(_mgcDmg * 0.5f);
                    }

                    // New HP goes into _resHP; CDB01PC.NowHP is not written here.
                    _resHP[mLoopx] = (short)(CDB.CDB01PC.NowHP[_pcix[mLoopx]] - _mgcDmg);

                    //死亡判定
                    if (_resHP[mLoopx] <= 0)
                    {
                        // The same 10-in-100 standing check for skill (14, 3) as elsewhere.
                        short _probi2 = 10;
                        short _rnd2 = CRan.CreRan(1, 100);
                        if (CKansu2.SkillCheckPC(_umID[mLoopx], 14, 3) == 1 && _probi2 >= _rnd2)
                        {
                            _resHP[mLoopx] = 1;
                            _huKon = 1;
                        }
                        else
                        {
                            _resHP[mLoopx] = 0;
                            _dSW2 = 1;
                        }
                    }

                    // Each member gets one entry with the cast sentence, outcome, damage and any
                    // fall or standing-firm sentence.
                    string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                    string s_msg2 = string.Empty;
                    string s_msg = string.Empty;

                    if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                    if (_mgcSeikak == -1)
                    {
                        s_msg2 = "$スキル[闇潜み]発生," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法から逃れた";
                    }
                    if (_mgcSeikak == 1)
                    {
                        s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法を邪魔した,";
                    }
                    if (_mgcSeikak == 2)
                    {
                        s_msg2 = CDB.CDB01PC.Name[_pcix[mLoopx]] + "は魔法に抵抗した,";
                    }
                    if (_mgcSeikak >= 2)
                    {
                        short _len = (short)(CDB.CDB01PC.Name[_pcix[mLoopx]] + "は" + _mgcDmg + "のダメージ！").Length;
                        if (_len < 20)
                        {
                            s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は" + _mgcDmg + "のダメージ！";
                        }
                        if (_len >= 20)
                        {
                            s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は" + "," + _mgcDmg + "のダメージ！";
                        }
                        if (_huKon == 1) { s_msg2 = "$スキル[不屈の魂]発生," + s_msg2; }
                    }

                    if (_dSW2 == 1)
                    {
                        s_msg = s_msg1 + "," + s_msg2 + "," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は倒れた。";
                    }
                    if (_dSW2 == 0)
                    {
                        s_msg = s_msg1 + "," + s_msg2;
                    }
                    if (_huKon == 1) { s_msg = s_msg + "," + CDB.CDB01PC.Name[_pcix[mLoopx]] + "は踏み止まった"; }

                    if (s_tmp != string.Empty) { s_tmp += "_"; }
                    s_tmp += s_msg;

                    _msgID[mLoopx] = CDB.CDB01PC.ID[_pcix[mLoopx]];
                }
            }

            // Packed as key plus six slot values; skipped slots keep 0 and -1.
            UDB.Matagi.ItemString[2] = "NowHP," + _resHP[0] + "," + _resHP[1] + "," + _resHP[2] + "," + _resHP[3] + "," + _resHP[4] + "," + _resHP[5];
            UDB.Matagi.ItemString[4] = "MotHP," + _motHP[0] + "," + _motHP[1] + "," + _motHP[2] + "," + _motHP[3] + "," + _motHP[4] + "," + _motHP[5];
            UDB.Matagi.ItemString[6] = "MsgID," + _msgID[0] + "," + _msgID[1] + "," + _msgID[2] + "," + _msgID[3] + "," + _msgID[4] + "," + _msgID[5];
        }

        // Action 75 with target class 7 removes battle effects from both sides.
        if (mTaiKbn == 7 && mActID == 75)  /* 敵陣全員 魔法打消し */
        {
            for (short mLoopx = 0; mLoopx < 6; mLoopx++)
            {
                short _umID = 0;
                short _pcix = -1;

                if (mLoopx == 0) { _umID = CDB.CDB05Syozoku.PC01[_ptIx]; }
                if (mLoopx == 1) { _umID = CDB.CDB05Syozoku.PC02[_ptIx]; }
                if (mLoopx == 2) { _umID = CDB.CDB05Syozoku.PC03[_ptIx]; }
                if (mLoopx == 3) { _umID = CDB.CDB05Syozoku.PC04[_ptIx]; }
                if (mLoopx == 4) { _umID = CDB.CDB05Syozoku.PC05[_ptIx]; }
                if (mLoopx == 5) { _umID = CDB.CDB05Syozoku.PC06[_ptIx]; }
                _pcix = (short)Array.IndexOf(CDB.CDB01PC.ID, _umID);

                // Slots without a valid member are skipped.
                if (_umID <= 0 || _pcix <= -1) { continue; }
                // Clears all fifteen CDB01PC.Jad entries of each member. It then zeroes the slot's
                // Btl Pc stat modifiers, every PcZ barrier, and the PcMeity, PcKaihi, PcBougo,
                // PcCRate and PcJtyIJ values.
                CDB.CDB01PC.Jad01[_pcix] = 0;
                CDB.CDB01PC.Jad02[_pcix] = 0;
                CDB.CDB01PC.Jad03[_pcix] = 0;
                CDB.CDB01PC.Jad04[_pcix] = 0;
                CDB.CDB01PC.Jad05[_pcix] = 0;
                CDB.CDB01PC.Jad06[_pcix] = 0;
                CDB.CDB01PC.Jad07[_pcix] = 0;
                CDB.CDB01PC.Jad08[_pcix] = 0;
                CDB.CDB01PC.Jad09[_pcix] = 0;
                CDB.CDB01PC.Jad10[_pcix] = 0;
                CDB.CDB01PC.Jad11[_pcix] = 0;
                CDB.CDB01PC.Jad12[_pcix] = 0;
                CDB.CDB01PC.Jad13[_pcix] = 0;
                CDB.CDB01PC.Jad14[_pcix] = 0;
                CDB.CDB01PC.Jad15[_pcix] = 0;
                Btl.PcPowMv[mLoopx] = 0;
                Btl.PcDexMv[mLoopx] = 0;
                Btl.PcQuiMv[mLoopx] = 0;
                Btl.PcDurMv[mLoopx] = 0;
                Btl.PcVitMv[mLoopx] = 0;
                Btl.PcIntMv[mLoopx] = 0;
                Btl.PcMapMv[mLoopx] = 0;
                Btl.PcFaiMv[mLoopx] = 0;
                Btl.PcSppMv[mLoopx] = 0;
                Btl.PcMenMv[mLoopx] = 0;
                Btl.PcLucMv[mLoopx] = 0;
                Btl.PcZ01Bre[mLoopx] = 0;
                Btl.PcZ02Bre[mLoopx] = 0;
                Btl.PcZ03Bre[mLoopx] = 0;
                Btl.PcZ04Bre[mLoopx] = 0;
                Btl.PcZ05Bre[mLoopx] = 0;
                Btl.PcZ06Bre[mLoopx] = 0;
                Btl.PcZ07Bre[mLoopx] = 0;
                Btl.PcZ08Bre[mLoopx] = 0;
                Btl.PcZ11Bre[mLoopx] = 0;
                Btl.PcZ12Bre[mLoopx] = 0;
                Btl.PcZ13Bre[mLoopx] = 0;
                Btl.PcZ14Bre[mLoopx] = 0;
                Btl.PcZ15Bre[mLoopx] = 0;
                Btl.PcZ16Bre[mLoopx] = 0;
                Btl.PcZ17Bre[mLoopx] = 0;
                Btl.PcMeity[mLoopx] = 0;
                Btl.PcKaihi[mLoopx] = 0;
                Btl.PcBougo[mLoopx] = 0;
                Btl.PcCRate[mLoopx] = 0;
                Btl.PcJtyIJ[mLoopx] = 0;
            }

            // Slots 0–39 cover the four monster lines of ten slots each. Every slot's
            // MnJad06–MnJad15, stat modifiers, barriers and the other Mn values are reset, without
            // checking which slots are in use.
            for (short mLoopx = 0; mLoopx < 40; mLoopx++)
            {
                Btl.MnJad06[mLoopx] = 0;
                Btl.MnJad07[mLoopx] = 0;
                Btl.MnJad08[mLoopx] = 0;
                Btl.MnJad09[mLoopx] = 0;
                Btl.MnJad10[mLoopx] = 0;
                Btl.MnJad11[mLoopx] = 0;
                Btl.MnJad12[mLoopx] = 0;
                Btl.MnJad13[mLoopx] = 0;
                Btl.MnJad14[mLoopx] = 0;
                Btl.MnJad15[mLoopx] = 0;
                Btl.MnPowMv[mLoopx] = 0;
                Btl.MnDexMv[mLoopx] = 0;
                Btl.MnQuiMv[mLoopx] = 0;
                Btl.MnDurMv[mLoopx] = 0;
                Btl.MnVitMv[mLoopx] = 0;
                Btl.MnIntMv[mLoopx] = 0;
                Btl.MnMapMv[mLoopx] = 0;
                Btl.MnFaiMv[mLoopx] = 0;
                Btl.MnSppMv[mLoopx] = 0;
                Btl.MnMenMv[mLoopx] = 0;
                Btl.MnLucMv[mLoopx] = 0;
                Btl.MnZ01Bre[mLoopx] = 0;
                Btl.MnZ02Bre[mLoopx] = 0;
                Btl.MnZ03Bre[mLoopx] = 0;
                Btl.MnZ04Bre[mLoopx] = 0;
                Btl.MnZ05Bre[mLoopx] = 0;
                Btl.MnZ06Bre[mLoopx] = 0;
                Btl.MnZ07Bre[mLoopx] = 0;
                Btl.MnZ08Bre[mLoopx] = 0;
                Btl.MnZ11Bre[mLoopx] = 0;
                Btl.MnZ12Bre[mLoopx] = 0;
                Btl.MnZ13Bre[mLoopx] = 0;
                Btl.MnZ14Bre[mLoopx] = 0;
                Btl.MnZ15Bre[mLoopx] = 0;
                Btl.MnZ16Bre[mLoopx] = 0;
                Btl.MnZ17Bre[mLoopx] = 0;
                Btl.MnMeity[mLoopx] = 0;
                Btl.MnKaihi[mLoopx] = 0;
                Btl.MnBougo[mLoopx] = 0;
                Btl.MnCRate[mLoopx] = 0;
                Btl.MnJtyIJ[mLoopx] = 0;
            }

            // The comma here is part of the cast sentence, so s_msg2 is joined without another
            // separator.
            string s_msg1 = MnsNm + "は" + mActNm + "を使用した,";
            string s_msg2 = "その場の全ての魔法の影響が消え去った……";
            if (s_msg1.Length >= 20)
            {
                s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した,";
            }
            s_tmp = s_msg1 + s_msg2;
        }

        // Runs on every path that reaches the end of the method, including those that produced no
        // text.
        Btl.BtlPcActCancel();

        // When no branch produced text, for example for an unhandled target class or action,
        // wkAreaStr[0] is not written here.
        if (s_tmp != string.Empty)
        {
            UDB.wkArea.wkAreaStr[0] = "@" + s_tmp;
        }
    }

    /// <summary>
    /// Resolves a monster's breath against the whole party. There is no MP cost and no silence or
    /// fear check. Damage comes from mVit and one attribute value, and actions 14–31 also try a
    /// status.
    /// </summary>
    private void BreathInBattleMainMns()
    {
        string s_tmp = string.Empty;

        short _ptID = CDB.CDB50ETC.SW[3];
        short _ptIx = (short)(Array.IndexOf(CDB.CDB05Syozoku.PTID, _ptID));
        short _stHit = 0;

        // Same caster lookup as the spell method: the turn-order slot gives MnsPos, the tens digit
        // gives MnsLine, and the line gives MnsID.
        MnsPos = Btl.BtlSpNo[Btl.BtlSpIx];
        if (MnsPos >= 1 && MnsPos <= 9) { MnsLine = 0; }
        if (MnsPos >= 11 && MnsPos <= 19) { MnsLine = 1; }
        if (MnsPos >= 21 && MnsPos <= 29) { MnsLine = 2; }
        if (MnsPos >= 31 && MnsPos <= 39) { MnsLine = 3; }
        MnsID = Btl.MnID[MnsLine];
        MnsIx = (short)Array.IndexOf(UDB.UDB20Monster.ID, MnsID);
        // _mlv, the caster's level, picks the damage tier for actions 9–11.
        short _mlv = UDB.UDB20Monster.Lv[MnsIx];

        mActID = Btl.MnActID[MnsPos];
        mActIx = (short)Array.IndexOf(UDB.UDB05Action.ID, mActID);
        // The name comes straight from ActName; breaths have no UseName override.
        mActNm = UDB.UDB05Action.ActName[mActIx];

        if (Btl.MnSkSW[MnsLine] == 0)
        {
            MnsNm = UDB.UDB20Monster.FName[MnsIx];
        }
        if (Btl.MnSkSW[MnsLine] >= 1)
        {
            MnsNm = UDB.UDB20Monster.KName[MnsIx];
        }

        UDB.wkArea.wkAreaInt[0] = 0;

        // Only vitality is built for breaths, as table value plus battle modifier.
        mVit = (short)(UDB.UDB20Monster.Vit[MnsIx] + Btl.MnVitMv[MnsPos]);

        mhHon = UDB.UDB20Monster.AtHi[MnsIx];
        mhKor = UDB.UDB20Monster.AtKori[MnsIx];
        mhKaz = UDB.UDB20Monster.AtKaze[MnsIx];
        mhDen = UDB.UDB20Monster.AtDen[MnsIx];
        mhDai = UDB.UDB20Monster.AtTi[MnsIx];
        mhYam = UDB.UDB20Monster.AtYami[MnsIx];

        GameDays = CDB.CDB50ETC.SW[4];
        short _type = UDB.UDB20Monster.Syubetu[MnsIx];

        // Days 251–299 raise mVit by 1.2 for any Syubetu of 0 or more, and days 101–149 by 1.3 for
        // Syubetu 6.
        if (GameDays >= 251 && GameDays < 300 && _type >= 0)
        {
            mVit = (short)(mVit * 1.2f);
        }

        if (GameDays >= 101 && GameDays < 150 && _type == 6)
        {
            mVit = (short)(mVit * 1.3f);
        }

        //変数宣言
        string[] _sec1 = new string[53];
        // Here _pcix holds member IDs and _pcix2 their CDB01PC rows.
        short[] _pcix = { 0, 0, 0, 0, 0, 0 };
        short[] _pcix2 = { 0, 0, 0, 0, 0, 0 };
        short[] _vDmg = { 0, 0, 0, 0, 0, 0 };
        short[] _nowHP = { 0, 0, 0, 0, 0, 0 };
        short[] _dSW3 = { 0, 0, 0, 0, 0, 0 };
        short[] _vDur = { 0, 0, 0, 0, 0, 0 };
        short[] _vVit = { 0, 0, 0, 0, 0, 0 };
        short[] _dmg = { 0, 0, 0, 0, 0, 0 };
        short[] _stSeikak = { 0, 0, 0, 0, 0, 0 };
        short[] _dSW2 = { 0, 0, 0, 0, 0, 0 };
        short[] _vSeikak = { 0, 0, 0, 0, 0, 0 };
        short[] _vStSeikak = { 0, 0, 0, 0, 0, 0 };
        // _vDur2 is each member's status-evasion base; _vStSeikak and _vSeikak hold the status and
        // element resistance codes.
        short[] _vDur2 = { 0, 0, 0, 0, 0, 0 };
        short[] _msgID = { -1, -1, -1, -1, -1, -1 };

        for (short mLoopx = 0; mLoopx < 6; mLoopx++)
        {
            if (mLoopx == 0) { _pcix[mLoopx] = CDB.CDB05Syozoku.PC01[_ptIx]; }
            if (mLoopx == 1) { _pcix[mLoopx] = CDB.CDB05Syozoku.PC02[_ptIx]; }
            if (mLoopx == 2) { _pcix[mLoopx] = CDB.CDB05Syozoku.PC03[_ptIx]; }
            if (mLoopx == 3) { _pcix[mLoopx] = CDB.CDB05Syozoku.PC04[_ptIx]; }
            if (mLoopx == 4) { _pcix[mLoopx] = CDB.CDB05Syozoku.PC05[_ptIx]; }
            if (mLoopx == 5) { _pcix[mLoopx] = CDB.CDB05Syozoku.PC06[_ptIx]; }
            // The CDB01PC row is looked up before the empty-slot test.
            _pcix2[mLoopx] = (short)Array.IndexOf(CDB.CDB01PC.ID, _pcix[mLoopx]);
            if (_pcix[mLoopx] <= 0) { continue; }
            if (_pcix2[mLoopx] <= -1) { continue; }

            _sec1 = CKansu.ItemHosei(_pcix[mLoopx]).Split(new Char[] { ',' });
            _nowHP[mLoopx] = CDB.CDB01PC.NowHP[_pcix2[mLoopx]];

            _vDur[mLoopx] = (short)(CDB.CDB01PC.Dur[_pcix2[mLoopx]] + Btl.PcDurMv[mLoopx] + short.Parse(_sec1[3]));
            _vVit[mLoopx] = (short)(CDB.CDB01PC.Vit[_pcix2[mLoopx]] + Btl.PcVitMv[mLoopx] + short.Parse(_sec1[4]));

            // _vDur2 is fixed before the Seikak multipliers, so those multipliers do not change
            // it.
            _vDur2[mLoopx] = (short)(_vDur[mLoopx] + _vVit[mLoopx]);

            //キャラ情報　性格補正
            if (CDB.CDB01PC.Seikak[_pcix2[mLoopx]] == 1 && GameDays >= 0 && GameDays < 50)
            {
                _vDur[mLoopx] = (short)(_vDur[mLoopx] * 1.1f);
                _vVit[mLoopx] = (short)(_vVit[mLoopx] * 1.1f);
            }

            if ((CDB.CDB01PC.Seikak[_pcix2[mLoopx]] >= 2 && GameDays >= 150 && GameDays < 200))
            {
                _vDur[mLoopx] = (short)(_vDur[mLoopx] * 1.1f);
                _vVit[mLoopx] = (short)(_vVit[mLoopx] * 1.1f);
            }
        }

        //魔法の遮断系スキルの確認ループ
        for (short mLoopx = 0; mLoopx < 6; mLoopx++)
        {
            // Members with Jty01, Jty03, Jty05, Jty06, Jty07, Jty08 or Jty09 set, or with 0 HP or
            // less, cannot trigger the マナ結界 cancel.
            if (_pcix[mLoopx] <= 0) { continue; }
            if (CDB.CDB01PC.Jty01[_pcix2[mLoopx]] >= 1) { continue; }
            if (CDB.CDB01PC.Jty03[_pcix2[mLoopx]] >= 1) { continue; }
            if (CDB.CDB01PC.Jty05[_pcix2[mLoopx]] >= 1) { continue; }
            if (CDB.CDB01PC.Jty06[_pcix2[mLoopx]] >= 1) { continue; }
            if (CDB.CDB01PC.Jty07[_pcix2[mLoopx]] >= 1) { continue; }
            if (CDB.CDB01PC.Jty08[_pcix2[mLoopx]] >= 1) { continue; }
            if (CDB.CDB01PC.Jty09[_pcix2[mLoopx]] >= 1) { continue; }

            if (CDB.CDB01PC.NowHP[_pcix2[mLoopx]] <= 0) { continue; }

            if (CKansu2.SkillCheckPC(_pcix[mLoopx], 8, 2) == 1)
            {
                short _probi = 5;
                short _rnd = CRan.CreRan(1, 100);
                if (_probi >= _rnd)
                {
                    string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
                    string s_msg2 = "$スキル[マナ結界]発生," + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は" + mActNm + "を消し去った,";
                    if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
                    // This exit stores the text without a leading @ and returns before
                    // Btl.BtlPcActCancel. No HP values or ItemString entries are written.
                    UDB.wkArea.wkAreaStr[0] = s_msg1 + "," + s_msg2;
                    return;
                }
            }
        }

        // _breWZ1 chooses the element resistance: 1 for 3–5, 2 for 6–8, 3 for 9 and 17–19, 4 for
        // 10 and 26–28, 5 for 11, 14–16 and 29–31, and 6 for 12, 13 and 20–22. Actions 23–25 get 0
        // and use no element code.
        short _breWZ1 = 0;
        if (mActID == 3 || mActID == 4 || mActID == 5) { _breWZ1 = 1; }
        if (mActID == 6 || mActID == 7 || mActID == 8) { _breWZ1 = 2; }
        if (mActID == 9 || mActID == 17 || mActID == 18 || mActID == 19) { _breWZ1 = 3; }
        if (mActID == 10 || mActID == 26 || mActID == 27 || mActID == 28) { _breWZ1 = 4; }
        if (mActID == 11 || mActID == 14 || mActID == 15 || mActID == 16) { _breWZ1 = 5; }
        if (mActID == 29 || mActID == 30 || mActID == 31) { _breWZ1 = 5; }
        if (mActID == 12 || mActID == 13 || mActID == 20 || mActID == 21 || mActID == 22) { _breWZ1 = 6; }


        // _breWZ2 chooses the status for 14–31, in groups of three numbered 1 to 6. Other breaths
        // get 0 and apply no status.
        short _breWZ2 = 0;
        if (mActID == 14 || mActID == 15 || mActID == 16) { _breWZ2 = 1; }
        if (mActID == 17 || mActID == 18 || mActID == 19) { _breWZ2 = 2; }
        if (mActID == 20 || mActID == 21 || mActID == 22) { _breWZ2 = 3; }
        if (mActID == 23 || mActID == 24 || mActID == 25) { _breWZ2 = 4; }
        if (mActID == 26 || mActID == 27 || mActID == 28) { _breWZ2 = 5; }
        if (mActID == 29 || mActID == 30 || mActID == 31) { _breWZ2 = 6; }

        for (short mLoopx = 0; mLoopx < 6; mLoopx++)
        {
            // Empty slots and members at 0 HP or less are skipped, so their NowHP entry stays 0
            // and MsgID -1.
            if (_pcix[mLoopx] <= 0) { continue; }
            if (CDB.CDB01PC.NowHP[_pcix2[mLoopx]] <= 0) { continue; }

            // _fuKon is reset for each member. _stHit is one variable, recomputed for each member
            // only for actions 14–31.
            short _fuKon = 0;
            //ブレス属性補正
            _sec1 = CKansu.ItemHosei(_pcix[mLoopx]).Split(new Char[] { ',' });

            // Element codes come from item fields 27–31 and 33; the matching barrier turns any
            // code other than 1 into 4.
            if (_breWZ1 == 1)
            {
                _vSeikak[mLoopx] = short.Parse(_sec1[27]);
                if (_vSeikak[mLoopx] != 1 && Btl.PcZ02Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 4; }
            }

            if (_breWZ1 == 2)
            {
                _vSeikak[mLoopx] = short.Parse(_sec1[28]);
                if (_vSeikak[mLoopx] != 1 && Btl.PcZ03Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 4; }
            }

            if (_breWZ1 == 3)
            {
                _vSeikak[mLoopx] = short.Parse(_sec1[29]);
                if (_vSeikak[mLoopx] != 1 && Btl.PcZ04Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 4; }
            }

            if (_breWZ1 == 4)
            {
                _vSeikak[mLoopx] = short.Parse(_sec1[30]);
                if (_vSeikak[mLoopx] != 1 && Btl.PcZ05Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 4; }
            }

            if (_breWZ1 == 5)
            {
                _vSeikak[mLoopx] = short.Parse(_sec1[31]);
                if (_vSeikak[mLoopx] != 1 && Btl.PcZ06Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 4; }
            }

            if (_breWZ1 == 6)
            {
                _vSeikak[mLoopx] = short.Parse(_sec1[33]);
                if (_vSeikak[mLoopx] != 1 && Btl.PcZ08Bre[mLoopx] >= 1) { _vSeikak[mLoopx] = 4; }
            }

            //状態異常耐性
            if (_breWZ2 == 1)
            {
                // Status codes come from item fields 34–39; a barrier in PcZ11Bre–PcZ16Bre forces
                // code 1.
                _vStSeikak[mLoopx] = short.Parse(_sec1[34]);
                if (Btl.PcZ11Bre[mLoopx] >= 1) { _vStSeikak[mLoopx] = 1; }
            }
            if (_breWZ2 == 2)
            {
                _vStSeikak[mLoopx] = short.Parse(_sec1[35]);
                if (Btl.PcZ12Bre[mLoopx] >= 1) { _vStSeikak[mLoopx] = 1; }
            }
            if (_breWZ2 == 3)
            {
                _vStSeikak[mLoopx] = short.Parse(_sec1[36]);
                if (Btl.PcZ13Bre[mLoopx] >= 1) { _vStSeikak[mLoopx] = 1; }
            }
            if (_breWZ2 == 4)
            {
                _vStSeikak[mLoopx] = short.Parse(_sec1[37]);
                if (Btl.PcZ14Bre[mLoopx] >= 1) { _vStSeikak[mLoopx] = 1; }
            }
            if (_breWZ2 == 5)
            {
                _vStSeikak[mLoopx] = short.Parse(_sec1[38]);
                if (Btl.PcZ15Bre[mLoopx] >= 1) { _vStSeikak[mLoopx] = 1; }
            }
            if (_breWZ2 == 6)
            {
                _vStSeikak[mLoopx] = short.Parse(_sec1[39]);
                if (Btl.PcZ16Bre[mLoopx] >= 1) { _vStSeikak[mLoopx] = 1; }
            }

            //ダメージ決定
            if (mActID == 3)
            {
                short _hitOK = 0;

                // For action 3 cast by monster ID 542, 543 or 544, damage is only a CRan.CreRan
                // roll. Each slot is visited once, so _dmg[mLoopx] is still 0 here and the test
                // passes.
                if (MnsID == 542 && _dmg[mLoopx] <= 0)
                {
                    _dmg[mLoopx] = CRan.CreRan(1, 2);
                    _hitOK = 1;
                }
                if (MnsID == 543 && _dmg[mLoopx] <= 0)
                {
                    _dmg[mLoopx] = CRan.CreRan(1, 3);
                    _hitOK = 2;
                }
                if (MnsID == 544 && _dmg[mLoopx] <= 0)
                {
                    _dmg[mLoopx] = CRan.CreRan(1, 4);
                    _hitOK = 3;
                }
                // Any other caster of action 3 uses the normal formula.
                if (_hitOK == 0) { _dmg[mLoopx] = (short)((mVit / 3) + mhHon + CRan.CreDice(3, 6) + 20); }
            }
            if (mActID == 4)
            {
                _dmg[mLoopx] = (short)((mVit / 2) + mhHon + CRan.CreDice(4, 8) + 30);
            }
            if (mActID == 5)
            {
                _dmg[mLoopx] = (short)((mVit) + mhHon + CRan.CreDice(6, 10) + 50);
            }
            if (mActID == 6)
            {
                _dmg[mLoopx] = (short)((mVit / 3) + mhKor + CRan.CreDice(3, 6) + 20);
            }
            if (mActID == 7)
            {
                _dmg[mLoopx] = (short)((mVit / 2) + mhKor + CRan.CreDice(4, 8) + 30);
            }
            if (mActID == 8)
            {
                _dmg[mLoopx] = (short)((mVit) + mhKor + CRan.CreDice(6, 10) + 50);
            }
            if (mActID == 9)
            {
                // Actions 9–11 share three tiers by caster level: 0–40 uses mVit / 3, 41–60 uses
                // mVit / 2, and 61–999 uses full mVit. A level outside 0–999 leaves damage at 0.
                if (_mlv >= 0 && _mlv <= 40) { _dmg[mLoopx] = (short)((mVit / 3) + mhKaz + CRan.CreDice(3, 6) + 20); }
                if (_mlv >= 41 && _mlv <= 60) { _dmg[mLoopx] = (short)((mVit / 2) + mhKaz + CRan.CreDice(4, 8) + 30); }
                if (_mlv >= 61 && _mlv <= 999) { _dmg[mLoopx] = (short)((mVit) + mhKaz + CRan.CreDice(6, 10) + 50); }
            }
            if (mActID == 10)
            {
                if (_mlv >= 0 && _mlv <= 40) { _dmg[mLoopx] = (short)((mVit / 3) + mhKaz + CRan.CreDice(3, 6) + 20); }
                if (_mlv >= 41 && _mlv <= 60) { _dmg[mLoopx] = (short)((mVit / 2) + mhKaz + CRan.CreDice(4, 8) + 30); }
                if (_mlv >= 61 && _mlv <= 999) { _dmg[mLoopx] = (short)((mVit) + mhKaz + CRan.CreDice(6, 10) + 50); }
            }
            if (mActID == 11)
            {
                if (_mlv >= 0 && _mlv <= 40) { _dmg[mLoopx] = (short)((mVit / 3) + mhKaz + CRan.CreDice(3, 6) + 20); }
                if (_mlv >= 41 && _mlv <= 60) { _dmg[mLoopx] = (short)((mVit / 2) + mhKaz + CRan.CreDice(4, 8) + 30); }
                if (_mlv >= 61 && _mlv <= 999) { _dmg[mLoopx] = (short)((mVit) + mhKaz + CRan.CreDice(6, 10) + 50); }
            }
            if (mActID == 12)
            {
                _dmg[mLoopx] = (short)((mVit / 2) + mhYam + CRan.CreDice(4, 8) + 30);
            }
            if (mActID == 13)
            {
                _dmg[mLoopx] = (short)((mVit) + mhYam + CRan.CreDice(7, 12) + 80);
            }
            if (mActID == 14)
            {
                _dmg[mLoopx] = (short)((mVit / 4) + mhDai + CRan.CreDice(2, 6) + 20);
            }
            if (mActID == 15)
            {
                _dmg[mLoopx] = (short)((mVit / 3) + mhDai + CRan.CreDice(3, 8) + 30);
            }
            if (mActID == 16)
            {
                _dmg[mLoopx] = (short)((mVit / 2) + mhDai + CRan.CreDice(5, 10) + 40);
            }
            if (mActID == 17)
            {
                _dmg[mLoopx] = (short)((mVit / 4) + mhKaz + CRan.CreDice(2, 6) + 20);
            }
            if (mActID == 18)
            {
                _dmg[mLoopx] = (short)((mVit / 3) + mhKaz + CRan.CreDice(3, 8) + 30);
            }
            if (mActID == 19)
            {
                _dmg[mLoopx] = (short)((mVit / 2) + mhKaz + CRan.CreDice(5, 10) + 40);
            }
            if (mActID == 20)
            {
                _dmg[mLoopx] = (short)((mVit / 4) + mhYam + CRan.CreDice(2, 6) + 20);
            }
            if (mActID == 21)
            {
                _dmg[mLoopx] = (short)((mVit / 3) + mhYam + CRan.CreDice(3, 8) + 30);
            }
            if (mActID == 22)
            {
                _dmg[mLoopx] = (short)((mVit / 2) + mhYam + CRan.CreDice(5, 10) + 40);
            }
            if (mActID == 23)
            {
                _dmg[mLoopx] = (short)((mVit / 4) + mhKor + CRan.CreDice(2, 6) + 20);
            }
            if (mActID == 24)
            {
                _dmg[mLoopx] = (short)((mVit / 3) + mhKor + CRan.CreDice(3, 8) + 30);
            }
            if (mActID == 25)
            {
                _dmg[mLoopx] = (short)((mVit / 2) + mhKor + CRan.CreDice(5, 10) + 40);
            }
            if (mActID == 26)
            {
                _dmg[mLoopx] = (short)((mVit / 4) + mhDen + CRan.CreDice(2, 6) + 20);
            }
            if (mActID == 27)
            {
                _dmg[mLoopx] = (short)((mVit / 3) + mhDen + CRan.CreDice(3, 8) + 30);
            }
            if (mActID == 28)
            {
                _dmg[mLoopx] = (short)((mVit / 2) + mhDen + CRan.CreDice(5, 10) + 40);
            }
            if (mActID == 29)
            {
                _dmg[mLoopx] = (short)((mVit / 4) + mhDai + CRan.CreDice(2, 6) + 20);
            }
            if (mActID == 30)
            {
                _dmg[mLoopx] = (short)((mVit / 3) + mhDai + CRan.CreDice(3, 8) + 30);
            }
            if (mActID == 31)
            {
                _dmg[mLoopx] = (short)((mVit / 2) + mhDai + CRan.CreDice(5, 10) + 40);
            }

            //属性耐性
            if (_vSeikak[mLoopx] == 1)
            {
                // For breaths, code 1 means no damage at all. Code 2 multiplies by 1.2, 3 by 0.8
                // and 4 by 0.4, so 100 with code 4 becomes 40.
                _dmg[mLoopx] = 0;
            }
            if (_vSeikak[mLoopx] == 2)
            {
                _dmg[mLoopx] = (short)(_dmg[mLoopx] * 1.2f);
            }
            if (_vSeikak[mLoopx] == 3)
            {
                _dmg[mLoopx] = (short)(_dmg[mLoopx] * 0.8f);
            }
            if (_vSeikak[mLoopx] == 4)
            {
                _dmg[mLoopx] = (short)(_dmg[mLoopx] * 0.4f);
            }

            //状態異常ブレス命中値を計算
            if (mActID == 14) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtSuim[MnsIx] + CRan.CreDice(2, 10)); }
            // Status hit: mVit / 2 plus the caster's matching status attribute plus a CreDice roll
            // of 2 by 10, 20 or 30, depending on tier. mVit 60 and AtSuim 10 give 40 plus the
            // roll.
            if (mActID == 15) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtSuim[MnsIx] + CRan.CreDice(2, 20)); }
            if (mActID == 16) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtSuim[MnsIx] + CRan.CreDice(2, 30)); }
            if (mActID == 17) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtTinm[MnsIx] + CRan.CreDice(2, 10)); }
            if (mActID == 18) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtTinm[MnsIx] + CRan.CreDice(2, 20)); }
            if (mActID == 19) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtTinm[MnsIx] + CRan.CreDice(2, 30)); }
            if (mActID == 20) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtKyof[MnsIx] + CRan.CreDice(2, 10)); }
            if (mActID == 21) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtKyof[MnsIx] + CRan.CreDice(2, 20)); }
            if (mActID == 22) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtKyof[MnsIx] + CRan.CreDice(2, 30)); }
            if (mActID == 23) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtMoud[MnsIx] + CRan.CreDice(2, 10)); }
            if (mActID == 24) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtMoud[MnsIx] + CRan.CreDice(2, 20)); }
            if (mActID == 25) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtMoud[MnsIx] + CRan.CreDice(2, 30)); }
            if (mActID == 26) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtMahi[MnsIx] + CRan.CreDice(2, 10)); }
            if (mActID == 27) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtMahi[MnsIx] + CRan.CreDice(2, 20)); }
            if (mActID == 28) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtMahi[MnsIx] + CRan.CreDice(2, 30)); }
            if (mActID == 29) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtSeki[MnsIx] + CRan.CreDice(2, 10)); }
            if (mActID == 30) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtSeki[MnsIx] + CRan.CreDice(2, 20)); }
            if (mActID == 31) { _stHit = (short)((mVit / 2) + UDB.UDB20Monster.AtSeki[MnsIx] + CRan.CreDice(2, 30)); }

            //状態異常回避値を計算
            if (_vStSeikak[mLoopx] == 0) { _vDur2[mLoopx] = (short)((_vDur2[mLoopx] / 2f) + CRan.CreDiceZoro(2, 8)); }
            // Evasion: code 0 halves the base, 2 divides by 3, 3 divides by 1.5 and 4 doubles,
            // each plus a roll, while 1 sets 9999. A base of 54 with code 0 becomes 27 plus the
            // roll.
            if (_vStSeikak[mLoopx] == 1) { _vDur2[mLoopx] = 9999; }
            if (_vStSeikak[mLoopx] == 2) { _vDur2[mLoopx] = (short)((_vDur2[mLoopx] / 3f) + CRan.CreDiceZoro(2, 8)); }
            if (_vStSeikak[mLoopx] == 3) { _vDur2[mLoopx] = (short)((_vDur2[mLoopx] / 1.5f) + CRan.CreDiceZoro(2, 8)); }
            if (_vStSeikak[mLoopx] == 4) { _vDur2[mLoopx] = (short)((_vDur2[mLoopx] * 2f) + CRan.CreDiceZoro(2, 8)); }

            // PcJtyIJ for the slot is added to the evasion.
            _vDur2[mLoopx] = (short)(_vDur2[mLoopx] + Btl.PcJtyIJ[mLoopx]);

            // _stSeikak starts at 3, meaning the status lands; 13 means resisted and -1 escaped.
            _stSeikak[mLoopx] = 3;

            // For damage-only breaths _stHit stays 0, so this comparison is skipped.
            if (_stHit >= 1)  //状態異常命中判定
            {
                if (UDB.DebugSW == true)
                {
                    MonoBehaviour.print("状態異常ブレス 状態異常命中値:" + _stHit + "  PcID:" + _pcix[mLoopx] + "  状態異常回避:" + _vDur2[mLoopx]);
                }
                // A tie goes to the defender: a status hit equal to evasion is resisted.
                if (_stHit <= _vDur2[mLoopx])
                {
                    _stSeikak[mLoopx] = 13;  //状態異常レジスト
                }
            }

            // The 闇潜み check runs for every processed member, whatever the status outcome, and on
            // success also removes the damage.
            if (CKansu2.SkillCheckPC(_pcix[mLoopx], 9, 1) == 1) //闇潜みスキル チェック
            {
                short _probi = 5;
                short _rnd = CRan.CreRan(1, 100);
                if (_probi >= _rnd)
                {
                    _stSeikak[mLoopx] = -1;
                    _dmg[mLoopx] = 0;
                }
            }

            // Members whose own action is 197 take half damage.
            if (Btl.PcActID[mLoopx] == 197)
            {
                _dmg[mLoopx] = (short)(_dmg[mLoopx] * 0.5f);
            }

            // New HP goes into _vDmg; CDB01PC.NowHP is not written here.
            _vDmg[mLoopx] = (short)(CDB.CDB01PC.NowHP[_pcix2[mLoopx]] - _dmg[mLoopx]);
            // Same 10-in-100 standing check for skill (14, 3) as the spell branches.
            if (_vDmg[mLoopx] <= 0) //死亡判定
            {
                short _probi2 = 10;
                short _rnd2 = CRan.CreRan(1, 100);
                if (CKansu2.SkillCheckPC(_pcix[mLoopx], 14, 3) == 1 && _probi2 >= _rnd2)
                {
                    _vDmg[mLoopx] = 1;
                    _fuKon = 1;
                }
                else
                {
                    _vDmg[mLoopx] = 0;
                    _dSW2[mLoopx] = 1;
                }
            }

            //状態異常追加効果の実行
            if (_breWZ2 == 1 && _stSeikak[mLoopx] == 3)
            {
                // A status is applied only while _stSeikak is still 3, and a member who already
                // has it gets 11. _dSW3 gets CreRan(1, 4) for group 1, CreRan(2, 8) for groups 2
                // and 3, and 1 for the rest. This also runs for members who fell, whose status
                // sentence is then left out below.
                if (CDB.CDB01PC.Jty01[_pcix2[mLoopx]] >= 1) { _stSeikak[mLoopx] = 11; } //抵抗済み
                if (_stSeikak[mLoopx] == 3)
                {
                    _dSW3[mLoopx] = CRan.CreRan(1, 4);
                    _stSeikak[mLoopx] = 5;
                }
            }
            if (_breWZ2 == 2 && _stSeikak[mLoopx] == 3)
            {
                if (CDB.CDB01PC.Jty02[_pcix2[mLoopx]] >= 1) { _stSeikak[mLoopx] = 11; } //抵抗済み
                if (_stSeikak[mLoopx] == 3)
                {
                    _dSW3[mLoopx] = CRan.CreRan(2, 8);
                    _stSeikak[mLoopx] = 6;
                }
            }
            if (_breWZ2 == 3 && _stSeikak[mLoopx] == 3)
            {
                if (CDB.CDB01PC.Jty03[_pcix2[mLoopx]] >= 1) { _stSeikak[mLoopx] = 11; } //抵抗済み
                if (_stSeikak[mLoopx] == 3)
                {
                    _dSW3[mLoopx] = CRan.CreRan(2, 8);
                    _stSeikak[mLoopx] = 7;
                }
            }
            if (_breWZ2 == 4 && _stSeikak[mLoopx] == 3)
            {
                if (CDB.CDB01PC.Jty04[_pcix2[mLoopx]] >= 1) { _stSeikak[mLoopx] = 11; } //抵抗済み
                if (_stSeikak[mLoopx] == 3)
                {
                    _dSW3[mLoopx] = 1;
                    _stSeikak[mLoopx] = 8;
                }
            }
            if (_breWZ2 == 5 && _stSeikak[mLoopx] == 3)
            {
                if (CDB.CDB01PC.Jty05[_pcix2[mLoopx]] >= 1) { _stSeikak[mLoopx] = 11; } //抵抗済み
                if (_stSeikak[mLoopx] == 3)
                {
                    _dSW3[mLoopx] = 1;
                    _stSeikak[mLoopx] = 9;
                }
            }
            if (_breWZ2 == 6 && _stSeikak[mLoopx] == 3)
            {
                if (CDB.CDB01PC.Jty06[_pcix2[mLoopx]] >= 1) { _stSeikak[mLoopx] = 11; } //抵抗済み
                if (_stSeikak[mLoopx] == 3)
                {
                    _dSW3[mLoopx] = 1;
                    _stSeikak[mLoopx] = 10;
                }
            }

            // The cast sentence is rebuilt for each member's entry.
            string s_msg1 = MnsNm + "は" + mActNm + "を使用した";
            string s_msg2 = string.Empty;
            string s_msg3 = string.Empty;
            if (s_msg1.Length >= 20) { s_msg1 = MnsNm + "は" + "," + mActNm + "を使用した"; }
            // An escaped member gets only the skill sentence. Otherwise, damage of 1 or more gives
            // the damage sentence ending with a comma, and 0 gives 無事だった.
            if (_stSeikak[mLoopx] == -1) { s_msg2 = "$スキル[闇潜み]発生," + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は" + mActNm + "から逃れた"; }
            else
            {
                if (_dmg[mLoopx] >= 1)
                {
                    short _len = (short)(CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は" + _dmg[mLoopx] + "のダメージ！").Length;
                    if (_len < 20)
                    {
                        s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は" + _dmg[mLoopx] + "のダメージ！,";
                    }
                    if (_len >= 20)
                    {
                        s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は" + "," + _dmg[mLoopx] + "のダメージ！,";
                    }
                    if (_fuKon == 1) { s_msg2 = "$スキル[不屈の魂]発生," + s_msg2; }
                }
                if (_dmg[mLoopx] <= 0) { s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は無事だった"; }
            }

            // Status sentences are added only for members who did not fall.
            if (_dSW2[mLoopx] == 0 && _stSeikak[mLoopx] == 5) { s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は昏睡した,"; }
            if (_dSW2[mLoopx] == 0 && _stSeikak[mLoopx] == 6) { s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は沈黙した,"; }
            if (_dSW2[mLoopx] == 0 && _stSeikak[mLoopx] == 7) { s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は恐怖した,"; }
            if (_dSW2[mLoopx] == 0 && _stSeikak[mLoopx] == 8) { s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は毒に侵された,"; }
            if (_dSW2[mLoopx] == 0 && _stSeikak[mLoopx] == 9) { s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は麻痺した,"; }
            if (_dSW2[mLoopx] == 0 && _stSeikak[mLoopx] == 10) { s_msg2 = s_msg2 + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は石像になった,"; }
            if (_dSW2[mLoopx] == 1) { s_msg3 = s_msg1 + "," + s_msg2 + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は倒れた。"; }
            if (_dSW2[mLoopx] == 0) { s_msg3 = s_msg1 + "," + s_msg2; }
            // No comma is added before these closing sentences here, because the damage segment
            // already ends with one.
            if (_fuKon == 1) { s_msg3 = s_msg3 + CDB.CDB01PC.Name[_pcix2[mLoopx]] + "は踏み止まった"; }
            if (s_tmp != string.Empty) { s_tmp += "_"; }
            s_tmp += s_msg3;
            _msgID[mLoopx] = CDB.CDB01PC.ID[_pcix2[mLoopx]];
        }
        // The breath result is stored without a leading @, and is stored even when it is empty.
        UDB.wkArea.wkAreaStr[0] = s_tmp;
        // Same packing as the spell's party branches: NowHP from _vDmg, MotHP from _nowHP and
        // MsgID, each followed by six slot values.
        UDB.Matagi.ItemString[2] = "NowHP," + _vDmg[0] + "," + _vDmg[1] + "," + _vDmg[2] + "," + _vDmg[3] + "," + _vDmg[4] + "," + _vDmg[5];
        UDB.Matagi.ItemString[4] = "MotHP," + _nowHP[0] + "," + _nowHP[1] + "," + _nowHP[2] + "," + _nowHP[3] + "," + _nowHP[4] + "," + _nowHP[5];
        UDB.Matagi.ItemString[6] = "MsgID," + _msgID[0] + "," + _msgID[1] + "," + _msgID[2] + "," + _msgID[3] + "," + _msgID[4] + "," + _msgID[5];
        // ItemString[3] is written only for status breaths, keyed Jty01 to Jty06 by status group.
        if (mActID >= 14 && mActID <= 16) { UDB.Matagi.ItemString[3] = "Jty01," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }
        if (mActID >= 17 && mActID <= 19) { UDB.Matagi.ItemString[3] = "Jty02," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }
        if (mActID >= 20 && mActID <= 22) { UDB.Matagi.ItemString[3] = "Jty03," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }
        if (mActID >= 23 && mActID <= 25) { UDB.Matagi.ItemString[3] = "Jty04," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }
        if (mActID >= 26 && mActID <= 28) { UDB.Matagi.ItemString[3] = "Jty05," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }
        if (mActID >= 29 && mActID <= 31) { UDB.Matagi.ItemString[3] = "Jty06," + _dSW3[0] + "," + _dSW3[1] + "," + _dSW3[2] + "," + _dSW3[3] + "," + _dSW3[4] + "," + _dSW3[5]; }

        // Runs on the normal path only; the マナ結界 exit returned before reaching it.
        Btl.BtlPcActCancel();
    }
}
