//
//◇ヘルプ制御
//
//

using UnityEngine;
using System;

/// <summary>
/// Runs the help screen as a small state machine in EnterSW. HelpDisp opens it. Update turns
/// keyboard, wheel and gamepad input into codes and carries out page loads, slides and closing.
/// OnGUI counts transition time, reads the on-screen buttons and drags, and scrolls the document.
/// Nothing runs while KDB.HelpDispSW is false.
/// </summary>
public class CHelp : MonoBehaviour {
	/// <summary>
	/// Invisible style used for every GUI.Button drawn here; the buttons have empty labels and only
	/// their hit areas matter.
	/// </summary>
	public GUIStyle NonSty;
	public GUIStyle AndSty;

	/// <summary>
	/// True means mouse dragging is read. HelpDisp clears it on Android and iPhone, so touches are
	/// read instead.
	/// </summary>
	bool mouseSW = true;
	
	/// <summary>
	/// Index shared by the HelpID, HelpTheme, HelpDoc and HelpLnSp arrays of UDB.UDB50Help.
	/// </summary>
	int HelpDispIX;			// 表示中ヘルプ番号番地
	int HelpDispIXb;		// 前ページ用
	int HelpDispIXn;		// 次ページ用
	string stPage = String.Empty;

	/// <summary>
	/// State codes: 0 idle, 7 go to the title scene, 11 show the previous page, 12 show the next
	/// page, 13 go to the index page, 14 fade out and close, 51 and 52 slide animations.
	/// </summary>
	int EnterSW;			// 切替フラグ
	/// <summary>
	/// Grows by one per OnGUI call while EnterSW is 1 or more. States 7, 11, 12 and 14 wait until
	/// it reaches KDB.KeyResponse.
	/// </summary>
	int EnterCnt;			// キー入力遅延カウンター

	/// <summary>
	/// Holds the last valid index (array length minus one), not the entry count.
	/// </summary>
	int HelpDBLen;	// ヘルプテキスト数

	/// <summary>
	/// Key code buffered by Update and consumed by OnGUI. It uses the same numbering as Skey there,
	/// and stays pending through a transition until OnGUI is idle again.
	/// </summary>
	short Inkey;

	//クライアント座標足し引き用
	Vector2 HGtp00 = new Vector2(  480f      , 615f );
	Vector2 HGtp01 = new Vector2(  480f      , 575f );
	Vector2 HGtp02 = new Vector2(  474f      , 560f ); 
	/// <summary>
	/// The previous and next documents are placed left and right of the current one (x 474), so the
	/// slide states can move them into view.
	/// </summary>
	Vector2 HGtp02b= new Vector2( -640f      , 560f );
	Vector2 HGtp02n= new Vector2( 1600f      , 560f );
	Vector2 HGtp03 = new Vector2(  480f      , 125f );
	Vector2 HGtp04 = new Vector2(  255f      ,  50f );
	Vector2 HGtp05 = new Vector2(  405f      ,  50f );
	Vector2 HGtp06 = new Vector2(  555f      ,  50f );
	Vector2 HGtp07 = new Vector2(  705f      ,  50f );

	//コントロール系ボタン
	float[] Btp01 = { 180f , 547f , 150f ,  80f , 0 , 0 , 0 , 0 };	// 前ページ表示
	/// <summary>
	/// As with Btp01, elements 0–3 go to GUIButtonPositionSetting and elements 4–7 are read as the
	/// on-screen Rect of the button.
	/// </summary>
	float[] Btp02 = { 330f , 547f , 150f ,  80f , 0 , 0 , 0 , 0 };	// 次ページ表示
	float[] Btp03 = { 480f , 547f , 150f ,  80f , 0 , 0 , 0 , 0 };	// 目次へ戻る表示
	float[] Btp04 = { 630f , 547f , 150f ,  80f , 0 , 0 , 0 , 0 };	// 戻る

	/// <summary>
	/// Drag and touch area; HelpButtonPosSet fills elements 0–3 and copies them into 4–7, which the
	/// touch test reads.
	/// </summary>
	float[] HelSLD = new float[] { 185f , 118f , 580f , 400f , 0 , 0 , 0 , 0 };	//スライド用Rect
	
	/// <summary>
	/// Start (Siten) and current or end (Syuten) pointer positions of a drag or touch.
	/// </summary>
	float xSiten;
	float xSyuten;
	float ySiten;
	float ySyuten;

	/// <summary>
	/// DocPos is the committed document offset that drags move relative to; DocRect is the
	/// document's screen rect, used for the scroll limit.
	/// </summary>
	Vector2 DocPos;
	Rect DocRect;

	/// <summary>
	/// MokX is the slide target x, and 0 means no slide is in progress. MokXn is the start x and
	/// MokMv is the step applied per Update.
	/// </summary>
	float MokX;
	float MokXn;
	float MokMv;

	/// <summary>
	/// Wheel movement accumulates in InpWhlUpDw until it reaches ±0.2, when OnGUI turns it into one
	/// scroll step.
	/// </summary>
	float InpWhl;
	float InpWhlUpDw;


	//
	//ヘルプ表示
	//
	void HelpDisp(int InID){
		// Shows the help frame and text, enables both help cameras, then leaves the first page to
		// Update through state 12.
		GameObject.Find( "HelpWakuBack").transform.localScale = new Vector3( 9000f , 9000f , 10f );
		GameObject.Find( "HelpCursor150").transform.position = new Vector3( -225f,  -266f , -110f );
		GameObject.Find( "HelpTitleWaku").transform.position = new Vector3(    0f,   295f , -101f );
		GameObject.Find( "HelpWaku").transform.position      = new Vector3(    0f ,  0f , -100f );
		GameObject.Find( "HelpWakuBack").transform.position  = new Vector3(    0f ,  0f ,  -99f );

		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "HGui00Title")      , HGtp00 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "HGui01Theme")      , HGtp01 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "HGui02Document")   , HGtp02 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "HGui02DocumentB")  , HGtp02b );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "HGui02DocumentN")  , HGtp02n );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "HGui03Page")       , HGtp03 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "HGui04Before")     , HGtp04 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "HGui05Next")       , HGtp05 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "HGui06Index")      , HGtp06 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "HGui07Return")     , HGtp07 );

		GameObject.Find( "HelpCamera"     ).GetComponent<Camera>().enabled = true;
		GameObject.Find( "HelpCameraDoc"  ).GetComponent<Camera>().enabled = true;
		// Empties the document so no text from an earlier opening shows before the first page
		// loads.
		GameObject.Find( "HGui02Document" ).GetComponent<GUIText>().text = string.Empty;

		//プレイキー透過設定
		CPositionSet.KeyImageDepth( 29 );

		//Android or iPhone 透過しないためmouseSW-Off
		if( RuntimePlatform.Android == Application.platform      ) mouseSW = false;
		if( RuntimePlatform.IPhonePlayer == Application.platform ) mouseSW = false;

		// Must run after mouseSW is set and before input is read, because it computes the button
		// rects and the touch area.
		HelpButtonPosSet();

		// If InID is not in HelpID, IndexOf gives -1. It is stored as the "next" index because
		// state 12 copies HelpDispIXn into HelpDispIX.
		HelpDispIXn = Array.IndexOf( UDB.UDB50Help.HelpID , InID );
		HelpDBLen   = ( UDB.UDB50Help.HelpID.Length - 1 );
		// Preloading EnterCnt with KeyResponse lets state 12 run on the very next Update instead
		// of waiting.
		EnterSW = 12;
		EnterCnt = KDB.KeyResponse;
		
	}

	//
	// 2010/03/08(月) add-s
	// スライドイン

	void Update (){
		// The help screen stays idle until another script sets KDB.HelpDispSW.
		if( !KDB.HelpDispSW ) return;

		//PCのESCキー入力再チェック
		if( KDB.platformSW == 3){
			// On platformSW 3, holding any of these keys starts the close fade straight away,
			// whatever state is active.
			if( Input.GetKey(KeyCode.Home)
			 || Input.GetKey(KeyCode.Escape)
			 || Input.GetKey(KeyCode.Menu) ) EnterSW = 14;
		}

		// ヘルプ切り替え
		if( EnterSW == 7 && EnterCnt >= KDB.KeyResponse) {
			// Leaves help for the Title01 scene. Skey 7 sets state 7, and the wait on EnterCnt
			// lets the sound effect start first.
			KDB.HelpDispSW = false;
			KDB.ResetSW     = 1;
			Application.LoadLevel("Title01");
		}

		// Each key press returns early, so the rest of Update is skipped that frame, including the
		// wheel, the state handling and any slide step.
		if( Input.GetKeyDown( KeyCode.UpArrow    ) ) { Inkey = 1 ; return; }
		if( Input.GetKeyDown( KeyCode.Keypad8    ) ) { Inkey = 1 ; return; }
		if( Input.GetKeyDown( KeyCode.DownArrow  ) ) { Inkey = 2 ; return; }
		if( Input.GetKeyDown( KeyCode.Keypad2    ) ) { Inkey = 2 ; return; }
		if( Input.GetKeyDown( KeyCode.LeftArrow  ) ) { Inkey = 3 ; return; }
		if( Input.GetKeyDown( KeyCode.Keypad4    ) ) { Inkey = 3 ; return; }
		if( Input.GetKeyDown( KeyCode.RightArrow ) ) { Inkey = 4 ; return; }
		if( Input.GetKeyDown( KeyCode.Keypad6    ) ) { Inkey = 4 ; return; }
		if( Input.GetKeyDown( KeyCode.Z    			 ) ) { Inkey = 5 ; return; }
		if( Input.GetKeyDown( KeyCode.Return     ) ) { Inkey = 5 ; return; }
		if( Input.GetKeyDown( KeyCode.X    			 ) ) { Inkey = 6 ; return; }
		if( Input.GetKeyDown( KeyCode.Escape     ) ) { Inkey = 6 ; return; }
		if( Input.GetKeyDown( KeyCode.F12        ) ) { Inkey = 7 ; return; }
		if( Input.GetKeyDown( KeyCode.S          ) ) { Inkey = 8 ; return; }
		if( Input.GetKeyDown( KeyCode.A          ) ) { Inkey = 9 ; return; }
		if( Input.GetKeyDown( KeyCode.C          ) ) { Inkey =10 ; return; }
		if( Input.GetKeyDown( KeyCode.Keypad7    ) ) { Inkey = -3; return; }
		if( Input.GetKeyDown( KeyCode.Keypad1    ) ) { Inkey = -3; return; }
		if( Input.GetKeyDown( KeyCode.Keypad9    ) ) { Inkey = -4; return; }
		if( Input.GetKeyDown( KeyCode.Keypad3    ) ) { Inkey = -4; return; }

		// Small wheel deltas add up across frames, so slow scrolling still reaches the ±0.2 step
		// threshold in OnGUI.
		InpWhl      = Input.GetAxis("Mouse ScrollWheel");
		if( InpWhl != 0f ) InpWhlUpDw += InpWhl;

		// The gamepad is polled only when no key code is pending, so the keyboard wins within a
		// frame.
		if(Inkey==0){
			Inkey = CPositionSet.GamePadRtn(0);
		}

		//
		if( EnterSW >= 11 && EnterSW <= 12 && EnterCnt >= KDB.KeyResponse ) {
			// Page load: state 11 takes the previous index, state 12 takes the next. Then both
			// neighbours are recomputed around the new page.
			if( EnterSW == 11 ) {
				HelpDispIX   = HelpDispIXb;
			}
			if( EnterSW == 12 ) {
				HelpDispIX   = HelpDispIXn;
			}

			// The theme line uses the same index as the document text.
			GameObject.Find( "HGui01Theme").GetComponent<GUIText>().text = UDB.UDB50Help.HelpTheme[ HelpDispIX ];

			// Both neighbours depend only on HelpDispIX, so they must be computed after it changes
			// and before the side documents are filled.
			HelpDBPageNext();
			HelpDBPageBefore();

			GameObject stDw;
			stDw = GameObject.Find( "HGui02Document");
			// Resets any offset left by dragging or sliding before the new text is applied.
			CPositionSet.GUItextPositionSetTantai( stDw , HGtp02 );
			stDw.GetComponent<GUIText>().text       = UDB.UDB50Help.HelpDoc[ HelpDispIX ];
			stDw.GetComponent<GUIText>().lineSpacing= UDB.UDB50Help.HelpLnSp[ HelpDispIX ];
			// Captured after the text and line spacing are set, so DocRect matches the new page.
			// SideBarDisp and OnGUI's scroll limit read it.
			DocPos  = stDw.GetComponent<GUIText>().pixelOffset;
			DocRect = stDw.GetComponent<GUIText>().GetScreenRect();

			// Preloads the neighbour pages into the side documents so a slide shows real content.
			stDw = GameObject.Find( "HGui02DocumentB");
			CPositionSet.GUItextPositionSetTantai( stDw , HGtp02b );
			stDw.GetComponent<GUIText>().text       = UDB.UDB50Help.HelpDoc[ HelpDispIXb ];
			stDw.GetComponent<GUIText>().lineSpacing= UDB.UDB50Help.HelpLnSp[ HelpDispIXb ];

			stDw = GameObject.Find( "HGui02DocumentN");
			CPositionSet.GUItextPositionSetTantai( stDw , HGtp02n );
			stDw.GetComponent<GUIText>().text       = UDB.UDB50Help.HelpDoc[ HelpDispIXn ];
			stDw.GetComponent<GUIText>().lineSpacing= UDB.UDB50Help.HelpLnSp[ HelpDispIXn ];

			// SideBarDisp sizes the scroll bar from the DocRect captured above, so this order
			// matters.
			SideBarDisp();
			HelpDBPageSet();

			// Back to idle. EnterCnt stays 0 while idle, so the next transition starts counting
			// from zero.
			EnterCnt = 0;
			EnterSW  = 0;

		}
		if( EnterSW == 13 ) {
			// Looks up the entry whose ID is 1001 and reuses the state 12 path, with EnterCnt at
			// 0, so the jump waits KeyResponse OnGUI calls.
			HelpDispIXn = Array.IndexOf( UDB.UDB50Help.HelpID , 1001 );		// index

			EnterSW = 12;
			EnterCnt = 0;
			return;
		}
		if( EnterSW == 14 ) {
			float     wkTra;
			// Fades over the final 40 counts. For example, with KeyResponse 50 the fade starts at
			// EnterCnt 10 with 40 × 6.2 = 248 and falls to 0 at 50.
			wkTra = ( (float)KDB.KeyResponse - EnterCnt ) * 6.2f;	// Trans値
			if( EnterCnt +40 >=  KDB.KeyResponse ) ObjFadeOut(wkTra);		// Trans値
			// Once the count is reached, everything is hidden and colours are reset to 255, so the
			// next HelpDisp starts fully opaque.
			if( EnterCnt >= KDB.KeyResponse ) {								// Visible
				ObjVisible();

				ObjFadeOut(255f);
				// Returns the play-key images to the layer stored in KDB.HelpHkeyLy; HelpDisp had
				// set it to 29.
				CPositionSet.KeyImageDepth( KDB.HelpHkeyLy );

				HelpDispIX  = 0;
				HelpDispIXb = 0;
				HelpDispIXn = 0;
				EnterSW = 0;

				// Clearing the switch stops both Update and OnGUI until help is opened again.
				KDB.HelpDispSW = false;
				GameObject.Find( "HelpCamera"     ).GetComponent<Camera>().enabled = false;
				GameObject.Find( "HelpCameraDoc"  ).GetComponent<Camera>().enabled = false;
			}
		}

		//
		// スクロールボックスのスライド 2010/10/13(水) add-s
		//


		if( EnterSW == 51 ) {
			// Slide to the previous page: the current and previous documents both move right by
			// MokMv per Update until the previous one reaches mid-screen.
			Vector2 DccPos,DccPosB;
			DccPos  = GameObject.Find("HGui02Document").GetComponent<GUIText>().pixelOffset;
			DccPosB = GameObject.Find("HGui02DocumentB").GetComponent<GUIText>().pixelOffset;

			// Runs once per slide. If the previous document starts at x -160 on a 960-wide screen
			// with KeyResponse 40, MokMv = (480 + 160) / 40 = 16.
			if( MokX == 0f ){
				MokX  = Screen.width / 2f;
				MokXn = GameObject.Find("HGui02DocumentB").GetComponent<GUIText>().pixelOffset.x;
				MokMv = ( MokX - MokXn ) / KDB.KeyResponse;
			}

			// The two checks are exclusive, so a frame either moves the documents or ends the
			// slide.
			if( MokX >  DccPosB.x ) {
				DccPos.x  = DccPos.x  + MokMv;
				DccPosB.x = DccPosB.x + MokMv;
				GameObject.Find("HGui02Document").GetComponent<GUIText>().pixelOffset  = DccPos;
				GameObject.Find("HGui02DocumentB").GetComponent<GUIText>().pixelOffset = DccPosB;
			}
			// When the slide ends, MokX returns to 0 to mark no slide in progress. Setting
			// EnterCnt to KeyResponse makes state 11 load the previous page on the next Update.
			if( MokX <= DccPosB.x ) {
				MokX  = 0f;
				MokXn = 0f;
				MokMv = 0f;
				EnterSW = 11;
				EnterCnt = KDB.KeyResponse;
			}
		}

		// Mirror of state 51: the documents move left until the next document reaches mid-screen,
		// and then state 12 loads it.
		if( EnterSW == 52 ) {
			Vector2 DccPos,DccPosN;
			DccPos  = GameObject.Find("HGui02Document").GetComponent<GUIText>().pixelOffset;
			DccPosN = GameObject.Find("HGui02DocumentN").GetComponent<GUIText>().pixelOffset;

			if( MokX == 0f ){
				MokX  = Screen.width / 2f;
				MokXn = GameObject.Find("HGui02DocumentN").GetComponent<GUIText>().pixelOffset.x;
				// MokXn starts to the right of MokX, so the step is positive and is subtracted in
				// the branch below.
				MokMv = ( MokXn - MokX ) / KDB.KeyResponse;
			}

			if( MokX <  DccPosN.x ) {
				DccPos.x  = DccPos.x  - MokMv;
				DccPosN.x = DccPosN.x - MokMv;
				GameObject.Find("HGui02Document").GetComponent<GUIText>().pixelOffset  = DccPos;
				GameObject.Find("HGui02DocumentN").GetComponent<GUIText>().pixelOffset = DccPosN;
			}
			if( MokX >= DccPosN.x ) {
				MokX  = 0f;
				MokXn = 0f;
				MokMv = 0f;
				EnterSW = 12;
				EnterCnt = KDB.KeyResponse;
			}
		}
	
	}

	//
	// 2010/03/08(月) add-e
	// スライドイン

	void OnGUI(){
		// Nothing is drawn or read unless help is open.
		if( !KDB.HelpDispSW ) return;

		CPositionSet.KeyImgDisp( 88 );

		short Wkey;
		short Skey;
		Wkey = 0;
		Skey  = 0;

		GameObject Cursor = GameObject.Find( "HelpCursor150");
		Vector3    CRotat = Cursor.transform.position;
		// The cursor is updated every call, even during transitions.
		CPositionSet.Tenmetu( Cursor );

		// 切替中はボタンを押せないようにする。 
		if( EnterSW >= 1 ) { 
			// Blocks all GUI input during a transition. This counter is also the clock that
			// Update's states 7, 11, 12 and 14 wait on.
			EnterCnt++; 
			return; 
		} 

		// When Pkey's rect x is 0, the key images are laid out first.
		if( KDB.KDB02CtrlBtn.Pkey[4] == 0 ) CPositionSet.KeyImagePositionSetting();

		// プレイキー
		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.Ukey[4] , KDB.KDB02CtrlBtn.Ukey[5] , KDB.KDB02CtrlBtn.Ukey[6] , KDB.KDB02CtrlBtn.Ukey[7] ) , string.Empty, NonSty )) {
			// Each on-screen play key sets the code its keyboard equivalent would. Later matches
			// in this call overwrite earlier ones.
			Skey = 1;CPositionSet.KeyImgDisp(  1 ); // ↑
		}
		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.Skey[4] , KDB.KDB02CtrlBtn.Skey[5] , KDB.KDB02CtrlBtn.Skey[6] , KDB.KDB02CtrlBtn.Skey[7] ) , string.Empty, NonSty )) {
			Skey = 2;CPositionSet.KeyImgDisp(  2 ); // ↓
		}
		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.Hkey[4] , KDB.KDB02CtrlBtn.Hkey[5] , KDB.KDB02CtrlBtn.Hkey[6] , KDB.KDB02CtrlBtn.Hkey[7] ) , string.Empty, NonSty )) {
			Skey = 3;CPositionSet.KeyImgDisp(  3 ); // ←
		}
		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.Mkey[4] , KDB.KDB02CtrlBtn.Mkey[5] , KDB.KDB02CtrlBtn.Mkey[6] , KDB.KDB02CtrlBtn.Mkey[7] ) , string.Empty, NonSty )) {
			Skey = 4;CPositionSet.KeyImgDisp(  4 ); // →
		}
		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.Akey[4] , KDB.KDB02CtrlBtn.Akey[5] , KDB.KDB02CtrlBtn.Akey[6] , KDB.KDB02CtrlBtn.Akey[7] ) , string.Empty, NonSty )) {
			Skey = 5;CPositionSet.KeyImgDisp(  5 ); // Ａ
		}
		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.Bkey[4] , KDB.KDB02CtrlBtn.Bkey[5] , KDB.KDB02CtrlBtn.Bkey[6] , KDB.KDB02CtrlBtn.Bkey[7] ) , string.Empty, NonSty )) {
			Skey = 6;CPositionSet.KeyImgDisp(  6 ); // Ｂ
		}
		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.Rkey[4] , KDB.KDB02CtrlBtn.Rkey[5] , KDB.KDB02CtrlBtn.Rkey[6] , KDB.KDB02CtrlBtn.Rkey[7] ) , string.Empty, NonSty )) {
			Skey = 7;CPositionSet.KeyImgDisp(  7 ); // Ｒ
		}

		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.Pkey[4] , KDB.KDB02CtrlBtn.Pkey[5] , KDB.KDB02CtrlBtn.Pkey[6] , KDB.KDB02CtrlBtn.Pkey[7] ) , string.Empty, NonSty )) {
			Skey = 8;CPositionSet.KeyImgDisp(  8 ); // pause
		}
		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.Manu[4] , KDB.KDB02CtrlBtn.Manu[5] , KDB.KDB02CtrlBtn.Manu[6] , KDB.KDB02CtrlBtn.Manu[7] ) , string.Empty, NonSty )) {
			Skey = 9;CPositionSet.KeyImgDisp(  9 ); // Ｍ
		}
		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.HHei[4] , KDB.KDB02CtrlBtn.HHei[5] , KDB.KDB02CtrlBtn.HHei[6] , KDB.KDB02CtrlBtn.HHei[7] ) , string.Empty, NonSty )) {
			Skey = -3;CPositionSet.KeyImgDisp( -3 ); // ＨｅＬＰ_＿
		}
		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.MHei[4] , KDB.KDB02CtrlBtn.MHei[5] , KDB.KDB02CtrlBtn.MHei[6] , KDB.KDB02CtrlBtn.MHei[7] ) , string.Empty, NonSty )) {
			Skey = -4;CPositionSet.KeyImgDisp( -4 ); // ＭｅＮＵ_＿
		}

		// プレイキー
		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.HHe2[4] , KDB.KDB02CtrlBtn.HHe2[5] , KDB.KDB02CtrlBtn.HHe2[6] , KDB.KDB02CtrlBtn.HHe2[7] ) , string.Empty, NonSty )) {
			// This second help and menu pair gives the same codes -3 and -4 and differs only in
			// the image index shown.
			Skey = -3;CPositionSet.KeyImgDisp( -5 ); // ＨｅＬＰ＿
		}
		if( GUI.Button ( new Rect ( KDB.KDB02CtrlBtn.MHe2[4] , KDB.KDB02CtrlBtn.MHe2[5] , KDB.KDB02CtrlBtn.MHe2[6] , KDB.KDB02CtrlBtn.MHe2[7] ) , string.Empty, NonSty )) {
			Skey = -4;CPositionSet.KeyImgDisp( -6 ); // ＭｅＮＵ＿
		}

		// A buffered keyboard or gamepad code overrides any play-key button pressed in the same
		// call.
		if(Inkey!=0) {
			Skey = Inkey;
			Inkey = 0;
		}

		// The page buttons are checked last, so a click on one overrides the codes above.
		if( GUI.Button( new Rect( Btp01[4] , Btp01[5] , Btp01[6] , Btp01[7] ), string.Empty, NonSty)) Skey = 11;
		if( GUI.Button( new Rect( Btp02[4] , Btp02[5] , Btp02[6] , Btp02[7] ), string.Empty, NonSty)) Skey = 12;
		if( GUI.Button( new Rect( Btp03[4] , Btp03[5] , Btp03[6] , Btp03[7] ), string.Empty, NonSty)) Skey = 13;
		if( GUI.Button( new Rect( Btp04[4] , Btp04[5] , Btp04[6] , Btp04[7] ), string.Empty, NonSty)) Skey = 14;

		//マウスホイール上下の対応 2012/09/17(土) add-s
		if (InpWhlUpDw >= 0.2f){
			// Wheel scrolling sets Wkey, which silences the sound effect that key scrolling plays.
			Skey = 1;
			InpWhl = 0f;
			InpWhlUpDw = 0f;
			Wkey = 1;
		}
		if (InpWhlUpDw <= -0.2f){
			Skey = 2;
			InpWhl = 0f;
			InpWhlUpDw = 0f;
			Wkey = 1;
		}

		//キー入力での文章移動追加 2012/09/20(木) add-s
		if (Skey==-3) EnterSW = 51;
		// Codes -3 and -4 start the slides to the previous and next page; the pointer tests below
		// can also set these states.
		if (Skey==-4) EnterSW = 52;
		Vector2 DccPos;
		float wkG,wkB,ScB,ScH,Sc0;
		DccPos  = GameObject.Find("HGui02Document").GetComponent<GUIText>().pixelOffset;
		// Scroll limits for the document's y offset. At height 640, wkG is 560 and wkB is
		// DocRect.height + 180, so a 500-pixel document can move between 560 and 680.
		wkG = 560 * (Screen.height/640f);
		wkB = DocRect.height + 180 * (Screen.height/640f);
		// Horizontal swipe threshold, 100 pixels at height 640; ScB is its negative for the other
		// direction.
		Sc0 = 100 * (Screen.height/640f);
		ScB = (100 * (Screen.height/640f))*-1;
		ScH = Sc0;

		//ドキュメントのスライド用
		if( mouseSW == false && Input.touchCount > 0){
			//iPhone用
			Vector2 V2 = Input.GetTouch(0).position;
			// Touches count only inside HelSLD; a touch outside it takes the else branch.
			if (HelSLD[4] <= V2.x && (HelSLD[4] + HelSLD[6]) >= V2.x && HelSLD[5] <= V2.y && (HelSLD[5] + HelSLD[7]) >= V2.y) {
				//スライダーの中に入ってるか
				if (Input.touchCount > 0) {
					//ここからタップに変更
					if (Input.GetTouch(0).phase == TouchPhase.Began) {
						//現在の座標
						xSyuten = V2.x;
						// Start and end both begin at the touch point, so a tap with no movement
						// gives a zero swipe.
						xSiten = V2.x;
						ySyuten = V2.y;
						ySiten = V2.y;
					}
				}
				if (Input.touchCount > 0) {
					if (Input.GetTouch(0).phase == TouchPhase.Moved) {
						xSyuten = V2.x;
						ySyuten = V2.y;
						// Vertical drag moves the document from its committed position, clamped to
						// [wkG, wkB].
						DccPos.y  = DocPos.y + ySyuten - ySiten;
						// Horizontal drag moves the text by a third of the distance, once it
						// passes the threshold either way.
						if((xSyuten - xSiten) > ScH) DccPos.x  = DocPos.x + (xSyuten - xSiten)/3;
						if((xSyuten - xSiten) < ScB) DccPos.x  = DocPos.x + (xSyuten - xSiten)/3;
						if (DccPos.y < wkG) DccPos.y = wkG;
						if (DccPos.y > wkB) DccPos.y = wkB;
					}
				}
				if (Input.touchCount > 0) {
					if (Input.GetTouch(0).phase == TouchPhase.Ended) {
						// On release, the vertical position is committed and a swipe beyond the
						// threshold starts state 51 (rightward) or 52 (leftward).
						DocPos.y  = DccPos.y;
						if((xSyuten - xSiten) > ScH) {EnterSW = 51;EnterCnt = 0;}
						if((xSyuten - xSiten) < ScB) {EnterSW = 52;EnterCnt = 0;}
						DccPos.x  = DocPos.x;
					}
				}

			}else{
				// Leaving the area ends the gesture the same way as a release. It then resets
				// start and end to the current point, so the swipe cannot fire again.
				DocPos.y  = DccPos.y; 
				if((xSyuten - xSiten) > ScH) {EnterSW = 51;EnterCnt = 0;}
				if((xSyuten - xSiten) < ScB) {EnterSW = 52;EnterCnt = 0;}
				DccPos.x  = DocPos.x;
				xSyuten = V2.x;
				xSiten  = V2.x;
				ySyuten = V2.y;
				ySiten  = V2.y;
			}
		}
		//KeyGUI用
		if (mouseSW){
			//mousDwn
			if (Input.GetMouseButtonDown(0)) {
				// Mouse drags follow the same rules as touch, with button-down, held and button-up
				// playing the parts of Began, Moved and Ended.
				xSiten = Input.mousePosition.x;
				ySiten = Input.mousePosition.y;
			}
			if (Input.GetMouseButton(0)) {
				xSyuten = Input.mousePosition.x;
				ySyuten = Input.mousePosition.y;
				if((xSyuten - xSiten) > ScH) DccPos.x  = DocPos.x + (xSyuten - xSiten)/3;
				if((xSyuten - xSiten) < ScB) DccPos.x  = DocPos.x + (xSyuten - xSiten)/3;
				DccPos.y  = DocPos.y + ySyuten - ySiten;
				if (DccPos.y < wkG) DccPos.y = wkG;
				if (DccPos.y > wkB) DccPos.y = wkB;
			}
			if (Input.GetMouseButtonUp(0)) {
				DocPos.y  = DccPos.y;
				// EnterCnt is reset here too, although states 51 and 52 do not wait on it.
				if((xSyuten - xSiten) > ScH) {EnterSW = 51;EnterCnt = 0;}
				if((xSyuten - xSiten) < ScB) {EnterSW = 52;EnterCnt = 0;}
				DccPos.x  = DocPos.x;
			}
		}

		if( Skey == 1 ){
			// Key 1 lowers the y offset by 30 pixels scaled to height (60 at height 1280) and
			// clamps at wkG.
			if( Wkey == 0 ) GameObject.Find("SEPlayer").SendMessage("SE03Play");
			DccPos.y = DccPos.y - (30f * (Screen.height/640f) );
			DocPos.y = DccPos.y;
			if (DccPos.y < wkG) DccPos.y = wkG;
		}
		if( Skey == 2 ){
			if( Wkey == 0 ) GameObject.Find("SEPlayer").SendMessage("SE03Play");
			DccPos.y = DccPos.y + (30f * (Screen.height/640f) );
			DocPos.y = DccPos.y;
			if (DccPos.y > wkB) DccPos.y = wkB;
		}
		// The offset is written back every call, so drags and key scrolls show at once.
		GameObject.Find("HGui02Document").GetComponent<GUIText>().pixelOffset  = DccPos;

		float WkHS,ScH1,ScH2,ClId;
		// Scroll bar thumb length and travel. For example, at height 640 with DocRect.height 1100,
		// wkB is 1280 and WkHS is 500 × 400 / 800 = 250. ScH1 is then 165 and ScH2 is -85.
		WkHS = 500 * (400/((wkB + 80)-wkG));
		ScH1   = ( 290 - ( WkHS / 2 ) );
		ScH2   = ( -210 + ( WkHS / 2 ) );
		ClId  = ( ScH1 - ScH2) * -1;		//Scロールバーのスライド範囲
		// Maps the offset linearly onto the thumb: wkG gives ScH1 and wkB gives ScH2, because ClId
		// is ScH2 − ScH1 (-250 in the example above).
		float HsiPos = (DccPos.y - wkG)/(wkB - wkG) * ClId + ScH1;

		GameObject.Find("HelpScBar").transform.localScale = new Vector3( 9f , WkHS , 1 );
		GameObject.Find("HelpScBar").transform.position = new Vector3( 299f , HsiPos , -115f );	//機種依存対応
		// When wkB + 80 is below wkG, WkHS turns negative and ScH2 drops under -210, so a fixed
		// formula places the bar instead.
		if( ScH2 < -210 ) GameObject.Find("HelpScBar").transform.position = new Vector3( 300f , (WkHS/2) - 209 , -115f );	//機種依存対応

		// With no code this call, only scrolling and the scroll bar update.
		if(Skey==0) return;
		// ←
		if( Skey == 3 ) {
			// The cursor steps through four columns at x -225, -75, 75 and 225 and wraps at both
			// ends. Any other x is left unchanged.
			switch( (int)Cursor.transform.position.x ){
				case -225:	CRotat.x = 225f; break;
				case  -75:	CRotat.x = -225.0f; break;
				case   75:	CRotat.x = -75.0f; break;
				case  225:	CRotat.x = 75.0f; break;
				default:		break;
			}
			Cursor.transform.position = CRotat;
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
		}
		// →
		if( Skey == 4 ) {
			switch( (int)Cursor.transform.position.x ){
				case -225:	CRotat.x = -75f; break;
				case  -75:	CRotat.x = 75.0f; break;
				case   75:	CRotat.x = 225.0f; break;
				case  225:	CRotat.x = -225.0f; break;
				default:		break;
			}
			Cursor.transform.position = CRotat;
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
		}
		// 決定
		if( Skey == 5 ) {
			// Confirm turns the cursor's column into the matching page button code, handled by the
			// 11–14 block below.
			switch( (int)Cursor.transform.position.x ){
				case -225:	Skey = 11; break;
				case  -75:	Skey = 12; break;
				case   75:	Skey = 13; break;
				case  225:	Skey = 14; break;
				default:		break;
			}
		}

		// キャンセル
		if( Skey == 6 ) {
			// Cancel moves the cursor to the return column and starts the close fade.
			Cursor.transform.position = ( new Vector3(  225f,  -266f , -110f ) );	//機種依存対応
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			EnterSW   = 14;
			return;
		}
		// ＨｅＬＰ
		if( Skey == 7 ) {
			GameObject.Find("SEPlayer").SendMessage("SE04Play");
			// State 7 lets Update load the title scene once EnterCnt reaches KeyResponse.
			EnterSW   = 7;
			return;
		}
		// ＭＥＮＵ
		if( Skey == 9 ) {
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW   = 14;
			return;
		}
		// プレイキー
		if( Skey == 8 ) {
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			// After the control layout changes, the help buttons and touch area must be recomputed
			// from the new key positions.
			CPositionSet.CtrlPositionChange();
			HelpButtonPosSet();
		}
		// Codes 11–14 put the cursor on the chosen column and become the new state directly, so
		// Update handles them after the count.
		if( Skey >= 11 && Skey <= 14 ) {	//決定
			switch( Skey ){
				case 11:	Cursor.transform.position = ( new Vector3( -225f,  -266f , -110f ) ); break;
				case 12:	Cursor.transform.position = ( new Vector3(  -75f,  -266f , -110f ) ); break;
				case 13:	Cursor.transform.position = ( new Vector3(   75f,  -266f , -110f ) ); break;
				case 14:	Cursor.transform.position = ( new Vector3(  225f,  -266f , -110f ) ); break;
				default:		break;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW   = Skey;
		}

	}

	//
	//ヘルプ画面スクロール用ボックス表示用
	//
	private void SideBarDisp (){
		// Recomputes the scroll bar with the same formulas as OnGUI after a page load. The
		// document is first put back at its base position, so the thumb starts at ScH1.
		GameObject stDw;
		stDw = GameObject.Find( "HGui02Document");
		CPositionSet.GUItextPositionSetTantai( stDw , HGtp02 );
		Vector2 DccPos;
		DccPos  = GameObject.Find("HGui02Document").GetComponent<GUIText>().pixelOffset;
		float wkG,wkB,WkHS,ScH1,ScH2,ClId;
		wkG = 560 * (Screen.height/640f);
		wkB = DocRect.height + 180 * (Screen.height/640f);
		GameObject.Find("HGui02Document").GetComponent<GUIText>().pixelOffset  = DccPos;
		WkHS = 500 * (400/((wkB + 80)-wkG));
		ScH1 = ( 290 - ( WkHS / 2 ) );
		ScH2 = ( -210 + ( WkHS / 2 ) );

		ClId  = ( ScH1 - ScH2) * -1;
		float HsiPos = ( DccPos.y - wkG ) /( wkB - wkG ) * ClId + ScH1;

		GameObject.Find("HelpScBar").transform.localScale = new Vector3( 9f , WkHS , 1 );
		GameObject.Find("HelpScBar").transform.position = new Vector3( 299f , HsiPos , -115f );	//機種依存対応
		if( ScH2 < -210 ) GameObject.Find("HelpScBar").transform.position = new Vector3( 300f , ( WkHS / 2 ) - 209 , -115f );	//機種依存対応
	}

	//ページを再設定
	void HelpDBPageSet(){
		// Page label: the first zero ID before HelpDBLen ends the page list, so its index is the
		// page count. For example, with a zero at index 3 the label reads current+1 over 3.
		stPage = string.Empty;
		for ( int iX  = 0 ; iX  < HelpDBLen  ; iX++ ) {
			if( UDB.UDB50Help.HelpID[ iX ] == 0 ) {
				stPage = "Ｐａｇｅ："+(HelpDispIX+1)+"／" + ( iX   );
				GameObject.Find("HGui03Page").GetComponent<GUIText>().text = CMoji.HenMoji( stPage );
				break;
			}
		}
		if( stPage ==  String.Empty ) {
			// When no zero is found, the label uses HelpDispIX and the array length, HelpDBLen +
			// 1.
			stPage = "Ｐａｇｅ：" + HelpDispIX + "／" + ( HelpDBLen + 1 );
			GameObject.Find("HGui03Page").GetComponent<GUIText>().text = CMoji.HenMoji( stPage );
		}
	}

	void HelpDBPageBefore(){
		// The previous page is one back. Before the first page it wraps to the entry just before
		// the first zero ID, which is the last page.
		HelpDispIXb = HelpDispIX - 1;
		if( HelpDispIXb < 0 ){
			for ( int iX  = 0 ; iX  < HelpDBLen  ; iX++ ) {
				if( UDB.UDB50Help.HelpID[ iX ] == 0 ) {
					iX--;
					HelpDispIXb = iX  ;
					break;
				}
			}
		}
	}
	void HelpDBPageNext(){
		// The next page is one ahead. It wraps to 0 past the last index, or when that entry's ID
		// is 0 (the end marker).
		HelpDispIXn = HelpDispIX + 1;
		if( HelpDBLen < HelpDispIXn ) HelpDispIXn = 0;
		// The bounds check on the previous line must come first, so this lookup stays inside
		// HelpID.
		if( UDB.UDB50Help.HelpID[ HelpDispIXn ] == 0 ) HelpDispIXn = 0;
	}
	

	void ObjVisible(){
		// Hides the help screen by turning off both cameras, shrinking the background, moving the
		// frames and cursor to y 2000 and moving the texts to offset (-99, -99).
		GameObject.Find( "HelpCamera"       ).GetComponent<Camera>().enabled = false;
		GameObject.Find( "HelpCameraDoc"  ).GetComponent<Camera>().enabled = false;
		GameObject.Find( "HGui02Document" ).GetComponent<GUIText>().text = string.Empty;
		GameObject.Find( "HelpWakuBack").transform.localScale = new Vector3(    0 ,    0 , 1 );
		GameObject.Find( "HelpWakuBack").transform.position = new Vector3(    0 ,  2000 , -99 );	//機種依存対応
		GameObject.Find( "HelpCursor150").transform.position = new Vector3(    0 ,  2000 , -110 );	//機種依存対応
		GameObject.Find( "HelpTitleWaku").transform.position = new Vector3(    0 ,  2000 , -101 );	//機種依存対応
		GameObject.Find( "HelpWaku").transform.position = new Vector3(    0,  2000 , -100 );	//機種依存対応
		GameObject.Find( "HelpScBar").transform.position = new Vector3(    0 ,  2000 , -115 );	//機種依存対応
		GameObject.Find( "HGui00Title").GetComponent<GUIText>().pixelOffset = new Vector2( -99, -99 );
		GameObject.Find( "HGui01Theme").GetComponent<GUIText>().pixelOffset = new Vector2( -99, -99 );
		GameObject.Find( "HGui02Document").GetComponent<GUIText>().pixelOffset = new Vector2( -99, -99 );
		GameObject.Find( "HGui03Page").GetComponent<GUIText>().pixelOffset = new Vector2( -99, -99 );
		GameObject.Find( "HGui04Before").GetComponent<GUIText>().pixelOffset = new Vector2( -99, -99 );
		GameObject.Find( "HGui05Next").GetComponent<GUIText>().pixelOffset = new Vector2( -99, -99 );
		GameObject.Find( "HGui06Index").GetComponent<GUIText>().pixelOffset = new Vector2( -99, -99 );
		GameObject.Find( "HGui07Return").GetComponent<GUIText>().pixelOffset = new Vector2( -99, -99 );
	}

	//
	// 2009/12/19(土) add-s
	// clr値を引数とする。
	void ObjFadeOut( float clr ) {
		// The byte cast expects 0–255; callers pass 255 or the fade value, which peaks at 248.
		byte byClr= (byte)clr;
		// All four channels take the same value, so the elements darken as they become
		// transparent.
		Color32 trsClr  = new Color32( byClr   , byClr   , byClr   , byClr   );
		GameObject.Find( "HelpCursor150" ).GetComponent<Renderer>().material.color = trsClr;
		GameObject.Find( "HGui00Title").GetComponent<GUIText>().material.color = trsClr;
		GameObject.Find( "HGui01Theme").GetComponent<GUIText>().material.color = trsClr;
		GameObject.Find( "HGui02Document").GetComponent<GUIText>().material.color = trsClr;
		GameObject.Find( "HGui03Page").GetComponent<GUIText>().material.color = trsClr;
		GameObject.Find( "HGui04Before").GetComponent<GUIText>().material.color = trsClr;
		GameObject.Find( "HGui05Next").GetComponent<GUIText>().material.color = trsClr;
		GameObject.Find( "HGui06Index").GetComponent<GUIText>().material.color = trsClr;
		GameObject.Find( "HGui07Return").GetComponent<GUIText>().material.color = trsClr;
	}
//
	// 2009/12/19(土) add-e
	//
	
	//Help画面でのボタン表示位置を設定
	private void HelpButtonPosSet(){
		// Every button is placed with mode 0; the Rect elements 4–7 read by OnGUI come from these
		// calls.
		CPositionSet.GUIButtonPositionSetting( Btp01  , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp02  , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp03  , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp04  , 0 );

		// The touch area depends on the control layout. Layouts 1 and 4 span from the right edge
		// of the Manu button to the left of Akey; 2 and 5 span from Bkey to Rkey; 3 and 6 span
		// from Manu to Rkey. Other values leave the earlier contents.
		if( KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4 ) {
			HelSLD[0] =  KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			HelSLD[1] =  0;
			HelSLD[2] =  KDB.KDB02CtrlBtn.Akey[4] - HelSLD[0];
			HelSLD[3] =  Btp01[5];
		}
		if( KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5 ) {
			HelSLD[0] =  KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
			HelSLD[1] =  0;
			HelSLD[2] =  KDB.KDB02CtrlBtn.Rkey[4] - HelSLD[0];
			HelSLD[3] =  Btp01[5];
		}
		if( KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6 ) {
			HelSLD[0] =  KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			HelSLD[1] =  0;
			HelSLD[2] =  KDB.KDB02CtrlBtn.Rkey[4] - HelSLD[0];
			HelSLD[3] =  Btp01[5];
		}

		// Copied into elements 4–7 because the touch test in OnGUI reads those, like the button
		// arrays.
		HelSLD[4] =  HelSLD[0];
		HelSLD[5] =  HelSLD[1];
		HelSLD[6] =  HelSLD[2];
		HelSLD[7] =  HelSLD[3];
	}

}
