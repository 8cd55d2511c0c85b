/*
 * Lays out the GUI of several menu screens in this MonoBehaviour. ObjSet takes a mode number and,
 * for that mode, moves named scene objects, sets some label texts, and positions GUIText objects
 * and button rectangles from fields of the class. ButtonSetItiran reads comma-separated numbers
 * from the shared UDB work area into four-element button arrays, positions those buttons, and then
 * empties the work area. Every scene object is found by name with GameObject.Find, so the named
 * objects must exist and be active when these methods run. The work area must be filled before
 * ButtonSetItiran is called.
 */
using UnityEngine;

public partial class CSakaba : MonoBehaviour {

	/// <summary>
	/// Each branch tests OptSW on its own, but OptSW holds one value, so at most one branch runs
	/// per call. The handled values are 1–9, 11 and 12. Any other value, including 10, changes
	/// nothing. Wherever a member of a Find result is read or written, a missing or inactive object
	/// gives a NullReferenceException.
	/// </summary>
	private void ObjSet (short OptSW) {
		if ( OptSW == 1 ) {
			// Mode 1 places the header text Gui00 and the texts Gui01B–Gui08B from Gtp00T–Gtp08T,
			// then seven buttons from Btp01T–Btp07T.
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gui00"), Gtp00T );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gui01B"), Gtp01T );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gui02B"), Gtp02T );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gui03B"), Gtp03T );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gui04B"), Gtp04T );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gui05B"), Gtp05T );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gui06B"), Gtp06T );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gui07B"), Gtp07T );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gui08B"), Gtp08T );
			//  //GUI ボタン表示位置設定：
			CPositionSet.GUIButtonPositionSetting ( Btp01T, 0f );
			CPositionSet.GUIButtonPositionSetting ( Btp02T, 0f );
			CPositionSet.GUIButtonPositionSetting ( Btp03T, 0f );
			CPositionSet.GUIButtonPositionSetting ( Btp04T, 0f );
			CPositionSet.GUIButtonPositionSetting ( Btp05T, 0f );
			CPositionSet.GUIButtonPositionSetting ( Btp06T, 0f );
			CPositionSet.GUIButtonPositionSetting ( Btp07T, 0f );
		}
		if ( OptSW == 2 ) {
			//  //Name文字列表示位置設定：
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("PNmLbl"), GNmLbl );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("PNmLn1"), GNm1Ps );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("PNmLn2"), GNm2Ps );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("PNmLn3"), GNm3Ps );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("PNmLn4"), GNm4Ps );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("PNmLn5"), GNm5Ps );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("PNmLn6"), GNm6Ps );
		}
		if ( OptSW == 3 ) {
			//  //Tan文字列表示位置設定：
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GuiTan1"), GpTnt1 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GuiTan2"), GpTnt2 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GuiTan3"), GpTnt3 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GuiTan4"), GpTnt4 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GuiTan5"), GpTnt5 );
		}
		if ( OptSW == 4 ) {
			//  //カーソル・名前プレート再設定(前面に戻す)：
			Vector3  wkPos2 = GameObject . Find ( "Cursor580" ) . transform . position;
			GameObject . Find ( "Cursor580" ) . transform . position = new Vector3 ( wkPos2.x, wkPos2.y, 100 );
			GameObject.Find("Cursor170") .transform.position = new Vector3 ( -90, 60, 100 );
			GameObject.Find("NameCube")  .transform.position = new Vector3 (   0,140,-135 );
			GameObject.Find("NameWaku")  .transform.position = new Vector3 (   0,140,-130 );
			//  //名前用表示位置設定：
			GameObject . Find ( "Cursor580" ) . layer = 0;
			GameObject . Find ( "Cursor170" ) . layer = 10;
			GameObject . Find ( "NameCube" ) . layer = 10;
			GameObject . Find ( "NameWaku" ) . layer = 10;
			GameObject.Find("Gui01").layer = 10;
			GameObject.Find("Gui02").layer = 10;
			GameObject.Find("Gui03").layer = 10;
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gui01"), GtpNm1 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gui02"), GtpNm2 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Gui03"), GtpNm3 );
			//  //GUI ボタン表示位置設定：
			CPositionSet.GUIButtonPositionSetting ( BPnm1p, 0f );
			CPositionSet.GUIButtonPositionSetting ( BPnm2p, 0f );
			CPositionSet.GUIButtonPositionSetting ( BPnm3p, 0f );
			// The name focus index is reset to 0 every time mode 4 runs, after the three name
			// buttons are placed.
			wkNameFocus = 0;
		}
		if ( OptSW == 5 ) {
			// Mode 5 writes the header text first, then places three texts (Suk01–Suk03) and their
			// three buttons.
			GameObject.Find("Gui00").GetComponent<GUIText>().text  = "倉庫";
			//  //倉庫メニュー(最初)
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Suk01"), GSokT1 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Suk02"), GSokT2 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Suk03"), GSokT3 );
			CPositionSet.GUIButtonPositionSetting ( BSokT1, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokT2, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokT3, 0f );
		}
		if ( OptSW == 6 ) {
			//  //預ける・引き出す・ひとつ戻る・表示位置設定：
			if ( EnterSW == 211 ) {
				GameObject.Find("Gui00").GetComponent<GUIText>().text  = "預ける";
			}
			if ( EnterSW == 212 ) {
				GameObject.Find("Gui00").GetComponent<GUIText>().text  = "引き出す";
			}
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukMn01"), GSokP1 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukMn02"), GSokP2 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukMn03"), GSokP3 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukMn04"), GSokP4 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukMn05"), GSokP5 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukMn06"), GSokP6 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukMn07"), GSokP7 );
			CPositionSet.GUIButtonPositionSetting ( BSokP1, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokP2, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokP3, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokP4, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokP5, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokP6, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokP7, 0f );
		}
		if ( OptSW == 7 ) {
			//  //倉庫キャンプメニュー(引出し→道具・お金・マネジメント・集金・配分)・表示位置設定：
			//  ------ 倉庫の荷物数を調べる ------
			short wkWMaxNum = CDBSort . CDB12SoukoKazu ( );
			short wkCMaxNum = ( short ) ( CDB . CDB12Souko . sID . Length - 1);
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc01"), GSokA1 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc02"), GSokA2 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc03"), GSokA3 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc04"), GSokA4 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc05"), GSokA5 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc06"), GSokA6 );
			CPositionSet.GUIButtonPositionSetting ( BSokA1, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokA2, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokA3, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokA4, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokA5, 0f );
			// Only six texts and five buttons are positioned in mode 7, and SukAc07 is given a
			// fixed pixel offset of (-99,-99) instead. Mode 8 places SukAc07 again through GSokB7.
			GameObject.Find("SukAc07").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
			// For CtrlSW 44, the label shows the count over the capacity; a count of 12 and a
			// capacity of 50 gives "道具を預ける（12／50）". The colour is set to KDB.Iro[4] only when the
			// count is at least the capacity. Otherwise this branch leaves SukAc02's colour as it
			// was.
			if ( CtrlSW == 44 ) {
				GameObject.Find("Gui00").GetComponent<GUIText>().text  = "預ける";
				GameObject.Find("SukAc02").GetComponent<GUIText>().text = "道具を預ける（" + wkWMaxNum + "／" + wkCMaxNum + "）";
				GameObject.Find("SukAc03").GetComponent<GUIText>().text = "お金を預ける";
				//  //倉庫ゲージ計算
				if ( wkWMaxNum >= wkCMaxNum ) {
					GameObject.Find("SukAc02").GetComponent<GUIText>().material.color = (Color) KDB.Iro[4];
				}
			}
			if ( CtrlSW == 45 ) {
				GameObject.Find("Gui00").GetComponent<GUIText>().text  = "引き出す";
				GameObject.Find("SukAc02").GetComponent<GUIText>().text = "道具を引き出す（" + wkWMaxNum + "／" + wkCMaxNum + "）";
				GameObject.Find("SukAc03").GetComponent<GUIText>().text = "お金を引き出す";
				// HaveItem2 returns a comma-separated string, and only its first field is checked.
				// The two tests below are exact opposites, so exactly one of them runs.
				string[] wkDECItem = CKansu.HaveItem2 ( TsyRnkPCID, 1 ).Split ( new char [] { ',' } );
				if ( wkDECItem [ 0 ] == "10" ) {
					// When the first field is "10", Cursor420 moves to y -15 and SukAc02 turns
					// KDB.Iro[4]. With any other value, the next branch puts the cursor at y 65
					// and the colour back to KDB.Iro[0].
					GameObject.Find("Cursor420").transform.position = new Vector3(  0f,-15f,-140f );
					GameObject.Find("SukAc02").GetComponent<GUIText>().material.color = (Color) KDB.Iro[4];
				}
				if ( wkDECItem [ 0 ] != "10" ) {
					GameObject.Find("Cursor420").transform.position = new Vector3(  0f, 65f,-140f );
					GameObject.Find("SukAc02").GetComponent<GUIText>().material.color = (Color) KDB.Iro[0];
				}
			}
			// These labels are written for every mode-7 call, whatever CtrlSW is. SukAc06 and
			// SukAc07 get the same text.
			GameObject.Find("SukAc04").GetComponent<GUIText>().text = "集金";
			GameObject.Find("SukAc05").GetComponent<GUIText>().text = "配分";
			GameObject.Find("SukAc06").GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find("SukAc07").GetComponent<GUIText>().text = "ひとつ戻る";
		}
		if ( OptSW == 8 ) {
			//  //倉庫キャンプメニュー(全て→武器・防具・呪文書・道具)・表示位置設定：
			GameObject.Find("SukAc02").GetComponent<GUIText>().text = "全て";
			GameObject.Find("SukAc03").GetComponent<GUIText>().text = "武器";
			GameObject.Find("SukAc04").GetComponent<GUIText>().text = "防具";
			GameObject.Find("SukAc05").GetComponent<GUIText>().text = "呪文書";
			GameObject.Find("SukAc06").GetComponent<GUIText>().text = "道具･素材";
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc01"), GSokA1 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc02"), GSokB2 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc03"), GSokB3 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc04"), GSokB4 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc05"), GSokB5 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc06"), GSokB6 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("SukAc07"), GSokB7 );
			CPositionSet.GUIButtonPositionSetting ( BSokB1, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokB2, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokB3, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokB4, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokB5, 0f );
			CPositionSet.GUIButtonPositionSetting ( BSokB6, 0f );
		}
		if ( OptSW == 9 ) {
			// Mode 9 sets the header, puts the two frames and the cursor at fixed coordinates, and
			// places five texts but only four buttons.
			GameObject.Find("Gui00").GetComponent<GUIText>().text  = "呪文の修得";
			GameObject.Find("SelectWaku").transform.position = new Vector3(   0f, 100f, 100f );
			GameObject.Find("MagicWaku") .transform.position = new Vector3(   0f, 100f,-100f );
			GameObject.Find("Cursor210") .transform.position = new Vector3(-105f, 100f,-110f );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Mgc01B"), GMgc01 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Mgc02B"), GMgc02 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Mgc03B"), GMgc03 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Mgc04B"), GMgc04 );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("Mgc05B"), GMgc05 );
			CPositionSet.GUIButtonPositionSetting ( BMgc01, 0f );
			CPositionSet.GUIButtonPositionSetting ( BMgc02, 0f );
			CPositionSet.GUIButtonPositionSetting ( BMgc03, 0f );
			CPositionSet.GUIButtonPositionSetting ( BMgc04, 0f );
		}
		if ( OptSW == 11 ) {
			//  //呪文の修得・右・表示位置設定：
			GameObject.Find("CameraSub2").GetComponent<Camera>().enabled = true;
			GameObject.Find("JuSyuWaku") .transform.position = new Vector3(150f,-15f,-120f );
			GameObject.Find("Cursor270") .transform.position = new Vector3(150f,225f,-130f );
			GameObject.Find("Arrow")     .transform.localRotation = Quaternion.Euler(0f,0f,270f);
			GameObject.Find("Arrow")     .GetComponent<Renderer>().material.color = (Color) KDB.Iro[0];
			GameObject.Find("Arrow")     .layer = 12 ;
			// The odd EnterSW values 151–159 put the arrow at y 150, 70, -10, -90 and -170, a step
			// of 80 between neighbours. For any other EnterSW value, the arrow keeps its previous
			// position.
			if ( EnterSW == 151 ) {
				GameObject.Find("Arrow").transform.position = new Vector3(  0f,150f,-150f );
			}
			if ( EnterSW == 153 ) {
				GameObject.Find("Arrow").transform.position = new Vector3(  0f, 70f,-150f );
			}
			if ( EnterSW == 155 ) {
				GameObject.Find("Arrow").transform.position = new Vector3(  0f,-10f,-150f );
			}
			if ( EnterSW == 157 ) {
				GameObject.Find("Arrow").transform.position = new Vector3(  0f,-90f,-150f );
			}
			if ( EnterSW == 159 ) {
				GameObject.Find("Arrow").transform.position = new Vector3(  0f,-170f,-150f );
			}
			// Seven texts and seven buttons are placed from the Pr field set. Mode 12 places the
			// same GJum01–GJum07 objects from the matching Pl set instead.
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum01"), Gtp11Pr );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum02"), Gtp12Pr );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum03"), Gtp13Pr );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum04"), Gtp14Pr );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum05"), Gtp15Pr );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum06"), Gtp16Pr );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum07"), Gtp17Pr );
			CPositionSet.GUIButtonPositionSetting ( Bp11Pr, 0f );
			CPositionSet.GUIButtonPositionSetting ( Bp12Pr, 0f );
			CPositionSet.GUIButtonPositionSetting ( Bp13Pr, 0f );
			CPositionSet.GUIButtonPositionSetting ( Bp14Pr, 0f );
			CPositionSet.GUIButtonPositionSetting ( Bp15Pr, 0f );
			CPositionSet.GUIButtonPositionSetting ( Bp16Pr, 0f );
			CPositionSet.GUIButtonPositionSetting ( Bp17Pr, 0f );
		}
		if ( OptSW == 12 ) {
			//  //呪文の修得・左・表示位置設定：
			GameObject.Find("CameraSub2").GetComponent<Camera>().enabled = true;
			// The frame and the cursor move to x -155, mirroring the x 150 used in mode 11. The
			// arrow rotation is (0,8,90) instead of (0,0,270).
			GameObject.Find("JuSyuWaku") .transform.position = new Vector3(-155f,-15f,-120f );
			GameObject.Find("Cursor270") .transform.position = new Vector3(-155f,225f,-130f );
			GameObject.Find("Arrow")     .transform.localRotation = Quaternion.Euler(0f,8f,90f);
			GameObject.Find("Arrow")     .GetComponent<Renderer>().material.color = (Color) KDB.Iro[0];
			GameObject.Find("Arrow")     .layer = 12 ;
			// The even EnterSW values 152–160 use the same y steps of 80 as mode 11, but at x -10.
			// Other values leave the arrow in place.
			if ( EnterSW == 152 ) {
				GameObject.Find("Arrow").transform.position = new Vector3(-10f,150f,-150f );
			}
			if ( EnterSW == 154 ) {
				GameObject.Find("Arrow").transform.position = new Vector3(-10f, 70f,-150f );
			}
			if ( EnterSW == 156 ) {
				GameObject.Find("Arrow").transform.position = new Vector3(-10f,-10f,-150f );
			}
			if ( EnterSW == 158 ) {
				GameObject.Find("Arrow").transform.position = new Vector3(-10f,-90f,-150f );
			}
			if ( EnterSW == 160 ) {
				GameObject.Find("Arrow").transform.position = new Vector3(-10f,-170f,-150f );
			}
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum01"), Gtp11Pl );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum02"), Gtp12Pl );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum03"), Gtp13Pl );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum04"), Gtp14Pl );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum05"), Gtp15Pl );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum06"), Gtp16Pl );
			CPositionSet.GUItextPositionSetTantai ( GameObject.Find("GJum07"), Gtp17Pl );
			CPositionSet.GUIButtonPositionSetting ( Bp11Pl, 0f );
			CPositionSet.GUIButtonPositionSetting ( Bp12Pl, 0f );
			CPositionSet.GUIButtonPositionSetting ( Bp13Pl, 0f );
			CPositionSet.GUIButtonPositionSetting ( Bp14Pl, 0f );
			CPositionSet.GUIButtonPositionSetting ( Bp15Pl, 0f );
			CPositionSet.GUIButtonPositionSetting ( Bp16Pl, 0f );
			CPositionSet.GUIButtonPositionSetting ( Bp17Pl, 0f );
		}
	}
	
	/// <summary>
	/// ButtonSetItiran reads three strings: wkAreaStr[0] must hold at least 40 values, [1] at least
	/// 40, and [2] at least 24. Fewer values give an IndexOutOfRangeException, and a non-numeric
	/// value gives a FormatException from float.Parse, which uses the current culture. Each run of
	/// four consecutive values fills one button array, so the target arrays must already exist with
	/// at least four elements. The work area is cleared only after every parse succeeds, so a
	/// failure leaves the strings in place.
	/// </summary>
	private void ButtonSetItiran () {
		//  //ボタンのサイズ・位置設定値取得(リストボタン)：
		string [] ListArr = UDB.wkArea.wkAreaStr [0].Split ( new char [] { ',' } );
		string [] ButnArr = UDB.wkArea.wkAreaStr [1].Split ( new char [] { ',' } );
		string [] GoldArr = UDB.wkArea.wkAreaStr [2].Split ( new char [] { ',' } );
		
		// The list buttons take values four at a time: for example, "10,20,30,40,…" makes BLst01
		// {10,20,30,40}. Then ListArr[4..7] fills BLst02, and so on up to ListArr[36..39] for
		// BLstS3.
		BLst01[0] = float.Parse ( ListArr [ 0] );
		BLst01[1] = float.Parse ( ListArr [ 1] );
		BLst01[2] = float.Parse ( ListArr [ 2] );
		BLst01[3] = float.Parse ( ListArr [ 3] );
		BLst02[0] = float.Parse ( ListArr [ 4] );
		BLst02[1] = float.Parse ( ListArr [ 5] );
		BLst02[2] = float.Parse ( ListArr [ 6] );
		BLst02[3] = float.Parse ( ListArr [ 7] );
		BLst03[0] = float.Parse ( ListArr [ 8] );
		BLst03[1] = float.Parse ( ListArr [ 9] );
		BLst03[2] = float.Parse ( ListArr [10] );
		BLst03[3] = float.Parse ( ListArr [11] );
		BLst04[0] = float.Parse ( ListArr [12] );
		BLst04[1] = float.Parse ( ListArr [13] );
		BLst04[2] = float.Parse ( ListArr [14] );
		BLst04[3] = float.Parse ( ListArr [15] );
		BLst05[0] = float.Parse ( ListArr [16] );
		BLst05[1] = float.Parse ( ListArr [17] );
		BLst05[2] = float.Parse ( ListArr [18] );
		BLst05[3] = float.Parse ( ListArr [19] );
		BLst06[0] = float.Parse ( ListArr [20] );
		BLst06[1] = float.Parse ( ListArr [21] );
		BLst06[2] = float.Parse ( ListArr [22] );
		BLst06[3] = float.Parse ( ListArr [23] );
		BLstRt[0] = float.Parse ( ListArr [24] );
		BLstRt[1] = float.Parse ( ListArr [25] );
		BLstRt[2] = float.Parse ( ListArr [26] );
		BLstRt[3] = float.Parse ( ListArr [27] );
		BLstS1[0] = float.Parse ( ListArr [28] );
		BLstS1[1] = float.Parse ( ListArr [29] );
		BLstS1[2] = float.Parse ( ListArr [30] );
		BLstS1[3] = float.Parse ( ListArr [31] );
		BLstS2[0] = float.Parse ( ListArr [32] );
		BLstS2[1] = float.Parse ( ListArr [33] );
		BLstS2[2] = float.Parse ( ListArr [34] );
		BLstS2[3] = float.Parse ( ListArr [35] );
		BLstS3[0] = float.Parse ( ListArr [36] );
		BLstS3[1] = float.Parse ( ListArr [37] );
		BLstS3[2] = float.Parse ( ListArr [38] );
		BLstS3[3] = float.Parse ( ListArr [39] );
		//  //GUI ボタン表示位置設定：
		CPositionSet.GUIButtonPositionSetting ( BLst01, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLst02, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLst03, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLst04, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLst05, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLst06, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLstRt, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLstS1, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLstS2, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLstS3, 0f );

		//  //ボタンのサイズ・位置設定値取得(コマンドボタン)：
		BLsb1L[0] = float.Parse ( ButnArr [ 0] );
		BLsb1L[1] = float.Parse ( ButnArr [ 1] );
		BLsb1L[2] = float.Parse ( ButnArr [ 2] );
		BLsb1L[3] = float.Parse ( ButnArr [ 3] );
		BLsb1R[0] = float.Parse ( ButnArr [ 4] );
		BLsb1R[1] = float.Parse ( ButnArr [ 5] );
		BLsb1R[2] = float.Parse ( ButnArr [ 6] );
		BLsb1R[3] = float.Parse ( ButnArr [ 7] );
		BLsb2L[0] = float.Parse ( ButnArr [ 8] );
		BLsb2L[1] = float.Parse ( ButnArr [ 9] );
		BLsb2L[2] = float.Parse ( ButnArr [10] );
		BLsb2L[3] = float.Parse ( ButnArr [11] );
		BLsb2R[0] = float.Parse ( ButnArr [12] );
		BLsb2R[1] = float.Parse ( ButnArr [13] );
		BLsb2R[2] = float.Parse ( ButnArr [14] );
		BLsb2R[3] = float.Parse ( ButnArr [15] );
		BLsb3L[0] = float.Parse ( ButnArr [16] );
		BLsb3L[1] = float.Parse ( ButnArr [17] );
		BLsb3L[2] = float.Parse ( ButnArr [18] );
		BLsb3L[3] = float.Parse ( ButnArr [19] );
		BLsb3R[0] = float.Parse ( ButnArr [20] );
		BLsb3R[1] = float.Parse ( ButnArr [21] );
		BLsb3R[2] = float.Parse ( ButnArr [22] );
		BLsb3R[3] = float.Parse ( ButnArr [23] );
		BLsb4L[0] = float.Parse ( ButnArr [24] );
		BLsb4L[1] = float.Parse ( ButnArr [25] );
		BLsb4L[2] = float.Parse ( ButnArr [26] );
		BLsb4L[3] = float.Parse ( ButnArr [27] );
		BLsb4R[0] = float.Parse ( ButnArr [28] );
		BLsb4R[1] = float.Parse ( ButnArr [29] );
		BLsb4R[2] = float.Parse ( ButnArr [30] );
		BLsb4R[3] = float.Parse ( ButnArr [31] );
		BLsb5L[0] = float.Parse ( ButnArr [32] );
		BLsb5L[1] = float.Parse ( ButnArr [33] );
		BLsb5L[2] = float.Parse ( ButnArr [34] );
		BLsb5L[3] = float.Parse ( ButnArr [35] );
		BLsb5R[0] = float.Parse ( ButnArr [36] );
		BLsb5R[1] = float.Parse ( ButnArr [37] );
		BLsb5R[2] = float.Parse ( ButnArr [38] );
		BLsb5R[3] = float.Parse ( ButnArr [39] );
		//  //GUI ボタン表示位置設定：
		CPositionSet.GUIButtonPositionSetting ( BLsb1L, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsb1R, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsb2L, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsb2R, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsb3L, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsb3R, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsb4L, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsb4R, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsb5L, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsb5R, 0f );
		
		//  //ボタンのサイズ・位置設定値取得(矢印ボタン)：
		BLsEL1[0] = float.Parse ( GoldArr [ 0] );
		BLsEL1[1] = float.Parse ( GoldArr [ 1] );
		BLsEL1[2] = float.Parse ( GoldArr [ 2] );
		BLsEL1[3] = float.Parse ( GoldArr [ 3] );
		BLsEL2[0] = float.Parse ( GoldArr [ 4] );
		BLsEL2[1] = float.Parse ( GoldArr [ 5] );
		BLsEL2[2] = float.Parse ( GoldArr [ 6] );
		BLsEL2[3] = float.Parse ( GoldArr [ 7] );
		BLsEL3[0] = float.Parse ( GoldArr [ 8] );
		BLsEL3[1] = float.Parse ( GoldArr [ 9] );
		BLsEL3[2] = float.Parse ( GoldArr [10] );
		BLsEL3[3] = float.Parse ( GoldArr [11] );
		BLsER1[0] = float.Parse ( GoldArr [12] );
		BLsER1[1] = float.Parse ( GoldArr [13] );
		BLsER1[2] = float.Parse ( GoldArr [14] );
		BLsER1[3] = float.Parse ( GoldArr [15] );
		BLsER2[0] = float.Parse ( GoldArr [16] );
		BLsER2[1] = float.Parse ( GoldArr [17] );
		BLsER2[2] = float.Parse ( GoldArr [18] );
		BLsER2[3] = float.Parse ( GoldArr [19] );
		BLsER3[0] = float.Parse ( GoldArr [20] );
		BLsER3[1] = float.Parse ( GoldArr [21] );
		BLsER3[2] = float.Parse ( GoldArr [22] );
		BLsER3[3] = float.Parse ( GoldArr [23] );
		//  //GUI ボタン表示位置設定：
		CPositionSet.GUIButtonPositionSetting ( BLsEL1, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsER1, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsEL2, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsER2, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsEL3, 0f );
		CPositionSet.GUIButtonPositionSetting ( BLsER3, 0f );
		
		//  //情報格納領域、クリア：
		UDB . wkArea . wkAreaStr [0] = "";
		UDB . wkArea . wkAreaStr [1] = "";
		UDB . wkArea . wkAreaStr [2] = "";
		UDB . wkArea . wkAreaStr [3] = "";
	}
}
