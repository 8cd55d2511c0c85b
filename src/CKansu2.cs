/*
 * Static helpers shared by battle and town code. They read and write the global tables in CDB
 * (party, characters, owned items, skills, affinity, warehouse), in UDB (item and action master
 * data plus the shared work area) and in Btl. Most methods find a row with Array.IndexOf on an ID
 * column and then read the parallel arrays at that index; per-character columns PC01 to PC40 are
 * picked by a switch on the character ID. SinraiSum and JumonsyoString hand part of their result
 * back through UDB.wkArea.wkAreaStr, so callers read those slots after the call. Other results are
 * short codes or comma-joined strings that callers split.
 */
using System;
using UnityEngine;

/// <summary>
/// Although the class derives from MonoBehaviour, every member here is static and none touches
/// instance state, so callers invoke them on the class itself.
/// </summary>
public class CKansu2 : MonoBehaviour {
    // ****************************************************************
    // 使用者：   CBtl_Cmd2,CKansu_TB2


    // 味方ＴＢのターゲットとなるモンスター乱数決定
    // 生きているモンスターの行から指定
    //    戻り値  モンスター番号　見つからない場合は-1
    // ****************************************************************
    public static short MnsTarget(short wTaiSW)
    {
        // The scan starts at a random slot inside the row. Row wTaiSW owns Btl.MnNowHP indexes
        // wTaiSW*10+1 to wTaiSW*10+9, so for wTaiSW = 2 with CRan.CreRan(1, 9) returning 4 the
        // scan starts at 24. It then walks upward to the first slot holding 1 HP or more and wraps
        // back to 21 after 29.
        short Str1 = (short)(wTaiSW * 10 + CRan.CreRan(1, 9));
        // StrL1 is the row's last slot. Once Str1 steps past it the scan wraps to the row's first
        // slot, so index wTaiSW*10+10 is never read and neither is wTaiSW*10.
        short StrL1 = (short)(wTaiSW * 10 + 9);
        // Ccnt counts loop passes, and each pass tests exactly one slot.
        short Ccnt = 0;

        while (true)
        {
            // The pass counter is what ends the loop when no slot is alive: nine slots are cycled
            // roughly eleven times before the cap of 100 is exceeded.
            Ccnt++;
            // Any HP of 1 or more counts as a live target; breaking here leaves Str1 on that slot,
            // and Str1 becomes the return value.
            if (Btl.MnNowHP[Str1] >= 1) break;
            if (Btl.MnNowHP[Str1] <= 0)
            {
                // A dead slot moves the scan forward by one; the range test just below catches the
                // step beyond the row's last slot.
                Str1++;
            }
            if (StrL1 < Str1)
            {
                // Wrapping restarts at slot 1 of the same row, so the target never leaves the nine
                // slots of row wTaiSW.
                Str1 = (short)(wTaiSW * 10 + 1);
            }
            if (Ccnt > 100)
            {
                // -1 tells the caller that no slot in the row had HP left after the capped number
                // of passes.
                return -1;
            }
        }
        // The value returned is a Btl.MnNowHP index of the form row*10 + slot, such as 24, not a
        // value read from the table.
        return Str1;
    }

    // ****************************************************************
    // 使用者：   CBtl_Atk2,CBtl_Ski2,CKansu_TB2


    // PCの装備アイテム攻撃数・命中力プラス値　カウント
    // OptSW 0=攻撃数,1=命中力,2=武装チェック,3=命中率計算,4=魔法回避計算
    //       5=ＨＰ更新
    // ****************************************************************
    public static short SoubiItemPoint(short wPcID, short OptSW)
    {
        // The method walks every owned-item row and keeps only rows owned by wPcID whose Soubi is
        // exactly 1. It folds those rows into Ret1 according to OptSW. Modes 0, 1, 2 and 4 use
        // items numbered 2000-2999 looked up in UDB06Buki, and mode 3 uses 3000-3999 looked up in
        // UDB07Bougu. Mode 5 uses both ranges. Because the ranges are disjoint, at most one branch
        // acts on any one row.
        short Arr1 = (short)CDB.CDB02SyojiItem.ID.Length;
        // Ret1 starts at 0, and that is what modes 3, 4 and 5 return when no row qualifies.
        short Ret1 = 0;
        short rChk2 = 0;
        // rChk2 and lChk2 are declared outside the loop so that mode 2 can pair Bunrui values
        // found on two different rows.
        short lChk2 = 0;
        // BukiID stays 0 unless modes 0, 1 or 2 meet an equipped 2000-2999 item; the fallbacks
        // after the loop test it to detect that no such item is equipped.
        short BukiID = 0;

        for (short i1 = 0; i1 < Arr1; i1++)
        {
            if (CDB.CDB02SyojiItem.ID[i1] != wPcID) continue;
            // Only Soubi equal to 1 counts here, whereas SoubiItemCount counts any Soubi of 1 or
            // more.
            if (CDB.CDB02SyojiItem.Soubi[i1] != 1) continue;
            short ItmID = CDB.CDB02SyojiItem.ItemID[i1];
            // bArr is the master-table row of the current item, looked up again in whichever table
            // the active mode reads.
            short bArr = 0;

            if (OptSW == 0
                && ItmID >= 2000 && ItmID <= 2999)
            {
                // 攻撃数
                bArr = (short)System.Array.IndexOf(UDB.UDB06Buki.ID, ItmID);
                // Storing the item number in BukiID is what marks that a weapon was seen.
                BukiID = CDB.CDB02SyojiItem.ItemID[i1];
                // Mode 0 keeps the largest Syatei over all equipped weapons rather than a sum:
                // weapons with Syatei 2 and 3 give 3.
                if (Ret1 < UDB.UDB06Buki.Syatei[bArr])
                {
                    Ret1 = (short)UDB.UDB06Buki.Syatei[bArr];
                }
            }

            if (OptSW == 1
                && ItmID >= 2000 && ItmID <= 2999)
            {
                // 命中力
                BukiID = CDB.CDB02SyojiItem.ItemID[i1];
                bArr = (short)System.Array.IndexOf(UDB.UDB06Buki.ID, ItmID);
                // Mode 1 sums the master Meityu of each weapon with the Meityu stored on the
                // owned-item row itself. Two weapons with master values 2 and 1 and row values 0
                // and 1 give 4.
                Ret1 = (short)(Ret1 + UDB.UDB06Buki.Meityu[bArr]);
                Ret1 += CDB.CDB02SyojiItem.Meityu[i1];
            }
            if (OptSW == 2
                && ItmID >= 2000 && ItmID <= 2999)
            {
                // 武装チェック
                BukiID = CDB.CDB02SyojiItem.ItemID[i1];
                bArr = (short)System.Array.IndexOf(UDB.UDB06Buki.ID, ItmID);
                // In mode 2, one weapon whose Bunrui is 14 or less is enough to produce 1.
                if (UDB.UDB06Buki.Bunrui[bArr] <= 14)
                {
                    Ret1 = 1;
                }
                // Bunrui 15, 17 and 19 are remembered in lChk2, and 16, 18 and 20 in rChk2. A
                // later row overwrites the earlier value on the same side, so only the latest of
                // each side is kept.
                if (UDB.UDB06Buki.Bunrui[bArr] == 15)
                {
                    lChk2 = 15;
                }
                if (UDB.UDB06Buki.Bunrui[bArr] == 17)
                {
                    lChk2 = 17;
                }
                if (UDB.UDB06Buki.Bunrui[bArr] == 19)
                {
                    lChk2 = 19;
                }
                if (UDB.UDB06Buki.Bunrui[bArr] == 16)
                {
                    rChk2 = 16;
                }
                if (UDB.UDB06Buki.Bunrui[bArr] == 18)
                {
                    rChk2 = 18;
                }
                if (UDB.UDB06Buki.Bunrui[bArr] == 20)
                {
                    rChk2 = 20;
                }
                // A match needs exactly the pairs 15/16, 17/18 or 19/20, found in either row
                // order. Rows with 16 then 15 give 1, and rows with 15 then 18 give 0. Rows with
                // 15, 17 and 16 also give 0, because 17 replaced 15 before 16 arrived.
                if (lChk2 == 15 && rChk2 == 16)
                {
                    Ret1 = 1;
                }
                if (lChk2 == 17 && rChk2 == 18)
                {
                    Ret1 = 1;
                }
                if (lChk2 == 19 && rChk2 == 20)
                {
                    Ret1 = 1;
                }
                // Once mode 2 has reached 1, no later row can change it, so the scan stops early.
                if (Ret1 == 1) break;
            }

            if (OptSW == 3
                && ItmID >= 3000 && ItmID <= 3999)
            {
                // 命中力計算
                bArr = (short)System.Array.IndexOf(UDB.UDB07Bougu.ID, ItmID);
                // Mode 3 returns 1 as soon as any equipped 3000-3999 item has EtcID 12, and 0 if
                // none does.
                if (UDB.UDB07Bougu.EtcID[bArr] == 12)
                {
                    Ret1 = 1;
                    // This break ends the whole item scan, not only the mode 3 check.
                    break;
                }
            }
            if (OptSW == 4
                && ItmID >= 2000 && ItmID <= 2999)
            {
                // 魔法回避力計算
                bArr = (short)System.Array.IndexOf(UDB.UDB06Buki.ID, ItmID);
                // Mode 4 acts only on the first equipped weapon with EtcID 10. It rolls
                // CRan.CreRan(1, 10), and on a result of 3 or less it returns CRan.CreDiceZoro(2,
                // 6); on a higher result it returns 0.
                if (UDB.UDB06Buki.EtcID[bArr] == 10)
                {
                    short bc1 = CRan.CreRan(1, 10);
                    if (bc1 <= 3)
                    {
                        Ret1 = CRan.CreDiceZoro(2, 6);
                    }
                    // The break sits outside the roll test, so later weapons with EtcID 10 never
                    // get a second roll.
                    break;
                }
            }
            if (OptSW == 5
                && ItmID >= 2000 && ItmID <= 2999)
            {
                // ＨＰ更新
                bArr = (short)System.Array.IndexOf(UDB.UDB06Buki.ID, ItmID);
                // Mode 5 counts equipped items with EtcID 13, so one such weapon gives 1 here.
                if (UDB.UDB06Buki.EtcID[bArr] == 13)
                {
                    Ret1++;
                }
            }
            if (OptSW == 5
                && ItmID >= 3000 && ItmID <= 3999)
            {
                // ＨＰ更新 盾チェック
                bArr = (short)System.Array.IndexOf(UDB.UDB07Bougu.ID, ItmID);
                // Mode 5 keeps counting across the armour range too, so one EtcID 13 weapon plus
                // one EtcID 13 armour piece give 2.
                if (UDB.UDB07Bougu.EtcID[bArr] == 13)
                {
                    Ret1++;
                }
            }
        }
        // With no weapon equipped, mode 0 reports 1.
        if (OptSW == 0)
        {
            // 武器装備なしは素手で攻撃
            if (BukiID == 0)
            {
                Ret1 = 1;
            }
        }

        // With no weapon seen, mode 1 replaces the 0 left by the loop with -1.
        if (OptSW == 1)
        {
            // 武器装備なしはマイナス補正
            if (BukiID == 0)
            {
                Ret1 = -1;
            }
        }

        // Mode 2 also reports 1 with no weapon. It can return 0 only when weapons are equipped,
        // none has Bunrui 14 or less, and no listed pair was completed.
        if (OptSW == 2)
        {
            if (BukiID == 0)
            {
                Ret1 = 1;
            }
        }
        return Ret1;
    }


    // ****************************************************************
    // 使用者：   ゲーム＿街内, DEFⅡ＿Ｌ更新_Lvチェック, CDEF5＿装備変更, 街内＿商品追加
    // 　　　     CANA＿所持品, CANP＿ショップ, CANZ＿商品売却

    // PCの装備アイテム数　カウント
    // 戻り値　１，２，３、、あり　０なし
    // ****************************************************************
    public static short SoubiItemCount(short wPcID)
    {
        // Counts the owned-item rows belonging to wPcID whose Soubi is 1 or more. The whole table
        // is scanned with no early stop, so a PC with nothing equipped gets 0.
        short Arr1 = (short)CDB.CDB02SyojiItem.ID.Length;
        short Ret1 = 0;
        for (short i1 = 0; i1 < Arr1; i1++)
        {
            if (CDB.CDB02SyojiItem.ID[i1] != wPcID) continue;
            if (CDB.CDB02SyojiItem.Soubi[i1] >= 1)
            {
                Ret1++;
            }
        }
        return Ret1;
    }


    // ****************************************************************
    // 使用者：   CKansu3＿仲間破棄, CKansu_TB2

    // 相性Ｓｕｍ計算
    // 　戻り値　双方の値の合計を返却
    // ****************************************************************
    public static short SinraiSum(short PcID1, short PcID2)
    {
        // The two IDs are located in CDB01PC. Their row indexes pick rows in the affinity columns,
        // while the IDs themselves pick the columns.
        short Arr1 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PcID1);
        short Arr2 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PcID2);
        float Sum1 = 0;
        float Sum2 = 0;


        // A non-positive ID, or an ID missing from CDB01PC, returns 0 and writes "0,0" to
        // wkAreaStr[4], so a caller reading that slot still finds two fields.
        if (PcID1 <= 0 || PcID2 <= 0 || Arr1 <= -1 || Arr2 <= -1)
        {
            UDB.wkArea.wkAreaStr[4] = "" + 0 + "," + 0;
            return 0;
        }


        // Pairing a PC with itself returns the fixed 400 and leaves wkAreaStr[4] untouched, so
        // that slot keeps whatever an earlier call wrote there.
        if (PcID1 == PcID2)
        {
            return 400;
        }

        // Sum1 comes from the column of PcID1 at the row of PcID2; an ID above 40 matches no case
        // and leaves Sum1 at 0.
        switch (PcID1)
        {
            case 1:
                Sum1 = CDB.CDB07Sinrai.PC01[Arr2];
                break;
            case 2:
                Sum1 = CDB.CDB07Sinrai.PC02[Arr2];
                break;
            case 3:
                Sum1 = CDB.CDB07Sinrai.PC03[Arr2];
                break;
            case 4:
                Sum1 = CDB.CDB07Sinrai.PC04[Arr2];
                break;
            case 5:
                Sum1 = CDB.CDB07Sinrai.PC05[Arr2];
                break;
            case 6:
                Sum1 = CDB.CDB07Sinrai.PC06[Arr2];
                break;
            case 7:
                Sum1 = CDB.CDB07Sinrai.PC07[Arr2];
                break;
            case 8:
                Sum1 = CDB.CDB07Sinrai.PC08[Arr2];
                break;
            case 9:
                Sum1 = CDB.CDB07Sinrai.PC09[Arr2];
                break;
            case 10:
                Sum1 = CDB.CDB07Sinrai.PC10[Arr2];
                break;
            case 11:
                Sum1 = CDB.CDB07Sinrai.PC11[Arr2];
                break;
            case 12:
                Sum1 = CDB.CDB07Sinrai.PC12[Arr2];
                break;
            case 13:
                Sum1 = CDB.CDB07Sinrai.PC13[Arr2];
                break;
            case 14:
                Sum1 = CDB.CDB07Sinrai.PC14[Arr2];
                break;
            case 15:
                Sum1 = CDB.CDB07Sinrai.PC15[Arr2];
                break;
            case 16:
                Sum1 = CDB.CDB07Sinrai.PC16[Arr2];
                break;
            case 17:
                Sum1 = CDB.CDB07Sinrai.PC17[Arr2];
                break;
            case 18:
                Sum1 = CDB.CDB07Sinrai.PC18[Arr2];
                break;
            case 19:
                Sum1 = CDB.CDB07Sinrai.PC19[Arr2];
                break;
            case 20:
                Sum1 = CDB.CDB07Sinrai.PC20[Arr2];
                break;
            case 21:
                Sum1 = CDB.CDB07Sinrai.PC21[Arr2];
                break;
            case 22:
                Sum1 = CDB.CDB07Sinrai.PC22[Arr2];
                break;
            case 23:
                Sum1 = CDB.CDB07Sinrai.PC23[Arr2];
                break;
            case 24:
                Sum1 = CDB.CDB07Sinrai.PC24[Arr2];
                break;
            case 25:
                Sum1 = CDB.CDB07Sinrai.PC25[Arr2];
                break;
            case 26:
                Sum1 = CDB.CDB07Sinrai.PC26[Arr2];
                break;
            case 27:
                Sum1 = CDB.CDB07Sinrai.PC27[Arr2];
                break;
            case 28:
                Sum1 = CDB.CDB07Sinrai.PC28[Arr2];
                break;
            case 29:
                Sum1 = CDB.CDB07Sinrai.PC29[Arr2];
                break;
            case 30:
                Sum1 = CDB.CDB07Sinrai.PC30[Arr2];
                break;
            case 31:
                Sum1 = CDB.CDB07Sinrai.PC31[Arr2];
                break;
            case 32:
                Sum1 = CDB.CDB07Sinrai.PC32[Arr2];
                break;
            case 33:
                Sum1 = CDB.CDB07Sinrai.PC33[Arr2];
                break;
            case 34:
                Sum1 = CDB.CDB07Sinrai.PC34[Arr2];
                break;
            case 35:
                Sum1 = CDB.CDB07Sinrai.PC35[Arr2];
                break;
            case 36:
                Sum1 = CDB.CDB07Sinrai.PC36[Arr2];
                break;
            case 37:
                Sum1 = CDB.CDB07Sinrai.PC37[Arr2];
                break;
            case 38:
                Sum1 = CDB.CDB07Sinrai.PC38[Arr2];
                break;
            case 39:
                Sum1 = CDB.CDB07Sinrai.PC39[Arr2];
                break;
            case 40:
                Sum1 = CDB.CDB07Sinrai.PC40[Arr2];
                break;
        }
        // Sum2 is the mirror read: the column of PcID2 at the row of PcID1. The two directions are
        // separate cells and can hold different values.
        switch (PcID2)
        {
            case 1:
                Sum2 = CDB.CDB07Sinrai.PC01[Arr1];
                break;
            case 2:
                Sum2 = CDB.CDB07Sinrai.PC02[Arr1];
                break;
            case 3:
                Sum2 = CDB.CDB07Sinrai.PC03[Arr1];
                break;
            case 4:
                Sum2 = CDB.CDB07Sinrai.PC04[Arr1];
                break;
            case 5:
                Sum2 = CDB.CDB07Sinrai.PC05[Arr1];
                break;
            case 6:
                Sum2 = CDB.CDB07Sinrai.PC06[Arr1];
                break;
            case 7:
                Sum2 = CDB.CDB07Sinrai.PC07[Arr1];
                break;
            case 8:
                Sum2 = CDB.CDB07Sinrai.PC08[Arr1];
                break;
            case 9:
                Sum2 = CDB.CDB07Sinrai.PC09[Arr1];
                break;
            case 10:
                Sum2 = CDB.CDB07Sinrai.PC10[Arr1];
                break;
            case 11:
                Sum2 = CDB.CDB07Sinrai.PC11[Arr1];
                break;
            case 12:
                Sum2 = CDB.CDB07Sinrai.PC12[Arr1];
                break;
            case 13:
                Sum2 = CDB.CDB07Sinrai.PC13[Arr1];
                break;
            case 14:
                Sum2 = CDB.CDB07Sinrai.PC14[Arr1];
                break;
            case 15:
                Sum2 = CDB.CDB07Sinrai.PC15[Arr1];
                break;
            case 16:
                Sum2 = CDB.CDB07Sinrai.PC16[Arr1];
                break;
            case 17:
                Sum2 = CDB.CDB07Sinrai.PC17[Arr1];
                break;
            case 18:
                Sum2 = CDB.CDB07Sinrai.PC18[Arr1];
                break;
            case 19:
                Sum2 = CDB.CDB07Sinrai.PC19[Arr1];
                break;
            case 20:
                Sum2 = CDB.CDB07Sinrai.PC20[Arr1];
                break;
            case 21:
                Sum2 = CDB.CDB07Sinrai.PC21[Arr1];
                break;
            case 22:
                Sum2 = CDB.CDB07Sinrai.PC22[Arr1];
                break;
            case 23:
                Sum2 = CDB.CDB07Sinrai.PC23[Arr1];
                break;
            case 24:
                Sum2 = CDB.CDB07Sinrai.PC24[Arr1];
                break;
            case 25:
                Sum2 = CDB.CDB07Sinrai.PC25[Arr1];
                break;
            case 26:
                Sum2 = CDB.CDB07Sinrai.PC26[Arr1];
                break;
            case 27:
                Sum2 = CDB.CDB07Sinrai.PC27[Arr1];
                break;
            case 28:
                Sum2 = CDB.CDB07Sinrai.PC28[Arr1];
                break;
            case 29:
                Sum2 = CDB.CDB07Sinrai.PC29[Arr1];
                break;
            case 30:
                Sum2 = CDB.CDB07Sinrai.PC30[Arr1];
                break;
            case 31:
                Sum2 = CDB.CDB07Sinrai.PC31[Arr1];
                break;
            case 32:
                Sum2 = CDB.CDB07Sinrai.PC32[Arr1];
                break;
            case 33:
                Sum2 = CDB.CDB07Sinrai.PC33[Arr1];
                break;
            case 34:
                Sum2 = CDB.CDB07Sinrai.PC34[Arr1];
                break;
            case 35:
                Sum2 = CDB.CDB07Sinrai.PC35[Arr1];
                break;
            case 36:
                Sum2 = CDB.CDB07Sinrai.PC36[Arr1];
                break;
            case 37:
                Sum2 = CDB.CDB07Sinrai.PC37[Arr1];
                break;
            case 38:
                Sum2 = CDB.CDB07Sinrai.PC38[Arr1];
                break;
            case 39:
                Sum2 = CDB.CDB07Sinrai.PC39[Arr1];
                break;
            case 40:
                Sum2 = CDB.CDB07Sinrai.PC40[Arr1];
                break;
        }

        // Both directions are published as "Sum1,Sum2" for callers that need them apart; with
        // values 30 and 45 the slot reads "30,45".
        UDB.wkArea.wkAreaStr[4] = "" + Sum1 + "," + Sum2;

        // The return value is the sum cast to short, which drops any fraction: 30.5 plus 45 gives
        // 75.
        return (short)(Sum1 + Sum2);
    }


    // ****************************************************************
    // 使用者：   ゲーム＿街内, 転職＿転職

    // 「転職」実施可能かの判定
    //    選択PC、すべて満たせば、転職可能
    //      転職先職業のスキルを既に修得している → 不可
    //      現在の職業が興味なし                  → 不可
    //      現在の職業が測定不能                  → 不可
    //      死亡キャラ                            → 不可
    //      石化キャラ                            → 不可
    //      //灰キャラ                            → 不可  ->(死亡のチェックで不可)


    //    戻り値　１：可能　　０：不可
    // ****************************************************************
    public static short SkillCheckPC(short PcID, short SkID, short JtSw)
    {
        // Returns 1 only when both IDs are found, the status gate chosen by JtSw passes, and the
        // PC's own column at the skill row holds 1 or more. Every other path returns the initial
        // 0.
        short Ret1 = 0;
        short Arr1 = (short)System.Array.IndexOf(CDB.CDB04Skill.SKID, SkID);
        short Arr2 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PcID);
        short BuRui = 0;

        // An unknown PC or an unknown skill returns 0 before any column is read.
        if (Arr2 <= -1)
        {
            return Ret1;
        }

        if (Arr1 <= -1)
        {
            return Ret1;
        }

        // JtSw 1 and 2 add Jty01 and Jty03 to Jty09, plus 1 when NowHP is 0 or below, and a total
        // of 1 or more rejects the PC. So Jty05 = 1 alone gives 0, and NowHP = 0 alone also gives
        // 0.
        if (JtSw == 1 || JtSw == 2)
        {
            BuRui += CDB.CDB01PC.Jty01[Arr2];
            BuRui += CDB.CDB01PC.Jty03[Arr2];
            BuRui += CDB.CDB01PC.Jty04[Arr2];
            BuRui += CDB.CDB01PC.Jty05[Arr2];
            BuRui += CDB.CDB01PC.Jty06[Arr2];
            BuRui += CDB.CDB01PC.Jty07[Arr2];
            BuRui += CDB.CDB01PC.Jty08[Arr2];
            BuRui += CDB.CDB01PC.Jty09[Arr2];
            if (CDB.CDB01PC.NowHP[Arr2] <= 0)
            {
                BuRui++;
            }
            // JtSw 2 is stricter than JtSw 1 because it also counts Jty02.
            if (JtSw == 2)
            {
                BuRui += CDB.CDB01PC.Jty02[Arr2];
            }
            if (1 <= BuRui)
            {
                return Ret1;
            }
        }

        // JtSw 3 looks only at Jty07 to Jty09 and ignores HP; any JtSw other than 1, 2 or 3 skips
        // the status gate entirely.
        if (JtSw == 3)
        {
            BuRui += CDB.CDB01PC.Jty07[Arr2];
            BuRui += CDB.CDB01PC.Jty08[Arr2];
            BuRui += CDB.CDB01PC.Jty09[Arr2];
            if (1 <= BuRui)
            {
                return Ret1;
            }
        }


        // PcID selects the per-character skill column; an ID outside 1 to 40 matches no case and
        // the result stays 0.
        switch (PcID)
        {
            case 1:
                if (CDB.CDB04Skill.PC01[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 2:
                if (CDB.CDB04Skill.PC02[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 3:
                if (CDB.CDB04Skill.PC03[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 4:
                if (CDB.CDB04Skill.PC04[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 5:
                if (CDB.CDB04Skill.PC05[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 6:
                if (CDB.CDB04Skill.PC06[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 7:
                if (CDB.CDB04Skill.PC07[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 8:
                if (CDB.CDB04Skill.PC08[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 9:
                if (CDB.CDB04Skill.PC09[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 10:
                if (CDB.CDB04Skill.PC10[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 11:
                if (CDB.CDB04Skill.PC11[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 12:
                if (CDB.CDB04Skill.PC12[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 13:
                if (CDB.CDB04Skill.PC13[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 14:
                if (CDB.CDB04Skill.PC14[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 15:
                if (CDB.CDB04Skill.PC15[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 16:
                if (CDB.CDB04Skill.PC16[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 17:
                if (CDB.CDB04Skill.PC17[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 18:
                if (CDB.CDB04Skill.PC18[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 19:
                if (CDB.CDB04Skill.PC19[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 20:
                if (CDB.CDB04Skill.PC20[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 21:
                if (CDB.CDB04Skill.PC21[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 22:
                if (CDB.CDB04Skill.PC22[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 23:
                if (CDB.CDB04Skill.PC23[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 24:
                if (CDB.CDB04Skill.PC24[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 25:
                if (CDB.CDB04Skill.PC25[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 26:
                if (CDB.CDB04Skill.PC26[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 27:
                if (CDB.CDB04Skill.PC27[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 28:
                if (CDB.CDB04Skill.PC28[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 29:
                if (CDB.CDB04Skill.PC29[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 30:
                if (CDB.CDB04Skill.PC30[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 31:
                if (CDB.CDB04Skill.PC31[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 32:
                if (CDB.CDB04Skill.PC32[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 33:
                if (CDB.CDB04Skill.PC33[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 34:
                if (CDB.CDB04Skill.PC34[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 35:
                if (CDB.CDB04Skill.PC35[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 36:
                if (CDB.CDB04Skill.PC36[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 37:
                if (CDB.CDB04Skill.PC37[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 38:
                if (CDB.CDB04Skill.PC38[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 39:
                if (CDB.CDB04Skill.PC39[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
            case 40:
                if (CDB.CDB04Skill.PC40[Arr1] >= 1)
                {
                    Ret1 = 1;
                }
                break;
        }
        return Ret1;
    }


    // ****************************************************************
    // 使用者：   ゲーム＿街内, 転職＿転職

    // 「忘れる」アクションを実施
    // ****************************************************************
    public static void SkillForget(short PcID, short SkID)
    {
        // The skill's row is found through CDB04Skill.SKID, and 0 is written into the PC's column
        // at that row. A PcID outside 1 to 40 matches no case and changes nothing.
        short Arr1 = (short)System.Array.IndexOf(CDB.CDB04Skill.SKID, SkID);
        switch (PcID)
        {
            case 1:
                CDB.CDB04Skill.PC01[Arr1] = 0;
                break;
            case 2:
                CDB.CDB04Skill.PC02[Arr1] = 0;
                break;
            case 3:
                CDB.CDB04Skill.PC03[Arr1] = 0;
                break;
            case 4:
                CDB.CDB04Skill.PC04[Arr1] = 0;
                break;
            case 5:
                CDB.CDB04Skill.PC05[Arr1] = 0;
                break;
            case 6:
                CDB.CDB04Skill.PC06[Arr1] = 0;
                break;
            case 7:
                CDB.CDB04Skill.PC07[Arr1] = 0;
                break;
            case 8:
                CDB.CDB04Skill.PC08[Arr1] = 0;
                break;
            case 9:
                CDB.CDB04Skill.PC09[Arr1] = 0;
                break;
            case 10:
                CDB.CDB04Skill.PC10[Arr1] = 0;
                break;
            case 11:
                CDB.CDB04Skill.PC11[Arr1] = 0;
                break;
            case 12:
                CDB.CDB04Skill.PC12[Arr1] = 0;
                break;
            case 13:
                CDB.CDB04Skill.PC13[Arr1] = 0;
                break;
            case 14:
                CDB.CDB04Skill.PC14[Arr1] = 0;
                break;
            case 15:
                CDB.CDB04Skill.PC15[Arr1] = 0;
                break;
            case 16:
                CDB.CDB04Skill.PC16[Arr1] = 0;
                break;
            case 17:
                CDB.CDB04Skill.PC17[Arr1] = 0;
                break;
            case 18:
                CDB.CDB04Skill.PC18[Arr1] = 0;
                break;
            case 19:
                CDB.CDB04Skill.PC19[Arr1] = 0;
                break;
            case 20:
                CDB.CDB04Skill.PC20[Arr1] = 0;
                break;
            case 21:
                CDB.CDB04Skill.PC21[Arr1] = 0;
                break;
            case 22:
                CDB.CDB04Skill.PC22[Arr1] = 0;
                break;
            case 23:
                CDB.CDB04Skill.PC23[Arr1] = 0;
                break;
            case 24:
                CDB.CDB04Skill.PC24[Arr1] = 0;
                break;
            case 25:
                CDB.CDB04Skill.PC25[Arr1] = 0;
                break;
            case 26:
                CDB.CDB04Skill.PC26[Arr1] = 0;
                break;
            case 27:
                CDB.CDB04Skill.PC27[Arr1] = 0;
                break;
            case 28:
                CDB.CDB04Skill.PC28[Arr1] = 0;
                break;
            case 29:
                CDB.CDB04Skill.PC29[Arr1] = 0;
                break;
            case 30:
                CDB.CDB04Skill.PC30[Arr1] = 0;
                break;
            case 31:
                CDB.CDB04Skill.PC31[Arr1] = 0;
                break;
            case 32:
                CDB.CDB04Skill.PC32[Arr1] = 0;
                break;
            case 33:
                CDB.CDB04Skill.PC33[Arr1] = 0;
                break;
            case 34:
                CDB.CDB04Skill.PC34[Arr1] = 0;
                break;
            case 35:
                CDB.CDB04Skill.PC35[Arr1] = 0;
                break;
            case 36:
                CDB.CDB04Skill.PC36[Arr1] = 0;
                break;
            case 37:
                CDB.CDB04Skill.PC37[Arr1] = 0;
                break;
            case 38:
                CDB.CDB04Skill.PC38[Arr1] = 0;
                break;
            case 39:
                CDB.CDB04Skill.PC39[Arr1] = 0;
                break;
            case 40:
                CDB.CDB04Skill.PC40[Arr1] = 0;
                break;
        }
    }


    // ****************************************************************
    // 使用者：   ゲーム＿街内, 道具屋＿装備

    // 「装備しますか？」実施確認の判定結果
    // 対象装備品がPC「種族」、「性別」、「職業」、「性格」と適合して
    // 装備できるかを判定して、可否と各判定結果を返却する
    // ****************************************************************
    public static string KakuninSoubi(short PcID, short ItID)
    {
        // Four independent checks compare the PC with the item's permission columns, and each Sc
        // flag becomes 1 only when its column holds exactly 1. The answer is five comma fields: a
        // status word, then the flags for the SzkCD group, the SzkCD parity, ClsCD and Seikak, in
        // that order.
        short Arr1 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PcID);
        // SzkCD packs two values. (SzkCD + 1) / 2 picks among the EHum to ELmn columns, and SzkCD
        // % 2 picks EMale when odd or EFemale when even. SzkCD 3 gives group 2 and parity 1; SzkCD
        // 4 gives group 2 and parity 0.
        short Sz1 = (short)((CDB.CDB01PC.SzkCD[Arr1] + 1) / 2);
        short Sei1 = (short)(CDB.CDB01PC.SzkCD[Arr1] % 2);
        // Seika1 holds ClsCD and drives the thirteen columns EWar to ENin, while Syoku1 holds
        // Seikak and drives EGood, ENeut and EEvil.
        short Seika1 = CDB.CDB01PC.ClsCD[Arr1];
        short Syoku1 = CDB.CDB01PC.Seikak[Arr1];
        short R1 = 0;
        short Arr2 = 0;
        // R1 records which master table Arr2 indexes: 1 for numbers 2000-2999 in UDB06Buki, 2 for
        // 3000-3999 in UDB07Bougu.
        if (ItID >= 2000 && ItID <= 2999)
        {
            Arr2 = (short)System.Array.IndexOf(UDB.UDB06Buki.ID, ItID);
            R1 = 1;
        }
        if (ItID >= 3000 && ItID <= 3999)
        {
            Arr2 = (short)System.Array.IndexOf(UDB.UDB07Bougu.ID, ItID);
            R1 = 2;
        }
        // Any other item number cannot be equipped and comes back with all four flags at 0.
        if (R1 == 0)
        {
            return "装備不可,0,0,0,0";
        }
        short Sc1 = 0;
        short Sc2 = 0;
        short Sc3 = 0;
        short Sc4 = 0;
        if (R1 == 1)
        {
            // A group, ClsCD or Seikak value outside the listed cases matches nothing and leaves
            // its flag at 0, which on its own makes the item unequippable.
            switch (Sz1)
            {
                case 1:
                    if (UDB.UDB06Buki.EHum[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 2:
                    if (UDB.UDB06Buki.EElf[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 3:
                    if (UDB.UDB06Buki.EHEl[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 4:
                    if (UDB.UDB06Buki.EDEl[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 5:
                    if (UDB.UDB06Buki.EDwf[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 6:
                    if (UDB.UDB06Buki.EGnm[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 7:
                    if (UDB.UDB06Buki.ELil[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 8:
                    if (UDB.UDB06Buki.EWbt[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 9:
                    if (UDB.UDB06Buki.EFae[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 10:
                    if (UDB.UDB06Buki.ELmn[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
            }
            switch (Sei1)
            {
                case 1:
                    if (UDB.UDB06Buki.EMale[Arr2] == 1)
                    {
                        Sc2 = 1;
                    }
                    break;
                case 0:
                    if (UDB.UDB06Buki.EFemale[Arr2] == 1)
                    {
                        Sc2 = 1;
                    }
                    break;
            }
            switch (Seika1)
            {
                case 1:
                    if (UDB.UDB06Buki.EWar[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 2:
                    if (UDB.UDB06Buki.EMag[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 3:
                    if (UDB.UDB06Buki.EPri[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 4:
                    if (UDB.UDB06Buki.ESha[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 5:
                    if (UDB.UDB06Buki.EThi[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 6:
                    if (UDB.UDB06Buki.EArc[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 7:
                    if (UDB.UDB06Buki.EMon[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 8:
                    if (UDB.UDB06Buki.EBis[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 9:
                    if (UDB.UDB06Buki.ESag[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 10:
                    if (UDB.UDB06Buki.EFen[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 11:
                    if (UDB.UDB06Buki.EPal[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 12:
                    if (UDB.UDB06Buki.ESam[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 13:
                    if (UDB.UDB06Buki.ENin[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
            }
            switch (Syoku1)
            {
                case 1:
                    if (UDB.UDB06Buki.EGood[Arr2] == 1)
                    {
                        Sc4 = 1;
                    }
                    break;
                case 2:
                    if (UDB.UDB06Buki.ENeut[Arr2] == 1)
                    {
                        Sc4 = 1;
                    }
                    break;
                case 3:
                    if (UDB.UDB06Buki.EEvil[Arr2] == 1)
                    {
                        Sc4 = 1;
                    }
                    break;
            }
        }
        // The same four checks are run against the UDB07Bougu columns; only the table differs from
        // the branch above.
        if (R1 == 2)
        {
            switch (Sz1)
            {
                case 1:
                    if (UDB.UDB07Bougu.EHum[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 2:
                    if (UDB.UDB07Bougu.EElf[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 3:
                    if (UDB.UDB07Bougu.EHEl[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 4:
                    if (UDB.UDB07Bougu.EDEl[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 5:
                    if (UDB.UDB07Bougu.EDwf[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 6:
                    if (UDB.UDB07Bougu.EGnm[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 7:
                    if (UDB.UDB07Bougu.ELil[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 8:
                    if (UDB.UDB07Bougu.EWbt[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 9:
                    if (UDB.UDB07Bougu.EFae[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
                case 10:
                    if (UDB.UDB07Bougu.ELmn[Arr2] == 1)
                    {
                        Sc1 = 1;
                    }
                    break;
            }
            switch (Sei1)
            {
                case 1:
                    if (UDB.UDB07Bougu.EMale[Arr2] == 1)
                    {
                        Sc2 = 1;
                    }
                    break;
                case 0:
                    if (UDB.UDB07Bougu.EFemale[Arr2] == 1)
                    {
                        Sc2 = 1;
                    }
                    break;
            }
            switch (Seika1)
            {
                case 1:
                    if (UDB.UDB07Bougu.EWar[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 2:
                    if (UDB.UDB07Bougu.EMag[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 3:
                    if (UDB.UDB07Bougu.EPri[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 4:
                    if (UDB.UDB07Bougu.ESha[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 5:
                    if (UDB.UDB07Bougu.EThi[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 6:
                    if (UDB.UDB07Bougu.EArc[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 7:
                    if (UDB.UDB07Bougu.EMon[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 8:
                    if (UDB.UDB07Bougu.EBis[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 9:
                    if (UDB.UDB07Bougu.ESag[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 10:
                    if (UDB.UDB07Bougu.EFen[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 11:
                    if (UDB.UDB07Bougu.EPal[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 12:
                    if (UDB.UDB07Bougu.ESam[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
                case 13:
                    if (UDB.UDB07Bougu.ENin[Arr2] == 1)
                    {
                        Sc3 = 1;
                    }
                    break;
            }
            switch (Syoku1)
            {
                case 1:
                    if (UDB.UDB07Bougu.EGood[Arr2] == 1)
                    {
                        Sc4 = 1;
                    }
                    break;
                case 2:
                    if (UDB.UDB07Bougu.ENeut[Arr2] == 1)
                    {
                        Sc4 = 1;
                    }
                    break;
                case 3:
                    if (UDB.UDB07Bougu.EEvil[Arr2] == 1)
                    {
                        Sc4 = 1;
                    }
                    break;
            }
        }

        // One failing flag is enough to refuse the item, and the flags show which checks failed.
        // First two passing, third failing and fourth passing gives "装備不可,1,1,0,1".
        if (Sc1 == 0 || Sc2 == 0 || Sc3 == 0 || Sc4 == 0)
        {
            return "装備不可," + Sc1 + "," + Sc2 + "," + Sc3 + "," + Sc4;
        }
        else
        {
            return "装備可,1,1,1,1";
        }

    }


    // ****************************************************************
    // 使用者：   ゲーム＿街内, 道具屋＿装備

    // 「修得しますか？」実施確認の判定結果
    // 対象の巻物・書物がPC「職業」で修得できるか、
    // すでに修得済みかを判定して返却する
    // ****************************************************************
    public static string KakuninSyutoku(short PcID, short ItID)
    {


        // Only item numbers from 5000 to 5999 can be learned; everything else is refused before
        // any table is read.
        if (ItID <= 4999 || ItID >= 6000)
        {
            return "修得不可";
        }

        // 対象キャラの職業ＩＤ
        short Arr1 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PcID);
        // ClsCD selects which class column is checked at the end.
        short Seika = CDB.CDB01PC.ClsCD[Arr1];


        // 巻物、書物の修得アクションＩＤを取得
        short Arr2 = (short)System.Array.IndexOf(UDB.UDB05Action.ItemID, ItID);
        // The item number leads to its action row, which gives the action ID to search for and the
        // Syubetu that scopes the learned-list query.
        short ActID = (short)UDB.UDB05Action.ID[Arr2];
        short Syubetu02 = (short)UDB.UDB05Action.Syubetu[Arr2];


        // すでに修得していないかのチェック
        string[] Mgc1 = CKansu.UseMagicStr(PcID, Syubetu02, 0).Split(',');
        // The list from CKansu.UseMagicStr is split on commas. Each entry is expected to start
        // with a four-digit action ID, which is what is compared.
        short MgcLen = (short)Mgc1.Length;
        short BuKa1 = 0;
        short BuKa2 = 0;
        // An empty first entry means nothing of that Syubetu is listed, so the scan is skipped.
        // Otherwise the scan stops at the first empty entry, which also covers a trailing comma.
        if (Mgc1[0] != string.Empty)
        {
            for (short t1 = 0; t1 < MgcLen; t1++)
            {
                if (Mgc1[t1] == string.Empty)
                {
                    break;
                }
                // Only the first four characters are parsed, so any flag characters after them do
                // not affect the comparison.
                short ChkID1 = Int16.Parse(Mgc1[t1].Substring(0, 4));
                if (ChkID1 == ActID)
                {
                    BuKa1 = 1;
                    break;
                }
            }
            // The already-learned answer comes first, so a listed action reports "修得済" even when
            // the class column would refuse it.
            if (BuKa1 == 1)
            {
                return "修得済";
            }
        }


        // 対象キャラの修得可能タイプ
        switch (Seika)
        {
            case 1:
                if (UDB.UDB05Action.War[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
            case 2:
                if (UDB.UDB05Action.Mag[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
            case 3:
                if (UDB.UDB05Action.Pri[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
            case 4:
                if (UDB.UDB05Action.Sha[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
            case 5:
                if (UDB.UDB05Action.Thi[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
            case 6:
                if (UDB.UDB05Action.Arc[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
            case 7:
                if (UDB.UDB05Action.Mon[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
            case 8:
                if (UDB.UDB05Action.Bis[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
            case 9:
                if (UDB.UDB05Action.Sag[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
            case 10:
                if (UDB.UDB05Action.Fen[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
            case 11:
                if (UDB.UDB05Action.Pal[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
            case 12:
                if (UDB.UDB05Action.Sam[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
            case 13:
                if (UDB.UDB05Action.Nin[Arr2] == 1)
                {
                    BuKa2 = 1;
                }
                break;
        }
        // A ClsCD outside 1 to 13, or a 0 in the matching class column, leaves BuKa2 at 0 and
        // refuses the item.
        if (BuKa2 == 0)
        {
            return "修得不可";
        }

        return "修得可";
    }


    // ****************************************************************
    // 使用者：   DEF5_魔力？＿変更

    // 使用できる魔法一覧　表示文字列作成
    // 0:魔法名、補足、威力など（カッコ書）
    //  発動場面ｼﾞｪｽﾁｬ、効果、対象、コスト（カッコ書）
    // 2:基礎理論、奇跡単一文字列として

    // OptSW 0=魔法ＩＤから、1=魔法買アイテムIDから2=すでに修得している魔法文字列から
    // MgcStr  魔法使書データ、OptSW1が魔法買アイテムＩＤ
    // ****************************************************************
    public static string MagicDispStr(short optSW, string MgcStr)
    {
        // Builds four comma-joined display fields for one action: two description lines, the
        // Syubetu name with MP cost, the stat requirement, and a flag summary. By the time the
        // flags are read, MgcStr must be at least eight characters: four digits, then four flag
        // characters.
        string[] Kig2 = new string[4];
        string[] mgcChr2 = new string[4];
        short MgcItm1 = 0;
        short Howto1 = 0;
        short Arr1 = 0;
        // In modes 0 and 2 the first four characters are an action ID, looked up directly in
        // UDB05Action.ID.
        if (optSW == 0 || optSW == 2)
        {
            Howto1 = Int16.Parse(MgcStr.Substring(0, 4));
            Arr1 = (short)System.Array.IndexOf(UDB.UDB05Action.ID, Howto1);
        }

        if (optSW == 1)
        {
            // In mode 1 the whole string is an item number found through UDB05Action.ItemID.
            // Appending "----" makes every flag '-', so "5001" becomes "5001----" and the summary
            // shows the dashed expansion text.
            MgcItm1 = Int16.Parse(MgcStr);
            Arr1 = (short)System.Array.IndexOf(UDB.UDB05Action.ItemID, MgcItm1);
            Howto1 = (short)UDB.UDB05Action.ID[Arr1];
            MgcStr = MgcStr + "----";
        }
        // These columns are all read at Arr1, so the action or item must exist in UDB05Action for
        // any mode to work.
        short Syu1 = (short)UDB.UDB05Action.Syubetu[Arr1];
        // HtyInt is printed beside whichever of the other four requirement values is chosen below.
        short Chs1 = (short)UDB.UDB05Action.HtyInt[Arr1];
        short Mag1 = (short)UDB.UDB05Action.HtyMap[Arr1];
        short Kai1 = (short)UDB.UDB05Action.HtyFai[Arr1];
        short Sei1 = (short)UDB.UDB05Action.HtySpp[Arr1];
        short Men1 = (short)UDB.UDB05Action.HtyMen[Arr1];

        // Position 4 is checked for 'H', 5 for 'T', 6 for 'K', and 7 for 'X' or '-'; the code
        // below compares each position with these letters only.
        mgcChr2[0] = MgcStr.Substring(4, 1);
        mgcChr2[1] = MgcStr.Substring(5, 1);
        mgcChr2[2] = MgcStr.Substring(6, 1);
        mgcChr2[3] = MgcStr.Substring(7, 1);


        // [0]に１行目をセット
        if (optSW == 2)
        {
            // Kig2 entries start as null, and concatenating null with a string yields just the
            // string. Mode 2 writes the two description lines with no bullet and no indent.
            Kig2[0] = Kig2[0] + UDB.UDB05Action.Setumei1[Arr1];
            Kig2[0] = Kig2[0] + '\n' + string.Empty + UDB.UDB05Action.Setumei2[Arr1];
        }
        else
        {
            // Modes 0 and 1 prefix the first line with "・" and indent the second line with a
            // full-width space.
            Kig2[0] = Kig2[0] + "・" + UDB.UDB05Action.Setumei1[Arr1];
            Kig2[0] = Kig2[0] + '\n' + "　" + UDB.UDB05Action.Setumei2[Arr1];
        }

        // [1]に２行目をセット
        Kig2[1] = "（" + CKansu.HojoMeisyo(8, Syu1) + "）消費MP:" + UDB.UDB05Action.UseMP[Arr1];

        // [2]に3行目をセット
        if (Mag1 > 0)
        {
            // 魔法発動値
            Kig2[2] = "（知力:" + Chs1 + "　魔力:" + Mag1 + "）";
        }
        // The four requirement checks run in sequence and each one overwrites Kig2[2], so the last
        // positive value wins: with Mag1 = 3 and Men1 = 2 only the 精神力 text appears. If all four
        // are 0, Kig2[2] stays null and the third field comes out empty.
        if (Kai1 > 0)
        {
            // 信仰発動値
            Kig2[2] = "（知力:" + Chs1 + "　信仰心:" + Kai1 + "）";
        }
        if (Sei1 > 0)
        {
            // 精霊発動値
            Kig2[2] = "（知力:" + Chs1 + "　精霊力:" + Sei1 + "）";
        }
        if (Men1 > 0)
        {
            // 精神発動値
            Kig2[2] = "（知力:" + Chs1 + "　精神力:" + Men1 + "）";
        }

        // [3]に4行目をセット
        if (optSW == 2 && mgcChr2[3] == "X")
        {
            // An 'X' in position 7 replaces the expansion summary with the provisional text; mode
            // 2 again drops the leading indent.
            Kig2[3] = "仮修得";
        }
        if (optSW != 2 && mgcChr2[3] == "X")
        {
            Kig2[3] = "　･仮修得";
        }
        // With '-' in position 7 the summary is built from positions 0 to 2. For "1234H-K-" in
        // mode 2 it reads "拡大:発動値／－－－／効果上".
        if (mgcChr2[3] == "-")
        {
            // 拡大アクションフラグ
            if (optSW == 2 && mgcChr2[0] == "H")
            {
                Kig2[3] = "拡大:発動値／";
            }
            if (optSW == 2 && mgcChr2[0] == "-")
            {
                Kig2[3] = "拡大:－－－／";
            }
            if (optSW != 2 && mgcChr2[0] == "H")
            {
                Kig2[3] = "　･拡大:発動値／";
            }
            if (optSW != 2 && mgcChr2[0] == "-")
            {
                Kig2[3] = "　･拡大:－－－／";
            }

            // 効果対象増加拡大フラグ
            if (mgcChr2[1] == "T")
            {
                // A position holding neither its letter nor '-' adds nothing. If position 7 is
                // neither 'X' nor '-', the fourth field is empty.
                Kig2[3] = Kig2[3] + "対象増／";
            }
            if (mgcChr2[1] == "-")
            {
                Kig2[3] = Kig2[3] + "－－－／";
            }

            // 効果向上拡大フラグ
            if (mgcChr2[2] == "K")
            {
                Kig2[3] = Kig2[3] + "効果上";
            }
            if (mgcChr2[2] == "-")
            {
                Kig2[3] = Kig2[3] + "－－－";
            }
        }

        // Callers split the result on ',' to recover the four fields; null fields are joined as
        // empty text.
        return Kig2[0] + "," + Kig2[1] + "," + Kig2[2] + "," + Kig2[3];
    }


    // ****************************************************************
    // 使用者：   街内＿商品追加＿ワークエリアにセット

    // 使用できる魔法名一覧　表示文字列作成
    // 引数は魔法ＩＤ
    // ****************************************************************
    public static string MagicNameStr(short wActID)
    {
        // Prefers the character-side name. When the action has a CDB03Action row whose UseName is
        // set, that name is returned with "＃" appended; otherwise, or when no such row exists, the
        // master ActName from UDB05Action is returned.
        short Arr1 = (short)System.Array.IndexOf(UDB.UDB05Action.ID, wActID);
        short Arr2 = (short)System.Array.IndexOf(CDB.CDB03Action.ActID, wActID);
        if (Arr2 <= -1)
        {
            return UDB.UDB05Action.ActName[Arr1];
        }
        // A null UseName and an empty UseName both fall through to the master name.
        if (CDB.CDB03Action.UseName[Arr2] != string.Empty
            && CDB.CDB03Action.UseName[Arr2] != null)
        {
            return CDB.CDB03Action.UseName[Arr2] + "＃";
        }
        else
        {
            return UDB.UDB05Action.ActName[Arr1];
        }
    }


    // ****************************************************************
    // 使用者：   EventO2_ＷＲ＿ｺﾏﾝﾄﾞ受付, EVTN1_ＢＴ開始, EVTZ50_ＢＴ戦闘終了ﾁｪｯｸ
    // 　　　　   EVTZ60_魔神召還, CBtl_Atk1_変身, CBtl_Cmd2_通常, CKansu_TB2
    // 　　　　   CBtl_Ski2_アクション実行
    // ****************************************************************
    public static void JumonsyoString(short optSW, short KitSW)
    {


        // Collects learnable items into three parallel comma lists in wkAreaStr[0..2], sorts them
        // by item number and writes them back. Party members contribute items numbered 5000-5999,
        // and the warehouse contributes rows with sBunr 37. Entry i of slot 0 is an item number,
        // of slot 1 a warehouse sID or -1, and of slot 2 a holder's PC ID or -1. Clearing the
        // slots first keeps entries from earlier calls out.
        UDB.wkArea.wkAreaStr[0] = string.Empty;
        UDB.wkArea.wkAreaStr[1] = string.Empty;
        UDB.wkArea.wkAreaStr[2] = string.Empty;
        bool bFin = false;

        short Ret1 = 0;
        short RArr1 = (short)CDB.CDB02SyojiItem.ID.Length;
        short RArr2 = (short)CDB.CDB12Souko.sID.Length;

        // PTAに現在所属しているPCの取得
        short PT1 = CDB.CDB50ETC.SW[3];
        // CDB50ETC.SW[3] holds the current party ID, and its CDB05Syozoku row gives the six member
        // IDs read below.
        short Arr2 = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, PT1);
        // PCArr1 holds each member's CDB01PC row; only whether it is above -1 is used, to decide
        // if that member's items are scanned.
        short[] PCID1 = new short[6];
        short[] PCArr1 = new short[6];

        // ソート処理
        string Ord1;
        string[] Ord2, Ord3, Ord4;

        PCID1[0] = CDB.CDB05Syozoku.PC01[Arr2];
        PCID1[1] = CDB.CDB05Syozoku.PC02[Arr2];
        PCID1[2] = CDB.CDB05Syozoku.PC03[Arr2];
        PCID1[3] = CDB.CDB05Syozoku.PC04[Arr2];
        PCID1[4] = CDB.CDB05Syozoku.PC05[Arr2];
        PCID1[5] = CDB.CDB05Syozoku.PC06[Arr2];

        // 手持ちアイテムのうち修得可能なものを配列へ
        if (optSW <= 1)
        {
            // optSW 0 and 1, and any negative value, include items held by members. optSW 0 and 2
            // include the warehouse. So 0 gives both sources, 1 only held items and 2 only the
            // warehouse.
            for (short t1 = 0; t1 < 6; t1++)
            {
                PCArr1[t1] = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCID1[t1]);
                if (PCArr1[t1] > -1)
                {
                    for (short I1 = 0; I1 < RArr1; I1++)
                    {
                        // The owned-item table is read as packed: the first row with ID 0 or below
                        // ends this member's scan, and rows after it are not seen.
                        if (CDB.CDB02SyojiItem.ID[I1] <= 0)
                        {
                            break;
                        }
                        // A held item qualifies when the owner matches, Siki is 1 and its number
                        // lies in 5000-5999.
                        if (CDB.CDB02SyojiItem.ID[I1] == PCID1[t1]
                            && CDB.CDB02SyojiItem.Siki[I1] == 1
                            && CDB.CDB02SyojiItem.ItemID[I1] >= 5000
                            && CDB.CDB02SyojiItem.ItemID[I1] <= 5999)
                        {
                            short CA1 = (short)System.Array.IndexOf(UDB.UDB05Action.ItemID, CDB.CDB02SyojiItem.ItemID[I1]);
                            // Syubetu drives the KitSW filter. KitSW 0 accepts every Syubetu, and
                            // KitSW 1 to 4 accept only Syubetu KitSW + 1, so KitSW 3 keeps Syubetu
                            // 4. Because && binds tighter than ||, each KitSW/Syubetu pair is
                            // tested as a unit.
                            short CB1 = (short)UDB.UDB05Action.Syubetu[CA1];


                            // 巻物か書物かで切り抜き処理
                            if (KitSW == 0
                                || KitSW == 1 && CB1 == 2
                                || KitSW == 2 && CB1 == 3
                                || KitSW == 3 && CB1 == 4
                                || KitSW == 4 && CB1 == 5)
                            {
                                // A separator is added only when a slot already has content, so no
                                // list begins with a comma and all three stay the same length.
                                if (UDB.wkArea.wkAreaStr[0] != string.Empty)
                                {
                                    UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + ",";
                                }
                                if (UDB.wkArea.wkAreaStr[1] != string.Empty)
                                {
                                    UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + ",";
                                }
                                if (UDB.wkArea.wkAreaStr[2] != string.Empty)
                                {
                                    UDB.wkArea.wkAreaStr[2] = UDB.wkArea.wkAreaStr[2] + ",";
                                }
                                UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + CDB.CDB02SyojiItem.ItemID[I1];
                                // Held items store -1 in slot 1 and the holder's ID in slot 2, the
                                // reverse of warehouse entries, so a caller can tell the source by
                                // which slot holds -1.
                                UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + "-1";
                                UDB.wkArea.wkAreaStr[2] = UDB.wkArea.wkAreaStr[2] + PCID1[t1];
                            }
                        }
                    }
                }
            }
        }


        // 倉庫内アイテムのうち修得可能なものを配列へ
        if (optSW == 0 || optSW == 2)
        {
            for (short I1 = 0; I1 < RArr2; I1++)
            {
                // The warehouse is read as packed as well, and its scan stops at the first sID of
                // 0 or below.
                if (CDB.CDB12Souko.sID[I1] <= 0)
                {
                    break;
                }
                // Warehouse rows qualify on sBunr 37 and Siki 1; their item number is not
                // range-checked here, only looked up in UDB05Action.ItemID.
                if (CDB.CDB12Souko.sBunr[I1] == 37
                    && CDB.CDB12Souko.Siki[I1] == 1)
                {
                    short CA2 = (short)System.Array.IndexOf(UDB.UDB05Action.ItemID, CDB.CDB12Souko.sItID[I1]);
                    short CB2 = (short)UDB.UDB05Action.Syubetu[CA2];
                    // 巻物か書物かで切り抜き処理
                    if (KitSW == 0
                        || KitSW == 1 && CB2 == 2
                        || KitSW == 2 && CB2 == 3
                        || KitSW == 3 && CB2 == 4
                        || KitSW == 4 && CB2 == 5)
                    {
                        if (UDB.wkArea.wkAreaStr[0] != string.Empty)
                        {
                            UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + ",";
                        }
                        if (UDB.wkArea.wkAreaStr[1] != string.Empty)
                        {
                            UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + ",";
                        }
                        if (UDB.wkArea.wkAreaStr[2] != string.Empty)
                        {
                            UDB.wkArea.wkAreaStr[2] = UDB.wkArea.wkAreaStr[2] + ",";
                        }
                        UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + CDB.CDB12Souko.sItID[I1];
                        // Slot 1 gets the warehouse sID so the caller can find the row again, and
                        // slot 2 gets -1 because no member holds the item.
                        UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + CDB.CDB12Souko.sID[I1];
                        UDB.wkArea.wkAreaStr[2] = UDB.wkArea.wkAreaStr[2] + "-1";
                    }
                }
            }

        }

        // Splitting an empty slot yields a single empty element, so with no entries Ret1 is 1.
        Ord2 = UDB.wkArea.wkAreaStr[0].Split(',');
        Ord3 = UDB.wkArea.wkAreaStr[1].Split(',');
        Ord4 = UDB.wkArea.wkAreaStr[2].Split(',');

        Ret1 = (short)Ord2.Length;

        // Each pass looks for the first adjacent pair whose item numbers are out of order, swaps
        // that pair in all three arrays, and restarts, which keeps the lists aligned. For
        // 5003,5001,5002 the passes swap positions 0 and 1, then 1 and 2, and the third pass finds
        // nothing.
        while (!bFin)
        {
            short sT1 = 0, sT2 = 0;
            short OLoop = 0;
            // OLoop stops at Ret1 - 2 because each step also reads the next entry.
            for (OLoop = 0; OLoop <= Ret1 - 2; OLoop++)
            {

                // Entries are compared as numbers after parsing, so 5010 sorts after 5009.
                sT1 = Int16.Parse(Ord2[OLoop]);
                sT2 = Int16.Parse(Ord2[OLoop + 1]);
                if (sT1 > sT2)
                {
                    break;
                }
            }
            // With fewer than two entries the loop body never runs, so sT1 stays 0 and sorting
            // ends without parsing anything; a parsed number of 0 or below also ends it.
            if (sT1 <= 0)
            {
                bFin = true;
                break;
            }
            if (sT2 <= 0)
            {
                bFin = true;
                break;
            }
            // Reaching the end of the scan without a break means every adjacent pair is in order.
            if (OLoop >= Ret1 - 1)
            {
                bFin = true;
                break;
            }
            // The same swap is applied to all three arrays so that each sID and holder stays with
            // its item number.
            Ord1 = Ord2[OLoop];
            Ord2[OLoop] = Ord2[OLoop + 1];
            Ord2[OLoop + 1] = Ord1;

            Ord1 = Ord3[OLoop];
            Ord3[OLoop] = Ord3[OLoop + 1];
            Ord3[OLoop + 1] = Ord1;

            Ord1 = Ord4[OLoop];
            Ord4[OLoop] = Ord4[OLoop + 1];
            Ord4[OLoop + 1] = Ord1;

        }


        // The sorted arrays are written back using the same rule of adding a comma only after
        // existing content.
        UDB.wkArea.wkAreaStr[0] = string.Empty;
        UDB.wkArea.wkAreaStr[1] = string.Empty;
        UDB.wkArea.wkAreaStr[2] = string.Empty;
        short rtn = 0;
        for (rtn = 0; rtn < Ret1; rtn++)
        {
            if (UDB.wkArea.wkAreaStr[0] != string.Empty)
            {
                UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + ",";
            }
            if (UDB.wkArea.wkAreaStr[1] != string.Empty)
            {
                UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + ",";
            }
            if (UDB.wkArea.wkAreaStr[2] != string.Empty)
            {
                UDB.wkArea.wkAreaStr[2] = UDB.wkArea.wkAreaStr[2] + ",";
            }
            UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + Ord2[rtn];
            UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + Ord3[rtn];
            UDB.wkArea.wkAreaStr[2] = UDB.wkArea.wkAreaStr[2] + Ord4[rtn];

        }
        // An odd entry count gets a trailing comma in every slot, so a split always yields an even
        // number of fields. Three entries become "a,b,c," and split into four fields. With no
        // entries rtn ends at 1, so each slot ends as a lone ",".
        if (0 != rtn % 2)
        {
            UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + ",";
            UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + ",";
            UDB.wkArea.wkAreaStr[2] = UDB.wkArea.wkAreaStr[2] + ",";
        }

    }



    // ****************************************************************
    // 使用者：   EVTBZ00＿共通＿フィールド画面（メニュー画面）
    //
    //    おまけフィールド時の各種「死ぬ」パラメータ減少処理
    // ****************************************************************
    public static void DeathPenalty(short wPcID, short wLucMv)
    {
        // Applies a random permanent loss to one PC. It clears some status fields, then lowers
        // MaxHP, MaxMP and eleven stats by random amounts; the size depends on the PC's age band
        // and on a roll of level against luck. Finally it floors every lowered value at 1 and
        // pulls NowHP and NowMP down to the new maximums.
        short Arr1 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wPcID);
        short Lvn = (short)CDB.CDB01PC.Lv[Arr1];
        short ItmLuc = CDB.CDB01PC.Luc[Arr1];
        short Nen = CDB.CDB01PC.Age[Arr1];
        short Nens = 0;
        short SW = CDB.CDB01PC.Seikak[Arr1];
        // CDB50ETC.SW[4] is compared against the windows 0-49 and 150-199 when deciding the luck
        // multiplier.
        short Unmei = CDB.CDB50ETC.SW[4];

        // ************************************************************************************
        // テキトー計算で捕捉同定、不捕捉未同定で装備品補正のセット
        // ************************************************************************************
        string[] wkEtcSts = CKansu.ItemHosei(wPcID).Split(',');

        // Field 10 of the comma list from CKansu.ItemHosei is parsed as the equipment luck
        // adjustment used below. Age is clamped to 15 through 99 for banding only; the stored Age
        // is never written.
        if (Nen <= 15)
        {
            Nen = 15;
        }
        if (Nen >= 99)
        {
            Nen = 99;
        }
        // The bands are 15-29 → 1, 30-49 → 2, 50-59 → 3 and 60-99 → 4, so after clamping each PC
        // falls into exactly one band.
        if (Nen >= 15 && Nen <= 29)
        {
            Nens = 1;
        }
        if (Nen >= 30 && Nen <= 49)
        {
            Nens = 2;
        }
        if (Nen >= 50 && Nen <= 59)
        {
            Nens = 3;
        }
        if (Nen >= 60 && Nen <= 99)
        {
            Nens = 4;
        }
        // Effective luck is the stored Luc plus wLucMv plus the equipment adjustment: Luc 5,
        // wLucMv 2 and adjustment -1 give 6.
        ItmLuc = (short)(ItmLuc + wLucMv + Int16.Parse(wkEtcSts[10]));

        // 運命モードに応じて善または悪なら１．５倍
        if (Unmei >= 0 && Unmei < 50 && SW == 1)
        {
            // The 1.5 multiplier applies when SW[4] is 0-49 and Seikak is 1, or when SW[4] is
            // 150-199 and Seikak is 2 or more. The cast truncates toward zero, so 7 becomes 10 and
            // -3 becomes -4.
            ItmLuc = (short)(ItmLuc * 1.5f);
        }
        if (Unmei >= 150 && Unmei < 200 && SW >= 2)
        {
            ItmLuc = (short)(ItmLuc * 1.5f);
        }

        // 状態異常をリセット
        CDB.CDB01PC.Jty01[Arr1] = 0;
        // Jty01 to Jty06 and all fifteen Jad fields are cleared, while Jty07 to Jty09 keep their
        // values.
        CDB.CDB01PC.Jty02[Arr1] = 0;
        CDB.CDB01PC.Jty03[Arr1] = 0;
        CDB.CDB01PC.Jty04[Arr1] = 0;
        CDB.CDB01PC.Jty05[Arr1] = 0;
        CDB.CDB01PC.Jty06[Arr1] = 0;

        CDB.CDB01PC.Jad01[Arr1] = 0;
        CDB.CDB01PC.Jad02[Arr1] = 0;
        CDB.CDB01PC.Jad03[Arr1] = 0;
        CDB.CDB01PC.Jad04[Arr1] = 0;
        CDB.CDB01PC.Jad05[Arr1] = 0;
        CDB.CDB01PC.Jad06[Arr1] = 0;
        CDB.CDB01PC.Jad07[Arr1] = 0;
        CDB.CDB01PC.Jad08[Arr1] = 0;
        CDB.CDB01PC.Jad09[Arr1] = 0;
        CDB.CDB01PC.Jad10[Arr1] = 0;
        CDB.CDB01PC.Jad11[Arr1] = 0;
        CDB.CDB01PC.Jad12[Arr1] = 0;
        CDB.CDB01PC.Jad13[Arr1] = 0;
        CDB.CDB01PC.Jad14[Arr1] = 0;
        CDB.CDB01PC.Jad15[Arr1] = 0;

        // Four dice rolls are made for every PC, one before each band's pair of checks, though
        // only the roll for the PC's own band affects it.
        short Dice1 = CRan.CreDice(2, 6);

        // 若キャラで、レべルが装備品の幸、不幸の合成プラス＋２Ｄ６以下なら減少小
        if (Nens == 1 && Lvn <= ItmLuc + Dice1)
        {
            // In band 1, a level not above luck plus 2D6 gets the lighter loss: CreRan(0, 2) on
            // MaxHP and MaxMP and CreRan(0, 1) on each stat. With level 10, luck 6 and a roll of
            // 5, 10 ≤ 11, so this branch runs. Every field takes its own roll.
            CDB.CDB01PC.MaxHP[Arr1] = (short)(CDB.CDB01PC.MaxHP[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.MaxMP[Arr1] = (short)(CDB.CDB01PC.MaxMP[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Pow[Arr1] = (short)(CDB.CDB01PC.Pow[Arr1] - CRan.CreRan(0, 1));
            CDB.CDB01PC.Dex[Arr1] = (short)(CDB.CDB01PC.Dex[Arr1] - CRan.CreRan(0, 1));
            CDB.CDB01PC.Qui[Arr1] = (short)(CDB.CDB01PC.Qui[Arr1] - CRan.CreRan(0, 1));
            CDB.CDB01PC.Dur[Arr1] = (short)(CDB.CDB01PC.Dur[Arr1] - CRan.CreRan(0, 1));
            CDB.CDB01PC.Vit[Arr1] = (short)(CDB.CDB01PC.Vit[Arr1] - CRan.CreRan(0, 1));
            CDB.CDB01PC.Int[Arr1] = (short)(CDB.CDB01PC.Int[Arr1] - CRan.CreRan(0, 1));
            CDB.CDB01PC.Map[Arr1] = (short)(CDB.CDB01PC.Map[Arr1] - CRan.CreRan(0, 1));
            CDB.CDB01PC.Fai[Arr1] = (short)(CDB.CDB01PC.Fai[Arr1] - CRan.CreRan(0, 1));
            CDB.CDB01PC.Spp[Arr1] = (short)(CDB.CDB01PC.Spp[Arr1] - CRan.CreRan(0, 1));
            CDB.CDB01PC.Men[Arr1] = (short)(CDB.CDB01PC.Men[Arr1] - CRan.CreRan(0, 1));
            CDB.CDB01PC.Luc[Arr1] = (short)(CDB.CDB01PC.Luc[Arr1] - CRan.CreRan(0, 1));
        }
        if (Nens == 1 && Lvn > ItmLuc + Dice1)
        {
            // The heavier band 1 loss uses CreRan(0, 3) for MaxHP and MaxMP and CreRan(0, 2) for
            // each stat. The two conditions are exact opposites, so exactly one branch runs for a
            // band 1 PC.
            CDB.CDB01PC.MaxHP[Arr1] = (short)(CDB.CDB01PC.MaxHP[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.MaxMP[Arr1] = (short)(CDB.CDB01PC.MaxMP[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Pow[Arr1] = (short)(CDB.CDB01PC.Pow[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Dex[Arr1] = (short)(CDB.CDB01PC.Dex[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Qui[Arr1] = (short)(CDB.CDB01PC.Qui[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Dur[Arr1] = (short)(CDB.CDB01PC.Dur[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Vit[Arr1] = (short)(CDB.CDB01PC.Vit[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Int[Arr1] = (short)(CDB.CDB01PC.Int[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Map[Arr1] = (short)(CDB.CDB01PC.Map[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Fai[Arr1] = (short)(CDB.CDB01PC.Fai[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Spp[Arr1] = (short)(CDB.CDB01PC.Spp[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Men[Arr1] = (short)(CDB.CDB01PC.Men[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Luc[Arr1] = (short)(CDB.CDB01PC.Luc[Arr1] - CRan.CreRan(0, 2));
        }

        // Band 2 adds only 1D6 to luck, so the lighter branch is harder to reach. Both branches
        // also take larger amounts: up to 3 and 2 when light, 5 and 3 when heavy.
        Dice1 = CRan.CreDice(1, 6);

        if (Nens == 2 && Lvn <= ItmLuc + Dice1)
        {
            CDB.CDB01PC.MaxHP[Arr1] = (short)(CDB.CDB01PC.MaxHP[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.MaxMP[Arr1] = (short)(CDB.CDB01PC.MaxMP[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Pow[Arr1] = (short)(CDB.CDB01PC.Pow[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Dex[Arr1] = (short)(CDB.CDB01PC.Dex[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Qui[Arr1] = (short)(CDB.CDB01PC.Qui[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Dur[Arr1] = (short)(CDB.CDB01PC.Dur[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Vit[Arr1] = (short)(CDB.CDB01PC.Vit[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Int[Arr1] = (short)(CDB.CDB01PC.Int[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Map[Arr1] = (short)(CDB.CDB01PC.Map[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Fai[Arr1] = (short)(CDB.CDB01PC.Fai[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Spp[Arr1] = (short)(CDB.CDB01PC.Spp[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Men[Arr1] = (short)(CDB.CDB01PC.Men[Arr1] - CRan.CreRan(0, 2));
            CDB.CDB01PC.Luc[Arr1] = (short)(CDB.CDB01PC.Luc[Arr1] - CRan.CreRan(0, 2));
        }
        if (Nens == 2 && Lvn > ItmLuc + Dice1)
        {
            CDB.CDB01PC.MaxHP[Arr1] = (short)(CDB.CDB01PC.MaxHP[Arr1] - CRan.CreRan(0, 5));
            CDB.CDB01PC.MaxMP[Arr1] = (short)(CDB.CDB01PC.MaxMP[Arr1] - CRan.CreRan(0, 5));
            CDB.CDB01PC.Pow[Arr1] = (short)(CDB.CDB01PC.Pow[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Dex[Arr1] = (short)(CDB.CDB01PC.Dex[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Qui[Arr1] = (short)(CDB.CDB01PC.Qui[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Dur[Arr1] = (short)(CDB.CDB01PC.Dur[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Vit[Arr1] = (short)(CDB.CDB01PC.Vit[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Int[Arr1] = (short)(CDB.CDB01PC.Int[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Map[Arr1] = (short)(CDB.CDB01PC.Map[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Fai[Arr1] = (short)(CDB.CDB01PC.Fai[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Spp[Arr1] = (short)(CDB.CDB01PC.Spp[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Men[Arr1] = (short)(CDB.CDB01PC.Men[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Luc[Arr1] = (short)(CDB.CDB01PC.Luc[Arr1] - CRan.CreRan(0, 3));
        }

        // From band 3 on, the die is subtracted from luck. With luck 6 and a roll of 5 the
        // threshold is 1, so a level 10 PC takes the heavier loss, up to 9 and 4 instead of 6 and
        // 3.
        Dice1 = CRan.CreDice(1, 6);

        if (Nens == 3 && Lvn <= ItmLuc - Dice1)
        {
            CDB.CDB01PC.MaxHP[Arr1] = (short)(CDB.CDB01PC.MaxHP[Arr1] - CRan.CreRan(0, 6));
            CDB.CDB01PC.MaxMP[Arr1] = (short)(CDB.CDB01PC.MaxMP[Arr1] - CRan.CreRan(0, 6));
            CDB.CDB01PC.Pow[Arr1] = (short)(CDB.CDB01PC.Pow[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Dex[Arr1] = (short)(CDB.CDB01PC.Dex[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Qui[Arr1] = (short)(CDB.CDB01PC.Qui[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Dur[Arr1] = (short)(CDB.CDB01PC.Dur[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Vit[Arr1] = (short)(CDB.CDB01PC.Vit[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Int[Arr1] = (short)(CDB.CDB01PC.Int[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Map[Arr1] = (short)(CDB.CDB01PC.Map[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Fai[Arr1] = (short)(CDB.CDB01PC.Fai[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Spp[Arr1] = (short)(CDB.CDB01PC.Spp[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Men[Arr1] = (short)(CDB.CDB01PC.Men[Arr1] - CRan.CreRan(0, 3));
            CDB.CDB01PC.Luc[Arr1] = (short)(CDB.CDB01PC.Luc[Arr1] - CRan.CreRan(0, 3));
        }

        if (Nens == 3 && Lvn > ItmLuc - Dice1)
        {
            CDB.CDB01PC.MaxHP[Arr1] = (short)(CDB.CDB01PC.MaxHP[Arr1] - CRan.CreRan(0, 9));
            CDB.CDB01PC.MaxMP[Arr1] = (short)(CDB.CDB01PC.MaxMP[Arr1] - CRan.CreRan(0, 9));
            CDB.CDB01PC.Pow[Arr1] = (short)(CDB.CDB01PC.Pow[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Dex[Arr1] = (short)(CDB.CDB01PC.Dex[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Qui[Arr1] = (short)(CDB.CDB01PC.Qui[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Dur[Arr1] = (short)(CDB.CDB01PC.Dur[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Vit[Arr1] = (short)(CDB.CDB01PC.Vit[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Int[Arr1] = (short)(CDB.CDB01PC.Int[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Map[Arr1] = (short)(CDB.CDB01PC.Map[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Fai[Arr1] = (short)(CDB.CDB01PC.Fai[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Spp[Arr1] = (short)(CDB.CDB01PC.Spp[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Men[Arr1] = (short)(CDB.CDB01PC.Men[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Luc[Arr1] = (short)(CDB.CDB01PC.Luc[Arr1] - CRan.CreRan(0, 4));
        }

        // Band 4 subtracts 2D6 from luck, and its losses reach 9 and 4 when light and 12 and 5
        // when heavy.
        Dice1 = CRan.CreDice(2, 6);

        if (Nens == 4 && Lvn <= ItmLuc - Dice1)
        {
            CDB.CDB01PC.MaxHP[Arr1] = (short)(CDB.CDB01PC.MaxHP[Arr1] - CRan.CreRan(0, 9));
            CDB.CDB01PC.MaxMP[Arr1] = (short)(CDB.CDB01PC.MaxMP[Arr1] - CRan.CreRan(0, 9));
            CDB.CDB01PC.Pow[Arr1] = (short)(CDB.CDB01PC.Pow[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Dex[Arr1] = (short)(CDB.CDB01PC.Dex[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Qui[Arr1] = (short)(CDB.CDB01PC.Qui[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Dur[Arr1] = (short)(CDB.CDB01PC.Dur[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Vit[Arr1] = (short)(CDB.CDB01PC.Vit[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Int[Arr1] = (short)(CDB.CDB01PC.Int[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Map[Arr1] = (short)(CDB.CDB01PC.Map[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Fai[Arr1] = (short)(CDB.CDB01PC.Fai[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Spp[Arr1] = (short)(CDB.CDB01PC.Spp[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Men[Arr1] = (short)(CDB.CDB01PC.Men[Arr1] - CRan.CreRan(0, 4));
            CDB.CDB01PC.Luc[Arr1] = (short)(CDB.CDB01PC.Luc[Arr1] - CRan.CreRan(0, 4));
        }

        if (Nens == 4 && Lvn > ItmLuc - Dice1)
        {
            CDB.CDB01PC.MaxHP[Arr1] = (short)(CDB.CDB01PC.MaxHP[Arr1] - CRan.CreRan(0, 12));
            CDB.CDB01PC.MaxMP[Arr1] = (short)(CDB.CDB01PC.MaxMP[Arr1] - CRan.CreRan(0, 12));
            CDB.CDB01PC.Pow[Arr1] = (short)(CDB.CDB01PC.Pow[Arr1] - CRan.CreRan(0, 5));
            CDB.CDB01PC.Dex[Arr1] = (short)(CDB.CDB01PC.Dex[Arr1] - CRan.CreRan(0, 5));
            CDB.CDB01PC.Qui[Arr1] = (short)(CDB.CDB01PC.Qui[Arr1] - CRan.CreRan(0, 5));
            CDB.CDB01PC.Dur[Arr1] = (short)(CDB.CDB01PC.Dur[Arr1] - CRan.CreRan(0, 5));
            CDB.CDB01PC.Vit[Arr1] = (short)(CDB.CDB01PC.Vit[Arr1] - CRan.CreRan(0, 5));
            CDB.CDB01PC.Int[Arr1] = (short)(CDB.CDB01PC.Int[Arr1] - CRan.CreRan(0, 5));
            CDB.CDB01PC.Map[Arr1] = (short)(CDB.CDB01PC.Map[Arr1] - CRan.CreRan(0, 5));
            CDB.CDB01PC.Fai[Arr1] = (short)(CDB.CDB01PC.Fai[Arr1] - CRan.CreRan(0, 5));
            CDB.CDB01PC.Spp[Arr1] = (short)(CDB.CDB01PC.Spp[Arr1] - CRan.CreRan(0, 5));
            CDB.CDB01PC.Men[Arr1] = (short)(CDB.CDB01PC.Men[Arr1] - CRan.CreRan(0, 5));
            CDB.CDB01PC.Luc[Arr1] = (short)(CDB.CDB01PC.Luc[Arr1] - CRan.CreRan(0, 5));
        }

        // The maximums are floored at 1 before the current values are clamped to them, so NowHP
        // and NowMP never exceed a maximum that was just cut. A maximum cut to 0 or below leaves
        // the current value at 1 or less.
        if (CDB.CDB01PC.MaxHP[Arr1] <= 0)
        {
            CDB.CDB01PC.MaxHP[Arr1] = 1;
        }
        if (CDB.CDB01PC.MaxMP[Arr1] <= 0)
        {
            CDB.CDB01PC.MaxMP[Arr1] = 1;
        }
        // The comparison uses <=, so equal values are simply reassigned, and a current value below
        // the new maximum is left as it was.
        if (CDB.CDB01PC.MaxHP[Arr1] <= CDB.CDB01PC.NowHP[Arr1])
        {
            CDB.CDB01PC.NowHP[Arr1] = CDB.CDB01PC.MaxHP[Arr1];
        }
        if (CDB.CDB01PC.MaxMP[Arr1] <= CDB.CDB01PC.NowMP[Arr1])
        {
            CDB.CDB01PC.NowMP[Arr1] = CDB.CDB01PC.MaxMP[Arr1];
        }

        // Every stat that may have been lowered, Luc included, is floored at 1. Luc's own loss is
        // taken from the stored Luc, not from the effective luck used in the roll.
        if (CDB.CDB01PC.Pow[Arr1] <= 0)
        {
            CDB.CDB01PC.Pow[Arr1] = 1;
        }
        if (CDB.CDB01PC.Dex[Arr1] <= 0)
        {
            CDB.CDB01PC.Dex[Arr1] = 1;
        }
        if (CDB.CDB01PC.Qui[Arr1] <= 0)
        {
            CDB.CDB01PC.Qui[Arr1] = 1;
        }
        if (CDB.CDB01PC.Dur[Arr1] <= 0)
        {
            CDB.CDB01PC.Dur[Arr1] = 1;
        }
        if (CDB.CDB01PC.Vit[Arr1] <= 0)
        {
            CDB.CDB01PC.Vit[Arr1] = 1;
        }
        if (CDB.CDB01PC.Int[Arr1] <= 0)
        {
            CDB.CDB01PC.Int[Arr1] = 1;
        }
        if (CDB.CDB01PC.Map[Arr1] <= 0)
        {
            CDB.CDB01PC.Map[Arr1] = 1;
        }
        if (CDB.CDB01PC.Fai[Arr1] <= 0)
        {
            CDB.CDB01PC.Fai[Arr1] = 1;
        }
        if (CDB.CDB01PC.Spp[Arr1] <= 0)
        {
            CDB.CDB01PC.Spp[Arr1] = 1;
        }
        if (CDB.CDB01PC.Men[Arr1] <= 0)
        {
            CDB.CDB01PC.Men[Arr1] = 1;
        }
        if (CDB.CDB01PC.Luc[Arr1] <= 0)
        {
            CDB.CDB01PC.Luc[Arr1] = 1;
        }

    }

    // ****************************************************************
    // 呼先：  CBtl_Cmd2, CBtl_Cmd3_ＴＢ指示書, CKansu_TB2

    // 固定対象のモンスターチェック
    // 引数    wKtSW 1=1行目がGoOn 2=2行目がGoOn
    // ****************************************************************
    public static short KoteiMonsChk(short wKtSW)
    {
        // Looks in the current party, whose ID comes from CDB50ETC.SW[3], for a member flagged in
        // TBTSW1 when wKtSW is 1 or in TBTSW2 when wKtSW is 2. It returns 1 on the first member
        // whose flag equals 1 and 0 otherwise. An unknown party, or any other wKtSW, also gives 0.
        short Arr1 = CDB.CDB50ETC.SW[3];
        short Arr2 = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, Arr1);
        short Ret1 = 0;
        if (Arr2 <= -1)
        {
            return Ret1;
        }
        for (short i1 = 0; i1 < 6; i1++)
        {
            short PCid1 = -1;
            short Arr3 = -1;
            // The i1 chain maps loop positions 0 to 5 onto columns PC01 to PC06 of the party row
            // and finds each member's CDB01PC row.
            if (i1 == 0) { PCid1 = CDB.CDB05Syozoku.PC01[Arr2]; Arr3 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCid1); }
            if (i1 == 1) { PCid1 = CDB.CDB05Syozoku.PC02[Arr2]; Arr3 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCid1); }
            if (i1 == 2) { PCid1 = CDB.CDB05Syozoku.PC03[Arr2]; Arr3 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCid1); }
            if (i1 == 3) { PCid1 = CDB.CDB05Syozoku.PC04[Arr2]; Arr3 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCid1); }
            if (i1 == 4) { PCid1 = CDB.CDB05Syozoku.PC05[Arr2]; Arr3 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCid1); }
            if (i1 == 5) { PCid1 = CDB.CDB05Syozoku.PC06[Arr2]; Arr3 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCid1); }

            // Slots holding an ID of 0 or below, or an ID absent from CDB01PC, are skipped rather
            // than ending the loop, so later members are still checked.
            if (PCid1 <= 0) continue;
            if (Arr3 <= -1) continue;

            // Only the flag column matching wKtSW is consulted, and the break stops at the first
            // flagged member since the answer is just 1 or 0.
            if (wKtSW == 1
                && CDB.CDB01PC.TBTSW1[Arr3] == 1)
            {
                Ret1 = 1;
                break;
            }
            if (wKtSW == 2
                && CDB.CDB01PC.TBTSW2[Arr3] == 1)
            {
                Ret1 = 1;
                break;
            }
        }

        return Ret1;
    }

}
