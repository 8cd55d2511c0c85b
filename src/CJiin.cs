/*
 * Prepares the temple screen when its scene starts. Start caps the frame rate and, only while
 * KDB.UDBReadSW is 0, runs the data loads through UDBCreate, KDBInput and CDBInput. It then sets
 * up the background, audio, cameras, wireframe look, input mode and layout. Most fields are
 * counters, selection IDs, fixed message and effect strings, and layout coordinates. Start itself
 * passes EzySta and HikPos to CPositionSet and sets JinKansy and mouseSW. ObjSetting(-2) runs
 * before the layout calls and ObjSetting(-1) after them.
 */
using UnityEngine;

public partial class CJiin : MonoBehaviour {

    /// <summary>
    /// Public, so Unity serializes these styles and they can be assigned in the Inspector.
    /// </summary>
    public GUIStyle NonSty;
    public GUIStyle AndSty;
    
    private short CtrlSW = 0;                       //Ctrlキーを押してる間だけ有効化
    private short CtrlSWSv = 0;
    private short EnterSW = 0;
    private short EnterCnt = 0;
    private short ErrorSW = 0;
    private short Camera1Sv = 0;
    private short Camera2Sv = 0;
    private short Inkey = 0;
    private float TwTime ;                          //待機カウンタ

    private short JinPcIx = 0;                      //指示対象者
    private short JinTryID = 0;                     //指示者ID
    private short JinKsnID = 0;                     //治療者ID
    /// <summary>
    /// Fixed at six slots, so valid indices are 0 to 5; LtObjNm holds the same number of names.
    /// </summary>
    private short[] JinPcID = new short[6];         //治療受付者ID

    private short JinNyinF = 0;                     //入院者が存在するフラグ
    private short SseiRate = 0;                     //蘇生成功率
    private short JinEisyo = 0;                     //エフェクト入口
    private short JinKansy = 0;                     //完成入口

    private float ySiten;
    private float ySyuten;
    private float yMoveByo;
    private short yMoveSw;

    private string JinOfsGP = string.Empty;         //Ofs境界チェック用
    
    /// <summary>
    /// The two '\n' characters leave a blank line between the notice and the quoted reply.
    /// </summary>
    private string JMsg01 = "　＊治療の必要はありません＊" +'\n' +'\n'+ "「冷やかしなら追い出しますよ」";
    private string JMsg02 = "　　　＊御布施が足りません＊" +'\n' +'\n'+ "「貧乏は悪徳なり、出て行きなさい」";
    private string JMsg03 = "＊死者のHPやMPは回復できません＊" +'\n' +'\n'+ "　　 「御魂の救済が先です」";
    private string JMsg04 = "　　　 ＊入院者に集金はできません＊" +'\n' +'\n'+ "「彼の者が無事に帰ってくるとは限りません」";
    private string JMsg05 = "　　　＊パーティの性格と一致しません＊" +'\n' +'\n'+ "「精神衛生上、あまり宜しく無いようですが？」";
    private string JMsg06 = "＊パーティに行動できる冒険者がいません＊" +'\n' +'\n'+
                        " 　　「迷える子羊をお預かりします」" + '\n' +'\n' + 
                        " 　　パーティを解散し寺院に預けます";	

    //演出ステ↑メモ
    private string JEsy01 = "神の威光　　　　　　　　　　　　　　　　　　　　" + '\n' +'\n' +'\n'; //すべての根拠
    /// <summary>
    /// JEsy01 to JEsy04 each add one stage to the chain and pad with full-width spaces, so all four
    /// are 24 characters wide before their three newlines.
    /// </summary>
    private string JEsy02 = "神の威光－有り余る財力　　　　　　　　　　　　　" + '\n' +'\n' +'\n'; //～財力
    private string JEsy03 = "神の威光－有り余る財力－寄進する意志　　　　　　"+ '\n' +'\n' +'\n';    //～やる気
    private string JEsy04 = "神の威光－有り余る財力－寄進する意志－奇跡発現！"+ '\n' +'\n' +'\n';	    //～奇跡発現
    private string JEsy05 = "";

    //演出示達↓メモ
    private string JEsy10 = "神の威光－有り余る財力－寄進する意志－奇跡発現！"+ '\n' +'\n' ;

    //演出結果↓メモ
    private string JEsy11 = "は元気になりました";
    /// <summary>
    /// Most of these start with the particle は and read as a predicate after a name; JEsy18, JEsy19
    /// and JEsy22 do not.
    /// </summary>
    private string JEsy12 = "は酒場に戻ります";
    private string JEsy13 = "は灰になりました";
    private string JEsy14 = "は消滅しました";
    private string JEsy15 = "は埋葬されます";
    private string JEsy16 = "は無事に助け出されました";
    private string JEsy17 = "は助け出されましたが";
    private string JEsy18 = "帰還途中に亡くなりました";
    private string JEsy19 = "帰還途中に灰になりました";
    private string JEsy20 = "は寺院で預かります";
    private string JEsy21 = "は手厚く埋葬されました";
    private string JEsy22 = "帰還途中に消失し埋葬しました";
    private string JEsy23 = "の救出に失敗しました";

    /// <summary>
    /// Both times are taken at construction, so their difference starts near zero.
    /// </summary>
    private System.DateTime StrEisyoScd = System.DateTime.Now;
    private System.DateTime NowEisyoScd = System.DateTime.Now;

    //寺院専用表示関連

	//GUILayout座標
	private Vector2 Gtp00T = new Vector2(480,613);     //パーティ名
	/// <summary>
	/// Gtp01B to Gtp03B share x 395 and Gtp04B to Gtp06B share x 565, with y falling by 80 per row:
	/// a two-column, three-row grid.
	/// </summary>
	private Vector2 Gtp01B = new Vector2(395,540);     //パーティ名
	private Vector2 Gtp02B = new Vector2(395,460);     //パーティ名
	private Vector2 Gtp03B = new Vector2(395,380);     //パーティ名
	private Vector2 Gtp04B = new Vector2(565,540);     //パーティ名
	private Vector2 Gtp05B = new Vector2(565,460);     //パーティ名
	private Vector2 Gtp06B = new Vector2(565,380);     //パーティ名
	private Vector2 ErrTP  = new Vector2(480,410);     //ひと言

	/// <summary>
	/// The GtOf positions form two columns at x 345 and 615, with GtOf0B centred between them at
	/// 480.
	/// </summary>
	private Vector2 GtOf0B = new Vector2(480,540);     //パーティ名
	private Vector2 GtOf1B = new Vector2(345,464);     //パーティ名
	private Vector2 GtOf2B = new Vector2(345,383);     //パーティ名
	private Vector2 GtOf3B = new Vector2(345,303);     //パーティ名
	private Vector2 GtOf4B = new Vector2(615,464);     //パーティ名
	private Vector2 GtOf5B = new Vector2(615,383);     //パーティ名
	private Vector2 GtOf6B = new Vector2(615,303);     //パーティ名
    private Vector2 GtOf7B = new Vector2(345,220);     //パーティ名
    private Vector2 GtOf8B = new Vector2(615,220);     //パーティ名

	private Vector2 GtTrM1 = new Vector2(480,540);
	private Vector2 GtTrM2 = new Vector2(480,460);
	/// <summary>
	/// Five list rows at x 480, with y dropping by 80 from 385 to 65.
	/// </summary>
	private Vector2 GtTr1B = new Vector2(480,385);     //一覧
	private Vector2 GtTr2B = new Vector2(480,305);     //一覧
	private Vector2 GtTr3B = new Vector2(480,225);     //一覧
	private Vector2 GtTr4B = new Vector2(480,145);     //一覧
	private Vector2 GtTr5B = new Vector2(480,65);      //一覧

    private  Vector2 GNmLbl = new Vector2(484,208);
	/// <summary>
	/// Six name rows below the label at y 208, each 26 lower: 178, 152, 126, 100, 74, 48.
	/// </summary>
	private  Vector2 GNm1Ps = new Vector2(484,178);
	private  Vector2 GNm2Ps = new Vector2(484,152);
	private  Vector2 GNm3Ps = new Vector2(484,126);
	private  Vector2 GNm4Ps = new Vector2(484, 100);
	private  Vector2 GNm5Ps = new Vector2(484, 74);
	private  Vector2 GNm6Ps = new Vector2(484, 48);

	//ボタン座標
	private float[] Btn01T  = new float[]{310,60,170,80, 0,0,0,0};
	/// <summary>
	/// Each layout array holds eight floats, four values then four zeros, the same shape Start
	/// passes to GUIButtonPositionSetting. 310 + 170 = 480, so Btn04T to Btn06T sit flush against
	/// Btn01T to Btn03T. Rows step by 80, the button height, so 60 + 80 = 140 leaves no gap.
	/// </summary>
	private float[] Btn02T  = new float[]{310,140,170,80, 0,0,0,0};
	private float[] Btn03T  = new float[]{310,220,170,80, 0,0,0,0};  
	private float[] Btn04T	= new float[]{480,60,170,80, 0,0,0,0};     //はし
	private float[] Btn05T	= new float[]{480,140,170,80, 0,0,0,0};    //はし
	private float[] Btn06T	= new float[]{480,220,170,80, 0,0,0,0};    //はし
	/// <summary>
	/// Likewise 210 + 270 = 480 puts the BtOf columns edge to edge.
	/// </summary>
	private float[] BtOf1B	= new float[]{210,140,270,80, 0,0,0,0};
	private float[] BtOf2B	= new float[]{210,220,270,80, 0,0,0,0};
	private float[] BtOf3B	= new float[]{210,300,270,80, 0,0,0,0};    //回復
	private float[] BtOf4B 	= new float[]{480,140,270,80, 0,0,0,0};    //救出
	private float[] BtOf5B 	= new float[]{480,220,270,80, 0,0,0,0};   //蘇生
	private float[] BtOf6B 	= new float[]{480,300,270,80, 0,0,0,0};    //埋葬
	private float[] BtOf7B 	= new float[]{210,378,270,80, 0,0,0,0};
	private float[] BtOf8B 	= new float[]{480,378,270,80, 0,0,0,0};    //解散
	/// <summary>
	/// Five full-width rows of 420 at y 215 to 535, also stepping by their height of 80.
	/// </summary>
	private float[] BtTr1T 	= new float[]{270,215,420,80, 0,0,0,0};
	private float[] BtTr2T 	= new float[]{270,295,420,80, 0,0,0,0};
	private float[] BtTr3T 	= new float[]{270,375,420,80, 0,0,0,0};
	private float[] BtTr4T 	= new float[]{270,455,420,80, 0,0,0,0};
	private float[] BtTr5T 	= new float[]{270,535,420,80, 0,0,0,0};

	//値渡し関連
	private float[] BLst01 	= new float[8];
	/// <summary>
	/// Each holds eight floats, the same length as the layout arrays.
	/// </summary>
	private float[] BLst02 	= new float[8];
	private float[] BLst03 	= new float[8];
	private float[] BLst04	= new float[8];
	private float[] BLst05	= new float[8];
	private float[] BLst06 	= new float[8];

	private float[] BLstRt  = new float[8];
	
	private float[] BLstS1	= new float[8];
	private float[] BLstS2	= new float[8];	
	private float[] BLstS3	= new float[8];
	
	/// <summary>
	/// Fifteen arrays, BSsj00 to BSsj14, of eight floats each.
	/// </summary>
	private float[] BSsj00 = new float[8];  	
	private float[] BSsj01 = new float[8];
	private float[] BSsj02 = new float[8];
	private float[] BSsj03 = new float[8];
	private float[] BSsj04 = new float[8];
	private float[] BSsj05 = new float[8];
	private float[] BSsj06 = new float[8];
	private float[] BSsj07 = new float[8];
	private float[] BSsj08 = new float[8];	
	private float[] BSsj09 = new float[8];
	private float[] BSsj10 = new float[8];
	private float[] BSsj11 = new float[8];
	private float[] BSsj12 = new float[8];	
	private float[] BSsj13 = new float[8];
	private float[] BSsj14 = new float[8];	
	
	//初期位置データ設定
	private float[] EzySta = new float[]{175,425,610,200, 0,0,0,0};    //ステータス簡易表示
	/// <summary>
	/// HikPos spans y 30 to 415 (30 + 385), ending 10 units before EzySta's y of 425.
	/// </summary>
	private float[] HikPos = new float[]{175, 30,610,385, 0,0,0,0};    //全員用表示位置
	private float[] CllSLD = new float[]{185,118,580,400, 0,0,0,0};    //全員用表示位置

    private float InpWhl = 0;
    private float InpWhlUpDw = 0;

    private short HnListLen = 0;                    //リスト検索対象の行数
    private short HnListPos = 0;                    //リスト検索対象の開始カウンタ
    private short HnListBun = 0;                    //リスト検索対象の行数

    private string HnListSnd = string.Empty;        //リスト内での検索
    /// <summary>
    /// Fixed at 231 entries, so indices run 0 to 230.
    /// </summary>
    private string[] HnListStr = new string[231];   //リスト内での検索

	/// <summary>
	/// Nine names, indices 0 to 8, the same count as GtOf0B to GtOf8B.
	/// </summary>
	private string[] PtObjNm = new string[] {"GuOf0B", "GuOf1B", "GuOf2B", "GuOf3B", "GuOf4B", "GuOf5B", "GuOf6B", "GuOf7B", "GuOf8B"};

    private string[] LtObjNm = new string[] {"I011a","I021a","I031a","I041a","I051a","I061a"};

    /// <summary>
    /// Starts true; Start clears it only on Android and iPhone.
    /// </summary>
    private bool mouseSW = true;					//マウスかどうか

//サブルーチンゾーン↓---------------------------------------------------------
	void Start () {

    // Unity ignores targetFrameRate unless vSyncCount is 0, so this line must come first.
    UnityEngine.QualitySettings.vSyncCount = 0;
    Application.targetFrameRate = 60;

    KDB.HikSw = 0; //エフェクトカメラ再確認

//最優先動作(起動直後のみ) UDB・KDB/Scr----------------------------------------
    if (KDB.UDBReadSW == 0) {

        // Start does not change UDBReadSW, so this block repeats on every Start while the flag is
        // still 0.
        CPositionSet.KeyImagePositionSetting ();       //マウスポインター処理

        // Loads run UDB, KDB, LDB, then CDB, all before any KDB or CDB value below is read.
        UDBCreate.UDBCreateSect ();                     //UDB操作
        KDBInput.KDBInputSect ();                       //KDB読み込み
        KDBInput.LDBInputSect ();                       //LDB読み込み
        CDBInput.CDBInputSect ();                       //CDB読み込み

        // Set only on the path where the loads ran.
        CDB.crashChk = 1;                               //強制待機に切り替え
    }

//画面初期表示設定
    GameObject.Find ("BackScreen").transform.localScale = new Vector3 (9000f, 9000f, 10f);   //背景表示限界

    // GameObject.Find returns null when no active object has the name, and GetComponent on null
    // throws. Unity names Instantiate copies with "(Clone)".
    GameObject.Find ("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM05;	//BGM送出
    GameObject.Find ("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;		//各種ボリューム調整
    GameObject.Find ("SEPlayer").GetComponent<AudioSource>().volume = KDB.VolumeSE;		//各種ボリューム調整
    // Both cameras start disabled on entry.
    GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
    GameObject.Find("HelpCamera").GetComponent<Camera>().enabled = false;

    // When BGMKeizoku is not 0, clip and volume are still assigned but Play is not called here.
    if (KDB.BGMKeizoku == 0) {
        GameObject.Find ("BGMKanri(Clone)").GetComponent<AudioSource>().Play ();
    }

    // Three separate checks of WireFrameSW == 1. Together they swap in the BlackOnly material,
    // hide the frame renderer and clear the text.
    if (KDB.WireFrameSW == 1) { //ワイヤーフレームモード
        GameObject.Find("JiinHaikei").
          GetComponent < Renderer > ().material = Resources.Load("Kabe/BlackOnly",
            typeof(Material)) as Material;
    }
    if (KDB.WireFrameSW == 1) {
      GameObject.Find("JiinAllWakuHG").GetComponent < Renderer > ().enabled = false;
    }
    if (KDB.WireFrameSW == 1) {
      GameObject.Find("HaikText").GetComponent < GUIText > ().text = "";
    }

    // Android and iPhone turn off mouse mode; every other platform keeps the default true.
    if (Application.platform == RuntimePlatform.Android) {
        mouseSW = false;
    }

    if (Application.platform == RuntimePlatform.IPhonePlayer) {
        mouseSW = false;
    }

//開始時命令-----------------------------------
    CRan.SeedChange ();
    CPositionSet.GUItextPositionSetting ();

    // Runs before the position calls; ObjSetting(-1) runs after them.
    ObjSetting(-2);
    // On the launch where the loads run, this is the second call to KeyImagePositionSetting.
    CPositionSet.KeyImagePositionSetting ();      //マウスポインター処理
    CPositionSet.GUIButtonPositionSetting(EzySta, 0);
    CPositionSet.GUIButtonPositionSetting(HikPos, 0);

    // SendMessage is synchronous, so ItiranButtonPos finishes before ButtonSetItiran runs;
    // SujiBanButtonPos and ButtonSetSujiBan pair the same way.
    GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos");
    ButtonSetItiran();
    GameObject.Find("Script_SujiBan").SendMessage("SujiBanButtonPos");
    ButtonSetSujiBan();

    GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");

//ここから可変

	if(CDB.CDB50ETC.SW[4] % 7 == 0) {
		// Set only when SW[4] is a multiple of 7: 14 sets it, 15 leaves it 0, and 0 also sets it.
		JinKansy = 1;
	}

    ObjSetting(-1);
    ButtonSLDPosSet();

    // Setting SW[86] to 1 makes the help prompt start only once, while the flag is 0; later Starts
    // skip it.
    if (CDB.CDB50ETC.SW[86] == 0) {
        CDB.CDB50ETC.SW[86] = 1;
        KDB.HelpYudoSW = 1;
        CPositionSet.HelpYudoTenmetu ();
    }

}
	
}
