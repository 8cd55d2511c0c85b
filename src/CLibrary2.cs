/*
 * Builds the in-game library screens: a six-button menu and a monster detail page, each laid out
 * by finding named scene objects with GameObject.Find and setting their text, layer, position and
 * depth. ObjSetting fills a page and ObjVisivble resets offsets and depths for the page with the
 * same mode number. The detail page reads its selection from UDB.wkArea.wkAreaInt, folds every
 * CDB11Toubatu record of that species into min/max ranges taken from UDB20Monster, and writes them
 * as digit-aligned GUIText lines. BGMDispProc and MonsDataCreate both write a comma list into the
 * shared slot UDB.wkArea.wkAreaStr[0], so the later call decides its content, and BGMName and
 * MonsDataCreate both write the I000b label.
 */
using UnityEngine;
using System;

/// <summary>
/// The component's only state is the layout vectors below. Every method looks its scene objects up
/// by name on each call, so a renamed or absent object makes GameObject.Find return null and the
/// GetComponent call after it throw NullReferenceException.
/// </summary>
public class CLibrary2 : MonoBehaviour {

  /// <summary>
  /// Empty constructor; every field gets its value from its initializer and nothing else is
  /// prepared here.
  /// </summary>
  public CLibrary2(){
  }

	/// <summary>
	/// Positions for the menu title and its six buttons, used only by ObjSetting(0). The buttons
	/// share x 484 and step down by 80, from 500 for GBtn01 to 100 for GBtn06.
	/// </summary>
	Vector2 GTitle           = new Vector2(480,613);
	Vector2 GBtPs1           = new Vector2(484,500);
	Vector2 GBtPs2           = new Vector2(484,420);
	Vector2 GBtPs3           = new Vector2(484,340);
	Vector2 GBtPs4           = new Vector2(484,260);
	Vector2 GBtPs5           = new Vector2(484,180);
	Vector2 GBtPs6           = new Vector2(484,100);
	/// <summary>
	/// Positions for the upper stat block of the detail page, used only by ObjSetting(1). They are
	/// paired crosswise there: the level line mG02 goes to mGPs03 at x 613 and the type line mG03
	/// to mGPs02 at x 440, so both sit on y 530. mGPs04 to mGPs07 form two columns of two rows for
	/// HP, MP, experience and gold.
	/// </summary>
	Vector2 mGPs01           = new Vector2(440,570);
	Vector2 mGPs02           = new Vector2(440,530);
	Vector2 mGPs03           = new Vector2(613,530);
	Vector2 mGPs04           = new Vector2(440,509);
	Vector2 mGPs05           = new Vector2(440,488);
	Vector2 mGPs06           = new Vector2(613,509);
	Vector2 mGPs07           = new Vector2(613,488);
	/// <summary>
	/// mGPs08 to mGPs15 are eight rows 22 units apart at x 440, for the attack count, range, hit,
	/// damage, crit, heavy-hit, evasion and defence lines mG08 to mG15.
	/// </summary>
	Vector2 mGPs08           = new Vector2(440,460);
	Vector2 mGPs09           = new Vector2(440,438);
	Vector2 mGPs10           = new Vector2(440,416);
	Vector2 mGPs11           = new Vector2(440,394);
	Vector2 mGPs12           = new Vector2(440,372);
	Vector2 mGPs13           = new Vector2(440,350);
	Vector2 mGPs14           = new Vector2(440,328);
	Vector2 mGPs15           = new Vector2(440,306);
	/// <summary>
	/// The magic lines mG16 to mG23 come in four pairs: an activation value and, 20 units lower,
	/// its resistance value, with 26 units between pairs. mGPs24 at x 610 on the last row holds the
	/// kill count label mTBT.
	/// </summary>
	Vector2 mGPs16           = new Vector2(380,274);
	Vector2 mGPs17           = new Vector2(380,254);
	Vector2 mGPs18           = new Vector2(380,228);
	Vector2 mGPs19           = new Vector2(380,208);
	Vector2 mGPs20           = new Vector2(380,182);
	Vector2 mGPs21           = new Vector2(380,162);
	Vector2 mGPs22           = new Vector2(380,136);
	Vector2 mGPs23           = new Vector2(380,116);
	Vector2 mGPs24           = new Vector2(610,116);
	/// <summary>
	/// Eleven rows about 20.5 units apart at x 210 for the base attribute lines mGn01 to mGn11,
	/// strength at the top and luck at the bottom.
	/// </summary>
	Vector2 mGPN01           = new Vector2(210,320);
	Vector2 mGPN02           = new Vector2(210,299.5f);
	Vector2 mGPN03           = new Vector2(210,279);
	Vector2 mGPN04           = new Vector2(210,258.5f);
	Vector2 mGPN05           = new Vector2(210,238.5f);
	Vector2 mGPN06           = new Vector2(210,217);
	Vector2 mGPN07           = new Vector2(210,196.5f);
	Vector2 mGPN08           = new Vector2(210,176);
	Vector2 mGPN09           = new Vector2(210,155.5f);
	Vector2 mGPN10           = new Vector2(210,135);
	Vector2 mGPN11           = new Vector2(210,114.5f);
	/// <summary>
	/// Sixteen rows about 20.5 units apart at x 616: mGPz00 for the column header mG24, and mGPz01
	/// to mGPz15 for the fifteen element and status lines mG25 to mG39.
	/// </summary>
	Vector2 mGPz00           = new Vector2(616,460);
	Vector2 mGPz01           = new Vector2(616,439.5f);
	Vector2 mGPz02           = new Vector2(616,419);
	Vector2 mGPz03           = new Vector2(616,398.5f);
	Vector2 mGPz04           = new Vector2(616,378);
	Vector2 mGPz05           = new Vector2(616,357.5f);
	Vector2 mGPz06           = new Vector2(616,337);
	Vector2 mGPz07           = new Vector2(616,316.5f);
	Vector2 mGPz08           = new Vector2(616,296);
	Vector2 mGPz09           = new Vector2(616,275.5f);
	Vector2 mGPz10           = new Vector2(616,255);
	Vector2 mGPz11           = new Vector2(616,234.5f);
	Vector2 mGPz12           = new Vector2(616,214);
	Vector2 mGPz13           = new Vector2(616,193.5f);
	Vector2 mGPz14           = new Vector2(616,173);
	Vector2 mGPz15           = new Vector2(616,152.5f);
	/// <summary>
	/// Four captions on one row at y 64, 150 units apart, for the navigation labels mGC1 to mGC4.
	/// </summary>
	Vector2 mGPsC1           = new Vector2(255,64);
	Vector2 mGPsC2           = new Vector2(405,64);
	Vector2 mGPsC3           = new Vector2(555,64);
	Vector2 mGPsC4           = new Vector2(705,64);

	/// <summary>
	/// Fills one library page. optSW 0 lays out the menu, optSW 1 builds the whole monster detail
	/// page, and any other value does nothing. The detail branch needs UDB.wkArea.wkAreaInt[0] and
	/// [1] to hold the selection before it is called.
	/// </summary>
	void ObjSetting( short optSW ){
//** オブジェクトの表示設定                       **//
//** 201x-xx-xx CREATE                            **//
		if( optSW==0 ){
			// カメラの調整
			GameObject.Find("Camera").GetComponent<Camera>().enabled =true;
			// The menu uses only the main camera. Both sub cameras are turned off here, and only
			// the detail page turns CameraSub back on.
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled =false;
			GameObject.Find("CameraSub1").GetComponent<Camera>().enabled=false;
			// タイトル設定
			GameObject.Find("GTitle").GetComponent<GUIText>().text = "ライブラリ";
			// All表示 --
			GameObject.Find("LibMainWaku").layer = 0;
			// Every menu frame, button and the cursor goes to layer 0. ObjVisivble(0) sets the
			// same layers, so apart from the title text the two branches differ in the positions
			// and offsets they write.
			GameObject.Find("GBtn01").layer = 0;
			GameObject.Find("GBtn04").layer = 0;
			GameObject.Find("LibSelectWaku").layer = 0;
			GameObject.Find("GBtn02").layer = 0;
			GameObject.Find("GBtn05").layer = 0;
			GameObject.Find("LibTitleWaku").layer = 0;
			GameObject.Find("GBtn03").layer = 0;
			GameObject.Find("GBtn06").layer = 0;
			GameObject.Find("MonsComWaku").layer = 0;
			GameObject.Find("GTitle").layer = 0;
			GameObject.Find("MonsTitleWaku").layer = 0;
			GameObject.Find("Cursor350").layer = 0;
			// Menu frames and cursor are brought to negative z values between -10 and -110.
			// ObjVisivble parks the same frames at z 100.
			GameObject.Find("LibMainWaku").transform.position =new Vector3(  0.0f, 25.0f,-10.0f);
			GameObject.Find("LibSelectWaku").transform.position =new Vector3(  0.0f,-20.0f,-20.0f);
			GameObject.Find("LibTitleWaku").transform.position =new Vector3(  0.0f,295.0f,-110.0f);
			// The two monster-page frames are put at z 100, the same parked depth ObjVisivble
			// uses, so opening the menu also pushes back frames that the detail page brought
			// forward.
			GameObject.Find("MonsTitleWaku").transform.position =new Vector3(  0.0f,295.0f,100.0f);
			GameObject.Find("MonsComWaku").transform.position =new Vector3(  0.0f,-264.0f,100.0f);
			GameObject.Find("Cursor350").transform.position =new Vector3(  0.0f,180.0f,-100.0f);
			// 内容変更
			GameObject.Find("GBtn05").GetComponent<GUIText>().text = "不具合調査のご協力";

			// 各コンポーネント位置
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GBtn01") ,GBtPs1);
			// Each button is placed at its matching GBtPs vector. Changing the menu layout means
			// editing those fields, not this list.
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GBtn02") ,GBtPs2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GBtn03") ,GBtPs3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GBtn04") ,GBtPs4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GBtn05") ,GBtPs5);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GBtn06") ,GBtPs6);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GTitle") ,GTitle);
			//  各コンポーネントの表示順（Depth）を制御
			CPositionSet.KeyImageDepth((short)0);
			//	エンディング有無
			GameObject.Find("GBtn03").GetComponent<GUIText>().material.color = KDB.Iro[4];
			// Both trophy-gated buttons start in colour KDB.Iro[4]. The lookup below only switches
			// them to KDB.Iro[0], so when the trophy row is absent or its okSW is still 0 they
			// keep this colour and GBtn04 keeps its current caption.
			GameObject.Find("GBtn04").GetComponent<GUIText>().material.color = KDB.Iro[4];
			// Array.IndexOf returns the first CDB21Trophy row whose ID is 5, or -1 when there is
			// none; -1 skips the whole block below.
			short trpRec = (short)( Array.IndexOf(CDB.CDB21Trophy.ID , (short)5) );
			if( trpRec >= 0 ){
				GameObject.Find("GBtn03").GetComponent<GUIText>().material.color = KDB.Iro[0];
				// An okSW of 1 or more on that row also relabels GBtn04 with the ending caption
				// and gives it KDB.Iro[0]. With okSW 0, only GBtn03 changes colour.
				if( CDB.CDB21Trophy.okSW[trpRec] >= 1 ){
					GameObject.Find("GBtn04").GetComponent<GUIText>().text = "エンディングを見る";
					GameObject.Find("GBtn04").GetComponent<GUIText>().material.color = KDB.Iro[0];
				}
			}
		}
		// Detail page for one monster species, built in fixed phases. It picks the picture, name
		// and type from the selected UDB20Monster row, folds every matching CDB11Toubatu record
		// into min/max pairs, and derives combat values through CKansu.MonsterHosei. It then
		// formats each line with padding aligned by digit count, places all labels, and sets the
		// colour of navigation captions that have no neighbour.
		if( optSW==1 ){
//*モンスター	詳細
			//カメラ
			GameObject.Find("Camera").GetComponent<Camera>().enabled =true;
			// Unlike the menu, this page turns CameraSub on next to the main camera. The title
			// frames and title move to layer 9, while the main frame, picture frame and picture
			// stay on layer 0.
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled =true;
			GameObject.Find("CameraSub1").GetComponent<Camera>().enabled=false;
			GameObject.Find("GTitle").GetComponent<GUIText>().text = "モンスター詳細";
			GameObject.Find("MonsTitleWaku").layer = 9;
			GameObject.Find("MonsComWaku").layer = 9;
			GameObject.Find("GTitle").layer = 9;
			GameObject.Find("LibMainWaku").layer = 0;
			GameObject.Find("MonsWaku").layer = 0;
			GameObject.Find("MonsDisp").layer = 0;
			// The picture frame MonsWaku and the picture MonsDisp share x and y, with the picture
			// 5 units nearer on z (-115 against -120). ObjVisivble(1) returns both to z 100.
			GameObject.Find("LibMainWaku").transform.position =new Vector3(  0.0f, 25.0f,-10.0f);
			GameObject.Find("MonsTitleWaku").transform.position =new Vector3(  0.0f,295.0f,-110.0f);
			GameObject.Find("MonsComWaku").transform.position =new Vector3(  0.0f,-267.0f,-120.0f);
			GameObject.Find("MonsWaku").transform.position =new Vector3(  -180.0f,157.0f,-120.0f);
			GameObject.Find("MonsDisp").transform.position =new Vector3(  -180.0f,157.0f,-115.0f);
			//  各コンポーネントの表示順（Depth）を制御
			CPositionSet.KeyImageDepth((short)9);
			// Working locals for the whole page. mDImg, mDImgF, mDImgR and mDIdx are reused for
			// many different lines below, so each block assigns them before reading them.
			short mDAId ;
			short mDBId ;
			short mDudb20;
			short mDudb20ID;
			short mDImgPos = 0;
			short mH_O = 0;
			string mDImg = string.Empty;
			string mDImgK = string.Empty;
			string mDImgF = string.Empty;
			Material mDMaterial ;
			// wkAreaInt[0] is the species key matched against UDB20Monster.sID and
			// CDB11Toubatu.BatSID. wkAreaInt[1] picks the picture: 0 chooses the FGazoNo image and
			// 1 or more the KGazoNo image. A negative value matches neither test, so mDImg stays
			// empty and the Substring below throws ArgumentOutOfRangeException.
			mDAId = (short)UDB.wkArea.wkAreaInt[0];
			mDBId = (short)UDB.wkArea.wkAreaInt[1];
			// Only the first row with this sID supplies the picture, names, type, ID and class.
			// IndexOf returns -1 when the key is absent, and indexing with -1 throws
			// IndexOutOfRangeException, so the key must exist in sID.
			mDudb20 = (short)Array.IndexOf(UDB.UDB20Monster.sID , mDAId);
			// mDudb20ID is read now, and mClass further down is also read before the loop, because
			// the loop reuses mDudb20 for each matching record. Read afterwards, both would come
			// from the last matched row instead.
			mDudb20ID = UDB.UDB20Monster.ID[mDudb20];
			if( mDBId == 0 ){
				mDImg = "000"+UDB.UDB20Monster.FGazoNo[mDudb20];
			}
			if( mDBId >= 1 ){
				mDImg = "000"+UDB.UDB20Monster.KGazoNo[mDudb20];
			}
			// Prefixing three zeros and keeping the last three characters pads the image number to
			// three digits. For example, 7 becomes "0007" and then "007", and 42 gives "042". A
			// number of four or more digits keeps only its last three, so 1234 yields "234".
			mDImgPos = (short)mDImg.Length;
			mDImg = mDImg.Substring(mDImgPos-3,3);
			// Folder and file prefix follow the same switch as the number, giving "MonF/MonF007b"
			// for variant 0 and "MonK/MonK007b" otherwise.
			if( mDBId == 0 ){
				mDImg = "MonF/MonF"+mDImg+"b";
			}
			if( mDBId >= 1 ){
				mDImg = "MonK/MonK"+mDImg+"b";
			}
			// Resources.Load returns null when no asset exists at that path, and the as-cast also
			// gives null for an asset that is not a Material. In either case the renderer is given
			// a null material.
			mDMaterial = Resources.Load(mDImg,typeof(Material)) as Material;
			GameObject.Find("MonsDisp").GetComponent<Renderer>().material = mDMaterial;
			//名称
			mDImg = string.Empty;
			// The name text is KName, then the star from MonsDataStar, a line break, and FName in
			// full-width brackets on an indented second line.
			mDImg = mDImg + (string)("名称："+UDB.UDB20Monster.KName[mDudb20]);
			// MonsDataStar receives the species key, not the row index, because it does its own
			// counting by sID and BatSID.
			mDImg = mDImg + MonsDataStar(mDAId)+"\n";
			mDImg = mDImg + "　　（"+UDB.UDB20Monster.FName[mDudb20]+"）";
			//種別
			mDImgF = "種別："+(string)(CKansu.HojoMeisyo((short)10,UDB.UDB20Monster.Syubetu[mDudb20])).Trim();
			// mG01 and mG03 are filled here, before the stats, because every later block
			// overwrites mDImg and mDImgF. The type text comes from CKansu.HojoMeisyo with
			// category 10 and is trimmed first.
			GameObject.Find("mG01").GetComponent<GUIText>().text = mDImg;
			GameObject.Find("mG03").GetComponent<GUIText>().text = mDImgF;
			//集計
			short mBatLength = (short)CDB.CDB11Toubatu.BatID.Length;
			short mObjCounter;
			short mClass;
			mClass = UDB.UDB20Monster.Class[mDudb20];
			// Each min/max pair starts at [9999, 0] so that the first matching record replaces
			// both ends; the tests use >= and <=, so an equal value overwrites with no change. If
			// no record matches the species, the pairs keep these starting values and lines such
			// as "ＨＰ：9999～0" are shown.
			short[] wkDataLv = {9999 , 0 };
			short[] wkDataHp = {9999 , 0 };
			short[] wkDataMp = {9999 , 0 };
			// Experience and gold pairs are int with a 99999 start. Both are clamped to 9999
			// later, before being cast to short for the width test.
			int[] wkDataEp = {99999 , 0 };
			int[] wkDataGp = {99999 , 0 };
			short[] wkDataAt1 = {9999 , 0 };
			short[] wkDataAt2 = {9999 , 0 };
			short[] wkDataAt3 = {9999 , 0 };
			short[] wkDataAt4 = {9999 , 0 };
			short[] wkDataAt5 = {9999 , 0 };
			short[] wkDataAt6 = {9999 , 0 };
			short[] wkDataAt7 = {9999 , 0 };
			short[] wkDataAt8 = {9999 , 0 };
			short[] wkDataAt9 = {9999 , 0 };
			short[] wkDataAt10 = {9999 , 0 };
			short[] wkDataAt11 = {9999 , 0 };
			short[] wkDataAt12 = {9999 , 0 };
			short[] wkDataAt13 = {9999 , 0 };
			short[] wkDataAt14 = {9999 , 0 };
			short[] wkDataAt15 = {9999 , 0 };
			short[] wkDataAt16 = {9999 , 0 };
			short[] wkDataAt17 = {9999 , 0 };
			short[] wkDataAt18 = {9999 , 0 };
			short[] wkDataAt19 = {9999 , 0 };
			short[] wkDataAt20 = {9999 , 0 };
			short[] wkDataAt21 = {9999 , 0 };
			short[] wkDataAt22 = {9999 , 0 };
			short[] wkDataAt23 = {9999 , 0 };
			short[] wkDataAt24 = {9999 , 0 };
			short[] wkDataAt25 = {9999 , 0 };
			short[] wkDataAt26 = {9999 , 0 };
			short[] wkDataAt27 = {9999 , 0 };
			short[] wkDataAt28 = {9999 , 0 };
			short[] wkDataAt29 = {9999 , 0 };
			short[] wkDataAt30 = {9999 , 0 };
			short[] wkDataAt31 = {9999 , 0 };
			short[] wkDataAt32 = {9999 , 0 };
			short[] wkDataAt33 = {9999 , 0 };
			short[] wkDataAt34 = {9999 , 0 };
			// One five-slot flag array per resistance. Each matching record sets slot [value] to
			// 1, where value is that record's Re* field, so a value outside 0 to 4 throws
			// IndexOutOfRangeException. Only slots 1 to 4 are read later, so a record with value 0
			// adds nothing visible.
			short[] wkDataFlg1 = new short[5];
			short[] wkDataFlg2 = new short[5];
			short[] wkDataFlg3 = new short[5];
			short[] wkDataFlg4 = new short[5];
			short[] wkDataFlg5 = new short[5];
			short[] wkDataFlg6 = new short[5];
			short[] wkDataFlg7 = new short[5];
			short[] wkDataFlg8 = new short[5];
			short[] wkDataFlg9 = new short[5];
			short[] wkDataFlg10 = new short[5];
			short[] wkDataFlg11 = new short[5];
			short[] wkDataFlg12 = new short[5];
			short[] wkDataFlg13 = new short[5];
			short[] wkDataFlg14 = new short[5];
			short[] wkDataFlg15 = new short[5];
			// Total kill count over all matching records, capped at 99999999.
			int wkDataBatSu = 0;
			// Scans every battle record and skips those of other species, so each pair describes
			// only the recorded variants of the selected species.
			for(mObjCounter=0; mObjCounter<mBatLength; mObjCounter++){
				if( CDB.CDB11Toubatu.BatSID[mObjCounter] != mDAId ){
					continue;
				}
				short mBatID = CDB.CDB11Toubatu.BatID[mObjCounter];
				// Each record's BatID is looked up in UDB20Monster.ID to reach that variant's
				// stats. An unknown BatID gives -1, and the first read with it throws
				// IndexOutOfRangeException.
				mDudb20 = (short)Array.IndexOf(UDB.UDB20Monster.ID , mBatID);
//	*レベル
				if( wkDataLv[0] >= UDB.UDB20Monster.Lv[mDudb20] ){
					// Level takes both its minimum and its maximum from the single Lv field of
					// each variant.
					wkDataLv[0] = UDB.UDB20Monster.Lv[mDudb20];// Min
				}
				if( wkDataLv[1] <= UDB.UDB20Monster.Lv[mDudb20] ){
					wkDataLv[1] = UDB.UDB20Monster.Lv[mDudb20];// Max
				}
//	*体力
				if( wkDataHp[0] >= UDB.UDB20Monster.HPMin[mDudb20] ){
					wkDataHp[0] = UDB.UDB20Monster.HPMin[mDudb20];// Min
				}
				// HP, MP, gold, attack count and damage take their minimum from a Min field and
				// their maximum from a separate Max field, so the range spans every variant's
				// lowest and highest value. The other stats use one field for both ends.
				if( wkDataHp[1] <= UDB.UDB20Monster.HPMax[mDudb20] ){
					wkDataHp[1] = UDB.UDB20Monster.HPMax[mDudb20];// Max
				}
//	*魔力
				if( wkDataMp[0] >= UDB.UDB20Monster.MPMin[mDudb20] ){
					wkDataMp[0] = UDB.UDB20Monster.MPMin[mDudb20];// Min
				}
				if( wkDataMp[1] <= UDB.UDB20Monster.MPMax[mDudb20] ){
					wkDataMp[1] = UDB.UDB20Monster.MPMax[mDudb20];// Max
				}
//	*経験値
				if( wkDataEp[0] >= UDB.UDB20Monster.EPGet[mDudb20] ){
					wkDataEp[0] = UDB.UDB20Monster.EPGet[mDudb20];// Min
				}
				if( wkDataEp[1] <= UDB.UDB20Monster.EPGet[mDudb20] ){
					wkDataEp[1] = UDB.UDB20Monster.EPGet[mDudb20];// Max
				}
//	*所持金
				if( wkDataGp[0] >= UDB.UDB20Monster.GPMin[mDudb20] ){
					wkDataGp[0] = UDB.UDB20Monster.GPMin[mDudb20];// Min
				}
				if( wkDataGp[1] <= UDB.UDB20Monster.GPMax[mDudb20] ){
					wkDataGp[1] = UDB.UDB20Monster.GPMax[mDudb20];// Max
				}
//	*筋力
				if( wkDataAt1[0] >= UDB.UDB20Monster.Pow[mDudb20] ){
					// Strength is the first of the values read from one field for both ends. The
					// same min/max update repeats for every attribute, weapon value, element and
					// status value through instant death.
					wkDataAt1[0] = UDB.UDB20Monster.Pow[mDudb20];// Min
				}
				if( wkDataAt1[1] <= UDB.UDB20Monster.Pow[mDudb20] ){
					wkDataAt1[1] = UDB.UDB20Monster.Pow[mDudb20];// Max
				}
//	*器用さ
				if( wkDataAt2[0] >= UDB.UDB20Monster.Dex[mDudb20] ){
					wkDataAt2[0] = UDB.UDB20Monster.Dex[mDudb20];// Min
				}
				if( wkDataAt2[1] <= UDB.UDB20Monster.Dex[mDudb20] ){
					wkDataAt2[1] = UDB.UDB20Monster.Dex[mDudb20];// Max
				}
//	*素早さ
				if( wkDataAt3[0] >= UDB.UDB20Monster.Qui[mDudb20] ){
					wkDataAt3[0] = UDB.UDB20Monster.Qui[mDudb20];// Min
				}
				if( wkDataAt3[1] <= UDB.UDB20Monster.Qui[mDudb20] ){
					wkDataAt3[1] = UDB.UDB20Monster.Qui[mDudb20];// Max
				}
//	*耐久力
				if( wkDataAt4[0] >= UDB.UDB20Monster.Dur[mDudb20] ){
					wkDataAt4[0] = UDB.UDB20Monster.Dur[mDudb20];// Min
				}
				if( wkDataAt4[1] <= UDB.UDB20Monster.Dur[mDudb20] ){
					wkDataAt4[1] = UDB.UDB20Monster.Dur[mDudb20];// Max
				}
//	*生命力
				if( wkDataAt5[0] >= UDB.UDB20Monster.Vit[mDudb20] ){
					wkDataAt5[0] = UDB.UDB20Monster.Vit[mDudb20];// Min
				}
				if( wkDataAt5[1] <= UDB.UDB20Monster.Vit[mDudb20] ){
					wkDataAt5[1] = UDB.UDB20Monster.Vit[mDudb20];// Max
				}
//	*知力
				if( wkDataAt6[0] >= UDB.UDB20Monster.Int[mDudb20] ){
					wkDataAt6[0] = UDB.UDB20Monster.Int[mDudb20];// Min
				}
				if( wkDataAt6[1] <= UDB.UDB20Monster.Int[mDudb20] ){
					wkDataAt6[1] = UDB.UDB20Monster.Int[mDudb20];// Max
				}
//	*魔力
				if( wkDataAt7[0] >= UDB.UDB20Monster.Map[mDudb20] ){
					wkDataAt7[0] = UDB.UDB20Monster.Map[mDudb20];// Min
				}
				if( wkDataAt7[1] <= UDB.UDB20Monster.Map[mDudb20] ){
					wkDataAt7[1] = UDB.UDB20Monster.Map[mDudb20];// Max
				}
//	*信仰心
				if( wkDataAt8[0] >= UDB.UDB20Monster.Fai[mDudb20] ){
					wkDataAt8[0] = UDB.UDB20Monster.Fai[mDudb20];// Min
				}
				if( wkDataAt8[1] <= UDB.UDB20Monster.Fai[mDudb20] ){
					wkDataAt8[1] = UDB.UDB20Monster.Fai[mDudb20];// Max
				}
//	*精霊力
				if( wkDataAt9[0] >= UDB.UDB20Monster.Spp[mDudb20] ){
					wkDataAt9[0] = UDB.UDB20Monster.Spp[mDudb20];// Min
				}
				if( wkDataAt9[1] <= UDB.UDB20Monster.Spp[mDudb20] ){
					wkDataAt9[1] = UDB.UDB20Monster.Spp[mDudb20];// Max
				}
//	*精神力
				if( wkDataAt10[0] >= UDB.UDB20Monster.Men[mDudb20] ){
					wkDataAt10[0] = UDB.UDB20Monster.Men[mDudb20];// Min
				}
				if( wkDataAt10[1] <= UDB.UDB20Monster.Men[mDudb20] ){
					wkDataAt10[1] = UDB.UDB20Monster.Men[mDudb20];// Max
				}
//	*幸運
				if( wkDataAt11[0] >= UDB.UDB20Monster.Luc[mDudb20] ){
					wkDataAt11[0] = UDB.UDB20Monster.Luc[mDudb20];// Min
				}
				if( wkDataAt11[1] <= UDB.UDB20Monster.Luc[mDudb20] ){
					wkDataAt11[1] = UDB.UDB20Monster.Luc[mDudb20];// Max
				}
//	*攻撃回数
				if( wkDataAt12[0] >= UDB.UDB20Monster.KaiMin[mDudb20] ){
					wkDataAt12[0] = UDB.UDB20Monster.KaiMin[mDudb20];// Min
				}
				// Attack count uses KaiMin for the minimum end and KaiMax for the maximum end.
				if( wkDataAt12[1] <= UDB.UDB20Monster.KaiMax[mDudb20] ){
					wkDataAt12[1] = UDB.UDB20Monster.KaiMax[mDudb20];// Max
				}
//	*射程距離
				if( wkDataAt13[0] >= UDB.UDB20Monster.Syatei[mDudb20] ){
					wkDataAt13[0] = UDB.UDB20Monster.Syatei[mDudb20];// Min
				}
				if( wkDataAt13[1] <= UDB.UDB20Monster.Syatei[mDudb20] ){
					wkDataAt13[1] = UDB.UDB20Monster.Syatei[mDudb20];// Max
				}
//	*命中値
				if( wkDataAt14[0] >= UDB.UDB20Monster.WEpMei[mDudb20] ){
					wkDataAt14[0] = UDB.UDB20Monster.WEpMei[mDudb20];// Min
				}
				if( wkDataAt14[1] <= UDB.UDB20Monster.WEpMei[mDudb20] ){
					wkDataAt14[1] = UDB.UDB20Monster.WEpMei[mDudb20];// Max
				}
//	*打撃力
				if( wkDataAt15[0] >= UDB.UDB20Monster.WEpMin[mDudb20] ){
					wkDataAt15[0] = UDB.UDB20Monster.WEpMin[mDudb20];// Min
				}
				// Damage starts from WEpMin for the minimum and WEpMax for the maximum; the
				// strength and element bonuses are added after the loop.
				if( wkDataAt15[1] <= UDB.UDB20Monster.WEpMax[mDudb20] ){
					wkDataAt15[1] = UDB.UDB20Monster.WEpMax[mDudb20];// Max
				}
//	*必殺率
				if( wkDataAt16[0] >= UDB.UDB20Monster.WEpHisatu[mDudb20] ){
					wkDataAt16[0] = UDB.UDB20Monster.WEpHisatu[mDudb20];// Min
				}
				if( wkDataAt16[1] <= UDB.UDB20Monster.WEpHisatu[mDudb20] ){
					wkDataAt16[1] = UDB.UDB20Monster.WEpHisatu[mDudb20];// Max
				}
//	*痛恨率
				if( wkDataAt17[0] >= UDB.UDB20Monster.WEpKaisn[mDudb20] ){
					wkDataAt17[0] = UDB.UDB20Monster.WEpKaisn[mDudb20];// Min
				}
				if( wkDataAt17[1] <= UDB.UDB20Monster.WEpKaisn[mDudb20] ){
					wkDataAt17[1] = UDB.UDB20Monster.WEpKaisn[mDudb20];// Max
				}
//	*回避値
				if( wkDataAt18[0] >= UDB.UDB20Monster.BogKaihi[mDudb20] ){
					wkDataAt18[0] = UDB.UDB20Monster.BogKaihi[mDudb20];// Min
				}
				if( wkDataAt18[1] <= UDB.UDB20Monster.BogKaihi[mDudb20] ){
					wkDataAt18[1] = UDB.UDB20Monster.BogKaihi[mDudb20];// Max
				}
//	*防護値
				if( wkDataAt19[0] >= UDB.UDB20Monster.BogBougo[mDudb20] ){
					wkDataAt19[0] = UDB.UDB20Monster.BogBougo[mDudb20];// Min
				}
				if( wkDataAt19[1] <= UDB.UDB20Monster.BogBougo[mDudb20] ){
					wkDataAt19[1] = UDB.UDB20Monster.BogBougo[mDudb20];// Max
				}
//	*マナ
				if( wkDataAt20[0] >= UDB.UDB20Monster.AtMana[mDudb20] ){
					wkDataAt20[0] = UDB.UDB20Monster.AtMana[mDudb20];// Min
				}
				if( wkDataAt20[1] <= UDB.UDB20Monster.AtMana[mDudb20] ){
					wkDataAt20[1] = UDB.UDB20Monster.AtMana[mDudb20];// Max
				}
//	*火
				if( wkDataAt21[0] >= UDB.UDB20Monster.AtHi[mDudb20] ){
					wkDataAt21[0] = UDB.UDB20Monster.AtHi[mDudb20];// Min
				}
				if( wkDataAt21[1] <= UDB.UDB20Monster.AtHi[mDudb20] ){
					wkDataAt21[1] = UDB.UDB20Monster.AtHi[mDudb20];// Max
				}
//	*氷
				if( wkDataAt22[0] >= UDB.UDB20Monster.AtKori[mDudb20] ){
					wkDataAt22[0] = UDB.UDB20Monster.AtKori[mDudb20];// Min
				}
				if( wkDataAt22[1] <= UDB.UDB20Monster.AtKori[mDudb20] ){
					wkDataAt22[1] = UDB.UDB20Monster.AtKori[mDudb20];// Max
				}
//	*風
				if( wkDataAt23[0] >= UDB.UDB20Monster.AtKaze[mDudb20] ){
					wkDataAt23[0] = UDB.UDB20Monster.AtKaze[mDudb20];// Min
				}
				if( wkDataAt23[1] <= UDB.UDB20Monster.AtKaze[mDudb20] ){
					wkDataAt23[1] = UDB.UDB20Monster.AtKaze[mDudb20];// Max
				}
//	*雷
				if( wkDataAt24[0] >= UDB.UDB20Monster.AtDen[mDudb20] ){
					wkDataAt24[0] = UDB.UDB20Monster.AtDen[mDudb20];// Min
				}
				if( wkDataAt24[1] <= UDB.UDB20Monster.AtDen[mDudb20] ){
					wkDataAt24[1] = UDB.UDB20Monster.AtDen[mDudb20];// Max
				}
//	*地
				if( wkDataAt25[0] >= UDB.UDB20Monster.AtTi[mDudb20] ){
					wkDataAt25[0] = UDB.UDB20Monster.AtTi[mDudb20];// Min
				}
				if( wkDataAt25[1] <= UDB.UDB20Monster.AtTi[mDudb20] ){
					wkDataAt25[1] = UDB.UDB20Monster.AtTi[mDudb20];// Max
				}
//	*聖
				if( wkDataAt26[0] >= UDB.UDB20Monster.AtSei[mDudb20] ){
					wkDataAt26[0] = UDB.UDB20Monster.AtSei[mDudb20];// Min
				}
				if( wkDataAt26[1] <= UDB.UDB20Monster.AtSei[mDudb20] ){
					wkDataAt26[1] = UDB.UDB20Monster.AtSei[mDudb20];// Max
				}
//	*闇
				if( wkDataAt27[0] >= UDB.UDB20Monster.AtYami[mDudb20] ){
					wkDataAt27[0] = UDB.UDB20Monster.AtYami[mDudb20];// Min
				}
				if( wkDataAt27[1] <= UDB.UDB20Monster.AtYami[mDudb20] ){
					wkDataAt27[1] = UDB.UDB20Monster.AtYami[mDudb20];// Max
				}
//	*昏睡
				if( wkDataAt28[0] >= UDB.UDB20Monster.AtSuim[mDudb20] ){
					wkDataAt28[0] = UDB.UDB20Monster.AtSuim[mDudb20];// Min
				}
				if( wkDataAt28[1] <= UDB.UDB20Monster.AtSuim[mDudb20] ){
					wkDataAt28[1] = UDB.UDB20Monster.AtSuim[mDudb20];// Max
				}
//	*沈黙
				if( wkDataAt29[0] >= UDB.UDB20Monster.AtTinm[mDudb20] ){
					wkDataAt29[0] = UDB.UDB20Monster.AtTinm[mDudb20];// Min
				}
				if( wkDataAt29[1] <= UDB.UDB20Monster.AtTinm[mDudb20] ){
					wkDataAt29[1] = UDB.UDB20Monster.AtTinm[mDudb20];// Max
				}
//	*恐怖
				if( wkDataAt30[0] >= UDB.UDB20Monster.AtKyof[mDudb20] ){
					wkDataAt30[0] = UDB.UDB20Monster.AtKyof[mDudb20];// Min
				}
				if( wkDataAt30[1] <= UDB.UDB20Monster.AtKyof[mDudb20] ){
					wkDataAt30[1] = UDB.UDB20Monster.AtKyof[mDudb20];// Max
				}
//	*猛毒
				if( wkDataAt31[0] >= UDB.UDB20Monster.AtMoud[mDudb20] ){
					wkDataAt31[0] = UDB.UDB20Monster.AtMoud[mDudb20];// Min
				}
				if( wkDataAt31[1] <= UDB.UDB20Monster.AtMoud[mDudb20] ){
					wkDataAt31[1] = UDB.UDB20Monster.AtMoud[mDudb20];// Max
				}
//	*麻痺
				if( wkDataAt32[0] >= UDB.UDB20Monster.AtMahi[mDudb20] ){
					wkDataAt32[0] = UDB.UDB20Monster.AtMahi[mDudb20];// Min
				}
				if( wkDataAt32[1] <= UDB.UDB20Monster.AtMahi[mDudb20] ){
					wkDataAt32[1] = UDB.UDB20Monster.AtMahi[mDudb20];// Max
				}
//	*石化
				if( wkDataAt33[0] >= UDB.UDB20Monster.AtSeki[mDudb20] ){
					wkDataAt33[0] = UDB.UDB20Monster.AtSeki[mDudb20];// Min
				}
				if( wkDataAt33[1] <= UDB.UDB20Monster.AtSeki[mDudb20] ){
					wkDataAt33[1] = UDB.UDB20Monster.AtSeki[mDudb20];// Max
				}
//	*即死
				if( wkDataAt34[0] >= UDB.UDB20Monster.AtSoku[mDudb20] ){
					wkDataAt34[0] = UDB.UDB20Monster.AtSoku[mDudb20];// Min
				}
				if( wkDataAt34[1] <= UDB.UDB20Monster.AtSoku[mDudb20] ){
					wkDataAt34[1] = UDB.UDB20Monster.AtSoku[mDudb20];// Max
				}
//	*抵抗マナ魔法
				wkDataFlg1[ UDB.UDB20Monster.ReMana[mDudb20] ] = 1;
//	*抵抗火
				wkDataFlg2[ UDB.UDB20Monster.ReHi[mDudb20] ] = 1;
//	*抵抗氷
				wkDataFlg3[ UDB.UDB20Monster.ReKori[mDudb20] ] = 1;
//	*抵抗風
				wkDataFlg4[ UDB.UDB20Monster.ReKaze[mDudb20] ] = 1;
//	*抵抗雷
				wkDataFlg5[ UDB.UDB20Monster.ReDen[mDudb20] ] = 1;
//	*抵抗地
				wkDataFlg6[ UDB.UDB20Monster.ReTi[mDudb20] ] = 1;
//	*抵抗聖
				wkDataFlg7[ UDB.UDB20Monster.ReSei[mDudb20] ] = 1;
//	*抵抗闇
				wkDataFlg8[ UDB.UDB20Monster.ReYami[mDudb20] ] = 1;
//	*抵抗睡
				wkDataFlg9[ UDB.UDB20Monster.ReSuim[mDudb20] ] = 1;
//	*抵抗沈
				wkDataFlg10[ UDB.UDB20Monster.ReTinm[mDudb20] ] = 1;
//	*抵抗恐
				wkDataFlg11[ UDB.UDB20Monster.ReKyof[mDudb20] ] = 1;
//	*抵抗猛
				wkDataFlg12[ UDB.UDB20Monster.ReMoud[mDudb20] ] = 1;
//	*抵抗麻
				wkDataFlg13[ UDB.UDB20Monster.ReMahi[mDudb20] ] = 1;
//	*抵抗石
				wkDataFlg14[ UDB.UDB20Monster.ReSeki[mDudb20] ] = 1;
//	*抵抗即
				wkDataFlg15[ UDB.UDB20Monster.ReSoku[mDudb20] ] = 1;
//	*討伐数
				if( wkDataBatSu < 99999999 ){
					// Adding only while below the cap, then clamping, keeps the total at 99999999
					// or less. For example, 99999990 plus 20 more kills gives 100000010, which is
					// set back to 99999999.
					wkDataBatSu += CDB.CDB11Toubatu.BatSU[mObjCounter];
				}
				if( wkDataBatSu > 99999999 ){
					wkDataBatSu = 99999999;
				}
			}
//	*討伐数
			GameObject.Find("mTBT").GetComponent<GUIText>().text = "討伐数："+wkDataBatSu+"体";
//	*HP
			mH_O = 0;
			// The padding width for HP and MP is the digit count of the larger of the two maxima,
			// so both lines align to one width. mH_O starts at 0, so an empty result still has
			// width 1.
			if( mH_O < wkDataHp[1] ){
				mH_O = wkDataHp[1];
			}
			if( mH_O < wkDataMp[1] ){
				mH_O = wkDataMp[1];
			}
			// Concatenating with string.Empty turns the short into its decimal text, and its
			// Length is the digit count; for example, 1200 gives 4.
			short mDIdx = (short)(string.Empty+mH_O).Length;
			string mDImgR = string.Empty;
			// When the range collapses to one value, only that value is shown, padded with
			// full-width spaces. The spread branch below pads HP with half-width spaces instead.
			if( wkDataHp[0] == wkDataHp[1] ){
				mDImgF = "ＨＰ："+wkDataHp[0];
				// The pad tests run from the widest gap down, and each later match overwrites the
				// earlier one, so the text ends with one pad per missing digit. With width 4 and a
				// value of 50, the ≤999 test gives one pad, the ≤99 test replaces it with two, and
				// ≤9 does not fire. Widths of 1, or of more than 4, get no padding.
				if( mDIdx == 2 && wkDataHp[0] <= 9 ){
					mDImgF = "ＨＰ："+"　"+wkDataHp[0];
				}
				if( mDIdx == 3 && wkDataHp[0] <= 99 ){
					mDImgF = "ＨＰ："+"　"+wkDataHp[0];
				}
				if( mDIdx == 3 && wkDataHp[0] <= 9 ){
					mDImgF = "ＨＰ："+"　　"+wkDataHp[0];
				}
				if( mDIdx == 4 && wkDataHp[0] <= 999 ){
					mDImgF = "ＨＰ："+"　"+wkDataHp[0];
				}
				if( mDIdx == 4 && wkDataHp[0] <= 99 ){
					mDImgF = "ＨＰ："+"　　"+wkDataHp[0];
				}
				if( mDIdx == 4 && wkDataHp[0] <= 9 ){
					mDImgF = "ＨＰ："+"　　　"+wkDataHp[0];
				}
			}
			// For a spread, both ends are padded separately to the same width and joined with a
			// wave dash. A range of 120 to 1200 at width 4 gives one pad before 120: "ＨＰ：
			// 120～1200".
			if( wkDataHp[0] != wkDataHp[1] ){
				mDImgF = "ＨＰ："+wkDataHp[0];
				mDImgR = "～"+wkDataHp[1];
				if( mDIdx == 2 && wkDataHp[0] <= 9 ){
					mDImgF = "ＨＰ："+" "+wkDataHp[0];
				}
				if( mDIdx == 3 && wkDataHp[0] <= 99 ){
					mDImgF = "ＨＰ："+" "+wkDataHp[0];
				}
				if( mDIdx == 3 && wkDataHp[0] <= 9 ){
					mDImgF = "ＨＰ："+"  "+wkDataHp[0];
				}
				if( mDIdx == 4 && wkDataHp[0] <= 999 ){
					mDImgF = "ＨＰ："+" "+wkDataHp[0];
				}
				if( mDIdx == 4 && wkDataHp[0] <= 99 ){
					mDImgF = "ＨＰ："+"  "+wkDataHp[0];
				}
				if( mDIdx == 4 && wkDataHp[0] <= 9 ){
					mDImgF = "ＨＰ："+"   "+wkDataHp[0];
				}
				// The maximum needs padding only when it has fewer digits than the width, which
				// happens when the MP maximum set the width.
				if( mDIdx == 2 && wkDataHp[1] <= 9 ){
					mDImgR = "～"+" "+wkDataHp[1];
				}
				if( mDIdx == 3 && wkDataHp[1] <= 99 ){
					mDImgR = "～"+" "+wkDataHp[1];
				}
				if( mDIdx == 3 && wkDataHp[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataHp[1];
				}
				if( mDIdx == 4 && wkDataHp[1] <= 999 ){
					mDImgR = "～"+" "+wkDataHp[1];
				}
				if( mDIdx == 4 && wkDataHp[1] <= 99 ){
					mDImgR = "～"+"  "+wkDataHp[1];
				}
				if( mDIdx == 4 && wkDataHp[1] <= 9 ){
					mDImgR = "～"+"   "+wkDataHp[1];
				}
				mDImgF += mDImgR;
			}
			// mDImgR carries over between blocks, but every spread branch assigns it before
			// appending, and the single-value branch never appends it.
			GameObject.Find("mG04").GetComponent<GUIText>().text = mDImgF;
//	*MP
			if( wkDataMp[0] == wkDataMp[1] ){
				// MP uses the width computed for HP and pads with half-width spaces in both
				// branches, unlike the single-value HP case.
				mDImgF = "ＭＰ："+wkDataMp[0];
				if( mDIdx == 2 && wkDataMp[0] <= 9 ){
					mDImgF = "ＭＰ："+" "+wkDataMp[0];
				}
				if( mDIdx == 3 && wkDataMp[0] <= 99 ){
					mDImgF = "ＭＰ："+" "+wkDataMp[0];
				}
				if( mDIdx == 3 && wkDataMp[0] <= 9 ){
					mDImgF = "ＭＰ："+"  "+wkDataMp[0];
				}
				if( mDIdx == 4 && wkDataMp[0] <= 999 ){
					mDImgF = "ＭＰ："+" "+wkDataMp[0];
				}
				if( mDIdx == 4 && wkDataMp[0] <= 99 ){
					mDImgF = "ＭＰ："+"  "+wkDataMp[0];
				}
				if( mDIdx == 4 && wkDataMp[0] <= 9 ){
					mDImgF = "ＭＰ："+"   "+wkDataMp[0];
				}
			}
			if( wkDataMp[0] != wkDataMp[1] ){
				mDImgF = "ＭＰ："+wkDataMp[0];
				mDImgR = "～"+wkDataMp[1];
				if( mDIdx == 2 && wkDataMp[0] <= 9 ){
					mDImgF = "ＭＰ："+" "+wkDataMp[0];
				}
				if( mDIdx == 3 && wkDataMp[0] <= 99 ){
					mDImgF = "ＭＰ："+" "+wkDataMp[0];
				}
				if( mDIdx == 3 && wkDataMp[0] <= 9 ){
					mDImgF = "ＭＰ："+"  "+wkDataMp[0];
				}
				if( mDIdx == 4 && wkDataMp[0] <= 999 ){
					mDImgF = "ＭＰ："+" "+wkDataMp[0];
				}
				if( mDIdx == 4 && wkDataMp[0] <= 99 ){
					mDImgF = "ＭＰ："+"  "+wkDataMp[0];
				}
				if( mDIdx == 4 && wkDataMp[0] <= 9 ){
					mDImgF = "ＭＰ："+"   "+wkDataMp[0];
				}
				if( mDIdx == 2 && wkDataMp[1] <= 9 ){
					mDImgR = "～"+" "+wkDataMp[1];
				}
				if( mDIdx == 3 && wkDataMp[1] <= 99 ){
					mDImgR = "～"+" "+wkDataMp[1];
				}
				if( mDIdx == 3 && wkDataMp[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataMp[1];
				}
				if( mDIdx == 4 && wkDataMp[1] <= 999 ){
					mDImgR = "～"+" "+wkDataMp[1];
				}
				if( mDIdx == 4 && wkDataMp[1] <= 99 ){
					mDImgR = "～"+"  "+wkDataMp[1];
				}
				if( mDIdx == 4 && wkDataMp[1] <= 9 ){
					mDImgR = "～"+"   "+wkDataMp[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG05").GetComponent<GUIText>().text = mDImgF;
			// Level, experience and gold share a second width. All six ends are first clamped to
			// 9999, so the width is at most 4 and the int experience and gold values fit the short
			// casts.
			mH_O = 0;
			if( wkDataEp[0] >= 9999 ){
				wkDataEp[0] = 9999;
			}
			if( wkDataGp[0] >= 9999 ){
				wkDataGp[0] = 9999;
			}
			if( wkDataLv[0] >= 9999 ){
				wkDataLv[0] = 9999;
			}
			if( wkDataEp[1] >= 9999 ){
				wkDataEp[1] = 9999;
			}
			if( wkDataGp[1] >= 9999 ){
				wkDataGp[1] = 9999;
			}
			if( wkDataLv[1] >= 9999 ){
				wkDataLv[1] = 9999;
			}
			// Only the three maxima feed this width, as in every group.
			if( mH_O < wkDataEp[1] ){
				mH_O = (short)wkDataEp[1];
			}
			if( mH_O < wkDataGp[1] ){
				mH_O = (short)wkDataGp[1];
			}
			if( mH_O < wkDataLv[1] ){
				mH_O = wkDataLv[1];
			}
			mDIdx = (short)(string.Empty+mH_O).Length;
			mDImgR = string.Empty;
			// The leading full-width space gives the level label three characters before the
			// colon, the same count as 経験値 and 所持金.
			if( wkDataLv[0] == wkDataLv[1] ){
				mDImgF = "　Ｌｖ："+wkDataLv[0];
				if( mDIdx == 2 && wkDataLv[0] <= 9 ){
					mDImgF = "　Ｌｖ："+" "+wkDataLv[0];
				}
				if( mDIdx == 3 && wkDataLv[0] <= 99 ){
					mDImgF = "　Ｌｖ："+" "+wkDataLv[0];
				}
				if( mDIdx == 3 && wkDataLv[0] <= 9 ){
					mDImgF = "　Ｌｖ："+"  "+wkDataLv[0];
				}
				if( mDIdx == 4 && wkDataLv[0] <= 999 ){
					mDImgF = "　Ｌｖ："+" "+wkDataLv[0];
				}
				if( mDIdx == 4 && wkDataLv[0] <= 99 ){
					mDImgF = "　Ｌｖ："+"  "+wkDataLv[0];
				}
				if( mDIdx == 4 && wkDataLv[0] <= 9 ){
					mDImgF = "　Ｌｖ："+"   "+wkDataLv[0];
				}
			}
			if( wkDataLv[0] != wkDataLv[1] ){
				mDImgF = "　Ｌｖ："+wkDataLv[0];
				mDImgR = "～"+wkDataLv[1];
				if( mDIdx == 2 && wkDataLv[0] <= 9 ){
					mDImgF = "　Ｌｖ："+" "+wkDataLv[0];
				}
				if( mDIdx == 3 && wkDataLv[0] <= 99 ){
					mDImgF = "　Ｌｖ："+" "+wkDataLv[0];
				}
				if( mDIdx == 3 && wkDataLv[0] <= 9 ){
					mDImgF = "　Ｌｖ："+"  "+wkDataLv[0];
				}
				if( mDIdx == 4 && wkDataLv[0] <= 999 ){
					mDImgF = "　Ｌｖ："+" "+wkDataLv[0];
				}
				if( mDIdx == 4 && wkDataLv[0] <= 99 ){
					mDImgF = "　Ｌｖ："+"  "+wkDataLv[0];
				}
				if( mDIdx == 4 && wkDataLv[0] <= 9 ){
					mDImgF = "　Ｌｖ："+"   "+wkDataLv[0];
				}
				if( mDIdx == 2 && wkDataLv[1] <= 9 ){
					mDImgR = "～"+" "+wkDataLv[1];
				}
				if( mDIdx == 3 && wkDataLv[1] <= 99 ){
					mDImgR = "～"+" "+wkDataLv[1];
				}
				if( mDIdx == 3 && wkDataLv[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataLv[1];
				}
				if( mDIdx == 4 && wkDataLv[1] <= 999 ){
					mDImgR = "～"+" "+wkDataLv[1];
				}
				if( mDIdx == 4 && wkDataLv[1] <= 99 ){
					mDImgR = "～"+"  "+wkDataLv[1];
				}
				if( mDIdx == 4 && wkDataLv[1] <= 9 ){
					mDImgR = "～"+"   "+wkDataLv[1];
				}
				mDImgF += mDImgR;
			}
			// The level line goes to mG02, which ObjSetting places beside the type line.
			GameObject.Find("mG02").GetComponent<GUIText>().text = mDImgF;
			if( wkDataEp[0] == wkDataEp[1] ){
				mDImgF = "経験値："+wkDataEp[0];
				if( mDIdx == 2 && wkDataEp[0] <= 9 ){
					mDImgF = "経験値："+"　"+wkDataEp[0];
				}
				if( mDIdx == 3 && wkDataEp[0] <= 99 ){
					mDImgF = "経験値："+"　"+wkDataEp[0];
				}
				if( mDIdx == 3 && wkDataEp[0] <= 9 ){
					mDImgF = "経験値："+"　　"+wkDataEp[0];
				}
				if( mDIdx == 4 && wkDataEp[0] <= 999 ){
					// In the single-value experience case, width 4 mixes pad widths. A three-digit
					// value gets one half-width space, a two-digit value a full-width plus a
					// half-width space, and a one-digit value two full-width spaces plus a
					// half-width one. Widths 2 and 3 use full-width spaces only.
					mDImgF = "経験値："+" "+wkDataEp[0];
				}
				if( mDIdx == 4 && wkDataEp[0] <= 99 ){
					mDImgF = "経験値："+"　 "+wkDataEp[0];
				}
				if( mDIdx == 4 && wkDataEp[0] <= 9 ){
					mDImgF = "経験値："+"　　 "+wkDataEp[0];
				}
			}
			if( wkDataEp[0] != wkDataEp[1] ){
				mDImgF = "経験値："+wkDataEp[0];
				mDImgR = "～"+wkDataEp[1];
				if( mDIdx == 2 && wkDataEp[0] <= 9 ){
					mDImgF = "経験値："+" "+wkDataEp[0];
				}
				if( mDIdx == 3 && wkDataEp[0] <= 99 ){
					mDImgF = "経験値："+" "+wkDataEp[0];
				}
				if( mDIdx == 3 && wkDataEp[0] <= 9 ){
					mDImgF = "経験値："+"  "+wkDataEp[0];
				}
				if( mDIdx == 4 && wkDataEp[0] <= 999 ){
					mDImgF = "経験値："+" "+wkDataEp[0];
				}
				if( mDIdx == 4 && wkDataEp[0] <= 99 ){
					mDImgF = "経験値："+"  "+wkDataEp[0];
				}
				if( mDIdx == 4 && wkDataEp[0] <= 9 ){
					mDImgF = "経験値："+"   "+wkDataEp[0];
				}
				if( mDIdx == 2 && wkDataEp[1] <= 9 ){
					mDImgR = "～"+" "+wkDataEp[1];
				}
				if( mDIdx == 3 && wkDataEp[1] <= 99 ){
					mDImgR = "～"+" "+wkDataEp[1];
				}
				if( mDIdx == 3 && wkDataEp[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataEp[1];
				}
				if( mDIdx == 4 && wkDataEp[1] <= 999 ){
					mDImgR = "～"+" "+wkDataEp[1];
				}
				if( mDIdx == 4 && wkDataEp[1] <= 99 ){
					mDImgR = "～"+"  "+wkDataEp[1];
				}
				if( mDIdx == 4 && wkDataEp[1] <= 9 ){
					mDImgR = "～"+"   "+wkDataEp[1];
				}
				mDImgF += mDImgR;
			}
			// Experience goes to mG06, and gold below goes to mG07 with half-width pads in both
			// branches.
			GameObject.Find("mG06").GetComponent<GUIText>().text = mDImgF;
			if( wkDataGp[0] == wkDataGp[1] ){
				mDImgF = "所持金："+wkDataGp[0];
				if( mDIdx == 2 && wkDataGp[0] <= 9 ){
					mDImgF = "所持金："+" "+wkDataGp[0];
				}
				if( mDIdx == 3 && wkDataGp[0] <= 99 ){
					mDImgF = "所持金："+" "+wkDataGp[0];
				}
				if( mDIdx == 3 && wkDataGp[0] <= 9 ){
					mDImgF = "所持金："+"  "+wkDataGp[0];
				}
				if( mDIdx == 4 && wkDataGp[0] <= 999 ){
					mDImgF = "所持金："+" "+wkDataGp[0];
				}
				if( mDIdx == 4 && wkDataGp[0] <= 99 ){
					mDImgF = "所持金："+"  "+wkDataGp[0];
				}
				if( mDIdx == 4 && wkDataGp[0] <= 9 ){
					mDImgF = "所持金："+"   "+wkDataGp[0];
				}
			}
			if( wkDataGp[0] != wkDataGp[1] ){
				mDImgF = "所持金："+wkDataGp[0];
				mDImgR = "～"+wkDataGp[1];
				if( mDIdx == 2 && wkDataGp[0] <= 9 ){
					mDImgF = "所持金："+" "+wkDataGp[0];
				}
				if( mDIdx == 3 && wkDataGp[0] <= 99 ){
					mDImgF = "所持金："+" "+wkDataGp[0];
				}
				if( mDIdx == 3 && wkDataGp[0] <= 9 ){
					mDImgF = "所持金："+"  "+wkDataGp[0];
				}
				if( mDIdx == 4 && wkDataGp[0] <= 999 ){
					mDImgF = "所持金："+" "+wkDataGp[0];
				}
				if( mDIdx == 4 && wkDataGp[0] <= 99 ){
					mDImgF = "所持金："+"  "+wkDataGp[0];
				}
				if( mDIdx == 4 && wkDataGp[0] <= 9 ){
					mDImgF = "所持金："+"   "+wkDataGp[0];
				}
				if( mDIdx == 2 && wkDataGp[1] <= 9 ){
					mDImgR = "～"+" "+wkDataGp[1];
				}
				if( mDIdx == 3 && wkDataGp[1] <= 99 ){
					mDImgR = "～"+" "+wkDataGp[1];
				}
				if( mDIdx == 3 && wkDataGp[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataGp[1];
				}
				if( mDIdx == 4 && wkDataGp[1] <= 999 ){
					mDImgR = "～"+" "+wkDataGp[1];
				}
				if( mDIdx == 4 && wkDataGp[1] <= 99 ){
					mDImgR = "～"+"  "+wkDataGp[1];
				}
				if( mDIdx == 4 && wkDataGp[1] <= 9 ){
					mDImgR = "～"+"   "+wkDataGp[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG07").GetComponent<GUIText>().text = mDImgF;
			// The eleven base attributes share a third width. Each end is first clamped to 999, so
			// the width is at most 3, and the pad tests here handle only widths 2 and 3.
			mH_O = 0;
			if( wkDataAt1[0] >= 999 ){
				wkDataAt1[0] = 999;
			}
			if( wkDataAt1[1] >= 999 ){
				wkDataAt1[1] = 999;
			}
			if( wkDataAt2[0] >= 999 ){
				wkDataAt2[0] = 999;
			}
			if( wkDataAt2[1] >= 999 ){
				wkDataAt2[1] = 999;
			}
			if( wkDataAt3[0] >= 999 ){
				wkDataAt3[0] = 999;
			}
			if( wkDataAt3[1] >= 999 ){
				wkDataAt3[1] = 999;
			}
			if( wkDataAt4[0] >= 999 ){
				wkDataAt4[0] = 999;
			}
			if( wkDataAt4[1] >= 999 ){
				wkDataAt4[1] = 999;
			}
			if( wkDataAt5[0] >= 999 ){
				wkDataAt5[0] = 999;
			}
			if( wkDataAt5[1] >= 999 ){
				wkDataAt5[1] = 999;
			}
			if( wkDataAt6[0] >= 999 ){
				wkDataAt6[0] = 999;
			}
			if( wkDataAt6[1] >= 999 ){
				wkDataAt6[1] = 999;
			}
			if( wkDataAt7[0] >= 999 ){
				wkDataAt7[0] = 999;
			}
			if( wkDataAt7[1] >= 999 ){
				wkDataAt7[1] = 999;
			}
			if( wkDataAt8[0] >= 999 ){
				wkDataAt8[0] = 999;
			}
			if( wkDataAt8[1] >= 999 ){
				wkDataAt8[1] = 999;
			}
			if( wkDataAt9[0] >= 999 ){
				wkDataAt9[0] = 999;
			}
			if( wkDataAt9[1] >= 999 ){
				wkDataAt9[1] = 999;
			}
			if( wkDataAt10[0] >= 999 ){
				wkDataAt10[0] = 999;
			}
			if( wkDataAt10[1] >= 999 ){
				wkDataAt10[1] = 999;
			}
			if( wkDataAt11[0] >= 999 ){
				wkDataAt11[0] = 999;
			}
			if( wkDataAt11[1] >= 999 ){
				wkDataAt11[1] = 999;
			}
			// The width is taken from the largest of the eleven maxima.
			if( mH_O < wkDataAt1[1] ){
				mH_O = wkDataAt1[1];
			}
			if( mH_O < wkDataAt2[1] ){
				mH_O = wkDataAt2[1];
			}
			if( mH_O < wkDataAt3[1] ){
				mH_O = wkDataAt3[1];
			}
			if( mH_O < wkDataAt4[1] ){
				mH_O = wkDataAt4[1];
			}
			if( mH_O < wkDataAt5[1] ){
				mH_O = wkDataAt5[1];
			}
			if( mH_O < wkDataAt6[1] ){
				mH_O = wkDataAt6[1];
			}
			if( mH_O < wkDataAt7[1] ){
				mH_O = wkDataAt7[1];
			}
			if( mH_O < wkDataAt8[1] ){
				mH_O = wkDataAt8[1];
			}
			if( mH_O < wkDataAt9[1] ){
				mH_O = wkDataAt9[1];
			}
			if( mH_O < wkDataAt10[1] ){
				mH_O = wkDataAt10[1];
			}
			if( mH_O < wkDataAt11[1] ){
				mH_O = wkDataAt11[1];
			}
			mDIdx = (short)(string.Empty+mH_O).Length;
			mDImgR = string.Empty;
			// Each attribute line follows the HP pattern with half-width pads in both branches. At
			// width 3, a value of 8 gets two pads and a value of 45 gets one.
			if( wkDataAt1[0] == wkDataAt1[1] ){
				mDImgF = "　筋力："+wkDataAt1[0];
				if( mDIdx == 2 && wkDataAt1[0] <= 9 ){
					mDImgF = "　筋力："+" "+wkDataAt1[0];
				}
				if( mDIdx == 3 && wkDataAt1[0] <= 99 ){
					mDImgF = "　筋力："+" "+wkDataAt1[0];
				}
				if( mDIdx == 3 && wkDataAt1[0] <= 9 ){
					mDImgF = "　筋力："+"  "+wkDataAt1[0];
				}
			}
			if( wkDataAt1[0] != wkDataAt1[1] ){
				mDImgF = "　筋力："+wkDataAt1[0];
				mDImgR = "～"+wkDataAt1[1];
				if( mDIdx == 2 && wkDataAt1[0] <= 9 ){
					mDImgF = "　筋力："+" "+wkDataAt1[0];
				}
				if( mDIdx == 3 && wkDataAt1[0] <= 99 ){
					mDImgF = "　筋力："+" "+wkDataAt1[0];
				}
				if( mDIdx == 3 && wkDataAt1[0] <= 9 ){
					mDImgF = "　筋力："+"  "+wkDataAt1[0];
				}
				if( mDIdx == 2 && wkDataAt1[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt1[1];
				}
				if( mDIdx == 3 && wkDataAt1[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt1[1];
				}
				if( mDIdx == 3 && wkDataAt1[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt1[1];
				}
				mDImgF += mDImgR;
			}
			// Strength goes to mGn01. The following blocks fill mGn02 to mGn11 with dexterity,
			// agility, durability, vitality, intelligence, magic power, faith, spirit, mind and
			// luck.
			GameObject.Find("mGn01").GetComponent<GUIText>().text = mDImgF;
			if( wkDataAt2[0] == wkDataAt2[1] ){
				mDImgF = "器用さ："+wkDataAt2[0];
				if( mDIdx == 2 && wkDataAt2[0] <= 9 ){
					mDImgF = "器用さ："+" "+wkDataAt2[0];
				}
				if( mDIdx == 3 && wkDataAt2[0] <= 99 ){
					mDImgF = "器用さ："+" "+wkDataAt2[0];
				}
				if( mDIdx == 3 && wkDataAt2[0] <= 9 ){
					mDImgF = "器用さ："+"  "+wkDataAt2[0];
				}
			}
			if( wkDataAt2[0] != wkDataAt2[1] ){
				mDImgF = "器用さ："+wkDataAt2[0];
				mDImgR = "～"+wkDataAt2[1];
				if( mDIdx == 2 && wkDataAt2[0] <= 9 ){
					mDImgF = "器用さ："+" "+wkDataAt2[0];
				}
				if( mDIdx == 3 && wkDataAt2[0] <= 99 ){
					mDImgF = "器用さ："+" "+wkDataAt2[0];
				}
				if( mDIdx == 3 && wkDataAt2[0] <= 9 ){
					mDImgF = "器用さ："+"  "+wkDataAt2[0];
				}
				if( mDIdx == 2 && wkDataAt2[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt2[1];
				}
				if( mDIdx == 3 && wkDataAt2[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt2[1];
				}
				if( mDIdx == 3 && wkDataAt2[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt2[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mGn02").GetComponent<GUIText>().text = mDImgF;
			if( wkDataAt3[0] == wkDataAt3[1] ){
				mDImgF = "素早さ："+wkDataAt3[0];
				if( mDIdx == 2 && wkDataAt3[0] <= 9 ){
					mDImgF = "素早さ："+" "+wkDataAt3[0];
				}
				if( mDIdx == 3 && wkDataAt3[0] <= 99 ){
					mDImgF = "素早さ："+" "+wkDataAt3[0];
				}
				if( mDIdx == 3 && wkDataAt3[0] <= 9 ){
					mDImgF = "素早さ："+"  "+wkDataAt3[0];
				}
			}
			if( wkDataAt3[0] != wkDataAt3[1] ){
				mDImgF = "素早さ："+wkDataAt3[0];
				mDImgR = "～"+wkDataAt3[1];
				if( mDIdx == 2 && wkDataAt3[0] <= 9 ){
					mDImgF = "素早さ："+" "+wkDataAt3[0];
				}
				if( mDIdx == 3 && wkDataAt3[0] <= 99 ){
					mDImgF = "素早さ："+" "+wkDataAt3[0];
				}
				if( mDIdx == 3 && wkDataAt3[0] <= 9 ){
					mDImgF = "素早さ："+"  "+wkDataAt3[0];
				}
				if( mDIdx == 2 && wkDataAt3[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt3[1];
				}
				if( mDIdx == 3 && wkDataAt3[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt3[1];
				}
				if( mDIdx == 3 && wkDataAt3[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt3[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mGn03").GetComponent<GUIText>().text = mDImgF;
			if( wkDataAt4[0] == wkDataAt4[1] ){
				mDImgF = "耐久力："+wkDataAt4[0];
				if( mDIdx == 2 && wkDataAt4[0] <= 9 ){
					mDImgF = "耐久力："+" "+wkDataAt4[0];
				}
				if( mDIdx == 3 && wkDataAt4[0] <= 99 ){
					mDImgF = "耐久力："+" "+wkDataAt4[0];
				}
				if( mDIdx == 3 && wkDataAt4[0] <= 9 ){
					mDImgF = "耐久力："+"  "+wkDataAt4[0];
				}
			}
			if( wkDataAt4[0] != wkDataAt4[1] ){
				mDImgF = "耐久力："+wkDataAt4[0];
				mDImgR = "～"+wkDataAt4[1];
				if( mDIdx == 2 && wkDataAt4[0] <= 9 ){
					mDImgF = "耐久力："+" "+wkDataAt4[0];
				}
				if( mDIdx == 3 && wkDataAt4[0] <= 99 ){
					mDImgF = "耐久力："+" "+wkDataAt4[0];
				}
				if( mDIdx == 3 && wkDataAt4[0] <= 9 ){
					mDImgF = "耐久力："+"  "+wkDataAt4[0];
				}
				if( mDIdx == 2 && wkDataAt4[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt4[1];
				}
				if( mDIdx == 3 && wkDataAt4[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt4[1];
				}
				if( mDIdx == 3 && wkDataAt4[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt4[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mGn04").GetComponent<GUIText>().text = mDImgF;
			if( wkDataAt5[0] == wkDataAt5[1] ){
				mDImgF = "生命力："+wkDataAt5[0];
				if( mDIdx == 2 && wkDataAt5[0] <= 9 ){
					mDImgF = "生命力："+" "+wkDataAt5[0];
				}
				if( mDIdx == 3 && wkDataAt5[0] <= 99 ){
					mDImgF = "生命力："+" "+wkDataAt5[0];
				}
				if( mDIdx == 3 && wkDataAt5[0] <= 9 ){
					mDImgF = "生命力："+"  "+wkDataAt5[0];
				}
			}
			if( wkDataAt5[0] != wkDataAt5[1] ){
				mDImgF = "生命力："+wkDataAt5[0];
				mDImgR = "～"+wkDataAt5[1];
				if( mDIdx == 2 && wkDataAt5[0] <= 9 ){
					mDImgF = "生命力："+" "+wkDataAt5[0];
				}
				if( mDIdx == 3 && wkDataAt5[0] <= 99 ){
					mDImgF = "生命力："+" "+wkDataAt5[0];
				}
				if( mDIdx == 3 && wkDataAt5[0] <= 9 ){
					mDImgF = "生命力："+"  "+wkDataAt5[0];
				}
				if( mDIdx == 2 && wkDataAt5[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt5[1];
				}
				if( mDIdx == 3 && wkDataAt5[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt5[1];
				}
				if( mDIdx == 3 && wkDataAt5[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt5[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mGn05").GetComponent<GUIText>().text = mDImgF;
			if( wkDataAt6[0] == wkDataAt6[1] ){
				mDImgF = "　知力："+wkDataAt6[0];
				if( mDIdx == 2 && wkDataAt6[0] <= 9 ){
					mDImgF = "　知力："+" "+wkDataAt6[0];
				}
				if( mDIdx == 3 && wkDataAt6[0] <= 99 ){
					mDImgF = "　知力："+" "+wkDataAt6[0];
				}
				if( mDIdx == 3 && wkDataAt6[0] <= 9 ){
					mDImgF = "　知力："+"  "+wkDataAt6[0];
				}
			}
			if( wkDataAt6[0] != wkDataAt6[1] ){
				mDImgF = "　知力："+wkDataAt6[0];
				mDImgR = "～"+wkDataAt6[1];
				if( mDIdx == 2 && wkDataAt6[0] <= 9 ){
					mDImgF = "　知力："+" "+wkDataAt6[0];
				}
				if( mDIdx == 3 && wkDataAt6[0] <= 99 ){
					mDImgF = "　知力："+" "+wkDataAt6[0];
				}
				if( mDIdx == 3 && wkDataAt6[0] <= 9 ){
					mDImgF = "　知力："+"  "+wkDataAt6[0];
				}
				if( mDIdx == 2 && wkDataAt6[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt6[1];
				}
				if( mDIdx == 3 && wkDataAt6[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt6[1];
				}
				if( mDIdx == 3 && wkDataAt6[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt6[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mGn06").GetComponent<GUIText>().text = mDImgF;
			if( wkDataAt7[0] == wkDataAt7[1] ){
				mDImgF = "　魔力："+wkDataAt7[0];
				if( mDIdx == 2 && wkDataAt7[0] <= 9 ){
					mDImgF = "　魔力："+" "+wkDataAt7[0];
				}
				if( mDIdx == 3 && wkDataAt7[0] <= 99 ){
					mDImgF = "　魔力："+" "+wkDataAt7[0];
				}
				if( mDIdx == 3 && wkDataAt7[0] <= 9 ){
					mDImgF = "　魔力："+"  "+wkDataAt7[0];
				}
			}
			if( wkDataAt7[0] != wkDataAt7[1] ){
				mDImgF = "　魔力："+wkDataAt7[0];
				mDImgR = "～"+wkDataAt7[1];
				if( mDIdx == 2 && wkDataAt7[0] <= 9 ){
					mDImgF = "　魔力："+" "+wkDataAt7[0];
				}
				if( mDIdx == 3 && wkDataAt7[0] <= 99 ){
					mDImgF = "　魔力："+" "+wkDataAt7[0];
				}
				if( mDIdx == 3 && wkDataAt7[0] <= 9 ){
					mDImgF = "　魔力："+"  "+wkDataAt7[0];
				}
				if( mDIdx == 2 && wkDataAt7[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt7[1];
				}
				if( mDIdx == 3 && wkDataAt7[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt7[1];
				}
				if( mDIdx == 3 && wkDataAt7[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt7[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mGn07").GetComponent<GUIText>().text = mDImgF;
			if( wkDataAt8[0] == wkDataAt8[1] ){
				mDImgF = "信仰心："+wkDataAt8[0];
				if( mDIdx == 2 && wkDataAt8[0] <= 9 ){
					mDImgF = "信仰心："+" "+wkDataAt8[0];
				}
				if( mDIdx == 3 && wkDataAt8[0] <= 99 ){
					mDImgF = "信仰心："+" "+wkDataAt8[0];
				}
				if( mDIdx == 3 && wkDataAt8[0] <= 9 ){
					mDImgF = "信仰心："+"  "+wkDataAt8[0];
				}
			}
			if( wkDataAt8[0] != wkDataAt8[1] ){
				mDImgF = "信仰心："+wkDataAt8[0];
				mDImgR = "～"+wkDataAt8[1];
				if( mDIdx == 2 && wkDataAt8[0] <= 9 ){
					mDImgF = "信仰心："+" "+wkDataAt8[0];
				}
				if( mDIdx == 3 && wkDataAt8[0] <= 99 ){
					mDImgF = "信仰心："+" "+wkDataAt8[0];
				}
				if( mDIdx == 3 && wkDataAt8[0] <= 9 ){
					mDImgF = "信仰心："+"  "+wkDataAt8[0];
				}
				if( mDIdx == 2 && wkDataAt8[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt8[1];
				}
				if( mDIdx == 3 && wkDataAt8[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt8[1];
				}
				if( mDIdx == 3 && wkDataAt8[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt8[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mGn08").GetComponent<GUIText>().text = mDImgF;
			if( wkDataAt9[0] == wkDataAt9[1] ){
				mDImgF = "精霊力："+wkDataAt9[0];
				if( mDIdx == 2 && wkDataAt9[0] <= 9 ){
					mDImgF = "精霊力："+" "+wkDataAt9[0];
				}
				if( mDIdx == 3 && wkDataAt9[0] <= 99 ){
					mDImgF = "精霊力："+" "+wkDataAt9[0];
				}
				if( mDIdx == 3 && wkDataAt9[0] <= 9 ){
					mDImgF = "精霊力："+"  "+wkDataAt9[0];
				}
			}
			if( wkDataAt9[0] != wkDataAt9[1] ){
				mDImgF = "精霊力："+wkDataAt9[0];
				mDImgR = "～"+wkDataAt9[1];
				if( mDIdx == 2 && wkDataAt9[0] <= 9 ){
					mDImgF = "精霊力："+" "+wkDataAt9[0];
				}
				if( mDIdx == 3 && wkDataAt9[0] <= 99 ){
					mDImgF = "精霊力："+" "+wkDataAt9[0];
				}
				if( mDIdx == 3 && wkDataAt9[0] <= 9 ){
					mDImgF = "精霊力："+"  "+wkDataAt9[0];
				}
				if( mDIdx == 2 && wkDataAt9[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt9[1];
				}
				if( mDIdx == 3 && wkDataAt9[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt9[1];
				}
				if( mDIdx == 3 && wkDataAt9[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt9[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mGn09").GetComponent<GUIText>().text = mDImgF;
			if( wkDataAt10[0] == wkDataAt10[1] ){
				mDImgF = "精神力："+wkDataAt10[0];
				if( mDIdx == 2 && wkDataAt10[0] <= 9 ){
					mDImgF = "精神力："+" "+wkDataAt10[0];
				}
				if( mDIdx == 3 && wkDataAt10[0] <= 99 ){
					mDImgF = "精神力："+" "+wkDataAt10[0];
				}
				if( mDIdx == 3 && wkDataAt10[0] <= 9 ){
					mDImgF = "精神力："+"  "+wkDataAt10[0];
				}
			}
			if( wkDataAt10[0] != wkDataAt10[1] ){
				mDImgF = "精神力："+wkDataAt10[0];
				mDImgR = "～"+wkDataAt10[1];
				if( mDIdx == 2 && wkDataAt10[0] <= 9 ){
					mDImgF = "精神力："+" "+wkDataAt10[0];
				}
				if( mDIdx == 3 && wkDataAt10[0] <= 99 ){
					mDImgF = "精神力："+" "+wkDataAt10[0];
				}
				if( mDIdx == 3 && wkDataAt10[0] <= 9 ){
					mDImgF = "精神力："+"  "+wkDataAt10[0];
				}
				if( mDIdx == 2 && wkDataAt10[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt10[1];
				}
				if( mDIdx == 3 && wkDataAt10[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt10[1];
				}
				if( mDIdx == 3 && wkDataAt10[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt10[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mGn10").GetComponent<GUIText>().text = mDImgF;
			if( wkDataAt11[0] == wkDataAt11[1] ){
				mDImgF = "　幸運："+wkDataAt11[0];
				if( mDIdx == 2 && wkDataAt11[0] <= 9 ){
					mDImgF = "　幸運："+" "+wkDataAt11[0];
				}
				if( mDIdx == 3 && wkDataAt11[0] <= 99 ){
					mDImgF = "　幸運："+" "+wkDataAt11[0];
				}
				if( mDIdx == 3 && wkDataAt11[0] <= 9 ){
					mDImgF = "　幸運："+"  "+wkDataAt11[0];
				}
			}
			if( wkDataAt11[0] != wkDataAt11[1] ){
				mDImgF = "　幸運："+wkDataAt11[0];
				mDImgR = "～"+wkDataAt11[1];
				if( mDIdx == 2 && wkDataAt11[0] <= 9 ){
					mDImgF = "　幸運："+" "+wkDataAt11[0];
				}
				if( mDIdx == 3 && wkDataAt11[0] <= 99 ){
					mDImgF = "　幸運："+" "+wkDataAt11[0];
				}
				if( mDIdx == 3 && wkDataAt11[0] <= 9 ){
					mDImgF = "　幸運："+"  "+wkDataAt11[0];
				}
				if( mDIdx == 2 && wkDataAt11[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt11[1];
				}
				if( mDIdx == 3 && wkDataAt11[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt11[1];
				}
				if( mDIdx == 3 && wkDataAt11[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt11[1];
				}
				mDImgF += mDImgR;
			}
			// Luck is the last base attribute. From here on the clamped attribute pairs feed the
			// derived combat values, so the 999 cap above also limits those formulas.
			GameObject.Find("mGn11").GetComponent<GUIText>().text = mDImgF;
//			特徴
			mDImg = CKansu.MonsterHosei((short)mDudb20ID);
			// CKansu.MonsterHosei returns a comma-separated string for the first row's ID, and
			// fields 0 to 11 are parsed as divisors. The string must hold at least twelve integer
			// fields, none of them 0. Otherwise short.Parse, the indexing or the integer division
			// throws.
			string[] mDIdx_f = mDImg.Split(',');
			// Range codes for the minimum and maximum, defaulting to "S". A stored 2 maps to "M"
			// and 3 to "L"; any other value stays "S".
			string[] mDIdx_a = new string[2];
			mDIdx_a[0] = "S";
			mDIdx_a[1] = "S";
			// Multiplier for the crit bonus: 1 only when the first row's Class is 13. Otherwise it
			// is 0, which removes the dexterity-and-luck term.
			short mDIdx_a1 = 0;
//	命中
			wkDataAt14[0] = (short)( wkDataAt2[0] / short.Parse(mDIdx_f[2]) + wkDataAt14[0] );
			// Hit adds dexterity divided by field 2 to the weapon hit value, using integer
			// division. Dexterity 30, field 2 of 3 and WEpMei 10 give 30/3 + 10 = 20. Minimum ends
			// combine with minimum ends, so the pair stays a min/max pair.
			wkDataAt14[1] = (short)( wkDataAt2[1] / short.Parse(mDIdx_f[2]) + wkDataAt14[1] );
//	打撃力
			wkDataAt15[0] = (short)( (wkDataAt1[0] / short.Parse(mDIdx_f[0]) + wkDataAt15[0] + wkDataAt20[0] + wkDataAt21[0] + wkDataAt22[0] + wkDataAt23[0] + wkDataAt24[0] + wkDataAt25[0] + wkDataAt26[0] + wkDataAt27[0])  );
			// Damage adds strength divided by field 0, the weapon damage end, and the eight
			// element attack values of the same end. Strength 40, field 0 of 4, weapon 12 and
			// elements summing to 25 give 10 + 12 + 25 = 47.
			wkDataAt15[1] = (short)( (wkDataAt1[1] / short.Parse(mDIdx_f[0]) + wkDataAt15[1] + wkDataAt20[1] + wkDataAt21[1] + wkDataAt22[1] + wkDataAt23[1] + wkDataAt24[1] + wkDataAt25[1] + wkDataAt26[1] + wkDataAt27[1])  );
//	射程距離
			if (wkDataAt13[0] == 2)
				mDIdx_a[0] = "M";
			if (wkDataAt13[0] == 3)
				mDIdx_a[0] = "L";
			if (wkDataAt13[1] == 2)
				mDIdx_a[1] = "M";
			if (wkDataAt13[1] == 3)
				mDIdx_a[1] = "L";
//	必殺率
			if (mClass == 13)
				mDIdx_a1 = 1;
			// Crit adds (dexterity + luck) / 50 to WEpHisatu, with the division done before the
			// class multiplier. Dexterity 60 and luck 45 give 105 / 50 = 2, so class 13 gains 2
			// and every other class gains 0.
			wkDataAt16[0] = (short)( (wkDataAt2[0] + wkDataAt11[0]) / 50 * mDIdx_a1 + wkDataAt16[0] );
			wkDataAt16[1] = (short)( (wkDataAt2[1] + wkDataAt11[1]) / 50 * mDIdx_a1 + wkDataAt16[1] );
			//痛恨
			wkDataAt17[0] = (short)( (wkDataAt2[0] + wkDataAt11[0]) / 50 + wkDataAt17[0] );
			// The heavy-hit rate adds the same (dexterity + luck) / 50 term to WEpKaisn with no
			// class test, so 60 and 45 add 2 for every class.
			wkDataAt17[1] = (short)( (wkDataAt2[1] + wkDataAt11[1]) / 50 + wkDataAt17[1] );
//	回避値
			wkDataAt18[0] = (short)( wkDataAt3[0] / short.Parse(mDIdx_f[3]) + wkDataAt18[0] );
			// Evasion adds agility divided by field 3 to BogKaihi. Defence below adds durability
			// divided by field 1 to BogBougo.
			wkDataAt18[1] = (short)( wkDataAt3[1] / short.Parse(mDIdx_f[3]) + wkDataAt18[1] );
//	防護値
			wkDataAt19[0] = (short)( wkDataAt4[0] / short.Parse(mDIdx_f[1]) + wkDataAt19[0] );
			wkDataAt19[1] = (short)( wkDataAt4[1] / short.Parse(mDIdx_f[1]) + wkDataAt19[1] );
			mH_O = 0;
			// Attack count, hit, damage, heavy-hit, evasion and defence are clamped to 999 and
			// share a fourth width. The crit pair is not in this list, so it is shown as computed
			// and does not affect the width.
			if( wkDataAt12[0] >= 999 ){
				wkDataAt12[0] = 999;
			}
			if( wkDataAt12[1] >= 999 ){
				wkDataAt12[1] = 999;
			}
			if( wkDataAt14[0] >= 999 ){
				wkDataAt14[0] = 999;
			}
			if( wkDataAt14[1] >= 999 ){
				wkDataAt14[1] = 999;
			}
			if( wkDataAt15[0] >= 999 ){
				wkDataAt15[0] = 999;
			}
			if( wkDataAt15[1] >= 999 ){
				wkDataAt15[1] = 999;
			}
			if( wkDataAt17[0] >= 999 ){
				wkDataAt17[0] = 999;
			}
			if( wkDataAt17[1] >= 999 ){
				wkDataAt17[1] = 999;
			}
			if( wkDataAt18[0] >= 999 ){
				wkDataAt18[0] = 999;
			}
			if( wkDataAt18[1] >= 999 ){
				wkDataAt18[1] = 999;
			}
			if( wkDataAt19[0] >= 999 ){
				wkDataAt19[0] = 999;
			}
			if( wkDataAt19[1] >= 999 ){
				wkDataAt19[1] = 999;
			}
			if( mH_O < wkDataAt12[1] ){
				mH_O = wkDataAt12[1];
			}
			if( mH_O < wkDataAt14[1] ){
				mH_O = wkDataAt14[1];
			}
			if( mH_O < wkDataAt15[1] ){
				mH_O = wkDataAt15[1];
			}
			if( mH_O < wkDataAt17[1] ){
				mH_O = wkDataAt17[1];
			}
			if( mH_O < wkDataAt18[1] ){
				mH_O = wkDataAt18[1];
			}
			if( mH_O < wkDataAt19[1] ){
				mH_O = wkDataAt19[1];
			}
			mDIdx = (short)(string.Empty+mH_O).Length;
			mDImgR = string.Empty;
			if( wkDataAt12[0] == wkDataAt12[1] ){
				mDImgF = "攻撃回数："+wkDataAt12[0];
				if( mDIdx == 2 && wkDataAt12[0] <= 9 ){
					mDImgF = "攻撃回数："+" "+wkDataAt12[0];
				}
				if( mDIdx == 3 && wkDataAt12[0] <= 99 ){
					mDImgF = "攻撃回数："+" "+wkDataAt12[0];
				}
				if( mDIdx == 3 && wkDataAt12[0] <= 9 ){
					mDImgF = "攻撃回数："+"  "+wkDataAt12[0];
				}
			}
			if( wkDataAt12[0] != wkDataAt12[1] ){
				mDImgF = "攻撃回数："+wkDataAt12[0];
				mDImgR = "～"+wkDataAt12[1];
				if( mDIdx == 2 && wkDataAt12[0] <= 9 ){
					mDImgF = "攻撃回数："+" "+wkDataAt12[0];
				}
				if( mDIdx == 3 && wkDataAt12[0] <= 99 ){
					mDImgF = "攻撃回数："+" "+wkDataAt12[0];
				}
				if( mDIdx == 3 && wkDataAt12[0] <= 9 ){
					mDImgF = "攻撃回数："+"  "+wkDataAt12[0];
				}
				if( mDIdx == 2 && wkDataAt12[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt12[1];
				}
				if( mDIdx == 3 && wkDataAt12[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt12[1];
				}
				if( mDIdx == 3 && wkDataAt12[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt12[1];
				}
				mDImgF += mDImgR;
			}
			// Attack count goes to mG08 and range to mG09. Hit, damage, crit, heavy-hit, evasion
			// and defence then fill mG10 to mG15.
			GameObject.Find("mG08").GetComponent<GUIText>().text = mDImgF;
			// Range letters are one character each, so the pad depends on the width alone: two
			// half-width spaces at width 3, one at width 2, and none otherwise.
			if( mDIdx_a[0] == mDIdx_a[1] ){
				mDImgF = "射程距離："+mDIdx_a[0];
				if( mDIdx == 3 ){
					mDImgF = "射程距離："+"  "+mDIdx_a[0];
				}
				if( mDIdx == 2 ){
					mDImgF = "射程距離："+" "+mDIdx_a[0];
				}
			}
			if( mDIdx_a[0] != mDIdx_a[1] ){
				mDImgF = "射程距離："+mDIdx_a[0];
				mDImgR = "～"+mDIdx_a[1];
				if( mDIdx == 3 ){
					mDImgF = "射程距離："+"  "+mDIdx_a[0];
				}
				if( mDIdx == 2 ){
					mDImgF = "射程距離："+" "+mDIdx_a[0];
				}
				if( mDIdx == 3 ){
					mDImgR = "～"+"  "+mDIdx_a[1];
				}
				if( mDIdx == 2 ){
					mDImgR = "～"+" "+mDIdx_a[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG09").GetComponent<GUIText>().text = mDImgF;
//  命中値
			if( wkDataAt14[0] == wkDataAt14[1] ){
				mDImgF = "　命中値："+wkDataAt14[0];
				if( mDIdx == 2 && wkDataAt14[0] <= 9 ){
					mDImgF = "　命中値："+" "+wkDataAt14[0];
				}
				if( mDIdx == 3 && wkDataAt14[0] <= 99 ){
					mDImgF = "　命中値："+" "+wkDataAt14[0];
				}
				if( mDIdx == 3 && wkDataAt14[0] <= 9 ){
					mDImgF = "　命中値："+"  "+wkDataAt14[0];
				}
			}
			if( wkDataAt14[0] != wkDataAt14[1] ){
				mDImgF = "　命中値："+wkDataAt14[0];
				mDImgR = "～"+wkDataAt14[1];
				if( mDIdx == 2 && wkDataAt14[0] <= 9 ){
					mDImgF = "　命中値："+" "+wkDataAt14[0];
				}
				if( mDIdx == 3 && wkDataAt14[0] <= 99 ){
					mDImgF = "　命中値："+" "+wkDataAt14[0];
				}
				if( mDIdx == 3 && wkDataAt14[0] <= 9 ){
					mDImgF = "　命中値："+"  "+wkDataAt14[0];
				}
				if( mDIdx == 2 && wkDataAt14[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt14[1];
				}
				if( mDIdx == 3 && wkDataAt14[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt14[1];
				}
				if( mDIdx == 3 && wkDataAt14[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt14[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG10").GetComponent<GUIText>().text = mDImgF;
//  打撃力
			if( wkDataAt15[0] == wkDataAt15[1] ){
				mDImgF = "　打撃力："+wkDataAt15[0];
				if( mDIdx == 2 && wkDataAt15[0] <= 9 ){
					mDImgF = "　打撃力："+" "+wkDataAt15[0];
				}
				if( mDIdx == 3 && wkDataAt15[0] <= 99 ){
					mDImgF = "　打撃力："+" "+wkDataAt15[0];
				}
				if( mDIdx == 3 && wkDataAt15[0] <= 9 ){
					mDImgF = "　打撃力："+"  "+wkDataAt15[0];
				}
			}
			if( wkDataAt15[0] != wkDataAt15[1] ){
				mDImgF = "　打撃力："+wkDataAt15[0];
				mDImgR = "～"+wkDataAt15[1];
				if( mDIdx == 2 && wkDataAt15[0] <= 9 ){
					mDImgF = "　打撃力："+" "+wkDataAt15[0];
				}
				if( mDIdx == 3 && wkDataAt15[0] <= 99 ){
					mDImgF = "　打撃力："+" "+wkDataAt15[0];
				}
				if( mDIdx == 3 && wkDataAt15[0] <= 9 ){
					mDImgF = "　打撃力："+"  "+wkDataAt15[0];
				}
				if( mDIdx == 2 && wkDataAt15[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt15[1];
				}
				if( mDIdx == 3 && wkDataAt15[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt15[1];
				}
				if( mDIdx == 3 && wkDataAt15[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt15[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG11").GetComponent<GUIText>().text = mDImgF;
//  必殺率
			if( wkDataAt16[0] == wkDataAt16[1] ){
				mDImgF = "　必殺率："+wkDataAt16[0];
				if( mDIdx == 2 && wkDataAt16[0] <= 9 ){
					mDImgF = "　必殺率："+" "+wkDataAt16[0];
				}
				if( mDIdx == 3 && wkDataAt16[0] <= 99 ){
					mDImgF = "　必殺率："+" "+wkDataAt16[0];
				}
				if( mDIdx == 3 && wkDataAt16[0] <= 9 ){
					mDImgF = "　必殺率："+"  "+wkDataAt16[0];
				}
			}
			if( wkDataAt16[0] != wkDataAt16[1] ){
				mDImgF = "　必殺率："+wkDataAt16[0];
				mDImgR = "～"+wkDataAt16[1];
				if( mDIdx == 2 && wkDataAt16[0] <= 9 ){
					mDImgF = "　必殺率："+" "+wkDataAt16[0];
				}
				if( mDIdx == 3 && wkDataAt16[0] <= 99 ){
					mDImgF = "　必殺率："+" "+wkDataAt16[0];
				}
				if( mDIdx == 3 && wkDataAt16[0] <= 9 ){
					mDImgF = "　必殺率："+"  "+wkDataAt16[0];
				}
				if( mDIdx == 2 && wkDataAt16[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt16[1];
				}
				if( mDIdx == 3 && wkDataAt16[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt16[1];
				}
				if( mDIdx == 3 && wkDataAt16[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt16[1];
				}
				mDImgF += mDImgR;
			}
			// The crit and heavy-hit lines get a percent sign after the whole text, so with a
			// spread it follows the maximum.
			GameObject.Find("mG12").GetComponent<GUIText>().text = mDImgF+"％";
//  痛恨率
			if( wkDataAt17[0] == wkDataAt17[1] ){
				mDImgF = "　痛打率："+wkDataAt17[0];
				if( mDIdx == 2 && wkDataAt17[0] <= 9 ){
					mDImgF = "　痛打率："+" "+wkDataAt17[0];
				}
				if( mDIdx == 3 && wkDataAt17[0] <= 99 ){
					mDImgF = "　痛打率："+" "+wkDataAt17[0];
				}
				if( mDIdx == 3 && wkDataAt17[0] <= 9 ){
					mDImgF = "　痛打率："+"  "+wkDataAt17[0];
				}
			}
			if( wkDataAt17[0] != wkDataAt17[1] ){
				mDImgF = "　痛打率："+wkDataAt17[0];
				mDImgR = "～"+wkDataAt17[1];
				if( mDIdx == 2 && wkDataAt17[0] <= 9 ){
					mDImgF = "　痛打率："+" "+wkDataAt17[0];
				}
				if( mDIdx == 3 && wkDataAt17[0] <= 99 ){
					mDImgF = "　痛打率："+" "+wkDataAt17[0];
				}
				if( mDIdx == 3 && wkDataAt17[0] <= 9 ){
					mDImgF = "　痛打率："+"  "+wkDataAt17[0];
				}
				if( mDIdx == 2 && wkDataAt17[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt17[1];
				}
				if( mDIdx == 3 && wkDataAt17[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt17[1];
				}
				if( mDIdx == 3 && wkDataAt17[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt17[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG13").GetComponent<GUIText>().text = mDImgF+"％";
//  回避値
			if( wkDataAt18[0] == wkDataAt18[1] ){
				mDImgF = "　回避値："+wkDataAt18[0];
				if( mDIdx == 2 && wkDataAt18[0] <= 9 ){
					mDImgF = "　回避値："+" "+wkDataAt18[0];
				}
				if( mDIdx == 3 && wkDataAt18[0] <= 99 ){
					mDImgF = "　回避値："+" "+wkDataAt18[0];
				}
				if( mDIdx == 3 && wkDataAt18[0] <= 9 ){
					mDImgF = "　回避値："+"  "+wkDataAt18[0];
				}
			}
			if( wkDataAt18[0] != wkDataAt18[1] ){
				mDImgF = "　回避値："+wkDataAt18[0];
				mDImgR = "～"+wkDataAt18[1];
				if( mDIdx == 2 && wkDataAt18[0] <= 9 ){
					mDImgF = "　回避値："+" "+wkDataAt18[0];
				}
				if( mDIdx == 3 && wkDataAt18[0] <= 99 ){
					mDImgF = "　回避値："+" "+wkDataAt18[0];
				}
				if( mDIdx == 3 && wkDataAt18[0] <= 9 ){
					mDImgF = "　回避値："+"  "+wkDataAt18[0];
				}
				if( mDIdx == 2 && wkDataAt18[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt18[1];
				}
				if( mDIdx == 3 && wkDataAt18[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt18[1];
				}
				if( mDIdx == 3 && wkDataAt18[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt18[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG14").GetComponent<GUIText>().text = mDImgF;
//  防護値
			if( wkDataAt19[0] == wkDataAt19[1] ){
				mDImgF = "　防護値："+wkDataAt19[0];
				if( mDIdx == 2 && wkDataAt19[0] <= 9 ){
					mDImgF = "　防護値："+" "+wkDataAt19[0];
				}
				if( mDIdx == 3 && wkDataAt19[0] <= 99 ){
					mDImgF = "　防護値："+" "+wkDataAt19[0];
				}
				if( mDIdx == 3 && wkDataAt19[0] <= 9 ){
					mDImgF = "　防護値："+"  "+wkDataAt19[0];
				}
			}
			if( wkDataAt19[0] != wkDataAt19[1] ){
				mDImgF = "　防護値："+wkDataAt19[0];
				mDImgR = "～"+wkDataAt19[1];
				if( mDIdx == 2 && wkDataAt19[0] <= 9 ){
					mDImgF = "　防護値："+" "+wkDataAt19[0];
				}
				if( mDIdx == 3 && wkDataAt19[0] <= 99 ){
					mDImgF = "　防護値："+" "+wkDataAt19[0];
				}
				if( mDIdx == 3 && wkDataAt19[0] <= 9 ){
					mDImgF = "　防護値："+"  "+wkDataAt19[0];
				}
				if( mDIdx == 2 && wkDataAt19[1] <= 9 ){
					mDImgR = "～"+" "+wkDataAt19[1];
				}
				if( mDIdx == 3 && wkDataAt19[1] <= 99 ){
					mDImgR = "～"+" "+wkDataAt19[1];
				}
				if( mDIdx == 3 && wkDataAt19[1] <= 9 ){
					mDImgR = "～"+"  "+wkDataAt19[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG15").GetComponent<GUIText>().text = mDImgF;
//			魔法
			short[] wkhosei1 = {9999 , 0 };
			// The [9999, 0] starts are overwritten at once by the formulas below and never reach
			// the display.
			short[] wkhosei2 = {9999 , 0 };
			short[] wkhosei3 = {9999 , 0 };
			short[] wkhosei4 = {9999 , 0 };
			short[] wkhosei5 = {9999 , 0 };
			short[] wkhosei6 = {9999 , 0 };
			short[] wkhosei7 = {9999 , 0 };
			short[] wkhosei8 = {9999 , 0 };
			// Each magic value is (intelligence + 3 × a second attribute) divided by its own
			// field. The mana pair uses magic power (fields 4 and 5), the holy pair faith (6 and
			// 7), the spirit pair spirit (8 and 9) and the 練気術 pair mind (10 and 11). Intelligence
			// 20, magic power 30 and field 4 of 5 give (20 + 90) / 5 = 22.
			wkhosei1[0] = (short)( (wkDataAt6[0] + wkDataAt7[0] * 3) / short.Parse(mDIdx_f[4])  );
			wkhosei1[1] = (short)( (wkDataAt6[1] + wkDataAt7[1] * 3) / short.Parse(mDIdx_f[4])  );
			wkhosei2[0] = (short)( (wkDataAt6[0] + wkDataAt7[0] * 3) / short.Parse(mDIdx_f[5])  );
			wkhosei2[1] = (short)( (wkDataAt6[1] + wkDataAt7[1] * 3) / short.Parse(mDIdx_f[5])  );
			wkhosei3[0] = (short)( (wkDataAt6[0] + wkDataAt8[0] * 3) / short.Parse(mDIdx_f[6])  );
			wkhosei3[1] = (short)( (wkDataAt6[1] + wkDataAt8[1] * 3) / short.Parse(mDIdx_f[6])  );
			wkhosei4[0] = (short)( (wkDataAt6[0] + wkDataAt8[0] * 3) / short.Parse(mDIdx_f[7])  );
			wkhosei4[1] = (short)( (wkDataAt6[1] + wkDataAt8[1] * 3) / short.Parse(mDIdx_f[7])  );
			wkhosei5[0] = (short)( (wkDataAt6[0] + wkDataAt9[0] * 3) / short.Parse(mDIdx_f[8])  );
			wkhosei5[1] = (short)( (wkDataAt6[1] + wkDataAt9[1] * 3) / short.Parse(mDIdx_f[8])  );
			wkhosei6[0] = (short)( (wkDataAt6[0] + wkDataAt9[0] * 3) / short.Parse(mDIdx_f[9])  );
			wkhosei6[1] = (short)( (wkDataAt6[1] + wkDataAt9[1] * 3) / short.Parse(mDIdx_f[9])  );
			wkhosei7[0] = (short)( (wkDataAt6[0] + wkDataAt10[0] * 3) / short.Parse(mDIdx_f[10])  );
			wkhosei7[1] = (short)( (wkDataAt6[1] + wkDataAt10[1] * 3) / short.Parse(mDIdx_f[10])  );
			wkhosei8[0] = (short)( (wkDataAt6[0] + wkDataAt10[0] * 3) / short.Parse(mDIdx_f[11])  );
			wkhosei8[1] = (short)( (wkDataAt6[1] + wkDataAt10[1] * 3) / short.Parse(mDIdx_f[11])  );
			// The eight magic values are clamped to 999 and set the fifth and last shared width,
			// again from their maxima.
			mH_O = 0;
			if( wkhosei1[0] >= 999 ){
				wkhosei1[0] = 999;
			}
			if( wkhosei1[1] >= 999 ){
				wkhosei1[1] = 999;
			}
			if( wkhosei2[0] >= 999 ){
				wkhosei2[0] = 999;
			}
			if( wkhosei2[1] >= 999 ){
				wkhosei2[1] = 999;
			}
			if( wkhosei3[0] >= 999 ){
				wkhosei3[0] = 999;
			}
			if( wkhosei3[1] >= 999 ){
				wkhosei3[1] = 999;
			}
			if( wkhosei4[0] >= 999 ){
				wkhosei4[0] = 999;
			}
			if( wkhosei4[1] >= 999 ){
				wkhosei4[1] = 999;
			}
			if( wkhosei5[0] >= 999 ){
				wkhosei5[0] = 999;
			}
			if( wkhosei5[1] >= 999 ){
				wkhosei5[1] = 999;
			}
			if( wkhosei6[0] >= 999 ){
				wkhosei6[0] = 999;
			}
			if( wkhosei6[1] >= 999 ){
				wkhosei6[1] = 999;
			}
			if( wkhosei7[0] >= 999 ){
				wkhosei7[0] = 999;
			}
			if( wkhosei7[1] >= 999 ){
				wkhosei7[1] = 999;
			}
			if( wkhosei8[0] >= 999 ){
				wkhosei8[0] = 999;
			}
			if( wkhosei8[1] >= 999 ){
				wkhosei8[1] = 999;
			}
			if( mH_O < wkhosei1[1] ){
				mH_O = wkhosei1[1];
			}
			if( mH_O < wkhosei2[1] ){
				mH_O = wkhosei2[1];
			}
			if( mH_O < wkhosei3[1] ){
				mH_O = wkhosei3[1];
			}
			if( mH_O < wkhosei4[1] ){
				mH_O = wkhosei4[1];
			}
			if( mH_O < wkhosei5[1] ){
				mH_O = wkhosei5[1];
			}
			if( mH_O < wkhosei6[1] ){
				mH_O = wkhosei6[1];
			}
			if( mH_O < wkhosei7[1] ){
				mH_O = wkhosei7[1];
			}
			if( mH_O < wkhosei8[1] ){
				mH_O = wkhosei8[1];
			}
			// After the clamp this width is 1 to 3 digits, matching the pad tests that follow.
			mDIdx = (short)(string.Empty+mH_O).Length;
			mDImgR = string.Empty;
			if( wkhosei1[0] == wkhosei1[1] ){
				mDImgF = "マナ魔法発動値："+wkhosei1[0];
				if( mDIdx == 2 && wkhosei1[0] <= 9 ){
					mDImgF = "マナ魔法発動値："+" "+wkhosei1[0];
				}
				if( mDIdx == 3 && wkhosei1[0] <= 99 ){
					mDImgF = "マナ魔法発動値："+" "+wkhosei1[0];
				}
				if( mDIdx == 3 && wkhosei1[0] <= 9 ){
					mDImgF = "マナ魔法発動値："+"  "+wkhosei1[0];
				}
			}
			if( wkhosei1[0] != wkhosei1[1] ){
				mDImgF = "マナ魔法発動値："+wkhosei1[0];
				mDImgR = "～"+wkhosei1[1];
				if( mDIdx == 2 && wkhosei1[0] <= 9 ){
					mDImgF = "マナ魔法発動値："+" "+wkhosei1[0];
				}
				if( mDIdx == 3 && wkhosei1[0] <= 99 ){
					mDImgF = "マナ魔法発動値："+" "+wkhosei1[0];
				}
				if( mDIdx == 3 && wkhosei1[0] <= 9 ){
					mDImgF = "マナ魔法発動値："+"  "+wkhosei1[0];
				}
				if( mDIdx == 2 && wkhosei1[1] <= 9 ){
					mDImgR = "～"+" "+wkhosei1[1];
				}
				if( mDIdx == 3 && wkhosei1[1] <= 99 ){
					mDImgR = "～"+" "+wkhosei1[1];
				}
				if( mDIdx == 3 && wkhosei1[1] <= 9 ){
					mDImgR = "～"+"  "+wkhosei1[1];
				}
				mDImgF += mDImgR;
			}
			// Activation lines mG16, mG18, mG20 and mG22 alternate with resistance lines mG17,
			// mG19, mG21 and mG23. The resistance labels start with four full-width spaces, giving
			// them seven characters before the colon like the activation labels.
			GameObject.Find("mG16").GetComponent<GUIText>().text = mDImgF;
			if( wkhosei2[0] == wkhosei2[1] ){
				mDImgF = "　　　　抵抗値："+wkhosei2[0];
				if( mDIdx == 2 && wkhosei2[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei2[0];
				}
				if( mDIdx == 3 && wkhosei2[0] <= 99 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei2[0];
				}
				if( mDIdx == 3 && wkhosei2[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+"  "+wkhosei2[0];
				}
			}
			if( wkhosei2[0] != wkhosei2[1] ){
				mDImgF = "　　　　抵抗値："+wkhosei2[0];
				mDImgR = "～"+wkhosei2[1];
				if( mDIdx == 2 && wkhosei2[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei2[0];
				}
				if( mDIdx == 3 && wkhosei2[0] <= 99 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei2[0];
				}
				if( mDIdx == 3 && wkhosei2[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+"  "+wkhosei2[0];
				}
				if( mDIdx == 2 && wkhosei2[1] <= 9 ){
					mDImgR = "～"+" "+wkhosei2[1];
				}
				if( mDIdx == 3 && wkhosei2[1] <= 99 ){
					mDImgR = "～"+" "+wkhosei2[1];
				}
				if( mDIdx == 3 && wkhosei2[1] <= 9 ){
					mDImgR = "～"+"  "+wkhosei2[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG17").GetComponent<GUIText>().text = mDImgF;
			if( wkhosei3[0] == wkhosei3[1] ){
				mDImgF = "神聖魔法発動値："+wkhosei3[0];
				if( mDIdx == 2 && wkhosei3[0] <= 9 ){
					mDImgF = "神聖魔法発動値："+" "+wkhosei3[0];
				}
				if( mDIdx == 3 && wkhosei3[0] <= 99 ){
					mDImgF = "神聖魔法発動値："+" "+wkhosei3[0];
				}
				if( mDIdx == 3 && wkhosei3[0] <= 9 ){
					mDImgF = "神聖魔法発動値："+"  "+wkhosei3[0];
				}
			}
			if( wkhosei3[0] != wkhosei3[1] ){
				mDImgF = "神聖魔法発動値："+wkhosei3[0];
				mDImgR = "～"+wkhosei3[1];
				if( mDIdx == 2 && wkhosei3[0] <= 9 ){
					mDImgF = "神聖魔法発動値："+" "+wkhosei3[0];
				}
				if( mDIdx == 3 && wkhosei3[0] <= 99 ){
					mDImgF = "神聖魔法発動値："+" "+wkhosei3[0];
				}
				if( mDIdx == 3 && wkhosei3[0] <= 9 ){
					mDImgF = "神聖魔法発動値："+"  "+wkhosei3[0];
				}
				if( mDIdx == 2 && wkhosei3[1] <= 9 ){
					mDImgR = "～"+" "+wkhosei3[1];
				}
				if( mDIdx == 3 && wkhosei3[1] <= 99 ){
					mDImgR = "～"+" "+wkhosei3[1];
				}
				if( mDIdx == 3 && wkhosei3[1] <= 9 ){
					mDImgR = "～"+"  "+wkhosei3[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG18").GetComponent<GUIText>().text = mDImgF;
			if( wkhosei4[0] == wkhosei4[1] ){
				mDImgF = "　　　　抵抗値："+wkhosei4[0];
				if( mDIdx == 2 && wkhosei4[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei4[0];
				}
				if( mDIdx == 3 && wkhosei4[0] <= 99 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei4[0];
				}
				if( mDIdx == 3 && wkhosei4[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+"  "+wkhosei4[0];
				}
			}
			if( wkhosei4[0] != wkhosei4[1] ){
				mDImgF = "　　　　抵抗値："+wkhosei4[0];
				mDImgR = "～"+wkhosei4[1];
				if( mDIdx == 2 && wkhosei4[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei4[0];
				}
				if( mDIdx == 3 && wkhosei4[0] <= 99 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei4[0];
				}
				if( mDIdx == 3 && wkhosei4[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+"  "+wkhosei4[0];
				}
				if( mDIdx == 2 && wkhosei4[1] <= 9 ){
					mDImgR = "～"+" "+wkhosei4[1];
				}
				if( mDIdx == 3 && wkhosei4[1] <= 99 ){
					mDImgR = "～"+" "+wkhosei4[1];
				}
				if( mDIdx == 3 && wkhosei4[1] <= 9 ){
					mDImgR = "～"+"  "+wkhosei4[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG19").GetComponent<GUIText>().text = mDImgF;
			if( wkhosei5[0] == wkhosei5[1] ){
				mDImgF = "精霊魔法発動値："+wkhosei5[0];
				if( mDIdx == 2 && wkhosei5[0] <= 9 ){
					mDImgF = "精霊魔法発動値："+" "+wkhosei5[0];
				}
				if( mDIdx == 3 && wkhosei5[0] <= 99 ){
					mDImgF = "精霊魔法発動値："+" "+wkhosei5[0];
				}
				if( mDIdx == 3 && wkhosei5[0] <= 9 ){
					mDImgF = "精霊魔法発動値："+"  "+wkhosei5[0];
				}
			}
			if( wkhosei5[0] != wkhosei5[1] ){
				mDImgF = "精霊魔法発動値："+wkhosei5[0];
				mDImgR = "～"+wkhosei5[1];
				if( mDIdx == 2 && wkhosei5[0] <= 9 ){
					mDImgF = "精霊魔法発動値："+" "+wkhosei5[0];
				}
				if( mDIdx == 3 && wkhosei5[0] <= 99 ){
					mDImgF = "精霊魔法発動値："+" "+wkhosei5[0];
				}
				if( mDIdx == 3 && wkhosei5[0] <= 9 ){
					mDImgF = "精霊魔法発動値："+"  "+wkhosei5[0];
				}
				if( mDIdx == 2 && wkhosei5[1] <= 9 ){
					mDImgR = "～"+" "+wkhosei5[1];
				}
				if( mDIdx == 3 && wkhosei5[1] <= 99 ){
					mDImgR = "～"+" "+wkhosei5[1];
				}
				if( mDIdx == 3 && wkhosei5[1] <= 9 ){
					mDImgR = "～"+"  "+wkhosei5[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG20").GetComponent<GUIText>().text = mDImgF;
			if( wkhosei6[0] == wkhosei6[1] ){
				mDImgF = "　　　　抵抗値："+wkhosei6[0];
				if( mDIdx == 2 && wkhosei6[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei6[0];
				}
				if( mDIdx == 3 && wkhosei6[0] <= 99 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei6[0];
				}
				if( mDIdx == 3 && wkhosei6[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+"  "+wkhosei6[0];
				}
			}
			if( wkhosei6[0] != wkhosei6[1] ){
				mDImgF = "　　　　抵抗値："+wkhosei6[0];
				mDImgR = "～"+wkhosei6[1];
				if( mDIdx == 2 && wkhosei6[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei6[0];
				}
				if( mDIdx == 3 && wkhosei6[0] <= 99 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei6[0];
				}
				if( mDIdx == 3 && wkhosei6[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+"  "+wkhosei6[0];
				}
				if( mDIdx == 2 && wkhosei6[1] <= 9 ){
					mDImgR = "～"+" "+wkhosei6[1];
				}
				if( mDIdx == 3 && wkhosei6[1] <= 99 ){
					mDImgR = "～"+" "+wkhosei6[1];
				}
				if( mDIdx == 3 && wkhosei6[1] <= 9 ){
					mDImgR = "～"+"  "+wkhosei6[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG21").GetComponent<GUIText>().text = mDImgF;
			if( wkhosei7[0] == wkhosei7[1] ){
				mDImgF = "　練気術発動値："+wkhosei7[0];
				if( mDIdx == 2 && wkhosei7[0] <= 9 ){
					mDImgF = "　練気術発動値："+" "+wkhosei7[0];
				}
				if( mDIdx == 3 && wkhosei7[0] <= 99 ){
					mDImgF = "　練気術発動値："+" "+wkhosei7[0];
				}
				if( mDIdx == 3 && wkhosei7[0] <= 9 ){
					mDImgF = "　練気術発動値："+"  "+wkhosei7[0];
				}
			}
			if( wkhosei7[0] != wkhosei7[1] ){
				mDImgF = "　練気術発動値："+wkhosei7[0];
				mDImgR = "～"+wkhosei7[1];
				if( mDIdx == 2 && wkhosei7[0] <= 9 ){
					mDImgF = "　練気術発動値："+" "+wkhosei7[0];
				}
				if( mDIdx == 3 && wkhosei7[0] <= 99 ){
					mDImgF = "　練気術発動値："+" "+wkhosei7[0];
				}
				if( mDIdx == 3 && wkhosei7[0] <= 9 ){
					mDImgF = "　練気術発動値："+"  "+wkhosei7[0];
				}
				if( mDIdx == 2 && wkhosei7[1] <= 9 ){
					mDImgR = "～"+" "+wkhosei7[1];
				}
				if( mDIdx == 3 && wkhosei7[1] <= 99 ){
					mDImgR = "～"+" "+wkhosei7[1];
				}
				if( mDIdx == 3 && wkhosei7[1] <= 9 ){
					mDImgR = "～"+"  "+wkhosei7[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG22").GetComponent<GUIText>().text = mDImgF;
			if( wkhosei8[0] == wkhosei8[1] ){
				mDImgF = "　　　　抵抗値："+wkhosei8[0];
				if( mDIdx == 2 && wkhosei8[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei8[0];
				}
				if( mDIdx == 3 && wkhosei8[0] <= 99 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei8[0];
				}
				if( mDIdx == 3 && wkhosei8[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+"  "+wkhosei8[0];
				}
			}
			if( wkhosei8[0] != wkhosei8[1] ){
				mDImgF = "　　　　抵抗値："+wkhosei8[0];
				mDImgR = "～"+wkhosei8[1];
				if( mDIdx == 2 && wkhosei8[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei8[0];
				}
				if( mDIdx == 3 && wkhosei8[0] <= 99 ){
					mDImgF = "　　　　抵抗値："+" "+wkhosei8[0];
				}
				if( mDIdx == 3 && wkhosei8[0] <= 9 ){
					mDImgF = "　　　　抵抗値："+"  "+wkhosei8[0];
				}
				if( mDIdx == 2 && wkhosei8[1] <= 9 ){
					mDImgR = "～"+" "+wkhosei8[1];
				}
				if( mDIdx == 3 && wkhosei8[1] <= 99 ){
					mDImgR = "～"+" "+wkhosei8[1];
				}
				if( mDIdx == 3 && wkhosei8[1] <= 9 ){
					mDImgR = "～"+"  "+wkhosei8[1];
				}
				mDImgF += mDImgR;
			}
			GameObject.Find("mG23").GetComponent<GUIText>().text = mDImgF;
			// The fifteen element and status lines each pair an attack grade with a resistance
			// word as "grade／resistance". mDImg, mDImgK and mDImgF are reused for every line.
			mDImg = string.Empty;
			mDImgK = string.Empty;
			short mDIdx_d = 0;
			short mDIdx_e = 0;
			// Each end's grade starts at 3, and successive thresholds lower it, each later test
			// overriding. For the eight element values, above 40 stays 3 (強), 21 to 40 gives 2
			// (中), 1 to 20 gives 1 (弱), and 0 or less gives 0 (無).
			mDImg = "マナ："+"強";
			mDImgK = "／";
			mDIdx_d = 3;
			mDIdx_e = 3;
			// Thresholds run from high to low, so a small value passes several tests and the last
			// one it passes decides. For example, 15 passes ≤40 and then ≤20, ending at 1.
			if( wkDataAt20[0] <= 40 ){
				mDIdx_d = 2;
			}
			if( wkDataAt20[1] <= 40 ){
				mDIdx_e = 2;
			}
			if( wkDataAt20[0] <= 20 ){
				mDIdx_d = 1;
			}
			if( wkDataAt20[1] <= 20 ){
				mDIdx_e = 1;
			}
			if( wkDataAt20[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt20[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "マナ："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "マナ："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "マナ："+"無";
			}
			// When the ends differ, the label is rebuilt from the maximum's grade; when they
			// agree, both grades are equal. The text therefore always shows the maximum's grade: a
			// fire range of 10 to 50 grades 1 and 3 and shows 強. The separator is "／" in both
			// cases.
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "マナ："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "マナ："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "マナ："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "マナ："+"無";
				}
			}
			// The resistance word comes from the flags gathered in the loop. Tests run from slot 1
			// to slot 4 and later ones overwrite, so the highest slot any variant set wins; slots
			// 1 and 3 together give あり. With no slot above 0 set, the word stays なし.
			mDImgF = "なし";
			if( wkDataFlg1[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg1[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg1[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg1[4] == 1 ){
				mDImgF = "強い";
			}
			// mG25 is the mana line. The same block repeats for fire, ice, wind, thunder, earth,
			// holy and dark into mG26 to mG32, each with the 40/20/0 thresholds.
			GameObject.Find("mG25").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "　火："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt21[0] <= 40 ){
				mDIdx_d = 2;
			}
			if( wkDataAt21[1] <= 40 ){
				mDIdx_e = 2;
			}
			if( wkDataAt21[0] <= 20 ){
				mDIdx_d = 1;
			}
			if( wkDataAt21[1] <= 20 ){
				mDIdx_e = 1;
			}
			if( wkDataAt21[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt21[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "　火："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "　火："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "　火："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "　火："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "　火："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "　火："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "　火："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg2[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg2[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg2[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg2[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG26").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "　氷："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt22[0] <= 40 ){
				mDIdx_d = 2;
			}
			if( wkDataAt22[1] <= 40 ){
				mDIdx_e = 2;
			}
			if( wkDataAt22[0] <= 20 ){
				mDIdx_d = 1;
			}
			if( wkDataAt22[1] <= 20 ){
				mDIdx_e = 1;
			}
			if( wkDataAt22[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt22[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "　氷："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "　氷："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "　氷："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "　氷："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "　氷："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "　氷："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "　氷："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg3[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg3[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg3[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg3[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG27").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "　風："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt23[0] <= 40 ){
				mDIdx_d = 2;
			}
			if( wkDataAt23[1] <= 40 ){
				mDIdx_e = 2;
			}
			if( wkDataAt23[0] <= 20 ){
				mDIdx_d = 1;
			}
			if( wkDataAt23[1] <= 20 ){
				mDIdx_e = 1;
			}
			if( wkDataAt23[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt23[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "　風："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "　風："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "　風："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "　風："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "　風："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "　風："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "　風："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg4[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg4[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg4[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg4[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG28").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "　雷："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt24[0] <= 40 ){
				mDIdx_d = 2;
			}
			if( wkDataAt24[1] <= 40 ){
				mDIdx_e = 2;
			}
			if( wkDataAt24[0] <= 20 ){
				mDIdx_d = 1;
			}
			if( wkDataAt24[1] <= 20 ){
				mDIdx_e = 1;
			}
			if( wkDataAt24[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt24[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "　雷："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "　雷："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "　雷："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "　雷："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "　雷："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "　雷："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "　雷："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg5[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg5[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg5[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg5[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG29").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "　地："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt25[0] <= 40 ){
				mDIdx_d = 2;
			}
			if( wkDataAt25[1] <= 40 ){
				mDIdx_e = 2;
			}
			if( wkDataAt25[0] <= 20 ){
				mDIdx_d = 1;
			}
			if( wkDataAt25[1] <= 20 ){
				mDIdx_e = 1;
			}
			if( wkDataAt25[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt25[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "　地："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "　地："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "　地："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "　地："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "　地："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "　地："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "　地："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg6[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg6[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg6[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg6[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG30").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "　聖："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt26[0] <= 40 ){
				mDIdx_d = 2;
			}
			if( wkDataAt26[1] <= 40 ){
				mDIdx_e = 2;
			}
			if( wkDataAt26[0] <= 20 ){
				mDIdx_d = 1;
			}
			if( wkDataAt26[1] <= 20 ){
				mDIdx_e = 1;
			}
			if( wkDataAt26[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt26[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "　聖："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "　聖："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "　聖："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "　聖："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "　聖："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "　聖："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "　聖："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg7[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg7[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg7[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg7[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG31").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "　闇："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt27[0] <= 40 ){
				mDIdx_d = 2;
			}
			if( wkDataAt27[1] <= 40 ){
				mDIdx_e = 2;
			}
			if( wkDataAt27[0] <= 20 ){
				mDIdx_d = 1;
			}
			if( wkDataAt27[1] <= 20 ){
				mDIdx_e = 1;
			}
			if( wkDataAt27[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt27[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "　闇："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "　闇："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "　闇："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "　闇："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "　闇："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "　闇："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "　闇："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg8[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg8[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg8[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg8[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG32").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			// The seven status effects in mG33 to mG39 use the same scheme with thresholds of 200
			// and 100 instead of 40 and 20. A value of 150 gives 中 and 100 gives 弱.
			mDImg = "昏睡："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt28[0] <= 200 ){
				mDIdx_d = 2;
			}
			if( wkDataAt28[1] <= 200 ){
				mDIdx_e = 2;
			}
			if( wkDataAt28[0] <= 100 ){
				mDIdx_d = 1;
			}
			if( wkDataAt28[1] <= 100 ){
				mDIdx_e = 1;
			}
			if( wkDataAt28[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt28[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "昏睡："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "昏睡："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "昏睡："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "昏睡："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "昏睡："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "昏睡："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "昏睡："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg9[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg9[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg9[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg9[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG33").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "沈黙："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt29[0] <= 200 ){
				mDIdx_d = 2;
			}
			if( wkDataAt29[1] <= 200 ){
				mDIdx_e = 2;
			}
			if( wkDataAt29[0] <= 100 ){
				mDIdx_d = 1;
			}
			if( wkDataAt29[1] <= 100 ){
				mDIdx_e = 1;
			}
			if( wkDataAt29[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt29[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "沈黙："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "沈黙："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "沈黙："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "沈黙："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "沈黙："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "沈黙："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "沈黙："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg10[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg10[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg10[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg10[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG34").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "恐怖："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt30[0] <= 200 ){
				mDIdx_d = 2;
			}
			if( wkDataAt30[1] <= 200 ){
				mDIdx_e = 2;
			}
			if( wkDataAt30[0] <= 100 ){
				mDIdx_d = 1;
			}
			if( wkDataAt30[1] <= 100 ){
				mDIdx_e = 1;
			}
			if( wkDataAt30[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt30[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "恐怖："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "恐怖："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "恐怖："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "恐怖："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "恐怖："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "恐怖："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "恐怖："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg11[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg11[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg11[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg11[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG35").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "猛毒："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt31[0] <= 200 ){
				mDIdx_d = 2;
			}
			if( wkDataAt31[1] <= 200 ){
				mDIdx_e = 2;
			}
			if( wkDataAt31[0] <= 100 ){
				mDIdx_d = 1;
			}
			if( wkDataAt31[1] <= 100 ){
				mDIdx_e = 1;
			}
			if( wkDataAt31[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt31[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "猛毒："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "猛毒："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "猛毒："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "猛毒："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "猛毒："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "猛毒："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "猛毒："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg12[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg12[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg12[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg12[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG36").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "麻痺："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt32[0] <= 200 ){
				mDIdx_d = 2;
			}
			if( wkDataAt32[1] <= 200 ){
				mDIdx_e = 2;
			}
			if( wkDataAt32[0] <= 100 ){
				mDIdx_d = 1;
			}
			if( wkDataAt32[1] <= 100 ){
				mDIdx_e = 1;
			}
			if( wkDataAt32[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt32[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "麻痺："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "麻痺："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "麻痺："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "麻痺："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "麻痺："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "麻痺："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "麻痺："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg13[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg13[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg13[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg13[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG37").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "石化："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt33[0] <= 200 ){
				mDIdx_d = 2;
			}
			if( wkDataAt33[1] <= 200 ){
				mDIdx_e = 2;
			}
			if( wkDataAt33[0] <= 100 ){
				mDIdx_d = 1;
			}
			if( wkDataAt33[1] <= 100 ){
				mDIdx_e = 1;
			}
			if( wkDataAt33[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt33[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "石化："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "石化："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "石化："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "石化："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "石化："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "石化："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "石化："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg14[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg14[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg14[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg14[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG38").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			mDImg = "即死："+"強";
			mDIdx_d = 3;
			mDIdx_e = 3;
			if( wkDataAt34[0] <= 200 ){
				mDIdx_d = 2;
			}
			if( wkDataAt34[1] <= 200 ){
				mDIdx_e = 2;
			}
			if( wkDataAt34[0] <= 100 ){
				mDIdx_d = 1;
			}
			if( wkDataAt34[1] <= 100 ){
				mDIdx_e = 1;
			}
			if( wkDataAt34[0] <= 0 ){
				mDIdx_d = 0;
			}
			if( wkDataAt34[1] <= 0 ){
				mDIdx_e = 0;
			}
			if( mDIdx_d == 2 ){
				mDImg = "即死："+"中";
			}
			if( mDIdx_d == 1 ){
				mDImg = "即死："+"弱";
			}
			if( mDIdx_d == 0 ){
				mDImg = "即死："+"無";
			}
			if( mDIdx_d == mDIdx_e ){
				mDImgK = "／";
			}
			if( mDIdx_d != mDIdx_e ){
				mDImg = "即死："+"強";
				if( mDIdx_e == 2 ){
					mDImg = "即死："+"中";
				}
				if( mDIdx_e == 1 ){
					mDImg = "即死："+"弱";
				}
				if( mDIdx_e == 0 ){
					mDImg = "即死："+"無";
				}
			}
			mDImgF = "なし";
			if( wkDataFlg15[1] == 1 ){
				mDImgF = "無効";
			}
			if( wkDataFlg15[2] == 1 ){
				mDImgF = "弱い";
			}
			if( wkDataFlg15[3] == 1 ){
				mDImgF = "あり";
			}
			if( wkDataFlg15[4] == 1 ){
				mDImgF = "強い";
			}
			GameObject.Find("mG39").GetComponent<GUIText>().text = mDImg+mDImgK+mDImgF;
			// All label texts are set before any label is placed. The header text for the
			// right-hand column is fixed.
			GameObject.Find("mG24").GetComponent<GUIText>().text = "属性付加／耐性";
			// Each detail label is placed at its field vector: the stat block from mGPs, the
			// attributes from mGPN, the element and status column from mGPz, and the captions from
			// mGPsC.
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG01") ,mGPs01);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG02") ,mGPs03);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG03") ,mGPs02);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG04") ,mGPs04);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG05") ,mGPs05);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG06") ,mGPs06);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG07") ,mGPs07);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG08") ,mGPs08);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG09") ,mGPs09);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG10") ,mGPs10);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG11") ,mGPs11);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG12") ,mGPs12);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG13") ,mGPs13);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG14") ,mGPs14);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG15") ,mGPs15);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG16") ,mGPs16);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG17") ,mGPs17);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG18") ,mGPs18);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG19") ,mGPs19);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG20") ,mGPs20);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG21") ,mGPs21);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG22") ,mGPs22);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG23") ,mGPs23);
			// The kill count mTBT takes mGPs24, at the right end of the last magic row.
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mTBT") ,mGPs24);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG24") ,mGPz00);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG25") ,mGPz01);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG26") ,mGPz02);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG27") ,mGPz03);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG28") ,mGPz04);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG29") ,mGPz05);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG30") ,mGPz06);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG31") ,mGPz07);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG32") ,mGPz08);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG33") ,mGPz09);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG34") ,mGPz10);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG35") ,mGPz11);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG36") ,mGPz12);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG37") ,mGPz13);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG38") ,mGPz14);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG39") ,mGPz15);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn01") ,mGPN01);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn02") ,mGPN02);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn03") ,mGPN03);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn04") ,mGPN04);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn05") ,mGPN05);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn06") ,mGPN06);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn07") ,mGPN07);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn08") ,mGPN08);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn09") ,mGPN09);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn10") ,mGPN10);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn11") ,mGPN11);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGC1") ,mGPsC1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGC2") ,mGPsC2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGC3") ,mGPsC3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGC4") ,mGPsC4);
			// Caption texts for the four navigation labels: previous monster, switch picture, back
			// one step and next monster.
			GameObject.Find("mGC1").GetComponent<GUIText>().text = "前のモンスター";
			GameObject.Find("mGC2").GetComponent<GUIText>().text = "画像切替";
			GameObject.Find("mGC3").GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find("mGC4").GetComponent<GUIText>().text = "次のモンスター";
			// Finds the neighbours of the current key among all battle records: mH_O ends as the
			// largest BatSID below mDAId, and mH_P as the smallest above it. Starting at 0 and
			// 9999 means a BatSID of 0 or less never counts as a previous entry, and 9999 marks
			// that no next entry was found.
			mH_O = 0;
			short mH_P = 9999;
			for(mObjCounter=0; mObjCounter<mBatLength; mObjCounter++){
				// For example, keys 3, 7 and 12 with mDAId 7 leave mH_O at 3 and mH_P at 12.
				// Duplicate keys change nothing, since only strict comparisons update the values.
				if( CDB.CDB11Toubatu.BatSID[mObjCounter] < mDAId ){
					if( CDB.CDB11Toubatu.BatSID[mObjCounter] > mH_O ){
						mH_O = CDB.CDB11Toubatu.BatSID[mObjCounter];
					}
				}
				if( CDB.CDB11Toubatu.BatSID[mObjCounter] > mDAId ){
					if( CDB.CDB11Toubatu.BatSID[mObjCounter] < mH_P ){
						mH_P = CDB.CDB11Toubatu.BatSID[mObjCounter];
					}
				}
			}
			// No smaller key leaves mH_O at 0, and the previous caption gets KDB.Iro[4]. Likewise,
			// no larger key leaves mH_P at 9999, and the next caption gets the same colour.
			if( mH_O == 0 ){
				GameObject.Find("mGC1").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			if( mH_P == 9999 ){
				GameObject.Find("mGC4").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
		}
	}

	/// <summary>
	/// Resets the objects of one page: optSW 0 for the menu, 1 for the monster detail page and 2
	/// for the eight Trpy renderers. Any other value does nothing. It writes offsets, layers,
	/// depths and cameras, not button colours or captions.
	/// </summary>
	void ObjVisivble( short optSW ){
//** オブジェクトの表示設定                       **//
//** 2014-04-02 CREATE                            **//
//*== Form起動の初期設定
		if( optSW==0 ){
			// Clearing the title text is the only text this branch changes; the captions and
			// colours set by ObjSetting(0) remain.
			GameObject.Find("GTitle").GetComponent<GUIText>().text = string.Empty;//メニュー
			GameObject.Find("LibMainWaku").layer = 0;//メニューの枠
			GameObject.Find("LibSelectWaku").layer = 0;
			GameObject.Find("LibTitleWaku").layer = 0;
			GameObject.Find("Cursor350").layer = 0;//選択用のカーソル
			GameObject.Find("GBtn01").layer = 0;//大メニュー
			GameObject.Find("GBtn02").layer = 0;
			GameObject.Find("GBtn03").layer = 0;
			GameObject.Find("GBtn04").layer = 0;
			GameObject.Find("GBtn05").layer = 0;
			GameObject.Find("GBtn06").layer = 0;
			GameObject.Find("GTitle").layer = 0;//タイトル
			// All menu frames and the cursor go to z 100, the same z that ObjSetting(0) gives the
			// two monster frames.
			GameObject.Find("LibMainWaku").transform.position =new Vector3(  0.0f, 25.0f,100.0f);
			GameObject.Find("LibSelectWaku").transform.position =new Vector3(  0.0f,-20.0f,100.0f);
			GameObject.Find("LibTitleWaku").transform.position =new Vector3(  0.0f,295.0f,100.0f);
			GameObject.Find("MonsTitleWaku").transform.position =new Vector3(  0.0f,295.0f,100.0f);
			GameObject.Find("Cursor350").transform.position =new Vector3(  0.0f,180.0f,100.0f);
			// Each button's GUIText gets the fixed pixel offset (-99, -99), written directly
			// rather than through CPositionSet.
			GameObject.Find("GBtn01").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);//大メニュー
			GameObject.Find("GBtn02").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("GBtn03").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("GBtn04").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("GBtn05").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("GBtn06").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
		}
		// Reverses the detail layout: label offsets, cameras, frame layers and depths, then the
		// depth control.
		if( optSW==1 ){
//*== モンスター詳細
			GameObject.Find("mG01").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			// Every detail label gets the same (-99, -99) offset, covering the same labels that
			// ObjSetting(1) places, including mTBT and the four captions. A label left out of this
			// list would keep its detail-page position.
			GameObject.Find("mG02").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG03").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG04").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG05").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG06").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG07").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG08").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG09").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG10").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG11").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG12").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG13").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG14").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG15").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG16").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG17").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG18").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG19").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG20").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG21").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG22").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG23").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mTBT").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG24").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG25").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG26").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG27").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG28").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG29").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG30").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG31").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG32").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG33").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG34").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG35").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG36").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG37").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG38").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mG39").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGn01").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGn02").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGn03").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGn04").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGn05").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGn06").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGn07").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGn08").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGn09").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGn10").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGn11").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGC1").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGC2").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGC3").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			GameObject.Find("mGC4").GetComponent<GUIText>().pixelOffset = new Vector2(-99 , -99);
			// カメラの調整
			GameObject.Find("Camera").GetComponent<Camera>().enabled =true;
			// Only the main camera stays on, reversing the CameraSub switch made for the detail
			// page.
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled =false;
			GameObject.Find("CameraSub1").GetComponent<Camera>().enabled=false;
			// =============
			GameObject.Find("MonsTitleWaku").layer = 0;
			// The detail frames go back from layer 9 to layer 0, and the frames below move to z
			// 100. CPositionSet.KeyImageDepth is then called with 0, the same value the menu uses.
			GameObject.Find("MonsComWaku").layer = 0;
			GameObject.Find("GTitle").layer = 0;
			GameObject.Find("LibMainWaku").transform.position =new Vector3(  0.0f, 25.0f,100.0f);
			GameObject.Find("MonsTitleWaku").transform.position =new Vector3(  0.0f,295.0f,100.0f);
			GameObject.Find("MonsComWaku").transform.position =new Vector3(  0.0f,-267.0f,100.0f);
			GameObject.Find("MonsWaku").transform.position =new Vector3(  - 180.0f,157.0f,100.0f);
			GameObject.Find("MonsDisp").transform.position =new Vector3(  - 180.0f,157.0f,100.0f);
			//  各コンポーネントの表示順（Depth）を制御
			CPositionSet.KeyImageDepth((short)0);
		}
		if( optSW==2 ){
			// Turns off the Renderer on each of Trpy0 to Trpy7. The objects themselves stay
			// active; only their drawing stops.
			GameObject.Find("Trpy0").GetComponent<Renderer>().enabled =false;
			GameObject.Find("Trpy1").GetComponent<Renderer>().enabled =false;
			GameObject.Find("Trpy2").GetComponent<Renderer>().enabled =false;
			GameObject.Find("Trpy3").GetComponent<Renderer>().enabled =false;
			GameObject.Find("Trpy4").GetComponent<Renderer>().enabled =false;
			GameObject.Find("Trpy5").GetComponent<Renderer>().enabled =false;
			GameObject.Find("Trpy6").GetComponent<Renderer>().enabled =false;
			GameObject.Find("Trpy7").GetComponent<Renderer>().enabled =false;
		}
	}

	/// <summary>
	/// Builds the list of selectable BGM numbers and stores it in UDB.wkArea.wkAreaStr[0], the slot
	/// MonsDataCreate also writes.
	/// </summary>
	void BGMDispProc(){
//** 再生ＢＧＭ表示処理						  **//
//** 2014-06-03 CREATE                           **//
		string mDIdx;
		string[] mDIdx_f;
		short mDIdx_l;
		// Eleven numbers are always listed, in this fixed order rather than numeric order. 9, 12
		// and 13 are appended only when CDB50ETC.SW[0], SW[1] and SW[2] are exactly 1.
		mDIdx = "1,2,3,4,5,8,14,11,10,6,7";
		if( CDB.CDB50ETC.SW[0] == 1){
			mDIdx += ",9";
		}
		if( CDB.CDB50ETC.SW[1] == 1){
			mDIdx += ",12";
		}
		if( CDB.CDB50ETC.SW[2] == 1){
			mDIdx += ",13";
		}
		mDIdx_f = mDIdx.Split(',');
		// The part count equals the number of entries, since the list has no empty parts at this
		// point.
		mDIdx_l = (short)mDIdx_f.Length;

		// A trailing comma makes a later Split return one extra empty part. The base eleven give
		// "…,7," and twelve parts, while the base plus 9 already has twelve entries and gets no
		// comma.
		if (mDIdx_l%2 == 1) {// length must be even
			mDIdx += ",";
		}
		// The slot is shared with MonsDataCreate, so the later of the two calls decides its
		// content.
		UDB.wkArea.wkAreaStr[0] = mDIdx;
	}
	/// <summary>
	/// Shows the name of the music now playing. It compares the AudioSource clip on the object
	/// named "BGMKanri(Clone)" (Unity's name for an instantiated copy) with KDB.BGM01 to BGM14,
	/// then splits the KDB.BNM entry at the same index into lines.
	/// </summary>
	void BGMName(){
//** ＢＧＭ表示処理						      **//
//** 2014-06-03 CREATE                           **//
		string[] mDIdx_f = new string [2];
		// Each test stands alone, so a later match would override an earlier one. If no clip
		// matches, mDIdx_f keeps its two null elements and the Trim call throws
		// NullReferenceException, so the clip must be one of the fourteen.
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM01) {
			mDIdx_f = KDB.BNM[0].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM02) {
			mDIdx_f = KDB.BNM[1].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM03) {
			mDIdx_f = KDB.BNM[2].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM04) {
			mDIdx_f = KDB.BNM[3].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM05) {
			mDIdx_f = KDB.BNM[4].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM06) {
			mDIdx_f = KDB.BNM[5].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM07) {
			mDIdx_f = KDB.BNM[6].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM08) {
			mDIdx_f = KDB.BNM[7].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM09) {
			mDIdx_f = KDB.BNM[8].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM10) {
			mDIdx_f = KDB.BNM[9].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM11) {
			mDIdx_f = KDB.BNM[10].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM12) {
			mDIdx_f = KDB.BNM[11].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM13) {
			mDIdx_f = KDB.BNM[12].Split('\n');
		}
		if (GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip == KDB.BGM14) {
			mDIdx_f = KDB.BNM[13].Split('\n');
		}
		// Only the text before the first newline is shown, trimmed, after the fixed 【再生中】 prefix
		// in I000b.
		GameObject.Find("I000b").GetComponent<GUIText>().text = "【再生中】： "+mDIdx_f[0].Trim();
	}
	/// <summary>
	/// Builds the bestiary list. It sorts the battle records through CDBSort, collects each
	/// distinct species key, shows a completion percentage in I000b, may set the trophy with ID 29,
	/// and writes the keys in ascending order as a comma list into UDB.wkArea.wkAreaStr[0].
	/// </summary>
	void MonsDataCreate() {
//** モンスター図鑑データ作成                     **//
//** 2018-02-21 CREATE                            **//
//** 登録種数														      **//
		short iLoop = CDBSort.CDB11SortSect();
		// CDBSort.CDB11SortSect is called once, then again and again until it returns a value
		// below 1. The if and the while test the same condition, so a first result of 0 or less
		// means a single call.
		if (iLoop >= 1) {
			while (iLoop >= 1) {
				iLoop = CDBSort.CDB11SortSect();
			}
		}
		// The key array has one slot per battle record, enough even if every record holds a
		// different species. -1 marks a free slot, so -1 cannot be used as a key.
		short mCDB11_Length = (short)CDB.CDB11Toubatu.BatID.Length;
		// Filling the array with -1 first is what lets the later loops find the end of the keys by
		// the first -1.
		short[] mDIdx = new short [mCDB11_Length];
		for (short mDIdx_c = 0; mDIdx_c <= mCDB11_Length-1; mDIdx_c++) {
 			mDIdx[mDIdx_c] = -1;
		}
		for (short mDIdx_c = 0; mDIdx_c <= mCDB11_Length-1; mDIdx_c++) {
			// データをセット
			short BatID = CDB.CDB11Toubatu.BatID[mDIdx_c];
			// Records whose BatID or BatSID is 0 or less are skipped and add no key.
			short BatSID = CDB.CDB11Toubatu.BatSID[mDIdx_c];
			if (BatID <= 0) {
				continue;
			}
			if (BatSID <= 0) {
				continue;
			}
			// IDは変なやつもあるので何かのIDが存在しているか散策
			short mDAId = (short)Array.IndexOf(mDIdx , BatSID);
			// A key already in the array is skipped, so each species appears once however many
			// records it has.
			if (mDAId >= 0) {
				continue;
			}
			// 空いているとこにいれる
			if (mDAId <= -1) {
 				// Keys are only ever added front to back, so the first -1 is always right after
 				// the last key; the inner loop walks up to it and stores the new key there.
 				for (short mDIdx_c2 = 0; mDIdx_c2 <= mCDB11_Length-1; mDIdx_c2++) {
					if (mDIdx[mDIdx_c2] >= 0) {
						continue;
					}
					if (mDIdx[mDIdx_c2] == -1) {
						mDIdx[mDIdx_c2] = BatSID;
						break;
					}
				}
			}
		}
		// These counters are floats so that the ratio below is a fractional division rather than
		// an integer one.
		float mDAId_SU = 0;
		float udb20_ID = 0;
		float mH_O = 0;
		string mDImg = string.Empty;
		// Counts battle records with a BatID of 1 or more; it counts records, not distinct keys.
		for (short mDIdx_c = 0; mDIdx_c <= mCDB11_Length-1; mDIdx_c++) {
			if (CDB.CDB11Toubatu.BatID[mDIdx_c] >= 1) {
				mDAId_SU ++;
			}
		}
		// Counts UDB20Monster rows with an ID of 1 or more, iterating over the battle-record
		// length, so UDB20Monster.ID must have at least that many elements.
		for (short mDIdx_c = 0; mDIdx_c <= mCDB11_Length-1; mDIdx_c++) {
			if (UDB.UDB20Monster.ID[mDIdx_c] >= 1) {
				udb20_ID ++;
			}
		}
		// The percentage is records divided by rows, times 100; 46 of 120 gives 38.33333. With no
		// row counted, float division gives NaN or infinity instead of throwing.
		mH_O = mDAId_SU / udb20_ID;
		mH_O *= 100;
		// Appending six spaces and cutting to six characters fixes the field width: 38.33333 shows
		// as "38.333" and 100 as "100   ".
		mDImg = (mH_O + "      ").Substring(0,6);
		GameObject.Find("I000b").GetComponent<GUIText>().text = "図鑑完成率： "+mDImg+"％";		
		// The trophy with ID 29 changes only from the unset state. When its row exists, okSW is 0
		// and the percentage is 95 or more, both okSW and flg1 become 1. An absent row or an okSW
		// already set leaves it untouched.
		short mCDB11_UDB20 = (short)Array.IndexOf(CDB.CDB21Trophy.ID , (short)29);
		if( mCDB11_UDB20 >= 0){
			if( CDB.CDB21Trophy.okSW[mCDB11_UDB20] == 0 ){
				if( mH_O >= 95.0f ){
					CDB.CDB21Trophy.okSW[mCDB11_UDB20] = 1;
					CDB.CDB21Trophy.flg1[mCDB11_UDB20] = 1;
				}
			}
		}
		// Sorts the keys ascending by single swaps. Each pass scans for the first adjacent pair
		// out of order, swaps it and starts over, and meeting -1 ends the sort, since -1 occurs
		// only after the last key. For example, [5, 2, 9, -1] swaps 5 and 2; the next scan stops
		// at 9 because 9 > -1, and the -1 test ends with [2, 5, 9, -1].
		while(true){
			short mCDB11_UDB200 = 0;
			short mCDB11_Length_TST = 0;
			// The scan stops before the last index so that index + 1 stays inside the array.
			for (mCDB11_UDB200 = 0; mCDB11_UDB200 < mCDB11_Length-1; mCDB11_UDB200++) {
				if (mDIdx[mCDB11_UDB200] == -1) {
					break;
				}
				if (mDIdx[mCDB11_UDB200] > mDIdx[mCDB11_UDB200+1]) {// 昇順
					break;
				}
			}
			// Reaching the last index means every pair was in order. With an array of length 0 or
			// 1, the scan does not run and this test ends the loop at once.
			if (mCDB11_UDB200 >= mCDB11_Length-1) {
				break;
			}
			// A -1 at the current index means every key before it was in order.
			if (mDIdx[mCDB11_UDB200] == -1) {
				break;
			}
			// A stop caused by the next slot being -1 lands here rather than at a real inversion,
			// so the keys are already sorted.
			if (mDIdx[mCDB11_UDB200+1] == -1) {
				break;
			}
			// mCDB11_Length_TST serves only as the temporary for the swap.
			mCDB11_Length_TST = mDIdx[mCDB11_UDB200];
			mDIdx[mCDB11_UDB200] = mDIdx[mCDB11_UDB200+1];
			mDIdx[mCDB11_UDB200+1] = mCDB11_Length_TST;
		}
		// udb20_ID is reset and reused to count the keys written to the list.
		udb20_ID = 0;
		string mDIdx_TST = string.Empty;
		// Joins the keys up to the first -1 into a string such as "2,5,9", placing a comma before
		// every key but the first.
		for (short mDIdx_c = 0; mDIdx_c <= mCDB11_Length-1; mDIdx_c++) {
			if (mDIdx[mDIdx_c] <= -1) {
				break;
			}
			if (mDIdx[mDIdx_c] >= 0) {
				if (mDIdx_TST != string.Empty) {
					mDIdx_TST += ",";
				}
				mDIdx_TST += mDIdx[mDIdx_c];
				udb20_ID ++;
			}
		}
		// As in BGMDispProc, an odd key count gets a trailing comma so that a later Split yields
		// an even number of parts; three keys give "2,5,9,".
		if (((short)udb20_ID%2) == 1) {
			mDIdx_TST += ",";
		}
		// This overwrites whatever BGMDispProc left in the same slot.
		UDB.wkArea.wkAreaStr[0] = mDIdx_TST;
	}
	/// <summary>
	/// Returns "☆" when the battle records hold at least as many rows for species wsID as
	/// UDB20Monster holds variants for it, and an empty string otherwise. For example, 3 variants
	/// and 3 records give ☆, while 3 and 2 give none. A key found in neither array gives 0 ≤ 0 and
	/// so ☆.
	/// </summary>
	string MonsDataStar(short wsID) {
//** モンスター別の情報取得											  **//
//** 2015-07-22 CREATE                           **//
		string	wsMonsDataStar = string.Empty;
		short wsDA = 0;
		short mDAId_SU = 0;
		// Both counts scan whole arrays and count rows, not distinct variants, so repeated records
		// for one variant also raise the battle count.
		short wsDA3X = (short)UDB.UDB20Monster.ID.Length;
		short wsDA3X2 = (short)CDB.CDB11Toubatu.BatID.Length;
		// * UDB20モンスター図鑑の種類数
		for (short wsDI = 0; wsDI < wsDA3X; wsDI++) {
			// Counts every UDB20Monster row whose sID equals the key.
			if (UDB.UDB20Monster.sID[wsDI] == wsID) {
				wsDA++;
			}
		}
		// * 戦闘の種類数
		for (short wsDI2 = 0; wsDI2 < wsDA3X2; wsDI2++) {
			// Counts every battle record whose BatSID equals the key, with no test on BatID.
			if (CDB.CDB11Toubatu.BatSID[wsDI2] == wsID) {
				mDAId_SU++;
			}
		}
		// * 詳細情報を取得（☆付加作業）
		if (wsDA <= mDAId_SU) {
			wsMonsDataStar = "☆";
		}
		return wsMonsDataStar;
	}
}
