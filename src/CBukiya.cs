/*
 * MonoBehaviour for the weapon shop screen: Start prepares the scene, and its fields hold the
 * shop's control state, message texts and screen layout. On entry, Start loads the shared KDB, UDB
 * and CDB data when KDB.UDBReadSW is 0, then sets up background, audio and cameras from KDB
 * settings. It then positions key images and buttons and fills the list labels. It reads the
 * item-creation difficulty back from the UDB.wkArea.wkAreaInt[0] slot, which Script_BukiHojo
 * writes during a SendMessage call. Because every later step reads KDB, UDB and CDB, the
 * data-loading block has to run before anything else in Start.
 */
using UnityEngine;

public partial class CBukiya : MonoBehaviour
{
	/// <summary>
	/// Public so Unity serializes these styles and they can be assigned in the Inspector.
	/// </summary>
	public GUIStyle NonSty;
	public GUIStyle AndSty;
//--------------------------------
	private short CtrlSW;
	private short CtrlSWSv;
	private short CtrlSWHk;
	private short EnterSW;
	private short EnterCnt;
	private short ErrorSW;
	private short Camera1Sv;
	private short Camera2Sv;
	private short Inkey;
//-------------------------------
	private float TwTime;
	private short BukPcIx;
	private short BukBuyItID;
	private short BukBuyBunr;
	private short BukSelItPs;
	private short BukSeiNnd;
	private short KykKomItID;
	private short BukSeiItID;
	private short BukSziSybt;
	private short KaiSetSW;
//-------------------------------
	private string BMsg01 = " \u3000\u3000\u3000\u3000\u3000＊お金が足りません＊" + '\n' + '\n' + "「冒険者なら稼ぎ方くらい知っているだろ？」";
	private string BMsg02 = "\u3000\u3000\u3000\u3000＊持ち物がいっぱいです＊" + '\n' + '\n' + "「おいおい、そんなに持ちきれないだろ！」";
	private string BMsg03 = "\u3000\u3000＊購入しました＊" + '\n' + '\n' + "「いい買い物をしたな！」";
	private string BMsg04 = " \u3000\u3000＊売却しました＊" + '\n' + '\n' + "「なかなかの品じゃないか」";
	private string BMsgA4 = "\u3000\u3000\u3000＊売却しました＊" + '\n' + '\n' + "「おお、こいつは珍しいな！」";
	private string BMsgB4 = "\u3000\u3000\u3000\u3000\u3000\u3000＊売却しました＊" + '\n' + '\n' + "「助かる。ちょうど在庫が切れてたんだ。」";
	private string BMsg05 = "\u3000＊鑑定されていません＊" + '\n' + '\n' + "「まずは品定めが必要だな」";
	private string BMsg06 = "\u3000＊呪縛されています＊" + '\n' + '\n' + "「こいつは呪いの品だな」";
	private string BMsg07 = "\u3000＊既に識別されています＊" + '\n' + '\n' + "「特に問題は無いようだが？」";
	private string BMsg08 = "\u3000\u3000 ＊呪いから解放されました＊" + '\n' + '\n' + "「なんでもホイホイ触るんじゃねぇぞ」";
	private string BMsg09 = "\u3000\u3000＊鑑定しました＊" + '\n' + '\n' + "「まぁ、こんなもんだな」";
	private string BMsg10 = "\u3000\u3000\u3000\u3000＊強化できません＊" + '\n' + '\n' + "「こいつを鍛えるのはもう限界だな」";
	private string BMsg11 = "\u3000\u3000\u3000＊強化できません＊" + '\n' + '\n' + "「鍛えれるのは武器か防具だ！」";
	private string BMsg12 = "\u3000\u3000\u3000\u3000\u3000＊品切れです＊" + '\n' + '\n' + "「すまねぇな、いま在庫が無いんだ」";
	private string BMsg13 = "\u3000\u3000\u3000\u3000＊素材が足りません＊" + '\n' + '\n' + "「こいつを鍛えるには素材が足りねぇ」";
	private string BMsg14 = "\u3000\u3000\u3000＊強化に失敗しました＊" + '\n' + '\n' + "「すまねぇ、ガラクタになっちまった」";
	private string BMsg15 = "\u3000 ＊生成できるアイテムがありません＊" + '\n' + '\n' + "「こいつからは何も生まれない気がするな」";
	private string BMsg16 = "\u3000\u3000\u3000\u3000\u3000＊素材が足りません＊" + '\n' + '\n' + "「素材があれば何か出来そうなんだが……」";
	private string BMsg17 = "\u3000\u3000\u3000＊生成に失敗しました＊" + '\n' + '\n' + "「すまねぇ、ガラクタになっちまった」";
	private string BMsg18 = " \u3000\u3000＊素材箱がいっぱいです＊" + '\n' + '\n' + "「おい、それ以上は持てないだろ？」";
	private string BMsg19 = "\u3000\u3000\u3000\u3000\u3000\u3000＊合成できません＊" + '\n' + '\n' + "「オレはこいつ以上の素材を見たことがねぇ」";
	private string BMsg20 = "\u3000\u3000＊素材が足りません＊" + '\n' + '\n' + "「合成元の素材が足りないな」";
	/// <summary>
	/// Unlike the result messages above, these are single-line questions. There is no blank line
	/// and no remark.
	/// </summary>
	private string BMsg21 = "装備できませんが購入しますか？";
	private string BMsg22 = "売却しますか？";
	private string BMsg23 = "装備を解除し売却しますか？";
	private string BMsg24 = "鑑定を依頼しますか？";
	private string BMsg25 = "呪いを解く依頼をしますか？";
	private string BMsg26 = "装備を解除し生成しますか？";
	/// <summary>
	/// Short notices built from the status line only, with no remark attached.
	/// </summary>
	private string BMsg27 = "＊生成に成功しました＊";
	private string BMsg28 = "＊合成しました＊";
	private string BMsg29 = "＊分解しました＊";
	private string BMsg30 = "\u3000\u3000\u3000\u3000＊分解できません＊" + '\n' + '\n' + "「こいつはガラクタになっちまうぞ」";
	private string BMsg31 = " \u3000＊分解できません＊" + '\n' + '\n' + "「そんな素材はないぞ？」";
	private string BMsg32 = " \u3000＊武器屋に入れません＊" + '\n' + '\n' + "「先に寺院で治療して来い！」";
//-------------------------------
	private short[] BukPcID = new short[6];
	private string BukTitle = "";

//---マウス用---
	private bool mouseSW = true;
	private short yListLen;
	private short yListPos;
	private string yListSnd;
	private string[] yListStr;
	private Vector3 yListCrs = new Vector3(0, 0, 0);
	private float ySiten;
	private float ySyuten;
	private float yMoveByo;
	private short yMoveSw;

	private float xSiten;
	private float xSyuten;
	private float xMove;

	private float InpWhl;
	private float InpWhlUpDw;

//--配置--


	private Vector2[] xCnPos = new Vector2[2];
	private Vector2[] xBfPos = new Vector2[2];
	private Vector2[] xAtPos = new Vector2[2];
	private Vector2[] xCnPosA = new Vector2[2];
	private Vector2[] xCnPosB = new Vector2[2];
	private Vector2[] xCnPosC = new Vector2[2];
	private Vector2[] xBfPosA = new Vector2[2];
	private Vector2[] xBfPosB = new Vector2[2];
	private Vector2[] xBfPosC = new Vector2[2];
	private Vector2[] xAtPosA = new Vector2[2];
	private Vector2[] xAtPosB = new Vector2[2];
	private Vector2[] xAtPosC = new Vector2[2];
	/// <summary>
	/// Label anchor points. Most share x = 480; the C06 to C10 group sits at x = 585, pairing with
	/// C01 to C05 at x = 375, and GSeB uses x = 200 and x = 490 for the same kind of two-column
	/// split.
	/// </summary>
	private Vector2 Gtp00T = new Vector2(480f, 613f);
	private Vector2 Gtp01B = new Vector2(480f, 548f);
	private Vector2 Gtp02B = new Vector2(480f, 467f);
	private Vector2 Gtp03B = new Vector2(480f, 387f);
	private Vector2 Gtp04B = new Vector2(480f, 307f);
	private Vector2 Gtp05B = new Vector2(480f, 227f);
	private Vector2 Gtp06B = new Vector2(480f, 147f);
	private Vector2 Gtp07B = new Vector2(480f, 65f);
	private Vector2 GtpC00T = new Vector2(480f, 548f);
	private Vector2 GtpC01B = new Vector2(375f, 461f);
	private Vector2 GtpC02B = new Vector2(375f, 380f);
	private Vector2 GtpC03B = new Vector2(375f, 300f);
	private Vector2 GtpC04B = new Vector2(375f, 220f);
	private Vector2 GtpC05B = new Vector2(375f, 140f);
	private Vector2 GtpC06B = new Vector2(585f, 461f);
	private Vector2 GtpC07B = new Vector2(585f, 380f);
	private Vector2 GtpC08B = new Vector2(585f, 300f);
	private Vector2 GtpC09B = new Vector2(585f, 220f);
	private Vector2 GtpC10B = new Vector2(585f, 140f);
	private Vector2 GtpC11B = new Vector2(480f, 460f);
	private Vector2 GtpC12B = new Vector2(480f, 379f);
	private Vector2 GtpC13B = new Vector2(480f, 299f);
	private Vector2 GtpC14B = new Vector2(480f, 219f);
	private Vector2 GtpC15B = new Vector2(480f, 139f);
	private Vector2 GtpI00T = new Vector2(480f, 570f);
	private Vector2 GtpS01T = new Vector2(370f, 475f);
	private Vector2 GtpS01U = new Vector2(480f, 470f);
	private Vector2 GtpS02T = new Vector2(480f, 420f);
	private Vector2 GtpS02U = new Vector2(480f, 430f);
	private Vector2 GtpS01B = new Vector2(480f, 338f);
	private Vector2 GtpS02B = new Vector2(480f, 258f);
	private Vector2 GtpS03B = new Vector2(480f, 178f);
	private Vector2 GSeA01p = new Vector2(180f, 590f);
	private Vector2 GSeA02p = new Vector2(180f, 570f);
	private Vector2 GSeA03p = new Vector2(180f, 535f);
	/// <summary>
	/// These share the heights 590, 570 and 535 with GSeA01p to GSeA03p. Only the x value differs:
	/// 920 for the A set and -560 for the B set.
	/// </summary>
	private Vector2 xSeAPs1 = new Vector2(920f, 590f);
	private Vector2 xSeAPs2 = new Vector2(920f, 570f);
	private Vector2 xSeAPs3 = new Vector2(920f, 535f);
	private Vector2 xSeBPs1 = new Vector2(-560f, 590f);
	private Vector2 xSeBPs2 = new Vector2(-560f, 570f);
	private Vector2 xSeBPs3 = new Vector2(-560f, 535f);
	private Vector2 GSeB01p = new Vector2(200f, 452f);
	private Vector2 GSeB02p = new Vector2(200f, 372f);
	private Vector2 GSeB03p = new Vector2(200f, 292f);
	private Vector2 GSeB04p = new Vector2(200f, 212f);
	private Vector2 GSeB05p = new Vector2(200f, 132f);
	private Vector2 GSeB06p = new Vector2(490f, 452f);
	private Vector2 GSeB07p = new Vector2(490f, 372f);
	private Vector2 GSeB08p = new Vector2(490f, 292f);
	private Vector2 GSeB09p = new Vector2(490f, 212f);
	private Vector2 GSeB10p = new Vector2(490f, 132f);
	private Vector2 GSeC01p = new Vector2(335f, 48f);
	private Vector2 GSeC02p = new Vector2(625f, 48f);
	private Vector2 GSeE02p = new Vector2(480f, 400f);
	private Vector2 GSeE03p = new Vector2(480f, 450f);
	private Vector2 GNmLbl = new Vector2(484f, 208f);
	private Vector2 GNm1Ps = new Vector2(484f, 178f);
	private Vector2 GNm2Ps = new Vector2(484f, 152f);
	private Vector2 GNm3Ps = new Vector2(484f, 126f);
	private Vector2 GNm4Ps = new Vector2(484f, 100f);
	private Vector2 GNm5Ps = new Vector2(484f, 74f);
	private Vector2 GNm6Ps = new Vector2(484f, 48f);
	private Vector2 ErrTP = new Vector2(480f, 410f);
	private Vector2 ErrTPs = new Vector2(480f, 390f);
	private Vector2 ErrTP1 = new Vector2(480f, 430f);
	private Vector2 ErrTPy = new Vector2(360f, 295f);
	private Vector2 ErrTPn = new Vector2(600f, 295f);
	private Vector2 GPageD = new Vector2(730f, 625f);
	/// <summary>
	/// Each button array holds eight floats: four are given here and the other four start at zero.
	/// Across Btn01T to Btn07T only the second value changes, stepping by 80 from 55 to 535. That
	/// step equals the fourth value, so for example Btn01T covers 55 to 135 and Btn02T starts
	/// exactly at 135.
	/// </summary>
	private float[] Btn01T  = new float[]{270,  55, 420, 80,0,0,0,0};
	private float[] Btn02T  = new float[]{270, 135, 420, 80,0,0,0,0};
	private float[] Btn03T  = new float[]{270, 215, 420, 80,0,0,0,0};
	private float[] Btn04T  = new float[]{270, 295, 420, 80,0,0,0,0};
	private float[] Btn05T  = new float[]{270, 375, 420, 80,0,0,0,0};
	private float[] Btn06T  = new float[]{270, 455, 420, 80,0,0,0,0};
	private float[] Btn07T  = new float[]{270, 535, 420, 80,0,0,0,0};
	/// <summary>
	/// Two columns that abut: BtpC01T to BtpC05T start at 270 and are 210 wide, so they end at 480.
	/// BtpC06T to BtpC10T start at 480, and both columns use the same 80-step rows.
	/// </summary>
	private float[] BtpC01T = new float[]{270, 140, 210, 80,0,0,0,0};
	private float[] BtpC02T = new float[]{270, 220, 210, 80,0,0,0,0};
	private float[] BtpC03T = new float[]{270, 300, 210, 80,0,0,0,0};
	private float[] BtpC04T = new float[]{270, 380, 210, 80,0,0,0,0};
	private float[] BtpC05T = new float[]{270, 460, 210, 80,0,0,0,0};
	private float[] BtpC06T = new float[]{480, 140, 210, 80,0,0,0,0};
	private float[] BtpC07T = new float[]{480, 220, 210, 80,0,0,0,0};
	private float[] BtpC08T = new float[]{480, 300, 210, 80,0,0,0,0};
	private float[] BtpC09T = new float[]{480, 380, 210, 80,0,0,0,0};
	private float[] BtpC10T = new float[]{480, 460, 210, 80,0,0,0,0};
	/// <summary>
	/// The same five rows as BtpC01T to BtpC05T, but 420 wide, so one button spans the width of
	/// both columns (270 to 690).
	/// </summary>
	private float[] BtpC11T = new float[]{270, 140, 420, 80,0,0,0,0};
	private float[] BtpC12T = new float[]{270, 220, 420, 80,0,0,0,0};
	private float[] BtpC13T = new float[]{270, 300, 420, 80,0,0,0,0};
	private float[] BtpC14T = new float[]{270, 380, 420, 80,0,0,0,0};
	private float[] BtpC15T = new float[]{270, 460, 420, 80,0,0,0,0};
	private float[] BtpS01K = new float[]{375, 260, 210, 80,0,0,0,0};
	private float[] BtpS02K = new float[]{375, 340, 210, 80,0,0,0,0};
	private float[] BtpS03K = new float[]{375, 420, 210, 80,0,0,0,0};
	/// <summary>
	/// Again two abutting columns: 190 + 290 = 480, where the second column starts. BSel11 and
	/// BSel12 continue the 80 step to a sixth row at 550.
	/// </summary>
	private float[] BSel01  = new float[]{190, 150, 290, 80,0,0,0,0};
	private float[] BSel02  = new float[]{190, 230, 290, 80,0,0,0,0};
	private float[] BSel03  = new float[]{190, 310, 290, 80,0,0,0,0};
	private float[] BSel04  = new float[]{190, 390, 290, 80,0,0,0,0};
	private float[] BSel05  = new float[]{190, 470, 290, 80,0,0,0,0};
	private float[] BSel06  = new float[]{480, 150, 290, 80,0,0,0,0};
	private float[] BSel07  = new float[]{480, 230, 290, 80,0,0,0,0};
	private float[] BSel08  = new float[]{480, 310, 290, 80,0,0,0,0};
	private float[] BSel09  = new float[]{480, 390, 290, 80,0,0,0,0};
	private float[] BSel10  = new float[]{480, 470, 290, 80,0,0,0,0};
	private float[] BSel11  = new float[]{190, 550, 290, 80,0,0,0,0};
	private float[] BSel12  = new float[]{480, 550, 290, 80,0,0,0,0};
	private float[] BLt01A  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] BLt02A  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] BLt03A  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] BLt04A  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] BLt05A  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] BLstS1  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] BLstS2  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] BLstS3  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] Bsz01B  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] Bsz02B  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] Bsz03B  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] Bsz04B  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] Bsz05B  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] Bsz06B  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] Bsz07B  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] Bsz08B  = new float[]{  0,   0,   0,  0,0,0,0,0};
	private float[] Bsz09B  = new float[]{  0,   0,   0,  0,0,0,0,0};
	/// <summary>
	/// Yes and no buttons side by side at the same height. Their centres, 275 + 170 / 2 = 360 and
	/// 515 + 170 / 2 = 600, match the x values of ErrTPy and ErrTPn.
	/// </summary>
	private float[] ErrBty  = new float[]{275, 305, 170, 80,0,0,0,0};
	private float[] ErrBtn  = new float[]{515, 305, 170, 80,0,0,0,0};
	/// <summary>
	/// Both areas span x 175 to 785. HikPos covers 30 to 415 and EzySta covers 425 to 625, which
	/// leaves a 10-unit gap between them.
	/// </summary>
	private float[] EzySta  = new float[]{175, 425, 610, 200,0,0,0,0};
	private float[] HikPos  = new float[]{175,  30, 610, 385,0,0,0,0};
	/// <summary>
	/// CllSLx and CllSLy start with identical values.
	/// </summary>
	private float[] CllSLx  = new float[]{185, 118, 580, 400,0,0,0,0};
	private float[] CllSLy  = new float[]{185, 118, 580, 400,0,0,0,0};
//-------------------------------
	void Start ()
	{
		// vSync has to be off, or Unity ignores Application.targetFrameRate and the 60 fps cap
		// below has no effect.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
		// Reset on every entry to this screen, not only on the first load.
		KDB.HikSw = 0;
		// Data setup for the case where KDB.UDBReadSW is 0. The order matters: UDB is created
		// first, then KDB, LDB and CDB are filled. Everything later in Start reads these tables,
		// so this block must stay first.
		if(KDB.UDBReadSW == 0){
			CPositionSet.KeyImagePositionSetting();
			UDBCreate.UDBCreateSect();		//新規にUDBを作る
			KDBInput.KDBInputSect();		//KDBを入力する
			KDBInput.LDBInputSect();		//LDBを入力する
			CDBInput.CDBInputSect();		//CDBを入力する
			CDB.crashChk = 1;
		}
		//--
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000,9000,10);
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM08;
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;
		GameObject.Find("SEPlayer"      ).GetComponent<AudioSource>().volume = KDB.VolumeSE;
		GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
		GameObject.Find("HelpCamera").GetComponent<Camera>().enabled = false;
		// Play is called only when KDB.BGMKeizoku is 0. Otherwise this method makes no Play call.
		if(KDB.BGMKeizoku == 0){
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
		}
		// When KDB.WireFrameSW is 1, the background gets the BlackOnly material from Resources,
		// the frame renderer is hidden and the overlay text is blanked.
		if(KDB.WireFrameSW == 1){
			GameObject.Find("BukiHaikei").GetComponent<Renderer>().material = Resources.Load("Kabe/BlackOnly", typeof(Material)) as Material;
			GameObject.Find("BukiAllWakuHG").GetComponent<Renderer>().enabled = false;
			GameObject.Find("HaikText").GetComponent<GUIText>().text = "";
		}
		// Disables the mouse path on Android and iPhone builds.
		if(Application.platform == RuntimePlatform.Android){mouseSW = false;}
		if(Application.platform == RuntimePlatform.IPhonePlayer){mouseSW = false;}
		//--
		CRan.SeedChange();
		// Runs on every entry. It repeats the call made inside the first-load block above, so the
		// key images are positioned even when the data is already loaded.
		CPositionSet.KeyImagePositionSetting();
		// The EzySta and HikPos rectangles are handed to CPositionSet with a second argument of 0.
		CPositionSet.GUIButtonPositionSetting(EzySta, 0);
		CPositionSet.GUIButtonPositionSetting(HikPos, 0);
		//--
		GameObject.Find("Script_Itiran"   ).SendMessage("ItiranButtonPos");		//リストボタンの配置
		ButtonSetItiran();						//リストボタンの文字列設定
		GameObject.Find("Script_Sozai"    ).SendMessage("SozaiHyoButtonPos");		//素材リストボタンの配置
		ButtonSetSozai();						//素材リストボタンの文字列設定
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");			//簡易ステ表示

		// The result comes back through UDB.wkArea.wkAreaInt[0] and is read right after the call.
		// No other step may write that slot in between. The short cast keeps only the low 16 bits
		// in C#'s default unchecked context.
		GameObject.Find("Script_BukiHojo" ).SendMessage("SeiseiKanouNandoGet");		//アイテム生成可能難易度を得る
		BukSeiNnd = (short)UDB.wkArea.wkAreaInt[0];
		if(UDB.DebugSW){print("生成可能難易度:" + BukSeiNnd);}

		// ObjSetting is called with -2 first and then -1, before the slider buttons are positioned
		// and the party member strings are built.
		ObjSetting(-2);
		ObjSetting(-1);
		ButtonSLDPosSet();
		BukiyaPTMemberStr();

		// CDB.CDB50ETC.SW[88] acts as a first-visit flag. On the first visit, setting it to 1 and
		// starting the blinking help guide happen once; on later visits both are skipped.
		if(CDB.CDB50ETC.SW[88] == 0){
			CDB.CDB50ETC.SW[88] = 1;
			KDB.HelpYudoSW = 1;
			CPositionSet.HelpYudoTenmetu();
		}
	}
}
