/*
 * Handles input for the CBattle component on each GUI pass. After integrity, help and camera
 * guards, it picks the current cursor object from CtrlSW and CtrlSWSub, keeps the background music
 * going, and collects one command code in num. That code can come from the on-screen key buttons,
 * Inkey, per-state hit rectangles, the wheel, touch-drag scrolling or KeySetProc. Codes 1 to 4
 * step the cursor on fixed 80-unit grids with wraparound, 5 turns the cursor's exact coordinates
 * into the code a tap on that item would give, and 6 jumps to the last item. Item codes pass an
 * availability check on a label's text or colour before being stored in EnterSW, and a nonzero
 * EnterSW (or KDB.QuitEntSW in the quit dialog) freezes later passes until it is reset.
 */
using UnityEngine;

public partial class CBattle : MonoBehaviour
{
	/// <summary>
	/// Unity calls OnGUI one or more times per frame, once per GUI event, so every test below runs
	/// on each of those passes, and GUI.Button reports true only on the event in which a click
	/// completes. Counters such as EnterCnt and BtKeyRes therefore count passes, not frames.
	/// </summary>
	private void OnGUI()
	{
		// Two guards come first. A non-positive UDB.UDB01Szk.ID[0] hands code 2 to
		// CKansu.memoryCrash, and a CDB.crashChk other than 1 hands it 1002; either way the pass
		// ends before any cursor, music or input work.
		if (UDB.UDB01Szk.ID[0] <= 0)
		{
			CKansu.memoryCrash(2);
			return;
		}
		if (CDB.crashChk != 1)
		{
			CKansu.memoryCrash(1002);
			return;
		}
		// While KDB.HelpDispSW is true the pass ends here, so nothing below runs: no blinking, no
		// music upkeep and no input.
		if (KDB.HelpDispSW)
		{
			return;
		}
		CPositionSet.HelpYudoTenmetu();
		CPositionSet.KeyImgDisp(88);
		// num holds this pass's command code, and 0 means nothing happened. num2 becomes 1 only in
		// states 31 to 36 with sub-state 2, and that flag enables the drag-scroll and tap logic
		// further down.
		short num = 0;
		short num2 = 0;
		// Cursor150's position is read before the cursor is chosen because, in states 31 to 36
		// sub-state 1, Cursor150's z decides the choice. At or below 0 Cursor150 is current; above
		// 0 Cursor300 takes over.
		GameObject gameObject = GameObject.Find("Cursor150");
		Vector3 position = gameObject.transform.position;
		this.BattleLight();
		// DebugOpt00 acts once: it is cleared right after its Btl.BtlDBDisp(0) call. DebugOpt01
		// keeps calling Btl.BtlDBDisp(1) and drawing a 960 by 640 label of UDB.wkArea.wkAreaStr[5]
		// on every pass while it stays true.
		if (this.DebugOpt00 == 1)
		{
			Btl.BtlDBDisp(0);
			this.DebugOpt00 = 0;
		}
		if (this.DebugOpt01)
		{
			Btl.BtlDBDisp(1);
			GUI.Label(new Rect(0f, 0f, 960f, 640f), UDB.wkArea.wkAreaStr[5]);
		}
		// If Camera, CameraSub and CameraSub1 are all disabled, the pass ends here. No cursor
		// blinks and no input is taken until one of them is enabled again.
		if (!GameObject.Find("Camera").GetComponent<Camera>().enabled && !GameObject.Find("CameraSub").GetComponent<Camera>().enabled && !GameObject.Find("CameraSub1").GetComponent<Camera>().enabled)
		{
			return;
		}
		// The cursor is chosen by independent ifs, so where two could match, the later one wins.
		// States not listed here, such as 17, 502 or 41 to 46 with sub-states 4 and 5, keep
		// Cursor150.
		if (this.CtrlSW == 501)
		{
			gameObject = GameObject.Find("Arrow");
		}
		if (this.CtrlSW >= 1 && this.CtrlSW <= 20)
		{
			gameObject = GameObject.Find("Cursor150");
		}
		if (this.CtrlSW >= 21 && this.CtrlSW <= 26)
		{
			gameObject = GameObject.Find("Cursor480");
		}
		// In sub-state 1, Cursor150 and Cursor300 take turns. The movement code parks the idle one
		// at z 100 and the active one at z -150, so a z at or below 0 marks the one to drive.
		if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 1 && position.z <= 0f)
		{
			gameObject = GameObject.Find("Cursor150");
		}
		if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 1 && position.z > 0f)
		{
			gameObject = GameObject.Find("Cursor300");
		}
		// Sub-state 2 uses the same z convention between Cursor290, which sits on the ten slot
		// positions, and Cursor190, which sits on the three-item bar at y -267.
		if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 2 && GameObject.Find("Cursor290").transform.position.z <= 0f)
		{
			gameObject = GameObject.Find("Cursor290");
		}
		if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 2 && GameObject.Find("Cursor290").transform.position.z > 0f)
		{
			gameObject = GameObject.Find("Cursor190");
		}
		if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 5)
		{
			gameObject = GameObject.Find("Cursor480");
		}
		if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 6)
		{
			gameObject = GameObject.Find("Cursor270");
		}
		if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 1)
		{
			gameObject = GameObject.Find("Cursor290");
		}
		if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 2)
		{
			gameObject = GameObject.Find("Cursor210");
		}
		if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 3)
		{
			gameObject = GameObject.Find("Cursor210");
		}
		if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 15)
		{
			gameObject = GameObject.Find("Cursor480");
		}
		if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 16)
		{
			gameObject = GameObject.Find("Cursor270");
		}
		// State 51 splits its cursor between Cursor080, for the two columns of rows, and
		// Cursor210, for the pair at y -235. Cursor080 is taken when Cursor210 sits at z 0 or
		// above, and the second test overrides that when Cursor080 is the parked one.
		if (this.CtrlSW == 51 && GameObject.Find("Cursor210").transform.position.z >= 0f)
		{
			gameObject = GameObject.Find("Cursor080");
		}
		if (this.CtrlSW == 51 && GameObject.Find("Cursor080").transform.position.z >= 0f)
		{
			gameObject = GameObject.Find("Cursor210");
		}
		if (this.CtrlSW == -999)
		{
			gameObject = GameObject.Find("QuitCursor");
		}
		// The chosen cursor blinks only while ErrorSW is 0. While BtKeyRes is 1 or more, Arrow
		// blinks as well.
		if (this.ErrorSW == 0)
		{
			CPositionSet.Tenmetu(gameObject);
		}
		if (this.BtKeyRes >= 1)
		{
			CPositionSet.Tenmetu(GameObject.Find("Arrow"));
		}
		// From here on, position is the chosen cursor's position. The movement and code-5 logic
		// compare it against exact float grid values, so every cursor must stay on those values
		// for keys to keep working.
		position = gameObject.transform.position;
		// Once a code is stored in EnterSW, every later pass counts in EnterCnt and returns here.
		// This method never clears EnterSW, so input stays frozen until EnterSW is set back to 0.
		if (this.EnterSW >= 1)
		{
			this.EnterCnt++;
			return;
		}
		// BtKeyRes counts down by one per pass only while it is between 1 and 300. A larger value
		// is left unchanged, and 0 means nothing is pending.
		if (this.BtKeyRes <= 300 && this.BtKeyRes >= 1)
		{
			this.BtKeyRes--;
		}
		if (KDB.KDB02CtrlBtn.Pkey[4] == 0f)
		{
			CPositionSet.KeyImagePositionSetting();
		}
		// Music upkeep runs on every unfrozen pass. In states 501 and 502, a stopped AudioSource
		// is given KDB.BGM09 on loop. Otherwise a looping clip is started when nothing plays, when
		// the clip is KDB.BGM06, or when KDB.BGM15 has played 1.67 seconds or more. Since the new
		// clip is neither BGM06 nor BGM15, this branch does not fire again on the next pass while
		// it plays.
		if (!GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().isPlaying && (this.CtrlSW == 501 || this.CtrlSW == 502))
		{
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM09;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().loop = true;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
		}
		else if ((GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().time >= 1.67f && GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM15) || !GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().isPlaying || GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM06)
		{
			// num3 becomes 1 when any of the four Btl.MnID entries equals 582, which selects
			// KDB.BGM12 instead of KDB.BGM07. Either clip loops and restarts from 0.2 seconds.
			short num3 = 0;
			if (Btl.MnID[0] == 582 || Btl.MnID[1] == 582 || Btl.MnID[2] == 582 || Btl.MnID[3] == 582)
			{
				num3 = 1;
			}
			if (num3 == 0)
			{
				GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM07;
			}
			if (num3 == 1)
			{
				GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM12;
			}
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().loop = true;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().time = 0.2f;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
		}
		// The eight key buttons share one pattern. Elements 4 to 7 of each KDB.KDB02CtrlBtn array
		// give the Rect's x, y, width and height, and a click sets num to that key's code (1 to 7,
		// or 9) and passes the same code to CPositionSet.KeyImgDisp. Codes 1 and 2 step the cursor
		// along y, 3 and 4 along x, 5 selects the item under the cursor and 6 jumps to the last
		// item.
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
		// A nonzero Inkey overrides any key button clicked on this pass. It is cleared at once, so
		// each stored value acts only once.
		if (this.Inkey != 0)
		{
			num = this.Inkey;
			this.Inkey = 0;
		}
		// While BtKeyRes is pending, a click anywhere on the screen, or any code from 1 to 6, only
		// clears it and ends the pass, so that input does not reach the cursor. Codes 7 and 9 and
		// an idle pass carry on.
		if (this.BtKeyRes >= 1)
		{
			if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, this.NonSty))
			{
				this.BtKeyRes = 0;
				return;
			}
			if (num >= 1 && num <= 6)
			{
				this.BtKeyRes = 0;
				return;
			}
		}
		// Every hit rectangle below keeps its x, y, width and height in elements 4 to 7. State 1
		// has a two-by-two grid: 11 and 12 on the row the cursor shows at y 80, and 131 and 132 on
		// the row at y 0, with the left column at x 55 and the right at 205. Code 5 derives the
		// same codes from those coordinates.
		if (this.CtrlSW == 1)
		{
			if (GUI.Button(new Rect(this.ComBt[4], this.ComBt[5], this.ComBt[6], this.ComBt[7]), string.Empty, this.NonSty))
			{
				num = 11;
			}
			if (GUI.Button(new Rect(this.ComRn[4], this.ComRn[5], this.ComRn[6], this.ComRn[7]), string.Empty, this.NonSty))
			{
				num = 12;
			}
			if (GUI.Button(new Rect(this.ComAt[4], this.ComAt[5], this.ComAt[6], this.ComAt[7]), string.Empty, this.NonSty))
			{
				num = 131;
			}
			if (GUI.Button(new Rect(this.ComRk[4], this.ComRk[5], this.ComRk[6], this.ComRk[7]), string.Empty, this.NonSty))
			{
				num = 132;
			}
		}
		// States 11 to 16 use Com01 to Com06 as a two-column, three-row grid, with codes 21 to 26
		// in reading order (left before right, top row first).
		if (this.CtrlSW >= 11 && this.CtrlSW <= 16)
		{
			if (GUI.Button(new Rect(this.Com01[4], this.Com01[5], this.Com01[6], this.Com01[7]), string.Empty, this.NonSty))
			{
				num = 21;
			}
			if (GUI.Button(new Rect(this.Com02[4], this.Com02[5], this.Com02[6], this.Com02[7]), string.Empty, this.NonSty))
			{
				num = 22;
			}
			if (GUI.Button(new Rect(this.Com03[4], this.Com03[5], this.Com03[6], this.Com03[7]), string.Empty, this.NonSty))
			{
				num = 23;
			}
			if (GUI.Button(new Rect(this.Com04[4], this.Com04[5], this.Com04[6], this.Com04[7]), string.Empty, this.NonSty))
			{
				num = 24;
			}
			if (GUI.Button(new Rect(this.Com05[4], this.Com05[5], this.Com05[6], this.Com05[7]), string.Empty, this.NonSty))
			{
				num = 25;
			}
			if (GUI.Button(new Rect(this.Com06[4], this.Com06[5], this.Com06[6], this.Com06[7]), string.Empty, this.NonSty))
			{
				num = 26;
			}
		}
		// State 17 has only two areas, codes 28 and 29, both on the single row that the cursor
		// shows at y 40.
		if (this.CtrlSW == 17 && GUI.Button(new Rect(this.ComBk[4], this.ComBk[5], this.ComBk[6], this.ComBk[7]), string.Empty, this.NonSty))
		{
			num = 28;
		}
		if (this.CtrlSW == 17 && GUI.Button(new Rect(this.ComHk[4], this.ComHk[5], this.ComHk[6], this.ComHk[7]), string.Empty, this.NonSty))
		{
			num = 29;
		}
		// Enemy rows 1 to 3 are live from Btl.MnLine 2 upward, row 4 from 3 and row 5 from 4, so
		// MnLine plus one rows can be tapped, and none when MnLine is below 2. The last live row
		// is then renamed 35. For example, with MnLine 2 a tap on row 3 gives 33, which becomes
		// 35, so the bottom row carries one code whatever MnLine is.
		if (this.CtrlSW >= 21 && this.CtrlSW <= 26)
		{
			if (Btl.MnLine >= 2 && GUI.Button(new Rect(this.Ene01[4], this.Ene01[5], this.Ene01[6], this.Ene01[7]), string.Empty, this.NonSty))
			{
				num = 31;
			}
			if (Btl.MnLine >= 2 && GUI.Button(new Rect(this.Ene02[4], this.Ene02[5], this.Ene02[6], this.Ene02[7]), string.Empty, this.NonSty))
			{
				num = 32;
			}
			if (Btl.MnLine >= 2 && GUI.Button(new Rect(this.Ene03[4], this.Ene03[5], this.Ene03[6], this.Ene03[7]), string.Empty, this.NonSty))
			{
				num = 33;
			}
			if (Btl.MnLine >= 3 && GUI.Button(new Rect(this.Ene04[4], this.Ene04[5], this.Ene04[6], this.Ene04[7]), string.Empty, this.NonSty))
			{
				num = 34;
			}
			if (Btl.MnLine >= 4 && GUI.Button(new Rect(this.Ene05[4], this.Ene05[5], this.Ene05[6], this.Ene05[7]), string.Empty, this.NonSty))
			{
				num = 35;
			}
			if (Btl.MnLine == 2 && num == 33)
			{
				num = 35;
			}
			if (Btl.MnLine == 3 && num == 34)
			{
				num = 35;
			}
		}
		// Sub-state 1 reuses Com01 to Com04 for codes 41 to 44 and adds Com07 as code 45, which is
		// the single item that Cursor300 covers.
		if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 1)
		{
			if (GUI.Button(new Rect(this.Com01[4], this.Com01[5], this.Com01[6], this.Com01[7]), string.Empty, this.NonSty))
			{
				num = 41;
			}
			if (GUI.Button(new Rect(this.Com02[4], this.Com02[5], this.Com02[6], this.Com02[7]), string.Empty, this.NonSty))
			{
				num = 42;
			}
			if (GUI.Button(new Rect(this.Com03[4], this.Com03[5], this.Com03[6], this.Com03[7]), string.Empty, this.NonSty))
			{
				num = 43;
			}
			if (GUI.Button(new Rect(this.Com04[4], this.Com04[5], this.Com04[6], this.Com04[7]), string.Empty, this.NonSty))
			{
				num = 44;
			}
			if (GUI.Button(new Rect(this.Com07[4], this.Com07[5], this.Com07[6], this.Com07[7]), string.Empty, this.NonSty))
			{
				num = 45;
			}
		}
		// In sub-state 2, wheel travel of 0.2 either way becomes code 1 or 2 and resets both wheel
		// values. The ten slot areas give 51 to 60, odd on the left and even on the right. They
		// are live only with the mouse, or with ten or fewer entries. A longer list under touch is
		// hit-tested later from the touch release point instead, so a drag is not read as a tap.
		if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 2)
		{
			num2 = 1;
			if (this.mouseSW || (!this.mouseSW && this.MgListLen <= 10))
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
				if (GUI.Button(new Rect(this.BLsb1L[4], this.BLsb1L[5], this.BLsb1L[6], this.BLsb1L[7]), string.Empty, this.NonSty))
				{
					num = 51;
				}
				if (GUI.Button(new Rect(this.BLsb1R[4], this.BLsb1R[5], this.BLsb1R[6], this.BLsb1R[7]), string.Empty, this.NonSty))
				{
					num = 52;
				}
				if (GUI.Button(new Rect(this.BLsb2L[4], this.BLsb2L[5], this.BLsb2L[6], this.BLsb2L[7]), string.Empty, this.NonSty))
				{
					num = 53;
				}
				if (GUI.Button(new Rect(this.BLsb2R[4], this.BLsb2R[5], this.BLsb2R[6], this.BLsb2R[7]), string.Empty, this.NonSty))
				{
					num = 54;
				}
				if (GUI.Button(new Rect(this.BLsb3L[4], this.BLsb3L[5], this.BLsb3L[6], this.BLsb3L[7]), string.Empty, this.NonSty))
				{
					num = 55;
				}
				if (GUI.Button(new Rect(this.BLsb3R[4], this.BLsb3R[5], this.BLsb3R[6], this.BLsb3R[7]), string.Empty, this.NonSty))
				{
					num = 56;
				}
				if (GUI.Button(new Rect(this.BLsb4L[4], this.BLsb4L[5], this.BLsb4L[6], this.BLsb4L[7]), string.Empty, this.NonSty))
				{
					num = 57;
				}
				if (GUI.Button(new Rect(this.BLsb4R[4], this.BLsb4R[5], this.BLsb4R[6], this.BLsb4R[7]), string.Empty, this.NonSty))
				{
					num = 58;
				}
				if (GUI.Button(new Rect(this.BLsb5L[4], this.BLsb5L[5], this.BLsb5L[6], this.BLsb5L[7]), string.Empty, this.NonSty))
				{
					num = 59;
				}
				if (GUI.Button(new Rect(this.BLsb5R[4], this.BLsb5R[5], this.BLsb5R[6], this.BLsb5R[7]), string.Empty, this.NonSty))
				{
					num = 60;
				}
			}
			// The three bar areas, codes 61 to 63, stay live whatever the input mode or list
			// length.
			if (GUI.Button(new Rect(this.BLstS1[4], this.BLstS1[5], this.BLstS1[6], this.BLstS1[7]), string.Empty, this.NonSty))
			{
				num = 61;
			}
			if (GUI.Button(new Rect(this.BLstS2[4], this.BLstS2[5], this.BLstS2[6], this.BLstS2[7]), string.Empty, this.NonSty))
			{
				num = 62;
			}
			if (GUI.Button(new Rect(this.BLstS3[4], this.BLstS3[5], this.BLstS3[6], this.BLstS3[7]), string.Empty, this.NonSty))
			{
				num = 63;
			}
		}
		// Sub-state 3 is a two-column, three-row grid on Com01 to Com06, with codes 64 to 69 in
		// reading order.
		if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 3)
		{
			if (GUI.Button(new Rect(this.Com01[4], this.Com01[5], this.Com01[6], this.Com01[7]), string.Empty, this.NonSty))
			{
				num = 64;
			}
			if (GUI.Button(new Rect(this.Com02[4], this.Com02[5], this.Com02[6], this.Com02[7]), string.Empty, this.NonSty))
			{
				num = 65;
			}
			if (GUI.Button(new Rect(this.Com03[4], this.Com03[5], this.Com03[6], this.Com03[7]), string.Empty, this.NonSty))
			{
				num = 66;
			}
			if (GUI.Button(new Rect(this.Com04[4], this.Com04[5], this.Com04[6], this.Com04[7]), string.Empty, this.NonSty))
			{
				num = 67;
			}
			if (GUI.Button(new Rect(this.Com05[4], this.Com05[5], this.Com05[6], this.Com05[7]), string.Empty, this.NonSty))
			{
				num = 68;
			}
			if (GUI.Button(new Rect(this.Com06[4], this.Com06[5], this.Com06[6], this.Com06[7]), string.Empty, this.NonSty))
			{
				num = 69;
			}
		}
		// Sub-state 5 repeats the enemy-row rule of states 21 to 26 with codes 71 to 75. With
		// MnLine 2 or 3, the bottom live row again becomes 75.
		if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 5)
		{
			if (Btl.MnLine >= 2 && GUI.Button(new Rect(this.Ene01[4], this.Ene01[5], this.Ene01[6], this.Ene01[7]), string.Empty, this.NonSty))
			{
				num = 71;
			}
			if (Btl.MnLine >= 2 && GUI.Button(new Rect(this.Ene02[4], this.Ene02[5], this.Ene02[6], this.Ene02[7]), string.Empty, this.NonSty))
			{
				num = 72;
			}
			if (Btl.MnLine >= 2 && GUI.Button(new Rect(this.Ene03[4], this.Ene03[5], this.Ene03[6], this.Ene03[7]), string.Empty, this.NonSty))
			{
				num = 73;
			}
			if (Btl.MnLine >= 3 && GUI.Button(new Rect(this.Ene04[4], this.Ene04[5], this.Ene04[6], this.Ene04[7]), string.Empty, this.NonSty))
			{
				num = 74;
			}
			if (Btl.MnLine >= 4 && GUI.Button(new Rect(this.Ene05[4], this.Ene05[5], this.Ene05[6], this.Ene05[7]), string.Empty, this.NonSty))
			{
				num = 75;
			}
			if (Btl.MnLine == 2 && num == 73)
			{
				num = 75;
			}
			if (Btl.MnLine == 3 && num == 74)
			{
				num = 75;
			}
		}
		// Sub-state 6 has seven areas, Ptm01 to Ptm07, with codes 81 to 87. Cursor270 covers them
		// from y 225 down to -255 in 80-unit steps.
		if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 6)
		{
			if (GUI.Button(new Rect(this.Ptm01[4], this.Ptm01[5], this.Ptm01[6], this.Ptm01[7]), string.Empty, this.NonSty))
			{
				num = 81;
			}
			if (GUI.Button(new Rect(this.Ptm02[4], this.Ptm02[5], this.Ptm02[6], this.Ptm02[7]), string.Empty, this.NonSty))
			{
				num = 82;
			}
			if (GUI.Button(new Rect(this.Ptm03[4], this.Ptm03[5], this.Ptm03[6], this.Ptm03[7]), string.Empty, this.NonSty))
			{
				num = 83;
			}
			if (GUI.Button(new Rect(this.Ptm04[4], this.Ptm04[5], this.Ptm04[6], this.Ptm04[7]), string.Empty, this.NonSty))
			{
				num = 84;
			}
			if (GUI.Button(new Rect(this.Ptm05[4], this.Ptm05[5], this.Ptm05[6], this.Ptm05[7]), string.Empty, this.NonSty))
			{
				num = 85;
			}
			if (GUI.Button(new Rect(this.Ptm06[4], this.Ptm06[5], this.Ptm06[6], this.Ptm06[7]), string.Empty, this.NonSty))
			{
				num = 86;
			}
			if (GUI.Button(new Rect(this.Ptm07[4], this.Ptm07[5], this.Ptm07[6], this.Ptm07[7]), string.Empty, this.NonSty))
			{
				num = 87;
			}
		}
		// Sub-state 1 of states 41 to 46 has twelve areas with codes 91 to 102. The handler ties
		// 91 to 95 to labels GIt01 to GIt05 in the left column, 96 to 100 to GIt06 to GIt10 in the
		// right, and 101 and 102 to GIt11 and GIt12 on the bottom row.
		if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 1)
		{
			if (GUI.Button(new Rect(this.It01B[4], this.It01B[5], this.It01B[6], this.It01B[7]), string.Empty, this.NonSty))
			{
				num = 91;
			}
			if (GUI.Button(new Rect(this.It02B[4], this.It02B[5], this.It02B[6], this.It02B[7]), string.Empty, this.NonSty))
			{
				num = 92;
			}
			if (GUI.Button(new Rect(this.It03B[4], this.It03B[5], this.It03B[6], this.It03B[7]), string.Empty, this.NonSty))
			{
				num = 93;
			}
			if (GUI.Button(new Rect(this.It04B[4], this.It04B[5], this.It04B[6], this.It04B[7]), string.Empty, this.NonSty))
			{
				num = 94;
			}
			if (GUI.Button(new Rect(this.It05B[4], this.It05B[5], this.It05B[6], this.It05B[7]), string.Empty, this.NonSty))
			{
				num = 95;
			}
			if (GUI.Button(new Rect(this.It06B[4], this.It06B[5], this.It06B[6], this.It06B[7]), string.Empty, this.NonSty))
			{
				num = 96;
			}
			if (GUI.Button(new Rect(this.It07B[4], this.It07B[5], this.It07B[6], this.It07B[7]), string.Empty, this.NonSty))
			{
				num = 97;
			}
			if (GUI.Button(new Rect(this.It08B[4], this.It08B[5], this.It08B[6], this.It08B[7]), string.Empty, this.NonSty))
			{
				num = 98;
			}
			if (GUI.Button(new Rect(this.It09B[4], this.It09B[5], this.It09B[6], this.It09B[7]), string.Empty, this.NonSty))
			{
				num = 99;
			}
			if (GUI.Button(new Rect(this.It10B[4], this.It10B[5], this.It10B[6], this.It10B[7]), string.Empty, this.NonSty))
			{
				num = 100;
			}
			if (GUI.Button(new Rect(this.It11B[4], this.It11B[5], this.It11B[6], this.It11B[7]), string.Empty, this.NonSty))
			{
				num = 101;
			}
			if (GUI.Button(new Rect(this.It12B[4], this.It12B[5], this.It12B[6], this.It12B[7]), string.Empty, this.NonSty))
			{
				num = 102;
			}
		}
		// Sub-states 2 and 3 share codes 105 to 108 but read different rectangles (the Br set
		// versus the Bl set). The handler then puts the cursor at x 130 for sub-state 2 and at
		// -130 for sub-state 3.
		if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 2)
		{
			if (GUI.Button(new Rect(this.It21Br[4], this.It21Br[5], this.It21Br[6], this.It21Br[7]), string.Empty, this.NonSty))
			{
				num = 105;
			}
			if (GUI.Button(new Rect(this.It22Br[4], this.It22Br[5], this.It22Br[6], this.It22Br[7]), string.Empty, this.NonSty))
			{
				num = 106;
			}
			if (GUI.Button(new Rect(this.It23Br[4], this.It23Br[5], this.It23Br[6], this.It23Br[7]), string.Empty, this.NonSty))
			{
				num = 107;
			}
			if (GUI.Button(new Rect(this.It24Br[4], this.It24Br[5], this.It24Br[6], this.It24Br[7]), string.Empty, this.NonSty))
			{
				num = 108;
			}
		}
		if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 3)
		{
			if (GUI.Button(new Rect(this.It21Bl[4], this.It21Bl[5], this.It21Bl[6], this.It21Bl[7]), string.Empty, this.NonSty))
			{
				num = 105;
			}
			if (GUI.Button(new Rect(this.It22Bl[4], this.It22Bl[5], this.It22Bl[6], this.It22Bl[7]), string.Empty, this.NonSty))
			{
				num = 106;
			}
			if (GUI.Button(new Rect(this.It23Bl[4], this.It23Bl[5], this.It23Bl[6], this.It23Bl[7]), string.Empty, this.NonSty))
			{
				num = 107;
			}
			if (GUI.Button(new Rect(this.It24Bl[4], this.It24Bl[5], this.It24Bl[6], this.It24Bl[7]), string.Empty, this.NonSty))
			{
				num = 108;
			}
		}
		// In sub-states 4 and 5, any click on the screen, and any code from -4 to 6 except 0,
		// becomes 109. The handler always stores 109.
		if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub >= 4 && this.CtrlSWSub <= 5)
		{
			if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, this.NonSty))
			{
				num = 109;
			}
			if (num >= -4 && num <= 6 && num != 0)
			{
				num = 109;
			}
		}
		// Sub-state 15 applies the enemy-row rule with codes 111 to 115, and the bottom live row
		// is renamed 115.
		if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 15)
		{
			if (Btl.MnLine >= 2 && GUI.Button(new Rect(this.Ene01[4], this.Ene01[5], this.Ene01[6], this.Ene01[7]), string.Empty, this.NonSty))
			{
				num = 111;
			}
			if (Btl.MnLine >= 2 && GUI.Button(new Rect(this.Ene02[4], this.Ene02[5], this.Ene02[6], this.Ene02[7]), string.Empty, this.NonSty))
			{
				num = 112;
			}
			if (Btl.MnLine >= 2 && GUI.Button(new Rect(this.Ene03[4], this.Ene03[5], this.Ene03[6], this.Ene03[7]), string.Empty, this.NonSty))
			{
				num = 113;
			}
			if (Btl.MnLine >= 3 && GUI.Button(new Rect(this.Ene04[4], this.Ene04[5], this.Ene04[6], this.Ene04[7]), string.Empty, this.NonSty))
			{
				num = 114;
			}
			if (Btl.MnLine >= 4 && GUI.Button(new Rect(this.Ene05[4], this.Ene05[5], this.Ene05[6], this.Ene05[7]), string.Empty, this.NonSty))
			{
				num = 115;
			}
			if (Btl.MnLine == 2 && num == 113)
			{
				num = 115;
			}
			if (Btl.MnLine == 3 && num == 114)
			{
				num = 115;
			}
		}
		// Sub-state 16 mirrors sub-state 6 on the same Ptm rectangles, with codes 121 to 127.
		if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 16)
		{
			if (GUI.Button(new Rect(this.Ptm01[4], this.Ptm01[5], this.Ptm01[6], this.Ptm01[7]), string.Empty, this.NonSty))
			{
				num = 121;
			}
			if (GUI.Button(new Rect(this.Ptm02[4], this.Ptm02[5], this.Ptm02[6], this.Ptm02[7]), string.Empty, this.NonSty))
			{
				num = 122;
			}
			if (GUI.Button(new Rect(this.Ptm03[4], this.Ptm03[5], this.Ptm03[6], this.Ptm03[7]), string.Empty, this.NonSty))
			{
				num = 123;
			}
			if (GUI.Button(new Rect(this.Ptm04[4], this.Ptm04[5], this.Ptm04[6], this.Ptm04[7]), string.Empty, this.NonSty))
			{
				num = 124;
			}
			if (GUI.Button(new Rect(this.Ptm05[4], this.Ptm05[5], this.Ptm05[6], this.Ptm05[7]), string.Empty, this.NonSty))
			{
				num = 125;
			}
			if (GUI.Button(new Rect(this.Ptm06[4], this.Ptm06[5], this.Ptm06[6], this.Ptm06[7]), string.Empty, this.NonSty))
			{
				num = 126;
			}
			if (GUI.Button(new Rect(this.Ptm07[4], this.Ptm07[5], this.Ptm07[6], this.Ptm07[7]), string.Empty, this.NonSty))
			{
				num = 127;
			}
		}
		// State 51 has two columns of six rows, codes 141 to 146 on the left and 151 to 156 on the
		// right, plus BRnEnt and BRnCel as 161 and 162 on the bottom row.
		if (this.CtrlSW == 51)
		{
			if (GUI.Button(new Rect(this.BRnk1L[4], this.BRnk1L[5], this.BRnk1L[6], this.BRnk1L[7]), string.Empty, this.NonSty))
			{
				num = 141;
			}
			if (GUI.Button(new Rect(this.BRnk2L[4], this.BRnk2L[5], this.BRnk2L[6], this.BRnk2L[7]), string.Empty, this.NonSty))
			{
				num = 142;
			}
			if (GUI.Button(new Rect(this.BRnk3L[4], this.BRnk3L[5], this.BRnk3L[6], this.BRnk3L[7]), string.Empty, this.NonSty))
			{
				num = 143;
			}
			if (GUI.Button(new Rect(this.BRnk4L[4], this.BRnk4L[5], this.BRnk4L[6], this.BRnk4L[7]), string.Empty, this.NonSty))
			{
				num = 144;
			}
			if (GUI.Button(new Rect(this.BRnk5L[4], this.BRnk5L[5], this.BRnk5L[6], this.BRnk5L[7]), string.Empty, this.NonSty))
			{
				num = 145;
			}
			if (GUI.Button(new Rect(this.BRnk6L[4], this.BRnk6L[5], this.BRnk6L[6], this.BRnk6L[7]), string.Empty, this.NonSty))
			{
				num = 146;
			}
			if (GUI.Button(new Rect(this.BRnk1M[4], this.BRnk1M[5], this.BRnk1M[6], this.BRnk1M[7]), string.Empty, this.NonSty))
			{
				num = 151;
			}
			if (GUI.Button(new Rect(this.BRnk2M[4], this.BRnk2M[5], this.BRnk2M[6], this.BRnk2M[7]), string.Empty, this.NonSty))
			{
				num = 152;
			}
			if (GUI.Button(new Rect(this.BRnk3M[4], this.BRnk3M[5], this.BRnk3M[6], this.BRnk3M[7]), string.Empty, this.NonSty))
			{
				num = 153;
			}
			if (GUI.Button(new Rect(this.BRnk4M[4], this.BRnk4M[5], this.BRnk4M[6], this.BRnk4M[7]), string.Empty, this.NonSty))
			{
				num = 154;
			}
			if (GUI.Button(new Rect(this.BRnk5M[4], this.BRnk5M[5], this.BRnk5M[6], this.BRnk5M[7]), string.Empty, this.NonSty))
			{
				num = 155;
			}
			if (GUI.Button(new Rect(this.BRnk6M[4], this.BRnk6M[5], this.BRnk6M[6], this.BRnk6M[7]), string.Empty, this.NonSty))
			{
				num = 156;
			}
			if (GUI.Button(new Rect(this.BRnEnt[4], this.BRnEnt[5], this.BRnEnt[6], this.BRnEnt[7]), string.Empty, this.NonSty))
			{
				num = 161;
			}
			if (GUI.Button(new Rect(this.BRnCel[4], this.BRnCel[5], this.BRnCel[6], this.BRnCel[7]), string.Empty, this.NonSty))
			{
				num = 162;
			}
		}
		// States 501 and 502 turn a click anywhere, or any code from -4 to 6 except 0, into the
		// state's own number, which the handler stores in EnterSW.
		if (this.CtrlSW == 501 || this.CtrlSW == 502)
		{
			if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, this.NonSty))
			{
				num = this.CtrlSW;
			}
			if (num >= -4 && num <= 6 && num != 0)
			{
				num = this.CtrlSW;
			}
		}
		// The quit dialog takes over the pass and always returns at its end, so nothing after it
		// runs in this state. Once KDB.QuitEntSW is set, later passes only count in
		// KDB.QuitEntCnt.
		if (this.CtrlSW == -999)
		{
			if (KDB.QuitEntSW >= 1)
			{
				KDB.QuitEntCnt++;
				return;
			}
			// A tap on EndYs stores 1 and a tap on EndNo stores 2. Key codes are handled in the
			// block after these two buttons.
			if (GUI.Button(new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), string.Empty, this.NonSty))
			{
				KDB.QuitEntSW = 1;
			}
			if (GUI.Button(new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), string.Empty, this.NonSty))
			{
				KDB.QuitEntSW = 2;
			}
			// Keys move QuitCursor between x -120 and 120. Codes 3 and 4 mirror x and play SE03,
			// code 5 stores 1 on the left and 2 on the right, and code 6 stores 2 from either
			// side. For example, at x 120 code 3 gives -120, and a following code 5 stores 1. The
			// cursor is written back at y -25 and z -120 for any nonzero code.
			if (num != 0)
			{
				float x = GameObject.Find("QuitCursor").transform.position.x;
				if (num == 3 || num == 4)
				{
					x *= -1f;
				}
				if (num == 3 || num == 4)
				{
					GameObject.Find("SEPlayer").SendMessage("SE03Play");
				}
				if (num == 5 && x == -120f)
				{
					KDB.QuitEntSW = 1;
				}
				if (num == 5 && x == 120f)
				{
					KDB.QuitEntSW = 2;
				}
				if (num == 6 && x == -120f)
				{
					KDB.QuitEntSW = 2;
				}
				if (num == 6 && x == 120f)
				{
					KDB.QuitEntSW = 2;
				}
				GameObject.Find("QuitCursor").transform.position = new Vector3(x, -25f, -120f);
			}
			// A stored choice snaps QuitCursor to its side and plays SE01, or SE02 when this
			// pass's code is 6. A tap on EndNo also stores 2, but num is 0 there, so it plays
			// SE01.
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
		// The EzySta area gives code 10. Code 10 is dropped to 0 in states 31 to 36 with sub-state
		// 2 or 6, and in states 41 to 46 with sub-states 1 to 3, so it has no effect there.
		if (GUI.Button(new Rect(this.EzySta[4], this.EzySta[5], this.EzySta[6], this.EzySta[7]), string.Empty, this.NonSty))
		{
			num = 10;
		}
		if (num == 10)
		{
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 2)
			{
				num = 0;
			}
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 6)
			{
				num = 0;
			}
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 1)
			{
				num = 0;
			}
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 2)
			{
				num = 0;
			}
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 3)
			{
				num = 0;
			}
		}
		// On every pass that gets this far, the text from PcComEzyDisp is first stored in
		// UDB.wkArea.wkAreaStr[9], and then CEzyStDisp is sent to Script_EzyStatus.
		UDB.wkArea.wkAreaStr[9] = this.PcComEzyDisp();
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		// Outside the scrolling list, leftover wheel travel is discarded. Without this, stale
		// travel could fire code 1 or 2 on the first pass after the list opens.
		if (num2 == 0 && this.InpWhlUpDw != 0f)
		{
			this.InpWhl = 0f;
			this.InpWhlUpDw = 0f;
		}
		// Drag scrolling runs only when the list has more than ten entries. num4 is one eighth of
		// the screen height, for example 80 on a 640-pixel screen, and it is the drag distance
		// needed for each two-entry step.
		if (num2 == 1 && this.MgListLen > 10)
		{
			short mgListPos = this.MgListPos;
			short num4 = (short)(Screen.height / 8);
			float num5 = 0f;
			float num6 = 0f;
			// Touch coordinates count y from the bottom, so y is flipped to GUI coordinates before
			// being compared with the CllSLD rectangle. Only touches inside that rectangle are
			// read.
			if (!this.mouseSW && Input.touchCount > 0)
			{
				Vector2 position2 = Input.GetTouch(0).position;
				position2.y = (float)Screen.height - position2.y;
				if (this.CllSLD[4] <= position2.x && this.CllSLD[4] + this.CllSLD[6] >= position2.x && this.CllSLD[5] <= position2.y && this.CllSLD[5] + this.CllSLD[7] >= position2.y)
				{
					if (Input.touchCount > 0)
					{
						// Began starts a drag with start and end equal and clears yMoveSw. Moved
						// updates the end. Ended resets both to 0 and keeps the release point in
						// num5 and num6 for the tap test below.
						if (Input.GetTouch(0).phase == TouchPhase.Began)
						{
							this.ySyuten = position2.y;
							this.ySiten = position2.y;
							this.yMoveSw = 0;
						}
					}
					if (Input.touchCount > 0)
					{
						if (Input.GetTouch(0).phase == TouchPhase.Moved)
						{
							this.ySyuten = position2.y;
						}
					}
					if (Input.touchCount > 0)
					{
						if (Input.GetTouch(0).phase == TouchPhase.Ended)
						{
							this.ySyuten = 0f;
							this.ySiten = 0f;
							num5 = position2.x;
							num6 = position2.y;
						}
					}
				}
			}
			// With the mouse, a press sets the start and holding updates the end. This branch does
			// not reset them on release.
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
			// A drag moves the list at most one step per pass. Example with num4 80: start 400 and
			// end 200 differ by 200, so MgListPos rises by 2 and the start becomes 320. The next
			// pass sees 120 and steps again, leaving the start at 240. The pass after sees 40 and
			// stops, for a total of 4.
			if (this.ySiten > this.ySyuten)
			{
				this.yMoveByo = this.ySiten - this.ySyuten;
				if (this.yMoveByo > num4)
				{
					this.MgListPos += 2;
					this.ySiten -= num4;
					this.yMoveSw = 1;
				}
			}
			// The opposite drag lowers MgListPos by 2 per step and moves the start the other way
			// by num4. yMoveSw marks that a step happened, which stops the release from counting
			// as a tap.
			if (this.ySiten <= this.ySyuten)
			{
				this.yMoveByo = this.ySyuten - this.ySiten;
				if (this.yMoveByo > num4)
				{
					this.MgListPos -= 2;
					this.ySiten += num4;
					this.yMoveSw = 1;
				}
			}
			// A changed position is clamped to the range 0 to MgListLen minus 10, for example 0 to
			// 6 for 16 entries. The list is then rebuilt by sending ItiranCreate to Script_Itiran
			// with the text "6," plus MgListPos, a comma and MgListSnd.
			if (this.MgListPos != mgListPos)
			{
				if (this.MgListPos < 0)
				{
					this.MgListPos = 0;
				}
				if (this.MgListPos > this.MgListLen - 10)
				{
					this.MgListPos = (short)(this.MgListLen - 10);
				}
				if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 2)
				{
					string valueStr = string.Concat(new object[]
					{
						"6,",
						this.MgListPos,
						",",
						this.MgListSnd
					});
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", valueStr);
				}
			}
			// A touch release counts as a tap only when no code has arrived and no scroll step has
			// happened since the touch began. The row comes from the left slot's y range, and the
			// column from whether x lies left of that row's right slot. Example: a release inside
			// row 2, left of BLsb2R[4], gives num7 3 and code 53, the same as tapping BLsb2L.
			if (!this.mouseSW && num == 0 && this.yMoveSw == 0)
			{
				short num7 = 0;
				if (this.BLsb1L[5] <= num6 && this.BLsb1L[5] + this.BLsb1L[7] >= num6 && this.BLsb1R[4] > num5)
				{
					num7 = 1;
				}
				if (this.BLsb1R[5] <= num6 && this.BLsb1R[5] + this.BLsb1R[7] >= num6 && this.BLsb1R[4] <= num5)
				{
					num7 = 2;
				}
				if (this.BLsb2L[5] <= num6 && this.BLsb2L[5] + this.BLsb2L[7] >= num6 && this.BLsb2R[4] > num5)
				{
					num7 = 3;
				}
				if (this.BLsb2R[5] <= num6 && this.BLsb2R[5] + this.BLsb2R[7] >= num6 && this.BLsb2R[4] <= num5)
				{
					num7 = 4;
				}
				if (this.BLsb3L[5] <= num6 && this.BLsb3L[5] + this.BLsb3L[7] >= num6 && this.BLsb3R[4] > num5)
				{
					num7 = 5;
				}
				if (this.BLsb3R[5] <= num6 && this.BLsb3R[5] + this.BLsb3R[7] >= num6 && this.BLsb3R[4] <= num5)
				{
					num7 = 6;
				}
				if (this.BLsb4L[5] <= num6 && this.BLsb4L[5] + this.BLsb4L[7] >= num6 && this.BLsb4R[4] > num5)
				{
					num7 = 7;
				}
				if (this.BLsb4R[5] <= num6 && this.BLsb4R[5] + this.BLsb4R[7] >= num6 && this.BLsb4R[4] <= num5)
				{
					num7 = 8;
				}
				if (this.BLsb5L[5] <= num6 && this.BLsb5L[5] + this.BLsb5L[7] >= num6 && this.BLsb5R[4] > num5)
				{
					num7 = 9;
				}
				if (this.BLsb5R[5] <= num6 && this.BLsb5R[5] + this.BLsb5R[7] >= num6 && this.BLsb5R[4] <= num5)
				{
					num7 = 10;
				}
				if (num7 >= 1)
				{
					num = (short)(num7 + 50);
				}
			}
		}
		// KeySetProc runs on every pass that reaches this point. When it returns 8, that code
		// replaces anything collected above.
		if (this.KeySetProc() == 8)
		{
			num = 8;
		}
		// From here num is dispatched. Codes 1 to 4 and 6 to 10 end the pass, while 5 turns the
		// cursor position into an item code and falls through to the item handlers at the end.
		if (num == 0)
		{
			return;
		}
		// Code 1 raises the current cursor's y by one 80-unit row, with a wrap that depends on the
		// state. SE03 plays whether or not any block matched.
		if (num == 1)
		{
			// State 1 has only the rows at y 80 and 0, so both codes 1 and 2 toggle between them.
			// The second test reads the local copy, which still holds the old y, so the toggle is
			// not undone.
			if (this.CtrlSW == 1)
			{
				if (position.y == 80f)
				{
					gameObject.transform.position = new Vector3(position.x, 0f, position.z);
				}
				if (position.y == 0f)
				{
					gameObject.transform.position = new Vector3(position.x, 80f, position.z);
				}
			}
			// Rows in states 11 to 16 are 80, 0 and -80, and going past the top wraps to -80.
			// Enemy rows are 246, 166, 86, 6 and -74, with the bottom row set by Btl.MnLine: 86
			// for 2, 6 for 3 and -74 for 4. Going past 246 wraps to that bottom row. Example:
			// MnLine 3 at 246 goes to 326 and lands on 6.
			if ((this.CtrlSW >= 11 && this.CtrlSW <= 16) || (this.CtrlSW >= 21 && this.CtrlSW <= 26))
			{
				position.y += 80f;
				if (this.CtrlSW >= 11 && this.CtrlSW <= 16 && position.y > 80f)
				{
					position.y = -80f;
				}
				if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && position.y > 246f && Btl.MnLine == 2)
				{
					position.y = 86f;
				}
				if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && position.y > 246f && Btl.MnLine == 3)
				{
					position.y = 6f;
				}
				if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && position.y > 246f && Btl.MnLine == 4)
				{
					position.y = -74f;
				}
				gameObject.transform.position = position;
			}
			// Sub-state 1 steps Cursor150 and hands over to Cursor300 at the bottom. A step above
			// 80 wraps to the -80 row with Cursor300 current and Cursor150 parked at z 100; any
			// other result keeps Cursor150 current. The current one gets layer 9 and the other
			// layer 0. num8 stops the second test from firing after the first one has set y to
			// -80.
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 1)
			{
				Vector3 position3 = GameObject.Find("Cursor150").transform.position;
				Vector3 position4 = GameObject.Find("Cursor300").transform.position;
				short num8 = 0;
				position3.y += 80f;
				if (position3.y > 80f && num8 == 0)
				{
					num8 = 1;
					position3.z = 100f;
					position4.z = -150f;
					position3.y = -80f;
				}
				if (position3.y <= 80f && num8 == 0)
				{
					num8 = 1;
					position3.z = -150f;
					position4.z = 100f;
				}
				GameObject.Find("Cursor150").transform.position = position3;
				GameObject.Find("Cursor300").transform.position = position4;
				if (position3.z <= 0f)
				{
					GameObject.Find("Cursor150").layer = 9;
					GameObject.Find("Cursor300").layer = 0;
				}
				if (position4.z <= 0f)
				{
					GameObject.Find("Cursor300").layer = 9;
					GameObject.Find("Cursor150").layer = 0;
				}
			}
			// At the top row (y 152), the list scrolls up two entries if MgListPos is above 0. At
			// 0, the cursor moves to the right end of the bar: Cursor190 goes to x 190 at z -110
			// and Cursor290 is parked at z 100. From the bar, the cursor goes to the right slot of
			// the last row and the list jumps to its end, MgListLen minus 10, floored at 0. Any
			// other row moves Cursor290 up 80.
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 2)
			{
				string valueStr2 = string.Empty;
				if (position.y == 152f && this.MgListPos == 0)
				{
					GameObject.Find("Cursor190").transform.position = new Vector3(190f, -267f, -110f);
					GameObject.Find("Cursor290").transform.position = new Vector3(-150f, -267f, 100f);
				}
				else if (position.y == 152f && this.MgListPos != 0)
				{
					this.MgListPos -= 2;
					if (this.MgListPos < 0)
					{
						this.MgListPos = 0;
					}
					valueStr2 = string.Concat(new object[]
					{
						"6,",
						this.MgListPos,
						",",
						this.MgListSnd
					});
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", valueStr2);
				}
				else if (position.y == -267f)
				{
					GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
					GameObject.Find("Cursor290").transform.position = new Vector3(140f, -168f, -110f);
					this.MgListPos = (short)(this.MgListLen - 10);
					if (this.MgListPos < 0)
					{
						this.MgListPos = 0;
					}
					valueStr2 = string.Concat(new object[]
					{
						"6,",
						this.MgListPos,
						",",
						this.MgListSnd
					});
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", valueStr2);
				}
				else
				{
					position.y += 80f;
					GameObject.Find("Cursor290").transform.position = position;
				}
				// Script_Assist1 receives MagicCursorPos with 1 after every list move in this
				// direction. Code 2 sends it with 2.
				GameObject.Find("Script_Assist1").SendMessage("MagicCursorPos", (short)1);
			}
			// Sub-state 3 uses the same three rows as states 11 to 16 and the same wrap from the
			// top to -80.
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 3)
			{
				position.y += 80f;
				if (position.y > 80f)
				{
					position.y = -80f;
				}
				gameObject.transform.position = position;
			}
			// Sub-state 5 uses the enemy-row wrap, which lands on the Btl.MnLine bottom row.
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 5)
			{
				position.y += 80f;
				if (position.y > 246f && Btl.MnLine == 2)
				{
					position.y = 86f;
				}
				if (position.y > 246f && Btl.MnLine == 3)
				{
					position.y = 6f;
				}
				if (position.y > 246f && Btl.MnLine == 4)
				{
					position.y = -74f;
				}
				gameObject.transform.position = position;
			}
			// Cursor270 covers seven rows from 225 down to -255, and going past 225 wraps to -255.
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 6)
			{
				position.y += 80f;
				if (position.y > 225f)
				{
					position.y = -255f;
				}
				gameObject.transform.position = position;
			}
			// The item rows are 130, 50, -30, -110 and -190, with -270 for the bottom pair. After
			// the step, the checks run in ascending y order, so a chain of slots with empty GIt
			// text is skipped in one move. Example: from -270 on the left with GIt05 and GIt04
			// empty, y goes to -190, then -110, then -30 and stops. An empty top slot wraps to
			// -270, as does any y above 130.
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 1)
			{
				position.y += 80f;
				if (position.x == -145f && position.y == -190f && GameObject.Find("GIt05").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -110f;
				}
				if (position.x == -145f && position.y == -110f && GameObject.Find("GIt04").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -30f;
				}
				if (position.x == -145f && position.y == -30f && GameObject.Find("GIt03").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = 50f;
				}
				if (position.x == -145f && position.y == 50f && GameObject.Find("GIt02").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = 130f;
				}
				if (position.x == -145f && position.y == 130f && GameObject.Find("GIt01").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -270f;
				}
				if (position.x == 145f && position.y == -190f && GameObject.Find("GIt10").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -110f;
				}
				if (position.x == 145f && position.y == -110f && GameObject.Find("GIt09").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -30f;
				}
				if (position.x == 145f && position.y == -30f && GameObject.Find("GIt08").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = 50f;
				}
				if (position.x == 145f && position.y == 50f && GameObject.Find("GIt07").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = 130f;
				}
				if (position.x == 145f && position.y == 130f && GameObject.Find("GIt06").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -270f;
				}
				if (position.y > 130f)
				{
					position.y = -270f;
				}
				GameObject.Find("Cursor290").transform.position = position;
			}
			// Cursor210 rows run from 40 down to -200, and going past 40 wraps to -200. The same
			// code serves sub-states 2 and 3.
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && (this.CtrlSWSub == 2 || this.CtrlSWSub == 3))
			{
				position.y += 80f;
				if (position.y > 40f)
				{
					position.y = -200f;
				}
				GameObject.Find("Cursor210").transform.position = position;
			}
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 15)
			{
				position.y += 80f;
				if (position.y > 246f && Btl.MnLine == 2)
				{
					position.y = 86f;
				}
				if (position.y > 246f && Btl.MnLine == 3)
				{
					position.y = 6f;
				}
				if (position.y > 246f && Btl.MnLine == 4)
				{
					position.y = -74f;
				}
				gameObject.transform.position = position;
			}
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 16)
			{
				position.y += 80f;
				if (position.y > 225f)
				{
					position.y = -255f;
				}
				gameObject.transform.position = position;
			}
			// In state 51 only Cursor080's y is stepped. Going past 245 moves it to -235, the
			// bottom row, and makes Cursor210 current (z -150, layer 9) while Cursor080 is parked
			// at z 100. Any other result keeps Cursor080 current. Cursor210 keeps its own x and y.
			if (this.CtrlSW == 51)
			{
				Vector3 position5 = GameObject.Find("Cursor080").transform.position;
				Vector3 position6 = GameObject.Find("Cursor210").transform.position;
				position5.y += 80f;
				if (position5.y > 245f)
				{
					position5.y = -235f;
					position5.z = 100f;
					position6.z = -150f;
					GameObject.Find("Cursor080").transform.position = position5;
					GameObject.Find("Cursor080").layer = 0;
					GameObject.Find("Cursor210").transform.position = position6;
					GameObject.Find("Cursor210").layer = 9;
				}
				else
				{
					position5.z = -150f;
					position6.z = 100f;
					GameObject.Find("Cursor080").transform.position = position5;
					GameObject.Find("Cursor080").layer = 9;
					GameObject.Find("Cursor210").transform.position = position6;
					GameObject.Find("Cursor210").layer = 0;
				}
			}
			// Every code-1 pass plays SE03 and ends here, whether or not any state block above
			// matched.
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		// Code 2 mirrors code 1: y drops by 80 and the wrap happens at the bottom.
		if (num == 2)
		{
			if (this.CtrlSW == 1)
			{
				if (position.y == 80f)
				{
					gameObject.transform.position = new Vector3(position.x, 0f, position.z);
				}
				if (position.y == 0f)
				{
					gameObject.transform.position = new Vector3(position.x, 80f, position.z);
				}
			}
			// Going below the enemy list's bottom row for the current MnLine (86, 6 or -74) wraps
			// to 246. Example: MnLine 2 at 86 goes to 6, which is below 86, so it lands on 246.
			if ((this.CtrlSW >= 11 && this.CtrlSW <= 16) || (this.CtrlSW >= 21 && this.CtrlSW <= 26))
			{
				position.y -= 80f;
				if (this.CtrlSW >= 11 && this.CtrlSW <= 16 && position.y < -80f)
				{
					position.y = 80f;
				}
				if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && position.y < 86f && Btl.MnLine == 2)
				{
					position.y = 246f;
				}
				if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && position.y < 6f && Btl.MnLine == 3)
				{
					position.y = 246f;
				}
				if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && position.y < -74f && Btl.MnLine == 4)
				{
					position.y = 246f;
				}
				gameObject.transform.position = position;
			}
			// Cursor150 going below -80 wraps to 80 and stays current, while landing exactly on
			// -80 hands over to Cursor300. Example: from y 0 a step down gives -80, so Cursor300
			// becomes current and Cursor150 stays at y -80, parked at z 100. That is why code 1
			// from Cursor300 puts Cursor150 back at y 0.
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 1)
			{
				Vector3 position7 = GameObject.Find("Cursor150").transform.position;
				Vector3 position8 = GameObject.Find("Cursor300").transform.position;
				short num9 = 0;
				position7.y -= 80f;
				if (position7.y < -80f && num9 == 0)
				{
					num9 = 1;
					position7.z = -150f;
					position8.z = 100f;
					position7.y = 80f;
				}
				if (position7.y == -80f && num9 == 0)
				{
					num9 = 1;
					position7.z = 100f;
					position8.z = -150f;
				}
				GameObject.Find("Cursor150").transform.position = position7;
				GameObject.Find("Cursor300").transform.position = position8;
				if (position7.z <= 0f)
				{
					GameObject.Find("Cursor150").layer = 9;
					GameObject.Find("Cursor300").layer = 0;
				}
				if (position8.z <= 0f)
				{
					GameObject.Find("Cursor300").layer = 9;
					GameObject.Find("Cursor150").layer = 0;
				}
			}
			// On the last row (y -168), the list scrolls down two entries while MgListPos is at
			// most MgListLen minus 11; beyond that, the cursor moves to the right end of the bar.
			// Example with 14 entries: 0 goes to 2, 2 goes to 4, and at 4 the next step reaches
			// the bar. From the bar, the cursor returns to the top-left slot and the list to
			// position 0.
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 2)
			{
				string valueStr3 = string.Empty;
				if (position.y == -168f && this.MgListPos > this.MgListLen - 11)
				{
					GameObject.Find("Cursor190").transform.position = new Vector3(190f, -267f, -110f);
					GameObject.Find("Cursor290").transform.position = new Vector3(-150f, -267f, 100f);
				}
				else if (position.y == -168f && this.MgListPos <= this.MgListLen - 11)
				{
					this.MgListPos += 2;
					valueStr3 = string.Concat(new object[]
					{
						"6,",
						this.MgListPos,
						",",
						this.MgListSnd
					});
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", valueStr3);
				}
				else if (position.y == -267f)
				{
					GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
					GameObject.Find("Cursor290").transform.position = new Vector3(-150f, 152f, -110f);
					this.MgListPos = 0;
					valueStr3 = string.Concat(new object[]
					{
						"6,",
						this.MgListPos,
						",",
						this.MgListSnd
					});
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", valueStr3);
				}
				else
				{
					position.y -= 80f;
					GameObject.Find("Cursor290").transform.position = position;
				}
				GameObject.Find("Script_Assist1").SendMessage("MagicCursorPos", (short)2);
			}
			// Sub-state 3 wraps from below -80 back to the top row at 80.
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 3)
			{
				position.y -= 80f;
				if (position.y < -80f)
				{
					position.y = 80f;
				}
				gameObject.transform.position = position;
			}
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 5)
			{
				position.y -= 80f;
				if (position.y < 86f && Btl.MnLine == 2)
				{
					position.y = 246f;
				}
				if (position.y < 6f && Btl.MnLine == 3)
				{
					position.y = 246f;
				}
				if (position.y < -74f && Btl.MnLine == 4)
				{
					position.y = 246f;
				}
				gameObject.transform.position = position;
			}
			// Cursor270 going below -255 wraps to 225, the first of its seven rows.
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 6)
			{
				position.y -= 80f;
				if (position.y < -255f)
				{
					position.y = 225f;
				}
				gameObject.transform.position = position;
			}
			// Going down, a step onto a slot whose GIt label has empty text goes straight to the
			// bottom row at -270, and going below -270 wraps to 130.
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 1)
			{
				position.y -= 80f;
				if (position.x == -145f && position.y == 130f && GameObject.Find("GIt01").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -270f;
				}
				if (position.x == -145f && position.y == 50f && GameObject.Find("GIt02").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -270f;
				}
				if (position.x == -145f && position.y == -30f && GameObject.Find("GIt03").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -270f;
				}
				if (position.x == -145f && position.y == -110f && GameObject.Find("GIt04").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -270f;
				}
				if (position.x == -145f && position.y == -190f && GameObject.Find("GIt05").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -270f;
				}
				if (position.x == 145f && position.y == 130f && GameObject.Find("GIt06").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -270f;
				}
				if (position.x == 145f && position.y == 50f && GameObject.Find("GIt07").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -270f;
				}
				if (position.x == 145f && position.y == -30f && GameObject.Find("GIt08").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -270f;
				}
				if (position.x == 145f && position.y == -110f && GameObject.Find("GIt09").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -270f;
				}
				if (position.x == 145f && position.y == -190f && GameObject.Find("GIt10").GetComponent<GUIText>().text == string.Empty)
				{
					position.y = -270f;
				}
				if (position.y < -270f)
				{
					position.y = 130f;
				}
				GameObject.Find("Cursor290").transform.position = position;
			}
			// Cursor210 going below -200 wraps to 40.
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && (this.CtrlSWSub == 2 || this.CtrlSWSub == 3))
			{
				position.y -= 80f;
				if (position.y < -200f)
				{
					position.y = 40f;
				}
				GameObject.Find("Cursor210").transform.position = position;
			}
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 15)
			{
				position.y -= 80f;
				if (position.y < 86f && Btl.MnLine == 2)
				{
					position.y = 246f;
				}
				if (position.y < 6f && Btl.MnLine == 3)
				{
					position.y = 246f;
				}
				if (position.y < -74f && Btl.MnLine == 4)
				{
					position.y = 246f;
				}
				gameObject.transform.position = position;
			}
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 16)
			{
				position.y -= 80f;
				if (position.y < -255f)
				{
					position.y = 225f;
				}
				gameObject.transform.position = position;
			}
			// In state 51 going down, a y below -235 wraps to 245. A y below -155, which on this
			// grid can only be -235, makes Cursor210 current; any other y keeps Cursor080 current.
			if (this.CtrlSW == 51)
			{
				Vector3 position9 = GameObject.Find("Cursor080").transform.position;
				Vector3 position10 = GameObject.Find("Cursor210").transform.position;
				position9.y -= 80f;
				if (position9.y < -235f)
				{
					position9.y = 245f;
				}
				if (position9.y < -155f)
				{
					position9.z = 100f;
					position10.z = -150f;
					GameObject.Find("Cursor080").transform.position = position9;
					GameObject.Find("Cursor080").layer = 0;
					GameObject.Find("Cursor210").transform.position = position10;
					GameObject.Find("Cursor210").layer = 9;
				}
				else
				{
					position9.z = -150f;
					position10.z = 100f;
					GameObject.Find("Cursor080").transform.position = position9;
					GameObject.Find("Cursor080").layer = 9;
					GameObject.Find("Cursor210").transform.position = position10;
					GameObject.Find("Cursor210").layer = 0;
				}
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		// Code 3 moves along x. States 1 and 11 to 16 toggle x between 55 and 205, state 17 does
		// the same but always on row 40, sub-state 1 toggles only on rows at or above 0 (leaving
		// Cursor300 at -80 alone), and sub-state 3 toggles on all rows. Each pair of tests reads
		// the local copy, so the second test never undoes the first.
		if (num == 3)
		{
			if (this.CtrlSW == 1 && position.x == 55f)
			{
				gameObject.transform.position = new Vector3(205f, position.y, -150f);
			}
			if (this.CtrlSW == 1 && position.x == 205f)
			{
				gameObject.transform.position = new Vector3(55f, position.y, -150f);
			}
			if (this.CtrlSW == 17 && position.x == 55f)
			{
				gameObject.transform.position = new Vector3(205f, 40f, -150f);
			}
			if (this.CtrlSW == 17 && position.x == 205f)
			{
				gameObject.transform.position = new Vector3(55f, 40f, -150f);
			}
			if (this.CtrlSW >= 11 && this.CtrlSW <= 16 && position.x == 55f)
			{
				gameObject.transform.position = new Vector3(205f, position.y, -150f);
			}
			if (this.CtrlSW >= 11 && this.CtrlSW <= 16 && position.x == 205f)
			{
				gameObject.transform.position = new Vector3(55f, position.y, -150f);
			}
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 1 && position.y >= 0f && position.x == 55f)
			{
				gameObject.transform.position = new Vector3(205f, position.y, -150f);
			}
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 1 && position.y >= 0f && position.x == 205f)
			{
				gameObject.transform.position = new Vector3(55f, position.y, -150f);
			}
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 3 && position.y >= -80f && position.x == 55f)
			{
				gameObject.transform.position = new Vector3(205f, position.y, -150f);
			}
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 3 && position.y >= -80f && position.x == 205f)
			{
				gameObject.transform.position = new Vector3(55f, position.y, -150f);
			}
			// In the list, rows at or above -168 toggle x between -150 and 140. On the bar, code 3
			// cycles x from 190 to 0, from 0 to -190, and from -190 back to 190. These tests read
			// the cursor's current x rather than the local copy being changed, so only one of them
			// applies.
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 2)
			{
				if (position.y >= -168f && gameObject.transform.position.x == -150f)
				{
					position.x = 140f;
				}
				if (position.y >= -168f && gameObject.transform.position.x == 140f)
				{
					position.x = -150f;
				}
				if (position.y == -267f && gameObject.transform.position.x == -190f)
				{
					position.x = 190f;
				}
				if (position.y == -267f && gameObject.transform.position.x == 0f)
				{
					position.x = -190f;
				}
				if (position.y == -267f && gameObject.transform.position.x == 190f)
				{
					position.x = 0f;
				}
				gameObject.transform.position = position;
				GameObject.Find("Script_Assist1").SendMessage("MagicCursorPos", (short)1);
				// position is read again after the message, so any later code sees where the
				// cursor now is.
				position = gameObject.transform.position;
			}
			// In the item grid, moving from left to right stays on the left when the GIt06 to
			// GIt10 slot on that row has empty text, and moving from right to left checks GIt01 to
			// GIt05 the same way. The bottom row at -270 always toggles.
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 1)
			{
				if (position.x == -145f)
				{
					position.x = 145f;
					if (position.x == 145f && position.y == 130f && GameObject.Find("GIt06").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -145f;
					}
					if (position.x == 145f && position.y == 50f && GameObject.Find("GIt07").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -145f;
					}
					if (position.x == 145f && position.y == -30f && GameObject.Find("GIt08").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -145f;
					}
					if (position.x == 145f && position.y == -110f && GameObject.Find("GIt09").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -145f;
					}
					if (position.x == 145f && position.y == -190f && GameObject.Find("GIt10").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -145f;
					}
				}
				else
				{
					position.x = -145f;
					if (position.x == -145f && position.y == 130f && GameObject.Find("GIt01").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = 145f;
					}
					if (position.x == -145f && position.y == 50f && GameObject.Find("GIt02").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = 145f;
					}
					if (position.x == -145f && position.y == -30f && GameObject.Find("GIt03").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = 145f;
					}
					if (position.x == -145f && position.y == -110f && GameObject.Find("GIt04").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = 145f;
					}
					if (position.x == -145f && position.y == -190f && GameObject.Find("GIt05").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = 145f;
					}
				}
				gameObject.transform.position = position;
			}
			// State 51 toggles Cursor080 between x -205 and -125, and Cursor210 between -105 and
			// 105, both at once, whichever is current. The tests read copies taken before the
			// writes, so a toggle is not undone.
			if (this.CtrlSW == 51)
			{
				Vector3 position11 = GameObject.Find("Cursor080").transform.position;
				Vector3 position12 = GameObject.Find("Cursor210").transform.position;
				if (position11.x == -205f)
				{
					GameObject.Find("Cursor080").transform.position = new Vector3(-125f, position11.y, position11.z);
				}
				if (position11.x == -125f)
				{
					GameObject.Find("Cursor080").transform.position = new Vector3(-205f, position11.y, position11.z);
				}
				if (position12.x == -105f)
				{
					GameObject.Find("Cursor210").transform.position = new Vector3(105f, position12.y, position12.z);
				}
				if (position12.x == 105f)
				{
					GameObject.Find("Cursor210").transform.position = new Vector3(-105f, position12.y, position12.z);
				}
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		else if (num == 4)
		{
			// Code 4 repeats code 3 except on the list's bar, where x cycles from -190 to 0, from
			// 0 to 190, and from 190 back to -190, and MagicCursorPos is sent with 2.
			if (this.CtrlSW == 1 && position.x == 55f)
			{
				gameObject.transform.position = new Vector3(205f, position.y, -150f);
			}
			if (this.CtrlSW == 1 && position.x == 205f)
			{
				gameObject.transform.position = new Vector3(55f, position.y, -150f);
			}
			if (this.CtrlSW == 17 && position.x == 55f)
			{
				gameObject.transform.position = new Vector3(205f, 40f, -150f);
			}
			if (this.CtrlSW == 17 && position.x == 205f)
			{
				gameObject.transform.position = new Vector3(55f, 40f, -150f);
			}
			if (this.CtrlSW >= 11 && this.CtrlSW <= 16 && position.x == 55f)
			{
				gameObject.transform.position = new Vector3(205f, position.y, -150f);
			}
			if (this.CtrlSW >= 11 && this.CtrlSW <= 16 && position.x == 205f)
			{
				gameObject.transform.position = new Vector3(55f, position.y, -150f);
			}
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 1 && position.y >= 0f && position.x == 55f)
			{
				gameObject.transform.position = new Vector3(205f, position.y, -150f);
			}
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 1 && position.y >= 0f && position.x == 205f)
			{
				gameObject.transform.position = new Vector3(55f, position.y, -150f);
			}
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 3 && position.y >= -80f && position.x == 55f)
			{
				gameObject.transform.position = new Vector3(205f, position.y, -150f);
			}
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 3 && position.y >= -80f && position.x == 205f)
			{
				gameObject.transform.position = new Vector3(55f, position.y, -150f);
			}
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36 && this.CtrlSWSub == 2)
			{
				if (position.y >= -168f && gameObject.transform.position.x == -150f)
				{
					position.x = 140f;
				}
				if (position.y >= -168f && gameObject.transform.position.x == 140f)
				{
					position.x = -150f;
				}
				if (position.y == -267f && gameObject.transform.position.x == -190f)
				{
					position.x = 0f;
				}
				if (position.y == -267f && gameObject.transform.position.x == 0f)
				{
					position.x = 190f;
				}
				if (position.y == -267f && gameObject.transform.position.x == 190f)
				{
					position.x = -190f;
				}
				gameObject.transform.position = position;
				GameObject.Find("Script_Assist1").SendMessage("MagicCursorPos", (short)2);
				position = gameObject.transform.position;
			}
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46 && this.CtrlSWSub == 1)
			{
				if (position.x == -145f)
				{
					position.x = 145f;
					if (position.x == 145f && position.y == 130f && GameObject.Find("GIt06").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -145f;
					}
					if (position.x == 145f && position.y == 50f && GameObject.Find("GIt07").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -145f;
					}
					if (position.x == 145f && position.y == -30f && GameObject.Find("GIt08").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -145f;
					}
					if (position.x == 145f && position.y == -110f && GameObject.Find("GIt09").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -145f;
					}
					if (position.x == 145f && position.y == -190f && GameObject.Find("GIt10").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = -145f;
					}
				}
				else
				{
					position.x = -145f;
					if (position.x == -145f && position.y == 130f && GameObject.Find("GIt01").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = 145f;
					}
					if (position.x == -145f && position.y == 50f && GameObject.Find("GIt02").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = 145f;
					}
					if (position.x == -145f && position.y == -30f && GameObject.Find("GIt03").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = 145f;
					}
					if (position.x == -145f && position.y == -110f && GameObject.Find("GIt04").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = 145f;
					}
					if (position.x == -145f && position.y == -190f && GameObject.Find("GIt05").GetComponent<GUIText>().text == string.Empty)
					{
						position.x = 145f;
					}
				}
				gameObject.transform.position = position;
			}
			if (this.CtrlSW == 51)
			{
				Vector3 position13 = GameObject.Find("Cursor080").transform.position;
				Vector3 position14 = GameObject.Find("Cursor210").transform.position;
				if (position13.x == -205f)
				{
					GameObject.Find("Cursor080").transform.position = new Vector3(-125f, position13.y, position13.z);
				}
				if (position13.x == -125f)
				{
					GameObject.Find("Cursor080").transform.position = new Vector3(-205f, position13.y, position13.z);
				}
				if (position14.x == -105f)
				{
					GameObject.Find("Cursor210").transform.position = new Vector3(105f, position14.y, position14.z);
				}
				if (position14.x == 105f)
				{
					GameObject.Find("Cursor210").transform.position = new Vector3(-105f, position14.y, position14.z);
				}
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		else if (num == 5)
		{
			// Code 5 reads the cursor's exact coordinates and sets num to the code a tap on that
			// item would give. It then falls through to the item handlers, so keys and taps share
			// one path. Example: in state 1 a cursor at (205, 0) gives 132. If no coordinate
			// matches, num stays 5 and no handler acts.
			if (this.CtrlSW == 1 && position.x == 55f && position.y == 80f)
			{
				num = 11;
			}
			if (this.CtrlSW == 1 && position.x == 205f && position.y == 80f)
			{
				num = 12;
			}
			if (this.CtrlSW == 1 && position.x == 55f && position.y == 0f)
			{
				num = 131;
			}
			if (this.CtrlSW == 1 && position.x == 205f && position.y == 0f)
			{
				num = 132;
			}
			if (this.CtrlSW == 17 && position.x == 55f)
			{
				num = 28;
			}
			if (this.CtrlSW == 17 && position.x == 205f)
			{
				num = 29;
			}
			if (this.CtrlSW >= 11 && this.CtrlSW <= 16 && position.x == 55f && position.y == 80f)
			{
				num = 21;
			}
			if (this.CtrlSW >= 11 && this.CtrlSW <= 16 && position.x == 205f && position.y == 80f)
			{
				num = 22;
			}
			if (this.CtrlSW >= 11 && this.CtrlSW <= 16 && position.x == 55f && position.y == 0f)
			{
				num = 23;
			}
			if (this.CtrlSW >= 11 && this.CtrlSW <= 16 && position.x == 205f && position.y == 0f)
			{
				num = 24;
			}
			if (this.CtrlSW >= 11 && this.CtrlSW <= 16 && position.x == 55f && position.y == -80f)
			{
				num = 25;
			}
			if (this.CtrlSW >= 11 && this.CtrlSW <= 16 && position.x == 205f && position.y == -80f)
			{
				num = 26;
			}
			// Enemy rows map from y 246, 166, 86, 6 and -74 to codes 31 to 35. A 33 or 34 on the
			// bottom row is renamed 35 by the handler when MnLine is 2 or 3.
			if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && position.y == 246f)
			{
				num = 31;
			}
			if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && position.y == 166f)
			{
				num = 32;
			}
			if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && position.y == 86f)
			{
				num = 33;
			}
			if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && position.y == 6f)
			{
				num = 34;
			}
			if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && position.y == -74f)
			{
				num = 35;
			}
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36)
			{
				if (this.CtrlSWSub == 1 && position.x == 55f && position.y == 80f)
				{
					num = 41;
				}
				if (this.CtrlSWSub == 1 && position.x == 205f && position.y == 80f)
				{
					num = 42;
				}
				if (this.CtrlSWSub == 1 && position.x == 55f && position.y == 0f)
				{
					num = 43;
				}
				if (this.CtrlSWSub == 1 && position.x == 205f && position.y == 0f)
				{
					num = 44;
				}
				if (this.CtrlSWSub == 1 && position.x == 130f && position.y == -80f)
				{
					num = 45;
				}
				// List slots map from x -150 and 140 and y 152, 72, -8, -88 and -168 to codes 51
				// to 60. The bar at y -267 maps from x -190, 0 and 190 to 61, 62 and 63.
				if (this.CtrlSWSub == 2 && position.y == 152f && position.x == -150f)
				{
					num = 51;
				}
				if (this.CtrlSWSub == 2 && position.y == 152f && position.x == 140f)
				{
					num = 52;
				}
				if (this.CtrlSWSub == 2 && position.y == 72f && position.x == -150f)
				{
					num = 53;
				}
				if (this.CtrlSWSub == 2 && position.y == 72f && position.x == 140f)
				{
					num = 54;
				}
				if (this.CtrlSWSub == 2 && position.y == -8f && position.x == -150f)
				{
					num = 55;
				}
				if (this.CtrlSWSub == 2 && position.y == -8f && position.x == 140f)
				{
					num = 56;
				}
				if (this.CtrlSWSub == 2 && position.y == -88f && position.x == -150f)
				{
					num = 57;
				}
				if (this.CtrlSWSub == 2 && position.y == -88f && position.x == 140f)
				{
					num = 58;
				}
				if (this.CtrlSWSub == 2 && position.y == -168f && position.x == -150f)
				{
					num = 59;
				}
				if (this.CtrlSWSub == 2 && position.y == -168f && position.x == 140f)
				{
					num = 60;
				}
				if (this.CtrlSWSub == 2 && position.y == -267f && position.x == -190f)
				{
					num = 61;
				}
				if (this.CtrlSWSub == 2 && position.y == -267f && position.x == 0f)
				{
					num = 62;
				}
				if (this.CtrlSWSub == 2 && position.y == -267f && position.x == 190f)
				{
					num = 63;
				}
				if (this.CtrlSWSub == 3 && position.x == 55f && position.y == 80f)
				{
					num = 64;
				}
				if (this.CtrlSWSub == 3 && position.x == 205f && position.y == 80f)
				{
					num = 65;
				}
				if (this.CtrlSWSub == 3 && position.x == 55f && position.y == 0f)
				{
					num = 66;
				}
				if (this.CtrlSWSub == 3 && position.x == 205f && position.y == 0f)
				{
					num = 67;
				}
				if (this.CtrlSWSub == 3 && position.x == 55f && position.y == -80f)
				{
					num = 68;
				}
				if (this.CtrlSWSub == 3 && position.x == 205f && position.y == -80f)
				{
					num = 69;
				}
				if (this.CtrlSWSub == 5 && position.y == 246f)
				{
					num = 71;
				}
				if (this.CtrlSWSub == 5 && position.y == 166f)
				{
					num = 72;
				}
				if (this.CtrlSWSub == 5 && position.y == 86f)
				{
					num = 73;
				}
				if (this.CtrlSWSub == 5 && position.y == 6f)
				{
					num = 74;
				}
				if (this.CtrlSWSub == 5 && position.y == -74f)
				{
					num = 75;
				}
				// Cursor270's rows, y 225 down to -255, map to codes 81 to 87 in order.
				if (this.CtrlSWSub == 6 && position.y == 225f)
				{
					num = 81;
				}
				if (this.CtrlSWSub == 6 && position.y == 145f)
				{
					num = 82;
				}
				if (this.CtrlSWSub == 6 && position.y == 65f)
				{
					num = 83;
				}
				if (this.CtrlSWSub == 6 && position.y == -15f)
				{
					num = 84;
				}
				if (this.CtrlSWSub == 6 && position.y == -95f)
				{
					num = 85;
				}
				if (this.CtrlSWSub == 6 && position.y == -175f)
				{
					num = 86;
				}
				if (this.CtrlSWSub == 6 && position.y == -255f)
				{
					num = 87;
				}
			}
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46)
			{
				if (this.CtrlSWSub == 1 && position.x == -145f && position.y == 130f)
				{
					num = 91;
				}
				if (this.CtrlSWSub == 1 && position.x == -145f && position.y == 50f)
				{
					num = 92;
				}
				if (this.CtrlSWSub == 1 && position.x == -145f && position.y == -30f)
				{
					num = 93;
				}
				if (this.CtrlSWSub == 1 && position.x == -145f && position.y == -110f)
				{
					num = 94;
				}
				if (this.CtrlSWSub == 1 && position.x == -145f && position.y == -190f)
				{
					num = 95;
				}
				if (this.CtrlSWSub == 1 && position.x == 145f && position.y == 130f)
				{
					num = 96;
				}
				if (this.CtrlSWSub == 1 && position.x == 145f && position.y == 50f)
				{
					num = 97;
				}
				if (this.CtrlSWSub == 1 && position.x == 145f && position.y == -30f)
				{
					num = 98;
				}
				if (this.CtrlSWSub == 1 && position.x == 145f && position.y == -110f)
				{
					num = 99;
				}
				if (this.CtrlSWSub == 1 && position.x == 145f && position.y == -190f)
				{
					num = 100;
				}
				// The bottom pair at y -270 maps to 101 on the left and 102 on the right.
				if (this.CtrlSWSub == 1 && position.x == -145f && position.y == -270f)
				{
					num = 101;
				}
				if (this.CtrlSWSub == 1 && position.x == 145f && position.y == -270f)
				{
					num = 102;
				}
				// Sub-states 2 and 3 match on y alone, because their column is fixed at 130 or
				// -130.
				if (this.CtrlSWSub >= 2 && this.CtrlSWSub <= 3 && position.y == 40f)
				{
					num = 105;
				}
				if (this.CtrlSWSub >= 2 && this.CtrlSWSub <= 3 && position.y == -40f)
				{
					num = 106;
				}
				if (this.CtrlSWSub >= 2 && this.CtrlSWSub <= 3 && position.y == -120f)
				{
					num = 107;
				}
				if (this.CtrlSWSub >= 2 && this.CtrlSWSub <= 3 && position.y == -200f)
				{
					num = 108;
				}
				if (this.CtrlSWSub == 15 && position.y == 246f)
				{
					num = 111;
				}
				if (this.CtrlSWSub == 15 && position.y == 166f)
				{
					num = 112;
				}
				if (this.CtrlSWSub == 15 && position.y == 86f)
				{
					num = 113;
				}
				if (this.CtrlSWSub == 15 && position.y == 6f)
				{
					num = 114;
				}
				if (this.CtrlSWSub == 15 && position.y == -74f)
				{
					num = 115;
				}
				if (this.CtrlSWSub == 16 && position.y == 225f)
				{
					num = 121;
				}
				if (this.CtrlSWSub == 16 && position.y == 145f)
				{
					num = 122;
				}
				if (this.CtrlSWSub == 16 && position.y == 65f)
				{
					num = 123;
				}
				if (this.CtrlSWSub == 16 && position.y == -15f)
				{
					num = 124;
				}
				if (this.CtrlSWSub == 16 && position.y == -95f)
				{
					num = 125;
				}
				if (this.CtrlSWSub == 16 && position.y == -175f)
				{
					num = 126;
				}
				if (this.CtrlSWSub == 16 && position.y == -255f)
				{
					num = 127;
				}
			}
			// In state 51, x -205 gives 141 to 146 and x -125 gives 151 to 156, for y 245 down to
			// -155. Cursor210's x -105 and 105 at y -235 give 161 and 162. position comes from
			// whichever cursor is current, so only one of the two sets can match.
			if (this.CtrlSW == 51)
			{
				if (position.x == -205f && position.y == 245f)
				{
					num = 141;
				}
				if (position.x == -205f && position.y == 165f)
				{
					num = 142;
				}
				if (position.x == -205f && position.y == 85f)
				{
					num = 143;
				}
				if (position.x == -205f && position.y == 5f)
				{
					num = 144;
				}
				if (position.x == -205f && position.y == -75f)
				{
					num = 145;
				}
				if (position.x == -205f && position.y == -155f)
				{
					num = 146;
				}
				if (position.x == -125f && position.y == 245f)
				{
					num = 151;
				}
				if (position.x == -125f && position.y == 165f)
				{
					num = 152;
				}
				if (position.x == -125f && position.y == 85f)
				{
					num = 153;
				}
				if (position.x == -125f && position.y == 5f)
				{
					num = 154;
				}
				if (position.x == -125f && position.y == -75f)
				{
					num = 155;
				}
				if (position.x == -125f && position.y == -155f)
				{
					num = 156;
				}
				if (position.x == -105f && position.y == -235f)
				{
					num = 161;
				}
				if (position.x == 105f && position.y == -235f)
				{
					num = 162;
				}
			}
		}
		// Code 6 jumps the cursor straight to the menu's last item and stores that item's code in
		// EnterSW without the availability checks that taps go through, then plays SE02. State 1
		// does this only when KDB.LDBData02 is 0 or below, storing 12.
		if (num == 6)
		{
			if (this.CtrlSW == 17)
			{
				gameObject.transform.position = new Vector3(205f, 40f, -150f);
				this.EnterSW = 29;
			}
			if (this.CtrlSW >= 11 && this.CtrlSW <= 16)
			{
				gameObject.transform.position = new Vector3(205f, -80f, -150f);
				this.EnterSW = 26;
			}
			// Enemy lists land on the bottom row for the current MnLine and store 35, the code
			// that row always carries.
			if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && Btl.MnLine == 4)
			{
				gameObject.transform.position = new Vector3(-55f, -74f, -150f);
				this.EnterSW = 35;
			}
			if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && Btl.MnLine == 3)
			{
				gameObject.transform.position = new Vector3(-55f, 6f, -150f);
				this.EnterSW = 35;
			}
			if (this.CtrlSW >= 21 && this.CtrlSW <= 26 && Btl.MnLine == 2)
			{
				gameObject.transform.position = new Vector3(-55f, 86f, -150f);
				this.EnterSW = 35;
			}
			if (this.CtrlSW == 1 && KDB.LDBData02 <= 0)
			{
				gameObject.transform.position = new Vector3(205f, 80f, -150f);
				this.EnterSW = 12;
			}
			// In states 31 to 36, sub-state 1 parks Cursor150 and brings Cursor300 forward on item
			// 45. Sub-state 2 puts Cursor190 on the bar's right end at z -110 and stores 63.
			if (this.CtrlSW >= 31 && this.CtrlSW <= 36)
			{
				if (this.CtrlSWSub == 1)
				{
					GameObject.Find("Cursor150").layer = 0;
					GameObject.Find("Cursor150").transform.position = new Vector3(-55f, -80f, 100f);
					GameObject.Find("Cursor300").layer = 9;
					GameObject.Find("Cursor300").transform.position = new Vector3(130f, -80f, -150f);
					this.EnterSW = 45;
				}
				if (this.CtrlSWSub == 2)
				{
					GameObject.Find("Cursor190").transform.position = new Vector3(190f, -267f, -110f);
					GameObject.Find("Cursor290").transform.position = new Vector3(190f, -267f, 100f);
					this.EnterSW = 63;
				}
				if (this.CtrlSWSub == 3)
				{
					GameObject.Find("Cursor150").transform.position = new Vector3(205f, -80f, -150f);
					this.EnterSW = 69;
				}
				if (this.CtrlSWSub == 5)
				{
					if (Btl.MnLine == 4)
					{
						gameObject.transform.position = new Vector3(-55f, -74f, -150f);
					}
					if (Btl.MnLine == 3)
					{
						gameObject.transform.position = new Vector3(-55f, 6f, -150f);
					}
					if (Btl.MnLine == 2)
					{
						gameObject.transform.position = new Vector3(-55f, 86f, -150f);
					}
					this.EnterSW = 75;
				}
				if (this.CtrlSWSub == 6)
				{
					GameObject.Find("Cursor270").transform.position = new Vector3(160f, -255f, -120f);
					this.EnterSW = 87;
				}
			}
			if (this.CtrlSW >= 41 && this.CtrlSW <= 46)
			{
				if (this.CtrlSWSub == 1)
				{
					GameObject.Find("Cursor290").transform.position = new Vector3(145f, -270f, -110f);
					this.EnterSW = 102;
				}
				if (this.CtrlSWSub == 2)
				{
					GameObject.Find("Cursor290").transform.position = new Vector3(130f, -270f, -150f);
					this.EnterSW = 108;
				}
				if (this.CtrlSWSub == 3)
				{
					GameObject.Find("Cursor290").transform.position = new Vector3(-130f, -200f, -150f);
					this.EnterSW = 108;
				}
				if (this.CtrlSWSub == 15)
				{
					if (Btl.MnLine == 4)
					{
						gameObject.transform.position = new Vector3(-55f, -74f, -150f);
					}
					if (Btl.MnLine == 3)
					{
						gameObject.transform.position = new Vector3(-55f, 6f, -150f);
					}
					if (Btl.MnLine == 2)
					{
						gameObject.transform.position = new Vector3(-55f, 86f, -150f);
					}
					this.EnterSW = 115;
				}
				if (this.CtrlSWSub == 16)
				{
					GameObject.Find("Cursor270").transform.position = new Vector3(160f, -255f, -120f);
					this.EnterSW = 127;
				}
			}
			if (this.CtrlSW == 51)
			{
				GameObject.Find("Cursor210").transform.position = new Vector3(105f, -235f, -150f);
				this.EnterSW = 162;
			}
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			return;
		}
		else if (num == 7)
		{
			// Code 7 plays SE04 and stores 7, and code 9 plays SE01 and stores 9. Each ends the
			// pass.
			GameObject.Find("SEPlayer").SendMessage("SE04Play");
			this.EnterSW = 7;
			return;
		}
		else if (num == 9)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = 9;
			return;
		}
		else if (num == 10)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = 10;
			return;
		}
		else if (num == 8)
		{
			// Code 8 plays SE01 and then calls CPositionSet.CtrlPositionChange and
			// ButtonSLDPosSet. It stores nothing in EnterSW, so input stays live.
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			CPositionSet.CtrlPositionChange();
			this.ButtonSLDPosSet();
		}
		// 501 and 502 come only from the blocks for those states, and they are stored as they are.
		if (num == 501)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = (short)num;
		}
		if (num == 502)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = (short)num;
		}
		// These codes need no availability check: the cursor is placed on the matching item, SE01
		// plays and the code is stored.
		if ((num >= 11 && num <= 12) || (num >= 28 && num <= 29) || (num >= 131 && num <= 132))
		{
			if (num == 11)
			{
				gameObject.transform.position = new Vector3(55f, 80f, -150f);
			}
			if (num == 12)
			{
				gameObject.transform.position = new Vector3(205f, 80f, -150f);
			}
			if (num == 131)
			{
				gameObject.transform.position = new Vector3(55f, 0f, -150f);
			}
			if (num == 132)
			{
				gameObject.transform.position = new Vector3(205f, 0f, -150f);
			}
			if (num == 28)
			{
				gameObject.transform.position = new Vector3(55f, 40f, -150f);
			}
			if (num == 29)
			{
				gameObject.transform.position = new Vector3(205f, 40f, -150f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = (short)num;
		}
		// A command item is accepted only when its Btn label's material colour is not KDB.Iro[4].
		// SE01 plays either way, but the cursor moves and EnterSW is set only for an accepted
		// item, so a tap on a rejected item changes nothing else.
		if (num >= 21 && num <= 26)
		{
			short num10 = 0;
			if (GameObject.Find("Btn01").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 21)
			{
				gameObject.transform.position = new Vector3(55f, 80f, -150f);
				num10 = 1;
			}
			if (GameObject.Find("Btn02").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 22)
			{
				gameObject.transform.position = new Vector3(205f, 80f, -150f);
				num10 = 1;
			}
			if (GameObject.Find("Btn03").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 23)
			{
				gameObject.transform.position = new Vector3(55f, 0f, -150f);
				num10 = 1;
			}
			if (GameObject.Find("Btn04").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 24)
			{
				gameObject.transform.position = new Vector3(205f, 0f, -150f);
				num10 = 1;
			}
			if (GameObject.Find("Btn05").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 25)
			{
				gameObject.transform.position = new Vector3(55f, -80f, -150f);
				num10 = 1;
			}
			if (GameObject.Find("Btn06").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 26)
			{
				gameObject.transform.position = new Vector3(205f, -80f, -150f);
				num10 = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num10 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// The renaming to 35 is repeated here because code 5 can also produce 33 or 34 for the
		// bottom row. MonsNameLine5's colour then decides for whichever row sits at the bottom.
		if (num >= 31 && num <= 35)
		{
			short num11 = 0;
			if (Btl.MnLine == 2 && num == 33)
			{
				num = 35;
			}
			if (Btl.MnLine == 3 && num == 34)
			{
				num = 35;
			}
			if (GameObject.Find("MonsNameLine1").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 31)
			{
				gameObject.transform.position = new Vector3(-55f, 246f, -150f);
				num11 = 1;
			}
			if (GameObject.Find("MonsNameLine2").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 32)
			{
				gameObject.transform.position = new Vector3(-55f, 166f, -150f);
				num11 = 1;
			}
			if (GameObject.Find("MonsNameLine3").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 33)
			{
				gameObject.transform.position = new Vector3(-55f, 86f, -150f);
				num11 = 1;
			}
			if (GameObject.Find("MonsNameLine4").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 34)
			{
				gameObject.transform.position = new Vector3(-55f, 6f, -150f);
				num11 = 1;
			}
			if (GameObject.Find("MonsNameLine5").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 35)
			{
				if (Btl.MnLine == 2)
				{
					gameObject.transform.position = new Vector3(-55f, 86f, -150f);
					num11 = 1;
				}
				if (Btl.MnLine == 3)
				{
					gameObject.transform.position = new Vector3(-55f, 6f, -150f);
					num11 = 1;
				}
				if (Btl.MnLine == 4)
				{
					gameObject.transform.position = new Vector3(-55f, -74f, -150f);
					num11 = 1;
				}
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num11 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// Code 45 is Cursor300's item. Instead of moving the generic cursor, it parks Cursor150 at
		// z 100 and brings Cursor300 to z -150 with layer 9.
		if (num >= 41 && num <= 45)
		{
			short num12 = 0;
			if (GameObject.Find("Btn01").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 41)
			{
				gameObject.transform.position = new Vector3(55f, 80f, -150f);
				num12 = 1;
			}
			if (GameObject.Find("Btn02").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 42)
			{
				gameObject.transform.position = new Vector3(205f, 80f, -150f);
				num12 = 1;
			}
			if (GameObject.Find("Btn03").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 43)
			{
				gameObject.transform.position = new Vector3(55f, 0f, -150f);
				num12 = 1;
			}
			if (GameObject.Find("Btn04").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 44)
			{
				gameObject.transform.position = new Vector3(205f, 0f, -150f);
				num12 = 1;
			}
			if (GameObject.Find("Btn05").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 45)
			{
				GameObject.Find("Cursor150").layer = 0;
				GameObject.Find("Cursor150").transform.position = new Vector3(-55f, -80f, 100f);
				GameObject.Find("Cursor300").layer = 9;
				GameObject.Find("Cursor300").transform.position = new Vector3(130f, -80f, -150f);
				num12 = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num12 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// A list slot is accepted only when its label has text; these labels run from I003b for 51
		// to I012b for 60. Cursor190 is then parked at z 100 and Cursor290 placed on the slot.
		if (num >= 51 && num <= 60)
		{
			Vector3 position15 = GameObject.Find("Cursor290").transform.position;
			short num13 = 0;
			if (num == 51 && GameObject.Find("I003b").GetComponent<GUIText>().text != string.Empty)
			{
				position15 = new Vector3(-150f, 152f, -110f);
				num13 = 1;
			}
			if (num == 52 && GameObject.Find("I004b").GetComponent<GUIText>().text != string.Empty)
			{
				position15 = new Vector3(140f, 152f, -110f);
				num13 = 1;
			}
			if (num == 53 && GameObject.Find("I005b").GetComponent<GUIText>().text != string.Empty)
			{
				position15 = new Vector3(-150f, 72f, -110f);
				num13 = 1;
			}
			if (num == 54 && GameObject.Find("I006b").GetComponent<GUIText>().text != string.Empty)
			{
				position15 = new Vector3(140f, 72f, -110f);
				num13 = 1;
			}
			if (num == 55 && GameObject.Find("I007b").GetComponent<GUIText>().text != string.Empty)
			{
				position15 = new Vector3(-150f, -8f, -110f);
				num13 = 1;
			}
			if (num == 56 && GameObject.Find("I008b").GetComponent<GUIText>().text != string.Empty)
			{
				position15 = new Vector3(140f, -8f, -110f);
				num13 = 1;
			}
			if (num == 57 && GameObject.Find("I009b").GetComponent<GUIText>().text != string.Empty)
			{
				position15 = new Vector3(-150f, -88f, -110f);
				num13 = 1;
			}
			if (num == 58 && GameObject.Find("I010b").GetComponent<GUIText>().text != string.Empty)
			{
				position15 = new Vector3(140f, -88f, -110f);
				num13 = 1;
			}
			if (num == 59 && GameObject.Find("I011b").GetComponent<GUIText>().text != string.Empty)
			{
				position15 = new Vector3(-150f, -168f, -110f);
				num13 = 1;
			}
			if (num == 60 && GameObject.Find("I012b").GetComponent<GUIText>().text != string.Empty)
			{
				position15 = new Vector3(140f, -168f, -110f);
				num13 = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num13 == 1)
			{
				GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
				GameObject.Find("Cursor290").transform.position = position15;
				this.EnterSW = (short)num;
			}
		}
		// Bar items are always accepted. Cursor290 is parked at z 100 and Cursor190 is placed at x
		// -190, 0 or 190.
		if (num >= 61 && num <= 63)
		{
			GameObject.Find("Cursor290").transform.position = new Vector3(-150f, -267f, 100f);
			if (num == 61)
			{
				GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, -110f);
			}
			if (num == 62)
			{
				GameObject.Find("Cursor190").transform.position = new Vector3(0f, -267f, -110f);
			}
			if (num == 63)
			{
				GameObject.Find("Cursor190").transform.position = new Vector3(190f, -267f, -110f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = (short)num;
		}
		// 64, 65 and 69 are always accepted. 66 to 68 need Btn03 to Btn05 respectively to have a
		// colour other than KDB.Iro[4]; those flags are collected first. The cursor placed is
		// Cursor150.
		if (num >= 64 && num <= 69)
		{
			short[] array = new short[3];
			short num14 = 0;
			if (GameObject.Find("Btn03").GetComponent<GUIText>().material.color != KDB.Iro[4])
			{
				array[0] = 1;
			}
			if (GameObject.Find("Btn04").GetComponent<GUIText>().material.color != KDB.Iro[4])
			{
				array[1] = 1;
			}
			if (GameObject.Find("Btn05").GetComponent<GUIText>().material.color != KDB.Iro[4])
			{
				array[2] = 1;
			}
			if (num == 64)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3(55f, 80f, -150f);
				num14 = 1;
			}
			if (num == 65)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3(205f, 80f, -150f);
				num14 = 1;
			}
			if (num == 69)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3(205f, -80f, -150f);
				num14 = 1;
			}
			if (num == 66 && array[0] == 1)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3(55f, 0f, -150f);
				num14 = 1;
			}
			if (num == 67 && array[1] == 1)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3(205f, 0f, -150f);
				num14 = 1;
			}
			if (num == 68 && array[2] == 1)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3(55f, -80f, -150f);
				num14 = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num14 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// Codes 71 to 75 follow the same steps as 31 to 35: the bottom row is renamed 75,
		// MonsNameLine colours decide acceptance, and the code is stored only when accepted.
		if (num >= 71 && num <= 75)
		{
			short num15 = 0;
			if (Btl.MnLine == 2 && num == 73)
			{
				num = 75;
			}
			if (Btl.MnLine == 3 && num == 74)
			{
				num = 75;
			}
			if (GameObject.Find("MonsNameLine1").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 71)
			{
				gameObject.transform.position = new Vector3(-55f, 246f, -150f);
				num15 = 1;
			}
			if (GameObject.Find("MonsNameLine2").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 72)
			{
				gameObject.transform.position = new Vector3(-55f, 166f, -150f);
				num15 = 1;
			}
			if (GameObject.Find("MonsNameLine3").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 73)
			{
				gameObject.transform.position = new Vector3(-55f, 86f, -150f);
				num15 = 1;
			}
			if (GameObject.Find("MonsNameLine4").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 74)
			{
				gameObject.transform.position = new Vector3(-55f, 6f, -150f);
				num15 = 1;
			}
			if (GameObject.Find("MonsNameLine5").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 75)
			{
				if (Btl.MnLine == 2)
				{
					gameObject.transform.position = new Vector3(-55f, 166f, -150f);
					num15 = 1;
				}
				if (Btl.MnLine == 3)
				{
					gameObject.transform.position = new Vector3(-55f, 86f, -150f);
					num15 = 1;
				}
				if (Btl.MnLine == 4)
				{
					gameObject.transform.position = new Vector3(-55f, -74f, -150f);
					num15 = 1;
				}
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num15 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// Rows 81 to 87 are accepted when their BPc label's colour is not KDB.Iro[4]. The cursor
		// sits at x 160, z -120, with y from 225 down to -255.
		if (num >= 81 && num <= 87)
		{
			short num16 = 0;
			if (GameObject.Find("BPc01").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 81)
			{
				gameObject.transform.position = new Vector3(160f, 225f, -120f);
				num16 = 1;
			}
			if (GameObject.Find("BPc02").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 82)
			{
				gameObject.transform.position = new Vector3(160f, 145f, -120f);
				num16 = 1;
			}
			if (GameObject.Find("BPc03").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 83)
			{
				gameObject.transform.position = new Vector3(160f, 65f, -120f);
				num16 = 1;
			}
			if (GameObject.Find("BPc04").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 84)
			{
				gameObject.transform.position = new Vector3(160f, -15f, -120f);
				num16 = 1;
			}
			if (GameObject.Find("BPc05").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 85)
			{
				gameObject.transform.position = new Vector3(160f, -95f, -120f);
				num16 = 1;
			}
			if (GameObject.Find("BPc06").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 86)
			{
				gameObject.transform.position = new Vector3(160f, -175f, -120f);
				num16 = 1;
			}
			if (GameObject.Find("BPc07").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 87)
			{
				gameObject.transform.position = new Vector3(160f, -255f, -120f);
				num16 = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num16 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// An item slot is first accepted when its GIt label has text. For 91 to 100 it is rejected
		// again if that label's colour equals KDB.Iro[5]; 101 and 102 get only the text check. The
		// cursor has already moved onto a slot that the colour check rejects.
		if (num >= 91 && num <= 102)
		{
			short num17 = 0;
			if (GameObject.Find("GIt01").GetComponent<GUIText>().text != string.Empty && num == 91)
			{
				gameObject.transform.position = new Vector3(-145f, 130f, -110f);
				num17 = 1;
			}
			if (GameObject.Find("GIt02").GetComponent<GUIText>().text != string.Empty && num == 92)
			{
				gameObject.transform.position = new Vector3(-145f, 50f, -110f);
				num17 = 1;
			}
			if (GameObject.Find("GIt03").GetComponent<GUIText>().text != string.Empty && num == 93)
			{
				gameObject.transform.position = new Vector3(-145f, -30f, -110f);
				num17 = 1;
			}
			if (GameObject.Find("GIt04").GetComponent<GUIText>().text != string.Empty && num == 94)
			{
				gameObject.transform.position = new Vector3(-145f, -110f, -110f);
				num17 = 1;
			}
			if (GameObject.Find("GIt05").GetComponent<GUIText>().text != string.Empty && num == 95)
			{
				gameObject.transform.position = new Vector3(-145f, -190f, -110f);
				num17 = 1;
			}
			if (GameObject.Find("GIt06").GetComponent<GUIText>().text != string.Empty && num == 96)
			{
				gameObject.transform.position = new Vector3(145f, 130f, -110f);
				num17 = 1;
			}
			if (GameObject.Find("GIt07").GetComponent<GUIText>().text != string.Empty && num == 97)
			{
				gameObject.transform.position = new Vector3(145f, 50f, -110f);
				num17 = 1;
			}
			if (GameObject.Find("GIt08").GetComponent<GUIText>().text != string.Empty && num == 98)
			{
				gameObject.transform.position = new Vector3(145f, -30f, -110f);
				num17 = 1;
			}
			if (GameObject.Find("GIt09").GetComponent<GUIText>().text != string.Empty && num == 99)
			{
				gameObject.transform.position = new Vector3(145f, -110f, -110f);
				num17 = 1;
			}
			if (GameObject.Find("GIt10").GetComponent<GUIText>().text != string.Empty && num == 100)
			{
				gameObject.transform.position = new Vector3(145f, -190f, -110f);
				num17 = 1;
			}
			if (GameObject.Find("GIt11").GetComponent<GUIText>().text != string.Empty && num == 101)
			{
				gameObject.transform.position = new Vector3(-145f, -270f, -110f);
				num17 = 1;
			}
			if (GameObject.Find("GIt12").GetComponent<GUIText>().text != string.Empty && num == 102)
			{
				gameObject.transform.position = new Vector3(145f, -270f, -110f);
				num17 = 1;
			}
			if (GameObject.Find("GIt01").GetComponent<GUIText>().material.color == KDB.Iro[5] && num == 91)
			{
				num17 = 0;
			}
			if (GameObject.Find("GIt02").GetComponent<GUIText>().material.color == KDB.Iro[5] && num == 92)
			{
				num17 = 0;
			}
			if (GameObject.Find("GIt03").GetComponent<GUIText>().material.color == KDB.Iro[5] && num == 93)
			{
				num17 = 0;
			}
			if (GameObject.Find("GIt04").GetComponent<GUIText>().material.color == KDB.Iro[5] && num == 94)
			{
				num17 = 0;
			}
			if (GameObject.Find("GIt05").GetComponent<GUIText>().material.color == KDB.Iro[5] && num == 95)
			{
				num17 = 0;
			}
			if (GameObject.Find("GIt06").GetComponent<GUIText>().material.color == KDB.Iro[5] && num == 96)
			{
				num17 = 0;
			}
			if (GameObject.Find("GIt07").GetComponent<GUIText>().material.color == KDB.Iro[5] && num == 97)
			{
				num17 = 0;
			}
			if (GameObject.Find("GIt08").GetComponent<GUIText>().material.color == KDB.Iro[5] && num == 98)
			{
				num17 = 0;
			}
			if (GameObject.Find("GIt09").GetComponent<GUIText>().material.color == KDB.Iro[5] && num == 99)
			{
				num17 = 0;
			}
			if (GameObject.Find("GIt10").GetComponent<GUIText>().material.color == KDB.Iro[5] && num == 100)
			{
				num17 = 0;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num17 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// num18 gives the column: 130 for sub-state 2 and -130 for sub-state 3. The local position
		// is written back even when no GItU label accepts, which leaves the cursor where it was.
		// Code 109, from the screen-wide area, is always stored.
		if (num >= 105 && num <= 109)
		{
			float num18 = 0f;
			short num19 = 0;
			if (this.CtrlSWSub == 2)
			{
				num18 = 130f;
			}
			if (this.CtrlSWSub == 3)
			{
				num18 = -130f;
			}
			if (GameObject.Find("GItU1").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 105)
			{
				position = new Vector3(num18, 40f, -150f);
				num19 = 1;
			}
			if (GameObject.Find("GItU2").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 106)
			{
				position = new Vector3(num18, -40f, -150f);
				num19 = 1;
			}
			if (GameObject.Find("GItU3").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 107)
			{
				position = new Vector3(num18, -120f, -150f);
				num19 = 1;
			}
			if (GameObject.Find("GItU4").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 108)
			{
				position = new Vector3(num18, -200f, -150f);
				num19 = 1;
			}
			gameObject.transform.position = position;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num == 109)
			{
				num19 = 1;
			}
			if (num19 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// Codes 111 to 115 follow the enemy-row steps of 31 to 35, including renaming the bottom
		// row to 115 and checking the MonsNameLine colours.
		if (num >= 111 && num <= 115)
		{
			short num20 = 0;
			if (Btl.MnLine == 2 && num == 113)
			{
				num = 115;
			}
			if (Btl.MnLine == 3 && num == 114)
			{
				num = 115;
			}
			if (GameObject.Find("MonsNameLine1").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 111)
			{
				gameObject.transform.position = new Vector3(-55f, 246f, -150f);
				num20 = 1;
			}
			if (GameObject.Find("MonsNameLine2").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 112)
			{
				gameObject.transform.position = new Vector3(-55f, 166f, -150f);
				num20 = 1;
			}
			if (GameObject.Find("MonsNameLine3").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 113)
			{
				gameObject.transform.position = new Vector3(-55f, 86f, -150f);
				num20 = 1;
			}
			if (GameObject.Find("MonsNameLine4").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 114)
			{
				gameObject.transform.position = new Vector3(-55f, 6f, -150f);
				num20 = 1;
			}
			if (GameObject.Find("MonsNameLine5").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 115)
			{
				if (Btl.MnLine == 2)
				{
					gameObject.transform.position = new Vector3(-55f, 166f, -150f);
					num20 = 1;
				}
				if (Btl.MnLine == 3)
				{
					gameObject.transform.position = new Vector3(-55f, 86f, -150f);
					num20 = 1;
				}
				if (Btl.MnLine == 4)
				{
					gameObject.transform.position = new Vector3(-55f, -74f, -150f);
					num20 = 1;
				}
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num20 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// Codes 121 to 127 reuse the BPc colour rule and Cursor270 row positions of 81 to 87.
		if (num >= 121 && num <= 127)
		{
			short num21 = 0;
			if (GameObject.Find("BPc01").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 121)
			{
				gameObject.transform.position = new Vector3(160f, 225f, -120f);
				num21 = 1;
			}
			if (GameObject.Find("BPc02").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 122)
			{
				gameObject.transform.position = new Vector3(160f, 145f, -120f);
				num21 = 1;
			}
			if (GameObject.Find("BPc03").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 123)
			{
				gameObject.transform.position = new Vector3(160f, 65f, -120f);
				num21 = 1;
			}
			if (GameObject.Find("BPc04").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 124)
			{
				gameObject.transform.position = new Vector3(160f, -15f, -120f);
				num21 = 1;
			}
			if (GameObject.Find("BPc05").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 125)
			{
				gameObject.transform.position = new Vector3(160f, -95f, -120f);
				num21 = 1;
			}
			if (GameObject.Find("BPc06").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 126)
			{
				gameObject.transform.position = new Vector3(160f, -175f, -120f);
				num21 = 1;
			}
			if (GameObject.Find("BPc07").GetComponent<GUIText>().material.color != KDB.Iro[4] && num == 127)
			{
				gameObject.transform.position = new Vector3(160f, -255f, -120f);
				num21 = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num21 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// These items switch the generic cursor to Cursor080. They are accepted only when the GRnk
		// label's colour equals KDB.Iro[0], an equality test unlike the inequality used by the
		// other handlers.
		if (num >= 141 && num <= 146)
		{
			short num22 = 0;
			gameObject = GameObject.Find("Cursor080");
			if (GameObject.Find("GRnk1L").GetComponent<GUIText>().material.color == KDB.Iro[0] && num == 141)
			{
				gameObject.transform.position = new Vector3(-205f, 245f, -150f);
				num22 = 1;
			}
			if (GameObject.Find("GRnk2L").GetComponent<GUIText>().material.color == KDB.Iro[0] && num == 142)
			{
				gameObject.transform.position = new Vector3(-205f, 165f, -150f);
				num22 = 1;
			}
			if (GameObject.Find("GRnk3L").GetComponent<GUIText>().material.color == KDB.Iro[0] && num == 143)
			{
				gameObject.transform.position = new Vector3(-205f, 85f, -150f);
				num22 = 1;
			}
			if (GameObject.Find("GRnk4L").GetComponent<GUIText>().material.color == KDB.Iro[0] && num == 144)
			{
				gameObject.transform.position = new Vector3(-205f, 5f, -150f);
				num22 = 1;
			}
			if (GameObject.Find("GRnk5L").GetComponent<GUIText>().material.color == KDB.Iro[0] && num == 145)
			{
				gameObject.transform.position = new Vector3(-205f, -75f, -150f);
				num22 = 1;
			}
			if (GameObject.Find("GRnk6L").GetComponent<GUIText>().material.color == KDB.Iro[0] && num == 146)
			{
				gameObject.transform.position = new Vector3(-205f, -155f, -150f);
				num22 = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num22 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// The second column works the same way at x -125 and checks the GRnk M labels against
		// KDB.Iro[0].
		if (num >= 151 && num <= 156)
		{
			short num23 = 0;
			gameObject = GameObject.Find("Cursor080");
			if (GameObject.Find("GRnk1M").GetComponent<GUIText>().material.color == KDB.Iro[0] && num == 151)
			{
				gameObject.transform.position = new Vector3(-125f, 245f, -150f);
				num23 = 1;
			}
			if (GameObject.Find("GRnk2M").GetComponent<GUIText>().material.color == KDB.Iro[0] && num == 152)
			{
				gameObject.transform.position = new Vector3(-125f, 165f, -150f);
				num23 = 1;
			}
			if (GameObject.Find("GRnk3M").GetComponent<GUIText>().material.color == KDB.Iro[0] && num == 153)
			{
				gameObject.transform.position = new Vector3(-125f, 85f, -150f);
				num23 = 1;
			}
			if (GameObject.Find("GRnk4M").GetComponent<GUIText>().material.color == KDB.Iro[0] && num == 154)
			{
				gameObject.transform.position = new Vector3(-125f, 5f, -150f);
				num23 = 1;
			}
			if (GameObject.Find("GRnk5M").GetComponent<GUIText>().material.color == KDB.Iro[0] && num == 155)
			{
				gameObject.transform.position = new Vector3(-125f, -75f, -150f);
				num23 = 1;
			}
			if (GameObject.Find("GRnk6M").GetComponent<GUIText>().material.color == KDB.Iro[0] && num == 156)
			{
				gameObject.transform.position = new Vector3(-125f, -155f, -150f);
				num23 = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (num23 == 1)
			{
				this.EnterSW = (short)num;
			}
		}
		// 161 and 162 always place Cursor210 on the chosen side, play SE01 and are stored.
		if (num >= 161 && num <= 162)
		{
			if (num == 161)
			{
				GameObject.Find("Cursor210").transform.position = new Vector3(-105f, -235f, -150f);
			}
			if (num == 162)
			{
				GameObject.Find("Cursor210").transform.position = new Vector3(105f, -235f, -150f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			this.EnterSW = (short)num;
		}
	}
}
