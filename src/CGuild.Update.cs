/*
 * Runs once per frame for the guild scene. It first refuses to run until the data stores are ready
 * and pauses entirely while help is shown. It then handles the quit dialog and turns keys, the
 * mouse wheel and the gamepad into an Inkey code. The rest is a state machine driven by EnterSW
 * (the pending action) and CtrlSW (the current screen). Most branches wait until EnterCnt reaches
 * KDB.KeyResponse, move UI objects by position or layer, update the Input* working fields, and
 * reset EnterSW and EnterCnt to 0. Data for the PcStatus01 scene travels through the UDB.Matagi
 * slots. The branches for EnterSW -12, 300, 301 and 302/303 unpack those slots again, and errors
 * pass through EnterSW 998 (show) and 999 (close and route).
 */
using System;
using UnityEngine;

public partial class CGuild : MonoBehaviour {

	//**************************************** 各画面のスプライトのクリックを定義
	void Update () {


		//**************************************** 飛び込みを排除
		//***** DB初期化以前 INITIALIZE前、オートセーブ前
		if (UDB.UDB01Szk.ID[0] <= 0) {
			// Guard for a frame that runs before the species table holds a valid first ID.
			// memoryCrash gets a distinct code for each guard, and the return keeps everything
			// below from touching tables that are not ready.
			CKansu.memoryCrash(7);
			return;
		}
		//***** DB初期化以前 INITIALIZE前、オートセーブ前
		if (CDB.crashChk!=1) { 
			// crashChk must be exactly 1. Any other value also stops the frame, with its own
			// memoryCrash code.
			CKansu.memoryCrash(1007);
			return;
		}

		//**************************************** ヘルプ表示時にはスプライトクリック等の操作を中立化
		if (KDB.HelpDispSW) {
			// While help is displayed, the whole update is skipped. No key, wheel input or pending
			// EnterSW step advances, so every EnterCnt-timed transition stays frozen until
			// HelpDispSW is false again.
			return;
		}

		//**************************************** 終了確認処理
		if (KDB.platformSW==3 && KDB.HikSw==0) {
			// The quit dialog opens only when platformSW is 3 and HikSw is 0. GetKey tests a held
			// key, not a fresh press, so this block is entered on every frame that Home, Escape or
			// Menu stays down.
			if (Input.GetKey(KeyCode.Home) || Input.GetKey (KeyCode.Escape) || Input.GetKey (KeyCode.Menu)) {
				// CtrlSW is -999 while the dialog is open. This guard keeps a second frame of the
				// held key from overwriting the saved screen with -999 itself, which would make
				// the cancel path restore the dialog state instead of the real screen.
				if (CtrlSW!=-999) { 
					KDB.QuitCtrlSW = (short)CtrlSW;
				}
				KDB.QuitEntSW = 0; KDB.QuitEntCnt = 0;
				// Parking CtrlSW at -999 means no ordinary screen state matches while the dialog
				// is up. The return skips everything else this frame, including the
				// Escape-to-Inkey 6 mapping further down.
				CtrlSW = -999;
				KDB.KDBQuitSet (0);
				return;
			}
		}
		//****** ゲーム終了はここだけ。
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			// QuitEntSW 1 is the confirmed choice. Quitting waits until QuitEntCnt reaches
			// KeyResponse, the same hold length that EnterCnt uses for every button below.
			Application.Quit(); 
		}
		//****** ゲーム終了確認表示処理を却下したとき
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			// QuitEntSW 2 is the cancel choice. The dialog is hidden with KDBQuitSet(1), the
			// screen saved in QuitCtrlSW comes back into CtrlSW, and all three quit fields return
			// to 0 so the dialog can open again cleanly.
			KDB.KDBQuitSet (1);
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0; KDB.QuitEntSW = 0; KDB.QuitEntCnt = 0;
		}

		//****** DebugModSceneChange チェック画面遷移
		if (Input.GetKey(KeyCode.F1) && UDB.DebugSW) { 
			// Debug jump, active only while UDB.DebugSW is on. The current scene name is stored in
			// UDB.DebugScene before CheckIt is loaded.
			UDB.DebugScene = "Guild01";
			Application.LoadLevel ("CheckIt");
		}

		//****** キー入力 Key.Get
		//↑↑
		if (Input.GetKeyDown(KeyCode.UpArrow) == true) { 
			// Each pressed key sets one Inkey code and returns at once. Only the first match in
			// this order counts, and on that frame the wheel, the gamepad, the save notice and
			// every EnterSW branch are skipped. Codes: Up or keypad 8 give 1, Down or 2 give 2,
			// Left or 4 give 3, Right or 6 give 4, Z or Return give 5, X or Escape give 6, F12
			// gives 7, S gives 8, A gives 9 and C gives 10.
			Inkey = 1; return;
		}
		// Keypad 8 duplicates the Up arrow so both produce code 1.
		if (Input.GetKeyDown(KeyCode.Keypad8) == true) { 
			Inkey = 1; return;
		}
		//↓↓
		if (Input.GetKeyDown(KeyCode.DownArrow) == true) { 
			Inkey = 2; return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad2) == true) { 
			Inkey = 2; return;
		}
		//←←
		if (Input.GetKeyDown(KeyCode.LeftArrow) == true) { 
			Inkey = 3; return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad4) == true) { 
			Inkey = 3; return;
		}
		//→→
		if (Input.GetKeyDown(KeyCode.RightArrow) == true) { 
			Inkey = 4; return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad6) == true) { 
			Inkey = 4; return;
		}
		//決定 Z Enter
		if (Input.GetKeyDown(KeyCode.Z) == true) { 
			Inkey = 5; return;
		}
		if (Input.GetKeyDown(KeyCode.Return) == true) { 
			Inkey = 5; return;
		}
		//逆戻り X Escape
		if (Input.GetKeyDown(KeyCode.X) == true) { 
			Inkey = 6; return;
		}
		// Escape reaches this point only when the platform-3 quit check above did not take it.
		if (Input.GetKeyDown(KeyCode.Escape) == true) { 
			Inkey = 6; return;
		}
		//ヘルプ F12
		if (Input.GetKeyDown(KeyCode.F12) == true) { 
			Inkey = 7; return;
		}
		//S
		if (Input.GetKeyDown(KeyCode.S) == true) { 
			Inkey = 8; return;
		}
		//コマンド A
		if (Input.GetKeyDown(KeyCode.A) == true) { 
			Inkey = 9; return;
		}
		//C
		if (Input.GetKeyDown(KeyCode.C) == true) { 
			Inkey = 10; return;
		}

		//マウスホイールイベント
		InpWhl = Input.GetAxis ("Mouse ScrollWheel") ;
		// Wheel movement is added to InpWhlUpDw rather than replacing it. Several small scroll
		// steps build up there until the code that reads InpWhlUpDw consumes them, while InpWhl
		// holds only this frame's value.
		if (InpWhl != 0.0F) {
			InpWhlUpDw=InpWhlUpDw+InpWhl;
		}

		if (Inkey == 0) {
			// The gamepad is polled only when Inkey is still 0. A code left from an earlier frame
			// that nothing has reset yet also blocks the gamepad read.
			Inkey = CPositionSet.GamePadRtn (0);
		}
		
		//セーブ表示処理
		if (KDB.SaveCnt>0) {
			// The save notice shows while SaveCnt is positive. Its layer is reset to 0, then set
			// to 9 if CameraSub is enabled and to 10 if CameraSub1 is enabled; CameraSub1 wins
			// when both are on. SaveTextDisp returns the next count, and the notice stops updating
			// once that count is 0 or less.
			GameObject.Find("SaveText").layer = 0;
			if (GameObject.Find("CameraSub").GetComponent<Camera>().enabled == true) {
				GameObject.Find("SaveText").layer = 9;
			}
			if (GameObject.Find("CameraSub1").GetComponent<Camera>().enabled == true) {
				GameObject.Find("SaveText").layer = 10;
			}	
			KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);	
		}

		//冒険者ギルド　リセットボタン
		if (EnterSW==7 && EnterCnt>=KDB.KeyResponse) {
			// Reset button: after the full hold, it sets ResetSW, sets BGMKeizoku to 0 and loads
			// Title01.
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel ("Title01");
		}

		//冒険者ギルド　CtrlPosition Button
		if (EnterSW==8) {
			// The CtrlPosition button acts at once without waiting for EnterCnt. It clears EnterSW
			// in the same frame, so it fires only once per press.
			CPositionSet.CtrlPositionChange();
			EnterSW=0; EnterCnt=0;
		}

		//冒険者ギルド　ヘルプボタン
		if (EnterSW==9) {
			// Fade for the help button. Alpha is (KeyResponse - EnterCnt) × 6.2, clamped at 0, and
			// it is applied only during the last 40 counts. With KeyResponse 40: EnterCnt 10 gives
			// 30 × 6.2 = 186, and EnterCnt 40 gives 0.
			float wkHelpAl = (KDB.KeyResponse-EnterCnt)*6.2F;
			if (wkHelpAl <=0) wkHelpAl=0;
			if ((EnterCnt+40)>=KDB.KeyResponse) {
				CPositionSet.ObjFadeOut(2, wkHelpAl);
			}

			if (EnterCnt>=KDB.KeyResponse) {
				// When the count completes, object group 2 is set back to 255 and help opens. From
				// the next frame, HelpDispSW being true makes the early return at the top skip all
				// of Update.
				CPositionSet.ObjFadeOut(2, 255F);
				EnterSW=0; EnterCnt=0;
				KDB.HelpDispSW = true;
				KDB.HelpHkeyLy=(short)GameObject.Find ("KeyImageR").layer; //カメラ強制変換前控える
				if (CtrlSW==0) {
					// The page number sent to HelpScript depends on the current screen in CtrlSW,
					// and several screens share the same page.
					GameObject.Find ("HelpScript").SendMessage("HelpDisp", 1601 );	
				}
				if (CtrlSW==1) {
					GameObject.Find ("HelpScript").SendMessage("HelpDisp", 1611 );	
				}
				if (CtrlSW==2) {
					GameObject.Find ("HelpScript").SendMessage("HelpDisp", 1621 );	
				}
				if (CtrlSW==3) {
					GameObject.Find ("HelpScript").SendMessage("HelpDisp", 1611 );	
				}
				if (CtrlSW==4) {
					GameObject.Find ("HelpScript").SendMessage("HelpDisp", 1611 );	
				}
				if (CtrlSW==5) {
					GameObject.Find ("HelpScript").SendMessage("HelpDisp", 1611 );	
				}
				if (CtrlSW==6) {
					GameObject.Find ("HelpScript").SendMessage("HelpDisp", 1611 );	
				}
				if (CtrlSW==7) {
					GameObject.Find ("HelpScript").SendMessage("HelpDisp", 1631 );	
				}
				if (CtrlSW==8) {
					GameObject.Find ("HelpScript").SendMessage("HelpDisp", 1631 );	
				}
				if (CtrlSW>=8) {
					GameObject.Find ("HelpScript").SendMessage("HelpDisp", 1601 );	
				}
			}
		}

		//初回のみヘルプ誘導
		if (CtrlSW == 2 && CDB.CDB50ETC.SW[84] == 0) {
			// CDB.CDB50ETC.SW[84] is a one-shot flag. It is set to 1 before the hint blinks, so
			// the prompt fires only the first time CtrlSW reaches 2 while the flag is 0.
			CDB.CDB50ETC.SW[84] = 1;
			KDB.HelpYudoSW = 1;
			CPositionSet.HelpYudoTenmetu ();
		}
		
		// The same one-shot pattern uses SW[85] for screens 7 and 8.
		if (CtrlSW == 7 || CtrlSW == 8) {
			if (CDB.CDB50ETC.SW [85] == 0) {
				CDB.CDB50ETC.SW [85] = 1;
				KDB.HelpYudoSW = 1;
				CPositionSet.HelpYudoTenmetu ();
			}
		}
	
		//冒険者ギルド　ひらがな切替
		if (EnterSW==10 && EnterCnt>=KDB.KeyResponse) {
			// The hiragana toggle flips KDBEzySW between 0 and 1 and returns. Any other value is
			// left as it is, and the frame carries on.
			EnterSW=0; EnterCnt=0;
			if (KDB.KDBEzySW == 1) {
				KDB.KDBEzySW = 0;
				return;
			} else if (KDB.KDBEzySW == 0) {
				KDB.KDBEzySW = 1;
				return;
			}
		}

		//冒険者ギルド　登録ボタン
		//ネーム入力
		if (EnterSW==11 && EnterCnt>=KDB.KeyResponse) {
			// Register button: the working tables are reset and the adventurer count is checked.
			// ErrorSW 3 goes to the error display, which shows GMsg03 and on closing returns to
			// EnterSW 0 without opening the name screen.
			InsCDBInitialize();       //CDB01～07初期化
			InsCDB01PCCheck();        //Max冒険者数の確認
			//Max冒険者数チェック
			if (ErrorSW == 3) {
				EnterSW = 998;
				return;
			}

			// Name entry layout: Cursor1 moves back to z=100 and the name objects come forward.
			// wkNameArea is emptied, the focus reset and CtrlSW set to 1.
			ObjVisible (1); ObjSet(2);
			GameObject.Find("GUIText00").GetComponent<GUIText>().text = "冒険者の登録";
			GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 60F, 100F);
			GameObject.Find("NameCube").transform.position = new Vector3(0F, 140F, -110F);
			GameObject.Find("NameWaku").transform.position = new Vector3(0F, 135F, -15F);
			GameObject.Find("GdSnWaku").transform.position = new Vector3(0F, 140F, 100F);
			wkNameArea="";
			wkNameFocus=0;
			CtrlSW=1; EnterSW=0; EnterCnt=0;
		}

		//ステータス画面から戻ってきた先
		if (EnterSW == -12) {
			// Return from the status screen. For Matagi.ID 20, the page start and row code arrive
			// in ItemInt[6] and [7] and are copied into ItemShort[1] and [2], so the shared code
			// below reads them from one place.
			if (UDB.Matagi.ID == 20) {  //表示順変更完了
				UDB.Matagi.ItemShort [1] = (short)UDB.Matagi.ItemInt [6];
				UDB.Matagi.ItemShort [2] = (short)UDB.Matagi.ItemInt [7];
			}
			HnListPos = UDB.Matagi.ItemShort [1];
			if (UDB.Matagi.ID == 15) {
				// For ID 15, DelRetSw is raised and the page forced to 0. The cursor is also
				// pushed back to z=100 further down, which overrides the row position chosen in
				// between.
				DelRetSw = 1;
				HnListPos = 0; //ここで無理やりページ切替リセット
			}
			//↓カーソル位置
			if (UDB.Matagi.ItemShort [2] == 101) {
				GameObject.Find ("Cursor5").transform.position = new Vector3 (-5F, 232F, -110F);
			} else if (UDB.Matagi.ItemShort [2] == 102) {
				GameObject.Find ("Cursor5").transform.position = new Vector3 (-5F, 152F, -110F);
			} else if (UDB.Matagi.ItemShort [2] == 103) {
				GameObject.Find ("Cursor5").transform.position = new Vector3 (-5F, 72F, -110F);
			} else if (UDB.Matagi.ItemShort [2] == 104) {
				GameObject.Find ("Cursor5").transform.position = new Vector3 (-5F, -8F, -110F);
			} else if (UDB.Matagi.ItemShort [2] == 105) {
				GameObject.Find ("Cursor5").transform.position = new Vector3 (-5F, -88F, -110F);
			} else if (UDB.Matagi.ItemShort [2] == 106) {
				GameObject.Find ("Cursor5").transform.position = new Vector3 (-5F, -168F, -110F);
			} else if (UDB.Matagi.ItemShort [2] == 107) {
				GameObject.Find ("Cursor5").transform.position = new Vector3 (-5F, -248F, -110F);
			}
			if (UDB.Matagi.ID == 15) {
				GameObject.Find ("Cursor5").transform.position = new Vector3 (-5F, 232F, 100F);
			}

			//Enter番号振替え
			if (UDB.Matagi.ID == 14) {
				// The Matagi.ID picks which gallery list the branch below rebuilds: 14 gives 12,
				// 15 and 16 give 13, 18 gives 15, and 20 gives 74.
				EnterSW = 12;
			}
			if (UDB.Matagi.ID == 15) {
				EnterSW = 13;
			}
			if (UDB.Matagi.ID == 16) {
				EnterSW = 13;
			}
			//転職
			if (UDB.Matagi.ID == 18) {
				EnterSW = 15;
			}
			if (UDB.Matagi.ID == 20) {
				EnterSW = 74;
			}
			CPositionSet.MatagiFormat ();
			// MatagiFormat clears the handoff slots after they were read. EnterCnt is preset to
			// KeyResponse so the gallery branch just below runs in this same frame with no new
			// hold.
			EnterCnt=KDB.KeyResponse;
			CtrlSW=0;
			
			// If GuildJyoTaiParty returns 1, the rebuilt list is replaced by error 13, which shows
			// GMsg10.
			if (GuildJyoTaiParty() == 1) {
				ErrorSW = 13; EnterSW = 998;
			}	
		}

		//ギャラリー（全員）
		if (EnterSW >= 12 && EnterSW <= 15 || EnterSW >= 73 && EnterSW <= 74) {
			// Gallery build. The class change lists (15 and 74) use PcList(4) and the others use
			// PcList(0). The result is a comma-separated string of IDs.
			if (EnterCnt>= KDB.KeyResponse) {
				if (EnterSW == 12) {HnListSnd = CKansu.PcList(0);}
				if (EnterSW == 13) {HnListSnd = CKansu.PcList(0);}
				if (EnterSW == 14) {HnListSnd = CKansu.PcList(0);}
				if (EnterSW == 15) {HnListSnd = CKansu.PcList(4);}
				if (EnterSW == 73) {HnListSnd = CKansu.PcList(0);}
				if (EnterSW == 74) {HnListSnd = CKansu.PcList(4);}
				HnListStr = HnListSnd.Split (',');
				// Splitting an empty string gives one empty element, so HnListLen is 1 here, not
				// 0. That is why the no-adventurer case tests the string itself.
				HnListLen = (short)HnListStr.Length;
				//「冒険者がいません」
				if (HnListSnd == string.Empty ) {
					//ギャラリー表示を経由して戻るとき用  
					if(DelRetSw == 1) {
						// When DelRetSw is set (return with Matagi.ID 15), an empty list goes
						// straight back to the main menu without an error message.
						CtrlSW = 0; EnterSW = 0; EnterCnt = 0; DelRetSw=0;
						return;
					}
					// Otherwise, the display, delete, rename and reorder lists show error 11
					// (GMsg09) and the class change list shows error 10 (GMsg08). Closing either
					// one returns to CtrlSW 0.
					if (EnterSW == 12) {
						ErrorSW = 11;
					} else if (EnterSW == 13) {
						ErrorSW = 11;
					} else if (EnterSW == 14) {
						ErrorSW = 11;
					} else if(EnterSW == 73) {
						ErrorSW = 11;
					} else if (EnterSW == 15) {
						ErrorSW = 10;
					}
					EnterSW = 998;  //ErrorSubroutine
					return;
				}
				GameObject.Find ("Script_Itiran").SendMessage ("ItiranObjSet", (short)1);
				// ItiranCreate receives one string: "1,", then the page start, then the ID list.
				// For example, page 0 with IDs 3, 7 and 12 gives "1,0,3,7,12".
				GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", "1," + HnListPos + "," + HnListSnd );
				//ギャラリー　見出し表示
				if (EnterSW == 12) {
					GameObject.Find("GUIText00").GetComponent<GUIText>().text = "冒険者の表示";
				} else if (EnterSW == 13) {
					GameObject.Find("GUIText00").GetComponent<GUIText>().text = "冒険者の削除";
				} else if (EnterSW == 14) {
					GameObject.Find("GUIText00").GetComponent<GUIText>().text = "名前の変更";
				} else if (EnterSW == 15) {
					GameObject.Find("GUIText00").GetComponent<GUIText>().text = "転職する";
				} else if (EnterSW == 73) {
					GameObject.Find("GUIText00").GetComponent<GUIText>().text = "表示順の変更";
				} else if (EnterSW == 74) {
					GameObject.Find("GUIText00").GetComponent<GUIText>().text = "転職する";
				}
				// The title, frame and list cursor move to layer 10, the same layer the save
				// notice uses when CameraSub1 is on.
				CPositionSet.KeyImageDepth(10);
				GameObject.Find("GUIText00").layer = 10; GameObject.Find ("GdTlWaku").layer = 10;
				GameObject.Find ("Cursor5").layer = 10;
				ObjVisible (1);
				ObjVisible (10);

				// Only the z of Cursor5 changes. This keeps the row height set by the -12 return
				// and brings the cursor to the front.
				Vector3 wkCs5 = GameObject.Find ("Cursor5").transform.position;
				wkCs5.z = -110F;
				GameObject.Find("Cursor5").transform.position = wkCs5;

				GameObject.Find("GdSnWaku").transform.position = new Vector3(0F, 140F, 100F);
				GameObject.Find("GdHaikei").transform.position = new Vector3(0F, 0F, 100F);
				GameObject.Find("GdMnWaku").transform.position = new Vector3(0F, 0F, 100F);
				GameObject.Find("GdMnWakuHG").transform.position = new Vector3(0F, 0F, 100F);
				GameObject.Find("PNmWk").transform.position = new Vector3(0F, 0F, 100F);
				GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 140F, 100F);

				if (EnterSW == 12) {
					CtrlSW=10;
				} else if (EnterSW == 13) {
					CtrlSW=11;
				} else if (EnterSW == 14) {
					CtrlSW=12;
				} else if (EnterSW == 15) {
					CtrlSW=13;
				} else if (EnterSW == 73) {
					CtrlSW=14;
				}
				// For list codes 12 to 15 and 73, CtrlSW becomes 10 to 14 and EnterSW returns to
				// 0. Code 74 does not stay on the list: it jumps to 304, which saves and shows
				// GMsg07, and closing that message sets CtrlSW 13.
				if (EnterSW != 74) {
					EnterSW=0;
				}
				if (EnterSW == 74) {
					EnterSW=304;
				}
				EnterCnt=0;
			}	
		}
		
		//ギルドを出て町へ
		if (EnterSW == 16) {
			// Leaving for town uses the same fade as the help button, (KeyResponse - EnterCnt) ×
			// 6.2 over the last 40 counts, but on object group 1.
			float wkZibou3 = (KDB.KeyResponse-EnterCnt)*6.2F;
			if (wkZibou3 <=0) wkZibou3=0;
			if ((EnterCnt+40)>=KDB.KeyResponse) {
				CPositionSet.ObjFadeOut(1, wkZibou3);
			}
			
			if (EnterCnt>=KDB.KeyResponse) {		
				//画面ロード "Town01"
				if (KDB.SaveAuto == 0) {
					// The auto-save runs here only when SaveAuto is 0. BGMKeizoku is set to 0
					// before Town01 loads.
					CPositionSet.AutoSaveProc();
				}
				KDB.BGMKeizoku = 0;
				Application.LoadLevel ("Town01");
			}
		}

		//冒険者作成　作成ボタン
		if (EnterSW==17 && EnterCnt>=KDB.KeyResponse) {
			// Create button. An empty name sets ErrorSW 2. Otherwise the name is passed through
			// HenMoji into wkNameArea1 and DoumeiCheck runs. Any ErrorSW of 1 or more goes to the
			// error display, and closing error 1 or 2 sends EnterSW 11, which rebuilds the name
			// entry screen.
			if (wkNameArea == string.Empty) {
				ErrorSW = 2;
			}
			if (wkNameArea != string.Empty) {
				wkNameArea1 = CMoji.HenMoji(wkNameArea);
				DoumeiCheck(); //重複チェック
			}
			if (ErrorSW>=1) {
				EnterSW=998; return;
			}
			//エラーがないのであれば、変数に代入
			InputName=wkNameArea1;
			InputLv=1;
			InputEP=0;
			ObjVisible (2); ObjSet(3);
			GameObject.Find("GUIText10SzkIn").GetComponent<GUIText>().text = "＊「"+wkNameArea1+"」の種族を選んでください＊";
			GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 15F, 100F);
			GameObject.Find("Cursor2").transform.position = new Vector3(-225F, 135F, -210F);
			GameObject.Find("SzkCube").transform.position = new Vector3(0F, 95F, -200F);
			GameObject.Find("NameWaku").transform.position = new Vector3(0F, 135F, 100F);
			GameObject.Find("NameCube").transform.position = new Vector3(0F, 95F, 110F);
			CtrlSW=2; EnterSW=0; EnterCnt=0;
		}

		//冒険者作成　戻る指示
		if (EnterSW==18 && EnterCnt>=KDB.KeyResponse) {
			// Back from name entry restores the main guild menu layout and CtrlSW 0.
			ObjVisible (2); ObjSet(1);
			GameObject.Find("GUIText00").GetComponent<GUIText>().text = "冒険者ギルド";
			GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 220F, -100F);
			GameObject.Find("NameCube").transform.position = new Vector3(0F, 140F, 110F);
			GameObject.Find("NameWaku").transform.position = new Vector3(0F, 135F, 100F);
			GameObject.Find("GdSnWaku").transform.position = new Vector3(0F, 100F, -15F);
			CtrlSW=0; EnterSW=0; EnterCnt=0;
		}

		//冒険者作成　種族選択ボタン
		if (EnterSW >= 19 && EnterSW <= 28) {
			if (EnterCnt >= KDB.KeyResponse) {
				// Species buttons 19 to 28 map to the odd codes 1 to 19, where code = (EnterSW -
				// 19) × 2 + 1. For example, EnterSW 22 gives 7. The even code next to each one is
				// reached when the sex choice adds 1.
				if (EnterSW == 19) { InputSzkCD=1;}
				if (EnterSW == 20) { InputSzkCD=3;}
				if (EnterSW == 21) { InputSzkCD=5;}
				if (EnterSW == 22) { InputSzkCD=7;}
				if (EnterSW == 23) { InputSzkCD=9;}
				if (EnterSW == 24) {InputSzkCD=11;}
				if (EnterSW == 25) {InputSzkCD=13;}
				if (EnterSW == 26) {InputSzkCD=15;}
				if (EnterSW == 27) {InputSzkCD=17;}
				if (EnterSW == 28) {InputSzkCD=19;}
				
				ObjVisible (3); ObjSet(4);
				GameObject.Find("Cursor2").transform.position = new Vector3(-225F, 135F, 100F);
				GameObject.Find("Cursor3").transform.position = new Vector3(0F, 135F, -210F);
				GameObject.Find("SbtCube").transform.position = new Vector3(0F, 95F, -200F);
				GameObject.Find("SzkCube").transform.position = new Vector3(0F, 95F, 100F);
				CtrlSW=3; EnterSW=0; EnterCnt=0;
			}
		}
		
		//冒険者作成　種族戻る
		if (EnterSW==29 && EnterCnt>=KDB.KeyResponse) {
			ObjVisible (3); ObjSet(2);
			GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 60F, 100F);
			GameObject.Find("Cursor2").transform.position = new Vector3(-225F, 135F, 100F);
			GameObject.Find("NameWaku").transform.position = new Vector3(0F, 135F, -15F);
			GameObject.Find("NameCube").transform.position = new Vector3(0F, 140F, -110F);
			GameObject.Find("SzkCube").transform.position = new Vector3(0F, 95F, 100F);
			CtrlSW=1; EnterSW=0; EnterCnt=0;
			wkNameFocus=0;
		}

		//冒険者作成　性別選択
		if (EnterSW>=30 && EnterSW<=31 && EnterCnt>=KDB.KeyResponse) {
			// Sex choice: EnterSW 30 gives 0 and 31 gives 1, and the value is added to the species
			// code (7 + 1 = 8). It is also kept in wkSaveSex so the back step can subtract exactly
			// that amount.
			wkSaveSex = (short)(EnterSW-30);
			InputSzkCD=(short)(InputSzkCD + wkSaveSex);

			ObjVisible (4); ObjSet(5);
			GameObject.Find("GUIText26").GetComponent<GUIText>().text = "＊性格を選んでください＊";
			GameObject.Find("GUIText27").GetComponent<GUIText>().text = "善";
			GameObject.Find("GUIText28").GetComponent<GUIText>().text = "中立";
			GameObject.Find("GUIText29").GetComponent<GUIText>().text = "悪";
			GameObject.Find("GUIText30").GetComponent<GUIText>().text = "ひとつ戻る";
			// Species codes 7 and 8, one species in both sexes under the pairing above, get the
			// extra note line. Their first option is recolored with KDB.Iro[4].
			if (InputSzkCD==07 || InputSzkCD==08) {
				GameObject.Find("GUIText26").GetComponent<GUIText>().text = "　　　＊性格を選んでください＊"+"\n"+"ダークエルフは「善」を選択できません";
			}
			if (InputSzkCD==07 || InputSzkCD==08) {
				GameObject.Find("GUIText27").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			}
			GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 140F, -100F);
			GameObject.Find("Cursor3").transform.position = new Vector3(0F, 135F, 100F);
			GameObject.Find("SbtCube").transform.position = new Vector3(0F, 95F, 100F);
			GameObject.Find("NameWaku").transform.position = new Vector3(0F, 135F, -15F);
			
			CtrlSW=4; EnterSW=0; EnterCnt=0;
		}

		//冒険者作成　性別戻る
		if (EnterSW==32 && EnterCnt>=KDB.KeyResponse) {
			ObjVisible (4); ObjSet(3);
			GameObject.Find("GUIText10SzkIn").GetComponent<GUIText>().text = "＊「"+wkNameArea1+"」の種族を選んでください＊";
			GameObject.Find("SbtCube").transform.position = new Vector3(0F, 95F, 100F);
			GameObject.Find("Cursor3").transform.position = new Vector3(0F, 135F, 100F);
			GameObject.Find("Cursor2").transform.position = new Vector3(-225F, 135F, -210F);
			GameObject.Find("SzkCube").transform.position = new Vector3(0F, 95F, -200F);
			CtrlSW=2; EnterSW=0; EnterCnt=0;
		}

		//冒険者作成　性格選択
		if (EnterSW>=33 && EnterSW<=35 && EnterCnt>=KDB.KeyResponse) {
			// Alignment: EnterSW 33 to 35 gives InputSeikak 1 to 3. The first option's color is
			// reset to Iro[0] because the same four text objects are reused for the economy
			// question.
			InputSeikak = (short)(EnterSW-32);

			GameObject.Find("GUIText27").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 140F, -100F);
			GameObject.Find("GUIText26").GetComponent<GUIText>().text = "＊家庭の経済状態は？＊";
			GameObject.Find("GUIText27").GetComponent<GUIText>().text = "裕福";
			GameObject.Find("GUIText28").GetComponent<GUIText>().text = "標準";
			GameObject.Find("GUIText29").GetComponent<GUIText>().text = "貧困";
			
			CtrlSW=5; EnterSW=0; EnterCnt=0;
		}
		
		//冒険者作成　性格戻る
		if (EnterSW==36 && EnterCnt>=KDB.KeyResponse) {
			ObjVisible (5); ObjSet(4);
			GameObject.Find("GUIText27").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
			GameObject.Find("Cursor3").transform.position = new Vector3(0F, 135F, -210F);
			GameObject.Find("SbtCube").transform.position = new Vector3(0F, 95F, -200F);
			GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 140F, 100F);
			GameObject.Find("NameWaku").transform.position = new Vector3(0F, 135F, 100F);
			
			//性別選択分を戻す
			InputSzkCD=(short)(InputSzkCD - wkSaveSex);
			// CtrlSW 3 goes back to the sex choice. InputSzkCD has already had wkSaveSex removed
			// (8 - 1 = 7), so choosing again does not add the sex twice.
			CtrlSW=3; EnterSW=0; EnterCnt=0;
		}
		
		//冒険者作成　暮らし向き選択
		if (EnterSW>=37 && EnterSW<=39 && EnterCnt>=KDB.KeyResponse) {
			// Economy choice: EnterSW 37 to 39 gives wkSaveHinpu 1 to 3, followed by the age
			// screen layout and CtrlSW 6.
			wkSaveHinpu = (short)(EnterSW-36);
			ObjSet(11);
			CtrlSW=6; EnterSW=0; EnterCnt=0;
		}
		
		//冒険者作成　家庭の戻る
		if (EnterSW==40 && EnterCnt>=KDB.KeyResponse) {
			// Back from economy: the shared text objects are refilled with the alignment labels,
			// and the species 7/8 note and color are applied again before returning to CtrlSW 4.
			GameObject.Find("GUIText26").GetComponent<GUIText>().text = "＊性格を選んでください＊";
			GameObject.Find("GUIText27").GetComponent<GUIText>().text = "善";
			GameObject.Find("GUIText28").GetComponent<GUIText>().text = "中立";
			GameObject.Find("GUIText29").GetComponent<GUIText>().text = "悪";
			
			if (InputSzkCD==07 || InputSzkCD==08) {
				GameObject.Find("GUIText26").GetComponent<GUIText>().text = "　　　＊性格を選んでください＊"+"\n"+"ダークエルフは「善」を選択できません";
			}
			if (InputSzkCD==07 || InputSzkCD==08) {
				GameObject.Find("GUIText27").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			}
			GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 140F, -100F);
			CtrlSW=4; EnterSW=0; EnterCnt=0;
		}
		
		//冒険者作成　年齢選択
		if (EnterSW>=141 && EnterSW<=145 && EnterCnt>=KDB.KeyResponse) {
			// Age buttons 141 to 145 give wkSaveNenre 1 to 5, the same as EnterSW - 140.
			if (EnterSW==141) { wkSaveNenre=1;}
			if (EnterSW==142) { wkSaveNenre=2;}
			if (EnterSW==143) { wkSaveNenre=3;}
			if (EnterSW==144) { wkSaveNenre=4;}
			if (EnterSW==145) { wkSaveNenre=5;}
			
			InputEP=0; InputLv=1;
			// The birthday comes from CRan.CreRan(0, 359), and EP and level are reset again in
			// case an earlier pass changed them.
			InputDay=CRan.CreRan (0, 359); //誕生日
			// Enabling CameraSub and putting Cursor2 on layer 9 brings up the ability panel. The
			// three InsNouryoku preparation calls run before the screen switch, and the class
			// lists are rebuilt after it.
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
			GameObject.Find("NryWaku").transform.position = new Vector3(0F, -16F, -120F);
			GameObject.Find("Cursor2").layer = 9;  CPositionSet.KeyImageDepth(9);
			InsNouryokuMae();
			InsNouryokuMaeSzk();
			InsNouryokuMoji();
			//表示切替
			ObjVisible (5); ObjSet(6); ObjSet(7); ObjSet(8);
			InsNouryokuClassSW();     //クラス出現スイッチ
			InsNouryokuClassGUItext();//クラス出現リスト
			GameObject.Find("Cursor2").transform.position = new Vector3(-215F, 145F, -130F);
			GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 140F, 100F);
			GameObject.Find("AgeWaku").transform.position = new Vector3(0F, 95F, 100F);
			GameObject.Find("NryEntr").transform.position = new Vector3(205F, 145F, -125F);
			GameObject.Find("NryFrmt").transform.position = new Vector3(65F, 145F, -125F);

			GameObject.Find("GUIText50Class").GetComponent<GUIText>().text = "── 選択可能クラス ──";
			// The job-advice button label shows ClassCnt as its candidate count.
			GameObject.Find("GUIText65Auto").GetComponent<GUIText>().text= CMoji.HenMoji("就職相談（候補："+ClassCnt+"）");

			// EnterSWB decides what a stat button press does: 0 adds a point and 1 removes one.
			// Starting at 0 makes the first press add.
			EnterSWB=0;
			CtrlSW=7; EnterSW=0; EnterCnt=0;
		}
		
		//冒険者作成　年齢戻る
		if (EnterSW==44 && EnterCnt>=KDB.KeyResponse) {
			// Back from age: ObjSet(5) and the economy labels restore that question, and CtrlSW
			// returns to 5.
			ObjVisible (5); ObjSet(5);
			GameObject.Find("GUIText26").GetComponent<GUIText>().text = "＊家庭の経済状態は？＊";
			GameObject.Find("GUIText27").GetComponent<GUIText>().text = "裕福";
			GameObject.Find("GUIText28").GetComponent<GUIText>().text = "標準";
			GameObject.Find("GUIText29").GetComponent<GUIText>().text = "貧困";
			GameObject.Find("GUIText30").GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find("NameWaku").transform.position = new Vector3(0F, 135F, -15F);
			GameObject.Find("AgeWaku").transform.position = new Vector3(0F, 95F, 100F);
			GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 140F, -100F);
			CtrlSW=5; EnterSW=0; EnterCnt=0;
		}
		
		//冒険者作成　「－」「＋」
		if (EnterSW>=45 && EnterSW<=55) {
			// Plus: a stat rises by 1 only while wkNowBonus is above 0, its text is recolored with
			// Iro[3], and the remaining bonus is redrawn. The class lists are rebuilt even when no
			// point was left to spend.
			if (EnterSWB == 0) {
				if (wkNowBonus>0) {
					if (EnterSW==45) {InputPow++;GameObject.Find("GUIText38Pow").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
					if (EnterSW==46) {InputDex++;GameObject.Find("GUIText39Dex").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
					if (EnterSW==47) {InputQui++;GameObject.Find("GUIText40Qui").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
					if (EnterSW==48) {InputDur++;GameObject.Find("GUIText41Dur").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
					if (EnterSW==49) {InputVit++;GameObject.Find("GUIText42Vit").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
					if (EnterSW==50) {InputInt++;GameObject.Find("GUIText43Int").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
					if (EnterSW==51) {InputMap++;GameObject.Find("GUIText44Map").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
					if (EnterSW==52) {InputFai++;GameObject.Find("GUIText45Fai").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
					if (EnterSW==53) {InputSpp++;GameObject.Find("GUIText46Spp").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
					if (EnterSW==54) {InputMen++;GameObject.Find("GUIText47Men").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
					if (EnterSW==55) {InputLuc++;GameObject.Find("GUIText48Luc").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
					wkNowBonus--;
					wkString=CMoji.HenMoji(wkNowBonus.ToString());
					// Padding for the bonus count. A one-character value gets an extra half-width
					// space on each side, and two or more characters get none, which keeps the
					// number centered.
					if (wkString.Length==1) {
						GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text = "ボーナスポイント"+"\n"+"　　　 "+ wkString+" 　　　";
					}	else if (wkString.Length>=2) {
						GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text = "ボーナスポイント"+"\n"+"　　　"+ wkString+"　　　";
					}
					InsNouryokuMoji();
				}
				InsNouryokuClassSW();     //クラス出現スイッチ
				InsNouryokuClassGUItext();//クラス出現リスト
				//クラス有無チェック
				ClassOK=0;
				// ClassOK is the sum of all 30 ClassSW entries. The confirm state below needs that
				// sum to be above 0.
				for (int varI=0;varI<30;varI++) { ClassOK=ClassOK + ClassSW[varI]; }
				
				//加算終わりを判定
				if (wkNowBonus<=0 && ClassOK>0) { 
					CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GUIText37Bonus"), GUIText37Pos1); 
					GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text = "決定";	
					//カーソル位置を戻す
					CrSW=1;
					GameObject.Find("Cursor1").layer = 9;
					GameObject.Find("Cursor2").layer = 0; GameObject.Find("Cursor4").layer = 0; 
					GameObject.Find("Cursor1").transform.position = new Vector3(205F, 145F, -130F);
					GameObject.Find("Cursor2").transform.position = new Vector3(205F, 145F, 100F);
					GameObject.Find("Cursor4").transform.position = new Vector3(205F, 145F, 100F);
				}
				CtrlSW=7;  EnterSW=0; EnterCnt=0;
			}
			
			if (EnterSWB == 1) {  //「ー」Button
				// Minus: a stat drops only while it is above its floor PresetPrm[i], and the point
				// goes back to wkNowBonus. Indexes 0 to 10 follow Pow through Luc. For example,
				// Pow 12 with floor 10 becomes 11 and the bonus rises by 1.
				if (EnterSW==45 && InputPow>PresetPrm[0]) {InputPow--;wkNowBonus++;}
				if (EnterSW==46 && InputDex>PresetPrm[1]) {InputDex--;wkNowBonus++;}
				if (EnterSW==47 && InputQui>PresetPrm[2]) {InputQui--;wkNowBonus++;}
				if (EnterSW==48 && InputDur>PresetPrm[3]) {InputDur--;wkNowBonus++;}
				if (EnterSW==49 && InputVit>PresetPrm[4]) {InputVit--;wkNowBonus++;}
				if (EnterSW==50 && InputInt>PresetPrm[5]) {InputInt--;wkNowBonus++;}
				if (EnterSW==51 && InputMap>PresetPrm[6]) {InputMap--;wkNowBonus++;}
				if (EnterSW==52 && InputFai>PresetPrm[7]) {InputFai--;wkNowBonus++;}
				if (EnterSW==53 && InputSpp>PresetPrm[8]) {InputSpp--;wkNowBonus++;}
				if (EnterSW==54 && InputMen>PresetPrm[9]) {InputMen--;wkNowBonus++;}
				if (EnterSW==55 && InputLuc>PresetPrm[10]){InputLuc--;wkNowBonus++;}
				
				// A stat that is back at its floor returns to color Iro[0], while values still
				// above it keep Iro[3].
				if (InputPow==PresetPrm[0]) {GameObject.Find("GUIText38Pow").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];  }
				if (InputDex==PresetPrm[1]) {GameObject.Find("GUIText39Dex").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];  }
				if (InputQui==PresetPrm[2]) {GameObject.Find("GUIText40Qui").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];  }
				if (InputDur==PresetPrm[3]) {GameObject.Find("GUIText41Dur").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];  }
				if (InputVit==PresetPrm[4]) {GameObject.Find("GUIText42Vit").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];  }
				if (InputInt==PresetPrm[5]) {GameObject.Find("GUIText43Int").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];  }
				if (InputMap==PresetPrm[6]) {GameObject.Find("GUIText44Map").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];  }
				if (InputFai==PresetPrm[7]) {GameObject.Find("GUIText45Fai").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];  }
				if (InputSpp==PresetPrm[8]) {GameObject.Find("GUIText46Spp").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];  }
				if (InputMen==PresetPrm[9]) {GameObject.Find("GUIText47Men").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];  }
				if (InputLuc==PresetPrm[10]){GameObject.Find("GUIText48Luc").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];  }
				
				wkString=CMoji.HenMoji(""+wkNowBonus);
				// The label first goes back to GUIText37Pos. It moves to GUIText37Pos1 again below
				// only when no points remain and a class is available.
				CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GUIText37Bonus"), GUIText37Pos);
				if (wkString.Length==1) {
					GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text = "ボーナスポイント"+"\n"+"　　　 "+ wkString+" 　　　";
				}	else if (wkString.Length>=2) {
					GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text = "ボーナスポイント"+"\n"+"　　　"+ wkString+"　　　";
				}
			
				//就職相談ボタン書き換え
				GameObject.Find("GUIText65Auto").GetComponent<GUIText>().text= CMoji.HenMoji("就職相談（候補："+ClassCnt+"）");
				
				InsNouryokuMoji();
				InsNouryokuClassSW();     //クラス出現スイッチ
				InsNouryokuClassGUItext();//クラス出現リスト
				//クラス有無チェック
				ClassOK=0;
				for (int varI=0;varI<30;varI++) { ClassOK=ClassOK + ClassSW[varI]; }
				
				if (wkNowBonus<=0 && ClassOK>0) { 
					CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GUIText37Bonus"), GUIText37Pos1); 
				}
				if (wkNowBonus<=0 && ClassOK>0) {
					GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text = "決定";	
				}

				// EnterSWB is reset to 0 so the next stat press adds again.
				CtrlSW=7; EnterSW=0; EnterCnt=0; EnterSWB=0;
			}
		}
		
		//冒険者作成　基礎能力決定
		if (EnterSW==56 && EnterCnt>=KDB.KeyResponse) {
			// Confirming the abilities hides the ability panel objects at y=2000, disables
			// CameraSub and clears the job-advice counters. CtrlSW becomes 6, the same state the
			// economy choice leads to.
			ObjVisible (6); ObjVisible (7); ObjVisible (8); ObjSet(11);
			CPositionSet.KeyImageDepth(0);
			GameObject.Find("Cursor2").layer = 0; GameObject.Find("Cursor4").layer = 0;
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
			GameObject.Find("Cursor2").transform.position = new Vector3(0F, 135F, 100F);
			GameObject.Find("Cursor4").transform.position = new Vector3(0F, 135F, 100F);
			GameObject.Find("NryWaku").transform.position = new Vector3(0F, 2000F, -120F);
			GameObject.Find("NryEntr").transform.position = new Vector3(205F, 2000F, -125F);
			GameObject.Find("NryFrmt").transform.position = new Vector3(65F, 2000F, -125F);
			//　就職相談
			ClassCnt=0; ClassCntD=0; ClassWIx=0;
			CtrlSW=6; EnterSW=0; EnterCnt=0;
		}

		//冒険者作成　クラス選択画面への遷移
		if (EnterSW==57 && EnterCnt>=KDB.KeyResponse) {
			// Class selection: the ability panel moves to y=2000, the class cube comes to the
			// front and Cursor2 becomes visible on layer 9.
			ObjVisible (7); ObjSet(9);
			GameObject.Find("Cursor1").layer = 0;
			GameObject.Find("Cursor2").layer = 9;
			GameObject.Find("Cursor1").transform.position = new Vector3(0F, 135F, 100F);
			GameObject.Find("NryWaku").transform.position = new Vector3(0F, 2000F, -120F);
			GameObject.Find("NryEntr").transform.position = new Vector3(205F, 2000F, -125F);
			GameObject.Find("NryFrmt").transform.position = new Vector3(65F, 2000F, -125F);
			GameObject.Find("ClsCube").transform.position = new Vector3(0F, -16F, -120F);
			
			//表示切替
			GameObject.Find("GUIText50Class").GetComponent<GUIText>().text = "＊クラスを選んでください＊";
			InsNouryokuClassSW();     //クラス出現スイッチ
			InsNouryokuClassGUItext();//クラス出現リスト

			//↓カーソル位置決定
			for (int varI=0;varI<30;varI++) {
				if (ClassSW[varI]==1 && varI==0) {
					GameObject.Find("Cursor2").transform.position = new Vector3(-190F, 65F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==1) {
					GameObject.Find("Cursor2").transform.position = new Vector3(-190F, -15F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==2) {
					GameObject.Find("Cursor2").transform.position = new Vector3(-190F, -95F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==3) {
					GameObject.Find("Cursor2").transform.position = new Vector3(-190F, -175F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==4) {
					GameObject.Find("Cursor2").transform.position = new Vector3(-190F, -255F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==5) {
					GameObject.Find("Cursor2").transform.position = new Vector3(0F, 65F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==6) {
					GameObject.Find("Cursor2").transform.position = new Vector3(0F, -15F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==7) {
					GameObject.Find("Cursor2").transform.position = new Vector3(0F, -95F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==8) {
					GameObject.Find("Cursor2").transform.position = new Vector3(0F, -175F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==9) {
					GameObject.Find("Cursor2").transform.position = new Vector3(0F, -255F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==10) {
					GameObject.Find("Cursor2").transform.position = new Vector3(190F, 65F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==11) {
					GameObject.Find("Cursor2").transform.position = new Vector3(190F, -15F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==12) {
					GameObject.Find("Cursor2").transform.position = new Vector3(190F, -95F , -130F);
					break;
				} else if (ClassSW[varI]==1 && varI==13) {
					GameObject.Find("Cursor2").transform.position = new Vector3(190F, -175F , -130F);
					break;
				}
			}
			// CrSW 0 puts the cursor mode back to the class grid.
			CtrlSW=8; CrSW=0; EnterSW=0; EnterCnt=0;
		}

		//冒険者作成　能力値の書式を戻す
		if (EnterSW==58 && EnterCnt>=KDB.KeyResponse) {
			// Restoring the ability format returns to CtrlSW 7 with CrSW 4, after clearing the
			// job-advice index and the count of shown candidates.
			GameObject.Find("GUIText65Auto").GetComponent<GUIText>().text= CMoji.HenMoji("就職相談（候補："+ClassCnt+"）");
			InsNouryokuFormat();
			ClassCntD=0; ClassWIx=0;
			CtrlSW=7; CrSW=4;
			EnterSW=0; EnterCnt=0;
		}
		
		//冒険者作成　就職相談
		if (EnterSW==75 && EnterCnt>=KDB.KeyResponse) {
			// ClassAutoSetting does the job advice. EnterSW is cleared at once, so one press runs
			// it once.
			ClassAutoSetting();
			EnterSW=0; EnterCnt=0;
		}

		//冒険者作成　クラス選択
		if (EnterSW>=59 && EnterSW<=71 && EnterCnt>=KDB.KeyResponse) {
			//プレイヤーキャラクター　格納開始
			InsClassHPMPset();     //MAXHPMPのセット
			// Once the character is stored, the Matagi slots carry the creation values to
			// PcStatus01 with ID 1. MatagiFormat clears the old slots before they are refilled.
			InsPlayerCharacter();
			
			//処理完成後、PCStatus画面へ飛ぶ
			CPositionSet.MatagiFormat();
			// Slot layout: ItemShort[0..18] hold the ID, alignment, age, birthday, species, class,
			// the eleven stats, max HP and max MP. ItemInt[0..7] hold the record index, level, EP,
			// GP, economy, age choice and the two bonus values, and ItemString[0] holds the name.
			// Branch 301 reads the same layout back.
			UDB.Matagi.ID=1;
			UDB.Matagi.SceneName="Guild01";
			
			UDB.Matagi.ItemShort[0]=InputID;
			UDB.Matagi.ItemShort[1]=InputSeikak;
			UDB.Matagi.ItemShort[2]=InputAge;
			UDB.Matagi.ItemShort[3]=InputDay;
			UDB.Matagi.ItemShort[4]=InputSzkCD;
			UDB.Matagi.ItemShort[5]=InputClsCD;
			UDB.Matagi.ItemShort[6]=InputPow;
			UDB.Matagi.ItemShort[7]=InputDex;
			UDB.Matagi.ItemShort[8]=InputQui;
			UDB.Matagi.ItemShort[9]=InputDur;
			UDB.Matagi.ItemShort[10]=InputVit;
			UDB.Matagi.ItemShort[11]=InputInt;
			UDB.Matagi.ItemShort[12]=InputMap;
			UDB.Matagi.ItemShort[13]=InputFai;
			UDB.Matagi.ItemShort[14]=InputSpp;
			UDB.Matagi.ItemShort[15]=InputMen;
			UDB.Matagi.ItemShort[16]=InputLuc;
			UDB.Matagi.ItemShort[17]=InputMaxHP;
			UDB.Matagi.ItemShort[18]=InputMaxMP;
			
			UDB.Matagi.ItemInt[0]=InputCDB01;
			UDB.Matagi.ItemInt[1]=InputLv;
			UDB.Matagi.ItemInt[2]=InputEP;
			UDB.Matagi.ItemInt[3]=InputGP;
			UDB.Matagi.ItemInt[4]=wkSaveHinpu;
			UDB.Matagi.ItemInt[5]=wkSaveNenre;
			UDB.Matagi.ItemInt[6]=wkSaveBonus;
			UDB.Matagi.ItemInt[7]=wkNowBonus;
			UDB.Matagi.ItemString[0]=InputName;
			// BGMKeizoku is set to 1 for the PcStatus01 loads, while the town and title loads set
			// it to 0.
			KDB.BGMKeizoku = 1;
			Application.LoadLevel ("PcStatus01");
		}
		
		//冒険者作成　クラス選択戻る
		if (EnterSW==72 && EnterCnt>=KDB.KeyResponse) {
			// Back from class selection: the ability panel is restored. Every stat above its
			// species base in UDB01Szk is recolored with Iro[3], the same marking that plus
			// presses give.
			CPositionSet.KeyImageDepth(9);
			ObjVisible (8); ObjSet(6); ObjSet(7); ObjSet(8);
			// Precondition: InputSzkCD must be present in UDB01Szk.ID. Otherwise IndexOf returns
			// -1, and the array reads below would throw.
			int varIx=System.Array.IndexOf(UDB.UDB01Szk.ID, InputSzkCD);
			if (InputPow>UDB.UDB01Szk.Pow[varIx]) {GameObject.Find("GUIText38Pow").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
			if (InputDex>UDB.UDB01Szk.Dex[varIx]) {GameObject.Find("GUIText39Dex").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
			if (InputQui>UDB.UDB01Szk.Qui[varIx]) {GameObject.Find("GUIText40Qui").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
			if (InputDur>UDB.UDB01Szk.Dur[varIx]) {GameObject.Find("GUIText41Dur").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
			if (InputVit>UDB.UDB01Szk.Vit[varIx]) {GameObject.Find("GUIText42Vit").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
			if (InputInt>UDB.UDB01Szk.Int[varIx]) {GameObject.Find("GUIText43Int").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
			if (InputMap>UDB.UDB01Szk.Map[varIx]) {GameObject.Find("GUIText44Map").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
			if (InputFai>UDB.UDB01Szk.Fai[varIx]) {GameObject.Find("GUIText45Fai").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
			if (InputSpp>UDB.UDB01Szk.Spp[varIx]) {GameObject.Find("GUIText46Spp").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
			if (InputMen>UDB.UDB01Szk.Men[varIx]) {GameObject.Find("GUIText47Men").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
			if (InputLuc>UDB.UDB01Szk.Luc[varIx]) {GameObject.Find("GUIText48Luc").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];  }
			
			GameObject.Find("GUIText50Class").GetComponent<GUIText>().text = "── 選択可能クラス ──";
			
			GameObject.Find("NryWaku").transform.position = new Vector3(0F, -16F, -120F);
			GameObject.Find("Cursor2").transform.position = new Vector3(-215F, 145F, -130F);
			GameObject.Find("NryEntr").transform.position = new Vector3(205F, 145F, -125F);
			GameObject.Find("NryFrmt").transform.position = new Vector3(65F, 145F, -125F);
			GameObject.Find("ClsCube").transform.position = new Vector3(0F, 2000F, -120F);
			InsNouryokuClassSW();     //クラス出現スイッチ
			InsNouryokuClassGUItext();//クラス出現リスト
			//　就職相談
			ClassCntD=0; ClassWIx=0;
			CtrlSW=7; EnterSW=0; EnterCnt=0;
			
			//就職相談ボタンテキスト変更
			ClassJokeiChk();
			// ClassJokeiChk runs just before this label so it shows the refreshed ClassCnt.
			GameObject.Find("GUIText65Auto").GetComponent<GUIText>().text = CMoji.HenMoji("就職相談（候補："+ClassCnt+"）");
		}
		
		//ギャラリー　冒険者を選んでPcStatusへ
		if (EnterSW>=101 && EnterSW <=106 && EnterCnt>=KDB.KeyResponse) {
			// Rows 101 to 106 are the six visible list rows, and row n reads HnListStr[HnListPos +
			// (n - 101)]. For example, page start 6 with row 103 reads element 8. The list mode
			// sets Matagi.ID: CtrlSW 10 gives 3, 11 gives 4 and 13 gives 5.
			CPositionSet.MatagiFormat();
			if (CtrlSW==10) { UDB.Matagi.ID=3;}
			if (CtrlSW==11) { UDB.Matagi.ID=4;}
			if (CtrlSW==13) { UDB.Matagi.ID=5;}
			UDB.Matagi.SceneName="Guild01";
			if (EnterSW==101) {UDB.Matagi.ItemShort[0]=short.Parse(HnListStr[HnListPos]);}
			if (EnterSW==102) {UDB.Matagi.ItemShort[0]=short.Parse(HnListStr[HnListPos+1]);}
			if (EnterSW==103) {UDB.Matagi.ItemShort[0]=short.Parse(HnListStr[HnListPos+2]);}
			if (EnterSW==104) {UDB.Matagi.ItemShort[0]=short.Parse(HnListStr[HnListPos+3]);}
			if (EnterSW==105) {UDB.Matagi.ItemShort[0]=short.Parse(HnListStr[HnListPos+4]);}
			if (EnterSW==106) {UDB.Matagi.ItemShort[0]=short.Parse(HnListStr[HnListPos+5]);}
			// The page start and row code are sent so the -12 return can restore the same page and
			// cursor row.
			UDB.Matagi.ItemShort[1]=HnListPos;
			UDB.Matagi.ItemShort[2]=(short)EnterSW;
		
			// For class change, the row code also goes into ItemInt[7], which the 129 and 302/303
			// branches read back.
			if (CtrlSW==13) {UDB.Matagi.ItemInt [7]=EnterSW;}			
			KDB.BGMKeizoku = 1;
			Application.LoadLevel("PcStatus01");
		}
		
		//ギャラリー「戻る」
		if (EnterSW==107 || EnterSW==177) {
		// Gallery back (107 or 177) erases the list, restores the main menu frame positions and
		// layers, and clears the list highlight with ItiranHyouColorCng(-1).
		if (EnterCnt >= KDB.KeyResponse) {

				//文字表示
				GameObject.Find ("GUIText00").GetComponent<GUIText> ().text = "冒険者ギルド";
				GameObject.Find ("GUIText00").layer = 0;
				GameObject.Find ("GdTlWaku").layer = 0;
				CPositionSet.KeyImageDepth (0);
				GameObject.Find ("Script_Itiran").SendMessage ("ItiranEraser");
				ObjSet (1); 
				ObjSet (10);	

				//枠位置初期化
				GameObject.Find ("GdMnWaku").transform.position = new Vector3 (0F, 110F, -15F);
				GameObject.Find ("GdMnWakuHG").transform.position = new Vector3 (0F, 110F, -11F);
				GameObject.Find ("Cursor1").transform.position = new Vector3 (-90F, 220F, -100F);
				GameObject.Find ("GdSnWaku").transform.position = new Vector3 (0F, 100F, -15F);
				GameObject.Find ("GdTlWaku").transform.position = new Vector3 (0F, 295F, -110F);
				GameObject.Find ("GdHaikei").transform.position = new Vector3 (0F, 100F, -5F);
				GameObject.Find ("PNmWk").transform.position = new Vector3 (0F, -205F, -15F);

				CtrlSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
				ItiranHyouColorCng (-1);
		}
		}
		
		//表示  個人をクリックしたときの挙動を定義
		if (EnterSW >= 108 && EnterSW <= 113 && EnterCnt >= KDB.KeyResponse) {
			// Rename: same row-to-element mapping, with InputCDB01 found by IndexOf on CDB01PC.ID.
			// The current name is preloaded into wkNameArea for editing, and CtrlSW 15 is the
			// rename entry screen.
			if (CtrlSW==12) {  //名前の変更
				InsCDBInitialize ();
				if (EnterSW == 108) {InputID = short.Parse (HnListStr[HnListPos]);  }
				if (EnterSW == 109) {InputID = short.Parse (HnListStr[HnListPos+1]);}
				if (EnterSW == 110) {InputID = short.Parse (HnListStr[HnListPos+2]);}
				if (EnterSW == 111) {InputID = short.Parse (HnListStr[HnListPos+3]);}
				if (EnterSW == 112) {InputID = short.Parse (HnListStr[HnListPos+4]);}
				if (EnterSW == 113) {InputID = short.Parse (HnListStr[HnListPos+5]);}
				//冒険者の情報
				InputCDB01=System.Array.IndexOf(CDB.CDB01PC.ID, InputID);
				//画面遷移
				ObjSet(2);
				GameObject.Find("GUIText07NameIn").layer = 10;
				GameObject.Find("GUIText08Enter").layer = 10;
				GameObject.Find("GUIText09Cancel").layer = 10;
				GameObject.Find("Cursor5").layer = 9;
				GameObject.Find("Cursor1").layer = 10;
				GameObject.Find("NameCube").layer = 10;
				GameObject.Find("NameWaku1").layer = 10;
				GameObject.Find("Cursor5").GetComponent<Renderer>().material.color = (Color)KDB.Iro[15]; 
				GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 60F , 100F);
				GameObject.Find("NameCube").transform.position = new Vector3(0F, 140F , -110F);
				GameObject.Find("NameWaku1").transform.position = new Vector3(0F, 140F, -15F);
				wkNameArea = CDB.CDB01PC.Name[InputCDB01];
				CtrlSW=15; EnterSW=0; EnterCnt=0; wkNameFocus=0;
			}
			// Reorder, first pick: the ID goes into InputID, its record index into InputCDB01 and
			// its display number into InputPow, so the stat fields serve as scratch here. Message
			// 6 follows, and closing it sets CtrlSW 16 to choose the partner.
			if (CtrlSW==14) {  //表示順変更　1人目
				InsCDBInitialize ();
				if (EnterSW == 108) {InputID = short.Parse (HnListStr[HnListPos]);   ItiranHyouColorCng (HnListPos);}
				if (EnterSW == 109) {InputID = short.Parse (HnListStr[HnListPos+1]); ItiranHyouColorCng (HnListPos);}
				if (EnterSW == 110) {InputID = short.Parse (HnListStr[HnListPos+2]); ItiranHyouColorCng (HnListPos);}
				if (EnterSW == 111) {InputID = short.Parse (HnListStr[HnListPos+3]); ItiranHyouColorCng (HnListPos);}
				if (EnterSW == 112) {InputID = short.Parse (HnListStr[HnListPos+4]); ItiranHyouColorCng (HnListPos);}
				if (EnterSW == 113) {InputID = short.Parse (HnListStr[HnListPos+5]); ItiranHyouColorCng (HnListPos);}
				//冒険者の情報
				InputCDB01 =System.Array.IndexOf(CDB.CDB01PC.ID, InputID);
				InputPow = CDB.CDB01PC.DispNo[InputCDB01];
				EnterSW=998; EnterCnt=0; ErrorSW=6;
			}
			// Reorder, partner pick: the ID goes into InputDex, the record index into InputQui and
			// the display number into InputDur. Picking the same adventurer twice gives error 8,
			// which returns to the first pick (CtrlSW 14).
			if (CtrlSW==16) {  //入れ替え
				if (EnterSW == 108) {InputDex = short.Parse (HnListStr[HnListPos]);}
				if (EnterSW == 109) {InputDex = short.Parse (HnListStr[HnListPos+1]);}
				if (EnterSW == 110) {InputDex = short.Parse (HnListStr[HnListPos+2]);}
				if (EnterSW == 111) {InputDex = short.Parse (HnListStr[HnListPos+3]);}
				if (EnterSW == 112) {InputDex = short.Parse (HnListStr[HnListPos+4]);}
				if (EnterSW == 113) {InputDex = short.Parse (HnListStr[HnListPos+5]);}
				//同じ冒険者を選んだかチェック
				if (InputID == InputDex ) {
					EnterSW=998; EnterCnt=0; ErrorSW=8;
					return;
				}
				//入れ替え先の冒険者の情報
				InputQui =(short)System.Array.IndexOf(CDB.CDB01PC.ID, InputDex);
				InputDur = CDB.CDB01PC.DispNo[InputQui];
				ItiranHyouColorCng (-1);
				//表示番号入れ替え
				CDB.CDB01PC.DispNo[InputCDB01] = InputDur;
				CDB.CDB01PC.DispNo[InputQui] = InputPow;
				CPositionSet.ManualSaveSort("1");      //★オートセーブ
				//再表示
				HnListSnd = CKansu.PcList(0);
				HnListStr = HnListSnd.Split (',');
				HnListLen = (short)HnListStr.Length;
				GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", "1," + HnListPos + "," + HnListSnd);
				EnterSW=998; EnterCnt=0; ErrorSW=7;
			}
		}
		
		//名前の変更　決定
		if (EnterSW==114 && EnterCnt>=KDB.KeyResponse) {
			//未入力
			if (wkNameArea==string.Empty || wkNameArea==null) {
				// An empty or null name gives error 5, and closing it returns to EnterSW 0.
				ErrorSW=5;
				EnterSW=998; return;
			}
			//重複チェック
			wkNameArea1 = CMoji.HenMoji(wkNameArea);
			DoumeiCheck();
			// Only ErrorSW 1 is changed to 4. It shows the same GMsg01, but closing it goes to
			// EnterSW 0 instead of 11, which would reopen the creation name screen.
			if (ErrorSW==1) {
				ErrorSW=4;
				EnterSW=998; return;
			}

			//冒険者の変更処理
			CDB.CDB01PC.Name[InputCDB01] = wkNameArea1;
			CPositionSet.ManualSaveSort("1");      //★オートセーブ
			// After saving, EnterSW 115 with the count preset makes the return branch just below
			// run in this same frame.
			EnterSW=115; EnterCnt=KDB.KeyResponse;
		}

		//名前の変更　戻る
		if (EnterSW==115 && EnterCnt>=KDB.KeyResponse) {
			ObjVisible (2);
			GameObject.Find("Cursor5").layer = 10;
			GameObject.Find("Cursor1").layer = 0;
			GameObject.Find("NameCube").layer = 0;
			GameObject.Find("NameWaku1").layer = 0;
			GameObject.Find("Cursor1").transform.position = new Vector3(-90F, 140F, 100F);
			GameObject.Find("NameWaku1").transform.position = new Vector3(0F, 140F, 100F);
			GameObject.Find("NameCube").transform.position = new Vector3(0F, 140F, 110F);
			
			// EnterSW 14 with the count preset lets the gallery branch rebuild the rename list on
			// the next frame that no key press cuts short. That rebuild also sets CtrlSW 12 again.
			CtrlSW=12; EnterSW=14; EnterCnt=KDB.KeyResponse;
			wkNameArea=string.Empty; wkNameArea1=string.Empty;
		}

		//転職　クラス決定、ステータスへ戻る
		if (EnterSW>=116 && EnterSW<=128 && EnterCnt>=KDB.KeyResponse) {
			// Class change confirm (116 to 128): HP/MP and the class are applied, then PcStatus01
			// loads.
			ClassChangeHPMPset();
			ClassChangePc();
			KDB.BGMKeizoku = 1;
			Application.LoadLevel ("PcStatus01");
		}

		//クラスチェンジ「やめる」ボタン
		if (EnterSW==129) {
			// Cancel class change: ItemInt[7] is copied to a local before MatagiFormat clears the
			// slots. It is then stored as ItemShort[2], the cursor row code that the -12 return
			// reads.
			short wkBonus5=(short)UDB.Matagi.ItemInt [7];
			CPositionSet.MatagiFormat();
			UDB.Matagi.ID=5;
			UDB.Matagi.ItemShort[0]=InputID;
			UDB.Matagi.ItemShort[1]=HnListPos;
			UDB.Matagi.ItemShort[2]=wkBonus5;
			KDB.BGMKeizoku = 1;
			Application.LoadLevel("PcStatus01");
		}
		
		
		//**************************************** EnterCheck後処理

		//（１）転職結果の反映
		if (EnterSW==300) {
			//CDB読み出し PC
			InputCDB01=System.Array.IndexOf(CDB.CDB01PC.ID, UDB.Matagi.ItemShort[0]);
			// Result of the class change, written back from the layout set up for Matagi.ID 19.
			// Here ItemInt[4] and [5] carry current HP and MP, not economy and age as in creation.
			CDB.CDB01PC.Age[InputCDB01]=UDB.Matagi.ItemShort[2];
			CDB.CDB01PC.Day[InputCDB01]=UDB.Matagi.ItemShort[3];
			CDB.CDB01PC.ClsCD[InputCDB01]=UDB.Matagi.ItemShort[5];
			CDB.CDB01PC.Pow[InputCDB01]=UDB.Matagi.ItemShort[6];
			CDB.CDB01PC.Dex[InputCDB01]=UDB.Matagi.ItemShort[7];
			CDB.CDB01PC.Qui[InputCDB01]=UDB.Matagi.ItemShort[8];
			CDB.CDB01PC.Dur[InputCDB01]=UDB.Matagi.ItemShort[9];
			CDB.CDB01PC.Vit[InputCDB01]=UDB.Matagi.ItemShort[10];
			CDB.CDB01PC.Int[InputCDB01]=UDB.Matagi.ItemShort[11];
			CDB.CDB01PC.Map[InputCDB01]=UDB.Matagi.ItemShort[12];
			CDB.CDB01PC.Fai[InputCDB01]=UDB.Matagi.ItemShort[13];
			CDB.CDB01PC.Spp[InputCDB01]=UDB.Matagi.ItemShort[14];
			CDB.CDB01PC.Men[InputCDB01]=UDB.Matagi.ItemShort[15];
			CDB.CDB01PC.Luc[InputCDB01]=UDB.Matagi.ItemShort[16];
			CDB.CDB01PC.MaxHP[InputCDB01]=UDB.Matagi.ItemShort[17];
			CDB.CDB01PC.MaxMP[InputCDB01]=UDB.Matagi.ItemShort[18];
			CDB.CDB01PC.Lv[InputCDB01]=UDB.Matagi.ItemInt[1];
			CDB.CDB01PC.EP[InputCDB01]=UDB.Matagi.ItemInt[2];
			CDB.CDB01PC.NowHP[InputCDB01]=(short)UDB.Matagi.ItemInt[4];
			CDB.CDB01PC.NowMP[InputCDB01]=(short)UDB.Matagi.ItemInt[5];
			
			// The page start comes back from ItemInt[6].
			HnListPos=(short)UDB.Matagi.ItemInt[6]; //ページが飛ぶことを防止
			//装備解除
			if (UDB.Matagi.ItemShort[19] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 1);}
			if (UDB.Matagi.ItemShort[20] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 2);}
			if (UDB.Matagi.ItemShort[21] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 3);}
			if (UDB.Matagi.ItemShort[22] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 4);}
			if (UDB.Matagi.ItemShort[23] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 5);}
			if (UDB.Matagi.ItemShort[24] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 6);}
			if (UDB.Matagi.ItemShort[25] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 7);}
			if (UDB.Matagi.ItemShort[26] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 8);}
			if (UDB.Matagi.ItemShort[27] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 9);}
			if (UDB.Matagi.ItemShort[28] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 10);}
			CDBSort.CDB02SoubiGen(CDB.CDB01PC.ID[InputCDB01]);
			
			// The 302/303 branch further down runs in this same frame, because Update reaches it
			// after this point.
			EnterSW=303; EnterCnt=0;
		}

		//（２）ステータス画面からの戻り
		if (EnterSW==301) {
			//パラメータ格納
			InputID=UDB.Matagi.ItemShort[0];
			// Branch 301 unpacks the creation layout that was written before loading PcStatus01,
			// so the working fields again match what was sent.
			InputSeikak=UDB.Matagi.ItemShort[1];
			InputAge=UDB.Matagi.ItemShort[2];
			InputDay=UDB.Matagi.ItemShort[3];
			InputSzkCD=UDB.Matagi.ItemShort[4];
			InputClsCD=UDB.Matagi.ItemShort[5];
			InputPow=UDB.Matagi.ItemShort[6];
			InputDex=UDB.Matagi.ItemShort[7];
			InputQui=UDB.Matagi.ItemShort[8];
			InputDur=UDB.Matagi.ItemShort[9];
			InputVit=UDB.Matagi.ItemShort[10];
			InputInt=UDB.Matagi.ItemShort[11];
			InputMap=UDB.Matagi.ItemShort[12];
			InputFai=UDB.Matagi.ItemShort[13];
			InputSpp=UDB.Matagi.ItemShort[14];
			InputMen=UDB.Matagi.ItemShort[15];
			InputLuc=UDB.Matagi.ItemShort[16];
			InputMaxHP=UDB.Matagi.ItemShort[17];
			InputMaxMP=UDB.Matagi.ItemShort[18];
			InputCDB01=UDB.Matagi.ItemInt[0];
			InputLv=UDB.Matagi.ItemInt[1];
			InputEP=UDB.Matagi.ItemInt[2];
			InputGP=UDB.Matagi.ItemInt[3];
			wkSaveHinpu=UDB.Matagi.ItemInt[4];
			wkSaveNenre=UDB.Matagi.ItemInt[5];
			wkSaveBonus=UDB.Matagi.ItemInt[6];
			wkNowBonus=  UDB.Matagi.ItemInt[7];
			InputName=UDB.Matagi.ItemString[0];
			wkNameArea=UDB.Matagi.ItemString[0];
			wkNameArea1=UDB.Matagi.ItemString[0];

			// ID 11 returns to the main menu. ID 12 rebuilds class selection, and ID 13 goes to
			// the main menu. In both of those cases the records for InputID in tables 1, 2, 3 and
			// 7 are deleted.
			if (UDB.Matagi.ID==11) {
				CtrlSW=0;
			}
			//クラス選択へ戻る
			if (UDB.Matagi.ID==12) {
				GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
				ObjVisible (1); ObjSet(6); ObjSet(9); CPositionSet.KeyImageDepth(9);
				GameObject.Find("Cursor2").layer = 9;
				GameObject.Find("Cursor1").transform.position = new Vector3(0F, 135F, 100F);
				GameObject.Find("ClsCube").transform.position = new Vector3(0F, -16F, -120F);
				GameObject.Find("GdSnWaku").transform.position = new Vector3(0F, 140F, 100F);
				GameObject.Find("GUIText50Class").GetComponent<GUIText>().text = "＊クラスを選んでください＊";
				InsNouryokuMae(); InsNouryokuMoji(); InsNouryokuClassSW(); InsNouryokuClassGUItext();
				for (int varI=0;varI<30;varI++) {
					// The same first-eligible-class grid placement as in class selection, using
					// ClassSW value 1.
					if (ClassSW[varI]==1) {    //最初の一つにカーソル移動
						if (varI==0) {  GameObject.Find("Cursor2").transform.position = new Vector3(-190F, 65F , -130F);
						} else if (varI==1) {  GameObject.Find("Cursor2").transform.position = new Vector3(-190F, -15F , -130F);
						} else if (varI==2) {  GameObject.Find("Cursor2").transform.position = new Vector3(-190F, -95F , -130F);
						} else if (varI==3) {  GameObject.Find("Cursor2").transform.position = new Vector3(-190F, -175F , -130F);
						} else if (varI==4) {  GameObject.Find("Cursor2").transform.position = new Vector3(-190F, -255F , -130F);
						} else if (varI==5) {  GameObject.Find("Cursor2").transform.position = new Vector3(0F, 65F , -130F);
						} else if (varI==6) {  GameObject.Find("Cursor2").transform.position = new Vector3(0F, -15F , -130F);
						} else if (varI==7) {  GameObject.Find("Cursor2").transform.position = new Vector3(0F, -95F , -130F);
						} else if (varI==8) {  GameObject.Find("Cursor2").transform.position = new Vector3(0F, -175F , -130F);
						} else if (varI==9) {  GameObject.Find("Cursor2").transform.position = new Vector3(0F, -255F , -130F);
						} else if (varI==10) {  GameObject.Find("Cursor2").transform.position = new Vector3(190F, 65F , -130F);
						} else if (varI==11) {  GameObject.Find("Cursor2").transform.position = new Vector3(190F, -15F , -130F);
						} else if (varI==12) {  GameObject.Find("Cursor2").transform.position = new Vector3(190F, -95F , -130F);
						} else if (varI==13) {  GameObject.Find("Cursor2").transform.position = new Vector3(190F, -175F , -130F);
						}
						break;
					}
				}

				CDBSort.CDB01Delete(InputID);
				CDBSort.CDB02Delete(InputID);
				CDBSort.CDB03Delete(InputID);
				CDBSort.CDB07Delete(InputID);
				CtrlSW=8;
			}
			if (UDB.Matagi.ID==13) {
				CDBSort.CDB01Delete(InputID); CDBSort.CDB02Delete(InputID); CDBSort.CDB03Delete(InputID);CDBSort.CDB07Delete(InputID);
				CtrlSW=0;
			}
			// Tables 1, 2, 3 and 7 are saved for every Matagi.ID that reaches this branch, and the
			// slots are then cleared.
			CPositionSet.ManualSaveSort("1,2,3,7");      //★オートセーブ
			CPositionSet.MatagiFormat();
			EnterSW=0; EnterCnt=0;
		}

		//転職　クラス選択画面へ
		if (EnterSW>=302 && EnterSW<=303) {
			// ItemInt[7] is read before InsCDBInitialize and MatagiFormat, which would otherwise
			// lose it.
			short wkBonus=(short)UDB.Matagi.ItemInt [7];
			//CDB読み出し PC
			InsCDBInitialize (); 
			// Precondition: the ID in ItemShort[0] must exist in CDB01PC.ID, because every read
			// below uses the index IndexOf returns.
			InputCDB01=System.Array.IndexOf(CDB.CDB01PC.ID, UDB.Matagi.ItemShort[0]);
			InputID=UDB.Matagi.ItemShort[0];
			InputName=CDB.CDB01PC.Name[InputCDB01];
			InputLv=CDB.CDB01PC.Lv[InputCDB01];
			InputSeikak=CDB.CDB01PC.Seikak[InputCDB01];
			InputAge=CDB.CDB01PC.Age[InputCDB01];
			InputDay=CDB.CDB01PC.Day[InputCDB01];
			InputSzkCD=CDB.CDB01PC.SzkCD[InputCDB01];
			InputClsCD=CDB.CDB01PC.ClsCD[InputCDB01];
			InputEP=CDB.CDB01PC.EP[InputCDB01];
			InputGP=CDB.CDB01PC.GP[InputCDB01];
			InputPow=CDB.CDB01PC.Pow[InputCDB01];
			InputDex=CDB.CDB01PC.Dex[InputCDB01];
			InputQui=CDB.CDB01PC.Qui[InputCDB01];
			InputDur=CDB.CDB01PC.Dur[InputCDB01];
			InputVit=CDB.CDB01PC.Vit[InputCDB01];
			InputInt=CDB.CDB01PC.Int[InputCDB01];
			InputMap=CDB.CDB01PC.Map[InputCDB01];
			InputFai=CDB.CDB01PC.Fai[InputCDB01];
			InputSpp=CDB.CDB01PC.Spp[InputCDB01];
			InputMen=CDB.CDB01PC.Men[InputCDB01];
			InputLuc=CDB.CDB01PC.Luc[InputCDB01];
			InputMaxHP=CDB.CDB01PC.MaxHP[InputCDB01];
			InputNowHP=CDB.CDB01PC.NowHP[InputCDB01];
			InputMaxMP=CDB.CDB01PC.MaxMP[InputCDB01];
			InputNowMP=CDB.CDB01PC.NowMP[InputCDB01];
			CPositionSet.MatagiFormat();			
			
			// Matagi.ID 19 uses the creation layout, except that ItemInt[4] and [5] hold current
			// HP and MP and ItemInt[6] holds the page start. This is the layout branch 300 reads
			// back.
			UDB.Matagi.ID=19; UDB.Matagi.SceneName="Guild01";
			UDB.Matagi.ItemShort[0]=InputID;
			UDB.Matagi.ItemShort[1]=InputSeikak;
			UDB.Matagi.ItemShort[2]=InputAge;
			UDB.Matagi.ItemShort[3]=InputDay;
			UDB.Matagi.ItemShort[4]=InputSzkCD;
			UDB.Matagi.ItemShort[5]=InputClsCD;
			UDB.Matagi.ItemShort[6]=InputPow;
			UDB.Matagi.ItemShort[7]=InputDex;
			UDB.Matagi.ItemShort[8]=InputQui;
			UDB.Matagi.ItemShort[9]=InputDur;
			UDB.Matagi.ItemShort[10]=InputVit;
			UDB.Matagi.ItemShort[11]=InputInt;
			UDB.Matagi.ItemShort[12]=InputMap;
			UDB.Matagi.ItemShort[13]=InputFai;
			UDB.Matagi.ItemShort[14]=InputSpp;
			UDB.Matagi.ItemShort[15]=InputMen;
			UDB.Matagi.ItemShort[16]=InputLuc;
			UDB.Matagi.ItemShort[17]=InputMaxHP;
			UDB.Matagi.ItemShort[18]=InputMaxMP;
			UDB.Matagi.ItemInt[0]=InputCDB01;
			UDB.Matagi.ItemInt[1]=InputLv;
			UDB.Matagi.ItemInt[2]=InputEP;
			UDB.Matagi.ItemInt[3]=InputGP;
			UDB.Matagi.ItemInt[4]=InputNowHP;
			UDB.Matagi.ItemInt[5]=InputNowMP;
			UDB.Matagi.ItemInt[6]=HnListPos;
			UDB.Matagi.ItemInt[7]=wkBonus;
			UDB.Matagi.ItemString[0]=InputName;
			//★ここでも、装備解除判定
			ClassChangeSoubiCheck();

			// The class selection screen is set up again with the class change title and CameraSub
			// on.
			GameObject.Find("GUIText00").GetComponent<GUIText>().text = "転職する";
			GameObject.Find("GUIText50Class").GetComponent<GUIText>().text = "＊クラスを選んでください＊";
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
			ObjVisible (1); ObjSet(6); ObjSet(9); CPositionSet.KeyImageDepth(9);
			GameObject.Find("Cursor1").layer = 0;
			GameObject.Find("Cursor2").layer = 9;
			GameObject.Find("Cursor1").transform.position = new Vector3(0F, 135F, 100F);
			GameObject.Find("NryWaku").transform.position = new Vector3(0F, 2000F, -120F);
			GameObject.Find("NryEntr").transform.position = new Vector3(205F, 2000F, -125F);
			GameObject.Find("NryFrmt").transform.position = new Vector3(65F, 2000F, -125F);
			GameObject.Find("ClsCube").transform.position = new Vector3(0F, -16F, -120F);
			
			InsNouryokuMae();
			InsNouryokuMoji();
			//表示切替
			InsNouryokuClassSW();     //クラス出現スイッチ
			InsNouryokuClassGUItext();//クラス出現リスト
			//↓カーソル位置決定
			for (int varI=0;varI<30;varI++) {
				// In this class change path the cursor looks for the first entry with ClassSW
				// equal to 2, while creation looks for 1. The grid positions are the same.
				if (ClassSW[varI]==2) {    //最初の一つにカーソル移動
					if (varI==0) { GameObject.Find("Cursor2").transform.position = new Vector3(-190F, 65F , -130F);
					} else if (varI==1) {  GameObject.Find("Cursor2").transform.position = new Vector3(-190F, -15F , -130F);
					} else if (varI==2) {  GameObject.Find("Cursor2").transform.position = new Vector3(-190F, -95F , -130F);
					} else if (varI==3) {  GameObject.Find("Cursor2").transform.position = new Vector3(-190F, -175F , -130F);
					} else if (varI==4) {  GameObject.Find("Cursor2").transform.position = new Vector3(-190F, -255F , -130F);
					} else if (varI==5) {  GameObject.Find("Cursor2").transform.position = new Vector3(0F, 65F , -130F);
					} else if (varI==6) {  GameObject.Find("Cursor2").transform.position = new Vector3(0F, -15F , -130F);
					} else if (varI==7) {  GameObject.Find("Cursor2").transform.position = new Vector3(0F, -95F , -130F);
					} else if (varI==8) {  GameObject.Find("Cursor2").transform.position = new Vector3(0F, -175F , -130F);
					} else if (varI==9) {  GameObject.Find("Cursor2").transform.position = new Vector3(0F, -255F , -130F);
					} else if (varI==10) {  GameObject.Find("Cursor2").transform.position = new Vector3(190F, 65F , -130F);
					} else if (varI==11) {  GameObject.Find("Cursor2").transform.position = new Vector3(190F, -15F , -130F);
					} else if (varI==12) {  GameObject.Find("Cursor2").transform.position = new Vector3(190F, -95F , -130F);
					} else if (varI==13) {  GameObject.Find("Cursor2").transform.position = new Vector3(190F, -175F , -130F);
					}
					break;
				}
			} 
			// CtrlSW 17 is the class selection state for class change.
			CtrlSW=17; EnterSW=0; EnterCnt=0;
		} 	
		
		//セーブして完了メッセージへ
		if (EnterSW==304) {
			// Tables 1 and 2 are saved, then message 9 (GMsg07) is shown. Closing it sets CtrlSW
			// 13, and while it is shown Cursor5 is recolored with Iro[15].
			CPositionSet.ManualSaveSort("1,2");      //★オートセーブ
			EnterSW=998; ErrorSW=9;
		}
		
		
		//エラー画面　フェードアウト
		if (EnterSW==991) {
			// ErrorSW 12 marks this faded error, so closing it calls HaikeiDisplay(3) and puts
			// back the screen saved in CtrlSWSv.
			ErrorSW=12;
			// Same fade formula as the help button and the town exit, applied to object group 1.
			float wkZibou = (KDB.KeyResponse-EnterCnt)*6.2F;
			if (wkZibou <=0) wkZibou=0;
			if ((EnterCnt+40)>=KDB.KeyResponse) {
				CPositionSet.ObjFadeOut(1, wkZibou);
			}
			
			if (EnterCnt>=KDB.KeyResponse) {
				GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
				HaikeiDisplay(2);
				CtrlSWSv=CtrlSW;
				EnterSW=0; EnterCnt=0;
			}
		}
		
		//エラー画面　表示
		if (EnterSW==998) {
			// Errors 2 and 5 pick their text at random. CreRan(0, 2) indexes the three-element
			// array of messages.
			string[] wkErrorMsg = new string[3] {GMsg02a, GMsg02b, GMsg02c};
			short varI = CRan.CreRan (0, 2);
			
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
			GameObject.Find("ErrCube").transform.position = new Vector3(0F, 90F, 120F);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0F, 5F, 110F);
			
			if (ErrorSW==1 || ErrorSW==4) {
				GameObject.Find("ErrText").GetComponent<GUIText>().text = GMsg01; wkNameFocus=0;
			} else if (ErrorSW==2 || ErrorSW==5) {
				GameObject.Find("ErrText").GetComponent<GUIText>().text = wkErrorMsg[varI]; wkNameFocus=0;
			} else if (ErrorSW==3) {
				GameObject.Find("ErrText").GetComponent<GUIText>().text = GMsg03;
			} else if (ErrorSW==6) {
				GameObject.Find("ErrText").GetComponent<GUIText>().text = GMsg04;
			} else if (ErrorSW==7) {
				GameObject.Find("ErrText").GetComponent<GUIText>().text = GMsg05;
			} else if (ErrorSW==8) {
				GameObject.Find("ErrText").GetComponent<GUIText>().text = GMsg06;
			} else if (ErrorSW==9) {
				GameObject.Find("ErrText").GetComponent<GUIText>().text = GMsg07;
			} else if (ErrorSW==10) {
				GameObject.Find("ErrText").GetComponent<GUIText>().text = GMsg08;
			} else if (ErrorSW==11) {
				GameObject.Find("ErrText").GetComponent<GUIText>().text = GMsg09;
			} else if (ErrorSW==13) {
				GameObject.Find("ErrText").GetComponent<GUIText>().text = GMsg10;
			}
			// The text is positioned at ErrTP after its content is set.
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("ErrText"), ErrTP); 

			// Error 8 also clears the list highlight left by the first reorder pick.
			if (ErrorSW==8) {ItiranHyouColorCng (-1);}
			if (ErrorSW==9) {GameObject.Find("Cursor5").GetComponent<Renderer>().material.color = (Color)KDB.Iro[15]; }
			
			// EnterSW is cleared so the message is set up only once. The dialog stays open until
			// EnterSW becomes 999.
			EnterSW=0; EnterCnt=0;
		}
		
		//エラー画面　戻る
		if (EnterSW==999 && EnterCnt>=KDB.KeyResponse) {
			// Closing moves ErrCube and ErrPoint to y=2000 and the text offset to -99, then
			// disables ErrCamera.
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
			GameObject.Find("ErrCube").transform.position = new Vector3(0F, 2000F, 120F);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0F, 2000F, 110F);
			GameObject.Find("ErrText").GetComponent<GUIText>().pixelOffset = new Vector2(-99F, -99F);
			
			// Routing table after closing: errors 1 and 2 reopen the name screen through EnterSW
			// 11. Errors 6, 7, 8, 9, 10, 11 and 12 also set the next CtrlSW, and the rest return
			// to EnterSW 0.
			if (ErrorSW==1) {
				EnterSW=11;
			}
			if (ErrorSW==2) {
				EnterSW=11;
			}
			if (ErrorSW==3) {
				EnterSW=0;
			}
			if (ErrorSW==4) {
				EnterSW=0;
			}
			if (ErrorSW==5) {
				EnterSW=0;
			}
			if (ErrorSW==6) {
				EnterSW=0; CtrlSW=16;  //入れ替え先の選択へ
			}
			if (ErrorSW==7) {
				EnterSW=0; CtrlSW=14;
			}
			if (ErrorSW==8) {
				EnterSW=0; CtrlSW=14;
			}
			if (ErrorSW==9) {
				EnterSW=0; CtrlSW=13;
			}
			if (ErrorSW==10) {
				EnterSW=0; CtrlSW=0;
			}
			if (ErrorSW==11) {
				EnterSW=0; CtrlSW=0;
			}
			// HaikeiDisplay(3) pairs with HaikeiDisplay(2), which ran when the faded error opened.
			if (ErrorSW==12) {
				HaikeiDisplay(3);
			}
			if (ErrorSW==12) {
				EnterSW=0; CtrlSW=CtrlSWSv;
			}
			if (ErrorSW==13) {
				EnterSW=0;
			}
			
			// ErrorSW is cleared last because every routing test above reads it.
			ErrorSW=0; EnterCnt=0;
		}
		
	}
}
