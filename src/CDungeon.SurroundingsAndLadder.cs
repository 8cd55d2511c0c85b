/*
 * Copies an 11 by 11 window of the current floor's map and flag data, centred on the party
 * position cPtXX/cPtYY, into the shared row arrays cMap00–cMap10 and cTuh00–cTuh10. It then works
 * out the front, back and side entries for the facing cPtMk and, unless told to stop, shows scene
 * objects by name to draw the window as edges, corners and floor squares. The row arrays and
 * cMapFr, cMapBc, cMapHH and cMapMH are class fields, so other members can read them after
 * DgnAroundData runs; optSW 1 fills them without touching the scene. The stair helpers share five
 * fixed up-object names and five down-object names: two of them set the objects' rotation, one
 * from cRttn and one from the facing, and the third shifts their lights diagonally. Every drawing
 * step looks objects up with GameObject.Find, so each named object must exist and be active, or
 * the access on the null result throws.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using static UDB;
using static CDB;

/// <summary>
/// ダンジョン画面
/// </summary>
/// <remarks>常設スクリプトのため、他から利用される変数および配列には値が代入されま
/// す。それ以外は、作業用に戻ります。</remarks>
public partial class CDungeon:MonoBehaviour
{
	//======================================================================
	// 周囲について
	//======================================================================
	private void DgnAroundData(short optSW)
	{
		// ０－１－１ 初期設定
		short   kkIncd = (short)Array.IndexOf( UDB30Map.FlrID, cPtFr );
		// The window starts five rows above the party (kkYY = cPtYY - 5). kkXX is an index into
		// the split row string, not a map x: the row data holds map x at field x + 2, so window
		// column 5 lands on the party's own x. Example: cPtXX 10 gives kkXX 7, and column 5 reads
		// field 12, which is x 10.
		short   kkXX   = (short)( cPtXX - 3 );
		short   kkYY   = (short)( cPtYY - 5 );
		string  dgnWkPt;

		// 移動先の場所の設定
		dgnWkPt = cPtFr + "," + cPtXX + "," + cPtYY;

		// ０－１－２ 隣のブロック
		if( 0 > kkIncd ){ return; }
		// Nothing is reported, fetched or drawn when the floor is not found in UDB30Map.FlrID or
		// the party lies outside 0..40 on either axis. The shared arrays then keep whatever the
		// previous call left in them.
		if( cPtXX <= -1 ){ return; }
		if( cPtXX >= 41 ){ return; }
		if( cPtYY <= -1 ){ return; }
		if( cPtYY >= 41 ){ return; }
		// Reports the position as "floor,x,y" to DgnWalkChk on Script_Assist2 through SendMessage
		// before any map data is read, so this runs even when optSW is 1.
		GameObject.Find( "Script_Assist2" ).SendMessage( "DgnWalkChk", dgnWkPt );

		//----------------------------------------------------------------------------------
		//--- ０－２ 周囲のデータ取得
		//----------------------------------------------------------------------------------
		// 配列の変数初期化
		cMap00 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		// Every row array is replaced with eleven empty strings first, so window cells outside
		// rows 0..40 or fields 2..42 stay empty. The edge and corner loops below treat an empty
		// map entry as nothing to draw.
		cTuh00 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cMap01 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cTuh01 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cMap02 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cTuh02 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cMap03 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cTuh03 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cMap04 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cTuh04 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cMap05 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cTuh05 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cMap06 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cTuh06 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cMap07 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cTuh07 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cMap08 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cTuh08 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cMap09 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cTuh09 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cMap10 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };
		cTuh10 = new string [] { "", "", "", "", "", "", "", "", "", "", "" };

		// ０－２－１ データ取得作業
		for( short cntY=0; cntY<11; cntY++ ){
			// Both row strings are split on commas and indexed by field, so each row must split
			// into at least 43 fields, because fields up to 42 are read.
			string [] svDgt = new string [43];
			string [] svDgc = new string [43];
			// Rows outside 0..40 are not fetched, which leaves that window row empty.
			if( kkYY>=0 && kkYY<=40 ){
				// The map row is looked up by the floor index, while the flag row is looked up by
				// the floor value cPtFr itself.
				svDgt = DgnYYDataGet( kkIncd, kkYY ).Split( new Char[]{','} );
				svDgc = DgnYYTouhGet( cPtFr, kkYY ).Split( new Char[]{','} );
				for( short cntX=0; cntX<11; cntX++ ){
					short kkXA = (short)( kkXX + cntX );
					// Fields 2..42 hold map x 0..40, and window column cntX covers x = cPtXX - 5 +
					// cntX. Any column past the map edge stays empty.
					if( kkXA >= 2 && kkXA <= 42 ){
						// Window row cntY is stored in the array pair with the same two-digit
						// number; row 5 is the party's own row.
						if( cntY==0 ){ cMap00[cntX]=svDgt[kkXA]; cTuh00[cntX]=svDgc[kkXA]; }
						if( cntY==1 ){ cMap01[cntX]=svDgt[kkXA]; cTuh01[cntX]=svDgc[kkXA]; }
						if( cntY==2 ){ cMap02[cntX]=svDgt[kkXA]; cTuh02[cntX]=svDgc[kkXA]; }
						if( cntY==3 ){ cMap03[cntX]=svDgt[kkXA]; cTuh03[cntX]=svDgc[kkXA]; }
						if( cntY==4 ){ cMap04[cntX]=svDgt[kkXA]; cTuh04[cntX]=svDgc[kkXA]; }
						if( cntY==5 ){ cMap05[cntX]=svDgt[kkXA]; cTuh05[cntX]=svDgc[kkXA]; }
						if( cntY==6 ){ cMap06[cntX]=svDgt[kkXA]; cTuh06[cntX]=svDgc[kkXA]; }
						if( cntY==7 ){ cMap07[cntX]=svDgt[kkXA]; cTuh07[cntX]=svDgc[kkXA]; }
						if( cntY==8 ){ cMap08[cntX]=svDgt[kkXA]; cTuh08[cntX]=svDgc[kkXA]; }
						if( cntY==9 ){ cMap09[cntX]=svDgt[kkXA]; cTuh09[cntX]=svDgc[kkXA]; }
						if( cntY==10 ){ cMap10[cntX]=svDgt[kkXA]; cTuh10[cntX]=svDgc[kkXA]; }
					}
				}
			}
			// Advances once per window row, including skipped rows, so row cntY always maps to y =
			// cPtYY - 5 + cntY.
			kkYY++;
		}

		//----------------------------------------------------------------------------------
		//--- ０－３ マス情報の取得
		//----------------------------------------------------------------------------------
		// ０－３－１ 現在位置のマス
		if( cPtMk==0 ){ cMapFr=cMap06[5]; cMapBc=cMap04[5]; cMapHH=cMap05[4]; cMapMH=cMap05[6]; }
		// Entry [5] of row 5 is the party's square, and the four entries one step away are the
		// edges around it. Facing 0 takes row 6 as front and row 4 as back, facing 1 the reverse,
		// facing 2 takes column 6 as front and facing 3 takes column 4. A cPtMk outside 0..3
		// leaves all four fields as they were.
		if( cPtMk==1 ){ cMapFr=cMap04[5]; cMapBc=cMap06[5]; cMapHH=cMap05[6]; cMapMH=cMap05[4]; }
		if( cPtMk==2 ){ cMapFr=cMap05[6]; cMapBc=cMap05[4]; cMapHH=cMap06[5]; cMapMH=cMap04[5]; }
		if( cPtMk==3 ){ cMapFr=cMap05[4]; cMapBc=cMap05[6]; cMapHH=cMap04[5]; cMapMH=cMap06[5]; }

		//----------------------------------------------------------------------------------
		// ０－３－２ 種別・ドア計の定数
		//----------------------------------------------------------------------------------
		if( cMapFr.Length >= 7 ){
			// Only a front entry of at least seven characters that starts with D is examined. A
			// DSn entry (kind 1) or DKn entry (kind 2) must hold a two-digit door number at index
			// 7, so it needs at least nine characters. When CDBSort.CDB22DoorChk returns 1, cMapFr
			// becomes plain "D"; any other result, or any other D code, keeps the full entry.
			if( cMapFr.Substring( 0, 1 ) == "D" ){
				short    kkZst=0, kkDor=0, kkChk=0;
				if( cMapFr.Substring( 0, 3 ) == "DSn" ){ kkZst=1; }
				if( cMapFr.Substring( 0, 3 ) == "DKn" ){ kkZst=2; }
				if( kkZst >= 1  &&  kkZst <= 2 ){
					// Example: an entry whose characters at indexes 7 and 8 are "04" gives door
					// number 4.
					kkDor = short.Parse( cMapFr.Substring( 7, 2 ) );
					kkChk = CDBSort.CDB22DoorChk( kkZst, kkDor );
					if( kkZst==1  &&  kkChk==1 ){ cMapFr="D"; }
					if( kkZst==2  &&  kkChk==1 ){ cMapFr="D"; }
				}
			}
		}

		//==================================================================================
		//--- １／１ｂ 無事終了
		//==================================================================================
		if( optSW == 1 ){ return; }
		// optSW 1, or element 30 of CDB50ETC.SW equal to 1, ends the call here with the shared
		// fields filled but the scene untouched. Both checks come after the door handling, so
		// cMapFr is already final.
		if( CDB.CDB50ETC.SW[30] == 1 ){ return; }

		//----------------------------------------------------------------------------------
		//--- １－１ 初期化
		//----------------------------------------------------------------------------------
		GameObject[] kkC1 = GameObject.FindGameObjectsWithTag( "DungeonEzyMap" ); int kkM1 = GameObject.FindGameObjectsWithTag( "DungeonEzyMap" ).Length;
		// Every object tagged DungeonEzyMap is hidden first, so the loops below only switch on
		// what should be seen. Tagged objects that the loops skip stay hidden.
		for( short kkZ=0; kkZ<kkM1; kkZ++ ){
			kkC1[kkZ].GetComponent<Renderer>().enabled = false;
		}
		GameObject.Find( "EzParty" ).GetComponent<Renderer>().enabled = true;
		// The party marker turns about z by facing: 0 gives 0°, 1 gives 180°, 2 gives 270° and 3
		// gives 90°. Any other facing keeps its last rotation.
		if( cPtMk==0 ){ GameObject.Find( "EzParty" ).transform.localRotation = Quaternion.Euler( 0f, 0f,   0f ); }
		if( cPtMk==1 ){ GameObject.Find( "EzParty" ).transform.localRotation = Quaternion.Euler( 0f, 0f, 180f ); }
		if( cPtMk==2 ){ GameObject.Find( "EzParty" ).transform.localRotation = Quaternion.Euler( 0f, 0f, 270f ); }
		if( cPtMk==3 ){ GameObject.Find( "EzParty" ).transform.localRotation = Quaternion.Euler( 0f, 0f,  90f ); }

		//----------------------------------------------------------------------------------
		//--- １－２ 手前を描く（ Ｙ座標に対する描写順 ）
		//----------------------------------------------------------------------------------
		string [] kkY00 = new string [] { "", "EzY00", "", "EzY10", "", "EzY20", "", "EzY30", "", "EzY40" };
		// Object names for the edges on even window rows: kkY0n serves row 2n, and odd column c
		// holds EzY followed by (c - 1) / 2 and n, so column 5 of row 4 is EzY22. Even columns are
		// blank because the corner loop handles them.
		string [] kkY01 = new string [] { "", "EzY01", "", "EzY11", "", "EzY21", "", "EzY31", "", "EzY41" };
		string [] kkY02 = new string [] { "", "EzY02", "", "EzY12", "", "EzY22", "", "EzY32", "", "EzY42" };
		string [] kkY03 = new string [] { "", "EzY03", "", "EzY13", "", "EzY23", "", "EzY33", "", "EzY43" };
		string [] kkY04 = new string [] { "", "EzY04", "", "EzY14", "", "EzY24", "", "EzY34", "", "EzY44" };
		string [] kkY05 = new string [] { "", "EzY05", "", "EzY15", "", "EzY25", "", "EzY35", "", "EzY45" };
		// Walks even rows 0..10 and odd columns 1..9. An entry is drawn only when its map entry is
		// non-empty and its flag entry is exactly "1".
		for( short cntA=0; cntA<=5; cntA++ ){
			for( short cntB=1; cntB<=9; cntB+=2 ){
				string kkA03 = "";
				string kkB03 = "";
				string kkC03 = "";
				if( cntA==0 && cMap00[cntB]!="" ){ kkA03 = kkY00[cntB]; kkB03 = cMap00[cntB]; kkC03 = cTuh00[cntB]; }
				if( cntA==1 && cMap02[cntB]!="" ){ kkA03 = kkY01[cntB]; kkB03 = cMap02[cntB]; kkC03 = cTuh02[cntB]; }
				if( cntA==2 && cMap04[cntB]!="" ){ kkA03 = kkY02[cntB]; kkB03 = cMap04[cntB]; kkC03 = cTuh04[cntB]; }
				if( cntA==3 && cMap06[cntB]!="" ){ kkA03 = kkY03[cntB]; kkB03 = cMap06[cntB]; kkC03 = cTuh06[cntB]; }
				if( cntA==4 && cMap08[cntB]!="" ){ kkA03 = kkY04[cntB]; kkB03 = cMap08[cntB]; kkC03 = cTuh08[cntB]; }
				if( cntA==5 && cMap10[cntB]!="" ){ kkA03 = kkY05[cntB]; kkB03 = cMap10[cntB]; kkC03 = cTuh10[cntB]; }
				if( kkA03!="" && kkC03=="1" ){
					short       kkSST=0, kkY42=0, kkY43=0;
					// Each drawn edge starts with the wall material and switches to EzDoor2 only
					// when its code ends up as "D". An entry that is already just "D" also gets
					// the door material.
					Material kkM3 = Resources.Load( "Kabe/EzWall2", typeof( Material ) ) as Material;
					// ドアチェック
					if( kkB03.Length >= 7 ){
						// These door rules differ from the front-square check: DSn becomes a door
						// only when CDB22DoorChk returns 1, DKn when it returns 0 or 1, and DSx
						// always. Any other result keeps the wall material.
						if( kkB03.Substring( 0, 3 ) == "DSn" ){ kkSST=1; }
						if( kkB03.Substring( 0, 3 ) == "DKn" ){ kkSST=2; }
						if( kkB03.Substring( 0, 3 ) == "DSx" ){ kkSST=3; }
						if( kkSST >= 1  &&  kkSST <= 2 ){
							kkY42 = short.Parse( kkB03.Substring( 7, 2 ) );
							kkY43 = CDBSort.CDB22DoorChk( kkSST, kkY42 );
						}
						if( kkSST==1  &&  kkY43==1 ){ kkB03="D"; }
						if( kkSST==2  &&  kkY43==1 ){ kkB03="D"; }
						if( kkSST==2  &&  kkY43==0 ){ kkB03="D"; }
						if( kkSST==3 ){ kkB03="D"; }
					}
					if( kkB03=="D" ){ kkM3 = Resources.Load( "Kabe/EzDoor2", typeof( Material ) ) as Material; }
					GameObject.Find( kkA03 ).GetComponent<Renderer>().material = kkM3;
					GameObject.Find( kkA03 ).GetComponent<Renderer>().enabled = true;
				}
			}
		}

		//----------------------------------------------------------------------------------
		//--- １－２ 横（右側）を描く（Ｘ座標に対する描写順）
		//----------------------------------------------------------------------------------
		string [] kkX00 = new string [] { "EzX00", "", "EzX10", "", "EzX20", "", "EzX30", "", "EzX40", "", "EzX50" };
		// Side edges sit on odd window rows 1..9 at even columns 0..10. kkX0n serves row 2n + 1,
		// and column c holds EzX followed by c / 2 and n, so column 4 of row 5 is EzX22.
		string [] kkX01 = new string [] { "EzX01", "", "EzX11", "", "EzX21", "", "EzX31", "", "EzX41", "", "EzX51" };
		string [] kkX02 = new string [] { "EzX02", "", "EzX12", "", "EzX22", "", "EzX32", "", "EzX42", "", "EzX52" };
		string [] kkX03 = new string [] { "EzX03", "", "EzX13", "", "EzX23", "", "EzX33", "", "EzX43", "", "EzX53" };
		string [] kkX04 = new string [] { "EzX04", "", "EzX14", "", "EzX24", "", "EzX34", "", "EzX44", "", "EzX54" };
		for( short cntA=0; cntA<=4; cntA++ ){
			for( short cntB=0; cntB<=10; cntB+=2 ){
				string kkA03 = "";
				string kkB03 = "";
				string kkC03 = "";
				if( cntA==0 && cMap01[cntB]!="" ){ kkA03=kkX00[cntB]; kkB03=cMap01[cntB]; kkC03=cTuh01[cntB]; }
				if( cntA==1 && cMap03[cntB]!="" ){ kkA03=kkX01[cntB]; kkB03=cMap03[cntB]; kkC03=cTuh03[cntB]; }
				if( cntA==2 && cMap05[cntB]!="" ){ kkA03=kkX02[cntB]; kkB03=cMap05[cntB]; kkC03=cTuh05[cntB]; }
				if( cntA==3 && cMap07[cntB]!="" ){ kkA03=kkX03[cntB]; kkB03=cMap07[cntB]; kkC03=cTuh07[cntB]; }
				if( cntA==4 && cMap09[cntB]!="" ){ kkA03=kkX04[cntB]; kkB03=cMap09[cntB]; kkC03=cTuh09[cntB]; }
				if( kkA03!="" && kkC03=="1" ){
					short       kkSST=0, kkY42=0, kkY43=0;
					// Uses the same wall and door rules as the front edges, but with the EzWall1
					// and EzDoor1 materials.
					Material kkM3 = Resources.Load( "Kabe/EzWall1", typeof( Material ) ) as Material;
					// ドアチェック
					if( kkB03.Length >= 7 ){
						if( kkB03.Substring( 0, 3 ) == "DSn" ){ kkSST=1; }
						if( kkB03.Substring( 0, 3 ) == "DKn" ){ kkSST=2; }
						if( kkB03.Substring( 0, 3 ) == "DSx" ){ kkSST=3; }
						if( kkSST >= 1  &&  kkSST <= 2 ){
							kkY42 = short.Parse( kkB03.Substring( 7, 2 ) );
							kkY43 = CDBSort.CDB22DoorChk( kkSST, kkY42 );
						}
						if( kkSST==1  &&  kkY43==1 ){ kkB03="D"; }
						if( kkSST==2  &&  kkY43==1 ){ kkB03="D"; }
						if( kkSST==2  &&  kkY43==0 ){ kkB03="D"; }
						if( kkSST==3 ){ kkB03="D"; }
					}
					if( kkB03=="D" ){ kkM3 = Resources.Load( "Kabe/EzDoor1", typeof( Material ) ) as Material; }
					GameObject.Find( kkA03 ).GetComponent<Renderer>().material = kkM3;
					GameObject.Find( kkA03 ).GetComponent<Renderer>().enabled = true;
				}
			}
		}

		//----------------------------------------------------------------------------------
		//--- １－３ 上部を描く
		//----------------------------------------------------------------------------------
		string [] kkZ00 = new string [] { "EzZ00", "", "EzZ10", "", "EzZ20", "", "EzZ30", "", "EzZ40", "", "EzZ50" };
		// Corner entries sit where both window indices are even. kkZ0n serves row 2n, and column c
		// holds EzZ followed by c / 2 and n. These objects keep their current material and are
		// only switched on.
		string [] kkZ01 = new string [] { "EzZ01", "", "EzZ11", "", "EzZ21", "", "EzZ31", "", "EzZ41", "", "EzZ51" };
		string [] kkZ02 = new string [] { "EzZ02", "", "EzZ12", "", "EzZ22", "", "EzZ32", "", "EzZ42", "", "EzZ52" };
		string [] kkZ03 = new string [] { "EzZ03", "", "EzZ13", "", "EzZ23", "", "EzZ33", "", "EzZ43", "", "EzZ53" };
		string [] kkZ04 = new string [] { "EzZ04", "", "EzZ14", "", "EzZ24", "", "EzZ34", "", "EzZ44", "", "EzZ54" };
		string [] kkZ05 = new string [] { "EzZ05", "", "EzZ15", "", "EzZ25", "", "EzZ35", "", "EzZ45", "", "EzZ55" };
		for( short cntA=0; cntA<=5; cntA++ ){
			for( short cntB=0; cntB<=10; cntB+=2 ){
				string kkA03 = "";
				string kkB03 = "";
				if( cntA==0 && cMap00[cntB]!="" ){ kkA03=kkZ00[cntB]; kkB03=cTuh00[cntB]; }
				if( cntA==1 && cMap02[cntB]!="" ){ kkA03=kkZ01[cntB]; kkB03=cTuh02[cntB]; }
				if( cntA==2 && cMap04[cntB]!="" ){ kkA03=kkZ02[cntB]; kkB03=cTuh04[cntB]; }
				if( cntA==3 && cMap06[cntB]!="" ){ kkA03=kkZ03[cntB]; kkB03=cTuh06[cntB]; }
				if( cntA==4 && cMap08[cntB]!="" ){ kkA03=kkZ04[cntB]; kkB03=cTuh08[cntB]; }
				if( cntA==5 && cMap10[cntB]!="" ){ kkA03=kkZ05[cntB]; kkB03=cTuh10[cntB]; }
				// Here kkB03 holds the flag entry, not the map entry; the map entry only has to be
				// non-empty.
				if( kkA03!="" && kkB03=="1" ){
					GameObject.Find( kkA03 ).GetComponent<Renderer>().enabled = true;
				}
			}
		}

		//----------------------------------------------------------------------------------
		//--- １－４ 床・天井を描く
		//----------------------------------------------------------------------------------
		string [] kkE00 = new string [] { "", "EzE00", "", "EzE10", "", "EzE20", "", "EzE30", "", "EzE40" };
		// Floor squares sit where both window indices are odd. kkE0n serves row 2n + 1, and odd
		// column c holds EzE followed by (c - 1) / 2 and n, so the party's own square is EzE22.
		string [] kkE01 = new string [] { "", "EzE01", "", "EzE11", "", "EzE21", "", "EzE31", "", "EzE41" };
		string [] kkE02 = new string [] { "", "EzE02", "", "EzE12", "", "EzE22", "", "EzE32", "", "EzE42" };
		string [] kkE03 = new string [] { "", "EzE03", "", "EzE13", "", "EzE23", "", "EzE33", "", "EzE43" };
		string [] kkE04 = new string [] { "", "EzE04", "", "EzE14", "", "EzE24", "", "EzE34", "", "EzE44" };
		for( short cntA=0; cntA<=4; cntA++ ){
			// cntB takes the values 1, 3, 5, 7 and 9, so every pass has an object name. Unlike the
			// other loops, the map entry may be empty here.
			for( short cntB=1; cntB<=10; cntB+=2 ){
				string kkA03 = "";
				string kkB03 = "";
				string kkC03 = "";
				short  kkY42 = 0;
				if( cntA==0 ){ kkA03=kkE00[cntB]; kkB03=cMap01[cntB]; kkC03=cTuh01[cntB]; }
				if( cntA==1 ){ kkA03=kkE01[cntB]; kkB03=cMap03[cntB]; kkC03=cTuh03[cntB]; }
				if( cntA==2 ){ kkA03=kkE02[cntB]; kkB03=cMap05[cntB]; kkC03=cTuh05[cntB]; }
				if( cntA==3 ){ kkA03=kkE03[cntB]; kkB03=cMap07[cntB]; kkC03=cTuh07[cntB]; }
				if( cntA==4 ){ kkA03=kkE04[cntB]; kkB03=cMap09[cntB]; kkC03=cTuh09[cntB]; }
				// EzFumei is the default material. It is used for every square whose flag is not
				// "1" and for flagged codes that match no case below, unless a B_ prefix has
				// already switched the default to dark.
				Material kkMs = Resources.Load( "Kabe/EzFumei", typeof( Material ) ) as Material;
				// A square whose flag is "1" but whose map entry is empty matches neither branch,
				// so it is not drawn.
				if( kkB03!="" && kkC03=="1" ){
					kkY42=(short)kkB03.Length;
					//────────────────────────────────────────────────
					//┃ 下線付きのブロックデータの処理
					//├───┬────────────────────────────────┐
					//| 図 | ( B_ )  → 闇路の部分をテクスチャして表示 |
					//───┴────────────────────────────────┘
					if( CMoji.HenUnderBarSearch( kkB03 )==1 ){
						string [] kkD1 = kkB03.Split( new Char[]{ '_' } );
						if( kkD1[0]=="B" ){
							kkMs = Resources.Load( "Kabe/EzDark", typeof( Material ) ) as Material;
							GameObject.Find( kkA03 ).GetComponent<Renderer>().material = kkMs;
							GameObject.Find( kkA03 ).GetComponent<Renderer>().enabled = true;
							kkB03 = kkD1[1];
							kkY42 = (short)kkB03.Length;
						}
					}
					//────────────────────────────────────────────────
					//┃ 先頭文字による処理（４文字以上）
					//├───┬────────────────────────────────┐
					//| Ｇ | 表示しない                       |
					//│ Ｎ | 選択位置                         |
					//| Ｗ | 続く３桁が奇数なら転送位置、偶数なら表示しない |
					//────────────────────────────────┘
					if( kkY42 >= 4 ){
						// Codes of four or more characters are sorted by their first letter. G
						// skips the square, and N collapses to "N". W reads the next three
						// characters, which must be digits for short.Parse: an odd number gives
						// the warp material and an even one skips the square. Example: "W013"
						// gives 13 % 2 = 1 and is drawn as a warp, while "W012" is skipped.
						string kkTp1 = kkB03.Substring( 0, 1 );
						string kkTp2 = kkB03.Substring( 1, 3 );
						// continue moves straight to the next square without touching this
						// object's renderer.
						if( kkTp1=="G" ){ continue; }
						if( kkTp1=="N" ){ kkB03="N"; }
						if( kkTp1=="W" ){ short kkTp3=(short)( short.Parse( kkTp2 ) % 2 ); if( kkTp3>=1 ){ kkB03="W"; } if( kkTp3==0 ){ continue; } }
					}
					//────────────────────────────────────────────────
					//┃ 地形の判別素材設定
					//├───┬────────────────────────────────┐
					//| □ | 天空                             |
					//│ ■ | 石                               |
					//| Ａ | 街                               |
					//│ Ｅ | テレべーター                     |
					//| ＋ | 上り                             |
					//│ － | 下り                             |
					//| Ｂ | 闇路                             |
					//│ Ｐ | 落とし穴（底）                   |
					//| Ｗ | 転送位置（誘い）                 |
					//│ Ｎ | 選択位置（区切り）               |
					//| Ｓ | 上昇気流                         |
					//├───┴────────────────────────────────┘
					//│ 以下の場合は何かの座標データが重なったものと認定し処理を終了▼
					//│ Ｋ、Ｍ、ＵＭ、ＳＭ、ＭＭ、ＨＭ
					//└──────────────────────────────────
					if( kkB03=="□" ){ kkMs = Resources.Load( "Kabe/EzSora",   typeof( Material ) ) as Material; }
					// A code that matches none of these keeps the current default material and is
					// still drawn. E and E01 to E04 all use the same elevator material.
					if( kkB03=="■" ){ kkMs = Resources.Load( "Kabe/EzStone",  typeof( Material ) ) as Material; }
					if( kkB03=="A" ){ kkMs = Resources.Load( "Kabe/EzTown",    typeof( Material ) ) as Material; }
					if( kkB03=="E" ){ kkMs = Resources.Load( "Kabe/EzEleva",   typeof( Material ) ) as Material; }
					if( kkB03=="+" ){ kkMs = Resources.Load( "Kabe/EzKidUp",   typeof( Material ) ) as Material; }
					if( kkB03=="-" ){ kkMs = Resources.Load( "Kabe/EzKidDw",   typeof( Material ) ) as Material; }
					if( kkB03=="B" ){ kkMs = Resources.Load( "Kabe/EzDark",    typeof( Material ) ) as Material; }
					if( kkB03=="P" ){ kkMs = Resources.Load( "Kabe/EzPit",     typeof( Material ) ) as Material; }
					if( kkB03=="W" ){ kkMs = Resources.Load( "Kabe/EzWarp",    typeof( Material ) ) as Material; }
					if( kkB03=="N" ){ kkMs = Resources.Load( "Kabe/EzNPC",     typeof( Material ) ) as Material; }
					if( kkB03=="S" ){ kkMs = Resources.Load( "Kabe/Ezchute",   typeof( Material ) ) as Material; }
					if( kkB03=="E01" ){ kkMs = Resources.Load( "Kabe/EzEleva", typeof( Material ) ) as Material; }
					if( kkB03=="E02" ){ kkMs = Resources.Load( "Kabe/EzEleva", typeof( Material ) ) as Material; }
					if( kkB03=="E03" ){ kkMs = Resources.Load( "Kabe/EzEleva", typeof( Material ) ) as Material; }
					if( kkB03=="E04" ){ kkMs = Resources.Load( "Kabe/EzEleva", typeof( Material ) ) as Material; }
					// These six codes skip drawing. After a B_ prefix, the dark square that was
					// already shown stays as it is.
					if( kkB03=="K"  ){ continue; }
					if( kkB03=="M"  ){ continue; }
					if( kkB03=="UM" ){ continue; }
					if( kkB03=="SM" ){ continue; }
					if( kkB03=="MM" ){ continue; }
					if( kkB03=="HM" ){ continue; }
					GameObject.Find( kkA03 ).GetComponent<Renderer>().material = kkMs;
					GameObject.Find( kkA03 ).GetComponent<Renderer>().enabled = true;
					//────────────────────────────────────────────────
				}
				// A square whose flag is not "1" is always drawn with EzFumei, whatever its map
				// entry, including the empty entries beyond the map edge.
				if( kkA03 != "" && kkC03 != "1" ){
					GameObject.Find( kkA03 ).GetComponent<Renderer>().material = kkMs;
					GameObject.Find( kkA03 ).GetComponent<Renderer>().enabled = true;
				}
			}
		}

	}

	//======================================================================
	// 階段機能
	//======================================================================
	// [501]縁台の向き
	private void DgnHashigoMuki()
	{
		// Turns each of the five up objects and five down objects whose renderer is enabled to the
		// y angle cRttn, with x at 0 and z at 180. Objects whose renderer is disabled keep their
		// old rotation.
		string [] kkArr1 = new string [] { "EvUp01-1", "EvUp02-1", "EvUp03-1", "EvUp04-1", "EvUp05-1" };
		string [] kkArr2 = new string [] { "EvDw01-1", "EvDw02-1", "EvDw03-1", "EvDw04-1", "EvDw05-1" };
		short   kkArrM = (short)kkArr1.Length;
		for( short cntA=0; cntA<kkArrM; cntA++ ){
			if( GameObject.Find( kkArr1[cntA] ).GetComponent<Renderer>().enabled ){
				GameObject.Find( kkArr1[cntA] ).transform.localRotation = Quaternion.Euler( 0f, cRttn, 180f );
			}
			if( GameObject.Find( kkArr2[cntA] ).GetComponent<Renderer>().enabled ){
				GameObject.Find( kkArr2[cntA] ).transform.localRotation = Quaternion.Euler( 0f, cRttn, 180f );
			}
		}
	}

	// [502]縁台の向き
	private void DgnHashigoMukiFormat()
	{
		// Uses the same visible-only rotation as DgnHashigoMuki, but the y angle comes from the
		// facing cPtMk instead of cRttn.
		string [] kkArr1 = new string [] { "EvUp01-1", "EvUp02-1", "EvUp03-1", "EvUp04-1", "EvUp05-1" };
		string [] kkArr2 = new string [] { "EvDw01-1", "EvDw02-1", "EvDw03-1", "EvDw04-1", "EvDw05-1" };
		short   kkArrM = (short)kkArr1.Length;
		float   kkRag  = 0f;
		// Converts the facing to a y angle: 0 gives 0, 1 gives 180, 2 gives 90 and 3 gives 270,
		// and any other value keeps 0. This pairing differs from the party marker's z angles,
		// where 2 gives 270 and 3 gives 90.
		if( cPtMk==1 ){ kkRag=180f; }
		if( cPtMk==2 ){ kkRag= 90f; }
		if( cPtMk==3 ){ kkRag=270f; }
		for( short cntA=0; cntA<kkArrM; cntA++ ){
			if( GameObject.Find( kkArr1[cntA] ).GetComponent<Renderer>().enabled ){
				GameObject.Find( kkArr1[cntA] ).transform.localRotation = Quaternion.Euler( 0f, kkRag, 180f );
			}
			if( GameObject.Find( kkArr2[cntA] ).GetComponent<Renderer>().enabled ){
				GameObject.Find( kkArr2[cntA] ).transform.localRotation = Quaternion.Euler( 0f, kkRag, 180f );
			}
		}
	}

	// [503]段差の灯りの位置
	private void DgnHashigoLight( short optSW, float LgtMov )
	{
		string [] kkArr1 = new string [] { "EvUp01-2", "EvUp02-2", "EvUp03-2", "EvUp04-2", "EvUp05-2" };
		string [] kkArr2 = new string [] { "EvDw01-2", "EvDw02-2", "EvDw03-2", "EvDw04-2", "EvDw05-2" };
		short   kkArrM = (short)kkArr1.Length;
		for( short cntA=0; cntA<kkArrM; cntA++ ){
			if( GameObject.Find( kkArr1[cntA] ).GetComponent<Light>().enabled ){
				Vector3   kkPS2 = GameObject.Find( kkArr1[cntA] ).transform.position;
				// Each shift adds to the current position and y is never changed, so repeated
				// calls add up, and nothing here returns the lights to where they started.
				if( optSW == 0 ){ kkPS2.x += LgtMov; kkPS2.z += LgtMov; }
				if( optSW == 1 ){ kkPS2.x += LgtMov; kkPS2.z -= LgtMov; }
				if( optSW == 2 ){ kkPS2.x -= LgtMov; kkPS2.z += LgtMov; }
				if( optSW == 3 ){ kkPS2.x -= LgtMov; kkPS2.z -= LgtMov; }
				GameObject.Find( kkArr1[cntA] ).transform.position = kkPS2;
			}
			if( GameObject.Find( kkArr2[cntA] ).GetComponent<Light>().enabled ){
				Vector3   kkPS3 = GameObject.Find( kkArr2[cntA] ).transform.position;
				if( optSW == 0 ){ kkPS3.x += LgtMov; kkPS3.z += LgtMov; }
				if( optSW == 1 ){ kkPS3.x += LgtMov; kkPS3.z -= LgtMov; }
				if( optSW == 2 ){ kkPS3.x -= LgtMov; kkPS3.z += LgtMov; }
				if( optSW == 3 ){ kkPS3.x -= LgtMov; kkPS3.z -= LgtMov; }
				GameObject.Find( kkArr2[cntA] ).transform.position = kkPS3;
			}
		}
	}
}
