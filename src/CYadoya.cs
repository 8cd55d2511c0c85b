/*
 * Drives the inn screen as a two-phase state machine. OnGUI turns on-screen buttons, keys and the
 * cursor position into an action code in SetteiSW, then only counts SettCnt up while that code is
 * pending. Update carries the action out once SettCnt reaches KDB.KeyResponse, usually resetting
 * both to 0. wkCtrlSW names the active panel and decides which buttons OnGUI offers and which
 * cursor it moves. Actions show or hide panels through ObjSetting and ObjVisible, charge for
 * rooms, advance the date and step party members one at a time through level-up panels. Data lives
 * in the static CDB, KDB and UDB stores, and other scripts reply through UDB.wkArea after
 * SendMessage calls.
 */
using UnityEngine;
using System;

public class CYadoya : MonoBehaviour
{
//■ＧＵＩ(UI/IMGUI)用の変数を定義
    public GUIStyle NonSty;
    public GUIStyle AndSty;

//■スクリプト実行に使用する変数値を格納/初期化/取得
    private short wkCtrlSW;        //操作区分[0:宿屋入口 10:部屋選択 20:誰が宿泊 30:日数選択 40:宿泊者の部屋選択 -999:終了確認画面]
    /// <summary>
    /// Holds wkCtrlSW while the background view (SetteiSW 991) is open. The close action 999
    /// restores it when errSW is 1.
    /// </summary>
    private short wkCtrlSWSv;      //wkCtrlSWの退避域
    /// <summary>
    /// Pending action code, such as 7–63, 301–304 or 991–999. While it is 1 or more, OnGUI stops
    /// reading input and only counts SettCnt. Update runs the block for the code and then sets it
    /// back to 0 or chains to the next code.
    /// </summary>
    private short SetteiSW;        //処理区分[0:操作待ち 1以上:処理中]
    /// <summary>
    /// Counted up by OnGUI on each call while SetteiSW is pending, and Unity may make several such
    /// calls per frame. Most Update blocks wait until it reaches KDB.KeyResponse, and the fade
    /// blocks derive their alpha from it.
    /// </summary>
    private short SettCnt = 0;     //処理時間用
    /// <summary>
    /// While errSW is nonzero, the panel buttons that test errSW == 0 are withheld. With 1, any key
    /// or tap closes the background view. Values 2–4 decide whether code 996 advances the date by
    /// 1, 7 or 30 days.
    /// </summary>
    private short errSW;           //エラー区分[0:なし 1:背景表示 2～4:日付進行]
    /// <summary>
    /// Camera1Sv and Camera2Sv are set to 1 by HaikeiDisplay(1) when CameraSub and CameraSub1 were
    /// enabled. HaikeiDisplay(3) then turns back on only the cameras that were on before the
    /// background view.
    /// </summary>
    private short Camera1Sv;       //カメラ０１の退避域
    private short Camera2Sv;       //カメラ０２の退避域
    /// <summary>
    /// Update writes this from the keyboard or, when no code is waiting, from
    /// CPositionSet.GamePadRtn. OnGUI copies it into its local wkEntSw and clears it, so a key
    /// press takes effect on the next OnGUI call.
    /// </summary>
    private short Inkey;           //キーボード操作用変数[1:上 2:下 3:左 4:右 5:決定 6:取消 7:リセット 8:操作位置変更 9:ヘルプ 10:簡易ステータス]
    /// <summary>
    /// Deadline (Time.time + 1 second) set when the pointer goes down on the Pkey area in
    /// KeySetProc. Releasing before the deadline returns 8; passing it while still held opens
    /// UDB.WebAccess.TweetURL. A value of 0 means no press is being timed.
    /// </summary>
    private float TwTime;          //背景画像[Tweet表示文字]をタップした時の、削除判定用
    /// <summary>
    /// Index into TPcID of the guest being processed. The party flow starts it at 0 and increments
    /// it after each member's level-up panel; the single-guest flow sets it from the chosen row
    /// (SetteiSW − 31).
    /// </summary>
    private short wkYdPc;          //宿泊者管理のカウンタ
    /// <summary>
    /// Count of filled party slots, set by YadoNinzu. The party stay ends when wkYdPc reaches this
    /// number, and YadoPriceCre multiplies room prices by it.
    /// </summary>
    private short wkYdNinz;        //宿泊者の人数
    /// <summary>
    /// Sum of GP over the party members, built by YadoDataCreate(1). YadoPriceCre greys out party
    /// rooms that cost more than this.
    /// </summary>
    private int wkPtTtlGp;         //パーティ所持金合計
    /// <summary>
    /// Running total of what guests could not pay themselves in YadoKaihuku(0, …). YadoSeisan takes
    /// it from the party slots in order and resets it to 0.
    /// </summary>
    private int wkPtMsyGp;         //宿泊代の不足金額
    /// <summary>
    /// Set to 1 by YadoLevelUp when the level-up script reports wkAreaInt[2] &gt;= 1. While it is
    /// set, the flow goes to the bonus panel (SetteiSW 303) before moving on. It is cleared after a
    /// bonus is chosen and when a guest is picked from the list.
    /// </summary>
    private short wkYdBdaySw;      //誕生日区分
    /// <summary>
    /// Room code (21–24) picked for the whole party. After each member's panel, Update sets
    /// SetteiSW back to it so the room block runs again for the next member.
    /// </summary>
    private short wkYdRoomSV;      //部屋の退避域
    /// <summary>
    /// Set to 1 once DenshoCheck has produced a panel for the current guest. The re-entry through
    /// 304 then skips DenshoCheck and goes on to the birthday step. It is reset to 0 when moving to
    /// the next guest.
    /// </summary>
    private short wkYdDenSW;       //伝章の効果発動区分
    /// <summary>
    /// When false, KeySetProc reads touches instead of the mouse. Start clears it on Android and
    /// iPhone players.
    /// </summary>
    private bool mouseSW = true;   //コントローラーの区分 [true:マウス false:タッチパネル]

    /// <summary>
    /// IDs of party slots 0–5, with 0 where a slot is empty. YadoDataCreate(1) and (2) refill it,
    /// and wkYdPc indexes it.
    /// </summary>
    private short[] TPcID = new short[6];                  //宿泊する人のＰＣＩＤ
    /// <summary>
    /// A nonzero entry marks a guest whose panel answered −1 in the party flow. At settlement every
    /// CDBSort delete routine is run for that ID, and the array is replaced with a fresh one.
    /// </summary>
    private short[] TPcDieFlg = new short[6];              //清算の時、死んでいたら削除する為のキー
    /// <summary>
    /// Message placed in GuiLvUp when the birthday bonus panel opens (SetteiSW 303).
    /// </summary>
    private string YMsg01 = "　　 ＊お誕生日おめでとう！＊ 　　" + '\n' + '\n' + "神より貴方にプレゼントがあります。" + '\n' + "以下の能力値の中から１ポイントだけ" + '\n' + "能力値を増やす事が出来ます。";

//■Ｇｕｉｔｅｘｔ用のポジション座標を定義
    //宿屋基本
    private Vector2 cpErrTP  = new Vector2(480f, 410f);   //エラー文言
    /// <summary>
    /// cpErrTP1 places the question text of the date confirm dialog (995) and cpErrTP the one-line
    /// result text (996). cpErrTPy and cpErrTPn place the yes and no captions.
    /// </summary>
    private Vector2 cpErrTP1 = new Vector2(480f, 430f);   //エラー文言
    private Vector2 cpErrTPy = new Vector2(360f, 295f);   //エラー文言「はい」
    private Vector2 cpErrTPn = new Vector2(600f, 295f);   //エラー文言「いいえ」

    /// <summary>
    /// ObjSetting or the dialog blocks in Update hand each position in this group and the groups
    /// below, together with its GUIText object, to CPositionSet.GUItextPositionSetTantai.
    /// </summary>
    private Vector2 cpGtp00T = new Vector2(480f, 613f);   //フレーム文言
    private Vector2 cpGtp01B = new Vector2(395f, 511f);   //「泊まる」文言
    private Vector2 cpGtp02B = new Vector2(565f, 511f);   //「状況を見る」文言
    private Vector2 cpGtp03B = new Vector2(395f, 429f);   //「進める」文言
    private Vector2 cpGtp04B = new Vector2(565f, 429f);   //「出発」文言
    //部屋/費用情報
    private Vector2 cpGtpSte = new Vector2(480f, 547f);   //ステータス文言
    private Vector2 cpGtp01R = new Vector2(375f, 463f);   //馬小屋文言
    private Vector2 cpGtp02R = new Vector2(585f, 463f);   //大部屋文言
    private Vector2 cpGtp03R = new Vector2(375f, 383f);   //エコノミー文言
    private Vector2 cpGtp04R = new Vector2(585f, 383f);   //スイート文言
    private Vector2 cpGtp05R = new Vector2(375f, 300f);   //清算文言
    private Vector2 cpGtp06R = new Vector2(585f, 300f);   //戻る文言
    //誰が宿泊
    private Vector2 cpGtpPc1 = new Vector2(480f, 548f);   //P1の情報表示文言
    private Vector2 cpGtpPc2 = new Vector2(480f, 468f);   //P2の情報表示文言
    private Vector2 cpGtpPc3 = new Vector2(480f, 388f);   //P3の情報表示文言
    private Vector2 cpGtpPc4 = new Vector2(480f, 308f);   //P4の情報表示文言
    private Vector2 cpGtpPc5 = new Vector2(480f, 228f);   //P5の情報表示文言
    private Vector2 cpGtpPc6 = new Vector2(480f, 148f);   //P6の情報表示文言
    private Vector2 cpGtpPc7 = new Vector2(480f, 64f);    //Back文言
    //進める／清算
    private Vector2 cpGtpDy1 = new Vector2(480f, 540f);   //１日進める文言
    private Vector2 cpGtpDy2 = new Vector2(480f, 460f);   //１週間進める文言
    private Vector2 cpGtpDy3 = new Vector2(480f, 380f);   //１ヶ月進める文言
    private Vector2 cpGtpDy4 = new Vector2(480f, 299f);   //戻る文言
    //あんどろ
    private Vector2 cpGtpLvU = new Vector2(480f, 490f);   //情報表示文言
    //誕生日
    private Vector2 cpGtpBB1 = new Vector2(480f, 304f);   //火力ボーナス文言
    private Vector2 cpGtpBB2 = new Vector2(480f, 224f);   //回避ボーナス文言
    private Vector2 cpGtpBB3 = new Vector2(480f, 144f);   //命中ボーナス文言


    private Vector2 cpGNmLbl = new Vector2(484f, 208f);   //PNmラベル
    private Vector2 cpGNm1Ps = new Vector2(484f, 178f);   //PNm１行目
    private Vector2 cpGNm2Ps = new Vector2(484f, 152f);   //PNm２行目
    private Vector2 cpGNm3Ps = new Vector2(484f, 126f);   //PNm３行目
    private Vector2 cpGNm4Ps = new Vector2(484f, 100f);   //PNm４行目
    private Vector2 cpGNm5Ps = new Vector2(484f, 74f);    //PNm５行目
    private Vector2 cpGNm6Ps = new Vector2(484f, 48f);    //PNm６行目

//■ＧＵＩ用 Button関連のx,y,w,h
    //宿屋入り口
    private float[] Btn01T = { 310, 090, 170, 080, 0f, 0f, 0f, 0f };
    /// <summary>
    /// Each button array starts with the x, y, w, h named in the header, followed by four zeros.
    /// OnGUI builds its Rect from elements 4–7, and in the shown code only
    /// CPositionSet.GUIButtonPositionSetting receives the arrays. ObjSetting, Start and the 995
    /// block call it before the matching screen takes input.
    /// </summary>
    private float[] Btn02T = { 480, 090, 170, 080, 0f, 0f, 0f, 0f };
    private float[] Btn03T = { 310, 170, 170, 080, 0f, 0f, 0f, 0f };
    private float[] Btn04T = { 480, 170, 170, 080, 0f, 0f, 0f, 0f };
    //宿屋部屋選択/費用情報
    private float[] Btn01R = { 270, 140, 210, 080, 0f, 0f, 0f, 0f };
    private float[] Btn02R = { 480, 140, 210, 080, 0f, 0f, 0f, 0f };
    private float[] Btn03R = { 270, 220, 210, 080, 0f, 0f, 0f, 0f };
    private float[] Btn04R = { 480, 220, 210, 080, 0f, 0f, 0f, 0f };
    private float[] Btn05R = { 270, 300, 210, 080, 0f, 0f, 0f, 0f };
    private float[] Btn06R = { 480, 300, 210, 080, 0f, 0f, 0f, 0f };
    //誰が宿泊/PCの情報
    private float[] BtnPc1 = { 270, 055, 420, 080, 0f, 0f, 0f, 0f };
    private float[] BtnPc2 = { 270, 135, 420, 080, 0f, 0f, 0f, 0f };
    private float[] BtnPc3 = { 270, 215, 420, 080, 0f, 0f, 0f, 0f };
    private float[] BtnPc4 = { 270, 295, 420, 080, 0f, 0f, 0f, 0f };
    private float[] BtnPc5 = { 270, 375, 420, 080, 0f, 0f, 0f, 0f };
    private float[] BtnPc6 = { 270, 455, 420, 080, 0f, 0f, 0f, 0f };
    private float[] BtnPc7 = { 270, 535, 420, 080, 0f, 0f, 0f, 0f };
    //１日進める／清算
    private float[] BtnDy1 = { 305, 060, 350, 080, 0f, 0f, 0f, 0f };
    private float[] BtnDy2 = { 305, 140, 350, 080, 0f, 0f, 0f, 0f };
    private float[] BtnDy3 = { 305, 220, 350, 080, 0f, 0f, 0f, 0f };
    private float[] BtnDy4 = { 305, 300, 350, 080, 0f, 0f, 0f, 0f };
    //誕生日
    private float[] BtnBB1 = { 305, 295, 350, 080, 0f, 0f, 0f, 0f };
    private float[] BtnBB2 = { 305, 375, 350, 080, 0f, 0f, 0f, 0f };
    private float[] BtnBB3 = { 305, 455, 350, 080, 0f, 0f, 0f, 0f };
    //エラー
    private float[] ErrBty = { 275, 305, 170, 080, 0f, 0f, 0f, 0f };
    /// <summary>
    /// ErrBty and ErrBtn are the yes and no buttons of the date confirm dialog, giving codes 996
    /// and 997.
    /// </summary>
    private float[] ErrBtn = { 515, 305, 170, 080, 0f, 0f, 0f, 0f };
    //簡易ステータス表示
    private float[] EzySta = { 175, 425, 610, 200, 0f, 0f, 0f, 0f };
    //背景表示
    private float[] HikPos = { 175, 030, 610, 385, 0f, 0f, 0f, 0f };
    //あんどろ
    private float[] BtnLvU = { 260, 050, 440, 500, 0f, 0f, 0f, 0f };

    /// <summary>
    /// Runs once when the inn scene loads. It sets the frame rate, builds the databases on the
    /// first launch, sets BGM and cameras, and lays out the entrance panel. When a party is set in
    /// CDB.CDB50ETC.SW[3], it also starts a level-up background fade through NekoCheck.
    /// </summary>
    void Start()
    {
//①初期処理
        QualitySettings.vSyncCount = 0;
        // With vSyncCount at 0, Unity honours targetFrameRate, so the scene aims at 60 frames per
        // second.
        Application.targetFrameRate = 60;
        // HikSw 0 means the background view is closed. Update only checks the quit keys while it
        // is 0, and HaikeiDisplay sets it to 1 and back.
        KDB.HikSw = 0;

//②データベースを作成する（初回起動時のみ）
        if (KDB.UDBReadSW == 0)
        {
            //①SQLカスタムＤＢ内にある初期データを、初期値となるＵＤＢ（ユーザーＤＢ）にコピー
            UDBCreate.UDBCreateSect();
            //②キーボードDB、ローカライズ用名称DBの初期化
            KDBInput.KDBInputSect();
            KDBInput.LDBInputSect();
            //③キャラクタDBにシステム用（1.ファイルＣ 2.ネコＣ）のデータを登録する
            CDBInput.CDBInputSect();
            //④クラッシュチェック用の初期化
            CDB.crashChk = 1;
        }

//③ランダム用シードの初期化
        CRan.SeedChange();

//④背景枠関連のスケール変更と、ＢＧＭの設定
        GameObject.Find("BackScreen").transform.localScale = new Vector3(9000, 9000, 10);
        // BGM04 is assigned as the clip every time, but Play is only called when KDB.BGMKeizoku is
        // 0. Leaving for Town01 or Title01 sets it back to 0.
        GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip   = KDB.BGM04;
        GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;
        GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume        = KDB.VolumeSE;
        // Both dialog cameras start off. The 991, 995 and 996 blocks turn ErrCamera on; the
        // 996/997 and 999 blocks turn it off again.
        GameObject.Find("ErrCamera").GetComponent<Camera>().enabled           = false;
        GameObject.Find("HelpCamera").GetComponent<Camera>().enabled          = false;
        if (KDB.BGMKeizoku == 0)
        {
            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
        }

        //１．ワイヤーフレーム表示チェック
        if (KDB.WireFrameSW == 1)
        {
            // In wireframe mode (WireFrameSW 1), both backgrounds get the Kabe/BlackOnly material
            // and the frame renderer is disabled. OnGUI also blocks the background view in this
            // mode.
            GameObject.Find("YadoHaikei").GetComponent<Renderer>().material = Resources.Load("Kabe/BlackOnly", typeof(Material)) as Material;
        }
        if (KDB.WireFrameSW == 1)
        {
            GameObject.Find("YadoHaiLUp").GetComponent<Renderer>().material = Resources.Load("Kabe/BlackOnly", typeof(Material)) as Material;
        }
        if (KDB.WireFrameSW == 1)
        {
            GameObject.Find("YadoAllWakuHG").GetComponent<Renderer>().enabled = false;
        }

//⑤表示オブジェクトの default 位置を指示
        ObjSetting(0);
        // Places the control-key images. OnGUI repeats this call on its input pass while
        // KDB.KDB02CtrlBtn.Pkey[4] is 0.
        CPositionSet.KeyImagePositionSetting();
        // EzySta and HikPos are laid out once here because their rectangles stay the same on every
        // panel that sets wkDat01.
        CPositionSet.GUIButtonPositionSetting(EzySta, 0);
        CPositionSet.GUIButtonPositionSetting(HikPos, 0);

//⑥おまじない
        GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty;
        // Clears the background hint text and draws the quick status. OnGUI sends CEzyStDisp again
        // on every input pass where wkDat01 is 1.
        GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");

//⑦レベルアップのチェック
        if (CDB.CDB50ETC.SW[3] != 0)
        {
            // When a party is set, NekoCheck returns 301 (fade the level-up background in) if a
            // member can level up, and 302 (fade out) otherwise. The scene therefore opens with
            // one of the two fade blocks running.
            SetteiSW = NekoCheck();
        }

//⑧一部端末で、マウス操作を拒否
        if (Application.platform == RuntimePlatform.Android)
        {
            // On Android and iPhone players, KeySetProc reads the first touch instead of the
            // mouse.
            mouseSW = false;
        }
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            mouseSW = false;
        }

//⑨初回起動時 のみ、ヘルプを表示する
	    if(CDB.CDB50ETC.SW[87] == 0)
	    {
		    // SW[87] marks that the inn help prompt has already been shown once. KDB.HelpYudoSW 1
		    // starts the blinking prompt, which OnGUI keeps updating through HelpYudoTenmetu.
		    CDB.CDB50ETC.SW[87] = 1;
		    KDB.HelpYudoSW = 1;
		    CPositionSet.HelpYudoTenmetu();
	    }
    }

//毎フレーム毎に処理
    void Update()
    {
//①メモリー破損時のチェック
        if (UDB.UDB01Szk.ID[0] <= 0)
	    {
		    // Update checks state first, then reads keys, then runs the block for the pending
		    // SetteiSW. If UDB.UDB01Szk.ID[0] is not positive, or CDB.crashChk is not 1, control
		    // passes to CKansu.memoryCrash with code 15 or 1015 and the rest of the frame is
		    // skipped.
		    CKansu.memoryCrash(15);
		    return;
	    }
	    if (CDB.crashChk != 1)
	    {
		    CKansu.memoryCrash(1015);
		    return;
	    }

//②ヘルプ画面、終了確認画面の判定

        if (KDB.HelpDispSW == true) { return; }
        // This check only runs when KDB.platformSW is 3 and the background view is closed. Holding
        // Home, Escape or Menu then opens the quit dialog. The current wkCtrlSW is parked in
        // KDB.QuitCtrlSW unless the dialog is already open, so frames with the key still held do
        // not overwrite it with −999.
        if (KDB.platformSW == 3 && KDB.HikSw == 0)
        {
            if (Input.GetKey(KeyCode.Home) ||
                Input.GetKey(KeyCode.Escape)    ||
                Input.GetKey(KeyCode.Menu))
            {
                if (wkCtrlSW != -999) { KDB.QuitCtrlSW = wkCtrlSW; }
                KDB.QuitEntSW = 0;
                KDB.QuitEntCnt = 0;
                wkCtrlSW = -999;
                KDB.KDBQuitSet(0);
                return;
            }
        }

    //処理分岐
        if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse)
        {
            // The quit dialog in OnGUI sets QuitEntSW and then counts QuitEntCnt up. Once the
            // count reaches KeyResponse, 1 (yes) quits the application, and 2 (no) closes the
            // dialog and restores the saved wkCtrlSW.
            Application.Quit();
        }
        if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse)
        {
            KDB.KDBQuitSet(1);
            wkCtrlSW = KDB.QuitCtrlSW;
            KDB.QuitCtrlSW = 0;
            KDB.QuitEntSW = 0;
            KDB.QuitEntCnt = 0;
        }
    //■デバッグ用
    if(Input.GetKey(KeyCode.F1) && UDB.DebugSW == true)
    {
        // With UDB.DebugSW on, F1 records this scene as Yadoya01 and loads the CheckIt scene.
        UDB.DebugScene = "Yadoya01";
        Application.LoadLevel("CheckIt");
    }

//③手動キー操作
        if (Input.GetKeyDown(KeyCode.UpArrow)) { Inkey = 1;  return; }
        if (Input.GetKeyDown(KeyCode.Keypad8)) { Inkey = 1;  return; }
        if (Input.GetKeyDown(KeyCode.DownArrow)) { Inkey = 2; return; }
        if (Input.GetKeyDown(KeyCode.Keypad2)) { Inkey = 2; return; }
        if (Input.GetKeyDown(KeyCode.LeftArrow)) { Inkey = 3; return; }
        if (Input.GetKeyDown(KeyCode.Keypad4)) { Inkey = 3; return; }
        if (Input.GetKeyDown(KeyCode.RightArrow)) { Inkey = 4; return; }
        if (Input.GetKeyDown(KeyCode.Keypad6)) { Inkey = 4; return; }
        if (Input.GetKeyDown(KeyCode.Z)) { Inkey = 5; return; }
        if (Input.GetKeyDown(KeyCode.Return)) { Inkey = 5; return; }
        if (Input.GetKeyDown(KeyCode.X)) { Inkey = 6; return; }
        if (Input.GetKeyDown(KeyCode.Escape)) { Inkey = 6; return; }
        if (Input.GetKeyDown(KeyCode.F12)) { Inkey = 7; return; }
        if (Input.GetKeyDown(KeyCode.S)) { Inkey = 8; return; }
        if (Input.GetKeyDown(KeyCode.A)) { Inkey = 9; return; }
        if (Input.GetKeyDown(KeyCode.C)) { Inkey = 10; return; }
        
        // The gamepad is read only when no keyboard code is waiting, so a keyboard press not yet
        // consumed by OnGUI takes priority.
        if (Inkey == 0) { Inkey = CPositionSet.GamePadRtn(0); }

	    if(KDB.SaveCnt > 0) 
	    {
		    // SaveTextDisp receives the remaining count and returns the new one. The block stops
		    // running once it returns 0 or less.
		    KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);
	    }

//④宿屋エントランスでの入出力

    //操作区分によって分岐
        //タイトルへ戻る
        if (SetteiSW == 7 && SettCnt >= KDB.KeyResponse)
        {
            // Code 7 (reset key) returns to Title01 with KDB.ResetSW set and BGM continuity
            // cleared.
            KDB.ResetSW = 1;
            KDB.BGMKeizoku = 0;
            Application.LoadLevel("Title01");
        }
        //操作位置変更
        if (SetteiSW == 8)
        {
            // Code 8 runs at once, without waiting for SettCnt.
            CPositionSet.CtrlPositionChange();
            SetteiSW = 0;
            SettCnt = 0;
        }
        //ヘルプ表示
        if (SetteiSW == 9)
        {
            // Alpha for the fade is (KeyResponse − SettCnt) × 6.2, floored at 0 and applied only
            // in the last 40 counts. If KeyResponse were 60, fading would start at SettCnt 20 with
            // 248 and reach 0 at SettCnt 60, where the help screen opens.
            float wkTra = (KDB.KeyResponse - SettCnt) * 6.2f;
            if (wkTra <= 0) { wkTra = 0; }
            if (SettCnt + 40 >= KDB.KeyResponse)
            {
                CPositionSet.ObjFadeOut(2, wkTra);
            }
            if (SettCnt >= KDB.KeyResponse)
            {
                CPositionSet.ObjFadeOut(2, 255);
                SetteiSW = 0;
                SettCnt  = 0;
                KDB.HelpDispSW = true;
                // The KeyImageR layer is stored in KDB.HelpHkeyLy before the help screen opens.
                // Setting HelpDispSW to true makes both Update and OnGUI return at their start
                // until it is cleared.
                KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;    //ヘルプに移動する前の表示レイヤーを退避
                GameObject.Find("HelpScript").SendMessage("HelpDisp", 1201);
            }
        }
        //簡易ステータス表示
        if (SetteiSW == 10 && SettCnt >= KDB.KeyResponse)
        {
            SetteiSW = 0;
            SettCnt  = 0;
            // Toggles the quick status flag. Each branch returns, so the second test cannot flip
            // the value straight back.
            if (KDB.KDBEzySW == 1)
            {
                KDB.KDBEzySW = 0;
                return;
            }
            if (KDB.KDBEzySW == 0)
            {
                KDB.KDBEzySW = 1;
                return;
            }
        }
        //部屋、費用情報、誰が宿泊　表示
        if (SetteiSW >= 11 && SetteiSW <= 13 && SettCnt >= KDB.KeyResponse)
        {
            // Codes 11–13 hide the entrance and open the party room screen (wkCtrlSW 10), the
            // guest list (20) or the date screen (30).
            ObjVisible(0);

            if (SetteiSW == 11)
            {
                wkCtrlSW = 10;
                ObjSetting(1);
            }
            if (SetteiSW == 12)
            {
                wkCtrlSW = 20;
                ObjSetting(2);
            }
            if (SetteiSW == 13)
            {
                wkCtrlSW = 30;
                ObjSetting(3);
            }
            SetteiSW = 0;
            SettCnt  = 0;
        }
        //町へ出発
        if (SetteiSW == 14)
        {
            float wkTra = (KDB.KeyResponse - SettCnt) * 6.2f;
            if (wkTra <= 0) { wkTra = 0; }
            if (SettCnt + 40 >= KDB.KeyResponse)
            {
                CPositionSet.ObjFadeOut(1, wkTra);
            }
            if (SettCnt >= KDB.KeyResponse)
            {
                // Leaving for Town01 clears BGM continuity and, when KDB.SaveAuto is 0, runs the
                // autosave first.
                KDB.BGMKeizoku = 0;
                if (KDB.SaveAuto == 0)
                {
                    CPositionSet.AutoSaveProc();
                }
                Application.LoadLevel("Town01");
            }
        }
        //部屋泊まる　誰が宿泊　進める
        if (SetteiSW >= 21 && SetteiSW <= 24 && SettCnt >= KDB.KeyResponse)
        {
            // Party stay, reached from the room screen (wkCtrlSW 10) and again for each following
            // member (wkCtrlSW 11). Only the first pass counts the guests, advances one day and
            // stores the room code in wkYdRoomSV; later passes only handle TPcID[wkYdPc]. For
            // example, a party of three choosing 22 advances the day once, and the block runs
            // three times with wkYdPc 0, 1 and 2.
            if (wkCtrlSW == 10)
            {
                //①レベルアップ処理
                YadoNinzu();
                CKansu.OneDayProc(1);
                CDB.CDB50ETC.SW[4] = (short)(CDB.CDB50ETC.SW[4] + 1);
                wkYdPc = 0;
                wkYdRoomSV = SetteiSW;
                // SW[4] grows by one per party stay and wraps to 1 once it reaches 350.
                if (CDB.CDB50ETC.SW[4] >= 350)
                {
                    CDB.CDB50ETC.SW[4] = 1;
                }
            }

            // Row of the current guest in the CDB01PC arrays. This requires TPcID[wkYdPc] to be
            // one of the IDs in CDB.CDB01PC.ID.
            short wkKend = (short)Array.IndexOf(CDB.CDB01PC.ID, TPcID[wkYdPc]);

        //状態異常がなければ、ＨＰＭＰを回復する
            short wkJtySum = CDB.CDB01PC.Jty01[wkKend];
            wkJtySum += CDB.CDB01PC.Jty02[wkKend];
            wkJtySum += CDB.CDB01PC.Jty03[wkKend];
            wkJtySum += CDB.CDB01PC.Jty04[wkKend];
            wkJtySum += CDB.CDB01PC.Jty05[wkKend];
            wkJtySum += CDB.CDB01PC.Jty06[wkKend];
            wkJtySum += CDB.CDB01PC.Jty07[wkKend];
            wkJtySum += CDB.CDB01PC.Jty08[wkKend];
            wkJtySum += CDB.CDB01PC.Jty09[wkKend];
            // Only a guest whose nine Jty counters sum to 0 is healed and charged. Any other guest
            // gets neither HP/MP nor a bill.
            if (wkJtySum == 0)
		    {
            // Mode 0 charges the guest's own GP and adds any shortfall to wkPtMsyGp. SetteiSW
            // still holds the room code at this point, and YadoKaihuku reads it to pick the room.
            YadoKaihuku(0, TPcID[wkYdPc]);
		    }

        //あんどろ更新
            YadoLevelUp();
            CPositionSet.ManualSaveSort("1,4");

        //画面表示変更／ヘルプ画面その他
            ObjSetting(4);
            ObjSetting(11);
            YadoDataCreate(2);
            YadoDataCreate(3);

            wkCtrlSW = 11;
            SetteiSW = 0;
            SettCnt  = 0;
        }

    //部屋戻る
        if (SetteiSW == 25)
        {
            // Code 25 (settlement on the party room screen) only clears the pending state.
            // ObjSetting(1) colours that label Iro[4], and OnGUI accepts a room code only when the
            // label colour equals Iro[0].
            SetteiSW = 0;
            SettCnt  = 0;
        }

    //あんどろ処理
        if (SetteiSW == 27 && SettCnt >= KDB.KeyResponse)
        {
            // Branches on the result the level-up script left in wkAreaInt[0]. −1 and −2 close the
            // panel and move to the next member, and −1 also marks the guest in TPcDieFlg. 0 and 1
            // go through the densho and birthday steps. 2 or more rebuilds the panel for the same
            // guest.
            if (UDB.wkArea.wkAreaInt[0] == -1 || 
                UDB.wkArea.wkAreaInt[0] == -2)
            {
                GameObject.Find("GuiSte").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
                GameObject.Find("GuiLvUp").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
                if (UDB.wkArea.wkAreaInt[0] == -1)
                {
                    TPcDieFlg[wkYdPc] = TPcID[wkYdPc];
                }
                // Setting SetteiSW back to the room code makes the party stay block run again for
                // the next member once SettCnt reaches KeyResponse.
                SetteiSW = wkYdRoomSV;
                wkYdDenSW = 0;
                SettCnt = 0;
                wkYdPc++;
            }
            if (UDB.wkArea.wkAreaInt[0] == 1 || 
                UDB.wkArea.wkAreaInt[0] == 0)
            {
                YadoDataCreate(2);
                YadoDataCreate(3);

            //伝章処理
                if (wkYdDenSW == 0 && CDB.CDB50ETC.SW[15] >= 5)
                {
                    GameObject.Find("Script_LevelUpDensho").SendMessage("DenshoCheck", TPcID[wkYdPc]);
                    if (UDB.wkArea.wkAreaStr[3] != string.Empty)
                    {
                        CPositionSet.ManualSaveSort("1,3,4,8"); 
                        GameObject.Find("SEPlayer").SendMessage("SE21Play");
                        GameObject.Find("GuiLvUp").GetComponent<GUIText>().text = UDB.wkArea.wkAreaStr[3];
                        UDB.wkArea.wkAreaStr[3] = string.Empty;
                        CDB.CDB50ETC.SW[15] = 0;
                        wkCtrlSW = 13;
                        SetteiSW = 0;
                        SettCnt = 0;
                        wkYdDenSW = 1;
                        return;
                    }
                }
                // With no birthday pending, the panel closes and the flow continues with the next
                // member, the same way as for −2.
                if (wkYdBdaySw <= 0)
                {
                    GameObject.Find("GuiSte").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
                    GameObject.Find("GuiLvUp").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
                    SetteiSW = wkYdRoomSV;
                    SettCnt = 0;
                    wkYdDenSW = 0;
                    wkYdPc++;
                }
                // With a birthday pending, the bonus panel opens through 303. wkYdPc advances only
                // after the choice, in the 61–63 block.
                if (wkYdBdaySw >= 1)
                {
                    wkCtrlSW = 12;
                    SetteiSW = 303;
                    SettCnt = 0;
                }
            }
            // Runs once wkYdPc equals wkYdNinz, meaning every member has been handled. The pooled
            // shortfall is settled, the panels close, the entrance is shown, the work area is
            // cleared, and the level-up background fades out through 302.
            if (wkCtrlSW == 11 && wkYdNinz == wkYdPc)
            {
                //宿泊代金の清算処理
                YadoSeisan();

                //表示オブジェクトの処理
                ObjVisible(11);
                ObjVisible(4);
                ObjSetting(0);            
                //作業域の初期化
                UDB.wkArea.wkAreaInt[0] = 0;
                UDB.wkArea.wkAreaInt[1] = 0;
                UDB.wkArea.wkAreaInt[2] = 0;
                UDB.wkArea.wkAreaStr[0] = string.Empty;
                UDB.wkArea.wkAreaStr[1] = string.Empty;
                UDB.wkArea.wkAreaStr[2] = string.Empty;

                wkYdRoomSV = 0;
                wkCtrlSW = 0;
                SetteiSW = 302;
                SettCnt = 0;

                // Guests marked with −1 are removed now, after payment, using each CDBSort delete
                // routine for their ID. The fresh TPcDieFlg array then clears all marks for the
                // next stay.
                for (short i = 0; i < 6; i++)
                {
                    if (TPcDieFlg[i] != 0)
                    {
                        CDBSort.CDB01Delete(TPcID[i]);
                        CDBSort.CDB02Delete(TPcID[i]);
                        CDBSort.CDB03Delete(TPcID[i]);
                        CDBSort.CDB04Delete(TPcID[i]);
                        CDBSort.CDB05PcDelete(TPcID[i]);
                        CDBSort.CDB07Delete(TPcID[i]);
                        CDBSort.CDB08Delete(TPcID[i]);
                    }
                }
                TPcDieFlg = new short[6];  //宿泊処理、Erase

                GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
            }
            // A value of 2 or more keeps the same guest: the level-up script runs again and the
            // panel is redrawn. wkCtrlSW is still 11, so the next tap comes back to this block.
            if (UDB.wkArea.wkAreaInt[0] >= 2)
            {
                YadoLevelUp();
                CPositionSet.ManualSaveSort("1,4");

                YadoDataCreate(2);
                YadoDataCreate(3);

                SetteiSW = 0;
                SettCnt = 0;
            }
        }
    //誰が宿泊
        if (SetteiSW >= 31 && SetteiSW <= 36 && SettCnt >= KDB.KeyResponse)
        {
            // Codes 31–36 pick a party slot for a single stay. wkYdPc becomes 0–5 and the birthday
            // flag is cleared. The room screen then opens priced for that guest alone (wkCtrlSW
            // 40).
            wkYdPc = (short)(SetteiSW - 31);
            wkYdBdaySw = 0;

            ObjVisible(2);
            ObjSetting(4);
            YadoDataCreate(3);

            wkCtrlSW = 40;
            SetteiSW = 0;
            SettCnt = 0;
        }
    //日数選択画面
        if (SetteiSW >= 41 && SetteiSW <= 43 && SettCnt >= KDB.KeyResponse)
        {
            // Codes 41–43 choose 1 day, 1 week or 1 month as errSW 2, 3 or 4, then chain to 995.
            // The 995 block runs further down in this same Update call because it does not wait
            // for SettCnt.
            if (SetteiSW == 41)
            {
                errSW = 2;
                SetteiSW = 995;
            }
            if (SetteiSW == 42)
            {
                errSW = 3;
                SetteiSW = 995;
            }
            if (SetteiSW == 43)
            {
                errSW = 4;
                SetteiSW = 995;
            }
            SettCnt = 0;
        }
    //戻る
        if (SetteiSW == 26 || SetteiSW == 37 || SetteiSW == 44)
        {
            if (SettCnt >= KDB.KeyResponse)
            {
                // Back buttons: 26 comes from the party room screen, 37 from the guest list and 44
                // from the date screen. Each hides its own panel and returns to the entrance.
                if (SetteiSW == 26)
                {
                    ObjVisible(1);
                    ObjSetting(0);
                    wkCtrlSW = 0;
                }
                if (SetteiSW == 37)
                {
                    ObjVisible(2);
                    ObjSetting(0);
                    wkCtrlSW = 0;
                }
                if (SetteiSW == 44)
                {
                    ObjVisible(3);
                    ObjSetting(0);
                    wkCtrlSW = 0;
                }
                SetteiSW = 0;
                SettCnt = 0;
            }
        }

//⑤費用情報、誰が宿泊 から入力された場合の処理を行う
    //費用情報画面で、宿泊する部屋が入力された場合の処理
        if (SetteiSW >= 51 && SetteiSW <= 54 && SettCnt >= KDB.KeyResponse)
        {
                // Single stay from the guest's room screen: mode 1 heals the guest, deducts the
                // full price from that guest's GP, and advances the day. When this block is
                // re-entered from 58 with wkCtrlSW 50, this part is skipped, so nothing is charged
                // twice.
                if (wkCtrlSW == 40) //宿泊者管理から入室判定されたら、１日泊まる処理を行う
                {
                    YadoKaihuku(1, TPcID[wkYdPc]);
                    CKansu.OneDayProc(1);
                    CDB.CDB50ETC.SW[4] = (short)(CDB.CDB50ETC.SW[4] + 1);
                    if (CDB.CDB50ETC.SW[4] >= 350)
                    {
                        // Wraps to 0 once the counter reaches 350.
                        CDB.CDB50ETC.SW[4] = 0;
                    }
                }

            //あんどろ作成
                YadoLevelUp();
                CPositionSet.ManualSaveSort("1,4");

            //画面表示変更／ヘルプ画面その他
                ObjSetting(4);
                ObjSetting(11);
                YadoDataCreate(2);
                YadoDataCreate(3);

                // wkCtrlSW 50 makes OnGUI offer the panel tap that yields code 58.
                wkCtrlSW = 50;
                SetteiSW = 0;
                SettCnt = 0;
        }
    //費用情報画面で、清算が入力された場合の処理
        if (SetteiSW == 55 && SettCnt >= KDB.KeyResponse)
        {
            //清算する
            CKansu.SyukinHaibun(0, TPcID[wkYdPc]);

            //他者との連携に伴い一応、処理後に路銀表示の再計算
            ObjSetting(4);
            // After CKansu.SyukinHaibun runs with mode 0 and the current guest, the prices and
            // guest texts are rebuilt so the money shown matches.
            YadoDataCreate(2);
            YadoDataCreate(3);

            SetteiSW = 0;
            SettCnt = 0;
        }
    //費用情報画面で戻る が入力された場合の処理
        if (SetteiSW == 56 && SettCnt >= KDB.KeyResponse)
        {
            // Returns from the single-guest room screen to the guest list (wkCtrlSW 20), with the
            // list texts rebuilt.
            ObjVisible(1);
            ObjSetting(2);
            YadoDataCreate(2);
            wkCtrlSW = 20;
            SetteiSW = 0;
            SettCnt = 0;
        }

    //もしも、あんどろに対して何か入力されたらの処理
        if (SetteiSW == 58 && SettCnt >= KDB.KeyResponse)
        {
            // In the single-guest flow, −1 removes the guest at once. It then calls
            // ManualSaveSort, rebuilds the party data, and returns to the guest list, or to the
            // entrance if SW[3] is 0.
            if (UDB.wkArea.wkAreaInt[0] == -1)
            {
                ObjVisible(11);
                ObjVisible(4);

                CDBSort.CDB01Delete(TPcID[wkYdPc]);
                CDBSort.CDB02Delete(TPcID[wkYdPc]);
                CDBSort.CDB03Delete(TPcID[wkYdPc]);
                CDBSort.CDB04Delete(TPcID[wkYdPc]);
                CDBSort.CDB05PcDelete(TPcID[wkYdPc]);
                CDBSort.CDB07Delete(TPcID[wkYdPc]);
                CDBSort.CDB08Delete(TPcID[wkYdPc]);

                CPositionSet.ManualSaveSort("1,2,3,4,5,7,8");

                YadoDataCreate(1);

                if (CDB.CDB50ETC.SW[3]  == 0)
                {
                    ObjSetting(0);
                    wkCtrlSW = 0;
                }
                if (CDB.CDB50ETC.SW[3]  >= 1)
                {
                    ObjSetting(2);
                    wkCtrlSW = 20;
                }
                SetteiSW = 0;
                SettCnt = 0;
                return;
            }
            if (UDB.wkArea.wkAreaInt[0] == 1 || UDB.wkArea.wkAreaInt[0] == 0)
            {
            //伝章処理
                if (wkYdDenSW == 0 && CDB.CDB50ETC.SW[15] >= 5)
                {
                    // Same densho step as in the party flow, except that the panel waits in
                    // wkCtrlSW 52 and code 304 returns to code 58.
                    GameObject.Find("Script_LevelUpDensho").SendMessage("DenshoCheck", TPcID[wkYdPc]);
                    if (UDB.wkArea.wkAreaStr[3] != string.Empty)
                    {
                        CPositionSet.ManualSaveSort("1,3,4,8"); 
                        GameObject.Find("SEPlayer").SendMessage("SE21Play");
                        GameObject.Find("GuiLvUp").GetComponent<GUIText>().text = UDB.wkArea.wkAreaStr[3];
                        UDB.wkArea.wkAreaStr[3] = string.Empty;
                        CDB.CDB50ETC.SW[15] = 0;
                        wkCtrlSW = 52;
                        SetteiSW = 0;
                        SettCnt = 0;
                        wkYdDenSW = 1;
                        return;
                    }
                }
                // Without a birthday, the panels close and the guest list returns. With one,
                // wkCtrlSW 51 keeps the bonus pending until the fade started by NekoCheck ends and
                // leads to 303.
                if (wkYdBdaySw <= 0)
                {
                    ObjVisible(11);
                    ObjVisible(4);
                    ObjSetting(2);
                    wkCtrlSW = 20;
                    wkYdDenSW = 0;
                }
                if (wkYdBdaySw >= 1)
                {
                    wkCtrlSW = 51;
                }

                YadoDataCreate(2);
                YadoDataCreate(3);

                // NekoCheck returns 301 or 302. The fade block then goes on to 303 only when
                // wkCtrlSW is 51 and the birthday flag is set.
                SetteiSW = NekoCheck();
                wkYdDenSW = 0;
                SettCnt = 0;
            }
            // A value of 2 or more chains to code 51. Because wkCtrlSW is 50, the 51–54 block
            // skips the charge and only reruns the level-up script and redraws the panel.
            if (UDB.wkArea.wkAreaInt[0] >= 2)
            {
                YadoDataCreate(2);
                YadoDataCreate(3);

                SetteiSW = 51;
                SettCnt = 0;
            }
            // The work area is cleared after the 0/1 and 2-or-more paths. The −1 path has already
            // returned before this point.
            UDB.wkArea.wkAreaInt[0] = 0;
            UDB.wkArea.wkAreaInt[1] = 0;
            UDB.wkArea.wkAreaInt[2] = 0;
            UDB.wkArea.wkAreaStr[0] = string.Empty;
            UDB.wkArea.wkAreaStr[1] = string.Empty;
            UDB.wkArea.wkAreaStr[2] = string.Empty;
        }

    //もしも、誕生日ボーナスでボタン入力されたら
        if (SetteiSW >= 61 && SetteiSW <= 63 && SettCnt >= KDB.KeyResponse)
        {
            // The chosen row (61–63) is passed to BDayStatusUP as 0, 1 or 2 in wkAreaInt[0].
            UDB.wkArea.wkAreaInt[0] = (short)(SetteiSW - 61);

            GameObject.Find("Script_LevelUp").SendMessage("BDayStatusUP" , TPcID[wkYdPc]);

            UDB.wkArea.wkAreaInt[0] = 0;
            UDB.wkArea.wkAreaStr[0] = string.Empty;
            ObjVisible(12);

            wkYdBdaySw = 0;
            SettCnt = 0;

            // wkSts 1 means the bonus ends the flow. That is always the case in the single-guest
            // flow (51), and in the party flow (12) only after the last member.
            short wkSts = 0;
            if (wkCtrlSW == 51) { wkSts = 1; }

            // Party flow: move to the next member, then either finish or rerun the party stay
            // block through wkYdRoomSV.
            if (wkCtrlSW == 12)
            {
                wkCtrlSW = 11;
                wkYdPc++;
                if (wkYdNinz == wkYdPc) { wkSts = 1; }
                if (wkYdNinz != wkYdPc) { SetteiSW = wkYdRoomSV; }
            }

            if (wkSts == 1)
            {
                ObjVisible(11);
                ObjVisible(4);

                UDB.wkArea.wkAreaInt[0] = 0;
                UDB.wkArea.wkAreaInt[1] = 0;
                UDB.wkArea.wkAreaInt[2] = 0;
                UDB.wkArea.wkAreaStr[0] = string.Empty;
                UDB.wkArea.wkAreaStr[1] = string.Empty;
                UDB.wkArea.wkAreaStr[2] = string.Empty;

                // When the party flow is finished, this settles the pooled shortfall, removes
                // guests marked with −1, and returns to the entrance with the 302 fade-out. The
                // single-guest flow returns to the guest list instead.
                if (wkCtrlSW == 11)
                {
                    YadoSeisan();

                    for (short i = 0; i < 6; i++)
                    {
                        if (TPcDieFlg[i] != 0)
                        {
                            CDBSort.CDB01Delete(TPcID[i]);
                            CDBSort.CDB02Delete(TPcID[i]);
                            CDBSort.CDB03Delete(TPcID[i]);
                            CDBSort.CDB04Delete(TPcID[i]);
                            CDBSort.CDB05PcDelete(TPcID[i]);
                            CDBSort.CDB07Delete(TPcID[i]);
                            CDBSort.CDB08Delete(TPcID[i]);
                        }
                    }
                    TPcDieFlg = new short[6];  //宿泊処理、Erase
                }

                if (wkCtrlSW == 11)
                {
                    ObjSetting(0);
                    wkCtrlSW = 0;
                    SetteiSW = 302;
                }
                if (wkCtrlSW == 51)
                {
                    ObjSetting(2);
                    wkCtrlSW = 20;
                    SetteiSW = 0;
                }
            }
        }
    //レベルアップ背景のフェードイン
        if (SetteiSW == 301)
        {
            // Fades the level-up background in. Alpha grows as (255 / KeyResponse) × SettCnt and
            // is capped at 255, where the block ends. This block does not wait for SettCnt, so it
            // runs on every frame while OnGUI counts.
            float a = 255 / KDB.KeyResponse;
            a = a * SettCnt;
            if (a >= 255)
            {
                a = 255;
                SettCnt = 0;
                // After a fade, the birthday panel opens only in the single-guest flow with the
                // birthday flag set. Otherwise the pending state ends.
                if (wkCtrlSW != 51) { SetteiSW = 0; }
                if (wkCtrlSW == 51 && wkYdBdaySw >= 1) { SetteiSW = 303; }
                if (wkCtrlSW == 51 && wkYdBdaySw <= 0) { SetteiSW = 0; }
            }
            GameObject.Find("YadoHaiLUp").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, (byte)a);
        }
    //レベルアップ背景のフェードアウト
        if (SetteiSW == 302)
        {
            // Fades out as (KeyResponse − SettCnt) × 6.2 shrinks to 0. With KeyResponse 40, for
            // example, it would start at 248 and lose 6.2 per count.
            float a = (KDB.KeyResponse - SettCnt) * 6.2f;
            if (a <= 0)
            {
                a = 0;
                SettCnt = 0;
                if (wkCtrlSW != 51) { SetteiSW = 0; }
                if (wkCtrlSW == 51 && wkYdBdaySw >= 1) { SetteiSW = 303; }
                if (wkCtrlSW == 51 && wkYdBdaySw <= 0) { SetteiSW = 0; }
            }
            GameObject.Find("YadoHaiLUp").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, (byte)a);
        }
    //誕生日あんどろ表示
        if (SetteiSW == 303)
        {
            // Opens the birthday bonus. It plays SE21, shows YMsg01, and lets the level-up script
            // fill the bonus status and button names for the guest. It then lays out the three
            // bonus buttons, and OnGUI offers codes 61–63 while wkCtrlSW is 12 or 51.
            GameObject.Find("SEPlayer").SendMessage("SE21Play");
            GameObject.Find("GuiLvUp").GetComponent<GUIText>().text = YMsg01;
            GameObject.Find("Script_LevelUp").SendMessage("BDayLuckyPointStatus", TPcID[wkYdPc]);
            GameObject.Find("Script_LevelUp").SendMessage("BDayLuckyButtonName", TPcID[wkYdPc]);
            ObjSetting(12);
            SetteiSW = 0;
            SettCnt = 0;
        }

    //伝章取得あんどろ表示　
        if (SetteiSW == 304)
        {
            // Acknowledging a densho panel returns to the level-up step of its flow: 13 goes back
            // to 27, and 52 to 58. wkYdDenSW is still 1 there, so the densho check is skipped.
            // SettCnt is 0, so that step waits another KeyResponse counts.
            if (wkCtrlSW == 13)
            {
                wkCtrlSW = 11;
                SetteiSW = 27;
            }
            if (wkCtrlSW == 52)
            {
                wkCtrlSW = 50;
                SetteiSW = 58;
            }
            SettCnt = 0;
        }

//⑥エラー用
    //背景表示
        if (SetteiSW == 991)
		{
			// Background view: errSW 1 withholds the panel buttons while
			// CPositionSet.ObjFadeOut(1, …) runs over the last 40 counts. After that, ErrCamera is
			// enabled, HaikeiDisplay(2) moves the frame objects to layer 28, and wkCtrlSW is kept
			// in wkCtrlSWSv for code 999.
			errSW = 1;
			float wkTra = (KDB.KeyResponse - SettCnt) * 6.2f;
			if (wkTra <= 0) { wkTra = 0; }
			if (SettCnt + 40 >= KDB.KeyResponse)
			{
				CPositionSet.ObjFadeOut(1, wkTra);
			}
			if (SettCnt >= KDB.KeyResponse)
			{
				GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
				HaikeiDisplay(2);
				wkCtrlSWSv = wkCtrlSW;
				SetteiSW = 0;
				SettCnt  = 0;
			}
		}
    //日付進行の確認
		if (SetteiSW == 995)
		{
			// Date confirm dialog. It runs in the same frame it is set and lays out the question
			// for errSW 2–4, plus the yes/no captions and buttons. wkCtrlSW 31 makes OnGUI offer
			// codes 996 and 997.
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
			GameObject.Find("ErrCube1").transform.position  = new Vector3(0 , 60 , 120);
			GameObject.Find("ErrCursor").transform.position = new Vector3(120 , -25 , 110);
			string wkMsg = string.Empty;

			if (errSW == 2)
			{
				wkCtrlSW = 31;
				wkMsg = " ＊日付を１日進めます＊ " + '\n' + '\n' + "　　よろしいですか？　　";
			}
			if (errSW == 3)
			{
				wkCtrlSW = 31;
				wkMsg = "＊日付を１週間進めます＊" + '\n' + '\n' + "　　よろしいですか？　　";
			}
			if (errSW == 4)
			{
				wkCtrlSW = 31;
				wkMsg = "＊日付を１ヶ月進めます＊" + '\n' + '\n' + "　　よろしいですか？　　";
			}
			GameObject.Find("Cursor350").transform.position = new Vector3(-105 , 220 , 100);
			GameObject.Find("ErrText").GetComponent<GUIText>().text = wkMsg;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText") ,cpErrTP1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrTextY") ,cpErrTPy);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrTextN") ,cpErrTPn);
			CPositionSet.GUIButtonPositionSetting(ErrBty, 0);
			CPositionSet.GUIButtonPositionSetting(ErrBtn, 0);

			SetteiSW = 0;
			SettCnt = 0;
		}

    //日付進行の実行／取消
		if (SetteiSW >= 996 && SetteiSW <= 997 && SettCnt >= KDB.KeyResponse)
		{
			// Closes the confirm dialog. 996 with errSW 2, 3 or 4 advances the date by 1, 7 or 30
			// days and adds the same amount to SW[4]. 997 returns to the date screen.
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
			GameObject.Find("ErrCube1").transform.position  = new Vector3(0 , 2000 , 120);
			GameObject.Find("ErrCursor").transform.position = new Vector3(0 , 2000 , 110);
			GameObject.Find("ErrText").GetComponent<GUIText>().pixelOffset  = new Vector2(-99, -99);
			GameObject.Find("ErrTextY").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("ErrTextN").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);

            if (SetteiSW == 996 && errSW == 2)
            {
                CKansu.OneDayProc(1);
                CDB.CDB50ETC.SW[4] = (short)(CDB.CDB50ETC.SW[4] + 1);
            }
            if (SetteiSW == 996 && errSW == 3)
            {
                CKansu.OneDayProc(7);
                CDB.CDB50ETC.SW[4] = (short)(CDB.CDB50ETC.SW[4] + 7);
            }
            if (SetteiSW == 996 && errSW == 4)
            {
                CKansu.OneDayProc(30);
                CDB.CDB50ETC.SW[4] = (short)(CDB.CDB50ETC.SW[4] + 30);
            }
            // Wraps to 0 only once the counter passes 350; for example, 340 + 30 = 370 becomes 0.
            if (CDB.CDB50ETC.SW[4] > 350)
            {
                CDB.CDB50ETC.SW[4] = 0;
            }

		    if (SetteiSW == 996)
		    {
			    string wkMsg = string.Empty;

			    if (errSW == 2)
			    {
				    wkMsg = "＊日付を１日進めました＊";
			    }
			    if (errSW == 3)
			    {
				    wkMsg = "＊日付を１週間進めました＊";
			    }
			    if (errSW == 4)
			    {
				    wkMsg = "＊日付を１ヶ月進めました＊";
			    }
			    GameObject.Find("ErrText").GetComponent<GUIText>().text = wkMsg;
			    GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
			    CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText") ,cpErrTP);
			    GameObject.Find("ErrCube").transform.position = new Vector3(0 , 90 , 120);
			    GameObject.Find("ErrPoint").transform.position  = new Vector3(0 , 5 , 110);
			    // wkCtrlSW 32 shows the result message, which any key or a tap anywhere closes
			    // with code 999.
			    wkCtrlSW = 32;
		    }
		    if (SetteiSW == 997)
		    {
			    ObjSetting(3);
			    wkCtrlSW = 30;
			    errSW = 0;
		    }

			SetteiSW = 0;
			SettCnt = 0;
		}
    //戻る
		if (SetteiSW == 999 && SettCnt >= KDB.KeyResponse)
		{
			// Code 999 closes one of two things. With errSW 1 it closes the background view:
			// wkCtrlSW is restored, and HaikeiDisplay(3) puts the layers and cameras back. With
			// errSW 2–4 it closes the date result and returns to the date screen.
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
			GameObject.Find("ErrCube").transform.position  = new Vector3(0 , 2000 , 120);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0 , 2000 , 110);
			GameObject.Find("ErrText").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			if (errSW == 1)
			{
				wkCtrlSW = wkCtrlSWSv;
				HaikeiDisplay(3);
			}
			if (errSW >= 2 && errSW <= 4)
			{
				wkCtrlSW = 30;
				ObjSetting(3);
			}

			SetteiSW = 0;
			SettCnt = 0;
			errSW = 0;
		}

    }

//◆ＧＵＩ変数(操作区分)
     void OnGUI()
    {
        //ヘルプ画面表示中は、以下の処理を無効とする
        if (KDB.HelpDispSW == true) { return; }
        //ヘルプ誘導の点滅
        CPositionSet.HelpYudoTenmetu();

        CPositionSet.KeyImgDisp(88);

//①　変数を定義
        //wkPointCursor：カーソルオブジェクト保管用
        //wkPointVec   ：カーソルのベクトル
        //wkEntSW      ：OnGUIの処理で、button入力を認識させる為の変数[0:入力待ち 1:上 2:下 3:左 4:右 5:決定 6:取消]

        short wkEntSw = 0; 
        // wkDat01 becomes 1 on panels that accept normal input: wkCtrlSW 0, 10, 11, 12/51, 13, 20,
        // 30, 40, 50 or 52, each with errSW 0. It enables the quick status and background buttons
        // and the background hint text.
        short wkDat01 = 0;
        GameObject wkPointCursor;
        Vector3 wkPointVec;

//②　CtrlSWによってwkPointCursorを変更する必要があるので、分岐させる
        wkPointCursor = GameObject.Find("Cursor170");          //初期値
        // The cursor object depends on the panel. OnGUI reads its position to decide what confirm
        // (5) selects, and moves it for up, down, left and right. Cursor170 is the entrance cursor
        // and the default.
        if (wkCtrlSW == 10) { wkPointCursor = GameObject.Find("Cursor210"); }
        if (wkCtrlSW == 11) { wkPointCursor = GameObject.Find("ErrPoint"); }
        if (wkCtrlSW == 12) { wkPointCursor = GameObject.Find("Cursor350"); }
        if (wkCtrlSW == 13) { wkPointCursor = GameObject.Find("ErrPoint"); }
        if (wkCtrlSW == 20) { wkPointCursor = GameObject.Find("Cursor420"); }
        if (wkCtrlSW == 30) { wkPointCursor = GameObject.Find("Cursor350"); }
        if (wkCtrlSW == 31) { wkPointCursor = GameObject.Find("ErrCursor"); }
        if (wkCtrlSW == 32) { wkPointCursor = GameObject.Find("ErrPoint"); }
        if (wkCtrlSW == 40) { wkPointCursor = GameObject.Find("Cursor210"); }
        if (wkCtrlSW == 50) { wkPointCursor = GameObject.Find("ErrPoint"); }
        if (wkCtrlSW == 51) { wkPointCursor = GameObject.Find("Cursor350"); }
        if (wkCtrlSW == 52) { wkPointCursor = GameObject.Find("ErrPoint"); }
        
        //終了確認画面
        if (wkCtrlSW == -999) { wkPointCursor = GameObject.Find("QuitCursor"); }

        //現状のカーソルのベクトルデータを、退避
        wkPointVec  = wkPointCursor.transform.position;

    //カーソルの点滅
        CPositionSet.Tenmetu(wkPointCursor);

//③　変数 wkEntSWの値が入るまで、無限に処理を行わせるようにする。
        if (SetteiSW >= 1) { SettCnt = (short)(SettCnt + 1); return; }
        // Reached only when no action is pending: the line above counts SettCnt and returns while
        // SetteiSW is 1 or more, so input is ignored until Update has finished. Key images are
        // repositioned while Pkey[4] is 0.
        if (KDB.KDB02CtrlBtn.Pkey[4] == 0) { CPositionSet.KeyImagePositionSetting(); }

    //エラー確認画面のボタンの割り当て
	    if (errSW == 1)
	    {
			// In the background view (errSW 1), a screen-wide button turns any tap into 999.
			if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {
				wkEntSw = 999;
			}
	    }  

        // Eight on-screen control keys map to codes 1–7 and 9 and light up their key image. They
        // are read on every panel.
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]), "", NonSty)) {
            wkEntSw = 1;
            CPositionSet.KeyImgDisp(1);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]), "", NonSty)) {
            wkEntSw = 2;
            CPositionSet.KeyImgDisp(2);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]), "", NonSty)) {
            wkEntSw = 3;
            CPositionSet.KeyImgDisp(3);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]), "", NonSty)) {
            wkEntSw = 4;
            CPositionSet.KeyImgDisp(4);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]), "", NonSty)) {
            wkEntSw = 5;
            CPositionSet.KeyImgDisp(5);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]), "", NonSty)) {
            wkEntSw = 6;
            CPositionSet.KeyImgDisp(6);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]), "", NonSty)) {
            wkEntSw = 7;
            CPositionSet.KeyImgDisp(7);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]), "", NonSty)) {
            wkEntSw = 9;
            CPositionSet.KeyImgDisp(9);
        }
        // A key code waiting from Update overrides the control keys. In the background view, any
        // key becomes 999. Panel buttons further down can still overwrite wkEntSw.
        if (errSW != 1 && Inkey != 0) { wkEntSw = Inkey; Inkey = 0; }
        if (errSW == 1 && Inkey != 0) { wkEntSw = 999;   Inkey = 0; }
    //①宿屋入り口関連
	    if (wkCtrlSW == 0 && errSW == 0)
	    {
		    // Entrance buttons: 11 opens the party room screen, 12 the guest list, 13 the date
		    // screen, and 14 leaves for town.
		    wkDat01 = 1;
		    if (GUI.Button(new Rect(Btn01T[4], Btn01T[5], Btn01T[6], Btn01T[7]), "", NonSty)) {
			    wkEntSw = 11;
		    }	
		    if (GUI.Button(new Rect(Btn02T[4], Btn02T[5], Btn02T[6], Btn02T[7]), "", NonSty)) {
			    wkEntSw = 12;
		    }
		    if (GUI.Button(new Rect(Btn03T[4], Btn03T[5], Btn03T[6], Btn03T[7]), "", NonSty)) {
			    wkEntSw = 13;
		    }			
		    if (GUI.Button(new Rect(Btn04T[4], Btn04T[5], Btn04T[6], Btn04T[7]), "", NonSty)) {
			    wkEntSw = 14;
		    }		
	    }

    //②部屋選択画面からの操作
	    if (wkCtrlSW == 10 && errSW == 0)
	    {
		    wkDat01 = 1;
		    // Party room screen: 21–24 are the four rooms, 25 is settlement and 26 is back.
		    // Further down, a room code is accepted only if its label is coloured Iro[0].
		    if (GUI.Button(new Rect(Btn01R[4], Btn01R[5], Btn01R[6], Btn01R[7]), "", NonSty)) {
			    wkEntSw = 21;
		    }	
		    if (GUI.Button(new Rect(Btn02R[4], Btn02R[5], Btn02R[6], Btn02R[7]), "", NonSty)) {
			    wkEntSw = 22;
		    }
		    if (GUI.Button(new Rect(Btn03R[4], Btn03R[5], Btn03R[6], Btn03R[7]), "", NonSty)) {
			    wkEntSw = 23;
		    }			
		    if (GUI.Button(new Rect(Btn04R[4], Btn04R[5], Btn04R[6], Btn04R[7]), "", NonSty)) {
			    wkEntSw = 24;
		    }
            if (GUI.Button(new Rect(Btn05R[4], Btn05R[5], Btn05R[6], Btn05R[7]), "", NonSty)) {
                wkEntSw = 25;
            }
            if (GUI.Button(new Rect(Btn06R[4], Btn06R[5], Btn06R[6], Btn06R[7]), "", NonSty)) {
                wkEntSw = 26;
            }
	    }

    //③誰が宿泊画面からの操作
	    if (wkCtrlSW == 20 && errSW == 0)
	    {
		    wkDat01 = 1;
		    // Guest list: rows give codes 31–36 and back gives 37. Further down, rows coloured
		    // Iro[4] (empty slots) are refused.
		    if (GUI.Button(new Rect(BtnPc1[4], BtnPc1[5], BtnPc1[6], BtnPc1[7]), "", NonSty)) {
			    wkEntSw = 31;
		    }	
		    if (GUI.Button(new Rect(BtnPc2[4], BtnPc2[5], BtnPc2[6], BtnPc2[7]), "", NonSty)) {
			    wkEntSw = 32;
		    }
		    if (GUI.Button(new Rect(BtnPc3[4], BtnPc3[5], BtnPc3[6], BtnPc3[7]), "", NonSty)) {
			    wkEntSw = 33;
		    }			
		    if (GUI.Button(new Rect(BtnPc4[4], BtnPc4[5], BtnPc4[6], BtnPc4[7]), "", NonSty)) {
			    wkEntSw = 34;
		    }
		    if (GUI.Button(new Rect(BtnPc5[4], BtnPc5[5], BtnPc5[6], BtnPc5[7]), "", NonSty)) {
			    wkEntSw = 35;
		    }	
		    if (GUI.Button(new Rect(BtnPc6[4], BtnPc6[5], BtnPc6[6], BtnPc6[7]), "", NonSty)) {
			    wkEntSw = 36;
		    }		
		    if (GUI.Button(new Rect(BtnPc7[4], BtnPc7[5], BtnPc7[6], BtnPc7[7]), "", NonSty)) {
			    wkEntSw = 37;
		    }			
	    }

    //＊①＊②＊③以外の操作<進める>
	    if (wkCtrlSW == 30 && errSW == 0)
	    {
		    wkDat01 = 1;
		    // Date screen: 41 is one day, 42 one week, 43 one month and 44 back.
		    if (GUI.Button(new Rect(BtnDy1[4], BtnDy1[5], BtnDy1[6], BtnDy1[7]), "", NonSty)) {
			    wkEntSw = 41;
		    }	
		    if (GUI.Button(new Rect(BtnDy2[4], BtnDy2[5], BtnDy2[6], BtnDy2[7]), "", NonSty)) {
			    wkEntSw = 42;
		    }
		    if (GUI.Button(new Rect(BtnDy3[4], BtnDy3[5], BtnDy3[6], BtnDy3[7]), "", NonSty)) {
			    wkEntSw = 43;
		    }			
		    if (GUI.Button(new Rect(BtnDy4[4], BtnDy4[5], BtnDy4[6], BtnDy4[7]), "", NonSty)) {
			    wkEntSw = 44;
		    }
	    }
    //日付進行の確認画面
	    if (wkCtrlSW == 31)
	    {
		    // Yes (996) and no (997) in the date confirm dialog. Unlike the panel buttons, these
		    // are offered regardless of errSW.
		    if (GUI.Button(new Rect(ErrBty[4], ErrBty[5], ErrBty[6], ErrBty[7]), "", NonSty)) {
			    wkEntSw = 996;
		    }	
		    if (GUI.Button(new Rect(ErrBtn[4], ErrBtn[5], ErrBtn[6], ErrBtn[7]), "", NonSty)) {
			    wkEntSw = 997;
		    }	
	    }

	    //日付進行の結果画面
	    if (wkCtrlSW == 32)
	    {
			// Result message: a tap anywhere closes it with 999.
			if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {
				wkEntSw = 999;
			}
	    }

    //④宿泊者選択画面が進行中
        if (wkCtrlSW == 40 && errSW == 0)
        {
            wkDat01 = 1;
            // The single-guest room screen reuses the room rectangles with codes 51–56. 55 settles
            // through CKansu.SyukinHaibun, and 56 goes back to the guest list.
            if (GUI.Button(new Rect(Btn01R[4], Btn01R[5], Btn01R[6], Btn01R[7]), "", NonSty)) {
                wkEntSw = 51;
            }	
            if (GUI.Button(new Rect(Btn02R[4], Btn02R[5], Btn02R[6], Btn02R[7]), "", NonSty)) {
                wkEntSw = 52;
            }
            if (GUI.Button(new Rect(Btn03R[4], Btn03R[5], Btn03R[6], Btn03R[7]), "", NonSty)) {
                wkEntSw = 53;
            }			
            if (GUI.Button(new Rect(Btn04R[4], Btn04R[5], Btn04R[6], Btn04R[7]), "", NonSty)) {
                wkEntSw = 54;
            }
            if (GUI.Button(new Rect(Btn05R[4], Btn05R[5], Btn05R[6], Btn05R[7]), "", NonSty)) {
                wkEntSw = 55;
            }
            if (GUI.Button(new Rect(Btn06R[4], Btn06R[5], Btn06R[6], Btn06R[7]), "", NonSty)) {
                wkEntSw = 56;
            }
        }

    //⑤あんどろが出現している場合の処理
        if (wkCtrlSW == 11 && errSW == 0)
        {
            wkDat01 = 1;

            // A tap on the level-up panel continues the flow: 27 in the party flow (11), 58 in the
            // single-guest flow (50), and 304 on a densho panel (13 or 52).
            if (GUI.Button(new Rect(BtnLvU[4], BtnLvU[5], BtnLvU[6], BtnLvU[7]), "", NonSty))
            {
                wkEntSw = 27;
            }
        }
        if (wkCtrlSW == 50 && errSW == 0)
        {
            wkDat01 = 1;

            if (GUI.Button(new Rect(BtnLvU[4], BtnLvU[5], BtnLvU[6], BtnLvU[7]), "", NonSty))
            {
                wkEntSw = 58;
            }
        }
//伝章
        if (wkCtrlSW == 13 && errSW == 0)
        {
            wkDat01 = 1;

            if (GUI.Button(new Rect(BtnLvU[4], BtnLvU[5], BtnLvU[6], BtnLvU[7]), "", NonSty))
            {
                wkEntSw = 304;
            }
        }
        if (wkCtrlSW == 52 && errSW == 0)
        {
            wkDat01 = 1;

            if (GUI.Button(new Rect(BtnLvU[4], BtnLvU[5], BtnLvU[6], BtnLvU[7]), "", NonSty))
            {
                wkEntSw = 304;
            }
        }
    //⑥誕生日ボーナス
        if (wkCtrlSW == 12 || wkCtrlSW == 51)
        {
            if (errSW == 0)
            {
                wkDat01 = 1;

                // Birthday bonus rows give codes 61–63 in both flows.
                if (GUI.Button(new Rect(BtnBB1[4], BtnBB1[5], BtnBB1[6], BtnBB1[7]), "", NonSty))
                {
                    wkEntSw = 61;
                }
                if (GUI.Button(new Rect(BtnBB2[4], BtnBB2[5], BtnBB2[6], BtnBB2[7]), "", NonSty))
                {
                    wkEntSw = 62;
                }
                if (GUI.Button(new Rect(BtnBB3[4], BtnBB3[5], BtnBB3[6], BtnBB3[7]), "", NonSty))
                {
                    wkEntSw = 63;
                }
            }
        }

	//⑧終了画面が進行中の場合
		if (wkCtrlSW == -999)
		{
			// Once yes or no has been chosen, each call only counts QuitEntCnt up for Update and
			// skips everything else.
			if (KDB.QuitEntSW >= 1) { KDB.QuitEntCnt++; return; }
		    if (GUI.Button(new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), string.Empty, NonSty)) {
			    KDB.QuitEntSW = 1;
		    }
		    if (GUI.Button(new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), string.Empty, NonSty)) {
			    KDB.QuitEntSW = 2;
		    }
			if (wkEntSw != 0)
		    {
			    // The quit cursor's x position is its state: −120 is yes and 120 is no. Left or
			    // right multiplies it by −1, so 120 becomes −120.
			    float wkCrsPos = GameObject.Find("QuitCursor").transform.position.x;
			    if (wkEntSw == 3 || wkEntSw == 4)  { wkCrsPos = wkCrsPos * -1; }
			    if (wkEntSw == 3 || wkEntSw == 4)  { GameObject.Find("SEPlayer").SendMessage("SE03Play"); }
			    // Confirm takes the side under the cursor, while cancel always counts as no.
			    if (wkEntSw == 5 && wkCrsPos == -120 ) { KDB.QuitEntSW = 1; }
			    if (wkEntSw == 5 && wkCrsPos ==  120 ) { KDB.QuitEntSW = 2; }
			    if (wkEntSw == 6 && wkCrsPos == -120) { KDB.QuitEntSW = 2; }      //取消はＮｏ扱い
			    if (wkEntSw == 6 && wkCrsPos ==  120) { KDB.QuitEntSW = 2; }      //取消はＮｏ扱い
				GameObject.Find("QuitCursor").transform.position = new Vector3(wkCrsPos , -25 , -120);
		    }
		    if (KDB.QuitEntSW == 1) {
				GameObject.Find("QuitCursor").transform.position = new Vector3(-120 , -25 , -120);
		    }
		    if (KDB.QuitEntSW == 2) {
				GameObject.Find("QuitCursor").transform.position = new Vector3(120 , -25 , -120);
		    }
		    // SE01 plays for a confirm and SE02 for a cancel. The sound plays only once because
		    // the next call returns at the QuitEntSW check.
		    if (KDB.QuitEntSW >= 1 && wkEntSw != 6) { GameObject.Find("SEPlayer").SendMessage("SE01Play"); }
		    if (KDB.QuitEntSW >= 1 && wkEntSw == 6) { GameObject.Find("SEPlayer").SendMessage("SE02Play"); }
			return;
		}

	//⑨簡易ステータス表示
		if (errSW == 0 && wkDat01 == 1)
		{
			// The quick status area gives code 10, which toggles the status display. The status is
			// redrawn on every call on interactive panels.
			if (GUI.Button(new Rect(EzySta[4], EzySta[5], EzySta[6], EzySta[7]), "", NonSty)) {
				wkEntSw = 10;
			}
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		}


	//⑨背景表示
		if (errSW == 0 && wkDat01 == 1)
		{
			// Tapping the background area starts the background view (991). Wireframe mode cancels
			// that code just below.
			if (GUI.Button(new Rect(HikPos[4], HikPos[5], HikPos[6], HikPos[7]), "", NonSty)) {
				wkEntSw = 991;
			}
		}
        if (KDB.WireFrameSW == 1 && wkEntSw == 991) { wkEntSw = 0; }

        
        // The hint text shows only on interactive panels and never in wireframe mode, because the
        // last assignment wins.
        if (wkDat01 == 1) { GameObject.Find("HaikText").GetComponent<GUIText>().text = "背景表示／可"; }
        if (wkDat01 != 1) { GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty; }
        if (KDB.WireFrameSW == 1) { GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty; }

    //⑩手動(SAVE)キー操作
        if (KeySetProc() == 8) { wkEntSw = 8; }

//④　入力キー値(wkEntSW)によって、起こすべき処理を分岐させる
    if (wkEntSw == 0) { return; }

//①　ポインタ移動の、上下左右移動/決定/取消入力
    //「Ｓｔａｔｕｓ」以外
    if (wkEntSw == 1)       //上
    {
        // Up moves the panel cursor 80 units and wraps at the top row. On the guest list (20),
        // rows run from 225 to −255: going up from 225 gives 305, which is above 226, so the
        // cursor jumps to −255. On the entrance, with rows at 190 and 110, going up from 190 wraps
        // to 110.
        if (wkCtrlSW == 0 || wkCtrlSW == 10 || wkCtrlSW == 12 || 
            wkCtrlSW == 20 || wkCtrlSW == 30 || wkCtrlSW == 40 ||
            wkCtrlSW == 51)
        {
            wkPointVec.y = wkPointVec.y + 80;
            //各CtrlSWに対する独自処理
            if (wkCtrlSW == 0 && wkPointVec.y > 191) { wkPointVec.y = 110; }
            if (wkCtrlSW == 10 && wkPointVec.y > 141) { wkPointVec.y = -20; }
            if (wkCtrlSW == 12 && wkPointVec.y > -15) { wkPointVec.y = -175; }
            if (wkCtrlSW == 20 && wkPointVec.y > 226) { wkPointVec.y = -255; }
            if (wkCtrlSW == 30 && wkPointVec.y > 221) { wkPointVec.y =  -20; }
            if (wkCtrlSW == 40 && wkPointVec.y > 141) { wkPointVec.y =  -20; }
            if (wkCtrlSW == 51 && wkPointVec.y > -15) { wkPointVec.y = -175; }
            
            //移動完了後の最終位置を反映させる
            wkPointCursor.transform.position = wkPointVec;
        }
        //結果画面を閉じる
        if (wkCtrlSW == 32) { SetteiSW = 999; }

        //あんどろ未進行
        if (wkCtrlSW == 11) { SetteiSW = 27; }
        // On result, level-up and densho panels, any arrow key acts like a tap and advances the
        // flow.
        if (wkCtrlSW == 50) { SetteiSW = 58; }
        if (wkCtrlSW == 13) { SetteiSW = 304; }
        if (wkCtrlSW == 52) { SetteiSW = 304; }


        GameObject.Find("SEPlayer").SendMessage("SE03Play");
    }

    if (wkEntSw == 2)       //下
    {
        if (wkCtrlSW == 0 || wkCtrlSW == 10 || wkCtrlSW == 12 || 
            wkCtrlSW == 20 || wkCtrlSW == 30 || wkCtrlSW == 40 ||
            wkCtrlSW == 51)
        {
            // Down moves 80 units and wraps at the bottom. On the date screen, for example, −20 −
            // 80 = −100 is below −20, so the cursor returns to 220.
            wkPointVec.y = wkPointVec.y - 80;
            //各CtrlSWに対する独自処理
            if (wkCtrlSW == 0 && wkPointVec.y < 110) { wkPointVec.y = 190; }
            if (wkCtrlSW == 10 && wkPointVec.y < -20) { wkPointVec.y = 140; }
            if (wkCtrlSW == 12 && wkPointVec.y < -175) { wkPointVec.y = -15; }
            if (wkCtrlSW == 20 && wkPointVec.y < -255) { wkPointVec.y = 225; }
            if (wkCtrlSW == 30 && wkPointVec.y < -20) { wkPointVec.y = 220; }
            if (wkCtrlSW == 40 && wkPointVec.y < -20) { wkPointVec.y = 140; }
            if (wkCtrlSW == 51 && wkPointVec.y < -175) { wkPointVec.y = -15; }

            //移動完了後の最終位置を反映させる
            wkPointCursor.transform.position = wkPointVec;
        }
        //結果画面を閉じる
        if (wkCtrlSW == 32) { SetteiSW = 999; }

        //あんどろ未進行
        if (wkCtrlSW == 11) { SetteiSW = 27; }
        if (wkCtrlSW == 50) { SetteiSW = 58; }
        if (wkCtrlSW == 13) { SetteiSW = 304; }
        if (wkCtrlSW == 52) { SetteiSW = 304; }

        GameObject.Find("SEPlayer").SendMessage("SE03Play");
    }
    // Left and right both flip the cursor between the two columns, comparing x exactly: ±85 on the
    // entrance, ±105 on the room screens and ±120 in the date confirm dialog.
    if (wkEntSw == 3)       //左
    {
        //各CtrlSWでの左右移動処理
        if (wkCtrlSW == 0 && wkPointVec.x == 85) { wkPointCursor.transform.position = new Vector3(-85 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 0 && wkPointVec.x == -85) { wkPointCursor.transform.position = new Vector3(85 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 10 && wkPointVec.x == 105) { wkPointCursor.transform.position = new Vector3(-105 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 10 && wkPointVec.x == -105) { wkPointCursor.transform.position = new Vector3(105 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 31 && wkPointVec.x == 120) { wkPointCursor.transform.position = new Vector3(-120 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 31 && wkPointVec.x == -120) { wkPointCursor.transform.position = new Vector3(120 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 40 && wkPointVec.x == 105) { wkPointCursor.transform.position = new Vector3(-105 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 40 && wkPointVec.x == -105) { wkPointCursor.transform.position = new Vector3(105 , wkPointVec.y , wkPointVec.z); }

        //結果画面を閉じる
        if (wkCtrlSW == 32) { SetteiSW = 999; }

        //あんどろ未進行
        if (wkCtrlSW == 11) { SetteiSW = 27; }
        if (wkCtrlSW == 50) { SetteiSW = 58; }
        if (wkCtrlSW == 13) { SetteiSW = 304; }
        if (wkCtrlSW == 52) { SetteiSW = 304; }

        GameObject.Find("SEPlayer").SendMessage("SE03Play");
    }
    if (wkEntSw == 4)       //右
    {
        //各CtrlSWでの左右移動処理
        if (wkCtrlSW == 0 && wkPointVec.x == 85) { wkPointCursor.transform.position = new Vector3(-85 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 0 && wkPointVec.x == -85) { wkPointCursor.transform.position = new Vector3(85 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 10 && wkPointVec.x == 105) { wkPointCursor.transform.position = new Vector3(-105 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 10 && wkPointVec.x == -105) { wkPointCursor.transform.position = new Vector3(105 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 31 && wkPointVec.x == 120) { wkPointCursor.transform.position = new Vector3(-120 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 31 && wkPointVec.x == -120) { wkPointCursor.transform.position = new Vector3(120 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 40 && wkPointVec.x == 105) { wkPointCursor.transform.position = new Vector3(-105 , wkPointVec.y , wkPointVec.z); }
        if (wkCtrlSW == 40 && wkPointVec.x == -105) { wkPointCursor.transform.position = new Vector3(105 , wkPointVec.y , wkPointVec.z); }

        //結果画面を閉じる
        if (wkCtrlSW == 32) { SetteiSW = 999; }

        //あんどろ未進行
        if (wkCtrlSW == 11) { SetteiSW = 27; }
        if (wkCtrlSW == 50) { SetteiSW = 58; }
        if (wkCtrlSW == 13) { SetteiSW = 304; }
        if (wkCtrlSW == 52) { SetteiSW = 304; }

        GameObject.Find("SEPlayer").SendMessage("SE03Play");
    }
    // Confirm maps the cursor's exact coordinates to the same codes the panel buttons give. On the
    // entrance (wkCtrlSW 0), for example, the cursor at (85, 110) yields 14 and leaves for town. A
    // position that is not listed leaves the code at 5, which no later block handles.
    if (wkEntSw == 5)       //決定
    {
        //入力
        if (wkCtrlSW == 0 && wkPointVec.x == -85 && wkPointVec.y == 190) { wkEntSw = 11; }
        if (wkCtrlSW == 0 && wkPointVec.x ==  85 && wkPointVec.y == 190) { wkEntSw = 12; }
        if (wkCtrlSW == 0 && wkPointVec.x == -85 && wkPointVec.y == 110) { wkEntSw = 13; }
        if (wkCtrlSW == 0 && wkPointVec.x ==  85 && wkPointVec.y == 110) { wkEntSw = 14; }

        if (wkCtrlSW == 10 && wkPointVec.x == -105 && wkPointVec.y == 140) { wkEntSw = 21; }
        if (wkCtrlSW == 10 && wkPointVec.x ==  105 && wkPointVec.y == 140) { wkEntSw = 22; }
        if (wkCtrlSW == 10 && wkPointVec.x == -105 && wkPointVec.y ==  60) { wkEntSw = 23; }
        if (wkCtrlSW == 10 && wkPointVec.x ==  105 && wkPointVec.y ==  60) { wkEntSw = 24; }
        if (wkCtrlSW == 10 && wkPointVec.x == -105 && wkPointVec.y == -20) { wkEntSw = 25; }
        if (wkCtrlSW == 10 && wkPointVec.x ==  105 && wkPointVec.y == -20) { wkEntSw = 26; }

        if (wkCtrlSW == 12 && wkPointVec.y == -15) { wkEntSw = 61; }
        if (wkCtrlSW == 12 && wkPointVec.y == -95) { wkEntSw = 62; }
        if (wkCtrlSW == 12 && wkPointVec.y == -175) { wkEntSw = 63; }

        if (wkCtrlSW == 20 && wkPointVec.y == 225) { wkEntSw = 31; }
        if (wkCtrlSW == 20 && wkPointVec.y == 145) { wkEntSw = 32; }
        if (wkCtrlSW == 20 && wkPointVec.y == 65) { wkEntSw = 33; }
        if (wkCtrlSW == 20 && wkPointVec.y == -15) { wkEntSw = 34; }
        if (wkCtrlSW == 20 && wkPointVec.y == -95) { wkEntSw = 35; }
        if (wkCtrlSW == 20 && wkPointVec.y == -175) { wkEntSw = 36; }
        if (wkCtrlSW == 20 && wkPointVec.y == -255) { wkEntSw = 37; }

        if (wkCtrlSW == 30 && wkPointVec.y == 220) { wkEntSw = 41; }
        if (wkCtrlSW == 30 && wkPointVec.y == 140) { wkEntSw = 42; }
        if (wkCtrlSW == 30 && wkPointVec.y == 60) { wkEntSw = 43; }
        if (wkCtrlSW == 30 && wkPointVec.y == -20) { wkEntSw = 44; }
        
        // In the confirm dialog, x −120 is yes and x 120 is no.
        if (wkCtrlSW == 31 && wkPointVec.x == -120) { wkEntSw = 996; }
        if (wkCtrlSW == 31 && wkPointVec.x == 120) { wkEntSw = 997; }

        if (wkCtrlSW == 32) { wkEntSw = 999; }
        
        if (wkCtrlSW == 40 && wkPointVec.x == -105 && wkPointVec.y == 140) { wkEntSw = 51; }
        if (wkCtrlSW == 40 && wkPointVec.x ==  105 && wkPointVec.y == 140) { wkEntSw = 52; }
        if (wkCtrlSW == 40 && wkPointVec.x == -105 && wkPointVec.y ==  60) { wkEntSw = 53; }
        if (wkCtrlSW == 40 && wkPointVec.x ==  105 && wkPointVec.y ==  60) { wkEntSw = 54; }
        if (wkCtrlSW == 40 && wkPointVec.x == -105 && wkPointVec.y == -20) { wkEntSw = 55; }
        if (wkCtrlSW == 40 && wkPointVec.x ==  105 && wkPointVec.y == -20) { wkEntSw = 56; }

        //あんどろ未進行
        if (wkCtrlSW == 11) { wkEntSw = 27; }
        // On level-up and densho panels, confirm acts like a tap.
        if (wkCtrlSW == 50) { wkEntSw = 58; }
        if (wkCtrlSW == 13) { wkEntSw = 304; }
        if (wkCtrlSW == 52) { wkEntSw = 304; }

    //誕生日
        if (wkCtrlSW == 51 && wkPointVec.y == -15) { wkEntSw = 61; }
        if (wkCtrlSW == 51 && wkPointVec.y == -95) { wkEntSw = 62; }
        if (wkCtrlSW == 51 && wkPointVec.y == -175) { wkEntSw = 63; }
    }
    // Cancel moves the cursor onto the panel's back or no option and sets the matching code. On
    // the entrance, cancel leaves for town (14) and calls HaikeiDisplay(1), as the leave button
    // does.
    if (wkEntSw == 6)       //取消
    {
        if (wkCtrlSW == 0)  {
            GameObject.Find("Cursor170").transform.position = new Vector3(85 , 110 , -110);
            SetteiSW = 14;
            HaikeiDisplay(1);
        }
        if (wkCtrlSW == 10) { 
            GameObject.Find("Cursor210").transform.position = new Vector3(105 , -20 , -110);
            SetteiSW = 26;
        }
        if (wkCtrlSW == 20) { 
            GameObject.Find("Cursor420").transform.position = new Vector3(0 , -255 , -120);
            SetteiSW = 37;
        }
        if (wkCtrlSW == 30) { 
            GameObject.Find("Cursor350").transform.position = new Vector3(0 , -20 , -120);
            SetteiSW = 44;
        }
        if (wkCtrlSW == 31) { 
            GameObject.Find("ErrCursor").transform.position = new Vector3(120 , -25 , -120);
            SetteiSW = 997;
        }
        if (wkCtrlSW == 40)  {
            GameObject.Find("Cursor210").transform.position = new Vector3(105 , -20 , -120);
            SetteiSW = 56;
        }

        //結果画面を閉じる
        if (wkCtrlSW == 32) { SetteiSW = 999; }

        //あんどろ未進行
        if (wkCtrlSW == 11) { SetteiSW = 27; }
        if (wkCtrlSW == 50) { SetteiSW = 58; }
        if (wkCtrlSW == 13) { SetteiSW = 304; }
        if (wkCtrlSW == 52) { SetteiSW = 304; }

        GameObject.Find("SEPlayer").SendMessage("SE02Play");
    }
    // Codes 7–10 come from the control keys. 8 changes the control position at once. 7, 9 and 10
    // become pending actions that Update handles: title, help and quick status.
    if (wkEntSw >= 7 && wkEntSw <= 10)       //特殊キー操作
    {
        if (wkEntSw == 7) { GameObject.Find("SEPlayer").SendMessage("SE04Play"); }
        if (wkEntSw != 7) { GameObject.Find("SEPlayer").SendMessage("SE01Play"); }
        if (wkEntSw == 8) { CPositionSet.CtrlPositionChange(); }
        if (wkEntSw != 8) { SetteiSW = wkEntSw; }
        return;
    }
    
    //①宿屋入口画面
	if (wkEntSw >= 11 && wkEntSw <= 14)
	{
        // Entrance codes move Cursor170 onto the chosen item. With no party set (SW[3] is 0), stay
        // and status become 0, which leaves SetteiSW at 0, so nothing happens beyond the cursor
        // move and the sound.
        if (wkEntSw == 11) { GameObject.Find("Cursor170").transform.position = new Vector3(-85 , 190 , -110); }
        if (wkEntSw == 12) { GameObject.Find("Cursor170").transform.position = new Vector3( 85 , 190 , -110); }
        if (wkEntSw == 13) { GameObject.Find("Cursor170").transform.position = new Vector3(-85 , 110 , -110); }
        if (wkEntSw == 14) { 
            GameObject.Find("Cursor170").transform.position = new Vector3( 85 , 110 , -110);
            HaikeiDisplay(1);
        }
		if (CDB.CDB50ETC.SW[3] == 0 && wkEntSw >= 11 && wkEntSw <= 12) { wkEntSw = 0; }
		GameObject.Find("SEPlayer").SendMessage("SE01Play");
		SetteiSW = wkEntSw;
	}

    //②部屋選択画面で動く場合
	if ((wkEntSw >= 21 && wkEntSw <= 26) || (wkEntSw >= 51 && wkEntSw <= 56))
	{
        // The second digit of the code names the room slot. For example, 53 becomes "53", then
        // '3', then 3, which is checked against Gui03R.
        char[] wkTra = (string.Empty + wkEntSw).ToCharArray();
        short wkCrs = short.Parse(wkTra[1].ToString(), System.Globalization.NumberStyles.Integer);

        short wkFlg = 0;
        // A slot is accepted only when its label colour equals KDB.Iro[0]. Otherwise wkPointVec
        // keeps the old cursor position and SetteiSW is not set.
        if (wkCrs == 1 && GameObject.Find("Gui01R").GetComponent<GUIText>().material.color == KDB.Iro[0]) { wkPointVec = new Vector3(-105 , 140 , -110);  wkFlg = 1; }
        if (wkCrs == 2 && GameObject.Find("Gui02R").GetComponent<GUIText>().material.color == KDB.Iro[0]) { wkPointVec = new Vector3( 105 , 140 , -110);  wkFlg = 1; }
        if (wkCrs == 3 && GameObject.Find("Gui03R").GetComponent<GUIText>().material.color == KDB.Iro[0]) { wkPointVec = new Vector3(-105 ,  60 , -110);  wkFlg = 1; }
        if (wkCrs == 4 && GameObject.Find("Gui04R").GetComponent<GUIText>().material.color == KDB.Iro[0]) { wkPointVec = new Vector3( 105 ,  60 , -110);  wkFlg = 1; }
        if (wkCrs == 5 && GameObject.Find("Gui05R").GetComponent<GUIText>().material.color == KDB.Iro[0]) { wkPointVec = new Vector3(-105 , -20 , -110);  wkFlg = 1; }
        if (wkCrs == 6 && GameObject.Find("Gui06R").GetComponent<GUIText>().material.color == KDB.Iro[0]) { wkPointVec = new Vector3( 105 , -20 , -110);  wkFlg = 1; }
        
        wkPointCursor.transform.position = wkPointVec;
     		GameObject.Find("SEPlayer").SendMessage("SE01Play");
        if (wkFlg == 1) { SetteiSW = wkEntSw; }
    }

    //③誰が宿泊画面で動く場合
    if (wkEntSw >= 31 && wkEntSw <= 37)
    {
        short wkFlg = 0;
        // A row is accepted unless its label colour is KDB.Iro[4], the colour YadoDataCreate(2)
        // gives to empty slots.
        if (wkEntSw == 31 && GameObject.Find("GuiPc1").GetComponent<GUIText>().material.color != KDB.Iro[4]) { wkPointVec = new Vector3(0 , 225 , -120);  wkFlg = 1; }
        if (wkEntSw == 32 && GameObject.Find("GuiPc2").GetComponent<GUIText>().material.color != KDB.Iro[4]) { wkPointVec = new Vector3(0 , 145 , -120);  wkFlg = 1; }
        if (wkEntSw == 33 && GameObject.Find("GuiPc3").GetComponent<GUIText>().material.color != KDB.Iro[4]) { wkPointVec = new Vector3(0 , 65 , -120);  wkFlg = 1; }
        if (wkEntSw == 34 && GameObject.Find("GuiPc4").GetComponent<GUIText>().material.color != KDB.Iro[4]) { wkPointVec = new Vector3(0 , -15 , -120);  wkFlg = 1; }
        if (wkEntSw == 35 && GameObject.Find("GuiPc5").GetComponent<GUIText>().material.color != KDB.Iro[4]) { wkPointVec = new Vector3(0 , -95 , -120);  wkFlg = 1; }
        if (wkEntSw == 36 && GameObject.Find("GuiPc6").GetComponent<GUIText>().material.color != KDB.Iro[4]) { wkPointVec = new Vector3(0 , -175 , -120);  wkFlg = 1; }
        if (wkEntSw == 37 && GameObject.Find("GuiPc7").GetComponent<GUIText>().material.color != KDB.Iro[4]) { wkPointVec = new Vector3(0 , -255 , -120);  wkFlg = 1; }
        
        wkPointCursor.transform.position = wkPointVec;
     	    GameObject.Find("SEPlayer").SendMessage("SE01Play");
        if (wkFlg == 1) { SetteiSW = wkEntSw; }
    }

    //④進める画面で動く場合
    if (wkEntSw >= 41 && wkEntSw <= 44)
    {
        if (wkEntSw == 41) { GameObject.Find("Cursor350").transform.position = new Vector3(0 , 220 , -120); }
        if (wkEntSw == 42) { GameObject.Find("Cursor350").transform.position = new Vector3(0 , 140 , -120); }
        if (wkEntSw == 43) { GameObject.Find("Cursor350").transform.position = new Vector3(0 , 60 , -120); }
        if (wkEntSw == 44) { GameObject.Find("Cursor350").transform.position = new Vector3(0 , -20 , -120); }

     	GameObject.Find("SEPlayer").SendMessage("SE01Play");
        SetteiSW = wkEntSw;
    }

    //⑤宿泊者確認画面で、あんどろが出現する場合の処理
        if (wkEntSw == 27 || wkEntSw == 58)
        {
     	    GameObject.Find("SEPlayer").SendMessage("SE01Play");
            SetteiSW = wkEntSw;
        }

    //⑥誕生日ボーナス選択画面の場合
    if (wkEntSw >= 61 && wkEntSw <= 63)
    {
        if (wkEntSw == 61) { GameObject.Find("Cursor350").transform.position = new Vector3(0 , -15 , -130);    }
        if (wkEntSw == 62) { GameObject.Find("Cursor350").transform.position = new Vector3(0 , -95 , -130);    }
        if (wkEntSw == 63) { GameObject.Find("Cursor350").transform.position = new Vector3(0 , -175 , -130);    }

        GameObject.Find("SEPlayer").SendMessage("SE01Play");
        SetteiSW = wkEntSw;
    }

    //⑥伝章あんどろ確認の場合
    if (wkEntSw == 304)
    {
        GameObject.Find("SEPlayer").SendMessage("SE01Play");
        SetteiSW = wkEntSw;
    }

	//日付進行の確認画面で動く場合
	if (wkEntSw >= 996 && wkEntSw <= 997)
	{
        if (wkEntSw == 996) { GameObject.Find("ErrCursor").transform.position = new Vector3(-120 , -25 , -130); }
        if (wkEntSw == 997) { GameObject.Find("ErrCursor").transform.position = new Vector3( 120 , -25 , -130); }

     	GameObject.Find("SEPlayer").SendMessage("SE01Play");
        SetteiSW = wkEntSw;
    }

	//背景表示／戻る
	if (wkEntSw == 991 || wkEntSw == 999)
	{
		// 991 prepares the background layers right away with HaikeiDisplay(1). The fade and the
		// camera switch follow in Update.
		if (wkEntSw == 991) { HaikeiDisplay(1); }
     	GameObject.Find("SEPlayer").SendMessage("SE01Play");
        SetteiSW = wkEntSw;
	}
}
    //■表示オブジェクトの配置
    private void ObjSetting(short OptSW)
    {
        //宿屋基本設定
        if (OptSW == 0)
        {
            // Lays out a panel by moving its frame and cursor into place and positioning its
            // GUIText objects and buttons. The panel numbers are 0 entrance, 1 party room screen,
            // 2 guest list, 3 date screen, 4 single-guest room screen, 11 level-up panel and 12
            // birthday bonus. ObjVisible with the same number hides the panel.
            GameObject.Find("Gui00T").GetComponent<GUIText>().text = "宿屋ねむり猫";
            GameObject.Find("Cursor170").transform.position  = new Vector3(-85 , 190 , -110);
			GameObject.Find("YadoSelWaku").transform.position = new Vector3(0 ,150 , -15);
			GameObject.Find("YadoTitW140").transform.position = new Vector3(0 , 295 , -101);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui00T") ,cpGtp00T);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01B") ,cpGtp01B);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02B") ,cpGtp02B);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui03B") ,cpGtp03B);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui04B") ,cpGtp04B);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"), cpGNmLbl);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"), cpGNm1Ps);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"), cpGNm2Ps);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"), cpGNm3Ps);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"), cpGNm4Ps);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"), cpGNm5Ps);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"), cpGNm6Ps);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("SaveText"), new Vector2(875, 628));
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("HaikText"), new Vector2(734, 238));

            CPositionSet.GUIButtonPositionSetting(Btn01T, 0);
            CPositionSet.GUIButtonPositionSetting(Btn02T, 0);
            CPositionSet.GUIButtonPositionSetting(Btn03T, 0);
            CPositionSet.GUIButtonPositionSetting(Btn04T, 0);
			// With no party, the stay and status labels get Iro[4]. Separately, OnGUI refuses
			// codes 11 and 12 while SW[3] is 0.
			if (CDB.CDB50ETC.SW[3] == 0) 
			{
				GameObject.Find("Gui01B").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			if (CDB.CDB50ETC.SW[3] == 0) 
			{
				GameObject.Find("Gui02B").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}

        }

    //部屋選択画面の設定
        if (OptSW == 1 || OptSW == 4)
        {
            // Recounts the party and rebuilds TPcID and wkPtTtlGp before prices are set, since
            // YadoPriceCre reads both.
            YadoNinzu();    //宿泊代金を再設定するので、人数情報を収得
            YadoDataCreate(1); //パーティ情報

            GameObject.Find("Cursor210").transform.position = new Vector3(-105 , 140 , -110);
            GameObject.Find("YadoRoomWaku").transform.position = new Vector3(0 , 100 , -15);
            GameObject.Find("YadoTitW230").transform.position = new Vector3(0 , 295 , -101);
            GameObject.Find("YadoLine").transform.position = new Vector3(0 , 187 , -150);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSte") ,cpGtpSte);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01R") ,cpGtp01R);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02R") ,cpGtp02R);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui03R") ,cpGtp03R);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui04R") ,cpGtp04R);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05R") ,cpGtp05R);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06R") ,cpGtp06R);
            if (OptSW == 1)
            {
                // The party screen prices rooms by party size against the party total and greys
                // out settlement (Iro[4]). The single-guest screen prices rooms for one person
                // against that guest's GP and enables settlement (Iro[0]).
                YadoPriceCre(wkYdNinz, -1);
                GameObject.Find("Gui05R").GetComponent<GUIText>().material.color = KDB.Iro[4];
            }
            if (OptSW == 4)
            {
                YadoPriceCre(1, TPcID[wkYdPc]);
                GameObject.Find("Gui05R").GetComponent<GUIText>().material.color = KDB.Iro[0];
            }

            CPositionSet.GUIButtonPositionSetting(Btn01R, 0);
            CPositionSet.GUIButtonPositionSetting(Btn02R, 0);
            CPositionSet.GUIButtonPositionSetting(Btn03R, 0);
            CPositionSet.GUIButtonPositionSetting(Btn04R, 0);
            CPositionSet.GUIButtonPositionSetting(Btn05R, 0);
            CPositionSet.GUIButtonPositionSetting(Btn06R, 0);
        }

	//誰が宿泊画面の設定
		if (OptSW == 2)
		{
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "誰が宿泊しますか？";
			GameObject.Find("Cursor420").transform.position = new Vector3(0 , 225 , -120);
			GameObject.Find("YadoPcWaku").transform.position = new Vector3(0 , -14 , -110);
			GameObject.Find("YadoTitW230").transform.position = new Vector3(0 , 295 , -101);
			// The guest frame and cursor go on layer 9, and CameraSub is enabled. ObjVisible(2)
			// puts them back on layer 0 and disables the camera.
			GameObject.Find("YadoPcWaku").layer  = 9;
			GameObject.Find("Cursor420").layer   = 9;
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;

			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc1") ,cpGtpPc1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc2") ,cpGtpPc2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc3") ,cpGtpPc3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc4") ,cpGtpPc4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc5") ,cpGtpPc5);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc6") ,cpGtpPc6);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc7") ,cpGtpPc7);
			CPositionSet.GUIButtonPositionSetting(BtnPc1, 0);
            CPositionSet.GUIButtonPositionSetting(BtnPc2, 0);
            CPositionSet.GUIButtonPositionSetting(BtnPc3, 0);
            CPositionSet.GUIButtonPositionSetting(BtnPc4, 0);
            CPositionSet.GUIButtonPositionSetting(BtnPc5, 0);
            CPositionSet.GUIButtonPositionSetting(BtnPc6, 0);
            CPositionSet.GUIButtonPositionSetting(BtnPc7, 0);

			YadoDataCreate(2);

		}
	//進める画面の設定
		if (OptSW == 3)
		{
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "どれだけ進めますか？";
			GameObject.Find("Cursor350").transform.position = new Vector3(0 , 220 , -120);
			GameObject.Find("YadoDayWaku").transform.position = new Vector3(0 , 100 , -110);
			GameObject.Find("YadoTitW230").transform.position = new Vector3(0 , 295 , -101);

			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiDy1") ,cpGtpDy1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiDy2") ,cpGtpDy2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiDy3") ,cpGtpDy3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiDy4") ,cpGtpDy4);
			CPositionSet.GUIButtonPositionSetting(BtnDy1, 0);
            CPositionSet.GUIButtonPositionSetting(BtnDy2, 0);
            CPositionSet.GUIButtonPositionSetting(BtnDy3, 0);
            CPositionSet.GUIButtonPositionSetting(BtnDy4, 0);
		}

    //あんどろ表示実行
        if (OptSW == 11)
        {
            // The level-up panel parks the other cursors and the room frame at z 100, shows the
            // bonus frame, and puts the tap marker ErrPoint under it. Four objects move to layer 9
            // with CameraSub on, and ObjVisible(11) undoes this.
            GameObject.Find("Cursor170").transform.position = new Vector3(-85 , 190 , 100);
            GameObject.Find("Cursor210").transform.position = new Vector3(-105 , 140 , 100);
            GameObject.Find("Cursor350").transform.position = new Vector3(0 , 220 , 100);
            GameObject.Find("Cursor420").transform.position = new Vector3(0 , -20 , 100);
            GameObject.Find("YadoRoomWaku").transform.position = new Vector3(0 , 100 , 100);
            GameObject.Find("YadoBnsWaku").transform.position = new Vector3(0 , 20 , -110);
            GameObject.Find("ErrPoint").transform.position = new Vector3(0 , -230 , -120);
            GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
	    	GameObject.Find("YadoBnsWaku").layer = 9;
		    GameObject.Find("ErrPoint").layer = 9;
		    GameObject.Find("GuiSte").layer = 9;
		    GameObject.Find("YadoLine").layer = 9;

		    CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiLvUp") ,cpGtpLvU);
            CPositionSet.GUIButtonPositionSetting(BtnLvU, 0);
        }

    //誕生日表示実行
        if (OptSW == 12)
        {
	        // Cursor350 becomes the bonus cursor on the first row (y −15), and ErrPoint is moved
	        // away to layer 28.
	        GameObject.Find("Cursor350").transform.position = new Vector3(0 , -15 , -130);
	        GameObject.Find("ErrPoint").transform.position = new Vector3(0 , 2000 , 110);
		    GameObject.Find("Cursor350").layer = 9;
		    GameObject.Find("ErrPoint").layer = 28;

		    CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiBB1") ,cpGtpBB1);
		    CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiBB2") ,cpGtpBB2);
		    CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiBB3") ,cpGtpBB3);
		    CPositionSet.GUIButtonPositionSetting(BtnBB1, 0);
            CPositionSet.GUIButtonPositionSetting(BtnBB2, 0);
            CPositionSet.GUIButtonPositionSetting(BtnBB3, 0);
        }
    }

    //■表示オブジェクトの非表示化
    private void ObjVisible(short OptSW)
    {
        //宿屋基本設定
        if (OptSW == 0)
        {
            // Hides a panel by moving its objects to z 100 or y 2000 and setting GUIText
            // pixelOffset to (−99, −99). ObjSetting with the same number restores them.
            GameObject.Find("Cursor170").transform.position = new Vector3(-85 , 190 , 100);
            GameObject.Find("YadoSelWaku").transform.position = new Vector3(0 ,100 , 100);
            GameObject.Find("YadoTitW140").transform.position = new Vector3(0 , 295 , 100);

            GameObject.Find("Gui01B").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("Gui02B").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("Gui03B").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("Gui04B").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        }

    //部屋選択画面の設定
        if (OptSW == 1 || OptSW == 4)
        {
            GameObject.Find("Cursor210").transform.position = new Vector3(-105 , 140 , 100);
            GameObject.Find("YadoRoomWaku").transform.position = new Vector3(0 , 100 , 100);
            GameObject.Find("YadoTitW230").transform.position = new Vector3(0 , 295 , 100);
            GameObject.Find("YadoLine").transform.position = new Vector3(0 , 187 , 100);
            GameObject.Find("GuiSte").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("Gui01R").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("Gui02R").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("Gui03R").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("Gui04R").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);            
            GameObject.Find("Gui05R").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("Gui06R").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        }

    //誰が宿泊画面の設定
		if (OptSW == 2)
		{
			GameObject.Find("YadoPcWaku").layer  = 0;
			GameObject.Find("Cursor420").layer   = 0;
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;

			GameObject.Find("Cursor420").transform.position = new Vector3(0 , -255 , 100);
			GameObject.Find("YadoPcWaku").transform.position = new Vector3(0 , -14 , 100);
			GameObject.Find("YadoTitW230").transform.position = new Vector3(0 , 295 , 100);

			GameObject.Find("GuiPc1").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiPc2").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiPc3").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiPc4").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiPc5").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiPc6").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiPc7").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		}
	//進める画面の設定
		if (OptSW == 3)
		{
			GameObject.Find("Cursor350").transform.position = new Vector3(0 , 220 , 100);
			GameObject.Find("YadoDayWaku").transform.position = new Vector3(0 , 100 , 100);
			GameObject.Find("YadoTitW230").transform.position = new Vector3(0 , 295 , 100);

			GameObject.Find("GuiDy1").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiDy2").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiDy3").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiDy4").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		}

    //あんどろ表示実行
		if (OptSW == 11)
		{
		    // Also empties GuiLvUp, so an old message does not show on the next panel.
		    GameObject.Find("YadoBnsWaku").transform.position = new Vector3(0 , 20 , 100);
		    GameObject.Find("ErrPoint").transform.position = new Vector3(0 , 2000 , 110);
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
		    GameObject.Find("ErrPoint").layer = 28;
		    GameObject.Find("YadoBnsWaku").layer = 0;
		    GameObject.Find("GuiSte").layer = 0;
		    GameObject.Find("YadoLine").layer = 0;
		    GameObject.Find("GuiLvUp").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		    GameObject.Find("GuiLvUp").GetComponent<GUIText>().text = string.Empty;
		}

    //誕生日表示実行
        if (OptSW == 12)
        {
	        GameObject.Find("Cursor350").transform.position = new Vector3(0 , 220 , 100);
		    GameObject.Find("Cursor350").layer = 0;
		    GameObject.Find("GuiBB1").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		    GameObject.Find("GuiBB2").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		    GameObject.Find("GuiBB3").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        }
    }

    //■費用決定
    private void YadoPriceCre(short Ninz, short wkPcID)
    {
		// Sets the captions with per-person prices of 100, 300 and 500 G multiplied by Ninz; the
		// stable is free. For 4 guests this gives 400, 1200 and 2000 G, and with a party total of
		// 1000 G the economy and suite labels get Iro[4]. This method only greys labels; it never
		// sets Iro[0].
		GameObject.Find("Gui00T").GetComponent<GUIText>().text = "どこに宿泊しますか？";
        GameObject.Find("Gui01R").GetComponent<GUIText>().text = "馬小屋(無料)" + '\n' + "HP+50・MP+50";
        GameObject.Find("Gui02R").GetComponent<GUIText>().text = "大部屋(" + 100 * Ninz + "G)" + '\n' + "HP+100・MP+100";
        GameObject.Find("Gui03R").GetComponent<GUIText>().text = "エコノミー(" + 300 * Ninz + "G)" + '\n' + "HP+250・MP+250";
        GameObject.Find("Gui04R").GetComponent<GUIText>().text = "スイート(" + 500 * Ninz + "G)" + '\n' + "HP+500・MP+500";

        if (wkPcID == -1)
        {
            if (wkPtTtlGp < 100 * Ninz) { GameObject.Find("Gui02R").GetComponent<GUIText>().material.color = KDB.Iro[4]; }
            if (wkPtTtlGp < 300 * Ninz) { GameObject.Find("Gui03R").GetComponent<GUIText>().material.color = KDB.Iro[4]; }
		    if (wkPtTtlGp < 500 * Ninz) { GameObject.Find("Gui04R").GetComponent<GUIText>().material.color = KDB.Iro[4]; }
        }
        else
        {
		    // For a single guest, the affordability test uses that guest's own GP.
		    short wkKend  = (short)Array.IndexOf(CDB.CDB01PC.ID, wkPcID);
            if (CDB.CDB01PC.GP[wkKend] < 100 * Ninz) { GameObject.Find("Gui02R").GetComponent<GUIText>().material.color = KDB.Iro[4]; }
            if (CDB.CDB01PC.GP[wkKend] < 300 * Ninz) { GameObject.Find("Gui03R").GetComponent<GUIText>().material.color = KDB.Iro[4]; }
		    if (CDB.CDB01PC.GP[wkKend] < 500 * Ninz) { GameObject.Find("Gui04R").GetComponent<GUIText>().material.color = KDB.Iro[4]; }
        }
    }

    //■各Guiパネルの表示用情報を作成
    private void YadoDataCreate(short optSW)
    {
        // Rebuilds texts from the party found by SW[3] in CDB05Syozoku.PTID. Option 1 builds the
        // party name and total GP for GuiSte. Option 2 builds the six guest rows. Option 3 copies
        // the current guest's row into GuiSte.
        short wkPmID = CDB.CDB50ETC.SW[3];
        short wkPmKe = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wkPmID);
        short wkPcid = 0;
        short wkPckd = 0;
        string wkStr = string.Empty;
        string[] wkLC = new string[4];
        string[] wkHv = new string[3];

    //部屋選択画面
        if (optSW == 1)
        {
            // TPcID and wkPtTtlGp start over, so only current members count.
            TPcID = new short[6];
            wkPtTtlGp = 0;
            for (short i = 0; i < 6; i++)
            {
                if (i == 0) { wkPcid = CDB.CDB05Syozoku.PC01[wkPmKe]; }
                if (i == 1) { wkPcid = CDB.CDB05Syozoku.PC02[wkPmKe]; }
                if (i == 2) { wkPcid = CDB.CDB05Syozoku.PC03[wkPmKe]; }
                if (i == 3) { wkPcid = CDB.CDB05Syozoku.PC04[wkPmKe]; }
                if (i == 4) { wkPcid = CDB.CDB05Syozoku.PC05[wkPmKe]; }
                if (i == 5) { wkPcid = CDB.CDB05Syozoku.PC06[wkPmKe]; }
                if (wkPcid > 0)
                {
                    TPcID[i] = wkPcid;
                    wkPckd = (short)Array.IndexOf(CDB.CDB01PC.ID, wkPcid);
                    wkPtTtlGp = wkPtTtlGp + CDB.CDB01PC.GP[wkPckd];
                }
            }
            wkStr = wkStr + CDB.CDB05Syozoku.PTName[wkPmKe] + '\n';
            wkStr = wkStr + "パーティ所持金：" + wkPtTtlGp + "Ｇ";
            GameObject.Find("GuiSte").GetComponent<GUIText>().text = wkStr;
        }

    //誰が宿泊画面
	    if (optSW == 2)
	    {
			// Every row first gets the absent placeholder and Iro[4]. Rows for present members are
			// then overwritten, so an empty slot keeps Iro[4], which OnGUI refuses.
			GameObject.Find("GuiPc1").GetComponent<GUIText>().text = "─── 不在 ───　　経験値：--------EP" + '\n' + "Lv---- ---------　　　所持金：--------Ｇ";
			GameObject.Find("GuiPc2").GetComponent<GUIText>().text = "─── 不在 ───　　経験値：--------EP" + '\n' + "Lv---- ---------　　　所持金：--------Ｇ";
			GameObject.Find("GuiPc3").GetComponent<GUIText>().text = "─── 不在 ───　　経験値：--------EP" + '\n' + "Lv---- ---------　　　所持金：--------Ｇ";
			GameObject.Find("GuiPc4").GetComponent<GUIText>().text = "─── 不在 ───　　経験値：--------EP" + '\n' + "Lv---- ---------　　　所持金：--------Ｇ";
			GameObject.Find("GuiPc5").GetComponent<GUIText>().text = "─── 不在 ───　　経験値：--------EP" + '\n' + "Lv---- ---------　　　所持金：--------Ｇ";
			GameObject.Find("GuiPc6").GetComponent<GUIText>().text = "─── 不在 ───　　経験値：--------EP" + '\n' + "Lv---- ---------　　　所持金：--------Ｇ";

			GameObject.Find("GuiPc1").GetComponent<GUIText>().material.color = KDB.Iro[4];
			GameObject.Find("GuiPc2").GetComponent<GUIText>().material.color = KDB.Iro[4];
			GameObject.Find("GuiPc3").GetComponent<GUIText>().material.color = KDB.Iro[4];
			GameObject.Find("GuiPc4").GetComponent<GUIText>().material.color = KDB.Iro[4];
			GameObject.Find("GuiPc5").GetComponent<GUIText>().material.color = KDB.Iro[4];
			GameObject.Find("GuiPc6").GetComponent<GUIText>().material.color = KDB.Iro[4];

            TPcID = new short[6];

			for (short i = 0; i < 6; i++)
			{
				if (i == 0) {wkPcid = CDB.CDB05Syozoku.PC01[wkPmKe];};          //P1
				if (i == 1) {wkPcid = CDB.CDB05Syozoku.PC02[wkPmKe];};          //P2
				if (i == 2) {wkPcid = CDB.CDB05Syozoku.PC03[wkPmKe];};          //P3
				if (i == 3) {wkPcid = CDB.CDB05Syozoku.PC04[wkPmKe];};          //P4
				if (i == 4) {wkPcid = CDB.CDB05Syozoku.PC05[wkPmKe];};          //P5
				if (i == 5) {wkPcid = CDB.CDB05Syozoku.PC06[wkPmKe];};          //P6
                TPcID[i] = wkPcid;

                if (wkPcid > 0)
                {
                    wkLC = new string[4];
                    wkHv = new string[3];
                    wkStr = string.Empty;

                    wkPckd = (short)Array.IndexOf(CDB.CDB01PC.ID, wkPcid);
                    // The money column comes from the third comma-separated field returned by
                    // CKansu.HaveItem2.
                    wkHv  = CKansu.HaveItem2(wkPcid, 2).Split(',');
                    // The name is padded with full-width spaces and cut to 11 characters so the
                    // columns line up. A name of 11 or more characters keeps only its first 11.
                    wkLC[0] = (CDB.CDB01PC.Name[wkPckd] + "　　　　　　　　　　　　").Substring(0 , 11);
	                wkLC[1] = "所持金：" + wkHv[2];
                    wkLC[2] = "経験値：" + CKansu.GetExpStr(wkPcid) + "EP";
                    wkLC[3] = CKansu.PcSzkClsStr(wkPcid, 1) + "　　　";

                    wkStr =wkLC[0] + wkLC[2] + '\n' +  wkLC[3] + wkLC[1];

                    short wkJty = 0;
                    // Row colour by status: each later test overrides the earlier ones, so
                    // Jty07–Jty09 give Iro[9] even when Jty04–Jty06 are also set. A guest with
                    // none of Jty04–Jty09 keeps Iro[0].
                    if (CDB.CDB01PC.Jty04[wkPckd] > 0) { wkJty = 6; }
                    if (CDB.CDB01PC.Jty05[wkPckd] > 0) { wkJty = 7; }
                    if (CDB.CDB01PC.Jty06[wkPckd] > 0) { wkJty = 8; }
                    if (CDB.CDB01PC.Jty07[wkPckd] > 0) { wkJty = 9; }
                    if (CDB.CDB01PC.Jty08[wkPckd] > 0) { wkJty = 9; }
                    if (CDB.CDB01PC.Jty09[wkPckd] > 0) { wkJty = 9; }

                    if (i == 0) { GameObject.Find("GuiPc1").GetComponent<GUIText>().text = wkStr; GameObject.Find("GuiPc1").GetComponent<GUIText>().material.color = KDB.Iro[wkJty]; }
                    if (i == 1) { GameObject.Find("GuiPc2").GetComponent<GUIText>().text = wkStr; GameObject.Find("GuiPc2").GetComponent<GUIText>().material.color = KDB.Iro[wkJty]; }
                    if (i == 2) { GameObject.Find("GuiPc3").GetComponent<GUIText>().text = wkStr; GameObject.Find("GuiPc3").GetComponent<GUIText>().material.color = KDB.Iro[wkJty]; }
                    if (i == 3) { GameObject.Find("GuiPc4").GetComponent<GUIText>().text = wkStr; GameObject.Find("GuiPc4").GetComponent<GUIText>().material.color = KDB.Iro[wkJty]; }
                    if (i == 4) { GameObject.Find("GuiPc5").GetComponent<GUIText>().text = wkStr; GameObject.Find("GuiPc5").GetComponent<GUIText>().material.color = KDB.Iro[wkJty]; }
                    if (i == 5) { GameObject.Find("GuiPc6").GetComponent<GUIText>().text = wkStr; GameObject.Find("GuiPc6").GetComponent<GUIText>().material.color = KDB.Iro[wkJty]; }
                }
                

			}
	    }
        
    //宿泊者のステータス表示
        if (optSW == 3)
        {
            // Copies the row text built by YadoDataCreate(2), so GuiPc1–6 must already hold the
            // current party's rows. The colour is worked out again with the same rule.
            short wkPCID = TPcID[wkYdPc];
            short wkPCKD = (short)Array.IndexOf(CDB.CDB01PC.ID, wkPCID);
            short wkJty = 0;
            if (CDB.CDB01PC.Jty04[wkPCKD] > 0) { wkJty = 6; }
            if (CDB.CDB01PC.Jty05[wkPCKD] > 0) { wkJty = 7; }
            if (CDB.CDB01PC.Jty06[wkPCKD] > 0) { wkJty = 8; }
            if (CDB.CDB01PC.Jty07[wkPCKD] > 0) { wkJty = 9; }
            if (CDB.CDB01PC.Jty08[wkPCKD] > 0) { wkJty = 9; }
            if (CDB.CDB01PC.Jty09[wkPCKD] > 0) { wkJty = 9; }
            
	        if (wkYdPc == 0)
	        {
                GameObject.Find("GuiSte").GetComponent<GUIText>().text = GameObject.Find("GuiPc1").GetComponent<GUIText>().text;
	        }
	        if (wkYdPc == 1)
	        {
                GameObject.Find("GuiSte").GetComponent<GUIText>().text = GameObject.Find("GuiPc2").GetComponent<GUIText>().text;
	        }
	        if (wkYdPc == 2)
	        {
                GameObject.Find("GuiSte").GetComponent<GUIText>().text = GameObject.Find("GuiPc3").GetComponent<GUIText>().text;
	        }
	        if (wkYdPc == 3)
	        {
                GameObject.Find("GuiSte").GetComponent<GUIText>().text = GameObject.Find("GuiPc4").GetComponent<GUIText>().text;
	        }
	        if (wkYdPc == 4)
	        {
                GameObject.Find("GuiSte").GetComponent<GUIText>().text = GameObject.Find("GuiPc5").GetComponent<GUIText>().text;
 	        }
            if (wkYdPc == 5)
            {
                GameObject.Find("GuiSte").GetComponent<GUIText>().text = GameObject.Find("GuiPc6").GetComponent<GUIText>().text;
	        }
            GameObject.Find("GuiSte").GetComponent<GUIText>().material.color = KDB.Iro[wkJty];

        }
    }

    //■宿泊者人数を判定
    private void YadoNinzu()
    {
        // Counts the slots of the party selected by SW[3] that hold an ID above 0.
        short wkPcKd = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
        wkYdNinz = 0;
        if (CDB.CDB05Syozoku.PC01[wkPcKd] > 0) { wkYdNinz++; }
        if (CDB.CDB05Syozoku.PC02[wkPcKd] > 0) { wkYdNinz++; }
        if (CDB.CDB05Syozoku.PC03[wkPcKd] > 0) { wkYdNinz++; }
        if (CDB.CDB05Syozoku.PC04[wkPcKd] > 0) { wkYdNinz++; }
        if (CDB.CDB05Syozoku.PC05[wkPcKd] > 0) { wkYdNinz++; }
        if (CDB.CDB05Syozoku.PC06[wkPcKd] > 0) { wkYdNinz++; }
    }
    //■あんどろの内容作成
    private void YadoLevelUp()
    {
	    // Runs LvUpProcess for the current guest. SendMessage calls the level-up script
	    // synchronously, so its replies in UDB.wkArea are read right after.
	    GameObject.Find("Script_LevelUp").SendMessage("LvUpProcess", TPcID[wkYdPc]);
        string wkStr = string.Empty;
                // Up to three non-empty messages from wkAreaStr[0..2] are joined, with blank lines
                // between them.
                if (UDB.wkArea.wkAreaStr[0] != string.Empty)
                {
                    wkStr = wkStr + UDB.wkArea.wkAreaStr[0] + '\n' + '\n';
                }
                if (UDB.wkArea.wkAreaStr[1] != string.Empty)
                {
                    wkStr = wkStr + UDB.wkArea.wkAreaStr[1] + '\n' + '\n';
                }
                if (UDB.wkArea.wkAreaStr[2] != string.Empty)
                {
                    wkStr = wkStr + UDB.wkArea.wkAreaStr[2];
                }
                // SE28 plays when wkAreaInt[0] is 1 or more. wkAreaInt[2] >= 1 sets the birthday
                // flag, which is only cleared elsewhere.
                if (UDB.wkArea.wkAreaInt[0] >= 1) { GameObject.Find("SEPlayer").SendMessage("SE28Play"); }

                if (UDB.wkArea.wkAreaInt[2] >= 1) { wkYdBdaySw = 1; }
                GameObject.Find("GuiLvUp").GetComponent<GUIText>().text = wkStr;
    }

    //■宿泊による回復と宿泊代の減算処理
    private void YadoKaihuku(short wkKbn, short wkPcID)
    {
        // Heals and charges one guest for the room held in SetteiSW. Codes 21–24 or 51–54 give
        // slot 0–3, so SetteiSW must still hold the room code when this runs.
        short wkPcKd = (short)Array.IndexOf(CDB.CDB01PC.ID, wkPcID);
        short wkData = 0;
        if (SetteiSW >= 21 && SetteiSW <= 24) { wkData = (short)(SetteiSW - 21); }
        if (SetteiSW >= 51 && SetteiSW <= 54) { wkData = (short)(SetteiSW - 51); }

    //1.HP/MPの回復
        if (wkData == 0)
        {
            // Slot 0 (stable) adds 50 to both HP and MP, slot 1 adds 100, slot 2 adds 250 and slot
            // 3 adds 500; both are then capped at their maxima. For example, HP 420 of 450 in the
            // suite ends at 450.
            CDB.CDB01PC.NowHP[wkPcKd] = (short)(CDB.CDB01PC.NowHP[wkPcKd] + 50);
            CDB.CDB01PC.NowMP[wkPcKd] = (short)(CDB.CDB01PC.NowMP[wkPcKd] + 50);
        }
        if (wkData == 1)
        {
            CDB.CDB01PC.NowHP[wkPcKd] = (short)(CDB.CDB01PC.NowHP[wkPcKd] + 100);
            CDB.CDB01PC.NowMP[wkPcKd] = (short)(CDB.CDB01PC.NowMP[wkPcKd] + 100);
        }
        if (wkData == 2)
        {
            CDB.CDB01PC.NowHP[wkPcKd] = (short)(CDB.CDB01PC.NowHP[wkPcKd] + 250);
            CDB.CDB01PC.NowMP[wkPcKd] = (short)(CDB.CDB01PC.NowMP[wkPcKd] + 250);
        }
        if (wkData == 3)
        {
            CDB.CDB01PC.NowHP[wkPcKd] = (short)(CDB.CDB01PC.NowHP[wkPcKd] + 500);
            CDB.CDB01PC.NowMP[wkPcKd] = (short)(CDB.CDB01PC.NowMP[wkPcKd] + 500);
        }

        if (CDB.CDB01PC.NowHP[wkPcKd] > CDB.CDB01PC.MaxHP[wkPcKd]) { CDB.CDB01PC.NowHP[wkPcKd] = CDB.CDB01PC.MaxHP[wkPcKd]; }
        if (CDB.CDB01PC.NowMP[wkPcKd] > CDB.CDB01PC.MaxMP[wkPcKd]) { CDB.CDB01PC.NowMP[wkPcKd] = CDB.CDB01PC.MaxMP[wkPcKd]; }

    //3.所持金
        if (wkKbn == 1)
        {
            // Mode 1 (single stay) deducts the full price without a balance check.
            if (wkData == 1) { CDB.CDB01PC.GP[wkPcKd] = CDB.CDB01PC.GP[wkPcKd] - 100; }
            if (wkData == 2) { CDB.CDB01PC.GP[wkPcKd] = CDB.CDB01PC.GP[wkPcKd] - 300; }
            if (wkData == 3) { CDB.CDB01PC.GP[wkPcKd] = CDB.CDB01PC.GP[wkPcKd] - 500; }
        }
        // Mode 0 (party stay): a guest who can pay does so and returns. Otherwise the remainder
        // goes to wkPtMsyGp and the guest's GP becomes 0. For example, a guest with 70 G in the
        // 100 G room adds 30 to the shortfall.
        if (wkKbn == 0)
        {
            //本人の所持金で払えれば支払い、足りなければ不足分をパーティで後から清算する
            if (wkData == 1 && CDB.CDB01PC.GP[wkPcKd] >= 100) { CDB.CDB01PC.GP[wkPcKd] = CDB.CDB01PC.GP[wkPcKd] - 100; return; }
            if (wkData == 2 && CDB.CDB01PC.GP[wkPcKd] >= 300) { CDB.CDB01PC.GP[wkPcKd] = CDB.CDB01PC.GP[wkPcKd] - 300; return; }
            if (wkData == 3 && CDB.CDB01PC.GP[wkPcKd] >= 500) { CDB.CDB01PC.GP[wkPcKd] = CDB.CDB01PC.GP[wkPcKd] - 500; return; }

            if (wkData == 1 && CDB.CDB01PC.GP[wkPcKd] < 100) { wkPtMsyGp = wkPtMsyGp + 100 - CDB.CDB01PC.GP[wkPcKd]; CDB.CDB01PC.GP[wkPcKd] = 0; }
            if (wkData == 2 && CDB.CDB01PC.GP[wkPcKd] < 300) { wkPtMsyGp = wkPtMsyGp + 300 - CDB.CDB01PC.GP[wkPcKd]; CDB.CDB01PC.GP[wkPcKd] = 0; }
            if (wkData == 3 && CDB.CDB01PC.GP[wkPcKd] < 500) { wkPtMsyGp = wkPtMsyGp + 500 - CDB.CDB01PC.GP[wkPcKd]; CDB.CDB01PC.GP[wkPcKd] = 0; }
        }
    }
    
    //■滞在費の清算処理
    private void YadoSeisan()
    {
        // Takes the pooled shortfall from the party slots in order until it is covered. For
        // example, with a shortfall of 130 and slot GP of 50 and 200, the first slot drops to 0
        // leaving 80, the second drops to 120, and the loop stops. The shortfall is then reset to
        // 0 either way.
        for (short i = 0; i < 6; i++)
        {
            short wkPmKe = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
            short wkPcid = 0;
            short wkPckd = 0;
            if (i == 0 && CDB.CDB05Syozoku.PC01[wkPmKe] > 0) {wkPcid = CDB.CDB05Syozoku.PC01[wkPmKe];}
            if (i == 1 && CDB.CDB05Syozoku.PC02[wkPmKe] > 0) {wkPcid = CDB.CDB05Syozoku.PC02[wkPmKe];}
            if (i == 2 && CDB.CDB05Syozoku.PC03[wkPmKe] > 0) {wkPcid = CDB.CDB05Syozoku.PC03[wkPmKe];}
            if (i == 3 && CDB.CDB05Syozoku.PC04[wkPmKe] > 0) {wkPcid = CDB.CDB05Syozoku.PC04[wkPmKe];}
            if (i == 4 && CDB.CDB05Syozoku.PC05[wkPmKe] > 0) {wkPcid = CDB.CDB05Syozoku.PC05[wkPmKe];}
            if (i == 5 && CDB.CDB05Syozoku.PC06[wkPmKe] > 0) {wkPcid = CDB.CDB05Syozoku.PC06[wkPmKe];}
            wkPckd = (short)Array.IndexOf(CDB.CDB01PC.ID, wkPcid);
            if (CDB.CDB01PC.GP[wkPckd] >= wkPtMsyGp)
            {
                CDB.CDB01PC.GP[wkPckd] = CDB.CDB01PC.GP[wkPckd] - wkPtMsyGp;
                break;
            }
            else
            {
                wkPtMsyGp = wkPtMsyGp - CDB.CDB01PC.GP[wkPckd];
                CDB.CDB01PC.GP[wkPckd] = 0;
            }
        }
        wkPtMsyGp = 0;
    }

    //■レベルアップ可能者のチェックによる、表示の分岐
    private short NekoCheck()
    {
        // Asks the level-up script about each party member in order and stops at the first whose
        // reply in wkAreaInt[0] is 1. It returns 301 (fade the level-up background in) in that
        // case, and 302 otherwise.
        short wkEntSw = 302;
        short wkPmKe = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
        short wkPcid = 0;
        
        for (short i = 0; i < 6; i++)
        {
            wkPcid = 0;
            if (i == 0) { wkPcid = CDB.CDB05Syozoku.PC01[wkPmKe]; }
            if (i == 1) { wkPcid = CDB.CDB05Syozoku.PC02[wkPmKe]; }
            if (i == 2) { wkPcid = CDB.CDB05Syozoku.PC03[wkPmKe]; }
            if (i == 3) { wkPcid = CDB.CDB05Syozoku.PC04[wkPmKe]; }
            if (i == 4) { wkPcid = CDB.CDB05Syozoku.PC05[wkPmKe]; }
            if (i == 5) { wkPcid = CDB.CDB05Syozoku.PC06[wkPmKe]; }
            if (wkPcid > 0)
            {
                GameObject.Find("Script_LevelUp").SendMessage("LvUpCheck", wkPcid);
                if (UDB.wkArea.wkAreaInt[0] == 1        ) { wkEntSw = 301; break; }
            }
        }
        // The background starts transparent and in place, so either fade begins from a known
        // state. wkAreaInt[0] is cleared so the reply does not leak into later checks.
        GameObject.Find("YadoHaiLUp").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
        GameObject.Find("YadoHaiLUp").transform.position = new Vector3(0 , 100 , -6);
        UDB.wkArea.wkAreaInt[0] = 0;
        return wkEntSw;
    }

    //■キーボードｏｒタッチパネル操作の後処理
    private short KeySetProc()
    {
        // Handles a press on the Pkey area. A release within one second returns 8, which OnGUI
        // turns into CtrlPositionChange. Holding past one second opens UDB.WebAccess.TweetURL. In
        // all other cases the method returns 0.
        short wkEntSw = 0;
    //1.タッチパネル処理
        if (!mouseSW && Input.touchCount > 0)
        {
            Vector2 wkVct = Input.GetTouch(0).position;
            // Touch and mouse positions count y from the bottom of the screen. Flipping y matches
            // the top-left origin of the Pkey rectangle used by the GUI.
            wkVct.y = Screen.height - wkVct.y;
            if (KDB.KDB02CtrlBtn.Pkey[4] <= wkVct.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= wkVct.x &&
                KDB.KDB02CtrlBtn.Pkey[5] <= wkVct.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= wkVct.y)
            {
                if (Input.touchCount > 0)
                {
                    // A press at Time.time 10.0 sets the deadline to 11.0. Releasing at 10.4
                    // returns 8, while still holding at 11.1 opens the URL and clears the timer.
                    if (Input.GetTouch(0).phase == TouchPhase.Began) { TwTime = Time.time + 1; }
                }
                if (TwTime > 0)
                {
                    if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        if (TwTime >= Time.time) { CPositionSet.KeyImgDisp(8); TwTime = 0; wkEntSw = 8; }
                    }
                    else
                    {
                        if (TwTime < Time.time) { Application.OpenURL(UDB.WebAccess.TweetURL); CPositionSet.KeyImgDisp(8); TwTime = 0; }
                    }
                }
            }
        }

    //2.マウス操作
        if (mouseSW)
        {
            Vector2 wkVct = Input.mousePosition;
            wkVct.y = Screen.height - wkVct.y;
            if (KDB.KDB02CtrlBtn.Pkey[4] <= wkVct.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= wkVct.x &&
                KDB.KDB02CtrlBtn.Pkey[5] <= wkVct.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= wkVct.y)
            {
                if (Input.GetMouseButtonDown(0)) { TwTime = Time.time + 1.0f; }
                if (TwTime > 0)
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        if (TwTime >= Time.time) { CPositionSet.KeyImgDisp(8); TwTime = 0; wkEntSw = 8; }
                    }
                    else
                    {
                        if (TwTime < Time.time) { Application.OpenURL(UDB.WebAccess.TweetURL); CPositionSet.KeyImgDisp(8); TwTime = 0; }
                    }
                }
            }
            // Whenever the mouse button is not held, the timer is cleared, so a later press starts
            // fresh.
            if (!Input.GetMouseButton(0)) { TwTime = 0; }
        }

        return wkEntSw;
    }

    //■背景画像の表示
    private void HaikeiDisplay(short DispSW)
    {
        // Shows the background view in three steps. Step 1 stores which sub-cameras are on, sets
        // HikSw and retags the frame objects. Step 2 disables the sub-cameras and moves the frame
        // objects and key images to layer 28. Step 3 restores the layers, the tags, HikSw and the
        // cameras stored by step 1.
        if (DispSW == 1)
        {
            Camera1Sv = 0;
            Camera2Sv = 0;
            // HikSw 1 stops Update from checking the quit keys while the background view is open.
            KDB.HikSw = 1;
            if (GameObject.Find("CameraSub").GetComponent<Camera>().enabled == true) { Camera1Sv = 1; }
            if (GameObject.Find("CameraSub1").GetComponent<Camera>().enabled == true) { Camera2Sv = 1; }
            GameObject.Find("YadoHaikei").tag = "Ezy Status Line";
            GameObject.Find("YadoAllWaku").tag = "Ezy Status Line";
            GameObject.Find("YadoTitW140").tag = "Ezy Status Line";
            GameObject.Find("YadoTitW230").tag = "Ezy Status Line";
            GameObject.Find("Gui00T").tag = "Ezy Status Line";
        }
        if (DispSW == 2)
        {
            GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
            GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
            CPositionSet.KeyImageDepth(28);
            GameObject.Find("YadoHaikei").layer = 28;
            GameObject.Find("YadoAllWaku").layer = 28;
            GameObject.Find("YadoTitW140").layer = 28;
            GameObject.Find("YadoTitW230").layer = 28;
            GameObject.Find("Gui00T").layer = 28;
        }
        if (DispSW == 3)
        {
            CPositionSet.ObjFadeOut(1, 255);
            CPositionSet.KeyImageDepth(0);
            GameObject.Find("YadoHaikei").layer = 00;
            GameObject.Find("YadoHaikei").tag = "Back Image";
            GameObject.Find("YadoAllWaku").layer = 00;
            GameObject.Find("YadoAllWaku").tag = "Frame";
            GameObject.Find("YadoTitW140").layer = 00;
            GameObject.Find("YadoTitW140").tag = "Frame";
            GameObject.Find("YadoTitW230").layer = 00;
            GameObject.Find("YadoTitW230").tag = "Frame";
            GameObject.Find("Gui00T").layer = 00;
            GameObject.Find("Gui00T").tag = "GUI Text Object";
            KDB.HikSw = 0;
            // Only cameras that were on before step 1 are turned back on.
            if (Camera1Sv == 1) { GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true; }
            if (Camera2Sv == 1) { GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true; }
        }
    }
}
