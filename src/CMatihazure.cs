/*
 * Runs an out-of-town menu screen in which the player picks a dungeon, resumes a party already out
 * adventuring, saves, quits, or leaves for the town, the library or the settings scene. Work is
 * split between two Unity callbacks. OnGUI reads on-screen buttons, touches, the wheel and keys
 * latched by Update, turns them into an action code, moves cursors and plays sounds, then stores a
 * pending step in EnterSW. Update waits until OnGUI has advanced EnterCnt to KDB.KeyResponse, then
 * runs that step: it fades out, rearranges objects, or loads another scene. CtrlSW picks which
 * sub-menu is live, and ErrorSW picks a message overlay that blocks other input until it is
 * dismissed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Update and OnGUI share state only through the private fields below. OnGUI records what was
/// chosen, and Update acts on it after the delay. A new step should therefore set EnterSW in OnGUI
/// and do its work in Update, so that the EnterCnt delay and fade apply to it.
/// </summary>
public class CMatihazure:MonoBehaviour {

	/// <summary>
	/// True means the mouse path is used for scrolling and long presses; Start sets it to false on
	/// iPhone and Android builds, which switches OnGUI and KeySetProc to reading the first touch
	/// instead.
	/// </summary>
	private bool mouseSW = true;
	private	Vector2 ErrTP  = new Vector2(480, 410);

	public	GUIStyle NonSty;

	/// <summary>
	/// Chooses the live sub-menu and its cursor. 0 is the main grid (Cursor170), 1 is dungeon
	/// choice and 4 is save/quit (both Cursor350), 2 is the entry tips screen (Arrow), 3 is the
	/// party list (Cursor580), and -999 is the quit dialog (QuitCursor).
	/// </summary>
	private	short	CtrlSW;
	/// <summary>
	/// Pending step code written by OnGUI and consumed by Update; 0 means idle. Most codes wait for
	/// EnterCnt to reach KDB.KeyResponse, but 998 runs at once and 303 waits for its own fixed
	/// count of 240.
	/// </summary>
	private	short	EnterSW;
	/// <summary>
	/// Counts OnGUI calls while EnterSW is nonzero, so it paces delays and fades. Unity can call
	/// OnGUI more than once per frame, so one count is not always one frame.
	/// </summary>
	private	short	EnterCnt;
	/// <summary>
	/// Overlay code. 1 means manual save done, 2 means background view, 3 means no party out, 4
	/// means no party selected, and 11 means not allowed in free mode. While it is nonzero, any key
	/// or button press becomes ShoriSW 999, which dismisses the overlay.
	/// </summary>
	private	short	ErrorSW;
	/// <summary>
	/// Holds CtrlSW while the background view (ErrorSW 2) is shown; EnterSW 999 copies it back.
	/// </summary>
	private	short	CtrlSWSv;
	/// <summary>
	/// Camera1Sv and Camera2Sv record whether CameraSub and CameraSub1 were enabled when
	/// HaikeiDisplay(1) ran, so that mode 3 re-enables only the cameras that were on.
	/// </summary>
	private	short	Camera1Sv;
	private	short	Camera2Sv;
	/// <summary>
	/// 0 or 1, set in Update as EnterSW minus 15 (15 gives 0, 16 gives 1); it picks the entry
	/// message and the starting floor in tipsDisp and OnGUI.
	/// </summary>
	private short   DgnSW;
	/// <summary>
	/// Key or gamepad code latched by Update and cleared by OnGUI when it copies it into ShoriSW. 1
	/// to 4 are up, down, left and right; 5 is confirm, 6 is back, 7 is F12, 8 is S, 9 is A and 10
	/// is C.
	/// </summary>
	private short   Inkey;
	/// <summary>
	/// Time limit for a long press on the Pkey button. It is set to Time.time plus one second on
	/// press, and 0 means no press is being tracked.
	/// </summary>
	private float   TwTime;
	/// <summary>
	/// Scratch copy of Cursor170's position, used to push the cursor to z 100 while an error is
	/// shown and bring it back to z -100 afterwards.
	/// </summary>
	private Vector3 CursorSave;
	/// <summary>
	/// EntMsgCnt (0 to 3) is how many dots follow the entry message; EntTenCnt counts OnGUI calls
	/// up to 40 between dot updates.
	/// </summary>
	private	short	EntMsgCnt;
	private	short	EntTenCnt;
	/// <summary>
	/// ySiten is the drag anchor and ySyuten the latest pointer y, both in GUI coordinates with y
	/// growing downward; comparing them scrolls the party list.
	/// </summary>
	private float	ySiten;
	private float	ySyuten;
	/// <summary>
	/// Distance between anchor and pointer; once it passes one eighth of the screen height, the
	/// list moves one row.
	/// </summary>
	private float	yMoveByo;
	/// <summary>
	/// Set to 1 when a touch drag has scrolled the list, so that releasing that drag is not also
	/// taken as a tap on a row; reset on each new touch.
	/// </summary>
	private short	yMoveSw;
	/// <summary>
	/// HnListLen is the number of entries in HnListStr, and HnListPos is the index of the entry
	/// shown in the first of the six visible rows.
	/// </summary>
	private short	HnListLen;
	private short	HnListPos;
	private short	HnListBun;
	/// <summary>
	/// HnListSnd is the comma-separated party list from CKansu.PTList(1), passed on unchanged
	/// inside "3,pos,list" messages; HnListStr is its split form, and each entry is parsed as a
	/// short when picked.
	/// </summary>
	private	string	HnListSnd;
	private string[]	HnListStr;
	/// <summary>
	/// InpWhl is this frame's wheel axis, and InpWhlUpDw is its running sum. The sum is consumed as
	/// one list step once it reaches plus or minus 0.2, and dropped in the other modes.
	/// </summary>
	private float InpWhl;
	private float InpWhlUpDw;
	
	/// <summary>
	/// Screen positions passed to CPositionSet.GUItextPositionSetTantai for the moon label and the
	/// six main-menu texts.
	/// </summary>
	private	Vector2 GuiMoonPs = new Vector2(728, 585);
	private	Vector2 GuiT01Pos = new Vector2(390, 535);
	private	Vector2 GuiT02Pos = new Vector2(390, 455);
	private	Vector2 GuiT03Pos = new Vector2(390, 375);
	private	Vector2 GuiT04Pos = new Vector2(570, 535);
	private	Vector2 GuiT05Pos = new Vector2(570, 455);
	private	Vector2 GuiT06Pos = new Vector2(570, 375);
	
	/// <summary>
	/// Positions for the three rows shared by dungeon choice and save/quit (GuiDgn and GEnd texts),
	/// for the entry panel texts, and for the party-name lines.
	/// </summary>
	private	Vector2 GUIText05Pos = new Vector2(480, 548);
	private	Vector2 GUIText06Pos = new Vector2(480, 467);
	private	Vector2 GUIText07Pos = new Vector2(480, 387);
	private	Vector2 EntMsgPos = new Vector2(480, 500);
	private	Vector2 EntTipsPos = new Vector2(480, 420);
	private	Vector2 GNmLbl = new Vector2(484, 208);
	private	Vector2 GNm1Ps = new Vector2(484, 178);
	private	Vector2 GNm2Ps = new Vector2(484, 152);
	private	Vector2 GNm3Ps = new Vector2(484, 126);
	private	Vector2 GNm4Ps = new Vector2(484, 100);
	private	Vector2 GNm5Ps = new Vector2(484, 74);
	private	Vector2 GNm6Ps = new Vector2(484, 48);
	
	/// <summary>
	/// Eight-float button records. Elements 0 to 3 are the layout passed to
	/// CPositionSet.GUIButtonPositionSetting, and elements 4 to 7 are the x, y, width and height
	/// read by GUI.Button in OnGUI. The six Hzr records form the two-column main grid.
	/// </summary>
	private	float[]		Hzr01Pos = new float[] {	305,  65, 180, 80,  -99,  -99, 0, 0};
	private	float[]		Hzr02Pos = new float[] {	305, 145, 180, 80,  -99,  -99, 0, 0};
	private	float[]		Hzr03Pos = new float[] {	305, 225, 180, 80,  -99,  -99, 0, 0};
	private	float[]		Hzr04Pos = new float[] {	480, 65, 180, 80,  -99,  -99, 0, 0};
	private	float[]		Hzr05Pos = new float[] {	480, 145, 180, 80,  -99,  -99, 0, 0};
	private	float[]		Hzr06Pos = new float[] {	480, 225, 180, 80,  -99,  -99, 0, 0};
	/// <summary>
	/// Wider single-column rows used both by the dungeon choice (CtrlSW 1) and by the save/quit
	/// sub-menu (CtrlSW 4).
	/// </summary>
	private	float[]		HDgn01Ps = new float[] {	305,  65, 350, 80,  -99,  -99, 0, 0};
	private	float[]		HDgn02Ps = new float[] {	305, 145, 350, 80,  -99,  -99, 0, 0};
	private	float[]		HDgnRtPs = new float[] {	305, 225, 350, 80,  -99,  -99, 0, 0};
	/// <summary>
	/// EzySta is the status-area button (ShoriSW 10), and HikPos is the large area that starts the
	/// background view (ShoriSW 991).
	/// </summary>
	private	float[]		EzySta = new float[] {	175, 425, 610, 200,    0,    0, 0, 0};  
	private	float[]		HikPos = new float[] {	175,  30, 610, 385,    0,    0, 0, 0};
	/// <summary>
	/// Party-list row buttons (six rows plus BLstRt for the back row). ButtonSetItiran fills them
	/// from UDB.wkArea.
	/// </summary>
	private	float[]		BLst01 = new float[8];
	private	float[]		BLst02 = new float[8];
	private	float[]		BLst03 = new float[8];
	private	float[]		BLst04 = new float[8];
	private	float[]		BLst05 = new float[8];
	private	float[]		BLst06 = new float[8];
	private	float[]		BLstRt = new float[8];
	/// <summary>
	/// Touch drag area for list scrolling. Its initial values are replaced by ButtonSLDPosSet for
	/// control layouts 1 to 6.
	/// </summary>
	private float[]		CllSLD = new float[] {	185, 118, 580, 400,    0,    0, 0, 0};
	/// <summary>
	/// Names of the GUIText cells in the list's eight rows, three columns each; fade 304 clears
	/// their text.
	/// </summary>
	private string[]	ItNm1a = new string[] {"I001a", "I011a", "I021a", "I031a", "I041a", "I051a", "I061a", "I071a"};
	private string[]	ItNm2a = new string[] {"I002a", "I012a", "I022a", "I032a", "I042a", "I052a", "I062a", "I072a"};
	private string[]	ItNm3a = new string[] {"I003a", "I013a", "I023a", "I033a", "I043a", "I053a", "I063a", "I073a"};
	
	/// <summary>
	/// Sets up the scene once. It fixes the frame rate, runs the key and config loaders when
	/// KDB.UDBReadSW is 0, sets audio, hides background art in wireframe mode, lays out every
	/// button record, and reads the list row rectangles.
	/// </summary>
	void Start() {
		
		//垂直同期 無効化
		QualitySettings.vSyncCount = 0;
		
		// 60Fpsに(デフォルトは30Fps)
		Application.targetFrameRate = 60;
		
		KDB.HikSw = 0;
		
		// Update calls CKansu.memoryCrash(1010) whenever CDB.crashChk is not 1, so the assignment
		// at the end of this block is part of what keeps the scene running after this setup path.
		if (KDB.UDBReadSW == 0) {
			UDBCreate.UDBCreateSect();//UDBカーソルセット
			KDBInput.KDBInputSect();//カーソルキー、確定キー入力
			KDBInput.LDBInputSect();//その他のキー入力
			CDBInput.CDBInputSect();//その他のキー入力
			CDB.crashChk = 1;
		}
		
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000, 9000, 10);
		// The clip and volume are always set, but Play is called only when BGMKeizoku is 0. With
		// 1, the music already playing from the previous scene goes on without restarting.
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM10;
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;
		GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume =KDB.VolumeSE;
		GameObject.Find("GuiMoon").GetComponent<GUIText>().text = CKansu.Geturei();
		if (KDB.BGMKeizoku == 0) {
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
		}
		// Wireframe mode swaps the background for a black material, hides the frame, and blanks
		// the hint text that OnGUI otherwise writes.
		if (KDB.WireFrameSW == 1) {
			GameObject.Find("MtHzrHaikei").GetComponent<Renderer>().material = Resources.Load("Kabe/BlackOnly", typeof(Material)) as Material;
			GameObject.Find("MtHzrWkHG").GetComponent<Renderer>().enabled = false;
			GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty;
		}
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			mouseSW = false;
		}
		if (Application.platform == RuntimePlatform.Android) {
			mouseSW = false;
		}
		
		CRan.SeedChange();
		
		// The button records must be processed here before the first OnGUI call, because OnGUI
		// builds its Rects from elements 4 to 7.
		CPositionSet.GUItextPositionSetting ();				//GUIText				
		CPositionSet.KeyImagePositionSetting ();			//キーイメージ			
		CPositionSet.GUIButtonPositionSetting (Hzr01Pos, 0f);				
		CPositionSet.GUIButtonPositionSetting (Hzr02Pos, 0f);				
		CPositionSet.GUIButtonPositionSetting (Hzr03Pos, 0f);				
		CPositionSet.GUIButtonPositionSetting (Hzr04Pos, 0f);				
		CPositionSet.GUIButtonPositionSetting (Hzr05Pos, 0f);				
		CPositionSet.GUIButtonPositionSetting (Hzr06Pos, 0f);				
		CPositionSet.GUIButtonPositionSetting (EzySta, 0f);				
		CPositionSet.GUIButtonPositionSetting (HikPos, 0f);				
		// SendMessage runs the receiver's method at once, so the status line and the list layout
		// are prepared before the next two calls.
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");	//画面左上のGUIText(現在の状態)指定
		GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos");//SLDGauge指定
		// Order matters: ButtonSLDPosSet reads BLstRt[5], so it runs after ButtonSetItiran has
		// processed BLstRt.
		ButtonSetItiran ();
		ButtonSLDPosSet ();
		// CDB50ETC.SW[89] marks that the help hint has been shown; it is set to 1 here, so the
		// blinking hint starts only on the first visit with this data.
		if (CDB.CDB50ETC.SW[89] == 0) {
			CDB.CDB50ETC.SW[89] = 1;
			KDB.HelpYudoSW = 1;
			CPositionSet.HelpYudoTenmetu();
		}
	}

	/// <summary>
	/// Runs once per frame. It checks data integrity, handles the quit dialog and its result,
	/// latches at most one key into Inkey, and then runs whichever EnterSW step is due.
	/// </summary>
	void Update(){
		
		// A party ID of 0 or less, or a crashChk that is not 1, sends the game to memoryCrash and
		// stops all processing for this frame.
		if (UDB.UDB01Szk.ID[0] <= 0) {
			CKansu.memoryCrash (10);
			return;
		}
		if (CDB.crashChk != 1) {
			CKansu.memoryCrash (1010);
			return;
		}
		
		// While the help screen is open, both this method and OnGUI return at once, freezing the
		// menu.
		if (KDB.HelpDispSW) {
			return;
		}
		
		// On Windows (platformSW 3), holding Home, Escape or Menu opens the quit dialog unless the
		// background view is active (HikSw 1). GetKey fires on every frame the key is held, so the
		// guard keeps -999 from overwriting the CtrlSW saved on the first frame.
		if (KDB.platformSW == 3) {//windows
			if (KDB.HikSw == 0) {
				if (Input.GetKey (KeyCode.Home) || Input.GetKey (KeyCode.Escape) || Input.GetKey (KeyCode.Menu)) {
					if (CtrlSW != -999) {
						KDB.QuitCtrlSW = CtrlSW;
					}
					KDB.QuitEntSW = 0;
					KDB.QuitEntCnt = 0;
					CtrlSW = -999; 
					KDB.KDBQuitSet (0);
					return;
				}
			}
		}
		// OnGUI counts QuitEntCnt after a dialog choice. Choice 1 quits the application; choice 2
		// closes the dialog through KDBQuitSet(1) and restores the saved sub-menu.
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			Application.Quit ();
		}
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			KDB.KDBQuitSet (1);
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}
		
		// With the debug flag on, F1 records this scene's name and loads the check scene.
		if (Input.GetKey (KeyCode.F1) && UDB.DebugSW == true) {
			// デバックスクリーン呼び出し
			UDB.DebugScene = "MatiHazure01";
			Application.LoadLevel ("CheckIt");
		}
		
		// Each key returns at once, so only one key is latched per frame. That frame also skips
		// the wheel, the gamepad, the save text and the EnterSW steps below, which run on the next
		// frame. On Windows, Escape with HikSw 0 is caught by the quit check above first.
		if (Input.GetKeyDown (KeyCode.UpArrow)) {
			Inkey = 1; 
			return;
		}
		if (Input.GetKeyDown (KeyCode.Keypad8)) {
			Inkey = 1; 
			return;
		}
		
		if (Input.GetKeyDown (KeyCode.DownArrow)) {
			Inkey = 2; 
			return;
		}
		if (Input.GetKeyDown (KeyCode.Keypad2)) {
			Inkey = 2; 
			return;
		}
		
		if (Input.GetKeyDown (KeyCode.LeftArrow)) {
			Inkey = 3; 
			return;
		}
		if (Input.GetKeyDown (KeyCode.Keypad4)) {
			Inkey = 3; 
			return;
		}
		
		if (Input.GetKeyDown (KeyCode.RightArrow)) {
			Inkey = 4; 
			return;
		}
		if (Input.GetKeyDown (KeyCode.Keypad6)) {
			Inkey = 4; 
			return;
		}
		
		if (Input.GetKeyDown (KeyCode.Z)) {
			Inkey = 5; 
			return;
		}
		if (Input.GetKeyDown (KeyCode.Return)) {
			Inkey = 5; 
			return;
		}
		
		if (Input.GetKeyDown (KeyCode.X)) {
			Inkey = 6;
			return;
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Inkey = 6;
			return;
		}
		
		if (Input.GetKeyDown (KeyCode.F12)) {
			Inkey = 7; 
			return;
		}
	
		if (Input.GetKeyDown (KeyCode.S)) {
			Inkey = 8; 
			return;
		}
		if (Input.GetKeyDown (KeyCode.A)) {
			Inkey = 9; 
			return;
		}
		if (Input.GetKeyDown (KeyCode.C)) {
			Inkey = 10; 
			return;
		}
		// The wheel is summed instead of used per frame; OnGUI acts on the sum only in the party
		// list and clears it in the other modes.
		InpWhl = Input.GetAxis ("Mouse ScrollWheel");
		if (InpWhl != 0) {
			InpWhlUpDw = InpWhlUpDw + InpWhl;
		}
		// The gamepad is polled only when no key is waiting in Inkey, so a key press is not
		// overwritten before OnGUI reads it.
		if (Inkey == 0) {
			Inkey = CPositionSet.GamePadRtn (0);
		}
		// SaveCnt counts down the save text display; OnGUI sets it to 255 when manual save is
		// chosen.
		if (KDB.SaveCnt > 0) {
			KDB.SaveCnt = CPositionSet.SaveTextDisp (KDB.SaveCnt);
		}
		
		// F12 step: after the delay it sets ResetSW, clears BGMKeizoku so the next scene's music
		// starts, and loads Title01.
		if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse) {
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel ("Title01");
		}
		
		// Help step. cwdb is KDB.KeyResponse minus EnterCnt, times 6.2, clamped at 0. The fade
		// runs only during the last 40 counts, so cwdb starts at most 40 × 6.2 = 248 and drops to
		// 0. With KeyResponse at 60, for example, the fade begins at count 20 (248) and is 31 at
		// count 55.
		if (EnterSW == 9) {
			float	cwdb = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (cwdb <= 0) {
				cwdb = 0;
			}
			if ((EnterCnt + 40) >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut (2, cwdb);			 
			}
			// At the end it restores full opacity and opens help page 1701; HelpDispSW then
			// freezes this screen until the help script clears it.
			if (EnterCnt >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut (2, 255);
				EnterSW = 0;
				EnterCnt = 0;
				KDB.HelpDispSW = true;
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find ("HelpScript").SendMessage ("HelpDisp", 1701);
			}
		}
		
		// Toggles the status mode between 0 and 1; any other value of KDBEzySW is left unchanged.
		if (EnterSW == 10 && EnterCnt >= KDB.KeyResponse) {
			EnterSW = 0;
			EnterCnt = 0;
			if (KDB.KDBEzySW == 1) {
				KDB.KDBEzySW = 0;
			} else {
				if (KDB.KDBEzySW == 0) {
					KDB.KDBEzySW = 1;
				}
			}
		}
		
		
		//冒険に出るSW=11
		if (EnterSW == 11 && EnterCnt >= KDB.KeyResponse) {
			// SW[3] holds the selected party ID. With none, error 4 is shown and Cursor170 is
			// pushed to z 100 until step 999 brings it back. Otherwise the main texts move off
			// screen, the three dungeon rows appear, and CtrlSW becomes 1.
			if (CDB.CDB50ETC.SW[3] <= 0) {
				ErrorSW = 4;
				EnterSW = 998;
				CursorSave = GameObject.Find ("Cursor170").transform.position;
				GameObject.Find ("Cursor170").transform.position = new Vector3 (CursorSave.x, CursorSave.y, 100);
				return;
			} else {
				// タイトル・向き・パーティネーム・ダンジョン１・ダンジョン２・ダンジョン３読み込み
				GameObject.Find ("GuiTitle").GetComponent<GUIText> ().text = "冒険に出る";
				GameObject.Find ("GuiTxt01").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);	// 画面外（上）
				GameObject.Find ("GuiTxt02").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);	// 画面外（上）
				GameObject.Find ("GuiTxt03").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);	// 画面外（上）
				GameObject.Find ("GuiTxt04").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);	// 画面外（上）
				GameObject.Find ("GuiTxt05").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);	// 画面外（上）
				GameObject.Find ("GuiTxt06").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);	// 画面外（上）
				CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GuiDgn01"), GUIText05Pos);				// 塔が狙い
				CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GuiDgn02"), GUIText06Pos);				// 遺跡リル・マシュール
				CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GuiDgnRt"), GUIText07Pos);				// ひとつ戻る
				CPositionSet.GUIButtonPositionSetting (HDgn01Ps, 0f);
				CPositionSet.GUIButtonPositionSetting (HDgn02Ps, 0f);
				CPositionSet.GUIButtonPositionSetting (HDgnRtPs, 0f);
				GameObject.Find ("Cursor350").transform.position = new Vector3 (0, 215, -100);					// ダンジョン選択(オン) 
				GameObject.Find ("Cursor170").transform.position = new Vector3 (-90, 215, 10);					// 街はずれ選択(オフ)
				// The ruins row is drawn in colour Iro[4] unless SW[5] is 1 and the game is not in
				// free mode, in which case it uses Iro[0].
				GameObject.Find ("GuiDgn02").GetComponent<GUIText> ().material.color = KDB.Iro[4];
				if (CDB.CDB50ETC.SW[5] == 1 && !UDB.FreeMode) {
					GameObject.Find ("GuiDgn02").GetComponent<GUIText> ().material.color = KDB.Iro[0];
				}
				CtrlSW = 1;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		
		// Split always returns at least one element, so an empty list string gives a single empty
		// entry and error 3. A non-empty list is laid out by ItiranHyouReady, and CtrlSW 3 hands
		// input to the list.
		if (EnterSW == 12 && EnterCnt >= KDB.KeyResponse) {
			HnListSnd = CKansu.PTList (1);
			HnListStr = HnListSnd.Split (',');
			HnListLen = (short)HnListStr.Length;
			if (HnListStr[0] == string.Empty) {
				ErrorSW = 3;
				EnterSW = 998;
				CursorSave = GameObject.Find ("Cursor170").transform.position;
				GameObject.Find ("Cursor170").transform.position = new Vector3 (CursorSave.x, CursorSave.y, 100);
			} else {
				ItiranHyouReady ();
				CtrlSW = 3;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}

		// Opens the save/quit sub-menu, which reuses the dungeon-choice button records.
		if (EnterSW == 13 && EnterCnt >= KDB.KeyResponse) {
			ObjSetting (2);
			CtrlSW = 4;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//街に戻る
		if (EnterSW == 14) {
			float	cwdb = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (cwdb <= 0) {
				cwdb = 0;
			}
			if ((EnterCnt + 40) >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut (1, cwdb);			 
			}
			if (EnterCnt >= KDB.KeyResponse) {
				KDB.BGMKeizoku = 0;
				Application.LoadLevel ("Town01");
			}
		}
		
		//塔・遺跡を選択SW=15-16
		if (EnterSW >= 15 && EnterSW <= 16 && EnterCnt >= KDB.KeyResponse) {
			if (CDB.CDB50ETC.SW[3] <= 0) {
				ErrorSW = 4;
			}
			if (UDB.FreeMode && EnterSW == 16) {
				ErrorSW = 11;
			}
			if (ErrorSW >= 4) {
				EnterSW = 998;
				CursorSave = GameObject.Find ("Cursor170").transform.position;
				GameObject.Find ("Cursor170").transform.position = new Vector3 (CursorSave.x, CursorSave.y, 100);
				return;
			}
			// The trophy whose ID is 2 (tower) or 3 (ruins) is marked earned only the first time,
			// while okSW is still 0; IndexOf returns -1 if no such trophy exists, and that case is
			// skipped.
			short	TrpItem = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)2);
			if (TrpItem >= 0 && EnterSW == 15 && CDB.CDB21Trophy.okSW[TrpItem] == 0) {
				CDB.CDB21Trophy.okSW[TrpItem] = 1;
				CDB.CDB21Trophy.flg1[TrpItem] = 1;
			}
			TrpItem = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)3);
			if (TrpItem >= 0 && EnterSW == 16 && CDB.CDB21Trophy.okSW[TrpItem] == 0) {
				CDB.CDB21Trophy.okSW[TrpItem] = 1;
				CDB.CDB21Trophy.flg1[TrpItem] = 1;
			}
			// DgnSW must be set before step 301 finishes, because tipsDisp reads it then.
			DgnSW = (short)(EnterSW - 15);
			EnterSW = 301;
			EnterCnt = 0;
		}
		
		//街はずれに戻るSW=17
		if (EnterSW == 17 && EnterCnt >= KDB.KeyResponse) {
			ObjSetting (1);
			GameObject.Find ("GuiTitle").GetComponent<GUIText> ().text = "街はずれ";
			GameObject.Find ("GuiDgn01").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);	// 画面外（上）
			GameObject.Find ("GuiDgn02").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);	// 画面外（上）
			GameObject.Find ("GuiDgnRt").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);	// 画面外（上）
			GameObject.Find ("Cursor170").transform.position = new Vector3 (-90, 215, -100);
			GameObject.Find ("Cursor350").transform.position = new Vector3 (-90, 215, 10);
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//図書館へ行くSW=18
		if (EnterSW == 18) {
			float	cwdb = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (cwdb <= 0) {
				cwdb = 0;
			}
			if ((EnterCnt + 40) >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut (1, cwdb);
			}
			if (EnterCnt >= KDB.KeyResponse) {
				KDB.BGMKeizoku = 1;
				UDB.Matagi.ID = 112;
				UDB.Matagi.SceneName = "MatiHazure01";
				Application.LoadLevel ("Library");
			}
		}
		
		//設定を開くSW=19
		if (EnterSW == 19) {
			float	cwdb = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (cwdb <= 0) {
				cwdb = 0;
			}
			if ((EnterCnt + 40) >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut (1, cwdb);			 
			}
			if (EnterCnt >= KDB.KeyResponse) {
				KDB.BGMKeizoku = 1;
				UDB.Matagi.ID = 102;
				UDB.Matagi.SceneName = "MatiHazure01";
				Application.LoadLevel ("Config");
			}
		}
		//出発先選択SW=31-36
		if (EnterSW >= 31 && EnterSW <= 36 && EnterCnt >= KDB.KeyResponse) {
			if (EnterSW == 31) {CDB.CDB50ETC.SW[3] = short.Parse (HnListStr[HnListPos + 0]);}
			if (EnterSW == 32) {CDB.CDB50ETC.SW[3] = short.Parse (HnListStr[HnListPos + 1]);}
			if (EnterSW == 33) {CDB.CDB50ETC.SW[3] = short.Parse (HnListStr[HnListPos + 2]);}
			if (EnterSW == 34) {CDB.CDB50ETC.SW[3] = short.Parse (HnListStr[HnListPos + 3]);}
			if (EnterSW == 35) {CDB.CDB50ETC.SW[3] = short.Parse (HnListStr[HnListPos + 4]);}
			if (EnterSW == 36) {CDB.CDB50ETC.SW[3] = short.Parse (HnListStr[HnListPos + 5]);}
			EnterSW = 304;
			EnterCnt = 0;
		}
		//街はずれに戻る SW=37
		if (EnterSW == 37 && EnterCnt >= KDB.KeyResponse) {
			ObjSetting (1);
			GameObject.Find ("Script_Itiran").SendMessage ("ItiranEraser");
			GameObject.Find ("Cursor170").transform.position = new Vector3 (-90, 135, -100);
			GameObject.Find ("Cursor350").transform.position = new Vector3 (0, 215, 100);
			CPositionSet.KeyImageDepth (0);
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//手動セーブSW=41
		if (EnterSW == 41 && EnterCnt >= KDB.KeyResponse) {
			CPositionSet.AutoSaveProc ();
			ErrorSW = 1;
			EnterSW = 998;
			EnterCnt = 0;
		}
		//終了SW=42
		if (EnterSW == 42 && EnterCnt >= KDB.KeyResponse) {
			if (CtrlSW != -999) {
				KDB.QuitCtrlSW = CtrlSW;
			}
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
			CtrlSW = -999; 
			EnterSW = 0;
			EnterCnt = 0;
			KDB.KDBQuitSet (0);
			return;
		}
		//街はずれに戻るSW=43
		if (EnterSW == 43 && EnterCnt >= KDB.KeyResponse) {
			ObjSetting (1);
			GameObject.Find ("Cursor170").transform.position = new Vector3 (-90, 215, -100);
			GameObject.Find ("Cursor350").transform.position = new Vector3 (-90, 215, 10);
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//塔へ・遺跡へ301-302　フェードアウト
		if (EnterSW == 301) {
			float	cwdb = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (cwdb <= 0) {
				cwdb = 0;
			}
			byte	culub = (byte)cwdb;
			if ((EnterCnt + 40) >= KDB.KeyResponse) {
				GameObject.Find ("MtHzrHaikei").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("MtHzrSelWK").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("Cursor170").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("Cursor350").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("GuiTxt01").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("GuiTxt02").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("GuiTxt03").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("GuiTxt04").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("GuiTxt05").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("GuiTxt06").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("GuiDgn01").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("GuiDgn02").GetComponent<GUIText>().material.color = new Color32(80, 80, 120, culub);
				GameObject.Find ("GuiDgnRt").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
			}
			// After the fade, tipsDisp sets the party's starting floor, saves, and shows the entry
			// panel; CtrlSW 2 then waits for any input to move on.
			if (EnterCnt >= KDB.KeyResponse) {
				tipsDisp ();
				CtrlSW = 2; //タウンティップスのコントロール
				EnterSW = 0;
				EnterCnt = 0;
			}
		}	 
		//塔へ・遺跡へ301-302　フェードアウト
		if (EnterSW == 302) {
			float	cwdb = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (cwdb <= 0) {
				cwdb = 0;
			}
			byte	culub = (byte)cwdb;
			if ((EnterCnt + 40) >= KDB.KeyResponse) {
				GameObject.Find ("MtHzrTitle").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("MtHzrEnt").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("MtHzrEntTips").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("Arrow").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("GuiTitle").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("EntMsg").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("EntTips").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
			}			
			if (EnterCnt >= KDB.KeyResponse) {
				CtrlSW = 3; //塔へ・遺跡へのコントロール
				EnterSW = 303;
				EnterCnt = 0;
			}
		}			 
		//塔へ・遺跡へ301-302　キャンプに移動
		if (EnterSW == 303) {
			if (EnterCnt == 10) {GameObject.Find ("SEPlayer").SendMessage ("SEf1Play");}
			if (EnterCnt == 50) {GameObject.Find ("SEPlayer").SendMessage ("SEf2Play");}
			if (EnterCnt == 90) {GameObject.Find ("SEPlayer").SendMessage ("SEf1Play");}
			if (EnterCnt == 130) {GameObject.Find ("SEPlayer").SendMessage ("SEf2Play");}
			if (EnterCnt == 170) {GameObject.Find ("SEPlayer").SendMessage ("SEf1Play");}
			if (EnterCnt == 210) {GameObject.Find ("SEPlayer").SendMessage ("SEf2Play");}
			if (EnterCnt >= 240) {
				CDBSort.CDB07UpdateDgn (CDB.CDB50ETC.SW[3]);
				KDB.BGMKeizoku = 0;
				CDB.CDB50ETC.SW[7] = 1;
				CDB.CDB50ETC.SW[8] = CRan.CreRan(1, 300);	//キャンプでの行動決定のための乱数値
				Application.LoadLevel ("Camp");
			}
		}
		// Resume path: fades the list and clears all 24 cells, then loads Camp. Unlike step 303,
		// it does not update dungeon data.
		if (EnterSW == 304) {
			float	cwdb = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (cwdb <= 0) {
				cwdb = 0;
			}
			byte	culub = (byte)cwdb;
			if ((EnterCnt + 40) >= KDB.KeyResponse) {
				GameObject.Find ("MtHzrTitle").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("Cursor580").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("ItiWaku0").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("ItiWaku1").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("ItiWaku9").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("ItiScBar").GetComponent<Renderer>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("GuiTitle").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("ItiPage").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
				GameObject.Find ("IReta").GetComponent<GUIText>().material.color = new Color32(culub, culub, culub, culub);
				for (short i = 0;i < 8;i++) {
					GameObject.Find (ItNm1a[i]).GetComponent<GUIText>().text = "";
					GameObject.Find (ItNm2a[i]).GetComponent<GUIText>().text = "";
					GameObject.Find (ItNm3a[i]).GetComponent<GUIText>().text = "";
				}
			}			
			if (EnterCnt >= KDB.KeyResponse) {
				KDB.BGMKeizoku = 0;
				CDB.CDB50ETC.SW[7] = 1;
				CDB.CDB50ETC.SW[8] = CRan.CreRan(1, 300);//キャンプでの行動決定のための乱数値
				Application.LoadLevel ("Camp");
			}
		}	 
		
		//背景表示SW=991
		if (EnterSW == 991) {
			ErrorSW = 2;
			float	cwdb = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (cwdb <= 0) {
				cwdb = 0;
			}
			if ((EnterCnt + 40) >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut (1, cwdb);				
			}
			if (EnterCnt >= KDB.KeyResponse) {
				GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
				HaikeiDisplay (2);
				CtrlSWSv = CtrlSW;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		//ErrSW 1
		if (EnterSW == 998) {
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
			GameObject.Find("ErrCube").transform.position = new Vector3(0, 90, 120);		//表示するObject
			GameObject.Find("ErrPoint").transform.position = new Vector3(0, 5, 110);		//点滅用点
			string			cSt = string.Empty;	
			if (ErrorSW == 1) {cSt = "＊ゲームデータを手動セーブしました＊";
				if (UDB.FreeMode && CDB.CDB51ETC.SW[5] >= KDB.FreeSaveMax) {
					cSt += '\n';
					cSt += "・Free版のSave回数上限を超えています" + '\n';
					cSt += "・AutoSaveも行われません";
				}
			}
			if (ErrorSW == 3) {cSt = "＊冒険中のパーティはありません＊";}	
			if (ErrorSW == 4) {cSt = "＊操作中のパーティがありません＊";}
			if (ErrorSW == 11) {cSt = "＊Free版では探索できません＊";}
			GameObject.Find("ErrText").GetComponent<GUIText>().text = cSt;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			EnterSW = 0;
			EnterCnt = 0;
		}
		//ErrSW 2
		if (EnterSW == 999 && EnterCnt >= KDB.KeyResponse) {
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
			GameObject.Find("ErrCube").transform.position = new Vector3(0, 2000, 120);		//表示するObjectの座標
			GameObject.Find("ErrPoint").transform.position = new Vector3(0, 2000, 110);		//点滅用Objectの座標
			GameObject.Find("ErrText").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外上
			if (ErrorSW == 2) {
				CtrlSW = CtrlSWSv;
				HaikeiDisplay (3);
			}
			if (ErrorSW >= 3 && ErrorSW <= 4) {
				CursorSave = GameObject.Find ("Cursor170").transform.position;
				GameObject.Find ("Cursor170").transform.position = new Vector3 (CursorSave.x, CursorSave.y, -100);
			}
			if (ErrorSW == 11) {
				GameObject.Find ("Cursor350").transform.position = new Vector3 (0, 135, -100);
			}
			EnterSW = 0;
			EnterCnt = 0;
			ErrorSW = 0;
		}
	}//Update End	

	/// <summary>
	/// Runs for each GUI event. It blinks the active cursor, counts EnterCnt while a step is
	/// pending, and merges the control buttons, Inkey and mode buttons into one ShoriSW. It then
	/// acts on that value, usually by moving a cursor or setting EnterSW.
	/// </summary>
	void OnGUI (){
		
		//ヘルプ画面編集
		if (KDB.HelpDispSW) {
			return;
		}
		CPositionSet.HelpYudoTenmetu ();
		CPositionSet.KeyImgDisp (88);	// ヘルプキー
		short	ShoriSW = 0;
		short	BtnJdg = 0;
		short	ClSldFlg = 0;
		// Cursor170 is the default for CtrlSW 0; every later branch replaces it for its own mode,
		// and SelObjPos is a working copy written back at the end.
		GameObject SelObj = GameObject.Find ("Cursor170");
		if (CtrlSW == 1)   {SelObj = GameObject.Find ("Cursor350");}
		if (CtrlSW == 2)   {SelObj = GameObject.Find ("Arrow");}
		if (CtrlSW == 3)   {SelObj = GameObject.Find ("Cursor580");}
		if (CtrlSW == 4)   {SelObj = GameObject.Find ("Cursor350");}
		if (CtrlSW == -999){SelObj = GameObject.Find ("QuitCursor");}
		Vector3 SelObjPos = SelObj.transform.position;
		// Only one thing blinks: the cursor when there is no error, or the error point for
		// overlays 1, 3, 4 and 11.
		if (ErrorSW == 0) {CPositionSet.Tenmetu(SelObj);}      //Cursorを点滅させる
		if (ErrorSW == 1) {CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}	//点滅させる
		if (ErrorSW == 3) {CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}	//点滅させる
		if (ErrorSW == 4) {CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}	//点滅させる
		if (ErrorSW == 11) {CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}	//点滅させる
		// While a step is pending, no input is read; this return is what keeps a second press from
		// interrupting a fade or scene load.
		if (EnterSW >= 1) {
			EnterCnt++;
			return;
		}
		
		// With Pkey[4] at 0, the key images are laid out again on each call.
		if (KDB.KDB02CtrlBtn.Pkey[4] == 0) {
			CPositionSet.KeyImagePositionSetting ();
		}
		// エラー画面SW=1
		if (ErrorSW == 1 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height) , string.Empty, NonSty)) {ShoriSW = 999;}
		if (ErrorSW == 3 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height) , string.Empty, NonSty)) {ShoriSW = 999;}
		if (ErrorSW == 4 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height) , string.Empty, NonSty)) {ShoriSW = 999;}
		if (ErrorSW == 11 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height) , string.Empty, NonSty)) {ShoriSW = 999;}
		if (ErrorSW == 2 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height) , string.Empty, NonSty)) {ShoriSW = 999;}
		
		//ボタン操作
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]), string.Empty, NonSty)) {ShoriSW = 1;CPositionSet.KeyImgDisp (1);}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]), string.Empty, NonSty)) {ShoriSW = 2;CPositionSet.KeyImgDisp (2);}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]), string.Empty, NonSty)) {ShoriSW = 3;CPositionSet.KeyImgDisp (3);}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]), string.Empty, NonSty)) {ShoriSW = 4;CPositionSet.KeyImgDisp (4);}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]), string.Empty, NonSty)) {ShoriSW = 5;CPositionSet.KeyImgDisp (5);}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]), string.Empty, NonSty)) {ShoriSW = 6;CPositionSet.KeyImgDisp (6);}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]), string.Empty, NonSty)) {ShoriSW = 7;CPositionSet.KeyImgDisp (7);}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]), string.Empty, NonSty)) {ShoriSW = 9;CPositionSet.KeyImgDisp (9);}
		// Inkey is used up here. With an overlay showing, any key becomes 999 instead of its
		// normal meaning.
		if (ErrorSW == 0 && Inkey != 0) {ShoriSW = Inkey; Inkey = 0;}
		if (ErrorSW != 0 && Inkey != 0) {ShoriSW = 999; Inkey = 0;}
		
		//街はずれ
		if (CtrlSW == 0 && ErrorSW == 0) {
			BtnJdg = 1;
			if (GUI.Button(new Rect(Hzr01Pos[4], Hzr01Pos[5], Hzr01Pos[6], Hzr01Pos[7]), string.Empty, NonSty)) { ShoriSW = 11;}									////冒険に出る
			if (GUI.Button(new Rect(Hzr02Pos[4], Hzr02Pos[5], Hzr02Pos[6], Hzr02Pos[7]), string.Empty, NonSty)) { ShoriSW = 12;}									////冒険の再開
			if (GUI.Button(new Rect(Hzr03Pos[4], Hzr03Pos[5], Hzr03Pos[6], Hzr03Pos[7]), string.Empty, NonSty)) { ShoriSW = 13;}									////手動セーブ
			if (GUI.Button(new Rect(Hzr04Pos[4], Hzr04Pos[5], Hzr04Pos[6], Hzr04Pos[7]), string.Empty, NonSty)) { ShoriSW = 18;}									////図書館
			if (GUI.Button(new Rect(Hzr05Pos[4], Hzr05Pos[5], Hzr05Pos[6], Hzr05Pos[7]), string.Empty, NonSty)) { ShoriSW = 19;}									////オプション
			if (GUI.Button(new Rect(Hzr06Pos[4], Hzr06Pos[5], Hzr06Pos[6], Hzr06Pos[7]), string.Empty, NonSty)) { ShoriSW = 14;}									////街に戻る
		}
		//街はずれ>塔か遺跡を選択しますか？
		if (CtrlSW == 1 && ErrorSW == 0) {
			BtnJdg = 1;
			if (GUI.Button(new Rect(HDgn01Ps[4], HDgn01Ps[5], HDgn01Ps[6], HDgn01Ps[7]), string.Empty, NonSty)) { ShoriSW = 15;}									////塔
			if (GUI.Button(new Rect(HDgn02Ps[4], HDgn02Ps[5], HDgn02Ps[6], HDgn02Ps[7]), string.Empty, NonSty)) { ShoriSW = 16;}									////遺跡
			if (GUI.Button(new Rect(HDgnRtPs[4], HDgnRtPs[5], HDgnRtPs[6], HDgnRtPs[7]), string.Empty, NonSty)) { ShoriSW = 17;}									////戻る
		}
		//塔/遺跡-ダンジョンのTips
		if (CtrlSW == 2 && ErrorSW == 0) {
			EntTenCnt++;
			if (EntTenCnt == 40) {
				string		cSt = "    　";
				if (EntMsgCnt == 1) {cSt = " .  　";}
				if (EntMsgCnt == 2) {cSt = " .. 　";}
				if (EntMsgCnt == 3) {cSt = " ...　";}
				if (DgnSW == 0) {GameObject.Find("EntMsg").GetComponent<GUIText>().text = "　Entering The Tower of Foreseen" + cSt;}
				if (DgnSW == 1) {GameObject.Find("EntMsg").GetComponent<GUIText>().text = "　Entering The Ruins of Lill･Masur" + cSt;}
				EntTenCnt = 0;
				EntMsgCnt++;
			}
			if (EntMsgCnt > 3) {
				EntMsgCnt = 0;
			}
			if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height) , string.Empty, NonSty)) {ShoriSW = 21; }
			if (ShoriSW >= 1 && ShoriSW <= 6) {	ShoriSW = 21;}
		}
		//出発先選択CtrlSW=3
		if (CtrlSW == 3 && ErrorSW == 0) {
			ClSldFlg = 1;
			if (mouseSW || (mouseSW == false && HnListLen <= 6)) {
				if (InpWhlUpDw >= 0.2f) {ShoriSW = 1; InpWhl = 0f; InpWhlUpDw = 0f;}
				if (InpWhlUpDw <= -0.2f) {ShoriSW = 2; InpWhl = 0f; InpWhlUpDw = 0f;}
				if (GUI.Button(new Rect(BLst01[4], BLst01[5], BLst01[6], BLst01[7]), string.Empty, NonSty)) { ShoriSW = 31;}					////出発先選択
				if (GUI.Button(new Rect(BLst02[4], BLst02[5], BLst02[6], BLst02[7]), string.Empty, NonSty)) { ShoriSW = 32;}					////出発先選択
				if (GUI.Button(new Rect(BLst03[4], BLst03[5], BLst03[6], BLst03[7]), string.Empty, NonSty)) { ShoriSW = 33;}					////出発先選択
				if (GUI.Button(new Rect(BLst04[4], BLst04[5], BLst04[6], BLst04[7]), string.Empty, NonSty)) { ShoriSW = 34;}					////出発先選択
				if (GUI.Button(new Rect(BLst05[4], BLst05[5], BLst05[6], BLst05[7]), string.Empty, NonSty)) { ShoriSW = 35;}					////出発先選択
				if (GUI.Button(new Rect(BLst06[4], BLst06[5], BLst06[6], BLst06[7]), string.Empty, NonSty)) { ShoriSW = 36;}					////出発先選択
			}
			if (GUI.Button(new Rect(BLstRt[4], BLstRt[5], BLstRt[6], BLstRt[7]), string.Empty, NonSty)) { ShoriSW = 37;}						//戻る
		}
		//手動セーブ・ゲームの終了 CtrlSW=4
		if (CtrlSW == 4 && ErrorSW == 0) {
			BtnJdg = 1;
			if (GUI.Button(new Rect(HDgn01Ps[4], HDgn01Ps[5], HDgn01Ps[6], HDgn01Ps[7]), string.Empty, NonSty)) { ShoriSW = 41;}		//手動セーブする
			if (GUI.Button(new Rect(HDgn02Ps[4], HDgn02Ps[5], HDgn02Ps[6], HDgn02Ps[7]), string.Empty, NonSty)) { ShoriSW = 42;}		//ゲームの終了
			if (GUI.Button(new Rect(HDgnRtPs[4], HDgnRtPs[5], HDgnRtPs[6], HDgnRtPs[7]), string.Empty, NonSty)) { ShoriSW = 43;}		//戻る
		}
		// Quit dialog. After a choice, only QuitEntCnt is counted until Update acts. r is the
		// cursor's x, either -120 (yes) or 120 (no); left or right negates it. Confirm picks from
		// r, and back always picks no. The cursor is then snapped to the chosen side and the
		// matching sound plays.
		if (CtrlSW == -999) {
			if (KDB.QuitEntSW >= 1) {
				KDB.QuitEntCnt++;
				return;
			}
			if (GUI.Button(new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), string.Empty, NonSty)) { KDB.QuitEntSW = 1;}
			if (GUI.Button(new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), string.Empty, NonSty)) { KDB.QuitEntSW = 2;}
			if (ShoriSW != 0) {
				float	r = GameObject.Find("QuitCursor").transform.position.x;
				if (ShoriSW == 3 || ShoriSW == 4) {r *= -1.0f;}
				if (ShoriSW == 3 || ShoriSW == 4) {GameObject.Find("SEPlayer").SendMessage("SE03Play");}	//カーソル移動
				if (ShoriSW == 5 && r == -120) {KDB.QuitEntSW = 1;}
				if (ShoriSW == 5 && r == 120) {KDB.QuitEntSW = 2;}
				if (ShoriSW == 6 && r == -120) {KDB.QuitEntSW = 2;}
				if (ShoriSW == 6 && r == 120) {KDB.QuitEntSW = 2;}
				GameObject.Find("QuitCursor").transform.position = new Vector3(r, -25, -120);
			}
			if (KDB.QuitEntSW == 1) {
				GameObject.Find("QuitCursor").transform.position = new Vector3(-120, -25, -120);
			}
			if (KDB.QuitEntSW == 2) {
				GameObject.Find("QuitCursor").transform.position = new Vector3(120, -25, -120);
			}
			if (KDB.QuitEntSW >= 1 && ShoriSW != 6) {
				GameObject.Find("SEPlayer").SendMessage("SE01Play");	//決定音再生
			}
			if (KDB.QuitEntSW >= 1 && ShoriSW == 6) {
				GameObject.Find("SEPlayer").SendMessage("SE02Play");	//戻る音再生
			}
			return;
		}
		// The status and background buttons exist only in the grid menus (BtnJdg 1) with no
		// overlay. Wireframe mode cancels 991 because it has no background art to show.
		if (ClSldFlg == 0) {
			if (ErrorSW == 0 && BtnJdg == 1) {
				if (GUI.Button(new Rect(EzySta[4], EzySta[5], EzySta[6], EzySta[7]), string.Empty, NonSty)) { ShoriSW = 10;}			//EzySt
				GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");				//画面左上のGUIText(現在の状態)指定
			}
			if (ErrorSW == 0 && BtnJdg == 1) {
				if (GUI.Button(new Rect(HikPos[4], HikPos[5], HikPos[6], HikPos[7]), string.Empty, NonSty)) { ShoriSW = 991;}	//非表示
			}
			if (KDB.WireFrameSW == 1 && ShoriSW == 991) {
				ShoriSW = 0;
			}
		}
		if (BtnJdg == 1) {
			GameObject.Find ("HaikText").GetComponent<GUIText>().text = "背景表示／可";	//背景あり
		}
		if (BtnJdg != 1) {
			GameObject.Find ("HaikText").GetComponent<GUIText>().text = string.Empty;		//一部ボタンにしかHakeiは表内しないから。
		}
		if (KDB.WireFrameSW == 1) {
			GameObject.Find ("HaikText").GetComponent<GUIText>().text = string.Empty;		//一部ボタンにしかHakeiは表内しないから。
		}
		
		// Outside the list, the wheel sum is dropped so it cannot cause a jump when the list
		// opens.
		if (ClSldFlg == 0 && InpWhlUpDw != 0f) {InpWhl = 0f; InpWhlUpDw = 0f;}
		// Drag scrolling for lists longer than six. YBunkatu is one eighth of the screen height
		// (720 gives 90). Dragging up by more than 90 pixels moves HnListPos forward one row and
		// shifts the anchor 90 pixels, so a long drag scrolls row by row, one step per call.
		if (ClSldFlg == 1 && HnListLen > 6) {
			short	HnSave = HnListPos;
			short	YBunkatu  = (short)(Screen.height / 8);
			float	RelseWhel = 0f;
			// Only the first touch inside CllSLD counts. Began sets anchor and pointer and clears
			// yMoveSw, Moved updates the pointer, and Ended zeroes both and keeps the release y in
			// RelseWhel for the tap test.
			if (mouseSW == false && Input.touchCount > 0) {
				Vector2	pos = Input.GetTouch(0).position;
				pos.y = Screen.height - pos.y;
				
				if (CllSLD[4] <= pos.x && CllSLD[4] + CllSLD[6] >= pos.x && CllSLD[5] <= pos.y && CllSLD[5] + CllSLD[7] >= pos.y) {
					if (Input.touchCount > 0) {
						if (Input.GetTouch(0).phase == TouchPhase.Began) {
							ySyuten = pos.y;
							ySiten = pos.y;
							yMoveSw = 0;
						}
					}
					if (Input.touchCount > 0) {
						if (Input.GetTouch(0).phase == TouchPhase.Moved) {
							ySyuten = pos.y;
						}
					}
					if (Input.touchCount > 0) {
						if (Input.GetTouch(0).phase == TouchPhase.Ended) {
							ySyuten = 0;
							ySiten = 0;
							RelseWhel = pos.y;
						}
					}
				}
			}
			// The mouse path sets the anchor on press and follows the pointer while the button is
			// held, with no area check.
			if (mouseSW == true) {
				Vector2	pos = Input.mousePosition;
				pos.y = Screen.height - pos.y;									// Y座標変換
				if (Input.GetMouseButtonDown(0)) {
					ySiten = pos.y;
				}
				if (Input.GetMouseButton(0)) {
					ySyuten = pos.y;
				}
			}
			if (ySiten > ySyuten) {
				yMoveByo = ySiten - ySyuten;
				if (yMoveByo > YBunkatu) {
					HnListPos += 1;
					ySiten = ySiten - YBunkatu;
					yMoveSw = 1;
				}
			}
			if (ySiten < ySyuten) {
				yMoveByo = ySyuten - ySiten;
				if (yMoveByo > YBunkatu) {
					HnListPos -= 1;
					ySiten = ySiten + YBunkatu;
					yMoveSw = 1;
				}
			}
			// The position is clamped to 0 through HnListLen minus 6. For 9 entries that is 0 to
			// 3. The table is rebuilt only when the position has changed.
			if (HnListPos != HnSave) {
				if (HnListPos < 0) {
					HnListPos = 0;
				}
				if (HnListPos > (HnListLen - 6)) {
					HnListPos = (short)(HnListLen - 6);
				}
				string	cSt = "3," + HnListPos + "," + HnListSnd;
				GameObject.Find ("Script_Itiran").SendMessage("ItiranCreate", cSt);				//表を作成
			}
			
			// A touch release with no scroll and no other input selects the row whose vertical
			// span (elements 5 and 7) contains RelseWhel, giving codes 31 to 36.
			if (mouseSW == false && ShoriSW == 0 && yMoveSw == 0) {
				short	qSW = 0;
				if (BLst01[5] <= RelseWhel && BLst01[5] + BLst01[7] >= RelseWhel) {qSW = 1;}
				if (BLst02[5] <= RelseWhel && BLst02[5] + BLst02[7] >= RelseWhel) {qSW = 2;}
				if (BLst03[5] <= RelseWhel && BLst03[5] + BLst03[7] >= RelseWhel) {qSW = 3;}
				if (BLst04[5] <= RelseWhel && BLst04[5] + BLst04[7] >= RelseWhel) {qSW = 4;}
				if (BLst05[5] <= RelseWhel && BLst05[5] + BLst05[7] >= RelseWhel) {qSW = 5;}
				if (BLst06[5] <= RelseWhel && BLst06[5] + BLst06[7] >= RelseWhel) {qSW = 6;}
				if (qSW >= 1) {ShoriSW = (short)(qSW + 30);}
			}
		}
		// A short press on the Pkey button overrides everything else gathered this call.
		if (KeySetProc () == 8) {	//SCRの件
			ShoriSW = 8;
		}
		
		if (ShoriSW == 0) {return;}
		// In the grid menus, up cycles y 215 to 55, 135 to 215, and 55 to 135. Each test reads the
		// unchanged transform and writes SelObjPos, so the three tests cannot chain into a second
		// move.
		if (ShoriSW == 1) {
			if (CtrlSW == 0) {
				if (SelObj.transform.position.y == 215) SelObjPos.y = 55;
			}
			if (CtrlSW == 0) {
				if (SelObj.transform.position.y == 135) SelObjPos.y = 215;
			}
			if (CtrlSW == 0) {
				if (SelObj.transform.position.y == 55) SelObjPos.y = 135;
			}
			if (CtrlSW == 1) {
				if (SelObj.transform.position.y == 215) SelObjPos.y = 55;
			}
			if (CtrlSW == 1) {
				if (SelObj.transform.position.y == 135) SelObjPos.y = 215;
			}
			if (CtrlSW == 1) {
				if (SelObj.transform.position.y == 55) SelObjPos.y = 135;
			}
			if (CtrlSW == 4) {
				if (SelObj.transform.position.y == 215) SelObjPos.y = 55;
			}
			if (CtrlSW == 4) {
				if (SelObj.transform.position.y == 135) SelObjPos.y = 215;
			}
			if (CtrlSW == 4) {
				if (SelObj.transform.position.y == 55) SelObjPos.y = 135;
			}
			// List rows sit at y 232, 152, 72, -8, -88 and -168, 80 apart, with the back row at
			// -267. Up from the top row scrolls one entry, or wraps to the back row on the first
			// page. Up from the back row jumps to the bottom row on the last page.
			if (CtrlSW == 3) {
				if (SelObjPos.y == 232) {
					if (HnListPos <= 0) {
						SelObjPos.y = -267;
					} else {
						HnListPos -= 1;
						string	cSt = "3," + HnListPos + "," + HnListSnd;
						GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", cSt);
					}
				} else {
					if (SelObjPos.y == -267) {
						SelObjPos.y = -168;
						HnListPos = (short)(HnListLen - 6);
						if (HnListPos < 0) {
							HnListPos = 0;
						}
						string cSt = "3," + HnListPos + "," + HnListSnd;
						GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", cSt);
					} else {
						SelObjPos.y = SelObjPos.y + 80;
					}
				}
				// These tests read SelObjPos, so they chain upward past empty rows. With three
				// entries, moving up from the back row goes -168, -88, -8 and stops at 72, the
				// third row.
				if (SelObjPos.y == -168 && GameObject.Find ("I061a").GetComponent<GUIText> ().text == string.Empty) {
					SelObjPos.y = -88;
				}
				if (SelObjPos.y == -88 && GameObject.Find ("I051a").GetComponent<GUIText> ().text == string.Empty) {
					SelObjPos.y = -8;
				}
				if (SelObjPos.y == -8 && GameObject.Find ("I041a").GetComponent<GUIText> ().text == string.Empty) {
					SelObjPos.y = 72;
				}
				if (SelObjPos.y == 72 && GameObject.Find ("I031a").GetComponent<GUIText> ().text == string.Empty) {
					SelObjPos.y = 152;
				}
				if (SelObjPos.y == 152 && GameObject.Find ("I021a").GetComponent<GUIText> ().text == string.Empty) {
					SelObjPos.y = 232;
				}
			}
			SelObj.transform.position = SelObjPos;
			GameObject.Find ("SEPlayer").SendMessage ("SE03Play");//カーソル移動
			return;
		}
		//カーソル下
		if (ShoriSW == 2) {
			if (CtrlSW == 0) {
				if (SelObj.transform.position.y == 215) SelObjPos.y = 135;
			}
			if (CtrlSW == 0) {
				if (SelObj.transform.position.y == 135) SelObjPos.y = 55;
			}
			if (CtrlSW == 0) {
				if (SelObj.transform.position.y == 55) SelObjPos.y = 215;
			}
			if (CtrlSW == 1) {
				if (SelObj.transform.position.y == 215) SelObjPos.y = 135;
			}
			if (CtrlSW == 1) {
				if (SelObj.transform.position.y == 135) SelObjPos.y = 55;
			}
			if (CtrlSW == 1) {
				if (SelObj.transform.position.y == 55) SelObjPos.y = 215;
			}
			if (CtrlSW == 4) {
				if (SelObj.transform.position.y == 215) SelObjPos.y = 135;
			}
			if (CtrlSW == 4) {
				if (SelObj.transform.position.y == 135) SelObjPos.y = 55;
			}
			if (CtrlSW == 4) {
				if (SelObj.transform.position.y == 55) SelObjPos.y = 215;
			}
			if (CtrlSW == 3) {
				if (SelObjPos.y == -168) {
					if (HnListPos > (HnListLen - 7)) {
						SelObjPos.y = -267;
					} else {
						HnListPos += 1;
						SelObjPos.y = -168;
						string cSt = "3," + HnListPos + "," + HnListSnd;
						GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", cSt);
					}
				} else {
					if (SelObjPos.y == -267) {
						HnListPos = 0;
						SelObjPos.y = 232;
						string cSt = "3," + HnListPos + "," + HnListSnd;
						GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", cSt);
					} else {
						SelObjPos.y = SelObjPos.y - 80;
					}
				}
				// Chains downward past empty rows in the same way, ending at the back row when all
				// rows below are empty.
				if (SelObjPos.y == 152 && GameObject.Find ("I021a").GetComponent<GUIText> ().text == string.Empty) {
					SelObjPos.y = 72;
				}
				if (SelObjPos.y == 72 && GameObject.Find ("I031a").GetComponent<GUIText> ().text == string.Empty) {
					SelObjPos.y = -8;
				}
				if (SelObjPos.y == -8 && GameObject.Find ("I041a").GetComponent<GUIText> ().text == string.Empty) {
					SelObjPos.y = -88;
				}
				if (SelObjPos.y == -88 && GameObject.Find ("I051a").GetComponent<GUIText> ().text == string.Empty) {
					SelObjPos.y = -168;
				}
				if (SelObjPos.y == -168 && GameObject.Find ("I061a").GetComponent<GUIText> ().text == string.Empty) {
					SelObjPos.y = -267;
				}
			}
			SelObj.transform.position = SelObjPos;
			GameObject.Find("SEPlayer").SendMessage("SE03Play");	//カーソル移動
			return;
		}
		//カーソル左右
		if (ShoriSW == 3) {
			if (CtrlSW == 0) {
				if (SelObj.transform.position.x == -90) SelObjPos.x = 90;
			}
			if (CtrlSW == 0) {
				if (SelObj.transform.position.x == 90) SelObjPos.x = -90;
			}
			SelObj.transform.position = SelObjPos;
			GameObject.Find("SEPlayer").SendMessage("SE03Play");	//カーソル移動
			return;
		}
		//カーソル左右SW4
		if (ShoriSW == 4) {
			if (CtrlSW == 0) {
				if (SelObj.transform.position.x == -90) SelObjPos.x = 90;
			}
			if (CtrlSW == 0) {
				if (SelObj.transform.position.x == 90) SelObjPos.x = -90;
			}
			SelObj.transform.position = SelObjPos;
			GameObject.Find("SEPlayer").SendMessage("SE03Play");	//カーソル移動
			return;
		}
		//SW:5の件
		if (ShoriSW == 5) {
			if (CtrlSW == 0 && SelObj.transform.position.x == -90 && SelObj.transform.position.y == 215) {ShoriSW = 11;}
			if (CtrlSW == 0 && SelObj.transform.position.x == -90 && SelObj.transform.position.y == 135) {ShoriSW = 12;}
			if (CtrlSW == 0 && SelObj.transform.position.x == -90 && SelObj.transform.position.y == 55) {ShoriSW = 13;}
			if (CtrlSW == 0 && SelObj.transform.position.x == 90 && SelObj.transform.position.y == 215) {ShoriSW = 18;}
			if (CtrlSW == 0 && SelObj.transform.position.x == 90 && SelObj.transform.position.y == 135) {ShoriSW = 19;}
			if (CtrlSW == 0 && SelObj.transform.position.x == 90 && SelObj.transform.position.y == 55) {ShoriSW = 14;}
			if (CtrlSW == 1 && SelObj.transform.position.y == 215) {ShoriSW = 15;}
			if (CtrlSW == 1 && SelObj.transform.position.y == 135) {ShoriSW = 16;}
			if (CtrlSW == 1 && SelObj.transform.position.y == 55) {ShoriSW = 17;}
			if (CtrlSW == 3 && SelObj.transform.position.y == 232) {ShoriSW = 31;}
			if (CtrlSW == 3 && SelObj.transform.position.y == 152) {ShoriSW = 32;}
			if (CtrlSW == 3 && SelObj.transform.position.y == 72) {ShoriSW = 33;}
			if (CtrlSW == 3 && SelObj.transform.position.y == -8) {ShoriSW = 34;}
			if (CtrlSW == 3 && SelObj.transform.position.y == -88) {ShoriSW = 35;}
			if (CtrlSW == 3 && SelObj.transform.position.y == -168) {ShoriSW = 36;}
			if (CtrlSW == 3 && SelObj.transform.position.y == -267) {ShoriSW = 37;}
			if (CtrlSW == 4 && SelObj.transform.position.y == 215) {ShoriSW = 41;}
			if (CtrlSW == 4 && SelObj.transform.position.y == 135) {ShoriSW = 42;}
			if (CtrlSW == 4 && SelObj.transform.position.y == 55) {ShoriSW = 43;}
		}
		//SW:6の件
		if (ShoriSW == 6) {
			if (CtrlSW == 0) {
				SelObj.transform.position = new Vector3(90, 55, -100);
				EnterSW = 14;
				HaikeiDisplay (1);
			}
			if (CtrlSW == 1) {
				SelObj.transform.position = new Vector3(0, 55, -100);
				EnterSW = 17;
			}
			if (CtrlSW == 3) {
				SelObj.transform.position = new Vector3(-5, -267, -110);
				EnterSW = 37;
			}
			if (CtrlSW == 4) {
				SelObj.transform.position = new Vector3(0, 55, -100);
				EnterSW = 43;
			}
			GameObject.Find("SEPlayer").SendMessage("SE02Play");	//戻る音再生
			return;
		}
		//SW:7の件
		if (ShoriSW == 7) {
			GameObject.Find ("SEPlayer").SendMessage ("SE04Play"); //スクリーンショット撮影
			EnterSW = 7;
			return;
		}
		//SW:9の件
		if (ShoriSW == 9) {
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	//決定音再生
			EnterSW = 9; //ヘルプ画面編集
			return;
		}
		//SW:10の件
		if (ShoriSW == 10) {
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	//決定音再生
			EnterSW = 10; //Ezy Statusの件
			return;
		}
		//SW:dKeySetの件
		if (ShoriSW == 8) {
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	//決定音再生
			CPositionSet.CtrlPositionChange ();						//「S」DPADキー位置の変更切り替え
			ButtonSLDPosSet ();
		}
		//街はずれ>冒険に出る
		if (ShoriSW == 11) {
			SelObj.transform.position = new Vector3(-90, 215, -100);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	//決定音再生
			if (CDB.CDB50ETC.SW[5] == 1) {
				EnterSW = 11;
			}
			if (CDB.CDB50ETC.SW[5] == 0) {
				EnterSW = 15;
			}
		}
		// Puts the cursor on the chosen row and starts the step. For the three choices that leave
		// the scene (14, 18, 19), HaikeiDisplay(1) first records the camera states and retags the
		// frame objects.
		if (ShoriSW >= 12 && ShoriSW <= 19) {
			if (ShoriSW == 12) SelObj.transform.position = new Vector3(-90, 135, -100);//冒険の再開
			if (ShoriSW == 13) SelObj.transform.position = new Vector3(-90, 55, -100);
			if (ShoriSW == 14) SelObj.transform.position = new Vector3(90, 55, -100);//街に戻る
			if (ShoriSW == 15) SelObj.transform.position = new Vector3(0, 215, -100);
			if (ShoriSW == 16) SelObj.transform.position = new Vector3(0, 135, -100);
			if (ShoriSW == 17) SelObj.transform.position = new Vector3(0, 55, -100);
			if (ShoriSW == 18) SelObj.transform.position = new Vector3(90, 215, -100);
			if (ShoriSW == 19) SelObj.transform.position = new Vector3(90, 135, -100);
			if (ShoriSW == 14) {HaikeiDisplay (1);}//街に戻る
			if (ShoriSW == 18) {HaikeiDisplay (1);}//図書館へ行く
			if (ShoriSW == 19) {HaikeiDisplay (1);}//設定を開く
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	//決定音再生
			EnterSW = ShoriSW;
		}
		if (ShoriSW == 21) {
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	//決定音再生
			EnterSW = 302;
		}
		// Ignores rows past the end of the list or holding an empty entry, so Update's short.Parse
		// only sees real list entries.
		if (ShoriSW >= 31 && ShoriSW <= 36) {
			short	qSW = (short)(ShoriSW - 31);
			if ((HnListPos + qSW) >= HnListLen) {
				return;
			}
			if (HnListStr[HnListPos + qSW] != string.Empty) {
				if (qSW == 0) SelObj.transform.position = new Vector3(-5, 232, -110);
				if (qSW == 1) SelObj.transform.position = new Vector3(-5, 152, -110);
				if (qSW == 2) SelObj.transform.position = new Vector3(-5, 72, -110);
				if (qSW == 3) SelObj.transform.position = new Vector3(-5, -8, -110);
				if (qSW == 4) SelObj.transform.position = new Vector3(-5, -88, -110);
				if (qSW == 5) SelObj.transform.position = new Vector3(-5, -168, -110);
				GameObject.Find("SEPlayer").SendMessage("SE01Play");	//決定音再生
				EnterSW = ShoriSW;
			}
		}
		if (ShoriSW == 37) {
			SelObj.transform.position = new Vector3(-5, -267, -110);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");		//決定音再生
			EnterSW = ShoriSW;
		}
		// 41 also sets SaveCnt to 255, which starts the save text countdown in Update.
		if (ShoriSW >= 41 && ShoriSW <= 43) {
			if (ShoriSW == 41) SelObj.transform.position = new Vector3(0, 215, -100);//手動セーブする
			if (ShoriSW == 42) SelObj.transform.position = new Vector3(0, 135, -100);//ゲームの終了
			if (ShoriSW == 43) SelObj.transform.position = new Vector3(0, 55, -100);
			if (ShoriSW == 41) {
				KDB.SaveCnt = 255;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	//決定音再生
			EnterSW = ShoriSW;
		}
		// 991 prepares the background view before its fade; 999 simply starts the dismissal step.
		if (ShoriSW == 991 || ShoriSW == 999) {
			if (ShoriSW == 991) HaikeiDisplay (1);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	//決定音再生
			EnterSW = ShoriSW;
		}
	}//OnGUI End	

	/// <summary>
	/// optSW 1 restores the main grid layout and hides the save/quit texts. optSW 2 replaces the
	/// grid with the three save/quit rows, which reuse the dungeon-choice button records, and puts
	/// Cursor350 on the first row.
	/// </summary>
	private	void ObjSetting(short optSW) {
		if (optSW == 1) {
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GuiMoon"), GuiMoonPs);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GuiTxt01"), GuiT01Pos);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GuiTxt02"), GuiT02Pos);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GuiTxt03"), GuiT03Pos);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GuiTxt04"), GuiT04Pos);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GuiTxt05"), GuiT05Pos);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GuiTxt06"), GuiT06Pos);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLbl"), GNmLbl);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLn1"), GNm1Ps);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLn2"), GNm2Ps);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLn3"), GNm3Ps);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLn4"), GNm4Ps);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLn5"), GNm5Ps);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLn6"), GNm6Ps);
			// The title frame goes to layer 0 and its text to layer 8, undoing the layer 10 set by
			// ItiranHyouReady.
			GameObject.Find ("MtHzrTitle").layer = 0;
			GameObject.Find ("GuiTitle").layer = 8;
			GameObject.Find ("GuiTitle").GetComponent<GUIText> ().text = "街はずれ";
			GameObject.Find ("MtHzrHaikei").transform.position = new Vector3 (0, 100, -5);
			GameObject.Find ("MtHzrSelWK").transform.position = new Vector3 (0, 135, -15);
			GameObject.Find ("MtHzrWk").transform.position = new Vector3 (0, 110, -10);
			GameObject.Find ("MtHzrWkHG").transform.position = new Vector3 (0, 110, -11);
			GameObject.Find ("MtHzrMoon").transform.position = new Vector3 (249, 264, -15);
			GameObject.Find ("PNmWk").transform.position = new Vector3 (0, -205, -10);
			GameObject.Find ("GEnd1").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);
			GameObject.Find ("GEnd2").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);
			GameObject.Find ("GEnd3").GetComponent<GUIText> ().pixelOffset = new Vector2 (-99, -99);
		}
		if (optSW == 2) {
			GameObject.Find("Cursor350").transform.position = new Vector3(0, 215, -100);		//6:手動セーブする(オン)
			GameObject.Find("Cursor170").transform.position = new Vector3(-90, 215, 10);
			GameObject.Find("GuiTxt01").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
			GameObject.Find("GuiTxt02").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
			GameObject.Find("GuiTxt03").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
			GameObject.Find("GuiTxt04").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
			GameObject.Find("GuiTxt05").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
			GameObject.Find("GuiTxt06").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
			CPositionSet.GUIButtonPositionSetting(HDgn01Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(HDgn02Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(HDgnRtPs, 0f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEnd1"), GUIText05Pos);//手動セーブする
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEnd2"), GUIText06Pos);//ゲームの終了
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEnd3"), GUIText07Pos);//戻る
			GameObject.Find("GEnd1").GetComponent<GUIText>().text = "手動セーブ";//手動セーブする
			GameObject.Find("GEnd2").GetComponent<GUIText>().text = "ゲームの終了";//ゲームの終了
			GameObject.Find("GEnd3").GetComponent<GUIText>().text = "ひとつ戻る";//戻る
		}
	}
	/// <summary>
	/// Called once the selection fade ends. It writes the party's dungeon start, builds the tip
	/// text, saves, and swaps the menu for the entry panel.
	/// </summary>
	private void tipsDisp() {
		short	ptNum = CDB.CDB50ETC.SW[3];
		// SW[3] must be an ID present in CDB05Syozoku.PTID. Otherwise IndexOf returns -1 and the
		// array writes below throw IndexOutOfRangeException.
		short	DgnItem = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, ptNum);

		//現在いるダンジョンの更新
		if (DgnSW == 0) {
			GameObject.Find("EntMsg").GetComponent<GUIText>().text = "　Entering The Tower of Foreseen ...　";
			CDB.CDB05Syozoku.FloorID[DgnItem] = 1;
			CDB.CDB05Syozoku.FloorX[DgnItem]  = 19;
			CDB.CDB05Syozoku.FloorY[DgnItem]  = 1;
			CDB.CDB05Syozoku.FloorMk[DgnItem] = 0;
		}
		if (DgnSW == 1) {
			GameObject.Find("EntMsg").GetComponent<GUIText>().text = "　Entering The Ruins of Lill･Masur ...　";
			CDB.CDB05Syozoku.FloorID[DgnItem] = 7;
			CDB.CDB05Syozoku.FloorX[DgnItem]  = 1;
			CDB.CDB05Syozoku.FloorY[DgnItem]  = 1;
			CDB.CDB05Syozoku.FloorMk[DgnItem] = 0;
		}
		//メッセージウインドウ表示
		TipsMessageDisp ();
		//オートセーブの場合
		if (KDB.SaveAuto == 0) {
			CPositionSet.AutoSaveProc ();
		}
		//もしくは固定データ登録
		if (KDB.SaveAuto == 1) {
			CPositionSet.ManualSaveSort ("5");
		}
		
		// Pushes the selection frame and both cursors to z 10, moves the frame backing further
		// back, and brings the entry panel and arrow to the front.
		GameObject.Find ("MtHzrSelWK").transform.position = new Vector3 (0, 135, 10);
		GameObject.Find ("Cursor170").transform.position = new Vector3 (-90, 215, 10);
		GameObject.Find ("Cursor350").transform.position = new Vector3 (0, 215, 10);
		GameObject.Find ("MtHzrWkHG").transform.position = new Vector3 (0, 110, 100);
		GameObject.Find ("MtHzrEnt").transform.position = new Vector3 (0, 165, -20);
		GameObject.Find ("MtHzrEntTips").transform.position = new Vector3 (0, 70, -15);
		GameObject.Find ("Arrow").transform.position = new Vector3 (0, -32, -30);
		GameObject.Find("GuiTxt01").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiTxt02").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiTxt03").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiTxt04").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiTxt05").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiTxt06").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiDgn01").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiDgn02").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiDgnRt").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("EntMsg"), EntMsgPos);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("EntTips"), EntTipsPos);
	}
	/// <summary>
	/// Turns the screen into the resume list. The title, cursor and key images go to layer or depth
	/// 10, all grid and party-name texts move off screen, and the list object set is chosen before
	/// the first table is built from "3,HnListPos,list". The two sub cameras are then turned on.
	/// </summary>
	private	void ItiranHyouReady() {
		CPositionSet.KeyImageDepth (10);
		GameObject.Find ("MtHzrTitle").layer = 10;
		GameObject.Find ("Cursor580").layer = 10;
		GameObject.Find ("GuiTitle").layer = 10;
		GameObject.Find("GuiMoon").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiTxt01").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiTxt02").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiTxt03").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiTxt04").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiTxt05").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiTxt06").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("PNmLbl").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("PNmLn1").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("PNmLn2").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("PNmLn3").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("PNmLn4").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("PNmLn5").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("PNmLn6").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);	//画面外（上）
		GameObject.Find("GuiTitle").GetComponent<GUIText>().text = "冒険の再開";
		GameObject.Find("IReta").GetComponent<GUIText>().text = "ひとつ戻る";
		GameObject.Find("IRe1a").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("IRe2a").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("IRe3a").GetComponent<GUIText>().text = string.Empty;
		
		string		cSt;
		cSt = "3," + HnListPos + "," + HnListSnd;
		GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet", (System.Int16)1);	//こちらから使うオブジェクトを指定
		GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", cSt);				//表を作成
		
		// Moves the main-screen sprites to z 100, behind the list.
		GameObject.Find ("MtHzrSelWK").transform.position = new Vector3 (0, 135, 100);
		GameObject.Find ("MtHzrHaikei").transform.position = new Vector3 (0, 100, 100);
		GameObject.Find ("MtHzrMoon").transform.position = new Vector3 (249, 264, 100);
		GameObject.Find ("MtHzrWk").transform.position = new Vector3 (0, 110, 100);
		
		GameObject.Find ("MtHzrWkHG").transform.position = new Vector3 (0, 110, 100);
		GameObject.Find ("PNmWk").transform.position = new Vector3 (0, -205, 100);
		GameObject.Find ("Cursor170").transform.position = new Vector3 (-90, 215, 100);
		GameObject.Find ("Cursor580").transform.position = new Vector3 (-5, 232, -110);
		GameObject.Find ("CameraSub").GetComponent<Camera> ().enabled = true;
		GameObject.Find ("CameraSub1").GetComponent<Camera> ().enabled = true;
	}
	
	/// <summary>
	/// Reads the list row rectangles as 28 comma-separated numbers in UDB.wkArea.wkAreaStr[0], four
	/// per row for six rows plus the back row. float.Parse throws if any is missing or not numeric.
	/// Start calls this just after sending ItiranButtonPos to Script_Itiran.
	/// </summary>
	private void ButtonSetItiran() {
		string[]	wkAWrd = UDB.wkArea.wkAreaStr[0].Split (',');
		BLst01[0] = float.Parse(wkAWrd[0]); BLst01[1] = float.Parse(wkAWrd[1]);
		BLst01[2] = float.Parse(wkAWrd[2]); BLst01[3] = float.Parse(wkAWrd[3]);
		BLst02[0] = float.Parse(wkAWrd[4]); BLst02[1] = float.Parse(wkAWrd[5]);
		BLst02[2] = float.Parse(wkAWrd[6]); BLst02[3] = float.Parse(wkAWrd[7]);
		BLst03[0] = float.Parse(wkAWrd[8]); BLst03[1] = float.Parse(wkAWrd[9]);
		BLst03[2] = float.Parse(wkAWrd[10]); BLst03[3] = float.Parse(wkAWrd[11]);
		BLst04[0] = float.Parse(wkAWrd[12]); BLst04[1] = float.Parse(wkAWrd[13]);
		BLst04[2] = float.Parse(wkAWrd[14]); BLst04[3] = float.Parse(wkAWrd[15]);
		BLst05[0] = float.Parse(wkAWrd[16]); BLst05[1] = float.Parse(wkAWrd[17]);
		BLst05[2] = float.Parse(wkAWrd[18]); BLst05[3] = float.Parse(wkAWrd[19]);
		BLst06[0] = float.Parse(wkAWrd[20]); BLst06[1] = float.Parse(wkAWrd[21]);
		BLst06[2] = float.Parse(wkAWrd[22]); BLst06[3] = float.Parse(wkAWrd[23]);
		BLstRt[0] = float.Parse(wkAWrd[24]); BLstRt[1] = float.Parse(wkAWrd[25]);
		BLstRt[2] = float.Parse(wkAWrd[26]); BLstRt[3] = float.Parse(wkAWrd[27]);
		CPositionSet.GUIButtonPositionSetting (BLst01, 0f);
		CPositionSet.GUIButtonPositionSetting (BLst02, 0f);
		CPositionSet.GUIButtonPositionSetting (BLst03, 0f);
		CPositionSet.GUIButtonPositionSetting (BLst04, 0f);
		CPositionSet.GUIButtonPositionSetting (BLst05, 0f);
		CPositionSet.GUIButtonPositionSetting (BLst06, 0f);
		CPositionSet.GUIButtonPositionSetting (BLstRt, 0f);
		// The four shared work strings are cleared after use, so the next reader starts empty.
		UDB.wkArea.wkAreaStr[0] = string.Empty;
		UDB.wkArea.wkAreaStr[1] = string.Empty;
		UDB.wkArea.wkAreaStr[2] = string.Empty;
		UDB.wkArea.wkAreaStr[3] = string.Empty;
	}
	
	/// <summary>
	/// Background view in three phases. Mode 1 runs before the fade: it records camera states, sets
	/// HikSw (which blocks the Windows quit keys) and retags the frame objects. Mode 2 runs after
	/// the fade and moves them to layer 28. Mode 3 runs on dismissal and restores opacity, tags,
	/// layers, HikSw and the cameras.
	/// </summary>
	private	void HaikeiDisplay(short DispSW) {
		if (DispSW == 1) {
			Camera1Sv = 0;
			Camera2Sv = 0;
			KDB.HikSw = 1;
			// Mode 3 only enables cameras; a camera that was off when mode 1 ran is left as it is.
			if (GameObject.Find("CameraSub").GetComponent<Camera>().enabled == true) {
				Camera1Sv = 1;
			}
			if (GameObject.Find("CameraSub1").GetComponent<Camera>().enabled == true) {
				Camera2Sv = 1;
			}
			GameObject.Find ("GuiTitle").tag = "Ezy Status Line";
			GameObject.Find ("MtHzrHaikei").tag = "Ezy Status Line";
			GameObject.Find ("MtHzrTitle").tag = "Ezy Status Line";
			GameObject.Find ("MtHzrWk").tag = "Ezy Status Line";
		}
		if (DispSW == 2) {
			CPositionSet.KeyImageDepth (28);
			GameObject.Find ("GuiTitle").layer = 28;
			GameObject.Find ("MtHzrHaikei").layer = 28;
			GameObject.Find ("MtHzrTitle").layer = 28;
			GameObject.Find ("MtHzrWk").layer = 28;
		}
		if (DispSW == 3) {
			CPositionSet.ObjFadeOut (1, 255);
			CPositionSet.KeyImageDepth (0);
			GameObject.Find ("GuiTitle").tag = "GUI Text Object";
			GameObject.Find ("MtHzrHaikei").tag = "Back Image";
			GameObject.Find ("MtHzrTitle").tag = "Frame";
			GameObject.Find ("MtHzrMoon").tag = "Frame";
			GameObject.Find ("MtHzrWk").tag = "Frame";
			GameObject.Find ("GuiTitle").layer = 8;
			GameObject.Find ("MtHzrHaikei").layer = 0;
			GameObject.Find ("MtHzrTitle").layer = 0;
			GameObject.Find ("MtHzrWk").layer = 0;
			KDB.HikSw = 0;
			if (Camera1Sv == 1) {GameObject.Find ("CameraSub").GetComponent<Camera> ().enabled = true;}
			if (Camera2Sv == 1) {GameObject.Find ("CameraSub1").GetComponent<Camera> ().enabled = true;}
		}
	}
	/// <summary>
	/// The drag area spans from the right edge of the left control button (Manu or Bkey) to the
	/// left edge of the right one (Akey or Rkey), from the top of the screen down to the back row.
	/// With Manu at x 20 and width 100, and Akey at x 800, the area is x 120 with width 680.
	/// </summary>
	private void ButtonSLDPosSet() {
		if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4) {
			CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllSLD[1] = 0;
			CllSLD[2] = KDB.KDB02CtrlBtn.Akey[4] - CllSLD[0];
			CllSLD[3] = BLstRt[5];
		}
		if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5) {
			CllSLD[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
			CllSLD[1] = 0;
			CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
			CllSLD[3] = BLstRt[5];
		}
		if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6) {
			CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllSLD[1] = 0;
			CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
			CllSLD[3] = BLstRt[5];
		}
		// Copies the layout into the hit-test elements that OnGUI reads; layout values other than
		// 1 to 6 keep the previous rectangle.
		CllSLD[4] = CllSLD[0];
		CllSLD[5] = CllSLD[1];
		CllSLD[6] = CllSLD[2];
		CllSLD[7] = CllSLD[3];
	}
	//SPKeyAr支配権作成
	private short KeySetProc() {
		short	ShoriSW = 0;	
		// The touch path reads only the first touch, and does not clear TwTime when the touch
		// leaves the button.
		if (mouseSW == false && Input.touchCount > 0) {
			Vector2	pos = Input.GetTouch(0).position;
			pos.y = Screen.height - pos.y;
			
			if (KDB.KDB02CtrlBtn.Pkey[4] <= pos.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= pos.x
				 && KDB.KDB02CtrlBtn.Pkey[5] <= pos.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= pos.y) {
				if (Input.touchCount > 0) {
					if (Input.GetTouch(0).phase == TouchPhase.Began) {
						TwTime = Time.time + 1.0f ;
					}
				}
				if (TwTime > 0) {
					if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {
						if (TwTime >= Time.time) {
							CPositionSet.KeyImgDisp(8);
							TwTime = 0;
							ShoriSW = 8;
						}
					} else {
						if (TwTime < Time.time) {
							Application.OpenURL(UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime = 0;
						}
					}
				}
			}
		}
		if (mouseSW == true) {
			Vector2	pos = Input.mousePosition;
			pos.y = Screen.height - pos.y;									// Y座標変換
			if (KDB.KDB02CtrlBtn.Pkey[4] <= pos.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= pos.x
				 && KDB.KDB02CtrlBtn.Pkey[5] <= pos.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= pos.y) {
				if (Input.GetMouseButtonDown(0)) {
					TwTime = Time.time + 1.0f ;
				}
				if (TwTime > 0) {
					if (Input.GetMouseButtonUp(0)) {
						if (TwTime >= Time.time) {
							CPositionSet.KeyImgDisp(8);
							TwTime = 0;
							ShoriSW = 8;
						}
					} else {
						if (TwTime < Time.time) {
							Application.OpenURL(UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime = 0;
						}
					}
				}
			}
			// On the mouse path, letting go anywhere clears the timer, so a press that ends
			// outside the button cannot trigger later.
			if (!Input.GetMouseButton(0)) { TwTime = 0; }
		}
		return ShoriSW;
	}
	//Tipsメッセージ本文
	private	void TipsMessageDisp() {
		//一般市民
		string str = string.Empty;
		short RndNm = CRan.CreRan(0, 12);
		short ptNum = CDB.CDB50ETC.SW[3];
		short PTItem  = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, ptNum);
		string		ptNm = CDB.CDB05Syozoku.PTName[PTItem];
		if (RndNm == 0) {
			str += "剣士「敵を正しく認識できれば有効打を与えやすい、" + '\n';
			str += "　　　ダンジョン内を明るくするのも大事だ。　　　" + '\n';
			str += "　　　彼を知り己を知れば百戦殆うからずってね。」";
		}
		if (RndNm == 1) {
			str += "商人「品切れの武器や防具なんだが、　　　　　　　" + '\n';
			str += "　　　たまに入荷されることがあるんだ。　　　　　" + '\n';
			str += "　　　珍品は自分で手に入れる方が確かだけどな。」";
		}
		if (RndNm == 2) {
			str += "衛兵「" + ptNm + "の皆様ですね？" + '\n';
			str += "　　　お気をつけて、帰ってこない冒険者の方々も" + '\n';
			str += "　　　数多くいらっしゃいますから……」　　　　";
		}
		if (RndNm == 3) {
			str += "職人「鉄くずも精鉄すれば使える鉄になる、　　　　" + '\n';
			str += "　　　良い鉄なら武器を鍛える時に役に立つ、　　　" + '\n';
			str += "　　　武器を鍛えれば生き残る確率が増すだろう。」";
		}
		if (RndNm == 4) {
			str += "詩人「信じあえる仲間と出会うのも大事なことです。" + '\n';
			str += "　　　わたしの奏でるサーガに貴方達が加わる事を　" + '\n';
			str += "　　　楽しみにしています。」　　　　　　　　　　";
		}
		if (RndNm == 5) {
			str += "賢人「ただ呪文書を丸暗記しただけでは、　　　　　" + '\n';
			str += "　　　その魔法の全ての力は得られないであろう。　" + '\n';
			str += "　　　修練を積むことが大切なのだ。」　　　　　　";
		}
		if (RndNm == 6) {
			str += "戦士「我々人間とは違う。　　　　　　　　　　　　" + '\n';
			str += "　　　ドワーフやリザードマンの力強さは人知を超え" + '\n';
			str += "　　　ている。羨ましい限りだ。」　　　　　　　　";
		}
		if (RndNm == 7) {
			str += "剣士「自分の身の丈にあった武器を選べ　　　　　　" + '\n';
			str += "　　　切れ味が良くても重く扱いが難しい得物は　　" + '\n';
			str += "　　　時としてお前を窮地に追い込むぞ。」　　　　";
		}
		if (RndNm == 8) {
			str += "狩人「まさか弓だけ装備してないよな？　　　　　　" + '\n';
			str += "　　　矢もしっかり準備しておけよ、　　　　　　　" + '\n';
			str += "　　　投石器ならもちろん石も必要だぞ。」　　　　";
		}
		if (RndNm == 9) {
			str += "旅人「はるか東の彼方に我々とは違う文化を持った" + '\n';
			str += "　　　人々が暮らしている国があるそうだ。　　　　" + '\n';
			str += "　　　一度は行って見たいものだ。」　　　　　　　";
		}
		if (RndNm == 10) {
			str += "魔術師「我々の魔法が効かない怪物もいる。　　　　" + '\n';
			str += "　　　　眠りもせず恐怖もしない、　　　　　　　　" + '\n';
			str += "　　　　マナも万能ではないのだよ。」　　　　　　";
		}
		if (RndNm == 11) {
			str += "冒険者「お前さんの装備や財布を盗むために　　　　" + '\n';
			str += "　　　　襲い掛かってくる人間も居るんだ。　　　　" + '\n';
			str += "　　　　場合によっちゃぁ化物より怖いな……」　　";
		}
		if (RndNm == 12) {
			str += "エルフ「悪いけどドワーフとは気が合わないの、　　" + '\n';
			str += "　　　　理由？　ハッキリ言うと生理的に無理かな。" + '\n';
			str += "　　　　彼らもそう思っているわ、多分ね。」　　　";
		}
		//メッセージのGUITextを開く
		GameObject.Find("EntTips").GetComponent<GUIText>().text = str;
	}
}//Class End
