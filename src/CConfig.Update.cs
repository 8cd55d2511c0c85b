/*
 * Runs the configuration screen one frame at a time. Each frame it checks two guard values,
 * handles the quit prompt and the debug jump, and turns key or game pad input into a code in
 * Inkey. It then runs a state machine keyed on EnterSW, where most states wait until EnterCnt
 * reaches SvKeyResponse. Option choices are staged in the Sv* fields and recolour their GUIText
 * labels. The staged values reach KDB, and are written out, only in states 22 and 91. CtrlSW
 * records which page or dialog is active, and ErrorSW records which dialog the error camera is
 * showing.
 */
using System;
using System.IO;
using UnityEngine;

public partial class CConfig : MonoBehaviour
{
	/// <summary>
	/// Any return before the EnterSW states below skips them for the whole frame. So a frame that
	/// produces an Inkey code never also advances a pending EnterSW action. This method only reads
	/// and resets EnterCnt; it never increments it.
	/// </summary>
	private void Update()
	{
		// A zero or negative first ID hands code 5 to CKansu.memoryCrash and stops the frame
		// before any input is read.
		if (UDB.UDB01Szk.ID[0] <= 0)
		{
			CKansu.memoryCrash(5);
			return;
		}
		// Any crashChk value other than exactly 1 hands code 1005 to CKansu.memoryCrash and stops
		// the frame.
		if (CDB.crashChk != 1)
		{
			CKansu.memoryCrash(1005);
			return;
		}
		// HelpDispSW is set true by state 9 below when the help screen opens, so all input and
		// state handling here pauses while help is up.
		if (KDB.HelpDispSW)
		{
			return;
		}
		// Only when platformSW is 3 do the Home, Escape and Menu keys open the quit prompt.
		if (KDB.platformSW == 3)
		{
			// GetKey is true on every frame the key is held, so this block runs repeatedly for one
			// press.
			if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu))
			{
				// The -999 check stops a held key from overwriting the saved page with -999 on the
				// second and later frames. Without it, the page could not be restored when the
				// prompt is cancelled.
				if (this.CtrlSW != -999)
				{
					KDB.QuitCtrlSW = this.CtrlSW;
				}
				// Clears any earlier quit answer and its counter before KDBQuitSet(0) is called,
				// so the prompt starts with no answer.
				KDB.QuitEntSW = 0;
				KDB.QuitEntCnt = 0;
				this.CtrlSW = -999;
				KDB.KDBQuitSet(0);
				return;
			}
		}
		// QuitEntSW 1 quits the application once QuitEntCnt reaches the global KDB.KeyResponse,
		// not the staged SvKeyResponse.
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse)
		{
			Application.Quit();
		}
		// QuitEntSW 2 closes the prompt with KDBQuitSet(1) and puts back the CtrlSW saved when it
		// opened. The quit fields are then zeroed so the next prompt starts clean.
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse)
		{
			KDB.KDBQuitSet(1);
			this.CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}
		// With UDB.DebugSW on, F1 records "Config" as the return scene and loads the CheckIt
		// scene. Frame processing still continues after this call.
		if (Input.GetKey(KeyCode.F1) && UDB.DebugSW)
		{
			UDB.DebugScene = "Config";
			Application.LoadLevel("CheckIt");
		}
		// Cursor380 is looked up by name every frame, and its exact position identifies the
		// selected item.
		Vector3 position = ((GameObject)GameObject.Find("Cursor380")).transform.position;
		// On these three cursor rows (y 100 or 20 on page 0, y 75 on page 10, all at z -110), left
		// and right use GetKey instead of GetKeyDown. Holding the key therefore yields code 3 or 4
		// on every frame, while elsewhere a held key counts only once.
		if ((this.CtrlSW == 0 && position.y == 100f && position.z == -110f) || (this.CtrlSW == 0 && position.y == 20f && position.z == -110f) || (this.CtrlSW == 10 && position.y == 75f && position.z == -110f))
		{
			if (Input.GetKey(KeyCode.LeftArrow))
			{
				this.Inkey = 3;
				return;
			}
			if (Input.GetKey(KeyCode.Keypad4))
			{
				this.Inkey = 3;
				return;
			}
			if (Input.GetKey(KeyCode.RightArrow))
			{
				this.Inkey = 4;
				return;
			}
			if (Input.GetKey(KeyCode.Keypad6))
			{
				this.Inkey = 4;
				return;
			}
		}
		// From here each key is checked once per press, in a fixed priority order. The first match
		// sets Inkey and ends the frame, so only one code is produced per frame.
		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
			this.Inkey = 1;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad8))
		{
			this.Inkey = 1;
			return;
		}
		if (Input.GetKeyDown(KeyCode.DownArrow))
		{
			this.Inkey = 2;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad2))
		{
			this.Inkey = 2;
			return;
		}
		// Left and right are checked again with GetKeyDown, so on rows outside the three held-key
		// rows they still give codes 3 and 4 once per press.
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			this.Inkey = 3;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad4))
		{
			this.Inkey = 3;
			return;
		}
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			this.Inkey = 4;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad6))
		{
			this.Inkey = 4;
			return;
		}
		// Z and Return both map to 5, and X and Escape both map to 6. On platform 3, Escape is
		// caught earlier by the quit prompt.
		if (Input.GetKeyDown(KeyCode.Z))
		{
			this.Inkey = 5;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Return))
		{
			this.Inkey = 5;
			return;
		}
		if (Input.GetKeyDown(KeyCode.X))
		{
			this.Inkey = 6;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			this.Inkey = 6;
			return;
		}
		// F12, S, A and C map to codes 7, 8, 9 and 10.
		if (Input.GetKeyDown(KeyCode.F12))
		{
			this.Inkey = 7;
			return;
		}
		if (Input.GetKeyDown(KeyCode.S))
		{
			this.Inkey = 8;
			return;
		}
		if (Input.GetKeyDown(KeyCode.A))
		{
			this.Inkey = 9;
			return;
		}
		if (Input.GetKeyDown(KeyCode.C))
		{
			this.Inkey = 10;
			return;
		}
		// arrowNoSW becomes 2 only on the same three held-key rows, and only when x is also 80. It
		// is passed to CPositionSet.GamePadRtn as its only argument.
		short arrowNoSW = 0;
		Vector3 position2 = ((GameObject)GameObject.Find("Cursor380")).transform.position;
		if (this.CtrlSW == 0 && position2.x == 80f && position2.y == 100f && position2.z == -110f)
		{
			arrowNoSW = 2;
		}
		if (this.CtrlSW == 0 && position2.x == 80f && position2.y == 20f && position2.z == -110f)
		{
			arrowNoSW = 2;
		}
		if (this.CtrlSW == 10 && position2.x == 80f && position2.y == 75f && position2.z == -110f)
		{
			arrowNoSW = 2;
		}
		// The game pad is consulted only when no keyboard code is pending in Inkey, so the
		// keyboard takes precedence.
		if (this.Inkey == 0)
		{
			this.Inkey = CPositionSet.GamePadRtn(arrowNoSW);
		}
		// State 7 sets ResetSW to 1 and BGMKeizoku to 0, then loads the Title01 scene.
		if (this.EnterSW == 7 && this.EnterCnt >= this.SvKeyResponse)
		{
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}
		if (this.EnterSW == 9)
		{
			// num is the fade value for the last 40 counts of the wait. For example, with
			// SvKeyResponse 50 and EnterCnt 10, it is (50 - 10) * 6.2 = 248, and it falls by 6.2
			// per count toward 0.
			float num = (float)((float)(this.SvKeyResponse - this.EnterCnt) * 6.2f);
			// Fading starts only once EnterCnt + 40 reaches SvKeyResponse, which is 40 counts
			// before the end of the wait.
			if ((int)(this.EnterCnt + 40) >= this.SvKeyResponse)
			{
				CPositionSet.ObjFadeOut(2, num);
			}
			// At the end of the wait, ObjFadeOut is called with 255 after the per-count value.
			// HelpDispSW is then set, which pauses this Update from the next frame on, and the
			// help screen is opened.
			if (this.EnterCnt >= this.SvKeyResponse)
			{
				CPositionSet.ObjFadeOut(2, 255);
				this.EnterSW = 0;
				this.EnterCnt = 0;
				KDB.HelpDispSW = true;
				// The layer of KeyImageR is stored in KDB.HelpHkeyLy before HelpScript is told to
				// display help page 1021.
				KDB.HelpHkeyLy = (short)((GameObject)GameObject.Find("KeyImageR")).layer;
				((GameObject)GameObject.Find("HelpScript")).SendMessage("HelpDisp", 1021);
			}
		}
		// State 20 calls KDBFormat and then rebuilds the current page. CtrlSW 0, 10, 20 and 30 map
		// to ObjSetting 0 to 3; any other CtrlSW value rebuilds no page.
		if (this.EnterSW == 20 && this.EnterCnt >= this.SvKeyResponse)
		{
			KDBFormat();
			this.ObjVisible();
			if (this.CtrlSW == 0)
			{
				this.ObjSetting(0);
			}
			if (this.CtrlSW == 10)
			{
				this.ObjSetting(1);
			}
			if (this.CtrlSW == 20)
			{
				this.ObjSetting(2);
			}
			if (this.CtrlSW == 30)
			{
				this.ObjSetting(3);
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// State 21 leaves without saving. State 22 first copies every staged Sv* value into KDB
		// and writes both output sections. Both states set BGMKeizoku to 1 and load the scene
		// stored in UDB.Matagi.SceneName.
		if (this.EnterSW >= 21 && this.EnterSW <= 22 && this.EnterCnt >= this.SvKeyResponse)
		{
			if (this.EnterSW == 22)
			{
				KDB.SaveAuto = this.SvSaveAuto;
				KDB.KeyResponse = this.SvKeyResponse;
				KDB.BtlResPonse = this.SvBtlResPonse;
				KDB.VolumeBGM = this.SvVolumeBGM;
				KDB.VolumeSE = this.SvVolumeSE;
				KDB.DayStepSW = this.SvDayStepSW;
				KDB.WireFrameSW = this.SvWireFrameSW;
				KDB.DgnMoveSW = this.SvDgnMoveSW;
				KDB.DgnSenkSW = this.SvDgnSenkSW;
				KDB.SozaiAuto = this.SvSozaiAuto;
				KDB.DgnSikaiSW = this.SvDgnSikaiSW;
				KDB.KDBRateSW = this.SvKDBRateSW;
				// The last three staged values have no matching KDB field name, so they go into
				// LDBData00, LDBData01 and LDBData02.
				KDB.LDBData00 = this.SvDgnSpecSW;
				KDB.LDBData01 = this.SvKeyImgFlSW;
				KDB.LDBData02 = this.SvBbuttonRun;
				KDBOutput.KDBOutputSect();
				KDBOutput.LDBOutputSect();
			}
			KDB.BGMKeizoku = 1;
			// A Matagi.ID of 101 also sets ResetSW before the scene loads.
			if (UDB.Matagi.ID == 101)
			{
				KDB.ResetSW = 1;
			}
			Application.LoadLevel(UDB.Matagi.SceneName);
		}
		// States 23 to 26 switch tabs. The page index is EnterSW - 23, and CtrlSW is that index
		// times 10. For example, state 25 calls ObjSetting(2) and sets CtrlSW to 20. Cursor140 is
		// moved aside first.
		if (this.EnterSW >= 23 && this.EnterSW <= 26 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("Cursor140")).transform.position = new Vector3(0f, 0f, 100f);
			this.ObjVisible();
			this.ObjSetting((short)(this.EnterSW - 23));
			this.CtrlSW = (short)((this.EnterSW - 23) * 10);
			this.EnterSW = 0;
			this.EnterCnt = 0;
			this.InTabSW = 0;
		}
		// Every option group uses the same pattern. All labels in the group are painted with
		// colour Iro[4], then only the chosen label is repainted with Iro[0] and its Sv value is
		// staged. States 31 and 32 stage SvSaveAuto as 0 and 1.
		if (this.EnterSW >= 31 && this.EnterSW <= 32 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("G01C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G01C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			if (this.EnterSW == 31)
			{
				((GameObject)GameObject.Find("G01C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvSaveAuto = 0;
			}
			if (this.EnterSW == 32)
			{
				((GameObject)GameObject.Find("G01C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvSaveAuto = 1;
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// State 35 opens the backup confirmation dialog, sets CtrlSW to 110 and ErrorSW to 1. When
		// wkBkFlg is 1, the text of G01C43 is appended with a line saying that data will be
		// overwritten.
		if (this.EnterSW == 35 && this.EnterCnt >= this.SvKeyResponse)
		{
			string text = "現在のデータをローカルバックアップします" + '\n' + "本当によろしいですか？";
			string text2 = ((GameObject)GameObject.Find("G01C43")).GetComponent<GUIText>().text;
			string text3 = "バックアップされている以下のデータは上書きされます";
			if (this.wkBkFlg == 1)
			{
				text = text + '\n' + '\n' + text3 + '\n' + text2;
			}
			((GameObject)GameObject.Find("ErrCamera")).GetComponent<Camera>().enabled = true;
			((GameObject)GameObject.Find("ErrCube1")).transform.position = new Vector3(0f, 60f, 120f);
			((GameObject)GameObject.Find("ErrCursor")).transform.position = new Vector3(120f, -25f, 110f);
			((GameObject)GameObject.Find("Cursor190")).transform.position = new Vector3(175f, 180f, 100f);
			((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().lineSpacing = 0.8f;
			((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().text = text;
			// The ErrTP1, ErrTPy and ErrTPn positions are applied to the message and both answer
			// labels, and the ErrBty and ErrBtn buttons are placed, so the dialog shows a yes and
			// a no choice.
			CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrText"), this.ErrTP1);
			CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrTextY"), this.ErrTPy);
			CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrTextN"), this.ErrTPn);
			CPositionSet.GUIButtonPositionSetting(this.ErrBty, 0f);
			CPositionSet.GUIButtonPositionSetting(this.ErrBtn, 0f);
			this.CtrlSW = 110;
			this.EnterSW = 0;
			this.EnterCnt = 0;
			this.ErrorSW = 1;
		}
		// State 36 depends on wkBkFlg. When it is 1, a restore confirmation with yes and no is
		// shown under CtrlSW 120. Otherwise a message with no choices is shown: the answer labels
		// are pushed to pixel offset -99,-99, ErrCube and ErrPoint are shown, CtrlSW becomes 122
		// and ErrorSW becomes 121.
		if (this.EnterSW == 36 && this.EnterCnt >= this.SvKeyResponse)
		{
			if (this.wkBkFlg == 1)
			{
				string text4 = "バックアップされているデータを復元します" + '\n' + "本当によろしいですか？";
				string text5 = ((GameObject)GameObject.Find("G01C43")).GetComponent<GUIText>().text;
				// The restore text always includes the G01C43 text, with a blank line between.
				text4 = text4 + '\n' + '\n' + text5;
				((GameObject)GameObject.Find("ErrCamera")).GetComponent<Camera>().enabled = true;
				((GameObject)GameObject.Find("ErrCube1")).transform.position = new Vector3(0f, 60f, 120f);
				((GameObject)GameObject.Find("ErrCursor")).transform.position = new Vector3(120f, -25f, 110f);
				((GameObject)GameObject.Find("Cursor190")).transform.position = new Vector3(175f, 180f, 100f);
				((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().lineSpacing = 0.8f;
				((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().text = text4;
				CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrText"), this.ErrTP1);
				CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrTextY"), this.ErrTPy);
				CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrTextN"), this.ErrTPn);
				CPositionSet.GUIButtonPositionSetting(this.ErrBty, 0f);
				CPositionSet.GUIButtonPositionSetting(this.ErrBtn, 0f);
				this.CtrlSW = 120;
				this.EnterSW = 0;
				this.EnterCnt = 0;
				this.ErrorSW = 1;
			}
			else
			{
				((GameObject)GameObject.Find("ErrCamera")).GetComponent<Camera>().enabled = true;
				((GameObject)GameObject.Find("ErrCursor")).transform.position = new Vector3(0f, 4000f, 100f);
				((GameObject)GameObject.Find("ErrCube1")).transform.position = new Vector3(0f, 4000f, 120f);
				((GameObject)GameObject.Find("ErrCube")).transform.position = new Vector3(0f, 90f, 120f);
				((GameObject)GameObject.Find("ErrPoint")).transform.position = new Vector3(0f, 5f, 110f);
				((GameObject)GameObject.Find("Cursor190")).transform.position = new Vector3(175f, 180f, 100f);
				((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().lineSpacing = 1f;
				((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().text = "バックアップされているデータはありません";
				((GameObject)GameObject.Find("ErrTextY")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
				((GameObject)GameObject.Find("ErrTextN")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
				// The message-only layout uses ErrTP instead of ErrTP1.
				CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrText"), this.ErrTP);
				this.CtrlSW = 122;
				this.EnterSW = 0;
				this.EnterCnt = 0;
				this.ErrorSW = 121;
			}
		}
		// States 41 to 45 only recolour labels G02C11 to G02C15; no Sv field is set in this block.
		if (this.EnterSW >= 41 && this.EnterSW <= 45 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("G02C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G02C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G02C13")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G02C14")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G02C15")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			if (this.EnterSW == 41)
			{
				((GameObject)GameObject.Find("G02C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			}
			if (this.EnterSW == 42)
			{
				((GameObject)GameObject.Find("G02C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			}
			if (this.EnterSW == 43)
			{
				((GameObject)GameObject.Find("G02C13")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			}
			if (this.EnterSW == 44)
			{
				((GameObject)GameObject.Find("G02C14")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			}
			if (this.EnterSW == 45)
			{
				((GameObject)GameObject.Find("G02C15")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// States 46 and 47 stage SvKeyImgFlSW as 0 and 1.
		if (this.EnterSW >= 46 && this.EnterSW <= 47 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("G02C41")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G02C42")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			if (this.EnterSW == 46)
			{
				((GameObject)GameObject.Find("G02C41")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvKeyImgFlSW = 0;
			}
			if (this.EnterSW == 47)
			{
				((GameObject)GameObject.Find("G02C42")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvKeyImgFlSW = 1;
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// States 48 and 49 stage SvBbuttonRun as 0 and 1.
		if (this.EnterSW >= 48 && this.EnterSW <= 49 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("G02C31")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G02C32")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			if (this.EnterSW == 48)
			{
				((GameObject)GameObject.Find("G02C31")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvBbuttonRun = 0;
			}
			if (this.EnterSW == 49)
			{
				((GameObject)GameObject.Find("G02C32")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvBbuttonRun = 1;
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// States 51 and 52 stage SvWireFrameSW as 0 and 1.
		if (this.EnterSW >= 51 && this.EnterSW <= 52 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("G03C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G03C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			if (this.EnterSW == 51)
			{
				((GameObject)GameObject.Find("G03C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvWireFrameSW = 0;
			}
			if (this.EnterSW == 52)
			{
				((GameObject)GameObject.Find("G03C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvWireFrameSW = 1;
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// States 53 to 57 stage SvDgnMoveSW as 1, 2, 4, 5 and 10, not as positions. For example,
		// state 56 stores 5 and lights G03C24.
		if (this.EnterSW >= 53 && this.EnterSW <= 57 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("G03C21")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G03C22")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G03C23")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G03C24")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G03C25")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			if (this.EnterSW == 53)
			{
				((GameObject)GameObject.Find("G03C21")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnMoveSW = 1;
			}
			if (this.EnterSW == 54)
			{
				((GameObject)GameObject.Find("G03C22")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnMoveSW = 2;
			}
			if (this.EnterSW == 55)
			{
				((GameObject)GameObject.Find("G03C23")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnMoveSW = 4;
			}
			if (this.EnterSW == 56)
			{
				((GameObject)GameObject.Find("G03C24")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnMoveSW = 5;
			}
			if (this.EnterSW == 57)
			{
				((GameObject)GameObject.Find("G03C25")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnMoveSW = 10;
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// States 58 to 62 stage SvDgnSenkSW as 1, 2, 4, 5 and 10, following the same mapping as
		// the group above.
		if (this.EnterSW >= 58 && this.EnterSW <= 62 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("G03C31")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G03C32")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G03C33")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G03C34")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G03C35")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			if (this.EnterSW == 58)
			{
				((GameObject)GameObject.Find("G03C31")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnSenkSW = 1;
			}
			if (this.EnterSW == 59)
			{
				((GameObject)GameObject.Find("G03C32")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnSenkSW = 2;
			}
			if (this.EnterSW == 60)
			{
				((GameObject)GameObject.Find("G03C33")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnSenkSW = 4;
			}
			if (this.EnterSW == 61)
			{
				((GameObject)GameObject.Find("G03C34")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnSenkSW = 5;
			}
			if (this.EnterSW == 62)
			{
				((GameObject)GameObject.Find("G03C35")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnSenkSW = 10;
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// States 63 and 64 stage SvDgnSikaiSW as 0 and 1.
		if (this.EnterSW >= 63 && this.EnterSW <= 64 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("G03C41")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G03C42")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			if (this.EnterSW == 63)
			{
				((GameObject)GameObject.Find("G03C41")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnSikaiSW = 0;
			}
			if (this.EnterSW == 64)
			{
				((GameObject)GameObject.Find("G03C42")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnSikaiSW = 1;
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// States 65 and 66 stage SvDgnSpecSW as 0 and 1.
		if (this.EnterSW >= 65 && this.EnterSW <= 66 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("G03C51")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G03C52")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			if (this.EnterSW == 65)
			{
				((GameObject)GameObject.Find("G03C51")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnSpecSW = 0;
			}
			if (this.EnterSW == 66)
			{
				((GameObject)GameObject.Find("G03C52")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDgnSpecSW = 1;
			}
			// Choosing 66 raises any SvDgnMoveSW of 4 or less to 5 and lights G03C24 in that
			// group. Values of 5 and 10 are left alone. For example, a move setting of 2 becomes
			// 5.
			if (this.EnterSW == 66 && this.SvDgnMoveSW <= 4)
			{
				((GameObject)GameObject.Find("G03C21")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				((GameObject)GameObject.Find("G03C22")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				((GameObject)GameObject.Find("G03C23")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				((GameObject)GameObject.Find("G03C24")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				((GameObject)GameObject.Find("G03C25")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				this.SvDgnMoveSW = 5;
			}
			// The same raise applies to SvDgnSenkSW, lighting G03C34 in that group.
			if (this.EnterSW == 66 && this.SvDgnSenkSW <= 4)
			{
				((GameObject)GameObject.Find("G03C31")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				((GameObject)GameObject.Find("G03C32")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				((GameObject)GameObject.Find("G03C33")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				((GameObject)GameObject.Find("G03C34")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				((GameObject)GameObject.Find("G03C35")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
				this.SvDgnSenkSW = 5;
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// States 71 and 72 stage SvDayStepSW as 0 and 1.
		if (this.EnterSW >= 71 && this.EnterSW <= 72 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("G04C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G04C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			if (this.EnterSW == 71)
			{
				((GameObject)GameObject.Find("G04C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDayStepSW = 0;
			}
			if (this.EnterSW == 72)
			{
				((GameObject)GameObject.Find("G04C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvDayStepSW = 1;
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// State 73 opens the reset-all confirmation with yes and no, moves Cursor380 out of the
		// page, and sets CtrlSW to 90.
		if (this.EnterSW == 73 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("ErrCamera")).GetComponent<Camera>().enabled = true;
			((GameObject)GameObject.Find("ErrCube1")).transform.position = new Vector3(0f, 60f, 120f);
			((GameObject)GameObject.Find("ErrCursor")).transform.position = new Vector3(120f, -25f, 110f);
			((GameObject)GameObject.Find("Cursor380")).transform.position = new Vector3(0f, 0f, 100f);
			((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().lineSpacing = 1f;
			((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().text = "ゲームデータを全て初期状態に戻します" + '\n' + "本当によろしいですか？";
			CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrText"), this.ErrTP1);
			CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrTextY"), this.ErrTPy);
			CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrTextN"), this.ErrTPn);
			CPositionSet.GUIButtonPositionSetting(this.ErrBty, 0f);
			CPositionSet.GUIButtonPositionSetting(this.ErrBtn, 0f);
			this.CtrlSW = 90;
			this.EnterSW = 0;
			this.EnterCnt = 0;
			this.ErrorSW = 1;
		}
		// States 74 and 75 stage SvSozaiAuto as 0 and 1.
		if (this.EnterSW >= 74 && this.EnterSW <= 75 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("G04C21")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G04C22")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			if (this.EnterSW == 74)
			{
				((GameObject)GameObject.Find("G04C21")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvSozaiAuto = 0;
			}
			if (this.EnterSW == 75)
			{
				((GameObject)GameObject.Find("G04C22")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvSozaiAuto = 1;
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// This group is the other way round from the pairs above: state 76 stores 1 and state 77
		// stores 0 in SvKDBRateSW.
		if (this.EnterSW >= 76 && this.EnterSW <= 77 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("G04C31")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			((GameObject)GameObject.Find("G04C32")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			if (this.EnterSW == 76)
			{
				((GameObject)GameObject.Find("G04C31")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvKDBRateSW = 1;
			}
			if (this.EnterSW == 77)
			{
				((GameObject)GameObject.Find("G04C32")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				this.SvKDBRateSW = 0;
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// State 78 opens page 4 with CtrlSW 40, and state 79 opens page 5 with CtrlSW 50.
		if (this.EnterSW >= 78 && this.EnterSW <= 79 && this.EnterCnt >= this.SvKeyResponse)
		{
			this.ObjVisible();
			if (this.EnterSW == 78)
			{
				this.CtrlSW = 40;
				this.ObjSetting(4);
			}
			if (this.EnterSW == 79)
			{
				this.CtrlSW = 50;
				this.ObjSetting(5);
			}
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// State 101 starts a transfer. CtrlSW 40 becomes 41 before CDBDataSosin is called, and 50
		// becomes 51 before CDBDataJusin is called. A waiting message is shown, G05C20 to G05C22
		// are hidden, and the state moves to 103.
		if (this.EnterSW == 101 && this.EnterCnt >= this.SvKeyResponse)
		{
			if (this.CtrlSW == 40)
			{
				this.CtrlSW = 41;
				CDBDataSosin();
			}
			if (this.CtrlSW == 50)
			{
				this.CtrlSW = 51;
				CDBDataJusin();
			}
			CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("G05C11"), this.G5C11Ps);
			((GameObject)GameObject.Find("NameCube")).transform.position = new Vector3(0f, -118f, 100f);
			((GameObject)GameObject.Find("Cursor190")).transform.position = new Vector3(175f, 180f, 100f);
			((GameObject)GameObject.Find("G05C11")).GetComponent<GUIText>().text = "しばらくお待ちください";
			((GameObject)GameObject.Find("G05C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
			((GameObject)GameObject.Find("G05C20")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			((GameObject)GameObject.Find("G05C21")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			((GameObject)GameObject.Find("G05C22")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			this.EnterSW = 103;
			this.EnterCnt = 0;
		}
		// State 102 returns from a transfer page to page 3 with CtrlSW 30.
		if (this.EnterSW == 102 && this.EnterCnt >= this.SvKeyResponse)
		{
			this.ObjVisible();
			this.ObjSetting(3);
			this.CtrlSW = 30;
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// State 103 waits for StrResult to become non-empty. If StrResult is already non-empty
		// when 103 is entered, the result is shown on the first frame. The text chosen depends on
		// CtrlSW 41 or 51.
		if (this.EnterSW == 103 && this.StrResult != string.Empty)
		{
			if (this.CtrlSW == 41)
			{
				string text6 = string.Empty;
				CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("G05C11"), this.G5C11Ps);
				CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("G05C12"), this.G5C12Ps);
				// For CtrlSW 41, only "ok" counts as success; it shows the password in StrGetPass.
				// Any other value shows the send failure text.
				if (this.StrResult == "ok")
				{
					text6 = text6 + "正常に送信されました" + '\n';
					text6 = text6 + "パスワードは大事に保管してください" + '\n';
					text6 += "画面をタップするとタイトルに戻ります";
					((GameObject)GameObject.Find("G05C11")).GetComponent<GUIText>().text = "パスワード : " + this.StrGetPass;
					((GameObject)GameObject.Find("G05C12")).GetComponent<GUIText>().text = text6;
					((GameObject)GameObject.Find("G05C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
					((GameObject)GameObject.Find("G05C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				}
				else
				{
					text6 = text6 + "通信環境をご確認ください" + '\n';
					text6 += "画面をタップするとタイトルに戻ります";
					((GameObject)GameObject.Find("G05C11")).GetComponent<GUIText>().text = "データの送信に失敗しました";
					((GameObject)GameObject.Find("G05C12")).GetComponent<GUIText>().text = text6;
					((GameObject)GameObject.Find("G05C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
					((GameObject)GameObject.Find("G05C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				}
			}
			if (this.CtrlSW == 51)
			{
				string text7 = string.Empty;
				CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("G05C11"), this.G5C11Ps);
				CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("G05C12"), this.G5C12Ps);
				((GameObject)GameObject.Find("G05C20")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
				((GameObject)GameObject.Find("G05C21")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
				((GameObject)GameObject.Find("G05C22")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
				// For CtrlSW 51, there are three outcomes: "ok" is success, "ng" gives the
				// password hint text, and any other value gives the connection text.
				if (this.StrResult == "ok")
				{
					text7 = text7 + "正常に受信されました" + '\n';
					text7 += "画面をタップするとタイトルに戻ります";
					((GameObject)GameObject.Find("G05C11")).GetComponent<GUIText>().text = "データの受信に成功しました";
					((GameObject)GameObject.Find("G05C12")).GetComponent<GUIText>().text = text7;
					((GameObject)GameObject.Find("G05C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
					((GameObject)GameObject.Find("G05C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				}
				else if (this.StrResult == "ng")
				{
					text7 = text7 + "・パスワードをご確認ください" + '\n';
					text7 = text7 + "・パスワードは２４時間有効です" + '\n';
					text7 += "画面をタップするとタイトルに戻ります";
					((GameObject)GameObject.Find("G05C11")).GetComponent<GUIText>().text = "データの受信に失敗しました";
					((GameObject)GameObject.Find("G05C12")).GetComponent<GUIText>().text = text7;
					((GameObject)GameObject.Find("G05C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
					((GameObject)GameObject.Find("G05C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				}
				else
				{
					text7 = text7 + "通信環境をご確認ください" + '\n';
					text7 += "画面をタップするとタイトルに戻ります";
					((GameObject)GameObject.Find("G05C11")).GetComponent<GUIText>().text = "データの受信に失敗しました";
					((GameObject)GameObject.Find("G05C12")).GetComponent<GUIText>().text = text7;
					((GameObject)GameObject.Find("G05C11")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
					((GameObject)GameObject.Find("G05C12")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				}
			}
			// ErrorSW 3 marks that the result screen is showing, and EnterSW 0 ends the wait.
			this.ErrorSW = 3;
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// While no result has arrived, EnterCnt is wrapped back to 0 at 30000, so the counter
		// stays bounded. This wait has no timeout here.
		if (this.EnterSW == 103 && this.StrResult == string.Empty && this.EnterCnt >= 30000)
		{
			this.EnterCnt = 0;
		}
		// State 91 formats both CDB and KDB first, then writes the staged settings back into KDB
		// before saving. If the copies ran before the format, the reset would wipe the screen
		// settings as well.
		if (this.EnterSW == 91 && this.EnterCnt >= this.SvKeyResponse)
		{
			CDBInput.CDBFormat();
			KDBFormat();
			KDB.SaveAuto = this.SvSaveAuto;
			KDB.KDBEzySW = this.SvKDBEzySW;
			KDB.KDBItemSW = this.SvKDBItemSW;
			KDB.KDBSoukSW = this.SvKDBSoukSW;
			KDB.KDBMgcDisp = this.SvKDBMgcDisp;
			KDB.KeyResponse = this.SvKeyResponse;
			KDB.BtlResPonse = this.SvBtlResPonse;
			KDB.VolumeBGM = this.SvVolumeBGM;
			KDB.VolumeSE = this.SvVolumeSE;
			KDB.DayStepSW = this.SvDayStepSW;
			KDB.PtRankPos = this.SvPtRankPos;
			KDB.SozaiAuto = this.SvSozaiAuto;
			KDB.WireFrameSW = this.SvWireFrameSW;
			KDB.DgnMoveSW = this.SvDgnMoveSW;
			KDB.DgnSenkSW = this.SvDgnSenkSW;
			KDB.DgnSikaiSW = this.SvDgnSikaiSW;
			KDB.KDBRateSW = this.SvKDBRateSW;
			KDB.LDBData00 = this.SvDgnSpecSW;
			KDB.LDBData01 = this.SvKeyImgFlSW;
			KDB.LDBData02 = this.SvBbuttonRun;
			// All four outputs are written after KDB is rebuilt: the default CDB section, CDB, KDB
			// and LDB.
			CDBOutput.CDBOutputSectDefault();
			CDBOutput.CDBOutputSect();
			KDBOutput.KDBOutputSect();
			KDBOutput.LDBOutputSect();
			((GameObject)GameObject.Find("ErrCursor")).transform.position = new Vector3(0f, 4000f, 100f);
			((GameObject)GameObject.Find("ErrCube1")).transform.position = new Vector3(0f, 4000f, 120f);
			((GameObject)GameObject.Find("ErrCube")).transform.position = new Vector3(0f, 90f, 120f);
			((GameObject)GameObject.Find("ErrPoint")).transform.position = new Vector3(0f, 5f, 110f);
			((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().lineSpacing = 1f;
			((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().text = "ゲームデータを初期状態に戻しました。";
			((GameObject)GameObject.Find("ErrTextY")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			((GameObject)GameObject.Find("ErrTextN")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			// The finished message uses the message-only layout. ErrorSW 2 and CtrlSW 91 record
			// that this notice is showing.
			CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrText"), this.ErrTP);
			this.CtrlSW = 91;
			this.EnterSW = 0;
			this.EnterCnt = 0;
			this.ErrorSW = 2;
		}
		// State 92 closes the dialog, hides the error camera, and puts Cursor380 back on page 3
		// with CtrlSW 30.
		if (this.EnterSW == 92 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("ErrCamera")).GetComponent<Camera>().enabled = false;
			((GameObject)GameObject.Find("Cursor380")).transform.position = new Vector3(90f, -60f, -110f);
			this.CtrlSW = 30;
			this.EnterSW = 0;
			this.EnterCnt = 0;
			this.ErrorSW = 0;
		}
		// States 93, 113 and 123 all go to Title01 with BGMKeizoku 0. Unlike state 7, they do not
		// set ResetSW.
		if (this.EnterSW == 93 || this.EnterSW == 113 || this.EnterSW == 123)
		{
			if (this.EnterCnt >= this.SvKeyResponse)
			{
				KDB.BGMKeizoku = 0;
				Application.LoadLevel("Title01");
			}
		}
		// State 111 makes the backup. SavePathGet must run first so that KDB.SaveDataPath is set.
		// The copy overwrites any existing CDBbk.dat, and File.Copy throws if CDB.dat is absent.
		if (this.EnterSW == 111 && this.EnterCnt >= this.SvKeyResponse)
		{
			CPositionSet.SavePathGet();
			string sourceFileName = KDB.SaveDataPath + "/CDB.dat";
			string destFileName = KDB.SaveDataPath + "/CDBbk.dat";
			File.Copy(sourceFileName, destFileName, true);
			// The backup info is split on commas, and field 1 is shown. At least two
			// comma-separated fields are needed.
			string[] array = CDBInput.CDBbkInfo().Split(',');
			((GameObject)GameObject.Find("ErrCursor")).transform.position = new Vector3(0f, 4000f, 100f);
			((GameObject)GameObject.Find("ErrCube1")).transform.position = new Vector3(0f, 4000f, 120f);
			((GameObject)GameObject.Find("ErrCube")).transform.position = new Vector3(0f, 90f, 120f);
			((GameObject)GameObject.Find("ErrPoint")).transform.position = new Vector3(0f, 5f, 110f);
			((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().lineSpacing = 1f;
			((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().text = "退避しました" + '\n' + array[1] + '\n' + '\n' + "タイトル画面に戻ります";
			((GameObject)GameObject.Find("ErrTextY")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			((GameObject)GameObject.Find("ErrTextN")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrText"), this.ErrTP);
			this.CtrlSW = 111;
			this.EnterSW = 0;
			this.EnterCnt = 0;
			this.ErrorSW = 110;
		}
		// State 112 closes the backup dialog and returns to page 0, with Cursor190 on the backup
		// item and G01C41 recoloured.
		if (this.EnterSW == 112 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("ErrCamera")).GetComponent<Camera>().enabled = false;
			((GameObject)GameObject.Find("Cursor190")).transform.position = new Vector3(-15f, -100f, -110f);
			((GameObject)GameObject.Find("G01C41")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			this.CtrlSW = 0;
			this.EnterSW = 0;
			this.EnterCnt = 0;
			this.ErrorSW = 0;
		}
		// State 121 restores the backup by copying CDBbk.dat over CDB.dat. It then shows a notice
		// and sets ErrorSW to 120.
		if (this.EnterSW == 121 && this.EnterCnt >= this.SvKeyResponse)
		{
			CPositionSet.SavePathGet();
			string sourceFileName2 = KDB.SaveDataPath + "/CDBbk.dat";
			string destFileName2 = KDB.SaveDataPath + "/CDB.dat";
			File.Copy(sourceFileName2, destFileName2, true);
			((GameObject)GameObject.Find("ErrCursor")).transform.position = new Vector3(0f, 4000f, 100f);
			((GameObject)GameObject.Find("ErrCube1")).transform.position = new Vector3(0f, 4000f, 120f);
			((GameObject)GameObject.Find("ErrCube")).transform.position = new Vector3(0f, 90f, 120f);
			((GameObject)GameObject.Find("ErrPoint")).transform.position = new Vector3(0f, 5f, 110f);
			((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().lineSpacing = 1f;
			((GameObject)GameObject.Find("ErrText")).GetComponent<GUIText>().text = "復元しました" + '\n' + '\n' + "一度タイトル画面に戻ります";
			((GameObject)GameObject.Find("ErrTextY")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			((GameObject)GameObject.Find("ErrTextN")).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			CPositionSet.GUItextPositionSetTantai((GameObject)GameObject.Find("ErrText"), this.ErrTP);
			this.CtrlSW = 121;
			this.EnterSW = 0;
			this.EnterCnt = 0;
			this.ErrorSW = 120;
		}
		// State 122 closes the restore dialog and returns to page 0, with Cursor190 on the restore
		// item.
		if (this.EnterSW == 122 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("ErrCamera")).GetComponent<Camera>().enabled = false;
			((GameObject)GameObject.Find("Cursor190")).transform.position = new Vector3(175f, -100f, -110f);
			((GameObject)GameObject.Find("G01C42")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			this.CtrlSW = 0;
			this.EnterSW = 0;
			this.EnterCnt = 0;
			this.ErrorSW = 0;
		}
		// State 124 does the same as 122, and also moves ErrCube and ErrPoint to y 4000, where the
		// no-backup message had placed them in view.
		if (this.EnterSW == 124 && this.EnterCnt >= this.SvKeyResponse)
		{
			((GameObject)GameObject.Find("ErrCamera")).GetComponent<Camera>().enabled = false;
			((GameObject)GameObject.Find("ErrCube")).transform.position = new Vector3(0f, 4000f, 120f);
			((GameObject)GameObject.Find("ErrPoint")).transform.position = new Vector3(0f, 4000f, 100f);
			((GameObject)GameObject.Find("Cursor190")).transform.position = new Vector3(175f, -100f, -110f);
			((GameObject)GameObject.Find("G01C42")).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			this.CtrlSW = 0;
			this.EnterSW = 0;
			this.EnterCnt = 0;
			this.ErrorSW = 0;
		}
		// State 7001 waits on the global KDB.KeyResponse rather than SvKeyResponse.
		if (this.EnterSW == 7001 && this.EnterCnt >= KDB.KeyResponse)
		{
			// When LDBData13 is not 1, the page-4 labels and the headings are disabled, the
			// PrivacyPolicy prefab is loaded and instantiated, and ScriptPP is asked to display
			// page 13 under CtrlSW 7001.
			if (KDB.LDBData13 != 1)
			{
				string[] array2 = new string[]
				{
					"G04C10",
					"G04C11",
					"G04C12",
					"G04C20",
					"G04C21",
					"G04C22",
					"G04C30",
					"G04C31",
					"G04C32",
					"G04C40",
					"G04C41",
					"G04C50",
					"G04C51",
					"G04C52"
				};
				string[] array3 = new string[]
				{
					"G00C00",
					"G00C01",
					"G00C02",
					"G01C00",
					"G02C00",
					"G03C00",
					"G04C00"
				};
				// The loops use short counters, which is enough for these 14 and 7 names.
				for (short num2 = 0; num2 < array2.Length; num2 += 1)
				{
					((GameObject)GameObject.Find(array2[(int)num2])).GetComponent<GUIText>().enabled = false;
				}
				for (short num3 = 0; num3 < array3.Length; num3 += 1)
				{
					((GameObject)GameObject.Find(array3[(int)num3])).GetComponent<GUIText>().enabled = false;
				}
				if (UDB.DebugSW)
				{
					MonoBehaviour.print("Privacy-Policy-Object Instantiate!!");
				}
				GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("PrivacyPolicy", typeof(GameObject)));
				((GameObject)GameObject.Find("ScriptPP")).GetComponent<CPrivacy>().PPDisplay(13);
				this.CtrlSW = 7001;
				this.EnterSW = 0;
				this.EnterCnt = 0;
			}
			else
			{
				// When LDBData13 is 1, the state saved in PPEnterSV is resumed, and EnterCnt
				// restarts so that state waits its full delay.
				this.EnterSW = (short)this.PPEnterSV;
				this.EnterCnt = 0;
			}
		}
	}
}
