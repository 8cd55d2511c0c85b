/*
 * Handles one Unity IMGUI pass for a menu screen with many modes. It picks and flashes the cursor
 * object in use, then reads on-screen buttons, the stored key in Inkey, the mouse wheel and touch
 * or mouse drags into a single action code in inpTenSw. That code is then acted on according to
 * the screen mode in CtrlSW. Direction codes move the cursor between fixed coordinates and end the
 * pass; confirm turns the cursor position into the same item code a tap on that item gives;
 * accepted items snap the cursor onto the item, play a sound and store the code in EnterSW. While
 * EnterSW is nonzero the method only counts passes, so each accepted action is taken once. Cursor
 * positions are compared as exact numbers, so the coordinates written by the movement code, the
 * confirm mapping and the item handlers have to stay in step.
 */
using UnityEngine;

public partial class CStatus : MonoBehaviour
{

	/// <summary>
	/// Unity can call OnGUI several times per frame, once for each GUI event, so every call
	/// rebuilds all buttons and sees at most one fresh action. inpTenSw starts at 0 and later
	/// assignments in the same call overwrite earlier ones, which makes the order of the checks
	/// below significant.
	/// </summary>
	void OnGUI ()
	{
		// Integrity guards. When the first UDB.UDB01Szk.ID entry is not positive, or CDB.crashChk
		// is not 1, CKansu.memoryCrash is called with its own code (12 or 1012) and nothing is
		// drawn in this pass.
		if (UDB.UDB01Szk.ID[0] <= 0) {
			CKansu.memoryCrash (12);
			return;
		}
		if (CDB.crashChk != 1) {
			CKansu.memoryCrash (1012);
			return;
		}
		// While the help display is on, nothing is drawn or read. No cursor flashes, and Inkey is
		// left untouched for a later pass.
		if (KDB.HelpDispSW == true) {
			return;
		}
		// Called on every pass that gets past the guards, before the cursor is chosen or any input
		// is read.
		CPositionSet.KeyImgDisp (88); //透明用画面
	
		// inpTenSw collects this pass's action code, with 0 meaning none. touchSw picks the drag
		// handling further down: 1 for the long list scroll, 2 for the sideways swipe. keng picks
		// what flashes: 0 the screen cursor, 1 the error point, 2 the error window cursor.
		short inpTenSw = 0;
		short touchSw = 0;
		short keng = 0;
		// Cursor110 is the default, and the checks below replace it by CtrlSW. Unused cursors are
		// parked at positive z such as 100 and the one in use at negative z, so where two cursors
		// share a screen the one with negative z is taken. When both are in front, the later check
		// wins, e.g. Cursor580 over Cursor290 in mode 1.
		GameObject curObj = GameObject.Find ("Cursor110"); //カーソル
		if (CtrlSW == 1) {
			Vector3 curPosW2 = GameObject.Find ("Cursor290").transform.position;
			if (curPosW2.z < 0f) {
				curObj = GameObject.Find ("Cursor290");
			}
		}

		if (CtrlSW == 1) {
			Vector3 curPosW5 = GameObject.Find ("Cursor580").transform.position;
			if (curPosW5.z < 0f) {
				curObj = GameObject.Find ("Cursor580");
			}
		}
		// Single-cursor screens get their cursor directly: 3-4 use Cursor110; 5-8, 12-13, 16-17
		// and 112-115 use Cursor270; 11 uses Arrow; 101 uses Cursor340; 104-105 and 110-111 use
		// Cursor210; -999 uses QuitCursor.
		if (CtrlSW >= 3 && CtrlSW <= 4) {
			curObj = GameObject.Find ("Cursor110");
		}
		if (CtrlSW >= 5 && CtrlSW <= 8) {
			curObj = GameObject.Find ("Cursor270");
		}
		if (CtrlSW >= 12 && CtrlSW <= 13) {
			curObj = GameObject.Find ("Cursor270");
		}
		if (CtrlSW >= 16 && CtrlSW <= 17) {
			curObj = GameObject.Find ("Cursor270");
		}
		if (CtrlSW == 11) {
			curObj = GameObject.Find ("Arrow");
		}
		if (CtrlSW == 101) {
			curObj = GameObject.Find ("Cursor340");
		}
		// List modes 102, 103, 108 and 109 have a row cursor (Cursor290) and a bottom bar cursor
		// (Cursor190). Whichever sits at negative z is the one moved, and Cursor190 takes
		// precedence if both do. If neither is in front, the default Cursor110 stays selected.
		if (CtrlSW == 102) {
			Vector3 curPosW2 = GameObject.Find ("Cursor290").transform.position;
			if (curPosW2.z < 0f) {
				curObj = GameObject.Find ("Cursor290");
			}
		}
		if (CtrlSW == 102) {
			Vector3 curPosW1 = GameObject.Find ("Cursor190").transform.position;
			if (curPosW1.z < 0f) {
				curObj = GameObject.Find ("Cursor190");
			}
		}
		if (CtrlSW == 103) {
			Vector3 curPosW2 = GameObject.Find ("Cursor290").transform.position;
			if (curPosW2.z < 0f) {
				curObj = GameObject.Find ("Cursor290");
			}
		}
		if (CtrlSW == 103) {
			Vector3 curPosW1 = GameObject.Find ("Cursor190").transform.position;
			if (curPosW1.z < 0f) {
				curObj = GameObject.Find ("Cursor190");
			}
		}
		if (CtrlSW >= 104 && CtrlSW <= 105) {
			curObj = GameObject.Find ("Cursor210");
		}
		if (CtrlSW == 108) {
			Vector3 curPosW2 = GameObject.Find ("Cursor290").transform.position;
			if (curPosW2.z < 0f) {
				curObj = GameObject.Find ("Cursor290");
			}
		}
		if (CtrlSW == 108) {
			Vector3 curPosW1 = GameObject.Find ("Cursor190").transform.position;
			if (curPosW1.z < 0f) {
				curObj = GameObject.Find ("Cursor190");
			}
		}
		if (CtrlSW == 109) {
			Vector3 curPosW2 = GameObject.Find ("Cursor290").transform.position;
			if (curPosW2.z < 0f) {
				curObj = GameObject.Find ("Cursor290");
			}
		}
		if (CtrlSW == 109) {
			Vector3 curPosW1 = GameObject.Find ("Cursor190").transform.position;
			if (curPosW1.z < 0f) {
				curObj = GameObject.Find ("Cursor190");
			}
		}
		if (CtrlSW >= 110 && CtrlSW <= 111) {
			curObj = GameObject.Find ("Cursor210");
		}
		if (CtrlSW >= 112 && CtrlSW <= 115) {
			curObj = GameObject.Find ("Cursor270");
		}
		if (CtrlSW == 116) {
			Vector3 curPosW2 = GameObject.Find ("Cursor290").transform.position;
			if (curPosW2.z < 0f) {
				curObj = GameObject.Find ("Cursor290");
			}
		}
		if (CtrlSW == 116) {
			Vector3 curPosW5 = GameObject.Find ("Cursor580").transform.position;
			if (curPosW5.z < 0f) {
				curObj = GameObject.Find ("Cursor580");
			}
		}
		if (CtrlSW == 117) {
			Vector3 curPosW2 = GameObject.Find ("Cursor290").transform.position;
			if (curPosW2.z < 0f) {
				curObj = GameObject.Find ("Cursor290");
			}
		}
		if (CtrlSW == 117) {
			Vector3 curPosW5 = GameObject.Find ("Cursor580").transform.position;
			if (curPosW5.z < 0f) {
				curObj = GameObject.Find ("Cursor580");
			}
		}
		// The warp screen 118 uses Cursor110 for the six upper spots and Cursor190 for the two
		// lower ones. The one at negative z is used, Cursor190 if both are.
		if (CtrlSW == 118) {
			Vector3 curPosW1 = GameObject.Find ("Cursor110").transform.position;
			if (curPosW1.z < 0f) {
				curObj = GameObject.Find ("Cursor110");
			}
		}
		if (CtrlSW == 118) {
			Vector3 curPosW1 = GameObject.Find ("Cursor190").transform.position;
			if (curPosW1.z < 0f) {
				curObj = GameObject.Find ("Cursor190");
			}
		}
		if (CtrlSW == -999) {
			curObj = GameObject.Find ("QuitCursor");
		}
		// The error window mode (995) flashes ErrCursor. In any other mode, a nonzero ErrorSW
		// flashes ErrPoint and, further down, turns every tap or key into code 999.
		if (CtrlSW == 995) {
			keng = 2;
		}
		if (ErrorSW >= 1 && keng == 0) {
			keng = 1;
		}
		//画像移動
		if (keng == 0) {
			// Tenmetu is given the object chosen above. Only the two error cases replace it with a
			// different target.
			CPositionSet.Tenmetu (curObj);
		}
		if (keng == 1) {
			curObj = GameObject.Find ("ErrPoint");
			CPositionSet.Tenmetu (curObj);
		}
		if (keng == 2) {
			curObj = GameObject.Find ("ErrCursor");
			CPositionSet.Tenmetu (curObj);
		}
		//ポジション保持
		Vector3 curPos = curObj.transform.position;

		// The name entry modes (14-15 and 106-107) draw their text field here, before the EnterSW
		// early return, so the field and its text in wkNameArea stay on screen while a
		// confirmation is pending. The control name wkName is what the focus checks further down
		// refer to. TextField stops typing at 20 characters; the shorter per-mode limits are
		// applied later.
		if ((CtrlSW >= 14 && CtrlSW <= 15) || (CtrlSW >= 106 && CtrlSW <= 107)) {
			GUI.SetNextControlName ("wkName");
			wkNameArea = GUI.TextField (new Rect (BMnm1p [4], BMnm1p [5], BMnm1p [6], BMnm1p [7]), wkNameArea, 20, NonSty);
		}

		// EnterSW holds the code of the last accepted action. While it is nonzero, each pass only
		// increments EnterCnt and returns, so no new action is read and the same action cannot be
		// accepted twice. Input resumes once EnterSW is back at 0.
		if (EnterSW >= 1) {
			EnterCnt++;
			return;
		}

		// CPositionSet.KeyImagePositionSetting is called on every pass while
		// KDB.KDB02CtrlBtn.Pkey[4] is 0. It runs before the pad buttons that read the same
		// KDB02CtrlBtn arrays are drawn.
		if (KDB.KDB02CtrlBtn.Pkey [4] == 0) {
			CPositionSet.KeyImagePositionSetting ();
		}
		// While the error point is shown (keng 1), a transparent button over the whole screen
		// turns any tap into 999, the code that answers the error further down.
		if (keng == 1 && GUI.Button (new Rect (0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {
			inpTenSw = 999;
		}
		// The virtual pad. Every rectangle array in this method keeps x, y, width and height at
		// indices 4 to 7, the argument order of the Rect constructor. A pressed key sets its code
		// (1 up, 2 down, 3 left, 4 right, 5 confirm, 6 cancel, 7 reset, 9 back) and asks
		// KeyImgDisp to show its pressed image. If two fire in one event, the later one wins.
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Ukey [4], KDB.KDB02CtrlBtn.Ukey [5], KDB.KDB02CtrlBtn.Ukey [6], KDB.KDB02CtrlBtn.Ukey [7]), string.Empty, NonSty)) {
			inpTenSw = 1; //UP
			CPositionSet.KeyImgDisp (1);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Skey [4], KDB.KDB02CtrlBtn.Skey [5], KDB.KDB02CtrlBtn.Skey [6], KDB.KDB02CtrlBtn.Skey [7]), string.Empty, NonSty)) {
			inpTenSw = 2; //DOWN
			CPositionSet.KeyImgDisp (2);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Hkey [4], KDB.KDB02CtrlBtn.Hkey [5], KDB.KDB02CtrlBtn.Hkey [6], KDB.KDB02CtrlBtn.Hkey [7]), string.Empty, NonSty)) {
			inpTenSw = 3; //LEFT
			CPositionSet.KeyImgDisp (3);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Mkey [4], KDB.KDB02CtrlBtn.Mkey [5], KDB.KDB02CtrlBtn.Mkey [6], KDB.KDB02CtrlBtn.Mkey [7]), string.Empty, NonSty)) {
			inpTenSw = 4; //RIGHT
			CPositionSet.KeyImgDisp (4);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Akey [4], KDB.KDB02CtrlBtn.Akey [5], KDB.KDB02CtrlBtn.Akey [6], KDB.KDB02CtrlBtn.Akey [7]), string.Empty, NonSty)) {
			inpTenSw = 5; //A
			CPositionSet.KeyImgDisp (5);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Bkey [4], KDB.KDB02CtrlBtn.Bkey [5], KDB.KDB02CtrlBtn.Bkey [6], KDB.KDB02CtrlBtn.Bkey [7]), string.Empty, NonSty)) {
			inpTenSw = 6; //B
			CPositionSet.KeyImgDisp (6);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Rkey [4], KDB.KDB02CtrlBtn.Rkey [5], KDB.KDB02CtrlBtn.Rkey [6], KDB.KDB02CtrlBtn.Rkey [7]), string.Empty, NonSty)) {

			inpTenSw = 7; //リセット
			CPositionSet.KeyImgDisp (7);

		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Manu [4], KDB.KDB02CtrlBtn.Manu [5], KDB.KDB02CtrlBtn.Manu [6], KDB.KDB02CtrlBtn.Manu [7]), string.Empty, NonSty)) {
			inpTenSw = 9; //戻る
			CPositionSet.KeyImgDisp (9);
		}
		// Two pairs of side buttons are drawn only on the swipe screens (CtrlSW 0, 1, 101, 116,
		// 117) and only when UseKeng is at least 1. Both pairs report -3 or -4, which the swipe
		// code treats as an already finished swipe. Only the image index given to KeyImgDisp tells
		// the pairs apart.
		if (CtrlSW == 0 || CtrlSW == 1 || CtrlSW == 101 || CtrlSW == 116 || CtrlSW == 117) {
			if (UseKeng >= 1) {
				if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.HHei [4], KDB.KDB02CtrlBtn.HHei [5], KDB.KDB02CtrlBtn.HHei [6], KDB.KDB02CtrlBtn.HHei [7]), string.Empty, NonSty)) {
					inpTenSw = -3; //LEFT
					CPositionSet.KeyImgDisp (-3);
				}
				if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.MHei [4], KDB.KDB02CtrlBtn.MHei [5], KDB.KDB02CtrlBtn.MHei [6], KDB.KDB02CtrlBtn.MHei [7]), string.Empty, NonSty)) {
					inpTenSw = -4; //RIGHT
					CPositionSet.KeyImgDisp (-4);
				}

				if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.HHe2 [4], KDB.KDB02CtrlBtn.HHe2 [5], KDB.KDB02CtrlBtn.HHe2 [6], KDB.KDB02CtrlBtn.HHe2 [7]), string.Empty, NonSty)) {
					inpTenSw = -3; //LEFT2
					CPositionSet.KeyImgDisp (-5);
				}
				if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.MHe2 [4], KDB.KDB02CtrlBtn.MHe2 [5], KDB.KDB02CtrlBtn.MHe2 [6], KDB.KDB02CtrlBtn.MHe2 [7]), string.Empty, NonSty)) {
					inpTenSw = -4; //RIGHT2
					CPositionSet.KeyImgDisp (-6);
				}
			}
		}
		// A key waiting in Inkey replaces any button read above and is consumed by clearing it. In
		// the error point state any key becomes 999 instead, so the keyboard can answer the error
		// just like the full-screen tap.
		if (keng != 1 && Inkey != 0) {
			inpTenSw = Inkey;
			Inkey = 0;
		}
		if (keng == 1 && Inkey != 0) {
			inpTenSw = 999;
			Inkey = 0;
		}
		//クリック用メモリ
		if (UDB.DebugTouch == true) {
			// Debug overlay. It draws the two swipe areas CllSLy and CllSLx with AndSty and prints
			// the current start and end of the list drag.
			GUI.Label (new Rect (CllSLx [4], CllSLx [5], CllSLx [6], CllSLx [7]), string.Empty, AndSty);
			GUI.Label (new Rect (CllSLy [4], CllSLy [5], CllSLy [6], CllSLy [7]), string.Empty, AndSty);
			GUI.Label (new Rect (100, 0, 200, 20), "Y始点:" + ySiten);
			GUI.Label (new Rect (100, 20, 200, 20), "Y終点:" + ySyuten);
		}
		//メニュー
		if (CtrlSW == 0) {
			// Menu bar with UseKeng 0. Btp11 duplicates the first slot (11). The slots shown
			// depend on UDB.Matagi.ID: ID 1 gets 13, 14 and 15 at Btp03 to Btp05; IDs 4, 5 and 19
			// put 16, 17 or 18 at Btp03; every ID other than 1 maps Btp05 to 14.
			if (UseKeng == 0) {
				if (GUI.Button (new Rect (Btp01 [4], Btp01 [5], Btp01 [6], Btp01 [7]), string.Empty, NonSty)) {
					inpTenSw = 11; //カーソル移動・データ表示
				}
				if (GUI.Button (new Rect (Btp11 [4], Btp11 [5], Btp11 [6], Btp11 [7]), string.Empty, NonSty)) {
					inpTenSw = 11; //カーソル移動・データ表示
				}
				if (GUI.Button (new Rect (Btp02 [4], Btp02 [5], Btp02 [6], Btp02 [7]), string.Empty, NonSty)) {
					inpTenSw = 12; //カーソル移動・データ表示
				}
				if (UDB.Matagi.ID != 1) {
					if (GUI.Button (new Rect (Btp05 [4], Btp05 [5], Btp05 [6], Btp05 [7]), string.Empty, NonSty)) {
						inpTenSw = 14; //カーソル移動・データ表示
					}
				}
				if (UDB.Matagi.ID == 1) {
					if (GUI.Button (new Rect (Btp03 [4], Btp03 [5], Btp03 [6], Btp03 [7]), string.Empty, NonSty)) {
						inpTenSw = 13; //カーソル移動・データ表示
					}
					if (GUI.Button (new Rect (Btp04 [4], Btp04 [5], Btp04 [6], Btp04 [7]), string.Empty, NonSty)) {
						inpTenSw = 14; //カーソル移動・データ表示
					}
					if (GUI.Button (new Rect (Btp05 [4], Btp05 [5], Btp05 [6], Btp05 [7]), string.Empty, NonSty)) {
						inpTenSw = 15; //カーソル移動・データ表示
					}
				}
				if (UDB.Matagi.ID == 4) {
					if (GUI.Button (new Rect (Btp03 [4], Btp03 [5], Btp03 [6], Btp03 [7]), string.Empty, NonSty)) {
						inpTenSw = 16; //カーソル移動・データ表示
					}
				}
				if (UDB.Matagi.ID == 5) {
					if (GUI.Button (new Rect (Btp03 [4], Btp03 [5], Btp03 [6], Btp03 [7]), string.Empty, NonSty)) {
						inpTenSw = 17; //カーソル移動・データ表示
					}
				}
				if (UDB.Matagi.ID == 19) {
					if (GUI.Button (new Rect (Btp03 [4], Btp03 [5], Btp03 [6], Btp03 [7]), string.Empty, NonSty)) {
						inpTenSw = 18; //カーソル移動・データ表示
					}
				}
			}
			// With UseKeng 1 the bar has five fixed slots reporting 21 to 25, and touchSw 2
			// enables the sideways swipe.
			if (UseKeng == 1) {
				touchSw = 2;
				if (GUI.Button (new Rect (Btp01 [4], Btp01 [5], Btp01 [6], Btp01 [7]), string.Empty, NonSty)) {
					inpTenSw = 21; //カーソル移動・データ表示
				}
				if (GUI.Button (new Rect (Btp02 [4], Btp02 [5], Btp02 [6], Btp02 [7]), string.Empty, NonSty)) {
					inpTenSw = 22; //カーソル移動・データ表示
				}
				if (GUI.Button (new Rect (Btp03 [4], Btp03 [5], Btp03 [6], Btp03 [7]), string.Empty, NonSty)) {
					inpTenSw = 23; //カーソル移動・データ表示
				}
				if (GUI.Button (new Rect (Btp04 [4], Btp04 [5], Btp04 [6], Btp04 [7]), string.Empty, NonSty)) {
					inpTenSw = 24; //カーソル移動・データ表示
				}
				if (GUI.Button (new Rect (Btp05 [4], Btp05 [5], Btp05 [6], Btp05 [7]), string.Empty, NonSty)) {
					inpTenSw = 25; //カーソル移動・データ表示
				}
				if (GUI.Button (new Rect (Btp11 [4], Btp11 [5], Btp11 [6], Btp11 [7]), string.Empty, NonSty)) {
					inpTenSw = 21; //カーソル移動・データ表示
				}
			}
		}
		// Item grid of twelve slots reporting 31 to 42. The confirm key reaches the same codes
		// from the cursor position. The swipe is enabled when UseKeng is at least 1.
		if (CtrlSW == 1) {
			if (UseKeng >= 1) {
				touchSw = 2;
			}
			if (GUI.Button (new Rect (Btp01I1 [4], Btp01I1 [5], Btp01I1 [6], Btp01I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 31; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp02I1 [4], Btp02I1 [5], Btp02I1 [6], Btp02I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 32; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp03I1 [4], Btp03I1 [5], Btp03I1 [6], Btp03I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 33; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp04I1 [4], Btp04I1 [5], Btp04I1 [6], Btp04I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 34; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp05I1 [4], Btp05I1 [5], Btp05I1 [6], Btp05I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 35; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp06I1 [4], Btp06I1 [5], Btp06I1 [6], Btp06I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 36; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp07I1 [4], Btp07I1 [5], Btp07I1 [6], Btp07I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 37; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp08I1 [4], Btp08I1 [5], Btp08I1 [6], Btp08I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 38; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp09I1 [4], Btp09I1 [5], Btp09I1 [6], Btp09I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 39; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp10I1 [4], Btp10I1 [5], Btp10I1 [6], Btp10I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 40; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp11I1 [4], Btp11I1 [5], Btp11I1 [6], Btp11I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 41; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp12I1 [4], Btp12I1 [5], Btp12I1 [6], Btp12I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 42; //カーソル移動・データ表示
			}
		}
		// Modes 3 and 4 show the same eight choices with mirrored rectangles (Ir and Il), so both
		// report 51 to 58. With UDB.Matagi.ID 30 the first choice reports 50 instead of 51. The
		// handler treats 50 and 51 alike except for the code it stores.
		if (CtrlSW == 3) {
			if (GUI.Button (new Rect (Btp12Ir [4], Btp12Ir [5], Btp12Ir [6], Btp12Ir [7]), string.Empty, NonSty)) {
				inpTenSw = 51; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp13Ir [4], Btp13Ir [5], Btp13Ir [6], Btp13Ir [7]), string.Empty, NonSty)) {
				inpTenSw = 52; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp14Ir [4], Btp14Ir [5], Btp14Ir [6], Btp14Ir [7]), string.Empty, NonSty)) {
				inpTenSw = 53; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp15Ir [4], Btp15Ir [5], Btp15Ir [6], Btp15Ir [7]), string.Empty, NonSty)) {
				inpTenSw = 54; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp16Ir [4], Btp16Ir [5], Btp16Ir [6], Btp16Ir [7]), string.Empty, NonSty)) {
				inpTenSw = 55; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp17Ir [4], Btp17Ir [5], Btp17Ir [6], Btp17Ir [7]), string.Empty, NonSty)) {
				inpTenSw = 56; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp18Ir [4], Btp18Ir [5], Btp18Ir [6], Btp18Ir [7]), string.Empty, NonSty)) {
				inpTenSw = 57; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp19Ir [4], Btp19Ir [5], Btp19Ir [6], Btp19Ir [7]), string.Empty, NonSty)) {
				inpTenSw = 58; //カーソル移動・データ表示
			}
			if (UDB.Matagi.ID == 30 && inpTenSw == 51) {
				inpTenSw = 50;
			}
		}
		if (CtrlSW == 4) {
			if (GUI.Button (new Rect (Btp12Il [4], Btp12Il [5], Btp12Il [6], Btp12Il [7]), string.Empty, NonSty)) {
				inpTenSw = 51; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp13Il [4], Btp13Il [5], Btp13Il [6], Btp13Il [7]), string.Empty, NonSty)) {
				inpTenSw = 52; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp14Il [4], Btp14Il [5], Btp14Il [6], Btp14Il [7]), string.Empty, NonSty)) {
				inpTenSw = 53; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp15Il [4], Btp15Il [5], Btp15Il [6], Btp15Il [7]), string.Empty, NonSty)) {
				inpTenSw = 54; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp16Il [4], Btp16Il [5], Btp16Il [6], Btp16Il [7]), string.Empty, NonSty)) {
				inpTenSw = 55; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp17Il [4], Btp17Il [5], Btp17Il [6], Btp17Il [7]), string.Empty, NonSty)) {
				inpTenSw = 56; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp18Il [4], Btp18Il [5], Btp18Il [6], Btp18Il [7]), string.Empty, NonSty)) {
				inpTenSw = 57; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp19Il [4], Btp19Il [5], Btp19Il [6], Btp19Il [7]), string.Empty, NonSty)) {
				inpTenSw = 58; //カーソル移動・データ表示
			}
			if (UDB.Matagi.ID == 30 && inpTenSw == 51) {
				inpTenSw = 50;
			}
		}
		// Equipment row screens. Modes 5 and 12 use the right-hand rectangles (Pr) and modes 6 and
		// 13 the left-hand ones (Pl), all reporting 61 to 67 by row. Modes 7 and 8 repeat this
		// with codes 71 to 77.
		if (CtrlSW == 5 || CtrlSW == 12) {
			if (GUI.Button (new Rect (Btp11Pr [4], Btp11Pr [5], Btp11Pr [6], Btp11Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 61; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp12Pr [4], Btp12Pr [5], Btp12Pr [6], Btp12Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 62; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp13Pr [4], Btp13Pr [5], Btp13Pr [6], Btp13Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 63; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp14Pr [4], Btp14Pr [5], Btp14Pr [6], Btp14Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 64; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp15Pr [4], Btp15Pr [5], Btp15Pr [6], Btp15Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 65; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp16Pr [4], Btp16Pr [5], Btp16Pr [6], Btp16Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 66; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp17Pr [4], Btp17Pr [5], Btp17Pr [6], Btp17Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 67; //カーソル移動・データ表示
			}
		}
		if (CtrlSW == 6 || CtrlSW == 13) {
			if (GUI.Button (new Rect (Btp11Pl [4], Btp11Pl [5], Btp11Pl [6], Btp11Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 61; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp12Pl [4], Btp12Pl [5], Btp12Pl [6], Btp12Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 62; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp13Pl [4], Btp13Pl [5], Btp13Pl [6], Btp13Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 63; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp14Pl [4], Btp14Pl [5], Btp14Pl [6], Btp14Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 64; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp15Pl [4], Btp15Pl [5], Btp15Pl [6], Btp15Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 65; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp16Pl [4], Btp16Pl [5], Btp16Pl [6], Btp16Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 66; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp17Pl [4], Btp17Pl [5], Btp17Pl [6], Btp17Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 67; //カーソル移動・データ表示
			}
		}
		if (CtrlSW == 7) {
			if (GUI.Button (new Rect (Btp11Pr [4], Btp11Pr [5], Btp11Pr [6], Btp11Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 71; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp12Pr [4], Btp12Pr [5], Btp12Pr [6], Btp12Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 72; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp13Pr [4], Btp13Pr [5], Btp13Pr [6], Btp13Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 73; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp14Pr [4], Btp14Pr [5], Btp14Pr [6], Btp14Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 74; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp15Pr [4], Btp15Pr [5], Btp15Pr [6], Btp15Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 75; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp16Pr [4], Btp16Pr [5], Btp16Pr [6], Btp16Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 76; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp17Pr [4], Btp17Pr [5], Btp17Pr [6], Btp17Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 77; //カーソル移動・データ表示
			}
		}
		if (CtrlSW == 8) {
			if (GUI.Button (new Rect (Btp11Pl [4], Btp11Pl [5], Btp11Pl [6], Btp11Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 71; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp12Pl [4], Btp12Pl [5], Btp12Pl [6], Btp12Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 72; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp13Pl [4], Btp13Pl [5], Btp13Pl [6], Btp13Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 73; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp14Pl [4], Btp14Pl [5], Btp14Pl [6], Btp14Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 74; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp15Pl [4], Btp15Pl [5], Btp15Pl [6], Btp15Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 75; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp16Pl [4], Btp16Pl [5], Btp16Pl [6], Btp16Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 76; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp17Pl [4], Btp17Pl [5], Btp17Pl [6], Btp17Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 77; //カーソル移動・データ表示
			}
		}
		// Modes 2 and 11 are full-screen waits. A tap anywhere reports 43 or 59, and further down
		// the direction and confirm keys map to the same codes.
		if (CtrlSW == 2) {
			if (GUI.Button (new Rect (0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {
				inpTenSw = 43; //カーソル移動・データ表示
			}
		}
		if (CtrlSW == 11) {
			if (GUI.Button (new Rect (0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {
				inpTenSw = 59; //カーソル移動・データ表示
			}
		}
		
		// Name entry (14-15). The three buttons are named so GUI.FocusControl can move keyboard
		// focus onto them. Their codes 81, 82 and 83 match the confirm mapping for cursor x -110,
		// 0 and 110.
		if (CtrlSW >= 14 && CtrlSW <= 15) {
			GUI.SetNextControlName ("wkKetei");
			if (GUI.Button (new Rect (BMnm2p [4], BMnm2p [5], BMnm2p [6], BMnm2p [7]), string.Empty, NonSty)) {
				inpTenSw = 81;
			}
			GUI.SetNextControlName ("wkCance");
			if (GUI.Button (new Rect (BMnm3p [4], BMnm3p [5], BMnm3p [6], BMnm3p [7]), string.Empty, NonSty)) {
				inpTenSw = 82;
			}
			GUI.SetNextControlName ("wkDefau");
			if (GUI.Button (new Rect (BMnm4p [4], BMnm4p [5], BMnm4p [6], BMnm4p [7]), string.Empty, NonSty)) {
				inpTenSw = 83;
			}	
			// While the text field has focus, Escape, two other key codes given by number, or a
			// pad cancel (6) does three things: it clears both name strings, moves focus to the
			// cancel button, and forces code 6, which the cancel handler turns into EnterSW 82.
			if (GUI.GetNameOfFocusedControl () == "wkName") {
				if (Event.current.keyCode == KeyCode.Escape
				    || (int)Event.current.keyCode == 278 || (int)Event.current.keyCode == 319 || inpTenSw == 6) {
					GUI.FocusControl ("wkCance");
					wkNameArea = string.Empty;
					wkNameArea1 = string.Empty;
					inpTenSw = 6;
				}
			}
			// Runs once per entry into the mode. wkNameFocus 0 puts focus into the field, parks
			// Cursor110 at z 100 and empties wkNameArea1. Setting wkNameFocus to 1 keeps later
			// passes from pulling focus back into the field.
			if (wkNameFocus == 0) {
				GUI.FocusControl ("wkName");
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-110, -20, 100);
				wkNameArea1 = string.Empty;
				wkNameFocus = 1;
			}
			// wkNamePushE is cleared before EnterHanbetu, so only a value of 1 set during this
			// call moves focus to the decide button and shows Cursor110 on it at x -110.
			wkNamePushE = 0;
			EnterHanbetu ();
			if (wkNamePushE == 1) {
				GUI.FocusControl ("wkKetei");
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-110, -20, -150);
			}
			// Modes 14 and 15 keep only the first 10 characters of the field's 20, on the same
			// pass. For example, 15 typed characters become the first 10.
			if (CtrlSW == 14) {
				if (wkNameArea.Length > 10) {
					wkNameArea = wkNameArea.Substring (0, 10);
				}
			}
			if (CtrlSW == 15) {
				if (wkNameArea.Length > 10) {
					wkNameArea = wkNameArea.Substring (0, 10);
				}
			}
			// Re-parks the cursor whenever the field still holds focus, so the flashing cursor
			// shows only once focus has left the text field.
			if (GUI.GetNameOfFocusedControl () == "wkName") {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-110, -20, 100);
			}
		}
		// Ability lists. Mode 16 uses the right-hand rectangles and reports 195 to 201; mode 17
		// uses the left-hand ones and reports 202 to 208. Each test checks CtrlSW first, so only
		// the current mode's buttons are drawn.
		if (CtrlSW >= 16 && CtrlSW <= 17) {
			if (CtrlSW == 16 && GUI.Button (new Rect (Btp11Pr [4], Btp11Pr [5], Btp11Pr [6], Btp11Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 195; //カーソル移動・データ表示
			}
			if (CtrlSW == 16 && GUI.Button (new Rect (Btp12Pr [4], Btp12Pr [5], Btp12Pr [6], Btp12Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 196; //カーソル移動・データ表示
			}
			if (CtrlSW == 16 && GUI.Button (new Rect (Btp13Pr [4], Btp13Pr [5], Btp13Pr [6], Btp13Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 197; //カーソル移動・データ表示
			}
			if (CtrlSW == 16 && GUI.Button (new Rect (Btp14Pr [4], Btp14Pr [5], Btp14Pr [6], Btp14Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 198; //カーソル移動・データ表示
			}
			if (CtrlSW == 16 && GUI.Button (new Rect (Btp15Pr [4], Btp15Pr [5], Btp15Pr [6], Btp15Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 199; //カーソル移動・データ表示
			}
			if (CtrlSW == 16 && GUI.Button (new Rect (Btp16Pr [4], Btp16Pr [5], Btp16Pr [6], Btp16Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 200; //カーソル移動・データ表示
			}
			if (CtrlSW == 16 && GUI.Button (new Rect (Btp17Pr [4], Btp17Pr [5], Btp17Pr [6], Btp17Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 201; //カーソル移動・データ表示
			}
			if (CtrlSW == 17 && GUI.Button (new Rect (Btp11Pl [4], Btp11Pl [5], Btp11Pl [6], Btp11Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 202; //カーソル移動・データ表示
			}
			if (CtrlSW == 17 && GUI.Button (new Rect (Btp12Pl [4], Btp12Pl [5], Btp12Pl [6], Btp12Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 203; //カーソル移動・データ表示
			}
			if (CtrlSW == 17 && GUI.Button (new Rect (Btp13Pl [4], Btp13Pl [5], Btp13Pl [6], Btp13Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 204; //カーソル移動・データ表示
			}
			if (CtrlSW == 17 && GUI.Button (new Rect (Btp14Pl [4], Btp14Pl [5], Btp14Pl [6], Btp14Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 205; //カーソル移動・データ表示
			}
			if (CtrlSW == 17 && GUI.Button (new Rect (Btp15Pl [4], Btp15Pl [5], Btp15Pl [6], Btp15Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 206; //カーソル移動・データ表示
			}
			if (CtrlSW == 17 && GUI.Button (new Rect (Btp16Pl [4], Btp16Pl [5], Btp16Pl [6], Btp16Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 207; //カーソル移動・データ表示
			}
			if (CtrlSW == 17 && GUI.Button (new Rect (Btp17Pl [4], Btp17Pl [5], Btp17Pl [6], Btp17Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 208; //カーソル移動・データ表示
			}
		}
		// Magic menu: six rows reporting 101 to 106. The swipe is enabled with UseKeng 1.
		if (CtrlSW == 101) {
			if (UseKeng == 1) {
				touchSw = 2;
			}
			if (GUI.Button (new Rect (Btp01M1 [4], Btp01M1 [5], Btp01M1 [6], Btp01M1 [7]), string.Empty, NonSty)) {
				inpTenSw = 101; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp02M1 [4], Btp02M1 [5], Btp02M1 [6], Btp02M1 [7]), string.Empty, NonSty)) {
				inpTenSw = 102; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp03M1 [4], Btp03M1 [5], Btp03M1 [6], Btp03M1 [7]), string.Empty, NonSty)) {
				inpTenSw = 103; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp04M1 [4], Btp04M1 [5], Btp04M1 [6], Btp04M1 [7]), string.Empty, NonSty)) {
				inpTenSw = 104; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp05M1 [4], Btp05M1 [5], Btp05M1 [6], Btp05M1 [7]), string.Empty, NonSty)) {
				inpTenSw = 105; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp06M1 [4], Btp06M1 [5], Btp06M1 [6], Btp06M1 [7]), string.Empty, NonSty)) {
				inpTenSw = 106; //カーソル移動・データ表示
			}
		}
		
		// Equipment lists (102, 103). touchSw 1 turns on the list drag code below and keeps the
		// wheel values from being cleared.
		if (CtrlSW >= 102 && CtrlSW <= 103) {
			touchSw = 1;
			// The wheel value InpWhlUpDw becomes up at 0.2 or more and down at -0.2 or less. Both
			// wheel values are then reset, so crossing the threshold gives exactly one step. The
			// row buttons (111 to 120) are drawn only for mouse input or for lists of at most ten
			// entries; on touch with longer lists, rows are picked by the drag code instead.
			if (mouseSW == true || (mouseSW == false && MgListLen <= 10)) { //PCのみ・スマホでは端末性能低下を考慮
				//上下移動
				if (InpWhlUpDw >= 0.2f) {
					inpTenSw = 1;
					InpWhl = 0;
					InpWhlUpDw = 0;
				}
				if (InpWhlUpDw <= -0.2f) {
					inpTenSw = 2;
					InpWhl = 0;
					InpWhlUpDw = 0;
				}
				if (GUI.Button (new Rect (BLsb1L [4], BLsb1L [5], BLsb1L [6], BLsb1L [7]), string.Empty, NonSty)) {
					inpTenSw = 111;
				}
				if (GUI.Button (new Rect (BLsb1R [4], BLsb1R [5], BLsb1R [6], BLsb1R [7]), string.Empty, NonSty)) {
					inpTenSw = 112;
				}
				if (GUI.Button (new Rect (BLsb2L [4], BLsb2L [5], BLsb2L [6], BLsb2L [7]), string.Empty, NonSty)) {
					inpTenSw = 113;
				}
				if (GUI.Button (new Rect (BLsb2R [4], BLsb2R [5], BLsb2R [6], BLsb2R [7]), string.Empty, NonSty)) {
					inpTenSw = 114;
				}
				if (GUI.Button (new Rect (BLsb3L [4], BLsb3L [5], BLsb3L [6], BLsb3L [7]), string.Empty, NonSty)) {
					inpTenSw = 115;
				}
				if (GUI.Button (new Rect (BLsb3R [4], BLsb3R [5], BLsb3R [6], BLsb3R [7]), string.Empty, NonSty)) {
					inpTenSw = 116;
				}
				if (GUI.Button (new Rect (BLsb4L [4], BLsb4L [5], BLsb4L [6], BLsb4L [7]), string.Empty, NonSty)) {
					inpTenSw = 117;
				}
				if (GUI.Button (new Rect (BLsb4R [4], BLsb4R [5], BLsb4R [6], BLsb4R [7]), string.Empty, NonSty)) {
					inpTenSw = 118;
				}
				if (GUI.Button (new Rect (BLsb5L [4], BLsb5L [5], BLsb5L [6], BLsb5L [7]), string.Empty, NonSty)) {
					inpTenSw = 119;
				}
				if (GUI.Button (new Rect (BLsb5R [4], BLsb5R [5], BLsb5R [6], BLsb5R [7]), string.Empty, NonSty)) {
					inpTenSw = 120;
				}
			}
			// Bottom bar. Mode 102 has three slots, reporting 121, 122 and 123 for cursor x -190,
			// 0 and 190. Mode 103 has only the right slot, reporting 124.
			if (CtrlSW == 102) {
				if (GUI.Button (new Rect (BLstS1 [4], BLstS1 [5], BLstS1 [6], BLstS1 [7]), string.Empty, NonSty)) {
					inpTenSw = 121;
				}
				if (GUI.Button (new Rect (BLstS2 [4], BLstS2 [5], BLstS2 [6], BLstS2 [7]), string.Empty, NonSty)) {
					inpTenSw = 122;
				}
				if (GUI.Button (new Rect (BLstS3 [4], BLstS3 [5], BLstS3 [6], BLstS3 [7]), string.Empty, NonSty)) {
					inpTenSw = 123;
				}
			}
			if (CtrlSW == 103) {
				if (GUI.Button (new Rect (BLstS3 [4], BLstS3 [5], BLstS3 [6], BLstS3 [7]), string.Empty, NonSty)) {
					inpTenSw = 124;
				}
			}
		}
		if (CtrlSW >= 104 && CtrlSW <= 105) {
			if (CtrlSW == 104) { //移動
				if (GUI.Button (new Rect (BtpMu1R [4], BtpMu1R [5], BtpMu1R [6], BtpMu1R [7]), string.Empty, NonSty)) { //1
					inpTenSw = 125;
				}
				if (GUI.Button (new Rect (BtpMu2R [4], BtpMu2R [5], BtpMu2R [6], BtpMu2R [7]), string.Empty, NonSty)) { //2
					inpTenSw = 126;
				}
				if (GUI.Button (new Rect (BtpMu3R [4], BtpMu3R [5], BtpMu3R [6], BtpMu3R [7]), string.Empty, NonSty)) { //3
					inpTenSw = 127;
				}
				if (GUI.Button (new Rect (BtpMu4R [4], BtpMu4R [5], BtpMu4R [6], BtpMu4R [7]), string.Empty, NonSty)) { //4
					inpTenSw = 128;
				}
			}
			if (CtrlSW == 105) { //移動
				if (GUI.Button (new Rect (BtpMu1L [4], BtpMu1L [5], BtpMu1L [6], BtpMu1L [7]), string.Empty, NonSty)) { //1
					inpTenSw = 125;
				}
				if (GUI.Button (new Rect (BtpMu2L [4], BtpMu2L [5], BtpMu2L [6], BtpMu2L [7]), string.Empty, NonSty)) { //2
					inpTenSw = 126;
				}
				if (GUI.Button (new Rect (BtpMu3L [4], BtpMu3L [5], BtpMu3L [6], BtpMu3L [7]), string.Empty, NonSty)) { //3
					inpTenSw = 127;
				}
				if (GUI.Button (new Rect (BtpMu4L [4], BtpMu4L [5], BtpMu4L [6], BtpMu4L [7]), string.Empty, NonSty)) { //4
					inpTenSw = 128;
				}
			}
		}
		// Move-name entry (106-107) works like the 14-15 name entry with codes 131 to 133. A
		// cancel from the field ends as EnterSW 132.
		if (CtrlSW >= 106 && CtrlSW <= 107) {
			GUI.SetNextControlName ("wkKetei");
			if (GUI.Button (new Rect (BMnm2p [4], BMnm2p [5], BMnm2p [6], BMnm2p [7]), string.Empty, NonSty)) {
				inpTenSw = 131;
			}
			GUI.SetNextControlName ("wkCance");
			if (GUI.Button (new Rect (BMnm3p [4], BMnm3p [5], BMnm3p [6], BMnm3p [7]), string.Empty, NonSty)) {
				inpTenSw = 132;
			}
			GUI.SetNextControlName ("wkDefau");
			if (GUI.Button (new Rect (BMnm4p [4], BMnm4p [5], BMnm4p [6], BMnm4p [7]), string.Empty, NonSty)) {
				inpTenSw = 133;
			}
			if (GUI.GetNameOfFocusedControl () == "wkName") {
				if (Event.current.keyCode == KeyCode.Escape
				    || (int)Event.current.keyCode == 278 || (int)Event.current.keyCode == 319 || inpTenSw == 6) {
					GUI.FocusControl ("wkCance");
					wkNameArea = string.Empty;
					wkNameArea1 = string.Empty;
					inpTenSw = 6;
				}
			}
			if (wkNameFocus == 0) {
				GUI.FocusControl ("wkName");
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-110, -20, 100);
				wkNameArea1 = string.Empty;
				wkNameFocus = 1;
			}
			wkNamePushE = 0;
			EnterHanbetu ();
			if (wkNamePushE == 1) {
				GUI.FocusControl ("wkKetei");
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-110, -20, -150);
			}
			// Modes 106 and 107 keep only the first 12 characters. For example, a 14-character
			// entry becomes its first 12.
			if (CtrlSW == 106) {
				if (wkNameArea.Length > 12) {
					wkNameArea = wkNameArea.Substring (0, 12);
				}
			}
			if (CtrlSW == 107) {
				if (wkNameArea.Length > 12) {
					wkNameArea = wkNameArea.Substring (0, 12);
				}
			}
			if (GUI.GetNameOfFocusedControl () == "wkName") {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-110, -20, 100);
			}
		}
		
		// Move lists (108-109) work like the equipment lists, with rows reporting 141 to 150.
		// Their bar has two slots: BLstS2 reports 157 and BLstS3 reports 151. These are always
		// drawn, whatever the list length.
		if (CtrlSW >= 108 && CtrlSW <= 109) {
			touchSw = 1;
			if (mouseSW == true || (mouseSW == false && MgListLen <= 10)) { //PCのみ・スマホでは端末性能低下を考慮
				//上下移動
				if (InpWhlUpDw >= 0.2f) {
					inpTenSw = 1;
					InpWhl = 0;
					InpWhlUpDw = 0;
				}
				if (InpWhlUpDw <= -0.2f) {
					inpTenSw = 2;
					InpWhl = 0;
					InpWhlUpDw = 0;
				}
				if (GUI.Button (new Rect (BLsb1L [4], BLsb1L [5], BLsb1L [6], BLsb1L [7]), string.Empty, NonSty)) {
					inpTenSw = 141;
				}
				if (GUI.Button (new Rect (BLsb1R [4], BLsb1R [5], BLsb1R [6], BLsb1R [7]), string.Empty, NonSty)) {
					inpTenSw = 142;
				}
				if (GUI.Button (new Rect (BLsb2L [4], BLsb2L [5], BLsb2L [6], BLsb2L [7]), string.Empty, NonSty)) {
					inpTenSw = 143;
				}
				if (GUI.Button (new Rect (BLsb2R [4], BLsb2R [5], BLsb2R [6], BLsb2R [7]), string.Empty, NonSty)) {
					inpTenSw = 144;
				}
				if (GUI.Button (new Rect (BLsb3L [4], BLsb3L [5], BLsb3L [6], BLsb3L [7]), string.Empty, NonSty)) {
					inpTenSw = 145;
				}
				if (GUI.Button (new Rect (BLsb3R [4], BLsb3R [5], BLsb3R [6], BLsb3R [7]), string.Empty, NonSty)) {
					inpTenSw = 146;
				}
				if (GUI.Button (new Rect (BLsb4L [4], BLsb4L [5], BLsb4L [6], BLsb4L [7]), string.Empty, NonSty)) {
					inpTenSw = 147;
				}
				if (GUI.Button (new Rect (BLsb4R [4], BLsb4R [5], BLsb4R [6], BLsb4R [7]), string.Empty, NonSty)) {
					inpTenSw = 148;
				}
				if (GUI.Button (new Rect (BLsb5L [4], BLsb5L [5], BLsb5L [6], BLsb5L [7]), string.Empty, NonSty)) {
					inpTenSw = 149;
				}
				if (GUI.Button (new Rect (BLsb5R [4], BLsb5R [5], BLsb5R [6], BLsb5R [7]), string.Empty, NonSty)) {
					inpTenSw = 150;
				}
			}
			if (GUI.Button (new Rect (BLstS2 [4], BLstS2 [5], BLstS2 [6], BLstS2 [7]), string.Empty, NonSty)) {
				inpTenSw = 157;
			}
			if (GUI.Button (new Rect (BLstS3 [4], BLstS3 [5], BLstS3 [6], BLstS3 [7]), string.Empty, NonSty)) {
				inpTenSw = 151;
			}
		}
		// Move target menu: five rows reporting 152 to 156, with right-hand rectangles in mode 110
		// and left-hand ones in 111.
		if (CtrlSW >= 110 && CtrlSW <= 111) {
			if (CtrlSW == 110) { //移動
				if (GUI.Button (new Rect (BtpMv1R [4], BtpMv1R [5], BtpMv1R [6], BtpMv1R [7]), string.Empty, NonSty)) { //1
					inpTenSw = 152;
				}
				if (GUI.Button (new Rect (BtpMv2R [4], BtpMv2R [5], BtpMv2R [6], BtpMv2R [7]), string.Empty, NonSty)) { //2
					inpTenSw = 153;
				}
				if (GUI.Button (new Rect (BtpMv3R [4], BtpMv3R [5], BtpMv3R [6], BtpMv3R [7]), string.Empty, NonSty)) { //3
					inpTenSw = 154;
				}
				if (GUI.Button (new Rect (BtpMv4R [4], BtpMv4R [5], BtpMv4R [6], BtpMv4R [7]), string.Empty, NonSty)) { //4
					inpTenSw = 155;
				}
				if (GUI.Button (new Rect (BtpMv5R [4], BtpMv5R [5], BtpMv5R [6], BtpMv5R [7]), string.Empty, NonSty)) { //5
					inpTenSw = 156;
				}
			}
			if (CtrlSW == 111) { //移動
				if (GUI.Button (new Rect (BtpMv1L [4], BtpMv1L [5], BtpMv1L [6], BtpMv1L [7]), string.Empty, NonSty)) { //1
					inpTenSw = 152;
				}
				if (GUI.Button (new Rect (BtpMv2L [4], BtpMv2L [5], BtpMv2L [6], BtpMv2L [7]), string.Empty, NonSty)) { //2
					inpTenSw = 153;
				}
				if (GUI.Button (new Rect (BtpMv3L [4], BtpMv3L [5], BtpMv3L [6], BtpMv3L [7]), string.Empty, NonSty)) { //3
					inpTenSw = 154;
				}
				if (GUI.Button (new Rect (BtpMv4L [4], BtpMv4L [5], BtpMv4L [6], BtpMv4L [7]), string.Empty, NonSty)) { //4
					inpTenSw = 155;
				}
				if (GUI.Button (new Rect (BtpMv5L [4], BtpMv5L [5], BtpMv5L [6], BtpMv5L [7]), string.Empty, NonSty)) { //5
					inpTenSw = 156;
				}
			}
		}
		// Equipment choice rows. Modes 112 and 113 report 161 to 167, modes 114 and 115 report 168
		// to 174. The odd modes use the left-hand rectangles.
		if (CtrlSW >= 112 && CtrlSW <= 115) {
			if (CtrlSW == 112 && GUI.Button (new Rect (Btp11Pr [4], Btp11Pr [5], Btp11Pr [6], Btp11Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 161; //カーソル移動・データ表示
			}
			if (CtrlSW == 112 && GUI.Button (new Rect (Btp12Pr [4], Btp12Pr [5], Btp12Pr [6], Btp12Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 162; //カーソル移動・データ表示
			}
			if (CtrlSW == 112 && GUI.Button (new Rect (Btp13Pr [4], Btp13Pr [5], Btp13Pr [6], Btp13Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 163; //カーソル移動・データ表示
			}
			if (CtrlSW == 112 && GUI.Button (new Rect (Btp14Pr [4], Btp14Pr [5], Btp14Pr [6], Btp14Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 164; //カーソル移動・データ表示
			}
			if (CtrlSW == 112 && GUI.Button (new Rect (Btp15Pr [4], Btp15Pr [5], Btp15Pr [6], Btp15Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 165; //カーソル移動・データ表示
			}
			if (CtrlSW == 112 && GUI.Button (new Rect (Btp16Pr [4], Btp16Pr [5], Btp16Pr [6], Btp16Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 166; //カーソル移動・データ表示
			}
			if (CtrlSW == 112 && GUI.Button (new Rect (Btp17Pr [4], Btp17Pr [5], Btp17Pr [6], Btp17Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 167; //カーソル移動・データ表示
			}
			if (CtrlSW == 113 && GUI.Button (new Rect (Btp11Pl [4], Btp11Pl [5], Btp11Pl [6], Btp11Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 161; //カーソル移動・データ表示
			}
			if (CtrlSW == 113 && GUI.Button (new Rect (Btp12Pl [4], Btp12Pl [5], Btp12Pl [6], Btp12Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 162; //カーソル移動・データ表示
			}
			if (CtrlSW == 113 && GUI.Button (new Rect (Btp13Pl [4], Btp13Pl [5], Btp13Pl [6], Btp13Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 163; //カーソル移動・データ表示
			}
			if (CtrlSW == 113 && GUI.Button (new Rect (Btp14Pl [4], Btp14Pl [5], Btp14Pl [6], Btp14Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 164; //カーソル移動・データ表示
			}
			if (CtrlSW == 113 && GUI.Button (new Rect (Btp15Pl [4], Btp15Pl [5], Btp15Pl [6], Btp15Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 165; //カーソル移動・データ表示
			}
			if (CtrlSW == 113 && GUI.Button (new Rect (Btp16Pl [4], Btp16Pl [5], Btp16Pl [6], Btp16Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 166; //カーソル移動・データ表示
			}
			if (CtrlSW == 113 && GUI.Button (new Rect (Btp17Pl [4], Btp17Pl [5], Btp17Pl [6], Btp17Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 167; //カーソル移動・データ表示
			}
			if (CtrlSW == 114 && GUI.Button (new Rect (Btp11Pr [4], Btp11Pr [5], Btp11Pr [6], Btp11Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 168; //カーソル移動・データ表示
			}
			if (CtrlSW == 114 && GUI.Button (new Rect (Btp12Pr [4], Btp12Pr [5], Btp12Pr [6], Btp12Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 169; //カーソル移動・データ表示
			}
			if (CtrlSW == 114 && GUI.Button (new Rect (Btp13Pr [4], Btp13Pr [5], Btp13Pr [6], Btp13Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 170; //カーソル移動・データ表示
			}
			if (CtrlSW == 114 && GUI.Button (new Rect (Btp14Pr [4], Btp14Pr [5], Btp14Pr [6], Btp14Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 171; //カーソル移動・データ表示
			}
			if (CtrlSW == 114 && GUI.Button (new Rect (Btp15Pr [4], Btp15Pr [5], Btp15Pr [6], Btp15Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 172; //カーソル移動・データ表示
			}
			if (CtrlSW == 114 && GUI.Button (new Rect (Btp16Pr [4], Btp16Pr [5], Btp16Pr [6], Btp16Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 173; //カーソル移動・データ表示
			}
			if (CtrlSW == 114 && GUI.Button (new Rect (Btp17Pr [4], Btp17Pr [5], Btp17Pr [6], Btp17Pr [7]), string.Empty, NonSty)) {
				inpTenSw = 174; //カーソル移動・データ表示
			}
			if (CtrlSW == 115 && GUI.Button (new Rect (Btp11Pl [4], Btp11Pl [5], Btp11Pl [6], Btp11Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 168; //カーソル移動・データ表示
			}
			if (CtrlSW == 115 && GUI.Button (new Rect (Btp12Pl [4], Btp12Pl [5], Btp12Pl [6], Btp12Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 169; //カーソル移動・データ表示
			}
			if (CtrlSW == 115 && GUI.Button (new Rect (Btp13Pl [4], Btp13Pl [5], Btp13Pl [6], Btp13Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 170; //カーソル移動・データ表示
			}
			if (CtrlSW == 115 && GUI.Button (new Rect (Btp14Pl [4], Btp14Pl [5], Btp14Pl [6], Btp14Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 171; //カーソル移動・データ表示
			}
			if (CtrlSW == 115 && GUI.Button (new Rect (Btp15Pl [4], Btp15Pl [5], Btp15Pl [6], Btp15Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 172; //カーソル移動・データ表示
			}
			if (CtrlSW == 115 && GUI.Button (new Rect (Btp16Pl [4], Btp16Pl [5], Btp16Pl [6], Btp16Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 173; //カーソル移動・データ表示
			}
			if (CtrlSW == 115 && GUI.Button (new Rect (Btp17Pl [4], Btp17Pl [5], Btp17Pl [6], Btp17Pl [7]), string.Empty, NonSty)) {
				inpTenSw = 174; //カーソル移動・データ表示
			}
		}
		// Warp source grid. It uses the same twelve rectangles as mode 1 and reports 175 to 186.
		// The swipe is enabled when UseKeng is at least 1.
		if (CtrlSW >= 116 && CtrlSW <= 117) {
			if (UseKeng >= 1) {
				touchSw = 2;
			}
			if (GUI.Button (new Rect (Btp01I1 [4], Btp01I1 [5], Btp01I1 [6], Btp01I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 175; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp02I1 [4], Btp02I1 [5], Btp02I1 [6], Btp02I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 176; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp03I1 [4], Btp03I1 [5], Btp03I1 [6], Btp03I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 177; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp04I1 [4], Btp04I1 [5], Btp04I1 [6], Btp04I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 178; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp05I1 [4], Btp05I1 [5], Btp05I1 [6], Btp05I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 179; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp06I1 [4], Btp06I1 [5], Btp06I1 [6], Btp06I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 180; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp07I1 [4], Btp07I1 [5], Btp07I1 [6], Btp07I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 181; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp08I1 [4], Btp08I1 [5], Btp08I1 [6], Btp08I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 182; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp09I1 [4], Btp09I1 [5], Btp09I1 [6], Btp09I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 183; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp10I1 [4], Btp10I1 [5], Btp10I1 [6], Btp10I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 184; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp11I1 [4], Btp11I1 [5], Btp11I1 [6], Btp11I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 185; //カーソル移動・データ表示
			}
			if (GUI.Button (new Rect (Btp12I1 [4], Btp12I1 [5], Btp12I1 [6], Btp12I1 [7]), string.Empty, NonSty)) {
				inpTenSw = 186; //カーソル移動・データ表示
			}
		}
		// Warp spots: eight buttons reporting 187 to 194. These are the same codes the confirm key
		// derives from the Cursor110 and Cursor190 positions.
		if (CtrlSW == 118) { //ワープ
			if (GUI.Button (new Rect (BWarp1 [4], BWarp1 [5], BWarp1 [6], BWarp1 [7]), string.Empty, NonSty)) {
				inpTenSw = 187;
			}
			if (GUI.Button (new Rect (BWarp2 [4], BWarp2 [5], BWarp2 [6], BWarp2 [7]), string.Empty, NonSty)) {
				inpTenSw = 188;
			}
			if (GUI.Button (new Rect (BWarp3 [4], BWarp3 [5], BWarp3 [6], BWarp3 [7]), string.Empty, NonSty)) {
				inpTenSw = 189;
			}
			if (GUI.Button (new Rect (BWarp4 [4], BWarp4 [5], BWarp4 [6], BWarp4 [7]), string.Empty, NonSty)) {
				inpTenSw = 190;
			}
			if (GUI.Button (new Rect (BWarp5 [4], BWarp5 [5], BWarp5 [6], BWarp5 [7]), string.Empty, NonSty)) {
				inpTenSw = 191;
			}
			if (GUI.Button (new Rect (BWarp6 [4], BWarp6 [5], BWarp6 [6], BWarp6 [7]), string.Empty, NonSty)) {
				inpTenSw = 192;
			}
			if (GUI.Button (new Rect (BWarp7 [4], BWarp7 [5], BWarp7 [6], BWarp7 [7]), string.Empty, NonSty)) {
				inpTenSw = 193;
			}
			if (GUI.Button (new Rect (BWarp8 [4], BWarp8 [5], BWarp8 [6], BWarp8 [7]), string.Empty, NonSty)) {
				inpTenSw = 194;
			}
		}
		//エラーウインドウ////////////////////////////////////////////////////////////////////////////////////////////////
		if (CtrlSW == 995) {
			// Error window. Two buttons report 996 and 997, and the check box reports 993.
			if (GUI.Button (new Rect (Bt996Er [4], Bt996Er [5], Bt996Er [6], Bt996Er [7]), string.Empty, NonSty)) {
				inpTenSw = 996;
			}
			if (GUI.Button (new Rect (Bt997Er [4], Bt997Er [5], Bt997Er [6], Bt997Er [7]), string.Empty, NonSty)) {
				inpTenSw = 997;
			}
			//チェックボックス
			if (GUI.Button (new Rect (Bt99Tgl [4], Bt99Tgl [5], Bt99Tgl [6], Bt99Tgl [7]), string.Empty, NonSty)) {
				inpTenSw = 993;
			}
			// With ErrorSW 12, an up key toggles the check box (993) instead of moving the cursor.
			if (inpTenSw == 1 && ErrorSW == 12) {
				inpTenSw = 993;
			}
		}
		// Quit dialog. It always returns at its end, so nothing below runs while it is open,
		// including KeySetProc and the swipe code. KDB.QuitEntSW records the answer: 1 from EndYs
		// or a confirm at x -120; 2 from EndNo, a confirm at x 120, or any cancel. Once it is set,
		// each later pass only increments KDB.QuitEntCnt and returns.
		if (CtrlSW == -999) {
			if (KDB.QuitEntSW >= 1) {
				KDB.QuitEntCnt++;
				return;
			}
			if (GUI.Button (new Rect (KDB.EndYs [4], KDB.EndYs [5], KDB.EndYs [6], KDB.EndYs [7]), string.Empty, NonSty)) {
				KDB.QuitEntSW = 1;
			}
			if (GUI.Button (new Rect (KDB.EndNo [4], KDB.EndNo [5], KDB.EndNo [6], KDB.EndNo [7]), string.Empty, NonSty)) {
				KDB.QuitEntSW = 2;
			}
			// Left and right flip the cursor between x -120 and 120 by negating x and play SE03.
			// Other keys leave x as it is, but the cursor is still rewritten at y -25, z -120. For
			// example, x -120 plus right gives 120, and a confirm there stores 2.
			if (inpTenSw != 0) {
				float curPosX = GameObject.Find ("QuitCursor").transform.position.x;
				if (inpTenSw == 3 || inpTenSw == 4) {
					curPosX *= -1f;
				}
				if (inpTenSw == 3 || inpTenSw == 4) {
					GameObject.Find ("SEPlayer").SendMessage ("SE03Play");
				}
				if (inpTenSw == 5 && curPosX == -120f) {
					KDB.QuitEntSW = 1;
				}
				if (inpTenSw == 5 && curPosX == 120f) {
					KDB.QuitEntSW = 2;
				}
				if (inpTenSw == 6 && curPosX == -120f) {
					KDB.QuitEntSW = 2;
				}
				if (inpTenSw == 6 && curPosX == 120f) {
					KDB.QuitEntSW = 2;
				}
				GameObject.Find ("QuitCursor").transform.position = new Vector3 (curPosX, -25, -120);
			}
			// On the pass that makes a choice, the cursor snaps onto the chosen answer and a sound
			// plays: SE02 for a cancel, SE01 for any other choice. Later passes stop at the early
			// return above, so the sound plays once.
			if (KDB.QuitEntSW == 1) {
				GameObject.Find ("QuitCursor").transform.position = new Vector3 (-120, -25, -120);
			}
			if (KDB.QuitEntSW == 2) {
				GameObject.Find ("QuitCursor").transform.position = new Vector3 (120, -25, -120);
			}
			if (KDB.QuitEntSW >= 1 && inpTenSw != 6) {
				GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			}
			if (KDB.QuitEntSW >= 1 && inpTenSw == 6) {
				GameObject.Find ("SEPlayer").SendMessage ("SE02Play");
			}
			
			return;
		}
	
		// Outside the list modes the wheel values are cleared on every pass. Wheel movement made
		// on another screen therefore cannot fire a step when a list opens.
		if (touchSw != 1 && InpWhlUpDw != 0) {
			InpWhl = 0;
			InpWhlUpDw = 0;
		}
		//着脱用ロングリスト
		if (touchSw == 1 && MgListLen > 10 && ErrorSW == 0) {
			// Drag scrolling, used only in list modes with more than ten entries and no error.
			// ylMu1 is an eighth of the screen height in whole pixels, e.g. 640 gives 80. ySiten
			// is the drag anchor and ySyuten the current point. Both are in top-left origin to
			// match the GUI rectangles.
			short mgListPosIn = MgListPos;
			short ylMu1 = (short)(Screen.height / 8);
			float cliXp = 0;
			float cliYp = 0;
			//入力
			if (mouseSW == false && Input.touchCount > 0) {
				// Only the first touch is read, and only while at least one touch exists.
				Vector2 inpPosMG = Input.GetTouch (0).position;
				inpPosMG.y = Screen.height - inpPosMG.y; //スマホの場合、始点が下になりますので反転させます
				// Only a first touch inside the CllSLy strip counts. Began sets both ends to the
				// touch point, so the drag starts at zero, and clears yMoveSw. Moved updates the
				// end. Ended clears both ends and keeps the release point in cliXp and cliYp for
				// the row hit test below.
				if (CllSLy [4] <= inpPosMG.x && CllSLy [4] + CllSLy [6] >= inpPosMG.x && CllSLy [5] <= inpPosMG.y && CllSLy [5] + CllSLy [7] >= inpPosMG.y) {
					// Touch 0 above is read only while a touch exists. These touchCount
					// checks only guard the phase reads.
					if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
							ySyuten = inpPosMG.y;
							ySiten = inpPosMG.y;
							yMoveSw = 0;
						}
					}
					if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Moved) {
							ySyuten = inpPosMG.y;
						}
					}
					if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Ended) {
							ySyuten = 0;
							ySiten = 0;
							cliXp = inpPosMG.x;
							cliYp = inpPosMG.y;
						}
					}
				}
				
			}
			// With a mouse, a press sets the anchor and holding updates the end point, so a click
			// without movement scrolls nothing. Rows are then picked by the buttons drawn above,
			// since those are drawn whenever mouseSW is true.
			if (mouseSW == true) {
				Vector2 inpPosMG = Input.mousePosition;
				inpPosMG.y = Screen.height - inpPosMG.y; //スマホの場合、始点が下になりますので反転させます
				if (Input.GetMouseButtonDown (0)) {
					ySiten = inpPosMG.y;
				}
				if (Input.GetMouseButton (0)) {
					ySyuten = inpPosMG.y;
				}
			}
			// Each time the drag passes ylMu1 pixels, the list moves two entries (one row of the
			// two-column list) and the anchor follows by ylMu1, so a long drag keeps stepping.
			// With ylMu1 80: anchor 400 and finger 300 differ by 100, so MgListPos grows by 2 and
			// the anchor becomes 320, still above 300. The other test therefore cannot fire in the
			// same pass. yMoveSw 1 marks the drag so its release is not taken as a tap.
			if (ySiten > ySyuten) {
				yMoveByo = ySiten - ySyuten;
				if (yMoveByo > ylMu1) {
					MgListPos = (short)(MgListPos + 2);
					ySiten = ySiten - ylMu1;
					yMoveSw = 1;
				}
			}
			if (ySiten <= ySyuten) {
				yMoveByo = ySyuten - ySiten;
				if (yMoveByo > ylMu1) {
					MgListPos = (short)(MgListPos - 2);
					ySiten = ySiten + ylMu1;
					yMoveSw = 1;
				}
			}
			// When the position changed, it is clamped to 0 through MgListLen-10 so the last page
			// still shows ten entries; MgListLen 25 allows 0 to 15. The list is then rebuilt
			// through ItiranCreate on Script_Itiran with "kind,position,MgListSnd", where kind is
			// 6 for 102, 8 for 103 and 9 for 108 and 109.
			if (MgListPos != mgListPosIn) {
				if (MgListPos < 0) {
					MgListPos = 0;
				}
				if (MgListPos > MgListLen - 10) {
					MgListPos = (short)(MgListLen - 10);
				}
				if (CtrlSW == 102) {
					GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", "6," + MgListPos + "," + MgListSnd);
				}
				if (CtrlSW == 103) {
					GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", "8," + MgListPos + "," + MgListSnd);
				}
				if (CtrlSW == 108) {
					GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", "9," + MgListPos + "," + MgListSnd);
				}
				if (CtrlSW == 109) {
					GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", "9," + MgListPos + "," + MgListSnd);
				}
				
			}
			// A touch release that pressed no button and did not scroll becomes a row pick. Each
			// of the five rows is split at the left edge of its right-hand rectangle: a point left
			// of that edge picks the left entry. BLine runs 1 to 10, left then right, top to
			// bottom, and is offset to the row codes. For example, row 3 right gives BLine 6,
			// which is 116 in 102 or 146 in 108.
			if (mouseSW == false && inpTenSw == 0 && yMoveSw == 0) {
				short BLine = 0;
				//行数判定
				if (BLsb1L [5] <= cliYp && BLsb1L [5] + BLsb1L [7] >= cliYp && BLsb1R [4] > cliXp) {
					BLine = 1;
				}
				if (BLsb1R [5] <= cliYp && BLsb1R [5] + BLsb1R [7] >= cliYp && BLsb1R [4] <= cliXp) {
					BLine = 2;
				}
				if (BLsb2L [5] <= cliYp && BLsb2L [5] + BLsb2L [7] >= cliYp && BLsb2R [4] > cliXp) {
					BLine = 3;
				}
				if (BLsb2R [5] <= cliYp && BLsb2R [5] + BLsb2R [7] >= cliYp && BLsb2R [4] <= cliXp) {
					BLine = 4;
				}
				if (BLsb3L [5] <= cliYp && BLsb3L [5] + BLsb3L [7] >= cliYp && BLsb3R [4] > cliXp) {
					BLine = 5;
				}
				if (BLsb3R [5] <= cliYp && BLsb3R [5] + BLsb3R [7] >= cliYp && BLsb3R [4] <= cliXp) {
					BLine = 6;
				}
				if (BLsb4L [5] <= cliYp && BLsb4L [5] + BLsb4L [7] >= cliYp && BLsb4R [4] > cliXp) {
					BLine = 7;
				}
				if (BLsb4R [5] <= cliYp && BLsb4R [5] + BLsb4R [7] >= cliYp && BLsb4R [4] <= cliXp) {
					BLine = 8;
				}
				if (BLsb5L [5] <= cliYp && BLsb5L [5] + BLsb5L [7] >= cliYp && BLsb5R [4] > cliXp) {
					BLine = 9;
				}
				if (BLsb5R [5] <= cliYp && BLsb5R [5] + BLsb5R [7] >= cliYp && BLsb5R [4] <= cliXp) {
					BLine = 10;
				}
				if (CtrlSW == 102 && BLine >= 1) {
					inpTenSw = (short)(BLine + 110);
				}
				if (CtrlSW == 103 && BLine >= 1) {
					inpTenSw = (short)(BLine + 110);
				}
				if (CtrlSW == 108 && BLine >= 1) {
					inpTenSw = (short)(BLine + 140);
				}
				if (CtrlSW == 109 && BLine >= 1) {
					inpTenSw = (short)(BLine + 140);
				}
			}
		}
		//携行用確認リスト
		if (touchSw == 2 && ErrorSW == 0) {
			// Sideways swipe (touchSw 2, no error). kWind and mWind are the release thresholds:
			// 150 pixels scaled by screen height over 640, so a height of 1280 gives 300 and -300.
			// Entry [0] of each of the six name and class offsets is the resting position; [1] is
			// recomputed from it on every pass.
			short xMoveChk = 0;
			float kWind = 150f * (Screen.height / 640f);
			float mWind = 150f * (Screen.height / 640f) * -1f;
			NmMtPos [1] = NmMtPos [0];
			NmNxPos [1] = NmNxPos [0];
			NmBfPos [1] = NmBfPos [0];
			ClMtPos [1] = ClMtPos [0];
			ClNxPos [1] = ClNxPos [0];
			ClBfPos [1] = ClBfPos [0];
			// The side buttons act as an already finished swipe of 11 pixels. xMoveChk 3 ends it
			// at once, and 11 passes the 10-pixel preview limit. Moving one threshold out of reach
			// fixes the result: -3 drops kWind to -9999, so 11 exceeds it and gives EnterSW 301;
			// -4 raises mWind to 9999, so 11 lies below it and gives 302.
			if (inpTenSw == -3) {
				xMoveChk = 3;
				xMove = 11;
				kWind = -9999f;
			}
			if (inpTenSw == -4) {
				xMoveChk = 3;
				xMove = 11;
				mWind = 9999f;
			}
			//入力
			if (mouseSW == false && Input.touchCount > 0) {
				// Touch: Began inside CllSLx stores the start x, Moved stores the current x, and
				// Ended finishes the swipe. A touch outside the strip also counts as finished (3).
				Vector2 inpPosMG = Input.GetTouch (0).position;
				inpPosMG.y = Screen.height - inpPosMG.y; //スマホの場合、始点が下になりますので反転させます
				if (CllSLx [4] <= inpPosMG.x && CllSLx [4] + CllSLx [6] >= inpPosMG.x && CllSLx [5] <= inpPosMG.y && CllSLx [5] + CllSLx [7] >= inpPosMG.y) {
					if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
							xMoveChk = 1;
							xSiten = inpPosMG.x;
						}
					}
					if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Moved) {
							xMoveChk = 2;
							xSyuten = inpPosMG.x;
						}
					}
					if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Ended) {
							xMoveChk = 3;
						}
					}
				} else {
					xMoveChk = 3;
				}
			}
			// Mouse: on the press pass GetMouseButton is true as well, so the start and current x
			// are equal and the drag begins at 0. Release finishes the swipe.
			if (mouseSW == true) {
				if (Input.GetMouseButtonDown (0)) {
					xMoveChk = 1;
					xSiten = Input.mousePosition.x;
				}
				if (Input.GetMouseButton (0)) {
					xMoveChk = 2;
					xSyuten = Input.mousePosition.x;
				}
				if (Input.GetMouseButtonUp (0)) {
					xMoveChk = 3;
				}
			}
			// Once a drag exceeds 10 pixels either way, the preview is set up, guarded by
			// StaBackWk still being on layer 0. StaBackWk moves to layer 28, ErrCamera is enabled,
			// and fields 9 and 10 of the PartyMembers result give the IDs passed to StatusSet 31
			// and 32. The six name and class texts then follow the drag at half speed, so a
			// 60-pixel drag shifts them 30 pixels.
			if (xMoveChk == 2 || inpTenSw == -3 || inpTenSw == -4) {
				if (xMoveChk == 2) {
					xMove = xSyuten - xSiten;
				}
				if (xMove > 10f || xMove < -10f) {
					if (GameObject.Find ("StaBackWk").layer == 0) {
						CPositionSet.KeyImageDepth (28); //文字
						GameObject.Find ("StaBackWk").layer = 28;
						GameObject.Find ("ErrCamera").GetComponent<Camera> ().enabled = true;
						string[] aarps = PartyMembers (UDB.Matagi.ItemShort [0], 0).Split (',');
						xPcIDBf = short.Parse (aarps [9]);
						xPcIDNx = short.Parse (aarps [10]);
						StatusSet (31, xPcIDBf);
						StatusSet (32, xPcIDNx);
					}
				}
				NmMtPos [1].x = NmMtPos [0].x + (float)xMove / 2;
				NmNxPos [1].x = NmNxPos [0].x + (float)xMove / 2;
				NmBfPos [1].x = NmBfPos [0].x + (float)xMove / 2;
				ClMtPos [1].x = ClMtPos [0].x + (float)xMove / 2;
				ClNxPos [1].x = ClNxPos [0].x + (float)xMove / 2;
				ClBfPos [1].x = ClBfPos [0].x + (float)xMove / 2;
				GameObject.Find ("Gui01Name").GetComponent<GUIText> ().pixelOffset = NmMtPos [1];
				GameObject.Find ("Gui01NameN").GetComponent<GUIText> ().pixelOffset = NmNxPos [1];
				GameObject.Find ("Gui01NameB").GetComponent<GUIText> ().pixelOffset = NmBfPos [1];
				GameObject.Find ("Gui02Class").GetComponent<GUIText> ().pixelOffset = ClMtPos [1];
				GameObject.Find ("Gui02ClassN").GetComponent<GUIText> ().pixelOffset = ClNxPos [1];
				GameObject.Find ("Gui02ClassB").GetComponent<GUIText> ().pixelOffset = ClBfPos [1];
			}
			// On finish, a drag beyond kWind stores EnterSW 301 and one beyond mWind stores 302;
			// xMove is reset and the pass returns with the texts left shifted. Any shorter drag
			// undoes the preview: StaBackWk goes back to layer 0, ErrCamera is turned off, the six
			// texts return to their [0] offsets, and the four N and B texts are emptied.
			if (xMoveChk == 3) {
				if (xMove > kWind || xMove < mWind) {
					NmMtPos [1].x = NmMtPos [0].x + (float)xMove / 2;
					NmNxPos [1].x = NmNxPos [0].x + (float)xMove / 2;
					NmBfPos [1].x = NmBfPos [0].x + (float)xMove / 2;
					ClMtPos [1].x = ClMtPos [0].x + (float)xMove / 2;
					ClNxPos [1].x = ClNxPos [0].x + (float)xMove / 2;
					ClBfPos [1].x = ClBfPos [0].x + (float)xMove / 2;
				}
				if (xMove > kWind) {
					EnterSW = 301;
					xMove = 0;
					return;
				}
				if (xMove < mWind) {
					EnterSW = 302;
					xMove = 0;
					return;
				}
				if (xMove < kWind || xMove > mWind) {
					CPositionSet.KeyImageDepth (0); //文字
					GameObject.Find ("StaBackWk").layer = 0;
					GameObject.Find ("ErrCamera").GetComponent<Camera> ().enabled = false;
					GameObject.Find ("Gui01Name").GetComponent<GUIText> ().pixelOffset = NmMtPos [0];
					GameObject.Find ("Gui01NameN").GetComponent<GUIText> ().pixelOffset = NmNxPos [0];
					GameObject.Find ("Gui01NameB").GetComponent<GUIText> ().pixelOffset = NmBfPos [0];
					GameObject.Find ("Gui02Class").GetComponent<GUIText> ().pixelOffset = ClMtPos [0];
					GameObject.Find ("Gui02ClassN").GetComponent<GUIText> ().pixelOffset = ClNxPos [0];
					GameObject.Find ("Gui02ClassB").GetComponent<GUIText> ().pixelOffset = ClBfPos [0];
					GameObject.Find ("Gui01NameN").GetComponent<GUIText> ().text = string.Empty;
					GameObject.Find ("Gui01NameB").GetComponent<GUIText> ().text = string.Empty;
					GameObject.Find ("Gui02ClassN").GetComponent<GUIText> ().text = string.Empty;
					GameObject.Find ("Gui02ClassB").GetComponent<GUIText> ().text = string.Empty;
				}
			}
		}
		//キー合算
		if (KeySetProc () == 8) {
			// KeySetProc returning 8 overrides whatever code was gathered with 8. The pad handler
			// below turns 8 into CPositionSet.CtrlPositionChange without storing EnterSW.
			inpTenSw = 8;
		}
		// No action this pass. The direction, cancel and 7-9 blocks below each end the pass.
		// Confirm (5) is instead rewritten into an item code and falls through to the item blocks.
		if (inpTenSw == 0) {
			return;
		}

		
		//上//////////////////////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw == 1) {
			// Up. Item grid modes move Cursor290 directly: y rises by 80, and leaving the top
			// (above 130) wraps to the bottom of the other column, so (-145, 130) becomes (145,
			// -270). ItemCursorPos then gets 1, the same value the left key passes.
			if (CtrlSW == 1 || CtrlSW == 116 || CtrlSW == 117) {
				curPos = GameObject.Find ("Cursor290").transform.position;
				curPos.y = curPos.y + 80; //↑↓幅
				if (curPos.y > 130) {
					curPos.x = 145;
					curPos.y = -270;
				}
				GameObject.Find ("Cursor290").transform.position = curPos;
				ItemCursorPos (1);
			}
			// Single-column lists step by 80 and wrap from the top row to the bottom one. The
			// bounds are 35 to -205 for modes 3 and 4, 130 to -270 for 101, 155 to -85 for 104 and
			// 105, and 163 to -157 for 110 and 111. In mode 3, for example, 35 + 80 = 115 is above
			// 35, so the cursor goes to -205.
			if (CtrlSW == 3 || CtrlSW == 4 || CtrlSW == 101 || CtrlSW == 104 || CtrlSW == 105 || CtrlSW == 110 || CtrlSW == 111) {
				curPos.y = curPos.y + 80; //↑↓幅
				if (CtrlSW == 3 && curPos.y > 35) {
					curPos.y = -205;
				}
				if (CtrlSW == 4 && curPos.y > 35) {
					curPos.y = -205;
				}
				if (CtrlSW == 101 && curPos.y > 130) {
					curPos.y = -270;
				}
				if (CtrlSW == 104 && curPos.y > 155) {
					curPos.y = -85;
				}
				if (CtrlSW == 105 && curPos.y > 155) {
					curPos.y = -85;
				}
				if (CtrlSW == 110 && curPos.y > 163) {
					curPos.y = -157;
				}
				if (CtrlSW == 111 && curPos.y > 163) {
					curPos.y = -157;
				}
				curObj.transform.position = curPos;
			}
			// Party rows sit at y 225, 145, 65, -15, -95, -175 and -255. Fields 1 to 6 of the
			// PartyMembers result belong to the rows from 225 down to -175, and "0" makes the
			// cursor climb past that row. The checks run bottom-up, so several empty rows are
			// skipped in one step, while the bottom row -255 is never skipped. From -255 with
			// fields 6 and 5 at "0", the cursor passes -175 and -95 and stops at -15.
			if ((CtrlSW >= 5 && CtrlSW <= 8) || (CtrlSW >= 12 && CtrlSW <= 13) || (CtrlSW >= 16 && CtrlSW <= 17) || (CtrlSW >= 112 && CtrlSW <= 115)) {
				string[] aarps = new string[] { "0", "0", "0", "0", "0", "0", "0" };
				// The second PartyMembers argument is 1 for modes 7-8, 2 for 5-6 and 0 for the
				// rest. The placeholder array is replaced at once, and indexing field 6 needs at
				// least seven comma-separated fields.
				aarps = PartyMembers (UDB.Matagi.ItemShort [0], 0).Split (',');
				if (CtrlSW >= 7 && CtrlSW <= 8) {
					aarps = PartyMembers (UDB.Matagi.ItemShort [0], 1).Split (',');
				}
				if (CtrlSW >= 5 && CtrlSW <= 6) {
					aarps = PartyMembers (UDB.Matagi.ItemShort [0], 2).Split (',');
				}
				curPos.y = curPos.y + 80; //↑↓幅
				if (curPos.y == -175 && aarps [6] == "0") { //フラガラッハ
					curPos.y = -95;
				}
				if (curPos.y == -95 && aarps [5] == "0") { //魔槍
					curPos.y = -15;
				}
				if (curPos.y == -15 && aarps [4] == "0") { //オートマタアレス
					curPos.y = 65;
				}
				if (curPos.y == 65 && aarps [3] == "0") { //ギャラハッド
					curPos.y = 145;
				}
				if (curPos.y == 145 && aarps [2] == "0") { //メインキャラ
					curPos.y = 225;
				}
				if (curPos.y == 225 && aarps [1] == "0") { //バーンズ
					curPos.y = -255;
				}
				// Past 225, or from 225 with field 1 at "0", the cursor wraps to the bottom row
				// -255.
				if (curPos.y > 225) {
					curPos.y = -255;
				}
				curObj.transform.position = curPos;
			}
			// List modes. From the top row (152), up scrolls back two entries and rebuilds the
			// list when MgListPos is above 0, leaving the cursor on the top row. At position 0 it
			// instead shows Cursor190 on the bar's right slot and parks Cursor290. From the bar
			// (-267) the cursor jumps to the bottom-right row (140, -168) and the list scrolls to
			// its last page, MgListLen-10 but not below 0. Script_Assist's MagicCursorPos gets 1
			// afterwards.
			if (CtrlSW == 102 || CtrlSW == 103 || CtrlSW == 108 || CtrlSW == 109) {
				string bmTex = string.Empty;
				if (curPos.y == 152 && MgListPos == 0) {
					GameObject.Find ("Cursor190").transform.position = new Vector3 (190, -267, -110);
					GameObject.Find ("Cursor290").transform.position = new Vector3 (-150, -267, 100);
				} else if (curPos.y == 152 && MgListPos != 0) {
					MgListPos = (short)(MgListPos - 2);
					if (MgListPos < 0) {
						MgListPos = 0;
					}
					if (CtrlSW == 102) {
						bmTex = "6," + MgListPos + "," + MgListSnd;
					}
					if (CtrlSW == 103) {
						bmTex = "8," + MgListPos + "," + MgListSnd;
					}
					if (CtrlSW >= 108) {
						bmTex = "9," + MgListPos + "," + MgListSnd;
					}
					GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", bmTex);
				} else if (curPos.y == -267) {
					GameObject.Find ("Cursor190").transform.position = new Vector3 (-190, -267, 100);
					GameObject.Find ("Cursor290").transform.position = new Vector3 (140, -168, -110);
					MgListPos = (short)(MgListLen - 10);
					if (MgListPos < 0) {
						MgListPos = 0;
					}
					if (CtrlSW == 102) {
						bmTex = "6," + MgListPos + "," + MgListSnd;
					}
					if (CtrlSW == 103) {
						bmTex = "8," + MgListPos + "," + MgListSnd;
					}
					if (CtrlSW >= 108) {
						bmTex = "9," + MgListPos + "," + MgListSnd;
					}
					GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", bmTex);
				} else {
					curPos.y = curPos.y + 80;
					GameObject.Find ("Cursor290").transform.position = curPos;
				}
				GameObject.Find ("Script_Assist").SendMessage ("MagicCursorPos", (short)1);
			}
			// Warp screen. The picked cursor has z at or below 0. Up moves -40 to 40, 40 to 120,
			// 120 to the lower spot on the same side, and a lower spot to -40 on its side. The
			// cursor being left is parked at z 100 with layer 0, and the other is placed at z -220
			// with layer 10, so the cursor test at the top finds it on the next pass.
			if (CtrlSW == 118) { //ワープ
				short layBs1 = 0;
				short layBs2 = 0;
				Vector3 curPos1 = GameObject.Find ("Cursor110").transform.position;
				Vector3 curPos1f = GameObject.Find ("Cursor110").transform.position;
				Vector3 curPos2 = GameObject.Find ("Cursor190").transform.position;
				Vector3 curPos2f = GameObject.Find ("Cursor190").transform.position;
				//行先（左行）
				if (curPos1.z <= 0 && curPos1.x == -135 && curPos1.y == 120) {
					layBs1 = 0;
					layBs2 = 10;
					curPos1f = new Vector3 (-135, 120, 100);
					curPos2f = new Vector3 (-95, -120, -220);
				}
				if (curPos1.z <= 0 && curPos1.x == 135 && curPos1.y == 120) {
					layBs1 = 0;
					layBs2 = 10;
					curPos1f = new Vector3 (135, 120, 100);
					curPos2f = new Vector3 (95, -120, -220);
				}
				if (curPos1.z <= 0 && curPos1.x == -135 && curPos1.y == 40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (-135, 120, -220);
					curPos2f = new Vector3 (-95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == 135 && curPos1.y == 40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (135, 120, -220);
					curPos2f = new Vector3 (95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == -135 && curPos1.y == -40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (-135, 40, -220);
					curPos2f = new Vector3 (-95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == 135 && curPos1.y == -40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (135, 40, -220);
					curPos2f = new Vector3 (95, -120, 100);
				}
				//行先（右行）
				if (curPos2.z <= 0 && curPos2.x == -95 && curPos2.y == -120) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (-135, -40, -220);
					curPos2f = new Vector3 (-95, -120, 100);
				}
				if (curPos2.z <= 0 && curPos2.x == 95 && curPos2.y == -120) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (135, -40, -220);
					curPos2f = new Vector3 (95, -120, 100);
				}
				//置き換え
				GameObject.Find ("Cursor110").transform.position = curPos1f;
				GameObject.Find ("Cursor110").layer = layBs1;
				GameObject.Find ("Cursor190").transform.position = curPos2f;
				GameObject.Find ("Cursor190").layer = layBs2;
			}
			// In the wait modes 2 and 11, any direction key completes the wait with the same code
			// a tap gives.
			if (CtrlSW == 2) {
				EnterSW = 43;
			}
			if (CtrlSW == 11) {
				EnterSW = 59;
			}
			// Every up key plays SE03 and ends the pass, even in modes where no cursor moved.
			GameObject.Find ("SEPlayer").SendMessage ("SE03Play");
			return;
		}
		//下//////////////////////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw == 2) {
			// Down. Item grid: y falls by 80, and below -270 the cursor wraps to the top of the
			// left column, so (145, -270) becomes (-145, 130). ItemCursorPos gets 2, as for the
			// right key.
			if (CtrlSW == 1 || CtrlSW == 116 || CtrlSW == 117) {
				curPos = GameObject.Find ("Cursor290").transform.position;
				curPos.y = curPos.y - 80; //↑↓幅
				if (curPos.y < -270) {
					curPos.x = -145;
					curPos.y = 130;
				}
				GameObject.Find ("Cursor290").transform.position = curPos;
				ItemCursorPos (2);
			}
			// Down uses the same bounds as up, wrapping from the bottom row to the top one. In
			// mode 101, for example, -270 goes to -350 and wraps to 130.
			if (CtrlSW == 3 || CtrlSW == 4 || CtrlSW == 101 || CtrlSW == 104 || CtrlSW == 105 || CtrlSW == 110 || CtrlSW == 111) {
				curPos.y = curPos.y - 80; //↑↓幅
				if (CtrlSW == 3 && curPos.y < -205) {
					curPos.y = 35;
				}
				if (CtrlSW == 4 && curPos.y < -205) {
					curPos.y = 35;
				}
				if (CtrlSW == 101 && curPos.y < -270) {
					curPos.y = 130;
				}
				if (CtrlSW == 104 && curPos.y < -85) {
					curPos.y = 155;
				}
				if (CtrlSW == 105 && curPos.y < -85) {
					curPos.y = 155;
				}
				if (CtrlSW == 110 && curPos.y < -157) {
					curPos.y = 163;
				}
				if (CtrlSW == 111 && curPos.y < -157) {
					curPos.y = 163;
				}
				curObj.transform.position = curPos;
			}
			if ((CtrlSW >= 5 && CtrlSW <= 8) || (CtrlSW >= 12 && CtrlSW <= 13) || (CtrlSW >= 16 && CtrlSW <= 17) || (CtrlSW >= 112 && CtrlSW <= 115)) {
				string[] aarps = new string[] { "0", "0", "0", "0", "0", "0", "0" };
				aarps = PartyMembers (UDB.Matagi.ItemShort [0], 0).Split (',');
				if (CtrlSW >= 7 && CtrlSW <= 8) {
					aarps = PartyMembers (UDB.Matagi.ItemShort [0], 1).Split (',');
				}
				if (CtrlSW >= 5 && CtrlSW <= 6) {
					aarps = PartyMembers (UDB.Matagi.ItemShort [0], 2).Split (',');
				}
				curPos.y = curPos.y - 80; //↑↓幅
				// Down wraps before skipping. Past -255 the cursor goes to 225, then empty rows
				// are skipped top-down, ending at -255 at the latest. From 145 with field 3 at
				// "0", row 65 is skipped and the cursor lands on -15 if field 4 is filled.
				if (curPos.y < -255) {
					curPos.y = 225;
				}
				if (curPos.y == 225 && aarps [1] == "0") {
					curPos.y = 145;
				}
				if (curPos.y == 145 && aarps [2] == "0") {
					curPos.y = 65;
				}
				if (curPos.y == 65 && aarps [3] == "0") {
					curPos.y = -15;
				}
				if (curPos.y == -15 && aarps [4] == "0") {
					curPos.y = -95;
				}
				if (curPos.y == -95 && aarps [5] == "0") {
					curPos.y = -175;
				}
				if (curPos.y == -175 && aarps [6] == "0") {
					curPos.y = -255;
				}
				curObj.transform.position = curPos;
			}
			// On the bottom row (-168), MgListPos above MgListLen-11 means the last page is shown,
			// so the cursor drops to the bar's right slot; otherwise the list advances two entries
			// and is rebuilt. With MgListLen 20, position 10 is above 9 and goes to the bar, while
			// position 8 becomes 10. From the bar the cursor returns to the top-left row and the
			// list to position 0.
			if (CtrlSW == 102 || CtrlSW == 103 || CtrlSW == 108 || CtrlSW == 109) {
				string bmTex = string.Empty;
				if (curPos.y == -168 && MgListPos > MgListLen - 11) {
					GameObject.Find ("Cursor190").transform.position = new Vector3 (190, -267, -110);
					GameObject.Find ("Cursor290").transform.position = new Vector3 (-150, -267, 100);
				} else if ((curPos.y == -168 && MgListPos <= MgListLen - 11)) {
					MgListPos = (short)(MgListPos + 2);
					if (CtrlSW == 102) {
						bmTex = "6," + MgListPos + "," + MgListSnd;
					}
					if (CtrlSW == 103) {
						bmTex = "8," + MgListPos + "," + MgListSnd;
					}
					if (CtrlSW >= 108) {
						bmTex = "9," + MgListPos + "," + MgListSnd;
					}
					GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", bmTex);
				} else if (curPos.y == -267) {
					GameObject.Find ("Cursor190").transform.position = new Vector3 (-190, -267, 100);
					GameObject.Find ("Cursor290").transform.position = new Vector3 (-150, 152, -110);
					MgListPos = 0;
					if (CtrlSW == 102) {
						bmTex = "6," + MgListPos + "," + MgListSnd;
					}
					if (CtrlSW == 103) {
						bmTex = "8," + MgListPos + "," + MgListSnd;
					}
					if (CtrlSW >= 108) {
						bmTex = "9," + MgListPos + "," + MgListSnd;
					}
					GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", bmTex);
				} else {
					curPos.y = curPos.y - 80;
					GameObject.Find ("Cursor290").transform.position = curPos;
				}
				GameObject.Find ("Script_Assist").SendMessage ("MagicCursorPos", (short)2);
			}
			// Warp down runs the cycle the other way: 120 to 40, 40 to -40, -40 to the lower spot
			// on the same side, and a lower spot back to 120 on its side.
			if (CtrlSW == 118) { //ワープ
				short layBs1 = 0;
				short layBs2 = 0;
				Vector3 curPos1 = GameObject.Find ("Cursor110").transform.position;
				Vector3 curPos1f = GameObject.Find ("Cursor110").transform.position;
				Vector3 curPos2 = GameObject.Find ("Cursor190").transform.position;
				Vector3 curPos2f = GameObject.Find ("Cursor190").transform.position;
				//行先（左行）
				if (curPos1.z <= 0 && curPos1.x == -135 && curPos1.y == 120) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (-135, 40, -220);
					curPos2f = new Vector3 (-95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == 135 && curPos1.y == 120) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (135, 40, -220);
					curPos2f = new Vector3 (95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == -135 && curPos1.y == 40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (-135, -40, -220);
					curPos2f = new Vector3 (-95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == 135 && curPos1.y == 40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (135, -40, -220);
					curPos2f = new Vector3 (95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == -135 && curPos1.y == -40) {
					layBs1 = 0;
					layBs2 = 10;
					curPos1f = new Vector3 (-135, 120, 100);
					curPos2f = new Vector3 (-95, -120, -220);
				}
				if (curPos1.z <= 0 && curPos1.x == 135 && curPos1.y == -40) {
					layBs1 = 0;
					layBs2 = 10;
					curPos1f = new Vector3 (135, 120, 100);
					curPos2f = new Vector3 (95, -120, -220);
				}
				//行先（右行）
				if (curPos2.z <= 0 && curPos2.x == -95 && curPos2.y == -120) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (-135, 120, -220);
					curPos2f = new Vector3 (-95, -120, 100);
				}
				if (curPos2.z <= 0 && curPos2.x == 95 && curPos2.y == -120) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (135, 120, -220);
					curPos2f = new Vector3 (95, -120, 100);
				}
				//置き換え
				GameObject.Find ("Cursor110").transform.position = curPos1f;
				GameObject.Find ("Cursor110").layer = layBs1;
				GameObject.Find ("Cursor190").transform.position = curPos2f;
				GameObject.Find ("Cursor190").layer = layBs2;
			}
			if (CtrlSW == 2) {
				EnterSW = 43;
			}
			if (CtrlSW == 11) {
				EnterSW = 59;
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE03Play");
			return;
		}
		//左//////////////////////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw == 3) {
			// Menu bar, left: x drops by 120 and wraps from below -240 to 240. Some UDB.Matagi.ID
			// values skip slots. For IDs 4, 5 and 19, landing on 120 moves on to 0; for IDs 3, 22,
			// 24 and 29 it moves on to -120, skipping both 120 and 0. The result is written at the
			// end of the block.
			if (CtrlSW == 0) {
				curPos.x = curPos.x - 120; //移動先
				if (curPos.x < -240) {
					curPos.x = 240;
				}
				if (UDB.Matagi.ID == 4 && curPos.x == 120) {
					curPos.x = 0;
				}
				if (UDB.Matagi.ID == 5 && curPos.x == 120) {
					curPos.x = 0;
				}
				if (UDB.Matagi.ID == 19 && curPos.x == 120) {
					curPos.x = 0;
				}
				if (UDB.Matagi.ID == 3 && curPos.x == 120) {
					curPos.x = -120;
				}
				if (UDB.Matagi.ID == 22 && curPos.x == 120) {
					curPos.x = -120;
				}
				if (UDB.Matagi.ID == 24 && curPos.x == 120) {
					curPos.x = -120;
				}
				if (UDB.Matagi.ID == 29 && curPos.x == 120) {
					curPos.x = -120;
				}
			}
			// Item grid: the column is switched by writing curObj directly. curPos is re-read
			// afterwards so the shared write at the end keeps the new column instead of restoring
			// the old one.
			if (CtrlSW == 1 || CtrlSW == 116 || CtrlSW == 117) {
				if (curPos.x == -145) {
					curObj.transform.position = new Vector3 (145, curPos.y, curPos.z);
				}
				if (curPos.x == 145) {
					curObj.transform.position = new Vector3 (-145, curPos.y, curPos.z);
				}
				ItemCursorPos (1);
				curPos = curObj.transform.position;
			}
			// These toggles test curObj's position rather than curPos, so a value set by one test
			// is not undone by the next. Modes 3 and 4 swap 70 with 190 and -70 with -190. The
			// three-button rows of 14, 15, 106 and 107 go 110, 0, -110 and back to 110 on each
			// left. The error window swaps -120 and 120.
			if (CtrlSW == 3 || CtrlSW == 4 || CtrlSW == 14 || CtrlSW == 15 || CtrlSW == 106 || CtrlSW == 107 || CtrlSW == 995) {
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (curObj.transform.position.x == 70) {
						curPos.x = 190;
					}
				}
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (curObj.transform.position.x == 190) {
						curPos.x = 70;
					}
				}
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (curObj.transform.position.x == -70) {
						curPos.x = -190;
					}
				}
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (curObj.transform.position.x == -190) {
						curPos.x = -70;
					}
				}
				if (CtrlSW == 14 || CtrlSW == 15) {
					if (curObj.transform.position.x == -110) {
						curPos.x = 110;
					}
				}
				if (CtrlSW == 14 || CtrlSW == 15) {
					if (curObj.transform.position.x == 0) {
						curPos.x = -110;
					}
				}
				if (CtrlSW == 14 || CtrlSW == 15) {
					if (curObj.transform.position.x == 110) {
						curPos.x = 0;
					}
				}
				if (CtrlSW == 106 || CtrlSW == 107) {
					if (curObj.transform.position.x == -110) {
						curPos.x = 110;
					}
				}
				if (CtrlSW == 106 || CtrlSW == 107) {
					if (curObj.transform.position.x == 0) {
						curPos.x = -110;
					}
				}
				if (CtrlSW == 106 || CtrlSW == 107) {
					if (curObj.transform.position.x == 110) {
						curPos.x = 0;
					}
				}
				if (CtrlSW == 995) {
					if (curObj.transform.position.x == -120) {
						curPos.x = 120;
					}
				}
				if (CtrlSW == 995) {
					if (curObj.transform.position.x == 120) {
						curPos.x = -120;
					}
				}
				
			}
			// List modes. On a row (y at or above -168) the column toggles between -150 and 140.
			// On the bar (-267), left runs 190, 0, -190 and back to 190. The cursor is written at
			// once and re-read after MagicCursorPos, so the shared write below uses the current
			// position.
			if (CtrlSW == 102 || CtrlSW == 103 || CtrlSW == 108 || CtrlSW == 109) {
				if (curPos.y >= -168) {
					if (curObj.transform.position.x == -150) {
						curPos.x = 140;
					}
				}
				if (curPos.y >= -168) {
					if (curObj.transform.position.x == 140) {
						curPos.x = -150;
					}
				}
				if (curPos.y == -267) {
					if (curObj.transform.position.x == -190) {
						curPos.x = 190;
					}
				}
				if (curPos.y == -267) {
					if (curObj.transform.position.x == 0) {
						curPos.x = -190;
					}
				}
				if (curPos.y == -267) {
					if (curObj.transform.position.x == 190) {
						curPos.x = 0;
					}
				}
				curObj.transform.position = curPos;
				GameObject.Find ("Script_Assist").SendMessage ("MagicCursorPos", (short)1);
				curPos = curObj.transform.position;
			}
			// Warp left mirrors the spot to the other side. Upper spots keep Cursor110 active at
			// the mirrored x. A lower spot keeps Cursor190 active at the mirrored x and parks
			// Cursor110 at z 100 on the first row of the new side. The block plays its own sound
			// and returns, so the shared write of curPos below cannot move the picked cursor back.
			if (CtrlSW == 118) { //ワープ
				short layBs1 = 0;
				short layBs2 = 0;
				Vector3 curPos1 = GameObject.Find ("Cursor110").transform.position;
				Vector3 curPos1f = GameObject.Find ("Cursor110").transform.position;
				Vector3 curPos2 = GameObject.Find ("Cursor190").transform.position;
				Vector3 curPos2f = GameObject.Find ("Cursor190").transform.position;
				//行先（左行）
				if (curPos1.z <= 0 && curPos1.x == -135 && curPos1.y == 120) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (135, 120, -220);
					curPos2f = new Vector3 (95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == 135 && curPos1.y == 120) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (-135, 120, -220);
					curPos2f = new Vector3 (-95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == -135 && curPos1.y == 40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (135, 40, -220);
					curPos2f = new Vector3 (95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == 135 && curPos1.y == 40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (-135, 40, -220);
					curPos2f = new Vector3 (-95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == -135 && curPos1.y == -40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (135, -40, -220);
					curPos2f = new Vector3 (95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == 135 && curPos1.y == -40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (-135, -40, -220);
					curPos2f = new Vector3 (-95, -120, 100);
				}
				//行先（右行）
				if (curPos2.z <= 0 && curPos2.x == -95 && curPos2.y == -120) {
					layBs1 = 0;
					layBs2 = 10;
					curPos1f = new Vector3 (135, 120, 100);
					curPos2f = new Vector3 (95, -120, -220);
				}
				if (curPos2.z <= 0 && curPos2.x == 95 && curPos2.y == -120) {
					layBs1 = 0;
					layBs2 = 10;
					curPos1f = new Vector3 (-135, 120, 100);
					curPos2f = new Vector3 (-95, -120, -220);
				}
				//置き換え
				GameObject.Find ("Cursor110").transform.position = curPos1f;
				GameObject.Find ("Cursor110").layer = layBs1;
				GameObject.Find ("Cursor190").transform.position = curPos2f;
				GameObject.Find ("Cursor190").layer = layBs2;
				GameObject.Find ("SEPlayer").SendMessage ("SE03Play");
				return;
			}
			if (CtrlSW == 2) {
				EnterSW = 43;
			}
			if (CtrlSW == 11) {
				EnterSW = 59;
			}
			//戻し
			curObj.transform.position = curPos;
			GameObject.Find ("SEPlayer").SendMessage ("SE03Play");
			return;
		}
		//右//////////////////////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw == 4) {
			// Right on the menu bar: x rises by 120 and wraps from above 240 to -240. IDs 4, 5 and
			// 19 skip from 120 to 240, and IDs 3, 22, 24 and 29 skip from 0 straight to 240.
			if (CtrlSW == 0) {
				curPos.x = curPos.x + 120; //移動先
				if (curPos.x > 240) {
					curPos.x = -240;
				}
				if (UDB.Matagi.ID == 4 && curPos.x == 120) {
					curPos.x = 240;
				}
				if (UDB.Matagi.ID == 5 && curPos.x == 120) {
					curPos.x = 240;
				}
				if (UDB.Matagi.ID == 19 && curPos.x == 120) {
					curPos.x = 240;
				}
				if (UDB.Matagi.ID == 3 && curPos.x == 0) {
					curPos.x = 240;
				}
				if (UDB.Matagi.ID == 22 && curPos.x == 0) {
					curPos.x = 240;
				}
				if (UDB.Matagi.ID == 24 && curPos.x == 0) {
					curPos.x = 240;
				}
				if (UDB.Matagi.ID == 29 && curPos.x == 0) {
					curPos.x = 240;
				}
			}
			if (CtrlSW == 1 || CtrlSW == 116 || CtrlSW == 117) {
				if (curPos.x == -145) {
					curObj.transform.position = new Vector3 (145, curPos.y, curPos.z);
				}
				if (curPos.x == 145) {
					curObj.transform.position = new Vector3 (-145, curPos.y, curPos.z);
				}
				ItemCursorPos (2);
				curPos = curObj.transform.position;
			}
			// Right runs the three-button rows the other way, -110, 0, 110 and back to -110. The
			// two-way toggles behave as for left.
			if (CtrlSW == 3 || CtrlSW == 4 || CtrlSW == 14 || CtrlSW == 15 || CtrlSW == 106 || CtrlSW == 107 || CtrlSW == 995) {
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (curObj.transform.position.x == 70) {
						curPos.x = 190;
					}
				}
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (curObj.transform.position.x == 190) {
						curPos.x = 70;
					}
				}
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (curObj.transform.position.x == -70) {
						curPos.x = -190;
					}
				}
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (curObj.transform.position.x == -190) {
						curPos.x = -70;
					}
				}
				if (CtrlSW == 14 || CtrlSW == 15) {
					if (curObj.transform.position.x == -110) {
						curPos.x = 0;
					}
				}
				if (CtrlSW == 14 || CtrlSW == 15) {
					if (curObj.transform.position.x == 0) {
						curPos.x = 110;
					}
				}
				if (CtrlSW == 14 || CtrlSW == 15) {
					if (curObj.transform.position.x == 110) {
						curPos.x = -110;
					}
				}
				if (CtrlSW == 106 || CtrlSW == 107) {
					if (curObj.transform.position.x == -110) {
						curPos.x = 0;
					}
				}
				if (CtrlSW == 106 || CtrlSW == 107) {
					if (curObj.transform.position.x == 0) {
						curPos.x = 110;
					}
				}
				if (CtrlSW == 106 || CtrlSW == 107) {
					if (curObj.transform.position.x == 110) {
						curPos.x = -110;
					}
				}
				if (CtrlSW == 995) {
					if (curObj.transform.position.x == -120) {
						curPos.x = 120;
					}
				}
				if (CtrlSW == 995) {
					if (curObj.transform.position.x == 120) {
						curPos.x = -120;
					}
				}
				
			}
			// Right on the list bar runs -190, 0, 190 and back to -190, and rows toggle columns as
			// for left. MagicCursorPos gets 2 here.
			if (CtrlSW == 102 || CtrlSW == 103 || CtrlSW == 108 || CtrlSW == 109) {
				if (curPos.y >= -168) {
					if (curObj.transform.position.x == -150) {
						curPos.x = 140;
					}
				}
				if (curPos.y >= -168) {
					if (curObj.transform.position.x == 140) {
						curPos.x = -150;
					}
				}
				if (curPos.y == -267) {
					if (curObj.transform.position.x == -190) {
						curPos.x = 0;
					}
				}
				if (curPos.y == -267) {
					if (curObj.transform.position.x == 0) {
						curPos.x = 190;
					}
				}
				if (curPos.y == -267) {
					if (curObj.transform.position.x == 190) {
						curPos.x = -190;
					}
				}
				curObj.transform.position = curPos;
				GameObject.Find ("Script_Assist").SendMessage ("MagicCursorPos", (short)2);
				curPos = curObj.transform.position;
			}
			// Gives the same result as the left key, since every warp spot has exactly one mirror
			// partner.
			if (CtrlSW == 118) { //ワープ
				short layBs1 = 0;
				short layBs2 = 0;
				Vector3 curPos1 = GameObject.Find ("Cursor110").transform.position;
				Vector3 curPos1f = GameObject.Find ("Cursor110").transform.position;
				Vector3 curPos2 = GameObject.Find ("Cursor190").transform.position;
				Vector3 curPos2f = GameObject.Find ("Cursor190").transform.position;
				//行先（左行）
				if (curPos1.z <= 0 && curPos1.x == -135 && curPos1.y == 120) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (135, 120, -220);
					curPos2f = new Vector3 (95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == 135 && curPos1.y == 120) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (-135, 120, -220);
					curPos2f = new Vector3 (-95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == -135 && curPos1.y == 40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (135, 40, -220);
					curPos2f = new Vector3 (95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == 135 && curPos1.y == 40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (-135, 40, -220);
					curPos2f = new Vector3 (-95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == -135 && curPos1.y == -40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (135, -40, -220);
					curPos2f = new Vector3 (95, -120, 100);
				}
				if (curPos1.z <= 0 && curPos1.x == 135 && curPos1.y == -40) {
					layBs1 = 10;
					layBs2 = 0;
					curPos1f = new Vector3 (-135, -40, -220);
					curPos2f = new Vector3 (-95, -120, 100);
				}
				//行先（右行）
				if (curPos2.z <= 0 && curPos2.x == -95 && curPos2.y == -120) {
					layBs1 = 0;
					layBs2 = 10;
					curPos1f = new Vector3 (135, 120, 100);
					curPos2f = new Vector3 (95, -120, -220);
				}
				if (curPos2.z <= 0 && curPos2.x == 95 && curPos2.y == -120) {
					layBs1 = 0;
					layBs2 = 10;
					curPos1f = new Vector3 (-135, 120, 100);
					curPos2f = new Vector3 (-95, -120, -220);
				}
				//置き換え
				GameObject.Find ("Cursor110").transform.position = curPos1f;
				GameObject.Find ("Cursor110").layer = layBs1;
				GameObject.Find ("Cursor190").transform.position = curPos2f;
				GameObject.Find ("Cursor190").layer = layBs2;
				GameObject.Find ("SEPlayer").SendMessage ("SE03Play");
				return;
			}
			if (CtrlSW == 2) {
				EnterSW = 43;
			}
			if (CtrlSW == 11) {
				EnterSW = 59;
			}
			curObj.transform.position = curPos;
			GameObject.Find ("SEPlayer").SendMessage ("SE03Play");
			return;
		}
		// Confirm. The cursor position is turned into the code a tap on that item would report, so
		// the item blocks below see one code whatever the input. Checks run in order and the last
		// match wins. If no position matches, inpTenSw stays 5, which no block below handles, and
		// the pass ends with no effect.
		if (inpTenSw == 5) {
			if (CtrlSW == 0 && UseKeng == 0) {
				if (curObj.transform.position.x == -240) {
					inpTenSw = 11;
				}
			}
			if (CtrlSW == 0 && UseKeng == 0) {
				if (curObj.transform.position.x == -120) {
					inpTenSw = 12;
				}
			}
			if (CtrlSW == 0 && UDB.Matagi.ID == 1) {
				if (curObj.transform.position.x == 0) {
					inpTenSw = 13;
				}
			}
			if (CtrlSW == 0 && UDB.Matagi.ID == 1) {
				if (curObj.transform.position.x == 240) {
					inpTenSw = 15;
				}
			}
			if (CtrlSW == 0 && UDB.Matagi.ID == 4) {
				if (curObj.transform.position.x == 0) {
					inpTenSw = 16;
				}
			}
			if (CtrlSW == 0 && UDB.Matagi.ID == 5) {
				if (curObj.transform.position.x == 0) {
					inpTenSw = 17;
				}
			}
			if (CtrlSW == 0 && UDB.Matagi.ID == 19) {
				if (curObj.transform.position.x == 0) {
					inpTenSw = 18;
				}
			}
			// For UseKeng 0, a slot whose label Gui04B or Gui05B reads "戻る" maps to 14 at x 120 or
			// 240. This runs after the ID checks, so for ID 1 it can replace the 15 set at x 240.
			if (CtrlSW == 0 && UseKeng == 0 && GameObject.Find ("Gui04B").GetComponent<GUIText> ().text == "戻る" && curPos.x == 120) {
				inpTenSw = 14;
			}
			if (CtrlSW == 0 && UseKeng == 0 && GameObject.Find ("Gui05B").GetComponent<GUIText> ().text == "戻る" && curPos.x == 240) {
				inpTenSw = 14;
			}
			if (CtrlSW == 0 && UseKeng == 1) {
				if (curObj.transform.position.x == -240) {
					inpTenSw = 21;
				}
			}
			if (CtrlSW == 0 && UseKeng == 1) {
				if (curObj.transform.position.x == -120) {
					inpTenSw = 22;
				}
			}
			if (CtrlSW == 0 && UseKeng == 1) {
				if (curObj.transform.position.x == 0) {
					inpTenSw = 23;
				}
			}
			if (CtrlSW == 0 && UseKeng == 1) {
				if (curObj.transform.position.x == 120) {
					inpTenSw = 24;
				}
			}
			if (CtrlSW == 0 && UseKeng == 1) {
				if (curObj.transform.position.x == 240) {
					inpTenSw = 25;
				}
			}
			// Item grid: the left column x -145 with y 130, 50, -30, -110, -190 gives 31 to 35,
			// and the right column x 145 gives 36 to 40. The bottom row y -270 gives 41 on the
			// left and 42 on the right.
			if (CtrlSW == 1) {
				if (curObj.transform.position.x == -145) {
					if (curObj.transform.position.y == 130) {
						inpTenSw = 31;
					}
				}
			}
			if (CtrlSW == 1) {
				if (curObj.transform.position.x == -145) {
					if (curObj.transform.position.y == 50) {
						inpTenSw = 32;
					}
				}
			}
			if (CtrlSW == 1) {
				if (curObj.transform.position.x == -145) {
					if (curObj.transform.position.y == -30) {
						inpTenSw = 33;
					}
				}
			}
			if (CtrlSW == 1) {
				if (curObj.transform.position.x == -145) {
					if (curObj.transform.position.y == -110) {
						inpTenSw = 34;
					}
				}
			}
			if (CtrlSW == 1) {
				if (curObj.transform.position.x == -145) {
					if (curObj.transform.position.y == -190) {
						inpTenSw = 35;
					}
				}
			}
			if (CtrlSW == 1) {
				if (curObj.transform.position.x == 145) {
					if (curObj.transform.position.y == 130) {
						inpTenSw = 36;
					}
				}
			}
			if (CtrlSW == 1) {
				if (curObj.transform.position.x == 145) {
					if (curObj.transform.position.y == 50) {
						inpTenSw = 37;
					}
				}
			}
			if (CtrlSW == 1) {
				if (curObj.transform.position.x == 145) {
					if (curObj.transform.position.y == -30) {
						inpTenSw = 38;
					}
				}
			}
			if (CtrlSW == 1) {
				if (curObj.transform.position.x == 145) {
					if (curObj.transform.position.y == -110) {
						inpTenSw = 39;
					}
				}
			}
			if (CtrlSW == 1) {
				if (curObj.transform.position.x == 145) {
					if (curObj.transform.position.y == -190) {
						inpTenSw = 40;
					}
				}
			}
			if (CtrlSW == 1) {
				if (curObj.transform.position.x == -145) {
					if (curObj.transform.position.y == -270) {
						inpTenSw = 41;
					}
				}
			}
			if (CtrlSW == 1) {
				if (curObj.transform.position.x == 145) {
					if (curObj.transform.position.y == -270) {
						inpTenSw = 42;
					}
				}
			}
			// The warp source grid uses the same positions for 175 to 186.
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (curObj.transform.position.x == -145) {
					if (curObj.transform.position.y == 130) {
						inpTenSw = 175;
					}
				}
				if (curObj.transform.position.x == -145) {
					if (curObj.transform.position.y == 50) {
						inpTenSw = 176;
					}
				}
				if (curObj.transform.position.x == -145) {
					if (curObj.transform.position.y == -30) {
						inpTenSw = 177;
					}
				}
				if (curObj.transform.position.x == -145) {
					if (curObj.transform.position.y == -110) {
						inpTenSw = 178;
					}
				}
				if (curObj.transform.position.x == -145) {
					if (curObj.transform.position.y == -190) {
						inpTenSw = 179;
					}
				}
				if (curObj.transform.position.x == 145) {
					if (curObj.transform.position.y == 130) {
						inpTenSw = 180;
					}
				}
				if (curObj.transform.position.x == 145) {
					if (curObj.transform.position.y == 50) {
						inpTenSw = 181;
					}
				}
				if (curObj.transform.position.x == 145) {
					if (curObj.transform.position.y == -30) {
						inpTenSw = 182;
					}
				}
				if (curObj.transform.position.x == 145) {
					if (curObj.transform.position.y == -110) {
						inpTenSw = 183;
					}
				}
				if (curObj.transform.position.x == 145) {
					if (curObj.transform.position.y == -190) {
						inpTenSw = 184;
					}
				}
				if (curObj.transform.position.x == -145) {
					if (curObj.transform.position.y == -270) {
						inpTenSw = 185;
					}
				}
				if (curObj.transform.position.x == 145) {
					if (curObj.transform.position.y == -270) {
						inpTenSw = 186;
					}
				}
			}
			// Mode 3: column x 70 with y 35, -45, -125, -205 gives 51 to 54, and column x 190
			// gives 55 to 58. Mode 4 uses columns -190 and -70 instead. The Matagi ID 30 rule
			// turns 51 into 50, as for taps.
			if (CtrlSW == 3) {
				if (curObj.transform.position.x == 70) {
					if (curObj.transform.position.y == 35) {
						inpTenSw = 51;
					}
				}
			}
			if (CtrlSW == 3) {
				if (curObj.transform.position.x == 70) {
					if (curObj.transform.position.y == -45) {
						inpTenSw = 52;
					}
				}
			}
			if (CtrlSW == 3) {
				if (curObj.transform.position.x == 70) {
					if (curObj.transform.position.y == -125) {
						inpTenSw = 53;
					}
				}
			}
			if (CtrlSW == 3) {
				if (curObj.transform.position.x == 70) {
					if (curObj.transform.position.y == -205) {
						inpTenSw = 54;
					}
				}
			}
			if (CtrlSW == 3) {
				if (curObj.transform.position.x == 190) {
					if (curObj.transform.position.y == 35) {
						inpTenSw = 55;
					}
				}
			}
			if (CtrlSW == 3) {
				if (curObj.transform.position.x == 190) {
					if (curObj.transform.position.y == -45) {
						inpTenSw = 56;
					}
				}
			}
			if (CtrlSW == 3) {
				if (curObj.transform.position.x == 190) {
					if (curObj.transform.position.y == -125) {
						inpTenSw = 57;
					}
				}
			}
			if (CtrlSW == 3) {
				if (curObj.transform.position.x == 190) {
					if (curObj.transform.position.y == -205) {
						inpTenSw = 58;
					}
				}
			}
			if (CtrlSW == 3 && UDB.Matagi.ID == 30 && inpTenSw == 51) {
				inpTenSw = 50;
			}
			if (CtrlSW == 4) {
				if (curObj.transform.position.x == -190) {
					if (curObj.transform.position.y == 35) {
						inpTenSw = 51;
					}
				}
			}
			if (CtrlSW == 4) {
				if (curObj.transform.position.x == -190) {
					if (curObj.transform.position.y == -45) {
						inpTenSw = 52;
					}
				}
			}
			if (CtrlSW == 4) {
				if (curObj.transform.position.x == -190) {
					if (curObj.transform.position.y == -125) {
						inpTenSw = 53;
					}
				}
			}
			if (CtrlSW == 4) {
				if (curObj.transform.position.x == -190) {
					if (curObj.transform.position.y == -205) {
						inpTenSw = 54;
					}
				}
			}
			if (CtrlSW == 4) {
				if (curObj.transform.position.x == -70) {
					if (curObj.transform.position.y == 35) {
						inpTenSw = 55;
					}
				}
			}
			if (CtrlSW == 4) {
				if (curObj.transform.position.x == -70) {
					if (curObj.transform.position.y == -45) {
						inpTenSw = 56;
					}
				}
			}
			if (CtrlSW == 4) {
				if (curObj.transform.position.x == -70) {
					if (curObj.transform.position.y == -125) {
						inpTenSw = 57;
					}
				}
			}
			if (CtrlSW == 4) {
				if (curObj.transform.position.x == -70) {
					if (curObj.transform.position.y == -205) {
						inpTenSw = 58;
					}
				}
			}
			if (CtrlSW == 4 && UDB.Matagi.ID == 30 && inpTenSw == 51) {
				inpTenSw = 50;
			}
			// Party rows from 225 down to -255 give 61 to 67 in modes 5, 6, 12 and 13, and 71 to
			// 77 in 7 and 8. Only y is compared, since each mode has a single column.
			if ((CtrlSW >= 5 && CtrlSW <= 6) || (CtrlSW >= 12 && CtrlSW <= 13)) {
				if (curObj.transform.position.y == 225) {
					inpTenSw = 61;
				}
				if (curObj.transform.position.y == 145) {
					inpTenSw = 62;
				}
				if (curObj.transform.position.y == 65) {
					inpTenSw = 63;
				}
				if (curObj.transform.position.y == -15) {
					inpTenSw = 64;
				}
				if (curObj.transform.position.y == -95) {
					inpTenSw = 65;
				}
				if (curObj.transform.position.y == -175) {
					inpTenSw = 66;
				}
				if (curObj.transform.position.y == -255) {
					inpTenSw = 67;
				}
			}
			if (CtrlSW >= 7 && CtrlSW <= 8) {
				if (curObj.transform.position.y == 225) {
					inpTenSw = 71;
				}
			}
			if (CtrlSW >= 7 && CtrlSW <= 8) {
				if (curObj.transform.position.y == 145) {
					inpTenSw = 72;
				}
			}
			if (CtrlSW >= 7 && CtrlSW <= 8) {
				if (curObj.transform.position.y == 65) {
					inpTenSw = 73;
				}
			}
			if (CtrlSW >= 7 && CtrlSW <= 8) {
				if (curObj.transform.position.y == -15) {
					inpTenSw = 74;
				}
			}
			if (CtrlSW >= 7 && CtrlSW <= 8) {
				if (curObj.transform.position.y == -95) {
					inpTenSw = 75;
				}
			}
			if (CtrlSW >= 7 && CtrlSW <= 8) {
				if (curObj.transform.position.y == -175) {
					inpTenSw = 76;
				}
			}
			if (CtrlSW >= 7 && CtrlSW <= 8) {
				if (curObj.transform.position.y == -255) {
					inpTenSw = 77;
				}
			}
			// Name entry by x: -110 gives 81, 0 gives 82 and 110 gives 83. curPos is the picked
			// cursor's position as read at the top.
			if (CtrlSW >= 14 && CtrlSW <= 15 && curPos.x == -110) {
				inpTenSw = 81;
			}
			if (CtrlSW >= 14 && CtrlSW <= 15 && curPos.x == 0) {
				inpTenSw = 82;
			}
			if (CtrlSW >= 14 && CtrlSW <= 15 && curPos.x == 110) {
				inpTenSw = 83;
			}
			// Ability rows map like the party rows: 195 to 201 in mode 16, 202 to 208 in mode 17.
			if (CtrlSW == 16) {
				if (curObj.transform.position.y == 225) {
					inpTenSw = 195;
				}
			}
			if (CtrlSW == 16) {
				if (curObj.transform.position.y == 145) {
					inpTenSw = 196;
				}
			}
			if (CtrlSW == 16) {
				if (curObj.transform.position.y == 65) {
					inpTenSw = 197;
				}
			}
			if (CtrlSW == 16) {
				if (curObj.transform.position.y == -15) {
					inpTenSw = 198;
				}
			}
			if (CtrlSW == 16) {
				if (curObj.transform.position.y == -95) {
					inpTenSw = 199;
				}
			}
			if (CtrlSW == 16) {
				if (curObj.transform.position.y == -175) {
					inpTenSw = 200;
				}
			}
			if (CtrlSW == 16) {
				if (curObj.transform.position.y == -255) {
					inpTenSw = 201;
				}
			}
			if (CtrlSW == 17) {
				if (curObj.transform.position.y == 225) {
					inpTenSw = 202;
				}
			}
			if (CtrlSW == 17) {
				if (curObj.transform.position.y == 145) {
					inpTenSw = 203;
				}
			}
			if (CtrlSW == 17) {
				if (curObj.transform.position.y == 65) {
					inpTenSw = 204;
				}
			}
			if (CtrlSW == 17) {
				if (curObj.transform.position.y == -15) {
					inpTenSw = 205;
				}
			}
			if (CtrlSW == 17) {
				if (curObj.transform.position.y == -95) {
					inpTenSw = 206;
				}
			}
			if (CtrlSW == 17) {
				if (curObj.transform.position.y == -175) {
					inpTenSw = 207;
				}
			}
			if (CtrlSW == 17) {
				if (curObj.transform.position.y == -255) {
					inpTenSw = 208;
				}
			}
			// Magic rows at y 130 down to -270, in steps of 80, give 101 to 106.
			if (CtrlSW == 101) {
				if (curObj.transform.position.y == 130) {
					inpTenSw = 101;
				}
			}
			if (CtrlSW == 101) {
				if (curObj.transform.position.y == 50) {
					inpTenSw = 102;
				}
			}
			if (CtrlSW == 101) {
				if (curObj.transform.position.y == -30) {
					inpTenSw = 103;
				}
			}
			if (CtrlSW == 101) {
				if (curObj.transform.position.y == -110) {
					inpTenSw = 104;
				}
			}
			if (CtrlSW == 101) {
				if (curObj.transform.position.y == -190) {
					inpTenSw = 105;
				}
			}
			if (CtrlSW == 101) {
				if (curObj.transform.position.y == -270) {
					inpTenSw = 106;
				}
			}
			// List rows at y 152, 72, -8, -88, -168, with x -150 on the left and 140 on the right,
			// give 111 to 120 in reading order. In mode 102 the bar gives 121, 122 and 123 for x
			// -190, 0 and 190; in 103 only x 190 counts, giving 124.
			if (CtrlSW == 102 && curPos.y == 152 && curPos.x == -150) {
				inpTenSw = 111;
			}
			if (CtrlSW == 102 && curPos.y == 152 && curPos.x == 140) {
				inpTenSw = 112;
			}
			if (CtrlSW == 102 && curPos.y == 72 && curPos.x == -150) {
				inpTenSw = 113;
			}
			if (CtrlSW == 102 && curPos.y == 72 && curPos.x == 140) {
				inpTenSw = 114;
			}
			if (CtrlSW == 102 && curPos.y == -8 && curPos.x == -150) {
				inpTenSw = 115;
			}
			if (CtrlSW == 102 && curPos.y == -8 && curPos.x == 140) {
				inpTenSw = 116;
			}
			if (CtrlSW == 102 && curPos.y == -88 && curPos.x == -150) {
				inpTenSw = 117;
			}
			if (CtrlSW == 102 && curPos.y == -88 && curPos.x == 140) {
				inpTenSw = 118;
			}
			if (CtrlSW == 102 && curPos.y == -168 && curPos.x == -150) {
				inpTenSw = 119;
			}
			if (CtrlSW == 102 && curPos.y == -168 && curPos.x == 140) {
				inpTenSw = 120;
			}
			if (CtrlSW == 102 && curPos.y == -267 && curPos.x == -190) {
				inpTenSw = 121;
			}
			if (CtrlSW == 102 && curPos.y == -267 && curPos.x == 0) {
				inpTenSw = 122;
			}
			if (CtrlSW == 102 && curPos.y == -267 && curPos.x == 190) {
				inpTenSw = 123;
			}
			if (CtrlSW == 103 && curPos.y == 152 && curPos.x == -150) {
				inpTenSw = 111;
			}
			if (CtrlSW == 103 && curPos.y == 152 && curPos.x == 140) {
				inpTenSw = 112;
			}
			if (CtrlSW == 103 && curPos.y == 72 && curPos.x == -150) {
				inpTenSw = 113;
			}
			if (CtrlSW == 103 && curPos.y == 72 && curPos.x == 140) {
				inpTenSw = 114;
			}
			if (CtrlSW == 103 && curPos.y == -8 && curPos.x == -150) {
				inpTenSw = 115;
			}
			if (CtrlSW == 103 && curPos.y == -8 && curPos.x == 140) {
				inpTenSw = 116;
			}
			if (CtrlSW == 103 && curPos.y == -88 && curPos.x == -150) {
				inpTenSw = 117;
			}
			if (CtrlSW == 103 && curPos.y == -88 && curPos.x == 140) {
				inpTenSw = 118;
			}
			if (CtrlSW == 103 && curPos.y == -168 && curPos.x == -150) {
				inpTenSw = 119;
			}
			if (CtrlSW == 103 && curPos.y == -168 && curPos.x == 140) {
				inpTenSw = 120;
			}
			if (CtrlSW == 103 && curPos.y == -267 && curPos.x == 190) {
				inpTenSw = 124;
			}
			// Move menu rows at y 155, 75, -5, -85 give 125 to 128.
			if (CtrlSW >= 104 && CtrlSW <= 105 && curPos.y == 155) {
				inpTenSw = 125;
			}
			if (CtrlSW >= 104 && CtrlSW <= 105 && curPos.y == 75) {
				inpTenSw = 126;
			}
			if (CtrlSW >= 104 && CtrlSW <= 105 && curPos.y == -5) {
				inpTenSw = 127;
			}
			if (CtrlSW >= 104 && CtrlSW <= 105 && curPos.y == -85) {
				inpTenSw = 128;
			}
			// Move-name buttons at x -110, 0, 110 give 131 to 133.
			if (CtrlSW >= 106 && CtrlSW <= 107 && curPos.x == -110) {
				inpTenSw = 131;
			}
			if (CtrlSW >= 106 && CtrlSW <= 107 && curPos.x == 0) {
				inpTenSw = 132;
			}
			if (CtrlSW >= 106 && CtrlSW <= 107 && curPos.x == 110) {
				inpTenSw = 133;
			}
			
			// Move lists use the same row grid for 141 to 150. On their bar, x 190 gives 151 and x
			// 0 gives 157.
			if (CtrlSW >= 108 && CtrlSW <= 109 && curPos.y == 152 && curPos.x == -150) {
				inpTenSw = 141;
			}
			if (CtrlSW >= 108 && CtrlSW <= 109 && curPos.y == 152 && curPos.x == 140) {
				inpTenSw = 142;
			}
			if (CtrlSW >= 108 && CtrlSW <= 109 && curPos.y == 72 && curPos.x == -150) {
				inpTenSw = 143;
			}
			if (CtrlSW >= 108 && CtrlSW <= 109 && curPos.y == 72 && curPos.x == 140) {
				inpTenSw = 144;
			}
			if (CtrlSW >= 108 && CtrlSW <= 109 && curPos.y == -8 && curPos.x == -150) {
				inpTenSw = 145;
			}
			if (CtrlSW >= 108 && CtrlSW <= 109 && curPos.y == -8 && curPos.x == 140) {
				inpTenSw = 146;
			}
			if (CtrlSW >= 108 && CtrlSW <= 109 && curPos.y == -88 && curPos.x == -150) {
				inpTenSw = 147;
			}
			if (CtrlSW >= 108 && CtrlSW <= 109 && curPos.y == -88 && curPos.x == 140) {
				inpTenSw = 148;
			}
			if (CtrlSW >= 108 && CtrlSW <= 109 && curPos.y == -168 && curPos.x == -150) {
				inpTenSw = 149;
			}
			if (CtrlSW >= 108 && CtrlSW <= 109 && curPos.y == -168 && curPos.x == 140) {
				inpTenSw = 150;
			}
			if (CtrlSW >= 108 && CtrlSW <= 109 && curPos.y == -267 && curPos.x == 190) {
				inpTenSw = 151;
			}
			if (CtrlSW >= 108 && CtrlSW <= 109 && curPos.y == -267 && curPos.x == 0) {
				inpTenSw = 157;
			}
			
			// Move targets at y 163, 83, 3, -77, -157 give 152 to 156.
			if (CtrlSW >= 110 && CtrlSW <= 111 && curPos.y == 163) {
				inpTenSw = 152;
			}
			if (CtrlSW >= 110 && CtrlSW <= 111 && curPos.y == 83) {
				inpTenSw = 153;
			}
			if (CtrlSW >= 110 && CtrlSW <= 111 && curPos.y == 3) {
				inpTenSw = 154;
			}
			if (CtrlSW >= 110 && CtrlSW <= 111 && curPos.y == -77) {
				inpTenSw = 155;
			}
			if (CtrlSW >= 110 && CtrlSW <= 111 && curPos.y == -157) {
				inpTenSw = 156;
			}
			
			// Equipment choice rows give 161 to 167 in modes 112-113 and 168 to 174 in 114-115.
			if (CtrlSW >= 112 && CtrlSW <= 113 && curPos.y == 225) {
				inpTenSw = 161;
			}
			if (CtrlSW >= 112 && CtrlSW <= 113 && curPos.y == 145) {
				inpTenSw = 162;
			}
			if (CtrlSW >= 112 && CtrlSW <= 113 && curPos.y == 65) {
				inpTenSw = 163;
			}
			if (CtrlSW >= 112 && CtrlSW <= 113 && curPos.y == -15) {
				inpTenSw = 164;
			}
			if (CtrlSW >= 112 && CtrlSW <= 113 && curPos.y == -95) {
				inpTenSw = 165;
			}
			if (CtrlSW >= 112 && CtrlSW <= 113 && curPos.y == -175) {
				inpTenSw = 166;
			}
			if (CtrlSW >= 112 && CtrlSW <= 113 && curPos.y == -255) {
				inpTenSw = 167;
			}
			if (CtrlSW >= 114 && CtrlSW <= 115 && curPos.y == 225) {
				inpTenSw = 168;
			}
			if (CtrlSW >= 114 && CtrlSW <= 115 && curPos.y == 145) {
				inpTenSw = 169;
			}
			if (CtrlSW >= 114 && CtrlSW <= 115 && curPos.y == 65) {
				inpTenSw = 170;
			}
			if (CtrlSW >= 114 && CtrlSW <= 115 && curPos.y == -15) {
				inpTenSw = 171;
			}
			if (CtrlSW >= 114 && CtrlSW <= 115 && curPos.y == -95) {
				inpTenSw = 172;
			}
			if (CtrlSW >= 114 && CtrlSW <= 115 && curPos.y == -175) {
				inpTenSw = 173;
			}
			if (CtrlSW >= 114 && CtrlSW <= 115 && curPos.y == -255) {
				inpTenSw = 174;
			}

			// Warp spots: x -135 and 135 with y 120, 40, -40 give 187 to 192, left before right.
			// The lower spots at x -95 and 95, y -120, give 193 and 194.
			if (CtrlSW == 118) {
				if (curPos.x == -135 && curPos.y == 120) {
					inpTenSw = 187;
				}
				if (curPos.x == 135 && curPos.y == 120) {
					inpTenSw = 188;
				}
				if (curPos.x == -135 && curPos.y == 40) {
					inpTenSw = 189;
				}
				if (curPos.x == 135 && curPos.y == 40) {
					inpTenSw = 190;
				}
				if (curPos.x == -135 && curPos.y == -40) {
					inpTenSw = 191;
				}
				if (curPos.x == 135 && curPos.y == -40) {
					inpTenSw = 192;
				}
				if (curPos.x == -95 && curPos.y == -120) {
					inpTenSw = 193;
				}
				if (curPos.x == 95 && curPos.y == -120) {
					inpTenSw = 194;
				}
			}
			
			// Error window: x -120 gives 996 and x 120 gives 997. The wait modes 2 and 11 confirm
			// with their tap codes.
			if (CtrlSW == 995) {
				if (curObj.transform.position.x == -120) {
					inpTenSw = 996;
				}
			}
			if (CtrlSW == 995) {
				if (curObj.transform.position.x == 120) {
					inpTenSw = 997;
				}
			}
			if (CtrlSW == 2) {
				inpTenSw = 43;
			}
			if (CtrlSW == 11) {
				inpTenSw = 59;
			}
		}
		//取消し
		if (inpTenSw == 6) {
			// Cancel. For most modes the cursor moves onto a fixed item of that screen, and
			// EnterSW gets that item's code directly, as if it had been confirmed. Mode 1, for
			// example, puts Cursor290 on (145, -270) and stores 42. No availability checks run
			// here. SE02 plays and the pass ends.
			if (CtrlSW == 0 && UseKeng == 0) {
				// Mode 0 with UseKeng 0 goes to whichever of Gui04B and Gui05B reads "戻る", Gui05B
				// winning if both do, and always stores 14.
				if (GameObject.Find ("Gui04B").GetComponent<GUIText> ().text == "戻る") {
					curObj.transform.position = new Vector3 (120, -267, -110);
				}
				if (GameObject.Find ("Gui05B").GetComponent<GUIText> ().text == "戻る") {
					curObj.transform.position = new Vector3 (240, -267, -110);
				}
				EnterSW = 14;
			}
			if (CtrlSW == 0 && UseKeng == 1) {
				curObj.transform.position = new Vector3 (240, -267, -110);
				EnterSW = 25;
			}
			if (CtrlSW == 1) {
				GameObject.Find ("Cursor290").transform.position = new Vector3 (145, -270, -110);
				EnterSW = 42;
			}
			if (CtrlSW == 3) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (190, -205, -130);
				EnterSW = 58;
			}
			if (CtrlSW == 4) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-70, -205, -130);
				EnterSW = 58;
			}
			// Party and equipment row screens keep x and z and drop to the bottom row -255. Its
			// code (67 or 77) needs no filled slot.
			if (CtrlSW == 5) {
				curObj.transform.position = new Vector3 (curPos.x, -255, curPos.z);
				EnterSW = 67;
			}
			if (CtrlSW == 6) {
				curObj.transform.position = new Vector3 (curPos.x, -255, curPos.z);
				EnterSW = 67;
			}
			if (CtrlSW == 7) { //メインも
				curObj.transform.position = new Vector3 (curPos.x, -255, curPos.z);
				EnterSW = 77;
			}
			if (CtrlSW == 8) { //メインも
				curObj.transform.position = new Vector3 (curPos.x, -255, curPos.z);
				EnterSW = 77;
			}
			if (CtrlSW == 12) {
				curObj.transform.position = new Vector3 (curPos.x, -255, curPos.z);
				EnterSW = 67;
			}
			if (CtrlSW == 13) {
				curObj.transform.position = new Vector3 (curPos.x, -255, curPos.z);
				EnterSW = 67;
			}
			if (CtrlSW == 14) {
				curObj.transform.position = new Vector3 (0, -20, -150);
				EnterSW = 82;
			}
			if (CtrlSW == 15) {
				curObj.transform.position = new Vector3 (0, -20, -150);
				EnterSW = 82;
			}
			if (CtrlSW == 16) {
				curObj.transform.position = new Vector3 (150, -255, -130);
				EnterSW = 208;
			}
			if (CtrlSW == 17) {
				curObj.transform.position = new Vector3 (-150, -255, -130);
				EnterSW = 208;
			}
			if (CtrlSW == 101) {
				curObj.transform.position = new Vector3 (-130, -270, -110);
				EnterSW = 106;
			}
			if (CtrlSW == 104) {
				curObj.transform.position = new Vector3 (140, -85, -110);
				EnterSW = 128;
			}
			if (CtrlSW == 105) {
				curObj.transform.position = new Vector3 (-150, -85, -110);
				EnterSW = 128;
			}
			if (CtrlSW == 106) {
				curObj.transform.position = new Vector3 (0, -20, -150);
				EnterSW = 132;
			}
			if (CtrlSW == 107) {
				curObj.transform.position = new Vector3 (0, -20, -150);
				EnterSW = 132;
			}
			if (CtrlSW == 110) {
				curObj.transform.position = new Vector3 (140, -157, -110);
				EnterSW = 156;
			}
			if (CtrlSW == 111) {
				curObj.transform.position = new Vector3 (-150, -157, -110);
				EnterSW = 156;
			}
			if (CtrlSW == 112) {
				curObj.transform.position = new Vector3 (150, -255, -130);
				EnterSW = 167;
			}
			if (CtrlSW == 113) {
				curObj.transform.position = new Vector3 (-150, -255, -130);
				EnterSW = 167;
			}
			if (CtrlSW == 114) {
				curObj.transform.position = new Vector3 (-150, -255, -130);
				EnterSW = 174;
			}
			if (CtrlSW == 115) {
				curObj.transform.position = new Vector3 (-150, -255, -130);
				EnterSW = 174;
			}
			if (CtrlSW == 116) {
				curObj.transform.position = new Vector3 (145, -270, -110);
				EnterSW = 186;
			}
			if (CtrlSW == 117) {
				curObj.transform.position = new Vector3 (145, -270, -110);
				EnterSW = 186;
			}
			if (CtrlSW == 995) {
				curObj.transform.position = new Vector3 (120, -25, 110);
				EnterSW = 997;
			}
			if (CtrlSW == 2) {
				EnterSW = 43;
			}
			if (CtrlSW == 11) {
				EnterSW = 59;
			}
			// List modes show Cursor190 on the bar's right slot, park Cursor290 at z 100, and
			// store that slot's code.
			if (CtrlSW == 102) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (190, -267, -110);
				EnterSW = 123;
				GameObject.Find ("Cursor290").transform.position = new Vector3 (190, -267, 100);
			}
			if (CtrlSW == 103) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (190, -267, -110);
				EnterSW = 124;
				GameObject.Find ("Cursor290").transform.position = new Vector3 (190, -267, 100);
			}
			if (CtrlSW == 108) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (190, -267, -110);
				EnterSW = 151;
				GameObject.Find ("Cursor290").transform.position = new Vector3 (190, -267, 100);
			}
			if (CtrlSW == 109) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (190, -267, -110);
				EnterSW = 151;
				GameObject.Find ("Cursor290").transform.position = new Vector3 (190, -267, 100);
			}
			// Warp cancel activates the lower right spot (Cursor190, layer 10), parks Cursor110 at
			// z 100 with layer 0, and stores 194.
			if (CtrlSW == 118) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (95, -120, -220);
				EnterSW = 194;
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-135, 120, 100);
				GameObject.Find ("Cursor190").layer = 10;
				GameObject.Find ("Cursor110").layer = 0;
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE02Play");
			return;
		}
		//ボタン
		if (inpTenSw >= 7 && inpTenSw <= 9) {
			// Pad codes 7 to 9, with 8 also coming from KeySetProc. Code 7 plays SE04 and the
			// others SE01. Code 8 calls CPositionSet.CtrlPositionChange and stores nothing; 7 and
			// 9 are stored in EnterSW as they are, whatever screen is open.
			if (inpTenSw == 7) {
				GameObject.Find ("SEPlayer").SendMessage ("SE04Play");
			}
			if (inpTenSw != 7) {
				GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			}
			if (inpTenSw == 8) {
				CPositionSet.CtrlPositionChange (); //画面情報表示
			}
			if (inpTenSw != 8) {
				EnterSW = inpTenSw;
			}
			return;
		}
		//メニュー画面//////////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw >= 11 && inpTenSw <= 18) {
			// Menu bar choices 11 to 18 snap the cursor onto the chosen slot at y -267 before the
			// code is stored, so a tap and a key leave the cursor in the same place. Code 14 goes
			// to x 120 for UDB.Matagi.ID 1 and to 240 for every other ID.
			if (inpTenSw == 11) {
				curObj.transform.position = new Vector3 (-240, -267, -110);
			}
			if (inpTenSw == 12) {
				curObj.transform.position = new Vector3 (-120, -267, -110);
			}
			if (inpTenSw == 13) {
				curObj.transform.position = new Vector3 (0, -267, -110);
			}
			if (inpTenSw == 15) {
				curObj.transform.position = new Vector3 (240, -267, -110);
			}
			if (inpTenSw == 16) {
				curObj.transform.position = new Vector3 (0, -267, -110);
			}
			if (inpTenSw == 17) {
				curObj.transform.position = new Vector3 (0, -267, -110);
			}
			if (inpTenSw == 18) {
				curObj.transform.position = new Vector3 (0, -267, -110);
			}
			if (inpTenSw == 14 && UDB.Matagi.ID != 1) {
				curObj.transform.position = new Vector3 (240, -267, -110);
			}
			if (inpTenSw == 14 && UDB.Matagi.ID == 1) {
				curObj.transform.position = new Vector3 (120, -267, -110);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		//KENG画面//////////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw >= 21 && inpTenSw <= 25) {
			// UseKeng 1 bar: codes 21 to 25 map to x -240 through 240 in steps of 120.
			if (inpTenSw == 21) {
				curObj.transform.position = new Vector3 (-240, -267, -110);
			}
			if (inpTenSw == 22) {
				curObj.transform.position = new Vector3 (-120, -267, -110);
			}
			if (inpTenSw == 23) {
				curObj.transform.position = new Vector3 (0, -267, -110);
			}
			if (inpTenSw == 24) {
				curObj.transform.position = new Vector3 (120, -267, -110);
			}
			if (inpTenSw == 25) {
				curObj.transform.position = new Vector3 (240, -267, -110);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		//手持アイテム//////////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw >= 31 && inpTenSw <= 40) {
			// An item grid slot is taken only when its label (GuiItem01 to GuiItem10) has text. An
			// empty slot is ignored without a sound, and EnterSW stays 0. Codes 31 to 35 are the
			// left column and 36 to 40 the right.
			short canFlg = 0;
			if (inpTenSw == 31 && GameObject.Find ("GuiItem01").GetComponent<GUIText> ().text != string.Empty) {
				curObj.transform.position = new Vector3 (-145, 130, -110);
				canFlg = 1;
			}
			if (inpTenSw == 32 && GameObject.Find ("GuiItem02").GetComponent<GUIText> ().text != string.Empty) {
				curObj.transform.position = new Vector3 (-145, 50, -110);
				canFlg = 1;
			}
			if (inpTenSw == 33 && GameObject.Find ("GuiItem03").GetComponent<GUIText> ().text != string.Empty) {
				curObj.transform.position = new Vector3 (-145, -30, -110);
				canFlg = 1;
			}
			if (inpTenSw == 34 && GameObject.Find ("GuiItem04").GetComponent<GUIText> ().text != string.Empty) {
				curObj.transform.position = new Vector3 (-145, -110, -110);
				canFlg = 1;
			}
			if (inpTenSw == 35 && GameObject.Find ("GuiItem05").GetComponent<GUIText> ().text != string.Empty) {
				curObj.transform.position = new Vector3 (-145, -190, -110);
				canFlg = 1;
			}
			if (inpTenSw == 36 && GameObject.Find ("GuiItem06").GetComponent<GUIText> ().text != string.Empty) {
				curObj.transform.position = new Vector3 (145, 130, -110);
				canFlg = 1;
			}
			if (inpTenSw == 37 && GameObject.Find ("GuiItem07").GetComponent<GUIText> ().text != string.Empty) {
				curObj.transform.position = new Vector3 (145, 50, -110);
				canFlg = 1;
			}
			if (inpTenSw == 38 && GameObject.Find ("GuiItem08").GetComponent<GUIText> ().text != string.Empty) {
				curObj.transform.position = new Vector3 (145, -30, -110);
				canFlg = 1;
			}
			if (inpTenSw == 39 && GameObject.Find ("GuiItem09").GetComponent<GUIText> ().text != string.Empty) {
				curObj.transform.position = new Vector3 (145, -110, -110);
				canFlg = 1;
			}
			if (inpTenSw == 40 && GameObject.Find ("GuiItem10").GetComponent<GUIText> ().text != string.Empty) {
				curObj.transform.position = new Vector3 (145, -190, -110);
				canFlg = 1;
			}
			
			if (canFlg == 1) {
				GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
				EnterSW = inpTenSw;
			}
		}
		if (inpTenSw >= 41 && inpTenSw <= 43) {
			// The bottom row (41, 42) and the mode 2 tap (43) are always accepted. Only 41 and 42
			// move Cursor290.
			if (inpTenSw == 41) {
				GameObject.Find ("Cursor290").transform.position = new Vector3 (-145, -270, -110);
			}
			if (inpTenSw == 42) {
				GameObject.Find ("Cursor290").transform.position = new Vector3 (145, -270, -110);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		//師匠イベント/////////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw >= 50 && inpTenSw <= 58) {
			// Choices 50 to 58 are taken only when their wkUseSW entry is 0; 50 and 51 share entry
			// 0 and the first position. The sound plays even when a choice is refused. Mode 3 uses
			// columns 70 and 190, mode 4 columns -190 and -70.
			short canFlg = 0;
			if (inpTenSw >= 50 && inpTenSw <= 51 && CtrlSW == 3 && wkUseSW [0] == 0) {
				curObj.transform.position = new Vector3 (70, 35, -130);
				canFlg = 1;
			}
			if (inpTenSw >= 50 && inpTenSw <= 51 && CtrlSW == 4 && wkUseSW [0] == 0) {
				curObj.transform.position = new Vector3 (-190, 35, -130);
				canFlg = 1;
			}
			if (inpTenSw == 52 && CtrlSW == 3 && wkUseSW [1] == 0) {
				curObj.transform.position = new Vector3 (70, -45, -130);
				canFlg = 1;
			}
			if (inpTenSw == 52 && CtrlSW == 4 && wkUseSW [1] == 0) {
				curObj.transform.position = new Vector3 (-190, -45, -130);
				canFlg = 1;
			}
			if (inpTenSw == 53 && CtrlSW == 3 && wkUseSW [2] == 0) {
				curObj.transform.position = new Vector3 (70, -125, -130);
				canFlg = 1;
			}
			if (inpTenSw == 53 && CtrlSW == 4 && wkUseSW [2] == 0) {
				curObj.transform.position = new Vector3 (-190, -125, -130);
				canFlg = 1;
			}
			if (inpTenSw == 54 && CtrlSW == 3 && wkUseSW [3] == 0) {
				curObj.transform.position = new Vector3 (70, -205, -130);
				canFlg = 1;
			}
			if (inpTenSw == 54 && CtrlSW == 4 && wkUseSW [3] == 0) {
				curObj.transform.position = new Vector3 (-190, -205, -130);
				canFlg = 1;
			}
			if (inpTenSw == 55 && CtrlSW == 3 && wkUseSW [4] == 0) {
				curObj.transform.position = new Vector3 (190, 35, -130);
				canFlg = 1;
			}
			if (inpTenSw == 55 && CtrlSW == 4 && wkUseSW [4] == 0) {
				curObj.transform.position = new Vector3 (-70, 35, -130);
				canFlg = 1;
			}
			if (inpTenSw == 56 && CtrlSW == 3 && wkUseSW [5] == 0) {
				curObj.transform.position = new Vector3 (190, -45, -130);
				canFlg = 1;
			}
			if (inpTenSw == 56 && CtrlSW == 4 && wkUseSW [5] == 0) {
				curObj.transform.position = new Vector3 (-70, -45, -130);
				canFlg = 1;
			}
			if (inpTenSw == 57 && CtrlSW == 3 && wkUseSW [6] == 0) {
				curObj.transform.position = new Vector3 (190, -125, -130);
				canFlg = 1;
			}
			if (inpTenSw == 57 && CtrlSW == 4 && wkUseSW [6] == 0) {
				curObj.transform.position = new Vector3 (-70, -125, -130);
				canFlg = 1;
			}
			if (inpTenSw == 58 && CtrlSW == 3 && wkUseSW [7] == 0) {
				curObj.transform.position = new Vector3 (190, -205, -130);
				canFlg = 1;
			}
			if (inpTenSw == 58 && CtrlSW == 4 && wkUseSW [7] == 0) {
				curObj.transform.position = new Vector3 (-70, -205, -130);
				canFlg = 1;
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			if (canFlg == 1) {
				EnterSW = inpTenSw;
			}
		}
		// Mode 11 tap. The stored code defaults to 59. When wkWatSob is 2 it becomes wkSjPos + 30
		// if wkMoraID is at least 1 (wkSjPos 4 gives 34), or 52 otherwise. wkSokSob 2 gives 50; it
		// is checked last and wins.
		if (inpTenSw == 59) {
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
			if (wkMoraID >= 1 && wkWatSob == 2) {
				EnterSW = (short)(wkSjPos + 30);
			}
			if (wkMoraID == 0 && wkWatSob == 2) {
				EnterSW = 52;
			}
			if (wkSokSob == 2) {
				EnterSW = 50;
			}
		}
		//着脱画面/////////////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw >= 61 && inpTenSw <= 77) {
			// Party rows 61-67 and 71-77. The PartyMembers variant is 2 for codes below 70 and 1
			// from 70 up, but 3 on screens 12 and 13 whatever the code. Rows 1 to 6 are accepted
			// only when their field is not "0"; the bottom row is always accepted. x is 150 on
			// screens 5, 7 and 12 and -150 on 6, 8 and 13.
			short pcID = 0;
			if (inpTenSw < 70) {
				pcID = 2;
			}
			if (inpTenSw >= 70) {
				pcID = 1;
			}
			if (CtrlSW >= 12 && CtrlSW <= 13) { //キャラクター武器
				pcID = 3;
			}
			string[] aarps = PartyMembers (UDB.Matagi.ItemShort [0], pcID).Split (',');
			float xGetP = 0;
			short canFlg = 0;
			if (CtrlSW == 5 || CtrlSW == 7 || CtrlSW == 12) {
				xGetP = 150f;
			}
			if (CtrlSW == 6 || CtrlSW == 8 || CtrlSW == 13) {
				xGetP = -150f;
			}
			if (inpTenSw == 61 || inpTenSw == 71) {
				if (aarps [1] != "0") {
					curObj.transform.position = new Vector3 (xGetP, 225, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 62 || inpTenSw == 72) {
				if (aarps [2] != "0") {
					curObj.transform.position = new Vector3 (xGetP, 145, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 63 || inpTenSw == 73) {
				if (aarps [3] != "0") {
					curObj.transform.position = new Vector3 (xGetP, 65, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 64 || inpTenSw == 74) {
				if (aarps [4] != "0") {
					curObj.transform.position = new Vector3 (xGetP, -15, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 65 || inpTenSw == 75) {
				if (aarps [5] != "0") {
					curObj.transform.position = new Vector3 (xGetP, -95, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 66 || inpTenSw == 76) {
				if (aarps [6] != "0") {
					curObj.transform.position = new Vector3 (xGetP, -175, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 67 || inpTenSw == 77) {
				curObj.transform.position = new Vector3 (xGetP, -255, -130);
				canFlg = 1;
			}
			
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			if (canFlg == 1) {
				EnterSW = inpTenSw;
			}
		}
		//名前登録画面
		if (inpTenSw >= 81 && inpTenSw <= 83) {
			// Name entry buttons snap Cursor110 onto x -110, 0 or 110 at y -20, z -150 and store
			// 81 to 83 without further checks.
			if (inpTenSw == 81) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-110, -20, -150);
			}
			if (inpTenSw == 82) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (0, -20, -150);
			}
			if (inpTenSw == 83) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (110, -20, -150);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		//魔法画面
		if (inpTenSw >= 101 && inpTenSw <= 106) {
			// Magic rows 101 to 105 are refused when their label (Gui01B to Gui05B) has the
			// material colour KDB.Iro[4]; 106 is always taken. The cursor is written only for an
			// accepted row, but the sound plays either way.
			short canFlg = 0;
			if (inpTenSw == 101 && GameObject.Find ("Gui01B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
				curPos = new Vector3 (-130, 130, -110);
				canFlg = 1;
			}
			if (inpTenSw == 102 && GameObject.Find ("Gui02B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {				
				curPos = new Vector3 (-130, 50, -110);
				canFlg = 1;
			}
			if (inpTenSw == 103 && GameObject.Find ("Gui03B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {				
				curPos = new Vector3 (-130, -30, -110);
				canFlg = 1;
			}
			if (inpTenSw == 104 && GameObject.Find ("Gui04B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {				
				curPos = new Vector3 (-130, -110, -110);
				canFlg = 1;
			}
			if (inpTenSw == 105 && GameObject.Find ("Gui05B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {				
				curPos = new Vector3 (-130, -190, -110);
				canFlg = 1;
			}
			if (inpTenSw == 106) {
				curPos = new Vector3 (-130, -270, -110);
				canFlg = 1;
			}
			
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			if (canFlg == 1) {
				curObj.transform.position = curPos;
				EnterSW = inpTenSw;
			}
		}
		//着脱選択リスト///////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw >= 111 && inpTenSw <= 120) {
			// List rows 111 to 120 need text in labels I003b to I012b, in the same order. An
			// accepted row parks Cursor190 at z 100 and moves Cursor290 onto the row.
			Vector3 curPos1 = GameObject.Find ("Cursor290").transform.position;
			short canFlg = 0;
			if (inpTenSw == 111 && GameObject.Find ("I003b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (-150, 152, -110);
				canFlg = 1;
			}
			if (inpTenSw == 112 && GameObject.Find ("I004b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (140, 152, -110);
				canFlg = 1;
			}
			if (inpTenSw == 113 && GameObject.Find ("I005b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (-150, 72, -110);
				canFlg = 1;
			}
			if (inpTenSw == 114 && GameObject.Find ("I006b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (140, 72, -110);
				canFlg = 1;
			}
			if (inpTenSw == 115 && GameObject.Find ("I007b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (-150, -8, -110);
				canFlg = 1;
			}
			if (inpTenSw == 116 && GameObject.Find ("I008b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (140, -8, -110);
				canFlg = 1;
			}
			if (inpTenSw == 117 && GameObject.Find ("I009b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (-150, -88, -110);
				canFlg = 1;
			}
			if (inpTenSw == 118 && GameObject.Find ("I010b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (140, -88, -110);
				canFlg = 1;
			}
			if (inpTenSw == 119 && GameObject.Find ("I011b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (-150, -168, -110);
				canFlg = 1;
			}
			if (inpTenSw == 120 && GameObject.Find ("I012b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (140, -168, -110);
				canFlg = 1;
			}
			
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			if (canFlg == 1) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (-190, -267, 100);
				GameObject.Find ("Cursor290").transform.position = curPos1;
				EnterSW = inpTenSw;
			}
		}
		// Bar slots park Cursor290 and show Cursor190 on the slot; 123 and 124 share the right
		// slot.
		if (inpTenSw >= 121 && inpTenSw <= 124) {
			GameObject.Find ("Cursor290").transform.position = new Vector3 (-150, -267, 100);
			if (inpTenSw == 121) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (-190, -267, -110);
			}
			if (inpTenSw == 122) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (0, -267, -110);
			}
			if (inpTenSw == 123) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (190, -267, -110);
			}
			if (inpTenSw == 124) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (190, -267, -110);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		// Move menu first row. Here canFlg marks refusal, set when GuiMu1 has the colour
		// KDB.Iro[4]. Otherwise Cursor210 goes to the first row on the mode's side and 125 is
		// stored.
		if (inpTenSw == 125) {
			short canFlg = 0;
			if (GameObject.Find ("GuiMu1").GetComponent<GUIText> ().material.color == (Color)KDB.Iro [4]) {
				canFlg = 1;
			}
			if (CtrlSW == 104 && canFlg == 0) {
				GameObject.Find ("Cursor210").transform.position = new Vector3 (140, 155, -110);
			}
			if (CtrlSW == 105 && canFlg == 0) {
				GameObject.Find ("Cursor210").transform.position = new Vector3 (-150, 155, -110);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			if (canFlg == 0) {
				EnterSW = inpTenSw;
			}
		}
		// Rows 126 to 128 are always accepted; x is 140 for mode 104 and -150 for 105.
		if (inpTenSw >= 126 && inpTenSw <= 128) {
			if (CtrlSW == 104 && inpTenSw == 126) {
				GameObject.Find ("Cursor210").transform.position = new Vector3 (140, 75, -110);
			}
			if (CtrlSW == 104 && inpTenSw == 127) {
				GameObject.Find ("Cursor210").transform.position = new Vector3 (140, -5, -110);
			}
			if (CtrlSW == 104 && inpTenSw == 128) {
				GameObject.Find ("Cursor210").transform.position = new Vector3 (140, -85, -110);
			}
			if (CtrlSW == 105 && inpTenSw == 126) {
				GameObject.Find ("Cursor210").transform.position = new Vector3 (-150, 75, -110);
			}
			if (CtrlSW == 105 && inpTenSw == 127) {
				GameObject.Find ("Cursor210").transform.position = new Vector3 (-150, -5, -110);
			}
			if (CtrlSW == 105 && inpTenSw == 128) {
				GameObject.Find ("Cursor210").transform.position = new Vector3 (-150, -85, -110);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		//移動名前変更
		if (inpTenSw >= 131 && inpTenSw <= 133) {
			// Same as the name entry buttons, for codes 131 to 133.
			if (inpTenSw == 131) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-110, -20, -150);
			}
			if (inpTenSw == 132) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (0, -20, -150);
			}
			if (inpTenSw == 133) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (110, -20, -150);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		//移動選択リスト///////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw >= 141 && inpTenSw <= 150) {
			// Same as the list rows, for 141 to 150, using the same I003b to I012b labels.
			Vector3 curPos1 = GameObject.Find ("Cursor290").transform.position;
			short canFlg = 0;
			if (inpTenSw == 141 && GameObject.Find ("I003b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (-150, 152, -110);
				canFlg = 1;
			}
			if (inpTenSw == 142 && GameObject.Find ("I004b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (140, 152, -110);
				canFlg = 1;
			}
			if (inpTenSw == 143 && GameObject.Find ("I005b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (-150, 72, -110);
				canFlg = 1;
			}
			if (inpTenSw == 144 && GameObject.Find ("I006b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (140, 72, -110);
				canFlg = 1;
			}
			if (inpTenSw == 145 && GameObject.Find ("I007b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (-150, -8, -110);
				canFlg = 1;
			}
			if (inpTenSw == 146 && GameObject.Find ("I008b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (140, -8, -110);
				canFlg = 1;
			}
			if (inpTenSw == 147 && GameObject.Find ("I009b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (-150, -88, -110);
				canFlg = 1;
			}
			if (inpTenSw == 148 && GameObject.Find ("I010b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (140, -88, -110);
				canFlg = 1;
			}
			if (inpTenSw == 149 && GameObject.Find ("I011b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (-150, -168, -110);
				canFlg = 1;
			}
			if (inpTenSw == 150 && GameObject.Find ("I012b").GetComponent<GUIText> ().text != string.Empty) {
				curPos1 = new Vector3 (140, -168, -110);
				canFlg = 1;
			}
			
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			if (canFlg == 1) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (-190, -267, 100);
				GameObject.Find ("Cursor290").transform.position = curPos1;
				EnterSW = inpTenSw;
			}
		}
		// Move list bar: Cursor190 shows on x 190 for 151 or x 0 for 157, and Cursor290 is parked.
		if (inpTenSw == 151 || inpTenSw == 157) { //移動やめる
			if (inpTenSw == 151) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (190, -267, -110);
			}
			if (inpTenSw == 157) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (0, -267, -110);
			}
			GameObject.Find ("Cursor290").transform.position = new Vector3 (190, -267, 100);
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		// The first and last move targets (152, 156) are always accepted; x is 140 for mode 110
		// and -150 for 111.
		if (inpTenSw == 152 || inpTenSw == 156) {
			if (CtrlSW == 110 && inpTenSw == 152) {
				curObj.transform.position = new Vector3 (140, 163, -110);
			}
			if (CtrlSW == 110 && inpTenSw == 156) {
				curObj.transform.position = new Vector3 (140, -157, -110);
			}
			if (CtrlSW == 111 && inpTenSw == 152) {
				curObj.transform.position = new Vector3 (-150, 163, -110);
			}
			if (CtrlSW == 111 && inpTenSw == 156) {
				curObj.transform.position = new Vector3 (-150, -157, -110);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		// The middle move targets 153 to 155 are refused when GuiMu2, GuiMu3 or GuiMu4
		// respectively has the colour KDB.Iro[4]. canFlg[3] records acceptance.
		if (inpTenSw >= 153 && inpTenSw <= 155) {
			short[] canFlg = new short[4];
			if (GameObject.Find ("GuiMu2").GetComponent<GUIText> ().material.color == (Color)KDB.Iro [4]) {
				canFlg [0] = 1;
			}
			if (GameObject.Find ("GuiMu3").GetComponent<GUIText> ().material.color == (Color)KDB.Iro [4]) {
				canFlg [1] = 1;
			}
			if (GameObject.Find ("GuiMu4").GetComponent<GUIText> ().material.color == (Color)KDB.Iro [4]) {
				canFlg [2] = 1;
			}
			if (CtrlSW == 110 && inpTenSw == 153 && canFlg [0] == 0) {
				curObj.transform.position = new Vector3 (140, 83, -110);
				canFlg [3] = 1;
			}
			if (CtrlSW == 110 && inpTenSw == 154 && canFlg [1] == 0) {
				curObj.transform.position = new Vector3 (140, 3, -110);
				canFlg [3] = 1;
			}
			if (CtrlSW == 110 && inpTenSw == 155 && canFlg [2] == 0) {
				curObj.transform.position = new Vector3 (140, -77, -110);
				canFlg [3] = 1;
			}
			if (CtrlSW == 111 && inpTenSw == 153 && canFlg [0] == 0) {
				curObj.transform.position = new Vector3 (-150, 83, -110);
				canFlg [3] = 1;
			}
			if (CtrlSW == 111 && inpTenSw == 154 && canFlg [1] == 0) {
				curObj.transform.position = new Vector3 (-150, 3, -110);
				canFlg [3] = 1;
			}
			if (CtrlSW == 111 && inpTenSw == 155 && canFlg [2] == 0) {
				curObj.transform.position = new Vector3 (-150, -77, -110);
				canFlg [3] = 1;
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			if (canFlg [3] == 1) {
				EnterSW = inpTenSw;
			}
		}
		//着脱選択リスト///////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw >= 161 && inpTenSw <= 174) {
			// Equipment choice rows: row n of 161-167 or 168-174 is refused when its label (Gui11B
			// to Gui17B) has the colour KDB.Iro[4]. x is -150 for modes 113 and 115 and 150
			// otherwise. curObj is written in both cases, but a refused row leaves curPos at the
			// cursor's own position, so the cursor stays put.
			short canFlg = 0;
			float xGetP = 150f;
			if (CtrlSW == 113 || CtrlSW == 115) {
				xGetP = -150f;
			}
			if (inpTenSw == 161 || inpTenSw == 168) {
				if (GameObject.Find ("Gui11B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, 225, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 162 || inpTenSw == 169) {
				if (GameObject.Find ("Gui12B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, 145, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 163 || inpTenSw == 170) {
				if (GameObject.Find ("Gui13B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, 65, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 164 || inpTenSw == 171) {
				if (GameObject.Find ("Gui14B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, -15, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 165 || inpTenSw == 172) {
				if (GameObject.Find ("Gui15B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, -95, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 166 || inpTenSw == 173) {
				if (GameObject.Find ("Gui16B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, -175, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 167 || inpTenSw == 174) {
				if (GameObject.Find ("Gui17B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, -255, -130);
					canFlg = 1;
				}
			}
			
			curObj.transform.position = curPos;
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			if (canFlg == 1) {
				EnterSW = inpTenSw;
			}
		}
		//ワープ画面//////////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw >= 175 && inpTenSw <= 184) {
			// Warp source slots. wkID = code - 175 picks the label, so 178 gives index 3 and
			// GuiItem04. A slot needs text and a colour other than KDB.Iro[4]. The sound plays
			// only when the slot is accepted.
			short canFlg = 0;
			short wkID = (short)(inpTenSw - 175);
			string[] aarpGM = new string[] { "GuiItem01", "GuiItem02", "GuiItem03", "GuiItem04", "GuiItem05", 
				"GuiItem06", "GuiItem07", "GuiItem08", "GuiItem09", "GuiItem10" };
			string bmTex = GameObject.Find (aarpGM [wkID]).GetComponent<GUIText> ().text;
			GameObject objWari = GameObject.Find (aarpGM [wkID]);
			if (inpTenSw == 175 && bmTex != string.Empty && objWari.GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
				curObj.transform.position = new Vector3 (-145, 130, -110);
				canFlg = 1;
			}
			if (inpTenSw == 176 && bmTex != string.Empty && objWari.GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
				curObj.transform.position = new Vector3 (-145, 50, -110);
				canFlg = 1;
			}
			if (inpTenSw == 177 && bmTex != string.Empty && objWari.GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
				curObj.transform.position = new Vector3 (-145, -30, -110);
				canFlg = 1;
			}
			if (inpTenSw == 178 && bmTex != string.Empty && objWari.GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
				curObj.transform.position = new Vector3 (-145, -110, -110);
				canFlg = 1;
			}
			if (inpTenSw == 179 && bmTex != string.Empty && objWari.GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
				curObj.transform.position = new Vector3 (-145, -190, -110);
				canFlg = 1;
			}
			if (inpTenSw == 180 && bmTex != string.Empty && objWari.GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
				curObj.transform.position = new Vector3 (145, 130, -110);
				canFlg = 1;
			}
			if (inpTenSw == 181 && bmTex != string.Empty && objWari.GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
				curObj.transform.position = new Vector3 (145, 50, -110);
				canFlg = 1;
			}
			if (inpTenSw == 182 && bmTex != string.Empty && objWari.GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
				curObj.transform.position = new Vector3 (145, -30, -110);
				canFlg = 1;
			}
			if (inpTenSw == 183 && bmTex != string.Empty && objWari.GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
				curObj.transform.position = new Vector3 (145, -110, -110);
				canFlg = 1;
			}
			if (inpTenSw == 184 && bmTex != string.Empty && objWari.GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
				curObj.transform.position = new Vector3 (145, -190, -110);
				canFlg = 1;
			}
			
			if (canFlg == 1) {
				GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
				EnterSW = inpTenSw;
			}
		}
		// Warp source bottom row (185, 186), always accepted.
		if (inpTenSw >= 185 && inpTenSw <= 186) {
			if (inpTenSw == 185) {
				GameObject.Find ("Cursor290").transform.position = new Vector3 (-145, -270, -110);
			}
			if (inpTenSw == 186) {
				GameObject.Find ("Cursor290").transform.position = new Vector3 (145, -270, -110);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		if (inpTenSw >= 185 && inpTenSw <= 186) {
			if (inpTenSw == 185) {
				GameObject.Find ("Cursor290").transform.position = new Vector3 (-145, -270, -110);
			}
			if (inpTenSw == 186) {
				GameObject.Find ("Cursor290").transform.position = new Vector3 (145, -270, -110);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		// Upper warp spots: Cursor110 moves onto the spot at z -220 with layer 10. Cursor190 is
		// parked at z 100 on the spot's side: x -95 for 187, 189 and 191, and 95 for the others.
		if (inpTenSw >= 187 && inpTenSw <= 192) {
			GameObject.Find ("Cursor110").layer = 10;
			GameObject.Find ("Cursor190").layer = 0;
			if (inpTenSw == 187 || inpTenSw == 189 || inpTenSw == 191) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (-95, -120, 100);
			}
			if (inpTenSw == 188 || inpTenSw == 190 || inpTenSw == 192) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (95, -120, 100);
			}
			if (inpTenSw == 187) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-135, 120, -220);
			}
			if (inpTenSw == 188) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (135, 120, -220);
			}
			if (inpTenSw == 189) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-135, 40, -220);
			}
			if (inpTenSw == 190) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (135, 40, -220);
			}
			if (inpTenSw == 191) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-135, -40, -220);
			}
			if (inpTenSw == 192) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (135, -40, -220);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		// Lower warp spots: Cursor190 becomes active at z -220 on the chosen side, and Cursor110
		// is parked at z 100 at the same x, y 120.
		if (inpTenSw >= 193 && inpTenSw <= 194) {
			GameObject.Find ("Cursor110").layer = 0;
			GameObject.Find ("Cursor190").layer = 10;
			GameObject.Find ("Cursor110").transform.position = new Vector3 (-135, 120, 100);
			if (inpTenSw == 193) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (-95, 120, 100);
			}
			if (inpTenSw == 194) {
				GameObject.Find ("Cursor110").transform.position = new Vector3 (95, 120, 100);
			}
			if (inpTenSw == 193) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (-95, -120, -220);
			}
			if (inpTenSw == 194) {
				GameObject.Find ("Cursor190").transform.position = new Vector3 (95, -120, -220);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = inpTenSw;
		}
		
		//能力選択リスト///////////////////////////////////////////////////////////////////////////////////////////////
		if (inpTenSw >= 195 && inpTenSw <= 208) {
			// Ability rows follow the equipment choice rules with labels Gui11B to Gui17B; x is
			// 150 in mode 16 and -150 in mode 17.
			short canFlg = 0;
			float xGetP = 0;
			if (CtrlSW == 16) {
				xGetP = 150f;
			}
			if (CtrlSW == 17) {
				xGetP = -150f;
			}
			if (inpTenSw == 195 || inpTenSw == 202) {
				if (GameObject.Find ("Gui11B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, 225, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 196 || inpTenSw == 203) {
				if (GameObject.Find ("Gui12B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, 145, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 197 || inpTenSw == 204) {
				if (GameObject.Find ("Gui13B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, 65, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 198 || inpTenSw == 205) {
				if (GameObject.Find ("Gui14B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, -15, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 199 || inpTenSw == 206) {
				if (GameObject.Find ("Gui15B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, -95, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 200 || inpTenSw == 207) {
				if (GameObject.Find ("Gui16B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, -175, -130);
					canFlg = 1;
				}
			}
			if (inpTenSw == 201 || inpTenSw == 208) {
				if (GameObject.Find ("Gui17B").GetComponent<GUIText> ().material.color != (Color)KDB.Iro [4]) {
					curPos = new Vector3 (xGetP, -255, -130);
					canFlg = 1;
				}
			}
			curObj.transform.position = curPos;
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			if (canFlg == 1) {
				EnterSW = inpTenSw;
			}
		}
		// Check box toggle. Errtgl0 at z -150 counts as shown, so the two images swap z between
		// -150 and 100. ChkBox becomes 1 when Errtgl1 is now in front and 0 otherwise. EnterSW 303
		// is stored in every case.
		if (inpTenSw == 993) {
			if (GameObject.Find ("Errtgl0").transform.position.z == -150f) {
				GameObject.Find ("Errtgl0").transform.position = new Vector3 (-148, 61, 100);
				GameObject.Find ("Errtgl1").transform.position = new Vector3 (-148, 61, -150);
				ChkBox = 1;
			} else {
				GameObject.Find ("Errtgl0").transform.position = new Vector3 (-148, 61, -150);
				GameObject.Find ("Errtgl1").transform.position = new Vector3 (-148, 61, 100);
				ChkBox = 0;
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = 303;
		}
		// Error answers: 996 and 997 snap the cursor onto x -120 or 120, while 998 and 999 leave
		// it. The code is stored as it is, except that ErrorSW 30 turns any of them into 304.
		if (inpTenSw >= 996 && inpTenSw <= 999) {
			if (inpTenSw == 996) {
				curObj.transform.position = new Vector3 (-120, -25, 110);
			}
			if (inpTenSw == 997) {
				curObj.transform.position = new Vector3 (120, -25, 110);
			}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			
			EnterSW = inpTenSw;
			if (ErrorSW == 30) {
				EnterSW = 304;
			}
		}
	}
}
