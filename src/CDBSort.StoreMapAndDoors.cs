/*
 * Moves and keeps in order rows of tables held in CDB, where each table is a set of parallel
 * arrays indexed by row and a zero ID marks a free row. It moves one stored item into a
 * character's held-item table, counts stored items, packs and sorts the map-write table by floor
 * ID, and reads or records a door switch value. Every move copies a row column by column and then
 * clears the source row, so the two copies never both hold the item. All methods are static and
 * keep no state of their own; they work only on the shared CDB arrays. CDB12Delete re-sorts
 * storage and then calls CDB02SortSect again and again while it returns 1. CDB20SortSect packs the
 * table before it sorts, and its sort step depends on that packing.
 */
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
    //倉庫アイテム削除
    static public short CDB12Delete(short wPcID, short wsID)
    {
        // Moves the storage row whose sID equals wsID into the first free held-item row. It tags
        // that row with owner wPcID and gives it the Pos after the owner's highest. It returns 2
        // and changes nothing when no free row is found or the owner already has Pos 10 or more.
        // Otherwise it returns 1 when the new Pos is 10, else 0. Example: highest Pos 9 gives Pos
        // 10 and returns 1; highest Pos 10 returns 2.
        short i;
        short bCnt = (short)CDB.CDB02SyojiItem.ID.Length;
        // wNo is the storage row to empty. wsID must be present in sID, because IndexOf gives -1
        // otherwise and every later storage access uses wNo as its index.
        short wNo = (short)System.Array.IndexOf(CDB.CDB12Souko.sID, wsID);
        // sPos starts at -1 so that "owner holds nothing" can be told apart from a real Pos. sNo
        // stays -1 when no free row turns up.
        short sPos = -1;
        short sNo = -1;
        short sErr = 0;

        // One pass does both jobs. The owner check runs before the free-row check, and the loop
        // ends at the first row whose ID is 0. Owner rows placed after that first free row
        // therefore do not count toward sPos.
        for (i = 0; i < bCnt; i++)
        {
            //ＰＣのアイテム数を数える
            if ((CDB.CDB02SyojiItem.ID[i] == wPcID)
                && (CDB.CDB02SyojiItem.Pos[i] > sPos))
            {
                // Keeps the largest Pos among the owner's rows seen so far.
                sPos = CDB.CDB02SyojiItem.Pos[i];
            }


            //空き位置
            if (CDB.CDB02SyojiItem.ID[i] == 0)
            {
                // The first free row found becomes the destination. Breaking here also ends the
                // owner scan.
                sNo = i;
                break;
            }
        }
        // Both refusals are checked before any array is written, so a refused move leaves storage
        // and held items untouched.
        if (sNo == -1 || sPos >= 10)
        {
            return 2;
        }

        else
        {

            // 位置
            if (sPos == -1) sPos = 0;
            // For an owner with no items this gives -1 → 0 → 1. Otherwise the result is one past
            // the highest Pos seen, e.g. highest 4 gives 5.
            sPos++;

            //SoukoからDeleteする
            CDB.CDB12Souko.sID[wNo] = 0;

            CDB.CDB12Souko.sBunr[wNo] = 0;

            // The held row is filled one column at a time from storage row wNo. Each storage
            // column is cleared only after its value has been copied; numeric columns are reset to
            // 0.
            CDB.CDB02SyojiItem.ID[sNo] = wPcID;
            CDB.CDB02SyojiItem.Pos[sNo] = sPos;
            // ItemID is read here before sItID is zeroed on the next step. Swapping those two
            // steps would move 0 instead of the item.
            CDB.CDB02SyojiItem.ItemID[sNo] = CDB.CDB12Souko.sItID[wNo];

            CDB.CDB12Souko.sItID[wNo] = 0;


            //特性情報
            CDB.CDB02SyojiItem.Siki[sNo] = CDB.CDB12Souko.Siki[wNo];
            CDB.CDB12Souko.Siki[wNo] = 0;

            CDB.CDB02SyojiItem.SeiMax[sNo] = CDB.CDB12Souko.SeiMax[wNo];
            CDB.CDB12Souko.SeiMax[wNo] = 0;

            CDB.CDB02SyojiItem.SeiNow[sNo] = CDB.CDB12Souko.SeiNow[wNo];
            CDB.CDB12Souko.SeiNow[wNo] = 0;

            CDB.CDB02SyojiItem.Dageki[sNo] = CDB.CDB12Souko.Dageki[wNo];
            CDB.CDB12Souko.Dageki[wNo] = 0;

            CDB.CDB02SyojiItem.Meityu[sNo] = CDB.CDB12Souko.Meityu[wNo];
            CDB.CDB12Souko.Meityu[wNo] = 0;

            CDB.CDB02SyojiItem.Bougo[sNo] = CDB.CDB12Souko.Bougo[wNo];
            CDB.CDB12Souko.Bougo[wNo] = 0;

            CDB.CDB02SyojiItem.Kaihi[sNo] = CDB.CDB12Souko.Kaihi[wNo];
            CDB.CDB12Souko.Kaihi[wNo] = 0;

            //追加効果
            CDB.CDB02SyojiItem.AdPow[sNo] = CDB.CDB12Souko.AdPow[wNo];
            CDB.CDB12Souko.AdPow[wNo] = 0;

            CDB.CDB02SyojiItem.AdDex[sNo] = CDB.CDB12Souko.AdDex[wNo];
            CDB.CDB12Souko.AdDex[wNo] = 0;

            CDB.CDB02SyojiItem.AdQui[sNo] = CDB.CDB12Souko.AdQui[wNo];
            CDB.CDB12Souko.AdQui[wNo] = 0;

            CDB.CDB02SyojiItem.AdDur[sNo] = CDB.CDB12Souko.AdDur[wNo];
            CDB.CDB12Souko.AdDur[wNo] = 0;

            CDB.CDB02SyojiItem.AdVit[sNo] = CDB.CDB12Souko.AdVit[wNo];
            CDB.CDB12Souko.AdVit[wNo] = 0;

            CDB.CDB02SyojiItem.AdInt[sNo] = CDB.CDB12Souko.AdInt[wNo];
            CDB.CDB12Souko.AdInt[wNo] = 0;

            CDB.CDB02SyojiItem.AdMap[sNo] = CDB.CDB12Souko.AdMap[wNo];
            CDB.CDB12Souko.AdMap[wNo] = 0;

            CDB.CDB02SyojiItem.AdFai[sNo] = CDB.CDB12Souko.AdFai[wNo];
            CDB.CDB12Souko.AdFai[wNo] = 0;

            CDB.CDB02SyojiItem.AdSpp[sNo] = CDB.CDB12Souko.AdSpp[wNo];
            CDB.CDB12Souko.AdSpp[wNo] = 0;

            CDB.CDB02SyojiItem.AdMen[sNo] = CDB.CDB12Souko.AdMen[wNo];
            CDB.CDB12Souko.AdMen[wNo] = 0;

            CDB.CDB02SyojiItem.AdLuc[sNo] = CDB.CDB12Souko.AdLuc[wNo];
            CDB.CDB12Souko.AdLuc[wNo] = 0;

            CDB.CDB02SyojiItem.AdMana[sNo] = CDB.CDB12Souko.AdMana[wNo];
            CDB.CDB12Souko.AdMana[wNo] = 0;

            CDB.CDB02SyojiItem.AdHono[sNo] = CDB.CDB12Souko.AdHono[wNo];
            CDB.CDB12Souko.AdHono[wNo] = 0;

            CDB.CDB02SyojiItem.AdKoor[sNo] = CDB.CDB12Souko.AdKoor[wNo];
            CDB.CDB12Souko.AdKoor[wNo] = 0;

            CDB.CDB02SyojiItem.AdKaze[sNo] = CDB.CDB12Souko.AdKaze[wNo];
            CDB.CDB12Souko.AdKaze[wNo] = 0;

            CDB.CDB02SyojiItem.AdKami[sNo] = CDB.CDB12Souko.AdKami[wNo];
            CDB.CDB12Souko.AdKami[wNo] = 0;

            CDB.CDB02SyojiItem.AdDait[sNo] = CDB.CDB12Souko.AdDait[wNo];
            CDB.CDB12Souko.AdDait[wNo] = 0;

            CDB.CDB02SyojiItem.AdSeik[sNo] = CDB.CDB12Souko.AdSeik[wNo];
            CDB.CDB12Souko.AdSeik[wNo] = 0;

            CDB.CDB02SyojiItem.AdYami[sNo] = CDB.CDB12Souko.AdYami[wNo];
            CDB.CDB12Souko.AdYami[wNo] = 0;

            CDB.CDB02SyojiItem.AdSuim[sNo] = CDB.CDB12Souko.AdSuim[wNo];
            CDB.CDB12Souko.AdSuim[wNo] = 0;

            CDB.CDB02SyojiItem.AdTinm[sNo] = CDB.CDB12Souko.AdTinm[wNo];
            CDB.CDB12Souko.AdTinm[wNo] = 0;

            CDB.CDB02SyojiItem.AdKyof[sNo] = CDB.CDB12Souko.AdKyof[wNo];
            CDB.CDB12Souko.AdKyof[wNo] = 0;

            CDB.CDB02SyojiItem.AdDoku[sNo] = CDB.CDB12Souko.AdDoku[wNo];
            CDB.CDB12Souko.AdDoku[wNo] = 0;

            CDB.CDB02SyojiItem.AdMahi[sNo] = CDB.CDB12Souko.AdMahi[wNo];
            CDB.CDB12Souko.AdMahi[wNo] = 0;

            CDB.CDB02SyojiItem.AdSeki[sNo] = CDB.CDB12Souko.AdSeki[wNo];
            CDB.CDB12Souko.AdSeki[wNo] = 0;

            CDB.CDB02SyojiItem.AdSoku[sNo] = CDB.CDB12Souko.AdSoku[wNo];
            CDB.CDB12Souko.AdSoku[wNo] = 0;

            CDB.CDB02SyojiItem.UseName[sNo] = CDB.CDB12Souko.UseName[wNo];
            // UseName is the only string column, so it is cleared to string.Empty rather than 0.
            CDB.CDB12Souko.UseName[wNo] = string.Empty;

            // Both sort routines run only after every column has moved, so they see the finished
            // move.
            CDB12SortSect();

            // CDB02SortSect is called again for as long as it returns 1. Any other value ends the
            // loop and is not checked further.
            sErr = CDB02SortSect();

            if (sErr == 1)
            {
                while (sErr == 1)
                {
                    sErr = CDB02SortSect();
                }
            }
            // sPos is the Pos just given to the item, so a result of 1 means this move used Pos
            // 10.
            if (sPos >= 10)
            {
                return 1;
            }
            // The move succeeded and the owner is still below Pos 10.
            return 0;
        }
    }

    //倉庫のアイテム数
    static public short CDB12SoukoKazu()
    {
        // Counts storage rows whose sID is positive. Rows with 0, or with any negative sID, are
        // not counted, and a table with no such rows gives 0.
        short s;
        short bCnt = (short)CDB.CDB12Souko.sID.Length;
        short sKazu = 0;

        for (s = 0; s < bCnt; s++)
        {
            //倉庫アイテム
            if ((CDB.CDB12Souko.sID[s] > 0))
            {
                sKazu++;
            }
        }
        return sKazu;
    }

    //マップデータの整列
    static public void CDB20SortSect()
    {
        // Packs the map-write rows so that rows with a nonzero FlrID come first, then sorts them
        // by ascending FlrID. A row is FlrID plus the strings Y00–Y40 at one index, and both steps
        // move all 42 columns together. CHK1–CHK5 never move; they are zeroed at rows that lose or
        // swap content. sCnt is the last valid index.
        short sCnt = (short)(CDB.CDB20MapWrt.FlrID.Length - 1);
        short s = 0;
        short a = 0;
        short sSp = 0;
        short sSft = 0;
        string sSftStr = string.Empty;

        short i;
        short sIleng = (short)CDB.CDB20MapWrt.FlrID.Length;
        short sEleng = 0;

        // Only rows with FlrID of 1 or more are counted here. With none, both steps are skipped.
        for (i = 0; i < sIleng; i++)
        {
            if (CDB.CDB20MapWrt.FlrID[i] >= (short)1)
            {
                sEleng++;
            }
        }

        if (sEleng == 0)
        {
            return;
        }


        // Each pass moves the last used row into the first empty row. Example: FlrID [5,0,3,0,7]
        // gives sSp=4 and a=1, producing [5,7,3,0,0]. The next pass gives sSp=2 and a=3, so a >=
        // sSp and packing is done.
        while (true)
        {
            // This search stops before index 0. If only row 0 is used, sSp stays 0, and the
            // check below then ends the loop.
            sSp = 0;
            for (s = sCnt; s > 0; s--)
            {
                if (CDB.CDB20MapWrt.FlrID[s] != 0)
                {
                    sSp = s;
                    break;
                }
            }
            // a is the lowest index whose FlrID is 0. If the loop runs to the end, s becomes
            // sCnt+1.
            for (s = 0; s <= sCnt; s++)
            {
                if (CDB.CDB20MapWrt.FlrID[s] == 0)
                {
                    a = s;
                    break;
                }
            }
            // There is no empty row, so the table is full and the sort step runs next.
            if (s > sCnt)
            {
                break;
            }
            // The first empty row lies after the last used row, so the used rows already sit
            // together at the front.
            if (a >= sSp)
            {
                break;
            }

            if (a < sSp)
            {
                // Copies row sSp into row a, then blanks sSp: FlrID becomes 0 and each Y string
                // becomes string.Empty.
                CDB.CDB20MapWrt.FlrID[a] = CDB.CDB20MapWrt.FlrID[sSp];
                CDB.CDB20MapWrt.FlrID[sSp] = 0;


                CDB.CDB20MapWrt.Y00[a] = CDB.CDB20MapWrt.Y00[sSp];
                CDB.CDB20MapWrt.Y00[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y01[a] = CDB.CDB20MapWrt.Y01[sSp];
                CDB.CDB20MapWrt.Y01[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y02[a] = CDB.CDB20MapWrt.Y02[sSp];
                CDB.CDB20MapWrt.Y02[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y03[a] = CDB.CDB20MapWrt.Y03[sSp];
                CDB.CDB20MapWrt.Y03[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y04[a] = CDB.CDB20MapWrt.Y04[sSp];
                CDB.CDB20MapWrt.Y04[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y05[a] = CDB.CDB20MapWrt.Y05[sSp];
                CDB.CDB20MapWrt.Y05[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y06[a] = CDB.CDB20MapWrt.Y06[sSp];
                CDB.CDB20MapWrt.Y06[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y07[a] = CDB.CDB20MapWrt.Y07[sSp];
                CDB.CDB20MapWrt.Y07[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y08[a] = CDB.CDB20MapWrt.Y08[sSp];
                CDB.CDB20MapWrt.Y08[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y09[a] = CDB.CDB20MapWrt.Y09[sSp];
                CDB.CDB20MapWrt.Y09[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y10[a] = CDB.CDB20MapWrt.Y10[sSp];
                CDB.CDB20MapWrt.Y10[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y11[a] = CDB.CDB20MapWrt.Y11[sSp];
                CDB.CDB20MapWrt.Y11[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y12[a] = CDB.CDB20MapWrt.Y12[sSp];
                CDB.CDB20MapWrt.Y12[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y13[a] = CDB.CDB20MapWrt.Y13[sSp];
                CDB.CDB20MapWrt.Y13[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y14[a] = CDB.CDB20MapWrt.Y14[sSp];
                CDB.CDB20MapWrt.Y14[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y15[a] = CDB.CDB20MapWrt.Y15[sSp];
                CDB.CDB20MapWrt.Y15[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y16[a] = CDB.CDB20MapWrt.Y16[sSp];
                CDB.CDB20MapWrt.Y16[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y17[a] = CDB.CDB20MapWrt.Y17[sSp];
                CDB.CDB20MapWrt.Y17[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y18[a] = CDB.CDB20MapWrt.Y18[sSp];
                CDB.CDB20MapWrt.Y18[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y19[a] = CDB.CDB20MapWrt.Y19[sSp];
                CDB.CDB20MapWrt.Y19[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y20[a] = CDB.CDB20MapWrt.Y20[sSp];
                CDB.CDB20MapWrt.Y20[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y21[a] = CDB.CDB20MapWrt.Y21[sSp];
                CDB.CDB20MapWrt.Y21[sSp] = string.Empty;


                CDB.CDB20MapWrt.Y22[a] = CDB.CDB20MapWrt.Y22[sSp];
                CDB.CDB20MapWrt.Y22[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y23[a] = CDB.CDB20MapWrt.Y23[sSp];
                CDB.CDB20MapWrt.Y23[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y24[a] = CDB.CDB20MapWrt.Y24[sSp];
                CDB.CDB20MapWrt.Y24[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y25[a] = CDB.CDB20MapWrt.Y25[sSp];
                CDB.CDB20MapWrt.Y25[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y26[a] = CDB.CDB20MapWrt.Y26[sSp];
                CDB.CDB20MapWrt.Y26[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y27[a] = CDB.CDB20MapWrt.Y27[sSp];
                CDB.CDB20MapWrt.Y27[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y28[a] = CDB.CDB20MapWrt.Y28[sSp];
                CDB.CDB20MapWrt.Y28[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y29[a] = CDB.CDB20MapWrt.Y29[sSp];
                CDB.CDB20MapWrt.Y29[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y30[a] = CDB.CDB20MapWrt.Y30[sSp];
                CDB.CDB20MapWrt.Y30[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y31[a] = CDB.CDB20MapWrt.Y31[sSp];
                CDB.CDB20MapWrt.Y31[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y32[a] = CDB.CDB20MapWrt.Y32[sSp];
                CDB.CDB20MapWrt.Y32[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y33[a] = CDB.CDB20MapWrt.Y33[sSp];
                CDB.CDB20MapWrt.Y33[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y34[a] = CDB.CDB20MapWrt.Y34[sSp];
                CDB.CDB20MapWrt.Y34[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y35[a] = CDB.CDB20MapWrt.Y35[sSp];
                CDB.CDB20MapWrt.Y35[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y36[a] = CDB.CDB20MapWrt.Y36[sSp];
                CDB.CDB20MapWrt.Y36[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y37[a] = CDB.CDB20MapWrt.Y37[sSp];
                CDB.CDB20MapWrt.Y37[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y38[a] = CDB.CDB20MapWrt.Y38[sSp];
                CDB.CDB20MapWrt.Y38[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y39[a] = CDB.CDB20MapWrt.Y39[sSp];
                CDB.CDB20MapWrt.Y39[sSp] = string.Empty;

                CDB.CDB20MapWrt.Y40[a] = CDB.CDB20MapWrt.Y40[sSp];
                CDB.CDB20MapWrt.Y40[sSp] = string.Empty;

                // Only the vacated row's CHK flags are reset. Row a keeps whatever CHK values it
                // had and does not receive those of row sSp.
                CDB.CDB20MapWrt.CHK1[sSp] = 0;
                CDB.CDB20MapWrt.CHK2[sSp] = 0;
                CDB.CDB20MapWrt.CHK3[sSp] = 0;
                CDB.CDB20MapWrt.CHK4[sSp] = 0;
                CDB.CDB20MapWrt.CHK5[sSp] = 0;

            }

        }



        //並び替え
        while (true)
        {
            // Finds the first adjacent pair out of ascending order, swaps it, and rescans from row
            // 0, until no such pair is left. Example: [5,7,3,0,0] swaps rows 1,2 to give
            // [5,3,7,0,0], then rows 0,1 to give [3,5,7,0,0]. The next descent is 7>0 at row 2,
            // and the zero check below ends the loop.
            for (s = 0; s <= sCnt - 1; s++)
            {
                if (CDB.CDB20MapWrt.FlrID[s] > CDB.CDB20MapWrt.FlrID[s + 1])
                {
                    break;
                }
            }
            // s reaches sCnt only when every adjacent pair is in order, which can happen only when
            // every row is used.
            if (s >= sCnt)
            {
                break;
            }
            // After packing, a descending pair that involves a 0 is the last used row followed by
            // the empty tail. Every row before it is already in order, so a swap here would only
            // pull empty rows forward.
            if ((CDB.CDB20MapWrt.FlrID[s] == 0)
                || (CDB.CDB20MapWrt.FlrID[s + 1] == 0))
            {
                break;
            }



            // Swaps FlrID and each Y00–Y40 string between rows s and s+1, using sSft and sSftStr
            // as temporaries.
            sSft = CDB.CDB20MapWrt.FlrID[s];
            CDB.CDB20MapWrt.FlrID[s] = CDB.CDB20MapWrt.FlrID[s + 1];
            CDB.CDB20MapWrt.FlrID[s + 1] = sSft;


            sSftStr = CDB.CDB20MapWrt.Y00[s];
            CDB.CDB20MapWrt.Y00[s] = CDB.CDB20MapWrt.Y00[s + 1];
            CDB.CDB20MapWrt.Y00[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y01[s];
            CDB.CDB20MapWrt.Y01[s] = CDB.CDB20MapWrt.Y01[s + 1];
            CDB.CDB20MapWrt.Y01[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y02[s];
            CDB.CDB20MapWrt.Y02[s] = CDB.CDB20MapWrt.Y02[s + 1];
            CDB.CDB20MapWrt.Y02[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y03[s];
            CDB.CDB20MapWrt.Y03[s] = CDB.CDB20MapWrt.Y03[s + 1];
            CDB.CDB20MapWrt.Y03[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y04[s];
            CDB.CDB20MapWrt.Y04[s] = CDB.CDB20MapWrt.Y04[s + 1];
            CDB.CDB20MapWrt.Y04[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y05[s];
            CDB.CDB20MapWrt.Y05[s] = CDB.CDB20MapWrt.Y05[s + 1];
            CDB.CDB20MapWrt.Y05[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y06[s];
            CDB.CDB20MapWrt.Y06[s] = CDB.CDB20MapWrt.Y06[s + 1];
            CDB.CDB20MapWrt.Y06[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y07[s];
            CDB.CDB20MapWrt.Y07[s] = CDB.CDB20MapWrt.Y07[s + 1];
            CDB.CDB20MapWrt.Y07[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y08[s];
            CDB.CDB20MapWrt.Y08[s] = CDB.CDB20MapWrt.Y08[s + 1];
            CDB.CDB20MapWrt.Y08[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y09[s];
            CDB.CDB20MapWrt.Y09[s] = CDB.CDB20MapWrt.Y09[s + 1];
            CDB.CDB20MapWrt.Y09[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y10[s];
            CDB.CDB20MapWrt.Y10[s] = CDB.CDB20MapWrt.Y10[s + 1];
            CDB.CDB20MapWrt.Y10[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y11[s];
            CDB.CDB20MapWrt.Y11[s] = CDB.CDB20MapWrt.Y11[s + 1];
            CDB.CDB20MapWrt.Y11[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y12[s];
            CDB.CDB20MapWrt.Y12[s] = CDB.CDB20MapWrt.Y12[s + 1];
            CDB.CDB20MapWrt.Y12[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y13[s];
            CDB.CDB20MapWrt.Y13[s] = CDB.CDB20MapWrt.Y13[s + 1];
            CDB.CDB20MapWrt.Y13[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y14[s];
            CDB.CDB20MapWrt.Y14[s] = CDB.CDB20MapWrt.Y14[s + 1];
            CDB.CDB20MapWrt.Y14[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y15[s];
            CDB.CDB20MapWrt.Y15[s] = CDB.CDB20MapWrt.Y15[s + 1];
            CDB.CDB20MapWrt.Y15[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y16[s];
            CDB.CDB20MapWrt.Y16[s] = CDB.CDB20MapWrt.Y16[s + 1];
            CDB.CDB20MapWrt.Y16[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y17[s];
            CDB.CDB20MapWrt.Y17[s] = CDB.CDB20MapWrt.Y17[s + 1];
            CDB.CDB20MapWrt.Y17[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y18[s];
            CDB.CDB20MapWrt.Y18[s] = CDB.CDB20MapWrt.Y18[s + 1];
            CDB.CDB20MapWrt.Y18[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y19[s];
            CDB.CDB20MapWrt.Y19[s] = CDB.CDB20MapWrt.Y19[s + 1];
            CDB.CDB20MapWrt.Y19[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y20[s];
            CDB.CDB20MapWrt.Y20[s] = CDB.CDB20MapWrt.Y20[s + 1];
            CDB.CDB20MapWrt.Y20[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y21[s];
            CDB.CDB20MapWrt.Y21[s] = CDB.CDB20MapWrt.Y21[s + 1];
            CDB.CDB20MapWrt.Y21[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y22[s];
            CDB.CDB20MapWrt.Y22[s] = CDB.CDB20MapWrt.Y22[s + 1];
            CDB.CDB20MapWrt.Y22[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y23[s];
            CDB.CDB20MapWrt.Y23[s] = CDB.CDB20MapWrt.Y23[s + 1];
            CDB.CDB20MapWrt.Y23[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y24[s];
            CDB.CDB20MapWrt.Y24[s] = CDB.CDB20MapWrt.Y24[s + 1];
            CDB.CDB20MapWrt.Y24[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y25[s];
            CDB.CDB20MapWrt.Y25[s] = CDB.CDB20MapWrt.Y25[s + 1];
            CDB.CDB20MapWrt.Y25[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y26[s];
            CDB.CDB20MapWrt.Y26[s] = CDB.CDB20MapWrt.Y26[s + 1];
            CDB.CDB20MapWrt.Y26[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y27[s];
            CDB.CDB20MapWrt.Y27[s] = CDB.CDB20MapWrt.Y27[s + 1];
            CDB.CDB20MapWrt.Y27[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y28[s];
            CDB.CDB20MapWrt.Y28[s] = CDB.CDB20MapWrt.Y28[s + 1];
            CDB.CDB20MapWrt.Y28[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y29[s];
            CDB.CDB20MapWrt.Y29[s] = CDB.CDB20MapWrt.Y29[s + 1];
            CDB.CDB20MapWrt.Y29[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y30[s];
            CDB.CDB20MapWrt.Y30[s] = CDB.CDB20MapWrt.Y30[s + 1];
            CDB.CDB20MapWrt.Y30[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y31[s];
            CDB.CDB20MapWrt.Y31[s] = CDB.CDB20MapWrt.Y31[s + 1];
            CDB.CDB20MapWrt.Y31[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y32[s];
            CDB.CDB20MapWrt.Y32[s] = CDB.CDB20MapWrt.Y32[s + 1];
            CDB.CDB20MapWrt.Y32[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y33[s];
            CDB.CDB20MapWrt.Y33[s] = CDB.CDB20MapWrt.Y33[s + 1];
            CDB.CDB20MapWrt.Y33[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y34[s];
            CDB.CDB20MapWrt.Y34[s] = CDB.CDB20MapWrt.Y34[s + 1];
            CDB.CDB20MapWrt.Y34[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y35[s];
            CDB.CDB20MapWrt.Y35[s] = CDB.CDB20MapWrt.Y35[s + 1];
            CDB.CDB20MapWrt.Y35[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y36[s];
            CDB.CDB20MapWrt.Y36[s] = CDB.CDB20MapWrt.Y36[s + 1];
            CDB.CDB20MapWrt.Y36[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y37[s];
            CDB.CDB20MapWrt.Y37[s] = CDB.CDB20MapWrt.Y37[s + 1];
            CDB.CDB20MapWrt.Y37[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y38[s];
            CDB.CDB20MapWrt.Y38[s] = CDB.CDB20MapWrt.Y38[s + 1];
            CDB.CDB20MapWrt.Y38[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y39[s];
            CDB.CDB20MapWrt.Y39[s] = CDB.CDB20MapWrt.Y39[s + 1];
            CDB.CDB20MapWrt.Y39[s + 1] = sSftStr;


            sSftStr = CDB.CDB20MapWrt.Y40[s];
            CDB.CDB20MapWrt.Y40[s] = CDB.CDB20MapWrt.Y40[s + 1];
            CDB.CDB20MapWrt.Y40[s + 1] = sSftStr;


            // CHK1–CHK5 are not exchanged; both swapped rows get 0 in all five.
            CDB.CDB20MapWrt.CHK1[s] = 0;
            CDB.CDB20MapWrt.CHK1[s + 1] = 0;

            CDB.CDB20MapWrt.CHK2[s] = 0;
            CDB.CDB20MapWrt.CHK2[s + 1] = 0;

            CDB.CDB20MapWrt.CHK3[s] = 0;
            CDB.CDB20MapWrt.CHK3[s + 1] = 0;

            CDB.CDB20MapWrt.CHK4[s] = 0;
            CDB.CDB20MapWrt.CHK4[s + 1] = 0;

            CDB.CDB20MapWrt.CHK5[s] = 0;
            CDB.CDB20MapWrt.CHK5[s + 1] = 0;

        }
    }

    //ドアチェック
    static public short CDB22DoorChk(short wSbt, short wID)
    {
        // Returns the SW value of the first door row whose Sybt equals wSbt and whose ID equals
        // wID, or 0 when no row matches. Rows with Sybt 0 or ID 0 are skipped. A query with wSbt
        // or wID of 0 therefore always returns 0, and a stored SW of 0 looks the same as a missing
        // door.
        short i;
        short sCnt = (short)CDB.CDB22Door.Sybt.Length;
        short sSw = 0;

        for (i = 0; i < sCnt; i++)
        {
            //ドアデータが無い
            if (CDB.CDB22Door.Sybt[i] == 0)
            {
                continue;
            }

            if (CDB.CDB22Door.ID[i] == 0)
            {
                continue;
            }

            if (CDB.CDB22Door.Sybt[i] == wSbt)
            {
                if (CDB.CDB22Door.ID[i] == wID)
                {
                    // The first match wins; later rows with the same key are never read.
                    sSw = CDB.CDB22Door.SW[i];
                    break;
                }
            }
        }
        return sSw;
    }

    //ドアＳＷアップデート
    static public void CDB22DoorUpdate(short wSbt, short wID, short wSW)
    {
        // Writes wSW for the door keyed by (wSbt, wID). The first pass updates the first matching
        // row and returns. Otherwise the second pass claims the first row whose Sybt and ID are
        // both 0. When no such row exists, the call returns without storing anything.
        short i;
        short sCnt = (short)CDB.CDB22Door.Sybt.Length;
        for (i = 0; i < sCnt; i++)
        {
            //ドアデータが無い
            if (CDB.CDB22Door.Sybt[i] == 0)
            {
                continue;
            }

            if (CDB.CDB22Door.ID[i] == 0)
            {
                continue;
            }

            // The skip and match rules here are the same as in CDB22DoorChk, so that method reads
            // back the row written here.
            if (CDB.CDB22Door.Sybt[i] == wSbt)
            {
                if (CDB.CDB22Door.ID[i] == wID)
                {
                    CDB.CDB22Door.SW[i] = wSW;
                    return;
                }
            }
        }
        // Rows where only one of Sybt or ID is 0 are neither matched above nor reused here.
        for (i = 0; i < sCnt; i++)
        {
            //ドアデータが空き
            if (CDB.CDB22Door.Sybt[i] == 0)
            {
                if (CDB.CDB22Door.ID[i] == 0)
                {
                    // All three columns are set together. With wSbt or wID of 0, the row is
                    // written but later lookups in either method skip it.
                    CDB.CDB22Door.Sybt[i] = wSbt;
                    CDB.CDB22Door.ID[i] = wID;
                    CDB.CDB22Door.SW[i] = wSW;
                    return;
                }
            }
        }
    }
}
