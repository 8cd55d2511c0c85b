/*
 * Prepares the dungeon exploration screen. The partial CDungeon declares its state fields, button
 * rectangles, wall material paths and map buffers, and Start fills them from the shared static
 * stores CDB, KDB and UDB. Start finds the active party by its ID, copies its floor, mark and
 * coordinates into both the current and the before-move fields, and consumes the values handed
 * over in UDB.Matagi. It reloads the databases when UDBReadSW is 0, and sets frame rate, audio,
 * speeds, cameras and GUI text. It then builds the view and route data, and ends with the optional
 * auto save and first-time help.
 */
using UnityEngine;
using System;

public partial class CDungeon : MonoBehaviour {

	/// <summary>
	/// Public, so Unity assigns them in the inspector; Start does not read either style.
	/// </summary>
	public GUIStyle NonSty ;
	public GUIStyle AndSty ;
	
	short 	CtrlSW		;	//Ctrlマークを表示中か
	/// <summary>
	/// Start sets this to 801, or to 122 when CDB.CDB50ETC.SW[8] holds -99 or less, so the first
	/// frames begin in one of those two states.
	/// </summary>
	short	EnterSW		;	//ENTER：0＝移動中・ドア発見確認のCubeも、100：200：300：800で走査みたいなことをする
	short	EnterCnt	;	//GUIのOKが押された時のEnter(Select).cs（親：最初に戻る）に戻すまでのカウント用
	short	BtKeyRes	;	//EcapeGUIで「OK」が選択された時に、1を入れるカウンタ
	short	Inkey		;	//押下状態チェック用
	short	SendZero	;	//NoActiveでも処理をしてしまう対策
	float 	TwTime		;	//イベント表示までのタイム

	/// <summary>
	/// cPtID comes from CDB.CDB50ETC.SW[03] in Start, and cPtIx is its position in
	/// CDB.CDB05Syozoku.PTID. cPtIx indexes every per-party array read there, so an ID missing from
	/// PTID gives -1 and those lookups fail.
	/// </summary>
	short	cPtID	;	//部隊ID
	short	cPtIx	;	//部隊の所属Index
	short	cPtFr	;	//現在のフロアID
	short	cPtMk	;	//現在のMAPのMARK
	short	cPtXX	;	//現在パーティのX座標
	short	cPtYY	;	//現在パーティのY座標
	/// <summary>
	/// Start gives the three before-move fields the same values as the current ones, so before and
	/// after positions match until the first move.
	/// </summary>
	short	BfPtMk	;	//移動前のMAPのMARK
	short	BfPtXX	;	//移動前パーティのX座標
	short	BfPtYY	;	//移動前パーティのY座標

	short	GenSW	;	//現在（リセット前）のMatagi.GenintのTOUBAに、ダンジョン名称：GenToubを入れる・入っている＋メガネ状態
						//たまに別のスイッチも持ってくる！？（そっちに状態入れている）
						//メガネ1かメガネ1Dの時はこれ０
	short	GenToub	;	//タリスマンの起動状態
	short	GenXX	;	//MatagiクラスのX座標
						//メガネ1の時に、ダンジョンの詳細図面に切替える時に、現在座標を記録しておく場所(渡しっぱなしは駄目なんだって)
	short	GenYY	;	//MatagiクラスのY座標
	short	GenIx	= - 1 ;	//CrossScrollView用

	short	KeySuccess	;	//移動フラグ　1で移動成功
	short	KeyRound	;	//周回ずれ調整　10000で調整して、移動完了
	short	KeyRoundMv	;	//移動が終わったかチェック用
	short	cEvNo	;	//フロアイベントで、KDB.dFrm10KeyEx2Cに足りない数字
						//１０を回収してそれ以外がここに入る	15・・・？　ＤＢ設定
						//スイッチで決まってる真ん中の地図のイベントNO

	short	ElevatorOk	;	//エレベーター稼働状態
	short	ElevatorID	;	//稼働時のIDを覚えておく

	short	DgnOutSW	= 1		;	//初期値を1にしているが、OnlinePlay3で書き換えている。つなぎのはずだが・・・
									//メニュー画面でのアウト状態変化用
	
	float	cNowViewX	;	//現在の座標
	float	cNowViewZ	;	//現在の座標
	float	cNxtViewX	;	//移動先の座標
	float	cNxtViewZ	;	//移動先の座標
	float	cIteViewX	;	//移動中の座標
	float	cIteViewZ	;	//移動中の座標
	float	cRttn		;	//回転
	float	cNxtRttn	;	//回転先の角度

	short	cYrgSW		;	//0で動いている、１で止まっている
	
	short	cFootStmp	;	//0はスタンプ押さない。１で移動終了した時にスタンプ押す

	short	cDrpWater	;	//水滴が落ちてくる
	float	cCmUpDown	;	//垂直視点

	float	ySiten		;
	float	ySyuten		;
	float	yMove		;
	short	ySldCmp		;
	short	ySldMap		;
	short	ySldMove	;
	short	ySldTwet	;
	short	SldSW		;
	float	XSiten		;
	float	XSyuten		;
	float	XMove		;
	short	XSldMap		;

	bool	mouseSW		= true	;	//マウスの移動が可能か
	/// <summary>
	/// The default of 4 is replaced in Start by KDB.DgnMoveSW, or by its mapped value on the
	/// low-performance setting; cSnSp follows the same rule with KDB.DgnSenkSW.
	/// </summary>
	short	cMvSp		= 4	;	//移動スピードをキーとiPhoneで変える
	short	cSnSp		= 4	;	//回転スピードをキーとiPhoneで変える

	/// <summary>
	/// Start fills this from UDB.wkArea.wkAreaStr[4] only when UDB.DebugSW is true.
	/// </summary>
	string  DebugStr    = string.Empty;

	/// <summary>
	/// The elements of these two arrays start as null, unlike the cMap and cTuh rows, which are
	/// created holding empty strings.
	/// </summary>
	string[] cDoorNm	= new string[100] ;	//ドアの名称
	string[] cEventNm	= new string[10]  ;	//イベントの名称

	Vector2 GDe1Ps		= new Vector2(480f ,575f) ;	//オン時のドア文字表示場所
	Vector2 GDe2Ps		= new Vector2(375f ,315f) ;	//オン時のドア文字表示場所
	Vector2 GDe3Ps		= new Vector2(585f ,315f) ;	//オン時のドア文字表示場所

	Vector2 GHa1Ps		= new Vector2(480f ,523f) ;	//オン時の配置文字表示場所
	Vector2 GHa2Ps		= new Vector2(375f ,355f) ;	//オン時の配置文字表示場所
	Vector2 GHa3Ps		= new Vector2(585f ,355f) ;	//オン時の配置文字表示場所

	/// <summary>
	/// Start applies GMonPs and Ginfo1 to Ginfo3 to GtMoon and GtInfo01 to GtInfo03 through
	/// CPositionSet.GUItextPositionSetTantai. The three info lines sit 12 units apart.
	/// </summary>
	Vector2 GMonPs		= new Vector2(728f, 586f) ;	//カットイン表示場所
	Vector2 Ginfo1		= new Vector2(560f ,250f) ;	// 情報表示の場所1
	Vector2 Ginfo2		= new Vector2(560f ,262f) ;	// 情報表示の場所2
	Vector2 Ginfo3		= new Vector2(560f ,274f) ;	// 情報表示の場所3
	Vector2 GEncut		= new Vector2(480f ,420f) ;	//オン時のEnter文字表示場所
	Vector2 GTrMsg		= new Vector2(480f ,438f) ;	//オン時のTreasure文字表示場所

	//ボタン類、ＴＲトレ、イベント確認
	float[] CllCmp	= new float[] { 380f, 340f, 200f ,80f   ,0,0,0,0 } ;	//ミニマップの始点
	/// <summary>
	/// Each rectangle array holds eight floats: four set values followed by four slots that start
	/// at zero.
	/// </summary>
	float[] CllMap	= new float[] { 669 ,84     ,122 ,122   ,0,0,0,0 } ;	//階層図
	float[] CllMp2	= new float[] { 731 ,84     ,60 ,122   ,0,0,0,0 } ;	//地図メニュー
	float[] EzySta	= new float[] { 175 ,425    ,610 ,200   ,0,0,0,0 } ;	//パーティステータス

	float[] BDe1Ps	= new float[] { 270f, 300f, 210f ,80f   ,0,0,0,0 } ;	//自動生成場所　ドアIDのボタン
	float[] BDe2Ps	= new float[] { 480f, 300f, 210f ,80f   ,0,0,0,0 } ;	//自動生成場所　ドアIDのボタン
	float[] BHa1Ps	= new float[] { 270f, 260f, 210f ,80f   ,0,0,0,0 } ;	//自動生成場所　配置文字のボタン
	float[] BHa2Ps	= new float[] { 480f, 260f, 210f ,80f   ,0,0,0,0 } ;	//自動生成場所　配置文字のボタン

	float[] CllMv1	= new float[] { 230f, 0f, 439f, 206f    ,0,0,0,0 } ;	//移動ボタン左
	float[] CllMv2	= new float[] { 230f, 206f, 577f, 134f  ,0,0,0,0 } ;	//移動ボタン右

	//脱出時
	float[] YukoB1	= new float[] { 270f, 140f, 420f ,80f   ,0,0,0,0 } ;	//脱出　脱出する
	float[] YukoB2	= new float[] { 270f, 220f, 420f ,80f   ,0,0,0,0 } ;	//脱出　脱出しない
	float[] YukoB3	= new float[] { 270f, 300f, 420f ,80f   ,0,0,0,0 } ;	//脱出　キャンセルする

	/// <summary>
	/// The seven escape rows share x 270, 420 and 80, and step down 80 units each, from 65 to 545.
	/// </summary>
	float[] YukoNg1	= new float[] { 270f, 65f, 420f ,80f    ,0,0,0,0 } ;	//脱出　入り口・開ける
	float[] YukoNg2	= new float[] { 270f, 145f, 420f ,80f   ,0,0,0,0 } ;	//脱出　入り口・開けない
	float[] YukoNg3	= new float[] { 270f, 225f, 420f ,80f   ,0,0,0,0 } ;	//脱出　移動・開ける
	float[] YukoNg4	= new float[] { 270f, 305f, 420f ,80f   ,0,0,0,0 } ;	//脱出　移動・開けない
	float[] YukoNg5	= new float[] { 270f, 385f, 420f ,80f   ,0,0,0,0 } ;	//脱出　キャンセルする
	float[] YukoNg6	= new float[] { 270f, 465f, 420f ,80f   ,0,0,0,0 } ;	//脱出　最初に巻き戻る
	float[] YukoNg7	= new float[] { 270f, 545f, 420f ,80f   ,0,0,0,0 } ;	//脱出　失敗して、並び替え



	//鍵穴
	float[] KeyDrB1	= new float[] { 180f, 63f, 280f ,80f    ,0,0,0,0 } ;	//鍵穴　カギを使う
	float[] KeyDrB2	= new float[] { 180f, 143f, 280f ,80f   ,0,0,0,0 } ;	//鍵穴　仕掛を見る
	float[] KeyDrB3	= new float[] { 180f, 223f, 280f ,80f   ,0,0,0,0 } ;	//鍵穴　最初に巻き戻る

	//ポータルメニュー
	float[] PtMen01	= new float[] { 180f, 63f, 280f ,80f    ,0,0,0,0 } ;	//メニューボタン葉1
	float[] PtMen02	= new float[] { 180f, 143f, 280f ,80f   ,0,0,0,0 } ;	//メニューボタン葉2
	float[] PtMen03	= new float[] { 180f, 223f, 280f ,80f   ,0,0,0,0 } ;	//メニューボタン葉3
	float[] PtMen04	= new float[] { 180f, 303f, 280f ,80f   ,0,0,0,0 } ;	//メニューボタン葉4
	float[] PtMen05	= new float[] { 180f, 383f, 280f ,80f   ,0,0,0,0 } ;	//メニューボタン葉5
	float[] PtMen06	= new float[] { 180f, 463f, 280f ,80f   ,0,0,0,0 } ;	//メニューボタン葉6
	float[] PtMen07	= new float[] { 180f, 543f, 280f ,80f   ,0,0,0,0 } ;	//メニューボタン葉7

	//フロアイベント（１２個のボタンを作っておく）
	float[] EvBtn01	= new float[] { 250f, 60f, 150f ,80f    ,0,0,0,0 } ;	//フロアイベント全部初期化して最初からボタン配置変更
	/// <summary>
	/// EvBtn01 to EvBtn12 form a grid of three columns at 250, 405 and 560 over four rows at 60,
	/// 140, 220 and 300, each 150 by 80.
	/// </summary>
	float[] EvBtn02	= new float[] { 405f, 60f, 150f ,80f    ,0,0,0,0 } ;	//ボタン変更無、左右移動　上下移動
	float[] EvBtn03	= new float[] { 560f, 60f, 150f ,80f    ,0,0,0,0 } ;	//1-2-3
	float[] EvBtn04	= new float[] { 250f, 140f, 150f ,80f   ,0,0,0,0 } ;	//4-5-6
	float[] EvBtn05	= new float[] { 405f, 140f, 150f ,80f   ,0,0,0,0 } ;	//7-8-9
	float[] EvBtn06	= new float[] { 560f, 140f, 150f ,80f   ,0,0,0,0 } ;	//押して効果の出るボタン に変更
	float[] EvBtn07	= new float[] { 250f, 220f, 150f ,80f   ,0,0,0,0 } ;	//()内は予備（順番使う場合など、なかった時は消す）
	float[] EvBtn08	= new float[] { 405f, 220f, 150f ,80f   ,0,0,0,0 } ;	// 1)と2)を矢印キーの左右で無限ループとか
	float[] EvBtn09	= new float[] { 560f, 220f, 150f ,80f   ,0,0,0,0 } ;	//11カウントスルー　押して効果の出るボタン？
	float[] EvBtn10	= new float[] { 250f, 300f, 150f ,80f   ,0,0,0,0 } ;	//全部を初期化して最初から表示　作り変える
	float[] EvBtn11	= new float[] { 405f, 300f, 150f ,80f   ,0,0,0,0 } ;	//押して効果の出るボタン
	float[] EvBtn12	= new float[] { 560f, 300f, 150f ,80f   ,0,0,0,0 } ;	//押して効果の出るボタン

	//壁サイズ
	string[] vMtName10 = new string[] { "Kabe/d0Dgn10", "Kabe/d1Yoken10", "Kabe/d2Yoken10", "Kabe/d3Iseki10", "Kabe/d4Iseki10", "Kabe/d5Iseki10" } ;
	/// <summary>
	/// Each vMtName array holds six Kabe paths at indexes 0 to 5, with the same prefixes in the
	/// same order. Only the numeric suffix differs, and it matches the field name, so one index
	/// picks the same wall set at every size.
	/// </summary>
	string[] vMtName20 = new string[] { "Kabe/d0Dgn20", "Kabe/d1Yoken20", "Kabe/d2Yoken20", "Kabe/d3Iseki20", "Kabe/d4Iseki20", "Kabe/d5Iseki20" } ;
	string[] vMtName23 = new string[] { "Kabe/d0Dgn23", "Kabe/d1Yoken23", "Kabe/d2Yoken23", "Kabe/d3Iseki23", "Kabe/d4Iseki23", "Kabe/d5Iseki23" } ;
	string[] vMtName25 = new string[] { "Kabe/d0Dgn25", "Kabe/d1Yoken25", "Kabe/d2Yoken25", "Kabe/d3Iseki25", "Kabe/d4Iseki25", "Kabe/d5Iseki25" } ;
	string[] vMtName30 = new string[] { "Kabe/d0Dgn30", "Kabe/d1Yoken30", "Kabe/d2Yoken30", "Kabe/d3Iseki30", "Kabe/d4Iseki30", "Kabe/d5Iseki30" } ;
	string[] vMtName35 = new string[] { "Kabe/d0Dgn35", "Kabe/d1Yoken35", "Kabe/d2Yoken35", "Kabe/d3Iseki35", "Kabe/d4Iseki35", "Kabe/d5Iseki35" } ;
	string[] vMtName37 = new string[] { "Kabe/d0Dgn37", "Kabe/d1Yoken37", "Kabe/d2Yoken37", "Kabe/d3Iseki37", "Kabe/d4Iseki37", "Kabe/d5Iseki37" } ;
	string[] vMtName40 = new string[] { "Kabe/d0Dgn40", "Kabe/d1Yoken40", "Kabe/d2Yoken40", "Kabe/d3Iseki40", "Kabe/d4Iseki40", "Kabe/d5Iseki40" } ;
	string[] vMtName45 = new string[] { "Kabe/d0Dgn45", "Kabe/d1Yoken45", "Kabe/d2Yoken45", "Kabe/d3Iseki45", "Kabe/d4Iseki45", "Kabe/d5Iseki45" } ;

	/// <summary>
	/// cMap00 to cMap10 are eleven arrays of eleven empty strings each, and cTuh00 to cTuh10 repeat
	/// that shape. Because they are created with empty strings, unwritten slots read as empty
	/// rather than null.
	/// </summary>
	string[] cMap00	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cMap01	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cMap02	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cMap03	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cMap04	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cMap05	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cMap06	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cMap07	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cMap08	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cMap09	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cMap10	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cTuh00	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cTuh01	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cTuh02	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cTuh03	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cTuh04	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cTuh05	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cTuh06	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cTuh07	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cTuh08	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cTuh09	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;
	string[] cTuh10	= new string[] { string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty ,string.Empty } ;

	string cMapFr	= string.Empty ;		//統合データの地図データ
	string cMapBc	= string.Empty ;		//統合データの背景データ
	string cMapHH	= string.Empty ;		//統合データの壁データと扉データ
	string cMapMH	= string.Empty ;		//統合データの通路壁データ


	/// <summary>
	/// Unity calls Start once before the first frame update. The party lookup near the top must
	/// come first, because cPtIx indexes every floor array read afterwards.
	/// </summary>
	void Start () {
		
		// vSync is turned off so that targetFrameRate takes effect. LDBData00 0 gives 60 fps, 1
		// gives 30, and any other value leaves Unity's default.
		QualitySettings.vSyncCount	= 0 ;
		if   ( KDB.LDBData00   == 0 ) { Application.targetFrameRate	= 60	; }
		if   ( KDB.LDBData00   == 1 ) { Application.targetFrameRate	= 30	; }

		KDB.HikSw	= 0 ;		//フロア攻略条件クリア確認変数

		cPtID		= CDB.CDB50ETC.SW[03];					//部隊ID
		// Array.IndexOf returns -1 when the ID is absent, and the cast to short keeps that -1, so
		// the array reads below would throw.
		cPtIx		= ( short )Array.IndexOf( CDB.CDB05Syozoku.PTID , cPtID );
		cPtFr		= CDB.CDB05Syozoku.FloorID[ cPtIx ];		//現在のフロアID
		cPtMk		= CDB.CDB05Syozoku.FloorMk[ cPtIx ];		//現在のMAPのMARK
		cPtXX		= CDB.CDB05Syozoku.FloorX[ cPtIx ];		//現在のX座標
		cPtYY		= CDB.CDB05Syozoku.FloorY[ cPtIx ];		//現在のY座標
		BfPtMk		= CDB.CDB05Syozoku.FloorMk[ cPtIx ];		//現在のMAPのMARK
		BfPtXX		= CDB.CDB05Syozoku.FloorX[ cPtIx ];		//現在のX座標
		BfPtYY		= CDB.CDB05Syozoku.FloorY[ cPtIx ];		//現在のY座標

		//メカネ１を持っているかの確認
		GenToub					= UDB.Matagi.ItemShort[0];	//アウトもメガネもmatagiクラス経由
		GenXX					= UDB.Matagi.ItemShort[1];	//
		GenYY					= UDB.Matagi.ItemShort[2];	//
		// The three Matagi values were copied above and are zeroed here, so each hand-over is
		// consumed once and a later entry does not see it again.
		UDB.Matagi.ItemShort[0] = 0;										//Enterのケースで作られるかもしれないが、壊しておく
		UDB.Matagi.ItemShort[1] = 0;										//
		UDB.Matagi.ItemShort[2] = 0;										//

		//メガネ　初期化
		UDB.wkArea.wkAreaInt[3] = 0;		//メガネの次のフロア先座標を保存しておく変数の初期化
		UDB.wkArea.wkAreaStr[9] = string.Empty;	//メガネの次のフロア先座標を保存しておく変数の初期化

		EnterSW		= 801;
		ElevatorOk	= 0;
		ElevatorID	= 0;

		// When UDBReadSW is 0, the stores are rebuilt by the creation and input routines. After
		// that, the party ID and index are read again from the rebuilt data.
		if ( KDB.UDBReadSW == 0 ){

			//新規移動画面
			UDBCreate.UDBCreateSect ();
			KDBInput.KDBInputSect ();	//KDB読み込み
			KDBInput.LDBInputSect ();	//LDB読み込み
			CDBInput.CDBInputSect ();	//CDB読み込みとCSV保存

			CDB.CDB50ETC.SW[07]	= 1 ;			//Selectに戻った時に再読み込みするかどうか
			CDB.crashChk		= 1 ;

			cPtID		= CDB.CDB50ETC.SW[03];					//部隊ID
			cPtIx		= ( short )Array.IndexOf( CDB.CDB05Syozoku.PTID , cPtID );

		}

		//デバック情報の表示・初期化
		if  ( UDB.DebugSW == true  ) {
			GameObject.Find( "Script_Assist3" ).SendMessage( "DgnSinraiDebugDisp" ) ;
			// The debug text is moved out of wkAreaStr[4] and the slot is emptied, so it is taken
			// only once.
			DebugStr                = UDB.wkArea.wkAreaStr[ 4 ] ;
			UDB.wkArea.wkAreaStr[4] = string.Empty ;
		}


		GameObject.Find("BackScreen").transform.localScale		= new Vector3( 9000f , 9000f , 10f ) ;				//ダンジョンカメラのバックスクリーン
		GameObject.Find("DgnBlackOut").transform.localScale	= new Vector3( 9000f , 9000f , 10f ) ;				//ダンジョン画面のブラックアウトスクリーン


		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip     = KDB.BGM06 ;			//BGMを弄る　ここはDgn
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume   = KDB.VolumeBGM ;		//BGMのvolume調整
		GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume			= KDB.VolumeSE ;		//SEのvolume調整
		GameObject.Find("Script_DropWater").GetComponent<AudioSource>().volume	= KDB.VolumeSE ;		//水滴のボリューム調整



		cMvSp    = KDB.DgnMoveSW ;												//キー入力による移動速度
		cSnSp    = KDB.DgnSenkSW ;												//キー入力による回転速度
		// On the low-performance setting, the values 1, 2, 4, 5 and 10 become 2, 4, 5, 10 and 20.
		// Each test reads the KDB value, not cMvSp, so at most one mapping applies, and any other
		// value is kept. Example: DgnMoveSW 5 gives cMvSp 10, while DgnSenkSW 3 leaves cSnSp at 3.
		if ( KDB.LDBData00 == 1 ) {												//高性能以外は速度を変える
			if ( KDB.DgnMoveSW ==  1 ) { cMvSp = 2;};
			if ( KDB.DgnSenkSW ==  1 ) { cSnSp = 2;};
			if ( KDB.DgnMoveSW ==  2 ) { cMvSp = 4;};
			if ( KDB.DgnSenkSW ==  2 ) { cSnSp = 4;};
			if ( KDB.DgnMoveSW ==  4 ) { cMvSp = 5;};
			if ( KDB.DgnSenkSW ==  4 ) { cSnSp = 5;};
			if ( KDB.DgnMoveSW ==  5 ) { cMvSp =10;};
			if ( KDB.DgnSenkSW ==  5 ) { cSnSp =10;};
			if ( KDB.DgnMoveSW == 10 ) { cMvSp =20;};
			if ( KDB.DgnSenkSW == 10 ) { cSnSp =20;};
		}


		//仕掛ツールの立下げ
		if ( CDB.CDB50ETC.SW[30] == 1 ) {
			// With SW[30] at 1, a DgnSikaiSW of 1 clears the switch. A DgnSikaiSW of 0 keeps it
			// and instead swaps the EzMap and EzMaN layers, moves EzMaN and sends DgnEzMapVisible
			// with 1.
			if ( KDB.DgnSikaiSW == 1 ) { CDB.CDB50ETC.SW[30] = 0 ;  };
			if ( KDB.DgnSikaiSW == 0 ) {
				GameObject.Find( "EzMap" ).layer			= 0 ;
				GameObject.Find( "EzMaN" ).layer			= 13 ;

				GameObject.Find( "EzMaN" ).transform.position = new Vector3( 543 , 353 , 190 ) ;
				GameObject.Find( "Script_Assist1" ).SendMessage( "DgnEzMapVisible" , ( short )1 ) ;
			}
		}



		//BGMを鳴らす
		if ( KDB.BGMKeizoku == 0 ) {
			// Play is called only when BGMKeizoku is 0; the clip and volumes above are assigned
			// either way.
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play() ;
		}

		//低性能の時だけ特別に
		if  ( KDB.LDBData00 == 1  ) {
			GameObject.Find("DgnCamera").GetComponent<Camera>().renderingPath	   = RenderingPath.VertexLit;			//ダンジョンカメラのレンダリング設定
		}

		// All four cameras start disabled here, as do the error-dialog texts, cubes, cursor and
		// point below.
		GameObject.Find("Camera").GetComponent<Camera>().enabled				= false ;							//ダンジョン画面のカメラ
		GameObject.Find("CameraSub").GetComponent<Camera>().enabled				= false ;							//ダンジョン拡大図のカメラ
		GameObject.Find("CameraSub1").GetComponent<Camera>().enabled			= false ;							//ダンジョン拡大ドアのカメラ
		GameObject.Find("ErrCamera").GetComponent<Camera>().enabled				= false ;							//システム途中でエラー

		GameObject.Find( "HaikText" ).GetComponent<GUIText>().enabled			= false ;							//背景用の灰色の文字
		GameObject.Find( "ErrTextY" ).GetComponent<GUIText>().enabled			= false ;							//仕掛けESCキャンセルのYES
		GameObject.Find( "ErrTextN" ).GetComponent<GUIText>().enabled			= false ;							//仕掛けESCキャンセルのNO
		GameObject.Find( "ErrText" ).GetComponent<GUIText>().enabled			= false ;							//仕掛けESCキャンセルのテキスト
		GameObject.Find( "ErrCube" ).GetComponent<Renderer>().enabled			= false ;							//仕掛けツール：閉まってるドア
		GameObject.Find( "ErrCube1" ).GetComponent<Renderer>().enabled			= false ;							//仕掛けツール：開いてるドア
		GameObject.Find( "ErrCursor" ).GetComponent<Renderer>().enabled			= false ;							//仕掛けツール：部分ドア召喚のカーソル
		GameObject.Find( "ErrPoint" ).GetComponent<Renderer>().enabled			= false ;							//仕掛けツール：ポイント部分


		//アルファ系・情報系関連
		CPositionSet.KeyImagePositionSetting					() ;																//キー画像のピクセル数設定
		CPositionSet.GUItextPositionSetting						() ;																//テキスト全般の場所一括設定
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GtMoon" ) , GMonPs ) ;					//月アイコン
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GtInfo01" ) , Ginfo1 ) ;				//情報表示
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GtInfo02" ) , Ginfo2 ) ;				//情報表示
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GtInfo03" ) , Ginfo3 ) ;				//情報表示

		//文字サイズ
		Int16    wkFontSz   = CPositionSet.GUItextFontSizeGet( 3 ) ;
		// One font size from CPositionSet.GUItextFontSizeGet(3) is applied to all three info lines
		// so that they match.
		GameObject.Find("GtInfo01").GetComponent<GUIText>().fontSize		= wkFontSz ;
		GameObject.Find("GtInfo02").GetComponent<GUIText>().fontSize		= wkFontSz ;
		GameObject.Find("GtInfo03").GetComponent<GUIText>().fontSize		= wkFontSz ;


		GameObject.Find("GtInfo01").GetComponent<GUIText>().text			= string.Empty ;	//情報画面
		GameObject.Find("GtInfo02").GetComponent<GUIText>().text			= string.Empty ;	//情報画面
		GameObject.Find("GtInfo03").GetComponent<GUIText>().text			= string.Empty ;	//情報画面

		//プラットフォームの判別
		if  ( Application.platform == RuntimePlatform.Android ) {
			// Android and iPhone players set mouseSW to false; every other platform keeps the
			// initial true.
			mouseSW = false ;															//モバイルからのアクセスで視点移動を使えないようにする
		}
		if  ( Application.platform == RuntimePlatform.IPhonePlayer ) {
			mouseSW = false ;															//iPhoneからのアクセスで視点移動を使えないようにする
		}

		//ミニマップの設定  									//照射面 　GtInfo　以外を非表示
		GameObject[] EzPic	= GameObject.FindGameObjectsWithTag( "Ezy Status Line" ) ;
		// Every object tagged Ezy Status Line is moved to layer 13. The loop bound comes from a
		// second search for the same tag.
		for  ( short EzCnt = ( short )GameObject.FindGameObjectsWithTag( "Ezy Status Line" ).Length , aa = 0 ; aa < EzCnt ; aa++ ) {
			EzPic[aa].layer	= 13 ;
		}

		CPositionSet.KeyImageDepth						( 13 ) ;				// 鍵文字の照射面を変更

		GameObject.Find("HaikText").GetComponent<GUIText>().material.color	= Color.black ;												//テキストの真ん中は黒い（背景描写用）
		GameObject.Find("GtMoon").layer					= 13 ;											//月アイコンの照射面を変更

		//水滴のタイミングを乱数でリセット
		cDrpWater	 = CRan.CreRan( 400 , 2000 ) ;

		//ダンジョン作成
		DgnFormat ();															//視界の再設定
		// DgnFormat runs first, then DgnView, DgnAroundData(0) and DgnOneRound. All of them run
		// after the party position, speeds, cameras and text layers are set above.
		DgnView ();																//初期カメラビュー　壁・床・天井を配置する

		//通行情報の初期化
		DgnAroundData ( 0 ) ;													//目標地点前方情報を格納する

		//前方の通行情報を取得して、初期行動を決定する
		DgnOneRound();															//足形から、ルートが可能かを判定する。初期値は一歩先が前か後か


		//ボタンを表示する場所の設定を、ここですべて行う -- dynamicに取得できないので、固定に戻す
	    ButtonPosSet ();

		//ミニマップのON上書き
		GameObject.Find("Script_EzyStatus").SendMessage( "CEzyStDisp" );

		//作図終了
		if  ( KDB.DgnSikaiSW == 1 ){
			GameObject.Find("Script_Assist2").SendMessage( "DgnWideDisp" ) ;				//仕掛け中拡大表示
		}

		// A value of -99 or less in SW[8] switches the first state to 122. The value is then
		// replaced at once by CRan.CreRan(1, 300), so the marker is used only for this entry.
		if ( CDB.CDB50ETC.SW[8] <= -99 ){			//走査後　Enter用
			EnterSW                = 122;
			CDB.CDB50ETC.SW[8]     = CRan.CreRan(1,300) ;
		}

		//＜＜＜＜＜　中に入っているか
		DgnIshinoNakaChk() ;

		//自動保存
		if ( CtrlSW == 0 ) {

			//ダンジョンオートセーブ処理
			if ( KDB.SaveAuto == 0 ) {
				// The auto save needs CtrlSW at 0, KDB.SaveAuto at 0 and GenToub at 0 or below.
				if ( GenToub <= 0 ) {							//マガタマで変身していない場合
					CPositionSet.AutoSaveProc () ;		// オートセーブ
				}
			}
		}


		//ヘルプ自動表示判定
		if ( CDB.CDB50ETC.SW[91] == 0 ){
			// SW[91] is set to 1 before the help starts, so the automatic help appears only while
			// that switch is still 0.
			CDB.CDB50ETC.SW[91] = 1 ;
			KDB.HelpYudoSW = 1 ;			//自動表示
			CPositionSet.HelpYudoTenmetu ();
		}
	}
}
