/*
 * Reorders the parallel arrays of CDB.CDB08ActDisp in place so that rows with a nonzero ActID sit
 * at the front in ascending ActID order, with zeroed rows behind them. A row is one index taken
 * across ActID, Dp01 to Dp40 and CHK1 to CHK6, and every move or swap touches these arrays at the
 * same index so the columns stay aligned. The method first returns early when no ActID is 1 or
 * more. It then packs rows forward by moving the last nonzero row into the first zero row, and
 * finally swaps the first out-of-order neighbouring pair again and again. CHK1 to CHK6 are not
 * carried with a row; they are cleared on each row that is vacated or swapped.
 */
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
    //-------------------------------------------------------------------
    //  CDB08 のエネミー出現配置をソートします
    //  引数  ： なし
    //  戻り値： なし
    //-------------------------------------------------------------------
    public static void CDB08SortSect()
    {
        // sort stays false while the packing loop still has rows to move and becomes true when
        // packing ends; the same flag then keeps the sorting loop running until it is set back to
        // false.
        bool sort;

        // ia and s1 are the source and destination row indices and s2 is the scan index; sv is
        // first the counting index and later the swap temporary; ea is the row count taken from
        // ActID.
        short ia = 0, s1 = 0, s2, sa, sv, ea;

        // divnum is the highest valid index, so every scan and swap below stays within ActID's
        // bounds.
        short divnum;

        //---------------------------------------------------------------
        //  データ数計算

        ea = (short)(CDB.CDB08ActDisp.ActID.Length);

        // sa counts rows whose ActID is 1 or more; in this method it is read only by the early
        // return below.
        sa = 0;

        // The count covers every index including 0, unlike the backward scan in the packing loop.
        for (sv = 0; sv < ea; sv++)
        {
            if (CDB.CDB08ActDisp.ActID[sv] >= 1) { sa++; }
                                             else { }
        }

        // Negative IDs are not counted, so an array holding only zeros and negatives returns here
        // unchanged. An empty ActID array also ends here, because ea is 0.
        if (sa <= 0) { return; }            //  要素が数が 0 なら終了

        //---------------------------------------------------------------
        //  データを前詰めします

        sort = false;

        // For 5 rows divnum is 4. Both phases index Dp01 to Dp40 and CHK1 to CHK6 up to this
        // value, so each of those arrays must be at least as long as ActID.
        divnum = (short)(CDB.CDB08ActDisp.ActID.Length - 1);

        while (sort == false)
        {
            // Each pass rescans from scratch, because the previous move changed both the last
            // filled row and the first empty row.
            s2 = divnum;
            ia = 0;

            // The scan stops above index 0, so row 0 is never picked as a source. If no nonzero
            // row is found, ia stays 0.
            for (; s2 > 0; s2--)
            {
                if (CDB.CDB08ActDisp.ActID[s2] != 0)
                {
                    ia = s2; 
                    break;
                }
                else { }
            }

            // When no zero row exists, s1 keeps divnum, which is never below ia, so a full array
            // ends packing on the first pass.
            s2 = 0;
            s1 = divnum;

            // This forward scan for the first zero includes both index 0 and divnum.
            for (; s2 <= divnum; s2++)
            {
                if (CDB.CDB08ActDisp.ActID[s2] == 0)
                {
                    s1 = s2; 
                    break;
                }
                else { }
            }

            // Packing ends once the first gap lies at or after the last filled row. With ActID
            // [5,0,3,0,7], ia is 4 and s1 is 1, so 7 moves to index 1, giving [5,7,3,0,0]. On the
            // next pass ia is 2 and s1 is 3, so packing ends.
            if (s1 >= ia) { sort = true; }
            if (s1 <  ia)
            {
                // The row at ia is copied into the gap at s1, then zeroed column by column.
                // Because the last filled row jumps forward, packing does not keep the original
                // row order; the sorting phase below orders the rows by ActID afterward.
                CDB.CDB08ActDisp.ActID[s1] = CDB.CDB08ActDisp.ActID[ia]; CDB.CDB08ActDisp.ActID[ia] = 0;
                CDB.CDB08ActDisp.Dp01[s1]  = CDB.CDB08ActDisp.Dp01[ia];  CDB.CDB08ActDisp.Dp01[ia]  = 0;
                CDB.CDB08ActDisp.Dp02[s1]  = CDB.CDB08ActDisp.Dp02[ia];  CDB.CDB08ActDisp.Dp02[ia]  = 0;
                CDB.CDB08ActDisp.Dp03[s1]  = CDB.CDB08ActDisp.Dp03[ia];  CDB.CDB08ActDisp.Dp03[ia]  = 0;
                CDB.CDB08ActDisp.Dp04[s1]  = CDB.CDB08ActDisp.Dp04[ia];  CDB.CDB08ActDisp.Dp04[ia]  = 0;
                CDB.CDB08ActDisp.Dp05[s1]  = CDB.CDB08ActDisp.Dp05[ia];  CDB.CDB08ActDisp.Dp05[ia]  = 0;
                CDB.CDB08ActDisp.Dp06[s1]  = CDB.CDB08ActDisp.Dp06[ia];  CDB.CDB08ActDisp.Dp06[ia]  = 0;
                CDB.CDB08ActDisp.Dp07[s1]  = CDB.CDB08ActDisp.Dp07[ia];  CDB.CDB08ActDisp.Dp07[ia]  = 0;
                CDB.CDB08ActDisp.Dp08[s1]  = CDB.CDB08ActDisp.Dp08[ia];  CDB.CDB08ActDisp.Dp08[ia]  = 0;
                CDB.CDB08ActDisp.Dp09[s1]  = CDB.CDB08ActDisp.Dp09[ia];  CDB.CDB08ActDisp.Dp09[ia]  = 0;
                CDB.CDB08ActDisp.Dp10[s1]  = CDB.CDB08ActDisp.Dp10[ia];  CDB.CDB08ActDisp.Dp10[ia]  = 0;
                CDB.CDB08ActDisp.Dp11[s1]  = CDB.CDB08ActDisp.Dp11[ia];  CDB.CDB08ActDisp.Dp11[ia]  = 0;
                CDB.CDB08ActDisp.Dp12[s1]  = CDB.CDB08ActDisp.Dp12[ia];  CDB.CDB08ActDisp.Dp12[ia]  = 0;
                CDB.CDB08ActDisp.Dp13[s1]  = CDB.CDB08ActDisp.Dp13[ia];  CDB.CDB08ActDisp.Dp13[ia]  = 0;
                CDB.CDB08ActDisp.Dp14[s1]  = CDB.CDB08ActDisp.Dp14[ia];  CDB.CDB08ActDisp.Dp14[ia]  = 0;
                CDB.CDB08ActDisp.Dp15[s1]  = CDB.CDB08ActDisp.Dp15[ia];  CDB.CDB08ActDisp.Dp15[ia]  = 0;
                CDB.CDB08ActDisp.Dp16[s1]  = CDB.CDB08ActDisp.Dp16[ia];  CDB.CDB08ActDisp.Dp16[ia]  = 0;
                CDB.CDB08ActDisp.Dp17[s1]  = CDB.CDB08ActDisp.Dp17[ia];  CDB.CDB08ActDisp.Dp17[ia]  = 0;
                CDB.CDB08ActDisp.Dp18[s1]  = CDB.CDB08ActDisp.Dp18[ia];  CDB.CDB08ActDisp.Dp18[ia]  = 0;
                CDB.CDB08ActDisp.Dp19[s1]  = CDB.CDB08ActDisp.Dp19[ia];  CDB.CDB08ActDisp.Dp19[ia]  = 0;
                CDB.CDB08ActDisp.Dp20[s1]  = CDB.CDB08ActDisp.Dp20[ia];  CDB.CDB08ActDisp.Dp20[ia]  = 0;
                CDB.CDB08ActDisp.Dp21[s1]  = CDB.CDB08ActDisp.Dp21[ia];  CDB.CDB08ActDisp.Dp21[ia]  = 0;
                CDB.CDB08ActDisp.Dp22[s1]  = CDB.CDB08ActDisp.Dp22[ia];  CDB.CDB08ActDisp.Dp22[ia]  = 0;
                CDB.CDB08ActDisp.Dp23[s1]  = CDB.CDB08ActDisp.Dp23[ia];  CDB.CDB08ActDisp.Dp23[ia]  = 0;
                CDB.CDB08ActDisp.Dp24[s1]  = CDB.CDB08ActDisp.Dp24[ia];  CDB.CDB08ActDisp.Dp24[ia]  = 0;
                CDB.CDB08ActDisp.Dp25[s1]  = CDB.CDB08ActDisp.Dp25[ia];  CDB.CDB08ActDisp.Dp25[ia]  = 0;
                CDB.CDB08ActDisp.Dp26[s1]  = CDB.CDB08ActDisp.Dp26[ia];  CDB.CDB08ActDisp.Dp26[ia]  = 0;
                CDB.CDB08ActDisp.Dp27[s1]  = CDB.CDB08ActDisp.Dp27[ia];  CDB.CDB08ActDisp.Dp27[ia]  = 0;
                CDB.CDB08ActDisp.Dp28[s1]  = CDB.CDB08ActDisp.Dp28[ia];  CDB.CDB08ActDisp.Dp28[ia]  = 0;
                CDB.CDB08ActDisp.Dp29[s1]  = CDB.CDB08ActDisp.Dp29[ia];  CDB.CDB08ActDisp.Dp29[ia]  = 0;
                CDB.CDB08ActDisp.Dp30[s1]  = CDB.CDB08ActDisp.Dp30[ia];  CDB.CDB08ActDisp.Dp30[ia]  = 0;
                CDB.CDB08ActDisp.Dp31[s1]  = CDB.CDB08ActDisp.Dp31[ia];  CDB.CDB08ActDisp.Dp31[ia]  = 0;
                CDB.CDB08ActDisp.Dp32[s1]  = CDB.CDB08ActDisp.Dp32[ia];  CDB.CDB08ActDisp.Dp32[ia]  = 0;
                CDB.CDB08ActDisp.Dp33[s1]  = CDB.CDB08ActDisp.Dp33[ia];  CDB.CDB08ActDisp.Dp33[ia]  = 0;
                CDB.CDB08ActDisp.Dp34[s1]  = CDB.CDB08ActDisp.Dp34[ia];  CDB.CDB08ActDisp.Dp34[ia]  = 0;
                CDB.CDB08ActDisp.Dp35[s1]  = CDB.CDB08ActDisp.Dp35[ia];  CDB.CDB08ActDisp.Dp35[ia]  = 0;
                CDB.CDB08ActDisp.Dp36[s1]  = CDB.CDB08ActDisp.Dp36[ia];  CDB.CDB08ActDisp.Dp36[ia]  = 0;
                CDB.CDB08ActDisp.Dp37[s1]  = CDB.CDB08ActDisp.Dp37[ia];  CDB.CDB08ActDisp.Dp37[ia]  = 0;
                CDB.CDB08ActDisp.Dp38[s1]  = CDB.CDB08ActDisp.Dp38[ia];  CDB.CDB08ActDisp.Dp38[ia]  = 0;
                CDB.CDB08ActDisp.Dp39[s1]  = CDB.CDB08ActDisp.Dp39[ia];  CDB.CDB08ActDisp.Dp39[ia]  = 0;
                CDB.CDB08ActDisp.Dp40[s1]  = CDB.CDB08ActDisp.Dp40[ia];  CDB.CDB08ActDisp.Dp40[ia]  = 0;

                // Only the vacated row's CHK1 to CHK6 are zeroed here; the CHK values already at
                // s1 are left as they were.
                CDB.CDB08ActDisp.CHK1[ia] = 0; CDB.CDB08ActDisp.CHK2[ia] = 0;
                CDB.CDB08ActDisp.CHK3[ia] = 0; CDB.CDB08ActDisp.CHK4[ia] = 0; 
                CDB.CDB08ActDisp.CHK5[ia] = 0; CDB.CDB08ActDisp.CHK6[ia] = 0;
            }
            else { }
        }

        //---------------------------------------------------------------
        //  データをソートします

        while (sort)
        {
            // Each pass restarts at index 0 and swaps only the first descending neighbour pair. It
            // works like a bubble sort that rescans after every swap. Because equal ActIDs are
            // never swapped, rows with the same ID keep their relative order.
            ia = 0;

            // The search stops at divnum - 1 because each step compares ia with ia + 1.
            for (; ia <= (divnum - 1); ia++)
            {
                if (CDB.CDB08ActDisp.ActID[ia] > CDB.CDB08ActDisp.ActID[ia + 1]) { break; }
                                                                             else { }
            }

            // Reaching divnum means no pair descends, so ActID is already ascending across the
            // whole array, which happens for example when no zeros remain.
            if (ia >= divnum) { sort = false; break; }
            // A zero on the left of a descending pair can occur only when the right-hand ID is
            // negative; the pass ends instead of moving it.
            if (CDB.CDB08ActDisp.ActID[ia] == 0) { sort = false; break; }    
            // After packing, a descending pair with zero on the right marks the end of the filled
            // rows, since any positive ID exceeds the trailing zeros, and stopping here keeps
            // those zeros at the back. Continuing the trace, [5,7,3,0,0] swaps 7 and 3, then 5 and
            // 3, to give [3,5,7,0,0]. The next pass finds 7 above 0 at index 2 and stops.
            if (CDB.CDB08ActDisp.ActID[ia + 1] == 0) { sort = false; break; }

            // sv, declared short, is the swap temporary for ActID and each Dp column, so rows ia
            // and ia + 1 are exchanged across all 41 of these arrays.
            sv = CDB.CDB08ActDisp.ActID[ia]; CDB.CDB08ActDisp.ActID[ia] = CDB.CDB08ActDisp.ActID[ia + 1]; CDB.CDB08ActDisp.ActID[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp01[ia]; CDB.CDB08ActDisp.Dp01[ia]  = CDB.CDB08ActDisp.Dp01[ia + 1];  CDB.CDB08ActDisp.Dp01[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp02[ia]; CDB.CDB08ActDisp.Dp02[ia]  = CDB.CDB08ActDisp.Dp02[ia + 1];  CDB.CDB08ActDisp.Dp02[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp03[ia]; CDB.CDB08ActDisp.Dp03[ia]  = CDB.CDB08ActDisp.Dp03[ia + 1];  CDB.CDB08ActDisp.Dp03[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp04[ia]; CDB.CDB08ActDisp.Dp04[ia]  = CDB.CDB08ActDisp.Dp04[ia + 1];  CDB.CDB08ActDisp.Dp04[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp05[ia]; CDB.CDB08ActDisp.Dp05[ia]  = CDB.CDB08ActDisp.Dp05[ia + 1];  CDB.CDB08ActDisp.Dp05[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp06[ia]; CDB.CDB08ActDisp.Dp06[ia]  = CDB.CDB08ActDisp.Dp06[ia + 1];  CDB.CDB08ActDisp.Dp06[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp07[ia]; CDB.CDB08ActDisp.Dp07[ia]  = CDB.CDB08ActDisp.Dp07[ia + 1];  CDB.CDB08ActDisp.Dp07[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp08[ia]; CDB.CDB08ActDisp.Dp08[ia]  = CDB.CDB08ActDisp.Dp08[ia + 1];  CDB.CDB08ActDisp.Dp08[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp09[ia]; CDB.CDB08ActDisp.Dp09[ia]  = CDB.CDB08ActDisp.Dp09[ia + 1];  CDB.CDB08ActDisp.Dp09[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp10[ia]; CDB.CDB08ActDisp.Dp10[ia]  = CDB.CDB08ActDisp.Dp10[ia + 1];  CDB.CDB08ActDisp.Dp10[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp11[ia]; CDB.CDB08ActDisp.Dp11[ia]  = CDB.CDB08ActDisp.Dp11[ia + 1];  CDB.CDB08ActDisp.Dp11[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp12[ia]; CDB.CDB08ActDisp.Dp12[ia]  = CDB.CDB08ActDisp.Dp12[ia + 1];  CDB.CDB08ActDisp.Dp12[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp13[ia]; CDB.CDB08ActDisp.Dp13[ia]  = CDB.CDB08ActDisp.Dp13[ia + 1];  CDB.CDB08ActDisp.Dp13[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp14[ia]; CDB.CDB08ActDisp.Dp14[ia]  = CDB.CDB08ActDisp.Dp14[ia + 1];  CDB.CDB08ActDisp.Dp14[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp15[ia]; CDB.CDB08ActDisp.Dp15[ia]  = CDB.CDB08ActDisp.Dp15[ia + 1];  CDB.CDB08ActDisp.Dp15[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp16[ia]; CDB.CDB08ActDisp.Dp16[ia]  = CDB.CDB08ActDisp.Dp16[ia + 1];  CDB.CDB08ActDisp.Dp16[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp17[ia]; CDB.CDB08ActDisp.Dp17[ia]  = CDB.CDB08ActDisp.Dp17[ia + 1];  CDB.CDB08ActDisp.Dp17[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp18[ia]; CDB.CDB08ActDisp.Dp18[ia]  = CDB.CDB08ActDisp.Dp18[ia + 1];  CDB.CDB08ActDisp.Dp18[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp19[ia]; CDB.CDB08ActDisp.Dp19[ia]  = CDB.CDB08ActDisp.Dp19[ia + 1];  CDB.CDB08ActDisp.Dp19[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp20[ia]; CDB.CDB08ActDisp.Dp20[ia]  = CDB.CDB08ActDisp.Dp20[ia + 1];  CDB.CDB08ActDisp.Dp20[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp21[ia]; CDB.CDB08ActDisp.Dp21[ia]  = CDB.CDB08ActDisp.Dp21[ia + 1];  CDB.CDB08ActDisp.Dp21[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp22[ia]; CDB.CDB08ActDisp.Dp22[ia]  = CDB.CDB08ActDisp.Dp22[ia + 1];  CDB.CDB08ActDisp.Dp22[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp23[ia]; CDB.CDB08ActDisp.Dp23[ia]  = CDB.CDB08ActDisp.Dp23[ia + 1];  CDB.CDB08ActDisp.Dp23[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp24[ia]; CDB.CDB08ActDisp.Dp24[ia]  = CDB.CDB08ActDisp.Dp24[ia + 1];  CDB.CDB08ActDisp.Dp24[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp25[ia]; CDB.CDB08ActDisp.Dp25[ia]  = CDB.CDB08ActDisp.Dp25[ia + 1];  CDB.CDB08ActDisp.Dp25[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp26[ia]; CDB.CDB08ActDisp.Dp26[ia]  = CDB.CDB08ActDisp.Dp26[ia + 1];  CDB.CDB08ActDisp.Dp26[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp27[ia]; CDB.CDB08ActDisp.Dp27[ia]  = CDB.CDB08ActDisp.Dp27[ia + 1];  CDB.CDB08ActDisp.Dp27[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp28[ia]; CDB.CDB08ActDisp.Dp28[ia]  = CDB.CDB08ActDisp.Dp28[ia + 1];  CDB.CDB08ActDisp.Dp28[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp29[ia]; CDB.CDB08ActDisp.Dp29[ia]  = CDB.CDB08ActDisp.Dp29[ia + 1];  CDB.CDB08ActDisp.Dp29[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp30[ia]; CDB.CDB08ActDisp.Dp30[ia]  = CDB.CDB08ActDisp.Dp30[ia + 1];  CDB.CDB08ActDisp.Dp30[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp31[ia]; CDB.CDB08ActDisp.Dp31[ia]  = CDB.CDB08ActDisp.Dp31[ia + 1];  CDB.CDB08ActDisp.Dp31[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp32[ia]; CDB.CDB08ActDisp.Dp32[ia]  = CDB.CDB08ActDisp.Dp32[ia + 1];  CDB.CDB08ActDisp.Dp32[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp33[ia]; CDB.CDB08ActDisp.Dp33[ia]  = CDB.CDB08ActDisp.Dp33[ia + 1];  CDB.CDB08ActDisp.Dp33[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp34[ia]; CDB.CDB08ActDisp.Dp34[ia]  = CDB.CDB08ActDisp.Dp34[ia + 1];  CDB.CDB08ActDisp.Dp34[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp35[ia]; CDB.CDB08ActDisp.Dp35[ia]  = CDB.CDB08ActDisp.Dp35[ia + 1];  CDB.CDB08ActDisp.Dp35[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp36[ia]; CDB.CDB08ActDisp.Dp36[ia]  = CDB.CDB08ActDisp.Dp36[ia + 1];  CDB.CDB08ActDisp.Dp36[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp37[ia]; CDB.CDB08ActDisp.Dp37[ia]  = CDB.CDB08ActDisp.Dp37[ia + 1];  CDB.CDB08ActDisp.Dp37[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp38[ia]; CDB.CDB08ActDisp.Dp38[ia]  = CDB.CDB08ActDisp.Dp38[ia + 1];  CDB.CDB08ActDisp.Dp38[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp39[ia]; CDB.CDB08ActDisp.Dp39[ia]  = CDB.CDB08ActDisp.Dp39[ia + 1];  CDB.CDB08ActDisp.Dp39[ia + 1] = sv;
            sv = CDB.CDB08ActDisp.Dp40[ia]; CDB.CDB08ActDisp.Dp40[ia]  = CDB.CDB08ActDisp.Dp40[ia + 1];  CDB.CDB08ActDisp.Dp40[ia + 1] = sv;
            // CHK1 to CHK6 are not exchanged with their rows but zeroed on both rows of the
            // swapped pair.
            CDB.CDB08ActDisp.CHK1[ia] = 0;  CDB.CDB08ActDisp.CHK1[ia + 1] = 0;
            CDB.CDB08ActDisp.CHK2[ia] = 0;  CDB.CDB08ActDisp.CHK2[ia + 1] = 0;
            CDB.CDB08ActDisp.CHK3[ia] = 0;  CDB.CDB08ActDisp.CHK3[ia + 1] = 0;
            CDB.CDB08ActDisp.CHK4[ia] = 0;  CDB.CDB08ActDisp.CHK4[ia + 1] = 0;
            CDB.CDB08ActDisp.CHK5[ia] = 0;  CDB.CDB08ActDisp.CHK5[ia + 1] = 0;
            CDB.CDB08ActDisp.CHK6[ia] = 0;  CDB.CDB08ActDisp.CHK6[ia + 1] = 0;
        }
    }
}
