/*
 * Runs one dungeon step, checks what the party faces next, and handles leaving the dungeon.
 * DgnOneRound resets the trap and dark overlays, advances the SW[6]/SW[4] counters, and checks for
 * a party wipe. It then reads the party's cell from the map row string (comma-split, with the
 * column shifted by 2) and acts on the cell code: dark zone, monster, warp, event, ladder, pit,
 * key wall, exit, elevator, and finally the random-encounter countdown. DgnInfoCheck scans one and
 * two cells ahead of the party's facing and sends display codes to Script_Assist2. Handlers
 * reached through SendMessage hand results back in UDB.wkArea.wkAreaInt, which is read right after
 * each call. DgnIshinoNakaChk sorts a stored position into stone (CtrlSW 52) or fall (CtrlSW 53).
 * DgnToCamp and DgnToAutoMap write cPtFr/XX/YY/Mk back to CDB05Syozoku, save, and load another
 * scene.
 */
using System;
using UnityEngine;

public partial class CDungeon : MonoBehaviour
{
    //***************************************************************************
    //ダンジョン・１ラウンド
    //***************************************************************************
    private void DgnOneRound()
    {

        //カメラ・デフォルト化
        //カメラON
        GameObject.Find("DgnCamera").GetComponent<Camera>().enabled = true;

        //暗視トラップ
        GameObject.Find("DgnBlackOut").layer = 0;
        GameObject.Find("DgnTrapWk").layer = 0;
        GameObject.Find("GtTrap").layer = 0;
        // Dark-zone and trap overlays from the previous step are lowered to layer 0 and moved to
        // the origin; the branches below raise them to layer 13 again when they apply.
        GameObject.Find("DgnBlackOut").transform.position = new Vector3(0, 0, 0);
        GameObject.Find("DgnTrapWk").transform.position = new Vector3(0, 0, 0);
        // The trap caption is given a negative pixel offset and emptied so no old message carries
        // over.
        GameObject.Find("GtTrap").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("GtTrap").GetComponent<GUIText>().text = string.Empty;

        //魔法で見えた物はクリア
        GameObject.Find("GtInfo01").GetComponent<GUIText>().text = string.Empty;
        // Cleared on every step, so anything these fields showed lasts only until the next round.
        GameObject.Find("GtInfo02").GetComponent<GUIText>().text = string.Empty;
        GameObject.Find("GtInfo03").GetComponent<GUIText>().text = string.Empty;

        //＜＜一時間カウント
        CDB.CDB50ETC.SW[6] = (short)(CDB.CDB50ETC.SW[6] + 1);
        // SW[6] counts rounds. On the increment that takes it past 100 it resets, SW[4] advances,
        // and the daily routine runs with argument 1 (dungeon start). Example: SW[6]=100 becomes
        // 101, so SW[4] goes up by one and SW[6] becomes 0.
        if (CDB.CDB50ETC.SW[6] > 100)
        {
            CDB.CDB50ETC.SW[4] = (short)(CDB.CDB50ETC.SW[4] + 1);
            CDB.CDB50ETC.SW[6] = 0;

            //一日の処理
            // 引数：実施条件 0:キャンプから起動時のみ 1:ダンジョンから起動時のみ 2:キャンプ／ダンジョン起動時
            CKansu.OneDayProc(1);
        }

        //＜＜一日カウント
        if (CDB.CDB50ETC.SW[4] > 350)
        {
            // SW[4] wraps to 0 once it exceeds 350, so it stays within 0..350 if it started there.
            CDB.CDB50ETC.SW[4] = 0;
        }

        //月齢の表示
        GameObject.Find("GtMoon").GetComponent<GUIText>().text = CKansu.Geturei();

        //＜＜世界の情勢変化チェック
        if (EnterSW != 801)
        {
            // Skipped while EnterSW is 801. The code below treats 801 as arriving from outside.
            GameObject.Find("Script_Assist2").SendMessage("DgnJtyHenka");
        }

        //全滅チェック
        GameObject.Find("Script_Assist2").SendMessage("DgnZenmetuChk");

        //全滅を受けたら、全滅処理してキャンプへ
        if (UDB.wkArea.wkAreaInt[0] == 1)
        {
            //全滅仕事中
            GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet", SendZero);
            // DgnZenmetuChk reports a wipe through wkAreaInt[0]. The flag is cleared here so later
            // checks do not see it again.
            UDB.wkArea.wkAreaInt[0] = 0;   //全滅したけどフラグを戻しておこう
            CtrlSW = 51;     //キャンプへ
            EnterSW = 0;
            EnterCnt = 0;
            Inkey = 0;
            // Returning here skips all cell handling and leaves BfPtMk/XX/YY unchanged.
            return;
        }

        short a;      //地図の再検索
        // b is the index into the split row string. Two leading fields come before x=0.
        int b;      //インスペクタ位置をずらした、本来の配列位置

        // IndexOf gives -1 when cPtFr is not among the loaded floor IDs; the check below uses that
        // to end the round.
        a = (short)Array.IndexOf(UDB.UDB30Map.FlrID, cPtFr);
        // Example: cPtXX=5 reads field f[7].
        b = cPtXX + 2;

        short c = -1;
        short d = -1;
        string[] f = new string[43];

        // With no map for the floor, the round ends here without cell events or the position
        // update.
        if (a <= -1)
        {
            //マップなんか使ってねえぞ！
            return;
        }

        //地図エラー処理
        if (cPtXX <= -1 || cPtXX >= 41)
        {
            // Coordinates must lie in 0..40 on both axes; anything else ends the round the same
            // way.
            return;
        }

        if (cPtYY <= -1 || cPtYY >= 41)
        {
            return;
        }

        //＜＜チェック
        f = DgnYYDataGet(a, cPtYY).Split(',');
        // The code's length picks the branch below. 1 means single-symbol cells, 2 means exits, 3
        // means elevators, and 4 or more means a letter followed by a three-digit number.
        c = (short)f[b].Length;

        //ダークゾーンチェック
        if (c >= 1)
        {
            string aa;
            aa = f[b].Substring(0, 1);
            // A leading "B" marks a dark zone. The camera is switched off and the black-out and
            // caption are raised to layer 13.
            if (aa == "B")
            {
                //ダーク表示入り
                GameObject.Find("DgnCamera").GetComponent<Camera>().enabled = false;
                GameObject.Find("DgnBlackOut").layer = 13;
                GameObject.Find("DgnTrapWk").layer = 13;
                GameObject.Find("GtTrap").layer = 13;
                GameObject.Find("DgnBlackOut").transform.position = new Vector3(0, 0, 500);
                GameObject.Find("DgnTrapWk").transform.position = new Vector3(0, 120, -120);
                GameObject.Find("GtTrap").GetComponent<GUIText>().text = "ダークゾーン";
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtTrap"), GTrMsg);

                //＜＜字の割り算
                if (CMoji.HenUnderBarSearch(f[b]) == 1)
                {
                    // A dark cell can carry a second code after an underscore. For example,
                    // "B_G012" becomes "G012" with c=4, so the monster check still sees it.
                    string[] FExB = f[b].Split('_');
                    f[b] = FExB[1];
                    c = (short)f[b].Length;
                }
            }
        }

        if (GenToub == 1)
        {
            // With GenToub set, the round hands over to DgnGenToubou and skips lighting and all
            // cell events.
            DgnGenToubou();
            return;
        }

        DgnLightPrc(0);      //明かり処理

        //＜＜方向チェック
        if (c >= 4)
        {

            //各方向一致処理
            string a0 = f[b].Substring(0, 1);
            // For a code like "G012", a0 is "G" and a1 is "012". The Parse calls below read a1 as
            // 12.
            string a1 = f[b].Substring(1, 3);


            //＜＜＜＜モンスター
            if (a0 == "G")
            {
                //現在位置はエンカウント対象　かつ　モンスター発見スイッチON
                short i = short.Parse(a1);
                // A monster cell starts an encounter only when its monSw entry is at least 1 and
                // the party is not arriving from outside. EnterSW 122 with GenSW 1 and GenIx =
                // monster index marks a fixed encounter; the random encounter at the end uses
                // GenSW 0 and GenIx -1.
                if (EnterSW != 801 && KDB.monSw[i] >= 1)
                {
                    /// 当たり判定をやめさせる？もう一回戦いに行くのもおまぬけなので･･･
                    GameObject.Find("DgnTrapWk").layer = 0;
                    GameObject.Find("GtTrap").layer = 0;
                    GameObject.Find("DgnTrapWk").transform.position = new Vector3(0, 0, 0);
                    GameObject.Find("GtTrap").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
                    GameObject.Find("GtTrap").GetComponent<GUIText>().text = string.Empty;

                    // The trap overlay is cleared first so it does not stay up during the
                    // encounter.
                    EnterSW = 122;
                    GenSW = 1;
                    GenIx = i;
                    return;
                }

                // When arriving onto a monster cell, that monster's switch is zeroed, so stepping
                // there does not fight it.
                if (EnterSW == 801)
                {
                    //外部から来てモンスター当たったら外部発見をキャンセルしておく。
                    KDB.monSw[i] = 0;
                }
            }


            //＜＜＜＜ワープ
            if (a0 == "W" || a0 == "w")
            {
                int i = Int32.Parse(a1);
                // Only odd warp numbers move the party. For example, "W013" gives 13 % 2 = 1 and
                // warps; "W012" does nothing here.
                short j = (short)(i % 2);        //メッセージ表示判定、偶数メッセージなし・奇数あり
                if (j == 1)
                {
                    //奇数メッセージ有り
                    string k = a1 + "," + cPtFr;
                    // The handler receives "number,floor". After it runs, the new X and Y are read
                    // back from CDB05Syozoku at cPtIx, then the camera and surroundings are
                    // rebuilt.
                    GameObject.Find("Script_Assist1").SendMessage("DgnWarpOutPos", k);   //ワープ出力位置指定
                    cPtXX = CDB.CDB05Syozoku.FloorX[cPtIx];
                    cPtYY = CDB.CDB05Syozoku.FloorY[cPtIx];
                    DgnFormatCamera();
                    DgnAroundData(0);
                }
            }

            //＜＜＜＜ＮＯ
            if (a0 == "N" && EnterSW == 801 &&
                Int32.Parse(a1) == 53)
            {
                //「ロード」時、出現時のイベント処理
                c = 0;
                // Events 53 and 57 are suppressed while arriving. With c=0 and a0 empty, neither
                // the event dispatch nor any of the length branches below run.
                a0 = string.Empty;
                a1 = string.Empty;
            }
            if (a0 == "N" && EnterSW == 801 &&
                Int32.Parse(a1) == 57)
            {
                //NPCとの出会いチェック
                c = 0;
                a0 = string.Empty;
                a1 = string.Empty;
            }
            if (a0 == "N")
            {
                // DgnEventProc reports the event type in wkAreaInt[0]. 0 means text only (CtrlSW
                // 32), 1 means a yes/no choice (CtrlSW 33), and 11..14 mean text with a move: d is
                // set to 1..4 and the exit block below performs it.
                GameObject.Find("Script_Assist3").SendMessage("DgnEventProc", (short)(Int32.Parse(a1)));  //イベント処理に飛ばす
                if (UDB.wkArea.wkAreaInt[0] == 0)
                {
                    //文だけ
                    CtrlSW = 32;
                    EnterSW = 0;
                    cEvNo = (short)(Int32.Parse(a1));
                    d = -1;
                }
                if (UDB.wkArea.wkAreaInt[0] == 1)
                {
                    //選択　ＹＥＳ　または　ＮＯ
                    CtrlSW = 33;
                    EnterSW = 0;
                    cEvNo = (short)(Int32.Parse(a1));
                    d = -1;
                }
                if (UDB.wkArea.wkAreaInt[0] == 11)
                {
                    //階段・上り
                    CtrlSW = 32;
                    EnterSW = 0;
                    cEvNo = (short)(Int32.Parse(a1));
                    // d=1 makes the exit block move the party as for "UM" (facing 0, Y+2). Values
                    // 2, 3 and 4 map to "SM", "MM" and "HM" in the same way.
                    d = 1;
                }
                if (UDB.wkArea.wkAreaInt[0] == 12)
                {
                    //階段・下り
                    CtrlSW = 32;
                    EnterSW = 0;
                    cEvNo = (short)(Int32.Parse(a1));
                    d = 2;
                }
                if (UDB.wkArea.wkAreaInt[0] == 13)
                {
                    //階段・出口
                    CtrlSW = 32;
                    EnterSW = 0;
                    cEvNo = (short)(Int32.Parse(a1));
                    d = 3;
                }
                if (UDB.wkArea.wkAreaInt[0] == 14)
                {
                    //文・階段
                    CtrlSW = 32;
                    EnterSW = 0;
                    cEvNo = (short)(Int32.Parse(a1));
                    d = 4;
                }

                // Events 53 and 57 end the round right after dispatch, skipping the encounter
                // countdown, info check and position update.
                if (Int32.Parse(a1) == 53)
                {
                    return;
                }
                if (Int32.Parse(a1) == 57)
                {
                    return;
                }
            }
        }

        //＜＜＜一方向
        if (c == 1)
        {
            //秘密階段・移動
            if (f[b] == "A")
            {
                // Single-symbol ladder cells: "A", "+" and "-" pass 0, 1 and 2 to DgnHashigoSet
                // and set CtrlSW to 1, 2 and 3.
                DgnHashigoSet(0);
                CtrlSW = 1;
            }

            if (f[b] == "+")
            {
                DgnHashigoSet(1);
                CtrlSW = 2;
            }

            if (f[b] == "-")
            {
                DgnHashigoSet(2);
                CtrlSW = 3;
            }

            //トラップ、落とし穴（エリアワークではどこに落ちたか判断させる）
            if (f[b] == "P")
            {
                // DgnPitDamage reports through wkAreaInt[1] whether the pit took effect. Only then
                // is the pit caption shown and the wipe check repeated.
                GameObject.Find("Script_Assist1").SendMessage("DgnPitDamage");
                if (UDB.wkArea.wkAreaInt[1] >= 1)
                {
                    GameObject.Find("DgnTrapWk").layer = 13;
                    GameObject.Find("GtTrap").layer = 13;
                    GameObject.Find("DgnBlackOut").transform.position = new Vector3(0, 0, 500);
                    GameObject.Find("DgnTrapWk").transform.position = new Vector3(0, 120, -120);
                    GameObject.Find("GtTrap").GetComponent<GUIText>().text = "落とし穴";
                    CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtTrap"), GTrMsg);

                    //キャンプは落とし穴再び起こらない…最後の防御壁
                    GameObject.Find("Script_Assist2").SendMessage("DgnZenmetuChk");
                    // A wipe caused by the fall forces the wipe handling and sends the party to
                    // camp through CtrlSW 51, then hides the trap overlay again.
                    if (UDB.wkArea.wkAreaInt[0] == 1)
                    {
                        //落下で全滅は処刑
                        GameObject.Find("Script_Assist2").SendMessage("DgnKyoseiZenmetu");
                        //全滅は追い剥ぎ
                        GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet", SendZero);
                        CtrlSW = 51;     //キャンプへ

                        GameObject.Find("DgnTrapWk").layer = 0;
                        GameObject.Find("GtTrap").layer = 0;
                        GameObject.Find("DgnTrapWk").transform.position = new Vector3(0, 0, 100);   //１００レベル動かさない様じゃダメ・・・
                        GameObject.Find("GtTrap").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
                        GameObject.Find("GtTrap").GetComponent<GUIText>().text = string.Empty;
                    }
                }

                //落下で全滅の場合、ＮＯ
                UDB.wkArea.wkAreaInt[0] = 0;    //全滅したけどフラグを戻しておこう
                // Both flags are cleared whatever the outcome, so neither the exit checks below
                // nor the next round see stale values.
                UDB.wkArea.wkAreaInt[1] = 0;    //不正な落とし穴行きフラグを戻しておこう
            }


            //＜＜鍵でぬけられる壁
            if (f[b] == "K")
            {
                int i2;
                float j2 = 0;
                // The key wall moves the camera 50 units ahead along the old facing (0 means +z, 1
                // means -z, 2 means +x, 3 means -x). It then picks a random new facing and steps
                // 50 units back against it. Example: facing 0 at z=200 gives z=250; if i2=2, the
                // facing becomes 2 with yaw 90 and x drops by 50.
                float k2 = GameObject.Find("DgnCamera").transform.position.x;
                float l2 = GameObject.Find("DgnCamera").transform.position.y;
                float m2 = GameObject.Find("DgnCamera").transform.position.z;
                // Each of the results 0..3 is handled below. Any other value would keep the old
                // facing and yaw 0.
                i2 = CRan.CreRan(0, 3);
                if (cPtMk == 0)
                {
                    m2 = m2 + 50;
                }
                if (cPtMk == 1)
                {
                    m2 = m2 - 50;
                }
                if (cPtMk == 2)
                {
                    k2 = k2 + 50;
                }
                if (cPtMk == 3)
                {
                    k2 = k2 - 50;
                }
                if (i2 == 0)
                {
                    cPtMk = 0;
                    j2 = 0;
                    m2 = m2 - 50;
                }
                if (i2 == 1)
                {
                    cPtMk = 1;
                    j2 = 180;
                    m2 = m2 + 50;
                }
                if (i2 == 2)
                {
                    cPtMk = 2;
                    j2 = 90;
                    k2 = k2 - 50;
                }
                if (i2 == 3)
                {
                    cPtMk = 3;
                    j2 = 270;
                    k2 = k2 + 50;
                }
                GameObject.Find("DgnCamera").transform.position = new Vector3(k2, l2, m2);
                GameObject.Find("DgnCamera").transform.localRotation = Quaternion.Euler (0, j2, 0);
                GameObject.Find("DgnLight").transform.localRotation = Quaternion.Euler (0, j2, 0);
                // The party sprite turns by the negative yaw about z, so it keeps facing forward
                // on screen.
                GameObject.Find("EzParty").transform.localRotation = Quaternion.Euler (0, 0, j2 * (-1));       //反対回転で皆は前向き
                // The new facing is stored for the current party before the view is rebuilt with
                // DgnAroundData(1).
                CDB.CDB05Syozoku.FloorMk[(int)cPtIx] = cPtMk;
                cNowViewX = k2;
                cNowViewZ = m2;
                DgnAroundData(1);
            }

            if (f[b] == "S")
            {
                // The "S" cell hands control over at once (CtrlSW 31, EnterSW 13). It skips the
                // encounter countdown and the position update.
                CtrlSW = 31;
                EnterSW = 13;
                return;
            }

            if (f[b] == "M")
            {
                // Lighting is recomputed after DgnMgcMukou runs, not only before it.
                GameObject.Find("Script_Assist1").SendMessage("DgnMgcMukou");
                DgnLightPrc(0);      //明かり処理
            }
        }

        //＜＜＜二方向
        if ((c == 2) || (d >= 1))
        {
            // Exits move two cells and set the facing. "UM" means facing 0 and Y+2, "SM" facing 1
            // and Y-2, "MM" facing 2 and X+2, "HM" facing 3 and X-2. Any length-2 code, or a d
            // from an event, still rebuilds the camera even if none of these match.
            if (f[b] == "UM" || d == 1)
            {
                cPtMk = 0;
                cPtYY = (short)(cPtYY + 2);
            }
            if (f[b] == "SM" || d == 2)
            {
                cPtMk = 1;
                cPtYY = (short)(cPtYY - 2);
            }
            if (f[b] == "MM" || d == 3)
            {
                cPtMk = 2;
                cPtXX = (short)(cPtXX + 2);
            }
            if (f[b] == "HM" || d == 4)
            {
                cPtMk = 3;
                cPtXX = (short)(cPtXX - 2);
            }
            DgnFormatCamera();
            DgnAroundData(0);
        }

        //＜＜＜三方向
        if (c == 3)
        {
            // Every three-character code reaches the elevator hand-off. Only "E01".."E04" set a
            // nonzero ElevatorID.
            if (f[b] == "E01")
            {
                ElevatorID = 1;
            }

            if (f[b] == "E02")
            {
                ElevatorID = 2;
            }


            if (f[b] == "E03")
            {
                ElevatorID = 3;
            }


            if (f[b] == "E04")
            {
                ElevatorID = 4;
            }

            // When arriving from outside, ElevatorOk becomes 4 and EnterSW becomes 201, so the
            // elevator step runs again.
            if (EnterSW == 801)
            {
                ElevatorOk = 4;
            }

            if (EnterSW == 801)
            {
                EnterSW = 201;      //外部から来たら再度エレベーター処理をやるようにしておく
            }
            CtrlSW = 41;
            EnterCnt = 0;
            // The elevator return skips the ElevatorOk/ElevatorID reset at the end of this method.
            return;


        }
        // The random encounter fires only if nothing above set CtrlSW and the SW[8] counter is 0.
        // The overlay is cleared and SW[8] is rerolled with CRan.CreRan(1, 300) before EnterSW 122
        // is raised.
        if (CtrlSW == 0 && CDB.CDB50ETC.SW[8] == 0)
        {
            GameObject.Find("DgnTrapWk").layer = 0;
            GameObject.Find("GtTrap").layer = 0;
            GameObject.Find("DgnTrapWk").transform.position = new Vector3(0, 0, 0);
            GameObject.Find("GtTrap").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GtTrap").GetComponent<GUIText>().text = string.Empty;

            CDB.CDB50ETC.SW[8] = CRan.CreRan(1, 300);
            EnterSW = 122;
            GenSW = 0;
            GenIx = -1;
            return;
        }

        //＜＜上でオーケーなら出現終わり処理
        if (EnterSW == 801)
        {
            // Reaching this point means the arrival step finished without a diversion, so the
            // arrival mode ends.
            EnterSW = 0;
        }

        //情報を１マス手前のみチェックする処理
        DgnInfoCheck();

        //移動成功の場合の事後処理
        BfPtMk = cPtMk;
        // BfPtMk/XX/YY hold the last position where a round completed.
        BfPtXX = cPtXX;
        BfPtYY = cPtYY;

        //エレベーター用
        ElevatorOk = 0;
        // The elevator state is cleared at the end of each completed round.
        ElevatorID = 0;

        
    }

   

    //***************************************************************************
    //ダンジョン・石の中に居ないかチェック
    //***************************************************************************
    private void DgnIshinoNakaChk()
    {
        //＜＜カレントＰＴデータ取得

        //カレントＰＴ番号 は０か１ 
        short a = CDB.CDB50ETC.SW[3];

        //そのＰＴ番号の場所データ
        short b = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, a);
        // Floor, X and Y come from parallel CDB05Syozoku arrays at the index of the current party
        // number in PTID.
        short c = CDB.CDB05Syozoku.FloorID[b];
        short d = CDB.CDB05Syozoku.FloorX[b];
        short e = CDB.CDB05Syozoku.FloorY[b];

        short f;
        f = (short)Array.IndexOf(UDB.UDB30Map.FlrID, c);
        // b is reused as the map column, shifted by 2 like in DgnOneRound.
        b = (short)(d + 2);

        string[] h = new string[43];

        //マップなし
        if (f == -1)
        {
            //■はアースクェイク
            if (c == 81 || c == 91)
            {
                // With no map loaded, only floor IDs 81/91 (stone) and 82/92 (fall) set CtrlSW;
                // other IDs leave it unchanged.
                CtrlSW = 52;        //石の中
            }

            //□は落下トラップ
            if (c == 82 || c == 92)
            {
                CtrlSW = 53;
            }
        }

        if (f >= 0)
        {
            // For interior coordinates 1..39 the cell decides: "■" means stone, "□" means fall.
            // Any other cell clears wkAreaInt[0] and returns before the warning overlay is
            // touched.
            if (d >= 1 && d <= 39 && e >= 1 && e <= 39)
            {
                h = DgnYYDataGet(f, e).Split(',');

                if (h[b] != "■" && h[b] != "□")
                {
                    UDB.wkArea.wkAreaInt[0] = 0;    //全滅したけどフラグを戻しておこう
                    //石の中強制処理・終了
                    return;
                }

                if (h[b] == "■")
                {
                    //石の中
                    CtrlSW = 52;
                }
                if (h[b] == "□")
                {
                    //落下トラップ
                    CtrlSW = 53;
                }
            }

            else
            {
                // Outside 1..39 the floor ID decides: 7 and above means stone; 6 and below means
                // fall and also triggers DgnKutyuDmg.
                if (c >= 7)
                {
                    //石の中
                    CtrlSW = 52;
                }
                if (c <= 6)
                {
                    //落下トラップ
                    CtrlSW = 53;
                }
                if (c <= 6)
                {
                    GameObject.Find("Script_Assist2").SendMessage("DgnKutyuDmg");
                }
            }
        }

        // The encounter overlay, back screen and arrow are raised and placed even when CtrlSW was
        // left at 0.
        GameObject.Find("GtEncount").layer = 13;
        GameObject.Find("EncountWk").layer = 13;
        GameObject.Find("BackScreen").layer = 13;
        GameObject.Find("Arrow").layer = 13;

        GameObject.Find("BackScreen").transform.position = new Vector3(0, 0, 110);
        GameObject.Find("EncountWk").transform.position = new Vector3(0, 100, -100);
        GameObject.Find("Arrow").transform.position = new Vector3(0, 15, -150);
        GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 180);

        //＜＜遭遇テキスト位置合わせ
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtEncount"), GEncut);


        //＜＜石の中・落とし穴・・・警告

        if (CtrlSW != 0)
        {
            // Any nonzero CtrlSW clears EnterSW, including a value that was already set before
            // this call.
            EnterSW = 0;
        }
        if (CtrlSW == 52)
        {
            GameObject.Find("GtEncount").GetComponent<GUIText>().text = "石の中にいる！";
        }
        if (CtrlSW == 53)
        {
            // On a fall, floor 1 shows the escape message instead of the thrown-into-the-air
            // message.
            if (c != 1)
            {
                GameObject.Find("GtEncount").GetComponent<GUIText>().text = "空中に投げ出された！";
            }
            if (c == 1)
            {
                GameObject.Find("GtEncount").GetComponent<GUIText>().text = "ダンジョンを抜け出した";
            }
        }

    }

    //***************************************************************************
    //ダンジョン・場所の情報チェック
    //***************************************************************************
    private void DgnInfoCheck()
    {
        string[] f = new string[43];
        string[] feq = new string[2];
        short fnh;

        //目印のない６
        fnh = (short)Array.IndexOf(UDB.UDB30Map.FlrID, cPtFr);
        int j = 0;
        int k = 0;
        string l = string.Empty;
        string r = string.Empty;
        short s = 0;
        short t = 0;
        short u = 0;

        //＜＜足踏み戦闘あるなら
        if (CDB.CDB50ETC.SW[8] <= 5)
        {
            // While the SW[8] counter is 5 or less, display code 5 is sent.
            GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(5));    //足踏み数表示処理に飛ばす
        }

        //＜＜情報表示

        //＜型
        if (cPtMk == 0)
        {
            // First, the adjacent cell in the facing is checked. Columns are shifted by 2, so east
            // is cPtXX+3. Example: cPtXX=10 facing 2 reads column 13 of row cPtYY.
            j = cPtXX + 2;
            k = cPtYY + 1;      //北を向いてるなら北の方向チェック
        }
        if (cPtMk == 1)
        {
            j = cPtXX + 2;
            k = cPtYY - 1;      //南を向いてるなら南の方向チェック
        }
        if (cPtMk == 2)
        {
            j = cPtXX + 3;
            k = cPtYY;      //東を向いてるなら東チェック
        }
        if (cPtMk == 3)
        {
            j = cPtXX + 1;
            k = cPtYY;      //西を向いてるなら西チェック
        }

        f = DgnYYDataGet(fnh, (short)k).Split(',');

        //＜＜マーカーチェック
        if (f[j] == "─")
        {
            // A wall symbol in the adjacent cell sets u, which later suppresses the monster
            // notice.
            u = 1;
        }
        if (f[j] == "│")
        {
            u = 1;
        }

        //＜＜＜ドア定義検出
        if (f[j].Length >= 7)
        {
            // In a "DSn" door code, chars 3..5 give fs and chars 7..8 give ft. CDB22DoorChk(1, ft)
            // must return 0 for the door to be offered.
            if (f[j].Substring(0, 3) == "DSn")     //「DSn」
            {
                short ft;
                short fs;
                short fr;
                ft = short.Parse(f[j].Substring(7, 2));
                fs = short.Parse(f[j].Substring(3, 3));
                fr = CDBSort.CDB22DoorChk(1, ft);

                //＜＜親の壊れた六画鍵チェック
                //「VTk」壊れた六画鍵
                if (ft == 3 && CDB.CDB50ETC.SW[9] == 1)
                {
                    // When the matching CDB50ETC switch is set, door types 3, 4, 8 and 15 get fs
                    // 10.
                    fs = 10;        //10  開けない
                }

                //＜＜情報揃えの鍵チェック
                //「AWk」情報揃えのメモ
                if (ft == 4 && CDB.CDB50ETC.SW[19] == 1)
                {
                    fs = 10;        //10  開けない
                }

                //＜＜緑の鍵チェック
                //  「MdK」緑の扉
                if (ft == 8 && CDB.CDB50ETC.SW[22] >= 1)
                {
                    fs = 10;        //10  開けない
                }

                //＜＜寝床チェック
                //　「SOk」虚実の鍵
                if (ft == 15 && CDB.CDB50ETC.SW[12] >= 1)
                {
                    fs = 10;        //10  開けない
                }

                if (fr == 0)
                {
                    // fs goes to DgnInfoDisp(4) through wkAreaInt[3], and the handler leaves its
                    // answer there. 0 hides the monster notice; 1 resets the slot, stores the door
                    // type in wkAreaInt[9] and raises EnterSW 601.
                    UDB.wkArea.wkAreaInt[3] = fs;
                    GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(4));     //情報表示処理に飛ばす

                    if (UDB.wkArea.wkAreaInt[3] == 0)
                    {
                        //ＮＯ、情報はなにも表示させない
                        u = 1;
                    }
                    else if (UDB.wkArea.wkAreaInt[3] == 1)
                    {
                        //初期化した状態で採用
                        UDB.wkArea.wkAreaInt[3] = 0;
                        UDB.wkArea.wkAreaInt[9] = ft;

                        EnterSW = 601;
                    }
                }
            }
            //近道扉チェック
            //「DKn」扉・名称＋ＨＰを開ける
            if (f[j].Substring(0, 3) == "DKn")     //「DKn」
            {
                // In a "DKn" door code, chars 3..5 give ft and chars 7..8 give fu. This check sits
                // inside the length test, like "DSn".
                short fu;
                short ft;
                short fs;
                fu = short.Parse(f[j].Substring(7, 2));
                ft = short.Parse(f[j].Substring(3, 3));
                fs = CDBSort.CDB22DoorChk(2, fu);

                // Type 3 with SW[14] set replaces ft with 30.
                if (fu == 3 && CDB.CDB50ETC.SW[14] == 1)
                {
                    ft = 30;
                }

                if (fs == 0)
                {
                    // When CDB22DoorChk(2, fu) returns 0, ft and fu are passed on in wkAreaInt[3]
                    // and [9], and EnterSW 602 is raised.
                    UDB.wkArea.wkAreaInt[3] = ft;            //５ケタ・ＮｏとＨＰ
                    UDB.wkArea.wkAreaInt[9] = fu;              //宇石片・近道

                    EnterSW = 602;
                }
            }

        }

        //＜＜＜標識チェック
        if (cPtMk == 0)
        {
            // Next, the cell two steps ahead is read for signs. West is column cPtXX, because -2
            // and the +2 shift cancel out.
            j = cPtXX + 2;
            k = cPtYY + 2;      //北を向いてるなら北2の方向チェック
        }
        if (cPtMk == 1)
        {
            j = cPtXX + 2;
            k = cPtYY - 2;      //南を向いてるなら南2の方向チェック
        }
        if (cPtMk == 2)
        {
            j = cPtXX + 4;
            k = cPtYY;         //東を向いてるなら東2
        }
        if (cPtMk == 3)
        {
            j = cPtXX;
            k = cPtYY;         //西を向いてるなら西2
        }

        if (k >= 0 && k <= 40)
        {

            f = DgnYYDataGet(fnh, (short)k).Split(',');
        }

        // Rows outside 0..40 end the check before the stale row from the first look is used.
        if (k <= -1 || k >= 41)
        {
            //地図ナンカ使ってねえゾ
            return;
        }

        // Columns 0 and 1 are the row's leading fields, and 43 is past the last one, so those end
        // the check.
        if (j <= 1 || j >= 43)
        {
            //現在位置より後ろ
            return;
        }

        if (j >= 0 && j <= 42)
        {
            // Only an underscore code fills the right half. For example, "B_G012" gives l "B" with
            // s 1, and r "G" with t 4.
            feq = f[j].Split('_');
            if (CMoji.HenUnderBarSearch(f[j]) == 1)     //６の_に対応
            {
                s = (short)(feq[0].Length);
                t = (short)(feq[1].Length);
                if (s >= 1)
                {
                    l = feq[0].Substring(0, 1);
                }
                if (t >= 1)
                {
                    r = feq[1].Substring(0, 1);
                }
            }
            else
            {
                s = (short)(feq[0].Length);
                if (s >= 1)
                {
                    l = feq[0].Substring(0, 1);
                }
            }
        }

        //＜＜＜＜モンスター
        //１を超えたら特殊と見なす
        if (s >= 4 && l == "G" || t >= 4 && r == "G")
        {

            //現在位置から見て前方方向の通路か扉か
            string[] f2 = new string[43];
            string ft2 = string.Empty;
            int j2 = 0;
            int k2 = 0;
            // n2 starts at 6 and becomes 1 when the adjacent cell starts with "D". The display
            // code sent for a monster therefore depends on whether a door is in between.
            short n2 = 6;
            string q2 = string.Empty;
            string r2 = string.Empty;
            if (cPtMk == 0)
            {
                j2 = cPtXX + 2;
                k2 = cPtYY + 1;      // 北を向いてるなら北の方向チェック
            }
            if (cPtMk == 1)
            {
                j2 = cPtXX + 2;
                k2 = cPtYY - 1;      // 南を向いてるなら南の方向チェック
            }
            if (cPtMk == 2)
            {
                j2 = cPtXX + 3;
                k2 = cPtYY;         // 東を向いてるなら東方向チェック
            }
            if (cPtMk == 3)
            {
                j2 = cPtXX + 1;
                k2 = cPtYY;         // 西を向いてるなら西方向チェック
            }
            // The adjacent row is read again here because f now holds the row two steps ahead.
            f2 = DgnYYDataGet(fnh, (short)k2).Split(',');
            ft2 = f2[j2];

            if (ft2.Length > 0 && ft2.Substring(0, 1) == "D")
            {
                n2 = 1;
            }

            if (l == "G")
            {
                q2 = feq[0].Substring(0, 1);
                r2 = feq[0].Substring(1, 3);
            }

            // If both halves are monster codes, the right half wins because it is assigned last.
            if (r == "G")
            {
                q2 = feq[1].Substring(0, 1);
                r2 = feq[1].Substring(1, 3);
            }

            short s2 = short.Parse(r2);

            //モンスター発見スイッチON
            if (q2 == "G" && KDB.monSw[s2] >= 1 && u == 0)
            {
                // The monster notice appears only when its switch is at least 1 and no wall was
                // found in the adjacent cell.
                GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(n2));    //情報表示処理に飛ばす
            }
        }

        //＜＜＜＜ワープ
        if (l == "W" || l == "w")
        {
            string t2 = feq[0].Substring(1, 3);
            // As in DgnOneRound, only odd warp numbers count. Those send display code 11.
            short v2 = (short)(short.Parse(t2) % 2);
            if (v2 == 1)
            {
                GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(11));       //情報表示処理に飛ばす
            }
        }

        if (l == "P")
        {
            // Pit cells send code 2, dark zones code 3, and "K" or "k" code 7.
            GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(2));      //情報表示処理に飛ばす
        }

        if (l == "B")
        {
            GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(3));      //情報表示処理に飛ばす
        }

        if (l == "K")
        {
            GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(7));      //情報表示処理に飛ばす
        }

        if (l == "k")
        {
            GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(7));     //情報表示処理に飛ばす
        }

        //＜＜＜＜個別標識チェック

        //＜＜＜＜「M」マジックミラー
        if (s == 1 && l == "M")
        {
            // A lone "M" sends code 10 and a lone "S" sends code 8.
            GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(10));      //情報表示処理に飛ばす
        }

        //＜＜＜＜「S」場の魔力１０
        if (s == 1 && l == "S")
        {
            GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(8));      //情報表示処理に飛ばす
        }

        //＜＜＜＜「USHM」各方向出口
        if (s >= 2 && l == "U")
        {
            // Codes of two or more characters starting with U, S, H or M, such as the exits "UM",
            // "SM", "HM" and "MM", send code 9.
            GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(9));      //情報表示処理に飛ばす
        }
        if (s >= 2 && l == "S")
        {
            GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(9));      //情報表示処理に飛ばす
        }
        if (s >= 2 && l == "H")
        {
            GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(9));      //情報表示処理に飛ばす
        }
        if (s >= 2 && l == "M")
        {
            GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp", (short)(9));      //情報表示処理に飛ばす
        }



    }

    //***************************************************************************
    //ダンジョン・キャンプへ
    //***************************************************************************
    private void DgnToCamp()
    {
        //ダンジョン座標をカレントＰＴスイッチに記録
        CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;
        // The current floor, X, Y and facing are written back for the current party before the
        // save, so the save holds this position.
        CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
        CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
        CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;

        CPositionSet.ManualSaveSort("1,5");

        // BGMKeizoku is reset and the status display is refreshed before the camp scene loads.
        KDB.BGMKeizoku = 0;     //背景ミュージックを直す（キャンプでは停止する）
        GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");       //ＨＰで生死が変わるので強制更新

        Application.LoadLevel("Camp");
    }

    //***************************************************************************
    //ダンジョン・オートマップへ
    //***************************************************************************
    private void DgnToAutoMap()
    {
        //ダンジョン座標をカレントＰＴスイッチに記録
        CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;
        CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
        CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
        CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;

        // The Matagi ID and scene name are set before ManualSaveSort runs.
        UDB.Matagi.ID = 51;
        UDB.Matagi.SceneName = "Dungeon";   //またぎ先の指定のみ
        CPositionSet.ManualSaveSort("1,5");

        KDB.BGMKeizoku = 0;     //背景ミュージックを直す（オートマップでは停止する）

        // メッセージ進行での移動を念頭に
        GameObject.Find("Script_Assist2").SendMessage("DgnToAutoMapDisp");

        //＜＜シーン移動
        Application.LoadLevel("AutoMapping");
    }
}
