/*
 * Resolves single melee attacks in a turn-based battle: a party member striking a monster group,
 * and a monster striking a party member, with helpers for attack messages, stat scaling, element
 * and status resolution, equipping, and an ally's distraction roll. Both attack routines find the
 * acting slot from Btl.BtlSpNo at Btl.BtlSpIx and contest hits with random rolls. They sum per-hit
 * damage, apply HP loss, defeat and status, and publish a comma-separated message in
 * UDB.wkArea.wkAreaStr[0]. Work slots link calls: wkAreaInt[0]=1 marks a skipped action.
 * wkAreaInt[8] (1 repeat, 2 equipment counter, 3 skill counter) with wkAreaStr[8], and
 * wkAreaInt[7]/[6] with wkAreaStr[7], carry follow-up and support state.
 */
using System;
using UnityEngine;

/// <summary>
/// Declares no fields; every routine reads and writes the shared tables Btl (battle state), CDB
/// (party data) and UDB (master data and work area) directly.
/// </summary>
public class CBattle2 : MonoBehaviour
{
    /* ____________PCの攻撃処理_______________________________________________*/
    void BtlAttacktoMons()
    {
        // 攻撃者
        short PcActIx = Btl.BtlSpNo[Btl.BtlSpIx];              // 行動者Indexの取得
        // The party member's attack: the speed-order slot gives the member's battle index, whose
        // ID then serves as the key into both the party master table and the battle roster.
        short PcID = Btl.PcID[PcActIx];                        // 行動者IDの取得
        // PcIx indexes the party master arrays (CDB.CDB01PC.*), while PcRIx indexes the per-battle
        // arrays (Btl.Pc*); the two must not be swapped.
        short PcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, PcID);        // PCのIndexを取得
        short PcRIx = (short)Array.IndexOf(Btl.PcID, PcID);             // PC陣営内のIndexを取得
        // Comma-separated divisors for this member; index 0 divides Pow for base damage and index
        // 2 divides Dex for hit rate in this routine, while the monster routine uses 1 for Dur and
        // 3 for Qui.
        string[] PcSz = CKansu.SzkClsHosei(PcID).Split(',');
        // Item modifier list used by position: 0 Pow, 1 Dex, 2 Qui, 10 Luc, 11-18 element attack,
        // 19-25 status attack, 41 hit bonus, 43 heavy-hit bonus, 44 beheading bonus, 45/46 per-hit
        // damage roll range, 51/52 subtracted from Dex/Qui; 3, 4, 26-40, 49 and 50 serve the
        // defending side.
        string[] Pcit = CKansu.ItemHosei(PcID).Split(',');
        short PcCls = CDB.CDB01PC.ClsCD[PcIx];
        short PcSei = CDB.CDB01PC.Seikak[PcIx];
        short PcPow = CDB.CDB01PC.Pow[PcIx];
        short PcDex = CDB.CDB01PC.Dex[PcIx];
        short PcQui = CDB.CDB01PC.Qui[PcIx];
        short PcLuc = CDB.CDB01PC.Luc[PcIx];
        //
        short cTaiSW = Btl.PcTa1SW[PcRIx];                      // 対象獲得Index
        //
        short PcKairiki = 0;                                    // スキル[怪力]
        short PcKyusyo = 0;                                     // スキル[急所打ち]
        short PcHanteki = 0;                                    // 連続行動
        short PcBens = 0;                                       // スキル[鷹の眼光]
        short PcOrkne = 0;                                      // スキル[反撃]
        short PcKen = 0;                                        // 首はねフラグ
        short PcEffect = 0;                                     // 確かな手応え（ダメージ２倍）
        short PcEffect2 = 0;                                    // 獣への特効
        short PcEffect3 = 0;                                    // 魔物クラスへの特効
        short PcEffect4 = 0;                                    // 精霊への特効
        // Cap on MP taken per successful attack; at 0 no MP is drained.
        short PcMPSui = CKansu2.SoubiItemPoint(PcID, 4);        // ＭＰ吸収量
        short PcMPGet = 0;                                      // 吸収したＭＰ
        short PcEffect5 = 0;                                    // 職業による特効
        short PcDorin = 0;                                      // 装備による反撃
        // Equipment power code; 4, 5 and 6 or more multiply each hit by 1.5, 2 and 2.5, other
        // values leave damage unchanged.
        short PcItSP = CKansu2.SoubiItemPoint(PcID, 5);         // 装備品の威力補正
        // 攻撃対象
        short cMnID = Btl.MnID[cTaiSW];                         // 対象のモンスターID
        // cTaiSW indexes per-group arrays (MnID, MnIx, MnKz, MnSkSW), while MtaIx below indexes
        // per-individual arrays (MnNowHP, Mn*Mv, resist flags); both appear throughout and are not
        // interchangeable.
        short cMnIx = Btl.MnIx[cTaiSW];                         // 対象のモンスターIndex
        short MnSyu = UDB.UDB20Monster.Syubetu[cMnIx];          // 対象モンスターの種別
        // Number of monsters still standing in the targeted group.
        short cMnKz = Btl.MnKz[cTaiSW];                         // 対象モンスターの残り人数

        // 反射判定
        if (UDB.wkArea.wkAreaInt[8] == 1) { PcHanteki = 1; }  // 再びアタック
        if (UDB.wkArea.wkAreaInt[8] == 3) { PcOrkne = 1; }  // 反撃
        if (UDB.wkArea.wkAreaInt[8] == 2) { PcDorin = 1; }  // 装備による反撃
        // Slot 0 is reset so that it reads 1 only if this call bails out below.
        UDB.wkArea.wkAreaInt[8] = 0;
        UDB.wkArea.wkAreaInt[0] = 0;
        // 対象の存在チェック
        if (cMnKz <= 0) // 対象モンスターの人数チェック
        {
            // An emptied group ends the action: follow-up and support state are cleared and the
            // skipped flag set, and no message is written.
            UDB.wkArea.wkAreaInt[8] = 0;
            UDB.wkArea.wkAreaStr[8] = "";
            UDB.wkArea.wkAreaInt[7] = 0;
            UDB.wkArea.wkAreaStr[7] = "";
            UDB.wkArea.wkAreaInt[0] = 1;
            return;
        }
        // 真の対象再取得
        short newcTa1SW = -1;
        // Picks a live individual within the group; -1 means none is left, handled the same way as
        // an empty group.
        short MtaIx = CKansu2.MnsTarget(cTaiSW);
        if (MtaIx <= -1) // 対象モンスターが存在しない
        {
            UDB.wkArea.wkAreaInt[8] = 0;
            UDB.wkArea.wkAreaStr[8] = "";
            UDB.wkArea.wkAreaInt[7] = 0;
            UDB.wkArea.wkAreaStr[7] = "";
            UDB.wkArea.wkAreaInt[0] = 1;
            return;
        }
        // The chosen individual's action ID; 197 halves the damage total further down.
        newcTa1SW = Btl.MnActID[MtaIx];

        // モンスターの能力値の取得
        short MnQui = UDB.UDB20Monster.Qui[cMnIx];              // 敏捷
        short MnDur = UDB.UDB20Monster.Dur[cMnIx];              // 生命力
        short MnLuc = UDB.UDB20Monster.Luc[cMnIx];              // 幸運
        // モンスターの補正値、レンジの呼び出し
        string[] Mnit = CKansu.MonsterHosei(cMnID).Split(',');
        // モンスターの名前呼び出し
        short MonSW = Btl.MnSkSW[cTaiSW];                       // 魔物の判定SW
        // MnSkSW 0 selects the FName display name and also multiplies this monster's evasion and
        // defense by 1.5 below; 1 or more selects KName.
        string cMonName = "";
        if (MonSW == 0) { cMonName = UDB.UDB20Monster.FName[cMnIx]; }
        if (MonSW >= 1) { cMonName = UDB.UDB20Monster.KName[cMnIx]; }
        // 支援攻撃時は対象を引き継ぐ
        if (UDB.wkArea.wkAreaInt[7] >= 1)
        {
            // On a support follow-up the individual saved by the triggering attack replaces the
            // one just picked, so the supporter strikes the same monster.
            MtaIx = (short)UDB.wkArea.wkAreaInt[6];
            UDB.wkArea.wkAreaInt[6] = 0;
        }
        // 攻撃者の能力値にアイテム補正・戦闘中の補正を加算
        PcPow += short.Parse(Pcit[0]);                          // アイテム干渉
        PcPow += Btl.PcPowMv[PcRIx];                            // 戦闘中の補正
        PcPow = PrmGeturei(1, PcPow, PcSei);
        PcDex += short.Parse(Pcit[1]);                          // アイテム干渉
        PcDex -= short.Parse(Pcit[51]);                         // アイテム干渉
        PcDex += Btl.PcDexMv[PcRIx];                            // 戦闘中の補正
        PcDex = PrmGeturei(2, PcDex, PcSei);
        PcQui += short.Parse(Pcit[2]);                          // アイテム干渉
        PcQui -= short.Parse(Pcit[52]);                         // アイテム干渉
        PcQui += Btl.PcQuiMv[PcRIx];                            // 戦闘中の補正
        PcQui = PrmGeturei(3, PcQui, PcSei);
        PcLuc += short.Parse(Pcit[10]);                         // アイテム干渉
        PcLuc += Btl.PcLucMv[PcRIx];                            // 戦闘中の補正
        PcLuc = PrmGeturei(11, PcLuc, PcSei);
        // 対象の能力値に戦闘中の補正を加算
        short MnSei = MnSyu;
        // Monsters pass code 6 for species 6 and 5 for every other species into PrmGeturei's third
        // argument.
        if (MnSei != 6) { MnSei = 5; }
        MnQui += Btl.MnQuiMv[MtaIx];
        MnQui = PrmGeturei(3, MnQui, MnSei);
        MnDur += Btl.MnDurMv[MtaIx];
        MnDur = PrmGeturei(4, MnDur, MnSei);
        MnLuc += Btl.MnLucMv[MtaIx];
        MnLuc = PrmGeturei(11, MnLuc, MnSei);

        // 命中計算
        short cSpKaku = CKansu.SudeCombo(PcID, 1, PcDex, PcQui);
        // The two combo values bound the random number of swings; a ranged weapon item can then
        // lower the upper count.
        short cSpKeri = CKansu.SudeCombo(PcID, 2, PcDex, PcQui);
        // 連続攻撃算定
        short PcItemS = CKansu.ItemCombo(PcID);           // アイテム2回攻撃
        // Number of swings attempted this action, each of which can hit or miss independently.
        short cMultiatk = CRan.CreRan(cSpKaku, cSpKeri);
        // 計算式
        short cAtHit = 0;                                               // 命中回数
        short cMeity = 0;                                               // 命中率
        short cKaihi = 0;                                               // 回避率

        // 武器の特殊効果の確認
        short Ninja = SoubiWepETCSwGet(PcID);
        // Special-effect IDs of the main and auxiliary weapon; either one can trigger the bonuses
        // chosen further down.
        short NinjaH = SoubiWepETCSwGetHojo(PcID);
        // Extra hit bonus used only in auto-attack mode, default Dex/16; e.g. Dex 160 gives 10, or
        // 40 for class 7 whose divisor is 4.
        short Qui16 = (short)(PcDex / 16);
        // 鷹の眼光の発動判定
        if (CKansu2.SkillCheckPC(PcID, 4, 1) == 1)
        {
            // Skill 4 fires when a CreRan(1, 100) roll is 5 or less, adding 20 to hit rate.
            short t1 = 5;
            short t2 = CRan.CreRan(1, 100);
            if (t1 >= t2) { PcBens = 1; }
        }
        // オートアタック
        if (PcItemS == 999)
        {
            // Auto-attack mode: hit rate is Dex divided by PcSz[2] plus the class-based bonus, the
            // swing count is not capped, and the item hit bonus Pcit[41] is not added.
            if (CDB.CDB01PC.ClsCD[PcIx] == 1)
            {
                Qui16 = (short)(PcDex / 10);
            }
            if (CDB.CDB01PC.ClsCD[PcIx] == 5)
            {
                Qui16 = (short)(PcDex / 8);
            }
            if (CDB.CDB01PC.ClsCD[PcIx] == 7)
            {
                Qui16 = (short)(PcDex / 4);
            }
            if (CDB.CDB01PC.ClsCD[PcIx] == 13)
            {
                Qui16 = (short)(PcDex / 6);
            }
            // The class bonus is capped at 70; e.g. class 7 with Dex 400 would give 100 and is cut
            // to 70.
            if (Qui16 >= 70) { Qui16 = 70; }
            cMeity = (short)(PcDex / short.Parse(PcSz[2]));
            cMeity += Qui16;
        }
        else
        {
            // Normal mode caps the swing count at the item value.
            if (cMultiatk >= PcItemS) { cMultiatk = PcItemS; }
            cMeity = (short)(PcDex / short.Parse(PcSz[2]));
            cMeity += short.Parse(Pcit[41]);                  // アイテムによる命中率向上
        }
        // In-battle hit modifier applies in both modes.
        cMeity += Btl.PcMeity[PcRIx];                            // 戦闘での命中向上
        // 鷹の眼光判定
        if (PcBens == 1)
        {
            cMeity += 20;
        }

        // 首はね算定
        short h1 = 0;
        // Beheading chance in percent: (Dex+Luc)/50 counts only for class 13, item bonus is always
        // added, then the monster's (Qui+Luc)/50 is subtracted; e.g. class 13, Dex 120, Luc 80,
        // item 2, monster 60+40 gives 4+2-2 = 4.
        short cSPoint = (short)((PcDex + PcLuc) / 50);
        short cMnSPoint = (short)((MnQui + MnLuc) / 50);
        if (PcCls == 13) { h1 = 1; }
        cSPoint = (short)(cSPoint * h1 + short.Parse(Pcit[44]));
        cSPoint -= cMnSPoint;
        // A positive crit-rate modifier scales the chance by 1.25 and a negative one by 0.5,
        // truncating; e.g. 4 becomes 5 or 2.
        if (Btl.PcCRate[PcRIx] >= 1) { cSPoint = (short)(cSPoint * 1.25f); }
        if (Btl.PcCRate[PcRIx] <= -1) { cSPoint = (short)(cSPoint * 0.5f); }
        // 手応え算定
        short cHPoint = (short)((PcDex + PcLuc) / 50);
        short cMnHPoint = (short)((MnQui + MnLuc) / 50);
        cHPoint += short.Parse(Pcit[43]);
        cHPoint -= cMnHPoint;
        if (Btl.PcCRate[PcRIx] >= 1) { cHPoint = (short)(cHPoint * 1.5f); }
        if (Btl.PcCRate[PcRIx] <= -1) { cHPoint = (short)(cHPoint * 0.75f); }
        // 回避計算
        cKaihi = (short)(MnQui / short.Parse(Mnit[3]));
        cKaihi += UDB.UDB20Monster.BogKaihi[cMnIx];
        cKaihi += Btl.MnKaihi[MtaIx];
        if (MonSW == 0)
        {
            cKaihi = (short)(cKaihi * 1.5f);
        }
        // 命中判定
        for (short cAtkKa = 0; cAtkKa < cMultiatk; cAtkKa++)
        {
            // Each swing compares attacker hit rate plus a CreDiceZoro(2, 10) roll against evasion
            // plus another; ties count as hits.
            short AtkHit = (short)(cMeity + CRan.CreDiceZoro(2, 10));
            short KaiHit = (short)(cKaihi + CRan.CreDiceZoro(2, 10));
            if (AtkHit >= KaiHit)
            {
                cAtHit++;
                // Every hit lowers later hit rate by 10 percent with truncation, e.g. 30, 27, 24,
                // 21, so long combos land less often.
                cMeity = (short)(cMeity * 0.9f);		// 命中するたびに、補正率が落ちる
            }
        }

        // ダメージ計算用ワーク
        short Aatk = 0;                                      // 基礎ダメージ
        short cZokuDmg = 0;                                  // 属性ダメージ
        short bMnPower = 0;                                  // 防御値
        short cJtyRslt = 0;                                  // 状態異常の結果
        // Eight element slots and seven status slots; ZokuKeisan1/2 loop over these exact counts.
        short[] cZokuAt = new short[8];                      // 属性攻撃値
        short[] cJtyAt = new short[7];                       // 状態異常攻撃値
        short[] cZokuDf = new short[8];                      // 属性耐性
        short[] cJtyDf = new short[7];                       // 状態異常耐性
        short cMnButuri = 0;                                 // 物理耐性
        // 属性攻撃値
        cZokuAt[0] = (short)(short.Parse(Pcit[11]) + Btl.PcZ01At[PcRIx] + CDB.CDB01PC.Jad06[PcIx]);
        cZokuAt[1] = (short)(short.Parse(Pcit[12]) + Btl.PcZ02At[PcRIx] + CDB.CDB01PC.Jad07[PcIx]);
        cZokuAt[2] = (short)(short.Parse(Pcit[13]) + Btl.PcZ03At[PcRIx] + CDB.CDB01PC.Jad08[PcIx]);
        cZokuAt[3] = (short)(short.Parse(Pcit[14]) + Btl.PcZ04At[PcRIx] + CDB.CDB01PC.Jad09[PcIx]);
        cZokuAt[4] = (short)(short.Parse(Pcit[15]) + Btl.PcZ05At[PcRIx] + CDB.CDB01PC.Jad10[PcIx]);
        cZokuAt[5] = (short)(short.Parse(Pcit[16]) + Btl.PcZ06At[PcRIx] + CDB.CDB01PC.Jad11[PcIx]);
        cZokuAt[6] = (short)(short.Parse(Pcit[17]) + Btl.PcZ07At[PcRIx] + CDB.CDB01PC.Jad12[PcIx]);
        cZokuAt[7] = (short)(short.Parse(Pcit[18]) + Btl.PcZ08At[PcRIx] + CDB.CDB01PC.Jad13[PcIx]);
        // 状態異常攻撃値
        cJtyAt[0] = short.Parse(Pcit[19]);
        // The seven status attack values come only from equipment.
        cJtyAt[1] = short.Parse(Pcit[20]);
        cJtyAt[2] = short.Parse(Pcit[21]);
        cJtyAt[3] = short.Parse(Pcit[22]);
        cJtyAt[4] = short.Parse(Pcit[23]);
        cJtyAt[5] = short.Parse(Pcit[24]);
        cJtyAt[6] = short.Parse(Pcit[25]);
        for (short cJtyHo = 0; cJtyHo < 7; cJtyHo++)
        {
            // Only statuses with a nonzero base gain Dex/2, so a zero stays zero and that status
            // is never attempted.
            if (cJtyAt[cJtyHo] >= 1) { cJtyAt[cJtyHo] = (short)(cJtyAt[cJtyHo] + PcDex / 2); }
        }
        // 対象の属性耐性
        cZokuDf[0] = ZokuResist(UDB.UDB20Monster.ReMana[cMnIx], Btl.MnZ01Bre[MtaIx], 0);
        // ZokuResist turns the monster's base code into 4 for a weakened element (1 for a weakened
        // status) unless the base is already 1.
        cZokuDf[1] = ZokuResist(UDB.UDB20Monster.ReHi[cMnIx], Btl.MnZ02Bre[MtaIx], 0);
        cZokuDf[2] = ZokuResist(UDB.UDB20Monster.ReKori[cMnIx], Btl.MnZ03Bre[MtaIx], 0);
        cZokuDf[3] = ZokuResist(UDB.UDB20Monster.ReKaze[cMnIx], Btl.MnZ04Bre[MtaIx], 0);
        cZokuDf[4] = ZokuResist(UDB.UDB20Monster.ReDen[cMnIx], Btl.MnZ05Bre[MtaIx], 0);
        cZokuDf[5] = ZokuResist(UDB.UDB20Monster.ReTi[cMnIx], Btl.MnZ06Bre[MtaIx], 0);
        cZokuDf[6] = ZokuResist(UDB.UDB20Monster.ReSei[cMnIx], Btl.MnZ07Bre[MtaIx], 0);
        cZokuDf[7] = ZokuResist(UDB.UDB20Monster.ReYami[cMnIx], Btl.MnZ08Bre[MtaIx], 0);
        // 対象の状態異常耐性
        cJtyDf[0] = ZokuResist(UDB.UDB20Monster.ReSuim[cMnIx], Btl.MnZ11Bre[MtaIx], 1);
        // Status resistance codes follow the same scale as element codes, read by ZokuKeisan2.
        cJtyDf[1] = ZokuResist(UDB.UDB20Monster.ReTinm[cMnIx], Btl.MnZ12Bre[MtaIx], 1);
        cJtyDf[2] = ZokuResist(UDB.UDB20Monster.ReKyof[cMnIx], Btl.MnZ13Bre[MtaIx], 1);
        cJtyDf[3] = ZokuResist(UDB.UDB20Monster.ReMoud[cMnIx], Btl.MnZ14Bre[MtaIx], 1);
        cJtyDf[4] = ZokuResist(UDB.UDB20Monster.ReMahi[cMnIx], Btl.MnZ15Bre[MtaIx], 1);
        cJtyDf[5] = ZokuResist(UDB.UDB20Monster.ReSeki[cMnIx], Btl.MnZ16Bre[MtaIx], 1);
        cJtyDf[6] = ZokuResist(UDB.UDB20Monster.ReSoku[cMnIx], Btl.MnZ17Bre[MtaIx], 1);
        // Physical resistance code uses the element scale: 1 zero damage, 2 x1.5, 3 x1.2, 4 x0.5,
        // anything else unchanged.
        cMnButuri = UDB.UDB20Monster.ReButur[cMnIx];
        // 物理無効なら首はね・手応えなし
        if (cMnButuri == 1)
        {
            // A physically immune target cannot be beheaded or hit hard.
            cSPoint = 0;
            cHPoint = 0;
        }
        // A resistance code of 1 in the seventh status slot also blocks beheading.
        if (cJtyDf[6] == 1) { cSPoint = 0; }
        // Chances are compared with a CreRan(1, 100) roll, so a zero or negative chance never
        // fires.
        if (cSPoint >= CRan.CreRan(1, 100))
        {
            PcKen = 1;
        }	// 首はね
        if (cHPoint >= CRan.CreRan(1, 100))
        {
            PcEffect = 1;
        }	// 手応え
        // Beheading takes priority; a heavy hit rolled together with it is discarded.
        if (PcKen >= 1) { PcEffect = 0; }
        // With no hits neither outcome can apply.
        if (cAtHit <= 0)
        {
            PcKen = 0;
            PcEffect = 0;
        }	// 攻撃が無効ならフラグを落とす
        // 怪力
        if (CKansu2.SkillCheckPC(PcID, 1, 1) == 1 && PcKen == 0 && PcEffect == 0)
        {
            // Strength skill 1 fires on a roll of 3 or less, only when neither beheading nor heavy
            // hit fired; skill 2 below has the same gate, so both can fire together.
            short t1 = 3;
            short t2 = CRan.CreRan(1, 100);
            if (t1 >= t2) { PcKairiki = 1; }
        }
        // 急所打ち
        if (CKansu2.SkillCheckPC(PcID, 2, 1) == 1 && PcKen == 0 && PcEffect == 0)
        {
            short t1 = 3;
            short t2 = CRan.CreRan(1, 100);
            if (t1 >= t2) { PcKyusyo = 1; }
        }
        // 特効判定
        MnSyu = UDB.UDB20Monster.Syubetu[cMnIx];
        // Monster class used for the weapon effect 2 bonus.
        short cMnClass = UDB.UDB20Monster.Class[cMnIx];
        // Effect 1 boosts damage against species 9, effect 3 against species 11, effect 11 for
        // classes 7 and 13, and effect 2 against monster classes 2, 8, 9 and 10.
        if ((Ninja == 1 || NinjaH == 1) && MnSyu == 9) { PcEffect2 = 1; }
        if ((Ninja == 3 || NinjaH == 3) && MnSyu == 11) { PcEffect4 = 1; }
        if ((Ninja == 11 || NinjaH == 11) && (PcCls == 7 || PcCls == 13)) { PcEffect5 = 1; }
        if ((Ninja == 2 || NinjaH == 2) && (cMnClass == 2 || cMnClass == 8 || cMnClass == 9 || cMnClass == 10)) { PcEffect3 = 1; }
        // 基礎ダメージの算定
        Aatk = (short)(PcPow / short.Parse(PcSz[0]));                    // 基礎ダメージ攻撃ダイス
        // Defense is Dur divided by Mnit[1] plus armour and battle modifier; base attack above is
        // Pow divided by PcSz[0].
        bMnPower = (short)(MnDur / short.Parse(Mnit[1]));                // 基礎ダメージ防御ダイス
        bMnPower += UDB.UDB20Monster.BogBougo[cMnIx];                    // 防具防御
        bMnPower += Btl.MnBougo[MtaIx];                                  // 補正値
        // Applied to the summed defense, so e.g. 20 becomes 30.
        if (MonSW == 0)
        {
            bMnPower = (short)(bMnPower * 1.5f);
        }
        // 属性・状態異常の計算
        cZokuDmg = ZokuKeisan1(cZokuAt, cZokuDf);
        // Computed before any damage is known; the result only lands if damage or beheading
        // happens below, and a kill replaces it with 7.
        cJtyRslt = ZokuKeisan2(cJtyAt, cJtyDf, MtaIx);
        // Per-hit random addition range from items.
        short PcHmin = short.Parse(Pcit[45]);
        short PcHmax = short.Parse(Pcit[46]);
        short PcMultiHati = 0;                                           // 総合ダメージ
        // The element damage is added once per hit, outside the defense subtraction, so it gets
        // through even when physical damage is zero.
        for (short cAhisDo = 0; cAhisDo < cAtHit; cAhisDo++)
        {
            // Each hit is base damage plus a roll, then multipliers in order with truncation after
            // each; e.g. 20+5 = 25, heavy hit 50, beast bonus 75, minus defense 30 = 45, plus
            // element 6 = 51.
            short cDhisryo = (short)(Aatk + CRan.CreRan(PcHmin, PcHmax));
            // 物理耐性
            if (cMnButuri == 1) { cDhisryo = 0; }
            // Codes 2-4 scale the hit; code 1 zeroes it.
            if (cMnButuri == 2) { cDhisryo = (short)(cDhisryo * 1.5f); }
            if (cMnButuri == 3) { cDhisryo = (short)(cDhisryo * 1.2f); }
            if (cMnButuri == 4) { cDhisryo = (short)(cDhisryo * 0.5f); }
            // 手応え・スキル
            if (PcEffect == 1) { cDhisryo = (short)(cDhisryo * 2f); }
            // Strength and weak-point doublers stack with each other, giving x4 when both fire.
            if (PcKairiki == 1) { cDhisryo = (short)(cDhisryo * 2f); }
            if (PcKyusyo == 1) { cDhisryo = (short)(cDhisryo * 2f); }
            // 特効
            if (PcEffect2 == 1) { cDhisryo = (short)(cDhisryo * 1.5f); }
            // Weapon-effect multipliers are independent and can stack.
            if (PcEffect4 == 1) { cDhisryo = (short)(cDhisryo * 1.2f); }
            if (PcEffect3 == 1) { cDhisryo = (short)(cDhisryo * 1.5f); }
            if (PcEffect5 == 1) { cDhisryo = (short)(cDhisryo * 1.5f); }
            // 装備品の威力補正
            if (PcItSP == 4) { cDhisryo = (short)(cDhisryo * 1.5f); }
            // Equipment power multiplier is applied before defense is subtracted.
            if (PcItSP == 5) { cDhisryo = (short)(cDhisryo * 2f); }
            if (PcItSP >= 6) { cDhisryo = (short)(cDhisryo * 2.5f); }
            // 防御を引く
            cDhisryo -= bMnPower;
            // マイナス攻撃になった場合は、0
            if (cDhisryo <= 0) { cDhisryo = 0; }
            // 総合ダメージの更新
            PcMultiHati = (short)(PcMultiHati + cDhisryo + cZokuDmg);
        }
        // ダメージの反映
        string cJtyMsg = "";
        // Nothing is applied when the total is zero unless the monster was beheaded.
        if (PcMultiHati >= 1 || PcKen >= 1)
        {
            // Action ID 197 halves totals of 2 or more, e.g. 9 becomes 4.
            if (newcTa1SW == 197 && PcMultiHati >= 2) { PcMultiHati = (short)(PcMultiHati * 0.5f); }
            // ＭＰ吸収
            if (PcMPSui >= 1)
            {
                // MP gained is the smaller of the monster's current MP and the cap; e.g. cap 10
                // against 6 MP gives 6.
                if (Btl.MnNowMP[MtaIx] <= PcMPSui) { PcMPGet = Btl.MnNowMP[MtaIx]; }
                if (Btl.MnNowMP[MtaIx] > PcMPSui) { PcMPGet = PcMPSui; }
                // The member's MP is clamped to MaxMP after the gain.
                CDB.CDB01PC.NowMP[PcIx] = (short)(CDB.CDB01PC.NowMP[PcIx] + PcMPGet);
                if (CDB.CDB01PC.NowMP[PcIx] > CDB.CDB01PC.MaxMP[PcIx]) { CDB.CDB01PC.NowMP[PcIx] = CDB.CDB01PC.MaxMP[PcIx]; }
            }
            // HP is reduced and clamped at 0; reaching 0 sets result 7, replacing any status
            // rolled earlier.
            Btl.MnNowHP[MtaIx] = (short)(Btl.MnNowHP[MtaIx] - PcMultiHati);
            if (Btl.MnNowHP[MtaIx] <= 0)
            {
                // Result 7 marks the individual as defeated through MnJty07 below.
                Btl.MnNowHP[MtaIx] = 0;
                cJtyRslt = 7;
            }
            // Beheading zeroes HP regardless of damage.
            if (PcKen == 1)
            {
                Btl.MnNowHP[MtaIx] = 0;
                cJtyRslt = 7;
            }
            // 状態異常の付与
            if (cJtyRslt == 1) { Btl.MnJty01[MtaIx] = CRan.CreRan(1, 6); cJtyMsg = "は眠った。"; }
            // Sleep lasts CreRan(1, 6), silence and fear CreRan(2, 8); the other statuses store 1.
            if (cJtyRslt == 2) { Btl.MnJty02[MtaIx] = CRan.CreRan(2, 8); cJtyMsg = "は沈黙した。"; }
            if (cJtyRslt == 3) { Btl.MnJty03[MtaIx] = CRan.CreRan(2, 8); cJtyMsg = "は恐怖した。"; }
            if (cJtyRslt == 4) { Btl.MnJty04[MtaIx] = 1; cJtyMsg = "は毒に侵された。"; }
            if (cJtyRslt == 5) { Btl.MnJty05[MtaIx] = 1; cJtyMsg = "は麻痺した。"; }
            if (cJtyRslt == 6) { Btl.MnJty06[MtaIx] = 1; cJtyMsg = "は石化した。"; }
            // Only the last matching result is set, since each result code is a single value.
            if (cJtyRslt == 7) { Btl.MnJty07[MtaIx] = 1; cJtyMsg = "を倒した。"; }
            // 撃破時の獲得
            if (cJtyRslt == 7)
            {
                // Defeat updates the bestiary entry, the member's kill count and the battle's EP
                // and GP pools.
                CDBSort.CDB11Update(cMnID, 1);
                CDB.CDB01PC.Kill[PcIx]++;
                // Kill count, EP and GP are each capped at 99999999.
                if (CDB.CDB01PC.Kill[PcIx] > 99999999) { CDB.CDB01PC.Kill[PcIx] = 99999999; }
                // EP is fixed per monster while GP is rolled within the monster's range.
                Btl.BtGetEP += UDB.UDB20Monster.EPGet[cMnIx];
                Btl.BtGetGP += CRan.CreRan(UDB.UDB20Monster.GPMin[cMnIx], UDB.UDB20Monster.GPMax[cMnIx]);
                if (Btl.BtGetEP > 99999999) { Btl.BtGetEP = 99999999; }
                if (Btl.BtGetGP > 99999999) { Btl.BtGetGP = 99999999; }
            }
        }
        // 結果計算用ワーク
        string OutMes = "";
        // cRslt is the comma-separated message that ends up in wkAreaStr[0].
        string cRslt = "";
        short cRslCnt = 0;
        // ＝＝＝外れた場合＝＝＝
        if (cAtHit <= 0)
        {
            // Miss message; prefixes are added to the front, so the last one added appears first.
            cRslt = AtkMsgCre(PcID) + ",しかし外れてしまった。,";
            // Flags from the follow-up code make the message say why this extra action happened.
            if (PcHanteki == 1) { cRslt = "$スキル[連続行動]発生," + cRslt; }
            if (PcOrkne == 1) { cRslt = "$スキル[反撃]発生," + cRslt; }
            if (PcDorin == 1) { cRslt = "相手の攻撃に合わせて反撃！," + cRslt; }
        }
        // ＝＝＝通常ダメージの場合＝＝＝
        if (cAtHit >= 1)
        {
            // 首はね
            if (PcKen == 1)
            {
                // Beheading path: writes its message, restores saved commands, clears both
                // follow-up slots, cancels the group's remaining actions and returns, so no chain
                // or support check runs.
                cRslt = AtkMsgCre(PcID) + ",~" + cMonName + "の首をはねた！";
                // A support follow-up names the member being supported and restores this member's
                // own command from wkAreaStr[7], laid out as command, action ID, target 1, target
                // 2.
                if (UDB.wkArea.wkAreaInt[7] >= 1)
                {
                    short wkPcID = (short)UDB.wkArea.wkAreaInt[7];
                    short wkPcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, wkPcID);
                    string sentou = "$" + CDB.CDB01PC.Name[wkPcIx] + "を支援攻撃！";
                    // Four fields are parsed, so the saved string must hold at least four
                    // comma-separated numbers.
                    string[] Hanntei = UDB.wkArea.wkAreaStr[7].Split(',');
                    Btl.PcComIn[PcRIx] = short.Parse(Hanntei[0]);
                    Btl.PcActID[PcRIx] = short.Parse(Hanntei[1]);
                    Btl.PcTa1SW[PcRIx] = short.Parse(Hanntei[2]);
                    Btl.PcTa2SW[PcRIx] = short.Parse(Hanntei[3]);
                    cRslt = sentou + "," + cRslt;
                }
                // A counterattack likewise restores the member's interrupted command from
                // wkAreaStr[8].
                if (PcDorin >= 1 || PcOrkne >= 1)
                {
                    string[] Hanntei = UDB.wkArea.wkAreaStr[8].Split(',');
                    Btl.PcComIn[PcRIx] = short.Parse(Hanntei[0]);
                    Btl.PcActID[PcRIx] = short.Parse(Hanntei[1]);
                    Btl.PcTa1SW[PcRIx] = short.Parse(Hanntei[2]);
                    Btl.PcTa2SW[PcRIx] = short.Parse(Hanntei[3]);
                    if (PcOrkne == 1) { cRslt = "$スキル[反撃]発生," + cRslt; }
                    if (PcDorin == 1) { cRslt = "相手の攻撃に合わせて反撃！," + cRslt; }
                }
                if (PcHanteki == 1) { cRslt = "$スキル[連続行動]発生," + cRslt; }
                // Both follow-up slots are cleared before returning so the next action starts
                // clean.
                UDB.wkArea.wkAreaInt[7] = 0;
                UDB.wkArea.wkAreaStr[7] = "";
                UDB.wkArea.wkAreaInt[8] = 0;
                UDB.wkArea.wkAreaStr[8] = "";
                UDB.wkArea.wkAreaStr[0] = cRslt;
                // Cancels pending actions of the targeted group, the same call made at the normal
                // exit below.
                Btl.BtlMnsActCancel(cTaiSW);
                return;
            }
            // 通常アタック処理
            cRslt = AtkMsgCre(PcID) + "," + CMoji.HenMoji(cAtHit + "回の命中！") + ",";
            // Skill and heavy-hit notices follow the hit count; follow-up reasons go in front.
            if (PcKairiki == 1) { cRslt = cRslt + "$スキル[怪力]発生,"; }
            if (PcKyusyo == 1) { cRslt = cRslt + "$スキル[急所打ち]発生,"; }
            if (PcBens == 1) { cRslt = cRslt + "$スキル[鷹の眼光]発生,"; }
            if (PcEffect == 1) { cRslt = cRslt + "$確かな手応え！,"; }
            // Front insertion order gives counter messages priority over chain messages at the
            // start of the text.
            if (PcHanteki == 1) { cRslt = "$スキル[連続行動]発生," + cRslt; }
            if (PcOrkne == 1) { cRslt = "$スキル[反撃]発生," + cRslt; }
            if (PcDorin == 1) { cRslt = "相手の攻撃に合わせて反撃！," + cRslt; }
            // ダメージ計算のメッセージ
            if (PcMultiHati <= 0)
            {
                // The length of the full sentence decides whether a comma splits it into two
                // fragments at 20 characters or more.
                OutMes = "しかし" + cMonName + "は平然としている。";
                cRslCnt = (short)OutMes.Length;
                // The two branches rebuild the text with and without a comma after the name.
                if (cRslCnt >= 20)
                {
                    OutMes = "しかし" + cMonName + "は,平然としている。";
                }
                if (cRslCnt < 20)
                {
                    OutMes = "しかし" + cMonName + "は平然としている。";
                }
                cRslt = cRslt + OutMes + ",";
            }
            if (PcMultiHati >= 1)
            {
                // Length is measured after CMoji.HenMoji conversion, and the split places the
                // damage number in the second fragment.
                OutMes = CMoji.HenMoji(cMonName + "に" + PcMultiHati + "のダメージ！");
                cRslCnt = (short)OutMes.Length;
                // With 20 or more characters the split keeps the name and particle together in the
                // first fragment.
                if (cRslCnt >= 20)
                {
                    OutMes = CMoji.HenMoji(cMonName + "に") + "," + PcMultiHati + "のダメージ！";
                }
                if (cRslCnt < 20)
                {
                    OutMes = CMoji.HenMoji(cMonName + "に") + PcMultiHati + "のダメージ！";
                }
                cRslt = cRslt + OutMes + ",";
            }
            // ＭＰ吸収のメッセージ
            if (PcMPGet >= 1)
            {
                // Shown only when MP was actually taken; it uses the same split rule.
                OutMes = CMoji.HenMoji(cMonName + "から" + PcMPGet + "のＭＰを吸い取った！");
                cRslCnt = (short)OutMes.Length;
                if (cRslCnt >= 20)
                {
                    OutMes = CMoji.HenMoji(cMonName + "から") + "," + PcMPGet + "のＭＰを吸い取った！";
                }
                if (cRslCnt < 20)
                {
                    OutMes = CMoji.HenMoji(cMonName + "から") + PcMPGet + "のＭＰを吸い取った！";
                }
                cRslt = cRslt + OutMes + ",";
            }
            // 状態異常のメッセージ
            if (cJtyMsg != "")
            {
                // Status message is measured after conversion but rebuilt without HenMoji.
                OutMes = CMoji.HenMoji(cMonName + cJtyMsg);
                cRslCnt = (short)OutMes.Length;
                if (cRslCnt >= 20)
                {
                    // Split form puts the name and the status phrase in separate fragments.
                    OutMes = cMonName + "," + cJtyMsg;
                }
                if (cRslCnt < 20)
                {
                    OutMes = cMonName + cJtyMsg;
                }
                cRslt = cRslt + OutMes + ",";
            }
        }
        // On normal completion the group's pending actions are cancelled and the message published
        // before any follow-up is scheduled.
        Btl.BtlMnsActCancel(cTaiSW);
        // Support, chain and counter handling below may replace or extend this published message.
        UDB.wkArea.wkAreaStr[0] = cRslt;
        // 反撃の場合は行動を戻す
        if (PcDorin >= 1 || PcOrkne >= 1)
        {
            // 戻し
            string[] Hanntei = UDB.wkArea.wkAreaStr[8].Split(',');
            // A counterattack always returns the member to the command saved in wkAreaStr[8], so
            // counters never chain into support or repeat actions.
            Btl.PcComIn[PcRIx] = short.Parse(Hanntei[0]);
            Btl.PcActID[PcRIx] = short.Parse(Hanntei[1]);
            Btl.PcTa1SW[PcRIx] = short.Parse(Hanntei[2]);
            Btl.PcTa2SW[PcRIx] = short.Parse(Hanntei[3]);
            // Clears the counter state so it is not read again.
            UDB.wkArea.wkAreaInt[8] = 0;
            UDB.wkArea.wkAreaStr[8] = "";
        }
        else
        {
            // 戻し
            UDB.wkArea.wkAreaStr[8] = "";
            // 支援攻撃のチェック
            if (UDB.wkArea.wkAreaInt[7] >= 1)
            {
                // This call was itself a support follow-up: the message is prefixed with the
                // supported member's name, the supporter's command is restored, support state is
                // cleared, and no chain or further support is checked.
                short wkPcID = (short)UDB.wkArea.wkAreaInt[7];
                short wkPcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, wkPcID);
                string sentou = "$" + CDB.CDB01PC.Name[wkPcIx] + "を支援攻撃！";
                string[] Hanntei = UDB.wkArea.wkAreaStr[7].Split(',');
                Btl.PcComIn[PcRIx] = short.Parse(Hanntei[0]);
                Btl.PcActID[PcRIx] = short.Parse(Hanntei[1]);
                Btl.PcTa1SW[PcRIx] = short.Parse(Hanntei[2]);
                Btl.PcTa2SW[PcRIx] = short.Parse(Hanntei[3]);
                // Replaces the message already published above with the prefixed one.
                UDB.wkArea.wkAreaStr[0] = sentou + "," + cRslt;
                UDB.wkArea.wkAreaInt[7] = 0;
                UDB.wkArea.wkAreaStr[7] = "";
                // Returning here means a support attack cannot trigger another support attack.
                return;
            }

            // スキル：連続攻撃ロジック
            if (CKansu2.SkillCheckPC(PcID, 3, 1) == 1 && Btl.MnKz[cTaiSW] >= 1)
            {
                // Skill 3 repeats the action on a CreRan(1, 100) roll of 10 or less while the
                // group still has members; code 1 in slot 8 makes the next call announce it.
                short t1 = 10;
                short t2 = CRan.CreRan(1, 100);
                if (t1 >= t2)
                {
                    // The flag must be set before rescheduling, since the next BtlAttacktoMons
                    // reads it.
                    UDB.wkArea.wkAreaInt[8] = 1;
                    // 2回アタックの再セット
                    Btl.BtlSpeedSetRenzoku(PcRIx, PcActIx, cTaiSW);
                    // A successful repeat skips the support search.
                    return;
                }
            }
            // 支援アタックロジックの検索
            short cSyozokuIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
            // Scans the six party slots of the current party (CDB50ETC.SW[3]) in order; the first
            // member who passes every check supports.
            for (short PcPti = 0; PcPti < 6; PcPti++)
            {
                // PC名のメンバーの条件検索
                short hantPcID = -1;
                short hantPcIx = -1;
                short hFB = -1;
                // Each slot gives the member ID and its formation row hFB, used for weapon reach.
                if (PcPti == 0) { hantPcID = CDB.CDB05Syozoku.PC01[cSyozokuIx]; hFB = CDB.CDB05Syozoku.PC01FB[cSyozokuIx]; }
                if (PcPti == 1) { hantPcID = CDB.CDB05Syozoku.PC02[cSyozokuIx]; hFB = CDB.CDB05Syozoku.PC02FB[cSyozokuIx]; }
                if (PcPti == 2) { hantPcID = CDB.CDB05Syozoku.PC03[cSyozokuIx]; hFB = CDB.CDB05Syozoku.PC03FB[cSyozokuIx]; }
                if (PcPti == 3) { hantPcID = CDB.CDB05Syozoku.PC04[cSyozokuIx]; hFB = CDB.CDB05Syozoku.PC04FB[cSyozokuIx]; }
                if (PcPti == 4) { hantPcID = CDB.CDB05Syozoku.PC05[cSyozokuIx]; hFB = CDB.CDB05Syozoku.PC05FB[cSyozokuIx]; }
                if (PcPti == 5) { hantPcID = CDB.CDB05Syozoku.PC06[cSyozokuIx]; hFB = CDB.CDB05Syozoku.PC06FB[cSyozokuIx]; }
                // -1 when the ID is not in the master table.
                hantPcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, hantPcID);
                // Skips empty slots, unknown IDs and the attacker.
                if (hantPcID <= 0 || hantPcIx <= -1 || hantPcID == PcID) { continue; }
                // 状態異常チェック
                if (CDB.CDB01PC.Jty01[hantPcIx] >= 1) { continue; }
                // Members under statuses 1, 3, 5, 6, 7, 8 or 9 cannot support; statuses 2 and 4 do
                // not block.
                if (CDB.CDB01PC.Jty03[hantPcIx] >= 1) { continue; }
                if (CDB.CDB01PC.Jty05[hantPcIx] >= 1) { continue; }
                if (CDB.CDB01PC.Jty06[hantPcIx] >= 1) { continue; }
                if (CDB.CDB01PC.Jty07[hantPcIx] >= 1) { continue; }
                if (CDB.CDB01PC.Jty08[hantPcIx] >= 1) { continue; }
                if (CDB.CDB01PC.Jty09[hantPcIx] >= 1) { continue; }
                // Members with zero HP cannot support.
                if (CDB.CDB01PC.NowHP[hantPcIx] <= 0) { continue; }             // HPが０以下なら発動しない
                // 信頼度の算定表
                short kRans = CKansu2.SinraiSum(PcID, hantPcID);
                // Support chance depends on the trust sum between the two members.
                short kHant = CRan.CreRan(1, 100);
                short kPrcs = 0;
                // Trust 361-999 fires on a roll of 12 or less, 321-360 on 10, 281-320 on 7,
                // 241-280 on 5; below 241 never fires, e.g. trust 300 needs a roll of 7 or less.
                if (kRans >= 361 && kRans <= 999 && kHant <= 12) { kPrcs = 1; }
                if (kRans >= 321 && kRans <= 360 && kHant <= 10) { kPrcs = 1; }
                if (kRans >= 281 && kRans <= 320 && kHant <= 7) { kPrcs = 1; }
                if (kRans >= 241 && kRans <= 280 && kHant <= 5) { kPrcs = 1; }
                // A failed trust roll moves on to the next member.
                if (kPrcs == 0) { continue; }
                // 武器の射程と隊列の確認
                short WeaponT = CKansu2.SoubiItemPoint(hantPcID, 0);
                // Reach table indexed by target group 0-3: row 1 reaches group 0 with weapon type
                // 1, groups 0-1 with type 2 and all with type 3; row 2 reaches group 0 with type 2
                // and all with type 3.
                short[] WTyp = new short[] { 0, 0, 0, 0 };
                // Any other row and weapon pairing leaves all four entries 0, so the member cannot
                // support.
                if (hFB == 1 && WeaponT == 1) { WTyp = new short[] { 1, 0, 0, 0 }; }
                if (hFB == 1 && WeaponT == 2) { WTyp = new short[] { 1, 1, 0, 0 }; }
                if (hFB == 1 && WeaponT == 3) { WTyp = new short[] { 1, 1, 1, 1 }; }
                if (hFB == 2 && WeaponT == 2) { WTyp = new short[] { 1, 0, 0, 0 }; }
                // Later assignments replace earlier ones, but each row and type pair matches at
                // most one line.
                if (hFB == 2 && WeaponT == 3) { WTyp = new short[] { 1, 1, 1, 1 }; }
                // 支援攻撃の判定
                if (Btl.MnKz[cTaiSW] >= 1 && WTyp[cTaiSW] == 1 && cJtyRslt != 7)
                {
                    // Stores the attacker ID and true target for the supporter's call, which reads
                    // them at its start and on completion.
                    UDB.wkArea.wkAreaInt[7] = PcID;            // 支援される行動者
                    UDB.wkArea.wkAreaInt[6] = MtaIx;       // 真の対象
                    // Schedules the supporting member's attack on the same group.
                    Btl.BtlSpeedSetSien(PcPti, PcActIx, cTaiSW);     // 支援アタック実施
                    // At most one supporter per attack.
                    break;
                }
            }
        }
    }
    /* ____________魔物の攻撃処理_______________________________________________*/
    void BtlAttacktoPc()
    {
        // 攻撃者
        short MnActIx = Btl.BtlSpNo[Btl.BtlSpIx];              // 行動者Indexの取得
        // The monster's attack on a party member: the speed-order slot is the individual's index,
        // and its group is found by bands.
        short MnRIx = 0;
        // Bands map individual 0-10 to group 0, 11-20 to 1, 21-30 to 2 and 31-40 to 3; e.g. index
        // 23 is group 2.
        if (MnActIx >= 0 && MnActIx <= 10) { MnRIx = 0; }
        if (MnActIx >= 11 && MnActIx <= 20) { MnRIx = 1; }
        if (MnActIx >= 21 && MnActIx <= 30) { MnRIx = 2; }
        if (MnActIx >= 31 && MnActIx <= 40) { MnRIx = 3; }
        // Action ID 1 marks the standard attack; other IDs select special status effects in
        // ZokuKeisan4.
        short MnActID = Btl.MnActID[MnActIx];
        // MnRIx selects group data (ID, master index, name switch), while MnActIx selects
        // individual data (stat modifiers, hit, crit rate).
        short MnID = Btl.MnID[MnRIx];                          // 行動者IDの取得
        // Master-table index of the group's monster kind.
        short MnIx = Btl.MnIx[MnRIx];
        short MnSyu = UDB.UDB20Monster.Syubetu[MnIx];                        // 行動者種別の取得
        short MnPow = UDB.UDB20Monster.Pow[MnIx];                           // 攻撃者闘力
        short MnDex = UDB.UDB20Monster.Dex[MnIx];                           // 攻撃者集中力
        short MnQui = UDB.UDB20Monster.Qui[MnIx];                           // 攻撃者敏捷
        short MnVit = UDB.UDB20Monster.Vit[MnIx];
        short MnLuc = UDB.UDB20Monster.Luc[MnIx];
        // モンスターの補正値、レンジの呼び出し
        string[] MnIt1 = CKansu.MonsterHosei(MnID).Split(',');

        // 0 uses FName and also multiplies this monster's hit rate and base damage by 1.2.
        short MonSW = Btl.MnSkSW[MnRIx];                       // 魔物の判定SW
        // Beheading and painful-blow flags follow the same rules as the member's attack.
        short cKubi = 0;                                       // 首はねフラグ
        // Painful blow doubles each hit before defense.
        short cTegotae = 0;                                    // 手痛い一撃フラグ
        string MonName = "";
        if (MonSW == 0) { MonName = UDB.UDB20Monster.FName[MnIx]; }
        if (MonSW >= 1) { MonName = UDB.UDB20Monster.KName[MnIx]; }

        // 攻撃対象
        short PcTaisw = CDB.CDB50ETC.SW[3];
        // Roster row of the current party.
        short cSyozokuIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, PcTaisw);
        // MnTaiSW stores a 1-based party slot; subtracting 1 gives the 0-based slot used by the
        // Btl.Pc* arrays.
        short cPcRIx = (short)(Btl.MnTaiSW[MnActIx] - 1);
        short cPcID = 0;
        // Slots 0-5 map to party positions PC01-PC06; any other value leaves cPcID at 0.
        if (cPcRIx == 0) { cPcID = CDB.CDB05Syozoku.PC01[cSyozokuIx]; }
        if (cPcRIx == 1) { cPcID = CDB.CDB05Syozoku.PC02[cSyozokuIx]; }
        if (cPcRIx == 2) { cPcID = CDB.CDB05Syozoku.PC03[cSyozokuIx]; }
        if (cPcRIx == 3) { cPcID = CDB.CDB05Syozoku.PC04[cSyozokuIx]; }
        if (cPcRIx == 4) { cPcID = CDB.CDB05Syozoku.PC05[cSyozokuIx]; }
        if (cPcRIx == 5) { cPcID = CDB.CDB05Syozoku.PC06[cSyozokuIx]; }
        // Master-table index of the targeted member.
        short PcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, cPcID);
        short PcSei = CDB.CDB01PC.Seikak[PcIx];
        short wQui = CDB.CDB01PC.Qui[PcIx];
        short wDur = CDB.CDB01PC.Dur[PcIx];
        short wVit = CDB.CDB01PC.Vit[PcIx];
        short wLuc = CDB.CDB01PC.Luc[PcIx];
        // Action ID of the targeted member; 197 halves the damage total below.
        short cActID = -1;
        // Only slots 0-5 are valid targets; otherwise the action is skipped.
        if (cPcRIx >= 0 && cPcRIx <= 5)
        {
            cActID = Btl.PcActID[cPcRIx];
        }
        else
        {
            // With debugging on, logs the bad slot and the acting individual's HP and blocking
            // statuses.
            if (UDB.DebugSW)
            {
                string Debug = "";
                Debug += "?????????? Error cPcRIx:" + cPcRIx;
                Debug += " cMnAIx:" + MnActIx;
                Debug += " MnsHP:" + Btl.MnNowHP[MnActIx];
                Debug += " Jty01:" + Btl.MnJty01[MnActIx];
                Debug += " Jty05:" + Btl.MnJty05[MnActIx];
                Debug += " Jty06:" + Btl.MnJty06[MnActIx];
                Debug += " Jty07:" + Btl.MnJty07[MnActIx];
                print(Debug);
            }
            // Marks the action as skipped without writing a message.
            UDB.wkArea.wkAreaInt[0] = 1;
            return;
        }
        // Divisors: index 1 divides Dur for defense and 3 divides Qui for evasion.
        string[] PcSz = CKansu.SzkClsHosei(cPcID).Split(',');
        // Item modifiers for the defender: 2, 3, 4, 10 stats, 26-33 element resist, 34-40 status
        // resist, 49 evasion, 50 defense, 52 subtracted from Qui.
        string[] Pcit = CKansu.ItemHosei(cPcID).Split(',');
        string cPcNa = CDB.CDB01PC.Name[PcIx];

        // スキル発動フラグ
        short cTeppeki = 0;	// 鉄壁
        // Each flag is set only if its skill fires, and it controls the message text.
        short cMikiri = 0;	// 見切り
        short cYami = 0;	// 闇潜み
        short cFukutsu = 0;	// 不屈の魂
        // 対象の存在継続チェック
        if (CDB.CDB01PC.NowHP[PcIx] <= 0)
        {
            // Attacks on a member already at zero HP are skipped.
            UDB.wkArea.wkAreaInt[0] = 1;
            return;
        }
        // 攻撃者の能力値に戦闘中の補正を加算
        short MnSei = MnSyu;
        // Same species mapping as the member's attack, giving 6 or 5.
        if (MnSei != 6) { MnSei = 5; }
        // Monster stats use the individual's in-battle modifiers, then PrmGeturei.
        MnPow += Btl.MnPowMv[MnActIx];
        MnPow = PrmGeturei(1, MnPow, MnSei);
        MnDex += Btl.MnDexMv[MnActIx];
        MnDex = PrmGeturei(2, MnDex, MnSei);
        MnQui += Btl.MnQuiMv[MnActIx];
        MnQui = PrmGeturei(3, MnQui, MnSei);
        MnVit += Btl.MnVitMv[MnActIx];
        MnVit = PrmGeturei(5, MnVit, MnSei);
        MnLuc += Btl.MnLucMv[MnActIx];
        MnLuc = PrmGeturei(11, MnLuc, MnSei);
        // 対象の能力値にアイテム補正・戦闘中の補正を加算
        wQui += short.Parse(Pcit[2]);
        // Member Qui, Dur, Vit and Luc are item-adjusted and battle-adjusted, then scaled with the
        // member's own code.
        wQui -= short.Parse(Pcit[52]);
        wQui += Btl.PcQuiMv[cPcRIx];
        wQui = PrmGeturei(3, wQui, PcSei);
        wDur += short.Parse(Pcit[3]);
        wDur += Btl.PcDurMv[cPcRIx];
        wDur = PrmGeturei(4, wDur, PcSei);
        wVit += short.Parse(Pcit[4]);
        wVit += Btl.PcVitMv[cPcRIx];
        wVit = PrmGeturei(4, wVit, PcSei);
        wLuc += short.Parse(Pcit[10]);
        wLuc += Btl.PcLucMv[cPcRIx];
        wLuc = PrmGeturei(11, wLuc, PcSei);
        // 攻撃回数
        short cKaiMin = UDB.UDB20Monster.KaiMin[MnIx];
        // The monster attacks a random number of times between KaiMin and KaiMax.
        short cKaiMax = UDB.UDB20Monster.KaiMax[MnIx];
        // Each of these swings is contested separately.
        short cAtkCnt = CRan.CreRan(cKaiMin, cKaiMax);
        short cAtHit = 0;                    // 命中回数
        short cMeit = 0;                     // 命中
        short cKaiH = 0;                     // 回避
        // 命中計算
        cMeit = (short)(MnDex / short.Parse(MnIt1[2]));
        // Hit rate is Dex divided by MnIt1[2], plus weapon hit bonus, plus battle modifier.
        cMeit += UDB.UDB20Monster.WEpMei[MnIx];
        cMeit += Btl.MnMeity[MnActIx];
        // Scaling comes after all additions, e.g. 25 becomes 30.
        if (MonSW == 0)
        {
            cMeit = (short)(cMeit * 1.2f);
        }
        // 回避計算
        cKaiH = (short)(wQui / short.Parse(PcSz[3]));
        // Member evasion adds item evasion, battle modifier and the member's Jad14 value.
        cKaiH += short.Parse(Pcit[49]);
        cKaiH += Btl.PcKaihi[cPcRIx];
        // Jad14 is a stored per-member value added straight to evasion.
        cKaiH += CDB.CDB01PC.Jad14[PcIx];
        // 首はね算定
        short dSPoint = 0;
        // Beheading chance is the monster's (Dex+Luc)/50 plus weapon bonus, minus the member's
        // (Qui+Luc)/50, with no class gate.
        short cMnSPoint = (short)((MnDex + MnLuc) / 50);
        short cPcSPoint = (short)((wQui + wLuc) / 50);
        // WEpHisatu is the monster weapon's beheading bonus.
        dSPoint = (short)(cMnSPoint + UDB.UDB20Monster.WEpHisatu[MnIx]);
        dSPoint -= cPcSPoint;
        // Crit-rate modifier scales by 1.25 or 0.5 with truncation.
        if (Btl.MnCRate[MnActIx] >= 1) { dSPoint = (short)(dSPoint * 1.25f); }
        if (Btl.MnCRate[MnActIx] <= -1) { dSPoint = (short)(dSPoint * 0.5f); }
        // 手痛い一撃算定
        short cOrtKM = 0;
        // Painful-blow chance uses the same base with the weapon's WEpKaisn bonus.
        short cMnHPoint = (short)((MnDex + MnLuc) / 50);
        short cPcHPoint = (short)((wQui + wLuc) / 50);
        // Resulting value is a percent chance compared with a 1-100 roll.
        cOrtKM = (short)(cMnHPoint + UDB.UDB20Monster.WEpKaisn[MnIx]);
        cOrtKM -= cPcHPoint;
        // Scaled by 1.5 or 0.75.
        if (Btl.MnCRate[MnActIx] >= 1) { cOrtKM = (short)(cOrtKM * 1.5f); }
        if (Btl.MnCRate[MnActIx] <= -1) { cOrtKM = (short)(cOrtKM * 0.75f); }
        // 命中判定
        for (short cAtkKa = 0; cAtkKa < cAtkCnt; cAtkKa++)
        {
            // Same contest as the member's attack, with ties going to the attacker.
            short AtkHit = (short)(cMeit + CRan.CreDiceZoro(2, 10));
            short KaiHit = (short)(cKaiH + CRan.CreDiceZoro(2, 10));
            if (AtkHit >= KaiHit)
            {
                cAtHit++;
                // Each hit reduces later hit rate by 10 percent.
                cMeit = (short)(cMeit * 0.9f);		// 命中するたびに、補正率が落ちる
            }
        }
        // ダメージ計算用ワーク
        short Aatk = 0;                                      // 基礎ダメージ
        short cZokuDmg = 0;                                  // 属性ダメージ
        short bPcPower = 0;                                  // 防御値
        short cJtyRslt = 0;                                  // 状態異常の結果
        short[] cZokuAt = new short[8];                      // 属性攻撃値
        // Eight status slots here: the seventh (index 6) and the eighth (AtEngD, index 7) feed
        // only ZokuKeisan4's special branch.
        short[] cJtyAt = new short[8];                       // 状態異常攻撃値
        short[] cZokuDf = new short[8];                      // 属性耐性
        short[] cJtyDf = new short[7];                       // 状態異常耐性
        // 属性攻撃値
        cZokuAt[0] = (short)(UDB.UDB20Monster.AtMana[MnIx] + Btl.MnZ01At[MnActIx]);
        cZokuAt[1] = (short)(UDB.UDB20Monster.AtHi[MnIx] + Btl.MnZ02At[MnActIx]);
        cZokuAt[2] = (short)(UDB.UDB20Monster.AtKori[MnIx] + Btl.MnZ03At[MnActIx]);
        cZokuAt[3] = (short)(UDB.UDB20Monster.AtKaze[MnIx] + Btl.MnZ04At[MnActIx]);
        cZokuAt[4] = (short)(UDB.UDB20Monster.AtDen[MnIx] + Btl.MnZ05At[MnActIx]);
        cZokuAt[5] = (short)(UDB.UDB20Monster.AtTi[MnIx] + Btl.MnZ06At[MnActIx]);
        cZokuAt[6] = (short)(UDB.UDB20Monster.AtSei[MnIx] + Btl.MnZ07At[MnActIx]);
        cZokuAt[7] = (short)(UDB.UDB20Monster.AtYami[MnIx] + Btl.MnZ08At[MnActIx]);
        // 状態異常攻撃値
        cJtyAt[0] = UDB.UDB20Monster.AtSuim[MnIx];
        cJtyAt[1] = UDB.UDB20Monster.AtTinm[MnIx];
        cJtyAt[2] = UDB.UDB20Monster.AtKyof[MnIx];
        cJtyAt[3] = UDB.UDB20Monster.AtMoud[MnIx];
        cJtyAt[4] = UDB.UDB20Monster.AtMahi[MnIx];
        cJtyAt[5] = UDB.UDB20Monster.AtSeki[MnIx];
        cJtyAt[6] = UDB.UDB20Monster.AtSoku[MnIx];
        // Slot 7 holds the strength of the experience, age and MP attacks.
        cJtyAt[7] = UDB.UDB20Monster.AtEngD[MnIx];
        // Standard attacks add Dex/2 to every nonzero status value; special actions add Vit/2
        // instead; slot 7 is never boosted.
        if (MnActID == 1)
        {
            for (short cJtyHo = 0; cJtyHo < 7; cJtyHo++)
            {
                if (cJtyAt[cJtyHo] >= 1) { cJtyAt[cJtyHo] = (short)(cJtyAt[cJtyHo] + MnDex / 2); }
            }
        }
        // For special actions the boosted value is what ZokuKeisan4 compares.
        if (MnActID != 1)
        {
            for (short cJtyHo = 0; cJtyHo < 7; cJtyHo++)
            {
                if (cJtyAt[cJtyHo] >= 1) { cJtyAt[cJtyHo] = (short)(cJtyAt[cJtyHo] + MnVit / 2); }
            }
        }
        // 対象の属性耐性
        cZokuDf[0] = ZokuResist(short.Parse(Pcit[26]), Btl.PcZ01Bre[cPcRIx], 0);
        // Member element resistance comes from items, with in-battle weakening applied by
        // ZokuResist.
        cZokuDf[1] = ZokuResist(short.Parse(Pcit[27]), Btl.PcZ02Bre[cPcRIx], 0);
        cZokuDf[2] = ZokuResist(short.Parse(Pcit[28]), Btl.PcZ03Bre[cPcRIx], 0);
        cZokuDf[3] = ZokuResist(short.Parse(Pcit[29]), Btl.PcZ04Bre[cPcRIx], 0);
        cZokuDf[4] = ZokuResist(short.Parse(Pcit[30]), Btl.PcZ05Bre[cPcRIx], 0);
        cZokuDf[5] = ZokuResist(short.Parse(Pcit[31]), Btl.PcZ06Bre[cPcRIx], 0);
        cZokuDf[6] = ZokuResist(short.Parse(Pcit[32]), Btl.PcZ07Bre[cPcRIx], 0);
        cZokuDf[7] = ZokuResist(short.Parse(Pcit[33]), Btl.PcZ08Bre[cPcRIx], 0);
        // 対象の状態異常耐性
        cJtyDf[0] = ZokuResist(short.Parse(Pcit[34]), Btl.PcZ11Bre[cPcRIx], 1);
        // Status resistance codes feed ZokuKeisan3/4.
        cJtyDf[1] = ZokuResist(short.Parse(Pcit[35]), Btl.PcZ12Bre[cPcRIx], 1);
        cJtyDf[2] = ZokuResist(short.Parse(Pcit[36]), Btl.PcZ13Bre[cPcRIx], 1);
        cJtyDf[3] = ZokuResist(short.Parse(Pcit[37]), Btl.PcZ14Bre[cPcRIx], 1);
        cJtyDf[4] = ZokuResist(short.Parse(Pcit[38]), Btl.PcZ15Bre[cPcRIx], 1);
        cJtyDf[5] = ZokuResist(short.Parse(Pcit[39]), Btl.PcZ16Bre[cPcRIx], 1);
        cJtyDf[6] = ZokuResist(short.Parse(Pcit[40]), Btl.PcZ17Bre[cPcRIx], 1);
        // Resistance code 1 in the seventh status slot blocks beheading.
        if (cJtyDf[6] == 1) { dSPoint = 0; }
        // Chance values of zero or below never fire.
        if (dSPoint >= CRan.CreRan(1, 100)) { cKubi = 1; }
        if (cOrtKM >= CRan.CreRan(1, 100)) { cTegotae = 1; }
        // Beheading overrides painful blow.
        if (cKubi >= 1) { cTegotae = 0; }
        // No hits clears both flags.
        if (cAtHit <= 0)
        {
            cKubi = 0;
            cTegotae = 0;
        }	// 攻撃が無効ならフラグを落とす
        // 基礎ダメージの算定
        Aatk = (short)(MnPow / short.Parse(MnIt1[0]));
        // Member defense is Dur divided by PcSz[1] plus item defense, battle modifier and Jad15;
        // base attack is Pow divided by MnIt1[0].
        bPcPower = (short)(wDur / short.Parse(PcSz[1]));
        bPcPower += short.Parse(Pcit[50]);
        bPcPower += Btl.PcBougo[cPcRIx];
        // Jad15 is a stored per-member value added straight to defense.
        bPcPower += CDB.CDB01PC.Jad15[PcIx];
        // MonSW 0 raises base attack by 1.2.
        if (MonSW == 0)
        {
            Aatk = (short)(Aatk * 1.2f);
        }
        // Element damage is computed once and added on every hit.
        cZokuDmg = ZokuKeisan1(cZokuAt, cZokuDf);
        // 鉄壁
        if (CKansu2.SkillCheckPC(cPcID, 6, 1) == 1)
        {
            // Iron-wall skill 6 triples defense on a roll of 10 or less; element damage is already
            // computed, so only the physical part is affected.
            short t1 = 10;
            short t2 = CRan.CreRan(1, 100);
            if (t1 >= t2)
            {
                // Tripling happens after all defense additions.
                bPcPower *= 3;
                cTeppeki = 1;
            }
        }
        // 見切り
        if (CKansu2.SkillCheckPC(cPcID, 7, 1) == 1)
        {
            // Skill 7 turns every hit into a miss on a roll of 5 or less and clears beheading and
            // painful blow.
            short t1 = 5;
            short t2 = CRan.CreRan(1, 100);
            if (t1 >= t2)
            {
                // Zeroing the hit count skips the damage loop and selects the miss message.
                cAtHit = 0;
                cMikiri = 1;
                cKubi = 0;
                cTegotae = 0;
            }
        }
        // 闇潜み
        if (CKansu2.SkillCheckPC(cPcID, 9, 1) == 1)
        {
            // Skill 9 has the same effect but cannot fire when skill 7 already did, so only one is
            // announced.
            short t1 = 5;
            short t2 = CRan.CreRan(1, 100);
            // The roll happens even when the first skill fired.
            if (t1 >= t2 && cMikiri == 0)
            {
                cAtHit = 0;
                cYami = 1;
                cKubi = 0;
                cTegotae = 0;
            }
        }
        // ダメージ計算
        short cWepMin = UDB.UDB20Monster.WEpMin[MnIx];
        // Per-hit weapon roll range.
        short cWepMax = UDB.UDB20Monster.WEpMax[MnIx];
        short cAhis = 0;                                     // 総合ダメージ
        // With zero hits the total stays 0 and nothing is applied.
        for (short cAhisDo = 0; cAhisDo < cAtHit; cAhisDo++)
        {
            // Each hit is base attack plus the weapon roll; e.g. 18+4 = 22, painful blow 44, minus
            // defense 30 = 14, plus element 3 = 17.
            short cDhisryo = (short)(Aatk + CRan.CreRan(cWepMin, cWepMax));
            // Doubling comes before defense, so it matters most against high defense.
            if (cTegotae == 1) { cDhisryo = (short)(cDhisryo * 2f); }
            cDhisryo -= bPcPower;
            if (cDhisryo <= 0) { cDhisryo = 0; }
            // Element damage is added even when physical damage was cut to zero.
            cAhis = (short)(cAhis + cDhisryo + cZokuDmg);
        }
        // 仲間による気そらし
        string[] Hanntei = SinraiKiSorasi(cPcID).Split(',');
        // SinraiKiSorasi returns "allyID,rate"; an ID of 0 means no ally stepped in.
        short hantei = short.Parse(Hanntei[0]);
        // Damage multiplier applied when an ally distracts the attacker.
        float cSinRate = float.Parse(Hanntei[1]);
        string hanPCName = "";
        // A distraction needs an ally, positive damage and no beheading.
        if (hantei >= 1 && cAhis > 0 && cKubi == 0)
        {
            short tIndex = (short)Array.IndexOf(CDB.CDB01PC.ID, hantei);
            hanPCName = CDB.CDB01PC.Name[tIndex];
            // Scales the whole total, e.g. 50 with rate 0.5 becomes 25.
            cAhis = (short)(cAhis * cSinRate);
        }
        // ダメージの反映
        string cJtyMsg = "";
        // Damage lands only when the total is at least 1 or on beheading.
        if (cAhis >= 1 || cKubi == 1)
        {
            // Target action ID 197 halves totals of 2 or more.
            if (cActID == 197 && cAhis >= 2) { cAhis = (short)(cAhis * 0.5f); }
            // HP is reduced before the defeat check, which may then reset it to 1 or 0.
            CDB.CDB01PC.NowHP[PcIx] = (short)(CDB.CDB01PC.NowHP[PcIx] - cAhis);
            // Zero HP or beheading brings the last-stand check.
            if (CDB.CDB01PC.NowHP[PcIx] <= 0 || cKubi == 1)
            {
                // 不屈の魂
                short t1 = 10;
                // The roll is taken even when the member lacks the skill.
                short t2 = CRan.CreRan(1, 100);
                // Skill 14 at level 3 on a roll of 10 or less leaves the member at 1 HP and
                // cancels beheading, so the normal damage message follows.
                if (CKansu2.SkillCheckPC(cPcID, 14, 3) == 1 && t1 >= t2)
                {
                    // HP is set to exactly 1 whatever damage was dealt.
                    CDB.CDB01PC.NowHP[PcIx] = 1;
                    cFukutsu = 1;
                    cKubi = 0;
                }
                else
                {
                    // Otherwise the death penalty is applied with the member's luck modifier, HP
                    // is set to 0 and the result is defeat.
                    CKansu2.DeathPenalty(cPcID, Btl.PcLucMv[cPcRIx]);
                    CDB.CDB01PC.NowHP[PcIx] = 0;
                    cJtyRslt = 7;
                }
            }
            // 状態異常の判定
            if (cJtyRslt != 7)
            {
                // Statuses are rolled only if the member survived; standard attacks use
                // ZokuKeisan3, special actions ZokuKeisan4.
                if (MnActID == 1) { cJtyRslt = ZokuKeisan3(cJtyAt, cJtyDf, cPcRIx, wDur, wVit); }
                if (MnActID != 1) { cJtyRslt = ZokuKeisan4(cJtyAt, cJtyDf, cPcRIx, wDur, wVit, MnActID, PcIx); }
            }
            // Player-side durations: sleep CreRan(1, 4), silence and fear CreRan(1, 8); others
            // store 1.
            if (cJtyRslt == 1) { CDB.CDB01PC.Jty01[PcIx] = CRan.CreRan(1, 4); cJtyMsg = "は眠った。"; }
            if (cJtyRslt == 2) { CDB.CDB01PC.Jty02[PcIx] = CRan.CreRan(1, 8); cJtyMsg = "は沈黙した。"; }
            if (cJtyRslt == 3) { CDB.CDB01PC.Jty03[PcIx] = CRan.CreRan(1, 8); cJtyMsg = "は恐怖した。"; }
            if (cJtyRslt == 4) { CDB.CDB01PC.Jty04[PcIx] = 1; cJtyMsg = "は毒に侵された。"; }
            if (cJtyRslt == 5) { CDB.CDB01PC.Jty05[PcIx] = 1; cJtyMsg = "は麻痺した。"; }
            if (cJtyRslt == 6) { CDB.CDB01PC.Jty06[PcIx] = 1; cJtyMsg = "は石化した。"; }
            if (cJtyRslt == 7) { CDB.CDB01PC.Jty07[PcIx] = 1; cJtyMsg = "は倒れた。"; }
            // Results 8-10 already took effect inside ZokuKeisan4; only the message is set here.
            if (cJtyRslt == 8) { cJtyMsg = "は経験を失った。"; }
            if (cJtyRslt == 9) { cJtyMsg = "は若さを失った。"; }
            if (cJtyRslt == 10) { cJtyMsg = "はＭＰを吸われた。"; }
            // 反撃の判定
            short cCntEq = 0;                                // 装備による反撃
            // Equipment and skill counters are rolled separately, each firing on a roll of 20 or
            // less.
            short cCntSk = 0;                                // スキルによる反撃
            short cCounter = 0;
            // SoubiItemPoint code 3 returns 1 for counterattack equipment.
            if (CKansu2.SoubiItemPoint(cPcID, 3) == 1) { cCntEq = 1; }
            if (CKansu2.SkillCheckPC(cPcID, 5, 1) == 1) { cCntSk = 1; }
            // Equipment counter gives 1.
            if (cCntEq >= 1 && CRan.CreRan(1, 100) <= 20) { cCounter = 1; }
            // Skill counter overrides with 2 when both fire.
            if (cCntSk >= 1 && CRan.CreRan(1, 100) <= 20) { cCounter = 2; }
            // A counter is checked only after damage or beheading landed.
            if (cCounter >= 1)
            {
                // 武器の射程と隊列の確認
                short hFB = 0;
                // Same reach table as the support search, indexed here by the attacking monster's
                // group.
                short WeaponT = CKansu2.SoubiItemPoint(cPcID, 0);
                short[] WTyp = new short[] { 0, 0, 0, 0 };
                // Row of the defending member's own party slot.
                if (cPcRIx == 0) { hFB = CDB.CDB05Syozoku.PC01FB[cSyozokuIx]; }
                if (cPcRIx == 1) { hFB = CDB.CDB05Syozoku.PC02FB[cSyozokuIx]; }
                if (cPcRIx == 2) { hFB = CDB.CDB05Syozoku.PC03FB[cSyozokuIx]; }
                if (cPcRIx == 3) { hFB = CDB.CDB05Syozoku.PC04FB[cSyozokuIx]; }
                if (cPcRIx == 4) { hFB = CDB.CDB05Syozoku.PC05FB[cSyozokuIx]; }
                if (cPcRIx == 5) { hFB = CDB.CDB05Syozoku.PC06FB[cSyozokuIx]; }
                // Rows and weapon types give the same reach as in the support check.
                if (hFB == 1 && WeaponT == 1) { WTyp = new short[] { 1, 0, 0, 0 }; }
                if (hFB == 1 && WeaponT == 2) { WTyp = new short[] { 1, 1, 0, 0 }; }
                if (hFB == 1 && WeaponT == 3) { WTyp = new short[] { 1, 1, 1, 1 }; }
                if (hFB == 2 && WeaponT == 2) { WTyp = new short[] { 1, 0, 0, 0 }; }
                if (hFB == 2 && WeaponT == 3) { WTyp = new short[] { 1, 1, 1, 1 }; }
                // 状態異常チェック
                short cKaSW = 0;
                // A downed member or one under statuses 1, 5, 6, 7, 8 or 9 cannot counter.
                if (CDB.CDB01PC.NowHP[PcIx] <= 0) { cKaSW = 1; }
                if (CDB.CDB01PC.Jty01[PcIx] >= 1) { cKaSW = 1; }
                if (CDB.CDB01PC.Jty05[PcIx] >= 1) { cKaSW = 1; }
                if (CDB.CDB01PC.Jty06[PcIx] >= 1) { cKaSW = 1; }
                if (CDB.CDB01PC.Jty07[PcIx] >= 1) { cKaSW = 1; }
                if (CDB.CDB01PC.Jty08[PcIx] >= 1) { cKaSW = 1; }
                if (CDB.CDB01PC.Jty09[PcIx] >= 1) { cKaSW = 1; }
                // Counter happens only if the weapon reaches the attacker's group.
                if (WTyp[MnRIx] == 1 && cKaSW == 0)
                {
                    // Stores 2 for an equipment counter or 3 for a skill counter, the codes
                    // BtlAttacktoMons reads on its next call.
                    UDB.wkArea.wkAreaInt[8] = cCounter + 1;
                    // Schedules the member's counterattack against this monster.
                    Btl.BtlSpeedSetHangeki(cPcRIx, MnActIx, MnRIx);
                }
            }
        }
        // メッセージ作成
        string bhan = "";
        // Message is built after all effects so it can reflect skills, last stand and statuses.
        string cRslt = "";
        short cBhisCo = 0;
        // Misses, including those forced by the dodge skills, print the miss message.
        if (cAtHit <= 0)
        {
            // The monster's own attack phrase starts every message.
            cRslt = AtkMsgCreMns(MnID, MnRIx) + ",しかし外れてしまった。,";
            // Skill notices are put in front.
            if (cMikiri == 1) { cRslt = "$スキル[見切り]発生," + cRslt; }
            if (cYami == 1) { cRslt = "$スキル[闇潜み]発生," + cRslt; }
        }
        if (cAtHit >= 1)
        {
            // 首はね
            if (cKubi == 1)
            {
                // Beheading replaces every other message, cancels the member's pending action and
                // returns.
                cRslt = AtkMsgCreMns(MnID, MnRIx) + ",~" + cPcNa + "は首をはねられた！,";
                // The cancelled action belongs to the member who was beheaded.
                Btl.BtlPcActCancel();
                UDB.wkArea.wkAreaStr[0] = cRslt;
                // Returning skips damage, status and distraction messages.
                return;
            }
            // Heavy blow inserts its notice before the hit count.
            if (cTegotae == 0)
            {
                cRslt = AtkMsgCreMns(MnID, MnRIx) + "," + CMoji.HenMoji(cAtHit + "回の命中！") + ",";
            }
            if (cTegotae == 1)
            {
                cRslt = AtkMsgCreMns(MnID, MnRIx) + ",手痛い一撃！," + CMoji.HenMoji(cAtHit + "回の命中！") + ",";
            }
            // Skill notices follow the hit count.
            if (cTeppeki == 1) { cRslt = cRslt + "$スキル[鉄壁]発生,"; }
            if (cFukutsu == 1) { cRslt = cRslt + "$スキル[不屈の魂]発生,"; }

            // Shown when all hits did zero damage.
            if (cAhis <= 0)
            {
                // Length is measured on the text without the final full stop; the branches below
                // add it back.
                bhan = "しかし" + cPcNa + "はダメージを受けない";
                cBhisCo = (short)bhan.Length;
                // A comma after the name splits the sentence into two fragments at 20 characters
                // or more.
                if (cBhisCo >= 20)
                {
                    bhan = "しかし" + cPcNa + "は,ダメージを受けない。";
                }
                if (cBhisCo < 20)
                {
                    bhan = "しかし" + cPcNa + "はダメージを受けない。";
                }
                cRslt = cRslt + bhan + ",";
            }

            if (cAhis >= 1)
            {
                // Distraction notice is placed before the damage line.
                if (hantei >= 1)
                {
                    // Split at 20 characters or more with a comma after the ally's name.
                    string hanPC = hanPCName + "が" + MonName + "の気をそらした,";
                    short hanPCLen = (short)hanPC.Length;
                    if (hanPCLen >= 20)
                    {
                        hanPC = hanPCName + "が," + MonName + "の気をそらした,";
                    }
                    if (hanPCLen < 20)
                    {
                        hanPC = hanPCName + "が" + MonName + "の気をそらした,";
                    }
                    cRslt += hanPC;
                }

                // Damage line uses the same split as the member's attack.
                bhan = CMoji.HenMoji(cPcNa + "に" + cAhis + "のダメージ！");
                cBhisCo = (short)bhan.Length;
                if (cBhisCo >= 20)
                {
                    bhan = CMoji.HenMoji(cPcNa + "に") + "," + cAhis + "のダメージ！";
                }
                if (cBhisCo < 20)
                {
                    bhan = CMoji.HenMoji(cPcNa + "に") + cAhis + "のダメージ！";
                }
                cRslt = cRslt + bhan + ",";
            }
            // 状態異常のメッセージ
            if (cJtyMsg != "")
            {
                // Status message is measured after conversion but rebuilt without HenMoji.
                bhan = CMoji.HenMoji(cPcNa + cJtyMsg);
                cBhisCo = (short)bhan.Length;
                if (cBhisCo >= 20)
                {
                    bhan = cPcNa + "," + cJtyMsg;
                }
                if (cBhisCo < 20)
                {
                    bhan = cPcNa + cJtyMsg;
                }
                cRslt = cRslt + bhan + ",";
            }
            // Last-stand message comes last and has no trailing comma.
            if (cFukutsu == 1)
            {
                // Appended after the status text.
                cRslt = cRslt + cPcNa + "は踏み止まった";
            }
        }
        // Cancels pending actions of the member via BtlPcActCancel, then publishes the message.
        Btl.BtlPcActCancel();
        UDB.wkArea.wkAreaStr[0] = cRslt;
    }

    /* ____________________________________________________________________*/
    // 攻撃メッセージ作成
    string AtkMsgCre(short wPcID)
    {
        // Builds the member's attack phrase "name は weapon particle verb", picking a verb at
        // random by weapon category.
        short cPcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, wPcID);
        short wItemID = 0;
        short wBukiBN = 0;
        short wBukiRR = 0;
        // Scans the whole held-item table.
        short cItemC = (short)CDB.CDB02SyojiItem.ID.Length;
        short cRan = 0;

        // メッセージの作成
        string oMsg = CDB.CDB01PC.Name[cPcIx] + "は";
        // Length of the subject part, used by the split rule at the end.
        short Len1 = (short)oMsg.Length;
        string BukiName = "";
        short BukiLen = 0;
        string sMsg1 = "";
        string sMsg2 = "";
        // Only the first equipped weapon that passes the filter is used.
        for (short cItemI = 0; cItemI < cItemC; cItemI++)
        {
            // Weapons are item IDs 2000-2999 owned by this member and equipped.
            if (CDB.CDB02SyojiItem.ID[cItemI] == wPcID && CDB.CDB02SyojiItem.ItemID[cItemI] >= 2000 && CDB.CDB02SyojiItem.ItemID[cItemI] <= 2999 && CDB.CDB02SyojiItem.Soubi[cItemI] == 1)
            {
                wItemID = CDB.CDB02SyojiItem.ItemID[cItemI];
                wBukiBN = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)wItemID);
                wBukiRR = (short)UDB.UDB06Buki.Bunrui[wBukiBN];
                // Categories 16, 18 and 20 are skipped, matching the auxiliary weapons picked by
                // SoubiWepETCSwGetHojo.
                if (wBukiRR == 16 || wBukiRR == 18 || wBukiRR == 20)
                {
                    continue;
                }
                // A custom name, if set, overrides the master-table weapon name.
                if (CDB.CDB02SyojiItem.UseName[cItemI] != "" && CDB.CDB02SyojiItem.UseName[cItemI] != null)
                {
                    BukiName = CDB.CDB02SyojiItem.UseName[cItemI];
                }
                if (BukiName == "")
                {
                    BukiName = UDB.UDB06Buki.KName[wBukiBN];
                }
                // Adds 1 to count the particle after the name.
                BukiLen = (short)(BukiName.Length + 1);
                break;
            }
        }
        // 素手判定
        if (wItemID == 0)
        {
            // No weapon found means category 21 (bare hands), leaving name and particle empty.
            wBukiRR = 21;
        }
        // 斬剣
        if (wBukiRR >= 1 && wBukiRR <= 2)
        {
            // Categories 1-2 choose among four verbs.
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "で"; sMsg2 = "斬りつけた！"; }
            if (cRan == 2) { sMsg1 = "で"; sMsg2 = "斬りかかった！"; }
            if (cRan == 3) { sMsg1 = "で"; sMsg2 = "突き刺した！"; }
            if (cRan == 4) { sMsg1 = "を"; sMsg2 = "振り回した！"; }
        }
        // 中間型
        if (wBukiRR >= 3 && wBukiRR <= 5)
        {
            // Categories 3, 4 and 5 draw from one shared list of eight with ranges 6, 8 and 5.
            if (wBukiRR == 3) { cRan = CRan.CreRan(1, 6); }
            if (wBukiRR == 4) { cRan = CRan.CreRan(1, 8); }
            if (wBukiRR == 5) { cRan = CRan.CreRan(1, 5); }
            if (cRan == 1) { sMsg1 = "で"; sMsg2 = "斬りつけた！"; }
            if (cRan == 2) { sMsg1 = "で"; sMsg2 = "斬りかかった！"; }
            if (cRan == 3) { sMsg1 = "で"; sMsg2 = "突き刺した！"; }
            if (cRan == 4) { sMsg1 = "を"; sMsg2 = "振り回した！"; }
            if (cRan == 5) { sMsg1 = "で"; sMsg2 = "薙ぎ払った！"; }
            if (cRan == 6) { sMsg1 = "で"; sMsg2 = "叩き斬った！"; }
            if (cRan == 7) { sMsg1 = "を"; sMsg2 = "振り下ろした！"; }
            if (cRan == 8) { sMsg1 = "で"; sMsg2 = "叩きつける！"; }
        }
        // 斬刀
        if (wBukiRR == 6)
        {
            // Category 6 has its own six verbs.
            cRan = CRan.CreRan(1, 6);
            if (cRan == 1) { sMsg1 = "で"; sMsg2 = "斬りつけた！"; }
            if (cRan == 2) { sMsg1 = "で"; sMsg2 = "斬りかかった！"; }
            if (cRan == 3) { sMsg1 = "で"; sMsg2 = "乱れ斬り！"; }
            if (cRan == 4) { sMsg1 = "で"; sMsg2 = "鋭い斬撃！"; }
            if (cRan == 5) { sMsg1 = "を"; sMsg2 = "抜刀した！"; }
            if (cRan == 6) { sMsg1 = "で"; sMsg2 = "一閃する！"; }
        }
        // 刺し剣
        if (wBukiRR == 7)
        {
            cRan = CRan.CreRan(1, 6);
            if (cRan == 1) { sMsg1 = "で"; sMsg2 = "突いた！"; }
            if (cRan == 2) { sMsg1 = "で"; sMsg2 = "突き刺した！"; }
            if (cRan == 3) { sMsg1 = "で"; sMsg2 = "突き進む！"; }
            if (cRan == 4) { sMsg1 = "で"; sMsg2 = "乱れ突き！"; }
            if (cRan == 5) { sMsg1 = "で"; sMsg2 = "薙ぎ払った！"; }
            if (cRan == 6) { sMsg1 = "を"; sMsg2 = "振り回した！"; }
        }
        // 大剣
        if (wBukiRR == 8)
        {
            cRan = CRan.CreRan(1, 6);
            if (cRan == 1) { sMsg1 = "で"; sMsg2 = "斬り下ろした！"; }
            if (cRan == 2) { sMsg1 = "を"; sMsg2 = "振り下ろした！"; }
            if (cRan == 3) { sMsg1 = "を"; sMsg2 = "振り回した！"; }
            if (cRan == 4) { sMsg1 = "を"; sMsg2 = "叩きつける！"; }
            if (cRan == 5) { sMsg1 = "で"; sMsg2 = "薙ぎ払った！"; }
            if (cRan == 6) { sMsg1 = "で"; sMsg2 = "斬りかかる！"; }
        }
        // 打撃(だげき)
        if (wBukiRR == 9)
        {
            cRan = CRan.CreRan(1, 6);
            if (cRan == 1) { sMsg1 = "を"; sMsg2 = "振り回した！"; }
            if (cRan == 2) { sMsg1 = "を"; sMsg2 = "叩きつける！"; }
            if (cRan == 3) { sMsg1 = "で"; sMsg2 = "殴りかかった！"; }
            if (cRan == 4) { sMsg1 = "で"; sMsg2 = "振り払った！"; }
            if (cRan == 5) { sMsg1 = "で"; sMsg2 = "殴打した！"; }
            if (cRan == 6) { sMsg1 = "で"; sMsg2 = "激しく叩く！"; }
        }
        // 棒	
        if (wBukiRR == 10)
        {
            cRan = CRan.CreRan(1, 5);
            if (cRan == 1) { sMsg1 = "で"; sMsg2 = "突いた！"; }
            if (cRan == 2) { sMsg1 = "を"; sMsg2 = "叩きつけた！"; }
            if (cRan == 3) { sMsg1 = "で"; sMsg2 = "殴りかかった！"; }
            if (cRan == 4) { sMsg1 = "で"; sMsg2 = "振り払った！"; }
            if (cRan == 5) { sMsg1 = "で"; sMsg2 = "殴打した！"; }
        }
        // 杖
        if (wBukiRR == 11)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "で"; sMsg2 = "突いた！"; }
            if (cRan == 2) { sMsg1 = "を"; sMsg2 = "叩きつけた！"; }
            if (cRan == 3) { sMsg1 = "で"; sMsg2 = "一閃！"; }
            if (cRan == 4) { sMsg1 = "で"; sMsg2 = "切り裂く！"; }
        }
        // 鞭
        if (wBukiRR == 12)
        {
            cRan = CRan.CreRan(1, 5);
            if (cRan == 1) { sMsg1 = "を"; sMsg2 = "絡みつける！"; }
            if (cRan == 2) { sMsg1 = "で"; sMsg2 = "打ちつける！"; }
            if (cRan == 3) { sMsg1 = "を"; sMsg2 = "這い寄らせる！"; }
            if (cRan == 4) { sMsg1 = "を"; sMsg2 = "巻きつける！"; }
            if (cRan == 5) { sMsg1 = "で"; sMsg2 = "乱れ打ち！"; }
        }
        // 拳
        if (wBukiRR == 13)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "で"; sMsg2 = "殴りかかった！"; }
            if (cRan == 2) { sMsg1 = "で"; sMsg2 = "打ち付けた！"; }
            if (cRan == 3) { sMsg1 = "を"; sMsg2 = "叩き込んだ！"; }
            if (cRan == 4) { sMsg1 = "で"; sMsg2 = "乱打した！"; }
        }
        // 投擲
        if (wBukiRR == 14)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "を"; sMsg2 = "投げつけた！"; }
            if (cRan == 2) { sMsg1 = "で"; sMsg2 = "狙いを定める！"; }
            if (cRan == 3) { sMsg1 = "で"; sMsg2 = "狙いを定めた！"; }
            if (cRan == 4) { sMsg1 = "を"; sMsg2 = "飛ばした！"; }
        }
        // 弓
        if (wBukiRR == 15 || wBukiRR == 16)
        {
            // Categories 15-16 share a list, as do 17-18.
            cRan = CRan.CreRan(1, 5);
            if (cRan == 1) { sMsg1 = "で"; sMsg2 = "狙い撃つ！"; }
            if (cRan == 2) { sMsg1 = "を"; sMsg2 = "引き絞った！"; }
            if (cRan == 3) { sMsg1 = "で"; sMsg2 = "乱れ撃ち！"; }
            if (cRan == 4) { sMsg1 = "で"; sMsg2 = "正確な射撃！"; }
            if (cRan == 5) { sMsg1 = "で"; sMsg2 = "狙いを定める！"; }
        }
        // 銃器
        if (wBukiRR == 17 || wBukiRR == 18)
        {
            cRan = CRan.CreRan(1, 5);
            if (cRan == 1) { sMsg1 = "で"; sMsg2 = "狙い撃つ！"; }
            if (cRan == 2) { sMsg1 = "の"; sMsg2 = "のトリガーをひく！"; }
            if (cRan == 3) { sMsg1 = "で"; sMsg2 = "乱れ撃ち！"; }
            if (cRan == 4) { sMsg1 = "の"; sMsg2 = "の引き金をひいた！"; }
            if (cRan == 5) { sMsg1 = "で"; sMsg2 = "正確な射撃！"; }
        }
        // 砲
        if (wBukiRR == 19)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "で"; sMsg2 = "狙い撃つ！"; }
            if (cRan == 2) { sMsg1 = "を"; sMsg2 = "的射！"; }
            if (cRan == 3) { sMsg1 = "で"; sMsg2 = "乱れ撃ち！"; }
            if (cRan == 4) { sMsg1 = "で"; sMsg2 = "狙いを定める！"; }
        }
        // 素手
        if (wBukiRR == 21)
        {
            cRan = CRan.CreRan(1, 6);
            // Bare hands have no particle, so the phrase is name は verb.
            sMsg1 = "";
            if (cRan == 1) { sMsg2 = "殴りつけた！"; }
            if (cRan == 2) { sMsg2 = "蹴りつけた！"; }
            if (cRan == 3) { sMsg2 = "拳を振り下ろした！"; }
            if (cRan == 4) { sMsg2 = "拳を叩きつけた！"; }
            if (cRan == 5) { sMsg2 = "鋭い蹴りを入れた！"; }
            if (cRan == 6) { sMsg2 = "蹴り上げる！"; }
        }

        // 文字数判別
        string Gen = "";
        // Split rule: if subject, weapon and verb total 20 or more characters, a comma is
        // inserted; e.g. 4+7+7 = 18 stays whole, while 4+7+10 = 21 with 4+7 under 20 splits before
        // the verb.
        short Len2 = (short)sMsg2.Length;
        // BukiLen already includes the particle.
        if (Len1 + BukiLen + Len2 >= 20)
        {
            if (Len1 + BukiLen >= 20)
            {
                // A long subject and weapon get a comma after the subject and a second one before
                // the verb if weapon plus verb also reaches 20.
                Gen = oMsg + "," + BukiName + sMsg1;
                if (BukiLen + Len2 >= 20)
                {
                    Gen = Gen + "," + sMsg2;
                }
                if (BukiLen + Len2 < 20)
                {
                    Gen += sMsg2;
                }
            }
            if (Len1 + BukiLen < 20)
            {
                // A short subject and weapon keep one fragment up to the particle, then the verb.
                Gen = oMsg + BukiName + sMsg1 + "," + sMsg2;
            }
        }
        else
        {
            // Shorter phrases stay whole.
            Gen = oMsg + BukiName + sMsg1 + sMsg2;
        }

        return Gen;
    }

    /* ____________________________________________________________*/
    // 攻撃メッセージ作成
    string AtkMsgCreMns(short wMnID, short wMnRIx)
    {
        // Monster attack phrase: body part, particle and verb chosen at random for species 1-11;
        // the name is FName unless the group's MnSkSW is 1 or more.
        short cMnIx = (short)Array.IndexOf(UDB.UDB20Monster.ID, wMnID);
        short MnSyu = UDB.UDB20Monster.Syubetu[cMnIx];
        short MonSW = 0;

        // Default name; replaced by KName below when MnSkSW is set.
        string oMsg = UDB.UDB20Monster.FName[cMnIx] + "は";
        MonSW = Btl.MnSkSW[wMnRIx];
        short cRan = 0;
        string sMsg1 = "";
        string sMsg2 = "";
        string sMsg3 = "";
        // 魔物種族呼び出し
        if (MonSW >= 1) { oMsg = UDB.UDB20Monster.KName[cMnIx] + "は"; }
        // Each species has four options; species outside 1-11 leave all three parts empty, giving
        // just the name and は.
        if (MnSyu == 1)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "手にした武器"; sMsg2 = "で"; sMsg3 = "襲い掛かった！"; }
            if (cRan == 2) { sMsg1 = "手持ちの武器"; sMsg2 = "で"; sMsg3 = "攻撃した！"; }
            if (cRan == 3) { sMsg1 = "持ってる凶器"; sMsg2 = "を"; sMsg3 = "繰り出した！"; }
            if (cRan == 4) { sMsg1 = "構えた凶器"; sMsg2 = "で"; sMsg3 = "仕掛ける！"; }

        }
        if (MnSyu == 2)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "鋭い牙"; sMsg2 = "で"; sMsg3 = "噛みついた！"; }
            if (cRan == 2) { sMsg1 = "鋭い爪"; sMsg2 = "で"; sMsg3 = "引っ掻いた！"; }
            if (cRan == 3) { sMsg1 = "強靭な脚"; sMsg2 = "で"; sMsg3 = "蹴りつけた！"; }
            if (cRan == 4) { sMsg1 = "強靭な顎"; sMsg2 = "で"; sMsg3 = "噛み砕く！"; }
        }
        if (MnSyu == 3)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "何か"; sMsg2 = "で"; sMsg3 = "殴りつけた！"; }
            if (cRan == 2) { sMsg1 = "不思議な力"; sMsg2 = "で"; sMsg3 = "襲いくる！"; }
            if (cRan == 3) { sMsg1 = "念動波"; sMsg2 = "を"; sMsg3 = "叩きつけた！"; }
            if (cRan == 4) { sMsg1 = "見えない力"; sMsg2 = "で"; sMsg3 = "貫いた！"; }
        }
        if (MnSyu == 4)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "手にした武器"; sMsg2 = "で"; sMsg3 = "襲い掛かった！"; }
            if (cRan == 2) { sMsg1 = "構えた武器"; sMsg2 = "で"; sMsg3 = "攻撃した！"; }
            if (cRan == 3) { sMsg1 = "持ってる凶器"; sMsg2 = "を"; sMsg3 = "繰り出した！"; }
            if (cRan == 4) { sMsg1 = "手持ちの凶器"; sMsg2 = "で"; sMsg3 = "仕掛ける！"; }
        }
        if (MnSyu == 5)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "鋭い爪"; sMsg2 = "で"; sMsg3 = "斬りつけた！"; }
            if (cRan == 2) { sMsg1 = "頑丈な顎"; sMsg2 = "で"; sMsg3 = "噛み砕く！"; }
            if (cRan == 3) { sMsg1 = "不思議な力"; sMsg2 = "を"; sMsg3 = "叩きつけた！"; }
            if (cRan == 4) { sMsg1 = "見えない何か"; sMsg2 = "で"; sMsg3 = "貫いた！"; }
        }
        if (MnSyu == 6)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "冷たい四肢"; sMsg2 = "を"; sMsg3 = "振り回した！"; }
            if (cRan == 2) { sMsg1 = "鈍い爪"; sMsg2 = "で"; sMsg3 = "斬りつけた！"; }
            if (cRan == 3) { sMsg1 = "濁った牙"; sMsg2 = "で"; sMsg3 = "噛み付いた！"; }
            if (cRan == 4) { sMsg1 = "凍える四肢"; sMsg2 = "を"; sMsg3 = "振り払った！"; }
        }
        if (MnSyu == 7)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "不思議な力"; sMsg2 = "で"; sMsg3 = "突いた！"; }
            if (cRan == 2) { sMsg1 = "作られた何か"; sMsg2 = "を"; sMsg3 = "叩きつけた！"; }
            if (cRan == 3) { sMsg1 = "操作された腕"; sMsg2 = "で"; sMsg3 = "殴りかかった！"; }
            if (cRan == 4) { sMsg1 = "傀儡の脚"; sMsg2 = "で"; sMsg3 = "蹴りつけた！"; }
        }
        if (MnSyu == 8)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "重い腕"; sMsg2 = "で"; sMsg3 = "殴りかかった！"; }
            if (cRan == 2) { sMsg1 = "強靭な脚"; sMsg2 = "で"; sMsg3 = "蹴りつけた！"; }
            if (cRan == 3) { sMsg1 = "巨大な体躯"; sMsg2 = "で"; sMsg3 = "飛びかかかる！"; }
            if (cRan == 4) { sMsg1 = "太い腕"; sMsg2 = "を"; sMsg3 = "叩きつけた！"; }
        }
        if (MnSyu == 9)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "鋭い爪"; sMsg2 = "で"; sMsg3 = "切り裂く！"; }
            if (cRan == 2) { sMsg1 = "太い尾"; sMsg2 = "を"; sMsg3 = "打ちつける！"; }
            if (cRan == 3) { sMsg1 = "鋭い牙"; sMsg2 = "で"; sMsg3 = "噛み付く！"; }
            if (cRan == 4) { sMsg1 = "強靭な顎"; sMsg2 = "で"; sMsg3 = "噛み砕く！"; }

        }
        if (MnSyu == 10)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "濁った牙"; sMsg2 = "で"; sMsg3 = "噛み付く！"; }
            if (cRan == 2) { sMsg1 = "鈍い爪"; sMsg2 = "で"; sMsg3 = "切り裂いた！"; }
            if (cRan == 3) { sMsg1 = "悪しき波動"; sMsg2 = "を"; sMsg3 = "叩き込んだ！"; }
            if (cRan == 4) { sMsg1 = "闇の力"; sMsg2 = "で"; sMsg3 = "貫いた！"; }

        }
        if (MnSyu == 11)
        {
            cRan = CRan.CreRan(1, 4);
            if (cRan == 1) { sMsg1 = "不思議な力"; sMsg2 = "で"; sMsg3 = "襲い掛かった！"; }
            if (cRan == 2) { sMsg1 = "見えない何か"; sMsg2 = "で"; sMsg3 = "切り裂いた"; }
            if (cRan == 3) { sMsg1 = "神々しい波動"; sMsg2 = "で"; sMsg3 = "貫いた！"; }
            if (cRan == 4) { sMsg1 = "激しい光"; sMsg2 = "を"; sMsg3 = "叩きつけた！"; }
        }
        // Same split rule as AtkMsgCre, counting 1 for the particle.
        string Gen = "";
        short Len1 = (short)sMsg3.Length;
        short Len2 = (short)sMsg1.Length;
        short Len3 = (short)oMsg.Length;
        // Comma placement: subject and body part reaching 20 splits after the subject; otherwise
        // the split comes before the verb.
        if (Len3 + Len2 + Len1 + 1 >= 20)
        {
            if (Len3 + Len2 >= 20)
            {
                Gen = oMsg + "," + sMsg1 + sMsg2;
                if (Len2 + Len1 + 1 >= 20)
                {
                    Gen = Gen + "," + sMsg3;
                }
                if (Len2 + Len1 + 1 < 20)
                {
                    Gen += sMsg3;
                }
            }
            if (Len3 + Len2 < 20)
            {
                Gen = oMsg + sMsg1 + sMsg2 + "," + sMsg3;
            }
        }
        else
        {
            Gen = oMsg + sMsg1 + sMsg2 + sMsg3;
        }
        return Gen;
    }

    /* ____________________________________________________________*/
    /* __能力値の補正________________________________________________*/
    short PrmGeturei(short Psw, short Prm, short Pse)
    {
        // Global setting CDB50ETC.SW[4] in 50-wide bands decides which stats get boosted; each
        // line truncates after multiplying.
        short cSyu = CDB.CDB50ETC.SW[4];
        // Band 0-49 boosts code 1 by 1.1; e.g. 47 becomes 51.
        if (cSyu >= 0 && cSyu < 50 && Pse == 1) { Prm = (short)(Prm * 1.1f); }
        // Band 50-99 tests the stat code Psw, not Pse, for value 6.
        if (cSyu >= 50 && cSyu < 100 && Psw == 6) { Prm = (short)(Prm * 1.3f); }
        if (cSyu >= 100 && cSyu < 150 && Pse == 6) { Prm = (short)(Prm * 1.3f); }
        if (cSyu >= 150 && cSyu < 200 && Pse == 2) { Prm = (short)(Prm * 1.1f); }
        if (cSyu >= 150 && cSyu < 200 && Pse == 3) { Prm = (short)(Prm * 1.1f); }
        // Band 250-299 boosts codes 5 and 6 by 1.2, so every monster is affected since monsters
        // pass 5 or 6; band 200-249 and values outside 0-299 change nothing.
        if (cSyu >= 250 && cSyu < 300 && Pse == 5) { Prm = (short)(Prm * 1.2f); }
        if (cSyu >= 250 && cSyu < 300 && Pse == 6) { Prm = (short)(Prm * 1.2f); }

        // Returns Prm unchanged when no band applies.
        return Prm;
    }
    /* __属性の耐性を取得する________________________________________*/
    // 弱体化されていれば、攻撃属性は半減（４）、状態異常は無効（１）になる
    short ZokuResist(short Ptai, short PHen, short PTyp)
    {
        // A base of 1 is kept even when weakened; any PHen of 1 or more counts as weakened, e.g.
        // base 2 weakened element gives 4.
        short OutValue = Ptai;
        // 武器属性
        if (PTyp == 0 && Ptai != 1)
        {
            // Elements become code 4.
            if (PHen >= 1) { OutValue = 4; }
        }
        // 防御属性
        if (PTyp == 1 && Ptai != 1)
        {
            // Statuses become code 1.
            if (PHen >= 1) { OutValue = 1; }
        }
        // 戻し
        return OutValue;
    }
    /* __属性攻撃算定__________________________________________________*/
    short ZokuKeisan1(short[] ZokAt, short[] ZokDf)
    {
        // Sums element damage over all eight slots; code 1 zeroes, 2 x1.5, 3 x1.2, 4 x0.5, others
        // unchanged, truncating per slot.
        short cResult = 0;
        for (short cZkou = 0; cZkou < 8; cZkou++)
        {
            // ダメージ加工
            if (ZokDf[cZkou] == 1) { ZokAt[cZkou] = 0; }
            // Results are written back into ZokAt, so the caller's array is changed; e.g. 10 with
            // code 2 and 8 with code 4 give 15+4 = 19.
            if (ZokDf[cZkou] == 2) { ZokAt[cZkou] = (short)(ZokAt[cZkou] * 1.5f); }
            if (ZokDf[cZkou] == 3) { ZokAt[cZkou] = (short)(ZokAt[cZkou] * 1.2f); }
            if (ZokDf[cZkou] == 4) { ZokAt[cZkou] = (short)(ZokAt[cZkou] * 0.5f); }
            // A negative attack value would reduce the total.
            cResult += ZokAt[cZkou];
        }
        // 戻し
        return cResult;
    }
    /* __魔物の状態異常算定__________________________________________________*/
    short ZokuKeisan2(short[] JtyAt, short[] JtyDf, short JtyAIx)
    {
        // Monster-side status resolution; JtyAIx is the individual index, which selects
        // per-individual modifiers, and its group is derived from tens.
        short cReturn = 0;
        // 魔物グループの判定
        short cSpsyu = 0;
        // Indexes 10-19 are group 1, 20-29 group 2, 30-39 group 3, anything else group 0.
        if (JtyAIx >= 10 && JtyAIx <= 19) { cSpsyu = 1; }
        if (JtyAIx >= 20 && JtyAIx <= 29) { cSpsyu = 2; }
        if (JtyAIx >= 30 && JtyAIx <= 39) { cSpsyu = 3; }
        // 変数計算
        short cADur = 0;
        short cADir = 0;
        // Dur and Vit come from the group's master record, then add the individual's modifiers.
        short cAIx = Btl.MnIx[cSpsyu];
        short MnSyu = UDB.UDB20Monster.Syubetu[cAIx];
        short cDur = UDB.UDB20Monster.Dur[cAIx];
        short cVit = UDB.UDB20Monster.Vit[cAIx];
        // Same species mapping as the attack routines, giving 5 or 6.
        if (MnSyu != 6) { MnSyu = 5; }
        // 能力値の補正
        cDur += Btl.MnDurMv[JtyAIx];
        // Scaled like the stats in the attack routines.
        cDur = PrmGeturei(4, cDur, MnSyu);
        cVit += Btl.MnVitMv[JtyAIx];
        cVit = PrmGeturei(5, cVit, MnSyu);
        // 判定 無効が＝１
        for (short cAJo = 0; cAJo < 7; cAJo++)
        {
            // Zero attack value or immunity (code 1) skips that status.
            if (JtyAt[cAJo] <= 0) { continue; }
            if (JtyDf[cAJo] == 1) { continue; }
            // Resistance is (Dur+Vit)/2 plus a roll; code 2 divides by 3, 3 by 1.5 and 4
            // multiplies by 2, matching the element scale; e.g. 30+30 gives 30, or 120 with code
            // 4.
            if (JtyDf[cAJo] == 0)
            {
                cADur = (short)((cDur + cVit) / 2.0f + CRan.CreDiceZoro(2, 10));
            }
            if (JtyDf[cAJo] == 2)
            {
                cADur = (short)((cDur + cVit) / 3.0f + CRan.CreDiceZoro(2, 10));
            }
            if (JtyDf[cAJo] == 3)
            {
                cADur = (short)((cDur + cVit) / 1.5f + CRan.CreDiceZoro(2, 10));
            }
            if (JtyDf[cAJo] == 4)
            {
                // Other codes reuse the previous value of cADur.
                cADur = (short)((cDur + cVit) * 2.0f + CRan.CreDiceZoro(2, 10));
            }
            // Individual's in-battle status resistance bonus.
            cADur += Btl.MnJtyIJ[JtyAIx];
            // Attack strength plus a roll, compared with resistance.
            cADir = (short)(JtyAt[cAJo] + CRan.CreDiceZoro(2, 10));
            // 判定
            if (cADir >= cADur) { cReturn = (short)(cAJo + 1); }
        }
        // 判定
        return cReturn;
    }

    /* __ＰＣの状態異常算定__________________________________________________*/
    short ZokuKeisan3(short[] JtyAt, short[] JtyDf, short JtyRIx, short JtyDur, short JtyVit)
    {
        // 変数計算
        short cADir = 0;
        // Player-side version of ZokuKeisan2; member stats come in as arguments.
        short cADur = 0;
        short cReturn = 0;
        // Later successes overwrite earlier ones, so the highest-numbered status that lands is
        // returned, as result index plus 1.
        for (short cAJo = 0; cAJo < 7; cAJo++)
        {
            if (JtyAt[cAJo] <= 0) { continue; }
            if (JtyDf[cAJo] == 1) { continue; }
            if (JtyDf[cAJo] == 0)
            {
                cADur = (short)((JtyDur + JtyVit) / 2.0f + CRan.CreDiceZoro(2, 10));
            }
            if (JtyDf[cAJo] == 2)
            {
                cADur = (short)((JtyDur + JtyVit) / 3.0f + CRan.CreDiceZoro(2, 10));
            }
            if (JtyDf[cAJo] == 3)
            {
                cADur = (short)((JtyDur + JtyVit) / 1.5f + CRan.CreDiceZoro(2, 10));
            }
            if (JtyDf[cAJo] == 4)
            {
                cADur = (short)((JtyDur + JtyVit) * 2.0f + CRan.CreDiceZoro(2, 10));
            }
            // In-battle resistance bonus of the member's battle slot.
            cADur += Btl.PcJtyIJ[JtyRIx];
            // The monster's status strength is halved here, unlike the monster-side check.
            cADir = (short)((JtyAt[cAJo] / 2) + CRan.CreDiceZoro(2, 10));
            // 判定
            if (cADir >= cADur) { cReturn = (short)(cAJo + 1); }
        }
        // 判定
        return cReturn;
    }

    /* __ＰＣの特殊攻撃状態異常算定______________________________________________*/
    short ZokuKeisan4(short[] JtyAt, short[] JtyDf, short JtyRIx, short JtyDur, short JtyVit, short JtyAct, short JpcIx)
    {
        // 変数計算
        short cADir = 0;
        // Special-action status resolution: the action ID chooses one effect, and only that effect
        // is rolled.
        short cADur = 0;
        short cReturn = 0;
        // インデックスを取り出しておく
        short cAIx = 0;
        // IDs 32-37 map to status slots 0-5, 196 to slot 6, 38-40 to experience, age and MP (7-9);
        // unlisted IDs fall back to slot 0.
        if (JtyAct == 32) { cAIx = 0; }
        if (JtyAct == 33) { cAIx = 1; }
        if (JtyAct == 34) { cAIx = 2; }
        if (JtyAct == 35) { cAIx = 3; }
        if (JtyAct == 36) { cAIx = 4; }
        if (JtyAct == 37) { cAIx = 5; }
        if (JtyAct == 38) { cAIx = 7; }
        if (JtyAct == 39) { cAIx = 8; }
        if (JtyAct == 40) { cAIx = 9; }
        // Slot 6 is the same seventh status whose code 1 blocks beheading.
        if (JtyAct == 196) { cAIx = 6; }
        // 判定 無効が＝１
        if (cAIx >= 0 && cAIx <= 6)
        {
            // Immunity gives 9999 resistance, so this effect cannot land.
            if (JtyDf[cAIx] == 1) { cADur = 9999; }
            if (JtyDf[cAIx] == 0)
            {
                cADur = (short)((JtyDur + JtyVit) / 2.0f + CRan.CreDiceZoro(2, 10));
            }
            if (JtyDf[cAIx] == 2)
            {
                cADur = (short)((JtyDur + JtyVit) / 3.0f + CRan.CreDiceZoro(2, 10));
            }
            if (JtyDf[cAIx] == 3)
            {
                cADur = (short)((JtyDur + JtyVit) / 1.5f + CRan.CreDiceZoro(2, 10));
            }
            if (JtyDf[cAIx] == 4)
            {
                cADur = (short)((JtyDur + JtyVit) * 2.0f + CRan.CreDiceZoro(2, 10));
            }
            // 判定
            cADir = (short)(JtyAt[cAIx] + CRan.CreDice(2, 10) + 10);
            // Attack is strength plus CreDice(2, 10) plus 10; success returns slot plus 1.
            if (cADir >= cADur) { cReturn = (short)(cAIx + 1); }
            if (cADir < cADur) { cReturn = 0; }
        }
        // 経験値・年齢・ＭＰへの攻撃
        if (cAIx >= 7)
        {
            // For slots 7-9 resistance codes are ignored and (Dur+Vit)/2 plus a roll is used.
            cADur = (short)((JtyDur + JtyVit) / 2.0f + CRan.CreDiceZoro(2, 10));
            // Strength comes from slot 7 with a CreDice(2, 20) roll.
            cADir = (short)(JtyAt[7] + CRan.CreDice(2, 20));
            if (cADir < cADur) { cReturn = 0; }
            if (cADir >= cADur)
            {
                // 通ったとき
                cReturn = (short)(cAIx + 1);
                // Attacker's individual index, mapped to its group by the same bands as in
                // BtlAttacktoPc.
                short cDAId = Btl.BtlSpNo[Btl.BtlSpIx];
                short cCAIx = 0;
                if (cDAId >= 0 && cDAId <= 10) { cCAIx = 0; }
                if (cDAId >= 11 && cDAId <= 20) { cCAIx = 1; }
                if (cDAId >= 21 && cDAId <= 30) { cCAIx = 2; }
                if (cDAId >= 31 && cDAId <= 40) { cCAIx = 3; }
                short cAIx2 = Btl.MnIx[cCAIx];
                // The attacking monster kind's level scales experience loss.
                short cAILvl = UDB.UDB20Monster.Lv[cAIx2];
                // 経験値を失う
                if (cAIx == 7)
                {
                    // Experience loss is strength plus a new roll plus 10 plus level times 1000,
                    // floored at 0; e.g. 5+12+10+3000 = 3027 at level 3.
                    int cSPPrm = JtyAt[7] + CRan.CreDice(2, 20) + 10 + cAILvl * 1000;
                    CDB.CDB01PC.EP[JpcIx] -= cSPPrm;
                    if (CDB.CDB01PC.EP[JpcIx] <= 0) { CDB.CDB01PC.EP[JpcIx] = 0; }
                }
                // 年齢を加える
                if (cAIx == 8)
                {
                    // Age rises by 1 to 4, capped at 9999.
                    CDB.CDB01PC.Age[JpcIx] += CRan.CreRan(1, 4);
                    if (CDB.CDB01PC.Age[JpcIx] >= 9999) { CDB.CDB01PC.Age[JpcIx] = 9999; }
                }
                // ＭＰ吸収
                if (cAIx == 9)
                {
                    // MP taken is strength plus a roll plus 10, limited to the member's current
                    // MP, and added to the attacking individual up to its maximum.
                    short cMPTP = (short)(JtyAt[7] + CRan.CreDice(2, 20) + 10);
                    short cMPVr = CDB.CDB01PC.NowMP[JpcIx];
                    if (cMPVr < cMPTP)
                    {
                        cMPTP = cMPVr;
                    }
                    CDB.CDB01PC.NowMP[JpcIx] -= cMPTP;
                    // Indexed by the individual's speed-order index, the same index used for
                    // MnNowMP elsewhere.
                    Btl.MnNowMP[cDAId] += cMPTP;
                    if (Btl.MnNowMP[cDAId] >= Btl.MnMaxMP[cDAId]) { Btl.MnNowMP[cDAId] = Btl.MnMaxMP[cDAId]; }
                }

            }
        }
        // 戻し
        return cReturn;
    }
    /* __装備武器の特殊効果取得__________________________________________________*/
    short SoubiWepETCSwGet(short cPcID)
    {
        // Returns the special-effect ID of the first equipped item with ID 2999 or less whose
        // category is not 16, 18 or 20, or 0 when none is found.
        short cReturn = 0;
        short cSouC = (short)CDB.CDB02SyojiItem.ID.Length;
        // 取り出しループ
        for (short cSouI = 0; cSouI < cSouC; cSouI++)
        {
            // Needs an owner match and an equipped flag of exactly 1.
            if (CDB.CDB02SyojiItem.ID[cSouI] == cPcID && CDB.CDB02SyojiItem.Soubi[cSouI] == 1 && CDB.CDB02SyojiItem.ItemID[cSouI] <= 2999)
            {
                short cItCd = CDB.CDB02SyojiItem.ItemID[cSouI];
                short cItIx = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)cItCd);
                short cMruP = (short)UDB.UDB06Buki.Bunrui[cItIx];
                // Categories 16, 18 and 20 belong to the auxiliary-weapon lookup instead.
                if (cMruP == 16) { continue; }
                if (cMruP == 18) { continue; }
                if (cMruP == 20) { continue; }
                // Stops at the first qualifying main weapon.
                cReturn = (short)UDB.UDB06Buki.EtcID[cItIx];
                break;
            }
        }
        // 戻し
        return cReturn;
    }
    /* ____________________________________________________________*/
    /* __補助武器の特殊効果取得__________________________________________________*/
    short SoubiWepETCSwGetHojo(short cPcID)
    {
        // Counterpart of SoubiWepETCSwGet that returns the effect ID of the first equipped item in
        // categories 16, 18 or 20.
        short cReturn = 0;
        short cSouC = (short)CDB.CDB02SyojiItem.ID.Length;
        // 取り出しループ
        for (short cSouI = 0; cSouI < cSouC; cSouI++)
        {
            if (CDB.CDB02SyojiItem.ID[cSouI] == cPcID && CDB.CDB02SyojiItem.Soubi[cSouI] == 1 && CDB.CDB02SyojiItem.ItemID[cSouI] <= 2999)
            {
                short cItCd = CDB.CDB02SyojiItem.ItemID[cSouI];
                short cItIx = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)cItCd);
                short cMruP = (short)UDB.UDB06Buki.Bunrui[cItIx];
                // Only the auxiliary categories are accepted.
                if (cMruP == 16 || cMruP == 18 || cMruP == 20)
                {
                    cReturn = (short)UDB.UDB06Buki.EtcID[cItIx];
                    break;
                }
            }
        }
        // 戻し
        return cReturn;
    }
    /* ____________________________________________________________*/
    /* __金縛りの場合アクションキャンセル___________________________________________*/
    void SoubiJubakuCancel()
    {
        // 行動者Indexの取得
        short cActIx = Btl.BtlSpNo[Btl.BtlSpIx];
        // 行動者IDの取得
        short cPcID = Btl.PcID[cActIx];
        // Cursed-binding turn: the actor's slot is found as in the attack routines.
        short cPcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, cPcID);
        string cPcNa = CDB.CDB01PC.Name[cPcIx];
        // Setting the speed slot to -1 drops this actor's turn.
        Btl.BtlSpNo[Btl.BtlSpIx] = -1;
        UDB.wkArea.wkAreaStr[0] = cPcNa + "は呪縛で身体が動かない";
    }
    /* ____________________________________________________________*/
    /* __装備の変更______________________________________________________*/
    void SoubiUpdate()
    {
        // 行動者Indexの取得
        short cActIx = Btl.BtlSpNo[Btl.BtlSpIx];
        // 行動者IDの取得
        short cPcID = Btl.PcID[cActIx];
        // Toggles equipment at the position in Btl.PcKaku2: unequips if the member has something
        // equipped there, otherwise equips the requested item, then rebuilds the member's
        // equipment data.
        short cPcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, cPcID);
        string cPcNa = CDB.CDB01PC.Name[cPcIx];
        string OutMes = "";
        // 装備を確認する
        short w1 = (short)CDB.CDB02SyojiItem.ID.Length;
        short w2 = 0;
        for (short i1 = 0; i1 < w1; i1++)
        {
            // Soubi of 1 or more counts as equipped here, unlike the weapon lookups that need
            // exactly 1.
            if (cPcID == CDB.CDB02SyojiItem.ID[i1] && Btl.PcKaku2[cActIx] == CDB.CDB02SyojiItem.Pos[i1] && CDB.CDB02SyojiItem.Soubi[i1] >= 1)
            {
                w2 = 1;
            }
        }
        // 装備状態チェック
        if (w2 == 0)
        {
            // 装備処理
            string[] sTXT = CDBSort.CDB02Soubi(cPcID, Btl.PcKaku2[cActIx]).Split(',');
            // Field 0 is the status: 0 or less means equipped, -1 and -3 add a cursed notice, 1
            // means the item could not be equipped; field 1 is the item name and 2-4 are displaced
            // items.
            short p1 = short.Parse(sTXT[0]);
            // 装備する
            if (p1 <= 0)
            {
                // 基本メッセージ
                OutMes = cPcNa + "は" + sTXT[1].Trim() + "を装備した！";
                // 判別
                if (sTXT[2] == "装備なし") { sTXT[2] = ""; }
                // Placeholder text for no item is blanked so no removal line is printed.
                if (sTXT[3] == "装備なし") { sTXT[3] = ""; }
                if (sTXT[4] == "装備なし") { sTXT[4] = ""; }
                // 文字数処理
                if (OutMes.Length <= 20) OutMes = cPcNa + "は" + sTXT[1].Trim() + "を装備した！";
                // At exactly 20 characters both checks match and the comma form wins.
                if (OutMes.Length >= 20) OutMes = cPcNa + "は," + sTXT[1].Trim() + "を装備した！";
                // Codes -1 and -3 still count as equipped but add a cursed notice.
                if (p1 == -1) { OutMes = OutMes + "," + cPcNa + "は呪縛された！"; }
                if (p1 == -3) { OutMes = OutMes + "," + cPcNa + "は呪縛された！"; }
                // Each displaced item adds its own "removed" fragment.
                if (sTXT[2] != "") { OutMes = OutMes + "," + sTXT[2].Trim() + "を外した。"; }
                if (sTXT[3] != "") { OutMes = OutMes + "," + sTXT[3].Trim() + "を外した。"; }
                if (sTXT[4] != "") { OutMes = OutMes + "," + sTXT[4].Trim() + "を外した。"; }
            }
            // 装備できない
            if (p1 == 1)
            {
                // 基本メッセージ
                OutMes = cPcNa + "は" + sTXT[1].Trim() + "を装備できなかった！";
                // 文字数処理
                if (OutMes.Length <= 20) OutMes = cPcNa + "は" + sTXT[1].Trim() + "を装備できなかった！";
                // Same length rule for the failure message.
                if (OutMes.Length >= 20) OutMes = cPcNa + "は," + sTXT[1].Trim() + "を装備できなかった！";
            }
        }
        // 装備外し
        if (w2 == 1)
        {
            // 装備解除処理
            string[] sTXT = CDBSort.CDB02SoubiKaijo(cPcID, Btl.PcKaku2[cActIx], 0).Split(',');
            // Unequip result: field 0 is the status (1 means cursed and kept), field 2 the item,
            // field 3 an extra removed item.
            short p1 = short.Parse(sTXT[0]);
            // 外す
            if (p1 <= 0)
            {
                // 基本メッセージ
                OutMes = cPcNa + "は" + sTXT[2].Trim() + "を外した！";
                // 判別
                if (sTXT[3] != "") { OutMes = OutMes + "," + sTXT[3].Trim() + "を外した。"; }
            }
            // 呪縛されている
            if (p1 == 1)
            {
                // 基本メッセージ
                OutMes = cPcNa + "は" + sTXT[2].Trim() + "に呪縛されている！";
                // 文字数処理
                if (OutMes.Length <= 20) OutMes = cPcNa + "は" + sTXT[2].Trim() + "に呪縛されている！";
                // Cursed message uses the same 20-character split.
                if (OutMes.Length >= 20) OutMes = cPcNa + "は," + sTXT[2].Trim() + "に呪縛されている！";
            }

        }
        // 再構築
        CDBSort.CDB02SortKojin(cPcID);
        // Rebuilds run after both branches, including failures.
        CDBSort.CDB02SoubiGen(cPcID);
        // 配分
        UDB.wkArea.wkAreaStr[0] = OutMes;
    }

    /* __信頼度による気そらしの判定（仲間ID,ダメージ倍率を返す）___________________________________________*/
    string SinraiKiSorasi(short cPcID)
    {
        // Scans the current party for a healthy ally, excluding the target, who distracts the
        // monster; returns "0,0" when none succeeds.
        short cSyozokuID = CDB.CDB50ETC.SW[3];
        short cSyozokuIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, cSyozokuID);
        short cChkID = 0;
        short cChkIx = 0;
        // 判別を実施
        string OutResult = "0,0";
        // 所属を回す
        for (short l1 = 0; l1 < 6; l1++)
        {
            // IDを取り出す
            if (l1 == 0) { cChkID = CDB.CDB05Syozoku.PC01[cSyozokuIx]; }
            // Party slots are checked in order, and the first ally who passes the roll is
            // returned.
            if (l1 == 1) { cChkID = CDB.CDB05Syozoku.PC02[cSyozokuIx]; }
            if (l1 == 2) { cChkID = CDB.CDB05Syozoku.PC03[cSyozokuIx]; }
            if (l1 == 3) { cChkID = CDB.CDB05Syozoku.PC04[cSyozokuIx]; }
            if (l1 == 4) { cChkID = CDB.CDB05Syozoku.PC05[cSyozokuIx]; }
            if (l1 == 5) { cChkID = CDB.CDB05Syozoku.PC06[cSyozokuIx]; }
            // 存在チェック
            if (cChkID <= 0) { continue; }
            // Empty slots and the attacked member are skipped.
            if (cChkID == cPcID) { continue; }
            // ＰＣ情報を拾って存在チェックする
            cChkIx = (short)Array.IndexOf(CDB.CDB01PC.ID, cChkID);
            // 生死
            if (CDB.CDB01PC.NowHP[cChkIx] <= 0) { continue; }
            // 状態異常チェック
            if (CDB.CDB01PC.Jty01[cChkIx] >= 1) { continue; }
            // Allies under statuses 1, 5, 6, 7, 8 or 9 cannot help; statuses 2, 3 and 4 do not
            // block here.
            if (CDB.CDB01PC.Jty05[cChkIx] >= 1) { continue; }
            if (CDB.CDB01PC.Jty06[cChkIx] >= 1) { continue; }
            if (CDB.CDB01PC.Jty07[cChkIx] >= 1) { continue; }
            if (CDB.CDB01PC.Jty08[cChkIx] >= 1) { continue; }
            if (CDB.CDB01PC.Jty09[cChkIx] >= 1) { continue; }

            // 信頼度の算定を拾う
            short cSinran = CKansu2.SinraiSum(cPcID, cChkID);
            // PrscRC is the roll threshold and cRate the damage multiplier; both stay 0 below 281
            // trust, so no distraction happens.
            short PrscRC = 0;
            float cRate = 0f;
            // Trust is clamped to 0-400 before banding.
            if (cSinran >= 400) { cSinran = 400; }
            if (cSinran <= 0) { cSinran = 0; }
            // 確率と倍率
            if (cSinran >= 361 && cSinran <= 400) { PrscRC = 10; cRate = 0.4f; }
            if (cSinran >= 321 && cSinran <= 360) { PrscRC = 5; cRate = 0.5f; }
            if (cSinran >= 281 && cSinran <= 320) { PrscRC = 2; cRate = 0.6f; }
            // 発動判定
            if (CRan.CreRan(1, 100) < PrscRC)
            {
                // The roll must be strictly below the threshold, e.g. threshold 10 succeeds on
                // 1-9; the rate is written with float formatting and parsed back by the caller.
                OutResult = cChkID + "," + cRate;
                break;
            }
        }
        // 戻し
        return OutResult;
    }
}
