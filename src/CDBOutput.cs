/*
 * Serializes the in-memory CDB tables into the binary file CDB.dat under KDB.SaveDataPath.
 * CDBOutputSect saves only if trophies 4 and 5 exist, UDB.UDB01Szk.ID[0] is positive and
 * CDB.crashChk is 1. It then sets the clear switch, opens the file, runs the CDBSort and CDBRescue
 * passes and calls each CDBxxOutputSect in a fixed order. Those writers all use the static
 * CDBWriter, so they work only while it is open. Each record starts with a long section marker and
 * carries check values (sums taken modulo small numbers) that are also stored back into the CHK
 * arrays. CDBOutputSectDefault and its two helpers instead fill the tables with a starting state.
 */
using System.IO;
using UnityEngine;
using System;

/// <summary>
/// Every member is static and no instance state exists, so none of the methods depends on which
/// GameObject, if any, carries this component.
/// </summary>
public class CDBOutput : MonoBehaviour
{
    /// <summary>
    /// Shared by every CDBxxOutputSect. Within this class it is assigned only in CDBOutputSect,
    /// after the guard checks, and closed at the end of that method; closing it also closes the
    /// underlying FileStream. A section writer called before the assignment meets a null field. One
    /// called after the Close throws ObjectDisposedException, because the field still references
    /// the closed writer.
    /// </summary>
    public static System.IO.BinaryWriter CDBWriter;
	
    /*========================================================================*/
    /*							ＣＤＢ出力セクション						  */
    /*========================================================================*/
    public static void CDBOutputSect ()
    {
        /*****************************/
        // ＣＤＢ出力準備
        /*****************************/
        // 必須トロフィー数のチェック
        // 必須トロフィーの内、冒険カード出力後入手するトロフィーは考慮対象外とする。

        // 必須トロフィー　チェック (ID4, ID5)
        short TrfAt04 = (short)System.Array.IndexOf ((CDB.CDB21Trophy.ID), (short)4);
        // CDBOutputSect runs in three phases. First come guard checks that can end the save before
        // any file is touched, then sorting and repair of the CDB tables, then the section
        // writers. The search value is cast to short so it compares equal to the short trophy IDs.
        // Array.IndexOf returns -1 when the ID is absent, and that result is narrowed to short for
        // the checks below.
        short TrfAt05 = (short)System.Array.IndexOf ((CDB.CDB21Trophy.ID), (short)5);

        // 必須トロフィーが未所得であったら最終データ更新はしない
        if (TrfAt04 <= -1 ) {
            // A missing trophy 4 clears crashChk and ends the save silently. CDB.dat is left
            // exactly as it was because the file has not been opened yet, and no memoryCrash code
            // is reported on this path.
            CDB.crashChk = 0;
            return;
        }

        // Same rule for trophy 5. CDBOutputSectDefault21 numbers trophies from 1 upward, so after
        // a default start both IDs exist whenever the trophy table has at least five slots.
        if (TrfAt05 <= -1 ) {
            CDB.crashChk = 0;
            return;
        }

        // 寒村の村長のターン数が-値ならオーバーフローしているのでリターン
        if (UDB.UDB01Szk.ID [0] <= 0) {
            // A zero or negative UDB.UDB01Szk.ID[0] is reported through CKansu.memoryCrash with
            // code 21, and the save stops before the file is opened. Unlike the trophy checks,
            // this path leaves crashChk unchanged.
            CKansu.memoryCrash (21);
            return;
        }

        // 最終セーブフラグのチェック
        if (CDB.crashChk != 1) {
            // crashChk must be exactly 1 at this point; 0, 2 or any other value reports code 1021
            // and stops. The trophy checks run first and return after setting crashChk to 0, so a
            // missing trophy never reaches this report in the same call.
            CKansu.memoryCrash (1021);
            return;
        }

        // ゲームクリアSWを設定
        if (UDB.FreeMode == false) {
            // Switch 7 of CDB51ETC is forced to 1 in normal mode before any writing, so
            // CDB51OutputSect saves the value chosen here rather than whatever the switch held
            // before.
            CDB.CDB51ETC.SW [7] = (int)1;
        }

        // Free mode clears the same switch. The two ifs test the same bool, so exactly one of them
        // runs.
        if (UDB.FreeMode == true) {
            CDB.CDB51ETC.SW [7] = (int)0;
        }

        // Runs before KDB.SaveDataPath is read below; the directory check, the file path and every
        // later write use the value present once this returns.
        CPositionSet.SavePathGet ();

        // ファイルを作成し開く
        if (!Directory.Exists (KDB.SaveDataPath)) {
            // Directory.CreateDirectory also creates any missing parent folders, so a path with no
            // existing save folder still reaches the file open.
            Directory.CreateDirectory (KDB.SaveDataPath);
        }
        // FileMode.Create truncates an existing CDB.dat to zero length as soon as it opens. From
        // here on the previous save is gone, and the file holds only what the section writers
        // below produce. Write access is enough because nothing is read back in this method.
        FileStream fs = new FileStream (KDB.SaveDataPath + "/CDB.dat", FileMode.Create, FileAccess.Write);
        // The writer wraps fs, and the stream is not kept anywhere else; the single
        // CDBWriter.Close at the end of the method releases both.
        CDBWriter = new BinaryWriter (fs);


        /*********************/
        //  データソート
        /*********************/
        /** 表示主人公リマインダ１回目 **/
        CDBSort.CDB01SortSect ();

        /** 表示主人公リマインダ２回目 **/
        CDBSort.CDB01DispNoMerge ();

        /** 所持ユニットリマインダ１回目 **/
        CDBSort.CDB03SortSect ();

        /** プロフィールリマインダ１回目 **/
        CDBSort.CDB05SortSect ();

        /** 素材管理リマインダ１回目**/
        CDBSort.CDB07SortSect ();

        /** アクティブディスプレイリマインダ **/
        CDBSort.CDB08SortSect ();

        /** 倉庫リマインダ１回目 **/
        CDBSort.CDB12SortSect ();

        /** 新魔法管理リマインダ**/
        CDBSort.CDB20SortSect ();


        //----------------------------------------------------
        // 個人リマインダ１～３回目
        short x = 0;
        // The sort calls above run once each, in the order shown, before any data is written, so
        // the writers see the reordered tables. This loop walks every CDB01PC slot to the end of
        // the array. Unlike the section writers, which stop at the first zero ID, it does not stop
        // at empty slots.
        for (short n = (short)CDB.CDB01PC.ID.Length; x < n; x++) {

            short MlpID = CDB.CDB01PC.ID [x];
            // Zero and negative IDs are skipped with continue, so a slot holding 0 or -3 gets no
            // per-character item sort while later slots are still visited.
            if (MlpID <= 0)
                continue;

            /** 個人所持アイテムリマインダ１回目 **/
            CDBSort.CDB02SortKojin (MlpID);
			
        }//End of for

        /** 所持アイテム１～３回出力リマインダ１回目 **/
        short SdpChk = CDBSort.CDB02SortSect ();

        // CDB02SortSect has already been called once on the line above, and its result decides
        // whether to repeat. While it keeps returning 1 it is called again, and the first value
        // other than 1 (0, 2 or -1) ends the passes. Example: results 1, 1, 0 mean three calls in
        // total.
        if (SdpChk == 1) {
            // The for loop has an empty body. The work is in the update expression, which calls
            // CDB02SortSect and stores its result for the next test.
            for (; SdpChk == 1; SdpChk = CDBSort.CDB02SortSect()) {
            }
        }

        /** 装備中アイテムリマインダ１回目 **/
        SdpChk = CDBSort.CDB04SortSect ();

        // CDB04SortSect follows the same repeat-while-1 rule: with results 1 then 0 it runs twice,
        // and a first result of 0 means it runs once.
        if (SdpChk == 1) {
            for (; SdpChk == 1; SdpChk = CDBSort.CDB04SortSect()) {
            }
        }

        /** プロフィールリマインダ２回目 **/
        SdpChk = CDBSort.CDB06SortSect ();

        // From here the repeat test is >= 1 rather than == 1. Any positive result, such as 2, also
        // triggers another CDB06SortSect call; only 0 or a negative value stops it.
        if (SdpChk >= 1) {
            for (; SdpChk >= 1; SdpChk = CDBSort.CDB06SortSect()) {

            }
        }

        /** 素材素材リマインダ１回目**/
        SdpChk = CDBSort.CDB10SortSect ();

        // Same positive-result rule for CDB10SortSect: results 3, 1, 0 give three calls.
        if (SdpChk >= 1) {
            for (; SdpChk >= 1; SdpChk = CDBSort.CDB10SortSect()) {
            }
        }

        /** 部隊管理リマインダ１回目**/
        SdpChk = CDBSort.CDB11SortSect ();

        // CDB11SortSect repeats the same way, and all its passes finish before CDB11BossRepair
        // runs once on the settled table.
        if (SdpChk >= 1) {
            for (; SdpChk >= 1; SdpChk = CDBSort.CDB11SortSect()) {
            }
        }

        /** 部隊ユニット数不整合チェック**/
        CDBSort.CDB11BossRepair ();


        /************************/
        //  データレスキュー１回目
        /************************/
        /** プロフィール女王転職回避 **/
        SdpChk = CDBRescue.CDB05Rescue ();

        // The rescue phase starts only after all sorting. CDB05Rescue is repeated while it returns
        // a positive value, and CDB05SortSect runs after every repeat call, including the final
        // one that returns 0. Example: results 2, 1, 0 give three rescue calls and two extra
        // sorts, so the table-05 order is refreshed after each rescue.
        if (SdpChk >= 1) {
            while (SdpChk >= 1) {
                // The new result is stored before the sort runs, so the loop test sees this rescue
                // call's value. After the loop, CDB01Rescue runs once and the writers follow in
                // the order 01 to 08, 50, 51, 52, 10, 11, 12, 20, 21, 22. That sequence is the
                // layout of the file.
                SdpChk = CDBRescue.CDB05Rescue ();

				/** プロフィールリマインダ１回目 **/
                CDBSort.CDB05SortSect ();

            }
        }

        /** 自主退団スキップ回避 **/
        CDBRescue.CDB01Rescue ();


        /************************/
        //  CDBライト
        /************************/
        /** キャラ基本データ（具象$CDB01） **/
        CDB01OutputSect ();

        /** キャラ所持アイテム（具象$CDB02） **/
        CDB02OutputSect ();

        /** キャラ行動設定（具象$CDB03） **/
        CDB03OutputSect ();

        /** キャラ装備中アイテム（具象$CDB04） **/
        CDB04OutputSect ();

        /** キャラ属性テーブル（具象$CDB05） **/
        CDB05OutputSect ();

        /** キャラ素材テーブル（具象$CDB06） **/
        CDB06OutputSect ();

        /** キャラ信頼テーブル（具象$CDB07） **/
        CDB07OutputSect ();

        /** キャラＡＤ行動テーブル（具象$CDB08） **/
        CDB08OutputSect ();

        /** ゲーム内フラグ環境施設RW_DB（具象$CDB50） **/
        CDB50OutputSect ();

        /** ゲーム内フラグシナリオRW_DB（具象$CDB51） **/
        CDB51OutputSect ();

        /** 記憶フラグ・辞書フラグRW_DB（具象$CDB52） **/
        CDB52OutputSect ();

        /** ソーサリー武器商人支払い金（具象$CDB10） **/
        CDB10OutputSect ();

        /** 部隊テーブル（具象$CDB11） **/
        CDB11OutputSect ();

        /** 倉庫テーブル（具象$CDB12） **/
        CDB12OutputSect ();

        /** マッピング（具象$CDB20） **/
        CDB20OutputSect ();

        /** トロフィー（具象$CDB21） **/
        CDB21OutputSect ();

        /** ドア解錠テーブルＤＢ（具象$CDB22） **/
        CDB22OutputSect ();



        /*********/
        // close
        /*********/
        CDBWriter.Close ();
    }




    /*========================================================================*/
    /*					キャラ基本データ（具象$CDB01）							  */
    /*========================================================================*/
    public static void CDB01OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB01PC.ID.Length;
        // CDB01OutputSect writes one record per character from index 0 up to the first zero ID.
        // Slots after that zero are not written even if they hold data, so live entries must be
        // packed at the front, which the earlier sorts arrange. wkLon is the long marker written
        // before each record, and wk accumulates the sums behind the five check values.
        long wkLon = (long)10011;
        long wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＩＤのチェック
            /*****************************/
            if (CDB.CDB01PC.ID [Lpi] == 0)
                break;


            /*****************************/
            // ＣＨＫ１バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０１セクション
            /*****************************/
            // ＩＤ　
            CDBWriter.Write (wkLon);
            // The ID follows the marker but is not part of any check in this section; CHK1 starts
            // from Lv instead. Record layout: marker, ID, Name, eight fields, CHK1, eleven fields,
            // CHK2, fifteen fields, CHK3, twenty-nine fields, CHK4, CHK5.
            CDBWriter.Write (CDB.CDB01PC.ID [Lpi]);
            // 名前　
            CDBWriter.Write (CDB.CDB01PC.Name [Lpi]);
            // レベル　
            CDBWriter.Write (CDB.CDB01PC.Lv [Lpi]);
            // CHK1 is seeded with Lv cast to long, so the eight additions are done in 64-bit
            // arithmetic.
            wk = (long)CDB.CDB01PC.Lv [Lpi];
            // 性格　
            CDBWriter.Write (CDB.CDB01PC.Seikak [Lpi]);
            wk += CDB.CDB01PC.Seikak [Lpi];
            // 年齢　
            CDBWriter.Write (CDB.CDB01PC.Age [Lpi]);
            wk += CDB.CDB01PC.Age [Lpi];
            // 日数　
            CDBWriter.Write (CDB.CDB01PC.Day [Lpi]);
            wk += CDB.CDB01PC.Day [Lpi];
            // 出身コード
            CDBWriter.Write (CDB.CDB01PC.SzkCD [Lpi]);
            wk += CDB.CDB01PC.SzkCD [Lpi];
            // 職業コード
            CDBWriter.Write (CDB.CDB01PC.ClsCD [Lpi]);
            wk += CDB.CDB01PC.ClsCD [Lpi];
            // 経験値ポイント
            CDBWriter.Write (CDB.CDB01PC.EP [Lpi]);
            wk += CDB.CDB01PC.EP [Lpi];
            // 所持金
            CDBWriter.Write (CDB.CDB01PC.GP [Lpi]);
            wk += CDB.CDB01PC.GP [Lpi];


            // チェッカ
            wk = wk % (long)17;
            // CHK1 is the sum of Lv through GP modulo 17. Default character 0 (Lv 1, Seikak 1, Age
            // 20, Day 100, SzkCD 9, ClsCD 1, EP 0, GP 0) sums to 132, and 132 % 17 = 13. In C# the
            // remainder keeps the sign of the sum, so a total of -5 yields -5, not 12. The value
            // is stored in the table before being written so that CHK5 can reuse it.
            CDB.CDB01PC.CHK1 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB01PC.CHK1 [Lpi]);


            /*****************************/
            // ＣＨＫ２バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０１セクション
            /*****************************/
            // 筋力　
            CDBWriter.Write (CDB.CDB01PC.Pow [Lpi]);
            // CHK2 restarts from zero and covers the eleven attributes Pow through Luc. Neither
            // the CHK1 fields nor CHK1 itself feed into it.
            wk = (long)CDB.CDB01PC.Pow [Lpi];
            // 器用　
            CDBWriter.Write (CDB.CDB01PC.Dex [Lpi]);
            wk += CDB.CDB01PC.Dex [Lpi];
            // 敏捷　
            CDBWriter.Write (CDB.CDB01PC.Qui [Lpi]);
            wk += CDB.CDB01PC.Qui [Lpi];
            // 持久　
            CDBWriter.Write (CDB.CDB01PC.Dur [Lpi]);
            wk += CDB.CDB01PC.Dur [Lpi];
            // 生命力　
            CDBWriter.Write (CDB.CDB01PC.Vit [Lpi]);
            wk += CDB.CDB01PC.Vit [Lpi];
            // 知力　
            CDBWriter.Write (CDB.CDB01PC.Int [Lpi]);
            wk += CDB.CDB01PC.Int [Lpi];
            // 魔力　
            CDBWriter.Write (CDB.CDB01PC.Map [Lpi]);
            wk += CDB.CDB01PC.Map [Lpi];
            // 信仰　
            CDBWriter.Write (CDB.CDB01PC.Fai [Lpi]);
            wk += CDB.CDB01PC.Fai [Lpi];
            // 精神力　
            CDBWriter.Write (CDB.CDB01PC.Spp [Lpi]);
            wk += CDB.CDB01PC.Spp [Lpi];
            // 魅力　
            CDBWriter.Write (CDB.CDB01PC.Men [Lpi]);
            wk += CDB.CDB01PC.Men [Lpi];
            // 幸運　
            CDBWriter.Write (CDB.CDB01PC.Luc [Lpi]);
            wk += CDB.CDB01PC.Luc [Lpi];


            // チェッカ
            wk = wk % (long)12;
            // CHK2 = sum % 12. For default character 0 the eleven attributes 16, 14, 7, 15, 15, 7,
            // 7, 12, 10, 10 and 8 add to 121, and 121 % 12 = 1.
            CDB.CDB01PC.CHK2 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB01PC.CHK2 [Lpi]);


            /*****************************/
            // ＣＨＫ３バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０１セクション
            /*****************************/
            // 最大ＨＰ　
            CDBWriter.Write (CDB.CDB01PC.MaxHP [Lpi]);
            // CHK3 covers current and maximum HP and MP plus the eleven De-prefixed values, again
            // starting from zero.
            wk = (long)CDB.CDB01PC.MaxHP [Lpi];
            // 現在ＨＰ　
            CDBWriter.Write (CDB.CDB01PC.NowHP [Lpi]);
            wk += CDB.CDB01PC.NowHP [Lpi];
            // 最大ＭＰ　
            CDBWriter.Write (CDB.CDB01PC.MaxMP [Lpi]);
            wk += CDB.CDB01PC.MaxMP [Lpi];
            // 現在ＭＰ　
            CDBWriter.Write (CDB.CDB01PC.NowMP [Lpi]);
            wk += CDB.CDB01PC.NowMP [Lpi];
            // 筋力クールデシカ
            CDBWriter.Write (CDB.CDB01PC.DePow [Lpi]);
            wk += CDB.CDB01PC.DePow [Lpi];
            // 器用クールデシカ
            CDBWriter.Write (CDB.CDB01PC.DeDex [Lpi]);
            wk += CDB.CDB01PC.DeDex [Lpi];
            // 敏捷クールデシカ
            CDBWriter.Write (CDB.CDB01PC.DeQui [Lpi]);
            wk += CDB.CDB01PC.DeQui [Lpi];
            // 持久クールデシカ
            CDBWriter.Write (CDB.CDB01PC.DeDur [Lpi]);
            wk += CDB.CDB01PC.DeDur [Lpi];
            // 生命力クールデシカ
            CDBWriter.Write (CDB.CDB01PC.DeVit [Lpi]);
            wk += CDB.CDB01PC.DeVit [Lpi];
            // 知力クールデシカ
            CDBWriter.Write (CDB.CDB01PC.DeInt [Lpi]);
            wk += CDB.CDB01PC.DeInt [Lpi];
            // 魔力クールデシカ
            CDBWriter.Write (CDB.CDB01PC.DeMap [Lpi]);
            wk += CDB.CDB01PC.DeMap [Lpi];
            // 信仰クールデシカ
            CDBWriter.Write (CDB.CDB01PC.DeFai [Lpi]);
            wk += CDB.CDB01PC.DeFai [Lpi];
            // 精神力クールデシカ
            CDBWriter.Write (CDB.CDB01PC.DeSpp [Lpi]);
            wk += CDB.CDB01PC.DeSpp [Lpi];
            // 魅力クールデシカ
            CDBWriter.Write (CDB.CDB01PC.DeMen [Lpi]);
            wk += CDB.CDB01PC.DeMen [Lpi];
            // 幸運クールデシカ
            CDBWriter.Write (CDB.CDB01PC.DeLuc [Lpi]);
            wk += CDB.CDB01PC.DeLuc [Lpi];


            // チェッカ
            wk = wk % (long)13;
            // CHK3 = sum % 13. For default character 0 with all eleven De values at 0, 69 + 69 +
            // 13 + 13 = 164, and 164 % 13 = 8.
            CDB.CDB01PC.CHK3 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB01PC.CHK3 [Lpi]);


            /*****************************/
            // ＣＨＫ４バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０１セクション
            /*****************************/
            // 施術フラグ　
            CDBWriter.Write (CDB.CDB01PC.SzkSW [Lpi]);
            // CHK4 covers the longest group: SzkSW, Kill, Jty01 to Jty09, Jad01 to Jad15, DispNo,
            // TBTSW1 and TBTSW2, twenty-nine values in all.
            wk = (long)CDB.CDB01PC.SzkSW [Lpi];
            // キル数　
            CDBWriter.Write (CDB.CDB01PC.Kill [Lpi]);
            wk += CDB.CDB01PC.Kill [Lpi];
            // 自由成長１
            CDBWriter.Write (CDB.CDB01PC.Jty01 [Lpi]);
            wk += CDB.CDB01PC.Jty01 [Lpi];
            // 自由成長２
            CDBWriter.Write (CDB.CDB01PC.Jty02 [Lpi]);
            wk += CDB.CDB01PC.Jty02 [Lpi];
            // 自由成長３
            CDBWriter.Write (CDB.CDB01PC.Jty03 [Lpi]);
            wk += CDB.CDB01PC.Jty03 [Lpi];
            // 自由成長４
            CDBWriter.Write (CDB.CDB01PC.Jty04 [Lpi]);
            wk += CDB.CDB01PC.Jty04 [Lpi];
            // 自由成長５
            CDBWriter.Write (CDB.CDB01PC.Jty05 [Lpi]);
            wk += CDB.CDB01PC.Jty05 [Lpi];
            // 自由成長６
            CDBWriter.Write (CDB.CDB01PC.Jty06 [Lpi]);
            wk += CDB.CDB01PC.Jty06 [Lpi];
            // 自由成長７
            CDBWriter.Write (CDB.CDB01PC.Jty07 [Lpi]);
            wk += CDB.CDB01PC.Jty07 [Lpi];
            // 自由成長８
            CDBWriter.Write (CDB.CDB01PC.Jty08 [Lpi]);
            wk += CDB.CDB01PC.Jty08 [Lpi];
            // 自由成長９
            CDBWriter.Write (CDB.CDB01PC.Jty09 [Lpi]);
            wk += CDB.CDB01PC.Jty09 [Lpi];
            // 自由能力０１
            CDBWriter.Write (CDB.CDB01PC.Jad01 [Lpi]);
            wk += CDB.CDB01PC.Jad01 [Lpi];
            // 自由能力０２
            CDBWriter.Write (CDB.CDB01PC.Jad02 [Lpi]);
            wk += CDB.CDB01PC.Jad02 [Lpi];
            // 自由能力０３
            CDBWriter.Write (CDB.CDB01PC.Jad03 [Lpi]);
            wk += CDB.CDB01PC.Jad03 [Lpi];
            // 自由能力０４
            CDBWriter.Write (CDB.CDB01PC.Jad04 [Lpi]);
            wk += CDB.CDB01PC.Jad04 [Lpi];
            // 自由能力０５
            CDBWriter.Write (CDB.CDB01PC.Jad05 [Lpi]);
            wk += CDB.CDB01PC.Jad05 [Lpi];
            // 自由能力０６
            CDBWriter.Write (CDB.CDB01PC.Jad06 [Lpi]);
            wk += CDB.CDB01PC.Jad06 [Lpi];
            // 自由能力０７
            CDBWriter.Write (CDB.CDB01PC.Jad07 [Lpi]);
            wk += CDB.CDB01PC.Jad07 [Lpi];
            // 自由能力０８
            CDBWriter.Write (CDB.CDB01PC.Jad08 [Lpi]);
            wk += CDB.CDB01PC.Jad08 [Lpi];
            // 自由能力０９
            CDBWriter.Write (CDB.CDB01PC.Jad09 [Lpi]);
            wk += CDB.CDB01PC.Jad09 [Lpi];
            // 自由能力１０
            CDBWriter.Write (CDB.CDB01PC.Jad10 [Lpi]);
            wk += CDB.CDB01PC.Jad10 [Lpi];
            // 自由能力１１
            CDBWriter.Write (CDB.CDB01PC.Jad11 [Lpi]);
            wk += CDB.CDB01PC.Jad11 [Lpi];
            // 自由能力１２
            CDBWriter.Write (CDB.CDB01PC.Jad12 [Lpi]);
            wk += CDB.CDB01PC.Jad12 [Lpi];
            // 自由能力１３
            CDBWriter.Write (CDB.CDB01PC.Jad13 [Lpi]);
            wk += CDB.CDB01PC.Jad13 [Lpi];
            // 自由能力１４
            CDBWriter.Write (CDB.CDB01PC.Jad14 [Lpi]);
            wk += CDB.CDB01PC.Jad14 [Lpi];
            // 自由能力１５
            CDBWriter.Write (CDB.CDB01PC.Jad15 [Lpi]);
            wk += CDB.CDB01PC.Jad15 [Lpi];
            // メニュー表示順番　
            CDBWriter.Write (CDB.CDB01PC.DispNo [Lpi]);
            // DispNo is part of CHK4, so a change the earlier sort passes make to it can also
            // change this record's CHK4.
            wk += CDB.CDB01PC.DispNo [Lpi];
            // ドロップＴＢＴ１
            CDBWriter.Write (CDB.CDB01PC.TBTSW1 [Lpi]);
            wk += CDB.CDB01PC.TBTSW1 [Lpi];
            // ドロップＴＢＴ２
            CDBWriter.Write (CDB.CDB01PC.TBTSW2 [Lpi]);
            wk += CDB.CDB01PC.TBTSW2 [Lpi];

            // チェッカ
            wk = wk % 15L;
            // CHK4 = sum % 15, giving 0 to 14 for a non-negative sum. With every field zero except
            // DispNo 1, it is 1.
            CDB.CDB01PC.CHK4 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB01PC.CHK4 [Lpi]);

            /*****************************/
            // ＣＨＫ５バッファの初期化
            /*****************************/
            long wk1 = CDB.CDB01PC.CHK1 [Lpi] + CDB.CDB01PC.CHK2 [Lpi] + CDB.CDB01PC.CHK3 [Lpi] + CDB.CDB01PC.CHK4 [Lpi];
            // CHK5 ties the four group checks together as (CHK1 + CHK2 + CHK3 + CHK4) % 11. With
            // the example values above, 13 + 1 + 8 + 1 = 23, and 23 % 11 = 1.
            long wk2 = wk1 % 11L;

            // チェッカ
            CDB.CDB01PC.CHK5 [Lpi] = (short)wk2;
            // CHK5 ends the record; the next thing written is the following record's marker or the
            // next section.
            CDBWriter.Write (CDB.CDB01PC.CHK5 [Lpi]);
        }//End of for

    }



    /*========================================================================*/
    /*					キャラ所持アイテム（具象$CDB02）							  */
    /*========================================================================*/
    public static void CDB02OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB02SyojiItem.ID.Length;
        // CDB02OutputSect writes the held-item table up to the first zero ID. Unlike CDB01, the
        // item's own ID is part of CHK1. CHK2, CHK3 and CHK4 are each seeded with CHK1, so ID,
        // Pos, ItemID, Siki and Soubi feed into every later check of the record.
        long wkLon = (long)10212;
        long wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＩＤのチェック
            /*****************************/
            if (CDB.CDB02SyojiItem.ID [Lpi] == 0)
                break;


            /*****************************/
            // ＣＨＫ１バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０２セクション
            /*****************************/
            // ＩＤ　
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB02SyojiItem.ID [Lpi]);
            // The CHK1 sum opens with the ID itself, cast to long.
            wk = (long)CDB.CDB02SyojiItem.ID [Lpi];
            // 配所所持場所
            CDBWriter.Write (CDB.CDB02SyojiItem.Pos [Lpi]);
            wk += CDB.CDB02SyojiItem.Pos [Lpi];
            // アイテムＩＤ
            CDBWriter.Write (CDB.CDB02SyojiItem.ItemID [Lpi]);
            wk += CDB.CDB02SyojiItem.ItemID [Lpi];
            // 職分
            CDBWriter.Write (CDB.CDB02SyojiItem.Siki [Lpi]);
            wk += CDB.CDB02SyojiItem.Siki [Lpi];
            // 装備フラグ
            CDBWriter.Write (CDB.CDB02SyojiItem.Soubi [Lpi]);
            wk += CDB.CDB02SyojiItem.Soubi [Lpi];


            // チェッカ
            wk = wk % (long)11;
            // CHK1 = (ID + Pos + ItemID + Siki + Soubi) % 11. Example: ID 3, Pos 1, ItemID 2192,
            // Siki 1 and Soubi 0 sum to 2197, and 2197 % 11 = 8.
            CDB.CDB02SyojiItem.CHK1 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB02SyojiItem.CHK1 [Lpi]);


            /*****************************/
            // ＣＨＫ２バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０２セクション
            /*****************************/
            // 精神最大値
            CDBWriter.Write (CDB.CDB02SyojiItem.SeiMax [Lpi]);
            // CHK2 is seeded with CHK1 rather than zero. It then adds SeiMax and the sixteen
            // fields written after it, ending with AdLuc.
            wk = (long)CDB.CDB02SyojiItem.CHK1 [Lpi] + CDB.CDB02SyojiItem.SeiMax [Lpi];
            // 精神現在値
            CDBWriter.Write (CDB.CDB02SyojiItem.SeiNow [Lpi]);
            wk += CDB.CDB02SyojiItem.SeiNow [Lpi];
            // 打撃値
            CDBWriter.Write (CDB.CDB02SyojiItem.Dageki [Lpi]);
            wk += CDB.CDB02SyojiItem.Dageki [Lpi];
            // 命中値
            CDBWriter.Write (CDB.CDB02SyojiItem.Meityu [Lpi]);
            wk += CDB.CDB02SyojiItem.Meityu [Lpi];
            // 防護値
            CDBWriter.Write (CDB.CDB02SyojiItem.Bougo [Lpi]);
            wk += CDB.CDB02SyojiItem.Bougo [Lpi];
            // 回避値
            CDBWriter.Write (CDB.CDB02SyojiItem.Kaihi [Lpi]);
            wk += CDB.CDB02SyojiItem.Kaihi [Lpi];
            // 筋力ＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdPow [Lpi]);
            wk += CDB.CDB02SyojiItem.AdPow [Lpi];
            // 器用ＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdDex [Lpi]);
            wk += CDB.CDB02SyojiItem.AdDex [Lpi];
            // 敏捷ＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdQui [Lpi]);
            wk += CDB.CDB02SyojiItem.AdQui [Lpi];
            // 持久ＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdDur [Lpi]);
            wk += CDB.CDB02SyojiItem.AdDur [Lpi];
            // 生命力ＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdVit [Lpi]);
            wk += CDB.CDB02SyojiItem.AdVit [Lpi];
            // 知力ＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdInt [Lpi]);
            wk += CDB.CDB02SyojiItem.AdInt [Lpi];
            // 魔力ＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdMap [Lpi]);
            wk += CDB.CDB02SyojiItem.AdMap [Lpi];
            // 信仰ＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdFai [Lpi]);
            wk += CDB.CDB02SyojiItem.AdFai [Lpi];
            // 精神力ＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdSpp [Lpi]);
            wk += CDB.CDB02SyojiItem.AdSpp [Lpi];
            // 魅力ＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdMen [Lpi]);
            wk += CDB.CDB02SyojiItem.AdMen [Lpi];
            // 幸運ＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdLuc [Lpi]);
            wk += CDB.CDB02SyojiItem.AdLuc [Lpi];

            // チェッカ
            wk = wk % (long)9;
            // CHK2 = (CHK1 + seventeen fields) % 9. With CHK1 at 8 and the fields summing to 40,
            // 48 % 9 = 3.
            CDB.CDB02SyojiItem.CHK2 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB02SyojiItem.CHK2 [Lpi]);

            /*****************************/
            // ＣＨＫ３バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０２セクション
            /*****************************/
            // マナＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdMana [Lpi]);
            // CHK3 is also seeded with CHK1 and adds the fifteen Ad fields from AdMana through
            // AdSoku.
            wk = (long)CDB.CDB02SyojiItem.CHK1 [Lpi] + CDB.CDB02SyojiItem.AdMana [Lpi];
            // ホーリィＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdHono [Lpi]);
            wk += CDB.CDB02SyojiItem.AdHono [Lpi];
            // コールＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdKoor [Lpi]);
            wk += CDB.CDB02SyojiItem.AdKoor [Lpi];
            // カゼＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdKaze [Lpi]);
            wk += CDB.CDB02SyojiItem.AdKaze [Lpi];
            // カミＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdKami [Lpi]);
            wk += CDB.CDB02SyojiItem.AdKami [Lpi];
            // ダイトウＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdDait [Lpi]);
            wk += CDB.CDB02SyojiItem.AdDait [Lpi];
            // セイクＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdSeik [Lpi]);
            wk += CDB.CDB02SyojiItem.AdSeik [Lpi];

            // ヤミＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdYami [Lpi]);
            wk += CDB.CDB02SyojiItem.AdYami [Lpi];
            // スイムＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdSuim [Lpi]);
            wk += CDB.CDB02SyojiItem.AdSuim [Lpi];
            // ティンムＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdTinm [Lpi]);
            wk += CDB.CDB02SyojiItem.AdTinm [Lpi];
            // キョーフＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdKyof [Lpi]);
            wk += CDB.CDB02SyojiItem.AdKyof [Lpi];

            // ドクＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdDoku [Lpi]);
            wk += CDB.CDB02SyojiItem.AdDoku [Lpi];
            // マヒＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdMahi [Lpi]);
            wk += CDB.CDB02SyojiItem.AdMahi [Lpi];
            // セキＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdSeki [Lpi]);
            wk += CDB.CDB02SyojiItem.AdSeki [Lpi];
            // ソクＡＤＪ
            CDBWriter.Write (CDB.CDB02SyojiItem.AdSoku [Lpi]);
            wk += CDB.CDB02SyojiItem.AdSoku [Lpi];


            // チェッカ
            wk = wk % (long)7;
            // CHK3 = (CHK1 + fifteen Ad fields) % 7, so it is 0 to 6 for a non-negative sum.
            CDB.CDB02SyojiItem.CHK3 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB02SyojiItem.CHK3 [Lpi]);

            /*****************************/
            // ＣＨＫ４バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０２セクション
            /*****************************/
            // 器用二刀
            CDBWriter.Write (CDB.CDB02SyojiItem.DwDex [Lpi]);
            // CHK4 uses only CHK1 plus the two Dw values.
            wk = (long)CDB.CDB02SyojiItem.CHK1 [Lpi] + CDB.CDB02SyojiItem.DwDex [Lpi];
            // 敏捷二刀
            CDBWriter.Write (CDB.CDB02SyojiItem.DwQui [Lpi]);
            wk += CDB.CDB02SyojiItem.DwQui [Lpi];

            // チェッカ
            wk = wk % (long)13;
            // CHK4 = (CHK1 + DwDex + DwQui) % 13; with CHK1 at 8 and both values 0 it equals 8.
            CDB.CDB02SyojiItem.CHK4 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB02SyojiItem.CHK4 [Lpi]);

            long wk1 = CDB.CDB02SyojiItem.CHK1 [Lpi] + CDB.CDB02SyojiItem.CHK2 [Lpi];
            wk1 = wk1 + CDB.CDB02SyojiItem.CHK3 [Lpi] + CDB.CDB02SyojiItem.CHK4 [Lpi];
            // CHK5 = (CHK1 + CHK2 + CHK3 + CHK4) % 11, with the total built over the two
            // statements above.
            long wk2 = wk1 % (long)11;

            // チェッカ
            CDB.CDB02SyojiItem.CHK5 [Lpi] = (short)wk2;
            CDBWriter.Write (CDB.CDB02SyojiItem.CHK5 [Lpi]);

            /*****************************/
            // ＵＳＥ ＮＡＭＥ
            /*****************************/
            if (CDB.CDB02SyojiItem.UseName [Lpi] == null) {
                // A null UseName is replaced in the table itself, not just in the output, because
                // BinaryWriter.Write(string) throws ArgumentNullException on null. The name is
                // written after CHK5 and is covered by no check.
                CDB.CDB02SyojiItem.UseName [Lpi] = string.Empty;
            }
            CDBWriter.Write (CDB.CDB02SyojiItem.UseName [Lpi]);
        }//End of for

    }



    /*========================================================================*/
    /*						キャラ行動設定（具象$CDB03）						  */
    /*========================================================================*/
    public static void CDB03OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB03Action.ActID.Length;
        // CDB03OutputSect writes the action table up to the first zero ActID. Each record has
        // forty PC columns in four groups of ten. CHK2 and CHK3 form a chain (CHK3 starts from
        // CHK2), while CHK4 and CHK5 start again from CHK1, and CHK6 combines all five. Each group
        // check adds a fixed offset after the modulo, so the stored values fall in shifted ranges,
        // such as 3 to 11 for CHK2.
        long wkLon = (long)20112;
        long wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＩＤのチェック
            /*****************************/
            if (CDB.CDB03Action.ActID [Lpi] == 0)
                break;


            /*****************************/
            // ＣＨＫ１バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０３セクション
            /*****************************/
            // ＩＤ　
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB03Action.ActID [Lpi]);
            // CHK1 = ActID % 11 + 23, which is 23 to 33 for a non-negative ActID. Example: ActID
            // 83 gives 83 % 11 = 6, so CHK1 = 29; ActID 132 gives 0, so 23. Only the ActID feeds
            // this check.
            wk = CDB.CDB03Action.ActID [Lpi] % 11 + 23;
            CDB.CDB03Action.CHK1 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB03Action.CHK1 [Lpi]);


            /*****************************/
            // ＣＨＫ２バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０３セクション
            /*****************************/
            // キャラ１
            CDBWriter.Write (CDB.CDB03Action.PC01 [Lpi]);
            // CHK2 starts from CHK1 and adds PC01 to PC10.
            wk = CDB.CDB03Action.CHK1 [Lpi] + CDB.CDB03Action.PC01 [Lpi];
            // キャラ２
            CDBWriter.Write (CDB.CDB03Action.PC02 [Lpi]);
            wk += CDB.CDB03Action.PC02 [Lpi];
            // キャラ３
            CDBWriter.Write (CDB.CDB03Action.PC03 [Lpi]);
            wk += CDB.CDB03Action.PC03 [Lpi];
            // キャラ４
            CDBWriter.Write (CDB.CDB03Action.PC04 [Lpi]);
            wk += CDB.CDB03Action.PC04 [Lpi];
            // キャラ５
            CDBWriter.Write (CDB.CDB03Action.PC05 [Lpi]);
            wk += CDB.CDB03Action.PC05 [Lpi];
            // キャラ６
            CDBWriter.Write (CDB.CDB03Action.PC06 [Lpi]);
            wk += CDB.CDB03Action.PC06 [Lpi];
            // キャラ７
            CDBWriter.Write (CDB.CDB03Action.PC07 [Lpi]);
            wk += CDB.CDB03Action.PC07 [Lpi];
            // キャラ８
            CDBWriter.Write (CDB.CDB03Action.PC08 [Lpi]);
            wk += CDB.CDB03Action.PC08 [Lpi];
            // キャラ９
            CDBWriter.Write (CDB.CDB03Action.PC09 [Lpi]);
            wk += CDB.CDB03Action.PC09 [Lpi];
            // キャラ１０
            CDBWriter.Write (CDB.CDB03Action.PC10 [Lpi]);
            wk += CDB.CDB03Action.PC10 [Lpi];

            // チェッカ
            wk = wk % (long)9 + 3;
            // CHK2 = sum % 9 + 3. With CHK1 at 29 and PC01 to PC10 summing to 3, 32 % 9 = 5, so
            // CHK2 = 8.
            CDB.CDB03Action.CHK2 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB03Action.CHK2 [Lpi]);


            /*****************************/
            // ＣＨＫ３バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０３セクション
            /*****************************/
            // キャラ１１
            CDBWriter.Write (CDB.CDB03Action.PC11 [Lpi]);
            // CHK3 is seeded with CHK2, not CHK1, so a change in PC01 to PC10 can also change
            // CHK3.
            wk = CDB.CDB03Action.CHK2 [Lpi] + CDB.CDB03Action.PC11 [Lpi];
            // キャラ１２
            CDBWriter.Write (CDB.CDB03Action.PC12 [Lpi]);
            wk += CDB.CDB03Action.PC12 [Lpi];
            // キャラ１３
            CDBWriter.Write (CDB.CDB03Action.PC13 [Lpi]);
            wk += CDB.CDB03Action.PC13 [Lpi];
            // キャラ１４
            CDBWriter.Write (CDB.CDB03Action.PC14 [Lpi]);
            wk += CDB.CDB03Action.PC14 [Lpi];
            // キャラ１５
            CDBWriter.Write (CDB.CDB03Action.PC15 [Lpi]);
            wk += CDB.CDB03Action.PC15 [Lpi];
            // キャラ１６
            CDBWriter.Write (CDB.CDB03Action.PC16 [Lpi]);
            wk += CDB.CDB03Action.PC16 [Lpi];
            // キャラ１７
            CDBWriter.Write (CDB.CDB03Action.PC17 [Lpi]);
            wk += CDB.CDB03Action.PC17 [Lpi];
            // キャラ１８
            CDBWriter.Write (CDB.CDB03Action.PC18 [Lpi]);
            wk += CDB.CDB03Action.PC18 [Lpi];
            // キャラ１９
            CDBWriter.Write (CDB.CDB03Action.PC19 [Lpi]);
            wk += CDB.CDB03Action.PC19 [Lpi];
            // キャラ２０
            CDBWriter.Write (CDB.CDB03Action.PC20 [Lpi]);
            wk += CDB.CDB03Action.PC20 [Lpi];

            // チェッカ
            wk = wk % (long)11 + 7;
            // CHK3 = (CHK2 + PC11 to PC20) % 11 + 7, in 7 to 17 for a non-negative sum. With CHK2
            // at 8 and zero columns it is 15.
            CDB.CDB03Action.CHK3 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB03Action.CHK3 [Lpi]);


            /*****************************/
            // ＣＨＫ４バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０３セクション
            /*****************************/
            // キャラ２１
            CDBWriter.Write (CDB.CDB03Action.PC21 [Lpi]);
            // CHK4 goes back to CHK1 as its seed, so PC21 to PC30 are checked independently of the
            // first two groups.
            wk = CDB.CDB03Action.CHK1 [Lpi] + CDB.CDB03Action.PC21 [Lpi];
            // キャラ２２
            CDBWriter.Write (CDB.CDB03Action.PC22 [Lpi]);
            wk += CDB.CDB03Action.PC22 [Lpi];
            // キャラ２３
            CDBWriter.Write (CDB.CDB03Action.PC23 [Lpi]);
            wk += CDB.CDB03Action.PC23 [Lpi];
            // キャラ２４
            CDBWriter.Write (CDB.CDB03Action.PC24 [Lpi]);
            wk += CDB.CDB03Action.PC24 [Lpi];
            // キャラ２５
            CDBWriter.Write (CDB.CDB03Action.PC25 [Lpi]);
            wk += CDB.CDB03Action.PC25 [Lpi];
            // キャラ２６
            CDBWriter.Write (CDB.CDB03Action.PC26 [Lpi]);
            wk += CDB.CDB03Action.PC26 [Lpi];
            // キャラ２７
            CDBWriter.Write (CDB.CDB03Action.PC27 [Lpi]);
            wk += CDB.CDB03Action.PC27 [Lpi];
            // キャラ２８
            CDBWriter.Write (CDB.CDB03Action.PC28 [Lpi]);
            wk += CDB.CDB03Action.PC28 [Lpi];
            // キャラ２９
            CDBWriter.Write (CDB.CDB03Action.PC29 [Lpi]);
            wk += CDB.CDB03Action.PC29 [Lpi];
            // キャラ３０
            CDBWriter.Write (CDB.CDB03Action.PC30 [Lpi]);
            wk += CDB.CDB03Action.PC30 [Lpi];

            // チェッカ
            wk = wk % (long)8 + 5;
            // CHK4 = sum % 8 + 5, in 5 to 12. Example: CHK1 at 29 with all columns 0 gives 29 % 8
            // = 5, so 10.
            CDB.CDB03Action.CHK4 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB03Action.CHK4 [Lpi]);


            /*****************************/
            // ＣＨＫ５バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０３セクション
            /*****************************/
            // キャラ３１
            CDBWriter.Write (CDB.CDB03Action.PC31 [Lpi]);
            // CHK5 is also seeded with CHK1 and covers PC31 to PC40.
            wk = CDB.CDB03Action.CHK1 [Lpi] + CDB.CDB03Action.PC31 [Lpi];
            // キャラ３２
            CDBWriter.Write (CDB.CDB03Action.PC32 [Lpi]);
            wk += CDB.CDB03Action.PC32 [Lpi];
            // キャラ３３
            CDBWriter.Write (CDB.CDB03Action.PC33 [Lpi]);
            wk += CDB.CDB03Action.PC33 [Lpi];
            // キャラ３４
            CDBWriter.Write (CDB.CDB03Action.PC34 [Lpi]);
            wk += CDB.CDB03Action.PC34 [Lpi];
            // キャラ３５
            CDBWriter.Write (CDB.CDB03Action.PC35 [Lpi]);
            wk += CDB.CDB03Action.PC35 [Lpi];
            // キャラ３６
            CDBWriter.Write (CDB.CDB03Action.PC36 [Lpi]);
            wk += CDB.CDB03Action.PC36 [Lpi];
            // キャラ３７
            CDBWriter.Write (CDB.CDB03Action.PC37 [Lpi]);
            wk += CDB.CDB03Action.PC37 [Lpi];
            // キャラ３８
            CDBWriter.Write (CDB.CDB03Action.PC38 [Lpi]);
            wk += CDB.CDB03Action.PC38 [Lpi];
            // キャラ３９
            CDBWriter.Write (CDB.CDB03Action.PC39 [Lpi]);
            wk += CDB.CDB03Action.PC39 [Lpi];
            // キャラ４０
            CDBWriter.Write (CDB.CDB03Action.PC40 [Lpi]);
            wk += CDB.CDB03Action.PC40 [Lpi];

            // チェッカ
            wk = wk % (long)11 + 6;
            // CHK5 = sum % 11 + 6, in 6 to 16. With CHK1 at 29 and zero columns, 29 % 11 = 7, so
            // 13.
            CDB.CDB03Action.CHK5 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB03Action.CHK5 [Lpi]);


            /*****************************/
            // ＣＨＫ６バッファの初期化
            /*****************************/
            long wk1 = CDB.CDB03Action.CHK1 [Lpi] + CDB.CDB03Action.CHK2 [Lpi] + CDB.CDB03Action.CHK3 [Lpi] + CDB.CDB03Action.CHK4 [Lpi] + CDB.CDB03Action.CHK5 [Lpi] + (long)9;
            // CHK6 = (CHK1 + CHK2 + CHK3 + CHK4 + CHK5 + 9) % 13. With the example values 29, 8,
            // 15, 10 and 13, the total is 84, and 84 % 13 = 6.
            long wk2 = wk1 % (long)13;

            // チェッカ
            CDB.CDB03Action.CHK6 [Lpi] = (short)wk2;
            CDBWriter.Write (CDB.CDB03Action.CHK6 [Lpi]);

            // USE NAME
            if (CDB.CDB03Action.UseName [Lpi] == null) {
                // As in CDB02, a null UseName is replaced with an empty string in the table before
                // writing, and the name is not part of any check.
                CDB.CDB03Action.UseName [Lpi] = string.Empty;
            }
            CDBWriter.Write (CDB.CDB03Action.UseName [Lpi]);
        }//End of for
    }



    /*========================================================================*/
    /*					キャラ装備中アイテム（具象$CDB04）							  */
    /*========================================================================*/
    public static void CDB04OutputSect ()
    {

        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB04Skill.SKID.Length;
        // CDB04OutputSect writes the CDB04Skill table up to the first zero SKID. It uses the same
        // layout as CDB03: ID, CHK1, four groups of ten PC columns each followed by its check,
        // then CHK6. The moduli and offsets differ, and no name follows the record.
        long wkLon = (long)10111;
        long wk = (long)0;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＩＤのチェック
            /*****************************/
            if (CDB.CDB04Skill.SKID [Lpi] == 0)
                break;


            /*****************************/
            // ＣＨＫ１バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０４セクション
            /*****************************/
            // ＩＤ　
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB04Skill.SKID [Lpi]);
            // CHK1 = SKID % 12 + 51, so 51 to 62 for a non-negative SKID. Example: SKID 100 gives
            // 100 % 12 = 4, so 55.
            wk = (long)CDB.CDB04Skill.SKID [Lpi] % 12 + 51;
            CDB.CDB04Skill.CHK1 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB04Skill.CHK1 [Lpi]);


            /*****************************/
            // ＣＨＫ２バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０４セクション
            /*****************************/
            // キャラ１
            CDBWriter.Write (CDB.CDB04Skill.PC01 [Lpi]);
            // CHK2 is seeded with CHK1 and adds PC01 to PC10.
            wk = (long)CDB.CDB04Skill.CHK1 [Lpi] + CDB.CDB04Skill.PC01 [Lpi];
            // キャラ２
            CDBWriter.Write (CDB.CDB04Skill.PC02 [Lpi]);
            wk += CDB.CDB04Skill.PC02 [Lpi];
            // キャラ３
            CDBWriter.Write (CDB.CDB04Skill.PC03 [Lpi]);
            wk += CDB.CDB04Skill.PC03 [Lpi];
            // キャラ４
            CDBWriter.Write (CDB.CDB04Skill.PC04 [Lpi]);
            wk += CDB.CDB04Skill.PC04 [Lpi];
            // キャラ５
            CDBWriter.Write (CDB.CDB04Skill.PC05 [Lpi]);
            wk += CDB.CDB04Skill.PC05 [Lpi];
            // キャラ６
            CDBWriter.Write (CDB.CDB04Skill.PC06 [Lpi]);
            wk += CDB.CDB04Skill.PC06 [Lpi];
            // キャラ７
            CDBWriter.Write (CDB.CDB04Skill.PC07 [Lpi]);
            wk += CDB.CDB04Skill.PC07 [Lpi];
            // キャラ８
            CDBWriter.Write (CDB.CDB04Skill.PC08 [Lpi]);
            wk += CDB.CDB04Skill.PC08 [Lpi];
            // キャラ９
            CDBWriter.Write (CDB.CDB04Skill.PC09 [Lpi]);
            wk += CDB.CDB04Skill.PC09 [Lpi];
            // キャラ１０
            CDBWriter.Write (CDB.CDB04Skill.PC10 [Lpi]);
            wk += CDB.CDB04Skill.PC10 [Lpi];

            // チェッカ
            wk = wk % (long)8 + 21;
            // CHK2 = sum % 8 + 21, in 21 to 28. With CHK1 at 55 and zero columns, 55 % 8 = 7, so
            // 28.
            CDB.CDB04Skill.CHK2 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB04Skill.CHK2 [Lpi]);


            /*****************************/
            // ＣＨＫ３バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０４セクション
            /*****************************/
            // キャラ１１
            CDBWriter.Write (CDB.CDB04Skill.PC11 [Lpi]);
            // CHK3 continues the chain from CHK2, as in CDB03.
            wk = CDB.CDB04Skill.CHK2 [Lpi] + CDB.CDB04Skill.PC11 [Lpi];
            // キャラ１２
            CDBWriter.Write (CDB.CDB04Skill.PC12 [Lpi]);
            wk += CDB.CDB04Skill.PC12 [Lpi];
            // キャラ１３
            CDBWriter.Write (CDB.CDB04Skill.PC13 [Lpi]);
            wk += CDB.CDB04Skill.PC13 [Lpi];
            // キャラ１４
            CDBWriter.Write (CDB.CDB04Skill.PC14 [Lpi]);
            wk += CDB.CDB04Skill.PC14 [Lpi];
            // キャラ１５
            CDBWriter.Write (CDB.CDB04Skill.PC15 [Lpi]);
            wk += CDB.CDB04Skill.PC15 [Lpi];
            // キャラ１６
            CDBWriter.Write (CDB.CDB04Skill.PC16 [Lpi]);
            wk += CDB.CDB04Skill.PC16 [Lpi];
            // キャラ１７
            CDBWriter.Write (CDB.CDB04Skill.PC17 [Lpi]);
            wk += CDB.CDB04Skill.PC17 [Lpi];
            // キャラ１８
            CDBWriter.Write (CDB.CDB04Skill.PC18 [Lpi]);
            wk += CDB.CDB04Skill.PC18 [Lpi];
            // キャラ１９
            CDBWriter.Write (CDB.CDB04Skill.PC19 [Lpi]);
            wk += CDB.CDB04Skill.PC19 [Lpi];
            // キャラ２０
            CDBWriter.Write (CDB.CDB04Skill.PC20 [Lpi]);
            wk += CDB.CDB04Skill.PC20 [Lpi];

            // チェッカ
            wk = wk % (long)13 + 34;
            // CHK3 = (CHK2 + PC11 to PC20) % 13 + 34. With CHK2 at 28 and zero columns, 28 % 13 =
            // 2, so 36.
            CDB.CDB04Skill.CHK3 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB04Skill.CHK3 [Lpi]);


            /*****************************/
            // ＣＨＫ４バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０４セクション
            /*****************************/
            // キャラ２１
            CDBWriter.Write (CDB.CDB04Skill.PC21 [Lpi]);
            // CHK4 and CHK5 return to CHK1 as their seed.
            wk = CDB.CDB04Skill.CHK1 [Lpi] + CDB.CDB04Skill.PC21 [Lpi];
            // キャラ２２
            CDBWriter.Write (CDB.CDB04Skill.PC22 [Lpi]);
            wk += CDB.CDB04Skill.PC22 [Lpi];
            // キャラ２３
            CDBWriter.Write (CDB.CDB04Skill.PC23 [Lpi]);
            wk += CDB.CDB04Skill.PC23 [Lpi];
            // キャラ２４
            CDBWriter.Write (CDB.CDB04Skill.PC24 [Lpi]);
            wk += CDB.CDB04Skill.PC24 [Lpi];
            // キャラ２５
            CDBWriter.Write (CDB.CDB04Skill.PC25 [Lpi]);
            wk += CDB.CDB04Skill.PC25 [Lpi];
            // キャラ２６
            CDBWriter.Write (CDB.CDB04Skill.PC26 [Lpi]);
            wk += CDB.CDB04Skill.PC26 [Lpi];
            // キャラ２７
            CDBWriter.Write (CDB.CDB04Skill.PC27 [Lpi]);
            wk += CDB.CDB04Skill.PC27 [Lpi];
            // キャラ２８
            CDBWriter.Write (CDB.CDB04Skill.PC28 [Lpi]);
            wk += CDB.CDB04Skill.PC28 [Lpi];
            // キャラ２９
            CDBWriter.Write (CDB.CDB04Skill.PC29 [Lpi]);
            wk += CDB.CDB04Skill.PC29 [Lpi];
            // キャラ３０
            CDBWriter.Write (CDB.CDB04Skill.PC30 [Lpi]);
            wk += CDB.CDB04Skill.PC30 [Lpi];

            // チェッカ
            wk = wk % (long)7 + 15;
            // CHK4 = sum % 7 + 15. CHK1 at 55 alone gives 55 % 7 = 6, so 21.
            CDB.CDB04Skill.CHK4 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB04Skill.CHK4 [Lpi]);


            /*****************************/
            // ＣＨＫ５バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０４セクション
            /*****************************/
            // キャラ３１
            CDBWriter.Write (CDB.CDB04Skill.PC31 [Lpi]);
            // Last group: PC31 to PC40 added on top of CHK1.
            wk = CDB.CDB04Skill.CHK1 [Lpi] + CDB.CDB04Skill.PC31 [Lpi];
            // キャラ３２
            CDBWriter.Write (CDB.CDB04Skill.PC32 [Lpi]);
            wk += CDB.CDB04Skill.PC32 [Lpi];
            // キャラ３３
            CDBWriter.Write (CDB.CDB04Skill.PC33 [Lpi]);
            wk += CDB.CDB04Skill.PC33 [Lpi];
            // キャラ３４
            CDBWriter.Write (CDB.CDB04Skill.PC34 [Lpi]);
            wk += CDB.CDB04Skill.PC34 [Lpi];
            // キャラ３５
            CDBWriter.Write (CDB.CDB04Skill.PC35 [Lpi]);
            wk += CDB.CDB04Skill.PC35 [Lpi];
            // キャラ３６
            CDBWriter.Write (CDB.CDB04Skill.PC36 [Lpi]);
            wk += CDB.CDB04Skill.PC36 [Lpi];
            // キャラ３７
            CDBWriter.Write (CDB.CDB04Skill.PC37 [Lpi]);
            wk += CDB.CDB04Skill.PC37 [Lpi];
            // キャラ３８
            CDBWriter.Write (CDB.CDB04Skill.PC38 [Lpi]);
            wk += CDB.CDB04Skill.PC38 [Lpi];
            // キャラ３９
            CDBWriter.Write (CDB.CDB04Skill.PC39 [Lpi]);
            wk += CDB.CDB04Skill.PC39 [Lpi];
            // キャラ４０
            CDBWriter.Write (CDB.CDB04Skill.PC40 [Lpi]);
            wk += CDB.CDB04Skill.PC40 [Lpi];

            // チェッカ
            wk = wk % (long)12 + 22;
            // CHK5 = sum % 12 + 22. CHK1 at 55 alone gives 55 % 12 = 7, so 29.
            CDB.CDB04Skill.CHK5 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB04Skill.CHK5 [Lpi]);


            /*****************************/
            // ＣＨＫ６バッファの初期化
            /*****************************/
            long wk1 = CDB.CDB04Skill.CHK1 [Lpi] + CDB.CDB04Skill.CHK2 [Lpi] + CDB.CDB04Skill.CHK3 [Lpi] + CDB.CDB04Skill.CHK4 [Lpi] + CDB.CDB04Skill.CHK5 [Lpi] + 41L;
            // CHK6 = (CHK1 + CHK2 + CHK3 + CHK4 + CHK5 + 41) % 17. With 55, 28, 36, 21 and 29, the
            // total is 169 + 41 = 210, and 210 % 17 = 6.
            long wk2 = wk1 % 17L;

            // チェッカ
            CDB.CDB04Skill.CHK6 [Lpi] = (short)wk2;
            CDBWriter.Write (CDB.CDB04Skill.CHK6 [Lpi]);
        }//End of for

    }



    /*========================================================================*/
    /*					キャラ属性テーブル（具象$CDB05）							  */
    /*========================================================================*/
    public static void CDB05OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB05Syozoku.PTID.Length;
        // CDB05OutputSect writes one party record per PTID up to the first zero. It writes three
        // chained group checks, then CHK4 over those three, then PTName, then a last group whose
        // check CHK5 comes at the end. The name therefore sits between CHK4 and the MpTPc fields.
        long wkLon = (long)13112;
        long wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＩＤのチェック
            /*****************************/
            if (CDB.CDB05Syozoku.PTID [Lpi] == 0)
                break;


            /*****************************/
            // ＣＨＫ１バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０５セクション
            /*****************************/
            // ＩＤ　
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB05Syozoku.PTID [Lpi]);
            // Unlike CDB03 and CDB04, the ID here is summed directly with the six PC members
            // rather than reduced on its own.
            wk = (long)CDB.CDB05Syozoku.PTID [Lpi];
            // キャラ１
            CDBWriter.Write (CDB.CDB05Syozoku.PC01 [Lpi]);
            wk += CDB.CDB05Syozoku.PC01 [Lpi];
            // キャラ２
            CDBWriter.Write (CDB.CDB05Syozoku.PC02 [Lpi]);
            wk += CDB.CDB05Syozoku.PC02 [Lpi];
            // キャラ３
            CDBWriter.Write (CDB.CDB05Syozoku.PC03 [Lpi]);
            wk += CDB.CDB05Syozoku.PC03 [Lpi];
            // キャラ４
            CDBWriter.Write (CDB.CDB05Syozoku.PC04 [Lpi]);
            wk += CDB.CDB05Syozoku.PC04 [Lpi];
            // キャラ５
            CDBWriter.Write (CDB.CDB05Syozoku.PC05 [Lpi]);
            wk += CDB.CDB05Syozoku.PC05 [Lpi];
            // キャラ６
            CDBWriter.Write (CDB.CDB05Syozoku.PC06 [Lpi]);
            wk += CDB.CDB05Syozoku.PC06 [Lpi];


            // チェッカ
            wk = wk % (long)13 + 27;
            // CHK1 = (PTID + PC01 to PC06) % 13 + 27. Example: PTID 1 with members 1 to 6 sums to
            // 22, and 22 % 13 = 9, so CHK1 = 36.
            CDB.CDB05Syozoku.CHK1 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB05Syozoku.CHK1 [Lpi]);


            /*****************************/
            // ＣＨＫ２バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０５セクション
            /*****************************/
            // １人目の脱出タイミング^^
            CDBWriter.Write (CDB.CDB05Syozoku.PC01FB [Lpi]);
            // CHK2 starts from CHK1 and adds the six FB values and PTSeikak.
            wk = (long)CDB.CDB05Syozoku.CHK1 [Lpi] + CDB.CDB05Syozoku.PC01FB [Lpi];
            // ２人目の脱出タイミング^^
            CDBWriter.Write (CDB.CDB05Syozoku.PC02FB [Lpi]);
            wk += CDB.CDB05Syozoku.PC02FB [Lpi];
            // ３人目の脱出タイミング^^
            CDBWriter.Write (CDB.CDB05Syozoku.PC03FB [Lpi]);
            wk += CDB.CDB05Syozoku.PC03FB [Lpi];
            // ４人目の脱出タイミング^^
            CDBWriter.Write (CDB.CDB05Syozoku.PC04FB [Lpi]);
            wk += CDB.CDB05Syozoku.PC04FB [Lpi];
            // ５人目の脱出タイミング^^
            CDBWriter.Write (CDB.CDB05Syozoku.PC05FB [Lpi]);
            wk += CDB.CDB05Syozoku.PC05FB [Lpi];
            // ６人目の脱出タイミング^^
            CDBWriter.Write (CDB.CDB05Syozoku.PC06FB [Lpi]);
            wk += CDB.CDB05Syozoku.PC06FB [Lpi];
            // Pt団結力値　
            CDBWriter.Write (CDB.CDB05Syozoku.PTSeikak [Lpi]);
            wk += CDB.CDB05Syozoku.PTSeikak [Lpi];

            // チェッカ
            wk = wk % (long)11 + 13;
            // CHK2 = sum % 11 + 13. With CHK1 at 36, all FB values 0 and PTSeikak 10, 46 % 11 = 2,
            // so CHK2 = 15.
            CDB.CDB05Syozoku.CHK2 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB05Syozoku.CHK2 [Lpi]);


            /*****************************/
            // ＣＨＫ３バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０５セクション
            /*****************************/
            // フロアＩＤ
            CDBWriter.Write (CDB.CDB05Syozoku.FloorID [Lpi]);
            // CHK3 continues the chain from CHK2 and adds FloorID, FloorX, FloorY, FloorMk and the
            // two Tanto values.
            wk = (long)CDB.CDB05Syozoku.CHK2 [Lpi] + CDB.CDB05Syozoku.FloorID [Lpi];
            // フロアＸＰＯＳ
            CDBWriter.Write (CDB.CDB05Syozoku.FloorX [Lpi]);
            wk += CDB.CDB05Syozoku.FloorX [Lpi];
            // フロアＹＰＯＳ
            CDBWriter.Write (CDB.CDB05Syozoku.FloorY [Lpi]);
            wk += CDB.CDB05Syozoku.FloorY [Lpi];
            // 足跡モード
            CDBWriter.Write (CDB.CDB05Syozoku.FloorMk [Lpi]);
            wk += CDB.CDB05Syozoku.FloorMk [Lpi];
            // 探検隊１
            CDBWriter.Write (CDB.CDB05Syozoku.Tanto1 [Lpi]);
            wk += CDB.CDB05Syozoku.Tanto1 [Lpi];
            // 探検隊２
            CDBWriter.Write (CDB.CDB05Syozoku.Tanto2 [Lpi]);
            wk += CDB.CDB05Syozoku.Tanto2 [Lpi];

            // チェッカ
            wk = wk % 17L + 9;
            // CHK3 = sum % 17 + 9. With CHK2 at 15, FloorID 1, FloorX 5, FloorY 5 and the rest 0,
            // 26 % 17 = 9, so CHK3 = 18.
            CDB.CDB05Syozoku.CHK3 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB05Syozoku.CHK3 [Lpi]);


            /*****************************/
            // ＣＨＫ４バッファの初期化
            /*****************************/
            wk = (long)CDB.CDB05Syozoku.CHK1 [Lpi] + CDB.CDB05Syozoku.CHK2 [Lpi] + CDB.CDB05Syozoku.CHK3 [Lpi] + (long)23;
            // CHK4 = (CHK1 + CHK2 + CHK3 + 23) % 14 and covers no field directly. With 36, 15 and
            // 18 the total is 92, and 92 % 14 = 8.
            wk = wk % 14L;


            /*****************************/
            // ＣＨＫ４セクション
            /*****************************/
            // チェッカ
            CDB.CDB05Syozoku.CHK4 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB05Syozoku.CHK4 [Lpi]);


            /*****************************/
            // ＰＴ　ＮＡＭＥ
            /*****************************/
            if (CDB.CDB05Syozoku.PTName [Lpi] == null) {
                // A null PTName becomes an empty string in the table before it is written; the
                // name is outside every check.
                CDB.CDB05Syozoku.PTName [Lpi] = string.Empty;
            }
            CDBWriter.Write (CDB.CDB05Syozoku.PTName [Lpi]);


            /*****************************/
            // ＣＨＫ５バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ＣＨＫ５セクション
            /*****************************/
            // ＴＯＷＮ Ｐｔ
            CDBWriter.Write (CDB.CDB05Syozoku.MpTPc1 [Lpi]);
            // This last group restarts from zero rather than from an earlier check. The three
            // MpTPc and three MpUse values are summed first, and two earlier checks are added
            // afterwards.
            wk = CDB.CDB05Syozoku.MpTPc1 [Lpi];
            // ＴＯＷＮ Ｐｔ
            CDBWriter.Write (CDB.CDB05Syozoku.MpTPc2 [Lpi]);
            wk += CDB.CDB05Syozoku.MpTPc2 [Lpi];
            // ＴＯＷＮ Ｐｔ
            CDBWriter.Write (CDB.CDB05Syozoku.MpTPc3 [Lpi]);
            wk += CDB.CDB05Syozoku.MpTPc3 [Lpi];
            // ＭＡＰ　ＦＩＮＩＳＨクラス
            CDBWriter.Write (CDB.CDB05Syozoku.MpUse1 [Lpi]);
            wk += CDB.CDB05Syozoku.MpUse1 [Lpi];
            CDBWriter.Write (CDB.CDB05Syozoku.MpUse2 [Lpi]);
            wk += CDB.CDB05Syozoku.MpUse2 [Lpi];
            CDBWriter.Write (CDB.CDB05Syozoku.MpUse3 [Lpi]);
            wk += CDB.CDB05Syozoku.MpUse3 [Lpi];

            // チェッカ
            wk = wk + CDB.CDB05Syozoku.CHK2 [Lpi] + CDB.CDB05Syozoku.CHK3 [Lpi] + (long)31;
            // CHK5 = (six Mp values + CHK2 + CHK3 + 31) % 17; CHK1 is not included. With the Mp
            // values all 0 and CHK2 at 15, CHK3 at 18, the total is 64, and 64 % 17 = 13.
            long wk1 = wk % 17L;
            CDB.CDB05Syozoku.CHK5 [Lpi] = (short)wk1;
            CDBWriter.Write (CDB.CDB05Syozoku.CHK5 [Lpi]);

        }//End of for

    }



    /*========================================================================*/
    /*					キャラ素材テーブル（具象$CDB06）							  */
    /*========================================================================*/
    public static void CDB06OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB06Sozai.SozaiID.Length;
        // CDB06OutputSect writes the CDB06Sozai table up to the first zero SozaiID, each record
        // holding marker, SozaiID, Bunrui, Kosu and two checks.
        long wkLon = (long)13123;
        long wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＩＤのチェック
            /*****************************/
            if (CDB.CDB06Sozai.SozaiID [Lpi] == 0)
                break;


            /*****************************/
            // ＣＨＫ１バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０６セクション
            /*****************************/
            // ＩＤ　
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB06Sozai.SozaiID [Lpi]);
            wk = (long)CDB.CDB06Sozai.SozaiID [Lpi];
            // ＢＵＮＲＡＩ
            CDBWriter.Write (CDB.CDB06Sozai.Bunrui [Lpi]);
            wk += CDB.CDB06Sozai.Bunrui [Lpi];
            // 個数
            CDBWriter.Write (CDB.CDB06Sozai.Kosu [Lpi]);
            wk += CDB.CDB06Sozai.Kosu [Lpi];

            // チェッカ
            wk = wk % 19L + 38;
            // CHK1 = (SozaiID + Bunrui + Kosu) % 19 + 38, in 38 to 56 for a non-negative sum.
            // Example: 5 + 2 + 10 = 17, so CHK1 = 55.
            CDB.CDB06Sozai.CHK1 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB06Sozai.CHK1 [Lpi]);


            /*****************************/
            // ＣＨＫ２バッファの初期化
            /*****************************/
            long wk1 = (long)23 + CDB.CDB06Sozai.CHK1 [Lpi];
            // CHK2 depends only on CHK1: (23 + CHK1) % 17 + 19. For CHK1 at 55, 78 % 17 = 10, so
            // CHK2 = 29.
            long wk2 = wk1 % 17L + 19;


            /*****************************/
            // ０６セクション
            /*****************************/
            // チェッカ
            CDB.CDB06Sozai.CHK2 [Lpi] = (short)wk2;
            CDBWriter.Write (CDB.CDB06Sozai.CHK2 [Lpi]);
        }//End of for

    }



    /*========================================================================*/
    /*					キャラ信頼テーブル（具象$CDB07）							  */
    /*========================================================================*/
    public static void CDB07OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB07Sinrai.SnID.Length;
        // CDB07OutputSect writes the CDB07Sinrai table up to the first zero SnID. Its forty PC
        // values are floats, so each is multiplied by 10 before it is added, and the running total
        // is truncated to long after every step. The chain pattern matches CDB03: CHK3 is seeded
        // by CHK2, while CHK4 and CHK5 are seeded by CHK1.
        long wkLon = (long)31121;
        long wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {
            // The record loop ends at the first zero SnID; later slots are not written.
            if (CDB.CDB07Sinrai.SnID [Lpi] == 0)
                break;


            /*****************************/
            // ＣＨＫ１バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０７セクション
            /*****************************/
            // ＩＤ　
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB07Sinrai.SnID [Lpi]);
            // CHK1 = SnID % 7 + 23. Default row 0 has SnID 1, so CHK1 = 24.
            wk = (long)CDB.CDB07Sinrai.SnID [Lpi] % 7 + 23;
            CDB.CDB07Sinrai.CHK1 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB07Sinrai.CHK1 [Lpi]);


            /*****************************/
            // ＣＨＫ２バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０７セクション
            /*****************************/
            // キャラ１
            CDBWriter.Write (CDB.CDB07Sinrai.PC01 [Lpi]);
            // Each float is scaled by 10, and the total is truncated toward zero at every step, so
            // 120.05 adds 1200 and the half is dropped. A long plus a float is evaluated as float,
            // so the running total is exact only while it stays below 2^24 (16,777,216).
            wk = (long)(CDB.CDB07Sinrai.CHK1 [Lpi] + CDB.CDB07Sinrai.PC01 [Lpi] * 10.0f);
            // キャラ２
            CDBWriter.Write (CDB.CDB07Sinrai.PC02 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC02 [Lpi] * 10.0f);
            // キャラ３
            CDBWriter.Write (CDB.CDB07Sinrai.PC03 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC03 [Lpi] * 10.0f);
            // キャラ４
            CDBWriter.Write (CDB.CDB07Sinrai.PC04 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC04 [Lpi] * 10.0f);
            // キャラ５
            CDBWriter.Write (CDB.CDB07Sinrai.PC05 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC05 [Lpi] * 10.0f);
            // キャラ６
            CDBWriter.Write (CDB.CDB07Sinrai.PC06 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC06 [Lpi] * 10.0f);
            // キャラ７
            CDBWriter.Write (CDB.CDB07Sinrai.PC07 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC07 [Lpi] * 10.0f);
            // キャラ８
            CDBWriter.Write (CDB.CDB07Sinrai.PC08 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC08 [Lpi] * 10.0f);
            // キャラ９
            CDBWriter.Write (CDB.CDB07Sinrai.PC09 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC09 [Lpi] * 10.0f);
            // キャラ１０
            CDBWriter.Write (CDB.CDB07Sinrai.PC10 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC10 [Lpi] * 10.0f);

            // チェッカ
            wk = wk % (long)9 + 17;
            // CHK2 = sum % 9 + 17. Take default row 0 (PC01 999, PC02 to PC06 120) with PC07 to
            // PC10 at 0: 24 + 9990 + 6000 = 16014, and 16014 % 9 = 3, so CHK2 = 20.
            CDB.CDB07Sinrai.CHK2 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB07Sinrai.CHK2 [Lpi]);


            /*****************************/
            // ＣＨＫ３バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０７セクション
            /*****************************/
            // キャラ１１
            CDBWriter.Write (CDB.CDB07Sinrai.PC11 [Lpi]);
            // CHK3 starts from CHK2, so the trust values in the first group also shape this check.
            wk = (long)(CDB.CDB07Sinrai.CHK2 [Lpi] + CDB.CDB07Sinrai.PC11 [Lpi] * 10.0f);
            // キャラ１２
            CDBWriter.Write (CDB.CDB07Sinrai.PC12 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC12 [Lpi] * 10.0f);
            // キャラ１３
            CDBWriter.Write (CDB.CDB07Sinrai.PC13 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC13 [Lpi] * 10.0f);
            // キャラ１４
            CDBWriter.Write (CDB.CDB07Sinrai.PC14 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC14 [Lpi] * 10.0f);
            // キャラ１５
            CDBWriter.Write (CDB.CDB07Sinrai.PC15 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC15 [Lpi] * 10.0f);
            // キャラ１６
            CDBWriter.Write (CDB.CDB07Sinrai.PC16 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC16 [Lpi] * 10.0f);
            // キャラ１７
            CDBWriter.Write (CDB.CDB07Sinrai.PC17 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC17 [Lpi] * 10.0f);
            // キャラ１８
            CDBWriter.Write (CDB.CDB07Sinrai.PC18 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC18 [Lpi] * 10.0f);
            // キャラ１９
            CDBWriter.Write (CDB.CDB07Sinrai.PC19 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC19 [Lpi] * 10.0f);
            // キャラ２０
            CDBWriter.Write (CDB.CDB07Sinrai.PC20 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC20 [Lpi] * 10.0f);

            // チェッカ
            wk = wk % (long)11 + 24;
            // CHK3 = sum % 11 + 24. With CHK2 at 20 and PC11 to PC20 all 0, 20 % 11 = 9, so 33.
            CDB.CDB07Sinrai.CHK3 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB07Sinrai.CHK3 [Lpi]);


            /*****************************/
            // ＣＨＫ４バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０７セクション
            /*****************************/
            // キャラ２１
            CDBWriter.Write (CDB.CDB07Sinrai.PC21 [Lpi]);
            // CHK4 restarts from CHK1 for PC21 to PC30.
            wk = (long)(CDB.CDB07Sinrai.CHK1 [Lpi] + CDB.CDB07Sinrai.PC21 [Lpi] * 10.0f);
            // キャラ２２
            CDBWriter.Write (CDB.CDB07Sinrai.PC22 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC22 [Lpi] * 10.0f);
            // キャラ２３
            CDBWriter.Write (CDB.CDB07Sinrai.PC23 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC23 [Lpi] * 10.0f);
            // キャラ２４
            CDBWriter.Write (CDB.CDB07Sinrai.PC24 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC24 [Lpi] * 10.0f);
            // キャラ２５
            CDBWriter.Write (CDB.CDB07Sinrai.PC25 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC25 [Lpi] * 10.0f);
            // キャラ２６
            CDBWriter.Write (CDB.CDB07Sinrai.PC26 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC26 [Lpi] * 10.0f);
            // キャラ２７
            CDBWriter.Write (CDB.CDB07Sinrai.PC27 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC27 [Lpi] * 10.0f);
            // キャラ２８
            CDBWriter.Write (CDB.CDB07Sinrai.PC28 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC28 [Lpi] * 10.0f);
            // キャラ２９
            CDBWriter.Write (CDB.CDB07Sinrai.PC29 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC29 [Lpi] * 10.0f);
            // キャラ３０
            CDBWriter.Write (CDB.CDB07Sinrai.PC30 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC30 [Lpi] * 10.0f);

            // チェッカ
            wk = wk % 8L + 17;
            // CHK4 = sum % 8 + 17. CHK1 at 24 alone gives 0, so 17.
            CDB.CDB07Sinrai.CHK4 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB07Sinrai.CHK4 [Lpi]);


            /*****************************/
            // ＣＨＫ５バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０７セクション
            /*****************************/
            // キャラ３１
            CDBWriter.Write (CDB.CDB07Sinrai.PC31 [Lpi]);
            // CHK5 likewise starts from CHK1 for PC31 to PC40.
            wk = (long)(CDB.CDB07Sinrai.CHK1 [Lpi] + CDB.CDB07Sinrai.PC31 [Lpi] * 10.0f);
            // キャラ３２
            CDBWriter.Write (CDB.CDB07Sinrai.PC32 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC32 [Lpi] * 10.0f);
            // キャラ３３
            CDBWriter.Write (CDB.CDB07Sinrai.PC33 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC33 [Lpi] * 10.0f);
            // キャラ３４
            CDBWriter.Write (CDB.CDB07Sinrai.PC34 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC34 [Lpi] * 10.0f);
            // キャラ３５
            CDBWriter.Write (CDB.CDB07Sinrai.PC35 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC35 [Lpi] * 10.0f);
            // キャラ３６
            CDBWriter.Write (CDB.CDB07Sinrai.PC36 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC36 [Lpi] * 10.0f);
            // キャラ３７
            CDBWriter.Write (CDB.CDB07Sinrai.PC37 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC37 [Lpi] * 10.0f);
            // キャラ３８
            CDBWriter.Write (CDB.CDB07Sinrai.PC38 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC38 [Lpi] * 10.0f);
            // キャラ３９
            CDBWriter.Write (CDB.CDB07Sinrai.PC39 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC39 [Lpi] * 10.0f);
            // キャラ４０
            CDBWriter.Write (CDB.CDB07Sinrai.PC40 [Lpi]);
            wk = (long)(wk + CDB.CDB07Sinrai.PC40 [Lpi] * 10.0f);

            // チェッカ
            wk = wk % 13L + 27;
            // CHK5 = sum % 13 + 27. CHK1 at 24 alone gives 11, so 38.
            CDB.CDB07Sinrai.CHK5 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB07Sinrai.CHK5 [Lpi]);


            /*****************************/
            // ＣＨＫ６バッファの初期化
            /*****************************/
            long wk1 = CDB.CDB07Sinrai.CHK1 [Lpi] + CDB.CDB07Sinrai.CHK2 [Lpi] + CDB.CDB07Sinrai.CHK3 [Lpi] + CDB.CDB07Sinrai.CHK4 [Lpi] + CDB.CDB07Sinrai.CHK5 [Lpi];
            // CHK6 adds 52 to the sum of the five checks before the modulo below. Continuing the
            // example, 24 + 20 + 33 + 17 + 38 = 132, plus 52 is 184.
            wk1 = wk1 + (long)52;


            /*****************************/
            // ＣＨＫ６セクション
            /*****************************/
            // チェッカ
            wk1 = wk1 % 19L;
            // In that example CHK6 = 184 % 19 = 13; the range is 0 to 18 for a non-negative total.
            CDB.CDB07Sinrai.CHK6 [Lpi] = (short)wk1;
            CDBWriter.Write (CDB.CDB07Sinrai.CHK6 [Lpi]);
        }//End of for

    }



    /*========================================================================*/
    /*					キャラＡＤ行動テーブル（具象$CDB08）						  */
    /*========================================================================*/
    public static void CDB08OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB08ActDisp.ActID.Length;
        // CDB08OutputSect writes the CDB08ActDisp table up to the first zero ActID. It uses the
        // CDB03 layout with Dp01 to Dp40 as the columns and its own moduli and offsets, and no
        // name follows the record.
        long wkLon = (long)11202;
        long wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＩＤのチェック
            /*****************************/
            if (CDB.CDB08ActDisp.ActID [Lpi] == 0)
                break;


            /*****************************/
            // ＣＨＫ１バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０８セクション
            /*****************************/
            // ＩＤ　
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB08ActDisp.ActID [Lpi]);
            // CHK1 = ActID % 14 + 13. Example: ActID 83 gives 83 % 14 = 13, so 26.
            wk = CDB.CDB08ActDisp.ActID [Lpi] % 14 + 13;
            CDB.CDB08ActDisp.CHK1 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB08ActDisp.CHK1 [Lpi]);


            /*****************************/
            // ＣＨＫ２バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０８セクション
            /*****************************/
            // キャラ１
            CDBWriter.Write (CDB.CDB08ActDisp.Dp01 [Lpi]);
            // CHK2 starts from CHK1 and adds Dp01 to Dp10.
            wk = CDB.CDB08ActDisp.CHK1 [Lpi] + CDB.CDB08ActDisp.Dp01 [Lpi];
            // キャラ２
            CDBWriter.Write (CDB.CDB08ActDisp.Dp02 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp02 [Lpi];
            // キャラ３
            CDBWriter.Write (CDB.CDB08ActDisp.Dp03 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp03 [Lpi];
            // キャラ４
            CDBWriter.Write (CDB.CDB08ActDisp.Dp04 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp04 [Lpi];
            // キャラ５
            CDBWriter.Write (CDB.CDB08ActDisp.Dp05 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp05 [Lpi];
            // キャラ６
            CDBWriter.Write (CDB.CDB08ActDisp.Dp06 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp06 [Lpi];
            // キャラ７
            CDBWriter.Write (CDB.CDB08ActDisp.Dp07 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp07 [Lpi];
            // キャラ８
            CDBWriter.Write (CDB.CDB08ActDisp.Dp08 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp08 [Lpi];
            // キャラ９
            CDBWriter.Write (CDB.CDB08ActDisp.Dp09 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp09 [Lpi];
            // キャラ１０
            CDBWriter.Write (CDB.CDB08ActDisp.Dp10 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp10 [Lpi];

            // チェッカ
            wk = wk % (long)13 + 7;
            // CHK2 = sum % 13 + 7. CHK1 at 26 with zero columns gives 0, so 7.
            CDB.CDB08ActDisp.CHK2 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB08ActDisp.CHK2 [Lpi]);


            /*****************************/
            // ＣＨＫ３バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０８セクション
            /*****************************/
            // キャラ１１
            CDBWriter.Write (CDB.CDB08ActDisp.Dp11 [Lpi]);
            // CHK3 is seeded with CHK2 and adds Dp11 to Dp20.
            wk = CDB.CDB08ActDisp.CHK2 [Lpi] + CDB.CDB08ActDisp.Dp11 [Lpi];
            // キャラ１２
            CDBWriter.Write (CDB.CDB08ActDisp.Dp12 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp12 [Lpi];
            // キャラ１３
            CDBWriter.Write (CDB.CDB08ActDisp.Dp13 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp13 [Lpi];
            // キャラ１４
            CDBWriter.Write (CDB.CDB08ActDisp.Dp14 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp14 [Lpi];
            // キャラ１５
            CDBWriter.Write (CDB.CDB08ActDisp.Dp15 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp15 [Lpi];
            // キャラ１６
            CDBWriter.Write (CDB.CDB08ActDisp.Dp16 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp16 [Lpi];
            // キャラ１７
            CDBWriter.Write (CDB.CDB08ActDisp.Dp17 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp17 [Lpi];
            // キャラ１８
            CDBWriter.Write (CDB.CDB08ActDisp.Dp18 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp18 [Lpi];
            // キャラ１９
            CDBWriter.Write (CDB.CDB08ActDisp.Dp19 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp19 [Lpi];
            // キャラ２０
            CDBWriter.Write (CDB.CDB08ActDisp.Dp20 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp20 [Lpi];

            // チェッカ
            wk = wk % (long)17 + 11;
            // CHK3 = sum % 17 + 11. CHK2 at 7 alone gives 18.
            CDB.CDB08ActDisp.CHK3 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB08ActDisp.CHK3 [Lpi]);


            /*****************************/
            // ＣＨＫ４バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０８セクション
            /*****************************/
            // キャラ２１
            CDBWriter.Write (CDB.CDB08ActDisp.Dp21 [Lpi]);
            // CHK4 and CHK5 are seeded with CHK1 again.
            wk = CDB.CDB08ActDisp.CHK1 [Lpi] + CDB.CDB08ActDisp.Dp21 [Lpi];
            // キャラ２２
            CDBWriter.Write (CDB.CDB08ActDisp.Dp22 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp22 [Lpi];
            // キャラ２３
            CDBWriter.Write (CDB.CDB08ActDisp.Dp23 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp23 [Lpi];
            // キャラ２４
            CDBWriter.Write (CDB.CDB08ActDisp.Dp24 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp24 [Lpi];
            // キャラ２５
            CDBWriter.Write (CDB.CDB08ActDisp.Dp25 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp25 [Lpi];
            // キャラ２６
            CDBWriter.Write (CDB.CDB08ActDisp.Dp26 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp26 [Lpi];
            // キャラ２７
            CDBWriter.Write (CDB.CDB08ActDisp.Dp27 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp27 [Lpi];
            // キャラ２８
            CDBWriter.Write (CDB.CDB08ActDisp.Dp28 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp28 [Lpi];
            // キャラ２９
            CDBWriter.Write (CDB.CDB08ActDisp.Dp29 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp29 [Lpi];
            // キャラ３０
            CDBWriter.Write (CDB.CDB08ActDisp.Dp30 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp30 [Lpi];

            // チェッカ
            wk = wk % (long)11 + 7;
            // CHK4 = sum % 11 + 7. CHK1 at 26 alone gives 4, so 11.
            CDB.CDB08ActDisp.CHK4 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB08ActDisp.CHK4 [Lpi]);


            /*****************************/
            // ＣＨＫ５バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０８セクション
            /*****************************/
            // キャラ３１
            CDBWriter.Write (CDB.CDB08ActDisp.Dp31 [Lpi]);
            wk = CDB.CDB08ActDisp.CHK1 [Lpi] + CDB.CDB08ActDisp.Dp31 [Lpi];
            // キャラ３２
            CDBWriter.Write (CDB.CDB08ActDisp.Dp32 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp32 [Lpi];
            // キャラ３３
            CDBWriter.Write (CDB.CDB08ActDisp.Dp33 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp33 [Lpi];
            // キャラ３４
            CDBWriter.Write (CDB.CDB08ActDisp.Dp34 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp34 [Lpi];
            // キャラ３５
            CDBWriter.Write (CDB.CDB08ActDisp.Dp35 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp35 [Lpi];
            // キャラ３６
            CDBWriter.Write (CDB.CDB08ActDisp.Dp36 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp36 [Lpi];
            // キャラ３７
            CDBWriter.Write (CDB.CDB08ActDisp.Dp37 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp37 [Lpi];
            // キャラ３８
            CDBWriter.Write (CDB.CDB08ActDisp.Dp38 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp38 [Lpi];
            // キャラ３９
            CDBWriter.Write (CDB.CDB08ActDisp.Dp39 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp39 [Lpi];
            // キャラ４０
            CDBWriter.Write (CDB.CDB08ActDisp.Dp40 [Lpi]);
            wk += CDB.CDB08ActDisp.Dp40 [Lpi];

            // チェッカ
            wk = wk % (long)13 + 2;
            // CHK5 = sum % 13 + 2. CHK1 at 26 alone gives 0, so 2.
            CDB.CDB08ActDisp.CHK5 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB08ActDisp.CHK5 [Lpi]);


            /*****************************/
            // ＣＨＫ６バッファの初期化
            /*****************************/
            long wk1 = CDB.CDB08ActDisp.CHK1 [Lpi] + CDB.CDB08ActDisp.CHK2 [Lpi] + CDB.CDB08ActDisp.CHK3 [Lpi] + CDB.CDB08ActDisp.CHK4 [Lpi] + CDB.CDB08ActDisp.CHK5 [Lpi];
            // CHK6 adds 44 to the five checks: 26 + 7 + 18 + 11 + 2 = 64, plus 44 is 108.
            wk1 = wk1 + (long)44;


            /*****************************/
            // ＣＨＫ６セクション
            /*****************************/
            // チェッカ
            wk1 = wk1 % (long)19;
            // In that example 108 % 19 = 13 is stored as CHK6.
            CDB.CDB08ActDisp.CHK6 [Lpi] = (short)wk1;
            CDBWriter.Write (CDB.CDB08ActDisp.CHK6 [Lpi]);
        }//End of for

    }



    /*========================================================================*/
    /*					商人支払い金（具象$CDB10）								  */
    /*========================================================================*/
    public static void CDB10OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB10Zaiko.ItemID.Length;
        // CDB10OutputSect writes the CDB10Zaiko stock table up to the first zero ItemID as ItemID,
        // CHK1, Zai, Nyu, CHK2 and CHK3. CDBOutputSectDefault fills this table from the UDB item
        // tables.
        long wkLon = (long)31323;
        long wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＩＤのチェック
            /*****************************/
            if (CDB.CDB10Zaiko.ItemID [Lpi] == 0)
                break;


            /*****************************/
            // ＣＨＫ１バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０９セクション
            /*****************************/
            // ＩＤ　
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB10Zaiko.ItemID [Lpi]);
            // CHK1 = ItemID % 9 + 19. Example: ItemID 2192 gives 2192 % 9 = 5, so CHK1 = 24.
            wk = CDB.CDB10Zaiko.ItemID [Lpi] % 9 + 19;
            CDB.CDB10Zaiko.CHK1 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB10Zaiko.CHK1 [Lpi]);


            /*****************************/
            // ＣＨＫ２バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０９セクション
            /*****************************/
            // 残り在庫
            CDBWriter.Write (CDB.CDB10Zaiko.Zai [Lpi]);
            // CHK2 starts from CHK1 and adds Zai and Nyu.
            wk = CDB.CDB10Zaiko.CHK1 [Lpi] + CDB.CDB10Zaiko.Zai [Lpi];
            // 累計入荷数
            CDBWriter.Write (CDB.CDB10Zaiko.Nyu [Lpi]);
            wk += CDB.CDB10Zaiko.Nyu [Lpi];


            // チェッカ
            wk = wk % (long)11 + 7;
            // CHK2 = sum % 11 + 7. If Nyu is negative, C# keeps the sign of the remainder: CHK1
            // 20, Zai 0 and Nyu -50 give -30 % 11 = -8, so CHK2 = -1.
            CDB.CDB10Zaiko.CHK2 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB10Zaiko.CHK2 [Lpi]);


            /*****************************/
            // ＣＨＫ３バッファの初期化
            /*****************************/
            long wk1 = CDB.CDB10Zaiko.CHK1 [Lpi] + CDB.CDB10Zaiko.CHK2 [Lpi] + ((long)44);


            /*****************************/
            // ＣＨＫ３セクション
            /*****************************/
            // チェッカ
            CDB.CDB10Zaiko.CHK3 [Lpi] = (short)(wk1 % (long)23);
            // CHK3 was just computed as (CHK1 + CHK2 + 44) % 23. With 24 and 12 the total is 80,
            // and 80 % 23 = 11.
            CDBWriter.Write (CDB.CDB10Zaiko.CHK3 [Lpi]);
        }//End of for

    }



    /*========================================================================*/
    /*					部隊データ（具象$CDB11）								  */
    /*========================================================================*/
    public static void CDB11OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB11Toubatu.BatID.Length;
        // CDB11OutputSect writes the CDB11Toubatu table up to the first zero BatID as BatID,
        // BatSID, CHK1, BatSU, CHK2 and CHK3, with each check feeding the next.
        long wkLon = (long)13133;
        long wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＩＤのチェック
            /*****************************/
            if (CDB.CDB11Toubatu.BatID [Lpi] == 0)
                break;


            /*****************************/
            // ＣＨＫ１バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ０９セクション
            /*****************************/
            // ＩＤ　
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB11Toubatu.BatID [Lpi]);
            // CHK1 sums BatID and BatSID only.
            wk = (long)CDB.CDB11Toubatu.BatID [Lpi];
            // 部隊名
            CDBWriter.Write (CDB.CDB11Toubatu.BatSID [Lpi]);
            wk += CDB.CDB11Toubatu.BatSID [Lpi];
            // CHK１
            wk = wk % (long)9 + 11;
            // CHK1 = (BatID + BatSID) % 9 + 11. Example: BatID 1 and BatSID 3 give 4, so CHK1 =
            // 15. wk keeps this value, so the next sum starts from CHK1.
            CDB.CDB11Toubatu.CHK1 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB11Toubatu.CHK1 [Lpi]);


            /*****************************/
            // ＣＨＫ２バッファの初期化
            /*****************************/
            CDBWriter.Write (CDB.CDB11Toubatu.BatSU [Lpi]);
            // wk still equals CHK1 here, so this is CHK1 + BatSU.
            wk = wk + CDB.CDB11Toubatu.BatSU [Lpi];

            // CHK2 = (CHK1 + BatSU + 74) % 11. With CHK1 at 15 and BatSU 5, 94 % 11 = 6.
            wk = (wk + (long)74) % (long)11;
            CDB.CDB11Toubatu.CHK2 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB11Toubatu.CHK2 [Lpi]);


            // チェッカ
            wk = (CDB.CDB11Toubatu.CHK1 [Lpi] + wk + (long)87) % (long)26;
            // CHK3 = (CHK1 + CHK2 + 87) % 26. Here 15 + 6 + 87 = 108, and 108 % 26 = 4.
            CDB.CDB11Toubatu.CHK3 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB11Toubatu.CHK3 [Lpi]);

        }//End of for
    }


    /*========================================================================*/
    /*					倉庫（具象$CDB12）										  */
    /*========================================================================*/
    public static void CDB12OutputSect ()
    {
        // CDB12OutputSect first writes one header record for the stored gold (marker, sGP, CHK0).
        // It then writes one record per stored item up to the first zero sItID. The loop stops on
        // sItID, not on sID, although sID is also written.
        long CHK0 = 0;


        /*****************************/
        // 倉庫所持金（具象$Souko[0]）の初期化
        /*****************************/
        long wkLon = 31201;

        wkLon = (long)31201;
        // The header marker is written once per call, before sGP, not once per item.
        CDBWriter.Write (wkLon);


        /*****************************/
        // 所持金
        /*****************************/

        // チェッカ
        CDBWriter.Write (CDB.CDB12Souko.sGP);
        // CHK0 = sGP % 11 + 7. Example: sGP 1000 gives 1000 % 11 = 10, so CHK0 = 17.
        CHK0 = CDB.CDB12Souko.sGP % (long)11 + 7;
        CDB.CDB12Souko.CHK0 = (short)CHK0;
        CDBWriter.Write (CDB.CDB12Souko.CHK0);


        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB12Souko.sItID.Length;
        // Per-item records use their own marker, distinct from the header's.
        long wkLon1 = (long)12123;
        long wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＩＤのチェック
            /*****************************/
            if (CDB.CDB12Souko.sItID [Lpi] == 0)
                break;


            /*****************************/
            // ＣＨＫ１バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // １２セクション
            /*****************************/
            // ＩＤ　
            CDBWriter.Write (wkLon1);
            CDBWriter.Write (CDB.CDB12Souko.sID [Lpi]);
            // CHK1 sums sID, sItID, sBunr and Siki.
            wk = (long)CDB.CDB12Souko.sID [Lpi];
            // アイテムＩＤ
            CDBWriter.Write (CDB.CDB12Souko.sItID [Lpi]);
            wk = wk + CDB.CDB12Souko.sItID [Lpi];
            // 部類
            CDBWriter.Write (CDB.CDB12Souko.sBunr [Lpi]);
            wk = wk + CDB.CDB12Souko.sBunr [Lpi];
            // 職分
            CDBWriter.Write (CDB.CDB12Souko.Siki [Lpi]);
            wk = wk + CDB.CDB12Souko.Siki [Lpi];

            // CHK1 = sum % 11 + 14. wk is then left holding CHK1, so the CHK2 sum below continues
            // from it without a reset.
            wk = wk % (long)11 + 14;
            CDB.CDB12Souko.CHK1 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB12Souko.CHK1 [Lpi]);


            /*****************************/
            // ＣＨＫ２バッファの初期化
            /*****************************/
            // 精神最大値
            CDBWriter.Write (CDB.CDB12Souko.SeiMax [Lpi]);
            // SeiMax is added onto the CHK1 value already held in wk, and the following sixteen
            // fields join the same sum.
            wk = wk + CDB.CDB12Souko.SeiMax [Lpi];
            // 精神現在値
            CDBWriter.Write (CDB.CDB12Souko.SeiNow [Lpi]);
            wk = wk + CDB.CDB12Souko.SeiNow [Lpi];
            // 打撃値
            CDBWriter.Write (CDB.CDB12Souko.Dageki [Lpi]);
            wk = wk + CDB.CDB12Souko.Dageki [Lpi];
            // 命中値
            CDBWriter.Write (CDB.CDB12Souko.Meityu [Lpi]);
            wk = wk + CDB.CDB12Souko.Meityu [Lpi];
            // 防護値
            CDBWriter.Write (CDB.CDB12Souko.Bougo [Lpi]);
            wk = wk + CDB.CDB12Souko.Bougo [Lpi];
            // 回避値
            CDBWriter.Write (CDB.CDB12Souko.Kaihi [Lpi]);
            wk = wk + CDB.CDB12Souko.Kaihi [Lpi];

            // 筋力ＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdPow [Lpi]);
            wk = wk + CDB.CDB12Souko.AdPow [Lpi];
            // 器用ＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdDex [Lpi]);
            wk = wk + CDB.CDB12Souko.AdDex [Lpi];
            // 敏捷ＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdQui [Lpi]);
            wk = wk + CDB.CDB12Souko.AdQui [Lpi];
            // 持久ＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdDur [Lpi]);
            wk = wk + CDB.CDB12Souko.AdDur [Lpi];
            // 生命力ＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdVit [Lpi]);
            wk = wk + CDB.CDB12Souko.AdVit [Lpi];
            // 知力ＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdInt [Lpi]);
            wk = wk + CDB.CDB12Souko.AdInt [Lpi];
            // 魔力ＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdMap [Lpi]);
            wk = wk + CDB.CDB12Souko.AdMap [Lpi];
            // 信仰ＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdFai [Lpi]);
            wk = wk + CDB.CDB12Souko.AdFai [Lpi];
            // 精神力ＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdSpp [Lpi]);
            wk = wk + CDB.CDB12Souko.AdSpp [Lpi];
            // 魅力ＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdMen [Lpi]);
            wk = wk + CDB.CDB12Souko.AdMen [Lpi];
            // 幸運ＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdLuc [Lpi]);
            wk = wk + CDB.CDB12Souko.AdLuc [Lpi];

            // CHK2 = (CHK1 + seventeen fields) % 13 + 9. With CHK1 at 20 and the fields summing to
            // 10, 30 % 13 = 4, so CHK2 = 13.
            wk = (wk % 13) + 9;
            CDB.CDB12Souko.CHK2 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB12Souko.CHK2 [Lpi]);


            /*****************************/
            // ＣＨＫ３バッファの初期化
            /*****************************/
            // マナＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdMana [Lpi]);
            // CHK3 is reseeded explicitly from CHK1, dropping the CHK2 total, and adds the fifteen
            // Ad fields AdMana through AdSoku.
            wk = (long)CDB.CDB12Souko.CHK1 [Lpi] + CDB.CDB12Souko.AdMana [Lpi];
            // ホーリィＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdHono [Lpi]);
            wk = wk + CDB.CDB12Souko.AdHono [Lpi];
            // コールＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdKoor [Lpi]);
            wk = wk + CDB.CDB12Souko.AdKoor [Lpi];
            // カゼＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdKaze [Lpi]);
            wk = wk + CDB.CDB12Souko.AdKaze [Lpi];
            // カミＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdKami [Lpi]);
            wk = wk + CDB.CDB12Souko.AdKami [Lpi];
            // ダイトウＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdDait [Lpi]);
            wk = wk + CDB.CDB12Souko.AdDait [Lpi];
            // セイクＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdSeik [Lpi]);
            wk = wk + CDB.CDB12Souko.AdSeik [Lpi];

            // ヤミＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdYami [Lpi]);
            wk = wk + CDB.CDB12Souko.AdYami [Lpi];
            // スイムＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdSuim [Lpi]);
            wk = wk + CDB.CDB12Souko.AdSuim [Lpi];
            // ティンムＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdTinm [Lpi]);
            wk = wk + CDB.CDB12Souko.AdTinm [Lpi];
            // キョーフＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdKyof [Lpi]);
            wk = wk + CDB.CDB12Souko.AdKyof [Lpi];

            // ドクＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdDoku [Lpi]);
            wk = wk + CDB.CDB12Souko.AdDoku [Lpi];
            // マヒＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdMahi [Lpi]);
            wk = wk + CDB.CDB12Souko.AdMahi [Lpi];
            // セキＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdSeki [Lpi]);
            wk = wk + CDB.CDB12Souko.AdSeki [Lpi];
            // ソクＡＤＪ
            CDBWriter.Write (CDB.CDB12Souko.AdSoku [Lpi]);
            wk = wk + CDB.CDB12Souko.AdSoku [Lpi];
            // CHK3 = sum % 7 + 7, in 7 to 13 for a non-negative sum.
            wk = wk % (long)7 + 7;
            CDB.CDB12Souko.CHK3 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB12Souko.CHK3 [Lpi]);
            // CHK4 reuses wk, which now equals CHK3: (CHK1 + CHK2 + CHK3) % 13. With 20, 13 and 7
            // the total is 40, and 40 % 13 = 1.
            wk = ((CDB.CDB12Souko.CHK1 [Lpi] + CDB.CDB12Souko.CHK2 [Lpi] + wk) % (long)13);


            /*****************************/
            // ＣＨＫ４バッファの初期化
            /*****************************/
            CDB.CDB12Souko.CHK4 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB12Souko.CHK4 [Lpi]);


            /*****************************/
            // 使用者名
            /*****************************/
            if (CDB.CDB12Souko.UseName [Lpi] == null) {
                // A null UseName becomes an empty string in the table; it is written after CHK4
                // and is outside every check.
                CDB.CDB12Souko.UseName [Lpi] = string.Empty;
            }
            CDBWriter.Write (CDB.CDB12Souko.UseName [Lpi]);
        }//End of for
    }



    /*========================================================================*/
    /*	CDB20出力																*/
    /*========================================================================*/
    public static void CDB20OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB20MapWrt.FlrID.Length;
        // CDB20OutputSect writes map records up to the first zero FlrID. Each floor holds 41
        // comma-separated row strings, Y00 to Y40. The first 43 entries of each row are parsed as
        // 16-bit integers and written: 1,763 values per floor in four blocks of 10, 10, 10 and 11
        // rows. Each block's check seeds the next block's sum, and CHK5 combines all four.
        long wkLon = (long)13331;
        long wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＩＤのチェック
            /*****************************/
            if (CDB.CDB20MapWrt.FlrID [Lpi] == 0)
                break;


            /*****************************/
            // ＣＨＫ１バッファの初期化
            /*****************************/
            wk = 0;


            /*****************************/
            // ２０セクション
            /*****************************/
            // ＩＤ　
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB20MapWrt.FlrID [Lpi]);
            // The CHK1 sum starts with FlrID.
            wk = (long)CDB.CDB20MapWrt.FlrID [Lpi];

            // ＹＯＰＳ
            string[] wkCW00 = CDB.CDB20MapWrt.Y00 [Lpi].Split (new char[]{','});
            // Split keeps empty entries, so ",," yields an empty string that Int16.Parse rejects
            // with FormatException. A null row throws at Split, and a row with fewer than 43
            // entries throws IndexOutOfRangeException in the loops below. Entries after the 43rd
            // are ignored.
            string[] wkCW01 = CDB.CDB20MapWrt.Y01 [Lpi].Split (new char[]{','});
            string[] wkCW02 = CDB.CDB20MapWrt.Y02 [Lpi].Split (new char[]{','});
            string[] wkCW03 = CDB.CDB20MapWrt.Y03 [Lpi].Split (new char[]{','});
            string[] wkCW04 = CDB.CDB20MapWrt.Y04 [Lpi].Split (new char[]{','});
            string[] wkCW05 = CDB.CDB20MapWrt.Y05 [Lpi].Split (new char[]{','});
            string[] wkCW06 = CDB.CDB20MapWrt.Y06 [Lpi].Split (new char[]{','});
            string[] wkCW07 = CDB.CDB20MapWrt.Y07 [Lpi].Split (new char[]{','});
            string[] wkCW08 = CDB.CDB20MapWrt.Y08 [Lpi].Split (new char[]{','});
            string[] wkCW09 = CDB.CDB20MapWrt.Y09 [Lpi].Split (new char[]{','});

            // wkSI holds each parsed cell and is reused by every row loop in the method.
            short wkSI = 0;
            // ０列目をデータライト
            for (short Xx0 = 0; Xx0 < 43; Xx0++) {
                // Int16.Parse accepts only values from -32768 to 32767 and throws
                // OverflowException otherwise. Each parsed cell is written as two bytes and added
                // to the block sum.
                wkSI = Int16.Parse (wkCW00 [Xx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // １列目をデータライト
            for (short Yx0 = 0; Yx0 < 43; Yx0++) {
                wkSI = Int16.Parse (wkCW01 [Yx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ２列目をデータライト
            for (short Zx0 = 0; Zx0 < 43; Zx0++) {
                wkSI = Int16.Parse (wkCW02 [Zx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ３列目をデータライト
            for (short Ax0 = 0; Ax0 < 43; Ax0++) {
                wkSI = Int16.Parse (wkCW03 [Ax0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ４列目をデータライト
            for (short Bx0 = 0; Bx0 < 43; Bx0++) {
                wkSI = Int16.Parse (wkCW04 [Bx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ５列目をデータライト
            for (short Cx0 = 0; Cx0 < 43; Cx0++) {
                wkSI = Int16.Parse (wkCW05 [Cx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ６列目をデータライト
            for (short Dx0 = 0; Dx0 < 43; Dx0++) {
                wkSI = Int16.Parse (wkCW06 [Dx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ７列目をデータライト
            for (short Ex0 = 0; Ex0 < 43; Ex0++) {
                wkSI = Int16.Parse (wkCW07 [Ex0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ８列目をデータライト
            for (short Fx0 = 0; Fx0 < 43; Fx0++) {
                wkSI = Int16.Parse (wkCW08 [Fx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ９列目をデータライト
            for (short Gx0 = 0; Gx0 < 43; Gx0++) {
                wkSI = Int16.Parse (wkCW09 [Gx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // CHK1 = (FlrID + block-1 cells + 13) % 17 + 23. Example: FlrID 1 with every cell 0
            // gives 14 % 17 = 14, so CHK1 = 37.
            wk = ((wk + 13) % 17) + 23;
            CDB.CDB20MapWrt.CHK1 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB20MapWrt.CHK1 [Lpi]);


            /*****************************/
            // ＣＨＫ２バッファの初期化
            /*****************************/
            wk = (long)CDB.CDB20MapWrt.CHK1 [Lpi];


            /*****************************/
            // ２４セクション
            /*****************************/
            // マッピングＹＰＯＳ００
            string[] wkCW10 = CDB.CDB20MapWrt.Y10 [Lpi].Split (new char[]{','});
            // Block 2 covers rows Y10 to Y19, and its sum starts from the CHK1 just set, not from
            // zero.
            string[] wkCW11 = CDB.CDB20MapWrt.Y11 [Lpi].Split (new char[]{','});
            string[] wkCW12 = CDB.CDB20MapWrt.Y12 [Lpi].Split (new char[]{','});
            string[] wkCW13 = CDB.CDB20MapWrt.Y13 [Lpi].Split (new char[]{','});
            string[] wkCW14 = CDB.CDB20MapWrt.Y14 [Lpi].Split (new char[]{','});
            string[] wkCW15 = CDB.CDB20MapWrt.Y15 [Lpi].Split (new char[]{','});
            string[] wkCW16 = CDB.CDB20MapWrt.Y16 [Lpi].Split (new char[]{','});
            string[] wkCW17 = CDB.CDB20MapWrt.Y17 [Lpi].Split (new char[]{','});
            string[] wkCW18 = CDB.CDB20MapWrt.Y18 [Lpi].Split (new char[]{','});
            string[] wkCW19 = CDB.CDB20MapWrt.Y19 [Lpi].Split (new char[]{','});

            wkSI = 0;
            // ０列目をデータライト(^_^)
            for (short Hx0 = 0; Hx0 < 43; Hx0++) {
                wkSI = Int16.Parse (wkCW10 [Hx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // １列目をデータライト(>_<)
            for (short Ix0 = 0; Ix0 < 43; Ix0++) {
                wkSI = Int16.Parse (wkCW11 [Ix0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ２列目をデータライト(´＿｀)
            for (short Jx0 = 0; Jx0 < 43; Jx0++) {
                wkSI = Int16.Parse (wkCW12 [Jx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ３列目をデータライト(t_T)
            for (short Kx0 = 0; Kx0 < 43; Kx0++) {
                wkSI = Int16.Parse (wkCW13 [Kx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ４列目をデータライト(*_*)
            for (short Lx0 = 0; Lx0 < 43; Lx0++) {
                wkSI = Int16.Parse (wkCW14 [Lx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ５列目をデータライト(@_@)
            for (short Mx0 = 0; Mx0 < 43; Mx0++) {
                wkSI = Int16.Parse (wkCW15 [Mx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ６列目をデータライト
            for (short Nx0 = 0; Nx0 < 43; Nx0++) {
                wkSI = Int16.Parse (wkCW16 [Nx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ７列目をデータライト
            for (short Ox0 = 0; Ox0 < 43; Ox0++) {
                wkSI = Int16.Parse (wkCW17 [Ox0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ８列目をデータライト
            for (short Px0 = 0; Px0 < 43; Px0++) {
                wkSI = Int16.Parse (wkCW18 [Px0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ９列目をデータライト
            for (short Qx0 = 0; Qx0 < 43; Qx0++) {
                wkSI = Int16.Parse (wkCW19 [Qx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // CHK2 = (CHK1 + block-2 cells + 9) % 11 + 4. Continuing the all-zero example, 46 % 11
            // = 2, so CHK2 = 6.
            wk = ((wk + 9L) % 11L) + 4;
            CDB.CDB20MapWrt.CHK2 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB20MapWrt.CHK2 [Lpi]);


            /*****************************/
            // ＣＨＫ３バッファの初期化
            /*****************************/
            wk = (long)CDB.CDB20MapWrt.CHK2 [Lpi];


            /*****************************/
            // ４８セクション
            /*****************************/
            // マッピングＹＰＯＳ０２
            string[] wkCW20 = CDB.CDB20MapWrt.Y20 [Lpi].Split (new char[]{','});
            // Block 3 covers rows Y20 to Y29, summed on top of CHK2.
            string[] wkCW21 = CDB.CDB20MapWrt.Y21 [Lpi].Split (new char[]{','});
            string[] wkCW22 = CDB.CDB20MapWrt.Y22 [Lpi].Split (new char[]{','});
            string[] wkCW23 = CDB.CDB20MapWrt.Y23 [Lpi].Split (new char[]{','});
            string[] wkCW24 = CDB.CDB20MapWrt.Y24 [Lpi].Split (new char[]{','});
            string[] wkCW25 = CDB.CDB20MapWrt.Y25 [Lpi].Split (new char[]{','});
            string[] wkCW26 = CDB.CDB20MapWrt.Y26 [Lpi].Split (new char[]{','});
            string[] wkCW27 = CDB.CDB20MapWrt.Y27 [Lpi].Split (new char[]{','});
            string[] wkCW28 = CDB.CDB20MapWrt.Y28 [Lpi].Split (new char[]{','});
            string[] wkCW29 = CDB.CDB20MapWrt.Y29 [Lpi].Split (new char[]{','});

            wkSI = 0;
            // ０列目をデータライト(^_^)
            for (short Rx0 = 0; Rx0 < 43; Rx0++) {
                wkSI = Int16.Parse (wkCW20 [Rx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // １列目をデータライト(>_<)
            for (short Sx0 = 0; Sx0 < 43; Sx0++) {
                wkSI = Int16.Parse (wkCW21 [Sx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ２列目をデータライト(´＿｀)
            for (short Tx0 = 0; Tx0 < 43; Tx0++) {
                wkSI = Int16.Parse (wkCW22 [Tx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ３列目をデータライト(t_T)
            for (short Ux0 = 0; Ux0 < 43; Ux0++) {
                wkSI = Int16.Parse (wkCW23 [Ux0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ４列目をデータライト(*_*)
            for (short Vx0 = 0; Vx0 < 43; Vx0++) {
                wkSI = Int16.Parse (wkCW24 [Vx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ５列目をデータライト(@_@)
            for (short Wx0 = 0; Wx0 < 43; Wx0++) {
                wkSI = Int16.Parse (wkCW25 [Wx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ６列目をデータライト
            for (short Xx0 = 0; Xx0 < 43; Xx0++) {
                wkSI = Int16.Parse (wkCW26 [Xx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ７列目をデータライト
            for (short Yx0 = 0; Yx0 < 43; Yx0++) {
                wkSI = Int16.Parse (wkCW27 [Yx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ８列目をデータライト
            for (short Zx0 = 0; Zx0 < 43; Zx0++) {
                wkSI = Int16.Parse (wkCW28 [Zx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ９列目をデータライト
            for (short Ax0 = 0; Ax0 < 43; Ax0++) {
                wkSI = Int16.Parse (wkCW29 [Ax0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // CHK3 = (CHK2 + cells + 12) % 7 + 11. In the all-zero example, 18 % 7 = 4, so 15.
            wk = ((wk + 12L) % 7L) + 11;
            CDB.CDB20MapWrt.CHK3 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB20MapWrt.CHK3 [Lpi]);


            /*****************************/
            // ＣＨＫ４バッファの初期化
            /*****************************/
            wk = (long)CDB.CDB20MapWrt.CHK3 [Lpi];


            /*****************************/
            // ７２セクション
            /*****************************/
            // マッピングＹＰＯＳ０３
            string[] wkCW30 = CDB.CDB20MapWrt.Y30 [Lpi].Split (new char[]{','});
            // Block 4 has eleven rows, Y30 to Y40, one more than the other blocks, and its sum
            // starts from CHK3.
            string[] wkCW31 = CDB.CDB20MapWrt.Y31 [Lpi].Split (new char[]{','});
            string[] wkCW32 = CDB.CDB20MapWrt.Y32 [Lpi].Split (new char[]{','});
            string[] wkCW33 = CDB.CDB20MapWrt.Y33 [Lpi].Split (new char[]{','});
            string[] wkCW34 = CDB.CDB20MapWrt.Y34 [Lpi].Split (new char[]{','});
            string[] wkCW35 = CDB.CDB20MapWrt.Y35 [Lpi].Split (new char[]{','});
            string[] wkCW36 = CDB.CDB20MapWrt.Y36 [Lpi].Split (new char[]{','});
            string[] wkCW37 = CDB.CDB20MapWrt.Y37 [Lpi].Split (new char[]{','});
            string[] wkCW38 = CDB.CDB20MapWrt.Y38 [Lpi].Split (new char[]{','});
            string[] wkCW39 = CDB.CDB20MapWrt.Y39 [Lpi].Split (new char[]{','});
            string[] wkCW40 = CDB.CDB20MapWrt.Y40 [Lpi].Split (new char[]{','});

            wkSI = 0;
            // ０列目をデータライト(^_^)
            for (short Bx0 = 0; Bx0 < 43; Bx0++) {
                wkSI = Int16.Parse (wkCW30 [Bx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // １列目をデータライト(>_<)
            for (short Cx0 = 0; Cx0 < 43; Cx0++) {
                wkSI = Int16.Parse (wkCW31 [Cx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ２列目をデータライト(´＿｀)
            for (short Dx0 = 0; Dx0 < 43; Dx0++) {
                wkSI = Int16.Parse (wkCW32 [Dx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ３列目をデータライト(t_T)
            for (short Ex0 = 0; Ex0 < 43; Ex0++) {
                wkSI = Int16.Parse (wkCW33 [Ex0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ４列目をデータライト(*_*)
            for (short Fx0 = 0; Fx0 < 43; Fx0++) {
                wkSI = Int16.Parse (wkCW34 [Fx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ５列目をデータライト(@_@)
            for (short Gx0 = 0; Gx0 < 43; Gx0++) {
                wkSI = Int16.Parse (wkCW35 [Gx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ６列目をデータライト
            for (short Hx0 = 0; Hx0 < 43; Hx0++) {
                wkSI = Int16.Parse (wkCW36 [Hx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ７列目をデータライト
            for (short Ix0 = 0; Ix0 < 43; Ix0++) {
                wkSI = Int16.Parse (wkCW37 [Ix0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ８列目をデータライト
            for (short Jx0 = 0; Jx0 < 43; Jx0++) {
                wkSI = Int16.Parse (wkCW38 [Jx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // ９列目をデータライト
            for (short Kx0 = 0; Kx0 < 43; Kx0++) {
                wkSI = Int16.Parse (wkCW39 [Kx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // １０列目をデータライト
            for (short Lx0 = 0; Lx0 < 43; Lx0++) {
                wkSI = Int16.Parse (wkCW40 [Lx0]);
                CDBWriter.Write (wkSI);
                wk = wk + (long)wkSI;
            }
            // CHK4 = (CHK3 + cells + 9) % 13 + 17. In the all-zero example, 24 % 13 = 11, so 28.
            wk = ((wk + 9L) % 13L) + 17;
            CDB.CDB20MapWrt.CHK4 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB20MapWrt.CHK4 [Lpi]);


            /*****************************/
            // ＣＨＫ５バッファの初期化
            /*****************************/
            wk = (long)0;
            // CHK5 covers only the four block checks, not the cells themselves.
            wk = wk + CDB.CDB20MapWrt.CHK1 [Lpi];
            wk = wk + CDB.CDB20MapWrt.CHK2 [Lpi];
            wk = wk + CDB.CDB20MapWrt.CHK3 [Lpi];
            wk = wk + CDB.CDB20MapWrt.CHK4 [Lpi];
            // CHK5 = (CHK1 + CHK2 + CHK3 + CHK4 + 19) % 14 + 9. Example: 37 + 6 + 15 + 28 + 19 =
            // 105, and 105 % 14 = 7, so CHK5 = 16.
            wk = ((wk + 19L) % 14L) + 9;
            CDB.CDB20MapWrt.CHK5 [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB20MapWrt.CHK5 [Lpi]);
        }//End of for
    }



    /*========================================================================*/
    /*	CDB21出力															  */
    /*========================================================================*/
    public static void CDB21OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB21Trophy.ID.Length;
        // CDB21OutputSect writes every trophy slot, whether empty or not. There is no zero-ID
        // break, so the record count equals the array length. Each record is marker, ID, okSW,
        // flg1, flg2, flg3 and CHK1.
        long wkLon = (long)121222L;
        // wk is an int here, unlike the long accumulators in the earlier sections.
        int wk = 0;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＩＤのチェック
            /*****************************/
            CDBWriter.Write (wkLon);
            wk = 0;
            CDBWriter.Write (CDB.CDB21Trophy.ID [Lpi]);
            wk += CDB.CDB21Trophy.ID [Lpi];
            CDBWriter.Write (CDB.CDB21Trophy.okSW [Lpi]);
            wk += CDB.CDB21Trophy.okSW [Lpi];
            CDBWriter.Write (CDB.CDB21Trophy.flg1 [Lpi]);
            wk += CDB.CDB21Trophy.flg1 [Lpi];
            CDBWriter.Write (CDB.CDB21Trophy.flg2 [Lpi]);
            wk += CDB.CDB21Trophy.flg2 [Lpi];
            CDBWriter.Write (CDB.CDB21Trophy.flg3 [Lpi]);
            wk += CDB.CDB21Trophy.flg3 [Lpi];

            // CHK1 = (ID + okSW + flg1 + flg2 + flg3 + 89) % 17 + 21. Example: trophy 4 with all
            // flags 0 gives 93 % 17 = 8, so CHK1 = 29.
            CDB.CDB21Trophy.CHK1 [Lpi] = (short)((wk + 89) % 17 + 21);
            CDBWriter.Write (CDB.CDB21Trophy.CHK1 [Lpi]);
            wk = 0;
        }

    }


    /*========================================================================*/
    /*	CDB22出力															  */
    /*========================================================================*/
    public static void CDB22OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB22Door.Sybt.Length;
        // CDB22OutputSect writes every door slot with no zero-ID break, each record as marker,
        // Sybt, ID, SW and CHK.
        long wkLon = (long)221211L;
        int wk = 0;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ドア解錠テーブルＤＢ（具象$CDB22）
            /*****************************/
            CDBWriter.Write (wkLon);
            wk = 0;
            CDBWriter.Write (CDB.CDB22Door.Sybt [Lpi]);
            wk += CDB.CDB22Door.Sybt [Lpi];
            CDBWriter.Write (CDB.CDB22Door.ID [Lpi]);
            wk += CDB.CDB22Door.ID [Lpi];
            CDBWriter.Write (CDB.CDB22Door.SW [Lpi]);
            wk += CDB.CDB22Door.SW [Lpi];

            // CHK = (Sybt + ID + SW + 47) % 21 + 23. Example: Sybt 1, ID 10 and SW 1 give 59 % 21
            // = 17, so CHK = 40.
            CDB.CDB22Door.CHK [Lpi] = (short)((wk + 47) % 21 + 23);
            CDBWriter.Write (CDB.CDB22Door.CHK [Lpi]);
            wk = 0;
        }
    }



    /*========================================================================*/
    /*					ＣＤＢ５０出力											  */
    /*========================================================================*/
    public static void CDB50OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB50ETC.SW.Length;
        // CDB50OutputSect writes one record for every CDB50ETC switch slot, each as marker, value
        // and check.
        long wkLon = (long)101101;
        int wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＣＤＢ５０セクション
            /*****************************/
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB50ETC.SW [Lpi]);
            // The check mixes in the slot index, so moving a value to another slot can change its
            // check: (Lpi * 7 + SW) % 9 + 3. Example: slot 2 holding 1 gives 15 % 9 = 6, so CHK =
            // 9.
            wk = (Lpi * 7 + CDB.CDB50ETC.SW [Lpi]) % 9 + 3;
            CDB.CDB50ETC.CHK [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB50ETC.CHK [Lpi]);
        }//End of for

    }



    /*========================================================================*/
    /*					ＣＤＢ５１出力											  */
    /*========================================================================*/
    public static void CDB51OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB51ETC.SW.Length;
        // CDB51OutputSect writes each CDB51ETC switch the same way as CDB50, with multiplier 9,
        // modulus 11 and offset 7. This includes SW[7], which CDBOutputSect sets just before
        // saving.
        long wkLon = (long)101111;
        int wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＣＤＢ５１セクション
            /*****************************/
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB51ETC.SW [Lpi]);
            // Example: SW[7] = 1 after a normal-mode save gives (63 + 1) % 11 = 9, so CHK = 16. In
            // free mode SW[7] = 0 gives 63 % 11 = 8, so 15.
            wk = (Lpi * 9 + CDB.CDB51ETC.SW [Lpi]) % 11 + 7;
            CDB.CDB51ETC.CHK [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB51ETC.CHK [Lpi]);

        }//End of for

    }



    /*========================================================================*/
    /*					ＣＤＢ５２出力											  */
    /*========================================================================*/
    public static void CDB52OutputSect ()
    {
        /*****************************/
        // 変数の初期化
        /*****************************/
        short MaxAI = (short)CDB.CDB52ETC.Word.Length;
        // CDB52OutputSect writes every Word slot with a check based only on the string's length.
        long wkLon = (long)201212;
        int wk;


        /*****************************/
        // 領域クリアの確認
        /*****************************/
        for (short Lpi = 0; Lpi < MaxAI; Lpi++) {

            /*****************************/
            // ＣＤＢ５２セクション
            /*****************************/
            if (CDB.CDB52ETC.Word [Lpi] == null) {
                // Null entries are replaced in the table, so BinaryWriter.Write(string) receives a
                // string and the Length read below is available.
                CDB.CDB52ETC.Word [Lpi] = string.Empty;
            }
            CDBWriter.Write (wkLon);
            CDBWriter.Write (CDB.CDB52ETC.Word [Lpi]);
            // CHK = (Length + 32) % 21, where Length counts UTF-16 characters, not the UTF-8 bytes
            // written. A five-character word gives 37 % 21 = 16, and any two words of equal length
            // share a check.
            wk = (CDB.CDB52ETC.Word [Lpi].Length + 32) % 21;
            CDB.CDB52ETC.CHK [Lpi] = (short)wk;
            CDBWriter.Write (CDB.CDB52ETC.CHK [Lpi]);
        }//End of for

    }



    /*========================================================================*/
    /*						初期状態出力（初期化）							  */
    /*========================================================================*/
    public static void CDBOutputSectDefault ()
    {
        //**********************
        // 現在表示キャラ
        //**********************
        CDB.CDB01PC.ID [0] = 1;
        // CDBOutputSectDefault builds a starting state in memory and writes nothing to disk. It
        // sets six characters in slots 0 to 5 (IDs 1 to 6, DispNo 1 to 6), their starting items
        // and actions, the action display list, trophies, trust rows and merchant stock. Only the
        // fields assigned here are set; other CDB01PC fields, such as the De values, keep whatever
        // the arrays already hold.
        CDB.CDB01PC.Name [0] = "ボルテア";
        CDB.CDB01PC.Lv [0] = 1;
        CDB.CDB01PC.Seikak [0] = 1;
        CDB.CDB01PC.Age [0] = 20;
        CDB.CDB01PC.Day [0] = 100;
        CDB.CDB01PC.SzkCD [0] = 9;
        CDB.CDB01PC.ClsCD [0] = 1;
        CDB.CDB01PC.EP [0] = 0;
        CDB.CDB01PC.GP [0] = 0;

        // Base attributes for character 1. Their sum, 121, is what CDB01OutputSect reduces to
        // CHK2.
        CDB.CDB01PC.Pow [0] = 16;
        CDB.CDB01PC.Dex [0] = 14;
        CDB.CDB01PC.Qui [0] = 7;
        CDB.CDB01PC.Dur [0] = 15;
        CDB.CDB01PC.Vit [0] = 15;
        CDB.CDB01PC.Int [0] = 7;
        CDB.CDB01PC.Map [0] = 7;
        CDB.CDB01PC.Fai [0] = 12;
        CDB.CDB01PC.Spp [0] = 10;
        CDB.CDB01PC.Men [0] = 10;
        CDB.CDB01PC.Luc [0] = 8;

        // HP and MP start full: NowHP equals MaxHP and NowMP equals MaxMP for every default
        // character.
        CDB.CDB01PC.MaxHP [0] = 69;
        CDB.CDB01PC.NowHP [0] = 69;
        CDB.CDB01PC.MaxMP [0] = 13;
        CDB.CDB01PC.NowMP [0] = 13;
        CDB.CDB01PC.DispNo [0] = 1;


        // Slot 1 follows the same pattern. IDs and DispNo values increase with the slot index, so
        // the six entries are packed from index 0, ahead of the zero-ID stop in the section
        // writers.
        CDB.CDB01PC.ID [1] = 2;
        CDB.CDB01PC.Name [1] = "アラン";
        CDB.CDB01PC.Lv [1] = 1;
        CDB.CDB01PC.Seikak [1] = 1;
        CDB.CDB01PC.Age [1] = 20;
        CDB.CDB01PC.Day [1] = 200;
        CDB.CDB01PC.SzkCD [1] = 1;
        CDB.CDB01PC.ClsCD [1] = 12;
        CDB.CDB01PC.EP [1] = 0;
        CDB.CDB01PC.GP [1] = 0;

        CDB.CDB01PC.Pow [1] = 14;
        CDB.CDB01PC.Dex [1] = 12;
        CDB.CDB01PC.Qui [1] = 12;
        CDB.CDB01PC.Dur [1] = 10;
        CDB.CDB01PC.Vit [1] = 10;
        CDB.CDB01PC.Int [1] = 12;
        CDB.CDB01PC.Map [1] = 8;
        CDB.CDB01PC.Fai [1] = 8;
        CDB.CDB01PC.Spp [1] = 14;
        CDB.CDB01PC.Men [1] = 12;
        CDB.CDB01PC.Luc [1] = 10;

        CDB.CDB01PC.MaxHP [1] = 40;
        CDB.CDB01PC.NowHP [1] = 40;
        CDB.CDB01PC.MaxMP [1] = 22;
        CDB.CDB01PC.NowMP [1] = 22;
        CDB.CDB01PC.DispNo [1] = 2;


        CDB.CDB01PC.ID [2] = 3;
        CDB.CDB01PC.Name [2] = "ナルニース";
        CDB.CDB01PC.Lv [2] = 1;
        CDB.CDB01PC.Seikak [2] = 1;
        CDB.CDB01PC.Age [2] = 20;
        CDB.CDB01PC.Day [2] = 20;
        CDB.CDB01PC.SzkCD [2] = 12;
        CDB.CDB01PC.ClsCD [2] = 3;
        CDB.CDB01PC.EP [2] = 0;
        CDB.CDB01PC.GP [2] = 0;

        CDB.CDB01PC.Pow [2] = 8;
        CDB.CDB01PC.Dex [2] = 11;
        CDB.CDB01PC.Qui [2] = 11;
        CDB.CDB01PC.Dur [2] = 9;
        CDB.CDB01PC.Vit [2] = 9;
        CDB.CDB01PC.Int [2] = 11;
        CDB.CDB01PC.Map [2] = 10;
        CDB.CDB01PC.Fai [2] = 16;
        CDB.CDB01PC.Spp [2] = 12;
        CDB.CDB01PC.Men [2] = 12;
        CDB.CDB01PC.Luc [2] = 10;

        CDB.CDB01PC.MaxHP [2] = 32;
        CDB.CDB01PC.NowHP [2] = 32;
        CDB.CDB01PC.MaxMP [2] = 28;
        CDB.CDB01PC.NowMP [2] = 28;
        CDB.CDB01PC.DispNo [2] = 3;


        CDB.CDB01PC.ID [3] = 4;
        CDB.CDB01PC.Name [3] = "ミルン";
        CDB.CDB01PC.Lv [3] = 1;
        CDB.CDB01PC.Seikak [3] = 2;
        CDB.CDB01PC.Age [3] = 20;
        CDB.CDB01PC.Day [3] = 100;
        CDB.CDB01PC.SzkCD [3] = 13;
        CDB.CDB01PC.ClsCD [3] = 5;
        CDB.CDB01PC.EP [3] = 0;
        CDB.CDB01PC.GP [3] = 0;

        CDB.CDB01PC.Pow [3] = 6;
        CDB.CDB01PC.Dex [3] = 16;
        CDB.CDB01PC.Qui [3] = 16;
        CDB.CDB01PC.Dur [3] = 6;
        CDB.CDB01PC.Vit [3] = 6;
        CDB.CDB01PC.Int [3] = 8;
        CDB.CDB01PC.Map [3] = 5;
        CDB.CDB01PC.Fai [3] = 5;
        CDB.CDB01PC.Spp [3] = 10;
        CDB.CDB01PC.Men [3] = 9;
        CDB.CDB01PC.Luc [3] = 16;

        CDB.CDB01PC.MaxHP [3] = 19;
        CDB.CDB01PC.NowHP [3] = 19;
        CDB.CDB01PC.MaxMP [3] = 14;
        CDB.CDB01PC.NowMP [3] = 14;
        CDB.CDB01PC.DispNo [3] = 4;


        CDB.CDB01PC.ID [4] = 5;
        CDB.CDB01PC.Name [4] = "フレイア";
        CDB.CDB01PC.Lv [4] = 1;
        CDB.CDB01PC.Seikak [4] = 1;
        CDB.CDB01PC.Age [4] = 20;
        CDB.CDB01PC.Day [4] = 90;
        CDB.CDB01PC.SzkCD [4] = 6;
        CDB.CDB01PC.ClsCD [4] = 8;
        CDB.CDB01PC.EP [4] = 0;
        CDB.CDB01PC.GP [4] = 0;

        CDB.CDB01PC.Pow [4] = 6;
        CDB.CDB01PC.Dex [4] = 10;
        CDB.CDB01PC.Qui [4] = 9;
        CDB.CDB01PC.Dur [4] = 6;
        CDB.CDB01PC.Vit [4] = 6;
        CDB.CDB01PC.Int [4] = 12;
        CDB.CDB01PC.Map [4] = 16;
        CDB.CDB01PC.Fai [4] = 16;
        CDB.CDB01PC.Spp [4] = 12;
        CDB.CDB01PC.Men [4] = 11;
        CDB.CDB01PC.Luc [4] = 6;

        CDB.CDB01PC.MaxHP [4] = 20;
        CDB.CDB01PC.NowHP [4] = 20;
        CDB.CDB01PC.MaxMP [4] = 32;
        CDB.CDB01PC.NowMP [4] = 32;
        CDB.CDB01PC.DispNo [4] = 5;


        // Slot 5 is the last default character; slots from 6 onward are not assigned here.
        CDB.CDB01PC.ID [5] = 6;
        CDB.CDB01PC.Name [5] = "ライルト";
        CDB.CDB01PC.Lv [5] = 1;
        CDB.CDB01PC.Seikak [5] = 1;
        CDB.CDB01PC.Age [5] = 20;
        CDB.CDB01PC.Day [5] = 50;
        CDB.CDB01PC.SzkCD [5] = 3;
        CDB.CDB01PC.ClsCD [5] = 2;
        CDB.CDB01PC.EP [5] = 0;
        CDB.CDB01PC.GP [5] = 0;

        CDB.CDB01PC.Pow [5] = 5;
        CDB.CDB01PC.Dex [5] = 8;
        CDB.CDB01PC.Qui [5] = 10;
        CDB.CDB01PC.Dur [5] = 7;
        CDB.CDB01PC.Vit [5] = 7;
        CDB.CDB01PC.Int [5] = 16;
        CDB.CDB01PC.Map [5] = 16;
        CDB.CDB01PC.Fai [5] = 6;
        CDB.CDB01PC.Spp [5] = 14;
        CDB.CDB01PC.Men [5] = 11;
        CDB.CDB01PC.Luc [5] = 8;

        CDB.CDB01PC.MaxHP [5] = 18;
        CDB.CDB01PC.NowHP [5] = 18;
        CDB.CDB01PC.MaxMP [5] = 32;
        CDB.CDB01PC.NowMP [5] = 32;
        CDB.CDB01PC.DispNo [5] = 6;


        // CDB02Insert is called sixteen times. The first argument takes the same values 1 to 6 as
        // the character IDs set above, and the other three values are passed as literals.
        CDBSort.CDB02Insert (1, 2192, 1, 1);
        CDBSort.CDB02Insert (1, 3041, 1, 1);
        CDBSort.CDB02Insert (1, 3120, 1, 1);
        CDBSort.CDB02Insert (2, 2113, 1, 1);
        CDBSort.CDB02Insert (2, 3041, 1, 1);
        CDBSort.CDB02Insert (3, 2223, 1, 1);
        CDBSort.CDB02Insert (3, 3041, 1, 1);
        CDBSort.CDB02Insert (3, 3120, 1, 1);
        CDBSort.CDB02Insert (4, 2025, 1, 1);
        CDBSort.CDB02Insert (4, 3041, 1, 1);
        CDBSort.CDB02Insert (4, 3120, 1, 1);
        CDBSort.CDB02Insert (5, 2223, 1, 1);
        CDBSort.CDB02Insert (5, 3041, 1, 1);
        CDBSort.CDB02Insert (5, 3120, 1, 1);
        CDBSort.CDB02Insert (6, 2260, 1, 1);
        CDBSort.CDB02Insert (6, 3002, 1, 1);

        // Nineteen CDB03Insert calls follow, again with first arguments 1 to 6.
        CDBSort.CDB03Insert (1, 1);
        CDBSort.CDB03Insert (2, 1);
        CDBSort.CDB03Insert (2, 132);
        CDBSort.CDB03Insert (3, 1);
        CDBSort.CDB03Insert (3, 2);
        CDBSort.CDB03Insert (3, 83);
        CDBSort.CDB03Insert (3, 102);
        CDBSort.CDB03Insert (3, 113);
        CDBSort.CDB03Insert (4, 1);
        CDBSort.CDB03Insert (5, 1);
        CDBSort.CDB03Insert (5, 2);
        CDBSort.CDB03Insert (5, 41);
        CDBSort.CDB03Insert (5, 50);
        CDBSort.CDB03Insert (5, 83);
        CDBSort.CDB03Insert (5, 113);
        CDBSort.CDB03Insert (6, 1);
        CDBSort.CDB03Insert (6, 41);
        CDBSort.CDB03Insert (6, 50);
        CDBSort.CDB03Insert (6, 76);

        // The action table is sorted before CDBOutputSectDefault08 reads it, because that method
        // stops at the first zero ActID.
        CDBSort.CDB03SortSect ();

        // 個人ADリスト追加(>_<)
        CDBOutputSectDefault08 ();

        // トロフィー　全セット
        CDBOutputSectDefault21 ();

        CDBInput.CDBguIDCreate ();


        // Trust rows: row n has SnID n + 1 and holds 999 in its own column and 120 for the other
        // five default characters. Columns PC07 onward are not set here.
        CDB.CDB07Sinrai.SnID [0] = 1;
        CDB.CDB07Sinrai.PC01 [0] = 999.0f;
        CDB.CDB07Sinrai.PC02 [0] = 120.0f;
        CDB.CDB07Sinrai.PC03 [0] = 120.0f;
        CDB.CDB07Sinrai.PC04 [0] = 120.0f;
        CDB.CDB07Sinrai.PC05 [0] = 120.0f;
        CDB.CDB07Sinrai.PC06 [0] = 120.0f;

        CDB.CDB07Sinrai.SnID [1] = 2;
        CDB.CDB07Sinrai.PC01 [1] = 120.0f;
        CDB.CDB07Sinrai.PC02 [1] = 999.0f;
        CDB.CDB07Sinrai.PC03 [1] = 120.0f;
        CDB.CDB07Sinrai.PC04 [1] = 120.0f;
        CDB.CDB07Sinrai.PC05 [1] = 120.0f;
        CDB.CDB07Sinrai.PC06 [1] = 120.0f;

        CDB.CDB07Sinrai.SnID [2] = 3;
        CDB.CDB07Sinrai.PC01 [2] = 120.0f;
        CDB.CDB07Sinrai.PC02 [2] = 120.0f;
        CDB.CDB07Sinrai.PC03 [2] = 999.0f;
        CDB.CDB07Sinrai.PC04 [2] = 120.0f;
        CDB.CDB07Sinrai.PC05 [2] = 120.0f;
        CDB.CDB07Sinrai.PC06 [2] = 120.0f;

        CDB.CDB07Sinrai.SnID [3] = 4;
        CDB.CDB07Sinrai.PC01 [3] = 120.0f;
        CDB.CDB07Sinrai.PC02 [3] = 120.0f;
        CDB.CDB07Sinrai.PC03 [3] = 120.0f;
        CDB.CDB07Sinrai.PC04 [3] = 999.0f;
        CDB.CDB07Sinrai.PC05 [3] = 120.0f;
        CDB.CDB07Sinrai.PC06 [3] = 120.0f;

        CDB.CDB07Sinrai.SnID [4] = 5;
        CDB.CDB07Sinrai.PC01 [4] = 120.0f;
        CDB.CDB07Sinrai.PC02 [4] = 120.0f;
        CDB.CDB07Sinrai.PC03 [4] = 120.0f;
        CDB.CDB07Sinrai.PC04 [4] = 120.0f;
        CDB.CDB07Sinrai.PC05 [4] = 999.0f;
        CDB.CDB07Sinrai.PC06 [4] = 120.0f;

        CDB.CDB07Sinrai.SnID [5] = 6;
        CDB.CDB07Sinrai.PC01 [5] = 120.0f;
        CDB.CDB07Sinrai.PC02 [5] = 120.0f;
        CDB.CDB07Sinrai.PC03 [5] = 120.0f;
        CDB.CDB07Sinrai.PC04 [5] = 120.0f;
        CDB.CDB07Sinrai.PC05 [5] = 120.0f;
        CDB.CDB07Sinrai.PC06 [5] = 999.0f;


        // L0004 is the shared write position in CDB10Zaiko across all four loops. Qualifying
        // entries from UDB06Buki, UDB07Bougu, UDB09Jumonsyo and UDB10Item are therefore packed one
        // after another from index 0. At most 430 + 380 + 170 + 50 = 1030 entries can qualify, and
        // CDB10Zaiko needs room for however many do.
        short L0004 = 0;
        // The first 430 UDB06Buki entries are scanned; this fixed bound, not the array length,
        // decides how many.
        for (short L0001 = 0; L0001 < 430; L0001++) {

            // An entry is copied if its InDay is above -99 or its InFirst is positive. InDay -99
            // with InFirst 0 is skipped, while InDay -99 with InFirst 3 is kept.
            if ((UDB.UDB06Buki.InDay [L0001] > -99) || (UDB.UDB06Buki.InFirst [L0001] > 0)) {

                // ID, InFirst and InDay are narrowed to short. In the default unchecked context,
                // values outside -32768 to 32767 wrap rather than throw.
                CDB.CDB10Zaiko.ItemID [L0004] = (short)UDB.UDB06Buki.ID [L0001];
                CDB.CDB10Zaiko.Zai [L0004] = (short)UDB.UDB06Buki.InFirst [L0001];
                CDB.CDB10Zaiko.Nyu [L0004] = (short)UDB.UDB06Buki.InDay [L0001];

                // The position advances only on a copy, so skipped entries leave no gaps. Slots
                // from the final L0004 onward are not cleared by this method.
                L0004++;

            } //End of if

        } //End of for



        // Same rule for the first 380 UDB07Bougu entries, continuing at the current L0004.
        for (short L0002 = 0; L0002 < 380; L0002++) {

            if ((UDB.UDB07Bougu.InDay [L0002] > -99) || (UDB.UDB07Bougu.InFirst [L0002] > 0)) {

                CDB.CDB10Zaiko.ItemID [L0004] = (short)UDB.UDB07Bougu.ID [L0002];
                CDB.CDB10Zaiko.Zai [L0004] = (short)UDB.UDB07Bougu.InFirst [L0002];
                CDB.CDB10Zaiko.Nyu [L0004] = (short)UDB.UDB07Bougu.InDay [L0002];

                L0004++;

            } //End of if

        } //End of for


        // Same rule for the first 170 UDB09Jumonsyo entries.
        for (short L0003 = 0; L0003 < 170; L0003++) {

            if ((UDB.UDB09Jumonsyo.InDay [L0003] > -99) || (UDB.UDB09Jumonsyo.InFirst [L0003] > 0)) {

                CDB.CDB10Zaiko.ItemID [L0004] = (short)UDB.UDB09Jumonsyo.ID [L0003];
                CDB.CDB10Zaiko.Zai [L0004] = (short)UDB.UDB09Jumonsyo.InFirst [L0003];
                CDB.CDB10Zaiko.Nyu [L0004] = (short)UDB.UDB09Jumonsyo.InDay [L0003];

                L0004++;

            } //End of if

        } //End of for


        // Same rule for the first 50 UDB10Item entries; after this loop L0004 equals the number of
        // stock entries set.
        for (short L0005 = 0; L0005 < 50; L0005++) {

            if ((UDB.UDB10Item.InDay [L0005] > -99) || (UDB.UDB10Item.InFirst [L0005] > 0)) {

                CDB.CDB10Zaiko.ItemID [L0004] = (short)UDB.UDB10Item.ID [L0005];
                CDB.CDB10Zaiko.Zai [L0004] = (short)UDB.UDB10Item.InFirst [L0005];
                CDB.CDB10Zaiko.Nyu [L0004] = (short)UDB.UDB10Item.InDay [L0005];

                L0004++;

            } //End of if

        } //End of for

    }	//CDBOutputSectDefault()



    ///*========================================================================*/
    ///*					初期状態出力（アクションディスプレイ）				  */
    ///*========================================================================*/
    public static void CDBOutputSectDefault08 ()
    {
        //**********************
        // 現在表示キャラ
        //**********************
        short wk01 = (short)CDB.CDB01PC.ID.Length;
        // CDBOutputSectDefault08 fills the CDB08 display list from CDB03. It takes each character
        // ID in CDB01PC order up to the first zero, and each action in CDB03Action order up to the
        // first zero. It inserts the pair when the PC column numbered like the character ID is
        // positive. Example: character 3 with action 83 where PC03 is above 0 produces
        // CDBSort.CDB08Insert(3, 83).
        short wk03 = (short)CDB.CDB03Action.ActID.Length;

        for (short Lpi = 0; Lpi < wk01; Lpi++) {
            // wk04 is the character ID, which selects the column. IDs above 40 match no branch and
            // get no entries.
            short wk04 = CDB.CDB01PC.ID [Lpi];

            if (wk04 == 0)
                break;

            for (short Lpj = 0; Lpj < wk03; Lpj++) {
                // wk05 is the action ID passed to CDB08Insert.
                short wk05 = CDB.CDB03Action.ActID [Lpj];

                if (wk05 == 0)
                    break;

                // Only the branch whose number equals wk04 can match, and continue then moves to
                // the next action without testing the remaining branches. A column value of 0 or
                // less adds nothing.
                if (wk04 == 1 && CDB.CDB03Action.PC01 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 2 && CDB.CDB03Action.PC02 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 3 && CDB.CDB03Action.PC03 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 4 && CDB.CDB03Action.PC04 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 5 && CDB.CDB03Action.PC05 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 6 && CDB.CDB03Action.PC06 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 7 && CDB.CDB03Action.PC07 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 8 && CDB.CDB03Action.PC08 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 9 && CDB.CDB03Action.PC09 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 10 && CDB.CDB03Action.PC10 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 11 && CDB.CDB03Action.PC11 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 12 && CDB.CDB03Action.PC12 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 13 && CDB.CDB03Action.PC13 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 14 && CDB.CDB03Action.PC14 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 15 && CDB.CDB03Action.PC15 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 16 && CDB.CDB03Action.PC16 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 17 && CDB.CDB03Action.PC17 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 18 && CDB.CDB03Action.PC18 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 19 && CDB.CDB03Action.PC19 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 20 && CDB.CDB03Action.PC20 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 21 && CDB.CDB03Action.PC21 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 22 && CDB.CDB03Action.PC22 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 23 && CDB.CDB03Action.PC23 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 24 && CDB.CDB03Action.PC24 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 25 && CDB.CDB03Action.PC25 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 26 && CDB.CDB03Action.PC26 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 27 && CDB.CDB03Action.PC27 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 28 && CDB.CDB03Action.PC28 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 29 && CDB.CDB03Action.PC29 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 30 && CDB.CDB03Action.PC30 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 31 && CDB.CDB03Action.PC31 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 32 && CDB.CDB03Action.PC32 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 33 && CDB.CDB03Action.PC33 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 34 && CDB.CDB03Action.PC34 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 35 && CDB.CDB03Action.PC35 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 36 && CDB.CDB03Action.PC36 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 37 && CDB.CDB03Action.PC37 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 38 && CDB.CDB03Action.PC38 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                if (wk04 == 39 && CDB.CDB03Action.PC39 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }

                // Column 40 is the last one checked, matching the forty PC columns of CDB03Action.
                if (wk04 == 40 && CDB.CDB03Action.PC40 [Lpj] > 0) {
                    CDBSort.CDB08Insert (wk04, wk05);
                    continue;
                }
            }		//End of for
        }		//End of for
    }



    /*========================================================================*/
    /*					トロフィ・カード（アクションディスプレイ）			  */
    /*========================================================================*/
    public static void CDBOutputSectDefault21 ()
    {
        // CDBOutputSectDefault21 resets every trophy slot: slot n gets ID n + 1 and all four flags
        // 0. With five or more slots this creates trophies 4 and 5, which CDBOutputSect requires
        // before it saves.
        short wkBh = (short)CDB.CDB21Trophy.ID.Length;
		for(short Lpi = 0; Lpi < wkBh; Lpi++){
			// IDs run 1, 2, 3 and so on in slot order, so Array.IndexOf for ID 4 finds slot 3.
			CDB.CDB21Trophy.ID[Lpi] = (short)(Lpi + 1);
			CDB.CDB21Trophy.okSW[Lpi] = (short)0;
			CDB.CDB21Trophy.flg1[Lpi] = (short)0;
			CDB.CDB21Trophy.flg2[Lpi] = (short)0;
			CDB.CDB21Trophy.flg3[Lpi] = (short)0;
		}
    }
	
}
