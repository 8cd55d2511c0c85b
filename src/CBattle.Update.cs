/*
 * Drives the battle scene one frame at a time. Key, wheel and gamepad input are stored in Inkey
 * and InpWhlUpDw, and a pending action code in EnterSW is carried out once its counter EnterCnt
 * reaches a threshold built from KDB.KeyResponse (the full value, half of it, or three times it).
 * CtrlSW holds the current screen, and for command entry it also encodes the party slot: the
 * handlers subtract 11, 21, 31 or 41 to get an index into the Btl.Pc* arrays. Most steps call
 * GameObject.SendMessage on "Script_Assist1", which runs the receiver at once, and then read the
 * next CtrlSW from UDB.wkArea.wkAreaInt[0]. Once BtKeyRes is 0, the tail of the method moves the
 * battle forward by CtrlSW or leaves the scene.
 */
using UnityEngine;

public partial class CBattle : MonoBehaviour{
	
	/// <summary>
	/// Returns early in many places, so a frame that records a key press or ends a step with return
	/// does no further work until the next frame.
	/// </summary>
	void Update () {
		// While help is shown, nothing in the battle runs, including the quit check. Help is
		// turned on by the EnterSW 9 branch below.
		if(KDB.HelpDispSW){return;}
		// On platformSW 3, holding Home, Escape or Menu opens the quit prompt. GetKey fires on
		// every frame the key is held, so the -999 check saves the battle state into QuitCtrlSW
		// only once, and later frames cannot overwrite it with -999.
		if(KDB.platformSW==3){
			if(Input.GetKey(KeyCode.Home)||Input.GetKey(KeyCode.Escape)||Input.GetKey(KeyCode.Menu)){
				if(CtrlSW != -999){KDB.QuitCtrlSW = CtrlSW;}
				KDB.QuitEntSW = 0; KDB.QuitEntCnt = 0;
				CtrlSW = -999; KDB.KDBQuitSet(0);
				return;
			}
		}
		
		// QuitEntSW 1 with its counter at KeyResponse quits the application.
		if(KDB.QuitEntSW==1 && KDB.QuitEntCnt>=KDB.KeyResponse){Application.Quit();}
		// QuitEntSW 2 cancels the quit. CtrlSW is restored from QuitCtrlSW before that field is
		// cleared, so reversing these lines would restore 0.
		if(KDB.QuitEntSW==2 && KDB.QuitEntCnt>=KDB.KeyResponse){
			KDB.KDBQuitSet(1);
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0; KDB.QuitEntSW = 0; KDB.QuitEntCnt = 0;
		}

		// Debug keys act on key release. F1 sets DebugOpt00 to 1, and nothing here sets it back.
		// F2 flips DebugOpt01 each time it is released.
		if(UDB.DebugSW){
			if(Input.GetKeyUp(KeyCode.F1)){DebugOpt00 = 1;}
			if(Input.GetKeyUp(KeyCode.F2)){
				if(DebugOpt01){DebugOpt01 = false;}
				else{DebugOpt01 = true;}
			}
		}
		
		// Maps the first key pressed this frame to a code: 1 to 4 for up, down, left and right, 5
		// for confirm (Z or Return), 6 for cancel (X or Escape), then 7 to 10 for F12, S, A and C.
		// Each match returns, so only one code is stored per frame.
		if(Input.GetKeyDown(KeyCode.UpArrow))   {Inkey = 1; return;}
		if(Input.GetKeyDown(KeyCode.Keypad8))   {Inkey = 1; return;}
		if(Input.GetKeyDown(KeyCode.DownArrow)) {Inkey = 2; return;}
		if(Input.GetKeyDown(KeyCode.Keypad2))   {Inkey = 2; return;}
		if(Input.GetKeyDown(KeyCode.LeftArrow)) {Inkey = 3; return;}
		if(Input.GetKeyDown(KeyCode.Keypad4))   {Inkey = 3; return;}
		if(Input.GetKeyDown(KeyCode.RightArrow)){Inkey = 4; return;}
		if(Input.GetKeyDown(KeyCode.Keypad6))   {Inkey = 4; return;}
		if(Input.GetKeyDown(KeyCode.Z))         {Inkey = 5; return;}
		if(Input.GetKeyDown(KeyCode.Return))    {Inkey = 5; return;}
		if(Input.GetKeyDown(KeyCode.X))         {Inkey = 6; return;}
		if(Input.GetKeyDown(KeyCode.Escape))    {Inkey = 6; return;}
		if(Input.GetKeyDown(KeyCode.F12))       {Inkey = 7; return;}
		if(Input.GetKeyDown(KeyCode.S))         {Inkey = 8; return;}
		if(Input.GetKeyDown(KeyCode.A))         {Inkey = 9; return;}
		if(Input.GetKeyDown(KeyCode.C))         {Inkey =10; return;}

		// The wheel is only read on frames with no mapped key. Its deltas add up in InpWhlUpDw
		// until other code consumes them.
		InpWhl = Input.GetAxis("Mouse ScrollWheel");
		if(InpWhl!=0){InpWhlUpDw = InpWhlUpDw + InpWhl;}
		// The gamepad is polled only while Inkey is still 0. This method never clears Inkey, so an
		// unconsumed code blocks the pad read.
		if(Inkey==0){Inkey = CPositionSet.GamePadRtn(0);}
					
		// EnterSW 7 returns to the title scene with ResetSW set and BGMKeizoku cleared. Execution
		// still continues through the rest of this Update call.
		if(EnterSW == 7 && EnterCnt >= KDB.KeyResponse){
			KDB.ResetSW = 1; KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}

		/// ヘルプ呼び出し
		if(EnterSW == 9){
			// Fade level for the help transition, counting down as EnterCnt rises. With
			// KeyResponse 60, EnterCnt 20 gives 40*6.2 = 248, the moment the fade starts, and
			// EnterCnt 59 gives 6.2.
			float fcol = ((KDB.KeyResponse-EnterCnt)*6.2f);
			// Fading runs only during the last 40 counts before the threshold.
			if(EnterCnt+40>=KDB.KeyResponse){CPositionSet.ObjFadeOut(2,fcol);}
			if(EnterCnt>=KDB.KeyResponse){
				// Forces the final level to 255, because the stepped formula reaches 0 at the
				// threshold rather than 255.
				CPositionSet.ObjFadeOut(2,255f);
				EnterSW = 0; EnterCnt = 0;
				KDB.HelpDispSW = true;
				// Saves the layer of KeyImageR as a short before help takes over the screen.
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find("HelpScript").SendMessage("HelpDisp",3101);
			}
		} 
		/// 簡易戦闘システムOnOffコール
		if(EnterSW == 10 && EnterCnt >= KDB.KeyResponse){
			EnterSW=0; EnterCnt=0;
			if(KDB.KDBEzySW==1){KDB.KDBEzySW=0; return;}
			else if(KDB.KDBEzySW==0){KDB.KDBEzySW=1; return;}
		}
		/// PCのメッセージ送り
		if(EnterSW == 11 && EnterCnt>=KDB.KeyResponse/2){
			// Advances the party message. Because SendMessage is synchronous, whatever BtlComInpNx
			// leaves in wkAreaInt[0] is read straight back as the next CtrlSW and then announced
			// with ObjSetting.
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
			GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",(short)10);
			CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
			EnterSW=0; EnterCnt=0;
		}
		/// モンスターのメッセージ送り
		if(EnterSW == 12 && EnterCnt>=KDB.KeyResponse/2){
			// Escape attempt. The escape value from MonsEscapePoint is compared with a roll from
			// CreRan(1,100): escape value 40 succeeds on a roll of 30 (CtrlSW -1) and fails on a
			// roll of 55 (CtrlSW 102, the monsters act).
			short casc1 = MonsEscapePoint();
			short casc2 = CRan.CreRan(1,100);
			// Btl.Sensei 1 also takes the success branch. The failure block below is tested
			// separately and runs after it, so a failed roll still ends with CtrlSW 102.
			if(casc1 >=casc2 || Btl.Sensei == 1){
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)10);
				// BtKeyRes is set from BtlResPonse here, not 0, so the CtrlSW tail at the end of
				// Update does not act on -1 until BtKeyRes is 0 again.
				BtKeyRes = KDB.BtlResPonse;
				CtrlSW = -1;
			}
			if(casc1 < casc2){
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)12);
				GameObject.Find("Arrow").transform.position = new Vector3(130.5f,-98.0f,-110.0f);
				GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0.0f,0.0f,180.0f); 
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLine"),new Vector2(615f,470f));
				CtrlSW = 102;
				BtKeyRes = KDB.BtlResPonse;
				Btl.BtlSpIx = -1;
				MonsActEnter();
				BtlSpeedSet();
			}
			EnterSW=0; EnterCnt=0;
		}
		// EnterSW 131 fills in the party's actions automatically, then starts the turn in the same
		// way as EnterSW 28. BtKeyRes 0 lets the tail of this same frame call BattleProcess.
		if(EnterSW == 131 && EnterCnt>=KDB.KeyResponse/2){
			PcAutoBattleSet();
			GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)28);
			GameObject.Find("Arrow").transform.position = new Vector3(130.5f,-98.0f,-110.0f);
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0.0f,0.0f,180.0f); 
			MonsActEnter();
			BtlSpeedSet();
			CtrlSW = 100;
			BtKeyRes = 0;
			Btl.BtlSpIx = -1;
			UDB.wkArea.wkAreaInt[0] = 0;
			EnterSW=0; EnterCnt=0;
		}
		// EnterSW 132 sends ObjSetting 61 and moves to CtrlSW 51 with the sub-state reset.
		if(EnterSW == 132 && EnterCnt>=KDB.KeyResponse/2){
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)61);
			CtrlSW = 51; CtrlSWSub = 0;
			EnterSW=0; EnterCnt=0;
		}
		/// PCのコマンド入力
		if(EnterSW >= 21 && EnterSW <= 25 && EnterCnt>=KDB.KeyResponse/2){
			short chet = (short)(CtrlSW-11);
			Btl.PcComIn[chet] = (short)(EnterSW-20);
			EnterSW = 0; EnterCnt = 0;
			// Command 1 with a single monster group needs no target screen. The target is fixed at
			// 0 and input moves to the next member.
			if(Btl.PcComIn[chet]==1 && Btl.MnLine==1){
				Btl.PcActID[chet] = 1;
				Btl.PcTa1SW[chet] = 0;
				GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",CtrlSW);
				CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
			}
			// With two or more groups, builds a list of four fields, each ending in a comma. Empty
			// groups give empty fields, so MnID {5,0,0,0} gives "r,,,," and the field positions
			// always match group indexes 0 to 3.
			if(Btl.PcComIn[chet]==1 && Btl.MnLine>=2){
				string ct81 = string.Empty;
				if(Btl.MnID[0]>=1){ct81 = ct81 + PctoMnAtcRate(Btl.PcID[chet],Btl.MnID[0],1)+",";}
				else{ct81 = ct81 + ",";}
				if(Btl.MnID[1]>=1){ct81 = ct81 + PctoMnAtcRate(Btl.PcID[chet],Btl.MnID[1],2)+",";}
				else{ct81 = ct81 + ",";}
				if(Btl.MnID[2]>=1){ct81 = ct81 + PctoMnAtcRate(Btl.PcID[chet],Btl.MnID[2],3)+",";}
				else{ct81 = ct81 + ",";}
				if(Btl.MnID[3]>=1){ct81 = ct81 + PctoMnAtcRate(Btl.PcID[chet],Btl.MnID[3],4)+",";}
				else{ct81 = ct81 + ",";}
				// Adding 10 moves to the target screen, whose handler (EnterSW 31 to 34) takes the
				// slot back out as CtrlSW-21.
				CtrlSW = (short)(CtrlSW+10);
				Btl.PcActID[chet] = 1;
				UDB.wkArea.wkAreaStr[2] = ct81; UDB.wkArea.wkAreaInt[0] = Btl.MnLine;
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
			}
			// Command 2 stores action 197 and needs no target, so input moves straight to the next
			// member.
			if(Btl.PcComIn[chet]==2){
				Btl.PcActID[chet] = 197;
				GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",CtrlSW);
				CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
			}
			// Command 3 passes the slot to ObjSetting 18 through wkAreaInt[1]. Since SendMessage
			// finishes before the next line, the work value can be cleared right away. CtrlSW+20
			// gives the 31-based range used by the magic handlers.
			if(Btl.PcComIn[chet]==3){
				UDB.wkArea.wkAreaInt[1] = (short)(CtrlSW-11);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)18);
				CtrlSW = (short)(CtrlSW+20); CtrlSWSub = 1; UDB.wkArea.wkAreaInt[1]=0;
			}
			// Command 4 against a single group sets MgSyubetu 3 and action 2, with the target
			// fixed at 0.
			if(Btl.PcComIn[chet]==4 && Btl.MnLine==1){
				MgSyubetu = 3;
				Btl.PcActID[chet] = 2;
				Btl.PcTa1SW[chet] = 0;
				GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",CtrlSW);
				CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
			}
			// Against several groups, MgSyubetu is 9 while the rates are built and 3 afterwards.
			// CtrlSW+20 and CtrlSWSub 5 lead to the target screen.
			if(Btl.PcComIn[chet]==4 && Btl.MnLine>=2){
				MgSyubetu = 9;
				Btl.PcActID[chet] = 2;
				string ct91 = string.Empty;
				if(Btl.MnID[0]>=1){ct91 = ct91 + PctoMnMgcRate(Btl.PcID[chet],Btl.MnID[0],1)+",";}
				else{ct91 = ct91 + ",";}
				if(Btl.MnID[1]>=1){ct91 = ct91 + PctoMnMgcRate(Btl.PcID[chet],Btl.MnID[1],2)+",";}
				else{ct91 = ct91 + ",";}
				if(Btl.MnID[2]>=1){ct91 = ct91 + PctoMnMgcRate(Btl.PcID[chet],Btl.MnID[2],3)+",";}
				else{ct91 = ct91 + ",";}
				if(Btl.MnID[3]>=1){ct91 = ct91 + PctoMnMgcRate(Btl.PcID[chet],Btl.MnID[3],4)+",";}
				else{ct91 = ct91 + ",";}
				CtrlSW = (short)(CtrlSW+20); CtrlSWSub = 5; MgSyubetu = 3;
				UDB.wkArea.wkAreaStr[2] = ct91; UDB.wkArea.wkAreaInt[0] = Btl.MnLine;
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
			}
			// Command 5 hands the slot to ObjSetting 47 and adds 30, giving the 41-based range
			// used by the item handlers.
			if(Btl.PcComIn[chet]==5){
				UDB.wkArea.wkAreaInt[1] = (short)(CtrlSW-11);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)47);
				CtrlSW = (short)(CtrlSW+30); CtrlSWSub = 1; 
			}
			// When command handling leaves CtrlSW at 17, ObjSetting is sent once more with that
			// value.
			if(CtrlSW==17){GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);}
		}
		// EnterSW 26 steps back one member. CtrlSW comes from wkAreaInt[0] after BtlComInpBf, and
		// both CtrlSW-10 and CtrlSW-11 are cleared, clamped at 0.
		if(EnterSW == 26 && EnterCnt>=KDB.KeyResponse/2){
			short cn1 = 0;
			short cn2 = 0;
			EnterSW = 0; EnterCnt = 0;
			GameObject.Find("Script_Assist1").SendMessage("BtlComInpBf",CtrlSW);
			CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
			// Worked case: stepping back to CtrlSW 12 clears slots 2 and 1, while CtrlSW 11 clears
			// slots 1 and 0.
			cn1 = (short)(CtrlSW-10);if(cn1 <= 0){cn1 = 0;}
			cn2 = (short)(CtrlSW-11);if(cn2 <= 0){cn2 = 0;}
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
			Btl.PcComIn[cn1] = -1; Btl.PcComIn[cn2] = -1;
			Btl.PcActID[cn1] = -1; Btl.PcActID[cn2] = -1;
			Btl.PcTa1SW[cn1] = -1; Btl.PcTa1SW[cn2] = -1;
			Btl.PcTa2SW[cn1] = -1; Btl.PcTa2SW[cn2] = -1;
			// Stepping back past the first member returns to the top menu, CtrlSW 1. When
			// KDBRateSW is 1, the escape rate is shown as RateComp(1,100,100-escape value).
			if(CtrlSW <= 10){
				short cnsw = MonsEscapePoint();
				string txt01;
				
				PcIDSet();
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)11);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)1);
				CtrlSW = 1; txt01 = string.Empty;
				if(KDB.KDBRateSW==1){txt01 = txt01+"逃亡成功率:"+CRan.RateComp(1,100,(short)(100-cnsw));}
				if(KDB.KDBRateSW==0){txt01 = string.Empty;}
				GameObject.Find("BtlMsgLin1").GetComponent<GUIText>().text = txt01;
			}
			// Ends the frame whichever way the step back went.
			return;
		}
		/// 防　、逃
		if(EnterSW >= 28 && EnterSW <= 29 && EnterCnt >= KDB.KeyResponse/2){
			// EnterSW 28 closes command entry and starts the turn: the monsters choose actions,
			// speed order is set, CtrlSW becomes 100, and the work value is reset to 0.
			if (EnterSW == 28){
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)28);
				GameObject.Find("Arrow").transform.position = new Vector3(130.5f,-98.0f,-110.0f);
				GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0.0f,0.0f,180.0f); 
				MonsActEnter();
				BtlSpeedSet();
				CtrlSW = 100;
				BtKeyRes = 0;
				Btl.BtlSpIx = -1;
				UDB.wkArea.wkAreaInt[0] = 0;
			}
			// EnterSW 29 steps back one member and clears only slot CtrlSW-11, clamped at 0.
			if (EnterSW == 29){
				GameObject.Find("Script_Assist1").SendMessage("BtlComInpBf",CtrlSW);
				CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
				short cnpc = (short)(CtrlSW-11);if(cnpc <= 0){cnpc = 0;}
				Btl.PcComIn[cnpc] = -1;
				Btl.PcActID[cnpc] = -1;
				Btl.PcTa1SW[cnpc] = -1;
				Btl.PcTa2SW[cnpc] = -1;
			}
			EnterSW = 0; EnterCnt = 0;
		}
		/// たたかう戻し
		if(EnterSW >= 31 && EnterSW <= 34 && EnterCnt>=KDB.KeyResponse/2){
			short chet = (short)(CtrlSW-21);
			GameObject.Find("Script_Assist1").SendMessage("ObjVisible",CtrlSW);
			CtrlSW = (short)(CtrlSW-10);
			Btl.PcTa1SW[chet] = (short)(EnterSW-31);
			GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",CtrlSW);
			CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
			// The extra ObjSetting 10 is sent only when the next state is 16 or below.
			if(CtrlSW <= 16){GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);}
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
			EnterSW = 0; EnterCnt = 0;
		}
		/// たたかう保留戻し
		if(EnterSW == 35 && EnterCnt >= KDB.KeyResponse/2){
			GameObject.Find("Script_Assist1").SendMessage("ObjVisible",CtrlSW);
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(CtrlSW-10));
			int cnpc = CtrlSW-21;
			Btl.PcComIn[cnpc] = -1;
			Btl.PcActID[cnpc] = -1;
			Btl.PcTa1SW[cnpc] = -1;
			Btl.PcTa2SW[cnpc] = -1;
			CtrlSW = (short)(CtrlSW-10);
			EnterSW = 0; EnterCnt = 0;
		}
		/// 魔法一覧へ
		if(EnterSW >= 41 && EnterSW <= 44 && EnterCnt>=KDB.KeyResponse/2){
			short cs1 = (short)(CtrlSW-31);
			string ct01 = string.Empty;
			CPositionSet.KeyImageDepth(10);
			GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)1);
			MgSyubetu = (short)(EnterSW-39);
			MgListPos = 0;
			MgListSnd = CKansu.UseMagicStr(Btl.PcID[cs1],MgSyubetu,KDB.KDBMgcSort);
			MgListSnd = CKansu.UseMagicStrAss(MgListSnd);
			MgListStr = MgListSnd.Split(',');
			MgListLen = (short)MgListStr.Length;
			ct01 = "6,"+MgListPos+","+MgListSnd;
			if(KDB.KDBMgcSort==0){GameObject.Find("Gtitle").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8,MgSyubetu);}
			if(KDB.KDBMgcSort==1){GameObject.Find("Gtitle").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8,MgSyubetu)+"(ユーザ表示順)";}
				GameObject.Find("Script_Assist1").SendMessage("ItiranHyouReady",ct01);
			CtrlSWSub = 2;
			EnterSW = 0; EnterCnt = 0;
		}
		/// 魔法選択戻し
		if(EnterSW == 45 && EnterCnt >= KDB.KeyResponse/2){
			GameObject.Find("Script_Assist1").SendMessage("ObjVisible",CtrlSW);
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(CtrlSW-20));
			int cnpc = CtrlSW-31;
			Btl.PcComIn[cnpc] = -1;
			Btl.PcActID[cnpc] = -1;
			Btl.PcTa1SW[cnpc] = -1;
			Btl.PcTa2SW[cnpc] = -1;
			CtrlSW = (short)(CtrlSW-20); CtrlSWSub = 0;
			EnterSW = 0; EnterCnt = 0;
		}

		/// 魔法決定・魔法角度画面へ
		if(EnterSW >= 51 && EnterSW <= 60 && EnterCnt>=KDB.KeyResponse/2){
			short csd1 = (short)(CtrlSW-31);
			short csd0 = 0;
			wkMgcKaku = new short[]{-1,-1,-1,-1};
			MgListStr = MgListSnd.Split(',');
			MgPos = (short)(MgListPos + EnterSW-51);
			// Each entry needs at least eight characters: a four-digit action ID, then flag
			// letters at offsets 4 to 7 checked against H, T, K and X. A shorter or non-numeric
			// entry makes Substring or Parse throw.
			wkMgcID = short.Parse(MgListStr[MgPos].Substring(0,4));
			Btl.PcActID[csd1] = wkMgcID;
			Btl.PcKaku1[csd1] = -1;Btl.PcKaku2[csd1] = -1;Btl.PcKaku3[csd1] = -1;
			Btl.PcKaRi[csd1] = -1;
			if(MgListStr[MgPos].Substring(4,1) == "H"){wkMgcKaku[0] = 1;}
			if(MgListStr[MgPos].Substring(5,1) == "T"){wkMgcKaku[1] = 1;}
			if(MgListStr[MgPos].Substring(6,1) == "K"){wkMgcKaku[2] = 1;}
			if(MgListStr[MgPos].Substring(7,1) == "X"){wkMgcKaku[3] = 1;}	
			// Only the first three flags are counted. X does not open the angle screen and is
			// applied later as PcKaRi.
			if(wkMgcKaku[0]>=1){csd0 = (short)(csd0+1);}
			if(wkMgcKaku[1]>=1){csd0 = (short)(csd0+1);}
			if(wkMgcKaku[2]>=1){csd0 = (short)(csd0+1);}
			// With no angle flags, the step jumps to EnterSW 301. That branch lower in this method
			// has no counter check, so it runs in this same frame.
			if(csd0<=0){
				GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(-1));
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",SendZero);
				EnterSW = 301; EnterCnt = 0;
			}
			if(csd0>=1){
				UDB.wkArea.wkAreaInt[1] = (short)(CtrlSW-31);
				// Passes the angle flags as text, for example "1,-1,1", to ObjSetting 19. The text
				// is cleared once the synchronous send returns.
				UDB.wkArea.wkAreaStr[0] = wkMgcKaku[0]+","+wkMgcKaku[1]+","+wkMgcKaku[2];
				GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(-1));
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",SendZero);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)19);
				UDB.wkArea.wkAreaStr[0] = string.Empty;
				CtrlSWSub = 3;
				EnterSW=0; EnterCnt=0;
			}
		} 

		/// 魔法表示方法変更・魔法一覧上下
		if(EnterSW >= 61 && EnterSW <= 63 && EnterCnt>=KDB.KeyResponse/2){
			if(EnterSW <= 62){
				short ctN1 = (short)(CtrlSW-31);
				string txt01 = string.Empty;
				if(EnterSW == 61){
					if(KDB.KDBMgcDisp <= 2){KDB.KDBMgcDisp++;}
					else{KDB.KDBMgcDisp = 0;}
				}
				if(EnterSW == 62){
					if(KDB.KDBMgcSort >= 1){KDB.KDBMgcSort = 0;}
					else{KDB.KDBMgcSort = 1;}
				}
				MgListSnd = CKansu.UseMagicStr(Btl.PcID[ctN1],MgSyubetu,KDB.KDBMgcSort);
				MgListSnd = CKansu.UseMagicStrAss(MgListSnd);
				MgListStr = MgListSnd.Split(',');
				MgListLen = (short)MgListStr.Length;
				txt01 = "6,"+MgListPos+","+MgListSnd;
				GameObject.Find("Script_Assist1").SendMessage("ItiranHyouReady",txt01);
				if(KDB.KDBMgcSort==0){GameObject.Find("Gtitle").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8,MgSyubetu);}
				if(KDB.KDBMgcSort==1){GameObject.Find("Gtitle").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8,MgSyubetu)+"(ユーザ表示順)";}
			}
			// EnterSW 63 closes the list, refreshes the status display and clears the slot's
			// command and angle fields.
			if(EnterSW == 63){
				GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(-1));
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",SendZero);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)1);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(CtrlSW-20));
				GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
				Btl.PcComIn[CtrlSW-31] = -1;
				Btl.PcActID[CtrlSW-31] = -1;
				Btl.PcKaku1[CtrlSW-31] = -1;
				Btl.PcKaku2[CtrlSW-31] = -1;
				Btl.PcKaku3[CtrlSW-31] = -1;
				CtrlSW = (short)(CtrlSW-20); CtrlSWSub = 0;
			}
			EnterSW = 0; EnterCnt = 0;
		} 

		/// 魔法角度決定
		if(EnterSW >= 64 && EnterSW <= 68 && EnterCnt>=KDB.KeyResponse/2){
			short ck1 = (short)(CtrlSW-31);
			short ck2 = 0;
			Color ckhi = GameObject.Find("Btn03").GetComponent<GUIText>().material.color;
			Color cktk = GameObject.Find("Btn04").GetComponent<GUIText>().material.color;
			Color ckkw = GameObject.Find("Btn05").GetComponent<GUIText>().material.color;
			// Both tests in each pair compare the color captured before any change, so exactly one
			// runs per press. Re-reading the button color instead would turn it off and then back
			// on in one press.
			if(EnterSW == 66 && ckhi == (Color)KDB.Iro[3]){
				GameObject.Find("Btn03").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];ck2++;Btl.PcKaku1[ck1] = -1;
			}
			if(EnterSW == 66 && ckhi != (Color)KDB.Iro[3]){
				GameObject.Find("Btn03").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];ck2++;Btl.PcKaku1[ck1] = 1;
			}
			if(EnterSW == 67 && cktk == (Color)KDB.Iro[3]){
				GameObject.Find("Btn04").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];ck2++;Btl.PcKaku2[ck1] = -1;
			}
			if(EnterSW == 67 && cktk != (Color)KDB.Iro[3]){
				GameObject.Find("Btn04").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];ck2++;Btl.PcKaku2[ck1] = 1;
			}
			if(EnterSW == 68 && ckkw == (Color)KDB.Iro[3]){
				GameObject.Find("Btn05").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];ck2++;Btl.PcKaku3[ck1] = -1;
			}
			if(EnterSW == 68 && ckkw != (Color)KDB.Iro[3]){
				GameObject.Find("Btn05").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];ck2++;Btl.PcKaku3[ck1] = 1;
			}
			if(ck2>=1){
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)20);
			}
			// EnterSW 65 deselects all three angles.
			if (EnterSW == 65){
				if(ckhi == (Color)KDB.Iro[3]){GameObject.Find("Btn03").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];Btl.PcKaku1[ck1] = -1;}
				if(cktk == (Color)KDB.Iro[3]){GameObject.Find("Btn04").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];Btl.PcKaku2[ck1] = -1;}
				if(ckkw == (Color)KDB.Iro[3]){GameObject.Find("Btn05").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];Btl.PcKaku3[ck1] = -1;}
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)20);
			}
			// EnterSW 64 confirms by switching to 301, which skips the reset on the next line and
			// is handled later in this same frame.
			if (EnterSW == 64){EnterSW = 301;}
			if(EnterSW <= 300){EnterSW=0;}
			EnterCnt=0;
		}
		/// 角度・魔法一覧へ戻し
		if(EnterSW == 69 && EnterCnt >= KDB.KeyResponse/2){
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(-1));
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",SendZero);
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)1);
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(CtrlSW-20));
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
			Btl.PcComIn[CtrlSW-31] = -1;
			Btl.PcActID[CtrlSW-31] = -1;
			Btl.PcKaku1[CtrlSW-31] = -1;
			Btl.PcKaku2[CtrlSW-31] = -1;
			Btl.PcKaku3[CtrlSW-31] = -1;
			CtrlSW = (short)(CtrlSW-20); CtrlSWSub = 0;
			EnterSW=0; EnterCnt=0;
		}
	
		/// 対象全体・１HR2HR退避
		if(EnterSW >= 71 && EnterSW <= 75 && EnterCnt >= KDB.KeyResponse/2){
			short cm1 = (short)(CtrlSW-31);
			short cm2 = 0;
			if(EnterSW <= 74){
				// The filled-Ta1 test comes before the test that fills it, so one press sets only
				// one target. In the reverse order, the first press would set both.
				if(Btl.PcKaku2[cm1] >= 1 && Btl.PcTa1SW[cm1] != -1){
					Btl.PcTa2SW[cm1] = (short)(EnterSW-71);
					cm2 = 2;
				}
				if(Btl.PcKaku2[cm1] >= 1 && Btl.PcTa1SW[cm1] == -1){
					Btl.PcTa1SW[cm1] = (short)(EnterSW-71);
					cm2 = 1;
				}
				// Any PcKaku2 value other than -1 or 1 and above sets no target, and the press
				// does nothing.
				if(Btl.PcKaku2[cm1] == -1){
					Btl.PcTa1SW[cm1] = (short)(EnterSW-71);
					cm2 = 2;
				}

				if(cm2 >= 1){
					//名前のリライト
					if(Btl.PcTa1SW[cm1] == 0 || Btl.PcTa2SW[cm1] == 0){
						GameObject.Find("MonsNameLine1").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
					}
					if(Btl.PcTa1SW[cm1] == 1 || Btl.PcTa2SW[cm1] == 1){
						GameObject.Find("MonsNameLine2").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
					}
					if(Btl.PcTa1SW[cm1] == 2 || Btl.PcTa2SW[cm1] == 2){
						GameObject.Find("MonsNameLine3").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
					}
					if(Btl.PcTa1SW[cm1] == 3 || Btl.PcTa2SW[cm1] == 3){
						GameObject.Find("MonsNameLine4").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
					}
				}

				if(cm2 >= 2){
					GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",(short)(CtrlSW-20));
					CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
					GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)37);
					GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
					GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
					CtrlSWSub = 0;
				}
			}
			// EnterSW 75 cancels and clears every command, angle and target field for the slot.
			if (EnterSW == 75){
				CtrlSW = (short)(CtrlSW-20); CtrlSWSub = 0;
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)37);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
				Btl.PcComIn[cm1] = -1;
				Btl.PcActID[cm1] = -1;
				Btl.PcKaku1[cm1] = -1;
				Btl.PcKaku2[cm1] = -1;
				Btl.PcKaku3[cm1] = -1;
				Btl.PcTa1SW[cm1] = -1;
				Btl.PcTa2SW[cm1] = -1;
			}
			EnterSW=0; EnterCnt=0;
		}

		/// 魔法ターゲット
		if(EnterSW >= 81 && EnterSW <= 87 && EnterCnt>=KDB.KeyResponse/2){
			short cg1 = (short)(CtrlSW-31);
			if(EnterSW <= 86){
				Btl.PcTa1SW[cg1] = (short)(EnterSW-81);
				Btl.PcTa2SW[cg1] = -1;
				GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",(short)(CtrlSW-20));
				CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)40);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
				CtrlSWSub = 0;
			}
			if(EnterSW == 87){
				CtrlSW = (short)(CtrlSW-20); CtrlSWSub = 0;
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)40);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
				Btl.PcComIn[cg1] = -1;
				Btl.PcActID[cg1] = -1;
				Btl.PcKaku1[cg1] = -1;
				Btl.PcKaku2[cg1] = -1;
				Btl.PcKaku3[cg1] = -1;
				Btl.PcTa1SW[cg1] = -1;
				Btl.PcTa2SW[cg1] = -1;
			}
			EnterSW=0; EnterCnt=0;
		}

		/// アイテム・魔法一覧を開く
		if(EnterSW >= 91 && EnterSW <= 102 && EnterCnt >= KDB.KeyResponse/2){
			// Item slot EnterSW-90, from 1 to 10, for member CtrlSW-41. The first field of
			// HaveItem1's result is parsed as the item ID, and the slot number is kept in PcKaku2.
			if(EnterSW >= 91 && EnterSW <= 100){
				short i1 = (short)(CtrlSW-41);
				short i2 = Btl.PcID[i1];
				short i3 = (short)(EnterSW-90);
				string[] i4 = CKansu.HaveItem1(i2,i3).Split(',');
				Btl.PcKaku1[i1] = short.Parse(i4[0]); Btl.PcKaku2[i1] = i3;
				// Slots 1 to 5 use sub-state 2 and slots 6 to 10 use sub-state 3, so the screen
				// sent is 48 or 49.
				if(EnterSW <= 95){CtrlSWSub = 2;}
				if(EnterSW >= 96){CtrlSWSub = 3;}
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(46+CtrlSWSub));
				// IDs of 4000 and above move Cursor210 down 80 and tint GItU1 with Iro[4].
				if(Btl.PcKaku1[i1]>=4000){
					Vector3 iVct = GameObject.Find("Cursor210").transform.position;iVct.y = iVct.y-80.0f;
					GameObject.Find("GItU1").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
					GameObject.Find("Cursor210").transform.position = iVct;
				}
			}
			// EnterSW 101 cycles KDBItemSW through 0, 1, 2 and redraws screen 47 for the slot.
			if(EnterSW == 101){
				KDB.KDBItemSW++;
				if(KDB.KDBItemSW > 2){KDB.KDBItemSW = 0;}
				UDB.wkArea.wkAreaInt[1] = (short)(CtrlSW-41);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)47);
				GameObject.Find("Cursor290").transform.position = new Vector3(-145.0f,-270.0f,-110.0f);
			}
			// EnterSW 102 closes the item screens, clears the slot, and returns to the command
			// screen at CtrlSW-30.
			if (EnterSW == 102){
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)47);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(-1));
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",SendZero);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)1);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(CtrlSW-30));
				GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
				Btl.PcComIn[CtrlSW-41] = -1;
				Btl.PcActID[CtrlSW-41] = -1;
				Btl.PcKaku1[CtrlSW-41] = -1;
				Btl.PcKaku2[CtrlSW-41] = -1;
				Btl.PcKaku3[CtrlSW-41] = -1;
				CtrlSW = (short)(CtrlSW-30); CtrlSWSub = 0;
			}
			EnterSW = 0; EnterCnt = 0;
		}

		/// アイテムスロット一覧・特技一覧呼出・アイテムステータス
		if(EnterSW >= 105 && EnterSW <= 109 && EnterCnt >= KDB.KeyResponse/2){
			short ai1 = (short)(CtrlSW-41);
			short ai2 = Btl.PcID[ai1];
			// EnterSW 105 records command 6 with action 999 and moves to the next member.
			if(EnterSW == 105){
				Btl.PcComIn[ai1] = 6;
				Btl.PcActID[ai1] = 999;
				GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",(short)(CtrlSW-30));
				CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
				CtrlSWSub = 0;
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)48);
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)47);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(-1));
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",SendZero);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)1);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
			}
			// Uses the chosen item. The ID range picks the table (2000s, 3000s or 6000s), and
			// IndexOf finds the row for its action ID and the value stored in PcKaku3. An ID
			// missing from its table gives index -1 and an out-of-range read.
			if (EnterSW == 106){
				Btl.PcComIn[ai1] = 5; 
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)48);
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)47);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(-1));
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",SendZero);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)1);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				short at1 = Btl.PcKaku1[ai1];
				short at2 = -1; 
				short at3 = -1;
				short at4 = -1;
				short at5 = -1;
				if(at1>=2000 && at1<=2999){at2 = (short)System.Array.IndexOf(UDB.UDB06Buki.ID,at1);
					at3 = (short)UDB.UDB06Buki.ActID[at2];	Btl.PcKaku3[ai1] = (short)UDB.UDB06Buki.ActHson[at2];}
				if(at1>=3000 && at1<=3999){at2 = (short)System.Array.IndexOf(UDB.UDB07Bougu.ID,at1);
					at3 = (short)UDB.UDB07Bougu.ActID[at2];	Btl.PcKaku3[ai1] = (short)UDB.UDB07Bougu.ActHson[at2];}
				if(at1>=6000 && at1<=6999){at2 = (short)System.Array.IndexOf(UDB.UDB10Item.ID,at1);
					at3 = (short)UDB.UDB10Item.ActID[at2];	Btl.PcKaku3[ai1] = (short)UDB.UDB10Item.ActHson[at2];}

				Btl.PcActID[ai1] = at3; 
				// When the action is not in the action table, at4 is -1 and at5 keeps its default
				// of 2. An action marked inBattle 0 is cleared to -1 and also treated as kind 2.
				at4 = (short)System.Array.IndexOf(UDB.UDB05Action.ID,at3);
				at5 = 2;
				if(at4 >= 0){
					if(UDB.UDB05Action.inBattle[at4]==0){at5 = 2; Btl.PcActID[ai1] = -1;}
					if(UDB.UDB05Action.inBattle[at4]>=1){at5 = (short)UDB.UDB05Action.TaiKBN[at4];}
				}
				// Maps target kind to sub-state: 4 and 5 go to 15, 1 to 16, 6 to 17, 2 to 18, and
				// 7 to 19. Any other kind leaves CtrlSWSub unchanged.
				if(at5 == 4){CtrlSWSub = 15;}
				if(at5 == 5){CtrlSWSub = 15;}
				if(at5 == 6){CtrlSWSub = 17;}
				if(at5 == 1){CtrlSWSub = 16;}
				if(at5 == 2){CtrlSWSub = 18;}
				if(at5 == 7){CtrlSWSub = 19;}
				// Kind 15 with a single group fixes the target at 0 and moves on. With several
				// groups, the rate list is built as for attacks and the target screen is opened.
				if (CtrlSWSub == 15 && Btl.MnLine==1){
					Btl.PcTa1SW[ai1] = 0;
					GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",(short)(CtrlSW-30));
					CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
					CtrlSWSub = 0;
					GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
					GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
					GameObject.Find("Script_Assist1").SendMessage("MonsNameDisp");
				}		
				if (CtrlSWSub == 15 && Btl.MnLine>=2){
					string cat1 = string.Empty;
					if(Btl.MnID[0]>=1){cat1 = cat1 + PctoMnMgcRate(Btl.PcID[ai1],Btl.MnID[0],1) + ",";}
						else{cat1 = cat1 + ",";}
					if(Btl.MnID[1]>=1){cat1 = cat1 + PctoMnMgcRate(Btl.PcID[ai1],Btl.MnID[1],2) + ",";}
						else{cat1 = cat1 + ",";}
					if(Btl.MnID[2]>=1){cat1 = cat1 + PctoMnMgcRate(Btl.PcID[ai1],Btl.MnID[2],3) + ",";}
						else{cat1 = cat1 + ",";}
					if(Btl.MnID[3]>=1){cat1 = cat1 + PctoMnMgcRate(Btl.PcID[ai1],Btl.MnID[3],4) + ",";}
						else{cat1 = cat1 + ",";}
					UDB.wkArea.wkAreaStr[2] = cat1; UDB.wkArea.wkAreaInt[0] = Btl.MnLine;
					GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(CtrlSW+10));
				}
				// Kind 16 passes the slot through wkAreaInt[0] to screen 50.
				if (CtrlSWSub == 16){
					UDB.wkArea.wkAreaInt[0] = CtrlSW-41;
					GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(10));
					GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(50));
				}
				// Kinds 17 to 19 store a fixed target code (17, 5 or 20) and move on without a
				// target screen.
				if (CtrlSWSub == 17 || CtrlSWSub == 18 || CtrlSWSub == 19){
					if(at5 == 2){Btl.PcTa1SW[ai1] = 17;}
					if(at5 == 6){Btl.PcTa1SW[ai1] = 5;}
					if(at5 == 7){Btl.PcTa1SW[ai1] = 20;}
					GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",(short)(CtrlSW-30));
					CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
					CtrlSWSub = 0;
					if(CtrlSW <= 16){GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);}
					GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
				}
			}
			// EnterSW 107 shows item status from "itemID,memberID,slot". EnterSW 109 subtracts the
			// 2 that 107 added, so opening and closing it returns sub-state 2 to 2.
			if(EnterSW == 107){
				string ai4 = Btl.PcKaku1[ai1]+","+ai2+","+Btl.PcKaku2[ai1];
				GameObject.Find("CameraItemStatus").GetComponent<Camera>().enabled = true;
				GameObject.Find("ScriptItemStatus").SendMessage("StatusItemSet",ai4);
				CtrlSWSub=(short)(CtrlSWSub+2);
			}
			if(EnterSW == 108){
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)48);
				CtrlSWSub = 1;
			}
			if(EnterSW == 109){
				GameObject.Find("CameraItemStatus").GetComponent<Camera>().enabled = false;
				CtrlSWSub = (short)(CtrlSWSub-2);
				CPositionSet.KeyImageDepth(10);
			}
			EnterSW = 0; EnterCnt=0;
		}
		/// スペシャルターゲット
		if(EnterSW >= 111 && EnterSW <= 115 && EnterCnt>=KDB.KeyResponse/2){
			short sp1 = (short)(CtrlSW-41);
			if(EnterSW <= 114){
				Btl.PcTa1SW[sp1] = (short)(EnterSW-111);
				GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",(short)(CtrlSW-30));
				CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)37);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
				CtrlSWSub = 0;
			}
			if(EnterSW == 115){
				CtrlSW = (short)(CtrlSW-30); CtrlSWSub = 0;
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)37);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
				Btl.PcComIn[sp1] = -1;
				Btl.PcActID[sp1] = -1;
				Btl.PcKaku1[sp1] = -1;
				Btl.PcKaku2[sp1] = -1;
				Btl.PcKaku3[sp1] = -1;
				Btl.PcTa1SW[sp1] = -1;
				Btl.PcTa2SW[sp1] = -1;
			}
			EnterSW=0; EnterCnt=0;
		}
		/// アイテムターゲット
		if(EnterSW >= 121 && EnterSW <= 127 && EnterCnt>=KDB.KeyResponse/2){
			short it1 = (short)(CtrlSW-41);
			if(EnterSW <= 126){
				Btl.PcTa1SW[it1] = (short)(EnterSW-121);
				Btl.PcTa2SW[it1] = -1;
				GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",(short)(CtrlSW-30));
				CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)40);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
				CtrlSWSub = 0;
			}
			if(EnterSW == 127){
				CtrlSW = (short)(CtrlSW-30); CtrlSWSub = 0;
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)40);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
				Btl.PcComIn[it1] = -1;
				Btl.PcActID[it1] = -1;
				Btl.PcKaku1[it1] = -1;
				Btl.PcKaku2[it1] = -1;
				Btl.PcKaku3[it1] = -1;
				Btl.PcTa1SW[it1] = -1;
				Btl.PcTa2SW[it1] = -1;
			}
			EnterSW = 0; EnterCnt = 0;
		}
				
		/// ランク変更・魔法関連
		if(EnterSW >= 141 && EnterSW <= 146 && EnterCnt >= KDB.KeyResponse/2){
			if(CtrlSWSub == 0){
				CtrlSWSub = (short)(EnterSW-140);
				EnterSW = 0; EnterCnt = 0;
				GameObject.Find("GRnk"+CtrlSWSub+"L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
				GameObject.Find("GRnk"+CtrlSWSub+"M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
				GameObject.Find("GRnk"+CtrlSWSub+"N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
				GameObject.Find("GRnk"+CtrlSWSub+"P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
				return;
			}else if(CtrlSWSub >= 1){
				// The second press stores both rows zero-based: rows 2 then 5 give 1 and 4.
				// EnterCnt is set to -KeyResponse so the animation can count from negative to
				// positive.
				RnkUpdPs1 = (short)(CtrlSWSub-1);
				RnkUpdPs2 = (short)(EnterSW-141);
				EnterSW = 147; EnterCnt = (short)(KDB.KeyResponse*-1);
			}
		}
		if(EnterSW == 147){
			short ce1 = (short)(RnkUpdPs1 + 1);
			short ce2 = (short)(RnkUpdPs2 + 1);
			short ce9;
			byte ce10;
			// While EnterCnt is 0 or below, both rows fade out. The alpha is
			// (255/KeyResponse)*-EnterCnt with integer division first: KeyResponse 30 gives 8 per
			// step, so -30 gives 240 and 0 gives 0.
			if(EnterCnt <= 0 && EnterCnt <KDB.KeyResponse){
				ce9 = (short)(255/KDB.KeyResponse*(EnterCnt*-1));if(ce9 <= 0){ce9 = 0;}
				ce10 =(byte)ce9;
				GameObject.Find("GRnk"+ce1+"L").GetComponent<GUIText>().material.color = (Color)new Color32(40,40,210,ce10);
				GameObject.Find("GRnk"+ce1+"M").GetComponent<GUIText>().material.color = (Color)new Color32(40,40,210,ce10);
				GameObject.Find("GRnk"+ce1+"N").GetComponent<GUIText>().material.color = (Color)new Color32(40,40,210,ce10);
				GameObject.Find("GRnk"+ce1+"P").GetComponent<GUIText>().material.color = (Color)new Color32(40,40,210,ce10);
				GameObject.Find("GRnk"+ce2+"L").GetComponent<GUIText>().material.color = (Color)new Color32(255,255,255,ce10);
				GameObject.Find("GRnk"+ce2+"M").GetComponent<GUIText>().material.color = (Color)new Color32(255,255,255,ce10);
				GameObject.Find("GRnk"+ce2+"N").GetComponent<GUIText>().material.color = (Color)new Color32(255,255,255,ce10);
				GameObject.Find("GRnk"+ce2+"P").GetComponent<GUIText>().material.color = (Color)new Color32(255,255,255,ce10);
				return;
			}else if(EnterCnt > 0 && EnterCnt <KDB.KeyResponse){
				// On the first positive count the swap is sent as "row1,row2", and CtrlSWSub is
				// set to 0 so it happens only once. The rows then fade back in, capped at 255.
				if(CtrlSWSub >= 1){
					string ce3 = RnkUpdPs1+","+RnkUpdPs2;
					GameObject.Find("Script_Assist1").SendMessage("RnkUPDProc",ce3);
					GameObject.Find("Script_Assist1").SendMessage("RnkUPDStrSet");
					CtrlSWSub = 0;
				}
				ce9 = (short)(255/KDB.KeyResponse*EnterCnt);if(ce9 >= 255){ce9 = 255;}
				ce10 =(byte)ce9;
				GameObject.Find("GRnk"+ce1+"L").GetComponent<GUIText>().material.color = (Color)new Color32(40,40,210,ce10);
				GameObject.Find("GRnk"+ce1+"M").GetComponent<GUIText>().material.color = (Color)new Color32(40,40,210,ce10);
				GameObject.Find("GRnk"+ce1+"N").GetComponent<GUIText>().material.color = (Color)new Color32(40,40,210,ce10);
				GameObject.Find("GRnk"+ce1+"P").GetComponent<GUIText>().material.color = (Color)new Color32(40,40,210,ce10);
				GameObject.Find("GRnk"+ce2+"L").GetComponent<GUIText>().material.color = (Color)new Color32(255,255,255,ce10);
				GameObject.Find("GRnk"+ce2+"M").GetComponent<GUIText>().material.color = (Color)new Color32(255,255,255,ce10);
				GameObject.Find("GRnk"+ce2+"N").GetComponent<GUIText>().material.color = (Color)new Color32(255,255,255,ce10);
				GameObject.Find("GRnk"+ce2+"P").GetComponent<GUIText>().material.color = (Color)new Color32(255,255,255,ce10);
				return;
			}else if(EnterCnt >= KDB.KeyResponse){
				GameObject.Find("GRnk"+ce1+"L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				GameObject.Find("GRnk"+ce1+"M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				GameObject.Find("GRnk"+ce1+"N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				GameObject.Find("GRnk"+ce1+"P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				GameObject.Find("GRnk"+ce2+"L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				GameObject.Find("GRnk"+ce2+"M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				GameObject.Find("GRnk"+ce2+"N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				GameObject.Find("GRnk"+ce2+"P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
				RnkUpdPs1 = 0;
				RnkUpdPs2 = 0;
				EnterSW=0; EnterCnt=0;
			}
		}
		/// フラグ
		if(EnterSW >= 151 && EnterSW <= 156 && EnterCnt >= KDB.KeyResponse/2){
			short cr1 = (short)(EnterSW -151);
			GameObject.Find("Script_Assist1").SendMessage("RnkUPDProcFB",cr1);
			GameObject.Find("Script_Assist1").SendMessage("RnkUPDStrSet");
			RnkUpdPs1 = 0; RnkUpdPs2 = 0; CtrlSWSub = 0;
			EnterSW=0; EnterCnt=0;
		}
		
		/// 勝利画面へ
		if(EnterSW == 161 && EnterCnt >= KDB.KeyResponse/2){
			GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)61);
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(-1));
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",SendZero);
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)1);
			GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)28);
			GameObject.Find("Script_Assist1").SendMessage("RnkUPDEnter");
			GameObject.Find("Arrow").transform.position = new Vector3(130.0f,-98.0f,-150.0f);
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0.0f,0.0f,180.0f);
			MonsActEnter();
			BtlSpeedSet();
			CtrlSW = 100;
			BtKeyRes = 0;
			Btl.BtlSpIx = -1;
			UDB.wkArea.wkAreaInt[0] = 0;
			EnterSW=0; EnterCnt=0;
		}

		/// ランク画面へ
		if(EnterSW == 162 && EnterCnt>=KDB.KeyResponse/2){
			GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)61);
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(-1));
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",SendZero);
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)1);
			CtrlSW = 1;
			EnterSW=0; EnterCnt=0;
		}
		/// 魔法選択・対象指定画面へ
		if(EnterSW == 301){
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)(-1));
			GameObject.Find("Script_Assist1").SendMessage("ObjSetting",SendZero);
			short kact1 = (short)System.Array.IndexOf(UDB.UDB05Action.ID,wkMgcID);
			short kact2 = (short)UDB.UDB05Action.TaiKBN[kact1];
			short cki = (short)(CtrlSW-31);
			// Target kinds 4 and 5 go to sub-state 5, 1 to 6, 6 to 7, 2 to 8, and 7 to 9. A spell
			// whose X flag is set gets PcKaRi 1.
			if(kact2 == 4){CtrlSWSub = 5;}
			if(kact2 == 5){CtrlSWSub = 5;}
			if(kact2 == 6){CtrlSWSub = 7;}
			if(kact2 == 1){CtrlSWSub = 6;}
			if(kact2 == 2){CtrlSWSub = 8;}
			if(kact2 == 7){CtrlSWSub = 9;}
			if(wkMgcKaku[3]==1){Btl.PcKaRi[CtrlSW-31] = 1;}
			// With one group, both needed targets are set to 0 and input moves to the next member.
			if(CtrlSWSub == 5 && Btl.MnLine==1){
				Btl.PcTa1SW[cki] = 0;
				if(Btl.PcKaku2[cki] >= 1){
					Btl.PcTa2SW[cki] = 0;
				}
				GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",(short)(CtrlSW-20));
				CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
				CtrlSWSub = 0;
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
				GameObject.Find("Script_Assist1").SendMessage("MonsNameDisp");
			}		
			if(CtrlSWSub == 5 && Btl.MnLine>=2){
				string ck1 = string.Empty;
				if(Btl.MnID[0]>=1){ck1 = ck1 + PctoMnMgcRate(Btl.PcID[cki],Btl.MnID[0],1) + ",";}
					else{ck1 = ck1 + ",";}
				if(Btl.MnID[1]>=1){ck1 = ck1 + PctoMnMgcRate(Btl.PcID[cki],Btl.MnID[1],2) + ",";}
					else{ck1 = ck1 + ",";}
				if(Btl.MnID[2]>=1){ck1 = ck1 + PctoMnMgcRate(Btl.PcID[cki],Btl.MnID[2],3) + ",";}
					else{ck1 = ck1 + ",";}
				if(Btl.MnID[3]>=1){ck1 = ck1 + PctoMnMgcRate(Btl.PcID[cki],Btl.MnID[3],4) + ",";}
					else{ck1 = ck1 + ",";}
				UDB.wkArea.wkAreaStr[2] = ck1; UDB.wkArea.wkAreaInt[0] = Btl.MnLine;
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
			}
			// Sub-state 6 passes the slot through wkAreaInt[0] and opens screen 40.
			if(CtrlSWSub == 6){
				UDB.wkArea.wkAreaInt[0] = CtrlSW-31;
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)40);
			}
			// Sub-states 7 to 9 store the fixed target code 5, 17 or 20, matching the item branch,
			// and move on.
			if (CtrlSWSub == 7 || CtrlSWSub == 8 || CtrlSWSub == 9){
				if(kact2 == 2){Btl.PcTa1SW[CtrlSW-31] = 17;}
				if(kact2 == 6){Btl.PcTa1SW[CtrlSW-31] = 5;}
				if(kact2 == 7){Btl.PcTa1SW[CtrlSW-31] = 20;}
				GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx",(short)(CtrlSW-20));
				CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
				CtrlSWSub = 0;
				if(CtrlSW <= 16){GameObject.Find("Script_Assist1").SendMessage("ObjSetting",(short)10);}
				GameObject.Find("Script_Assist1").SendMessage("ObjSetting",CtrlSW);
			}
			EnterSW = 0; EnterCnt = 0;
		}
		
			
		// The battle only moves forward while BtKeyRes is 0. If the first message line still has
		// text, all nine lines are cleared and the frame ends, so the CtrlSW steps run on a later
		// frame.
		if(BtKeyRes==0){
			string[] ctt = new string[]{"BM01","BM02","BM03","BM04","BM05","BM06","BM07","BM08","BM09"};
			if(GameObject.Find(ctt[0]).GetComponent<GUIText>().text != string.Empty){
				for(short i=0;i<10;i++){
					if(i==9){return;}
					GameObject.Find(ctt[i]).GetComponent<GUIText>().text = string.Empty;
				}
			}
			
			// CtrlSW -1 leaves for the dungeon. With bfGenSW 0, a new roll from 1 to 300 is
			// stored. With bfGenSW 1, the flag and the saved position are passed through
			// Matagi.ItemShort.
			if(CtrlSW == -1){KDB.BGMKeizoku = 0;
				UDB.wkArea.wkAreaStr[9] = string.Empty;
				GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
				if(Btl.bfGenSW==0){CDB.CDB50ETC.SW[8] = CRan.CreRan(1,300);}
				if(Btl.bfGenSW==1){UDB.Matagi.ItemShort[0] = 1;}
				if(Btl.bfGenSW==1){UDB.Matagi.ItemShort[1] = Btl.bfPtXX;}
				if(Btl.bfGenSW==1){UDB.Matagi.ItemShort[2] = Btl.bfPtYY;}
				Application.LoadLevel("Dungeon");
			}
			// CtrlSW 100 runs BattleProcess on every eligible frame. 101 resets to the top menu
			// through BattleReady. 102 becomes 100 without returning, so BattleProcess first runs
			// on a later frame.
			if(CtrlSW >= 100 && CtrlSW <= 102){
				if(CtrlSW == 100){
					CtrlSW = 100; BattleProcess();
					return;
				}
				if(CtrlSW == 101){
					CtrlSW = 1; BattleReady();
					return;
				}
				if(CtrlSW == 102){CtrlSW = 100;}
				GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)28);
			}
			// CtrlSW 103 becomes 501. Only CtrlSW is changed, not EnterSW.
			if(CtrlSW == 103){CtrlSW = 501;}
		}
		/// 負け～街中へ
		if(EnterSW == 501 && EnterCnt >= KDB.KeyResponse*3){
			GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet",(short)1);
			CtrlSW = 502; EnterSW = 0; EnterCnt = 0;
		}	
		// After KeyResponse counts, leaves for the town. SaveAuto 0 autosaves, SaveAuto 1 runs a
		// manual save with "1,2,5", and any other value skips saving.
		if(EnterSW == 502 && EnterCnt >= KDB.KeyResponse){
			KDB.BGMKeizoku = 0; CDB.CDB50ETC.SW[3] = 0;
			UDB.wkArea.wkAreaStr[9] = string.Empty;
			if(KDB.SaveAuto == 0){CPositionSet.AutoSaveProc();}
			if(KDB.SaveAuto == 1){CPositionSet.ManualSaveSort("1,2,5");}
			Application.LoadLevel("Town01");	
		}
	}
}
