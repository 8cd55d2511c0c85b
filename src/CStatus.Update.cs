/*
 * Runs the per-frame input handling and action dispatch for a character status screen that covers
 * items, magic, skills, identifying, naming and a warp entry. Key presses become Inkey codes, and
 * menu choices arrive as an EnterSW action code. Each block below carries out its code once
 * EnterCnt has reached KDB.KeyResponse. CtrlSW holds the current screen mode, and ErrorSW picks
 * the text of a confirmation (EnterSW 995, answered by 996 or 997) or of a message (998, closed by
 * 999). Many wk fields carry a selection from one step to the next. Blocks are tested in order, so
 * a handler that sets a later EnterSW with EnterCnt at KeyResponse finishes in the same frame,
 * while one that sets an earlier code runs on the next frame.
 */
using UnityEngine;

public partial class CStatus : MonoBehaviour
{
	/// <summary>
	/// Unity calls this once per frame. Each early return skips every later block for that frame,
	/// so a key press or a waiting message holds any pending action until a later frame.
	/// </summary>
	private void Update()
	{
		// While KDB.HelpDispSW is true the whole method is skipped. EnterSW 9 below sets it once
		// the help view has been opened.
		if (KDB.HelpDispSW)
		{
			return;
		}
		// On platformSW 3, holding Home, Escape or Menu opens the quit prompt through
		// KDB.KDBQuitSet(0) and returns before any other input is read. CtrlSW is parked at -999
		// so the screen stops reacting.
		if (KDB.platformSW == 3 && (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)))
		{
			// GetKey stays true on every frame the key is held, so from the second frame on CtrlSW
			// is already -999. This guard keeps that value from overwriting the mode saved in
			// KDB.QuitCtrlSW on the first frame.
			if (CtrlSW != -999)
			{
				KDB.QuitCtrlSW = CtrlSW;
			}
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
			CtrlSW = -999;
			KDB.KDBQuitSet(0);
			return;
		}
		// Answers to the quit prompt are acted on only after KDB.QuitEntCnt reaches
		// KDB.KeyResponse. QuitEntSW 1 quits the application; QuitEntSW 2 closes the prompt and
		// restores the CtrlSW saved when it opened.
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse)
		{
			Application.Quit();
		}
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse)
		{
			KDB.KDBQuitSet(1);
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}
		// With UDB.DebugSW set, F1 records this scene name in UDB.DebugScene and loads the CheckIt
		// scene.
		if (UDB.DebugSW && Input.GetKey(KeyCode.F1))
		{
			UDB.DebugScene = "PcStatus01";
			Application.LoadLevel("CheckIt");
		}
		// Arrow keys and keypad digits share codes: 1 up, 2 down, 3 left, 4 right, 5 for Z or
		// Return, 6 for X or Escape, -3 and -4 for the keypad corners, and 7 to 10 for F12, S, A
		// and C. Each branch returns at once, so on a frame with one of these presses no EnterSW
		// handler runs.
		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
			Inkey = 1;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.Keypad8))
		{
			Inkey = 1;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.DownArrow))
		{
			Inkey = 2;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.Keypad2))
		{
			Inkey = 2;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			Inkey = 3;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.Keypad4))
		{
			Inkey = 3;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			Inkey = 4;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.Keypad6))
		{
			Inkey = 4;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.Z))
		{
			Inkey = 5;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.Return))
		{
			Inkey = 5;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.X))
		{
			Inkey = 6;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.Escape))
		{
			Inkey = 6;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.Keypad1))
		{
			Inkey = -3;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.Keypad7))
		{
			Inkey = -3;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.Keypad3))
		{
			Inkey = -4;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.Keypad9))
		{
			Inkey = -4;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.F12))
		{
			Inkey = 7;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.S))
		{
			Inkey = 8;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.A))
		{
			Inkey = 9;
			return;
		}
		else if (Input.GetKeyDown(KeyCode.C))
		{
			Inkey = 10;
			return;
		}
		else if (CtrlSW == 0 || CtrlSW == 1 || CtrlSW == 101 || CtrlSW == 116 || CtrlSW == 117)
		{
			if (UseKeng >= 1)
			{
				if (Input.GetKeyDown(KeyCode.Keypad7))
				{
					Inkey = -3;
				}
				if (Input.GetKeyDown(KeyCode.Keypad9))
				{
					Inkey = -4;
				}
				if (Input.GetKeyDown(KeyCode.Keypad1))
				{
					Inkey = -3;
				}
				if (Input.GetKeyDown(KeyCode.Keypad3))
				{
					Inkey = -4;
				}
			}
		}
		// Scroll wheel movement is added into InpWhlUpDw rather than replacing it, so several
		// small wheel steps between reads add up.
		InpWhl = Input.GetAxis("Mouse ScrollWheel");
		if (InpWhl != 0f)
		{
			InpWhlUpDw += InpWhl;
		}
		// The gamepad is read only when no keyboard code was set this frame, so the keyboard wins
		// when both are used. The value CPositionSet.GamePadRtn(0) returns becomes the Inkey code.
		if (Inkey == 0)
		{
			Inkey = CPositionSet.GamePadRtn(0);
		}
		// While KDB.SaveCnt is positive the save notice is drawn. Its layer is set to 0, then to 9
		// or 10 to match whichever sub camera is enabled, and CameraSub1 wins when both are on.
		// SaveTextDisp returns the next count.
		if (KDB.SaveCnt > 0)
		{
			GameObject.Find("SaveText").layer = 0;
			if (GameObject.Find("CameraSub").GetComponent<Camera>().enabled)
			{
				GameObject.Find("SaveText").layer = 9;
			}
			if (GameObject.Find("CameraSub1").GetComponent<Camera>().enabled)
			{
				GameObject.Find("SaveText").layer = 10;
			}
			KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);
		}
		// EnterSW 7 returns to the title scene, setting KDB.ResetSW and clearing KDB.BGMKeizoku
		// before the load.
		if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse)
		{
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}
		// EnterSW 8 runs without waiting for the delay. It repositions the controls and the slider
		// buttons, then clears the action.
		if (EnterSW == 8)
		{
			CPositionSet.CtrlPositionChange();
			ButtonSLDPosSet();
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 9 fades an object over the last 40 counts of the delay. With KeyResponse 60, the
		// fade starts at EnterCnt 20 with alpha (60-20)*6.2 = 248 and falls to 62 at count 50.
		// When the delay is reached, 255 is sent, the help view opens and HelpDispSW stops this
		// method.
		if (EnterSW == 9)
		{
			float alpha = (float)(KDB.KeyResponse - EnterCnt) * 6.2f;
			if (EnterCnt + 40 >= KDB.KeyResponse)
			{
				CPositionSet.ObjFadeOut(2, alpha);
			}
			if (EnterCnt >= KDB.KeyResponse)
			{
				CPositionSet.ObjFadeOut(2, 255f);
				EnterSW = 0;
				EnterCnt = 0;
				KDB.HelpDispSW = true;
				// The layer of KeyImageR is saved in KDB.HelpHkeyLy before HelpDisp is sent.
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find("HelpScript").SendMessage("HelpDisp", 2221);
			}
		}
		// EnterSW 11 or 21 opens the item list. The HP and MP texts are moved to offset -99,-99,
		// the title reads "道具", or "預ける" when UDB.Matagi.ID is 30, and CtrlSW becomes 1. The same
		// EnterSW value is passed on to ObjSetAssist.
		if ((EnterSW == 11 || EnterSW == 21) && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Gui05HP").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui06MP").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)1);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)2);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)3);
			if (UDB.Matagi.ID != 30)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "道具";
			}
			if (UDB.Matagi.ID == 30)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "預ける";
			}
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01Pow"), Gtp01P1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02Dex"), Gtp02P1);
			ObjSet(11);
			GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", EnterSW);
			ItemCursorPos(1);
			CtrlSW = 1;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 12 or 22 opens the magic menu in the same way, but uses ObjSet(21) and CtrlSW
		// 101 in place of the item layout.
		if ((EnterSW == 12 || EnterSW == 22) && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)1);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)2);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05HP"), Gtp05M1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06MP"), Gtp06M1);
			ObjSet(21);
			GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", EnterSW);
			CtrlSW = 101;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 13 completes registering a character: Matagi.ID becomes 11, message 1 is queued
		// through EnterSW 998, and Cursor110 is pushed back to z 100. The trophy with ID 1 is
		// marked only while its okSW is still 0, so later passes leave flg1 as it is.
		if (EnterSW == 13 && EnterCnt >= KDB.KeyResponse)
		{
			UDB.Matagi.ID = 11;
			ErrorSW = 1;
			EnterSW = 998;
			Vector3 cursorPos = GameObject.Find("Cursor110").transform.position;
			GameObject.Find("Cursor110").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
			short trophyIx = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)1);
			if (CDB.CDB21Trophy.okSW[trophyIx] == 0)
			{
				CDB.CDB21Trophy.okSW[trophyIx] = 1;
				CDB.CDB21Trophy.flg1[trophyIx] = 1;
			}
		}
		// EnterSW 14 maps the current Matagi.ID to the next one and picks a scene. 1, 3, 4, 5 and
		// 19 become 12, 14, 16, 18 and 21 and load Guild01; 22, 24 and 29 become 23, 25 and 27 and
		// load Sakaba01. No new ID equals a value tested after it, so at most one mapping applies
		// per pass.
		if (EnterSW == 14 && EnterCnt >= KDB.KeyResponse)
		{
			short sceneKind = 0;
			if (UDB.Matagi.ID == 1)
			{
				UDB.Matagi.ID = 12;
				sceneKind = 1;
			}
			if (UDB.Matagi.ID == 3)
			{
				UDB.Matagi.ID = 14;
				sceneKind = 1;
			}
			if (UDB.Matagi.ID == 4)
			{
				UDB.Matagi.ID = 16;
				sceneKind = 1;
			}
			if (UDB.Matagi.ID == 5)
			{
				UDB.Matagi.ID = 18;
				sceneKind = 1;
			}
			if (UDB.Matagi.ID == 19)
			{
				UDB.Matagi.ID = 21;
				sceneKind = 1;
			}
			if (UDB.Matagi.ID == 22)
			{
				UDB.Matagi.ID = 23;
				sceneKind = 2;
			}
			if (UDB.Matagi.ID == 24)
			{
				UDB.Matagi.ID = 25;
				sceneKind = 2;
			}
			if (UDB.Matagi.ID == 29)
			{
				UDB.Matagi.ID = 27;
				sceneKind = 2;
			}
			// sceneKind stays 0 when no ID matched, and then no scene is loaded.
			if (sceneKind > 0)
			{
				if (sceneKind == 1)
				{
					Application.LoadLevel("Guild01");
				}
				if (sceneKind == 2)
				{
					Application.LoadLevel("Sakaba01");
				}
			}
		}
		// EnterSW 15 sets Matagi.ID to 13 and loads the guild scene.
		if (EnterSW == 15 && EnterCnt >= KDB.KeyResponse)
		{
			UDB.Matagi.ID = 13;
			Application.LoadLevel("Guild01");
		}
		// EnterSW 16 asks before deleting a character (confirmation 3) and marks the trophy with
		// ID 7 the same way as above. The answer comes back as EnterSW 996 or 997.
		if (EnterSW == 16 && EnterCnt >= KDB.KeyResponse)
		{
			EnterSW = 995;
			ErrorSW = 3;
			Vector3 cursorPos = GameObject.Find("Cursor110").transform.position;
			GameObject.Find("Cursor110").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
			short trophyIx = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)7);
			if (CDB.CDB21Trophy.okSW[trophyIx] == 0)
			{
				CDB.CDB21Trophy.okSW[trophyIx] = 1;
				CDB.CDB21Trophy.flg1[trophyIx] = 1;
			}
		}
		// EnterSW 17, 18 and 19 set Matagi.ID to 17, 20 and 15 and load Guild01. EnterSW 19 is
		// also reached after message 4 closes, once a character has been deleted.
		if (EnterSW >= 17 && EnterSW <= 19 && EnterCnt >= KDB.KeyResponse)
		{
			if (EnterSW == 17)
			{
				UDB.Matagi.ID = 17;
			}
			if (EnterSW == 18)
			{
				UDB.Matagi.ID = 20;
			}
			if (EnterSW == 19)
			{
				UDB.Matagi.ID = 15;
			}
			Application.LoadLevel("Guild01");
		}
		// EnterSW 23 and 24 call CKansu.SyukinHaibun with mode 0 or 1 for the shown character,
		// then redraw its status in place.
		if (EnterSW >= 23 && EnterSW <= 24 && EnterCnt >= KDB.KeyResponse)
		{
			if (EnterSW == 23)
			{
				CKansu.SyukinHaibun(0, UDB.Matagi.ItemShort[0]);
			}
			if (EnterSW == 24)
			{
				CKansu.SyukinHaibun(1, UDB.Matagi.ItemShort[0]);
			}
			StatusSet(0, UDB.Matagi.ItemShort[0]);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 25 leaves the screen according to Matagi.ID: 2 becomes 6 and loads Camp, while
		// 26 becomes 27 and 28 becomes 23, both loading Sakaba01.
		if (EnterSW == 25 && EnterCnt >= KDB.KeyResponse)
		{
			if (UDB.Matagi.ID == 2)
			{
				UDB.Matagi.ID = 6;
				Application.LoadLevel("Camp");
			}
			if (UDB.Matagi.ID == 26)
			{
				UDB.Matagi.ID = 27;
				Application.LoadLevel("Sakaba01");
			}
			if (UDB.Matagi.ID == 28)
			{
				UDB.Matagi.ID = 23;
				Application.LoadLevel("Sakaba01");
			}
		}
		// EnterSW 31 to 40 select item slot EnterSW-30, so 33 is slot 3. Slots 1 to 5 use the
		// layouts for the first column (ObjSet 12 or 14) and slots 6 to 10 those for the second
		// (13 or 15). HaveItem1 returns a comma list: field 0 is the item ID, empty for an empty
		// slot, and fields 1 and 2 are kept in wkUItmSk and wkUItmSb.
		if (EnterSW >= 31 && EnterSW <= 40 && EnterCnt >= KDB.KeyResponse)
		{
			wkSjPos = (short)(EnterSW - 30);
			string[] itemData = CKansu.HaveItem1(UDB.Matagi.ItemShort[0], wkSjPos).Split(',');
			string statusMsg = itemData[0] + "," + UDB.Matagi.ItemShort[0] + "," + wkSjPos;
			// A positive wkMoraID means a receive is in progress: CDB02Watas hands the item in
			// this slot to character wkMoraID, who then becomes the shown character. An item with
			// wkUItmSb 1 raises confirmation 9 first, and wkWatSob 1 records that. When the slot
			// is chosen again with wkWatSob no longer 0, it goes straight to the transfer.
			if (0 < wkMoraID)
			{
				wkUItmID = short.Parse(itemData[0]);
				wkUItmSk = short.Parse(itemData[1]);
				wkUItmSb = short.Parse(itemData[2]);
				if (wkWatSob == 0 && wkUItmSb == 1)
				{
					wkWatSob = 1;
					EnterSW = 995;
					ErrorSW = 9;
					return;
				}
				else
				{
					GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, wkMoraID);
					UDB.Matagi.ItemShort[0] = wkMoraID;
					StatusSet(0, UDB.Matagi.ItemShort[0]);
					ItemTextSet(2);
					CtrlSW = 1;
					// wkMoraID is set to 999 rather than 0 so the wkMoraID == 0 branch below is
					// skipped in this pass. The test after that branch turns 999 back into 0.
					wkMoraID = 999;
					wkMoraPs = 0;
					wkWatSob = 0;
					// PartyMembers returns a comma list whose field 8 is the text shown in
					// Gui26PtMm. The same list is used this way wherever the shown character
					// changes.
					string[] members = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(',');
					GameObject.Find("Gui26PtMm").GetComponent<GUIText>().text = members[8];
					if (UDB.Matagi.ID != 30)
					{
						GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "道具";
					}
					if (UDB.Matagi.ID == 30)
					{
						GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "預ける";
					}
					// After the transfer, save sort "2" runs, and the item cursor switches from
					// Cursor29w back to Cursor290 at z -140.
					CPositionSet.ManualSaveSort("2");
					Vector3 cursorPos = GameObject.Find("Cursor29w").transform.position;
					GameObject.Find("Cursor290").layer = 8;
					GameObject.Find("Cursor29w").layer = 0;
					GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, -140f);
					GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
					CPositionSet.KeyImageDepth(0);
					ItemCursorPos(1);
				}
			}
			// With no receive in progress and UseKeng at least 1, an empty slot starts a receive:
			// the slot and the shown character go into wkMoraPs and wkMoraID, and CtrlSW becomes
			// 12 or 13. A filled slot opens its action menu with CtrlSW 3 or 4, after ItemUseSWChk
			// is given the item's three fields.
			if (wkMoraID == 0)
			{
				if (UseKeng >= 1)
				{
					GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
					Vector3 cursorPos = GameObject.Find("Cursor290").transform.position;
					GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
					GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, -110f);
					if (itemData[0] == string.Empty)
					{
						wkMoraID = UDB.Matagi.ItemShort[0];
						wkMoraPs = wkSjPos;
						GameObject.Find("StaItmSelWk").layer = 0;
						GameObject.Find("StaItmSelWk").transform.position = new Vector3(-150f, -70f, 100f);
						if (EnterSW <= 35)
						{
							ObjSet(14);
							CtrlSW = 12;
						}
						if (EnterSW >= 36)
						{
							ObjSet(15);
							CtrlSW = 13;
						}
						CPositionSet.KeyImageDepth(9);
						ObjTextUpd(5);
					}
					else
					{
						GameObject.Find("StaItmSelWk").layer = 9;
						GameObject.Find("Cursor110").layer = 9;
						wkUItmID = short.Parse(itemData[0]);
						wkUItmSk = short.Parse(itemData[1]);
						wkUItmSb = short.Parse(itemData[2]);
						ObjTextUpd(2);
						ItemUseSWChk(wkUItmID, wkUItmSk, wkUItmSb);
						if (EnterSW <= 35)
						{
							ObjSet(12);
							CtrlSW = 3;
						}
						if (EnterSW >= 36)
						{
							ObjSet(13);
							CtrlSW = 4;
						}
					}
				}
				// With UseKeng 0, only the details view is offered. A field 1 of 0 raises message
				// 2 ("識別されていません"). Otherwise the ItemStatus view opens with CtrlSW 2, and the
				// previous mode is saved in wkCtrlSv for EnterSW 43 to restore.
				if (UseKeng == 0)
				{
					if (short.Parse(itemData[1]) == 0)
					{
						ErrorSW = 2;
						EnterSW = 998;
						Vector3 cursorPos = GameObject.Find("Cursor110").transform.position;
						GameObject.Find("Cursor110").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
						return;
					}
					else
					{
						GameObject.Find("ScriptItemStatus").SendMessage("StatusItemSet", statusMsg);
						GameObject.Find("CameraItemStatus").GetComponent<Camera>().enabled = true;
						wkCtrlSv = CtrlSW;
						CtrlSW = 2;
					}
				}
			}
			// Clears the 999 marker left by a completed transfer.
			if (wkMoraID == 999)
			{
				wkMoraID = 0;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 41 cycles KDB.KDBItemSW through 0, 1, 2 and back to 0, then redraws the item
		// texts. The cursor is placed only when no receive is in progress.
		if (EnterSW == 41 && EnterCnt >= KDB.KeyResponse)
		{
			KDB.KDBItemSW++;
			if (KDB.KDBItemSW > 2)
			{
				KDB.KDBItemSW = 0;
			}
			ItemTextSet(2);
			if (wkMoraID == 0)
			{
				ItemCursorPos(1);
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 42 closes the item list. At Matagi.ID 30 it moves to ID 31 and loads Sakaba01.
		// Elsewhere it restores the Pow and Dex texts kept in wkPowSv and wkDexSv, clears any
		// receive state and returns to CtrlSW 0.
		if (EnterSW == 42 && EnterCnt >= KDB.KeyResponse)
		{
			if (UDB.Matagi.ID == 30)
			{
				UDB.Matagi.ID = 31;
				Application.LoadLevel("Sakaba01");
			}
			else
			{
				GameObject.Find("Gui01Pow").GetComponent<GUIText>().text = wkPowSv;
				GameObject.Find("Gui02Dex").GetComponent<GUIText>().text = wkDexSv;
				ObjSet(1);
				ItemTextSet(1);
				GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", EnterSW);
				wkMoraID = 0;
				wkMoraPs = 0;
				CtrlSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		// EnterSW 43 closes the details view and restores the mode saved in wkCtrlSv. A restored
		// mode of 7 or 8 continues the identify flow with EnterSW 60, and 116 or 117 moves on to
		// EnterSW 186. EnterCnt is set to KeyResponse, so either handler runs later in this same
		// frame.
		if (EnterSW == 43 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("CameraItemStatus").GetComponent<Camera>().enabled = false;
			if (UDB.Matagi.ID != 30)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "道具";
			}
			if (UDB.Matagi.ID == 30)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "預ける";
			}
			CPositionSet.KeyImageDepth(0);
			CtrlSW = wkCtrlSv;
			EnterSW = 0;
			EnterCnt = 0;
			if (CtrlSW == 3)
			{
				ObjSet(12);
			}
			if (CtrlSW == 4)
			{
				ObjSet(13);
			}
			ItemTextSet(2);
			if (UseKeng == 1)
			{
				ItemCursorPos(1);
			}
			if (CtrlSW >= 7 && CtrlSW <= 8)
			{
				EnterCnt = KDB.KeyResponse;
				EnterSW = 60;
			}
			if (CtrlSW >= 116 && CtrlSW <= 117)
			{
				EnterCnt = KDB.KeyResponse;
				EnterSW = 186;
			}
		}
		// EnterSW 50 deposits the item in slot wkSjPos. An item with wkUItmSb 1 first raises
		// confirmation 9 with wkSokSob 1. Otherwise CDB12Insert stores the item: a result of 1
		// shows message 13 ("倉庫がいっぱいです"), and any other result saves with sort "2,12".
		if (EnterSW == 50 && EnterCnt >= KDB.KeyResponse)
		{
			if (wkSokSob == 0 && wkUItmSb == 1)
			{
				GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
				GameObject.Find("Cursor29w").layer = 0;
				CPositionSet.KeyImageDepth(0);
				wkSokSob = 1;
				wkCtrlSv = CtrlSW;
				EnterSW = 995;
				ErrorSW = 9;
				return;
			}
			else
			{
				short insertResult = CDBSort.CDB12Insert(UDB.Matagi.ItemShort[0], wkSjPos);
				CPositionSet.KeyImageDepth(0);
				GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
				GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
				Vector3 cursorPos = GameObject.Find("Cursor29w").transform.position;
				GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
				GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, -110f);
				GameObject.Find("StaItmSelWk").transform.position = new Vector3(130f, -50f, 100f);
				GameObject.Find("Cursor110").transform.position = new Vector3(-240f, -267f, 100f);
				GameObject.Find("Cursor110").layer = 0;
				CPositionSet.KeyImageDepth(0);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				CtrlSW = 1;
				EnterSW = 0;
				EnterCnt = 0;
				ItemTextSet(2);
				ItemCursorPos(1);
				if (insertResult == 1)
				{
					ErrorSW = 13;
					EnterSW = 998;
					return;
				}
				else
				{
					CPositionSet.ManualSaveSort("2,12");
				}
			}
		}
		// EnterSW 51 calls CDB02Soubi when wkUItmSb is 0 or CDB02SoubiKaijo when it is 1, for slot
		// wkSjPos. A value above 0 in SbHen field 0 means the change was refused, and message 5
		// then lists the lines in fields 5 to 7.
		if (EnterSW == 51 && EnterCnt >= KDB.KeyResponse)
		{
			short pcId = UDB.Matagi.ItemShort[0];
			short lackFlag = 0;
			Vector3 cursorPos = GameObject.Find("Cursor290").transform.position;
			GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
			StatusSet(1, UDB.Matagi.ItemShort[0]);
			if (wkUItmSb == 0)
			{
				SbHen = CDBSort.CDB02Soubi(pcId, wkSjPos).Split(',');
			}
			if (wkUItmSb == 1)
			{
				SbHen = CDBSort.CDB02SoubiKaijo(pcId, wkSjPos, 0).Split(',');
			}
			CDBSort.CDB02SortKojin(pcId);
			// When CDB02SoubiGen returns 1, its note is written into the first empty field among
			// SbHen 5, 6 and 7, and lackFlag is cleared so the later tests skip. For example, with
			// only field 5 filled, the note lands in field 6.
			lackFlag = CDBSort.CDB02SoubiGen(pcId);
			if (lackFlag == 1 && SbHen[5] == string.Empty)
			{
				SbHen[5] = "・能力値の足りない武具があります";
				lackFlag = 0;
			}
			if (lackFlag == 1 && SbHen[6] == string.Empty)
			{
				SbHen[6] = "・能力値の足りない武具があります";
				lackFlag = 0;
			}
			if (lackFlag == 1 && SbHen[7] == string.Empty)
			{
				SbHen[7] = "・能力値の足りない武具があります";
				lackFlag = 0;
			}
			// On success the slot position of the item is looked up in CDB02SyojiItem by owner and
			// item ID and sent as SoubiCursorNew. itemPos stays 0 when no row matches. CtrlSW 11
			// follows ItemSoubiHikaku.
			if (short.Parse(SbHen[0]) <= 0)
			{
				short itemCount = (short)CDB.CDB02SyojiItem.ID.Length;
				short itemPos = 0;
				for (short i = 0; i < itemCount; i++)
				{
					if (CDB.CDB02SyojiItem.ID[i] == UDB.Matagi.ItemShort[0] && CDB.CDB02SyojiItem.ItemID[i] == wkUItmID)
					{
						itemPos = CDB.CDB02SyojiItem.Pos[i];
						break;
					}
				}
				GameObject.Find("Script_Assist").SendMessage("SoubiCursorNew", itemPos);
				StatusSet(2, UDB.Matagi.ItemShort[0]);
				ItemSoubiHikaku();
				CDBSort.CDB03UpdateKari(UDB.Matagi.ItemShort[0]);
				CtrlSW = 11;
				EnterSW = 0;
				EnterCnt = 0;
			}
			if (short.Parse(SbHen[0]) > 0)
			{
				ErrorSW = 5;
				EnterSW = 998;
			}
			ItemCursorPos(1);
		}
		// EnterSW 52 gives away the item in slot wkSjPos, asking confirmation 9 first for an item
		// with wkUItmSb 1. After a successful answer (wkWatSob 2), the mode in wkCtrlSv is
		// restored and the Arrow is placed beside the slot. It sits at x 5 for slots 1 to 5 and x
		// -5 for slots 6 to 10, with y from 130 down to -190 in steps of 80.
		if (EnterSW == 52 && EnterCnt >= KDB.KeyResponse)
		{
			if (wkWatSob == 0 && wkUItmSb == 1)
			{
				GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
				GameObject.Find("Cursor29w").layer = 0;
				CPositionSet.KeyImageDepth(0);
				wkWatSob = 1;
				wkCtrlSv = CtrlSW;
				EnterSW = 995;
				ErrorSW = 9;
				return;
			}
			else
			{
				if (wkWatSob == 2)
				{
					GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
					GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
					GameObject.Find("Cursor29w").layer = 9;
					GameObject.Find("Arrow").layer = 9;
					CPositionSet.KeyImageDepth(9);
					CtrlSW = wkCtrlSv;
					if (CtrlSW == 3)
					{
						GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 270f);
						GameObject.Find("Arrow").GetComponent<Renderer>().material.color = KDB.Iro[0];
						if (wkSjPos == 1)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(5f, 130f, -150f);
						}
						if (wkSjPos == 2)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(5f, 50f, -150f);
						}
						if (wkSjPos == 3)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(5f, -30f, -150f);
						}
						if (wkSjPos == 4)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(5f, -110f, -150f);
						}
						if (wkSjPos == 5)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(5f, -190f, -150f);
						}
					}
					if (CtrlSW == 4)
					{
						GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 8f, 90f);
						GameObject.Find("Arrow").GetComponent<Renderer>().material.color = KDB.Iro[0];
						if (wkSjPos == 6)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(-5f, 130f, -150f);
						}
						if (wkSjPos == 7)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(-5f, 50f, -150f);
						}
						if (wkSjPos == 8)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(-5f, -30f, -150f);
						}
						if (wkSjPos == 9)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(-5f, -110f, -150f);
						}
						if (wkSjPos == 10)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(-5f, -190f, -150f);
						}
					}
				}
				ItemCursorPos(1);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				// CtrlSW 3 or 4 moves on to 5 or 6, the member choice that EnterSW 61 to 66 then
				// answer.
				if (CtrlSW == 3)
				{
					CtrlSW = 5;
					ObjSet(14);
				}
				if (CtrlSW == 4)
				{
					CtrlSW = 6;
					ObjSet(15);
				}
				ObjTextUpd(3);
				wkUItmSb = 0;
				wkCtrlSv = 0;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		// EnterSW 53 uses the item in slot wkSjPos. Its action ID comes from the table chosen by
		// the item ID range (2000 to 2999, 3000 to 3999 or 6000 to 6999), and the action's TaiKBN
		// picks the flow. wkMgcKakuU becomes item ID, slot, 0 and 9. Later handlers test the 9 in
		// element 3 to return to the item list rather than the magic list.
		if (EnterSW == 53 && EnterCnt >= KDB.KeyResponse)
		{
			string[] itemData = CKansu.HaveItem1(UDB.Matagi.ItemShort[0], wkSjPos).Split(',');
			short itemId = short.Parse(itemData[0]);
			short itemIx = 0;
			short targetKbn = 0;
			if (itemId >= 2000 && itemId <= 2999)
			{
				itemIx = (short)System.Array.IndexOf(UDB.UDB06Buki.ID, itemId);
				wkMgcID = (short)UDB.UDB06Buki.ActID[itemIx];
			}
			if (itemId >= 3000 && itemId <= 3999)
			{
				itemIx = (short)System.Array.IndexOf(UDB.UDB07Bougu.ID, itemId);
				wkMgcID = (short)UDB.UDB07Bougu.ActID[itemIx];
			}
			if (itemId >= 6000 && itemId <= 6999)
			{
				itemIx = (short)System.Array.IndexOf(UDB.UDB10Item.ID, itemId);
				wkMgcID = (short)UDB.UDB10Item.ActID[itemIx];
			}
			wkMgcIx = (short)System.Array.IndexOf(UDB.UDB05Action.ID, wkMgcID);
			targetKbn = (short)UDB.UDB05Action.TaiKBN[wkMgcIx];
			wkMgcKakuU[0] = itemId;
			wkMgcKakuU[1] = wkSjPos;
			wkMgcKakuU[2] = 0;
			wkMgcKakuU[3] = 9;
			// TaiKBN 1 needs a member target, so CtrlSW 3 or 4 becomes 16 or 17.
			if (targetKbn == 1)
			{
				if (CtrlSW == 3)
				{
					ObjSet(31);
				}
				if (CtrlSW == 4)
				{
					ObjSet(32);
				}
				ObjTextUpd(6);
				CtrlSW = (short)(CtrlSW + 13);
				GameObject.Find("Script_Assist").SendMessage("ColorJtyPtMen");
			}
			// TaiKBN 2 and 12 cast at once. Action 183 first asks confirmation 16 unless
			// UDB.wkArea.wkAreaInt[1] is already 1. A yes answer sets it to 1 and comes back
			// through EnterSW 53.
			if (targetKbn == 2 || targetKbn == 12)
			{
				if (wkMgcID == 183 && UDB.wkArea.wkAreaInt[1] == 0)
				{
					CtrlSW = 995;
					EnterSW = 995;
					EnterCnt = 0;
					ErrorSW = 16;
					return;
				}
				string magicMsg = string.Empty;
				magicMsg = magicMsg + UDB.Matagi.ItemShort[0] + "," + wkMgcID + ",";
				magicMsg = magicMsg + wkMgcKakuU[0] + "," + wkMgcKakuU[1] + "," + wkMgcKakuU[2] + "," + wkMgcKakuU[3] + ",0";
				GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", magicMsg);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				CtrlSW = 1;
				ErrorSW = 30;
			}
			// TaiKBN 8 stores "id,x,y,z,layer,matagi" in Matagi.ItemString[0] before the cast: the
			// shown character, the Cursor29w position and layer, and Matagi.ID.
			if (targetKbn == 8)
			{
				string magicMsg = string.Empty;
				string returnInfo = string.Empty;
				Vector3 cursorPos = GameObject.Find("Cursor29w").transform.position;
				int cursorLayer = GameObject.Find("Cursor29w").layer;
				float posX = cursorPos.x;
				float posY = cursorPos.y;
				float posZ = cursorPos.z;
				returnInfo = returnInfo + UDB.Matagi.ItemShort[0] + ",";
				returnInfo = returnInfo + posX + "," + posY + "," + posZ + "," + cursorLayer + ",";
				returnInfo += UDB.Matagi.ID;
				magicMsg = magicMsg + UDB.Matagi.ItemShort[0] + "," + wkMgcID + ",";
				magicMsg = magicMsg + wkMgcKakuU[0] + "," + wkMgcKakuU[1] + ",";
				magicMsg = magicMsg + wkMgcKakuU[2] + "," + wkMgcKakuU[3] + ",0";
				UDB.Matagi.ItemString[0] = returnInfo;
				GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", magicMsg);
				GameObject.Find("Cursor110").GetComponent<Renderer>().material.color = KDB.Iro[15];
				ErrorSW = 30;
			}
			// TaiKBN 9 opens the warp entry (CtrlSW 118) with the three offsets reset to zero. The
			// Cursor290 position is kept in wkAreaStr[0] so EnterSW 194 can put the cursor back.
			if (targetKbn == 9)
			{
				Vector3 warpPos = GameObject.Find("Cursor290").transform.position;
				int warpLayer = GameObject.Find("Cursor290").layer;
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				GameObject.Find("Script_Assist").SendMessage("ObjSet2", (short)33);
				CPositionSet.KeyImageDepth(11);
				GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
				GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true;
				GameObject.Find("Cursor29w").transform.position = warpPos;
				GameObject.Find("Cursor29w").layer = warpLayer;
				GameObject.Find("Cursor290").transform.position = new Vector3(warpPos.x, warpPos.y, 100f);
				GameObject.Find("Cursor290").layer = 0;
				GameObject.Find("Cursor190").layer = 0;
				GameObject.Find("Arrow").transform.position = new Vector3(0f, 0f, 100f);
				GameObject.Find("Arrow").layer = 0;
				wkWarpMv = new short[3];
				CtrlSW = 118;
				UDB.wkArea.wkAreaStr[0] = warpPos.x + "," + warpPos.y + "," + warpPos.z;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 54: an item with an ID from 4000 to 4999 is inserted into the CDB06 table and
		// deleted from the slot. EnterSW 58 is then set with EnterCnt at KeyResponse, so the
		// closing block below runs in this same frame. Any other item is sent to SPMain as
		// "pc,item,slot", and the list returns to CtrlSW 1.
		if (EnterSW == 54 && EnterCnt >= KDB.KeyResponse)
		{
			short isMaterial = 0;
			if (4000 <= wkUItmID && wkUItmID <= 4999)
			{
				isMaterial = 1;
			}
			if (isMaterial == 1)
			{
				CDBSort.CDB06Insert(wkUItmID);
				CDBSort.CDB02DeleteKobetu(UDB.Matagi.ItemShort[0], wkSjPos);
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				CPositionSet.ManualSaveSort("2,6");
				EnterSW = 58;
				EnterCnt = KDB.KeyResponse;
			}
			if (isMaterial == 0)
			{
				string spMsg = UDB.Matagi.ItemShort[0] + "," + wkUItmID + "," + wkSjPos;
				Vector3 cursorPos = GameObject.Find("Cursor29w").transform.position;
				GameObject.Find("Script_SP").SendMessage("SPMain", spMsg);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
				GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
				GameObject.Find("StaItmSelWk").transform.position = new Vector3(150f, -70f, 100f);
				GameObject.Find("Cursor110").transform.position = new Vector3(-240f, -267f, 100f);
				GameObject.Find("Arrow").transform.position = new Vector3(0f, 0f, 100f);
				GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
				GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, -110f);
				GameObject.Find("StaItmSelWk").layer = 0;
				GameObject.Find("Cursor29w").layer = 0;
				GameObject.Find("Cursor110").layer = 0;
				GameObject.Find("Arrow").layer = 0;
				CPositionSet.KeyImageDepth(0);
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				ItemTextSet(2);
				ErrorSW = 999;
				CtrlSW = 1;
				EnterSW = 0;
				EnterCnt = 0;
				CPositionSet.ManualSaveSort("1,2");
			}
		}
		// EnterSW 55 reads the label of Gui16B. "識別" starts identifying with CtrlSW 7 or 8. "名称"
		// starts naming, raising CtrlSW 3 or 4 by 11 to 14 or 15.
		if (EnterSW == 55 && EnterCnt >= KDB.KeyResponse)
		{
			if (GameObject.Find("Gui16B").GetComponent<GUIText>().text == "識別")
			{
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				if (CtrlSW == 3)
				{
					CtrlSW = 7;
					ObjSet(14);
				}
				if (CtrlSW == 4)
				{
					CtrlSW = 8;
					ObjSet(15);
				}
				ObjTextUpd(4);
			}
			if (GameObject.Find("Gui16B").GetComponent<GUIText>().text == "名称")
			{
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				CtrlSW = (short)(CtrlSW + 11);
				ObjSet(18);
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 56 chooses between the details view and auto identify. Modes 3 and 4 open
		// details when Gui17B reads "詳細" and auto identify otherwise, while modes 7 and 8 always
		// open details. Auto identify stores the result of SikibetuAutoSect as the ErrorSW and
		// restarts the result walk at zSkTbIx 0.
		if (EnterSW == 56 && EnterCnt >= KDB.KeyResponse)
		{
			short mode = 0;
			if (CtrlSW >= 3 && CtrlSW <= 4 && GameObject.Find("Gui17B").GetComponent<GUIText>().text == "詳細")
			{
				mode = 1;
			}
			if (CtrlSW >= 3 && CtrlSW <= 4 && GameObject.Find("Gui17B").GetComponent<GUIText>().text != "詳細")
			{
				mode = 2;
			}
			if (CtrlSW >= 7 && CtrlSW <= 8)
			{
				mode = 1;
			}
			if (mode == 1)
			{
				short pcId = UDB.Matagi.ItemShort[0];
				string[] itemData = CKansu.HaveItem1(pcId, wkSjPos).Split(',');
				string statusMsg = itemData[0] + "," + pcId + "," + wkSjPos;
				GameObject.Find("ScriptItemStatus").SendMessage("StatusItemSet", statusMsg);
				GameObject.Find("CameraItemStatus").GetComponent<Camera>().enabled = true;
				wkCtrlSv = CtrlSW;
				CtrlSW = 2;
				EnterSW = 0;
				EnterCnt = 0;
			}
			if (mode == 2)
			{
				ErrorSW = SikibetuAutoSect();
				EnterSW = 998;
				EnterCnt = 0;
				zSkTbIx = 0;
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				ItemTextSet(2);
			}
		}
		// EnterSW 57 asks before discarding the item (confirmation 11).
		if (EnterSW == 57 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
			Vector3 cursorPos = GameObject.Find("Cursor290").transform.position;
			GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
			GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, -110f);
			GameObject.Find("Cursor29w").layer = 0;
			EnterSW = 995;
			ErrorSW = 11;
			EnterCnt = 0;
		}
		// EnterSW 58 to 60 close the item sub menus and return to CtrlSW 1. Code 59 also moves
		// StaItmSobWK away, and when wkWatSob is 4 it deletes the item from the slot. The
		// character's items are re-sorted only when neither wkSokSob nor wkWatSob is pending.
		if (EnterSW >= 58 && EnterSW <= 60 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
			GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
			Vector3 cursorPos = GameObject.Find("Cursor29w").transform.position;
			GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
			GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, -110f);
			GameObject.Find("StaItmSelWk").transform.position = new Vector3(130f, -50f, 100f);
			GameObject.Find("Cursor110").transform.position = new Vector3(-240f, -267f, 100f);
			GameObject.Find("Cursor110").layer = 0;
			CPositionSet.KeyImageDepth(0);
			if (EnterSW == 59)
			{
				GameObject.Find("StaItmSobWK").transform.position = new Vector3(0f, 4000f, 100f);
				GameObject.Find("Arrow").transform.position = new Vector3(0f, -245f, -150f);
				GameObject.Find("Arrow").layer = 9;
				if (wkWatSob == 4)
				{
					GameObject.Find("Cursor29w").layer = 9;
					CDBSort.CDB02DeleteKobetu(UDB.Matagi.ItemShort[0], wkSjPos);
					wkWatSob = 0;
				}
			}
			if (wkSokSob == 0 && wkWatSob == 0)
			{
				CDBSort.CDB02SortKojin(UDB.Matagi.ItemShort[0]);
			}
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
			CtrlSW = 1;
			EnterSW = 0;
			EnterCnt = 0;
			ItemTextSet(2);
			ItemCursorPos(1);
			// When an item from 4000 to 4999 has just been identified (wkSziSik 1), it goes
			// straight into the CDB06 table if KDB.SozaiAuto is 1. If SozaiAuto is 0, confirmation
			// 12 asks first.
			if (wkSziSik == 1)
			{
				if (KDB.SozaiAuto == 1)
				{
					CDBSort.CDB06Insert(wkUItmID);
					CDBSort.CDB02DeleteKobetu(UDB.Matagi.ItemShort[0], wkSjPos);
					StatusSet(0, UDB.Matagi.ItemShort[0]);
					CPositionSet.ManualSaveSort("2,6");
					ItemTextSet(2);
					ItemCursorPos(1);
				}
				if (KDB.SozaiAuto == 0)
				{
					GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
					EnterSW = 995;
					ErrorSW = 12;
				}
				wkSziSik = 0;
			}
		}
		// EnterSW 61 to 66 pick party member 1 to 6 from fields 1 to 6 of the PartyMembers list.
		// During a receive (wkMoraID above 0), the chosen member just becomes the shown character.
		// Otherwise CDB02Watas gives that member the item in slot wkSjPos, and the list is reset.
		if (EnterSW >= 61 && EnterSW <= 66 && EnterCnt >= KDB.KeyResponse)
		{
			string[] members = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(',');
			if (0 < wkMoraID)
			{
				if (EnterSW == 61)
				{
					UDB.Matagi.ItemShort[0] = short.Parse(members[1]);
				}
				if (EnterSW == 62)
				{
					UDB.Matagi.ItemShort[0] = short.Parse(members[2]);
				}
				if (EnterSW == 63)
				{
					UDB.Matagi.ItemShort[0] = short.Parse(members[3]);
				}
				if (EnterSW == 64)
				{
					UDB.Matagi.ItemShort[0] = short.Parse(members[4]);
				}
				if (EnterSW == 65)
				{
					UDB.Matagi.ItemShort[0] = short.Parse(members[5]);
				}
				if (EnterSW == 66)
				{
					UDB.Matagi.ItemShort[0] = short.Parse(members[6]);
				}
				members = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(',');
				GameObject.Find("Gui26PtMm").GetComponent<GUIText>().text = members[8];
				StatusSet(1, UDB.Matagi.ItemShort[0]);
				ItemTextSet(2);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
				CtrlSW = 1;
				EnterSW = 0;
				EnterCnt = 0;
				ItemCursorPos(1);
			}
			else
			{
				if (EnterSW == 61)
				{
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, short.Parse(members[1]));
				}
				if (EnterSW == 62)
				{
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, short.Parse(members[2]));
				}
				if (EnterSW == 63)
				{
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, short.Parse(members[3]));
				}
				if (EnterSW == 64)
				{
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, short.Parse(members[4]));
				}
				if (EnterSW == 65)
				{
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, short.Parse(members[5]));
				}
				if (EnterSW == 66)
				{
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, short.Parse(members[6]));
				}
				StatusSet(1, UDB.Matagi.ItemShort[0]);
				ItemTextSet(2);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				ObjTextUpd(2);
				GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
				GameObject.Find("StaItmWatWk").layer = 0;
				GameObject.Find("StaItmWatWk").transform.position = new Vector3(-150f, -15f, 100f);
				GameObject.Find("Cursor110").layer = 0;
				if (UDB.Matagi.ID != 30)
				{
					GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "道具";
				}
				if (UDB.Matagi.ID == 30)
				{
					GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "預ける";
				}
				CPositionSet.KeyImageDepth(0);
				wkWatSob = 0;
				wkCtrlSv = 0;
				CtrlSW = 1;
				EnterSW = 0;
				EnterCnt = 0;
				CPositionSet.ManualSaveSort("2");
				Vector3 cursorPos = GameObject.Find("Cursor29w").transform.position;
				GameObject.Find("Cursor290").layer = 8;
				GameObject.Find("Cursor29w").layer = 0;
				GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, -140f);
				GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
				ItemCursorPos(1);
			}
		}
		// EnterSW 67 ends give, deposit and receive work, clearing all their wk fields and saving
		// with sort "2".
		if (EnterSW == 67 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
			ObjTextUpd(2);
			if (UDB.Matagi.ID != 30)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "道具";
			}
			if (UDB.Matagi.ID == 30)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "預ける";
			}
			CPositionSet.ManualSaveSort("2");
			ItemTextSet(2);
			ItemUketoriDisp();
			CtrlSW = 1;
			wkMoraID = 0;
			wkMoraPs = 0;
			wkCtrlSv = 0;
			wkWatSob = 0;
			wkSokSob = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 71 to 76 identify with member EnterSW-70, so 73 uses field 3. A negative result
		// shows message 6, a positive one message 7, and 0 shows message 8.
		if (EnterSW >= 71 && EnterSW <= 76 && EnterCnt >= KDB.KeyResponse)
		{
			string[] members = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(',');
			short pcId = short.Parse(members[EnterSW - 70]);
			short result = SikibetuSect(wkUItmID, pcId);
			if (result <= -1)
			{
				ErrorSW = 6;
			}
			if (1 <= result)
			{
				ErrorSW = 7;
			}
			if (result == 0)
			{
				ErrorSW = 8;
			}
			EnterSW = 998;
		}
		// EnterSW 77 leaves identifying and turns CtrlSW 7 or 8 back into 3 or 4.
		if (EnterSW == 77 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
			ObjTextUpd(2);
			if (CtrlSW == 7)
			{
				CtrlSW = 3;
				ObjSet(12);
			}
			if (CtrlSW == 8)
			{
				CtrlSW = 4;
				ObjSet(13);
			}
			ItemUseSWChk(wkUItmID, wkUItmSk, wkUItmSb);
			GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "道具";
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 81 stores the typed item name. A name equal to field 7 of HaveItem1, or a null,
		// is replaced by an empty string before CMoji.HenMoji converts it. Handling then drops
		// into 82 in the same pass.
		if (EnterSW >= 81 && EnterSW <= 83 && EnterCnt >= KDB.KeyResponse)
		{
			if (EnterSW == 81)
			{
				string[] itemData = CKansu.HaveItem1(UDB.Matagi.ItemShort[0], wkSjPos).Split(',');
				if (wkNameArea == itemData[7])
				{
					wkNameArea = string.Empty;
				}
				if (wkNameArea == string.Empty || wkNameArea == null)
				{
					wkNameArea = string.Empty;
				}
				wkNameArea1 = CMoji.HenMoji(wkNameArea);
				CDB.CDB02SyojiItem.UseName[wkSjIx] = wkNameArea1;
				ItemTextSet(2);
				EnterSW = 82;
			}
			if (EnterSW == 82)
			{
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)18);
				GameObject.Find("StaItmSelWk").layer = 9;
				GameObject.Find("Cursor110").layer = 9;
				ObjTextUpd(2);
				ItemUseSWChk(wkUItmID, wkUItmSk, wkUItmSb);
				// EnterSW is left at slot code 31 to 40 with EnterCnt untouched, so the slot
				// handler above runs again on the next frame and reopens this item's menu. The 83
				// test below never matches it.
				EnterSW = (short)(wkSjPos + 30);
				if (EnterSW <= 35)
				{
					ObjSet(12);
					CtrlSW = 3;
				}
				if (EnterSW >= 36)
				{
					ObjSet(13);
					CtrlSW = 4;
				}
			}
			// EnterSW 83 cancels naming and puts the current name from field 7 back into
			// wkNameArea.
			if (EnterSW == 83)
			{
				string[] itemData = CKansu.HaveItem1(UDB.Matagi.ItemShort[0], wkSjPos).Split(',');
				wkNameArea = itemData[7];
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		// EnterSW 101 to 104 open magic list type EnterSW-99, so 101 gives type 2 and 104 type 5.
		// The string from UseMagicStr is split into MgListStr and shown from the top, with CtrlSW
		// 102.
		if (EnterSW >= 101 && EnterSW <= 104 && EnterCnt >= KDB.KeyResponse)
		{
			MgSyubetu = (short)(EnterSW - 99);
			GameObject.Find("IRe1a").GetComponent<GUIText>().text = "表示変更";
			GameObject.Find("IRe2a").GetComponent<GUIText>().text = "ソート順変更";
			GameObject.Find("IRe3a").GetComponent<GUIText>().text = "ひとつ戻る";
			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
			MgListStr = MgListSnd.Split(',');
			MgListLen = (short)MgListStr.Length;
			MgListPos = 0;
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
			CtrlSW = 102;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 105 shows the skill list the same way with CtrlSW 103. Message 24 also leads
		// back here after a skill is forgotten.
		if (EnterSW == 105 && EnterCnt >= KDB.KeyResponse)
		{
			MgListSnd = CKansu.UseSkillStr(UDB.Matagi.ItemShort[0]);
			MgListStr = MgListSnd.Split(',');
			MgListLen = (short)MgListStr.Length;
			MgListPos = 0;
			ItiranHyouReady(2, "8," + MgListPos + "," + MgListSnd);
			GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "スキル";
			GameObject.Find("IRe1a").GetComponent<GUIText>().text = "表示変更";
			GameObject.Find("IRe2a").GetComponent<GUIText>().text = "ソート順変更";
			GameObject.Find("IRe3a").GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find("IRe1a").GetComponent<GUIText>().material.color = KDB.Iro[4];
			GameObject.Find("IRe2a").GetComponent<GUIText>().material.color = KDB.Iro[4];
			CtrlSW = 103;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 106 leaves magic for the top menu with CtrlSW 0.
		if (EnterSW == 106 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)5);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)6);
			GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", EnterSW);
			ObjSet(1);
			ItemTextSet(1);
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 111 to 120 pick row EnterSW-111 of the visible page, offset by MgListPos;
		// MgListPos 10 and EnterSW 113 give index 12 and wkMgcSel 3. In the magic list, the first
		// four characters of an entry are the action ID. Characters 4 to 7 set wkMgcKaku 0 to 3
		// when they are "H", "T", "K" and "X". Odd codes go to CtrlSW 104, even ones to 105.
		if (EnterSW >= 111 && EnterSW <= 120 && EnterCnt >= KDB.KeyResponse)
		{
			if (CtrlSW == 102)
			{
				MgListStr = MgListSnd.Split(',');
				MgHenPos1 = (short)(MgListPos + EnterSW - 111);
				wkMgcID = short.Parse(MgListStr[MgHenPos1].Substring(0, 4));
				wkMgcIx = (short)System.Array.IndexOf(UDB.UDB05Action.ID, wkMgcID);
				wkActIx = (short)System.Array.IndexOf(CDB.CDB03Action.ActID, wkMgcID);
				wkMgcSel = (short)(EnterSW - 110);
				if (MgListStr[MgHenPos1].Substring(4, 1) == "H")
				{
					wkMgcKaku[0] = 1;
				}
				if (MgListStr[MgHenPos1].Substring(5, 1) == "T")
				{
					wkMgcKaku[1] = 1;
				}
				if (MgListStr[MgHenPos1].Substring(6, 1) == "K")
				{
					wkMgcKaku[2] = 1;
				}
				if (MgListStr[MgHenPos1].Substring(7, 1) == "X")
				{
					wkMgcKaku[3] = 1;
				}
				if (EnterSW % 2 == 1)
				{
					CtrlSW = 104;
				}
				if (EnterSW % 2 == 0)
				{
					CtrlSW = 105;
				}
				ObjSet(22);
				UDB.wkArea.wkAreaInt[0] = 0;
				UDB.wkArea.wkAreaInt[1] = 0;
				UDB.wkArea.wkAreaInt[2] = 0;
			}
			// In the skill list (CtrlSW 103) the entry is the skill ID itself, and picking it asks
			// to forget the skill (confirmation 23).
			if (CtrlSW == 103)
			{
				MgListStr = MgListSnd.Split(',');
				MgHenPos1 = (short)(MgListPos + EnterSW - 111);
				wkMgcID = short.Parse(MgListStr[MgHenPos1]);
				wkMgcIx = (short)System.Array.IndexOf(UDB.UDB11Skill.ID, wkMgcID);
				wkCtrlSv = CtrlSW;
				EnterSW = 995;
				ErrorSW = 23;
				EnterCnt = 0;
				return;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 121 cycles KDB.KDBMgcDisp through 0 to 3 and redraws the list at the same
		// position.
		if (EnterSW == 121 && EnterCnt >= KDB.KeyResponse)
		{
			KDB.KDBMgcDisp++;
			if (KDB.KDBMgcDisp >= 4)
			{
				KDB.KDBMgcDisp = 0;
			}
			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 122 switches KDB.KDBMgcSort between 0 and 1, and value 1 adds "(ユーザ表示順)" to the
		// title. The list restarts from the top because its order changed.
		if (EnterSW == 122 && EnterCnt >= KDB.KeyResponse)
		{
			if (KDB.KDBMgcSort == 0)
			{
				KDB.KDBMgcSort = 1;
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
			}
			else
			{
				KDB.KDBMgcSort = 0;
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu);
			}
			MgListPos = 0;
			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 123 and 124 close the list and return to the magic menu with CtrlSW 101.
		if (EnterSW >= 123 && EnterSW <= 124 && EnterCnt >= KDB.KeyResponse)
		{
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05HP"), Gtp05M1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06MP"), Gtp06M1);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)24);
			ObjSet(21);
			GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
			CPositionSet.KeyImageDepth(0);
			ItemTextSet(1);
			CtrlSW = 101;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 125 raises CtrlSW by 6, so 104 or 105 becomes 110 or 111. If none of the H, T
		// and K flags is set, there is no option to choose: EnterSW 152 is set with EnterCnt at
		// KeyResponse, so the cast runs later in this frame.
		if (EnterSW == 125 && EnterCnt >= KDB.KeyResponse)
		{
			CtrlSW = (short)(CtrlSW + 6);
			ObjSet(24);
			EnterSW = 0;
			EnterCnt = 0;
			if (wkMgcKaku[0] == 0 && wkMgcKaku[1] == 0 && wkMgcKaku[2] == 0)
			{
				EnterSW = 152;
				EnterCnt = KDB.KeyResponse;
			}
		}
		// EnterSW 126 starts reordering: CtrlSW rises by 4, and a list in sort 0 is switched to
		// sort 1 from the top. The chosen spell ID is kept in wkAreaInt[0].
		if (EnterSW == 126 && EnterCnt >= KDB.KeyResponse)
		{
			CtrlSW = (short)(CtrlSW + 4);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)22);
			UDB.wkArea.wkAreaInt[0] = wkMgcID;
			if (KDB.KDBMgcSort == 0)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
				KDB.KDBMgcSort = 1;
				MgListPos = 0;
			}
			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
			ItiranHyouReady(1, "9," + MgListPos + "," + MgListSnd);
			GameObject.Find("IRe1a").GetComponent<GUIText>().material.color = KDB.Iro[1];
			GameObject.Find("IRe2a").GetComponent<GUIText>().text = "忘れる";
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 127 starts renaming the spell with CtrlSW raised by 2; EnterSW 132 lowers it by
		// 2 again.
		if (EnterSW == 127 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)22);
			ObjSet(23);
			CtrlSW = (short)(CtrlSW + 2);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 128 clears every part of the current spell choice and returns to the list with
		// CtrlSW 102.
		if (EnterSW == 128 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)22);
			UDB.wkArea.wkAreaInt[0] = 0;
			wkMgcSel = 0;
			wkMgcID = 0;
			wkMgcIx = 0;
			wkActIx = 0;
			wkMgcKaku = new short[4];
			wkMgcStr1 = string.Empty;
			wkMgcStr2 = string.Empty;
			MgHenPos1 = 0;
			MgHenPos2 = 0;
			CtrlSW = 102;
			EnterSW = 0;
			EnterCnt = 0;
		}
		if (EnterSW >= 131 && EnterSW <= 133 && EnterCnt >= KDB.KeyResponse)
		{
			if (EnterSW == 131)
			{
				if (wkNameArea == UDB.UDB05Action.ActName[wkMgcIx])
				{
					wkNameArea = string.Empty;
				}
				if (wkNameArea == string.Empty || wkNameArea == null)
				{
					wkNameArea = string.Empty;
				}
				wkNameArea1 = CMoji.HenMoji(wkNameArea);
				CDB.CDB03Action.UseName[wkActIx] = wkNameArea1;
				ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
				EnterSW = 132;
			}
			if (EnterSW == 132)
			{
				CtrlSW = (short)(CtrlSW - 2);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)23);
				ObjSet(22);
			}
			if (EnterSW == 133)
			{
				wkNameArea = UDB.UDB05Action.ActName[wkMgcIx];
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 141 to 150 pick the row whose ID the chosen spell is moved against in
		// CDB08Update. EnterSW then becomes 128 with EnterCnt untouched. That handler sits above,
		// so it runs on the next frame without a new delay.
		if (EnterSW >= 141 && EnterSW <= 150 && EnterCnt >= KDB.KeyResponse)
		{
			MgHenPos2 = (short)(MgListPos + EnterSW - 141);
			short targetId = short.Parse(MgListStr[MgHenPos2].Substring(0, 4));
			CDBSort.CDB08Update(UDB.Matagi.ItemShort[0], wkMgcID, targetId);
			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
			GameObject.Find("Cursor29w").transform.position = new Vector3(-150f, 152f, -110f);
			GameObject.Find("IRe2a").GetComponent<GUIText>().text = "ソート順変更";
			EnterSW = 128;
		}
		// EnterSW 151 cancels reordering and lowers CtrlSW by 4.
		if (EnterSW == 151 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("IRe2a").GetComponent<GUIText>().text = "ソート順変更";
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
			CtrlSW = (short)(CtrlSW - 4);
			ObjSet(22);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 157 asks before forgetting the spell (confirmation 14), keeping the mode in
		// wkCtrlSv.
		if (EnterSW == 157 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Cursor190").GetComponent<Renderer>().material.color = KDB.Iro[15];
			wkCtrlSv = CtrlSW;
			CtrlSW = 995;
			EnterSW = 995;
			EnterCnt = 0;
			ErrorSW = 14;
		}
		// EnterSW 152 casts the chosen spell. wkMgcKakuU 0 to 2 are 1 for each of GuiMu2 to GuiMu4
		// showing colour KDB.Iro[3], and element 3 copies flag X. For TaiKBN 1 or 3 a target is
		// needed: from 110 or 111, kind 1 moves to 112 or 113, and kind 3 moves to 114 or 115 with
		// the caster kept in MgcKbn3UID.
		if (EnterSW == 152 && EnterCnt >= KDB.KeyResponse)
		{
			short targetKbn = (short)UDB.UDB05Action.TaiKBN[wkMgcIx];
			wkMgcKakuU = new short[4];
			if (GameObject.Find("GuiMu2").GetComponent<GUIText>().material.color == KDB.Iro[3])
			{
				wkMgcKakuU[0] = 1;
			}
			if (GameObject.Find("GuiMu3").GetComponent<GUIText>().material.color == KDB.Iro[3])
			{
				wkMgcKakuU[1] = 1;
			}
			if (GameObject.Find("GuiMu4").GetComponent<GUIText>().material.color == KDB.Iro[3])
			{
				wkMgcKakuU[2] = 1;
			}
			if (wkMgcKaku[3] == 1)
			{
				wkMgcKakuU[3] = 1;
			}
			if (targetKbn == 1 || targetKbn == 3)
			{
				if (CtrlSW == 110)
				{
					ObjSet(31);
				}
				if (CtrlSW == 111)
				{
					ObjSet(32);
				}
				if (targetKbn == 1)
				{
					ObjTextUpd(6);
					CtrlSW = (short)(CtrlSW + 2);
				}
				if (targetKbn == 3)
				{
					ObjTextUpd(7);
					CtrlSW = (short)(CtrlSW + 4);
					MgcKbn3UID = UDB.Matagi.ItemShort[0];
				}
				GameObject.Find("Script_Assist").SendMessage("ColorJtyPtMen");
			}
			// Kinds 2 and 12 cast at once, asking confirmation 16 for action 183 in the same way
			// as item use. wkAreaInt[1] is reset afterwards, so the next use asks again.
			if (targetKbn == 2 || targetKbn == 12)
			{
				if (wkMgcID == 183 && UDB.wkArea.wkAreaInt[1] == 0)
				{
					CtrlSW = 995;
					EnterSW = 995;
					EnterCnt = 0;
					ErrorSW = 16;
					return;
				}
				string magicMsg = string.Empty;
				magicMsg = magicMsg + UDB.Matagi.ItemShort[0] + "," + wkMgcID + ",";
				magicMsg = magicMsg + wkMgcKakuU[0] + "," + wkMgcKakuU[1] + "," + wkMgcKakuU[2] + "," + wkMgcKakuU[3] + ",0";
				GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", magicMsg);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
				if (KDB.KDBMgcSort == 0)
				{
					GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu);
				}
				if (KDB.KDBMgcSort == 1)
				{
					GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
				}
				UDB.wkArea.wkAreaInt[1] = 0;
				CtrlSW = 102;
				ErrorSW = 30;
			}
			// Kind 8 also records the list type, sort and position, storing
			// "id,type,sort,pos,x,y,z,layer,matagi" in Matagi.ItemString[0] before casting.
			if (targetKbn == 8)
			{
				string magicMsg = string.Empty;
				string returnInfo = string.Empty;
				Vector3 cursorPos = GameObject.Find("Cursor29w").transform.position;
				int cursorLayer = GameObject.Find("Cursor29w").layer;
				float posX = cursorPos.x;
				float posY = cursorPos.y;
				float posZ = cursorPos.z;
				returnInfo = returnInfo + UDB.Matagi.ItemShort[0] + "," + MgSyubetu + "," + KDB.KDBMgcSort + ",";
				returnInfo = returnInfo + MgListPos + "," + posX + "," + posY + "," + posZ + "," + cursorLayer + ",";
				returnInfo += UDB.Matagi.ID;
				magicMsg = magicMsg + UDB.Matagi.ItemShort[0] + "," + wkMgcID + ",";
				magicMsg = magicMsg + wkMgcKakuU[0] + "," + wkMgcKakuU[1] + ",";
				magicMsg = magicMsg + wkMgcKakuU[2] + "," + wkMgcKakuU[3] + ",0";
				UDB.Matagi.ItemString[0] = returnInfo;
				GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", magicMsg);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
				if (KDB.KDBMgcSort == 0)
				{
					GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu);
				}
				if (KDB.KDBMgcSort == 1)
				{
					GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
				}
				CtrlSW = 102;
				ErrorSW = 30;
			}
			// Kind 9 opens the warp entry from the magic list.
			if (targetKbn == 9)
			{
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
				GameObject.Find("Script_Assist").SendMessage("ObjSet2", (short)33);
				Vector3 warpPos = GameObject.Find("Cursor290").transform.position;
				int warpLayer = GameObject.Find("Cursor290").layer;
				GameObject.Find("Cursor29w").transform.position = warpPos;
				GameObject.Find("Cursor29w").layer = warpLayer;
				GameObject.Find("Cursor290").transform.position = new Vector3(warpPos.x, warpPos.y, 100f);
				GameObject.Find("Cursor290").layer = 0;
				wkWarpMv = new short[3];
				CtrlSW = 118;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 153 to 155 toggle GuiMu2 to GuiMu4 between colours Iro[3] and Iro[0]. The
		// changed flag stops the second test from turning the colour straight back.
		if (EnterSW >= 153 && EnterSW <= 155 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject menuText = GameObject.Find("GuiMu2");
			short changed = 0;
			if (EnterSW == 153)
			{
				menuText = GameObject.Find("GuiMu2");
			}
			if (EnterSW == 154)
			{
				menuText = GameObject.Find("GuiMu3");
			}
			if (EnterSW == 155)
			{
				menuText = GameObject.Find("GuiMu4");
			}
			if (changed == 0 && menuText.GetComponent<GUIText>().material.color == KDB.Iro[3])
			{
				menuText.GetComponent<GUIText>().material.color = KDB.Iro[0];
				changed = 1;
			}
			if (changed == 0 && menuText.GetComponent<GUIText>().material.color == KDB.Iro[0])
			{
				menuText.GetComponent<GUIText>().material.color = KDB.Iro[3];
				changed = 1;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 156 backs out of the option step, lowering CtrlSW by 6.
		if (EnterSW == 156 && EnterCnt >= KDB.KeyResponse)
		{
			CtrlSW = (short)(CtrlSW - 6);
			ObjSet(22);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 161 to 166 cast on party slot EnterSW-160. The target comes from the PC01 to
		// PC06 columns of the CDB05Syozoku row whose PTID matches CDB50ETC.SW[3]; 163 gives PC03.
		// The target is appended as the last field of the message.
		if (EnterSW >= 161 && EnterSW <= 166 && EnterCnt >= KDB.KeyResponse)
		{
			string magicMsg = string.Empty;
			short partyId = CDB.CDB50ETC.SW[3];
			short partyIx = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, partyId);
			short targetPc = 0;
			if (EnterSW == 161)
			{
				targetPc = CDB.CDB05Syozoku.PC01[partyIx];
			}
			if (EnterSW == 162)
			{
				targetPc = CDB.CDB05Syozoku.PC02[partyIx];
			}
			if (EnterSW == 163)
			{
				targetPc = CDB.CDB05Syozoku.PC03[partyIx];
			}
			if (EnterSW == 164)
			{
				targetPc = CDB.CDB05Syozoku.PC04[partyIx];
			}
			if (EnterSW == 165)
			{
				targetPc = CDB.CDB05Syozoku.PC05[partyIx];
			}
			if (EnterSW == 166)
			{
				targetPc = CDB.CDB05Syozoku.PC06[partyIx];
			}
			magicMsg = magicMsg + UDB.Matagi.ItemShort[0] + "," + wkMgcID + ",";
			magicMsg = magicMsg + wkMgcKakuU[0] + "," + wkMgcKakuU[1] + "," + wkMgcKakuU[2] + "," + wkMgcKakuU[3] + ",";
			magicMsg += targetPc;
			GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", magicMsg);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
			if (KDB.KDBMgcSort == 0)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu);
			}
			if (KDB.KDBMgcSort == 1)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
			}
			CtrlSW = 102;
			EnterSW = 0;
			ErrorSW = 30;
			EnterCnt = 0;
		}
		// EnterSW 167 cancels target choice and returns to the list.
		if (EnterSW == 167 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
			if (KDB.KDBMgcSort == 0)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu);
			}
			if (KDB.KDBMgcSort == 1)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
			}
			CtrlSW = 102;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 168 to 173 pick party slot EnterSW-167 as the owner of the item to target. The
		// current character is kept in Matagi.ItemShort[1] for EnterSW 186 to restore, and CtrlSW
		// rises by 2, from 114 or 115 to 116 or 117.
		if (EnterSW >= 168 && EnterSW <= 173 && EnterCnt >= KDB.KeyResponse)
		{
			short partyId = CDB.CDB50ETC.SW[3];
			short partyIx = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, partyId);
			short targetPc = 0;
			if (EnterSW == 168)
			{
				targetPc = CDB.CDB05Syozoku.PC01[partyIx];
			}
			if (EnterSW == 169)
			{
				targetPc = CDB.CDB05Syozoku.PC02[partyIx];
			}
			if (EnterSW == 170)
			{
				targetPc = CDB.CDB05Syozoku.PC03[partyIx];
			}
			if (EnterSW == 171)
			{
				targetPc = CDB.CDB05Syozoku.PC04[partyIx];
			}
			if (EnterSW == 172)
			{
				targetPc = CDB.CDB05Syozoku.PC05[partyIx];
			}
			if (EnterSW == 173)
			{
				targetPc = CDB.CDB05Syozoku.PC06[partyIx];
			}
			UDB.Matagi.ItemShort[1] = UDB.Matagi.ItemShort[0];
			UDB.Matagi.ItemShort[0] = targetPc;
			StatusSet(0, targetPc);
			string[] members = PartyMembers(targetPc, 0).Split(',');
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
			GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
			GameObject.Find("Gui26PtMm").GetComponent<GUIText>().text = members[8];
			short actionIx = (short)System.Array.IndexOf(UDB.UDB05Action.ID, wkMgcID);
			string actionName = UDB.UDB05Action.ActName[actionIx];
			GameObject.Find("Gui00Title").GetComponent<GUIText>().text = actionName;
			GameObject.Find("Gui00Title").layer = 8;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01Pow"), Gtp01P1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02Dex"), Gtp02P1);
			ObjSet(11);
			// Owner and spell ID travel to ColorGrayMgcForItem as one two-element array, since
			// SendMessage carries a single argument.
			short[] grayArgs = new short[2]
			{
				UDB.Matagi.ItemShort[0],
				wkMgcID
			};
			GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", (short)11);
			GameObject.Find("Script_Assist").SendMessage("ColorGrayMgcForItem", grayArgs);
			GameObject.Find("StaItmTtlWk").transform.position = new Vector3(0f, 295f, 100f);
			GameObject.Find("StaMgcTtlWk230").transform.position = new Vector3(0f, 295f, -101f);
			GameObject.Find("StaMgcTtlWk230").layer = 8;
			CPositionSet.KeyImageDepth(0);
			ItemCursorPos(1);
			CtrlSW = (short)(CtrlSW + 2);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 174 cancels the same way as 167.
		if (EnterSW == 174 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
			if (KDB.KDBMgcSort == 0)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu);
			}
			if (KDB.KDBMgcSort == 1)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
			}
			CtrlSW = 102;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 175 to 184 pick item slot EnterSW-174 on the shown character. MgcKbn3UID casts
		// the spell, and "pc,slot,spell" is left in wkAreaStr[1]. SendMessage runs the receiver at
		// once, so wkAreaInt[2] is read after the cast: 1 returns to the list, while 0 goes on by
		// spell, and spell 101 shows message 15.
		if (EnterSW >= 175 && EnterSW <= 184 && EnterCnt >= KDB.KeyResponse)
		{
			short slot = (short)(EnterSW - 174);
			string itemInfo = UDB.Matagi.ItemShort[0] + "," + slot + "," + wkMgcID;
			string magicMsg = string.Empty;
			magicMsg = magicMsg + MgcKbn3UID + "," + wkMgcID + ",";
			magicMsg = magicMsg + wkMgcKakuU[0] + "," + wkMgcKakuU[1] + "," + wkMgcKakuU[2] + "," + wkMgcKakuU[3] + ",";
			magicMsg += UDB.Matagi.ItemShort[0];
			UDB.wkArea.wkAreaStr[1] = itemInfo;
			GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", magicMsg);
			GameObject.Find("SEPlayer").SendMessage("SE05Play");
			EnterSW = 0;
			EnterCnt = 0;
			if (UDB.wkArea.wkAreaInt[2] == 1)
			{
				CtrlSW = 102;
				EnterSW = 0;
				ErrorSW = 30;
				EnterCnt = 0;
			}
			if (UDB.wkArea.wkAreaInt[2] == 0)
			{
				if (wkMgcID == 81)
				{
					wkCtrlSv = CtrlSW;
					CtrlSW = 2;
				}
				if (wkMgcID == 189)
				{
					wkCtrlSv = CtrlSW;
					CtrlSW = 2;
				}
				if (wkMgcID == 101)
				{
					StatusSet(0, UDB.Matagi.ItemShort[0]);
					EnterSW = 998;
					EnterCnt = 0;
					ErrorSW = 15;
					return;
				}
			}
		}
		// EnterSW 185 cycles KDB.KDBItemSW the same way as 41, then greys the items again for the
		// spell.
		if (EnterSW == 185 && EnterCnt >= KDB.KeyResponse)
		{
			KDB.KDBItemSW++;
			if (KDB.KDBItemSW > 2)
			{
				KDB.KDBItemSW = 0;
			}
			ItemTextSet(2);
			ItemCursorPos(1);
			short[] grayArgs = new short[2]
			{
				UDB.Matagi.ItemShort[0],
				wkMgcID
			};
			GameObject.Find("Script_Assist").SendMessage("ColorGrayMgcForItem", grayArgs);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// EnterSW 186 ends item targeting. The character saved in Matagi.ItemShort[1] is shown
		// again, the list is rebuilt from the top, and MagicHensuClear resets the spell state.
		if (EnterSW == 186 && EnterCnt >= KDB.KeyResponse)
		{
			UDB.Matagi.ItemShort[0] = UDB.Matagi.ItemShort[1];
			UDB.Matagi.ItemShort[1] = 0;
			string[] members = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(',');
			StatusSet(0, UDB.Matagi.ItemShort[0]);
			GameObject.Find("Gui26PtMm").GetComponent<GUIText>().text = members[8];
			GameObject.Find("IRe1a").GetComponent<GUIText>().text = "表示変更";
			GameObject.Find("IRe2a").GetComponent<GUIText>().text = "ソート順変更";
			GameObject.Find("IRe3a").GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find("Gui01Pow").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui02Dex").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("StaItmWk").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)4);
			if (KDB.KDBMgcSort == 0)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu);
			}
			if (KDB.KDBMgcSort == 1)
			{
				GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
			}
			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
			MgListStr = MgListSnd.Split(',');
			MgListLen = (short)MgListStr.Length;
			MgListPos = 0;
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
			CtrlSW = 102;
			EnterSW = 0;
			EnterCnt = 0;
			MagicHensuClear();
		}
		// EnterSW 187 to 192 step the warp offsets. 187 and 188 change element 0 by -1 and +1, 189
		// and 190 change element 1 by +1 and -1, and 191 and 192 change element 2 by -1 and +1.
		// Each element is held within -99 to 99.
		if (EnterSW >= 187 && EnterSW <= 192 && EnterCnt >= KDB.KeyResponse)
		{
			if (EnterSW == 187)
			{
				wkWarpMv[0] = (short)(wkWarpMv[0] - 1);
			}
			if (EnterSW == 188)
			{
				wkWarpMv[0] = (short)(wkWarpMv[0] + 1);
			}
			if (EnterSW == 189)
			{
				wkWarpMv[1] = (short)(wkWarpMv[1] + 1);
			}
			if (EnterSW == 190)
			{
				wkWarpMv[1] = (short)(wkWarpMv[1] - 1);
			}
			if (EnterSW == 191)
			{
				wkWarpMv[2] = (short)(wkWarpMv[2] - 1);
			}
			if (EnterSW == 192)
			{
				wkWarpMv[2] = (short)(wkWarpMv[2] + 1);
			}
			if (wkWarpMv[0] < -99)
			{
				wkWarpMv[0] = -99;
			}
			if (wkWarpMv[0] > 99)
			{
				wkWarpMv[0] = 99;
			}
			if (wkWarpMv[1] < -99)
			{
				wkWarpMv[1] = -99;
			}
			if (wkWarpMv[1] > 99)
			{
				wkWarpMv[1] = 99;
			}
			if (wkWarpMv[2] < -99)
			{
				wkWarpMv[2] = -99;
			}
			if (wkWarpMv[2] > 99)
			{
				wkWarpMv[2] = 99;
			}
			GameObject.Find("Script_Assist").SendMessage("WarpTextSet", wkWarpMv);
			EnterSW = 0;
			// EnterCnt is halved rather than cleared, so a repeated step needs only the other half
			// of the delay. With KeyResponse 20, the count drops from 20 to 10.
			EnterCnt = (short)(EnterCnt / 2);
		}
		// EnterSW 193 casts the warp. The offsets "x,y,z" sit in Matagi.ItemString[0] only for the
		// duration of the MgcInCampMain call, which SendMessage runs at once, and are then
		// cleared. A 9 in wkMgcKakuU[3] returns to the item list; any other value returns to the
		// magic list.
		if (EnterSW == 193 && EnterCnt >= KDB.KeyResponse)
		{
			string warpMsg = string.Empty;
			string magicMsg = string.Empty;
			warpMsg = warpMsg + wkWarpMv[0] + "," + wkWarpMv[1] + "," + wkWarpMv[2];
			magicMsg = magicMsg + UDB.Matagi.ItemShort[0] + "," + wkMgcID + ",";
			magicMsg = magicMsg + wkMgcKakuU[0] + "," + wkMgcKakuU[1] + "," + wkMgcKakuU[2] + "," + wkMgcKakuU[3] + ",0";
			UDB.Matagi.ItemString[0] = warpMsg;
			GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", magicMsg);
			UDB.Matagi.ItemString[0] = string.Empty;
			if (wkMgcKakuU[3] == 9)
			{
				CtrlSW = 1;
			}
			if (wkMgcKakuU[3] != 9)
			{
				CtrlSW = 102;
			}
			EnterSW = 0;
			EnterCnt = 0;
			ErrorSW = 30;
		}
		// EnterSW 194 cancels the warp. After an item use, the cursor returns to the x and y saved
		// in wkAreaStr[0], which is then cleared.
		if (EnterSW == 194 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)26);
			if (wkMgcKakuU[3] != 9)
			{
				if (KDB.KDBMgcSort == 0)
				{
					GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu);
				}
				if (KDB.KDBMgcSort == 1)
				{
					GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
				}
				CtrlSW = 102;
			}
			if (wkMgcKakuU[3] == 9)
			{
				string[] savedPos = UDB.wkArea.wkAreaStr[0].Split(',');
				float posX = float.Parse(savedPos[0]);
				float posY = float.Parse(savedPos[1]);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
				GameObject.Find("Cursor290").layer = 8;
				GameObject.Find("Cursor290").transform.position = new Vector3(posX, posY, -110f);
				UDB.wkArea.wkAreaStr[0] = string.Empty;
				CtrlSW = 1;
			}
			MagicHensuClear();
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 195 to 200 and 202 to 207 cast on party slots 1 to 6 and return to CtrlSW 1; 201
		// and 208 cancel. Because these are joined by else, only one block from here to EnterSW
		// 304 runs per frame.
		if ((EnterSW >= 195 && EnterSW <= 200) || (EnterSW >= 202 && EnterSW <= 207))
		{
			if (EnterCnt >= KDB.KeyResponse)
			{
				string magicMsg = string.Empty;
				short partyId = CDB.CDB50ETC.SW[3];
				short partyIx = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, partyId);
				short targetPc = 0;
				if (EnterSW == 195 || EnterSW == 202)
				{
					targetPc = CDB.CDB05Syozoku.PC01[partyIx];
				}
				if (EnterSW == 196 || EnterSW == 203)
				{
					targetPc = CDB.CDB05Syozoku.PC02[partyIx];
				}
				if (EnterSW == 197 || EnterSW == 204)
				{
					targetPc = CDB.CDB05Syozoku.PC03[partyIx];
				}
				if (EnterSW == 198 || EnterSW == 205)
				{
					targetPc = CDB.CDB05Syozoku.PC04[partyIx];
				}
				if (EnterSW == 199 || EnterSW == 206)
				{
					targetPc = CDB.CDB05Syozoku.PC05[partyIx];
				}
				if (EnterSW == 200 || EnterSW == 207)
				{
					targetPc = CDB.CDB05Syozoku.PC06[partyIx];
				}
				magicMsg = magicMsg + UDB.Matagi.ItemShort[0] + "," + wkMgcID + ",";
				magicMsg = magicMsg + wkMgcKakuU[0] + "," + wkMgcKakuU[1] + "," + wkMgcKakuU[2] + "," + wkMgcKakuU[3] + ",";
				magicMsg += targetPc;
				GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", magicMsg);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
				CtrlSW = 1;
				EnterSW = 0;
				ErrorSW = 30;
				EnterCnt = 0;
			}
		}
		else if (EnterSW == 201 || EnterSW == 208)
		{
			if (EnterCnt >= KDB.KeyResponse)
			{
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
				MagicHensuClear();
				CtrlSW = 1;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		else if (EnterSW >= 301 && EnterSW <= 302)
		{
			// EnterSW 301 and 302 slide the name and class texts toward the previous or next
			// character on every frame, without waiting on EnterCnt. The step is worked out once
			// as distance over KeyResponse. With NmMtPos[0].x at 100, NmBfPos[1].x at 20 and
			// KeyResponse 20, xMove is 4 and the slide takes 20 frames.
			if ((double)xMove == 0.0)
			{
				if (EnterSW == 301)
				{
					xMove = (NmMtPos[0].x - NmBfPos[1].x) / (float)KDB.KeyResponse;
				}
				if (EnterSW == 302)
				{
					xMove = (NmNxPos[1].x - NmMtPos[0].x) / (float)KDB.KeyResponse;
				}
			}
			if (EnterSW == 301 && NmMtPos[0].x > NmBfPos[1].x)
			{
				NmMtPos[1].x += xMove;
				NmBfPos[1].x += xMove;
				ClMtPos[1].x += xMove;
				ClBfPos[1].x += xMove;
				GameObject.Find("Gui01Name").GetComponent<GUIText>().pixelOffset = NmMtPos[1];
				GameObject.Find("Gui01NameB").GetComponent<GUIText>().pixelOffset = NmBfPos[1];
				GameObject.Find("Gui02Class").GetComponent<GUIText>().pixelOffset = ClMtPos[1];
				GameObject.Find("Gui02ClassB").GetComponent<GUIText>().pixelOffset = ClBfPos[1];
			}
			if (EnterSW == 302 && NmMtPos[0].x < NmNxPos[1].x)
			{
				NmMtPos[1].x -= xMove;
				NmNxPos[1].x -= xMove;
				ClMtPos[1].x -= xMove;
				ClNxPos[1].x -= xMove;
				GameObject.Find("Gui01Name").GetComponent<GUIText>().pixelOffset = NmMtPos[1];
				GameObject.Find("Gui01NameN").GetComponent<GUIText>().pixelOffset = NmNxPos[1];
				GameObject.Find("Gui02Class").GetComponent<GUIText>().pixelOffset = ClMtPos[1];
				GameObject.Find("Gui02ClassN").GetComponent<GUIText>().pixelOffset = ClNxPos[1];
			}
			short arrived = 0;
			if (EnterSW == 301 && NmMtPos[0].x <= NmBfPos[1].x)
			{
				UDB.Matagi.ItemShort[0] = xPcIDBf;
				arrived = 1;
			}
			if (EnterSW == 302 && NmMtPos[0].x >= NmNxPos[1].x)
			{
				UDB.Matagi.ItemShort[0] = xPcIDNx;
				arrived = 1;
			}
			// Until the slide arrives the method returns here, which also keeps every later block
			// idle.
			if (arrived != 1)
			{
				return;
			}
			CPositionSet.KeyImageDepth(0);
			StatusSet(0, UDB.Matagi.ItemShort[0]);
			// After arrival the new character's status is drawn, and the item texts use layout 2
			// only in CtrlSW 1.
			if (CtrlSW != 1)
			{
				ItemTextSet(1);
			}
			if (CtrlSW == 1)
			{
				ItemTextSet(2);
				if (wkMoraID == 0)
				{
					ItemCursorPos(1);
				}
				if (wkMoraID >= 1)
				{
					ItemCursorPos(1);
				}
				// If a receive is waiting for this character, receive mode is rebuilt and
				// Cursor29w returns to slot wkMoraPs. It sits at x -145 for slots 1 to 5 and x 145
				// for slots 6 to 10, with y from 130 downward in steps of 80.
				if (wkMoraID == UDB.Matagi.ItemShort[0])
				{
					GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
					GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
					GameObject.Find("StaBackWk").layer = 0;
					GameObject.Find("StaItmSelWk").layer = 0;
					GameObject.Find("StaItmSelWk").transform.position = new Vector3(-150f, -70f, 100f);
					if (wkMoraPs <= 5)
					{
						ObjSet(14);
						CtrlSW = 12;
					}
					if (wkMoraPs >= 6)
					{
						ObjSet(15);
						CtrlSW = 13;
					}
					CPositionSet.KeyImageDepth(9);
					// wkMoraID holds 999 during this ItemCursorPos call and is then set back to
					// the shown character.
					wkMoraID = 999;
					ItemCursorPos(1);
					wkMoraID = UDB.Matagi.ItemShort[0];
					if (wkMoraPs == 1)
					{
						GameObject.Find("Cursor29w").transform.position = new Vector3(-145f, 130f, -110f);
					}
					if (wkMoraPs == 2)
					{
						GameObject.Find("Cursor29w").transform.position = new Vector3(-145f, 50f, -110f);
					}
					if (wkMoraPs == 3)
					{
						GameObject.Find("Cursor29w").transform.position = new Vector3(-145f, -30f, -110f);
					}
					if (wkMoraPs == 4)
					{
						GameObject.Find("Cursor29w").transform.position = new Vector3(-145f, -110f, -110f);
					}
					if (wkMoraPs == 5)
					{
						GameObject.Find("Cursor29w").transform.position = new Vector3(-145f, -190f, -110f);
					}
					if (wkMoraPs == 6)
					{
						GameObject.Find("Cursor29w").transform.position = new Vector3(145f, 130f, -110f);
					}
					if (wkMoraPs == 7)
					{
						GameObject.Find("Cursor29w").transform.position = new Vector3(145f, 50f, -110f);
					}
					if (wkMoraPs == 8)
					{
						GameObject.Find("Cursor29w").transform.position = new Vector3(145f, -30f, -110f);
					}
					if (wkMoraPs == 9)
					{
						GameObject.Find("Cursor29w").transform.position = new Vector3(145f, -110f, -110f);
					}
					if (wkMoraPs == 10)
					{
						GameObject.Find("Cursor29w").transform.position = new Vector3(145f, -190f, -110f);
					}
					Vector3 cursorPos = GameObject.Find("Cursor29w").transform.position;
					GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
					ObjTextUpd(5);
				}
			}
			if (CtrlSW == 101)
			{
				GameObject.Find("Script_Assist").SendMessage("ColorGrayMagic", BtmClM1);
			}
			if (CtrlSW >= 116 && CtrlSW <= 117)
			{
				ItemTextSet(2);
				short[] grayArgs = new short[2]
				{
					UDB.Matagi.ItemShort[0],
					wkMgcID
				};
				GameObject.Find("Script_Assist").SendMessage("ColorGrayMgcForItem", grayArgs);
			}
			string[] members = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(',');
			GameObject.Find("Gui26PtMm").GetComponent<GUIText>().text = members[8];
			GameObject.Find("StaBackWk").layer = 0;
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
			GameObject.Find("Gui01Name").GetComponent<GUIText>().pixelOffset = NmMtPos[0];
			GameObject.Find("Gui01NameN").GetComponent<GUIText>().pixelOffset = NmNxPos[0];
			GameObject.Find("Gui01NameB").GetComponent<GUIText>().pixelOffset = NmBfPos[0];
			GameObject.Find("Gui02Class").GetComponent<GUIText>().pixelOffset = ClMtPos[0];
			GameObject.Find("Gui02ClassN").GetComponent<GUIText>().pixelOffset = ClNxPos[0];
			GameObject.Find("Gui02ClassB").GetComponent<GUIText>().pixelOffset = ClBfPos[0];
			GameObject.Find("Gui01NameN").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("Gui01NameB").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("Gui02ClassN").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("Gui02ClassB").GetComponent<GUIText>().text = string.Empty;
			// KDB.PtRankPos is field 7 of the member list plus 12. xMove is reset so the next
			// slide works out its step again.
			KDB.PtRankPos = (short)(short.Parse(members[7]) + 12);
			xMove = 0f;
			EnterSW = 0;
			EnterCnt = 0;
		}
		else if (EnterSW == 303 && EnterCnt >= KDB.KeyResponse)
		{
			// EnterSW 303 stores the checkbox in KDB.SozaiAuto (1 when ChkBox is 1, 0 when it is
			// 0) and writes the settings through KDBOutput.
			if (ChkBox == 1)
			{
				KDB.SozaiAuto = 1;
			}
			if (ChkBox == 0)
			{
				KDB.SozaiAuto = 0;
			}
			KDBOutput.KDBOutputSect();
			EnterSW = 0;
			EnterCnt = 0;
		}
		else if (EnterSW == 304 && EnterCnt >= KDB.KeyResponse)
		{
			// EnterSW 304 closes the result of a cast. Actions 81, 101 and 189 go on to EnterSW
			// 186. Otherwise Matagi.ID 53 to 56 loads AutoMapping, action 183 with wkAreaInt[2] at
			// 0 saves and loads Town01, and actions 82 or 184 load Dungeon when wkAreaInt[2] is 0.
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 2000f, 120f);
			GameObject.Find("MgcResultWk").transform.position = new Vector3(0f, 2000f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 2000f, 110f);
			GameObject.Find("ErrText").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("ErrText").GetComponent<GUIText>().text = string.Empty;
			StatusSet(0, UDB.Matagi.ItemShort[0]);
			ItemTextSet(2);
			ItemUketoriDisp();
			if (wkMgcID == 81 || wkMgcID == 101 || wkMgcID == 189)
			{
				EnterSW = 186;
				EnterCnt = KDB.KeyResponse;
				ErrorSW = 0;
			}
			else
			{
				if (UDB.Matagi.ID == 53)
				{
					Application.LoadLevel("AutoMapping");
				}
				if (UDB.Matagi.ID == 54)
				{
					Application.LoadLevel("AutoMapping");
				}
				if (UDB.Matagi.ID == 55)
				{
					Application.LoadLevel("AutoMapping");
				}
				if (UDB.Matagi.ID == 56)
				{
					Application.LoadLevel("AutoMapping");
				}
				if (wkMgcID == 183 && UDB.wkArea.wkAreaInt[2] == 0)
				{
					KDB.BGMKeizoku = 0;
					UDB.Matagi.ItemShort[1] = 1;
					// KDB.SaveAuto 0 runs the automatic save routine, and 1 runs a manual save
					// with sort "1,5,7".
					if (KDB.SaveAuto == 0)
					{
						CPositionSet.AutoSaveProc();
					}
					if (KDB.SaveAuto == 1)
					{
						CPositionSet.ManualSaveSort("1,5,7");
					}
					Application.LoadLevel("Town01");
				}
				if (wkMgcID == 82 || wkMgcID == 184)
				{
					if (UDB.wkArea.wkAreaInt[2] == 1)
					{
						GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)26);
					}
					if (UDB.wkArea.wkAreaInt[2] == 0)
					{
						KDB.BGMKeizoku = 0;
						Application.LoadLevel("Dungeon");
					}
				}
				MagicHensuClear();
			}
		}
		// EnterSW 995 builds a yes or no dialog whose text ErrorSW selects. It then parks CtrlSW
		// at 995 and clears EnterSW, so nothing moves on until an answer sets 996 or 997.
		if (EnterSW == 995)
		{
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
			GameObject.Find("ErrCube1").transform.position = new Vector3(0f, 60f, 120f);
			GameObject.Find("ErrCursor").transform.position = new Vector3(120f, -25f, 110f);
			string confirmText = string.Empty;
			if (ErrorSW == 3)
			{
				confirmText = confirmText + "\u3000\u3000\u3000\u3000\u3000＊この冒険者を削除します＊\u3000\u3000\u3000\u3000\u3000" + "\n\n";
				confirmText += "「一度除名しちまったら戻せねぇぞ、いいのか？」";
			}
			if (ErrorSW == 9)
			{
				confirmText = confirmText + "\u3000＊装備している道具です＊\u3000" + "\n\n";
				if (wkSokSob == 0)
				{
					confirmText += " 装備を解除して渡しますか？ ";
				}
				if (wkSokSob >= 1)
				{
					confirmText += " 装備を解除して預けますか？ ";
				}
				Vector3 cursorPos = GameObject.Find("Cursor290").transform.position;
				GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
				GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, -110f);
				GameObject.Find("Cursor290").layer = 0;
				GameObject.Find("Cursor29w").layer = 0;
			}
			// For a discard, "捨てる道具：" plus the item name is padded with full-width spaces when it
			// is 7 to 19 characters long. A 12-character line gets (20-12)/2 = 4 on each side. A
			// 13-character line gets 3 on each side, plus one half-width space at each end for the
			// odd length.
			if (ErrorSW == 11)
			{
				string itemLine = "捨てる道具：" + CKansu.HaveItem0(UDB.Matagi.ItemShort[0], wkSjPos).Substring(1).Trim();
				short lineLen = (short)itemLine.Length;
				if (lineLen >= 7 && lineLen <= 19)
				{
					string pad = new string('\u3000', (20 - lineLen) / 2);
					if (lineLen % 2 == 1)
					{
						itemLine = " " + pad + itemLine + pad + " ";
					}
					else
					{
						itemLine = pad + itemLine + pad;
					}
				}
				confirmText = confirmText + "\u3000\u3000＊捨てた道具は手元に戻りません＊\u3000\u3000" + "\n";
				confirmText = confirmText + " \u3000\u3000\u3000\u3000\u3000本当に捨てますか？\u3000\u3000\u3000\u3000\u3000 " + "\n\n";
				confirmText += itemLine;
			}
			if (ErrorSW == 12)
			{
				// Confirmation 12 also shows a checkbox, adds the hint line only when KeyBoardSW
				// is 1, and places its text at ErrTP3 in place of ErrTP1.
				string toggleText = "次からは確認せず素材箱に格納します";
				if (KeyBoardSW == 1)
				{
					toggleText = toggleText + "\n" + "（↑ボタンまたはタップでチェック）";
					GameObject.Find("ErrTextT").GetComponent<GUIText>().lineSpacing = 0.65f;
					GameObject.Find("ErrTextT").GetComponent<GUIText>().text = toggleText;
				}
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrTextT"), ErrTgl);
				CPositionSet.GUIButtonPositionSetting(Bt99Tgl, 0f);
				GameObject.Find("Errtgl0").transform.position = new Vector3(-148f, 61f, -150f);
				confirmText += "＊素材箱に格納しますか？＊";
			}
			if (ErrorSW == 14)
			{
				confirmText = confirmText + "\u3000\u3000\u3000\u3000＊本当に忘れますか？＊\u3000\u3000\u3000\u3000" + "\n\n";
				confirmText += "魔法を忘れると習熟度も消えてしまいます";
			}
			// Confirmation 16 names the spell. For an item use (wkMgcKakuU[3] 9) it names item
			// field 8 with "＃", or field 7 when field 8 is empty. The question goes through
			// wkAreaStr[0] around the StrHensyu26 call and is read back afterwards.
			if (ErrorSW == 16)
			{
				if (wkMgcKakuU[3] != 9)
				{
					UDB.wkArea.wkAreaStr[0] = "＊" + CKansu2.MagicNameStr(wkMgcID) + "を本当に使用しますか？＊";
					GameObject.Find("Script_Assist").SendMessage("StrHensyu26");
					confirmText = UDB.wkArea.wkAreaStr[0] + "\n\n";
					confirmText = confirmText + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000 街に帰還できますが \u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + "\n";
					confirmText += "\u3000\u3000\u3000\u3000３分の１の確率で所持金を全て失います\u3000\u3000\u3000\u3000";
					UDB.wkArea.wkAreaStr[0] = string.Empty;
				}
				if (wkMgcKakuU[3] == 9)
				{
					string[] itemData = CKansu.HaveItem1(UDB.Matagi.ItemShort[0], wkMgcKakuU[1]).Split(',');
					if (itemData[8] != string.Empty)
					{
						UDB.wkArea.wkAreaStr[0] = "＊" + itemData[8] + "＃を本当に使用しますか？＊";
					}
					if (itemData[8] == string.Empty)
					{
						UDB.wkArea.wkAreaStr[0] = "＊" + itemData[7] + "を本当に使用しますか？＊";
					}
					GameObject.Find("Script_Assist").SendMessage("StrHensyu26");
					confirmText = UDB.wkArea.wkAreaStr[0] + "\n\n";
					confirmText = confirmText + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000 街に帰還できますが \u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + "\n";
					confirmText += "\u3000\u3000\u3000\u3000３分の１の確率で所持金を全て失います\u3000\u3000\u3000\u3000";
				}
			}
			if (ErrorSW == 23)
			{
				confirmText = confirmText + "＊スキル「" + UDB.UDB11Skill.Name[wkMgcIx];
				confirmText += "」を忘れますか？＊";
			}
			GameObject.Find("ErrText").GetComponent<GUIText>().text = confirmText;
			if (ErrorSW != 12)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP1);
			}
			if (ErrorSW == 12)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP3);
			}
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrTextY"), ErrTPy);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrTextN"), ErrTPn);
			CPositionSet.GUIButtonPositionSetting(Bt996Er, 0f);
			CPositionSet.GUIButtonPositionSetting(Bt997Er, 0f);
			EnterSW = 0;
			EnterCnt = 0;
			CtrlSW = 995;
		}
		// EnterSW 996 and 997 answer a confirmation, with one pair of branches per ErrorSW. Some
		// 996 branches set EnterSW 997, and the matching 997 branch, tested after them, finishes
		// the work in the same frame.
		if (EnterSW >= 996 && EnterSW <= 997 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", EnterSW);
			// Yes to confirmation 3 deletes the character and queues message 4. No puts Cursor110
			// back and leaves EnterCnt at KeyResponse.
			if (ErrorSW == 3 && EnterSW == 996)
			{
				GameObject.Find("Script_Assist").SendMessage("DeletePcSect");
				CtrlSW = 0;
				EnterSW = 998;
				ErrorSW = 4;
				EnterCnt = 0;
			}
			if (ErrorSW == 3 && EnterSW == 997)
			{
				Vector3 cursorPos = GameObject.Find("Cursor110").transform.position;
				GameObject.Find("Cursor110").transform.position = new Vector3(cursorPos.x, cursorPos.y, -110f);
				CtrlSW = 0;
				EnterSW = 0;
				ErrorSW = 0;
				EnterCnt = KDB.KeyResponse;
			}
			// Yes to confirmation 9 calls CDB02SoubiKaijo on the slot. On success, wkWatSob or
			// wkSokSob moves to 2 and CtrlSW 11 follows. On failure they move to 3 and message 5
			// is shown; when it closes, these values pick the failure text.
			if (ErrorSW == 9 && EnterSW == 996)
			{
				short lackFlag = 0;
				StatusSet(1, UDB.Matagi.ItemShort[0]);
				SbHen = CDBSort.CDB02SoubiKaijo(UDB.Matagi.ItemShort[0], wkSjPos, 0).Split(',');
				lackFlag = CDBSort.CDB02SoubiGen(UDB.Matagi.ItemShort[0]);
				if (lackFlag == 1 && SbHen[5] == string.Empty)
				{
					SbHen[5] = "・能力値の足りない武具があります";
					lackFlag = 0;
				}
				if (lackFlag == 1 && SbHen[6] == string.Empty)
				{
					SbHen[6] = "・能力値の足りない武具があります";
					lackFlag = 0;
				}
				if (lackFlag == 1 && SbHen[7] == string.Empty)
				{
					SbHen[7] = "・能力値の足りない武具があります";
					lackFlag = 0;
				}
				if (short.Parse(SbHen[0]) <= 0)
				{
					if (wkWatSob >= 1)
					{
						wkWatSob = 2;
					}
					if (wkSokSob >= 1)
					{
						wkSokSob = 2;
					}
					StatusSet(2, UDB.Matagi.ItemShort[0]);
					ItemSoubiHikaku();
					CtrlSW = 11;
					ErrorSW = 0;
					EnterSW = 0;
					EnterCnt = 0;
				}
				if (short.Parse(SbHen[0]) > 0)
				{
					ItemCursorPos(1);
					if (wkWatSob >= 1)
					{
						wkWatSob = 3;
					}
					if (wkSokSob >= 1)
					{
						wkSokSob = 3;
					}
					CtrlSW = 1;
					ErrorSW = 5;
					EnterSW = 998;
				}
			}
			if (ErrorSW == 9 && EnterSW == 997)
			{
				CtrlSW = 1;
				EnterSW = 0;
				ErrorSW = 0;
				wkCtrlSv = 0;
				wkMoraID = 0;
				wkMoraPs = 0;
				wkWatSob = 0;
				wkSokSob = 0;
				EnterCnt = 0;
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
				ItemCursorPos(1);
			}
			// Yes to confirmation 11 with wkUItmSb 1 runs CDB02SoubiKaijo first. Success sets
			// wkWatSob 4 so EnterSW 59 deletes the item. Failure sets wkWatSob 6 during a receive
			// and 5 otherwise. With wkUItmSb 0 the item is deleted now, and the 997 branch closes
			// the dialog.
			if (ErrorSW == 11 && EnterSW == 996)
			{
				if (wkUItmSb == 1)
				{
					short lackFlag = 0;
					StatusSet(1, UDB.Matagi.ItemShort[0]);
					SbHen = CDBSort.CDB02SoubiKaijo(UDB.Matagi.ItemShort[0], wkSjPos, 0).Split(',');
					lackFlag = CDBSort.CDB02SoubiGen(UDB.Matagi.ItemShort[0]);
					if (lackFlag == 1 && SbHen[5] == string.Empty)
					{
						SbHen[5] = "・能力値の足りない武具があります";
						lackFlag = 0;
					}
					if (lackFlag == 1 && SbHen[6] == string.Empty)
					{
						SbHen[6] = "・能力値の足りない武具があります";
						lackFlag = 0;
					}
					if (lackFlag == 1 && SbHen[7] == string.Empty)
					{
						SbHen[7] = "・能力値の足りない武具があります";
						lackFlag = 0;
					}
					if (short.Parse(SbHen[0]) <= 0)
					{
						wkWatSob = 4;
						StatusSet(2, UDB.Matagi.ItemShort[0]);
						ItemSoubiHikaku();
						CtrlSW = 11;
						EnterSW = 0;
						EnterCnt = 0;
					}
					if (short.Parse(SbHen[0]) > 0)
					{
						if (wkMoraID >= 1)
						{
							wkWatSob = 6;
						}
						if (wkMoraID == 0)
						{
							wkWatSob = 5;
						}
						CtrlSW = 1;
						ErrorSW = 5;
						EnterSW = 998;
					}
				}
				if (wkUItmSb == 0)
				{
					CDBSort.CDB02DeleteKobetu(UDB.Matagi.ItemShort[0], wkSjPos);
					EnterSW = 997;
				}
			}
			if (ErrorSW == 11 && EnterSW == 997)
			{
				Vector3 cursorPos = GameObject.Find("Cursor29w").transform.position;
				GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
				GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, -110f);
				GameObject.Find("Cursor29w").layer = 9;
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				ItemTextSet(2);
				ItemCursorPos(1);
				CtrlSW = 1;
				EnterSW = 0;
				ErrorSW = 0;
				EnterCnt = 0;
			}
			// Yes to confirmation 12 moves the item into the CDB06 table and saves with sort
			// "2,6".
			if (ErrorSW == 12 && EnterSW == 996)
			{
				CDBSort.CDB06Insert(wkUItmID);
				CDBSort.CDB02DeleteKobetu(UDB.Matagi.ItemShort[0], wkSjPos);
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				CPositionSet.ManualSaveSort("2,6");
				EnterSW = 997;
			}
			if (ErrorSW == 12 && EnterSW == 997)
			{
				CtrlSW = 1;
				ErrorSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
				ItemTextSet(2);
				Vector3 cursorPos = GameObject.Find("Cursor29w").transform.position;
				GameObject.Find("Cursor290").layer = 8;
				GameObject.Find("Cursor29w").layer = 0;
				GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, -140f);
				GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
				ItemCursorPos(1);
			}
			// Yes to confirmation 14 forgets the spell, saves with sort "3", and rebuilds the
			// list. Split always returns at least one element, so MgListLen is never 0 here: a
			// length of 1 or less returns to the magic menu, and a longer list is redrawn.
			if (ErrorSW == 14 && EnterSW == 996)
			{
				string forgetMsg = UDB.Matagi.ItemShort[0] + "," + wkMgcID;
				GameObject.Find("Script_Assist").SendMessage("MagicForget", forgetMsg);
				CPositionSet.ManualSaveSort("3");
				EnterSW = 997;
			}
			if (ErrorSW == 14 && EnterSW == 997)
			{
				GameObject.Find("IRe2a").GetComponent<GUIText>().text = "ソート順変更";
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
				MgListStr = MgListSnd.Split(',');
				MgListLen = (short)MgListStr.Length;
				MgListPos = 0;
				if (MgListLen <= 1)
				{
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05HP"), Gtp05M1);
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06MP"), Gtp06M1);
					ObjSet(21);
					GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", (short)12);
					GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
					GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
					GameObject.Find("Gui00Title").layer = 0;
					CPositionSet.KeyImageDepth(0);
					CtrlSW = 101;
				}
				if (MgListLen >= 2)
				{
					ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
					CtrlSW = 102;
					GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)22);
					GameObject.Find("Cursor290").transform.position = new Vector3(-150f, 152f, -110f);
				}
				wkCtrlSv = 0;
				ErrorSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
			}
			// Yes to confirmation 16 sets wkAreaInt[1] to 1 and replays the cast through EnterSW
			// 152, or through 53 for an item use. EnterCnt 0 makes the replay wait for the delay
			// again.
			if (ErrorSW == 16 && EnterSW == 996)
			{
				UDB.wkArea.wkAreaInt[1] = 1;
				if (wkMgcKakuU[3] != 9)
				{
					EnterSW = 152;
				}
				if (wkMgcKakuU[3] == 9)
				{
					EnterSW = 53;
				}
				EnterCnt = 0;
				ErrorSW = 0;
			}
			if (ErrorSW == 16 && EnterSW == 997)
			{
				if (wkMgcKakuU[3] == 9)
				{
					GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				}
				if (wkMgcKakuU[3] == 9)
				{
					GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				}
				if (wkMgcKakuU[3] != 9)
				{
					GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)22);
				}
				if (wkMgcKakuU[3] != 9)
				{
					CtrlSW = 102;
				}
				if (wkMgcKakuU[3] == 9)
				{
					CtrlSW = 1;
				}
				EnterSW = 0;
				EnterCnt = 0;
				ErrorSW = 0;
				MagicHensuClear();
			}
			// Yes to confirmation 23 forgets the skill and shows message 24, while no just clears
			// the choice. Both restore the mode kept in wkCtrlSv.
			if (ErrorSW == 23 && EnterSW == 996)
			{
				CKansu2.SkillForget(UDB.Matagi.ItemShort[0], wkMgcID);
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				EnterSW = 998;
				ErrorSW = 24;
				EnterCnt = 0;
				CtrlSW = wkCtrlSv;
				wkCtrlSv = 0;
			}
			if (ErrorSW == 23 && EnterSW == 997)
			{
				wkMgcID = 0;
				wkMgcIx = 0;
				EnterSW = 0;
				ErrorSW = 0;
				EnterCnt = 0;
				CtrlSW = wkCtrlSv;
				wkCtrlSv = 0;
			}
		}
		// EnterSW 998 shows a message chosen by ErrorSW and then returns, so the 999 handler
		// cannot close it in the same frame. Auto identify results 21 and 22 wait here while
		// EnterCnt is at most KeyResponse.
		if (EnterSW == 998)
		{
			if (ErrorSW >= 21 && ErrorSW <= 22 && EnterCnt <= KDB.KeyResponse)
			{
				return;
			}
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 65f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, -20f, 110f);
			short waitCnt = 0;
			string errText = string.Empty;
			if (ErrorSW == 1)
			{
				errText = " \u3000\u3000\u3000\u3000\u3000＊冒険者を登録しました＊\u3000\u3000\u3000\u3000\u3000 \n\n「これであんたは俺たちの仲間だ。歓迎するぜ！」";
			}
			if (ErrorSW == 4)
			{
				errText = "\u3000\u3000\u3000\u3000＊冒険者を削除しました＊\u3000\u3000\u3000\u3000\n\n「せっかく拾った命だ、達者に暮らせよ。」";
			}
			if (ErrorSW == 2)
			{
				errText = "＊識別されていません＊";
			}
			// Message 5 uses a lower box and lists the non-empty SbHen fields 5 to 7 under its
			// heading. It leaves EnterCnt at KeyResponse instead of 0.
			if (ErrorSW == 5)
			{
				GameObject.Find("ErrCube").transform.position = new Vector3(0f, 25f, 120f);
				GameObject.Find("ErrPoint").transform.position = new Vector3(0f, -60f, 110f);
				errText = " \u3000\u3000＊装備変更できません＊\u3000\u3000 ";
				if (SbHen[5] != string.Empty)
				{
					errText = errText + '\n' + '\n' + SbHen[5];
				}
				if (SbHen[6] != string.Empty)
				{
					errText = errText + '\n' + SbHen[6];
				}
				if (SbHen[7] != string.Empty)
				{
					errText = errText + '\n' + SbHen[7];
				}
				waitCnt = KDB.KeyResponse;
			}
			if (ErrorSW == 6)
			{
				errText = "＊識別に失敗しました＊";
			}
			if (ErrorSW == 7)
			{
				errText = "＊識別に失敗し恐怖しました＊";
			}
			if (ErrorSW == 8)
			{
				errText = "＊識別に成功しました＊";
			}
			if (ErrorSW == 13)
			{
				errText = "＊倉庫がいっぱいです＊";
			}
			if (ErrorSW == 15)
			{
				errText = "＊呪縛されていた装備が解除されました＊";
			}
			if (ErrorSW == 24)
			{
				errText = "＊スキル「" + UDB.UDB11Skill.Name[wkMgcIx] + "」を忘れました＊";
			}
			// Results 21 and 22 take their text from SikibetuAutoStr, centred and with tighter
			// line spacing. The 999 handler sets both back.
			if (ErrorSW == 21 || ErrorSW == 22)
			{
				errText = SikibetuAutoStr();
			}
			GameObject.Find("ErrText").GetComponent<GUIText>().text = errText;
			if (ErrorSW == 1)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 2)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 4)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 5)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP2);
			}
			if (ErrorSW == 6)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 7)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 8)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 13)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 15)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 24)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 21 || ErrorSW == 22)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
				GameObject.Find("ErrText").GetComponent<GUIText>().alignment = TextAlignment.Center;
				GameObject.Find("ErrText").GetComponent<GUIText>().lineSpacing = 0.85f;
			}
			EnterSW = 0;
			EnterCnt = waitCnt;
			return;
		}
		// EnterSW 999 closes the message and acts on ErrorSW. Message 1 returns to the guild, 4
		// moves on to EnterSW 19, and 8 goes back to EnterSW 56 for the details view, first
		// setting wkSziSik for items from 4000 to 4999.
		if (EnterSW == 999 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 2000f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 2000f, 110f);
			GameObject.Find("ErrText").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			if (ErrorSW == 1)
			{
				Application.LoadLevel("Guild01");
			}
			if (ErrorSW == 2)
			{
				CtrlSW = 1;
			}
			if (ErrorSW == 4)
			{
				EnterCnt = KDB.KeyResponse;
				EnterSW = 19;
				ErrorSW = 0;
				return;
			}
			// Closing message 5 after a failed give, discard, receive or deposit opens a second
			// message at once, with the text for that case and ErrorSW 10; closing that one puts
			// the item cursor back. The return here skips the final reset.
			if (ErrorSW == 5)
			{
				CtrlSW = 1;
				ErrorSW = 0;
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				if (wkWatSob == 3 || wkWatSob == 5 || wkWatSob == 6 || wkSokSob == 3)
				{
					Vector3 cursorPos = GameObject.Find("Cursor290").transform.position;
					GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
					GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, -110f);
					GameObject.Find("Cursor290").layer = 0;
					GameObject.Find("Cursor29w").layer = 0;
					GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
					GameObject.Find("ErrCube").transform.position = new Vector3(0f, 25f, 120f);
					GameObject.Find("ErrPoint").transform.position = new Vector3(0f, -60f, 110f);
					if (wkWatSob == 3)
					{
						GameObject.Find("ErrText").GetComponent<GUIText>().text = "＊渡すのに失敗しました＊";
					}
					if (wkWatSob == 5)
					{
						GameObject.Find("ErrText").GetComponent<GUIText>().text = "＊捨てるのに失敗しました＊";
					}
					if (wkWatSob == 6)
					{
						GameObject.Find("ErrText").GetComponent<GUIText>().text = "＊受け取りに失敗しました＊";
					}
					if (wkSokSob == 3)
					{
						GameObject.Find("ErrText").GetComponent<GUIText>().text = "＊預けるのに失敗しました＊";
					}
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP2);
					ItemTextSet(2);
					ItemUketoriDisp();
					wkWatSob = 0;
					wkSokSob = 0;
					wkCtrlSv = 0;
					wkMoraID = 0;
					wkMoraPs = 0;
					EnterSW = 0;
					EnterCnt = 0;
					ErrorSW = 10;
				}
				return;
			}
			if (ErrorSW >= 6 && ErrorSW <= 7)
			{
				GameObject.Find("Arrow").GetComponent<Renderer>().material.color = KDB.Iro[0];
				if (CtrlSW == 7)
				{
					ObjSet(14);
				}
				if (CtrlSW == 8)
				{
					ObjSet(15);
				}
				ObjTextUpd(4);
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				ItemTextSet(2);
			}
			if (ErrorSW == 8)
			{
				if (4000 <= wkUItmID && wkUItmID <= 4999)
				{
					wkSziSik = 1;
				}
				GameObject.Find("Arrow").GetComponent<Renderer>().material.color = KDB.Iro[0];
				EnterSW = 56;
				ErrorSW = 0;
				return;
			}
			if (ErrorSW == 10)
			{
				if (UDB.Matagi.ID != 30)
				{
					GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "道具";
				}
				if (UDB.Matagi.ID == 30)
				{
					GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "預ける";
				}
				Vector3 cursorPos = GameObject.Find("Cursor29w").transform.position;
				GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
				GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, -110f);
			}
			// Closing message 13 moves to Matagi.ID 31 and loads Sakaba01.
			if (ErrorSW == 13)
			{
				UDB.Matagi.ID = 31;
				Application.LoadLevel("Sakaba01");
				return;
			}
			// Closing message 15 goes on to EnterSW 186 with EnterCnt 0.
			if (ErrorSW == 15)
			{
				EnterSW = 186;
				EnterCnt = 0;
				ErrorSW = 0;
				return;
			}
			// For auto identify results, zSkTbIx moves to the next entry of zSkPCID. A value of 0
			// or below ends the walk with EnterSW 60; otherwise the next result message is queued.
			if (ErrorSW >= 21 && ErrorSW <= 22)
			{
				zSkTbIx++;
				if (zSkPCID[zSkTbIx] <= 0)
				{
					GameObject.Find("ErrText").GetComponent<GUIText>().alignment = TextAlignment.Left;
					GameObject.Find("ErrText").GetComponent<GUIText>().lineSpacing = 1f;
					CtrlSW = 1;
					EnterSW = 60;
					EnterCnt = KDB.KeyResponse;
					ErrorSW = 0;
				}
				else
				{
					GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
					GameObject.Find("ErrCube").transform.position = new Vector3(0f, 65f, 120f);
					GameObject.Find("ErrPoint").transform.position = new Vector3(0f, -20f, 110f);
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
					// EnterCnt is set to KeyResponse here, but the 998 handler returns while the
					// count is at most KeyResponse. The next result therefore still waits until
					// the count passes that value.
					EnterSW = 998;
					EnterCnt = KDB.KeyResponse;
				}
				return;
			}
			// Closing message 24 returns to the skill list through EnterSW 105.
			if (ErrorSW == 24)
			{
				EnterSW = 105;
				EnterCnt = 0;
				ErrorSW = 0;
				wkMgcID = 0;
				wkMgcIx = 0;
				return;
			}
			// Any other message ends here with EnterSW, EnterCnt and ErrorSW all cleared.
			EnterSW = 0;
			EnterCnt = 0;
			ErrorSW = 0;
		}
	}
}
