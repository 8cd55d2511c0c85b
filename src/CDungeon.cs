/*
 * Runs the dungeon scene frame by frame as one large state machine keyed on the integer fields
 * EnterSW and CtrlSW, with EnterCnt as the step timer that most states compare against
 * KDB.KeyResponse. Each frame first runs guard checks, quit handling and debug keys, turns
 * keyboard or gamepad input into an Inkey code, and plays randomly timed drip sounds. When EnterSW
 * is 0 it only bobs the camera and returns; otherwise the matching EnterSW range runs one step of
 * a multi-frame sequence (walking, turning, floor changes, door unlocking, encounters, camp and
 * map panels, returning to town) and usually ends by choosing the next EnterSW/CtrlSW pair or
 * resetting both to 0. The party's cell, facing and floor are copied into CDB.CDB05Syozoku at
 * index cPtIx whenever a floor changes or a battle or save begins. This method only resets
 * EnterCnt and never advances it.
 */
using UnityEngine;
using System;

public partial class CDungeon : MonoBehaviour {

	/// <summary>
	/// Unity calls this once per frame. The early returns near the top give priority to the data
	/// guards, the help screen and the quit prompt, so none of the later state steps run while any
	/// of them is active.
	/// </summary>
	void Update () {

		//0以下の場合はセーブデータ不正値で起動を止める
		if (UDB.UDB01Szk.ID[0] <= 0)
		{
			// A first UDB.UDB01Szk.ID entry of zero or less stops the game through memoryCrash
			// with code 6; the return keeps the rest of the frame from running on that data.
			CKansu.memoryCrash(6);	//強制終了
			return;
		}
		
		//クラッシュチェック
		if (CDB.crashChk != 1)
		{
			// Any crashChk value other than exactly 1 takes the same path with code 1006.
			CKansu.memoryCrash(1006);	//強制終了
			return;
		}
		
		// While the help screen flag is set the whole frame is skipped: no input, sounds or state
		// steps. The EnterSW 9 step further down is what sets this flag to true.
		if (KDB.HelpDispSW == true)
			return;

		//入力デバイス未使用時用　終了制御
		if ( KDB.platformSW == 3 ){
			// GetKey is used, so the block fires on every frame the key is held, not just on the
			// press.
			if ( Input.GetKey(KeyCode.Home) 			||
				Input.GetKey(KeyCode.Escape) 				||
				Input.GetKey(KeyCode.Menu) 		){
					// The current CtrlSW is parked in KDB.QuitCtrlSW so the cancel path can
					// restore it. The -999 test keeps a repeated or held press from overwriting
					// the saved value with the sentinel itself.
					if ( CtrlSW != (-999) ){
						KDB.QuitCtrlSW = CtrlSW;
					}
					KDB.QuitEntSW = 0;
					KDB.QuitEntCnt = 0;

					// CtrlSW -999 marks the quit prompt as open; returning here stops the frame
					// before any other state step can act on the old CtrlSW.
					CtrlSW = (-999);
					KDB.KDBQuitSet(0);
					return;
				}
		}
					
		// QuitEntSW 1 quits and QuitEntSW 2 cancels, each only after QuitEntCnt has reached
		// KDB.KeyResponse. This method clears QuitEntCnt but never advances it.
		if ( KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse ){
			Application.Quit();
		} else if ( KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse ){
			// Cancel path: KDBQuitSet(1) is called, the CtrlSW saved when the prompt opened is
			// restored, and the quit fields go back to 0 so the next prompt starts fresh.
			KDB.KDBQuitSet(1);
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}

		//デバッグ用処理
		//マップ情報閲覧
		if ( UDB.DebugSW == true ){
			// GetKeyUp fires once on release. F1 records "Dungeon" in UDB.DebugScene before
			// loading the CheckIt scene; F2 flips UDB.DebugMap.
			if ( Input.GetKeyUp(KeyCode.F1) ){
				UDB.DebugScene = "Dungeon";
				Application.LoadLevel("CheckIt");
			}
			if ( Input.GetKeyUp(KeyCode.F2) ){
				if ( UDB.DebugMap == true ){
					UDB.DebugMap = false;
				} else {
					UDB.DebugMap = true;
				}
			}
		}
		
		// In free movement (CtrlSW 0, no pending EnterSW) direction keys use GetKey, so a held key
		// sets Inkey every frame; in any other state GetKeyDown reports only the press frame.
		// Checks later in the block overwrite earlier ones, so with Up and Right both held Inkey
		// ends as 4.
		if ( CtrlSW == 0 && EnterSW == 0 ){
			if ( Input.GetKey(KeyCode.UpArrow) 			|| 
				Input.GetKey(KeyCode.Keypad8) 		){
					Inkey = 1;
			}
			if ( Input.GetKey(KeyCode.DownArrow) 		|| 
				Input.GetKey(KeyCode.Keypad2) 		){
					Inkey = 2;
			}
			if ( Input.GetKey(KeyCode.LeftArrow) 		|| 
				Input.GetKey(KeyCode.Keypad4) 		){
					Inkey = 3;
			}
			if ( Input.GetKey(KeyCode.RightArrow) 		|| 
				Input.GetKey(KeyCode.Keypad6) 		){
					Inkey = 4;
			}
			//方向無し
			if ( Input.GetKey(KeyCode.Keypad7) 	){
					Inkey = (-3);
			}
			//方向無し
			if ( Input.GetKey(KeyCode.Keypad9) 		){
					Inkey = (-4);
			}
			//方向無し
			if ( Input.GetKey(KeyCode.Keypad1) 	){
					Inkey = (-3);
			}
			//方向無し
			if ( Input.GetKey(KeyCode.Keypad3) 		){
					Inkey = (-4);
			}
		} else {
			//決定とキャンセルは1キーのみ処理
			if ( Input.GetKeyDown(KeyCode.UpArrow) 			|| 
				Input.GetKeyDown(KeyCode.Keypad8) 		){
					Inkey = 1;
			}
			if ( Input.GetKeyDown(KeyCode.DownArrow) 		|| 
				Input.GetKeyDown(KeyCode.Keypad2) 		){
					Inkey = 2;
			}
			if ( Input.GetKeyDown(KeyCode.LeftArrow) 		|| 
				Input.GetKeyDown(KeyCode.Keypad4) 		){
					Inkey = 3;
			}
			if ( Input.GetKeyDown(KeyCode.RightArrow) 		|| 
				Input.GetKeyDown(KeyCode.Keypad6) 		){
					Inkey = 4;
			}
		}
		// The action keys are tested after the direction keys, so Z pressed together with an arrow
		// leaves Inkey at 5. C is tested last and wins over every other key in the same frame.
		if ( Input.GetKeyDown(KeyCode.Z) 		|| 
			Input.GetKeyDown(KeyCode.Return) 		){
				Inkey = 5;
		}
		if ( Input.GetKeyDown(KeyCode.X) 		|| 
			Input.GetKeyDown(KeyCode.Escape) 		){
				Inkey = 6;
		}
		if ( Input.GetKeyDown(KeyCode.F12) 		){
				Inkey = 7;
		}
		if ( Input.GetKeyDown(KeyCode.S) 		){
				Inkey = 8;
		}
		if ( Input.GetKeyDown(KeyCode.A) 		){
				Inkey = 9;
		}
		if ( Input.GetKeyDown(KeyCode.C) 		){
				Inkey = 10;
		}

		// The gamepad is read only when no keyboard check set Inkey. GamePadRtn receives 1 when
		// CtrlSW is 0 and 0 otherwise, so exactly one of these two calls can run per frame.
		if ( CtrlSW == 0 && Inkey == 0 ){
			Inkey = CPositionSet.GamePadRtn(1);
		}
		if ( CtrlSW != 0 && Inkey == 0 ){
			Inkey = CPositionSet.GamePadRtn(0);
		}

		// SaveText is moved to layer 13 and SaveTextDisp's return value replaces KDB.SaveCnt, so
		// the block stops running once that value drops to 0 or below.
		if ( KDB.SaveCnt > 0 ){
			GameObject.Find ("SaveText").layer = 13;
			KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);
		}

		// cDrpWater counts down one per frame. When it reaches 0 a sound code ansSW is drawn with
		// CRan.CreRan(1,17), and the branches below cover every value from 1 to 17.
		cDrpWater--;
		if ( cDrpWater <= 0 ){
			short ansSW = CRan.CreRan(1,17);
			// The volume is a random whole percentage of the SE volume. With VolumeSE 0.8 the call
			// is CreRan(1, 80), so a roll of 40 gives 0.4.
			float SERanVol = CRan.CreRan(1, ( short )(KDB.VolumeSE * 100f))/100f;
			GameObject.Find("Script_DropWater").GetComponent<AudioSource>().volume = SERanVol;
			// Codes 1 to 5 halve the drawn volume and play SEMns01 to SEMns05; in the example
			// above 0.4 becomes 0.2. Codes 6 to 17 play SESzk03 to SESzk14 at the full drawn
			// volume.
			if ( ansSW >= 1 && 	ansSW <= 5 ){
				SERanVol = SERanVol/2;
				GameObject.Find("Script_DropWater").GetComponent<AudioSource>().volume = SERanVol;
				if ( ansSW == 1 ){
					GameObject.Find("Script_DropWater").SendMessage ("SEMns01Play");
				} else if ( ansSW == 2 ){
					GameObject.Find("Script_DropWater").SendMessage ("SEMns02Play");
				} else if ( ansSW == 3 ){
					GameObject.Find("Script_DropWater").SendMessage ("SEMns03Play");
				} else if ( ansSW == 4 ){
					GameObject.Find("Script_DropWater").SendMessage ("SEMns04Play");
				} else if ( ansSW == 5 ){
					GameObject.Find("Script_DropWater").SendMessage ("SEMns05Play");
				}
			} 
			if ( ansSW == 6 ){
				GameObject.Find("Script_DropWater").SendMessage ("SESzk03Play");
			} else if ( ansSW == 7 ){
				GameObject.Find("Script_DropWater").SendMessage ("SESzk04Play");
			} else if ( ansSW == 8 ){
				GameObject.Find("Script_DropWater").SendMessage ("SESzk05Play");
			} else if ( ansSW == 9 ){
				GameObject.Find("Script_DropWater").SendMessage ("SESzk06Play");
			} else if ( ansSW == 10 ){
				GameObject.Find("Script_DropWater").SendMessage ("SESzk07Play");
			} else if ( ansSW == 11 ){
				GameObject.Find("Script_DropWater").SendMessage ("SESzk08Play");
			} else if ( ansSW == 12 ){
				GameObject.Find("Script_DropWater").SendMessage ("SESzk09Play");
			} else if ( ansSW == 13 ){
				GameObject.Find("Script_DropWater").SendMessage ("SESzk10Play");
			} else if ( ansSW == 14 ){
				GameObject.Find("Script_DropWater").SendMessage ("SESzk11Play");
			} else if ( ansSW == 15 ){
				GameObject.Find("Script_DropWater").SendMessage ("SESzk12Play");
			} else if ( ansSW == 16 ){
				GameObject.Find("Script_DropWater").SendMessage ("SESzk13Play");
			} else if ( ansSW == 17 ){
				GameObject.Find("Script_DropWater").SendMessage ("SESzk14Play");
			}
			// After one of the five halved sounds the next drip waits CreRan(400, 2000) frames,
			// after any other CreRan(1, 1000). The counter runs in Update calls, so the real delay
			// depends on frame rate.
			if ( ansSW <= 5 ){
				cDrpWater = CRan.CreRan(400, 2000);
			} else {
				cDrpWater = CRan.CreRan(1, 1000);
			}
		}

		// Idle camera bob. cCmUpDown counts frames, and every 16th frame Y moves by 0.1: down at
		// 16, 32, 48, 64 and 80, up at 96, 112, 128, 144 and 160. That is five steps each way, a
		// net change of zero.
		if ( EnterSW == 0 ){
			cCmUpDown++;

			float YY = GameObject.Find("DgnCamera").transform.position.y;
			if ( (cCmUpDown % 16) == 0 && cCmUpDown <= 80 ){
				YY = YY - 0.1f;
			}
			if ( (cCmUpDown % 16) == 0 && cCmUpDown >= 81 ){
				YY = YY + 0.1f;
			}
			// At frame 161 Y is forced back to exactly 2, which discards any float drift from the
			// ten 0.1 steps, and the 161-frame cycle restarts.
			if ( cCmUpDown >= 161 ){
				YY = 2f;
				cCmUpDown = 0;
			}
			// X and Z always come from cNowViewX and cNowViewZ, so the idle camera also snaps to
			// the current resting position. The return means no EnterSW step below runs while
			// EnterSW is 0.
			GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX,YY,cNowViewZ);
			return;
		}
		// Return to title: KDB.ResetSW is set to 1 and KDB.BGMKeizoku to 0 before Title01 loads.
		if ( EnterSW == 7 && EnterCnt >= KDB.KeyResponse ){
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}
		// A one-frame step: control positions are switched, the buttons are repositioned, and the
		// state returns to idle without waiting on EnterCnt.
		if ( EnterSW == 8 ){
			CPositionSet.CtrlPositionChange();
			ButtonPosSet();
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Fade before the help screen. The fade value runs over the last 40 counts. With
		// KeyResponse 50 and EnterCnt 20, 20+40 >= 50 holds and fade is (50-20)*6.2 = 186.
		if ( EnterSW == 9 ){
			float fade = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if ( EnterCnt+40 >= KDB.KeyResponse ){
				CPositionSet.ObjFadeOut(2, fade);
			}
			// On the final count ObjFadeOut is first called with the computed 0 and then with 255.
			// The layer of KeyImageR is stored in HelpHkeyLy before help page 2101 is requested,
			// and HelpDispSW then halts later frames at the top guard.
			if ( EnterCnt >= KDB.KeyResponse ){
				CPositionSet.ObjFadeOut(2, 255f);
				EnterSW = 0;
				EnterCnt = 0;

				KDB.HelpDispSW = true;
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find("HelpScript").SendMessage("HelpDisp",2101);
			}
		}
		//操作条件切替
		if ( EnterSW == 10 && EnterCnt >= KDB.KeyResponse ){
			// EnterSW 10 flips KDB.KDBEzySW between 0 and 1; any other value of that flag is left
			// as it is.
			EnterSW = 0;
			EnterCnt = 0;
			if ( KDB.KDBEzySW == 1 ){
				KDB.KDBEzySW = 0;
			} else if ( KDB.KDBEzySW == 0 ){
				KDB.KDBEzySW = 1;
			}
		}
		// Ladder exit for CtrlSW 1 to 3. cntls is EnterCnt when KDB.LDBData00 is 0 and twice
		// EnterCnt when it is 1, so with 1 the same thresholds arrive in half the counts: EnterCnt
		// 120 already gives cntls 240.
		if ( EnterSW == 11 && CtrlSW >=1 && CtrlSW <= 3 ){
			short cntls = 0;
			if ( KDB.LDBData00 == 0 ){
				cntls = ( short )(EnterCnt * 1);
			}
			
			if ( KDB.LDBData00 == 1 ){
				cntls = ( short )(EnterCnt * 2);
			}

			if ( CtrlSW == 1 ){
				// DgnOutSW moves 1, 2, 3 through the sequence. At 1 the black overlay is set up
				// once (alpha 0, z 300, layer 13). At 2 it waits for cntls 10 to remove the
				// ladder. At 3 it only fades.
				if ( DgnOutSW == 1 ){
					DgnOutSW = 2;
					GameObject.Find("DgnBlackOut").GetComponent<Renderer>().material.color = new Color32( 0, 0, 0, 0);
					GameObject.Find("DgnBlackOut").transform.position = new Vector3(0f,0f,300f);
					GameObject.Find("DgnBlackOut").layer = 13;
					GameObject.Find("Cursor210").layer = 13;
				}
				// The overlay alpha follows EnterCnt directly, so it reaches 240 at the end when
				// LDBData00 is 0 but only 120 when it is 1.
				GameObject.Find("DgnBlackOut").GetComponent<Renderer>().material.color = new Color32( 0, 0, 0, (byte)EnterCnt);
				if ( cntls >= 10 && DgnOutSW == 2 ){
					DgnHashigoDel();
					DgnOutSW = 3;
				}
				// Step sounds alternate f1 and f2 at cntls 12, 48, 84, 120, 156, 192 and 228. Each
				// is an exact match and all are even, so doubling still hits them provided
				// EnterCnt steps by one.
				if ( cntls == 12 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf1Play");
				} else if ( cntls == 12*4 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf2Play");
				} else if ( cntls == 12*7 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf1Play");
				} else if ( cntls == 12*10 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf2Play");
				} else if ( cntls == 12*13 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf1Play");
				} else if ( cntls == 12*16 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf2Play");
				} else if ( cntls == 12*19 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf1Play");
				}
				// At cntls 240 the party leaves for town: DgnToTown runs, then a save (auto when
				// SaveAuto is 0, manual with "5,7" when it is 1), then EndingChk picks Town01 for
				// 0 or Ending for 1 and above.
				if ( cntls >= 12*20 ){
					GameObject.Find ("Script_Assist2").SendMessage("DgnToTown");
					if ( KDB.SaveAuto == 0 ){
						CPositionSet.AutoSaveProc();
					} else if ( KDB.SaveAuto == 1 ){
						CPositionSet.ManualSaveSort("5,7");
					}
					KDB.BGMKeizoku = 0;
					UDB.Matagi.ItemShort[1] = 1;
					short EndingSW = EndingChk();
					if ( EndingSW == 0 ){
						Application.LoadLevel("Town01");
					} else if ( EndingSW >= 1 ){
						Application.LoadLevel("Ending");
					}
				}
				// Returning on every frame of the CtrlSW 1 exit keeps the steps below from running
				// during the fade.
				return;
			} else if ( CtrlSW >= 2 && CtrlSW <= 3 ){
				if ( DgnOutSW == 1 ){
					DgnOutSW = 2;
					GameObject.Find("DgnBlackOut").GetComponent<Renderer>().material.color = new Color32( 0, 0, 0, 0);
					GameObject.Find("DgnBlackOut").transform.position = new Vector3(0f,0f,300f);
					GameObject.Find("DgnBlackOut").layer = 13;
					GameObject.Find("Cursor210").layer = 13;
				}
				float Xrtn = GameObject.Find("DgnCamera").transform.localEulerAngles.x;
				float Yrtn = GameObject.Find("DgnCamera").transform.localEulerAngles.y;
				float Zrtn = GameObject.Find("DgnCamera").transform.localEulerAngles.z;
				if ( CtrlSW == 2 ){
					Xrtn =  Xrtn - 0.5f;
				}
				if ( CtrlSW == 3 ){
					Xrtn =  Xrtn + 0.5f;
				}
				GameObject.Find("DgnBlackOut").GetComponent<Renderer>().material.color = new Color32( 0, 0, 0, (byte)EnterCnt);
				GameObject.Find("DgnCamera").transform.localRotation = Quaternion.Euler (Xrtn, Yrtn, Zrtn);
				if ( cntls >= 10 && DgnOutSW == 2 ){
					DgnHashigoDel();
					DgnOutSW = 3;
				}
				if ( cntls == 12 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf1Play");
				} else if ( cntls == 12*4 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf2Play");
				} else if ( cntls == 12*7 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf1Play");
				} else if ( cntls == 12*10 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf2Play");
				} else if ( cntls == 12*13 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf1Play");
				} else if ( cntls == 12*16 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf2Play");
				} else if ( cntls == 12*19 ){
					GameObject.Find ("SEPlayer").SendMessage ("SEf1Play");
				}
				// At cntls 240 the pitch is reset to 0 while the yaw and roll are kept, and the
				// overlay is moved back to z 0 on layer 0.
				if ( cntls >= 12*20 ){
					GameObject.Find("DgnCamera").transform.localRotation = Quaternion.Euler (0f, Yrtn, Zrtn);
					GameObject.Find("DgnBlackOut").transform.position = new Vector3(0f,0f,0f);
					GameObject.Find("DgnBlackOut").layer = 0;
					// Floors up to 6 and from 7 upward step in opposite directions for the same
					// CtrlSW. For example, cPtFr 3 with CtrlSW 2 becomes 4, while cPtFr 8 with
					// CtrlSW 2 becomes 7.
					if ( ( cPtFr <= 6 ) && CtrlSW == 2 ){
						cPtFr = (short)(cPtFr + 1);
					}
					if ( ( cPtFr <= 6 ) && CtrlSW == 3 ){
						cPtFr = (short)(cPtFr - 1);
					}
					if ( ( cPtFr >= 7 ) && CtrlSW == 2 ){
						cPtFr = (short)(cPtFr - 1);
					}
					if ( ( cPtFr >= 7 ) && CtrlSW == 3 ){
						cPtFr = (short)(cPtFr + 1);
					}
					
					// The party record at cPtIx gets the new floor, cell and facing. The BfPt
					// fields keep a copy of the cell, which the EnterSW 123 step later packs into
					// wkAreaStr[1] for the return from battle.
					CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;
					CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
					BfPtXX = cPtXX;
					CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
					BfPtYY = cPtYY;
					CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
					BfPtMk = cPtMk;
					CDB.CDB50ETC.SW[7] = 1;
					
					DgnFormat();
					DgnView();
					DgnAroundData(0);
					
				//	短いので毎回実行
					GameObject.Find("GtMoon").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];

					// DgnOutSW goes back to 1 so the next exit repeats the overlay setup.
					DgnOutSW = 1;
					CtrlSW = 0;
					EnterSW = 0;
					EnterCnt = 0;
				}
			}
		}
		//強硬突破
		if ( EnterSW == 11 && CtrlSW == 9 && EnterCnt >= KDB.KeyResponse ){
			// Forced door break: the door number stored in wkAreaInt[9] is passed to
			// CDB22DoorUpdate with mode 1 and last argument 1, the door model is removed, the slot
			// is cleared, and the view and surroundings are refreshed with DgnAroundData(1).
			short dWK = (short)UDB.wkArea.wkAreaInt[9];
			CDBSort.CDB22DoorUpdate(1, dWK, 1);
			GameObject.Find ("Script_Assist2").SendMessage("DgnDoorDel");
			UDB.wkArea.wkAreaInt[9] = 0;
			DgnView();
			DgnAroundData(1);
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//魔法解錠
		if ( EnterSW == 11 && CtrlSW == 10 && EnterCnt >= KDB.KeyResponse ){
			// Magic unlock only swaps the door display for the key-door display and parks the flow
			// at CtrlSW 21; the MP cost is taken later in the EnterSW 31 to 36 step.
			GameObject.Find ("Script_Assist2").SendMessage("DgnDoorDel");
			GameObject.Find ("Script_Assist2").SendMessage("DgnKeyDoorSet");
			CtrlSW = 21;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//扉せず前進
		if ( EnterSW == 12 && CtrlSW <= 10 && EnterCnt >= KDB.KeyResponse ){
			// Walking past without using a door or ladder: CtrlSW 1 to 3 removes the ladder,
			// CtrlSW 9 and 10 record the door with mode 1 or 2 and last argument 0, then clear the
			// door slot. CtrlSW 4 to 8 only reset the state.
			if ( CtrlSW <= 3 ){
				DgnHashigoDel();
			}
			if ( CtrlSW >= 9 ){
				short dWK = (short)UDB.wkArea.wkAreaInt[9];
				if ( CtrlSW == 9 ){
					CDBSort.CDB22DoorUpdate(1, dWK, 0);
				}
				if ( CtrlSW == 10 ){
					CDBSort.CDB22DoorUpdate(2, dWK, 0);
				}
				GameObject.Find ("Script_Assist2").SendMessage("DgnDoorDel");
				UDB.wkArea.wkAreaInt[9] = 0;
			}
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//シュート落下
		if ( EnterSW == 13 && CtrlSW == 31 ){
			// Chute fall. The first frame puts the overlay at z 500 and shows the trap panel and
			// text. There is no KeyResponse wait here: fixed counts of 120 and 240 drive the two
			// phases.
			if ( DgnOutSW == 1 ){
				DgnOutSW = 2;
				GameObject.Find("DgnBlackOut").GetComponent<Renderer>().material.color = new Color32( 0, 0, 0, 0);
				GameObject.Find("DgnBlackOut").layer = 13;
				GameObject.Find("DgnTrapWk").layer = 13;
				GameObject.Find("GtTrap").layer = 13;
				GameObject.Find("DgnBlackOut").transform.position = new Vector3(0f,0f,500f);
				GameObject.Find("DgnTrapWk").transform.position = new Vector3(0f,120f,-120f);
				GameObject.Find("GtTrap").GetComponent<GUIText>().text = "シュート";
				CPositionSet.GUItextPositionSetTantai (GameObject.Find("GtTrap"),GTrMsg);
			}
			GameObject.Find("DgnBlackOut").GetComponent<Renderer>().material.color = new Color32( 0, 0, 0, (byte)EnterCnt);
			// At EnterCnt 120 the trap text is cleared and moved off screen at pixel offset (-99,
			// -99), and the trap panel and text go back to layer 0.
			if ( EnterCnt >= 120 && DgnOutSW == 2 ){
				DgnOutSW = 3;
				GameObject.Find("DgnTrapWk").layer = 0;
				GameObject.Find("GtTrap").layer = 0;
				GameObject.Find("DgnTrapWk").transform.position = new Vector3(0f,120f,-120f);
				GameObject.Find("GtTrap").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f,-99.0f);
				GameObject.Find("GtTrap").GetComponent<GUIText>().text = string.Empty;
			}
			if ( EnterCnt >= 240 ){
				GameObject.Find("DgnBlackOut").transform.position = new Vector3(0f,0f,0f);
				GameObject.Find("DgnBlackOut").layer = 0;
				// The floor changes in the opposite direction to the ladder down. cPtFr 4 becomes
				// 3, and cPtFr 9 becomes 10.
				if ( cPtFr <= 6 ){
					cPtFr = (short)(cPtFr - 1);
				} else if ( cPtFr >= 7 ){
					cPtFr = (short)(cPtFr + 1);
				}
				
				CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;
				CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
				BfPtXX = cPtXX;
				CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
				BfPtYY = cPtYY;
				CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
				BfPtMk = cPtMk;
				CDB.CDB50ETC.SW[7] = 1;
				
				DgnFormat();
				DgnView();
				DgnAroundData(0);

				//短いので毎回実行
				GameObject.Find("GtMoon").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];

				DgnOutSW = 1;
				CtrlSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}

		//会話系終了
		if ( CtrlSW == 32 && EnterSW == 14 && EnterCnt >= KDB.KeyResponse ){
			// Closing a conversation: the window and arrow are moved off screen, the dialog layers
			// go to 0, and the HUD texts go to 13.
			GameObject.Find("EventWaku").transform.position = new Vector3(0f,100f,-100f);
			GameObject.Find("Arrow").transform.position = new Vector3(0f,2000.0f,-150f);
			GameObject.Find("Guit001").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f,-99.0f);
			GameObject.Find("Guit001").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("EventWaku").layer = 0;
			GameObject.Find("Guit001").layer = 0;
			GameObject.Find("Guit002").layer = 0;
			GameObject.Find("Guit003").layer = 0;
			GameObject.Find("Arrow").layer = 0;
			GameObject.Find("SelectLine").layer = 0;
			GameObject.Find("Cursor210").layer = 0;
			
			GameObject.Find("GtMoon").layer = 13;
			GameObject.Find("GtInfo01").layer = 13;
			GameObject.Find("GtInfo02").layer = 13;
			GameObject.Find("GtInfo03").layer = 13;
			
			// Events 53 and 57 chain straight into the encounter window (EnterSW 122) and keep
			// cEvNo, so the EnterSW 123 step can turn them into GenSW 4 and 5. Every other event
			// clears cEvNo.
			if ( cEvNo == 53 ){
				CtrlSW = 0;
				EnterSW = 122;
				EnterCnt = 0;
				return;
			} else if ( cEvNo == 57 ){
				CtrlSW = 0;
				EnterSW = 122;
				EnterCnt = 0;
				return;
			} else {
				CtrlSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
				cEvNo = 0;
			}
		}
		//TP選択項目終了
		if ( CtrlSW == 33 && EnterSW >= 11 && EnterSW <= 12 && EnterCnt >= KDB.KeyResponse ){
			// Closing a two-choice event window: EnterSW 11 is the first choice and 12 the second.
			GameObject.Find("EventWaku").transform.position = new Vector3(0f,100f,-100f);
			GameObject.Find("Arrow").transform.position = new Vector3(0f,2000.0f,-150f);
			GameObject.Find("Guit001").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f,-99.0f);
			GameObject.Find("Guit001").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("EventWaku").layer = 0;
			GameObject.Find("Guit001").layer = 0;
			GameObject.Find("Guit002").layer = 0;
			GameObject.Find("Guit003").layer = 0;
			GameObject.Find("Arrow").layer = 0;
			GameObject.Find("SelectLine").layer = 0;
			GameObject.Find("Cursor210").layer = 0;
			GameObject.Find("GtInfo01").layer = 13;
			GameObject.Find("GtInfo02").layer = 13;
			GameObject.Find("GtInfo03").layer = 13;
			
			// Events 3 and 25 on the first choice go to the encounter window with cEvNo kept,
			// later mapped to GenSW 3 and 6.
			if ( cEvNo == 3 && EnterSW == 11 ){
				CtrlSW = 0;
				EnterSW = 122;
				EnterCnt = 0;
				return;
			} else if ( cEvNo == 25 && EnterSW == 11 ){
				CtrlSW = 0;
				EnterSW = 122;
				EnterCnt = 0;
				return;
			} else if ( EnterSW == 11 ){//１行系
				CtrlSW = 32;
				GameObject.Find("Script_Assist3").SendMessage("DgnEventProc", (short)(cEvNo * -1));
			} else if ( EnterSW == 12 ){
				CtrlSW = 0;
				GameObject.Find("GtMoon").layer = 13;
				cEvNo = 0;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		//シーフ鍵解錠準備①
		if ( EnterSW >= 21 && EnterSW <= 23 && EnterCnt >= KDB.KeyResponse ){
			// Thief unlock setup. The key-door display is removed first in every case. 21 and 22
			// lead to member lists 1 and 2 with CtrlSW 22 and 23; 23 cancels and clears
			// wkAreaInt[3].
			GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorDel");
			if ( EnterSW == 21 ){
				CtrlSW = 22;
				GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorSetPcMember",(short)1);
			}
			if ( EnterSW == 22 ){
				CtrlSW = 23;
				GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorSetPcMember",(short)2);
			}
			if ( EnterSW == 23 ){
				CtrlSW = 0;
				UDB.wkArea.wkAreaInt[3] = 0;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		//シーフ鍵解錠準備②
		if ( EnterSW >= 24 && EnterSW <= 29 && EnterCnt >= KDB.KeyResponse ){
			// EnterSW 24 to 29 selects party slot PC01 to PC06 of the party at cPtIx, so 26 uses
			// PC03.
			short PCIDWK = 0;
			if ( EnterSW == 24 ){
				PCIDWK = CDB.CDB05Syozoku.PC01[cPtIx];
			}
			if ( EnterSW == 25 ){
				PCIDWK = CDB.CDB05Syozoku.PC02[cPtIx];
			}
			if ( EnterSW == 26 ){
				PCIDWK = CDB.CDB05Syozoku.PC03[cPtIx];
			}
			if ( EnterSW == 27 ){
				PCIDWK = CDB.CDB05Syozoku.PC04[cPtIx];
			}
			if ( EnterSW == 28 ){
				PCIDWK = CDB.CDB05Syozoku.PC05[cPtIx];
			}
			if ( EnterSW == 29 ){
				PCIDWK = CDB.CDB05Syozoku.PC06[cPtIx];
			}
			GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorDelPcMember");
			GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorSuccess", PCIDWK);
			GameObject.Find("Script_Assist2").SendMessage("DgnDoorSet",(short)2);
			// wkAreaStr[1] must hold at least two comma-separated integers here, or Split and
			// short.Parse throw. For example "0,3" gives KeySuccess 0 and KeyRound 3, which drive
			// the CtrlSW 22 animation under EnterSW 521.
			string[] CharaChkSW = UDB.wkArea.wkAreaStr[1].Split(',');
			KeySuccess = short.Parse(CharaChkSW[0]);
			KeyRound = short.Parse(CharaChkSW[1]);
			KeyRoundMv = 0;
			EnterSW = 521;
			EnterCnt = 0;
			UDB.wkArea.wkAreaStr[1] = string.Empty;
		}
			
		//魔法解錠準備1
		if ( EnterSW >= 31 && EnterSW <= 36 && EnterCnt >= KDB.KeyResponse ){
			// Magic unlock by slot. Action 190 must exist in UDB.UDB05Action.ID, since its index
			// is used directly to read UseMP; a missing entry gives index -1.
			short PCIDWK = 0;
			short PCIX = (-1);
			short MZIDWK = 190;
			short MZIX = (short)System.Array.IndexOf( UDB.UDB05Action.ID , MZIDWK );
			short MZMPWK = (short)UDB.UDB05Action.UseMP[MZIX];
			
			if ( EnterSW == 31 ){
				PCIDWK = CDB.CDB05Syozoku.PC01[cPtIx];
			}
			if ( EnterSW == 32 ){
				PCIDWK = CDB.CDB05Syozoku.PC02[cPtIx];
			}
			if ( EnterSW == 33 ){
				PCIDWK = CDB.CDB05Syozoku.PC03[cPtIx];
			}
			if ( EnterSW == 34 ){
				PCIDWK = CDB.CDB05Syozoku.PC04[cPtIx];
			}
			if ( EnterSW == 35 ){
				PCIDWK = CDB.CDB05Syozoku.PC05[cPtIx];
			}
			if ( EnterSW == 36 ){
				PCIDWK = CDB.CDB05Syozoku.PC06[cPtIx];
			}
			// The caster is found by ID in CDB.CDB01PC and pays the MP cost: NowMP 20 with UseMP 6
			// leaves 14. KeySuccess temporarily holds the caster's ID for the CtrlSW 23 step.
			PCIX = ( short )System.Array.IndexOf( CDB.CDB01PC.ID , PCIDWK );
			CDB.CDB01PC.NowMP[PCIX] = (short)(CDB.CDB01PC.NowMP[PCIX] - MZMPWK);
			EnterSW = 521;
			EnterCnt = 0;
			KeySuccess = PCIDWK;
			UDB.wkArea.wkAreaStr[2] = string.Empty;
		}
			
		//魔法解錠戻り先
		if ( EnterSW == 30 || EnterSW == 37 ){
			// Backing out of the member list (30 or 37) restores the key-door screen and returns
			// to CtrlSW 21.
			if ( EnterCnt >= KDB.KeyResponse ){
				GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorDelPcMember");
				GameObject.Find("Script_Assist2").SendMessage("DgnDoorDel");
				GameObject.Find ("Script_Assist2").SendMessage("DgnKeyDoorSet");
				CtrlSW = 21;//扉表示を途中で止める
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		//エレベーター移動準備１
		if ( EnterSW == 201 ){
			// A single-frame step. CtrlSW starts at 42 and becomes 43 only if the flag for this
			// elevator, SW[10] to SW[13] for ElevatorID 1 to 4, is at least 1. ElevatorID 3 with
			// SW[12] at 2 gives 43.
			CtrlSW = 42;
			EnterSW = 0;
			EnterCnt = 0;
			if ( ElevatorID == 1 && CDB.CDB50ETC.SW[10] >= 1 ){
				CtrlSW = 43;
			} else if ( ElevatorID == 2 && CDB.CDB50ETC.SW[11] >= 1 ){
				CtrlSW = 43;
			} else if ( ElevatorID == 3 && CDB.CDB50ETC.SW[12] >= 1 ){
				CtrlSW = 43;
			} else if ( ElevatorID == 4 && CDB.CDB50ETC.SW[13] >= 1 ){
				CtrlSW = 43;
			}
			
			// 42 sends DgnElevatorOFF; 43 sends DgnElevator with the elevator number.
			if ( CtrlSW == 42 ){
				GameObject.Find ("Script_Assist1").SendMessage("DgnElevatorOFF");
			} else if ( CtrlSW == 43 ){
				GameObject.Find ("Script_Assist1").SendMessage ("DgnElevator" , ElevatorID );
			}
		}
			
		//エレベーター移動終③
		if ( EnterSW == 202 && EnterCnt >= KDB.KeyResponse ){
			// Closes the elevator window and returns the info texts to layer 13.
			GameObject.Find("EventWaku").transform.position = new Vector3(0f,100f,-100f);
			GameObject.Find("Arrow").transform.position = new Vector3(0f,2000.0f,-150f);
			GameObject.Find("Guit001").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f,-99.0f);
			GameObject.Find("Guit001").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("EventWaku").layer = 0;
			GameObject.Find("Guit001").layer = 0;
			GameObject.Find("Arrow").layer = 0;

			GameObject.Find("GtInfo01").layer = 13;
			GameObject.Find("GtInfo02").layer = 13;
			GameObject.Find("GtInfo03").layer = 13;

			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//エレベーター移動
		if ( EnterSW >= 203 && EnterSW <= 213 ){
			// Elevator ride for EnterSW 203 to 213. The first frame with ElevatorOk 4 to 10 sets
			// up the overlay and sound and moves ElevatorOk to 11; at EnterCnt 40 it becomes 12
			// and DgnElevatorVisible runs once.
			if ( ElevatorOk >= 4 && ElevatorOk <= 10 ){
				ElevatorOk = 11;
				GameObject.Find("DgnBlackOut").GetComponent<Renderer>().material.color = new Color32( 0, 0, 0, 0);
				GameObject.Find("DgnBlackOut").layer = 13;
				GameObject.Find("DgnBlackOut").transform.position = new Vector3(0f,0f,500f);
				GameObject.Find("DgnTrapWk").transform.position = new Vector3(0f,120f,-120f);
				GameObject.Find("SEPlayer").SendMessage ("SE07Play");
			}
			GameObject.Find("DgnBlackOut").GetComponent<Renderer>().material.color = new Color32( 0, 0, 0, (byte)EnterCnt);
			if ( ElevatorOk == 11 && EnterCnt >= 40 ){
				ElevatorOk = 12;
				GameObject.Find ("Script_Assist1").SendMessage("DgnElevatorVisible");
			}
			if ( EnterCnt >= 240 ){
				GameObject.Find("DgnBlackOut").transform.position = new Vector3(0f,0f,0f);
				GameObject.Find("DgnBlackOut").layer = 0;
				
				// EnterSW encodes the destination. Elevator 1 gives EnterSW-202 (205 is floor 3),
				// 2 gives 11+(EnterSW-207), 3 gives 16+(EnterSW-212), and 4 gives
				// 25+(EnterSW-210). For example, elevator 2 with 209 is floor 13.
				if ( ElevatorID == 1 ){
					cPtFr = (short)(EnterSW - 202);
				} else if ( ElevatorID == 2 ){
					cPtFr = (short)( 11 + ((207 - EnterSW)*-1));
				} else if ( ElevatorID == 3 ){
					cPtFr = (short)( 16 + ((212 - EnterSW)*-1));
				} else if ( ElevatorID == 4 ){
					cPtFr = (short)( 25 + ((210 - EnterSW)*-1));
				}
				// The facing after the ride depends on the elevator: 1 faces 1 on floors 1 to 5
				// and 2 on floor 6, 2 faces 3, 3 faces 1, and 4 faces 2. Elevator 1 on any other
				// floor keeps the old facing.
				if ( ElevatorID == 1 && ( cPtFr >= 1 && cPtFr <= 5 ) ){
					cPtMk = 1;
				} else if ( ElevatorID == 1 && ( cPtFr == 6 ) ){
					cPtMk = 2;
				} else if ( ElevatorID == 2 ){
					cPtMk = 3;
				} else if ( ElevatorID == 3 ){
					cPtMk = 1;
				} else if ( ElevatorID == 4 ){
					cPtMk = 2;
				}
				
				CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;
				CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
				BfPtXX = cPtXX;
				CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
				BfPtYY = cPtYY;
				CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
				BfPtMk = cPtMk;
				CDB.CDB50ETC.SW[7] = 1;

				DgnFormat();
				DgnView();
				DgnAroundData(0);

				//短いので毎回実行
				GameObject.Find("GtMoon").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				// The GtMoon text is refreshed from Geturei and shown on layer 13 after the floor
				// change.
				GameObject.Find("GtMoon").GetComponent<GUIText>().text = CKansu.Geturei();
				GameObject.Find("GtMoon").layer = 13;

				CtrlSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
				ElevatorOk = 0;
			}
		}
		//エレベーター移動戻り
		if ( EnterSW == 214 && EnterCnt >= KDB.KeyResponse ){
			// Cancelled ride: the elevator model is hidden again and the GtMoon text refreshed
			// without any floor change.
			GameObject.Find ("Script_Assist1").SendMessage("DgnElevatorVisible");
			//短いので毎回実行
			GameObject.Find("GtMoon").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			GameObject.Find("GtMoon").GetComponent<GUIText>().text = CKansu.Geturei();
			GameObject.Find("GtMoon").layer = 13;

			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
			ElevatorOk = 0;
		}

		//前進・後退
		if ( ( ( EnterSW >= 101 && EnterSW <= 102 ) || EnterSW == 105 || ( EnterSW >= 107 && EnterSW <= 108 ) ) ){
			//宝箱
			if ( EnterSW == 105 && cMapFr.Length == 7 && cMapFr.Substring(0,3) == "DSx" ){
				// cMapFr of length 7 starting with "DSx" carries a four-character number, parsed
				// as a short, that is passed to HaveItem4. A first field of 0 shows the sealed
				// message and returns before any movement happens.
				short wkDgnES = short.Parse(cMapFr.Substring(3,4));
				string[] wkMSpl = CKansu.HaveItem4(wkDgnES).Split(',');
				short wkMSp0 = short.Parse(wkMSpl[0]);
				string wkMsg = string.Empty;
				if ( wkMSp0 == 0 ){
					wkMsg = wkMsg + "扉が開く気配は無い" + '\n';
					wkMsg = wkMsg + "なんらかの力によって" + '\n';
					wkMsg = wkMsg + "封印されているようだ。" + '\n';

					// CtrlSW 60 is remembered so the EnterSW 151 step sends the flow to 802
					// instead of opening the door.
					CtrlSW = 60;
					
					GameObject.Find("EncountWk").layer = 13;
					GameObject.Find("GtEncount").layer = 13;
					GameObject.Find("Arrow").layer = 13;
					GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
					GameObject.Find("Arrow").transform.position = new Vector3(0f,15.0f,-150.0f);
					GameObject.Find("EncountWk").transform.position = new Vector3(0f,100.0f,-100.0f);
					GameObject.Find("GtEncount").GetComponent<GUIText>().text = wkMsg;
					CPositionSet.GUItextPositionSetTantai (GameObject.Find("GtEncount"),GEncut);
					
					EnterSW = 0;
					EnterCnt = 0;
					return;
				}
			}
			
			// Step movement for forward (101 and 105), back (102) and sideways (107 and 108).
			// cRttn serves as a frame counter here, so targets are set only on the first frame of
			// a step.
			cRttn++;
			
			short Float = 0;
			if ( cRttn == 1 ) {
				
				// cPtMk 0, 1, 2 and 3 move along +Z, -Z, +X and -X. The next cell lies 100 units
				// away. cIteView marks a point 35 units ahead, or the start point when moving
				// back, and only the axis of travel is updated.
				if ( cPtMk == 0 && EnterSW == 101 ){
					cNxtViewX = cNowViewX;
					cNxtViewZ = cNowViewZ + 100f;
					cIteViewZ = cNowViewZ + 35f;
				}
				if ( cPtMk == 1 && EnterSW == 101 ){
					cNxtViewX = cNowViewX;
					cNxtViewZ = cNowViewZ - 100f;
					cIteViewZ = cNowViewZ - 35f;
				}
				if ( cPtMk == 2 && EnterSW == 101 ){
					cNxtViewX = cNowViewX + 100f;
					cNxtViewZ = cNowViewZ;
					cIteViewX = cNowViewX + 35f;
				}
				if ( cPtMk == 3 && EnterSW == 101 ){
					cNxtViewX = cNowViewX - 100f;
					cNxtViewZ = cNowViewZ;
					cIteViewX = cNowViewX - 35f;
				}


				if ( cPtMk == 0 && EnterSW == 105 ){
					cNxtViewX = cNowViewX;
					cNxtViewZ = cNowViewZ + 100f;
					cIteViewZ = cNowViewZ + 35f;
				}
				if ( cPtMk == 1 && EnterSW == 105 ){
					cNxtViewX = cNowViewX;
					cNxtViewZ = cNowViewZ - 100f;
					cIteViewZ = cNowViewZ - 35f;
				}
				if ( cPtMk == 2 && EnterSW == 105 ){
					cNxtViewX = cNowViewX + 100f;
					cNxtViewZ = cNowViewZ;
					cIteViewX = cNowViewX + 35f;
				}
				if ( cPtMk == 3 && EnterSW == 105 ){
					cNxtViewX = cNowViewX - 100f;
					cNxtViewZ = cNowViewZ;
					cIteViewX = cNowViewX - 35f;
				}

				if ( cPtMk == 0 && EnterSW == 102 ){
					cNxtViewX = cNowViewX;
					cNxtViewZ = cNowViewZ - 100f;
					cIteViewZ = cNowViewZ;
				}
				if ( cPtMk == 1 && EnterSW == 102 ){
					cNxtViewX = cNowViewX;
					cNxtViewZ = cNowViewZ + 100f;
					cIteViewZ = cNowViewZ;
				}
				if ( cPtMk == 2 && EnterSW == 102 ){
					cNxtViewX = cNowViewX - 100f;
					cNxtViewZ = cNowViewZ;
					cIteViewX = cNowViewX;
				}
				if ( cPtMk == 3 && EnterSW == 102 ){
					cNxtViewX = cNowViewX + 100f;
					cNxtViewZ = cNowViewZ;
					cIteViewX = cNowViewX;
				}

				// 107 moves toward -X and 108 toward +X when cPtMk is 0; the other facings rotate
				// the same pattern.
				if ( cPtMk == 0 && EnterSW == 107 ){
					cNxtViewX = cNowViewX - 100f;
					cNxtViewZ = cNowViewZ;
					cIteViewX = cNowViewX - 35f;
				}
				if ( cPtMk == 1 && EnterSW == 107 ){
					cNxtViewX = cNowViewX + 100f;
					cNxtViewZ = cNowViewZ;
					cIteViewX = cNowViewX + 35f;
				}
				if ( cPtMk == 2 && EnterSW == 107 ){
					cNxtViewX = cNowViewX;
					cNxtViewZ = cNowViewZ + 100f;
					cIteViewZ = cNowViewZ + 35f;
				}
				if ( cPtMk == 3 && EnterSW == 107 ){
					cNxtViewX = cNowViewX;
					cNxtViewZ = cNowViewZ - 100f;
					cIteViewZ = cNowViewZ - 35f;
				}

				if ( cPtMk == 0 && EnterSW == 108 ){
					cNxtViewX = cNowViewX + 100f;
					cNxtViewZ = cNowViewZ;
					cIteViewX = cNowViewX + 35f;
				}
				if ( cPtMk == 1 && EnterSW == 108 ){
					cNxtViewX = cNowViewX - 100f;
					cNxtViewZ = cNowViewZ;
					cIteViewX = cNowViewX - 35f;
				}
				if ( cPtMk == 2 && EnterSW == 108 ){
					cNxtViewX = cNowViewX;
					cNxtViewZ = cNowViewZ - 100f;
					cIteViewZ = cNowViewZ - 35f;
				}
				if ( cPtMk == 3 && EnterSW == 108 ){
					cNxtViewX = cNowViewX;
					cNxtViewZ = cNowViewZ + 100f;
					cIteViewZ = cNowViewZ + 35f;
				}
			}
			// Something in the cell ahead (non-empty cMapFr) stops a forward step at the 35-unit
			// mark by switching to EnterSW 111. Facing 0 from Z 0 bumps once Z passes 35.
			if ( cMapFr != string.Empty ){
				if ( cPtMk == 0 && EnterSW == 101 && cIteViewZ <= cNowViewZ ){
					EnterSW = 111;
					return;
				} else if ( cPtMk == 1 && EnterSW == 101 && cIteViewZ >= cNowViewZ ){
					EnterSW = 111;
					return;
				} else if ( cPtMk == 2 && EnterSW == 101 && cIteViewX <= cNowViewX ){
					EnterSW = 111;
					return;
				} else if ( cPtMk == 3 && EnterSW == 101 && cIteViewX >= cNowViewX ){
					EnterSW = 111;
					return;
				}
			}

			//宝箱
			if ( EnterSW == 105 && cMapFr.Length == 7 && cMapFr.Substring(0,3) == "DSx" ){
				
				// A DSx door that HaveItem4 allows (first field 1) shows a message built from
				// fields 1 and 2 and sets CtrlSW 61. Resetting EnterSW to 0 makes the remaining
				// EnterSW checks in this block do nothing this frame.
				short wkDgnES = short.Parse(cMapFr.Substring(3,4));
				string[] wkMSpl = CKansu.HaveItem4(wkDgnES).Split(',');
				short wkMSp0 = short.Parse(wkMSpl[0]);
				string wkMsg = string.Empty;
				if ( wkMSp0 == 1 ){
					wkMsg = wkMsg + wkMSpl[1] + "は" + '\n';
					wkMsg = wkMsg + wkMSpl[2] + "を使用した。" + '\n';
					wkMsg = wkMsg + "扉が開いた。";
					CtrlSW = 61;
				}
				GameObject.Find("EncountWk").layer = 13;
				GameObject.Find("GtEncount").layer = 13;
				GameObject.Find("Arrow").layer = 13;
				GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
				GameObject.Find("Arrow").transform.position = new Vector3(0f,15.0f,-150.0f);
				GameObject.Find("EncountWk").transform.position = new Vector3(0f,100.0f,-100.0f);
				GameObject.Find("GtEncount").GetComponent<GUIText>().text = wkMsg;
				CPositionSet.GUItextPositionSetTantai (GameObject.Find("GtEncount"),GEncut);
				
				EnterSW = 0;
				EnterCnt = 0;
			}
			
			// Any other non-empty cMapFr except "D" bumps a 105 step at the 35-unit mark, as for
			// 101.
			if ( cMapFr != string.Empty && cMapFr != "D" ){
				if ( cPtMk == 0 && EnterSW == 105 && cIteViewZ <= cNowViewZ ){
					EnterSW = 111;
					return;
				} else if ( cPtMk == 1 && EnterSW == 105 && cIteViewZ >= cNowViewZ ){
					EnterSW = 111;
					return;
				} else if ( cPtMk == 2 && EnterSW == 105 && cIteViewX <= cNowViewX ){
					EnterSW = 111;
					return;
				} else if ( cPtMk == 3 && EnterSW == 105 && cIteViewX >= cNowViewX ){
					EnterSW = 111;
					return;
				}
			}
			
			//階段移動
			if ( cMapFr == "D" ){
				// cMapFr "D" switches a 105 step to EnterSW 115 at once for every facing, which
				// starts the wall swap-and-walk sequence.
				if ( cPtMk == 0 && EnterSW == 105 ){
					EnterSW = 115;
					return;
				} else if ( cPtMk == 1 && EnterSW == 105 ){
					EnterSW = 115;
					return;
				} else if ( cPtMk == 2 && EnterSW == 105 ){
					EnterSW = 115;
					return;
				} else if ( cPtMk == 3 && EnterSW == 105 ){
					EnterSW = 115;
					return;
				}
			}
			
			// While GenToub is 1, SW[8] rises by 3 each frame this block runs. That counter is
			// decremented after turns and starts an encounter at 0 or below.
			if ( GenToub == 1 ){
				CDB.CDB50ETC.SW[8] = (short)(CDB.CDB50ETC.SW[8] + 3);
				short wkMateIx = DgnMateIdxGet( GenXX , GenYY );
				// The wall object name comes from the cell: half of each coordinate, plus 1 on Y
				// for facing 0 or on X for facing 2, each padded to two digits. GenXX 22, GenYY 14
				// and facing 0 give "WY0811".
				short wkXX = (short)(GenXX/2);
				short wkYY = (short)(GenYY/2);
				if ( cPtMk == 0 ){
					wkYY = (short)(wkYY + 1);
				}
				if ( cPtMk == 2 ){
					wkXX = (short)(wkXX + 1);
				}
				string wkObjSelect = string.Empty;

				string WWkXX = "0" + wkXX;
				string WWkYY = "0" + wkYY;
				
				if ( WWkXX.Length >= 3 ){
					WWkXX = WWkXX.Substring(1,2);
				}
				if ( WWkYY.Length >= 3 ){
					WWkYY = WWkYY.Substring(1,2);
				}
				if ( cPtMk <= 1 ){
					wkObjSelect = "WY" + WWkYY + WWkXX;
				}
				if ( cPtMk >= 2 ){
					wkObjSelect = "WX" + WWkYY + WWkXX;
				}
				// On a backward step a hidden wall jumps to GenToub 3. A visible one gets the
				// vMtName25 material, then vMtName23 once the camera is 65 units past cIteView,
				// which also sets GenToub 3.
				if ( GameObject.Find(wkObjSelect).GetComponent<Renderer>().enabled == false && EnterSW == 102 ){
					GenToub = 3;
				}
				if ( GameObject.Find(wkObjSelect).GetComponent<Renderer>().enabled == true && EnterSW == 102 ){
					Material mategen = Resources.Load(vMtName25[wkMateIx], typeof(Material)) as Material;
					if ( cPtMk == 0 && ( cIteViewZ - 65 ) >= cNowViewZ ){
						GenToub = 2;
					}
					if ( cPtMk == 1 && ( cIteViewZ + 65 ) <= cNowViewZ ){
						GenToub = 2;
					}
					if ( cPtMk == 2 && ( cIteViewX - 65 ) >= cNowViewX ){
						GenToub = 2;
					}
					if ( cPtMk == 3 && ( cIteViewX + 65 ) <= cNowViewX ){
						GenToub = 2;
					}
					
					if ( GenToub == 2 ){
						mategen = Resources.Load(vMtName23[wkMateIx], typeof(Material)) as Material;
						GenToub = 3;
					}
					GameObject.Find(wkObjSelect).GetComponent<Renderer>().material = mategen;
				}
				
				// Clearing cMapBc here means the backward bump check below cannot fire while
				// GenToub is set.
				cMapBc = string.Empty;
			}

			//退却時の地面が存在している場合の確認
				if ( cMapBc != string.Empty){
				// For a backward step cIteView equals the starting position, so a non-empty cMapBc
				// turns it into EnterSW 112 on the first frame before the camera moves.
				if ( cPtMk == 0 && EnterSW == 102 && cIteViewZ >= cNowViewZ ){
					EnterSW = 112;
					return;
				} else if ( cPtMk == 1 && EnterSW == 102 && cIteViewZ <= cNowViewZ ){
					EnterSW = 112;
					return;
				} else if ( cPtMk == 2 && EnterSW == 102 && cIteViewX >= cNowViewX ){
					EnterSW = 112;
					return;
				} else if ( cPtMk == 3 && EnterSW == 102 && cIteViewX <= cNowViewX ){
					EnterSW = 112;
					return;
				}
			}
			
			//immit01行切れていないことの確認
			if ( cMapHH != string.Empty ){
				// cMapHH blocks the 107 side step and cMapMH the 108 side step at the 35-unit
				// mark, switching to 118 or 119.
				if ( cPtMk == 0 && EnterSW == 107 && cIteViewX >= cNowViewX ){
					EnterSW = 118;
					return;
				} else if ( cPtMk == 1 && EnterSW == 107 && cIteViewX <= cNowViewX ){
					EnterSW = 118;
					return;
				} else if ( cPtMk == 2 && EnterSW == 107 && cIteViewZ <= cNowViewZ ){
					EnterSW = 118;
					return;
				} else if ( cPtMk == 3 && EnterSW == 107 && cIteViewZ >= cNowViewZ ){
					EnterSW = 118;
					return;
				}
			}
			if ( cMapMH != string.Empty ){
				if ( cPtMk == 0 && EnterSW == 108 && cIteViewX <= cNowViewX ){
					EnterSW = 119;
					return;
				} else if ( cPtMk == 1 && EnterSW == 108 && cIteViewX >= cNowViewX ){
					EnterSW = 119;
					return;
				} else if ( cPtMk == 2 && EnterSW == 108 && cIteViewZ >= cNowViewZ ){
					EnterSW = 119;
					return;
				} else if ( cPtMk == 3 && EnterSW == 108 && cIteViewZ <= cNowViewZ ){
					EnterSW = 119;
					return;
				}
			}

			// The camera advances cMvSp units per frame along the axis picked from cPtMk and the
			// step code.
			if ( cPtMk == 0 && EnterSW == 101 ){
				cNowViewZ = cNowViewZ + cMvSp;
			}
			if ( cPtMk == 1 && EnterSW == 101 ){
				cNowViewZ = cNowViewZ - cMvSp;
			}
			if ( cPtMk == 2 && EnterSW == 101 ){
				cNowViewX = cNowViewX + cMvSp;
			}
			if ( cPtMk == 3 && EnterSW == 101 ){
				cNowViewX = cNowViewX - cMvSp;
			}
			
			if ( cPtMk == 0 && EnterSW == 105 ){
				cNowViewZ = cNowViewZ + cMvSp;
			}
			if ( cPtMk == 1 && EnterSW == 105 ){
				cNowViewZ = cNowViewZ - cMvSp;
			}
			if ( cPtMk == 2 && EnterSW == 105 ){
				cNowViewX = cNowViewX + cMvSp;
			}
			if ( cPtMk == 3 && EnterSW == 105 ){
				cNowViewX = cNowViewX - cMvSp;
			}
			
			if ( cPtMk == 0 && EnterSW == 102 ){
				cNowViewZ = cNowViewZ - cMvSp;
			}
			if ( cPtMk == 1 && EnterSW == 102 ){
				cNowViewZ = cNowViewZ + cMvSp;
			}
			if ( cPtMk == 2 && EnterSW == 102 ){
				cNowViewX = cNowViewX - cMvSp;
			}
			if ( cPtMk == 3 && EnterSW == 102 ){
				cNowViewX = cNowViewX + cMvSp;
			}

			if ( cPtMk == 0 && EnterSW == 107 ){
				cNowViewX = cNowViewX - cMvSp;
			}
			if ( cPtMk == 1 && EnterSW == 107 ){
				cNowViewX = cNowViewX + cMvSp;
			}
			if ( cPtMk == 2 && EnterSW == 107 ){
				cNowViewZ = cNowViewZ + cMvSp;
			}
			if ( cPtMk == 3 && EnterSW == 107 ){
				cNowViewZ = cNowViewZ - cMvSp;
			}

			if ( cPtMk == 0 && EnterSW == 108 ){
				cNowViewX = cNowViewX + cMvSp;
			}
			if ( cPtMk == 1 && EnterSW == 108 ){
				cNowViewX = cNowViewX - cMvSp;
			}
			if ( cPtMk == 2 && EnterSW == 108 ){
				cNowViewZ = cNowViewZ - cMvSp;
			}
			if ( cPtMk == 3 && EnterSW == 108 ){
				cNowViewZ = cNowViewZ + cMvSp;
			}

			DgnMoveFootStamp();

			// A step ends once the camera reaches or passes the target. The cell coordinates
			// change by 2 per step, so facing 0 adds 2 to cPtYY. At cMvSp 5 the 100 units take 20
			// frames.
			if ( cPtMk == 0 && EnterSW == 101 && cNxtViewZ <= cNowViewZ ){
				Float = 1;
				cPtYY = (short)(cPtYY + 2);
			}
			if ( cPtMk == 1 && EnterSW == 101 && cNxtViewZ >= cNowViewZ ){
				Float = 1;
				cPtYY = (short)(cPtYY - 2);
			}
			if ( cPtMk == 2 && EnterSW == 101 && cNxtViewX <= cNowViewX ){
				Float = 1;
				cPtXX = (short)(cPtXX + 2);
			}
			if ( cPtMk == 3 && EnterSW == 101 && cNxtViewX >= cNowViewX ){
				Float = 1;
				cPtXX = (short)(cPtXX - 2);
			}
			
			if ( cPtMk == 0 && EnterSW == 105 && cNxtViewZ <= cNowViewZ ){
				Float = 1;
				cPtYY = (short)(cPtYY + 2);
			}
			if ( cPtMk == 1 && EnterSW == 105 && cNxtViewZ >= cNowViewZ ){
				Float = 1;
				cPtYY = (short)(cPtYY - 2);
			}
			if ( cPtMk == 2 && EnterSW == 105 && cNxtViewX <= cNowViewX ){
				Float = 1;
				cPtXX = (short)(cPtXX + 2);
			}
			if ( cPtMk == 3 && EnterSW == 105 && cNxtViewX >= cNowViewX ){
				Float = 1;
				cPtXX = (short)(cPtXX - 2);
			}
			
			if ( cPtMk == 0 && EnterSW == 102 && cNxtViewZ >= cNowViewZ ){
				Float = 1;
				cPtYY = (short)(cPtYY - 2);
			}
			if ( cPtMk == 1 && EnterSW == 102 && cNxtViewZ <= cNowViewZ ){
				Float = 1;
				cPtYY = (short)(cPtYY + 2);
			}
			if ( cPtMk == 2 && EnterSW == 102 && cNxtViewX >= cNowViewX ){
				Float = 1;
				cPtXX = (short)(cPtXX - 2);
			}
			if ( cPtMk == 3 && EnterSW == 102 && cNxtViewX <= cNowViewX ){
				Float = 1;
				cPtXX = (short)(cPtXX + 2);
			}
			
			if ( cPtMk == 0 && EnterSW == 107 && cNxtViewX >= cNowViewX ){
				Float = 1;
				cPtXX = (short)(cPtXX - 2);
			}
			if ( cPtMk == 1 && EnterSW == 107 && cNxtViewX <= cNowViewX ){
				Float = 1;
				cPtXX = (short)(cPtXX + 2);
			}
			if ( cPtMk == 2 && EnterSW == 107 && cNxtViewZ <= cNowViewZ ){
				Float = 1;
				cPtYY = (short)(cPtYY + 2);
			}
			if ( cPtMk == 3 && EnterSW == 107 && cNxtViewZ >= cNowViewZ ){
				Float = 1;
				cPtYY = (short)(cPtYY - 2);
			}
			
			if ( cPtMk == 0 && EnterSW == 108 && cNxtViewX <= cNowViewX ){
				Float = 1;
				cPtXX = (short)(cPtXX + 2);
			}
			if ( cPtMk == 1 && EnterSW == 108 && cNxtViewX >= cNowViewX ){
				Float = 1;
				cPtXX = (short)(cPtXX - 2);
			}
			if ( cPtMk == 2 && EnterSW == 108 && cNxtViewZ >= cNowViewZ ){
				Float = 1;
				cPtYY = (short)(cPtYY - 2);
			}
			if ( cPtMk == 3 && EnterSW == 108 && cNxtViewZ <= cNowViewZ ){
				Float = 1;
				cPtYY = (short)(cPtYY + 2);
			}
			// DgnAroundData(0) runs before the snap to the exact target. The light is placed 50
			// units ahead of the camera in the facing direction.
			if ( Float == 1 ){
				
				DgnAroundData(0);
				
				cNowViewX = cNxtViewX;
				cNowViewZ = cNxtViewZ;
				short Ligx = (short)cNowViewX;
				short Ligz = (short)cNowViewZ;
				if ( cPtMk == 0 ){
					Ligz = (short)(Ligz + 50);
				} else if( cPtMk == 1 ){
					Ligz = (short)(Ligz - 50);
				} else if( cPtMk == 2 ){
					Ligx = (short)(Ligx + 50);
				} else if( cPtMk == 3 ){
					Ligx = (short)(Ligx - 50);
				}
				GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, 2f,cNowViewZ);
				GameObject.Find("DgnLight").transform.position = new Vector3(Ligx, 2f, Ligz);
				
				// GenToub survives only a backward step; any other completed step clears it.
				if ( EnterSW != 102 && GenToub != 0 ){
					GenToub = 0;
				}
				
				cRttn = 0;
				EnterSW = 0;
				EnterCnt = 0;
				 cCmUpDown = 0;
				
				// After arriving with GenToub 3, the wall for the new cell gets the vMtName20
				// material back if it is visible, with SE06, and GenToub, GenXX and GenYY are
				// cleared.
				if ( GenToub == 3 ){
					short wkMateIx = DgnMateIdxGet( cPtXX , cPtYY );
					short wkXX = (short)(cPtXX/2);
					short wkYY = (short)(cPtYY/2);
					if ( cPtMk == 0 ){
						wkYY = (short)(wkYY + 1);
					}
					if ( cPtMk == 2 ){
						wkXX = (short)(wkXX + 1);
					}
					string wkObjSelect = string.Empty;
					
					string WWkXX = "0" + wkXX;
					string WWkYY = "0" + wkYY;

					if ( WWkXX.Length >= 3 ){
						WWkXX = WWkXX.Substring(1,2);
					}
					if ( WWkYY.Length >= 3 ){
						WWkYY = WWkYY.Substring(1,2);
					}
					if ( cPtMk <= 1 ){
						wkObjSelect = "WY" + WWkYY + WWkXX;
					}
					if ( cPtMk >= 2 ){
						wkObjSelect = "WX" + WWkYY + WWkXX;
					}
					if ( GameObject.Find(wkObjSelect).GetComponent<Renderer>().enabled == true ){
						GameObject.Find("SEPlayer").SendMessage ("SE06Play");
						Material mategen = Resources.Load(vMtName20[wkMateIx], typeof(Material)) as Material;
						GameObject.Find(wkObjSelect).GetComponent<Renderer>().material = mategen;
					}
					GenToub = 0;
					GenXX = 0;
					GenYY = 0;
				}

				DgnOneRound();
			}
		}

		//勝手に回転防止
		if ( EnterSW >= 103 && EnterSW <= 104 ){
			// Turning with 103 and 104. On the first frame (cRttn 0) the camera target is set 50
			// units away on both axes, cRttn is set to the start yaw (0, 180, 90 or 270 for
			// facings 0 to 3), and cNxtRttn is that yaw minus 90 for 103 or plus 90 for 104.
			short Float = 0;
			if ( cRttn == 0){
				//右回転
				if ( cPtMk == 0 && EnterSW == 103 ){
					cNxtViewX = cNowViewX + 50f;
					cNxtViewZ = cNowViewZ + 50f;
					cRttn = 0;
				} else if ( cPtMk == 1 && EnterSW == 103 ){
					cNxtViewX = cNowViewX - 50f;
					cNxtViewZ = cNowViewZ - 50f;
					cRttn = 180;
				} else if ( cPtMk == 2 && EnterSW == 103 ){
					cNxtViewX = cNowViewX + 50f;
					cNxtViewZ = cNowViewZ - 50f;
					cRttn = 90;
				} else if ( cPtMk == 3 && EnterSW == 103 ){
					cNxtViewX = cNowViewX - 50f;
					cNxtViewZ = cNowViewZ + 50f;
					cRttn = 270;
				}
				//左回転
				if ( cPtMk == 0 && EnterSW == 104 ){
					cNxtViewX = cNowViewX - 50f;
					cNxtViewZ = cNowViewZ + 50f;
					cRttn = 0;
				} else if ( cPtMk == 1 && EnterSW == 104 ){
					cNxtViewX = cNowViewX + 50f;
					cNxtViewZ = cNowViewZ - 50f;
					cRttn = 180;
				} else if ( cPtMk == 2 && EnterSW == 104 ){
					cNxtViewX = cNowViewX + 50f;
					cNxtViewZ = cNowViewZ + 50f;
					cRttn = 90;
				} else if ( cPtMk == 3 && EnterSW == 104 ){
					cNxtViewX = cNowViewX - 50f;
					cNxtViewZ = cNowViewZ - 50f;
					cRttn = 270;
				}
				if ( EnterSW == 103 ){
					cNxtRttn = cRttn - 90;
				}
				if ( EnterSW == 104 ){
					cNxtRttn = cRttn + 90;
				}
			}
			
			// Speed table keyed by cSnSp. The move per frame fltWk and the yaw per frame fltRttn
			// keep a 1 to 1.8 ratio, so the 50-unit move always ends at 90 degrees: cSnSp 2 takes
			// 50/1.25 = 40 frames and turns 40*2.25 = 90. Other cSnSp values leave all three at 0.
			float fltWk = 0;
			float fltRttn = 0;
			float SSLyWk = 0;
			if ( cSnSp == 1 ){
				fltWk = 1f;
				fltRttn = 1.8f;
				SSLyWk = 0.2f;
			} else if ( cSnSp == 2 ){
				fltWk = 1.25f;
				fltRttn = 2.25f;
				SSLyWk = 0.25f;
			} else if ( cSnSp == 4 ){
				fltWk = 2f;
				fltRttn = 3.6f;
				SSLyWk = 0.4f;
			} else if ( cSnSp == 5 ){
				fltWk = 2.5f;
				fltRttn = 4.5f;
				SSLyWk = 0.5f;
			} else if ( cSnSp == 10 ){
				fltWk = 5f;
				fltRttn = 9f;
				SSLyWk = 1f;
			} else if ( cSnSp == 20 ){
				fltWk = 10f;
				fltRttn = 18f;
				SSLyWk = 2f;
			}

			// Each frame moves the camera diagonally toward the target and passes the light step
			// SSLyWk to DgnHashigoLight with a side index chosen by facing and turn direction.
			if ( EnterSW == 103 ){
				if ( cPtMk == 0 && cNxtViewX > cNowViewX ){
					cNowViewX = cNowViewX + fltWk;
					cNowViewZ = cNowViewZ + fltWk;
					DgnHashigoLight(0, SSLyWk);
				} else if ( cPtMk == 2 && cNxtViewX > cNowViewX ){
					cNowViewX = cNowViewX + fltWk;
					cNowViewZ = cNowViewZ - fltWk;
					DgnHashigoLight(1, SSLyWk);
				} else if ( cPtMk == 1 && cNxtViewX < cNowViewX ){
					cNowViewX = cNowViewX - fltWk;
					cNowViewZ = cNowViewZ - fltWk;
					DgnHashigoLight(3, SSLyWk);
				} else if ( cPtMk == 3 && cNxtViewX < cNowViewX ){
					cNowViewX = cNowViewX - fltWk;
					cNowViewZ = cNowViewZ + fltWk;
					DgnHashigoLight(2, SSLyWk);
				}
			}
			if ( EnterSW == 104 ){
				if ( cPtMk == 0 && cNxtViewX < cNowViewX ){
					cNowViewX = cNowViewX - fltWk;
					cNowViewZ = cNowViewZ + fltWk;
					DgnHashigoLight(2, SSLyWk);
				} else if ( cPtMk == 1 && cNxtViewX > cNowViewX ){
					cNowViewX = cNowViewX + fltWk;
					cNowViewZ = cNowViewZ - fltWk;
					DgnHashigoLight(1, SSLyWk);
				} else if ( cPtMk == 2 && cNxtViewX > cNowViewX ){
					cNowViewX = cNowViewX + fltWk;
					cNowViewZ = cNowViewZ + fltWk;
					DgnHashigoLight(0, SSLyWk);
				} else if ( cPtMk == 3 && cNxtViewX < cNowViewX ){
					cNowViewX = cNowViewX - fltWk;
					cNowViewZ = cNowViewZ - fltWk;
					DgnHashigoLight(3, SSLyWk);
				}
			}

			//カメラ
			if ( EnterSW == 103 ){
				cRttn = cRttn - fltRttn;
			}
			if ( EnterSW == 104 ){
				cRttn = cRttn + fltRttn;
			}
			
			//プレイヤー
			GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, 2f, cNowViewZ);
			GameObject.Find("DgnCamera").transform.localRotation = Quaternion.Euler ( 0f , cRttn, 0f);
			GameObject.Find("DgnLight").transform.localRotation = Quaternion.Euler ( 0f , cRttn, 0f);
			GameObject.Find("EzParty").transform.localRotation = Quaternion.Euler ( 0f , 0f, (cRttn*-1));

			//壁・向き確認
			DgnHashigoMuki();
			
			//回転モデル
			short XXWk = 0;
			// The turn ends when X reaches the target. 103 changes facing 0, 1, 2, 3 into 3, 2, 0,
			// 1, and 104 changes them into 2, 3, 1, 0.
			if ( cPtMk == 0 && EnterSW == 103 && cNxtViewX <= cNowViewX ){
				Float = 1;
				XXWk = 3;
			}
			if ( cPtMk == 1 && EnterSW == 103 && cNxtViewX >= cNowViewX ){
				Float = 1;
				XXWk = 2;
			}
			if ( cPtMk == 2 && EnterSW == 103 && cNxtViewX <= cNowViewX ){
				Float = 1;
				XXWk = 0;
			}
			if ( cPtMk == 3 && EnterSW == 103 && cNxtViewX >= cNowViewX ){
				Float = 1;
				XXWk = 1;
			}

			if ( cPtMk == 0 && EnterSW == 104 && cNxtViewX >= cNowViewX ){
				Float = 1;
				XXWk = 2;
			}
			if ( cPtMk == 1 && EnterSW == 104 && cNxtViewX <= cNowViewX ){
				Float = 1;
				XXWk = 3;
			}
			if ( cPtMk == 2 && EnterSW == 104 && cNxtViewX <= cNowViewX ){
				Float = 1;
				XXWk = 1;
			}
			if ( cPtMk == 3 && EnterSW == 104 && cNxtViewX >= cNowViewX ){
				Float = 1;
				XXWk = 0;
			}
			// The final snap uses the exact target and cNxtRttn, which removes any yaw left over
			// from per-frame rounding.
			if ( Float == 1 ){
				cNowViewX = cNxtViewX;
				cNowViewZ = cNxtViewZ;
				GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, 2f, cNowViewZ);
				GameObject.Find("DgnCamera").transform.localRotation = Quaternion.Euler ( 0f , cNxtRttn, 0f);
				GameObject.Find("DgnLight").transform.localRotation = Quaternion.Euler ( 0f , cNxtRttn, 0f);
				cPtMk = XXWk;
				cNxtRttn = 0;
				// A turn in free movement decrements SW[8] and one under CtrlSW 41 increments it.
				if ( CtrlSW == 0 ){
					CDB.CDB50ETC.SW[8]--;
				}
				if ( CtrlSW == 41 ){
					CDB.CDB50ETC.SW[8]++;
				}
				
				cRttn = 0;
				
				EnterSW = 0;
				EnterCnt = 0;
				 cCmUpDown = 0;
				
				DgnAroundData(1);

				// The info texts are cleared before DgnInfoCheck runs for the new facing.
				GameObject.Find("GtInfo01").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GtInfo02").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GtInfo03").GetComponent<GUIText>().text = string.Empty;
				DgnInfoCheck();

				// At 0 or below the counter is reseeded with CreRan(1,300) and the encounter
				// window opens with GenSW 0 and GenIx -1.
				if ( CDB.CDB50ETC.SW[8] <= 0 ){
					CDB.CDB50ETC.SW[8] = CRan.CreRan(1,300);
					EnterSW = 122;
					GenSW = 0;
					GenIx = (-1);
					return;
				}
			}
		}
		//焚火
		if ( EnterSW == 106 ){
			// Campfire call. CampCallwk rises 40 per frame; starting from -285, where the EnterSW
			// 302 step leaves it, it passes 110 on the tenth frame (-285+400 = 115) and is snapped
			// to (0, 110, 80) in that same frame.
			short YYWk = 0;
			float YYSp = 40f;
			Vector3 ClmpClwk = GameObject.Find("CampCallwk").transform.position;
			if ( ClmpClwk.y <= 110 ){
				ClmpClwk.y = ClmpClwk.y + YYSp;
				GameObject.Find("CampCallwk").transform.position = new Vector3(0f, ClmpClwk.y, 110f);
			}
			if ( ClmpClwk.y > 110 ){
				GameObject.Find("CampCallwk").transform.position = new Vector3(0f, 110f, 80f);
				GameObject.Find ("SEPlayer").SendMessage ("SE02Play");
				YYWk = 1;
				EnterSW = 0;
				EnterCnt = 0;
				ySldCmp = 0;
			}
			if ( YYWk == 1 ){
				DgnToCamp();
			}
		}
		//調査１　
		if ( EnterSW >= 111 && EnterSW <= 113 || EnterSW == 114 && EnterCnt >= 20 ){
			// Bump handling. The condition groups as (111 to 113) or (114 with EnterCnt at least
			// 20). 111 aims 35 back from cIteView, which is the start point; 112 aims at cIteView
			// itself. Both play SE09 and advance by 2.
			short Float = 0;
			if ( EnterSW <= 112 ){
				if ( cPtMk == 0 && EnterSW == 111 ){
					cNxtViewZ = cIteViewZ - 35f;
				}
				if ( cPtMk == 1 && EnterSW == 111 ){
					cNxtViewZ = cIteViewZ + 35f;
				}
				if ( cPtMk == 2 && EnterSW == 111 ){
					cNxtViewX = cIteViewX - 35f;
				}
				if ( cPtMk == 3 && EnterSW == 111 ){
					cNxtViewX = cIteViewX + 35f;
				}
				
				if ( cPtMk == 0 && EnterSW == 112 ){
					cNxtViewZ = cIteViewZ;
				}
				if ( cPtMk == 1 && EnterSW == 112 ){
					cNxtViewZ = cIteViewZ;
				}
				if ( cPtMk == 2 && EnterSW == 112 ){
					cNxtViewX = cIteViewX;
				}
				if ( cPtMk == 3 && EnterSW == 112 ){
					cNxtViewX = cIteViewX;
				}
				
				GameObject.Find ("SEPlayer").SendMessage ("SE09Play");
				
				EnterSW = (short)(EnterSW + 2);
				return;
			} else {
				// 113 walks back at cMvSp per frame until it reaches the target. 114 does not
				// move: its camera never left the start, so after 20 counts it snaps and ends.
				if ( cPtMk == 0 && EnterSW == 113 ){
					cNowViewZ = cNowViewZ - cMvSp;
				}
				if ( cPtMk == 1 && EnterSW == 113 ){
					cNowViewZ = cNowViewZ + cMvSp;
				}
				if ( cPtMk == 2 && EnterSW == 113 ){
					cNowViewX = cNowViewX - cMvSp;
				}
				if ( cPtMk == 3 && EnterSW == 113 ){
					cNowViewX = cNowViewX + cMvSp;
				}
				
				DgnMoveFootStamp();
				
				if ( cPtMk == 0 && EnterSW == 113 && cNxtViewZ >= cNowViewZ ){
					Float = 1;
				}
				if ( cPtMk == 1 && EnterSW == 113 && cNxtViewZ <= cNowViewZ ){
					Float = 1;
				}
				if ( cPtMk == 2 && EnterSW == 113 && cNxtViewX >= cNowViewX ){
					Float = 1;
				}
				if ( cPtMk == 3 && EnterSW == 113 && cNxtViewX <= cNowViewX ){
					Float = 1;
				}
				if ( EnterSW == 114 ){
					Float = 1;
				}
				if ( Float == 1 ){
					
					DgnAroundData(0);
					
					cNowViewX = cNxtViewX;
					cNowViewZ = cNxtViewZ;
					short Ligx = (short)cNowViewX;
					short Ligz = (short)cNowViewZ;
					if ( cPtMk == 0 ){
						Ligz = (short)(Ligz + 50);
					} else if( cPtMk == 1 ){
						Ligz = (short)(Ligz - 50);
					} else if( cPtMk == 2 ){
						Ligx = (short)(Ligx + 50);
					} else if( cPtMk == 3 ){
						Ligx = (short)(Ligx - 50);
					}
					GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, 2f,cNowViewZ);
					GameObject.Find("DgnLight").transform.position = new Vector3(Ligx, 2f, Ligz);
					
					cRttn = 0;
					EnterSW = 0;
					EnterCnt = 0;
					 cCmUpDown = 0;
					
					DgnOneRound();
				}
			}
		}
		//突破移動
		if ( EnterSW >= 115 && EnterSW <= 117 && EnterCnt >= (20/cMvSp) ){
			// The wall swap sequence waits until EnterCnt reaches 20/cMvSp between phases. The
			// wall name is built from the current cell with the same padding as the GenToub code.
			short wkMateIx = DgnMateIdxGet( cPtXX , cPtYY );
			short wkXX = (short)(cPtXX/2);
			short wkYY = (short)(cPtYY/2);
			if ( cPtMk == 0 ){
				wkYY = (short)(wkYY + 1);
			}
			if ( cPtMk == 2 ){
				wkXX = (short)(wkXX + 1);
			}
			string wkObjSelect = string.Empty;
			string WWkXX = "0" + wkXX;
			string WWkYY = "0" + wkYY;
			if ( WWkXX.Length >= 3 ){
				WWkXX = WWkXX.Substring(1,2);
			}
			if ( WWkYY.Length >= 3 ){
				WWkYY = WWkYY.Substring(1,2);
			}
			if ( cPtMk <= 1 ){
				wkObjSelect = "WY" + WWkYY + WWkXX;
			}
			if ( cPtMk >= 2 ){
				wkObjSelect = "WX" + WWkYY + WWkXX;
			}
			//無くなる
			if ( EnterSW == 115 ){
				GameObject.Find ("SEPlayer").SendMessage ("SE06Play");
				Material mategen = Resources.Load(vMtName23[wkMateIx], typeof(Material)) as Material;
				GameObject.Find(wkObjSelect).GetComponent<Renderer>().material = mategen;
				EnterCnt = 0;
				EnterSW ++;
				return;
			//出現
			} else if ( EnterSW == 116 ){
				Material mategen = Resources.Load(vMtName25[wkMateIx], typeof(Material)) as Material;
				GameObject.Find(wkObjSelect).GetComponent<Renderer>().material = mategen;
				EnterCnt = 0;
				EnterSW ++;
				return;
			//移動
			} else if ( EnterSW == 117 ){
				// 117 walks into the next cell using the target set on the step's first frame.
				// EnterCnt is not reset here, so once the wait is met it keeps moving every frame.
				short Float = 0;
				if ( cPtMk == 0 ){
					cNowViewZ = cNowViewZ + cMvSp;
				}
				if ( cPtMk == 1 ){
					cNowViewZ = cNowViewZ - cMvSp;
				}
				if ( cPtMk == 2 ){
					cNowViewX = cNowViewX + cMvSp;
				}
				if ( cPtMk == 3 ){
					cNowViewX = cNowViewX - cMvSp;
				}
				DgnMoveFootStamp();
				cRttn++;
				if ( cPtMk == 0 && cNxtViewZ <= cNowViewZ ){
					Float = 1;
					cPtYY = (short)(cPtYY + 2);
				}
				if ( cPtMk == 1 && cNxtViewZ >= cNowViewZ ){
					Float = 1;
					cPtYY = (short)(cPtYY - 2);
				}
				if ( cPtMk == 2 && cNxtViewX <= cNowViewX ){
					Float = 1;
					cPtXX = (short)(cPtXX + 2);
				}
				if ( cPtMk == 3 && cNxtViewX >= cNowViewX ){
					Float = 1;
					cPtXX = (short)(cPtXX - 2);
				}
				if ( Float == 1 ){
					//表示に戻す
					Material mategen = Resources.Load(vMtName20[wkMateIx], typeof(Material)) as Material;
					GameObject.Find(wkObjSelect).GetComponent<Renderer>().material = mategen;
					
					DgnAroundData(0);
					
					cNowViewX = cNxtViewX;
					cNowViewZ = cNxtViewZ;
					short Ligx = (short)cNowViewX;
					short Ligz = (short)cNowViewZ;
					if ( cPtMk == 0 ){
						Ligz = (short)(Ligz + 50);
					} else if( cPtMk == 1 ){
						Ligz = (short)(Ligz - 50);
					} else if( cPtMk == 2 ){
						Ligx = (short)(Ligx + 50);
					} else if( cPtMk == 3 ){
						Ligx = (short)(Ligx - 50);
					}
					GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, 2f,cNowViewZ);
					GameObject.Find("DgnLight").transform.position = new Vector3(Ligx, 2f, Ligz);
					
					cRttn = 0;
					EnterSW = 0;
					EnterCnt = 0;
					 cCmUpDown = 0;
					
					//調査一時保存
					if ( cPtFr == 6 && ( wkMateIx >= 1 ) && GameObject.Find("WY1117").GetComponent<Renderer>().enabled == true ){
						if ( (cPtXX == 35) && (cPtYY == 21) && cPtMk == 1 ){
							mategen = Resources.Load(vMtName20[1], typeof(Material)) as Material;
							GameObject.Find("WY1117").GetComponent<Renderer>().material = mategen;
						} else if ( (cPtXX == 35) && (cPtYY == 23) && cPtMk == 0 ){
							mategen = Resources.Load(vMtName20[2], typeof(Material)) as Material;
							GameObject.Find("WY1117").GetComponent<Renderer>().material = mategen;
						}
					}
					
					DgnOneRound();
				}
			}
		}
		//強行突破解除
		if ( EnterSW >= 118 && EnterSW <= 121 ){
			// Side bump, mirroring the 111 to 114 pattern. 118 and 119 set a target 35 units from
			// cIteView on the side axis, which is the start point, play SE09, and advance by 2 to
			// 120 or 121.
			short Float = 0;
			if ( EnterSW <= 119 ){
				if ( cPtMk == 0 && EnterSW == 118 ){
					cNxtViewX = cIteViewX + 35f;
				}
				if ( cPtMk == 1 && EnterSW == 118 ){
					cNxtViewX = cIteViewX - 35f;
				}
				if ( cPtMk == 2 && EnterSW == 118 ){
					cNxtViewZ = cIteViewZ - 35f;
				}
				if ( cPtMk == 3 && EnterSW == 118 ){
					cNxtViewZ = cIteViewZ + 35f;
				}
				
				if ( cPtMk == 0 && EnterSW == 119 ){
					cNxtViewX = cIteViewX - 35f;
				}
				if ( cPtMk == 1 && EnterSW == 119 ){
					cNxtViewX = cIteViewX + 35f;
				}
				if ( cPtMk == 2 && EnterSW == 119 ){
					cNxtViewZ = cIteViewZ + 35f;
				}
				if ( cPtMk == 3 && EnterSW == 119 ){
					cNxtViewZ = cIteViewZ - 35f;
				}
				
				GameObject.Find ("SEPlayer").SendMessage ("SE09Play");
				EnterSW = (short)(EnterSW + 2);
				return;
			} else {
				// 120 and 121 walk back toward the target and end with the same snap and
				// DgnOneRound as a completed step.
				if ( cPtMk == 0 && EnterSW == 120 ){
					cNowViewX = cNowViewX + cMvSp;
				}
				if ( cPtMk == 1 && EnterSW == 120 ){
					cNowViewX = cNowViewX - cMvSp;
				}
				if ( cPtMk == 2 && EnterSW == 120 ){
					cNowViewZ = cNowViewZ - cMvSp;
				}
				if ( cPtMk == 3 && EnterSW == 120 ){
					cNowViewZ = cNowViewZ + cMvSp;
				}
				
				if ( cPtMk == 0 && EnterSW == 121 ){
					cNowViewX = cNowViewX - cMvSp;
				}
				if ( cPtMk == 1 && EnterSW == 121 ){
					cNowViewX = cNowViewX + cMvSp;
				}
				if ( cPtMk == 2 && EnterSW == 121 ){
					cNowViewZ = cNowViewZ + cMvSp;
				}
				if ( cPtMk == 3 && EnterSW == 121 ){
					cNowViewZ = cNowViewZ - cMvSp;
				}
				
				DgnMoveFootStamp();
				
				if ( cPtMk == 0 && EnterSW == 120 && cNxtViewX <= cNowViewX ){
					Float = 1;
				}
				if ( cPtMk == 1 && EnterSW == 120 && cNxtViewX >= cNowViewX ){
					Float = 1;
				}
				if ( cPtMk == 2 && EnterSW == 120 && cNxtViewZ >= cNowViewZ ){
					Float = 1;
				}
				if ( cPtMk == 3 && EnterSW == 120 && cNxtViewZ <= cNowViewZ ){
					Float = 1;
				}
				
				if ( cPtMk == 0 && EnterSW == 121 && cNxtViewX >= cNowViewX ){
					Float = 1;
				}
				if ( cPtMk == 1 && EnterSW == 121 && cNxtViewX <= cNowViewX ){
					Float = 1;
				}
				if ( cPtMk == 2 && EnterSW == 121 && cNxtViewZ <= cNowViewZ ){
					Float = 1;
				}
				if ( cPtMk == 3 && EnterSW == 121 && cNxtViewZ >= cNowViewZ ){
					Float = 1;
				}
				if ( Float == 1 ){
					
					DgnAroundData(0);
					
					cNowViewX = cNxtViewX;
					cNowViewZ = cNxtViewZ;
					short Ligx = (short)cNowViewX;
					short Ligz = (short)cNowViewZ;
					if ( cPtMk == 0 ){
						Ligz = (short)(Ligz + 50);
					} else if( cPtMk == 1 ){
						Ligz = (short)(Ligz - 50);
					} else if( cPtMk == 2 ){
						Ligx = (short)(Ligx + 50);
					} else if( cPtMk == 3 ){
						Ligx = (short)(Ligx - 50);
					}
					
					GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, 2f,cNowViewZ);
					GameObject.Find("DgnLight").transform.position = new Vector3(Ligx, 2f, Ligz);
					
					cRttn = 0;
					EnterSW = 0;
					EnterCnt = 0;
					 cCmUpDown = 0;
					
					DgnOneRound();
				}
			}
		}
		//エンカウント表示
		if ( EnterSW == 122 ){
			// Encounter window. BGM15 plays once with loop off, CtrlSW 5 takes over, and BtKeyRes
			// is loaded from KDB.BtlResPonse.
			GameObject.Find("EncountWk").layer = 13;
			GameObject.Find("GtEncount").layer = 13;
			GameObject.Find("Arrow").layer = 13;
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
			GameObject.Find("Arrow").transform.position = new Vector3(0f,15.0f,-150.0f);
			GameObject.Find("EncountWk").transform.position = new Vector3(0f,100.0f,-100.0f);
			GameObject.Find("GtEncount").GetComponent<GUIText>().text = "何者かと遭遇した";
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GtEncount"),GEncut);
			
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM15;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().loop = false;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
			
			CtrlSW = 5;
			EnterSW = 0;
			EnterCnt = 0;
			BtKeyRes = KDB.BtlResPonse;
		}
		//エンカウント終
		if ( EnterSW == 123 && BtKeyRes <= 0 ){
			// Waits until BtKeyRes is 0 or below; this method only sets it, never counts it down.
			GameObject.Find("EncountWk").layer = 0;
			GameObject.Find("GtEncount").layer = 0;
			GameObject.Find("Arrow").layer = 0;
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
			GameObject.Find("Arrow").transform.position = new Vector3(0f,200.0f,-150.0f);

			//バトル復帰用
			UDB.wkArea.wkAreaStr[0] = string.Empty;
			// The return-from-battle record is "BfPtXX,BfPtYY,BfPtMk,GenSW,GenIx", for example
			// "34,20,1,0,-1".
			UDB.wkArea.wkAreaStr[1] = (BfPtXX) + "," + 
											(BfPtYY) + "," + 
											(BfPtMk) + "," + 
											(GenSW) + "," + 
											(GenIx);
			
			CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;
			CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
			CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
			CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;

			// Event encounters override GenSW: event 3 gives 3, 25 gives 6, 53 gives 4 and 57
			// gives 5, and cEvNo is cleared.
			if ( cEvNo == 3 ){
				GenSW = 3;
				cEvNo = 0;
			} else if ( cEvNo == 25 ){
				GenSW = 6;
				cEvNo = 0;
			} else if ( cEvNo == 53 ){
				GenSW = 4;
				cEvNo = 0;
			} else if ( cEvNo == 57 ){
				GenSW = 5;
				cEvNo = 0;
			}

			GameObject.Find ("Script_Assist2").SendMessage("DgnEncountChk",GenSW);

			// For GenSW 4 and 5 the record is rewritten after DgnEncountChk with the fourth field
			// fixed at 1.
			if ( GenSW == 4 ){
				UDB.wkArea.wkAreaStr[1] = (BfPtXX) + "," + 
											(BfPtYY) + "," + 
											(BfPtMk) + "," + 
											( 1 ) + "," + 
											(GenIx);
			} else if ( GenSW == 5 ){
				UDB.wkArea.wkAreaStr[1] = (BfPtXX) + "," + 
											(BfPtYY) + "," + 
											(BfPtMk) + "," + 
											( 1 ) + "," + 
											(GenIx);
			}

			// wkAreaStr[0] is emptied before DgnEncountChk, so it must hold at least 18
			// comma-separated fields after that call. Field 17 equal to 3 means no battle:
			// DgnYukouSet runs with CtrlSW 6.
			string[] BtFlSw = UDB.wkArea.wkAreaStr[0].Split(',');
			
			if ( short.Parse(BtFlSw[17]) == 3 ){
				GameObject.Find ("Script_Assist2").SendMessage("DgnYukouSet");
				CtrlSW = 6;
				EnterSW = 0;
				EnterCnt = 0;
				BtKeyRes = 0;
				return;
			} else if ( short.Parse(BtFlSw[17]) == 1 ){
				// Field 17 values 1 and 2 are passed on through wkAreaInt[0]. The position is
				// stored and saved with "1,5" before Battle01 loads.
				UDB.wkArea.wkAreaInt[0] = 1;
			} else if ( short.Parse(BtFlSw[17]) == 2 ){
				UDB.wkArea.wkAreaInt[0] = 2;
			}
			
			KDB.BGMKeizoku = 1;

			CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;
			CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
			CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
			CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
			CPositionSet.ManualSaveSort("1,5");

			Application.LoadLevel("Battle01");
		}
		//エンカウント終
		if ( EnterSW >= 131 && EnterSW <= 132 && EnterCnt >= KDB.KeyResponse ){
			// Negotiation result: ISW is 1 for 131 and 2 for 132. 131 saves and loads Battle01.
			// Execution continues after LoadLevel, so the GtMoon refresh and state reset below
			// still run.
			GameObject.Find ("Script_Assist2").SendMessage("DgnNegotiationVisible");
			GameObject.Find ("Script_Assist2").SendMessage("DgnYukouVisible");
			short ISW = (short)(EnterSW - 130);
			GameObject.Find ("Script_Assist2").SendMessage("DgnSeikakuHenka",ISW);
			
			if ( EnterSW == 131 ){
				KDB.BGMKeizoku = 1;

				CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;
				CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
				CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
				CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
				CPositionSet.ManualSaveSort("1,5");
				Application.LoadLevel("Battle01");
			}
			
			GameObject.Find("GtMoon").GetComponent<GUIText>().text = CKansu.Geturei();
			// For 132 a valid GenIx clears KDB.monSw at that index.
			if ( GenIx >= 0 && EnterSW == 132 ){
				KDB.monSw[GenIx] = 0;
			}

			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//遭遇ネゴ２
		if ( EnterSW == 133 && EnterCnt >= KDB.KeyResponse ){
			// Opens the negotiation screen under CtrlSW 7.
			GameObject.Find ("Script_Assist2").SendMessage("DgnNegotiationSet");
			CtrlSW = 7;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//ネゴシーフ
		if ( EnterSW >= 134 && EnterSW <= 139 && EnterCnt >= KDB.KeyResponse ){
			// EnterSW 134 to 139 picks slot PC01 to PC06 for DgnNegotiationUse, then CtrlSW 8.
			short PCIDWK = 0;
			if ( EnterSW == 134 ){
				PCIDWK = CDB.CDB05Syozoku.PC01[cPtIx];
			}
			if ( EnterSW == 135 ){
				PCIDWK = CDB.CDB05Syozoku.PC02[cPtIx];
			}
			if ( EnterSW == 136 ){
				PCIDWK = CDB.CDB05Syozoku.PC03[cPtIx];
			}
			if ( EnterSW == 137 ){
				PCIDWK = CDB.CDB05Syozoku.PC04[cPtIx];
			}
			if ( EnterSW == 138 ){
				PCIDWK = CDB.CDB05Syozoku.PC05[cPtIx];
			}
			if ( EnterSW == 139 ){
				PCIDWK = CDB.CDB05Syozoku.PC06[cPtIx];
			}
			GameObject.Find ("Script_Assist2").SendMessage("DgnNegotiationUse",PCIDWK);
			CtrlSW = 8;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//遭遇ネゴ÷
		if ( EnterSW == 140 && EnterCnt >= KDB.KeyResponse ){
			// Leaves negotiation back to the friendly screen under CtrlSW 6.
			GameObject.Find ("Script_Assist2").SendMessage("DgnNegotiationVisible");
			CtrlSW = 6;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//遭遇ネゴ÷ネゴ失敗
		if ( EnterSW == 141 && EnterCnt >= KDB.KeyResponse ){
			// wkAreaInt[2] decides: 0 ends the meeting (CtrlSW 0, friendly window hidden, monSw
			// cleared for a valid GenIx), and 1 returns to CtrlSW 6. Other values keep the current
			// CtrlSW.
			GameObject.Find ("Script_Assist2").SendMessage("DgnNegotiationVisible");
			
			if ( UDB.wkArea.wkAreaInt[2] == 0 ){
				CtrlSW = 0;
				GameObject.Find ("Script_Assist2").SendMessage("DgnYukouVisible");
			} else if ( UDB.wkArea.wkAreaInt[2] == 1 ){
				CtrlSW = 6;
			}
			
			if ( CtrlSW == 0 && GenIx >= 0 ){
				KDB.monSw[GenIx] = 0;
			}
			
			UDB.wkArea.wkAreaInt[2] = 0;
			
			EnterSW = 0;
			EnterCnt = 0;
			BtKeyRes = 0;
			GameObject.Find("GtMoon").GetComponent<GUIText>().text = CKansu.Geturei();
		}
		//エンカウント強敵
		if ( EnterSW == 151 && EnterCnt >= KDB.KeyResponse ){
			// Closes the sealed-door message. CtrlSW 60 leads to the short EnterSW 802 wait, and
			// 61 to the 115 wall sequence.
			GameObject.Find("EncountWk").layer = 0;
			GameObject.Find("GtEncount").layer = 0;
			GameObject.Find("Arrow").layer = 0;
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
			GameObject.Find("Arrow").transform.position = new Vector3(0f,2000.0f,-150.0f);
			GameObject.Find("EncountWk").transform.position = new Vector3(0f,100.0f,-100.0f);
			GameObject.Find("GtEncount").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f,-99.0f);

			//扉開錠しない
			if ( CtrlSW == 60 ){
				EnterSW = 802;
			//扉開錠
			} else if ( CtrlSW == 61 ){
				EnterSW = 115;
			}

			EnterCnt = 0;
			CtrlSW = 0;
		}

		//ホームに戻るコンフィグ
		if ( EnterSW >= 301 && EnterSW <= 302 ){
			// Camp panel slides. 301 rises KeyResponse per frame until it passes 110, then snaps
			// and calls DgnToCamp. 302 falls a quarter of that per frame down to -285.
			float YSpd = KDB.KeyResponse ;
			Vector3 ySld = GameObject.Find("CampCallwk").transform.position;
			if ( EnterSW == 301 ){
				if ( ySld.y <= 110 ){
					ySld.y = ySld.y + YSpd;
					GameObject.Find("CampCallwk").transform.position = new Vector3(0f, ySld.y, 110f);
					GameObject.Find("GtInfo01").GetComponent<GUIText>().text = string.Empty;
					GameObject.Find("GtInfo02").GetComponent<GUIText>().text = string.Empty;
					GameObject.Find("GtInfo03").GetComponent<GUIText>().text = string.Empty;
				}
				if ( ySld.y > 110 ){
					GameObject.Find("CampCallwk").transform.position = new Vector3(0f, 110f, 80f);
					EnterSW = 0;
					EnterCnt = 0;
					ySldCmp = 0;
					DgnToCamp();
				}
			}
			if ( EnterSW == 302 ){
				if ( ySld.y > -285f ){
					ySld.y = ySld.y - ( YSpd / 4 );
					GameObject.Find("CampCallwk").transform.position = new Vector3(0f, ySld.y, 110f);
				}
				if ( ySld.y <= -285f ){
					GameObject.Find("CampCallwk").transform.position = new Vector3(0f, -285f, 110f);
					EnterSW = 0;
					EnterCnt = 0;
					ySldCmp = 0;
				}
			}
		}
		if ( EnterSW == 303 || EnterSW == 304 ){
			if ( EnterSW == 303 ){
				// 303 moves EzMaN toward (-70, 55) by KeyResponse per axis with clamping. Its z is
				// not changed, so the equality check only succeeds if z is already 190.
				Vector3 yMnLt = new Vector3( -70, 55, 190 );
				Vector3 yMn = GameObject.Find("EzMaN").transform.position;
				float YUns = KDB.KeyResponse ;
				yMn.x = yMn.x - YUns;
				yMn.y = yMn.y - YUns;
				if ( yMnLt.x > yMn.x ){
					yMn.x = yMnLt.x;
				}
				if ( yMnLt.y > yMn.y ){
					yMn.y = yMnLt.y;
				}
				GameObject.Find("EzMaN").transform.position = yMn;
				GameObject.Find("GtInfo01").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GtInfo02").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GtInfo03").GetComponent<GUIText>().text = string.Empty;
				if ( yMnLt == yMn ){
					DgnToAutoMap();
				}
			}
			if ( EnterSW == 304 ){
				// 304 moves EzMaN back toward (430, 353) at a quarter of the speed. On arrival
				// SW[30] is set to 0, the small map is shown on layer 13, and EzMaN goes to layer
				// 0.
				Vector3 yMnLt = new Vector3( 430, 353, 190 );
				Vector3 yMn = GameObject.Find("EzMaN").transform.position;
				float YUns = ( KDB.KeyResponse / 4 );
				yMn.x = yMn.x + YUns;
				yMn.y = yMn.y + YUns;
				if ( yMnLt.x < yMn.x ){
					yMn.x = yMnLt.x;
				}
				if ( yMnLt.y < yMn.y ){
					yMn.y = yMnLt.y;
				}
				GameObject.Find("EzMaN").transform.position = yMn;
				
				if ( yMnLt == yMn ){
					CDB.CDB50ETC.SW[30] = 0;
					
					EnterSW = 0;
					ySldMap = 0;
					
					GameObject.Find ("Script_Assist1").SendMessage("DgnEzMapVisible",(short)2);
					DgnAroundData(0);
					GameObject.Find("EzMap").transform.position = new Vector3(250f,176f,200f);
					GameObject.Find("EzMap").layer = 13;
					GameObject.Find("EzMaN").layer = 0;
				}
			}
		}
		if ( EnterSW == 305 ){
			// A one-frame step: SW[30] is set to 1 and the map slide state is reset.
			CDB.CDB50ETC.SW[30] = 1;
			EnterSW = 0;
			EnterCnt = 0;
			ySldMap = 0;
		}
		//帰還計算
		if ( EnterSW >= 501 && EnterSW <= 503 && EnterCnt >= ( KDB.KeyResponse * 3 ) ){
			//帰還状態に戻る
			if ( EnterSW == 501 ){
				// Return home after 3 times KeyResponse counts: SW[3] and SW[6] are cleared, SW[4]
				// is incremented with OneDayProc(1), and SW[4] wraps to 0 above 350 (350 becomes
				// 351 and then 0). A save with "1,2,5" precedes Town01.
				KDB.BGMKeizoku = 0;
				CDB.CDB50ETC.SW[3] = 0;
				CDB.CDB50ETC.SW[6] = 0;
				CDB.CDB50ETC.SW[4]++;
				CKansu.OneDayProc(1);
				
				KDB.BGMKeizoku = 0;
				
				//ムービー後終り
				if ( CDB.CDB50ETC.SW[4] > 350 ){
					CDB.CDB50ETC.SW[4] = 0;
				}
				
				CPositionSet.ManualSaveSort("1,2,5");
				Application.LoadLevel("Town01");
			//ゼンメツチェック
			} else if ( EnterSW == 502 ){
				// 502 starts the forced wipe-out display under CtrlSW 51.
				GameObject.Find("Script_Assist2").SendMessage("DgnKyoseiZenmetu");
				GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet",(short)3);
				CtrlSW = 51;
			//ゼンメツ確認
			} else if ( EnterSW == 503 ){
				// Floor 1 selects the return path directly. Floors up to 6 ask DgnZenmetuChk,
				// where wkAreaInt[0] 1 means a wipe-out and 0 means return. Floors 7 and up keep 0
				// and take the wipe-out path.
				short ZenmetuSW = 0;
				//タイトル画面
				if ( ZenmetuSW == 0 && cPtFr == 1 ){
					ZenmetuSW = 2;
				}
				//ダンジョン内
				if ( ZenmetuSW == 0 && cPtFr <= 6 ){
					GameObject.Find("Script_Assist2").SendMessage("DgnZenmetuChk");
					if ( UDB.wkArea.wkAreaInt[0] == 1 ){
						ZenmetuSW = 1;
					} else if ( UDB.wkArea.wkAreaInt[0] == 0 ){
						ZenmetuSW = 2;
					}
				}
				//ゼンメツしている　演出
				if ( ZenmetuSW <= 1 ){
					GameObject.Find("Script_Assist2").SendMessage("DgnKyoseiZenmetu");
					GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet",(short)3);
					CtrlSW = 51;
				}
				//蘇生値０　復帰竹筒でもどる
				if ( ZenmetuSW == 2 ){
					// The return path places the party at -1 for floor and cell with facing 0,
					// applies the same day advance and SW[4] wrap as 501, and saves with "1,5,7".
					CDB.CDB50ETC.SW[6] = 0;
					CDB.CDB50ETC.SW[4]++;
					CKansu.OneDayProc(1);
					
					//スタート地点に戻る
					CDB.CDB05Syozoku.FloorID[cPtIx] = (-1);
					CDB.CDB05Syozoku.FloorX[cPtIx] = (-1);
					CDB.CDB05Syozoku.FloorY[cPtIx] = (-1);
					CDB.CDB05Syozoku.FloorMk[cPtIx] = 0;
					
					//ムービー後終り
					if ( CDB.CDB50ETC.SW[4] > 350 ){
						CDB.CDB50ETC.SW[4] = 0;
					}
					
					CPositionSet.ManualSaveSort("1,5,7");

					KDB.BGMKeizoku = 0;
					UDB.Matagi.ItemShort[1] = 1;
					short EndingSW = EndingChk();
					if ( EndingSW == 0 ){
						Application.LoadLevel("Town01");
					} else if ( EndingSW >= 1 ){
						Application.LoadLevel("Ending");
					}
					
				}
				
			}
			// Reached for all three codes, including after LoadLevel, so the state is idle when
			// the frame ends.
			EnterSW = 0;
			EnterCnt = 0;
		}
		//鍵解錠計算①　魔法使い
		if ( CtrlSW == 22 && EnterSW == 521 && EnterCnt >= 20 ){
			
			// Thief picking under CtrlSW 22. Every 20 counts a dot is added to wkAreaStr[2] and
			// KeyRoundMv rises until it reaches KeyRound, so KeyRound 3 shows three dot frames and
			// the result on the fourth. KeySuccess 0 is the success case.
			string wkGt = UDB.wkArea.wkAreaStr[2];
			//魔法テロップ
			short kKiText = 0;
			if ( KeyRound <= KeyRoundMv ){
				if ( KeySuccess == 0 ){
					EnterSW = 0;
					kKiText = (short)(UDB.wkArea.wkAreaInt[9]);
					wkGt = wkGt + ",,　　　　　鍵の解除に成功しました　　　　　";
					CDBSort.CDB22DoorUpdate(2,kKiText,1);
					UDB.wkArea.wkAreaInt[9] = 0;
					UDB.wkArea.wkAreaInt[3] = 0;
					UDB.wkArea.wkAreaStr[2] = string.Empty;
					GameObject.Find("SEPlayer").SendMessage ("SE01Play");
				} else {
					EnterSW = 0;
					kKiText = (short)(UDB.wkArea.wkAreaInt[9]);
					wkGt = wkGt + ",,　　　　　鍵の解除に失敗しました　　　　　";
					CDBSort.CDB22DoorUpdate(2,kKiText,0);
					UDB.wkArea.wkAreaInt[9] = 0;
					UDB.wkArea.wkAreaInt[3] = 0;
					UDB.wkArea.wkAreaStr[2] = string.Empty;
				}
				CtrlSW = 24;
				EnterSW = 0;
			} else {
				UDB.wkArea.wkAreaStr[2] = UDB.wkArea.wkAreaStr[2] + "…";
				wkGt = wkGt + "…,";
				KeyRoundMv ++;
			}
			
			// The text is reformatted by HenMojiLength, then each comma-separated piece is put on
			// its own line in Guit001.
			string[] gKlCmv = CMoji.HenMojiLength(wkGt).Split(',');
			short PcG = (short) gKlCmv.Length;
			string GcKiru = string.Empty;
			for ( short PcK = 0 ; PcK < PcG ; PcK++ ){
				GcKiru = GcKiru + gKlCmv[PcK] + '\n';
			}
			GameObject.Find("Guit001").GetComponent<GUIText>().text = GcKiru;
			EnterCnt = 0;
		}
		//鍵解錠計算②　魔法使い
		if ( CtrlSW == 23 && EnterSW == 521 && EnterCnt >= KDB.KeyResponse ){
			// Magic unlock result. KeySuccess first holds the caster's ID. The spell fails only
			// when UseMagicCheck returns 2 or more and the 1 to 100 roll is 30 or less; otherwise
			// the door is updated with mode 2 and argument 1.
			short PcIDWK = KeySuccess;
			short MZIDWK = 190;
			short ReMk = CKansu.UseMagicCheck ( PcIDWK , MZIDWK );
			short kKiText = (short)(UDB.wkArea.wkAreaInt[9]);
			short Rd = CRan.CreRan(1,100);
			KeySuccess = 0;
			CDBSort.CDB03UpdateUse ( PcIDWK , MZIDWK );
			if ( ReMk >= 2 && Rd <= 30 ){
				KeySuccess = 1;
			}
			string GcKiru = string.Empty;
			if ( KeySuccess == 0 ){
				CDBSort.CDB22DoorUpdate(2,kKiText,1);
			}
			if ( KeySuccess == 0 ){
				GcKiru = "　　　　　　　　　　　　　　　" + '\n' + '\n' + "　　＊鍵が解除されました＊　　";
			}
			if ( KeySuccess == 1 ){
				GcKiru = "　　　　　　　　　　　　　　　" + '\n' + '\n' + "＊魔法は正しく発動しなかった＊";
			}
			UDB.wkArea.wkAreaInt[9] = 0;
			GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorDelPcMember");
			GameObject.Find("Script_Assist2").SendMessage("DgnDoorSet",(short)2);
			GameObject.Find ("SEPlayer").SendMessage ("SE05Play");
			GameObject.Find("Guit001").GetComponent<GUIText>().text = GcKiru;
			
			KeySuccess = 0;
			CtrlSW = 24;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//成功終了
		if ( EnterSW == 522 && EnterCnt >= KDB.KeyResponse ){
			// Successful unlock: the door is removed and the view refreshed, the key counters are
			// reset, and the flow hands off to EnterSW 801.
			GameObject.Find ("Script_Assist2").SendMessage("DgnDoorDel");
			CtrlSW = 0;
			EnterCnt = 0;
			EnterSW = 801;
			DgnOneRound();
			DgnAroundData(0);
			KeySuccess = 0;
			KeyRound = 0;
			KeyRoundMv = 0;
		}
		//扉警告解除
		if ( EnterSW >= 601 && EnterSW <= 603 && EnterCnt >= 10 ){
			// Door warning: 601, 602 and 603 pass 0, 1 and 2 to DgnDoorSet and set CtrlSW 9, 10
			// and 11, so 602 yields CtrlSW 10.
			GameObject.Find("Script_Assist2").SendMessage("DgnDoorSet",(short)( EnterSW - 601 ));
			CtrlSW = (short)(EnterSW - 592);
			EnterSW = 0;
			EnterCnt = 0;
		}
		//テレポ遭遇
		if ( EnterSW == 802 && EnterCnt >= 20 ){
			// A 20-count pause that returns to idle, used after the sealed-door message.
			EnterSW = 0;
			EnterCnt = 0;
		}
		
	}
	
}
