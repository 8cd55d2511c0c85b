/*
 * Builds the guild's character-registration screen: it fills race and class labels from the UDB
 * tables, cleans the typed name and checks it against existing CDB01PC entries, finds a free
 * roster slot and ID, and rolls a new character's base stats, age, gold and bonus points. The
 * rolled values live in shared CGuild fields. InsNouryokuMae fills PresetPrm and wkSaveBonus, and
 * InsNouryokuFormat copies them into the Input* stats and wkNowBonus, so calling InsNouryokuFormat
 * again restores the rolled state. InsNouryokuClassSW then marks in ClassSW which classes the
 * current stats and alignment allow. Problems are reported only by setting ErrorSW (1 for a
 * duplicate name, 3 for a full roster), and no method here clears it.
 */
using UnityEngine;

/////////////////////////
// 全般 CGuild.cs 
//
public partial class CGuild : MonoBehaviour {

    ////////////
    // テキスト系
    private void UDBtoGUItextSect() {

        // 種族テキスト入力
        GameObject.Find("GUIText11HMN").GetComponent<GUIText>().text = UDB.UDB01Szk.KName[0];
        // Race names come from every second KName entry (0, 2, ... 18), so the ten labels read
        // only the even rows of the first nineteen.
        GameObject.Find("GUIText12ELF").GetComponent<GUIText>().text = UDB.UDB01Szk.KName[2];
        GameObject.Find("GUIText13HEL").GetComponent<GUIText>().text = UDB.UDB01Szk.KName[4];
        GameObject.Find("GUIText14DEL").GetComponent<GUIText>().text = UDB.UDB01Szk.KName[6];
        GameObject.Find("GUIText15DWF").GetComponent<GUIText>().text = UDB.UDB01Szk.KName[8];
        GameObject.Find("GUIText16GMN").GetComponent<GUIText>().text = UDB.UDB01Szk.KName[10];
        GameObject.Find("GUIText17LIL").GetComponent<GUIText>().text = UDB.UDB01Szk.KName[12];
        GameObject.Find("GUIText18WBT").GetComponent<GUIText>().text = UDB.UDB01Szk.KName[14];
        GameObject.Find("GUIText19FAE").GetComponent<GUIText>().text = UDB.UDB01Szk.KName[16];
        GameObject.Find("GUIText20LMN").GetComponent<GUIText>().text = UDB.UDB01Szk.KName[18];

        // クラステキスト入力
        GameObject.Find("GUIText51War").GetComponent<GUIText>().text = UDB.UDB02Class.KName[0];
        // Class labels read rows 0 to 12 in order, from GUIText51War to GUIText63Nin, so
        // reordering UDB02Class rows changes which label shows which name.
        GameObject.Find("GUIText52Mag").GetComponent<GUIText>().text = UDB.UDB02Class.KName[1];
        GameObject.Find("GUIText53Pri").GetComponent<GUIText>().text = UDB.UDB02Class.KName[2];
        GameObject.Find("GUIText54Sha").GetComponent<GUIText>().text = UDB.UDB02Class.KName[3];
        GameObject.Find("GUIText55Thi").GetComponent<GUIText>().text = UDB.UDB02Class.KName[4];
        GameObject.Find("GUIText56Arc").GetComponent<GUIText>().text = UDB.UDB02Class.KName[5];
        GameObject.Find("GUIText57Mon").GetComponent<GUIText>().text = UDB.UDB02Class.KName[6];
        GameObject.Find("GUIText58Bis").GetComponent<GUIText>().text = UDB.UDB02Class.KName[7];
        GameObject.Find("GUIText59Sag").GetComponent<GUIText>().text = UDB.UDB02Class.KName[8];
        GameObject.Find("GUIText60Fen").GetComponent<GUIText>().text = UDB.UDB02Class.KName[9];
        GameObject.Find("GUIText61Pal").GetComponent<GUIText>().text = UDB.UDB02Class.KName[10];
        GameObject.Find("GUIText62Sam").GetComponent<GUIText>().text = UDB.UDB02Class.KName[11];
        GameObject.Find("GUIText63Nin").GetComponent<GUIText>().text = UDB.UDB02Class.KName[12];

    }

    // 英語再判別 Function for TextOpinion
    private void EnterHanbetu() {

        // テキスト判別初期化
        string wkn001ti = string.Empty;     // return code
        // Rebuilds wkNameArea one character at a time, dropping every line feed (code 10) and
        // setting PushEnter to 1 when one is seen. For example, Abc followed by a line feed
        // becomes Abc, with PushEnter at 1. An empty name leaves the loop unrun and wkNameArea
        // empty. PushEnter is only ever set here, never reset to 0.
        char wkn001c;

        int wkn001ch1;       // 文字列の長さ取得用

        // テキスト判別初期化
        wkn001ch1 = wkNameArea.Length;

        for (short wkn001i = 0; wkn001i < wkn001ch1; wkn001i++) {

            // テキスト判別
            string wkn001tc1 = wkNameArea.Substring(wkn001i, 1);

            // 戻り値が未入力なら(Enter入力を想定)
            wkn001c = wkn001tc1[0];

            int wkn001a = wkn001c;

            if (wkn001a == 10) {
                PushEnter = 1;
            }

            // 戻り値が未入力以外ならサブ文字列に追加
            if (wkn001a != 10) {
                // Characters are appended in their original order, so text on both sides of a line
                // feed is kept and joined.
                wkn001ti += wkn001tc1;
            }

        }

        // The filtered copy replaces the field, so later reads of wkNameArea contain no line
        // feeds.
        wkNameArea = wkn001ti;

    }

    // 同姓同名確認
    private void DoumeiCheck() {

        // CDB入力ループ
        for (short wkn001i = 0; wkn001i < 40; wkn001i++) {

            // IDが0ならブレーク
            if (CDB.CDB01PC.ID[wkn001i] <= 0) {
                // Scans at most the first 40 roster slots and treats the first slot with an ID of
                // 0 or below as the end of the used entries, so names stored after such a slot are
                // not compared.
                break;
            }

            // 名前が同じならSWオン
            if (CDB.CDB01PC.Name[wkn001i] == wkNameArea1) {
                // Uses exact, case-sensitive string equality against wkNameArea1. The loop keeps
                // going after a match, and ErrorSW is set here but never cleared.
                ErrorSW = 1;
            }
        }

    }


    /////////////////
    // 素要素取得系
    private void InsCDB01PCCheck() {

        // Looks for the first roster slot whose Name is null or empty (InputCDB01) and the
        // smallest unused ID from 1 upward (InputID). Both start at -1, so a failed search stays
        // visible. Any failure, or an ID of 31 or more, sets ErrorSW to 3.
        short wkn001i = 0;
        // The ID array's length bounds both scans, so candidate IDs run from 1 to length minus 1.
        short wkn001iw = (short)CDB.CDB01PC.ID.Length;

        // 初期化（新規登録時の空き位置CDB_index　及び 空きID）
        InputCDB01 = -1;
        InputID = -1;

        // CDB読み込みループ（空きindex取得）
        for (short wkn002i = 0; wkn002i < wkn001iw; wkn002i++) {

            // ゲーム名が未入力なら 空きCDB_i格納
            if (CDB.CDB01PC.Name[wkn002i] == string.Empty || CDB.CDB01PC.Name[wkn002i] == null) {
                // The break keeps the lowest free slot. A slot counts as free by its Name alone,
                // whatever its ID holds.
                InputCDB01 = wkn002i;
                break;
            }

        }

        // CDB読み込みループ（空きID確定）
        for (short wkn002i = 1; wkn002i < wkn001iw; wkn002i++) {

            // 新規IDをindex順に0からループ処理
            wkn001i = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkn002i);

            // 使用されて無かったらIDに代入
            if (wkn001i == -1) {
                // Example: with IDs 1, 2 and 4 in use, IndexOf finds 1 and 2 but returns -1 for 3,
                // so InputID becomes 3.
                InputID = wkn002i;
                break;
            }
        }

        // CDB空き配列が無かったらメッセ
        if (InputCDB01 == -1) {
            ErrorSW = 3;
        }

        // ID空き配列が無かったらメッセ
        if (InputID == -1) {
            ErrorSW = 3;
        }

        // ID格納数が31体以上でメッセ
        if (InputID >= 31) {
            // Limits new characters to IDs 1 to 30 whatever the array size. A free ID of 31 or
            // above gives the same error as a full roster.
            ErrorSW = 3;
        }

    }

    // 各数値初期化
    private void InsCDBInitialize() {

        // 書き込み用素数値
        InputID = 0;        // ゲームにおけるキャラクターID
        // Clears the Input* values, ClsChClsCD and the saved wealth, age bracket and bonus before
        // a new roll. It also sets InputID to 0, so running it after InsCDB01PCCheck discards the
        // free ID that method found.
        InputName = string.Empty;    // 名前
        InputLv = 0;       // レベル
        InputSeikak = 0;    // 性格
        InputAge = 0;      // 年齢
        InputDay = 0;       // 冒険日数
        InputSzkCD = 0;     // 種族CD
        InputClsCD = 0;     // クラスCD
        InputEP = 0;        // 経験値
        InputGP = 0;        // 所持金
        InputPow = 0;       // 筋力
        InputDex = 0;       // 器用
        InputQui = 0;       // 素早
        InputDur = 0;       // 耐久
        InputVit = 0;       // 生命
        InputInt = 0;       // 知力
        InputMap = 0;       // 魔力
        InputFai = 0;       // 信仰
        InputSpp = 0;       // 精霊
        InputMen = 0;       // 精神
        InputLuc = 0;       // 幸運
        InputMaxHP = 0;     // 最大HP
        InputNowHP = 0;     // 現在HP
        InputMaxMP = 0;     // 最大MP
        InputNowMP = 0;     // 現在MP

        // 転職クラス用CD
        ClsChClsCD = 0;

        // セーブ値
        wkSaveHinpu = 0;
        // With wkSaveNenre and wkSaveHinpu at 0, InsNouryokuMae rolls no age, adds no gold and
        // skips the age-based bonus tiers.
        wkSaveNenre = 0;
        wkSaveBonus = 0;

    }

    //////////////////
    //
    // ステータス記入型
    private void InsNouryokuFormat() {

        // 種類値初期ステ代入
        InsNouryokuMaeSzk();

        // 素数値文字数一致型
        InsNouryokuMoji();

        // nowボーナス←wkSaveボーナス
        wkNowBonus = wkSaveBonus;
        // Restores the screen to the rolled values: InsNouryokuMaeSzk copies PresetPrm into the
        // stats and the bonus pool returns to wkSaveBonus, undoing points spent since the roll. A
        // one-character value gets a half-width space on each side so it lines up with longer
        // values; an empty string leaves the label unchanged.
        wkString = CMoji.HenMoji(string.Empty + wkNowBonus);
        if (wkString.Length == 1) {
            GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text
            = "ボーナスポイント" + '\n' + "　　　 " + wkString + " 　　　";
        }
        if (wkString.Length >= 2) {
            GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text
            = "ボーナスポイント" + '\n' + "　　　" + wkString + "　　　";
        }

        // 座標固定型
        // GUIText37Bonus
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText37Bonus"), GUIText37Pos);

        // カラーホワイトにセット
        GameObject.Find("GUIText38Pow").GetComponent<GUIText>().material.color = Color.white;
        // All eleven stat labels return to white first, so the recolouring step at the end starts
        // from the same state on every reset.
        GameObject.Find("GUIText39Dex").GetComponent<GUIText>().material.color = Color.white;
        GameObject.Find("GUIText40Qui").GetComponent<GUIText>().material.color = Color.white;
        GameObject.Find("GUIText41Dur").GetComponent<GUIText>().material.color = Color.white;
        GameObject.Find("GUIText42Vit").GetComponent<GUIText>().material.color = Color.white;
        GameObject.Find("GUIText43Int").GetComponent<GUIText>().material.color = Color.white;
        GameObject.Find("GUIText44Map").GetComponent<GUIText>().material.color = Color.white;
        GameObject.Find("GUIText45Fai").GetComponent<GUIText>().material.color = Color.white;
        GameObject.Find("GUIText46Spp").GetComponent<GUIText>().material.color = Color.white;
        GameObject.Find("GUIText47Men").GetComponent<GUIText>().material.color = Color.white;
        // InsNouryokuClassSW runs only after the stats are copied, since it compares the current
        // Input* values with each class's minimums.
        GameObject.Find("GUIText48Luc").GetComponent<GUIText>().material.color = Color.white;

        // クラス判別型
        InsNouryokuClassSW();

        // カラーオレンジ判別結果置換型
        InsNouryokuClassGUItext();

    }

    // 数値記入ロジック
    private void InsNouryokuMae() {

        // 初期ステ代入
        int wkn001i = System.Array.IndexOf(UDB.UDB01Szk.ID, InputSzkCD);

        // 入力値遷移
        GameObject.Find("GUIText31Name").GetComponent<GUIText>().text = "名前：" + InputName;
        // Finds the race row whose ID equals InputSzkCD, fills the profile labels and PresetPrm
        // from it, and, except for the two race IDs checked below, rolls age, gold and the bonus
        // pool. Sex 1 shows male and 2 female; any other value leaves the label as it was.
        GameObject.Find("GUIText32Szk").GetComponent<GUIText>().text = "種族：" + UDB.UDB01Szk.KName[wkn001i];

        // 性別値遷移
        if (UDB.UDB01Szk.Sex[wkn001i] == 1) {
            GameObject.Find("GUIText33Sex").GetComponent<GUIText>().text = "性別： 男 ";
        }
        if (UDB.UDB01Szk.Sex[wkn001i] == 2) {
            GameObject.Find("GUIText33Sex").GetComponent<GUIText>().text = "性別： 女 ";
        }

        // 種族格納值
        PresetPrm[0] = UDB.UDB01Szk.Pow[wkn001i];
        // PresetPrm holds the eleven base stats in the order Pow, Dex, Qui, Dur, Vit, Int, Map,
        // Fai, Spp, Men, Luc. InsNouryokuMaeSzk reads them back in the same order.
        PresetPrm[1] = UDB.UDB01Szk.Dex[wkn001i];
        PresetPrm[2] = UDB.UDB01Szk.Qui[wkn001i];
        PresetPrm[3] = UDB.UDB01Szk.Dur[wkn001i];
        PresetPrm[4] = UDB.UDB01Szk.Vit[wkn001i];
        PresetPrm[5] = UDB.UDB01Szk.Int[wkn001i];
        PresetPrm[6] = UDB.UDB01Szk.Map[wkn001i];
        PresetPrm[7] = UDB.UDB01Szk.Fai[wkn001i];
        PresetPrm[8] = UDB.UDB01Szk.Spp[wkn001i];
        PresetPrm[9] = UDB.UDB01Szk.Men[wkn001i];
        PresetPrm[10] = UDB.UDB01Szk.Luc[wkn001i];

        // 年齢値遷移
        if (wkSaveNenre == 4) {
            // 0～1その場で算出
            PresetPrm[0] = PresetPrm[0] - CRan.CreRan(0, 1);
            // Older brackets lower every base stat: bracket 4 subtracts a CreRan(0, 1) draw from
            // each stat and bracket 5 a CreRan(0, 2) draw. Any result of 1 or less becomes 2. For
            // example, a base of 2 minus 1 gives 1 and is raised to 2, so every stat ends this
            // step at 2 or more.
            if (PresetPrm[0] <= 1) {
                PresetPrm[0] = 2;
            }
            PresetPrm[1] = PresetPrm[1] - CRan.CreRan(0, 1);
            if (PresetPrm[1] <= 1) {
                PresetPrm[1] = 2;
            }
            PresetPrm[2] = PresetPrm[2] - CRan.CreRan(0, 1);
            if (PresetPrm[2] <= 1) {
                PresetPrm[2] = 2;
            }
            PresetPrm[3] = PresetPrm[3] - CRan.CreRan(0, 1);
            if (PresetPrm[3] <= 1) {
                PresetPrm[3] = 2;
            }
            PresetPrm[4] = PresetPrm[4] - CRan.CreRan(0, 1);
            if (PresetPrm[4] <= 1) {
                PresetPrm[4] = 2;
            }
            PresetPrm[5] = PresetPrm[5] - CRan.CreRan(0, 1);
            if (PresetPrm[5] <= 1) {
                PresetPrm[5] = 2;
            }
            PresetPrm[6] = PresetPrm[6] - CRan.CreRan(0, 1);
            if (PresetPrm[6] <= 1) {
                PresetPrm[6] = 2;
            }
            PresetPrm[7] = PresetPrm[7] - CRan.CreRan(0, 1);
            if (PresetPrm[7] <= 1) {
                PresetPrm[7] = 2;
            }
            PresetPrm[8] = PresetPrm[8] - CRan.CreRan(0, 1);
            if (PresetPrm[8] <= 1) {
                PresetPrm[8] = 2;
            }
            PresetPrm[9] = PresetPrm[9] - CRan.CreRan(0, 1);
            if (PresetPrm[9] <= 1) {
                PresetPrm[9] = 2;
            }
            PresetPrm[10] = PresetPrm[10] - CRan.CreRan(0, 1);
            if (PresetPrm[10] <= 1) {
                PresetPrm[10] = 2;
            }
        }
        // Each stat gets its own draw, so the penalty can differ from stat to stat.
        if (wkSaveNenre == 5) {
            // 0～2その場で算出
            PresetPrm[0] = PresetPrm[0] - CRan.CreRan(0, 2);
            if (PresetPrm[0] <= 1) {
                PresetPrm[0] = 2;
            }
            PresetPrm[1] = PresetPrm[1] - CRan.CreRan(0, 2);
            if (PresetPrm[1] <= 1) {
                PresetPrm[1] = 2;
            }
            PresetPrm[2] = PresetPrm[2] - CRan.CreRan(0, 2);
            if (PresetPrm[2] <= 1) {
                PresetPrm[2] = 2;
            }
            PresetPrm[3] = PresetPrm[3] - CRan.CreRan(0, 2);
            if (PresetPrm[3] <= 1) {
                PresetPrm[3] = 2;
            }
            PresetPrm[4] = PresetPrm[4] - CRan.CreRan(0, 2);
            if (PresetPrm[4] <= 1) {
                PresetPrm[4] = 2;
            }
            PresetPrm[5] = PresetPrm[5] - CRan.CreRan(0, 2);
            if (PresetPrm[5] <= 1) {
                PresetPrm[5] = 2;
            }
            PresetPrm[6] = PresetPrm[6] - CRan.CreRan(0, 2);
            if (PresetPrm[6] <= 1) {
                PresetPrm[6] = 2;
            }
            PresetPrm[7] = PresetPrm[7] - CRan.CreRan(0, 2);
            if (PresetPrm[7] <= 1) {
                PresetPrm[7] = 2;
            }
            PresetPrm[8] = PresetPrm[8] - CRan.CreRan(0, 2);
            if (PresetPrm[8] <= 1) {
                PresetPrm[8] = 2;
            }
            PresetPrm[9] = PresetPrm[9] - CRan.CreRan(0, 2);
            if (PresetPrm[9] <= 1) {
                PresetPrm[9] = 2;
            }
            PresetPrm[10] = PresetPrm[10] - CRan.CreRan(0, 2);
            if (PresetPrm[10] <= 1) {
                PresetPrm[10] = 2;
            }
        }

        // 性格値遷移
        if (InputSeikak == 1) {
            // Alignment 1 is good, 2 neutral and 3 evil; any other value leaves the label
            // unchanged. InsNouryokuClassSW filters classes by the same three codes.
            GameObject.Find("GUIText34Seikak").GetComponent<GUIText>().text = "性格： 善 ";
        }
        if (InputSeikak == 2) {
            GameObject.Find("GUIText34Seikak").GetComponent<GUIText>().text = "性格：中立";
        }
        if (InputSeikak == 3) {
            GameObject.Find("GUIText34Seikak").GetComponent<GUIText>().text = "性格： 悪 ";
        }

        // 年齢・貧富データによるボーナスポイント生成
        if (UDB.Matagi.ID == 12 || UDB.Matagi.ID == 19) {   // 亜人・ノスフェラトゥだったら
            // For these two race IDs nothing is rolled. Age and gold are shown as already stored,
            // the bonus label becomes a decide label, and wkSaveBonus and ClassJokeiChk are left
            // untouched.
            GameObject.Find("GUIText35Age").GetComponent<GUIText>().text
            = " 年齢 ：" + InputAge + "歳";
            GameObject.Find("GUIText36Okane").GetComponent<GUIText>().text
            = "所持金：" + InputGP + "Ｇ";
            GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text
            = "決定";
        } else {

            // 年齢値遷移
            if (wkSaveNenre == 1) {
                // Brackets 1 to 5 give ages 15-18, 19-22, 23-26, 27-32 and 33-50; any other
                // wkSaveNenre keeps the previous InputAge.
                InputAge = CRan.CreRan(15, 18);
            }
            if (wkSaveNenre == 2) {
                InputAge = CRan.CreRan(19, 22);
            }
            if (wkSaveNenre == 3) {
                InputAge = CRan.CreRan(23, 26);
            }
            if (wkSaveNenre == 4) {
                InputAge = CRan.CreRan(27, 32);
            }
            if (wkSaveNenre == 5) {
                InputAge = CRan.CreRan(33, 50);
            }
            GameObject.Find("GUIText35Age").GetComponent<GUIText>().text = " 年齢 ：" + InputAge + "歳";

            // 1～100の乱数生成
            CRan.CreRan(1, 100);

            // 貧富値遷移
            if (wkSaveHinpu == 1) {
                // 200GP + 1～100GP = 200～300GP
                InputGP = 200 + CRan.RRan;
            }
            // All three wealth levels add the single 1..100 draw made above, read back through
            // CRan.RRan. A wkSaveHinpu outside 1 to 3 keeps the old InputGP.
            if (wkSaveHinpu == 2) {
                // 100GP + 1～100GP = 100～200GP
                InputGP = 100 + CRan.RRan;
            }
            if (wkSaveHinpu == 3) {
                // 50GP + 1～100GP = 50～150GP
                InputGP = 50 + CRan.RRan;
            }
            GameObject.Find("GUIText36Okane").GetComponent<GUIText>().text = "所持金：" + InputGP + "Ｇ";

            //////////////
            // 値反映 //
            //////////////

            // 1～200の乱数生成 絶対調整値
            wkn001i = CRan.CreRan(1, 200);

            // ステータス初期増減値記述
            if (wkSaveNenre == 1) {         // 年齢が10代前半だったら
                // 5～11
                if (wkn001i <= 179) {
                    // wkn001i is reused here as the 1..200 tier roll. Each branch only calls
                    // CreRan, and the tier's result is then read from CRan.RRan as the bonus pool.
                    CRan.CreRan(5, 11);
                }
                // 12～18
                if (wkn001i > 179 && wkn001i <= 189) {
                    CRan.CreRan(12, 18);
                }
                // 19～25
                if (wkn001i > 189 && wkn001i <= 197) {
                    CRan.CreRan(19, 25);
                }
                // 26～32
                if (wkn001i > 197 && wkn001i <= 199) {
                    // For bracket 1 the tiers cover 179, 10, 8, 2 and 1 of the 200 roll values, so
                    // only a roll of exactly 200 reaches the wide 19..64 range.
                    CRan.CreRan(26, 32);
                }
                // 19～64
                if (wkn001i > 199) {
                    CRan.CreRan(19, 64);
                }
            }
            if (wkSaveNenre == 2) {         // 年齢が10代中盤だったら
                // 5～11
                if (wkn001i <= 121) {
                    // Bracket 2 splits the 200 values 121, 72, 5 and 2 across its four ranges.
                    CRan.CreRan(5, 11);
                }
                // 12～18
                if (wkn001i > 121 && wkn001i <= 193) {
                    CRan.CreRan(12, 18);
                }
                // 19～25
                if (wkn001i > 193 && wkn001i <= 198) {
                    CRan.CreRan(19, 25);
                }
                // 26～32
                if (wkn001i > 198) {
                    CRan.CreRan(26, 32);
                }
            }
            if (wkSaveNenre == 3) {         // 年齢が10代後半だったら
                // 7～13
                if (wkn001i <= 81) {
                    // Bracket 3 splits them 81, 117 and 2, so only rolls of 199 and 200 give
                    // 22..26.
                    CRan.CreRan(7, 13);
                }
                // 14～22
                if (wkn001i > 81 && wkn001i <= 198) {
                    CRan.CreRan(14, 22);
                }
                // 22～26
                if (wkn001i > 198) {
                    CRan.CreRan(22, 26);
                }
            }
            // Brackets 4 and 5 have two tiers each, split 61/139 and 41/159, so the higher range
            // is the likelier one.
            if (wkSaveNenre == 4) {         // 年齢が20代だったら
                // 5～11
                if (wkn001i <= 61) {
                    CRan.CreRan(5, 11);
                }
                // 12～18
                if (wkn001i > 61) {
                    CRan.CreRan(12, 18);
                }
            }
            // With wkSaveNenre outside 1 to 5, no tier branch runs and the pool takes CRan.RRan as
            // the 1..200 draw left it.
            if (wkSaveNenre == 5) {         // 年齢が30代だったら
                // 5～10
                if (wkn001i <= 41) {
                    CRan.CreRan(5, 10);
                }
                // 11～16
                if (wkn001i > 41) {
                    CRan.CreRan(11, 16);
                }
            }
            // ここを増減して難易度設定を行う事が出来る。
            wkSaveBonus = CRan.RRan;

            // 貧富値遷移
            if (wkSaveHinpu == 1) {
                // 0～10 ボーナス減少
                CRan.CreRan(1, 11);
                // Wealth level 1, which got the most gold above, loses a CreRan(1, 11) draw from
                // the pool and is raised back to 5 if it falls below. For example, 7 minus 6 gives
                // 1, which is stored as 5.
                wkSaveBonus = wkSaveBonus - CRan.RRan;
                // 念の為5ポ以下になっていた場合5ポ
                if (wkSaveBonus < 5) {
                    wkSaveBonus = 5;
                }
            }
            // Level 3, which got the least gold, adds a CreRan(1, 9) draw with no upper limit.
            // Level 2 keeps the pool as rolled.
            if (wkSaveHinpu == 3) {
                // 0～8 ボーナス増加
                CRan.CreRan(1, 9);
                wkSaveBonus = wkSaveBonus + CRan.RRan;
            }
            // nowボーナス←wkSaveボーナス
            wkNowBonus = wkSaveBonus;
            // Same padding rule as in InsNouryokuFormat. wkNowBonus starts equal to wkSaveBonus so
            // that a later reset can restore it.
            wkString = CMoji.HenMoji(string.Empty + wkNowBonus);
            if (wkString.Length == 1) {
                GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text
                = "ボーナスポイント" + '\n' + "　　　 " + wkString + " 　　　";
            }
            if (wkString.Length >= 2) {
                GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text
                = "ボーナスポイント" + '\n' + "　　　" + wkString + "　　　";
            }

            // 性格性別依存クラス決定ルール
            ClassJokeiChk();
        }
    }

    // 数値記入ロジック①ステータスマイナス
    private void InsNouryokuMaeSzk() {

        // 種族中力値実体代入
        InputPow = (short)PresetPrm[0];
        // Narrows each PresetPrm value to short. Because it reads PresetPrm rather than the
        // current stats, calling it discards any bonus points already assigned.
        InputDex = (short)PresetPrm[1];
        InputQui = (short)PresetPrm[2];
        InputDur = (short)PresetPrm[3];
        InputVit = (short)PresetPrm[4];
        InputInt = (short)PresetPrm[5];
        InputMap = (short)PresetPrm[6];
        InputFai = (short)PresetPrm[7];
        InputSpp = (short)PresetPrm[8];
        InputMen = (short)PresetPrm[9];
        InputLuc = (short)PresetPrm[10];

    }

    // 数値記入ロジック テキストの記入 内部を書き換えたい場合FontStyleの物を優先
    private void InsNouryokuMoji() {

        // 文字列代入
        string wkn001sk = string.Empty;

        // Each label is the stat name, a full-width colon and the value. A one-character value
        // gets a leading half-width space to line up with two-digit values, so 9 shows as space-9
        // and 12 as 12.
        wkn001sk = string.Empty + InputPow;
        if (wkn001sk.Length == 1) {
            GameObject.Find("GUIText38Pow").GetComponent<GUIText>().text = "筋力　： " + wkn001sk;
        }
        // This branch also covers values of three or more characters and negatives such as -1,
        // which get no padding.
        if (wkn001sk.Length != 1) {
            GameObject.Find("GUIText38Pow").GetComponent<GUIText>().text = "筋力　：" + wkn001sk;
        }

        wkn001sk = string.Empty + InputDex;
        if (wkn001sk.Length == 1) {
            GameObject.Find("GUIText39Dex").GetComponent<GUIText>().text = "器用さ： " + wkn001sk;
        }
        if (wkn001sk.Length != 1) {
            GameObject.Find("GUIText39Dex").GetComponent<GUIText>().text = "器用さ：" + wkn001sk;
        }

        wkn001sk = string.Empty + InputQui;
        if (wkn001sk.Length == 1) {
            GameObject.Find("GUIText40Qui").GetComponent<GUIText>().text = "素早さ： " + wkn001sk;
        }
        if (wkn001sk.Length != 1) {
            GameObject.Find("GUIText40Qui").GetComponent<GUIText>().text = "素早さ：" + wkn001sk;
        }

        wkn001sk = string.Empty + InputDur;
        if (wkn001sk.Length == 1) {
            GameObject.Find("GUIText41Dur").GetComponent<GUIText>().text = "耐久力： " + wkn001sk;
        }
        if (wkn001sk.Length != 1) {
            GameObject.Find("GUIText41Dur").GetComponent<GUIText>().text = "耐久力：" + wkn001sk;
        }

        wkn001sk = string.Empty + InputVit;
        if (wkn001sk.Length == 1) {
            GameObject.Find("GUIText42Vit").GetComponent<GUIText>().text = "生命力： " + wkn001sk;
        }
        if (wkn001sk.Length != 1) {
            GameObject.Find("GUIText42Vit").GetComponent<GUIText>().text = "生命力：" + wkn001sk;
        }

        wkn001sk = string.Empty + InputInt;
        if (wkn001sk.Length == 1) {
            GameObject.Find("GUIText43Int").GetComponent<GUIText>().text = "知力　： " + wkn001sk;
        }
        if (wkn001sk.Length != 1) {
            GameObject.Find("GUIText43Int").GetComponent<GUIText>().text = "知力　：" + wkn001sk;
        }

        wkn001sk = string.Empty + InputMap;
        if (wkn001sk.Length == 1) {
            GameObject.Find("GUIText44Map").GetComponent<GUIText>().text = "魔力　： " + wkn001sk;
        }
        if (wkn001sk.Length != 1) {
            GameObject.Find("GUIText44Map").GetComponent<GUIText>().text = "魔力　：" + wkn001sk;
        }

        wkn001sk = string.Empty + InputFai;
        if (wkn001sk.Length == 1) {
            GameObject.Find("GUIText45Fai").GetComponent<GUIText>().text = "信仰心： " + wkn001sk;
        }
        if (wkn001sk.Length != 1) {
            GameObject.Find("GUIText45Fai").GetComponent<GUIText>().text = "信仰心：" + wkn001sk;
        }

        wkn001sk = string.Empty + InputSpp;
        if (wkn001sk.Length == 1) {
            GameObject.Find("GUIText46Spp").GetComponent<GUIText>().text = "精霊力： " + wkn001sk;
        }
        if (wkn001sk.Length != 1) {
            GameObject.Find("GUIText46Spp").GetComponent<GUIText>().text = "精霊力：" + wkn001sk;
        }

        wkn001sk = string.Empty + InputMen;
        if (wkn001sk.Length == 1) {
            GameObject.Find("GUIText47Men").GetComponent<GUIText>().text = "精神力： " + wkn001sk;
        }
        if (wkn001sk.Length != 1) {
            GameObject.Find("GUIText47Men").GetComponent<GUIText>().text = "精神力：" + wkn001sk;
        }

        wkn001sk = string.Empty + InputLuc;
        if (wkn001sk.Length == 1) {
            GameObject.Find("GUIText48Luc").GetComponent<GUIText>().text = "幸運　： " + wkn001sk;
        }
        if (wkn001sk.Length != 1) {
            GameObject.Find("GUIText48Luc").GetComponent<GUIText>().text = "幸運　：" + wkn001sk;
        }

    }

    // 数値記入ロジック
    private void InsNouryokuClassSW() {

        // Rebuilds ClassSW from scratch on each call, indexed by class row rather than class ID. 0
        // means not available, 1 means the current stats and alignment meet the class, and 2 marks
        // the current class during a class change.
        int wkn001i;

        // ClassSW初期化
        ClassSW = new int[30];

        // UDB02Class読み込みループ
        for (int wkn001is = 1; wkn001is < 30; wkn001is++) {

            // wkn001isをindex順に0からループ処理
            wkn001i = System.Array.IndexOf(UDB.UDB02Class.ID, wkn001is);

            // 無かったらブレーク
            if (wkn001i == -1) {
                // Class IDs are looked up from 1 upward, and the scan stops at the first ID with
                // no row. Only an unbroken run of IDs starting at 1, up to 29, is evaluated.
                break;
            }

            // 転職用SW 転職クラスC1
            if (EnterSW == 302 || EnterSW == 303) {
                // When EnterSW is 302 or 303, the current class InputClsCD is marked 2 and skips
                // the alignment and stat checks, so it stays marked whatever the stats are.
                if (InputClsCD == wkn001is) {
                    ClassSW[wkn001i] = 2;
                    continue;
                }
            }

            // 性格禁忌
            if (InputSeikak == 1 && UDB.UDB02Class.Zen[wkn001i]
            == 0) {
                // A class whose flag for the character's alignment is 0 stays at 0. An InputSeikak
                // outside 1 to 3 passes all three filters.
                continue;
            }
            if (InputSeikak == 2 && UDB.UDB02Class.Tyu[wkn001i]
            == 0) {
                continue;
            }
            if (InputSeikak == 3 && UDB.UDB02Class.Aku[wkn001i]
            == 0) {
                continue;
            }

            // 能力値概要判別
            if (InputPow >= UDB.UDB02Class.Pow[wkn001i]
            && InputDex >= UDB.UDB02Class.Dex[wkn001i]
            && InputQui >= UDB.UDB02Class.Qui[wkn001i]
            && InputDur >= UDB.UDB02Class.Dur[wkn001i]
            && InputVit >= UDB.UDB02Class.Vit[wkn001i]
            && InputInt >= UDB.UDB02Class.Int[wkn001i]
            && InputMap >= UDB.UDB02Class.Map[wkn001i]
            && InputFai >= UDB.UDB02Class.Fai[wkn001i]
            && InputSpp >= UDB.UDB02Class.Spp[wkn001i]
            && InputMen >= UDB.UDB02Class.Men[wkn001i]
            && InputLuc >= UDB.UDB02Class.Luc[wkn001i]) {
                // All eleven stats must be at or above the class minimum. Falling short on one is
                // enough to fail: Pow 10 against a required 11 leaves the entry at 0.
                ClassSW[wkn001i] = 1;
            }
        }
    }
}
