/*
 * Maintains a square table of per-PC scores in CDB.CDB07Sinrai. Each row is identified by an ID in
 * SnID, and each PC ID from 1 to 40 has its own column array, PC01 to PC40. CDB07Insert gives a
 * new PC a row and fills both directions of its pair with every PC listed in CDB.CDB01PC before
 * the first zero ID. Each pair starts at 70 and is adjusted by the two PCs' Seikak values and by
 * UDB.UDB01Szk entries looked up through their SzkCD codes. CDB07Update then shifts each member's
 * row toward every other member of one party in CDB.CDB05Syozoku, by a step set by Jty flags and
 * by skills 23 and 24. Update finds members through SnID, so a PC needs a row from CDB07Insert
 * before any party update reaches it.
 */
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
    //=========================================================================================================================
    // 新ＰＣデータベースの挿入ソート

    public static void CDB07Insert(short PCID)
    {
        // Upper bound for the scan of CDB.CDB01PC below; the scan can also end earlier, at the
        // first ID of 0.
        short wsu = (short)CDB.CDB01PC.ID.Length;
        // Number of rows in the score table; used only to bound the search for a free row.
        short wsu2 = (short)CDB.CDB07Sinrai.SnID.Length;
        // Row that receives the new PC. It stays 0 when no SnID entry is 0, so with no free row
        // the first row is overwritten.
        short I = 0;
        short dn_sinrai_i = 0;
        short dn_szk_i = 0;
        short wsZk = 0;
        short wsKS1 = 0;
        short wsSS2 = 0;
        short wsKS3 = 0;
        short wsZk3 = 0;
        short wsSS3 = 0;
        short wsID = 0;
        short wsPT = 0;
        short wsPC = 0;
        short wsLD = 0;

        //挿入場所の検索
        for (short atetasi1 = 0; atetasi1 < wsu2; atetasi1++)
        {
            // An SnID of 0 marks an unused row, and the first such row is taken.
            if (CDB.CDB07Sinrai.SnID[atetasi1] == 0)
            {
                I = atetasi1;
                break;
            }
        }

        //PCIDを代入
        CDB.CDB07Sinrai.SnID[I] = PCID;

        //PCIDからデータベースの該当位置を取得
        dn_sinrai_i = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCID);

        //その他の情報を取得
        wsKS1 = CDB.CDB01PC.SzkCD[dn_sinrai_i];
        // Pairs consecutive SzkCD codes into one group number through integer division: codes 1
        // and 2 give 1, 3 and 4 give 2, 19 and 20 give 10. This group picks the Vs column read
        // from each existing PC's UDB.UDB01Szk row further down.
        wsZk = (short)((CDB.CDB01PC.SzkCD[dn_sinrai_i] + 1) / 2);
        // Seikak of the new PC, compared with each existing PC's Seikak in the loop.
        wsSS2 = CDB.CDB01PC.Seikak[dn_sinrai_i];


        //すでに導入されているＰＣと比較
        for (short yes = 0; yes < wsu; yes++)
        {

            // The PC table is read as filled from the front, so the first ID of 0 ends the scan
            // and entries after it are never visited.
            if (CDB.CDB01PC.ID[yes] == 0)
            {
                break;
            }

            // wsPT becomes the score stored in the new PC's row for this PC, and wsLD the score
            // stored in this PC's row for the new PC; both start from 70 for every pair.
            wsPT = 70;
            wsLD = 70;
            wsID = CDB.CDB01PC.ID[yes];
            wsKS3 = CDB.CDB01PC.SzkCD[yes];
            // The existing PC's group uses the same (SzkCD + 1) / 2 rule as the new PC's group.
            wsZk3 = (short)((CDB.CDB01PC.SzkCD[yes] + 1) / 2);
            wsSS3 = CDB.CDB01PC.Seikak[yes];
            // Row of the existing PC in the score table, used for the reverse write. IndexOf
            // returns -1 for a PC with no row, so every listed PC other than the new one must
            // already be in SnID.
            wsPC = (short)System.Array.IndexOf(CDB.CDB07Sinrai.SnID, wsID);


            //ＰＣの性格補正
            if (wsSS2 == 1 && wsSS3 == 1)
            {
                // Seikak adjustment to wsPT, keyed by (new PC, existing PC): (1,1) +20, (1,3) -30,
                // (2,1) +10, (2,3) -20, (3,1) -10, (3,3) -10. Any other pair, including every pair
                // where the existing PC's Seikak is 2, leaves 70.
                wsPT += 20;
            }
            if (wsSS2 == 1 && wsSS3 == 3)
            {
                wsPT -= 30;
            }
            if (wsSS2 == 2 && wsSS3 == 1)
            {
                wsPT += 10;
            }
            if (wsSS2 == 2 && wsSS3 == 3)
            {
                wsPT -= 20;
            }
            if (wsSS2 == 3 && wsSS3 == 1)
            {
                wsPT -= 10;
            }
            if (wsSS2 == 3 && wsSS3 == 3)
            {
                wsPT -= 10;
            }
            //----------------
            if (wsSS3 == 1 && wsSS2 == 1)
            {
                // The same table with the roles swapped, so the existing PC's Seikak is read
                // first. Example: a new PC with Seikak 1 and an existing PC with Seikak 3 give
                // wsPT 70 - 30 = 40 but wsLD 70 - 10 = 60.
                wsLD += 20;
            }
            if (wsSS3 == 1 && wsSS2 == 3)
            {
                wsLD -= 30;
            }
            if (wsSS3 == 2 && wsSS2 == 1)
            {
                wsLD += 10;
            }
            if (wsSS3 == 2 && wsSS2 == 3)
            {
                wsLD -= 20;
            }
            if (wsSS3 == 3 && wsSS2 == 1)
            {
                wsLD -= 10;
            }
            if (wsSS3 == 3 && wsSS2 == 3)
            {
                wsLD -= 10;
            }


            // Row of UDB.UDB01Szk for the new PC's SzkCD. The column added is chosen by the
            // existing PC's group wsZk3, so a group outside 1 to 10 adds nothing.
            dn_szk_i = (short)System.Array.IndexOf(UDB.UDB01Szk.ID, wsKS1);
            //ＰＣの相性補正
            if (wsZk3 == 1)
            {
                // Example: a new PC with SzkCD 5 and an existing PC with SzkCD 8 (group 4) add
                // Vs04 from the row whose ID is 5.
                wsPT = (short)(wsPT + UDB.UDB01Szk.Vs01[dn_szk_i]);
            }
            if (wsZk3 == 2)
            {
                wsPT = (short)(wsPT + UDB.UDB01Szk.Vs02[dn_szk_i]);
            }
            if (wsZk3 == 3)
            {
                wsPT = (short)(wsPT + UDB.UDB01Szk.Vs03[dn_szk_i]);
            }
            if (wsZk3 == 4)
            {
                wsPT = (short)(wsPT + UDB.UDB01Szk.Vs04[dn_szk_i]);
            }
            if (wsZk3 == 5)
            {
                wsPT = (short)(wsPT + UDB.UDB01Szk.Vs05[dn_szk_i]);
            }
            if (wsZk3 == 6)
            {
                wsPT = (short)(wsPT + UDB.UDB01Szk.Vs06[dn_szk_i]);
            }
            if (wsZk3 == 7)
            {
                wsPT = (short)(wsPT + UDB.UDB01Szk.Vs07[dn_szk_i]);
            }
            if (wsZk3 == 8)
            {
                wsPT = (short)(wsPT + UDB.UDB01Szk.Vs08[dn_szk_i]);
            }
            if (wsZk3 == 9)
            {
                wsPT = (short)(wsPT + UDB.UDB01Szk.Vs09[dn_szk_i]);
            }
            if (wsZk3 == 10)
            {
                wsPT = (short)(wsPT + UDB.UDB01Szk.Vs10[dn_szk_i]);
            }
            //-------------
            dn_szk_i = (short)System.Array.IndexOf(UDB.UDB01Szk.ID, wsKS3);
            // For wsLD the lookup is reversed: the row comes from the existing PC's SzkCD and the
            // column from the new PC's group wsZk, which is the same on every pass.
            if (wsZk == 1)
            {
                wsLD = (short)(wsLD + UDB.UDB01Szk.Vs01[dn_szk_i]);
            }
            if (wsZk == 2)
            {
                wsLD = (short)(wsLD + UDB.UDB01Szk.Vs02[dn_szk_i]);
            }
            if (wsZk == 3)
            {
                wsLD = (short)(wsLD + UDB.UDB01Szk.Vs03[dn_szk_i]);
            }
            if (wsZk == 4)
            {
                wsLD = (short)(wsLD + UDB.UDB01Szk.Vs04[dn_szk_i]);
            }
            if (wsZk == 5)
            {
                wsLD = (short)(wsLD + UDB.UDB01Szk.Vs05[dn_szk_i]);
            }
            if (wsZk == 6)
            {
                wsLD = (short)(wsLD + UDB.UDB01Szk.Vs06[dn_szk_i]);
            }
            if (wsZk == 7)
            {
                wsLD = (short)(wsLD + UDB.UDB01Szk.Vs07[dn_szk_i]);
            }
            if (wsZk == 8)
            {
                wsLD = (short)(wsLD + UDB.UDB01Szk.Vs08[dn_szk_i]);
            }
            if (wsZk == 9)
            {
                wsLD = (short)(wsLD + UDB.UDB01Szk.Vs09[dn_szk_i]);
            }
            if (wsZk == 10)
            {
                wsLD = (short)(wsLD + UDB.UDB01Szk.Vs10[dn_szk_i]);
            }
            //-----

            if (PCID == wsID)
            {
                // When the scan reaches the new PC itself, its own cell in its row gets 999 in
                // place of the computed score.
                wsPT = 999;
            }

            //世論データベースに代入
            switch (wsID)
            {
                case 1:
                    CDB.CDB07Sinrai.PC01[I] = wsPT;
                    break;
                case 2:
                    CDB.CDB07Sinrai.PC02[I] = wsPT;
                    break;
                case 3:
                    CDB.CDB07Sinrai.PC03[I] = wsPT;
                    break;
                case 4:
                    CDB.CDB07Sinrai.PC04[I] = wsPT;
                    break;
                case 5:
                    CDB.CDB07Sinrai.PC05[I] = wsPT;
                    break;
                case 6:
                    CDB.CDB07Sinrai.PC06[I] = wsPT;
                    break;
                case 7:
                    CDB.CDB07Sinrai.PC07[I] = wsPT;
                    break;
                case 8:
                    CDB.CDB07Sinrai.PC08[I] = wsPT;
                    break;
                case 9:
                    CDB.CDB07Sinrai.PC09[I] = wsPT;
                    break;
                case 10:
                    CDB.CDB07Sinrai.PC10[I] = wsPT;
                    break;
                case 11:
                    CDB.CDB07Sinrai.PC11[I] = wsPT;
                    break;
                case 12:
                    CDB.CDB07Sinrai.PC12[I] = wsPT;
                    break;
                case 13:
                    CDB.CDB07Sinrai.PC13[I] = wsPT;
                    break;
                case 14:
                    CDB.CDB07Sinrai.PC14[I] = wsPT;
                    break;
                case 15:
                    CDB.CDB07Sinrai.PC15[I] = wsPT;
                    break;
                case 16:
                    CDB.CDB07Sinrai.PC16[I] = wsPT;
                    break;
                case 17:
                    CDB.CDB07Sinrai.PC17[I] = wsPT;
                    break;
                case 18:
                    CDB.CDB07Sinrai.PC18[I] = wsPT;
                    break;
                case 19:
                    CDB.CDB07Sinrai.PC19[I] = wsPT;
                    break;
                case 20:
                    CDB.CDB07Sinrai.PC20[I] = wsPT;
                    break;
                case 21:
                    CDB.CDB07Sinrai.PC21[I] = wsPT;
                    break;
                case 22:
                    CDB.CDB07Sinrai.PC22[I] = wsPT;
                    break;
                case 23:
                    CDB.CDB07Sinrai.PC23[I] = wsPT;
                    break;
                case 24:
                    CDB.CDB07Sinrai.PC24[I] = wsPT;
                    break;
                case 25:
                    CDB.CDB07Sinrai.PC25[I] = wsPT;
                    break;
                case 26:
                    CDB.CDB07Sinrai.PC26[I] = wsPT;
                    break;
                case 27:
                    CDB.CDB07Sinrai.PC27[I] = wsPT;
                    break;
                case 28:
                    CDB.CDB07Sinrai.PC28[I] = wsPT;
                    break;
                case 29:
                    CDB.CDB07Sinrai.PC29[I] = wsPT;
                    break;
                case 30:
                    CDB.CDB07Sinrai.PC30[I] = wsPT;
                    break;
                case 31:
                    CDB.CDB07Sinrai.PC31[I] = wsPT;
                    break;
                case 32:
                    CDB.CDB07Sinrai.PC32[I] = wsPT;
                    break;
                case 33:
                    CDB.CDB07Sinrai.PC33[I] = wsPT;
                    break;
                case 34:
                    CDB.CDB07Sinrai.PC34[I] = wsPT;
                    break;
                case 35:
                    CDB.CDB07Sinrai.PC35[I] = wsPT;
                    break;
                case 36:
                    CDB.CDB07Sinrai.PC36[I] = wsPT;
                    break;
                case 37:
                    CDB.CDB07Sinrai.PC37[I] = wsPT;
                    break;
                case 38:
                    CDB.CDB07Sinrai.PC38[I] = wsPT;
                    break;
                case 39:
                    CDB.CDB07Sinrai.PC39[I] = wsPT;
                    break;
                case 40:
                    CDB.CDB07Sinrai.PC40[I] = wsPT;
                    break;
            }

            //挿入側の場合は、代入先を変更
            if (PCID != wsID)
            {
                // Skipped on the new PC's own pass, where wsLD would describe the PC toward
                // itself. On other passes, wsLD goes into the new PC's column in the existing PC's
                // row, giving the pair its reverse direction.
                switch (PCID)
                {
                    case 1:
                        // The column is fixed by PCID for the whole loop, and only the row wsPC
                        // changes from pass to pass.
                        CDB.CDB07Sinrai.PC01[wsPC] = wsLD;
                        break;
                    case 2:
                        CDB.CDB07Sinrai.PC02[wsPC] = wsLD;
                        break;
                    case 3:
                        CDB.CDB07Sinrai.PC03[wsPC] = wsLD;
                        break;
                    case 4:
                        CDB.CDB07Sinrai.PC04[wsPC] = wsLD;
                        break;
                    case 5:
                        CDB.CDB07Sinrai.PC05[wsPC] = wsLD;
                        break;
                    case 6:
                        CDB.CDB07Sinrai.PC06[wsPC] = wsLD;
                        break;
                    case 7:
                        CDB.CDB07Sinrai.PC07[wsPC] = wsLD;
                        break;
                    case 8:
                        CDB.CDB07Sinrai.PC08[wsPC] = wsLD;
                        break;
                    case 9:
                        CDB.CDB07Sinrai.PC09[wsPC] = wsLD;
                        break;
                    case 10:
                        CDB.CDB07Sinrai.PC10[wsPC] = wsLD;
                        break;
                    case 11:
                        CDB.CDB07Sinrai.PC11[wsPC] = wsLD;
                        break;
                    case 12:
                        CDB.CDB07Sinrai.PC12[wsPC] = wsLD;
                        break;
                    case 13:
                        CDB.CDB07Sinrai.PC13[wsPC] = wsLD;
                        break;
                    case 14:
                        CDB.CDB07Sinrai.PC14[wsPC] = wsLD;
                        break;
                    case 15:
                        CDB.CDB07Sinrai.PC15[wsPC] = wsLD;
                        break;
                    case 16:
                        CDB.CDB07Sinrai.PC16[wsPC] = wsLD;
                        break;
                    case 17:
                        CDB.CDB07Sinrai.PC17[wsPC] = wsLD;
                        break;
                    case 18:
                        CDB.CDB07Sinrai.PC18[wsPC] = wsLD;
                        break;
                    case 19:
                        CDB.CDB07Sinrai.PC19[wsPC] = wsLD;
                        break;
                    case 20:
                        CDB.CDB07Sinrai.PC20[wsPC] = wsLD;
                        break;
                    case 21:
                        CDB.CDB07Sinrai.PC21[wsPC] = wsLD;
                        break;
                    case 22:
                        CDB.CDB07Sinrai.PC22[wsPC] = wsLD;
                        break;
                    case 23:
                        CDB.CDB07Sinrai.PC23[wsPC] = wsLD;
                        break;
                    case 24:
                        CDB.CDB07Sinrai.PC24[wsPC] = wsLD;
                        break;
                    case 25:
                        CDB.CDB07Sinrai.PC25[wsPC] = wsLD;
                        break;
                    case 26:
                        CDB.CDB07Sinrai.PC26[wsPC] = wsLD;
                        break;
                    case 27:
                        CDB.CDB07Sinrai.PC27[wsPC] = wsLD;
                        break;
                    case 28:
                        CDB.CDB07Sinrai.PC28[wsPC] = wsLD;
                        break;
                    case 29:
                        CDB.CDB07Sinrai.PC29[wsPC] = wsLD;
                        break;
                    case 30:
                        CDB.CDB07Sinrai.PC30[wsPC] = wsLD;
                        break;
                    case 31:
                        CDB.CDB07Sinrai.PC31[wsPC] = wsLD;
                        break;
                    case 32:
                        CDB.CDB07Sinrai.PC32[wsPC] = wsLD;
                        break;
                    case 33:
                        CDB.CDB07Sinrai.PC33[wsPC] = wsLD;
                        break;
                    case 34:
                        CDB.CDB07Sinrai.PC34[wsPC] = wsLD;
                        break;
                    case 35:
                        CDB.CDB07Sinrai.PC35[wsPC] = wsLD;
                        break;
                    case 36:
                        CDB.CDB07Sinrai.PC36[wsPC] = wsLD;
                        break;
                    case 37:
                        CDB.CDB07Sinrai.PC37[wsPC] = wsLD;
                        break;
                    case 38:
                        CDB.CDB07Sinrai.PC38[wsPC] = wsLD;
                        break;
                    case 39:
                        CDB.CDB07Sinrai.PC39[wsPC] = wsLD;
                        break;
                    case 40:
                        CDB.CDB07Sinrai.PC40[wsPC] = wsLD;
                        break;
                }
            }
        }//ＰＣ走査終わり
    }
    //=========================================================================================================================
    // 新ＰＣデータベースの世論更新

    public static void CDB07Update(short tPtID)
    {
        // Row of the party in CDB.CDB05Syozoku. PC01 to PC06 at this row hold up to six member
        // IDs.
        short wsLine = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, tPtID);
        // Result of the skill scan: 0 for none, 1 when skill 23 is found, 2 when skill 24 is
        // found. It only scales non-negative steps below.
        short wsBIKO = 0;

        //リーダースキルがあるか
        for (short yes = 0; yes < 6; yes++)
        {

            short wsPCD = -1;
            short wsSkiDsc1 = 0;
            short wsSkiDsc2 = 0;

            if (yes == 0)
            {
                wsPCD = CDB.CDB05Syozoku.PC01[wsLine];
            }
            if (yes == 1)
            {
                wsPCD = CDB.CDB05Syozoku.PC02[wsLine];
            }
            if (yes == 2)
            {
                wsPCD = CDB.CDB05Syozoku.PC03[wsLine];
            }
            if (yes == 3)
            {
                wsPCD = CDB.CDB05Syozoku.PC04[wsLine];
            }
            if (yes == 4)
            {
                wsPCD = CDB.CDB05Syozoku.PC05[wsLine];
            }
            if (yes == 5)
            {
                wsPCD = CDB.CDB05Syozoku.PC06[wsLine];
            }

            // Empty slots (0 or below) are skipped here, so a member after a gap still counts for
            // the skill scan. The update loop below stops at the first gap.
            if (wsPCD <= 0) continue;

            // Both checks pass 0 as the third argument, and a result of 1 or more counts as having
            // the skill.
            wsSkiDsc1 = CKansu2.SkillCheckPC(wsPCD, 23, 0);
            wsSkiDsc2 = CKansu2.SkillCheckPC(wsPCD, 24, 0);

            // A skill 23 can only raise wsBIKO from 0 to 1, because a 2 ends the loop at once.
            if (wsSkiDsc1 >= 1)
            {
                wsBIKO = 1;
            }
            if (wsSkiDsc2 >= 1)
            {
                wsBIKO = 2;
                // Stopping at the first skill 24 keeps a later member with only skill 23 from
                // setting wsBIKO back to 1. So wsBIKO ends as 2 if any member has skill 24, else 1
                // if any has skill 23, else 0.
                break;
            }
        }


        // Each member in slot order becomes the row owner wsPCD, and its row moves toward every
        // other member of the same party.
        for (short yes = 0; yes < 6; yes++)
        {

            short wsPCD = 0;

            if (yes == 0)
            {
                wsPCD = CDB.CDB05Syozoku.PC01[wsLine];
            }
            if (yes == 1)
            {
                wsPCD = CDB.CDB05Syozoku.PC02[wsLine];
            }
            if (yes == 2)
            {
                wsPCD = CDB.CDB05Syozoku.PC03[wsLine];
            }
            if (yes == 3)
            {
                wsPCD = CDB.CDB05Syozoku.PC04[wsLine];
            }
            if (yes == 4)
            {
                wsPCD = CDB.CDB05Syozoku.PC05[wsLine];
            }
            if (yes == 5)
            {
                wsPCD = CDB.CDB05Syozoku.PC06[wsLine];
            }

            // The first empty slot ends the update, so members after a gap are not updated.
            if (wsPCD <= 0) break;

            // Member's row in the score table. A member with no row gives -1, so each member needs
            // a prior CDB07Insert. The same index is also used to read the CDB01PC Jty arrays
            // below.
            short wsSin = (short)System.Array.IndexOf(CDB.CDB07Sinrai.SnID, wsPCD);
            // Default step of +0.25 per pair, used when no Jty flag is set.
            float wsSinF = 0.25f;

            // Each later flag overrides the one before it, so the last set flag from Jty01 to
            // Jty09 decides the step. For example, Jty02 and Jty06 both set give -30.
            if (CDB.CDB01PC.Jty01[wsSin] > 0) { wsSinF = -5; }
            if (CDB.CDB01PC.Jty02[wsSin] > 0) { wsSinF = -5; }
            if (CDB.CDB01PC.Jty03[wsSin] > 0) { wsSinF = -20; }
            if (CDB.CDB01PC.Jty04[wsSin] > 0) { wsSinF = -20; }
            if (CDB.CDB01PC.Jty05[wsSin] > 0) { wsSinF = -20; }
            if (CDB.CDB01PC.Jty06[wsSin] > 0) { wsSinF = -30; }
            if (CDB.CDB01PC.Jty07[wsSin] > 0) { wsSinF = -40; }
            if (CDB.CDB01PC.Jty08[wsSin] > 0) { wsSinF = -40; }
            // Jty07 to Jty09 give the largest drop, -40.
            if (CDB.CDB01PC.Jty09[wsSin] > 0) { wsSinF = -40; }

            // The skill multiplier applies only to the positive default: 0.25 becomes 0.5 with
            // wsBIKO 1 or 1.0 with wsBIKO 2. Negative steps keep their size.
            if (wsBIKO == 1 && wsSinF >= 0) { wsSinF *= 2; }
            if (wsBIKO == 2 && wsSinF >= 0) { wsSinF *= 4; }

            // Walks the same six slots again to reach every other member of the party, with the
            // same stop at the first empty slot.
            for (short atetasi1 = 0; atetasi1 < 6; atetasi1++)
            {

                short wsPCD2 = 0;

                if (atetasi1 == 0)
                {
                    wsPCD2 = CDB.CDB05Syozoku.PC01[wsLine];
                }
                if (atetasi1 == 1)
                {
                    wsPCD2 = CDB.CDB05Syozoku.PC02[wsLine];
                }
                if (atetasi1 == 2)
                {
                    wsPCD2 = CDB.CDB05Syozoku.PC03[wsLine];
                }
                if (atetasi1 == 3)
                {
                    wsPCD2 = CDB.CDB05Syozoku.PC04[wsLine];
                }
                if (atetasi1 == 4)
                {
                    wsPCD2 = CDB.CDB05Syozoku.PC05[wsLine];
                }
                if (atetasi1 == 5)
                {
                    wsPCD2 = CDB.CDB05Syozoku.PC06[wsLine];
                }

                if (wsPCD2 <= 0) break;


                // A member's own column in its row is never touched, so the 999 that insertion put
                // there stays.
                if (wsPCD != wsPCD2)
                {
                    // Adds the step to the other member's column in the owner's row. Example: a
                    // party A, B, C with no Jty flags and wsBIKO 2 adds 1.0 to columns B and C of
                    // A's row, to A and C of B's row, and to A and B of C's row. IDs outside 1 to
                    // 40 have no column and are skipped.
                    switch (wsPCD2)
                    {
                        case 1:
                            // The += accumulates across calls, and the column takes fractional
                            // steps such as 0.25.
                            CDB.CDB07Sinrai.PC01[wsSin] += wsSinF;
                            break;
                        case 2:
                            CDB.CDB07Sinrai.PC02[wsSin] += wsSinF;
                            break;
                        case 3:
                            CDB.CDB07Sinrai.PC03[wsSin] += wsSinF;
                            break;
                        case 4:
                            CDB.CDB07Sinrai.PC04[wsSin] += wsSinF;
                            break;
                        case 5:
                            CDB.CDB07Sinrai.PC05[wsSin] += wsSinF;
                            break;
                        case 6:
                            CDB.CDB07Sinrai.PC06[wsSin] += wsSinF;
                            break;
                        case 7:
                            CDB.CDB07Sinrai.PC07[wsSin] += wsSinF;
                            break;
                        case 8:
                            CDB.CDB07Sinrai.PC08[wsSin] += wsSinF;
                            break;
                        case 9:
                            CDB.CDB07Sinrai.PC09[wsSin] += wsSinF;
                            break;
                        case 10:
                            CDB.CDB07Sinrai.PC10[wsSin] += wsSinF;
                            break;
                        case 11:
                            CDB.CDB07Sinrai.PC11[wsSin] += wsSinF;
                            break;
                        case 12:
                            CDB.CDB07Sinrai.PC12[wsSin] += wsSinF;
                            break;
                        case 13:
                            CDB.CDB07Sinrai.PC13[wsSin] += wsSinF;
                            break;
                        case 14:
                            CDB.CDB07Sinrai.PC14[wsSin] += wsSinF;
                            break;
                        case 15:
                            CDB.CDB07Sinrai.PC15[wsSin] += wsSinF;
                            break;
                        case 16:
                            CDB.CDB07Sinrai.PC16[wsSin] += wsSinF;
                            break;
                        case 17:
                            CDB.CDB07Sinrai.PC17[wsSin] += wsSinF;
                            break;
                        case 18:
                            CDB.CDB07Sinrai.PC18[wsSin] += wsSinF;
                            break;
                        case 19:
                            CDB.CDB07Sinrai.PC19[wsSin] += wsSinF;
                            break;
                        case 20:
                            CDB.CDB07Sinrai.PC20[wsSin] += wsSinF;
                            break;
                        case 21:
                            CDB.CDB07Sinrai.PC21[wsSin] += wsSinF;
                            break;
                        case 22:
                            CDB.CDB07Sinrai.PC22[wsSin] += wsSinF;
                            break;
                        case 23:
                            CDB.CDB07Sinrai.PC23[wsSin] += wsSinF;
                            break;
                        case 24:
                            CDB.CDB07Sinrai.PC24[wsSin] += wsSinF;
                            break;
                        case 25:
                            CDB.CDB07Sinrai.PC25[wsSin] += wsSinF;
                            break;
                        case 26:
                            CDB.CDB07Sinrai.PC26[wsSin] += wsSinF;
                            break;
                        case 27:
                            CDB.CDB07Sinrai.PC27[wsSin] += wsSinF;
                            break;
                        case 28:
                            CDB.CDB07Sinrai.PC28[wsSin] += wsSinF;
                            break;
                        case 29:
                            CDB.CDB07Sinrai.PC29[wsSin] += wsSinF;
                            break;
                        case 30:
                            CDB.CDB07Sinrai.PC30[wsSin] += wsSinF;
                            break;
                        case 31:
                            CDB.CDB07Sinrai.PC31[wsSin] += wsSinF;
                            break;
                        case 32:
                            CDB.CDB07Sinrai.PC32[wsSin] += wsSinF;
                            break;
                        case 33:
                            CDB.CDB07Sinrai.PC33[wsSin] += wsSinF;
                            break;
                        case 34:
                            CDB.CDB07Sinrai.PC34[wsSin] += wsSinF;
                            break;
                        case 35:
                            CDB.CDB07Sinrai.PC35[wsSin] += wsSinF;
                            break;
                        case 36:
                            CDB.CDB07Sinrai.PC36[wsSin] += wsSinF;
                            break;
                        case 37:
                            CDB.CDB07Sinrai.PC37[wsSin] += wsSinF;
                            break;
                        case 38:
                            CDB.CDB07Sinrai.PC38[wsSin] += wsSinF;
                            break;
                        case 39:
                            CDB.CDB07Sinrai.PC39[wsSin] += wsSinF;
                            break;
                        case 40:
                            CDB.CDB07Sinrai.PC40[wsSin] += wsSinF;
                            break;
                    }
                }
            }
        }//ＰＴ所属ＰＣ分 終わり
    }
}
