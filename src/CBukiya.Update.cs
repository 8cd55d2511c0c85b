/*
 * Runs the per-frame logic of a shop scene as a state machine held in fields of CBukiya. Update
 * first applies guard checks and a platform quit handler. It then turns one key press into the
 * code Inkey and returns, so a frame with a press skips everything after it. Otherwise it walks a
 * chain of handlers keyed on EnterSW; most fire only once EnterCnt, which Update reads and resets
 * but never increases, reaches KDB.KeyResponse. Handlers switch the active screen code CtrlSW,
 * call helper scripts through SendMessage, read the outcome from UDB.wkArea.wkAreaInt[0] and route
 * it through ErrorSW to the dialog handlers at EnterSW 995 to 999.
 */
using UnityEngine;
using System;

public partial class CBukiya : MonoBehaviour {

	/// <summary>
	/// Handlers are tested in ascending EnterSW order within one call. A handler that sets EnterSW
	/// to 996–999 without returning lets the later dialog block act in the same frame, while one
	/// that returns defers it to the next frame. Most blocks end by zeroing EnterSW and EnterCnt,
	/// which is what stops them firing again on the following frame.
	/// </summary>
	void Update () {
		// Either failed check passes a code to CKansu.memoryCrash and abandons the frame; the
		// codes 3 and 1003 keep the two cases apart. These checks come before everything else, so
		// no input or state change happens once they fail.
		if (UDB.UDB01Szk.ID [0] <= 0) { CKansu.memoryCrash (3);  return; }
		if (CDB.crashChk != 1) { CKansu.memoryCrash (1003);  return; }
		// While KDB.HelpDispSW is true the whole method is skipped. The EnterSW 9 handler below
		// sets it, and nothing in Update sets it back to false.
		if (KDB.HelpDispSW == true) { return; }
		// Ｗｅｂプレイヤーの場合 	
		if (KDB.platformSW == 3 && KDB.HikSw == 0) {
			// GetKey is true on every frame the key is held, so this branch runs repeatedly. The
			// CtrlSW != -999 test keeps the first saved screen code in KDB.QuitCtrlSW instead of
			// overwriting it with -999 on later frames. CtrlSW -999 parks the screen logic while
			// the prompt set up by KDBQuitSet(0) is active. Because this returns, Escape on this
			// platform never reaches the Inkey mapping below.
			if (Input.GetKey (KeyCode.Home) || Input.GetKey (KeyCode.Escape) || Input.GetKey (KeyCode.Menu)) { 
				if (CtrlSW != -999) { KDB.QuitCtrlSW = CtrlSW; } KDB.QuitEntSW = 0; KDB.QuitEntCnt = 0;
				CtrlSW = -999;  KDB.KDBQuitSet (0);  return;
			}
		}	
		// KDB.QuitEntCnt acts as a delay compared with KDB.KeyResponse. QuitEntSW 1 quits the
		// application. QuitEntSW 2 calls KDBQuitSet(1), restores the screen code saved when the
		// prompt opened and clears the quit counters.
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) { Application.Quit (); } 
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) { 
			KDB.KDBQuitSet (1);
			CtrlSW = KDB.QuitCtrlSW; KDB.QuitCtrlSW = 0; KDB.QuitEntSW = 0; KDB.QuitEntCnt = 0;
		}
		// Only when UDB.DebugSW is on: records the scene name in UDB.DebugScene, then loads the
		// CheckIt scene.
		if(Input.GetKey(KeyCode.F1) && UDB.DebugSW == true) { UDB.DebugScene = "Bukiya01"; Application.LoadLevel("CheckIt"); }
		// 入力キー情報 
		if(Input.GetKeyDown(KeyCode.UpArrow)) { Inkey = 1; return; }
		if(Input.GetKeyDown(KeyCode.Keypad8)) { Inkey = 1; return; }
		if(Input.GetKeyDown(KeyCode.DownArrow)) { Inkey = 2; return; }
		if(Input.GetKeyDown(KeyCode.Keypad2)) { Inkey = 2; return; }
		if(Input.GetKeyDown(KeyCode.LeftArrow)) { Inkey = 3; return; }
		if(Input.GetKeyDown(KeyCode.Keypad4)) { Inkey = 3; return; }
		if(Input.GetKeyDown(KeyCode.RightArrow)) { Inkey = 4; return; }
		if(Input.GetKeyDown(KeyCode.Keypad6)) { Inkey = 4; return; }
		if(Input.GetKeyDown(KeyCode.Z)) { Inkey = 5; return; }
		if(Input.GetKeyDown(KeyCode.Return)) { Inkey = 5; return; }
		if(Input.GetKeyDown(KeyCode.X)) { Inkey = 6; return; }
		if(Input.GetKeyDown(KeyCode.Escape)) { Inkey = 6; return; }
		if(Input.GetKeyDown(KeyCode.F12)) { Inkey = 7; return; }
		if(Input.GetKeyDown(KeyCode.S)) { Inkey = 8; return; }
		if(Input.GetKeyDown(KeyCode.A)) { Inkey = 9; return; }
		if(Input.GetKeyDown(KeyCode.C)) { Inkey = 10; return; }
		// Only on the listed screen codes do keypad 7 and 1 set Inkey to -3, and keypad 9 and 3
		// set it to -4. These lines do not return, so the wheel and the handlers still run. When
		// several of these keys are pressed in one frame, the last assignment wins.
		if (CtrlSW == 11 || CtrlSW == 12 || CtrlSW == 21 || CtrlSW == 22 ||
		    CtrlSW == 26 || CtrlSW == 33 || CtrlSW == 39 || CtrlSW == 41) {
			if (Input.GetKeyDown (KeyCode.Keypad7)) { Inkey = -3; }
			if (Input.GetKeyDown (KeyCode.Keypad9)) { Inkey = -4; }
			if (Input.GetKeyDown (KeyCode.Keypad1)) { Inkey = -3; }
			if (Input.GetKeyDown (KeyCode.Keypad3)) { Inkey = -4; }
		}
		// Non-zero wheel movement is added into InpWhlUpDw across frames; nothing in Update
		// consumes or clears that sum.
		InpWhl = Input.GetAxis("Mouse ScrollWheel");
		if (InpWhl != 0) { InpWhlUpDw += InpWhl; }
		// The game pad is read only when no keyboard code was set this frame, so keyboard input
		// takes priority over CPositionSet.GamePadRtn.
		if (Inkey == 0) { Inkey = CPositionSet.GamePadRtn (0); }

		// セーブ中のメッセージ表示 
		if (KDB.SaveCnt > 0) {
			// The save text is dropped to layer 0, then moved to layer 9 or 10 to match the
			// enabled sub camera. CameraSub1 is tested last, so it wins when both cameras are on.
			// CPositionSet.SaveTextDisp returns the new KDB.SaveCnt, and the block stops running
			// once that reaches zero or below.
			GameObject.Find ("SaveText").layer = 0;
			if (GameObject.Find ("CameraSub").GetComponent<Camera> ().enabled == true) { GameObject.Find ("SaveText").layer = 9; }
			if (GameObject.Find ("CameraSub1").GetComponent<Camera> ().enabled == true) { GameObject.Find ("SaveText").layer = 10; }
			KDB.SaveCnt = CPositionSet.SaveTextDisp (KDB.SaveCnt);
		}
		// 終了終了終了終了終了終了終了終了終了終了終了終了終了 
		if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse) {
			// Leaving for the title screen sets KDB.ResetSW to 1 and KDB.BGMKeizoku to 0 before
			// the load.
			KDB.ResetSW = 1; KDB.BGMKeizoku = 0; Application.LoadLevel ("Title01");
		}
		// ヘルプダイアログを表示する 
		if (EnterSW == 9) {
			// aFade counts down with the remaining delay. With KDB.KeyResponse 50 and EnterCnt 10,
			// (50 - 10) * 6.20 = 248; at EnterCnt 45 it is 31. Fading happens only in the last 40
			// counts, so 248 is the largest value passed. At or past KeyResponse the product is
			// zero or negative and is clamped to 0.
			float aFade = (float)((KDB.KeyResponse - EnterCnt) * 6.20f); 
			if (aFade <= 0) { aFade = 0f; } 
			if (EnterCnt + 40 >= KDB.KeyResponse) { CPositionSet.ObjFadeOut (2, aFade); }
			if (EnterCnt >= KDB.KeyResponse) { 
				// At the end of the delay the fade is forced to 255 and the state is cleared.
				// Setting HelpDispSW makes later frames skip Update. The layer of KeyImageR is
				// stored in KDB.HelpHkeyLy before the help script receives the code 1301.
				CPositionSet.ObjFadeOut (2, 255);
				EnterSW = 0; EnterCnt = 0;  KDB.HelpDispSW = true;
				KDB.HelpHkeyLy = (Int16)GameObject.Find ("KeyImageR").layer;
				GameObject.Find ("HelpScript").SendMessage ("HelpDisp", 1301);
			}
		}
		// ヘルプダイアログを閉じる後の処理 
		if (EnterSW == 10 && EnterCnt >= KDB.KeyResponse) {
			EnterSW = 0; EnterCnt = 0;
			// Toggles KDB.KDBEzySW between 0 and 1. The return after the first branch matters:
			// without it, the value just set to 0 would match the second test and flip straight
			// back to 1.
			if (KDB.KDBEzySW == 1) { KDB.KDBEzySW = 0; return; } 
			if (KDB.KDBEzySW == 0) { KDB.KDBEzySW = 1; return; }
		}
		// パーティメンバーを選択 
		if (EnterSW >= 11 && EnterSW <= 16 && EnterCnt >= KDB.KeyResponse) { 
			// EnterSW 11 to 16 pick party slot 0 to 5, so EnterSW 13 selects Gui03B and
			// BukPcID[2]. A slot whose label colour equals KDB.Iro[4] is ignored, and the state is
			// simply cleared.
			string [] aGui = new string [] { "Gui01B", "Gui02B", "Gui03B", "Gui04B", "Gui05B", "Gui06B" };
			BukPcIx = (Int16)(EnterSW - 11); 
			if (GameObject.Find (aGui [BukPcIx]).GetComponent<GUIText> ().material.color == KDB.Iro [4]) { 
				EnterSW = 0; EnterCnt = 0;
				return; 
			}
			GameObject.Find ("GuiC00T").GetComponent<GUIText> ().text = GameObject.Find(aGui[BukPcIx]).GetComponent<GUIText>().text;
			Int16 aID = BukPcID[BukPcIx]; 
			// The member's row in CDB.CDB01PC is found by ID, and the nine Jty counters of that
			// row are summed. Any non-zero total blocks entry: Cursor420 is pushed to z 100 on
			// layer 0, and ErrorSW 50 goes to the message dialog. That dialog's close handler puts
			// the cursor back at z -110 on layer 9 and returns to screen 0.
			Int16 aIx = (Int16)Array.IndexOf (CDB.CDB01PC.ID, aID); 
			Int16 aCnt = (Int16)(CDB.CDB01PC.Jty01 [aIx] + CDB.CDB01PC.Jty02 [aIx] + CDB.CDB01PC.Jty03 [aIx]);
			aCnt += (Int16)(CDB.CDB01PC.Jty04 [aIx] + CDB.CDB01PC.Jty05 [aIx] + CDB.CDB01PC.Jty06 [aIx]);
			aCnt += (Int16)(CDB.CDB01PC.Jty07 [aIx] + CDB.CDB01PC.Jty08 [aIx] + CDB.CDB01PC.Jty09 [aIx]);
			if (aCnt > 0) { 
				Vector3 aVec = GameObject.Find ("Cursor420").transform.position;
				GameObject.Find ("Cursor420").transform.position = new Vector3(aVec.x, aVec.y, 100.00f);
				GameObject.Find ("Cursor420").layer = 0;
				ErrorSW = 50; 
				EnterSW = 998; return; 
			}
			// With a total of zero the member is accepted and the screen moves to menu code 1.
			ObjVisible (0); ObjSetting (1);
			CtrlSW = 1; 
			EnterSW = 0; EnterCnt = 0; 
		}
		// 他のエリアに移動する場合 
		if (EnterSW == 17) { 
			float aFade = (float)((KDB.KeyResponse - EnterCnt) * 6.20f); 
			if (aFade <= 0) { aFade = 0f; } 
			if (EnterCnt + 40 >= KDB.KeyResponse) { CPositionSet.ObjFadeOut (1, aFade); }
			if (EnterCnt >= KDB.KeyResponse) {
				KDB.BGMKeizoku = 0;
				if(KDB.SaveAuto == 0) { CPositionSet.AutoSaveProc(); }
				Application.LoadLevel("Town01"); 
			}
		}
		// メニュー部品の選択 
		if (EnterSW >= 21 && EnterSW <= 27 && EnterCnt >= KDB.KeyResponse) { 
			// EnterSW 21 to 26 each open one menu screen (CtrlSW 2, 3, 4, 21, 22 or 25); 24 and 25
			// also call ObjVisible(-2). EnterSW 27 runs CKansu.SyukinHaibun for the current member
			// and redraws the member strings and header without changing screen.
			if (EnterSW == 21) { CtrlSW = 2; ObjVisible(1); ObjSetting(2); }
			if (EnterSW == 22) { CtrlSW = 3; ObjVisible(1); ObjSetting(3); }
			if (EnterSW == 23) { CtrlSW = 4; ObjVisible(1); ObjSetting(4); }
			if (EnterSW == 24) { CtrlSW = 21; ObjVisible(1); ObjVisible(-2); ObjSetting(21); }
			if (EnterSW == 25) { CtrlSW = 22; ObjVisible(1); ObjVisible(-2); ObjSetting(22); }
			if (EnterSW == 26) { CtrlSW = 25; ObjVisible(1); ObjSetting(25); }
			if (EnterSW == 27) {
				string [] aGui = new string [] { "Gui01B", "Gui02B", "Gui03B", "Gui04B", "Gui05B", "Gui06B" };
				CKansu.SyukinHaibun(0, BukPcID[BukPcIx]);
				BukiyaPTMemberStr(); 
				GameObject.Find ("GuiC00T").GetComponent<GUIText> ().text = GameObject.Find(aGui[BukPcIx]).GetComponent<GUIText>().text;
			}
			EnterSW = 0; EnterCnt = 0;
		}			
		// 部品から戻る時の処理 部品非共通 
		if (EnterSW == 28 && EnterCnt >= KDB.KeyResponse) { 
			// Returning from a menu part redraws the member strings and goes back to screen 0.
			ObjVisible (1); ObjSetting (0);
			BukiyaPTMemberStr(); 
			CtrlSW = 0; 
			EnterSW = 0; EnterCnt = 0;
		}
		// 商品分類を選択した時の処理 
		if ((EnterSW >= 31 && EnterSW <= 39 && EnterCnt >= KDB.KeyResponse) ||
		    (EnterSW >= 41 && EnterSW <= 47 && EnterCnt >= KDB.KeyResponse) ||
		    (EnterSW >= 51 && EnterSW <= 55 && EnterCnt >= KDB.KeyResponse)) {
			// Category codes map by subtracting 20: EnterSW 31 gives BukBuyBunr 11, 47 gives 27
			// and 55 gives 35. KaiSetSW is 2 to 5 for EnterSW 51 to 54 and 0 otherwise. CtrlSW
			// rises by 9 to the list screen, for example 2 becomes 11; EnterSW 118 subtracts the
			// same 9 on the way back.
			ObjVisible (2);
			BukBuyBunr = (Int16)(EnterSW - 20); 
			ItiranSendMsgSyohin (BukBuyBunr, 0);
			ItiranHyouReady ("5," + yListPos + "," + UDB.wkArea.wkAreaStr[0], 0);
			KaiSetSW = 0; 
			if (EnterSW == 51) { KaiSetSW = 2; } if (EnterSW == 52) { KaiSetSW = 3; }
			if (EnterSW == 53) { KaiSetSW = 4; } if (EnterSW == 54) { KaiSetSW = 5; }
			KaimonoStrSet (KaiSetSW, 0, BukPcID [BukPcIx]);
			CtrlSW = (Int16)(CtrlSW + 9);
			EnterSW = 0; EnterCnt = 0; 
		}
		// アイテム一覧から戻る時の処理 
		if ((EnterSW == 40 && EnterCnt >= KDB.KeyResponse) || (EnterSW == 48 && EnterCnt >= KDB.KeyResponse) ||
		    (EnterSW == 56 && EnterCnt >= KDB.KeyResponse)) {
			// Leaving the item list hides the objects of the current screen, then sets up screen
			// 1.
			ObjVisible (CtrlSW);
			ObjSetting (1); 
			CtrlSW = 1; 
			EnterSW = 0;
			EnterCnt = 0; 
		}
		// アイテムステータスから戻る時の処理 
		if (EnterSW == 100 && EnterCnt >= KDB.KeyResponse) { 
			// Closing the item status view sets the key image depth for whichever main camera is
			// on (0, 9 or 10). It then returns to CtrlSWSv, which each handler that opens the
			// status view stores before setting CtrlSW to 10.
			GameObject.Find ("CameraItemStatus").GetComponent<Camera> ().enabled = false;
			if (GameObject.Find ("Camera").GetComponent<Camera> ().enabled == true) { 
				CPositionSet.KeyImageDepth (0); }
			if (GameObject.Find ("CameraSub").GetComponent<Camera> ().enabled == true) { 
				CPositionSet.KeyImageDepth (9); }
			if (GameObject.Find ("CameraSub1").GetComponent<Camera> ().enabled == true) { 
				CPositionSet.KeyImageDepth (10); }
			CtrlSW = CtrlSWSv;
			EnterSW = 0; EnterCnt = 0;
		}
		// 商品を選択した時の処理 
		if (EnterSW >= 111 && EnterSW <= 115 && EnterCnt >= KDB.KeyResponse) {
			string aStr = String.Empty;  
			// The five visible rows map to EnterSW 111 to 115 and are offset by the scroll
			// position yListPos: with yListPos 7, EnterSW 113 reads yListStr[9]. The parsed ID and
			// the member ID go to ItemMidashiCre as "member,item". CtrlSW then steps up by 3 to
			// the detail screen, which EnterSW 123 reverses.
			Int16 aPos = (Int16)(yListPos + EnterSW - 111); 
			BukBuyItID = Int16.Parse (yListStr [aPos]);
			aStr = BukPcID [BukPcIx] + "," + BukBuyItID;
			CtrlSW = (Int16)(CtrlSW + 3);
			EnterSW = 0; EnterCnt = 0;
			GameObject.Find ("Script_BukiHojo").SendMessage ("ItemMidashiCre", aStr);
			ObjSetting (CtrlSW);
		}
		// アイテム参照情報の処理 
		if (EnterSW >= 116 && EnterSW <= 118 && EnterCnt >= KDB.KeyResponse) {
			if (EnterSW == 116) { 
				// KDB.KDBItemSW cycles 0, 1, 2, 0. Value 0 sets the list layout with 11, and 1 or
				// 2 with 12, before the list is rebuilt. An exact float compare of yListCrs.y with
				// -267 decides between two cases: Cursor190 is shown at z -130, or it is hidden at
				// z 100 and Cursor580 is returned to yListCrs.
				KDB.KDBItemSW += 1; if (KDB.KDBItemSW >= 3) { KDB.KDBItemSW = 0; }
				if (KDB.KDBItemSW == 0) { GameObject.Find ("Script_Itiran").SendMessage ("ItiranObjSet", (Int16)11); }
				if (KDB.KDBItemSW >= 1) { GameObject.Find ("Script_Itiran").SendMessage ("ItiranObjSet", (Int16)12); }
				GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", "5," + yListPos + "," + yListSnd);
				if (yListCrs.y == -267f) {
					GameObject.Find ("Cursor190").transform.position = new Vector3(-190f, -267f, -130f); }
				if (yListCrs.y != -267f) { 
					GameObject.Find ("Cursor190").transform.position = new Vector3(-190f, -267f, 100f); 
					GameObject.Find ("Cursor580").transform.position = yListCrs; 
				}
			}
			// Recomputes the member's share through CKansu.SyukinHaibun, then redraws the member
			// strings and the shopping text.
			if (EnterSW == 117) { 
				CKansu.SyukinHaibun(0, BukPcID[BukPcIx]);
				BukiyaPTMemberStr(); 
				KaimonoStrSet(KaiSetSW, 0, BukPcID [BukPcIx]);
			}
			if (EnterSW == 118) {
				// Undoes the +9 from category selection, hides the list and redraws the shopping
				// text in mode 1.
				CtrlSW = (Int16)(CtrlSW - 9);
				ItiranHyouHide(); 
				KaimonoStrSet(1, 0, BukPcID [BukPcIx]);
				ObjSetting (CtrlSW);
			}
			EnterSW = 0; EnterCnt = 0;
		}
		// アイテムを選択した時の処理 
		if (EnterSW >= 121 && EnterSW <= 123 && EnterCnt >= KDB.KeyResponse) {
			if (EnterSW == 121) { 
				// The trailing 0 in "member,item,0" makes ItemBuy a first attempt. SendMessage
				// calls the receiver immediately, so its result code in wkAreaInt[0] is ready on
				// the following lines. Code 1 asks for confirmation (EnterSW 995, ErrorSW 4); 2, 3
				// and 0 show messages with ErrorSW 3, 2 and 5. CtrlSWSv keeps the detail screen,
				// and the close handler returns to CtrlSWSv - 3.
				string aStr = String.Empty; 
				aStr = BukPcID [BukPcIx] + "," + BukBuyItID + ",0"; 
				GameObject.Find ("Script_BukiHojo").SendMessage ("ItemBuy", aStr); 
				GameObject.Find ("Cursor210").transform.position = new Vector3(0f, 20f, 100f); 
				GameObject.Find ("Cursor210").layer = 0;
				CtrlSWSv = CtrlSW; 
				if (UDB.wkArea.wkAreaInt [0] == 1) { EnterSW = 995; ErrorSW = 4; }
				if (UDB.wkArea.wkAreaInt [0] == 2) { EnterSW = 998; ErrorSW = 3; }
				if (UDB.wkArea.wkAreaInt [0] == 3) { EnterSW = 998; ErrorSW = 2; }
				if (UDB.wkArea.wkAreaInt [0] == 0) { EnterSW = 998; ErrorSW = 5; }
				return; 
			}
			// Opens the status view for the chosen item with -1 in the middle field, saving the
			// current screen for EnterSW 100.
			if (EnterSW == 122) { 
				string aStr = String.Empty;
				aStr = BukBuyItID + ",-1," + BukBuyItID; 
				GameObject.Find ("ScriptItemStatus").SendMessage ("StatusItemSet", aStr);
				GameObject.Find ("CameraItemStatus").GetComponent<Camera> ().enabled = true;
				CtrlSWSv = CtrlSW; CtrlSW = 10;
			}
			if (EnterSW == 123) {
				// Goes back from the detail screen by undoing the +3. The list is rebuilt with
				// mode 1 rather than the 0 used when it was first opened.
				ObjVisible (CtrlSW); CtrlSW = (Int16)(CtrlSW - 3);
				ItiranSendMsgSyohin (BukBuyBunr, 1);
				ItiranHyouReady ("5," + yListPos + "," + UDB.wkArea.wkAreaStr[0], 1); 
				KaimonoStrSet(KaiSetSW, 0, BukPcID [BukPcIx]);
			}
			EnterSW = 0; EnterCnt = 0;
		}
		// 所持品から売却するアイテムを選択した時の処理 			
		if (EnterSW >= 131 && EnterSW <= 142 && EnterCnt >= KDB.KeyResponse) { 
			// EnterSW 131 to 140 are inventory slots 1 to 10 (aPos = EnterSW - 130). The selection
			// cursor is parked at z 100 and a marker cursor is shown in its place. ItemSell is
			// first called with flag 0: outcomes 3 and 2 show ErrorSW 9 and 8, while 1 and 0 open
			// the confirm dialog with ErrorSW 7 or 6. BukSelItPs keeps the slot for the confirmed
			// sale.
			if (EnterSW <= 140) {
				Int16 aPos = (Int16)(EnterSW - 130); 
				string aStr =  BukPcID[BukPcIx] + "," + aPos + ",0"; 
				Vector3 aVec = GameObject.Find ("Cursor290").transform.position;
				GameObject.Find ("Cursor290").transform.position = new Vector3(aVec.x, aVec.y, 100.00f);
				GameObject.Find ("Cursor29w").transform.position = new Vector3(aVec.x, aVec.y, -110.00f);
				GameObject.Find ("Script_BukiHojo").SendMessage ("ItemSell", aStr);
				CtrlSWSv = CtrlSW; BukSelItPs = aPos;
				if (UDB.wkArea.wkAreaInt [0] == 3) { EnterSW = 998; ErrorSW = 9; }
				if (UDB.wkArea.wkAreaInt [0] == 2) { EnterSW = 998; ErrorSW = 8; }
				if (UDB.wkArea.wkAreaInt [0] == 1) { EnterSW = 995; ErrorSW = 7; }
				if (UDB.wkArea.wkAreaInt [0] == 0) { EnterSW = 995; ErrorSW = 6; }
				return; 
			}
			// 141 cycles KDB.KDBItemSW 0→1→2→0 and redraws the inventory. 142 goes back to screen
			// 1, calling ObjSetting(-2) before ObjSetting(1).
			if (EnterSW == 141) { 
				KDB.KDBItemSW += 1; if (KDB.KDBItemSW > 2) { KDB.KDBItemSW = 0; }
				GameObject.Find ("Script_BukiHojo").SendMessage("SyojiDisplay", BukPcID [BukPcIx] + ",1"); 
			}
			if (EnterSW == 142) { 
				ObjVisible (21); ObjSetting (-2); ObjSetting (1);
				CtrlSW = 1; 
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// 所持品から対象のアイテムを選択した時の処理 			
		if (EnterSW >= 151 && EnterSW <= 162 && EnterCnt >= KDB.KeyResponse) { 
			// Same slot scheme as selling, offset 150, sent to ItemKnte. Outcomes 0 and 1 ask for
			// confirmation (ErrorSW 12, 13). Outcome 2 enables ErrCamera and sets key image depth
			// 28 here before showing ErrorSW 11.
			if (EnterSW <= 160) {
				Int16 aPos = (Int16)(EnterSW - 150); 
				string aStr =  BukPcID[BukPcIx] + "," + aPos + ",0"; 
				Vector3 aVec = GameObject.Find ("Cursor290").transform.position;
				GameObject.Find ("Cursor290").transform.position = new Vector3(aVec.x, aVec.y, 100.00f);
				GameObject.Find ("Cursor29w").transform.position = new Vector3(aVec.x, aVec.y, -110.00f);
				GameObject.Find ("Script_BukiHojo").SendMessage ("ItemKnte", aStr);
				CtrlSWSv = CtrlSW; BukSelItPs = aPos;
				if (UDB.wkArea.wkAreaInt [0] == 0) { EnterSW = 995; ErrorSW = 12; }
				if (UDB.wkArea.wkAreaInt [0] == 1) { EnterSW = 995; ErrorSW = 13; }
				if (UDB.wkArea.wkAreaInt [0] == 2) { 
					GameObject.Find ("ErrCamera").GetComponent<Camera> ().enabled = true;
					CPositionSet.KeyImageDepth (28);
					EnterSW = 998; ErrorSW = 11; 
				}
				return; 
			}
			if (EnterSW == 161) { 
				KDB.KDBItemSW += 1; if (KDB.KDBItemSW > 2) { KDB.KDBItemSW = 0; }
				GameObject.Find ("Script_BukiHojo").SendMessage("SyojiDisplay", BukPcID [BukPcIx] + ",1"); 
			}
			if (EnterSW == 162) { 
				ObjVisible (22); ObjSetting (-2); ObjSetting (1);
				CtrlSW = 1; 
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// アイテム強化の処理
		if (EnterSW >= 171 && EnterSW <= 175 && EnterCnt >= KDB.KeyResponse) { 
			// Each choice hides screen 25's objects and opens a sub-screen: 171 → 26, 172 → 33,
			// 173 → 38, 174 → 40, while 175 goes back to 1. Only 26 and 33 also call
			// ObjVisible(-2).
			if (EnterSW == 171) { ObjVisible (25); ObjVisible (-2); ObjSetting (26); CtrlSW = 26; }
			if (EnterSW == 172) { ObjVisible (25); ObjVisible (-2); ObjSetting (33); CtrlSW = 33; }
			if (EnterSW == 173) { ObjVisible (25); ObjSetting (38); CtrlSW = 38; }
			if (EnterSW == 174) { ObjVisible (25); ObjSetting (40); CtrlSW = 40; }
			if (EnterSW == 175) { ObjVisible (25); ObjSetting (1); CtrlSW = 1; }
			EnterSW = 0; EnterCnt = 0; 
		}
		// 強化対象となる武装を選択した時の処理 
		if (EnterSW >= 181 && EnterSW <= 192 && EnterCnt >= KDB.KeyResponse) { 
			if (EnterSW <= 190) {
				// Slots 1 to 10 again, offset 180. ItiranSendMsgKyoka returns 1, 2 or 3 for
				// ErrorSW 17, 18 or 19, and any of these leaves through the return. Otherwise the
				// item ID at this member and slot is looked up in CDB.CDB02SyojiItem. Its range
				// picks the list: up to 2999 opens screen 27 with list kind 11, and 3000 or above
				// opens screen 28 with kind 12.
				Int16 aPos = (Int16)(EnterSW - 180); 
				string aStr =  BukPcID[BukPcIx] + "," + aPos + ",0"; 
				Int16 aCod = ItiranSendMsgKyoka (aStr);
				Vector3 aVec = GameObject.Find ("Cursor290").transform.position;
				GameObject.Find ("Cursor29w").transform.position = new Vector3(aVec.x, aVec.y, -110.00f);
				GameObject.Find ("Cursor290").transform.position = new Vector3(aVec.x, aVec.y, 100.00f);
				CtrlSWSv = CtrlSW; 
				if (aCod == 1) { EnterSW = 998; ErrorSW = 17; } if (aCod == 2) {EnterSW = 998; ErrorSW = 18; }
				if (aCod == 3) { EnterSW = 998; ErrorSW = 19; } if (ErrorSW >= 17) { return; }
				Int16 aCnt = (Int16)CDB.CDB02SyojiItem.ID.Length;
				for (Int16 i = 0; i < aCnt; i++) {
					if (BukPcID [BukPcIx] == CDB.CDB02SyojiItem.ID [i] && aPos == CDB.CDB02SyojiItem.Pos [i]) {
						BukBuyItID = CDB.CDB02SyojiItem.ItemID [i]; BukSelItPs = aPos;
						break;
					}
				}
				ObjVisible(26);
				if (BukBuyItID <= 2999) { CtrlSW = 27; ItiranHyouReady ("11," + yListPos + "," + yListSnd, 0); }
				if (BukBuyItID >= 3000) { CtrlSW = 28; ItiranHyouReady ("12," + yListPos + "," + yListSnd, 0); }
			}
			if (EnterSW == 191) { 
				KDB.KDBItemSW += 1; if (KDB.KDBItemSW > 2) { KDB.KDBItemSW = 0; }				
				GameObject.Find ("Script_BukiHojo").SendMessage("SyojiDisplay", BukPcID [BukPcIx] + ",1"); 
			}
			if (EnterSW == 192) { 
				ObjVisible (26); ObjSetting (-2); ObjSetting (25);
				CtrlSW = 25; 
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// 素材アイテム一覧から強化するアイテムを選択した時の処理 
		if (EnterSW >= 201 && EnterSW <= 205 && EnterCnt >= KDB.KeyResponse) { 
			// Uses the same row offset as the shop list. The chosen material item goes to
			// ItemMidashiCreKyk together with member and slot. CtrlSW rises by 4 (27→31, 28→32),
			// which EnterSW 223 undoes.
			KykKomItID = Int16.Parse (yListStr [yListPos + EnterSW - 201]);
			string aStr = BukPcID [BukPcIx] + "," + BukSelItPs + "," + KykKomItID;
			GameObject.Find ("Script_BukiHojo").SendMessage ("ItemMidashiCreKyk", aStr);
			CtrlSW = (Int16)(CtrlSW + 4);
			EnterSW = 0; EnterCnt = 0;
			ObjSetting (CtrlSW);
		}
 		// 強化の状態を表示 
		if (EnterSW >= 206 && EnterSW <= 208 && EnterCnt >= KDB.KeyResponse) { 
			// 206 hides the list and shows screen 29 with the current screen saved. 207 opens the
			// status view for the item in the selected slot. 208 returns to screen 26.
			if (EnterSW == 206) { 
				ItiranHyouHide (); ObjSetting (-2); ObjSetting (29);
				CtrlSWSv = CtrlSW; CtrlSW = 29; 
			}
			if (EnterSW == 207) { 
				string aStr = String.Empty; 
				aStr = BukBuyItID + "," + BukPcID [BukPcIx] + "," + BukSelItPs; 
				GameObject.Find ("ScriptItemStatus").SendMessage ("StatusItemSet", aStr);
				GameObject.Find ("CameraItemStatus").GetComponent<Camera> ().enabled = true;
				CtrlSWSv = CtrlSW; CtrlSW = 10;
			}
			if (EnterSW == 208) {
				CtrlSW = 26;  ItiranHyouHide (); 
				KaimonoStrSet(1, 0, BukPcID [BukPcIx]);
				ObjSetting (26); 
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// 素材一覧から素材を選択する時の処理 
		if (EnterSW >= 209 && EnterSW <= 218 && EnterCnt >= KDB.KeyResponse) { 
			if (EnterSW <= 216) { 
				Int16 aPos = (Int16)(EnterSW - 208); 
				GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispEraser");
				GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispPosSetTextOnly", aPos); 
				CtrlSW = 30; 
			}
			if (EnterSW == 217) {
				CtrlSW = CtrlSWSv; 
				GameObject.Find ("Gui00T").GetComponent<GUIText> ().text = "強化する";
				GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispEraser");
				if (CtrlSW == 27) { ItiranHyouReady ("11," + yListPos + "," + yListSnd, 0); }
				if (CtrlSW == 28) { ItiranHyouReady ("12," + yListPos + "," + yListSnd, 0); }
			}
			if (EnterSW == 218) { 
				CtrlSW = 29;
				GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispEraserTextOnly");
				ObjSetting (29); 
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// 強化の実行表示 
		if (EnterSW >= 221 && EnterSW <= 223 && EnterCnt >= KDB.KeyResponse) {
			// ItemKyuka reports in wkAreaInt[0]: 1→22, 2→23, 3→26, 4→27, 5→28, 0→24, each going to
			// the message dialog. For 22 and 24 the detail and list are rebuilt right away, using
			// the +4 screen codes 31 and 32. Outcome 24 also calls CDBSort.CDB02SoubiGen and shows
			// the text left in wkAreaStr[4], which the close handler clears.
			if (EnterSW == 221) {
				string aStr = String.Empty;
				aStr = BukPcID [BukPcIx] + "," + BukSelItPs + "," + KykKomItID; 
				GameObject.Find ("Script_BukiHojo").SendMessage ("ItemKyuka", aStr);
				GameObject.Find ("Cursor210").transform.position = new Vector3(0f, 20f, 100f); 
				GameObject.Find ("Cursor210").layer = 0;
				CtrlSWSv = CtrlSW; 
				if (UDB.wkArea.wkAreaInt [0] == 1) { EnterSW = 998; ErrorSW = 22; }
				if (UDB.wkArea.wkAreaInt [0] == 2) { EnterSW = 998; ErrorSW = 23; }
				if (UDB.wkArea.wkAreaInt [0] == 3) { EnterSW = 998; ErrorSW = 26; }
				if (UDB.wkArea.wkAreaInt [0] == 4) { EnterSW = 998; ErrorSW = 27; }
				if (UDB.wkArea.wkAreaInt [0] == 5) { EnterSW = 998; ErrorSW = 28; }
				if (UDB.wkArea.wkAreaInt [0] == 0) { EnterSW = 998; ErrorSW = 24; }
				BukiyaPTMemberStr();
				if (ErrorSW == 22 || ErrorSW == 24) {
					ItiranSendMsgKyoka (BukPcID [BukPcIx] + "," + BukSelItPs + "," + 1);
					GameObject.Find ("Script_BukiHojo").SendMessage ("ItemMidashiCreKyk", aStr);
					if (CtrlSW == 31) { ItiranHyouReady ("11," + yListPos + "," + yListSnd, 1); }
					if (CtrlSW == 32) { ItiranHyouReady ("12," + yListPos + "," + yListSnd, 1); }
					if(ErrorSW == 24) { CDBSort.CDB02SoubiGen(BukPcID [BukPcIx]); } 
				}
				return; 
			}
			if (EnterSW == 222) { 
				// Recomputes the member's share and refreshes the member strings and the
				// enhancement detail.
				CKansu.SyukinHaibun(0, BukPcID[BukPcIx]);
				BukiyaPTMemberStr(); 
				string aStr = BukPcID [BukPcIx] + "," + BukSelItPs + "," + 1;
				ItiranSendMsgKyoka (aStr); 
			}
			if (EnterSW == 223) {
				// Leaves the detail screen, undoing the +4.
				ObjVisible (CtrlSW); CtrlSW = (Int16)(CtrlSW - 4);
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// 生成対象となる武装を選択した時の処理 
		if (EnterSW >= 231 && EnterSW <= 242 && EnterCnt >= KDB.KeyResponse) { 
			if (EnterSW <= 240) {
				// Slots 1 to 10 with offset 230, checked by ItiranSendMsgSeisei. Results 1 and 2
				// give ErrorSW 29 and 30; otherwise screen 34 opens with list kind 13. BukSelItPs
				// is stored before the checks.
				Int16 aPos = (Int16)(EnterSW - 230); 
				string aStr = BukPcID [BukPcIx] + "," + aPos + ",0"; 
				Int16 aCod = ItiranSendMsgSeisei (aStr);
				Vector3 aVec = GameObject.Find ("Cursor290").transform.position;
				GameObject.Find ("Cursor29w").transform.position = new Vector3(aVec.x, aVec.y, -110.00f);
				GameObject.Find ("Cursor290").transform.position = new Vector3(aVec.x, aVec.y, 100.00f);
				CtrlSWSv = CtrlSW; BukSelItPs = aPos;
				if (aCod == 1) { EnterSW = 998; ErrorSW = 29; return; }
				if (aCod == 2) { EnterSW = 998; ErrorSW = 30; return; }
				ObjVisible(33); CtrlSW = 34;
				ItiranHyouReady ("13," + yListPos + "," + yListSnd, 0);
			}
			if (EnterSW == 241) { 
				KDB.KDBItemSW += 1; if (KDB.KDBItemSW > 2) { KDB.KDBItemSW = 0; }				
				GameObject.Find ("Script_BukiHojo").SendMessage("SyojiDisplay", BukPcID [BukPcIx] + ",1"); 
			}
			if (EnterSW == 242) { 
				ObjVisible (33); ObjSetting (-2); ObjSetting (25);
				CtrlSW = 25; 
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// 素材アイテム一覧から生成するアイテムを選択した時の処理 
		if (EnterSW >= 251 && EnterSW <= 255 && EnterCnt >= KDB.KeyResponse) { 
			// The row picks the item to create, and CtrlSW rises by 3 (34→37), which EnterSW 271
			// undoes.
			BukSeiItID = Int16.Parse (yListStr [yListPos + EnterSW - 251]);
			GameObject.Find ("Script_BukiHojo").SendMessage ("ItemMidashiCreSei", BukSeiItID);
			CtrlSW = (Int16)(CtrlSW + 3);
			EnterSW = 0; EnterCnt = 0;
			ObjSetting (CtrlSW);
		}
 		// 生成の状態を表示 
		if (EnterSW >= 256 && EnterSW <= 258 && EnterCnt >= KDB.KeyResponse) { 
			if (EnterSW == 256) { 
				ItiranHyouHide (); ObjSetting (-2); ObjSetting (35);
				CtrlSWSv = CtrlSW; CtrlSW = 35; 
			}
			if (EnterSW == 257) { 
				// 257 shows the status of the item held in the selected slot. CKansu.HaveItem1
				// returns comma fields, the first of which is the item ID.
				string [] aCut = CKansu.HaveItem1 (BukPcID [BukPcIx], BukSelItPs).Split (new Char [] { ',' });
				Int16 aItID = Int16.Parse (aCut [0]);
				string aStr = String.Empty; 
				aStr = aItID + "," + BukPcID [BukPcIx] + "," + BukSelItPs; 
				GameObject.Find ("ScriptItemStatus").SendMessage ("StatusItemSet", aStr);
				GameObject.Find ("CameraItemStatus").GetComponent<Camera> ().enabled = true;
				CtrlSWSv = CtrlSW; CtrlSW = 10;
			}
			if (EnterSW == 258) {
				CtrlSW = 33;  ItiranHyouHide (); 
				KaimonoStrSet(1, 0, BukPcID [BukPcIx]);
				ObjSetting (33); 
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// 素材一覧から素材を選択する時の処理 
		if (EnterSW >= 259 && EnterSW <= 268 && EnterCnt >= KDB.KeyResponse) { 
			if (EnterSW <= 266) { 
				Int16 aPos = (Int16)(EnterSW - 258); 
				GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispEraser");
				GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispPosSetTextOnly", aPos); 
				CtrlSW = 36; 
			}
			if (EnterSW == 267) {
				CtrlSW = CtrlSWSv; 
				GameObject.Find ("Gui00T").GetComponent<GUIText> ().text = "生成する";
				GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispEraser");
				ItiranHyouReady (13 + "," + yListPos + "," + yListSnd, 0);
			}
			if (EnterSW == 268) { 
				CtrlSW = 35;
				GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispEraserTextOnly");
				ObjSetting (35); 
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// 生成の実行表示 
		if (EnterSW >= 269 && EnterSW <= 271 && EnterCnt >= KDB.KeyResponse) {
			if (EnterSW == 269) { 
				string aStr = String.Empty; 
				// yIx is the row of the chosen item's ID in yListStr, or -1 from Array.IndexOf
				// when it is absent. The trailing 0 makes ItemSeisei a first attempt. Outcome 3
				// asks for confirmation (ErrorSW 34); 1, 2, 4 and 0 show ErrorSW 32, 33, 36 and
				// 35.
				Int16 yIx = (Int16)(Array.IndexOf (yListStr, "" + BukSeiItID));
				aStr = BukPcID [BukPcIx] + "," + BukSelItPs + "," + BukSeiItID + "," + yIx + "," + 0;
				GameObject.Find ("Script_BukiHojo").SendMessage ("ItemSeisei", aStr);
				GameObject.Find ("Cursor210").transform.position = new Vector3(0f, 20f, 100f); 
				GameObject.Find ("Cursor210").layer = 0;
				CtrlSWSv = CtrlSW; 
				if (UDB.wkArea.wkAreaInt [0] == 1) { EnterSW = 998; ErrorSW = 32; }
				if (UDB.wkArea.wkAreaInt [0] == 2) { EnterSW = 998; ErrorSW = 33; }
				if (UDB.wkArea.wkAreaInt [0] == 3) { EnterSW = 995; ErrorSW = 34; }
				if (UDB.wkArea.wkAreaInt [0] == 4) { EnterSW = 998; ErrorSW = 36; }
				if (UDB.wkArea.wkAreaInt [0] == 0) { EnterSW = 998; ErrorSW = 35; }
				BukiyaPTMemberStr();
				ItiranSendMsgSeisei (BukPcID [BukPcIx] + "," + BukSelItPs + "," + 1); 
				return; 
			}
			if (EnterSW == 270) { 
				CKansu.SyukinHaibun(0, BukPcID[BukPcIx]);
				BukiyaPTMemberStr(); 
				ItiranSendMsgSeisei (BukPcID [BukPcIx] + "," + BukSelItPs + "," + 1); 
			}
			if (EnterSW == 271) {
				ObjVisible (CtrlSW); CtrlSW = (Int16)(CtrlSW - 3);
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// 素材分解の素材種別の処理 
		if (EnterSW >= 272 && EnterSW <= 280 && EnterCnt >= KDB.KeyResponse) { 
			if (EnterSW <= 279) { 
				// EnterSW 272 to 279 select material kind 1 to 8 for breakdown, fill list kind 14
				// with middle field 0 and open screen 39. 280 returns to screen 25.
				BukSziSybt = (Int16)(EnterSW - 271); 
				GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispEraser");
				ItiranSendMsgSozai (BukSziSybt + "," + 0 + "," + 0);
				ItiranHyouReady ("14," + yListPos + "," + yListSnd, 0);
				CtrlSW = 39; 
			}
			if (EnterSW == 280) {
				GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispEraser");
				ObjSetting (25);
				CtrlSW = 25; 
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// 武装から獲得できる素材を選択した時の処理 
		if (EnterSW >= 281 && EnterSW <= 285 && EnterCnt >= KDB.KeyResponse) { 
			// The row is yListPos plus 0 to 4. This block neither returns nor clears EnterSW, so
			// the 998 it sets is handled further down in the same frame. Outcome 0 (ErrorSW 40)
			// refreshes the list, member strings and shopping text at once. Its message comes from
			// wkAreaStr[3], which is cleared when the dialog closes.
			Vector3 aVec = GameObject.Find ("Cursor580").transform.position;
			Int16 aPos = (Int16)(yListPos + EnterSW - 281); 
			string aStr = BukPcID [BukPcIx] + "," + aPos;  
			GameObject.Find ("Script_BukiHojo").SendMessage ("ItemSozaiGouse", aStr);
			GameObject.Find ("Cursor58w").transform.position = new Vector3(aVec.x, aVec.y, -130.00f);
			GameObject.Find ("Cursor580").transform.position = new Vector3(aVec.x, aVec.y, 100.00f);
			GameObject.Find ("Cursor580").layer = 0;
			CtrlSWSv = CtrlSW; 
			if (UDB.wkArea.wkAreaInt [0] == 1) { EnterSW = 998; ErrorSW = 37; }
			if (UDB.wkArea.wkAreaInt [0] == 2) { EnterSW = 998; ErrorSW = 38; }
			if (UDB.wkArea.wkAreaInt [0] == 3) { EnterSW = 998; ErrorSW = 39; }
			if (UDB.wkArea.wkAreaInt [0] == 4) { EnterSW = 998; ErrorSW = 41; }
			if (UDB.wkArea.wkAreaInt [0] == 0) { EnterSW = 998; ErrorSW = 40; }
			if (ErrorSW == 40) { 
				ItiranSendMsgSozai (BukSziSybt + "," + 0 + "," + 1);
				ItiranHyouReady ("14," + yListPos + "," + yListSnd, 1);
				BukiyaPTMemberStr(); 
				KaimonoStrSet(0, 0, BukPcID [BukPcIx]);
			}
		}
		// 素材分解の処理 
		if (EnterSW >= 286 && EnterSW <= 288 && EnterCnt >= KDB.KeyResponse) {
			// Same three actions as the purchase list: 286 cycles KDBItemSW and redraws with mode
			// 1, 287 recomputes the share, and 288 returns to screen 38.
			if (EnterSW == 286) { 
				KDB.KDBItemSW += 1; if (KDB.KDBItemSW >= 3) { KDB.KDBItemSW = 0; }
				ItiranSendMsgSozai (BukSziSybt + "," + 0 + "," + 1);
				ItiranHyouReady ("14," + yListPos + "," + yListSnd, 1);
			}
			if (EnterSW == 287) { 
				CKansu.SyukinHaibun(0, BukPcID[BukPcIx]);
				BukiyaPTMemberStr();
				KaimonoStrSet(0, 0, BukPcID [BukPcIx]);
			}
			if (EnterSW == 288) {
				CtrlSW = 38; ItiranHyouHide (); 
				KaimonoStrSet(1, 0, BukPcID [BukPcIx]);
				ObjSetting (38); ObjSetting (-2); 
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// 素材加工の素材種別の処理 
		if (EnterSW >= 289 && EnterSW <= 297 && EnterCnt >= KDB.KeyResponse) { 
			if (EnterSW <= 296) { 
				// Crafting uses kind EnterSW - 288 and sends middle field 1 instead of the 0 used
				// for breakdown, with list kind 15 and screen 41.
				BukSziSybt = (Int16)(EnterSW - 288); 
				GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispEraser");
				ItiranSendMsgSozai (BukSziSybt + "," + 1 + "," + 0);
				ItiranHyouReady ("15," + yListPos + "," + yListSnd, 0);
				CtrlSW = 41; 
			}
			if (EnterSW == 297) {
				GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispEraser");
				ObjSetting (25);
				CtrlSW = 25; 
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// 武装から獲得できる素材を選択した時の処理 
		if (EnterSW >= 298 && EnterSW <= 302 && EnterCnt >= KDB.KeyResponse) { 
			// Follows the breakdown flow but calls ItemSozaiBukai, mapping outcomes 1 to 4 to
			// ErrorSW 42 to 45 and outcome 0 to 46.
			Vector3 aVec = GameObject.Find ("Cursor580").transform.position;
			Int16 aPos = (Int16)(yListPos + EnterSW - 298); 
			string aStr = BukPcID [BukPcIx] + "," + aPos;  
			GameObject.Find ("Script_BukiHojo").SendMessage ("ItemSozaiBukai", aStr);
			GameObject.Find ("Cursor58w").transform.position = new Vector3(aVec.x, aVec.y, -130.00f);
			GameObject.Find ("Cursor580").transform.position = new Vector3(aVec.x, aVec.y, 100.00f);
			GameObject.Find ("Cursor580").layer = 0;
			CtrlSWSv = CtrlSW; 
			if (UDB.wkArea.wkAreaInt [0] == 1) { EnterSW = 998; ErrorSW = 42; }
			if (UDB.wkArea.wkAreaInt [0] == 2) { EnterSW = 998; ErrorSW = 43; }
			if (UDB.wkArea.wkAreaInt [0] == 3) { EnterSW = 998; ErrorSW = 44; }
			if (UDB.wkArea.wkAreaInt [0] == 4) { EnterSW = 998; ErrorSW = 45; }
			if (UDB.wkArea.wkAreaInt [0] == 0) { EnterSW = 998; ErrorSW = 46; }
			if (ErrorSW == 46) { 
				ItiranSendMsgSozai (BukSziSybt + "," + 1 + "," + 1);
				ItiranHyouReady ("15," + yListPos + "," + yListSnd, 1);
				BukiyaPTMemberStr(); 
				KaimonoStrSet(0, 0, BukPcID [BukPcIx]);
			}
		}
		// 素材加工の処理 
		if (EnterSW >= 303 && EnterSW <= 305 && EnterCnt >= KDB.KeyResponse) {
			if (EnterSW == 303) { 
				KDB.KDBItemSW += 1; if (KDB.KDBItemSW >= 3) { KDB.KDBItemSW = 0; }
				ItiranSendMsgSozai (BukSziSybt + "," + 1 + "," + 1);
				ItiranHyouReady ("15," + yListPos + "," + yListSnd, 1);
			}
			if (EnterSW == 304) { 
				CKansu.SyukinHaibun(0, BukPcID[BukPcIx]);
				BukiyaPTMemberStr(); 
				KaimonoStrSet(0, 0, BukPcID [BukPcIx]);
			}
			if (EnterSW == 305) {
				// 305 returns to screen 40.
				CtrlSW = 40; ItiranHyouHide (); 
				KaimonoStrSet(1, 0, BukPcID [BukPcIx]);
				ObjSetting (40); ObjSetting (-2); 
			}
			EnterSW = 0; EnterCnt = 0; 
		}
		// メンバーを横スクロールの処理 
		if (EnterSW >= 401 && EnterSW <= 402) {
			// aSet picks which labels slide: 1 for the single header used on screens 11, 12, 39,
			// 41 and any other screen, 2 for the three-line headers on 21, 22, 26, 33. This block
			// runs every frame without waiting on EnterCnt. xMove is fixed on the first frame as
			// distance over KDB.KeyResponse: a 300-pixel gap with KeyResponse 30 gives 10 per
			// frame, so the slide takes about 30 frames.
			Int16 aSet = 1; if (CtrlSW == 11 || CtrlSW == 12 || CtrlSW == 39 || CtrlSW == 41) { aSet = 1; }
			if (CtrlSW == 21 || CtrlSW == 22 || CtrlSW == 26 || CtrlSW == 33) { aSet = 2; }
			if (xMove == 0) { 
				if (aSet == 1 && EnterSW == 401) { xMove = (xCnPos [0].x - xBfPos [1].x) / (float)KDB.KeyResponse; }
				if (aSet == 1 && EnterSW == 402) { xMove = (xAtPos [1].x - xCnPos [0].x) / (float)KDB.KeyResponse; }
				if (aSet == 2 && EnterSW == 401) { xMove = (xCnPosA [0].x - xBfPosA [1].x) / (float)KDB.KeyResponse; }
				if (aSet == 2 && EnterSW == 402) { xMove = (xAtPosA [1].x - xCnPosA [0].x) / (float)KDB.KeyResponse; }
			}
			if (aSet == 1) { 
				// 401 moves the centre and left labels right until the left one reaches the centre
				// x; 402 moves the centre and right labels left.
				if (EnterSW == 401 && xCnPos [0].x > xBfPos [1].x) { 
					xCnPos [1].x = xCnPos [1].x + xMove;  xBfPos [1].x = xBfPos [1].x + xMove; 
					GameObject.Find ("GuiC00T").GetComponent<GUIText> ().pixelOffset = xCnPos [1];
					GameObject.Find ("I0bBf").GetComponent<GUIText> ().pixelOffset = xBfPos [1];
				}
				if (EnterSW == 402 && xCnPos [0].x < xAtPos [1].x) { 
					xCnPos [1].x = xCnPos [1].x - xMove;  xAtPos [1].x = xAtPos [1].x - xMove; 
					GameObject.Find ("GuiC00T").GetComponent<GUIText> ().pixelOffset = xCnPos [1];
					GameObject.Find ("I0bAt").GetComponent<GUIText> ().pixelOffset = xAtPos [1];
				}
			}
			if (aSet == 2) { 
				if (EnterSW == 401 && xCnPosA [0].x > xBfPosA [1].x) { 
					xCnPosA [1].x = xCnPosA [1].x + xMove;  xCnPosB [1].x = xCnPosB [1].x + xMove; 
					xCnPosC [1].x = xCnPosC [1].x + xMove;  xBfPosA [1].x = xBfPosA [1].x + xMove; 
					xBfPosB [1].x = xBfPosB [1].x + xMove;  xBfPosC [1].x = xBfPosC [1].x + xMove; 
					GameObject.Find ("GSeA01").GetComponent<GUIText> ().pixelOffset = xCnPosA [1];
					GameObject.Find ("GSeA02").GetComponent<GUIText> ().pixelOffset = xCnPosB [1];
					GameObject.Find ("GSeA03").GetComponent<GUIText> ().pixelOffset = xCnPosC [1];
					GameObject.Find ("GSeBf1").GetComponent<GUIText> ().pixelOffset = xBfPosA [1];
					GameObject.Find ("GSeBf2").GetComponent<GUIText> ().pixelOffset = xBfPosB [1];
					GameObject.Find ("GSeBf3").GetComponent<GUIText> ().pixelOffset = xBfPosC [1];
				}
				if (EnterSW == 402 && xCnPosA [0].x < xAtPosA [1].x) { 
					xCnPosA [1].x = xCnPosA [1].x - xMove;  xCnPosB [1].x = xCnPosB [1].x - xMove; 
					xCnPosC [1].x = xCnPosC [1].x - xMove;  xAtPosA [1].x = xAtPosA [1].x - xMove; 
					xAtPosB [1].x = xAtPosB [1].x - xMove;  xAtPosC [1].x = xAtPosC [1].x - xMove; 
					GameObject.Find ("GSeA01").GetComponent<GUIText> ().pixelOffset = xCnPosA [1];
					GameObject.Find ("GSeA02").GetComponent<GUIText> ().pixelOffset = xCnPosB [1];
					GameObject.Find ("GSeA03").GetComponent<GUIText> ().pixelOffset = xCnPosC [1];
					GameObject.Find ("GSeAt1").GetComponent<GUIText> ().pixelOffset = xAtPosA [1];
					GameObject.Find ("GSeAt2").GetComponent<GUIText> ().pixelOffset = xAtPosB [1];
					GameObject.Find ("GSeAt3").GetComponent<GUIText> ().pixelOffset = xAtPosC [1];
				}
			}
			Int16 aCod = 0; 
			// aCod turns 1 once the incoming label has reached or passed the centre x, which ends
			// the slide.
			if (aSet == 1 && EnterSW == 401 && xCnPos [0].x <= xBfPos [1].x) { aCod = 1; }
			if (aSet == 1 && EnterSW == 402 && xCnPos [0].x >= xAtPos [1].x) { aCod = 1; }
			if (aSet == 2 && EnterSW == 401 && xCnPosA [0].x <= xBfPosA [1].x) { aCod = 1; }
			if (aSet == 2 && EnterSW == 402 && xCnPosA [0].x >= xAtPosA [1].x) { aCod = 1; }
			if (aCod == 1) {
				// BukiyaPartyMembers returns comma fields: field 3 becomes the new index for 401
				// and field 4 for 402. The current screen is then redrawn for the new member.
				string [] aCut = BukiyaPartyMembers().Split (new Char [] { ',' });
				if (EnterSW == 401) { BukPcIx = Int16.Parse (aCut [3]); } 
				if (EnterSW == 402) { BukPcIx = Int16.Parse (aCut [4]); } 
				if (CtrlSW >= 11 && CtrlSW <= 13) { 
					ItiranSendMsgSyohin (BukBuyBunr, 1);
					ItiranHyouReady ("5," + yListPos + "," + UDB.wkArea.wkAreaStr[0], 0);
				}
				if (CtrlSW == 21) { ObjSetting (21); }
				if (CtrlSW == 22) { ObjSetting (22); }
				if (CtrlSW == 26) { ObjSetting (26); }
				if (CtrlSW == 33) { ObjSetting (33); }
				if (CtrlSW == 39) { ItiranHyouReady ("14," + yListPos + "," + yListSnd, 1); }
				if (CtrlSW == 41) { ItiranHyouReady ("15," + yListPos + "," + yListSnd, 1); }
				// Offsets go back to the resting [0] positions, and the side labels of set 2 are
				// emptied so only the centre shows the new member.
				if (aSet == 1) { 
					GameObject.Find ("GuiC00T").GetComponent<GUIText> ().pixelOffset = xCnPos [0];
					GameObject.Find ("I0bBf").GetComponent<GUIText> ().pixelOffset = xBfPos [0]; 
					GameObject.Find ("I0bAt").GetComponent<GUIText> ().pixelOffset = xAtPos [0];
					GameObject.Find ("I0bBf").layer = 9; GameObject.Find ("I0bAt").layer = 9;
					CPositionSet.KeyImageDepth (10); 
				}
				if (aSet == 2) { 
					GameObject.Find ("GSeA01").GetComponent<GUIText> ().pixelOffset = xCnPosA [0];
					GameObject.Find ("GSeA02").GetComponent<GUIText> ().pixelOffset = xCnPosB [0]; 
					GameObject.Find ("GSeA03").GetComponent<GUIText> ().pixelOffset = xCnPosC [0];
					GameObject.Find ("GSeBf1").GetComponent<GUIText> ().pixelOffset = xBfPosA [0];
					GameObject.Find ("GSeBf2").GetComponent<GUIText> ().pixelOffset = xBfPosB [0]; 
					GameObject.Find ("GSeBf3").GetComponent<GUIText> ().pixelOffset = xBfPosC [0];
					GameObject.Find ("GSeAt1").GetComponent<GUIText> ().pixelOffset = xAtPosA [0];
					GameObject.Find ("GSeAt2").GetComponent<GUIText> ().pixelOffset = xAtPosB [0]; 
					GameObject.Find ("GSeAt3").GetComponent<GUIText> ().pixelOffset = xAtPosC [0];
					GameObject.Find ("GSeBf1").GetComponent<GUIText> ().text = String.Empty;
					GameObject.Find ("GSeBf2").GetComponent<GUIText> ().text = String.Empty;
					GameObject.Find ("GSeBf3").GetComponent<GUIText> ().text = String.Empty;
					GameObject.Find ("GSeAt1").GetComponent<GUIText> ().text = String.Empty;
					GameObject.Find ("GSeAt2").GetComponent<GUIText> ().text = String.Empty;
					GameObject.Find ("GSeAt3").GetComponent<GUIText> ().text = String.Empty;
					CPositionSet.KeyImageDepth (10); 
				}
				GameObject.Find ("ItiWaku9").layer = 10; 
				GameObject.Find ("ErrCamera").GetComponent<Camera> ().enabled = false;
				// Zeroing xMove makes the next slide compute its step afresh.
				xMove = 0;
				EnterSW = 0; EnterCnt = 0;
			}
		}
		// 警告表示の処理 
		if (EnterSW == 991) {
			// Fades like the other transitions, then shows ErrCamera and background 2 and stores
			// the screen in CtrlSWHk. The close handler uses ErrorSW 1 to restore that screen with
			// background 3.
			ErrorSW = 1; 
			float aFade = (float)((KDB.KeyResponse - EnterCnt) * 6.20f); 
			if (aFade <= 0) { aFade = 0f; } 
			if (EnterCnt + 40 >= KDB.KeyResponse) { CPositionSet.ObjFadeOut (1, aFade); }
			if (EnterCnt >= KDB.KeyResponse) {
				GameObject.Find ("ErrCamera").GetComponent<Camera> ().enabled = true;
				HaikeiDisplay (2);
				CtrlSWHk = CtrlSW;
				EnterSW = 0;  EnterCnt = 0;
			}
		}
		// ４択の表示や選択時の処理 
		if (EnterSW == 995 && EnterCnt >= KDB.KeyResponse) { 
			// Sets up the confirm dialog and parks input on screen 995. ErrorSW 6, 7, 12 and 13
			// put the helper text from wkAreaStr[0] in ErrText and a second message in GSeE01; 34
			// uses wkAreaStr[6].
			GameObject.Find ("ErrCamera").GetComponent<Camera> ().enabled = true;
			GameObject.Find ("ErrCube1").transform.position = new Vector3(0f, 60f, 120f);
			GameObject.Find ("ErrCursor").transform.position = new Vector3(120f, -25f, 110.00f);
			GameObject.Find ("GSeE01").GetComponent<GUIText> ().text = String.Empty;
			if (ErrorSW == 4) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg21; }
			if (ErrorSW == 6) { 
				GameObject.Find ("ErrText").GetComponent<GUIText> ().text = UDB.wkArea.wkAreaStr[0];
				GameObject.Find ("GSeE01").GetComponent<GUIText> ().text = BMsg22; }
			if (ErrorSW == 7) { 
				GameObject.Find ("ErrText").GetComponent<GUIText> ().text = UDB.wkArea.wkAreaStr[0];
				GameObject.Find ("GSeE01").GetComponent<GUIText> ().text = BMsg23; }
			if (ErrorSW == 12) { 
				GameObject.Find ("ErrText").GetComponent<GUIText> ().text = UDB.wkArea.wkAreaStr[0];
				GameObject.Find ("GSeE01").GetComponent<GUIText> ().text = BMsg24; }
			if (ErrorSW == 13) { 
				GameObject.Find ("ErrText").GetComponent<GUIText> ().text = UDB.wkArea.wkAreaStr[0];
				GameObject.Find ("GSeE01").GetComponent<GUIText> ().text = BMsg25; }
			if (ErrorSW == 34) { 
				GameObject.Find ("ErrText").GetComponent<GUIText> ().text = UDB.wkArea.wkAreaStr[6];
				GameObject.Find ("GSeE01").GetComponent<GUIText> ().text = BMsg26; }
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GSeE01"), GSeE02p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("ErrText"), ErrTP1);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("ErrTextY"), ErrTPy);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("ErrTextN"), ErrTPn);
			EnterSW = 0;  EnterCnt = 0;
			CtrlSW = 995;
		}
		// ４択を選択時の処理 
		if (EnterSW >= 996 && EnterSW <= 997 && EnterCnt >= KDB.KeyResponse) { 
			// Both answers hide the confirm dialog by moving its objects off-screen and its texts
			// to -99. EnterSW 996 resends the pending request with trailing flag 1 and shows the
			// result. 997 sends nothing and goes to 999 with a message code; EnterCnt is not reset
			// on that path, so the 999 handler runs in the same frame.
			GameObject.Find ("ErrCamera").GetComponent<Camera> ().enabled = false;
			GameObject.Find ("ErrCube1").transform.position = new Vector3(0f, 2000f, 120f);
			GameObject.Find ("ErrCursor").transform.position = new Vector3(0f, 2000f, 110.00f);
			GameObject.Find ("ErrText").GetComponent<GUIText> ().pixelOffset = new Vector2(-99, -99);
			GameObject.Find ("ErrTextY").GetComponent<GUIText> ().pixelOffset = new Vector2(-99, -99);
			GameObject.Find ("ErrTextN").GetComponent<GUIText> ().pixelOffset = new Vector2(-99, -99);
			GameObject.Find ("GSeE01").GetComponent<GUIText> ().pixelOffset = new Vector2(-99, -99);
			if (ErrorSW == 4) {
				if (EnterSW == 996) {
					string aStr = String.Empty; 
					// A confirmed purchase shows ErrorSW 5; declining shows ErrorSW 2.
					aStr = BukPcID [BukPcIx] + "," + BukBuyItID + ",1"; 
					GameObject.Find ("Script_BukiHojo").SendMessage ("ItemBuy", aStr); 
					ErrorSW = 5; EnterSW = 998; 
				}
				if (EnterSW == 997) { 
					ErrorSW = 2; EnterSW = 999; 
				}
			}
			if (ErrorSW == 6 || ErrorSW == 7) {
				if (EnterSW == 996) { 
					string [] aGui = new string [] { "Gui01B", "Gui02B", "Gui03B", "Gui04B", "Gui05B", "Gui06B" };
					string aStr = BukPcID [BukPcIx] + "," + BukSelItPs + ",1";
					Int16 aItem = 0, aCnt = 0, aCnt2 = 0;
					Vector3 aVec = GameObject.Find ("Cursor29w").transform.position;
					// Before selling, finds the item in the chosen slot, then checks its stock row
					// in CDB.CDB10Zaiko. ErrorSW becomes -11 if stock is 0 or less, 10 if it is 1
					// or more, and -10 if no row matches. The 998 block turns -11 and -10 into
					// their own messages and then sets 10, after its check for 10, so the chosen
					// text is kept.
					aCnt = (Int16)CDB.CDB02SyojiItem.ID.Length; aCnt2 = (Int16)CDB.CDB10Zaiko.ItemID.Length;
					for (Int16 i = 0; i < aCnt; i++) {
						if (BukPcID [BukPcIx] == CDB.CDB02SyojiItem.ID [i] && BukSelItPs == CDB.CDB02SyojiItem.Pos [i]) {
							aItem = CDB.CDB02SyojiItem.ItemID [i];  break;
						}
					}
					for (Int16 i = 0; i < aCnt2; i++) {
						ErrorSW = -10;
						if (CDB.CDB10Zaiko.ItemID [i] == aItem && CDB.CDB10Zaiko.Zai [i] <= 0) { ErrorSW = -11; break; }
						if (CDB.CDB10Zaiko.ItemID [i] == aItem && CDB.CDB10Zaiko.Zai [i] >= 1) { ErrorSW = 10; break; }
					}
					GameObject.Find ("Script_BukiHojo").SendMessage ("ItemSell", aStr);
					GameObject.Find ("Script_BukiHojo").SendMessage("SyojiDisplay", BukPcID [BukPcIx] + ",1"); 
					BukiyaPTMemberStr ();
					GameObject.Find ("GuiC00T").GetComponent<GUIText> ().text =
						GameObject.Find (aGui [BukPcIx]).GetComponent<GUIText> ().text;
					GameObject.Find ("Cursor29w").transform.position = new Vector3(aVec.x, aVec.y, 100.00f);
					EnterSW = 998; 
				}
				if (EnterSW == 997) {  ErrorSW = 8; EnterSW = 999; }
			}
			if (ErrorSW == 12 || ErrorSW == 13) {
				if (EnterSW == 996) { 
					string [] aGui = new string [] { "Gui01B", "Gui02B", "Gui03B", "Gui04B", "Gui05B", "Gui06B" };
					string aStr = BukPcID [BukPcIx] + "," + BukSelItPs + ",1";
					Vector3 aVec = GameObject.Find ("Cursor29w").transform.position;
					GameObject.Find ("Script_BukiHojo").SendMessage ("ItemKnte", aStr);
					GameObject.Find ("Script_BukiHojo").SendMessage("SyojiDisplay", BukPcID [BukPcIx] + ",1"); 
					BukiyaPTMemberStr (); 
					GameObject.Find ("GuiC00T").GetComponent<GUIText> ().text =
						GameObject.Find (aGui [BukPcIx]).GetComponent<GUIText> ().text;
					GameObject.Find ("Cursor29w").transform.position = new Vector3(aVec.x, aVec.y, 100.00f);
					// For ItemKnte outcome 3, ErrorSW becomes 14; otherwise 3 is added, so 12
					// becomes 15 and 13 becomes 16.
					if (UDB.wkArea.wkAreaInt [0] == 3) { 
						EnterSW = 998; ErrorSW = 14;  EnterCnt = 0;
						return; }
					EnterSW = 998; ErrorSW = (Int16)(ErrorSW + 3);  EnterCnt = 0;
				}
				if (EnterSW == 997) {  ErrorSW = 11; EnterSW = 999; }
			}
			if (ErrorSW == 34) {
				if (EnterSW == 996) { 
					string aStr = String.Empty; 
					// A confirmed creation recomputes yIx and resends with flag 1; ErrorSW 35 then
					// shows the created item's text.
					Int16 yIx = (Int16)(Array.IndexOf (yListStr, "" + BukSeiItID));
					aStr = BukPcID [BukPcIx] + "," + BukSelItPs + "," + BukSeiItID + "," + yIx + "," + 1;
					GameObject.Find ("Script_BukiHojo").SendMessage ("ItemSeisei", aStr);
					BukiyaPTMemberStr();
					ItiranSendMsgSeisei (BukPcID [BukPcIx] + "," + BukSelItPs + "," + 1); 
					ErrorSW = 35; EnterSW = 998; 
				}
				if (EnterSW == 997) { 
					ErrorSW = 32; EnterSW = 999; 
				}
			}
		}
		// ４択を表示する場合の処理 
		if (EnterSW == 998) {
			// Shows the message dialog at key image depth 28. Each listed ErrorSW picks one BMsg
			// text, and several share one (BMsg01 for 2, 14, 22, 32, 37, 42). There is no EnterCnt
			// condition, so this block runs as soon as EnterSW is 998.
			CPositionSet.KeyImageDepth (28);
			GameObject.Find ("ErrCamera").GetComponent<Camera> ().enabled = true;
			GameObject.Find ("ErrCube").transform.position = new Vector3(0f, 90f, 120f);
			GameObject.Find ("ErrPoint").transform.position = new Vector3(0f, 5f, 110.00f);
			if (ErrorSW == 2) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg01; }
			if (ErrorSW == 3) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg02; }
			if (ErrorSW == 5) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg03; }
			if (ErrorSW == 8) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg06; }
			if (ErrorSW == 9) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg05; }
			if (ErrorSW == 10) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg04; }
			if (ErrorSW == -11) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsgB4; ErrorSW = 10; }
			if (ErrorSW == -10) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsgA4; ErrorSW = 10; }
			if (ErrorSW == 11) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg07; }
			if (ErrorSW == 14) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg01; }
			if (ErrorSW == 15) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg09; }
			if (ErrorSW == 16) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg08; }
			if (ErrorSW == 17) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg05; }
			if (ErrorSW == 18) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg10; }
			if (ErrorSW == 19) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg11; }
			if (ErrorSW == 20) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg12; }
			if (ErrorSW == 21) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg13; }
			if (ErrorSW == 22) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg01; }
			if (ErrorSW == 23) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg14; }
			if (ErrorSW == 24) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = UDB.wkArea.wkAreaStr[4]; }
			if (ErrorSW == 25) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg10; }
			if (ErrorSW == 26) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg13; }
			if (ErrorSW == 27) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg10; }
			if (ErrorSW == 28) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg10; }
			if (ErrorSW == 29) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg05; }
			if (ErrorSW == 30) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg15; }
			if (ErrorSW == 31) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg16; }
			if (ErrorSW == 32) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg01; }
			if (ErrorSW == 33) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg17; }
			if (ErrorSW == 36) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg06; }
			if (ErrorSW == 37) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg01; }
			if (ErrorSW == 38) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg18; }
			if (ErrorSW == 39) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg19; }
			if (ErrorSW == 41) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg20; }
			if (ErrorSW == 42) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg01; }
			if (ErrorSW == 43) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg18; }
			if (ErrorSW == 44) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg30; }
			if (ErrorSW == 45) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg31; }
			if (ErrorSW == 50) { GameObject.Find ("ErrText").GetComponent<GUIText> ().text = BMsg32; }
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("ErrText"), ErrTP);
			// For 35, 40 and 46 the text from wkAreaStr[6] or [3] is placed in a two-line layout
			// using ErrTPs and GSeE03p instead of ErrTP.
			if (ErrorSW == 35 || ErrorSW == 40 || ErrorSW == 46) { 
				if (ErrorSW == 35) { 
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = UDB.wkArea.wkAreaStr[6];
					GameObject.Find ("GSeE01").GetComponent<GUIText> ().text = BMsg27; }
				if (ErrorSW == 40) { 
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = UDB.wkArea.wkAreaStr[3];
					GameObject.Find ("GSeE01").GetComponent<GUIText> ().text = BMsg28; }
				if (ErrorSW == 46) { 
					GameObject.Find ("ErrText").GetComponent<GUIText> ().text = UDB.wkArea.wkAreaStr[3];
					GameObject.Find ("GSeE01").GetComponent<GUIText> ().text = BMsg29; }
				CPositionSet.GUItextPositionSetTantai (GameObject.Find ("ErrText"), ErrTPs);
				CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GSeE01"), GSeE03p);
			}
			EnterSW = 0;  EnterCnt = 0;
		}
		// ４択の表示や選択を終わらせる時の処理 
		if (EnterSW == 999 && EnterCnt >= KDB.KeyResponse) {
			// Closes either dialog, resets ErrText line spacing and wSklTxt, and sets key image
			// depth 0, 9 or 11 for the main camera that is on. What follows depends on ErrorSW,
			// which is cleared at the end so the next dialog starts from 0.
			GameObject.Find ("ErrCamera").GetComponent<Camera> ().enabled = false;
			GameObject.Find ("ErrCube").transform.position = new Vector3(0f, 4000f, 120f);
			GameObject.Find ("ErrPoint").transform.position = new Vector3(0f, 4000f, 110.00f);
			GameObject.Find ("ErrText").GetComponent<GUIText> ().pixelOffset = new Vector2(-99, -99);
			GameObject.Find ("GSeE01").GetComponent<GUIText> ().pixelOffset = new Vector2(-99, -99);
			GameObject.Find ("ErrText").GetComponent<GUIText> ().lineSpacing = 1f;
			GameObject.Find ("wSklTxt").GetComponent<GUIText> ().text = String.Empty;
			if (GameObject.Find ("Camera").GetComponent<Camera> ().enabled == true) { 
				CPositionSet.KeyImageDepth (0); }
			if (GameObject.Find ("CameraSub").GetComponent<Camera> ().enabled == true) { 
				CPositionSet.KeyImageDepth (9); }
			if (GameObject.Find ("CameraSub1").GetComponent<Camera> ().enabled == true) { 
				CPositionSet.KeyImageDepth (11); }

			if (ErrorSW == 1) { CtrlSW = CtrlSWHk; HaikeiDisplay (3); }
			// Purchase results return to the list screen, with CtrlSWSv - 3 undoing the detail
			// step, and ManualSaveSort("1,2") is called after the refresh.
			if (ErrorSW == 2 || ErrorSW == 3 || ErrorSW == 5) {
				ObjVisible (CtrlSWSv); BukiyaPTMemberStr();
				ItiranSendMsgSyohin (BukBuyBunr, 1);
				ItiranHyouReady ("5," + yListPos + "," + UDB.wkArea.wkAreaStr[0], 1); 
				CtrlSW = (Int16)(CtrlSWSv - 3); CPositionSet.ManualSaveSort ("1,2");
			}
			if (ErrorSW == 8 || ErrorSW == 9 || ErrorSW == 10) {
				Int16 aCod = 0;  Vector3 aVec = GameObject.Find ("Cursor29w").transform.position;
				GameObject.Find ("Cursor29w").transform.position = new Vector3(aVec.x, aVec.y, 100.00f);
				GameObject.Find ("Cursor290").transform.position = new Vector3(aVec.x, aVec.y, -110.00f);
				// The marker cursor's exact position identifies one of ten slots on a two-column
				// grid (x -145 or 145; y 130, 50, -30, -110, -190), matched to labels GSeB01 to
				// GSeB10. If the slot under it is now empty, Cursor290 goes to (145, -270)
				// instead.
				if (aVec.x == 145f && aVec.y == -190f && GameObject.Find ("GSeB10").GetComponent<GUIText> ().text == "") { aCod = 1; }
				if (aVec.x == 145f && aVec.y == -110f && GameObject.Find ("GSeB09").GetComponent<GUIText> ().text == "") { aCod = 1; }
				if (aVec.x == 145f && aVec.y == -30f && GameObject.Find ("GSeB08").GetComponent<GUIText> ().text == "") { aCod = 1; }
				if (aVec.x == 145f && aVec.y == 50f && GameObject.Find ("GSeB07").GetComponent<GUIText> ().text == "") { aCod = 1; }
				if (aVec.x == 145f && aVec.y == 130f && GameObject.Find ("GSeB06").GetComponent<GUIText> ().text == "") { aCod = 1; }
				if (aVec.x == -145f && aVec.y == -190f && GameObject.Find ("GSeB05").GetComponent<GUIText> ().text == "") { aCod = 1; }
				if (aVec.x == -145f && aVec.y == -110f && GameObject.Find ("GSeB04").GetComponent<GUIText> ().text == "") { aCod = 1; }
				if (aVec.x == -145f && aVec.y == -30f && GameObject.Find ("GSeB03").GetComponent<GUIText> ().text == "") { aCod = 1; }
				if (aVec.x == -145f && aVec.y == 50f && GameObject.Find ("GSeB02").GetComponent<GUIText> ().text == "") { aCod = 1; }
				if (aVec.x == -145f && aVec.y == 130f && GameObject.Find ("GSeB01").GetComponent<GUIText> ().text == "") { aCod = 1; }
				if (aCod == 1) { GameObject.Find ("Cursor290").transform.position = new Vector3(145f, -270f, -110f); }
				CtrlSW = CtrlSWSv; CPositionSet.ManualSaveSort ("1,2");
			}
			// For these codes the close handler only restores the slot cursor and the saved
			// screen.
			if (ErrorSW == 11 || ErrorSW == 14 || ErrorSW == 15 || ErrorSW == 16 || ErrorSW == 17 || ErrorSW == 18 || ErrorSW == 19 || ErrorSW == 29 || ErrorSW == 30) {
				Vector3 aVec = GameObject.Find ("Cursor29w").transform.position;
				GameObject.Find ("Cursor29w").transform.position = new Vector3(aVec.x, aVec.y, 100.00f);
				GameObject.Find ("Cursor290").transform.position = new Vector3(aVec.x, aVec.y, -110.00f);
				CtrlSW = CtrlSWSv; 
			}
			if (ErrorSW == 20 || ErrorSW == 21 ||
			    ErrorSW == 25 || ErrorSW == 31 ||
			    ErrorSW == 37 || ErrorSW == 38 || ErrorSW == 39 || ErrorSW == 40 || ErrorSW == 41 || ErrorSW == 42 || 
			    ErrorSW == 43 || ErrorSW == 44 || ErrorSW == 45 || ErrorSW == 46) {
				// Material dialogs put Cursor580 back on layer 10. For 40 and 46, wkAreaStr[3] is
				// cleared and ManualSaveSort("1,6") is called.
				Vector3 aVec = GameObject.Find ("Cursor58w").transform.position;
				GameObject.Find ("Cursor58w").transform.position = new Vector3(aVec.x, aVec.y, 100.00f);
				GameObject.Find ("Cursor580").transform.position = new Vector3(aVec.x, aVec.y, -130.00f);
				GameObject.Find ("Cursor580").layer = 10;
				CtrlSW = CtrlSWSv; 
				if (ErrorSW == 40 || ErrorSW == 46) { 
					UDB.wkArea.wkAreaStr[3] = String.Empty;
					CPositionSet.ManualSaveSort ("1,6");
				}
			}
			if (ErrorSW == 22 || ErrorSW == 23 || ErrorSW == 24 || ErrorSW == 26 || ErrorSW == 27 || ErrorSW == 28) {
				Vector3 aVec = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(aVec.x, aVec.y, -150.00f);
				GameObject.Find ("Cursor210").layer = 10;
				// Enhancement results re-sort the member's items with CDBSort.CDB02SortKojin
				// before ManualSaveSort("2"). 23, 26, 27 and 28 leave the detail for screen 26. 22
				// and 24 stay, since their views were refreshed when the result arrived.
				CDBSort.CDB02SortKojin (BukPcID [BukPcIx]);
				CPositionSet.ManualSaveSort ("2");
				if (ErrorSW == 23) { 
					ObjVisible (CtrlSWSv); ItiranHyouHide (); ObjSetting (26); CtrlSW = 26; 
					KaimonoStrSet(1, 0, BukPcID [BukPcIx]);
				}
				if (ErrorSW == 26) { 
					ObjVisible (CtrlSWSv); ItiranHyouHide (); ObjSetting (26); CtrlSW = 26; 
					KaimonoStrSet(1, 0, BukPcID [BukPcIx]);
				}
				if (ErrorSW == 27) { 
					ObjVisible (CtrlSWSv); ItiranHyouHide (); ObjSetting (26); CtrlSW = 26; 
					KaimonoStrSet(1, 0, BukPcID [BukPcIx]);
				}
				if (ErrorSW == 28) { 
					ObjVisible (CtrlSWSv); ItiranHyouHide (); ObjSetting (26); CtrlSW = 26; 
					KaimonoStrSet(1, 0, BukPcID [BukPcIx]);
				}
				if (ErrorSW == 24) { 
					UDB.wkArea.wkAreaStr[4] = String.Empty;
				}
			}
			if (ErrorSW == 32 || ErrorSW == 33 || 
			    ErrorSW == 35 || ErrorSW == 36) {
				Vector3 aVec = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(aVec.x, aVec.y, -150.00f);
				GameObject.Find ("Cursor210").layer = 10;
				CDBSort.CDB02SortKojin (BukPcID [BukPcIx]);
				CPositionSet.ManualSaveSort ("2");
				// Creation results: 32, also reached by declining, returns to screen 37, while 33,
				// 35 and 36 go to screen 33.
				if (ErrorSW == 32) {
					CtrlSW = 37; 
				}
				if (ErrorSW == 33) { 
					ObjVisible (CtrlSWSv); ItiranHyouHide (); ObjSetting (33); CtrlSW = 33; 
					KaimonoStrSet(1, 0, BukPcID [BukPcIx]);
				}
				if (ErrorSW == 35) { 
					ObjVisible (CtrlSWSv); ItiranHyouHide (); ObjSetting (33); CtrlSW = 33; 
					KaimonoStrSet(1, 0, BukPcID [BukPcIx]);
				}
				if (ErrorSW == 36) { 
					ObjVisible (CtrlSWSv); ItiranHyouHide (); ObjSetting (33); CtrlSW = 33; 
					KaimonoStrSet(1, 0, BukPcID [BukPcIx]);
				}
				// For a finished creation (35), the status view opens on the new item with -1 in
				// the middle field. CtrlSW was just set to 33, so closing the status view returns
				// to screen 33.
				if (ErrorSW == 35) {
					UDB.wkArea.wkAreaStr[6] = String.Empty; 
					string aStr = String.Empty;
					aStr = BukSeiItID + ",-1," + 0; 
					GameObject.Find ("ScriptItemStatus").SendMessage ("StatusItemSet", aStr);
					GameObject.Find ("CameraItemStatus").GetComponent<Camera> ().enabled = true;
					CtrlSWSv = CtrlSW; CtrlSW = 10;
				}
			}
			if (ErrorSW == 50) {
				Vector3 aVec = GameObject.Find ("Cursor420").transform.position;
				GameObject.Find ("Cursor420").transform.position = new Vector3(aVec.x, aVec.y, -110.00f);
				GameObject.Find ("Cursor420").layer = 9;
				CtrlSW = 0; 
			}
			EnterSW = 0; EnterCnt = 0; ErrorSW = 0; 
		}


	}
}
