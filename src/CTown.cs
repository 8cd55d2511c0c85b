/*
 * Runs the town hub scene. Start loads the shared databases on first entry, sets up audio, text
 * and background, and may queue a burial notice or a trophy notice through EnterSW. OnGUI gathers
 * key, gamepad, touch and on-screen button input, moves the cursor over a two-by-three grid of
 * facilities, and arms EnterSW with an action code. While an action is armed, OnGUI only advances
 * EnterCnt. Update performs the armed action once EnterCnt reaches its threshold, then clears both
 * fields. ErrorSW records which overlay is showing, and CtrlSW -999 marks the quit dialog.
 */
using UnityEngine;
using System;

public class CTown : MonoBehaviour
{
		/// <summary>
		/// Style for every invisible hit-area GUI.Button drawn in OnGUI.
		/// </summary>
		public GUIStyle	NonSty;
		/// <summary>
		/// Background object that Start moves into view; it becomes TwHaikei2 when CDB50ETC.SW[4] %
		/// 3 is 0.
		/// </summary>
		string HaikeiNm = "TwHaikei1";
		/// <summary>
		/// Comma-separated PC IDs to bury. Start fills it from LostChk or from
		/// UDB.Matagi.ItemString[5], and a non-empty value arms EnterSW 97. short.Parse reads each
		/// entry, so it must hold only numbers and commas.
		/// </summary>
		string LostCheck = "";
		/// <summary>
		/// Gets one line per buried character in Update's EnterSW 97 branch, and that text is shown
		/// in ErrText.
		/// </summary>
		string LostMsg = "";
		/// <summary>
		/// Shown in HaikText only while the facility grid has control. In free mode, Start rebuilds
		/// it with the save count.
		/// </summary>
		string SaveMsg = "背景表示／可";
		/// <summary>
		/// 0 gives the facility grid key control, and -999 means the quit dialog is open. The
		/// earlier value is stashed in KDB.QuitCtrlSW and restored when the quit is cancelled.
		/// </summary>
		short CtrlSW;
		/// <summary>
		/// Counts OnGUI passes since EnterSW was armed. Update compares it with KDB.KeyResponse, or
		/// with 80 for trophy fades.
		/// </summary>
		short EnterCnt;
		/// <summary>
		/// Pending action code: 7 title, 9 help, 10 status toggle, 11 to 16 facility scenes, 91
		/// background view, 95 and 96 trophy fade in and out, 97 burial, 98 and 99 close an
		/// overlay. 0 means nothing is armed.
		/// </summary>
		short EnterSW;
		/// <summary>
		/// Overlay state: 0 none, 1 background view, 2 burial message, 3 trophy notice. When it is
		/// nonzero, a full-screen button or any latched key yields that overlay's dismiss code (99,
		/// 98 or 96).
		/// </summary>
		short ErrorSW;
		/// <summary>
		/// Key latched by Update (1 up, 2 down, 3 left, 4 right, 5 confirm, 6 cancel, 7 to 10
		/// commands) and reset to 0 when OnGUI consumes it. The gamepad is polled only while it is
		/// 0.
		/// </summary>
		short Inkey;
		/// <summary>
		/// Set to 1 while a trophy notice fades in and 0 when it fades out. Update skips the
		/// Home/Escape/Menu quit shortcut while it is 1.
		/// </summary>
		short TrophySW;
		/// <summary>
		/// Set to false on Android and iPhone so that KeySetProc reads touches instead of the
		/// mouse.
		/// </summary>
		bool mouseSW = true;
		/// <summary>
		/// Screen anchors passed to CPositionSet.GUItextPositionSetTantai for the matching text
		/// objects.
		/// </summary>
		Vector2 ErrTP = new Vector2(480,400);   // ErrTextの 位　　置
		Vector2 Gt01Ps = new Vector2(390,540);
		Vector2 Gt02Ps = new Vector2(390,460);
		Vector2 Gt03Ps = new Vector2(390,380);
		Vector2 Gt04Ps = new Vector2(570,540);
		Vector2 Gt05Ps = new Vector2(570,460);
		Vector2 Gt06Ps = new Vector2(570,380);
		Vector2 Gt07Ps = new Vector2(728,585);
		Vector2 Gt08Ps = new Vector2(480,613);
		Vector2 GtTrPs = new Vector2(320,292);
	//buttonPositionMove(butX,butY,Width,Height,StrtX,StrtY)
		float[] tw01Ps = new float[8] { 305,  60, 170 ,80, 0,0,0,0 } ;
		/// <summary>
		/// OnGUI builds each hit Rect from elements 4 to 7, which start at 0. ObjSetting passes
		/// every array to CPositionSet.GUIButtonPositionSetting before the first OnGUI.
		/// </summary>
		float[] tw02Ps = new float[8] { 305, 140, 170 ,80, 0,0,0,0 } ;
		float[] tw03Ps = new float[8] { 305, 220, 170 ,80, 0,0,0,0 } ;
		float[] tw04Ps = new float[8] { 485,  60, 170 ,80, 0,0,0,0 } ;
		float[] tw05Ps = new float[8] { 485, 140, 170 ,80, 0,0,0,0 } ;
		float[] tw06Ps = new float[8] { 485, 220, 170 ,80, 0,0,0,0 } ;
		/// <summary>
		/// A click in this area yields code 10, which flips KDB.KDBEzySW.
		/// </summary>
		float[] EzySta = new float[8] { 175, 425, 610,200, 0,0,0,0 } ;   // ":Easy Status"の位　　置
		/// <summary>
		/// A click in this area yields code 91, opening the background view, except when
		/// KDB.WireFrameSW is 1.
		/// </summary>
		float[] HikPos = new float[8] { 175,  30, 610,385, 0,0,0,0 } ;
		/// <summary>
		/// Deadline for a press on the Pkey area, set to Time.time + 1 when the press starts.
		/// Releasing before the deadline makes KeySetProc return 8. Holding past it opens a URL. 0
		/// means no press is being tracked.
		/// </summary>
		float TwTime;

void Start ()  {
	// vSync is turned off so that targetFrameRate takes effect. The timed fades count GUI passes,
	// so their speed follows the frame rate.
	QualitySettings.vSyncCount = 0;
	Application.targetFrameRate = 60;
	// Update allows the quit shortcut only while this is 0. HaikeiDisplay(1) sets it to 1.
	KDB.HikSw = 0;
	// The databases are built only on the first load. Setting crashChk to 1 is required, because
	// Update calls memoryCrash(1014) whenever crashChk is not 1.
	if ( KDB.UDBReadSW == 0 )  {
		UDBCreate.UDBCreateSect();
		KDBInput.KDBInputSect() ;
		KDBInput.LDBInputSect() ;
		CDBInput.CDBInputSect() ;
		CDB.crashChk = 1;
	}
	if ( Application.platform == RuntimePlatform.Android )  {
		mouseSW = false ;
	}
	if ( Application.platform == RuntimePlatform.IPhonePlayer )  {
		mouseSW = false ;
	}
	GameObject.Find("BackScreen").transform.localScale = new Vector3(9000,9000,10);
	GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM02;
	GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;
	GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume = KDB.VolumeSE;
	// Play is called only when BGMKeizoku is 0. The title path in Update clears it before loading
	// Title01.
	if ( KDB.BGMKeizoku == 0 )  {
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
	}
	CPositionSet.GUItextPositionSetting();
	CPositionSet.KeyImagePositionSetting() ;
	ObjSetting();
	// Fills the status panel before the first OnGUI. OnGUI repeats this on every pass that reaches
	// the end of its input handling.
	GameObject.Find("Script_EzyStatus").SendMessage( "CEzyStDisp" );
	GameObject.Find("GtMoon").GetComponent<GUIText>().text    = CKansu.Geturei();
	// In free mode, the save count CDB51ETC.SW[5] is left-padded to four characters. For example,
	// 7 becomes "   7" and 123 becomes " 123". Values outside 0 to 9999 leave WrkSt empty.
	if ( UDB.FreeMode == true )  {
		string     WrkSt = "";
		if ( CDB.CDB51ETC.SW[5] >=    0 && CDB.CDB51ETC.SW[5] <=    9 )  { WrkSt = "   " + CDB.CDB51ETC.SW[5] ; }
		if ( CDB.CDB51ETC.SW[5] >=   10 && CDB.CDB51ETC.SW[5] <=   99 )  { WrkSt = "  "  + CDB.CDB51ETC.SW[5] ; }
		if ( CDB.CDB51ETC.SW[5] >=  100 && CDB.CDB51ETC.SW[5] <=  999 )  { WrkSt = " "   + CDB.CDB51ETC.SW[5] ; }
		if ( CDB.CDB51ETC.SW[5] >= 1000 && CDB.CDB51ETC.SW[5] <= 9999 )  { WrkSt = ""    + CDB.CDB51ETC.SW[5] ; }
		GameObject.Find("HaikText").GetComponent<GUIText>().text  = "";
		SaveMsg = "";
		SaveMsg = SaveMsg + "Free版のSave回数は" + KDB.FreeSaveMax + "回までです" + (char)10 ;
		SaveMsg = SaveMsg + "現在のSave回数　：" + WrkSt                           + "回" + (char)10 ;
		// These two conditions are complementary, so exactly one line is added and the message
		// always has the same number of lines.
		if ( CDB.CDB51ETC.SW[5] >= KDB.FreeSaveMax )  {
			SaveMsg = SaveMsg + "（セーブされません）"               + (char)10 ;
		}
		if ( CDB.CDB51ETC.SW[5] <  KDB.FreeSaveMax )  {
			SaveMsg = SaveMsg + "　"                                + (char)10 ;
		}
		SaveMsg = SaveMsg + "　　　　　　　　　背景表示／可";
	}
	// In wireframe mode, HaikText gets the (-99,-99) offset that Update also applies to ErrText
	// and GtTrophy when closing them, and the background objects get a black material.
	if ( KDB.WireFrameSW == 1 ) {
		GameObject.Find("HaikText").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);
		GameObject.Find("TwHaikei1"  ).GetComponent<Renderer>().material = Resources.Load("Kabe/BlackOnly", typeof(Material)) as Material;
		GameObject.Find("TwHaikei2"  ).GetComponent<Renderer>().material = Resources.Load("Kabe/BlackOnly", typeof(Material)) as Material;
		GameObject.Find("TwWKHG"     ).GetComponent<Renderer>().material = Resources.Load("Kabe/BlackOnly", typeof(Material)) as Material;
	}
	// The remainder picks the background. For example, SW[4] = 6 gives 0 and TwHaikei2, while 7
	// gives 1 and keeps TwHaikei1.
	short wrkSW = (short)( CDB.CDB50ETC.SW[4] % 3 );
	if ( wrkSW == 0 )  { HaikeiNm = "TwHaikei2"; }
	GameObject.Find(HaikeiNm).transform.position = new Vector3(0,100,-5);

	// The party is scanned only when the ItemShort[1] flag is 1 and a party ID is set. The flag is
	// cleared just below, so the scan happens once per setting.
	if ( UDB.Matagi.ItemShort[1] == 1 )  {
		if ( CDB.CDB50ETC.SW[3] >= 1 )  {
			LostCheck = LostChk() ;
		}
	}

	if ( UDB.Matagi.ItemShort[1] ==  1 )  { UDB.Matagi.ItemShort[1] = 0; }
	// A preset list in ItemString[5] replaces the LostChk result and is then emptied so it is used
	// only once.
	if ( UDB.Matagi.ItemString[5] != "" && UDB.Matagi.ItemString[5] != null )  {
		LostCheck = UDB.Matagi.ItemString[5];
	}
	if ( UDB.Matagi.ItemString[5] != "" && UDB.Matagi.ItemString[5] != null )  {
		UDB.Matagi.ItemString[5] = "";
	}
	// A pending burial sets EnterSW to 97. That makes the trophy check below skip on this entry.
	if ( LostCheck != "" )  {
		EnterSW = 97;
	}
	// SW[81] marks that the help prompt has already been started, so it is started only when the
	// flag is 0.
	if ( CDB.CDB50ETC.SW[81] == 0 )  {
		CDB.CDB50ETC.SW[81] = 1 ;
		KDB.HelpYudoSW = 1 ;
		CPositionSet.HelpYudoTenmetu();
	}
	GameObject.Find("Script_Trophy").SendMessage( "TrophyDataCheck" );
	// wkAreaStr[0] is cleared before TrophyBonus, so any text found there afterwards came from
	// that call. With no result, the trophy frame goes to z 100 and the cursor to z -100. With a
	// result, fields 0 and 3 of its comma split are shown, those depths are swapped, and EnterSW
	// 95 starts the fade-in.
	if ( EnterSW == 0 )  {
		UDB.wkArea.wkAreaStr[0] = "" ;
		GameObject.Find("Script_Trophy").SendMessage( "TrophyBonus" );
		GameObject.Find("TrophyWaku" ).transform.position = new Vector3( 0,-30,100);
		GameObject.Find("Cursor"     ).transform.position = new Vector3(-90,220,-100);
		GameObject.Find("GtTrophy"   ).GetComponent<GUIText>().pixelOffset     = new Vector2(-99.0f, -99.0f);
		if ( UDB.wkArea.wkAreaStr[0] != "" )  {
			string[] WrkSt = UDB.wkArea.wkAreaStr[0].Split(','); 
			string  Wrk2 ="";
			Wrk2 = Wrk2 + "実績解放：【" + WrkSt[0] + "】" + "\n";
			Wrk2 = Wrk2 + "ボーナス：" + WrkSt[3] + "\n";
			Wrk2 = Wrk2 + "　（ボーナスは倉庫に追加されます）";
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GtTrophy"), GtTrPs );
			GameObject.Find("GtTrophy").GetComponent<GUIText>().text  = Wrk2;
			GameObject.Find("HaikText").GetComponent<GUIText>().text  = "";
			GameObject.Find("TrophyWaku").transform.position = new Vector3( 0,-30,-110);
			GameObject.Find("Cursor"    ).transform.position = new Vector3(-90,220,100);
			GameObject.Find("ErrPoint").transform.position = new Vector3( 0,-75,-150);
			GameObject.Find("ErrPoint").layer = 0;
			UDB.wkArea.wkAreaStr[0] = "" ;
			EnterSW = 95;
		}
	}
}

/// <summary>
/// Update runs the action armed in EnterSW once the counter that OnGUI advances is high enough. It
/// also latches one key per frame into Inkey.
/// </summary>
void Update ()  {
	// Both checks stop the frame through memoryCrash when the data looks invalid. The second fails
	// if Start never set crashChk.
	if ( UDB.UDB01Szk.ID[0] <= 0 )  { CKansu.memoryCrash(14);   return ; }
	if ( CDB.crashChk != 1 )        { CKansu.memoryCrash(1014); return ; }
	// While help is showing, this behaviour does nothing, and OnGUI returns early as well.
	if ( KDB.HelpDispSW == true )  {
		return ;
	}
	// The quit shortcut applies only when platformSW is 3, the background view is closed and no
	// trophy notice is showing. CtrlSW is stashed only when it is not already -999, so holding the
	// key does not overwrite the saved value with -999.
	if ( KDB.platformSW == 3 )  {
		if ( KDB.HikSw == 0 )  {
			if ( TrophySW == 0 )  {
				if ( Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu) ) {
					if ( CtrlSW != -999 )  { KDB.QuitCtrlSW = CtrlSW; }
					KDB.QuitEntSW  = 0;
					KDB.QuitEntCnt = 0;
					CtrlSW         = -999;
					KDB.KDBQuitSet(0) ;
					return;
				}
			}
		}
	}
	// OnGUI sets QuitEntSW to 1 (quit) or 2 (cancel) and then advances QuitEntCnt each pass. The
	// choice takes effect after KeyResponse passes. Cancel restores the stashed CtrlSW.
	if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse )  {
		Application.Quit();
	}
	if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse )  {
		KDB.KDBQuitSet(1) ;
		CtrlSW         = KDB.QuitCtrlSW;
		KDB.QuitCtrlSW = 0;
		KDB.QuitEntSW  = 0;
		KDB.QuitEntCnt = 0;
	}
	if ( Input.GetKeyDown(KeyCode.F1) == true  && UDB.DebugSW == true) {
		UDB.DebugScene = "Town01" ;
		Application.LoadLevel("CheckIt");
	}
	// The first matching key wins and returns. The rest of Update, including the timed actions,
	// then waits until the next frame.
	if ( Input.GetKeyDown(KeyCode.UpArrow   ) == true ) { Inkey = 1 ; return ;}
	if ( Input.GetKeyDown(KeyCode.Keypad8   ) == true ) { Inkey = 1 ; return ;}
	if ( Input.GetKeyDown(KeyCode.DownArrow ) == true ) { Inkey = 2 ; return ;}
	if ( Input.GetKeyDown(KeyCode.Keypad2   ) == true ) { Inkey = 2 ; return ;}
	if ( Input.GetKeyDown(KeyCode.LeftArrow ) == true ) { Inkey = 3 ; return ;}
	if ( Input.GetKeyDown(KeyCode.Keypad4   ) == true ) { Inkey = 3 ; return ;}
	if ( Input.GetKeyDown(KeyCode.RightArrow) == true ) { Inkey = 4 ; return ;}
	if ( Input.GetKeyDown(KeyCode.Keypad6   ) == true ) { Inkey = 4 ; return ;}
	if ( Input.GetKeyDown(KeyCode.Z         ) == true ) { Inkey = 5 ; return ;}
	if ( Input.GetKeyDown(KeyCode.Return    ) == true ) { Inkey = 5 ; return ;}
	if ( Input.GetKeyDown(KeyCode.X         ) == true ) { Inkey = 6 ; return ;}
	if ( Input.GetKeyDown(KeyCode.Escape    ) == true ) { Inkey = 6 ; return ;}
	if ( Input.GetKeyDown(KeyCode.F12       ) == true ) { Inkey = 7 ; return ;}             // Ｒｅｆｒｅｓｈ
	if ( Input.GetKeyDown(KeyCode.S         ) == true ) { Inkey = 8 ; return ;}
	if ( Input.GetKeyDown(KeyCode.A         ) == true ) { Inkey = 9 ; return ;}             // "操作方法表示"
	if ( Input.GetKeyDown(KeyCode.C         ) == true ) { Inkey = 10; return ;}
	// The gamepad is read only when no key is still latched, so an unconsumed key is not
	// overwritten.
	if ( Inkey == 0 )  { Inkey = CPositionSet.GamePadRtn( 0 ); }
	if ( KDB.SaveCnt > 0 )  { KDB.SaveCnt = CPositionSet.SaveTextDisp( KDB.SaveCnt );}
	// Code 7, armed from the F12 key or on-screen button 7, returns to the title scene once the
	// delay has passed.
	if ( EnterSW == 7 && EnterCnt >= KDB.KeyResponse )  {
		KDB.ResetSW = 1;
		KDB.BGMKeizoku = 0;
		Application.LoadLevel("Title01");
	}
	if ( EnterSW == 9)  {
		// Fade alpha is (KeyResponse - EnterCnt) * 6.2, clamped at 0, and applied only in the last
		// 40 counts. With KeyResponse 50: count 10 gives 248 (40 * 6.2), count 30 gives 124, and
		// count 50 gives 0.
		float WrkAlpha = ( KDB.KeyResponse - EnterCnt ) * 6.2f ;
		if ( WrkAlpha <=   0 )  { WrkAlpha =   0 ; }
		if ( EnterCnt >= KDB.KeyResponse - 40 )  { CPositionSet.ObjFadeOut(2, WrkAlpha ) ; }
		// At the threshold, group 2 is set back to full alpha and help 1100 opens. HelpDispSW then
		// makes Update and OnGUI return early while it stays true.
		if ( EnterCnt >= KDB.KeyResponse )  {
			CPositionSet.ObjFadeOut(2, 255 ) ;
			EnterSW      = 0;
			EnterCnt     = 0;
			KDB.HelpDispSW  = true;
			KDB.HelpHkeyLy  = (short)GameObject.Find("KeyImageR").layer;
			GameObject.Find("HelpScript").SendMessage( "HelpDisp", 1100 );
		}
	}
	// The two ifs, each with a return, flip KDBEzySW between 0 and 1.
	if ( EnterSW == 10 && EnterCnt >= KDB.KeyResponse )  {
		EnterSW  = 0;
		EnterCnt = 0;
		if ( KDB.KDBEzySW == 1 )  { KDB.KDBEzySW = 0;  return ; }
		if ( KDB.KDBEzySW == 0 )  { KDB.KDBEzySW = 1;  return ; }
	}
	// Codes 11 to 16 fade out group 1 the same way as the help fade, then load the scene for the
	// chosen facility.
	if ( EnterSW >= 11 && EnterSW <= 16)  {
		float WrkAlpha = ( KDB.KeyResponse - EnterCnt ) * 6.2f ;
		if ( WrkAlpha <=   0 )  { WrkAlpha =   0 ; }
		if ( EnterCnt >= KDB.KeyResponse - 40 )  { CPositionSet.ObjFadeOut(1, WrkAlpha ) ; }
		if ( EnterCnt >= KDB.KeyResponse )  {
			if ( EnterSW == 11 )  { Application.LoadLevel("Sakaba01");   }
			if ( EnterSW == 12 )  { Application.LoadLevel("Yadoya01");   }
			if ( EnterSW == 13 )  { Application.LoadLevel("Bukiya01");   }
			if ( EnterSW == 14 )  { Application.LoadLevel("Jiin01");     }
			if ( EnterSW == 15 )  { Application.LoadLevel("Guild01");    }
			if ( EnterSW == 16 )  { Application.LoadLevel("Matihazure01"); }
		}
	}
	// ErrorSW is set at once, so OnGUI stops reading grid input during the fade. At the end,
	// ErrCamera is turned on and HaikeiDisplay(2) moves the background group to layer 28.
	if ( EnterSW == 91 )  {
		ErrorSW = 1;
		float WrkAlpha = ( KDB.KeyResponse - EnterCnt ) * 6.2f ;
		if ( WrkAlpha <=   0 )  { WrkAlpha =   0 ; }
		if ( EnterCnt >= KDB.KeyResponse - 40 )  { CPositionSet.ObjFadeOut(1, WrkAlpha ) ; }
		if ( EnterCnt >= KDB.KeyResponse )  {
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true ;
			HaikeiDisplay( 2 );
			EnterSW = 0;
			EnterCnt = 0;
		}
	}
	if ( EnterSW == 95 )  {
		// The trophy fade-in uses a fixed 80 counts instead of KeyResponse. Alpha is 255/80 *
		// EnterCnt, so count 40 gives 127.5, which the byte cast makes 127, and the value is
		// capped at 255.
		float f = ( 255f / 80 ) * EnterCnt;
		if ( f >= 255 )  { f = 255; }
		byte    alpha = (byte)f;
		TrophySW = 1;
		GameObject.Find("TrophyWaku" ).GetComponent<Renderer>().material.color = new Color32(255,255,255,alpha);
		GameObject.Find("ErrPoint").GetComponent<Renderer>().material.color    = new Color32(255,255,255,alpha);
		GameObject.Find("GtTrophy"  ).GetComponent<GUIText>().material.color   = new Color32(255,255,255,alpha);
		// When the fade-in finishes, ErrorSW 3 makes the next tap or key yield 96, which starts
		// the fade-out.
		if ( EnterCnt >= 80 )  {
			GameObject.Find("SEPlayer").SendMessage("SE21Play" );
			ErrorSW  = 3;
			EnterSW  = 0;
			EnterCnt = 0 ;
		}
	}
	if ( EnterSW == 96 )  {
		// This mirrors the fade-in, going from 255 down to 0 over 80 counts.
		float f = 255 - ( ( 255f / 80 ) * EnterCnt );
		if ( f <= 0 )  { f = 0; }
		byte    alpha = (byte)f;
		TrophySW = 0;
		GameObject.Find("TrophyWaku" ).GetComponent<Renderer>().material.color = new Color32(255,255,255,alpha);
		GameObject.Find("ErrPoint").GetComponent<Renderer>().material.color    = new Color32(255,255,255,alpha);
		GameObject.Find("GtTrophy"  ).GetComponent<GUIText>().material.color   = new Color32(255,255,255,alpha);
		// After the fade-out, TrophyBonus is called again. With no new result, the notice objects
		// are put away and ErrPoint returns to layer 28. If another trophy string comes back, a
		// new notice is built at alpha 0 and 95 is re-armed, so trophies are shown one after
		// another.
		if ( EnterCnt >= 80 )  {
			UDB.wkArea.wkAreaStr[0] = "" ;
			GameObject.Find("Script_Trophy").SendMessage( "TrophyBonus" );
			GameObject.Find("ErrPoint").transform.position = new Vector3( 0, 2000, 110);
			GameObject.Find("TrophyWaku" ).transform.position = new Vector3( 0,-30,100);
			GameObject.Find("Cursor"     ).transform.position = new Vector3(-90,220,-100);
			GameObject.Find("GtTrophy"   ).GetComponent<GUIText>().pixelOffset     = new Vector2(-99.0f, -99.0f);
			GameObject.Find("ErrPoint").GetComponent<Renderer>().material.color    = KDB.Iro[0];
			GameObject.Find("ErrPoint").layer = 28;
			ErrorSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
			if ( UDB.wkArea.wkAreaStr[0] != "" )  {
				string[] WrkSt = UDB.wkArea.wkAreaStr[0].Split(','); 
				string  Wrk2 ="";
				Wrk2 = Wrk2 + "実績解放：【" + WrkSt[0] + "】" + "\n";
				Wrk2 = Wrk2 + "ボーナス：" + WrkSt[3] + "\n";
				Wrk2 = Wrk2 + "　（ボーナスは倉庫に追加されます）";
				CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GtTrophy"), GtTrPs );
				GameObject.Find("GtTrophy").GetComponent<GUIText>().text  = Wrk2;
				GameObject.Find("TrophyWaku").transform.position = new Vector3( 0,-30,-110);
				GameObject.Find("Cursor"    ).transform.position = new Vector3(-90,220,100);
				GameObject.Find("ErrPoint"  ).transform.position = new Vector3( 0,-75,-150);
				GameObject.Find("ErrPoint"  ).layer = 0;
				GameObject.Find("TrophyWaku" ).GetComponent<Renderer>().material.color = new Color32(255,255,255,0);
				GameObject.Find("ErrPoint" ).GetComponent<Renderer>().material.color   = new Color32(255,255,255,0);
				GameObject.Find("GtTrophy" ).GetComponent<GUIText>().material.color    = new Color32(255,255,255,0);
				UDB.wkArea.wkAreaStr[0] = "" ;
				EnterSW = 95;
			}

		}
	}
	// Burial runs once the delay has passed. Each ID's name is read before the deletes remove its
	// rows. The same table list is then passed to ManualSaveSort. ErrorSW 2 makes the next input
	// yield 98 to close the message.
	if ( EnterSW == 97 && EnterCnt >= KDB.KeyResponse )  {
		// 死亡による、埋葬時の処理
		string[] WrkChr = LostCheck.Split(','); 
		short    WrkCnt = (short)WrkChr.Length;
		for ( short ii = 0; ii < WrkCnt; ii++ )  {
			short WrkST = short.Parse(WrkChr[ii]);
			short Index = (short)System.Array.IndexOf( CDB.CDB01PC.ID, WrkST );
			LostMsg = LostMsg + CDB.CDB01PC.Name[Index] + "は埋葬されました" + (char)10;
			CDBSort.CDB01Delete( WrkST );
			CDBSort.CDB02Delete( WrkST );
			CDBSort.CDB03Delete( WrkST );
			CDBSort.CDB04Delete( WrkST );
			CDBSort.CDB05PcDelete( WrkST );
			CDBSort.CDB07Delete( WrkST );
			CDBSort.CDB08Delete( WrkST );
		}
		GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true ;
		GameObject.Find("ErrCube"   ).transform.position = new Vector3( 0,  90, 120);
		GameObject.Find("ErrPoint"  ).transform.position = new Vector3( 0,   5, 110);
		GameObject.Find("ErrText"   ).GetComponent<GUIText>().text       = LostMsg;
		CPositionSet.GUItextPositionSetTantai ( GameObject.Find("ErrText"), ErrTP );
		CPositionSet.ManualSaveSort ( "1,2,3,4,5,7,8" );
		EnterSW  = 0;
		EnterCnt = 0;
		ErrorSW  = 2;
	}
	// 98 and 99 both hide the overlay objects. Only 99, the background view, also undoes
	// HaikeiDisplay(2) through HaikeiDisplay(3).
	if ( EnterSW >= 98 && EnterSW <= 99 && EnterCnt >= KDB.KeyResponse )  {
		GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false ;
		GameObject.Find("ErrCube"   ).transform.position = new Vector3( 0, 2000, 120);
		GameObject.Find("ErrPoint"  ).transform.position = new Vector3( 0, 2000, 110);
		GameObject.Find("ErrText"   ).GetComponent<GUIText>().pixelOffset       = new Vector2(-99.0f, -99.0f);
		if ( EnterSW == 99 )  {
			HaikeiDisplay( 3 );
		}
		EnterSW  = 0;
		EnterCnt = 0;
		ErrorSW  = 0;
	}
}

/// <summary>
/// Unity can call OnGUI several times per frame, once per GUI event. EnterCnt and QuitEntCnt
/// therefore count passes, not frames.
/// </summary>
void OnGUI ()  {
	if ( KDB.HelpDispSW == true )  {  return ;  }
	CPositionSet.KeyImgDisp( 88 );
	CPositionSet.HelpYudoTenmetu() ;
	GameObject   WrkCrr     = GameObject.Find("Cursor");
	Vector3      WrkCrrPs   = WrkCrr.transform.position;
	short        WrkKeyInp  = 0;    // 入力キー
	short        WrkKeySt   = 0;
	// In the quit dialog, QuitCursor blinks and is moved in place of the facility cursor.
	if ( CtrlSW == -999  ) { WrkCrr = GameObject.Find("QuitCursor") ; }
	if ( ErrorSW == 0 )  {
		CPositionSet.Tenmetu ( WrkCrr );
	}
	if ( ErrorSW == 2 )  {
		CPositionSet.Tenmetu1 ( GameObject.Find("ErrPoint") );
	}
	if ( ErrorSW == 3 )  {
		CPositionSet.Tenmetu1 ( GameObject.Find("ErrPoint") );
	}
	if ( EnterSW == 95 )  { GameObject.Find("HaikText").GetComponent<GUIText>().text  = "";       }
	if ( EnterSW == 96 )  { GameObject.Find("HaikText").GetComponent<GUIText>().text  = "";       }
	// While an action is armed, no input is read, so a second selection cannot replace the pending
	// one.
	if ( EnterSW >= 1 )  {
		EnterCnt++;
		return;
	}
	// A PosiStart value of 0 in Pkey[4] triggers re-registering the key image positions.
	if ( KDB.KDB02CtrlBtn.Pkey[4] == 0 )  {                      // [PosiStart]に[0]が登録されていたら、座標登録
		CPositionSet.KeyImagePositionSetting() ;
	}
	// Each overlay turns the whole screen into one invisible button. A click there or any latched
	// key gives the overlay's dismiss code and consumes Inkey.
	if ( ErrorSW == 1 )  {                           // ｴﾗｰ表示中
		if( GUI.Button( new Rect( 0, 0 , Screen.width, Screen.height ), "" , NonSty ) )  { WrkKeyInp = 99 ; }
		if ( Inkey != 0 )  { WrkKeyInp = 99 ; Inkey = 0 ; }
	}
	if ( ErrorSW == 2 )  {                           // ｴﾗｰ表示中
		if( GUI.Button( new Rect( 0, 0 , Screen.width, Screen.height ), "" , NonSty ) )  { WrkKeyInp = 98 ; }
		if ( Inkey != 0 )  { WrkKeyInp = 98 ; Inkey = 0 ; }
	}
	if ( ErrorSW == 3 )  {                           // ｴﾗｰ表示中
		if( GUI.Button( new Rect( 0, 0 , Screen.width, Screen.height ), "" , NonSty ) )  { WrkKeyInp = 96 ; }
		if ( Inkey != 0 )  { WrkKeyInp = 96 ; Inkey = 0 ; }
	}
	// The on-screen key buttons give the same codes as the keyboard (1 to 7 and 9) and also
	// highlight their key image.
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7] ),"" , NonSty ) )  { WrkKeyInp =  1; CPositionSet.KeyImgDisp(  1 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7] ),"" , NonSty ) )  { WrkKeyInp =  2; CPositionSet.KeyImgDisp(  2 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7] ),"" , NonSty ) )  { WrkKeyInp =  3; CPositionSet.KeyImgDisp(  3 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7] ),"" , NonSty ) )  { WrkKeyInp =  4; CPositionSet.KeyImgDisp(  4 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7] ),"" , NonSty ) )  { WrkKeyInp =  5; CPositionSet.KeyImgDisp(  5 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7] ),"" , NonSty ) )  { WrkKeyInp =  6; CPositionSet.KeyImgDisp(  6 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7] ),"" , NonSty ) )  { WrkKeyInp =  7; CPositionSet.KeyImgDisp(  7 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7] ),"" , NonSty ) )  { WrkKeyInp =  9; CPositionSet.KeyImgDisp(  9 );}
	// The latched keyboard or gamepad key is used only when no overlay is showing. Otherwise it
	// was already consumed above.
	if ( ErrorSW == 0 )  {                                                  // ｴﾗｰ未表示 も　し　く　は　ステータス表示中
		if ( Inkey != 0 )  { WrkKeyInp = Inkey; Inkey = 0 ; }
	}


	// WrkKeySt 1 records that the grid had control, which decides whether HaikText shows SaveMsg
	// below.
	if ( CtrlSW == 0 && ErrorSW == 0)  {                               // キー操作は施設選択
		WrkKeySt = 1;
		if( GUI.Button(new Rect( tw01Ps[4], tw01Ps[5],  tw01Ps[6], tw01Ps[7] ),"" , NonSty ) )  { WrkKeyInp = 11; }
		if( GUI.Button(new Rect( tw02Ps[4], tw02Ps[5],  tw02Ps[6], tw02Ps[7] ),"" , NonSty ) )  { WrkKeyInp = 12; }
		if( GUI.Button(new Rect( tw03Ps[4], tw03Ps[5],  tw03Ps[6], tw03Ps[7] ),"" , NonSty ) )  { WrkKeyInp = 13; }
		if( GUI.Button(new Rect( tw04Ps[4], tw04Ps[5],  tw04Ps[6], tw04Ps[7] ),"" , NonSty ) )  { WrkKeyInp = 14; }
		if( GUI.Button(new Rect( tw05Ps[4], tw05Ps[5],  tw05Ps[6], tw05Ps[7] ),"" , NonSty ) )  { WrkKeyInp = 15; }
		if( GUI.Button(new Rect( tw06Ps[4], tw06Ps[5],  tw06Ps[6], tw06Ps[7] ),"" , NonSty ) )  { WrkKeyInp = 16; }
		if( GUI.Button(new Rect( EzySta[4], EzySta[5],  EzySta[6], EzySta[7] ),"" , NonSty ) )  { WrkKeyInp = 10; }
		if( GUI.Button(new Rect( HikPos[4], HikPos[5],  HikPos[6], HikPos[7] ),"" , NonSty ) )  { WrkKeyInp = 91; }
		if( KDB.WireFrameSW == 1 && WrkKeyInp == 91 )  {
			WrkKeyInp = 0;
		}
	}

	// Once a choice is made, each pass only advances QuitEntCnt. Left or right negates the cursor
	// x, so -120 becomes 120. Confirm picks the side under the cursor, and cancel always chooses
	// 2.
	if ( CtrlSW == -999 )  {
		if ( KDB.QuitEntSW >= 1 )  { KDB.QuitEntCnt++; return; }
		if( GUI.Button(new Rect( KDB.EndYs[4], KDB.EndYs[5],  KDB.EndYs[6], KDB.EndYs[7] ),"" , NonSty ) )  { KDB.QuitEntSW = 1; }
		if( GUI.Button(new Rect( KDB.EndNo[4], KDB.EndNo[5],  KDB.EndNo[6], KDB.EndNo[7] ),"" , NonSty ) )  { KDB.QuitEntSW = 2; }
		if ( WrkKeyInp != 0 )  {
			float wrkX = GameObject.Find("QuitCursor").transform.position.x;
			if ( WrkKeyInp == 3 || WrkKeyInp == 4)  {
				wrkX = wrkX * -1;
			}
			if ( WrkKeyInp == 3 || WrkKeyInp == 4)  { GameObject.Find("SEPlayer").SendMessage("SE03Play" ); }
			if ( WrkKeyInp == 5 &&               wrkX == -120)  { KDB.QuitEntSW = 1; }
			if ( WrkKeyInp == 5 &&               wrkX ==  120)  { KDB.QuitEntSW = 2; }
			if ( WrkKeyInp == 6 &&               wrkX == -120)  { KDB.QuitEntSW = 2; }
			if ( WrkKeyInp == 6 &&               wrkX ==  120)  { KDB.QuitEntSW = 2; }
			GameObject.Find("QuitCursor").transform.position = new Vector3( wrkX , -25, -120 );
		}
		if ( KDB.QuitEntSW == 1 )  {
			GameObject.Find("QuitCursor").transform.position = new Vector3( -120 , -25, -120 );
		}
		if ( KDB.QuitEntSW == 2 )  {
			GameObject.Find("QuitCursor").transform.position = new Vector3(  120 , -25, -120 );
		}
		if ( KDB.QuitEntSW >= 1 && WrkKeyInp != 6 )  { GameObject.Find("SEPlayer").SendMessage("SE01Play" ); }
		if ( KDB.QuitEntSW >= 1 && WrkKeyInp == 6 )  { GameObject.Find("SEPlayer").SendMessage("SE02Play" ); }
		return;
	}


	GameObject.Find("Script_EzyStatus").SendMessage( "CEzyStDisp" );
	if ( WrkKeySt == 1 )  {
		GameObject.Find("HaikText").GetComponent<GUIText>().text  = SaveMsg;
	}
	if ( WrkKeySt != 1 )  {
		GameObject.Find("HaikText").GetComponent<GUIText>().text  = "";
	}
	if ( KDB.WireFrameSW == 1 ) {
		GameObject.Find("HaikText").GetComponent<GUIText>().text  = "";
	}
	// A short tap or click on the Pkey area yields 8 and overrides any other input from this pass.
	if ( KeySetProc () == 8 )  {
		WrkKeyInp = 8;
	}

	if ( WrkKeyInp == 0 )  { return ; }
	// Up moves y from 220 to 60, 140 to 220 and 60 to 140, wrapping around. Each test reads the
	// transform, not WrkCrrPs, so only one test matches.
	if ( WrkKeyInp == 1 )  {
		if ( WrkCrr.transform.position.y == 220 ) { WrkCrrPs.y =  60; }
		if ( WrkCrr.transform.position.y == 140 ) { WrkCrrPs.y = 220; }
		if ( WrkCrr.transform.position.y ==  60 ) { WrkCrrPs.y = 140; }
		WrkCrr.transform.position = WrkCrrPs;
		GameObject.Find("SEPlayer").SendMessage("SE03Play" );
	}
	// Down moves y from 220 to 140, 140 to 60 and 60 to 220.
	if ( WrkKeyInp == 2 )  {
		if ( WrkCrr.transform.position.y == 220 ) { WrkCrrPs.y = 140; }
		if ( WrkCrr.transform.position.y == 140 ) { WrkCrrPs.y =  60; }
		if ( WrkCrr.transform.position.y ==  60 ) { WrkCrrPs.y = 220; }
		WrkCrr.transform.position = WrkCrrPs;
		GameObject.Find("SEPlayer").SendMessage("SE03Play" );
	}
	// Left and right both swap x between -90 and 90, because the grid has two columns.
	if ( WrkKeyInp == 3 || WrkKeyInp == 4 )  {
		if ( WrkCrr.transform.position.x == -90 ) { WrkCrrPs.x =  90; }
		if ( WrkCrr.transform.position.x ==  90 ) { WrkCrrPs.x = -90; }
		WrkCrr.transform.position = WrkCrrPs;
		GameObject.Find("SEPlayer").SendMessage("SE03Play" );
	}
	// Confirm turns the cursor cell into a facility code, for example (-90,220) to 11 and (90,60)
	// to 16. The block below then handles it like a click.
	if ( WrkKeyInp == 5 )  {
		if ( WrkCrr.transform.position.x == -90 && WrkCrr.transform.position.y == 220 )  { WrkKeyInp = 11; }
		if ( WrkCrr.transform.position.x == -90 && WrkCrr.transform.position.y == 140 )  { WrkKeyInp = 12; }
		if ( WrkCrr.transform.position.x == -90 && WrkCrr.transform.position.y ==  60 )  { WrkKeyInp = 13; }
		if ( WrkCrr.transform.position.x ==  90 && WrkCrr.transform.position.y == 220 )  { WrkKeyInp = 14; }
		if ( WrkCrr.transform.position.x ==  90 && WrkCrr.transform.position.y == 140 )  { WrkKeyInp = 15; }
		if ( WrkCrr.transform.position.x ==  90 && WrkCrr.transform.position.y ==  60 )  { WrkKeyInp = 16; }
	}
	// Cancel moves the cursor to the (90,60) cell and arms 16, the same as choosing that facility.
	if ( WrkKeyInp == 6 )  {
		WrkCrr.transform.position = new Vector3(90,60,-100);
		GameObject.Find("SEPlayer").SendMessage("SE02Play" );
		HaikeiDisplay( 1 );
		EnterSW = 16;
	}
	// 8 calls CtrlPositionChange at once and arms nothing. 7, 9 and 10 are armed in EnterSW for
	// Update.
	if ( WrkKeyInp >= 7 && WrkKeyInp <= 10 )  {
		if ( WrkKeyInp == 7 )  { GameObject.Find("SEPlayer").SendMessage("SE04Play" ); }
		if ( WrkKeyInp != 7 )  { GameObject.Find("SEPlayer").SendMessage("SE01Play" ); }
		if ( WrkKeyInp == 8 )  { CPositionSet.CtrlPositionChange();       }
		if ( WrkKeyInp != 8 )  { EnterSW = WrkKeyInp;                     }
		return ;
	}		
	// The cursor is snapped to the chosen cell so that a mouse click also leaves it there during
	// the fade.
	if ( WrkKeyInp >= 11 && WrkKeyInp <= 16 )  {
		HaikeiDisplay( 1 );
		if ( WrkKeyInp == 11 )  { WrkCrr.transform.position = new Vector3(-90,220,-100); }
		if ( WrkKeyInp == 12 )  { WrkCrr.transform.position = new Vector3(-90,140,-100); }
		if ( WrkKeyInp == 13 )  { WrkCrr.transform.position = new Vector3(-90, 60,-100); }
		if ( WrkKeyInp == 14 )  { WrkCrr.transform.position = new Vector3( 90,220,-100); }
		if ( WrkKeyInp == 15 )  { WrkCrr.transform.position = new Vector3( 90,140,-100); }
		if ( WrkKeyInp == 16 )  { WrkCrr.transform.position = new Vector3( 90, 60,-100); }
		GameObject.Find("SEPlayer").SendMessage("SE01Play" );
		EnterSW = WrkKeyInp;
	}
	// Overlay open and close codes are handed to Update. Only 91 changes the background group
	// before the fade.
	if ( WrkKeyInp == 91 || WrkKeyInp == 96 || WrkKeyInp == 98 || WrkKeyInp == 99 )  {
		if ( WrkKeyInp == 91 )  {
			HaikeiDisplay( 1 );
		}
		GameObject.Find("SEPlayer").SendMessage("SE01Play" );
		EnterSW = WrkKeyInp;
	}
}

/// <summary>
/// Places the fixed texts and fills the hit-area arrays that OnGUI reads. HaikText's position and
/// line spacing depend on UDB.FreeMode.
/// </summary>
void ObjSetting()  {
		CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SaveText" ), new Vector2(875,628) );
	if ( UDB.FreeMode == false )  {
		CPositionSet.GUItextPositionSetTantai ( GameObject.Find("HaikText" ), new Vector2(734,238) );
	}
	if ( UDB.FreeMode == true )  {
		CPositionSet.GUItextPositionSetTantai ( GameObject.Find("HaikText" ), new Vector2(660,262) );
	}
	if ( UDB.FreeMode == true )  {
		GameObject.Find("HaikText").GetComponent<GUIText>().lineSpacing = 0.7f;
	}
	CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gt01Saka" ), Gt01Ps );
	CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gt02Yado" ), Gt02Ps );
	CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gt03Buki" ), Gt03Ps );
	CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gt04Jiin" ), Gt04Ps );
	CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gt05Guil" ), Gt05Ps );
	CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gt06Mati" ), Gt06Ps );
	CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GtMoon"   ), Gt07Ps );
	CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GtTitle"  ), Gt08Ps );

		CPositionSet.GUIButtonPositionSetting( tw01Ps, 0 );
		CPositionSet.GUIButtonPositionSetting( tw02Ps, 0 );
		CPositionSet.GUIButtonPositionSetting( tw03Ps, 0 );
		CPositionSet.GUIButtonPositionSetting( tw04Ps, 0 );
		CPositionSet.GUIButtonPositionSetting( tw05Ps, 0 );
		CPositionSet.GUIButtonPositionSetting( tw06Ps, 0 );
		CPositionSet.GUIButtonPositionSetting( EzySta, 0 );
		CPositionSet.GUIButtonPositionSetting( HikPos, 0 );
}


/// <summary>
/// Finds the party whose PTID matches CDB50ETC.SW[3] and reads its six member slots. Each ID of 1
/// or more that exists in CDB01PC is checked with PcJyotaiStr. IDs whose status is "消失" are joined
/// with commas, for example "12,15", and "" is returned when there are none. The first such match
/// also unlocks trophy 6 if it is not already unlocked.
/// </summary>
string LostChk()  {
	// 死亡者のいるパーティかの検索
	short WrkST = CDB.CDB50ETC.SW[3];
	short Index = (short)System.Array.IndexOf( CDB.CDB05Syozoku.PTID, WrkST );
	string WrkCnt  = "";
	for ( short ii = 0; ii < 6; ii++ )  {
		short WrkPCID = 0;
		short Index2  = -1;
		string WrkStr = "";
		if ( ii == 0 )  { WrkPCID = CDB.CDB05Syozoku.PC01[Index];  }
		if ( ii == 1 )  { WrkPCID = CDB.CDB05Syozoku.PC02[Index];  }
		if ( ii == 2 )  { WrkPCID = CDB.CDB05Syozoku.PC03[Index];  }
		if ( ii == 3 )  { WrkPCID = CDB.CDB05Syozoku.PC04[Index];  }
		if ( ii == 4 )  { WrkPCID = CDB.CDB05Syozoku.PC05[Index];  }
		if ( ii == 5 )  { WrkPCID = CDB.CDB05Syozoku.PC06[Index];  }
		if ( WrkPCID >= 1 )  {
			Index2 = (short)System.Array.IndexOf( CDB.CDB01PC.ID, WrkPCID );
		}
		if ( WrkPCID > 0 && Index2 > -1 )  {
			WrkStr = CKansu.PcJyotaiStr( WrkPCID );
			if ( WrkStr == "消失" )  { 
				if ( WrkCnt != "" )  { WrkCnt = WrkCnt + ","; }
				WrkCnt = WrkCnt + WrkPCID;

				short Indexx = (short)System.Array.IndexOf( CDB.CDB21Trophy.ID, (short)6 );
				if ( CDB.CDB21Trophy.okSW[Indexx] == 0 )  {
					CDB.CDB21Trophy.okSW[Indexx] = 1;
					CDB.CDB21Trophy.flg1[Indexx] = 1 ;
				}
			}
		}
	}
	return WrkCnt ;
}


/// <summary>
/// Tracks a press on the Pkey area. A release within one second returns 8. A hold past one second
/// opens UDB.WebAccess.TweetURL and returns 0. Both cases reset TwTime.
/// </summary>
short KeySetProc()  {
	short WrkKey = 0;
	if ( mouseSW == false && Input.touchCount > 0 )  {
		Vector2 posit = Input.GetTouch(0).position;
		// Input positions start at the bottom of the screen while GUI rects start at the top, so y
		// is flipped. With a height of 720, a touch at y 700 becomes 20.
		posit.y = Screen.height - posit.y;
		if ( KDB.KDB02CtrlBtn.Pkey[4] <= posit.x  &&  KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= posit.x  &&
		     KDB.KDB02CtrlBtn.Pkey[5] <= posit.y  &&  KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= posit.y )  {
			if (Input.touchCount > 0 ) {
				if (Input.GetTouch(0).phase == TouchPhase.Began) {  TwTime = Time.time + 1.0f; }
			}
			if (TwTime > 0 )  {
				if (Input.touchCount > 0 ) {
					if (Input.GetTouch(0).phase == TouchPhase.Ended) {
						if ( TwTime >= Time.time )  { 
							CPositionSet.KeyImgDisp(  8 );
							TwTime = 0;
							WrkKey = 8;
						}
					} else if ( TwTime < Time.time ) {
						Application.OpenURL( UDB.WebAccess.TweetURL );
						CPositionSet.KeyImgDisp(  8 );
						TwTime = 0;
					}
				} else if ( TwTime < Time.time ) {
					Application.OpenURL( UDB.WebAccess.TweetURL );
					CPositionSet.KeyImgDisp(  8 );
					TwTime = 0;
				}
			}
		}
	}
	if ( mouseSW == true )  {
		Vector2 posit = Input.mousePosition;
		posit.y = Screen.height - posit.y;
		if ( KDB.KDB02CtrlBtn.Pkey[4] <= posit.x  &&  KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= posit.x  &&
		     KDB.KDB02CtrlBtn.Pkey[5] <= posit.y  &&  KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= posit.y )  {
			if ( Input.GetMouseButtonDown(0) )  {  TwTime = Time.time + 1.0f; }
			if (TwTime > 0 )  {
				if (Input.GetMouseButtonUp(0)) {
					if ( TwTime >= Time.time )  { 
						CPositionSet.KeyImgDisp(  8 );
						TwTime = 0;
						WrkKey = 8;
					}
				} else if ( TwTime < Time.time ) {
					Application.OpenURL( UDB.WebAccess.TweetURL );
					CPositionSet.KeyImgDisp(  8 );
					TwTime = 0;
				}
			}
		}
		// Any time the mouse button is up, the tracked press is dropped, so a stale deadline
		// cannot fire later.
		if ( !Input.GetMouseButton(0) )  { TwTime = 0; }
	}
	return WrkKey;
}


/// <summary>
/// 1 retags the background group to "Ezy Status Line" and sets HikSw to 1. 2 moves the group and
/// the key images to layer 28. 3 restores the tags and layers, brings group 1 back to full alpha,
/// and sets HikSw to 0, which allows the quit shortcut again.
/// </summary>
void HaikeiDisplay( short DispSW )  {
	if ( DispSW == 1 )  {
		GameObject.Find("TwHaikei1"  ).tag = "Ezy Status Line";
		GameObject.Find("TwHaikei2"  ).tag = "Ezy Status Line";
		GameObject.Find("GtTitle"    ).tag = "Ezy Status Line";
		GameObject.Find("TwTitle"    ).tag = "Ezy Status Line";
		GameObject.Find("TwWaku"     ).tag = "Ezy Status Line";
		KDB.HikSw = 1;
	}
	if ( DispSW == 2 )  {
		CPositionSet.KeyImageDepth( 28 );
		GameObject.Find("TwHaikei1"  ).layer = 28;
		GameObject.Find("TwHaikei2"  ).layer = 28;
		GameObject.Find("GtTitle"    ).layer = 28;
		GameObject.Find("TwTitle"    ).layer = 28;
		GameObject.Find("TwWaku"     ).layer = 28;
	}
	if ( DispSW == 3 )  {
		CPositionSet.ObjFadeOut( 1, 255 );
		CPositionSet.KeyImageDepth( 0 );
		GameObject.Find("TwHaikei1"  ).tag = "Back Image";
		GameObject.Find("TwHaikei2"  ).tag = "Back Image";
		GameObject.Find("GtTitle"    ).tag = "GUI Text Object";
		GameObject.Find("TwTitle"    ).tag = "Frame";
		GameObject.Find("TwWaku"     ).tag = "Frame";
		GameObject.Find("TwHaikei1"  ).layer = 0;
		GameObject.Find("TwHaikei2"  ).layer = 0;
		GameObject.Find("GtTitle"    ).layer = 8;
		GameObject.Find("TwTitle"    ).layer = 0;
		GameObject.Find("TwWaku"     ).layer = 0;
		KDB.HikSw = 0;
	}
}
}
