/*
 * Runs the GUI pass of one menu controller. It lays invisible buttons over the current screen's
 * items and turns mouse clicks, wheel steps, touch drags, on-screen key images and the queued
 * Inkey value into one action code in num, then carries that code out. CtrlSW picks the screen,
 * and inside screen 7 CrSW picks which of several cursors is moved. Cursor positions live in the
 * scene objects' transforms, and the code compares exact coordinates to learn where a cursor
 * stands. A confirmed action is stored in EnterSW, after which later passes stop before any button
 * is drawn and only count EnterCnt.
 */
using UnityEngine;

public partial class CGuild : MonoBehaviour
{
	/// <summary>
	/// Unity may call OnGUI several times per frame, once per GUI event, so EnterCnt and
	/// KDB.QuitEntCnt count calls rather than frames. GUI.Button reports a click only on the event
	/// that carries it. Within one call a later assignment to num overwrites an earlier one, so the
	/// order of the checks below sets their priority.
	/// </summary>
	private void OnGUI()
	{
		// While the help display is up, the whole pass is skipped. No button is drawn, nothing
		// blinks, and a queued Inkey stays unread until the flag clears.
		if (KDB.HelpDispSW)
		{
			return;
		}
		// These two calls run on every pass that is not skipped for help, before any of the early
		// returns below.
		CPositionSet.KeyImgDisp(88);
		CPositionSet.HelpYudoTenmetu();
		// num is the action code built by this pass, and 0 means nothing happened. num2 becomes 1
		// on the list screens 10 to 14 and 16. num3 becomes 1 on screens 0 to 6 (and screen 1 of
		// the name entry), where the status and background buttons near the end are offered.
		short num = 0;
		short num2 = 0;
		short num3 = 0;
		// Pick the cursor object that the step and confirm codes act on. In screen 0 two cursors
		// share the role: Cursor1 while its z is below 100, and Cursor3 once Cursor1 has been
		// pushed back to z 100 or more. Screens without a branch here, such as 1, 4, 5, 6 and 15,
		// keep Cursor1.
		GameObject gameObject = GameObject.Find("Cursor1");
		if (this.CtrlSW == 0 && gameObject.transform.position.z < 100f)
		{
			gameObject = GameObject.Find("Cursor1");
		}
		if (this.CtrlSW == 0 && gameObject.transform.position.z >= 100f)
		{
			gameObject = GameObject.Find("Cursor3");
		}
		if (this.CtrlSW == 2)
		{
			gameObject = GameObject.Find("Cursor2");
		}
		if (this.CtrlSW == 3)
		{
			gameObject = GameObject.Find("Cursor3");
		}
		// In screen 7 the cursor follows CrSW: 1 selects Cursor1, 0 Cursor2, 4 Cursor4 and 6
		// Cursor6. Every branch that moves the highlight in screen 7 sets CrSW too. If the two
		// ever disagree, the next pass moves the wrong object.
		if (this.CtrlSW == 7 && this.CrSW == 1)
		{
			gameObject = GameObject.Find("Cursor1");
		}
		if (this.CtrlSW == 7 && this.CrSW == 0)
		{
			gameObject = GameObject.Find("Cursor2");
		}
		if (this.CtrlSW == 7 && this.CrSW == 4)
		{
			gameObject = GameObject.Find("Cursor4");
		}
		if (this.CtrlSW == 7 && this.CrSW == 6)
		{
			gameObject = GameObject.Find("Cursor6");
		}
		if (this.CtrlSW == 8)
		{
			gameObject = GameObject.Find("Cursor2");
		}
		if (this.CtrlSW == 10)
		{
			gameObject = GameObject.Find("Cursor5");
		}
		if (this.CtrlSW == 11)
		{
			gameObject = GameObject.Find("Cursor5");
		}
		if (this.CtrlSW == 12)
		{
			gameObject = GameObject.Find("Cursor5");
		}
		if (this.CtrlSW == 13)
		{
			gameObject = GameObject.Find("Cursor5");
		}
		if (this.CtrlSW == 14)
		{
			gameObject = GameObject.Find("Cursor5");
		}
		if (this.CtrlSW == 16)
		{
			gameObject = GameObject.Find("Cursor5");
		}
		if (this.CtrlSW == 17)
		{
			gameObject = GameObject.Find("Cursor2");
		}
		if (this.CtrlSW == -999)
		{
			gameObject = GameObject.Find("QuitCursor");
		}
		// Vector3 is a struct, so position is a copy. The movement branches edit this copy and
		// must assign it back to gameObject.transform.position before the change takes effect.
		Vector3 position = gameObject.transform.position;
		// With no error the chosen cursor is passed to CPositionSet.Tenmetu. While ErrorSW is
		// non-zero the ErrPoint object is passed instead.
		if (this.ErrorSW == 0)
		{
			CPositionSet.Tenmetu(gameObject);
		}
		if (this.ErrorSW != 0)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		// The name field is drawn before the EnterSW check below, so it stays on screen while a
		// confirmed action is pending. The control name wkName lets later code test and move
		// keyboard focus.
		if ((this.CtrlSW == 1 || this.CtrlSW == 15) && this.ErrorSW == 0)
		{
			GUI.SetNextControlName("wkName");
			// GUI.TextField caps the text at 18 characters, but further down it is cut to 8 on
			// every pass, so 8 is the length that survives.
			this.wkNameArea = GUI.TextField(new Rect(this.Btn07Pos[4], this.Btn07Pos[5], this.Btn07Pos[6], this.Btn07Pos[7]), this.wkNameArea, 18, this.NonSty);
		}
		// Once EnterSW holds a confirmed code, each pass stops here and only counts. No button is
		// drawn and Inkey stays queued until EnterSW is 0 again.
		if (this.EnterSW >= 1)
		{
			this.EnterCnt += 1;
			return;
		}
		// KeyImagePositionSetting runs while the first rect value of KDB.KDB02CtrlBtn.Pkey is
		// still 0.
		if (KDB.KDB02CtrlBtn.Pkey[4] == 0f)
		{
			CPositionSet.KeyImagePositionSetting();
		}
		// For ErrorSW 1 to 13, an invisible button covers the whole screen, so a click anywhere
		// produces 999, which is stored in EnterSW at the end of the method.
		if (this.ErrorSW >= 1 && this.ErrorSW <= 13 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			num = 999;
		}
		// Invisible buttons over the key images give fixed codes. Codes 1 and 2 step the cursor in
		// y, 3 and 4 step it in x, 5 confirms the item under the cursor, and 6 cancels. Codes 7
		// and 9 are stored in EnterSW. Array slots 4 to 7 of each rect array hold x, y, width and
		// height for the Rect.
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
		// A queued Inkey code replaces any key-image click and is cleared once read. During an
		// error it becomes 999 instead, so any key press acts like the full-screen click.
		if (this.ErrorSW == 0 && this.Inkey != 0)
		{
			num = this.Inkey;
			this.Inkey = 0;
		}
		if (this.ErrorSW >= 1 && this.Inkey != 0)
		{
			num = 999;
			this.Inkey = 0;
		}
		// Screen buttons are drawn only while no error shows. Each gives the same code that the
		// confirm key yields for that cursor position further down, so clicks and keys share one
		// handling path. For example Btn04Pos gives 73, matching a confirm at (90, 220).
		if (this.CtrlSW == 0 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.Btn01Pos[4], this.Btn01Pos[5], this.Btn01Pos[6], this.Btn01Pos[7]), string.Empty, this.NonSty))
			{
				num = 11;
			}
			if (GUI.Button(new Rect(this.Btn02Pos[4], this.Btn02Pos[5], this.Btn02Pos[6], this.Btn02Pos[7]), string.Empty, this.NonSty))
			{
				num = 12;
			}
			if (GUI.Button(new Rect(this.Btn03Pos[4], this.Btn03Pos[5], this.Btn03Pos[6], this.Btn03Pos[7]), string.Empty, this.NonSty))
			{
				num = 13;
			}
			if (GUI.Button(new Rect(this.Btn04Pos[4], this.Btn04Pos[5], this.Btn04Pos[6], this.Btn04Pos[7]), string.Empty, this.NonSty))
			{
				num = 73;
			}
			if (GUI.Button(new Rect(this.Btn05Pos[4], this.Btn05Pos[5], this.Btn05Pos[6], this.Btn05Pos[7]), string.Empty, this.NonSty))
			{
				num = 15;
			}
			if (GUI.Button(new Rect(this.Btn06Pos[4], this.Btn06Pos[5], this.Btn06Pos[6], this.Btn06Pos[7]), string.Empty, this.NonSty))
			{
				num = 16;
			}
			if (GUI.Button(new Rect(this.Btn04Pos1[4], this.Btn04Pos1[5], this.Btn04Pos1[6], this.Btn04Pos1[7]), string.Empty, this.NonSty))
			{
				num = 14;
			}
		}
		// Screens 1 and 15 share the name field and the wkKetei and wkCance buttons (codes 17 and
		// 18). Only screen 1 sets num3.
		if ((this.CtrlSW == 1 || this.CtrlSW == 15) && this.ErrorSW == 0)
		{
			if (this.CtrlSW == 1)
			{
				num3 = 1;
			}
			if (this.CtrlSW == 15)
			{
				num3 = 0;
			}
			GUI.SetNextControlName("wkKetei");
			if (GUI.Button(new Rect(this.Btn08Pos[4], this.Btn08Pos[5], this.Btn08Pos[6], this.Btn08Pos[7]), string.Empty, this.NonSty))
			{
				num = 17;
			}
			GUI.SetNextControlName("wkCance");
			if (GUI.Button(new Rect(this.Btn09Pos[4], this.Btn09Pos[5], this.Btn09Pos[6], this.Btn09Pos[7]), string.Empty, this.NonSty))
			{
				num = 18;
			}
			// While the field has focus, Escape, Home, Menu or a code 6 from the key images does
			// four things. It moves focus to wkCance, shows Cursor1 at (90, 60), clears both name
			// strings and forces code 6, which then cancels through the code 6 branch.
			if (GUI.GetNameOfFocusedControl() == "wkName" && (Event.current.keyCode == KeyCode.Escape || Event.current.keyCode == KeyCode.Home || Event.current.keyCode == KeyCode.Menu || (int)num == 6))
			{
				GUI.FocusControl("wkCance");
				GameObject.Find("Cursor1").transform.position = new Vector3(90f, 60f, -100f);
				this.wkNameArea = string.Empty;
				this.wkNameArea1 = string.Empty;
				num = 6;
			}
			// wkNameFocus 0 marks the first pass on this screen. Focus goes to the field once,
			// Cursor1 is parked at (-90, 60) with z 100, and the flag is set so later passes do
			// not pull focus back.
			if (this.wkNameFocus == 0)
			{
				GUI.FocusControl("wkName");
				GameObject.Find("Cursor1").transform.position = new Vector3(-90f, 60f, 100f);
				this.wkNameArea1 = string.Empty;
				this.wkNameFocus = 1;
			}
			// PushEnter is cleared before EnterHanbetu runs, so a 1 afterwards comes from this
			// pass alone. In that case focus moves to wkKetei and Cursor1 is shown at (-90, 60).
			this.PushEnter = 0;
			this.EnterHanbetu();
			if (this.PushEnter == 1)
			{
				GUI.FocusControl("wkKetei");
				GameObject.Find("Cursor1").transform.position = new Vector3(-90f, 60f, -100f);
			}
			// Keep only the first 8 characters, so text typed past the eighth character is dropped
			// on the same pass.
			if (this.wkNameArea.Length > 8)
			{
				this.wkNameArea = this.wkNameArea.Substring(0, 8);
			}
			// While the field holds focus, Cursor1 is held at z 100, the parked depth used
			// throughout.
			if (GUI.GetNameOfFocusedControl() == "wkName")
			{
				GameObject.Find("Cursor1").transform.position = new Vector3(-90f, 60f, 100f);
			}
			// Screen 15 reuses the same buttons but reports them as 114 and 115, so the handlers
			// near the end can tell the two screens apart.
			if (this.CtrlSW == 15 && num == 17)
			{
				num = 114;
			}
			if (this.CtrlSW == 15 && num == 18)
			{
				num = 115;
			}
		}
		// Screen 2 has eleven cells, codes 19 to 29. The top two rows have four columns each and
		// the bottom row has three.
		if (this.CtrlSW == 2 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.Btn10Pos[4], this.Btn10Pos[5], this.Btn10Pos[6], this.Btn10Pos[7]), string.Empty, this.NonSty))
			{
				num = 19;
			}
			if (GUI.Button(new Rect(this.Btn11Pos[4], this.Btn11Pos[5], this.Btn11Pos[6], this.Btn11Pos[7]), string.Empty, this.NonSty))
			{
				num = 20;
			}
			if (GUI.Button(new Rect(this.Btn12Pos[4], this.Btn12Pos[5], this.Btn12Pos[6], this.Btn12Pos[7]), string.Empty, this.NonSty))
			{
				num = 21;
			}
			if (GUI.Button(new Rect(this.Btn13Pos[4], this.Btn13Pos[5], this.Btn13Pos[6], this.Btn13Pos[7]), string.Empty, this.NonSty))
			{
				num = 22;
			}
			if (GUI.Button(new Rect(this.Btn14Pos[4], this.Btn14Pos[5], this.Btn14Pos[6], this.Btn14Pos[7]), string.Empty, this.NonSty))
			{
				num = 23;
			}
			if (GUI.Button(new Rect(this.Btn15Pos[4], this.Btn15Pos[5], this.Btn15Pos[6], this.Btn15Pos[7]), string.Empty, this.NonSty))
			{
				num = 24;
			}
			if (GUI.Button(new Rect(this.Btn16Pos[4], this.Btn16Pos[5], this.Btn16Pos[6], this.Btn16Pos[7]), string.Empty, this.NonSty))
			{
				num = 25;
			}
			if (GUI.Button(new Rect(this.Btn17Pos[4], this.Btn17Pos[5], this.Btn17Pos[6], this.Btn17Pos[7]), string.Empty, this.NonSty))
			{
				num = 26;
			}
			if (GUI.Button(new Rect(this.Btn18Pos[4], this.Btn18Pos[5], this.Btn18Pos[6], this.Btn18Pos[7]), string.Empty, this.NonSty))
			{
				num = 27;
			}
			if (GUI.Button(new Rect(this.Btn19Pos[4], this.Btn19Pos[5], this.Btn19Pos[6], this.Btn19Pos[7]), string.Empty, this.NonSty))
			{
				num = 28;
			}
			if (GUI.Button(new Rect(this.Btn20Pos[4], this.Btn20Pos[5], this.Btn20Pos[6], this.Btn20Pos[7]), string.Empty, this.NonSty))
			{
				num = 29;
			}
		}
		if (this.CtrlSW == 3 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.Btn21Pos[4], this.Btn21Pos[5], this.Btn21Pos[6], this.Btn21Pos[7]), string.Empty, this.NonSty))
			{
				num = 30;
			}
			if (GUI.Button(new Rect(this.Btn22Pos[4], this.Btn22Pos[5], this.Btn22Pos[6], this.Btn22Pos[7]), string.Empty, this.NonSty))
			{
				num = 31;
			}
			if (GUI.Button(new Rect(this.Btn23Pos[4], this.Btn23Pos[5], this.Btn23Pos[6], this.Btn23Pos[7]), string.Empty, this.NonSty))
			{
				num = 32;
			}
		}
		if (this.CtrlSW == 4 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.Btn24Pos[4], this.Btn24Pos[5], this.Btn24Pos[6], this.Btn24Pos[7]), string.Empty, this.NonSty))
			{
				num = 33;
			}
			if (GUI.Button(new Rect(this.Btn25Pos[4], this.Btn25Pos[5], this.Btn25Pos[6], this.Btn25Pos[7]), string.Empty, this.NonSty))
			{
				num = 34;
			}
			if (GUI.Button(new Rect(this.Btn26Pos[4], this.Btn26Pos[5], this.Btn26Pos[6], this.Btn26Pos[7]), string.Empty, this.NonSty))
			{
				num = 35;
			}
			if (GUI.Button(new Rect(this.Btn27Pos[4], this.Btn27Pos[5], this.Btn27Pos[6], this.Btn27Pos[7]), string.Empty, this.NonSty))
			{
				num = 36;
			}
		}
		// Screens 4 and 5 share the rects Btn24Pos to Btn27Pos but give different codes, 33 to 36
		// and 37 to 40.
		if (this.CtrlSW == 5 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.Btn24Pos[4], this.Btn24Pos[5], this.Btn24Pos[6], this.Btn24Pos[7]), string.Empty, this.NonSty))
			{
				num = 37;
			}
			if (GUI.Button(new Rect(this.Btn25Pos[4], this.Btn25Pos[5], this.Btn25Pos[6], this.Btn25Pos[7]), string.Empty, this.NonSty))
			{
				num = 38;
			}
			if (GUI.Button(new Rect(this.Btn26Pos[4], this.Btn26Pos[5], this.Btn26Pos[6], this.Btn26Pos[7]), string.Empty, this.NonSty))
			{
				num = 39;
			}
			if (GUI.Button(new Rect(this.Btn27Pos[4], this.Btn27Pos[5], this.Btn27Pos[6], this.Btn27Pos[7]), string.Empty, this.NonSty))
			{
				num = 40;
			}
		}
		// Screen 6 mixes codes: its first five buttons give 141 to 145, and the sixth gives 44,
		// which is handled with the 30-to-44 group below.
		if (this.CtrlSW == 6 && this.ErrorSW == 0)
		{
			num3 = 1;
			if (GUI.Button(new Rect(this.BAge1Pos[4], this.BAge1Pos[5], this.BAge1Pos[6], this.BAge1Pos[7]), string.Empty, this.NonSty))
			{
				num = 141;
			}
			if (GUI.Button(new Rect(this.BAge2Pos[4], this.BAge2Pos[5], this.BAge2Pos[6], this.BAge2Pos[7]), string.Empty, this.NonSty))
			{
				num = 142;
			}
			if (GUI.Button(new Rect(this.BAge3Pos[4], this.BAge3Pos[5], this.BAge3Pos[6], this.BAge3Pos[7]), string.Empty, this.NonSty))
			{
				num = 143;
			}
			if (GUI.Button(new Rect(this.BAge4Pos[4], this.BAge4Pos[5], this.BAge4Pos[6], this.BAge4Pos[7]), string.Empty, this.NonSty))
			{
				num = 144;
			}
			if (GUI.Button(new Rect(this.BAge5Pos[4], this.BAge5Pos[5], this.BAge5Pos[6], this.BAge5Pos[7]), string.Empty, this.NonSty))
			{
				num = 145;
			}
			if (GUI.Button(new Rect(this.BAge6Pos[4], this.BAge6Pos[5], this.BAge6Pos[6], this.BAge6Pos[7]), string.Empty, this.NonSty))
			{
				num = 44;
			}
		}
		// Screens 7, 8 and 17 leave num3 at 0, so the status and HikPos buttons and the HaikText
		// label are not offered there.
		if (this.CtrlSW == 7 && this.ErrorSW == 0)
		{
			if (GUI.Button(new Rect(this.Btn28Pos[4], this.Btn28Pos[5], this.Btn28Pos[6], this.Btn28Pos[7]), string.Empty, this.NonSty))
			{
				num = 45;
			}
			if (GUI.Button(new Rect(this.Btn29Pos[4], this.Btn29Pos[5], this.Btn29Pos[6], this.Btn29Pos[7]), string.Empty, this.NonSty))
			{
				num = 46;
			}
			if (GUI.Button(new Rect(this.Btn30Pos[4], this.Btn30Pos[5], this.Btn30Pos[6], this.Btn30Pos[7]), string.Empty, this.NonSty))
			{
				num = 47;
			}
			if (GUI.Button(new Rect(this.Btn31Pos[4], this.Btn31Pos[5], this.Btn31Pos[6], this.Btn31Pos[7]), string.Empty, this.NonSty))
			{
				num = 48;
			}
			if (GUI.Button(new Rect(this.Btn32Pos[4], this.Btn32Pos[5], this.Btn32Pos[6], this.Btn32Pos[7]), string.Empty, this.NonSty))
			{
				num = 49;
			}
			if (GUI.Button(new Rect(this.Btn33Pos[4], this.Btn33Pos[5], this.Btn33Pos[6], this.Btn33Pos[7]), string.Empty, this.NonSty))
			{
				num = 50;
			}
			if (GUI.Button(new Rect(this.Btn34Pos[4], this.Btn34Pos[5], this.Btn34Pos[6], this.Btn34Pos[7]), string.Empty, this.NonSty))
			{
				num = 51;
			}
			if (GUI.Button(new Rect(this.Btn35Pos[4], this.Btn35Pos[5], this.Btn35Pos[6], this.Btn35Pos[7]), string.Empty, this.NonSty))
			{
				num = 52;
			}
			if (GUI.Button(new Rect(this.Btn36Pos[4], this.Btn36Pos[5], this.Btn36Pos[6], this.Btn36Pos[7]), string.Empty, this.NonSty))
			{
				num = 53;
			}
			if (GUI.Button(new Rect(this.Btn37Pos[4], this.Btn37Pos[5], this.Btn37Pos[6], this.Btn37Pos[7]), string.Empty, this.NonSty))
			{
				num = 54;
			}
			if (GUI.Button(new Rect(this.Btn38Pos[4], this.Btn38Pos[5], this.Btn38Pos[6], this.Btn38Pos[7]), string.Empty, this.NonSty))
			{
				num = 55;
			}
			if (GUI.Button(new Rect(this.Btn39Pos[4], this.Btn39Pos[5], this.Btn39Pos[6], this.Btn39Pos[7]), string.Empty, this.NonSty))
			{
				num = 56;
			}
			if (GUI.Button(new Rect(this.Btn41Pos[4], this.Btn41Pos[5], this.Btn41Pos[6], this.Btn41Pos[7]), string.Empty, this.NonSty))
			{
				num = 58;
			}
			if (GUI.Button(new Rect(this.Btn56Pos[4], this.Btn56Pos[5], this.Btn56Pos[6], this.Btn56Pos[7]), string.Empty, this.NonSty))
			{
				num = 75;
			}
			// ClassOK is the sum of the first 30 ClassSW entries. Btn40Pos (code 57) is drawn only
			// when that sum is above 0 and wkNowBonus is 0. The confirm key at x 205 repeats the
			// same test.
			this.ClassOK = 0;
			for (short num4 = 0; num4 < 30; num4 += 1)
			{
				this.ClassOK += this.ClassSW[(int)num4];
			}
			if (this.wkNowBonus == 0 && this.ClassOK > 0 && GUI.Button(new Rect(this.Btn40Pos[4], this.Btn40Pos[5], this.Btn40Pos[6], this.Btn40Pos[7]), string.Empty, this.NonSty))
			{
				num = 57;
			}
		}
		// Screens 8 and 17 share a three-column grid with fourteen codes, 59 to 72. There is no
		// cell at x 190, y -175.
		if ((this.CtrlSW == 8 && this.ErrorSW == 0) || (this.CtrlSW == 17 && this.ErrorSW == 0))
		{
			if (GUI.Button(new Rect(this.Btn42Pos[4], this.Btn42Pos[5], this.Btn42Pos[6], this.Btn42Pos[7]), string.Empty, this.NonSty))
			{
				num = 59;
			}
			if (GUI.Button(new Rect(this.Btn43Pos[4], this.Btn43Pos[5], this.Btn43Pos[6], this.Btn43Pos[7]), string.Empty, this.NonSty))
			{
				num = 60;
			}
			if (GUI.Button(new Rect(this.Btn44Pos[4], this.Btn44Pos[5], this.Btn44Pos[6], this.Btn44Pos[7]), string.Empty, this.NonSty))
			{
				num = 61;
			}
			if (GUI.Button(new Rect(this.Btn45Pos[4], this.Btn45Pos[5], this.Btn45Pos[6], this.Btn45Pos[7]), string.Empty, this.NonSty))
			{
				num = 62;
			}
			if (GUI.Button(new Rect(this.Btn46Pos[4], this.Btn46Pos[5], this.Btn46Pos[6], this.Btn46Pos[7]), string.Empty, this.NonSty))
			{
				num = 63;
			}
			if (GUI.Button(new Rect(this.Btn47Pos[4], this.Btn47Pos[5], this.Btn47Pos[6], this.Btn47Pos[7]), string.Empty, this.NonSty))
			{
				num = 64;
			}
			if (GUI.Button(new Rect(this.Btn48Pos[4], this.Btn48Pos[5], this.Btn48Pos[6], this.Btn48Pos[7]), string.Empty, this.NonSty))
			{
				num = 65;
			}
			if (GUI.Button(new Rect(this.Btn49Pos[4], this.Btn49Pos[5], this.Btn49Pos[6], this.Btn49Pos[7]), string.Empty, this.NonSty))
			{
				num = 66;
			}
			if (GUI.Button(new Rect(this.Btn50Pos[4], this.Btn50Pos[5], this.Btn50Pos[6], this.Btn50Pos[7]), string.Empty, this.NonSty))
			{
				num = 67;
			}
			if (GUI.Button(new Rect(this.Btn51Pos[4], this.Btn51Pos[5], this.Btn51Pos[6], this.Btn51Pos[7]), string.Empty, this.NonSty))
			{
				num = 68;
			}
			if (GUI.Button(new Rect(this.Btn52Pos[4], this.Btn52Pos[5], this.Btn52Pos[6], this.Btn52Pos[7]), string.Empty, this.NonSty))
			{
				num = 69;
			}
			if (GUI.Button(new Rect(this.Btn53Pos[4], this.Btn53Pos[5], this.Btn53Pos[6], this.Btn53Pos[7]), string.Empty, this.NonSty))
			{
				num = 70;
			}
			if (GUI.Button(new Rect(this.Btn54Pos[4], this.Btn54Pos[5], this.Btn54Pos[6], this.Btn54Pos[7]), string.Empty, this.NonSty))
			{
				num = 71;
			}
			if (GUI.Button(new Rect(this.Btn55Pos[4], this.Btn55Pos[5], this.Btn55Pos[6], this.Btn55Pos[7]), string.Empty, this.NonSty))
			{
				num = 72;
			}
		}
		// List screens 10, 11 and 13 map the six rows to 101 to 106 and the return button to 107.
		// Screens 12, 14 and 16 below use 108 to 113 and 177.
		if (this.CtrlSW == 10 || this.CtrlSW == 11 || this.CtrlSW == 13)
		{
			if (this.ErrorSW == 0)
			{
				num2 = 1;
				// Row buttons and the wheel are used with the mouse, or with touch when the list
				// fits in six rows. A longer list under touch is read by the drag and tap code
				// further down instead. A wheel value reaching 0.2 or -0.2 yields code 1 or 2, and
				// both wheel fields are zeroed, so the value must build up again before the next
				// step.
				if (this.mouseSW || (!this.mouseSW && this.HnListLen <= 6))
				{
					if (this.InpWhlUpDw >= 0.2f)
					{
						num = 1;
						this.InpWhl = 0f;
						this.InpWhlUpDw = 0f;
					}
					if (this.InpWhlUpDw <= -0.2f)
					{
						num = 2;
						this.InpWhl = 0f;
						this.InpWhlUpDw = 0f;
					}
					if (GUI.Button(new Rect(this.BLst01[4], this.BLst01[5], this.BLst01[6], this.BLst01[7]), string.Empty, this.NonSty))
					{
						num = 101;
					}
					if (GUI.Button(new Rect(this.BLst02[4], this.BLst02[5], this.BLst02[6], this.BLst02[7]), string.Empty, this.NonSty))
					{
						num = 102;
					}
					if (GUI.Button(new Rect(this.BLst03[4], this.BLst03[5], this.BLst03[6], this.BLst03[7]), string.Empty, this.NonSty))
					{
						num = 103;
					}
					if (GUI.Button(new Rect(this.BLst04[4], this.BLst04[5], this.BLst04[6], this.BLst04[7]), string.Empty, this.NonSty))
					{
						num = 104;
					}
					if (GUI.Button(new Rect(this.BLst05[4], this.BLst05[5], this.BLst05[6], this.BLst05[7]), string.Empty, this.NonSty))
					{
						num = 105;
					}
					if (GUI.Button(new Rect(this.BLst06[4], this.BLst06[5], this.BLst06[6], this.BLst06[7]), string.Empty, this.NonSty))
					{
						num = 106;
					}
				}
				// The return button is drawn in every input mode, even when the row buttons are
				// not.
				if (GUI.Button(new Rect(this.BLstRt[4], this.BLstRt[5], this.BLstRt[6], this.BLstRt[7]), string.Empty, this.NonSty))
				{
					num = 107;
				}
			}
		}
		if (this.CtrlSW == 12 || this.CtrlSW == 14 || this.CtrlSW == 16)
		{
			if (this.ErrorSW == 0)
			{
				num2 = 1;
				if (this.mouseSW || (!this.mouseSW && this.HnListLen <= 6))
				{
					if (this.InpWhlUpDw >= 0.2f)
					{
						num = 1;
						this.InpWhl = 0f;
						this.InpWhlUpDw = 0f;
					}
					if (this.InpWhlUpDw <= -0.2f)
					{
						num = 2;
						this.InpWhl = 0f;
						this.InpWhlUpDw = 0f;
					}
					if (GUI.Button(new Rect(this.BLst01[4], this.BLst01[5], this.BLst01[6], this.BLst01[7]), string.Empty, this.NonSty))
					{
						num = 108;
					}
					if (GUI.Button(new Rect(this.BLst02[4], this.BLst02[5], this.BLst02[6], this.BLst02[7]), string.Empty, this.NonSty))
					{
						num = 109;
					}
					if (GUI.Button(new Rect(this.BLst03[4], this.BLst03[5], this.BLst03[6], this.BLst03[7]), string.Empty, this.NonSty))
					{
						num = 110;
					}
					if (GUI.Button(new Rect(this.BLst04[4], this.BLst04[5], this.BLst04[6], this.BLst04[7]), string.Empty, this.NonSty))
					{
						num = 111;
					}
					if (GUI.Button(new Rect(this.BLst05[4], this.BLst05[5], this.BLst05[6], this.BLst05[7]), string.Empty, this.NonSty))
					{
						num = 112;
					}
					if (GUI.Button(new Rect(this.BLst06[4], this.BLst06[5], this.BLst06[6], this.BLst06[7]), string.Empty, this.NonSty))
					{
						num = 113;
					}
				}
				if (GUI.Button(new Rect(this.BLstRt[4], this.BLstRt[5], this.BLstRt[6], this.BLstRt[7]), string.Empty, this.NonSty))
				{
					num = 177;
				}
			}
		}
		// The quit dialog is handled entirely in this block, which ends in a return, so none of
		// the screen handling below runs while CtrlSW is -999.
		if (this.CtrlSW == -999)
		{
			// Once a choice is stored in KDB.QuitEntSW (1 on the left at x -120, 2 on the right or
			// on cancel), later passes only count KDB.QuitEntCnt.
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
			// num5 starts as QuitCursor's x, which the code keeps at -120 or 120. Codes 3 and 4
			// flip its sign, so either direction toggles sides: -120 becomes 120. Code 5 chooses
			// by side, while code 6 chooses 2 from either side. The cursor is then written back at
			// (num5, -25, -120).
			if (num != 0)
			{
				float num5 = GameObject.Find("QuitCursor").transform.position.x;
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
			// Snap the cursor onto the chosen side. This also covers choices made by clicking
			// EndYs or EndNo.
			if (KDB.QuitEntSW == 1)
			{
				GameObject.Find("QuitCursor").transform.position = new Vector3(-120f, -25f, -120f);
			}
			if (KDB.QuitEntSW == 2)
			{
				GameObject.Find("QuitCursor").transform.position = new Vector3(120f, -25f, -120f);
			}
			// A choice made by code 6 plays SE02Play, and any other choice plays SE01Play.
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
		// Away from the list screens, the EzySta button (code 10) is drawn and CEzyStDisp is sent
		// on each pass for screens with num3 set. The same happens while ErrorSW is 12, even
		// though the other buttons are hidden then.
		if (num2 == 0)
		{
			if ((this.ErrorSW == 0 && num3 == 1) || this.ErrorSW == 12)
			{
				if (GUI.Button(new Rect(this.EzySta[4], this.EzySta[5], this.EzySta[6], this.EzySta[7]), string.Empty, this.NonSty))
				{
					num = 10;
				}
				GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
			}
			// The HikPos button gives 991, but while KDB.WireFrameSW is 1 the code is dropped back
			// to 0.
			if (this.ErrorSW == 0 && num3 == 1 && GUI.Button(new Rect(this.HikPos[4], this.HikPos[5], this.HikPos[6], this.HikPos[7]), string.Empty, this.NonSty))
			{
				num = 991;
			}
			if (KDB.WireFrameSW == 1 && (int)num == 991)
			{
				num = 0;
			}
		}
		// HaikText shows its fixed label only on screens with num3 set. It is emptied whenever
		// KDB.WireFrameSW is 1, the same condition that drops code 991.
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
		// Wheel input can build up off the list screens. Clearing it here keeps a stale value from
		// firing a step as soon as a list screen opens.
		if (num2 == 0 && this.InpWhlUpDw != 0f)
		{
			this.InpWhl = 0f;
			this.InpWhlUpDw = 0f;
		}
		// Drag scrolling for lists longer than six rows. ySiten holds the drag's start and ySyuten
		// its current point. Each pass moves HnListPos by at most one row, then shifts ySiten by
		// one step so the rest of the drag carries over.
		if (num2 == 1 && this.HnListLen > 6)
		{
			short hnListPos = this.HnListPos;
			// One row step is an eighth of the screen height. On a 720-pixel screen, 90 pixels of
			// drag move the list by one entry.
			short num6 = (short)(Screen.height / 8);
			float num7 = 0f;
			if (!this.mouseSW && Input.touchCount > 0)
			{
				Vector2 position2 = Input.GetTouch(0).position;
				// Touch and mouse positions count y from the bottom, while GUI rects count from
				// the top, so y is flipped before it is compared with CllSLD and the BLst rects.
				position2.y = (float)Screen.height - position2.y;
				// Only touches inside the CllSLD rect, with x and y in slots 4 and 5 and width and
				// height in slots 6 and 7, are tracked.
				if ((float)this.CllSLD[4] <= position2.x && (float)(this.CllSLD[4] + this.CllSLD[6]) >= position2.x && (float)this.CllSLD[5] <= position2.y && (float)(this.CllSLD[5] + this.CllSLD[7]) >= position2.y)
				{
					// A new touch resets both ends and clears yMoveSw, which tells a drag from a
					// tap. A lifted touch zeroes both ends and keeps its y in num7 for the tap
					// test below.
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
						this.ySyuten = 0f;
						this.ySiten = 0f;
						num7 = position2.y;
					}
				}
			}
			// With the mouse, ySiten is taken when the button goes down and ySyuten follows the
			// pointer while it is held.
			if (this.mouseSW)
			{
				Vector2 mousePosition = Input.mousePosition;
				mousePosition.y = (float)Screen.height - mousePosition.y;
				if (Input.GetMouseButtonDown(0))
				{
					this.ySiten = mousePosition.y;
				}
				if (Input.GetMouseButton(0))
				{
					this.ySyuten = mousePosition.y;
				}
			}
			// Trace with num6 at 90: ySiten 500 and ySyuten 300 give yMoveByo 200, so HnListPos
			// rises by 1 and ySiten becomes 410. The next pass sees 110, steps again and leaves
			// 20, which is less than one step. A drag the other way lowers HnListPos in the same
			// way.
			if (this.ySiten > this.ySyuten)
			{
				this.yMoveByo = this.ySiten - this.ySyuten;
				if (this.yMoveByo > (float)num6)
				{
					this.HnListPos += 1;
					this.ySiten -= (float)num6;
					this.yMoveSw = 1;
				}
			}
			if (this.ySiten < this.ySyuten)
			{
				this.yMoveByo = this.ySyuten - this.ySiten;
				if (this.yMoveByo > (float)num6)
				{
					this.HnListPos -= 1;
					this.ySiten += (float)num6;
					this.yMoveSw = 1;
				}
			}
			// A changed position is clamped to the range 0 to HnListLen - 6, which is 0 to 4 for
			// ten entries. The list is then rebuilt by sending ItiranCreate the string "1," +
			// HnListPos + "," + HnListSnd. Screen 16 also recolours its rows through
			// ItiranHyouColorCng.
			if (this.HnListPos != hnListPos)
			{
				if (this.HnListPos < 0)
				{
					this.HnListPos = 0;
				}
				if (this.HnListPos > this.HnListLen - 6)
				{
					this.HnListPos = (short)(this.HnListLen - 6);
				}
				GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", string.Concat(new object[]
				{
					"1,",
					this.HnListPos,
					",",
					this.HnListSnd
				}));
				if (this.CtrlSW == 16)
				{
					this.ItiranHyouColorCng(this.HnListPos);
				}
			}
			// Tap selection under touch runs only when nothing else produced a code and the touch
			// did not drag. num7, the y where the touch ended, is matched against each row rect's
			// vertical range, and the last match wins. Row 1 to 6 becomes 100 + row or 107 + row,
			// the same codes the row buttons give, so row 3 on screen 12 gives 110.
			if (!this.mouseSW && num == 0 && this.yMoveSw == 0)
			{
				short num8 = 0;
				if ((float)this.BLst01[5] <= num7 && (float)(this.BLst01[5] + this.BLst01[7]) >= num7)
				{
					num8 = 1;
				}
				if ((float)this.BLst02[5] <= num7 && (float)(this.BLst02[5] + this.BLst02[7]) >= num7)
				{
					num8 = 2;
				}
				if ((float)this.BLst03[5] <= num7 && (float)(this.BLst03[5] + this.BLst03[7]) >= num7)
				{
					num8 = 3;
				}
				if ((float)this.BLst04[5] <= num7 && (float)(this.BLst04[5] + this.BLst04[7]) >= num7)
				{
					num8 = 4;
				}
				if ((float)this.BLst05[5] <= num7 && (float)(this.BLst05[5] + this.BLst05[7]) >= num7)
				{
					num8 = 5;
				}
				if ((float)this.BLst06[5] <= num7 && (float)(this.BLst06[5] + this.BLst06[7]) >= num7)
				{
					num8 = 6;
				}
				if (this.CtrlSW == 10 && num8 >= 1)
				{
					num = (short)((int)num8 + 100);
				}
				if (this.CtrlSW == 11 && num8 >= 1)
				{
					num = (short)((int)num8 + 100);
				}
				if (this.CtrlSW == 13 && num8 >= 1)
				{
					num = (short)((int)num8 + 100);
				}
				if (this.CtrlSW == 12 && num8 >= 1)
				{
					num = (short)((int)num8 + 107);
				}
				if (this.CtrlSW == 14 && num8 >= 1)
				{
					num = (short)((int)num8 + 107);
				}
				if (this.CtrlSW == 16 && num8 >= 1)
				{
					num = (short)((int)num8 + 107);
				}
			}
		}
		// KeySetProc is called on every pass that reaches this point, and a result of 8 overrides
		// whatever code was built above.
		if (this.KeySetProc() == 8)
		{
			num = 8;
		}
		// Code 0 means nothing was pressed, so the pass ends with no sound and no state change.
		if (num == 0)
		{
			return;
		}
		// Code 1 steps the cursor +80 in y with wraparound, plays SE03Play and returns.
		if (num == 1)
		{
			// In screen 0, Cursor1 moves over two columns (x -90 and 90, y 220, 140, 60) and
			// Cursor3 marks the single item at y -20. Both are first parked at z 100, and the
			// target is brought to z -100. CsrSv remembers the column. Trace: Cursor1 at (90, 220)
			// gives 300, which is above 220, so CsrSv becomes 90 and Cursor3 is shown. From
			// Cursor3 the result is 60, which puts Cursor1 at (90, 60).
			if (this.CtrlSW == 0)
			{
				GameObject.Find("Cursor1").transform.position = new Vector3(-90f, -20f, 100f);
				GameObject.Find("Cursor3").transform.position = new Vector3(0f, -20f, 100f);
				position.y += 80f;
				if (position.y > 220f)
				{
					this.CsrSv = position.x;
				}
				if (position.y > 220f)
				{
					GameObject.Find("Cursor3").transform.position = new Vector3(0f, -20f, -100f);
				}
				if (position.y <= 220f)
				{
					GameObject.Find("Cursor1").transform.position = new Vector3(this.CsrSv, position.y, -100f);
				}
			}
			// In screen 7 the left columns (x -215 and -65) have six rows from 145 down to -255,
			// and stepping past 145 wraps to -255 with CrSW 0. The right-side items hand the
			// highlight between each other instead. Cursor4 at x 65 and Cursor1 at x 205 pass it
			// to Cursor6, and Cursor6 passes it to Cursor1 at (205, 145). The cursor being shown
			// gets layer 9 and the one being left gets layer 0.
			if (this.CtrlSW == 7)
			{
				if ((double)position.x <= -65.0)
				{
					position.y += 80f;
					if (position.y > 145f)
					{
						position.y = -255f;
						this.CrSW = 0;
					}
					gameObject.transform.position = position;
				}
				if ((double)position.x == 65.0)
				{
					GameObject.Find("Cursor4").transform.position = new Vector3(205f, 145f, 100f);
					GameObject.Find("Cursor6").transform.position = new Vector3(150f, 65f, -130f);
					GameObject.Find("Cursor4").layer = 0;
					GameObject.Find("Cursor6").layer = 9;
					this.CrSW = 6;
				}
				if ((double)position.x == 205.0)
				{
					GameObject.Find("Cursor1").transform.position = new Vector3(-215f, 145f, 100f);
					GameObject.Find("Cursor6").transform.position = new Vector3(150f, 65f, -130f);
					GameObject.Find("Cursor1").layer = 0;
					GameObject.Find("Cursor6").layer = 9;
					this.CrSW = 6;
				}
				if ((double)position.x == 150.0)
				{
					GameObject.Find("Cursor6").transform.position = new Vector3(150f, 65f, 100f);
					GameObject.Find("Cursor1").transform.position = new Vector3(205f, 145f, -130f);
					GameObject.Find("Cursor6").layer = 0;
					GameObject.Find("Cursor1").layer = 9;
					this.CrSW = 1;
				}
			}
			// Grid screens add 80 to y and then apply their own wrap limit. Screen 2's column at x
			// 75 wraps to 55 because it has no cell at -25. On screens 8 and 17 the missing cell
			// at (190, -175) is skipped, so (190, -255) goes to -175 and then on to -95.
			if ((this.CtrlSW >= 2 && this.CtrlSW <= 6) || this.CtrlSW == 8 || this.CtrlSW == 17)
			{
				position.y += 80f;
				if (this.CtrlSW == 3 && (double)position.y > 135.0)
				{
					position.y = -25f;
				}
				if (this.CtrlSW == 4 && (double)position.y > 140.0)
				{
					position.y = 60f;
				}
				if (this.CtrlSW == 5 && (double)position.y > 140.0)
				{
					position.y = 60f;
				}
				if (this.CtrlSW == 6 && (double)position.y > 140.0)
				{
					position.y = -20f;
				}
				if (this.CtrlSW == 8 && (double)position.y > 65.0)
				{
					position.y = -255f;
				}
				if (this.CtrlSW == 17 && (double)position.y > 65.0)
				{
					position.y = -255f;
				}
				if (this.CtrlSW == 2 && (double)position.x != 75.0 && (double)position.y > 135.0)
				{
					position.y = -25f;
				}
				if (this.CtrlSW == 2 && (double)position.x == 75.0 && (double)position.y > 135.0)
				{
					position.y = 55f;
				}
				if (this.CtrlSW == 8 && (double)position.x == 190.0 && position.y == -175f)
				{
					position.y = -95f;
				}
				if (this.CtrlSW == 17 && (double)position.x == 190.0 && position.y == -175f)
				{
					position.y = -95f;
				}
				gameObject.transform.position = position;
			}
			// On list screens the rows sit at y 232, 152, 72, -8, -88 and -168, and the return
			// button at -267. Exact float comparisons rely on the cursor only ever being placed on
			// these values.
			if ((this.CtrlSW >= 10 && this.CtrlSW <= 14) || this.CtrlSW == 16)
			{
				// At the top row, stepping up scrolls the list back one entry and keeps the cursor
				// at 232. When HnListPos is already 0, the cursor wraps to the return button
				// instead.
				if (position.y == 232f)
				{
					if (this.HnListPos == 0)
					{
						position.y = -267f;
					}
					else
					{
						position.y = 232f;
						this.HnListPos -= 1;
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", string.Concat(new object[]
						{
							"1,",
							this.HnListPos,
							",",
							this.HnListSnd
						}));
						if (this.CtrlSW == 16)
						{
							this.ItiranHyouColorCng(this.HnListPos);
						}
					}
				}
				else if (position.y == -267f)
				{
					// From the return button, the cursor goes to the bottom row and the list jumps
					// to its last page. HnListPos becomes HnListLen - 6, with 0 as the floor: 4
					// for ten entries, 0 for three.
					this.HnListPos = (short)(this.HnListLen - 6);
					if (this.HnListPos < 0)
					{
						this.HnListPos = 0;
					}
					position.y = -168f;
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", string.Concat(new object[]
					{
						"1,",
						this.HnListPos,
						",",
						this.HnListSnd
					}));
					if (this.CtrlSW == 16)
					{
						this.ItiranHyouColorCng(this.HnListPos);
					}
				}
				else
				{
					position.y += 80f;
				}
				gameObject.transform.position = position;
				// While Cursor5 is showing (z below 0), landing on a row whose text object is
				// empty pushes it up one row at a time until it reaches a filled row or the top.
				// With three entries, -168 moves through -88 and -8 to 72. I011a is not checked,
				// so the chain ends at 232.
				Vector3 position3 = GameObject.Find("Cursor5").transform.position;
				if ((double)position3.z < 0.0)
				{
					if (position3.y == -168f && GameObject.Find("I061a").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = -88f;
					}
					if (position3.y == -88f && GameObject.Find("I051a").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = -8f;
					}
					if (position3.y == -8f && GameObject.Find("I041a").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = 72f;
					}
					if (position3.y == 72f && GameObject.Find("I031a").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = 152f;
					}
					if (position3.y == 152f && GameObject.Find("I021a").GetComponent<GUIText>().text == string.Empty)
					{
						position3.y = 232f;
					}
					GameObject.Find("Cursor5").transform.position = position3;
				}
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		// Code 2 mirrors code 1, stepping -80 in y with the opposite wraps, then plays SE03Play
		// and returns.
		if (num == 2)
		{
			// Screen 0 trace: Cursor1 at (-90, 60) gives -20, so Cursor3 is shown. From Cursor3
			// the result -100 wraps to 220, and Cursor1 reappears at (CsrSv, 220). CsrSv is
			// refreshed only when the result stays above -20, so leaving Cursor3, whose x is 0,
			// does not overwrite the saved column.
			if (this.CtrlSW == 0)
			{
				GameObject.Find("Cursor1").transform.position = new Vector3(-90f, -20f, 100f);
				GameObject.Find("Cursor3").transform.position = new Vector3(0f, -20f, 100f);
				position.y -= 80f;
				if (position.y > -20f)
				{
					this.CsrSv = position.x;
				}
				if (position.y < -20f)
				{
					position.y = 220f;
				}
				if (position.y != -20f)
				{
					GameObject.Find("Cursor1").transform.position = new Vector3(this.CsrSv, position.y, -100f);
				}
				if (position.y == -20f)
				{
					GameObject.Find("Cursor3").transform.position = new Vector3(0f, -20f, -100f);
				}
			}
			// In screen 7, stepping down in the left columns wraps from below -255 to 145. The
			// right-side items move exactly as they do for code 1.
			if (this.CtrlSW == 7)
			{
				if ((double)position.x <= -65.0)
				{
					position.y -= 80f;
					if (position.y < -255f)
					{
						position.y = 145f;
						this.CrSW = 0;
					}
					gameObject.transform.position = position;
				}
				if ((double)position.x == 65.0)
				{
					GameObject.Find("Cursor4").transform.position = new Vector3(205f, 145f, 100f);
					GameObject.Find("Cursor6").transform.position = new Vector3(150f, 65f, -130f);
					GameObject.Find("Cursor4").layer = 0;
					GameObject.Find("Cursor6").layer = 9;
					this.CrSW = 6;
				}
				if ((double)position.x == 205.0)
				{
					GameObject.Find("Cursor1").transform.position = new Vector3(-215f, 145f, 100f);
					GameObject.Find("Cursor6").transform.position = new Vector3(150f, 65f, -130f);
					GameObject.Find("Cursor1").layer = 0;
					GameObject.Find("Cursor6").layer = 9;
					this.CrSW = 6;
				}
				if ((double)position.x == 150.0)
				{
					GameObject.Find("Cursor6").transform.position = new Vector3(150f, 65f, 100f);
					GameObject.Find("Cursor1").transform.position = new Vector3(205f, 145f, -130f);
					GameObject.Find("Cursor6").layer = 0;
					GameObject.Find("Cursor1").layer = 9;
					this.CrSW = 1;
				}
			}
			// Grid screens step down 80 and wrap to each screen's top row. Screen 2's x 75 column
			// wraps from below 55 to 135. On screens 8 and 17 the gap at (190, -175) is skipped to
			// -255.
			if ((this.CtrlSW >= 2 && this.CtrlSW <= 6) || this.CtrlSW == 8 || this.CtrlSW == 17)
			{
				position.y -= 80f;
				if (this.CtrlSW == 3 && (double)position.y < -25.0)
				{
					position.y = 135f;
				}
				if (this.CtrlSW == 4 && (double)position.y < 60.0)
				{
					position.y = 140f;
				}
				if (this.CtrlSW == 5 && (double)position.y < 60.0)
				{
					position.y = 140f;
				}
				if (this.CtrlSW == 6 && (double)position.y < -20.0)
				{
					position.y = 140f;
				}
				if (this.CtrlSW == 8 && (double)position.y < -255.0)
				{
					position.y = 65f;
				}
				if (this.CtrlSW == 17 && (double)position.y < -255.0)
				{
					position.y = 65f;
				}
				if (this.CtrlSW == 2 && (double)position.x != 75.0 && (double)position.y < -25.0)
				{
					position.y = 135f;
				}
				if (this.CtrlSW == 2 && (double)position.x == 75.0 && (double)position.y < 55.0)
				{
					position.y = 135f;
				}
				if (this.CtrlSW == 8 && (double)position.x == 190.0 && position.y == -175f)
				{
					position.y = -255f;
				}
				if (this.CtrlSW == 17 && (double)position.x == 190.0 && position.y == -175f)
				{
					position.y = -255f;
				}
				gameObject.transform.position = position;
			}
			if ((this.CtrlSW >= 10 && this.CtrlSW <= 14) || this.CtrlSW == 16)
			{
				// At the bottom row, stepping down scrolls one entry further while more entries
				// remain, and otherwise moves to the return button. Trace with HnListLen 10:
				// HnListPos 3 is not above 3, so the list scrolls to 4. At 4 the next step goes to
				// -267.
				if (position.y == -168f)
				{
					if ((int)this.HnListPos > this.HnListLen - 7)
					{
						position.y = -267f;
					}
					else
					{
						position.y = -168f;
						this.HnListPos += 1;
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", string.Concat(new object[]
						{
							"1,",
							this.HnListPos,
							",",
							this.HnListSnd
						}));
						if (this.CtrlSW == 16)
						{
							this.ItiranHyouColorCng(this.HnListPos);
						}
					}
				}
				else if (position.y == -267f)
				{
					// From the return button, the cursor wraps to the top row and the list returns
					// to its first page.
					this.HnListPos = 0;
					position.y = 232f;
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", string.Concat(new object[]
					{
						"1,",
						this.HnListPos,
						",",
						this.HnListSnd
					}));
					if (this.CtrlSW == 16)
					{
						this.ItiranHyouColorCng(this.HnListPos);
					}
				}
				else
				{
					position.y -= 80f;
				}
				gameObject.transform.position = position;
				// While Cursor5 is showing, landing on an empty row pushes it down row by row,
				// ending at the return button when every row below is empty. With two entries,
				// stepping down from 152 passes 72, -8, -88 and -168 and ends at -267.
				Vector3 position4 = GameObject.Find("Cursor5").transform.position;
				if ((double)position4.z < 0.0)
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
					GameObject.Find("Cursor5").transform.position = position4;
				}
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		// Code 3 moves one column toward lower x, wrapping to the far side, then plays SE03Play
		// and returns. Screen 3 and the list screens have no sideways step.
		if (num == 3)
		{
			if ((this.CtrlSW >= 0 && this.CtrlSW <= 2) || (this.CtrlSW >= 4 && this.CtrlSW <= 6) || this.CtrlSW == 8 || this.CtrlSW == 15 || this.CtrlSW == 17)
			{
				// Each test reads the cursor's transform, not the copy being edited, so a value
				// written by one test cannot trigger the next. On screen 0, x -90 becomes 90, and
				// the following test still sees -90 and leaves it alone.
				if (this.CtrlSW == 0 && (double)gameObject.transform.position.y != -20.0 && (double)gameObject.transform.position.x == -90.0)
				{
					position.x = 90f;
				}
				if (this.CtrlSW == 0 && (double)gameObject.transform.position.y != -20.0 && (double)gameObject.transform.position.x == 90.0)
				{
					position.x = -90f;
				}
				// On screen 0 the new column is saved in CsrSv so that codes 1 and 2 keep it.
				// Cursor3's row at y -20 is not moved sideways.
				if (this.CtrlSW == 0 && (double)gameObject.transform.position.y != -20.0)
				{
					this.CsrSv = position.x;
				}
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y != -25.0 && (double)gameObject.transform.position.x == -225.0)
				{
					position.x = 225f;
				}
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y != -25.0 && (double)gameObject.transform.position.x == -75.0)
				{
					position.x = -225f;
				}
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y != -25.0 && (double)gameObject.transform.position.x == 75.0)
				{
					position.x = -75f;
				}
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y != -25.0 && (double)gameObject.transform.position.x == 225.0)
				{
					position.x = 75f;
				}
				// Screen 2's bottom row has no cell at x 75, so stepping left cycles 225, -75,
				// -225 and back to 225.
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y == -25.0 && (double)gameObject.transform.position.x == 225.0)
				{
					position.x = -75f;
				}
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y == -25.0 && (double)gameObject.transform.position.x == -75.0)
				{
					position.x = -225f;
				}
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y == -25.0 && (double)gameObject.transform.position.x == -225.0)
				{
					position.x = 225f;
				}
				if (this.CtrlSW == 8 && (double)gameObject.transform.position.y != -175.0 && (double)gameObject.transform.position.x == -190.0)
				{
					position.x = 190f;
				}
				if (this.CtrlSW == 8 && (double)gameObject.transform.position.y != -175.0 && (double)gameObject.transform.position.x == 0.0)
				{
					position.x = -190f;
				}
				if (this.CtrlSW == 8 && (double)gameObject.transform.position.y != -175.0 && (double)gameObject.transform.position.x == 190.0)
				{
					position.x = 0f;
				}
				// On screens 8 and 17, row -175 has only two cells, so the step toggles between
				// -190 and 0.
				if (this.CtrlSW == 8 && (double)gameObject.transform.position.y == -175.0 && (double)gameObject.transform.position.x == -190.0)
				{
					position.x = 0f;
				}
				if (this.CtrlSW == 8 && (double)gameObject.transform.position.y == -175.0 && (double)gameObject.transform.position.x == 0.0)
				{
					position.x = -190f;
				}
				if (this.CtrlSW == 17 && (double)gameObject.transform.position.y != -175.0 && (double)gameObject.transform.position.x == -190.0)
				{
					position.x = 190f;
				}
				if (this.CtrlSW == 17 && (double)gameObject.transform.position.y != -175.0 && (double)gameObject.transform.position.x == 0.0)
				{
					position.x = -190f;
				}
				if (this.CtrlSW == 17 && (double)gameObject.transform.position.y != -175.0 && (double)gameObject.transform.position.x == 190.0)
				{
					position.x = 0f;
				}
				if (this.CtrlSW == 17 && (double)gameObject.transform.position.y == -175.0 && (double)gameObject.transform.position.x == -190.0)
				{
					position.x = 0f;
				}
				if (this.CtrlSW == 17 && (double)gameObject.transform.position.y == -175.0 && (double)gameObject.transform.position.x == 0.0)
				{
					position.x = -190f;
				}
				// Two-column screens (1, 15 and 4 to 6) just swap x between -90 and 90.
				if ((this.CtrlSW == 1 || this.CtrlSW == 15) && (double)gameObject.transform.position.x == -90.0)
				{
					position.x = 90f;
				}
				if ((this.CtrlSW == 1 || this.CtrlSW == 15) && (double)gameObject.transform.position.x == 90.0)
				{
					position.x = -90f;
				}
				if (this.CtrlSW >= 4 && this.CtrlSW <= 6 && (double)gameObject.transform.position.x == -90.0)
				{
					position.x = 90f;
				}
				if (this.CtrlSW >= 4 && this.CtrlSW <= 6 && (double)gameObject.transform.position.x == 90.0)
				{
					position.x = -90f;
				}
				gameObject.transform.position = position;
			}
			// In screen 7, all four cursors are first parked at z 100 on layer 0, with Cursor2
			// keeping the current x and y. The cursor for the cell to the left is then brought
			// forward on layer 9, and CrSW is set to match. Stepping left, row 145 goes -215, 205
			// (Cursor1), 65 (Cursor4), -65 and round again. Row 65 goes -215, 150 (Cursor6), -65.
			// Other rows toggle between -215 and -65.
			if (this.CtrlSW == 7)
			{
				GameObject gameObject2 = GameObject.Find("Cursor2");
				gameObject2.layer = 0;
				GameObject gameObject3 = GameObject.Find("Cursor4");
				gameObject3.layer = 0;
				GameObject gameObject4 = GameObject.Find("Cursor1");
				gameObject4.layer = 0;
				GameObject gameObject5 = GameObject.Find("Cursor6");
				gameObject5.layer = 0;
				gameObject2.transform.position = new Vector3(position.x, position.y, 100f);
				gameObject3.transform.position = new Vector3(205f, 145f, 100f);
				gameObject4.transform.position = new Vector3(-215f, 145f, 100f);
				gameObject5.transform.position = new Vector3(150f, 65f, 100f);
				if (position.y == 145f)
				{
					if (position.x == -215f)
					{
						gameObject4.layer = 9;
						gameObject4.transform.position = new Vector3(205f, 145f, -130f);
						this.CrSW = 1;
					}
					if (position.x == -65f)
					{
						gameObject2.layer = 9;
						gameObject2.transform.position = new Vector3(-215f, 145f, -130f);
						this.CrSW = 0;
					}
					if (position.x == 65f)
					{
						gameObject2.layer = 9;
						gameObject2.transform.position = new Vector3(-65f, 145f, -130f);
						this.CrSW = 0;
					}
					if (position.x == 205f)
					{
						gameObject3.layer = 9;
						gameObject3.transform.position = new Vector3(65f, 145f, -130f);
						this.CrSW = 4;
					}
				}
				else if (position.y == 65f)
				{
					if (position.x == -215f)
					{
						gameObject5.layer = 9;
						gameObject5.transform.position = new Vector3(150f, 65f, -130f);
						this.CrSW = 6;
					}
					if (position.x == -65f)
					{
						gameObject2.layer = 9;
						gameObject2.transform.position = new Vector3(-215f, 65f, -130f);
						this.CrSW = 0;
					}
					if (position.x == 150f)
					{
						gameObject2.layer = 9;
						gameObject2.transform.position = new Vector3(-65f, 65f, -130f);
						this.CrSW = 0;
					}
				}
				else
				{
					if (position.x == -215f)
					{
						gameObject2.layer = 9;
						gameObject2.transform.position = new Vector3(-65f, position.y, -130f);
						this.CrSW = 0;
					}
					if (position.x == -65f)
					{
						gameObject2.layer = 9;
						gameObject2.transform.position = new Vector3(-215f, position.y, -130f);
						this.CrSW = 0;
					}
				}
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		else if (num == 4)
		{
			// Code 4 mirrors code 3: one column toward higher x with wraparound, on the same
			// screens, again reading from the transform.
			if ((this.CtrlSW >= 0 && this.CtrlSW <= 2) || (this.CtrlSW >= 4 && this.CtrlSW <= 6) || this.CtrlSW == 8 || this.CtrlSW == 15 || this.CtrlSW == 17)
			{
				if (this.CtrlSW == 0 && (double)gameObject.transform.position.y != -20.0 && (double)gameObject.transform.position.x == -90.0)
				{
					position.x = 90f;
				}
				if (this.CtrlSW == 0 && (double)gameObject.transform.position.y != -20.0 && (double)gameObject.transform.position.x == 90.0)
				{
					position.x = -90f;
				}
				if (this.CtrlSW == 0 && (double)gameObject.transform.position.y != -20.0)
				{
					this.CsrSv = position.x;
				}
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y != -25.0 && (double)gameObject.transform.position.x == -225.0)
				{
					position.x = -75f;
				}
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y != -25.0 && (double)gameObject.transform.position.x == -75.0)
				{
					position.x = 75f;
				}
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y != -25.0 && (double)gameObject.transform.position.x == 75.0)
				{
					position.x = 225f;
				}
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y != -25.0 && (double)gameObject.transform.position.x == 225.0)
				{
					position.x = -225f;
				}
				// Stepping right on screen 2's bottom row cycles -225, -75, 225 and back to -225.
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y == -25.0 && (double)gameObject.transform.position.x == 225.0)
				{
					position.x = -225f;
				}
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y == -25.0 && (double)gameObject.transform.position.x == -75.0)
				{
					position.x = 225f;
				}
				if (this.CtrlSW == 2 && (double)gameObject.transform.position.y == -25.0 && (double)gameObject.transform.position.x == -225.0)
				{
					position.x = -75f;
				}
				if (this.CtrlSW == 8 && (double)gameObject.transform.position.y != -175.0 && (double)gameObject.transform.position.x == -190.0)
				{
					position.x = 0f;
				}
				if (this.CtrlSW == 8 && (double)gameObject.transform.position.y != -175.0 && (double)gameObject.transform.position.x == 0.0)
				{
					position.x = 190f;
				}
				if (this.CtrlSW == 8 && (double)gameObject.transform.position.y != -175.0 && (double)gameObject.transform.position.x == 190.0)
				{
					position.x = -190f;
				}
				if (this.CtrlSW == 8 && (double)gameObject.transform.position.y == -175.0 && (double)gameObject.transform.position.x == 0.0)
				{
					position.x = -190f;
				}
				if (this.CtrlSW == 8 && (double)gameObject.transform.position.y == -175.0 && (double)gameObject.transform.position.x == -190.0)
				{
					position.x = 0f;
				}
				if (this.CtrlSW == 17 && (double)gameObject.transform.position.y != -175.0 && (double)gameObject.transform.position.x == -190.0)
				{
					position.x = 0f;
				}
				if (this.CtrlSW == 17 && (double)gameObject.transform.position.y != -175.0 && (double)gameObject.transform.position.x == 0.0)
				{
					position.x = 190f;
				}
				if (this.CtrlSW == 17 && (double)gameObject.transform.position.y != -175.0 && (double)gameObject.transform.position.x == 190.0)
				{
					position.x = -190f;
				}
				if (this.CtrlSW == 17 && (double)gameObject.transform.position.y == -175.0 && (double)gameObject.transform.position.x == 0.0)
				{
					position.x = -190f;
				}
				if (this.CtrlSW == 17 && (double)gameObject.transform.position.y == -175.0 && (double)gameObject.transform.position.x == -190.0)
				{
					position.x = 0f;
				}
				if ((this.CtrlSW == 1 || this.CtrlSW == 15) && (double)gameObject.transform.position.x == -90.0)
				{
					position.x = 90f;
				}
				if ((this.CtrlSW == 1 || this.CtrlSW == 15) && (double)gameObject.transform.position.x == 90.0)
				{
					position.x = -90f;
				}
				if (this.CtrlSW >= 4 && this.CtrlSW <= 6 && (double)gameObject.transform.position.x == -90.0)
				{
					position.x = 90f;
				}
				if (this.CtrlSW >= 4 && this.CtrlSW <= 6 && (double)gameObject.transform.position.x == 90.0)
				{
					position.x = -90f;
				}
				gameObject.transform.position = position;
			}
			// Stepping right in screen 7, row 145 goes -215, -65, 65 (Cursor4), 205 (Cursor1) and
			// round again. Row 65 goes -215, -65, 150 (Cursor6). Other rows toggle between the two
			// left columns.
			if (this.CtrlSW == 7)
			{
				GameObject gameObject6 = GameObject.Find("Cursor2");
				gameObject6.layer = 0;
				GameObject gameObject7 = GameObject.Find("Cursor4");
				gameObject7.layer = 0;
				GameObject gameObject8 = GameObject.Find("Cursor1");
				gameObject8.layer = 0;
				GameObject gameObject9 = GameObject.Find("Cursor6");
				gameObject9.layer = 0;
				gameObject6.transform.position = new Vector3(position.x, position.y, 100f);
				gameObject7.transform.position = new Vector3(205f, 145f, 100f);
				gameObject8.transform.position = new Vector3(-215f, 145f, 100f);
				gameObject9.transform.position = new Vector3(150f, 65f, 100f);
				if (position.y == 145f)
				{
					if (position.x == -215f)
					{
						gameObject6.layer = 9;
						gameObject6.transform.position = new Vector3(-65f, 145f, -130f);
						this.CrSW = 0;
					}
					if (position.x == -65f)
					{
						gameObject7.layer = 9;
						gameObject7.transform.position = new Vector3(65f, 145f, -130f);
						this.CrSW = 4;
					}
					if (position.x == 65f)
					{
						gameObject8.layer = 9;
						gameObject8.transform.position = new Vector3(205f, 145f, -130f);
						this.CrSW = 1;
					}
					if (position.x == 205f)
					{
						gameObject6.layer = 9;
						gameObject6.transform.position = new Vector3(-215f, 145f, -130f);
						this.CrSW = 0;
					}
				}
				else if (position.y == 65f)
				{
					if (position.x == -215f)
					{
						gameObject6.layer = 9;
						gameObject6.transform.position = new Vector3(-65f, 65f, -130f);
						this.CrSW = 0;
					}
					if (position.x == -65f)
					{
						gameObject9.layer = 9;
						gameObject9.transform.position = new Vector3(150f, 65f, -130f);
						this.CrSW = 6;
					}
					if (position.x == 150f)
					{
						gameObject6.layer = 9;
						gameObject6.transform.position = new Vector3(-215f, 65f, -130f);
						this.CrSW = 0;
					}
				}
				else
				{
					if (position.x == -215f)
					{
						gameObject6.layer = 9;
						gameObject6.transform.position = new Vector3(-65f, position.y, -130f);
						this.CrSW = 0;
					}
					if (position.x == -65f)
					{
						gameObject6.layer = 9;
						gameObject6.transform.position = new Vector3(-215f, position.y, -130f);
						this.CrSW = 0;
					}
				}
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		else if (num == 5)
		{
			// Code 5 confirms. The cursor's exact coordinates are turned into the code a click on
			// that item would give, and execution falls through to the handlers below. A position
			// that matches nothing leaves num at 5, which no handler takes, so the key does
			// nothing.
			if (this.CtrlSW == 0 && (double)gameObject.transform.position.x == -90.0 && (double)gameObject.transform.position.y == 220.0)
			{
				num = 11;
			}
			if (this.CtrlSW == 0 && (double)gameObject.transform.position.x == -90.0 && (double)gameObject.transform.position.y == 140.0)
			{
				num = 12;
			}
			if (this.CtrlSW == 0 && (double)gameObject.transform.position.x == -90.0 && (double)gameObject.transform.position.y == 60.0)
			{
				num = 13;
			}
			if (this.CtrlSW == 0 && (double)gameObject.transform.position.x == 90.0 && (double)gameObject.transform.position.y == 220.0)
			{
				num = 73;
			}
			if (this.CtrlSW == 0 && (double)gameObject.transform.position.x == 90.0 && (double)gameObject.transform.position.y == 140.0)
			{
				num = 14;
			}
			if (this.CtrlSW == 0 && (double)gameObject.transform.position.x == 90.0 && (double)gameObject.transform.position.y == 60.0)
			{
				num = 15;
			}
			if (this.CtrlSW == 0 && (double)gameObject.transform.position.y == -20.0)
			{
				num = 16;
			}
			if (this.CtrlSW == 1 && (double)gameObject.transform.position.x == -90.0)
			{
				num = 17;
			}
			if (this.CtrlSW == 1 && (double)gameObject.transform.position.x == 90.0)
			{
				num = 18;
			}
			// Screen 2's confirm codes run along each row. Row 135 gives 19 to 22 and row 55 gives
			// 23 to 26. In row -25, x -225, -75 and 225 give 27, 28 and 29.
			if (this.CtrlSW == 2 && (double)gameObject.transform.position.x == -225.0 && (double)gameObject.transform.position.y == 135.0)
			{
				num = 19;
			}
			if (this.CtrlSW == 2 && (double)gameObject.transform.position.x == -225.0 && (double)gameObject.transform.position.y == 55.0)
			{
				num = 23;
			}
			if (this.CtrlSW == 2 && (double)gameObject.transform.position.x == -225.0 && (double)gameObject.transform.position.y == -25.0)
			{
				num = 27;
			}
			if (this.CtrlSW == 2 && (double)gameObject.transform.position.x == -75.0 && (double)gameObject.transform.position.y == 135.0)
			{
				num = 20;
			}
			if (this.CtrlSW == 2 && (double)gameObject.transform.position.x == -75.0 && (double)gameObject.transform.position.y == 55.0)
			{
				num = 24;
			}
			if (this.CtrlSW == 2 && (double)gameObject.transform.position.x == -75.0 && (double)gameObject.transform.position.y == -25.0)
			{
				num = 28;
			}
			if (this.CtrlSW == 2 && (double)gameObject.transform.position.x == 75.0 && (double)gameObject.transform.position.y == 135.0)
			{
				num = 21;
			}
			if (this.CtrlSW == 2 && (double)gameObject.transform.position.x == 75.0 && (double)gameObject.transform.position.y == 55.0)
			{
				num = 25;
			}
			if (this.CtrlSW == 2 && (double)gameObject.transform.position.x == 225.0 && (double)gameObject.transform.position.y == 135.0)
			{
				num = 22;
			}
			if (this.CtrlSW == 2 && (double)gameObject.transform.position.x == 225.0 && (double)gameObject.transform.position.y == 55.0)
			{
				num = 26;
			}
			if (this.CtrlSW == 2 && (double)gameObject.transform.position.x == 225.0 && (double)gameObject.transform.position.y == -25.0)
			{
				num = 29;
			}
			if (this.CtrlSW == 3 && (double)gameObject.transform.position.y == 135.0)
			{
				num = 30;
			}
			if (this.CtrlSW == 3 && (double)gameObject.transform.position.y == 55.0)
			{
				num = 31;
			}
			if (this.CtrlSW == 3 && (double)gameObject.transform.position.y == -25.0)
			{
				num = 32;
			}
			// From screen 4 on, the tests read the copied position, which still equals the
			// transform at this point because nothing has been assigned yet.
			if (this.CtrlSW == 4 && position.x == -90f && position.y == 140f)
			{
				num = 33;
			}
			if (this.CtrlSW == 4 && position.x == -90f && position.y == 60f)
			{
				num = 34;
			}
			if (this.CtrlSW == 4 && position.x == 90f && position.y == 140f)
			{
				num = 35;
			}
			if (this.CtrlSW == 4 && position.x == 90f && position.y == 60f)
			{
				num = 36;
			}
			if (this.CtrlSW == 5 && position.x == -90f && position.y == 140f)
			{
				num = 37;
			}
			if (this.CtrlSW == 5 && position.x == -90f && position.y == 60f)
			{
				num = 38;
			}
			if (this.CtrlSW == 5 && position.x == 90f && position.y == 140f)
			{
				num = 39;
			}
			if (this.CtrlSW == 5 && position.x == 90f && position.y == 60f)
			{
				num = 40;
			}
			if (this.CtrlSW == 6 && position.x == -90f && position.y == 140f)
			{
				num = 141;
			}
			if (this.CtrlSW == 6 && position.x == -90f && position.y == 60f)
			{
				num = 142;
			}
			if (this.CtrlSW == 6 && position.x == -90f && position.y == -20f)
			{
				num = 143;
			}
			if (this.CtrlSW == 6 && position.x == 90f && position.y == 140f)
			{
				num = 144;
			}
			if (this.CtrlSW == 6 && position.x == 90f && position.y == 60f)
			{
				num = 145;
			}
			if (this.CtrlSW == 6 && position.x == 90f && position.y == -20f)
			{
				num = 44;
			}
			// In screen 7, column -215 gives 45 to 50 from y 145 down to -255, and column -65
			// gives 51 to 56.
			if (this.CtrlSW == 7 && position.x == -215f && position.y == 145f)
			{
				num = 45;
			}
			if (this.CtrlSW == 7 && position.x == -215f && position.y == 65f)
			{
				num = 46;
			}
			if (this.CtrlSW == 7 && position.x == -215f && position.y == -15f)
			{
				num = 47;
			}
			if (this.CtrlSW == 7 && position.x == -215f && position.y == -95f)
			{
				num = 48;
			}
			if (this.CtrlSW == 7 && position.x == -215f && position.y == -175f)
			{
				num = 49;
			}
			if (this.CtrlSW == 7 && position.x == -215f && position.y == -255f)
			{
				num = 50;
			}
			if (this.CtrlSW == 7 && position.x == -65f && position.y == 145f)
			{
				num = 51;
			}
			if (this.CtrlSW == 7 && position.x == -65f && position.y == 65f)
			{
				num = 52;
			}
			if (this.CtrlSW == 7 && position.x == -65f && position.y == -15f)
			{
				num = 53;
			}
			if (this.CtrlSW == 7 && position.x == -65f && position.y == -95f)
			{
				num = 54;
			}
			if (this.CtrlSW == 7 && position.x == -65f && position.y == -175f)
			{
				num = 55;
			}
			if (this.CtrlSW == 7 && position.x == -65f && position.y == -255f)
			{
				num = 56;
			}
			if (this.CtrlSW == 7 && position.x == 65f && position.y == 145f)
			{
				num = 58;
			}
			if (this.CtrlSW == 7 && position.x == 150f && position.y == 65f)
			{
				num = 75;
			}
			// Cursor1 at x 205 confirms to 57 only under the same ClassOK and wkNowBonus test that
			// gates Btn40Pos.
			if (this.CtrlSW == 7 && (double)position.x == 205.0)
			{
				this.ClassOK = 0;
				for (short num9 = 0; num9 < 30; num9 += 1)
				{
					this.ClassOK += this.ClassSW[(int)num9];
				}
				if (this.wkNowBonus == 0 && this.ClassOK > 0)
				{
					num = 57;
				}
			}
			// On screens 8 and 17, column -190 gives 59 to 63 and column 0 gives 64 to 68. Column
			// 190 gives 69 to 71, plus 72 at y -255.
			if (this.CtrlSW == 8 || this.CtrlSW == 17)
			{
				if (position.x == -190f && position.y == 65f)
				{
					num = 59;
				}
				if (position.x == -190f && position.y == -15f)
				{
					num = 60;
				}
				if (position.x == -190f && position.y == -95f)
				{
					num = 61;
				}
				if (position.x == -190f && position.y == -175f)
				{
					num = 62;
				}
				if (position.x == -190f && position.y == -255f)
				{
					num = 63;
				}
				if (position.x == 0f && position.y == 65f)
				{
					num = 64;
				}
				if (position.x == 0f && position.y == -15f)
				{
					num = 65;
				}
				if (position.x == 0f && position.y == -95f)
				{
					num = 66;
				}
				if (position.x == 0f && position.y == -175f)
				{
					num = 67;
				}
				if (position.x == 0f && position.y == -255f)
				{
					num = 68;
				}
				if (position.x == 190f && position.y == 65f)
				{
					num = 69;
				}
				if (position.x == 190f && position.y == -15f)
				{
					num = 70;
				}
				if (position.x == 190f && position.y == -95f)
				{
					num = 71;
				}
				if (position.x == 190f && position.y == -255f)
				{
					num = 72;
				}
			}
			// List screens map the row's y to the row codes, and -267, the return button, gives
			// 107 or 177.
			if ((this.CtrlSW == 10 || this.CtrlSW == 11 || this.CtrlSW == 13) && (double)gameObject.transform.position.y == 232.0)
			{
				num = 101;
			}
			if ((this.CtrlSW == 10 || this.CtrlSW == 11 || this.CtrlSW == 13) && (double)gameObject.transform.position.y == 152.0)
			{
				num = 102;
			}
			if ((this.CtrlSW == 10 || this.CtrlSW == 11 || this.CtrlSW == 13) && (double)gameObject.transform.position.y == 72.0)
			{
				num = 103;
			}
			if ((this.CtrlSW == 10 || this.CtrlSW == 11 || this.CtrlSW == 13) && (double)gameObject.transform.position.y == -8.0)
			{
				num = 104;
			}
			if ((this.CtrlSW == 10 || this.CtrlSW == 11 || this.CtrlSW == 13) && (double)gameObject.transform.position.y == -88.0)
			{
				num = 105;
			}
			if ((this.CtrlSW == 10 || this.CtrlSW == 11 || this.CtrlSW == 13) && (double)gameObject.transform.position.y == -168.0)
			{
				num = 106;
			}
			if ((this.CtrlSW == 10 || this.CtrlSW == 11 || this.CtrlSW == 13) && (double)gameObject.transform.position.y == -267.0)
			{
				num = 107;
			}
			if ((this.CtrlSW == 12 || this.CtrlSW == 14 || this.CtrlSW == 16) && (double)gameObject.transform.position.y == 232.0)
			{
				num = 108;
			}
			if ((this.CtrlSW == 12 || this.CtrlSW == 14 || this.CtrlSW == 16) && (double)gameObject.transform.position.y == 152.0)
			{
				num = 109;
			}
			if ((this.CtrlSW == 12 || this.CtrlSW == 14 || this.CtrlSW == 16) && (double)gameObject.transform.position.y == 72.0)
			{
				num = 110;
			}
			if ((this.CtrlSW == 12 || this.CtrlSW == 14 || this.CtrlSW == 16) && (double)gameObject.transform.position.y == -8.0)
			{
				num = 111;
			}
			if ((this.CtrlSW == 12 || this.CtrlSW == 14 || this.CtrlSW == 16) && (double)gameObject.transform.position.y == -88.0)
			{
				num = 112;
			}
			if ((this.CtrlSW == 12 || this.CtrlSW == 14 || this.CtrlSW == 16) && (double)gameObject.transform.position.y == -168.0)
			{
				num = 113;
			}
			if ((this.CtrlSW == 12 || this.CtrlSW == 14 || this.CtrlSW == 16) && (double)gameObject.transform.position.y == -267.0)
			{
				num = 177;
			}
			// Screen 15's two cells give 114 and 115, the same codes its buttons report.
			if (this.CtrlSW == 15 && (double)gameObject.transform.position.x == -90.0)
			{
				num = 114;
			}
			if (this.CtrlSW == 15 && (double)gameObject.transform.position.x == 90.0)
			{
				num = 115;
			}
		}
		// Code 6 cancels. On most screens the cursor jumps to that screen's last or back item and
		// EnterSW gets the code that item would confirm. SE02Play then sounds and the pass
		// returns. Screen 4, for example, puts the cursor at (90, 60) and stores 36, the same as
		// confirming that cell.
		if (num == 6)
		{
			// Screen 0 shows Cursor3 at (0, -20), calls HaikeiDisplay(1) and stores 16, just as
			// confirming that item does.
			if (this.CtrlSW == 0)
			{
				GameObject.Find("Cursor1").transform.position = new Vector3(0f, -20f, 100f);
				GameObject.Find("Cursor3").transform.position = new Vector3(0f, -20f, -100f);
				this.HaikeiDisplay(1);
				this.EnterSW = 16;
			}
			// Screen 7 does not return after cancelling. The cell under the cursor may be turned
			// into a code from 45 to 55 and handled by the selection block below.
			if (this.CtrlSW == 7)
			{
				// A cursor already on (-65, -255) stores 56 directly. That cell is not among the
				// checks further down, so num stays 6.
				if ((double)gameObject.transform.position.x == -65.0 && (double)gameObject.transform.position.y == -255.0)
				{
					this.EnterSW = 56;
				}
				// When wkSaveBonus equals wkNowBonus, or the cursor is at x 65 or beyond, every
				// cursor is reset: Cursor2 is shown at (-65, -255) and CrSW becomes 0. The checks
				// below read the cursor after this reset. A reset cursor matches none of them, so
				// num stays 6, and only a left-column cursor left in place maps to a code.
				if ((int)this.wkSaveBonus == (int)this.wkNowBonus || (double)gameObject.transform.position.x >= 65.0)
				{
					this.CrSW = 0;
					GameObject.Find("Cursor1").layer = 0;
					GameObject.Find("Cursor2").layer = 9;
					GameObject.Find("Cursor4").layer = 0;
					GameObject.Find("Cursor6").layer = 0;
					GameObject.Find("Cursor1").transform.position = new Vector3(65f, 145f, 100f);
					GameObject.Find("Cursor2").transform.position = new Vector3(-65f, -255f, -130f);
					GameObject.Find("Cursor4").transform.position = new Vector3(65f, 145f, 100f);
					GameObject.Find("Cursor6").transform.position = new Vector3(150f, 65f, 100f);
				}
				this.EnterSWB = 1;
				if ((double)gameObject.transform.position.x == -215.0 && (double)gameObject.transform.position.y == 145.0)
				{
					num = 45;
				}
				if ((double)gameObject.transform.position.x == -215.0 && (double)gameObject.transform.position.y == 65.0)
				{
					num = 46;
				}
				if ((double)gameObject.transform.position.x == -215.0 && (double)gameObject.transform.position.y == -15.0)
				{
					num = 47;
				}
				if ((double)gameObject.transform.position.x == -215.0 && (double)gameObject.transform.position.y == -95.0)
				{
					num = 48;
				}
				if ((double)gameObject.transform.position.x == -215.0 && (double)gameObject.transform.position.y == -175.0)
				{
					num = 49;
				}
				if ((double)gameObject.transform.position.x == -215.0 && (double)gameObject.transform.position.y == -255.0)
				{
					num = 50;
				}
				if ((double)gameObject.transform.position.x == -65.0 && (double)gameObject.transform.position.y == 145.0)
				{
					num = 51;
				}
				if ((double)gameObject.transform.position.x == -65.0 && (double)gameObject.transform.position.y == 65.0)
				{
					num = 52;
				}
				if ((double)gameObject.transform.position.x == -65.0 && (double)gameObject.transform.position.y == -15.0)
				{
					num = 53;
				}
				if ((double)gameObject.transform.position.x == -65.0 && (double)gameObject.transform.position.y == -95.0)
				{
					num = 54;
				}
				if ((double)gameObject.transform.position.x == -65.0 && (double)gameObject.transform.position.y == -175.0)
				{
					num = 55;
				}
			}
			// Screens 1 and 15 jump to (90, 60) and store 18 or 115, the codes their wkCance
			// button gives.
			if (this.CtrlSW == 1)
			{
				gameObject.transform.position = new Vector3(90f, 60f, -100f);
				this.EnterSW = 18;
			}
			if (this.CtrlSW == 2)
			{
				gameObject.transform.position = new Vector3(225f, -25f, -210f);
				this.EnterSW = 29;
			}
			if (this.CtrlSW == 3)
			{
				gameObject.transform.position = new Vector3(0f, -25f, -210f);
				this.EnterSW = 32;
			}
			if (this.CtrlSW == 4)
			{
				gameObject.transform.position = new Vector3(90f, 60f, -100f);
				this.EnterSW = 36;
			}
			if (this.CtrlSW == 5)
			{
				gameObject.transform.position = new Vector3(90f, 60f, -100f);
				this.EnterSW = 40;
			}
			if (this.CtrlSW == 6)
			{
				gameObject.transform.position = new Vector3(90f, -20f, -100f);
				this.EnterSW = 44;
			}
			// Screens 8 and 17 share the position (190, -255) but store 72 and 129, the same
			// values that picking that cell stores on each screen.
			if (this.CtrlSW == 8)
			{
				gameObject.transform.position = new Vector3(190f, -255f, -130f);
				this.EnterSW = 72;
			}
			// List screens park Cursor5 on the return button and store 107 or 177.
			if (this.CtrlSW == 10)
			{
				gameObject.transform.position = new Vector3(-5f, -267f, -110f);
				this.EnterSW = 107;
			}
			if (this.CtrlSW == 11)
			{
				gameObject.transform.position = new Vector3(-5f, -267f, -110f);
				this.EnterSW = 107;
			}
			if (this.CtrlSW == 13)
			{
				gameObject.transform.position = new Vector3(-5f, -267f, -110f);
				this.EnterSW = 107;
			}
			if (this.CtrlSW == 15)
			{
				gameObject.transform.position = new Vector3(90f, 60f, -100f);
				this.EnterSW = 115;
			}
			if (this.CtrlSW == 12)
			{
				gameObject.transform.position = new Vector3(-5f, -267f, -110f);
				this.EnterSW = 177;
			}
			if (this.CtrlSW == 14)
			{
				gameObject.transform.position = new Vector3(-5f, -267f, -110f);
				this.EnterSW = 177;
			}
			if (this.CtrlSW == 16)
			{
				gameObject.transform.position = new Vector3(-5f, -267f, -110f);
				this.EnterSW = 177;
			}
			if (this.CtrlSW == 17)
			{
				gameObject.transform.position = new Vector3(190f, -255f, -130f);
				this.EnterSW = 129;
			}
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			if (this.CtrlSW != 7)
			{
				return;
			}
		}
		// Codes 7 to 10 play a sound and return: 7 plays SE04Play and the others SE01Play. Code 8
		// calls CPositionSet.CtrlPositionChange and ButtonSLDPosSet and stores nothing. Codes 7, 9
		// and 10 are stored in EnterSW.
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
		// For screen 0 picks (11 to 16 and 73), both cursors are first parked at y 220 with z 100,
		// and then only the chosen one is brought to z -100 at its cell. HnListPos goes back to 0
		// and the code is stored.
		if ((num >= 11 && num <= 16) || num == 73)
		{
			GameObject.Find("Cursor1").transform.position = new Vector3(-90f, 220f, 100f);
			GameObject.Find("Cursor3").transform.position = new Vector3(0f, 220f, 100f);
			if (num == 11)
			{
				GameObject.Find("Cursor1").transform.position = new Vector3(-90f, 220f, -100f);
			}
			if (num == 12)
			{
				GameObject.Find("Cursor1").transform.position = new Vector3(-90f, 140f, -100f);
			}
			if (num == 13)
			{
				GameObject.Find("Cursor1").transform.position = new Vector3(-90f, 60f, -100f);
			}
			if (num == 73)
			{
				GameObject.Find("Cursor1").transform.position = new Vector3(90f, 220f, -100f);
			}
			if (num == 14)
			{
				GameObject.Find("Cursor1").transform.position = new Vector3(90f, 140f, -100f);
			}
			if (num == 15)
			{
				GameObject.Find("Cursor1").transform.position = new Vector3(90f, 60f, -100f);
			}
			if (num == 16)
			{
				GameObject.Find("Cursor3").transform.position = new Vector3(0f, -20f, -100f);
			}
			if (num == 16)
			{
				this.HaikeiDisplay(1);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.HnListPos = 0;
			this.EnterSW = (short)num;
		}
		// In the name entry, 17 and 114 put the cursor at (-90, 60), and 18 and 115 put it at (90,
		// 60). The code is stored unchanged.
		if (num == 17 || num == 18 || num == 114 || num == 115)
		{
			if (num == 17 || num == 114)
			{
				gameObject.transform.position = new Vector3(-90f, 60f, -100f);
			}
			if (num == 18 || num == 115)
			{
				gameObject.transform.position = new Vector3(90f, 60f, -100f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = (short)num;
		}
		// Screen 2 picks put the cursor on the picked cell at z -210, so a click and a key confirm
		// leave it in the same place.
		if (num >= 19 && num <= 29)
		{
			if (num == 19)
			{
				gameObject.transform.position = new Vector3(-225f, 135f, -210f);
			}
			if (num == 20)
			{
				gameObject.transform.position = new Vector3(-75f, 135f, -210f);
			}
			if (num == 21)
			{
				gameObject.transform.position = new Vector3(75f, 135f, -210f);
			}
			if (num == 22)
			{
				gameObject.transform.position = new Vector3(225f, 135f, -210f);
			}
			if (num == 23)
			{
				gameObject.transform.position = new Vector3(-225f, 55f, -210f);
			}
			if (num == 24)
			{
				gameObject.transform.position = new Vector3(-75f, 55f, -210f);
			}
			if (num == 25)
			{
				gameObject.transform.position = new Vector3(75f, 55f, -210f);
			}
			if (num == 26)
			{
				gameObject.transform.position = new Vector3(225f, 55f, -210f);
			}
			if (num == 27)
			{
				gameObject.transform.position = new Vector3(-225f, -25f, -210f);
			}
			if (num == 28)
			{
				gameObject.transform.position = new Vector3(-75f, -25f, -210f);
			}
			if (num == 29)
			{
				gameObject.transform.position = new Vector3(225f, -25f, -210f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = (short)num;
		}
		// Codes 30 to 44 cover screens 3 to 6, including 44 from screen 6. The cursor is placed on
		// the picked cell at the depth each screen uses: -210 for screen 3 and -100 for the
		// others.
		if (num >= 30 && num <= 44)
		{
			if (num == 30)
			{
				gameObject.transform.position = new Vector3(0f, 135f, -210f);
			}
			if (num == 31)
			{
				gameObject.transform.position = new Vector3(0f, 55f, -210f);
			}
			if (num == 32)
			{
				gameObject.transform.position = new Vector3(0f, -25f, -210f);
			}
			if (num == 33)
			{
				gameObject.transform.position = new Vector3(-90f, 140f, -100f);
			}
			if (num == 34)
			{
				gameObject.transform.position = new Vector3(-90f, 60f, -100f);
			}
			if (num == 35)
			{
				gameObject.transform.position = new Vector3(90f, 140f, -100f);
			}
			if (num == 36)
			{
				gameObject.transform.position = new Vector3(90f, 60f, -100f);
			}
			if (num == 37)
			{
				gameObject.transform.position = new Vector3(-90f, 140f, -100f);
			}
			if (num == 38)
			{
				gameObject.transform.position = new Vector3(-90f, 60f, -100f);
			}
			if (num == 39)
			{
				gameObject.transform.position = new Vector3(90f, 140f, -100f);
			}
			if (num == 40)
			{
				gameObject.transform.position = new Vector3(90f, 60f, -100f);
			}
			if (num == 44)
			{
				gameObject.transform.position = new Vector3(90f, -20f, -100f);
			}
			// For 33, when GUIText27's material color equals KDB.Iro[4], num is zeroed and EnterSW
			// is set to 0. The cursor move and SE01Play still happen.
			if (num == 33 && GameObject.Find("GUIText27").GetComponent<GUIText>().material.color == KDB.Iro[4])
			{
				num = 0;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = (short)num;
		}
		// Screen 6's first five cells. Its sixth cell, code 44, is handled in the block above.
		if (num >= 141 && num <= 145)
		{
			if (num == 141)
			{
				gameObject.transform.position = new Vector3(-90f, 140f, -100f);
			}
			if (num == 142)
			{
				gameObject.transform.position = new Vector3(-90f, 60f, -100f);
			}
			if (num == 143)
			{
				gameObject.transform.position = new Vector3(-90f, -20f, -100f);
			}
			if (num == 144)
			{
				gameObject.transform.position = new Vector3(90f, 140f, -100f);
			}
			if (num == 145)
			{
				gameObject.transform.position = new Vector3(90f, 60f, -100f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = (short)num;
		}
		// For screen 7 left-column picks (45 to 56), the right-side cursors are parked and Cursor2
		// is shown on layer 9 at the chosen cell. CrSW goes back to 0, so the next pass picks
		// Cursor2.
		if (num >= 45 && num <= 56)
		{
			GameObject.Find("Cursor1").layer = 0;
			GameObject.Find("Cursor4").layer = 0;
			GameObject.Find("Cursor6").layer = 0;
			GameObject.Find("Cursor2").layer = 9;
			GameObject.Find("Cursor1").transform.position = new Vector3(205f, 145f, 100f);
			GameObject.Find("Cursor4").transform.position = new Vector3(65f, 145f, 100f);
			GameObject.Find("Cursor6").transform.position = new Vector3(150f, 65f, 100f);
			if (num == 45)
			{
				GameObject.Find("Cursor2").transform.position = new Vector3(-215f, 145f, -130f);
			}
			if (num == 46)
			{
				GameObject.Find("Cursor2").transform.position = new Vector3(-215f, 65f, -130f);
			}
			if (num == 47)
			{
				GameObject.Find("Cursor2").transform.position = new Vector3(-215f, -15f, -130f);
			}
			if (num == 48)
			{
				GameObject.Find("Cursor2").transform.position = new Vector3(-215f, -95f, -130f);
			}
			if (num == 49)
			{
				GameObject.Find("Cursor2").transform.position = new Vector3(-215f, -175f, -130f);
			}
			if (num == 50)
			{
				GameObject.Find("Cursor2").transform.position = new Vector3(-215f, -255f, -130f);
			}
			if (num == 51)
			{
				GameObject.Find("Cursor2").transform.position = new Vector3(-65f, 145f, -130f);
			}
			if (num == 52)
			{
				GameObject.Find("Cursor2").transform.position = new Vector3(-65f, 65f, -130f);
			}
			if (num == 53)
			{
				GameObject.Find("Cursor2").transform.position = new Vector3(-65f, -15f, -130f);
			}
			if (num == 54)
			{
				GameObject.Find("Cursor2").transform.position = new Vector3(-65f, -95f, -130f);
			}
			if (num == 55)
			{
				GameObject.Find("Cursor2").transform.position = new Vector3(-65f, -175f, -130f);
			}
			if (num == 56)
			{
				GameObject.Find("Cursor2").transform.position = new Vector3(-65f, -255f, -130f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = (short)num;
			this.CrSW = 0;
		}
		// Codes 57, 58 and 75 bring forward Cursor1 at (205, 145), Cursor4 at (65, 145) and
		// Cursor6 at (150, 65). Each one sets CrSW to match: 1, 4 and 6.
		if (num == 57)
		{
			GameObject.Find("Cursor1").layer = 9;
			GameObject.Find("Cursor2").layer = 0;
			GameObject.Find("Cursor6").layer = 0;
			GameObject.Find("Cursor4").layer = 0;
			GameObject.Find("Cursor1").transform.position = new Vector3(205f, 145f, -130f);
			GameObject.Find("Cursor2").transform.position = new Vector3(65f, 145f, 100f);
			GameObject.Find("Cursor4").transform.position = new Vector3(65f, 145f, 100f);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.CrSW = 1;
			this.EnterSW = (short)num;
		}
		if (num == 58)
		{
			gameObject = GameObject.Find("Cursor4");
			GameObject.Find("Cursor1").layer = 0;
			GameObject.Find("Cursor2").layer = 0;
			GameObject.Find("Cursor6").layer = 0;
			GameObject.Find("Cursor4").layer = 9;
			GameObject.Find("Cursor1").transform.position = new Vector3(205f, 145f, 100f);
			GameObject.Find("Cursor2").transform.position = new Vector3(65f, 145f, 100f);
			GameObject.Find("Cursor4").transform.position = new Vector3(65f, 145f, -130f);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.CrSW = 4;
			this.EnterSW = (short)num;
		}
		if (num == 75)
		{
			gameObject = GameObject.Find("Cursor4");
			GameObject.Find("Cursor1").layer = 0;
			GameObject.Find("Cursor2").layer = 0;
			GameObject.Find("Cursor4").layer = 0;
			GameObject.Find("Cursor6").layer = 9;
			GameObject.Find("Cursor1").transform.position = new Vector3(205f, 145f, 100f);
			GameObject.Find("Cursor2").transform.position = new Vector3(65f, 145f, 100f);
			GameObject.Find("Cursor4").transform.position = new Vector3(65f, 145f, 100f);
			GameObject.Find("Cursor6").transform.position = new Vector3(150f, 65f, -130f);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.CrSW = 6;
			this.EnterSW = (short)num;
		}
		// Grid picks on screens 8 and 17 count only when ClassSW at index num - 59 is 1. EnterSW
		// is cleared first, so a refused pick stores nothing, though SE01Play still sounds.
		if (num >= 59 && num <= 71)
		{
			short num10 = 0;
			if (num == 59 && this.ClassSW[0] == 1)
			{
				gameObject.transform.position = new Vector3(-190f, 65f, -130f);
				num10 = 1;
			}
			if (num == 60 && this.ClassSW[1] == 1)
			{
				gameObject.transform.position = new Vector3(-190f, -15f, -130f);
				num10 = 1;
			}
			if (num == 61 && this.ClassSW[2] == 1)
			{
				gameObject.transform.position = new Vector3(-190f, -95f, -130f);
				num10 = 1;
			}
			if (num == 62 && this.ClassSW[3] == 1)
			{
				gameObject.transform.position = new Vector3(-190f, -175f, -130f);
				num10 = 1;
			}
			if (num == 63 && this.ClassSW[4] == 1)
			{
				gameObject.transform.position = new Vector3(-190f, -255f, -130f);
				num10 = 1;
			}
			if (num == 64 && this.ClassSW[5] == 1)
			{
				gameObject.transform.position = new Vector3(0f, 65f, -130f);
				num10 = 1;
			}
			if (num == 65 && this.ClassSW[6] == 1)
			{
				gameObject.transform.position = new Vector3(0f, -15f, -130f);
				num10 = 1;
			}
			if (num == 66 && this.ClassSW[7] == 1)
			{
				gameObject.transform.position = new Vector3(0f, -95f, -130f);
				num10 = 1;
			}
			if (num == 67 && this.ClassSW[8] == 1)
			{
				gameObject.transform.position = new Vector3(0f, -175f, -130f);
				num10 = 1;
			}
			if (num == 68 && this.ClassSW[9] == 1)
			{
				gameObject.transform.position = new Vector3(0f, -255f, -130f);
				num10 = 1;
			}
			if (num == 69 && this.ClassSW[10] == 1)
			{
				gameObject.transform.position = new Vector3(190f, 65f, -130f);
				num10 = 1;
			}
			if (num == 70 && this.ClassSW[11] == 1)
			{
				gameObject.transform.position = new Vector3(190f, -15f, -130f);
				num10 = 1;
			}
			if (num == 71 && this.ClassSW[12] == 1)
			{
				gameObject.transform.position = new Vector3(190f, -95f, -130f);
				num10 = 1;
			}
			this.EnterSW = 0;
			// Screen 8 stores the pick unchanged and sets InputClsCD to num - 58, a value from 1
			// to 13. Screen 17 sets ClsChClsCD the same way but stores num + 57. Trace: 61 on
			// screen 17 needs ClassSW[2] to be 1, and then gives ClsChClsCD 3 and EnterSW 118.
			if (this.CtrlSW == 8 && num10 == 1)
			{
				this.InputClsCD = (short)(num - 58);
				this.EnterSW = (short)num;
			}
			if (this.CtrlSW == 17 && num10 == 1)
			{
				this.ClsChClsCD = (short)(num - 58);
				this.EnterSW = (short)(num + 57);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
		}
		// The cell at (190, -255) has no ClassSW check. It stores 72 on screen 8 and 129 on screen
		// 17, the same values code 6 stores there.
		if (num == 72)
		{
			gameObject.transform.position = new Vector3(190f, -255f, -130f);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (this.CtrlSW == 8)
			{
				this.EnterSW = 72;
			}
			if (this.CtrlSW == 17)
			{
				this.EnterSW = 129;
			}
		}
		// A list row pick counts only when that row's text object is not empty, while the return
		// code 107 always counts. The sound plays either way, and the cursor moves only for a pick
		// that counts.
		if (num >= 101 && num <= 107)
		{
			short num11 = 0;
			if (num == 101 && GameObject.Find("I011a").GetComponent<GUIText>().text != string.Empty)
			{
				gameObject.transform.position = new Vector3(-5f, 232f, -110f);
				num11 = 1;
			}
			if (num == 102 && GameObject.Find("I021a").GetComponent<GUIText>().text != string.Empty)
			{
				gameObject.transform.position = new Vector3(-5f, 152f, -110f);
				num11 = 1;
			}
			if (num == 103 && GameObject.Find("I031a").GetComponent<GUIText>().text != string.Empty)
			{
				gameObject.transform.position = new Vector3(-5f, 72f, -110f);
				num11 = 1;
			}
			if (num == 104 && GameObject.Find("I041a").GetComponent<GUIText>().text != string.Empty)
			{
				gameObject.transform.position = new Vector3(-5f, -8f, -110f);
				num11 = 1;
			}
			if (num == 105 && GameObject.Find("I051a").GetComponent<GUIText>().text != string.Empty)
			{
				gameObject.transform.position = new Vector3(-5f, -88f, -110f);
				num11 = 1;
			}
			if (num == 106 && GameObject.Find("I061a").GetComponent<GUIText>().text != string.Empty)
			{
				gameObject.transform.position = new Vector3(-5f, -168f, -110f);
				num11 = 1;
			}
			if (num == 107)
			{
				gameObject.transform.position = new Vector3(-5f, -267f, -110f);
				num11 = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num11 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// The same rule applies on screens 12, 14 and 16, with codes 108 to 113 and 177.
		if ((num >= 108 && num <= 113) || num == 177)
		{
			short num12 = 0;
			if (num == 108 && GameObject.Find("I011a").GetComponent<GUIText>().text != string.Empty)
			{
				gameObject.transform.position = new Vector3(-5f, 232f, -110f);
				num12 = 1;
			}
			if (num == 109 && GameObject.Find("I021a").GetComponent<GUIText>().text != string.Empty)
			{
				gameObject.transform.position = new Vector3(-5f, 152f, -110f);
				num12 = 1;
			}
			if (num == 110 && GameObject.Find("I031a").GetComponent<GUIText>().text != string.Empty)
			{
				gameObject.transform.position = new Vector3(-5f, 72f, -110f);
				num12 = 1;
			}
			if (num == 111 && GameObject.Find("I041a").GetComponent<GUIText>().text != string.Empty)
			{
				gameObject.transform.position = new Vector3(-5f, -8f, -110f);
				num12 = 1;
			}
			if (num == 112 && GameObject.Find("I051a").GetComponent<GUIText>().text != string.Empty)
			{
				gameObject.transform.position = new Vector3(-5f, -88f, -110f);
				num12 = 1;
			}
			if (num == 113 && GameObject.Find("I061a").GetComponent<GUIText>().text != string.Empty)
			{
				gameObject.transform.position = new Vector3(-5f, -168f, -110f);
				num12 = 1;
			}
			if (num == 177)
			{
				gameObject.transform.position = new Vector3(-5f, -267f, -110f);
				num12 = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num12 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// Code 991 from HikPos also calls HaikeiDisplay(1). Both 991 and the error code 999 are
		// stored in EnterSW with SE01Play.
		if (num == 991 || num == 999)
		{
			if (num == 991)
			{
				this.HaikeiDisplay(1);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = (short)num;
		}
	}
}
