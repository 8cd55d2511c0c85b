/*
 * Lays out button rectangles and reads the main button for CSakaba, a Unity MonoBehaviour split
 * into partial files. The ButtonSet methods split comma-separated numbers held in
 * UDB.wkArea.wkAreaStr into four-float arrays. They hand each array to
 * CPositionSet.GUIButtonPositionSetting and then empty the buffer, so each filling of it serves
 * one call. ButtonSLDPosSet derives the CllSLx and CllSLy values from KDB control-button rects,
 * chosen by KDB.KDB01CtrlImg.SW and CtrlSW. KeySetProc polls touch or mouse against the Pkey rect
 * and keeps a press deadline in TwTime across calls, returning 8 for a short press and opening a
 * URL for a long one. SakabaJyoTai ranks one character's CDB status flags, and SakabaJyoTaiParty
 * applies it to each party member and disbands a party where none can stay.
 */
using UnityEngine;

public partial class CSakaba : MonoBehaviour
{
    // ============= サブROUTINE ========================================
    //-------------------------------------------------------------------
    // ボタン設定 - 画像切替基準値
    //-------------------------------------------------------------------
    private void ButtonSLDPosSet()
    {
        // ID
        if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4)
        {
            // Slots 0–3 of CllSLx are picked by KDB.KDB01CtrlImg.SW in the pairs 1/4, 2/5 and 3/6;
            // for any other SW value these slots keep whatever they held before. KeySetProc reads
            // a rect with index 4 as x and index 6 as width, and read the same way, slot 0 is the
            // right edge of Manu and slot 2 is the gap from there to Akey's x. For example,
            // Manu[4]=100, Manu[6]=50 and Akey[4]=400 give 150 and 250.
            CllSLx[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
            CllSLx[1] = 0;
            // Slot 2 uses the slot 0 value just written, so these two lines must stay in this
            // order.
            CllSLx[2] = KDB.KDB02CtrlBtn.Akey[4] - CllSLx[0];
            CllSLx[3] = BLsb1L[5];
        }
        if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5)
        {
            // The 2/5 pair measures from the right edge of Bkey across to Rkey instead.
            CllSLx[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
            CllSLx[1] = 0;
            CllSLx[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLx[0];
            CllSLx[3] = BLsb1L[5];
        }
        if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6)
        {
            // The 3/6 pair mixes the two: from the right edge of Manu across to Rkey.
            CllSLx[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
            CllSLx[1] = 0;
            CllSLx[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLx[0];
            CllSLx[3] = BLsb1L[5];
        }
        // Tag
        if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4)
        {
            // CllSLy gets the same slot 0–2 values as CllSLx for each SW pair; only slot 3
            // differs, coming from BLstRt[5] rather than BLsb1L[5].
            CllSLy[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
            CllSLy[1] = 0;
            CllSLy[2] = KDB.KDB02CtrlBtn.Akey[4] - CllSLy[0];
            CllSLy[3] = BLstRt[5];
        }
        if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5)
        {
            CllSLy[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
            CllSLy[1] = 0;
            CllSLy[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLy[0];
            CllSLy[3] = BLstRt[5];
        }
        if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6)
        {
            CllSLy[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
            CllSLy[1] = 0;
            CllSLy[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLy[0];
            CllSLy[3] = BLstRt[5];
        }
        // When CtrlSW is 32 or more, CllSLy slot 1 becomes BLsb1L[5] and slot 3 is shortened by
        // it. After an SW block has run, the two slots therefore still add up to BLstRt[5]: with
        // BLstRt[5]=600 and BLsb1L[5]=200, slot 1 becomes 200 and slot 3 becomes 400. This check
        // has to follow the SW blocks, because they reset slot 1 to 0.
        if (CtrlSW >= 32)
        {
            CllSLy[1] = BLsb1L[5];
            CllSLy[3] = CllSLy[3] - CllSLy[1];
        }
        // Slots 4–7 of both arrays become copies of slots 0–3, taken after the CtrlSW adjustment,
        // so the copies carry it too.
        CllSLy[4] = CllSLy[0];
        CllSLx[4] = CllSLx[0];
        CllSLy[5] = CllSLy[1];
        CllSLx[5] = CllSLx[1];
        CllSLy[6] = CllSLy[2];
        CllSLx[6] = CllSLx[2];
        CllSLy[7] = CllSLy[3];
        CllSLx[7] = CllSLx[3];
    }

    //-------------------------------------------------------------------
    // 演奏ランクボタン設定
    //-------------------------------------------------------------------
    private void ButtonSetRank()
    {
        // Both strings are read by fixed field position, so wkAreaStr[0] needs at least 100 fields
        // and wkAreaStr[1] at least 40; any extra fields are ignored. With fewer fields the code
        // throws IndexOutOfRangeException, and a non-numeric field makes float.Parse throw
        // FormatException; either way the arrays are left filled only up to that point.
        string[] stkWkArea1 = UDB.wkArea.wkAreaStr[0].Split(',');
        string[] stkWkArea2 = UDB.wkArea.wkAreaStr[1].Split(',');

        // 成功ランク - EchoImg
        //                       (0:通常画像X  1:通常画像Y  2:通常画像W 3:通常画像H)
        BRnk1L[0] = float.Parse(stkWkArea1[0]);
        BRnk1L[1] = float.Parse(stkWkArea1[1]);
        BRnk1L[2] = float.Parse(stkWkArea1[2]);
        BRnk1L[3] = float.Parse(stkWkArea1[3]);
        //                       (0:激押画像元X 1:激押画像元Y 2:激押画像W 3:激押画像H)
        BRnk1M[0] = float.Parse(stkWkArea1[4]);
        BRnk1M[1] = float.Parse(stkWkArea1[5]);
        BRnk1M[2] = float.Parse(stkWkArea1[6]);
        BRnk1M[3] = float.Parse(stkWkArea1[7]);
        //                       (0:激押画像先X 1:激押画像先Y 2:激押画像W 3:激押画像H)
        BRnk1N[0] = float.Parse(stkWkArea1[8]);
        BRnk1N[1] = float.Parse(stkWkArea1[9]);
        BRnk1N[2] = float.Parse(stkWkArea1[10]);
        BRnk1N[3] = float.Parse(stkWkArea1[11]);
        //                       (0:活転画像X  1:活転画像Y  2:活転画像W 3:活転画像H)
        BRnk1T[0] = float.Parse(stkWkArea1[12]);
        BRnk1T[1] = float.Parse(stkWkArea1[13]);
        BRnk1T[2] = float.Parse(stkWkArea1[14]);
        BRnk1T[3] = float.Parse(stkWkArea1[15]);

        // Rank n, from 1 to 6, takes 16 consecutive fields starting at 16×(n−1), in the order L,
        // M, N, T with four floats each. Rank 2 therefore starts at field 16, and its T array ends
        // at field 31.
        BRnk2L[0] = float.Parse(stkWkArea1[16]);
        BRnk2L[1] = float.Parse(stkWkArea1[17]);
        BRnk2L[2] = float.Parse(stkWkArea1[18]);
        BRnk2L[3] = float.Parse(stkWkArea1[19]);
        BRnk2M[0] = float.Parse(stkWkArea1[20]);
        BRnk2M[1] = float.Parse(stkWkArea1[21]);
        BRnk2M[2] = float.Parse(stkWkArea1[22]);
        BRnk2M[3] = float.Parse(stkWkArea1[23]);
        BRnk2N[0] = float.Parse(stkWkArea1[24]);
        BRnk2N[1] = float.Parse(stkWkArea1[25]);
        BRnk2N[2] = float.Parse(stkWkArea1[26]);
        BRnk2N[3] = float.Parse(stkWkArea1[27]);
        BRnk2T[0] = float.Parse(stkWkArea1[28]);
        BRnk2T[1] = float.Parse(stkWkArea1[29]);
        BRnk2T[2] = float.Parse(stkWkArea1[30]);
        BRnk2T[3] = float.Parse(stkWkArea1[31]);

        BRnk3L[0] = float.Parse(stkWkArea1[32]);
        BRnk3L[1] = float.Parse(stkWkArea1[33]);
        BRnk3L[2] = float.Parse(stkWkArea1[34]);
        BRnk3L[3] = float.Parse(stkWkArea1[35]);
        BRnk3M[0] = float.Parse(stkWkArea1[36]);
        BRnk3M[1] = float.Parse(stkWkArea1[37]);
        BRnk3M[2] = float.Parse(stkWkArea1[38]);
        BRnk3M[3] = float.Parse(stkWkArea1[39]);
        BRnk3N[0] = float.Parse(stkWkArea1[40]);
        BRnk3N[1] = float.Parse(stkWkArea1[41]);
        BRnk3N[2] = float.Parse(stkWkArea1[42]);
        BRnk3N[3] = float.Parse(stkWkArea1[43]);
        BRnk3T[0] = float.Parse(stkWkArea1[44]);
        BRnk3T[1] = float.Parse(stkWkArea1[45]);
        BRnk3T[2] = float.Parse(stkWkArea1[46]);
        BRnk3T[3] = float.Parse(stkWkArea1[47]);
            
        BRnk4L[0] = float.Parse(stkWkArea1[48]);
        BRnk4L[1] = float.Parse(stkWkArea1[49]);
        BRnk4L[2] = float.Parse(stkWkArea1[50]);
        BRnk4L[3] = float.Parse(stkWkArea1[51]);
        BRnk4M[0] = float.Parse(stkWkArea1[52]);
        BRnk4M[1] = float.Parse(stkWkArea1[53]);
        BRnk4M[2] = float.Parse(stkWkArea1[54]);
        BRnk4M[3] = float.Parse(stkWkArea1[55]);
        BRnk4N[0] = float.Parse(stkWkArea1[56]);
        BRnk4N[1] = float.Parse(stkWkArea1[57]);
        BRnk4N[2] = float.Parse(stkWkArea1[58]);
        BRnk4N[3] = float.Parse(stkWkArea1[59]);
        BRnk4T[0] = float.Parse(stkWkArea1[60]);
        BRnk4T[1] = float.Parse(stkWkArea1[61]);
        BRnk4T[2] = float.Parse(stkWkArea1[62]);
        BRnk4T[3] = float.Parse(stkWkArea1[63]);

        BRnk5L[0] = float.Parse(stkWkArea1[64]);
        BRnk5L[1] = float.Parse(stkWkArea1[65]);
        BRnk5L[2] = float.Parse(stkWkArea1[66]);
        BRnk5L[3] = float.Parse(stkWkArea1[67]);
        BRnk5M[0] = float.Parse(stkWkArea1[68]);
        BRnk5M[1] = float.Parse(stkWkArea1[69]);
        BRnk5M[2] = float.Parse(stkWkArea1[70]);
        BRnk5M[3] = float.Parse(stkWkArea1[71]);
        BRnk5N[0] = float.Parse(stkWkArea1[72]);
        BRnk5N[1] = float.Parse(stkWkArea1[73]);
        BRnk5N[2] = float.Parse(stkWkArea1[74]);
        BRnk5N[3] = float.Parse(stkWkArea1[75]);
        BRnk5T[0] = float.Parse(stkWkArea1[76]);
        BRnk5T[1] = float.Parse(stkWkArea1[77]);
        BRnk5T[2] = float.Parse(stkWkArea1[78]);
        BRnk5T[3] = float.Parse(stkWkArea1[79]);

        BRnk6L[0] = float.Parse(stkWkArea1[80]);
        BRnk6L[1] = float.Parse(stkWkArea1[81]);
        BRnk6L[2] = float.Parse(stkWkArea1[82]);
        BRnk6L[3] = float.Parse(stkWkArea1[83]);
        BRnk6M[0] = float.Parse(stkWkArea1[84]);
        BRnk6M[1] = float.Parse(stkWkArea1[85]);
        BRnk6M[2] = float.Parse(stkWkArea1[86]);
        BRnk6M[3] = float.Parse(stkWkArea1[87]);
        BRnk6N[0] = float.Parse(stkWkArea1[88]);
        BRnk6N[1] = float.Parse(stkWkArea1[89]);
        BRnk6N[2] = float.Parse(stkWkArea1[90]);
        BRnk6N[3] = float.Parse(stkWkArea1[91]);
        BRnk6T[0] = float.Parse(stkWkArea1[92]);
        BRnk6T[1] = float.Parse(stkWkArea1[93]);
        BRnk6T[2] = float.Parse(stkWkArea1[94]);
        BRnk6T[3] = float.Parse(stkWkArea1[95]);

        // The six ranks use fields 0–95, so BRnRet takes the last four fields, 96–99.
        BRnRet[0] = float.Parse(stkWkArea1[96]);
        BRnRet[1] = float.Parse(stkWkArea1[97]);
        BRnRet[2] = float.Parse(stkWkArea1[98]);
        BRnRet[3] = float.Parse(stkWkArea1[99]);

        // 回転時成功判定
        //                       (0:回転時画像X   1:回転時画像Y   2:回転時画像W 3:回転時画像H)
        BRnk1G[0] = float.Parse(stkWkArea2[0]);
        BRnk1G[1] = float.Parse(stkWkArea2[1]);
        BRnk1G[2] = float.Parse(stkWkArea2[2]);
        BRnk1G[3] = float.Parse(stkWkArea2[3]);
        // In the second string, rank n's G array takes fields from 4×(n−1) onward, so rank 6 reads
        // fields 20–23.
        BRnk2G[0] = float.Parse(stkWkArea2[4]);
        BRnk2G[1] = float.Parse(stkWkArea2[5]);
        BRnk2G[2] = float.Parse(stkWkArea2[6]);
        BRnk2G[3] = float.Parse(stkWkArea2[7]);
        BRnk3G[0] = float.Parse(stkWkArea2[8]);
        BRnk3G[1] = float.Parse(stkWkArea2[9]);
        BRnk3G[2] = float.Parse(stkWkArea2[10]);
        BRnk3G[3] = float.Parse(stkWkArea2[11]);
        BRnk4G[0] = float.Parse(stkWkArea2[12]);
        BRnk4G[1] = float.Parse(stkWkArea2[13]);
        BRnk4G[2] = float.Parse(stkWkArea2[14]);
        BRnk4G[3] = float.Parse(stkWkArea2[15]);
        BRnk5G[0] = float.Parse(stkWkArea2[16]);
        BRnk5G[1] = float.Parse(stkWkArea2[17]);
        BRnk5G[2] = float.Parse(stkWkArea2[18]);
        BRnk5G[3] = float.Parse(stkWkArea2[19]);
        BRnk6G[0] = float.Parse(stkWkArea2[20]);
        BRnk6G[1] = float.Parse(stkWkArea2[21]);
        BRnk6G[2] = float.Parse(stkWkArea2[22]);
        BRnk6G[3] = float.Parse(stkWkArea2[23]);

        // The four BpTnt arrays follow at fields 24–39, four fields each.
        BpTnt1[0] = float.Parse(stkWkArea2[24]);
        BpTnt1[1] = float.Parse(stkWkArea2[25]);
        BpTnt1[2] = float.Parse(stkWkArea2[26]);
        BpTnt1[3] = float.Parse(stkWkArea2[27]);
        BpTnt2[0] = float.Parse(stkWkArea2[28]);
        BpTnt2[1] = float.Parse(stkWkArea2[29]);
        BpTnt2[2] = float.Parse(stkWkArea2[30]);
        BpTnt2[3] = float.Parse(stkWkArea2[31]);
        BpTnt3[0] = float.Parse(stkWkArea2[32]);
        BpTnt3[1] = float.Parse(stkWkArea2[33]);
        BpTnt3[2] = float.Parse(stkWkArea2[34]);
        BpTnt3[3] = float.Parse(stkWkArea2[35]);
        BpTnt4[0] = float.Parse(stkWkArea2[36]);
        BpTnt4[1] = float.Parse(stkWkArea2[37]);
        BpTnt4[2] = float.Parse(stkWkArea2[38]);
        BpTnt4[3] = float.Parse(stkWkArea2[39]);


        // ボタン位置設定
        CPositionSet.GUIButtonPositionSetting(BRnk1L, 0);
        // Each array is passed to CPositionSet.GUIButtonPositionSetting with 0 as the second
        // argument. These calls start only after all parsing is done, so a parse failure above
        // skips every one of them.
        CPositionSet.GUIButtonPositionSetting(BRnk2L, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk1M, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk2M, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk1N, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk2N, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk1T, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk2T, 0);

        CPositionSet.GUIButtonPositionSetting(BRnk3L, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk4L, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk3M, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk4M, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk3N, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk4N, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk3T, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk4T, 0);

        CPositionSet.GUIButtonPositionSetting(BRnk5L, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk6L, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk5M, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk6M, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk5N, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk6N, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk5T, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk6T, 0);

        CPositionSet.GUIButtonPositionSetting(BRnRet, 0);

        CPositionSet.GUIButtonPositionSetting(BRnk1G, 0);                   // 判定 -> お見事
        CPositionSet.GUIButtonPositionSetting(BRnk2G, 0);                   // 判定 -> メッチャイイ
        CPositionSet.GUIButtonPositionSetting(BRnk3G, 0);                   // 判定 -> 良か感じやて！
        CPositionSet.GUIButtonPositionSetting(BRnk4G, 0);                   // 判定 -> 良か感じやて！(ピン成功時)
        CPositionSet.GUIButtonPositionSetting(BRnk5G, 0);                   // 判定 -> 挽回～っ！
        CPositionSet.GUIButtonPositionSetting(BRnk6G, 0);                   // 判定 -> 何と速く強力なボールを投げるのでしょう－！

        CPositionSet.GUIButtonPositionSetting(BpTnt1, 0);                   // 東上線(get)
        CPositionSet.GUIButtonPositionSetting(BpTnt2, 0);                   // 東上線(get) ビックリ
        CPositionSet.GUIButtonPositionSetting(BpTnt3, 0);                   // 東上線(get) ガッカリ
        CPositionSet.GUIButtonPositionSetting(BpTnt4, 0);                   // 東上線(get) ホッと一息

        // Both strings are emptied only after every field has been read. Calling this method again
        // without new data throws, since an empty string splits into one empty field and
        // float.Parse rejects it.
        UDB.wkArea.wkAreaStr[0] = string.Empty;
        UDB.wkArea.wkAreaStr[1] = string.Empty;
    }

    //-------------------------------------------------------------------
    // 素材ボタン設定
    //-------------------------------------------------------------------
    private void ButtonSetSozai()
    {
        // Reads nine four-float arrays, Bsz01B to Bsz09B, from the first 36 fields of
        // wkAreaStr[0]; array k takes fields 4×(k−1) to 4×(k−1)+3. Missing or non-numeric fields
        // throw, as in ButtonSetRank.
        string[] stkWkArea = UDB.wkArea.wkAreaStr[0].Split(',');
        // 素材
        Bsz01B[0] = float.Parse(stkWkArea[0]);
        Bsz01B[1] = float.Parse(stkWkArea[1]);
        Bsz01B[2] = float.Parse(stkWkArea[2]);
        Bsz01B[3] = float.Parse(stkWkArea[3]);
        Bsz02B[0] = float.Parse(stkWkArea[4]);
        Bsz02B[1] = float.Parse(stkWkArea[5]);
        Bsz02B[2] = float.Parse(stkWkArea[6]);
        Bsz02B[3] = float.Parse(stkWkArea[7]);
        Bsz03B[0] = float.Parse(stkWkArea[8]);
        Bsz03B[1] = float.Parse(stkWkArea[9]);
        Bsz03B[2] = float.Parse(stkWkArea[10]);
        Bsz03B[3] = float.Parse(stkWkArea[11]);
        Bsz04B[0] = float.Parse(stkWkArea[12]);
        Bsz04B[1] = float.Parse(stkWkArea[13]);
        Bsz04B[2] = float.Parse(stkWkArea[14]);
        Bsz04B[3] = float.Parse(stkWkArea[15]);
        Bsz05B[0] = float.Parse(stkWkArea[16]);
        Bsz05B[1] = float.Parse(stkWkArea[17]);
        Bsz05B[2] = float.Parse(stkWkArea[18]);
        Bsz05B[3] = float.Parse(stkWkArea[19]);
        Bsz06B[0] = float.Parse(stkWkArea[20]);
        Bsz06B[1] = float.Parse(stkWkArea[21]);
        Bsz06B[2] = float.Parse(stkWkArea[22]);
        Bsz06B[3] = float.Parse(stkWkArea[23]);
        Bsz07B[0] = float.Parse(stkWkArea[24]);
        Bsz07B[1] = float.Parse(stkWkArea[25]);
        Bsz07B[2] = float.Parse(stkWkArea[26]);
        Bsz07B[3] = float.Parse(stkWkArea[27]);
        Bsz08B[0] = float.Parse(stkWkArea[28]);
        Bsz08B[1] = float.Parse(stkWkArea[29]);
        Bsz08B[2] = float.Parse(stkWkArea[30]);
        Bsz08B[3] = float.Parse(stkWkArea[31]);
        Bsz09B[0] = float.Parse(stkWkArea[32]);
        Bsz09B[1] = float.Parse(stkWkArea[33]);
        Bsz09B[2] = float.Parse(stkWkArea[34]);
        Bsz09B[3] = float.Parse(stkWkArea[35]);

        // ボタン位置設定
        CPositionSet.GUIButtonPositionSetting(Bsz01B, 0);
        // The arrays are passed on in the same order they were parsed, each with 0 as the second
        // argument.
        CPositionSet.GUIButtonPositionSetting(Bsz02B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz03B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz04B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz05B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz06B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz07B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz08B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz09B, 0);

        // Both buffer strings are emptied here, wkAreaStr[1] included, although only wkAreaStr[0]
        // was read.
        UDB.wkArea.wkAreaStr[0] = string.Empty;
        UDB.wkArea.wkAreaStr[1] = string.Empty;
    }

    //-------------------------------------------------------------------
    // 数字盤ボタン設定
    //-------------------------------------------------------------------
    private void ButtonSetSujiBan()
    {
        // Reads fifteen four-float arrays from the first 60 fields of wkAreaStr[0]; BSsj number k
        // takes fields 4k to 4k+3, so BSsj10 reads fields 40–43.
        string[] stkWkArea = UDB.wkArea.wkAreaStr[0].Split(',');

        // 数字盤
        BSsj00[0] = float.Parse(stkWkArea[0]);
        BSsj00[1] = float.Parse(stkWkArea[1]);
        BSsj00[2] = float.Parse(stkWkArea[2]);
        BSsj00[3] = float.Parse(stkWkArea[3]);
        BSsj01[0] = float.Parse(stkWkArea[4]);
        BSsj01[1] = float.Parse(stkWkArea[5]);
        BSsj01[2] = float.Parse(stkWkArea[6]);
        BSsj01[3] = float.Parse(stkWkArea[7]);
        BSsj02[0] = float.Parse(stkWkArea[8]);
        BSsj02[1] = float.Parse(stkWkArea[9]);
        BSsj02[2] = float.Parse(stkWkArea[10]);
        BSsj02[3] = float.Parse(stkWkArea[11]);
        BSsj03[0] = float.Parse(stkWkArea[12]);
        BSsj03[1] = float.Parse(stkWkArea[13]);
        BSsj03[2] = float.Parse(stkWkArea[14]);
        BSsj03[3] = float.Parse(stkWkArea[15]);
        BSsj04[0] = float.Parse(stkWkArea[16]);
        BSsj04[1] = float.Parse(stkWkArea[17]);
        BSsj04[2] = float.Parse(stkWkArea[18]);
        BSsj04[3] = float.Parse(stkWkArea[19]);
        BSsj05[0] = float.Parse(stkWkArea[20]);
        BSsj05[1] = float.Parse(stkWkArea[21]);
        BSsj05[2] = float.Parse(stkWkArea[22]);
        BSsj05[3] = float.Parse(stkWkArea[23]);
        BSsj06[0] = float.Parse(stkWkArea[24]);
        BSsj06[1] = float.Parse(stkWkArea[25]);
        BSsj06[2] = float.Parse(stkWkArea[26]);
        BSsj06[3] = float.Parse(stkWkArea[27]);
        BSsj07[0] = float.Parse(stkWkArea[28]);
        BSsj07[1] = float.Parse(stkWkArea[29]);
        BSsj07[2] = float.Parse(stkWkArea[30]);
        BSsj07[3] = float.Parse(stkWkArea[31]);
        BSsj08[0] = float.Parse(stkWkArea[32]);
        BSsj08[1] = float.Parse(stkWkArea[33]);
        BSsj08[2] = float.Parse(stkWkArea[34]);
        BSsj08[3] = float.Parse(stkWkArea[35]);
        BSsj09[0] = float.Parse(stkWkArea[36]);
        BSsj09[1] = float.Parse(stkWkArea[37]);
        BSsj09[2] = float.Parse(stkWkArea[38]);
        BSsj09[3] = float.Parse(stkWkArea[39]);
        BSsj10[0] = float.Parse(stkWkArea[40]);
        BSsj10[1] = float.Parse(stkWkArea[41]);
        BSsj10[2] = float.Parse(stkWkArea[42]);
        BSsj10[3] = float.Parse(stkWkArea[43]);
        BSsj11[0] = float.Parse(stkWkArea[44]);
        BSsj11[1] = float.Parse(stkWkArea[45]);
        BSsj11[2] = float.Parse(stkWkArea[46]);
        BSsj11[3] = float.Parse(stkWkArea[47]);
        BSsj12[0] = float.Parse(stkWkArea[48]);
        BSsj12[1] = float.Parse(stkWkArea[49]);
        BSsj12[2] = float.Parse(stkWkArea[50]);
        BSsj12[3] = float.Parse(stkWkArea[51]);
        BSsj13[0] = float.Parse(stkWkArea[52]);
        BSsj13[1] = float.Parse(stkWkArea[53]);
        BSsj13[2] = float.Parse(stkWkArea[54]);
        BSsj13[3] = float.Parse(stkWkArea[55]);
        BSsj14[0] = float.Parse(stkWkArea[56]);
        BSsj14[1] = float.Parse(stkWkArea[57]);
        BSsj14[2] = float.Parse(stkWkArea[58]);
        BSsj14[3] = float.Parse(stkWkArea[59]);

        // ボタン位置設定
        CPositionSet.GUIButtonPositionSetting(BSsj00, 0);
        // All fifteen arrays are passed to CPositionSet.GUIButtonPositionSetting with 0, once
        // parsing has finished.
        CPositionSet.GUIButtonPositionSetting(BSsj01, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj02, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj03, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj04, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj05, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj06, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj07, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj08, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj09, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj10, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj11, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj12, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj13, 0);
        CPositionSet.GUIButtonPositionSetting(BSsj14, 0);

        // Only wkAreaStr[0] is emptied here, so wkAreaStr[1] keeps its content, unlike in
        // ButtonSetRank and ButtonSetSozai.
        UDB.wkArea.wkAreaStr[0] = string.Empty;
    }

    //-------------------------------------------------------------------
    // キー入力処理
    //-------------------------------------------------------------------
    private short KeySetProc()
    {
        // Returns 8 when the Pkey rect gets a short press released within one second, and 0
        // otherwise, including after a long press. mouseSW picks which branch runs, so touch and
        // mouse are never both read in one call. TwTime carries the deadline between calls. Touch
        // phases and the mouse down and up flags hold only for the frame they happen in, so this
        // method must be polled every frame to see them.
        short stkKeyNo = 0;

        //---------------------------------------------------------------
        // タッチ入力
        //---------------------------------------------------------------
        if (mouseSW == false && Input.touchCount > 0)
        {
            // タッチした座標を取得 
            // X座標はそのまま。Y座標は上下逆になるので高さから引く 
            Vector2 vect = Input.GetTouch(0).position;
            // Pkey is read as a rect with x at index 4, y at 5, width at 6 and height at 7, and
            // its edges count as inside. For example, on a 1080-pixel-high screen a touch at
            // y=1000 becomes 80, which is then tested against Pkey[5] to Pkey[5]+Pkey[7].
            vect.y = Screen.height - vect.y;
            // タッチした座標が領域に収まるかを調査
            if (KDB.KDB02CtrlBtn.Pkey[4] <= vect.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= vect.x && KDB.KDB02CtrlBtn.Pkey[5] <= vect.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= vect.y)
            {
                //タップ・ボタンクリック状態の判定
                if (Input.touchCount > 0)
                {
                    // A touch that begins inside the rect arms a deadline one second ahead.
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        TwTime = Time.time + 1.0f;
                    }
                }
                // A TwTime of 0 means no press is pending. Both outcomes below reset it to 0, so
                // one press yields either key 8 or one URL opening, never both.
                if (TwTime > 0f)
                {
                    if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        // 通常のTouch判定
                        if (TwTime >= Time.time)
                        {
                            // A release on or before the deadline counts as a tap: pressing at
                            // t=10.0 sets TwTime to 11.0, and releasing at 10.4 returns 8.
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0f;
                            stkKeyNo = 8;
                        }
                    }
                    else
                    {
                        // Twitter
                        if (TwTime < Time.time)
                        {
                            // While the touch is not ending and the deadline has passed, the URL
                            // in UDB.WebAccess.TweetURL is opened once. For example, pressing at
                            // 10.0 and still holding at 11.02 opens it; the later release then
                            // finds TwTime at 0 and returns 0.
                            Application.OpenURL (UDB.WebAccess.TweetURL);
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0f;
                        }
                    }
                }
            }
        }

        //---------------------------------------------------------------
        // マウス入力
        //---------------------------------------------------------------
        if (mouseSW == true)
        {
            // クリックした座標を取得 
            // X座標はそのまま。Y座標は上下逆になるので高さから引く 
            Vector2 vect = Input.mousePosition;
            // Uses the same flip and Pkey rect test as the touch branch, applied to the mouse
            // position.
            vect.y = Screen.height - vect.y;
            // クリックした座標が領域に収まるかを調査
            if (KDB.KDB02CtrlBtn.Pkey[4] <= vect.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= vect.x && KDB.KDB02CtrlBtn.Pkey[5] <= vect.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= vect.y)
            {
                if (Input.GetMouseButtonDown(0) == true)
                {
                    // GetMouseButtonDown is true only on the frame the left button goes down, so
                    // the deadline is armed once per click, and only when the pointer is inside
                    // the rect on that frame.
                    TwTime = Time.time + 1.0f;
                }
                if (TwTime > 0f)
                {
                    // A release inside the rect on or before the deadline returns 8, following the
                    // same one-second rule as for touch.
                    if (Input.GetMouseButtonUp(0) == true)
                    {
                        // 通常のTouch判定
                        if (TwTime >= Time.time)
                        {
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0f;
                            stkKeyNo = 8;
                        }
                    }
                    else
                    {
                        // Twitter
                        if (TwTime < Time.time)
                        {
                            // Holding past the deadline while still inside the rect opens the URL
                            // once and clears TwTime.
                            Application.OpenURL (UDB.WebAccess.TweetURL);
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0f;
                        }
                    }
                }
            }
            // Any frame with the left button up clears a pending press, so releasing outside the
            // rect cancels it. This runs after the release check above, which is why a release
            // inside the rect on that same frame still returns 8 first.
            if (Input.GetMouseButton(0) == false)
            {
                TwTime = 0f;
            }
        }

        return stkKeyNo;
    }

    //-------------------------------------------------------------------
    // 酒屋状態(参加可否)の判定
    //-------------------------------------------------------------------
    private short SakabaJyoTai(short JPcID)
    {
        // PC状態
        short JPcRow = (short)System.Array.IndexOf(CDB.CDB01PC.ID, JPcID);
        // Finds JPcID's row in CDB.CDB01PC.ID, then checks the flags from Jty09 down to Jty01.
        // Each test also requires JRet to still be 0, so the first positive flag in this order
        // decides the result. Jty09, Jty08 or Jty07 give 9, Jty06 gives 8, Jty05 gives 7 and Jty04
        // gives 6. Only Jty03 to Jty01, or no flag at all, gives 0. For example, Jty08=2 together
        // with Jty03=1 gives 9.
        short JRet = 0;

        // 丁迩終了(行方不明)
        if (CDB.CDB01PC.Jty09 [JPcRow] > 0 && JRet == 0)
        {
            JRet = 9;
        }
        // 病院滞在(入院中)
        if (CDB.CDB01PC.Jty08 [JPcRow] > 0 && JRet == 0)
        {
            JRet = 9;
        }
        // 牢獄隔離(服役中)
        if (CDB.CDB01PC.Jty07 [JPcRow] > 0 && JRet == 0)
        {
            JRet = 9;
        }
        // 文書偽造(指名手配中)
        if (CDB.CDB01PC.Jty06 [JPcRow] > 0 && JRet == 0)
        {
            JRet = 8;
        }
        // 未知遭遇
        if (CDB.CDB01PC.Jty05 [JPcRow] > 0 && JRet == 0)
        {
            // SakabaJyoTaiParty accepts results of 6 or less, so Jty04 (6) still lets a member
            // stay while Jty05 (7) does not.
            JRet = 7;
        }
        // 旅想禁忌
        if (CDB.CDB01PC.Jty04 [JPcRow] > 0 && JRet == 0)
        {
            JRet = 6;
        }
        // 遠方(旅状態)
        if (CDB.CDB01PC.Jty03 [JPcRow] > 0 && JRet == 0)
        {
            // Jty03, Jty02 and Jty01 all set 1 here, which stops later checks and is folded into 0
            // below. Callers therefore cannot tell these states apart from no flag.
            JRet = 1;
        }
        // 素浪人(待機中)
        if (CDB.CDB01PC.Jty02 [JPcRow] > 0 && JRet == 0)
        {
            JRet = 1;
        }
        // 出立
        if (CDB.CDB01PC.Jty01 [JPcRow] > 0 && JRet == 0)
        {
            JRet = 1;
        }

        if (JRet == 1)
        {
            JRet = 0;
        }
        return JRet;
    }
    //-------------------------------------------------------------------
    // 酒屋状態(参加可否) - ParttyDataの判定
    //   パーティ全員が不可の場合は、パーティ解散
    //-------------------------------------------------------------------
    private short SakabaJyoTaiParty()
    {
        // Takes the party ID from CDB.CDB50ETC.SW[3] and finds its row in CDB.CDB05Syozoku.PTID.
        // Returns -1 for an ID of 0 or less, 0 when at least one member can stay, and 1 after
        // disbanding the party through CDBSort.CDB05PtDelete.
        short JPtRow = CDB.CDB50ETC.SW[3];

        // Partyテーブルを探す
        short JLpRow = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, JPtRow);
            
        // JRet starts at 1, meaning disband, and is lowered to 0 by the first member whose
        // SakabaJyoTai result is 6 or less.
        short JRet = 1;
        short JWrkPCID;
            
        if (JPtRow <= 0)
        {
            // This return comes before the member loop, so a non-positive ID never reaches the
            // slot arrays or the delete call.
            return -1;
        }
        // PartyData から取得 
        for (short JLpPPp = 0; JLpPPp < 6; JLpPPp++)
        {
            // Each pass first reads PC01 and then replaces it with that pass's slot, from PC02 on
            // pass 1 through PC06 on pass 5.
            JWrkPCID = CDB.CDB05Syozoku.PC01 [JLpRow];
            if (JLpPPp == 1)
            {
                JWrkPCID = CDB.CDB05Syozoku.PC02 [JLpRow];
            }
            if (JLpPPp == 2)
            {
                JWrkPCID = CDB.CDB05Syozoku.PC03 [JLpRow];
            }
            if (JLpPPp == 3)
            {
                JWrkPCID = CDB.CDB05Syozoku.PC04 [JLpRow];
            }
            if (JLpPPp == 4)
            {
                JWrkPCID = CDB.CDB05Syozoku.PC05 [JLpRow];
            }
            if (JLpPPp == 5)
            {
                JWrkPCID = CDB.CDB05Syozoku.PC06 [JLpRow];
            }
            if (JWrkPCID <= 0)
            {
                // A slot of 0 or less ends the scan, so members after an empty slot are not
                // checked. If PC01 itself is empty, JRet stays 1 and the party is disbanded.
                break;
            }
            // 酒屋状態(参加可否)を取得
            if (SakabaJyoTai(JWrkPCID) <= 6)
            {
                // One member with a result of 0 or 6 is enough: for example, members giving 9, 7
                // and 0 keep the party, and the method returns 0 at the third slot.
                JRet = 0;
                break;
            }
        }
        // パーティ解散
        if (JRet == 1)
        {
            // Reached only when no checked member scored 6 or less, for example members giving 9
            // and 8 followed by an empty slot. The party ID is passed here with 0 as the second
            // argument.
            CDBSort.CDB05PtDelete(JPtRow, 0);
        }
        // 1:解散
        return JRet;
    }    
}
