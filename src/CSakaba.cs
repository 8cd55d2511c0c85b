/*
 * Holds the tavern screen's state and sets the scene up when it starts. The fields hold key and
 * enter state counters, party slot numbers, message texts, label positions and button rectangles
 * for several cameras. Start runs once: it caps the frame rate, loads the data stores if they have
 * not been read yet, sets cameras, audio and wireframe visuals, then positions labels and buttons.
 * It asks the list, material, rank and number-board script objects for their button positions
 * before copying them, and finally picks the starting EnterSW from UDB.Matagi.ID and may start the
 * first-time help guide.
 */
using UnityEngine;

public partial class CSakaba : MonoBehaviour{

	/// <summary>
	/// Start sets this style's font from the FontSize18 GUIText and its size from
	/// CPositionSet.GUItextFontSizeGet(0); AndSty is not set up in Start.
	/// </summary>
	public GUIStyle NonSty;
	public GUIStyle AndSty;

	//数字キーの押しを感知。　ONで条件満たしていればエンター処理に移る。　Enterはすでにエンターを押した2回目以降の処理です。　数字キーを知らないで直接クリックで飛んでくることもあります。
	private short CtrlSW = 0;
	private short CtrlSWSv = 0;
	/// <summary>
	/// Start presets this from UDB.Matagi.ID (-12, 301 or 303), so the screen can open in a state
	/// other than 0.
	/// </summary>
	private short EnterSW = 0;
	private short EnterCnt = 0;
	private short ErrorSW = 0;
	private short NowPtIDSv = 0;
	private float  CsrSv = 0;

	private short Camera1Sv = 0;
	private short Camera2Sv = 0;


	private short Inkey = 0;
	private float TwTime = 0;

	private short wRnkCnt = 0;
	private short wRnk1st = 0;
	private short wRnk2nd = 0;
	private short wRnkCSV = 0;
	/// <summary>
	/// Fixed at 10 entries each; indexes must stay in 0..9.
	/// </summary>
	private short[] wRnkEffY1 = new short[10];
	private short[] wRnkEffY2 = new short[10];
	private short wRnkEffCnt = 0;


	private string wkNameArea = string.Empty;
	private string wkNameArea1 = string.Empty;

	private short wkNameFocus = 0;
	private short wkNamePushE = 0;

	/// <summary>
	/// True by default; Start clears it on iPhone and Android players, so mouse handling can be
	/// turned off on those platforms.
	/// </summary>
	private bool mouseSW = true;

	private float ySiten = 0;
	private float ySyuten = 0;
	private float yMoveByo = 0;
	private short yMoveSw = 0;
	private short HnListLen = 0;
	private short HnListPos = 0;
	private short HnListBun = 0;
	private string HnListSnd = string.Empty;
	/// <summary>
	/// Starts as null, so any read must follow an assignment.
	/// </summary>
	private string[] HnListStr = null;
	private float xSiten = 0;
	private float xSyuten = 0;
	private float xMove = 0;



	/// <summary>
	/// Each message is a heading line, a blank line and a quoted line. The two (char)10 characters
	/// give the line break and the empty line between them.
	/// </summary>
	string sMsg01 = "＊稼働中の冒険者はいません＊" + (char)10 + (char)10
					+ " 　「もう酔いましたか？」";

	string sMsg02 ="＊待機中の冒険者はいません＊" + (char)10 + (char)10
					+ " 　「もう酔いましたか？」";

	string sMsg03 ="＊パーティに参加できる冒険者はいません＊" + (char)10 + (char)10
					+"　「皆さん、出払っているようですね。」";

	string sMsg04 = "＊操作中のパーティは酒場で待機します＊" + (char)10 + (char)10
					+ " 　　　　「お疲れ様でした。」";

	string sMsg05 = "＊操作中のパーティを解散しました＊" + (char)10 + (char)10
					+ "　　　 「お疲れ様でした。」";

	string sMsg06 = "＊パーティがありません＊" + (char)10 + (char)10
					+ " 「もう酔いましたか？」";

	string sMsg07 = " ＊待機中のパーティは存在しません＊" + (char)10 + (char)10
					+ "「皆さん、出払っているようですね。」";

	string sMsg08 = "＊パーティを解散しました＊" + (char)10 + (char)10
					+ " 　「お疲れ様でした。」";

	string sMsg09 = "＊操作中のパーティが必要です＊" + (char)10 + (char)10
					+ " 　　「なにをしようと？」";

	string sMsg10 = "＊パーティは６人までです＊" + (char)10 + (char)10
					+ " 「定員オーバーですよ？」";

	string sMsg11 = "＊状態異常者はセンド寺院へ移送します＊" + (char)10 + (char)10
					+ " 　　　「具合が悪そうですよ？」";

	string sMsg12 = "　＊パーティ名を空白には出来ません＊" + (char)10 + (char)10
					+ "「もう一度お名前をお聞かせください。」";

	string sMsg13 = " ＊同じパーティ名が登録されています＊" + (char)10 + (char)10
					+ "「もう一度お名前をお聞かせください。」";

	string sMsg14 = "＊預けている道具はありません＊" + (char)10 + (char)10
					+ "　　「もう酔いましたか？」";

	string sMsg15 = " ＊魔法を修得する冒険者が必要です＊" + (char)10 + (char)10
					+ "「先にパーティを組んだらどうです？」";

	string sMsg16 = "＊呪文書がありません＊" + (char)10 + (char)10
					+ " 「何を覚えようと？」";

	/// <summary>
	/// sMsg17 to sMsg19 put two heading lines before the blank line, so they are one line taller
	/// than sMsg01 to sMsg16.
	/// </summary>
	string sMsg17 = "　＊操作中のパーティを解散しました＊" + (char)10
					+ "＊状態異常者はセンド寺院へ移送します＊" + (char)10 + (char)10
					+ "　　　　「お疲れ様でした。」";

	string sMsg18 = "　　　＊パーティを解散しました＊" + (char)10
					+ "＊状態異常者はセンド寺院へ移送します＊" + (char)10 + (char)10
					+ "　　　　「お疲れ様でした。」";

	string sMsg19 = "＊パーティに行動できる冒険者がいません＊" + (char)10
					+ "＊状態異常者はセンド寺院へ移送します＊" + (char)10 + (char)10
					+ "　　　　「お疲れ様でした。」";


	/// <summary>
	/// sMsg31 and sMsg32 carry only a closing ＊ and no line breaks, unlike the full messages above.
	/// </summary>
	string sMsg31 = "を修得しました＊";

	string sMsg32 = "は既に覚えています＊";


	//選択窓の編集
	private Vector2[] xCnPos = new Vector2[2];
	private Vector2[] xBfPos = new Vector2[2];
	private Vector2[] xAtPos = new Vector2[2];



	//編集用変数

	private float InpWhl;
	private float InpWhlUpDw;

	private string SkPTName = string.Empty;

	/// <summary>
	/// LListMot chooses which of the three lists is active, so LItIDSpt, LSkIDSpt and LPcIDSpt
	/// start as null until filled.
	/// </summary>
	private short		LListMot	  = 0;		//リスト	　0=ソサイティ、1=サソリトルメイジ、2=呪文書
	private short		LMgcKeit	  = 0;		//　呪文種類
	private string[]	LItIDSpt	  = null;	//独自ID	道具
	private string[]	LSkIDSpt	  = null;	//　　　　　秘技
	private string[]	LPcIDSpt	  = null;	//　　　　　呪文

	private short  SkPTID	   = 0;

	/// <summary>
	/// Six member slots, SkPC01 to SkPC06, matching the six-member limit stated in sMsg10. Each
	/// slot has a paired FB value. The Sb set below repeats the same layout, so a change to one set
	/// usually needs the same change to the other.
	/// </summary>
	private short	SkPTIx	   = 0;
	private short	SkPC01	   = 0;
	private short	SkPC02	   = 0;
	private short	SkPC03	   = 0;
	private short	SkPC04	   = 0;
	private short	SkPC05	   = 0;
	private short	SkPC06	   = 0;
	private short	SkPC01FB   = 0;
	private short	SkPC02FB   = 0;
	private short	SkPC03FB   = 0;
	private short	SkPC04FB   = 0;
	private short	SkPC05FB   = 0;
	private short	SkPC06FB   = 0;
	private short	SkPTSeik   = 0;
	private short	SbPC01	   = 0;
	private short	SbPC02	   = 0;
	private short	SbPC03	   = 0;
	private short	SbPC04	   = 0;
	private short	SbPC05	   = 0;
	private short	SbPC06	   = 0;
	private short	SbPC01FB   = 0;
	private short	SbPC02FB   = 0;
	private short	SbPC03FB   = 0;
	private short	SbPC04FB   = 0;
	private short	SbPC05FB   = 0;
	private short	SbPC06FB   = 0;
	private short	SbPTSeik   = 0;
	private short   SbTanto1   = 0;
	private short   SbTanto2   = 0;


	private string TsyInsKin = string.Empty;

	private short  TsyRnkPC	   = 0;
	private short  TsyRnkPCID  = 0;
	private short	 TsyHiSID  = 0;

	

	/// <summary>
	/// Text anchors as (x, y). The yes and no texts sit at 480-120 and 480+120, so they are
	/// balanced about x 480.
	/// </summary>
	private Vector2 ErrTP			 = new Vector2(480,410);		//エラーテキスト
	private Vector2 ErrTP1			 = new Vector2(480,430);
	private Vector2 ErrTPy			 = new Vector2(360,295);		//はいいいえテキスト
	private Vector2 ErrTPn			 = new Vector2(600,295);

	private Vector2 Gtp00T	= new Vector2(480,613);		//不明テキスト
	/// <summary>
	/// The two label columns at x 375 and 585 are each 105 away from 480. Rows step down by 80,
	/// from 540 to 300.
	/// </summary>
	private Vector2 Gtp01T	= new Vector2(375,540);		//パーティ名ゴシック等
	private Vector2 Gtp02T	= new Vector2(375,460);
	private Vector2 Gtp03T	= new Vector2(375,380);
	private Vector2 Gtp04T	= new Vector2(585,540);
	private Vector2 Gtp05T	= new Vector2(585,460);
	private Vector2 Gtp06T	= new Vector2(585,380);
	private Vector2 Gtp07T	= new Vector2(375,300);
	private Vector2 Gtp08T	= new Vector2(585,300);

	private Vector2 GpTnt1	= new Vector2(480,505);		//呪文筒所テキスト
	private Vector2 GpTnt2	= new Vector2(395,420);
	private Vector2 GpTnt3	= new Vector2(395,340);
	private Vector2 GpTnt4	= new Vector2(565,420);
	private Vector2 GpTnt5	= new Vector2(565,340);

	private Vector2 GtpNm1	= new Vector2(480,565);
	private Vector2 GtpNm2	= new Vector2(390,392);
	private Vector2 GtpNm3	= new Vector2(570,392);

	private Vector2 GMgc01	= new Vector2(480,500);
	private Vector2 GMgc02	= new Vector2(375,420);
	private Vector2 GMgc03	= new Vector2(375,340);
	private Vector2 GMgc04	= new Vector2(585,420);
	private Vector2 GMgc05	= new Vector2(585,340);

	/// <summary>
	/// Party rows step down by 80, from 548 to 148. The seventh row breaks the step: 64 on the
	/// right and 60 on the left.
	/// </summary>
	private Vector2 Gtp11Pr  = new Vector2(630, 548);	//パーティデータ
	private Vector2 Gtp12Pr  = new Vector2(630, 468);
	private Vector2 Gtp13Pr  = new Vector2(630, 388);
	private Vector2 Gtp14Pr  = new Vector2(630, 308);
	private Vector2 Gtp15Pr  = new Vector2(630, 228);
	private Vector2 Gtp16Pr  = new Vector2(630, 148);
	private Vector2 Gtp17Pr  = new Vector2(630,  64);
	private Vector2 Gtp11Pl  = new Vector2(325, 548);
	private Vector2 Gtp12Pl  = new Vector2(325, 468);
	private Vector2 Gtp13Pl  = new Vector2(325, 388);
	private Vector2 Gtp14Pl  = new Vector2(325, 308);
	private Vector2 Gtp15Pl  = new Vector2(325, 228);
	private Vector2 Gtp16Pl  = new Vector2(325, 148);
	private Vector2 Gtp17Pl  = new Vector2(325,  60);


	// Sokoraebanテキスト場所編集用　T=TopText、P=左端の列列挙、A～Bは右に入れ替えれる列（特技名～カテゴリ）
	private Vector2 GSokT1 = new Vector2(480, 500);
	private Vector2 GSokT2 = new Vector2(480, 420);
	private Vector2 GSokT3 = new Vector2(480, 340);

	private Vector2 GSokP1 = new Vector2(480, 545);
	private Vector2 GSokP2 = new Vector2(480, 465);
	private Vector2 GSokP3 = new Vector2(480, 385);
	private Vector2 GSokP4 = new Vector2(480, 305);
	private Vector2 GSokP5 = new Vector2(480, 225);
	private Vector2 GSokP6 = new Vector2(480, 145);
	private Vector2 GSokP7 = new Vector2(480,  65);
	
	private Vector2 GSokA1 = new Vector2(480, 500);
	private Vector2 GSokA2 = new Vector2(480, 385);
	private Vector2 GSokA3 = new Vector2(480, 305);
	private Vector2 GSokA4 = new Vector2(480, 225);
	private Vector2 GSokA5 = new Vector2(480, 145);
	private Vector2 GSokA6 = new Vector2(480,  65);

	private Vector2 GSokB2 = new Vector2(375, 385);
	private Vector2 GSokB3 = new Vector2(375, 305);
	private Vector2 GSokB4 = new Vector2(375, 225);
	private Vector2 GSokB5 = new Vector2(585, 385);
	private Vector2 GSokB6 = new Vector2(585, 305);
	private Vector2 GSokB7 = new Vector2(585, 225);

	/// <summary>
	/// Name lines step down by 26, from 178 to 48, under the label at 208.
	/// </summary>
	private Vector2 GNmLbl = new Vector2(484, 208);		//名前ラベル
	private Vector2 GNm1Ps = new Vector2(484, 178);		//名前
	private Vector2 GNm2Ps = new Vector2(484, 152);
	private Vector2 GNm3Ps = new Vector2(484, 126);
	private Vector2 GNm4Ps = new Vector2(484, 100);
	private Vector2 GNm5Ps = new Vector2(484,  74);
	private Vector2 GNm6Ps = new Vector2(484,  48);



	//カメラ10　仮処理ボタン９	はいいいえボタン７	　ソコラエバンボタン２		名簿スクロールボタン４　順位参照ボタン７
	//カメラ11　ソコラエバン３		冒険者名1～4　600～605

	//カメラ7
	private float[] Btp01T = new float[] {270,  60, 210, 80, 0,0,0,0 };		//パーティ名
	private float[] Btp02T = new float[] {270, 140, 210, 80, 0,0,0,0 };
	private float[] Btp03T = new float[] {270, 220, 210, 80, 0,0,0,0 };
	private float[] Btp04T = new float[] {480,  60, 210, 80, 0,0,0,0 };
	private float[] Btp05T = new float[] {480, 140, 210, 80, 0,0,0,0 };
	private float[] Btp06T = new float[] {480, 220, 210, 80, 0,0,0,0 };
	private float[] Btp07T = new float[] {270, 300, 210, 80, 0,0,0,0 };
	private float[] Btp08T = new float[] {480, 300, 210, 80, 0,0,0,0 };

	/// <summary>
	/// BPnm2p and BPnm3p centre at 305+85 = 390 and 485+85 = 570, the x values of GtpNm2 and
	/// GtpNm3. Their y values do not follow the 640 rule exactly: 640-260 = 380, against 392.
	/// </summary>
	private float[] BPnm1p = new float[] {380, 140, 285, 80, 0,0,0,0 };		//入力行き来ボタン	名前ラベル
	private float[] BPnm2p = new float[] {305, 220, 170, 80, 0,0,0,0 };
	private float[] BPnm3p = new float[] {485, 220, 170, 80, 0,0,0,0 };

	/// <summary>
	/// BMgc01 centres at 270+105 = 375 and 640-(180+40) = 420, which matches GMgc02.
	/// </summary>
	private float[] BMgc01 = new float[] {270, 180, 210, 80, 0,0,0,0 };		//呪文記入欄
	private float[] BMgc02 = new float[] {270, 260, 210, 80, 0,0,0,0 };
	private float[] BMgc03 = new float[] {480, 180, 210, 80, 0,0,0,0 };
	private float[] BMgc04 = new float[] {480, 260, 210, 80, 0,0,0,0 };

	/// <summary>
	/// Rows step by 80, from 55 to 535. The left column ends at 185+280 = 465, leaving a 25 gap
	/// before the right column at 490. The centres, 325 and 630, match the Gtp11Pl and Gtp11Pr x
	/// values.
	/// </summary>
	private float[] Bp11Pr = new float[] {490, 55, 280, 80, 0,0,0,0 };		//パーティ一覧
	private float[] Bp12Pr = new float[] {490, 135, 280, 80, 0,0,0,0 };
	private float[] Bp13Pr = new float[] {490, 215, 280, 80, 0,0,0,0 };
	private float[] Bp14Pr = new float[] {490, 295, 280, 80, 0,0,0,0 };
	private float[] Bp15Pr = new float[] {490, 375, 280, 80, 0,0,0,0 };
	private float[] Bp16Pr = new float[] {490, 455, 280, 80, 0,0,0,0 };
	private float[] Bp17Pr = new float[] {490, 535, 280, 80, 0,0,0,0 };
	private float[] Bp11Pl = new float[] {185,  55, 280, 80, 0,0,0,0 };
	private float[] Bp12Pl = new float[] {185, 135, 280, 80, 0,0,0,0 };
	private float[] Bp13Pl = new float[] {185, 215, 280, 80, 0,0,0,0 };
	private float[] Bp14Pl = new float[] {185, 295, 280, 80, 0,0,0,0 };
	private float[] Bp15Pl = new float[] {185, 375, 280, 80, 0,0,0,0 };
	private float[] Bp16Pl = new float[] {185, 455, 280, 80, 0,0,0,0 };
	private float[] Bp17Pl = new float[] {185, 535, 280, 80, 0,0,0,0 };

	//カメラ11
	private float[] BSokT1 = new float[] {300, 100, 360, 80, 0,0,0,0 };		//ソートＴ（第一列タイトル）
	private float[] BSokT2 = new float[] {300, 180, 360, 80, 0,0,0,0 };
	private float[] BSokT3 = new float[] {300, 260, 360, 80, 0,0,0,0 };

	/// <summary>
	/// 270+210 = 480 and 640-(55+40) = 545, which matches GSokP1. The seven rows step by 80, like
	/// the GSokP labels.
	/// </summary>
	private float[] BSokP1 = new float[] {270,  55, 420, 80, 0,0,0,0 };		//ソートＰ（第一列名前）
	private float[] BSokP2 = new float[] {270, 135, 420, 80, 0,0,0,0 };
	private float[] BSokP3 = new float[] {270, 215, 420, 80, 0,0,0,0 };
	private float[] BSokP4 = new float[] {270, 295, 420, 80, 0,0,0,0 };
	private float[] BSokP5 = new float[] {270, 375, 420, 80, 0,0,0,0 };
	private float[] BSokP6 = new float[] {270, 455, 420, 80, 0,0,0,0 };
	private float[] BSokP7 = new float[] {270, 535, 420, 80, 0,0,0,0 };
	
	/// <summary>
	/// BSokA1 starts at y 215, the same row as BSokP3. Its centre, 640-255 = 385, matches GSokA2,
	/// not GSokA1.
	/// </summary>
	private float[] BSokA1 = new float[] {270, 215, 420, 80, 0,0,0,0 };		//ソートＡ（第二列参照）
	private float[] BSokA2 = new float[] {270, 295, 420, 80, 0,0,0,0 };
	private float[] BSokA3 = new float[] {270, 375, 420, 80, 0,0,0,0 };
	private float[] BSokA4 = new float[] {270, 455, 420, 80, 0,0,0,0 };
	private float[] BSokA5 = new float[] {270, 535, 420, 80, 0,0,0,0 };
	
	/// <summary>
	/// Columns abut, since 270+210 = 480. BSokB1 centres at (375, 385), the position of GSokB2, so
	/// the B numbering is shifted by one against the labels.
	/// </summary>
	private float[] BSokB1 = new float[] {270, 215, 210, 80, 0,0,0,0 };		//ソートＢ（第三列冒険者名）
	private float[] BSokB2 = new float[] {270, 295, 210, 80, 0,0,0,0 };		//ソートB3の場所は、2とかわる。
	private float[] BSokB3 = new float[] {270, 375, 210, 80, 0,0,0,0 };
	private float[] BSokB4 = new float[] {480, 215, 210, 80, 0,0,0,0 };
	private float[] BSokB5 = new float[] {480, 295, 210, 80, 0,0,0,0 };
	private float[] BSokB6 = new float[] {480, 375, 210, 80, 0,0,0,0 };
	

	//カメラ12
	private float[] BLst01 = new float[8];
	private float[] BLst02 = new float[8];
	private float[] BLst03 = new float[8];
	private float[] BLst04 = new float[8];
	private float[] BLst05 = new float[8];
	private float[] BLst06 = new float[8];

	private float[] BLsb1L = new float[8];
	private float[] BLsb1R = new float[8];
	private float[] BLsb2L = new float[8];
	private float[] BLsb2R = new float[8];
	private float[] BLsb3L = new float[8];
	private float[] BLsb3R = new float[8];
	private float[] BLsb4L = new float[8];
	private float[] BLsb4R = new float[8];
	private float[] BLsb5L = new float[8];
	private float[] BLsb5R = new float[8];

	private float[] BLstRt = new float[8];
	private float[] BLstS1 = new float[8];
	private float[] BLstS2 = new float[8];
	private float[] BLstS3 = new float[8];

	private float[] BLsEL1 = new float[8];
	private float[] BLsEL2 = new float[8];
	private float[] BLsEL3 = new float[8];
	private float[] BLsER1 = new float[8];		//名部ぶりスクロールボタン
	private float[] BLsER2 = new float[8];
	private float[] BLsER3 = new float[8];

	//カメラ13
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

	private float[] Bsz01B = new float[8];
	private float[] Bsz02B = new float[8];
	private float[] Bsz03B = new float[8];
	private float[] Bsz04B = new float[8];
	private float[] Bsz05B = new float[8];
	private float[] Bsz06B = new float[8];
	private float[] Bsz07B = new float[8];
	private float[] Bsz08B = new float[8];
	private float[] Bsz09B = new float[8];
	private float[] BRnk1L = new float[8];
	private float[] BRnk1M = new float[8];
	private float[] BRnk1N = new float[8];
	private float[] BRnk1T = new float[8];
	private float[] BRnk2L = new float[8];
	private float[] BRnk2M = new float[8];
	private float[] BRnk2N = new float[8];
	private float[] BRnk2T = new float[8];
	private float[] BRnk3L = new float[8];
	private float[] BRnk3M = new float[8];
	private float[] BRnk3N = new float[8];
	private float[] BRnk3T = new float[8];
	private float[] BRnk4L = new float[8];
	private float[] BRnk4M = new float[8];
	private float[] BRnk4N = new float[8];
	private float[] BRnk4T = new float[8];
	private float[] BRnk5L = new float[8];
	private float[] BRnk5M = new float[8];
	private float[] BRnk5N = new float[8];
	private float[] BRnk5T = new float[8];
	private float[] BRnk6L = new float[8];
	private float[] BRnk6M = new float[8];
	private float[] BRnk6N = new float[8];
	private float[] BRnk6T = new float[8];
	private float[] BRnRet = new float[8];
	private float[] BRnk1G = new float[8];
	private float[] BRnk2G = new float[8];
	private float[] BRnk3G = new float[8];
	private float[] BRnk4G = new float[8];
	private float[] BRnk5G = new float[8];
	private float[] BRnk6G = new float[8];

	//カメラ14
	private float[] BpTnt1 = new float[8];
	private float[] BpTnt2 = new float[8];
	private float[] BpTnt3 = new float[8];
	private float[] BpTnt4 = new float[8];



	//カメラ17
	private float[] ErrBty = new float[] {275, 305, 170, 80, 0,0,0,0 };		//はいいいえボタン
	private float[] ErrBtn = new float[] {515, 305, 170, 80, 0,0,0,0 };


	//カメラ18　ソコラエバンのボタン座標は直接いれふぉるこんば
	private float[] EzySta = new float[] {175,425, 610,200, 0,0,0,0 };		//ステータス表示
	private float[] HikPos = new float[] {175, 30, 610,385, 0,0,0,0 };		//秘技効果表示
	private float[] CllSLx = new float[] {185,118, 580,400, 0,0,0,0 };		//呪文リストX
	private float[] CllSLy = new float[] {185,118, 580,400, 0,0,0,0 };		//呪文リストY

	/// <summary>
	/// The order of steps matters. The data stores are loaded before KDB, UDB and CDB values are
	/// read. Text and button positions are set before the other scripts' button positions are
	/// copied. EnterSW is chosen last from the incoming screen ID.
	/// </summary>
	void Start () {

		// vSync is turned off because Unity ignores targetFrameRate while vSyncCount is above 0.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60; 

		KDB.HikSw = 0;

		// The four loads run only while KDB.UDBReadSW is 0, in this order: UDBCreate first, then
		// the KDB, LDB and CDB inputs.
		if (KDB.UDBReadSW==0) {
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();

			CDB.crashChk = 1;			//編集時テスト用処理情報を残すようにつくりけし
		}

		// Both overlay cameras start disabled, so the error and help views stay hidden until
		// something enables them.
		GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
		GameObject.Find("HelpCamera").GetComponent<Camera>().enabled = false;		//ヘルプもくりかえしとおした場合はonに戻し処理

		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000,9000,10);

		// The clip and both volumes are set every time, but Play is only called when
		// KDB.BGMKeizoku is 0.
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM03;
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;		//設定上の音量から設定
		GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume = KDB.VolumeSE;		//設定上の音量から設定

		// wkAreaInt[3] is reset to 0 on every entry to this screen.
		UDB.wkArea.wkAreaInt[3] = 0;		//脱出用

		if (KDB.BGMKeizoku==0) {			//前画面で既にしてされていたら必要なし
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
		}

		// The three WireFrameSW checks act together: the background gets the BlackOnly material,
		// the frame renderer is hidden, and HaikText is emptied.
		if (KDB.WireFrameSW==1) {
		GameObject.Find("SakabaHaikei").GetComponent<Renderer>().material = (Material)Resources.Load("Kabe/BlackOnly", typeof(Material));
		}

		if (KDB.WireFrameSW==1) {
		GameObject.Find("SakabaWakuHB").GetComponent<Renderer>().enabled = false;
		}

		if (KDB.WireFrameSW==1) {
		GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty;
		}

		if (Application.platform == RuntimePlatform.IPhonePlayer) {mouseSW = false;}
		if (Application.platform == RuntimePlatform.Android) {mouseSW = false;}

		// Reseeding here gives a different random sequence on each visit.
		CRan.SeedChange();		//シード変更　じゃないと、同じ乱数列になるねぃ　ここで行うのは毎度変わる乱数が必要なところでできるだけ用いるため

		//GUIText位置変更
		CPositionSet.GUItextPositionSetting();
		CPositionSet.KeyImagePositionSetting();

		//GUIButton位置変更
		CPositionSet.GUIButtonPositionSetting(Btp01T,0);
		CPositionSet.GUIButtonPositionSetting(Btp02T,0);
		CPositionSet.GUIButtonPositionSetting(Btp03T,0);
		CPositionSet.GUIButtonPositionSetting(Btp04T,0);
		CPositionSet.GUIButtonPositionSetting(Btp05T,0);
		CPositionSet.GUIButtonPositionSetting(Btp06T,0);
		CPositionSet.GUIButtonPositionSetting(Btp07T,0);
		CPositionSet.GUIButtonPositionSetting(Btp08T,0);

		CPositionSet.GUIButtonPositionSetting(EzySta,0);
		CPositionSet.GUIButtonPositionSetting(HikPos,0);

		ObjSet(2);

		// Gui09B is always blanked. Gui07B and Gui08B then depend on UDB.FreeMode, and only free
		// mode greys Gui07B with KDB.Iro[4].
		GameObject.Find("Gui09B").GetComponent<GUIText>().text = string.Empty;

		if (UDB.FreeMode==false) {		//フリー依存が発生しないものはレイヤーに用意　上の２個が余るばあいは別のレイヤーで連動
		GameObject.Find("Gui07B").GetComponent<GUIText>().text = "チャット";
		GameObject.Find("Gui08B").GetComponent<GUIText>().text = "街へ戻る";
		}

		if (UDB.FreeMode==true) {
		GameObject.Find("Gui08B").GetComponent<GUIText>().text = "街へ戻る";
		GameObject.Find("Gui07B").GetComponent<GUIText>().text = "──────";			//光らせない場合の処理なので色グレー指定
		GameObject.Find("Gui07B").GetComponent<GUIText>().material.color = KDB.Iro[ 4 ];
		}

		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");

		// SendMessage runs the target method at once, so each script object has set its positions
		// before the ButtonSet call after it copies them. Swapping a pair's order would copy stale
		// values.
		GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos");	//ボタンスクリプト修正時呼び出して座標をセット
		ButtonSetItiran();

		GameObject.Find("Script_Sozai").SendMessage("SozaiHyoButtonPos");
		ButtonSetSozai();

		GameObject.Find("Script_Rank").SendMessage("RankButtonPos");
		ButtonSetRank();

		GameObject.Find("Script_SujiBan").SendMessage("SujiBanButtonPos");
		ButtonSetSujiBan();

		ButtonSLDPosSet();

		// The IDs are checked one after another, so at most one matches. IDs 23 and 25 give -12,
		// 27 gives 301, 31 gives 303, and any other ID leaves EnterSW at 0.
		if (UDB.Matagi.ID==23) { EnterSW = -12; }
		if (UDB.Matagi.ID==25) { EnterSW = -12; }
		if (UDB.Matagi.ID==27) { EnterSW = 301; }
		if (UDB.Matagi.ID==31) { EnterSW = 303; }

		// The font comes from the FontSize18 GUIText, and the size from the position helper.
		NonSty.font = GameObject.Find("FontSize18").GetComponent<GUIText>().font;
		NonSty.fontSize = (int)CPositionSet.GUItextFontSizeGet(0);

		//--ヘルプ誘導
		if (CDB.CDB50ETC.SW[82]==0) {
			CDB.CDB50ETC.SW[82] = 1 ;
			KDB.HelpYudoSW = 1;

			//クリックポイントのセット
			CPositionSet.HelpYudoTenmetu();
		}

	}

}
