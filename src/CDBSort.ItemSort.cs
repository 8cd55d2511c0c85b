/*
 * Compacts, sorts and checks the record table kept as parallel arrays under CDB.CDB02SyojiItem,
 * where one record is the set of values at the same index in every array. CDB02SortSect runs three
 * passes in a fixed order. First it moves tail records into holes so the occupied slots form a
 * prefix. Then it bubble-sorts that prefix by the key ID*100+Pos. Last it checks each record's ID
 * and ItemID against the UDB tables. The sort and check passes stop at the first duplicate or
 * invalid record, wipe that one slot and return 1; a return of 0 means nothing was removed.
 */
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
    ////////////////////////////////////////////////////
    // 所持品DBを圧縮 [処理済]
    ////////////////////////////////////////////////////
    public static short CDB02SortSect()
    {
        // y is the last index of ID, and every array below is indexed by the same 0..y range, so
        // each of them must be at least as long as ID.
        short y = (short)(CDB.CDB02SyojiItem.ID.Length - 1);
        short i = 0;
        short blankpos = 0;
        short datapos = 0;
        short chgval = 0;
        // chgnum carries the string side of a swap, because UseName is the only string column.
        // chgval is a short, so every numeric column it carries must convert to short implicitly.
        string chgnum = string.Empty;

        // 指定IDが登録されてない場合は終了
        short SyojiItemCRowMax = (short)CDB.CDB02SyojiItem.ID.Length;
        // Counts the slots whose ID is 1 or more. Compaction below treats any nonzero ID as a
        // record, but this count does not, so a table holding only negative IDs leaves here
        // untouched.
        short SyojiItemKazu = 0;
        for (var x = (short)0; x < SyojiItemCRowMax; x++)
        {
            if ((CDB.CDB02SyojiItem.ID[x] >= 1))
            {
                SyojiItemKazu++;
            }
        }
        // An empty table needs no work and reports no removal.
        if (SyojiItemKazu <= 0)
        {
            return 0;
        }

        // 前方にあったデータが消えて穴が開いていたら、詰める
        while (true)
        {
            // (データの探索)後方から登録済みのデータを探索
            datapos = 0;
            // Scans back from y toward index 1 for the last occupied slot. Slot 0 is never picked,
            // because a record there is already at the front. datapos stays 0 when no slot past 0
            // is occupied.
            for (i = y; i >= 1; i--)
            {
                if (CDB.CDB02SyojiItem.ID[i] != 0)
                {
                    datapos = i;
                    break;
                }
            }
            // (穴の探索)前方から指定IDがクリアされてる穴を探索
            blankpos = y;
            // Finds the first hole from the front. When there is no hole, blankpos keeps its
            // default of y, and since datapos is at most y, the exit test that follows ends the
            // loop.
            for (i = 0; i <= y; i++)
            {
                if (CDB.CDB02SyojiItem.ID[i] == 0)
                {
                    blankpos = i;
                    break;
                }
            }
            // 終了
            if (blankpos >= datapos)
            {
                // Stops once the first hole lies after the last record, so the occupied slots form
                // an unbroken prefix. Example with IDs [3,0,5,0,2]: the first pass finds datapos 4
                // and blankpos 1 and moves ID 2 into slot 1, giving [3,2,5,0,0]. The second pass
                // finds datapos 2 and blankpos 3, so the loop ends.
                break;
            }

            // 詰める
            if (blankpos < datapos)
            {
                // ID
                CDB.CDB02SyojiItem.ID[blankpos] = CDB.CDB02SyojiItem.ID[datapos];
                // Each column is copied into the hole and then zeroed at the source, so the record
                // is moved, not duplicated, and the old slot ends with ID 0 and Pos 0. That zero
                // key is what the sort pass meets at the boundary. Moving the last record into the
                // first hole scrambles the order, which is why the sort pass follows.
                CDB.CDB02SyojiItem.ID[datapos] = 0;
                // 数値 ポジ
                CDB.CDB02SyojiItem.Pos[blankpos] = CDB.CDB02SyojiItem.Pos[datapos];
                CDB.CDB02SyojiItem.Pos[datapos] = 0;
                CDB.CDB02SyojiItem.ItemID[blankpos] = CDB.CDB02SyojiItem.ItemID[datapos];
                CDB.CDB02SyojiItem.ItemID[datapos] = 0;
                // 識別
                CDB.CDB02SyojiItem.Siki[blankpos] = CDB.CDB02SyojiItem.Siki[datapos];
                CDB.CDB02SyojiItem.Siki[datapos] = 0;
                // 装備
                CDB.CDB02SyojiItem.Soubi[blankpos] = CDB.CDB02SyojiItem.Soubi[datapos];
                CDB.CDB02SyojiItem.Soubi[datapos] = 0;
                // 性能MAX
                CDB.CDB02SyojiItem.SeiMax[blankpos] = CDB.CDB02SyojiItem.SeiMax[datapos];
                CDB.CDB02SyojiItem.SeiMax[datapos] = 0;
                // 性能
                CDB.CDB02SyojiItem.SeiNow[blankpos] = CDB.CDB02SyojiItem.SeiNow[datapos];
                CDB.CDB02SyojiItem.SeiNow[datapos] = 0;
                // 打撃+
                CDB.CDB02SyojiItem.Dageki[blankpos] = CDB.CDB02SyojiItem.Dageki[datapos];
                CDB.CDB02SyojiItem.Dageki[datapos] = 0;
                // 命中+
                CDB.CDB02SyojiItem.Meityu[blankpos] = CDB.CDB02SyojiItem.Meityu[datapos];
                CDB.CDB02SyojiItem.Meityu[datapos] = 0;
                // 防御+
                CDB.CDB02SyojiItem.Bougo[blankpos] = CDB.CDB02SyojiItem.Bougo[datapos];
                CDB.CDB02SyojiItem.Bougo[datapos] = 0;
                // 回避+
                CDB.CDB02SyojiItem.Kaihi[blankpos] = CDB.CDB02SyojiItem.Kaihi[datapos];
                CDB.CDB02SyojiItem.Kaihi[datapos] = 0;
                // 増減POW+
                CDB.CDB02SyojiItem.AdPow[blankpos] = CDB.CDB02SyojiItem.AdPow[datapos];
                CDB.CDB02SyojiItem.AdPow[datapos] = 0;
                // 増減DEX+
                CDB.CDB02SyojiItem.AdDex[blankpos] = CDB.CDB02SyojiItem.AdDex[datapos];
                CDB.CDB02SyojiItem.AdDex[datapos] = 0;
                // 増減QUI+
                CDB.CDB02SyojiItem.AdQui[blankpos] = CDB.CDB02SyojiItem.AdQui[datapos];
                CDB.CDB02SyojiItem.AdQui[datapos] = 0;
                // 増減DUR+
                CDB.CDB02SyojiItem.AdDur[blankpos] = CDB.CDB02SyojiItem.AdDur[datapos];
                CDB.CDB02SyojiItem.AdDur[datapos] = 0;
                // 増減VIT+
                CDB.CDB02SyojiItem.AdVit[blankpos] = CDB.CDB02SyojiItem.AdVit[datapos];
                CDB.CDB02SyojiItem.AdVit[datapos] = 0;
                // 増減INT+
                CDB.CDB02SyojiItem.AdInt[blankpos] = CDB.CDB02SyojiItem.AdInt[datapos];
                CDB.CDB02SyojiItem.AdInt[datapos] = 0;
                // 増減MAP+
                CDB.CDB02SyojiItem.AdMap[blankpos] = CDB.CDB02SyojiItem.AdMap[datapos];
                CDB.CDB02SyojiItem.AdMap[datapos] = 0;
                // 増減FAI+
                CDB.CDB02SyojiItem.AdFai[blankpos] = CDB.CDB02SyojiItem.AdFai[datapos];
                CDB.CDB02SyojiItem.AdFai[datapos] = 0;
                // 増減SPP+
                CDB.CDB02SyojiItem.AdSpp[blankpos] = CDB.CDB02SyojiItem.AdSpp[datapos];
                CDB.CDB02SyojiItem.AdSpp[datapos] = 0;
                // 増減MEN+
                CDB.CDB02SyojiItem.AdMen[blankpos] = CDB.CDB02SyojiItem.AdMen[datapos];
                CDB.CDB02SyojiItem.AdMen[datapos] = 0;
                // 増減LUC+
                CDB.CDB02SyojiItem.AdLuc[blankpos] = CDB.CDB02SyojiItem.AdLuc[datapos];
                CDB.CDB02SyojiItem.AdLuc[datapos] = 0;
                // 増減MANA+
                CDB.CDB02SyojiItem.AdMana[blankpos] = CDB.CDB02SyojiItem.AdMana[datapos];
                CDB.CDB02SyojiItem.AdMana[datapos] = 0;
                // 属性火
                CDB.CDB02SyojiItem.AdHono[blankpos] = CDB.CDB02SyojiItem.AdHono[datapos];
                CDB.CDB02SyojiItem.AdHono[datapos] = 0;
                // 属性氷
                CDB.CDB02SyojiItem.AdKoor[blankpos] = CDB.CDB02SyojiItem.AdKoor[datapos];
                CDB.CDB02SyojiItem.AdKoor[datapos] = 0;
                // 属性風
                CDB.CDB02SyojiItem.AdKaze[blankpos] = CDB.CDB02SyojiItem.AdKaze[datapos];
                CDB.CDB02SyojiItem.AdKaze[datapos] = 0;
                // 属性紙
                CDB.CDB02SyojiItem.AdKami[blankpos] = CDB.CDB02SyojiItem.AdKami[datapos];
                CDB.CDB02SyojiItem.AdKami[datapos] = 0;
                // 属性大
                CDB.CDB02SyojiItem.AdDait[blankpos] = CDB.CDB02SyojiItem.AdDait[datapos];
                CDB.CDB02SyojiItem.AdDait[datapos] = 0;
                // 属性聖
                CDB.CDB02SyojiItem.AdSeik[blankpos] = CDB.CDB02SyojiItem.AdSeik[datapos];
                CDB.CDB02SyojiItem.AdSeik[datapos] = 0;
                // 属性闇
                CDB.CDB02SyojiItem.AdYami[blankpos] = CDB.CDB02SyojiItem.AdYami[datapos];
                CDB.CDB02SyojiItem.AdYami[datapos] = 0;
                // 属性水
                CDB.CDB02SyojiItem.AdSuim[blankpos] = CDB.CDB02SyojiItem.AdSuim[datapos];
                CDB.CDB02SyojiItem.AdSuim[datapos] = 0;
                // 属性無
                CDB.CDB02SyojiItem.AdTinm[blankpos] = CDB.CDB02SyojiItem.AdTinm[datapos];
                CDB.CDB02SyojiItem.AdTinm[datapos] = 0;
                // 状増強
                CDB.CDB02SyojiItem.AdKyof[blankpos] = CDB.CDB02SyojiItem.AdKyof[datapos];
                CDB.CDB02SyojiItem.AdKyof[datapos] = 0;
                // 状増毒
                CDB.CDB02SyojiItem.AdDoku[blankpos] = CDB.CDB02SyojiItem.AdDoku[datapos];
                CDB.CDB02SyojiItem.AdDoku[datapos] = 0;
                // 状増痺
                CDB.CDB02SyojiItem.AdMahi[blankpos] = CDB.CDB02SyojiItem.AdMahi[datapos];
                CDB.CDB02SyojiItem.AdMahi[datapos] = 0;
                // 状増石
                CDB.CDB02SyojiItem.AdSeki[blankpos] = CDB.CDB02SyojiItem.AdSeki[datapos];
                CDB.CDB02SyojiItem.AdSeki[datapos] = 0;
                // 状増速
                CDB.CDB02SyojiItem.AdSoku[blankpos] = CDB.CDB02SyojiItem.AdSoku[datapos];
                CDB.CDB02SyojiItem.AdSoku[datapos] = 0;
                // ドワDex+
                CDB.CDB02SyojiItem.DwDex[blankpos] = CDB.CDB02SyojiItem.DwDex[datapos];
                CDB.CDB02SyojiItem.DwDex[datapos] = 0;
                // ドワQui-
                CDB.CDB02SyojiItem.DwQui[blankpos] = CDB.CDB02SyojiItem.DwQui[datapos];
                CDB.CDB02SyojiItem.DwQui[datapos] = 0;

                // 使用者名
                CDB.CDB02SyojiItem.UseName[blankpos] = CDB.CDB02SyojiItem.UseName[datapos];
                // UseName is the one string column, so it is cleared to string.Empty instead of 0.
                CDB.CDB02SyojiItem.UseName[datapos] = string.Empty;

                // CHK1 to CHK5 are zeroed at the source but not copied, so the moved record keeps
                // whatever CHK values the hole already held.
                CDB.CDB02SyojiItem.CHK1[datapos] = 0;
                CDB.CDB02SyojiItem.CHK2[datapos] = 0;
                CDB.CDB02SyojiItem.CHK3[datapos] = 0;
                CDB.CDB02SyojiItem.CHK4[datapos] = 0;
                CDB.CDB02SyojiItem.CHK5[datapos] = 0;
            }
        }

        // 並べ替えて、重複があったら後方のを削る
        while (true)
        {
            // 数回は実行しないと片付かない
            for (i = 0; i <= y - 1; i++)
            {
                // The key orders records by ID, then by Pos, only while Pos stays within 0..99.
                // For example, ID 3 with Pos 7 gives 307. But ID 1 with Pos 205 gives 305, the
                // same key as ID 3 with Pos 5. Empty slots left by compaction have key 0.
                int RARF0 = ((CDB.CDB02SyojiItem.ID[i] * 100) + (CDB.CDB02SyojiItem.Pos[i]));
                int RARF1 = ((CDB.CDB02SyojiItem.ID[(i + 1)]) * 100) + (CDB.CDB02SyojiItem.Pos[(i + 1)]);
                if (RARF0 > RARF1)
                {
                    // Breaks at the first out-of-order pair. This leaves i pointing at the left
                    // slot of that pair for the swap below.
                    break;
                }
                // Equal keys mean two records share the same ID and Pos. The later one, at i+1, is
                // wiped and the method returns at once. That leaves a hole mid-table, which only
                // the compaction pass of a later call fills. So one call removes at most one
                // record.
                if (RARF0 == RARF1)
                {
                    // The notice is printed only when UDB.DebugSW is set; the wipe happens either
                    // way.
                    if (UDB.DebugSW)
                    {
                        print("所持品DBに重複DATAが存在★……圧縮します…… 冒険者ID:" + CDB.CDB02SyojiItem.ID[i] + " 所持位置Pos:" + CDB.CDB02SyojiItem.Pos[i]);
                    }
                    CDB.CDB02SyojiItem.ID[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.Pos[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.ItemID[(i + 1)] = 0;

                    CDB.CDB02SyojiItem.Siki[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.Soubi[(i + 1)] = 0;

                    CDB.CDB02SyojiItem.SeiMax[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.SeiNow[(i + 1)] = 0;

                    CDB.CDB02SyojiItem.Dageki[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.Meityu[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.Bougo[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.Kaihi[(i + 1)] = 0;

                    CDB.CDB02SyojiItem.AdPow[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdDex[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdQui[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdDur[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdVit[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdInt[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdMap[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdFai[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdSpp[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdMen[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdLuc[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdMana[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdHono[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdKoor[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdKaze[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdKami[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdDait[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdSeik[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdYami[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdSuim[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdTinm[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdKyof[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdDoku[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdMahi[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdSeki[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.AdSoku[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.DwDex[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.DwQui[(i + 1)] = 0;

                    CDB.CDB02SyojiItem.UseName[(i + 1)] = string.Empty;

                    CDB.CDB02SyojiItem.CHK1[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.CHK2[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.CHK3[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.CHK4[(i + 1)] = 0;
                    CDB.CDB02SyojiItem.CHK5[(i + 1)] = 0;
                    // Returning here skips the check pass, so invalid records found later are
                    // handled only by further calls.
                    return 1;
                }
            }
            // i reaches y only when the scan ran through every pair with no inversion and no tie,
            // so the table is sorted.
            if (i >= y)
            {
                break;
            }
            // When an inversion touches an empty slot, the scan has reached the boundary between
            // records and empty slots. The last record's positive key sits above the empty slot's
            // key of 0, so the scan stops here before two empty slots, which would tie at 0, are
            // ever compared. Everything before that point is already in order, so the sort ends
            // rather than swapping a record into the empty tail.
            if (CDB.CDB02SyojiItem.ID[i] == 0)
            {
                break;
            }
            if (CDB.CDB02SyojiItem.ID[(i + 1)] == 0)
            {
                break;
            }

            // Swaps one adjacent pair in every column, and then the while loop restarts the scan
            // from index 0. Each pass fixes one inversion. Example with keys [305,102,0]: pass one
            // breaks at i=0 and swaps, giving [102,305,0]; pass two breaks at i=1 on the boundary,
            // so the loop ends.
            chgval = CDB.CDB02SyojiItem.ID[i];
            CDB.CDB02SyojiItem.ID[i] = CDB.CDB02SyojiItem.ID[(i + 1)];
            CDB.CDB02SyojiItem.ID[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.Pos[i];
            CDB.CDB02SyojiItem.Pos[i] = CDB.CDB02SyojiItem.Pos[(i + 1)];
            CDB.CDB02SyojiItem.Pos[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.ItemID[i];
            CDB.CDB02SyojiItem.ItemID[i] = CDB.CDB02SyojiItem.ItemID[(i + 1)];
            CDB.CDB02SyojiItem.ItemID[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.Siki[i];
            CDB.CDB02SyojiItem.Siki[i] = CDB.CDB02SyojiItem.Siki[(i + 1)];
            CDB.CDB02SyojiItem.Siki[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.Soubi[i];
            CDB.CDB02SyojiItem.Soubi[i] = CDB.CDB02SyojiItem.Soubi[(i + 1)];
            CDB.CDB02SyojiItem.Soubi[(i + 1)] = chgval;

            chgval = CDB.CDB02SyojiItem.SeiMax[i];
            CDB.CDB02SyojiItem.SeiMax[i] = CDB.CDB02SyojiItem.SeiMax[(i + 1)];
            CDB.CDB02SyojiItem.SeiMax[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.SeiNow[i];
            CDB.CDB02SyojiItem.SeiNow[i] = CDB.CDB02SyojiItem.SeiNow[(i + 1)];
            CDB.CDB02SyojiItem.SeiNow[(i + 1)] = chgval;

            chgval = CDB.CDB02SyojiItem.Dageki[i];
            CDB.CDB02SyojiItem.Dageki[i] = CDB.CDB02SyojiItem.Dageki[(i + 1)];
            CDB.CDB02SyojiItem.Dageki[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.Meityu[i];
            CDB.CDB02SyojiItem.Meityu[i] = CDB.CDB02SyojiItem.Meityu[(i + 1)];
            CDB.CDB02SyojiItem.Meityu[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.Bougo[i];
            CDB.CDB02SyojiItem.Bougo[i] = CDB.CDB02SyojiItem.Bougo[(i + 1)];
            CDB.CDB02SyojiItem.Bougo[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.Kaihi[i];
            CDB.CDB02SyojiItem.Kaihi[i] = CDB.CDB02SyojiItem.Kaihi[(i + 1)];
            CDB.CDB02SyojiItem.Kaihi[(i + 1)] = chgval;

            chgval = CDB.CDB02SyojiItem.AdPow[i];
            CDB.CDB02SyojiItem.AdPow[i] = CDB.CDB02SyojiItem.AdPow[(i + 1)];
            CDB.CDB02SyojiItem.AdPow[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdDex[i];
            CDB.CDB02SyojiItem.AdDex[i] = CDB.CDB02SyojiItem.AdDex[(i + 1)];
            CDB.CDB02SyojiItem.AdDex[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdQui[i];
            CDB.CDB02SyojiItem.AdQui[i] = CDB.CDB02SyojiItem.AdQui[(i + 1)];
            CDB.CDB02SyojiItem.AdQui[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdDur[i];
            CDB.CDB02SyojiItem.AdDur[i] = CDB.CDB02SyojiItem.AdDur[(i + 1)];
            CDB.CDB02SyojiItem.AdDur[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdVit[i];
            CDB.CDB02SyojiItem.AdVit[i] = CDB.CDB02SyojiItem.AdVit[(i + 1)];
            CDB.CDB02SyojiItem.AdVit[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdInt[i];
            CDB.CDB02SyojiItem.AdInt[i] = CDB.CDB02SyojiItem.AdInt[(i + 1)];
            CDB.CDB02SyojiItem.AdInt[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdMap[i];
            CDB.CDB02SyojiItem.AdMap[i] = CDB.CDB02SyojiItem.AdMap[(i + 1)];
            CDB.CDB02SyojiItem.AdMap[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdFai[i];
            CDB.CDB02SyojiItem.AdFai[i] = CDB.CDB02SyojiItem.AdFai[(i + 1)];
            CDB.CDB02SyojiItem.AdFai[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdSpp[i];
            CDB.CDB02SyojiItem.AdSpp[i] = CDB.CDB02SyojiItem.AdSpp[(i + 1)];
            CDB.CDB02SyojiItem.AdSpp[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdMen[i];
            CDB.CDB02SyojiItem.AdMen[i] = CDB.CDB02SyojiItem.AdMen[(i + 1)];
            CDB.CDB02SyojiItem.AdMen[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdLuc[i];
            CDB.CDB02SyojiItem.AdLuc[i] = CDB.CDB02SyojiItem.AdLuc[(i + 1)];
            CDB.CDB02SyojiItem.AdLuc[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdMana[i];
            CDB.CDB02SyojiItem.AdMana[i] = CDB.CDB02SyojiItem.AdMana[(i + 1)];
            CDB.CDB02SyojiItem.AdMana[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdHono[i];
            CDB.CDB02SyojiItem.AdHono[i] = CDB.CDB02SyojiItem.AdHono[(i + 1)];
            CDB.CDB02SyojiItem.AdHono[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdKoor[i];
            CDB.CDB02SyojiItem.AdKoor[i] = CDB.CDB02SyojiItem.AdKoor[(i + 1)];
            CDB.CDB02SyojiItem.AdKoor[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdKaze[i];
            CDB.CDB02SyojiItem.AdKaze[i] = CDB.CDB02SyojiItem.AdKaze[(i + 1)];
            CDB.CDB02SyojiItem.AdKaze[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdKami[i];
            CDB.CDB02SyojiItem.AdKami[i] = CDB.CDB02SyojiItem.AdKami[(i + 1)];
            CDB.CDB02SyojiItem.AdKami[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdDait[i];
            CDB.CDB02SyojiItem.AdDait[i] = CDB.CDB02SyojiItem.AdDait[(i + 1)];
            CDB.CDB02SyojiItem.AdDait[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdSeik[i];
            CDB.CDB02SyojiItem.AdSeik[i] = CDB.CDB02SyojiItem.AdSeik[(i + 1)];
            CDB.CDB02SyojiItem.AdSeik[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdYami[i];
            CDB.CDB02SyojiItem.AdYami[i] = CDB.CDB02SyojiItem.AdYami[(i + 1)];
            CDB.CDB02SyojiItem.AdYami[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdSuim[i];
            CDB.CDB02SyojiItem.AdSuim[i] = CDB.CDB02SyojiItem.AdSuim[(i + 1)];
            CDB.CDB02SyojiItem.AdSuim[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdTinm[i];
            CDB.CDB02SyojiItem.AdTinm[i] = CDB.CDB02SyojiItem.AdTinm[(i + 1)];
            CDB.CDB02SyojiItem.AdTinm[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdKyof[i];
            CDB.CDB02SyojiItem.AdKyof[i] = CDB.CDB02SyojiItem.AdKyof[(i + 1)];
            CDB.CDB02SyojiItem.AdKyof[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdDoku[i];
            CDB.CDB02SyojiItem.AdDoku[i] = CDB.CDB02SyojiItem.AdDoku[(i + 1)];
            CDB.CDB02SyojiItem.AdDoku[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdMahi[i];
            CDB.CDB02SyojiItem.AdMahi[i] = CDB.CDB02SyojiItem.AdMahi[(i + 1)];
            CDB.CDB02SyojiItem.AdMahi[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdSeki[i];
            CDB.CDB02SyojiItem.AdSeki[i] = CDB.CDB02SyojiItem.AdSeki[(i + 1)];
            CDB.CDB02SyojiItem.AdSeki[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.AdSoku[i];
            CDB.CDB02SyojiItem.AdSoku[i] = CDB.CDB02SyojiItem.AdSoku[(i + 1)];
            CDB.CDB02SyojiItem.AdSoku[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.DwDex[i];
            CDB.CDB02SyojiItem.DwDex[i] = CDB.CDB02SyojiItem.DwDex[(i + 1)];
            CDB.CDB02SyojiItem.DwDex[(i + 1)] = chgval;
            chgval = CDB.CDB02SyojiItem.DwQui[i];
            CDB.CDB02SyojiItem.DwQui[i] = CDB.CDB02SyojiItem.DwQui[(i + 1)];
            CDB.CDB02SyojiItem.DwQui[(i + 1)] = chgval;

            // UseName goes through chgnum, because chgval is a short and cannot hold a string.
            chgnum = CDB.CDB02SyojiItem.UseName[i];
            CDB.CDB02SyojiItem.UseName[i] = CDB.CDB02SyojiItem.UseName[(i + 1)];
            CDB.CDB02SyojiItem.UseName[(i + 1)] = chgnum;

            // The CHK columns of both slots are zeroed rather than swapped, so a swap never
            // carries them with their record.
            CDB.CDB02SyojiItem.CHK1[i] = 0;
            CDB.CDB02SyojiItem.CHK1[(i + 1)] = 0;
            CDB.CDB02SyojiItem.CHK2[i] = 0;
            CDB.CDB02SyojiItem.CHK2[(i + 1)] = 0;
            CDB.CDB02SyojiItem.CHK3[i] = 0;
            CDB.CDB02SyojiItem.CHK3[(i + 1)] = 0;
            CDB.CDB02SyojiItem.CHK4[i] = 0;
            CDB.CDB02SyojiItem.CHK4[(i + 1)] = 0;
            CDB.CDB02SyojiItem.CHK5[i] = 0;
            CDB.CDB02SyojiItem.CHK5[(i + 1)] = 0;
        }

        // 【DB領域外の異常値】のデータを削る
        // 武器2000番台/防具3000番台/素材4000番台/本5000番台/アイテム6000番台

        for (i = 0; i <= y - 1; i++)
        {
            // Only occupied slots are checked, from index 0 through y-1.
            if (CDB.CDB02SyojiItem.ID[i] >= 1)
            {
                short setnumero = CDB.CDB02SyojiItem.ID[i];
                short setid = CDB.CDB02SyojiItem.ItemID[i];
                // chknum ends as -1 when the record is rejected, or as the index that
                // Array.IndexOf found in the matching UDB table. Any value of 0 or more keeps the
                // record.
                short chknum = 0;
                // IDチェック
                if ((setnumero <= 0) || (setnumero >= 41))
                {
                    // The record's ID must lie in 1..40.
                    chknum = -1;
                }
                // アイテムIDチェック
                if ((setid <= 1999) || (setid >= 7000))
                {
                    // ItemID must lie in 2000..6999. Its thousands band then picks which UDB table
                    // to search.
                    chknum = -1;
                }
                // Lookups run only after both range checks pass. The five bands cover 2000..6999
                // exactly, so every passing ItemID gets exactly one lookup. Example: ItemID 4512
                // is searched in UDB08Sozai.ID, while ItemID 7001 is rejected before any search.
                if (chknum >= 0)
                {
                    // データベースの各識別に該当しているか調査
                    if ((setid >= 2000) && (setid <= 2999))
                    {
                        // Array.IndexOf returns -1 when the value is absent, which marks the
                        // record for removal below. Its result is narrowed to short before the
                        // test.
                        chknum = (short)System.Array.IndexOf(UDB.UDB06Buki.ID, (int)setid);
                    }
                    if ((setid >= 3000) && (setid <= 3999))
                    {
                        chknum = (short)System.Array.IndexOf(UDB.UDB07Bougu.ID, (int)setid);
                    }
                    if ((setid >= 4000) && (setid <= 4999))
                    {
                        chknum = (short)System.Array.IndexOf(UDB.UDB08Sozai.ID, (int)setid);
                    }
                    if ((setid >= 5000) && (setid <= 5999))
                    {
                        chknum = (short)System.Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)setid);
                    }
                    if ((setid >= 6000) && (setid <= 6999))
                    {
                        chknum = (short)System.Array.IndexOf(UDB.UDB10Item.ID, (int)setid);
                    }
                }
                // A record out of range or absent from its table is wiped in every column, and the
                // method returns 1 at once. The hole it leaves is compacted only by a later call.
                if (chknum <= -1) //見つからなかった場合
                {
                    if (UDB.DebugSW)
                    {
                        print("所持品DBに不正DATAが存在★……圧縮します…… 冒険者ID:" + CDB.CDB02SyojiItem.ID[i] + " 所持位置Pos:" + CDB.CDB02SyojiItem.Pos[i] + " アイテムID:" + CDB.CDB02SyojiItem.ItemID[i]);
                    }
                    CDB.CDB02SyojiItem.ID[i] = 0;
                    CDB.CDB02SyojiItem.Pos[i] = 0;
                    CDB.CDB02SyojiItem.ItemID[i] = 0;

                    CDB.CDB02SyojiItem.Siki[i] = 0;
                    CDB.CDB02SyojiItem.Soubi[i] = 0;

                    CDB.CDB02SyojiItem.SeiMax[i] = 0;
                    CDB.CDB02SyojiItem.SeiNow[i] = 0;

                    CDB.CDB02SyojiItem.Dageki[i] = 0;
                    CDB.CDB02SyojiItem.Meityu[i] = 0;
                    CDB.CDB02SyojiItem.Bougo[i] = 0;
                    CDB.CDB02SyojiItem.Kaihi[i] = 0;

                    CDB.CDB02SyojiItem.AdPow[i] = 0;
                    CDB.CDB02SyojiItem.AdDex[i] = 0;
                    CDB.CDB02SyojiItem.AdQui[i] = 0;
                    CDB.CDB02SyojiItem.AdDur[i] = 0;
                    CDB.CDB02SyojiItem.AdVit[i] = 0;
                    CDB.CDB02SyojiItem.AdInt[i] = 0;
                    CDB.CDB02SyojiItem.AdMap[i] = 0;
                    CDB.CDB02SyojiItem.AdFai[i] = 0;
                    CDB.CDB02SyojiItem.AdSpp[i] = 0;
                    CDB.CDB02SyojiItem.AdMen[i] = 0;
                    CDB.CDB02SyojiItem.AdLuc[i] = 0;
                    CDB.CDB02SyojiItem.AdMana[i] = 0;
                    CDB.CDB02SyojiItem.AdHono[i] = 0;
                    CDB.CDB02SyojiItem.AdKoor[i] = 0;
                    CDB.CDB02SyojiItem.AdKaze[i] = 0;
                    CDB.CDB02SyojiItem.AdKami[i] = 0;
                    CDB.CDB02SyojiItem.AdDait[i] = 0;
                    CDB.CDB02SyojiItem.AdSeik[i] = 0;
                    CDB.CDB02SyojiItem.AdYami[i] = 0;
                    CDB.CDB02SyojiItem.AdSuim[i] = 0;
                    CDB.CDB02SyojiItem.AdTinm[i] = 0;
                    CDB.CDB02SyojiItem.AdKyof[i] = 0;
                    CDB.CDB02SyojiItem.AdDoku[i] = 0;
                    CDB.CDB02SyojiItem.AdMahi[i] = 0;
                    CDB.CDB02SyojiItem.AdSeki[i] = 0;
                    CDB.CDB02SyojiItem.AdSoku[i] = 0;
                    CDB.CDB02SyojiItem.DwDex[i] = 0;
                    CDB.CDB02SyojiItem.DwQui[i] = 0;

                    CDB.CDB02SyojiItem.UseName[i] = string.Empty;

                    CDB.CDB02SyojiItem.CHK1[i] = 0;
                    CDB.CDB02SyojiItem.CHK2[i] = 0;
                    CDB.CDB02SyojiItem.CHK3[i] = 0;
                    CDB.CDB02SyojiItem.CHK4[i] = 0;
                    CDB.CDB02SyojiItem.CHK5[i] = 0;
                    // Only the first invalid record is removed per call; records after it are
                    // checked on later calls.
                    return 1;
                }
            }
        }

        // Reached only when no duplicate and no invalid record was found, so the table is
        // compacted, sorted and unchanged by this pass.
        return 0;

    }
}
