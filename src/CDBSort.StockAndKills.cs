/*
 * Maintains tables held in CDB: CDB08Delete zeroes one DpNN column of CDB08ActDisp, while the
 * CDB10 and CDB11 routines compact, sort and merge the CDB10Zaiko and CDB11Toubatu slot arrays.
 * Both SortSect methods follow the same steps: count filled slots, move filled entries ahead of
 * empty ones, bubble-sort by ID, then merge at most one pair of equal IDs, returning 1 if they
 * merged and 0 otherwise. CDB11SortSect first calls CDB11Repair, and CDB11Update calls
 * CDB11SortSect before it adds a count. CDB11BossRepair reads CDB01PC flags and goes through
 * CDB11Update, so it also triggers a full sort.
 */
using System;

using UnityEngine;

//'================================================================
// CDBSort.cs  CDB DataBaseソートファイル
//'================================================================


// ●CDB08Delete(PCID)          '２－０８パーティー情報(PCID)を削除する
// ●CDB10SortSect()            '在庫DB整理
// ●CDB11SortSect()            '討伐DB整理
// ●CDB11Update(wMnID,wBatSu)  '討伐DB更新
// ●CDB11Repair()              '討伐DB修復
//'２－１１討伐ボス情報修復

//'================================================================
// CDB実装ここまで

public partial class CDBSort : MonoBehaviour {

//'================================================================
// CDB08

public static void CDB08Delete( short PCID ) {
//'------------------------------------------------
// ここから
//'------------------------------------------------
//'２－０８有効なパーティー人数を０に戻す
    for ( short x = 0; x < CDB.CDB08ActDisp.ActID.Length; x++ ) {
        // Only entries before the first ActID of 0 are visited; slots after that first 0 keep
        // their values even if nonzero.
        if ( CDB.CDB08ActDisp.ActID[x] == 0 ) break;
        // PCID selects one of the forty DpNN arrays; for PCID 3 every visited Dp03[x] becomes 0,
        // and a PCID outside 1 to 40 changes nothing.
        switch ( PCID ) {
        case 1: CDB.CDB08ActDisp.Dp01[x] = 0; break;
        case 2: CDB.CDB08ActDisp.Dp02[x] = 0; break;
        case 3: CDB.CDB08ActDisp.Dp03[x] = 0; break;
        case 4: CDB.CDB08ActDisp.Dp04[x] = 0; break;
        case 5: CDB.CDB08ActDisp.Dp05[x] = 0; break;
        case 6: CDB.CDB08ActDisp.Dp06[x] = 0; break;
        case 7: CDB.CDB08ActDisp.Dp07[x] = 0; break;
        case 8: CDB.CDB08ActDisp.Dp08[x] = 0; break;
        case 9: CDB.CDB08ActDisp.Dp09[x] = 0; break;
        case 10: CDB.CDB08ActDisp.Dp10[x] = 0; break;
        case 11: CDB.CDB08ActDisp.Dp11[x] = 0; break;
        case 12: CDB.CDB08ActDisp.Dp12[x] = 0; break;
        case 13: CDB.CDB08ActDisp.Dp13[x] = 0; break;
        case 14: CDB.CDB08ActDisp.Dp14[x] = 0; break;
        case 15: CDB.CDB08ActDisp.Dp15[x] = 0; break;
        case 16: CDB.CDB08ActDisp.Dp16[x] = 0; break;
        case 17: CDB.CDB08ActDisp.Dp17[x] = 0; break;
        case 18: CDB.CDB08ActDisp.Dp18[x] = 0; break;
        case 19: CDB.CDB08ActDisp.Dp19[x] = 0; break;
        case 20: CDB.CDB08ActDisp.Dp20[x] = 0; break;
        case 21: CDB.CDB08ActDisp.Dp21[x] = 0; break;
        case 22: CDB.CDB08ActDisp.Dp22[x] = 0; break;
        case 23: CDB.CDB08ActDisp.Dp23[x] = 0; break;
        case 24: CDB.CDB08ActDisp.Dp24[x] = 0; break;
        case 25: CDB.CDB08ActDisp.Dp25[x] = 0; break;
        case 26: CDB.CDB08ActDisp.Dp26[x] = 0; break;
        case 27: CDB.CDB08ActDisp.Dp27[x] = 0; break;
        case 28: CDB.CDB08ActDisp.Dp28[x] = 0; break;
        case 29: CDB.CDB08ActDisp.Dp29[x] = 0; break;
        case 30: CDB.CDB08ActDisp.Dp30[x] = 0; break;
        case 31: CDB.CDB08ActDisp.Dp31[x] = 0; break;
        case 32: CDB.CDB08ActDisp.Dp32[x] = 0; break;
        case 33: CDB.CDB08ActDisp.Dp33[x] = 0; break;
        case 34: CDB.CDB08ActDisp.Dp34[x] = 0; break;
        case 35: CDB.CDB08ActDisp.Dp35[x] = 0; break;
        case 36: CDB.CDB08ActDisp.Dp36[x] = 0; break;
        case 37: CDB.CDB08ActDisp.Dp37[x] = 0; break;
        case 38: CDB.CDB08ActDisp.Dp38[x] = 0; break;
        case 39: CDB.CDB08ActDisp.Dp39[x] = 0; break;
        case 40: CDB.CDB08ActDisp.Dp40[x] = 0; break;
        }
    }

}

//'================================================================
// CDB10

public static short CDB10SortSect() {
//'------------------------------------------------
// ここから
//'------------------------------------------------
//'２－１０在庫ＤＢ整理
//'------------------------------------------------
    short SRTEND = (short)(CDB.CDB10Zaiko.ItemID.Length-1);
    short x = 0;
    short y = 0;
    short swap1 = 0;
    short swap2 = 0;

// ●有効データ総数を数える

    short UseNum = (short)( CDB.CDB10Zaiko.ItemID.Length );

    // Filled slots are those with ItemID of 1 or more; with none, the method returns 0 without
    // compacting, sorting or merging.
    short waru3 = 0;
    for ( short x3 = 0; x3 < UseNum; ++x3 ) {
        if ( CDB.CDB10Zaiko.ItemID[x3] >= 1 ) ++waru3;
    }

// ●有効データゼロの場合のバイパス

    if ( waru3 <= 0 ) return 0;

    // Each pass moves the last filled slot into the first empty slot, gathering filled slots at
    // the front. Example with ItemID [5,0,7,0]: swap2 is 2 and swap1 is 1, so 7 moves to slot 1
    // giving [5,7,0,0]; the next pass finds swap2 1 and swap1 2 and stops.
    while ( true ) {

// ●スロットの終端から有効スロット№を探す

        x = SRTEND;
        swap2 = 0;
        // This scans down from the end and stops at index 1, never at 0. swap2 is the last filled
        // slot found, or 0 when no slot above 0 is filled.
        for ( ; x > 0; x-- ) {
            if ( CDB.CDB10Zaiko.ItemID[x] != 0 ) {
                swap2 = x;
                break;
            }
        }

// ●スロットの先頭から無効スロット№を探す

        x = 0;
        // SRTEND + 1 stands for no empty slot and is never below swap2, so a full table leaves the
        // loop at once.
        swap1 = (short)(SRTEND + 1);
        for ( ; x <= SRTEND; x++ ) {
            if ( CDB.CDB10Zaiko.ItemID[x] == 0 ) {
                swap1 = x;
                break;
            }
        }

// ●スロットの有効データ数をチェック

        if ( swap1 >= swap2 ) break;

// ●スワップ実行!

        if ( swap1 < swap2 ) {

            // ItemID, Zai and Nyu move to swap1 and are zeroed at swap2; CHK1 to CHK3 are only
            // zeroed at swap2, so swap1 keeps whatever CHK values it had.
            CDB.CDB10Zaiko.ItemID[swap1] = CDB.CDB10Zaiko.ItemID[swap2];
            CDB.CDB10Zaiko.ItemID[swap2] = 0;
            CDB.CDB10Zaiko.Zai[swap1] = CDB.CDB10Zaiko.Zai[swap2];
            CDB.CDB10Zaiko.Zai[swap2] = 0;
            CDB.CDB10Zaiko.Nyu[swap1] = CDB.CDB10Zaiko.Nyu[swap2];
            CDB.CDB10Zaiko.Nyu[swap2] = 0;
            CDB.CDB10Zaiko.CHK1[swap2] = 0;
            CDB.CDB10Zaiko.CHK2[swap2] = 0;
            CDB.CDB10Zaiko.CHK3[swap2] = 0;

        }

    }

// ●ソート

    while ( true ) {
        // Each pass rescans from slot 0 for the first pair with ItemID[x] greater than ItemID[x+1]
        // and swaps just that pair, repeating until a stop condition below is met.
        x = 0;
        for ( ; x <= SRTEND - 1; x++ ) {
            if ( CDB.CDB10Zaiko.ItemID[x] > CDB.CDB10Zaiko.ItemID[x + 1] ) break;
        }
        short z = (short)(x + 1);
        // The loop ends when no pair is out of order, or when the first such pair touches an empty
        // slot; with filled slots ahead of the zeros, that pair is the last filled slot and the
        // first empty one, meaning the filled block is already ascending.
        if ( x >= SRTEND ) break;
        if ( CDB.CDB10Zaiko.ItemID[x] == 0 ) break;
        if ( CDB.CDB10Zaiko.ItemID[z] == 0 ) break;

        // The whole row swaps through y, and CHK1 to CHK3 are cleared at both positions rather
        // than swapped.
        y = CDB.CDB10Zaiko.ItemID[x];
        CDB.CDB10Zaiko.ItemID[x] = CDB.CDB10Zaiko.ItemID[x + 1];
        CDB.CDB10Zaiko.ItemID[x + 1] = y;
        y = CDB.CDB10Zaiko.Zai[x];
        CDB.CDB10Zaiko.Zai[x] = CDB.CDB10Zaiko.Zai[x + 1];
        CDB.CDB10Zaiko.Zai[x + 1] = y;
        y = CDB.CDB10Zaiko.Nyu[x];
        CDB.CDB10Zaiko.Nyu[x] = CDB.CDB10Zaiko.Nyu[x + 1];
        CDB.CDB10Zaiko.Nyu[x + 1] = y;
        CDB.CDB10Zaiko.CHK1[x] = 0;
        CDB.CDB10Zaiko.CHK1[x + 1] = 0;
        CDB.CDB10Zaiko.CHK2[x] = 0;
        CDB.CDB10Zaiko.CHK2[x + 1] = 0;
        CDB.CDB10Zaiko.CHK3[x] = 0;
        CDB.CDB10Zaiko.CHK3[x + 1] = 0;
    }

// ●重複データ圧縮

    short HighestNo = 0;

    // Adjacent equal nonzero IDs are merged: Zai is summed into slot x and slot x+1 is emptied,
    // leaving a gap inside the filled block.
    x = 0;
    for ( ; x <= SRTEND - 1; x++ ) {
        if ( CDB.CDB10Zaiko.ItemID[x] == CDB.CDB10Zaiko.ItemID[x + 1] ) {
            if ( CDB.CDB10Zaiko.ItemID[x] == 0 ) continue;
            if ( UDB.DebugSW )  print ( "在庫DBに重複DATAが存在★……圧縮します…… 在庫ID:" + CDB.CDB10Zaiko.ItemID[x] );

            CDB.CDB10Zaiko.Zai[x] = (short)(CDB.CDB10Zaiko.Zai[x] + CDB.CDB10Zaiko.Zai[x + 1]);
            CDB.CDB10Zaiko.ItemID[x + 1] = 0;
            CDB.CDB10Zaiko.Zai[x + 1] = 0;
            CDB.CDB10Zaiko.Nyu[x + 1] = 0;

            // Merged Zai is capped at 100; for example 70 plus 50 gives 120, stored as 100.
            if ( CDB.CDB10Zaiko.Zai[x] > 100 ) {
                CDB.CDB10Zaiko.Zai[x] = 100;
            }

            HighestNo = 1;

            // Only the first duplicate pair is merged per call; the return of 1 tells the caller
            // that another call may find more pairs and will close the new gap.
            break;
        }
    }

//'====================================================

    return HighestNo;
//'------------------------------------------------
// ここまで
//'------------------------------------------------

}

//'================================================================
// CDB11

public static short CDB11SortSect() {
//'------------------------------------------------
// ここから
//'------------------------------------------------
//'２－１１討伐ＤＢ整理
//'------------------------------------------------
    short SRTEND = (short)(CDB.CDB11Toubatu.BatID.Length-1);
    short x = 0;
    short y = 0;
    short swap1 = 0;
    short swap2 = 0;
    // BatSU values are swapped through this int rather than the short y used for BatID and BatSID.
    int z = 0;

// ●有効データ総数を数える

    short UseNum = (short)( CDB.CDB11Toubatu.BatID.Length );

    // Same count as the CDB10 version; an all-empty table returns 0 before CDB11Repair runs.
    short waru3 = 0;
    for ( short x3 = 0; x3 < UseNum; ++x3 ) {
        if ( CDB.CDB11Toubatu.BatID[x3] >= 1 ) ++waru3;
    }

// ●有効データゼロの場合のバイパス

    if ( waru3 <= 0 ) return 0;

// ●情報修復

    CDB11Repair();

// ●整理

    while ( true ) {

// ●スロットの終端から有効スロット№を探す

        x = SRTEND;
        swap2 = 0;
        // Compaction, sort and merge below mirror CDB10SortSect, using BatID as the key and moving
        // BatSID and BatSU with it.
        for ( ; x > 0; x-- ) {
            if ( CDB.CDB11Toubatu.BatID[x] != 0 ) {
                swap2 = x;
                break;
            }
        }

// ●スロットの先頭から無効スロット№を探す

        x = 0;
        swap1 = (short)(SRTEND + 1);
        for ( ; x <= SRTEND; x++ ) {
            if ( CDB.CDB11Toubatu.BatID[x] == 0 ) {
                swap1 = x;
                break;
            }
        }

// ●スロットの有効データ数をチェック

        if ( swap1 >= swap2 ) break;

// ●スワップ実行!

        if ( swap1 < swap2 ) {

            CDB.CDB11Toubatu.BatID[swap1] = CDB.CDB11Toubatu.BatID[swap2];
            CDB.CDB11Toubatu.BatID[swap2] = 0;
            CDB.CDB11Toubatu.BatSID[swap1] = CDB.CDB11Toubatu.BatSID[swap2];
            CDB.CDB11Toubatu.BatSID[swap2] = 0;
            CDB.CDB11Toubatu.BatSU[swap1] = CDB.CDB11Toubatu.BatSU[swap2];
            CDB.CDB11Toubatu.BatSU[swap2] = 0;
            // As in the CDB10 version, CHK fields are zeroed at swap2 and not copied to swap1.
            CDB.CDB11Toubatu.CHK1[swap2] = 0;
            CDB.CDB11Toubatu.CHK2[swap2] = 0;
            CDB.CDB11Toubatu.CHK3[swap2] = 0;

        }

    }

// ●ソート

    while ( true ) {
        x = 0;
        for ( ; x <= SRTEND - 1; x++ ) {
            if ( CDB.CDB11Toubatu.BatID[x] > CDB.CDB11Toubatu.BatID[x + 1] ) break;
        }
        if ( x >= SRTEND ) break;
        if ( CDB.CDB11Toubatu.BatID[x] == 0 ) break;
        if ( CDB.CDB11Toubatu.BatID[x + 1] == 0 ) break;

        y = CDB.CDB11Toubatu.BatID[x];
        CDB.CDB11Toubatu.BatID[x] = CDB.CDB11Toubatu.BatID[x + 1];
        CDB.CDB11Toubatu.BatID[x + 1] = y;
        y = CDB.CDB11Toubatu.BatSID[x];
        CDB.CDB11Toubatu.BatSID[x] = CDB.CDB11Toubatu.BatSID[x + 1];
        CDB.CDB11Toubatu.BatSID[x + 1] = y;
        z = CDB.CDB11Toubatu.BatSU[x];
        CDB.CDB11Toubatu.BatSU[x] = CDB.CDB11Toubatu.BatSU[x + 1];
        CDB.CDB11Toubatu.BatSU[x + 1] = z;
        CDB.CDB11Toubatu.CHK1[x] = 0;
        CDB.CDB11Toubatu.CHK1[x + 1] = 0;
        CDB.CDB11Toubatu.CHK2[x] = 0;
        CDB.CDB11Toubatu.CHK2[x + 1] = 0;
        CDB.CDB11Toubatu.CHK3[x] = 0;
        CDB.CDB11Toubatu.CHK3[x + 1] = 0;
    }

// ●重複データ圧縮

    short HighestNo = 0;

    x = 0;
    for ( ; x <= SRTEND - 1; x++ ) {
        if ( CDB.CDB11Toubatu.BatID[x] == CDB.CDB11Toubatu.BatID[x + 1] ) {
            if ( CDB.CDB11Toubatu.BatID[x] == 0 ) continue;
            if ( UDB.DebugSW ) print ( "討伐DBに重複DATAが存在★……圧縮します…… 討伐ID:" + CDB.CDB11Toubatu.BatID[x] );

            // Merged counts are capped at 99999999; 60000000 plus 50000000 gives 110000000, stored
            // as 99999999.
            CDB.CDB11Toubatu.BatSU[x] = CDB.CDB11Toubatu.BatSU[x] + CDB.CDB11Toubatu.BatSU[x + 1];
            CDB.CDB11Toubatu.BatID[x + 1] = 0;
            CDB.CDB11Toubatu.BatSID[x + 1] = 0;
            CDB.CDB11Toubatu.BatSU[x + 1] = 0;

            if ( CDB.CDB11Toubatu.BatSU[x] > 99999999 ) {
                CDB.CDB11Toubatu.BatSU[x] = 99999999;
            }

            HighestNo = 1;

            // Again only one pair merges per call, with HighestNo 1 reporting that it happened.
            break;
        }
    }

//'====================================================

    return HighestNo;
//'------------------------------------------------
// ここまで
//'------------------------------------------------
}

/// <summary>
/// Calls CDB11SortSect first, then adds wBatSu to the row for monster wMnID, creating the row in an
/// empty slot if the scan meets one before a matching BatID.
/// </summary>
public static void CDB11Update( short wMnID, short wBatSu ) {
//'------------------------------------------------
// ここから
//'------------------------------------------------
//'２－１１討伐ＤＢ更新
//'------------------------------------------------

// ●整理

    CDB11SortSect();

//'----------------------------------------------

    short DATATOP = (short)( CDB.CDB11Toubatu.BatID.Length );
    // Slot stays -1 until the scan sets it; Same records whether the slot already holds wMnID.
    short Slot = -1;
    short Same = 0;

//'モンスターsID取得

    short MonID = (short)System.Array.IndexOf( UDB.UDB20Monster.ID, wMnID );
    // sID comes from UDB20Monster.sID at the index where UDB20Monster.ID equals wMnID.
    short sID = UDB.UDB20Monster.sID[MonID];

    // The scan stops at whichever comes first: a slot with BatID of 0 or less, or a slot already
    // holding wMnID.
    for ( short x = 0; x < DATATOP; x++ ) {
        if ( CDB.CDB11Toubatu.BatID[x] <= 0 ) {
            Same = 0;              // 同一の討伐IDが見つからない場合
            Slot = x;
            break;
        }
        if ( CDB.CDB11Toubatu.BatID[x] == wMnID ) {
            Same = 1;           // 同一の討伐IDが見つかった場合
            Slot = x;
            break;
        }
    }

    // A new row gets wMnID as its BatID; its BatSU is not reset here, so wBatSu is added to
    // whatever count the slot already holds.
    if ( Same == 0 ) {
        CDB.CDB11Toubatu.BatID[Slot] = wMnID;
        CDB.CDB11Toubatu.BatSID[Slot] = sID;	// モンスターsID書込み
    }

    // BatSID is written for matched rows too, so the row ends with the current sID from
    // UDB20Monster whether it is new or existing.
    CDB.CDB11Toubatu.BatSID[Slot] = sID;		// モンスターsID書込み
    CDB.CDB11Toubatu.BatSU[Slot] = CDB.CDB11Toubatu.BatSU[Slot] + wBatSu;

//討伐数が99999999ハードストップ
    if ( CDB.CDB11Toubatu.BatSU[Slot] > 99999999 ) {
        // Example: a count of 99999998 plus wBatSu 5 gives 100000003, which is stored as 99999999.
        CDB.CDB11Toubatu.BatSU[Slot] = 99999999;
    }


//'----------------------------------------------
//'------------------------------------------------
// ここまで
//'------------------------------------------------
}

/// <summary>
/// For every slot with BatID of 1 or more, looks up the monster's sID in UDB20Monster and
/// overwrites BatSID when it differs; BatID and BatSU are left as they are.
/// </summary>
public static void CDB11Repair() {
//'------------------------------------------------
// ここから
//'------------------------------------------------
//'２－１１討伐ＤＢ修復
//'------------------------------------------------

    short DATATOP = (short)( CDB.CDB11Toubatu.BatID.Length );
    short MonID = 0;
    short sID = 0;

    for ( short x = 0; x < DATATOP; x++ ) {
        if ( CDB.CDB11Toubatu.BatID[x] >= 1 ) {
            short dummyID = CDB.CDB11Toubatu.BatID[x];
//'モンスターsID取得
            MonID = (short)System.Array.IndexOf( UDB.UDB20Monster.ID, dummyID );
            sID = UDB.UDB20Monster.sID[MonID];
            if ( CDB.CDB11Toubatu.BatSID[x] != sID ) {
                if ( UDB.DebugSW ) print ( "討伐DBに間違ったDATAが存在★……修正します…… モンスターsID:" + sID );

                CDB.CDB11Toubatu.BatSID[x] = sID;		// モンスターsID書込み
            }
            
        }
    }

//'----------------------------------------------
//'------------------------------------------------
// ここまで
//'------------------------------------------------
}



/// <summary>
/// Counts CDB01PC rows with ID of 1 or more whose TBTSW1 or TBTSW2 flag is 1 or more, adds row 581
/// or 582 through CDB11Update when the matching count is nonzero and the row is missing, then
/// limits those two rows' BatSU to at most 1.
/// </summary>
public static void CDB11BossRepair() {
//'------------------------------------------------
// ここから
//'------------------------------------------------
//'２－１１討伐ボス情報修復
//'------------------------------------------------

    short DATATOP = (short)( CDB.CDB01PC.ID.Length );
    short Boss01No = 0;
    short Boss02No = 0;

    for ( short x = 0; x < DATATOP; x++ ) {
        if ( CDB.CDB01PC.ID[x] >= 1 ) {
            if (CDB.CDB01PC.TBTSW1[x]>=1) {
                Boss01No++;
            }
            if (CDB.CDB01PC.TBTSW2[x]>=1) {
                Boss02No++;
            }
        }
    }

    // IndexOf gives -1 when the ID is absent, which is what the tests below check.
    short wk1 = (short)System.Array.IndexOf( CDB.CDB11Toubatu.BatID, (short)581 );
    short wk2 = (short)System.Array.IndexOf( CDB.CDB11Toubatu.BatID, (short)582 );

//'●　ダムド

    if ( Boss01No >= 1 && wk1 <= -1 ) {
		// The new row gets the slot's existing count plus 1; CDB11Update also sorts the whole
		// table before adding it.
		CDB11Update((short)581, 1);
        if ( UDB.DebugSW ) print ( "ダムド追加");
    }

//'●　リル･マズア

    if ( Boss02No >= 1 && wk2 <= -1 ) {
        CDB11Update((short)582, 1);
        if ( UDB.DebugSW ) print ( "リル･マズア追加");
    }

//'●　ダムド&リル･マズアの討伐数１以上限定

    wk1 = (short)System.Array.IndexOf( CDB.CDB11Toubatu.BatID, (short)581 );
    // Both positions are looked up again because CDB11Update sorts and compacts the table, which
    // can move these rows.
    wk2 = (short)System.Array.IndexOf( CDB.CDB11Toubatu.BatID, (short)582 );

    // Counts of 2 or more drop to 1, so a BatSU of 5 becomes 1; counts below 2 are left unchanged.
    if ( wk1 >= 0 && CDB.CDB11Toubatu.BatSU[wk1] >= 2 ) {
        CDB.CDB11Toubatu.BatSU[wk1] = 1;
    }

    if ( wk2 >= 0 && CDB.CDB11Toubatu.BatSU[wk2] >= 2 ) {
        CDB.CDB11Toubatu.BatSU[wk2] = 1;
    }

//'----------------------------------------------
//'------------------------------------------------
// ここまで
//'------------------------------------------------
}


}
