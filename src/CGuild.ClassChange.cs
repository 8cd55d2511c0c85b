/*
 * Handles a character's class change and the colouring of the item list. ClassChangeSoubiCheck
 * scans the owned-item table for rows whose ID equals the ID of the character at InputCDB01. It
 * copies each matching row's equip value into UDB.Matagi.ItemShort slots 19-28. ClassChangePc
 * rerolls that character's age and birthday, resets level and EP, and assigns ClsChClsCD as the
 * new class. It then cuts each stat to a fifth, floors it at the race and class minimums, and
 * releases all ten equipment positions. ItiranHyouColorCng repaints the seven-row list in the
 * default colour, then highlights rows whose entry equals InputID.
 */
using UnityEngine;

public partial class CGuild : MonoBehaviour
{
    //転職アイテムの装備チェック(JCG1030)
    //転職のみで使われるから、アイテム場所はＤＢ０１をみて同じというのは気にしない
    void ClassChangeSoubiCheck()
    {

        // VCntMax bounds the scan at the array length. The scan also stops early at the first ID
        // of 0 or less, so entries after that one are never examined.
        short VCnt, VCntMax, VCDB01ID, VCDB02Pos, VCDB02Soubi;
        VCntMax = (short)CDB.CDB02SyojiItem.ID.Length;
        // Item rows are matched against the character's ID value, not against its array position
        // InputCDB01.
        VCDB01ID = CDB.CDB01PC.ID[InputCDB01];
        for (VCnt = 0; VCnt < VCntMax; VCnt++)
        {
            if (CDB.CDB02SyojiItem.ID[VCnt] <= 0) { break; }
            // Every row whose ID equals the character's ID is handled. If two such rows share the
            // same Pos, the later row overwrites the slot written by the earlier one.
            if (CDB.CDB02SyojiItem.ID[VCnt] == VCDB01ID)
            {
                VCDB02Soubi = CDB.CDB02SyojiItem.Soubi[VCnt];
                VCDB02Pos = CDB.CDB02SyojiItem.Pos[VCnt];
                // Pos 1-10 maps to ItemShort[18 + Pos], which gives indices 19-28. For example,
                // Pos 7 with Soubi 3 stores 3 in ItemShort[25]. Any other Pos value is skipped,
                // and that slot keeps its previous content.
                switch (VCDB02Pos)
                {
                    case 1:
                        UDB.Matagi.ItemShort[19] = (VCDB02Soubi); break;
                    case 2:
                        UDB.Matagi.ItemShort[20] = (VCDB02Soubi); break;
                    case 3:
                        UDB.Matagi.ItemShort[21] = (VCDB02Soubi); break;
                    case 4:
                        UDB.Matagi.ItemShort[22] = (VCDB02Soubi); break;
                    case 5:
                        UDB.Matagi.ItemShort[23] = (VCDB02Soubi); break;
                    case 6:
                        UDB.Matagi.ItemShort[24] = (VCDB02Soubi); break;
                    case 7:
                        UDB.Matagi.ItemShort[25] = (VCDB02Soubi); break;
                    case 8:
                        UDB.Matagi.ItemShort[26] = (VCDB02Soubi); break;
                    case 9:
                        UDB.Matagi.ItemShort[27] = (VCDB02Soubi); break;
                    case 10:
                        UDB.Matagi.ItemShort[28] = (VCDB02Soubi); break;
                }
            }
        }

    }




    //キャラクタ転職(JCG1040)
    void ClassChangePc()
    {

        short VCnt;      //ＤＢやテーブルの配列を回すのに使う変数。
        short VCD;        //一時データ格納用の変数。
        short VAge;       //年令加算用。
        short VDay;       //誕生日用。
        short VCDB01ID, VUDB01ID, VUDB02ID;
        //'□ＰＣに新しい情報をセットしていく

        //年令は転職の時に年令が経る仕様。
        CRan.CreDice(1, 6);
        // Each roll is read back from the shared CRan.RRan field straight after its call, because
        // both the age roll and the birthday roll report through that field.
        VAge = (short)CRan.RRan;
        //'年令が1-6経る
        //'Lvは１になる。
        //EXPは０になる。
        CRan.CreRan(0, 349);
        // The birthday is rerolled rather than kept. Age, by contrast, is raised by the dice
        // result.
        VDay = (short)CRan.RRan;
        //'職種の決定
        //旧：ＩＤが採用されてます。
        //'新：旧ＶＥと合わせるとＩＤとの整合性が合わないので配列位置を使います。
        CDB.CDB01PC.Lv[InputCDB01] = 1;                    //Ｌｖ－１
        CDB.CDB01PC.Age[InputCDB01] = (short)(CDB.CDB01PC.Age[InputCDB01] + VAge);     //年齢－１
        CDB.CDB01PC.Day[InputCDB01] = VDay;                   //誕生日－１
        // ClsChClsCD must already hold the target class code. It is written before the lookup
        // below, so VUDB02ID locates the new class and not the old one.
        CDB.CDB01PC.ClsCD[InputCDB01] = ClsChClsCD;                 //転職先の職業Ｃｌａｓｓ－１
        CDB.CDB01PC.EP[InputCDB01] = 0; //EP
        VCDB01ID = CDB.CDB01PC.ID[InputCDB01]; //ID格納（装備解除の為。弄る前に格納する）
        // VCnt is reused here as the character's row index for all the stat updates below.
        VCnt = (short)InputCDB01;
        // Array.IndexOf returns -1 when a code is absent, and indexing UDB01Szk or UDB02Class with
        // -1 throws. Both the race code and the new class code must therefore exist in their
        // tables.
        VUDB01ID = (short)System.Array.IndexOf<int>(UDB.UDB01Szk.ID, CDB.CDB01PC.SzkCD[InputCDB01]);     //ＵＤＢ１のＩＤの配列位置
        VUDB02ID = (short)System.Array.IndexOf<int>(UDB.UDB02Class.ID, CDB.CDB01PC.ClsCD[InputCDB01]);     //ＵＤＢ２のＩＤの配列位置

        //'腕力
        VCD = (short)(CDB.CDB01PC.Pow[VCnt] * 2 % 10);
        // Each stat becomes old*2/10, rounded up, which is one fifth rounded up. Pow 23 gives 46,
        // and since 46%10 is 6, 46/10 = 4 becomes 5. Pow 20 gives 40 with no remainder and stays
        // 4. VCD must be taken from the old value first, because this line overwrites it.
        CDB.CDB01PC.Pow[VCnt] = (short)(CDB.CDB01PC.Pow[VCnt] * 2 / 10);
        if (VCD > 0) { CDB.CDB01PC.Pow[VCnt]++; }                        //２倍、端数切り上げの計算
        // The value is then raised to the race minimum and then to the class minimum, so the
        // result is the largest of the three. For example, 5 with race 7 and class 9 ends at 9.
        // The same three steps repeat unchanged for each of the ten stats below.
        if (UDB.UDB01Szk.Pow[VUDB01ID] > CDB.CDB01PC.Pow[VCnt]) { CDB.CDB01PC.Pow[VCnt] = (short)(UDB.UDB01Szk.Pow[VUDB01ID]); }  //種族posチェック
        if (UDB.UDB02Class.Pow[VUDB02ID] > CDB.CDB01PC.Pow[VCnt]) { CDB.CDB01PC.Pow[VCnt] = (short)(UDB.UDB02Class.Pow[VUDB02ID]); }   //職業posチェック
        //'器用さ
        VCD = (short)(CDB.CDB01PC.Dex[VCnt] * 2 % 10);
        CDB.CDB01PC.Dex[VCnt] = (short)(CDB.CDB01PC.Dex[VCnt] * 2 / 10);
        if (VCD > 0) { CDB.CDB01PC.Dex[VCnt]++; }                        //２倍、端数切り上げの計算
        if (UDB.UDB01Szk.Dex[VUDB01ID] > CDB.CDB01PC.Dex[VCnt]) { CDB.CDB01PC.Dex[VCnt] = (short)(UDB.UDB01Szk.Dex[VUDB01ID]); }     //種族posチェック
        if (UDB.UDB02Class.Dex[VUDB02ID] > CDB.CDB01PC.Dex[VCnt]) { CDB.CDB01PC.Dex[VCnt] = (short)(UDB.UDB02Class.Dex[VUDB02ID]); }     //職業posチェック
        //'素早さ
        VCD = (short)(CDB.CDB01PC.Qui[VCnt] * 2 % 10);
        CDB.CDB01PC.Qui[VCnt] = (short)(CDB.CDB01PC.Qui[VCnt] * 2 / 10);
        if (VCD > 0) { CDB.CDB01PC.Qui[VCnt]++; }                        //２倍、端数切り上げの計算
        if (UDB.UDB01Szk.Qui[VUDB01ID] > CDB.CDB01PC.Qui[VCnt]) { CDB.CDB01PC.Qui[VCnt] = (short)(UDB.UDB01Szk.Qui[VUDB01ID]); }     //種族posチェック
        if (UDB.UDB02Class.Qui[VUDB02ID] > CDB.CDB01PC.Qui[VCnt]) { CDB.CDB01PC.Qui[VCnt] = (short)(UDB.UDB02Class.Qui[VUDB02ID]); }     //職業posチェック
        //'耐久力
        VCD = (short)(CDB.CDB01PC.Dur[VCnt] * 2 % 10);
        CDB.CDB01PC.Dur[VCnt] = (short)(CDB.CDB01PC.Dur[VCnt] * 2 / 10);
        if (VCD > 0) { CDB.CDB01PC.Dur[VCnt]++; }                        //２倍、端数切り上げの計算
        if (UDB.UDB01Szk.Dur[VUDB01ID] > CDB.CDB01PC.Dur[VCnt]) { CDB.CDB01PC.Dur[VCnt] = (short)(UDB.UDB01Szk.Dur[VUDB01ID]); }     //種族posチェック
        if (UDB.UDB02Class.Dur[VUDB02ID] > CDB.CDB01PC.Dur[VCnt]) { CDB.CDB01PC.Dur[VCnt] = (short)(UDB.UDB02Class.Dur[VUDB02ID]); }     //職業posチェック
        //'生命力
        VCD = (short)(CDB.CDB01PC.Vit[VCnt] * 2 % 10);
        CDB.CDB01PC.Vit[VCnt] = (short)(CDB.CDB01PC.Vit[VCnt] * 2 / 10);
        if (VCD > 0) { CDB.CDB01PC.Vit[VCnt]++; }                        //２倍、端数切り上げの計算
        if (UDB.UDB01Szk.Vit[VUDB01ID] > CDB.CDB01PC.Vit[VCnt]) { CDB.CDB01PC.Vit[VCnt] = (short)(UDB.UDB01Szk.Vit[VUDB01ID]); }     //種族posチェック
        if (UDB.UDB02Class.Vit[VUDB02ID] > CDB.CDB01PC.Vit[VCnt]) { CDB.CDB01PC.Vit[VCnt] = (short)(UDB.UDB02Class.Vit[VUDB02ID]); }     //職業posチェック
        //'知識
        VCD = (short)(CDB.CDB01PC.Int[VCnt] * 2 % 10);
        CDB.CDB01PC.Int[VCnt] = (short)(CDB.CDB01PC.Int[VCnt] * 2 / 10);
        if (VCD > 0) { CDB.CDB01PC.Int[VCnt]++; }                        //２倍、端数切り上げの計算
        if (UDB.UDB01Szk.Int[VUDB01ID] > CDB.CDB01PC.Int[VCnt]) { CDB.CDB01PC.Int[VCnt] = (short)(UDB.UDB01Szk.Int[VUDB01ID]); }     //種族posチェック
        if (UDB.UDB02Class.Int[VUDB02ID] > CDB.CDB01PC.Int[VCnt]) { CDB.CDB01PC.Int[VCnt] = (short)(UDB.UDB02Class.Int[VUDB02ID]); }     //職業posチェック
        //'地図
        VCD = (short)(CDB.CDB01PC.Map[VCnt] * 2 % 10);
        CDB.CDB01PC.Map[VCnt] = (short)(CDB.CDB01PC.Map[VCnt] * 2 / 10);
        if (VCD > 0) { CDB.CDB01PC.Map[VCnt]++; }                        //２倍、端数切り上げの計算
        if (UDB.UDB01Szk.Map[VUDB01ID] > CDB.CDB01PC.Map[VCnt]) { CDB.CDB01PC.Map[VCnt] = (short)(UDB.UDB01Szk.Map[VUDB01ID]); }     //種族posチェック
        if (UDB.UDB02Class.Map[VUDB02ID] > CDB.CDB01PC.Map[VCnt]) { CDB.CDB01PC.Map[VCnt] = (short)(UDB.UDB02Class.Map[VUDB02ID]); }     //職業posチェック
        //'信仰力
        VCD = (short)(CDB.CDB01PC.Fai[VCnt] * 2 % 10);
        CDB.CDB01PC.Fai[VCnt] = (short)(CDB.CDB01PC.Fai[VCnt] * 2 / 10);
        if (VCD > 0) { CDB.CDB01PC.Fai[VCnt]++; }                        //２倍、端数切り上げの計算
        if (UDB.UDB01Szk.Fai[VUDB01ID] > CDB.CDB01PC.Fai[VCnt]) { CDB.CDB01PC.Fai[VCnt] = (short)(UDB.UDB01Szk.Fai[VUDB01ID]); }     //種族posチェック
        if (UDB.UDB02Class.Fai[VUDB02ID] > CDB.CDB01PC.Fai[VCnt]) { CDB.CDB01PC.Fai[VCnt] = (short)(UDB.UDB02Class.Fai[VUDB02ID]); }     //職業posチェック
        //'霊感
        VCD = (short)(CDB.CDB01PC.Spp[VCnt] * 2 % 10);
        CDB.CDB01PC.Spp[VCnt] = (short)(CDB.CDB01PC.Spp[VCnt] * 2 / 10);
        if (VCD > 0) { CDB.CDB01PC.Spp[VCnt]++; }                        //２倍、端数切り上げの計算
        if (UDB.UDB01Szk.Spp[VUDB01ID] > CDB.CDB01PC.Spp[VCnt]) { CDB.CDB01PC.Spp[VCnt] = (short)(UDB.UDB01Szk.Spp[VUDB01ID]); }     //種族posチェック
        if (UDB.UDB02Class.Spp[VUDB02ID] > CDB.CDB01PC.Spp[VCnt]) { CDB.CDB01PC.Spp[VCnt] = (short)(UDB.UDB02Class.Spp[VUDB02ID]); }     //職業posチェック
        //'精神力
        VCD = (short)(CDB.CDB01PC.Men[VCnt] * 2 % 10);
        CDB.CDB01PC.Men[VCnt] = (short)(CDB.CDB01PC.Men[VCnt] * 2 / 10);
        if (VCD > 0) { CDB.CDB01PC.Men[VCnt]++; }                        //２倍、端数切り上げの計算
        if (UDB.UDB01Szk.Men[VUDB01ID] > CDB.CDB01PC.Men[VCnt]) { CDB.CDB01PC.Men[VCnt] = (short)(UDB.UDB01Szk.Men[VUDB01ID]); }     //種族posチェック
        if (UDB.UDB02Class.Men[VUDB02ID] > CDB.CDB01PC.Men[VCnt]) { CDB.CDB01PC.Men[VCnt] = (short)(UDB.UDB02Class.Men[VUDB02ID]); }     //職業posチェック
        //'幸運力
        VCD = (short)(CDB.CDB01PC.Luc[VCnt] * 2 % 10);
        // Luc is the last of the ten stats. A new stat would need its own copy of the same
        // remainder, round-up and two floor steps.
        CDB.CDB01PC.Luc[VCnt] = (short)(CDB.CDB01PC.Luc[VCnt] * 2 / 10);
        if (VCD > 0) { CDB.CDB01PC.Luc[VCnt]++; }                        //２倍、端数切り上げの計算
        if (UDB.UDB01Szk.Luc[VUDB01ID] > CDB.CDB01PC.Luc[VCnt]) { CDB.CDB01PC.Luc[VCnt] = (short)(UDB.UDB01Szk.Luc[VUDB01ID]); }     //種族posチェック
        if (UDB.UDB02Class.Luc[VUDB02ID] > CDB.CDB01PC.Luc[VCnt]) { CDB.CDB01PC.Luc[VCnt] = (short)(UDB.UDB02Class.Luc[VUDB02ID]); }     //職業posチェック

        //装備ｶﾗ外す
        CDBSort.CDB02SoubiKaijo(VCDB01ID, 1, 1);       //1:兜
        // Slot 1 is released on the line above, and slots 2-10 follow. All use the ID saved before
        // the changes, so the positions match the Pos values 1-10 that ClassChangeSoubiCheck maps.
        CDBSort.CDB02SoubiKaijo(VCDB01ID, 2, 1);       //2:鎧
        CDBSort.CDB02SoubiKaijo(VCDB01ID, 3, 1);       //3:盾
        CDBSort.CDB02SoubiKaijo(VCDB01ID, 4, 1);       //4:篭手
        CDBSort.CDB02SoubiKaijo(VCDB01ID, 5, 1);       //5:靴
        CDBSort.CDB02SoubiKaijo(VCDB01ID, 6, 1);       //6:外套
        CDBSort.CDB02SoubiKaijo(VCDB01ID, 7, 1);       //7:武器１
        CDBSort.CDB02SoubiKaijo(VCDB01ID, 8, 1);       //8:武器２
        CDBSort.CDB02SoubiKaijo(VCDB01ID, 9, 1);       //9:装飾品
        // The ten slots here run from 1 to 10 in the same order as the switch in
        // ClassChangeSoubiCheck. Adding a slot means extending both places.
        CDBSort.CDB02SoubiKaijo(VCDB01ID, 10, 1);      //10:ペット

    }



    //【【アイテムリストの文字色修正】】(FCG1010)
    //あまりにも重いようなら、選択してない時だけ処理ｶﾗ外せば負荷は減る。(FCG1011)
    void ItiranHyouColorCng(short PosCD)
    {

        // VCnt1 holds the length of HnListStr and serves as the guard for rows I01-I06 below.
        short VCnt1;      //アイテムリストの配列がなくなった時の制御変数。

        // Resets all 21 labels to Iro[0]: seven rows, I00 to I06, each with three columns. This
        // way a highlight from an earlier call never lingers when the selection moves.
        GameObject.Find("I001a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I002a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I003a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I011a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I012a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I013a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I021a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I022a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I023a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I031a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I032a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I033a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I041a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I042a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I043a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I051a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I052a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I053a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I061a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I062a").GetComponent<GUIText>().material.color = KDB.Iro[0];
        GameObject.Find("I063a").GetComponent<GUIText>().material.color = KDB.Iro[0];

        // PosCD is used only for this check. A value of -1 leaves every row in the default colour.
        if (PosCD == -1) { return; }    //選択されてない

        VCnt1 = (short)HnListStr.Length;
        // Row I00 shows the entry just before HnListPos, so it is tested only when HnListPos > 0.
        // The && short-circuits, so HnListStr[-1] is never read. Entries must be numeric text,
        // since short.Parse throws on anything else.
        if (HnListPos > 0 && (short.Parse(HnListStr[HnListPos - 1])) == InputID)
        {   //先頭じゃない場合
            GameObject.Find("I001a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I002a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I003a").GetComponent<GUIText>().material.color = KDB.Iro[2];
        }
        // Rows I01-I06 show the entries at HnListPos+0 through HnListPos+5. Each row is tested
        // only when the list has at least that many entries, so HnListPos must keep the read index
        // inside HnListStr. For example, with HnListPos 3, InputID 42 and HnListStr[4] equal to
        // "42", the I02 row gets Iro[2].
        if (VCnt1 >= 1 && ((short.Parse(HnListStr[HnListPos]) == InputID)))
        {
            GameObject.Find("I011a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I012a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I013a").GetComponent<GUIText>().material.color = KDB.Iro[2];
        }
        // More than one row can be highlighted if the same ID appears at several visible offsets.
        // Each test is independent, with no else.
        if (VCnt1 >= 2 && ((short.Parse(HnListStr[HnListPos + 1]) == InputID)))
        {
            GameObject.Find("I021a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I022a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I023a").GetComponent<GUIText>().material.color = KDB.Iro[2];
        }
        if (VCnt1 >= 3 && ((short.Parse(HnListStr[HnListPos + 2]) == InputID)))
        {
            GameObject.Find("I031a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I032a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I033a").GetComponent<GUIText>().material.color = KDB.Iro[2];
        }
        if (VCnt1 >= 4 && ((short.Parse(HnListStr[HnListPos + 3]) == InputID)))
        {
            GameObject.Find("I041a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I042a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I043a").GetComponent<GUIText>().material.color = KDB.Iro[2];
        }
        if (VCnt1 >= 5 && ((short.Parse(HnListStr[HnListPos + 4]) == InputID)))
        {
            GameObject.Find("I051a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I052a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I053a").GetComponent<GUIText>().material.color = KDB.Iro[2];
        }
        // The last visible row reads offset +5 and is tested only when the list holds at least six
        // entries.
        if (VCnt1 >= 6 && ((short.Parse(HnListStr[HnListPos + 5]) == InputID)))
        {
            //末尾
            GameObject.Find("I061a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I062a").GetComponent<GUIText>().material.color = KDB.Iro[2];
            GameObject.Find("I063a").GetComponent<GUIText>().material.color = KDB.Iro[2];
        }
    }

}
