/*
 * Draws a full-floor map of the active party's current floor and waits for the player to leave it.
 * Start loads the tables if they are not loaded yet, reads the party's floor, position and facing,
 * and calls AmMapDisp once. AmMapDisp positions, sizes, textures and shows tile objects that
 * already exist in the scene, finding each by name. Update turns keys into Inkey codes, and OnGUI
 * reads them together with the on-screen buttons. OnGUI then sets EnterSW and counts passes in
 * EnterCnt, and once that count reaches KDB.KeyResponse, Update loads the next scene.
 */
using UnityEngine;
using System;

/// <summary>
/// オートマップ画面（シーン AutoMapping）。
/// Shows the whole floor of the active party (CDB50ETC.SW[3]) from UDB30Map and the party's map
/// record CDB20MapWrt, cell by cell as CDungeon.5's small map draws its window, with the party's
/// place and facing. Callers put the scene to go back to in UDB.Matagi.SceneName: Dungeon (ID 51),
/// Camp (52) and PcStatus01 (53 to 56, the map spells and the map item). Matagi is left as it came,
/// since the caller's Start reads it again on return. Cancel (X, Escape, the B pad key) goes back.
/// </summary>
public class CAutoMapping : MonoBehaviour
{
		/// <summary>
		/// Style for the invisible OnGUI buttons, which are drawn with empty labels over the key
		/// images.
		/// </summary>
		public GUIStyle	NonSty;
		/// <summary>
		/// After a choice, OnGUI adds one per pass. OnGUI can run several times a frame, so this
		/// counts GUI events rather than frames.
		/// </summary>
		short EnterCnt;
		/// <summary>
		/// 0 while waiting for input, 7 for reset to Title01, 11 for return to the caller.
		/// </summary>
		short EnterSW;
		/// <summary>
		/// Key code left by Update or the gamepad. OnGUI uses it once and sets it back to 0.
		/// </summary>
		short Inkey;

		/// <summary>
		/// Set once in Start from CDB05Syozoku. XX and YY are map coordinates from 0 to 40, and Mk
		/// is a facing from 0 to 3.
		/// </summary>
		short cPtID;
		short cPtIx;
		short cPtFr;
		short cPtXX;
		short cPtYY;
		short cPtMk;

		// 地図の升目の大きさ：偶数の座標は壁（AmKabe）、奇数の座標は部屋（AmMasu）
		// 41 half-cells give 21 walls of 4 and 20 rooms of 24, 564 in all, centred on the screen.
		float AmKabe = 4f;
		float AmMasu = 24f;

void Start ()  {
	QualitySettings.vSyncCount = 0;
	Application.targetFrameRate = 60;
	KDB.HikSw = 0;
	// Runs only when KDB.UDBReadSW is 0. It builds and reads the tables here and sets crashChk to
	// 1, the value Update checks every frame.
	if ( KDB.UDBReadSW == 0 )  {
		UDBCreate.UDBCreateSect();
		KDBInput.KDBInputSect() ;
		KDBInput.LDBInputSect() ;
		CDBInput.CDBInputSect() ;
		CDB.crashChk = 1;
	}
	GameObject.Find("BackScreen").transform.localScale = new Vector3(9000,9000,10);
	// 背景ミュージックはオートマップでは停止する（呼び出し元が BGMKeizoku=0 にして戻り先で鳴らし直す）
	GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Stop();
	GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume = KDB.VolumeSE;
	CPositionSet.GUItextPositionSetting();
	CPositionSet.KeyImagePositionSetting() ;

	// 部隊の現在位置
	cPtID = CDB.CDB50ETC.SW[3];
	// Array.IndexOf gives -1 when no PTID equals SW[3].
	cPtIx = (short)Array.IndexOf( CDB.CDB05Syozoku.PTID, cPtID );
	cPtFr = CDB.CDB05Syozoku.FloorID[cPtIx];
	cPtXX = CDB.CDB05Syozoku.FloorX[cPtIx];
	cPtYY = CDB.CDB05Syozoku.FloorY[cPtIx];
	cPtMk = CDB.CDB05Syozoku.FloorMk[cPtIx];

	// The map is drawn only here; no input in this scene redraws it.
	AmMapDisp();
}

void Update ()  {
	// These checks run before any key is read, so bad data stops the scene before input is
	// handled.
	if ( UDB.UDB01Szk.ID[0] <= 0 )  { CKansu.memoryCrash(1);    return ; }
	if ( CDB.crashChk != 1 )        { CKansu.memoryCrash(1001); return ; }
	// Each key returns at once, so only one key is taken per frame. 1–4 are directions, 5 is
	// confirm, 6 cancel, 7 reset and 8 key layout; only 6, 7 and 8 act in OnGUI.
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
	// The gamepad is polled only when no key is pending, and its code goes into the same Inkey
	// that OnGUI reads.
	if ( Inkey == 0 )  { Inkey = CPositionSet.GamePadRtn( 0 ); }
	if ( KDB.SaveCnt > 0 )  { KDB.SaveCnt = CPositionSet.SaveTextDisp( KDB.SaveCnt );}
	// Reset goes to Title01 with ResetSW 1, but only after EnterCnt has reached KeyResponse.
	if ( EnterSW == 7 && EnterCnt >= KDB.KeyResponse )  {
		KDB.ResetSW = 1;
		KDB.BGMKeizoku = 0;
		Application.LoadLevel("Title01");
	}
	// 11 は戻る：呼び出し元（Dungeon / Camp / PcStatus01）へ。Matagi は呼び出し元の Start が読む
	if ( EnterSW == 11 && EnterCnt >= KDB.KeyResponse )  {
		KDB.BGMKeizoku = 0;
		Application.LoadLevel( UDB.Matagi.SceneName );
	}
}

void OnGUI ()  {
	CPositionSet.KeyImgDisp( 88 );
	CPositionSet.HelpYudoTenmetu() ;
	short        WrkKeyInp  = 0;    // 入力キー
	// Once a choice is made, every later pass only counts, so buttons and keys can no longer
	// change EnterSW.
	if ( EnterSW >= 1 )  {
		EnterCnt++;
		return;
	}
	if ( KDB.KDB02CtrlBtn.Pkey[4] == 0 )  {                      // [PosiStart]に[0]が登録されていたら、座標登録
		CPositionSet.KeyImagePositionSetting() ;
	}
	// Each button's Rect comes from fields 4–7 of its table entry. U gives 1, S 2, H 3, M 4, A 5,
	// B 6, R 7 and Manu 9, the same codes as the keys.
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7] ),"" , NonSty ) )  { WrkKeyInp =  1; CPositionSet.KeyImgDisp(  1 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7] ),"" , NonSty ) )  { WrkKeyInp =  2; CPositionSet.KeyImgDisp(  2 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7] ),"" , NonSty ) )  { WrkKeyInp =  3; CPositionSet.KeyImgDisp(  3 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7] ),"" , NonSty ) )  { WrkKeyInp =  4; CPositionSet.KeyImgDisp(  4 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7] ),"" , NonSty ) )  { WrkKeyInp =  5; CPositionSet.KeyImgDisp(  5 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7] ),"" , NonSty ) )  { WrkKeyInp =  6; CPositionSet.KeyImgDisp(  6 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7] ),"" , NonSty ) )  { WrkKeyInp =  7; CPositionSet.KeyImgDisp(  7 );}
	if( GUI.Button(new Rect( KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7] ),"" , NonSty ) )  { WrkKeyInp =  9; CPositionSet.KeyImgDisp(  9 );}
	// A key or pad code in the same pass replaces any button code. It is cleared here so it is
	// used only once.
	if ( Inkey != 0 )  { WrkKeyInp = Inkey; Inkey = 0 ; }

	if ( WrkKeyInp == 0 )  { return ; }
	// 地図の画面で働くのは 取消（戻る）、リセット、キー配置の変更 だけ
	if ( WrkKeyInp == 6 )  {
		GameObject.Find("SEPlayer").SendMessage("SE02Play" );
		// Update makes the return only after KeyResponse passes.
		EnterSW = 11;
	}
	if ( WrkKeyInp == 7 )  {
		GameObject.Find("SEPlayer").SendMessage("SE04Play" );
		EnterSW = 7;
	}
	// Code 8 comes only from the S key. It changes the control layout and sets no EnterSW, so the
	// map stays open. Codes 1–5 and 9 do nothing here.
	if ( WrkKeyInp == 8 )  {
		GameObject.Find("SEPlayer").SendMessage("SE01Play" );
		CPositionSet.CtrlPositionChange();
	}
}

/// <summary>
/// Draws the floor cPtFr: 41 rows of UDB30Map (fields 2..42 are X 0..40) against the same rows of
/// the party's record CDB20MapWrt ("1" = walked). Tiles are named by kind and map X, Y (two digits
/// each): AmY horizontal wall (odd X, even Y), AmX vertical wall (even X, odd Y), AmZ corner (even,
/// even), AmE room (odd, odd), as CDungeon.5's EzY/EzX/EzZ/EzE; the party is AmParty. A floor with
/// no record yet shows every room unknown.
/// </summary>
void AmMapDisp()  {
	// A floor missing from UDB30Map returns before anything is drawn, including AmParty. A floor
	// missing from CDB20MapWrt gives -1 here, and every room is then drawn unknown.
	short   kkIncd = (short)Array.IndexOf( UDB.UDB30Map.FlrID, cPtFr );
	short   kkWrix = (short)Array.IndexOf( CDB.CDB20MapWrt.FlrID, cPtFr );
	if ( 0 > kkIncd )  { return; }
	// Indexed by row, then by floor slot, so kkMapY[yy][kkIncd] is one comma-separated row of the
	// floor.
	string[][] kkMapY = new string[][] {
		UDB.UDB30Map.Y00, UDB.UDB30Map.Y01, UDB.UDB30Map.Y02, UDB.UDB30Map.Y03, UDB.UDB30Map.Y04, UDB.UDB30Map.Y05, UDB.UDB30Map.Y06, UDB.UDB30Map.Y07, UDB.UDB30Map.Y08, UDB.UDB30Map.Y09,
		UDB.UDB30Map.Y10, UDB.UDB30Map.Y11, UDB.UDB30Map.Y12, UDB.UDB30Map.Y13, UDB.UDB30Map.Y14, UDB.UDB30Map.Y15, UDB.UDB30Map.Y16, UDB.UDB30Map.Y17, UDB.UDB30Map.Y18, UDB.UDB30Map.Y19,
		UDB.UDB30Map.Y20, UDB.UDB30Map.Y21, UDB.UDB30Map.Y22, UDB.UDB30Map.Y23, UDB.UDB30Map.Y24, UDB.UDB30Map.Y25, UDB.UDB30Map.Y26, UDB.UDB30Map.Y27, UDB.UDB30Map.Y28, UDB.UDB30Map.Y29,
		UDB.UDB30Map.Y30, UDB.UDB30Map.Y31, UDB.UDB30Map.Y32, UDB.UDB30Map.Y33, UDB.UDB30Map.Y34, UDB.UDB30Map.Y35, UDB.UDB30Map.Y36, UDB.UDB30Map.Y37, UDB.UDB30Map.Y38, UDB.UDB30Map.Y39,
		UDB.UDB30Map.Y40 };
	string[][] kkWrtY = new string[][] {
		CDB.CDB20MapWrt.Y00, CDB.CDB20MapWrt.Y01, CDB.CDB20MapWrt.Y02, CDB.CDB20MapWrt.Y03, CDB.CDB20MapWrt.Y04, CDB.CDB20MapWrt.Y05, CDB.CDB20MapWrt.Y06, CDB.CDB20MapWrt.Y07, CDB.CDB20MapWrt.Y08, CDB.CDB20MapWrt.Y09,
		CDB.CDB20MapWrt.Y10, CDB.CDB20MapWrt.Y11, CDB.CDB20MapWrt.Y12, CDB.CDB20MapWrt.Y13, CDB.CDB20MapWrt.Y14, CDB.CDB20MapWrt.Y15, CDB.CDB20MapWrt.Y16, CDB.CDB20MapWrt.Y17, CDB.CDB20MapWrt.Y18, CDB.CDB20MapWrt.Y19,
		CDB.CDB20MapWrt.Y20, CDB.CDB20MapWrt.Y21, CDB.CDB20MapWrt.Y22, CDB.CDB20MapWrt.Y23, CDB.CDB20MapWrt.Y24, CDB.CDB20MapWrt.Y25, CDB.CDB20MapWrt.Y26, CDB.CDB20MapWrt.Y27, CDB.CDB20MapWrt.Y28, CDB.CDB20MapWrt.Y29,
		CDB.CDB20MapWrt.Y30, CDB.CDB20MapWrt.Y31, CDB.CDB20MapWrt.Y32, CDB.CDB20MapWrt.Y33, CDB.CDB20MapWrt.Y34, CDB.CDB20MapWrt.Y35, CDB.CDB20MapWrt.Y36, CDB.CDB20MapWrt.Y37, CDB.CDB20MapWrt.Y38, CDB.CDB20MapWrt.Y39,
		CDB.CDB20MapWrt.Y40 };

	for ( short yy = 0; yy <= 40; yy++ )  {
		string [] svDgt = kkMapY[yy][kkIncd].Split( new Char[]{','} );
		// 記録のない階・行は、すべて未踏
		string [] svDgc = new string [0];
		// A null record row is treated like a missing record: svDgc stays empty and every field
		// reads as "".
		if ( kkWrix >= 0 && kkWrtY[yy][kkWrix] != null )  { svDgc = kkWrtY[yy][kkWrix].Split( new Char[]{','} ); }
		for ( short xx = 0; xx <= 40; xx++ )  {
			// Fields 0 and 1 are skipped, so xx 0 reads field 2 and xx 40 reads field 42. A field
			// past the end of a short row reads as "".
			short  kkXA  = (short)( xx + 2 );
			string kkB03 = "";
			string kkC03 = "";
			if ( kkXA < svDgt.Length )  { kkB03 = svDgt[kkXA]; }
			if ( kkXA < svDgc.Length )  { kkC03 = svDgc[kkXA]; }
			// For example, xx 3 and yy 5 give "0305".
			string kkNm = AmNameGet( xx, yy );

			//--- 横の壁（EzY と同じ：EzWall2 / EzDoor2）
			if ( yy % 2 == 0 && xx % 2 == 1 )  {
				// A wall is placed only if the map has a code there and the record has "1".
				// Otherwise AmMapDisp does not touch the tile.
				if ( kkB03 != "" && kkC03 == "1" )  {
					Material kkM3 = Resources.Load( "Kabe/EzWall2", typeof( Material ) ) as Material;
					if ( AmDoorChk( kkB03 ) == 1 )  { kkM3 = Resources.Load( "Kabe/EzDoor2", typeof( Material ) ) as Material; }
					// Walls and corners sit at z -102, rooms at -100 and the party at -104.
					AmTileSet( "AmY" + kkNm, xx, yy, kkM3, -102f );
				}
			}
			//--- 縦の壁（EzX と同じ：EzWall1 / EzDoor1）
			if ( yy % 2 == 1 && xx % 2 == 0 )  {
				if ( kkB03 != "" && kkC03 == "1" )  {
					Material kkM3 = Resources.Load( "Kabe/EzWall1", typeof( Material ) ) as Material;
					if ( AmDoorChk( kkB03 ) == 1 )  { kkM3 = Resources.Load( "Kabe/EzDoor1", typeof( Material ) ) as Material; }
					AmTileSet( "AmX" + kkNm, xx, yy, kkM3, -102f );
				}
			}
			//--- 角（EzZ と同じ：表示のみ）
			if ( yy % 2 == 0 && xx % 2 == 0 )  {
				if ( kkB03 != "" && kkC03 == "1" )  {
					// A null material keeps the corner's scene material.
					AmTileSet( "AmZ" + kkNm, xx, yy, null, -102f );
				}
			}
			//--- 床（EzE と同じ）
			if ( yy % 2 == 1 && xx % 2 == 1 )  {
				// This is the default material. A walked room whose code matches nothing below
				// also keeps it.
				Material kkMs = Resources.Load( "Kabe/EzFumei", typeof( Material ) ) as Material;
				if ( kkB03 != "" && kkC03 == "1" )  {
					short kkY42 = (short)kkB03.Length;
					// 下線付き（B_）は闇路を貼ってから、後ろの文字で判別
					if ( CMoji.HenUnderBarSearch( kkB03 ) == 1 )  {
						string [] kkD1 = kkB03.Split( new Char[]{ '_' } );
						if ( kkD1[0] == "B" )  {
							kkMs = Resources.Load( "Kabe/EzDark", typeof( Material ) ) as Material;
							AmTileSet( "AmE" + kkNm, xx, yy, kkMs, -100f );
							kkB03 = kkD1[1];
							kkY42 = (short)kkB03.Length;
						}
					}
					// 先頭文字（４文字以上）：Ｇ 表示しない、Ｎ 選択位置、Ｗ 奇数なら転送位置・偶数なら表示しない
					if ( kkY42 >= 4 )  {
						string kkTp1 = kkB03.Substring( 0, 1 );
						string kkTp2 = kkB03.Substring( 1, 3 );
						if ( kkTp1 == "G" )  { continue; }
						if ( kkTp1 == "N" )  { kkB03 = "N"; }
						if ( kkTp1 == "W" )  { short kkTp3 = (short)( short.Parse( kkTp2 ) % 2 ); if ( kkTp3 >= 1 ){ kkB03 = "W"; } if ( kkTp3 == 0 ){ continue; } }
					}
					if ( kkB03 == "□" )  { kkMs = Resources.Load( "Kabe/EzSora",   typeof( Material ) ) as Material; }
					if ( kkB03 == "■" )  { kkMs = Resources.Load( "Kabe/EzStone",  typeof( Material ) ) as Material; }
					if ( kkB03 == "A" )  { kkMs = Resources.Load( "Kabe/EzTown",   typeof( Material ) ) as Material; }
					if ( kkB03 == "E" )  { kkMs = Resources.Load( "Kabe/EzEleva",  typeof( Material ) ) as Material; }
					if ( kkB03 == "+" )  { kkMs = Resources.Load( "Kabe/EzKidUp",  typeof( Material ) ) as Material; }
					if ( kkB03 == "-" )  { kkMs = Resources.Load( "Kabe/EzKidDw",  typeof( Material ) ) as Material; }
					if ( kkB03 == "B" )  { kkMs = Resources.Load( "Kabe/EzDark",   typeof( Material ) ) as Material; }
					if ( kkB03 == "P" )  { kkMs = Resources.Load( "Kabe/EzPit",    typeof( Material ) ) as Material; }
					if ( kkB03 == "W" )  { kkMs = Resources.Load( "Kabe/EzWarp",   typeof( Material ) ) as Material; }
					if ( kkB03 == "N" )  { kkMs = Resources.Load( "Kabe/EzNPC",    typeof( Material ) ) as Material; }
					if ( kkB03 == "S" )  { kkMs = Resources.Load( "Kabe/Ezchute",  typeof( Material ) ) as Material; }
					if ( kkB03 == "E01" || kkB03 == "E02" || kkB03 == "E03" || kkB03 == "E04" )  { kkMs = Resources.Load( "Kabe/EzEleva", typeof( Material ) ) as Material; }
					// These codes leave the room unplaced, even when it has been walked.
					if ( kkB03 == "K" || kkB03 == "M" || kkB03 == "UM" || kkB03 == "SM" || kkB03 == "MM" || kkB03 == "HM" )  { continue; }
					AmTileSet( "AmE" + kkNm, xx, yy, kkMs, -100f );
				}
				// 未踏の床は不明
				if ( kkC03 != "1" )  {
					AmTileSet( "AmE" + kkNm, xx, yy, kkMs, -100f );
				}
			}
		}
	}

	// 部隊の位置と向き（EzParty と同じ回転）
	GameObject.Find( "AmParty" ).transform.position   = new Vector3( AmItiGet( cPtXX ), AmItiGet( cPtYY ), -104f );
	GameObject.Find( "AmParty" ).transform.localScale = new Vector3( AmMasu, AmMasu, 1f );
	// Facings 0 to 3 give 0, 180, 270 and 90 degrees. Any other value keeps the rotation the
	// object already had.
	if ( cPtMk == 0 )  { GameObject.Find( "AmParty" ).transform.localRotation = Quaternion.Euler( 0f, 0f,   0f ); }
	if ( cPtMk == 1 )  { GameObject.Find( "AmParty" ).transform.localRotation = Quaternion.Euler( 0f, 0f, 180f ); }
	if ( cPtMk == 2 )  { GameObject.Find( "AmParty" ).transform.localRotation = Quaternion.Euler( 0f, 0f, 270f ); }
	if ( cPtMk == 3 )  { GameObject.Find( "AmParty" ).transform.localRotation = Quaternion.Euler( 0f, 0f,  90f ); }
	GameObject.Find( "AmParty" ).GetComponent<Renderer>().enabled = true;
}

// 扉の判定（CDungeon.5 と同じ）：DSn は 1、DKn は 0 か 1、DSx は常に扉
short AmDoorChk( string kkB03 )  {
	short kkSST = 0, kkY42 = 0, kkY43 = 0;
	// A string shorter than 7 characters is a door only if it is exactly "D", and otherwise gives
	// 0.
	if ( kkB03 == "D" )  { return 1; }
	if ( kkB03.Length >= 7 )  {
		if ( kkB03.Substring( 0, 3 ) == "DSn" )  { kkSST = 1; }
		if ( kkB03.Substring( 0, 3 ) == "DKn" )  { kkSST = 2; }
		if ( kkB03.Substring( 0, 3 ) == "DSx" )  { kkSST = 3; }
		if ( kkSST >= 1 && kkSST <= 2 )  {
			// Characters 7 and 8 are parsed as a number and passed with the kind (1 for DSn, 2 for
			// DKn) to CDB22DoorChk.
			kkY42 = short.Parse( kkB03.Substring( 7, 2 ) );
			kkY43 = CDBSort.CDB22DoorChk( kkSST, kkY42 );
		}
		if ( kkSST == 1 && kkY43 == 1 )  { return 1; }
		if ( kkSST == 2 && kkY43 == 1 )  { return 1; }
		if ( kkSST == 2 && kkY43 == 0 )  { return 1; }
		if ( kkSST == 3 )  { return 1; }
	}
	return 0;
}

// 升目の名前：Ｘ２桁＋Ｙ２桁（例 X19 Y1 → "1901"）
string AmNameGet( short xx, short yy )  {
	string kkX = "0" + xx;
	string kkY = "0" + yy;
	// xx 7 gives "07", which is kept as is. xx 19 gives "019", and Substring(1, 2) turns that into
	// "19".
	if ( kkX.Length >= 3 )  { kkX = kkX.Substring( 1, 2 ); }
	if ( kkY.Length >= 3 )  { kkY = kkY.Substring( 1, 2 ); }
	return kkX + kkY;
}

// 座標 0..40 の中心位置：壁 4・部屋 24 の交互、画面中央が 20（X は右、Y は上が増える）
float AmItiGet( short wIx )  {
	// wIx / 2 is integer division. The span is 4·21 + 24·20 = 564, so half of it is 282. wIx 0
	// gives -282 + 2 = -280, wIx 1 gives -282 + 4 + 12 = -266, wIx 20 gives 280 - 282 + 2 = 0, and
	// wIx 40 gives 280.
	float wPos = ( wIx / 2 ) * ( AmKabe + AmMasu ) - ( AmKabe * 21 + AmMasu * 20 ) / 2;
	if ( wIx % 2 == 0 )  { wPos = wPos + AmKabe / 2; }
	if ( wIx % 2 == 1 )  { wPos = wPos + AmKabe + AmMasu / 2; }
	return wPos;
}

// 升目の表示：位置・大きさ・素材（null なら素材は触らない）
void AmTileSet( string kkA03, short xx, short yy, Material kkMs, float kkZ )  {
	// An odd index takes the room size and an even one the wall size. A room (odd, odd) is 24×24,
	// and a horizontal wall (odd X, even Y) is 24×4.
	float kkSX = AmKabe;
	float kkSY = AmKabe;
	if ( xx % 2 == 1 )  { kkSX = AmMasu; }
	if ( yy % 2 == 1 )  { kkSY = AmMasu; }
	// The tile named kkA03 must exist in the scene. GameObject.Find returns null for a missing
	// name, and then these accesses throw.
	GameObject.Find( kkA03 ).transform.position   = new Vector3( AmItiGet( xx ), AmItiGet( yy ), kkZ );
	GameObject.Find( kkA03 ).transform.localScale = new Vector3( kkSX, kkSY, 1f );
	if ( kkMs != null )  { GameObject.Find( kkA03 ).GetComponent<Renderer>().material = kkMs; }
	// Only tiles passed through here are enabled. Every other tile keeps the state the scene gave
	// it.
	GameObject.Find( kkA03 ).GetComponent<Renderer>().enabled = true;
}
}
