/*
 * Prepares a guild screen when its object starts, and holds the fields that screen works with.
 * Start caps the frame rate at 60, builds the shared databases when KDB.UDBReadSW is 0, and sets
 * up music and sound-effect volume. It then applies wire-frame background changes, turns mouse use
 * off on Android and iPhone, and converts a set of fixed button rectangles through CPositionSet.
 * It asks two other scripts by message to lay out their parts, runs the class's own layout and
 * text-setup methods, and picks a starting EnterSW from UDB.Matagi.ID. Most fields are not touched
 * by Start; their own comments name the cursor, input, class-change and scroll state they hold.
 */
using System.Diagnostics;                                       //C#コンパイル環境を使うと必要
using System.IO;                                                //ファイルの読み書き操作（フォルダ操作）
using UnityEngine;                                              //Unity

public partial class CGuild : MonoBehaviour {

	/// <summary>
	/// Start gives this style the font of the FontSize18 object and the size returned by
	/// CPositionSet.GUItextFontSizeGet(0); AndSty is not set in Start.
	/// </summary>
	public GUIStyle NonSty;
	public GUIStyle AndSty;
	private int CtrlSW;
	private int CtrlSWSv;
	/// <summary>
	/// Start sets this from UDB.Matagi.ID: 301 for 11 to 13, 302 for 17, 300 for 21, and -12 for
	/// 14, 15, 16, 18 and 20; any other ID leaves the default 0.
	/// </summary>
	private int EnterSW;															//カーソルスタート位置
	private int EnterSWB;
	private int EnterCnt;
	private int ErrorSW;															//エラー処理
	private float CsrSv;															//カーソル位置
	private short DelRetSw;														//リターンスイッチ
	private short Camera1Sv;													//カメラ画像チェック
	private short Camera2Sv;
	private short Inkey;																//キーが押された？
	private float TwTime;															//制作中カウント
	private int PushEnter;
	private int wkNameFocus;													//名前エリアフォーカスが外れた時
	private int wkSaveHinpu;													//ランダム貧富退避
	private int wkSaveNenre;													//ランダム年齢退避
	private int wkSaveSex;
	private int wkSaveBonus;													//ランダム退避ボーナス退避
	private int wkNowBonus;														//ランダム現在ボーナス
	private string wkNameArea = string.Empty;
	private string wkNameArea1 = string.Empty;
	private string wkString = string.Empty;
	private int CrSW;																	//カーソルＳＷ
	private Vector3 CursorSave;												//カーソル位置退避
	private int ClassOK;															//０無し １条件クリア ２クリアだがキャスト多い
	/// <summary>
	/// Thirty entries, indexed by class number, the same length as ClassJkn.
	/// </summary>
	private int[] ClassSW = new int[30];							//各職に満たした条件を数値で表す(0～3)
	private short ClassCnt;														//クラスチェンジで使用
	private short ClassCntD;													//クラスチェンジで使用クラス番号現在
	private short ClassWIx;														//クラスチェンジで使用ちょこかうんととテキスト
	/// <summary>
	/// Eleven entries.
	/// </summary>
	private int[] PresetPrm = new int[11];						//枠点数
	private int[] ClassJkn = new int[30];							//クラスチェンジ条件クリアで使用
	private int InputCDB01;														//登録キャラのＣＤ
	//入力項目
	private short InputID;														//キャラＩＤ
	private string InputName;													//名前
	private int InputLv;															//Ｌｖ
	private short InputSeikak;												//性格
	private short InputAge;														//年齢
	private short InputDay;														//おんでん
	private short InputSzkCD;													//種族
	private short InputClsCD;													//クラス
	private int InputEP;															//評価点
	private int InputGP;															//所持金
	private short InputPow;														//力
	private short InputDex;														//器
	private short InputQui;														//速
	private short InputDur;														//技
	private short InputVit;														//体
	private short InputInt;														//知
	private short InputMap;														//魔素
	private short InputFai;														//学
	private short InputSpp;														//精
	private short InputMen;														//心
	private short InputLuc;														//運
	private short InputMaxHP;													//最大ＨＰ
	private short InputNowHP;													//現在ＨＰ
	private short InputMaxMP;													//最大ＭＰ
	private short InputNowMP;													//現在ＭＰ
	//条件取得用
	private short ClsChClsCD;													//クラスチェンジ条件用変更クラスＣＤ
	//自力スクロール
	private float ySiten;															//スクロールのスタート位置
	private float ySyuten;														//スクロールのエンド位置
	private float yMoveByo;														//スクロールのスピード差分
	private short yMoveSw;														//スクロールし終わったか？
	//飛ばし文
	private short HnListLen;													//長さ
	private short HnListPos;													//現在位置をく
	private string HnListSnd;													//点滅用の文
	private string[] HnListStr;
	private float InpWhl;															//ホイール値
	private float InpWhlUpDw;													//ホイール上下
	/// <summary>
	/// Each message is a heading line, a blank line, then a spoken reply; the leading full-width
	/// spaces set where each line sits, so editing them shifts the layout.
	/// </summary>
	private string GMsg01 = " 　　　　　＊同名の冒険者が登録されてます＊\n\n"+
		"「同じ名前だとややこしいな、他に通り名とかねぇのか？」";
	private string GMsg02a = " 　　　　　　＊名前が入力されていません＊\n\n" +
		"　　 「名前がねぇだと？　さすがに登録できねぇな」 　　";
	private string GMsg02b = " 　　　　　　＊名前が入力されていません＊\n\n" +
		"　　　　　　　「怪しい奴は登録お断りだ」　　　　　　　";
	private string GMsg02c = " 　　　　　　＊名前が入力されていません＊\n\n" +
		"　　　　　 「通り名くらいあるだろう、帰れ」 　　　　　";
	private string GMsg03 = " 　　　　　＊冒険者の登録は３０人までです＊\n\n" +
		"「悪ぃな、これ以上、荒くれ者どもは管理しきれねぇよ。」";
	private string GMsg04 = " 　　＊順番を入れ替える冒険者を選んで下さい＊\n\n" +
		"「名簿の順番を変えるのか？　誰と入れ替えるんだ？」";
	private string GMsg05 = "　＊順番を入れ替えました＊\n\n" +
		"「順番を変更しておいたぜ。」";
	private string GMsg06 = "＊入替えを解除しました＊\n\n" +
		"　　　「おおっと」";
	private string GMsg07 = "　　 ＊転職しました＊\n\n" +
		"「再出発だ、気をつけな。」";
	private string GMsg08 = "　　　　　＊転職できる冒険者はいません＊　　　　　\n\n" +
		"「寺院にいる奴や冒険に出てる奴は転職できねぇぞ。」";
	private string GMsg09 = "＊冒険者は登録されていません＊\n\n" +
		"「誰も居なくなっちまったなぁ。」";
	/// <summary>
	/// This message runs to four lines, unlike the others, so it needs more height wherever it is
	/// drawn.
	/// </summary>
	private string GMsg10 = "＊パーティに行動できる冒険者がいません＊\n" +
		" ＊状態異常者はセンド寺院へ移送します＊\n"	+
		"\n" +
		"　　　 「おいおい冗談じゃねぇぞ」";
	//ボタン位置
	private float[] Btn01Pos = new float[8] {305f, ( 71f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//ボタン１
	/// <summary>
	/// Each button array has eight values: the first four are given here and the last four start at
	/// zero. Every y value is written as a row position minus 11, so 151 - 11 gives 140, and the
	/// rows step down by 80 (60, 140, 220, 300).
	/// </summary>
	private float[] Btn02Pos = new float[8] {305f, ( 151f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//ボタン２
	private float[] Btn03Pos = new float[8] {305f, ( 231f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//ボタン３
	private float[] Btn04Pos = new float[8] {485f, ( 71f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//ボタン４
	/// <summary>
	/// Same column as Btn04Pos, one row lower: y is 140 instead of 60.
	/// </summary>
	private float[] Btn04Pos1 = new float[8] {485f, ( 151f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//ボタン４
	private float[] Btn05Pos = new float[8] {485f, ( 231f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//ボタン５
	private float[] Btn06Pos = new float[8] {305f, ( 311f - 11f ), 350f, 80f, 0f, 0f, 0f, 0f};	//ボタン６
	private float[] Btn07Pos = new float[8] {380f, ( 176f - 11f ), 285f, 80f, 0f, 0f, 0f, 0f};	//ボタン７
	private float[] Btn08Pos = new float[8] {305f, ( 231f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//ボタン８
	private float[] Btn09Pos = new float[8] {485f, ( 231f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//ボタン９
	private float[] Btn10Pos = new float[8] {180f, ( 156f - 11f ), 150f, 80f, 0f, 0f, 0f, 0f};	//ボタン１０
	private float[] Btn11Pos = new float[8] {330f, ( 156f - 11f ), 150f, 80f, 0f, 0f, 0f, 0f};	//ボタン１１
	private float[] Btn12Pos = new float[8] {480f, ( 156f - 11f ), 150f, 80f, 0f, 0f, 0f, 0f};	//ボタン１２
	private float[] Btn13Pos = new float[8] {630f, ( 156f - 11f ), 150f, 80f, 0f, 0f, 0f, 0f};	//ボタン１３
	private float[] Btn14Pos = new float[8] {180f, ( 236f - 11f ), 150f, 80f, 0f, 0f, 0f, 0f};	//ボタン１４
	private float[] Btn15Pos = new float[8] {330f, ( 236f - 11f ), 150f, 80f, 0f, 0f, 0f, 0f};	//ボタン１５
	private float[] Btn16Pos = new float[8] {480f, ( 236f - 11f ), 150f, 80f, 0f, 0f, 0f, 0f};	//ボタン１６
	private float[] Btn17Pos = new float[8] {630f, ( 236f - 11f ), 150f, 80f, 0f, 0f, 0f, 0f};	//ボタン１７
	private float[] Btn18Pos = new float[8] {180f, ( 316f - 11f ), 150f, 80f, 0f, 0f, 0f, 0f};	//ボタン１８
	private float[] Btn19Pos = new float[8] {330f, ( 316f - 11f ), 150f, 80f, 0f, 0f, 0f, 0f};	//ボタン１９
	private float[] Btn20Pos = new float[8] {630f, ( 316f - 11f ), 150f, 80f, 0f, 0f, 0f, 0f};	//ボタン２０
	private float[] Btn21Pos = new float[8] {305f, ( 156f - 11f ), 350f, 80f, 0f, 0f, 0f, 0f};	//ボタン２１
	private float[] Btn22Pos = new float[8] {305f, ( 236f - 11f ), 350f, 80f, 0f, 0f, 0f, 0f};	//ボタン２２
	private float[] Btn23Pos = new float[8] {305f, ( 316f - 11f ), 350f, 80f, 0f, 0f, 0f, 0f};	//ボタン２３
	/// <summary>
	/// These four hold the same numbers as Btn02Pos, Btn03Pos, Btn04Pos1 and Btn05Pos but are
	/// separate arrays, and Start does not convert them, so a change to one set does not reach the
	/// other.
	/// </summary>
	private float[] Btn24Pos = new float[8] {305f, ( 151f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//ボタン１
	private float[] Btn25Pos = new float[8] {305f, ( 231f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//ボタン２
	private float[] Btn26Pos = new float[8] {485f, ( 151f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//ボタン４
	private float[] Btn27Pos = new float[8] {485f, ( 231f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//ボタン５
	/// <summary>
	/// Age buttons form two columns at x 305 and 485, and three rows at y 140, 220 and 300.
	/// </summary>
	private float[] BAge1Pos = new float[8] {305f, ( 151f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//年齢枠１
	private float[] BAge2Pos = new float[8] {305f, ( 231f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//年齢枠２
	private float[] BAge3Pos = new float[8] {305f, ( 311f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//年齢枠３
	private float[] BAge4Pos = new float[8] {485f, ( 151f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//年齢枠４
	private float[] BAge5Pos = new float[8] {485f, ( 231f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//年齢枠５
	private float[] BAge6Pos = new float[8] {485f, ( 311f - 11f ), 170f, 80f, 0f, 0f, 0f, 0f};	//年齢枠６
	/// <summary>
	/// Parameter buttons subtract 21 rather than 11, so each sits 10 higher than a plain button on
	/// the same row; 156 - 21 gives 135.
	/// </summary>
	private float[] Btn28Pos = new float[8] {190f, (156f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ１
	private float[] Btn29Pos = new float[8] {190f, (236f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ２
	private float[] Btn30Pos = new float[8] {190f, (316f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ３
	private float[] Btn31Pos = new float[8] {190f, (396f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ４
	private float[] Btn32Pos = new float[8] {190f, (476f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ５
	private float[] Btn33Pos = new float[8] {190f, (556f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ６
	private float[] Btn34Pos = new float[8] {340f, (156f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ７
	private float[] Btn35Pos = new float[8] {340f, (236f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ８
	private float[] Btn36Pos = new float[8] {340f, (316f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ９
	private float[] Btn37Pos = new float[8] {340f, (396f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ１０
	private float[] Btn38Pos = new float[8] {340f, (476f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ１１
	private float[] Btn39Pos = new float[8] {340f, (556f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ１２
	private float[] Btn40Pos = new float[8] {600f, (156f - 21f), 170f, 80f, 0f, 0f, 0f, 0f};//パラメータ１３
	private float[] Btn41Pos = new float[8] {490f, (156f - 21f), 110f, 80f, 0f, 0f, 0f, 0f};//パラメータ１４
	private float[] Btn56Pos = new float[8] {490f, (236f - 21f), 280f, 80f, 0f, 0f, 0f, 0f};//パラメータ１５
	private float[] Btn42Pos = new float[8] {215f, (236f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ１
	private float[] Btn43Pos = new float[8] {215f, (316f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ２
	private float[] Btn44Pos = new float[8] {215f, (396f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ３
	private float[] Btn45Pos = new float[8] {215f, (476f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ４
	private float[] Btn46Pos = new float[8] {215f, (556f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ５
	private float[] Btn47Pos = new float[8] {405f, (236f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ６
	private float[] Btn48Pos = new float[8] {405f, (316f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ１
	private float[] Btn49Pos = new float[8] {405f, (396f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ２
	private float[] Btn50Pos = new float[8] {405f, (476f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ３
	private float[] Btn51Pos = new float[8] {405f, (556f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ４
	private float[] Btn52Pos = new float[8] {595f, (236f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ１
	private float[] Btn53Pos = new float[8] {595f, (316f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ２
	private float[] Btn54Pos = new float[8] {595f, (396f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ３
	private float[] Btn55Pos = new float[8] {595f, (556f - 21f), 150f, 80f, 0f, 0f, 0f, 0f};//パラメータ４
	/// <summary>
	/// Zero-filled eight-value arrays in the same shape as the button arrays; Start does not write
	/// them.
	/// </summary>
	private float[] BLst01 = new float[8];//総合ボタン位置保持 一番目
	private float[] BLst02 = new float[8];//総合ボタン位置保持 二番目
	private float[] BLst03 = new float[8];//総合ボタン位置保持 三番目
	private float[] BLst04 = new float[8];//総合ボタン位置保持 四番目
	private float[] BLst05 = new float[8];//総合ボタン位置保持 五番目
	private float[] BLst06 = new float[8];//総合ボタン位置保持 六番目
	private float[] BLstRt = new float[8];//総合ボタン位置保持 返す
	/// <summary>
	/// Start converts this with GUIButtonPositionSetting just before it sends CEzyStDisp to the
	/// Script_EzyStatus object.
	/// </summary>
	private float[] EzySta = new float[8] {175f, 425f, 610f, 200f, 0f, 0f, 0f, 0f};
	/// <summary>
	/// Converted in Start together with the main buttons.
	/// </summary>
	private float[] HikPos = new float[8] {175f, 30f, 610f, 385f, 0f, 0f, 0f, 0f};
	private float[] CllSLD = new float[8] {185f, 118f, 580f, 400f, 0f, 0f, 0f, 0f};
	//表示文字位置
	private Vector2 ErrTP = new Vector2(480f, 410f);
	/// <summary>
	/// The name rows step down by 26: 178, 152, 126, 100, 74, 48.
	/// </summary>
	private Vector2 GUINameLblPos = new Vector2(484f, 208f);
	private Vector2 GUIName01Pos = new Vector2(484f, 178f);
	private Vector2 GUIName02Pos = new Vector2(484f, 152f);
	private Vector2 GUIName03Pos = new Vector2(484f, 126f);
	private Vector2 GUIName04Pos = new Vector2(484f, 100f);
	private Vector2 GUIName05Pos = new Vector2(484f, 74f);
	private Vector2 GUIName06Pos = new Vector2(484f, 48f);
	/// <summary>
	/// The text y values fall as the button rows rise. 553, 473 and 393 pair with button rows 60,
	/// 140 and 220, and each pair sums to 613.
	/// </summary>
	private Vector2 GUIText01Pos = new Vector2(390f, 553f);
	private Vector2 GUIText02Pos = new Vector2(390f, 473f);
	private Vector2 GUIText03Pos = new Vector2(390f, 393f);
	private Vector2 GUIText04Pos = new Vector2(570f, 553f);
	private Vector2 GUIText04Pos1 = new Vector2(570f, 473f);
	private Vector2 GUIText05Pos = new Vector2(570f, 393f);
	private Vector2 GUIText06Pos = new Vector2(480f, 312f);
	private Vector2 GUIText07Pos = new Vector2(480f, 565f);
	private Vector2 GUIText08Pos = new Vector2(390f, 392f);
	private Vector2 GUIText09Pos = new Vector2(570f, 392f);
	private Vector2 GUIText10Pos = new Vector2(480f, 550f);
	/// <summary>
	/// The four text columns sit 75 to the right of the button x values, half of the 150 width. For
	/// example, 180 + 75 gives 255, and 630 + 75 gives 705.
	/// </summary>
	private Vector2 GUIText11Pos = new Vector2(255f, 468f);
	private Vector2 GUIText12Pos = new Vector2(405f, 468f);
	private Vector2 GUIText13Pos = new Vector2(555f, 468f);
	private Vector2 GUIText14Pos = new Vector2(705f, 468f);
	private Vector2 GUIText15Pos = new Vector2(255f, 388f);
	private Vector2 GUIText16Pos = new Vector2(405f, 388f);
	private Vector2 GUIText17Pos = new Vector2(555f, 388f);
	private Vector2 GUIText18Pos = new Vector2(705f, 388f);
	private Vector2 GUIText19Pos = new Vector2(255f, 308f);
	private Vector2 GUIText20Pos = new Vector2(405f, 308f);
	private Vector2 GUIText21Pos = new Vector2(705f, 308f);
	private Vector2 GUIText22Pos = new Vector2(480f, 550f);
	private Vector2 GUIText23Pos = new Vector2(480f, 468f);
	private Vector2 GUIText24Pos = new Vector2(480f, 388f);
	private Vector2 GUIText25Pos = new Vector2(480f, 308f);
	private Vector2 GUIText26Pos = new Vector2(480f, 550f);
	private Vector2 GUIText27Pos = new Vector2(390f, 473f);
	private Vector2 GUIText28Pos = new Vector2(390f, 393f);
	private Vector2 GUIText29Pos = new Vector2(570f, 473f);
	private Vector2 GUIText30Pos = new Vector2(570f, 393f);
	/// <summary>
	/// The x values 390 and 570 are the age-button columns 305 and 485 plus 85, half of their 170
	/// width.
	/// </summary>
	private Vector2 GAge00Pos = new Vector2(480f, 550f);
	private Vector2 GAge01Pos = new Vector2(390f, 473f);
	private Vector2 GAge02Pos = new Vector2(390f, 393f);
	private Vector2 GAge03Pos = new Vector2(390f, 313f);
	private Vector2 GAge04Pos = new Vector2(570f, 473f);
	private Vector2 GAge05Pos = new Vector2(570f, 393f);
	private Vector2 GAge06Pos = new Vector2(570f, 313f);
//	希望初期値
	private Vector2 GUIText31Pos = new Vector2(195f, 580f);
	private Vector2 GUIText32Pos = new Vector2(195f, 555f);
	private Vector2 GUIText33Pos = new Vector2(450f, 580f);
	private Vector2 GUIText34Pos = new Vector2(450f, 555f);
	private Vector2 GUIText35Pos = new Vector2(590f, 580f);
	private Vector2 GUIText36Pos = new Vector2(590f, 555f);
	private Vector2 GUIText37Pos = new Vector2(685f, 490f);
	private Vector2 GUIText37Pos1 = new Vector2(685f, 479f);
	/// <summary>
	/// 265 is the parameter-button x of 190 plus 75, half of its 150 width. The 415 column matches
	/// 340 + 75 in the same way.
	/// </summary>
	private Vector2 GUIText38Pos = new Vector2(265f, 479f);
	private Vector2 GUIText39Pos = new Vector2(265f, 398f);
	private Vector2 GUIText40Pos = new Vector2(265f, 318f);
	private Vector2 GUIText41Pos = new Vector2(265f, 238f);
	private Vector2 GUIText42Pos = new Vector2(265f, 158f);
	private Vector2 GUIText43Pos = new Vector2(265f, 78f);
	private Vector2 GUIText44Pos = new Vector2(415f, 479f);
	private Vector2 GUIText45Pos = new Vector2(415f, 398f);
	private Vector2 GUIText46Pos = new Vector2(415f, 318f);
	private Vector2 GUIText47Pos = new Vector2(415f, 238f);
	private Vector2 GUIText48Pos = new Vector2(415f, 158f);
	private Vector2 GUIText49Pos = new Vector2(415f, 78f);
	private Vector2 GUIText50Pos = new Vector2(635f, 315f);
	private Vector2 GUIText51Pos = new Vector2(570f, 270f);
	private Vector2 GUIText52Pos = new Vector2(700f, 270f);
	private Vector2 GUIText53Pos = new Vector2(570f, 235f);
	private Vector2 GUIText54Pos = new Vector2(700f, 235f);
	private Vector2 GUIText55Pos = new Vector2(570f, 200f);
	private Vector2 GUIText56Pos = new Vector2(700f, 200f);
	private Vector2 GUIText57Pos = new Vector2(570f, 165f);
	private Vector2 GUIText58Pos = new Vector2(700f, 165f);
	private Vector2 GUIText59Pos = new Vector2(570f, 130f);
	private Vector2 GUIText60Pos = new Vector2(700f, 130f);
	private Vector2 GUIText61Pos = new Vector2(570f, 95f);
	private Vector2 GUIText62Pos = new Vector2(700f, 95f);
	private Vector2 GUIText63Pos = new Vector2(635f, 60f);

	private Vector2 GUIText64Pos = new Vector2(545f, 479f);
	private Vector2 GUIText65Pos = new Vector2(630f, 398f);
	private Vector2 GUIText49Pos1 = new Vector2(670f, 78f);
	private Vector2 GUIText50Pos1 = new Vector2(480f, 480f);
	private Vector2 GUIText51Pos1 = new Vector2(290f, 398f);
	private Vector2 GUIText52Pos1 = new Vector2(290f, 318f);
	private Vector2 GUIText53Pos1 = new Vector2(290f, 238f);
	private Vector2 GUIText54Pos1 = new Vector2(290f, 158f);
	private Vector2 GUIText55Pos1 = new Vector2(290f, 78f);
	private Vector2 GUIText56Pos1 = new Vector2(480f, 398f);
	private Vector2 GUIText57Pos1 = new Vector2(480f, 318f);
	private Vector2 GUIText58Pos1 = new Vector2(480f, 238f);
	private Vector2 GUIText59Pos1 = new Vector2(480f, 158f);
	private Vector2 GUIText60Pos1 = new Vector2(480f, 78f);
	private Vector2 GUIText61Pos1 = new Vector2(670f, 398f);
	private Vector2 GUIText62Pos1 = new Vector2(670f, 318f);
	private Vector2 GUIText63Pos1 = new Vector2(670f, 238f);
	/// <summary>
	/// Starts true; Start clears it only on Android and iPhone.
	/// </summary>
	private bool mouseSW = true;//マウスが使える


	/// <summary>
	/// Unity runs Start once, before this object's first frame. The database build, audio setup and
	/// layout conversion below all happen at that point.
	/// </summary>
	void Start () {
        // Vsync is turned off so that targetFrameRate takes effect; with vSyncCount above zero the
        // target rate is ignored on most platforms.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;
		KDB.HikSw = 0;

		// The unit, demon, message and class-change databases are built only when UDBReadSW is 0,
		// in this order. crashChk is set to 1 only on that path.
		if( KDB.UDBReadSW == 0 )		{  //ユニットデータベースを作る
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();			//魔神データベースの作成
			KDBInput.LDBInputSect();			//メッセージデータベースの作成
			CDBInput.CDBInputSect();			//クラスチェンジデータベースの作成 
			CDB.crashChk = 1;
		}
		// GameObject.Find returns null when no active object has the name, so a missing or
		// inactive object here, or in the later Find calls, stops Start with an exception.
		GameObject.Find ("BackScreen").transform.localScale = new Vector3 (9000, 9000, 10);
		// The music clip is always replaced, but Play is called only when KDB.BGMKeizoku is 0.
		GameObject.Find ("BGMKanri(Clone)").GetComponent<AudioSource> ().clip = KDB.BGM14;			
		GameObject.Find ("BGMKanri(Clone)").GetComponent<AudioSource> ().volume = KDB.VolumeBGM;	
		GameObject.Find ("SEPlayer").GetComponent<AudioSource> ().volume = KDB.VolumeSE;			
		if( KDB.BGMKeizoku == 0 )	{
			GameObject.Find ("BGMKanri(Clone)").GetComponent<AudioSource> ().Play ();
		}
		// When WireFrameSW is 1, three separate steps apply: the background takes the BlackOnly
		// material from Resources, the frame renderer is disabled, and the HaikText text is
		// cleared.
		if( KDB.WireFrameSW == 1 )			{ GameObject.Find ("GdHaikei").GetComponent<Renderer>().material = Resources.Load("Kabe/BlackOnly", typeof(Material)) as Material; }//背景ポリゴン 背景の白
		if( KDB.WireFrameSW == 1 )			{ GameObject.Find( "GdMnWakuHG" ).GetComponent<Renderer>().enabled = false; }
		if( KDB.WireFrameSW == 1 )			{ GameObject.Find( "HaikText" ).GetComponent<GUIText>().text = string.Empty; }

		// Both touch platforms switch mouse use off; every other platform keeps the default of
		// true.
		if( Application.platform == RuntimePlatform.Android )	{
			mouseSW = false;
		}
		if( Application.platform == RuntimePlatform.IPhonePlayer ) {
			mouseSW = false;
		}
		CRan.SeedChange();																			//SEのバリエーション用 ランダムの種類
		// Text and key-image positions are set first, then only these nine arrays go through
		// GUIButtonPositionSetting with an offset of 0: Btn01Pos to Btn06Pos, Btn04Pos1, EzySta
		// and HikPos.
		CPositionSet.GUItextPositionSetting();				//主にＵＩで使われる位置の設定
		CPositionSet.KeyImagePositionSetting();				//ゲームキー設定画面から
		CPositionSet.GUIButtonPositionSetting( Btn01Pos, 0f);
		CPositionSet.GUIButtonPositionSetting( Btn02Pos, 0f );
		CPositionSet.GUIButtonPositionSetting( Btn03Pos, 0f );
		CPositionSet.GUIButtonPositionSetting( Btn04Pos, 0f );
		CPositionSet.GUIButtonPositionSetting( Btn04Pos1, 0f );
		CPositionSet.GUIButtonPositionSetting( Btn05Pos, 0f );
		CPositionSet.GUIButtonPositionSetting( Btn06Pos, 0f );
		CPositionSet.GUIButtonPositionSetting( EzySta, 0f );
		CPositionSet.GUIButtonPositionSetting( HikPos, 0f );
		// SendMessage calls the named method on the components of each found object. Both calls
		// come after the button conversion and before this class's own list, slider and text
		// setup.
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos");
		ButtonSetItiran();
		ButtonSLDPosSet();
		UDBtoGUItextSect();
		ObjSet(1);
		// Only one ID can match, so the separate checks for 18, 20 and 21 give the same result as
		// the else-if chain. For example, an ID of 12 gives 301, and an ID of 19 leaves EnterSW
		// unchanged.
		if( UDB.Matagi.ID >= 11 && UDB.Matagi.ID <= 13 ) {
			EnterSW = 301;
		} else if( UDB.Matagi.ID >= 15 && UDB.Matagi.ID <= 16 )	{
			EnterSW = -12;
		} else if( UDB.Matagi.ID == 14 )	{
			EnterSW = -12;
		} else if( UDB.Matagi.ID == 17 )	{
			EnterSW = 302; }
		if( UDB.Matagi.ID == 18 )						{
			EnterSW = -12;
		}
		if( UDB.Matagi.ID == 20 )					{
			EnterSW = -12;
		}
		if( UDB.Matagi.ID == 21 )	{
			EnterSW = 300;
		}
		// The font comes from a scene object and the size from CPositionSet, so the style follows
		// whatever that object and the size table hold.
		NonSty.font = GameObject.Find( "FontSize18" ).GetComponent<GUIText>().font;
		NonSty.fontSize = (int)CPositionSet.GUItextFontSizeGet(0);
		//助言
		if ( CDB.CDB50ETC.SW[83] == 0 ) {	//１度も説明をしてない
			CDB.CDB50ETC.SW[83] = 1;
			KDB.HelpYudoSW = 1;				//助言誘導ＳＷ
			CPositionSet.HelpYudoTenmetu();
		}
	}
}
