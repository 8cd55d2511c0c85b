/*
 * Runs once per frame and drives the whole scene from two integer fields: CtrlSW, the active
 * screen, and EnterSW, the pending action. First it stops on failed state checks, while help is
 * shown, or while the quit prompt opens. Next it records the first key pressed this frame in
 * Inkey, or else polls the gamepad. Most actions then wait until EnterCnt reaches KDB.KeyResponse,
 * switch panels with ObjVisible/ObjSetting, set CtrlSW, and zero EnterSW and EnterCnt. Errors and
 * results are shown by setting ErrorSW and EnterSW 998, and cleared through EnterSW 999, which
 * restores CtrlSW from CtrlSWSv.
 */
using UnityEngine;
using System;

public partial class CJiin : MonoBehaviour {
    void Update() {
        // Both checks end the frame before any input is read or any action runs, passing a
        // different code to CKansu.memoryCrash.
        if (UDB.UDB01Szk.ID[0] <= 0) {
            CKansu.memoryCrash(8);
            return;
        }
        if (CDB.crashChk != 1) {
            CKansu.memoryCrash(1008);
            return;
        }
        //ヘルプメッセージ表示中は操作無効(ゲーム進行停止)
        if (KDB.HelpDispSW) {
            // HelpDispSW is turned on by the EnterSW 9 branch below, so once help opens this
            // method does nothing until it is cleared.
            return;
        }
        //Esckeyが押下されたら終了してよいか確認するメッセージを表示、もう一度押下されたらキャンセルしメッセージ非表示
        if (KDB.platformSW == 3 && KDB.HikSw == 0) {
            // GetKey stays true on every frame the key is held, so this branch repeats. Since
            // CtrlSW is already -999 after the first frame, the guard keeps the saved QuitCtrlSW
            // from being overwritten with -999.
            if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)) {
                if (CtrlSW != -999) {
                    KDB.QuitCtrlSW = CtrlSW;	//終了確認前のCtrlSWの値を保存
                }
                KDB.QuitEntSW = 0;
                KDB.QuitEntCnt = 0;
                CtrlSW = -999;
                KDB.KDBQuitSet(0);
                return;
            }
        }
        // QuitEntSW 1 quits the application once the confirm counter reaches KeyResponse. No
        // return follows, so the rest of the frame still runs.
        if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) {
            Application.Quit();
        }
        // QuitEntSW 2 closes the prompt and restores the CtrlSW saved when it opened, then clears
        // the saved value and the counters.
        if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
            KDB.KDBQuitSet(1);
            CtrlSW = KDB.QuitCtrlSW;	//終了確認前のCtrlSWの値に戻す
            KDB.QuitCtrlSW = 0;
            KDB.QuitEntSW = 0;
            KDB.QuitEntCnt = 0;
        }
        //F1後にDEBUGシーンへ移動
        if (Input.GetKey(KeyCode.F1) && UDB.DebugSW) {
            // Unlike the other branches, this load does not return, so the rest of this frame
            // still runs.
            UDB.DebugScene = "Jiin01";
            Application.LoadLevel("CheckIt");
        }
        //方向キー/テンキーが押下されたら対象キーを設定
        if (Input.GetKeyDown(KeyCode.UpArrow)) { Inkey = 1; return; }
        // Only the first matching key counts, and the return skips every EnterSW handler for that
        // frame. On platformSW 3 with HikSw 0, Escape is caught first by the quit branch, so it
        // can only become Inkey 6 in other cases.
        if (Input.GetKeyDown(KeyCode.Keypad8)) { Inkey = 1; return; }
        if (Input.GetKeyDown(KeyCode.DownArrow)) { Inkey = 2; return; }
        if (Input.GetKeyDown(KeyCode.Keypad2)) { Inkey = 2; return; }
        if (Input.GetKeyDown(KeyCode.LeftArrow)) { Inkey = 3; return; }
        if (Input.GetKeyDown(KeyCode.Keypad4)) { Inkey = 3; return; }
        if (Input.GetKeyDown(KeyCode.RightArrow)) { Inkey = 4; return; }
        if (Input.GetKeyDown(KeyCode.Keypad6)) { Inkey = 4; return; }
        if (Input.GetKeyDown(KeyCode.Z)) { Inkey = 5; return; }
        if (Input.GetKeyDown(KeyCode.Return)) { Inkey = 5; return; }
        if (Input.GetKeyDown(KeyCode.X)) { Inkey = 6; return; }
        if (Input.GetKeyDown(KeyCode.Escape)) { Inkey = 6; return; }
        if (Input.GetKeyDown(KeyCode.F12)) { Inkey = 7; return; }
        if (Input.GetKeyDown(KeyCode.S)) { Inkey = 8; return; }
        if (Input.GetKeyDown(KeyCode.A)) { Inkey = 9; return; }
        if (Input.GetKeyDown(KeyCode.C)) { Inkey = 10; return; }
        // InpWhlUpDw keeps a running total of wheel movement across frames, and this method never
        // resets it.
        InpWhl = Input.GetAxis("Mouse ScrollWheel");
        if (InpWhl != 0) { InpWhlUpDw = InpWhlUpDw + InpWhl; }
        if (Inkey == 0) {
            // The gamepad is asked only when no key was pressed. Inkey itself is not cleared here.
            Inkey = CPositionSet.GamePadRtn(0);
        }
        //セーブテキストEffect3
        if (KDB.SaveCnt > 0) {
            // The text goes to layer 9 or 10 depending on which sub camera is enabled; if both are
            // enabled the later check wins and gives 10. SaveTextDisp returns the next count, and
            // the effect ends once that count is no longer positive.
            GameObject.Find("SaveText").layer = 0;
            if (GameObject.Find("CameraSub").GetComponent<Camera>().enabled == true) { GameObject.Find("SaveText").layer = 9; }
            if (GameObject.Find("CameraSub1").GetComponent<Camera>().enabled == true) { GameObject.Find("SaveText").layer = 10; }
            KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);
        }
        //タイトルシーンへ遷移
        if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse) {
            // Unlike most branches, this one and the town and help transitions leave EnterSW set,
            // because the scene load or the help flag takes over.
            KDB.ResetSW = 1;
            KDB.BGMKeizoku = 0;
            Application.LoadLevel("Title01");
        }
        //自機シーンコントロールポジション変更
        if (EnterSW == 8) {
                // This branch has no EnterCnt wait and runs on the same frame EnterSW becomes 8.
                CPositionSet.CtrlPositionChange();
                ButtonSLDPosSet();
                EnterSW = 0;
                EnterCnt = 0;
        }
        //ヘルプシーン遷移
        if (EnterSW == 9) {
            // The fade value falls as EnterCnt nears KeyResponse and is applied only during the
            // last 40 counts. For example, with KeyResponse 50 and EnterCnt 10 it gives 40 × 6.2 =
            // 248, and at EnterCnt 50 it gives 0.
            float FiTmp = (KDB.KeyResponse - EnterCnt) * 6.2f;
            if (FiTmp <= 0) { FiTmp = 0; }
            if (EnterCnt + 40 >= KDB.KeyResponse) {
                CPositionSet.ObjFadeOut(2, FiTmp);
            }
            if (EnterCnt >= KDB.KeyResponse) {
                CPositionSet.ObjFadeOut(2, 255f);
                EnterSW = 0;
                EnterCnt = 0;
                KDB.HelpDispSW = true;
                // The KeyImageR layer is saved to HelpHkeyLy before the help script is messaged.
                KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
                GameObject.Find("HelpScript").SendMessage("HelpDisp", 1401);
            }
        }
        //ステータス表示切替処理
        if (EnterSW == 10 && EnterCnt >= KDB.KeyResponse) {
            EnterSW = 0;
            EnterCnt = 0;
            // Toggles KDBEzySW between 0 and 1. The return after the first change stops the second
            // check from flipping it straight back, and it also skips all later handlers this
            // frame.
            if (KDB.KDBEzySW == 1) {
                KDB.KDBEzySW = 0; return;
            }
            if (KDB.KDBEzySW == 0) {
                KDB.KDBEzySW = 1; return;
            }
        }
        //システムメニュー選択後処理
		if (EnterSW >= 11 && EnterSW <= 15 && EnterCnt >= KDB.KeyResponse) {
            // System menu items 11 to 15 map to screens 1, 6, 7, 8 and 10, with ObjSetting and
            // CtrlSW always given the same value.
            if (EnterSW == 11) {
                ObjVisible(0);
                ObjSetting(1);
                CtrlSW = 1;
            }
            if (EnterSW == 12) {
                ObjVisible(0);
                ObjSetting(6);
                CtrlSW = 6;
            }
            if (EnterSW == 13) {
                ObjVisible(0);
                ObjSetting(7);
                CtrlSW = 7;
            }
            if (EnterSW == 14) {
                ObjVisible(0);
                ObjSetting(8);
                CtrlSW = 8;
            }
            if (EnterSW == 15) {
                ObjVisible(0);
                ObjSetting(10);
                CtrlSW = 10;
            }
            EnterSW = 0;
            EnterCnt = 0;
		}
        //タウンシーンへ遷移
        if (EnterSW == 16) {
            float fiTmp = (KDB.KeyResponse - EnterCnt) * 6.2f;
            if (fiTmp <= 0) { fiTmp = 0; }
            if (EnterCnt + 40 >= KDB.KeyResponse) {
                CPositionSet.ObjFadeOut(1, fiTmp);
            }
            if (EnterCnt >= KDB.KeyResponse) {
                // Autosave runs only when SaveAuto is 0, and it happens before the town scene
                // loads.
                KDB.BGMKeizoku = 0;
                if (KDB.SaveAuto == 0) {
                    CPositionSet.AutoSaveProc();
                }
                Application.LoadLevel("Town01");
            }
        }
        //パーティメンバー選択後処理
        if (EnterSW >= 21 && EnterSW <= 26 && EnterCnt >= KDB.KeyResponse) {
            ObjVisible(1);
            ObjSetting(3);
            // Party slot buttons 21 to 26 give index 0 to 5 into JinPcID. The chosen member
            // becomes both JinTryID and JinKsnID, and JinNyinF 0 marks this party path.
            JinPcIx = (short)(EnterSW - 21);
            JinTryID = JinPcID[JinPcIx];
            JinKsnID = JinPcID[JinPcIx];
            JinNyinF = 0;
            CtrlSW = 3;
            EnterSW = 0;
            EnterCnt = 0;
            ObjTiryoKingaku();
        }
        //一時戻る選択後処理
        if (EnterSW >= 27 && EnterSW <= 28 && EnterCnt >= KDB.KeyResponse) {
            if (EnterSW == 27) {
                ObjVisible(1);
                ObjSetting(2);
                CtrlSW = 2;
            }
            if (EnterSW == 28) {
                ObjVisible(1);
                ObjSetting(0);
                CtrlSW = 0;
            }
            EnterSW = 0;
            EnterCnt = 0;
        }
        //一覧から人物を選択した場合
		if (EnterSW >= 31 && EnterSW <= 36 && EnterCnt >= KDB.KeyResponse) {
			ObjVisible(-1);
			ObjSetting(4);
            // The list offset adds the scroll position. For example, HnListPos 4 with EnterSW 33
            // reads entry 6. short.Parse throws if that entry is not numeric. JinNyinF 1 marks the
            // list path, which later picks CtrlSW 4 instead of 3.
            short ChkIx = (short)(HnListPos + EnterSW - 31);
            JinTryID = short.Parse(HnListStr[ChkIx]);
            JinKsnID = short.Parse(HnListStr[ChkIx]);
            JinNyinF = 1;
            CtrlSW = 4;
            EnterSW = 0;
            EnterCnt = 0;
            ObjTiryoKingaku();
        }
        //一覧画面の戻る処理
        if (EnterSW == 37 && EnterCnt >= KDB.KeyResponse) {
            ObjVisible(-1);
            ObjSetting(1);
            JinNyinF = 0;
            CtrlSW = 1;
            EnterSW = 0;
            EnterCnt = 0;
        }
        //OKクリック時処理(診療)
        if (EnterSW == 41 && EnterCnt >= KDB.KeyResponse) {
            // Index 0 of the comma-separated fee string is the price used here. JinKsnID and
            // JinTryID must both be present in CDB.CDB01PC.ID, because IndexOf returns -1
            // otherwise and the array reads then throw.
            string[] TryoKin = JiinTryoOFuseStr(JinTryID).Split(',');
            short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, JinKsnID);
            short tryIx = (short)Array.IndexOf(CDB.CDB01PC.ID, JinTryID);
            int snpGP = CDB.CDB01PC.GP[pcIx];				//寄進者の所持金
            short EzyCnt = 0;				//Jty07～Jty09のいずれかが立っている場合=1
            // This check runs before the fee checks, so ErrorSW 5 wins even when the fee is 0.
            // Each error returns with EnterSW 998, and the message appears on a later frame.
            if (CDB.CDB01PC.Jty07[tryIx] > 0) { EzyCnt = 1; }
            if (CDB.CDB01PC.Jty08[tryIx] > 0) { EzyCnt = 1; }
            if (CDB.CDB01PC.Jty09[tryIx] > 0) { EzyCnt = 1; }
            if (EzyCnt == 1) {
                //エラーメッセージ表示処理準備
                CtrlSWSv = CtrlSW;
                ErrorSW = 5;
                EnterSW = 998;
                return;
            }
            if (int.Parse(TryoKin[0]) == 0) {
                //エラーメッセージ表示処理
                CtrlSWSv = CtrlSW;
                ErrorSW = 2;
                EnterSW = 998;
                return;
            }
            // Once all three checks pass, the fee is taken from JinKsnID's GP and JinTryID's HP
            // and MP are set to their maximums.
            if (int.Parse(TryoKin[0]) > snpGP) {
                //エラーメッセージ表示処理
                CtrlSWSv = CtrlSW;
                ErrorSW = 3;
                EnterSW = 998;
                return;
            }
            //診療代金処理
            CDB.CDB01PC.GP[pcIx] = CDB.CDB01PC.GP[pcIx] - int.Parse(TryoKin[0]);
            //診療効果処理
            CDB.CDB01PC.NowHP[tryIx] = CDB.CDB01PC.MaxHP[tryIx];
            CDB.CDB01PC.NowMP[tryIx] = CDB.CDB01PC.MaxMP[tryIx];
            // The status panel and fee display are refreshed after the change so they show the new
            // GP.
            GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
            GameObject.Find("SEPlayer").SendMessage("SE27Play");
            //診療料金表示
            ObjTiryoKingaku();
            EnterSW = 0;
            EnterCnt = 0;
        }
        //OKクリック時処理(解除)
        if (EnterSW == 42 && EnterCnt >= KDB.KeyResponse) {
            // This branch runs over many frames. JinEisyo 0 does the checks and payment, 1 to 3
            // step the message on by elapsed time, and 4 or more builds the result. EnterCnt is
            // not reset, so the branch keeps running each frame until EnterSW changes.
            if (JinEisyo == 0) {
                string[] KaijoKin = JiinTryoOFuseStr(JinTryID).Split(',');
                short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, JinKsnID);
                int snpGP = CDB.CDB01PC.GP[pcIx];               //寄進者の所持金
                if (int.Parse(KaijoKin[1]) == 0) {
                    //エラーメッセージ表示処理
                    CtrlSWSv = CtrlSW;
                    ErrorSW = 2;
                    EnterSW = 998;
                }
                // Both fee checks run, so if both would fail, ErrorSW 3 overrides 2.
                if (int.Parse(KaijoKin[1]) > snpGP) {
                    //エラーメッセージ表示処理
                    CtrlSWSv = CtrlSW;
                    ErrorSW = 3;
                    EnterSW = 998;
                }
                // On an error, Cursor420 is moved to z 100. The 999 branch moves it back to z
                // -100.
                if (EnterSW == 998) {
                    Vector3 CrPpos = GameObject.Find("Cursor420").transform.position;
                    GameObject.Find("Cursor420").transform.position = new Vector3(CrPpos.x, CrPpos.y, 100f);
                    return;
                }
                //解除代金処理
                CDB.CDB01PC.GP[pcIx] = CDB.CDB01PC.GP[pcIx] - int.Parse(KaijoKin[1]);
                // On success, the error panel is reused to show JEsy01, BGM22 plays once, and the
                // start time and the screen to return to are recorded.
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
                GameObject.Find("ErrText").GetComponent<GUIText>().text = JEsy01;
                GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
                GameObject.Find("ErrCube").transform.position = new Vector3(0, 90, 120f);
                GameObject.Find("Cursor420").transform.position = new Vector3(0, -95, 100f);
                GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM22;
                GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().loop = false;
                GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
                StrEisyoScd = System.DateTime.Now;
                CtrlSWSv = CtrlSW;
                JinEisyo++;
            }
            // Each stage waits on time since StrEisyoScd, not on frames. If a single frame runs
            // long enough, several stages can advance in that same frame, because the checks are
            // sequential.
            NowEisyoScd = System.DateTime.Now;
            TimeSpan JinK = NowEisyoScd - StrEisyoScd;
            if (JinEisyo == 1 && JinK.TotalMilliseconds > 1000) {
                JinEisyo++;
                GameObject.Find("ErrText").GetComponent<GUIText>().text = JEsy02;
            }
            if (JinEisyo == 2 && JinK.TotalMilliseconds > 2000) {
                JinEisyo++;
                GameObject.Find("ErrText").GetComponent<GUIText>().text = JEsy03;
            }
            if (JinEisyo == 3 && JinK.TotalMilliseconds > 3000) {
                JinEisyo++;
                GameObject.Find("ErrText").GetComponent<GUIText>().text = JEsy04;
            }
            // After more than 4 seconds, JiinJyoTaiKekka returns "message,number". JinEisyo
            // becomes 10 plus that number, and the 999 branch reads 10, 11 or 12. EnterSW 998 with
            // EnterCnt still high shows JEsy05 later in this same frame.
            if (JinEisyo >= 4 && JinK.TotalMilliseconds > 4000) {
                Vector3 CrpoS = GameObject.Find("Cursor420").transform.position;
                string[] JyoTaiKekka = JiinJyoTaiKekka(JinTryID).Split(',');
                GameObject.Find("Cursor420").transform.position = new Vector3(CrpoS.x, CrpoS.y, 100f);
                JEsy05 = JEsy10 + JyoTaiKekka[0];
                JinEisyo = (short)(10 + short.Parse(JyoTaiKekka[1]));
                EnterSW = 998;
                ErrorSW = 4;
            }
        }
        //OKクリック時処理(寄進)
        if (EnterSW == 43 && EnterCnt >= KDB.KeyResponse) {
            ObjVisible(3);
            ObjSetting(5);
            CtrlSW = 5; 
            EnterSW = 0;
            EnterCnt = 0; 
        }
        //OKクリック時処理(配分)
        if (EnterSW == 44 && EnterCnt >= KDB.KeyResponse) {
            //人物本人への配分は不可
            if (JinTryID == JinKsnID && JinNyinF == 1) {
                // In list mode, JinTryID and JinKsnID being equal blocks the action with ErrorSW
                // 6, and the cursor is moved to z 100 as for the other errors.
                Vector3 CrSPos = GameObject.Find("Cursor420").transform.position;
                GameObject.Find("Cursor420").transform.position = new Vector3(CrSPos.x, CrSPos.y, 100f);
                CtrlSWSv = CtrlSW;
                EnterSW = 998;
                ErrorSW = 6;
                return;
            }
            // The leading 0 selects distribution, per the inline note. The status for JinKsnID is
            // then redrawn.
            CKansu.SyukinHaibun(0,JinKsnID);		// 1:収金,0:配分
            JiinKiSinSyaEzyStatus(JinKsnID);
            EnterSW = 0;
            EnterCnt = 0; 
        }
        //寄進又は配分シーンの戻るをクリック
        if (EnterSW == 45 && EnterCnt >= KDB.KeyResponse) {
            ObjVisible(3);
            ObjSetting(1);
            CtrlSW = 1;
            EnterSW = 0;
            EnterCnt = 0;
        }
        //寄進者メンバー選択の処理
        if (EnterSW >= 51 && EnterSW <= 58 && EnterCnt >= KDB.KeyResponse) {
            // Buttons 51 to 56 pick the party slot as the payer. 57 in list mode sets the payer
            // back to the listed person, and 58 leaves JinKsnID unchanged. All of them return to
            // screen 3 or 4 according to JinNyinF.
            if (EnterSW <= 56) {
                JinPcIx = (short)(EnterSW - 51);
                JinKsnID = JinPcID[JinPcIx];
            }
            if (EnterSW == 57 && JinNyinF == 1) {
                JinKsnID = JinTryID;
            }
            ObjVisible(5);
            ObjSetting(3);
            ObjTiryoKingaku();
            if (JinNyinF == 0) { CtrlSW = 3; }
            if (JinNyinF == 1) { CtrlSW = 4; }
            EnterSW = 0;
            EnterCnt = 0;
        }
        //パーティ除外メンバー指示時処理
        if (EnterSW >= 61 && EnterSW <= 66 && EnterCnt >= KDB.KeyResponse) {
            // Removes the member in slot EnterSW-61. The member is deleted from the CDB05
            // membership, SzkSW is set to -1, and CDB 1 and 5 are saved before the party state is
            // checked.
            JinPcIx = (short)(EnterSW - 61);
            short PcID = JinPcID[JinPcIx];
            short WkIx = (short)Array.IndexOf(CDB.CDB01PC.ID, PcID);
            //CDB_05Syozoku処理
            CDBSort.CDB05PcDelete(PcID);
            CDB.CDB01PC.SzkSW[WkIx] = -1;
            CPositionSet.ManualSaveSort("1,5");
            //パーティの状態調査
            short jyotai10A = JiinJyoTaiParty();
            JiinPTMember(3);
            GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
            // Setting EnterCnt to KeyResponse lets the 998 branch further down show JMsg06 in this
            // same frame. CtrlSWSv 0 makes the 999 branch return to the system menu.
            if (jyotai10A == 1) {
                CtrlSWSv = 0;					//システムメニュー選択画面に戻る
                EnterSW = 998;
                ErrorSW = 8;
                EnterCnt = KDB.KeyResponse;
            }
            if (jyotai10A != 1) {
                CtrlSWSv = 0;					//システムメニュー選択画面に戻る
                EnterSW = 0;
                ErrorSW = 0;
                EnterCnt = 0;
            }
        }
        //パーティ除外の戻る時処理
        if (EnterSW >= 67 && EnterSW <= 68 && EnterCnt >= KDB.KeyResponse) {
            if (EnterSW == 68) {		//システムメニュー選択画面へ遷移
                ObjVisible(6);
                ObjSetting(0);
                CtrlSW = 0;
            }
            EnterSW = 0;
            EnterCnt = 0;
        }
        //保留メンバー指示時処理
        if (EnterSW >= 71 && EnterSW <= 76 && EnterCnt >= KDB.KeyResponse) {
            // JiinPTMemberHik returning 1 is treated as failure, giving ErrorSW 7 with Cursor580
            // moved to layer 0. On success, the held list is rebuilt and its scroll reset before
            // the save.
            short HnListIx = (short)(HnListPos + EnterSW - 71);
            short HnListCh = short.Parse(HnListStr[HnListIx]);
            short jyotai109 = JiinPTMemberHik(HnListCh);
            if (jyotai109 == 1) {		//エラー表示
                GameObject.Find("Cursor580").layer = 0;
                CtrlSWSv = CtrlSW;
                ErrorSW = 7;
                EnterSW = 998;
                return;
            }
            // NinZu is taken before the list is rebuilt. Six or more party members, or an empty
            // PcList(2) result, returns to the system menu. Otherwise the list is redrawn from
            // position 0.
            short NinZu = JiinNinzu();
            HnListSnd = CKansu.PcList(2);
            HnListStr = HnListSnd.Split(',');
            HnListLen = (short)HnListStr.Length;
            HnListPos = 0;
            CPositionSet.ManualSaveSort("1,5");		//CDB_01キャラクタ、CDB_05所属、処理を実施
            //パーティ人数6人又は保留メンバー0人でシステムに戻る
            if (NinZu >= 6 || HnListSnd == string.Empty) {
                ObjVisible(-1);
                ObjSetting(0);
                CtrlSW = 0;
                EnterSW = 0;
                EnterCnt = 0;
                return;
            }
            ItiranHyouReady("1," + HnListPos + "," + HnListSnd);
            EnterSW = 0;
            EnterCnt = 0;
        }
        //保留メンバーの戻る指示時処理
        if (EnterSW == 77 && EnterCnt >= KDB.KeyResponse) {
            ObjVisible(-1);
            ObjSetting(0);
            CtrlSW = 0;
            EnterSW = 0;
            EnterCnt = 0;
        }
        //寄進者選択時処理
        if (EnterSW >= 81 && EnterSW <= 86 && EnterCnt >= KDB.KeyResponse) {
            ObjVisible(8);
            JinPcIx = (short)(EnterSW - 81);
            JinKsnID = JinPcID[JinPcIx];
            // Opens the number pad for the chosen payer and starts the amount at "0" on screen 9.
            GameObject.Find("Script_SujiBan").SendMessage("SujiBanObjSet", ("2," + JinKsnID + ",3"));
            GameObject.Find("Gui00T").GetComponent<GUIText>().text = "寄進額の入力";
            JinOfsGP = "0";
            CtrlSW = 9;
            EnterSW = 0;
            EnterCnt = 0;
        }
        //寄進額入力画面で戻る選択時処理
        if (EnterSW >= 87 && EnterSW <= 88 && EnterCnt >= KDB.KeyResponse) {
            if (EnterSW == 88) {		//システムメニュー画面へ遷移
                ObjVisible(8);
                ObjSetting(0);
                CtrlSW = 0;
            }
            EnterSW = 0;
            EnterCnt = 0;
        }
        //寄進額入力画面でのキー入力/クリアー/OK	GP所持数超過時は所持数へ変更
        if (EnterSW >= 90 && EnterSW <= 104 && EnterCnt >= KDB.KeyResponse) {
            // For digit buttons 90 to 99, EnterSW-90 is the digit appended. Buttons 100 to 104 are
            // clear, all, back, backspace and OK.
            string KeyPress = string.Empty + (EnterSW - 90);
            short snpPID = (short)Array.IndexOf(CDB.CDB01PC.ID, JinKsnID);
            int snpGP = CDB.CDB01PC.GP[snpPID];				//寄進者の所持金
            int wk_GP = 0;
            if (EnterSW >= 90 && EnterSW <= 99) {			//入力処理
                // A zero is appended only to a non-empty amount. Other digits are always appended.
                if (EnterSW == 90 && JinOfsGP != string.Empty) {
                    JinOfsGP = JinOfsGP + KeyPress;
                }
                if (EnterSW >= 91 && EnterSW <= 99) {
                    JinOfsGP = JinOfsGP + KeyPress;
                }
                if (JinOfsGP == string.Empty) { wk_GP = 0; }
                if (JinOfsGP != string.Empty) { wk_GP = int.Parse(JinOfsGP); }
                // The leading zero is removed after parsing, so "0" followed by 5 gives "05",
                // which is parsed as 5 and shown as "5".
                if (JinOfsGP.Length >= 2 && JinOfsGP.Substring(0,1) == "0") {
                    JinOfsGP = JinOfsGP.Substring(1);
                }
                // The amount is capped at the payer's GP. For example, with GP 300, typing toward
                // "3000" resets the amount to "300".
                if (snpGP < wk_GP) {
                    wk_GP = snpGP;
                    JinOfsGP = string.Empty + wk_GP;
                }
            }
            if (EnterSW == 100) {			//クリアー処理
                JinOfsGP = "0";
            }
            if (EnterSW == 101) {			//所持金全額処理
                JinOfsGP = string.Empty + snpGP;
            }
            // Backspace drops the last character. A one-character amount becomes "0" instead of
            // empty.
            if (EnterSW == 103 && JinOfsGP.Length <= 1) {
                JinOfsGP = "0";
            }
            if (EnterSW == 103 && JinOfsGP.Length >= 2) {
                JinOfsGP = JinOfsGP.Substring(0, JinOfsGP.Length - 1);
            }
            // The display is updated before OK or back is handled, so it shows the amount as it
            // stood before those reset it.
            GameObject.Find("Script_SujiBan").SendMessage("SujiBanInpKinDisp", (JinOfsGP + ",3,"));     //金額表示
            if (EnterSW == 104) {			//OK処理
                if (JinOfsGP == string.Empty) { JinOfsGP = "0"; }
                CDB.CDB01PC.GP[snpPID] = CDB.CDB01PC.GP[snpPID] - int.Parse(JinOfsGP);
                // EP gains one tenth of the amount using integer division, so 95 GP adds 9. EP and
                // SW[6] are each capped at 99999999 after adding.
                CDB.CDB01PC.EP[snpPID] = CDB.CDB01PC.EP[snpPID] + (int.Parse(JinOfsGP) / 10);
                CDB.CDB51ETC.SW[6] = CDB.CDB51ETC.SW[6] + int.Parse(JinOfsGP);
                if (CDB.CDB01PC.EP[snpPID] > 99999999) { CDB.CDB01PC.EP[snpPID] = 99999999; }
                if (CDB.CDB51ETC.SW[6] > 99999999) { CDB.CDB51ETC.SW[6] = 99999999; }
                GameObject.Find("SEPlayer").SendMessage("SE27Play");
                JinOfsGP = "0";
                // Setting EnterSW to 102 makes the back branch below run in the same frame, which
                // closes the pad and returns to screen 8.
                EnterSW = 102;
            }
            if (EnterSW == 102) {			//寄進額入力画面から戻る処理
                CtrlSW = 8;
                GameObject.Find("Script_SujiBan").SendMessage("SujiBanEraser");				//テンキー画像消去
                GameObject.Find("SujiBanWaku").layer = 0;
                GameObject.Find("SujiBanWaku").transform.position = new Vector3(0, -15, 100f);
                JinOfsGP = "0";
                ObjSetting(8);
            }
            EnterSW = 0;
            EnterCnt = 0;
        }
        //蘇生一覧から該当人物の蘇生場面へ遷移
        if (EnterSW >= 111 && EnterSW <= 116 && EnterCnt >= KDB.KeyResponse) {
            // The list index again adds HnListPos. The payer becomes PC01 of the party whose PTID
            // equals CDB.CDB50ETC.SW[3], and IndexOf must find that party.
            short ChkIx = (short)(HnListPos + EnterSW - 111);
            short ptIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
            JinTryID = short.Parse(HnListStr[ChkIx]);
            JinKsnID = CDB.CDB05Syozoku.PC01[ptIx];		// パーティリーダー
            ObjVisible(-1);
            ObjSetting(11);
            CtrlSW = 11;
            EnterSW = 0;
            EnterCnt = 0;
            ObjSosakuKingaku();
        }
        //蘇生一覧の戻る
        if (EnterSW == 117 && EnterCnt >= KDB.KeyResponse) {
            ObjVisible(-1);
            ObjSetting(0);
            CtrlSW = 0;
            EnterSW = 0;
            EnterCnt = 0;
        }
        //OKクリック時処理(SoSaData[0]の料金)
        if (EnterSW == 121 && EnterCnt >= KDB.KeyResponse) {
            // Index 0 of the string is the fee, and index 3 is the message stored in wkAreaStr[0]
            // for the 998 branch. ErrorSW 9 means paid, 3 means short of GP.
            string[] SoSaData = JiinSosakuOFuseStr(JinTryID).Split(',');
            short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, JinKsnID);
            int snpGP = CDB.CDB01PC.GP[pcIx];				//寄進者の所持金
            if (int.Parse(SoSaData[0]) > snpGP) {
                ErrorSW = 3;
            }
            if (int.Parse(SoSaData[0]) <= snpGP) {
                ErrorSW = 9;
            }
            Vector3 CrPpos = GameObject.Find("Cursor420").transform.position;
            GameObject.Find("Cursor420").transform.position = new Vector3(CrPpos.x, CrPpos.y, 100f);
            if (ErrorSW == 9) {
                CDB.CDB01PC.GP[pcIx] = CDB.CDB01PC.GP[pcIx] - int.Parse(SoSaData[0]);
                UDB.wkArea.wkAreaStr[0] = SoSaData[3];
                JiinKiSinSyaEzyStatus(JinKsnID);
                GameObject.Find("SEPlayer").SendMessage("SE27Play");
            }
            CtrlSWSv = CtrlSW;
            // EnterCnt is left at or above KeyResponse, so the 998 branch shows the message later
            // in this frame.
            EnterSW = 998;
        }
        //OKクリック時蘇生処理
        if (EnterSW == 122 && EnterCnt >= KDB.KeyResponse) {
            // Here index 1 of the same string is the fee. ErrorSW 10 means paid, 3 means short of
            // GP.
            string[] SoSaKin = JiinSosakuOFuseStr(JinTryID).Split(',');
            short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, JinKsnID);
            int snpGP = CDB.CDB01PC.GP[pcIx];				//寄進者の所持金
            if (int.Parse(SoSaKin[1]) > snpGP) {
                ErrorSW = 3;
            }
            if (int.Parse(SoSaKin[1]) <= snpGP) {
                ErrorSW = 10;
            }
            Vector3 CrPpos = GameObject.Find("Cursor420").transform.position;
            GameObject.Find("Cursor420").transform.position = new Vector3(CrPpos.x, CrPpos.y, 100f);
            if (ErrorSW == 10) {
                string[] SosakuKekka = JiinSosakuKekka(JinTryID).Split(',');
                short JinMo = 10;
                CDB.CDB01PC.GP[pcIx] = CDB.CDB01PC.GP[pcIx] - int.Parse(SoSaKin[1]);
                UDB.wkArea.wkAreaStr[0] = SosakuKekka[0];
                JiinKiSinSyaEzyStatus(JinKsnID);
                GameObject.Find("SEPlayer").SendMessage("SE27Play");
                //蘇生一覧を再取得し、該当なしならシステムメニューへ
                HnListSnd = CKansu.PcList(3);
                HnListStr = HnListSnd.Split(',');
                if (HnListSnd == string.Empty) {
                    JinMo = 0;
                }
                ObjVisible(11);
                ObjSetting(JinMo);
                CtrlSW = JinMo;
                CPositionSet.ManualSaveSort("1,2,3,4,5,7,8");
                if (CtrlSW == 0) {
                    GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, 100f);
                }
            }
            // CtrlSWSv is set after CtrlSW may have changed, so the 999 branch can tell 10 from 0
            // and bring back Cursor580 or Cursor170.
            CtrlSWSv = CtrlSW;
            EnterSW = 998;
        }
        //蘇生画面の戻る処理
        if (EnterSW == 123 && EnterCnt >= KDB.KeyResponse) {
            ObjVisible(11);
            ObjSetting(12);
            CtrlSW = 12;
            EnterSW = 0;
            EnterCnt = 0;
        }
        //OKクリック時処理(配分)
        if (EnterSW == 124 && EnterCnt >= KDB.KeyResponse) {
            CKansu.SyukinHaibun(0,JinKsnID);		// 1:収金,0:配分
            JiinKiSinSyaEzyStatus(JinKsnID);
            EnterSW = 0;
            EnterCnt = 0;
        }
        //戻る選択時
        if (EnterSW == 125 && EnterCnt >= KDB.KeyResponse) {
            ObjVisible(11);
            ObjSetting(10);
            CtrlSW = 10;
            EnterSW = 0;
            EnterCnt = 0;
        }
        //蘇生画面でのパーティメンバー選択処理
        if (EnterSW >= 131 && EnterSW <= 136 && EnterCnt >= KDB.KeyResponse) {
            ObjVisible(8);
            JinPcIx = (short)(EnterSW - 131);
            JinKsnID = JinPcID[JinPcIx];
            // Setting EnterSW to 138 lets the next branch run in the same frame, returning to
            // screen 11 with the new payer.
            EnterSW = 138;
            JiinKiSinSyaEzyStatus(JinKsnID);
        }
        //パーティメンバー選択画面での戻る選択処理
        if (EnterSW >= 137 && EnterSW <= 138 && EnterCnt >= KDB.KeyResponse) {
            if (EnterSW == 138) {		//蘇生シーンに遷移
                ObjVisible(12);
                ObjSetting(11);
                CtrlSW = 11;
            }
            EnterSW = 0;
            EnterCnt = 0;
        }
        //エラー表示処理準備
        if (EnterSW == 991) {
            // This branch does not wait on EnterCnt at the start. It fades only during the last 40
            // counts and then opens the error camera with background mode 2.
            ErrorSW = 1;
            float fiTmp = (KDB.KeyResponse - EnterCnt) * 6.2f;
            if (fiTmp <= 0) { fiTmp = 0; }
            if (EnterCnt + 40 >= KDB.KeyResponse) {
                CPositionSet.ObjFadeOut(1, fiTmp);
            }
            if (EnterCnt >= KDB.KeyResponse) {
                GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
                HaikeiDisplay(2);
                CtrlSWSv = CtrlSW;
                EnterSW = 0;
                EnterCnt = 0;
            }
        }
        //エラー表示シーン＆対象メッセージを表示
        if (EnterSW == 998 && EnterCnt >= KDB.KeyResponse) {
            GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("ErrCube").transform.position = new Vector3(0, 90, 120f);
            GameObject.Find("ErrPoint").transform.position = new Vector3(0, 5, 110f);
            if (ErrorSW == 2) { GameObject.Find("ErrText").GetComponent<GUIText>().text = JMsg01; }
            if (ErrorSW == 3) { GameObject.Find("ErrText").GetComponent<GUIText>().text = JMsg02; }
			if (ErrorSW == 4) { GameObject.Find("ErrText").GetComponent<GUIText>().text = JEsy05; }
            if (ErrorSW == 5) { GameObject.Find("ErrText").GetComponent<GUIText>().text = JMsg03; }
            if (ErrorSW == 6) { GameObject.Find("ErrText").GetComponent<GUIText>().text = JMsg04; }
            if (ErrorSW == 7) { GameObject.Find("ErrText").GetComponent<GUIText>().text = JMsg05; }
            if (ErrorSW == 8) { GameObject.Find("ErrText").GetComponent<GUIText>().text = JMsg06; }
            // For 9 and 10 the text is the message stored in wkAreaStr[0], which is cleared right
            // after so it cannot be shown again. ErrorSW 1 sets no text here.
            if (ErrorSW == 9) { GameObject.Find("ErrText").GetComponent<GUIText>().text = UDB.wkArea.wkAreaStr[0]; }
            if (ErrorSW == 10) { GameObject.Find("ErrText").GetComponent<GUIText>().text = UDB.wkArea.wkAreaStr[0]; }
            UDB.wkArea.wkAreaStr[0] = string.Empty;
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
            EnterSW = 0;
            EnterCnt = 0;
        }
        //エラー表示対象メッセージをクリックして処理を実行する
        if (EnterSW == 999 && EnterCnt >= KDB.KeyResponse) {
            short CrIx = 0;
            // The panel is hidden by moving its objects to y 2000 and offsetting the text. Every
            // ErrorSW value shown here restores CtrlSW from CtrlSWSv.
            GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("ErrCube").transform.position = new Vector3(0, 2000, 120f);
            GameObject.Find("ErrPoint").transform.position = new Vector3(0, 2000, 110f);
            GameObject.Find("ErrText").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
            if (ErrorSW == 1) {
                CtrlSW = CtrlSWSv;
                HaikeiDisplay(3);
            }
            if (ErrorSW == 2) {		//【治療・解除】料金が0の場合
                CtrlSW = CtrlSWSv;
                CrIx = 1;
            }
            if (ErrorSW == 3) {		//料金＞寄進者の所持金
                CtrlSW = CtrlSWSv;
                CrIx = 1;
            }
            if (ErrorSW == 4) {		//【解除】結果表示後
                CtrlSW = CtrlSWSv;
                CrIx = 0;
            }
            if (ErrorSW == 5) {		//【診療】
                CtrlSW = CtrlSWSv;
                CrIx = 1;
            }
            if (ErrorSW == 6) {		//【配分】
                CtrlSW = CtrlSWSv;
                CrIx = 1;
            }
            if (ErrorSW == 7) {		//【保留】
                CtrlSW = CtrlSWSv;
                CrIx = 2;
            }
            if (ErrorSW == 8) {		//【パーティ除外】
                CtrlSW = CtrlSWSv;
                CrIx = 0;
            }
            if (ErrorSW == 9) {
                CtrlSW = CtrlSWSv;
                CrIx = 1;
            }
            if (ErrorSW == 10 && CtrlSWSv == 10) {		//【蘇生】
                CtrlSW = CtrlSWSv;
                CrIx = 2;
            }
            if (ErrorSW == 10 && CtrlSWSv == 0) {		//【蘇生】一覧が空の場合
                CtrlSW = CtrlSWSv;
                CrIx = 3;
            }
            // CrIx 1, 2 and 3 bring back Cursor420, Cursor580 and Cursor170 to z -100. Each is
            // given the layer of whichever sub camera is enabled, and CrIx 0 restores no cursor.
            if (CrIx >= 1) {
                string CurNm = string.Empty;
                if (CrIx == 1) { CurNm = "Cursor420"; }
                if (CrIx == 2) { CurNm = "Cursor580"; }
                if (CrIx == 3) { CurNm = "Cursor170"; }
                Vector3 CrPpos = GameObject.Find(CurNm).transform.position;
                GameObject.Find(CurNm).transform.position = new Vector3(CrPpos.x, CrPpos.y, -100f);
                if (GameObject.Find("CameraSub").GetComponent<Camera>().enabled == true) { GameObject.Find(CurNm).layer = 9; }
                if (GameObject.Find("CameraSub1").GetComponent<Camera>().enabled == true) { GameObject.Find(CurNm).layer = 10; }
            }
            if (ErrorSW == 4) {		//解除結果の判定
                // Result 12 calls JinLostProc for JinTryID. Trophy ID 6 has okSW and flg1 set to 1
                // only the first time, while okSW is still 0.
                if (JinEisyo == 12) {		//解除の成功時はトロフィ取得
                    JinLostProc(JinTryID);
                    short troP = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)6);
                    if (CDB.CDB21Trophy.okSW[troP] == 0) {
                        CDB.CDB21Trophy.okSW[troP] = 1;
                        CDB.CDB21Trophy.flg1[troP] = 1;
                    }
                }
                // Looping BGM05 replaces the BGM22 that was started when the 42 sequence began.
                GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM05;
                GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().loop = true;
                GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
                GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
                // Result 12 in either mode, or 10 in list mode, goes to screen 1. Otherwise the
                // restored CtrlSW is kept, and the panel is redrawn with ObjSetting 4 for the
                // party path or 3 for the list path.
                if (JinNyinF == 0 && JinEisyo == 12) {
                    ObjVisible(4);
                    ObjSetting(1);
                    CtrlSW = 1;
                }
                if (JinNyinF == 0 && JinEisyo == 10) {
                    ObjSetting(4);
                    ObjTiryoKingaku();
                }
                if (JinNyinF == 0 && JinEisyo == 11) {
                    ObjSetting(4);
                    ObjTiryoKingaku();
                }
                if (JinNyinF == 1 && JinEisyo == 12) {
                    ObjVisible(4);
                    ObjSetting(1);
                    CtrlSW = 1;
                }
                if (JinNyinF == 1 && JinEisyo == 10) {
                    ObjVisible(4);
                    ObjSetting(1);
                    CtrlSW = 1;
                }
                if (JinNyinF == 1 && JinEisyo == 11) {
                    ObjSetting(3);
                    ObjTiryoKingaku();
                }
                CPositionSet.ManualSaveSort("1,2,3,4,5,7,8");
                // Resetting JinEisyo to 0 makes the next EnterSW 42 start again from the fee
                // checks.
                JinEisyo = 0;
            }
            // CtrlSWSv was set to 0 in the member removal branch, so this returns to the system
            // menu panel and saves CDB 1 and 5.
            if (ErrorSW == 8) {		//パーティ除外時。対象無しは戻る
                ObjVisible(6);
                ObjSetting(0);
                CPositionSet.ManualSaveSort("1,5");		//CDB_01キャラクタ、CDB_05所属、処理を実施
            }
            EnterSW = 0;
            EnterCnt = 0;
            ErrorSW = 0;
        }
    }
}
