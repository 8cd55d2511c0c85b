/*
 * Runs the chest screen: it reads the chest's items, trap and monster from a comma-separated
 * record in UDB.wkArea.wkAreaStr[0], adds experience on entry, and lets the player examine,
 * disarm, open or use magic on the trap. Gold is then split and the Dungeon scene is loaded, or
 * Town01 after state 51. Control is split in two. OnGUI turns taps, the on-screen pad and the key
 * code that Update left in Inkey into an action code in EnterSW, then counts EnterCnt up on each
 * call while that code is set. Update performs the action once EnterCnt reaches KDB.KeyResponse,
 * moves the screen state CtrlSW on and clears both. Other scripts answer through UDB.wkArea slots
 * right after synchronous SendMessage calls.
 */
using UnityEngine;
using System;

public class CTreasure : MonoBehaviour
{
	/// <summary>
	/// Style given to every GUI.Button in OnGUI; each button has empty text, and what the player
	/// sees comes from GUIText labels and cursor objects that this class moves.
	/// </summary>
	public GUIStyle NonSty;

	/// <summary>
	/// Cleared in Start on Android and iPhone players; KeySetProc then reads touches instead of the
	/// mouse.
	/// </summary>
	bool mouseSW = true;
	/// <summary>
	/// Screen state. 1–3 are tap-to-continue intro screens and 4 is the five-command chest menu. 5,
	/// 7, 13 and 14 are member lists, 8 is the trap grid and 15 the spell list. 6, 9–12, 16 and
	/// 51–56 are one-tap message screens, and -999 is the quit dialog.
	/// </summary>
	short CtrlSW;
	/// <summary>
	/// EnterSW holds the action OnGUI chose (0 means none); OnGUI adds one to EnterCnt per call
	/// while it is set, and Update runs the action once EnterCnt reaches KDB.KeyResponse, then
	/// zeroes both. Steps that chain set EnterCnt straight to KeyResponse so the next step needs no
	/// extra wait.
	/// </summary>
	short EnterSW, EnterCnt;
	
	/// <summary>
	/// ErrorSW is 1 while a spell result is on screen, so the blink goes to ErrPoint; Inkey carries
	/// a key code (1–10) from Update into the next OnGUI call; cYrgSW is the flicker direction used
	/// by TreLight (0 rising, 1 falling).
	/// </summary>
	short ErrorSW, Inkey, cYrgSW;
	/// <summary>
	/// Deadline one second after a press on the control-swap area in KeySetProc; 0 means no press
	/// is being timed.
	/// </summary>
	float TwTime;

	//宝箱パラメータ格納
	short TreItID1 = -1, TreItID2 = -1, TreItID3 = -1, TreTrapID = -1, TreTrapNn = -1, TreMnsID = -1, TreMnsIx = -1, TreGenSW = -1, TreNotSW = -1;
	/// <summary>
	/// TreGP and TreEP are the chest's gold and experience totals from ObjSetting(0); the Kbt
	/// values are the per-member shares last worked out by TreEPGPKasan and shown in the messages.
	/// The shorts above hold the three item IDs, the trap ID, the trap difficulty TreTrapNn,
	/// monster ID and index, TreGenSW, and TreNotSW (1 for an empty chest).
	/// </summary>
	int TreGP = -1, TreGPKbt = -1, TreEP = -1, TreEPKbt = -1;

	//個人パラメータ格納
	short PcTrapKij = -1;
	/// <summary>
	/// Indexed by party slot 0–5. PcTrapTry becomes 1 after that member's first search, so later
	/// searches repeat the stored answer. PcTrapID is the trap ID that member believes in, which
	/// may be wrong. PcTrapSati is the member's disarm value from ObjSetting(4–7). PcTrapKij above
	/// is the slot of the member now acting.
	/// </summary>
	short[] PcTrapTry = new short[6];
	short[] PcTrapID = new short[]{-1,-1,-1,-1,-1,-1};
	short[] PcTrapSati = new short[6];
	/// <summary>
	/// Spell chosen in the spell list (128, 191 or 192); 192 lifts both thresholds in
	/// TreTrapKaijoHantei to 9999, and the code-105 handler in Update branches on it.
	/// </summary>
	short MgcID = -1;
	/// <summary>
	/// Per-slot values sent to Script_Assist with each spell request and read back from
	/// UDB.wkArea.wkAreaStr[2] afterwards; this class only relays them.
	/// </summary>
	short[] MgTrapTry = new short[6];
	short[] MgTrapID = new short[]{-1,-1,-1,-1,-1,-1};
	/// <summary>
	/// Number of members whose skill 26 fired in ObjSetting(0); it scales TreEP by up to 1.6 and
	/// triggers the skill message.
	/// </summary>
	short wSkl26 = 0;

	/// <summary>
	/// Label positions passed to CPositionSet.GUItextPositionSetTantai. Tp01Ps–Tp00Ps lay out the
	/// 21 trap names in three columns of seven, in the same order as the Tp Btn hit areas below.
	/// </summary>
	Vector2 BtMoon = new Vector2(728, 586);
	Vector2 TtlePs = new Vector2(480, 613);
	Vector2 WinPs = new Vector2(610, 390);
	Vector2 WinPs1 = new Vector2(610, 410);
	Vector2 WinPs2 = new Vector2(610, 350);
	Vector2 EPGPPs = new Vector2(480, 560);
	Vector2 Sk26Ps = new Vector2(480, 580);
	Vector2 Com1Ps = new Vector2(535, 436);
	Vector2 Com2Ps = new Vector2(685, 436);
	Vector2 Com3Ps = new Vector2(535, 356);
	Vector2 Com4Ps = new Vector2(685, 356);
	Vector2 Com5Ps = new Vector2(610, 276);
	Vector2 Men1Ps = new Vector2(640, 549);
	Vector2 Men2Ps = new Vector2(640, 469);
	Vector2 Men3Ps = new Vector2(640, 389);
	Vector2 Men4Ps = new Vector2(640, 309);
	Vector2 Men5Ps = new Vector2(640, 229);
	Vector2 Men6Ps = new Vector2(640, 149);
	Vector2 Men7Ps = new Vector2(640, 62);
	Vector2 Tp01Ps = new Vector2(290, 548);
	Vector2 Tp02Ps = new Vector2(290, 468);
	Vector2 Tp03Ps = new Vector2(290, 388);
	Vector2 Tp04Ps = new Vector2(290, 308);
	Vector2 Tp05Ps = new Vector2(290, 228);
	Vector2 Tp06Ps = new Vector2(290, 148);
	Vector2 Tp07Ps = new Vector2(290, 68);
	Vector2 Tp08Ps = new Vector2(480, 548);
	Vector2 Tp09Ps = new Vector2(480, 468);
	Vector2 Tp10Ps = new Vector2(480, 388);
	Vector2 Tp11Ps = new Vector2(480, 308);
	Vector2 Tp12Ps = new Vector2(480, 228);
	Vector2 Tp13Ps = new Vector2(480, 148);
	Vector2 Tp14Ps = new Vector2(480, 68);
	Vector2 Tp15Ps = new Vector2(670, 548);
	Vector2 Tp16Ps = new Vector2(670, 468);
	Vector2 Tp17Ps = new Vector2(670, 388);
	Vector2 Tp18Ps = new Vector2(670, 308);
	Vector2 Tp19Ps = new Vector2(670, 228);
	Vector2 Tp20Ps = new Vector2(670, 148);
	Vector2 Tp00Ps = new Vector2(670, 68);

	/// <summary>
	/// Each hit-area array holds a layout rectangle in elements 0–3, and OnGUI builds its Rect from
	/// elements 4–7, which start at zero. ButtonPosSet passes every array to
	/// CPositionSet.GUIButtonPositionSetting in Start, before any OnGUI call.
	/// </summary>
	float[] Com01 = new float[] { 460, 163, 150, 80, 0, 0, 0, 0 };//調べる
	float[] Com02 = new float[] { 610, 163, 150, 80, 0, 0, 0, 0 };//罠を解除する
	float[] Com03 = new float[] { 460, 243, 150, 80, 0, 0, 0, 0 };//開ける
	float[] Com04 = new float[] { 610, 243, 150, 80, 0, 0, 0, 0 };//魔法
	float[] Com05 = new float[] { 460, 323, 300, 80, 0, 0, 0, 0 };//よける
	/// <summary>
	/// Seven rows 80 apart for the member lists: rows 1–6 are party slots and row 7 goes back. The
	/// same areas serve the examine, disarm, open and magic lists, each with its own code range.
	/// </summary>
	float[] Btp11Pr = new float[] { 500,  55,  280,  80, 0, 0, 0, 0 };
	float[] Btp12Pr = new float[] { 500, 135,  280,  80, 0, 0, 0, 0 };
	float[] Btp13Pr = new float[] { 500, 215,  280,  80, 0, 0, 0, 0 };
	float[] Btp14Pr = new float[] { 500, 295,  280,  80, 0, 0, 0, 0 };
	float[] Btp15Pr = new float[] { 500, 375,  280,  80, 0, 0, 0, 0 };
	float[] Btp16Pr = new float[] { 500, 455,  280,  80, 0, 0, 0, 0 };
	float[] Btp17Pr = new float[] { 500, 535,  280,  80, 0, 0, 0, 0 };
	/// <summary>
	/// Spell-list rows; OnGUI maps them to codes 101–104 in state 15.
	/// </summary>
	float[] Mgc01   = new float[] { 460, 158, 300, 80, 0, 0, 0, 0 };//魔力感知
	float[] Mgc02   = new float[] { 460, 238, 300, 80, 0, 0, 0, 0 };//魔力解除
	float[] Mgc03   = new float[] { 460, 318, 300, 80, 0, 0, 0, 0 };//魔法解除
	float[] Mgc04   = new float[] { 460, 398, 300, 80, 0, 0, 0, 0 };//やめる
	/// <summary>
	/// Trap grid hit areas in three columns of seven; a cell's code is its trap ID + 60, and the
	/// last cell, Tp00Btn, gives 60, the back entry.
	/// </summary>
	float[] Tp01Btn = new float[] { 195,  50,  190,  80, 0, 0, 0, 0 };
	float[] Tp02Btn = new float[] { 195, 130,  190,  80, 0, 0, 0, 0 };
	float[] Tp03Btn = new float[] { 195, 210,  190,  80, 0, 0, 0, 0 };
	float[] Tp04Btn = new float[] { 195, 290,  190,  80, 0, 0, 0, 0 };
	float[] Tp05Btn = new float[] { 195, 370,  190,  80, 0, 0, 0, 0 };
	float[] Tp06Btn = new float[] { 195, 450,  190,  80, 0, 0, 0, 0 };
	float[] Tp07Btn = new float[] { 195, 530,  190,  80, 0, 0, 0, 0 };
	float[] Tp08Btn = new float[] { 385,  50,  190,  80, 0, 0, 0, 0 };
	float[] Tp09Btn = new float[] { 385, 130,  190,  80, 0, 0, 0, 0 };
	float[] Tp10Btn = new float[] { 385, 210,  190,  80, 0, 0, 0, 0 };
	float[] Tp11Btn = new float[] { 385, 290,  190,  80, 0, 0, 0, 0 };
	float[] Tp12Btn = new float[] { 385, 370,  190,  80, 0, 0, 0, 0 };
	float[] Tp13Btn = new float[] { 385, 450,  190,  80, 0, 0, 0, 0 };
	float[] Tp14Btn = new float[] { 385, 530,  190,  80, 0, 0, 0, 0 };
	float[] Tp15Btn = new float[] { 575,  50,  190,  80, 0, 0, 0, 0 };
	float[] Tp16Btn = new float[] { 575, 130,  190,  80, 0, 0, 0, 0 };
	float[] Tp17Btn = new float[] { 575, 210,  190,  80, 0, 0, 0, 0 };
	float[] Tp18Btn = new float[] { 575, 290,  190,  80, 0, 0, 0, 0 };
	float[] Tp19Btn = new float[] { 575, 370,  190,  80, 0, 0, 0, 0 };
	float[] Tp20Btn = new float[] { 575, 450,  190,  80, 0, 0, 0, 0 };
	float[] Tp00Btn = new float[] { 575, 530,  190,  80, 0, 0, 0, 0 };

	/// <summary>
	/// Hit area that queues code 10, toggling KDB.KDBEzySW, on every screen except the quit dialog.
	/// </summary>
	float[] EzySta = new float[] { 175, 425, 610, 200, 0, 0, 0, 0 };

	/// <summary>
	/// Prepares the scene once. It may load the databases with a fixed chest record, then parses
	/// the record through ObjSetting(0), places labels and hit areas, and picks the first screen
	/// state from the chest's contents.
	/// </summary>
	void Start () //最初の処理
	{
		// The wait between choosing and running an action is counted in OnGUI calls, so the frame
		// rate fixed here sets how long that wait feels.
		Application.targetFrameRate = 60;
		QualitySettings.vSyncCount = 0;
		KDB.HikSw = 0;

		// When the shared databases have not been read yet, they are loaded here and a fixed chest
		// record is built in wkAreaStr[0], so the scene can run without a prior scene.
		if(KDB.UDBReadSW == 0)
		{
			CPositionSet.KeyImagePositionSetting();
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();

			// These 31 values are joined below into one record, and ObjSetting(0) reads it by
			// position, not by these local names. Fields 13–15 (6018, 2001, 3001) become the three
			// item IDs and field 16 (19) the trap ID. Field 27 (131) is the monster ID, fields 28
			// and 29 (100 each) gold and experience, and field 30 (1) TreGenSW.
			short wpLoadReviw = 3;
			short wpLoadTag = 131;
			short wpLoadX = 355;
			short wpLoadY = 99;
			short wpKusariSW = -1;
			short wpBackSW = 130;
			short wpBackX = 354;
			short wpBackY = 98;
			short wpBackKusari = -1;
			short wpLoadFt = 4;
			short wpLoadDir = 3;
			short wpLoadBGM = 1;
			short wpLoadRan = -1;
			short wpItemID = 6018;
			short wpKazuID = 2001;
			short wpJammerID = 3001;
			short wpWinEz = 19;
			short wpWinWz = 4;
			short wpWinR = 36;
			short wpWinEzUp = 27;
			short wpWinWzUp = 23;
			short wpWinRUp = 23;
			short wpRKiaiUp = -1;
			short wpLoseEz = 2;
			short wpLoseWz = 2;
			short wpLoseR = 2;
			short wpLoseRKiai = -1;
			short wpSeadR = 131;
			int wpBaseKrt = 100;
			int wpBaseMkrt = 100;
			short wpModeID = 1;

			// Each group ends in a comma except the last, so Split(',') yields exactly 31 entries,
			// indexes 0–30.
			UDB.wkArea.wkAreaStr[0] = "";
			UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + wpLoadReviw + ",";
			UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + wpLoadTag + "," + wpLoadX + "," + wpLoadY + "," + wpKusariSW + ",";
			UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + wpBackSW + "," + wpBackX + "," + wpBackY + "," + wpBackKusari + ",";
			UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + wpLoadFt + "," + wpLoadDir + "," + wpLoadBGM + "," + wpLoadRan + ",";
			UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + wpItemID + "," + wpKazuID + "," + wpJammerID + ",";
			UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + wpWinEz + "," + wpWinWz + "," + wpWinR + ",";
			UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + wpWinEzUp + "," + wpWinWzUp + "," + wpWinRUp + "," + wpRKiaiUp + ",";
			UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + wpLoseEz + "," + wpLoseWz + "," + wpLoseR + "," + wpLoseRKiai + ",";
			UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + wpSeadR + "," + wpBaseKrt + "," + wpBaseMkrt + "," + wpModeID;
			// Update stops with CKansu.memoryCrash(1013) on every frame while this flag is not 1.
			CDB.crashChk = 1;
		}
		// Only the values 1 and 2 of wWin append a message ending below; wSz is the index in
		// CDB.CDB05Syozoku of the party whose ID is in CDB.CDB50ETC.SW[3], the lookup used
		// throughout this class.
		short wWin = CRan.CreRan(1, 2);
		short wSz = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
		string wTsStr = CDB.CDB05Syozoku.PTName[wSz];

		GameObject.Find("Directional light").GetComponent<Light>().enabled = false;
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000, 9000, 10);

		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;
		GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume = KDB.VolumeSE;
		GameObject.Find("Script_TreSE").GetComponent<AudioSource>().volume = KDB.VolumeSE;

		CRan.SeedChange();

		// wkAreaStr[5] is the debug text that OnGUI draws when UDB.DebugSW is on; ObjSetting and
		// TreTrapKaijoHantei append to it.
		UDB.wkArea.wkAreaStr[5] = "";
		CPositionSet.GUItextPositionSetting();
		CPositionSet.KeyImagePositionSetting();

		CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg"), WinPs);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg1"), WinPs1);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"), WinPs2);

		// ButtonPosSet must run before OnGUI reads the Rect elements. ObjSetting(0) must run
		// before wkAreaStr[0] is emptied just below, because it parses the chest record from that
		// slot.
		ButtonPosSet();
		ObjSetting(0);

		UDB.wkArea.wkAreaStr[0] = "";
		UDB.wkArea.wkAreaStr[9] = "";
		GameObject.Find("HaikText").GetComponent<GUIText>().text = "";
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");

		// TreNotSW from ObjSetting(0) picks the first state. 1 (empty chest) leads through code 21
		// to the gold award. 0 leads through code 23 to the command menu. ObjSetting(0) always
		// sets one of the two.
		if(TreNotSW == 1)
			CtrlSW = 1;
		if(TreNotSW == 0)
			CtrlSW = 3;
		if(wWin == 1)
			wTsStr += "は戦闘に勝利した";
		if(wWin == 2)
			wTsStr += "は敵を撃退した";
		GameObject.Find("WinMsg").GetComponent<GUIText>().text = wTsStr;
		GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "";
		GameObject.Find("WinMsg2").GetComponent<GUIText>().text = "";

		// Touch devices switch KeySetProc to Input.GetTouch; all other platforms use the mouse.
		if(Application.platform == RuntimePlatform.Android)
			mouseSW = false;
		if(Application.platform == RuntimePlatform.IPhonePlayer)
			mouseSW = false;

		// SW[94] records that the help prompt was already started once, so it runs only on the
		// first visit.
		if(CDB.CDB50ETC.SW[94] == 0)
		{
			CDB.CDB50ETC.SW[94] = 1;
			KDB.HelpYudoSW = 1;
			CPositionSet.HelpYudoTenmetu();
		}
	}

	/// <summary>
	/// Runs pending actions. It reads keyboard keys into Inkey for OnGUI, and when EnterSW is set
	/// and EnterCnt has reached KDB.KeyResponse it runs that code's step, sets the next CtrlSW and
	/// clears EnterSW and EnterCnt. The blocks are sequential ifs, not else-ifs, so a block that
	/// sets a later code with EnterCnt preset lets that later block run in the same call.
	/// </summary>
	void Update ()//何か処理
	{
		// Both checks halt the scene on every frame until their data is present.
		if(UDB.UDB01Szk.ID[0] <= 0)
		{
			CKansu.memoryCrash(13);
			return;
		}
		if(CDB.crashChk != 1)
		{
			CKansu.memoryCrash(1013);
			return;
		}

		// While the help overlay is up, neither keys nor pending actions are handled.
		if(KDB.HelpDispSW == true)
			return;

		if(KDB.platformSW == 3)
		{
			if(Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu))
			{
				// While the key is held over several frames CtrlSW is already -999, so the saved
				// state is not overwritten with it.
				if(CtrlSW != -999)
					KDB.QuitCtrlSW = CtrlSW;
				KDB.QuitEntSW = 0;
				KDB.QuitEntCnt = 0;
				CtrlSW = -999;
				KDB.KDBQuitSet(0);
				return;
			}
		}
		// The quit dialog in OnGUI sets QuitEntSW (1 quit, 2 stay) and counts QuitEntCnt; 2
		// restores the state saved when the dialog opened.
		if(KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse)
		{
			Application.Quit();
		}
		if(KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse)
		{
			KDB.KDBQuitSet(1);
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}
		if(Input.GetKey(KeyCode.F1) && UDB.DebugSW == true)
		{
			UDB.DebugScene = "Treasure";
			Application.LoadLevel("CheckIt");
		}
		// Each key stores its code in Inkey and returns, so nothing later in Update runs this
		// frame; OnGUI then treats the code as the matching pad button. Codes: 1–4 directions, 5
		// confirm, 6 cancel, 7 reset, 8 control swap, 9 help, 10 status toggle.
		if(Input.GetKeyDown(KeyCode.UpArrow))//カーソル上
		{
			Inkey = 1;
			return;
		}
		else if(Input.GetKeyDown(KeyCode.Keypad8))
		{
			Inkey = 1;
			return;
		}

		if(Input.GetKeyDown(KeyCode.DownArrow))//カーソル下
		{
			Inkey = 2;
			return;
		}
		else if(Input.GetKeyDown(KeyCode.Keypad2))
		{
			Inkey = 2;
			return;
		}

		if(Input.GetKeyDown(KeyCode.LeftArrow))//カーソル左
		{
			Inkey = 3;
			return;
		}
		else if(Input.GetKeyDown(KeyCode.Keypad4))
		{
			Inkey = 3;
			return;
		}

		if(Input.GetKeyDown(KeyCode.RightArrow))//カーソル右
		{
			Inkey = 4;
			return;
		}
		else if(Input.GetKeyDown(KeyCode.Keypad6))
		{
			Inkey = 4;
			return;
		}

		if(Input.GetKeyDown(KeyCode.Z))//決定
		{
			Inkey = 5;
			return;
		}
		else if(Input.GetKeyDown(KeyCode.Return))//決定
		{
			Inkey = 5;
			return;
		}

		if(Input.GetKeyDown(KeyCode.X))//取消
		{
			Inkey = 6;
			return;
		}
		else if(Input.GetKeyDown(KeyCode.Escape))//取消
		{
			Inkey = 6;
			return;
		}

		if(Input.GetKeyDown(KeyCode.F12))//リセット
		{
			Inkey = 7;
			return;
		}

		if(Input.GetKeyDown(KeyCode.S))//操作位置切替
		{
			Inkey = 8;
			return;
		}

		if(Input.GetKeyDown(KeyCode.A))//操作方法表示
		{
			Inkey = 9;
			return;
		}

		if(Input.GetKeyDown(KeyCode.C))//EzySta表示
		{
			Inkey = 10;
			return;
		}

		// The gamepad is polled only when no key code is waiting; its return value is used as a
		// key code.
		if(Inkey == 0)
			Inkey = CPositionSet.GamePadRtn(0);

		//リセット承認
		if(EnterSW == 7 && EnterCnt >= KDB.KeyResponse)
		{
			// Reset confirmed after the wait: flags are set for the title scene and Title01 loads.
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}

		//操作方法表示画像ふぇいどあうと
		if(EnterSW == 9)
		{
			// Alpha falls linearly over the last 40 counts: with 40 left it is 40 × 6.2 = 248,
			// with 10 left 62, and 0 when EnterCnt meets KDB.KeyResponse. Then the help screen
			// opens, remembering the layer of KeyImageR in KDB.HelpHkeyLy.
			float wpAlpfa = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if(EnterCnt + 40 >= KDB.KeyResponse)
				CPositionSet.ObjFadeOut(2, wpAlpfa);
			if(EnterCnt >= KDB.KeyResponse)
			{
				CPositionSet.ObjFadeOut(2, 255);
				EnterSW = 0; EnterCnt = 0;
				KDB.HelpDispSW = true;
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find("HelpScript").SendMessage("HelpDisp", 3901);
			}
		}

		// Toggles KDB.KDBEzySW between 0 and 1 and returns, so nothing below runs this frame.
		if(EnterSW == 10 && EnterCnt >= KDB.KeyResponse)//Ezyviewの表示スイッチ
		{
			EnterSW = 0; EnterCnt = 0;
			if(KDB.KDBEzySW == 1)
			{
				KDB.KDBEzySW  = 0;
				return;
			}
			else if(KDB.KDBEzySW == 0)
			{
				KDB.KDBEzySW  = 1;
				return;
			}
		}

//前メニュー
		if(EnterSW >= 21 && EnterSW <= 23 && EnterCnt >= KDB.KeyResponse)
		{
			// Intro taps. 21 (empty chest) adds gold and waits on state 2. 23 opens the chest
			// menu. 22, the tap on state 2, becomes 59; EnterCnt is still past the threshold, so
			// the 59 block further down runs in this same call.
			KDB.BGMKeizoku = 1;
			GameObject.Find("WinMsg").GetComponent<GUIText>().text = "";
			GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "";
			GameObject.Find("WinMsg2").GetComponent<GUIText>().text = "";
			GameObject.Find("Skl26Msg").GetComponent<GUIText>().text = "";
			if(EnterSW == 21)//調べる
			{
				ObjSetting(1);
				CtrlSW = 2; EnterSW = 0; EnterCnt = 0;
			}
			if(EnterSW == 23)//鍵
			{
				ObjSetting(2);
				CtrlSW = 4; EnterSW = 0; EnterCnt = 0;
			}
			if(EnterSW == 22)//帰還の魔法処理
				EnterSW = 59;
		}

//開ける・罠を解除する・調べる
		if(EnterSW >= 31 && EnterSW <= 34 && EnterCnt >= KDB.KeyResponse)
		{
			// 31–34 come from the chest menu. Each shows the member panel (ObjSetting 3) and fills
			// its rows for examine (4), disarm (5), open (6) or magic (7), then switches to list
			// state 5, 7, 13 or 14.
			if(EnterSW == 31)
			{
				ObjSetting(3);
				ObjSetting(4);
				CtrlSW = 5;
			}
			if(EnterSW == 32)
			{
				ObjSetting(3);
				ObjSetting(5);
				CtrlSW = 7;
			}
			if(EnterSW == 33)
			{
				ObjSetting(3);
				ObjSetting(6);
				CtrlSW = 13;
			}
			if(EnterSW == 34)
			{
				ObjSetting(3);
				ObjSetting(7);
				CtrlSW = 14;
			}
			EnterSW = 0; EnterCnt = 0;
		}

		// Leaving the chest: the gold share is added now, since experience was already added in
		// ObjSetting(0), and state 10 waits for a tap that queues 59.
		if(EnterSW == 35 && EnterCnt >= KDB.KeyResponse)//よける
		{
			TreEPGPKasan(1);//EP/GP加算
			GameObject.Find("EPGPMsg").GetComponent<GUIText>().text = "生き残ったメンバーは " + TreGPKbt + "Ｇ を得た";
			GameObject.Find("Arrow").transform.position = new Vector3(130, -98, -120);
			GameObject.Find("Cursor300").transform.position = new Vector3(130, -42, 100);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("EPGPMsg"), EPGPPs);
			ObjVisible(2);//メニューオブジェ隠し
			CtrlSW = 10;
			EnterSW = 0; EnterCnt = 0;
		}

		// SendMessage runs the SklInTreasureMain handler before returning, so wkAreaInt[2] already
		// holds its answer. 0 chains straight to 502 in this Update call. 1 or more shows that
		// result on state 52 until a tap queues 502.
		if(EnterSW == 59 && EnterCnt >= KDB.KeyResponse)//凶悪な人相
		{
			GameObject.Find("Script_Assist").SendMessage("SklInTreasureMain", (short)15);
			if(UDB.wkArea.wkAreaInt[2] == 0)
			{
				EnterSW = 502;
				EnterCnt = KDB.KeyResponse;
			}
			if(UDB.wkArea.wkAreaInt[2] >= 1)
			{
				EnterSW = 0;
				EnterCnt = 0;
			}
			CtrlSW = 52;
		}

//罠を調べるメニュー
		if(EnterSW >= 41 && EnterSW <= 47 && EnterCnt >= KDB.KeyResponse)
		{
			// Codes 41–46 are party slots 0–5 and run TreTrapSearch, and 47 is the back row. The
			// search leaves the member line in wkAreaStr[0] and the trap name in wkAreaStr[1],
			// shown here. For 47 ObjVisible(3) empties the labels again.
			if(EnterSW <= 46)
				TreTrapSearch((short)(EnterSW - 41));
			GameObject.Find("WinMsg1").GetComponent<GUIText>().text = UDB.wkArea.wkAreaStr[0];
			GameObject.Find("WinMsg2").GetComponent<GUIText>().text = UDB.wkArea.wkAreaStr[1];
			GameObject.Find("Arrow").transform.position = new Vector3(130, -98, -150);
			ObjVisible(1);//メニューオブジェ隠し
			if(EnterSW <= 46)
			{
				CtrlSW = 6;
				ObjVisible(2);//罠を調べるメニューオブジェ隠し
			}
			if(EnterSW == 47)
			{
				CtrlSW = 4;
				ObjVisible(3);//罠を調べたメッセージ非表示
			}
			EnterSW = 0; EnterCnt = 0;
		}

		// Back from an examine result to the chest menu, hiding the result labels first.
		if(EnterSW == 48 && EnterCnt >= KDB.KeyResponse)//宝箱出現メニューへ戻る
		{
			ObjVisible(3);//罠を調べたメッセージ非表示
			ObjSetting(2);
			CtrlSW = 4;
			EnterSW = 0; EnterCnt = 0;
		}

//罠解除メニュー
		if(EnterSW >= 51 && EnterSW <= 56 && EnterCnt >= KDB.KeyResponse)
		{
			// Disarm by slot EnterSW − 51: the trap grid opens with its cursor already on the trap
			// that member identified by examining, through TreTrapKijFormat.
			ObjVisible(1);//メニューオブジェ隠し
			ObjSetting(8);
			PcTrapKij = (short)(EnterSW - 51);
			TreTrapKijFormat(PcTrapKij);
			CtrlSW = 8;
			EnterSW = 0; EnterCnt = 0;
		}

		if(EnterSW == 57 && EnterCnt >= KDB.KeyResponse)//宝箱メニューへ戻る
		{
			ObjVisible(1);//メニューオブジェ隠し
			ObjSetting(2);
			CtrlSW = 4;
			EnterSW = 0; EnterCnt = 0;
		}

		// Trap cell chosen: EnterSW − 60 is the trap ID 1–20 tried by slot PcTrapKij.
		// TreTrapKaijoHantei reports in wkAreaInt[0]: 1 disarmed (state 9), 2 failed without
		// setting it off (state 11, which returns to the grid), 3 set off (state 12).
		if(EnterSW >= 61 && EnterSW <= 80 && EnterCnt >= KDB.KeyResponse)
		{
			TreTrapKaijoHantei(PcTrapKij, (short)(EnterSW - 60));
			if(UDB.wkArea.wkAreaInt[0] == 1)
			{
				CtrlSW = 9;
				GameObject.Find("Script_TreSE").SendMessage("SETre00Play");
			}
			if(UDB.wkArea.wkAreaInt[0] == 2)
			{
				CtrlSW = 11;
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
			}
			if(UDB.wkArea.wkAreaInt[0] == 3)
				CtrlSW = 12;
			EnterSW = 0; EnterCnt = 0;
		}

		// Back from the trap grid, by the last cell or cancel: the grid is hidden and the member
		// list for disarming opens again.
		if(EnterSW == 60 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			ObjVisible(4);
			ObjSetting(3);
			ObjSetting(5);
			CtrlSW = 7;
			EnterSW = 0; EnterCnt = 0;
		}

		// Tap on a disarm success: the gold share is added and state 10 waits for a tap that
		// queues 59, the leaving steps.
		if(EnterSW == 58 && EnterCnt >= KDB.KeyResponse)
		{
			TreEPGPKasan(1);//EP/GP加算
			GameObject.Find("EPGPMsg").GetComponent<GUIText>().text = "生き残ったメンバーは " + TreGPKbt + "Ｇ を得た";
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("EPGPMsg"), EPGPPs);
			CtrlSW = 10;
			EnterSW = 0; EnterCnt = 0;
		}

		// Tap after a failed attempt: the same member, still in PcTrapKij, gets the trap grid
		// again with the cursor on the trap it believes in.
		if(EnterSW == 81 && EnterCnt >= KDB.KeyResponse)
		{
			ObjSetting(8);
			TreTrapKijFormat(PcTrapKij);
			CtrlSW = 8;
			EnterSW = 0; EnterCnt = 0;
		}

//罠解除動作
		if(EnterSW == 82 && EnterCnt >= KDB.KeyResponse)
		{
			// After a trap was set off, the contents are still handed out. TreItemGet appends one
			// line per item to wkAreaStr[0], which is emptied first because TreItemGet decides
			// whether to add a newline by testing for an empty string.
			UDB.wkArea.wkAreaStr[0] = "";
			if(TreItID1 >= 1)
				TreItemGet(TreItID1);
			if(TreItID2 >= 1)
				TreItemGet(TreItID2);
			if(TreItID3 >= 1)
				TreItemGet(TreItID3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("EPGPMsg"), EPGPPs);
			Material ReMat = Resources.Load("MonK/MonK992b", typeof(Material)) as Material;
			GameObject.Find("EPGPMsg").GetComponent<GUIText>().text = UDB.wkArea.wkAreaStr[0];
			GameObject.Find("TreDisplay").GetComponent<Renderer>().material = ReMat;
			GameObject.Find("EPGPMsg").GetComponent<GUIText>().lineSpacing = 0.8f;
			CtrlSW = 9;
			EnterSW = 0; EnterCnt = 0;
			// When the TreZenmetuChk handler leaves 1 in wkAreaInt[1], Script_Zenmetu gets
			// ZenmetuSet(2) and both work flags are cleared. State 51 then replaces state 9, and
			// its tap queues 501, the move to Town01.
			GameObject.Find("Script_Assist").SendMessage("TreZenmetuChk");
			if(UDB.wkArea.wkAreaInt[1] == 1)
			{
				GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet", (short)2);
				UDB.wkArea.wkAreaInt[0] = 0;
				UDB.wkArea.wkAreaInt[1] = 0;
				CtrlSW = 51;
				ObjVisible(51);
			}
		}

		// Open by slot EnterSW − 83, passing trap ID 0. A chest with trap ID 0 always opens (code
		// 1), because both thresholds become 9999. Any other trap ID fails the ID test before any
		// roll and gives code 3, so code 2 cannot arise here.
		if(EnterSW >= 83 && EnterSW <= 88 && EnterCnt >= KDB.KeyResponse)
		{
			PcTrapKij = (short)(EnterSW - 83);
			TreTrapKaijoHantei(PcTrapKij, 0 );
			ObjVisible(1);
			GameObject.Find("Cursor150").transform.position = new Vector3(-190, 235, 100);
			if(UDB.wkArea.wkAreaInt[0] == 3)
				CtrlSW = 12;
			if(UDB.wkArea.wkAreaInt[0] == 1)
			{
				CtrlSW = 9;
				GameObject.Find("Script_TreSE").SendMessage("SETre00Play");
			}
			EnterSW = 0; EnterCnt = 0;
		}

		// Back rows of the open and magic lists return to the chest menu.
		if(EnterSW == 89 || EnterSW == 97)
		{
			if(EnterCnt >= KDB.KeyResponse)
			{
				ObjVisible(1);//メニューオブジェ隠し
				ObjSetting(2);
				CtrlSW = 4;
				EnterSW = 0; EnterCnt = 0;
			}
		}

		// Magic by slot EnterSW − 91: the member list is hidden and ObjSetting(9) asks
		// Script_Assist to show that member's spell counter before the spell list (state 15).
		if(EnterSW >= 91 && EnterSW <= 96 && EnterCnt >= KDB.KeyResponse)//魔法
		{
			PcTrapKij = (short)(EnterSW - 91);
			ObjVisible(1);//メニューオブジェ隠し
			ObjSetting(9);
			CtrlSW = 15;
			EnterSW = 0; EnterCnt = 0;
		}
//魔法 罠センシング～解除
		if(EnterSW >= 101 && EnterSW <= 103 && EnterCnt >= KDB.KeyResponse)//罠センシング～解除
		{
			// Builds the request for MgcInTreasureMain: slot, spell ID, the real trap ID, then six
			// MgTrapTry and six MgTrapID values, 15 fields in all. E.g. slot 2 casting 191 on trap
			// 19 with untouched state sends '2,191,19,0,0,0,0,0,0,-1,-1,-1,-1,-1,-1'.
			string wpMgcCall = "" + PcTrapKij + ",";
			if(EnterSW == 101)
			{
				MgcID = 128;
				wpMgcCall += "128," + TreTrapID + ",";
			}
			if(EnterSW == 102)
			{
				MgcID = 191;
				wpMgcCall += "191," + TreTrapID + ",";
			}
			if(EnterSW == 103)
			{
				MgcID = 192;
				wpMgcCall += "192," + TreTrapID + ",";
			}
			wpMgcCall += MgTrapTry[0] + "," + MgTrapTry[1] + "," + MgTrapTry[2] + ",";
			wpMgcCall += MgTrapTry[3] + "," + MgTrapTry[4] + "," + MgTrapTry[5] + ",";
			wpMgcCall += MgTrapID[0] + "," + MgTrapID[1] + "," + MgTrapID[2] + ",";
			wpMgcCall += MgTrapID[3] + "," + MgTrapID[4] + "," + MgTrapID[5];
			GameObject.Find("Script_Assist").SendMessage("MgcInTreasureMain", wpMgcCall);
			CtrlSW = 16;
			EnterSW = 0; EnterCnt = 0;
			// ErrorSW 1 makes OnGUI blink ErrPoint until the result screen (state 16) is dismissed
			// with code 105.
			ErrorSW = 1;
		}
		if(EnterSW == 104 && EnterCnt >= KDB.KeyResponse)//魔法やめる
		{
			ObjVisible(5);//魔法罠オブジェ隠し
			ObjSetting(3);
			ObjSetting(7);
			CtrlSW = 14;
			EnterSW = 0; EnterCnt = 0;
		}
		// Result dismissed: the error overlay is hidden and wkAreaInt[2] from the spell handler
		// picks the next screen. 0 with MgcID 191 or lower returns to the chest menu. 0 with 192
		// disarms through TreTrapKaijoHantei. 1 goes back to the spell list.
		if(EnterSW == 105 && EnterCnt >= KDB.KeyResponse)//消費MPエラー後
		{
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
			GameObject.Find("ErrCube").transform.position = new Vector3(0, 2000, 120);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0, 2000, 110);
			GameObject.Find("ErrText").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			if(MgcID <= 191 && UDB.wkArea.wkAreaInt[2] == 0)
			{
				CPositionSet.KeyImageDepth(0);
				ObjVisible(5);//魔法罠オブジェ隠し
				ObjSetting(2);
				GameObject.Find("Cursor150").transform.position = new Vector3(205, 38, -20);
				CtrlSW = 4;
			}
			if(MgcID == 192 && UDB.wkArea.wkAreaInt[2] == 0)
			{
				CPositionSet.KeyImageDepth(0);
				ObjVisible(5);//魔法罠オブジェ隠し
				// With the real trap ID passed as the choice and MgcID 192, both thresholds become
				// 9999, so the check TreTrapNn ≤ 9999 passes and wkAreaInt[0] becomes 1.
				TreTrapNn = -1;
				CtrlSW = 9;
				TreTrapKaijoHantei(PcTrapKij, TreTrapID);
				GameObject.Find("Script_TreSE").SendMessage("SETre00Play");
			}
			if(UDB.wkArea.wkAreaInt[2] == 1)
			{
				CtrlSW = 15;
			}
			// The spell handler hands the twelve per-slot values back in the order they were sent;
			// the slot must hold at least twelve comma-separated integers for these indexes and
			// short.Parse.
			string[] wpMgAr = UDB.wkArea.wkAreaStr[2].Split(',');
			MgTrapTry[0] = short.Parse(wpMgAr[0]);
			MgTrapTry[1] = short.Parse(wpMgAr[1]);
			MgTrapTry[2] = short.Parse(wpMgAr[2]);
			MgTrapTry[3] = short.Parse(wpMgAr[3]);
			MgTrapTry[4] = short.Parse(wpMgAr[4]);
			MgTrapTry[5] = short.Parse(wpMgAr[5]);
			MgTrapID[0] = short.Parse(wpMgAr[6]);
			MgTrapID[1] = short.Parse(wpMgAr[7]);
			MgTrapID[2] = short.Parse(wpMgAr[8]);
			MgTrapID[3] = short.Parse(wpMgAr[9]);
			MgTrapID[4] = short.Parse(wpMgAr[10]);
			MgTrapID[5] = short.Parse(wpMgAr[11]);
			UDB.wkArea.wkAreaStr[2] = "";
			UDB.wkArea.wkAreaInt[2] = 0;
			EnterSW = 0; EnterCnt = 0;
			ErrorSW = 0;
		}

		// Move to town after state 51. It waits three times the usual count, clears
		// CDB.CDB50ETC.SW[3] (the value used to find the active party), saves by the mode in
		// KDB.SaveAuto and loads Town01.
		if(EnterSW == 501 && EnterCnt >= KDB.KeyResponse * 3)//自宅へ戻る処理
		{
			KDB.BGMKeizoku = 0;
			CDB.CDB50ETC.SW[3] = 0;
			if(KDB.SaveAuto == 0)
			{
				CPositionSet.AutoSaveProc();
			}
			if(KDB.SaveAuto == 1)
			{
				CPositionSet.ManualSaveSort("1,2,5");
			}
			Application.LoadLevel("Town01");
		}

//持ち物を使用
		if(EnterSW >= 502 && EnterSW <= 506 && EnterCnt >= KDB.KeyResponse)//巻物使用の効果処理
		{
			// Steps 502–505 each ask SklInTreasureMain for a result, with 16, 17, 18 and 25. The
			// ifs are sequential, so while each answer is 0 the code moves 502→503→504→505→506→601
			// within one Update call. The first nonzero answer stops on its state, 53–56, until a
			// tap resumes from the next step.
			if(EnterSW == 502)//天使の清めの巻物
			{
				GameObject.Find("Script_Assist").SendMessage("SklInTreasureMain", (short)16);
				if(UDB.wkArea.wkAreaInt[2] == 0)
				{
					EnterSW = 503;
					EnterCnt = KDB.KeyResponse;
				}
				if(UDB.wkArea.wkAreaInt[2] >= 1)
				{
					EnterSW = 0;
					EnterCnt = 0;
				}
				CtrlSW = 53;
			}
			if(EnterSW == 503)//天使の活力の指輪
			{
				GameObject.Find("Script_Assist").SendMessage("SklInTreasureMain", (short)17);
				if(UDB.wkArea.wkAreaInt[2] == 0)
				{
					EnterSW = 504;
					EnterCnt = KDB.KeyResponse;
				}
				if(UDB.wkArea.wkAreaInt[2] >= 1)
				{
					EnterSW = 0;
					EnterCnt = 0;
				}
				CtrlSW = 54;
			}
			if(EnterSW == 504)//天使の聖水
			{
				GameObject.Find("Script_Assist").SendMessage("SklInTreasureMain", (short)18);
				if(UDB.wkArea.wkAreaInt[2] == 0)
				{
					EnterSW = 505;
					EnterCnt = KDB.KeyResponse;
				}
				if(UDB.wkArea.wkAreaInt[2] >= 1)
				{
					EnterSW = 0;
					EnterCnt = 0;
				}
				CtrlSW = 55;
			}
			if(EnterSW == 505)//悪魔の呼吸
			{
				GameObject.Find("Script_Assist").SendMessage("SklInTreasureMain", (short)25);
				if(UDB.wkArea.wkAreaInt[2] == 0)
				{
					EnterSW = 506;
					EnterCnt = KDB.KeyResponse;
				}
				if(UDB.wkArea.wkAreaInt[2] >= 1)
				{
					EnterSW = 0;
					EnterCnt = 0;
				}
				CtrlSW = 56;
			}
			// Step 506 queues 601 with EnterCnt preset, so the move to the dungeon runs later in
			// this same call.
			if(EnterSW == 506)//天使の休息の巻物反射鏡
			{
				CtrlSW = 61;
				EnterSW = 601;
				EnterCnt = KDB.KeyResponse;
			}
		}

		// Back to the dungeon. TreGenSW 1 first clears the monster flag of the current map cell.
		// The work slots are then emptied so the next scene reads no leftover values, the CDBSort
		// updates run, the game is saved by KDB.SaveAuto, and Dungeon loads.
		if(EnterSW == 601 && EnterCnt >= KDB.KeyResponse)//玄室移動処理
		{
			if(TreGenSW == 1)
				TreGensituSWClear();
			KDB.BGMKeizoku = 1;
			UDB.wkArea.wkAreaInt[0] = 0;
			UDB.wkArea.wkAreaStr[0] = "";
			UDB.wkArea.wkAreaInt[2] = 0;
			UDB.wkArea.wkAreaStr[2] = "";
			CDBSort.CDB07Update(CDB.CDB50ETC.SW[3]);
			CDBSort.CDB07UpdateMinMax();
			if(KDB.SaveAuto == 1)
			{
				CPositionSet.ManualSaveSort("2,7");
			}
			if(KDB.SaveAuto == 0)
			{
				CPositionSet.AutoSaveProc();
			}
			Application.LoadLevel("Dungeon");
		}
	}

	//朱書きテキスト表示・メニュー選択ボタン
	void OnGUI ()//OnGUI
	{
		// OnGUI may be called more than once per frame. It blinks the active cursor, draws the
		// on-screen pad and the hit areas for the current CtrlSW, and turns the result into a code
		// in wpCtrl. That code either moves a cursor or is stored in EnterSW for Update. While
		// EnterSW is set it only counts EnterCnt, so no second action can be chosen.
		if(KDB.HelpDispSW == true)
			return;

		//画像を元に戻す必要がある時の処理
		CPositionSet.HelpYudoTenmetu();
		CPositionSet.KeyImgDisp(88);

		//カーソル処理
		short wpCtrl = 0;
		// wpCsSl ends up as the cursor object of the current state and wpCsPos as its position;
		// direction codes move it and the A code reads it to find the chosen row.
		GameObject wpCsSl = GameObject.Find("Cursor150");
		Vector3 wpCsPos = wpCsSl.transform.position;

		TreLight();

		if(UDB.DebugSW == true)
		{
			GUI.Label(new Rect(0, 0, 960, 640), UDB.wkArea.wkAreaStr[5]);
		}

		// In the chest menu, Cursor150 at z 100 means the wide Cursor300 (fifth command) is
		// active, and Cursor150 at z −20 means it is itself active.
		if(CtrlSW == 4 && GameObject.Find("Cursor150").transform.position.z >= 100)
		{
			wpCsSl = GameObject.Find("Cursor300");
		}
		if(CtrlSW == 4 && GameObject.Find("Cursor150").transform.position.z <= -20)
		{
			wpCsSl = GameObject.Find("Cursor150");
		}
		if(CtrlSW <= 3)
			wpCsSl = GameObject.Find("Arrow");
		if(CtrlSW == 6)
			wpCsSl = GameObject.Find("Arrow");
		if(CtrlSW == 9)
			wpCsSl = GameObject.Find("Arrow");
		if(CtrlSW == 10)
			wpCsSl = GameObject.Find("Arrow");
		if(CtrlSW == 11)
			wpCsSl = GameObject.Find("Arrow");
		if(CtrlSW == 12)
			wpCsSl = GameObject.Find("Arrow");
		if(CtrlSW == 16)
			wpCsSl = GameObject.Find("ErrPoint");
		if(CtrlSW == 5)
			wpCsSl = GameObject.Find("Cursor270");
		if(CtrlSW == 7)
			wpCsSl = GameObject.Find("Cursor270");
		if(CtrlSW == 8)
			wpCsSl = GameObject.Find("Cursor190");
		if(CtrlSW == 13)
			wpCsSl = GameObject.Find("Cursor270");
		if(CtrlSW == 14)
			wpCsSl = GameObject.Find("Cursor270");
		if(CtrlSW == 15)
			wpCsSl = GameObject.Find("Cursor300");
		if(CtrlSW == 52)
		{
			wpCsSl = GameObject.Find("Arrow");
		}
		if(CtrlSW == 53)
		{
			wpCsSl = GameObject.Find("Arrow");
		}
		if(CtrlSW == 54)
		{
			wpCsSl = GameObject.Find("Arrow");
		}
		if(CtrlSW == 55)
		{
			wpCsSl = GameObject.Find("Arrow");
		}
		if(CtrlSW == 56)
			wpCsSl = GameObject.Find("Arrow");
		// The quit dialog moves QuitCursor regardless of the screen underneath.
		if(CtrlSW == -999)
			wpCsSl = GameObject.Find("QuitCursor");
		wpCsPos = wpCsSl.transform.position;

		// While an action waits, this call only counts toward KDB.KeyResponse and nothing else is
		// drawn or read; since OnGUI can run several times per frame, the wait is counted in GUI
		// calls.
		if(EnterSW >= 1)//ボタン押し込み時は座標取得しない
		{
			EnterCnt += 1;
			return;
		}

		// Pkey elements 4–7 are the control-swap area's Rect used by KeySetProc; while its x is
		// still 0 the key images are positioned again.
		if(KDB.KDB02CtrlBtn.Pkey[4] == 0)
			CPositionSet.KeyImagePositionSetting();
		// ErrorSW sends the blink either to the selected cursor or to ErrPoint.
		if(ErrorSW == 0)
			CPositionSet.Tenmetu(wpCsSl);
		if(ErrorSW >= 1)
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));

		// Restarts the looping KDB.BGM06 at normal pitch whenever the music source has stopped.
		if(GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().isPlaying == false)
		{
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().pitch = 1;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM06;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().loop = true;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
		}

		//上ボタン
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]), "", NonSty))
		{
			// The pad gives the same codes as the keys in Update: 1–4 directions, 5 A, 6 B, 7
			// reset, 9 help; each press also lights its key image.
			wpCtrl = 1;
			CPositionSet.KeyImgDisp(1);
		}
		//下ボタン
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]), "", NonSty))
		{
			wpCtrl = 2;
			CPositionSet.KeyImgDisp(2);
		}
		//左ボタン
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]), "", NonSty))
		{
			wpCtrl = 3;
			CPositionSet.KeyImgDisp(3);
		}
		//右ボタン
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]), "", NonSty))
		{
			wpCtrl = 4;
			CPositionSet.KeyImgDisp(4);
		}
		//Ａボタン
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]), "", NonSty))
		{
			wpCtrl = 5;
			CPositionSet.KeyImgDisp(5);
		}
		//Ｂボタン
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]), "", NonSty))
		{
			wpCtrl = 6;
			CPositionSet.KeyImgDisp(6);
		}
		//Ｒボタン
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]), "", NonSty))
		{
			wpCtrl = 7;
			CPositionSet.KeyImgDisp(7);
		}
		//MENUボタン
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]), "", NonSty))
		{
			wpCtrl = 9;
			CPositionSet.KeyImgDisp(9);
		}

		// A key code left by Update replaces any pad button pressed in the same call and is
		// consumed here.
		if(Inkey != 0)
		{
			(wpCtrl) = Inkey;
			Inkey = 0;
		}

//---------- 宝箱出現直後 ----------
		if(CtrlSW >= 1 && CtrlSW <= 3)//画面タップで次へ
		{
			// Intro states 1–3: a tap anywhere, or any direction, A or B code (the test admits −4
			// to 6 except 0), becomes CtrlSW + 20, i.e. 21–23. Codes 7 and up are left alone so
			// reset, help and the toggles still work.
			if(GUI.Button(new Rect(0, 0, Screen.width, Screen.height), "", NonSty))
			{
				(wpCtrl) = (short)(CtrlSW + 20);
			}
			if(Inkey != 0)
			{
				(wpCtrl) = (short)(CtrlSW + 20);
				Inkey = 0;
			}
			if(wpCtrl >= 1 - 5 && wpCtrl <= 6 && wpCtrl != 0)
				(wpCtrl) = (short)(CtrlSW + 20);
		}

//---------- メニュー1 ----------
		if(CtrlSW == 4)//調べる 罠を解除する 開ける 魔法 よける
		{
			// Chest menu hit areas give 31–35 directly; the A-button path further down gives the
			// same codes from the cursor position.
			if(GUI.Button(new Rect(Com01[4], Com01[5], Com01[6], Com01[7]), "", NonSty))
			{
				(wpCtrl) = 31;
			}
			if(GUI.Button(new Rect(Com02[4], Com02[5], Com02[6], Com02[7]), "", NonSty))
			{
				(wpCtrl) = 32;
			}
			if(GUI.Button(new Rect(Com03[4], Com03[5], Com03[6], Com03[7]), "", NonSty))
			{
				(wpCtrl) = 33;
			}
			if(GUI.Button(new Rect(Com04[4], Com04[5], Com04[6], Com04[7]), "", NonSty))
			{
				(wpCtrl) = 34;
			}
			if(GUI.Button(new Rect(Com05[4], Com05[5], Com05[6], Com05[7]), "", NonSty))
			{
				(wpCtrl) = 35;
			}
		}

//---------- 開ける 罠を調べる 魔法メニュー選択中 ----------
		if(CtrlSW == 5)//メンバー選択
		{
			// Examine member list: rows give 41–47, 47 being back; the same row areas give 51–57,
			// 83–89 and 91–97 in states 7, 13 and 14.
			if(GUI.Button(new Rect(Btp11Pr[4], Btp11Pr[5], Btp11Pr[6], Btp11Pr[7]), "", NonSty))
				(wpCtrl) = 41;
			if(GUI.Button(new Rect(Btp12Pr[4], Btp12Pr[5], Btp12Pr[6], Btp12Pr[7]), "", NonSty))
				(wpCtrl) = 42;
			if(GUI.Button(new Rect(Btp13Pr[4], Btp13Pr[5], Btp13Pr[6], Btp13Pr[7]), "", NonSty))
				(wpCtrl) = 43;
			if(GUI.Button(new Rect(Btp14Pr[4], Btp14Pr[5], Btp14Pr[6], Btp14Pr[7]), "", NonSty))
				(wpCtrl) = 44;
			if(GUI.Button(new Rect(Btp15Pr[4], Btp15Pr[5], Btp15Pr[6], Btp15Pr[7]), "", NonSty))
				(wpCtrl) = 45;
			if(GUI.Button(new Rect(Btp16Pr[4], Btp16Pr[5], Btp16Pr[6], Btp16Pr[7]), "", NonSty))
				(wpCtrl) = 46;
			if(GUI.Button(new Rect(Btp17Pr[4], Btp17Pr[5], Btp17Pr[6], Btp17Pr[7]), "", NonSty))
				(wpCtrl) = 47;
		}

//---------- 開ける 罠を調べる 魔法メニュー選択後 ----------
		if(CtrlSW == 6 || CtrlSW == 9 || CtrlSW == 10 || CtrlSW == 11 || CtrlSW == 12 ||
		   CtrlSW == 16 || CtrlSW == 51 || CtrlSW == 52 || CtrlSW == 53 || CtrlSW == 54 || CtrlSW == 55 || CtrlSW == 56)
		{
			// One-tap screens: each state maps to the one code that leaves it. 6→48, 9→58, 10→59,
			// 11→81, 12→82, 16→105, 51→501, 52–56→502–506. A tap anywhere or a direction, A or B
			// code sends it.
			short wpPJling = 0;
			if(CtrlSW == 6)
				wpPJling = 48;
			if(CtrlSW == 9)
				wpPJling = 58;
			if(CtrlSW == 10)
				wpPJling = 59;
			if(CtrlSW == 11)
				wpPJling = 81;
			if(CtrlSW == 12)
				wpPJling = 82;
			if(CtrlSW == 16)
				wpPJling = 105;
			if(CtrlSW == 51)
				wpPJling = 501;
			if(CtrlSW == 52)
				wpPJling = 502;
			if(CtrlSW == 53)
				wpPJling = 503;
			if(CtrlSW == 54)
				wpPJling = 504;
			if(CtrlSW == 55)
				wpPJling = 505;
			if(CtrlSW == 56)
			{
				wpPJling = 506;
			}
			if(GUI.Button(new Rect(0, 0, Screen.width, Screen.height), "", NonSty))//1項目しかないメニューはこれ
			{
				(wpCtrl) = (short)(wpPJling);
			}
			if(Inkey != 0)
			{
				(wpCtrl) = wpPJling;
				Inkey = 0;
			}
			if(wpCtrl >= 1 - 5 && wpCtrl <= 6 && wpCtrl != 0)
				(wpCtrl) = wpPJling;
		}
//罠を解除メニュー選択中
		if(CtrlSW == 7)//メンバー選択
		{
			if(GUI.Button(new Rect(Btp11Pr[4], Btp11Pr[5], Btp11Pr[6], Btp11Pr[7]), "", NonSty))
				(wpCtrl) = 51;
			if(GUI.Button(new Rect(Btp12Pr[4], Btp12Pr[5], Btp12Pr[6], Btp12Pr[7]), "", NonSty))
				(wpCtrl) = 52;
			if(GUI.Button(new Rect(Btp13Pr[4], Btp13Pr[5], Btp13Pr[6], Btp13Pr[7]), "", NonSty))
				(wpCtrl) = 53;
			if(GUI.Button(new Rect(Btp14Pr[4], Btp14Pr[5], Btp14Pr[6], Btp14Pr[7]), "", NonSty))
				(wpCtrl) = 54;
			if(GUI.Button(new Rect(Btp15Pr[4], Btp15Pr[5], Btp15Pr[6], Btp15Pr[7]), "", NonSty))
				(wpCtrl) = 55;
			if(GUI.Button(new Rect(Btp16Pr[4], Btp16Pr[5], Btp16Pr[6], Btp16Pr[7]), "", NonSty))
				(wpCtrl) = 56;
			if(GUI.Button(new Rect(Btp17Pr[4], Btp17Pr[5], Btp17Pr[6], Btp17Pr[7]), "", NonSty))
				(wpCtrl) = 57;
		}

//---------- 罠を解除する 対象選択中 ----------
		if(CtrlSW == 8)
		{
			// Trap grid: each cell's code is its trap ID + 60, read down each column; the
			// bottom-right cell gives 60, the back entry.
			if(GUI.Button(new Rect(Tp01Btn[4], Tp01Btn[5], Tp01Btn[6], Tp01Btn[7]), "", NonSty))
				(wpCtrl) = 61;
			if(GUI.Button(new Rect(Tp02Btn[4], Tp02Btn[5], Tp02Btn[6], Tp02Btn[7]), "", NonSty))
				(wpCtrl) = 62;
			if(GUI.Button(new Rect(Tp03Btn[4], Tp03Btn[5], Tp03Btn[6], Tp03Btn[7]), "", NonSty))
				(wpCtrl) = 63;
			if(GUI.Button(new Rect(Tp04Btn[4], Tp04Btn[5], Tp04Btn[6], Tp04Btn[7]), "", NonSty))
				(wpCtrl) = 64;
			if(GUI.Button(new Rect(Tp05Btn[4], Tp05Btn[5], Tp05Btn[6], Tp05Btn[7]), "", NonSty))
				(wpCtrl) = 65;
			if(GUI.Button(new Rect(Tp06Btn[4], Tp06Btn[5], Tp06Btn[6], Tp06Btn[7]), "", NonSty))
				(wpCtrl) = 66;
			if(GUI.Button(new Rect(Tp07Btn[4], Tp07Btn[5], Tp07Btn[6], Tp07Btn[7]), "", NonSty))
				(wpCtrl) = 67;
			if(GUI.Button(new Rect(Tp08Btn[4], Tp08Btn[5], Tp08Btn[6], Tp08Btn[7]), "", NonSty))
				(wpCtrl) = 68;
			if(GUI.Button(new Rect(Tp09Btn[4], Tp09Btn[5], Tp09Btn[6], Tp09Btn[7]), "", NonSty))
				(wpCtrl) = 69;
			if(GUI.Button(new Rect(Tp10Btn[4], Tp10Btn[5], Tp10Btn[6], Tp10Btn[7]), "", NonSty))
				(wpCtrl) = 70;
			if(GUI.Button(new Rect(Tp11Btn[4], Tp11Btn[5], Tp11Btn[6], Tp11Btn[7]), "", NonSty))
				(wpCtrl) = 71;
			if(GUI.Button(new Rect(Tp12Btn[4], Tp12Btn[5], Tp12Btn[6], Tp12Btn[7]), "", NonSty))
				(wpCtrl) = 72;
			if(GUI.Button(new Rect(Tp13Btn[4], Tp13Btn[5], Tp13Btn[6], Tp13Btn[7]), "", NonSty))
				(wpCtrl) = 73;
			if(GUI.Button(new Rect(Tp14Btn[4], Tp14Btn[5], Tp14Btn[6], Tp14Btn[7]), "", NonSty))
				(wpCtrl) = 74;
			if(GUI.Button(new Rect(Tp15Btn[4], Tp15Btn[5], Tp15Btn[6], Tp15Btn[7]), "", NonSty))
				(wpCtrl) = 75;
			if(GUI.Button(new Rect(Tp16Btn[4], Tp16Btn[5], Tp16Btn[6], Tp16Btn[7]), "", NonSty))
				(wpCtrl) = 76;
			if(GUI.Button(new Rect(Tp17Btn[4], Tp17Btn[5], Tp17Btn[6], Tp17Btn[7]), "", NonSty))
				(wpCtrl) = 77;
			if(GUI.Button(new Rect(Tp18Btn[4], Tp18Btn[5], Tp18Btn[6], Tp18Btn[7]), "", NonSty))
				(wpCtrl) = 78;
			if(GUI.Button(new Rect(Tp19Btn[4], Tp19Btn[5], Tp19Btn[6], Tp19Btn[7]), "", NonSty))
				(wpCtrl) = 79;
			if(GUI.Button(new Rect(Tp20Btn[4], Tp20Btn[5], Tp20Btn[6], Tp20Btn[7]), "", NonSty))
				(wpCtrl) = 80;
			if(GUI.Button(new Rect(Tp00Btn[4], Tp00Btn[5], Tp00Btn[6], Tp00Btn[7]), "", NonSty))
				(wpCtrl) = 60;
		}
		if(CtrlSW == 13)//メンバー選択
		{
			if(GUI.Button(new Rect(Btp11Pr[4], Btp11Pr[5], Btp11Pr[6], Btp11Pr[7]), "", NonSty))
				(wpCtrl) = 83;
			if(GUI.Button(new Rect(Btp12Pr[4], Btp12Pr[5], Btp12Pr[6], Btp12Pr[7]), "", NonSty))
				(wpCtrl) = 84;
			if(GUI.Button(new Rect(Btp13Pr[4], Btp13Pr[5], Btp13Pr[6], Btp13Pr[7]), "", NonSty))
				(wpCtrl) = 85;
			if(GUI.Button(new Rect(Btp14Pr[4], Btp14Pr[5], Btp14Pr[6], Btp14Pr[7]), "", NonSty))
				(wpCtrl) = 86;
			if(GUI.Button(new Rect(Btp15Pr[4], Btp15Pr[5], Btp15Pr[6], Btp15Pr[7]), "", NonSty))
				(wpCtrl) = 87;
			if(GUI.Button(new Rect(Btp16Pr[4], Btp16Pr[5], Btp16Pr[6], Btp16Pr[7]), "", NonSty))
				(wpCtrl) = 88;
			if(GUI.Button(new Rect(Btp17Pr[4], Btp17Pr[5], Btp17Pr[6], Btp17Pr[7]), "", NonSty))
				(wpCtrl) = 89;
		}
		if(CtrlSW == 14)//メンバー選択
		{
			if(GUI.Button(new Rect(Btp11Pr[4], Btp11Pr[5], Btp11Pr[6], Btp11Pr[7]), "", NonSty))
				(wpCtrl) = 91;
			if(GUI.Button(new Rect(Btp12Pr[4], Btp12Pr[5], Btp12Pr[6], Btp12Pr[7]), "", NonSty))
				(wpCtrl) = 92;
			if(GUI.Button(new Rect(Btp13Pr[4], Btp13Pr[5], Btp13Pr[6], Btp13Pr[7]), "", NonSty))
				(wpCtrl) = 93;
			if(GUI.Button(new Rect(Btp14Pr[4], Btp14Pr[5], Btp14Pr[6], Btp14Pr[7]), "", NonSty))
				(wpCtrl) = 94;
			if(GUI.Button(new Rect(Btp15Pr[4], Btp15Pr[5], Btp15Pr[6], Btp15Pr[7]), "", NonSty))
				(wpCtrl) = 95;
			if(GUI.Button(new Rect(Btp16Pr[4], Btp16Pr[5], Btp16Pr[6], Btp16Pr[7]), "", NonSty))
				(wpCtrl) = 96;
			if(GUI.Button(new Rect(Btp17Pr[4], Btp17Pr[5], Btp17Pr[6], Btp17Pr[7]), "", NonSty))
				(wpCtrl) = 97;
		}

		// Spell list rows give 101–104; 104 leaves the list.
		if(CtrlSW == 15)//センシング ～ やめる
		{
			if(GUI.Button(new Rect(Mgc01[4], Mgc01[5], Mgc01[6], Mgc01[7]), "", NonSty))
			{
				(wpCtrl) = 101;
			}
			if(GUI.Button(new Rect(Mgc02[4], Mgc02[5], Mgc02[6], Mgc02[7]), "", NonSty))
			{
				(wpCtrl) = 102;
			}
			if(GUI.Button(new Rect(Mgc03[4], Mgc03[5], Mgc03[6], Mgc03[7]), "", NonSty))
			{
				(wpCtrl) = 103;
			}
			if(GUI.Button(new Rect(Mgc04[4], Mgc04[5], Mgc04[6], Mgc04[7]), "", NonSty))
			{
				(wpCtrl) = 104;
			}
		}
//---------- 終了時 ----------
		if(CtrlSW == -999)
		{
			// Quit dialog: once a choice is made only QuitEntCnt advances, and Update compares it
			// with KDB.KeyResponse.
			if(KDB.QuitEntSW >= 1)
			{
				KDB.QuitEntCnt++;
				return;
			}
			if(GUI.Button(new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), "", NonSty))
			{
				KDB.QuitEntSW = 1;
			}
			if(GUI.Button(new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), "", NonSty))
			{
				KDB.QuitEntSW = 2;
			}
			// QuitCursor sits at x −120 (quit) or 120 (stay). Left or right flips the sign, A
			// takes the side under the cursor, and B chooses to stay from either side.
			if(wpCtrl != 0)
			{
				float wpPosX = GameObject.Find("QuitCursor").transform.position.x;
				if(wpCtrl == 3 || wpCtrl == 4)
					wpPosX = wpPosX * -1;
				if(wpCtrl == 3 || wpCtrl == 4)
					GameObject.Find("SEPlayer").SendMessage("SE03Play");
				if(wpCtrl == 5 && wpPosX == -120)
					KDB.QuitEntSW = 1;
				if(wpCtrl == 5 && wpPosX ==  120)
					KDB.QuitEntSW = 2;
				if(wpCtrl == 6 && wpPosX == -120)
					KDB.QuitEntSW = 2;
				if(wpCtrl == 6 && wpPosX ==  120)
					KDB.QuitEntSW = 2;
				GameObject.Find("QuitCursor").transform.position = new Vector3(wpPosX, -25, -120);
			}
			if(KDB.QuitEntSW == 1)
				GameObject.Find("QuitCursor").transform.position = new Vector3(-120, -25, -120);
			if(KDB.QuitEntSW == 2)
				GameObject.Find("QuitCursor").transform.position = new Vector3(120, -25, -120);
			if(KDB.QuitEntSW >= 1 && wpCtrl != 6)
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(KDB.QuitEntSW >= 1 && wpCtrl == 6)
				GameObject.Find("SEPlayer").SendMessage("SE02Play");
			// Returning here keeps the status toggle and every menu from acting while the dialog
			// is open.
			return;

		}
//EzySTするかどうかのチェック
		if(GUI.Button(new Rect(EzySta[4], EzySta[5], EzySta[6], EzySta[7]), "", NonSty))
		{
			(wpCtrl) = 10;
		}
		// The status overlay is redrawn on each call; KeySetProc can then replace the code with 8
		// for a short press on the control-swap area.
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");

		if(KeySetProc() == 8)
		{
			(wpCtrl) = 8;
		}

		// Nothing chosen in this call, so the per-code handling below is skipped.
		if(wpCtrl == 0)
			return;

		if(wpCtrl == 1)//上ボタン処理
		{
			// Up in the chest menu moves Cursor150 one row (80) up. Passing the top row (118 + 80
			// = 198) hands over to the wide Cursor300 by swapping the z values, and parks
			// Cursor150 at y −42, so the next up lands on row 38. The flag stops the second test
			// from undoing the first.
			if(CtrlSW == 4)//てきとうなメニュー選択処理
			{
				Vector3 CsBf = GameObject.Find("Cursor150").transform.position;
				Vector3 CsLn = GameObject.Find("Cursor300").transform.position;
				short wUpKigou = 0;
				CsBf.y = CsBf.y + 80;
				if(CsBf.y > 118 && wUpKigou == 0)
				{
					wUpKigou = 1;
					CsBf.z =  100;
					CsLn.z = -20;
					CsBf.y = -42;
				}
				if(CsBf.y <= 118 && wUpKigou == 0)
				{
					wUpKigou = 1;
					CsBf.z = -20;
					CsLn.z =  100;
				}
				GameObject.Find("Cursor150").transform.position = CsBf;
				GameObject.Find("Cursor300").transform.position = CsLn;
			}
			// Lists wrap. In the member lists y runs from 225 to −255 in steps of 80, so 225 + 80
			// = 305 becomes −255; the trap grid uses 230 to −250 and the spell list 123 to −117.
			if(CtrlSW == 5 || CtrlSW == 7 || CtrlSW == 8 || CtrlSW == 13 || CtrlSW == 14 || CtrlSW == 15)
			{
				wpCsPos.y = wpCsPos.y + 80;
				if(CtrlSW == 5 && wpCsPos.y > 225)
					wpCsPos.y = -255;
				if(CtrlSW == 7 && wpCsPos.y > 225)
					wpCsPos.y = -255;
				if(CtrlSW == 8 && wpCsPos.y > 230)
					wpCsPos.y = -250;
				if(CtrlSW == 13 && wpCsPos.y > 225)
					wpCsPos.y = -255;
				if(CtrlSW == 14 && wpCsPos.y > 225)
					wpCsPos.y = -255;
				if(CtrlSW == 15 && wpCsPos.y > 123)
					wpCsPos.y = -117;
				wpCsSl.transform.position = wpCsPos;
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
		}
		else if(wpCtrl == 2)//下ボタン処理
		{
			// Down from row 38 reaches −42, the wide command, so Cursor300 takes over. Down from
			// the wide command (Cursor150 parked at −42) gives −122, which wraps to the top row at
			// 118 with Cursor150 active again.
			if(CtrlSW == 4)//てきとうなメニュー選択処理
			{
				Vector3 CsBf = GameObject.Find("Cursor150").transform.position;
				Vector3 CsLn = GameObject.Find("Cursor300").transform.position;
				short wDownKigou = 0;
				CsBf.y = CsBf.y - 80;
				if(CsBf.y == -42 && wDownKigou == 0)
				{
					wDownKigou = 1;
					CsBf.z =  100;
					CsLn.z = -20;
				}
				if(CsBf.y < -42 && wDownKigou == 0)
				{
					wDownKigou = 1;
					CsBf.z = -20;
					CsLn.z =  100;
					CsBf.y = 118;
				}
				GameObject.Find("Cursor150").transform.position = CsBf;
				GameObject.Find("Cursor300").transform.position = CsLn;
			}
			if(CtrlSW == 5 || CtrlSW == 7 || CtrlSW == 8 || CtrlSW == 13 || CtrlSW == 14 || CtrlSW == 15)
			{
				// The same wrap in reverse: below the bottom row jumps to the top, e.g. −255 − 80
				// = −335 becomes 225.
				wpCsPos.y = wpCsPos.y - 80;
				if(CtrlSW == 5 && wpCsPos.y < -255)
					wpCsPos.y = 225;
				if(CtrlSW == 7 && wpCsPos.y < -255)
					wpCsPos.y = 225;
				if(CtrlSW == 8 && wpCsPos.y < -250)
					wpCsPos.y = 230;
				if(CtrlSW == 13 && wpCsPos.y < -255)
					wpCsPos.y = 225;
				if(CtrlSW == 14 && wpCsPos.y < -255)
					wpCsPos.y = 225;
				if(CtrlSW == 15 && wpCsPos.y < -117)
					wpCsPos.y = 123;
				wpCsSl.transform.position = wpCsPos;
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
		}
		else if(wpCtrl == 3)//左ボタン処理
		{
			//横二項目メニュー処理
			if(CtrlSW == 4)
			{
				// Left and right both swap Cursor150 between the columns at x 55 and 205 while it
				// is active (z ≤ −20); the wide command ignores them. The flag stops the 205 test
				// from sending the cursor straight back.
				Vector3 CsBf = GameObject.Find("Cursor150").transform.position;
				short wLeftKigou = 0;
				if(CsBf.z <= -20 && CsBf.x *  1 ==  55 && wLeftKigou == 0)
				{
					wLeftKigou = 1;
					CsBf.x =  205;
				}
				if(CsBf.z <= -20 && CsBf.x *  1 ==  205 && wLeftKigou == 0)
				{
					wLeftKigou = 1;
					CsBf.x =  55;
				}
				GameObject.Find("Cursor150").transform.position = CsBf;
			}
			// The trap grid's columns are x −190, 0 and 190; left steps one column and wraps from
			// −190 to 190.
			if(CtrlSW == 8 && wpCsPos.x == -190)
			{
				wpCsSl.transform.position = new Vector3(190, wpCsPos.y, wpCsPos.z);
			}
			if(CtrlSW == 8 && wpCsPos.x ==	0)
			{
				wpCsSl.transform.position = new Vector3(-190, wpCsPos.y, wpCsPos.z);
			}
			if(CtrlSW == 8 && wpCsPos.x ==  190)
			{
				wpCsSl.transform.position = new Vector3(0, wpCsPos.y, wpCsPos.z);
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
		}
		else if(wpCtrl == 4)//右ボタン処理
		{
			//横二項目メニュー処理
			if(CtrlSW == 4)
			{
				Vector3 CsBf = GameObject.Find("Cursor150").transform.position;
				short wRightKigou = 0;
				if(CsBf.z <= -20 && CsBf.x *  1 ==  55 && wRightKigou == 0)
				{
					wRightKigou = 1;
					CsBf.x =  205;
				}
				if(CsBf.z <= -20 && CsBf.x *  1 ==  205 && wRightKigou == 0)
				{
					wRightKigou = 1;
					CsBf.x =  55;
				}
				GameObject.Find("Cursor150").transform.position = CsBf;
			}
			// Right steps one column and wraps from 190 back to −190.
			if(CtrlSW == 8 && wpCsPos.x == -190)
			{
				wpCsSl.transform.position = new Vector3( 0, wpCsPos.y, wpCsPos.z);
			}
			if(CtrlSW == 8 && wpCsPos.x ==  0)
			{
				wpCsSl.transform.position = new Vector3(190, wpCsPos.y, wpCsPos.z);
			}
			if(CtrlSW == 8 && wpCsPos.x ==  190)
			{
				wpCsSl.transform.position = new Vector3(-190, wpCsPos.y, wpCsPos.z);
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
		}
		else if(wpCtrl == 5)//Aボタン
		{
			//調べる 罠を解除する 開ける 魔法 よける
			if(CtrlSW == 4 && wpCsPos.x ==  55 && wpCsPos.y == 118)
			{
				// Positions are compared exactly, so every cursor move must land on these values:
				// (55,118) 31, (205,118) 32, (55,38) 33, (205,38) 34, and the wide cursor at
				// (130,−42) 35.
				wpCtrl = 31;
			}
			if(CtrlSW == 4 && wpCsPos.x == 205 && wpCsPos.y == 118)
			{
				wpCtrl = 32;
			}
			if(CtrlSW == 4 && wpCsPos.x ==  55 && wpCsPos.y ==  38)
			{
				wpCtrl = 33;
			}
			if(CtrlSW == 4 && wpCsPos.x == 205 && wpCsPos.y ==  38)
			{
				wpCtrl = 34;
			}
			if(CtrlSW == 4 && wpCsPos.x == 130 && wpCsPos.y == -42)
			{
				wpCtrl = 35;
			}
			// Member rows are read by y (225 slot 0 down to −255 back) as 41–47, then shifted per
			// list: +10 gives 51–57, +42 gives 83–89, +50 gives 91–97. E.g. y −15 in state 13
			// gives 44 + 42 = 86, and Update turns that into slot 86 − 83 = 3.
			if(CtrlSW == 5 || CtrlSW == 7 || CtrlSW == 13 || CtrlSW == 14)
			{
				if(wpCsPos.y == 225)
					wpCtrl = 41;
				if(wpCsPos.y == 145)
					wpCtrl = 42;
				if(wpCsPos.y ==  65)
					wpCtrl = 43;
				if(wpCsPos.y == -15)
					wpCtrl = 44;
				if(wpCsPos.y == -95)
					wpCtrl = 45;
				if(wpCsPos.y == -175)
					wpCtrl = 46;
				if(wpCsPos.y == -255)
					wpCtrl = 47;
				if(CtrlSW == 7)
					wpCtrl = (short)(wpCtrl + 10);
				if(CtrlSW == 13)
					wpCtrl = (short)(wpCtrl + 42);
				if(CtrlSW == 14)
					wpCtrl = (short)(wpCtrl + 50);
			}
			if(CtrlSW == 15 && wpCsPos.y ==  123)
			{
				wpCtrl = 101;
			}
			if(CtrlSW == 15 && wpCsPos.y ==  43)
			{
				wpCtrl = 102;
			}
			if(CtrlSW == 15 && wpCsPos.y == -37)
			{
				wpCtrl = 103;
			}
			if(CtrlSW == 15 && wpCsPos.y == -117)
			{
				wpCtrl = 104;
			}
			// Trap cells from the cursor: (−190,230) is 61 and codes run down each column to
			// (190,−170), which is 80; the bottom-right cell (190,−250) is 60, the back entry.
			if(CtrlSW == 8 && wpCsPos.x == -190 && wpCsPos.y ==  230)
			{
				wpCtrl = 61;
			}
			if(CtrlSW == 8 && wpCsPos.x == -190 && wpCsPos.y ==  150)
			{
				wpCtrl = 62;
			}
			if(CtrlSW == 8 && wpCsPos.x == -190 && wpCsPos.y ==   70)
			{
				wpCtrl = 63;
			}
			if(CtrlSW == 8 && wpCsPos.x == -190 && wpCsPos.y ==  -10)
			{
				wpCtrl = 64;
			}
			if(CtrlSW == 8 && wpCsPos.x == -190 && wpCsPos.y ==  -90)
			{
				wpCtrl = 65;
			}
			if(CtrlSW == 8 && wpCsPos.x == -190 && wpCsPos.y == -170)
			{
				wpCtrl = 66;
			}
			if(CtrlSW == 8 && wpCsPos.x == -190 && wpCsPos.y == -250)
			{
				wpCtrl = 67;
			}
			if(CtrlSW == 8 && wpCsPos.x ==    0 && wpCsPos.y ==  230)
			{
				wpCtrl = 68;
			}
			if(CtrlSW == 8 && wpCsPos.x ==    0 && wpCsPos.y ==  150)
			{
				wpCtrl = 69;
			}
			if(CtrlSW == 8 && wpCsPos.x ==    0 && wpCsPos.y ==   70)
			{
				wpCtrl = 70;
			}
			if(CtrlSW == 8 && wpCsPos.x ==    0 && wpCsPos.y ==  -10)
			{
				wpCtrl = 71;
			}
			if(CtrlSW == 8 && wpCsPos.x ==    0 && wpCsPos.y ==  -90)
			{
				wpCtrl = 72;
			}
			if(CtrlSW == 8 && wpCsPos.x ==    0 && wpCsPos.y == -170)
			{
				wpCtrl = 73;
			}
			if(CtrlSW == 8 && wpCsPos.x ==    0 && wpCsPos.y == -250)
			{
				wpCtrl = 74;
			}
			if(CtrlSW == 8 && wpCsPos.x ==  190 && wpCsPos.y ==  230)
			{
				wpCtrl = 75;
			}
			if(CtrlSW == 8 && wpCsPos.x ==  190 && wpCsPos.y ==  150)
			{
				wpCtrl = 76;
			}
			if(CtrlSW == 8 && wpCsPos.x ==  190 && wpCsPos.y ==   70)
			{
				wpCtrl = 77;
			}
			if(CtrlSW == 8 && wpCsPos.x ==  190 && wpCsPos.y ==  -10)
			{
				wpCtrl = 78;
			}
			if(CtrlSW == 8 && wpCsPos.x ==  190 && wpCsPos.y ==  -90)
			{
				wpCtrl = 79;
			}
			if(CtrlSW == 8 && wpCsPos.x ==  190 && wpCsPos.y == -170)
			{
				wpCtrl = 80;
			}
			if(CtrlSW == 8 && wpCsPos.x ==  190 && wpCsPos.y == -250)
			{
				wpCtrl = 60;
			}
		}
		else if(wpCtrl == 6)//Bボタン処理
		{
			// B backs out. In the chest menu it moves to the wide fifth command and queues 35
			// directly. In the lists it parks the cursor on the back row and queues that list's
			// back code.
			if(CtrlSW == 4)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3( 55, -42, 100);
				GameObject.Find("Cursor300").transform.position = new Vector3(130, -42, -20);
				EnterSW = 35;
			}
			if(CtrlSW == 5)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160,-255,-110);
				EnterSW = 47;
			}
			if(CtrlSW == 7)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160,-255,-110);
				EnterSW = 57;
			}
			if(CtrlSW == 8)
			{
				GameObject.Find("Cursor190").transform.position = new Vector3(190,-250,-120);
				EnterSW = 60;
			}
			if(CtrlSW == 13)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160,-255,-110);
				EnterSW = 89;
			}
			if(CtrlSW == 14)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160,-255,-110);
				EnterSW = 97;
			}
			if(CtrlSW == 15)
			{
				GameObject.Find("Cursor300").transform.position = new Vector3(130, -117, -130);
				EnterSW = 104;
			}
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
		}
		else if(wpCtrl == 7)//リセットボタン処理
		{
			// Reset is only queued here; Update loads Title01 after the usual wait.
			GameObject.Find("SEPlayer").SendMessage("SE04Play");
			EnterSW = 7;
		}
		else if(wpCtrl == 9)//操作方法表示ボタン処理
		{//画像表示後にヘルプ吹き出しを表示
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = 9;
		}
		else if(wpCtrl == 10)//Ezy s tの表示・解除スイッチ
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = 10;
		}
		else if(wpCtrl == 8)
		{//ヘルプ切り替え
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			// The control swap acts at once, without going through EnterSW.
			CPositionSet.CtrlPositionChange();
		}

//入力とか実質的に行った場合
		if(wpCtrl == 21)//前メニュー
		{
			// Codes from one-tap screens go straight to EnterSW; Update acts on them after the
			// wait.
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}
		if(wpCtrl == 22)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}

		if(wpCtrl == 23)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}

		if(wpCtrl == 48)//前メニュー
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}

		if(wpCtrl == 58)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}

		if(wpCtrl == 59)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}

		if(wpCtrl == 81)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}

		if(wpCtrl == 82)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}

		if(wpCtrl == 105)//前メニュー
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}

		if(wpCtrl == 501)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}
		if(wpCtrl == 502)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}

		if(wpCtrl == 503)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}

		if(wpCtrl == 504)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}

		if(wpCtrl == 505)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}

		if(wpCtrl == 506)//前メニュー
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}
//メニュー
		if(wpCtrl >= 31 && wpCtrl <= 35)
		{
			// Both cursors are first parked at z 100, then the one on the chosen command is
			// brought to z −20, so a tap leaves the cursor where the player touched.
			GameObject.Find("Cursor150").transform.position = new Vector3(55, 118, 100);
			GameObject.Find("Cursor300").transform.position = new Vector3(130, -42, 100);
			if(wpCtrl == 31)
				GameObject.Find("Cursor150").transform.position = new Vector3(55, 118,  -20);
			if(wpCtrl == 32)
				GameObject.Find("Cursor150").transform.position = new Vector3(205, 118, -20);
			if(wpCtrl == 33)
				GameObject.Find("Cursor150").transform.position = new Vector3(55,   38, -20);
			if(wpCtrl == 34)
				GameObject.Find("Cursor150").transform.position = new Vector3(205,  38, -20);
			if(wpCtrl == 35)
				GameObject.Find("Cursor300").transform.position = new Vector3(130, -42, -20);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wpCtrl;
		}
//調べる
		if(wpCtrl >= 41 && wpCtrl <= 47)
		{
			// A row is accepted only when its label colour differs from KDB.Iro[4], the colour
			// ObjSetting(4–7) gives to empty slots and to members in any of its listed states. A
			// rejected row still plays the sound but queues nothing.
			short wG = 0;
			if(GameObject.Find("PcSel01").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 41)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, 225, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel02").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 42)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, 145, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel03").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 43)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160,  65, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel04").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 44)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -15, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel05").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 45)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -95, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel06").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 46)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -175, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel07").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 47)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -255, -110);
				wG = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(wG == 1)
				EnterSW = wpCtrl;
		}

		if(wpCtrl >= 51 && wpCtrl <= 57)
		{
			// The disarm list uses the same colour test, so the same members are excluded.
			short wG = 0;
			if(GameObject.Find("PcSel01").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 51)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, 225, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel02").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 52)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, 145, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel03").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 53)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160,  65, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel04").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 54)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -15, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel05").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 55)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -95, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel06").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 56)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -175, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel07").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 57)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -255, -110);
				wG = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(wG == 1)
				EnterSW = wpCtrl;
		}
//罠解除
		if(wpCtrl >= 60 && wpCtrl <= 80)
		{
			// Every trap cell can be chosen; the cursor is moved to the tapped cell so it matches
			// the code Update will act on.
			if(wpCtrl == 61)
				GameObject.Find("Cursor190").transform.position = new Vector3(-190, 230, -110);
			if(wpCtrl == 62)
				GameObject.Find("Cursor190").transform.position = new Vector3(-190, 150, -110);
			if(wpCtrl == 63)
				GameObject.Find("Cursor190").transform.position = new Vector3(-190,  70, -110);
			if(wpCtrl == 64)
				GameObject.Find("Cursor190").transform.position = new Vector3(-190, -10, -110);
			if(wpCtrl == 65)
				GameObject.Find("Cursor190").transform.position = new Vector3(-190, -90, -110);
			if(wpCtrl == 66)
				GameObject.Find("Cursor190").transform.position = new Vector3(-190,-170, -110);
			if(wpCtrl == 67)
				GameObject.Find("Cursor190").transform.position = new Vector3(-190,-250, -110);
			if(wpCtrl == 68)
				GameObject.Find("Cursor190").transform.position = new Vector3(  0,  230, -110);
			if(wpCtrl == 69)
				GameObject.Find("Cursor190").transform.position = new Vector3(  0,  150, -110);
			if(wpCtrl == 70)
				GameObject.Find("Cursor190").transform.position = new Vector3(  0,   70, -110);
			if(wpCtrl == 71)
				GameObject.Find("Cursor190").transform.position = new Vector3(  0,  -10, -110);
			if(wpCtrl == 72)
				GameObject.Find("Cursor190").transform.position = new Vector3(  0,  -90, -110);
			if(wpCtrl == 73)
				GameObject.Find("Cursor190").transform.position = new Vector3(  0, -170, -110);
			if(wpCtrl == 74)
				GameObject.Find("Cursor190").transform.position = new Vector3(  0, -250, -110);
			if(wpCtrl == 75)
				GameObject.Find("Cursor190").transform.position = new Vector3(190,  230, -110);
			if(wpCtrl == 76)
				GameObject.Find("Cursor190").transform.position = new Vector3(190,  150, -110);
			if(wpCtrl == 77)
				GameObject.Find("Cursor190").transform.position = new Vector3(190,   70, -110);
			if(wpCtrl == 78)
				GameObject.Find("Cursor190").transform.position = new Vector3(190,  -10, -110);
			if(wpCtrl == 79)
				GameObject.Find("Cursor190").transform.position = new Vector3(190,  -90, -110);
			if(wpCtrl == 80)
				GameObject.Find("Cursor190").transform.position = new Vector3(190, -170, -110);
			if(wpCtrl == 60)
				GameObject.Find("Cursor190").transform.position = new Vector3(190, -250, -110);
			EnterSW = wpCtrl;
		}
//開ける
		if(wpCtrl >= 83 && wpCtrl <= 89)
		{
			// The open list applies the same colour test before queuing 83–89.
			short wG = 0;
			if(GameObject.Find("PcSel01").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 83)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, 225, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel02").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 84)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, 145, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel03").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 85)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160,  65, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel04").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 86)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -15, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel05").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 87)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -95, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel06").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 88)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -175, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel07").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 89)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -255, -110);
				wG = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(wG == 1)
				EnterSW = wpCtrl;
		}

		if(wpCtrl >= 91 && wpCtrl <= 97)
		{
			// The magic list applies the same colour test before queuing 91–97.
			short wG = 0;
			if(GameObject.Find("PcSel01").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 91)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, 225, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel02").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 92)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, 145, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel03").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 93)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160,  65, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel04").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 94)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -15, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel05").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 95)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -95, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel06").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 96)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -175, -110);
				wG = 1;
			}
			if(GameObject.Find("PcSel07").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 97)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(160, -255, -110);
				wG = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(wG == 1)
				EnterSW = wpCtrl;
		}

		if(wpCtrl >= 101 && wpCtrl <= 104)
		{
			// Spell rows use the same colour test on the Mgc01–Mgc04 labels.
			short wG = 0;
			if(GameObject.Find("Mgc01").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 101)
			{
				GameObject.Find("Cursor300").transform.position = new Vector3(130, 123, -130);
				wG = 1;
			}
			if(GameObject.Find("Mgc02").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 102)
			{
				GameObject.Find("Cursor300").transform.position = new Vector3(130,  43, -130);
				wG = 1;
			}
			if(GameObject.Find("Mgc03").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 103)
			{
				GameObject.Find("Cursor300").transform.position = new Vector3(130, -37, -130);
				wG = 1;
			}
			if(GameObject.Find("Mgc04").GetComponent<GUIText>().material.color != KDB.Iro[4] && wpCtrl == 104)
			{
				GameObject.Find("Cursor300").transform.position = new Vector3(130,-117, -130);
				wG = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(wG == 1)
				EnterSW = wpCtrl;
		}
	}

	//オブジェクト設定
	void ObjSetting(short optSW)
	{
		// Sets up scene objects for one step, chosen by optSW. 0 parses the chest record and adds
		// experience, and 1 adds gold. 2 shows the chest menu, 3 the member panel, and 4–7 fill
		// the member rows. 8 fills the trap grid, and 9 asks Script_Assist for the spell counter.
		if(optSW == 0)//データセット
		{
			// Fields are read by position: 13–15 items, 16 trap, 27 monster, 28 gold, 29
			// experience, 30 TreGenSW; fields 1–4 are also tested in the member loop below.
			string[] wTrAr = UDB.wkArea.wkAreaStr[0].Split(',');
			TreItID1 = short.Parse(wTrAr[13]);
			TreItID2 = short.Parse(wTrAr[14]);
			TreItID3 = short.Parse(wTrAr[15]);
			TreTrapID = short.Parse(wTrAr[16]);
			TreMnsID = short.Parse(wTrAr[27]);
			// TreMnsIx is −1 when the monster ID is not in UDB.UDB20Monster; it is used below only
			// when TreMnsID is 1 or more.
			TreMnsIx = (short)Array.IndexOf(UDB.UDB20Monster.ID, TreMnsID);
			TreGP = int.Parse(wTrAr[28]);
			TreEP = int.Parse(wTrAr[29]);
			TreGenSW = short.Parse(wTrAr[30]);

			// Negative item IDs count as no item, so they cannot pull down the sum that decides
			// whether the chest is empty.
			if(TreItID1 <= 0)
				TreItID1 = 0;
			if(TreItID2 <= 0)
				TreItID2 = 0;
			if(TreItID3 <= 0)
				TreItID3 = 0;

			//パーティのレベルを取得・スキル判定
			short wPTSyu	= CDB.CDB50ETC.SW[3];
			// wPTLv comes from the party's FloorID and picks the column (0–3) of the swing tables
			// below.
			short wSz	= (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wPTSyu);
			short wPTLv = CDB.CDB05Syozoku.FloorID[wSz];
			short wPCID	= 0;
			short wPCJad3 = 0;

			// Per member slot: sums Jad01 to choose the frame style, and rolls skill 26, which
			// counts when the member has it and CRan.CreRan(1, 100) gives 20 or less. It also sets
			// TBTSW1 or TBTSW2 when any of record fields 1–4 equals 581 or 582.
			for(short wq = 0; wq < 6; wq++)
			{
				if(wq == 0)
					wPCID = CDB.CDB05Syozoku.PC01[wSz];
				if(wq == 1)
					wPCID = CDB.CDB05Syozoku.PC02[wSz];
				if(wq == 2)
					wPCID = CDB.CDB05Syozoku.PC03[wSz];
				if(wq == 3)
					wPCID = CDB.CDB05Syozoku.PC04[wSz];
				if(wq == 4)
					wPCID = CDB.CDB05Syozoku.PC05[wSz];
				if(wq == 5)
					wPCID = CDB.CDB05Syozoku.PC06[wSz];
				if(wPCID <= 0)
					continue;
				short wS = (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID);
				wPCJad3 = (short)(wPCJad3 + CDB.CDB01PC.Jad01[wS]);

				short Seed = 20;
				short wSeed = CRan.CreRan(1, 100);
				short Skl26 = CKansu2.SkillCheckPC(wPCID, 26, 2);
				if(Skl26 == 1 && Seed >= wSeed)
				{
					wSkl26++;
				}

				if(short.Parse(wTrAr[1]) == 581 || short.Parse(wTrAr[2]) == 581 || short.Parse(wTrAr[3]) == 581 || short.Parse(wTrAr[4]) == 581)
					CDB.CDB01PC.TBTSW1[wS] = 1;
				if(short.Parse(wTrAr[1]) == 582 || short.Parse(wTrAr[2]) == 582 || short.Parse(wTrAr[3]) == 582 || short.Parse(wTrAr[4]) == 582)
				{
					CDB.CDB01PC.TBTSW2[wS] = 1;
					CDB.CDB50ETC.SW[1] = 1;
				}
			}

			// A Jad01 sum above 0 brings only TreDisplayWaku forward; otherwise TreDisplayWakuHB
			// is moved to the same spot as well and tinted white at alpha 100.
			if(wPCJad3 >= 1)
			{
				GameObject.Find("TreDisplayWaku").transform.position = new Vector3(-180, 40, -15);
			}
			if(wPCJad3 <= 0)
			{
				GameObject.Find("TreDisplayWaku").transform.position = new Vector3(-180, 40, -15);
				GameObject.Find("TreDisplayWakuHB").transform.position = new Vector3(-180, 40, -15);
				GameObject.Find("TreDisplayWakuHB").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, (byte)100);
			}

			//EPの異常設定
			if(CDB.CDB50ETC.SW[4] >= 300)
				TreEP = (int)(TreEP * 1.5f);

			// The multipliers stack and truncate. With TreEP 100, SW[4] at 300 or more gives 150,
			// and two skill hits then give (int)(150 × 1.2f) = 180. Six or more hits cap the
			// factor at 1.6.
			if(wSkl26 == 1)
				TreEP = (int)(TreEP * 1.1f);
			if(wSkl26 == 2)
				TreEP = (int)(TreEP * 1.2f);
			if(wSkl26 == 3)
				TreEP = (int)(TreEP * 1.3f);
			if(wSkl26 == 4)
				TreEP = (int)(TreEP * 1.4f);
			if(wSkl26 == 5)
				TreEP = (int)(TreEP * 1.5f);
			if(wSkl26 >= 6)
				TreEP = (int)(TreEP * 1.6f);

			//罠判別値の加算
			if(TreMnsID >= 1)
			{
				// Trap difficulty starts from −1 and adds the monster's Dex, Int and Luc, divides
				// by 3 with integer truncation and adds CRan.CreDiceZoro(2, 10). A swing picked by
				// CRan.CreDice(2, 6) and the tier is added last. E.g. Dex 10, Int 12, Luc 8: (−1 +
				// 30) / 3 = 9, plus the rolls.
				TreTrapNn = (short)(TreTrapNn + UDB.UDB20Monster.Dex[TreMnsIx]);
				TreTrapNn = (short)(TreTrapNn + UDB.UDB20Monster.Int[TreMnsIx]);
				TreTrapNn = (short)(TreTrapNn + UDB.UDB20Monster.Luc[TreMnsIx]);
				TreTrapNn = (short)((TreTrapNn / 3) + CRan.CreDiceZoro(2, 10));

				short wFlTyu = 0;
				short wOmDice = CRan.CreDice(2, 6);
				short wAddNn = 0;
				short[] wAddNnArZ = new short[4]{  5,  5,  5,  5};
				short[] wAddNnArG = new short[4]{ 10, 10, 10, 15};
				short[] wAddNnArB = new short[4]{ 15, 15, 15, 25};
				short[] wAddNnArY = new short[4]{ 20, 20, 20, 30};
				short[] wAddNnArR = new short[4]{ 20, 25, 25, 35};
				short[] wAddNnArV = new short[4]{ 20, 30, 30, 40};
				short[] wAddNnArW = new short[4]{ 20, 30, 40, 50};
				short[] wAddNnArM = new short[4]{ 30, 40, 50, 70};
				short[] wAddNnArY2 = new short[4]{ 40, 50, 70, 60 };

				// Tier from wPTLv: 1–2 → 0, 3–6 → 1, 7–15 → 2, 16–99 → 3, anything else stays 0.
				// The roll picks the table, from 4 or less (Z) to 12 or more (Y2); e.g. tier 1
				// with a roll of 8 adds wAddNnArR[1] = 25.
				if(wPTLv >= 1 && wPTLv <= 2)
					wFlTyu = 0;
				if(wPTLv >= 3 && wPTLv <= 6)
					wFlTyu = 1;
				if(wPTLv >= 7 && wPTLv <= 15)
					wFlTyu = 2;
				if(wPTLv >= 16 && wPTLv <= 99)
					wFlTyu = 3;

				if(wOmDice <= 4)
					wAddNn = wAddNnArZ[wFlTyu];
				if(wOmDice == 5)
					wAddNn = wAddNnArG[wFlTyu];
				if(wOmDice == 6)
					wAddNn = wAddNnArB[wFlTyu];
				if(wOmDice == 7)
					wAddNn = wAddNnArY[wFlTyu];
				if(wOmDice == 8)
					wAddNn = wAddNnArR[wFlTyu];
				if(wOmDice == 9)
					wAddNn = wAddNnArV[wFlTyu];
				if(wOmDice == 10)
					wAddNn = wAddNnArW[wFlTyu];
				if(wOmDice == 11)
					wAddNn = wAddNnArM[wFlTyu];
				if(wOmDice >= 12)
					wAddNn = wAddNnArY2[wFlTyu];

				TreTrapNn = (short)(TreTrapNn + wAddNn);

				// In debug mode the difficulty, monster stats and swing replace the debug text
				// that OnGUI draws.
				if(UDB.DebugSW == true)
				{
					string wDbPlTg = "";
					wDbPlTg = wDbPlTg + "罠難易度:" + TreTrapNn + '\n';
					wDbPlTg = wDbPlTg + "モンスID:" + UDB.UDB20Monster.ID[TreMnsIx] + " " + UDB.UDB20Monster.KName[TreMnsIx];
					wDbPlTg = wDbPlTg + "  Dex:" + UDB.UDB20Monster.Dex[TreMnsIx];
					wDbPlTg = wDbPlTg + "  Int:" + UDB.UDB20Monster.Int[TreMnsIx];
					wDbPlTg = wDbPlTg + "  Luc:" + UDB.UDB20Monster.Luc[TreMnsIx];
					wDbPlTg = wDbPlTg + "　揺らぎ:" + wAddNn + '\n';
					UDB.wkArea.wkAreaStr[5] = wDbPlTg;
				}
			}

			//宝箱のテクスチャ判定
			string TtktName = "MonK/MonK991b";
			// The clamped item IDs plus the monster ID decide emptiness. A sum of 0 or less uses
			// MonK992b and TreNotSW 1, anything else MonK991b and TreNotSW 0. The fixed record in
			// Start gives 6018 + 2001 + 3001 + 131 = 11151.
			short wTtakSum = (short)(TreItID1 + TreItID2 + TreItID3 + TreMnsID);
			if(wTtakSum <= 0)
				TtktName = "MonK/MonK992b";

			if(wTtakSum <= 0)
				TreNotSW = 1;
			if(wTtakSum >= 1)	
				TreNotSW = 0;

			Material ReMat = Resources.Load(TtktName, typeof(Material)) as Material;
			GameObject.Find("TreDisplay").GetComponent<Renderer>().material = ReMat;

			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"), BtMoon);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("EPGPMsg"), EPGPPs);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Skl26Msg"), Sk26Ps);
			// Experience is split among able members as soon as the chest appears; gold follows
			// later through TreEPGPKasan(1).
			TreEPGPKasan(2);//EP/GP加算

			if(wSkl26 >= 1)
			{
				short wFSize = (short)(CPositionSet.GUItextFontSizeGet(2));
				GameObject.Find("SEPlayer").SendMessage("SE29Play");
				GameObject.Find("Skl26Msg").GetComponent<GUIText>().material.color = KDB.Iro[13];
				GameObject.Find("SklMsg01").GetComponent<GUIText>().fontSize = wFSize;
				GameObject.Find("Skl26Msg").GetComponent<GUIText>().text = "スキル[戦闘分析]発生";
			}
			GameObject.Find("GtMoon").GetComponent<GUIText>().text = CKansu.Geturei();
			GameObject.Find("EPGPMsg").GetComponent<GUIText>().text = "生き残ったメンバーは " + TreEPKbt + "EP を得た";
			GameObject.Find("Arrow").transform.position = new Vector3(130, -98, -150);
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 180);
		}

		// Empty-chest path (code 21): the gold share is added and shown.
		if(optSW == 1)//宝箱シーン・罠解除成功シーン・魔法で消した時
		{
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("EPGPMsg"), EPGPPs);
			TreEPGPKasan(1);//EP/GP加算
			GameObject.Find("TreDisplay").transform.position = new Vector3(-180, 40, -10);
			GameObject.Find("EPGPMsg").GetComponent<GUIText>().text = "生き残ったメンバーは " + TreGPKbt + "Ｇ を得た";
		}

		// Chest menu: Cursor150 on the first command, Cursor300 parked and the five labels placed;
		// the cursor logic in OnGUI assumes these start values.
		if(optSW == 2)//メニュー
		{
			GameObject.Find("Cursor150").transform.position = new Vector3(55, 118, -20);
			GameObject.Find("Cursor300").transform.position = new Vector3(130, -42, 100);
			GameObject.Find("TreDisplay").transform.position = new Vector3(-180, 40, -10);
			GameObject.Find("Arrow").transform.position = new Vector3(130, -98, 100);
			GameObject.Find("EPGPMsg").GetComponent<GUIText>().text = "＊宝箱を見つけた＊";
			GameObject.Find("WinMsg").GetComponent<GUIText>().text = "";

			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn01"), Com1Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn02"), Com2Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn03"), Com3Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn04"), Com4Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn05"), Com5Ps);
		}

		// Member panel: CameraSub is enabled and the panel pieces go to layer 9 at the front;
		// ObjVisible(1) undoes each of these. Cursor150 keeps x and y but goes to z 100, the depth
		// used here for inactive cursors.
		if(optSW == 3)//個人選択・罠調べ
		{
			Vector3 CsBf = GameObject.Find("Cursor150").transform.position;
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
			GameObject.Find("TrePtMenWk").layer = 9;
			GameObject.Find("TreTitleWaku").layer = 9;
			GameObject.Find("Cursor270").layer = 9;
			GameObject.Find("TreTitleWaku").transform.position = new Vector3(0, 295, -200);
			GameObject.Find("TrePtMenWk").transform.position = new Vector3(160, -15, -100);
			GameObject.Find("Cursor270").transform.position = new Vector3(160, 225, -110);
			GameObject.Find("Cursor150").transform.position = new Vector3(CsBf.x, CsBf.y, 100);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PcSel01"), Men1Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PcSel02"), Men2Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PcSel03"), Men3Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PcSel04"), Men4Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PcSel05"), Men5Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PcSel06"), Men6Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PcSel07"), Men7Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("TitleMsg"), TtlePs);
			CPositionSet.KeyImageDepth(9);
		}

		// Every row starts as the absent text in KDB.Iro[4], which OnGUI treats as not selectable,
		// and only occupied slots are overwritten below. Row 7 is the back entry.
		if(optSW >= 4 && optSW <= 7)//調べる・罠を解除する・開ける・魔法
		{
			string[] wStArz = new string[6]{"PcSel01","PcSel02","PcSel03","PcSel04","PcSel05","PcSel06"};
			for(short wa = 0; wa < 6; wa++)
			{
				GameObject.Find(wStArz[wa]).layer = 9;
			}
			for(short wq = 0; wq < 6; wq++)
			{
				GameObject.Find(wStArz[wq]).GetComponent<GUIText>().lineSpacing = 1.0f;
			}

			for(short ww = 0; ww < 6; ww++)
			{
				GameObject.Find(wStArz[ww]).GetComponent<GUIText>().text = "─── 不在 ───";
			}
			for(short ww = 0; ww < 6; ww++)
			{
				GameObject.Find(wStArz[ww]).GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			GameObject.Find("PcSel07").layer = 9;
			GameObject.Find("PcSel07").GetComponent<GUIText>().text = "ひとつ戻る";

			if(optSW == 4)
				GameObject.Find("TitleMsg").GetComponent<GUIText>().text = "調べる";
			if(optSW == 5)
				GameObject.Find("TitleMsg").GetComponent<GUIText>().text = "罠を解除する";
			if(optSW == 6)
				GameObject.Find("TitleMsg").GetComponent<GUIText>().text = "開ける";
			if(optSW == 7)
				GameObject.Find("TitleMsg").GetComponent<GUIText>().text = "魔法";

			//誰か判定
			short wPTSyu = CDB.CDB50ETC.SW[3];
			// wYz records the slot holding the party's Tanto1 member so the cursor starts there;
			// when that member is not present it stays 0, the first row.
			short wSz	= (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wPTSyu);
			short wTsId = CDB.CDB05Syozoku.Tanto1[wSz];
			short wYz = 0;
			short wPCID = 0;
			for(short wq = 0; wq < 6; wq++)
			{
				if(wq == 0)
					wPCID = CDB.CDB05Syozoku.PC01[wSz];
				if(wq == 1)
					wPCID = CDB.CDB05Syozoku.PC02[wSz];
				if(wq == 2)
					wPCID = CDB.CDB05Syozoku.PC03[wSz];
				if(wq == 3)
					wPCID = CDB.CDB05Syozoku.PC04[wSz];
				if(wq == 4)
					wPCID = CDB.CDB05Syozoku.PC05[wSz];
				if(wq == 5)
					wPCID = CDB.CDB05Syozoku.PC06[wSz];
				if(wPCID <= 0)
					continue;
				if(wPCID == wTsId)
					wYz = wq;

				//罠解除値の算出
				short wS	= (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID);
				// Disarm value: Dex + Qui + Luc, plus item bonuses (ItemHosei fields 1, 2, 10)
				// minus item penalties (fields 51, 52), divided by 3, plus the class bonus
				// (SzkClsHosei field 12). E.g. 15 + 12 + 9 + 3 − 0 = 39, 39 / 3 = 13, plus 2 gives
				// 15, kept in PcTrapSati for TreTrapKaijoHantei.
				short wHosei = 0;
				string[] wHosArYT	= CKansu.ItemHosei(wPCID).Split(',');
				string[] wHosArS	= CKansu.SzkClsHosei(wPCID).Split(',');
				// The name is padded with full-width spaces and cut to 8 characters so the status
				// part lines up; longer names are cut off.
				string wStrBt = (CDB.CDB01PC.Name[wS] + "　　　　　　　　").Substring(0, 8);
				string wStrCr = CKansu.PcSzkClsStr(wPCID, 0);
				string wStrMp = CKansu.PcHPMPStr(wPCID, CDB.CDB50ETC.SW[3]);
				string wStrSt = "【" + CKansu.PcJyotaiStr(wPCID) + "】";
				string wStrRr = "";

				wHosei = (short)(wHosei + CDB.CDB01PC.Dex[wS] + CDB.CDB01PC.Qui[wS] + CDB.CDB01PC.Luc[wS]);
				wHosei = (short)(wHosei + short.Parse(wHosArYT[1]) + short.Parse(wHosArYT[2]) + short.Parse(wHosArYT[10]));
				wHosei = (short)(wHosei - (short.Parse(wHosArYT[51]) + short.Parse(wHosArYT[52])));
				wHosei = (short)((wHosei / 3) + short.Parse(wHosArS[12]));
				PcTrapSati[wq] = wHosei;
				// The rate text comes from CRan.RateComp given the gap between trap difficulty and
				// this value; KDB.KDBRateSW picks whether the last line shows HP/MP or this rate,
				// and the open and magic lists show HP/MP either way.
				if(optSW == 4)
					wStrRr = "罠判別率：　" + CRan.RateComp(2, 10, (short)(TreTrapNn - wHosei));
				if(optSW == 5)
					wStrRr = "罠解除率：　" + CRan.RateComp(2, 10, (short)(TreTrapNn - wHosei));
				if(optSW == 6)
					wStrRr = wStrMp;
				if(optSW == 7)
					wStrRr = wStrMp;

				wStrBt = wStrBt + wStrSt + '\n' + wStrCr + '\n';
				if(KDB.KDBRateSW == 0)
					wStrBt = wStrBt + wStrMp;
				if(KDB.KDBRateSW == 1)
					wStrBt = wStrBt + wStrRr;

				GameObject.Find( wStArz[wq]).GetComponent<GUIText>().text = wStrBt;
				GameObject.Find( wStArz[wq]).GetComponent<GUIText>().lineSpacing = 0.65f;
				GameObject.Find( wStArz[wq]).GetComponent<GUIText>().material.color = KDB.Iro[0];
				// Members whose PcJyotaiStr returns any of these seven states get KDB.Iro[4] and
				// so cannot be picked in any of the four lists.
				if(CKansu.PcJyotaiStr(wPCID) == "昏睡")
					GameObject.Find( wStArz[wq]).GetComponent<GUIText>().material.color = KDB.Iro[4];
				if(CKansu.PcJyotaiStr(wPCID) == "恐怖")
					GameObject.Find( wStArz[wq]).GetComponent<GUIText>().material.color = KDB.Iro[4];
				if(CKansu.PcJyotaiStr(wPCID) == "麻痺")
					GameObject.Find( wStArz[wq]).GetComponent<GUIText>().material.color = KDB.Iro[4];
				if(CKansu.PcJyotaiStr(wPCID) == "石化")
					GameObject.Find( wStArz[wq]).GetComponent<GUIText>().material.color = KDB.Iro[4];
				if(CKansu.PcJyotaiStr(wPCID) == "死亡")
					GameObject.Find( wStArz[wq]).GetComponent<GUIText>().material.color = KDB.Iro[4];
				if(CKansu.PcJyotaiStr(wPCID) == "灰化")
					GameObject.Find( wStArz[wq]).GetComponent<GUIText>().material.color = KDB.Iro[4];
				if(CKansu.PcJyotaiStr(wPCID) == "消失")
					GameObject.Find( wStArz[wq]).GetComponent<GUIText>().material.color = KDB.Iro[4];

				if((UDB.DebugSW == true && optSW == 4) || (UDB.DebugSW == true && optSW == 5))
				{
					string wDP = "";
					string wDM = "";
					string wH = (CDB.CDB01PC.Name[wS] + "　　　　　　　　　").Substring(0, 9);
					if(optSW == 4)
						wDM = "罠判別値";
					if(optSW == 5)
						wDM = "罠解除値";
					wDP = wDP + wH + " " + wDM + ":" + wHosei;
					wDP = wDP + "　　Dex:" + (CDB.CDB01PC.Dex[wS] + short.Parse(wHosArYT[1]) - short.Parse(wHosArYT[51]));
					wDP = wDP + "　　Qui:" + (CDB.CDB01PC.Qui[wS] + short.Parse(wHosArYT[2]) - short.Parse(wHosArYT[52]));
					wDP = wDP + "　　Luc:" + (CDB.CDB01PC.Luc[wS] + short.Parse(wHosArYT[10]));
					wDP = wDP + '\n';
					UDB.wkArea.wkAreaStr[5] = UDB.wkArea.wkAreaStr[5] + wDP;
				}
			}
			// Only lists 4–6 preselect the Tanto1 slot; the magic list instead positions the use
			// counter through Script_Assist.
			if(optSW <= 6)
			{
				if(wYz == 0)
					GameObject.Find("Cursor270").transform.position = new Vector3(160, 225, -110);
				if(wYz == 1)
					GameObject.Find("Cursor270").transform.position = new Vector3(160, 145, -110);
				if(wYz == 2)
					GameObject.Find("Cursor270").transform.position = new Vector3(160,  65, -110);
				if(wYz == 3)
					GameObject.Find("Cursor270").transform.position = new Vector3(160, -15, -110);
				if(wYz == 4)
					GameObject.Find("Cursor270").transform.position = new Vector3(160, -95, -110);
				if(wYz == 5)
					GameObject.Find("Cursor270").transform.position = new Vector3(160,-175, -110);
			}
			if(optSW == 7)//魔法回数カウンターの位置設定
			{
				GameObject.Find("Script_Assist").SendMessage("TreMagicUsePos");
			}
		}

		// Trap grid: names for IDs 1–20 come from CKansu.HojoMeisyo(13, id), placed column by
		// column to match the hit areas and cursor positions; Gtra00 is the back entry.
		if(optSW == 8)//罠解除の対象選択
		{
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
			GameObject.Find("TreTitleWaku").layer = 9;
			GameObject.Find("TreTrapWk").layer = 9;
			GameObject.Find("Cursor190").layer = 9;
			GameObject.Find("TreTitleWaku").transform.position = new Vector3(0, 295, -200);
			GameObject.Find("TreTrapWk").transform.position = new Vector3(0, -10, -100);
			GameObject.Find("Cursor190").transform.position = new Vector3(-190, 230, -110);
			GameObject.Find("Gtra01").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra01"), Tp01Ps);
			GameObject.Find("Gtra02").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra02"), Tp02Ps);
			GameObject.Find("Gtra03").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra03"), Tp03Ps);
			GameObject.Find("Gtra04").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra04"), Tp04Ps);
			GameObject.Find("Gtra05").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 5);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra05"), Tp05Ps);
			GameObject.Find("Gtra06").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 6);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra06"), Tp06Ps);
			GameObject.Find("Gtra07").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 7);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra07"), Tp07Ps);
			GameObject.Find("Gtra08").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 8);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra08"), Tp08Ps);
			GameObject.Find("Gtra09").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 9);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra09"), Tp09Ps);
			GameObject.Find("Gtra10").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 10);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra10"), Tp10Ps);
			GameObject.Find("Gtra11").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 11);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra11"), Tp11Ps);
			GameObject.Find("Gtra12").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 12);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra12"), Tp12Ps);
			GameObject.Find("Gtra13").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 13);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra13"), Tp13Ps);
			GameObject.Find("Gtra14").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 14);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra14"), Tp14Ps);
			GameObject.Find("Gtra15").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 15);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra15"), Tp15Ps);
			GameObject.Find("Gtra16").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 16);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra16"), Tp16Ps);
			GameObject.Find("Gtra17").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 17);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra17"), Tp17Ps);
			GameObject.Find("Gtra18").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 18);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra18"), Tp18Ps);
			GameObject.Find("Gtra19").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 19);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra19"), Tp19Ps);
			GameObject.Find("Gtra20").GetComponent<GUIText>().text = CKansu.HojoMeisyo(13, 20);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra20"), Tp20Ps);
			GameObject.Find("Gtra00").GetComponent<GUIText>().text = "ひとつ戻る";
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtra00"), Tp00Ps);
			CPositionSet.KeyImageDepth(9);
		}

		// Sends the acting slot so Script_Assist can show that member's spell counter.
		if(optSW == 9)//魔法カウンター
		{
			GameObject.Find("Script_Assist").SendMessage("TreMagicDisp", PcTrapKij);
		}
	}

	//オブジェクト表示切替
	void ObjVisible(short OptSW)
	{
		// Hides what ObjSetting showed, by OptSW: 1 member panel, 2 chest menu labels, 3 result
		// texts, 4 trap grid, 5 spell menu, 51 the message labels for state 51.
		if(OptSW == 1)//メンバー選択隠し
		{
			string[] wStArz = new string[7]{"PcSel01","PcSel02","PcSel03","PcSel04","PcSel05","PcSel06","PcSel07"};
			for(short wa = 0; wa < 7; wa++)
			{
				// pixelOffset (−99, −99) is the value this class uses throughout to hide a GUIText
				// label.
				GameObject.Find(wStArz[wa]).GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			}
			for(short wq = 0; wq < 7; wq++)
			{
				GameObject.Find(wStArz[wq]).layer = 0;
			}
			// z 100 and layer 0 return each panel piece to the parked depth; Cursor150 goes back
			// to the first command at z −20 for the chest menu.
			GameObject.Find("TreTitleWaku").transform.position = new Vector3(0, 295, 100);
			GameObject.Find("TrePtMenWk").transform.position = new Vector3(160, -15, 100);
			GameObject.Find("Cursor270").transform.position = new Vector3(130, 225, 100);
			GameObject.Find("Cursor150").transform.position = new Vector3(55, 118, -20);
			GameObject.Find("TreTitleWaku").layer = 0;
			GameObject.Find("TrePtMenWk").layer = 0;
			GameObject.Find("Cursor270").layer = 0;
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
			CPositionSet.KeyImageDepth(0);
		}
		// Parks Cursor150 and hides all six Btn labels.
		if(OptSW == 2)//宝箱メニューの隠し
		{
			GameObject.Find("Cursor150").transform.position = new Vector3(55, 118, 100);
			GameObject.Find("Btn01").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Btn02").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Btn03").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Btn04").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Btn05").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Btn06").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		}
		if(OptSW == 3)//メッセージ非表示
		{
			GameObject.Find("Arrow").transform.position = new Vector3(130, -98, 100);
			GameObject.Find("WinMsg").GetComponent<GUIText>().text = "";
			GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "";
			GameObject.Find("WinMsg2").GetComponent<GUIText>().text = "";
		}
		// Empties and hides all 21 trap names and parks the grid frame and Cursor190 at z 100.
		if(OptSW == 4)//罠選択を隠す
		{
			string[] wStArz1	= new string[7]{"Gtra01", "Gtra02", "Gtra03", "Gtra04", "Gtra05", "Gtra06", "Gtra07"};
			string[] wStArz2	= new string[7]{"Gtra08", "Gtra09", "Gtra10", "Gtra11", "Gtra12", "Gtra13", "Gtra14"};
			string[] wStArz3	= new string[7]{"Gtra15", "Gtra16", "Gtra17", "Gtra18", "Gtra19", "Gtra20", "Gtra00"};
			for(short wa = 0; wa < 7; wa++)
			{
				GameObject.Find(wStArz1[wa]).GetComponent<GUIText>().text = "";
				GameObject.Find(wStArz1[wa]).GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
				GameObject.Find(wStArz2[wa]).GetComponent<GUIText>().text = "";
				GameObject.Find(wStArz2[wa]).GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
				GameObject.Find(wStArz3[wa]).GetComponent<GUIText>().text = "";
				GameObject.Find(wStArz3[wa]).GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			}
			GameObject.Find("TreTrapWk").layer = 0;
			GameObject.Find("TreTrapWk").transform.position = new Vector3(0, -5, 100);
			GameObject.Find("Cursor190").layer = 0;
			GameObject.Find("Cursor190").transform.position = new Vector3(-190, 235, 100);
		}

		// Turns CameraSub1 off and parks the spell frame, the title frame and both cursors it
		// used.
		if(OptSW == 5)//魔法メニューを隠す
		{
			GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
			GameObject.Find("TitleMsg").layer = 9;
			GameObject.Find("TreTitleWaku").layer = 0;
			GameObject.Find("TreMgcWaku").layer = 0;
			GameObject.Find("Cursor300").layer = 0;
			GameObject.Find("TreTitleWaku").transform.position = new Vector3(0, 295, 100);
			GameObject.Find("TreMgcWaku").transform.position = new Vector3(130.5f, 3, 100);
			GameObject.Find("Cursor300").transform.position = new Vector3(130, 123, 100);
			GameObject.Find("Cursor270").transform.position = new Vector3(160, 225, 100);
		}
		// Turns CameraSub off and hides every message label, leaving only what state 51 needs.
		if(OptSW == 51)//全滅時
		{
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
			GameObject.Find("Arrow").layer = 0;
			GameObject.Find("TreTitleWaku").layer = 0;
			GameObject.Find("Arrow").transform.position = new Vector3(130, -98, 100);
			GameObject.Find("TreTitleWaku").transform.position = new Vector3(0, 295, 100);
			GameObject.Find("EPGPMsg").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("WinMsg").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("WinMsg1").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("WinMsg2").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("TitleMsg").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			CPositionSet.KeyImageDepth(0);
		}
	}

	//ライト点滅の処理
	void TreLight()
	{
		// Makes light2 flicker. The intensity moves by 0.0025 per call when CRan.CreRan(1, 10)
		// gives 9 or less, rising until it reaches 0.55 and then falling until 0.4. cYrgSW turns
		// at each end, so a full rise takes about 60 steps.
		Light wLgt2 = GameObject.Find("light2").GetComponent<Light>();
		float wLgBrt = GameObject.Find("light2").GetComponent<Light>().intensity;
		if(wLgBrt <= 0.4f)
			cYrgSW = 0;
		if(wLgBrt >= 0.55f)
			cYrgSW = 1;
		if(cYrgSW == 0 && CRan.CreRan(1, 10) <= 9)
			wLgBrt += 0.0025f;
		if(cYrgSW == 1 && CRan.CreRan(1, 10) <= 9)
			wLgBrt -= 0.0025f;
		if(CRan.RRan == 10 && cYrgSW == 0) cYrgSW = 1;
		if(CRan.RRan == 10 && cYrgSW == 1) cYrgSW = 0;
		wLgt2.intensity = wLgBrt;
	}

	void TreTrapSearch(short wPcPs)
	{
		//スキルで罠調べの罠ID補正
		short wPTSyu	= CDB.CDB50ETC.SW[3];
		// Identifies the trap for party slot wPcPs. The search value is the disarm value formula
		// from ObjSetting plus CRan.CreDiceZoro(2, 10), compared with TreTrapNn. Only each
		// member's first search rolls, and later ones repeat the stored answer.
		short wSz	= (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wPTSyu);
		short wPCID	= 0;
		if(wPcPs == 0)
			wPCID = CDB.CDB05Syozoku.PC01[wSz];
		if(wPcPs == 1)
			wPCID = CDB.CDB05Syozoku.PC02[wSz];
		if(wPcPs == 2)
			wPCID = CDB.CDB05Syozoku.PC03[wSz];
		if(wPcPs == 3)
			wPCID = CDB.CDB05Syozoku.PC04[wSz];
		if(wPcPs == 4)
			wPCID = CDB.CDB05Syozoku.PC05[wSz];
		if(wPcPs == 5)
			wPCID = CDB.CDB05Syozoku.PC06[wSz];
		short wS	= (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID);

		short wYdTry = 0;
		string[] wHosArZTP	= CKansu.ItemHosei(wPCID).Split(',');
		string[] wHosArZS	= CKansu.SzkClsHosei(wPCID).Split(',');
		wYdTry = (short)(wYdTry + CDB.CDB01PC.Dex[wS]);
		wYdTry = (short)(wYdTry + CDB.CDB01PC.Qui[wS]);
		wYdTry = (short)(wYdTry + CDB.CDB01PC.Luc[wS]);
		wYdTry = (short)(wYdTry + short.Parse(wHosArZTP[1]));
		wYdTry = (short)(wYdTry + short.Parse(wHosArZTP[2]));
		wYdTry = (short)(wYdTry + short.Parse(wHosArZTP[10]));
		wYdTry = (short)(wYdTry - (short.Parse(wHosArZTP[51]) + short.Parse(wHosArZTP[52])));
		wYdTry = (short)((wYdTry / 3) + short.Parse(wHosArZS[12]));
		wYdTry = (short)(wYdTry + CRan.CreDiceZoro(2,10));

		// Results travel through the work area: wkAreaStr[0] holds the member line and
		// wkAreaStr[1] the trap name, which Update copies to WinMsg1 and WinMsg2.
		UDB.wkArea.wkAreaStr[0] = CDB.CDB01PC.Name[wS] + "は罠を調べた" + '\n';

		if(PcTrapTry[wPcPs] == 0)
		{
			// A roll that beats the difficulty still fails when CRan.CreRan(1, 100) gives 2 or
			// less (value −99). Skill 22 is checked afterwards, and a 1 from CRan.CreRan(1, 10)
			// sets 9999, overriding that.
			if(wYdTry >= TreTrapNn)
			{
				short wK = CRan.CreRan(1, 100);
				if(wK <= 2)
					wYdTry = -99;
			}

			short AvSkl22 = CKansu2.SkillCheckPC(wPCID, 22, 1);
			if(AvSkl22 == 1)
			{
				short wD = CRan.CreRan(1, 10);
				if(wD == 1)
				{
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg"), WinPs);
					GameObject.Find("WinMsg").GetComponent<GUIText>().text = "スキル[罠確定]発生";
					GameObject.Find("WinMsg").GetComponent<GUIText>().material.color = KDB.Iro[13];
					GameObject.Find("SEPlayer").SendMessage("SE29Play");
					wYdTry = 9999;
				}
			}

			// A correct identification stores the real trap ID for this member, so
			// TreTrapKijFormat later opens the grid on the right cell.
			if(wYdTry >= TreTrapNn)
			{
				PcTrapTry[wPcPs] = 1;
				string wStrTr1 = "【" + CKansu.HojoMeisyo(13, TreTrapID) + "】";
				UDB.wkArea.wkAreaStr[1] = wStrTr1;
				PcTrapID[wPcPs] = TreTrapID;
				return;
			}
			// On a miss the member believes a random ID from CRan.CreRan(0, 20), which may equal
			// the real one. It is stored like a real answer, so the disarm grid later opens on
			// that cell.
			if(wYdTry < TreTrapNn)
			{
				PcTrapTry[wPcPs] = 1;
				short wAddNm = CRan.CreRan(0, 20);
				string wStrTr1 = "【" + CKansu.HojoMeisyo(13, wAddNm) + "】";
				UDB.wkArea.wkAreaStr[1] = wStrTr1;
				PcTrapID[wPcPs] = wAddNm;
				return;
			}
		}
		// Repeat searches show the stored answer again without a new roll.
		if(PcTrapTry[wPcPs] == 1)
		{
			string wStrTr1 = "【" + CKansu.HojoMeisyo(13, PcTrapID[wPcPs]) + "】";
			UDB.wkArea.wkAreaStr[1] = wStrTr1;
		}
	}

	void TreTrapKijFormat(short PcTaiPs)
	{
		// Places the trap-grid cursor on the cell for the trap this member believes in: IDs 1–7
		// down the left column, 8–14 the middle, 15–20 the right, 0 the bottom-right back cell;
		// e.g. ID 10 → (0, 70). A member who never searched also starts on the back cell, since
		// the last test overrides the others.
		GameObject w_Cursor = GameObject.Find("Cursor190");
		if(PcTrapID[PcTaiPs] == 1)
		{
			w_Cursor.transform.position = new Vector3(-190, 230, -110);
		}
		if(PcTrapID[PcTaiPs] == 2)
		{
			w_Cursor.transform.position = new Vector3(-190, 150, -110);
		}
		if(PcTrapID[PcTaiPs] == 3)
		{
			w_Cursor.transform.position = new Vector3(-190, 70, -110);
		}
		if(PcTrapID[PcTaiPs] == 4)
		{
			w_Cursor.transform.position = new Vector3(-190, -10, -110);
		}
		if(PcTrapID[PcTaiPs] == 5)
		{
			w_Cursor.transform.position = new Vector3(-190, -90, -110);
		}
		if(PcTrapID[PcTaiPs] == 6)
		{
			w_Cursor.transform.position = new Vector3(-190, -170, -110);
		}
		if(PcTrapID[PcTaiPs] == 7)
		{
			w_Cursor.transform.position = new Vector3(-190, -250, -110);
		}
		if(PcTrapID[PcTaiPs] == 8)
		{
			w_Cursor.transform.position = new Vector3(0, 230, -110);
		}
		if(PcTrapID[PcTaiPs] == 9)
		{
			w_Cursor.transform.position = new Vector3(0, 150, -110);
		}
		if(PcTrapID[PcTaiPs] == 10)
		{
			w_Cursor.transform.position = new Vector3(0, 70, -110);
		}
		if(PcTrapID[PcTaiPs] == 11)
		{
			w_Cursor.transform.position = new Vector3(0, -10, -110);
		}
		if(PcTrapID[PcTaiPs] == 12)
		{
			w_Cursor.transform.position = new Vector3(0, -90, -110);
		}
		if(PcTrapID[PcTaiPs] == 13)
		{
			w_Cursor.transform.position = new Vector3(0, -170, -110);
		}
		if(PcTrapID[PcTaiPs] == 14)
		{
			w_Cursor.transform.position = new Vector3(0, -250, -110);
		}
		if(PcTrapID[PcTaiPs] == 15)
		{
			w_Cursor.transform.position = new Vector3(190, 230, -110);
		}
		if(PcTrapID[PcTaiPs] == 16)
		{
			w_Cursor.transform.position = new Vector3(190, 150, -110);
		}
		if(PcTrapID[PcTaiPs] == 17)
		{
			w_Cursor.transform.position = new Vector3(190, 70, -110);
		}
		if(PcTrapID[PcTaiPs] == 18)
		{
			w_Cursor.transform.position = new Vector3(190, -10, -110);
		}
		if(PcTrapID[PcTaiPs] == 19)
		{
			w_Cursor.transform.position = new Vector3(190, -90, -110);
		}
		if(PcTrapID[PcTaiPs] == 20)
		{
			w_Cursor.transform.position = new Vector3(190, -170, -110);
		}
		if(PcTrapID[PcTaiPs] == 0)
		{
			w_Cursor.transform.position = new Vector3(190, -250, -110);
		}
		if(PcTrapTry[PcTaiPs] == 0)
		{
			w_Cursor.transform.position = new Vector3(190, -250, -110);
		}
	}

	//罠解除の処理
	void TreTrapKaijoHantei(short PcTaiPs, short PcSelTr)
	{
		// Resolves one attempt by slot PcTaiPs on trap ID PcSelTr and reports in wkAreaInt[0]: 1
		// disarmed, 2 failed without setting it off, 3 set off through Script_Assist. A trap ID of
		// 0 means no trap, and the choice is forced to 0 so it matches.
		if(TreTrapID == 0)//罠が仕掛けられていない場合は0 <-> 0で解除成功
			PcSelTr = 0;
		if(TreTrapID == PcSelTr)
		{
			// Two thresholds: wGnku = CreDiceZoro(2, 10) + PcTrapSati for the slot, and wAbku =
			// wGnku + CreDice(2, 10). E.g. a value of 15 with rolls 8 and 7 gives 23 and 30:
			// difficulty 20 disarms, 25 fails without setting it off, 35 goes to the roll below.
			short wGnDc = CRan.CreDiceZoro(2, 10);
			short wAbDc = CRan.CreDice(2, 10);
			short wGnku = (short)(wGnDc + PcTrapSati[PcTaiPs]);
			short wAbku = (short)(wAbDc + wGnku);
			// Spell 192 and a chest with no trap both lift the thresholds to 9999, so the
			// difficulty test passes.
			if(MgcID == 192)//魔法の解除
			{
				wGnku = 9999;
				wAbku = 9999;
			}
			if(TreTrapID == 0)//罠がない時
			{
				wGnku = 9999;
				wAbku = 9999;
			}

			if(UDB.DebugSW == true)
			{
				string wDbPlTg = "";
				wDbPlTg += "罠難度:" + TreTrapNn + " 罠解除値:" + wAbku + '\n';
				UDB.wkArea.wkAreaStr[5] = UDB.wkArea.wkAreaStr[5] + wDbPlTg;
			}

			// Difficulty above both thresholds: a 5 from CRan.CreRan(1, 5) replaces the choice
			// with 999, so the ID test at the end no longer matches and the set-off branch runs.
			// On 1–4 the attempt just fails.
			if(TreTrapNn > wAbku)
			{
				short wKarm = CRan.CreRan(1, 5);
				if(wKarm == 5)
					PcSelTr = 999;

				if(wKarm <= 4)
				{
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg"), WinPs);
					GameObject.Find("WinMsg").GetComponent<GUIText>().text = "罠を解除できなかった";
					UDB.wkArea.wkAreaInt[0] = 2;
					GameObject.Find("Arrow").transform.position = new Vector3(130, -98, -150);
					GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 180);
					// Each failure lowers TreTrapNn by CRan.CreRan(1, 4), so later attempts in
					// this scene face a lower difficulty.
					TreTrapNn = (short)(TreTrapNn - (CRan.CreRan(1, 4)));
					ObjVisible(1);
					ObjVisible(2);
					ObjVisible(4);
					return;
				}
			}

			if(TreTrapNn <= wAbku)
			{
				// Success hands out the items, switches TreDisplay to MonK992b (the same material
				// as an empty chest) and shows the item lines. wkAreaStr[0] is emptied before and
				// after because TreItemGet appends to it.
				if(TreTrapNn <= wGnku)
				{
					UDB.wkArea.wkAreaStr[0] = "";
					if(TreItID1 >= 1)
						TreItemGet(TreItID1);
					if(TreItID2 >= 1)
						TreItemGet(TreItID2);
					if(TreItID3 >= 1)
						TreItemGet(TreItID3);
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("EPGPMsg"), EPGPPs);
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg"), WinPs);
					Material ReMat = Resources.Load("MonK/MonK992b", typeof(Material)) as Material;
					if(TreTrapID != 0)
						GameObject.Find("WinMsg").GetComponent<GUIText>().text = "＊罠は無事に解除された＊";
					if(TreTrapID == 0)
						GameObject.Find("WinMsg").GetComponent<GUIText>().text = "＊罠は仕掛けられていなかった＊";
					GameObject.Find("EPGPMsg").GetComponent<GUIText>().text = UDB.wkArea.wkAreaStr[0];
					GameObject.Find("TreDisplay").GetComponent<Renderer>().material = ReMat;
					GameObject.Find("EPGPMsg").GetComponent<GUIText>().lineSpacing = 0.8f;
					UDB.wkArea.wkAreaStr[0] = "";

					UDB.wkArea.wkAreaInt[0] = 1;
				}

				// Between the thresholds the attempt fails without setting it off, and the
				// difficulty still drops by 1–4.
				if(TreTrapNn > wGnku)
				{
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg"), WinPs);
					GameObject.Find("WinMsg").GetComponent<GUIText>().text = "罠を解除できなかった";
					UDB.wkArea.wkAreaInt[0] = 2;
					TreTrapNn = (short)(TreTrapNn - (CRan.CreRan(1, 4)));
				}

				GameObject.Find("Arrow").transform.position = new Vector3(130, -98, -150);
				GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 180);

				ObjVisible(1);
				ObjVisible(2);
				ObjVisible(4);
				return;
			}

		}

		// The choice does not match (a different ID or the 999 case). TreTrapMainProc receives
		// 'slot,trapID,difficulty', e.g. '1,19,25', and the result code is 3.
		if(TreTrapID != PcSelTr)
		{
			string wStrPCallTr = "" +  PcTaiPs + "," + TreTrapID + "," + TreTrapNn;
			GameObject.Find("Script_Assist").SendMessage("TreTrapMainProc", wStrPCallTr);
			GameObject.Find("Arrow").transform.position = new Vector3(130, -98, -150);
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 180);
			UDB.wkArea.wkAreaInt[0] = 3;
			ObjVisible(2);
			ObjVisible(4);
		}
	}

	//gp・epの加算
	void TreEPGPKasan(short optSW)
	{
		// Splits TreGP (optSW 1) or TreEP (optSW 2) evenly over members who are present and have
		// Jty07, Jty08 and Jty09 all below 1. The first loop counts them and the second adds the
		// share. Integer division drops the remainder: 100 gold over 3 members gives 33 each and 1
		// is lost. The share stays in TreGPKbt or TreEPKbt for the messages.
		short wPTSyu	= CDB.CDB50ETC.SW[3];
		short wSz	= (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wPTSyu);
		short wCnPC	= 0;
		short wPCID	= 0;
		short wS	= 0;
		int wPcKbt	= 0;

		for(short wq = 0; wq < 6; wq++)
		{
			if(wq == 0)
				wPCID = CDB.CDB05Syozoku.PC01[wSz];
			if(wq == 1)
				wPCID = CDB.CDB05Syozoku.PC02[wSz];
			if(wq == 2)
				wPCID = CDB.CDB05Syozoku.PC03[wSz];
			if(wq == 3)
				wPCID = CDB.CDB05Syozoku.PC04[wSz];
			if(wq == 4)
				wPCID = CDB.CDB05Syozoku.PC05[wSz];
			if(wq == 5)
				wPCID = CDB.CDB05Syozoku.PC06[wSz];
			if(wPCID <= 0)
				continue;
			wS	= (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID);
			if(CDB.CDB01PC.Jty07[wS] >= 1)
				continue;
			if(CDB.CDB01PC.Jty08[wS] >= 1)
				continue;
			if(CDB.CDB01PC.Jty09[wS] >= 1)
				continue;
			wCnPC++;
		}

		if(optSW == 1)
		{
			wPcKbt = TreGP / wCnPC;
			TreGPKbt = wPcKbt;
		}

		if(optSW == 2)
		{
			wPcKbt = TreEP / wCnPC;
			TreEPKbt = wPcKbt;
		}

		for(short wq = 0; wq < 6; wq++)
		{
			if(wq == 0)
				wPCID = CDB.CDB05Syozoku.PC01[wSz];
			if(wq == 1)
				wPCID = CDB.CDB05Syozoku.PC02[wSz];
			if(wq == 2)
				wPCID = CDB.CDB05Syozoku.PC03[wSz];
			if(wq == 3)
				wPCID = CDB.CDB05Syozoku.PC04[wSz];
			if(wq == 4)
				wPCID = CDB.CDB05Syozoku.PC05[wSz];
			if(wq == 5)
				wPCID = CDB.CDB05Syozoku.PC06[wSz];
			if(wPCID <= 0)
				continue;
			wS	= (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID);
			if(CDB.CDB01PC.Jty07[wS] >= 1)
				continue;
			if(CDB.CDB01PC.Jty08[wS] >= 1)
				continue;
			if(CDB.CDB01PC.Jty09[wS] >= 1)
				continue;
			if(optSW == 1)
				CDB.CDB01PC.GP[wS] = CDB.CDB01PC.GP[wS] + wPcKbt;
			if(optSW == 2)
				CDB.CDB01PC.EP[wS] = CDB.CDB01PC.EP[wS] + wPcKbt;
			// Both totals are capped at 99,999,999 per member after every call, whichever one was
			// added to.
			if(CDB.CDB01PC.EP[wS] >= 99999999)
				CDB.CDB01PC.EP[wS] = 99999999;
			if(CDB.CDB01PC.GP[wS] >= 99999999)
				CDB.CDB01PC.GP[wS] = 99999999;
		}
	}

	//玄室モンスター存在スイッチのクリア
	void TreGensituSWClear()
	{		//テレポータ判定
		// Clears the KDB.monSw flag of a monster marked on the party's current map cell. When
		// CDB.CDB50ETC.SW[98] is 1, the flag is left as it is and only SW[98] is reset to 0.
		if(CDB.CDB50ETC.SW[98] == 1)
		{
			if(UDB.DebugSW == true)
				print("テレポータ発動中の為 玄室おモンスター存在スイッチクリア処理をスキップ");
			CDB.CDB50ETC.SW[98] = 0;
			return;
		}

		//何階か判定
		short wPTSyu	= CDB.CDB50ETC.SW[3];
		// The floor index comes from the party's FloorID; the switch picks the row string for
		// FloorY (rows 0–40), and the column is FloorX + 2 once the row is split on commas.
		short wS	= (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wPTSyu);
		short wFl_ID	= CDB.CDB05Syozoku.FloorID[wS];
		short wFl_S	= (short)Array.IndexOf(UDB.UDB30Map.FlrID, wFl_ID);

		//何ｙ軸判定
		short wY_ID = CDB.CDB05Syozoku.FloorY[wS];
		//何ｘ軸判定
		short wX_ID  = (short)(CDB.CDB05Syozoku.FloorX[wS] + 2);

		//マップを取得
		string wStCsMp = "";
		switch(wY_ID)
		{
			case 40:
				wStCsMp = UDB.UDB30Map.Y40[wFl_S];
			break;
			case 39:
				wStCsMp = UDB.UDB30Map.Y39[wFl_S];
			break;
			case 19:
				wStCsMp = UDB.UDB30Map.Y19[wFl_S];
			break;
			case 38:
				wStCsMp = UDB.UDB30Map.Y38[wFl_S];
			break;
			case 18:
				wStCsMp = UDB.UDB30Map.Y18[wFl_S];
			break;
			case 37:
				wStCsMp = UDB.UDB30Map.Y37[wFl_S];
			break;
			case 17:
				wStCsMp = UDB.UDB30Map.Y17[wFl_S];
			break;
			case 36:
				wStCsMp = UDB.UDB30Map.Y36[wFl_S];
			break;
			case 16:
				wStCsMp = UDB.UDB30Map.Y16[wFl_S];
			break;
			case 35:
				wStCsMp = UDB.UDB30Map.Y35[wFl_S];
			break;
			case 15:
				wStCsMp = UDB.UDB30Map.Y15[wFl_S];
			break;
			case 34:
				wStCsMp = UDB.UDB30Map.Y34[wFl_S];
			break;
			case 14:
				wStCsMp = UDB.UDB30Map.Y14[wFl_S];
			break;
			case 33:
				wStCsMp = UDB.UDB30Map.Y33[wFl_S];
			break;
			case 13:
				wStCsMp = UDB.UDB30Map.Y13[wFl_S];
			break;
			case 32:
				wStCsMp = UDB.UDB30Map.Y32[wFl_S];
			break;
			case 12:
				wStCsMp = UDB.UDB30Map.Y12[wFl_S];
			break;
			case 31:
				wStCsMp = UDB.UDB30Map.Y31[wFl_S];
			break;
			case 11:
				wStCsMp = UDB.UDB30Map.Y11[wFl_S];
			break;
			case 30:
				wStCsMp = UDB.UDB30Map.Y30[wFl_S];
			break;
			case 10:
				wStCsMp = UDB.UDB30Map.Y10[wFl_S];
			break;
			case 29:
				wStCsMp = UDB.UDB30Map.Y29[wFl_S];
			break;
			case 9:
				wStCsMp = UDB.UDB30Map.Y09[wFl_S];
			break;
			case 28:
				wStCsMp = UDB.UDB30Map.Y28[wFl_S];
			break;
			case 8:
				wStCsMp = UDB.UDB30Map.Y08[wFl_S];
			break;
			case 27:
				wStCsMp = UDB.UDB30Map.Y27[wFl_S];
			break;
			case 7:
				wStCsMp = UDB.UDB30Map.Y07[wFl_S];
			break;
			case 26:
				wStCsMp = UDB.UDB30Map.Y26[wFl_S];
			break;
			case 6:
				wStCsMp = UDB.UDB30Map.Y06[wFl_S];
			break;
			case 25:
				wStCsMp = UDB.UDB30Map.Y25[wFl_S];
			break;
			case 5:
				wStCsMp = UDB.UDB30Map.Y05[wFl_S];
			break;
			case 24:
				wStCsMp = UDB.UDB30Map.Y24[wFl_S];
			break;
			case 4:
				wStCsMp = UDB.UDB30Map.Y04[wFl_S];
			break;
			case 23:
				wStCsMp = UDB.UDB30Map.Y23[wFl_S];
			break;
			case 3:
				wStCsMp = UDB.UDB30Map.Y03[wFl_S];
			break;
			case 22:
				wStCsMp = UDB.UDB30Map.Y22[wFl_S];
			break;
			case 2:
				wStCsMp = UDB.UDB30Map.Y02[wFl_S];
			break;
			case 21:
				wStCsMp = UDB.UDB30Map.Y21[wFl_S];
			break;
			case 1:
				wStCsMp = UDB.UDB30Map.Y01[wFl_S];
			break;
			case 20:
				wStCsMp = UDB.UDB30Map.Y20[wFl_S];
			break;
			case 0:
				wStCsMp = UDB.UDB30Map.Y00[wFl_S];
			break;
		}

		// When CMoji.HenUnderBarSearch returns 1 the cell keeps only its second
		// underscore-separated part. A cell of 4 or more characters is read as one letter plus a
		// three-digit number. 'G012' clears monSw[12] if it is 1 or more, and 'A_G034' becomes
		// 'G034' and clears monSw[34].
		string[] wMpAr = wStCsMp.Split(',');
		short wcr = (short)wMpAr[wX_ID].Length;
		if(CMoji.HenUnderBarSearch(wMpAr[wX_ID]) == 1)
		{
			string[] x = wMpAr[wX_ID].Split('_');
			wMpAr[wX_ID] = x[1];
			wcr = (short)wMpAr[wX_ID].Length;
		}

		if(wcr >= 4)
		{
			string sA	= wMpAr[wX_ID].Substring(0, 1);
			string sB	= wMpAr[wX_ID].Substring(1, 3);
			short M_ID	= short.Parse(sB);

			if(sA == "G" && KDB.monSw[M_ID] >= 1)
			{
				KDB.monSw[M_ID] = 0;
			}
		}
	}

	//アイテム取得
	void TreItemGet(short wItID)
	{
		// Gives item wItID to one member with room. The starting slot is CRan.CreRan(0, wPCCnt),
		// where wPCCnt counts occupied slots 2–6. The loop visits up to six slots, wrapping from 6
		// to 0, and skips empty slots and members whose CKansu.HaveItem2 count is 10 or more. If
		// all six are skipped, nothing is inserted and no line is added.
		short wPTSyu	= CDB.CDB50ETC.SW[3];
		short wSz	= (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wPTSyu);

		short wPCCnt = 0;

		if(CDB.CDB05Syozoku.PC02[wSz] >= 1)
			wPCCnt++;
		if(CDB.CDB05Syozoku.PC03[wSz] >= 1)
			wPCCnt++;
		if(CDB.CDB05Syozoku.PC04[wSz] >= 1)
			wPCCnt++;
		if(CDB.CDB05Syozoku.PC05[wSz] >= 1)
			wPCCnt++;
		if(CDB.CDB05Syozoku.PC06[wSz] >= 1)
			wPCCnt++;

		short wocr = CRan.CreRan(0, wPCCnt);
		for(short wq = 0; wq < 6; wq++)
		{
			short wPCID = 0;
			if(wocr >= 6)
				wocr = 0;
			if(wocr == 0)
				wPCID = CDB.CDB05Syozoku.PC01[wSz];
			if(wocr == 1)
				wPCID = CDB.CDB05Syozoku.PC02[wSz];
			if(wocr == 2)
				wPCID = CDB.CDB05Syozoku.PC03[wSz];
			if(wocr == 3)
				wPCID = CDB.CDB05Syozoku.PC04[wSz];
			if(wocr == 4)
				wPCID = CDB.CDB05Syozoku.PC05[wSz];
			if(wocr == 5)
				wPCID = CDB.CDB05Syozoku.PC06[wSz];

			//キャラがいないと持って帰れない
			if(wPCID <= 0)
			{
				wocr++;
				continue;
			}
			string[] wHvStr = CKansu.HaveItem2(wPCID, 1).Split(',');

			//アイテムを沢山持っていたら次のキャラへ
			if((short.Parse(wHvStr[0])) >= 10)
			{
				wocr++;
				continue;
			}
			else if((short.Parse(wHvStr[0])) <= 9)
			{
				short wKbn = 0;
				short wPCS = (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID);
				string w_itemName = CDB.CDB01PC.Name[wPCS] + " は ";
				string w_itemSub = "";

				CDBSort.CDB02Insert(wPCID, wItID, 0, 0);

				// The display name is found by ID range: 2000s in UDB.UDB06Buki, 3000s UDB07Bougu,
				// 4000s UDB08Sozai, 5000s UDB09Jumonsyo, 6000s UDB10Item. An ID outside them is
				// still inserted but gets an empty name.
				if(wItID >= 2000 && wItID <= 2999)
				{
					wKbn = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)wItID);
					w_itemSub = UDB.UDB06Buki.FName[wKbn];
				}

				if(wItID >= 3000 && wItID <= 3999)
				{
					wKbn = (short)Array.IndexOf(UDB.UDB07Bougu.ID, (int)wItID);
					w_itemSub = UDB.UDB07Bougu.FName[wKbn];
				}

				if(wItID >= 4000 && wItID <= 4999)
				{
					wKbn = (short)Array.IndexOf(UDB.UDB08Sozai.ID, (int)wItID);
					w_itemSub = UDB.UDB08Sozai.FName[wKbn];
				}

				if(wItID >= 5000 && wItID <= 5999)
				{
					wKbn = (short)Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)wItID);
					w_itemSub = UDB.UDB09Jumonsyo.FName[wKbn];
				}

				if(wItID >= 6000 && wItID <= 6999)
				{
					wKbn = (short)Array.IndexOf(UDB.UDB10Item.ID, (int)wItID);
					w_itemSub = UDB.UDB10Item.FName[wKbn];
				}
				// The first line goes in without a newline and later ones with one, which is why
				// callers empty wkAreaStr[0] before a batch; break ends the loop once the item is
				// placed.
				if(UDB.wkArea.wkAreaStr[0] == "")
				{
					UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + w_itemName + w_itemSub + "を手に入れた";
					break;
				}
				if(UDB.wkArea.wkAreaStr[0] != "")
				{
					UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + '\n' + w_itemName + w_itemSub + "を手に入れた";
					break;
				}
			}
		}
	}

	//ボタン座標セット
	void ButtonPosSet()
	{
		// Every hit-area array that OnGUI draws from is passed here with mode 0; a new array must
		// be added here too, or its elements 4–7 stay at their initial zeros.
		CPositionSet.GUIButtonPositionSetting(Com01, 0);
		CPositionSet.GUIButtonPositionSetting(Com02, 0);
		CPositionSet.GUIButtonPositionSetting(Com03, 0);
		CPositionSet.GUIButtonPositionSetting(Com04, 0);
		CPositionSet.GUIButtonPositionSetting(Com05, 0);
		CPositionSet.GUIButtonPositionSetting(Btp11Pr, 0);
		CPositionSet.GUIButtonPositionSetting(Btp12Pr, 0);
		CPositionSet.GUIButtonPositionSetting(Btp13Pr, 0);
		CPositionSet.GUIButtonPositionSetting(Btp14Pr, 0);
		CPositionSet.GUIButtonPositionSetting(Btp15Pr, 0);
		CPositionSet.GUIButtonPositionSetting(Btp16Pr, 0);
		CPositionSet.GUIButtonPositionSetting(Btp17Pr, 0);
		CPositionSet.GUIButtonPositionSetting(Mgc01, 0);
		CPositionSet.GUIButtonPositionSetting(Mgc02, 0);
		CPositionSet.GUIButtonPositionSetting(Mgc03, 0);
		CPositionSet.GUIButtonPositionSetting(Mgc04, 0);
		CPositionSet.GUIButtonPositionSetting(Tp01Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp02Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp03Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp04Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp05Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp06Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp07Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp08Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp09Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp10Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp11Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp12Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp13Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp14Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp15Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp16Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp17Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp18Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp19Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp20Btn, 0);
		CPositionSet.GUIButtonPositionSetting(Tp00Btn, 0);
		CPositionSet.GUIButtonPositionSetting(EzySta, 0);
	}

	//ヘルプ誘導ボタン　＆＆　ギミック送出
	Int16 KeySetProc()
	{
		// Handles the control-swap area at KDB.KDB02CtrlBtn.Pkey[4–7]. A press starts a one-second
		// window in TwTime. Releasing inside it returns 8, so OnGUI calls
		// CPositionSet.CtrlPositionChange. Holding past it opens UDB.WebAccess.TweetURL with
		// Application.OpenURL. Touch is read where mouseSW is false, the mouse elsewhere, and
		// every other case returns 0.
		Int16 wPref = 0;

		if(mouseSW == false && Input.touchCount > 0)
		{	
			//タッチ式のギミック開始
			Vector2 wVe2Tch = Input.GetTouch(0).position;
			// Input positions count y from the bottom of the screen and GUI Rects from the top, so
			// y is flipped before the hit test.
			wVe2Tch.y = Screen.height - wVe2Tch.y;
			if(	KDB.KDB02CtrlBtn.Pkey[4] <= wVe2Tch.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= wVe2Tch.x &&
				KDB.KDB02CtrlBtn.Pkey[5] <= wVe2Tch.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= wVe2Tch.y)
			{
				if(Input.touchCount > 0)
				{
					if(Input.GetTouch(0).phase == TouchPhase.Began)
					{
						TwTime = Time.time + 1.0f;
					}
				}

				if(TwTime > 0.0f)
				{
					if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						if(TwTime >= Time.time)
						{
							CPositionSet.KeyImgDisp(8);
							TwTime = 0.0f;
							wPref = 8;
						}
					}
					else if(TwTime < Time.time)
					{
						Application.OpenURL(UDB.WebAccess.TweetURL);
						CPositionSet.KeyImgDisp(8);
						TwTime = 0.0f;
					}
				}
			}
		}

		if(mouseSW == true)
		{
			{	
				//マウス式のギミック開始
				Vector2 wVe2Tch = Input.mousePosition;
				wVe2Tch.y = Screen.height - wVe2Tch.y;
				if(	KDB.KDB02CtrlBtn.Pkey[4] <= wVe2Tch.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= wVe2Tch.x &&
					KDB.KDB02CtrlBtn.Pkey[5] <= wVe2Tch.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= wVe2Tch.y)
				{
					if(Input.GetMouseButtonDown(0))
					{
						TwTime = Time.time + 1.0f;
					}

					if(TwTime > 0.0f)
					{
						if(Input.GetMouseButtonUp(0))
						{
							if(TwTime >= Time.time)
							{
								CPositionSet.KeyImgDisp(8);
								TwTime = 0.0f;
								wPref = 8;
							}
						}
						else if(TwTime < Time.time)
						{
							Application.OpenURL(UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime = 0.0f;
						}
					}
				}
				// Letting go of the mouse anywhere stops the timing, so a press dragged out of the
				// area and released there does not open the address later.
				if(!Input.GetMouseButton(0))
				{
					TwTime = 0.0f;
				}
			}
		}
		return wPref;
	}

}
