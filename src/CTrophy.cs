/*
 * Keeps a fixed table of fifty trophies as parallel private fields, and runs the trophy flow
 * against the shared save tables in CDB: checking which trophies are earned, paying out rewards,
 * and filling the on-screen trophy rows. TrophyDataCheck reads party, roster, inventory, battle
 * and counter data, and sets okSW and flg1 to 1 for each newly met trophy. TrophyBonus then picks
 * one trophy flagged that way, pays it through TrophyItemGet, writes a summary into
 * UDB.wkArea.wkAreaStr[0] and clears flg1, so the check must run before the bonus step for new
 * trophies to be paid. TrophyDataDisplay fills one of eight screen rows from an "ID,row" string.
 * TrophyDataCreate writes the list of defined trophy IDs into the same work string that
 * TrophyBonus uses. TrophyItemCount supplies the two counts behind the shop-coverage trophies.
 */
using System;
using UnityEngine;

// クラス
public class CTrophy : MonoBehaviour
{
    // 変数宣言

    // トロフィー
    private short TrRa34;
    /// <summary>
    /// TrRa34 through TrRa50 have no initializer, so each holds 0; TrophyDataDisplay matches none
    /// of 1, 2 or 3 for them and keeps its bronze default material.
    /// </summary>
    private short TrRa35;
    private short TrRa36;
    private short TrRa37;
    private short TrRa38;
    private short TrRa39;
    private short TrRa40;
    private short TrRa41;
    private short TrRa42;
    private short TrRa43;
    private short TrRa44;
    private short TrRa45;
    private short TrRa46;
    private short TrRa47;
    private short TrRa48;
    private short TrRa49;
    private short TrRa50;
    /// <summary>
    /// Trophy k is described by four fields: TrRa (rarity, which TrophyDataDisplay turns into
    /// bronze for 1, silver for 2 and gold for 3), TrNm (name), TrSt (prerequisite ID and condition
    /// text) and TrBs (reward label). Every method gathers them into 50-element arrays in field
    /// order, and reads them with the position of an entry in CDB.CDB21Trophy.ID, so the entry at
    /// index k-1 of that table must be trophy k.
    /// </summary>
    private short TrRa01 = 1;
    private string TrNm01 = "伝説のはじまり";
    /// <summary>
    /// The number before the comma is read by TrophyDataDisplay as the ID of the trophy that must
    /// be achieved before this one's condition text is shown while this one is still unachieved; 00
    /// shows the condition from the start. Example: TrSt10 starts with 09, so trophy 10's Lv40
    /// condition appears only once trophy 9 has been achieved.
    /// </summary>
    private string TrSt01 = "00,キャラクターを作った";
    /// <summary>
    /// Reward labels are display text only; the goods actually granted are hard-coded per trophy ID
    /// in TrophyItemGet, so a change here must be matched there.
    /// </summary>
    private string TrBs01 = "100Ｇ";
    private short TrRa02 = 1;
    private string TrNm02 = "冒険の第一歩";
    private string TrSt02 = "00,予見の塔に入った";
    private string TrBs02 = "100Ｇ";
    private short TrRa03 = 1;
    private string TrNm03 = "冒険の第二幕";
    private string TrSt03 = "99,リル・マズアの遺跡に入った";
    private string TrBs03 = "1000Ｇ";
    private short TrRa04 = 2;
    private string TrNm04 = "狂賢者討伐";
    private string TrSt04 = "99,ダムドを倒した";
    private string TrBs04 = "10000Ｇ";
    private short TrRa05 = 3;
    private string TrNm05 = "物語の完結";
    private string TrSt05 = "99,リル・マズアを倒した";
    /// <summary>
    /// The payout for trophy 5 in TrophyItemGet sets CDB.CDB50ETC.SW[2], which is also one of the
    /// three flags that trophy 28 requires in TrophyDataCheck.
    /// </summary>
    private string TrBs05 = "ＢＧＭ観賞エンディング解放";
    private short TrRa06 = 1;
    private string TrNm06 = "落伍者";
    private string TrSt06 = "03,ロストした冒険者がいる";
    private string TrBs06 = "防具「死の指輪」";
    private short TrRa07 = 1;
    private string TrNm07 = "引退者";
    private string TrSt07 = "06,削除した冒険者がいる";
    private string TrBs07 = "武器「しゃれこうべ」";
    private short TrRa08 = 2;
    private string TrNm08 = "老兵は死なず";
    private string TrSt08 = "06,６０歳以上の冒険者がいる";
    private string TrBs08 = "武器「老いの石」";
    private short TrRa09 = 1;
    private string TrNm09 = "一人前の冒険者";
    private string TrSt09 = "02,Ｌｖ２０以上の冒険者がいる";
    private string TrBs09 = "1000Ｇ";
    private short TrRa10 = 1;
    private string TrNm10 = "ベテラン冒険者";
    private string TrSt10 = "09,Ｌｖ４０以上の冒険者がいる";
    private string TrBs10 = "10000Ｇ";
    private short TrRa11 = 2;
    private string TrNm11 = "高名な冒険者";
    private string TrSt11 = "10,Ｌｖ７０以上の冒険者がいる";
    private string TrBs11 = "30000Ｇ";
    private short TrRa12 = 3;
    private string TrNm12 = "伝説の冒険者";
    private string TrSt12 = "11,Ｌｖ１００以上の冒険者がいる";
    private string TrBs12 = "50000Ｇ";
    private short TrRa13 = 3;
    private string TrNm13 = "最強チーム";
    private string TrSt13 = "04,パーティ全体のＬｖ合計が６００以上";
    private string TrBs13 = "素材「神鋼」３個";
    private short TrRa14 = 1;
    private string TrNm14 = "小規模ギルド";
    private string TrSt14 = "02,冒険者がギルドに１０人所属している";
    private string TrBs14 = "素材「鋼鉄」３個";
    private short TrRa15 = 1;
    private string TrNm15 = "中規模ギルド";
    private string TrSt15 = "10,冒険者がギルドに２０人所属している";
    private string TrBs15 = "素材「バナン鉄」３個";
    private short TrRa16 = 2;
    private string TrNm16 = "大規模ギルド";
    private string TrSt16 = "11,冒険者がギルドに３０人所属している";
    private string TrBs16 = "素材「精霊鉄」３個";
    private short TrRa17 = 3;
    private string TrNm17 = "モンスターハンター";
    private string TrSt17 = "11,キルマーク10000以上の冒険者がいる";
    private string TrBs17 = "素材「神獣の革」３個";
    private short TrRa18 = 3;
    private string TrNm18 = "ドラゴンスレーヤー";
    private string TrSt18 = "11,種別「竜」を5000以上討伐した";
    private string TrBs18 = "素材「神龍の鱗」３個";
    private short TrRa19 = 3;
    private string TrNm19 = "ジャイアントバスター";
    private string TrSt19 = "11,種別「巨人」を5000以上討伐した";
    private string TrBs19 = "素材「大地の粉」１０個";
    private short TrRa20 = 3;
    private string TrNm20 = "エクソシスト";
    private string TrSt20 = "11,種別「悪魔」を5000以上討伐した";
    private string TrBs20 = "素材「恐怖の粉」１０個";
    private short TrRa21 = 1;
    private string TrNm21 = "フェミニスト";
    private string TrSt21 = "99,パーティに所属している女性が５人以上";
    private string TrBs21 = "防具「女王の腕輪」";
    private short TrRa22 = 2;
    private string TrNm22 = "職業選択の自由";
    private string TrSt22 = "02,全てのクラスの冒険者が存在している";
    private string TrBs22 = "道具「魔法の地図」";
    private short TrRa23 = 2;
    private string TrNm23 = "多国籍軍";
    private string TrSt23 = "02,全ての種族の冒険者が存在している";
    private string TrBs23 = "防具「旅人のマント」";
    private short TrRa24 = 2;
    private string TrNm24 = "メタルマスター";
    private string TrSt24 = "10,素材「金属類」を全て所持している";
    private string TrBs24 = "素材「世界樹」３個";
    private short TrRa25 = 2;
    private string TrNm25 = "ベストフレンド";
    private string TrSt25 = "10,信頼度が最高になった冒険者仲間がいる";
    private string TrBs25 = "「ネゴシエーションの書」";
    private short TrRa26 = 2;
    private string TrNm26 = "奇跡の信徒";
    private string TrSt26 = "11,センド寺院への寄付金が500000Ｇを越えた";
    private string TrBs26 = "「リザレクションフルの書」";
    private short TrRa27 = 3;
    private string TrNm27 = "パトロン";
    private string TrSt27 = "26,センド寺院への寄付金が1000000Ｇを越えた";
    private string TrBs27 = "素材「神仙の髪」３個";
    private short TrRa28 = 1;
    private string TrNm28 = "吟遊詩人";
    private string TrSt28 = "04,ＢＧＭ鑑賞に全てのＢＧＭが表示されている";
    private string TrBs28 = "防具「帰還のスリッパ」";
    private short TrRa29 = 3;
    private string TrNm29 = "図鑑記録員";
    private string TrSt29 = "15,モンスター図鑑の完成率が９５％以上";
    private string TrBs29 = "素材「始祖妖精の骨」３個";
    private short TrRa30 = 3;
    private string TrNm30 = "頼れる相棒";
    private string TrSt30 = "16,強化回数５０回以上の武器が存在している";
    private string TrBs30 = "武器「正宗」";
    private short TrRa31 = 1;
    private string TrNm31 = "ゴルドラの微笑";
    private string TrSt31 = "05,武器屋におよそ半数のアイテムが並んでいる";
    private string TrBs31 = "素材「マナの粉」１０個";
    private short TrRa32 = 2;
    private string TrNm32 = "ゴルドラの笑顔";
    private string TrSt32 = "31,武器屋にほとんどのアイテムが並んでいる";
    private string TrBs32 = "素材「聖光の粉」１０個";
    private short TrRa33 = 3;
    private string TrNm33 = "ゴルドラの感涙";
    private string TrSt33 = "32,武器屋にほぼ全てのアイテムが並んでいる";
    private string TrBs33 = "素材「石化の粉」１０個";
    /// <summary>
    /// Entries 34 to 50 are empty slots: their empty names make TrophyDataCreate stop listing at
    /// entry 34, and their "99," condition names trophy 99 as the prerequisite, with empty
    /// condition text.
    /// </summary>
    private string TrNm34 = string.Empty;
    private string TrSt34 = "99,";
    private string TrBs34 = string.Empty;
    private string TrNm35 = string.Empty;
    private string TrSt35 = "99,";
    private string TrBs35 = string.Empty;
    private string TrNm36 = string.Empty;
    private string TrSt36 = "99,";
    private string TrBs36 = string.Empty;
    private string TrNm37 = string.Empty;
    private string TrSt37 = "99,";
    private string TrBs37 = string.Empty;
    private string TrNm38 = string.Empty;
    private string TrSt38 = "99,";
    private string TrBs38 = string.Empty;
    private string TrNm39 = string.Empty;
    private string TrSt39 = "99,";
    private string TrBs39 = string.Empty;
    private string TrNm40 = string.Empty;
    private string TrSt40 = "99,";
    private string TrBs40 = string.Empty;
    private string TrNm41 = string.Empty;
    private string TrSt41 = "99,";
    private string TrBs41 = string.Empty;
    private string TrNm42 = string.Empty;
    private string TrSt42 = "99,";
    private string TrBs42 = string.Empty;
    private string TrNm43 = string.Empty;
    private string TrSt43 = "99,";
    private string TrBs43 = string.Empty;
    private string TrNm44 = string.Empty;
    private string TrSt44 = "99,";
    private string TrBs44 = string.Empty;
    private string TrNm45 = string.Empty;
    private string TrSt45 = "99,";
    private string TrBs45 = string.Empty;
    private string TrNm46 = string.Empty;
    private string TrSt46 = "99,";
    private string TrBs46 = string.Empty;
    private string TrNm47 = string.Empty;
    private string TrSt47 = "99,";
    private string TrBs47 = string.Empty;
    private string TrNm48 = string.Empty;
    private string TrSt48 = "99,";
    private string TrBs48 = string.Empty;
    private string TrNm49 = string.Empty;
    private string TrSt49 = "99,";
    private string TrBs49 = string.Empty;
    private string TrNm50 = string.Empty;
    private string TrSt50 = "99,";
    private string TrBs50 = string.Empty;



    // 内部処理


    private void TrophyBonus()                      // トロフィー：ボーナス獲得判定
    {

    // トロフィー表示

        // トロフィー数確認
        short Count = (short)CDB.CDB21Trophy.ID.Length;
        // Scans every row of the trophy table, looking for the first one that is achieved but not
        // yet rewarded.
        for (short Loop1 = 0; Loop1 < Count; Loop1++)
        {
            // okSW of 1 means the trophy has been earned; TrophyDataCheck sets it together with
            // flg1.
            if (CDB.CDB21Trophy.okSW[Loop1] != 1)        // 達成チェック
            {
                continue;
            }
            // flg1 of 1 means the earned trophy has not yet been paid and announced; this step
            // clears it once the reward goes through.
            if (CDB.CDB21Trophy.flg1[Loop1] != 1)        // 未表示チェック
            {
                continue;
            }

            // 報酬獲得処理
            short Ans = TrophyItemGet(CDB.CDB21Trophy.ID[Loop1]);
            // Only the CDB12Insert rewards can return nonzero. In that case flg1 stays 1 and the
            // loop moves on, so the same trophy is retried, with its insert, on the next call.
            // Gold, unlock and material rewards always leave Ans at 0.
            if (Ans == 0)
            {
            // 報酬獲得機能
                // トロフィー報酬表示
                string[] TrTtl = new string[] {
                    TrNm01,TrNm02,TrNm03,TrNm04,TrNm05,TrNm06,TrNm07,TrNm08,TrNm09,TrNm10,
                    TrNm11,TrNm12,TrNm13,TrNm14,TrNm15,TrNm16,TrNm17,TrNm18,TrNm19,TrNm20,
                    TrNm21,TrNm22,TrNm23,TrNm24,TrNm25,TrNm26,TrNm27,TrNm28,TrNm29,TrNm30,
                    TrNm31,TrNm32,TrNm33,TrNm34,TrNm35,TrNm36,TrNm37,TrNm38,TrNm39,TrNm40,
                    TrNm41,TrNm42,TrNm43,TrNm44,TrNm45,TrNm46,TrNm47,TrNm48,TrNm49,TrNm50};
                string[] TrSts = new string[] {
                    TrSt01,TrSt02,TrSt03,TrSt04,TrSt05,TrSt06,TrSt07,TrSt08,TrSt09,TrSt10,
                    TrSt11,TrSt12,TrSt13,TrSt14,TrSt15,TrSt16,TrSt17,TrSt18,TrSt19,TrSt20,
                    TrSt21,TrSt22,TrSt23,TrSt24,TrSt25,TrSt26,TrSt27,TrSt28,TrSt29,TrSt30,
                    TrSt31,TrSt32,TrSt33,TrSt34,TrSt35,TrSt36,TrSt37,TrSt38,TrSt39,TrSt40,
                    TrSt41,TrSt42,TrSt43,TrSt44,TrSt45,TrSt46,TrSt47,TrSt48,TrSt49,TrSt50};
                string[] TrBss = new string[] {
                    TrBs01,TrBs02,TrBs03,TrBs04,TrBs05,TrBs06,TrBs07,TrBs08,TrBs09,TrBs10,
                    TrBs11,TrBs12,TrBs13,TrBs14,TrBs15,TrBs16,TrBs17,TrBs18,TrBs19,TrBs20,
                    TrBs21,TrBs22,TrBs23,TrBs24,TrBs25,TrBs26,TrBs27,TrBs28,TrBs29,TrBs30,
                    TrBs31,TrBs32,TrBs33,TrBs34,TrBs35,TrBs36,TrBs37,TrBs38,TrBs39,TrBs40,
                    TrBs41,TrBs42,TrBs43,TrBs44,TrBs45,TrBs46,TrBs47,TrBs48,TrBs49,TrBs50};

                // The condition string has its own comma, so the result has four comma-separated
                // parts. For trophy 4 it would be "狂賢者討伐,99,ダムドを倒した,10000Ｇ": the name, the
                // prerequisite ID, the condition text and the reward label.
                UDB.wkArea.wkAreaStr[0] = TrTtl[Loop1] + "," + TrSts[Loop1] + "," + TrBss[Loop1];
                // Clearing flg1 after a successful payout is what stops the same reward being
                // granted on every later call.
                CDB.CDB21Trophy.flg1[Loop1] = 0;                // 未表示フラグ
                // At most one trophy is paid per call, because wkAreaStr[0] holds only one
                // summary. When several trophies are pending, repeated calls pay them out in table
                // order.
                break;                  // ループを抜ける
            }
        }
    }


    /// <summary>
    /// Grants the reward for one trophy ID. Gold is added to CDB.CDB12Souko.sGP, trophy 5 sets the
    /// unlock flag CDB.CDB50ETC.SW[2], equipment, tool and book rewards go through
    /// CDBSort.CDB12Insert, and material rewards call CDBSort.CDB06Insert once per unit. It returns
    /// the CDB12Insert result, or 0 when no such insert ran. An ID with no matching branch, such as
    /// 34, grants nothing and returns 0.
    /// </summary>
    private short TrophyItemGet(short wTrID)        // トロフィー：報酬アイテム配分
    {
        // 変数定義
        short Ans = 0;

        // 報酬アイテムの配分

        // ゴールド報酬
        if (wTrID == 1) { CDB.CDB12Souko.sGP += 100; }
        if (wTrID == 2) { CDB.CDB12Souko.sGP += 100; }
        if (wTrID == 3) { CDB.CDB12Souko.sGP += 1000; }
        if (wTrID == 4) { CDB.CDB12Souko.sGP += 10000; }
        if (wTrID == 9) { CDB.CDB12Souko.sGP += 1000; }
        if (wTrID == 10) { CDB.CDB12Souko.sGP += 10000; }
        if (wTrID == 11) { CDB.CDB12Souko.sGP += 30000; }
        if (wTrID == 12) { CDB.CDB12Souko.sGP += 50000; }

        // BGM開放報酬
        if (wTrID == 5) { CDB.CDB50ETC.SW[2] = 1; }         // エンディング解放

        // 防具アイテム報酬
        if (wTrID == 6) { Ans = CDBSort.CDB12Insert(9999, 3322); }       // 死の指輪獲得
        if (wTrID == 21) { Ans = CDBSort.CDB12Insert(9999, 3257); }      // 女王の腕輪獲得
        if (wTrID == 23) { Ans = CDBSort.CDB12Insert(9999, 3304); }      // 旅人のマント獲得
        if (wTrID == 28) { Ans = CDBSort.CDB12Insert(9999, 3277); }      // 帰還の靴獲得

        // 武器アイテム報酬
        if (wTrID == 7) { Ans = CDBSort.CDB12Insert(9999, 2135); }       // しゃれこうべ獲得
        if (wTrID == 8) { Ans = CDBSort.CDB12Insert(9999, 2419); }       // 老いの石獲得
        if (wTrID == 30) { Ans = CDBSort.CDB12Insert(9999, 2021); }      // 正宗獲得

        // 道具アイテム報酬
        if (wTrID == 22) { Ans = CDBSort.CDB12Insert(9999, 6011); }      // 魔法の地図獲得

        // 素材アイテム報酬
        if (wTrID == 13)         // 「神鋼」３個獲得
        {
            // Materials are added one unit per call, three or ten times, and the return value of
            // CDB06Insert is not kept, so these rewards never make Ans nonzero.
            for (short i = 0; i < 3; i++) { CDBSort.CDB06Insert(4012); }
        }
        if (wTrID == 14)        // 「鋼鉄」３個獲得
        {
            for (short i = 0; i < 3; i++) { CDBSort.CDB06Insert(4005); }
        }
        if (wTrID == 15)        // 「バナン鉄」３個獲得
        {
            for (short i = 0; i < 3; i++) { CDBSort.CDB06Insert(4006); }
        }
        if (wTrID == 16)        // 「精霊鉄」３個獲得
        {
            for (short i = 0; i < 3; i++) { CDBSort.CDB06Insert(4007); }
        }
        if (wTrID == 17)        // 「神獣の革」３個獲得
        {
            for (short i = 0; i < 3; i++) { CDBSort.CDB06Insert(4024); }
        }
        if (wTrID == 18)        // 「神龍の鱗」３個獲得
        {
            for (short i = 0; i < 3; i++) { CDBSort.CDB06Insert(4048); }
        }
        if (wTrID == 19)        // 「大地の粉」１０個獲得
        {
            for (short i = 0; i < 10; i++) { CDBSort.CDB06Insert(4090); }
        }
        if (wTrID == 20)        // 「恐怖の粉」１０個獲得
        {
            for (short i = 0; i < 10; i++) { CDBSort.CDB06Insert(4095); }
        }
        if (wTrID == 24)        // 「世界樹」３個獲得
        {
            for (short i = 0; i < 3; i++) { CDBSort.CDB06Insert(4036); }
        }
        // Trophies 25 and 26 sit among the material rewards but use CDB12Insert, so, unlike the
        // materials around them, their result reaches Ans and can hold back the flg1 clear.
        if (wTrID == 25) { Ans = CDBSort.CDB12Insert(9999, 5153); }      // ネゴシエーションの書獲得
        if (wTrID == 26) { Ans = CDBSort.CDB12Insert(9999, 5060); }      // リザレクションフルの書獲得
        if (wTrID == 27)        // 「神仙の髪」３個獲得
        {
            for (short i = 0; i < 3; i++) { CDBSort.CDB06Insert(4072); }
        }
        if (wTrID == 29)        // 「始祖妖精の骨」３個獲得
        {
            for (short i = 0; i < 3; i++) { CDBSort.CDB06Insert(4060); }
        }
        if (wTrID == 31)        // 「マナの粉」１０個獲得
        {
            for (short i = 0; i < 10; i++) { CDBSort.CDB06Insert(4085); }
        }
        if (wTrID == 32)        // 「聖光の粉」１０個獲得
        {
            for (short i = 0; i < 10; i++) { CDBSort.CDB06Insert(4091); }
        }
        if (wTrID == 33)        // 「石化の粉」１０個獲得
        {
            for (short i = 0; i < 10; i++) { CDBSort.CDB06Insert(4098); }
        }

        // Applied after any reward, so gold never stays above 99999999. Example: a balance of
        // 99995000 plus the 10000 for trophy 4 gives 100005000, which is set back to 99999999.
        if (CDB.CDB12Souko.sGP > 99999999) { CDB.CDB12Souko.sGP = 99999999; }       // 9,999万９千９百９９Ｇを超えた場合
        return Ans;
    }


    /// <summary>
    /// Evaluates the save data and marks every newly met trophy by setting okSW and flg1 to 1. Each
    /// check is guarded by okSW being 0, so an achieved trophy is never flagged again. Party
    /// aggregates come from the six slots of the current party, and guild counts come from the
    /// whole roster. Materials, trust, donations, music flags, enhancement and shop stock are read
    /// straight from the tables. Several tiers can be flagged in one pass, for example Lv20, Lv40
    /// and Lv70 together; TrophyBonus then pays them one per call.
    /// </summary>
    private void TrophyDataCheck()              // トロフィー：達成判定
    {

        // 変数初期化
        short SelNo = -1;
        // Maxima start at -1, and sums and counts start at 0, so if no party is found every
        // party-based threshold below stays unmet.
        short LvMax = -1;                       // Lv最大
        short LvSum = 0;                        // Lv合計
        short LvAgeMax = -1;             // 年齢最大
        short LvKillMax = -1;            // キル最大
        short PTCriaSum = 0;                    // 信頼度合計
        short[] ClsCnt = new short[13];         // クラス数
        short[] SzkCnt = new short[10];         // 種別数
        short ClsSum = 0;                       // クラス総数
        short SzkSum = 0;                       // 種別総数
        // Counts party members whose SzkCD is even; for example, codes 2 and 4 count and 1 and 3
        // don't.
        short PTmin = 0;                        // パーティー女性数
        short PCSum = 0;                        // 冒険者総数

        // トロフィー絞込み
        // 「狂賢者討伐」＝ダムドを倒した
        SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)4);
        // A missing trophy 4 or 5 in the table returns at once and skips every check after it, not
        // only its own.
        if (SelNo <= -1) { return; }
        if (CDB.CDB21Trophy.okSW[SelNo] == 0)
        {
            // ダムドを倒した
            short BatID = 581;
            // Trophy 4 needs battle record 581 to exist in CDB.CDB11Toubatu with a count of at
            // least 1.
            short SelNoBat = (short)System.Array.IndexOf(CDB.CDB11Toubatu.BatID, BatID);
            if (SelNoBat >= 0)
            {
                if (CDB.CDB11Toubatu.BatSU[SelNoBat] >= 1)
                {
                    CDB.CDB21Trophy.okSW[SelNo] = 1;
                    CDB.CDB21Trophy.flg1[SelNo] = 1;
                }
            }
        }

        // 物語の完結
        SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)5);
        if (SelNo <= -1) { return; }
        if (CDB.CDB21Trophy.okSW[SelNo] == 0)
        {
            // 討伐記録と固定モンスターを確認
            short BatID = 582;
            short SelNoBat = (short)System.Array.IndexOf(CDB.CDB11Toubatu.BatID, BatID);
            // CKansu2.KoteiMonsChk(2) is called on every pass, even when record 582 is absent;
            // trophy 5 needs both a count of at least 1 for 582 and a result of 1 or more from
            // this call.
            short ansKillMonsNo = CKansu2.KoteiMonsChk(2);
            if (SelNoBat >= 0)
            {
                if (CDB.CDB11Toubatu.BatSU[SelNoBat] >= 1)
                {
                    if (ansKillMonsNo >= 1)
                    {
                        CDB.CDB21Trophy.okSW[SelNo] = 1;
                        CDB.CDB21Trophy.flg1[SelNo] = 1;
                    }
                }
            }
        }

        // パーティ情報確認
        {
            // パーティデータ確認
            short SelPrityID = CDB.CDB50ETC.SW[3];
            // CDB.CDB50ETC.SW[3] holds the current party's ID, which is looked up in PTID. Both a
            // positive ID and a found row are needed before any member is read.
            short SelPrity = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, SelPrityID);

            // 所属情報が取得できた場合
            if (SelPrityID >= 1)
            {
                if (SelPrity >= 0)
                {
                    // パーティメンバー分ループ
                    for (short i = 0; i < 6; i++)
                    {
                        // パーティ所属キャラID・並び順
                        short wkID = 0;
                        short wkSelNo = -1;
                        // Slots PC01 to PC06 are read in turn by the loop index, so a seventh slot
                        // would need both a new branch and a larger loop bound.
                        if (i == 0) { wkID = CDB.CDB05Syozoku.PC01[SelPrity]; }
                        if (i == 1) { wkID = CDB.CDB05Syozoku.PC02[SelPrity]; }
                        if (i == 2) { wkID = CDB.CDB05Syozoku.PC03[SelPrity]; }
                        if (i == 3) { wkID = CDB.CDB05Syozoku.PC04[SelPrity]; }
                        if (i == 4) { wkID = CDB.CDB05Syozoku.PC05[SelPrity]; }
                        if (i == 5) { wkID = CDB.CDB05Syozoku.PC06[SelPrity]; }
                        // A zero or negative ID is an empty slot and adds nothing to the
                        // aggregates.
                        if (wkID <= 0) { continue; }

                        // 冒険者情報番号取得
                        wkSelNo = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkID);
                        // A slot whose ID is not in the roster table is skipped as well.
                        if (wkSelNo <= -1) { continue; }

                        // 総Ｌｖ取得
                        LvSum = (short)(LvSum + CDB.CDB01PC.Lv[wkSelNo]);
                        // The sum is held at 600, the value trophy 13 tests. Example: six members
                        // at Lv110 give running sums 110, 220, 330, 440, 550, then 660, which is
                        // stored as 600.
                        if (LvSum >= 600) { LvSum = 600; }                            // ６００を上限にカンスト

                        // Ｌｖ最大取得
                        if (LvMax < CDB.CDB01PC.Lv[wkSelNo]) { LvMax = (short)CDB.CDB01PC.Lv[wkSelNo]; }
                    //年齢最大取得
                        if (LvAgeMax < CDB.CDB01PC.Age[wkSelNo]) { LvAgeMax = CDB.CDB01PC.Age[wkSelNo]; }

                    //キル最大取得
                        if (LvKillMax < CDB.CDB01PC.Kill[wkSelNo]) { LvKillMax = (short)CDB.CDB01PC.Kill[wkSelNo]; }

                    //女性取得
                        if (CDB.CDB01PC.SzkCD[wkSelNo] % 2 == 0) { PTmin++; }

                    }
                }
            }

            // 「老兵は死なず」＝６０歳以上の冒険者がいる
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)8);
            // The eight party checks here, for age, level tiers, level sum, kills and the female
            // count, use the aggregates above. Each one sets okSW and flg1 together, so
            // TrophyBonus sees the trophy on its next call.
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && LvAgeMax >= 60)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「一人前の冒険者」＝Ｌｖ２０以上の冒険者がいる
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)9);
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && LvMax >= 20)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「ベテラン冒険者」＝Ｌｖ４０以上の冒険者がいる
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)10);
            // Level tiers are tested independently. A best member at Lv75 meets trophies 9, 10 and
            // 11 in the same pass, and only trophy 12 stays open.
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && LvMax >= 40)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「高名な冒険者」＝Ｌｖ７０以上の冒険者がいる
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)11);
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && LvMax >= 70)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「伝説の冒険者」＝Ｌｖ１００以上の冒険者がいる
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)12);
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && LvMax >= 100)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「最強チーム」＝パーティ全体のＬｖ合計が６００以上
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)13);
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && LvSum >= 600)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「モンスターハンター」＝キルマーク10000以上の冒険者がいる
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)17);
            // LvKillMax holds the highest kill count cast to short, which is compared against
            // 10000 here.
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && LvKillMax >= 10000)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「フェミニスト」＝パーティに所属している女性が５人以上
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)21);
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && PTmin >= 5)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

        // 全キャラデータ確認
            short PCShrCnt = (short)CDB.CDB01PC.ID.Length;
            // Walks the whole roster, not just the party, and stops at the first entry with a zero
            // or negative ID, so the roster is read as a packed list with no gaps.
            for (short Loop1 = 0; Loop1 < PCShrCnt; Loop1++)
            {
                short wkID = CDB.CDB01PC.ID[Loop1];
                short wkCls = 0;
                short wkSzk = 0;

                // ＩＤ０でループを抜ける
                if (wkID <= 0) { break; }

                // 冒険者数加算
                PCSum++;

                // クラス種別を取得
                wkCls = (short)(CDB.CDB01PC.ClsCD[Loop1] - 1);
                // Class codes are shifted down by one, so codes 1 to 13 land in ClsCnt slots 0 to
                // 12.
                wkSzk = CDB.CDB01PC.SzkCD[Loop1];

                // クラスを取得
                if (ClsCnt[wkCls] == 0) { ClsCnt[wkCls] = (short)(ClsCnt[wkCls] + 1); }

                // 種別１、２
                if (wkSzk >= 1 && wkSzk <= 2)
                {
                    // Each slot is raised from 0 to 1 at most, so SzkCnt records presence rather
                    // than a head count. Codes are paired: 1 and 2 share slot 0, and 7 and 8 share
                    // slot 3, up to 19 and 20 in slot 9.
                    if (SzkCnt[0] == 0) { SzkCnt[0]++; }
                }

                // 種別３、４
                if (wkSzk >= 3 && wkSzk <= 4)
                {
                    if (SzkCnt[1] == 0) { SzkCnt[1]++; }
                }

                // 種別５、６
                if (wkSzk >= 5 && wkSzk <= 6)
                {
                    if (SzkCnt[2] == 0) { SzkCnt[2]++; }
                }

                // 種別７、８
                if (wkSzk >= 7 && wkSzk <= 8)
                {
                    if (SzkCnt[3] == 0) { SzkCnt[3]++; }
                }

                // 種別９、１０
                if (wkSzk >= 9 && wkSzk <= 10)
                {
                    if (SzkCnt[4] == 0) { SzkCnt[4]++; }
                }

                // 種別１１、１２
                if (wkSzk >= 11 && wkSzk <= 12)
                {
                    if (SzkCnt[5] == 0) { SzkCnt[5]++; }
                }

                // 種別１３、１４
                if (wkSzk >= 13 && wkSzk <= 14)
                {
                    if (SzkCnt[6] == 0) { SzkCnt[6]++; }
                }

                // 種別１５、１６
                if (wkSzk >= 15 && wkSzk <= 16)
                {
                    if (SzkCnt[7] == 0) { SzkCnt[7]++; }
                }

                // 種別１７、１８
                if (wkSzk >= 17 && wkSzk <= 18)
                {
                    if (SzkCnt[8] == 0) { SzkCnt[8]++; }
                }

                // 種別１９、２０
                if (wkSzk >= 19 && wkSzk <= 20)
                {
                    if (SzkCnt[9] == 0) { SzkCnt[9]++; }
                }

            }
            // クラス数集計
            for (short i = 0; i < 13; i++) { ClsSum += ClsCnt[i]; }

            // 種別数集計
            for (short i = 0; i < 10; i++) { SzkSum += SzkCnt[i]; }

            // 「小規模ギルド」＝冒険者がギルドに１０人所属している
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)14);
            // PCSum counts every roster entry before the first empty ID. With 25 adventurers,
            // trophies 14 and 15 are met in one pass and 16 is not.
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && PCSum >= 10)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「中規模ギルド」＝冒険者がギルドに２０人所属している
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)15);
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && PCSum >= 20)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「大規模ギルド」＝冒険者がギルドに３０人所属している
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)16);
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && PCSum >= 30)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「職業選択の自由」＝全てのクラスの冒険者が存在している
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)22);
            // Because each class slot holds at most 1, a ClsSum of 13 means that all thirteen
            // class codes appear at least once.
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && ClsSum >= 13)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「多国籍軍」＝全ての種族の冒険者が存在している
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)23);
            // Likewise, a SzkSum of 10 means that all ten code pairs appear at least once in the
            // roster.
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && SzkSum >= 10)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「ドラゴンスレーヤー」＝種別「竜」を5000以上討伐した
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)18);
            // CDB.CDB51ETC.SW[10], [11] and [12] are the counters tested for trophies 18, 19 and
            // 20, each against 5000.
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && CDB.CDB51ETC.SW[10] >= 5000)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「ジャイアントバスター」＝種別「巨人」を5000以上討伐した
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)19);
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && CDB.CDB51ETC.SW[11] >= 5000)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

            // 「エクソシスト」＝種別「悪魔」を5000以上討伐した
            SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)20);
            if (CDB.CDB21Trophy.okSW[SelNo] == 0 && CDB.CDB51ETC.SW[12] >= 5000)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }

        }



        // One presence slot for each material ID from 4001 to 4012; trophy 24 needs all twelve.
        short[] SouzaiCnt = new short[12];      // 素材数
        short SouzaiSum =0;                     // 素材総数

        // 「メタルマスター」＝素材「金属類」を全て所持している
        SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)24);
        // The material scan runs only while trophy 24 is unachieved.
        if (CDB.CDB21Trophy.okSW[SelNo] == 0)
        {
            // 素材確認
            short MaxNo = (short)CDB.CDB06Sozai.SozaiID.Length;
            for (short Loop1 = 0; Loop1 < MaxNo; Loop1++)
            {
                short wkID = CDB.CDB06Sozai.SozaiID[Loop1];
                short wkNum = CDB.CDB06Sozai.Kosu[Loop1];

                // The scan ends at the first entry with a zero ID or a zero count, so materials
                // stored after such an entry are not seen.
                if (wkID <= 0) { break; }
                if (wkNum <= 0) { break; }
                if (wkID == 4001){if (SouzaiCnt[0] == 0){SouzaiCnt[0]++;}}
                if (wkID == 4002){if (SouzaiCnt[1] == 0){SouzaiCnt[1]++;}}
                if (wkID == 4003){if (SouzaiCnt[2] == 0){SouzaiCnt[2]++;}}
                if (wkID == 4004){if (SouzaiCnt[3] == 0){SouzaiCnt[3]++;}}
                if (wkID == 4005){if (SouzaiCnt[4] == 0){SouzaiCnt[4]++;}}     // 鋼鉄
                if (wkID == 4006){if (SouzaiCnt[5] == 0){SouzaiCnt[5]++;}}     // バナン鉄
                if (wkID == 4007){if (SouzaiCnt[6] == 0){SouzaiCnt[6]++;}}     // 精霊鉄
                if (wkID == 4008){if (SouzaiCnt[7] == 0){SouzaiCnt[7]++;}}
                if (wkID == 4009){if (SouzaiCnt[8] == 0){SouzaiCnt[8]++;}}
                if (wkID == 4010){if (SouzaiCnt[9] == 0){SouzaiCnt[9]++;}}
                if (wkID == 4011){if (SouzaiCnt[10] == 0){SouzaiCnt[10]++;}}        // オリハルコン
                if (wkID == 4012){if (SouzaiCnt[11] == 0){SouzaiCnt[11]++;}}        // 神鋼
            }

            // 素材存在確認
            for (short i = 0; i < 12; i++) { SouzaiSum += SouzaiCnt[i]; }
            // Since each slot holds at most 1, a sum of 12 means that every ID from 4001 to 4012
            // was found with a positive count.
            if (SouzaiSum >= 12)
            {
                CDB.CDB21Trophy.okSW[SelNo] = 1;
                CDB.CDB21Trophy.flg1[SelNo] = 1;
            }
        }

    // 「ベストフレンド」＝信頼度が最高になった冒険者仲間がいる
        SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)25);
        if (CDB.CDB21Trophy.okSW[SelNo] == 0)
        {
            // パーティデータ確認
            short SelPrityID = CDB.CDB50ETC.SW[3];
            // The current party is located the same way as in the party block above, but
            // separately, because this check sits outside that block.
            short SelPrity = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, SelPrityID);

            // 所属情報が取得できた場合
            if (SelPrityID >= 1)
            {
                if (SelPrity >= 0)
                {
                    short[] PTwkID = new short[6];
                    short PTcnt = 0;
                    short Cnt2 = 0;

                    // ＩＤデータ転送
                    if (CDB.CDB05Syozoku.PC01[SelPrity] >= 1) { PTcnt++; }
                    if (CDB.CDB05Syozoku.PC02[SelPrity] >= 1) { PTcnt++; }
                    if (CDB.CDB05Syozoku.PC03[SelPrity] >= 1) { PTcnt++; }
                    if (CDB.CDB05Syozoku.PC04[SelPrity] >= 1) { PTcnt++; }
                    if (CDB.CDB05Syozoku.PC05[SelPrity] >= 1) { PTcnt++; }
                    if (CDB.CDB05Syozoku.PC06[SelPrity] >= 1) { PTcnt++; }

                    // パーティ確認
                    if (PTcnt >= 2)
                    {
                        // All six slot IDs are copied, empty ones included, and passed to
                        // CKansu2.SinraiSum as they are.
                        PTwkID[0] = CDB.CDB05Syozoku.PC01[SelPrity];
                        PTwkID[1] = CDB.CDB05Syozoku.PC02[SelPrity];
                        PTwkID[2] = CDB.CDB05Syozoku.PC03[SelPrity];
                        PTwkID[3] = CDB.CDB05Syozoku.PC04[SelPrity];
                        PTwkID[4] = CDB.CDB05Syozoku.PC05[SelPrity];
                        PTwkID[5] = CDB.CDB05Syozoku.PC06[SelPrity];
                        // Tests each ordered pair of distinct slots, 6 × 5 = 30 calls, covering
                        // both directions such as (0,1) and (1,0). Any single result of 400 or
                        // more is enough for trophy 25.
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[0], PTwkID[1]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[0], PTwkID[2]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[0], PTwkID[3]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[0], PTwkID[4]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[0], PTwkID[5]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[1], PTwkID[0]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[1], PTwkID[2]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[1], PTwkID[3]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[1], PTwkID[4]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[1], PTwkID[5]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[2], PTwkID[0]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[2], PTwkID[1]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[2], PTwkID[3]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[2], PTwkID[4]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[2], PTwkID[5]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[3], PTwkID[0]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[3], PTwkID[1]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[3], PTwkID[2]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[3], PTwkID[4]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[3], PTwkID[5]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[4], PTwkID[0]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[4], PTwkID[1]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[4], PTwkID[2]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[4], PTwkID[3]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[4], PTwkID[5]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[5], PTwkID[0]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[5], PTwkID[1]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[5], PTwkID[2]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[5], PTwkID[3]);
                        if (PTCriaSum >= 400) { Cnt2++; }
                        PTCriaSum = CKansu2.SinraiSum(PTwkID[5], PTwkID[4]);
                        if (PTCriaSum >= 400) { Cnt2++; }

                        // 信頼フラグ確認
                        if (Cnt2 >= 1)
                        {
                            CDB.CDB21Trophy.okSW[SelNo] = 1;
                            CDB.CDB21Trophy.flg1[SelNo] = 1;
                        }
                    }
                }
            }
        }

    // 「奇跡の信徒」＝センド寺院への寄付金が500000Ｇを越えた
        SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)26);
        // CDB.CDB51ETC.SW[6] is compared against two tiers; a value of 1200000 meets both trophy
        // 26 and trophy 27 in the same pass.
        if (CDB.CDB21Trophy.okSW[SelNo] == 0 && CDB.CDB51ETC.SW[6] >= 500000)
        {
            CDB.CDB21Trophy.okSW[SelNo] = 1;
            CDB.CDB21Trophy.flg1[SelNo] = 1;
        }

    // 「パトロン」＝センド寺院への寄付金が1000000Ｇを越えた
        SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)27);
        if (CDB.CDB21Trophy.okSW[SelNo] == 0 && CDB.CDB51ETC.SW[6] >= 1000000)
        {
            CDB.CDB21Trophy.okSW[SelNo] = 1;
            CDB.CDB21Trophy.flg1[SelNo] = 1;
        }

        // 「吟遊詩人」＝ＢＧＭ鑑賞に全てのＢＧＭが表示されている
        SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)28);
        if (CDB.CDB21Trophy.okSW[SelNo] == 0)
        {
            // Trophy 28 needs CDB.CDB50ETC.SW[0], [1] and [2] all at 1 or more; SW[2] is the flag
            // that the trophy 5 payout sets in TrophyItemGet.
            if (CDB.CDB50ETC.SW[0] >= 1)
            {
                if (CDB.CDB50ETC.SW[1] >= 1)
                {
                    if (CDB.CDB50ETC.SW[2] >= 1)
                    {
                        CDB.CDB21Trophy.okSW[SelNo] = 1;
                        CDB.CDB21Trophy.flg1[SelNo] = 1;
                    }
                }
            }
        }

    // 「頼れる相棒」＝強化回数５０回以上の武器が存在している
        SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)30);
        if (CDB.CDB21Trophy.okSW[SelNo] == 0)
        {

            // 所持アイテム確認
            short IDCnt = (short)CDB.CDB02SyojiItem.ID.Length;
            // Carried items are scanned until the first entry with an empty ID or a Pos outside 1
            // to 10. Any item reaching SeiNow 50 meets trophy 30.
            for (short Loop1 = 0; Loop1 < IDCnt; Loop1++)
            {
                if (CDB.CDB02SyojiItem.ID[Loop1] <= 0) { break; }
                if (CDB.CDB02SyojiItem.Pos[Loop1] <= 0) { break; }
                if (CDB.CDB02SyojiItem.Pos[Loop1] >= 11) { break; }

                // 強化回数をチェック
                if (CDB.CDB02SyojiItem.SeiNow[Loop1] >= 50)
                {
                    // The scan continues after a match; setting the same flags again changes
                    // nothing.
                    CDB.CDB21Trophy.okSW[SelNo] = 1;
                    CDB.CDB21Trophy.flg1[SelNo] = 1;
                }
            }

            // 倉庫確認
            IDCnt = (short)CDB.CDB12Souko.sID.Length;
            // The warehouse is checked as well, up to its first empty sID, so an item stored there
            // also counts.
            for (short Loop1 = 0; Loop1 < IDCnt; Loop1++)
            {
                if (CDB.CDB12Souko.sID[Loop1] <= 0) { break; }

                // 強化回数をチェック
                if (CDB.CDB12Souko.SeiNow[Loop1] >= 50)
                {
                    CDB.CDB21Trophy.okSW[SelNo] = 1;
                    CDB.CDB21Trophy.flg1[SelNo] = 1;
                }
            }
        }

    // 「ゴルドラの微笑」＝武器屋におよそ半数のアイテムが並んでいる
    // 「ゴルドラの笑顔」＝武器屋にほとんどのアイテムが並んでいる
    // 「ゴルドラの感涙」＝武器屋にほぼ全てのアイテムが並んでいる
        float ItemAll = TrophyItemCount(1);         // 全アイテム数
        float ItemSel = TrophyItemCount(2);         // 取得アイテム数
        // Shop coverage as a percentage. Example: 120 stocked out of 200 catalogue items gives 60,
        // which meets trophy 31 but not 32 or 33. If the catalogue count is 0, the float division
        // gives NaN or infinity rather than throwing; NaN fails every test below.
        float GetRate = ItemSel / ItemAll * 100;    // パーセント算出

        // 半数以上
        SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)31);
        // The three tiers, at 50, 80 and 95 percent, are tested independently, so a high rate can
        // flag two or three of them in one pass.
        if (CDB.CDB21Trophy.okSW[SelNo] == 0 && GetRate >= 50)
        {
            CDB.CDB21Trophy.okSW[SelNo] = 1;
            CDB.CDB21Trophy.flg1[SelNo] = 1;
        }

        // ８０％以上
        SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)32);
        if (CDB.CDB21Trophy.okSW[SelNo] == 0 && GetRate >= 80)
        {
            CDB.CDB21Trophy.okSW[SelNo] = 1;
            CDB.CDB21Trophy.flg1[SelNo] = 1;
        }
        // ９５％以上
        SelNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)33);
        if (CDB.CDB21Trophy.okSW[SelNo] == 0 && GetRate >= 95)
        {
            CDB.CDB21Trophy.okSW[SelNo] = 1;
            CDB.CDB21Trophy.flg1[SelNo] = 1;
        }

    }

    /// <summary>
    /// Fills one screen row from SndStr, given as "trophy ID,row number". It looks up the trophy's
    /// table position and parses the prerequisite from its TrSt text. Achieved trophies show their
    /// name, text, reward and a rarity medal. Unachieved ones show their condition if they have no
    /// prerequisite or if their prerequisite is achieved, and are fully hidden otherwise.
    /// short.Parse throws on non-numeric parts, and the ID lookup and parsing both happen before
    /// the row number is range-checked.
    /// </summary>
    private void TrophyDataDisplay(string SndStr)             // トロフィー：画面表示
    {

        // 受取文章分解
        string[] SndTmp = SndStr.Split(',');

        // 表示文章編集
        // トロフィーＩＤ配列
        short[] TrIDStr = new short[] {
         TrRa01,TrRa02,TrRa03,TrRa04,TrRa05,TrRa06,TrRa07,TrRa08,TrRa09,TrRa10,
         TrRa11,TrRa12,TrRa13,TrRa14,TrRa15,TrRa16,TrRa17,TrRa18,TrRa19,TrRa20,
         TrRa21,TrRa22,TrRa23,TrRa24,TrRa25,TrRa26,TrRa27,TrRa28,TrRa29,TrRa30,
         TrRa31,TrRa32,TrRa33,TrRa34,TrRa35,TrRa36,TrRa37,TrRa38,TrRa39,TrRa40,
         TrRa41,TrRa42,TrRa43,TrRa44,TrRa45,TrRa46,TrRa47,TrRa48,TrRa49,TrRa50};

        string[] TrSt = new string[] {
         TrNm01,TrNm02,TrNm03,TrNm04,TrNm05,TrNm06,TrNm07,TrNm08,TrNm09,TrNm10,
         TrNm11,TrNm12,TrNm13,TrNm14,TrNm15,TrNm16,TrNm17,TrNm18,TrNm19,TrNm20,
         TrNm21,TrNm22,TrNm23,TrNm24,TrNm25,TrNm26,TrNm27,TrNm28,TrNm29,TrNm30,
         TrNm31,TrNm32,TrNm33,TrNm34,TrNm35,TrNm36,TrNm37,TrNm38,TrNm39,TrNm40,
         TrNm41,TrNm42,TrNm43,TrNm44,TrNm45,TrNm46,TrNm47,TrNm48,TrNm49,TrNm50};
        string[] TrSts = new string[] {
         TrSt01,TrSt02,TrSt03,TrSt04,TrSt05,TrSt06,TrSt07,TrSt08,TrSt09,TrSt10,
         TrSt11,TrSt12,TrSt13,TrSt14,TrSt15,TrSt16,TrSt17,TrSt18,TrSt19,TrSt20,
         TrSt21,TrSt22,TrSt23,TrSt24,TrSt25,TrSt26,TrSt27,TrSt28,TrSt29,TrSt30,
         TrSt31,TrSt32,TrSt33,TrSt34,TrSt35,TrSt36,TrSt37,TrSt38,TrSt39,TrSt40,
         TrSt41,TrSt42,TrSt43,TrSt44,TrSt45,TrSt46,TrSt47,TrSt48,TrSt49,TrSt50};
        string[] TrBss = new string[] {
         TrBs01,TrBs02,TrBs03,TrBs04,TrBs05,TrBs06,TrBs07,TrBs08,TrBs09,TrBs10,
         TrBs11,TrBs12,TrBs13,TrBs14,TrBs15,TrBs16,TrBs17,TrBs18,TrBs19,TrBs20,
         TrBs21,TrBs22,TrBs23,TrBs24,TrBs25,TrBs26,TrBs27,TrBs28,TrBs29,TrBs30,
         TrBs31,TrBs32,TrBs33,TrBs34,TrBs35,TrBs36,TrBs37,TrBs38,TrBs39,TrBs40,
         TrBs41,TrBs42,TrBs43,TrBs44,TrBs45,TrBs46,TrBs47,TrBs48,TrBs49,TrBs50};

        // 画像ＩＤ配列
        string[] ImgIDA = new string[] { "I001a","I011a","I021a","I031a","I041a","I051a","I061a","I071a"};
        // Each of the eight rows uses one object from each of these four arrays: three text lines
        // and one medal renderer. The row number picks the same index in all four.
        string[] ImgIDB = new string[] { "I002a","I012a","I022a","I032a","I042a","I052a","I062a","I072a"};
        string[] ImgIDC = new string[] { "I003a","I013a","I023a","I033a","I043a","I053a","I063a","I073a"};
        string[] ImgIDD = new string[] { "Trpy0","Trpy1","Trpy2","Trpy3","Trpy4","Trpy5","Trpy6","Trpy7"};

        // 数値変換
        short wkID = short.Parse(SndTmp[0]);
        // TrNo is the trophy's position in CDB.CDB21Trophy.ID, and it indexes the local field
        // arrays, which relies on field order matching table order.
        short TrNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, wkID);
        string[] TrTmp = TrSts[TrNo].Split(',');
        // The prerequisite ID is the part of the TrSt string before the comma, and StNo is its
        // table position, or -1 if it is absent.
        short StID = short.Parse(TrTmp[0]);
        short StNo = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, StID);
        short ImgNo = short.Parse(SndTmp[1]);

        // 番号が範囲外の場合
        if (ImgNo >= 8) { return; }
        // Row numbers outside 0 to 7 end the call before any screen object is touched.
        if (ImgNo <= -1) { return; }

        // 表示文章チェック
        {
            // GameObject.Find only finds active objects by name, so all four objects of the row
            // must be present and active in the scene.
            GameObject.Find(ImgIDA[ImgNo]).GetComponent<GUIText>().anchor = TextAnchor.MiddleLeft;
            GameObject.Find(ImgIDB[ImgNo]).GetComponent<GUIText>().anchor = TextAnchor.MiddleLeft;
            GameObject.Find(ImgIDC[ImgNo]).GetComponent<GUIText>().anchor = TextAnchor.MiddleLeft;
            // Achieved: the real name, the condition text after the comma and the reward label are
            // drawn in colour KDB.Iro[0], and the medal is shown.
            if (CDB.CDB21Trophy.okSW[TrNo] >= 1)
            {
                // 取得内容を表示
                GameObject.Find(ImgIDA[ImgNo]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                GameObject.Find(ImgIDB[ImgNo]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                GameObject.Find(ImgIDC[ImgNo]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                GameObject.Find(ImgIDA[ImgNo]).GetComponent<GUIText>().text = "【" + TrSt[TrNo] + "】";
                GameObject.Find(ImgIDB[ImgNo]).GetComponent<GUIText>().text = "解説：" + TrTmp[1];
                GameObject.Find(ImgIDC[ImgNo]).GetComponent<GUIText>().text = "報酬：" + TrBss[TrNo];
                // Bronze is the default, so any rarity other than 2 or 3, including the 0 held by
                // TrRa34 to TrRa50, shows bronze.
                string str = "Trp/60x60_Bronze";
                if(TrIDStr[TrNo] == 1){str = "Trp/60x60_Bronze";}
                if(TrIDStr[TrNo] == 2){str = "Trp/60x60_Silver";}
                if(TrIDStr[TrNo] == 3){str = "Trp/60x60_Gold";}
                // Resources.Load looks the path up inside a Resources folder; "as Material" gives
                // null if nothing of that type is found.
                Material mt = Resources.Load(str, typeof(Material)) as Material;
                GameObject.Find(ImgIDD[ImgNo]).GetComponent<Renderer>().material = mt;
                GameObject.Find(ImgIDD[ImgNo]).GetComponent<Renderer>().enabled = true;
            }
            // Not achieved: okSW copies whether the prerequisite is achieved, and stays 0 when the
            // prerequisite ID is not found in the table.
            if (CDB.CDB21Trophy.okSW[TrNo] <= 0)
            {
                short okSW = 0;
                if (StNo >= 0)
                {
                    if (CDB.CDB21Trophy.okSW[StNo] >= 1) { okSW = 1; }
                    if (CDB.CDB21Trophy.okSW[StNo] <= 0) { okSW = 0; }
                }
                if (StNo <= -1) { okSW = 0; }
                // With no prerequisite (00), or with an achieved one, the condition is revealed in
                // colour KDB.Iro[4] and the name stays hidden. Example: trophy 10 shows its Lv40
                // condition once trophy 9 is achieved.
                if (StID == 0 || okSW >= 1)
                {
                    // 取得していない内容を表示
                    GameObject.Find(ImgIDA[ImgNo]).GetComponent<GUIText>().text = "【" + "───不明───" + "】";
                    GameObject.Find(ImgIDB[ImgNo]).GetComponent<GUIText>().text = "条件：" + TrTmp[1];
                    GameObject.Find(ImgIDC[ImgNo]).GetComponent<GUIText>().text = "報酬：";
                    GameObject.Find(ImgIDA[ImgNo]).GetComponent<GUIText>().material.color = KDB.Iro[4];
                    GameObject.Find(ImgIDB[ImgNo]).GetComponent<GUIText>().material.color = KDB.Iro[4];
                    GameObject.Find(ImgIDC[ImgNo]).GetComponent<GUIText>().material.color = KDB.Iro[4];
                    GameObject.Find(ImgIDD[ImgNo]).GetComponent<Renderer>().enabled = false;
                }
                else
                {
                    // 取得していない条件未達成の内容を表示
                    GameObject.Find(ImgIDA[ImgNo]).GetComponent<GUIText>().text = "【" + "───不明───" + "】";
                    // Otherwise the name, condition and reward are all blanked in colour
                    // KDB.Iro[1], and the medal is hidden.
                    GameObject.Find(ImgIDB[ImgNo]).GetComponent<GUIText>().text = "解説：";
                    GameObject.Find(ImgIDC[ImgNo]).GetComponent<GUIText>().text = "報酬：";
                    GameObject.Find(ImgIDA[ImgNo]).GetComponent<GUIText>().material.color = KDB.Iro[1];
                    GameObject.Find(ImgIDB[ImgNo]).GetComponent<GUIText>().material.color = KDB.Iro[1];
                    GameObject.Find(ImgIDC[ImgNo]).GetComponent<GUIText>().material.color = KDB.Iro[1];
                    GameObject.Find(ImgIDD[ImgNo]).GetComponent<Renderer>().enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Builds a comma-separated list of trophy IDs, in table order, for every entry that has a
    /// name. It stops at the first empty name, which is entry 34 here, and writes the result into
    /// UDB.wkArea.wkAreaStr[0], the same slot that TrophyBonus writes, so each result must be read
    /// before the other method runs.
    /// </summary>
    private void TrophyDataCreate()             // トロフィー：ＩＤ文章転記
    {
        // 変数定義
        string wkSt = string.Empty;

        // ＩＤ文章を転記
        short wkCount = (short)CDB.CDB21Trophy.ID.Length;

        // 台詞タイトル配列
        string[] TrTtl = new string[] {
         TrNm01,TrNm02,TrNm03,TrNm04,TrNm05,TrNm06,TrNm07,TrNm08,TrNm09,TrNm10,
         TrNm11,TrNm12,TrNm13,TrNm14,TrNm15,TrNm16,TrNm17,TrNm18,TrNm19,TrNm20,
         TrNm21,TrNm22,TrNm23,TrNm24,TrNm25,TrNm26,TrNm27,TrNm28,TrNm29,TrNm30,
         TrNm31,TrNm32,TrNm33,TrNm34,TrNm35,TrNm36,TrNm37,TrNm38,TrNm39,TrNm40,
         TrNm41,TrNm42,TrNm43,TrNm44,TrNm45,TrNm46,TrNm47,TrNm48,TrNm49,TrNm50};

        // The loop bound is the table length, while TrTtl always has 50 entries; the empty name at
        // entry 34 ends the loop first.
        for (short Loop1 = 0; Loop1 < wkCount; Loop1++)
        {
            // 終了判定
            if (TrTtl[Loop1] == string.Empty) { break; }
            // A comma is added only between IDs. With IDs 1, 2 and 3 the result is "1,2,3", and an
            // empty first name leaves an empty string.
            if (wkSt != string.Empty) { wkSt += ","; }
            wkSt += CDB.CDB21Trophy.ID[Loop1];
        }
        UDB.wkArea.wkAreaStr[0] = wkSt;
    }


    /// <summary>
    /// Returns a count chosen by OptSW. With 1 it counts catalogue entries: weapons with IDs of
    /// 2000 or more, armour with 3000 or more, spell books with 5000 or more, and general items
    /// from 6000 to 6100. With 2 it counts stock entries that have a quantity of 1 or more. Any
    /// other value returns 0. Each scan stops at its first zero or negative ID.
    /// </summary>
    private short TrophyItemCount(short OptSW)      // トロフィー用アイテム数取得
    {
        short Cnt = 0;
        short Ans = 0;

    // 武器アイテムの数を集計
        if (OptSW == 1)
        {
            Cnt = (short)UDB.UDB06Buki.ID.Length;
            for (short Loop1 = 0; Loop1 < Cnt; Loop1++)
            {
                if (UDB.UDB06Buki.ID[Loop1] <= 0) { break; }
                // Weapon IDs below 2000 are passed over but do not end the scan; only an ID of
                // zero or below does.
                if (UDB.UDB06Buki.ID[Loop1] >= 2000) { Ans++; }
            }

        // 防具アイテムの数を集計
            Cnt = (short)UDB.UDB07Bougu.ID.Length;
            for (short Loop1 = 0; Loop1 < Cnt; Loop1++)
            {
                if (UDB.UDB07Bougu.ID[Loop1] <= 0) { break; }
                if (UDB.UDB07Bougu.ID[Loop1] >= 3000) { Ans++; }
            }

        // 呪文書アイテムの数を集計
            Cnt = (short)UDB.UDB09Jumonsyo.ID.Length;
            for (short Loop1 = 0; Loop1 < Cnt; Loop1++)
            {
                if (UDB.UDB09Jumonsyo.ID[Loop1] <= 0) { break; }
                if (UDB.UDB09Jumonsyo.ID[Loop1] >= 5000) { Ans++; }
            }

        // 一般アイテムの数を集計
            Cnt = (short)UDB.UDB10Item.ID.Length;
            for (short Loop1 = 0; Loop1 < Cnt; Loop1++)
            {
                if (UDB.UDB10Item.ID[Loop1] <= 0) { break; }
                // Only general items from 6000 to 6100 inclusive are counted; IDs above 6100 are
                // skipped.
                if (UDB.UDB10Item.ID[Loop1] >= 6000 && UDB.UDB10Item.ID[Loop1] <= 6100) { Ans++; }
            }
        }

        // 在庫アイテムの数を集計
        if (OptSW == 2)
        { 
            // Stock entries with a zero quantity are skipped without ending the scan, so they
            // count as not on sale.
            Cnt = (short)CDB.CDB10Zaiko.ItemID.Length;
            for (short Loop1 = 0; Loop1 < Cnt; Loop1++)
            {
                if (CDB.CDB10Zaiko.ItemID[Loop1] <= 0) { break; }

                // 在庫のあるアイテムのみカウント
                if (CDB.CDB10Zaiko.ItemID[Loop1] >= 1 && CDB.CDB10Zaiko.Zai[Loop1] >= 1) 
                { 
                    Ans++; 
                }
            }
        }

        // The result is a short count, which TrophyDataCheck converts to float for the percentage.
        return Ans;
    }
}
