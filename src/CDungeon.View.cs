/*
 * Rebuilds the 3D dungeon view from the text map of the current floor. DgnFormat walks every
 * object tagged DungeonCube, gives it a default scale or rotation chosen from the start of its
 * name, and hides it. It then switches off the event lights and calls DgnFormatCamera, which
 * places the camera and the light from the party's block coordinates cPtXX/cPtYY and facing cPtMk.
 * DgnView reads 41 comma-separated map rows for floor cPtFr and, cell by cell, shows the matching
 * ceiling, floor, wall and door objects, gives them materials, and moves marker objects into
 * place. DgnView only ever turns renderers on, so anything it does not touch stays as DgnFormat
 * left it.
 */
using System ;
using UnityEngine ;

//------------------------------------------------------------------------------
//	ダンジョン処理 [CDungeon.cs]
//==============================================================================
public partial class CDungeon : MonoBehaviour
{
	//**	通常メソッド ///////////////////////////////////////////////////////
	//------------------------------------------------------------------
	//	カスタムフォーマット
	//==================================================================
	private void DgnFormat()
	{
		//変数
		short			cCount = 0 ;					//カウンタ

		//消去、滑る床の反映と新規設定
		GameObject[]	objsA			= GameObject.FindGameObjectsWithTag("DungeonCube");	//指定タグのオブジェクト配列：床
		// The length comes from a second tag search, and it matches objsA only if no tagged object
		// appears or disappears between the two calls.
		int				objsALength		= GameObject.FindGameObjectsWithTag("DungeonCube").Length;	//指定タグのオブジェクトの長さ
		for (cCount = 0 ; cCount < objsALength ; cCount++)
		{
			// Every object first gets a flat 100x100x2 tile scale, and the prefix checks below
			// override it, so the last matching check wins.
			objsA[cCount].transform.localScale = new Vector3(100.0f,100.0f,2.0f) ;

			// Objects whose name starts with "B" become full 100-unit cubes; DgnView later moves
			// these B-objects into place as blocking walls.
			if( objsA[cCount].name.Substring(0,1) == "B" )
			{
				objsA[cCount].transform.localScale = new Vector3(100.0f,100.0f,100.0f) ;
			}

			// This length guard lets the Substring(0,6) check below run without going past the end
			// of the name, so names shorter than six characters keep only the tile or B scale.
			if( objsA[cCount].name.Length >= 6 )
			{
				// WX objects stay unrotated and WY objects turn 90 degrees about Y, so the two
				// sets stand at right angles; both become 2-unit-thick slabs below.
				if( objsA[cCount].name.Substring(0,2) == "WX" )//西
				{	objsA[cCount].transform.localRotation = Quaternion.Euler(0,0,0) ;	}
				if( objsA[cCount].name.Substring(0,2) == "WY" )//北
				{	objsA[cCount].transform.localRotation = Quaternion.Euler(0,90,0) ;	}

				if( objsA[cCount].name.Substring(0,2) == "WX" )//西
				{	objsA[cCount].transform.localScale = new Vector3(2.0f,100.0f,100.0f) ;	}
				if( objsA[cCount].name.Substring(0,2) == "WY" )//北
				{	objsA[cCount].transform.localScale = new Vector3(2.0f,100.0f,100.0f) ;	}

				// Event cubes are full cubes, while the EvDw and EvUp markers become smaller flat
				// plates.
				if( objsA[cCount].name.Substring(0,6) == "EvCube" )//キューブ
				{	objsA[cCount].transform.localScale = new Vector3(100.0f,100.0f,100.0f) ;	}

				if( objsA[cCount].name.Substring(0,4) == "EvDw" )//階段
				{	objsA[cCount].transform.localScale = new Vector3(40.0f,40.0f,2.0f) ;	}
				if( objsA[cCount].name.Substring(0,4) == "EvUp" )//階段
				{	objsA[cCount].transform.localScale = new Vector3(40.0f,100.0f,2.0f) ;	}
			}

			//非表示
			objsA[cCount].GetComponent<Renderer>().enabled = false ;
		}

		//EV表示Off
		GameObject.Find("EvUp01-2").GetComponent<Light>().enabled = false ;
		// These names are the same ones DgnView builds from its counters (EvUp0n-2 and EvDw0n-2
		// for n = 1 to 5, EvLight0 to EvLight9), so every marker light starts off and only the
		// ones DgnView places come back on.
		GameObject.Find("EvDw01-2").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvUp02-2").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvDw02-2").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvUp03-2").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvDw03-2").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvUp04-2").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvDw04-2").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvUp05-2").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvDw05-2").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvLight0").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvLight5").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvLight1").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvLight6").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvLight2").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvLight7").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvLight3").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvLight8").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvLight4").GetComponent<Light>().enabled = false ;
		GameObject.Find("EvLight9").GetComponent<Light>().enabled = false ;

		//カメラ設定
		DgnFormatCamera() ;
	}

	//------------------------------------------------------------------
	//	カスタム用カメラ設定
	//==================================================================
	private void DgnFormatCamera()
	{
		//パーティのいるブロック中心の座標取得
		short			tmpX	= (short)((cPtXX/2*100)+50) ;//X座標
		// When the coordinates are integers, /2 drops the odd half, so cPtXX = 5 and cPtYY = 7
		// give tmpX = 2*100+50 = 250 and tmpZ = 3*100+1 = 301. The camera starts at the block's
		// low-Z edge, centred on X.
		short			tmpZ	= (short)((cPtYY/2*100)+1) ;//Y座標
		float			rot		= 0 ;						//回転

		//方向別にカメラの位置を設定
		if( cPtMk == 1 )//東
		{	tmpZ += 100 ;
			// Each facing moves the camera to a different edge of the 100-unit block and yaws it
			// to look across the block. Facing 0 keeps the low-Z edge with no turn, and facing 1
			// moves it to the far Z edge, turned 180 degrees.
			rot = 180.0f ;
		}
		if( cPtMk == 2 )//南
		{	tmpX -= 50 ;
			tmpZ += 50 ;
			rot = 90.0f ;
		}
		if( cPtMk == 3 )//北
		{	tmpX += 50 ;
			tmpZ += 50 ;
			rot = 270.0f ;
		}

		//値設定：現在値
		cNowViewX		= tmpX ;
		// The current and next view positions start out equal.
		cNxtViewX		= tmpX ;
		cNowViewZ		= tmpZ ;
		cNxtViewZ		= tmpZ ;

		//ライト位置用
		short			lgtPosX	= (short)cNowViewX ;//X座標
		// The light is pushed 50 units from the camera back toward the block interior. For facing
		// 0 with the camera at (250,301), the light goes to (250,351), near the block centre.
		short			lgtPosZ	= (short)cNowViewZ ;//Y座標
		if( cPtMk == 0 )	{	lgtPosZ += 50 ;	}//南
		if( cPtMk == 1 )	{	lgtPosZ -= 50 ;	}//北
		if( cPtMk == 2 )	{	lgtPosX += 50 ;	}//東
		if( cPtMk == 3 )	{	lgtPosX -= 50 ;	}//西

		//ライト調整：標準はfogmode9でfarの値を40に設定
		//通常の明暗に戻す場合は、ここらへんを設定する
		GameObject.Find("DgnLight").GetComponent<Light>().range = 240.0f ;
		// These fixed range, intensity and spot-angle values are set before DgnLightPrc(0) runs,
		// so any light settings it applies come after them.
		GameObject.Find("DgnLight").GetComponent<Light>().intensity = 0.9f ;
		GameObject.Find("DgnLight").GetComponent<Light>().spotAngle = 90.0f ;
		DgnLightPrc(0) ;

		//実際のカメラを設定
		GameObject.Find("DgnCamera").transform.localRotation = Quaternion.Euler(0.00f,rot,0.00f) ;
		// Camera and light share the same yaw, and both sit at height 2.
		GameObject.Find("DgnLight").transform.localRotation = Quaternion.Euler(0.00f,rot,0.00f) ;
		GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX,+2.00f,cNowViewZ) ;
		GameObject.Find("DgnLight").transform.position = new Vector3(lgtPosX,+2.00f,lgtPosZ) ;
	}

	//------------------------------------------------------------------
	//	ビュー
	//==================================================================
	private void DgnView()
	{
		//変数
		short	iFr		= (short)Array.IndexOf( UDB.UDB30Map.FlrID , cPtFr ) ;	//ダンジョンID
		// IndexOf returns -1 when cPtFr is not a listed floor ID, and the guard below then leaves
		// the view untouched.
		short	iMtName	= 0 ;			//内部計算用
		// The marker counters start at 1 because the up and down marker names are numbered from
		// 01. The ceiling-light counter starts at 0 to match EvLight0.
		short	iCube	= 1 ;			//地図用：キューブ
		short	iLightN	= 0 ;			//地図用：ライトNo
		short	iWarpN	= 1 ;			//地図用：ワープNo
		// iCntB numbers the B-objects used as blocking walls, and iDoor is the next free slot in
		// cDoorNm.
		short	iCntB	= 0 ;			//地図用：B壁
		short	iDoor	= 0 ;			//地図用：扉
		string	objNm	= string.Empty ;	//地図用：オブジェクト名
		// This 43-element array is replaced by the Split result on every row, so its starting size
		// has no effect.
		string[]	YYData	= new string[43] ;
		short	iMax = 0 ;

		//ダンジョン指定がない時は抜けます
		if( iFr <= -1 ){	return ;	}


		//地図形式 YydtsvwxzYydtsvwxz
		// ０）空白：何もないブロック
		// １）文字：何かあるブロック
		// １）数字：？
		// _は無視する。

		for( short y = 0 ; y < 41 ; y++ )
		{
			//行データを配列代入
			YYData = DgnYYDataGet(iFr,y).Split( new Char[]{','} ) ;

			//配列の長さ
			iMax = (short)YYData.Length ;

			//行単位で配列を取得
			for( short x = 2 ; x < iMax ; x++ )
			{

				//初期化
				objNm = string.Empty ;

				// Map columns from index 2 onward are alternating wall and block cells, so (x-2)/2
				// is the block number. For x = 25 this gives 23/2 = 11, so "011" is trimmed to
				// "11"; for x = 7 it gives "02".
				string xx = "0"+(x-2)/2 ;//2桁にするための計算
				string yy = "0"+y/2 ;//2桁にするための計算
				short	lenxx	= (short)xx.Length ;
				short	lenyy	= (short)yy.Length ;
				short	autoMapSw	= 0 ;
				short	warpSw		= 0 ;
				short	floorSw		= 0 ;

				// Trimming the leading zero only when the string has three characters keeps both
				// xx and yy exactly two digits wide for the object names.
				if( lenxx >= 3 ){	xx = xx.Substring(1,2) ;	}
				if( lenyy >= 3 ){	yy = yy.Substring(1,2) ;	}

				//取得文字集合の変形
				iMtName = DgnMateIdxGet(x,y) ;

				// Cells where both x and y are odd hold block contents (ceiling, floor, markers).
				// Every other cell, including even-even corners, is handled by the wall and door
				// branch below.
				if( y%2 == 1 && x%2 == 1 )
				{
					//変数定義
					short	iLen = (short)YYData[x].Length ;//配列の長さ
					string	tmpC = string.Empty ;
					string	tmpP = string.Empty ;
					string	tmpK = string.Empty ;

					//_つき文字列のばあいは分割
					if( CMoji.HenUnderBarSearch(YYData[x]) == 1 )
					{
						// In a cell such as "B_xyz", the part before the underscore goes to tmpK
						// and the rest replaces the cell in YYData, so every later check sees only
						// the remainder.
						string[] tmpYYD = YYData[x].Split( new Char[]{'_'} ) ;
						tmpK = tmpYYD[0] ;
						YYData[x] = tmpYYD[1] ;
						iLen = (short)YYData[x].Length ;//配列の長さ
					}

					//モンスターグループ判定：この場所に来てモンスターを見つけると 99秒後 にスタート
					//グループ存在の判定
					//この処理は最初に通過するときが望ましい
					if( iLen >= 4 )
					{
						// A cell like "G012" turns on monSw[12], but only while CDB50ETC.SW[7] is
						// 1. DgnView clears that switch at its end, so group flags are set on just
						// one pass after something else raises it. The three characters must parse
						// as a number.
						tmpC = YYData[x].Substring(0,1) ;
						tmpP = YYData[x].Substring(1,3) ;
						if( tmpC == "G" && CDB.CDB50ETC.SW[7] == 1 )
						{
							short	vind = short.Parse(tmpP) ;
							KDB.monSw[vind] = 1 ;//表示オン
						}
					}

					// ０）空白：何もないブロック
					// A）？
					// B）薄いブルー壁
					// K）？
					// P）？
					// M）？
					// S）？
					// UM）？
					// SM）？
					// HM）？
					// MM）？
					// G）グループ配置
					// W）ワープ ; 今後わかる可能性もありそう
					// N）床模様
					// _B : 消去壁
					if( YYData[x] == string.Empty || YYData[x] == "A" || YYData[x] == "B" || YYData[x] == "K" || YYData[x] == "P" || YYData[x] == "M" || YYData[x] == "S" || YYData[x] == "UM" || YYData[x] == "SM" || YYData[x] == "HM" || YYData[x] == "MM" || tmpC == "G" || tmpC == "W" || tmpC == "N" || tmpK == "B" )
					{//天井：元テクスチャーをはり付け

						//objNm : コード名 = 天井
						objNm = "T"+xx+yy ;

						//テクスチャー設定 : GameObject.Findを使用し、ヒエラルキーから探す　ヒエラルキーのm_Materialsは不使用になる
						Material iMt = Resources.Load( vMtName40[iMtName] , typeof(Material) ) as Material ;
						// Ceiling objects are named "T"+xx+yy and floor objects "Y"+xx+yy, with x
						// first; the block at x = 3, y = 1 uses T0000 and Y0000.
						GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;

						//表示
						GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;

						//　床
						//objNm ： コード名 = 床
						objNm = "Y"+xx+yy ;

						//壁(N)
						if( tmpC == "N" )
						{   iMt = Resources.Load( vMtName37[iMtName] , typeof(Material) ) as Material ;	}
						//壁以外
						if( tmpC != "N" )
						{   iMt = Resources.Load( vMtName30[iMtName] , typeof(Material) ) as Material ;	}

						// "N" blocks take their floor material from vMtName37 and all others from
						// vMtName30.
						GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;

						//表示
						GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;
					}

					// 上り階段
					// E01 : D01_リーフ
					// E02 : D08_山の神殿
					// E03 : D08_山の神殿
					// E04 : D20_PW-2 Coliseumn
					if( YYData[x] == "E01" || YYData[x] == "E02" || YYData[x] == "E03" || YYData[x] == "E04" )
					{
						//objName
						objNm = "T"+xx+yy ;

						//テクスチャーマップ
						Material iMt = Resources.Load( vMtName45[iMtName] , typeof(Material) ) as Material ;

						//階段テクスチャーは特有のものをはる
						if( YYData[x] == "E01" && cPtFr == 6 ){ iMt = Resources.Load( vMtName40[iMtName] , typeof(Material) ) as Material ;	}
						// Each stair code keeps the stair ceiling (vMtName45) except on one
						// particular floor, where the plain ceiling from vMtName40 is used
						// instead.
						if( YYData[x] == "E02" && cPtFr == 7 ){ iMt = Resources.Load( vMtName40[iMtName] , typeof(Material) ) as Material ;	}
						if( YYData[x] == "E03" && cPtFr == 7 ){ iMt = Resources.Load( vMtName40[iMtName] , typeof(Material) ) as Material ;	}
						if( YYData[x] == "E04" && cPtFr == 18 ){ iMt = Resources.Load( vMtName40[iMtName] , typeof(Material) ) as Material ;	}

						GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;

						//表示
						GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;

						//　床
						//objNm
						objNm = "Y"+xx+yy ;

						//テクスチャマップ：基本は階段を使用する
						iMt = Resources.Load( vMtName35[iMtName] , typeof(Material) ) as Material ;

						//階段テクスチャーは特有のものをはる
						if( YYData[x] == "E01" && cPtFr == 1 ){ iMt = Resources.Load( vMtName30[iMtName] , typeof(Material) ) as Material ;	}
						// In the same way, each code uses the stair floor (vMtName35) except on a
						// different particular floor, which gets the plain floor from vMtName30.
						if( YYData[x] == "E02" && cPtFr == 11 ){ iMt = Resources.Load( vMtName30[iMtName] , typeof(Material) ) as Material ;	}
						if( YYData[x] == "E03" && cPtFr == 16 ){ iMt = Resources.Load( vMtName30[iMtName] , typeof(Material) ) as Material ;	}
						if( YYData[x] == "E04" && cPtFr == 25 ){ iMt = Resources.Load( vMtName30[iMtName] , typeof(Material) ) as Material ;	}

						GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;

						//表示
						GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;
					}

					// 消去壁
					// 透明壁はもともとないので、換わりに黒壁を就ける
					// １）_B→0
					// ２）B→0
					if( YYData[x] == "B" || tmpK == "B" )
					{
						//objname
						string	vObj = string.Empty ;
						// "B" and a "B" prefix also match the first branch, so objNm here still
						// holds the "Y" floor name just set. The blocking wall is moved over that
						// floor tile at height 30.
						Vector3	wotemp = GameObject.Find(objNm).transform.position ;

						//++--：2桁
						if( iCntB <= 9 ){	vObj = "B00"+iCntB ;	}
						// The numeric suffix is padded to three digits, giving B000 to B009 and
						// then B010 onward, in the order the B cells appear in the scan.
						if( iCntB >= 10 ){	vObj = "B0"+iCntB ;		}

						GameObject.Find(vObj).transform.position = new Vector3(wotemp.x, 30.0f, wotemp.z);

						//テクスチャマップ : 壁テクスチャ
						GameObject.Find(vObj).GetComponent<Renderer>().material = Resources.Load( "Kabe/BlackOnly" , typeof(Material) ) as Material ;

						//表示
						GameObject.Find(vObj).GetComponent<Renderer>().enabled = true;

						//配列更新
						iCntB ++ ;
					}

					// 二重床
					// 二重ブリッジ先の床
					// １）_+→0
					// ２）+→0
					if( YYData[x] == "+" )
					{
						//objName
						objNm = "T"+xx+yy ;

						//テクスチャー設定
						Material iMt = Resources.Load( vMtName45[iMtName] , typeof(Material) ) as Material ;
						// A "+" block gets the stair ceiling and a plain floor, and warpSw makes
						// the end of this iteration place an up marker here.
						GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;

						//表示
						GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;

						//　床
						//objName
						objNm = "Y"+xx+yy ;

						//テクスチャー設定
						iMt = Resources.Load( vMtName30[iMtName] , typeof(Material) ) as Material ;
						GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;

						//表示
						GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;

						//カウント
						warpSw ++ ;
					}

					// ？
					// PW-2 二重床
					if( YYData[x] == "-" )
					{
						//objName
						objNm = "T"+xx+yy ;

						//テクスチャー設定
						Material iMt = Resources.Load( vMtName40[iMtName] , typeof(Material) ) as Material ;
						// A "-" block gets a plain ceiling and the stair floor, and floorSw makes
						// the end of this iteration place a down marker here.
						GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;

						//表示
						GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;

						//　床
						//objName
						objNm = "Y"+xx+yy ;

						//テクスチャー設定
						iMt = Resources.Load( vMtName35[iMtName] , typeof(Material) ) as Material ;
						GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;

						//表示
						GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;

						//カウント
						floorSw ++ ;
					}

					// 自動ハイライトマッピング用
					// A) ダンジョン１マーメイドフォールの特殊壁
					// １）A情報あり
					// ２）ダンジョンNO1
					// ３）最上位４文字だけのこす
					// ５）変数LightNにより$EvLight$とを合わせて変数を作る
					// ６）ダンジョンNo7
					if( YYData[x] == "A" && cPtFr == 1 )
					{		autoMapSw = 1 ;	}
					// Only "A" cells on floors 1 and 7 get a highlight light and cube.
					if( YYData[x] == "A" && cPtFr == 7 )
					{		autoMapSw = 1 ;	}
				}
				else
				{
					//東西南北壁と扉
					//YYDataCS取得 つぎの壁　　例　─,  2桁、2桁

					//１）─：東西壁
					//２）│：南北壁
					//３）D：扉
					//４）DSn：扉
					//５）DKn：扉
					//６）DSn：扉
					//７）その他
					string	t5 = YYData[x] ;
					// An empty cell keeps t5 empty and matches none of the wall or door tests.
					if( YYData[x].Length >= 1 )
					{	t5 = YYData[x].Substring(0,1) ;		}//１文字目

					//１）
					if( t5 == "─" )
					{
						//配置場所
						objNm = "WY"+yy+xx ;

						//テクスチャー
						Material iMt = Resources.Load( vMtName10[iMtName] , typeof(Material) ) as Material ;
						// Wall names put yy before xx, the reverse of the T and Y block names.
						GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;

						//表示
						GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;
					}
					//２）
					if( t5 == "│" )
					{
						//配置場所
						objNm = "WX"+yy+xx ;

						//テクスチャー
						Material iMt = Resources.Load( vMtName10[iMtName] , typeof(Material) ) as Material ;
						GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;

						//表示
						GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;
					}
					//３）
					//４）
					if( YYData[x].Length == 1 && YYData[x] == "D" )
					{
						//配置場所
						if( (x+2)%2 == 0 ){	objNm = "WX"+yy+xx ;	}
						if( (x+2)%2 == 1 ){	objNm = "WY"+yy+xx ;	}

						//テクスチャー
						Material iMt = Resources.Load( vMtName20[iMtName] , typeof(Material) ) as Material ;
						GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;

						//表示
						GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;

						//配列
						cDoorNm[iDoor] = objNm ;	iDoor ++ ;
					}
					//６）
					if( YYData[x].Length >= 7 && YYData[x].Substring(0,1) == "D" )
					{
						// doorD is 1 for "DSn", 2 for "DKn" and 3 for "DSx". Types 1 and 2 look up
						// their lock state, and type 3 is drawn as a door with no lookup.
						short doorD		= 0 ;
						short doorNo	= 0 ;
						short doorChk	= 0 ;

						//開戸
						if( YYData[x].Substring(0,3) == "DSn" ){	doorD = 1 ;	}
						if( YYData[x].Substring(0,3) == "DKn" ){	doorD = 2 ;	}

						//外壁
						if( YYData[x].Substring(0,3) == "DSx" ){	doorD = 3 ;	}

						//ドアの解除状況と施錠を取得
						if( doorD <= 2 )
						{
							// The door number is the two characters at zero-based positions 7 and
							// 8, so the cell needs at least nine characters for this Substring.
							doorNo = short.Parse(YYData[x].Substring(7,2)) ;
							doorChk = CDBSort.CDB22DoorChk(doorD,doorNo) ;

							//配置場所
							if( (x+2)%2 == 0 ){	objNm = "WX"+yy+xx ;	}
							if( (x+2)%2 == 1 ){	objNm = "WY"+yy+xx ;	}

							//テクスチャーマップ
							Material iMt = Resources.Load( vMtName20[iMtName] , typeof(Material) ) as Material ;
							Material iMt2 = Resources.Load( vMtName10[iMtName] , typeof(Material) ) as Material ;

							//ナンバー１　開戸　デフォは解除
							if( doorD == 1 && doorChk == 0 )	//ナンバー１　開戸　解除
							{	GameObject.Find(objNm).GetComponent<Renderer>().material = iMt2;	}
							if( doorD == 1 && doorChk == 1 )	//ナンバー１　開戸　施錠
							{	GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;		}

							//ナンバー２　開戸　閉鎖壁デフォは施錠
							if( doorD == 2 && doorChk == 1 )	//ナンバー２　閉戸　施錠
							{	GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;		}
							if( doorD == 2 && doorChk == 0 )	//ナンバー２　閉戸　解除
							{	GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;		}

							//表示
							GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;

							//配列
							cDoorNm[iDoor] = objNm ;	iDoor ++ ;
						}

						//ナンバー３　外壁
						if( doorD == 3 )
						{
							//配置場所
							if( (x+2)%2 == 0 ){	objNm = "WX"+yy+xx ;	}
							if( (x+2)%2 == 1 ){	objNm = "WY"+yy+xx ;	}

							//テクスチャー
							Material iMt = Resources.Load( vMtName20[iMtName] , typeof(Material) ) as Material ;
							GameObject.Find(objNm).GetComponent<Renderer>().material = iMt;

							//表示
							GameObject.Find(objNm).GetComponent<Renderer>().enabled = true;

							//配列
							cDoorNm[iDoor] = objNm ;	iDoor ++ ;
						}
					}
				}

				//自動マッピングスイッチ
				if( autoMapSw == 1 )
				{
					//自動マッピングオブジェクト
					string	EvLighoNm = "EvLight"+iLightN ;
					// Each highlighted block takes the next EvLight and EvCube pair, starting from
					// 0.
					string	EvCubeNm = "EvCube"+iLightN ;

					//x y 座標
					float	plgtX		= float.Parse(xx+"50") ;
					// Adding "50" to the two-digit block number gives the block centre, so xx =
					// "03" parses as 350, which is 3*100+50. The light is placed 40 units up and
					// the cube 20 units down.
					float	plgtY		= float.Parse(yy+"50") ;

					//配置
					GameObject.Find(EvLighoNm).transform.position = new Vector3(plgtX,+40.000f,plgtY) ;
					GameObject.Find(EvCubeNm).transform.position = new Vector3(plgtX,-20.000f,plgtY) ;

					//ライト ON
					GameObject.Find(EvLighoNm).GetComponent<Light>().enabled = true ;
					GameObject.Find(EvCubeNm).GetComponent<Renderer>().enabled = true ;

					//データ更新
					iLightN ++ ;	//更新
				}

				//ワープ用
				if( warpSw == 1 )
				{
					//自動マッピングオブジェクト
					string	EvLighoNm	= "EvUp0"+iWarpN+"-2" ;		//上矢印
					// Up markers are numbered from 1 in scan order. The light goes at height 40,
					// and the cube goes at height 80 with the ladder material.
					string	EvCubeNm	= "EvUp0"+iWarpN+"-1" ;		//上立方体

					//x y 座標
					float	plgtX		= float.Parse(xx+"50") ;
					float	plgtY		= float.Parse(yy+"50") ;

					//混ぜマテリアル
					Material iMt		= Resources.Load( "Kabe/d9Hasigo1" , typeof(Material) ) as Material ;

					//配置
					GameObject.Find(EvLighoNm).transform.position = new Vector3(plgtX,40.0f,plgtY) ;
					GameObject.Find(EvCubeNm).transform.position = new Vector3(plgtX,80.0f,plgtY) ;

					//ライト ON
					GameObject.Find(EvLighoNm).GetComponent<Light>().enabled = true ;
					GameObject.Find(EvCubeNm).GetComponent<Renderer>().enabled = true ;

					//マテリアル設定
					GameObject.Find(EvCubeNm).GetComponent<Renderer>().material = iMt;

					//データ更新
					iWarpN ++ ;	//更新
				}

				//二層床用
				if( floorSw == 1 )
				{
					//自動マッピングオブジェクト
					string	EvLighoNm	= "EvDw0"+iCube+"-2" ;		//下矢印
					// Down markers follow the same numbering. The light goes at height -20 and the
					// cube at -10, with the second ladder material.
					string	EvCubeNm	= "EvDw0"+iCube+"-1" ;		//下立方体

					//x y 座標
					float	plgtX		= float.Parse(xx+"50") ;
					float	plgtY		= float.Parse(yy+"50") ;

					//混ぜマテリアル
					Material iMt		= Resources.Load( "Kabe/d9Hasigo2" , typeof(Material) ) as Material ;

					//配置
					GameObject.Find(EvLighoNm).transform.position = new Vector3(plgtX,-20.0f,plgtY) ;
					GameObject.Find(EvCubeNm).transform.position = new Vector3(plgtX,-10.0f,plgtY) ;

					//ライト ON
					GameObject.Find(EvLighoNm).GetComponent<Light>().enabled = true ;
					GameObject.Find(EvCubeNm).GetComponent<Renderer>().enabled = true ;

					//マテリアル設定
					GameObject.Find(EvCubeNm).GetComponent<Renderer>().material = iMt;

					//データ更新
					iCube ++ ;	//更新
				}
			}
		}

		//グループSW
		CDB.CDB50ETC.SW[7] = 0 ;

		// 上下移動の処理
		DgnHashigoMukiFormat() ;

		//上階段で表示のため、変更
		if( cPtFr == 6 && cPtYY >= 23 )
		{
			// On floor 6 with cPtYY at 23 or more, a visible WY1117 wall is repainted with door
			// material index 2, chosen directly rather than through DgnMateIdxGet, unless the
			// wireframe switch is 1.
			if( KDB.WireFrameSW != 1 && GameObject.Find("WY1117").GetComponent<Renderer>().enabled )
			{	//テクスチャー設定
				Material iMt = Resources.Load( vMtName20[2] , typeof(Material) ) as Material ;
				GameObject.Find("WY1117").GetComponent<Renderer>().material = iMt;
			}
		}
	}
}
