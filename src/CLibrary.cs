/*
 * Runs a menu scene as one MonoBehaviour state machine. A six-entry main menu leads to a BGM list,
 * a monster list with a detail page, an achievement list, a save-data upload form, a privacy
 * dialog and a quit dialog. OnGUI merges invisible GUI buttons, on-screen keys, wheel, swipes and
 * the key code that Update stores in Inkey into one input code, moves the cursor objects, plays a
 * sound and queues an action in EnterSW; Update runs that action once EnterCnt, counted up by
 * OnGUI, reaches KDB.KeyResponse. List screens share yListStr, yListPos and yListLen, filled from
 * comma lists that other scripts leave in UDB.wkArea.wkAreaStr[0] when sent a message, and are
 * redrawn by sending a type, start index and list string to Script_Itiran. The upload path reads
 * the save file in CDBDataSosin, posts it from the Tuusin coroutine and reports through StrGet,
 * which Update turns into the result screen.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// CtrlSW selects the screen that Update and OnGUI branch on: 0 main menu, 1 BGM list, 2 monster
/// list, 3 monster detail, 4 achievements, 15 upload form, 16 upload result, 7001 privacy dialog
/// and -999 quit dialog. EnterSW holds a queued action code, usually equal to the input code that
/// caused it, and OnGUI reads no input while it is nonzero. State lives in fields because Update
/// and OnGUI run separately and hand work to each other through them and the static KDB, UDB and
/// CDB data.
/// </summary>
public class CLibrary : MonoBehaviour {

       //  画面タッチの座標をチェックする為、ボタンを無色にして配置
       public GUIStyle NonSty;
       // キーボードカーソル位置透かし文字
       public GUIStyle AndSty;

       // CmdProc-try
       private short CtrlSW = 0;
       // Enterキー待ち
       private short EnterSW = 0;
       /// <summary>
       /// Incremented once per OnGUI call while EnterSW is nonzero, not once per frame, since Unity
       /// calls OnGUI for several events each frame. Update fires most queued actions only when
       /// this reaches KDB.KeyResponse, and each action sets it back to 0 together with EnterSW.
       /// Setting it to 9999, as the privacy dialog does, lets Update run the action on its next
       /// frame without the wait, for any KeyResponse up to 9999.
       /// </summary>
       private short EnterCnt = 0;
       /// <summary>
       /// Every OnGUI input section requires this to be 0; when it is 1, a key code waiting in
       /// Inkey becomes input code 999, which no branch handles, so that key press has no effect.
       /// </summary>
       private short ErrorSW = 0;

       // プラットフォーム別キー処理
       private short Inkey = 0;

       // 観賞、図鑑、実績で表示中のデータID
       private short SvMnsSID = 0;

       // 名前入力用
       private short wkPushE = 0;
       /// <summary>
       /// Contents of the upload keyword text field, limited to 10 characters by GUI.TextField.
       /// EnterHanbetu strips line feeds from it, and before sending it is cut or padded to eight
       /// characters; Tuusin posts it as the keyword field and the success screen shows it.
       /// </summary>
       private string wkPushAr = string.Empty;
       /// <summary>
       /// Zero until the upload form's first OnGUI pass, which gives keyboard focus to the keyword
       /// field and sets this to 1; the class sets it nowhere else, so focus is forced only once
       /// per scene load.
       /// </summary>
       private short wkFocus = 0;

       // URLを送る
       private bool TuusinSW = false;
       /// <summary>
       /// Base64 text of the whole save file, written by CDBDataSosin just before the coroutine
       /// starts and read by Tuusin when it builds the form.
       /// </summary>
       private string StrPost = string.Empty;
       /// <summary>
       /// Upload outcome: "ok" and "ng" come from the server reply, "er" from a missing file or
       /// request error and "ti" from the five-second timeout. Update shows the result screen only
       /// once EnterSW is 73 and this is nonempty, so the form keeps waiting while the coroutine
       /// runs.
       /// </summary>
       private string StrGet = string.Empty;
       // ツイートのタイマー
       private float TwTime = 0f;

       // 図鑑ページ送りのマウスオーバー回避策
       private short SendZero = 0;

       /// <summary>
       /// Swipe anchor Y in GUI coordinates (origin top-left). Each time a drag passes one scroll
       /// step, the anchor moves one step toward the pointer, so a long drag scrolls several rows,
       /// one per OnGUI pass.
       /// </summary>
       private float ySiten = 0;
       /// <summary>
       /// Current pointer Y for the swipe; setting both this and the anchor to 0 on touch release
       /// stops further scrolling because their difference becomes 0.
       /// </summary>
       private float ySyuten = 0;
       /// <summary>
       /// Distance between anchor and pointer, compared with one eighth of the screen height to
       /// decide whether to scroll.
       /// </summary>
       private float yMoveByo = 0;
       /// <summary>
       /// Set to 1 once a touch drag has scrolled the list and back to 0 when a new touch begins;
       /// the release-tap row test runs only while it is 0, so a drag that scrolled never also
       /// selects a row.
       /// </summary>
       private short yMoveSw = 0;

       // 一覧項目の後の空白を判定
       private short yListLen = 0;
       // 一覧表示の最初の項目が配列の何番目か
       private short yListPos = 0;
       // 一覧表示の文字列（変わらないので使いまわす）
       private string yListSnd = string.Empty;
       // 一覧表示の文字列をカンマ区切りで配列に
       private string[] yListStr = null;

       // データなし文字色
       private short yNotTbtSW = 0;

       // 上下ホイール
       private float InpWhl = 0;
       /// <summary>
       /// Sum of mouse wheel deltas across frames. List screens turn a total of at least 0.2 into
       /// an up step and at most -0.2 into a down step and then reset it; for example two frames of
       /// 0.1 give one up step. Screens without a list clear it each pass, so wheel motion there is
       /// not carried into a list opened later.
       /// </summary>
       private float InpWhlUpDw = 0;

       // 満ち欠け状態
       private short SvMnsGzo = 1;

       // マウス操作かどうか
       private bool mouseSW = true;

       //////////////////////////////////////////////////////////////////////////
       // メインメニュー１
       // ＢＧＭ観賞
       private float[] Btn01T = {300,100,360,80,0,0,0,0};
       // モンスター図鑑
       private float[] Btn02T = {300,180,360,80,0,0,0,0};
       // 実績
       private float[] Btn03T = {300,260,360,80,0,0,0,0};
       // データ送信
       private float[] Btn04T = {300,340,360,80,0,0,0,0};
       // データを初期化
       private float[] Btn05T = {300,420,360,80,0,0,0,0};
       // ゲームに戻る
       private float[] Btn06T = {300,500,360,80,0,0,0,0};
       //////////////////////////////////////////////////////////////////////////
       // 送信ネーム入力問い合わせ
       private float[] BPnm1p = {380,350,280,80,0,0,0,0};
       //////////////////////////////////////////////////////////////////////////
       // ２項目選択
       // メニューに戻る
       private float[] BtnZ1T = {180,547,150,80,0,0,0,0};
       // 決定
       private float[] BtnZ2T = {330,547,150,80,0,0,0,0};
       // 終了
       private float[] BtnZ3T = {480,547,150,80,0,0,0,0};
       // 項目選択時のスペース
       private float[] BtnZ4T = {630,547,150,80,0,0,0,0};
       // 決定で吸い込まれないキャラクター
       private float[] BtnZ9T = {170,30,260,270,0,0,0,0};
       //////////////////////////////////////////////////////////////////////////
       // リストボタン01
       private float[] BLst01 = new float[8];
       // リストボタン02
       private float[] BLst02 = new float[8];
       // リストボタン03
       private float[] BLst03 = new float[8];
       // リストボタン04
       private float[] BLst04 = new float[8];
       // リストボタン05
       private float[] BLst05 = new float[8];
       // リストボタン06
       private float[] BLst06 = new float[8];
       // 戻るボタン
       private float[] BLstRt = new float[8];
       // 左ボタン
       private float[] BLsb1L = new float[8];
       /// <summary>
       /// Each 8-float array describes one invisible button. GUI.Button and the hit tests read
       /// indices 4 to 7; for these list arrays the class writes only indices 0 to 3 and then
       /// passes the array to CPositionSet.GUIButtonPositionSetting. The BLsb pairs are the left
       /// and right cells of the five rows of the two-column lists, and BLst01 to BLst06 are the
       /// six rows of the single-column achievement list.
       /// </summary>
       private float[] BLsb1R = new float[8];
       private float[] BLsb2L = new float[8];
       private float[] BLsb2R = new float[8];
       private float[] BLsb3L = new float[8];
       private float[] BLsb3R = new float[8];
       private float[] BLsb4L = new float[8];
       private float[] BLsb4R = new float[8];
       private float[] BLsb5L = new float[8];
       private float[] BLsb5R = new float[8];
       // 左スライダー移動
       private float[] CllSLD = {185,118,580,400,0,0,0,0};

       /// <summary>
       /// Set-up order matters: shared data is built first when not yet loaded, then text and key
       /// positions, then the fixed button rectangles, then the list buttons, which consume the
       /// strings left by Script_Itiran, and only after that the swipe area, which reads the back
       /// button's rectangle. Monster data is built last so UDB.wkArea.wkAreaStr[0] holds the
       /// monster list when the first list state is taken from it.
       /// </summary>
       void Start() {

              // FPS制御用
              QualitySettings.vSyncCount = 0;
              // Unity ignores targetFrameRate while vSync is on, so vSyncCount is cleared first;
              // the rate matters here because the swipe steps and the queued-action wait advance
              // per frame or per GUI pass.
              Application.targetFrameRate = 60;

              // to-GT-q[s6]当skeepCS_LIB=0(クエスト出発直前のクエストボードフェードアウト後)へ
              KDB.HikSw = 0;

              // CDB補強
              if (KDB.UDBReadSW == 0) {
                     // Runs only when KDB.UDBReadSW is 0. The default return destination is set
                     // here, scene MatiHazure01 with ID 112; every exit path later loads
                     // UDB.Matagi.SceneName, and those paths set KDB.ResetSW only when the ID is
                     // 111.
                     UDB.Matagi.ID = 112;
                     UDB.Matagi.SceneName = "MatiHazure01";
                     UDBCreate.UDBCreateSect();                           // UDB

                     KDBInput.KDBInputSect();                             // KDBキーボード
                     KDBInput.LDBInputSect();                             // KDBライブラリー
                     CDBInput.CDBInputSect();                             // CDB

                     // Update checks this every frame and calls CKansu.memoryCrash(1009) instead
                     // of running while it is not 1, so when the block above is skipped the flag
                     // must already be 1.
                     CDB.crashChk = 1;
              }

              // エラーメッセージ用カメラはオフに
              GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
              // ヘルプ用カメラはオフに
              GameObject.Find("HelpCamera").GetComponent<Camera>().enabled = false;

              // 背景待機画面の調整
              GameObject.Find("BackScreen").transform.localScale= new Vector3(9000, 9000, 10);

              // ＢＧＭ音量調整
              GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;
              // ＳＥ音量調整
              GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume = KDB.VolumeSE;

              // ＰＣ、iOS、Androidによって、マウスオーバーが違う
              // Android
              if (Application.platform == RuntimePlatform.Android) {
                     // On Android and iOS the touch paths are used: swipes are read from
                     // Input.GetTouch, and in lists longer than one page a cell is chosen by the
                     // release test of the swipe section rather than by the cell buttons.
                     mouseSW = false;
              }
              // iOS
              if (Application.platform == RuntimePlatform.IPhonePlayer) {
                     mouseSW = false;
              }

              CPositionSet.GUItextPositionSetting();                      // 文字表示の座標を調整する
              CPositionSet.KeyImagePositionSetting();                     // キーの表示座標設定

              ButtonPosSet();                                      // ボタンの座標設定
              // SendMessage runs the receiver synchronously, and ButtonSetItiran parses
              // UDB.wkArea.wkAreaStr[0] and [1] right after it, so ItiranButtonPos must leave
              // those two comma lists filled with at least 28 and 40 numbers.
              GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos"); // ボタンの座標設定
              // ButtonSetItiran clears wkAreaStr[0] to [3] when done, which frees slot 0 for the
              // monster list built below.
              ButtonSetItiran();                                   // ボタンの座標：テーブルを一覧用に設定しなおす
              // Must follow ButtonSetItiran because the swipe area's height is the top of the back
              // button, BLstRt[5].
              ButtonSLDPosSet();                                   // スワイプ範囲に設定をおこなう

              CPositionSet.KeyImagePositionSetting();                     // キーの表示座標設定

              // 送信ネーム 初期化
              GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty;

              // モンスターデータをリセットする
              GameObject.Find("Script_Assist").SendMessage("ObjSetting",SendZero);
              // ObjSetting with 0 resets the display objects; MonsDataCreate then leaves the
              // monster ID list in wkAreaStr[0], which is read straight after.
              GameObject.Find("Script_Assist").SendMessage("MonsDataCreate");

              yListPos = 0;
              // Split of an empty string returns one empty element, so with no entries yListLen is
              // 1 and yListStr[0] is empty, which sets yNotTbtSW. A list "3,7,9" gives three
              // entries and yListLen 3.
              yListSnd = UDB.wkArea.wkAreaStr[0];
              yListStr = yListSnd.Split(new char[] { ',' });
              yListLen = (short)yListStr.Length;
              if (yListStr[0] == string.Empty) {
                     yNotTbtSW = 1;      // 塾一覧は無い
              }
              if (yNotTbtSW == 1) {
                     // Colouring GBtn02 with KDB.Iro[4] disables the monster list entry, because
                     // OnGUI's main menu reaction ignores a choice whose text colour equals
                     // KDB.Iro[4].
                     GameObject.Find("GBtn02").GetComponent<GUIText>().material.color = KDB.Iro[4];
              }

              /* インポート状態で計算するとせめぎ合う */
              NonSty.font = GameObject.Find("FontSize18").GetComponent<GUIText>().font;
              // The invisible style takes the font of the FontSize18 object and the size from
              // CPositionSet, so the keyword text field drawn with NonSty matches the other
              // on-screen text.
              NonSty.fontSize = (int)CPositionSet.GUItextFontSizeGet(0);

              // 作られたタイミングで、１回ヘルプを表示する
              if (CDB.CDB50ETC.SW[90] == 0) {
                     // The flag is set to 1 before the help guidance starts, so the guidance
                     // appears only on a load where it is still 0.
                     CDB.CDB50ETC.SW[90] = 1; // オープニング再生完了
                     KDB.HelpYudoSW = 1;
                     CPositionSet.HelpYudoTenmetu();
              }
       }

       /// <summary>
       /// Checks its guards, handles the quit dialog, reads one key into Inkey, and then runs
       /// whichever queued EnterSW action has waited long enough. Most actions test EnterCnt &gt;=
       /// KDB.KeyResponse; codes 8 and 9 run without that test, and 73 waits for StrGet instead.
       /// </summary>
       void Update() {

              // If the first ID in UDB.UDB01Szk is 0 or negative, CKansu.memoryCrash(9) is called
              // and nothing else runs this frame; the check repeats every frame.
              if ( UDB.UDB01Szk.ID[0] <= 0 ) {
                     CKansu.memoryCrash(9);
                     return ;
              }

              // CDBが未読込
              if (CDB.crashChk != 1) {
                     CKansu.memoryCrash(1009);
                     return ;
              }

              // ヘルプを表示している
              if (KDB.HelpDispSW) {
                     // While help is shown Update does nothing, so keys pressed then are not
                     // stored in Inkey.
                     return;
              }

              // Only when KDB.platformSW is 3. GetKey is true on every frame the key is held, so
              // this runs repeatedly; the CtrlSW check keeps the screen saved on the first frame
              // instead of overwriting it with -999. Returning here also stops Escape from being
              // read as cancel below.
              if (KDB.platformSW == 3) {
                     if (Input.GetKey(KeyCode.Home)  || Input.GetKey(KeyCode.Escape)  || Input.GetKey(KeyCode.Menu) ) {
                            // 終了ダイアログへ
                            if (CtrlSW != -999) {
                                   KDB.QuitCtrlSW = CtrlSW;
                            }
                            // 終了ダイアログ：はい、いいえ
                            KDB.QuitEntSW = 0;
                            KDB.QuitEntCnt = 0;
                            // もう終了選択中なら
                            CtrlSW = -999;

                            // QuitDialogSw 0:終了する画像を表示する 1:いまに戻る画像を表示する
                            KDB.KDBQuitSet(0);

                            return ;
                     }
              }

              // 終了ダイアログ「はい」選択後処理
              if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) {
                     // OnGUI's quit dialog sets QuitEntSW to 1 or 2 and then counts QuitEntCnt up
                     // per GUI pass, so the choice takes effect after the same wait as other
                     // actions.
                     Application.Quit();
              }
              // 終了ダイアログ「いいえ」選択後処理
              if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
                     // QuitDialogSw 0:終了する画像を表示する 1:いまに戻る画像を表示する
                     KDB.KDBQuitSet(1);
                     // 終了ダイアログ直前まで戻る
                     CtrlSW = KDB.QuitCtrlSW;
                     // The saved screen is restored and the shared quit fields cleared, so the
                     // next quit request starts from zero.
                     KDB.QuitCtrlSW = 0;
                     KDB.QuitEntSW = 0;
                     KDB.QuitEntCnt = 0;
              }

              // デバッグ用
              if (Input.GetKey(KeyCode.F1) && UDB.DebugSW ) {
                     // Only with UDB.DebugSW set: records this scene's name in UDB.DebugScene and
                     // loads the CheckIt scene.
                     UDB.DebugScene = "Library";
                     Application.LoadLevel("CheckIt");
              }

              // Each key sets one input code and returns at once, so only the first matching key
              // in this order counts, and on that frame the wheel, gamepad, save text and every
              // queued action below wait until the next frame. Codes: 1 up, 2 down, 3 left, 4
              // right, 5 confirm, 6 cancel, then 7 to 10 for F12, S, A and C. OnGUI consumes Inkey
              // and sets it back to 0.
              if (Input.GetKeyDown(KeyCode.UpArrow)) { Inkey = 1; return ; }
              if (Input.GetKeyDown(KeyCode.Keypad8)) { Inkey = 1; return ; }
              if (Input.GetKeyDown(KeyCode.DownArrow)) { Inkey = 2; return ; }
              if (Input.GetKeyDown(KeyCode.Keypad2)) { Inkey = 2; return ; }
              if (Input.GetKeyDown(KeyCode.LeftArrow)) { Inkey = 3; return ; }
              if (Input.GetKeyDown(KeyCode.Keypad4)) { Inkey = 3; return ; }
              if (Input.GetKeyDown(KeyCode.RightArrow)) { Inkey = 4; return ; }
              if (Input.GetKeyDown(KeyCode.Keypad6)) { Inkey = 4; return ; }
              if (Input.GetKeyDown(KeyCode.Z)) { Inkey = 5; return ; }
              if (Input.GetKeyDown(KeyCode.Return)) { Inkey = 5; return ; }
              if (Input.GetKeyDown(KeyCode.X)) { Inkey = 6; return ; }
              if (Input.GetKeyDown(KeyCode.Escape)) { Inkey = 6; return ; }
              if (Input.GetKeyDown(KeyCode.F12)) { Inkey = 7; return ; }
              if (Input.GetKeyDown(KeyCode.S)) { Inkey = 8; return ; }
              if (Input.GetKeyDown(KeyCode.A)) { Inkey = 9; return ; }
              if (Input.GetKeyDown(KeyCode.C)) { Inkey = 10; return ; }
              // Wheel motion is added rather than stored, because OnGUI acts only once the running
              // total crosses 0.2 in either direction.
              InpWhl = Input.GetAxis("Mouse ScrollWheel");
              if (InpWhl != 0) {
                     InpWhlUpDw = InpWhlUpDw + InpWhl;
              }

              if (Inkey == 0) {
                     // The game pad is read only when no key is waiting, so a keyboard press wins
                     // over the pad.
                     Inkey = CPositionSet.GamePadRtn(0);
              }

              if (KDB.SaveCnt > 0) {
                     // CPositionSet.SaveTextDisp returns the new counter, which is stored back; it
                     // is called only while the counter is positive.
                     KDB.SaveCnt = CPositionSet.SaveTextDisp (KDB.SaveCnt);
              }

              // 送信ネーム入力問い合わせ回答「はい」
              if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse) {
                     // EnterSW 7 is queued by input code 7, from F12 or the Rkey on-screen button.
                     // After the wait it sets KDB.ResetSW, clears KDB.BGMKeizoku and loads
                     // Title01.
                     KDB.ResetSW = 1;
                     KDB.BGMKeizoku = 0;
                     Application.LoadLevel("Title01");
              }
              // キータイプの切り替え
              if (EnterSW == 8) {
                     // Runs without waiting; the swipe area is recomputed after the layout change
                     // because ButtonSLDPosSet derives it from KDB.KDB01CtrlImg.SW and the
                     // KDB.KDB02CtrlBtn key rectangles.
                     CPositionSet.CtrlPositionChange();
                     ButtonSLDPosSet();
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // ヘルプ処理移動へ
              if (EnterSW == 9) {
                     // キーフェードアウト
                     float wkFd = (KDB.KeyResponse - EnterCnt) * 6.2f;
                     // The keys fade out over the last 40 counts of the wait: with KeyResponse 50,
                     // fading starts at EnterCnt 10 with (50 - 10) * 6.2 = 248 and falls to 0 at
                     // EnterCnt 50, negative values being clamped to 0.
                     if (wkFd <= 0) {
                            wkFd = 0;
                     }
                     if (EnterCnt+40 >= KDB.KeyResponse) {
                            CPositionSet.ObjFadeOut(2,wkFd);
                     }

                     if (EnterCnt >= KDB.KeyResponse) {
                            // 念のため
                            CPositionSet.ObjFadeOut(2,255);
                            EnterSW = 0;
                            EnterCnt = 0;
                            // ヘルプ表示中
                            KDB.HelpDispSW = true;
                            // The key image layer is saved in KDB.HelpHkeyLy before help opens,
                            // and KDB.HelpDispSW stops both Update and OnGUI while help is shown.
                            KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
                            GameObject.Find("HelpScript").SendMessage("HelpDisp",1701);
                     }
              }
              // ＢＧＭ観賞
              if (EnterSW == 11 && EnterCnt >= KDB.KeyResponse) {
                     // Opens the BGM list: Script_Assist's BGMDispProc and BGMName leave the BGM
                     // ID list in wkAreaStr[0]; it is copied into the list fields, the shared slot
                     // is cleared, and the screen is built with type 81 from index 0 with the
                     // cursor on the first cell.
                     GameObject.Find("Script_Assist").SendMessage("BGMDispProc");
                     GameObject.Find("Script_Assist").SendMessage("BGMName");
                     yListPos = 0;
                     yListSnd = UDB.wkArea.wkAreaStr[0];
                     yListStr = yListSnd.Split(new char[] { ',' });
                     yListLen = (short)yListStr.Length;
                     UDB.wkArea.wkAreaStr[0] = string.Empty;
                     ItiranHyouReady("81," + yListPos + "," + yListSnd,0);
                     CtrlSW = 1;
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // モンスター図鑑
              if (EnterSW == 12 && EnterCnt >= KDB.KeyResponse) {
                     // Same steps for the monster list with type 82; MonsDataCreate fills
                     // wkAreaStr[0].
                     GameObject.Find("Script_Assist").SendMessage("MonsDataCreate");
                     yListPos = 0;
                     yListSnd = UDB.wkArea.wkAreaStr[0];
                     yListStr = yListSnd.Split(new char[] { ',' });
                     yListLen = (short)yListStr.Length;
                     UDB.wkArea.wkAreaStr[0] = string.Empty;
                     ItiranHyouReady("82," + yListPos + "," + yListSnd,0);
                     CtrlSW = 2;
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // 実績
              if (EnterSW == 13 && EnterCnt >= KDB.KeyResponse) {
                     // Same steps for the achievement list with type 83, the list coming from
                     // Script_Trophy's TrophyDataCreate; CtrlSW 4 selects the six-row
                     // single-column handling.
                     GameObject.Find("Script_Trophy").SendMessage("TrophyDataCreate");
                     yListPos = 0;
                     yListSnd = UDB.wkArea.wkAreaStr[0];
                     yListStr = yListSnd.Split(new char[] { ',' });
                     yListLen = (short)yListStr.Length;
                     UDB.wkArea.wkAreaStr[0] = string.Empty;
                     ItiranHyouReady("83," + yListPos + "," + yListSnd,0);
                     CtrlSW = 4;
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // 終わり
              if (EnterSW == 14 && EnterCnt >= KDB.KeyResponse) {
                     // Main menu button four (input code 14) ends here by loading the Ending
                     // scene.
                     Application.LoadLevel("Ending");
              }
              // データが破損している場合に、送信する
              if (EnterSW == 15 && EnterCnt >= KDB.KeyResponse) {
                     // Builds the upload form: explanatory text in GBtn02, send and cancel labels
                     // in GBtn05 and GBtn06, the keyword field frame moved into view, and CtrlSW
                     // 15. It is reached through the privacy step, either directly when
                     // KDB.LDBData14 is already 1 or after the dialog returns 0.
                     string daito = string.Empty;
                     daito += "　不具合発生時、調査の為にRenraLio" + '\n';
                     daito += "へデータを送っていただく場合がありま" + '\n';
                     daito += "す。ご協力してくださる場合は下の入力" + '\n';
                     daito += "欄にアルファベット大文字で８桁のパス" + '\n';
                     daito += "ワードを入力し「送信する」を選択くだ" + '\n';
                     daito += "さい。データは不具合の調査以外には使" + '\n';
                     daito += "用いたしません。";

                     GameObject.Find("NameCube").transform.position = new Vector3(0,-40,-130);

                     GameObject.Find("GTitle").GetComponent<GUIText>().text    = "データ送信";
                     GameObject.Find("GBtn01").GetComponent<GUIText>().text    = string.Empty;
                     GameObject.Find("GBtn02").GetComponent<GUIText>().text    = daito;
                     GameObject.Find("GBtn02").GetComponent<GUIText>().lineSpacing  = 0.9f;
                     GameObject.Find("GBtn02").GetComponent<GUIText>().material.color = KDB.Iro[0];
                     GameObject.Find("GBtn03").GetComponent<GUIText>().text    = string.Empty;
                     GameObject.Find("GBtn04").GetComponent<GUIText>().text    = string.Empty;
                     GameObject.Find("GBtn05").GetComponent<GUIText>().text    = "送信する";
                     GameObject.Find("GBtn06").GetComponent<GUIText>().text    = "送信しない";
                     CtrlSW  = 15;
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // 選択中画面に戻る
              if (EnterSW == 16 && EnterCnt >= KDB.KeyResponse) {
                     /* 街はずれ専用 */
                     if (UDB.Matagi.ID == 111) {
                            // UDB.Matagi.ID 111 additionally sets KDB.ResetSW before the return
                            // scene is loaded; the upload cancel and result exits repeat this
                            // pattern.
                            KDB.ResetSW = 1;
                     }
                     //	ＢＧＭを継続しない
                     KDB.BGMKeizoku = 0;

                     // Loads the scene recorded in UDB.Matagi.SceneName, MatiHazure01 when Start
                     // set the default.
                     Application.LoadLevel(UDB.Matagi.SceneName);
              }
              // ＢＧＭ選択
              if ( (EnterSW >= 21 && EnterSW <= 30) && EnterCnt >= KDB.KeyResponse) {
                     // The cell index is the page start plus the cell's place: EnterSW 21 to 30
                     // are the ten cells in row order, left then right. With yListPos 4 and
                     // EnterSW 23, entry 6 is played.
                     short wkPs = (short)(yListPos + EnterSW - 21);
                     // The entry is parsed and compared with 1 to 14 to pick KDB.BGM01 to
                     // KDB.BGM14; an ID outside that range keeps the current clip, which is still
                     // restarted below.
                     if (short.Parse(yListStr[wkPs]) == 1) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM01;
                     }
                     if (short.Parse(yListStr[wkPs]) == 2) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM02;
                     }
                     if (short.Parse(yListStr[wkPs]) == 3) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM03;
                     }
                     if (short.Parse(yListStr[wkPs]) == 4) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM04;
                     }
                     if (short.Parse(yListStr[wkPs]) == 5) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM05;
                     }
                     if (short.Parse(yListStr[wkPs]) == 6) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM06;
                     }
                     if (short.Parse(yListStr[wkPs]) == 7) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM07;
                     }
                     if (short.Parse(yListStr[wkPs]) == 8) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM08;
                     }
                     if (short.Parse(yListStr[wkPs]) == 9) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM09;
                     }
                     if (short.Parse(yListStr[wkPs]) == 10) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM10;
                     }
                     if (short.Parse(yListStr[wkPs]) == 11) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM11;
                     }
                     if (short.Parse(yListStr[wkPs]) == 12) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM12;
                     }
                     if (short.Parse(yListStr[wkPs]) == 13) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM13;
                     }
                     if (short.Parse(yListStr[wkPs]) == 14) {
                            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM14;
                     }
                     // BGMName is sent after the clip is replaced; the clip is then set to loop
                     // and Play restarts it from the beginning.
                     GameObject.Find("Script_Assist").SendMessage("BGMName");
                     GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().loop = true;
                     GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // ＢＧＭ選択を終了
              if (EnterSW == 31 && EnterCnt >= KDB.KeyResponse) {
                     // Leaving the BGM list: objects are reset and the list cleared, and GBtn02 is
                     // coloured KDB.Iro[4] again when yNotTbtSW is 1, keeping the monster entry
                     // disabled after the reset.
                     GameObject.Find("Script_Assist").SendMessage("ObjSetting",SendZero);
                     GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
                     if (yNotTbtSW == 1) {
                            GameObject.Find("GBtn02").GetComponent<GUIText>().material.color = KDB.Iro[4];
                     }
                     CtrlSW = 0;
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // モンスター図鑑選択
              if ( (EnterSW >= 41 && EnterSW <= 50) && EnterCnt >= KDB.KeyResponse) {
                     // 選んだモンスターのデータを表示する
                     short wkPs = (short)(yListPos + EnterSW - 41);
                     // Opening a monster: the ID and the current SvMnsGzo state are handed over
                     // through UDB.wkArea.wkAreaInt[0] and [1], which ObjSetting(1) can read
                     // during the synchronous SendMessage; both slots are cleared afterwards. The
                     // detail cursor starts at x -75, the position whose confirm code is 53, and
                     // SvMnsSID keeps the ID for page moves.
                     short wkSId = short.Parse(yListStr[wkPs]);
                     // *------*
                     // | 受渡 |
                     // *------*
                     UDB.wkArea.wkAreaInt[0] = wkSId;
                     UDB.wkArea.wkAreaInt[1] = SvMnsGzo;
                     GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
                     GameObject.Find("Script_Assist").SendMessage("ObjSetting",(short)1);
                     GameObject.Find("Cursor150").transform.position = new Vector3(-75, -268, -150);
                     GameObject.Find("Cursor150").layer= 9;
                     SvMnsSID = wkSId;
                     UDB.wkArea.wkAreaInt[0] = 0;
                     UDB.wkArea.wkAreaInt[1] = 0;

                     CtrlSW = 3;
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // モンスター図鑑を終了
              if (EnterSW == 51 && EnterCnt >= KDB.KeyResponse) {
                     GameObject.Find("Script_Assist").SendMessage("ObjSetting",SendZero);
                     GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");

                     CtrlSW = 0;
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // モンスター図鑑・観賞ページ移動 - - Δ
              if (EnterSW == 52 || EnterSW == 55) {
                     // Previous (52) or next (55) monster. The scan finds SvMnsSID's index and
                     // stops at the first empty entry; if not found wkMod stays -1. Example: list
                     // "5,8,12" showing 8 gives index 1, so 52 shows 5 and 55 shows 12; at 12, 55
                     // gives index 3, which is not less than yListLen 3, so the page stays.
                     if (EnterCnt >= KDB.KeyResponse) {
                            short wkPS = 0;
                            short wkMod = -1;
                            for (short i01=0 ; i01 < yListLen ; i01++) {
                                   if (yListStr[i01] == string.Empty) {
                                          wkMod = -1;
                                          break;
                                   }
                                   if (short.Parse(yListStr[i01]) == SvMnsSID) {
                                          wkMod = (short)i01;
                                          break;
                                   }
                            }
                            // ひとつ手前
                            if (EnterSW == 52) {
                                   wkPS = (short)(wkMod-1);
                            }
                            // ひとつ先
                            if (EnterSW == 55) {
                                   wkPS = (short)(wkMod+1);
                            }

                            // 未探索
                            if (EnterSW == 52 && wkPS <= -1) {
                                   // At either end the page stays and the queued action is
                                   // cleared.
                                   CtrlSW  = 3;
                                   EnterSW = 0;
                                   EnterCnt = 0;
                                   return ;
                            }
                            // 未探索
                            if (EnterSW == 55 && wkPS >= yListLen) {
                                   CtrlSW  = 3;
                                   EnterSW = 0;
                                   EnterCnt = 0;
                                   return ;
                            }

                            // ＢＧＭ：表示中の「満ち欠け状態」を引き継ぐ
                            UDB.wkArea.wkAreaInt[1] = SvMnsGzo;
                            // ひとつ手前のＩＤ
                            UDB.wkArea.wkAreaInt[0] = short.Parse(yListStr[wkPS]);
                            // SvMnsSID is updated so the next move and the return to the list
                            // start from the new monster.
                            SvMnsSID = short.Parse(yListStr[wkPS]);
                            GameObject.Find("Script_Assist").SendMessage("ObjSetting",(short)1);

                            UDB.wkArea.wkAreaInt[0] = 0;
                            EnterSW = 0;
                            EnterCnt = 0;
                     }
              }
              // モンスター図鑑・観賞ページ移動 満ち
              if (EnterSW == 53 && EnterCnt >= KDB.KeyResponse) {
                     // Toggles SvMnsGzo between 1 and 0 and redraws the same monster; the value
                     // read back after ObjSetting becomes the stored state, so whatever ObjSetting
                     // leaves in wkAreaInt[1] wins.
                     if (SvMnsGzo == 1) {
                            UDB.wkArea.wkAreaInt[1] = 0;
                     }
                     if (SvMnsGzo == 0) {
                            UDB.wkArea.wkAreaInt[1] = 1;
                     }
                     UDB.wkArea.wkAreaInt[0] = SvMnsSID;
                     GameObject.Find("Script_Assist").SendMessage("ObjSetting",(short)1);
                     SvMnsGzo = (short)UDB.wkArea.wkAreaInt[1];

                     UDB.wkArea.wkAreaInt[0] = 0;
                     UDB.wkArea.wkAreaInt[1] = 0;
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // モンスター図鑑・観賞から図鑑一覧表示に戻る
              if (EnterSW == 54 && EnterCnt >= KDB.KeyResponse) {
                     // Back from the detail page: the monster list is rebuilt from MonsDataCreate
                     // and the page containing SvMnsSID is searched for.
                     GameObject.Find("Script_Assist").SendMessage("ObjVisivble",(short)1);
                     GameObject.Find("Script_Assist").SendMessage("MonsDataCreate");
                     yListSnd = UDB.wkArea.wkAreaStr[0];
                     yListStr = yListSnd.Split(new char[] { ',' });
                     yListLen = (short)yListStr.Length;
                     yListPos = 0;
                     UDB.wkArea.wkAreaStr[0] = string.Empty;

                     // 表示中のモンスターが載っているページを探し、カーソルを合わせる
                     while (true) {
                            // Each pass checks the ten entries visible from yListPos and moves
                            // down one row (two entries) if the monster is not among them; the
                            // loop relies on SvMnsSID being in the rebuilt list and every checked
                            // entry being numeric. The cursor is placed from the offset: even
                            // offsets are the left column at x -150, odd ones the right at 140,
                            // and Y is 152 minus 80 per row, so offset 7 gives x 140, y 152 - 240
                            // = -88.
                            short wkFind = 0;
                            for (short i01 = yListPos ; i01 < yListPos + 10 ; i01++) {
                                   if (short.Parse(yListStr[i01]) == SvMnsSID) {
                                          short wkOfs = (short)(i01 - yListPos);
                                          float wkCsX = (wkOfs % 2 == 0) ? -150 : 140;
                                          float wkCsY = 152 - 80 * (wkOfs / 2);
                                          GameObject.Find("Cursor290").transform.position = new Vector3(wkCsX, wkCsY, -110);
                                          // 見つかったら終了
                                          wkFind = 1;
                                          break;
                                   }
                            }
                            if (wkFind == 1) {
                                   break;
                            }
                            // 次のページへ
                            yListPos = (short)(yListPos + 2);
                     }

                     // optSW 1 keeps the cursor placed by the search instead of resetting it to
                     // the first cell.
                     ItiranHyouReady("82," + yListPos + "," + yListSnd,1);

                     CtrlSW = 2;
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // 実績表示から戻る
              if (EnterSW == 56 && EnterCnt >= KDB.KeyResponse) {
                     // Leaving the achievement list back to the main menu.
                     GameObject.Find("Script_Assist").SendMessage("ObjSetting",SendZero);
                     GameObject.Find("Script_Assist").SendMessage("ObjVisivble",(short)2);
                     GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");

                     CtrlSW = 0;
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // 実績左右
              if ( EnterSW >= 61 && EnterSW <= 66 && EnterCnt >= KDB.KeyResponse) {
                     // Choosing an achievement row only moves the cursor and plays the sound in
                     // OnGUI; here the queued code is just cleared.
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // 送信を決定
              if (EnterSW >= 71 && EnterSW <= 72 && EnterCnt >= KDB.KeyResponse) {
                     if (EnterSW == 71) {
                            GameObject.Find("GBtn05").GetComponent<GUIText>().text = "しばらくお待ち下さい";
                            // Sets EnterSW 73 and starts the upload. If the save file is
                            // missing, EnterSW 73 is set with an error result instead.
                            CDBDataSosin();
                     }
                     // Cancel leaves the scene the same way as the main menu's return entry.
                     if (EnterSW == 72) {
                            /* 街はずれ専用 */
                            if (UDB.Matagi.ID == 111) {
                                   KDB.ResetSW = 1;
                            }
                            //	ＢＧＭを継続しない
                            KDB.BGMKeizoku = 0;

                            Application.LoadLevel(UDB.Matagi.SceneName);
                     }
              }
              // 送信結果
              if (EnterSW == 73 && StrGet != string.Empty) {
                     // Runs as soon as the coroutine writes StrGet, with no EnterCnt wait.
                     // Cursor350 is moved to z 200 and ErrPoint to z -200, because OnGUI on screen
                     // 16 uses only a cursor with negative z. The second line of the return
                     // message is added only for the MatiHazure01 and Title01 return scenes.
                     string result = "画面をタップ（クリック）すると" + '\n';
                     if (UDB.Matagi.SceneName == "MatiHazure01") {
                            result += "　　［街はずれ］に戻ります　　";
                     }
                     if (UDB.Matagi.SceneName == "Title01") {
                            result += "　　［タイトル］に戻ります　　";
                     }

                     GameObject.Find("Cursor350").transform.position = new Vector3(0,0,200);
                     GameObject.Find("ErrPoint").transform.position = new Vector3(0,-265,-200);
                     GameObject.Find("ErrPoint").layer= 0;
                     // On "ok" the keyword that was sent is shown in GBtn04; "ng" and the two
                     // error codes show their own two-line messages.
                     if (StrGet == "ok") {
                            GameObject.Find("NameCube").transform.position = new Vector3(-180,40,200);
                            GameObject.Find("GBtn04").GetComponent<GUIText>().material.color = KDB.Iro[0];
                            GameObject.Find("GBtn04").GetComponent<GUIText>().text = "keyword:" + wkPushAr;
                            GameObject.Find("GBtn05").GetComponent<GUIText>().text = "正常に送信されました";
                            GameObject.Find("GBtn06").GetComponent<GUIText>().text = result;
                     }
                     if (StrGet == "ng") {
                            GameObject.Find("GBtn05").GetComponent<GUIText>().lineSpacing  = 0.8f;
                            GameObject.Find("GBtn05").GetComponent<GUIText>().text    = "　　　送信に失敗しました　　　" + '\n' + "パスワードは半角大文字８桁です";
                            GameObject.Find("GBtn06").GetComponent<GUIText>().text = result;
                     }
                     if (StrGet == "er" || StrGet == "ti") {
                            GameObject.Find("GBtn05").GetComponent<GUIText>().lineSpacing  = 0.8f;
                            GameObject.Find("GBtn05").GetComponent<GUIText>().text    = " エラーが発生しました " + '\n' + "通信環境をご確認ください";
                            GameObject.Find("GBtn06").GetComponent<GUIText>().text = result;
                     }
                     // CtrlSW 15番操作からエラーメッセージへ
                     CtrlSW = 16;
                     EnterSW = 0;
                     EnterCnt = 0;
              }
              // 送信結果に反応
              if (EnterSW == 74 && EnterCnt >= KDB.KeyResponse) {
                     /* 街はずれ専用 */
                     if (UDB.Matagi.ID == 111) {
                            // Reached from input on the result screen, which queues 74 and leaves
                            // like the other exits.
                            KDB.ResetSW = 1;
                     }
                     //	ＢＧＭを継続しない
                     KDB.BGMKeizoku = 0;

                     Application.LoadLevel(UDB.Matagi.SceneName);
              }
              // プライバシーポリシー
              if (EnterSW == 7001 && EnterCnt >= KDB.KeyResponse) {
                     // プライバシーポリシーを表示していない
                     if (KDB.LDBData14 != 1) {
                            // The privacy dialog opens only when KDB.LDBData14 is not 1: the six
                            // menu texts are hidden, the PrivacyPolicy prefab is instantiated from
                            // Resources and CPrivacy.PPDisplay(14) fills it, after which OnGUI
                            // passes input to CPrivacy while CtrlSW is 7001. Otherwise the upload
                            // form is queued directly, and since EnterCnt is 0 it waits the usual
                            // KeyResponse count again.
                            string [] wkTitle = new string[] { "GBtn01","GBtn02","GBtn03","GBtn04","GBtn05","GBtn06" };
                            for (short i01=0; i01 < wkTitle.Length; i01++) {
                                   GameObject.Find(wkTitle[i01]).GetComponent<GUIText>().enabled = false;
                            }
                            if (UDB.DebugSW) {
                                   print("Privacy-Policy-Object Instantiate!!");
                            }
                            GameObject PrivObj = Instantiate(Resources.Load("PrivacyPolicy",typeof(GameObject))) as GameObject;
                            GameObject.Find("ScriptPP").GetComponent<CPrivacy>().PPDisplay(14);
                            CtrlSW = 7001;
                            EnterSW = 0;
                            EnterCnt = 0;
                     }
                     else {
                            EnterSW = 15;
                            EnterCnt = 0;
                     }
              }
       }

       /// <summary>
       /// Unity may call OnGUI several times per frame, once per GUI event, and GUI.Button reports
       /// a click only on the event where the mouse is released, so every button test runs on each
       /// call. The method draws cursor blink and the keyword field, then stops while an action is
       /// queued; otherwise it gathers one input code in wkPush from on-screen keys, keyboard,
       /// screen buttons, wheel, swipes and the P key, and finally handles that code, usually
       /// returning after the first matching group.
       /// </summary>
       void OnGUI() {

              // ヘルプを表示している
              if (KDB.HelpDispSW) {
                     return;
              }

              // ヘルプ用キー座標赤点
              CPositionSet.HelpYudoTenmetu();


              CPositionSet.KeyImgDisp(88);
              short wkPush = 0;
              short wkMthSW = 0;

              // The cursor that blinks and that key movement uses is chosen per screen: Cursor350
              // by default, otherwise a screen's cursor object only if its z is negative, and when
              // two qualify the later check wins, so Cursor580 on the back button beats Cursor290
              // in the lists. Elsewhere a cursor is hidden by giving it a positive z.
              GameObject wkCsrObj = GameObject.Find("Cursor350");
              Vector3 wkPos = wkCsrObj.transform.position;
              if (CtrlSW == 1) {
                     // 塾カーソル．Ｙ座標は152f
                     if (GameObject.Find("Cursor290").transform.position.z < 0) {
                            wkCsrObj = GameObject.Find("Cursor290");
                     }
                     // 戻る
                     if (GameObject.Find("Cursor580").transform.position.z < 0) {
                            wkCsrObj = GameObject.Find("Cursor580");
                     }
              }
              if (CtrlSW == 2) {
                     // 図鑑カーソル．Ｙ座標は152f
                     if (GameObject.Find("Cursor290").transform.position.z < 0) {
                            wkCsrObj = GameObject.Find("Cursor290");
                     }
                     // 戻る
                     if (GameObject.Find("Cursor580").transform.position.z < 0) {
                            wkCsrObj = GameObject.Find("Cursor580");
                     }
              }
              if (CtrlSW == 3) {
                     // 観賞カーソル
                     if (GameObject.Find("Cursor150").transform.position.z < 0) {
                            wkCsrObj = GameObject.Find("Cursor150");
                     }
              }
              if (CtrlSW == 4) {
                     // 実績カーソル．Ｙ座標は232f
                     if (GameObject.Find("Cursor580").transform.position.z < 0) {
                            wkCsrObj = GameObject.Find("Cursor580");
                     }
              }
              if (CtrlSW == 15) {
                     if (GameObject.Find("Cursor350").transform.position.z < 0) {
                            wkCsrObj = GameObject.Find("Cursor350");
                     }
              }
              if (CtrlSW == 16) {
                     if (GameObject.Find("ErrPoint").transform.position.z < 0) {
                            wkCsrObj = GameObject.Find("ErrPoint");
                     }
              }
              if (CtrlSW == 7001) {
                     if (GameObject.Find("PPCsr").transform.position.z < 0) {
                            wkCsrObj = GameObject.Find("PPCsr");
                     }
              }
              if (CtrlSW == -999) {
                     wkCsrObj = GameObject.Find("QuitCursor");
              }
              // wkPos is a copy, so movement code changes it and then writes it back to the
              // transform explicitly.
              wkPos = wkCsrObj.transform.position;

              CPositionSet.Tenmetu(wkCsrObj);


              //////////////////////////////////////////////////////////////////////////
              // 送信ネーム問い合わせ
              //////////////////////////////////////////////////////////////////////////
              if (CtrlSW == 15 && ErrorSW == 0) {
                     // The keyword field is drawn before the queued-action return so it stays on
                     // screen during waits; its control name is used by the focus checks below.
                     GUI.SetNextControlName("wkName");
                     wkPushAr = GUI.TextField( new Rect(BPnm1p[4], BPnm1p[5], BPnm1p[6], BPnm1p[7]) , wkPushAr , 10,NonSty );
              }

              // ボタンを押して決められた回数待つ
              if ( EnterSW >= 1 ) {
                     // While an action is queued each call only counts toward KDB.KeyResponse, so
                     // no input is read until Update clears EnterSW.
                     EnterCnt++;
                     return ;
              }

              // キーボード処理移動へ
              if (KDB.KDB02CtrlBtn.Pkey[4] == 0) {
                     // A P-key rectangle with x 0 makes the key image positions be computed again
                     // before the key buttons are drawn.
                     CPositionSet.KeyImagePositionSetting();
              }
              // On-screen key buttons give the same codes as the keyboard: 1 to 4 for the arrows,
              // 5 confirm, 6 cancel, 7 for Rkey and 9 for Manu. Each press also shows the key
              // image; when more than one fires, the last assignment wins.
              if ( GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]), string.Empty,NonSty) ) {
                     wkPush = 1;
                     CPositionSet.KeyImgDisp(1);
              }
              if ( GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]), string.Empty,NonSty) ) {
                     wkPush = 2;
                     CPositionSet.KeyImgDisp(2);
              }
              if ( GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]), string.Empty,NonSty) ) {
                     wkPush = 3;
                     CPositionSet.KeyImgDisp(3);
              }
              if ( GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]), string.Empty,NonSty) ) {
                     wkPush = 4;
                     CPositionSet.KeyImgDisp(4);
              }
              if ( GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]), string.Empty,NonSty) ) {
                     wkPush = 5;
                     CPositionSet.KeyImgDisp(5);
              }
              if ( GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]), string.Empty,NonSty) ) {
                     wkPush = 6;
                     CPositionSet.KeyImgDisp(6);
              }
              if ( GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]), string.Empty,NonSty) ) {
                     wkPush = 7;
                     CPositionSet.KeyImgDisp(7);
              }
              if ( GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]), string.Empty,NonSty)) {
                     wkPush = 9;
                     CPositionSet.KeyImgDisp(9);
              }
              // キーボードを触ったら、他のキータッチは無効
              if (ErrorSW != 1 && Inkey != 0) {
                     // Keyboard and pad input stored by Update replaces any on-screen key pressed
                     // in the same call and is consumed here.
                     wkPush = Inkey;
                     Inkey = 0;
              }
              if (ErrorSW == 1 && Inkey != 0) {
                     wkPush = 999;
                     Inkey = 0;
              }

              // Main menu buttons map to codes 11, 12, 13, 14, 7001 and 16 in row order; the
              // reaction block further down checks that the chosen entry is not disabled.
              if ( CtrlSW == 0 && ErrorSW == 0) {
                     if ( GUI.Button(new Rect(Btn01T[4], Btn01T[5], Btn01T[6], Btn01T[7]), string.Empty,NonSty) ) {
                            wkPush = 11;
                     }
                     if ( GUI.Button(new Rect(Btn02T[4], Btn02T[5], Btn02T[6], Btn02T[7]), string.Empty,NonSty) ) {
                            wkPush = 12;
                     }
                     if ( GUI.Button(new Rect(Btn03T[4], Btn03T[5], Btn03T[6], Btn03T[7]), string.Empty,NonSty) ) {
                            wkPush = 13;
                     }
                     if ( GUI.Button(new Rect(Btn04T[4], Btn04T[5], Btn04T[6], Btn04T[7]), string.Empty,NonSty) ) {
                            wkPush = 14;
                     }
                     if ( GUI.Button(new Rect(Btn05T[4], Btn05T[5], Btn05T[6], Btn05T[7]), string.Empty,NonSty) ) {
                            wkPush = 7001;
                     }
                     if ( GUI.Button(new Rect(Btn06T[4], Btn06T[5], Btn06T[6], Btn06T[7]), string.Empty,NonSty) ) {
                            wkPush = 16;
                     }
              }

              //////////////////////////////////////////////////////////////////////////
              // リスト記号選択・ＢＧＭ選択
              //////////////////////////////////////////////////////////////////////////
              if (CtrlSW == 1 && ErrorSW == 0) {
                     // wkMthSW 2 marks a two-column list showing ten entries and paging by a row
                     // of two; 1 marks the six-row achievement list paging by one; 0 means no
                     // list. With a mouse the cell buttons are always active, while on touch
                     // devices they are active only when the whole list fits one page, and longer
                     // lists rely on the swipe section's release test.
                     wkMthSW = 2;
                     // マウスはスワイプしによる選択を受付けない
                     if (mouseSW || (!mouseSW && yListLen <= 10) ) {
                            // A wheel total of at least 0.2 acts like the up key and one of at
                            // most -0.2 like the down key; both reset the totals.
                            if (InpWhlUpDw >= 0.2f) {
                                   wkPush = 1;
                                   InpWhl = 0;
                                   InpWhlUpDw = 0;
                            }
                            if (InpWhlUpDw <= -0.2f) {
                                   wkPush = 2;
                                   InpWhl = 0;
                                   InpWhlUpDw = 0;
                            }
                            // Cell codes 21 to 30 run row by row, left cell then right; the
                            // confirm codes in the keyboard section use the same order, and Update
                            // turns them into list indices.
                            if ( GUI.Button(new Rect(BLsb1L[4], BLsb1L[5], BLsb1L[6], BLsb1L[7]), string.Empty,NonSty) ) {
                                   wkPush = 21;
                            }
                            if ( GUI.Button(new Rect(BLsb1R[4], BLsb1R[5], BLsb1R[6], BLsb1R[7]), string.Empty,NonSty) ) {
                                   wkPush = 22;
                            }
                            if ( GUI.Button(new Rect(BLsb2L[4], BLsb2L[5], BLsb2L[6], BLsb2L[7]), string.Empty,NonSty) ) {
                                   wkPush = 23;
                            }
                            if ( GUI.Button(new Rect(BLsb2R[4], BLsb2R[5], BLsb2R[6], BLsb2R[7]), string.Empty,NonSty) ) {
                                   wkPush = 24;
                            }
                            if ( GUI.Button(new Rect(BLsb3L[4], BLsb3L[5], BLsb3L[6], BLsb3L[7]), string.Empty,NonSty) ) {
                                   wkPush = 25;
                            }
                            if ( GUI.Button(new Rect(BLsb3R[4], BLsb3R[5], BLsb3R[6], BLsb3R[7]), string.Empty,NonSty) ) {
                                   wkPush = 26;
                            }
                            if ( GUI.Button(new Rect(BLsb4L[4], BLsb4L[5], BLsb4L[6], BLsb4L[7]), string.Empty,NonSty) ) {
                                   wkPush = 27;
                            }
                            if ( GUI.Button(new Rect(BLsb4R[4], BLsb4R[5], BLsb4R[6], BLsb4R[7]), string.Empty,NonSty) ) {
                                   wkPush = 28;
                            }
                            if ( GUI.Button(new Rect(BLsb5L[4], BLsb5L[5], BLsb5L[6], BLsb5L[7]), string.Empty,NonSty) ) {
                                   wkPush = 29;
                            }
                            if ( GUI.Button(new Rect(BLsb5R[4], BLsb5R[5], BLsb5R[6], BLsb5R[7]), string.Empty,NonSty) ) {
                                   wkPush = 30;
                            }
                     }
                     // The back button works on every device and queues 31.
                     if ( GUI.Button(new Rect(BLstRt[4], BLstRt[5], BLstRt[6], BLstRt[7]), string.Empty,NonSty) ) {
                            wkPush = 31;
                     }
              }
              if (CtrlSW == 2 && ErrorSW == 0) {
                     wkMthSW = 2;
                     // マウスはスワイプしによる選択を受付けない
                     if (mouseSW || (!mouseSW && yListLen <= 10) ) {
                            if (InpWhlUpDw >= 0.2f) {
                                   wkPush = 1;
                                   InpWhl = 0;
                                   InpWhlUpDw = 0;
                            }
                            if (InpWhlUpDw <= -0.2f) {
                                   wkPush = 2;
                                   InpWhl = 0;
                                   InpWhlUpDw = 0;
                            }
                            // Codes 41 to 50 follow the same cell order as the BGM list.
                            if ( GUI.Button(new Rect(BLsb1L[4], BLsb1L[5], BLsb1L[6], BLsb1L[7]), string.Empty,NonSty) ) {
                                   wkPush = 41;
                            }
                            if ( GUI.Button(new Rect(BLsb1R[4], BLsb1R[5], BLsb1R[6], BLsb1R[7]), string.Empty,NonSty) ) {
                                   wkPush = 42;
                            }
                            if ( GUI.Button(new Rect(BLsb2L[4], BLsb2L[5], BLsb2L[6], BLsb2L[7]), string.Empty,NonSty) ) {
                                   wkPush = 43;
                            }
                            if ( GUI.Button(new Rect(BLsb2R[4], BLsb2R[5], BLsb2R[6], BLsb2R[7]), string.Empty,NonSty) ) {
                                   wkPush = 44;
                            }
                            if ( GUI.Button(new Rect(BLsb3L[4], BLsb3L[5], BLsb3L[6], BLsb3L[7]), string.Empty,NonSty) ) {
                                   wkPush = 45;
                            }
                            if ( GUI.Button(new Rect(BLsb3R[4], BLsb3R[5], BLsb3R[6], BLsb3R[7]), string.Empty,NonSty) ) {
                                   wkPush = 46;
                            }
                            if ( GUI.Button(new Rect(BLsb4L[4], BLsb4L[5], BLsb4L[6], BLsb4L[7]), string.Empty,NonSty) ) {
                                   wkPush = 47;
                            }
                            if ( GUI.Button(new Rect(BLsb4R[4], BLsb4R[5], BLsb4R[6], BLsb4R[7]), string.Empty,NonSty) ) {
                                   wkPush = 48;
                            }
                            if ( GUI.Button(new Rect(BLsb5L[4], BLsb5L[5], BLsb5L[6], BLsb5L[7]), string.Empty,NonSty) ) {
                                   wkPush = 49;
                            }
                            if ( GUI.Button(new Rect(BLsb5R[4], BLsb5R[5], BLsb5R[6], BLsb5R[7]), string.Empty,NonSty) ) {
                                   wkPush = 50;
                            }
                     }
                     if ( GUI.Button(new Rect(BLstRt[4], BLstRt[5], BLstRt[6], BLstRt[7]), string.Empty,NonSty) ) {
                            wkPush = 51;
                     }
              }
              if (CtrlSW == 3 && ErrorSW == 0) {
                     // Detail page buttons: 52 previous, 53 the state toggle, 54 back to the list,
                     // 55 next. The large BtnZ9T area also gives 53.
                     if ( GUI.Button(new Rect(BtnZ1T[4], BtnZ1T[5], BtnZ1T[6], BtnZ1T[7]), string.Empty,NonSty) ) {
                            wkPush = 52;
                     }
                     if ( GUI.Button(new Rect(BtnZ2T[4], BtnZ2T[5], BtnZ2T[6], BtnZ2T[7]), string.Empty,NonSty) ) {
                            wkPush = 53;
                     }
                     if ( GUI.Button(new Rect(BtnZ9T[4], BtnZ9T[5], BtnZ9T[6], BtnZ9T[7]), string.Empty,NonSty) ) {
                            wkPush = 53;
                     }
                     if ( GUI.Button(new Rect(BtnZ3T[4], BtnZ3T[5], BtnZ3T[6], BtnZ3T[7]), string.Empty,NonSty) ) {
                            wkPush = 54;
                     }
                     if ( GUI.Button(new Rect(BtnZ4T[4], BtnZ4T[5], BtnZ4T[6], BtnZ4T[7]), string.Empty,NonSty) ) {
                            wkPush = 55;
                     }
              }
              if (CtrlSW == 4 && ErrorSW == 0) {
                     // Single-column rows 61 to 66 from top to bottom, with a six-entry page limit
                     // for touch.
                     wkMthSW = 1;
                     // マウスはスワイプしによる選択を受付けない
                     if (mouseSW || (!mouseSW && yListLen <= 6) ) {
                            if (InpWhlUpDw >= 0.2f) {
                                   wkPush = 1;
                                   InpWhl = 0;
                                   InpWhlUpDw = 0;
                            }
                            if (InpWhlUpDw <= -0.2f) {
                                   wkPush = 2;
                                   InpWhl = 0;
                                   InpWhlUpDw = 0;
                            }
                            if ( GUI.Button(new Rect(BLst01[4], BLst01[5], BLst01[6], BLst01[7]), string.Empty,NonSty) ) {
                                   wkPush = 61;
                            }
                            if ( GUI.Button(new Rect(BLst02[4], BLst02[5], BLst02[6], BLst02[7]), string.Empty,NonSty) ) {
                                   wkPush = 62;
                            }
                            if ( GUI.Button(new Rect(BLst03[4], BLst03[5], BLst03[6], BLst03[7]), string.Empty,NonSty) ) {
                                   wkPush = 63;
                            }
                            if ( GUI.Button(new Rect(BLst04[4], BLst04[5], BLst04[6], BLst04[7]), string.Empty,NonSty) ) {
                                   wkPush = 64;
                            }
                            if ( GUI.Button(new Rect(BLst05[4], BLst05[5], BLst05[6], BLst05[7]), string.Empty,NonSty) ) {
                                   wkPush = 65;
                            }
                            if ( GUI.Button(new Rect(BLst06[4], BLst06[5], BLst06[6], BLst06[7]), string.Empty,NonSty) ) {
                                   wkPush = 66;
                            }
                     }
                     if ( GUI.Button(new Rect(BLstRt[4], BLstRt[5], BLstRt[6], BLstRt[7]), string.Empty,NonSty) ) {
                            wkPush = 56;
                     }
              }
              //////////////////////////////////////////////////////////////////////////
              // データ送信
              //////////////////////////////////////////////////////////////////////////
              if (CtrlSW == 15 && ErrorSW == 0) {
                     // Reset every pass, then set by EnterHanbetu when the field contains a line
                     // feed.
                     wkPushE = 0;
                     // Named controls let focus move between the keyword field, the send button
                     // and the cancel button.
                     GUI.SetNextControlName("wkKetei");
                     if ( GUI.Button(new Rect(Btn05T[4], Btn05T[5], Btn05T[6], Btn05T[7]), string.Empty,NonSty) ) {
                            wkPush = 71;
                     }
                     GUI.SetNextControlName("wkCance");
                     if ( GUI.Button(new Rect(Btn06T[4], Btn06T[5], Btn06T[6], Btn06T[7]), string.Empty,NonSty) ) {
                            wkPush = 72;
                     }

                     // With the keyword field focused, Escape, Home, Menu or a cancel input moves
                     // focus to the cancel button, clears the text and forces input code 6, which
                     // the cancel handler turns into EnterSW 72 and leaving the scene.
                     if (GUI.GetNameOfFocusedControl() == "wkName") {
                            if (Event.current.keyCode == KeyCode.Escape || Event.current.keyCode == KeyCode.Home || Event.current.keyCode == KeyCode.Menu || wkPush == 6) {
                                   GUI.FocusControl("wkCance");
                                   GameObject.Find("Cursor350").transform.position = new Vector3(90, 60, -140);
                                   wkPushAr = string.Empty;
                                   wkPush = 6;
                            }
                     }

                     // On the form's first pass the keyword field gets focus and Cursor350 is
                     // pushed to z 100, away from the buttons.
                     if (wkFocus == 0) {
                            GUI.FocusControl("wkName");
                            GameObject.Find("Cursor350").transform.position = new Vector3(-90, 60, 100);
                            wkFocus = 1;
                     }

                     // エンターの半角判別
                     EnterHanbetu();
                     // A line feed typed into the field acts as a submit: focus goes to the send
                     // button, Cursor350 moves to the send row at y -140, and the keyword is
                     // normalised to eight characters.
                     if ( wkPushE == 1) {
                            GUI.FocusControl("wkKetei");
                            GameObject.Find("Cursor350").transform.position = new Vector3(0, -140, -140);
                            // 入れすぎ無しに
                            if (wkPushAr.Length >= 9) {
                                   // Length is forced to exactly eight: "ABCDEFGHIJ" becomes
                                   // "ABCDEFGH" and "ABC" becomes "ABC" followed by five X
                                   // characters.
                                   wkPushAr = wkPushAr.Substring(0, 8);
                            }
                            // 未入力はダミー文字列
                            if (wkPushAr.Length <= 7) {
                                   wkPushAr = (wkPushAr + "XXXXXXXX").Substring(0, 8);
                            }
                     }
                     // The same normalisation runs when the send button is pressed.
                     if ( wkPush == 71) {
                            // 入れすぎ無しに
                            if (wkPushAr.Length >= 9) {
                                   wkPushAr = wkPushAr.Substring(0, 8);
                            }
                            // 未入力はダミー文字列
                            if (wkPushAr.Length <= 7) {
                                   wkPushAr = (wkPushAr + "XXXXXXXX").Substring(0, 8);
                            }
                     }
                     // While the field still has focus the cursor is kept at z 300, away from the
                     // buttons.
                     if (GUI.GetNameOfFocusedControl() == "wkName") {
                            GameObject.Find("Cursor350").transform.position = new Vector3(0, -140, 300);
                     }
              }
              //////////////////////////////////////////////////////////////////////////
              // エラーが発生した場合
              //////////////////////////////////////////////////////////////////////////
              if (CtrlSW == 16 && ErrorSW == 0) {
                     // On the result screen a tap or click anywhere, or any input code, queues 74
                     // and returns.
                     if ( GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty,NonSty) ) {
                            EnterSW = 74;
                            return;
                     }
                     if (wkPush != 0) {
                            EnterSW = 74;
                            return;
                     }
              }
              if (CtrlSW == 7001 && ErrorSW == 0) {
                     // CPrivacy reports the name of the object hit by its raycast; PPBtn1 to
                     // PPBtn5 map to codes 7011 to 7015 and no hit to 0. PPInCmdProc receives that
                     // code with the current CtrlSW and returns the next screen code.
                     string wkHit = GameObject.Find("ScriptPP").GetComponent<CPrivacy>().PPRaycastRtn();
                     int wkNo = 0;
                     if (wkHit == "PPBtn1") {
                            wkNo = 7011;
                     }
                     if (wkHit == "PPBtn2") {
                            wkNo = 7012;
                     }
                     if (wkHit == "PPBtn3") {
                            wkNo = 7013;
                     }
                     if (wkHit == "PPBtn4") {
                            wkNo = 7014;
                     }
                     if (wkHit == "PPBtn5") {
                            wkNo = 7015;
                     }
                     CtrlSW = (short)GameObject.Find("ScriptPP").GetComponent<CPrivacy>().PPInCmdProc(wkNo,CtrlSW,14);
                     // 開始として、ダイアログ画面に遷移
                     if (CtrlSW != 7001) {
                            // Leaving the dialog shows the six menu texts again. A result of 0
                            // queues the upload form with EnterCnt 9999, so Update builds it on
                            // its next frame without the usual wait; -7001 returns to the main
                            // menu with nothing queued.
                            string [] wkInv = new string[] { "GBtn01","GBtn02","GBtn03","GBtn04","GBtn05","GBtn06" };
                            for (short i01=0; i01 < wkInv.Length; i01++) {
                                   GameObject.Find(wkInv[i01]).GetComponent<GUIText>().enabled = true;
                            }
                            if (CtrlSW == 0) {
                                   EnterSW = 15;
                                   EnterCnt = 9999;
                            }
                            // 値が不正
                            if (CtrlSW == -7001) {
                                   CtrlSW  = 0;
                                   EnterSW = 0;
                                   EnterCnt = 0;
                            }
                     }
              }

              //////////////////////////////////////////////////////////////////////////
              // ゲーム終了ダイアログ
              //////////////////////////////////////////////////////////////////////////
              if (CtrlSW == -999) {
                     // After a choice each pass only counts QuitEntCnt up for Update's wait.
                     if(KDB.QuitEntSW >= 1) {
                            KDB.QuitEntCnt++;
                            return ;
                     }

                     // ゲーム終了を選択（はい、いいえ）
                     if ( GUI.Button(new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), string.Empty,NonSty) ) {
                            // The yes and no buttons use rectangles from KDB.EndYs and KDB.EndNo.
                            KDB.QuitEntSW = 1;
                     }
                     if ( GUI.Button(new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), string.Empty,NonSty) ) {
                            KDB.QuitEntSW = 2;
                     }

                     // QuitCursor sits at x -120 for yes and 120 for no. Left or right negates x
                     // to swap sides, confirm picks the side the cursor is on, and cancel always
                     // picks no. Example: cursor at -120 and right pressed gives 120; confirm
                     // there sets QuitEntSW 2.
                     if (wkPush != 0) {
                            float wkQusX = GameObject.Find("QuitCursor").transform.position.x;
                            if (wkPush == 3 || wkPush == 4) {
                                   wkQusX = wkQusX * -1;
                            }

                            if (wkPush == 3 || wkPush == 4) {
                                   GameObject.Find("SEPlayer").SendMessage("SE03Play");
                            }
                            // マウスはカーソルを親クリックでゲームの終了は意図的
                            if (wkPush == 5 && wkQusX == -120) {
                                   KDB.QuitEntSW = 1;
                            }
                            if (wkPush == 5 && wkQusX ==  120) {
                                   KDB.QuitEntSW = 2;
                            }
                            if (wkPush == 6 && wkQusX == -120) {
                                   KDB.QuitEntSW = 2;
                            }
                            if (wkPush == 6 && wkQusX ==  120) {
                                   // 終了ダイアログ直前まで戻る
                                   KDB.QuitEntSW = 2;
                            }
                            GameObject.Find("QuitCursor").transform.position = new Vector3(wkQusX, -25, -120);
                     }

                     // はい
                     if (KDB.QuitEntSW == 1) {
                            // After a choice the cursor snaps to it and the confirm sound plays,
                            // or the cancel sound when the input was 6.
                            GameObject.Find("QuitCursor").transform.position = new Vector3(-120, -25, -120);
                     }
                     // いいえ
                     if (KDB.QuitEntSW == 2) {
                            GameObject.Find("QuitCursor").transform.position = new Vector3( 120, -25, -120);
                     }

                     if (KDB.QuitEntSW >= 1 && wkPush != 6) {
                            GameObject.Find("SEPlayer").SendMessage("SE01Play");
                     }

                     if (KDB.QuitEntSW >= 1 && wkPush == 6) {
                            GameObject.Find("SEPlayer").SendMessage("SE02Play");
                     }

                     // The quit dialog always returns, so nothing below runs while it is open.
                     return ;
              }

              // ページ送り中殺し
              if (wkMthSW == 0 && InpWhlUpDw != 0) {
                     // On screens without a list the wheel total is dropped each pass.
                     InpWhl = 0;
                     InpWhlUpDw = 0;
              }

              //////////////////////////////////////////////////////////////////////////
              // マウス・指スワイプ処理
              //////////////////////////////////////////////////////////////////////////
              if ((wkMthSW == 1 && yListLen > 6) || (wkMthSW == 2 && yListLen > 10) ) {

                     // Swipe scrolling applies only when the list is longer than one page, more
                     // than six rows for achievements or ten entries for the two-column lists. The
                     // start index is saved so the list is redrawn only when a swipe moves it; the
                     // scroll step is an eighth of the screen height, 90 pixels on a 720-pixel
                     // screen.
                     short BckYLP = yListPos;
                     // ボタンの頭は、スワイプ基準
                     short yBtWh = (short)(Screen.height / 8);
                     // 上のボタン選択時のボタン移動
                     float InpMsX = 0;
                     // InpMsX and InpMsY stay 0 except on a touch release inside the swipe area,
                     // where they record the release point for the row test.
                     float InpMsY = 0;

                     // 指スワイプ
                     if (!mouseSW && Input.touchCount > 0) {

                            // GetTouch(0) is read only while a touch is present. Touch Y is
                            // flipped to GUI coordinates (origin top-left) so it matches the
                            // button rectangles.
                            Vector2 inPos01 = Input.GetTouch(0).position;
                            inPos01.y = Screen.height - inPos01.y;
                            // Only touches inside the swipe rectangle CllSLD count, using its
                            // indices 4 to 7.
                            if ( CllSLD[4] <= inPos01.x && CllSLD[4]+CllSLD[6] >= inPos01.x  && CllSLD[5] <= inPos01.y && CllSLD[5]+CllSLD[7] >= inPos01.y) {

                                   // タップ開始
                                   if (Input.touchCount > 0) {
                                          if (Input.GetTouch(0).phase == TouchPhase.Began) {
                                                 // A new touch sets anchor and pointer to the same Y
                                                 // and clears yMoveSw.
                                                 ySyuten = inPos01.y;
                                                 ySiten = inPos01.y;
                                                 yMoveSw = 0;
                                          }
                                   }
                                   // スワイプ中
                                   if (Input.touchCount > 0) {
                                          if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                                                 ySyuten = inPos01.y;
                                          }
                                   }
                                   // タップ終了
                                   if (Input.touchCount > 0) {
                                          if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                                                 // Release resets anchor and pointer so no further
                                                 // scrolling happens, and records the release point.
                                                 ySyuten = 0;
                                                 ySiten = 0;
                                                 InpMsX = inPos01.x;
                                                 InpMsY = inPos01.y;
                                          }
                                   }
                            }
                     }
                     // マウススワイプ
                     if(mouseSW) {
                            // The mouse has no area check: pressing sets the anchor and holding
                            // updates the pointer. After release both keep their last values, so
                            // any distance left over still scrolls until it is at most one step.
                            Vector2 inPos02 = Input.mousePosition;
                            inPos02.y = Screen.height - inPos02.y;

                            if(Input.GetMouseButtonDown(0)) {
                                   ySiten = inPos02.y;
                            }
                            if(Input.GetMouseButton(0)) {
                                   ySyuten = inPos02.y;
                            }
                     }

                     // スワイプ中
                     if (ySiten > ySyuten) {
                            // A pointer above the anchor, at smaller GUI Y, means a drag upward,
                            // which moves the start index forward. One step is taken per pass and
                            // the anchor follows by one step, so a 200-pixel drag with a 90-pixel
                            // step scrolls twice and leaves 20 pixels.
                            yMoveByo = ySiten - ySyuten;
                            // 下に動かしたい
                            if (yMoveByo > yBtWh) {
                                   // 一覧２行ある
                                   if (wkMthSW == 1) {
                                          yListPos++;
                                   }
                                   if (wkMthSW == 2) {
                                          yListPos = (short)(yListPos + 2);
                                   }
                                   ySiten = ySiten - yBtWh;
                                   yMoveSw = 1;
                            }
                     }
                     // スワイプ中
                     if (ySiten <= ySyuten) {
                            // A drag downward moves the start index back under the same step rule.
                            yMoveByo = ySyuten - ySiten;
                            // 上に動かしたい
                            if (yMoveByo > yBtWh) {
                                   // 一覧２行ある
                                   if (wkMthSW == 1) {
                                          yListPos--;
                                   }
                                   if (wkMthSW == 2) {
                                          yListPos = (short)(yListPos - 2);
                                   }
                                   ySiten = ySiten + yBtWh;
                                   yMoveSw = 1;
                            }
                     }

                     // The start index is clamped to 0 and to the last full page: for a two-column
                     // list of 23 entries the largest start is 13, showing entries 13 to 22. The
                     // list is then redrawn with the type that matches the screen.
                     if (yListPos != BckYLP) {

                            // 表示
                            string wkPS = string.Empty;

                            // 一覧から戻る／実績から戻る
                            if (wkMthSW == 1 && yListPos < 0) {
                                   yListPos = 0;
                            }
                            if (wkMthSW == 2 && yListPos < 0) {
                                   yListPos = 0;
                            }

                            // 一覧から戻る／実績から戻る
                            if (wkMthSW == 1 && yListPos > yListLen - 6) {
                                   yListPos = (short)(yListLen - 6);
                            }
                            if (wkMthSW == 2 && yListPos > yListLen - 10) {
                                   yListPos = (short)(yListLen - 10);
                            }

                            if (CtrlSW == 1) {
                                   wkPS = "81," + yListPos + "," + yListSnd;
                            }
                            if (CtrlSW == 2) {
                                   wkPS = "82," + yListPos + "," + yListSnd;
                            }
                            if (CtrlSW == 4) {
                                   wkPS = "83," + yListPos + "," + yListSnd;
                            }
                            GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",wkPS);
                     }

                     // スワイプを終わったら、指下の判定
                     if (!mouseSW && wkPush == 0 && yMoveSw == 0) {

                            // 指．前面ボタン
                            if (wkMthSW == 1) {
                                   // On touch devices a release that neither scrolled nor came
                                   // with another input selects the row under the finger. Rows are
                                   // matched by Y only; where ranges overlap the lower row wins
                                   // because it is checked later, and rows 1 to 6 become codes 61
                                   // to 66.
                                   short yWaku = 0;
                                   // 上からスワイプによる選択
                                   if (BLst01[5] <= InpMsY && BLst01[5]+BLst01[7] >= InpMsY) {
                                          yWaku = 1;
                                   }
                                   if (BLst02[5] <= InpMsY && BLst02[5]+BLst02[7] >= InpMsY) {
                                          yWaku = 2;
                                   }
                                   if (BLst03[5] <= InpMsY && BLst03[5]+BLst03[7] >= InpMsY) {
                                          yWaku = 3;
                                   }
                                   if (BLst04[5] <= InpMsY && BLst04[5]+BLst04[7] >= InpMsY) {
                                          yWaku = 4;
                                   }
                                   if (BLst05[5] <= InpMsY && BLst05[5]+BLst05[7] >= InpMsY) {
                                          yWaku = 5;
                                   }
                                   if (BLst06[5] <= InpMsY && BLst06[5]+BLst06[7] >= InpMsY) {
                                          yWaku = 6;
                                   }
                                   // 枠移動有の場合
                                   if (yWaku >= 1) {
                                          wkPush = (short)(yWaku + 60);
                                   }
                            }

                            // 指．前面ボタン
                            if (wkMthSW == 2) {
                                   // Each row is split at the right cell's left edge: X below it
                                   // is the left cell, otherwise the right. Cells 1 to 10 become
                                   // 21 to 30 on the BGM list or 41 to 50 on the monster list.
                                   short yWaku = 0;
                                   // 上からスワイプによる選択
                                   if (BLsb1L[5] <= InpMsY && BLsb1L[5]+BLsb1L[7] >= InpMsY && BLsb1R[4] > InpMsX ) {
                                          yWaku = 1;
                                   }
                                   if (BLsb1R[5] <= InpMsY && BLsb1R[5]+BLsb1R[7] >= InpMsY && BLsb1R[4] <= InpMsX ) {
                                          yWaku = 2;
                                   }
                                   if (BLsb2L[5] <= InpMsY && BLsb2L[5]+BLsb2L[7] >= InpMsY && BLsb2R[4] > InpMsX ) {
                                          yWaku = 3;
                                   }
                                   if (BLsb2R[5] <= InpMsY && BLsb2R[5]+BLsb2R[7] >= InpMsY && BLsb2R[4] <= InpMsX ) {
                                          yWaku = 4;
                                   }
                                   if (BLsb3L[5] <= InpMsY && BLsb3L[5]+BLsb3L[7] >= InpMsY && BLsb3R[4] > InpMsX ) {
                                          yWaku = 5;
                                   }
                                   if (BLsb3R[5] <= InpMsY && BLsb3R[5]+BLsb3R[7] >= InpMsY && BLsb3R[4] <= InpMsX ) {
                                          yWaku = 6;
                                   }
                                   if (BLsb4L[5] <= InpMsY && BLsb4L[5]+BLsb4L[7] >= InpMsY && BLsb4R[4] > InpMsX ) {
                                          yWaku = 7;
                                   }
                                   if (BLsb4R[5] <= InpMsY && BLsb4R[5]+BLsb4R[7] >= InpMsY && BLsb4R[4] <= InpMsX ) {
                                          yWaku = 8;
                                   }
                                   if (BLsb5L[5] <= InpMsY && BLsb5L[5]+BLsb5L[7] >= InpMsY && BLsb5R[4] > InpMsX ) {
                                          yWaku = 9;
                                   }
                                   if (BLsb5R[5] <= InpMsY && BLsb5R[5]+BLsb5R[7] >= InpMsY && BLsb5R[4] <= InpMsX ) {
                                          yWaku = 10;
                                   }
                                   // 枠移動有の場合
                                   if (CtrlSW == 1 && yWaku >= 1) {
                                          wkPush = (short)(yWaku + 20);
                                   }
                                   if (CtrlSW == 2 && yWaku >= 1) {
                                          wkPush = (short)(yWaku + 40);
                                   }
                            }
                     }
              }

              //////////////////////////////////////////////////////////////////////////
              // キーボード
              //////////////////////////////////////////////////////////////////////////
              if (KeySetProc() == 8) {
                     wkPush = 8;
              }
              //////////////////////////////////////////////////////////////////////////
              // 入力による項目選択
              //////////////////////////////////////////////////////////////////////////
              if (wkPush == 0) {
                     // Nothing was pressed in this pass.
                     return ;
              }
              // Main menu rows sit at Y 180, 100, 20, -60, -140 and -220; up adds 80 and wraps
              // past the top, so 180 becomes 260 and then -220.
              if (wkPush == 1) { // Key-Up

                     // 上
                     if (CtrlSW == 0) {
                            wkPos.y = wkPos.y + 80;
                            if(wkPos.y > 180) {
                                   wkPos.y = -220;
                            }
                            wkCsrObj.transform.position = wkPos;
                     }
                     if (CtrlSW == 1 || CtrlSW == 2 || CtrlSW == 4) {
                            Vector3 wkCsr = GameObject.Find("Cursor290").transform.position;
                            string wkPST = string.Empty;
                            // The two-column lists have their top row at 152 and the achievement
                            // list at 232, and -267 is the back button row. Up on the top row
                            // jumps to the back button when the first page is shown; otherwise it
                            // scrolls one row up and keeps the cursor where it is.
                            if (( (CtrlSW == 1 || CtrlSW == 2) && wkPos.y == 152) || ( CtrlSW == 4 && wkPos.y == 232) ) {
                                   // 先頭が最上段
                                   if (yListPos == 0) {
                                          // Jumping to the back button hides Cursor290 with z 100
                                          // and shows Cursor580 with z -110.
                                          if (CtrlSW == 1 || CtrlSW == 2) {
                                                 GameObject.Find("Cursor290").transform.position = new Vector3(wkPos.x,-267,100);
                                          }
                                          if (CtrlSW == 1 || CtrlSW == 2) {
                                                 GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-110);
                                          }
                                          if (CtrlSW == 4) {
                                                 GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-110);
                                          }
                                   } else {
                                          if (CtrlSW == 1 || CtrlSW == 2) {
                                                 GameObject.Find("Cursor290").transform.position = new Vector3(wkPos.x,152,-110);
                                          }
                                          // ページ送りをおこなう
                                          if (CtrlSW == 1 || CtrlSW == 2) {
                                                 yListPos = (short)(yListPos - 2);
                                          }
                                          if (CtrlSW == 4) {
                                                 yListPos = (short)(yListPos - 1);
                                          }
                                          if (yListPos < 0) {
                                                 yListPos = 0;
                                          }
                                          // 表示
                                          if (CtrlSW == 1) {
                                                 wkPST = "81," + yListPos + "," + yListSnd;
                                          }
                                          if (CtrlSW == 2) {
                                                 wkPST = "82," + yListPos + "," + yListSnd;
                                          }
                                          if (CtrlSW == 4) {
                                                 wkPST = "83," + yListPos + "," + yListSnd;
                                          }
                                          GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",wkPST);
                                   }
                            }
                            else if (wkPos.y == -267) {
                                   // ページ送りが起こる場合
                                   if (CtrlSW == 1 || CtrlSW == 2) {
                                          // Up from the back button wraps to the bottom row at y
                                          // -168 and shows the last page: start yListLen - 10, or
                                          // yListLen - 6 for achievements, clamped at 0 for short
                                          // lists. With 23 entries the start becomes 13.
                                          wkCsr = GameObject.Find("Cursor290").transform.position;
                                   }
                                   if (CtrlSW == 4) {
                                          wkCsr = GameObject.Find("Cursor580").transform.position;
                                   }
                                   if (CtrlSW == 1 || CtrlSW == 2) {
                                          GameObject.Find("Cursor290").transform.position = new Vector3(wkCsr.x,-168,-110);
                                   }
                                   if (CtrlSW == 1 || CtrlSW == 2) {
                                          GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,100);
                                   }
                                   if (CtrlSW == 4) {
                                          GameObject.Find("Cursor580").transform.position = new Vector3(wkCsr.x,-168,-110);
                                   }
                                   // ページ送りはおわり
                                   if (CtrlSW == 1) {
                                          yListPos = (short)(yListLen - 10);
                                   }
                                   if (CtrlSW == 2) {
                                          yListPos = (short)(yListLen - 10);
                                   }
                                   if (CtrlSW == 4) {
                                          yListPos = (short)(yListLen - 6);
                                   }

                                   // モンスター図鑑対策
                                   if (yListPos < 0) {
                                          yListPos = 0;
                                   }

                                   // 表示
                                   if (CtrlSW == 1) {
                                          wkPST = "81," + yListPos + "," + yListSnd;
                                   }
                                   if (CtrlSW == 2) {
                                          wkPST = "82," + yListPos + "," + yListSnd;
                                   }
                                   if (CtrlSW == 4) {
                                          wkPST = "83," + yListPos + "," + yListSnd;
                                   }
                                   wkPos.y = -168;
                                   GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",wkPST);
                            } else {
                                   // 枠の移動 - キー移動
                                   wkPos.y = wkPos.y + 80;
                                   // Otherwise the cursor moves one row, 80 units, up.
                                   wkCsrObj.transform.position = wkPos;
                            }
                            // ブランクなら動かない
                            if (CtrlSW == 1 || CtrlSW == 2) {
                                   // If the new cell is empty the cursor keeps moving up within
                                   // the same pass, because the checks run from the bottom row
                                   // upward and each can feed the next. Left cells are I003b to
                                   // I011b and right cells I004b to I012b, top to bottom. Landing
                                   // on (-150, -168) with I011b and I009b empty ends at -8; an
                                   // empty top cell sends the cursor to the back button. Runs only
                                   // when Cursor290 is the visible list cursor at z -110.
                                   wkCsr = GameObject.Find("Cursor290").transform.position;
                                   if (wkCsr.z == -110) {
                                          if (wkCsr.x == -150 && wkCsr.y == -168 && GameObject.Find("I011b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -88;
                                          }
                                          if (wkCsr.x == -150 && wkCsr.y == -88 && GameObject.Find("I009b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -8;
                                          }
                                          if (wkCsr.x == -150 && wkCsr.y == -8 && GameObject.Find("I007b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = 72;
                                          }
                                          if (wkCsr.x == -150 && wkCsr.y == 72 && GameObject.Find("I005b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = 152;
                                          }
                                          if (wkCsr.x == -150 && wkCsr.y == 152 && GameObject.Find("I003b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -267;
                                          }

                                          if (wkCsr.x == 140 && wkCsr.y == -168 && GameObject.Find("I012b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -88;
                                          }
                                          if (wkCsr.x == 140 && wkCsr.y == -88 && GameObject.Find("I010b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -8;
                                          }
                                          if (wkCsr.x == 140 && wkCsr.y == -8 && GameObject.Find("I008b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = 72;
                                          }
                                          if (wkCsr.x == 140 && wkCsr.y == 72 && GameObject.Find("I006b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = 152;
                                          }
                                          if (wkCsr.x == 140 && wkCsr.y == 152 && GameObject.Find("I004b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -267;
                                          }

                                          GameObject.Find("Cursor290").transform.position = wkCsr;
                                          if (wkCsr.y == -267) {
                                                 GameObject.Find("Cursor290").transform.position = new Vector3(wkPos.x,-267,100);
                                                 GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-130);
                                          }
                                   }
                            }

                            // 「実績」ブランク指下判定
                            if (CtrlSW == 4) {
                                   // The same upward skip for the achievement rows, whose text
                                   // objects I011a to I061a run from the top row at 232 down to
                                   // -168.
                                   wkCsr = GameObject.Find("Cursor580").transform.position;
                                   if (wkCsr.y == -168 && GameObject.Find("I061a").GetComponent<GUIText>().text == string.Empty) {
                                          wkCsr.y = -88;
                                   }
                                   if (wkCsr.y == -88 && GameObject.Find("I051a").GetComponent<GUIText>().text == string.Empty) {
                                          wkCsr.y = -8;
                                   }
                                   if (wkCsr.y == -8 && GameObject.Find("I041a").GetComponent<GUIText>().text == string.Empty) {
                                          wkCsr.y = 72;
                                   }
                                   if (wkCsr.y == 72 && GameObject.Find("I031a").GetComponent<GUIText>().text == string.Empty) {
                                          wkCsr.y = 152;
                                   }
                                   if (wkCsr.y == 152 && GameObject.Find("I021a").GetComponent<GUIText>().text == string.Empty) {
                                          wkCsr.y = 232;
                                   }
                                   if (wkCsr.y == 232 && GameObject.Find("I011a").GetComponent<GUIText>().text == string.Empty) {
                                          wkCsr.y = -267;
                                   }
                                   GameObject.Find("Cursor580").transform.position = wkCsr;
                            }
                     }

                     // 決定時のカーソル移動
                     if (CtrlSW == 15 && wkPos.z <= -100) {
                            // On the upload form up and down swap the cursor between send at y
                            // -140 and cancel at -220.
                            if (wkPos.y == -140) {
                                   wkCsrObj.transform.position = new Vector3(0,-220,-140);
                            }
                            if (wkPos.y == -220) {
                                   wkCsrObj.transform.position = new Vector3(0,-140,-140);
                            }
                     }
                     GameObject.Find("SEPlayer").SendMessage("SE03Play");
                     return ;
              }
              if (wkPush == 2) { // Key-Down

                     // 下
                     if (CtrlSW == 0) {
                            // Down subtracts 80 and wraps: -220 becomes -300, which is below -220,
                            // so the cursor goes to 180.
                            wkPos.y = wkPos.y - 80;
                            if(wkPos.y < -220) {
                                   wkPos.y = 180;
                            }
                            wkCsrObj.transform.position = wkPos;
                     }
                     if (CtrlSW == 1 || CtrlSW == 2 || CtrlSW == 4) {
                            Vector3 wkCsr = GameObject.Find("Cursor290").transform.position;
                            string wkPST = string.Empty;
                            // Down on the bottom row scrolls one row unless that would pass the
                            // end, in which case the cursor goes to the back button. For 14
                            // entries the start moves 0 to 2 to 4, and at 4 the test 4 > 14 - 12
                            // sends the cursor to the back button with entries 4 to 13 on screen.
                            // The achievement test yListPos > yListLen - 7 works the same way for
                            // six rows.
                            if (wkPos.y == -168) {
                                   // ページ送りが起こる場合
                                   if ( (CtrlSW == 1 || CtrlSW == 2) && yListPos > yListLen-12) {
                                          GameObject.Find("Cursor290").transform.position = new Vector3(wkPos.x,-267,100);
                                          GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-110);
                                   } else if (CtrlSW == 4 && yListPos > yListLen-7) {
                                          GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-110);
                                   } else {
                                          // ページ送りが起こらない
                                          if (CtrlSW == 1 || CtrlSW == 2) {
                                                 GameObject.Find("Cursor290").transform.position = new Vector3(wkPos.x,-168,-110);
                                          }
                                          if (CtrlSW == 4) {
                                                 GameObject.Find("Cursor580").transform.position = new Vector3(wkPos.x,-168,-110);
                                          }
                                          // ページ送りをおこなう
                                          if (CtrlSW == 1 || CtrlSW == 2) {
                                                 yListPos = (short)(yListPos + 2);
                                          }
                                          if (CtrlSW == 4) {
                                                 yListPos = (short)(yListPos + 1);
                                          }
                                          // 表示
                                          if (CtrlSW == 1) {
                                                 wkPST = "81," + yListPos + "," + yListSnd;
                                          }
                                          if (CtrlSW == 2) {
                                                 wkPST = "82," + yListPos + "," + yListSnd;
                                          }
                                          if (CtrlSW == 4) {
                                                 wkPST = "83," + yListPos + "," + yListSnd;
                                          }
                                          GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",wkPST);
                                   }
                            }
                            else if (wkPos.y == -267) {
                                   // ページ送りが起こる場合
                                   if (CtrlSW == 1 || CtrlSW == 2) {
                                          // Down from the back button wraps to the top row and the
                                          // first page.
                                          wkCsr = GameObject.Find("Cursor290").transform.position;
                                   }
                                   if (CtrlSW == 4) {
                                          wkCsr = GameObject.Find("Cursor580").transform.position;
                                   }
                                   if (CtrlSW == 1 || CtrlSW == 2) {
                                          GameObject.Find("Cursor290").transform.position = new Vector3(wkCsr.x,152,-110);
                                   }
                                   if (CtrlSW == 1 || CtrlSW == 2) {
                                          GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,100);
                                   }
                                   if (CtrlSW == 4) {
                                          GameObject.Find("Cursor580").transform.position = new Vector3(0,232,-110);
                                   }
                                   // ページ送りはおわり
                                   yListPos = 0;
                                   // 表示
                                   if (CtrlSW == 1) {
                                          wkPST = "81," + yListPos + "," + yListSnd;
                                   }
                                   if (CtrlSW == 2) {
                                          wkPST = "82," + yListPos + "," + yListSnd;
                                   }
                                   if (CtrlSW == 4) {
                                          wkPST = "83," + yListPos + "," + yListSnd;
                                   }
                                   GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",wkPST);
                            } else {
                                   // 枠の移動
                                   wkPos.y = wkPos.y - 80;
                                   // Otherwise the cursor moves one row down.
                                   wkCsrObj.transform.position = wkPos;
                            }
                            // ブランクなら動かない
                            if (CtrlSW == 1 || CtrlSW == 2) {
                                   // Downward version of the empty-cell skip: checks run from the
                                   // top row down, and an empty bottom cell leads to the back
                                   // button.
                                   wkCsr = GameObject.Find("Cursor290").transform.position;
                                   if (wkCsr.z <= -100) {
                                          if (wkCsr.x == -150 && wkCsr.y == 152 && GameObject.Find("I003b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = 72;
                                          }
                                          if (wkCsr.x == -150 && wkCsr.y == 72 && GameObject.Find("I005b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -8;
                                          }
                                          if (wkCsr.x == -150 && wkCsr.y == -8 && GameObject.Find("I007b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -88;
                                          }
                                          if (wkCsr.x == -150 && wkCsr.y == -88 && GameObject.Find("I009b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -168;
                                          }
                                          if (wkCsr.x == -150 && wkCsr.y == -168 && GameObject.Find("I011b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -267;
                                          }

                                          if (wkCsr.x == 140 && wkCsr.y == 152 && GameObject.Find("I004b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = 72;
                                          }
                                          if (wkCsr.x == 140 && wkCsr.y == 72 && GameObject.Find("I006b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -8;
                                          }
                                          if (wkCsr.x == 140 && wkCsr.y == -8 && GameObject.Find("I008b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -88;
                                          }
                                          if (wkCsr.x == 140 && wkCsr.y == -88 && GameObject.Find("I010b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -168;
                                          }
                                          if (wkCsr.x == 140 && wkCsr.y == -168 && GameObject.Find("I012b").GetComponent<GUIText>().text == string.Empty) {
                                                 wkCsr.y = -267;
                                          }

                                          GameObject.Find("Cursor290").transform.position = wkCsr;
                                          if (wkCsr.y == -267) {
                                                 GameObject.Find("Cursor290").transform.position = new Vector3(wkPos.x,-267,100);
                                                 GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-110);
                                          }
                                   }
                            }

                            // 「実績」ブランク指下判定
                            if (CtrlSW == 4) {
                                   // The achievement list skip in the downward direction, ending
                                   // on the back button after an empty bottom row.
                                   wkCsr = GameObject.Find("Cursor580").transform.position;
                                   if (wkCsr.y == 232 && GameObject.Find("I011a").GetComponent<GUIText>().text == string.Empty) {
                                          wkCsr.y = 152;
                                   }
                                   if (wkCsr.y == 152 && GameObject.Find("I021a").GetComponent<GUIText>().text == string.Empty) {
                                          wkCsr.y = 72;
                                   }
                                   if (wkCsr.y == 72 && GameObject.Find("I031a").GetComponent<GUIText>().text == string.Empty) {
                                          wkCsr.y = -8;
                                   }
                                   if (wkCsr.y == -8 && GameObject.Find("I041a").GetComponent<GUIText>().text == string.Empty) {
                                          wkCsr.y = -88;
                                   }
                                   if (wkCsr.y == -88 && GameObject.Find("I051a").GetComponent<GUIText>().text == string.Empty) {
                                          wkCsr.y = -168;
                                   }
                                   if (wkCsr.y == -168 && GameObject.Find("I061a").GetComponent<GUIText>().text == string.Empty) {
                                          wkCsr.y = -267;
                                   }

                                   GameObject.Find("Cursor580").transform.position = wkCsr;
                            }
                     }

                     // 決定時のカーソル移動
                     if (CtrlSW == 15 && wkPos.z <= -100) {
                            if (wkPos.y == -140) {
                                   wkCsrObj.transform.position = new Vector3(0,-220,-140);
                            }
                            if (wkPos.y == -220) {
                                   wkCsrObj.transform.position = new Vector3(0,-140,-140);
                            }
                     }
                     GameObject.Find("SEPlayer").SendMessage("SE03Play");
                     return ;
              }
              if (wkPush == 3) { // Key-Left

                     // 塾
                     if (CtrlSW == 1 || CtrlSW == 2) {
                            // Left and right act the same in the two-column lists: the cursor
                            // swaps sides, and landing on an empty right cell puts it back on the
                            // left. Example: (-150, 72) becomes (140, 72), and if I006b is empty
                            // it returns to -150. The back button row is left alone.
                            if (wkPos.y != -267) {
                                   if (wkPos.x == -150) {
                                          wkCsrObj.transform.position = new Vector3(140,wkPos.y,-110);
                                   }
                                   if (wkPos.x == 140) {
                                          wkCsrObj.transform.position = new Vector3(-150,wkPos.y,-110);
                                   }
                                   wkPos = wkCsrObj.transform.position;

                                   if (wkPos.x == 140 && wkPos.y == 152 && GameObject.Find("I004b").GetComponent<GUIText>().text == string.Empty) {
                                          wkPos.x = -150;
                                   }
                                   if (wkPos.x == 140 && wkPos.y == 72 && GameObject.Find("I006b").GetComponent<GUIText>().text == string.Empty) {
                                          wkPos.x = -150;
                                   }
                                   if (wkPos.x == 140 && wkPos.y == -8 && GameObject.Find("I008b").GetComponent<GUIText>().text == string.Empty) {
                                          wkPos.x = -150;
                                   }
                                   if (wkPos.x == 140 && wkPos.y == -88 && GameObject.Find("I010b").GetComponent<GUIText>().text == string.Empty) {
                                          wkPos.x = -150;
                                   }
                                   if (wkPos.x == 140 && wkPos.y == -168 && GameObject.Find("I012b").GetComponent<GUIText>().text == string.Empty) {
                                          wkPos.x = -150;
                                   }

                                   wkCsrObj.transform.position = wkPos;
                            }
                     }
                     // モンスター図鑑（図鑑一覧→モンスターデータ表示）決定
                     if (CtrlSW == 3) {
                            // The detail page buttons sit at x -225, -75, 75 and 225; left
                            // subtracts 150 and wraps from -375 to 225.
                            wkPos.x = wkPos.x - 150;
                            if(wkPos.x < -225) {
                                   wkPos.x = 225;
                            }
                            wkCsrObj.transform.position = wkPos;
                     }
                     // プライバシーポリシー「Refuse」
                     if (CtrlSW == 7001) {
                            // Privacy dialog buttons sit at x -190, 0 and 190; left moves one to
                            // the left and wraps from -190 to 190.
                            if (wkPos.x == -190) {
                                   GameObject.Find("PPCsr").transform.position = new Vector3(190,wkPos.y,wkPos.z);
                            }
                            if (wkPos.x == 0) {
                                   GameObject.Find("PPCsr").transform.position = new Vector3(-190,wkPos.y,wkPos.z);
                            }
                            if (wkPos.x == 190) {
                                   GameObject.Find("PPCsr").transform.position = new Vector3(0,wkPos.y,wkPos.z);
                            }
                     }
                     GameObject.Find("SEPlayer").SendMessage("SE03Play");
                     return ;
              }
              if (wkPush == 4) { // Key-Right

                     // 塾
                     if (CtrlSW == 1 || CtrlSW == 2) {
                            if (wkPos.y != -267) {
                                   if (wkPos.x == -150) {
                                          wkCsrObj.transform.position = new Vector3(140,wkPos.y,-110);
                                   }
                                   if (wkPos.x == 140) {
                                          wkCsrObj.transform.position = new Vector3(-150,wkPos.y,-110);
                                   }
                                   wkPos = wkCsrObj.transform.position;

                                   if (wkPos.x == 140 && wkPos.y == 152 && GameObject.Find("I004b").GetComponent<GUIText>().text == string.Empty) {
                                          wkPos.x = -150;
                                   }
                                   if (wkPos.x == 140 && wkPos.y == 72 && GameObject.Find("I006b").GetComponent<GUIText>().text == string.Empty) {
                                          wkPos.x = -150;
                                   }
                                   if (wkPos.x == 140 && wkPos.y == -8 && GameObject.Find("I008b").GetComponent<GUIText>().text == string.Empty) {
                                          wkPos.x = -150;
                                   }
                                   if (wkPos.x == 140 && wkPos.y == -88 && GameObject.Find("I010b").GetComponent<GUIText>().text == string.Empty) {
                                          wkPos.x = -150;
                                   }
                                   if (wkPos.x == 140 && wkPos.y == -168 && GameObject.Find("I012b").GetComponent<GUIText>().text == string.Empty) {
                                          wkPos.x = -150;
                                   }

                                   wkCsrObj.transform.position = wkPos;
                            }
                     }
                     // モンスター図鑑（図鑑一覧→モンスターデータ表示）決定
                     if (CtrlSW == 3) {
                            // Right adds 150 and wraps from 375 to -225.
                            wkPos.x = wkPos.x + 150;
                            if(wkPos.x > 225) {
                                   wkPos.x = -225;
                            }
                            wkCsrObj.transform.position = wkPos;
                     }
                     // プライバシーポリシー「Refuse」
                     if (CtrlSW == 7001) {
                            // Right cycles -190 to 0 to 190 and back to -190.
                            if (wkPos.x == -190) {
                                   GameObject.Find("PPCsr").transform.position = new Vector3(0,wkPos.y,wkPos.z);
                            }
                            if (wkPos.x == 0) {
                                   GameObject.Find("PPCsr").transform.position = new Vector3(190,wkPos.y,wkPos.z);
                            }
                            if (wkPos.x == 190) {
                                   GameObject.Find("PPCsr").transform.position = new Vector3(-190,wkPos.y,wkPos.z);
                            }
                     }
                     GameObject.Find("SEPlayer").SendMessage("SE03Play");
                     return ;
              }
              // Confirm turns the cursor position into the code a click on that item would give,
              // then falls through to the reaction blocks below instead of returning.
              if (wkPush == 5) {
                     // ＢＧＭ観賞
                     if (CtrlSW == 0 && wkPos.y == 180) {
                            // Main menu rows from 180 down to -220 map to 11, 12, 13, 14, 7001 and
                            // 16.
                            wkPush = 11;
                     }
                     // モンスター図鑑
                     if (CtrlSW == 0 && wkPos.y == 100) {
                            wkPush = 12;
                     }
                     // 実績
                     if (CtrlSW == 0 && wkPos.y == 20) {
                            wkPush = 13;
                     }
                     // データ送信
                     if (CtrlSW == 0 && wkPos.y == -60) {
                            wkPush = 14;
                     }
                     // とりに行く
                     if (CtrlSW == 0 && wkPos.y == -140) {
                            wkPush = 7001;
                     }
                     // ゲームに戻る
                     if (CtrlSW == 0 && wkPos.y == -220) {
                            wkPush = 16;
                     }

                     // ＢＧＭ観賞
                     if (CtrlSW == 1 && wkPos.x == -150 && wkPos.y == 152) {
                            // BGM list cells by position: the top row at 152 gives 21 and 22, each
                            // row down adds two, and the back button at x 0, y -267 gives 31.
                            wkPush = 21;
                     }
                     // ＢＧＭ観賞
                     if (CtrlSW == 1 && wkPos.x == 140 && wkPos.y == 152) {
                            wkPush = 22;
                     }
                     // ＢＧＭ観賞
                     if (CtrlSW == 1 && wkPos.x == -150 && wkPos.y == 72) {
                            wkPush = 23;
                     }
                     // ＢＧＭ観賞
                     if (CtrlSW == 1 && wkPos.x == 140 && wkPos.y == 72) {
                            wkPush = 24;
                     }
                     // ＢＧＭ観賞
                     if (CtrlSW == 1 && wkPos.x == -150 && wkPos.y == -8) {
                            wkPush = 25;
                     }
                     // ＢＧＭ観賞
                     if (CtrlSW == 1 && wkPos.x == 140 && wkPos.y == -8) {
                            wkPush = 26;
                     }
                     // ＢＧＭ観賞
                     if (CtrlSW == 1 && wkPos.x == -150 && wkPos.y == -88) {
                            wkPush = 27;
                     }
                     // ＢＧＭ観賞
                     if (CtrlSW == 1 && wkPos.x == 140 && wkPos.y == -88) {
                            wkPush = 28;
                     }
                     // ＢＧＭ観賞
                     if (CtrlSW == 1 && wkPos.x == -150 && wkPos.y == -168) {
                            wkPush = 29;
                     }
                     // ＢＧＭ観賞
                     if (CtrlSW == 1 && wkPos.x == 140 && wkPos.y == -168) {
                            wkPush = 30;
                     }
                     // ＢＧＭ観賞
                     if (CtrlSW == 1 && wkPos.x == 0 && wkPos.y == -267) {
                            wkPush = 31;
                     }

                     // モンスター図鑑
                     if (CtrlSW == 2 && wkPos.x == -150 && wkPos.y == 152) {
                            // Monster list cells use the same layout with codes 41 to 50 and 51
                            // for back.
                            wkPush = 41;
                     }
                     // モンスター図鑑
                     if (CtrlSW == 2 && wkPos.x == 140 && wkPos.y == 152) {
                            wkPush = 42;
                     }
                     // モンスター図鑑
                     if (CtrlSW == 2 && wkPos.x == -150 && wkPos.y == 72) {
                            wkPush = 43;
                     }
                     // モンスター図鑑
                     if (CtrlSW == 2 && wkPos.x == 140 && wkPos.y == 72) {
                            wkPush = 44;
                     }
                     // モンスター図鑑
                     if (CtrlSW == 2 && wkPos.x == -150 && wkPos.y == -8) {
                            wkPush = 45;
                     }
                     // モンスター図鑑
                     if (CtrlSW == 2 && wkPos.x == 140 && wkPos.y == -8) {
                            wkPush = 46;
                     }
                     // モンスター図鑑
                     if (CtrlSW == 2 && wkPos.x == -150 && wkPos.y == -88) {
                            wkPush = 47;
                     }
                     // モンスター図鑑
                     if (CtrlSW == 2 && wkPos.x == 140 && wkPos.y == -88) {
                            wkPush = 48;
                     }
                     // モンスター図鑑
                     if (CtrlSW == 2 && wkPos.x == -150 && wkPos.y == -168) {
                            wkPush = 49;
                     }
                     // モンスター図鑑
                     if (CtrlSW == 2 && wkPos.x == 140 && wkPos.y == -168) {
                            wkPush = 50;
                     }
                     // モンスター図鑑
                     if (CtrlSW == 2 && wkPos.x == 0 && wkPos.y == -267) {
                            wkPush = 51;
                     }

                     // モンスター図鑑一覧０１（カーソルＹ座標：-267f）
                     if (CtrlSW == 3 && wkPos.x == -225) {
                            // Detail page buttons by x: -225 gives 52, -75 gives 53, 75 gives 54
                            // and 225 gives 55.
                            wkPush = 52;
                     }
                     // キャンセル
                     if (CtrlSW == 3 && wkPos.x == -75) {
                            wkPush = 53;
                     }
                     // 決定
                     if (CtrlSW == 3 && wkPos.x == 75) {
                            wkPush = 54;
                     }
                     // モンスター図鑑一覧１１（カーソルＹ座標：-267f）
                     if (CtrlSW == 3 && wkPos.x == 225) {
                            wkPush = 55;
                     }

                     // ホルンの実績一覧３０終了（カーソルＹ座標：-267f）
                     if (CtrlSW == 4 && wkPos.y == 232) {
                            // Achievement rows 232 to -168 give 61 to 66 and the back row gives
                            // 56.
                            wkPush = 61;
                     }
                     if (CtrlSW == 4 && wkPos.y == 152) {
                            wkPush = 62;
                     }
                     if (CtrlSW == 4 && wkPos.y == 72) {
                            wkPush = 63;
                     }
                     if (CtrlSW == 4 && wkPos.y == -8) {
                            wkPush = 64;
                     }
                     if (CtrlSW == 4 && wkPos.y == -88) {
                            wkPush = 65;
                     }
                     if (CtrlSW == 4 && wkPos.y == -168) {
                            wkPush = 66;
                     }
                     if (CtrlSW == 4 && wkPos.y == -267) {
                            wkPush = 56;
                     }

                     // 送信
                     if (CtrlSW == 15 && wkPos.y == -140) {
                            // Send at y -140 gives 71 and cancel at -220 gives 72.
                            wkPush = 71;
                     }
                     // キャンセル
                     if (CtrlSW == 15 && wkPos.y == -220) {
                            wkPush = 72;
                     }
                     // プライバシーポリシー
                     if (CtrlSW == 7001 && wkPos.x == -190) {
                            // Privacy buttons give 7011 to 7013 by x.
                            wkPush = 7011;
                     }
                     if (CtrlSW == 7001 && wkPos.x ==    0) {
                            wkPush = 7012;
                     }
                     if (CtrlSW == 7001 && wkPos.x ==  190) {
                            wkPush = 7013;
                     }
              }
              // Cancel moves the relevant cursor onto the back or cancel position and queues the
              // exit for the current screen directly: 16 from the main menu, 31 and 51 from the
              // lists, 54 from the detail page, 56 from achievements and 72 from the upload form.
              if (wkPush == 6) {
                     // ゲームに戻る
                     if (CtrlSW == 0) {
                            GameObject.Find("Cursor350").transform.position = new Vector3(0,-220,-100);
                            EnterSW = 16;
                     }

                     // ＢＧＭ観賞一覧キャンセル
                     if (CtrlSW == 1) {
                            GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-120);
                            EnterSW = 31;
                     }
                     if (CtrlSW == 1) {
                            GameObject.Find("Cursor290").transform.position = new Vector3(0,-267,100);
                     }

                     // モンスター図鑑一覧キャンセル
                     if (CtrlSW == 2) {
                            GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-120);
                            EnterSW = 51;
                     }
                     if (CtrlSW == 2) {
                            GameObject.Find("Cursor290").transform.position = new Vector3(0,-267,100);
                     }

                     // モンスター図鑑一覧・観賞一覧キャンセル
                     if (CtrlSW == 3) {
                            // On the detail page cancel returns to the monster list through
                            // EnterSW 54, with Cursor150 placed on the back button at x 75.
                            GameObject.Find("Cursor150").transform.position = new Vector3(75,-268,-150);
                            EnterSW = 54;
                     }

                     // ホルンの実績一覧キャンセル
                     if (CtrlSW == 4) {
                            GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-120);
                            EnterSW = 56;
                     }

                     // 送信
                     if (CtrlSW == 15) {
                            GameObject.Find("Cursor350").transform.position = new Vector3(0,-220,-120);
                            EnterSW = 72;
                     }
                     GameObject.Find("SEPlayer").SendMessage("SE02Play");
                     return ;
              }

              // ヘルプ・音量・操作方法変更・ブラウザ版制限
              if (wkPush >= 7 && wkPush <= 9) {
                     // Codes 7 to 9: 7 plays its own sound and queues the title return, 8 changes
                     // the key layout at once without queuing, and 9 queues the help fade-out.
                     if (wkPush == 7) {
                            GameObject.Find("SEPlayer").SendMessage("SE04Play");
                     }
                     if (wkPush != 7) {
                            GameObject.Find("SEPlayer").SendMessage("SE01Play");
                     }
                     if (wkPush == 8) {
                            // キーボードの変更
                            CPositionSet.CtrlPositionChange();
                     }
                     if (wkPush != 8) {
                            EnterSW = wkPush;
                     }
                     return ;
              }

              // 反応：６メニュー
              //////////////////////////////////////////////////////////////////////////
              if ((wkPush >= 11 && wkPush <= 14) || wkPush == 16 || wkPush == 7001) {
                     // A main menu choice is accepted only when its text colour is not KDB.Iro[4];
                     // then the menu cursor moves to the chosen row, the confirm sound plays and
                     // the code is queued.
                     Vector3 wkPS = GameObject.Find("Cursor350").transform.position;
                     short wkIB = 0;
                     if (wkPush == 11 && GameObject.Find("GBtn01").GetComponent<GUIText>().material.color != KDB.Iro[4]) {
                            wkPS = new Vector3(0,180,-100);
                            wkIB = 1;
                     }
                     if (wkPush == 12 && GameObject.Find("GBtn02").GetComponent<GUIText>().material.color != KDB.Iro[4]) {
                            wkPS = new Vector3(0,100,-100);
                            wkIB = 1;
                     }
                     if (wkPush == 13 && GameObject.Find("GBtn03").GetComponent<GUIText>().material.color != KDB.Iro[4]) {
                            wkPS = new Vector3(0,20,-100);
                            wkIB = 1;
                     }
                     if (wkPush == 14 && GameObject.Find("GBtn04").GetComponent<GUIText>().material.color != KDB.Iro[4]) {
                            wkPS = new Vector3(0,-60,-100);
                            wkIB = 1;
                     }
                     if (wkPush == 7001&& GameObject.Find("GBtn05").GetComponent<GUIText>().material.color != KDB.Iro[4]) {
                            wkPS = new Vector3(0,-140,-100);
                            wkIB = 1;
                     }
                     if (wkPush == 16 && GameObject.Find("GBtn06").GetComponent<GUIText>().material.color != KDB.Iro[4]) {
                            wkPS = new Vector3(0,-220,-100);
                            wkIB = 1;
                     }

                     if( wkIB == 1 ) {
                            GameObject.Find("SEPlayer").SendMessage("SE01Play");
                            GameObject.Find("Cursor350").transform.position = wkPS;
                            EnterSW = wkPush;
                     }
              }

              // 反応：ＢＧＭ観賞
              //////////////////////////////////////////////////////////////////////////
              if (wkPush >= 21 && wkPush <= 30) {
                     GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,100);
                     Vector3 wkPS = GameObject.Find("Cursor290").transform.position;
                     short wkIB = 0;
                     if (wkPush == 21 && GameObject.Find("I003b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(-150,152,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 22 && GameObject.Find("I004b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(140,152,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 23 && GameObject.Find("I005b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(-150,72,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 24 && GameObject.Find("I006b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(140,72,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 25 && GameObject.Find("I007b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(-150,-8,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 26 && GameObject.Find("I008b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(140,-8,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 27 && GameObject.Find("I009b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(-150,-88,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 28 && GameObject.Find("I010b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(140,-88,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 29 && GameObject.Find("I011b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(-150,-168,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 30 && GameObject.Find("I012b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(140,-168,-110);
                            wkIB = 1;
                     }
                     if( wkIB == 1 ) {
                            GameObject.Find("SEPlayer").SendMessage("SE01Play");
                            GameObject.Find("Cursor290").transform.position = wkPS;
                            EnterSW = wkPush;
                     }
                     return ;
              }

              // ＢＧＭ観賞終了キャンセル
              if (wkPush == 31) {
                     // Back from the BGM list: Cursor290 is hidden, Cursor580 moves onto the back
                     // button and 31 is queued.
                     GameObject.Find("Cursor290").transform.position = new Vector3(-150,-267,100);
                     GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-110);
                     GameObject.Find("SEPlayer").SendMessage("SE01Play");
                     EnterSW = wkPush;
                     return ;
              }

              // 反応：モンスター図鑑
              //////////////////////////////////////////////////////////////////////////
              if (wkPush >= 41 && wkPush <= 50) {
                     GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,100);
                     Vector3 wkPS = GameObject.Find("Cursor290").transform.position;
                     short wkIB = 0;
                     if (wkPush == 41 && GameObject.Find("I003b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(-150,152,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 42 && GameObject.Find("I004b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(140,152,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 43 && GameObject.Find("I005b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(-150,72,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 44 && GameObject.Find("I006b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(140,72,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 45 && GameObject.Find("I007b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(-150,-8,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 46 && GameObject.Find("I008b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(140,-8,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 47 && GameObject.Find("I009b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(-150,-88,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 48 && GameObject.Find("I010b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(140,-88,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 49 && GameObject.Find("I011b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(-150,-168,-110);
                            wkIB = 1;
                     }
                     if (wkPush == 50 && GameObject.Find("I012b").GetComponent<GUIText>().text != string.Empty) {
                            wkPS = new Vector3(140,-168,-110);
                            wkIB = 1;
                     }
                     if( wkIB == 1 ) {
                            GameObject.Find("SEPlayer").SendMessage("SE01Play");
                            GameObject.Find("Cursor290").transform.position = wkPS;
                            EnterSW = wkPush;
                     }
                     return ;
              }

              // モンスター図鑑終了キャンセル
              if (wkPush == 51) {
                     GameObject.Find("Cursor290").transform.position = new Vector3(-150,-267,100);
                     GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-110);
                     GameObject.Find("SEPlayer").SendMessage("SE01Play");
                     EnterSW = wkPush;
                     return ;
              }

              // 反応：モンスター図鑑→観賞／戻る／決定
              //////////////////////////////////////////////////////////////////////////
              if ( wkPush >= 52 && wkPush <= 55 ) {
                     Vector3 wkPS = GameObject.Find("Cursor150").transform.position;
                     short wkIB = 0;
                     if (wkPush == 52 && GameObject.Find("mGC1").GetComponent<GUIText>().material.color != KDB.Iro[4]) {
                            wkPS = new Vector3(-225,-268,-150);
                            wkIB = 1;
                     }
                     if (wkPush == 53 && GameObject.Find("mGC2").GetComponent<GUIText>().material.color != KDB.Iro[4]) {
                            wkPS = new Vector3(-75,-268,-150);
                            wkIB = 1;
                     }
                     if (wkPush == 54 && GameObject.Find("mGC3").GetComponent<GUIText>().material.color != KDB.Iro[4]) {
                            wkPS = new Vector3(75,-268,-150);
                            wkIB = 1;
                     }
                     if (wkPush == 55 && GameObject.Find("mGC4").GetComponent<GUIText>().material.color != KDB.Iro[4]) {
                            wkPS = new Vector3(225,-268,-150);
                            wkIB = 1;
                     }
                     if( wkIB == 1 ) {
                            GameObject.Find("SEPlayer").SendMessage("SE01Play");
                            GameObject.Find("Cursor150").transform.position = wkPS;
                            EnterSW = wkPush;
                     }
              }

              // 反応：実績
              //////////////////////////////////////////////////////////////////////////
              if (wkPush >= 61 && wkPush <= 66) {
                     if (wkPush == 61) {
                            GameObject.Find("Cursor580").transform.position = new Vector3(0, 232, -110);
                     }
                     if (wkPush == 62) {
                            GameObject.Find("Cursor580").transform.position = new Vector3(0, 152, -110);
                     }
                     if (wkPush == 63) {
                            GameObject.Find("Cursor580").transform.position = new Vector3(0, 72, -110);
                     }
                     if (wkPush == 64) {
                            GameObject.Find("Cursor580").transform.position = new Vector3(0, -8, -110);
                     }
                     if (wkPush == 65) {
                            GameObject.Find("Cursor580").transform.position = new Vector3(0, -88, -110);
                     }
                     if (wkPush == 66) {
                            GameObject.Find("Cursor580").transform.position = new Vector3(0, -168, -110);
                     }
                     GameObject.Find("SEPlayer").SendMessage("SE01Play");
                     EnterSW = wkPush;
              }

              // ホルンの実績終了キャンセル
              if (wkPush == 56) {
                     GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-110);
                     GameObject.Find("SEPlayer").SendMessage("SE01Play");
                     EnterSW = wkPush;
                     return ;
              }

              // 反応：データ送信
              //////////////////////////////////////////////////////////////////////////
              if (wkPush >= 71 && wkPush <= 72) {
                     // Send or cancel on the upload form: Cursor350 moves to the chosen button and
                     // the code is queued for Update, where 71 starts the upload and 72 leaves the
                     // scene.
                     if (wkPush == 71) {
                            GameObject.Find("Cursor350").transform.position = new Vector3(0,-140,-140);
                     }
                     if (wkPush == 72) {
                            GameObject.Find("Cursor350").transform.position = new Vector3(0,-220,-140);
                     }
                     GameObject.Find("SEPlayer").SendMessage("SE01Play");
                     EnterSW = wkPush;
              }

              //////////////////////////////////////////////////////////////////////////
              // とりに行く「はい」「いいえ」「Refuse」
              //////////////////////////////////////////////////////////////////////////
              if (wkPush >= 7011 && wkPush <= 7013) {
                     // A privacy choice from the keyboard moves PPCsr to the button and is passed
                     // to CPrivacy.PPInCmdProc, with the same result handling as a raycast hit: 0
                     // queues the upload form immediately and -7001 returns to the main menu.
                     if (wkPush == 7011) {
                            GameObject.Find("PPCsr").transform.position = new Vector3(-190,-230,-160);
                     }
                     if (wkPush == 7012) {
                            GameObject.Find("PPCsr").transform.position = new Vector3(0,-230,-160);
                     }
                     if (wkPush == 7013) {
                            GameObject.Find("PPCsr").transform.position = new Vector3(190,-230,-160);
                     }
                     GameObject.Find("SEPlayer").SendMessage("SE01Play");
                     CtrlSW = (short)GameObject.Find("ScriptPP").GetComponent<CPrivacy>().PPInCmdProc(wkPush,CtrlSW,14);
                     // 開始として、ダイアログ画面に遷移
                     if (CtrlSW != 7001) {
                            string [] wkInv = new string[] { "GBtn01","GBtn02","GBtn03","GBtn04","GBtn05","GBtn06" };
                            for (short i01=0; i01 < wkInv.Length; i01++) {
                                   GameObject.Find(wkInv[i01]).GetComponent<GUIText>().enabled = true;
                            }
                            if (CtrlSW == 0) {
                                   EnterSW = 15;
                                   EnterCnt = 9999;
                            }
                            // 値が不正
                            if (CtrlSW == -7001) {
                                   CtrlSW  = 0;
                                   EnterSW = 0;
                                   EnterCnt = 0;
                            }
                     }
              }
       }
       //////////////////////////////////////////////////////////////////////////
       // ＧＵＩ
       //////////////////////////////////////////////////////////////////////////
       private void ItiranHyouReady(string SndMsg, short optSW) {

              // Prepares a list screen from a message of the form type,start,entries:
              // Script_Assist objects are hidden, key images get depth 10, and the first field,
              // 81, 82 or 83, selects the layout sent to ItiranObjSet (5, 6 or 21), the title text
              // and its frame. With optSW 0 the cursor starts on the first item; with 1 its
              // current position is kept. The whole message then goes to ItiranCreate.
              GameObject.Find("Script_Assist").SendMessage("ObjVisivble",SendZero);
              CPositionSet.KeyImageDepth(10);

              string[] wkInStr = SndMsg.Split(new char[] { ',' });
              // The back button cursor is hidden at z 100, and both list cursors and the title are
              // put on layer 10.
              GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,100);
              GameObject.Find("Cursor580").layer = 10;
              GameObject.Find("Cursor290").layer = 10;
              GameObject.Find("GTitle").layer = 10;
              if (wkInStr[0] == "81") {
                     GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)5);
                     GameObject.Find("GTitle").GetComponent<GUIText>().text    = "ＢＧＭ観賞";
                     GameObject.Find("LibTitleWaku").transform.position = new Vector3(0,295,-120);
                     GameObject.Find("LibTitleWaku").layer = 10;
                     if (optSW == 0) {
                            GameObject.Find("Cursor290").transform.position = new Vector3(-150,152,-130);
                     }
              }
              if (wkInStr[0] == "82") {
                     GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)6);
                     GameObject.Find("GTitle").GetComponent<GUIText>().text    = "モンスター図鑑";
                     GameObject.Find("MonsTitleWaku").transform.position = new Vector3(0,295,-120);
                     GameObject.Find("MonsTitleWaku").layer = 10;
                     if (optSW == 0) {
                            GameObject.Find("Cursor290").transform.position = new Vector3(-150,152,-130);
                     }
              }
              if (wkInStr[0] == "83") {
                     GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)21);
                     GameObject.Find("GTitle").GetComponent<GUIText>().text    = "実績";
                     // The achievement list has one column, so Cursor290 is hidden with z 100 and
                     // layer 0, and Cursor580 starts on the top row at 232.
                     GameObject.Find("Cursor290").transform.position = new Vector3(-150,152,100);
                     GameObject.Find("LibTitleWaku").transform.position = new Vector3(0,295,-120);
                     GameObject.Find("Cursor290").layer = 0;
                     GameObject.Find("LibTitleWaku").layer = 10;
                     if (optSW == 0) {
                            GameObject.Find("Cursor580").transform.position = new Vector3(0,232,-130);
                     }
              }

              GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",SndMsg);
       }

       /// <summary>
       /// Passes each fixed rectangle array to CPositionSet.GUIButtonPositionSetting once at Start;
       /// GUI.Button later reads their indices 4 to 7.
       /// </summary>
       private void ButtonPosSet() {
              CPositionSet.GUIButtonPositionSetting(Btn01T,0);
              CPositionSet.GUIButtonPositionSetting(Btn02T,0);
              CPositionSet.GUIButtonPositionSetting(Btn03T,0);
              CPositionSet.GUIButtonPositionSetting(Btn04T,0);
              CPositionSet.GUIButtonPositionSetting(Btn05T,0);
              CPositionSet.GUIButtonPositionSetting(Btn06T,0);
              CPositionSet.GUIButtonPositionSetting(BPnm1p,0);
              CPositionSet.GUIButtonPositionSetting(BtnZ1T,0);
              CPositionSet.GUIButtonPositionSetting(BtnZ2T,0);
              CPositionSet.GUIButtonPositionSetting(BtnZ3T,0);
              CPositionSet.GUIButtonPositionSetting(BtnZ4T,0);
              CPositionSet.GUIButtonPositionSetting(BtnZ9T,0);
       }

       /// <summary>
       /// Computes the swipe rectangle between the on-screen key groups, chosen by
       /// KDB.KDB01CtrlImg.SW: from the right edge of Manu or Bkey to the left edge of Akey or
       /// Rkey, and from the top of the screen down to the back button's top. Example: Manu at x 20
       /// with width 100 and Akey at x 700 give x 120 and width 580. Any other layout value keeps
       /// the previous values, initially 185, 118, 580, 400.
       /// </summary>
       private void ButtonSLDPosSet() {

              // マウス・指スワイプ処理
              // 上左矢印が選べる場所（ゲーム終了・キャンセル・操作方法・ヘルプ・音量）
              if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4) {
                     CllSLD[0] = (float)(KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6]);
                     CllSLD[1] = 0;
                     CllSLD[2] = (float)(KDB.KDB02CtrlBtn.Akey[4] - CllSLD[0]);
                     CllSLD[3] = (float)BLstRt[5];
              }
              // 上右矢印が選べる場所（ゲーム終了・キャンセル・操作方法・ヘルプ・音量）
              if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5) {
                     CllSLD[0] = (float)(KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6]);
                     CllSLD[1] = 0;
                     CllSLD[2] = (float)(KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0]);
                     CllSLD[3] = (float)BLstRt[5];
              }
              // 下矢印が選べる場所（ゲーム終了・キャンセル・操作方法・ヘルプ・音量）
              if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6) {
                     CllSLD[0] = (float)(KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6]);
                     CllSLD[1] = 0;
                     CllSLD[2] = (float)(KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0]);
                     CllSLD[3] = (float)BLstRt[5];
              }

              // The inputs are already the index 4 to 7 values used for drawing, so the result is
              // copied straight to 4 to 7 without GUIButtonPositionSetting.
              CllSLD[4] = CllSLD[0];
              CllSLD[5] = CllSLD[1];
              CllSLD[6] = CllSLD[2];
              CllSLD[7] = CllSLD[3];
       }

       /// <summary>
       /// Handles the P key: a press and release within one second returns 8, the key layout
       /// change, while holding past one second opens UDB.WebAccess.TweetURL and clears the timer,
       /// so the later release returns 0. Example: a press at time 10.0 sets TwTime 11.0; release
       /// at 10.4 returns 8; still holding at 11.1 opens the page.
       /// </summary>
       private short KeySetProc() {

              short rtnSW = 0;

              // 指タップ：キーボード→ヘルプ
              if (!mouseSW && Input.touchCount > 0) {

                     // The touch position is flipped to GUI coordinates to match the key
                     // rectangle.
                     Vector2 inPos = Input.GetTouch(0).position;
                     inPos.y = Screen.height - inPos.y;

                     if (KDB.KDB02CtrlBtn.Pkey[4] <= inPos.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= inPos.x  && KDB.KDB02CtrlBtn.Pkey[5] <= inPos.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= inPos.y) {

                            if (Input.touchCount > 0) {
                                   if (Input.GetTouch(0).phase == TouchPhase.Began) {
                                          TwTime = Time.time + 1;
                                   }
                            }
                            // 範囲内で、タイマー作動中
                            if (TwTime > 0) {
                                   // タイマー作動中、親指を離した
                                   if (Input.touchCount > 0) {
                                          // On touch release inside the key the method returns at
                                          // once, 8 if still within the second and 0 otherwise.
                                          if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                                                 if (TwTime >= Time.time) {
                                                        CPositionSet.KeyImgDisp(8);
                                                        TwTime = 0f;
                                                        rtnSW = 8;
                                                 }
                                                 // 範囲内で、タイマー作動中のおわり
                                                 return rtnSW;
                                          }
                                   }
                                   // 触ったまま
                                   if (TwTime < Time.time) {
                                          Application.OpenURL(UDB.WebAccess.TweetURL);
                                          CPositionSet.KeyImgDisp(8);
                                          TwTime = 0f;
                                   }
                            }
                     }
              }

              // マウス：キーボード→ヘルプ
              if (mouseSW) {

                     // The mouse path mirrors the touch path, using button down, held and up.
                     Vector2 inPos = Input.mousePosition;
                     inPos.y = Screen.height - inPos.y;

                     if (KDB.KDB02CtrlBtn.Pkey[4] <= inPos.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= inPos.x  && KDB.KDB02CtrlBtn.Pkey[5] <= inPos.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= inPos.y) {

                            if (Input.GetMouseButtonDown(0)) {
                                   TwTime = Time.time + 1;
                            }

                            // 範囲内で、タイマー作動中
                            if (TwTime > 0) {
                                   // タイマー作動中、クリックを離した
                                   if (Input.GetMouseButtonUp(0)) {
                                          if (TwTime >= Time.time) {
                                                 CPositionSet.KeyImgDisp(8);
                                                 TwTime = 0f;
                                                 rtnSW = 8;
                                          }
                                   } else {
                                          // 触ったまま
                                          if (TwTime < Time.time) {
                                                 Application.OpenURL(UDB.WebAccess.TweetURL);
                                                 CPositionSet.KeyImgDisp(8);
                                                 TwTime = 0f;
                                          }
                                   }
                            }
                     }
                     // Not holding the button anywhere clears the timer, so a press that started
                     // on the key and ended outside it does nothing.
                     if (!Input.GetMouseButton(0)) {
                            TwTime = 0f;
                     }
              }
              return rtnSW;
       }

       /// <summary>
       /// Reads the list button rectangles that Script_Itiran left as comma lists: slot 0 holds
       /// seven rectangles of four numbers, six single-column rows then the back button, and slot 1
       /// ten rectangles, the left and right cells of five rows. Each array gets its four values in
       /// order and is then passed to CPositionSet.GUIButtonPositionSetting. Too few or non-numeric
       /// fields make the indexing or float.Parse throw. Slots 0 to 3 are cleared at the end so the
       /// list data can use them.
       /// </summary>
       private void ButtonSetItiran() {

              string[] wkAr01 = UDB.wkArea.wkAreaStr[0].Split(new char[] { ',' });
              string[] wkAr02 = UDB.wkArea.wkAreaStr[1].Split(new char[] { ',' });

              BLst01[0] = float.Parse(wkAr01[0]);
              BLst01[1] = float.Parse(wkAr01[1]);
              BLst01[2] = float.Parse(wkAr01[2]);
              BLst01[3] = float.Parse(wkAr01[3]);
              BLst02[0] = float.Parse(wkAr01[4]);
              BLst02[1] = float.Parse(wkAr01[5]);
              BLst02[2] = float.Parse(wkAr01[6]);
              BLst02[3] = float.Parse(wkAr01[7]);
              BLst03[0] = float.Parse(wkAr01[8]);
              BLst03[1] = float.Parse(wkAr01[9]);
              BLst03[2] = float.Parse(wkAr01[10]);
              BLst03[3] = float.Parse(wkAr01[11]);
              BLst04[0] = float.Parse(wkAr01[12]);
              BLst04[1] = float.Parse(wkAr01[13]);
              BLst04[2] = float.Parse(wkAr01[14]);
              BLst04[3] = float.Parse(wkAr01[15]);
              BLst05[0] = float.Parse(wkAr01[16]);
              BLst05[1] = float.Parse(wkAr01[17]);
              BLst05[2] = float.Parse(wkAr01[18]);
              BLst05[3] = float.Parse(wkAr01[19]);
              BLst06[0] = float.Parse(wkAr01[20]);
              BLst06[1] = float.Parse(wkAr01[21]);
              BLst06[2] = float.Parse(wkAr01[22]);
              BLst06[3] = float.Parse(wkAr01[23]);
              BLstRt[0] = float.Parse(wkAr01[24]);
              BLstRt[1] = float.Parse(wkAr01[25]);
              BLstRt[2] = float.Parse(wkAr01[26]);
              BLstRt[3] = float.Parse(wkAr01[27]);

              CPositionSet.GUIButtonPositionSetting(BLst01,0);
              CPositionSet.GUIButtonPositionSetting(BLst02,0);
              CPositionSet.GUIButtonPositionSetting(BLst03,0);
              CPositionSet.GUIButtonPositionSetting(BLst04,0);
              CPositionSet.GUIButtonPositionSetting(BLst05,0);
              CPositionSet.GUIButtonPositionSetting(BLst06,0);
              CPositionSet.GUIButtonPositionSetting(BLstRt,0);

              BLsb1L[0] = float.Parse(wkAr02[0]);
              BLsb1L[1] = float.Parse(wkAr02[1]);
              BLsb1L[2] = float.Parse(wkAr02[2]);
              BLsb1L[3] = float.Parse(wkAr02[3]);
              BLsb1R[0] = float.Parse(wkAr02[4]);
              BLsb1R[1] = float.Parse(wkAr02[5]);
              BLsb1R[2] = float.Parse(wkAr02[6]);
              BLsb1R[3] = float.Parse(wkAr02[7]);
              BLsb2L[0] = float.Parse(wkAr02[8]);
              BLsb2L[1] = float.Parse(wkAr02[9]);
              BLsb2L[2] = float.Parse(wkAr02[10]);
              BLsb2L[3] = float.Parse(wkAr02[11]);
              BLsb2R[0] = float.Parse(wkAr02[12]);
              BLsb2R[1] = float.Parse(wkAr02[13]);
              BLsb2R[2] = float.Parse(wkAr02[14]);
              BLsb2R[3] = float.Parse(wkAr02[15]);
              BLsb3L[0] = float.Parse(wkAr02[16]);
              BLsb3L[1] = float.Parse(wkAr02[17]);
              BLsb3L[2] = float.Parse(wkAr02[18]);
              BLsb3L[3] = float.Parse(wkAr02[19]);
              BLsb3R[0] = float.Parse(wkAr02[20]);
              BLsb3R[1] = float.Parse(wkAr02[21]);
              BLsb3R[2] = float.Parse(wkAr02[22]);
              BLsb3R[3] = float.Parse(wkAr02[23]);
              BLsb4L[0] = float.Parse(wkAr02[24]);
              BLsb4L[1] = float.Parse(wkAr02[25]);
              BLsb4L[2] = float.Parse(wkAr02[26]);
              BLsb4L[3] = float.Parse(wkAr02[27]);
              BLsb4R[0] = float.Parse(wkAr02[28]);
              BLsb4R[1] = float.Parse(wkAr02[29]);
              BLsb4R[2] = float.Parse(wkAr02[30]);
              BLsb4R[3] = float.Parse(wkAr02[31]);
              BLsb5L[0] = float.Parse(wkAr02[32]);
              BLsb5L[1] = float.Parse(wkAr02[33]);
              BLsb5L[2] = float.Parse(wkAr02[34]);
              BLsb5L[3] = float.Parse(wkAr02[35]);
              BLsb5R[0] = float.Parse(wkAr02[36]);
              BLsb5R[1] = float.Parse(wkAr02[37]);
              BLsb5R[2] = float.Parse(wkAr02[38]);
              BLsb5R[3] = float.Parse(wkAr02[39]);

              CPositionSet.GUIButtonPositionSetting(BLsb1L,0);
              CPositionSet.GUIButtonPositionSetting(BLsb1R,0);
              CPositionSet.GUIButtonPositionSetting(BLsb2L,0);
              CPositionSet.GUIButtonPositionSetting(BLsb2R,0);
              CPositionSet.GUIButtonPositionSetting(BLsb3L,0);
              CPositionSet.GUIButtonPositionSetting(BLsb3R,0);
              CPositionSet.GUIButtonPositionSetting(BLsb4L,0);
              CPositionSet.GUIButtonPositionSetting(BLsb4R,0);
              CPositionSet.GUIButtonPositionSetting(BLsb5L,0);
              CPositionSet.GUIButtonPositionSetting(BLsb5R,0);

              UDB.wkArea.wkAreaStr[0] = string.Empty;
              UDB.wkArea.wkAreaStr[1] = string.Empty;
              UDB.wkArea.wkAreaStr[2] = string.Empty;
              UDB.wkArea.wkAreaStr[3] = string.Empty;
       }

       // エンターの半角判別
       private void EnterHanbetu () {
              // Removes every line feed (character code 10) from the keyword and sets wkPushE to 1
              // if there was one; a text of A, B, a line feed and C becomes ABC. Other characters
              // keep their order, and OnGUI resets wkPushE every pass before calling this.
              string wkPus = string.Empty;
              string wkPst2 = string.Empty;
              char wkChr;
              int wkInt;
              int wkPct = wkPushAr.Length;
              for (short i01 = 0; i01 < wkPct; i01++) {
                     wkPus = wkPushAr.Substring(i01,1);
                     wkChr = wkPus[0];
                     wkInt = wkChr;
                     // エンター
                     if (wkInt == 10) {
                            wkPushE = 1;
                     }
                     // 文字列を組上げる
                     if (wkInt != 10) {
                            wkPst2 = wkPst2 + wkPus;
                     }
              }
              wkPushAr = wkPst2;
       }

       //////////////////////////////////////////////////////////////////////////
       // 送信でデータを作る
       //////////////////////////////////////////////////////////////////////////
       private short CDBDataSosin() {

              // CDBファイル作成
              CPositionSet.SavePathGet();
              // ファイル存在確認
              if (!File.Exists(KDB.SaveDataPath + "/CDB.dat")) {
                     // CPositionSet.SavePathGet runs first and the file is looked up as CDB.dat
                     // under KDB.SaveDataPath. A missing file skips the upload: StrGet is set to
                     // "er" and 73 queued, so Update shows the error screen on its next frame.
                     StrGet = "er";
                     EnterSW = 73;
                     EnterCnt = 0;
                     return 1;
              }
              // テキストをバイナリにする
              FileStream tex1 = new FileStream(KDB.SaveDataPath + "/CDB.dat", FileMode.Open, FileAccess.Read);
              // The whole file is read into one buffer sized from its length and then
              // Base64-encoded into StrPost.
              byte[] bData = new byte[tex1.Length];
              tex1.Read(bData, 0, bData.Length);
              tex1.Close();

              StrPost = Convert.ToBase64String(bData);
              // TuusinSW is set after the first start and not cleared in this class, so only the
              // first send in this component's life starts the coroutine; a later call still
              // queues 73.
              if (!TuusinSW) {
                     StartCoroutine("Tuusin");
              }
              TuusinSW = true;
              EnterSW = 73;
              EnterCnt = 0;
              return 0;
       }
       //////////////////////////////////////////////////////////////////////////
       // 通信する・ＣＤＢデータのみ
       //////////////////////////////////////////////////////////////////////////
       IEnumerator Tuusin() {

              // Posts fields cdb, the Base64 save data, and keyword to
              // UDB.WebAccess.LibraryTuusinURL, then waits one frame at a time until the request
              // is done or five seconds of real time have passed; realtimeSinceStartup is
              // unaffected by Time.timeScale.
              string wkURL = UDB.WebAccess.LibraryTuusinURL;
              string ret1 = string.Empty;
              string ret2 = string.Empty;

              WWWForm tCDBData = new WWWForm();
              tCDBData.AddField("cdb", StrPost);
              tCDBData.AddField("keyword", wkPushAr);

              WWW www = new WWW (wkURL,tCDBData);

              float endTime = Time.realtimeSinceStartup + 5.0f;
              while (!www.isDone && Time.realtimeSinceStartup < endTime) {
                     yield return null; // 1フレーム待つ
              }

              // The error is checked before the timeout, so a request that failed within the five
              // seconds reports "er", and one still unfinished reports "ti".
              if (www.error != null) {
                     StrGet = "er";
                     yield break; // 処理を中断
              }

              if (Time.realtimeSinceStartup >= endTime) {
                     StrGet = "ti";
                     yield break; // 処理を中断
              }

              // The reply is read by position: characters 2 to 7 must be result and character 10
              // must be 1 or 0, so a reply such as {"result":1} gives "ok" and {"result":0} gives
              // "ng". Any other text leaves StrGet empty, and Update keeps waiting on EnterSW 73.
              ret1 = www.text.Substring(2,6);
              ret2 = www.text.Substring(10,1);
              if (ret1 == "result" && ret2 == "1") {
                     StrGet = "ok";
              }
              if (ret1 == "result" && ret2 == "0") {
                     StrGet = "ng";
              }
       }
}
