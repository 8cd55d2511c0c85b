/*
 * Builds a five-field text for one character from its character and unit table rows, removes a
 * character from the data tables, and drives the list screen's GUI. The two ButtonSet methods read
 * comma-separated rectangles from UDB.wkArea.wkAreaStr[0], which must be filled before the call
 * and is cleared after it. They copy the rectangles into the class's button arrays and hand each
 * one to CPositionSet. KeySetProc tracks a press on one key through the TwTime field across
 * frames, and ButtonSLDPosSet works out the slide panel rectangle from key positions.
 * HaikeiDisplay runs in steps 1, 2 and 3. Step 3 restores the cameras whose state step 1 saved, so
 * step 1 must run first.
 */
using System;
using UnityEngine;

public partial class CJiin : MonoBehaviour {
//------------------------------------------------------
	//＜＜Ｊｉｉｎのデータを加工して該当１４項目を作り出す＞≫
	string JiinSosakuOFuseStr(short JPcID)
	{
		// Returns five fields joined by ',': two space-padded numbers from level and floor, the
		// CRan.RateComp result, a location and facing sentence that holds a '\n', and the clamped
		// wMsk value.
		string[] wq = new string[] {string.Empty,string.Empty,string.Empty,string.Empty,string.Empty};	//＜＜該当項目・出力用５枠＞≫
		// The item modifier string from CKansu.ItemHosei must split into at least 11 parts,
		// because wr[10] is parsed below as a luck bonus.
		string[] wr = CKansu.ItemHosei(JPcID).Split(',');	//＜＜アイテム可変補正値＞≫
		// Every CDB01PC column below is read at this index. If JPcID isn't in the ID column,
		// IndexOf gives -1 and the first array read throws.
		short wh = (short)Array.IndexOf(CDB.CDB01PC.ID,JPcID);	//＜＜参照キャラポインタ＞≫
		short wlv = (short)CDB.CDB01PC.Lv[wh];	//＜＜ＪｉｉｎさんLV＞≫		
		short wsz = (short)CDB.CDB01PC.SzkSW[wh];	//＜＜Ｊｉｉｎさん所属隊＞≫
		// The unit id from SzkSW is looked up in PTID, and floor, facing and coordinates are read
		// from that unit's row.
		short wsw = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,wsz);	//＜＜参照スポット用ポインタ＞≫
		short wfIN = (short)CDB.CDB05Syozoku.FloorID[wsw];	//＜＜スポット階数＞≫
		short wmk = (short)CDB.CDB05Syozoku.FloorMk[wsw];	//＜＜向き情報　0=北 1=南 2=東 3=西＞≫
		// The stored coordinates are halved by integer division, so a stored X of 7 shows as 3.
		short wpx = (short)(CDB.CDB05Syozoku.FloorX[wsw] / 2);	//＜＜Ｘ座標＞≫
		short wpy = (short)(CDB.CDB05Syozoku.FloorY[wsw] / 2);	//＜＜Ｙ座標＞≫
		// Level is capped at 100 before it feeds the two derived numbers.
		if (wlv >= 100) {wlv = 100;}
		// For example, level 30 on floor 4 gives (30 + 8) * 10 = 380, and the next line gives (30
		// + 8) * 500 = 19000.
		wq[0] = " " + ((wlv + (wfIN) * 2) * 10);
		wq[1] = " " + ((wlv + (wfIN) * 2) * 500);
		for(short g=0;g<9;g++) {
			// The loop adds spaces on the left until the text is 8 characters wide, so " 380"
			// becomes "     380" and the numbers line up in a column.
			if (wq[0].Length == 8) {break;}
			wq[0] = " " + wq[0];	//＜空白追加＞≫
		}
		for(short g=0;g<9;g++) {
			if (wq[1].Length == 8) {break;}
			wq[1] = " " + wq[1];	//＜空白追加＞≫
		}
		//＜＜発見率計算式＞≫
		short wHMs = (short)(50 - wfIN * 3);	//＜＜自然発見率下方修正値・フロアレベル＞≫
		// Base luck plus the item bonus, capped at 100 on the next line.
		short wUke = (short)(CDB.CDB01PC.Luc[wh] + short.Parse(wr[10]));	//＜＜自然発見率下方修正値・個人運補正＞≫
		if (wUke >= 100) {wUke = 100;}
		short wMsk = 0;
		// The checks run from Jty09 down to Jty01, and the first one with a positive value sets
		// the base offset. The wMsk == 0 guard stops later checks from overwriting it. Each branch
		// adds CreDice(2,6) to its offset.
		if (CDB.CDB01PC.Jty09[wh] > 0 && wMsk == 0) {wMsk = (short)(-20 + CRan.CreDice(2,6));}
		if (CDB.CDB01PC.Jty08[wh] > 0 && wMsk == 0) {wMsk = (short)(-10 + CRan.CreDice(2,6));}
		if (CDB.CDB01PC.Jty07[wh] > 0 && wMsk == 0) {wMsk = (short)(0 + CRan.CreDice(2,6));}
		if (CDB.CDB01PC.Jty06[wh] > 0 && wMsk == 0) {wMsk = (short)(10 + CRan.CreDice(2,6));}
		if (CDB.CDB01PC.Jty05[wh] > 0 && wMsk == 0) {wMsk = (short)(20 + CRan.CreDice(2,6));}
		if (CDB.CDB01PC.Jty04[wh] > 0 && wMsk == 0) {wMsk = (short)(30 + CRan.CreDice(2,6));}
		if (CDB.CDB01PC.Jty03[wh] > 0 && wMsk == 0) {wMsk = (short)(40 + CRan.CreDice(2,6));}
		if (CDB.CDB01PC.Jty02[wh] > 0 && wMsk == 0) {wMsk = (short)(40 + CRan.CreDice(2,6));}
		if (CDB.CDB01PC.Jty01[wh] > 0 && wMsk == 0) {wMsk = (short)(40 + CRan.CreDice(2,6));}
		// A character with none of the nine Jty values set gets the highest base offset, 50.
		if (wMsk == 0) {wMsk = (short)(50 + CRan.CreDice(2,6));}
		// Worked example: Jty07 set with a roll of 7 gives 7, floor 4 adds 50 - 12 = 38, and luck
		// 20 adds 20, for a total of 65. That is inside the 30 to 95 clamp below.
		wMsk = (short)(wMsk + wHMs + wUke);	//＜＜自然発見率下方修正値＋個人運補正＞≫
		if (wMsk >= 95) {wMsk = 95;}	//＜＜自然発見率下方修正の上限＞≫
		if (wMsk <= 30) {wMsk = 30;}	//＜＜自然発見率下方修正の下限＞≫
		// Gets its result by passing the complement of the clamped value as the third argument,
		// which is 35 in the example above.
		wq[2] = CRan.RateComp(1,100,(short)(100 - wMsk));
		// The clamped value goes out without padding, unlike the first two fields.
		wq[4] = string.Empty + wMsk;
		//＜＜場所＜フロア＞・座標・向き情報情報＞≫
		if (wfIN <= 6) {wq[3] = CDB.CDB01PC.Name[wh] +"は、予見の塔 " + wfIN +"階" + '\n';}
		if (wfIN >= 7) {wq[3] = CDB.CDB01PC.Name[wh] +"は、リル・マズアの遺跡 地下" + (wfIN - 6) +"階" + '\n';}
		// Only facing values 0 to 3 add an ending. Any other value leaves the sentence ending at
		// the coordinates.
		wq[3] = wq[3] +"東に" + wpx +" 北に" + wpy +"の位置におり";
		if (wmk == 0) {wq[3] = wq[3] +"北を向いています";}
		if (wmk == 1) {wq[3] = wq[3] +"南を向いています";}
		if (wmk == 2) {wq[3] = wq[3] +"東を向いています";}
		if (wmk == 3) {wq[3] = wq[3] +"西を向いています";}
		//＜＜最終的な出力本文＞≫
		return wq[0] +"," + wq[1] +"," + wq[2] +"," + wq[3] +"," + wq[4];
	}
//------------------------------------------------------
	//＜＜ロストＪｉｉｎ処理＞≫
	//＜＜発動タイミング＞≫
	//＜＜・マイルーム　＞か、＜宿屋＞か、＜ギルド＞に帰還した時＞≫
	//＜＜・ＳＡＶＥタイミング＞≫						
	void JinLostProc(short JPcID) {
		// Removes the character by ID from each data table in turn through the CDBSort delete
		// calls.
		CDBSort.CDB01Delete(JPcID);
		CDBSort.CDB02Delete(JPcID);
		CDBSort.CDB03Delete(JPcID);
		CDBSort.CDB04Delete(JPcID);
		CDBSort.CDB05PcDelete(JPcID);
		CDBSort.CDB07Delete(JPcID);
		CDBSort.CDB08Delete(JPcID);
	}
//------------------------------------------------------
//＜＜＜＜＜　”FUSESCAN”用　ＧＵＩ表示　＞＞＞＞＞
//------------------------------------------------------
	//＜＜GUI表示準備＞≫
	void  ItiranHyouReady(string SndMsg) {
		// Raises the key images, title frame, text and cursor to layer 10 and the back screen to
		// layer 9. It then turns off the main camera and places the cursor.
		CPositionSet.KeyImageDepth(10);
        // GameObject.Find returns null when no object has the name, so each of these lines throws
        // if its object is absent.
        GameObject.Find("JiinTitWaku").layer = (short)10;
        GameObject.Find("BackScreen").layer = (short)9;
        GameObject.Find("Gui00T").layer = (short)10;
        GameObject.Find("Cursor580").layer = (short)10;
        GameObject.Find("Camera").GetComponent<Camera>().enabled = false;	//＜＜スマホ用予備ＧＵＩ表示準備＞≫
        GameObject.Find("Cursor580").transform.position = new Vector3((short)-5, (short)232, (short)-110);
        // ItiranObjSet is sent before ItiranCreate so that the list script is set up before it
        // builds the list from SndMsg.
        GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)1);	//＜＜ＧＵＩ一覧表の読み込み≫
        GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",SndMsg);
    }
	//＜＜左側・ＧＵＩボタン設定＞≫
	void  ButtonSetItiran() {
        // Needs at least 40 numbers, four per button, in the fixed order 01 to 06, Rt, S1, S2, S3.
        // float.Parse throws on a non-numeric entry and follows the current culture's decimal
        // separator.
        string[] wAR = UDB.wkArea.wkAreaStr[0].Split(',');
        BLst01[0] = float.Parse(wAR[0]);
        BLst01[1] = float.Parse(wAR[1]);
        BLst01[2] = float.Parse(wAR[2]);
        BLst01[3] = float.Parse(wAR[3]);
        BLst02[0] = float.Parse(wAR[4]);
        BLst02[1] = float.Parse(wAR[5]);
        BLst02[2] = float.Parse(wAR[6]);
        BLst02[3] = float.Parse(wAR[7]);
        BLst03[0] = float.Parse(wAR[8]);
        BLst03[1] = float.Parse(wAR[9]);
        BLst03[2] = float.Parse(wAR[10]);
        BLst03[3] = float.Parse(wAR[11]);
        BLst04[0] = float.Parse(wAR[12]);
        BLst04[1] = float.Parse(wAR[13]);
        BLst04[2] = float.Parse(wAR[14]);
        BLst04[3] = float.Parse(wAR[15]);
        BLst05[0] = float.Parse(wAR[16]);
        BLst05[1] = float.Parse(wAR[17]);
        BLst05[2] = float.Parse(wAR[18]);
        BLst05[3] = float.Parse(wAR[19]);
        BLst06[0] = float.Parse(wAR[20]);
        BLst06[1] = float.Parse(wAR[21]);
        BLst06[2] = float.Parse(wAR[22]);
        BLst06[3] = float.Parse(wAR[23]);
        BLstRt[0] = float.Parse(wAR[24]);
        BLstRt[1] = float.Parse(wAR[25]);
        BLstRt[2] = float.Parse(wAR[26]);
        BLstRt[3] = float.Parse(wAR[27]);
        BLstS1[0] = float.Parse(wAR[28]);
        BLstS1[1] = float.Parse(wAR[29]);
        BLstS1[2] = float.Parse(wAR[30]);
        BLstS1[3] = float.Parse(wAR[31]);
        BLstS2[0] = float.Parse(wAR[32]);
        BLstS2[1] = float.Parse(wAR[33]);
        BLstS2[2] = float.Parse(wAR[34]);
        BLstS2[3] = float.Parse(wAR[35]);
        BLstS3[0] = float.Parse(wAR[36]);
        BLstS3[1] = float.Parse(wAR[37]);
        BLstS3[2] = float.Parse(wAR[38]);
        BLstS3[3] = float.Parse(wAR[39]);

	    CPositionSet.GUIButtonPositionSetting(BLst01,0);	//＜＜左上　－　操作ボタン＞≫
	    CPositionSet.GUIButtonPositionSetting(BLst02,0);	//＜＜右上　－　操作ボタン＞≫
	    CPositionSet.GUIButtonPositionSetting(BLst03,0);	//＜＜左中　－　操作ボタン＞≫
	    CPositionSet.GUIButtonPositionSetting(BLst04,0);	//＜＜右中　－　操作ボタン＞≫
	    CPositionSet.GUIButtonPositionSetting(BLst05,0);	//＜＜左　下操作ボタン＞≫
		CPositionSet.GUIButtonPositionSetting(BLst06,0);	//＜＜右　下操作ボタン＞≫
		CPositionSet.GUIButtonPositionSetting(BLstRt,0);	//＜＜スライドメニューボタン　＜　＞＞≫
		CPositionSet.GUIButtonPositionSetting(BLstS1,0);	//＜＜キャラクター一覧　戻る＞≫
		CPositionSet.GUIButtonPositionSetting(BLstS2,0);	//＜＜隊メンバー　前へ＞≫
		CPositionSet.GUIButtonPositionSetting(BLstS3,0);	//＜＜隊メンバー　次へ＞≫
        // Slots 0 to 3 of the shared work area are cleared after use, so the next caller must
        // refill slot 0.
        UDB.wkArea.wkAreaStr[0] = string.Empty;
        UDB.wkArea.wkAreaStr[1] = string.Empty;
        UDB.wkArea.wkAreaStr[2] = string.Empty;
        UDB.wkArea.wkAreaStr[3] = string.Empty;
    }
	//＜＜ＧＵＩ数字盤ボタンシート　セット＞≫
	void  ButtonSetSujiBan() {
	    // Needs at least 60 numbers, four for each of the fifteen keys BSsj00 to BSsj14 in order.
	    // Only slot 0 is cleared afterwards.
	    string[] wAR = UDB.wkArea.wkAreaStr[0].Split(',');
	    BSsj00[0] = float.Parse(wAR[0]);
	    BSsj00[1] = float.Parse(wAR[1]);
	    BSsj00[2] = float.Parse(wAR[2]);
	    BSsj00[3] = float.Parse(wAR[3]);
	    BSsj01[0] = float.Parse(wAR[4]);
	    BSsj01[1] = float.Parse(wAR[5]);
	    BSsj01[2] = float.Parse(wAR[6]);
	    BSsj01[3] = float.Parse(wAR[7]);
	    BSsj02[0] = float.Parse(wAR[8]);
	    BSsj02[1] = float.Parse(wAR[9]);
	    BSsj02[2] = float.Parse(wAR[10]);
	    BSsj02[3] = float.Parse(wAR[11]);
	    BSsj03[0] = float.Parse(wAR[12]);
	    BSsj03[1] = float.Parse(wAR[13]);
	    BSsj03[2] = float.Parse(wAR[14]);
	    BSsj03[3] = float.Parse(wAR[15]);
	    BSsj04[0] = float.Parse(wAR[16]);
	    BSsj04[1] = float.Parse(wAR[17]);
	    BSsj04[2] = float.Parse(wAR[18]);
	    BSsj04[3] = float.Parse(wAR[19]);
	    BSsj05[0] = float.Parse(wAR[20]);
	    BSsj05[1] = float.Parse(wAR[21]);
	    BSsj05[2] = float.Parse(wAR[22]);
	    BSsj05[3] = float.Parse(wAR[23]);
	    BSsj06[0] = float.Parse(wAR[24]);
	    BSsj06[1] = float.Parse(wAR[25]);
	    BSsj06[2] = float.Parse(wAR[26]);
	    BSsj06[3] = float.Parse(wAR[27]);
	    BSsj07[0] = float.Parse(wAR[28]);
	    BSsj07[1] = float.Parse(wAR[29]);
	    BSsj07[2] = float.Parse(wAR[30]);
	    BSsj07[3] = float.Parse(wAR[31]);
	    BSsj08[0] = float.Parse(wAR[32]);
	    BSsj08[1] = float.Parse(wAR[33]);
	    BSsj08[2] = float.Parse(wAR[34]);
	    BSsj08[3] = float.Parse(wAR[35]);
	    BSsj09[0] = float.Parse(wAR[36]);
	    BSsj09[1] = float.Parse(wAR[37]);
	    BSsj09[2] = float.Parse(wAR[38]);
	    BSsj09[3] = float.Parse(wAR[39]);
	    BSsj10[0] = float.Parse(wAR[40]);
	    BSsj10[1] = float.Parse(wAR[41]);
	    BSsj10[2] = float.Parse(wAR[42]);
	    BSsj10[3] = float.Parse(wAR[43]);
	    BSsj11[0] = float.Parse(wAR[44]);
	    BSsj11[1] = float.Parse(wAR[45]);
	    BSsj11[2] = float.Parse(wAR[46]);
	    BSsj11[3] = float.Parse(wAR[47]);
	    BSsj12[0] = float.Parse(wAR[48]);
	    BSsj12[1] = float.Parse(wAR[49]);
	    BSsj12[2] = float.Parse(wAR[50]);
	    BSsj12[3] = float.Parse(wAR[51]);
	    BSsj13[0] = float.Parse(wAR[52]);
	    BSsj13[1] = float.Parse(wAR[53]);
	    BSsj13[2] = float.Parse(wAR[54]);
	    BSsj13[3] = float.Parse(wAR[55]);
	    BSsj14[0] = float.Parse(wAR[56]);
	    BSsj14[1] = float.Parse(wAR[57]);
	    BSsj14[2] = float.Parse(wAR[58]);
	    BSsj14[3] = float.Parse(wAR[59]);

	    CPositionSet.GUIButtonPositionSetting(BSsj00,0);	//＜＜ＧＵＩボタン　「数字盤1」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj01,0);	//＜＜ＧＵＩボタン　「数字盤2」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj02,0);	//＜＜ＧＵＩボタン　「数字盤3」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj03,0);	//＜＜ＧＵＩボタン　「数字盤4」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj04,0);	//＜＜ＧＵＩボタン　「数字盤5」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj05,0);	//＜＜ＧＵＩボタン　「数字盤6」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj06,0);	//＜＜ＧＵＩボタン　「数字盤7」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj07,0);	//＜＜ＧＵＩボタン　「数字盤8」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj08,0);	//＜＜ＧＵＩボタン　「数字盤9」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj09,0);	//＜＜ＧＵＩボタン　「数字盤A」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj10,0);	//＜＜ＧＵＩボタン　「数字盤B」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj11,0);	//＜＜ＧＵＩボタン　「数字盤C」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj12,0);	//＜＜ＧＵＩボタン　「数字盤D」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj13,0);	//＜＜ＧＵＩボタン　「数字盤E」≫
	    CPositionSet.GUIButtonPositionSetting(BSsj14,0);	//＜＜ＧＵＩボタン　「数字盤F」≫

		UDB.wkArea.wkAreaStr[0] = string.Empty;
	}
	//＜＜Cキーにカーソルが重なった時の処理＞≫
	short KeySetProc() {
	    // Returns 8 when the Pkey rectangle is pressed and released within one second. Holding for
	    // longer opens UDB.WebAccess.TweetURL instead, and every other path returns 0.
	    short PresetSw = 0;
	    if (mouseSW==false && Input.touchCount > 0) {
		    // GetTouch(0) throws when no touch is active, so this block runs only while a touch
		    // is present.
		    Vector2 aImput00 = Input.GetTouch(0).position;
		    // Input positions count y from the bottom of the screen. Flipping y matches the Pkey
		    // rectangle, whose x, y, width and height are Pkey[4] to Pkey[7].
		    aImput00.y = Screen.height - aImput00.y;
		    if (KDB.KDB02CtrlBtn.Pkey[4] <= aImput00.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= aImput00.x && KDB.KDB02CtrlBtn.Pkey[5] <= aImput00.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= aImput00.y) {
			    if (Input.touchCount > 0) {
				    if (Input.GetTouch(0).phase == TouchPhase.Began) {
					    // TwTime is a deadline one second after the press. A value of 0 means no
					    // press is pending.
					    TwTime = Time.time + 1;
				    }
			    }
			    if (TwTime > 0) {
				    if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {
					    // Example: a press at 10.0 sets 11.0, and a release at 10.6 returns 8.
					    // Holding past 11.0 opens the URL on the first frame after the deadline
					    // and resets TwTime, so the later release does nothing.
					    if (TwTime >= Time.time) {
						    CPositionSet.KeyImgDisp(8);	//＜＜現在押されているボタンのＩＤを渡してボタンを復帰＞≫					
						    TwTime=0;
						    PresetSw = 8;
					    }
				    } else {
					    // Lifting the finger off the button area doesn't cancel the timer. The URL
					    // can open on a later frame once the pointer is back over the key.
					    if (TwTime < Time.time) {
						    Application.OpenURL(UDB.WebAccess.TweetURL);
						    CPositionSet.KeyImgDisp(8);	//＜＜現在押されているボタンのＩＤを渡してボタンを復帰＞≫					
						    TwTime = 0;
					    }
				    }
			    }
		    }
        }
        // The mouse branch doesn't depend on touchCount, so with mouseSW true only mouse input is
        // read.
        if (mouseSW==true) {
		    Vector2 aImput00 = Input.mousePosition;
		    aImput00.y = Screen.height - aImput00.y;
		    if (KDB.KDB02CtrlBtn.Pkey[4] <= aImput00.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= aImput00.x && KDB.KDB02CtrlBtn.Pkey[5] <= aImput00.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= aImput00.y) {
			    if(Input.GetMouseButtonDown(0)) {
				    TwTime = Time.time + 1;
			    }
			    if (TwTime > 0) {
				    // Same deadline rule as the touch path: a release before TwTime returns 8.
				    if (Input.GetMouseButtonUp(0) == true) {
					    if (TwTime >= Time.time) {
						    CPositionSet.KeyImgDisp(8);	//＜＜現在押されているボタンのＩＤを渡してボタンを復帰＞≫
						    TwTime=0;
						    PresetSw = 8;
					    }
				    } else {
					    if (TwTime < Time.time) {
						    Application.OpenURL(UDB.WebAccess.TweetURL);
						    CPositionSet.KeyImgDisp(8);	//＜＜現在押されているボタンのＩＤを渡してボタンを復帰＞≫					
						    TwTime = 0;
					    }
				    }
			    }
		    }
		    // Releasing the mouse button anywhere, even outside the key, clears the pending
		    // deadline. The touch path has no such reset.
		    if (!Input.GetMouseButton(0)) { TwTime = 0; }
        }
        return PresetSw;
	}
	//＜＜ＧＵＩスライドパネル座標・表示領域セット＞≫
	void  ButtonSLDPosSet() {
	    // Control layouts 1 and 4 span from the right edge of the Manu key to the left edge of the
	    // Akey key. The panel top is 0 and its height comes from BLstS1[5], so BLstS1 needs at
	    // least six elements.
	    if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4) {
		    CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
		    CllSLD[1] = 0;
		    CllSLD[2] = KDB.KDB02CtrlBtn.Akey[4] - CllSLD[0];
		    CllSLD[3] = BLstS1[5];
	    }
	    // Layouts 2 and 5 span from the right edge of Bkey to the left edge of Rkey.
	    if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5) {
		    CllSLD[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
		    CllSLD[1] = 0;
		    CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
		    CllSLD[3] = BLstS1[5];
	    }
	    // Layouts 3 and 6 span from the right edge of Manu to the left edge of Rkey. Any other SW
	    // value leaves CllSLD[0] to [3] as they were.
	    if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6) {
		    CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
		    CllSLD[1] = 0;
		    CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
		    CllSLD[3] = BLstS1[5];
	    }
	    // Elements 4 to 7 receive a copy of the rectangle in elements 0 to 3.
	    CllSLD[4] = CllSLD[0];
	    CllSLD[5] = CllSLD[1];
	    CllSLD[6] = CllSLD[2];
	    CllSLD[7] = CllSLD[3];
	}
//------------------------------------------------------
//＜＜＜＜＜　表示専用シーン　＞＞＞＞＞
//------------------------------------------------------
	//＜＜背景切換（スライド隠し用）＞≫
	void HaikeiDisplay(short DispSW) {
		// Step 1 records whether each sub camera was on before turning both off, and gives the
		// four objects a shared tag. It also sets KDB.HikSw to 1.
		if (DispSW == 1) {
			Camera1Sv = 0;	// ＜＜カメラ非表示復活用１＞≫
			Camera2Sv = 0;	// ＜＜カメラ非表示復活用２＞≫
			KDB.HikSw = 1;
			if (GameObject.Find("CameraSub").GetComponent<Camera>().enabled == true) {Camera1Sv=1;}			
			if (GameObject.Find("CameraSub1").GetComponent<Camera>().enabled == true) {Camera2Sv=1;}			
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
			GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
            GameObject.Find("JiinHaikei").tag = ("Ezy Status Line");  //＜＜Tagは汎用タグを当てる＞≫
            GameObject.Find("JiinAllWaku").tag = ("Ezy Status Line");  //＜＜Tagは汎用タグを当てる＞≫
            GameObject.Find("JiinTitWaku").tag = ("Ezy Status Line");  //＜＜Tagは汎用タグを当てる＞≫
            GameObject.Find("Gui00T").tag = ("Ezy Status Line");  //＜＜Tagは汎用タグを当てる＞≫
        }
        if (DispSW == 2) {
			// Step 2 moves the key images and the four objects to layer 28.
			CPositionSet.KeyImageDepth(28);
            GameObject.Find("JiinHaikei").layer = 28;
            GameObject.Find("JiinAllWaku").layer = 28;
            GameObject.Find("JiinTitWaku").layer = 28;
            GameObject.Find("Gui00T").layer = 28;
        }
        if (DispSW == 3) {
			// Step 3 puts the four objects back on layer 0 with their own tags and sets KDB.HikSw
			// to 0. It turns back on only the cameras step 1 recorded as on. Any DispSW value
			// other than 1 to 3 does nothing.
			CPositionSet.ObjFadeOut(1,255);
			CPositionSet.KeyImageDepth(0);
            GameObject.Find("JiinHaikei").layer = 0;
            GameObject.Find("JiinHaikei").tag = ("Back Image");  //＜＜Tagは背景画像のタグを当てる＞≫
            GameObject.Find("JiinAllWaku").layer = 0;
            GameObject.Find("JiinAllWaku").tag = ("Frame");  //＜＜Tagは枠画像のタグを当てる＞≫
            GameObject.Find("JiinTitWaku").layer = 0;
            GameObject.Find("JiinTitWaku").tag = ("Frame");  //＜＜Tagは枠画像のタグを当てる＞≫
            GameObject.Find("Gui00T").layer = 0;
            GameObject.Find("Gui00T").tag = ("GUI Text Object");  //＜＜Tagはテキストタグを当てる＞≫

			KDB.HikSw = 0;
			if (Camera1Sv == 1) {GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;}	
			if (Camera2Sv == 1) {GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true;}			
		}
	}
	
	
}
