/*
 * Reorders the skill table held in the CDB.CDB04Skill parallel arrays, where one row index spans
 * SKID, PC01 through PC40 and CHK1 through CHK6, so a row only stays intact if every array is
 * moved together. It first packs rows with a nonzero SKID toward the front by moving the last
 * occupied row into the first empty slot. It then sorts that packed prefix ascending by SKID with
 * adjacent swaps, and finally looks for two neighbouring rows with the same nonzero SKID. On the
 * first such pair it hands both indices to CDB04MergeSect and returns 1; otherwise it returns 0,
 * including when no SKID is 1 or more.
 */
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
    /// <summary>
    /// Assumes every PCxx and CHKx array is at least as long as SKID, because indices up to
    /// SKID.Length - 1 are read and written on all of them.
    /// </summary>
    public static short CDB04SortSect()
    {
        // ソートするかしないかのフラグ
        var flgS = false;

        // ソート対象数
        var maxCnt = (short)(CDB.CDB04Skill.SKID.Length - 1);

        // 仮NO
        var j = (short)0;

        // 0へと入替する位置保管変数
        var setZeroPosition = (short)0;

        // ターゲットとなる配列位置
        var targetPosition = (short)0;

        // 一時保管用
        short tmpValue;

        // tmpsum is the row count while maxCnt above is the last valid index, so an empty SKID
        // gives maxCnt = -1 and tmpsum = 0, the count below stays 0 and the method returns before
        // any indexing.
        var tmpsum = (short)CDB.CDB04Skill.SKID.Length;
        var skillCnt = (short)0;
        for (var i = (short)0; i < tmpsum; i++)
        {
            // Only IDs of 1 or more are counted here, while the packing phase below treats any
            // nonzero value, negatives included, as an occupied row; a table holding only zeros
            // and negative IDs therefore returns 0 untouched.
            if (CDB.CDB04Skill.SKID[i] >= 1)
            {
                skillCnt++;
            }
        }

        // 質問：とりあえずコレいるよね？
        // 回答：いるわよ?
        if (skillCnt <= 0)
            // ソートの必要無し(いまからありなったりしない？)
            return 0;

        // Sort操作Start
        while (!flgS)
        {
            // 入れ替え最大値を求める為にループで走査
            targetPosition = 0;
            // Scans from the last index down to 1 for the last occupied row; index 0 is never
            // picked, and targetPosition stays 0 when nothing past index 0 is occupied, which ends
            // the packing phase.
            j = maxCnt;
            for (; j > 0; j--)
                // 最終値をみる
                if (CDB.CDB04Skill.SKID[j] != 0)
                {
                    // 入れ替え対象の取得
                    targetPosition = j;
                    break;
                }

            j = 0;
            // If no empty slot exists, setZeroPosition keeps maxCnt, which is never below
            // targetPosition, so a full table ends packing on the first pass.
            setZeroPosition = maxCnt;

            // 先頭から0を求める為にループで走査
            for (; j <= maxCnt; j++)
                // 一番はじめの0を探しだす
                if (CDB.CDB04Skill.SKID[j] == 0)
                {
                    // 入れ替え先として設定
                    setZeroPosition = j;
                    // Pairing the first empty slot from the front with the last occupied row from
                    // the back shrinks the gap on every move; once the first zero lies after the
                    // last nonzero row, all occupied rows form one contiguous prefix.
                    break;
                }

            // 0(偽値)と等しいかはみ出した場合
            if (setZeroPosition >= targetPosition)
                // ソートの必要無し
                flgS = true;

            // 入れ替え処理
            if (setZeroPosition < targetPosition)
            {
                // Moves the whole row from targetPosition into the empty slot and zeroes the
                // source, for SKID and each of PC01 to PC40; any array left out here would keep
                // its value at the old index. Example: SKID [5,0,3,0,7] gives target 4 and slot 1,
                // producing [5,7,3,0,0]; the next pass finds target 2 and slot 3, and since 3 >= 2
                // packing stops.
                CDB.CDB04Skill.SKID[setZeroPosition] = CDB.CDB04Skill.SKID[targetPosition];
                CDB.CDB04Skill.SKID[targetPosition] = 0;
                CDB.CDB04Skill.PC01[setZeroPosition] = CDB.CDB04Skill.PC01[targetPosition];
                CDB.CDB04Skill.PC01[targetPosition] = 0;
                CDB.CDB04Skill.PC02[setZeroPosition] = CDB.CDB04Skill.PC02[targetPosition];
                CDB.CDB04Skill.PC02[targetPosition] = 0;
                CDB.CDB04Skill.PC03[setZeroPosition] = CDB.CDB04Skill.PC03[targetPosition];
                CDB.CDB04Skill.PC03[targetPosition] = 0;
                CDB.CDB04Skill.PC04[setZeroPosition] = CDB.CDB04Skill.PC04[targetPosition];
                CDB.CDB04Skill.PC04[targetPosition] = 0;
                CDB.CDB04Skill.PC05[setZeroPosition] = CDB.CDB04Skill.PC05[targetPosition];
                CDB.CDB04Skill.PC05[targetPosition] = 0;
                CDB.CDB04Skill.PC06[setZeroPosition] = CDB.CDB04Skill.PC06[targetPosition];
                CDB.CDB04Skill.PC06[targetPosition] = 0;
                CDB.CDB04Skill.PC07[setZeroPosition] = CDB.CDB04Skill.PC07[targetPosition];
                CDB.CDB04Skill.PC07[targetPosition] = 0;
                CDB.CDB04Skill.PC08[setZeroPosition] = CDB.CDB04Skill.PC08[targetPosition];
                CDB.CDB04Skill.PC08[targetPosition] = 0;
                CDB.CDB04Skill.PC09[setZeroPosition] = CDB.CDB04Skill.PC09[targetPosition];
                CDB.CDB04Skill.PC09[targetPosition] = 0;
                CDB.CDB04Skill.PC10[setZeroPosition] = CDB.CDB04Skill.PC10[targetPosition];
                CDB.CDB04Skill.PC10[targetPosition] = 0;
                CDB.CDB04Skill.PC11[setZeroPosition] = CDB.CDB04Skill.PC11[targetPosition];
                CDB.CDB04Skill.PC11[targetPosition] = 0;
                CDB.CDB04Skill.PC12[setZeroPosition] = CDB.CDB04Skill.PC12[targetPosition];
                CDB.CDB04Skill.PC12[targetPosition] = 0;
                CDB.CDB04Skill.PC13[setZeroPosition] = CDB.CDB04Skill.PC13[targetPosition];
                CDB.CDB04Skill.PC13[targetPosition] = 0;
                CDB.CDB04Skill.PC14[setZeroPosition] = CDB.CDB04Skill.PC14[targetPosition];
                CDB.CDB04Skill.PC14[targetPosition] = 0;
                CDB.CDB04Skill.PC15[setZeroPosition] = CDB.CDB04Skill.PC15[targetPosition];
                CDB.CDB04Skill.PC15[targetPosition] = 0;
                CDB.CDB04Skill.PC16[setZeroPosition] = CDB.CDB04Skill.PC16[targetPosition];
                CDB.CDB04Skill.PC16[targetPosition] = 0;
                CDB.CDB04Skill.PC17[setZeroPosition] = CDB.CDB04Skill.PC17[targetPosition];
                CDB.CDB04Skill.PC17[targetPosition] = 0;
                CDB.CDB04Skill.PC18[setZeroPosition] = CDB.CDB04Skill.PC18[targetPosition];
                CDB.CDB04Skill.PC18[targetPosition] = 0;
                CDB.CDB04Skill.PC19[setZeroPosition] = CDB.CDB04Skill.PC19[targetPosition];
                CDB.CDB04Skill.PC19[targetPosition] = 0;
                CDB.CDB04Skill.PC20[setZeroPosition] = CDB.CDB04Skill.PC20[targetPosition];
                CDB.CDB04Skill.PC20[targetPosition] = 0;
                CDB.CDB04Skill.PC21[setZeroPosition] = CDB.CDB04Skill.PC21[targetPosition];
                CDB.CDB04Skill.PC21[targetPosition] = 0;
                CDB.CDB04Skill.PC22[setZeroPosition] = CDB.CDB04Skill.PC22[targetPosition];
                CDB.CDB04Skill.PC22[targetPosition] = 0;
                CDB.CDB04Skill.PC23[setZeroPosition] = CDB.CDB04Skill.PC23[targetPosition];
                CDB.CDB04Skill.PC23[targetPosition] = 0;
                CDB.CDB04Skill.PC24[setZeroPosition] = CDB.CDB04Skill.PC24[targetPosition];
                CDB.CDB04Skill.PC24[targetPosition] = 0;
                CDB.CDB04Skill.PC25[setZeroPosition] = CDB.CDB04Skill.PC25[targetPosition];
                CDB.CDB04Skill.PC25[targetPosition] = 0;
                CDB.CDB04Skill.PC26[setZeroPosition] = CDB.CDB04Skill.PC26[targetPosition];
                CDB.CDB04Skill.PC26[targetPosition] = 0;
                CDB.CDB04Skill.PC27[setZeroPosition] = CDB.CDB04Skill.PC27[targetPosition];
                CDB.CDB04Skill.PC27[targetPosition] = 0;
                CDB.CDB04Skill.PC28[setZeroPosition] = CDB.CDB04Skill.PC28[targetPosition];
                CDB.CDB04Skill.PC28[targetPosition] = 0;
                CDB.CDB04Skill.PC29[setZeroPosition] = CDB.CDB04Skill.PC29[targetPosition];
                CDB.CDB04Skill.PC29[targetPosition] = 0;
                CDB.CDB04Skill.PC30[setZeroPosition] = CDB.CDB04Skill.PC30[targetPosition];
                CDB.CDB04Skill.PC30[targetPosition] = 0;
                CDB.CDB04Skill.PC31[setZeroPosition] = CDB.CDB04Skill.PC31[targetPosition];
                CDB.CDB04Skill.PC31[targetPosition] = 0;
                CDB.CDB04Skill.PC32[setZeroPosition] = CDB.CDB04Skill.PC32[targetPosition];
                CDB.CDB04Skill.PC32[targetPosition] = 0;
                CDB.CDB04Skill.PC33[setZeroPosition] = CDB.CDB04Skill.PC33[targetPosition];
                CDB.CDB04Skill.PC33[targetPosition] = 0;
                CDB.CDB04Skill.PC34[setZeroPosition] = CDB.CDB04Skill.PC34[targetPosition];
                CDB.CDB04Skill.PC34[targetPosition] = 0;
                CDB.CDB04Skill.PC35[setZeroPosition] = CDB.CDB04Skill.PC35[targetPosition];
                CDB.CDB04Skill.PC35[targetPosition] = 0;
                CDB.CDB04Skill.PC36[setZeroPosition] = CDB.CDB04Skill.PC36[targetPosition];
                CDB.CDB04Skill.PC36[targetPosition] = 0;
                CDB.CDB04Skill.PC37[setZeroPosition] = CDB.CDB04Skill.PC37[targetPosition];
                CDB.CDB04Skill.PC37[targetPosition] = 0;
                CDB.CDB04Skill.PC38[setZeroPosition] = CDB.CDB04Skill.PC38[targetPosition];
                CDB.CDB04Skill.PC38[targetPosition] = 0;
                CDB.CDB04Skill.PC39[setZeroPosition] = CDB.CDB04Skill.PC39[targetPosition];
                CDB.CDB04Skill.PC39[targetPosition] = 0;
                CDB.CDB04Skill.PC40[setZeroPosition] = CDB.CDB04Skill.PC40[targetPosition];
                CDB.CDB04Skill.PC40[targetPosition] = 0;
                // CHK1 to CHK6 are only cleared at the vacated index; their values are not copied
                // to setZeroPosition, so the moved row keeps whatever CHK values that slot already
                // held.
                CDB.CDB04Skill.CHK1[targetPosition] = 0;
                CDB.CDB04Skill.CHK2[targetPosition] = 0;
                CDB.CDB04Skill.CHK3[targetPosition] = 0;
                CDB.CDB04Skill.CHK4[targetPosition] = 0;
                CDB.CDB04Skill.CHK5[targetPosition] = 0;
                CDB.CDB04Skill.CHK6[targetPosition] = 0;
            }
        } // flgS 終わり

        // flgS is true on entry because the packing loop only exits by setting it; this loop in
        // turn only exits through the breaks below, each of which resets flgS to false.
        while (flgS)
        {
            // 一番始めの逆転個所がきました
            j = 0;
            // Each pass rescans from index 0 for the first adjacent pair in descending order and
            // performs a single swap, so the occupied prefix becomes ascending one swap at a time.
            for (; j <= maxCnt - 1; j++)
            {
                // 前方の方が大きい場所に始めの逆転個所がある
                if (CDB.CDB04Skill.SKID[j] > CDB.CDB04Skill.SKID[j + 1]) break;
            }

            // はみ出した場合
            if (j >= maxCnt)
            {
                // No descending pair anywhere, so the whole array is already ascending.
                flgS = false;
                break;
            }

            // 0と等しいかはみ出した場合
            if (CDB.CDB04Skill.SKID[j] == 0)
            {
                flgS = false;
                break;
            }

            // With packed data, a descending pair whose right side is zero is the last occupied
            // row followed by the first empty one, meaning everything before it is sorted; for
            // example [3,5,7,0,0] stops at j = 2 because 7 > 0.
            if (CDB.CDB04Skill.SKID[j + 1] == 0)
            {
                flgS = false;
                break;
            }

            // 相互の値交換処理
            tmpValue = CDB.CDB04Skill.SKID[j];
            // Swap example from packed [5,7,3,0,0]: the first descending pair is j = 1 (7 > 3),
            // giving [5,3,7,0,0]; next is j = 0 (5 > 3), giving [3,5,7,0,0]; then the zero check
            // above stops at j = 2. Each PCxx array is swapped alongside SKID so the row stays
            // whole.
            CDB.CDB04Skill.SKID[j] = CDB.CDB04Skill.SKID[j + 1];
            CDB.CDB04Skill.SKID[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC01[j];
            CDB.CDB04Skill.PC01[j] = CDB.CDB04Skill.PC01[j + 1];
            CDB.CDB04Skill.PC01[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC02[j];
            CDB.CDB04Skill.PC02[j] = CDB.CDB04Skill.PC02[j + 1];
            CDB.CDB04Skill.PC02[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC03[j];
            CDB.CDB04Skill.PC03[j] = CDB.CDB04Skill.PC03[j + 1];
            CDB.CDB04Skill.PC03[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC04[j];
            CDB.CDB04Skill.PC04[j] = CDB.CDB04Skill.PC04[j + 1];
            CDB.CDB04Skill.PC04[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC05[j];
            CDB.CDB04Skill.PC05[j] = CDB.CDB04Skill.PC05[j + 1];
            CDB.CDB04Skill.PC05[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC06[j];
            CDB.CDB04Skill.PC06[j] = CDB.CDB04Skill.PC06[j + 1];
            CDB.CDB04Skill.PC06[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC07[j];
            CDB.CDB04Skill.PC07[j] = CDB.CDB04Skill.PC07[j + 1];
            CDB.CDB04Skill.PC07[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC08[j];
            CDB.CDB04Skill.PC08[j] = CDB.CDB04Skill.PC08[j + 1];
            CDB.CDB04Skill.PC08[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC09[j];
            CDB.CDB04Skill.PC09[j] = CDB.CDB04Skill.PC09[j + 1];
            CDB.CDB04Skill.PC09[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC10[j];
            CDB.CDB04Skill.PC10[j] = CDB.CDB04Skill.PC10[j + 1];
            CDB.CDB04Skill.PC10[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC11[j];
            CDB.CDB04Skill.PC11[j] = CDB.CDB04Skill.PC11[j + 1];
            CDB.CDB04Skill.PC11[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC12[j];
            CDB.CDB04Skill.PC12[j] = CDB.CDB04Skill.PC12[j + 1];
            CDB.CDB04Skill.PC12[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC13[j];
            CDB.CDB04Skill.PC13[j] = CDB.CDB04Skill.PC13[j + 1];
            CDB.CDB04Skill.PC13[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC14[j];
            CDB.CDB04Skill.PC14[j] = CDB.CDB04Skill.PC14[j + 1];
            CDB.CDB04Skill.PC14[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC15[j];
            CDB.CDB04Skill.PC15[j] = CDB.CDB04Skill.PC15[j + 1];
            CDB.CDB04Skill.PC15[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC16[j];
            CDB.CDB04Skill.PC16[j] = CDB.CDB04Skill.PC16[j + 1];
            CDB.CDB04Skill.PC16[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC17[j];
            CDB.CDB04Skill.PC17[j] = CDB.CDB04Skill.PC17[j + 1];
            CDB.CDB04Skill.PC17[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC18[j];
            CDB.CDB04Skill.PC18[j] = CDB.CDB04Skill.PC18[j + 1];
            CDB.CDB04Skill.PC18[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC19[j];
            CDB.CDB04Skill.PC19[j] = CDB.CDB04Skill.PC19[j + 1];
            CDB.CDB04Skill.PC19[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC20[j];
            CDB.CDB04Skill.PC20[j] = CDB.CDB04Skill.PC20[j + 1];
            CDB.CDB04Skill.PC20[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC21[j];
            CDB.CDB04Skill.PC21[j] = CDB.CDB04Skill.PC21[j + 1];
            CDB.CDB04Skill.PC21[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC22[j];
            CDB.CDB04Skill.PC22[j] = CDB.CDB04Skill.PC22[j + 1];
            CDB.CDB04Skill.PC22[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC23[j];
            CDB.CDB04Skill.PC23[j] = CDB.CDB04Skill.PC23[j + 1];
            CDB.CDB04Skill.PC23[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC24[j];
            CDB.CDB04Skill.PC24[j] = CDB.CDB04Skill.PC24[j + 1];
            CDB.CDB04Skill.PC24[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC25[j];
            CDB.CDB04Skill.PC25[j] = CDB.CDB04Skill.PC25[j + 1];
            CDB.CDB04Skill.PC25[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC26[j];
            CDB.CDB04Skill.PC26[j] = CDB.CDB04Skill.PC26[j + 1];
            CDB.CDB04Skill.PC26[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC27[j];
            CDB.CDB04Skill.PC27[j] = CDB.CDB04Skill.PC27[j + 1];
            CDB.CDB04Skill.PC27[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC28[j];
            CDB.CDB04Skill.PC28[j] = CDB.CDB04Skill.PC28[j + 1];
            CDB.CDB04Skill.PC28[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC29[j];
            CDB.CDB04Skill.PC29[j] = CDB.CDB04Skill.PC29[j + 1];
            CDB.CDB04Skill.PC29[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC30[j];
            CDB.CDB04Skill.PC30[j] = CDB.CDB04Skill.PC30[j + 1];
            CDB.CDB04Skill.PC30[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC31[j];
            CDB.CDB04Skill.PC31[j] = CDB.CDB04Skill.PC31[j + 1];
            CDB.CDB04Skill.PC31[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC32[j];
            CDB.CDB04Skill.PC32[j] = CDB.CDB04Skill.PC32[j + 1];
            CDB.CDB04Skill.PC32[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC33[j];
            CDB.CDB04Skill.PC33[j] = CDB.CDB04Skill.PC33[j + 1];
            CDB.CDB04Skill.PC33[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC34[j];
            CDB.CDB04Skill.PC34[j] = CDB.CDB04Skill.PC34[j + 1];
            CDB.CDB04Skill.PC34[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC35[j];
            CDB.CDB04Skill.PC35[j] = CDB.CDB04Skill.PC35[j + 1];
            CDB.CDB04Skill.PC35[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC36[j];
            CDB.CDB04Skill.PC36[j] = CDB.CDB04Skill.PC36[j + 1];
            CDB.CDB04Skill.PC36[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC37[j];
            CDB.CDB04Skill.PC37[j] = CDB.CDB04Skill.PC37[j + 1];
            CDB.CDB04Skill.PC37[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC38[j];
            CDB.CDB04Skill.PC38[j] = CDB.CDB04Skill.PC38[j + 1];
            CDB.CDB04Skill.PC38[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC39[j];
            CDB.CDB04Skill.PC39[j] = CDB.CDB04Skill.PC39[j + 1];
            CDB.CDB04Skill.PC39[j + 1] = tmpValue;
            tmpValue = CDB.CDB04Skill.PC40[j];
            CDB.CDB04Skill.PC40[j] = CDB.CDB04Skill.PC40[j + 1];
            CDB.CDB04Skill.PC40[j + 1] = tmpValue;
            // Unlike the PC fields, CHK1 to CHK6 are not swapped: both rows involved get all six
            // values reset to 0.
            CDB.CDB04Skill.CHK1[j] = 0;
            CDB.CDB04Skill.CHK1[j + 1] = 0;
            CDB.CDB04Skill.CHK2[j] = 0;
            CDB.CDB04Skill.CHK2[j + 1] = 0;
            CDB.CDB04Skill.CHK3[j] = 0;
            CDB.CDB04Skill.CHK3[j + 1] = 0;
            CDB.CDB04Skill.CHK4[j] = 0;
            CDB.CDB04Skill.CHK4[j + 1] = 0;
            CDB.CDB04Skill.CHK5[j] = 0;
            CDB.CDB04Skill.CHK5[j + 1] = 0;
            CDB.CDB04Skill.CHK6[j] = 0;
            CDB.CDB04Skill.CHK6[j + 1] = 0;
        }

        // ソートキー重複例外処理
        for (j = 0; j <= maxCnt - 1; j++)
            if (CDB.CDB04Skill.SKID[j] == CDB.CDB04Skill.SKID[j + 1])
            {
                // Adjacent zeros are the empty tail left by packing, not duplicate skills, so they
                // are passed over.
                if (CDB.CDB04Skill.SKID[j] == 0)
                    continue;

                // 重なったIDのDATA圧縮
                if (UDB.DebugSW)
                    print("スキルDBに重複DATAが存在★……圧縮します…… スキルID:" + CDB.CDB04Skill.SKID[j]);

                // 圧縮する
                var _jk1 = j;
                // Because the array is now sorted, equal IDs sit next to each other, so checking
                // neighbours finds duplicates; only the first pair from the front is passed on, as
                // j and j + 1 in that order.
                var _jk2 = (short) (j + 1);

                // DATAマージ
                CDB04MergeSect(_jk1, _jk2);
                // Returning right after the first merge means later duplicate pairs are not
                // examined in this call; a result of 1 tells the caller that a merge took place.
                return 1;
            }

        // 質問：当関数無事終了ですか？
        // 回答：あんたじゃぁね
        return 0;

    } //CDB04SortSect関数 終わり
}
