/*
 * Chooses which party members fill the Tanto1 and Tanto2 slots by scoring their stats plus
 * bonuses, and shifts each party's three MpTPc/MpUse slot pairs. It also keeps the material arrays
 * SozaiID, Bunrui, Kosu, CHK1 and CHK2 in step: compacted, sorted by ID and cleaned of empty or
 * duplicate entries. Every method works on shared static arrays in CDB.CDB05Syozoku and
 * CDB.CDB06Sozai. A party's row is found by its index in PTID, and a material's row by its
 * position in the arrays. CDB06Insert adds materials into holes without ordering them, and
 * CDB06SortSect reorders them afterwards.
 */
using UnityEngine;
using System;

public partial class CDBSort : MonoBehaviour {

	/// <summary>
	/// Scores up to six members for two roles. Role 1 is the truncated average of Dex, Qui and Luc,
	/// each with its item bonus, plus field 12 of SzkClsHosei. Role 2 is Int plus its item bonus
	/// plus field 13. For example, Dex 10, Qui 12, Luc 9 and zero bonuses give 31/3 = 10. wTanSW 1,
	/// 2 or 3 selects which slot or slots get written.
	/// </summary>
	public static void CDB05TantoEnter(Int16 wPtID,Int16 wTanSW){
		//パーティーの短刀
		//ワールドの短刀（１）と短刀（２）を取得するメソッド。
		//フィールド・ダンジョンに入るときに一回計算すればいいらしい。

		Int16 wPTIx = (Int16)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,wPtID);

		// Member IDs by slot, read from the party's PC01 to PC06 columns.
		Int16  []wPcID = new Int16[6];
		// A score of -300 acts as "no candidate". Unused slots keep it, so any real member
		// outranks them.
		Int16  []wTanto1 = {-300,-300,-300,-300,-300,-300};
		Int16  []wTanto2 = {-300,-300,-300,-300,-300,-300};

		Int16 wMax1 = -300;
		Int16 wMax2 = -300;
		// The index stays -1 when no slot holds a member.
		Int16 wMax1Ix = -1;
		Int16 wMax2Ix = -1;


		for (Int16 bb = 0;bb < 6; bb++){
			if (bb == 0)
				wPcID[bb] = CDB.CDB05Syozoku.PC01[wPTIx];
			if (bb == 1)
				wPcID[bb] = CDB.CDB05Syozoku.PC02[wPTIx];
			if (bb == 2)
				wPcID[bb] = CDB.CDB05Syozoku.PC03[wPTIx];
			if (bb == 3)
				wPcID[bb] = CDB.CDB05Syozoku.PC04[wPTIx];
			if (bb == 4)
				wPcID[bb] = CDB.CDB05Syozoku.PC05[wPTIx];
			if (bb == 5)
				wPcID[bb] = CDB.CDB05Syozoku.PC06[wPTIx];

			// A member ID of 0 or less ends the scan, so members after an empty slot are never
			// scored and their slots keep -300.
			if (wPcID[bb] <= 0)
				break;
			Int16 wAIx=(Int16)System.Array.IndexOf(CDB.CDB01PC.ID,wPcID[bb]);
			// The bonuses arrive as comma-separated text. Item fields 1, 2, 5 and 10 feed Dex,
			// Qui, Int and Luc.
			string[] wItemHosei = CKansu.ItemHosei(wPcID[bb]).Split(',');
			string[] wSzkClsHosei = CKansu.SzkClsHosei(wPcID[bb]).Split(',');

			Int16 wDex = (Int16)(CDB.CDB01PC.Dex[wAIx] + Int16.Parse(wItemHosei[1]));
			Int16 wQui = (Int16)(CDB.CDB01PC.Qui[wAIx] + Int16.Parse(wItemHosei[2]));
			Int16 wInt = (Int16)(CDB.CDB01PC.Int[wAIx] + Int16.Parse(wItemHosei[5]));
			Int16 wLuc = (Int16)(CDB.CDB01PC.Luc[wAIx] + Int16.Parse(wItemHosei[10]));

			wTanto1[bb] = (Int16)((wDex + wQui + wLuc) / 3 + Int16.Parse(wSzkClsHosei[12]));
			wTanto2[bb] = (Int16)(wInt + Int16.Parse(wSzkClsHosei[13]));

			// The strict comparison means a tie keeps the earlier slot.
			if (wMax1 < wTanto1[bb])
			{
				wMax1 = wTanto1[bb]; 
				wMax1Ix = bb;
			}
			if (wMax2 < wTanto2[bb])
			{
				wMax2 = wTanto2[bb]; 
				wMax2Ix = bb;
			}
		}
		//短刀重複チェック
		if(wTanSW == 1){
			CDB.CDB05Syozoku.Tanto1[wPTIx] = wPcID[wMax1Ix];

			// If the best pick is already the other role's member, that slot is knocked out with -300
			// and the next best is chosen instead.
			if (CDB.CDB05Syozoku.Tanto1[wPTIx]==CDB.CDB05Syozoku.Tanto2[wPTIx])
			{
				wTanto1[wMax1Ix] = -300;
				wMax1 = -300;
				// Rescans after the knock-out. With only one scored member nothing beats -300, so
				// wMax1Ix keeps the knocked-out slot and the same member is written again.
				for(Int16 cc = 0; cc < 6 ; cc++){
					if (wMax1 < wTanto1[cc])
					{
						wMax1 = wTanto1[cc]; 
						wMax1Ix = cc;
					}
				}
				CDB.CDB05Syozoku.Tanto1[wPTIx] = wPcID[wMax1Ix];
			}
		}
		// Mirrors mode 1 for role 2, comparing against whatever Tanto1 already holds.
		if (wTanSW == 2){
			CDB.CDB05Syozoku.Tanto2[wPTIx] = wPcID[wMax2Ix];

			if (CDB.CDB05Syozoku.Tanto1[wPTIx]==CDB.CDB05Syozoku.Tanto2[wPTIx])
			{
				wTanto2[wMax2Ix] = -300;
				wMax2 = -300;
				for(Int16 cc = 0; cc < 6 ; cc++){
					if (wMax2 < wTanto2[cc])
					{
						wMax2 = wTanto2[cc]; 
						wMax2Ix = cc;
					}
				}
				CDB.CDB05Syozoku.Tanto2[wPTIx] = wPcID[wMax2Ix];
			}
		}
		if (wTanSW == 3){
			CDB.CDB05Syozoku.Tanto1[wPTIx] = wPcID[wMax1Ix];
			CDB.CDB05Syozoku.Tanto2[wPTIx] = wPcID[wMax2Ix];

			// Both are set in mode 3, and on a clash only role 2 gives way; role 1 keeps its
			// top score.
			if (CDB.CDB05Syozoku.Tanto1[wPTIx]==CDB.CDB05Syozoku.Tanto2[wPTIx])
			{
				wTanto2[wMax2Ix] = -300;
				wMax2 = -300;
				for(Int16 cc = 0; cc < 6 ; cc++){
					if (wMax2 < wTanto2[cc])
					{
						wMax2 = wTanto2[cc]; 
						wMax2Ix = cc;
					}
				}
				CDB.CDB05Syozoku.Tanto2[wPTIx] = wPcID[wMax2Ix];
			}
		}
	}

	/// <summary>
	/// MapSW 1 moves slot 2 into 1 and slot 3 into 2, then zeroes slot 3. MapSW 2 moves only slot 3
	/// into 2, and MapSW 3 just zeroes slot 3. MpTPc and MpUse always move together, and any other
	/// value changes nothing.
	/// </summary>
	public static void CDB05MapTanUpdate(Int16 PtID,Int16 MapSW){
		//ターンが進んだときのパーティの短刀更新

		Int16 wPTIx = (Int16)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,PtID);

		//1 まんなか 2 のこりをみぎへ　3 ぜんいん
		if (MapSW==1){
			CDB.CDB05Syozoku.MpTPc1[wPTIx]=CDB.CDB05Syozoku.MpTPc2[wPTIx];
			CDB.CDB05Syozoku.MpTPc2[wPTIx]=CDB.CDB05Syozoku.MpTPc3[wPTIx];
			CDB.CDB05Syozoku.MpTPc3[wPTIx]=0;
			CDB.CDB05Syozoku.MpUse1[wPTIx]=CDB.CDB05Syozoku.MpUse2[wPTIx];
			CDB.CDB05Syozoku.MpUse2[wPTIx]=CDB.CDB05Syozoku.MpUse3[wPTIx];
			CDB.CDB05Syozoku.MpUse3[wPTIx]=0;
		}
		if (MapSW==2){
			CDB.CDB05Syozoku.MpTPc2[wPTIx]=CDB.CDB05Syozoku.MpTPc3[wPTIx];
			CDB.CDB05Syozoku.MpTPc3[wPTIx]=0;
			CDB.CDB05Syozoku.MpUse2[wPTIx]=CDB.CDB05Syozoku.MpUse3[wPTIx];
			CDB.CDB05Syozoku.MpUse3[wPTIx]=0;
		}

		if (MapSW==3){
			CDB.CDB05Syozoku.MpTPc3[wPTIx]=0;
			CDB.CDB05Syozoku.MpUse3[wPTIx]=0;
		}

	}

	public static Int16 CDB06SortSect(){
		//素材データベースを整列するメソッド。
		//素材の受け渡し後に実行する
        short wMax = (Int16)(CDB.CDB06Sozai.SozaiID.Length - 1);
        short i = 0;//最初から探索
        short hoge = 0;
        short fuga = 0;
        short after = 0;

		Int16 wReturn = 0; //変化ありなら　2を返す20200212
		
        // Counts slots whose ID is 1 or more. If there are none, it returns 0 without touching the
        // arrays.
        Int16 count = 0;
        for (int aa = 0; aa < CDB.CDB06Sozai.SozaiID.Length; aa++)
        {
            if (CDB.CDB06Sozai.SozaiID[aa] >= 1)
            {
                count++;
            }
        }
        if (count <= 0)
            return wReturn;

        // Repeatedly moves the last filled slot (fuga) into the first hole (hoge) until no hole
        // lies before a filled slot. For example, IDs [5,0,7,0] become [5,7,0,0], then hoge 2 >=
        // fuga 1 stops the loop.
        while (true) //穴がなくなるまで
        {
            fuga = 0;
            for (i = wMax; i > 0; i--)
            {
                if (CDB.CDB06Sozai.SozaiID[i] != 0) //中身があるところ
                {
                    fuga = i;
                    break;
                }
            }
            hoge = wMax;
            for (i = 0; i <= wMax; i++)
            {
                if (CDB.CDB06Sozai.SozaiID[i] == 0) //穴がある
                {
                    hoge = i;
                    break;
                }
            }
            if (hoge >= fuga)
                break;
        	if (hoge < fuga)
        	{
                CDB.CDB06Sozai.SozaiID[hoge] = CDB.CDB06Sozai.SozaiID[fuga];
                CDB.CDB06Sozai.SozaiID[fuga] = 0;
                CDB.CDB06Sozai.Bunrui[hoge] = CDB.CDB06Sozai.Bunrui[fuga];
                CDB.CDB06Sozai.Bunrui[fuga] = 0;
                CDB.CDB06Sozai.Kosu[hoge] = CDB.CDB06Sozai.Kosu[fuga];
                CDB.CDB06Sozai.Kosu[fuga] = 0;
                CDB.CDB06Sozai.CHK1[fuga] = 0;
                CDB.CDB06Sozai.CHK2[fuga] = 0;
            }
        }

        // Finds the first adjacent pair out of order and swaps all three columns, then restarts
        // from the front. It stops when that pair touches a zero slot, which compaction has pushed
        // to the end. The CHK flags of both swapped slots are reset.
        while (true) //idで整列
        {
            for (i = 0; i <= wMax - 1; i++)
            {
                if (CDB.CDB06Sozai.SozaiID[i] > CDB.CDB06Sozai.SozaiID[i + 1])
                {
                    break;
                }
            }
            if (CDB.CDB06Sozai.SozaiID[i] == 0)
                break;
            if (CDB.CDB06Sozai.SozaiID[i + 1] == 0)
                break;
            if (i >= wMax)
                break;

            after = CDB.CDB06Sozai.SozaiID[i];
            CDB.CDB06Sozai.SozaiID[i] = CDB.CDB06Sozai.SozaiID[i + 1];
            CDB.CDB06Sozai.SozaiID[i + 1] = after;

            after = CDB.CDB06Sozai.Bunrui[i];
            CDB.CDB06Sozai.Bunrui[i] = CDB.CDB06Sozai.Bunrui[i + 1];
            CDB.CDB06Sozai.Bunrui[i + 1] = after;

            after = CDB.CDB06Sozai.Kosu[i];
            CDB.CDB06Sozai.Kosu[i] = CDB.CDB06Sozai.Kosu[i + 1];
            CDB.CDB06Sozai.Kosu[i + 1] = after;

            CDB.CDB06Sozai.CHK1[i] = 0;
            CDB.CDB06Sozai.CHK1[i + 1] = 0;
            CDB.CDB06Sozai.CHK2[i] = 0;
            CDB.CDB06Sozai.CHK2[i + 1] = 0;
        }

        //穴あき検査
        short KaNo = 0;

        // For Bunrui 0 to 7, Top becomes the ID of the last scanned entry in that group whose
        // count is at least 1. Any entry in the group with a higher ID and a count of 0 or less is
        // cleared. Group 8 clears its first entry with a count of 0 or less regardless of ID. Only
        // one entry is cleared per call, and the call then returns 2.
        for (KaNo = 0; KaNo <= 8; KaNo++)
        {
            //穴が無いならスルー
            if (KaNo <= 7)
            {
                //先頭アドレスを記録
                short Top = 0;
                for (i = 0; i < wMax; i++)
                {
                    if (CDB.CDB06Sozai.Bunrui[i] == KaNo)
                    {
                        if (CDB.CDB06Sozai.Kosu[i] >= 1)
                            Top = CDB.CDB06Sozai.SozaiID[i];
                    }
                }
                for (i = 0; i < wMax; i++)
                {
                    if (CDB.CDB06Sozai.Bunrui[i] == KaNo)
                    {
                        if (CDB.CDB06Sozai.SozaiID[i] > Top) //穴が空いている先頭アドレスより大きいこと
                        {
                            if (CDB.CDB06Sozai.Kosu[i] <= 0) //穴が見つかったら
                            {
                                if(UDB.DebugSW == true)
		                            print("素材DBに穴空DATAが存在★……圧縮します…… 素材ID:" + CDB.CDB06Sozai.SozaiID[i]); //Debug
                                CDB.CDB06Sozai.SozaiID[i] = 0;
                                CDB.CDB06Sozai.Bunrui[i] = 0;
                                CDB.CDB06Sozai.Kosu[i] = 0;
								wReturn = 2; //変化ありなら　2を返す20200212

								return wReturn;
                            }
                        }
                    }
                }
            }
            if (KaNo == 8)
            {
                for (i = 0; i < wMax; i++)
                {
                    if (CDB.CDB06Sozai.Bunrui[i] == KaNo)
                    {
                        if (CDB.CDB06Sozai.Kosu[i] <= 0) //穴が見つかったら
                        {
                            if(UDB.DebugSW == true)
		                        print("素材DBに穴空DATAが存在★……圧縮します…… 素材ID:" + CDB.CDB06Sozai.SozaiID[i]); //Debug
                            CDB.CDB06Sozai.SozaiID[i] = 0;
                            CDB.CDB06Sozai.Bunrui[i] = 0;
                            CDB.CDB06Sozai.Kosu[i] = 0;
							wReturn = 2; //変化ありなら　2を返す20200212

							return wReturn;
                        }
                    }
                }
            }
        }

        //重複検査
        for (i = 0; i <= wMax - 1; i++)
        {
            // Sorting makes equal IDs adjacent, so only neighbours are compared. The first
            // duplicate pair is merged, the call returns 1, and the arrays are left for another
            // pass.
            if (CDB.CDB06Sozai.SozaiID[i] == CDB.CDB06Sozai.SozaiID[i + 1])
            {
                if(CDB.CDB06Sozai.SozaiID[i] == 0)
                    continue;

	           	if (UDB.DebugSW == true)
		            print("素材DBに重複DATAが存在★……圧縮します…… 素材ID:" + CDB.CDB06Sozai.SozaiID[i]); //Debug
                //まとめる
                Int16 w1 = i;
                Int16 w2 = (Int16)(i + 1);

                CDB06MergeSect(w1, w2);

				wReturn = 1; //変化ありなら　1を返す20200212
                break; //整列しなおし
            }
        }

		return wReturn; //変化ありなら　1を返す20200212
	}

	/// <summary>
	/// Adds the second count into the first and caps the total at 999, so 600 + 500 gives 999 and
	/// the surplus is dropped. The second slot is then zeroed, leaving a hole for the next sort to
	/// compact.
	/// </summary>
	public static void CDB06MergeSect(Int16 MgIx1,Int16 MgIx2){
		CDB.CDB06Sozai.Kosu[MgIx1] += CDB.CDB06Sozai.Kosu[MgIx2];
		if(CDB.CDB06Sozai.Kosu[MgIx1] >= 999)
			CDB.CDB06Sozai.Kosu[MgIx1] = 999;
		
		CDB.CDB06Sozai.SozaiID[MgIx2] = 0;
		CDB.CDB06Sozai.Bunrui[MgIx2] = 0;
		CDB.CDB06Sozai.Kosu[MgIx2] = 0;
	}

	//素材データベースに追加ヘッダメソッド
	public static void	CDB06Insert(Int16 SziID){
		// Only IDs strictly between 4000 and 5000 are accepted. Anything else returns with no
		// change.
		if(SziID <= 4000 || SziID >= 5000)
			return;

		Int16 wMax = (Int16)CDB.CDB06Sozai.SozaiID.Length; 
		Int16	wAtID = (Int16)System.Array.IndexOf(CDB.CDB06Sozai.SozaiID,SziID);
		// The group comes from the UDB08Sozai master table, looked up by ID.
		Int16	wTyID = (Int16)System.Array.IndexOf(UDB.UDB08Sozai.ID,(int)SziID);
		Int16	wBunrui = (Int16)UDB.UDB08Sozai.Bunrui[wTyID];
		// A new ID takes the first zero slot with a count of 1, and if no slot is free nothing is
		// added. An existing ID just gets +1, with no 999 cap here.
		if(wAtID == -1){
		for (Int16 aa = 0; aa < wMax; aa++)
		{
				if (CDB.CDB06Sozai.SozaiID[aa] == 0){
					CDB.CDB06Sozai.SozaiID[aa] = SziID;
					CDB.CDB06Sozai.Bunrui[aa] = wBunrui;
					CDB.CDB06Sozai.Kosu[aa] = 1;
					break; //脱出
				}
		}
		return;
		}
		if(wAtID >= 0){
			CDB.CDB06Sozai.Kosu[wAtID] = (Int16)(CDB.CDB06Sozai.Kosu[wAtID] + 1);
		}
	}
}
