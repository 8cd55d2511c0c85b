/*
 * Runs the tavern scene's per-frame logic as one long state machine. After integrity checks,
 * quit-prompt handling and a debug jump, it turns keyboard, mouse-wheel or gamepad input into an
 * Inkey code, then walks a chain of if-blocks keyed on EnterSW. Most blocks act only once EnterCnt
 * reaches KDB.KeyResponse: they relabel GUIText, move or re-layer scene objects, call the list and
 * database helpers, set CtrlSW to the next input mode, and reset EnterSW and EnterCnt to 0.
 * Failures set ErrorSW and jump to EnterSW 998 (message) then 999 (dismiss), and yes/no prompts go
 * through 995–997. Scene hops pass state through UDB.Matagi and are rebuilt by the -12, 301 and
 * 303 handlers. Blocks are tested in file order, so a block that sets a later code with EnterCnt
 * already at KDB.KeyResponse has that code handled in the same frame.
 */
using UnityEngine;
using System;

public partial class CSakaba : MonoBehaviour {

	//================================================================================
	// Update
	//================================================================================


	void Update() {

		// Receives the counts returned by CDBSort.CDB05PtDelete in the disband handler and
		// CDBSort.CDB05PcDelete in the member-removal handler; each handler reads it in the same
		// frame it assigns it.
		short wInt01 = 0;

		//----------------------------------------
		// メモリークラッシュの検査

		if ( UDB.UDB01Szk.ID[0] <= 0 ) { CKansu.memoryCrash( 11); return; }
		// Either check ends the frame before any input is read: a non-positive first
		// UDB.UDB01Szk.ID reports code 11, and a CDB.crashChk other than 1 reports code 1011, both
		// through CKansu.memoryCrash. While KDB.HelpDispSW is true (set by the EnterSW 9 handler)
		// the frame also ends here.
		if ( CDB.crashChk != 1 ) { CKansu.memoryCrash( 1011); return; }

		//----------------------------------------



		//----------------------------------------

		if ( KDB.HelpDispSW ) { return; }

		// Only on platformSW 3 with HikSw 0 do Home, Escape or Menu open the quit prompt through
		// KDB.KDBQuitSet(0), and the frame ends so no Inkey is produced.
		if ( KDB.platformSW == 3 && KDB.HikSw == 0 ) {
			if ( Input.GetKey( KeyCode.Home ) || Input.GetKey( KeyCode.Escape ) || Input.GetKey( KeyCode.Menu ) ) {
				// GetKey stays true for every frame the key is held, so this block repeats; once
				// CtrlSW is -999 the guard stops later frames from overwriting the mode already
				// saved in KDB.QuitCtrlSW. No handler in this method waits on CtrlSW -999, so menu
				// input is frozen while the prompt is up.
				if ( CtrlSW != -999 ) { KDB.QuitCtrlSW = CtrlSW; }
				KDB.QuitEntSW = 0;
				KDB.QuitEntCnt = 0;
				CtrlSW = -999;
				KDB.KDBQuitSet( 0 );
				return;
			}
		}

		// Both outcomes wait for QuitEntCnt to reach KDB.KeyResponse: 1 quits the application; 2
		// closes the prompt with KDBQuitSet(1), restores the saved CtrlSW and clears the three
		// quit fields so the prompt can be raised again.
		if ( KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse ) { Application.Quit(); }
		if ( KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse ) {
			KDB.KDBQuitSet( 1 );
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}

		//----------------------------------------



		//----------------------------------------

		if ( Input.GetKeyDown( KeyCode.F1 ) && UDB.DebugSW ) {
			// With UDB.DebugSW on, F1 records this scene's name in UDB.DebugScene before loading
			// the CheckIt scene.
			UDB.DebugScene = "Sakaba01";
			Application.LoadLevel( "CheckIt" );
		}

		//----------------------------------------




		//----------------------------------------

		if ( Input.GetKeyDown( KeyCode.UpArrow ) )       { Inkey =  1; return; }
		// Inkey codes are 1 up, 2 down, 3 left, 4 right, 5 confirm (Z or Return), 6 cancel (X or
		// Escape), and 7 to 10 for F12, S, A and C; the keypad digits mirror the arrows. Each line
		// returns at once, so only the first key in this order counts, and no EnterSW handler
		// below runs on a frame when one of these keys goes down.
		if ( Input.GetKeyDown( KeyCode.Keypad8 ) )       { Inkey =  1; return; }
		if ( Input.GetKeyDown( KeyCode.DownArrow ) )     { Inkey =  2; return; }
		if ( Input.GetKeyDown( KeyCode.Keypad2 ) )       { Inkey =  2; return; }
		if ( Input.GetKeyDown( KeyCode.LeftArrow ) )     { Inkey =  3; return; }
		if ( Input.GetKeyDown( KeyCode.Keypad4 ) )       { Inkey =  3; return; }
		if ( Input.GetKeyDown( KeyCode.RightArrow ) )    { Inkey =  4; return; }
		if ( Input.GetKeyDown( KeyCode.Keypad6 ) )       { Inkey =  4; return; }
		if ( Input.GetKeyDown( KeyCode.Z ) )             { Inkey =  5; return; }
		if ( Input.GetKeyDown( KeyCode.Return ) )        { Inkey =  5; return; }
		if ( Input.GetKeyDown( KeyCode.X ) )             { Inkey =  6; return; }
		if ( Input.GetKeyDown( KeyCode.Escape ) )        { Inkey =  6; return; }
		if ( Input.GetKeyDown( KeyCode.F12 ) )           { Inkey =  7; return; }
		if ( Input.GetKeyDown( KeyCode.S ) )             { Inkey =  8; return; }
		if ( Input.GetKeyDown( KeyCode.A ) )             { Inkey =  9; return; }
		if ( Input.GetKeyDown( KeyCode.C ) )             { Inkey = 10; return; }

		// Only in mode 49, the warehouse withdrawal list, keypad 7 and 1 give -3 and keypad 9 and
		// 3 give -4. These lines do not return, so the handlers below still run this frame, and if
		// several are pressed the last assignment wins.
		if ( CtrlSW == 49 ) {
			if ( Input.GetKeyDown( KeyCode.Keypad7 ) ) { Inkey = -3; }
			if ( Input.GetKeyDown( KeyCode.Keypad9 ) ) { Inkey = -4; }
			if ( Input.GetKeyDown( KeyCode.Keypad1 ) ) { Inkey = -3; }
			if ( Input.GetKeyDown( KeyCode.Keypad3 ) ) { Inkey = -4; }
		}

		// Wheel movement is summed into InpWhlUpDw across frames; a zero reading leaves the sum
		// alone. The gamepad is polled next only when Inkey is still 0, so a keyboard or keypad
		// code always takes precedence.
		InpWhl = Input.GetAxis( "Mouse ScrollWheel" );
		if ( InpWhl != 0) { InpWhlUpDw += InpWhl; }

		//
		// ゲームパッド入力
		//
		if ( Inkey == 0 ) { Inkey = CPositionSet.GamePadRtn( 0 ); }


		//----------------------------------------

		if ( KDB.SaveCnt > 0 ) {
			// SaveText is moved to the layer of whichever sub camera is enabled; CameraSub1 is
			// checked last, so with both enabled it ends on layer 10, and with neither it stays on
			// layer 0.
			GameObject.Find( "SaveText" ).layer = 0;
			if ( GameObject.Find( "CameraSub" ).GetComponent<Camera>().enabled )  { GameObject.Find( "SaveText" ).layer = 9; }
			if ( GameObject.Find( "CameraSub1" ).GetComponent<Camera>().enabled ) { GameObject.Find( "SaveText" ).layer = 10; }
			// CPositionSet.SaveTextDisp returns the updated counter, and this block keeps running
			// each frame until it reaches 0.
			KDB.SaveCnt = CPositionSet.SaveTextDisp( KDB.SaveCnt );
		}


		//----------------------------------------
		// タイトルへ戻る
		//
		if ( EnterSW == 7 && EnterCnt >= KDB.KeyResponse ) {
			// EnterSW 7 sets KDB.ResetSW to 1 and KDB.BGMKeizoku to 0 before loading Title01.
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel( "Title01" );
		}
			
		// Opens help after a fade. Alpha is (KeyResponse − EnterCnt) × 6.2, clamped at 0. With
		// KeyResponse 60 the fade starts at EnterCnt 20 with alpha 40 × 6.2 = 248 and reaches 0 at
		// EnterCnt 60.
		if ( EnterSW == 9 ) {
			float wfAlf;
			wfAlf = ( (float)KDB.KeyResponse - (float)EnterCnt ) * 6.2f;
			if ( wfAlf < 0f ) { wfAlf = 0f; }
			// Fading applies only in the last 40 counts before KeyResponse, so the starting alpha
			// never exceeds 248.
			if ( EnterCnt+40 >= KDB.KeyResponse ) {
				CPositionSet.ObjFadeOut( 2, wfAlf );
			}
			if ( EnterCnt >= KDB.KeyResponse ) {
				CPositionSet.ObjFadeOut( 2, 255f );
				EnterSW = 0;
				EnterCnt = 0;
				// Setting HelpDispSW makes Update return at the top on later frames. The KeyImageR
				// layer is saved into KDB.HelpHkeyLy before HelpDisp is sent the value 1101.
				KDB.HelpDispSW = true;
				KDB.HelpHkeyLy = (short)GameObject.Find( "KeyImageR" ).layer;
				GameObject.Find( "HelpScript" ).SendMessage( "HelpDisp", (object)1101 );
			}
		}


		//----------------------------------------
		// 簡易表示の切り替え
		//
		if ( EnterSW == 10 && EnterCnt >= KDB.KeyResponse ) {
			EnterSW = 0;
			EnterCnt = 0;
			// Each branch returns, so the 1→0 flip cannot be undone by the 0→1 test on the next
			// line within the same frame.
			if ( KDB.KDBEzySW == 1 ) { KDB.KDBEzySW = 0; return; }
			if ( KDB.KDBEzySW == 0 ) { KDB.KDBEzySW = 1; return; }
		}



		//----------------------------------------
		// 酒場メニュー作成
		//
		if ( EnterSW == 11 && EnterCnt >= KDB.KeyResponse ) {
			// EnterSW 11 relabels the eight rows Gui01B–Gui08B as the party-formation submenu and
			// puts input into mode 10.
			GameObject.Find( "Gui00"  ).GetComponent<GUIText>().text = "パーティの編成";
			GameObject.Find( "Gui01B" ).GetComponent<GUIText>().text = "パーティを選ぶ";
			GameObject.Find( "Gui02B" ).GetComponent<GUIText>().text = "パーティを作る";
			GameObject.Find( "Gui03B" ).GetComponent<GUIText>().text = "パーティを解散する";
			GameObject.Find( "Gui04B" ).GetComponent<GUIText>().text = "冒険者を加える";
			GameObject.Find( "Gui05B" ).GetComponent<GUIText>().text = "冒険者を外す";
			GameObject.Find( "Gui06B" ).GetComponent<GUIText>().text = "パーティ名を付ける";
			GameObject.Find( "Gui07B" ).GetComponent<GUIText>().text = "パーティを待機させる";
			GameObject.Find( "Gui08B" ).GetComponent<GUIText>().text = "ひとつ戻る";
			// Gui07B is recoloured to KDB.Iro[0] because the main menu greys it with KDB.Iro[4] in
			// FreeMode.
			GameObject.Find( "Gui07B" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];

			// Title frames are swapped by depth: TitleWk140 is parked at z 100 and TitleWk180 is
			// brought forward to z −101; the main-menu handlers reverse this.
			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -105f, 220f, -110f );
			GameObject.Find( "Cursor420" ).transform.position = new Vector3(   95f, -20f,  100f );
			GameObject.Find( "TitleWk140" ).transform.position = new Vector3(   0f, 295f,  100f );
			GameObject.Find( "TitleWk180" ).transform.position = new Vector3(   0f, 295f, -101f );

			CtrlSW = 10;
			EnterSW = 0;
			EnterCnt = 0;
		}



		//----------------------------------------
		// 戻ってきた時の再描画
		//
		if ( EnterSW == -12 ) {
			// EnterSW −12 rebuilds the adventurer list after returning from the status scene.
			// ItemShort[1] is the saved scroll position and ItemShort[2] the saved row code 51–57
			// written by the status-jump handler.
			HnListPos = UDB.Matagi.ItemShort[1];
			// The row code sets the cursor height to 232 − 80 × (code − 51); for example, code 53
			// gives 72.
			if ( UDB.Matagi.ItemShort[2] == 51 ) { GameObject.Find( "Cursor580").transform.position = new Vector3( -5f, 232f, -110f ); }
			if ( UDB.Matagi.ItemShort[2] == 52 ) { GameObject.Find( "Cursor580").transform.position = new Vector3( -5f, 152f, -110f ); }			
			if ( UDB.Matagi.ItemShort[2] == 53 ) { GameObject.Find( "Cursor580").transform.position = new Vector3( -5f,  72f, -110f ); }
			if ( UDB.Matagi.ItemShort[2] == 54 ) { GameObject.Find( "Cursor580").transform.position = new Vector3( -5f,  -8f, -110f ); }
			if ( UDB.Matagi.ItemShort[2] == 55 ) { GameObject.Find( "Cursor580").transform.position = new Vector3( -5f, -88f, -110f ); }
			if ( UDB.Matagi.ItemShort[2] == 56 ) { GameObject.Find( "Cursor580").transform.position = new Vector3( -5f, -168f, -110f ); }
			if ( UDB.Matagi.ItemShort[2] == 57 ) { GameObject.Find( "Cursor580").transform.position = new Vector3( -5f, -248f, -110f ); }

			// Matagi.ID 23 re-enters the active-list code 12 and 25 the waiting-list code 13.
			// Those handlers sit further down and EnterCnt is set to KeyResponse here, so the list
			// is rebuilt in this same frame.
			if ( UDB.Matagi.ID == 23 ) { EnterSW = 12; }
			if ( UDB.Matagi.ID == 25 ) { EnterSW = 13; }

			CtrlSW = 0;
			EnterCnt = KDB.KeyResponse;
			// CPositionSet.MatagiFormat is called only after every Matagi value above has been
			// read.
			CPositionSet.MatagiFormat();
		}



		//----------------------------------------
		// 稼働中の冒険者を見る
		//
		if ( EnterSW == 12 && EnterCnt >= KDB.KeyResponse ) {

			// The helpers return a comma-separated ID list. Splitting an empty string yields one
			// empty element, so HnListStr[0] being empty is how every list handler here detects
			// "no entries".
			HnListSnd = CKansu.PcListPTSort();
			HnListStr = HnListSnd.Split( ',' );
			HnListLen = (short)HnListStr.Length;

			// With nothing to show, ErrorSW 1 is raised. The menu cursor is pushed to z 100, the
			// depth this file uses for parked objects, and the 999 handler puts it back at −110.
			if ( HnListStr[0] == string.Empty ) {
				ErrorSW = 1;
				EnterSW = 998;
				Vector3 wStM = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wStM.x, wStM.y, 100f );
			}else{

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "稼働中の冒険者を見る"; 
			GameObject.Find( "IReta" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().text = "パーティ順";
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = "冒険者表示順";
			GameObject.Find( "IRe3a" ).GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];

			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -90f, 140f, 100f );
			GameObject.Find( "TitleWk140" ).transform.position = new Vector3( 0f, 295f, 100f );
			GameObject.Find( "TitleWk230" ).transform.position = new Vector3( 0f, 295f, -110f );
			GameObject.Find( "TitleWk230" ).layer = 10;

			// Mode 2 is the active-adventurer list; the status-jump handler maps CtrlSW 2 to
			// Matagi.ID 22.
			CtrlSW = 2;
			EnterSW = 0;
			EnterCnt = 0;

			ItiranHyouReady( 2 );
			GameObject.Find( "Script_Itiran" ).SendMessage( "ItiranPcIroCng" );

			}
		}



		//----------------------------------------
		// 待機中の冒険者を見る
		//
		if ( EnterSW == 13 && EnterCnt >= KDB.KeyResponse ) {

			// EnterSW 13 shows the list from CKansu.PcList(1); an empty list gives ErrorSW 2,
			// otherwise input enters mode 3, which the status jump maps to Matagi.ID 24.
			HnListSnd = CKansu.PcList( 1 );
			HnListStr = HnListSnd.Split( ',' );
			HnListLen = (short)HnListStr.Length;

			if ( HnListStr[0] == string.Empty ) {
				ErrorSW = 2;
				EnterSW = 998;
				Vector3 wStM = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wStM.x, wStM.y, 100f );
			}else{

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "待機中の冒険者を見る"; 
			GameObject.Find( "IReta" ).GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe3a" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];

			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -90f, 140f, 100f );
			GameObject.Find( "TitleWk140" ).transform.position = new Vector3( 0f, 295f, 100f );
			GameObject.Find( "TitleWk230" ).transform.position = new Vector3( 0f, 295f, -110f );
			GameObject.Find( "TitleWk230" ).layer = 10;

			ItiranHyouReady( 1 );

			CtrlSW = 3;
			EnterSW = 0;
			EnterCnt = 0;

			}
		}



		//----------------------------------------
		// 呪文の修得
		//
		if ( EnterSW == 14 && EnterCnt >= KDB.KeyResponse ) {
			// CDB.CDB50ETC.SW[3] holds the ID of the party chosen in the select step (written at
			// 736, 1257 and 2746, cleared at 686 and 974). Learning spells needs a positive value,
			// otherwise ErrorSW 17 is raised.
			if ( CDB.CDB50ETC.SW[ 3 ] <= 0 ) {
				ErrorSW = 17;
				EnterSW = 998;
			}else{
				ObjVisible( 1 );
				ObjSet( 9 );
				CtrlSW = 31;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}



		//----------------------------------------
		// 倉庫を使う
		//
		if ( EnterSW == 15 && EnterCnt >= KDB.KeyResponse ) {
			// The cursor is parked before the party check, so on ErrorSW 10 it is already hidden
			// for the message and restored by the 999 handler.
			Vector3 wCsPos = GameObject.Find( "Cursor210" ).transform.position;
			GameObject.Find( "Cursor210" ).transform.position = new Vector3( wCsPos.x, wCsPos.y , 100f );

			if ( CDB.CDB50ETC.SW[ 3 ] == 0 ) {
				ErrorSW = 10;
				EnterSW = 998;
				return;
			}

			// Opens the warehouse action frame and its cursor in front of the selection frame, and
			// then enters mode 41.
			GameObject.Find( "SoukoWaku" ).transform.position = new Vector3( 0f, 100f, -130f );
			GameObject.Find( "Cursor340" ).transform.position = new Vector3( 0f, 180f, -140f );
			GameObject.Find( "SelectWaku" ).transform.position = new Vector3( 0f, 100f, 10f );

			ObjVisible( 1 );
			ObjSet( 5 );

			CtrlSW = 41;
			EnterSW = 0;
			EnterCnt = 0;
		}



		//----------------------------------------
		// 素材一覧
		//
		if ( EnterSW == 16 && EnterCnt >= KDB.KeyResponse ) {
			// EnterSW 16 hands layout to Script_Sozai and switches key images with
			// KeyImageDepth(9); the EnterSW 209 exit restores them with KeyImageDepth(0).
			Vector3 wCsPos = GameObject.Find( "Cursor210" ).transform.position;
			GameObject.Find( "SelectWaku" ).transform.position = new Vector3( 0f, 100f, 100f );
			GameObject.Find( "Cursor210" ).transform.position = new Vector3( wCsPos.x, wCsPos.y , 100f );
			GameObject.Find( "Script_Sozai" ).SendMessage( "SozaiDispPosSetting" );

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "素材一覧";

			ObjVisible( 1 );

			CPositionSet.KeyImageDepth( 9 );

			CtrlSW = 51;
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// 街へ戻る
		//
		if ( EnterSW == 17 ) {
			// Fades out with the same 6.2-per-count ramp as the help fade. When the count
			// completes it clears BGM continuation, runs AutoSaveProc only when KDB.SaveAuto is 0,
			// and loads Town01.
			float wfAlf;
			wfAlf = ( (float)KDB.KeyResponse - (float)EnterCnt ) * 6.2f;
			if ( wfAlf < 0f ) { wfAlf = 0f; }
			if ( EnterCnt+40 >= KDB.KeyResponse ) {
				CPositionSet.ObjFadeOut( 1, wfAlf );
			}
			if ( EnterCnt >= KDB.KeyResponse ) {
				KDB.BGMKeizoku = 0;
				if ( KDB.SaveAuto == 0 ) { CPositionSet.AutoSaveProc( ); }
				Application.LoadLevel( "Town01" );
			}
		}



		//
		// チャット
		//
		if ( EnterSW == 18 && EnterCnt >= KDB.KeyResponse ) {
			// The chat item raises no error: ErrorSW 24 with EnterSW 995 opens the yes/no prompt.
			ErrorSW = 24;
			EnterSW = 995;
		}


		//----------------------------------------
		// パーティを選ぶ
		//
		if ( EnterSW == 21 && EnterCnt >= KDB.KeyResponse ) {

			// CKansu.PTList(0) supplies party IDs; an empty list gives ErrorSW 8.
			HnListSnd = CKansu.PTList( 0 );
			HnListStr = HnListSnd.Split( ',' );
			HnListLen = (short)HnListStr.Length;

			if ( HnListStr[0] == string.Empty ) {
				ErrorSW = 8;
				EnterSW = 998;
				Vector3 wStM = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wStM.x, wStM.y, 100f );
			}else{

			// Both sub cameras are switched on for the list; the save-text block reads their state
			// to choose its layer.
			GameObject.Find( "CameraSub" ).GetComponent<Camera>().enabled = true;
			GameObject.Find( "CameraSub1" ).GetComponent<Camera>().enabled = true;

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティを選ぶ"; 
			GameObject.Find( "IReta" ).GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe3a" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];

			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -90f, 140f, 100f );
			GameObject.Find( "TitleWk180" ).layer = 10;

			ItiranHyouReady( 4 );

			CtrlSW = 21;
			EnterSW = 0;
			EnterCnt = 0;

			}
		}



		//----------------------------------------
		// パーティを作る
		//
		if ( EnterSW == 22 && EnterCnt >= KDB.KeyResponse ) {

			// Party creation draws candidates from CKansu.PcList(1); an empty list gives ErrorSW
			// 3.
			HnListSnd = CKansu.PcList( 1 );
			HnListStr = HnListSnd.Split( ',' );
			HnListLen = (short)HnListStr.Length;

			if ( HnListStr[0] == string.Empty ) {
				ErrorSW = 3;
				EnterSW = 998;
				Vector3 wStM = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wStM.x, wStM.y, 100f );
			}else{

			GameObject.Find( "CameraSub" ).GetComponent<Camera>().enabled = true;
			GameObject.Find( "CameraSub1" ).GetComponent<Camera>().enabled = true;

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティを作る"; 
			GameObject.Find( "IReta" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().text = "決定";
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = "メンバー確認";
			GameObject.Find( "IRe3a" ).GetComponent<GUIText>().text = "ひとつ戻る";

			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -90f, 140f, 100f );
			GameObject.Find( "TitleWk180" ).layer = 10;

			// InsCDB05PtCheck runs before the list is prepared. The two option labels are coloured
			// KDB.Iro[1] only after ItiranHyouReady(3), unlike the other list handlers, which
			// colour them KDB.Iro[0] beforehand.
			InsCDB05PtCheck();

			CtrlSW = 22;
			EnterSW = 0;
			EnterCnt = 0;

			ItiranHyouReady( 3 );

			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[1];
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[1];

			}
		}



		//----------------------------------------
		// パーティの解散
		//
		if ( EnterSW == 23 || EnterSW == -23 ) {
			// Code −23 is the re-entry used after a disband result message closes; it reloads the
			// party list without any new input.
			if ( EnterCnt >= KDB.KeyResponse ) {

			HnListSnd = CKansu.PTList( 0 );
			HnListStr = HnListSnd.Split( ',' );
			HnListLen = (short)HnListStr.Length;

			// On re-entry an empty list goes quietly to code 50, the formation menu, instead of
			// raising ErrorSW 7. For example, after the last party is disbanded the menu simply
			// returns.
			if ( EnterSW == -23 && HnListStr[0] == string.Empty ) {
				EnterSW = 50;
			}else if ( HnListStr[0] == string.Empty ) {
				ErrorSW = 7;
				EnterSW = 998;
				Vector3 wStM = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wStM.x, wStM.y, 100f );
			}else{

			GameObject.Find( "CameraSub" ).GetComponent<Camera>().enabled = true;
			GameObject.Find( "CameraSub1" ).GetComponent<Camera>().enabled = true;

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティの解散"; 
			GameObject.Find( "IReta" ).GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe3a" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];

			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -90f, 140f, 100f );
			GameObject.Find( "TitleWk180" ).layer = 10;

			CtrlSW = 24;
			EnterSW = 0;
			EnterCnt = 0;

			// The list window shows six rows. If the list has shrunk below HnListPos + 6, the
			// window steps back one row, never below 0. For example, with 6 parties left and
			// HnListPos 1, 6 < 7, so the position becomes 0.
			short wShPtPos = (short)( HnListPos + 6 );
			if ( HnListLen < wShPtPos )         { HnListPos-- ; }
			if ( HnListPos < 0 )                { HnListPos = 0; }

			ItiranHyouReady( 4 );

			// Rows sit at 232, 152, 72, −8, −88 and −168. Each test compares against the original
			// cursor height, so at most one step up is taken when the row the cursor was on has
			// gone blank.
			float wfCY = GameObject.Find( "Cursor580").transform.position.y;
			Vector3 wCsr = GameObject.Find( "Cursor580").transform.position;
			if ( wCsr.y ==  152f && GameObject.Find( "I021a" ).GetComponent<GUIText>().text == string.Empty ) {
				wfCY = 232f;
			}
			if ( wCsr.y ==   72f && GameObject.Find( "I031a" ).GetComponent<GUIText>().text == string.Empty ) {
				wfCY = 152f;
			}
			if ( wCsr.y == -8f && GameObject.Find( "I041a" ).GetComponent<GUIText>().text == string.Empty ) {
				wfCY = 72f;
			}
			if ( wCsr.y == -88f && GameObject.Find( "I051a" ).GetComponent<GUIText>().text == string.Empty ) {
				wfCY = -8f;
			}
			if ( wCsr.y == -168f && GameObject.Find( "I061a" ).GetComponent<GUIText>().text == string.Empty ) {
				wfCY = -88f;
			}
			GameObject.Find( "Cursor580").transform.position = new Vector3(  wCsr.x, wfCY, wCsr.z );

			}
			}
		}



		//----------------------------------------
		// 冒険者を加える
		//
		if ( EnterSW == 24 && EnterCnt >= KDB.KeyResponse ) {
			// Adding members needs an active party in SW[3]; without one the handler raises
			// ErrorSW 10 and returns.
			if ( CDB.CDB50ETC.SW[ 3 ] == 0 ) {
				ErrorSW = 10;
				EnterSW = 998;
				Vector3 wCsPos = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wCsPos.x, wCsPos.y , 100f );
				return;
			}

			InsCDB05AreaFormat();
			InsCDB05NowData();

			// Counts the filled slots among the six SkPC fields loaded by InsCDB05NowData; a count
			// of 6 raises ErrorSW 11 because the party is full.
			short wNum = 0;
			if ( SkPC01 > 0 ) { wNum++; }
			if ( SkPC02 > 0 ) { wNum++; }
			if ( SkPC03 > 0 ) { wNum++; }
			if ( SkPC04 > 0 ) { wNum++; }
			if ( SkPC05 > 0 ) { wNum++; }
			if ( SkPC06 > 0 ) { wNum++; }

			//------------------------------
			if ( SkPTSeik >= 1 && SkPTSeik <= 3 ) {
				if ( SkPTSeik == 1 ) { HnListSnd = CKansu.PcList( 5 ); }
				if ( SkPTSeik == 2 ) { HnListSnd = CKansu.PcList( 1 ); }
				if ( SkPTSeik == 3 ) { HnListSnd = CKansu.PcList( 6 ); }

				HnListStr = HnListSnd.Split( ',' );
				HnListLen = (short)HnListStr.Length;

				if ( HnListStr[0] == string.Empty ) {
					ErrorSW = 3;
				}
			}else if ( SkPTSeik == 4 ) {
				ErrorSW = 3;
			}
			if ( wNum >= 6 ) {
				ErrorSW = 11;
			}

			// Any ErrorSW of 3 or more is treated as failure here, so the full-party code 11 and
			// the empty-list code 3 both end up in the message state.
			if ( ErrorSW >= 3 ) {
				EnterSW = 998;
				Vector3 wCsPos = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wCsPos.x, wCsPos.y , 100f );
				return;
			}

			GameObject.Find( "CameraSub" ).GetComponent<Camera>().enabled = true;
			GameObject.Find( "CameraSub1" ).GetComponent<Camera>().enabled = true;

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "冒険者を加える"; 
			GameObject.Find( "IReta" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().text = "決定";
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = "メンバー確認";
			GameObject.Find( "IRe3a" ).GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];

			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -90f, 140f, 100f );
			GameObject.Find( "TitleWk180" ).layer = 10;

			ItiranHyouReady( 3 );
			CtrlSW = 22;
			EnterSW = 0;
			EnterCnt = 0;

			// A non-zero NowPtIDSv marks editing an existing party rather than creating one. The
			// 49 cancel path and the 301 rebuild branch on it.
			NowPtIDSv = SkPTID;
		}



		//----------------------------------------
		// 冒険者を外す
		//
		if ( EnterSW == 25 && EnterCnt >= KDB.KeyResponse ) {
			// Member removal also needs an active party. It then loads that party through
			// InsCDB05AreaFormat and InsCDB05NowData before handing display to Script_Rank.
			if ( CDB.CDB50ETC.SW[ 3 ] == 0 ) {
				ErrorSW = 10;
				EnterSW = 998;
				Vector3 wCsPos = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wCsPos.x, wCsPos.y , 100f );
				return;
			}

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "冒険者を外す";
			GameObject.Find( "GuiPt7R" ).GetComponent<GUIText>().text = "編成終了";

			InsCDB05AreaFormat();
			InsCDB05NowData();

			ItiranHyouDelete();

			// Script_Rank receives the string "0,<party ID>" for layout and then the ID itself for
			// the roster.
			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispPosSetting", ( "0," + SkPTID) );
			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispReady", (object)SkPTID );

			ObjVisible( 1 );
			ObjVisible( 2 );
			// Only Cursor590 stays at the front (z −110); the other cursors are parked at z 100
			// while mode 14 handles member picks.
			GameObject.Find( "Cursor590" ).transform.position = new Vector3(   0f,  210f, -110f );
			GameObject.Find( "Cursor580" ).transform.position = new Vector3(   0f,    0f,  100f );
			GameObject.Find( "Cursor080" ).transform.position = new Vector3(   0f,    0f,  100f );
			GameObject.Find( "Cursor090" ).transform.position = new Vector3(   0f,    0f,  100f );
			GameObject.Find( "Cursor210" ).transform.position = new Vector3(   0f,    0f,  100f );
			GameObject.Find( "Cursor340" ).transform.position = new Vector3(   0f,    0f,  100f );

			CtrlSW = 14;
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// パーティ名を付ける
		//
		if ( EnterSW == 26 && EnterCnt >= KDB.KeyResponse ) {

			// Naming works on the party list; an empty list raises ErrorSW 7 and returns before
			// any screen change.
			HnListSnd = CKansu.PTList( 0 );
			HnListStr = HnListSnd.Split( ',' );
			HnListLen = (short)HnListStr.Length;

			if ( HnListStr[0] == string.Empty ) {
				ErrorSW = 7;
				EnterSW = 998;
				Vector3 wStM = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wStM.x, wStM.y, 100f );
				return;
			}

			GameObject.Find( "CameraSub" ).GetComponent<Camera>().enabled = true;
			GameObject.Find( "CameraSub1" ).GetComponent<Camera>().enabled = true;

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティ名を付ける"; 
			GameObject.Find( "IReta" ).GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe3a" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];

			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -90f, 140f, 100f );
			GameObject.Find( "TitleWk180" ).layer = 10;

			ItiranHyouReady( 4 );

			CtrlSW = 25;
			EnterSW = 0;
			EnterCnt = 0;
		}



		//----------------------------------------
		// パーティを待機させる
		//
		if ( EnterSW == 27 && EnterCnt >= KDB.KeyResponse ) {

			// Sets ErrorSW 5 when a party was active (and clears SW[3]) or 10 when none was;
			// either way only a message follows.
			ErrorSW = 5;
			if ( CDB.CDB50ETC.SW[ 3 ] == 0 )  { ErrorSW = 10; }
			if ( CDB.CDB50ETC.SW[ 3 ] != 0 )  { CDB.CDB50ETC.SW[ 3 ] = 0; }
			EnterSW = 998;
			Vector3 wStM = GameObject.Find( "Cursor210" ).transform.position;
			GameObject.Find( "Cursor210" ).transform.position = new Vector3( wStM.x, wStM.y, 100f );
		}


		//----------------------------------------
		// 酒場メニューへ戻る
		//
		if ( EnterSW == 28 && EnterCnt >= KDB.KeyResponse ) {

			// EnterSW 28 restores the main menu labels. In UDB.FreeMode the seventh row is
			// replaced by a rule line and greyed with KDB.Iro[4].
			GameObject.Find( "Gui00"  ).GetComponent<GUIText>().text = "ルイの酒場";
			GameObject.Find( "Gui01B" ).GetComponent<GUIText>().text = "パーティを編成する";
			GameObject.Find( "Gui02B" ).GetComponent<GUIText>().text = "稼働中の冒険者を見る";
			GameObject.Find( "Gui03B" ).GetComponent<GUIText>().text = "待機中の冒険者を見る";
			GameObject.Find( "Gui04B" ).GetComponent<GUIText>().text = "呪文の修得";
			GameObject.Find( "Gui05B" ).GetComponent<GUIText>().text = "倉庫を使う";
			GameObject.Find( "Gui06B" ).GetComponent<GUIText>().text = "素材一覧";
			GameObject.Find( "Gui07B" ).GetComponent<GUIText>().text = "チャット";
			GameObject.Find( "Gui08B" ).GetComponent<GUIText>().text = "街へ戻る";
			if ( UDB.FreeMode ) { GameObject.Find( "Gui07B" ).GetComponent<GUIText>().text = "──────";}
			if ( UDB.FreeMode ) { GameObject.Find( "Gui07B" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[ 4 ];}

			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -105f, 220f, -110f );
			GameObject.Find( "Cursor420" ).transform.position = new Vector3(   95f, -20f,  100f );
			GameObject.Find( "TitleWk140" ).transform.position = new Vector3  (  0f, 295f, -101f );
			GameObject.Find( "TitleWk180" ).transform.position = new Vector3  (  0f, 295f,  100f );

			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}



		//----------------------------------------
		// パーティの選択
		//
		if ( ( EnterSW >= 31 && EnterSW <= 36 ) && EnterCnt >= KDB.KeyResponse ) {

			// EnterSW 31–36 pick list rows 0–5 relative to the scroll position HnListPos.
			InsCDB05AreaFormat();
			GameObject.Find( "GuiPt7R" ).GetComponent<GUIText>().text = "確認終了";
			// For example, with HnListPos 4 and EnterSW 33 the ID comes from HnListStr[6].
			if ( EnterSW == 31 ) { SkPTID = short.Parse( HnListStr[ (int)HnListPos + 0 ] ); } 
			if ( EnterSW == 32 ) { SkPTID = short.Parse( HnListStr[ (int)HnListPos + 1 ] ); } 
			if ( EnterSW == 33 ) { SkPTID = short.Parse( HnListStr[ (int)HnListPos + 2 ] ); } 
			if ( EnterSW == 34 ) { SkPTID = short.Parse( HnListStr[ (int)HnListPos + 3 ] ); } 
			if ( EnterSW == 35 ) { SkPTID = short.Parse( HnListStr[ (int)HnListPos + 4 ] ); } 
			if ( EnterSW == 36 ) { SkPTID = short.Parse( HnListStr[ (int)HnListPos + 5 ] ); } 

			// The chosen party becomes the active one. SkPTIx is its index in the parallel
			// CDB05Syozoku arrays, found with Array.IndexOf, which gives −1 when absent.
			CDB.CDB50ETC.SW[ 3 ] = SkPTID;
			SkPTIx = (short)Array.IndexOf( CDB.CDB05Syozoku.PTID, SkPTID );

			ItiranHyouDelete();

			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispPosSetting", ( "0," + SkPTID) );
			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispReady", (object)SkPTID );
			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispCursorSet", (object)SkPTID );
			GameObject.Find( "Script_EzyStatus" ).SendMessage( "CEzyStDisp" );

			// Mode 13 is viewing a selected party; the status jump maps it to Matagi.ID 26 and the
			// 125 handler returns it to the formation menu.
			CtrlSW = 13;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 37 goes straight to code 50, the formation-menu return.
		if ( EnterSW == 37 && EnterCnt >= KDB.KeyResponse ) {
			EnterSW = 50;
		}



		//----------------------------------------
		// パーティの編成（メンバー）
		//
		if ( ( EnterSW >= 41 && EnterSW <= 46 ) && EnterCnt >= KDB.KeyResponse ) {

			// InsCDB05PtCreate1 adds the candidate picked by row code 41–46. A positive return
			// recolours the option labels, and a return of 6 ends selection like an empty list.
			short wInfT = InsCDB05PtCreate1( EnterSW );
			if ( wInfT > 0 ) {
				GameObject.Find( "IRe1a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				GameObject.Find( "IRe2a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			}

			// The candidate list is rebuilt after each addition with the same SkPTSeik filter as
			// the add handler; SkPTSeik 4 leaves the list unchanged but still ends selection
			// below.
			if ( SkPTSeik == 1 ) { HnListSnd = CKansu.PcList( 5 ); }
			if ( SkPTSeik == 2 ) { HnListSnd = CKansu.PcList( 1 ); }
			if ( SkPTSeik == 3 ) { HnListSnd = CKansu.PcList( 6 ); }

			HnListStr = HnListSnd.Split( ',' );
			HnListLen = (short)HnListStr.Length;

			EnterSW = 0;
			EnterCnt = 0;
			// EnterCnt is reset before jumping to 47, so the finish step waits a full KeyResponse
			// count.
			if ( HnListStr[0] == string.Empty || SkPTSeik == 4 || wInfT == 6 )  { EnterSW = 47; return; }

			HnListPos = 0;
			// Script_Itiran receives "1,<scroll position>,<ID list>" to rebuild the rows from the
			// top.
			GameObject.Find( "Script_Itiran" ).SendMessage( "ItiranCreate", ( "1," + HnListPos + "," + HnListSnd ) );


			//----------

			Vector3 wCsr = GameObject.Find( "Cursor580").transform.position;
			// Only a visible cursor (z −110) is adjusted. Unlike the disband snap, wCsr.y is
			// updated as it goes, so it can climb several rows. For example, at −168 with rows 6
			// and 5 blank it rises to −8.
			if ( wCsr.z == -110f ) {
				if ( wCsr.y == -168f && GameObject.Find( "I061a" ).GetComponent<GUIText>().text == string.Empty ) {
					wCsr.y = -88f;
				}
				if ( wCsr.y == -88f && GameObject.Find( "I051a" ).GetComponent<GUIText>().text == string.Empty ) {
					wCsr.y = -8f;
				}
				if ( wCsr.y == -8f && GameObject.Find( "I041a" ).GetComponent<GUIText>().text == string.Empty ) {
					wCsr.y = 72f;
				}
				if ( wCsr.y == 72f && GameObject.Find( "I031a" ).GetComponent<GUIText>().text == string.Empty ) {
					wCsr.y = 152f;
				}
				if ( wCsr.y == 152f && GameObject.Find( "I021a" ).GetComponent<GUIText>().text == string.Empty ) {
					wCsr.y = 232f;
				}
				GameObject.Find( "Cursor580").transform.position = wCsr;
			}
		}

		// Codes 47 and 48 finish creation through InsCDB05PtCreate2 and show the roster. Code 47
		// leads to mode 12 with the "確認終了" label; code 48 leads to mode 11 with "ひとつ戻る".
		if ( ( EnterSW >= 47 && EnterSW <= 48 ) && EnterCnt >= KDB.KeyResponse ) {
			if ( EnterSW == 47 ) { GameObject.Find( "GuiPt7R" ).GetComponent<GUIText>().text = "確認終了"; }
			if ( EnterSW == 48 ) { GameObject.Find( "GuiPt7R" ).GetComponent<GUIText>().text = "ひとつ戻る"; }

			InsCDB05PtCreate2();
			ItiranHyouDelete();

			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispPosSetting", ("0," + SkPTID) );
			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispReady", (object)SkPTID );
			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispCursorSet", (object)SkPTID );

			if ( EnterSW == 47 ) { CtrlSW = 12; }
			if ( EnterSW == 48 ) { CtrlSW = 11; }
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------

		if ( ( EnterSW >= 49 && EnterSW <= 50 ) && EnterCnt >= KDB.KeyResponse ) {

			// Code 50 only returns to the formation menu. Code 49 also undoes the edit: a new
			// party (NowPtIDSv 0) is removed with CDB01SzkSWDelete, while an existing one is
			// restored with InsCDB05Fukugen.
			GameObject.Find( "Gui00"  ).GetComponent<GUIText>().text = "パーティの編成";
			ItiranHyouDelete();

			if ( EnterSW == 49 ) {
				if ( NowPtIDSv == 0 ) {
					CDB01SzkSWDelete();
				}else{
					InsCDB05Fukugen();
				}

				InsCDB05AreaFormat();
				NowPtIDSv = 0;
			}

			ObjSet( 1 );
			ObjSet( 2 );
			GameObject.Find( "Gui07B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			GameObject.Find( "SelectWaku" ).transform.position = new Vector3( 0f, 100f, -15f );
			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -105f, 220f, -110f );
			GameObject.Find( "Cursor420" ).transform.position = new Vector3(   95f, -20f,  100f );
			GameObject.Find( "TitleWk140").transform.position = new Vector3    (  0f, 295f,  100f );
			GameObject.Find( "TitleWk180").transform.position = new Vector3    (  0f, 295f, -101f );
			GameObject.Find( "TitleWk180" ).layer = 0;

			CtrlSW = 10;
			EnterSW = 0;
			EnterCnt = 0;
			// ErrorSW 4, set when a new party is finished while another is active, turns this
			// return into the yes/no prompt asking to switch to the new party.
			if ( ErrorSW == 4 ) { EnterSW = 995; }
		}



		//----------------------------------------
		// 冒険者のステータスへ
		//
		if ( ( EnterSW >= 51 && EnterSW <= 56 ) && EnterCnt >= KDB.KeyResponse ) {
			// Row codes 51–56 open the status scene for the adventurer at HnListPos + (code − 51).
			// The scroll position and row code are stored so the −12 handler can restore the
			// cursor.
			CPositionSet.MatagiFormat();

			if ( CtrlSW ==  2 ) { UDB.Matagi.ID = 22; }
			if ( CtrlSW ==  3 ) { UDB.Matagi.ID = 24; }
			UDB.Matagi.SceneName = "Sakaba01";

			if ( EnterSW == 51 )  { UDB.Matagi.ItemShort[0] = short.Parse( HnListStr[ (int)HnListPos + 0 ] ); } 
			if ( EnterSW == 52 )  { UDB.Matagi.ItemShort[0] = short.Parse( HnListStr[ (int)HnListPos + 1 ] ); } 
			if ( EnterSW == 53 )  { UDB.Matagi.ItemShort[0] = short.Parse( HnListStr[ (int)HnListPos + 2 ] ); } 
			if ( EnterSW == 54 )  { UDB.Matagi.ItemShort[0] = short.Parse( HnListStr[ (int)HnListPos + 3 ] ); } 
			if ( EnterSW == 55 )  { UDB.Matagi.ItemShort[0] = short.Parse( HnListStr[ (int)HnListPos + 4 ] ); } 
			if ( EnterSW == 56 )  { UDB.Matagi.ItemShort[0] = short.Parse( HnListStr[ (int)HnListPos + 5 ] ); } 
			UDB.Matagi.ItemShort[ 1] = HnListPos;
			UDB.Matagi.ItemShort[ 2] = EnterSW;
			// When a party is active and the chosen adventurer's SzkSW equals that party's ID,
			// Matagi.ID is overridden to 28.
			if ( CDB.CDB50ETC.SW[ 3 ] > 0 ) {
				short wPcIx = (short)Array.IndexOf( CDB.CDB01PC.ID, UDB.Matagi.ItemShort[0] );
				if ( CDB.CDB50ETC.SW[ 3 ] == CDB.CDB01PC.SzkSW[wPcIx] )  { UDB.Matagi.ID = 28; }
			}

			// BGMKeizoku is set to 1 before every jump to PcStatus01, and the title and town
			// transitions set it to 0.
			KDB.BGMKeizoku = 1;
			Application.LoadLevel( "PcStatus01" );
		}



		//----------------------------------------
		// 酒場メニューへ戻る
		//
		if ( EnterSW == 57 || EnterSW == 60 ) {
			// Codes 57 and 60 close either adventurer list and rebuild the main menu in mode 0,
			// reapplying the FreeMode grey-out.
			if ( EnterCnt >= KDB.KeyResponse ) {
				ItiranHyouDelete();
				GameObject.Find( "Gui00"  ).GetComponent<GUIText>().text = "ルイの酒場";
				GameObject.Find( "TitleWk230" ).layer = 0;
				GameObject.Find( "TitleWk230" ).transform.position = new Vector3( 0f, 295f, 100f );
				GameObject.Find( "TitleWk140" ).transform.position = new Vector3( 0f, 295f, -101f );

				ObjSet( 1 );
				ObjSet( 2 );
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( -105f, 220f, -110f );
				GameObject.Find( "SelectWaku" ).transform.position = new Vector3( 0f, 100f, -15f );
				if ( UDB.FreeMode ) { GameObject.Find( "Gui07B" ).GetComponent<GUIText>().text = "──────";}
				if ( UDB.FreeMode ) { GameObject.Find( "Gui07B" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[ 4 ];}

				CtrlSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}



		//----------------------------------------
		// 稼働中の冒険者の表示順の変更
		//
		if ( ( EnterSW >= 58 && EnterSW <= 59 ) && EnterCnt >= KDB.KeyResponse ) {

			// Code 58 reloads the list in party order and 59 with CKansu.PcList(7); otherwise the
			// screen is rebuilt exactly as in code 12.
			if ( EnterSW == 58 ) { HnListSnd = CKansu.PcListPTSort(); }
			if ( EnterSW == 59 ) { HnListSnd = CKansu.PcList( 7 ); }

			HnListStr = HnListSnd.Split( ',' );
			HnListLen = (short)HnListStr.Length;

			if ( HnListStr[0] == string.Empty ) {
				ErrorSW = 1;
				EnterSW = 998;
				Vector3 wStM = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wStM.x, wStM.y, 100f );
			}else{

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "稼働中の冒険者を見る"; 
			GameObject.Find( "IReta" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().text = "パーティ順";
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = "冒険者表示順";
			GameObject.Find( "IRe3a" ).GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];

			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -90f, 140f, 100f );
			GameObject.Find( "TitleWk140" ).transform.position = new Vector3( 0f, 295f, 100f );
			GameObject.Find( "TitleWk230" ).transform.position = new Vector3( 0f, 295f, -110f );
			GameObject.Find( "TitleWk230" ).layer = 10;

			CtrlSW = 2;
			EnterSW = 0;
			EnterCnt = 0;

			ItiranHyouReady( 2 );
			GameObject.Find( "Script_Itiran" ).SendMessage( "ItiranPcIroCng" );

			}
		}



		//----------------------------------------
		// パーティの解散（実行）
		//
		if ( ( EnterSW >= 71 && EnterSW <= 76 ) && EnterCnt >= KDB.KeyResponse ) {
			// Codes 71–76 disband the party on row 0–5 of the current window.
			short wDelPtID = 0;

			if ( EnterSW == 71 ) { wDelPtID = short.Parse( HnListStr[ (int)HnListPos + 0 ] ); } 
			if ( EnterSW == 72 ) { wDelPtID = short.Parse( HnListStr[ (int)HnListPos + 1 ] ); } 
			if ( EnterSW == 73 ) { wDelPtID = short.Parse( HnListStr[ (int)HnListPos + 2 ] ); } 
			if ( EnterSW == 74 ) { wDelPtID = short.Parse( HnListStr[ (int)HnListPos + 3 ] ); } 
			if ( EnterSW == 75 ) { wDelPtID = short.Parse( HnListStr[ (int)HnListPos + 4 ] ); } 
			if ( EnterSW == 76 ) { wDelPtID = short.Parse( HnListStr[ (int)HnListPos + 5 ] ); } 

			// CDB05PtDelete's return picks the message: 0 gives ErrorSW 9 and 1 or more gives 22.
			// Both messages, when closed, route back through code −23.
			wInt01 = CDBSort.CDB05PtDelete( wDelPtID , 0 );
			if ( wInt01 == 0 ) { ErrorSW = 9; }
			if ( wInt01 >= 1 ) { ErrorSW = 22; }

			// If the disbanded party was active, SW[3] is cleared before the data is saved with
			// ManualSaveSort("1,5").
			if ( CDB.CDB50ETC.SW[ 3 ] == wDelPtID ) { CDB.CDB50ETC.SW[ 3 ] = 0; }

			CPositionSet.ManualSaveSort( "1,5" );
			EnterSW = 998;
			// The list cursor Cursor580 is parked while the message shows and is brought back to z
			// −110 by the 999 handler.
			Vector3 wStM = GameObject.Find( "Cursor580" ).transform.position;
			GameObject.Find( "Cursor580" ).transform.position = new Vector3( wStM.x, wStM.y, 100f );
		}


		//----------------------------------------
		//
		if ( EnterSW == 77 && EnterCnt >= KDB.KeyResponse ) {
			// Code 77 is another exit to the formation menu.
			EnterSW = 50;
		}



		//----------------------------------------
		//
		if ( EnterSW == 87 && EnterCnt >= KDB.KeyResponse ) {
			// Code 87 does the same for the naming list.
			EnterSW = 50;
		}



		//----------------------------------------
		// パーティ名を付ける（パーティの指定）
		//
		if ( ( EnterSW >= 81 && EnterSW <= 86 ) && EnterCnt >= KDB.KeyResponse ) {

			// Codes 81–86 pick the party to rename; its current name is copied into wkNameArea as
			// the editing buffer for mode 26.
			ObjSet( 4 );
			InsCDB05AreaFormat();

			if ( EnterSW == 81 ) { SkPTID = short.Parse( HnListStr[ (int)HnListPos + 0 ] ); } 
			if ( EnterSW == 82 ) { SkPTID = short.Parse( HnListStr[ (int)HnListPos + 1 ] ); } 
			if ( EnterSW == 83 ) { SkPTID = short.Parse( HnListStr[ (int)HnListPos + 2 ] ); } 
			if ( EnterSW == 84 ) { SkPTID = short.Parse( HnListStr[ (int)HnListPos + 3 ] ); } 
			if ( EnterSW == 85 ) { SkPTID = short.Parse( HnListStr[ (int)HnListPos + 4 ] ); } 
			if ( EnterSW == 86 ) { SkPTID = short.Parse( HnListStr[ (int)HnListPos + 5 ] ); } 

			// SkPTIx must be valid here, since it indexes PTName directly.
			SkPTIx = (short)Array.IndexOf( CDB.CDB05Syozoku.PTID, SkPTID );
			wkNameArea = CDB.CDB05Syozoku.PTName[SkPTIx];

			CtrlSW = 26;
			EnterSW = 0;
			EnterCnt = 0;
		}

		if ( EnterSW == 88 && EnterCnt >= KDB.KeyResponse ) {

			// A null or empty name raises ErrorSW 13. The 999 handler then returns to mode 26 with
			// Cursor170 at z −140.
			if ( wkNameArea == string.Empty || wkNameArea == null ) {
				Vector3 wCsWd = GameObject.Find( "Cursor170" ).transform.position;
				GameObject.Find( "Cursor170" ).transform.position = new Vector3( wCsWd.x, wCsWd.y, 100f );
				ErrorSW = 13;
				EnterSW = 998;
				return;
			}

			// The name is passed through CMoji.HenMoji before both the duplicate check and the
			// store, so they compare the same form.
			wkNameArea1 = CMoji.HenMoji( wkNameArea );
			// The converted name is checked against every party name, this party's own current one
			// included, and any match raises ErrorSW 14.
			short wInfT01 = (short)Array.IndexOf( CDB.CDB05Syozoku.PTName, wkNameArea1 );
			if ( wInfT01 >= 0 ) {
				Vector3 wCsWd = GameObject.Find( "Cursor170" ).transform.position;
				GameObject.Find( "Cursor170" ).transform.position = new Vector3( wCsWd.x, wCsWd.y, 100f );
				ErrorSW = 14;
				EnterSW = 998;
				return;
			}

			CDB.CDB05Syozoku.PTName[SkPTIx] = wkNameArea1;
			// The name is saved and code 89 is set with EnterCnt already at KeyResponse, so the
			// cleanup block that follows runs in this same frame.
			EnterSW = 89;
			EnterCnt = KDB.KeyResponse;

		}


		//----------------------------------------
		// パーティ名の入力終了
		//
		if ( EnterSW == 89 && EnterCnt >= KDB.KeyResponse ) {

			// Hides the name-entry cube, frame and cursor, puts Cursor580 back in front, and
			// redraws the party list in mode 25.
			Vector3 wCsPos = GameObject.Find( "Cursor580").transform.position;
			GameObject.Find( "Cursor580").transform.position = new Vector3( wCsPos.x, wCsPos.y , -110f );
			GameObject.Find( "Cursor170" ).layer = 0;
			GameObject.Find( "NameCube" ).layer = 0;
			GameObject.Find( "NameWaku" ).layer = 0;
			GameObject.Find( "NameCube" ).transform.position = new Vector3( 0f, 140f, 100f );
			GameObject.Find( "NameWaku" ).transform.position = new Vector3( 0f, 140f, 100f );
			GameObject.Find( "Cursor170" ).transform.position = new Vector3( -90f, 60f, 100f );

			GameObject.Find( "Gui01" ).layer = 8;
			GameObject.Find( "Gui02" ).layer = 8;
			GameObject.Find( "Gui03" ).layer = 8;
			ItiranHyouReady( 4 );

			// Gui01–Gui03 are moved to layer 8 and their pixelOffset set to (−99, −99), the value
			// this file uses to move GUIText out of view.
			GameObject.Find( "Gui01" ).GetComponent<GUIText>().pixelOffset = new Vector2( -99f, -99f );
			GameObject.Find( "Gui02" ).GetComponent<GUIText>().pixelOffset = new Vector2( -99f, -99f );
			GameObject.Find( "Gui03" ).GetComponent<GUIText>().pixelOffset = new Vector2( -99f, -99f );

			CtrlSW = 25;
			EnterSW = 0;
			EnterCnt = 0;
		}



		//----------------------------------------
		// 並び順の入れ替え
		//
		if ( ( EnterSW >= 101 && EnterSW <= 106 ) && EnterCnt >= KDB.KeyResponse ) {

			// Reordering takes two picks. The first stores slot 1–6 (code − 100), saves the
			// current mode in wRnkCSV and switches to mode 15 for the second pick.
			if ( wRnkCnt == 0 ) {
				wRnk1st = (short)( EnterSW - 100 );
				wRnkCSV = CtrlSW;
				wRnkCnt = 1;
				CtrlSW = 15;
				EnterSW = 0;
				EnterCnt = 0;

				// Script_Rank receives "party,step,first,second,"; on the first pick wRnk2nd still
				// carries its last value.
				string wStD = SkPTID + "," + wRnkCnt + "," + wRnk1st + "," + wRnk2nd + ",";
				GameObject.Find( "Script_Rank" ).SendMessage( "RankChange", (object)wStD );
				return;

			}else if ( wRnkCnt == 1 ) {
				// The second pick starts the swap animation (code 302) with EnterCnt 0, so its
				// first step waits two counts.
				wRnk2nd = (short)( EnterSW - 100 );
				wRnkCnt = 2;

				string wStD = SkPTID + "," + wRnkCnt + "," + wRnk1st + "," + wRnk2nd + ",";
				GameObject.Find( "Script_Rank" ).SendMessage( "RankChange", (object)wStD );

				EnterSW = 302;
				EnterCnt = 0;
				return;
			}
		}


		//----------------------------------------
		// 前衛／後衛の変更
		//
		if ( ( EnterSW >= 107 && EnterSW <= 112 ) && EnterCnt >= KDB.KeyResponse ) {

				// Codes 107–112 toggle front or back row for slots 1–6 through RankChangeFB, then
				// redraw the roster and cursor; the mode does not change.
				if ( EnterSW == 107 ) { wRnk1st = 1; }
				if ( EnterSW == 108 ) { wRnk1st = 2; }
				if ( EnterSW == 109 ) { wRnk1st = 3; }
				if ( EnterSW == 110 ) { wRnk1st = 4; }
				if ( EnterSW == 111 ) { wRnk1st = 5; }
				if ( EnterSW == 112 ) { wRnk1st = 6; }

				string wStD = SkPTID + "," + wRnk1st + ",";
				GameObject.Find( "Script_Rank" ).SendMessage( "RankChangeFB", (object)wStD );
				GameObject.Find( "Script_Rank" ).SendMessage( "RankDispReady", (object)SkPTID );
				GameObject.Find( "Script_Rank" ).SendMessage( "RankDispCursorSet", (object)SkPTID );

				wRnk1st = 0;
				EnterSW = 0;
				EnterCnt = 0;
		}


		//----------------------------------------
		// 冒険者のステータスへ
		//
		if ( ( EnterSW >= 113 && EnterSW <= 118 ) && EnterCnt >= KDB.KeyResponse ) {
			// Codes 113–118 open the status of party slots 1–6. Mode 11 maps to Matagi.ID 29, and
			// modes 12 and 13 map to 26.
			CPositionSet.MatagiFormat();

			if ( CtrlSW ==  11 ) { UDB.Matagi.ID = 29; }
			if ( CtrlSW ==  12 ) { UDB.Matagi.ID = 26; }
			if ( CtrlSW ==  13 ) { UDB.Matagi.ID = 26; }
			UDB.Matagi.SceneName = "Sakaba01";

			if ( EnterSW == 113 )  { UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC01[SkPTIx]; } 
			if ( EnterSW == 114 )  { UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC02[SkPTIx]; } 
			if ( EnterSW == 115 )  { UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC03[SkPTIx]; } 
			if ( EnterSW == 116 )  { UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC04[SkPTIx]; } 
			if ( EnterSW == 117 )  { UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC05[SkPTIx]; } 
			if ( EnterSW == 118 )  { UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC06[SkPTIx]; } 
			// ItemShort slots 1–6 save the party, index, row code, mode, scroll and edit marker.
			// Slots 11–25 save the Sb backup copies. The 301 handler reads the same slots back on
			// return.
			UDB.Matagi.ItemShort[ 1] = SkPTID;
			UDB.Matagi.ItemShort[ 2] = SkPTIx;
			UDB.Matagi.ItemShort[ 3] = EnterSW;
			UDB.Matagi.ItemShort[ 4] = CtrlSW;
			UDB.Matagi.ItemShort[ 5] = HnListPos;
			UDB.Matagi.ItemShort[ 6] = NowPtIDSv;

			UDB.Matagi.ItemShort[11] = SbPC01;  UDB.Matagi.ItemShort[17] = SbPC01FB;
			UDB.Matagi.ItemShort[12] = SbPC02;  UDB.Matagi.ItemShort[18] = SbPC02FB;
			UDB.Matagi.ItemShort[13] = SbPC03;  UDB.Matagi.ItemShort[19] = SbPC03FB;
			UDB.Matagi.ItemShort[14] = SbPC04;  UDB.Matagi.ItemShort[20] = SbPC04FB;
			UDB.Matagi.ItemShort[15] = SbPC05;  UDB.Matagi.ItemShort[21] = SbPC05FB;
			UDB.Matagi.ItemShort[16] = SbPC06;  UDB.Matagi.ItemShort[22] = SbPC06FB;
			UDB.Matagi.ItemShort[23] = SbPTSeik;
			UDB.Matagi.ItemShort[24] = SbTanto1;
			UDB.Matagi.ItemShort[25] = SbTanto2;

			KDB.BGMKeizoku = 1;
			Application.LoadLevel( "PcStatus01" );
		}


		//----------------------------------------
		// 担当の指定
		//
		if ( ( EnterSW >= 119 && EnterSW <= 124 ) && EnterCnt >= KDB.KeyResponse ) {

			// Codes 119–124 choose the member of slots 1–6 for a role. The role frame opens in
			// mode 16, and the previous mode is kept in wRnkCSV.
			GameObject.Find( "CameraSub" ).GetComponent<Camera>().enabled = true;

			if ( EnterSW == 119 ) { wRnk1st = CDB.CDB05Syozoku.PC01[SkPTIx]; }
			if ( EnterSW == 120 ) { wRnk1st = CDB.CDB05Syozoku.PC02[SkPTIx]; }
			if ( EnterSW == 121 ) { wRnk1st = CDB.CDB05Syozoku.PC03[SkPTIx]; }
			if ( EnterSW == 122 ) { wRnk1st = CDB.CDB05Syozoku.PC04[SkPTIx]; }
			if ( EnterSW == 123 ) { wRnk1st = CDB.CDB05Syozoku.PC05[SkPTIx]; }
			if ( EnterSW == 124 ) { wRnk1st = CDB.CDB05Syozoku.PC06[SkPTIx]; }

			ObjSet( 3 );

			Vector3 wCsPos = GameObject.Find( "Cursor090" ).transform.position;
			GameObject.Find( "Cursor090" ).transform.position = new Vector3( wCsPos.x, wCsPos.y , 100f );

			GameObject.Find( "Cursor170" ).transform.position = new Vector3( -85f, 100f, -160f );
			GameObject.Find( "CampTanWaku" ).transform.position = new Vector3( 0f, 100f, -150f );
			GameObject.Find( "CampTanWaku" ).layer = 9;
			GameObject.Find( "Cursor170" ).layer = 9;

			wRnkCSV = CtrlSW;
			CtrlSW = 16;
			EnterSW = 0;
			EnterCnt = 0;
		}


		// Code 125 is "back", and its meaning depends on the mode. In mode 11 it reloads the Sk
		// working copy from the stored party, rebuilds the candidate list and returns to mode 22.
		if ( EnterSW == 125 && CtrlSW == 11 && EnterCnt >= KDB.KeyResponse ) {

			if ( SkPTSeik == 1 ) { HnListSnd = CKansu.PcList( 5 ); }
			if ( SkPTSeik == 2 ) { HnListSnd = CKansu.PcList( 1 ); }
			if ( SkPTSeik == 3 ) { HnListSnd = CKansu.PcList( 6 ); }

			HnListStr = HnListSnd.Split( ',' );
			HnListLen = (short)HnListStr.Length;
			SkPC01 = CDB.CDB05Syozoku.PC01[SkPTIx];
			SkPC02 = CDB.CDB05Syozoku.PC02[SkPTIx];
			SkPC03 = CDB.CDB05Syozoku.PC03[SkPTIx];
			SkPC04 = CDB.CDB05Syozoku.PC04[SkPTIx];
			SkPC05 = CDB.CDB05Syozoku.PC05[SkPTIx];
			SkPC06 = CDB.CDB05Syozoku.PC06[SkPTIx];

			SkPC01FB = CDB.CDB05Syozoku.PC01FB[SkPTIx];
			SkPC02FB = CDB.CDB05Syozoku.PC02FB[SkPTIx];
			SkPC03FB = CDB.CDB05Syozoku.PC03FB[SkPTIx];
			SkPC04FB = CDB.CDB05Syozoku.PC04FB[SkPTIx];
			SkPC05FB = CDB.CDB05Syozoku.PC05FB[SkPTIx];
			SkPC06FB = CDB.CDB05Syozoku.PC06FB[SkPTIx];
			SkPTSeik = CDB.CDB05Syozoku.PTSeikak[SkPTIx];

			CtrlSW = 22;
			EnterSW = 0;
			EnterCnt = 0;

			HnListPos = 0;
			// RankDispDelete receives a short, and the other Script_Rank messages take boxed
			// values.
			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispDelete", (short)1 );
			ItiranHyouReady( 2 );
			GameObject.Find( "TitleWk180" ).layer = 10;

			GameObject.Find( "Cursor580" ).transform.position = new Vector3(  -5f, -267f, 100f );
			GameObject.Find( "Cursor190" ).transform.position = new Vector3(   0f, -267f, -110f );
		}



		// In mode 12, finishing an edit of an existing party first clears SW[3], so the edited
		// party is then made active in the second test below.
		if ( EnterSW == 125 && CtrlSW == 12 && EnterCnt >= KDB.KeyResponse ) {
			if ( NowPtIDSv != 0 ) {
				CDB.CDB50ETC.SW[ 3 ] = 0;
				NowPtIDSv = 0;
			}

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティの編成"; 
			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispDelete", (short)1 );

			// A new party while another is active raises ErrorSW 4, which the code-50 step turns
			// into the switch prompt. Otherwise the party becomes active and code 50 runs on the
			// next frame.
			if ( CDB.CDB50ETC.SW[ 3 ] != 0 ) {
				Vector3 wCsPos = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wCsPos.x, wCsPos.y , 100f );
				ErrorSW = 4;
				EnterSW = 50;
			}
			if ( CDB.CDB50ETC.SW[ 3 ] == 0 ) {
				CDB.CDB50ETC.SW[ 3 ] = SkPTID;
				InsCDB05AreaFormat();
				CtrlSW = 10;
				EnterSW = 50;
				EnterCnt = KDB.KeyResponse;
			}
		}



		// In mode 13 it leaves the party view for the formation menu through code 50.
		if ( EnterSW == 125 && CtrlSW == 13 && EnterCnt >= KDB.KeyResponse ) {
			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティの編成"; 
			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispDelete", (short)1 );
			CtrlSW = 10;
			EnterSW = 50;
			EnterCnt = KDB.KeyResponse;
		}



		// In mode 14 it ends member removal: it saves with ManualSaveSort("1,5"), restores the
		// formation frames and cursors, and refreshes the status panel.
		if ( EnterSW == 125 && CtrlSW == 14 && EnterCnt >= KDB.KeyResponse ) {
			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispDelete", (short)1 );
			ObjSet( 1 );
			ObjSet( 2 );
			CPositionSet.ManualSaveSort( "1,5" );
			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティの編成"; 
			GameObject.Find( "SakabaHaikei" ).transform.position = new Vector3(     0f, 100f, -5f );
			GameObject.Find( "SakabaWaku" ).transform.position = new Vector3(        0f, 110f, -10f );
			GameObject.Find( "SakabaWakuHB" ).transform.position = new Vector3(      0f, 110f, -11f );
			GameObject.Find( "PNmWk" ).transform.position = new Vector3(             0f, -205f, -10f );
			GameObject.Find( "SelectWaku" ).transform.position = new Vector3(        0f, 100f, -15f );
			GameObject.Find( "TitleWk180" ).transform.position = new Vector3(        0f, 295f, -101f );
			GameObject.Find( "CampWaku" ).transform.position = new Vector3(          0f, 0f, 100f );
			GameObject.Find( "Cursor210" ).transform.position = new Vector3(       -105f, 220f, -110f );
			GameObject.Find( "Cursor580" ).transform.position = new Vector3(         -5f, 232f,  100f ); 
			GameObject.Find( "Cursor590" ).transform.position = new Vector3(          0f, 210f,  100f ); 
			GameObject.Find( "Cursor590" ).transform.localScale = new Vector3(      590f, 80f, 5f ); 
			GameObject.Find( "Script_EzyStatus" ).SendMessage( "CEzyStDisp" );

			CtrlSW = 10;
			EnterSW = 0;
			EnterCnt = 0;
		}


		//-------------------------

		if ( ( EnterSW >= 126 && EnterSW <= 131 ) && EnterCnt >= KDB.KeyResponse ) {

			// Codes 126–131 remove the member in slots 1–6 through CDB05PcDelete; the status panel
			// is refreshed before the result is checked.
			if ( EnterSW == 126 ) { wInt01 = CDBSort.CDB05PcDelete( CDB.CDB05Syozoku.PC01[SkPTIx] ); }
			if ( EnterSW == 127 ) { wInt01 = CDBSort.CDB05PcDelete( CDB.CDB05Syozoku.PC02[SkPTIx] ); }
			if ( EnterSW == 128 ) { wInt01 = CDBSort.CDB05PcDelete( CDB.CDB05Syozoku.PC03[SkPTIx] ); }
			if ( EnterSW == 129 ) { wInt01 = CDBSort.CDB05PcDelete( CDB.CDB05Syozoku.PC04[SkPTIx] ); }
			if ( EnterSW == 130 ) { wInt01 = CDBSort.CDB05PcDelete( CDB.CDB05Syozoku.PC05[SkPTIx] ); }
			if ( EnterSW == 131 ) { wInt01 = CDBSort.CDB05PcDelete( CDB.CDB05Syozoku.PC06[SkPTIx] ); }

			GameObject.Find( "Script_EzyStatus" ).SendMessage( "CEzyStDisp" );

			short wInfT = 0;
			// An empty first slot afterwards means the party is gone: ErrorSW 6 if the delete
			// returned 0, or 21 if it returned 1 or more. A SakabaJyoTaiParty result of 1
			// overrides both with 23.
			if ( CDB.CDB05Syozoku.PC01[SkPTIx] <= 0 && wInt01 <= 0 ) { ErrorSW = 6; wInfT = 1; }
			if ( CDB.CDB05Syozoku.PC01[SkPTIx] <= 0 && wInt01 >= 1 ) { ErrorSW = 21; wInfT = 1; }
			if ( SakabaJyoTaiParty() == 1 ) { ErrorSW = 23; wInfT = 1; }

			if ( wInfT == 1 )  {
				EnterSW = 998;
				ObjSet( 1 );
				ObjSet( 2 );
				CPositionSet.ManualSaveSort( "1,5" );
				GameObject.Find( "Script_Rank" ).SendMessage( "RankDispDelete", (short)1 );
				GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティの編成"; 
				GameObject.Find( "SakabaHaikei" ).transform.position = new Vector3(     0f, 100f, -5f );
				GameObject.Find( "SakabaWaku" ).transform.position = new Vector3(        0f, 110f, -10f );
				GameObject.Find( "SakabaWakuHB" ).transform.position = new Vector3(      0f, 110f, -11f );
				GameObject.Find( "PNmWk" ).transform.position = new Vector3(             0f, -205f, -10f );
				GameObject.Find( "SelectWaku" ).transform.position = new Vector3(        0f, 100f, -15f );
				GameObject.Find( "TitleWk180" ).transform.position = new Vector3(        0f, 295f, -101f );
				GameObject.Find( "CampWaku" ).transform.position = new Vector3(          0f, 0f, 100f );

				GameObject.Find( "Cursor590" ).transform.position = new Vector3(          0f, 210f,  100f ); 
				GameObject.Find( "Cursor580" ).transform.position = new Vector3(         -5f, 232f,  100f ); 
				GameObject.Find( "Cursor210" ).transform.position = new Vector3(       -105f, 220f,  100f );
				GameObject.Find( "Script_EzyStatus" ).SendMessage( "CEzyStDisp" );

				return;
			}

			// The party still exists, so the roster is redrawn and the cursor is moved off rows
			// that now read "（─）".
			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispReady", (object)SkPTID );

			Vector3 wCsPos = GameObject.Find( "Cursor590" ).transform.position;
			// Rows are at 210, 130, 50, −30, −110 and −190. wCsPos.y is updated as it goes, so
			// several empty rows can be skipped. For example, at −190 with rows 6 and 5 empty it
			// ends at −30.
			if ( wCsPos.y == -190f && GameObject.Find( "GuiPt6M" ).GetComponent<GUIText>().text == "（─）" ) { wCsPos.y = -110f; }
			if ( wCsPos.y == -110f && GameObject.Find( "GuiPt5M" ).GetComponent<GUIText>().text == "（─）" ) { wCsPos.y =  -30f; }
			if ( wCsPos.y ==  -30f && GameObject.Find( "GuiPt4M" ).GetComponent<GUIText>().text == "（─）" ) { wCsPos.y =   50f; }
			if ( wCsPos.y ==   50f && GameObject.Find( "GuiPt3M" ).GetComponent<GUIText>().text == "（─）" ) { wCsPos.y =  130f; }
			if ( wCsPos.y ==  130f && GameObject.Find( "GuiPt2M" ).GetComponent<GUIText>().text == "（─）" ) { wCsPos.y =  210f; }
			GameObject.Find( "Cursor590" ).transform.position = wCsPos;

			// A delete count of 1 or more raises ErrorSW 12, which the 999 handler returns to mode
			// 14.
			if ( wInt01 >= 1 ) {
				wCsPos = GameObject.Find( "Cursor590" ).transform.position;
				GameObject.Find( "Cursor590" ).transform.position = new Vector3( wCsPos.x, wCsPos.y , 100f );
				ErrorSW = 12;
				EnterSW = 998;
				return;
			}

			EnterSW = 0;
			EnterCnt = 0;
		}



		//-------------------------

		if ( ( EnterSW >= 132 && EnterSW <= 135 ) && EnterCnt >= KDB.KeyResponse ) {

			// A member holds at most one of the two roles: setting role 1 clears role 2 if the
			// same member held it, and code 133 does the reverse. Code 134 delegates to
			// CDB05TantoEnter with mode 3.
			if ( EnterSW == 132 ) { 
				if ( CDB.CDB05Syozoku.Tanto2[SkPTIx]  == wRnk1st ) {
					CDB.CDB05Syozoku.Tanto2[SkPTIx] = 0;
				}
				CDB.CDB05Syozoku.Tanto1[SkPTIx]  = wRnk1st;
			}
			if ( EnterSW == 133 ) {
				if ( CDB.CDB05Syozoku.Tanto1[SkPTIx]  == wRnk1st ) {
					CDB.CDB05Syozoku.Tanto1[SkPTIx] = 0;
				}
				CDB.CDB05Syozoku.Tanto2[SkPTIx]  = wRnk1st;
			}
			if ( EnterSW == 134 ) {
				CDBSort.CDB05TantoEnter( SkPTID , 3 );
			}

			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispReady", (object)SkPTID );
			GameObject.Find( "Script_Rank" ).SendMessage( "RankDispCursorSet", (object)SkPTID );

			ObjVisible( 3 );
			Vector3 wCsPos = GameObject.Find( "Cursor090" ).transform.position;
			GameObject.Find( "Cursor090" ).transform.position = new Vector3( wCsPos.x, wCsPos.y , -110f );
			GameObject.Find( "Cursor170" ).transform.position = new Vector3( -85f, 100f, 100f );
			GameObject.Find( "CampTanWaku" ).transform.position = new Vector3( 0f, 100f, 100f );
			GameObject.Find( "CampTanWaku" ).layer = 0;
			GameObject.Find( "Cursor170" ).layer = 0;
			// The mode saved in wRnkCSV when the role frame opened is restored.
			CtrlSW = wRnkCSV;
			EnterSW = 0;
			EnterCnt = 0;

			wRnk1st = 0;
		}


		//----------------------------------------
		//
		// 呪文の修得
		//
		//----------------------------------------


		//----------------------------------------
		// 呪文書一覧の表示（全て／パーティ所持品から／倉庫から）
		//
		if ( ( EnterSW >= 141 && EnterSW <= 143 ) && EnterCnt >= KDB.KeyResponse ) {

			// Codes 141–143 list spellbooks from all sources, party belongings or the warehouse;
			// the school filter LMgcKeit starts at 0 (all).
			LMgcKeit = 0;
			HnListPos = 0;

			if ( EnterSW == 141 ) { CKansu2.JumonsyoString( 0, LMgcKeit ); LListMot = 0; }
			if ( EnterSW == 142 ) { CKansu2.JumonsyoString( 1, LMgcKeit ); LListMot = 1; }
			if ( EnterSW == 143 ) { CKansu2.JumonsyoString( 2, LMgcKeit ); LListMot = 2; }

			// JumonsyoString leaves three parallel comma lists in wkAreaStr 0–2: item IDs,
			// warehouse entry IDs and holder PC IDs, one entry per book.
			LItIDSpt = UDB.wkArea.wkAreaStr[0].Split( ',' );
			LSkIDSpt = UDB.wkArea.wkAreaStr[1].Split( ',' );
			LPcIDSpt = UDB.wkArea.wkAreaStr[2].Split( ',' );

			HnListSnd = UDB.wkArea.wkAreaStr[0];
			HnListStr = HnListSnd.Split( ',' );
			HnListLen = (short)HnListStr.Length;

			// The shared work strings are cleared after use so later readers do not see this list.
			UDB.wkArea.wkAreaStr[ 0 ] = string.Empty;
			UDB.wkArea.wkAreaStr[ 1 ] = string.Empty;
			UDB.wkArea.wkAreaStr[ 2 ] = string.Empty;

			if ( HnListStr[0] == string.Empty ) {
				ErrorSW = 20;
				EnterSW = 998;
				EnterCnt = 0;
			}else{
				string wStM = "呪文書：";
				if ( LListMot == 0 ) { wStM += "全て"; }
				if ( LListMot == 1 ) { wStM += "パーティ所持品から"; }
				if ( LListMot == 2 ) { wStM += "倉庫から"; }
				wStM += "　　魔法系統：全て";

				ObjVisible( 9 );
				ItiranHyouReady( 6 );
				// The main camera is switched off while BackScreen and the title frame are moved
				// onto visible layers; the 163 and 999 exits undo this.
				GameObject.Find( "Camera" ).GetComponent<Camera>().enabled = false;
				GameObject.Find( "BackScreen" ).layer = 9;
				GameObject.Find( "TitleWk140" ).layer = 10;

				GameObject.Find( "IRe1a" ).GetComponent<GUIText>().text = "表示変更";
				GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = "魔法系統";
				GameObject.Find( "IRe3a" ).GetComponent<GUIText>().text = "ひとつ戻る";
				GameObject.Find( "I000b" ).GetComponent<GUIText>().text = wStM;

				CtrlSW = 32;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}


		//----------------------------------------
		// 呪文の修得のキャンセル
		//
		if ( EnterSW == 144 && EnterCnt >= KDB.KeyResponse ) {

			// Code 144 cancels learning and returns to the main menu. UDB.wkArea.wkAreaInt is
			// replaced with a fresh array of 10 zeros, dropping any selected book.
			ObjVisible( 9 );
			ObjSet( 1 );
			if ( UDB.FreeMode ) { GameObject.Find( "Gui07B" ).GetComponent<GUIText>().text = "──────";}
			if ( UDB.FreeMode ) { GameObject.Find( "Gui07B" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[ 4 ];}

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "ルイの酒場";
			GameObject.Find( "SelectWaku" ).transform.position = new Vector3( 0f, 100f, -15f );
			GameObject.Find( "Cursor210" ).transform.position = new Vector3(  105f, 220f, -110f );
			UDB.wkArea.wkAreaInt = new int[ 10 ];

			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}




		//----------------------------------------
		// 選択肢：呪文書の選択
		//
		if ( ( EnterSW >= 151 && EnterSW <= 160 ) && EnterCnt >= KDB.KeyResponse ) {

			// Odd codes lead to mode 33 and ObjSet(11); even codes lead to mode 34 and ObjSet(12).
			if ( ( EnterSW % 2 ) == 1 ) {
				CtrlSW = 33;
				ObjSet( 11 );
			}
			if ( ( EnterSW % 2 ) == 0 ) {
				CtrlSW = 34;
				ObjSet( 12 );
			}

			// The book index is HnListPos + (code − 151). For example, HnListPos 10 and code 154
			// give index 13. Slots 1–3 then hold its item, warehouse and holder IDs.
			UDB.wkArea.wkAreaInt[0] = HnListPos + EnterSW - 151;
			UDB.wkArea.wkAreaInt[1] = int.Parse( LItIDSpt[ UDB.wkArea.wkAreaInt[0] ] );
			UDB.wkArea.wkAreaInt[2] = int.Parse( LSkIDSpt[ UDB.wkArea.wkAreaInt[0] ] );
			UDB.wkArea.wkAreaInt[3] = int.Parse( LPcIDSpt[ UDB.wkArea.wkAreaInt[0] ] );

			SoukoCreate( 4 );

			//----------------

			Vector3 wTPc = GameObject.Find( "Cursor290" ).transform.position;
			Vector3 wTIt = GameObject.Find( "Cursor270" ).transform.position;
			float wfAY = 0f;
			GameObject.Find( "Cursor29w" ).transform.position = wTPc;
			GameObject.Find( "Cursor29w" ).layer = 10;
			GameObject.Find( "Cursor290" ).layer = 0;

			// The tests run from GJum07 up to GJum01, so the topmost row not coloured KDB.Iro[4]
			// sets the cursor height. If every row has that colour, the height stays 0.
			if ( GameObject.Find( "GJum07" ).GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] ) { wfAY = -255f; }
			if ( GameObject.Find( "GJum06" ).GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] ) { wfAY = -175f; }
			if ( GameObject.Find( "GJum05" ).GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] ) { wfAY =  -95f; }
			if ( GameObject.Find( "GJum04" ).GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] ) { wfAY =  -15f; }
			if ( GameObject.Find( "GJum03" ).GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] ) { wfAY =   65f; }
			if ( GameObject.Find( "GJum02" ).GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] ) { wfAY =  145f; }
			if ( GameObject.Find( "GJum01" ).GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] ) { wfAY =  225f; }
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( wTIt.x, wfAY, wTIt.z );

			EnterSW = 0;
			EnterCnt = 0;
		}

		if ( ( EnterSW >= 161 && EnterSW <= 162 ) && EnterCnt >= KDB.KeyResponse ) {
			// KDB.KDBMgcDisp cycles 0–3 and LMgcKeit cycles 0–4.
			if ( EnterSW == 161 )   { KDB.KDBMgcDisp++; }
			if ( EnterSW == 162 )   { LMgcKeit++; }
			if ( LMgcKeit >= 5 )    { LMgcKeit = 0; }
			if ( KDB.KDBMgcDisp >= 4 ) { KDB.KDBMgcDisp = 0; }

			// The loop moves on to the next school, wrapping after 4, until JumonsyoString returns
			// a non-empty list.
			while( true ) {
				CKansu2.JumonsyoString( LListMot, LMgcKeit );
				LItIDSpt = UDB.wkArea.wkAreaStr[0].Split( ',' );
				LSkIDSpt = UDB.wkArea.wkAreaStr[1].Split( ',' );
				LPcIDSpt = UDB.wkArea.wkAreaStr[2].Split( ',' );
				HnListSnd = UDB.wkArea.wkAreaStr[0];
				HnListStr = HnListSnd.Split( ',' );
				HnListLen = (short)HnListStr.Length;

				if ( HnListStr[0] != string.Empty ) { break; }
				LMgcKeit++;
				if ( LMgcKeit >= 5 )    { LMgcKeit = 0; }
				}

			UDB.wkArea.wkAreaStr[ 0 ] = string.Empty;
			UDB.wkArea.wkAreaStr[ 1 ] = string.Empty;
			UDB.wkArea.wkAreaStr[ 2 ] = string.Empty;

			string wStM = "呪文書：";
			if ( LListMot == 0 ) { wStM += "全て　　魔法系統："; }
			if ( LListMot == 1 ) { wStM += "パーティ所持品から　　魔法系統："; }
			if ( LListMot == 2 ) { wStM += "倉庫から　　魔法系統："; }

			// Schools 0–4 map to the header words all, mana, holy, spirit and ki.
			if ( LMgcKeit == 0 ) { wStM += "全て"; }
			if ( LMgcKeit == 1 ) { wStM += "マナ魔法"; }
			if ( LMgcKeit == 2 ) { wStM += "神聖魔法"; }
			if ( LMgcKeit == 3 ) { wStM += "精霊魔法"; }
			if ( LMgcKeit == 4 ) { wStM += "練気術"; }

			HnListPos = 0;
			ItiranHyouReady( 6 );
			GameObject.Find( "I000b" ).GetComponent<GUIText>().text = wStM;
			// The cursor goes back to whichever option was used: x −190 for display and x 0 for
			// school.
			if ( EnterSW == 161 ) { GameObject.Find( "Cursor190" ).transform.position = new Vector3( -190f, -267f, -110f ); }
			if ( EnterSW == 162 ) { GameObject.Find( "Cursor190" ).transform.position = new Vector3(    0f, -267f, -110f ); }
			Vector3 wTPc = GameObject.Find( "Cursor290" ).transform.position;
			GameObject.Find( "Cursor290" ).transform.position = new Vector3( wTPc.x, -267f, 100f );

			EnterSW = 0;
			EnterCnt = 0;
		}



		//----------------------------------------
		// 呪文書一覧を閉じる
		//
		if ( EnterSW == 163 && EnterCnt >= KDB.KeyResponse ) {
			// Closes the book list, restores the main camera and layers, and returns to mode 31.
			ItiranHyouDelete();
			GameObject.Find( "Camera" ).GetComponent<Camera>().enabled = true;
			GameObject.Find( "TitleWk140" ).layer = 0;
			GameObject.Find( "BackScreen" ).layer = 0;
			ObjSet( 2 );
			ObjSet( 9 );

			CtrlSW = 31;
			EnterSW = 0;
			EnterCnt = 0;
		}



		//----------------------------------------
		// 呪文を修得させる
		//
		if ( ( EnterSW >= 164 && EnterSW <= 169 ) && EnterCnt >= KDB.KeyResponse ) {
			// Codes 164–169 teach the chosen book to the active party's member in slots 1–6. The
			// book's item ID is looked up in UDB05Action to get the action ID.
			short wNparty  = CDB.CDB50ETC.SW[3];
			short wPTix    = (short)Array.IndexOf( CDB.CDB05Syozoku.PTID, wNparty );
			short wActix   = (short)Array.IndexOf( UDB.UDB05Action.ItemID, (short)UDB.wkArea.wkAreaInt[1] );
			short wActID   = (short)UDB.UDB05Action.ID[wActix];
			short wPcPoss  = 0;
			short wLp      = 0;

			if ( EnterSW == 164 ) { wPcPoss = CDB.CDB05Syozoku.PC01[wPTix]; }
			if ( EnterSW == 165 ) { wPcPoss = CDB.CDB05Syozoku.PC02[wPTix]; }
			if ( EnterSW == 166 ) { wPcPoss = CDB.CDB05Syozoku.PC03[wPTix]; }
			if ( EnterSW == 167 ) { wPcPoss = CDB.CDB05Syozoku.PC04[wPTix]; }
			if ( EnterSW == 168 ) { wPcPoss = CDB.CDB05Syozoku.PC05[wPTix]; }
			if ( EnterSW == 169 ) { wPcPoss = CDB.CDB05Syozoku.PC06[wPTix]; }

			// CDB03Insert returning 0 means learned; 1 raises ErrorSW 19.
			short wInfT01  = CDBSort.CDB03Insert( wPcPoss, wActID );
			if ( wInfT01 == 0 ) {
				// A holder ID of 1 or more means the book is in that PC's belongings; the first
				// entry matching both the PC and the item is removed.
				if ( UDB.wkArea.wkAreaInt[3] >= 1 ) {
					wLp = (short)CDB.CDB02SyojiItem.ID.Length;
					for ( short ii = 0; ii < wLp; ii++ ) {
						if (  CDB.CDB02SyojiItem.ID[ii]     == UDB.wkArea.wkAreaInt[3]  &&
							CDB.CDB02SyojiItem.ItemID[ii] == UDB.wkArea.wkAreaInt[1] ) {
								CDBSort.CDB02DeleteKobetu( (short)UDB.wkArea.wkAreaInt[3], CDB.CDB02SyojiItem.Pos[ii] );
								break;
						}
					}
				}
				// A warehouse entry ID of 1 or more means the book came from the warehouse; its
				// slot is zeroed and the warehouse is re-sorted with CDB12SortSect.
				if ( UDB.wkArea.wkAreaInt[2] >= 1 ) {
					short wSokoIx = (short)Array.IndexOf( CDB.CDB12Souko.sID, (short)UDB.wkArea.wkAreaInt[2] );
					CDB.CDB12Souko.sID[ wSokoIx ] = 0;
					CDB.CDB12Souko.sItID[ wSokoIx ] = 0;
					CDBSort.CDB12SortSect();
				}
				CDBSort.CDB08Insert( wPcPoss, wActID );
				// ErrorSW 18 shows the action name from UDB05Action with sMsg31; the 999 handler
				// then closes the list and returns to mode 31.
				ErrorSW = 18;
				EnterSW = 998;
				EnterCnt = 0;
			}
			if ( wInfT01 == 1 ) {
				ErrorSW = 19;
				EnterSW = 998;
				EnterCnt = 0;
			}
		}



		//----------------------------------------
		// Ｎｏ(修得しない場合）
		//
		if ( EnterSW == 170 && EnterCnt >= KDB.KeyResponse ) {
			// Code 170 declines the learn confirmation and returns to the book list in mode 32.
			ObjVisible( 13 );
			CtrlSW = 32;
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// 素材一覧
		//
		if ( ( EnterSW >= 201 && EnterSW <= 208 ) && EnterCnt >= KDB.KeyResponse ) {
			// Codes 201–208 focus material category 1–8 through Script_Sozai and enter mode 52.
			short wFoc = (short)(EnterSW-200);

			GameObject.Find( "Script_Sozai" ).SendMessage( "SozaiDispEraser"  );
			GameObject.Find( "Script_Sozai" ).SendMessage( "SozaiDispPosSetTextOnly", wFoc );

			CtrlSW = 52;
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// 素材一覧
		//
		if ( EnterSW == 209 && EnterCnt >= KDB.KeyResponse ) {

			// Code 209 leaves the materials list for the main menu.
			GameObject.Find( "Script_Sozai" ).SendMessage( "SozaiDispEraser" );
			GameObject.Find( "SelectWaku" ).transform.position = new Vector3( 0f, 100f, -15f );
			GameObject.Find( "Cursor210" ).transform.position = new Vector3(  105f, 60f, -110f );
			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "ルイの酒場";

			ObjSet( 1 );
			if ( UDB.FreeMode ) { GameObject.Find( "Gui07B" ).GetComponent<GUIText>().text = "──────";}
			if ( UDB.FreeMode ) { GameObject.Find( "Gui07B" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[ 4 ];}

			CPositionSet.KeyImageDepth( 0 );
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// 素材一覧
		//
		if ( EnterSW == 210 && EnterCnt >= KDB.KeyResponse ) {

			// Code 210 returns from the category view to the full material list in mode 51.
			GameObject.Find( "Script_Sozai" ).SendMessage( "SozaiDispEraserTextOnly"  );
			GameObject.Find( "Script_Sozai" ).SendMessage( "SozaiDispPosSetting" );

			CtrlSW = 51;
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// 倉庫を使う
		//
		if ( ( EnterSW >= 211 && EnterSW <= 212 ) && EnterCnt >= KDB.KeyResponse ) {

			// Codes 211 and 212 open the member picker for deposit (mode 42) or withdrawal (mode
			// 43).
			GameObject.Find( "CameraSub" ).GetComponent<Camera>().enabled = true;

			GameObject.Find( "Cursor420" ).layer = 9;
			GameObject.Find( "SoukoWaku1" ).layer = 9;
			GameObject.Find( "SoukoWaku1" ).transform.position = new Vector3(  0f, -14f, -110f );
			GameObject.Find( "Cursor420" ).transform.position = new Vector3( 0f,  225f, -140f );
			GameObject.Find( "SoukoWaku" ).transform.position = new Vector3( 0f,  100f,  100f );
			GameObject.Find( "Cursor340" ).transform.position = new Vector3( 0f,  100f,  100f );

			ObjVisible( 5 );
			ObjSet( 6 );
			SoukoCreate( 1 );

			if ( EnterSW == 211 ) { CtrlSW = 42; }
			if ( EnterSW == 212 ) { CtrlSW = 43; }
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// （倉庫を使う）を止める
		//
		if ( EnterSW == 213 && EnterCnt >= KDB.KeyResponse ) {

			GameObject.Find( "Cursor210" ).transform.position = new Vector3(  105f, 140f, -110f );
			GameObject.Find( "SoukoWaku" ).transform.position = new Vector3( 0f,  100f,  100f );
			GameObject.Find( "Cursor340" ).transform.position = new Vector3( 0f,  100f,  100f );
			GameObject.Find( "SelectWaku" ).transform.position = new Vector3(  0f,  100f,  -15f );

			ObjVisible( 5 );
			ObjSet( 1 );
			if ( UDB.FreeMode ) { GameObject.Find( "Gui07B" ).GetComponent<GUIText>().text = "──────";}
			if ( UDB.FreeMode ) { GameObject.Find( "Gui07B" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[ 4 ];}

			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// 預け取り／メンバーの確認
		//
		if ( ( ( EnterSW >= 214 && EnterSW <= 219 ) || 
			( EnterSW >= 221 && EnterSW <= 226 ) ) && EnterCnt >= KDB.KeyResponse ) {

			GameObject.Find( "Cursor420" ).transform.position = new Vector3(  0f,   65f, -140f );

			short wPTIDIx = (short)Array.IndexOf( CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3] );

			// Deposit picks use codes 214–219 and withdrawal picks 221–226, giving slot 1–6; for
			// example, 216 gives slot 3. The slot is resolved through the active party's row.
			if ( CtrlSW == 42 ) { TsyRnkPC = (short)( EnterSW - 213 );   CtrlSW = 44; }
			if ( CtrlSW == 43 ) { TsyRnkPC = (short)( EnterSW - 220 );   CtrlSW = 45; }

			if ( TsyRnkPC == 1 ) { TsyRnkPCID = CDB.CDB05Syozoku.PC01[wPTIDIx]; }
			if ( TsyRnkPC == 2 ) { TsyRnkPCID = CDB.CDB05Syozoku.PC02[wPTIDIx]; }
			if ( TsyRnkPC == 3 ) { TsyRnkPCID = CDB.CDB05Syozoku.PC03[wPTIDIx]; }
			if ( TsyRnkPC == 4 ) { TsyRnkPCID = CDB.CDB05Syozoku.PC04[wPTIDIx]; }
			if ( TsyRnkPC == 5 ) { TsyRnkPCID = CDB.CDB05Syozoku.PC05[wPTIDIx]; }
			if ( TsyRnkPC == 6 ) { TsyRnkPCID = CDB.CDB05Syozoku.PC06[wPTIDIx]; }

			// SoukoCreate(2) draws that member's warehouse screen, which modes 44 and 45 act on.
			SoukoCreate( 2 );
			ObjVisible( 6 );
			ObjSet( 7 );
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// 預ける／取り出す／メンバー確認のキャンセル
		//
		if ( EnterSW == 220 || EnterSW == 227 ) {
			if ( EnterCnt >= KDB.KeyResponse ) {

				// Codes 220 and 227 back out of member selection to the deposit and withdrawal
				// choice in mode 41.
				GameObject.Find( "CameraSub" ).GetComponent<Camera>().enabled = false;

				GameObject.Find( "SoukoWaku1" ).layer = 0;
				GameObject.Find( "Cursor420" ).layer = 0;
				GameObject.Find( "SoukoWaku1" ).transform.position = new Vector3(  0f, -14f, 100f );
				GameObject.Find( "Cursor420" ).transform.position = new Vector3( 0f,  225f, 100f );

				GameObject.Find( "SoukoWaku" ).transform.position = new Vector3( 0f,  100f,  -130f );
				GameObject.Find( "Cursor340" ).transform.position = new Vector3( 0f,  180f,  -140f );

				ObjVisible( 6 );
				ObjSet( 5 );

				CtrlSW = 41;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}


		//----------------------------------------
		// メンバーの確認の終了
		//
		if ( EnterSW == 228 && EnterCnt >= KDB.KeyResponse ) {

			//------------------------------
			// 預ける場合
			if ( CtrlSW == 44 ) {
				// Depositing hands the member's ID to the status scene as Matagi.ID 30. The return
				// is handled by code 303.
				UDB.Matagi.ID = 30;
				UDB.Matagi.ItemShort[0] = TsyRnkPCID;
				KDB.BGMKeizoku = 1;
				Application.LoadLevel( "PcStatus01" );
				return;
			}

			//------------------------------
			// 取り出す場合
			if ( CtrlSW == 45 ) {
				// Withdrawal opens the category chooser in mode 48.
				GameObject.Find( "SoukoWaku2" ).layer = 9;
				GameObject.Find( "Cursor210" ).layer = 9;

				GameObject.Find( "SoukoWaku1" ).layer = 0;
				GameObject.Find( "Cursor420" ).layer = 0;
				GameObject.Find( "SoukoWaku1" ).transform.position = new Vector3(  0f, -14f, 100f );
				GameObject.Find( "SoukoWaku2" ).transform.position = new Vector3(  0f,  63f, -110f );
				GameObject.Find( "Cursor420" ).transform.position = new Vector3( 0f,   65f,  100f );
				GameObject.Find( "Cursor210" ).transform.position = new Vector3(-105f, 65f, -140f );

				ObjSet( 8 );

				CtrlSW = 48;	// 取り出す分類の選択へ
				EnterSW = 0;
				EnterCnt = 0;
			}
		}


		//----------------------------------------
		// 金貨の入力開始
		//
		if ( EnterSW == 229 &&  EnterCnt >= KDB.KeyResponse ) {
			// The digit pad receives "1,<PC ID>,1," for deposit or "…,2," for withdrawal.
			// TsyInsKin, the amount being typed, starts empty.
			string wStCh = "1," + TsyRnkPCID + ",";
			Vector3 wCsr = GameObject.Find( "Cursor420" ).transform.position;
			GameObject.Find( "Cursor420" ).layer = 0;
			GameObject.Find( "Cursor420" ).transform.position = new Vector3( wCsr.x, wCsr.y, 100f );

			if ( CtrlSW == 44 ) { CtrlSW = 46; wStCh += "1,"; }
			if ( CtrlSW == 45 ) { CtrlSW = 47; wStCh += "2,"; }
			GameObject.Find( "Script_SujiBan" ).SendMessage( "SujiBanObjSet", wStCh );
			ObjVisible( 7 );
			TsyInsKin = string.Empty;

			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// 所持金の集金／分配
		//
		if ( ( EnterSW >= 230 && EnterSW <= 231 ) && EnterCnt >= KDB.KeyResponse ) {
			// Codes 230 and 231 run SyukinHaibun in mode 0 or 1 for the current member, then
			// redraw the warehouse screen.
			if ( EnterSW == 230 ) { CKansu.SyukinHaibun( 0, TsyRnkPCID ); }
			if ( EnterSW == 231 ) { CKansu.SyukinHaibun( 1, TsyRnkPCID ); }

			SoukoCreate( 2 );
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// メンバーの選択へ戻る
		//
		if ( EnterSW == 232 && EnterCnt >= KDB.KeyResponse ) {

			// The member cursor returns to slot 1–6 at height 225 − 80 × (slot − 1); for example,
			// slot 4 gives −15.
			if ( TsyRnkPC == 1 ) { GameObject.Find( "Cursor420" ).transform.position = new Vector3( 0f,  225f, -140f ); }
			if ( TsyRnkPC == 2 ) { GameObject.Find( "Cursor420" ).transform.position = new Vector3( 0f,  145f, -140f ); }
			if ( TsyRnkPC == 3 ) { GameObject.Find( "Cursor420" ).transform.position = new Vector3( 0f,   65f, -140f ); }
			if ( TsyRnkPC == 4 ) { GameObject.Find( "Cursor420" ).transform.position = new Vector3( 0f,  -15f, -140f ); }
			if ( TsyRnkPC == 5 ) { GameObject.Find( "Cursor420" ).transform.position = new Vector3( 0f,  -95f, -140f ); }
			if ( TsyRnkPC == 6 ) { GameObject.Find( "Cursor420" ).transform.position = new Vector3( 0f, -175f, -140f ); }

			if ( CtrlSW == 44 ) { CtrlSW = 42; }
			if ( CtrlSW == 45 ) { CtrlSW = 43; }

			ObjVisible( 7 );
			ObjSet( 6 );
			SoukoCreate( 1 );
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// 倉庫（金貨の操作）
		//
		if ( ( EnterSW >= 240 && EnterSW <= 249 ) && EnterCnt >= KDB.KeyResponse ) {

			//---------------

			int wIntX = (int)Array.IndexOf( CDB.CDB01PC.ID, TsyRnkPCID );

			short wKetaSu = 0;
			int wInpLmt = 0;
			int wInpCap = 0;
			int wInpTot = 0;

			// Codes 240–249 append digits 0–9. A 0 is ignored while the amount is empty, so it
			// cannot start with zero.
			if ( EnterSW == 240 ) { if ( TsyInsKin != string.Empty ) { TsyInsKin += "0"; }}
			if ( EnterSW == 241 )  { TsyInsKin += "1"; }
			if ( EnterSW == 242 )  { TsyInsKin += "2"; }
			if ( EnterSW == 243 )  { TsyInsKin += "3"; }
			if ( EnterSW == 244 )  { TsyInsKin += "4"; }
			if ( EnterSW == 245 )  { TsyInsKin += "5"; }
			if ( EnterSW == 246 )  { TsyInsKin += "6"; }
			if ( EnterSW == 247 )  { TsyInsKin += "7"; }
			if ( EnterSW == 248 )  { TsyInsKin += "8"; }
			if ( EnterSW == 249 )  { TsyInsKin += "9"; }

			if ( TsyInsKin == string.Empty ) { wInpLmt = 0; }
			if ( TsyInsKin != string.Empty ) {
				wInpLmt = int.Parse( TsyInsKin );
			}

			// Backspace can leave "0", so typing 5 next gives "05"; the leading zero is stripped
			// to "5". The limit check uses the number parsed before stripping, which is the same
			// value.
			wKetaSu = (short)TsyInsKin.Length;
			if ( wKetaSu >= 2 ) {
				string wStA = TsyInsKin.Substring( 0, 1 );
				if ( wStA == "0" )  { TsyInsKin = TsyInsKin.Substring( 1 ); }
			}


			// Amounts are limited so neither total exceeds 99,999,999. For example, with a PC
			// holding 60,000,000 and the warehouse 50,000,000, the deposit limit is 49,999,999 and
			// the withdrawal limit 39,999,999.
			wInpCap = CDB.CDB01PC.GP[wIntX] + CDB.CDB12Souko.sGP;
			if ( wInpCap > 99999999 ) {
				if ( CtrlSW == 46 ) { wInpTot = 99999999 - CDB.CDB12Souko.sGP; }
				if ( CtrlSW == 47 ) { wInpTot = 99999999 - CDB.CDB01PC.GP[wIntX]; }
			}else{
				if ( CtrlSW == 46 ) { wInpTot = CDB.CDB01PC.GP[wIntX]; }
				if ( CtrlSW == 47 ) { wInpTot = CDB.CDB12Souko.sGP; }
			}
			// An amount over the limit is replaced by the limit itself.
			if ( wInpLmt > wInpTot ) { TsyInsKin = string.Empty + wInpTot; }

			//---------------

			if ( CtrlSW == 46 ) { GameObject.Find( "Script_SujiBan" ).SendMessage( "SujiBanInpKinDisp", (TsyInsKin + ",1,")); }
			if ( CtrlSW == 47 ) { GameObject.Find( "Script_SujiBan" ).SendMessage( "SujiBanInpKinDisp", (TsyInsKin + ",2,")); }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//--------------

		if ( EnterSW == 250 &&  EnterCnt >= KDB.KeyResponse ) {
			// Code 250 clears the amount and redraws the pad.
			TsyInsKin = string.Empty;
			if ( CtrlSW == 46 ) { GameObject.Find( "Script_SujiBan" ).SendMessage( "SujiBanInpKinDisp", (TsyInsKin + ",1,")); }
			if ( CtrlSW == 47 ) { GameObject.Find( "Script_SujiBan" ).SendMessage( "SujiBanInpKinDisp", (TsyInsKin + ",2,")); }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//--------------

		if ( EnterSW == 251 &&  EnterCnt >= KDB.KeyResponse ) {
			string wStG = string.Empty;

			//---------------

			int wIntX = (int)Array.IndexOf( CDB.CDB01PC.ID, TsyRnkPCID );
			// Code 251 fills in the maximum using the same limit as the digit handler.
			int wInpCap = CDB.CDB01PC.GP[wIntX] + CDB.CDB12Souko.sGP;
			int wInpTot = 0;
			if ( wInpCap > 99999999 ) {
				if ( CtrlSW == 46 ) { wInpTot = 99999999 - CDB.CDB12Souko.sGP; }
				if ( CtrlSW == 47 ) { wInpTot = 99999999 - CDB.CDB01PC.GP[wIntX]; }
			}else{
				if ( CtrlSW == 46 ) { wInpTot = CDB.CDB01PC.GP[wIntX]; }
				if ( CtrlSW == 47 ) { wInpTot = CDB.CDB12Souko.sGP; }
			}
			TsyInsKin = string.Empty + wInpTot;

			//---------------

			if ( CtrlSW == 46 ) { wStG = TsyInsKin + ",1,"; }
			if ( CtrlSW == 47 ) { wStG = TsyInsKin + ",2,"; }
			GameObject.Find( "Script_SujiBan" ).SendMessage( "SujiBanInpKinDisp", wStG );

			wStG = string.Empty;
			EnterSW = 0;
			EnterCnt = 0;
		}

		//--------------

		if ( EnterSW == 252 &&  EnterCnt >= KDB.KeyResponse ) {
			// Code 252 cancels entry, removes the pad and returns the member cursor to the front,
			// restoring mode 44 or 45.
			Vector3 wCsr = GameObject.Find( "Cursor420" ).transform.position;
			GameObject.Find( "Script_SujiBan" ).SendMessage( "SujiBanEraser" );
			GameObject.Find( "Cursor420" ).transform.position = new Vector3( wCsr.x, wCsr.y , -140f );
			GameObject.Find( "Cursor420" ).layer = 9;

			if ( CtrlSW == 46 ) { CtrlSW = 44; }
			if ( CtrlSW == 47 ) { CtrlSW = 45; }
			SoukoCreate( 2 );
			ObjSet( 7 );
			EnterSW = 0;
			EnterCnt = 0;
		}

		//--------------

		if ( EnterSW == 253 &&  EnterCnt >= KDB.KeyResponse ) {

			//---------------

			short wKetaSu = (short)TsyInsKin.Length;

			// Backspace turns a one-digit amount into "0", not empty; an empty amount is left
			// unchanged.
			if ( wKetaSu == 1 )  { TsyInsKin = "0"; }
			if ( wKetaSu >= 2 )  { TsyInsKin = TsyInsKin.Substring( 0, wKetaSu - 1 ); }

			if ( CtrlSW == 46 ) { GameObject.Find( "Script_SujiBan" ).SendMessage( "SujiBanInpKinDisp", (TsyInsKin + ",1,"));  }
			if ( CtrlSW == 47 ) { GameObject.Find( "Script_SujiBan" ).SendMessage( "SujiBanInpKinDisp", (TsyInsKin + ",2,"));  }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//--------------

		if ( EnterSW == 254 &&  EnterCnt >= KDB.KeyResponse ) {
			// Code 254 commits; an empty amount counts as 0.
			if ( TsyInsKin == string.Empty )  { TsyInsKin = "0"; }

			int wIntX = (int)Array.IndexOf( CDB.CDB01PC.ID, TsyRnkPCID );
			int wIntK = int.Parse( TsyInsKin );
			Vector3 wCsr = GameObject.Find( "Cursor420" ).transform.position;
			GameObject.Find( "Script_SujiBan" ).SendMessage( "SujiBanEraser" );
			GameObject.Find( "Cursor420" ).transform.position = new Vector3( wCsr.x, wCsr.y , -140f );
			GameObject.Find( "Cursor420" ).layer = 9;

			// Gold moves between the PC's GP and the warehouse sGP; the entry limits keep the
			// amount within what is available and under the cap.
			if ( CtrlSW == 46 ) {
				CDB.CDB01PC.GP[wIntX] = CDB.CDB01PC.GP[wIntX] - wIntK;
				CDB.CDB12Souko.sGP += wIntK;
				CtrlSW = 44;
			}
			if ( CtrlSW == 47 ) {
				CDB.CDB01PC.GP[wIntX] = CDB.CDB01PC.GP[wIntX] + wIntK;
				CDB.CDB12Souko.sGP -= wIntK;
				CtrlSW = 45;
			}
			SoukoCreate( 2 );
			ObjSet( 7 );
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// 取り出す（大分類の指定）
		//
		if ( ( EnterSW >= 255 && EnterSW <= 259 ) && EnterCnt >= KDB.KeyResponse ) {
			// Codes 255–259 pick withdrawal category 0–4; KDB.KDBSoukSW chooses deposit order (0)
			// or category order (1).
			HnListBun = (short)( EnterSW - 255 );
			HnListSnd = CKansu.ItemListSouko( HnListBun, KDB.KDBSoukSW );
			HnListStr = HnListSnd.Split( ',' );
			HnListLen = (short)HnListStr.Length;
			HnListPos = 0;

			if ( HnListStr[0] == string.Empty ) {
				ErrorSW = 16;
				EnterSW = 998;
				Vector3 wStM = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wStM.x, wStM.y, 100f );
			}else{

			string wStM = "引き出す";
			if ( HnListBun == 0 ) { wStM += "（全て）"; }
			if ( HnListBun == 1 ) { wStM += "（武器）"; }
			if ( HnListBun == 2 ) { wStM += "（防具）"; }
			if ( HnListBun == 3 ) { wStM += "（呪文書）"; }
			if ( HnListBun == 4 ) { wStM += "（道具･素材）"; }
			if ( KDB.KDBSoukSW == 0 ) {
				wStM = "【預入順】" + wStM;
				GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = "分類順に変更";
			}
			if ( KDB.KDBSoukSW == 1 ) {
				wStM = "【分類順】" + wStM;
				GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = "預入順に変更";
			}

			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = wStM; 
			GameObject.Find( "IReta" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().text = "表示変更";
			GameObject.Find( "IRe3a" ).GetComponent<GUIText>().text = "ひとつ戻る";

			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -90f, 140f, 100f );
			GameObject.Find( "TitleWk140" ).transform.position = new Vector3( 0f, 295f, 100f );
			GameObject.Find( "TitleWk300" ).transform.position = new Vector3( 0f, 295f, -110f );
			GameObject.Find( "SoukoWaku2" ).transform.position = new Vector3(  0f,  63f,  100f );
			GameObject.Find( "TitleWk300" ).layer = 10;
			GameObject.Find( "SoukoWaku2" ).layer = 0;
			GameObject.Find( "Cursor210" ).layer = 0;

			ObjVisible( 7 );
			SoukoCreate( 3 );
			ItiranHyouReady( 5 );

			// The resting pixel offsets of the centre, previous and next member labels are saved
			// in slot 0 so the slide at codes 304 and 305 can snap back to them.
			xCnPos[0] = GameObject.Find( "I000b" ).GetComponent<GUIText>().pixelOffset;
			xBfPos[0] = GameObject.Find( "I0bBf" ).GetComponent<GUIText>().pixelOffset;
			xAtPos[0] = GameObject.Find( "I0bAt" ).GetComponent<GUIText>().pixelOffset;

			CtrlSW = 49;
			EnterSW = 0;
			EnterCnt = 0;
			}
		}


		//----------------------------------------
		// 取り出す（大分類の指定）のキャンセル
		//
		if ( EnterSW == 260 && EnterCnt >= KDB.KeyResponse ) {
			GameObject.Find( "SoukoWaku1" ).layer = 9;
			GameObject.Find( "Cursor420" ).layer = 9;
			GameObject.Find( "SoukoWaku2" ).layer = 0;
			GameObject.Find( "Cursor210" ).layer = 0;
			GameObject.Find( "SoukoWaku1" ).transform.position = new Vector3(  0f, -14f, -110f );
			GameObject.Find( "SoukoWaku2" ).transform.position = new Vector3(  0f,  63f, 100f );
			GameObject.Find( "Cursor420" ).transform.position = new Vector3( 0f,   65f, -140f );
			GameObject.Find( "Cursor210" ).transform.position = new Vector3(-105f, 65f, 100f );
			CtrlSW = 45;
			EnterSW = 0;
			EnterCnt = 0;

			ObjSet( 7 );
		}



		//----------------------------------------
		// 取り出すアイテムの選択
		//
		if ( ( EnterSW >= 261 && EnterSW <= 270 ) && EnterCnt >= KDB.KeyResponse ) {
			// Even codes use the left-hand option set (ItiranEdaSet 1, mode 491) and odd codes the
			// right-hand set (2, mode 492); the arrow and cursor sides follow the same parity.
			short wLRSw = (short)( EnterSW % 2 );

			if ( wLRSw == 0 ) { GameObject.Find( "Script_Itiran" ).SendMessage( "ItiranEdaSet", (short)1 ); CtrlSW = 491; }
			if ( wLRSw == 1 ) { GameObject.Find( "Script_Itiran" ).SendMessage( "ItiranEdaSet", (short)2 ); CtrlSW = 492; }
			Vector3 wCsr = GameObject.Find( "Cursor290" ).transform.position;
			GameObject.Find( "Arrow" ).GetComponent<Renderer>().material.color = (Color)KDB.Iro[ 0 ];
			GameObject.Find( "Cursor29w" ).transform.position = new Vector3( wCsr.x, wCsr.y, -110f );
			GameObject.Find( "Cursor290" ).transform.position = new Vector3( wCsr.x, wCsr.y,  100f );
			GameObject.Find( "Cursor230" ).layer = 10;
			GameObject.Find( "Cursor29w" ).layer = 10;
			GameObject.Find( "Cursor290" ).layer = 0;


			if ( wLRSw == 0 ) {
				GameObject.Find( "Cursor230" ).transform.position = new Vector3( -140f,  75f, -110f );
				GameObject.Find( "Arrow" ).transform.localRotation = Quaternion.Euler(   0, 8, 90 );
				if ( EnterSW == 262 ) { GameObject.Find( "Arrow" ).transform.position = new Vector3( -10f,  150f, -150f ); }
				if ( EnterSW == 264 ) { GameObject.Find( "Arrow" ).transform.position = new Vector3( -10f,   70f, -150f ); }
				if ( EnterSW == 266 ) { GameObject.Find( "Arrow" ).transform.position = new Vector3( -10f,  -10f, -150f ); }
				if ( EnterSW == 268 ) { GameObject.Find( "Arrow" ).transform.position = new Vector3( -10f,  -90f, -150f ); }
				if ( EnterSW == 270 ) { GameObject.Find( "Arrow" ).transform.position = new Vector3( -10f, -170f, -150f ); }
			}

			if ( wLRSw == 1 ) {
				GameObject.Find( "Cursor230" ).transform.position = new Vector3(  130f,  75f, -110f );
				GameObject.Find( "Arrow" ).transform.localRotation = Quaternion.Euler(   0, 0, 270 );
				if ( EnterSW == 261 ) { GameObject.Find( "Arrow" ).transform.position = new Vector3(  0f,  150f, -150f ); }
				if ( EnterSW == 263 ) { GameObject.Find( "Arrow" ).transform.position = new Vector3(  0f,   70f, -150f ); }
				if ( EnterSW == 265 ) { GameObject.Find( "Arrow" ).transform.position = new Vector3(  0f,  -10f, -150f ); }
				if ( EnterSW == 267 ) { GameObject.Find( "Arrow" ).transform.position = new Vector3(  0f,  -90f, -150f ); }
				if ( EnterSW == 269 ) { GameObject.Find( "Arrow" ).transform.position = new Vector3(  0f, -170f, -150f ); }
			}

			// The item is HnListPos + (code − 261). For example, HnListPos 10 and code 263 give
			// HnListStr[12].
			short wTrPos = (short)( EnterSW - 261 + HnListPos );
			TsyHiSID = short.Parse( HnListStr[(int)wTrPos] );
			string[] wSpt1 = CKansu.HaveItem2( TsyRnkPCID, 1 ).Split( ',' );
			// The first field of HaveItem2 for the member is compared with 10; at 10 or more the
			// IEda02 option is greyed.
			short wHvNum = short.Parse( wSpt1[0] );
			short wWrk1 = (short)Array.IndexOf( CDB.CDB12Souko.sID, TsyHiSID ); 
			short wWrk2 = CDB.CDB12Souko.sItID[wWrk1];
			short wWrk3 = CDB.CDB12Souko.Siki[wWrk1];

			if ( wHvNum >= 10 ) { GameObject.Find( "IEda02" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4]; }
			if ( wHvNum <  10 ) { GameObject.Find( "IEda02" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0]; }

			// A Siki value of 0 greys IEda03, IEda05 and IEda06 and shows "不明？". A value of 1 asks
			// CKansu2 for the equip and learn checks and colours each label by its result.
			if ( wWrk3 == 0 ) {
				GameObject.Find( "IEda03" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				GameObject.Find( "IEda05" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				GameObject.Find( "IEda06" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				GameObject.Find( "IEda05" ).GetComponent<GUIText>().text = "不明？";
				GameObject.Find( "IEda06" ).GetComponent<GUIText>().text = "不明？";
			}
			if ( wWrk3 == 1 ) {
				string[] wSpt1a = CKansu2.KakuninSoubi( TsyRnkPCID, wWrk2 ).Split( ',' );
				string wStQ = CKansu2.KakuninSyutoku( TsyRnkPCID, wWrk2 );

				GameObject.Find( "IEda05" ).GetComponent<GUIText>().text = wSpt1a[0];
				GameObject.Find( "IEda06" ).GetComponent<GUIText>().text = wStQ;
				GameObject.Find( "IEda03" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];

				if ( wSpt1a[0] == "装備可" ) {
					GameObject.Find( "IEda05" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				}
				if ( wSpt1a[0] != "装備可" ) {
					GameObject.Find( "IEda05" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				}
				if ( wStQ == "修得可" ) {
					GameObject.Find( "IEda06" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				}
				if ( wStQ != "修得可" ) {
					GameObject.Find( "IEda06" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				}

			}
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// 表示変更／並び順の変更
		//
		if ( ( EnterSW >= 271 && EnterSW <= 272 ) && EnterCnt >= KDB.KeyResponse ) {

			if ( EnterSW == 271 ) {

				// Code 271 cycles KDB.KDBItemSW through 0–2; code 272 flips the warehouse order
				// and rebuilds the list and title from the top.
				KDB.KDBItemSW++;
				if ( KDB.KDBItemSW > 2 ) { KDB.KDBItemSW = 0; }
			}

			if ( EnterSW == 272 ) {
				string wStM = string.Empty;

				if ( KDB.KDBSoukSW == 1 ) {
					KDB.KDBSoukSW = 0;
				}else{
					KDB.KDBSoukSW = 1;
				}
				HnListSnd = CKansu.ItemListSouko( HnListBun, KDB.KDBSoukSW );
				HnListStr = HnListSnd.Split( ',' );
				HnListLen = (short)HnListStr.Length;
				HnListPos = 0;

				wStM = "引き出す";
				if ( HnListBun == 0 ) { wStM += "（全て）"; }
				if ( HnListBun == 1 ) { wStM += "（武器）"; }
				if ( HnListBun == 2 ) { wStM += "（防具）"; }
				if ( HnListBun == 3 ) { wStM += "（呪文書）"; }
				if ( HnListBun == 4 ) { wStM += "（道具･素材）"; }
				if ( KDB.KDBSoukSW == 0 ) {
					wStM = "【預入順】" + wStM;
					GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = "分類順に変更";
				}
				if ( KDB.KDBSoukSW == 1 ) {
					wStM = "【分類順】" + wStM;
					GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = "預入順に変更";
				}

				GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = wStM; 
			}

			GameObject.Find( "Cursor290" ).transform.position = new Vector3(  -150f,  152f, -110f );
			SoukoCreate( 3 );
			ItiranHyouReady( 5 );
			EnterSW = 0;
			EnterCnt = 0;
		}



		//----------------------------------------
		// 預けたアイテムを取り出すのキャンセル
		//
		if ( EnterSW == 273 && EnterCnt >= KDB.KeyResponse ) {
			// Code 273 backs out of the item list to the category chooser in mode 48.
			GameObject.Find( "SoukoWaku2" ).layer = 9;
			GameObject.Find( "Cursor210" ).layer = 9;
			GameObject.Find( "TitleWk300" ).layer = 0;
			GameObject.Find( "SoukoWaku1" ).layer = 0;
			GameObject.Find( "Cursor420" ).layer = 0;
			GameObject.Find( "TitleWk140" ).transform.position = new Vector3(  0f, 295f,  -101f );
			GameObject.Find( "TitleWk300" ).transform.position = new Vector3(  0f, 295f,  100f );
			GameObject.Find( "SoukoWaku1" ).transform.position = new Vector3(  0f, -14f,  100f );
			GameObject.Find( "SoukoWaku2" ).transform.position = new Vector3(  0f,  63f, -110f );
			GameObject.Find( "Cursor420" ).transform.position = new Vector3(  0f,  65f,  100f );
			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -105f, 65f, -140f );

			ItiranHyouDelete();

			GameObject.Find( "CameraSub" ).GetComponent<Camera>().enabled = true;
			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "引き出す";
			SoukoCreate( 2 );

			ObjSet( 2 );
			ObjSet( 8 );

			CtrlSW = 48;
			EnterSW = 0;
			EnterCnt = 0;
		}



		//----------------------------------------
		// 預けたアイテムを取り出す
		//
		if ( EnterSW == 274 &&  EnterCnt >= KDB.KeyResponse ) {
			// Code 274 withdraws the selected entry to the member and saves with
			// ManualSaveSort("2,12"); a return of 1 is treated below as the member being unable to
			// take it.
			short wInfT01 = CDBSort.CDB12Delete( TsyRnkPCID, TsyHiSID );
			CPositionSet.ManualSaveSort( "2,12" );

			GameObject.Find( "Script_Itiran" ).SendMessage( "ItiranEdaEraser" );
			GameObject.Find( "Arrow" ).transform.position = new Vector3( 0f,  2000f, -150f );
			GameObject.Find( "Cursor230" ).transform.position = new Vector3( -115f, 225f,  100f );
			GameObject.Find( "Cursor29w" ).transform.position = new Vector3( -150f, 152f,  100f );

			GameObject.Find( "Cursor230" ).layer = 0;
			GameObject.Find( "Cursor29w" ).layer = 0;
			HnListSnd = CKansu.ItemListSouko( HnListBun, KDB.KDBSoukSW );
			HnListStr = HnListSnd.Split( ',' );
			HnListLen = (short)HnListStr.Length;
			HnListPos = 0;
	
			// When the warehouse category becomes empty or the withdrawal failed, the list closes.
			// A success returns to the category chooser (mode 48), and a failure returns to member
			// actions (mode 45).
			if ( HnListStr[0] == string.Empty || wInfT01 == 1 ) {
				ItiranHyouDelete();
				if ( wInfT01 == 0 ) {
					GameObject.Find( "TitleWk140" ).layer = 0;
					GameObject.Find( "TitleWk300" ).layer = 0;
					GameObject.Find( "SoukoWaku2" ).layer = 9;
					GameObject.Find( "Cursor210" ).layer = 9;
					GameObject.Find( "Cursor420" ).layer = 0;
					GameObject.Find( "TitleWk140" ).transform.position = new Vector3(  0f, 295f,  -110f );
					GameObject.Find( "TitleWk300" ).transform.position = new Vector3(  0f, 295f,  100f );
					GameObject.Find( "Cursor210" ).transform.position = new Vector3( -105f, 65f, -140f );
					GameObject.Find( "Cursor420" ).transform.position = new Vector3(  0f,  65f,  100f );
					GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "引き出す";
					CtrlSW = 48;

					ObjSet( 8 );
				}
				if ( wInfT01 == 1 ) {
					GameObject.Find( "TitleWk140" ).layer = 0;
					GameObject.Find( "TitleWk300" ).layer = 0;
					GameObject.Find( "SoukoWaku1" ).layer = 9;
					GameObject.Find( "Cursor420" ).layer = 9;
					GameObject.Find( "TitleWk140" ).transform.position = new Vector3(  0f, 295f,  -110f );
					GameObject.Find( "TitleWk300" ).transform.position = new Vector3(  0f, 295f,  100f );
					GameObject.Find( "Cursor420" ).transform.position = new Vector3( 0f,   65f, -140f );
					CtrlSW = 45;

					ObjSet( 7 );
				}
				GameObject.Find( "CameraSub" ).GetComponent<Camera>().enabled = true;
				GameObject.Find( "Script_EzyStatus" ).SendMessage( "CEzyStDisp" );

				SoukoCreate( 2 );
				ObjSet( 2 );
			}
			// After a success with items left, the list is redrawn from the top in mode 49.
			if ( HnListStr[0] != string.Empty && wInfT01 == 0 ) {
				GameObject.Find( "Cursor290" ).transform.position = new Vector3(  -150f,  152f, -110f );
				GameObject.Find( "Cursor290" ).layer = 10;
				SoukoCreate( 3 );
				ItiranHyouReady( 5 );
				CtrlSW = 49;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// ステータスへ行く
		//
		if ( EnterSW == 275 && EnterCnt >= KDB.KeyResponse ) {
			// Code 275 shows the item status overlay with "<item ID>,-2,<warehouse entry>". The
			// current mode is kept in CtrlSWSv for the 277 close.
			short wNPItemSv = (short)Array.IndexOf( CDB.CDB12Souko.sID, TsyHiSID ); 
			short wNPItemID = CDB.CDB12Souko.sItID[wNPItemSv];
			string wStP     = wNPItemID + ",-2," + TsyHiSID;
			GameObject.Find( "Script_ItemStatus" ).SendMessage( "StatusItemSet", wStP );
			GameObject.Find( "CameraItemStatus" ).GetComponent<Camera>().enabled = true;
			CtrlSWSv = CtrlSW;
			CtrlSW = 493;
			EnterSW = 0;
			EnterCnt = 0;
		}



		//----------------------------------------
		// アイテムの選択の取り消し
		//
		if ( EnterSW == 276 && EnterCnt >= KDB.KeyResponse ) {
			Vector3 wCsr = GameObject.Find( "Cursor290" ).transform.position;

			GameObject.Find( "Script_Itiran" ).SendMessage( "ItiranEdaEraser" );
			GameObject.Find( "Arrow" ).transform.position = new Vector3( 0f,  2000f, -150f );
			GameObject.Find( "Cursor29w" ).transform.position = new Vector3( wCsr.x, wCsr.y, 100f );
			GameObject.Find( "Cursor290" ).transform.position = new Vector3( wCsr.x, wCsr.y, -110f );
			GameObject.Find( "Cursor230" ).transform.position = new Vector3( -115f, 225f,  100f );
			GameObject.Find( "Cursor230" ).layer = 0;
			GameObject.Find( "Cursor29w" ).layer = 0;
			GameObject.Find( "Cursor290" ).layer = 10;

			CtrlSW = 49;
			EnterSW = 0;
			EnterCnt = 0;
		}


		//----------------------------------------
		// アイテムステータスを閉じる
		//
		if ( EnterSW == 277 && EnterCnt >= KDB.KeyResponse ) {
			// Closing the overlay restores key images and recolours the equip and learn labels
			// from their text.
			GameObject.Find( "CameraItemStatus" ).GetComponent<Camera>().enabled = false;

			CPositionSet.KeyImageDepth( 10 );

			//----------

			if ( GameObject.Find( "IEda05" ).GetComponent<GUIText>().text == "装備可" ) {
				GameObject.Find( "IEda05" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			}
			if ( GameObject.Find( "IEda05" ).GetComponent<GUIText>().text != "装備可" ) {
				GameObject.Find( "IEda05" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			}
			if ( GameObject.Find( "IEda06" ).GetComponent<GUIText>().text == "修得可" ) {
				GameObject.Find( "IEda06" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			}
			if ( GameObject.Find( "IEda06" ).GetComponent<GUIText>().text != "修得可" ) {
				GameObject.Find( "IEda06" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			}


			CtrlSW = CtrlSWSv;
			EnterSW = 0;
			EnterCnt = 0;
		}



		//
		//--------------------------------------------------------------------------------
		// 強制戻り
		//--------------------------------------------------------------------------------
		//

		//
		//----------------------------------------
		// ステータス画面から戻った時の再描画
		//
		if ( EnterSW == 301 ) {
			// Code 301 rebuilds party editing after the status scene. It reads back the values the
			// 113–118 jump stored, including the row code into EnterSW itself.
			GameObject.Find( "GuiPt7R" ).GetComponent<GUIText>().text = "ひとつ戻る";

			GameObject.Find( "Gui01B" ).GetComponent<GUIText>().text = "パーティを選ぶ";
			GameObject.Find( "Gui02B" ).GetComponent<GUIText>().text = "パーティを作る";
			GameObject.Find( "Gui03B" ).GetComponent<GUIText>().text = "パーティを解散する";
			GameObject.Find( "Gui04B" ).GetComponent<GUIText>().text = "冒険者を加える";
			GameObject.Find( "Gui05B" ).GetComponent<GUIText>().text = "冒険者を外す";
			GameObject.Find( "Gui06B" ).GetComponent<GUIText>().text = "パーティ名を付ける";
			GameObject.Find( "Gui07B" ).GetComponent<GUIText>().text = "パーティを待機させる";
			GameObject.Find( "Gui08B" ).GetComponent<GUIText>().text = "ひとつ戻る";

			GameObject.Find( "IReta" ).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find( "IRe1a" ).GetComponent<GUIText>().text = "決定";
			GameObject.Find( "IRe2a" ).GetComponent<GUIText>().text = "メンバー確認";
			GameObject.Find( "IRe3a" ).GetComponent<GUIText>().text = "ひとつ戻る";

			GameObject.Find( "TitleWk180" ).layer = 10;

			SkPTID = UDB.Matagi.ItemShort[1];
			SkPTIx = UDB.Matagi.ItemShort[2];
			EnterSW = UDB.Matagi.ItemShort[3];
			CtrlSW = UDB.Matagi.ItemShort[4];
			HnListPos = UDB.Matagi.ItemShort[5];
			NowPtIDSv = UDB.Matagi.ItemShort[6];

			// The Sk working copy is reloaded from the stored party row, and the Sb backup from
			// the hand-off slots 11–25.
			SkPC01 = CDB.CDB05Syozoku.PC01[SkPTIx];   SkPC01FB = CDB.CDB05Syozoku.PC01FB[SkPTIx];
			SkPC02 = CDB.CDB05Syozoku.PC02[SkPTIx];   SkPC02FB = CDB.CDB05Syozoku.PC02FB[SkPTIx];
			SkPC03 = CDB.CDB05Syozoku.PC03[SkPTIx];   SkPC03FB = CDB.CDB05Syozoku.PC03FB[SkPTIx];
			SkPC04 = CDB.CDB05Syozoku.PC04[SkPTIx];   SkPC04FB = CDB.CDB05Syozoku.PC04FB[SkPTIx];
			SkPC05 = CDB.CDB05Syozoku.PC05[SkPTIx];   SkPC05FB = CDB.CDB05Syozoku.PC05FB[SkPTIx];
			SkPC06 = CDB.CDB05Syozoku.PC06[SkPTIx];   SkPC06FB = CDB.CDB05Syozoku.PC06FB[SkPTIx];
			SkPTSeik = CDB.CDB05Syozoku.PTSeikak[SkPTIx];
			SkPTName = CDB.CDB05Syozoku.PTName[SkPTIx];

			SbPC01 = UDB.Matagi.ItemShort[11];   SbPC01FB = UDB.Matagi.ItemShort[17];
			SbPC02 = UDB.Matagi.ItemShort[12];   SbPC02FB = UDB.Matagi.ItemShort[18];
			SbPC03 = UDB.Matagi.ItemShort[13];   SbPC03FB = UDB.Matagi.ItemShort[19];
			SbPC04 = UDB.Matagi.ItemShort[14];   SbPC04FB = UDB.Matagi.ItemShort[20];
			SbPC05 = UDB.Matagi.ItemShort[15];   SbPC05FB = UDB.Matagi.ItemShort[21];
			SbPC06 = UDB.Matagi.ItemShort[16];   SbPC06FB = UDB.Matagi.ItemShort[22];
			SbPTSeik = UDB.Matagi.ItemShort[23];
			SbTanto1 = UDB.Matagi.ItemShort[24];
			SbTanto2 = UDB.Matagi.ItemShort[25];

			// Mode 11 returns to the candidate list, titled by whether NowPtIDSv marks an existing
			// party.
			if ( CtrlSW == 11 ) {
				if ( NowPtIDSv == 0 ) {
					GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティを作る"; 
				}else{
					GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "冒険者を加える"; 
				}

				if ( SkPTSeik == 1 ) { HnListSnd = CKansu.PcList( 5 ); }
				if ( SkPTSeik == 2 ) { HnListSnd = CKansu.PcList( 1 ); }
				if ( SkPTSeik == 3 ) { HnListSnd = CKansu.PcList( 6 ); }

				HnListStr = HnListSnd.Split( ',' );
				HnListLen = (short)HnListStr.Length;
				ItiranHyouReady( 2 );
				ItiranHyouDelete();

				GameObject.Find( "Cursor210" ).transform.position = new Vector3( -90f, 140f, 100f );
				GameObject.Find( "Script_Rank" ).SendMessage( "RankDispPosSetting", ( "0," + SkPTID) );
				GameObject.Find( "Script_Rank" ).SendMessage( "RankDispReady", (object)SkPTID );
				GameObject.Find( "Script_Rank" ).SendMessage( "RankDispCursorSet", (object)SkPTID );
			}

			// Modes 12 and 13 return to the roster view instead.
			if ( CtrlSW == 12 || CtrlSW == 13 ) {
				ObjVisible( 1 );
				ObjVisible( 2 );
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( -105f, 220f, 100f );

				if ( CtrlSW == 12 && NowPtIDSv == 0 ) { GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティを作る";  }
				if ( CtrlSW == 12 && NowPtIDSv != 0 ) { GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "冒険者を加える";  }
				if ( CtrlSW == 13 )                   { GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティの選択";  }
				GameObject.Find( "GuiPt7R" ).GetComponent<GUIText>().text = "確認終了";
				ItiranHyouDelete();
				GameObject.Find( "Script_Rank" ).SendMessage( "RankDispPosSetting", ( "0," + SkPTID) );
				GameObject.Find( "Script_Rank" ).SendMessage( "RankDispReady", (object)SkPTID );
				GameObject.Find( "Script_Rank" ).SendMessage( "RankDispCursorSet", (object)SkPTID );
			}
			// MatagiFormat is called only after every hand-off slot has been read.
			CPositionSet.MatagiFormat();

			EnterSW = 0;
			EnterCnt = 0;
		}



		//----------------------------------------
		// 並び替えエフェクト
		//
		if ( EnterSW == 302 && EnterCnt >= 2 ) {
			// Each step of the swap animation waits 2 counts and sends "step,first,second,y1,y2,"
			// to Script_Rank.
			string wStG = wRnkEffCnt + "," + wRnk1st + "," + wRnk2nd + "," + wRnkEffY1[wRnkEffCnt] + "," + wRnkEffY2[wRnkEffCnt] + ",";
			GameObject.Find( "Script_Rank" ).SendMessage( "RankChangeEffect", (object)wStG );
			wRnkEffCnt++;

			// After the first step, nine heights are parsed from wkAreaStr[0] into both height
			// arrays, and the shared strings are cleared.
			if ( wRnkEffCnt == 1) {
				string[] wSpt1 = UDB.wkArea.wkAreaStr[0].Split( ',' );
				for ( short ii = 0; ii < 9; ii++ ) {
					wRnkEffY1[ii] = short.Parse( wSpt1[ii] );
					wRnkEffY2[ii] = short.Parse( wSpt1[ii] );
				}

				UDB.wkArea.wkAreaStr[0] = string.Empty;
				UDB.wkArea.wkAreaStr[1] = string.Empty;
			}

			// After steps 0–9 (ten messages) the saved mode is restored, the swap fields are reset
			// and the roster is redrawn.
			if ( wRnkEffCnt > 9 ) {
				CtrlSW = wRnkCSV;
				wRnkEffCnt = 0;
				EnterSW = 0;
				wRnkCnt = 0;
				wRnk1st = 0;
				wRnk2nd = 0;
				wRnkCSV = 0;

				ItiranHyouDelete();
				GameObject.Find( "Script_Rank" ).SendMessage( "RankDispPosSetting", ( "0," + SkPTID) );
				GameObject.Find( "Script_Rank" ).SendMessage( "RankDispReady", (object)SkPTID );
			}
			EnterCnt = 0;
			// The handler always returns, so nothing below runs during the animation.
			return;
		}


		//----------------------------------------
		// 道具を預ける
		//
		if ( EnterSW == 303 ) {
			// Code 303 follows a deposit from the status scene. The item counter shows the used
			// slots from CDB12SoukoKazu against the array length minus 1.
			short wSoukoKazu = CDBSort.CDB12SoukoKazu();
			short wSoukoMax = (short)(CDB.CDB12Souko.sID.Length-1);
			GameObject.Find( "CameraSub" ).GetComponent<Camera>().enabled = true;
			GameObject.Find( "Cursor420" ).layer = 9;
			GameObject.Find( "SoukoWaku1" ).layer = 9;
			GameObject.Find( "Cursor210" ).transform.position = new Vector3(  105f, 140f,  100f );
			GameObject.Find( "Cursor420" ).transform.position = new Vector3( 0f,   65f, -140f );
			GameObject.Find( "SoukoWaku1" ).transform.position = new Vector3(  0f, -14f, -110f );
			GameObject.Find( "SelectWaku" ).transform.position = new Vector3(  0f,  100f,  10f );
			GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "預ける"; 
			GameObject.Find( "SukAc02" ).GetComponent<GUIText>().text = "道具を預ける（" + wSoukoKazu + "／" + wSoukoMax + "）"; 
			TsyRnkPCID = UDB.Matagi.ItemShort[0];
			short wNparty  = CDB.CDB50ETC.SW[3];
			short wPTix    = (short)Array.IndexOf( CDB.CDB05Syozoku.PTID, wNparty );
			// The slot of the returning member in the active party is found again from the
			// hand-off ID.
			if ( CDB.CDB05Syozoku.PC01[wPTix] == TsyRnkPCID ) { TsyRnkPC = 1; }
			if ( CDB.CDB05Syozoku.PC02[wPTix] == TsyRnkPCID ) { TsyRnkPC = 2; }
			if ( CDB.CDB05Syozoku.PC03[wPTix] == TsyRnkPCID ) { TsyRnkPC = 3; }
			if ( CDB.CDB05Syozoku.PC04[wPTix] == TsyRnkPCID ) { TsyRnkPC = 4; }
			if ( CDB.CDB05Syozoku.PC05[wPTix] == TsyRnkPCID ) { TsyRnkPC = 5; }
			if ( CDB.CDB05Syozoku.PC06[wPTix] == TsyRnkPCID ) { TsyRnkPC = 6; }
			CPositionSet.MatagiFormat();
			SoukoCreate( 2 );

			ObjVisible( 1 );
			ObjSet( 7 );
			// A full warehouse greys the deposit-item option.
			if ( wSoukoKazu >= wSoukoMax ) {
				GameObject.Find( "SukAc02" ).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4]; 
			}

			CtrlSW = 44;
			EnterSW = 0;
			EnterCnt = 0;
		}



		//
		//--------------------------------------------------------------------------------
		// 共通処理
		//--------------------------------------------------------------------------------
		//


		// 
		//----------------------------------------
		// メンバー切り替えのスライド表示
		//
		if ( EnterSW >= 304 && EnterSW <= 305 ) {
			// The step per frame is set once per slide as the label distance divided by
			// KDB.KeyResponse, and xMove is reset to 0 when the slide ends.
			if ( xMove == 0f ) {
				if ( EnterSW == 304 ) { xMove = ( xCnPos[0].x - xBfPos[1].x )/ KDB.KeyResponse; }
				if ( EnterSW == 305 ) { xMove = ( xAtPos[1].x - xCnPos[0].x )/ KDB.KeyResponse; }
			}
			if ( EnterSW == 304 && xCnPos[0].x > xBfPos[1].x ) {
				xCnPos[ 1].x = xCnPos[ 1].x + xMove;
				xBfPos[ 1].x = xBfPos[ 1].x + xMove;
				GameObject.Find( "I000b" ).GetComponent<GUIText>().pixelOffset = xCnPos[ 1];
				GameObject.Find( "I0bBf" ).GetComponent<GUIText>().pixelOffset = xBfPos[ 1];
			}
			if ( EnterSW == 305 && xCnPos[0].x < xAtPos[1].x ) {
				xCnPos[ 1].x = xCnPos[ 1].x - xMove;
				xAtPos[ 1].x = xAtPos[ 1].x - xMove;
				GameObject.Find( "I000b" ).GetComponent<GUIText>().pixelOffset = xCnPos[ 1];
				GameObject.Find( "I0bAt" ).GetComponent<GUIText>().pixelOffset = xAtPos[ 1];
			}

			// Once the moving offset passes the saved centre, the member switches to the previous
			// (fields 1 and 3) or next (fields 2 and 4) entry from SoukoPartyMembers. The screen
			// is then redrawn and the labels snap back to their saved offsets.
			short wIdoEnd = 0;
			if ( EnterSW == 304 && xCnPos[0].x <= xBfPos[1].x ) { wIdoEnd = 1; }
			if ( EnterSW == 305 && xCnPos[0].x >= xAtPos[1].x ) { wIdoEnd = 1; }

			if ( wIdoEnd == 1 ) {
				string[] wSpt1 = SoukoPartyMembers().Split( ',' );
				if ( EnterSW == 304 ) {
					TsyRnkPCID = short.Parse( wSpt1[1] );
					TsyRnkPC = short.Parse( wSpt1[3] );
				}
				if ( EnterSW == 305 ) {
					TsyRnkPCID = short.Parse( wSpt1[2] );
					TsyRnkPC = short.Parse( wSpt1[4] );
				}

				SoukoCreate( 3 );

				GameObject.Find( "I000b" ).GetComponent<GUIText>().pixelOffset = xCnPos[ 0];
				GameObject.Find( "I0bBf" ).GetComponent<GUIText>().pixelOffset = xBfPos[ 0];
				GameObject.Find( "I0bAt" ).GetComponent<GUIText>().pixelOffset = xAtPos[ 0];

				GameObject.Find( "ItiWaku9" ).layer = 10;

				GameObject.Find( "ErrCamera" ).GetComponent<Camera>().enabled = false;
				CPositionSet.KeyImageDepth( 10 );

				xMove = 0f;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}



		//
		//----------------------------------------
		// フェードアウト後の背景表示
		//
		if ( EnterSW == 991 ) {
			// Code 991 fades out, shows the backdrop with HaikeiDisplay(2) and keeps the mode.
			// ErrorSW 15 makes the 999 close call HaikeiDisplay(3) and restore the mode.
			ErrorSW = 15;

			//------------------------------

				float wfAlf;
				wfAlf = ( (float)KDB.KeyResponse - (float)EnterCnt ) * 6.2f;
				if ( wfAlf < 0f ) { wfAlf = 0f; }
				if ( EnterCnt+40 >= KDB.KeyResponse ) {
					CPositionSet.ObjFadeOut( 1, wfAlf );
				}
				if ( EnterCnt >= KDB.KeyResponse ) {
					GameObject.Find( "ErrCamera" ).GetComponent<Camera>().enabled = true;
					HaikeiDisplay( 2 );
					CtrlSWSv = CtrlSW;
					EnterSW = 0;
					EnterCnt = 0;
				}
			}


		//----------------------------------------
		// 確認メッセージ表示（はい／いいえ）
		//
		if ( EnterSW == 995 ) {

			// Code 995 draws the yes/no panel. Mode 995 routes input to it, and the 996 and 997
			// codes carry the answer.
			GameObject.Find( "ErrCamera" ).GetComponent<Camera>().enabled = true;
			GameObject.Find( "ErrCube1" ).transform.position = new Vector3( 0f, 60f, 120f );
			GameObject.Find( "ErrCursor" ).transform.position = new Vector3( 120f, -25f, 110f );
			string wStg = string.Empty;

			if ( ErrorSW == 4 ) { 
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( -105f, 220f, 100f );
				wStg += "＊作成したパーティを操作しますか？＊";
			}
			if ( ErrorSW == 24 ) {
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( -105f, 220f, 100f );
				wStg = wStg + "「チャットで情報交換しましょう」" + "\n"
					+ "　 （Lobi　公認コミュニティ） 　"; 
			}

			GameObject.Find( "ErrText" ).GetComponent<GUIText>().text = wStg;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "ErrText" ), (ErrTP1 ));
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "ErrTextY" ), (ErrTPy ));
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "ErrTextN" ), (ErrTPn ));
			CPositionSet.GUIButtonPositionSetting( ErrBty, 0f );
			CPositionSet.GUIButtonPositionSetting( ErrBtn, 0f );
			EnterSW = 0;
			EnterCnt = 0;
			CtrlSW = 995;
		}


		//-------------------------
		if ( ( EnterSW >= 996 && EnterSW <= 997 ) && EnterCnt >= KDB.KeyResponse ) {
			GameObject.Find( "ErrCamera" ).GetComponent<Camera>().enabled = false;
			GameObject.Find( "ErrCube1" ).transform.position = new Vector3( 0f, 2000f, 120f );
			GameObject.Find( "ErrCursor" ).transform.position = new Vector3( 0f, 2000f, 110f );
			GameObject.Find( "ErrText" ).GetComponent<GUIText>().pixelOffset = new Vector2( -99f, -99f );
			GameObject.Find( "ErrTextY" ).GetComponent<GUIText>().pixelOffset = new Vector2( -99f, -99f );
			GameObject.Find( "ErrTextN" ).GetComponent<GUIText>().pixelOffset = new Vector2( -99f, -99f );

			// Yes to the switch prompt makes the new party active and shows message 5. No keeps
			// the current one and returns to the formation menu.
			if ( ErrorSW == 4 && EnterSW == 996 ) {
				CDB.CDB50ETC.SW[3] = SkPTID;
				InsCDB05AreaFormat();
				GameObject.Find( "Script_EzyStatus" ).SendMessage( "CEzyStDisp" );
				EnterSW = 998;
				ErrorSW = 5;
			}
			if ( ErrorSW == 4 && EnterSW == 997 ) {
				InsCDB05AreaFormat();
				Vector3 wCsPos = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wCsPos.x, wCsPos.y , -110f );
				GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティの編成"; 
				EnterSW = 0;
				ErrorSW = 0;
				EnterCnt = 0;
				CtrlSW = 10;
			}
			// For the chat prompt, yes opens the community link for platforms 1 and 2, and
			// platform 3 calls OpenOfficialCommunity_android. Both answers go to code 999 with
			// mode 0.
			if ( ErrorSW == 24 ) {
				if ( EnterSW == 996 ) {
					if ( KDB.platformSW == 1 ) { Application.OpenURL( UDB.WebAccess.SakabaLobiURL ); } //ｉｐｈ
					if ( KDB.platformSW == 2 ) { Application.OpenURL( UDB.WebAccess.SakabaLobiURL ); } //ａｎｄ
					if ( KDB.platformSW == 3 ) { OpenOfficialCommunity_android(); } //　公式
				}

				Vector3 wCsPos = GameObject.Find( "Cursor210" ).transform.position;
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( wCsPos.x, wCsPos.y , -110f );
				EnterSW = 999;
				CtrlSW = 0;
			}
		}


		//-------------------------
		if ( EnterSW == 998 ) {
			// Code 998 shows the message for ErrorSW. Codes are not consecutive: 4 and 15 have no
			// message here, and 5 uses sMsg04.
			GameObject.Find( "ErrCamera" ).GetComponent<Camera>().enabled = true;
			GameObject.Find( "ErrCube" ).transform.position = new Vector3( 0f, 90f, 120f );
			GameObject.Find( "ErrPoint" ).transform.position = new Vector3( 0f, 5f, 110f );
			string wStg = string.Empty;

			if ( ErrorSW == 1  ) { wStg = sMsg01; }
			if ( ErrorSW == 2  ) { wStg = sMsg02; }
			if ( ErrorSW == 3  ) { wStg = sMsg03; }
			if ( ErrorSW == 5  ) { wStg = sMsg04; }
			if ( ErrorSW == 6  ) { wStg = sMsg05; }
			if ( ErrorSW == 7  ) { wStg = sMsg06; }
			if ( ErrorSW == 8  ) { wStg = sMsg07; }
			if ( ErrorSW == 9  ) { wStg = sMsg08; }
			if ( ErrorSW == 10 ) { wStg = sMsg09; }
			if ( ErrorSW == 11 ) { wStg = sMsg10; }
			if ( ErrorSW == 12 ) { wStg = sMsg11; }

			// Name errors also reset wkNameFocus to 0.
			if ( ErrorSW == 13 ) { wStg = sMsg12; wkNameFocus = 0; }
			if ( ErrorSW == 14 ) { wStg = sMsg13; wkNameFocus = 0; }

			if ( ErrorSW == 16 ) { wStg = sMsg14; }

			if ( ErrorSW == 17 ) { wStg = sMsg15; }

			if ( ErrorSW == 20 ) { wStg = sMsg16; }
			if ( ErrorSW == 21 ) { wStg = sMsg17; }
			if ( ErrorSW == 22 ) { wStg = sMsg18; }
			if ( ErrorSW == 23 ) { wStg = sMsg19; }
			// The learn result messages combine the action name, found by the book's item ID in
			// UDB05Action, with sMsg31 or sMsg32.
			if ( ErrorSW >= 18 && ErrorSW <= 19 ) {
				short wActix   = (short)Array.IndexOf( UDB.UDB05Action.ItemID, UDB.wkArea.wkAreaInt[1] );
				if ( ErrorSW == 18 ) { wStg = "＊" + UDB.UDB05Action.ActName[wActix] + sMsg31; }
				if ( ErrorSW == 19 ) { wStg = "＊" + UDB.UDB05Action.ActName[wActix] + sMsg32; }
			}

			GameObject.Find( "ErrText" ).GetComponent<GUIText>().text = wStg;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "ErrText" ), (ErrTP ));
			EnterSW = 0;
			EnterCnt = 0;
		}


		//-------------------------
		if ( EnterSW == 999 && EnterCnt >= KDB.KeyResponse ) {
			// Code 999 hides the message and returns control according to ErrorSW. Codes 1 and 2
			// go to the main menu, 12 to member removal, 13 and 14 to name entry, and 16 to the
			// category chooser.
			GameObject.Find( "ErrCamera" ).GetComponent<Camera>().enabled = false;
			GameObject.Find( "ErrCube" ).transform.position = new Vector3( 0f, 2000f, 120f );
			GameObject.Find( "ErrPoint" ).transform.position = new Vector3( 0f, 2000f, 110f );
			GameObject.Find( "ErrText" ).GetComponent<GUIText>().pixelOffset = new Vector2( -99f, -99f );

			if ( ErrorSW == 1 || ErrorSW == 2 || 
				ErrorSW == 12 || 
				ErrorSW == 13 || ErrorSW == 14 ||
				ErrorSW == 16 ||
				ErrorSW == 24 
			   ) {
				if ( ErrorSW <= 2 ) {
					CtrlSW = 0;
					Vector3 wAP = GameObject.Find( "Cursor210" ).transform.position;
					wAP.z = -110f;
					GameObject.Find( "Cursor210" ).transform.position = wAP;
				}
				if ( ErrorSW == 12 ) {
					CtrlSW = 14;
					Vector3 wAP = GameObject.Find( "Cursor590" ).transform.position;
					wAP.z = -110f;
					GameObject.Find( "Cursor590" ).transform.position = wAP;
				}
				if ( ErrorSW == 13 ) {
					CtrlSW = 26;
					Vector3 wAP = GameObject.Find( "Cursor170" ).transform.position;
					wAP.z = -140f;
					GameObject.Find( "Cursor170" ).transform.position = wAP;
				}
				if ( ErrorSW == 14 ) {
					CtrlSW = 26;
					Vector3 wAP = GameObject.Find( "Cursor170" ).transform.position;
					wAP.z = -140f;
					GameObject.Find( "Cursor170" ).transform.position = wAP;
				}


				if ( ErrorSW == 16 ) {
					CtrlSW = 48;
					Vector3 wAP = GameObject.Find( "Cursor210" ).transform.position;
					wAP.z = -140f;
					GameObject.Find( "Cursor210" ).transform.position = wAP;
				}

				if ( ErrorSW == 24 ) {
					CtrlSW = 0;
					GameObject.Find( "Cursor210" ).transform.position = new Vector3(  -105f, -20f, -110f );
				}
			}
			// For these codes, mode 0 stays on the main menu and any other mode returns to the
			// formation menu in mode 10.
			if ( ErrorSW == 3 || ErrorSW == 5  || ErrorSW == 6 || ErrorSW == 7 || ErrorSW == 8 ||
				ErrorSW == 10 || ErrorSW == 11 || ErrorSW == 17 || ErrorSW == 21 || ErrorSW == 23 || ErrorSW == 24 ) {
					Vector3 wAP = GameObject.Find( "Cursor210" ).transform.position;
					GameObject.Find( "Cursor210" ).transform.position = new Vector3( wAP.x, wAP.y, -110f );
					if ( CtrlSW == 0 ) { 
						GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "ルイの酒場";
						CtrlSW = 0;
					}
					if ( CtrlSW != 0 ) { 
						GameObject.Find( "Gui00" ).GetComponent<GUIText>().text = "パーティの編成";
						CtrlSW = 10;
					}
			}
			// Disband results return to code −23 with EnterCnt at KeyResponse, so the party list
			// reloads on the next frame, and the frame ends.
			if ( ErrorSW == 9 || ErrorSW == 22 ) {
				Vector3 wAP = GameObject.Find( "Cursor580" ).transform.position;
				GameObject.Find( "Cursor580" ).transform.position = new Vector3( wAP.x, wAP.y, -110f );
				ErrorSW = 0;
				EnterSW = -23;
				EnterCnt = KDB.KeyResponse;
				return;
			}
			if ( ErrorSW == 18 ) {
				ItiranHyouDelete();
				ObjVisible( 13 );
				GameObject.Find( "Camera" ).GetComponent<Camera>().enabled = true;
				GameObject.Find( "TitleWk140" ).layer = 0;
				GameObject.Find( "BackScreen" ).layer = 0;
				GameObject.Find( "Cursor290" ).layer = 0;
				ObjSet( 2 );
				ObjSet( 9 );

				CtrlSW = 31;
			}
			if ( ErrorSW == 15 ) {
				HaikeiDisplay( 3 );
				CtrlSW = CtrlSWSv;
			}

			// ErrorSW, EnterSW and EnterCnt are all cleared after dismissal, so the next handler
			// starts from a clean state.
			ErrorSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
	}
}
