/*
 * Runs the title screen as a frame-driven state machine. Start loads and checks the save data and
 * picks the first state in CtrlSW. OnGUI turns that state, button taps and the key code held in
 * Inkey into a command in EnterSW. On the next frame, Update runs the block matching EnterSW; that
 * block fades objects, advances CtrlSW and usually sets EnterSW back to 0. The menu idles, then
 * plays a scrolling prologue and returns to the menu, and this loop repeats until the player
 * starts, opens Config or Library, or leaves. Three coroutines fetch news, a version notice and a
 * crash report, and record their status for OnGUI's debug labels.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System.Text;
using System;
using System.IO;
using System.Security.Cryptography;

//-------------------------------------------------------------------------
// ClassName：CTitle
// Content : タイトル処理
//-------------------------------------------------------------------------

public class CTitle : MonoBehaviour {
//------------------------------|
// GUIStyle списка               |
	public GUIStyle		NonSty;		// ボタンスタイル
	/// <summary>
	/// NonSty is the style given to every invisible GUI.Button in OnGUI; each of those buttons is
	/// drawn with an empty label, so only its hit area matters.
	/// </summary>
	public GUIStyle		AndSty;		// Androidスタイル
//------------------------------|
	public int			ScreenWidth;
	/// <summary>
	/// Together with ScreenWidth, this is set from KDB.LDBData03 (0, 1 and 2 give 960x640, 1152x768
	/// and 1620x1080), in Start on desktop and in PCKaizouodo option 3, and then passed to
	/// Screen.SetResolution in windowed mode.
	/// </summary>
	public int			ScreenHeight;
//------------------------------|
// Внутренние переменные        |
	float ScrSzX = Screen.width;		// クッキリの為に専用グローバルを作成
	/// <summary>
	/// Like ScrSzX, this is read from Screen once, when the component is created, so a later
	/// SetResolution does not change it. The two values size the screen-wide invisible buttons, and
	/// half of this one is the scroll limit in states 17, 20 and 23.
	/// </summary>
	float ScrSzY = Screen.height;		// クッキリの為に専用グローバルを作成
//------------------------------|
// Внутренние переменные        |
	short 	CtrlSW	 		= 0;
	/// <summary>
	/// CtrlSW holds the current state. EnterSW is the command OnGUI hands to Update: a copy of
	/// CtrlSW, or a tap or key code (2, 31 to 34, 51, 88, 101 to 103) that overrides it for one
	/// pass. Most Update blocks clear EnterSW to 0 after acting.
	/// </summary>
	short	EnterSW	 		= 0;
	/// <summary>
	/// Key code from Update's key table or from CPositionSet.GamePadRtn: 1 to 4 are directions, 5
	/// is enter, 6 is cancel, and 7 to 10 and 88 are other keys. The code stays set until a state
	/// consumes it, so the gamepad is read only while Inkey is 0.
	/// </summary>
	short	Inkey	 		= 0;
//------------------------------|
// Внутренние переменные        |
	float	FdInTm	 		= 0;
	/// <summary>
	/// During fade-ins, FdInTm and FdInTm1 count down from about 255, and the brightness shown is
	/// 255 minus the counter. During fade-outs, FdOtTm is the brightness shown. In both cases a
	/// value below 0 ends the fade at the next check.
	/// </summary>
	float	FdInTm1 		= 0;
	float   FdOtTm	 		= 0;
	/// <summary>
	/// Frames left in the idle states 5 and 8. Update subtracts 1 once per frame.
	/// </summary>
	float	WaitTm	 		= 0;
	/// <summary>
	/// Pixels that each prologue text block rises per Update. TitleFontChange sets it from the
	/// screen height.
	/// </summary>
	float	MoveY;
//------------------------------|
// Внутренние переменные        |
	float	DataReadSTFL	= 0;
	/// <summary>
	/// DataReadSTFL and DataReadEDFL hold Time.frameCount before and after loading in Start. If
	/// they differ, the save is treated as broken.
	/// </summary>
	float	DataReadEDFL	= 0;
//------------------------------|
// Кей боард можно печатать     |
// 0: NoEvent 1: 実施            |
	short 	KeyBoardSW	 	= 0;			//[Kb03]
//------------------------------|
	bool	TuusinSW		= false;		// [Nw40]
	/// <summary>
	/// Text received by OfficialNewsJusin, with its fields joined by newlines. Empty means there is
	/// nothing to show. TuusinSW keeps the download from starting more than once.
	/// </summary>
	string	NewsTxt			= string.Empty;	// [Nw41]
	/// <summary>
	/// Step of the news panel animation in OfficialNewsProc: 0 loads the text, 1 slides the panel
	/// down, 2 fades it in, 3 waits with a blinking arrow, 4 fades it out, 5 slides it up, and 6
	/// schedules the next showing.
	/// </summary>
	short	NewsSW			= 0;			// [Nw42]
	/// <summary>
	/// Time of the latest OfficialNewsProc call. It is compared with dt2 to decide whether the
	/// saved news is due again.
	/// </summary>
	DateTime dt1			= DateTime.Now;	// [Nw43]
	/// <summary>
	/// Earliest time the same news may be shown again. It is parsed from CDB.CDB52ETC.Word[3] and
	/// saved back to it.
	/// </summary>
	DateTime dt2;							// [Nw44]
	/// <summary>
	/// Index 0 is the news download, 1 the version check and 2 the crash report. Each coroutine
	/// writes its received text or error here, and its status in WWWStat, for the debug labels in
	/// OnGUI.
	/// </summary>
	string[]WWWText 		= new string[]{string.Empty,string.Empty,string.Empty};
	string[]WWWStat 		= new string[]{string.Empty,string.Empty,string.Empty};
	/// <summary>
	/// Frame counts at the start (WWWCnt1) and end (WWWCnt2) of each request, indexed the same way
	/// as WWWText.
	/// </summary>
	int[] WWWCnt1 			= new int[3];
	int[] WWWCnt2 			= new int[3];
//---------------------------------|
// Кнопка позиции							 |
	Vector2[] SyPs			= new Vector2[10];
	/// <summary>
	/// Positions passed to CPositionSet.GUItextPositionSetTantai. Gwlc1Ps and Gwlc2Ps place the
	/// welcome texts in state 1, Gwlc3Ps and Gwlc4Ps place them on the menu, and the G positions
	/// that follow place the menu labels, the version notices and the closing line.
	/// </summary>
	Vector2 Gwlc1Ps			= new Vector2(480,320);
	Vector2 Gwlc2Ps			= new Vector2(480, 80);
	Vector2 Gwlc3Ps			= new Vector2(480,280);
	Vector2 Gwlc4Ps			= new Vector2(480, 50);
	Vector2 GCnfPs			= new Vector2(270,170);
	Vector2 GLibPs			= new Vector2(480,170);
	Vector2 GUpdPs			= new Vector2(690,170);
	Vector2 GVerPs			= new Vector2(  0,  0);
	Vector2	GVerPs2			= new Vector2(  0,  0);
	Vector2 GVerPs1			= new Vector2(690,120);
	Vector2	GOkimar			= new Vector2(480,320);
	/// <summary>
	/// Op01Del to Op06Del start as layout positions. Start turns them into pixel offsets by placing
	/// GUIVisibleTest at each one. Only their y values are used later: as scroll limits in states
	/// 11, 14 and 26, and as the starting offset of the second prologue group.
	/// </summary>
	Vector2 Op01Del			= new Vector2(480,-20);
	Vector2 Op02Del			= new Vector2(480,340);
	Vector2 Op03Del			= new Vector2(480,240);
	Vector2 Op06Del			= new Vector2(480,600);
	/// <summary>
	/// Label positions of the three resolution choices, used by PCKaizouodo option 2.
	/// </summary>
	Vector2 gPCKai1			= new Vector2(250,105);
	Vector2 gPCKai2			= new Vector2(250, 75);
	Vector2 gPCKai3			= new Vector2(250, 45);
	Vector2 gNewsPs			= new Vector2(260,500);
	/// <summary>
	/// Position of SkipCube saved in Start, so that later moves keep its x and y and change only z.
	/// </summary>
	Vector3 SkipPos			= new Vector3(  0,  0,  0);
	/// <summary>
	/// In each button array, entries 0 to 3 go to CPositionSet.GUIButtonPositionSetting and OnGUI
	/// reads entries 4 to 7 as the Rect of the invisible button, so that call must run before the
	/// button is drawn. Start prepares BCnfPs, BLibPs, BUpdPs and BStart; PCKaizouodo option 1
	/// prepares the BKa arrays; OfficialNewsProc(-1) prepares NewsPs.
	/// </summary>
	float[]	BCnfPs			= new float[]{175,430,190,080		,0,0,0,0};
	float[]	BLibPs			= new float[]{385,430,190,080		,0,0,0,0};
	float[]	BUpdPs			= new float[]{595,430,190,080		,0,0,0,0};
	float[]	BStart			= new float[]{175,270,610,160		,0,0,0,0};
	float[]	BKa1Ps			= new float[]{175,520,120,030		,0,0,0,0};
	float[]	BKa2Ps			= new float[]{175,550,120,030		,0,0,0,0};
	float[]	BKa3Ps			= new float[]{175,580,120,030		,0,0,0,0};
	float[]	NewsPs			= new float[]{020,010,480,260		,0,0,0,0};
//---------------------------|
// ブラウザオープン用URL	|
  string urlWinFree   = UDB.WebAccess.VerChkWinFree;
  /// <summary>
  /// Version-check addresses. VerChkStart chooses one from the platform and UDB.FreeMode.
  /// </summary>
  string urlWinFull   = UDB.WebAccess.VerChkWinFull;
  string urlAndFree   = UDB.WebAccess.VerChkAndFree;
  string urlAndFull   = UDB.WebAccess.VerChkAndFull;
  string urliOSFree   = UDB.WebAccess.VerChkiOSFree;
  string urliOSFull   = UDB.WebAccess.VerChkiOSFull;
//-------------------------------|
// Начало									 |
	void Start(){
		// vSync is off and the target frame rate is 60. Every fade and wait below counts frames,
		// so this sets their real length; for example, WaitTm 1400 is about 23 seconds at 60
		// frames per second.
		QualitySettings.vSyncCount = 0;           //  Без вертикальной синхронизации
		Application.targetFrameRate = 60;         //  60 fps установить FPS:コメント⇔解除
//---------------------------------------------|
// キー入力受付をＯＫにする					 |
		KDB.HikSw = 0;
//---------------------------------------------|
// CDBロードリトライ用処理						 |
		CDB.crashChk = 1;
//---------------------------------------------|
// オフラインページ表示対策						 	 |
		GameObject.Find ("BackScreen").transform.localScale  = new Vector3(9000,9000,10);
//---------------------------------------------|
		UDB.wkArea.wkAreaStr[9] = string.Empty;
		// Matagi is cleared on entry. OnGUI sets it to 101 or 111, with scene name Title01, just
		// before loading Config or Library.
		UDB.Matagi.SceneName = string.Empty;
		UDB.Matagi.ID = 0;
//---------------------------------------------|
// データロード監視開始							 |
		DataReadSTFL = Time.frameCount;
		if (UDB.DebugSW) {
			print("データ読込開始:" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
		}
//------------------------------------------------------------------------|
// プラットフォーム判定
//------------------------------------------------------------------------|
    if (Application.platform == RuntimePlatform.WindowsEditor)  { KeyBoardSW = 1; }
    // On Windows and macOS, in both editor and player, KeyBoardSW becomes 1. StoryTextIns then
    // returns the keyboard prompts and the menu labels with key hints. On other platforms it stays
    // 0.
    if (Application.platform == RuntimePlatform.WindowsPlayer)  { KeyBoardSW = 1; }
    if (Application.platform == RuntimePlatform.OSXEditor)      { KeyBoardSW = 1; }
    if (Application.platform == RuntimePlatform.OSXPlayer)      { KeyBoardSW = 1; }
//-----------------------------------------|
// 初期化処理							       |
		if ((KDB.ResetSW == 0) || (KDB.ResetSW == 2)){
			// ResetSW 0 or 2 is the full start. UDBCreate.UDBCreateSect runs and KDB, LDB and CDB
			// are read. The previous start stamp moves into SW[0] and SW[1] and a new one is
			// written. The save is written back before the state machine begins at CtrlSW 1.
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
			CDB.CDB50ETC.SW[3] = 0;
			CDB.CDB51ETC.SW[0] = CDB.CDB51ETC.SW[2];									// 前回
			CDB.CDB51ETC.SW[1] = CDB.CDB51ETC.SW[3];									// 前回
			// The date stamp is year*10000 + month*100 + day. The time below is (hour+1)*10000 +
			// minute*100 + second, so 14:05:09 gives 150509 and midnight gives 10000 rather than
			// 0.
			CDB.CDB51ETC.SW[2] = DateTime.Now.Year * 10000
			                   + DateTime.Now.Month * 100
			                   + DateTime.Now.Day;										//  年月日
			CDB.CDB51ETC.SW[3] = (DateTime.Now.Hour + 1) * 10000
			                   + (DateTime.Now.Minute) * 100
			                   + (DateTime.Now.Second) ;								//  時分秒
			CDBOutput.CDBOutputSect();
			CtrlSW = 1;
		}
//-----------------------------------------|
// リセット復元処理						       |
		if (KDB.ResetSW == 1){
			// ResetSW 1 reloads without running UDBCreateSect, clears the flag, and jumps to
			// CtrlSW 3 with FdOtTm -3. The first Update therefore goes straight to building the
			// menu and skips the welcome texts; all three stores are then saved.
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
			CDB.CDB50ETC.SW[3] = 0;
			KDB.ResetSW = 0;
			CtrlSW = 3;
			FdOtTm = 0 - 3;
			CDBOutput.CDBOutputSect();
			KDBOutput.KDBOutputSect();
			KDBOutput.LDBOutputSect();
		}
//------------------------------------------|
// バージョンチェック起動  							  |
		StartCoroutine("VerChkStart");
//------------------------------------------|
// メモリクラッシュチェック起動   				    |
		StartCoroutine("MemChkStart");
//-------------------------------------------|
// 画面サイズ調整								       |
//-------------------------------------------|
// プラットフォーム毎の補正                   |
//-------------------------------------------|
		if ((Application.platform == RuntimePlatform.WindowsPlayer)		||
			(Application.platform == RuntimePlatform.WindowsEditor)		||
			(Application.platform == RuntimePlatform.OSXPlayer)			||
			(Application.platform == RuntimePlatform.LinuxPlayer)		) {
			// Desktop only: the resolution preset comes from LDBData03. Any other value leaves
			// ScreenWidth and ScreenHeight as they were.
			if (KDB.LDBData03 == 0) {
				ScreenWidth = 960;
				ScreenHeight = 640;
			}
			if (KDB.LDBData03 == 1) {
				ScreenWidth = 1152;
				ScreenHeight = 768;
			}
			if (KDB.LDBData03 == 2) {
				ScreenWidth = 1620;
				ScreenHeight = 1080;
			}
			// The window is set to the preset size in windowed mode, and quality level 3 is
			// applied with its expensive changes.
			Screen.SetResolution(ScreenWidth, ScreenHeight, false);
			QualitySettings.SetQualityLevel(3, true);
		}
//------------------------------------------|
// CDBのデータ破壊チェック					    |
		int tmpHitID = Array.IndexOf(CDB.CDB21Trophy.ID, (Int16)4);
		// CDB.CDB21Trophy.ID must contain both 4 and 5. Array.IndexOf returns -1 for a missing
		// one, and the check below then marks the save broken.
		int tmpHitMO = Array.IndexOf(CDB.CDB21Trophy.ID, (Int16)5);
		if (UDB.DebugSW) {
			print("データ読込終了:" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
		}
//------------------------------------------------------------------------|
// データロードルーチン要実行チェック			  							  |
		DataReadEDFL = Time.frameCount;
		// Loading must finish within the frame in which Start began. Any of these sets
		// KDB.CDBBreakSW: a changed frame count, a missing trophy ID, or CDB.crashChk no longer
		// being 1 after it was set to 1 before loading.
		if (DataReadSTFL != DataReadEDFL) {
			KDB.CDBBreakSW = 1;
		}
		if (tmpHitID <= -1) {
			KDB.CDBBreakSW = 1;
		}
		if (tmpHitMO <= -1) {
			KDB.CDBBreakSW = 1;
		}
		if (CDB.crashChk != 1) {
			KDB.CDBBreakSW = 1;
		}

		// Broken save: CtrlSW -998 matches no Update block, so the title flow stays idle. The quit
		// overlay is shown, and OnGUI turns any tap or key into KDB.QuitEntSW, after which Update
		// deletes CDB.dat and quits.
		if (KDB.CDBBreakSW >= 1) {
			Vector2 	wkPs	= new Vector2(480,430);
			CtrlSW = -998;
			GameObject.Find("QuitCamera").GetComponent<Camera>().enabled = true;
			GameObject.Find("QuitBack").transform.localScale = new Vector3(9000,9000,1);
			GameObject.Find("QuitBack").transform.position = new Vector3(0.0f,0.0f,-100.0f);
			GameObject.Find("QuitText").GetComponent<GUIText>().text = "　　＊＊＊　セーブデータが破損しています　＊＊＊　　" + '\n' + '\n' + "全てのデータは失われました。ゲームを一度終了します。";
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("QuitText"), wkPs);
		}
//-------------------------------------------|
// フォント切替                              |
//-------------------------------------------|
		TitleFontChange();
//-------------------------------------------|
// ＢＧＭボリューム初期化                     |
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;
		GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume = KDB.VolumeSE;
		// BGMKeizoku 0 means no track carries over from another scene. The player is stopped here,
		// and state 4 starts BGM01 on the first frame of the menu fade-in.
		if (KDB.BGMKeizoku == 0) {
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Stop();
		}

//-------------------------------------------|
// 静的オブジェ初期化                  	      |
//-------------------------------------------|
		GameObject.Find("GUIVerText").GetComponent<Renderer>().enabled = false;
//-------------------------------------------|
// 画面位置初期化                        	  |
//-------------------------------------------|
		CPositionSet.KeyImagePositionSetting();
		// These four menu button arrays must be prepared here, before OnGUI reads entries 4 to 7
		// of them as hit areas in states 4 to 6.
		CPositionSet.GUIButtonPositionSetting(BCnfPs,0.0f);
		CPositionSet.GUIButtonPositionSetting(BLibPs,0.0f);
		CPositionSet.GUIButtonPositionSetting(BUpdPs,0.0f);
		CPositionSet.GUIButtonPositionSetting(BStart,0.0f);
		// Option 1 lays out the resolution toggles and their buttons on every platform.
		// OfficialNewsProc(-1) starts the news download once, loads the next-show time and hides
		// the news text.
		PCKaizouodo(1, 0);
		OfficialNewsProc(-1);

//-------------------------------------------|
// クッキリ表現用透明領域初期化                |
//-------------------------------------------|
		SkipPos = GameObject.Find("SkipCube").transform.position;
		// SkipCube is pushed back to z 100 until the prologue. State 6 brings it forward on layer
		// 8, and state 9 switches it to layer 9.
		GameObject.Find("SkipCube").transform.position = new Vector3(SkipPos.x, SkipPos.y, 100);

//-------------------------------------------|
// スタッフロール初期化（表示域外へ移動）     |
//-------------------------------------------|
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIVisibleTest"), Op01Del);
		// Each Op position is converted by placing GUIVisibleTest there and reading back its
		// pixelOffset. The later comparisons with GetScreenRect values are therefore made in
		// pixels.
		Op01Del = GameObject.Find("GUIVisibleTest").GetComponent<GUIText>().pixelOffset;
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIVisibleTest"), Op02Del);
		Op02Del = GameObject.Find("GUIVisibleTest").GetComponent<GUIText>().pixelOffset;
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIVisibleTest"), Op03Del);
		Op03Del = GameObject.Find("GUIVisibleTest").GetComponent<GUIText>().pixelOffset;
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIVisibleTest"), Op06Del);
		Op06Del = GameObject.Find("GUIVisibleTest").GetComponent<GUIText>().pixelOffset;
//----------------------------------------|
// プライバシーポリシー						  |
		if ((KDB.LDBData15 <= 0) && (CtrlSW == 1)) {
			// This branch runs only on a fresh start (CtrlSW 1) while LDBData15 is 0 or less.
			// State 7001 replaces the title flow, the PrivacyPolicy prefab is loaded, and CPrivacy
			// displays it; Update then polls its buttons each frame.
			CtrlSW = 7001;
			if (UDB.DebugSW) {
				print ("Privacy-Policy-Object Instantiate!!");
			}
			GameObject ptmp02 =  Instantiate(
				Resources.Load("PrivacyPolicy", typeof(GameObject))) as GameObject;
			GameObject.Find ("ScriptPP").GetComponent<CPrivacy>().PPDisplay(15);
		}
	}

//------------------------------------------------------------------------------
// カメラレンダリング間隔毎の呼び出し
//------------------------------------------------------------------------------
	void Update(){
		// Checked every frame: a first UDB01Szk ID of 0 or less is passed to CKansu.memoryCrash
		// with code 22.
		if (UDB.UDB01Szk.ID[0] <= 0) {
			CKansu.memoryCrash(22);
		}

		// On platformSW 3, holding Home, Escape or Menu calls Application.Quit.
		if (KDB.platformSW == 3)		{								// Android
			if	((Input.GetKey (KeyCode.Home)) || (Input.GetKey (KeyCode.Escape)) || (Input.GetKey (KeyCode.Menu)))
				{	Application.Quit();		}
		}
		// Each recognised key stores its code and returns, so on a frame with a key press no state
		// block runs. OnGUI acts on the code, then the next Update. When several keys go down in
		// one frame, the earlier check wins.
		if (Input.GetKeyDown (KeyCode.UpArrow))	{		Inkey = 1;		return;	}			// Up Arrow
		if (Input.GetKeyDown (KeyCode.Keypad8))	{		Inkey = 1;		return;	}			// (T-Pad) Up
		if (Input.GetKeyDown (KeyCode.DownArrow))	{	Inkey = 2;		return;	}			// Down Arrow
		if (Input.GetKeyDown (KeyCode.Keypad2))	{		Inkey = 2;		return;	}			// (T-Pad) Down
		if (Input.GetKeyDown (KeyCode.LeftArrow))	{	Inkey = 3;		return;	}			// Left Arrow
		if (Input.GetKeyDown (KeyCode.Keypad4))	{		Inkey = 3;		return;	}			// (T-Pad) Left
		if (Input.GetKeyDown (KeyCode.RightArrow))	{	Inkey = 4;		return;	}			// Right Arrow
		if (Input.GetKeyDown (KeyCode.Keypad6))	{		Inkey = 4;		return;	}			// (T-Pad) Right
		if (Input.GetKeyDown (KeyCode.Z))	{			Inkey = 5;		return;	}			// Enter
		if (Input.GetKeyDown (KeyCode.Return))	{		Inkey = 5;		return;	}			// Enter
		if (Input.GetKeyDown (KeyCode.X))	{			Inkey = 6;		return;	}	// Canc  [Сброс]
		if (Input.GetKeyDown (KeyCode.Escape))	{		Inkey = 6;		return;	}	// Cans  Клавиша Escape   [Сброс]
		if (Input.GetKeyDown (KeyCode.F12))	{			Inkey = 7;		return;	}	// No.1
		if (Input.GetKeyDown (KeyCode.S))	{			Inkey = 8;		return;	}			// 停止
		if (Input.GetKeyDown (KeyCode.A))	{			Inkey = 9;		return;	}			// For Edit ( A key )
		if (Input.GetKeyDown (KeyCode.C))	{			Inkey = 10;		return;	}			// Fin Eventキャンセル

		if (Input.GetKeyDown (KeyCode.F11))	{			Inkey = 88;		return;	}			// for Editor ( Скриптинг ) [Сброс]
		// The gamepad is read only while no key code is pending, so a stored code is not
		// overwritten before a state uses it.
		if (Inkey == 0) {
			Inkey = CPositionSet.GamePadRtn (0);
		}

		// State 1 shows the welcome line and the tap or keyboard prompt, then moves to state 2. In
		// state 2, OnGUI stops copying CtrlSW and sets EnterSW 2 only on a tap or key.
		if (EnterSW == 1) {
			GameObject.Find("GUIWelcome1").GetComponent<GUIText>().text = StoryTextIns(21);
			if (KeyBoardSW == 0) {
				GameObject.Find("GUIWelcome2").GetComponent<GUIText>().text = StoryTextIns(22);
			}
			if (KeyBoardSW == 1) {
				GameObject.Find("GUIWelcome2").GetComponent<GUIText>().text = StoryTextIns(32);
			}
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIWelcome1"), Gwlc1Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIWelcome2"), Gwlc2Ps);
			EnterSW = 0;
			CtrlSW = 2;
		}
		// State 2 accepted: the welcome texts start fading from full brightness.
		if (EnterSW == 2) {
			CtrlSW = 3;
			EnterSW = 0;
			FdOtTm = 255;
		}
		// The welcome texts darken 3 levels per frame: 255, 252, down to 0, then -3, which takes
		// 86 frames. The same Update that passes below 0 builds the menu. A tap in state 3, or
		// entry with FdOtTm -3, goes straight to the build.
		if (EnterSW == 3) {
			if (FdOtTm >= 0) {
				fadeOutTextSect( GameObject.Find("GUIWelcome1"), (Byte)FdOtTm);
				fadeOutTextSect( GameObject.Find("GUIWelcome2"), (Byte)FdOtTm);
				FdOtTm = FdOtTm - 3;			}
			// Menu build: set the texts and positions, black out every menu object at level 0 so
			// it can fade in, and enter state 4 with FdInTm 254 and FdInTm1 255.
			if (FdOtTm < 0) {
				if (KeyBoardSW == 0) {
					GameObject.Find("GUIWelcome1").GetComponent<GUIText>().text = StoryTextIns(23);
				}
				if (KeyBoardSW == 1) {
					GameObject.Find("GUIWelcome1").GetComponent<GUIText>().text = StoryTextIns(33);
				}
				GameObject.Find("GUIWelcome2").GetComponent<GUIText>().text = StoryTextIns(24);
				GameObject.Find("GUIConfig").GetComponent<GUIText>().text = StoryTextIns(25);
				GameObject.Find("GUILibrary").GetComponent<GUIText>().text = StoryTextIns(26);
				GameObject.Find("GUIUpdate").GetComponent<GUIText>().text = StoryTextIns(27);
				GameObject.Find("GUIVerText").GetComponent<TextMesh>().text = StoryTextIns(51);
				GameObject.Find("GUIVerText").GetComponent<TextMesh>().anchor = TextAnchor.MiddleRight;
				GameObject.Find("GUIVerText").GetComponent<Renderer>().enabled = true;
				if (KDB.KDB01CtrlImg.AspRate == 0) {
					GameObject.Find("GUIVerText").transform.position  			= new Vector3(430,-300, 0);
				}
				if (KDB.KDB01CtrlImg.AspRate == 1) {
					GameObject.Find("GUIVerText").transform.position  			= new Vector3(470,-300, 0);
				}
				if (KDB.KDB01CtrlImg.AspRate == 2) {
					GameObject.Find("GUIVerText").transform.position  			= new Vector3(520,-300, 0);
				}
				if (KDB.KDB01CtrlImg.AspRate == 3) {
					GameObject.Find("GUIVerText").transform.position  			= new Vector3(380,-300, 0);
				}
				GameObject.Find("GUIVerText2").GetComponent<GUIText>().anchor = TextAnchor.MiddleRight;
				GameObject.Find("GUIVerText2").transform.position 			= new Vector3(0.99f,0.98f,0);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIWelcome1"), Gwlc3Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIConfig"), GCnfPs);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUILibrary"), GLibPs);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIUpdate"), GUpdPs);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIVerText1"), GVerPs1);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIVerText2"), GVerPs2);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIWelcome2"), Gwlc4Ps);
				TitleFontChange();

				fadeOutCubeSect( GameObject.Find("TitleCube"), 0);
				fadeOutCubeSect( GameObject.Find("TitleCube1"), 0);
				fadeOutCubeSect( GameObject.Find("WKConfig"), 0);
				fadeOutCubeSect( GameObject.Find("WKLibrary"), 0);
				fadeOutCubeSect( GameObject.Find("WKUpdate"), 0);
				fadeOutCubeSect( GameObject.Find("Cursor190"), 0);
				fadeOutCubeSect( GameObject.Find("GUIVerText"), 0);
				fadeOutTextSect( GameObject.Find("GUIWelcome1"), 0);
				fadeOutTextSect( GameObject.Find("GUIWelcome2"), 0);
				fadeOutTextSect( GameObject.Find("GUIConfig"), 0);
				fadeOutTextSect( GameObject.Find("GUILibrary"), 0);
				fadeOutTextSect( GameObject.Find("GUIUpdate"), 0);
				fadeOutTextSect( GameObject.Find("GUIVerText1"), 0);
				fadeOutTextSect( GameObject.Find("GUIVerText2"), 0);
				// On platformSW 1 only, the resolution toggles are placed for the stored choice
				// (option 2) and blacked out (option 98) so they fade in with the menu.
				if (KDB.platformSW == 1) {
					PCKaizouodo(2, 0);
					PCKaizouodo(98, 0);
				}

				GameObject.Find("TitleCube").transform.position   = new Vector3(  0.0f, 150.0f,  -5.0f);
				GameObject.Find("TitleCube1").transform.position  = new Vector3(  0.0f, 150.0f,  -7.0f);
				GameObject.Find("WKConfig").transform.position    = new Vector3(-210.0f,-150.0f, -10.0f);
				GameObject.Find("WKLibrary").transform.position   = new Vector3(  0.0f,-150.0f, -10.0f);
				GameObject.Find("WKUpdate").transform.position    = new Vector3(210.0f,-150.0f, -10.0f);
				GameObject.Find("Cursor190").transform.position   = new Vector3(  0.0f,  0.0f, 10.0f);

				GameObject.Find("SkipCube").transform.position = new Vector3(SkipPos.x, SkipPos.y, 100);

				CtrlSW = 4;
				FdInTm = 254;
				FdInTm1 = 255;
			}
			// Clearing EnterSW lets this block run once per command; OnGUI copies CtrlSW into it
			// again on its next pass.
			EnterSW = 0;
		}
		// State 4: the main items brighten 2.55 per frame from level 1, about 100 frames. Once
		// FdInTm is 100 or less, TitleCube1 starts its own fade at 0.5 per frame, 510 frames. When
		// that fade ends, state 5 begins with a 1400-frame wait.
		if (EnterSW == 4) {
			// FdInTm is exactly 254 only on the first pass, so the title BGM starts once, and only
			// when no track was carried over.
			if ((FdInTm == 254) && (KDB.BGMKeizoku == 0)) {
				GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM01;
				GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
				KDB.BGMKeizoku = 1;
			}
			if (FdInTm >= 0) {
				// bTmp is the brightness shown. Inside this branch FdInTm is at least 0, so the
				// Byte cast stays within 0 to 255.
				Single bTmp = 255 - FdInTm;
				fadeOutCubeSect( GameObject.Find("TitleCube"), (Byte)bTmp);
				fadeOutCubeSect( GameObject.Find("WKConfig"), (Byte)bTmp);
				fadeOutCubeSect( GameObject.Find("WKLibrary"), (Byte)bTmp);
				fadeOutCubeSect( GameObject.Find("WKUpdate"), (Byte)bTmp);
				fadeOutCubeSect( GameObject.Find("GUIVerText"), (Byte)bTmp);
				fadeOutTextSect( GameObject.Find("GUIWelcome1"), (Byte)bTmp);
				fadeOutTextSect( GameObject.Find("GUIWelcome2"), (Byte)bTmp);
				fadeOutTextSect( GameObject.Find("GUIConfig"), (Byte)bTmp);
				fadeOutTextSect( GameObject.Find("GUILibrary"), (Byte)bTmp);
				fadeOutTextSect( GameObject.Find("GUIUpdate"), (Byte)bTmp);
				fadeOutTextSect( GameObject.Find("GUIVerText1"), (Byte)bTmp);
				fadeOutTextSect( GameObject.Find("GUIVerText2"), (Byte)bTmp);
				fadeOutCubeSect( GameObject.Find("Cursor190"), (Byte)bTmp);
				if (KDB.platformSW == 1) {
					PCKaizouodo(99, (int)bTmp);
				}
				FdInTm = FdInTm - 2.55f;
			}
			if ((FdInTm <= 100) && (FdInTm1 >= 0)) {
				Single bTmp = 255 - FdInTm1;
				fadeOutCubeSect( GameObject.Find("TitleCube1"), (Byte)bTmp);
				FdInTm1 = FdInTm1 - 0.5f;
			}
			if (FdInTm1 < 0) {
				CtrlSW = 5;
				WaitTm = 1400;
			}
			EnterSW = 0;
		}
		// State 5 is the idle countdown. OnGUI still handles the menu buttons and the news panel
		// during it.
		if ((EnterSW == 5) && (WaitTm > 0)) {
			WaitTm = WaitTm - 1;
			EnterSW = 0;
		}
		// When the idle time is over, the menu fades out and the prologue follows.
		if ((EnterSW == 5) && (WaitTm <= 0)) {
			CtrlSW = 6;
			FdOtTm = 255;
			EnterSW = 0;
		}
		// State 6 darkens the menu, news panel and arrow 3 per frame. It then parks them (pixel
		// offset -99 or z 10), shows the closing line, resets the news panel through
		// OfficialNewsProc(9), hides the resolution labels, and brings SkipCube forward.
		if (EnterSW == 6) {
			if (FdOtTm >= 0) {
				fadeOutCubeSect( GameObject.Find("Cursor190"), (Byte)FdOtTm);
				fadeOutCubeSect( GameObject.Find("TitleCube"), (Byte)FdOtTm);
				fadeOutCubeSect( GameObject.Find("TitleCube1"), (Byte)FdOtTm);
				fadeOutCubeSect( GameObject.Find("WKConfig"), (Byte)FdOtTm);
				fadeOutCubeSect( GameObject.Find("WKLibrary"), (Byte)FdOtTm);
				fadeOutCubeSect( GameObject.Find("WKUpdate"), (Byte)FdOtTm);
				fadeOutCubeSect( GameObject.Find("GUIVerText"), (Byte)FdOtTm);
				fadeOutTextSect( GameObject.Find("GUIWelcome1"), (Byte)FdOtTm);
				fadeOutTextSect( GameObject.Find("GUIWelcome2"), (Byte)FdOtTm);
				fadeOutTextSect( GameObject.Find("GUIConfig"), (Byte)FdOtTm);
				fadeOutTextSect( GameObject.Find("GUILibrary"), (Byte)FdOtTm);
				fadeOutTextSect( GameObject.Find("GUIUpdate"), (Byte)FdOtTm);
				fadeOutTextSect( GameObject.Find("GUIVerText1"), (Byte)FdOtTm);
				fadeOutTextSect( GameObject.Find("GUIVerText2"), (Byte)FdOtTm);
				fadeOutCubeSect( GameObject.Find("WKNews"), (Byte)FdOtTm);
				fadeOutCubeSect( GameObject.Find("Arrow"), (Byte)FdOtTm);
				fadeOutTextSect( GameObject.Find("GUINews"), (Byte)FdOtTm);
				if (KDB.platformSW == 1) {
					PCKaizouodo(99, (int)FdOtTm);
				}
				FdOtTm = FdOtTm - 3;			}
			if (FdOtTm < 0) {
				GameObject.Find("Cursor190").transform.position	 = new Vector3(  0.0f,  0.0f, 10.0f);
				GameObject.Find("TitleCube").transform.position	 = new Vector3(  0.0f,  0.0f, 10.0f);
				GameObject.Find("TitleCube1").transform.position = new Vector3(  0.0f,  0.0f, 10.0f);
				GameObject.Find("WKConfig").transform.position	 = new Vector3(  0.0f,  0.0f, 10.0f);
				GameObject.Find("WKLibrary").transform.position	 = new Vector3(  0.0f,  0.0f, 10.0f);
				GameObject.Find("WKUpdate").transform.position	 = new Vector3(  0.0f,  0.0f, 10.0f);
				GameObject.Find("GUIWelcome1").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				GameObject.Find("GUIWelcome2").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				GameObject.Find("GUIConfig").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				GameObject.Find("GUILibrary").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				GameObject.Find("GUIUpdate").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				GameObject.Find("GUIVerText").GetComponent<Renderer>().enabled = false;
				GameObject.Find("GUIVerText1").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				GameObject.Find("GUIVerText2").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				GameObject.Find("GUINews").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);

				GameObject.Find("GUIOkimari").GetComponent<GUIText>().text  = StoryTextIns(28);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIOkimari"), GOkimar);
				fadeOutTextSect( GameObject.Find("GUIOkimari"), 0);
				OfficialNewsProc(9);
				if (KDB.platformSW == 1) {
					PCKaizouodo(97, 0);
				}
				GameObject.Find("SkipCube").layer = 8;
				GameObject.Find("SkipCube").transform.position = new Vector3(SkipPos.x, SkipPos.y, -450);

				CtrlSW = 7;
				FdInTm = 255;
			}
			EnterSW = 0;
		}
		// State 7: the closing line fades in at 1.5 per frame (170 frames), then state 8 waits 300
		// frames.
		if (EnterSW == 7) {
			if (FdInTm >= 0) {
				Single bTmp = 255 - FdInTm;
				fadeOutTextSect( GameObject.Find("GUIOkimari"), (Byte)bTmp);
				FdInTm = FdInTm - 1.5f;
			}
			if (FdInTm < 0) {
				CtrlSW = 8;
				WaitTm = 300;
			}
			EnterSW = 0;
		}
		if ((EnterSW == 8) && (WaitTm > 0)) {
			WaitTm = WaitTm - 1;
			EnterSW = 0;
		}
		if ((EnterSW == 8) && (WaitTm <= 0)) {
			CtrlSW = 9;
			FdOtTm = 255;
			EnterSW = 0;
		}
		// State 9 fades the closing line out. It then enables the sub camera, blacks out all story
		// cubes, places the black bars and the first two cubes, and lays out the first prologue
		// group before state 10.
		if (EnterSW == 9) {
			if (FdOtTm >= 0) {
				fadeOutTextSect( GameObject.Find("GUIOkimari"), (Byte)FdOtTm);
				FdOtTm = FdOtTm - 1.5f;
			}
			if (FdOtTm < 0) {
				GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
				GameObject.Find("GUIOkimari").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				fadeOutCubeSect( GameObject.Find("Sty0Cube"), 0);
				fadeOutCubeSect( GameObject.Find("Sty1Cube"), 0);
				fadeOutCubeSect( GameObject.Find("Sty2Cube"), 0);
				fadeOutCubeSect( GameObject.Find("Sty3Cube"), 0);
				fadeOutCubeSect( GameObject.Find("Sty4Cube"), 0);
				fadeOutCubeSect( GameObject.Find("Sty5Cube"), 0);
				fadeOutCubeSect( GameObject.Find("Sty6Cube"), 0);
				GameObject.Find("SkipCube").layer = 9;
				GameObject.Find("WKBlackD").transform.position = new Vector3(0.0f, -270.0f, -20.0f);
				GameObject.Find("WKBlackU").transform.position = new Vector3(0.0f, 30.0f, -20.0f);
				GameObject.Find("Sty0Cube").transform.position = new Vector3(0.0f, 200.0f, -25.0f);
				GameObject.Find("Sty1Cube").transform.position = new Vector3(0.0f, 200.0f, -30.0f);
				StoryTextFormat(1);
				CtrlSW = 10;
				FdInTm = 255;			}
			EnterSW = 0;
		}
		// State 10: Sty1Cube brightens 0.25 per frame until FdInTm drops below 30 (900 frames),
		// then 0.03 per frame to full (1000 frames). Every prologue state calls StoryTextMove, so
		// the text keeps rising throughout.
		if (EnterSW == 10) {
			if (FdInTm >= 30 ) {
				Single bTmp = 255 - FdInTm;
				fadeOutCubeSect( GameObject.Find("Sty1Cube"), (Byte)bTmp);
				FdInTm = FdInTm - 0.25f;
			}
			if ((FdInTm >= 0) && (FdInTm < 30)) {
				Single bTmp = 255 - FdInTm;
				fadeOutCubeSect( GameObject.Find("Sty1Cube"), (Byte)bTmp);
				FdInTm = FdInTm - 0.03f;
			}
			if (FdInTm < 0) {
				CtrlSW = 11;
			}
			EnterSW = 0;
			StoryTextMove(1);
		}
		// State 11 waits until the yMin of the third block's screen rect reaches Op01Del.y, while
		// the text keeps rising by MoveY each frame.
		if (EnterSW == 11) {
			Rect TmpRt01 =  GameObject.Find("GUITextStory03").GetComponent<GUIText>().GetScreenRect();
			if (Op01Del.y <= TmpRt01.yMin) {
				CtrlSW = 12;
				FdOtTm = 255;
			}
			EnterSW = 0;
			StoryTextMove(1);
		}
		// States 12 to 27 repeat one pattern per background cube: fade the current cube out, park
		// it at y 4000, place the next one, fade it in at 1 per frame, and wait for a chosen block
		// to reach a limit. States 15, 24 and 27 fade out at 3 per frame; the others fade out at
		// 1.
		if (EnterSW == 12) {
			if (FdOtTm >= 0) {
				fadeOutCubeSect( GameObject.Find("Sty1Cube"), (Byte)FdOtTm);
				FdOtTm = FdOtTm - 1;			}
			if (FdOtTm < 0) {
				GameObject.Find("Sty1Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
				GameObject.Find("Sty2Cube").transform.position = new Vector3(0.0f, 200.0f, -30.0f);
				CtrlSW = 13;
				FdInTm = 255;			}
			EnterSW = 0;
			StoryTextMove(1);
		}
		if (EnterSW == 13) {
			if (FdInTm >= 0 ) {
				Single bTmp = 255 - FdInTm;
				fadeOutCubeSect( GameObject.Find("Sty2Cube"), (Byte)bTmp);
				FdInTm = FdInTm - 1;			}
			if (FdInTm < 0) {
				CtrlSW = 14;
			}
			EnterSW = 0;
			StoryTextMove(1);
		}
		if (EnterSW == 14) {
			Rect TmpRt01 =  GameObject.Find("GUITextStory05").GetComponent<GUIText>().GetScreenRect();
			if (Op02Del.y <= TmpRt01.yMin) {
				CtrlSW = 15;
				FdOtTm = 255;
			}
			EnterSW = 0;
			StoryTextMove(1);
		}
		// Switch to the second group: hide blocks 1 to 5, move the black bars and cubes, and lay
		// out blocks 6 to 13 from Op03Del.y. The following states move group 2.
		if (EnterSW == 15) {
			if (FdOtTm >= 0) {
				fadeOutCubeSect( GameObject.Find("Sty2Cube"), (Byte)FdOtTm);
				FdOtTm = FdOtTm - 3;
			}
			if (FdOtTm < 0) {
				GameObject.Find("GUITextStory01").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				GameObject.Find("GUITextStory02").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				GameObject.Find("GUITextStory03").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				GameObject.Find("GUITextStory04").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				GameObject.Find("GUITextStory05").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				GameObject.Find("WKBlackD").transform.position = new Vector3(0.0f, 0.0f, -20.0f);
				GameObject.Find("WKBlackU").transform.position = new Vector3(0.0f, 270.0f, -20.0f);
				GameObject.Find("Sty0Cube").transform.position = new Vector3(0.0f, -200.0f, -25.0f);
				GameObject.Find("Sty2Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
				GameObject.Find("Sty3Cube").transform.position = new Vector3(0.0f, -200.0f, -30.0f);
				StoryTextFormat(2);
				FdInTm = 255;
				CtrlSW = 16; 			}
			EnterSW = 0;
			StoryTextMove(1);
		}
		if (EnterSW == 16) {
			if (FdInTm >= 0 ) {
				Single bTmp = 255 - FdInTm;
				fadeOutCubeSect( GameObject.Find("Sty3Cube"), (Byte)bTmp);
				FdInTm = FdInTm - 1;			}
			if (FdInTm < 0) {
				CtrlSW = 17;
			}
			EnterSW = 0;
			StoryTextMove(2);
		}
		// States 17, 20 and 23 wait until blocks 7, 8 and 11 reach half of the screen height
		// captured at creation (ScrSzY/2).
		if (EnterSW == 17) {
			Rect TmpRt01 =  GameObject.Find("GUITextStory07").GetComponent<GUIText>().GetScreenRect();
			if (ScrSzY/2 <= TmpRt01.yMin) {
				CtrlSW = 18;
				FdOtTm = 255;
			}
			EnterSW = 0;
			StoryTextMove(2);
		}
		if (EnterSW == 18) {
			if (FdOtTm >= 0) {
				fadeOutCubeSect( GameObject.Find("Sty3Cube"), (Byte)FdOtTm);
				FdOtTm = FdOtTm - 1;
			}
			if (FdOtTm < 0) {
				GameObject.Find("Sty0Cube").transform.position = new Vector3(0.0f, -200.0f, -25.0f);
				GameObject.Find("Sty4Cube").transform.position = new Vector3(0.0f, -200.0f, -30.0f);
				GameObject.Find("Sty3Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
				FdInTm = 255;
				CtrlSW = 19;
			}
			EnterSW = 0;
			StoryTextMove(2);
		}
		if (EnterSW == 19) {
			if (FdInTm >= 0 ) {
				Single bTmp = 255 - FdInTm;
				fadeOutCubeSect( GameObject.Find("Sty4Cube"), (Byte)bTmp);
				FdInTm = FdInTm - 1;			}
			if (FdInTm < 0) {
				CtrlSW = 20;
			}
			EnterSW = 0;
			StoryTextMove(2);
		}
		if (EnterSW == 20) {
			Rect TmpRt01 =  GameObject.Find("GUITextStory08").GetComponent<GUIText>().GetScreenRect();
			if (ScrSzY/2 <= TmpRt01.yMin) {
				CtrlSW = 21;
				FdOtTm = 255;
			}
			EnterSW = 0;
			StoryTextMove(2);
		}
		if (EnterSW == 21) {
			if (FdOtTm >= 0) {
				fadeOutCubeSect( GameObject.Find("Sty4Cube"), (Byte)FdOtTm);
				FdOtTm = FdOtTm - 1;
			}
			if (FdOtTm < 0) {
				GameObject.Find("Sty0Cube").transform.position = new Vector3(0.0f, -200.0f, -25.0f);
				GameObject.Find("Sty5Cube").transform.position = new Vector3(0.0f, -200.0f, -30.0f);
				GameObject.Find("Sty4Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
				FdInTm = 255;
				CtrlSW = 22;
			}
			EnterSW = 0;
			StoryTextMove(2);
		}
		if (EnterSW == 22) {
			if (FdInTm >= 0 ) {
				Single bTmp = 255 - FdInTm;
				fadeOutCubeSect( GameObject.Find("Sty5Cube"), (Byte)bTmp);
				FdInTm = FdInTm - 1;			}
			if (FdInTm < 0) {
				CtrlSW = 23;
			}
			EnterSW = 0;
			StoryTextMove(2);
		}
		if (EnterSW == 23) {
			Rect TmpRt01 =  GameObject.Find("GUITextStory11").GetComponent<GUIText>().GetScreenRect();
			if (ScrSzY/2 <= TmpRt01.yMin) {
				CtrlSW = 24;
				FdOtTm = 255;
			}
			EnterSW = 0;
			StoryTextMove(2);
		}
		if (EnterSW == 24) {
			if (FdOtTm >= 0) {
				fadeOutCubeSect( GameObject.Find("Sty5Cube"), (Byte)FdOtTm);
				FdOtTm = FdOtTm - 3;
			}
			if (FdOtTm < 0) {
				GameObject.Find("Sty0Cube").transform.position = new Vector3(0.0f, -200.0f, -25.0f);
				GameObject.Find("Sty6Cube").transform.position = new Vector3(0.0f, -200.0f, -30.0f);
				GameObject.Find("Sty5Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
				FdInTm = 255;
				CtrlSW = 25;
			}
			EnterSW = 0;
			StoryTextMove(2);
		}
		if (EnterSW == 25) {
			if (FdInTm >= 0 ) {
				Single bTmp = 255 - FdInTm;
				fadeOutCubeSect( GameObject.Find("Sty6Cube"), (Byte)bTmp);
				FdInTm = FdInTm - 1;			}
			if (FdInTm < 0) {
				CtrlSW = 26;
			}
			EnterSW = 0;
			StoryTextMove(2);
		}
		// The last block, 13, is waited on until it reaches Op06Del.y.
		if (EnterSW == 26) {
			Rect TmpRt01 =  GameObject.Find("GUITextStory13").GetComponent<GUIText>().GetScreenRect();
			if (Op06Del.y <= TmpRt01.yMin) {
				CtrlSW = 27;
				FdOtTm = 255;
			}
			EnterSW = 0;
			StoryTextMove(2);
		}
		if (EnterSW == 27) {
			if (FdOtTm >= 0) {
				fadeOutCubeSect( GameObject.Find("Sty6Cube"), (Byte)FdOtTm);
				FdOtTm = FdOtTm - 3;			}
			// End of the prologue: clean up and return to state 3 with FdOtTm -3. The next Update
			// rebuilds the menu, and the cycle starts again at state 4.
			if (FdOtTm < 0) {
				GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
				GameObject.Find("GUIOkimari").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
				StoryTextDelete();
				GameObject.Find("Sty0Cube").transform.position = new Vector3(0.0f, 4000.0f, -25.0f);
				GameObject.Find("Sty1Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
				GameObject.Find("Sty2Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
				GameObject.Find("Sty3Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
				GameObject.Find("Sty4Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
				GameObject.Find("Sty5Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
				GameObject.Find("Sty6Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
				CtrlSW = 3;
				FdOtTm = 0 - 3;			}
			EnterSW = 0;
			StoryTextMove(2);
		}
		// Start was pressed, so the exit fade begins from 255. EnterSW becomes 35, so the block
		// below runs in this same Update, and OnGUI leaves EnterSW alone while it is 33, 34 or 35.
		if (EnterSW == 33) {
			FdOtTm = 255;
			CtrlSW = 35;
			EnterSW = 35;
		}
		// Skip from any of states 7 to 27: clear the prologue, park every story cube, and return
		// to state 3 as the normal end does.
		if (EnterSW == 34) {
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
			GameObject.Find("GUIOkimari").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			StoryTextDelete();
			GameObject.Find("Sty0Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
			GameObject.Find("Sty1Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
			GameObject.Find("Sty2Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
			GameObject.Find("Sty3Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
			GameObject.Find("Sty4Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
			GameObject.Find("Sty5Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
			GameObject.Find("Sty6Cube").transform.position = new Vector3(0.0f, 4000.0f, -30.0f);
			CtrlSW = 3;
			EnterSW = 0;
			FdOtTm = 0 - 3;		}
		// State 35 uses the darken-only fades, so items that are already dimmer do not brighten.
		// FdOtTm first drops to GUIPCKai1's current brightness and then falls 18 per frame, about
		// 15 frames from 255.
		if (EnterSW == 35) {
			if (FdOtTm >= 0) {
				fadeOutCubeSectOut( GameObject.Find("Cursor190"), (Byte)FdOtTm);
				fadeOutCubeSectOut( GameObject.Find("TitleCube"), (Byte)FdOtTm);
				fadeOutCubeSectOut( GameObject.Find("TitleCube1"), (Byte)FdOtTm);
				fadeOutCubeSectOut( GameObject.Find("WKConfig"), (Byte)FdOtTm);
				fadeOutCubeSectOut( GameObject.Find("WKLibrary"), (Byte)FdOtTm);
				fadeOutCubeSectOut( GameObject.Find("WKUpdate"), (Byte)FdOtTm);
				fadeOutCubeSectOut( GameObject.Find("GUIVerText"), (Byte)FdOtTm);
				fadeOutTextSectOut( GameObject.Find("GUIWelcome1"), (Byte)FdOtTm);
				fadeOutTextSectOut( GameObject.Find("GUIWelcome2"), (Byte)FdOtTm);
				fadeOutTextSectOut( GameObject.Find("GUIConfig"), (Byte)FdOtTm);
				fadeOutTextSectOut( GameObject.Find("GUILibrary"), (Byte)FdOtTm);
				fadeOutTextSectOut( GameObject.Find("GUIUpdate"), (Byte)FdOtTm);
				fadeOutTextSectOut( GameObject.Find("GUIVerText1"), (Byte)FdOtTm);
				fadeOutTextSectOut( GameObject.Find("GUIVerText2"), (Byte)FdOtTm);
				fadeOutTextSectOut( GameObject.Find("GUINews"), (Byte)FdOtTm);
				fadeOutCubeSectOut( GameObject.Find("WKNews"), (Byte)FdOtTm);
				fadeOutCubeSectOut( GameObject.Find("Arrow"), (Byte)FdOtTm);
				Color32 PCw01Clr = GameObject.Find("GUIPCKai1").GetComponent<GUIText>().material.color;
				int ColBf = PCw01Clr.r;
				// The resolution labels are faded with the plain set-brightness call, so this
				// clamp keeps them from jumping brighter than they are now.
				if (ColBf < FdOtTm) {
					FdOtTm = (Single)ColBf;				}
				if (KDB.platformSW == 1) {
					PCKaizouodo(99, (int)FdOtTm);
				}
				FdOtTm = FdOtTm - 18;			}
			// Leaving for the game: MCrashID is cleared so MemChkStart ends early unless it is set
			// again, and the BGM carry-over flag is dropped. On platformSW 1 the chosen resolution
			// is applied and LDB is saved. Then Town01 loads.
			if (FdOtTm < 0) {
				UDB.MCrashID = (-1);
				KDB.BGMKeizoku = 0;
				if (KDB.platformSW == 1) {
					PCKaizouodo(3, 0);		//フルスクリーン
				}
				if (KDB.platformSW == 1) {
					KDBOutput.LDBOutputSect();
				}
				Application.LoadLevel("Town01");			}
		}
//-------------------------------------|
// Android押下時コンフィグ              |
		if (EnterSW == 88) {
			// Flips LDBData11 between 0 and 1; any value of 2 or more becomes 0. The version
			// label, whose prefix depends on it, is refreshed and the stores are saved. Inkey is
			// cleared here because the menu would otherwise keep turning a stored 88 into this
			// command.
			KDB.LDBData11 = (short)(KDB.LDBData11 + 1);
			if (KDB.LDBData11 >= 2) { KDB.LDBData11 = 0;    }
			GameObject.Find("GUIVerText").GetComponent<TextMesh>().text = StoryTextIns(51);
			GameObject.Find("SEPlayer").SendMessage("SE03Play");						// 決定音
			KDBOutput.KDBOutputSect();
			KDBOutput.LDBOutputSect();
			EnterSW = 0;
			Inkey = 0;
		}
		// Codes 101 to 103 store the choice 0 to 2 and redraw the toggles. The window size changes
		// only on leaving (option 3) or in a later Start.
		if ((EnterSW >= 101) && (EnterSW <= 103)) {
			if (EnterSW == 101) { KDB.LDBData03 = 0;    }
			if (EnterSW == 102) { KDB.LDBData03 = 1;    }
			if (EnterSW == 103) { KDB.LDBData03 = 2;    }
			EnterSW = 0;
			PCKaizouodo(2, 0);
			GameObject.Find("SEPlayer").SendMessage("SE03Play");						// 決定音
		}
		// Quit request from the broken-save screen. The save path is resolved first, so the delete
		// targets CDB.dat inside it.
		if (KDB.QuitEntSW == 1) {
			CPositionSet.SavePathGet();
			System.IO.File.Delete( @KDB.SaveDataPath + "/CDB.dat");
			Application.Quit();
		}
		// Privacy-policy mode: each frame, the tapped button name is mapped to a command from 7011
		// to 7015, or 0 for none, and CPrivacy returns the next state. Leaving 7001 restarts the
		// version and crash coroutines, which end early while LDBData15 is 0.
		if (CtrlSW == 7001) {
			string  PPCTapId01 = GameObject.Find ("ScriptPP").GetComponent<CPrivacy>().PPRaycastRtn();
			int wkSwPP = 0;
			if (PPCTapId01 == "PPBtn1") {	wkSwPP = 7011;		}
			if (PPCTapId01 == "PPBtn2") {	wkSwPP = 7012;		}
			if (PPCTapId01 == "PPBtn3") {	wkSwPP = 7013;		}
			if (PPCTapId01 == "PPBtn4") {	wkSwPP = 7014;		}
			if (PPCTapId01 == "PPBtn5") {	wkSwPP = 7015;		}
			CtrlSW = (short)GameObject.Find ("ScriptPP").GetComponent<CPrivacy>().PPInCmdProc(wkSwPP, CtrlSW, 15);
//-------------------------------------------------|
// プライバシーポリシー最初のコマンド発動の場合     |
//-------------------------------------------------|
			if (CtrlSW != 7001) {
				StartCoroutine("VerChkStart");
				StartCoroutine("MemChkStart");
			}
			return ;
		}
	}
//-------------------------------------------------------------------------
// OnGUIによるフレーム終了タイミング処理
//-------------------------------------------------------------------------
//	タイトル画面 及び　エフェクト数値入力用GUI処理
//-------------------------------------------------------------------------
	void OnGUI() {
      // wkSwich collects this pass's tap or key command. When it stays 0 or below, EnterSW takes
      // CtrlSW instead.
      short   wkSwich    = 0;

if (UDB.DebugMap) {
}
      if (UDB.DebugSW) {
          GUI.Label (new Rect(0,0,600,30), "公式ニュース >>"  + WWWText[0] + " // 状態:" + WWWStat[0] + " // 開始:" + WWWCnt1[0] + " // 終了:" + WWWCnt2[0]);
          GUI.Label (new Rect(0,30,600,30), "バージョン取得 >>" + WWWText[1] + " // 状態:" + WWWStat[1] + " // 開始:" + WWWCnt1[1] + " // 終了:" + WWWCnt2[1]);
          GUI.Label (new Rect(0,60,600,30), "メモリクラッシュ >>" + WWWText[2] + " // 状態:" + WWWStat[2] + " // 開始:" + WWWCnt1[2] + " // 終了:" + WWWCnt2[2]);
      }
      // While a start, skip or exit command is pending, nothing is drawn and EnterSW is left alone
      // so Update can finish it.
      if (EnterSW == 33) {
          return;
       }
      if (EnterSW == 34) {
          return;
       }
      if (EnterSW == 35) {
          return;
       }

      // Broken save: a screen-wide invisible button or any key requests the quit.
      if ((CtrlSW == -998) && (GUI.Button (new Rect(0, 0, ScrSzX, ScrSzY), string.Empty, NonSty))) {
			KDB.QuitEntSW = 1;
		}
      if ((CtrlSW == -998) && (Inkey != 0)) {
			KDB.QuitEntSW = 1;
		}

		// Outside state 2, wkSwich starts as CtrlSW. In state 2 only a tap or key produces a
		// command, and Inkey is cleared so the key does not carry over into the menu.
		if (CtrlSW != 2) {
			wkSwich = CtrlSW;
		}
		if (CtrlSW == 2) {
			if (GUI.Button (new Rect(0, 0, ScrSzX, ScrSzY), string.Empty, NonSty)) {
				wkSwich = 2;
			}
			if (Inkey != 0) {
				wkSwich = 2;
				Inkey = 0;
			}
		}
		// In state 3 a tap cuts the welcome fade short.
		if ((CtrlSW == 3) && (GUI.Button (new Rect(0, 0, ScrSzX, ScrSzY), string.Empty, NonSty))) {
			FdOtTm = 0 - 3;
		}
		// Menu states 4 to 6 take button and key commands. Later checks override earlier ones in
		// the same pass, so a key wins over a tap.
		if ((CtrlSW >= 4) && (CtrlSW <= 6)) {
			if (KDB.platformSW == 1) {
				if (GUI.Button (new Rect(BKa1Ps[4], BKa1Ps[5], BKa1Ps[6], BKa1Ps[7]), string.Empty, NonSty)) {
					wkSwich = 101;		//960x640
				}
				if (GUI.Button (new Rect(BKa2Ps[4], BKa2Ps[5], BKa2Ps[6], BKa2Ps[7]), string.Empty, NonSty)) {
					wkSwich = 102;		//1152x768
				}
				if (GUI.Button (new Rect(BKa3Ps[4], BKa3Ps[5], BKa3Ps[6], BKa3Ps[7]), string.Empty, NonSty)) {
					wkSwich = 103;		//1620x1080
				}
			}
			// The news panel animates only in states 4 and 5; in state 6 it fades out with the
			// menu. Tapping the news area while it waits (NewsSW 3) starts its fade-out.
			if (CtrlSW <= 5) {
				OfficialNewsProc(1);
				short wAnbc = 0;
				if ((NewsSW == 3) && (GUI.Button (new Rect(NewsPs[4], NewsPs[5], NewsPs[6], NewsPs[7]), string.Empty, NonSty))) {
					NewsSW = 4;
					wAnbc = 1;
				}
				if ((NewsSW == 6) && (GUI.Button (new Rect(NewsPs[4], NewsPs[5], NewsPs[6], NewsPs[7]), string.Empty, NonSty))) {
					NewsSW = 1;
					wAnbc = 1;
				}
				if (wAnbc == 1) {
					GameObject.Find("SEPlayer").SendMessage("SE03Play");						// 決定音
				}
			}
			if (GUI.Button (new Rect(BCnfPs[4], BCnfPs[5], BCnfPs[6], BCnfPs[7]), string.Empty, NonSty)) {
				wkSwich = 31;
			}
			if (GUI.Button (new Rect(BLibPs[4], BLibPs[5], BLibPs[6], BLibPs[7]), string.Empty, NonSty)) {
				wkSwich = 32;
			}
			if (GUI.Button (new Rect(BUpdPs[4], BUpdPs[5], BUpdPs[6], BUpdPs[7]), string.Empty, NonSty)) {
				wkSwich = 51;
			}
			if (GUI.Button (new Rect(BStart[4], BStart[5], BStart[6], BStart[7]), string.Empty, NonSty)) {
				wkSwich = 33;
			}
			// Key mapping: left opens Config, down opens Library, right opens the website, and 88
			// toggles LDBData11. Up, any code from 5 to 87, or a negative gamepad code starts the
			// game.
			if (Inkey == 3) {
			  wkSwich = 31;
			}
			if (Inkey == 2) {
			  wkSwich = 32;
			}
			if (Inkey == 4) {
			  wkSwich = 51;
			}
			if (Inkey >= 5) {
			  if (Inkey == 88) {
			    wkSwich = 88;
			  }
			  if (Inkey <= 87) {
			    wkSwich = 33;
			  }
			}
			if (Inkey == 1) {
			  wkSwich = 33;
			}
			if (Inkey <= -1) {
			  wkSwich = 33;
			}
		}
		// During the prologue, a tap on the Pkey area or any key skips it.
		if ((CtrlSW >= 7) && (CtrlSW <= 27)) {
			if (GUI.Button (new Rect(KDB.KDB02CtrlBtn.Pkey[4], KDB.KDB02CtrlBtn.Pkey[5], KDB.KDB02CtrlBtn.Pkey[6], KDB.KDB02CtrlBtn.Pkey[7]), string.Empty, NonSty)) {
				wkSwich = 34;
			}
			if (Inkey >= 1) {
				wkSwich = 34;
				Inkey = 0;
			}
		}
		if ((CtrlSW == 35) && (GUI.Button (new Rect(0, 0, ScrSzX, ScrSzY), string.Empty, NonSty))) {
			FdOtTm = 0 - 3;
		}
//------------------------------------------------------------------------
// Deviceによる補正
		if (CtrlSW != 2) {
			EnterSW = CtrlSW;
		}
		if (wkSwich > 0) {
			EnterSW = wkSwich;
		}
//------------------------------------------------------------------------
// ここまでにセットした"EnterSW"により実際の処理を実行する。
		if ((wkSwich >= 31) && (wkSwich <= 33) || (wkSwich == 51)) {
			if (wkSwich == 31) {
				GameObject.Find("Cursor190").transform.position = new Vector3(0.0f - 210, -150, -100);
				KDB.BGMKeizoku = 1;					// タイトル画面
				UDB.Matagi.ID = 101;
				UDB.Matagi.SceneName = "Title01";
				Inkey = 0;

				Application.LoadLevel("Config");			//Config_LEVEL
			}
			if (wkSwich == 32) {
				GameObject.Find("Cursor190").transform.position = new Vector3(0.0f, -150.0f, -100.0f);
				KDB.BGMKeizoku = 1;					// タイトル画面
				UDB.Matagi.ID = 111;
				UDB.Matagi.SceneName = "Title01";
				Inkey = 0;

				Application.LoadLevel("Library");			//Library_LEVEL
			}
			if (wkSwich == 51) {
				GameObject.Find("Cursor190").transform.position = new Vector3(0.0f + 210, -150, -100);
				EnterSW = 0;
				Inkey = 0;
				Application.OpenURL(UDB.WebAccess.OfficialWebSite);
				Application.Quit();
			}

			GameObject.Find("SEPlayer").SendMessage("SE01Play");						// SelectSE

		}
	}
//-------------------------------------------------------------------------
// フォント切替
//-------------------------------------------------------------------------
	void TitleFontChange() {
		// Copies the font and material of FontSize18 to every text tagged GUI Text Object and
		// scales sizes from a 640-pixel reference height. At Screen.height 1080, 20*1080/640 =
		// 33.75 gives 33, 22 gives 37 and 14 gives 23, and MoveY = 0.25*1080/640 = 0.42 pixels per
		// frame.
		Font	wfDef = GameObject.Find("FontSize18").GetComponent<GUIText>().font;
		Material wmDef = GameObject.Find("FontSize18").GetComponent<GUIText>().material;
		Single chhSiz = Screen.height;
		Single wflt = (0.25f * chhSiz) / 640.0f;
		Int32 wFunt1 = (Int32)((20 * chhSiz / 640));
		Int32 wFunt2 = (Int32)((22 * chhSiz / 640));
		Int32 wFunt3 = (Int32)((14 * chhSiz / 640));

		Int32 wLen1 = GameObject.FindGameObjectsWithTag("GUI Text Object").Length;
		GameObject[] gTmp1 = GameObject.FindGameObjectsWithTag("GUI Text Object");
		for (Int16 cLoo1 = 0; cLoo1 < wLen1; cLoo1 ++) {
			gTmp1[cLoo1].GetComponent<GUIText>().font = wfDef;
			gTmp1[cLoo1].GetComponent<GUIText>().material = wmDef;
			gTmp1[cLoo1].GetComponent<GUIText>().fontSize = wFunt1;
		}

		// These four texts are set after the tag loop, so their sizes win over wFunt1.
		GameObject.Find("GUIWelcome1").GetComponent<GUIText>().font = wfDef;
		GameObject.Find("GUIWelcome1").GetComponent<GUIText>().material = wmDef;
		GameObject.Find("GUIWelcome1").GetComponent<GUIText>().fontSize = wFunt2;

		GameObject.Find("GUIWelcome2").GetComponent<GUIText>().font = wfDef;
		GameObject.Find("GUIWelcome2").GetComponent<GUIText>().material = wmDef;
		GameObject.Find("GUIWelcome2").GetComponent<GUIText>().fontSize = wFunt2;

		GameObject.Find("GUIOkimari").GetComponent<GUIText>().font = wfDef;
		GameObject.Find("GUIOkimari").GetComponent<GUIText>().material = wmDef;
		GameObject.Find("GUIOkimari").GetComponent<GUIText>().fontSize = wFunt2;

		GameObject.Find("GUIVerText1").GetComponent<GUIText>().font = wfDef;
		GameObject.Find("GUIVerText1").GetComponent<GUIText>().material = wmDef;
		GameObject.Find("GUIVerText1").GetComponent<GUIText>().fontSize = wFunt3;

		// StoryTextMove relies on MoveY, so this method must run before the prologue starts.
		MoveY = wflt;
	}
//-------------------------------------------------------------------------
// スタッフロール文章の設定
//-------------------------------------------------------------------------
	void StoryTextFormat(Int16 optSW) {
		GameObject GBuff;
		Single WRgnOfs = 0;
		Rect TmpRt01 ;
		// Group 1 stacks blocks 1 to 5 downward from pixel y 0 at half the screen width. Each
		// block sits at the running offset, which then drops by that block's rendered height. With
		// heights 120 and 90, block 1 is at 0, block 2 at -120 and block 3 at -210. The height is
		// read after setting the text, so it matches the new content.
		if (optSW == 1) {
			GBuff = GameObject.Find("GUITextStory01");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,0);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(1);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = TmpRt01.height * -1;

			GBuff = GameObject.Find("GUITextStory02");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,WRgnOfs);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(2);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = WRgnOfs - TmpRt01.height;

			GBuff = GameObject.Find("GUITextStory03");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,WRgnOfs);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(3);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = WRgnOfs - TmpRt01.height;

			GBuff = GameObject.Find("GUITextStory04");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,WRgnOfs);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(4);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = WRgnOfs - TmpRt01.height;

			GBuff = GameObject.Find("GUITextStory05");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,WRgnOfs);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(5);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = WRgnOfs - TmpRt01.height;
		}
		// Group 2 stacks blocks 6 to 13 the same way, starting from Op03Del.y instead of 0.
		if (optSW == 2) {
			GBuff = GameObject.Find("GUITextStory06");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,Op03Del.y);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(6);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = Op03Del.y - TmpRt01.height;

			GBuff = GameObject.Find("GUITextStory07");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,WRgnOfs);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(7);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = WRgnOfs - TmpRt01.height;

			GBuff = GameObject.Find("GUITextStory08");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,WRgnOfs);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(8);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = WRgnOfs - TmpRt01.height;

			GBuff = GameObject.Find("GUITextStory09");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,WRgnOfs);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(9);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = WRgnOfs - TmpRt01.height;

			GBuff = GameObject.Find("GUITextStory10");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,WRgnOfs);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(10);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = WRgnOfs - TmpRt01.height;

			GBuff = GameObject.Find("GUITextStory11");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,WRgnOfs);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(11);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = WRgnOfs - TmpRt01.height;

			GBuff = GameObject.Find("GUITextStory12");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,WRgnOfs);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(12);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = WRgnOfs - TmpRt01.height;

			GBuff = GameObject.Find("GUITextStory13");
			GBuff.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2,WRgnOfs);
			GBuff.GetComponent<GUIText>().text = StoryTextIns(13);
			TmpRt01 =  GBuff.GetComponent<GUIText>().GetScreenRect();
			WRgnOfs = WRgnOfs - TmpRt01.height;

		}

	}
//-------------------------------------------------------------------------
// スタッフロール文章の移動
//-------------------------------------------------------------------------
	void StoryTextMove(Int16 optSW) {
		// Adds MoveY to the y offset of every block in the chosen group. It is called once per
		// Update in the prologue states, so the blocks rise together and keep their spacing.
		SyPs  = new Vector2[10];
		if (optSW == 1) {
			SyPs[0] = GameObject.Find("GUITextStory01").GetComponent<GUIText>().pixelOffset;
			SyPs[1] = GameObject.Find("GUITextStory02").GetComponent<GUIText>().pixelOffset;
			SyPs[2] = GameObject.Find("GUITextStory03").GetComponent<GUIText>().pixelOffset;
			SyPs[3] = GameObject.Find("GUITextStory04").GetComponent<GUIText>().pixelOffset;
			SyPs[4] = GameObject.Find("GUITextStory05").GetComponent<GUIText>().pixelOffset;
			for (Int16 cLoop = 0; cLoop < 5; cLoop++) {
				SyPs[cLoop].y = SyPs[cLoop].y + MoveY;
			}
			GameObject.Find("GUITextStory01").GetComponent<GUIText>().pixelOffset = SyPs[0];
			GameObject.Find("GUITextStory02").GetComponent<GUIText>().pixelOffset = SyPs[1];
			GameObject.Find("GUITextStory03").GetComponent<GUIText>().pixelOffset = SyPs[2];
			GameObject.Find("GUITextStory04").GetComponent<GUIText>().pixelOffset = SyPs[3];
			GameObject.Find("GUITextStory05").GetComponent<GUIText>().pixelOffset = SyPs[4];
		}
		if (optSW == 2) {
			SyPs[0] = GameObject.Find("GUITextStory06").GetComponent<GUIText>().pixelOffset;
			SyPs[1] = GameObject.Find("GUITextStory07").GetComponent<GUIText>().pixelOffset;
			SyPs[2] = GameObject.Find("GUITextStory08").GetComponent<GUIText>().pixelOffset;
			SyPs[3] = GameObject.Find("GUITextStory09").GetComponent<GUIText>().pixelOffset;
			SyPs[4] = GameObject.Find("GUITextStory10").GetComponent<GUIText>().pixelOffset;
			SyPs[5] = GameObject.Find("GUITextStory11").GetComponent<GUIText>().pixelOffset;
			SyPs[6] = GameObject.Find("GUITextStory12").GetComponent<GUIText>().pixelOffset;
			SyPs[7] = GameObject.Find("GUITextStory13").GetComponent<GUIText>().pixelOffset;
			for (Int16 cLoop = 0; cLoop < 8; cLoop++) {
				SyPs[cLoop].y = SyPs[cLoop].y + MoveY;
			}
			GameObject.Find("GUITextStory06").GetComponent<GUIText>().pixelOffset = SyPs[0];
			GameObject.Find("GUITextStory07").GetComponent<GUIText>().pixelOffset = SyPs[1];
			GameObject.Find("GUITextStory08").GetComponent<GUIText>().pixelOffset = SyPs[2];
			GameObject.Find("GUITextStory09").GetComponent<GUIText>().pixelOffset = SyPs[3];
			GameObject.Find("GUITextStory10").GetComponent<GUIText>().pixelOffset = SyPs[4];
			GameObject.Find("GUITextStory11").GetComponent<GUIText>().pixelOffset = SyPs[5];
			GameObject.Find("GUITextStory12").GetComponent<GUIText>().pixelOffset = SyPs[6];
			GameObject.Find("GUITextStory13").GetComponent<GUIText>().pixelOffset = SyPs[7];
		}
	}
//--------------------------------------------|
// スタッフロール文章の設定				   |
	String StoryTextIns(Int16 optSW) {
		// Returns the text for an index: 1 to 13 are the prologue blocks, 21 to 33 the title and
		// menu labels, 28 the closing line and 51 the version label. Any other index gives an
		// empty string. The keyboard checks for 25 to 27 come after the plain ones and replace
		// them with labels that add key hints.
		String	wksTxt = string.Empty;
		if (optSW == 1) {						//opnTextJ01 + optLanSW
			wksTxt = wksTxt + "　　　遥か古の時、無の空間に唯一生きる古の巨人がいた。　　　" + '\n';
			wksTxt = wksTxt + "　彼の名はリル・マズア、神々の言葉で万物の始祖を意味する。　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + " 　　　　　　　　　永遠とも言える無の中、　　　　　　　　　 " + '\n';
			wksTxt = wksTxt + " 生きる意味さえ分からなくなった古の巨人は命が燃え尽きる時、 " + '\n';
			wksTxt = wksTxt + "　　　　　　　無数の神を生み出したと言われる。　　　　　　　" + '\n';
			wksTxt = wksTxt + "　";
		}
		if (optSW == 2) {						//opnTextJ02 + optLanSW
			wksTxt = wksTxt + " 　　　　それと同時に世界には多くの精霊が生まれた。　　　　 " + '\n';
			wksTxt = wksTxt + "　　　古の巨人が踏みしめた虚空からは大地が広がり始め、　　　" + '\n';
			wksTxt = wksTxt + " 　　　　最後の呼吸が風となり、流した涙が水となり、　　　　 " + '\n';
			wksTxt = wksTxt + "　　　　　　　それまで燃えていた命が炎となる。　　　　　　　" + '\n';
			wksTxt = wksTxt + "　　　次世代への希望が光に、孤独の悲しみが闇となった。　　　" + '\n';
			wksTxt = wksTxt + "　";
		}
		if (optSW == 3) {						//opnTextJ03 + optLanSW
			wksTxt = wksTxt + "　　　　　生まれた源をひとつとした神ではあったが、　　　　　" + '\n';
			wksTxt = wksTxt + "　　　　その中には光の勢力と闇の勢力が混在していた。　　　　" + '\n';
			wksTxt = wksTxt + "　　　　　次第に彼らは互いを憎み、争うようになる。　　　　　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + " 　　　　　その影響は精霊の中にも広がっていった。　　　　　 " + '\n';
			wksTxt = wksTxt + " 　　　　　光の精霊王を名乗る精霊は光の勢力へ、　　　　　　 " + '\n';
			wksTxt = wksTxt + "　　　闇の精霊王を名乗る精霊は闇の勢力へ別れていった。　　　" + '\n';
			wksTxt = wksTxt + "　";
		}
		if (optSW == 4) {						//opnTextJ04 + optLanSW
			wksTxt = wksTxt + "　　　　自勢力の兵力を増強したいと願った神と精霊王は　　　　" + '\n';
			wksTxt = wksTxt + "　　　　　　　　　自らの子を生成し始める。　　　　　　　　　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + " 　　　　　　　光の勢力には我々人間や妖精が、　　　　　　　 " + '\n';
			wksTxt = wksTxt + " 　　　　闇の勢力には悪しき怪物が誕生したのである。　　　　 " + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　　　　　　　　　この戦いは千年にも及び、　　　　　　　　　" + '\n';
			wksTxt = wksTxt + " 　　　　結果、双方の神や精霊王は肉体を失っていた。　　　　 " + '\n';
			wksTxt = wksTxt + "　　　我々はこれを「神々の千年戦争」時代と呼んでいる。　　　" + '\n';
			wksTxt = wksTxt + "　";							//15
		}
		if (optSW == 5) {						//opnTextJ05 + optLanSW
			wksTxt = wksTxt + " 　　　　以来、悪しき怪物との戦いは今も続いている。　　　　 " + '\n';
			wksTxt = wksTxt + "　" + '\n';
		}
		if (optSW == 6) {						//opnTextJ06 + optLanSW
			wksTxt = wksTxt + " 　　　　　古の巨人が眠りについたとされる地には、　　　　　 " + '\n';
			wksTxt = wksTxt + " 神々が自らを生み出してくれた聖父のために築いた神殿がある。 " + '\n';
			wksTxt = wksTxt + "　現代を生きる我々は、その神殿をリル・マズアの遺跡と呼ぶ。　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + " 　自然の猛威に幾度と無く大きな被害に晒されてきた我々は、　 " + '\n';
			wksTxt = wksTxt + " 　　　　　　その脅威を退ける力と方法を欲した。　　　　　　 " + '\n';
			wksTxt = wksTxt + "　";							//20
		}
		if (optSW == 7) {						//opnTextJ07 + optLanSW
			wksTxt = wksTxt + "ある者はリル・マズアを信仰し、偉大なる奇跡の力を得ようとし、" + '\n';
			wksTxt = wksTxt + "　ある者はリル・マズアの生み出した精霊の力を借りようとし、　" + '\n';
			wksTxt = wksTxt + "ある者はマナの力で自然を制御する精霊の力を押さえ込もうとし、" + '\n';
			wksTxt = wksTxt + "　　ある者は天候変化の統計を採り推移を予測しようとした。　　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　　　　　　　　様々な考えを持つ者たちが集い　　　　　　　　" + '\n';
			wksTxt = wksTxt + "　　　　リル・マズアの遺跡のそばにいつしか出来た街、　　　　" + '\n';
			wksTxt = wksTxt + "　　　それが霧と静寂に包まれた「マズアル」の街であり、　　　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + " 　　　　　　　　　自然の猛威に挑む者達が　　　　　　　　　 " + '\n';
			wksTxt = wksTxt + " 　修行、信仰、研究の為に建設したのが「予見の塔」である。　 " + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　";							//25
		}
		if (optSW == 8) {						//opnTextJ08 + optLanSW
			wksTxt = wksTxt + "　　　　この予見の塔を統べるのが賢者ダムドであった。　　　　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　彼は人々の生活に役立てる為、精霊の声を聞く修行のほかに、　" + '\n';
			wksTxt = wksTxt + "　　　他の考え方を持つ研究者や信仰者の意見を取り込み、　　　" + '\n';
			wksTxt = wksTxt + "　　　リル・マズアと自然に対しての理解を深めていった。　　　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　　　　　そんなある夜、彼に不思議な声が聞こえた。　　　　　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　　　　　　　　「貴公に我が力を授けよう。」　　　　　　　　" + '\n';
			wksTxt = wksTxt + "　";							//34
		}
		if (optSW == 9) {						//opnTextJ09 + optLanSW
			wksTxt = wksTxt + "　　　　天啓を得たダムドは以来様々な奇跡を起こした。　　　　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　　　　　　　　痩せた大地に豊穣をもたらし、　　　　　　　　" + '\n';
			wksTxt = wksTxt + " 　　枯れた森林を再生し、干上がった農地に雨を降らせた。　　 " + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + " 　　この話は隣国カルガルディの王ブラキオンの耳に届く、　　 " + '\n';
			wksTxt = wksTxt + "　　　カルガルディは他国に幾度と無く侵略を許していた。　　　" + '\n';
			wksTxt = wksTxt + " 　　ブラキオンは国を守るべく大きな力を欲していたのだ。　　 " + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "天候不順の国内を助けて欲しいと言うブラキオンに従ったダムド、" + '\n';
			wksTxt = wksTxt + " 　しかし、実際は小さな国を守るために登用されたのである。　 " + '\n';
			wksTxt = wksTxt + "　";							//41
		}
		if (optSW == 10) {						//opnTextJ10 + optLanSW
			wksTxt = wksTxt + " 　　　数ヵ月後、再び敵国に攻め込まれたカルガルディ。　　　 " + '\n';
			wksTxt = wksTxt + "　　　　　　ブラキオンはダムドに出撃命令を下した。　　　　　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　　　　敵とはいえ人の命を奪う事を躊躇するダムドだが　　　　" + '\n';
			wksTxt = wksTxt + "　　敵兵は王都を取り囲み、状況は彼の願いを許さなかった。　　" + '\n';
			wksTxt = wksTxt + "　";
		}
		if (optSW == 11) {						//opnTextJ11 + optLanSW
			wksTxt = wksTxt + "　　　　　ダムドがカルガルディを救ったという話は、　　　　　" + '\n';
			wksTxt = wksTxt + " 　　　　　　　すぐさま周辺地域へと広がった。　　　　　　　 " + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　　　　自らの研究や修行が軍事利用されることを恐れた　　　　" + '\n';
			wksTxt = wksTxt + " 　予見の塔に住む人々は、早い段階でマズアルの街を離れた。　 " + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + " 　　　　　　ダムドはその後も小国を救い続けたが　　　　　　 " + '\n';
			wksTxt = wksTxt + "　　戦う度に幾千という敵兵の命を絶やす自身に苦悩し続け、　　" + '\n';
			wksTxt = wksTxt + " 　　　　　　ついにはカルガルディから失踪する。　　　　　　 " + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　　　数日後、ダムドの姿は寂れたマズアルの街にあった。　　　" + '\n';
			wksTxt = wksTxt + " 　　　　既に誰もいなくなった予見の塔へと閉じ篭り、　　　　 " + '\n';
			wksTxt = wksTxt + " 　　　　　　　誰とも会わない日々が始まった。　　　　　　　 " + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　";							//54
		}
		if (optSW == 12) {						//opnTextJ12 + optLanSW
			wksTxt = wksTxt + "　　　　　　　　　　　　　数年後、　　　　　　　　　　　　　" + '\n';
			wksTxt = wksTxt + "　" + '\n';
			wksTxt = wksTxt + "　　　大きな地震が発生し裂けた大地に人々は飲み込まれ、　　　" + '\n';
			wksTxt = wksTxt + " 　　　　深刻な飢饉、収束が見えない疫病が発生した。　　　　 " + '\n';
			wksTxt = wksTxt + " 　　　　　火山によって業火が数々の街を飲み込み、　　　　　 " + '\n';
			wksTxt = wksTxt + "　　　　　　人々は世界の終わりが来たと恐怖する。　　　　　　" + '\n';
			wksTxt = wksTxt + "" + '\n';
			wksTxt = wksTxt + " 　　自然の猛威に苦しむ人々は賢者ダムドに救いを求めた。　　 " + '\n';
			wksTxt = wksTxt + "　　　彼の力ならば世界の危機を回避できるのではないか？　　　" + '\n';
			wksTxt = wksTxt + "" + '\n';
			wksTxt = wksTxt + " 　　　　　　多くの人々が予見の塔に殺到するが、　　　　　　 " + '\n';
			wksTxt = wksTxt + "　　　　塔の中には悪しき怪物の徘かいする姿があった。　　　　" + '\n';
			wksTxt = wksTxt + "" + '\n';
			wksTxt = wksTxt + "　　　　　　　　　賢者ダムドは無事なのか？　　　　　　　　　" + '\n';
			wksTxt = wksTxt + " 　　　最上階にあるダムドの部屋へ向かい救い出すのだ！　　　 " + '\n';
			wksTxt = wksTxt + "" + '\n';
			wksTxt = wksTxt + " 　　世界を救おうと冒険者達がマズアルの街へと集結する。　　 " + '\n';
			wksTxt = wksTxt + "　";							//71
		}
		if (optSW == 13) {						//opnTextJ13 + optLanSW
			wksTxt = wksTxt + " 霧と静寂に覆われた街は、世界を救うための中心地となった…… " + '\n';
			wksTxt = wksTxt + "　";							//73
		}
		if (optSW == 21) {
			wksTxt = "Welcome to the world of " + '\"'+ "One Blade" + '\"';//52
		}
		if (optSW == 22) {
			wksTxt = "touch to Next";
		}
		if (optSW == 23) {
			wksTxt = "touch to Start";
		}
		if (optSW == 24) {
			wksTxt = "©2014-2015 RenraLio";
		}
		if (optSW == 25) {
			wksTxt = "CONFIG";
		}
		if (optSW == 26) {
			wksTxt = "LIBRARY";
		}
		if (optSW == 27) {
			wksTxt = "Official Website";
		}
		if (optSW == 28) {
			wksTxt = wksTxt + "後に「神々の千年戦争」と呼ばれる創世時代の争いが、" + '\n';
			wksTxt = wksTxt + "今もこの世界に影を落とす──。";//52
		}
		if (optSW == 32) {
			wksTxt = "Press [Z]key to Next";
		}
		if (optSW == 33) {
			wksTxt = "Press [Z]key to Start";
		}
		if ((optSW == 25) && (KeyBoardSW == 1)) {
			wksTxt = "CONFIG" + '\n' + "← or 4";
		}
		if ((optSW == 26) && (KeyBoardSW == 1)) {
			wksTxt = "LIBRARY" + '\n' + "↓ or 2";
		}
		if ((optSW == 27) && (KeyBoardSW == 1)) {
			wksTxt = "Official Website" + '\n' + "     → or 6";
		}
		// Version label: with UDB.FreeMode set, a Free or Lite prefix depending on platformSW. A
		// debug prefix is added if any of the four debug flags is on. On platformSW 1 with
		// LDBData11 set to 1, the gamepad prefix goes outermost. In free mode with a platformSW
		// outside 1 to 3, the label has no version part.
		if (optSW == 51) {
			Int16 wSw = 0;
			if (UDB.FreeMode) {
				if (KDB.platformSW == 1) {
					wksTxt = "[Free] Ver." + UDB.VerText;
				}
				if (KDB.platformSW == 2) {
					wksTxt = "[Lite] Ver." + UDB.VerText;
				}
				if (KDB.platformSW == 3) {
					wksTxt = "[Lite] Ver." + UDB.VerText;
				}
			}
			if (!UDB.FreeMode) {
				wksTxt = "Ver." + UDB.VerText;
			}
			if (UDB.DebugSW) {
				wSw = (Int16)(wSw + 1);
			}
			if (UDB.DebugMap) {
				wSw = (Int16)(wSw + 1);
			}
			if (UDB.DebugBtl) {
				wSw = (Int16)(wSw + 1);
			}
			if (UDB.DebugTouch) {
				wSw = (Int16)(wSw + 1);
			}
			if (wSw >= 1) {
				wksTxt = "[Debug-Mode] " + wksTxt;
			}
			if ((KDB.LDBData11 == 1) && (KDB.platformSW == 1)) {
				wksTxt = "[XBox-Pad無効] " + wksTxt;
			}
		}
		return (wksTxt);
	}
//-------------------------------------------------------------------------
// スタッフロール文章の削除
//-------------------------------------------------------------------------
	void StoryTextDelete() {
		// Parks all 13 prologue blocks at pixel offset (-99,-99), the off-screen marker used
		// throughout this class.
		GameObject.Find("GUITextStory01").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GUITextStory02").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GUITextStory03").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GUITextStory04").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GUITextStory05").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GUITextStory06").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GUITextStory07").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GUITextStory08").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GUITextStory09").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GUITextStory10").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GUITextStory11").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GUITextStory12").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GUITextStory13").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
	}
//-------------------------------------------------------------------------
// ＰＣ表示方法切替
//-------------------------------------------------------------------------
	void PCKaizouodo(Int32 optSW, Int32 WkClr) {
		// Option codes: 1 places toggles and buttons and sets the labels, 2 marks the chosen
		// preset, 3 applies it as a windowed resolution, 97 hides the labels, 98 blacks everything
		// out, and 99 sets everything to brightness WkClr. Only option 99 reads WkClr, and it
		// casts it to Byte, so callers pass 0 to 255.
		if (optSW == 1) {
			GameObject.Find("SC01tgl0").transform.position = new Vector3(0.0f - 285, -215, 100);
			GameObject.Find("SC01tgl1").transform.position = new Vector3(0.0f - 285, -215, 100);
			GameObject.Find("SC02tgl0").transform.position = new Vector3(0.0f - 285, -245, 100);
			GameObject.Find("SC02tgl1").transform.position = new Vector3(0.0f - 285, -245, 100);
			GameObject.Find("SC03tgl0").transform.position = new Vector3(0.0f - 285, -275, 100);
			GameObject.Find("SC03tgl1").transform.position = new Vector3(0.0f - 285, -275, 100);
			CPositionSet.GUIButtonPositionSetting(BKa1Ps, 0.0f);
			CPositionSet.GUIButtonPositionSetting(BKa2Ps, 0.0f);
			CPositionSet.GUIButtonPositionSetting(BKa3Ps, 0.0f);
			GameObject.Find("GUIPCKai1").GetComponent<GUIText>().text = " 960x 640";
			GameObject.Find("GUIPCKai2").GetComponent<GUIText>().text = "1152x 768";
			GameObject.Find("GUIPCKai3").GetComponent<GUIText>().text = "1620x1080";
		}
		if (optSW == 2) {
			// Each row has two cubes. The chosen row puts tgl1 at z -100 and tgl0 at 100; the
			// other rows do the reverse.
			if (KDB.LDBData03 == 0) {
				GameObject.Find("SC01tgl0").transform.position = new Vector3(0.0f - 285, -215, 100);
				GameObject.Find("SC01tgl1").transform.position = new Vector3(0.0f - 285, -215, -100);
				GameObject.Find("SC02tgl0").transform.position = new Vector3(0.0f - 285, -245, -100);
				GameObject.Find("SC02tgl1").transform.position = new Vector3(0.0f - 285, -245, 100);
				GameObject.Find("SC03tgl0").transform.position = new Vector3(0.0f - 285, -275, -100);
				GameObject.Find("SC03tgl1").transform.position = new Vector3(0.0f - 285, -275, 100);
			}
			if (KDB.LDBData03 == 1) {
				GameObject.Find("SC01tgl0").transform.position = new Vector3(0.0f - 285, -215, -100);
				GameObject.Find("SC01tgl1").transform.position = new Vector3(0.0f - 285, -215, 100);
				GameObject.Find("SC02tgl0").transform.position = new Vector3(0.0f - 285, -245, 100);
				GameObject.Find("SC02tgl1").transform.position = new Vector3(0.0f - 285, -245, -100);
				GameObject.Find("SC03tgl0").transform.position = new Vector3(0.0f - 285, -275, -100);
				GameObject.Find("SC03tgl1").transform.position = new Vector3(0.0f - 285, -275, 100);
			}
			if (KDB.LDBData03 == 2) {
				GameObject.Find("SC01tgl0").transform.position = new Vector3(0.0f - 285, -215, -100);
				GameObject.Find("SC01tgl1").transform.position = new Vector3(0.0f - 285, -215, 100);
				GameObject.Find("SC02tgl0").transform.position = new Vector3(0.0f - 285, -245, -100);
				GameObject.Find("SC02tgl1").transform.position = new Vector3(0.0f - 285, -245, 100);
				GameObject.Find("SC03tgl0").transform.position = new Vector3(0.0f - 285, -275, 100);
				GameObject.Find("SC03tgl1").transform.position = new Vector3(0.0f - 285, -275, -100);
			}
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIPCKai1"), gPCKai1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIPCKai2"), gPCKai2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIPCKai3"), gPCKai3);
		}
		if (optSW == 3) {
			if (KDB.LDBData03 == 0) {
				ScreenWidth = 960;
				ScreenHeight = 640;
			}
			if (KDB.LDBData03 == 1) {
				ScreenWidth = 1152;
				ScreenHeight = 768;
			}
			if (KDB.LDBData03 == 2) {
				ScreenWidth = 1620;
				ScreenHeight = 1080;
			}
			Screen.SetResolution(ScreenWidth, ScreenHeight, false);
		}
		if (optSW == 97) {
			GameObject.Find("GUIPCKai1").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GUIPCKai2").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GUIPCKai3").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		}
		if (optSW == 98) {
			fadeOutCubeSect( GameObject.Find("SC01tgl0"), 0);
			fadeOutCubeSect( GameObject.Find("SC01tgl1"), 0);
			fadeOutCubeSect( GameObject.Find("SC02tgl0"), 0);
			fadeOutCubeSect( GameObject.Find("SC02tgl1"), 0);
			fadeOutCubeSect( GameObject.Find("SC03tgl0"), 0);
			fadeOutCubeSect( GameObject.Find("SC03tgl1"), 0);
			fadeOutTextSect( GameObject.Find("GUIPCKai1"), 0);
			fadeOutTextSect( GameObject.Find("GUIPCKai2"), 0);
			fadeOutTextSect( GameObject.Find("GUIPCKai3"), 0);
		}
		if (optSW == 99) {
			fadeOutCubeSect( GameObject.Find("SC01tgl0"), (Byte)WkClr);
			fadeOutCubeSect( GameObject.Find("SC01tgl1"), (Byte)WkClr);
			fadeOutCubeSect( GameObject.Find("SC02tgl0"), (Byte)WkClr);
			fadeOutCubeSect( GameObject.Find("SC02tgl1"), (Byte)WkClr);
			fadeOutCubeSect( GameObject.Find("SC03tgl0"), (Byte)WkClr);
			fadeOutCubeSect( GameObject.Find("SC03tgl1"), (Byte)WkClr);
			fadeOutTextSect( GameObject.Find("GUIPCKai1"), (Byte)WkClr);
			fadeOutTextSect( GameObject.Find("GUIPCKai2"), (Byte)WkClr);
			fadeOutTextSect( GameObject.Find("GUIPCKai3"), (Byte)WkClr);
		}
	}
//-------------------------------------------------------------------------
// Official News 処理
//-------------------------------------------------------------------------
	void OfficialNewsProc(int optSW) {
		// Reads the news text's current alpha and the panel's position first. Each branch adjusts
		// these copies and writes them back.
		Color32 GBuf01Clr = GameObject.Find("GUINews").GetComponent<GUIText>().material.color;
		int wkGbf01Clr = GBuf01Clr.a;
		Vector3 vfBuff01 = GameObject.Find("WKNews").transform.position ;

		// Setup (-1): start the download once and make sure Word[3] holds a parsable time. An
		// empty value becomes DateTime.MinValue, so the news is due at once. The time is loaded
		// into dt2, and the text is hidden with alpha 0.
		if (optSW == (-1)) {
			if (!TuusinSW) {
				StartCoroutine("OfficialNewsJusin");
				TuusinSW = true;
			}
			CPositionSet.GUIButtonPositionSetting(NewsPs, 0.0f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUINews"), gNewsPs);
			if ((CDB.CDB52ETC.Word[3] == string.Empty) || ((CDB.CDB52ETC.Word[3] == null))) {
				DateTime dTmp = DateTime.MinValue;
				CDB.CDB52ETC.Word[3] = dTmp.ToString();
			}
			dt2 = DateTime.Parse(CDB.CDB52ETC.Word[3]);
			GBuf01Clr = new Color32(GBuf01Clr.r ,GBuf01Clr.g ,GBuf01Clr.b ,0);
			GameObject.Find("GUINews").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("GUINews").GetComponent<GUIText>().material.color = GBuf01Clr;
			return;
		}
		// Option 9 places the arrow and panel at full brightness and restarts the animation at
		// NewsSW 1 instead of 0.
		if (optSW == 9) {
			GameObject.Find("Arrow").transform.position = new Vector3(-220, 305, 100);
			GameObject.Find("WKNews").transform.position = new Vector3(-220, 450, -100);
			fadeOutCubeSect( GameObject.Find("Arrow"), 255);
			fadeOutCubeSect( GameObject.Find("WKNews"), 255);
			NewsSW = 1;
			return;
		}
		if (optSW != 9) {
			dt1 = DateTime.Now;
			if (NewsTxt != string.Empty) {
				// News is shown when the downloaded text differs from the last one shown (Word[2])
				// or when dt2 has passed. The NewsSW steps are separate ifs, so a step that
				// advances also runs the next step in the same call.
				if ((NewsTxt != CDB.CDB52ETC.Word[2]) || (dt1 >= dt2)) {
					if (NewsSW == 0) {
						GameObject.Find("GUINews").GetComponent<GUIText>().text = NewsTxt;
						CDB.CDB52ETC.Word[2] = NewsTxt;
						GameObject.Find("Arrow").transform.position = new Vector3(-220, 305, 100);
						GameObject.Find("WKNews").transform.position = new Vector3(-220, 430, -100);
						NewsSW = 1;
						return;
					}
					// The panel slides 5 per call from 430 to 180, which takes 50 calls. OnGUI can
					// run more than once per frame, so these steps count calls, not frames.
					if (NewsSW == 1) {
						vfBuff01.y = vfBuff01.y - 5;
						if (vfBuff01.y <= 180){
							vfBuff01.y = 180;
							NewsSW = 2;
						}
						GameObject.Find("WKNews").transform.position = vfBuff01;
						GameObject.Find("Arrow").transform.position = new Vector3(-220, 305, 100);
						if (GameObject.Find("GUINews").GetComponent<GUIText>().pixelOffset.x == (-99)) {
							CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUINews"), gNewsPs);
						}
					}
					// Alpha rises 10 per call: 0, 10, up to 250. On the 26th call, 260 is clamped
					// to 255, which also brings the arrow to z -110 and resets its rotation.
					if (NewsSW == 2) {
						wkGbf01Clr = wkGbf01Clr + 10;
						if (wkGbf01Clr >= 255) {
							wkGbf01Clr = 255;
							NewsSW = 3;
							GameObject.Find("Arrow").transform.position = new Vector3(-220, 305, -110);
							GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0.0f ,0.0f ,0.0f);
						}
						GBuf01Clr = new Color32(GBuf01Clr.r ,GBuf01Clr.g ,GBuf01Clr.b ,(byte)wkGbf01Clr);
						GameObject.Find("GUINews").GetComponent<GUIText>().material.color = GBuf01Clr;
					}
					if (NewsSW == 3) {
						CPositionSet.Tenmetu(GameObject.Find("Arrow"));
					}
					// The reverse: alpha falls 10 per call to 0, then the panel slides up 5 per
					// call to 450.
					if (NewsSW == 4) {
						wkGbf01Clr = wkGbf01Clr - 10;
						if (wkGbf01Clr <= 0) {
							wkGbf01Clr = 0;
							NewsSW = 5;
						}
						GBuf01Clr = new Color32(GBuf01Clr.r ,GBuf01Clr.g ,GBuf01Clr.b ,(byte)wkGbf01Clr);
						GameObject.Find("GUINews").GetComponent<GUIText>().material.color = GBuf01Clr;
						GameObject.Find("Arrow").transform.position = new Vector3(-220, 305, 100);
					}
					if (NewsSW == 5) {
						vfBuff01.y = vfBuff01.y + 5;
						if (vfBuff01.y >= 450){
							vfBuff01.y = 450;
							NewsSW = 6;
						}
						GameObject.Find("WKNews").transform.position = vfBuff01;
					}
					// Finished: the next showing is set 8 hours ahead (1 minute in debug) and
					// saved with the CDB write. Together with Word[2], this shows the same news at
					// most once per 8 hours.
					if (NewsSW == 6) {
						if (!UDB.DebugSW) {
							dt2 = dt1.AddHours(8);
						}
						if (UDB.DebugSW) {
							dt2 = dt1.AddMinutes(1);
						}
						CDB.CDB52ETC.Word[3] = dt2.ToString();
						CDBOutput.CDBOutputSect();
						GameObject.Find("GUINews").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
						NewsSW = 0;
					}
				}
			}
			// The text's alpha is forced to 0 unless the panel rests at y 180, so the text is
			// visible only while the panel is fully down.
			if (vfBuff01.y != 180){
				wkGbf01Clr = 0;
				GBuf01Clr = new Color32(GBuf01Clr.r ,GBuf01Clr.g ,GBuf01Clr.b ,(byte)wkGbf01Clr);
				GameObject.Find("GUINews").GetComponent<GUIText>().material.color = GBuf01Clr;
			}
		}
	}
	/// <summary>
	/// Downloads the news page, whose body is comma-separated with a leading flag. Flag 1 joins the
	/// remaining fields with newlines, so "1,A,B" gives A and B on two lines. Flag 0 clears
	/// NewsTxt. On a request error, NewsTxt is emptied and the error is stored for the debug label.
	/// </summary>
	IEnumerator OfficialNewsJusin (){
		String	urlTmp = "https://vps01.renralio.example/aad1/info.html";
		String wkTxt = string.Empty;

		WWWCnt1[0] = Time.frameCount;
		WWWStat[0] = "開始";
		WWW www = new WWW(urlTmp);
		yield return www;

		if (www.error != null) {
			wkTxt = string.Empty;
			NewsTxt = string.Empty;
			WWWText[0] = www.error;
			WWWStat[0] = "例外終了";
			WWWCnt2[0] = Time.frameCount;
			yield break;
		}
		WWWText[0] = "公式News受信";
		wkTxt = www.text;
		String[] wkNews = wkTxt.Split(','); // 文字列を分割し配列に格納
		if (short.Parse(wkNews[0]) == 0 ) {
			NewsTxt = string.Empty;
		}
		if (short.Parse(wkNews[0]) == 1 ) {
			Int16 TBLen = (Int16)wkNews.Length;
			for (Int16 cLoop = 1; cLoop < TBLen; cLoop++){
				if (NewsTxt != string.Empty) {
					 NewsTxt = NewsTxt + '\n';
				}
				NewsTxt = NewsTxt + wkNews[cLoop];
			}
		}
		WWWStat[0] = "正常終了";
		WWWCnt2[0] = Time.frameCount;
	}
//-------------------------------------------------------------------------
// 標準 フェード処理
//-------------------------------------------------------------------------
	void fadeOutTextSect(GameObject GTxt, Byte wClr) {
		// Fades work by grey level, not alpha: the tint becomes (wClr, wClr, wClr) with full
		// alpha, so 0 is black and 255 is full white.
		GTxt.GetComponent<GUIText>().material.color = new Color32(wClr, wClr, wClr, 255);
	}
	/// <summary>
	/// Darken-only version: the new level is the lower of the current red channel and wClr. For
	/// example, current 120 with wClr 200 stays 120, and with wClr 60 it becomes 60.
	/// </summary>
	void fadeOutTextSectOut(GameObject GTxt, Byte wClr) {
		Color32 ColBf = GTxt.GetComponent<GUIText>().material.color;
		Byte ColClr = ColBf.r;
		int wDum1 = (int)ColBf.r;
		int wDum2 = (int)wClr;
		if (wDum1 <= wDum2) {		// 現在の値＜計算値
			GTxt.GetComponent<GUIText>().material.color = new Color32(ColClr, ColClr, ColClr, 255);
		}
		if (wDum1 > wDum2) {		// 現在の値＞計算値
			GTxt.GetComponent<GUIText>().material.color = new Color32(wClr, wClr, wClr, 255);
		}
	}

	/// <summary>
	/// The same grey-level fade for objects drawn by a Renderer.
	/// </summary>
	void fadeOutCubeSect(GameObject GCbe, Byte wClr) {
		GCbe.GetComponent<Renderer>().material.color = new Color32(wClr, wClr, wClr, 255);
	}
	/// <summary>
	/// The darken-only fade for Renderer objects. The exit fade uses it, so nothing brightens while
	/// leaving.
	/// </summary>
	void fadeOutCubeSectOut(GameObject GCbe, Byte wClr) {
		Color32 ColBf = GCbe.GetComponent<Renderer>().material.color;
		Byte ColClr = ColBf.r;
		int wDum1 = (int)ColBf.r;
		int wDum2 = (int)wClr;
		if (wDum1 <= wDum2) {		// 現在の値＜計算値
			GCbe.GetComponent<Renderer>().material.color = new Color32(ColClr, ColClr, ColClr, 255);
		}
		if (wDum1 > wDum2) {		// 現在の値＞計算値
			GCbe.GetComponent<Renderer>().material.color = new Color32(wClr, wClr, wClr, 255);
		}
	}

//-------------------------------------------------------------------------
// バージョンチェック処理
//-------------------------------------------------------------------------
	IEnumerator VerChkStart (){
		// Requests a per-platform page for the current version. If the reply differs from
		// UDB.VerText, a notice is shown in GUIVerText1. The coroutine ends without a request
		// while LDBData15 is 0, and Update starts it again after the privacy step.
		WWWCnt1[1] = Time.frameCount;
		WWWStat[1] = "開始";
		GameObject VerOBJ = GameObject.Find("GUIVerText1");

		if (KDB.LDBData15 == 0) {
			VerOBJ.GetComponent<GUIText>().text = string.Empty;
			WWWStat[1] = "PP関連終了";
			WWWCnt2[1] = Time.frameCount;
			yield break;
		}

		string  guidBase64 = string.Empty;
		string	urlTmp = string.Empty;
		short WebInSW = 0;
        // WebInSW is the number of leading characters of the reply that are skipped before the
        // version number.
        if (Application.platform == RuntimePlatform.Android)    {
			if (UDB.FreeMode) {
				urlTmp = urlAndFree;
				WebInSW = 12;
			}
			if (!UDB.FreeMode) {
				urlTmp = urlAndFull;
				WebInSW = 12;
			}
		}
        if (Application.platform == RuntimePlatform.IPhonePlayer)   {
			if (UDB.FreeMode) {
				urlTmp = urliOSFree;
				WebInSW = 8;
			}
			if (!UDB.FreeMode) {
				urlTmp = urliOSFull;
				WebInSW = 8;
			}
		}
        if ((Application.platform == RuntimePlatform.WindowsPlayer) ||
        	(Application.platform == RuntimePlatform.WindowsEditor))  {
			if (UDB.FreeMode) {
				urlTmp = urlWinFree;
				WebInSW = 3;
			}
			if (!UDB.FreeMode) {
				urlTmp = urlWinFull;
				WebInSW = 12;
			}
		}

		// The id parameter is Word[0] as UTF-8 bytes in Base64; for example, "ab" becomes "YWI=".
		byte[] guidByte = System.Text.Encoding.UTF8.GetBytes(CDB.CDB52ETC.Word[0]);
		guidBase64 = Convert.ToBase64String(guidByte);
		urlTmp = urlTmp + "?id=" + guidBase64;
		if (UDB.DebugSW) {
			print("Access URL:" + urlTmp);
		}

		WWW www = new WWW(urlTmp);
		yield return www;

		if (www.error != null) {
			VerOBJ.GetComponent<GUIText>().text = string.Empty;
			WWWText[1] = www.error;
			WWWStat[1] = "例外終了";
			WWWCnt2[1] = Time.frameCount;
			yield break;
		}
		WWWText[1] = www.text;
		string WebStr = www.text;
		// Versions are compared as floats, so "1.10" and "1.1" count as equal and no notice
		// appears.
		string VerStr = WebStr.Substring(WebInSW);
		float VerFlt = float.Parse(VerStr);
		float UdbFlt = float.Parse(UDB.VerText);
		if (UdbFlt != VerFlt) {
			VerOBJ.GetComponent<GUIText>().text = "Ver." + VerStr + " が公開されています";
		}
		if (UdbFlt == VerFlt) {
			VerOBJ.GetComponent<GUIText>().text = string.Empty;
		}
		WWWStat[1] = "正常終了";
		WWWCnt2[1] = Time.frameCount;
	}
//-------------------------------------------------------------------------
// メモリクラッシュチェック処理
//-------------------------------------------------------------------------
	IEnumerator MemChkStart (){
		// Reports a recorded memory crash. It ends early while LDBData15 is 0 or when UDB.MCrashID
		// is -1 or less. Otherwise it requests memoryCrashURL with the ID appended and, on
		// success, shows a notice in GUIVerText2. A request error leaves the label unchanged.
		WWWCnt1[2] = Time.frameCount;
		WWWStat[2] = "開始";
		GameObject MemOBJ = GameObject.Find("GUIVerText2");

		if (KDB.LDBData15 == 0) {
			MemOBJ.GetComponent<GUIText>().text = string.Empty;
			WWWStat[2] = "PP関連終了";
			WWWCnt2[2] = Time.frameCount;
			yield break;
		}

		if (UDB.MCrashID <= (-1)) {
			MemOBJ.GetComponent<GUIText>().text = string.Empty;
			WWWStat[2] = "crashナシ終了";
			WWWCnt2[2] = Time.frameCount;
			yield break;
		}
		String urlStr = UDB.WebAccess.memoryCrashURL + UDB.MCrashID;
		String webStr = string.Empty;		// Webから帰ったテキストデータ

		if (UDB.DebugSW) {
			print("memoryCrashSend URL:" + urlStr);
		}

		WWW www = new WWW(urlStr);
		yield return www;

		if (www.error != null) {
			WWWText[2] = www.error;
			WWWStat[2] = "例外終了";
			WWWCnt2[2] = Time.frameCount;
			yield break;
		}
		WWWText[2] = www.text;
		webStr = www.text;

		print(webStr + " " + UDB.MCrashID);

		MemOBJ.GetComponent<GUIText>().text = "[データ保護の為、タイトル画面に戻りました]";
		WWWStat[2] = "送信終了";
		WWWCnt2[2] = Time.frameCount;
	}
}
