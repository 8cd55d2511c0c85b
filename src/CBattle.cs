/*
 * Sets up a battle scene when it starts. It fixes the frame rate, detects the platform and sets
 * the mouse guide switch, then reads the encounter from UDB.wkArea: a monster list and five saved
 * position fields. It resets round and reward counters, copies and then clears the first-strike
 * flag, sets scene objects, audio and GUI positions, and empties the send buffers. Setup then runs
 * in order: MonsEncSpl, BattleReady, list and button layout. Last, Btl.Sensei picks an opening
 * message and sets CtrlSW to 101 or 102.
 */
using UnityEngine;

/* ++++++++++ [バトル] コントロールスクリプト ++++++++++ */
public partial class CBattle : MonoBehaviour
{
	/* ◆ 変数宣言部分 ========================================= */
	
	public GUIStyle  NonSty;									// ガイド文を無くすスタイル
	
	/* ローカル変数 */
	private short    CtrlSW;									// 制御スイッチ
	/// <summary>
	/// Not read or written in Start; only CtrlSW is set here.
	/// </summary>
	private short    CtrlSWSub;									// 制御スイッチ（サブ）
	private short    EnterSW;									// エンターSW
	private short    EnterCnt;									// エンター用カウンタ
	/// <summary>
	/// Fixed at 100 slots, and every slot starts null until something writes it.
	/// </summary>
	private string[] BtlMsg = new string[100];					// バトル用メッセージ
	private short    ErrorSW;									// エラー用
	private short    Inkey;										// 選択されたキー入力
	private short    BtKeyRes;									// バトル用レスポンス
	private short 	cYrgSW;										// のびるSW
	
	private short    SendZero;									// 戦闘画面データの送信用素数
	
	/// <summary>
	/// PcHnk1, PcHnk2, PcHnk3 and wMsgID each hold ten slots. Start fills every slot with an empty
	/// string, so reads after Start never see null.
	/// </summary>
	private string[] PcHnk1 = new string[10];					// 部位記号送信用
	private string[] PcHnk2 = new string[10];					// 行動情報送信用
	private string[] PcHnk3 = new string[10];					// 行動の目標送信用
	/// <summary>
	/// Indexes the ten-slot send arrays, so valid values are 0 to 9.
	/// </summary>
	private short    PcHnkIx;									// 部位記号送信用Ｉｘ
	private string[] wMsgID = new string[10];					// 送信用メッセージＩＤ

	/// <summary>
	/// Defaults to true. Start sets it to false on Android and iPhone only.
	/// </summary>
	private bool     mouseSW = true;							// ガイド用マウスSW
	private float    TwTime;									// ―用時間管理
	
	private float    ySiten;									// スクロール座標保存用
	private float    ySyuten;									// 〃
	private float    yMoveByo;									// 〃億秒
	private short 	yMoveSw;									// 〃スイッチ
	
	private short    DebugOpt00;								// デバグ用
	private bool	 DebugOpt01;								// 〃
	
	private short 	MgSyubetu;									// 魔法一覧（SW）
	private short    MgListLen;									// 魔法一覧（長さ）
	private short    MgListPos;									// 魔法一覧（カーソル位置）
	private string 	MgListSnd;									// 魔法一覧（送信用）
	/// <summary>
	/// Has no initializer, so it stays null until a spell list is assigned.
	/// </summary>
	private string[] MgListStr;									// 魔法一覧（文字列）
	private short    wkMgcID;									// 魔法一覧（計算用）
	private short    MgPos;										// 魔法一覧（必要POS）
	
	private float 	InpWhl;										// マウスホイール用
	private float 	InpWhlUpDw;									// マウスホイール上下
		
	private short 	RnkUpdPs1;									// 順位入力カーソル（実戦）
	private short 	RnkUpdPs2;									// 順位入力カーソル（挑戦）

    /* コンフィグ用 */
	private short[] wkMgcKaku = new short[4];					// 呪文格納計算用
	
	/// <summary>
	/// Every layout array holds eight floats. Only the first four are given, and the last four
	/// start at zero. ComBt/Com01 and ComRn/Com02 have identical values.
	/// </summary>
	private float[] ComBt = new float[8] {460,200,150,80,0,0,0,0};	// 戦闘画面（TOP）
	private float[] ComRn = new float[8] {610,200,150,80,0,0,0,0};	// 逃げる
	private float[] ComAt = new float[8] {460,280,150,80,0,0,0,0};	// 攻撃
	private float[] ComRk = new float[8] {610,280,150,80,0,0,0,0};	// ランク
	private float[] Com01 = new float[8] {460,200,150,80,0,0,0,0};	// 戦闘ボタン1
	private float[] Com02 = new float[8] {610,200,150,80,0,0,0,0};	// 〃2
	private float[] Com03 = new float[8] {460,280,150,80,0,0,0,0};	// 〃3
	private float[] Com04 = new float[8] {610,280,150,80,0,0,0,0};	// 〃4
	private float[] Com05 = new float[8] {460,360,150,80,0,0,0,0};	// 〃5
	private float[] Com06 = new float[8] {610,360,150,80,0,0,0,0};	// 〃6
	/// <summary>
	/// Com07 spans both button columns on the Com05/Com06 row: it starts at 460 and is 300 wide, so
	/// it ends at 760, where Com06 ends (610 + 150).
	/// </summary>
	private float[] Com07 = new float[8] {460,360,300,80,0,0,0,0};	// 〃7
	private float[] ComBk = new float[8] {460,240,150,80,0,0,0,0};	// 戦闘画面（BACK）
	private float[] ComHk = new float[8] {610,240,150,80,0,0,0,0};	// 呪文

    /// <summary>
    /// Enemy rows step down by 80, which equals their height, so they stack with no gap: 34, 114,
    /// 194, 274, 354.
    /// </summary>
    private float[] Ene01 = new float[8] {185,34,480,80,0,0,0,0};	// 敵１
	private float[] Ene02 = new float[8] {185,114,480,80,0,0,0,0};	// 敵２
	private float[] Ene03 = new float[8] {185,194,480,80,0,0,0,0};	// 敵３
	private float[] Ene04 = new float[8] {185,274,480,80,0,0,0,0};	// 敵４
	private float[] Ene05 = new float[8] {185,354,480,80,0,0,0,0};	// 敵５
	
	/// <summary>
	/// Party rows use the same 80 step from 55 up to 535, giving seven slots.
	/// </summary>
	private float[] Ptm01 = new float[8] {505,55,270,80,0,0,0,0};	// 味方１
	private float[] Ptm02 = new float[8] {505,135,270,80,0,0,0,0};	// 味方２
	private float[] Ptm03 = new float[8] {505,215,270,80,0,0,0,0};	// 味方３
	private float[] Ptm04 = new float[8] {505,295,270,80,0,0,0,0};	// 味方４
	private float[] Ptm05 = new float[8] {505,375,270,80,0,0,0,0};	// 味方５
	private float[] Ptm06 = new float[8] {505,455,270,80,0,0,0,0};	// 味方６
	private float[] Ptm07 = new float[8] {505,535,270,80,0,0,0,0};	// 味方７
	
	/// <summary>
	/// Two touching columns: left at 190 with width 290 ends at 480, where the right column starts.
	/// Slots 1–5 fill the left rows 150–470, slots 6–10 fill the right rows, and 11 and 12 add a
	/// sixth row at 550.
	/// </summary>
	private float[] It01B = new float[8] {190,150,290,80,0,0,0,0};	// イテムボタン背景　１
	private float[] It02B = new float[8] {190,230,290,80,0,0,0,0};	// イテムボタン背景　２
	private float[] It03B = new float[8] {190,310,290,80,0,0,0,0};	// イテムボタン背景　３
	private float[] It04B = new float[8] {190,390,290,80,0,0,0,0};	// イテムボタン背景　４
	private float[] It05B = new float[8] {190,470,290,80,0,0,0,0};	// イテムボタン背景　５
	private float[] It06B = new float[8] {480,150,290,80,0,0,0,0};	// イテムボタン背景　６
	private float[] It07B = new float[8] {480,230,290,80,0,0,0,0};	// イテムボタン背景　７
	private float[] It08B = new float[8] {480,310,290,80,0,0,0,0};	// イテムボタン背景　８
	private float[] It09B = new float[8] {480,390,290,80,0,0,0,0};	// イテムボタン背景　９
	private float[] It10B = new float[8] {480,470,290,80,0,0,0,0};	// イテムボタン背景　１０
	private float[] It11B = new float[8] {190,550,290,80,0,0,0,0};	// イテムボタン背景　１１
	private float[] It12B = new float[8] {480,550,290,80,0,0,0,0};	// イテムボタン背景　１２
	
	/// <summary>
	/// The left set (245, width 210) ends at 455, leaving a 50 gap before the right set at 505.
	/// Rows step by 80 from 240.
	/// </summary>
	private float[] It21Br = new float[8] {505,240,210,80,0,0,0,0};	// イテムボタン背景　右　１
	private float[] It22Br = new float[8] {505,320,210,80,0,0,0,0};	// イテムボタン背景　右　２
	private float[] It23Br = new float[8] {505,400,210,80,0,0,0,0};	// イテムボタン背景　右　３
	private float[] It24Br = new float[8] {505,480,210,80,0,0,0,0};	// イテムボタン背景　右　４
	private float[] It21Bl = new float[8] {245,240,210,80,0,0,0,0};	// イテムボタン背景　左　１
	private float[] It22Bl = new float[8] {245,320,210,80,0,0,0,0};	// イテムボタン背景　左　２
	private float[] It23Bl = new float[8] {245,400,210,80,0,0,0,0};	// イテムボタン背景　左　３
	private float[] It24Bl = new float[8] {245,480,210,80,0,0,0,0};	// イテムボタン背景　左　４
	
	/// <summary>
	/// Each rank row pairs an L cell at 235 with an M cell at 315; 235 + 80 = 315, so the two cells
	/// touch. Rows step by 80 from 35.
	/// </summary>
	private float[] BRnk1L = new float[8] {235,35,80,80,0,0,0,0};	// ランク入力　１
	private float[] BRnk1M = new float[8] {315,35,80,80,0,0,0,0};	// ランク入力　１
	private float[] BRnk2L = new float[8] {235,115,80,80,0,0,0,0};	// ランク入力　２
	private float[] BRnk2M = new float[8] {315,115,80,80,0,0,0,0};	// ランク入力　２
	private float[] BRnk3L = new float[8] {235,195,80,80,0,0,0,0};	// ランク入力　３
	private float[] BRnk3M = new float[8] {315,195,80,80,0,0,0,0};	// ランク入力　３
	private float[] BRnk4L = new float[8] {235,275,80,80,0,0,0,0};	// ランク入力　４
	private float[] BRnk4M = new float[8] {315,275,80,80,0,0,0,0};	// ランク入力　４
	private float[] BRnk5L = new float[8] {235,355,80,80,0,0,0,0};	// ランク入力　５
	private float[] BRnk5M = new float[8] {315,355,80,80,0,0,0,0};	// ランク入力　５
	private float[] BRnk6L = new float[8] {235,435,80,80,0,0,0,0};	// ランク入力　６
	private float[] BRnk6M = new float[8] {315,435,80,80,0,0,0,0};	// ランク入力　６
	/// <summary>
	/// The enter button ends at 480 (270 + 210), where the cancel button begins.
	/// </summary>
	private float[] BRnEnt = new float[8] {270,515,210,80,0,0,0,0};	// ランク入力ボタン　１
	private float[] BRnCel = new float[8] {480,515,210,80,0,0,0,0};	// ランク入力ボタン　２

	/// <summary>
	/// Unlike the arrays above, these and the BLstS arrays start as eight zeros.
	/// </summary>
	private float[] BLsb1L = new float[8];							// ランク表示０
	private float[] BLsb1R = new float[8];							// ランク表示０
	private float[] BLsb2L = new float[8];							// ランク表示１
	private float[] BLsb2R = new float[8];							// ランク表示１
	private float[] BLsb3L = new float[8];							// ランク表示２
	private float[] BLsb3R = new float[8];							// ランク表示２
	private float[] BLsb4L = new float[8];							// ランク表示３
	private float[] BLsb4R = new float[8];							// ランク表示３
	private float[] BLsb5L = new float[8];							// ランク表示４
	private float[] BLsb5R = new float[8];							// ランク表示４
	
	private float[] BLstS1 = new float[8];							// ランク表示　状態　１
	private float[] BLstS2 = new float[8];							// ランク表示　状態　２
	private float[] BLstS3 = new float[8];							// ランク表示　状態　３
	
	private float[] EzySta = new float[8] {175,425,610,200,0,0,0,0};// 簡易ステータス
	
	private float[] CllSLD = new float[8] {185,118,580,400,0,0,0,0};// 位置確定用

	/* タッチ判定用（モバイル用） */
	private Vector2       BtM01 = new Vector2(610,470);				// 戦闘画面の各種ボタン
	/// <summary>
	/// Touch points share x = 610, and y falls by 25 per entry, from 470 at BtM01 to 270 at BtM09.
	/// </summary>
	private Vector2       BtM02 = new Vector2(610,445);				// 戦闘画面の各種ボタン
	private Vector2       BtM03 = new Vector2(610,420);				// 戦闘画面の各種ボタン
	private Vector2       BtM04 = new Vector2(610,395);				// 戦闘画面の各種ボタン
	private Vector2       BtM05 = new Vector2(610,370);				// 戦闘画面の各種ボタン
	private Vector2       BtM06 = new Vector2(610,345);				// 戦闘画面の各種ボタン
	private Vector2       BtM07 = new Vector2(610,320);				// 戦闘画面の各種ボタン
	private Vector2       BtM08 = new Vector2(610,295);				// 戦闘画面の各種ボタン
	private Vector2       BtM09 = new Vector2(610,270);				// 戦闘画面の各種ボタン

	/* ◇ メイン処理部分 ======================================= */
	void Start()
	{
		// With vSyncCount at 0, Unity follows targetFrameRate instead of the display refresh, so
		// the frame rate stays at 60.
		QualitySettings.vSyncCount = 0;			// 機種依存解消用
		Application.targetFrameRate = 60;		// 機種依存解消用（FPS固定化　一律６０ＦＰＳ）
		// Cleared at every battle start.
		KDB.HikSw = 0;							// ●●●　２０１５年１２月２１日仕様追加
	
		/* プラットフォーム固有の設定 */
		if (KDB.platformSW == 0)
		{
			// Detection runs only while platformSW is still 0. Desktop players and editors give 1,
			// iPhone gives 2, Android gives 3. Any other platform leaves 0, so detection runs
			// again on the next battle.
			if (Application.platform == RuntimePlatform.WindowsPlayer)	{KDB.platformSW = 1;}
			if (Application.platform == RuntimePlatform.WindowsEditor) {KDB.platformSW = 1;}
			if (Application.platform == RuntimePlatform.OSXPlayer) {KDB.platformSW = 1;}
			if (Application.platform == RuntimePlatform.OSXEditor) {KDB.platformSW = 1;}
			if (Application.platform == RuntimePlatform.IPhonePlayer) {KDB.platformSW = 2;}
			if (Application.platform == RuntimePlatform.Android) {KDB.platformSW = 3;}
		}
		
		// Checked on every start, independent of platformSW.
		if (Application.platform == RuntimePlatform.Android) {mouseSW = false;}
		if (Application.platform == RuntimePlatform.IPhonePlayer) {mouseSW = false;}
		
		// MnEncStr keeps the comma-split monster list for MonsEncSpl below.
		Btl.MnEncStr = UDB.wkArea.wkAreaStr[0].Split(',');	// 出現モンスター-スプリット
		string[] wStr = UDB.wkArea.wkAreaStr[1].Split(',');	// POSの-スプリット

		// POSデータ　バックアップ
		Btl.bfPtXX  = short.Parse(wStr[0]);
		// Needs at least five comma fields in wkAreaStr[1]. Fewer fields throw an index error, and
		// a non-numeric field makes short.Parse throw. For example, "3,7,1,0,2" gives bfPtXX 3,
		// bfPtYY 7, bfPtMk 1, bfGenSW 0, bfGenIx 2.
		Btl.bfPtYY  = short.Parse(wStr[1]);
		Btl.bfPtMk  = short.Parse(wStr[2]);
		Btl.bfGenSW = short.Parse(wStr[3]);
		Btl.bfGenIx = short.Parse(wStr[4]);
		// Experience and gold gains start at zero for each battle.
		Btl.BtGetEP = 0; Btl.BtGetGP = 0;					// EP・GP-獲得初期化
	
		/* 戦闘計算用 */
		
		// 戦闘ラウンド初期化
		Btl.Round = 0;
		
		// 戦闘スイッチ
		Btl.Sensei = (short)UDB.wkArea.wkAreaInt[0];			// 戦闘最初スイッチ
		
		// その他
		UDB.wkArea.wkAreaInt[0] = 0;							// 先制-初期化
		// wkAreaInt[0] is cleared only after Sensei has copied it, so the next battle gets no
		// first strike unless it is set again. wkAreaInt[3] is cleared here as well.
		UDB.wkArea.wkAreaInt[3] = 0;							// マスク-初期化

		/* ライトを消す */
		GameObject.Find("Directional light").GetComponent<Light>().enabled = false;	// ライトの強さ

		/* 巨大な背景 */
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000f,9000f,10f);	// 巨大背景を飛ばす

		/* BGMと効果音の音量設定 */
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;
		// GameObject.Find returns null when no object has that name, and GetComponent then throws.
		// "BGMKanri(Clone)" must therefore already exist in the scene.
		GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume        = KDB.VolumeSE;
		
		/* 乱数の初期化 */
		CRan.SeedChange();
		
		/* GUIの位置微調整 */
		CPositionSet.GUItextPositionSetting();
		// GUI text and key images are positioned before ButtonPosSet and the later button layout.
		CPositionSet.KeyImagePositionSetting();
		ButtonPosSet();

		/* 簡易ステータスの表示 */
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");	// 簡易ステータス表示
        
        /* データ送信用データの初期化 */
        for (short wkI=0; wkI<10; wkI++) {PcHnk1[wkI] = string.Empty;}
        // Every send slot is set to empty before any battle data is gathered.
        for (short wkI=0; wkI<10; wkI++) {PcHnk2[wkI] = string.Empty;}
        for (short wkI=0; wkI<10; wkI++) {PcHnk3[wkI] = string.Empty;}
        for (short wkI=0; wkI<10; wkI++) {wMsgID[wkI] = string.Empty;}
    	
		/* 戦闘モンスタースプリット */
		MonsEncSpl();
		// MonsEncSpl works on the MnEncStr read above, then BattleReady runs. The Sensei branches
		// below read Btl.MnSkSW[0] and Btl.MnIx[0], so those must be filled by this point.
		BattleReady();										// 戦闘準備

		/* 戦闘一覧の設定 */
		GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos");
		
		/* 戦闘ボタンの設定 */
		ButtonSetItiran();
		// Runs after the list layout from Script_Itiran and ButtonSetItiran.
		ButtonSLDPosSet();
		
		/* 戦闘最開始メッセージ */
		// ｓｅｎｓｅｉ＝1なら、モンスターの不意打ち
		if (Btl.Sensei == 1)
		{
			// MnSkSW[0] of 1 or more picks KName, otherwise FName, so exactly one name is used for
			// any value.
			string wMsg01 = string.Empty;
			// Only results 1–3 add text. For example, 2 gives the name plus "が", a newline, then
			// the line about striking before the monster was ready. Any other result leaves just
			// the name.
			short wRan = CRan.CreRan(1,3);
			if (Btl.MnSkSW[0] >= 1) {wMsg01 = UDB.UDB20Monster.KName[Btl.MnIx[0]];}
			if (Btl.MnSkSW[0] <= 0) {wMsg01 = UDB.UDB20Monster.FName[Btl.MnIx[0]];}
			if (wRan == 1) {wMsg01 = wMsg01 + "の" + '\n' + "不意を突いた！";}
			if (wRan == 2) {wMsg01 = wMsg01 + "が" + '\n' + "身構える前に仕掛けた！";}
			if (wRan == 3) {wMsg01 = wMsg01 + "は" + '\n' + "こちらに気付いていない……";}
			
			// ●●●  2011/09/27  背景指定（スクロール中の背景として利用）
			GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)28);

			// A full-width space and two newlines push the message to the third line.
			GameObject.Find("BtlMsgLine").GetComponent<GUIText>().text = "　" + '\n' + '\n' + wMsg01;	// GUItext表示
			// Moves the prompt triangle and turns it 180 degrees.
			GameObject.Find("Arrow").transform.position        = new Vector3(130.5f,-98f,-110f);		// 三角表示用
			GameObject.Find("Arrow").transform.localRotation   = Quaternion.Euler(0,0,180f);
			
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLine"),new Vector2(615,470));

			// リスポンス待機に
			CtrlSW    = 101;						// 不意打ちモード
			// Copies the configured response setting for the wait that follows.
			BtKeyRes  = KDB.BtlResPonse;			// バトル用レスポンス読込み
		}

		// ｓｅｎｓｅｉ＝2なら、プレイヤーの不意打ち
		if (Btl.Sensei == 2)
		{
			string wMsg01 = string.Empty;
			short wRan = CRan.CreRan(1,3);
			// The case 2 text says the monster attacked suddenly.
			if (Btl.MnSkSW[0] >= 1) {wMsg01 = UDB.UDB20Monster.KName[Btl.MnIx[0]] + "は" + '\n';}
			if (Btl.MnSkSW[0] <= 0) {wMsg01 = UDB.UDB20Monster.FName[Btl.MnIx[0]] + "は" + '\n';}
			if (wRan == 1) {wMsg01 = wMsg01 + "突然襲い掛かってきた！";}
			if (wRan == 2) {wMsg01 = wMsg01 + "待ち伏せしていた！";}
			if (wRan == 3) {wMsg01 = wMsg01 + "物陰から飛び出してきた！";}
			
			// ●●●  2011/09/27  背景指定（スクロール中の背景として利用）
			GameObject.Find("Script_Assist1").SendMessage("ObjVisible",(short)28);

			GameObject.Find("BtlMsgLine").GetComponent<GUIText>().text = "　" + '\n' + '\n' + wMsg01;	// GUItext表示
			GameObject.Find("Arrow").transform.position        = new Vector3(130.5f,-98f,-110f);		// 三角表示用
			GameObject.Find("Arrow").transform.localRotation   = Quaternion.Euler(0,0,180f);
			
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLine"),new Vector2(615,470));
			
			// リスポンス待機に
			CtrlSW    = 102;							// 不意打ちモード（プレイヤー側の不意打ち）
			// Only this path also calls MonsActEnter and then BtlSpeedSet before waiting, so
			// monster actions and speeds are already set.
			BtKeyRes  = KDB.BtlResPonse;				// バトル用レスポンス読込み
	
			// モンスターの行動先読み
			MonsActEnter();
			// スピード値読込み
			BtlSpeedSet();
		}

		// 戦闘テンメツ―説明
		if (CDB.CDB50ETC.SW[93] == 0)
		{
			// The flag is set before the help is shown, so the blinking-guide help appears only
			// while SW[93] is still 0.
			CDB.CDB50ETC.SW[93] = 1;				// テンメツ説明SW
			KDB.HelpYudoSW = 1;						// ユドゥの設定-ヘルプ-テンメツSW
			CPositionSet.HelpYudoTenmetu();			// テンメツ説明　表示用
		}
		
	}
}
