/*
 * Handles every IMGUI pass for the CSakaba screens. It picks the cursor object for the current
 * control state CtrlSW and makes it, or the ErrPoint marker while an error is shown, flash through
 * CPositionSet.Tenmetu. It collects one input code per pass from invisible buttons, the shared
 * control pad in KDB.KDB02CtrlBtn, the keyboard value Inkey, the mouse wheel, drag scrolling and
 * horizontal swipes. It then dispatches that code: 1–4 move the cursor, 5 turns the cursor
 * position into the code a click on that item gives, 6 jumps to the back item, and selection codes
 * place the cursor, play a sound and store the code in EnterSW for other code to act on. List
 * screens share HnListPos and HnListLen with the Script_Itiran object, which is told to rebuild
 * whenever the visible window scrolls.
 */
using UnityEngine;
using System;

public partial class CSakaba : MonoBehaviour
{
	/// <summary>
	/// Unity calls OnGUI once per GUI event, so this can run several times in one frame, and
	/// counters such as EnterCnt count calls rather than frames. Each input source below assigns to
	/// the same local code, and nothing stops a later test from overwriting an earlier one. If a
	/// pass sees both a button click and a key, the one tested later wins. The cursor layout is
	/// matched by exact float values such as 232, -168 or -267, so every branch here must use the
	/// same numbers that the selection handlers near the end write back.
	/// </summary>
	private void OnGUI()
	{
		// While the help display flag is set, the pass returns before drawing anything, so the
		// screen takes no input at all.
		if (KDB.HelpDispSW)
		{
			return;
		}
		// These two calls run on every pass once help is off, before any check of CtrlSW, ErrorSW
		// or EnterSW.
		CPositionSet.KeyImgDisp(88);
		CPositionSet.HelpYudoTenmetu();
		// The input code for this pass. 0 means nothing happened, and the method returns at the
		// check after KeySetProc. 1 and 2 move up and down, 3 and 4 move left and right, 5
		// confirms and 6 cancels. 7 to 10 are passed straight to EnterSW, and larger values are
		// direct selection codes. 991, 996, 997 and 999 are the background, error-dialog and
		// error-dismiss codes.
		short num = 0;
		// List layout of the current screen. 0 means no scrolling list. 1 is a six-row list
		// (CtrlSW 2, 3, 21, 22). 2 is a ten-cell two-column list (CtrlSW 32). 3 is the same
		// two-column list with horizontal swipe as well (CtrlSW 49). It decides the drag-scroll
		// step, the tap hit test and the visible-row count used for clamping.
		short num2 = 0;
		// Set to 1 by the menu-style screens (0, 10, 31, 41 to 48, 51). When set, the extra EzySta
		// and HikPos buttons are drawn and the HaikText label is filled.
		short num3 = 0;
		// Chooses the prefix of the rebuild message sent to Script_Itiran. It stays 1 for most
		// list screens, where the prefix is "2" on CtrlSW 2 and "1" otherwise, and is set to 2 on
		// CtrlSW 21, 24 and 25, giving the prefix "3".
		short num4 = 1;
		// Cursor210 is the default active cursor and stays in use for every CtrlSW not named
		// below, such as 0, 10, 31, 48 and 493. Each following check may replace it. The checks
		// for CtrlSW 2, 22, 32 and 49 further down run after the plain ones, so they decide
		// between the row cursor and the bottom-row cursor Cursor190.
		GameObject gameObject = GameObject.Find("Cursor210");
		if (this.CtrlSW == 3)
		{
			gameObject = GameObject.Find("Cursor580");
		}
		if (this.CtrlSW == 14)
		{
			gameObject = GameObject.Find("Cursor590");
		}
		if (this.CtrlSW == 16)
		{
			gameObject = GameObject.Find("Cursor170");
		}
		if (this.CtrlSW == 21)
		{
			gameObject = GameObject.Find("Cursor580");
		}
		if (this.CtrlSW == 24)
		{
			gameObject = GameObject.Find("Cursor580");
		}
		if (this.CtrlSW == 25)
		{
			gameObject = GameObject.Find("Cursor580");
		}
		if (this.CtrlSW == 26)
		{
			gameObject = GameObject.Find("Cursor170");
		}
		if (this.CtrlSW == 32)
		{
			gameObject = GameObject.Find("Cursor290");
		}
		if (this.CtrlSW == 33)
		{
			gameObject = GameObject.Find("Cursor270");
		}
		if (this.CtrlSW == 34)
		{
			gameObject = GameObject.Find("Cursor270");
		}
		if (this.CtrlSW == 41)
		{
			gameObject = GameObject.Find("Cursor340");
		}
		if (this.CtrlSW == 42)
		{
			gameObject = GameObject.Find("Cursor420");
		}
		if (this.CtrlSW == 43)
		{
			gameObject = GameObject.Find("Cursor420");
		}
		if (this.CtrlSW == 44)
		{
			gameObject = GameObject.Find("Cursor420");
		}
		if (this.CtrlSW == 45)
		{
			gameObject = GameObject.Find("Cursor420");
		}
		if (this.CtrlSW == 46)
		{
			gameObject = GameObject.Find("Cursor140");
		}
		if (this.CtrlSW == 47)
		{
			gameObject = GameObject.Find("Cursor140");
		}
		if (this.CtrlSW == 49)
		{
			gameObject = GameObject.Find("Cursor290");
		}
		if (this.CtrlSW == 491)
		{
			gameObject = GameObject.Find("Cursor230");
		}
		if (this.CtrlSW == 492)
		{
			gameObject = GameObject.Find("Cursor230");
		}
		if (this.CtrlSW == 51)
		{
			gameObject = GameObject.Find("Cursor150");
		}
		if (this.CtrlSW == 15)
		{
			gameObject = GameObject.Find("Cursor080");
		}
		if (this.CtrlSW == 52)
		{
			gameObject = GameObject.Find("ErrPoint");
		}
		if (this.CtrlSW == 995)
		{
			gameObject = GameObject.Find("ErrCursor");
		}
		if (this.CtrlSW == -999)
		{
			gameObject = GameObject.Find("QuitCursor");
		}
		// On these list screens a row cursor sitting at y -267 means the bottom button row is
		// active, and that row is driven by Cursor190. For example, CtrlSW 2 with Cursor580 at y
		// -267 makes Cursor190 the cursor for this pass. The row cursor is read fresh from the
		// scene on every pass.
		if (this.CtrlSW == 2 && GameObject.Find("Cursor580").transform.position.y == -267f)
		{
			gameObject = GameObject.Find("Cursor190");
		}
		if (this.CtrlSW == 22 && GameObject.Find("Cursor580").transform.position.y == -267f)
		{
			gameObject = GameObject.Find("Cursor190");
		}
		if (this.CtrlSW == 32 && GameObject.Find("Cursor290").transform.position.y == -267f)
		{
			gameObject = GameObject.Find("Cursor190");
		}
		if (this.CtrlSW == 49 && GameObject.Find("Cursor290").transform.position.y == -267f)
		{
			gameObject = GameObject.Find("Cursor190");
		}
		// CtrlSW 2 and 22 set no cursor in the plain checks above, so these two checks give them
		// Cursor580 whenever it is not parked on the bottom row.
		if (this.CtrlSW == 2 && GameObject.Find("Cursor580").transform.position.y != -267f)
		{
			gameObject = GameObject.Find("Cursor580");
		}
		if (this.CtrlSW == 22 && GameObject.Find("Cursor580").transform.position.y != -267f)
		{
			gameObject = GameObject.Find("Cursor580");
		}
		// On rank screens 11 to 13, the shared KDB.PtRankPos picks among four cursor objects. 1–12
		// use Cursor080, 13–18 use Cursor340, 19–24 use Cursor090, and 25 (the bottom return row)
		// uses Cursor580. Any other value leaves the default Cursor210.
		if (this.CtrlSW >= 11 && this.CtrlSW <= 13)
		{
			if (KDB.PtRankPos >= 1 && KDB.PtRankPos <= 12)
			{
				gameObject = GameObject.Find("Cursor080");
			}
			if (KDB.PtRankPos >= 13 && KDB.PtRankPos <= 18)
			{
				gameObject = GameObject.Find("Cursor340");
			}
			if (KDB.PtRankPos >= 19 && KDB.PtRankPos <= 24)
			{
				gameObject = GameObject.Find("Cursor090");
			}
			if (KDB.PtRankPos == 25)
			{
				gameObject = GameObject.Find("Cursor580");
			}
		}
		// Snapshot of the active cursor's position taken before any movement. Every move and
		// confirm branch below compares against this copy, and a change only takes effect once it
		// is written back to transform.position. GameObject.Find returns null when no active
		// object has the name, so every cursor named for a reachable CtrlSW must exist and be
		// active in the scene.
		Vector3 position;
		position = gameObject.transform.position;
		// ErrorSW decides what flashes. 0, 4 and 24 flash the normal cursor. 1–3, 5–14 and 16–23
		// flash ErrPoint. 15 and any other value flash nothing.
		if (this.ErrorSW == 0)
		{
			CPositionSet.Tenmetu(gameObject);
		}
		if (this.ErrorSW == 1)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 2)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 3)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 4)
		{
			CPositionSet.Tenmetu(gameObject);
		}
		if (this.ErrorSW == 5)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 6)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 7)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 8)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 9)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 10)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 11)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 12)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 13)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 14)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 16)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 17)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 18)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 19)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 20)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 21)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 22)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 23)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (this.ErrorSW == 24)
		{
			CPositionSet.Tenmetu(gameObject);
		}
		// The name-entry field is drawn only on CtrlSW 26 with no error. It is drawn before the
		// EnterSW check so it stays on screen while a chosen action is pending. Its control name
		// "wkName" is what the focus tests further down look for. The field allows 18 characters,
		// but the text is cut to 8 later in the same pass.
		if (this.CtrlSW == 26 && this.ErrorSW == 0)
		{
			GUI.SetNextControlName("wkName");
			this.wkNameArea = GUI.TextField(new Rect(this.BPnm1p[4], this.BPnm1p[5], this.BPnm1p[6], this.BPnm1p[7]), this.wkNameArea, 18, this.NonSty);
		}
		// Once a choice has set EnterSW, later passes only advance EnterCnt and return. No input
		// is taken until other code clears EnterSW. A grid selection below can start EnterCnt
		// partway instead of at its current value.
		if (this.EnterSW >= 1)
		{
			this.EnterCnt += 1;
			return;
		}
		// Key image positions are reset only while the x value stored at Pkey[4] is 0.
		if (KDB.KDB02CtrlBtn.Pkey[4] == 0f)
		{
			CPositionSet.KeyImagePositionSetting();
		}
		// For ErrorSW 1–3, 5–14, 15 and 16–23, a full-screen invisible button covers the window,
		// and any click on it yields 999 (error dismissal). ErrorSW 4 and 24 are left out, so
		// those states keep the normal screen buttons and keyboard input.
		if (this.ErrorSW == 1 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 2 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 3 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 5 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 6 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 7 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 8 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 9 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 10 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 11 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 12 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 13 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 14 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 16 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 17 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 18 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 19 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 20 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 21 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 22 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 23 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		if (this.ErrorSW == 15 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		// The shared control pad from KDB.KDB02CtrlBtn is hit-tested on every pass, whatever
		// CtrlSW or ErrorSW is. Each pad button gives the same code a key press would and shows
		// feedback through KeyImgDisp with that code. The seven pad buttons here give codes 1 to
		// 7, and the Manu button below gives 9. Each rectangle is elements 4 to 7 of its array,
		// used as x, y, width and height.
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]), string.Empty, this.NonSty))
		{
			num = 1;
			CPositionSet.KeyImgDisp(1);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]), string.Empty, this.NonSty))
		{
			num = 2;
			CPositionSet.KeyImgDisp(2);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]), string.Empty, this.NonSty))
		{
			num = 3;
			CPositionSet.KeyImgDisp(3);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]), string.Empty, this.NonSty))
		{
			num = 4;
			CPositionSet.KeyImgDisp(4);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]), string.Empty, this.NonSty))
		{
			num = 5;
			CPositionSet.KeyImgDisp(5);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]), string.Empty, this.NonSty))
		{
			num = 6;
			CPositionSet.KeyImgDisp(6);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]), string.Empty, this.NonSty))
		{
			num = 7;
			CPositionSet.KeyImgDisp(7);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]), string.Empty, this.NonSty))
		{
			num = 9;
			CPositionSet.KeyImgDisp(9);
		}
		// Extra buttons for the swipe list on CtrlSW 49. HHei and HHe2 give -3, and MHei and MHe2
		// give -4. Those codes start the same page change as a swipe (EnterSW 304 or 305) further
		// down. The key image shown differs per button.
		if (this.CtrlSW == 49 && this.ErrorSW == 0)
		{
			if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.HHei[4], KDB.KDB02CtrlBtn.HHei[5], KDB.KDB02CtrlBtn.HHei[6], KDB.KDB02CtrlBtn.HHei[7]), string.Empty, this.NonSty))
			{
				num = -3;
				CPositionSet.KeyImgDisp(-3);
			}
			if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.MHei[4], KDB.KDB02CtrlBtn.MHei[5], KDB.KDB02CtrlBtn.MHei[6], KDB.KDB02CtrlBtn.MHei[7]), string.Empty, this.NonSty))
			{
				num = -4;
				CPositionSet.KeyImgDisp(-4);
			}
			if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.HHe2[4], KDB.KDB02CtrlBtn.HHe2[5], KDB.KDB02CtrlBtn.HHe2[6], KDB.KDB02CtrlBtn.HHe2[7]), string.Empty, this.NonSty))
			{
				num = -3;
				CPositionSet.KeyImgDisp(-5);
			}
			if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.MHe2[4], KDB.KDB02CtrlBtn.MHe2[5], KDB.KDB02CtrlBtn.MHe2[6], KDB.KDB02CtrlBtn.MHe2[7]), string.Empty, this.NonSty))
			{
				num = -4;
				CPositionSet.KeyImgDisp(-6);
			}
		}
		// Keyboard input arrives through the field Inkey, which is set to 0 once read so each key
		// is used once. With ErrorSW 0, 4 or 24 the key code is used as it is. Because those
		// branches have already cleared Inkey, the catch-all below only fires for other error
		// states, where any key becomes 999.
		if (this.ErrorSW == 0 && this.Inkey != 0)
		{
			num = this.Inkey;
			this.Inkey = 0;
		}
		if (this.ErrorSW == 4 && this.Inkey != 0)
		{
			num = this.Inkey;
			this.Inkey = 0;
		}
		if (this.ErrorSW == 24 && this.Inkey != 0)
		{
			num = this.Inkey;
			this.Inkey = 0;
		}
		if (this.ErrorSW != 0 && this.Inkey != 0)
		{
			num = 999;
			this.Inkey = 0;
		}
		// Screen 0 menu of eight cells. The seventh rectangle gives 18 and the eighth gives 17,
		// matching the confirm mapping further down, where the bottom-left cell (x -105, y -20) is
		// 18 and the bottom-right cell is 17.
		if (this.CtrlSW == 0 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.Btp01T[4], this.Btp01T[5], this.Btp01T[6], this.Btp01T[7]), string.Empty, this.NonSty))
			{
				num = 11;
			}
			if (GUI.Button(new Rect(this.Btp02T[4], this.Btp02T[5], this.Btp02T[6], this.Btp02T[7]), string.Empty, this.NonSty))
			{
				num = 12;
			}
			if (GUI.Button(new Rect(this.Btp03T[4], this.Btp03T[5], this.Btp03T[6], this.Btp03T[7]), string.Empty, this.NonSty))
			{
				num = 13;
			}
			if (GUI.Button(new Rect(this.Btp04T[4], this.Btp04T[5], this.Btp04T[6], this.Btp04T[7]), string.Empty, this.NonSty))
			{
				num = 14;
			}
			if (GUI.Button(new Rect(this.Btp05T[4], this.Btp05T[5], this.Btp05T[6], this.Btp05T[7]), string.Empty, this.NonSty))
			{
				num = 15;
			}
			if (GUI.Button(new Rect(this.Btp06T[4], this.Btp06T[5], this.Btp06T[6], this.Btp06T[7]), string.Empty, this.NonSty))
			{
				num = 16;
			}
			if (GUI.Button(new Rect(this.Btp07T[4], this.Btp07T[5], this.Btp07T[6], this.Btp07T[7]), string.Empty, this.NonSty))
			{
				num = 18;
			}
			if (GUI.Button(new Rect(this.Btp08T[4], this.Btp08T[5], this.Btp08T[6], this.Btp08T[7]), string.Empty, this.NonSty))
			{
				num = 17;
			}
		}
		// List screens 2 and 3. The six row buttons and the wheel are live only with a mouse, or
		// on touch when the whole list fits (HnListLen 6 or less). For a longer touch list, rows
		// are picked by the drag code instead, so a finger that scrolled does not also select. A
		// wheel value of at least 0.2 gives 1, and at most -0.2 gives 2. Both wheel fields are
		// then zeroed so one notch makes one step.
		if (this.CtrlSW == 2 || this.CtrlSW == 3)
		{
			if (this.ErrorSW == 0)
			{
				num2 = 1;
				if (this.mouseSW || (!this.mouseSW && this.HnListLen <= 6))
				{
					if (this.InpWhlUpDw >= 0.2f)
					{
						num = 1;
						this.InpWhl = (this.InpWhlUpDw = 0f);
					}
					if (this.InpWhlUpDw <= -0.2f)
					{
						num = 2;
						this.InpWhl = (this.InpWhlUpDw = 0f);
					}
					if (GUI.Button(new Rect(this.BLst01[4], this.BLst01[5], this.BLst01[6], this.BLst01[7]), string.Empty, this.NonSty))
					{
						num = 51;
					}
					if (GUI.Button(new Rect(this.BLst02[4], this.BLst02[5], this.BLst02[6], this.BLst02[7]), string.Empty, this.NonSty))
					{
						num = 52;
					}
					if (GUI.Button(new Rect(this.BLst03[4], this.BLst03[5], this.BLst03[6], this.BLst03[7]), string.Empty, this.NonSty))
					{
						num = 53;
					}
					if (GUI.Button(new Rect(this.BLst04[4], this.BLst04[5], this.BLst04[6], this.BLst04[7]), string.Empty, this.NonSty))
					{
						num = 54;
					}
					if (GUI.Button(new Rect(this.BLst05[4], this.BLst05[5], this.BLst05[6], this.BLst05[7]), string.Empty, this.NonSty))
					{
						num = 55;
					}
					if (GUI.Button(new Rect(this.BLst06[4], this.BLst06[5], this.BLst06[6], this.BLst06[7]), string.Empty, this.NonSty))
					{
						num = 56;
					}
				}
				// Screen 2 has three bottom-row buttons (58 to 60). Screen 3 has a single return
				// button (57) in the same bottom area.
				if (this.CtrlSW == 2)
				{
					if (GUI.Button(new Rect(this.BLstS1[4], this.BLstS1[5], this.BLstS1[6], this.BLstS1[7]), string.Empty, this.NonSty))
					{
						num = 58;
					}
					if (GUI.Button(new Rect(this.BLstS2[4], this.BLstS2[5], this.BLstS2[6], this.BLstS2[7]), string.Empty, this.NonSty))
					{
						num = 59;
					}
					if (GUI.Button(new Rect(this.BLstS3[4], this.BLstS3[5], this.BLstS3[6], this.BLstS3[7]), string.Empty, this.NonSty))
					{
						num = 60;
					}
				}
				if (this.CtrlSW == 3 && GUI.Button(new Rect(this.BLstRt[4], this.BLstRt[5], this.BLstRt[6], this.BLstRt[7]), string.Empty, this.NonSty))
				{
					num = 57;
				}
			}
		}
		// Screen 10 reuses the eight Btp rectangles of screen 0 but gives codes 21 to 28. The
		// later handler moves the active cursor to the clicked cell and resets HnListPos.
		if (this.CtrlSW == 10 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.Btp01T[4], this.Btp01T[5], this.Btp01T[6], this.Btp01T[7]), string.Empty, this.NonSty))
			{
				num = 21;
			}
			if (GUI.Button(new Rect(this.Btp02T[4], this.Btp02T[5], this.Btp02T[6], this.Btp02T[7]), string.Empty, this.NonSty))
			{
				num = 22;
			}
			if (GUI.Button(new Rect(this.Btp03T[4], this.Btp03T[5], this.Btp03T[6], this.Btp03T[7]), string.Empty, this.NonSty))
			{
				num = 23;
			}
			if (GUI.Button(new Rect(this.Btp04T[4], this.Btp04T[5], this.Btp04T[6], this.Btp04T[7]), string.Empty, this.NonSty))
			{
				num = 24;
			}
			if (GUI.Button(new Rect(this.Btp05T[4], this.Btp05T[5], this.Btp05T[6], this.Btp05T[7]), string.Empty, this.NonSty))
			{
				num = 25;
			}
			if (GUI.Button(new Rect(this.Btp06T[4], this.Btp06T[5], this.Btp06T[6], this.Btp06T[7]), string.Empty, this.NonSty))
			{
				num = 26;
			}
			if (GUI.Button(new Rect(this.Btp07T[4], this.Btp07T[5], this.Btp07T[6], this.Btp07T[7]), string.Empty, this.NonSty))
			{
				num = 27;
			}
			if (GUI.Button(new Rect(this.Btp08T[4], this.Btp08T[5], this.Btp08T[6], this.Btp08T[7]), string.Empty, this.NonSty))
			{
				num = 28;
			}
		}
		// Rank screens 11 to 13 have 24 cells in four groups of six (L, M, N, T), giving 101 to
		// 124, plus the return button 125. The code minus 100 is the value later stored in
		// KDB.PtRankPos. For example, BRnk3N gives 115, which is position 15.
		if (this.CtrlSW >= 11 && this.CtrlSW <= 13 && this.ErrorSW == 0)
		{
			if (GUI.Button(new Rect(this.BRnk1L[4], this.BRnk1L[5], this.BRnk1L[6], this.BRnk1L[7]), string.Empty, this.NonSty))
			{
				num = 101;
			}
			if (GUI.Button(new Rect(this.BRnk2L[4], this.BRnk2L[5], this.BRnk2L[6], this.BRnk2L[7]), string.Empty, this.NonSty))
			{
				num = 102;
			}
			if (GUI.Button(new Rect(this.BRnk3L[4], this.BRnk3L[5], this.BRnk3L[6], this.BRnk3L[7]), string.Empty, this.NonSty))
			{
				num = 103;
			}
			if (GUI.Button(new Rect(this.BRnk4L[4], this.BRnk4L[5], this.BRnk4L[6], this.BRnk4L[7]), string.Empty, this.NonSty))
			{
				num = 104;
			}
			if (GUI.Button(new Rect(this.BRnk5L[4], this.BRnk5L[5], this.BRnk5L[6], this.BRnk5L[7]), string.Empty, this.NonSty))
			{
				num = 105;
			}
			if (GUI.Button(new Rect(this.BRnk6L[4], this.BRnk6L[5], this.BRnk6L[6], this.BRnk6L[7]), string.Empty, this.NonSty))
			{
				num = 106;
			}
			if (GUI.Button(new Rect(this.BRnk1M[4], this.BRnk1M[5], this.BRnk1M[6], this.BRnk1M[7]), string.Empty, this.NonSty))
			{
				num = 107;
			}
			if (GUI.Button(new Rect(this.BRnk2M[4], this.BRnk2M[5], this.BRnk2M[6], this.BRnk2M[7]), string.Empty, this.NonSty))
			{
				num = 108;
			}
			if (GUI.Button(new Rect(this.BRnk3M[4], this.BRnk3M[5], this.BRnk3M[6], this.BRnk3M[7]), string.Empty, this.NonSty))
			{
				num = 109;
			}
			if (GUI.Button(new Rect(this.BRnk4M[4], this.BRnk4M[5], this.BRnk4M[6], this.BRnk4M[7]), string.Empty, this.NonSty))
			{
				num = 110;
			}
			if (GUI.Button(new Rect(this.BRnk5M[4], this.BRnk5M[5], this.BRnk5M[6], this.BRnk5M[7]), string.Empty, this.NonSty))
			{
				num = 111;
			}
			if (GUI.Button(new Rect(this.BRnk6M[4], this.BRnk6M[5], this.BRnk6M[6], this.BRnk6M[7]), string.Empty, this.NonSty))
			{
				num = 112;
			}
			if (GUI.Button(new Rect(this.BRnk1N[4], this.BRnk1N[5], this.BRnk1N[6], this.BRnk1N[7]), string.Empty, this.NonSty))
			{
				num = 113;
			}
			if (GUI.Button(new Rect(this.BRnk2N[4], this.BRnk2N[5], this.BRnk2N[6], this.BRnk2N[7]), string.Empty, this.NonSty))
			{
				num = 114;
			}
			if (GUI.Button(new Rect(this.BRnk3N[4], this.BRnk3N[5], this.BRnk3N[6], this.BRnk3N[7]), string.Empty, this.NonSty))
			{
				num = 115;
			}
			if (GUI.Button(new Rect(this.BRnk4N[4], this.BRnk4N[5], this.BRnk4N[6], this.BRnk4N[7]), string.Empty, this.NonSty))
			{
				num = 116;
			}
			if (GUI.Button(new Rect(this.BRnk5N[4], this.BRnk5N[5], this.BRnk5N[6], this.BRnk5N[7]), string.Empty, this.NonSty))
			{
				num = 117;
			}
			if (GUI.Button(new Rect(this.BRnk6N[4], this.BRnk6N[5], this.BRnk6N[6], this.BRnk6N[7]), string.Empty, this.NonSty))
			{
				num = 118;
			}
			if (GUI.Button(new Rect(this.BRnk1T[4], this.BRnk1T[5], this.BRnk1T[6], this.BRnk1T[7]), string.Empty, this.NonSty))
			{
				num = 119;
			}
			if (GUI.Button(new Rect(this.BRnk2T[4], this.BRnk2T[5], this.BRnk2T[6], this.BRnk2T[7]), string.Empty, this.NonSty))
			{
				num = 120;
			}
			if (GUI.Button(new Rect(this.BRnk3T[4], this.BRnk3T[5], this.BRnk3T[6], this.BRnk3T[7]), string.Empty, this.NonSty))
			{
				num = 121;
			}
			if (GUI.Button(new Rect(this.BRnk4T[4], this.BRnk4T[5], this.BRnk4T[6], this.BRnk4T[7]), string.Empty, this.NonSty))
			{
				num = 122;
			}
			if (GUI.Button(new Rect(this.BRnk5T[4], this.BRnk5T[5], this.BRnk5T[6], this.BRnk5T[7]), string.Empty, this.NonSty))
			{
				num = 123;
			}
			if (GUI.Button(new Rect(this.BRnk6T[4], this.BRnk6T[5], this.BRnk6T[6], this.BRnk6T[7]), string.Empty, this.NonSty))
			{
				num = 124;
			}
			if (GUI.Button(new Rect(this.BRnRet[4], this.BRnRet[5], this.BRnRet[6], this.BRnRet[7]), string.Empty, this.NonSty))
			{
				num = 125;
			}
		}
		// Screen 14 has six rows giving 126 to 131, plus the same return rectangle as the rank
		// screens, giving 125.
		if (this.CtrlSW == 14 && this.ErrorSW == 0)
		{
			if (GUI.Button(new Rect(this.BRnk1G[4], this.BRnk1G[5], this.BRnk1G[6], this.BRnk1G[7]), string.Empty, this.NonSty))
			{
				num = 126;
			}
			if (GUI.Button(new Rect(this.BRnk2G[4], this.BRnk2G[5], this.BRnk2G[6], this.BRnk2G[7]), string.Empty, this.NonSty))
			{
				num = 127;
			}
			if (GUI.Button(new Rect(this.BRnk3G[4], this.BRnk3G[5], this.BRnk3G[6], this.BRnk3G[7]), string.Empty, this.NonSty))
			{
				num = 128;
			}
			if (GUI.Button(new Rect(this.BRnk4G[4], this.BRnk4G[5], this.BRnk4G[6], this.BRnk4G[7]), string.Empty, this.NonSty))
			{
				num = 129;
			}
			if (GUI.Button(new Rect(this.BRnk5G[4], this.BRnk5G[5], this.BRnk5G[6], this.BRnk5G[7]), string.Empty, this.NonSty))
			{
				num = 130;
			}
			if (GUI.Button(new Rect(this.BRnk6G[4], this.BRnk6G[5], this.BRnk6G[6], this.BRnk6G[7]), string.Empty, this.NonSty))
			{
				num = 131;
			}
			if (GUI.Button(new Rect(this.BRnRet[4], this.BRnRet[5], this.BRnRet[6], this.BRnRet[7]), string.Empty, this.NonSty))
			{
				num = 125;
			}
		}
		// The GuiPt7R label colour is reset to Iro[0] on every pass outside screen 15 and set to
		// Iro[1] on screen 15. Both happen only when there is no error, so an error leaves the
		// last colour in place.
		if (this.CtrlSW != 15 && this.ErrorSW == 0)
		{
			GameObject.Find("GuiPt7R").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
		}
		// Screen 15 reuses the first rank group's six rectangles and codes 101 to 106. Its up,
		// down and cancel handling keep KDB.PtRankPos within 1 to 6.
		if (this.CtrlSW == 15 && this.ErrorSW == 0)
		{
			if (GUI.Button(new Rect(this.BRnk1L[4], this.BRnk1L[5], this.BRnk1L[6], this.BRnk1L[7]), string.Empty, this.NonSty))
			{
				num = 101;
			}
			if (GUI.Button(new Rect(this.BRnk2L[4], this.BRnk2L[5], this.BRnk2L[6], this.BRnk2L[7]), string.Empty, this.NonSty))
			{
				num = 102;
			}
			if (GUI.Button(new Rect(this.BRnk3L[4], this.BRnk3L[5], this.BRnk3L[6], this.BRnk3L[7]), string.Empty, this.NonSty))
			{
				num = 103;
			}
			if (GUI.Button(new Rect(this.BRnk4L[4], this.BRnk4L[5], this.BRnk4L[6], this.BRnk4L[7]), string.Empty, this.NonSty))
			{
				num = 104;
			}
			if (GUI.Button(new Rect(this.BRnk5L[4], this.BRnk5L[5], this.BRnk5L[6], this.BRnk5L[7]), string.Empty, this.NonSty))
			{
				num = 105;
			}
			if (GUI.Button(new Rect(this.BRnk6L[4], this.BRnk6L[5], this.BRnk6L[6], this.BRnk6L[7]), string.Empty, this.NonSty))
			{
				num = 106;
			}
			GameObject.Find("GuiPt7R").GetComponent<GUIText>().material.color = (Color)KDB.Iro[1];
		}
		// Screen 16 is a two-by-two choice, codes 132 to 135. The cancel handler picks 135.
		if (this.CtrlSW == 16 && this.ErrorSW == 0)
		{
			if (GUI.Button(new Rect(this.BpTnt1[4], this.BpTnt1[5], this.BpTnt1[6], this.BpTnt1[7]), string.Empty, this.NonSty))
			{
				num = 132;
			}
			if (GUI.Button(new Rect(this.BpTnt2[4], this.BpTnt2[5], this.BpTnt2[6], this.BpTnt2[7]), string.Empty, this.NonSty))
			{
				num = 133;
			}
			if (GUI.Button(new Rect(this.BpTnt3[4], this.BpTnt3[5], this.BpTnt3[6], this.BpTnt3[7]), string.Empty, this.NonSty))
			{
				num = 134;
			}
			if (GUI.Button(new Rect(this.BpTnt4[4], this.BpTnt4[5], this.BpTnt4[6], this.BpTnt4[7]), string.Empty, this.NonSty))
			{
				num = 135;
			}
		}
		// Screen 21 is a six-row list with codes 31 to 36 and return 37. num4 is 2, so a scroll
		// sends Script_Itiran the prefix "3".
		if (this.CtrlSW == 21 && this.ErrorSW == 0)
		{
			num2 = 1;
			num4 = 2;
			if (this.mouseSW || (!this.mouseSW && this.HnListLen <= 6))
			{
				if (this.InpWhlUpDw >= 0.2f)
				{
					num = 1;
					this.InpWhl = (this.InpWhlUpDw = 0f);
				}
				if (this.InpWhlUpDw <= -0.2f)
				{
					num = 2;
					this.InpWhl = (this.InpWhlUpDw = 0f);
				}
				if (GUI.Button(new Rect(this.BLst01[4], this.BLst01[5], this.BLst01[6], this.BLst01[7]), string.Empty, this.NonSty))
				{
					num = 31;
				}
				if (GUI.Button(new Rect(this.BLst02[4], this.BLst02[5], this.BLst02[6], this.BLst02[7]), string.Empty, this.NonSty))
				{
					num = 32;
				}
				if (GUI.Button(new Rect(this.BLst03[4], this.BLst03[5], this.BLst03[6], this.BLst03[7]), string.Empty, this.NonSty))
				{
					num = 33;
				}
				if (GUI.Button(new Rect(this.BLst04[4], this.BLst04[5], this.BLst04[6], this.BLst04[7]), string.Empty, this.NonSty))
				{
					num = 34;
				}
				if (GUI.Button(new Rect(this.BLst05[4], this.BLst05[5], this.BLst05[6], this.BLst05[7]), string.Empty, this.NonSty))
				{
					num = 35;
				}
				if (GUI.Button(new Rect(this.BLst06[4], this.BLst06[5], this.BLst06[6], this.BLst06[7]), string.Empty, this.NonSty))
				{
					num = 36;
				}
			}
			if (GUI.Button(new Rect(this.BLstRt[4], this.BLstRt[5], this.BLstRt[6], this.BLstRt[7]), string.Empty, this.NonSty))
			{
				num = 37;
			}
		}
		// Screen 22 is a six-row list with codes 41 to 46. The left and middle bottom buttons (47,
		// 48) are drawn only while SkPC01 is nonzero, which matches the confirm mapping further
		// down. The right bottom button (49) is always drawn.
		if (this.CtrlSW == 22 && this.ErrorSW == 0)
		{
			num2 = 1;
			if (this.mouseSW || (!this.mouseSW && this.HnListLen <= 6))
			{
				if (this.InpWhlUpDw >= 0.2f)
				{
					num = 1;
					this.InpWhl = (this.InpWhlUpDw = 0f);
				}
				if (this.InpWhlUpDw <= -0.2f)
				{
					num = 2;
					this.InpWhl = (this.InpWhlUpDw = 0f);
				}
				if (GUI.Button(new Rect(this.BLst01[4], this.BLst01[5], this.BLst01[6], this.BLst01[7]), string.Empty, this.NonSty))
				{
					num = 41;
				}
				if (GUI.Button(new Rect(this.BLst02[4], this.BLst02[5], this.BLst02[6], this.BLst02[7]), string.Empty, this.NonSty))
				{
					num = 42;
				}
				if (GUI.Button(new Rect(this.BLst03[4], this.BLst03[5], this.BLst03[6], this.BLst03[7]), string.Empty, this.NonSty))
				{
					num = 43;
				}
				if (GUI.Button(new Rect(this.BLst04[4], this.BLst04[5], this.BLst04[6], this.BLst04[7]), string.Empty, this.NonSty))
				{
					num = 44;
				}
				if (GUI.Button(new Rect(this.BLst05[4], this.BLst05[5], this.BLst05[6], this.BLst05[7]), string.Empty, this.NonSty))
				{
					num = 45;
				}
				if (GUI.Button(new Rect(this.BLst06[4], this.BLst06[5], this.BLst06[6], this.BLst06[7]), string.Empty, this.NonSty))
				{
					num = 46;
				}
			}
			if (this.SkPC01 != 0)
			{
				if (GUI.Button(new Rect(this.BLstS1[4], this.BLstS1[5], this.BLstS1[6], this.BLstS1[7]), string.Empty, this.NonSty))
				{
					num = 47;
				}
				if (GUI.Button(new Rect(this.BLstS2[4], this.BLstS2[5], this.BLstS2[6], this.BLstS2[7]), string.Empty, this.NonSty))
				{
					num = 48;
				}
			}
			if (GUI.Button(new Rect(this.BLstS3[4], this.BLstS3[5], this.BLstS3[6], this.BLstS3[7]), string.Empty, this.NonSty))
			{
				num = 49;
			}
		}
		// Screen 24 has six rows and a return, codes 71 to 77. num2 stays 0, so there is no wheel
		// or drag scrolling here, and num4 2 gives the prefix "3" if the list is shifted by the
		// cursor keys.
		if (this.CtrlSW == 24 && this.ErrorSW == 0)
		{
			num4 = 2;
			if (GUI.Button(new Rect(this.BLst01[4], this.BLst01[5], this.BLst01[6], this.BLst01[7]), string.Empty, this.NonSty))
			{
				num = 71;
			}
			if (GUI.Button(new Rect(this.BLst02[4], this.BLst02[5], this.BLst02[6], this.BLst02[7]), string.Empty, this.NonSty))
			{
				num = 72;
			}
			if (GUI.Button(new Rect(this.BLst03[4], this.BLst03[5], this.BLst03[6], this.BLst03[7]), string.Empty, this.NonSty))
			{
				num = 73;
			}
			if (GUI.Button(new Rect(this.BLst04[4], this.BLst04[5], this.BLst04[6], this.BLst04[7]), string.Empty, this.NonSty))
			{
				num = 74;
			}
			if (GUI.Button(new Rect(this.BLst05[4], this.BLst05[5], this.BLst05[6], this.BLst05[7]), string.Empty, this.NonSty))
			{
				num = 75;
			}
			if (GUI.Button(new Rect(this.BLst06[4], this.BLst06[5], this.BLst06[6], this.BLst06[7]), string.Empty, this.NonSty))
			{
				num = 76;
			}
			if (GUI.Button(new Rect(this.BLstRt[4], this.BLstRt[5], this.BLstRt[6], this.BLstRt[7]), string.Empty, this.NonSty))
			{
				num = 77;
			}
		}
		// Screen 25 mirrors screen 24 with codes 81 to 87.
		if (this.CtrlSW == 25 && this.ErrorSW == 0)
		{
			num4 = 2;
			if (GUI.Button(new Rect(this.BLst01[4], this.BLst01[5], this.BLst01[6], this.BLst01[7]), string.Empty, this.NonSty))
			{
				num = 81;
			}
			if (GUI.Button(new Rect(this.BLst02[4], this.BLst02[5], this.BLst02[6], this.BLst02[7]), string.Empty, this.NonSty))
			{
				num = 82;
			}
			if (GUI.Button(new Rect(this.BLst03[4], this.BLst03[5], this.BLst03[6], this.BLst03[7]), string.Empty, this.NonSty))
			{
				num = 83;
			}
			if (GUI.Button(new Rect(this.BLst04[4], this.BLst04[5], this.BLst04[6], this.BLst04[7]), string.Empty, this.NonSty))
			{
				num = 84;
			}
			if (GUI.Button(new Rect(this.BLst05[4], this.BLst05[5], this.BLst05[6], this.BLst05[7]), string.Empty, this.NonSty))
			{
				num = 85;
			}
			if (GUI.Button(new Rect(this.BLst06[4], this.BLst06[5], this.BLst06[6], this.BLst06[7]), string.Empty, this.NonSty))
			{
				num = 86;
			}
			if (GUI.Button(new Rect(this.BLstRt[4], this.BLstRt[5], this.BLstRt[6], this.BLstRt[7]), string.Empty, this.NonSty))
			{
				num = 87;
			}
		}
		// Name-entry screen 26. wkNamePushE is cleared before EnterHanbetu is called, so a value
		// of 1 after the call comes from this pass. The decide and cancel buttons get control
		// names so keyboard focus can be moved onto them by name.
		if (this.CtrlSW == 26 && this.ErrorSW == 0)
		{
			this.wkNamePushE = 0;
			GUI.SetNextControlName("wkKetei");
			if (GUI.Button(new Rect(this.BPnm2p[4], this.BPnm2p[5], this.BPnm2p[6], this.BPnm2p[7]), string.Empty, this.NonSty))
			{
				num = 88;
			}
			GUI.SetNextControlName("wkCance");
			if (GUI.Button(new Rect(this.BPnm3p[4], this.BPnm3p[5], this.BPnm3p[6], this.BPnm3p[7]), string.Empty, this.NonSty))
			{
				num = 89;
			}
			// While the text field has focus, Escape, Home or Menu in the current event, or a
			// cancel code 6 that already arrived, moves focus to the cancel button and Cursor170
			// to x 90. Both name strings are cleared and the code is forced to 6. The cancel
			// handler further down then sets EnterSW to 89.
			if (GUI.GetNameOfFocusedControl() == "wkName" && (Event.current.keyCode == KeyCode.Escape || Event.current.keyCode == KeyCode.Home || Event.current.keyCode == KeyCode.Menu || num == 6))
			{
				GUI.FocusControl("wkCance");
				GameObject.Find("Cursor170").transform.position = new Vector3(90f, 60f, -140f);
				this.wkNameArea = string.Empty;
				this.wkNameArea1 = string.Empty;
				num = 6;
			}
			// wkNameFocus 0 means the field has not been focused on this visit. The first pass
			// focuses it, puts Cursor170 at z 100 and sets the flag so this happens once.
			if (this.wkNameFocus == 0)
			{
				GUI.FocusControl("wkName");
				GameObject.Find("Cursor170").transform.position = new Vector3(-90f, 60f, 100f);
				this.wkNameArea1 = string.Empty;
				this.wkNameFocus = 1;
			}
			// EnterHanbetu runs after the buttons are drawn and before the wkNamePushE check, so
			// its result can move focus within the same pass.
			this.EnterHanbetu();
			// When the flag was set, focus moves to the decide button and Cursor170 to x -90 at z
			// -140.
			if (this.wkNamePushE == 1)
			{
				GUI.FocusControl("wkKetei");
				GameObject.Find("Cursor170").transform.position = new Vector3(-90f, 60f, -140f);
			}
			// The text is cut to 8 characters on every pass even though the field accepts 18. For
			// example, "ABCDEFGHIJ" becomes "ABCDEFGH" before it is drawn again.
			if (this.wkNameArea.Length > 8)
			{
				this.wkNameArea = this.wkNameArea.Substring(0, 8);
			}
			// While the field still has focus, Cursor170 is put back at z 100. This overrides any
			// move made earlier in this pass.
			if (GUI.GetNameOfFocusedControl() == "wkName")
			{
				GameObject.Find("Cursor170").transform.position = new Vector3(-90f, 60f, 100f);
			}
		}
		// Screen 31 is a two-by-two grid with codes 141 to 144. It keeps the default Cursor210,
		// which the selection handler moves.
		if (this.CtrlSW == 31 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.BMgc01[4], this.BMgc01[5], this.BMgc01[6], this.BMgc01[7]), string.Empty, this.NonSty))
			{
				num = 141;
			}
			if (GUI.Button(new Rect(this.BMgc02[4], this.BMgc02[5], this.BMgc02[6], this.BMgc02[7]), string.Empty, this.NonSty))
			{
				num = 142;
			}
			if (GUI.Button(new Rect(this.BMgc03[4], this.BMgc03[5], this.BMgc03[6], this.BMgc03[7]), string.Empty, this.NonSty))
			{
				num = 143;
			}
			if (GUI.Button(new Rect(this.BMgc04[4], this.BMgc04[5], this.BMgc04[6], this.BMgc04[7]), string.Empty, this.NonSty))
			{
				num = 144;
			}
		}
		// Screen 32 is a two-column list. Ten cells give 151 to 160: left cells are odd codes and
		// right cells even, row by row. The bottom row gives 161 to 163. The list counts as
		// fitting when it has 10 entries or fewer. num2 2 makes each scroll step move two entries.
		if (this.CtrlSW == 32 && this.ErrorSW == 0)
		{
			num2 = 2;
			if (this.mouseSW || (!this.mouseSW && this.HnListLen <= 10))
			{
				if (this.InpWhlUpDw >= 0.2f)
				{
					num = 1;
					this.InpWhl = (this.InpWhlUpDw = 0f);
				}
				if (this.InpWhlUpDw <= -0.2f)
				{
					num = 2;
					this.InpWhl = (this.InpWhlUpDw = 0f);
				}
				if (GUI.Button(new Rect(this.BLsb1L[4], this.BLsb1L[5], this.BLsb1L[6], this.BLsb1L[7]), string.Empty, this.NonSty))
				{
					num = 151;
				}
				if (GUI.Button(new Rect(this.BLsb1R[4], this.BLsb1R[5], this.BLsb1R[6], this.BLsb1R[7]), string.Empty, this.NonSty))
				{
					num = 152;
				}
				if (GUI.Button(new Rect(this.BLsb2L[4], this.BLsb2L[5], this.BLsb2L[6], this.BLsb2L[7]), string.Empty, this.NonSty))
				{
					num = 153;
				}
				if (GUI.Button(new Rect(this.BLsb2R[4], this.BLsb2R[5], this.BLsb2R[6], this.BLsb2R[7]), string.Empty, this.NonSty))
				{
					num = 154;
				}
				if (GUI.Button(new Rect(this.BLsb3L[4], this.BLsb3L[5], this.BLsb3L[6], this.BLsb3L[7]), string.Empty, this.NonSty))
				{
					num = 155;
				}
				if (GUI.Button(new Rect(this.BLsb3R[4], this.BLsb3R[5], this.BLsb3R[6], this.BLsb3R[7]), string.Empty, this.NonSty))
				{
					num = 156;
				}
				if (GUI.Button(new Rect(this.BLsb4L[4], this.BLsb4L[5], this.BLsb4L[6], this.BLsb4L[7]), string.Empty, this.NonSty))
				{
					num = 157;
				}
				if (GUI.Button(new Rect(this.BLsb4R[4], this.BLsb4R[5], this.BLsb4R[6], this.BLsb4R[7]), string.Empty, this.NonSty))
				{
					num = 158;
				}
				if (GUI.Button(new Rect(this.BLsb5L[4], this.BLsb5L[5], this.BLsb5L[6], this.BLsb5L[7]), string.Empty, this.NonSty))
				{
					num = 159;
				}
				if (GUI.Button(new Rect(this.BLsb5R[4], this.BLsb5R[5], this.BLsb5R[6], this.BLsb5R[7]), string.Empty, this.NonSty))
				{
					num = 160;
				}
			}
			if (GUI.Button(new Rect(this.BLstS1[4], this.BLstS1[5], this.BLstS1[6], this.BLstS1[7]), string.Empty, this.NonSty))
			{
				num = 161;
			}
			if (GUI.Button(new Rect(this.BLstS2[4], this.BLstS2[5], this.BLstS2[6], this.BLstS2[7]), string.Empty, this.NonSty))
			{
				num = 162;
			}
			if (GUI.Button(new Rect(this.BLstS3[4], this.BLstS3[5], this.BLstS3[6], this.BLstS3[7]), string.Empty, this.NonSty))
			{
				num = 163;
			}
		}
		// Screens 33 and 34 use separate rectangle sets (Pr and Pl) but the same codes 164 to 170.
		// The cancel handler also places the cursor at different x values for the two.
		if (this.CtrlSW == 33 && this.ErrorSW == 0)
		{
			if (GUI.Button(new Rect(this.Bp11Pr[4], this.Bp11Pr[5], this.Bp11Pr[6], this.Bp11Pr[7]), string.Empty, this.NonSty))
			{
				num = 164;
			}
			if (GUI.Button(new Rect(this.Bp12Pr[4], this.Bp12Pr[5], this.Bp12Pr[6], this.Bp12Pr[7]), string.Empty, this.NonSty))
			{
				num = 165;
			}
			if (GUI.Button(new Rect(this.Bp13Pr[4], this.Bp13Pr[5], this.Bp13Pr[6], this.Bp13Pr[7]), string.Empty, this.NonSty))
			{
				num = 166;
			}
			if (GUI.Button(new Rect(this.Bp14Pr[4], this.Bp14Pr[5], this.Bp14Pr[6], this.Bp14Pr[7]), string.Empty, this.NonSty))
			{
				num = 167;
			}
			if (GUI.Button(new Rect(this.Bp15Pr[4], this.Bp15Pr[5], this.Bp15Pr[6], this.Bp15Pr[7]), string.Empty, this.NonSty))
			{
				num = 168;
			}
			if (GUI.Button(new Rect(this.Bp16Pr[4], this.Bp16Pr[5], this.Bp16Pr[6], this.Bp16Pr[7]), string.Empty, this.NonSty))
			{
				num = 169;
			}
			if (GUI.Button(new Rect(this.Bp17Pr[4], this.Bp17Pr[5], this.Bp17Pr[6], this.Bp17Pr[7]), string.Empty, this.NonSty))
			{
				num = 170;
			}
		}
		if (this.CtrlSW == 34 && this.ErrorSW == 0)
		{
			if (GUI.Button(new Rect(this.Bp11Pl[4], this.Bp11Pl[5], this.Bp11Pl[6], this.Bp11Pl[7]), string.Empty, this.NonSty))
			{
				num = 164;
			}
			if (GUI.Button(new Rect(this.Bp12Pl[4], this.Bp12Pl[5], this.Bp12Pl[6], this.Bp12Pl[7]), string.Empty, this.NonSty))
			{
				num = 165;
			}
			if (GUI.Button(new Rect(this.Bp13Pl[4], this.Bp13Pl[5], this.Bp13Pl[6], this.Bp13Pl[7]), string.Empty, this.NonSty))
			{
				num = 166;
			}
			if (GUI.Button(new Rect(this.Bp14Pl[4], this.Bp14Pl[5], this.Bp14Pl[6], this.Bp14Pl[7]), string.Empty, this.NonSty))
			{
				num = 167;
			}
			if (GUI.Button(new Rect(this.Bp15Pl[4], this.Bp15Pl[5], this.Bp15Pl[6], this.Bp15Pl[7]), string.Empty, this.NonSty))
			{
				num = 168;
			}
			if (GUI.Button(new Rect(this.Bp16Pl[4], this.Bp16Pl[5], this.Bp16Pl[6], this.Bp16Pl[7]), string.Empty, this.NonSty))
			{
				num = 169;
			}
			if (GUI.Button(new Rect(this.Bp17Pl[4], this.Bp17Pl[5], this.Bp17Pl[6], this.Bp17Pl[7]), string.Empty, this.NonSty))
			{
				num = 170;
			}
		}
		// Screen 41 has three rows, codes 211 to 213.
		if (this.CtrlSW == 41 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.BSokT1[4], this.BSokT1[5], this.BSokT1[6], this.BSokT1[7]), string.Empty, this.NonSty))
			{
				num = 211;
			}
			if (GUI.Button(new Rect(this.BSokT2[4], this.BSokT2[5], this.BSokT2[6], this.BSokT2[7]), string.Empty, this.NonSty))
			{
				num = 212;
			}
			if (GUI.Button(new Rect(this.BSokT3[4], this.BSokT3[5], this.BSokT3[6], this.BSokT3[7]), string.Empty, this.NonSty))
			{
				num = 213;
			}
		}
		// Screens 42 and 43 share the BSokP rectangles but give different code ranges, 214–220 and
		// 221–227. The handler checks the same per-row values for both.
		if (this.CtrlSW == 42 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.BSokP1[4], this.BSokP1[5], this.BSokP1[6], this.BSokP1[7]), string.Empty, this.NonSty))
			{
				num = 214;
			}
			if (GUI.Button(new Rect(this.BSokP2[4], this.BSokP2[5], this.BSokP2[6], this.BSokP2[7]), string.Empty, this.NonSty))
			{
				num = 215;
			}
			if (GUI.Button(new Rect(this.BSokP3[4], this.BSokP3[5], this.BSokP3[6], this.BSokP3[7]), string.Empty, this.NonSty))
			{
				num = 216;
			}
			if (GUI.Button(new Rect(this.BSokP4[4], this.BSokP4[5], this.BSokP4[6], this.BSokP4[7]), string.Empty, this.NonSty))
			{
				num = 217;
			}
			if (GUI.Button(new Rect(this.BSokP5[4], this.BSokP5[5], this.BSokP5[6], this.BSokP5[7]), string.Empty, this.NonSty))
			{
				num = 218;
			}
			if (GUI.Button(new Rect(this.BSokP6[4], this.BSokP6[5], this.BSokP6[6], this.BSokP6[7]), string.Empty, this.NonSty))
			{
				num = 219;
			}
			if (GUI.Button(new Rect(this.BSokP7[4], this.BSokP7[5], this.BSokP7[6], this.BSokP7[7]), string.Empty, this.NonSty))
			{
				num = 220;
			}
		}
		if (this.CtrlSW == 43 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.BSokP1[4], this.BSokP1[5], this.BSokP1[6], this.BSokP1[7]), string.Empty, this.NonSty))
			{
				num = 221;
			}
			if (GUI.Button(new Rect(this.BSokP2[4], this.BSokP2[5], this.BSokP2[6], this.BSokP2[7]), string.Empty, this.NonSty))
			{
				num = 222;
			}
			if (GUI.Button(new Rect(this.BSokP3[4], this.BSokP3[5], this.BSokP3[6], this.BSokP3[7]), string.Empty, this.NonSty))
			{
				num = 223;
			}
			if (GUI.Button(new Rect(this.BSokP4[4], this.BSokP4[5], this.BSokP4[6], this.BSokP4[7]), string.Empty, this.NonSty))
			{
				num = 224;
			}
			if (GUI.Button(new Rect(this.BSokP5[4], this.BSokP5[5], this.BSokP5[6], this.BSokP5[7]), string.Empty, this.NonSty))
			{
				num = 225;
			}
			if (GUI.Button(new Rect(this.BSokP6[4], this.BSokP6[5], this.BSokP6[6], this.BSokP6[7]), string.Empty, this.NonSty))
			{
				num = 226;
			}
			if (GUI.Button(new Rect(this.BSokP7[4], this.BSokP7[5], this.BSokP7[6], this.BSokP7[7]), string.Empty, this.NonSty))
			{
				num = 227;
			}
		}
		// Screens 44 and 45 have five rows, codes 228 to 232. Row 228 is refused later while the
		// SukAc02 label is in the Iro[4] colour.
		if (this.CtrlSW >= 44 && this.CtrlSW <= 45 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.BSokA1[4], this.BSokA1[5], this.BSokA1[6], this.BSokA1[7]), string.Empty, this.NonSty))
			{
				num = 228;
			}
			if (GUI.Button(new Rect(this.BSokA2[4], this.BSokA2[5], this.BSokA2[6], this.BSokA2[7]), string.Empty, this.NonSty))
			{
				num = 229;
			}
			if (GUI.Button(new Rect(this.BSokA3[4], this.BSokA3[5], this.BSokA3[6], this.BSokA3[7]), string.Empty, this.NonSty))
			{
				num = 230;
			}
			if (GUI.Button(new Rect(this.BSokA4[4], this.BSokA4[5], this.BSokA4[6], this.BSokA4[7]), string.Empty, this.NonSty))
			{
				num = 231;
			}
			if (GUI.Button(new Rect(this.BSokA5[4], this.BSokA5[5], this.BSokA5[6], this.BSokA5[7]), string.Empty, this.NonSty))
			{
				num = 232;
			}
		}
		// Screens 46 and 47 have fifteen grid cells, codes 240 to 254. Their x and y layout is
		// spelled out in the confirm mapping and the selection handler further down.
		if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.BSsj00[4], this.BSsj00[5], this.BSsj00[6], this.BSsj00[7]), string.Empty, this.NonSty))
			{
				num = 240;
			}
			if (GUI.Button(new Rect(this.BSsj01[4], this.BSsj01[5], this.BSsj01[6], this.BSsj01[7]), string.Empty, this.NonSty))
			{
				num = 241;
			}
			if (GUI.Button(new Rect(this.BSsj02[4], this.BSsj02[5], this.BSsj02[6], this.BSsj02[7]), string.Empty, this.NonSty))
			{
				num = 242;
			}
			if (GUI.Button(new Rect(this.BSsj03[4], this.BSsj03[5], this.BSsj03[6], this.BSsj03[7]), string.Empty, this.NonSty))
			{
				num = 243;
			}
			if (GUI.Button(new Rect(this.BSsj04[4], this.BSsj04[5], this.BSsj04[6], this.BSsj04[7]), string.Empty, this.NonSty))
			{
				num = 244;
			}
			if (GUI.Button(new Rect(this.BSsj05[4], this.BSsj05[5], this.BSsj05[6], this.BSsj05[7]), string.Empty, this.NonSty))
			{
				num = 245;
			}
			if (GUI.Button(new Rect(this.BSsj06[4], this.BSsj06[5], this.BSsj06[6], this.BSsj06[7]), string.Empty, this.NonSty))
			{
				num = 246;
			}
			if (GUI.Button(new Rect(this.BSsj07[4], this.BSsj07[5], this.BSsj07[6], this.BSsj07[7]), string.Empty, this.NonSty))
			{
				num = 247;
			}
			if (GUI.Button(new Rect(this.BSsj08[4], this.BSsj08[5], this.BSsj08[6], this.BSsj08[7]), string.Empty, this.NonSty))
			{
				num = 248;
			}
			if (GUI.Button(new Rect(this.BSsj09[4], this.BSsj09[5], this.BSsj09[6], this.BSsj09[7]), string.Empty, this.NonSty))
			{
				num = 249;
			}
			if (GUI.Button(new Rect(this.BSsj10[4], this.BSsj10[5], this.BSsj10[6], this.BSsj10[7]), string.Empty, this.NonSty))
			{
				num = 250;
			}
			if (GUI.Button(new Rect(this.BSsj11[4], this.BSsj11[5], this.BSsj11[6], this.BSsj11[7]), string.Empty, this.NonSty))
			{
				num = 251;
			}
			if (GUI.Button(new Rect(this.BSsj12[4], this.BSsj12[5], this.BSsj12[6], this.BSsj12[7]), string.Empty, this.NonSty))
			{
				num = 252;
			}
			if (GUI.Button(new Rect(this.BSsj13[4], this.BSsj13[5], this.BSsj13[6], this.BSsj13[7]), string.Empty, this.NonSty))
			{
				num = 253;
			}
			if (GUI.Button(new Rect(this.BSsj14[4], this.BSsj14[5], this.BSsj14[6], this.BSsj14[7]), string.Empty, this.NonSty))
			{
				num = 254;
			}
		}
		// Screen 48 has two columns of three, codes 255 to 260.
		if (this.CtrlSW == 48 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.BSokB1[4], this.BSokB1[5], this.BSokB1[6], this.BSokB1[7]), string.Empty, this.NonSty))
			{
				num = 255;
			}
			if (GUI.Button(new Rect(this.BSokB2[4], this.BSokB2[5], this.BSokB2[6], this.BSokB2[7]), string.Empty, this.NonSty))
			{
				num = 256;
			}
			if (GUI.Button(new Rect(this.BSokB3[4], this.BSokB3[5], this.BSokB3[6], this.BSokB3[7]), string.Empty, this.NonSty))
			{
				num = 257;
			}
			if (GUI.Button(new Rect(this.BSokB4[4], this.BSokB4[5], this.BSokB4[6], this.BSokB4[7]), string.Empty, this.NonSty))
			{
				num = 258;
			}
			if (GUI.Button(new Rect(this.BSokB5[4], this.BSokB5[5], this.BSokB5[6], this.BSokB5[7]), string.Empty, this.NonSty))
			{
				num = 259;
			}
			if (GUI.Button(new Rect(this.BSokB6[4], this.BSokB6[5], this.BSokB6[6], this.BSokB6[7]), string.Empty, this.NonSty))
			{
				num = 260;
			}
		}
		// Screen 49 works like screen 32 with codes 261 to 273. num2 3 turns on the horizontal
		// swipe handling further down as well as the vertical drag scrolling.
		if (this.CtrlSW == 49 && this.ErrorSW == 0)
		{
			num2 = 3;
			if (this.mouseSW || (!this.mouseSW && this.HnListLen <= 10))
			{
				if (this.InpWhlUpDw >= 0.2f)
				{
					num = 1;
					this.InpWhl = (this.InpWhlUpDw = 0f);
				}
				if (this.InpWhlUpDw <= -0.2f)
				{
					num = 2;
					this.InpWhl = (this.InpWhlUpDw = 0f);
				}
				if (GUI.Button(new Rect(this.BLsb1L[4], this.BLsb1L[5], this.BLsb1L[6], this.BLsb1L[7]), string.Empty, this.NonSty))
				{
					num = 261;
				}
				if (GUI.Button(new Rect(this.BLsb1R[4], this.BLsb1R[5], this.BLsb1R[6], this.BLsb1R[7]), string.Empty, this.NonSty))
				{
					num = 262;
				}
				if (GUI.Button(new Rect(this.BLsb2L[4], this.BLsb2L[5], this.BLsb2L[6], this.BLsb2L[7]), string.Empty, this.NonSty))
				{
					num = 263;
				}
				if (GUI.Button(new Rect(this.BLsb2R[4], this.BLsb2R[5], this.BLsb2R[6], this.BLsb2R[7]), string.Empty, this.NonSty))
				{
					num = 264;
				}
				if (GUI.Button(new Rect(this.BLsb3L[4], this.BLsb3L[5], this.BLsb3L[6], this.BLsb3L[7]), string.Empty, this.NonSty))
				{
					num = 265;
				}
				if (GUI.Button(new Rect(this.BLsb3R[4], this.BLsb3R[5], this.BLsb3R[6], this.BLsb3R[7]), string.Empty, this.NonSty))
				{
					num = 266;
				}
				if (GUI.Button(new Rect(this.BLsb4L[4], this.BLsb4L[5], this.BLsb4L[6], this.BLsb4L[7]), string.Empty, this.NonSty))
				{
					num = 267;
				}
				if (GUI.Button(new Rect(this.BLsb4R[4], this.BLsb4R[5], this.BLsb4R[6], this.BLsb4R[7]), string.Empty, this.NonSty))
				{
					num = 268;
				}
				if (GUI.Button(new Rect(this.BLsb5L[4], this.BLsb5L[5], this.BLsb5L[6], this.BLsb5L[7]), string.Empty, this.NonSty))
				{
					num = 269;
				}
				if (GUI.Button(new Rect(this.BLsb5R[4], this.BLsb5R[5], this.BLsb5R[6], this.BLsb5R[7]), string.Empty, this.NonSty))
				{
					num = 270;
				}
			}
			if (GUI.Button(new Rect(this.BLstS1[4], this.BLstS1[5], this.BLstS1[6], this.BLstS1[7]), string.Empty, this.NonSty))
			{
				num = 271;
			}
			if (GUI.Button(new Rect(this.BLstS2[4], this.BLstS2[5], this.BLstS2[6], this.BLstS2[7]), string.Empty, this.NonSty))
			{
				num = 272;
			}
			if (GUI.Button(new Rect(this.BLstS3[4], this.BLstS3[5], this.BLstS3[6], this.BLstS3[7]), string.Empty, this.NonSty))
			{
				num = 273;
			}
		}
		// Screens 491 and 492 have three rows each from separate rectangle sets, both giving 274
		// to 276. The handler places Cursor230 at x -140 or x 130 depending on the screen.
		if (this.CtrlSW == 491 && this.ErrorSW == 0)
		{
			if (GUI.Button(new Rect(this.BLsEL1[4], this.BLsEL1[5], this.BLsEL1[6], this.BLsEL1[7]), string.Empty, this.NonSty))
			{
				num = 274;
			}
			if (GUI.Button(new Rect(this.BLsEL2[4], this.BLsEL2[5], this.BLsEL2[6], this.BLsEL2[7]), string.Empty, this.NonSty))
			{
				num = 275;
			}
			if (GUI.Button(new Rect(this.BLsEL3[4], this.BLsEL3[5], this.BLsEL3[6], this.BLsEL3[7]), string.Empty, this.NonSty))
			{
				num = 276;
			}
		}
		if (this.CtrlSW == 492 && this.ErrorSW == 0)
		{
			if (GUI.Button(new Rect(this.BLsER1[4], this.BLsER1[5], this.BLsER1[6], this.BLsER1[7]), string.Empty, this.NonSty))
			{
				num = 274;
			}
			if (GUI.Button(new Rect(this.BLsER2[4], this.BLsER2[5], this.BLsER2[6], this.BLsER2[7]), string.Empty, this.NonSty))
			{
				num = 275;
			}
			if (GUI.Button(new Rect(this.BLsER3[4], this.BLsER3[5], this.BLsER3[6], this.BLsER3[7]), string.Empty, this.NonSty))
			{
				num = 276;
			}
		}
		// On screen 493 a click anywhere gives 277. This does not check ErrorSW.
		if (this.CtrlSW == 493 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 277;
		}
		// Screen 51 is a three-by-three grid, codes 201 to 209.
		if (this.CtrlSW == 51 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.Bsz01B[4], this.Bsz01B[5], this.Bsz01B[6], this.Bsz01B[7]), string.Empty, this.NonSty))
			{
				num = 201;
			}
			if (GUI.Button(new Rect(this.Bsz02B[4], this.Bsz02B[5], this.Bsz02B[6], this.Bsz02B[7]), string.Empty, this.NonSty))
			{
				num = 202;
			}
			if (GUI.Button(new Rect(this.Bsz03B[4], this.Bsz03B[5], this.Bsz03B[6], this.Bsz03B[7]), string.Empty, this.NonSty))
			{
				num = 203;
			}
			if (GUI.Button(new Rect(this.Bsz04B[4], this.Bsz04B[5], this.Bsz04B[6], this.Bsz04B[7]), string.Empty, this.NonSty))
			{
				num = 204;
			}
			if (GUI.Button(new Rect(this.Bsz05B[4], this.Bsz05B[5], this.Bsz05B[6], this.Bsz05B[7]), string.Empty, this.NonSty))
			{
				num = 205;
			}
			if (GUI.Button(new Rect(this.Bsz06B[4], this.Bsz06B[5], this.Bsz06B[6], this.Bsz06B[7]), string.Empty, this.NonSty))
			{
				num = 206;
			}
			if (GUI.Button(new Rect(this.Bsz07B[4], this.Bsz07B[5], this.Bsz07B[6], this.Bsz07B[7]), string.Empty, this.NonSty))
			{
				num = 207;
			}
			if (GUI.Button(new Rect(this.Bsz08B[4], this.Bsz08B[5], this.Bsz08B[6], this.Bsz08B[7]), string.Empty, this.NonSty))
			{
				num = 208;
			}
			if (GUI.Button(new Rect(this.Bsz09B[4], this.Bsz09B[5], this.Bsz09B[6], this.Bsz09B[7]), string.Empty, this.NonSty))
			{
				num = 209;
			}
		}
		// On screen 52 a click anywhere gives 210. The direction codes further down also turn into
		// 210 on this screen.
		if (this.CtrlSW == 52 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 210;
		}
		// Error dialog screen 995 has two buttons giving 996 and 997. Left and right toggle
		// ErrCursor between x -120 and 120.
		if (this.CtrlSW == 995)
		{
			if (GUI.Button(new Rect(this.ErrBty[4], this.ErrBty[5], this.ErrBty[6], this.ErrBty[7]), string.Empty, this.NonSty))
			{
				num = 996;
			}
			if (GUI.Button(new Rect(this.ErrBtn[4], this.ErrBtn[5], this.ErrBtn[6], this.ErrBtn[7]), string.Empty, this.NonSty))
			{
				num = 997;
			}
		}
		// The quit dialog (CtrlSW -999) is handled entirely in this block, which always returns
		// before the general dispatch. Once KDB.QuitEntSW holds a choice, later passes only count
		// KDB.QuitEntCnt, so the code that reads QuitEntSW takes over from there.
		if (this.CtrlSW == -999)
		{
			if (KDB.QuitEntSW >= 1)
			{
				KDB.QuitEntCnt += 1;
				return;
			}
			if (GUI.Button(new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), string.Empty, this.NonSty))
			{
				KDB.QuitEntSW = 1;
			}
			if (GUI.Button(new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), string.Empty, this.NonSty))
			{
				KDB.QuitEntSW = 2;
			}
			// Left and right (3 or 4) negate the QuitCursor x, so the cursor flips between the
			// sides: -120 becomes 120. Confirm (5) records the side under the cursor: x -120 gives
			// QuitEntSW 1 and x 120 gives 2. Cancel (6) gives 2 from either side. The cursor is
			// then written back at y -25.
			if (num != 0)
			{
				float num5;
				num5 = GameObject.Find("QuitCursor").transform.position.x;
				if (num == 3 || num == 4)
				{
					num5 *= -1f;
				}
				if (num == 3 || num == 4)
				{
					GameObject.Find("SEPlayer").SendMessage("SE03Play");
				}
				if (num == 5 && num5 == -120f)
				{
					KDB.QuitEntSW = 1;
				}
				if (num == 5 && num5 == 120f)
				{
					KDB.QuitEntSW = 2;
				}
				if (num == 6 && num5 == -120f)
				{
					KDB.QuitEntSW = 2;
				}
				if (num == 6 && num5 == 120f)
				{
					KDB.QuitEntSW = 2;
				}
				GameObject.Find("QuitCursor").transform.position = new Vector3(num5, -25f, -120f);
			}
			// After a choice, the cursor is snapped to the chosen side. SE01 plays for a choice
			// and SE02 for a cancel. The next pass returns at the QuitEntSW check, so the sound
			// plays once.
			if (KDB.QuitEntSW == 1)
			{
				GameObject.Find("QuitCursor").transform.position = new Vector3(-120f, -25f, -120f);
			}
			if (KDB.QuitEntSW == 2)
			{
				GameObject.Find("QuitCursor").transform.position = new Vector3(120f, -25f, -120f);
			}
			if (KDB.QuitEntSW >= 1 && num != 6)
			{
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
			}
			if (KDB.QuitEntSW >= 1 && num == 6)
			{
				GameObject.Find("SEPlayer").SendMessage("SE02Play");
			}
			return;
		}
		// Only non-list screens reach here. With no error and num3 set, or with ErrorSW 15, the
		// EzySta button (code 10) is drawn and Script_EzyStatus gets CEzyStDisp on every pass. The
		// HikPos button (code 991) needs no error, and its code is dropped while KDB.WireFrameSW
		// is 1.
		if (num2 == 0)
		{
			if ((this.ErrorSW == 0 && num3 == 1) || this.ErrorSW == 15)
			{
				if (GUI.Button(new Rect(this.EzySta[4], this.EzySta[5], this.EzySta[6], this.EzySta[7]), string.Empty, this.NonSty))
				{
					num = 10;
				}
				GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
			}
			if (this.ErrorSW == 0 && num3 == 1 && GUI.Button(new Rect(this.HikPos[4], this.HikPos[5], this.HikPos[6], this.HikPos[7]), string.Empty, this.NonSty))
			{
				num = 991;
			}
			if (KDB.WireFrameSW == 1 && num == 991)
			{
				num = 0;
			}
		}
		// The HaikText label gets a fixed text when num3 is set and is cleared otherwise. The
		// WireFrameSW check comes last, so it clears the label whatever num3 is.
		if (num3 == 1)
		{
			GameObject.Find("HaikText").GetComponent<GUIText>().text = "背景表示／可";
		}
		if (num3 != 1)
		{
			GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty;
		}
		if (KDB.WireFrameSW == 1)
		{
			GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty;
		}
		// Outside list screens any leftover wheel value is thrown away, so it cannot turn into a
		// scroll step the moment a list screen opens.
		if (num2 == 0 && this.InpWhlUpDw != 0f)
		{
			this.InpWhl = (this.InpWhlUpDw = 0f);
		}
		// Drag scrolling runs only when the list is longer than the visible window: six rows for
		// num2 1, ten cells for num2 2 and 3. The old HnListPos is kept to see whether a rebuild
		// is needed.
		if ((num2 == 1 && this.HnListLen > 6) || (num2 >= 2 && this.HnListLen > 10))
		{
			short hnListPos;
			hnListPos = this.HnListPos;
			short num6;
			// One scroll step needs a drag of one eighth of the screen height, using integer
			// division. For example, a 1080-pixel screen gives 135 pixels per step.
			num6 = (short)(Screen.height / 8);
			float num7;
			// num7 and num8 hold the point where a touch ended. They stay 0 on passes without a
			// release, which keeps the tap hit test below from matching any row, assuming no row
			// rectangle covers y 0.
			num7 = 0f;
			float num8;
			num8 = 0f;
			// Touch points are flipped to GUI coordinates (origin at the top left) by subtracting
			// y from the screen height, and only touches inside the CllSLy rectangle count. Began
			// sets both drag ends to the touch point and clears yMoveSw. Moved updates the end
			// point. Ended zeroes both ends so no further step happens, and records the release
			// point for the tap test.
			if (!this.mouseSW && Input.touchCount > 0)
			{
				Vector2 position2;
				position2 = Input.GetTouch(0).position;
				position2.y = (float)Screen.height - position2.y;
				if ((float)this.CllSLy[4] <= position2.x && (float)this.CllSLy[4] + this.CllSLy[6] >= position2.x && (float)this.CllSLy[5] <= position2.y && (float)this.CllSLy[5] + this.CllSLy[7] >= position2.y)
				{
					if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
					{
						this.ySyuten = position2.y;
						this.ySiten = position2.y;
						this.yMoveSw = 0;
					}
					if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
					{
						this.ySyuten = position2.y;
					}
					if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						this.ySyuten = (this.ySiten = 0f);
						num7 = position2.x;
						num8 = position2.y;
					}
				}
			}
			// With a mouse, the start point is set on press and the end point follows while the
			// button is held. Nothing here clears them on release.
			if (this.mouseSW)
			{
				Vector2 position3;
				position3 = Input.mousePosition;
				position3.y = (float)Screen.height - position3.y;
				if (Input.GetMouseButtonDown(0))
				{
					this.ySiten = position3.y;
				}
				if (Input.GetMouseButton(0))
				{
					this.ySyuten = position3.y;
				}
			}
			// In GUI coordinates, a start point below the current point means the finger moved up,
			// which advances the list by one entry, or by two on the two-column lists. The start
			// point then moves by one step, so a long drag steps once per pass. Example with a
			// 80-pixel step: start 400, finger 230 gives a difference of 170, position +1, start
			// 320; the next pass gives 90, position +1, start 240; then 10, so it stops. yMoveSw 1
			// marks the gesture as a scroll.
			if (this.ySiten > this.ySyuten)
			{
				this.yMoveByo = this.ySiten - this.ySyuten;
				if (this.yMoveByo > (float)num6)
				{
					if (num2 == 1)
					{
						this.HnListPos += 1;
					}
					if (num2 >= 2)
					{
						this.HnListPos += 2;
					}
					this.ySiten -= (float)num6;
					this.yMoveSw = 1;
				}
			}
			// A drag the other way moves the list back by the same amounts. When both points are 0
			// after a release, the difference is 0 and nothing moves.
			if (this.ySiten <= this.ySyuten)
			{
				this.yMoveByo = this.ySyuten - this.ySiten;
				if (this.yMoveByo > (float)num6)
				{
					if (num2 == 1)
					{
						this.HnListPos -= 1;
					}
					if (num2 >= 2)
					{
						this.HnListPos -= 2;
					}
					this.ySiten += (float)num6;
					this.yMoveSw = 1;
				}
			}
			// When the position changed, it is clamped to the range 0 to length minus visible
			// count, and Script_Itiran rebuilds from the message "prefix,position,HnListSnd". The
			// prefix is "2" for CtrlSW 2, "1" for other num4 1 screens and "3" for num4 2; CtrlSW
			// 32 then overrides it to "7" and 49 to "4". Example: HnListLen 15 on CtrlSW 3 allows
			// at most 9, so a position of 10 becomes 9 and the message is "1,9," followed by
			// HnListSnd.
			if (this.HnListPos != hnListPos)
			{
				string text;
				text = string.Empty;
				if (this.HnListPos < 0)
				{
					this.HnListPos = 0;
				}
				if (num2 == 1 && this.HnListPos > this.HnListLen - 6)
				{
					this.HnListPos = (short)(this.HnListLen - 6);
				}
				if (num2 >= 2 && this.HnListPos > this.HnListLen - 10)
				{
					this.HnListPos = (short)(this.HnListLen - 10);
				}
				if (num4 == 1 && this.CtrlSW == 2)
				{
					text = string.Concat(new object[]
					{
						"2,",
						this.HnListPos,
						",",
						this.HnListSnd
					});
				}
				if (num4 == 1 && this.CtrlSW != 2)
				{
					text = string.Concat(new object[]
					{
						"1,",
						this.HnListPos,
						",",
						this.HnListSnd
					});
				}
				if (num4 == 2)
				{
					text = string.Concat(new object[]
					{
						"3,",
						this.HnListPos,
						",",
						this.HnListSnd
					});
				}
				if (this.CtrlSW == 32)
				{
					text = string.Concat(new object[]
					{
						"7,",
						this.HnListPos,
						",",
						this.HnListSnd
					});
				}
				if (this.CtrlSW == 49)
				{
					text = string.Concat(new object[]
					{
						"4,",
						this.HnListPos,
						",",
						this.HnListSnd
					});
				}
				GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", text);
				// Screen 2 also gets ItiranPcIroCng after each rebuild.
				if (this.CtrlSW == 2)
				{
					GameObject.Find("Script_Itiran").SendMessage("ItiranPcIroCng");
				}
			}
			// A touch release that was not part of a scroll, with no other input this pass, is
			// turned into a row choice. The row is found from the release y only, against each
			// BLst rectangle; if rows overlap, the later row wins. The offset depends on the
			// screen: +50 on 2 and 3, +30 on 21, +40 on 22. For example, a tap inside BLst03 on
			// screen 21 gives 33. yMoveSw is cleared only when a new touch begins, so a release
			// that ends a scroll never selects.
			if (!this.mouseSW && num == 0 && this.yMoveSw == 0)
			{
				if (num2 == 1)
				{
					short num9;
					num9 = 0;
					if (this.BLst01[5] <= (float)num8 && (float)this.BLst01[5] + this.BLst01[7] >= (float)num8)
					{
						num9 = 1;
					}
					if (this.BLst02[5] <= (float)num8 && (float)this.BLst02[5] + this.BLst02[7] >= (float)num8)
					{
						num9 = 2;
					}
					if (this.BLst03[5] <= (float)num8 && (float)this.BLst03[5] + this.BLst03[7] >= (float)num8)
					{
						num9 = 3;
					}
					if (this.BLst04[5] <= (float)num8 && (float)this.BLst04[5] + this.BLst04[7] >= (float)num8)
					{
						num9 = 4;
					}
					if (this.BLst05[5] <= (float)num8 && (float)this.BLst05[5] + this.BLst05[7] >= (float)num8)
					{
						num9 = 5;
					}
					if (this.BLst06[5] <= (float)num8 && (float)this.BLst06[5] + this.BLst06[7] >= (float)num8)
					{
						num9 = 6;
					}
					if (this.CtrlSW == 2 && num9 >= 1)
					{
						num = (short)(num9 + 50);
					}
					if (this.CtrlSW == 3 && num9 >= 1)
					{
						num = (short)(num9 + 50);
					}
					if (this.CtrlSW == 21 && num9 >= 1)
					{
						num = (short)(num9 + 30);
					}
					if (this.CtrlSW == 22 && num9 >= 1)
					{
						num = (short)(num9 + 40);
					}
				}
				// On the two-column lists a cell needs the release y inside that row and the
				// release x on the correct side of the right cell's left edge: left when x is
				// smaller, right otherwise. Cells are numbered 1 to 10 row by row and offset by
				// 150 on screen 32 or 260 on screen 49. For example, the right cell of the fourth
				// row on 49 is cell 8, which gives 268.
				if (num2 == 2 || num2 == 3)
				{
					short num10 = 0;
					if (this.BLsb1L[5] <= (float)num8 && (float)this.BLsb1L[5] + this.BLsb1L[7] >= (float)num8 && (float)this.BLsb1R[4] > num7)
					{
						num10 = 1;
					}
					if (this.BLsb1R[5] <= (float)num8 && (float)this.BLsb1R[5] + this.BLsb1R[7] >= (float)num8 && (float)this.BLsb1R[4] <= num7)
					{
						num10 = 2;
					}
					if (this.BLsb2L[5] <= (float)num8 && (float)this.BLsb2L[5] + this.BLsb2L[7] >= (float)num8 && (float)this.BLsb2R[4] > num7)
					{
						num10 = 3;
					}
					if (this.BLsb2R[5] <= (float)num8 && (float)this.BLsb2R[5] + this.BLsb2R[7] >= (float)num8 && (float)this.BLsb2R[4] <= num7)
					{
						num10 = 4;
					}
					if (this.BLsb3L[5] <= (float)num8 && (float)this.BLsb3L[5] + this.BLsb3L[7] >= (float)num8 && (float)this.BLsb3R[4] > num7)
					{
						num10 = 5;
					}
					if (this.BLsb3R[5] <= (float)num8 && (float)this.BLsb3R[5] + this.BLsb3R[7] >= (float)num8 && (float)this.BLsb3R[4] <= num7)
					{
						num10 = 6;
					}
					if (this.BLsb4L[5] <= (float)num8 && (float)this.BLsb4L[5] + this.BLsb4L[7] >= (float)num8 && (float)this.BLsb4R[4] > num7)
					{
						num10 = 7;
					}
					if (this.BLsb4R[5] <= (float)num8 && (float)this.BLsb4R[5] + this.BLsb4R[7] >= (float)num8 && (float)this.BLsb4R[4] <= num7)
					{
						num10 = 8;
					}
					if (this.BLsb5L[5] <= (float)num8 && (float)this.BLsb5L[5] + this.BLsb5L[7] >= (float)num8 && (float)this.BLsb5R[4] > num7)
					{
						num10 = 9;
					}
					if (this.BLsb5R[5] <= (float)num8 && (float)this.BLsb5R[5] + this.BLsb5R[7] >= (float)num8 && (float)this.BLsb5R[4] <= num7)
					{
						num10 = 10;
					}
					if (this.CtrlSW == 32 && num10 >= 1)
					{
						num = (short)(num10 + 150);
					}
					if (this.CtrlSW == 49 && num10 >= 1)
					{
						num = (short)(num10 + 260);
					}
				}
			}
		}
		// Horizontal swipe for num2 3. A release needs a drag of more than 150 pixels scaled by
		// screen height over 640 to count as a page change. For example, a 1080-pixel-high screen
		// needs 253.125 pixels either way. The working offsets in element 1 start each pass from
		// the resting offsets in element 0.
		if (num2 == 3)
		{
			short num11;
			num11 = 0;
			float num12;
			num12 = 150f * ((float)Screen.height / 640f);
			float num13;
			num13 = 150f * ((float)Screen.height / 640f) * -1f;
			this.xCnPos[1] = this.xCnPos[0];
			this.xBfPos[1] = this.xBfPos[0];
			this.xAtPos[1] = this.xAtPos[0];
			// On touch, only points inside the CllSLx rectangle drive the swipe. Began (1) records
			// the start x, Moved (2) the current x, and Ended (3) finishes. A touch outside the
			// rectangle also counts as finished, so dragging out of the area ends the gesture.
			if (!this.mouseSW && Input.touchCount > 0)
			{
				Vector2 position4;
				position4 = Input.GetTouch(0).position;
				position4.y = (float)Screen.height - position4.y;
				if ((float)this.CllSLx[4] <= position4.x && (float)this.CllSLx[4] + this.CllSLx[6] >= position4.x && (float)this.CllSLx[5] <= position4.y && (float)this.CllSLx[5] + this.CllSLx[7] >= position4.y)
				{
					if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
					{
						num11 = 1;
						this.xSiten = position4.x;
					}
					if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
					{
						num11 = 2;
						this.xSyuten = position4.x;
					}
					if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						num11 = 3;
					}
				}
				else
				{
					num11 = 3;
				}
			}
			// With a mouse, GetMouseButton is also true on the press frame, so the phase ends as 2
			// with start and end equal. The first pass of a drag therefore moves nothing.
			if (this.mouseSW)
			{
				if (Input.GetMouseButtonDown(0))
				{
					num11 = 1;
					this.xSiten = Input.mousePosition.x;
				}
				if (Input.GetMouseButton(0))
				{
					num11 = 2;
					this.xSyuten = Input.mousePosition.x;
				}
				if (Input.GetMouseButtonUp(0))
				{
					num11 = 3;
				}
			}
			// While dragging, xMove is the signed distance from the start. The first time it
			// passes 30 pixels, the frame object ItiWaku9 moves from layer 10 to 28, the key
			// images go to depth 28 and ErrCamera is enabled; the layer check keeps this from
			// repeating. The three texts follow at half the drag distance, so a 100-pixel drag
			// shifts them by 50.
			if (num11 == 2)
			{
				this.xMove = this.xSyuten - this.xSiten;
				if (this.xMove > 30f || this.xMove < -30f)
				{
					if (GameObject.Find("ItiWaku9").layer == 10)
					{
						CPositionSet.KeyImageDepth(28);
						GameObject.Find("ItiWaku9").layer = 28;
						GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
					}
				}
				this.xCnPos[1].x = this.xCnPos[0].x + this.xMove / 2f;
				this.xBfPos[1].x = this.xBfPos[0].x + this.xMove / 2f;
				this.xAtPos[1].x = this.xAtPos[0].x + this.xMove / 2f;
				GameObject.Find("I000b").GetComponent<GUIText>().pixelOffset = this.xCnPos[1];
				GameObject.Find("I0bBf").GetComponent<GUIText>().pixelOffset = this.xBfPos[1];
				GameObject.Find("I0bAt").GetComponent<GUIText>().pixelOffset = this.xAtPos[1];
			}
			// On release, a drag past the positive limit sets EnterSW 304 and past the negative
			// limit sets 305. Both clear xMove and return before KeySetProc and the dispatch run.
			// Any shorter drag puts the layer, key image depth, ErrCamera and the three text
			// offsets back to their resting values.
			if (num11 == 3)
			{
				if (this.xMove > num12 || this.xMove < num13)
				{
					this.xCnPos[1].x = this.xCnPos[0].x + this.xMove / 2f;
					this.xBfPos[1].x = this.xBfPos[0].x + this.xMove / 2f;
					this.xAtPos[1].x = this.xAtPos[0].x + this.xMove / 2f;
				}
				if (this.xMove > num12)
				{
					this.EnterSW = 304;
					this.xMove = 0f;
					return;
				}
				if (this.xMove < num13)
				{
					this.EnterSW = 305;
					this.xMove = 0f;
					return;
				}
				if (this.xMove <= num12 || this.xMove >= num13)
				{
					CPositionSet.KeyImageDepth(10);
					GameObject.Find("ItiWaku9").layer = 10;
					GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
					GameObject.Find("I000b").GetComponent<GUIText>().pixelOffset = this.xCnPos[0];
					GameObject.Find("I0bBf").GetComponent<GUIText>().pixelOffset = this.xBfPos[0];
					GameObject.Find("I0bAt").GetComponent<GUIText>().pixelOffset = this.xAtPos[0];
				}
			}
		}
		// A KeySetProc result of 8 replaces whatever input was collected this pass. Code 8 then
		// repositions the controls through CtrlPositionChange and ButtonSLDPosSet without setting
		// EnterSW.
		if (this.KeySetProc() == 8)
		{
			num = 8;
		}
		// No input this pass, so no cursor moves and no sound plays.
		if (num == 0)
		{
			return;
		}
		// Code 1 (up). Most screens move the cursor up 80 units with a wrap-around that must match
		// that screen's row values. Each branch starts from the position snapshot, and branches
		// that end in a return keep the common sound at the end from playing twice.
		if (num == 1)
		{
			// Screens 0 and 10 have rows at 220, 140, 60 and -20. Moving up from 220 gives 300,
			// which wraps to -20, and -20 becomes 60.
			if (this.CtrlSW == 0 || this.CtrlSW == 10)
			{
				position.y += 80f;
				if (position.y == 300f)
				{
					position.y = -20f;
				}
				GameObject.Find("Cursor210").transform.position = position;
			}
			// On rank screens, from the return row (25) the cursor goes to the last cell of the
			// group remembered in CsrSv, for example CsrSv 8 gives 12. From a group's first cell
			// (1, 7, 13, 19) it saves that cell in CsrSv, hides the three cell cursors at z 100
			// and puts Cursor580 on the return row. Anywhere else it steps back one cell.
			// Script_Rank redraws through RankDispCursorSet with SkPTID.
			if (this.CtrlSW >= 11 && this.CtrlSW <= 13)
			{
				if (KDB.PtRankPos == 25)
				{
					if (this.CsrSv >= 0f && this.CsrSv <= 6f)
					{
						KDB.PtRankPos = 6;
					}
					if (this.CsrSv >= 7f && this.CsrSv <= 12f)
					{
						KDB.PtRankPos = 12;
					}
					if (this.CsrSv >= 13f && this.CsrSv <= 18f)
					{
						KDB.PtRankPos = 18;
					}
					if (this.CsrSv >= 19f && this.CsrSv <= 24f)
					{
						KDB.PtRankPos = 24;
					}
					this.CsrSv = 0f;
					GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", this.SkPTID);
				}
				else if (KDB.PtRankPos == 1 || KDB.PtRankPos == 7 || KDB.PtRankPos == 13 || KDB.PtRankPos == 19)
				{
					this.CsrSv = (float)KDB.PtRankPos;
					GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor090").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor340").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor580").transform.position = new Vector3(0f, -267f, -110f);
					KDB.PtRankPos = 25;
				}
				else
				{
					this.CsrSv = (float)KDB.PtRankPos;
					KDB.PtRankPos -= 1;
					GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", this.SkPTID);
				}
			}
			// Screen 14 has rows from 210 down to -270 in steps of 80. Moving past 210 wraps to
			// -270, the return row, where Cursor590 is drawn with a height scale of 74 instead of
			// 80.
			if (this.CtrlSW == 14)
			{
				position.y += 80f;
				if (position.y > 210f)
				{
					position.y = -270f;
				}
				GameObject.Find("Cursor590").transform.position = position;
				if (position.y == -270f)
				{
					GameObject.Find("Cursor590").transform.localScale = new Vector3(590f, 74f, 5f);
				}
				if (position.y != -270f)
				{
					GameObject.Find("Cursor590").transform.localScale = new Vector3(590f, 80f, 5f);
				}
			}
			// Screen 15 cycles through six cells, with 1 going to 6, and returns here after its
			// own sound so none of the branches below run.
			if (this.CtrlSW == 15)
			{
				if (KDB.PtRankPos == 1)
				{
					KDB.PtRankPos = 6;
				}
				else
				{
					KDB.PtRankPos -= 1;
				}
				GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", this.SkPTID);
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
				return;
			}
			// Screen 16 has two rows at 100 and 20, so up simply toggles the row and keeps x and
			// z.
			if (this.CtrlSW == 16)
			{
				if (position.y == 100f)
				{
					gameObject.transform.position = new Vector3(position.x, 20f, position.z);
				}
				if (position.y == 20f)
				{
					gameObject.transform.position = new Vector3(position.x, 100f, position.z);
				}
			}
			// List screens have rows at y 232, 152, 72, -8, -88, -168 and a bottom row at -267.
			// From the top row with the list at its start, the cursor wraps to the bottom row; on
			// screens 2 and 22, Cursor580 is pushed to z 100 and Cursor190 takes the left bottom
			// button. From the top row with earlier entries, the list scrolls back one entry and
			// is rebuilt with the same prefix rules as drag scrolling.
			if (this.CtrlSW == 2 || this.CtrlSW == 3 || this.CtrlSW == 21 || this.CtrlSW == 22 || this.CtrlSW == 24 || this.CtrlSW == 25)
			{
				if (position.y == 232f)
				{
					if (this.HnListPos == 0)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, -110f);
						if (this.CtrlSW == 2 || this.CtrlSW == 22)
						{
							GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, 100f);
							GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, -110f);
						}
					}
					else
					{
						string text;
						text = string.Empty;
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, 232f, -110f);
						this.HnListPos -= 1;
						if (num4 == 1 && this.CtrlSW == 2)
						{
							text = string.Concat(new object[]
							{
								"2,",
								this.HnListPos,
								",",
								this.HnListSnd
							});
						}
						if (num4 == 1 && this.CtrlSW != 2)
						{
							text = string.Concat(new object[]
							{
								"1,",
								this.HnListPos,
								",",
								this.HnListSnd
							});
						}
						if (num4 == 2)
						{
							text = string.Concat(new object[]
							{
								"3,",
								this.HnListPos,
								",",
								this.HnListSnd
							});
						}
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", text);
						if (this.CtrlSW == 2)
						{
							GameObject.Find("Script_Itiran").SendMessage("ItiranPcIroCng");
						}
					}
				}
				else if (position.y == -267f)
				{
					string text2;
					text2 = string.Empty;
					GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -168f, -110f);
					GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
					this.HnListPos = (short)((int)this.HnListLen - 6);
					if (this.HnListPos < 0)
					{
						this.HnListPos = 0;
					}
					if (num4 == 1 && this.CtrlSW == 2)
					{
						text2 = string.Concat(new object[]
						{
							"2,",
							this.HnListPos,
							",",
							this.HnListSnd
						});
					}
					if (num4 == 1 && this.CtrlSW != 2)
					{
						text2 = string.Concat(new object[]
						{
							"1,",
							this.HnListPos,
							",",
							this.HnListSnd
						});
					}
					if (num4 == 2)
					{
						text2 = string.Concat(new object[]
						{
							"3,",
							this.HnListPos,
							",",
							this.HnListSnd
						});
					}
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", text2);
					if (this.CtrlSW == 2)
					{
						GameObject.Find("Script_Itiran").SendMessage("ItiranPcIroCng");
					}
					position.y = -168f;
				}
				else
				{
					// From a middle row the cursor simply moves up 80.
					position.y += 80f;
					gameObject.transform.position = position;
				}
				// The row cursor is re-read from the scene and, only while it sits at depth -110,
				// moved further up past rows whose text object is empty. The checks run bottom to
				// top and each reads the updated y, so the skips cascade. For example, with rows 5
				// and 6 empty, a cursor landing on -168 goes to -88 and then to -8.
				Vector3 position2;
				position2 = GameObject.Find("Cursor580").transform.position;
				if (position2.z == -110f)
				{
					if (position2.y == -168f && GameObject.Find("I061a").GetComponent<GUIText>().text == string.Empty)
					{
						position2.y = -88f;
					}
					if (position2.y == -88f && GameObject.Find("I051a").GetComponent<GUIText>().text == string.Empty)
					{
						position2.y = -8f;
					}
					if (position2.y == -8f && GameObject.Find("I041a").GetComponent<GUIText>().text == string.Empty)
					{
						position2.y = 72f;
					}
					if (position2.y == 72f && GameObject.Find("I031a").GetComponent<GUIText>().text == string.Empty)
					{
						position2.y = 152f;
					}
					if (position2.y == 152f && GameObject.Find("I021a").GetComponent<GUIText>().text == string.Empty)
					{
						position2.y = 232f;
					}
					GameObject.Find("Cursor580").transform.position = position2;
				}
			}
			// Screens 31, 41 and 51 move up 80 and wrap to 20. Screen 31 has rows 20 and 100; the
			// other two have 20, 100 and 180.
			if (this.CtrlSW == 31 || this.CtrlSW == 41 || this.CtrlSW == 51)
			{
				position.y += 80f;
				if (this.CtrlSW != 31 && position.y > 180f)
				{
					position.y = 20f;
				}
				if (this.CtrlSW == 31 && position.y > 100f)
				{
					position.y = 20f;
				}
				gameObject.transform.position = position;
			}
			// Screens 42 and 43 find the index in CDB.CDB05Syozoku.PTID that holds
			// CDB.CDB50ETC.SW[3]; that value must be present, since an index of -1 cannot be used
			// for the PC arrays. A zero in PC06 through PC02 at that index makes the cursor jump
			// over rows -175 through 145 going up. Above 225 it wraps to -255. For example, from
			// -255 with PC06 zero the cursor goes to -175 and then -95.
			if (this.CtrlSW >= 42 && this.CtrlSW <= 43)
			{
				short num14;
				num14 = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
				short num15;
				num15 = CDB.CDB05Syozoku.PC02[(int)num14];
				short num16;
				num16 = CDB.CDB05Syozoku.PC03[(int)num14];
				short num17;
				num17 = CDB.CDB05Syozoku.PC04[(int)num14];
				short num18;
				num18 = CDB.CDB05Syozoku.PC05[(int)num14];
				short num19;
				num19 = CDB.CDB05Syozoku.PC06[(int)num14];
				position.y += 80f;
				if (position.y == -175f && num19 == 0)
				{
					position.y += 80f;
				}
				if (position.y == -95f && num18 == 0)
				{
					position.y += 80f;
				}
				if (position.y == -15f && num17 == 0)
				{
					position.y += 80f;
				}
				if (position.y == 65f && num16 == 0)
				{
					position.y += 80f;
				}
				if (position.y == 145f && num15 == 0)
				{
					position.y += 80f;
				}
				if (position.y > 225f)
				{
					position.y = -255f;
				}
				gameObject.transform.position = position;
			}
			// Screens 44 and 45 have rows from -255 to 65. While the SukAc02 label has the Iro[4]
			// colour, row 65 is unavailable, so landing on it wraps straight to -255, as does
			// going past 65.
			if (this.CtrlSW >= 44 && this.CtrlSW <= 45)
			{
				position.y += 80f;
				if (GameObject.Find("SukAc02").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4] && position.y == 65f)
				{
					position.y = -255f;
				}
				if (position.y > 65f)
				{
					position.y = -255f;
				}
				gameObject.transform.position = position;
			}
			// Screen 48 has rows -95, -15 and 65 and wraps to -95. Screens 46 and 47 start at -255
			// and wrap there.
			if (this.CtrlSW >= 46 && this.CtrlSW <= 48)
			{
				position.y += 80f;
				if (position.y > 65f && this.CtrlSW == 48)
				{
					position.y = -95f;
				}
				if (position.y > 65f && this.CtrlSW != 48)
				{
					position.y = -255f;
				}
				gameObject.transform.position = position;
			}
			// Two-column lists 32 and 49 have rows from 152 down to -168. From the top row at list
			// start, Cursor290 drops to z 100 and Cursor190 takes the left bottom button. From the
			// top row with earlier entries, the list moves back one row (two entries, clamped at
			// 0) and is rebuilt with prefix "7" or "4".
			if (this.CtrlSW == 32 || this.CtrlSW == 49)
			{
				Vector3 position3;
				string text3;
				text3 = string.Empty;
				if (position.y == 152f)
				{
					if (this.HnListPos == 0)
					{
						GameObject.Find("Cursor290").transform.position = new Vector3(position.x, -267f, 100f);
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, -110f);
					}
					else
					{
						GameObject.Find("Cursor290").transform.position = new Vector3(position.x, 152f, -110f);
						this.HnListPos -= 2;
						if (this.HnListPos < 0)
						{
							this.HnListPos = 0;
						}
						if (this.CtrlSW == 32)
						{
							text3 = string.Concat(new object[]
							{
								"7,",
								this.HnListPos,
								",",
								this.HnListSnd
							});
						}
						if (this.CtrlSW == 49)
						{
							text3 = string.Concat(new object[]
							{
								"4,",
								this.HnListPos,
								",",
								this.HnListSnd
							});
						}
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", text3);
					}
				}
				else if (position.y == -267f)
				{
					position3 = GameObject.Find("Cursor290").transform.position;
					GameObject.Find("Cursor290").transform.position = new Vector3(position3.x, -168f, -110f);
					GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
					this.HnListPos = (short)((int)this.HnListLen - 10);
					if (this.HnListPos < 0)
					{
						this.HnListPos = 0;
					}
					if (this.CtrlSW == 32)
					{
						text3 = string.Concat(new object[]
						{
							"7,",
							this.HnListPos,
							",",
							this.HnListSnd
						});
					}
					if (this.CtrlSW == 49)
					{
						text3 = string.Concat(new object[]
						{
							"4,",
							this.HnListPos,
							",",
							this.HnListSnd
						});
					}
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", text3);
					position.y = -168f;
				}
				else
				{
					position.y += 80f;
					gameObject.transform.position = position;
				}
				// Empty cells are skipped upward within the cursor's column. The left column (x
				// -150) checks the odd texts I011b to I003b and the right column (x 140) the even
				// texts I012b to I004b. If the top cell is empty too, the cursor leaves for the
				// bottom row and Cursor190 is placed on the left button.
				position3 = GameObject.Find("Cursor290").transform.position;
				if (position3.z == -110f)
				{
					if ((float)position3.x == -150f && position3.y == -168f && GameObject.Find("I011b").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = -88f;
					}
					if ((float)position3.x == -150f && position3.y == -88f && GameObject.Find("I009b").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = -8f;
					}
					if ((float)position3.x == -150f && position3.y == -8f && GameObject.Find("I007b").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = 72f;
					}
					if ((float)position3.x == -150f && position3.y == 72f && GameObject.Find("I005b").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = 152f;
					}
					if ((float)position3.x == -150f && position3.y == 152f && GameObject.Find("I003b").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = -267f;
					}
					if ((float)position3.x == 140f && position3.y == -168f && GameObject.Find("I012b").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = -88f;
					}
					if ((float)position3.x == 140f && position3.y == -88f && GameObject.Find("I010b").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = -8f;
					}
					if ((float)position3.x == 140f && position3.y == -8f && GameObject.Find("I008b").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = 72f;
					}
					if ((float)position3.x == 140f && position3.y == 72f && GameObject.Find("I006b").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = 152f;
					}
					if ((float)position3.x == 140f && position3.y == 152f && GameObject.Find("I004b").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = -267f;
					}
					GameObject.Find("Cursor290").transform.position = position3;
					if (position3.y == -267f)
					{
						GameObject.Find("Cursor290").transform.position = new Vector3(position.x, -267f, 100f);
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, -110f);
					}
				}
			}
			// Screens 33 and 34 move up 80 and wrap at 226 or above to -255. Rows whose GJum label
			// has the Iro[4] colour are jumped over upward, so from 225 with GJum01 in that colour
			// the cursor wraps to -255. The -255 row itself is never checked going up.
			if (this.CtrlSW >= 33 && this.CtrlSW <= 34)
			{
				position.y += 80f;
				if (position.y >= 226f)
				{
					position.y = -255f;
				}
				if (position.y == -175f && GameObject.Find("GJum06").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4])
				{
					position.y = -95f;
				}
				if (position.y == -95f && GameObject.Find("GJum05").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4])
				{
					position.y = -15f;
				}
				if (position.y == -15f && GameObject.Find("GJum04").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4])
				{
					position.y = 65f;
				}
				if (position.y == 65f && GameObject.Find("GJum03").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4])
				{
					position.y = 145f;
				}
				if (position.y == 145f && GameObject.Find("GJum02").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4])
				{
					position.y = 225f;
				}
				if (position.y == 225f && GameObject.Find("GJum01").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4])
				{
					position.y = -255f;
				}
				gameObject.transform.position = position;
			}
			// Screens 491 and 492 have rows -85, -5 and 75. Moving past 75 wraps to -85.
			if (this.CtrlSW >= 491 && this.CtrlSW <= 492)
			{
				position.y += 80f;
				if (position.y > 75f)
				{
					position.y = -85f;
				}
				gameObject.transform.position = position;
			}
			// On screens 52 and 493 any direction acts as a confirm: SE01 plays and EnterSW
			// becomes 210 or 277. Every other screen that reaches the end of the up branch plays
			// SE03.
			if (this.CtrlSW == 52 || this.CtrlSW == 493)
			{
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
				if (this.CtrlSW == 52)
				{
					this.EnterSW = 210;
				}
				if (this.CtrlSW == 493)
				{
					this.EnterSW = 277;
				}
				return;
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		// Code 2 (down) mirrors the up branch. The first group below only changes the local copy;
		// its result, and that of the 42/43 and 33/34 branches, is written to the cursor by the
		// single assignment at the end of this branch.
		if (num == 2)
		{
			if (this.CtrlSW == 0 || this.CtrlSW == 10 || this.CtrlSW == 14 || this.CtrlSW == 16 || this.CtrlSW == 31 || this.CtrlSW == 41 || this.CtrlSW == 44 || this.CtrlSW == 45 || this.CtrlSW == 46 || this.CtrlSW == 47 || this.CtrlSW == 48 || this.CtrlSW == 491 || this.CtrlSW == 492 || this.CtrlSW == 51)
			{
				// The wrap targets below repeat the row layout used by the up branch. Screens 0
				// and 10 wrap below -20 to 220, 14 below -270 to 210, 16 and 31 below 20 to 100,
				// 41 and 51 to 180, 44 to 47 below -255 to 65, 48 below -95 to 65, and 491 and 492
				// below -85 to 75.
				position.y -= 80f;
				if (this.CtrlSW == 0 && position.y < -20f)
				{
					position.y = 220f;
				}
				if (this.CtrlSW == 10 && position.y < -20f)
				{
					position.y = 220f;
				}
				if (this.CtrlSW == 14 && position.y < -270f)
				{
					position.y = 210f;
				}
				if (this.CtrlSW == 16 && position.y < 20f)
				{
					position.y = 100f;
				}
				if (this.CtrlSW == 31 && position.y < 20f)
				{
					position.y = 100f;
				}
				if (this.CtrlSW == 41 && position.y < 20f)
				{
					position.y = 180f;
				}
				if (this.CtrlSW == 44 && position.y < -255f)
				{
					position.y = 65f;
				}
				if (this.CtrlSW == 45 && position.y < -255f)
				{
					position.y = 65f;
				}
				if (this.CtrlSW == 46 && position.y < -255f)
				{
					position.y = 65f;
				}
				if (this.CtrlSW == 47 && position.y < -255f)
				{
					position.y = 65f;
				}
				if (this.CtrlSW == 48 && position.y < -95f)
				{
					position.y = 65f;
				}
				if (this.CtrlSW == 491 && position.y < -85f)
				{
					position.y = 75f;
				}
				if (this.CtrlSW == 492 && position.y < -85f)
				{
					position.y = 75f;
				}
				if (this.CtrlSW == 51 && position.y < 20f)
				{
					position.y = 180f;
				}
				// On screens 44 and 45, landing on row 65 while SukAc02 has the Iro[4] colour
				// moves one more row down to -15. This also applies after wrapping up from -255.
				if (this.CtrlSW == 44 && GameObject.Find("SukAc02").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4] && position.y == 65f)
				{
					position.y -= 80f;
				}
				if (this.CtrlSW == 45 && GameObject.Find("SukAc02").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4] && position.y == 65f)
				{
					position.y -= 80f;
				}
			}
			// On rank screens, from the return row the cursor goes to the first cell of the group
			// remembered in CsrSv, for example 8 gives 7. From a group's last cell (6, 12, 18, 24)
			// it goes to the return row. Anywhere else it moves to the next cell. Script_Rank
			// redraws through RankDispCursorSetDown.
			if (this.CtrlSW >= 11 && this.CtrlSW <= 13)
			{
				if (KDB.PtRankPos == 25)
				{
					if (this.CsrSv >= 0f && this.CsrSv <= 6f)
					{
						KDB.PtRankPos = 1;
					}
					if (this.CsrSv >= 7f && this.CsrSv <= 12f)
					{
						KDB.PtRankPos = 7;
					}
					if (this.CsrSv >= 13f && this.CsrSv <= 18f)
					{
						KDB.PtRankPos = 13;
					}
					if (this.CsrSv >= 19f && this.CsrSv <= 24f)
					{
						KDB.PtRankPos = 19;
					}
					this.CsrSv = 0f;
					GameObject.Find("Script_Rank").SendMessage("RankDispCursorSetDown", this.SkPTID);
				}
				else if (KDB.PtRankPos == 6 || KDB.PtRankPos == 12 || KDB.PtRankPos == 18 || KDB.PtRankPos == 24)
				{
					this.CsrSv = (float)KDB.PtRankPos;
					GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor090").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor340").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor580").transform.position = new Vector3(0f, -267f, -110f);
					KDB.PtRankPos = 25;
				}
				else
				{
					this.CsrSv = (float)KDB.PtRankPos;
					KDB.PtRankPos++;
					GameObject.Find("Script_Rank").SendMessage("RankDispCursorSetDown", this.SkPTID);
				}
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
				return;
			}
			// Screen 15 cycles the six cells downward, with 6 going back to 1.
			if (this.CtrlSW == 15)
			{
				if (KDB.PtRankPos == 6)
				{
					KDB.PtRankPos = 1;
				}
				else
				{
					KDB.PtRankPos++;
				}
				GameObject.Find("Script_Rank").SendMessage("RankDispCursorSetDown", this.SkPTID);
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
				return;
			}
			// Going down from the last visible row, if HnListPos is greater than HnListLen minus 7
			// there is nothing below, so the cursor goes to the bottom row; otherwise the list
			// scrolls one entry. For example, with a length of 10, position 4 goes to the bottom
			// row and position 3 scrolls to 4. From the bottom row the cursor returns to the top
			// row and the list resets to 0.
			if (this.CtrlSW == 2 || this.CtrlSW == 3 || this.CtrlSW == 21 || this.CtrlSW == 22 || this.CtrlSW == 24 || this.CtrlSW == 25)
			{
				if (position.y == -168f)
				{
					if (this.HnListPos > this.HnListLen - 7)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, -110f);
						if (this.CtrlSW == 2 || this.CtrlSW == 22)
						{
							GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, -110f);
							GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, 100f);
						}
					}
					else
					{
						string text4;
						text4 = string.Empty;
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -168f, -110f);
						this.HnListPos += 1;
						if (num4 == 1 && this.CtrlSW == 2)
						{
							text4 = string.Concat(new object[]
							{
								"2,",
								this.HnListPos,
								",",
								this.HnListSnd
							});
						}
						if (num4 == 1 && this.CtrlSW != 2)
						{
							text4 = string.Concat(new object[]
							{
								"1,",
								this.HnListPos,
								",",
								this.HnListSnd
							});
						}
						if (num4 == 2)
						{
							text4 = string.Concat(new object[]
							{
								"3,",
								this.HnListPos,
								",",
								this.HnListSnd
							});
						}
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", text4);
						if (this.CtrlSW == 2)
						{
							GameObject.Find("Script_Itiran").SendMessage("ItiranPcIroCng");
						}
					}
				}
				else if (position.y == -267f)
				{
					string text5;
					text5 = string.Empty;
					GameObject.Find("Cursor580").transform.position = new Vector3(-5f, 232f, -110f);
					GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
					this.HnListPos = 0;
					if (num4 == 1 && this.CtrlSW == 2)
					{
						text5 = string.Concat(new object[]
						{
							"2,",
							this.HnListPos,
							",",
							this.HnListSnd
						});
					}
					if (num4 == 1 && this.CtrlSW != 2)
					{
						text5 = string.Concat(new object[]
						{
							"1,",
							this.HnListPos,
							",",
							this.HnListSnd
						});
					}
					if (num4 == 2)
					{
						text5 = string.Concat(new object[]
						{
							"3,",
							this.HnListPos,
							",",
							this.HnListSnd
						});
					}
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", text5);
					if (this.CtrlSW == 2)
					{
						GameObject.Find("Script_Itiran").SendMessage("ItiranPcIroCng");
					}
				}
				else
				{
					position.y -= 80f;
					gameObject.transform.position = position;
				}
				// Empty rows are skipped downward while the cursor is at depth -110. An empty last
				// row sends it to the bottom row, where screens 2 and 22 hand over to Cursor190 on
				// the left button.
				Vector3 position4;
				position4 = GameObject.Find("Cursor580").transform.position;
				if (position4.z == -110f)
				{
					if (position4.y == 152f && GameObject.Find("I021a").GetComponent<GUIText>().text == string.Empty)
					{
						position4.y = 72f;
					}
					if (position4.y == 72f && GameObject.Find("I031a").GetComponent<GUIText>().text == string.Empty)
					{
						position4.y = -8f;
					}
					if (position4.y == -8f && GameObject.Find("I041a").GetComponent<GUIText>().text == string.Empty)
					{
						position4.y = -88f;
					}
					if (position4.y == -88f && GameObject.Find("I051a").GetComponent<GUIText>().text == string.Empty)
					{
						position4.y = -168f;
					}
					if (position4.y == -168f && GameObject.Find("I061a").GetComponent<GUIText>().text == string.Empty)
					{
						position4.y = -267f;
					}
					GameObject.Find("Cursor580").transform.position = position4;
					if (position4.y == -267f && (this.CtrlSW == 2 || this.CtrlSW == 22))
					{
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, -110f);
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, 100f);
					}
				}
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
				return;
			}
			// Going down on screens 42 and 43 skips rows whose PC02 to PC06 value is zero and
			// wraps below -255 to 225. The result is written by the final assignment of this
			// branch.
			if (this.CtrlSW >= 42 && this.CtrlSW <= 43)
			{
				short num20;
				num20 = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
				short num21;
				num21 = CDB.CDB05Syozoku.PC02[(int)num20];
				short num22;
				num22 = CDB.CDB05Syozoku.PC03[(int)num20];
				short num23;
				num23 = CDB.CDB05Syozoku.PC04[(int)num20];
				short num24;
				num24 = CDB.CDB05Syozoku.PC05[(int)num20];
				short num25;
				num25 = CDB.CDB05Syozoku.PC06[(int)num20];
				position.y -= 80f;
				if (position.y == 145f && num21 == 0)
				{
					position.y -= 80f;
				}
				if (position.y == 65f && num22 == 0)
				{
					position.y -= 80f;
				}
				if (position.y == -15f && num23 == 0)
				{
					position.y -= 80f;
				}
				if (position.y == -95f && num24 == 0)
				{
					position.y -= 80f;
				}
				if (position.y == -175f && num25 == 0)
				{
					position.y -= 80f;
				}
				if (position.y < -255f)
				{
					position.y = 225f;
				}
			}
			// Going down from the last row of a two-column list, if HnListPos is greater than
			// HnListLen minus 12 the cursor goes to the bottom row; otherwise the list advances
			// one row (two entries). For example, with a length of 20, position 8 advances to 10
			// and shows entries 10 to 19. From the bottom row the cursor goes to the top row at
			// depth -100 and the list resets to 0.
			if (this.CtrlSW == 32 || this.CtrlSW == 49)
			{
				Vector3 position5;
				string text6;
				text6 = string.Empty;
				if (position.y == -168f)
				{
					if (this.HnListPos > this.HnListLen - 12)
					{
						GameObject.Find("Cursor290").transform.position = new Vector3(position.x, -267f, 100f);
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, -110f);
					}
					else
					{
						GameObject.Find("Cursor290").transform.position = new Vector3(position.x, -168f, -110f);
						this.HnListPos += 2;
						if (this.CtrlSW == 32)
						{
							text6 = string.Concat(new object[]
							{
								"7,",
								this.HnListPos,
								",",
								this.HnListSnd
							});
						}
						if (this.CtrlSW == 49)
						{
							text6 = string.Concat(new object[]
							{
								"4,",
								this.HnListPos,
								",",
								this.HnListSnd
							});
						}
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", text6);
					}
				}
				else if (position.y == -267f)
				{
					position5 = GameObject.Find("Cursor290").transform.position;
					GameObject.Find("Cursor290").transform.position = new Vector3(position5.x, 152f, -100f);
					GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
					this.HnListPos = 0;
					if (this.CtrlSW == 32)
					{
						text6 = string.Concat(new object[]
						{
							"7,",
							this.HnListPos,
							",",
							this.HnListSnd
						});
					}
					if (this.CtrlSW == 49)
					{
						text6 = string.Concat(new object[]
						{
							"4,",
							this.HnListPos,
							",",
							this.HnListSnd
						});
					}
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", text6);
				}
				else
				{
					position.y -= 80f;
					gameObject.transform.position = position;
				}
				// The depth test accepts both -110 and the -100 set just above, so empty cells are
				// also skipped right after wrapping to the top. An empty last cell sends the
				// cursor to the bottom row.
				position5 = GameObject.Find("Cursor290").transform.position;
				if (position5.z <= -100f)
				{
					if ((float)position5.x == -150f && position5.y == 152f && GameObject.Find("I003b").GetComponent<GUIText>().text == string.Empty)
					{
						position5.y = 72f;
					}
					if ((float)position5.x == -150f && position5.y == 72f && GameObject.Find("I005b").GetComponent<GUIText>().text == string.Empty)
					{
						position5.y = -8f;
					}
					if ((float)position5.x == -150f && position5.y == -8f && GameObject.Find("I007b").GetComponent<GUIText>().text == string.Empty)
					{
						position5.y = -88f;
					}
					if ((float)position5.x == -150f && position5.y == -88f && GameObject.Find("I009b").GetComponent<GUIText>().text == string.Empty)
					{
						position5.y = -168f;
					}
					if ((float)position5.x == -150f && position5.y == -168f && GameObject.Find("I011b").GetComponent<GUIText>().text == string.Empty)
					{
						position5.y = -267f;
					}
					if ((float)position5.x == 140f && position5.y == 152f && GameObject.Find("I004b").GetComponent<GUIText>().text == string.Empty)
					{
						position5.y = 72f;
					}
					if ((float)position5.x == 140f && position5.y == 72f && GameObject.Find("I006b").GetComponent<GUIText>().text == string.Empty)
					{
						position5.y = -8f;
					}
					if ((float)position5.x == 140f && position5.y == -8f && GameObject.Find("I008b").GetComponent<GUIText>().text == string.Empty)
					{
						position5.y = -88f;
					}
					if ((float)position5.x == 140f && position5.y == -88f && GameObject.Find("I010b").GetComponent<GUIText>().text == string.Empty)
					{
						position5.y = -168f;
					}
					if ((float)position5.x == 140f && position5.y == -168f && GameObject.Find("I012b").GetComponent<GUIText>().text == string.Empty)
					{
						position5.y = -267f;
					}
					GameObject.Find("Cursor290").transform.position = position5;
					if (position5.y == -267f)
					{
						GameObject.Find("Cursor290").transform.position = new Vector3(position.x, -267f, 100f);
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, -110f);
					}
				}
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
				return;
			}
			// Screens 33 and 34 wrap at -256 or below to 225 and skip rows whose GJum label has
			// the Iro[4] colour going down. The -255 row is never checked going down.
			if (this.CtrlSW >= 33 && this.CtrlSW <= 34)
			{
				position.y -= 80f;
				if (position.y <= -256f)
				{
					position.y = 225f;
				}
				if (position.y == 225f && GameObject.Find("GJum01").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4])
				{
					position.y = 145f;
				}
				if (position.y == 145f && GameObject.Find("GJum02").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4])
				{
					position.y = 65f;
				}
				if (position.y == 65f && GameObject.Find("GJum03").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4])
				{
					position.y = -15f;
				}
				if (position.y == -15f && GameObject.Find("GJum04").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4])
				{
					position.y = -95f;
				}
				if (position.y == -95f && GameObject.Find("GJum05").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4])
				{
					position.y = -175f;
				}
				if (position.y == -175f && GameObject.Find("GJum06").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4])
				{
					position.y = -255f;
				}
			}
			if (this.CtrlSW == 52 || this.CtrlSW == 493)
			{
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
				if (this.CtrlSW == 52)
				{
					this.EnterSW = 210;
				}
				if (this.CtrlSW == 493)
				{
					this.EnterSW = 277;
				}
				return;
			}
			// Writes the position computed by the branches above that did not write it themselves.
			// For a screen with no down rule this puts back the unchanged snapshot.
			gameObject.transform.position = position;
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		else if (num == 3)
		{
			// Code 3 (left). On screens 2 and 22 the bottom-row buttons cycle leftward: -190 to
			// 190, 0 to -190, 190 to 0. Each test reads the snapshot, so only one of them fires.
			if (this.CtrlSW == 2 && position.y == -267f && position.x == -190f)
			{
				gameObject.transform.position = new Vector3(190f, -267f, -110f);
			}
			if (this.CtrlSW == 2 && position.y == -267f && position.x == 0f)
			{
				gameObject.transform.position = new Vector3(-190f, -267f, -110f);
			}
			if (this.CtrlSW == 2 && position.y == -267f && position.x == 190f)
			{
				gameObject.transform.position = new Vector3(0f, -267f, -110f);
			}
			if (this.CtrlSW == 22 && position.y == -267f && position.x == -190f)
			{
				gameObject.transform.position = new Vector3(190f, -267f, -110f);
			}
			if (this.CtrlSW == 22 && position.y == -267f && position.x == 0f)
			{
				gameObject.transform.position = new Vector3(-190f, -267f, -110f);
			}
			if (this.CtrlSW == 22 && position.y == -267f && position.x == 190f)
			{
				gameObject.transform.position = new Vector3(0f, -267f, -110f);
			}
			// Screens with two columns swap sides on left and right alike: ±105 for 0, 10, 31 and
			// 48, ±85 for 16, ±90 for 26, and ±120 for the error dialog, which is always placed at
			// y -25, z 110.
			if (this.CtrlSW == 0 && position.x == -105f)
			{
				gameObject.transform.position = new Vector3(105f, position.y, -110f);
			}
			if (this.CtrlSW == 0 && position.x == 105f)
			{
				gameObject.transform.position = new Vector3(-105f, position.y, -110f);
			}
			if (this.CtrlSW == 10 && position.x == -105f)
			{
				gameObject.transform.position = new Vector3(105f, position.y, -110f);
			}
			if (this.CtrlSW == 10 && position.x == 105f)
			{
				gameObject.transform.position = new Vector3(-105f, position.y, -110f);
			}
			if (this.CtrlSW == 16 && position.x == -85f)
			{
				gameObject.transform.position = new Vector3(85f, position.y, position.z);
			}
			if (this.CtrlSW == 16 && position.x == 85f)
			{
				gameObject.transform.position = new Vector3(-85f, position.y, position.z);
			}
			if (this.CtrlSW == 26 && position.x == -90f)
			{
				gameObject.transform.position = new Vector3(90f, position.y, position.z);
			}
			if (this.CtrlSW == 26 && position.x == 90f)
			{
				gameObject.transform.position = new Vector3(-90f, position.y, position.z);
			}
			if (this.CtrlSW == 31 && position.x == -105f)
			{
				gameObject.transform.position = new Vector3(105f, position.y, position.z);
			}
			if (this.CtrlSW == 31 && position.x == 105f)
			{
				gameObject.transform.position = new Vector3(-105f, position.y, position.z);
			}
			if (this.CtrlSW == 48 && position.x == -105f)
			{
				gameObject.transform.position = new Vector3(105f, position.y, position.z);
			}
			if (this.CtrlSW == 48 && position.x == 105f)
			{
				gameObject.transform.position = new Vector3(-105f, position.y, position.z);
			}
			if (this.CtrlSW == 995 && position.x == -120f)
			{
				gameObject.transform.position = new Vector3(120f, -25f, 110f);
			}
			if (this.CtrlSW == 995 && position.x == 120f)
			{
				gameObject.transform.position = new Vector3(-120f, -25f, 110f);
			}
			// On rank screens, left moves one group: cells 1–6 go to 19–24 by adding 18, and cells
			// 7–24 go back 6. For example, 9 becomes 3. The return row (25) stays where it is.
			if (this.CtrlSW >= 11 && this.CtrlSW <= 13)
			{
				if (KDB.PtRankPos >= 1 && KDB.PtRankPos <= 6)
				{
					KDB.PtRankPos += 18;
				}
				else if (KDB.PtRankPos >= 7 && KDB.PtRankPos <= 24)
				{
					KDB.PtRankPos -= 6;
				}
				GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", this.SkPTID);
			}
			// Screens 46 and 47 step 140 left and wrap from below -140 to 140. Screen 51 steps 150
			// and wraps to 150. For example, -140 on screen 46 becomes -280 and then wraps to 140.
			if (this.CtrlSW == 46 || this.CtrlSW == 47 || this.CtrlSW == 51)
			{
				if (this.CtrlSW <= 47)
				{
					position.x -= 140f;
				}
				if (this.CtrlSW == 51)
				{
					position.x -= 150f;
				}
				if (this.CtrlSW <= 47 && position.x < -140f)
				{
					position.x = 140f;
				}
				if (this.CtrlSW == 51 && position.x < -150f)
				{
					position.x = 150f;
				}
				gameObject.transform.position = position;
			}
			// Two-column lists cycle the bottom row like screens 2 and 22. Elsewhere they swap
			// columns, re-read the new position, and send the cursor back to the left column if
			// the right cell in that row is empty.
			if (this.CtrlSW == 32 || this.CtrlSW == 49)
			{
				if (position.y == -267f)
				{
					if (position.x == -190f)
					{
						gameObject.transform.position = new Vector3(190f, -267f, -110f);
					}
					if (position.x == 0f)
					{
						gameObject.transform.position = new Vector3(-190f, -267f, -110f);
					}
					if (position.x == 190f)
					{
						gameObject.transform.position = new Vector3(0f, -267f, -110f);
					}
				}
				else
				{
					if (position.x == -150f)
					{
						gameObject.transform.position = new Vector3(140f, position.y, -110f);
					}
					if (position.x == 140f)
					{
						gameObject.transform.position = new Vector3(-150f, position.y, -110f);
					}
					position = gameObject.transform.position;
					if ((float)position.x == 140f && position.y == 152f && GameObject.Find("I004b").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -150f;
					}
					if ((float)position.x == 140f && position.y == 72f && GameObject.Find("I006b").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -150f;
					}
					if ((float)position.x == 140f && position.y == -8f && GameObject.Find("I008b").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -150f;
					}
					if ((float)position.x == 140f && position.y == -88f && GameObject.Find("I010b").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -150f;
					}
					if ((float)position.x == 140f && position.y == -168f && GameObject.Find("I012b").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -150f;
					}
					gameObject.transform.position = position;
				}
			}
			// Screens 52 and 493 treat left as a confirm, as they do for up and down.
			if (this.CtrlSW == 52 || this.CtrlSW == 493)
			{
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
				if (this.CtrlSW == 52)
				{
					this.EnterSW = 210;
				}
				if (this.CtrlSW == 493)
				{
					this.EnterSW = 277;
				}
				return;
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		else
		{
			// The -3 button on screen 49 starts the same page change as a rightward swipe: the
			// frame goes to layer 28, ErrCamera is turned on and EnterSW becomes 304. No other
			// branch uses -3, so the pass then ends.
			if (num == -3 && this.CtrlSW == 49)
			{
				CPositionSet.KeyImageDepth(28);
				GameObject.Find("ItiWaku9").layer = 28;
				GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
				this.EnterSW = 304;
			}
			// Code 4 (right) mirrors left. The bottom row cycles -190 to 0 to 190 to -190, and
			// two-position rows swap exactly as on left.
			if (num == 4)
			{
				if (this.CtrlSW == 2 && position.y == -267f && position.x == -190f)
				{
					gameObject.transform.position = new Vector3(0f, -267f, -110f);
				}
				if (this.CtrlSW == 2 && position.y == -267f && position.x == 0f)
				{
					gameObject.transform.position = new Vector3(190f, -267f, -110f);
				}
				if (this.CtrlSW == 2 && position.y == -267f && position.x == 190f)
				{
					gameObject.transform.position = new Vector3(-190f, -267f, -110f);
				}
				if (this.CtrlSW == 22 && position.y == -267f && position.x == -190f)
				{
					gameObject.transform.position = new Vector3(0f, -267f, -110f);
				}
				if (this.CtrlSW == 22 && position.y == -267f && position.x == 0f)
				{
					gameObject.transform.position = new Vector3(190f, -267f, -110f);
				}
				if (this.CtrlSW == 22 && position.y == -267f && position.x == 190f)
				{
					gameObject.transform.position = new Vector3(-190f, -267f, -110f);
				}
				if (this.CtrlSW == 0 && position.x == -105f)
				{
					gameObject.transform.position = new Vector3(105f, position.y, -110f);
				}
				if (this.CtrlSW == 0 && position.x == 105f)
				{
					gameObject.transform.position = new Vector3(-105f, position.y, -110f);
				}
				if (this.CtrlSW == 10 && position.x == -105f)
				{
					gameObject.transform.position = new Vector3(105f, position.y, -110f);
				}
				if (this.CtrlSW == 10 && position.x == 105f)
				{
					gameObject.transform.position = new Vector3(-105f, position.y, -110f);
				}
				if (this.CtrlSW == 16 && position.x == -85f)
				{
					gameObject.transform.position = new Vector3(85f, position.y, position.z);
				}
				if (this.CtrlSW == 16 && position.x == 85f)
				{
					gameObject.transform.position = new Vector3(-85f, position.y, position.z);
				}
				if (this.CtrlSW == 26 && position.x == -90f)
				{
					gameObject.transform.position = new Vector3(90f, position.y, position.z);
				}
				if (this.CtrlSW == 26 && position.x == 90f)
				{
					gameObject.transform.position = new Vector3(-90f, position.y, position.z);
				}
				if (this.CtrlSW == 31 && position.x == -105f)
				{
					gameObject.transform.position = new Vector3(105f, position.y, position.z);
				}
				if (this.CtrlSW == 31 && position.x == 105f)
				{
					gameObject.transform.position = new Vector3(-105f, position.y, position.z);
				}
				if (this.CtrlSW == 48 && position.x == -105f)
				{
					gameObject.transform.position = new Vector3(105f, position.y, position.z);
				}
				if (this.CtrlSW == 48 && position.x == 105f)
				{
					gameObject.transform.position = new Vector3(-105f, position.y, position.z);
				}
				if (this.CtrlSW == 995 && position.x == -120f)
				{
					gameObject.transform.position = new Vector3(120f, -25f, 110f);
				}
				if (this.CtrlSW == 995 && position.x == 120f)
				{
					gameObject.transform.position = new Vector3(-120f, -25f, 110f);
				}
				// On rank screens, right moves one group forward: cells 1–18 add 6, and 19–24 go
				// back 18. For example, 20 becomes 2.
				if (this.CtrlSW >= 11 && this.CtrlSW <= 13)
				{
					if (KDB.PtRankPos >= 1 && KDB.PtRankPos <= 18)
					{
						KDB.PtRankPos += 6;
					}
					else if (KDB.PtRankPos >= 19 && KDB.PtRankPos <= 24)
					{
						KDB.PtRankPos -= 18;
					}
					GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", this.SkPTID);
				}
				// Screens 46 and 47 step 140 right and wrap above 140 to -140. Screen 51 steps 150
				// and wraps to -150.
				if (this.CtrlSW == 46 || this.CtrlSW == 47 || this.CtrlSW == 51)
				{
					if (this.CtrlSW <= 47)
					{
						position.x += 140f;
					}
					if (this.CtrlSW == 51)
					{
						position.x += 150f;
					}
					if (this.CtrlSW <= 47 && position.x > 140f)
					{
						position.x = -140f;
					}
					if (this.CtrlSW == 51 && position.x > 150f)
					{
						position.x = -150f;
					}
					gameObject.transform.position = position;
				}
				// Two-column lists handle right the same way as left, including the fall-back to
				// the left column when the right cell is empty.
				if (this.CtrlSW == 32 || this.CtrlSW == 49)
				{
					if (position.y == -267f)
					{
						if (position.x == -190f)
						{
							gameObject.transform.position = new Vector3(0f, -267f, -110f);
						}
						if (position.x == 0f)
						{
							gameObject.transform.position = new Vector3(190f, -267f, -110f);
						}
						if (position.x == 190f)
						{
							gameObject.transform.position = new Vector3(-190f, -267f, -110f);
						}
					}
					else
					{
						if (position.x == -150f)
						{
							gameObject.transform.position = new Vector3(140f, position.y, -110f);
						}
						if (position.x == 140f)
						{
							gameObject.transform.position = new Vector3(-150f, position.y, -110f);
						}
						position = gameObject.transform.position;
						if ((float)position.x == 140f && position.y == 152f && GameObject.Find("I004b").GetComponent<GUIText>().text == string.Empty)
						{
							position.x = -150f;
						}
						if ((float)position.x == 140f && position.y == 72f && GameObject.Find("I006b").GetComponent<GUIText>().text == string.Empty)
						{
							position.x = -150f;
						}
						if ((float)position.x == 140f && position.y == -8f && GameObject.Find("I008b").GetComponent<GUIText>().text == string.Empty)
						{
							position.x = -150f;
						}
						if ((float)position.x == 140f && position.y == -88f && GameObject.Find("I010b").GetComponent<GUIText>().text == string.Empty)
						{
							position.x = -150f;
						}
						if ((float)position.x == 140f && position.y == -168f && GameObject.Find("I012b").GetComponent<GUIText>().text == string.Empty)
						{
							position.x = -150f;
						}
						gameObject.transform.position = position;
					}
				}
				if (this.CtrlSW == 52 || this.CtrlSW == 493)
				{
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					if (this.CtrlSW == 52)
					{
						this.EnterSW = 210;
					}
					if (this.CtrlSW == 493)
					{
						this.EnterSW = 277;
					}
					return;
				}
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
				return;
			}
			else
			{
				// The -4 button on screen 49 mirrors -3 and sets EnterSW 305.
				if (num == -4 && this.CtrlSW == 49)
				{
					CPositionSet.KeyImageDepth(28);
					GameObject.Find("ItiWaku9").layer = 28;
					GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
					this.EnterSW = 305;
				}
				// Code 5 (confirm) turns the snapshot position of the active cursor into the code
				// a click on that item gives, so the selection handlers below serve keys and
				// clicks alike. Every test compares exact layout values. A cursor that matches
				// none leaves the code at 5, which no handler below takes.
				if (num == 5)
				{
					// Screen 0 reads column x ±105 and rows 220, 140, 60. The left column gives
					// 11–13 and the right 14–16. On the bottom row -20, the left cell gives 18 and
					// the right 17.
					if (this.CtrlSW == 0 && position.x == -105f && position.y == 220f)
					{
						num = 11;
					}
					if (this.CtrlSW == 0 && position.x == -105f && position.y == 140f)
					{
						num = 12;
					}
					if (this.CtrlSW == 0 && position.x == -105f && position.y == 60f)
					{
						num = 13;
					}
					if (this.CtrlSW == 0 && position.x == 105f && position.y == 220f)
					{
						num = 14;
					}
					if (this.CtrlSW == 0 && position.x == 105f && position.y == 140f)
					{
						num = 15;
					}
					if (this.CtrlSW == 0 && position.x == 105f && position.y == 60f)
					{
						num = 16;
					}
					if (this.CtrlSW == 0 && position.x == -105f && position.y == -20f)
					{
						num = 18;
					}
					if (this.CtrlSW == 0 && position.x == 105f && position.y == -20f)
					{
						num = 17;
					}
					// Screen 2 rows give 51 to 56 from top to bottom. The bottom-row x values
					// -190, 0 and 190 give 58, 59 and 60.
					if (this.CtrlSW == 2 && position.y == 232f)
					{
						num = 51;
					}
					if (this.CtrlSW == 2 && position.y == 152f)
					{
						num = 52;
					}
					if (this.CtrlSW == 2 && position.y == 72f)
					{
						num = 53;
					}
					if (this.CtrlSW == 2 && position.y == -8f)
					{
						num = 54;
					}
					if (this.CtrlSW == 2 && position.y == -88f)
					{
						num = 55;
					}
					if (this.CtrlSW == 2 && position.y == -168f)
					{
						num = 56;
					}
					if (this.CtrlSW == 2 && position.y == -267f && position.x == -190f)
					{
						num = 58;
					}
					if (this.CtrlSW == 2 && position.y == -267f && position.x == 0f)
					{
						num = 59;
					}
					if (this.CtrlSW == 2 && position.y == -267f && position.x == 190f)
					{
						num = 60;
					}
					// On screen 3 the bottom row is one return item, so any x there gives 57.
					if (this.CtrlSW == 3 && position.y == 232f)
					{
						num = 51;
					}
					if (this.CtrlSW == 3 && position.y == 152f)
					{
						num = 52;
					}
					if (this.CtrlSW == 3 && position.y == 72f)
					{
						num = 53;
					}
					if (this.CtrlSW == 3 && position.y == -8f)
					{
						num = 54;
					}
					if (this.CtrlSW == 3 && position.y == -88f)
					{
						num = 55;
					}
					if (this.CtrlSW == 3 && position.y == -168f)
					{
						num = 56;
					}
					if (this.CtrlSW == 3 && position.y == -267f)
					{
						num = 57;
					}
					// Screen 10 uses the same grid as screen 0 but with codes 21 to 28 in row
					// order, so the bottom-left cell is 27 and the bottom-right 28.
					if (this.CtrlSW == 10 && position.x == -105f && position.y == 220f)
					{
						num = 21;
					}
					if (this.CtrlSW == 10 && position.x == -105f && position.y == 140f)
					{
						num = 22;
					}
					if (this.CtrlSW == 10 && position.x == -105f && position.y == 60f)
					{
						num = 23;
					}
					if (this.CtrlSW == 10 && position.x == 105f && position.y == 220f)
					{
						num = 24;
					}
					if (this.CtrlSW == 10 && position.x == 105f && position.y == 140f)
					{
						num = 25;
					}
					if (this.CtrlSW == 10 && position.x == 105f && position.y == 60f)
					{
						num = 26;
					}
					if (this.CtrlSW == 10 && position.x == -105f && position.y == -20f)
					{
						num = 27;
					}
					if (this.CtrlSW == 10 && position.x == 105f && position.y == -20f)
					{
						num = 28;
					}
					// On rank screens the code is KDB.PtRankPos plus 100. When Cursor580 is at
					// depth 0 or nearer, the return row is active and the code is 125 instead.
					if (this.CtrlSW >= 11 && this.CtrlSW <= 13)
					{
						num = (short)(KDB.PtRankPos + 100);
						if (GameObject.Find("Cursor580").transform.position.z <= 0f)
						{
							num = 125;
						}
					}
					// Screen 15 takes the cell directly: KDB.PtRankPos plus 100, within 101 to
					// 106.
					if (this.CtrlSW == 15)
					{
						num = (short)(KDB.PtRankPos + 100);
					}
					// Screen 14 rows 210 down to -190 give 126 to 131, and the return row -270
					// gives 125.
					if (this.CtrlSW == 14 && position.y == 210f)
					{
						num = 126;
					}
					if (this.CtrlSW == 14 && position.y == 130f)
					{
						num = 127;
					}
					if (this.CtrlSW == 14 && position.y == 50f)
					{
						num = 128;
					}
					if (this.CtrlSW == 14 && position.y == -30f)
					{
						num = 129;
					}
					if (this.CtrlSW == 14 && position.y == -110f)
					{
						num = 130;
					}
					if (this.CtrlSW == 14 && position.y == -190f)
					{
						num = 131;
					}
					if (this.CtrlSW == 14 && position.y == -270f)
					{
						num = 125;
					}
					// Screen 16 combines x ±85 with rows 100 and 20: the left column gives 132 and
					// 133, the right column 134 and 135.
					if (this.CtrlSW == 16 && position.x == -85f && position.y == 100f)
					{
						num = 132;
					}
					if (this.CtrlSW == 16 && position.x == -85f && position.y == 20f)
					{
						num = 133;
					}
					if (this.CtrlSW == 16 && position.x == 85f && position.y == 100f)
					{
						num = 134;
					}
					if (this.CtrlSW == 16 && position.x == 85f && position.y == 20f)
					{
						num = 135;
					}
					// Screen 21 rows give 31 to 36, and the bottom row gives the return code 37.
					if (this.CtrlSW == 21 && position.y == 232f)
					{
						num = 31;
					}
					if (this.CtrlSW == 21 && position.y == 152f)
					{
						num = 32;
					}
					if (this.CtrlSW == 21 && position.y == 72f)
					{
						num = 33;
					}
					if (this.CtrlSW == 21 && position.y == -8f)
					{
						num = 34;
					}
					if (this.CtrlSW == 21 && position.y == -88f)
					{
						num = 35;
					}
					if (this.CtrlSW == 21 && position.y == -168f)
					{
						num = 36;
					}
					if (this.CtrlSW == 21 && position.y == -267f)
					{
						num = 37;
					}
					// Screen 22 rows give 41 to 46. The left and middle bottom buttons give 47 and
					// 48 only while SkPC01 is nonzero, matching the buttons drawn above. The right
					// button always gives 49.
					if (this.CtrlSW == 22 && position.y == 232f)
					{
						num = 41;
					}
					if (this.CtrlSW == 22 && position.y == 152f)
					{
						num = 42;
					}
					if (this.CtrlSW == 22 && position.y == 72f)
					{
						num = 43;
					}
					if (this.CtrlSW == 22 && position.y == -8f)
					{
						num = 44;
					}
					if (this.CtrlSW == 22 && position.y == -88f)
					{
						num = 45;
					}
					if (this.CtrlSW == 22 && position.y == -168f)
					{
						num = 46;
					}
					if (this.CtrlSW == 22 && position.y == -267f && position.x == -190f && this.SkPC01 != 0)
					{
						num = 47;
					}
					if (this.CtrlSW == 22 && position.y == -267f && position.x == 0f && this.SkPC01 != 0)
					{
						num = 48;
					}
					if (this.CtrlSW == 22 && position.y == -267f && position.x == 190f)
					{
						num = 49;
					}
					// Screen 24 rows give 71 to 76 and the bottom row 77.
					if (this.CtrlSW == 24 && position.y == 232f)
					{
						num = 71;
					}
					if (this.CtrlSW == 24 && position.y == 152f)
					{
						num = 72;
					}
					if (this.CtrlSW == 24 && position.y == 72f)
					{
						num = 73;
					}
					if (this.CtrlSW == 24 && position.y == -8f)
					{
						num = 74;
					}
					if (this.CtrlSW == 24 && position.y == -88f)
					{
						num = 75;
					}
					if (this.CtrlSW == 24 && position.y == -168f)
					{
						num = 76;
					}
					if (this.CtrlSW == 24 && position.y == -267f)
					{
						num = 77;
					}
					// Screen 25 rows give 81 to 86 and the bottom row 87.
					if (this.CtrlSW == 25 && position.y == 232f)
					{
						num = 81;
					}
					if (this.CtrlSW == 25 && position.y == 152f)
					{
						num = 82;
					}
					if (this.CtrlSW == 25 && position.y == 72f)
					{
						num = 83;
					}
					if (this.CtrlSW == 25 && position.y == -8f)
					{
						num = 84;
					}
					if (this.CtrlSW == 25 && position.y == -88f)
					{
						num = 85;
					}
					if (this.CtrlSW == 25 && position.y == -168f)
					{
						num = 86;
					}
					if (this.CtrlSW == 25 && position.y == -267f)
					{
						num = 87;
					}
					// On screen 26 the cursor x picks the decide button (-90, 88) or the cancel
					// button (90, 89).
					if (this.CtrlSW == 26 && position.x == -90f)
					{
						num = 88;
					}
					if (this.CtrlSW == 26 && position.x == 90f)
					{
						num = 89;
					}
					// Screen 31 column x ±105 with rows 100 and 20 gives 141 to 144.
					if (this.CtrlSW == 31 && position.y == 100f && position.x == -105f)
					{
						num = 141;
					}
					if (this.CtrlSW == 31 && position.y == 20f && position.x == -105f)
					{
						num = 142;
					}
					if (this.CtrlSW == 31 && position.y == 100f && position.x == 105f)
					{
						num = 143;
					}
					if (this.CtrlSW == 31 && position.y == 20f && position.x == 105f)
					{
						num = 144;
					}
					// Screen 32 cells give 151 to 160 row by row, left before right, and the
					// bottom row gives 161 to 163.
					if (this.CtrlSW == 32 && position.x == -150f && position.y == 152f)
					{
						num = 151;
					}
					if (this.CtrlSW == 32 && position.x == 140f && position.y == 152f)
					{
						num = 152;
					}
					if (this.CtrlSW == 32 && position.x == -150f && position.y == 72f)
					{
						num = 153;
					}
					if (this.CtrlSW == 32 && position.x == 140f && position.y == 72f)
					{
						num = 154;
					}
					if (this.CtrlSW == 32 && position.x == -150f && position.y == -8f)
					{
						num = 155;
					}
					if (this.CtrlSW == 32 && position.x == 140f && position.y == -8f)
					{
						num = 156;
					}
					if (this.CtrlSW == 32 && position.x == -150f && position.y == -88f)
					{
						num = 157;
					}
					if (this.CtrlSW == 32 && position.x == 140f && position.y == -88f)
					{
						num = 158;
					}
					if (this.CtrlSW == 32 && position.x == -150f && position.y == -168f)
					{
						num = 159;
					}
					if (this.CtrlSW == 32 && position.x == 140f && position.y == -168f)
					{
						num = 160;
					}
					if (this.CtrlSW == 32 && position.x == -190f && position.y == -267f)
					{
						num = 161;
					}
					if (this.CtrlSW == 32 && position.x == 0f && position.y == -267f)
					{
						num = 162;
					}
					if (this.CtrlSW == 32 && position.x == 190f && position.y == -267f)
					{
						num = 163;
					}
					// Screens 33 and 34 rows 225 down to -255 give 164 to 170, whatever the x.
					if ((this.CtrlSW == 33 || this.CtrlSW == 34) && position.y == 225f)
					{
						num = 164;
					}
					if ((this.CtrlSW == 33 || this.CtrlSW == 34) && position.y == 145f)
					{
						num = 165;
					}
					if ((this.CtrlSW == 33 || this.CtrlSW == 34) && position.y == 65f)
					{
						num = 166;
					}
					if ((this.CtrlSW == 33 || this.CtrlSW == 34) && position.y == -15f)
					{
						num = 167;
					}
					if ((this.CtrlSW == 33 || this.CtrlSW == 34) && position.y == -95f)
					{
						num = 168;
					}
					if ((this.CtrlSW == 33 || this.CtrlSW == 34) && position.y == -175f)
					{
						num = 169;
					}
					if ((this.CtrlSW == 33 || this.CtrlSW == 34) && position.y == -255f)
					{
						num = 170;
					}
					// Screen 41 rows 180, 100 and 20 give 211 to 213.
					if (this.CtrlSW == 41 && position.y == 180f)
					{
						num = 211;
					}
					if (this.CtrlSW == 41 && position.y == 100f)
					{
						num = 212;
					}
					if (this.CtrlSW == 41 && position.y == 20f)
					{
						num = 213;
					}
					// Screens 42 and 43 rows 225 down to -255 give 214–220 and 221–227.
					if (this.CtrlSW == 42 && position.y == 225f)
					{
						num = 214;
					}
					if (this.CtrlSW == 42 && position.y == 145f)
					{
						num = 215;
					}
					if (this.CtrlSW == 42 && position.y == 65f)
					{
						num = 216;
					}
					if (this.CtrlSW == 42 && position.y == -15f)
					{
						num = 217;
					}
					if (this.CtrlSW == 42 && position.y == -95f)
					{
						num = 218;
					}
					if (this.CtrlSW == 42 && position.y == -175f)
					{
						num = 219;
					}
					if (this.CtrlSW == 42 && position.y == -255f)
					{
						num = 220;
					}
					if (this.CtrlSW == 43 && position.y == 225f)
					{
						num = 221;
					}
					if (this.CtrlSW == 43 && position.y == 145f)
					{
						num = 222;
					}
					if (this.CtrlSW == 43 && position.y == 65f)
					{
						num = 223;
					}
					if (this.CtrlSW == 43 && position.y == -15f)
					{
						num = 224;
					}
					if (this.CtrlSW == 43 && position.y == -95f)
					{
						num = 225;
					}
					if (this.CtrlSW == 43 && position.y == -175f)
					{
						num = 226;
					}
					if (this.CtrlSW == 43 && position.y == -255f)
					{
						num = 227;
					}
					// Screens 44 and 45 rows 65 down to -255 give 228 to 232.
					if (this.CtrlSW >= 44 && this.CtrlSW <= 45 && position.y == 65f)
					{
						num = 228;
					}
					if (this.CtrlSW >= 44 && this.CtrlSW <= 45 && position.y == -15f)
					{
						num = 229;
					}
					if (this.CtrlSW >= 44 && this.CtrlSW <= 45 && position.y == -95f)
					{
						num = 230;
					}
					if (this.CtrlSW >= 44 && this.CtrlSW <= 45 && position.y == -175f)
					{
						num = 231;
					}
					if (this.CtrlSW >= 44 && this.CtrlSW <= 45 && position.y == -255f)
					{
						num = 232;
					}
					// The grid on screens 46 and 47 has three columns (-140, 0, 140) on rows 65,
					// -15, -95 and -175, numbered upward from 241 at the left of row -175 to 252
					// at the right of row 65. The bottom row -255 gives 240, 253 and 254 from left
					// to right.
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && (float)position.x == -140f && position.y == -255f)
					{
						num = 240;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && (float)position.x == -140f && position.y == -175f)
					{
						num = 241;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && position.x == 0f && position.y == -175f)
					{
						num = 242;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && (float)position.x == 140f && position.y == -175f)
					{
						num = 243;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && (float)position.x == -140f && position.y == -95f)
					{
						num = 244;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && position.x == 0f && position.y == -95f)
					{
						num = 245;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && (float)position.x == 140f && position.y == -95f)
					{
						num = 246;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && (float)position.x == -140f && position.y == -15f)
					{
						num = 247;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && position.x == 0f && position.y == -15f)
					{
						num = 248;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && (float)position.x == 140f && position.y == -15f)
					{
						num = 249;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && (float)position.x == -140f && position.y == 65f)
					{
						num = 250;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && position.x == 0f && position.y == 65f)
					{
						num = 251;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && (float)position.x == 140f && position.y == 65f)
					{
						num = 252;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && position.x == 0f && position.y == -255f)
					{
						num = 253;
					}
					if (this.CtrlSW >= 46 && this.CtrlSW <= 47 && (float)position.x == 140f && position.y == -255f)
					{
						num = 254;
					}
					// Screen 48 left column rows 65, -15, -95 give 255 to 257, and the right
					// column 258 to 260.
					if (this.CtrlSW == 48 && position.x == -105f && position.y == 65f)
					{
						num = 255;
					}
					if (this.CtrlSW == 48 && position.x == -105f && position.y == -15f)
					{
						num = 256;
					}
					if (this.CtrlSW == 48 && position.x == -105f && position.y == -95f)
					{
						num = 257;
					}
					if (this.CtrlSW == 48 && position.x == 105f && position.y == 65f)
					{
						num = 258;
					}
					if (this.CtrlSW == 48 && position.x == 105f && position.y == -15f)
					{
						num = 259;
					}
					if (this.CtrlSW == 48 && position.x == 105f && position.y == -95f)
					{
						num = 260;
					}
					// Screen 49 uses the same cell layout as screen 32, offset to 261 to 273.
					if (this.CtrlSW == 49 && position.x == -150f && position.y == 152f)
					{
						num = 261;
					}
					if (this.CtrlSW == 49 && position.x == 140f && position.y == 152f)
					{
						num = 262;
					}
					if (this.CtrlSW == 49 && position.x == -150f && position.y == 72f)
					{
						num = 263;
					}
					if (this.CtrlSW == 49 && position.x == 140f && position.y == 72f)
					{
						num = 264;
					}
					if (this.CtrlSW == 49 && position.x == -150f && position.y == -8f)
					{
						num = 265;
					}
					if (this.CtrlSW == 49 && position.x == 140f && position.y == -8f)
					{
						num = 266;
					}
					if (this.CtrlSW == 49 && position.x == -150f && position.y == -88f)
					{
						num = 267;
					}
					if (this.CtrlSW == 49 && position.x == 140f && position.y == -88f)
					{
						num = 268;
					}
					if (this.CtrlSW == 49 && position.x == -150f && position.y == -168f)
					{
						num = 269;
					}
					if (this.CtrlSW == 49 && position.x == 140f && position.y == -168f)
					{
						num = 270;
					}
					if (this.CtrlSW == 49 && position.x == -190f && position.y == -267f)
					{
						num = 271;
					}
					if (this.CtrlSW == 49 && position.x == 0f && position.y == -267f)
					{
						num = 272;
					}
					if (this.CtrlSW == 49 && position.x == 190f && position.y == -267f)
					{
						num = 273;
					}
					// Screens 491 and 492 rows 75, -5 and -85 give 274 to 276.
					if (this.CtrlSW >= 491 && this.CtrlSW <= 492 && position.y == 75f)
					{
						num = 274;
					}
					if (this.CtrlSW >= 491 && this.CtrlSW <= 492 && position.y == -5f)
					{
						num = 275;
					}
					if (this.CtrlSW >= 491 && this.CtrlSW <= 492 && position.y == -85f)
					{
						num = 276;
					}
					// Screen 493 confirms to 277 wherever the cursor is.
					if (this.CtrlSW == 493)
					{
						num = 277;
					}
					// Screen 51 is a three-by-three grid: columns -150, 0, 150 and rows 180, 100,
					// 20 give 201 to 209 row by row.
					if (this.CtrlSW == 51 && position.x == -150f && position.y == 180f)
					{
						num = 201;
					}
					if (this.CtrlSW == 51 && position.x == 0f && position.y == 180f)
					{
						num = 202;
					}
					if (this.CtrlSW == 51 && position.x == 150f && position.y == 180f)
					{
						num = 203;
					}
					if (this.CtrlSW == 51 && position.x == -150f && position.y == 100f)
					{
						num = 204;
					}
					if (this.CtrlSW == 51 && position.x == 0f && position.y == 100f)
					{
						num = 205;
					}
					if (this.CtrlSW == 51 && position.x == 150f && position.y == 100f)
					{
						num = 206;
					}
					if (this.CtrlSW == 51 && position.x == -150f && position.y == 20f)
					{
						num = 207;
					}
					if (this.CtrlSW == 51 && position.x == 0f && position.y == 20f)
					{
						num = 208;
					}
					if (this.CtrlSW == 51 && position.x == 150f && position.y == 20f)
					{
						num = 209;
					}
					// Screen 52 confirms to 210, and the error dialog picks 996 or 997 from the
					// ErrCursor side.
					if (this.CtrlSW == 52)
					{
						num = 210;
					}
					if (this.CtrlSW == 995 && position.x == -120f)
					{
						num = 996;
					}
					if (this.CtrlSW == 995 && position.x == 120f)
					{
						num = 997;
					}
				}
				// Cancel (6) moves each screen's cursor to its back or return item and sets
				// EnterSW to that item's code, as if it had been chosen, then plays SE02. For
				// example, screen 0 goes to 17 and turns on the background through
				// HaikeiDisplay(1). Rank screens and screen 14 go to 125. List screens go to their
				// return code, and screens 2 and 22 go to the right bottom button.
				if (num == 6)
				{
					if (this.CtrlSW == 0)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(105f, -20f, -110f);
						this.HaikeiDisplay(1);
						this.EnterSW = 17;
					}
					if (this.CtrlSW >= 11 && this.CtrlSW <= 13)
					{
						GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
						GameObject.Find("Cursor090").transform.position = new Vector3(0f, 0f, 100f);
						GameObject.Find("Cursor340").transform.position = new Vector3(0f, 0f, 100f);
						GameObject.Find("Cursor580").transform.position = new Vector3(0f, -267f, -110f);
						this.EnterSW = 125;
					}
					if (this.CtrlSW == 14)
					{
						GameObject.Find("Cursor590").transform.localScale = new Vector3(590f, 74f, 5f);
						GameObject.Find("Cursor590").transform.position = new Vector3(0f, -270f, -110f);
						this.EnterSW = 125;
					}
					// Screen 15 returns to the cell stored in wRnk1st (1 to 6 give 101 to 106),
					// and KDB.PtRankPos is set back from that code minus 100. For example, 103
					// gives position 3.
					if (this.CtrlSW == 15)
					{
						if (this.wRnk1st == 1)
						{
							this.EnterSW = 101;
						}
						if (this.wRnk1st == 2)
						{
							this.EnterSW = 102;
						}
						if (this.wRnk1st == 3)
						{
							this.EnterSW = 103;
						}
						if (this.wRnk1st == 4)
						{
							this.EnterSW = 104;
						}
						if (this.wRnk1st == 5)
						{
							this.EnterSW = 105;
						}
						if (this.wRnk1st == 6)
						{
							this.EnterSW = 106;
						}
						KDB.PtRankPos = (short)(this.EnterSW - 100);
						GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", this.SkPTID);
					}
					if (this.CtrlSW == 3 || this.CtrlSW == 21 || this.CtrlSW == 24 || this.CtrlSW == 25)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, -110f);
						if (this.CtrlSW == 3)
						{
							this.EnterSW = 57;
						}
						if (this.CtrlSW == 21)
						{
							this.EnterSW = 37;
						}
						if (this.CtrlSW == 24)
						{
							this.EnterSW = 77;
						}
						if (this.CtrlSW == 25)
						{
							this.EnterSW = 87;
						}
					}
					if (this.CtrlSW == 2 || this.CtrlSW == 22)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, 100f);
						GameObject.Find("Cursor190").transform.position = new Vector3(190f, -267f, -110f);
						if (this.CtrlSW == 2)
						{
							this.EnterSW = 60;
						}
						if (this.CtrlSW == 22)
						{
							this.EnterSW = 49;
						}
					}
					// Screen 32 also moves Cursor290 to layer 0 and z 100 before Cursor190 takes
					// the right bottom button.
					if (this.CtrlSW == 32)
					{
						GameObject.Find("Cursor290").layer = 0;
						GameObject.Find("Cursor290").transform.position = new Vector3(0f, -20f, 100f);
						GameObject.Find("Cursor190").transform.position = new Vector3(190f, -267f, -110f);
						this.EnterSW = 163;
					}
					if (this.CtrlSW == 49)
					{
						GameObject.Find("Cursor290").transform.position = new Vector3(-150f, -267f, 100f);
						GameObject.Find("Cursor190").transform.position = new Vector3(190f, -267f, -110f);
						this.EnterSW = 273;
					}
					if (this.CtrlSW == 26)
					{
						gameObject.transform.position = new Vector3(90f, 60f, -140f);
						this.EnterSW = 89;
					}
					if (this.CtrlSW == 31)
					{
						gameObject.transform.position = new Vector3(105f, 20f, -110f);
						this.EnterSW = 144;
					}
					if (this.CtrlSW == 33)
					{
						gameObject.transform.position = new Vector3(150f, -255f, -130f);
						this.EnterSW = 170;
					}
					if (this.CtrlSW == 34)
					{
						gameObject.transform.position = new Vector3(-155f, -255f, -130f);
						this.EnterSW = 170;
					}
					if (this.CtrlSW == 41)
					{
						gameObject.transform.position = new Vector3(0f, 20f, -140f);
						this.EnterSW = 213;
					}
					if (this.CtrlSW == 42)
					{
						gameObject.transform.position = new Vector3(0f, -255f, -140f);
						this.EnterSW = 220;
					}
					if (this.CtrlSW == 43)
					{
						gameObject.transform.position = new Vector3(0f, -255f, -140f);
						this.EnterSW = 227;
					}
					if (this.CtrlSW == 44)
					{
						gameObject.transform.position = new Vector3(0f, -255f, -140f);
						this.EnterSW = 232;
					}
					if (this.CtrlSW == 45)
					{
						gameObject.transform.position = new Vector3(0f, -255f, -140f);
						this.EnterSW = 232;
					}
					if (this.CtrlSW == 46)
					{
						gameObject.transform.position = new Vector3(140f, 65f, -150f);
						this.EnterSW = 252;
					}
					if (this.CtrlSW == 47)
					{
						gameObject.transform.position = new Vector3(140f, 65f, -150f);
						this.EnterSW = 252;
					}
					if (this.CtrlSW == 48)
					{
						gameObject.transform.position = new Vector3(105f, -95f, -140f);
						this.EnterSW = 260;
					}
					if (this.CtrlSW == 491)
					{
						gameObject.transform.position = new Vector3(-140f, -95f, -140f);
						this.EnterSW = 276;
					}
					if (this.CtrlSW == 492)
					{
						gameObject.transform.position = new Vector3(130f, -95f, -140f);
						this.EnterSW = 276;
					}
					if (this.CtrlSW == 493)
					{
						this.EnterSW = 277;
					}
					if (this.CtrlSW == 51)
					{
						gameObject.transform.position = new Vector3(150f, 20f, -120f);
						this.EnterSW = 209;
					}
					if (this.CtrlSW == 52)
					{
						this.EnterSW = 210;
					}
					if (this.CtrlSW == 10)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(105f, -20f, -110f);
						this.EnterSW = 28;
					}
					if (this.CtrlSW == 16)
					{
						GameObject.Find("Cursor170").transform.position = new Vector3(85f, 20f, -160f);
						this.EnterSW = 135;
					}
					if (this.CtrlSW == 995)
					{
						GameObject.Find("ErrCursor").transform.position = new Vector3(120f, -25f, 110f);
						this.EnterSW = 997;
					}
					// SE02 plays even for a screen with no cancel rule, in which case EnterSW
					// keeps its value.
					GameObject.Find("SEPlayer").SendMessage("SE02Play");
					return;
				}
				// Codes 7 to 10 pass straight through. 7 plays SE04 and the others SE01. 8 only
				// repositions the controls. 7, 9 and 10 are stored in EnterSW.
				if (num >= 7 && num <= 10)
				{
					if (num == 7)
					{
						GameObject.Find("SEPlayer").SendMessage("SE04Play");
					}
					if (num != 7)
					{
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
					}
					if (num == 8)
					{
						CPositionSet.CtrlPositionChange();
						this.ButtonSLDPosSet();
					}
					if (num != 8)
					{
						this.EnterSW = (short)num;
					}
					return;
				}
				// Screen 0 choices move Cursor210 to the chosen cell. 12 and 13 also reset
				// HnListPos so the list they open starts at the top, and 17 turns on the
				// background. In free mode choice 18 is cancelled after the sound by clearing
				// EnterSW, so nothing is left pending.
				if (num >= 11 && num <= 18)
				{
					if (num == 11)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(-105f, 220f, -110f);
					}
					if (num == 12)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(-105f, 140f, -110f);
						this.HnListPos = 0;
					}
					if (num == 13)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(-105f, 60f, -110f);
						this.HnListPos = 0;
					}
					if (num == 14)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(105f, 220f, -110f);
					}
					if (num == 15)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(105f, 140f, -110f);
					}
					if (num == 16)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(105f, 60f, -110f);
					}
					if (num == 18)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(-105f, -20f, -110f);
					}
					if (num == 17)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(105f, -20f, -110f);
						this.HaikeiDisplay(1);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
					if (UDB.FreeMode && this.EnterSW == 18)
					{
						this.EnterSW = 0;
					}
				}
				// Screen 10 choices move the active cursor to the cell and reset HnListPos before
				// storing the code.
				if (num >= 21 && num <= 28)
				{
					if (num == 21)
					{
						gameObject.transform.position = new Vector3(-105f, 220f, -110f);
					}
					if (num == 22)
					{
						gameObject.transform.position = new Vector3(-105f, 140f, -110f);
					}
					if (num == 23)
					{
						gameObject.transform.position = new Vector3(-105f, 60f, -110f);
					}
					if (num == 24)
					{
						gameObject.transform.position = new Vector3(105f, 220f, -110f);
					}
					if (num == 25)
					{
						gameObject.transform.position = new Vector3(105f, 140f, -110f);
					}
					if (num == 26)
					{
						gameObject.transform.position = new Vector3(105f, 60f, -110f);
					}
					if (num == 27)
					{
						gameObject.transform.position = new Vector3(-105f, -20f, -110f);
					}
					if (num == 28)
					{
						gameObject.transform.position = new Vector3(105f, -20f, -110f);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.HnListPos = 0;
					this.EnterSW = (short)num;
				}
				// A list row k (0 for the top row) refers to entry HnListPos plus k. For example,
				// HnListPos 4 with row code 33 picks entry 6. Rows past the end of the list, or
				// rows whose entry string is empty, are ignored without a sound. An accepted row
				// puts Cursor580 on that row and moves Cursor190 to z 100.
				if (num == 31 || num == 41 || num == 51 || num == 71 || num == 81)
				{
					if ((int)this.HnListPos >= (int)this.HnListLen)
					{
						return;
					}
					if (this.HnListStr[(int)this.HnListPos] != string.Empty)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, 232f, -110f);
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
						this.EnterSW = (short)num;
					}
				}
				// Second visible row, entry HnListPos plus 1, with the same length and empty-entry
				// checks.
				if (num == 32 || num == 42 || num == 52 || num == 72 || num == 82)
				{
					if ((int)(this.HnListPos + 1) >= (int)this.HnListLen)
					{
						return;
					}
					if (this.HnListStr[(int)(this.HnListPos + 1)] != string.Empty)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, 152f, -110f);
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
						this.EnterSW = (short)num;
					}
				}
				// Third visible row, entry HnListPos plus 2.
				if (num == 33 || num == 43 || num == 53 || num == 73 || num == 83)
				{
					if ((int)(this.HnListPos + 2) >= (int)this.HnListLen)
					{
						return;
					}
					if (this.HnListStr[(int)(this.HnListPos + 2)] != string.Empty)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, 72f, -110f);
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
						this.EnterSW = (short)num;
					}
				}
				// Fourth visible row, entry HnListPos plus 3.
				if (num == 34 || num == 44 || num == 54 || num == 74 || num == 84)
				{
					if ((int)(this.HnListPos + 3) >= (int)this.HnListLen)
					{
						return;
					}
					if (this.HnListStr[(int)(this.HnListPos + 3)] != string.Empty)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -8f, -110f);
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
						this.EnterSW = (short)num;
					}
				}
				// Fifth visible row, entry HnListPos plus 4.
				if (num == 35 || num == 45 || num == 55 || num == 75 || num == 85)
				{
					if ((int)(this.HnListPos + 4) >= (int)this.HnListLen)
					{
						return;
					}
					if (this.HnListStr[(int)(this.HnListPos + 4)] != string.Empty)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -88f, -110f);
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
						this.EnterSW = (short)num;
					}
				}
				// Sixth visible row, entry HnListPos plus 5.
				if (num == 36 || num == 46 || num == 56 || num == 76 || num == 86)
				{
					if ((int)(this.HnListPos + 5) >= (int)this.HnListLen)
					{
						return;
					}
					if (this.HnListStr[(int)(this.HnListPos + 5)] != string.Empty)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -168f, -110f);
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
						this.EnterSW = (short)num;
					}
				}
				// Bottom-row buttons: 47 and 58 are left, 48 and 59 middle, 49 and 60 right.
				// Cursor580 moves to z 100 and Cursor190 takes the button. 58 and 59 also reset
				// HnListPos to 0.
				if (num == 47 || num == 58)
				{
					GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, 100f);
					GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, -110f);
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					if (num == 58)
					{
						this.HnListPos = 0;
					}
					this.EnterSW = (short)num;
				}
				if (num == 48 || num == 59)
				{
					GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, 100f);
					GameObject.Find("Cursor190").transform.position = new Vector3(0f, -267f, -110f);
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					if (num == 59)
					{
						this.HnListPos = 0;
					}
					this.EnterSW = (short)num;
				}
				if (num == 49 || num == 60)
				{
					GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, 100f);
					GameObject.Find("Cursor190").transform.position = new Vector3(190f, -267f, -110f);
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Return codes put the active cursor on the bottom row at depth -110.
				if (num == 37 || num == 57 || num == 77 || num == 87)
				{
					gameObject.transform.position = new Vector3(-5f, -267f, -110f);
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Name-entry decide (88) and cancel (89) place Cursor170 at x -90 or 90.
				if (num >= 88 && num <= 89)
				{
					if (num == 88)
					{
						gameObject.transform.position = new Vector3(-90f, 60f, -140f);
					}
					if (num == 89)
					{
						gameObject.transform.position = new Vector3(90f, 60f, -140f);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Rank cell choices. The cell is the code minus 100, and its place within a group
				// of six picks which of PC01 to PC06 at SkPTIx must be nonzero; a zero rejects the
				// choice silently. For example, 110 is cell 10, the fourth place, so PC04 is
				// checked. An accepted cell becomes KDB.PtRankPos.
				if (num >= 101 && num <= 124)
				{
					short num26;
					num26 = (short)(num - 100);
					if ((int)CDB.CDB05Syozoku.PC01[(int)this.SkPTIx] == 0 && (num26 == 1 || num26 == 7 || num26 == 13 || num26 == 19))
					{
						return;
					}
					if ((int)CDB.CDB05Syozoku.PC02[(int)this.SkPTIx] == 0 && (num26 == 2 || num26 == 8 || num26 == 14 || num26 == 20))
					{
						return;
					}
					if ((int)CDB.CDB05Syozoku.PC03[(int)this.SkPTIx] == 0 && (num26 == 3 || num26 == 9 || num26 == 15 || num26 == 21))
					{
						return;
					}
					if ((int)CDB.CDB05Syozoku.PC04[(int)this.SkPTIx] == 0 && (num26 == 4 || num26 == 10 || num26 == 16 || num26 == 22))
					{
						return;
					}
					if ((int)CDB.CDB05Syozoku.PC05[(int)this.SkPTIx] == 0 && (num26 == 5 || num26 == 11 || num26 == 17 || num26 == 23))
					{
						return;
					}
					if ((int)CDB.CDB05Syozoku.PC06[(int)this.SkPTIx] == 0 && (num26 == 6 || num26 == 12 || num26 == 18 || num26 == 24))
					{
						return;
					}
					KDB.PtRankPos = num26;
					GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", this.SkPTID);
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// The return choice hides the three rank cell cursors. On screen 14 it resets
				// Cursor590's height scale and puts it on row -270; on other screens it puts
				// Cursor580 on the bottom row.
				if (num == 125)
				{
					GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor090").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor340").transform.position = new Vector3(0f, 0f, 100f);
					if (this.CtrlSW != 14)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(0f, -267f, -110f);
					}
					if (this.CtrlSW == 14)
					{
						GameObject.Find("Cursor590").transform.localScale = new Vector3(590f, 74f, 5f);
					}
					if (this.CtrlSW == 14)
					{
						GameObject.Find("Cursor590").transform.position = new Vector3(0f, -270f, -110f);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Rows 126 to 131 are refused while the matching GuiPt label (1M to 6M) shows the
				// fixed placeholder text compared here. An accepted row puts Cursor590 on its y.
				if (num == 126)
				{
					if (GameObject.Find("GuiPt1M").GetComponent<GUIText>().text == "（─）")
					{
						return;
					}
					GameObject.Find("Cursor590").transform.position = new Vector3(0f, 210f, -110f);
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				if (num == 127)
				{
					if (GameObject.Find("GuiPt2M").GetComponent<GUIText>().text == "（─）")
					{
						return;
					}
					GameObject.Find("Cursor590").transform.position = new Vector3(0f, 130f, -110f);
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				if (num == 128)
				{
					if (GameObject.Find("GuiPt3M").GetComponent<GUIText>().text == "（─）")
					{
						return;
					}
					GameObject.Find("Cursor590").transform.position = new Vector3(0f, 50f, -110f);
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				if (num == 129)
				{
					if (GameObject.Find("GuiPt4M").GetComponent<GUIText>().text == "（─）")
					{
						return;
					}
					GameObject.Find("Cursor590").transform.position = new Vector3(0f, -30f, -110f);
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				if (num == 130)
				{
					if (GameObject.Find("GuiPt5M").GetComponent<GUIText>().text == "（─）")
					{
						return;
					}
					GameObject.Find("Cursor590").transform.position = new Vector3(0f, -110f, -110f);
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				if (num == 131)
				{
					if (GameObject.Find("GuiPt6M").GetComponent<GUIText>().text == "（─）")
					{
						return;
					}
					GameObject.Find("Cursor590").transform.position = new Vector3(0f, -190f, -110f);
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Screen 16 choices place Cursor170 on the chosen quarter of the two-by-two grid
				// at depth -160.
				if (num >= 132 && num <= 135)
				{
					if (num == 132)
					{
						GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 100f, -160f);
					}
					if (num == 133)
					{
						GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 20f, -160f);
					}
					if (num == 134)
					{
						GameObject.Find("Cursor170").transform.position = new Vector3(85f, 100f, -160f);
					}
					if (num == 135)
					{
						GameObject.Find("Cursor170").transform.position = new Vector3(85f, 20f, -160f);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Screen 31 choices place Cursor210, the default cursor on that screen.
				if (num >= 141 && num <= 144)
				{
					if (num == 141)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(-105f, 100f, -110f);
					}
					if (num == 142)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(-105f, 20f, -110f);
					}
					if (num == 143)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(105f, 100f, -110f);
					}
					if (num == 144)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(105f, 20f, -110f);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// A two-column cell is accepted only when its text object is not empty; odd codes
				// map to the left column and even to the right. Cursor190 moves to z 100 even when
				// the cell is refused.
				if (num >= 151 && num <= 160)
				{
					GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
					Vector3 position6;
					position6 = GameObject.Find("Cursor290").transform.position;
					short num27;
					num27 = 0;
					if (num == 151 && GameObject.Find("I003b").GetComponent<GUIText>().text != string.Empty)
					{
						position6 = new Vector3(-150f, 152f, -110f);
						num27 = 1;
					}
					if (num == 152 && GameObject.Find("I004b").GetComponent<GUIText>().text != string.Empty)
					{
						position6 = new Vector3(140f, 152f, -110f);
						num27 = 1;
					}
					if (num == 153 && GameObject.Find("I005b").GetComponent<GUIText>().text != string.Empty)
					{
						position6 = new Vector3(-150f, 72f, -110f);
						num27 = 1;
					}
					if (num == 154 && GameObject.Find("I006b").GetComponent<GUIText>().text != string.Empty)
					{
						position6 = new Vector3(140f, 72f, -110f);
						num27 = 1;
					}
					if (num == 155 && GameObject.Find("I007b").GetComponent<GUIText>().text != string.Empty)
					{
						position6 = new Vector3(-150f, -8f, -110f);
						num27 = 1;
					}
					if (num == 156 && GameObject.Find("I008b").GetComponent<GUIText>().text != string.Empty)
					{
						position6 = new Vector3(140f, -8f, -110f);
						num27 = 1;
					}
					if (num == 157 && GameObject.Find("I009b").GetComponent<GUIText>().text != string.Empty)
					{
						position6 = new Vector3(-150f, -88f, -110f);
						num27 = 1;
					}
					if (num == 158 && GameObject.Find("I010b").GetComponent<GUIText>().text != string.Empty)
					{
						position6 = new Vector3(140f, -88f, -110f);
						num27 = 1;
					}
					if (num == 159 && GameObject.Find("I011b").GetComponent<GUIText>().text != string.Empty)
					{
						position6 = new Vector3(-150f, -168f, -110f);
						num27 = 1;
					}
					if (num == 160 && GameObject.Find("I012b").GetComponent<GUIText>().text != string.Empty)
					{
						position6 = new Vector3(140f, -168f, -110f);
						num27 = 1;
					}
					if (num27 == 1)
					{
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
						GameObject.Find("Cursor290").transform.position = position6;
						this.EnterSW = (short)num;
					}
				}
				// Bottom-row choices on screen 32 move Cursor290 to z 100 and place Cursor190 on
				// the chosen button.
				if (num >= 161 && num <= 163)
				{
					GameObject.Find("Cursor290").transform.position = new Vector3(-150f, -267f, 100f);
					if (num == 161)
					{
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, -110f);
					}
					if (num == 162)
					{
						GameObject.Find("Cursor190").transform.position = new Vector3(0f, -267f, -110f);
					}
					if (num == 163)
					{
						GameObject.Find("Cursor190").transform.position = new Vector3(190f, -267f, -110f);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Rows 164 to 170 are accepted unless the matching GJum label has the Iro[4]
				// colour. The cursor keeps its own x and z, so screens 33 and 34 each keep their
				// column.
				if (num >= 164 && num <= 170)
				{
					short num28 = 0;
					if (GameObject.Find("GJum01").GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] && num == 164)
					{
						gameObject.transform.position = new Vector3(position.x, 225f, position.z);
						num28 = 1;
					}
					if (GameObject.Find("GJum02").GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] && num == 165)
					{
						gameObject.transform.position = new Vector3(position.x, 145f, position.z);
						num28 = 1;
					}
					if (GameObject.Find("GJum03").GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] && num == 166)
					{
						gameObject.transform.position = new Vector3(position.x, 65f, position.z);
						num28 = 1;
					}
					if (GameObject.Find("GJum04").GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] && num == 167)
					{
						gameObject.transform.position = new Vector3(position.x, -15f, position.z);
						num28 = 1;
					}
					if (GameObject.Find("GJum05").GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] && num == 168)
					{
						gameObject.transform.position = new Vector3(position.x, -95f, position.z);
						num28 = 1;
					}
					if (GameObject.Find("GJum06").GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] && num == 169)
					{
						gameObject.transform.position = new Vector3(position.x, -175f, position.z);
						num28 = 1;
					}
					if (GameObject.Find("GJum07").GetComponent<GUIText>().material.color != (Color)KDB.Iro[4] && num == 170)
					{
						gameObject.transform.position = new Vector3(position.x, -255f, position.z);
						num28 = 1;
					}
					if (num28 == 1)
					{
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
						this.EnterSW = (short)num;
					}
				}
				// Grid choices on screen 51 place Cursor150. 210 comes from screen 52 and only
				// stores the code.
				if (num >= 201 && num <= 210)
				{
					if (num == 201)
					{
						GameObject.Find("Cursor150").transform.position = new Vector3(-150f, 180f, -120f);
					}
					if (num == 202)
					{
						GameObject.Find("Cursor150").transform.position = new Vector3(0f, 180f, -120f);
					}
					if (num == 203)
					{
						GameObject.Find("Cursor150").transform.position = new Vector3(150f, 180f, -120f);
					}
					if (num == 204)
					{
						GameObject.Find("Cursor150").transform.position = new Vector3(-150f, 100f, -120f);
					}
					if (num == 205)
					{
						GameObject.Find("Cursor150").transform.position = new Vector3(0f, 100f, -120f);
					}
					if (num == 206)
					{
						GameObject.Find("Cursor150").transform.position = new Vector3(150f, 100f, -120f);
					}
					if (num == 207)
					{
						GameObject.Find("Cursor150").transform.position = new Vector3(-150f, 20f, -120f);
					}
					if (num == 208)
					{
						GameObject.Find("Cursor150").transform.position = new Vector3(0f, 20f, -120f);
					}
					if (num == 209)
					{
						GameObject.Find("Cursor150").transform.position = new Vector3(150f, 20f, -120f);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Screen 41 choices place Cursor340 on rows 180, 100 or 20.
				if (num >= 211 && num <= 213)
				{
					if (num == 211)
					{
						GameObject.Find("Cursor340").transform.position = new Vector3(0f, 180f, -140f);
					}
					if (num == 212)
					{
						GameObject.Find("Cursor340").transform.position = new Vector3(0f, 100f, -140f);
					}
					if (num == 213)
					{
						GameObject.Find("Cursor340").transform.position = new Vector3(0f, 20f, -140f);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Screens 42 and 43 look up the same PTID index as the cursor movement. Each of
				// the first six rows is accepted only when its PC01 to PC06 value is greater than
				// zero; 220 and 227 are always accepted. The sound plays either way, but EnterSW
				// is set only for an accepted row.
				if (num >= 214 && num <= 227)
				{
					short num29;
					num29 = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
					short num30;
					num30 = CDB.CDB05Syozoku.PC01[(int)num29];
					short num31;
					num31 = CDB.CDB05Syozoku.PC02[(int)num29];
					short num32;
					num32 = CDB.CDB05Syozoku.PC03[(int)num29];
					short num33;
					num33 = CDB.CDB05Syozoku.PC04[(int)num29];
					short num34;
					num34 = CDB.CDB05Syozoku.PC05[(int)num29];
					short num35;
					num35 = CDB.CDB05Syozoku.PC06[(int)num29];
					short num36 = 0;
					if (num == 214 && (int)num30 > 0)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, 225f, -140f);
						num36 = 1;
					}
					if (num == 215 && (int)num31 > 0)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, 145f, -140f);
						num36 = 1;
					}
					if (num == 216 && (int)num32 > 0)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, 65f, -140f);
						num36 = 1;
					}
					if (num == 217 && (int)num33 > 0)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, -15f, -140f);
						num36 = 1;
					}
					if (num == 218 && (int)num34 > 0)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, -95f, -140f);
						num36 = 1;
					}
					if (num == 219 && (int)num35 > 0)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, -175f, -140f);
						num36 = 1;
					}
					if (num == 221 && (int)num30 > 0)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, 225f, -140f);
						num36 = 1;
					}
					if (num == 222 && (int)num31 > 0)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, 145f, -140f);
						num36 = 1;
					}
					if (num == 223 && (int)num32 > 0)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, 65f, -140f);
						num36 = 1;
					}
					if (num == 224 && (int)num33 > 0)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, -15f, -140f);
						num36 = 1;
					}
					if (num == 225 && (int)num34 > 0)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, -95f, -140f);
						num36 = 1;
					}
					if (num == 226 && (int)num35 > 0)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, -175f, -140f);
						num36 = 1;
					}
					if (num == 220 || num == 227)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, -255f, -140f);
						num36 = 1;
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					if (num36 == 1)
					{
						this.EnterSW = (short)num;
					}
				}
				// Choice 228 becomes 0 while SukAc02 has the Iro[4] colour. The sound still plays
				// and EnterSW is set to 0, leaving nothing pending.
				if (num >= 228 && num <= 232)
				{
					if (GameObject.Find("SukAc02").GetComponent<GUIText>().material.color == (Color)KDB.Iro[4] && num == 228)
					{
						num = 0;
					}
					if (num == 228)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, 65f, -140f);
					}
					if (num == 229)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, -15f, -140f);
					}
					if (num == 230)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, -95f, -140f);
					}
					if (num == 231)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, -175f, -140f);
					}
					if (num == 232)
					{
						GameObject.Find("Cursor420").transform.position = new Vector3(0f, -255f, -140f);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Screens 46 and 47 choices place Cursor140 on the grid. Its layout matches the
				// confirm mapping above.
				if (num >= 240 && num <= 254)
				{
					if (num == 240)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(-140f, -255f, -150f);
					}
					if (num == 241)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(-140f, -175f, -150f);
					}
					if (num == 242)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(0f, -175f, -150f);
					}
					if (num == 243)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(140f, -175f, -150f);
					}
					if (num == 244)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(-140f, -95f, -150f);
					}
					if (num == 245)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(0f, -95f, -150f);
					}
					if (num == 246)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(140f, -95f, -150f);
					}
					if (num == 247)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(-140f, -15f, -150f);
					}
					if (num == 248)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(0f, -15f, -150f);
					}
					if (num == 249)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(140f, -15f, -150f);
					}
					if (num == 250)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(-140f, 65f, -150f);
					}
					if (num == 251)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(0f, 65f, -150f);
					}
					if (num == 252)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(140f, 65f, -150f);
					}
					if (num == 253)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(0f, -255f, -150f);
					}
					if (num == 254)
					{
						GameObject.Find("Cursor140").transform.position = new Vector3(140f, -255f, -150f);
					}
					// For codes 240 to 249 and 253, EnterCnt starts at three quarters of
					// KDB.KeyResponse instead of its previous value. For example, 20 gives 15. The
					// counter then rises by one per OnGUI call while EnterSW is set.
					if ((num >= 240 && num <= 249) || num == 253)
					{
						this.EnterCnt = (short)(KDB.KeyResponse * 3 / 4);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Screen 48 choices place Cursor210 in its two columns at depth -140.
				if (num >= 255 && num <= 260)
				{
					if (num == 255)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(-105f, 65f, -140f);
					}
					if (num == 256)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(-105f, -15f, -140f);
					}
					if (num == 257)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(-105f, -95f, -140f);
					}
					if (num == 258)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(105f, 65f, -140f);
					}
					if (num == 259)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(105f, -15f, -140f);
					}
					if (num == 260)
					{
						GameObject.Find("Cursor210").transform.position = new Vector3(105f, -95f, -140f);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Screen 49 cells follow the same rule as screen 32: accepted only when the cell
				// text is not empty, with Cursor190 moved to z 100 either way.
				if (num >= 261 && num <= 270)
				{
					GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
					Vector3 position2;
					position2 = GameObject.Find("Cursor290").transform.position;
					short num37;
					num37 = 0;
					if (num == 261 && GameObject.Find("I003b").GetComponent<GUIText>().text != string.Empty)
					{
						position2 = new Vector3(-150f, 152f, -110f);
						num37 = 1;
					}
					if (num == 262 && GameObject.Find("I004b").GetComponent<GUIText>().text != string.Empty)
					{
						position2 = new Vector3(140f, 152f, -110f);
						num37 = 1;
					}
					if (num == 263 && GameObject.Find("I005b").GetComponent<GUIText>().text != string.Empty)
					{
						position2 = new Vector3(-150f, 72f, -110f);
						num37 = 1;
					}
					if (num == 264 && GameObject.Find("I006b").GetComponent<GUIText>().text != string.Empty)
					{
						position2 = new Vector3(140f, 72f, -110f);
						num37 = 1;
					}
					if (num == 265 && GameObject.Find("I007b").GetComponent<GUIText>().text != string.Empty)
					{
						position2 = new Vector3(-150f, -8f, -110f);
						num37 = 1;
					}
					if (num == 266 && GameObject.Find("I008b").GetComponent<GUIText>().text != string.Empty)
					{
						position2 = new Vector3(140f, -8f, -110f);
						num37 = 1;
					}
					if (num == 267 && GameObject.Find("I009b").GetComponent<GUIText>().text != string.Empty)
					{
						position2 = new Vector3(-150f, -88f, -110f);
						num37 = 1;
					}
					if (num == 268 && GameObject.Find("I010b").GetComponent<GUIText>().text != string.Empty)
					{
						position2 = new Vector3(140f, -88f, -110f);
						num37 = 1;
					}
					if (num == 269 && GameObject.Find("I011b").GetComponent<GUIText>().text != string.Empty)
					{
						position2 = new Vector3(-150f, -168f, -110f);
						num37 = 1;
					}
					if (num == 270 && GameObject.Find("I012b").GetComponent<GUIText>().text != string.Empty)
					{
						position2 = new Vector3(140f, -168f, -110f);
						num37 = 1;
					}
					if (num37 == 1)
					{
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
						GameObject.Find("Cursor290").transform.position = position2;
						this.EnterSW = (short)num;
					}
				}
				// Bottom-row choices on screen 49 move Cursor290 to z 100 and place Cursor190 on
				// the chosen button.
				if (num >= 271 && num <= 273)
				{
					GameObject.Find("Cursor290").transform.position = new Vector3(-150f, -267f, 100f);
					if (num == 271)
					{
						GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, -110f);
					}
					if (num == 272)
					{
						GameObject.Find("Cursor190").transform.position = new Vector3(0f, -267f, -110f);
					}
					if (num == 273)
					{
						GameObject.Find("Cursor190").transform.position = new Vector3(190f, -267f, -110f);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// 274 and 275 become 0 unless the IEda02 or IEda03 label has the Iro[0] colour;
				// 276 is always kept. Cursor230 goes to x -140 on screen 491 or 130 on 492.
				// EnterSW receives the code even when it was turned to 0.
				if (num >= 274 && num <= 276)
				{
					if (GameObject.Find("IEda02").GetComponent<GUIText>().material.color != (Color)KDB.Iro[0] && num == 274)
					{
						num = 0;
					}
					if (GameObject.Find("IEda03").GetComponent<GUIText>().material.color != (Color)KDB.Iro[0] && num == 275)
					{
						num = 0;
					}
					if (this.CtrlSW == 491)
					{
						if (num == 274)
						{
							GameObject.Find("Cursor230").transform.position = new Vector3(-140f, 75f, -110f);
						}
						if (num == 275)
						{
							GameObject.Find("Cursor230").transform.position = new Vector3(-140f, -5f, -110f);
						}
						if (num == 276)
						{
							GameObject.Find("Cursor230").transform.position = new Vector3(-140f, -85f, -110f);
						}
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
					}
					if (this.CtrlSW == 492)
					{
						if (num == 274)
						{
							GameObject.Find("Cursor230").transform.position = new Vector3(130f, 75f, -110f);
						}
						if (num == 275)
						{
							GameObject.Find("Cursor230").transform.position = new Vector3(130f, -5f, -110f);
						}
						if (num == 276)
						{
							GameObject.Find("Cursor230").transform.position = new Vector3(130f, -85f, -110f);
						}
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
					}
					this.EnterSW = (short)num;
				}
				// Screen 493 only plays SE01 and stores 277.
				if (num == 277)
				{
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// Error dialog choices put ErrCursor on the chosen side before the code is stored.
				if (num == 996 || num == 997)
				{
					if (num == 996)
					{
						gameObject.transform.position = new Vector3(-120f, -25f, 110f);
					}
					if (num == 997)
					{
						gameObject.transform.position = new Vector3(120f, -25f, 110f);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				// 991 (the HikPos button) turns the background on through HaikeiDisplay(1). Both
				// 991 and 999 (error dismissal) are stored in EnterSW with SE01.
				if (num == 991 || num == 999)
				{
					if (num == 991)
					{
						this.HaikeiDisplay(1);
					}
					GameObject.Find("SEPlayer").SendMessage("SE01Play");
					this.EnterSW = (short)num;
				}
				return;
			}
		}
	}
}
